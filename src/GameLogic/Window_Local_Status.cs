/*
 * Coordinates a three-tab local status window (information, branch, product), where each tab's
 * work lives in a sibling component on the same GameObject. It forwards init, load, lock,
 * new-badge, fade and refresh calls to those components. OnGameInit caches the shared save data
 * and on/off manager from m_GAMELOGIC, and OnEnable, SetTabIndex, OnClick_CLOSE and SetRegion
 * dereference those caches, so OnGameInit has to run first. Press and click handlers raise a touch
 * flag that LateUpdate lowers once no touches remain. SetRegion builds the region flag and a
 * colour-tagged, localized region name label.
 */
using System.Text;
using UnityEngine;

namespace GameLogic
{
    public class Window_Local_Status : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Assigned only in OnGameInit and stay null until it runs.
        /// </summary>
        GameLogicData_LoadSave _GameLogicData_LoadSave;
        GameOnOffManager _GameOnOffManager;

        string temp_string;

        /// <summary>
        /// Reused for every label build; SetRegion empties it by setting Length to 0 rather than
        /// allocating a new builder.
        /// </summary>
        StringBuilder sb = new StringBuilder();

        public GameObject m_Panel_Local_Status_New_Icon;


        /// <summary>
        /// Raised by OnPress_UIArea and OnClick_UIArea and lowered in LateUpdate, so
        /// GetClickedUIArea reports whether the ongoing touch hit this window.
        /// </summary>
        bool m_ClickedUIArea = false;

        public GameObject m_Tab_Information_Highlight;
        public GameObject m_Tab_Branch_Highlight;
        public GameObject m_Tab_Product_Highlight;

        public GameObject m_Content_Information;
        public GameObject m_Content_Branch;
        public GameObject m_Content_Product;


        /// <summary>
        /// Per SetTabIndex, 0 is information, 1 is branch and 2 is product.
        /// </summary>
        int m_CurrrentTabIndex;


        public GameObject m_Flags;
        public GameObject m_RegionBranchName;

        public GameObject m_TitleBar_HelpBtn;




        /// <summary>
        /// Refreshes only the tabs whose content object is active; the information tab is never
        /// refreshed here, and branch is refreshed with false where Background_Refresh_UI passes
        /// true.
        /// </summary>
        public void Force_RefreshUI_FocusTab_For_CashStore()
        {
            if (m_Content_Branch.active == true)
            {
                GetComponent<Window_Local_Status_Branch>().Refresh_UI(false);
            }

            if (m_Content_Product.active == true)
            {
                GetComponent<Window_Local_Status_Product>().Refresh_For_CashStore();
            }

        }


        /// <summary>
        /// Only the information and product sub-views get their item cameras toggled; branch is not
        /// touched.
        /// </summary>
        public void SetOnOff_Internal_Camera(bool bFlag)
        {
            GetComponent<Window_Local_Status_Information>().SetOnOff_ItemCamera(bFlag);
            GetComponent<Window_Local_Status_Product>().SetOnOff_ItemCamera(bFlag);
        }

        public void OnStart_Fade(int duration)
        {
            // Item cameras stay off for the whole fade and come back on in OnFinish_Fade.
            SetOnOff_Internal_Camera(false);
        }

        public void OnFinish_Fade()
        {
            SetOnOff_Internal_Camera(true);

            // The product container is repositioned only after its camera has been switched back
            // on.
            GetComponent<Window_Local_Status_Product>().Container_Reposition();
        }


        /// <summary>
        /// All three Check_New calls always run, since there is no early exit; the badge shows if
        /// any one of them reports something new.
        /// </summary>
        public void Check_New()
        {
            bool isNew = false;

            if (GetComponent<Window_Local_Status_Information>().Check_New() == true)
            {
                isNew = true;
            }

            if (GetComponent<Window_Local_Status_Branch>().Check_New() == true)
            {
                isNew = true;
            }

            if (GetComponent<Window_Local_Status_Product>().Check_New() == true)
            {
                isNew = true;
            }

            m_Panel_Local_Status_New_Icon.SetActive(isNew);
        }

        public void Check_Lock()
        {
            GetComponent<Window_Local_Status_Information>().Check_Lock();
            GetComponent<Window_Local_Status_Branch>().Check_Lock();
            GetComponent<Window_Local_Status_Product>().Check_Lock();
        }



