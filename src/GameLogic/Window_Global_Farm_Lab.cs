/*
 * Runs a window with a farm tab and a lab tab, each driven by its own Window_Global_FL_Management
 * component on this GameObject, plus an information component. Init_Component runs from Start and
 * OnGameInit: it sorts the two management components by their m_FL_Type and caches the load/save
 * data and on/off manager from m_GAMELOGIC. The prev, next, buy, upgrade and hire handlers pass
 * their action, with the matching type, to the farm or lab component. Tab_Enable loads the
 * facility atlas and hands it to both components, and Tab_Disable releases it. A clicked-UI flag
 * set by the press and click handlers lasts until no touches remain.
 */
using UnityEngine;

namespace GameLogic
{
    public class Window_Global_Farm_Lab : MonoBehaviour
    {
        //-- Event_Handler- Reference
        public GameObject m_GAMELOGIC;
        public GameObject m_UI_Event_Handler;

        //-- Link Reference;
        private Window_Global_Farm_Lab_Information m_Script_Ref1;
        private Window_Global_FL_Management m_Script_Ref2;
        /// <summary>
        /// The lab component, while m_Script_Ref2 holds the farm one. Init_Component fills both
        /// from the type each component reports, not from their order.
        /// </summary>
        private Window_Global_FL_Management m_Script_Ref3;

        public GameObject m_FL_Farm_Content;
        public GameObject m_FL_Lab_Content;

        private GameLogicData_LoadSave m_LogicData_LoadSave;

        //-- Event_HandlerReference
        private GameOnOffManager m_OnOffManager;

        public GameObject m_Panel_Global_Farm_Lab_New_Icon;

        public GameObject m_Tab_Farm;
        public GameObject m_Tab_Lock_Farm;

        public GameObject m_Tab_Lab;
        public GameObject m_Tab_Lock_Lab;

        public UIAtlas m_Atlas;

        /// <summary>
        /// OnPress_UIArea and OnClick_UIArea set this, and LateUpdate clears it once no touch is
        /// active. With no touches it lasts only until the next LateUpdate.
        /// </summary>
        bool m_ClickedUIArea = false;

        public GameObject m_Help_Btn;


        /// <summary>
        /// Only the farm or lab component whose content object is active is refreshed for the cash
        /// store. An inactive tab is left as it is.
        /// </summary>
        public void Force_RefreshUI_FocusTab_For_CashStore()
        {
            if (m_FL_Farm_Content.active == true)
            {
                m_Script_Ref2.Refresh_For_CashStore();
            }
            if (m_FL_Lab_Content.active == true)
            {
                m_Script_Ref3.Refresh_For_CashStore();
            }
        }

        public void OnStart_Fade(int _Hide1_This2_Open3)
        {
        }

        public void OnFinish_Fade()
        {

        }

        /// <summary>
        /// Each component is asked in a separate check, so both Check_New calls run even after the
        /// first returns true. The shared new icon shows if either reports something new.
        /// </summary>
        public void Check_New()
        {
            bool __New = false;
            if (true == m_Script_Ref2.Check_New())
            {
                __New = true;
            }
            if (true == m_Script_Ref3.Check_New())
            {
                __New = true;
            }

            m_Panel_Global_Farm_Lab_New_Icon.SetActive(__New);
        }

        /// <summary>
        /// Both tabs use the same rule. While m_S_Rank is below 1, the tab's BoxCollider is
        /// disabled so it takes no clicks, and its lock overlay is shown. At rank 1 or more, both
        /// are reversed. Nothing changes until the load/save data has been cached.
        /// </summary>
        public void Check_Lock()
        {
            if (null == m_LogicData_LoadSave)
                return;

            // FARM
            if (m_LogicData_LoadSave.m_S_Rank < 1)
            {
                m_Tab_Farm.GetComponent<BoxCollider>().enabled = false;
                m_Tab_Lock_Farm.SetActive(true);
            }
            else
            {
                m_Tab_Farm.GetComponent<BoxCollider>().enabled = true;
                m_Tab_Lock_Farm.SetActive(false);
            }
            // LAB
            if (m_LogicData_LoadSave.m_S_Rank < 1)
            {
                m_Tab_Lab.GetComponent<BoxCollider>().enabled = false;
                m_Tab_Lock_Lab.SetActive(true);
            }
            else
            {
                m_Tab_Lab.GetComponent<BoxCollider>().enabled = true;
                m_Tab_Lock_Lab.SetActive(false);
            }
        }

