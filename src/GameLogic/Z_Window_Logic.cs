/*
 * Drives the Z message-box window much like Y_Window_Logic: it reports open and close to
 * GameOnOffManager, forwards clicks, and shows the AppLike panel one second after opening. Nothing
 * here filters AppLike by box type, so it always appears once the delay ends. Each enable also
 * hides the five test buttons, and a load-title button loads the first scene.
 */
using UnityEngine;

namespace GameLogic
{
    public class Z_Window_Logic : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;
        public GameObject m_TEST_RechargeCashIno_Btn;
        public GameObject m_TEST_DeleteAllCashInfo_Btn;
        public GameObject m_TEST_DeleteSaveFile_Btn;
        public GameObject m_TEST_StatusLog_Btn;

        //For UI_Button
        public GameObject m_TEST_LoadMainTitle_Btn;
        /// <summary>
        /// Input axes are reset on both sides of the load, so button and axis states start at zero
        /// around the scene change.
        /// </summary>
        public void OnClick_LoadMainTitle(GameObject go)
        {
            Input.ResetInputAxes();
            // Build index 0 is the first scene in the build list.
            Application.LoadLevel(0); /*메인 타이틀 :[UI_Start_Port_B]*/
            Input.ResetInputAxes();
        }

        /// <summary>
        /// Pending delayed show of AppLike and its elapsed seconds.
        /// </summary>
        bool m_bWaitAppLike = false;
        float m_fWaitAppLikeTime = 0.0f;
        public GameObject m_AppLike;
        /// <summary>
        /// Set by UI presses and clicks, and cleared in LateUpdate once no touch remains.
        /// </summary>
        private bool m_bClickedUIArea = false;

        public GameObject m_LoveIt_Rate_Btn;
        public GameObject m_Kakao_Btn;
        public GameObject m_Company_LogoBtn;
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
            // A missing or destroyed m_GAMELOGIC compares false, so the close notice is skipped.
            if (m_GAMELOGIC)
            {
                GameOnOffManager mm = m_GAMELOGIC.GetComponent<GameOnOffManager>();
                mm.X_Y_Z_Window_IS_CLOSED();
            }

            // Hiding also cancels any pending delayed show.
            Hide_AppLike();
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
            // The test buttons are hidden on every enable, whatever their earlier state.
            m_TEST_RechargeCashIno_Btn.SetActive(false);
            m_TEST_DeleteAllCashInfo_Btn.SetActive(false);
            m_TEST_DeleteSaveFile_Btn.SetActive(false);
            m_TEST_StatusLog_Btn.SetActive(false);
            m_TEST_LoadMainTitle_Btn.SetActive(false);
            Hide_AppLike();
            // The wait is armed after Hide_AppLike, since Hide_AppLike clears this flag.
            m_bWaitAppLike = true;

            m_GAMELOGIC.GetComponent<GameOnOffManager>().Y_Z_Window_IS_OPEN();
        }
        private void Show_AppLike()
        {
            // Rewinds the tween so the fade-in replays from its first value.
            m_AppLike.GetComponent<TweenAlpha>().ResetToBeginning();
            m_AppLike.GetComponent<TweenAlpha>().enabled = true;

            m_bWaitAppLike = false;
            m_fWaitAppLikeTime = 0.0f;

            m_AppLike.SetActive(true);
        }
        private void Hide_AppLike()
        {
            m_bWaitAppLike = false;
            m_fWaitAppLikeTime = 0.0f;
            m_AppLike.SetActive(false);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public void OnClick_OK(GameObject go)
        {
            // Each handler passes the clicked object to GameOnOffManager, which decides the
            // action.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Z_MessageBox_Click_OK(go);
        }
        public void OnClick_CANCEL(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Z_MessageBox_Click_CANCEL(go);
        }
        public void OnClick_CLOSE(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Z_MessageBox_Click_CLOSE(go);
        }


        public void OnClick_DeleteSaveFile(GameObject go)
        {
            // Test actions also go to GameOnOffManager with the clicked object.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_DeleteSaveFile(go);
        }
        public void OnClick_DeleteAllCashInfo(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_DeleteAllCashInfo(go);
        }
        public void OnClick_RechargeAllCashInfo(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_RechargeAllCashInfo(go);
        }
        public void OnClick_StatusLog(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_StatusLog(go);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public void OnClick_SELTETIA(GameObject go)
        {
            // The clicked object is not passed on for these buttons.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_SELTETIA();
        }
        public void OnClick_RATE(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_RATE();
        }
        public void OnClick_FACEBOOK(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_FACEBOOK();
        }
        public void OnClick_TWITTER(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_TWITTER();
        }
        public void OnClick_KAKAO(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_KAKAO();
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public bool GetClickedUIArea()
        {
            return m_bClickedUIArea;
        }
        public void OnPress_UIArea(GameObject go)
        {
            // Set before forwarding, so the flag is already true while the handler runs.
            m_bClickedUIArea = true;

             m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }
        public void OnClick_UIArea(GameObject go)
        {
            m_bClickedUIArea = true;

             m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }
        // Use this for initialization
        void Start()
        {
            // Kakao and logo buttons start hidden and the rate button shown.
            m_Kakao_Btn.SetActive(false);
            m_LoveIt_Rate_Btn.SetActive(true);
            m_Company_LogoBtn.SetActive(false);
        }
        // Update is called once per frame
        void Update()
        {
        }
        void LateUpdate()
        {
            // Cleared after all Update calls of the frame, and only when no touches remain; with
            // mouse input touchCount is 0, so the flag clears that same frame.
            if( m_bClickedUIArea && 0 == Input.touchCount )
            {
                m_bClickedUIArea = false;
            }

            if (m_bWaitAppLike)
            {
                m_fWaitAppLikeTime += Time.deltaTime;
                // More than one second must pass; the panel then shows once, because Show_AppLike
                // clears the wait flag.
                if (1.0f < m_fWaitAppLikeTime)
                {
                    Show_AppLike();
                }
            }
        }
    }
}
