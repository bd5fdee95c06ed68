/*
 * Moves this sphere from its starting position to a point in front of the target background, then
 * holds it there. Awake records the start and picks a goal at a random height. Do_Shoot starts the
 * flight, Update moves the sphere each frame and attaches it to the background's FixedJoint when
 * it arrives, and Do_Reset puts it back so it can be shot again.
 */
using UnityEngine;
using GameLogic;

public class EventWorld_Rotary_Sphere : MonoBehaviour
{
	public GameObject m_Target_BG;

	public GameObject m_Effect_Shooting;



	private bool												m_bMove; 				// if true, start move


	private float												m_fTime; 				// present time

	private Vector3												m_vStartPos = new Vector3(-1, 0, 0);
	private Vector3												m_vGoalPos 	= new Vector3(0, 0, 0);

	private float												m_fMoveTime = 1;

	private float												m_fMinY		= 100;
	private float												m_fMaxY		= 350;					


	void Awake()
	{
		m_Effect_Shooting.SetActive(false);

		m_vGoalPos 		= m_Target_BG.transform.position;

		// Moves the goal toward negative z by the sphere's own z scale, so the sphere stops short
		// of the background's position instead of at it.
		m_vGoalPos.z 	-= gameObject.transform.localScale.z;

		m_vGoalPos.y	= Random.Range(m_fMinY, m_fMaxY);


		m_vStartPos 	= gameObject.transform.position;
	}



	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(m_bMove)
		{
			// Lerp

			m_fTime += Time.deltaTime;

			float			l_fTarget = m_fTime / m_fMoveTime;


			// Once the elapsed fraction reaches 1 (after one second with m_fMoveTime 1), the
			// sphere is set exactly on the goal, so a large last deltaTime never overshoots.
			if(l_fTarget >= 1)
			{
				m_bMove = false;


				gameObject.GetComponent<MeshRenderer>().enabled = true;

				m_Target_BG.SendMessage("Do_Stop");

				gameObject.transform.position	= m_vGoalPos;

				
				m_Target_BG.GetComponent<FixedJoint>().connectedBody = gameObject.GetComponent<Rigidbody>();
			}
			else
			{
				transform.position = Vector3.Lerp(m_vStartPos, m_vGoalPos, l_fTarget);
			}
		}
	}


	public void Do_Shoot()
	{
		if(false == m_Target_BG.GetComponent<EventWorld_Rotary_PlanBG>().IsMaxSpeed()) return;
		
		// A filled joint means a sphere is already attached, so the shot is refused until Do_Reset
		// clears it.
		if(m_Target_BG.GetComponent<FixedJoint>().connectedBody) return;


		m_Effect_Shooting.SetActive(true);

		gameObject.GetComponent<MeshRenderer>().enabled = true;



		m_bMove = true;
	}

	public void Do_Reset()
	{
		m_Effect_Shooting.SetActive(false);


		gameObject.GetComponent<MeshRenderer>().enabled = false;

		m_bMove			= false;

		m_fTime			= 0;

		m_Target_BG.GetComponent<FixedJoint>().connectedBody = null;

		gameObject.transform.position = m_vStartPos;


		float			m_fY = Random.Range(m_fMinY, m_fMaxY);

		m_vGoalPos.y 	= m_fY;
	}
}
