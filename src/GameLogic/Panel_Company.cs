/*
 * Drives the company panel. It shows rank, an experience bar, the in-game date and the company
 * name from GameLogicData_LoadSave, locks itself until conditions are met, opens the company
 * window when tapped, and switches between normal, fast and test game speed. OnGameInit must run
 * first, because it is the only place the on/off manager and logic data are fetched; OnGameLoaded
 * then restores the saved speed buttons and calls Refresh_UI. Clicks on the panel set a flag that
 * LateUpdate clears once no touches remain, and other code can read it through GetClickedUIArea.
 */
using UnityEngine;

namespace GameLogic
{
    public class Panel_Company : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;

        public GameObject m_Root;
        public GameObject m_BG;
        public GameObject m_Exp_ScrollBar;
        public GameObject m_Rank_Label;
        public GameObject m_Date_Label;
        public GameObject m_Company_Label_Default;
        public GameObject m_Company_Label;        
        public GameObject m_New;
        public GameObject m_Lock_Icon;

        GameOnOffManager m_OnOffManager;
        GameLogicData_LoadSave m_LogicData;
        public GameObject m_Window_Company;
                
        string   m_CharName;
        bool     m_Clicked_UIArea;

        public GameObject m_TestTimeMode_Btn;
        public GameObject m_FastTimeMode_Btn;
        public GameObject m_NormalTimeMode_Btn;
       
        // Property
        bool     GetVisible()
        {
            return m_Root.active;
        }

        void     SetVisible(bool visible)
        {
            m_Root.SetActive(visible);            
        }
        
        void     SetRank()
        {            
            m_Rank_Label.GetComponent<Custom_UILocalize>().Localize();
        }

        // 0~100
        void     SetExp(int value)
        {
            // Out-of-range values are ignored and the bar keeps its previous fill. In range, the
            // value maps to a 0..1 fill, so 45 gives 0.45.
            if( (0 > value) || (100 < value) )
                return;

            m_Exp_ScrollBar.GetComponent<UIScrollBar>().value = value/100.0f;
        }

        void     SetDate(ref System.DateTime t)
        {
            // Formats as a four-digit year, two-digit month and two-digit day joined by hyphens.
            m_Date_Label.GetComponent<UILabel>().text = t.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Localizes the custom label first, then shows either the default label or the custom one,
        /// depending on whether the save data says the name was changed.
        /// </summary>
        void     SetCompanyName()
        {
            m_Company_Label.SetActive(true);
            m_Company_Label.GetComponent<Custom_UILocalize>().Localize();
            // Default CompanyName
            if (false == m_LogicData.m_S_CompanyName_Changed)
            {
                m_Company_Label_Default.SetActive(true);
                m_Company_Label.SetActive(false);
            }
            else
            {
                m_Company_Label_Default.SetActive(false);
            }
        }

        public void     Refresh_CompanyName_For_Window()
        {
            // Acts only when the stored name is empty, keyed on the name string rather than the
            // changed flag used by SetCompanyName. The default label is hidden while any window or
            // X window is open and shown again otherwise.
            if (0 == m_LogicData.m_S_CompnayName.Length)
            {
                if ((true == m_OnOffManager.IsVisible_Window()) || (true == m_OnOffManager.IsVisible_X_Window()))
                {
                    // Invisible label
                    m_Company_Label_Default.SetActive(false);
                }
                else
                {
                    // Visible label
                    m_Company_Label_Default.SetActive(true);
                }
            }
        }

        public bool     GetVisible_New()
        {
            return m_New.active;
        }

        public void     SetVisible_New(bool visible)
        {
            m_New.SetActive(visible);
        }


        // Refresh
        public void     Refresh_Rank_Exp()
        {
            int _exp = m_LogicData.m_EXP_Percentage;
            
            SetRank();
            SetExp(_exp);
        }

        public void     Refresh_Date()
        {
            SetDate(ref m_LogicData.m_CurrentGameTime);
        }

       

        public void     Refresh_CompanyName()
        {
            SetCompanyName();
        }

        /// <summary>
        /// Lock state is settled before the labels are refreshed; Check_Lock and Check_New also
        /// forward to the company window so it stays in step with the panel.
        /// </summary>
        public void Refresh_UI()
        {
            Check_Lock();
            Check_New();

            Refresh_Rank_Exp();
            Refresh_Date();

            Refresh_CompanyName();
        }

        public void    Check_Lock()
        {
            // The panel stays locked while the accumulated sell count is zero or below, or while
            // the tutorial is active. The lock icon and the background's BoxCollider are toggled
            // together, with the collider off while locked.
            if ((0 >= m_LogicData.m_S_WD_SELL_WEED_Cnt_Acc))
            {
                m_Lock_Icon.SetActive(true);
                m_BG.GetComponent<BoxCollider>().enabled = false;
            }
            else if (m_LogicData.IsTutorialStatus())
            {
                m_Lock_Icon.SetActive(true);
                m_BG.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {                
                m_Lock_Icon.SetActive(false);
                m_BG.GetComponent<BoxCollider>().enabled = true;
            }

            // lock => window.lock
            m_Window_Company.GetComponent<Window_Company>().Check_Lock();
        }

        void        Check_New()
        {
            m_Window_Company.GetComponent<Window_Company>().Check_New();
        }

        public bool     GetClickedUIArea()
        {
            return m_Clicked_UIArea;
        }

        /// <summary>
        /// Press and click both set the flag and then forward to the world UI event handler.
        /// </summary>
        public void     OnPress_UIArea(GameObject obj)
        {
            m_Clicked_UIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }

        public void     OnClick_UIArea(GameObject obj)
        {
            m_Clicked_UIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }

        /// <summary>
        /// During the tutorial it plays the insufficient sound and returns. While any window or X
        /// window is already open it silently does nothing. Otherwise it opens the company window
        /// at the Company button index, with both trailing flags true.
        /// </summary>
        public void     Clicked_Panel_Company(GameObject button)
        {
            // Check - Tutorial Status
            if (m_LogicData.IsTutorialStatus())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
                return;
            }

            // Open another windows
            if ((true == m_OnOffManager.IsVisible_Window()) || (true == m_OnOffManager.IsVisible_X_Window()))
            {
                return;
            }

            m_OnOffManager.SetOnOff_Window(eUIWindowType.Company, (int)eUIWindow_Company_IndexBtn.Company, true, true);
        }

        /// <summary>
        /// Same gates as Clicked_Panel_Company, but opens the company window at the ChangeIcon
        /// index.
        /// </summary>
        public void     Clicked_Panel_SetupIcon(GameObject button)
        {
            // Check - Tutorial Status
            if (m_LogicData.IsTutorialStatus())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
                return;
            }

            // Open another windows
            if ((true == m_OnOffManager.IsVisible_Window()) || (true == m_OnOffManager.IsVisible_X_Window()))
            {
                return;
            }

            m_OnOffManager.SetOnOff_Window(eUIWindowType.Company, (int)eUIWindow_Company_IndexBtn.ChangeIcon, true, true);
        }

