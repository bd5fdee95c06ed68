/*
 * Records whether the current press or click landed inside this window and forwards both events to
 * the world UI event handler. It also tells GameOnOffManager when the window opens or closes.
 */
using UnityEngine;

namespace GameLogic
{
	public class X_Window_Logic : MonoBehaviour
	{
        public GameObject m_UI_Event_Handler = null;
        public GameObject m_GAMELOGIC    = null;
        private bool      _InsideWindow_Click = false;


        void OnDisable()
        {
            // Only this callback checks m_GAMELOGIC for null; OnEnable uses it directly.
            if( m_GAMELOGIC )
            {
                GameOnOffManager gom = m_GAMELOGIC.GetComponent<GameOnOffManager>();
                gom.X_Y_Z_Window_IS_CLOSED();
            }
        }

        void OnEnable()
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().X_Window_IS_Open();
        }



        public bool GetClickedUIArea()
        {
            return _InsideWindow_Click;
        }

        public void OnPress_UIArea()
        {
            _InsideWindow_Click = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }

        public void OnClick_UIArea()
        {
            _InsideWindow_Click = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }



		//============================================================================
		// Event : Unity Framework
		//============================================================================
		void Start()
		{
		}

		void Update()
		{
		}
        
        void LateUpdate()
        {
            // The flag is cleared in the first LateUpdate with no touches. With mouse input, where
            // touchCount stays 0, it lasts only until the end of that frame.
            if( true == _InsideWindow_Click )
            {
                if( 0 == Input.touchCount )
                {
                    _InsideWindow_Click = false;
                }
            }
        }
		
	}
}
