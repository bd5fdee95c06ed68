using UnityEngine;

/// <summary>
/// Spins this light around the world up axis at m_fRotateSpeed radians per second.
/// </summary>
public class EventWorld_Zoltar_Directional_Light : MonoBehaviour 
{
	public bool 			m_bRotateInverse = false;				// if true, rotate inverse

	public float 			m_fRotateSpeed   = 1.0f;				// rotation speed

	public Vector3 			m_vDefaultAngle  = new Vector3(0.0f, 0.0f, 0.0f);



	void OnEnable()
	{
		// On every enable the light goes back to its default Euler angle, so the spin always
		// starts from the same pose.
		transform.rotation = Quaternion.identity * Quaternion.Euler(m_vDefaultAngle.x, m_vDefaultAngle.y, m_vDefaultAngle.z);
	}



	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (m_bRotateInverse == false)
		{
			transform.RotateAround(Vector3.up, Time.deltaTime * m_fRotateSpeed);
		}
		else 
		{
			// Same turn with the angle negated, which reverses the direction of the spin.
			transform.RotateAround(Vector3.up, -(Time.deltaTime * m_fRotateSpeed));
		}
	}
}