        //----------------------------------------------------
        //-- Event Handler
        //--
        //----------------------------------------------------
        void OnDisable()
        {

        }
        void OnEnable()
        {
            if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
                return;
        }

        /// <summary>
        /// Returns without doing anything until Init_Component has assigned both components. The
        /// atlas is loaded and handed to both only when m_Atlas is null, which is the state
        /// Tab_Disable leaves. If the load fails, focusing the visible tab is skipped.
        /// </summary>
        public void Tab_Enable()
        {
            if ((null == m_Script_Ref2) ||
                (null == m_Script_Ref3))
            { return; }

            Check_New();
            Check_Lock();

            if (null == m_Atlas)
            {
                m_Atlas = Resources.Load("Atlas/UI_InGame_Facility_Atlas", typeof(UIAtlas)) as UIAtlas;
                if (null == m_Atlas)
                {
                    return;
                }
                m_Script_Ref2.Set_Atlas();
                m_Script_Ref3.Set_Atlas();
            }

            if (m_FL_Farm_Content.active == true)
            {
                m_OnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.WFL_Tab_Farm, false);
                m_Script_Ref2.SetFocus_FL();
            }
            if (m_FL_Lab_Content.active == true)
            {
                m_Script_Ref3.SetFocus_FL();
            }

        }

        /// <summary>
        /// Undoes Tab_Enable: both components release the atlas and m_Atlas is cleared. The next
        /// Tab_Enable then reloads it and calls Set_Atlas again.
        /// </summary>
        public void Tab_Disable()
        {
            if (m_Script_Ref2)
            {
                m_Script_Ref2.Release_Atlas();
            }
            if (m_Script_Ref3)
            {
                m_Script_Ref3.Release_Atlas();
            }
            m_Atlas = null;
            GameCommonStruct.Manage_Memory();
        }

        public bool GetClickedUIArea()
        {
            return m_ClickedUIArea;
        }
        public void OnPress_UIArea(GameObject a_go)
        {
            m_ClickedUIArea = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }
        public void OnClick_UIArea(GameObject gameObject)
        {
            m_ClickedUIArea = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }

