/*
 * Fires a delayed callback once. SetCallBack stores the call type and the wait time, resets the
 * timer and arms the component. Update then adds frame time until the wait is exceeded, disarms,
 * and dispatches on the stored type to the matching method on m_GameLogic_CallBack.
 */
using UnityEngine;

namespace GameLogic
{
    public class BugPatch_Tween_CallBack : MonoBehaviour {

        public GameObject m_EventWorld_CallBack;
        public GameObject m_GameLogic_CallBack;

        public enum eTweenCallType
        {
            OnFinishFade_Window_FadeScreen = 0,
        };

        private eTweenCallType  m_nCallType;
        private float           m_fWaitTime;

        private bool            m_bEnabled;
        private float           m_fTimer;


        /// <summary>
        /// Calling this while a callback is pending restarts the countdown and replaces the pending
        /// type. A wait of zero fires on the first Update that sees any elapsed time.
        /// </summary>
        public void SetCallBack(  eTweenCallType in_nType , float in_fTime )
        {
            m_nCallType = in_nType;
            m_fWaitTime = in_fTime;
            m_fTimer    = 0;

            m_bEnabled  = true;
        }


    	// Use this for initialization
    	void Start () 
        {
    	
    	}
    	
    	// Update is called once per frame
    	void Update () 
        {	
            if( true == m_bEnabled)
            {
                m_fTimer += Time.deltaTime;
                if (m_fTimer > m_fWaitTime)
                {
                    // The component is disarmed before dispatch, so each SetCallBack produces at
                    // most one call.
                    m_bEnabled = false;

                    switch (m_nCallType)
                    {
                        case eTweenCallType.OnFinishFade_Window_FadeScreen:
                            // m_GameLogic_CallBack must carry a GameOnOffManager component for
                            // this call.
                            m_GameLogic_CallBack.GetComponent<GameOnOffManager>().OnFinishFade_Window_FadeScreen();
                            break;
                    }
                }
            }
        }
    }
}
