/*
 * Drives the Y message-box window: it tells GameOnOffManager when the window opens and closes,
 * forwards button clicks to it, and decides which promo panels show for the current box type. On
 * enable, the AppLike panel is hidden and a one-second timer starts in LateUpdate. When the timer
 * expires, Show_AppLike fades the panel in and reapplies Set_Type, which may hide it again for
 * types that keep it off. Presses and clicks on the UI area raise a flag that other code can read
 * through GetClickedUIArea until every touch ends.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_Window_Logic : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Last type and value given to Set_Type, kept so Show_AppLike can reapply them.
        /// </summary>
        private eUIMessageBox_Y m_Type = eUIMessageBox_Y.None;
        private eUIMessageBox_Y_TypeValue m_TypeValue = eUIMessageBox_Y_TypeValue.None;

        public GameObject m_AppAD;
        /// <summary>
        /// True while the delayed AppLike show is pending; m_fWaitAppLikeTime counts its seconds.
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
        public void Set_Type(eUIMessageBox_Y type, eUIMessageBox_Y_TypeValue typevalue)
        {
            m_Type = type;
            m_TypeValue = typevalue;

            // Defaults are no AppAD and AppLike shown; a type listed in neither case keeps them.
            bool iShow_AppAD = false;
            bool iAppLike_Not_ShowType = true;

            switch (type)
            {
                case eUIMessageBox_Y.HELP_FL_FARM:
                case eUIMessageBox_Y.HELP_FL_LAB:
                case eUIMessageBox_Y.HELP_LOCAL_1INFO:
                case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_1INFO:
                case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_2WL:
                case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_3M:
                case eUIMessageBox_Y.New_Client_In_Door:
                case eUIMessageBox_Y.Gem_Craft_Ready:
                case eUIMessageBox_Y.Go_Dispensary_First:
                case eUIMessageBox_Y.Showcase_Is_Empty:
                case eUIMessageBox_Y.Showcase_Is_Full:
                case eUIMessageBox_Y.Showcase_Is_Product_Expiration:
                case eUIMessageBox_Y.Global_Farm_OutputStatus:
                case eUIMessageBox_Y.Delete_SaveFile:
                    // The listed types keep AppLike hidden.
                    iAppLike_Not_ShowType = false;
                    break;
                case eUIMessageBox_Y.GameStart:
                case eUIMessageBox_Y.Welcome_Back:
                    // GameStart and Welcome_Back show AppAD and keep AppLike on.
                    iShow_AppAD = true;
                    break;
            }
            // OK boxes keep AppLike on unless the value is one of the four insufficient-resource
            // cases.
            if( type == eUIMessageBox_Y.OK)
            {
                switch(m_TypeValue )
                {
                    case eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart:
                    case eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond:
                    case eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH:
                    case eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney:
                        iAppLike_Not_ShowType = false;
                        break;
                }
            }

                    // 앱쿠키 광고, 앱라이크 보여줄 타입인지 체크
            m_AppAD.SetActive( iShow_AppAD );
            // The flag is applied as is, so true activates AppLike; a call made while the delayed
            // show is pending can make it visible before the timer ends.
            m_AppLike.SetActive(iAppLike_Not_ShowType);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnDisable()
        {
            // A missing or destroyed Unity object compares false, so the close notice is skipped
            // in that case.
            if (m_GAMELOGIC)
            {
                GameOnOffManager mm = m_GAMELOGIC.GetComponent<GameOnOffManager>();
                mm.X_Y_Z_Window_IS_CLOSED();
            }

            // Hiding also cancels a pending delayed show.
            Hide_AppLike();
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        void OnEnable()
        {
            // Each enable restarts the delay: AppLike is hidden and comes back only after
            // LateUpdate counts past one second.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Y_Z_Window_IS_OPEN();

            Hide_AppLike();
            // Set after Hide_AppLike, which clears this flag.
            m_bWaitAppLike = true;
        }
        private void Show_AppLike()
        {
            // Rewinding the tween replays the fade-in from its first value each time.
            m_AppLike.GetComponent<TweenAlpha>().ResetToBeginning();
            m_AppLike.GetComponent<TweenAlpha>().enabled = true;

            m_bWaitAppLike = false;
            m_fWaitAppLikeTime = 0.0f;

            m_AppLike.SetActive(true);
            // Reapplies the type rules, so types that keep AppLike off hide it again straight
            // away.
            Set_Type(m_Type, m_TypeValue);
        }
        private void Hide_AppLike()
        {
            m_bWaitAppLike = false;
            m_fWaitAppLikeTime = 0.0f;
            m_AppLike.SetActive(false);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public void OnClick_OK(GameObject go)
        {
            // Each click handler passes the clicked object to GameOnOffManager, which decides what
            // the click does.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_OK(go);
        }
        public void OnClick_CANCEL(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_CANCEL(go);
        }
        public void OnClick_CLOSE(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_CLOSE(go);
        }
        public void OnClick_CHECKBOX(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_CHECKBOX(go);
        }
        public void OnClick_NEXT(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_NEXT(go);
        }
        public void OnClick_STORE(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_STORE(go);
        }
        ///////////////////////////////////////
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
            // LateUpdate runs after every Update, so the flag stays readable for the whole frame
            // of the press. With no touches, as with mouse input, it clears that same frame.
            if( m_bClickedUIArea && 0 == Input.touchCount )
            {
                m_bClickedUIArea = false;
            }

            if (m_bWaitAppLike)
            {
                // At 60 frames a second, the panel appears on about the 61st frame after enabling.
                m_fWaitAppLikeTime += Time.deltaTime;
                if (1.0f < m_fWaitAppLikeTime)
                {
                    Show_AppLike();
                }
            }
        }
    }
}