        public void OnClick_CLOSE(GameObject go)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Global_Farm_Lab_Click_CLOSE(go);
        }

        public void OnClick_Prev_Farm(GameObject go)
        {
            m_Script_Ref2.OnClick_Prev(eGame_FL_Type.Farm);
        }
        public void OnClick_Prev_Lab(GameObject go)
        {
            m_Script_Ref3.OnClick_Prev(eGame_FL_Type.Lab);
        }

        public void OnClick_Next_Farm(GameObject go)
        {
            m_Script_Ref2.OnClick_Next(eGame_FL_Type.Farm);
        }
        public void OnClick_Next_Lab(GameObject go)
        {
            m_Script_Ref3.OnClick_Next(eGame_FL_Type.Lab);
        }

        public void OnClick_Buy_Farm(GameObject go)
        {
            m_Script_Ref2.OnClick_Buy(eGame_FL_Type.Farm);
        }
        public void OnClick_Buy_Lab(GameObject go)
        {
            m_Script_Ref3.OnClick_Buy(eGame_FL_Type.Lab);
        }

        public void OnClick_Upgrade_Farm(GameObject go)
        {
            m_Script_Ref2.OnClick_Upgrade(eGame_FL_Type.Farm);
        }
        public void OnClick_Upgrade_Lab(GameObject go)
        {
            m_Script_Ref3.OnClick_Upgrade(eGame_FL_Type.Lab);
        }

        public void OnClick_Hire_Farm(GameObject go)
        {
            m_Script_Ref2.OnClick_Hire(eGame_FL_Type.Farm);
        }
        public void OnClick_Hire_Lab(GameObject go)
        {
            m_Script_Ref3.OnClick_Hire(eGame_FL_Type.Lab);
        }

        /// <summary>
        /// Refreshes the new flags of both components first. The information tab hides the help
        /// button, while the farm and lab tabs below show it.
        /// </summary>
        public void OnClick_Tab_Info(GameObject go)
        {
            m_Script_Ref2.Check_New();
            m_Script_Ref3.Check_New();

            m_Help_Btn.SetActive(false);
        }

        public void OnClick_Tab_Farm(GameObject go)
        {
            m_Script_Ref2.Check_New();
            m_Script_Ref3.Check_New();

            // Opening the farm tab forces its help tip hidden before focusing the farm component.
            // The lab tab has no such tip.
            m_OnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.WFL_Tab_Farm, false);
            m_Script_Ref2.SetFocus_FL();

            m_Help_Btn.SetActive(true);
        }

        public void OnClick_Tab_Lab(GameObject go)
        {
            m_Script_Ref2.Check_New();
            m_Script_Ref3.Check_New();

            m_Script_Ref3.SetFocus_FL();

            m_Help_Btn.SetActive(true);
        }

        /// <summary>
        /// Init_Component must run first, because it assigns the three components whose OnGameInit
        /// is called next.
        /// </summary>
        public void OnGameInit()
        {
            Init_Component();

            // 튜토리얼 시작 중에 리프레쉬할경우, 도움말 버튼이 있으면 안된다.
            m_Help_Btn.SetActive(false);

            m_Script_Ref1.OnGameInit();
            m_Script_Ref2.OnGameInit();
            m_Script_Ref3.OnGameInit();
        }
        public void OnGameLoaded()
        {
            m_Script_Ref1.OnGameLoaded();
            m_Script_Ref2.OnGameLoaded();
            m_Script_Ref3.OnGameLoaded();
        }
        // Use this for initialization
        void Start()
        {
            Init_Component();
        }


        // Update is called once per frame
        void Update()
        {
        }

        void LateUpdate()
        {
            // Keeps the flag while any touch is still down and clears it in the first LateUpdate
            // with zero touches.
            if (true == m_ClickedUIArea)
            {
                if (0 == Input.touchCount)
                {
                    m_ClickedUIArea = false;
                }
            }
        }


        /// <summary>
        /// Expects two Window_Global_FL_Management components here, one of type Farm and one of
        /// type Lab; reading element 1 throws if there are fewer. Element 0 goes to the farm slot
        /// if it is Farm, else to the lab slot. Element 1 goes to the lab slot if it is Lab, else
        /// to the farm slot. For example, [Lab, Farm] puts element 0 in m_Script_Ref3 and element 1
        /// in m_Script_Ref2. These slots are reassigned on every call, but the other references are
        /// fetched only while still null.
        /// </summary>
        void Init_Component()
        {
            Window_Global_FL_Management[] Scripts_Ref = GetComponents<Window_Global_FL_Management>();
            if (eGame_FL_Type.Farm == Scripts_Ref[0].m_FL_Type)
            {
                m_Script_Ref2 = Scripts_Ref[0];
            }
            else
            {
                m_Script_Ref3 = Scripts_Ref[0];
            }
            if (eGame_FL_Type.Lab == Scripts_Ref[1].m_FL_Type)
            {
                m_Script_Ref3 = Scripts_Ref[1];
            }
            else
            {
                m_Script_Ref2 = Scripts_Ref[1];
            }

            if (null == m_LogicData_LoadSave)
            { m_LogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_OnOffManager)
            { m_OnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
            if (null == m_Script_Ref1)
            { m_Script_Ref1 = GetComponent<Window_Global_Farm_Lab_Information>(); }

        }

        /// <summary>
        /// Picks the help message for the active content, checking farm before lab. If neither is
        /// active, the type stays None. The box is shown with no cost or prize.
        /// </summary>
        public void OnClick_HELP_FL(GameObject go)
        {
            eUIMessageBox_Y __UIMessageBox_Y = eUIMessageBox_Y.None;
            if (m_FL_Farm_Content.active == true)
            {
                __UIMessageBox_Y = eUIMessageBox_Y.HELP_FL_FARM;
            }
            else if (m_FL_Lab_Content.active == true)
            {
                __UIMessageBox_Y = eUIMessageBox_Y.HELP_FL_LAB;
            }

            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                __UIMessageBox_Y, eUIMessageBox_Y_TypeValue.None,
                true,
                eGameCostType.None,
                eGamePrizeType.None,
                0L,
                0L,
                0f);
        }



    }
}