        public void     Clicked_Panel_SetTestTimeMode(GameObject button)
        {
        }

        public void     Clicked_Panel_SetFastTimeMode(GameObject button)
        {
            // Fast mode needs either purchase flag. Without one, the Y message box asking for
            // diamonds is shown only if it is not already up, so repeated taps do not stack
            // messages, and the method returns without changing speed.
            if (false == m_LogicData.IsPurchaseDiamond() && false == m_LogicData.IsPurchaseDiamond_IPHONE_ONLY_FOR_SPEED())
            {
                // Check - Current message flash
                if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Need_Diamond_For_Use_FastTimeMode, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Insufficient_Cost(eGameCostType.Diamond);
                }

                return;
            }

            // The saved speed is written before the updater switches, so the next OnGameLoaded
            // restores fast mode. Afterwards the fast button's GameObject stays active with only
            // its sprite hidden, and the normal button is shown in its place.
            m_LogicData.m_S_GameSpeed = (int)eGameSpeed.Fast_Speed;
            m_GAMELOGIC.GetComponent<GameUpdater>().Set_FastTimeMode();

            m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = false;
            m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = true;
            m_TestTimeMode_Btn.GetComponent<TweenAlpha>().enabled = false;
            m_NormalTimeMode_Btn.SetActive(true);
        }

        public void     Clicked_Panel_SetNormalTimeMode(GameObject button)
        {
            // Switching back needs no purchase check; it mirrors the fast branch, hiding the
            // normal sprite and showing the fast button.
            m_LogicData.m_S_GameSpeed = (int)eGameSpeed.Normal_Speed;
            m_GAMELOGIC.GetComponent<GameUpdater>().Set_NormalTimeMode();

            m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = true;
            m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = false;
            m_TestTimeMode_Btn.GetComponent<TweenAlpha>().enabled = false;
            m_FastTimeMode_Btn.SetActive(true);
        }

        public void     OnGameInit()
        {
            if (null == m_OnOffManager)
            {
                m_OnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            if (null == m_LogicData)
            {
                m_LogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // All three speed buttons start hidden; OnGameLoaded activates the one matching the
            // saved speed.
            m_NormalTimeMode_Btn.SetActive(false);
            m_FastTimeMode_Btn.SetActive(false);
            m_TestTimeMode_Btn.SetActive(false);
        }

        public void     OnGameLoaded()
        {
            if (m_LogicData.m_S_GameSpeed == (int)eGameSpeed.Normal_Speed)
            {
                m_FastTimeMode_Btn.SetActive(true);
                m_GAMELOGIC.GetComponent<GameUpdater>().Set_NormalTimeMode();

                m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = true;
                m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = false;
            }
            else if (m_LogicData.m_S_GameSpeed == (int)eGameSpeed.Fast_Speed)
            {
                m_NormalTimeMode_Btn.SetActive(true);
                m_GAMELOGIC.GetComponent<GameUpdater>().Set_FastTimeMode();

                m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = false;
                m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = true;
            }
            else
            {
                m_NormalTimeMode_Btn.SetActive(true);
                m_GAMELOGIC.GetComponent<GameUpdater>().Set_TestTimeMode();

                m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = false;
                m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = true;

                m_TestTimeMode_Btn.GetComponent<TweenAlpha>().enabled = true;
            }

            // Refresh_UI reads m_LogicData, so this method depends on OnGameInit having run.
            Refresh_UI();
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        void LateUpdate()
        {
            // With mouse input touchCount stays 0, so the flag clears at the first LateUpdate
            // after it is set; on touch devices it stays true until every finger lifts.
            if (true == m_Clicked_UIArea && 0 == Input.touchCount)
            {
                m_Clicked_UIArea = false;
            }
        }
    }
}