        void OnDisable()
        {

        }

        void OnEnable()
        {
            // If game data is not ready, region setup, lock checks and the branch sub-tab reset
            // are all skipped for this enable.
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return;
            }

            // 지역 정보에 포커스가 되어 있을 경우, 지역 정보를 셋팅한다.
            if (0 < _GameLogicData_LoadSave.m_S_CurrentFocus_Region)
            {
                 // A region ID of 0 or less counts as no focus, so the flag and label keep their
                 // previous contents.
                 SetRegion(_GameLogicData_LoadSave.m_S_CurrentFocus_Region);
            }

            Check_Lock();


            // Each time the window is enabled with ready data, the branch tab returns to its first
            // sub-tab.
            GetComponent<Window_Local_Status_Branch>().ResetSubTab();
        }



        public void Background_Refresh_UI()
        {
            if (m_Content_Branch.active == true)
            {
                // Passes true, unlike Force_RefreshUI_FocusTab_For_CashStore, and does nothing
                // unless the branch tab is the visible one.
                GetComponent<Window_Local_Status_Branch>().Refresh_UI(true);
            }
        }

        public bool GetClickedUIArea()
        {
            return m_ClickedUIArea;
        }

        public void OnPress_UIArea()
        {
            m_ClickedUIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();

        }

        public void OnClick_UIArea()
        {
            m_ClickedUIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();

        }


        public void OnClick_CLOSE(GameObject Obj)
        {
            // The window is closed through the manager before the tutorial branch runs.
            _GameOnOffManager.On_Window_Local_Status_Click_CLOSE(Obj);

            if (_GameLogicData_LoadSave.IsTutorialStatus())
            {
                m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Close_LocalStatus, 0);
            }
            else
            {
                m_GAMELOGIC.GetComponent<InGame_Tutorial>().SetFocusLockRegion_WorldMap(0);				// 포커스 고정 해제
            }
        }


        public void Reset_FocusItem()
        {
            GetComponent<Window_Local_Status_Product>().Reset_FocusItem();
        }

        public int GetCurrrentTabIndex()
        {
            return m_CurrrentTabIndex;
        }

        /// <summary>
        /// Every call spawns a fade, even when the index does not change. An index outside 0 to 2
        /// is still stored, but it leaves all three highlights at normal and the content visibility
        /// as it was.
        /// </summary>
        public void SetTabIndex(int index)
        {
            _GameOnOffManager.Spawn_ZFade();

            m_CurrrentTabIndex = index;

            m_Tab_Information_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            m_Tab_Branch_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            m_Tab_Product_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;

            switch (index)
            {
                case 0:
                    m_Tab_Information_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_Content_Information.SetActive(true);
                    m_Content_Branch.SetActive(false);
                    m_Content_Product.SetActive(false);

                    // The title bar help button is shown on the information tab only.
                    m_TitleBar_HelpBtn.SetActive(true);
                    _GameOnOffManager.HelpTip_Update(eMyHelpTip.WL_Tab_Tab_Branch, false);
                    break;
                case 1:
                    m_Tab_Branch_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_Content_Information.SetActive(false);
                    m_Content_Branch.SetActive(true);
                    m_Content_Product.SetActive(false);

                    m_TitleBar_HelpBtn.SetActive(false);
                    // Entering the branch tab force-hides its own tab tip and moves on to the
                    // worker tip inside that tab.
                    _GameOnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.WL_Tab_Tab_Branch, false);
                    _GameOnOffManager.HelpTip_Update(eMyHelpTip.WL_Branch_Tab_Worker, false);
                    break;
                case 2:
                    m_Tab_Product_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_Content_Information.SetActive(false);
                    m_Content_Branch.SetActive(false);
                    m_Content_Product.SetActive(true);

                    m_TitleBar_HelpBtn.SetActive(false);
                    _GameOnOffManager.HelpTip_Update(eMyHelpTip.WL_Tab_Tab_Branch, false);
                    break;
                default:
                    break;
            }
        }

        public void OnClick_Tab1(GameObject Obj)
        {
            SetTabIndex(0);
        }

        public void OnClick_Tab2(GameObject Obj)
        {
            SetTabIndex(1);
        }

        public void OnClick_Tab3(GameObject Obj)
        {
            // The tab is switched before the tutorial trigger fires, so the product content is
            // already active when the tutorial reacts.
            SetTabIndex(2);

            if (_GameLogicData_LoadSave.IsTutorialStatus())
            {
                m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Tab_LocalProduct, 0);
            }
        }


        public void OnClick_HELP(GameObject Obj)
        {
            // Opens the same help message box whichever tab is active.
            _GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.HELP_LOCAL_1INFO, eUIMessageBox_Y_TypeValue.None, true);
        }


        // 처음 Application이 시작될 때..
        public void OnGameInit()
        {
            //
            // 변수 초기화
            //
            if (null == _GameLogicData_LoadSave)
            {
                // Looked up only when still null, so repeated OnGameInit calls keep the first
                // cached components.
                _GameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if (null == _GameOnOffManager)
            {
                _GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }


            // The sub-views are initialized after the caches are filled.
            GetComponent<Window_Local_Status_Information>().OnGameInit();
            GetComponent<Window_Local_Status_Branch>().OnGameInit();
            GetComponent<Window_Local_Status_Product>().OnGameInit();			

            // 다른 세션들 공통 로직
            m_Tab_Information_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
            // This agrees with the default m_CurrrentTabIndex of 0, but content visibility and the
            // help button are left as they are.
            m_Tab_Branch_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
            m_Tab_Product_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;
        }

		// 로딩이 끝나고 전투 시작 직전에 호출..
        public void OnGameLoaded()
        {
			// Forwarded in the same information, branch, product order as OnGameInit.
			GetComponent<Window_Local_Status_Information>().OnGameLoaded();
            GetComponent<Window_Local_Status_Branch>().OnGameLoaded();
			GetComponent<Window_Local_Status_Product>().OnGameLoaded();
        }


        void Start()
        {

        }


        void Update()
        {

        }

        /// <summary>
        /// The flag is cleared on the first LateUpdate that sees zero touches. A press during a
        /// touch keeps it set through every frame of that touch, and it drops after the finger
        /// lifts.
        /// </summary>
        void LateUpdate()
        {
            // Touch 이벤트가 발생 UI Panel Click Event Count 처리
            if (m_ClickedUIArea == true)
            {
                if (Input.touchCount == 0)
                {
                    if (StaticDataSingleton.ClickDebugMode)
                    {

                    }
                    m_ClickedUIArea = false;
                }
            }
        }


        public void SetRegion(int focusRegion)
        {
            // Fills the shared RegionDataSingleton._tempCCString as a side effect, and the label
            // code below reads element 0 of it; a result of 0 or less aborts before the flag or
            // label changes.
            int nFlag = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton._tempCCString, focusRegion);
            if (0 >= nFlag)
            {
                return;
            }



            m_Flags.GetComponent<GameFlagSprite_Control>().SetFlag(nFlag, ref RegionDataSingleton._tempCCString);

            //
            // 지역 이름표 갱신
            //
            sb.Length = 0;

            // m_lstRegions is indexed directly by the region ID. Square-bracket hex tags set the
            // label colour: white for a started region, gray otherwise.
            if (_GameLogicData_LoadSave.m_lstRegions[focusRegion].IsLocalStart())
            {
                sb.Append("[FFFFFF]");		// Hex Code		- WHITE
            }
            else
            {
                sb.Append("[A0A0A0]");		// Hex Code		- Gray
            }


            temp_string = RegionDataSingleton._tempCCString[0];
            // The key is assigned first; GetLocalizeString then overwrites temp_string by ref with
            // the localized text.
            m_RegionBranchName.GetComponent<Custom_UILocalize>().key = temp_string;
            m_RegionBranchName.GetComponent<Custom_UILocalize>().GetLocalizeString(ref temp_string);
            sb.Append(temp_string);


            // For a started region the label becomes "[FFFFFF]" plus the name, a space,
            // WHERE_THE_BRANCH and "[-]"; otherwise it is gray with the name only.
            if (_GameLogicData_LoadSave.m_lstRegions[focusRegion].IsLocalStart())
            {
                sb.Append(" ");
                temp_string = UI_Common_String.WHERE_THE_BRANCH;
                sb.Append(temp_string);
            }

            // Closes the colour tag opened above so the colour does not leak past the name.
            sb.Append("[-]");

            m_RegionBranchName.GetComponent<UILabel>().text = sb.ToString();

        }


    }
}
