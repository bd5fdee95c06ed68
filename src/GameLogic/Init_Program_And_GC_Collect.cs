/*
 * Sets up the app when the scene starts: caps the frame rate at 60, deactivates the FPS counter
 * object and removes its two components by type name, then clears held input on the first frame.
 */
namespace GameLogic 
{
	using UnityEngine;

	//////////////////////////////////////////////////////////////////////
	public class Init_Program_And_GC_Collect : MonoBehaviour 
	{
		#region field declaration & definition
		public GameObject m_AdvancedFPSCounter;
		public float m_fCheckTime_SEC = 10f;
		float m_fLastCollectionTime;
		#endregion

		//////////////////////////////////////////////////////////////////////
		void Awake()
		{
			Application.targetFrameRate = 60;

			m_AdvancedFPSCounter.SetActive( false );
			Destroy( m_AdvancedFPSCounter.GetComponent( "Advanced_FPS_Counter_Setup" ) );
			Destroy( m_AdvancedFPSCounter.GetComponent( "AFPSCounter" ) );
		}

		void Start () 
		{
			Input.ResetInputAxes();
		}
	}
}	// GameLogic
