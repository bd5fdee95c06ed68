/*
 * Runs the seed page of the room inventory window. It fills the shared item grid with the seeds of
 * one category, shows the focused seed's stock, cost, grade values and detail figures, and handles
 * the buy, upgrade, select and view-mode clicks. Per-seed state lives in c_GameLogicData_LoadSave
 * arrays indexed by seed id (0 to 179), and X_Window_Room_Inventory_Common.m_vItemIndexX maps each
 * grid slot to a seed id, or to -1 when the slot is empty. OnGameInit must run first to resolve
 * the component references. Refresh_UI then builds the grid and calls SetFocus_Item, which sets
 * ItemData_CurrentItemIndex, the seed id that every later refresh and click reads. An upgrade is
 * started through the Zoltar event and finished when Zoltar_Result_Seed_Upgrade reads the result
 * back.
 */
using System.Linq;
using System.Text;
using UnityEngine;

namespace GameLogic
{
    //2.2.3.12
    public class X_Window_Room_Inventory_Common_Seed_Info : MonoBehaviour
    {
        /// <summary>
        /// Object that carries GameLogicData_LoadSave and GameOnOffManager; OnGameInit reads both
        /// from it, so it must be assigned before OnGameInit runs.
        /// </summary>
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Save data that holds every per-seed array (status, stock, new flag, upgrade counter),
        /// the player's rank and the cultivation slots this page reads and writes.
        /// </summary>
        private GameLogicData_LoadSave c_GameLogicData_LoadSave;
        private GameOnOffManager c_GameOnOffManager;

        /// <summary>
        /// Sibling components fetched with base.GetComponent, so this script must sit on the same
        /// GameObject as both of them.
        /// </summary>
        private X_Window_Room_Inventory c_X_Window_Room_Inventory;                  //Root
        /// <summary>
        /// Owns the grid arrays (m_vItemIndexX, per-slot sprites, the New and Not_Have markers),
        /// the item camera and the cultivation view that this page drives.
        /// </summary>
        private X_Window_Room_Inventory_Common c_X_Window_Room_Inventory_Common;    //Start by this

        /// <summary>
        /// Scratch string reused for localization keys; GetLocalizeString writes the localized text
        /// back into it through ref, so its value changes after each lookup.
        /// </summary>
        private string m_tempString;

        /// <summary>
        /// Resolves each reference only while it is still null, so repeated calls are harmless. The
        /// other methods dereference these fields without null checks, so this must run before any
        /// of them.
        /// </summary>
        public void OnGameInit()
        {
            if (null == c_GameLogicData_LoadSave) c_GameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            if (null == c_GameOnOffManager) c_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();

            if (null == c_X_Window_Room_Inventory) c_X_Window_Room_Inventory = base.GetComponent<X_Window_Room_Inventory>();
            if (null == c_X_Window_Room_Inventory_Common) c_X_Window_Room_Inventory_Common = base.GetComponent<X_Window_Room_Inventory_Common>();
        }
        /// <summary>
        /// Only recomputes which category buttons are locked. The grid and the focused seed are
        /// built later by Refresh_UI.
        /// </summary>
        public void OnGameLoaded()
        {
            Check_Lock();
        }

        //category
        public GameObject m_Category_0_Normal_Btn;
        /// <summary>
        /// Clear_CategoryBtn reads activeSelf on each lock icon to decide whether that button may
        /// be reset to white. Check_Lock sets the icons for Super through Flag and never touches
        /// the Normal pair, so the Normal icon keeps whatever state the scene gives it.
        /// </summary>
        public GameObject m_Category_0_Normal_Lock_Icon;
        public GameObject m_Category_1_Super_Btn;
        public GameObject m_Category_1_Super_Lock_Icon;
        public GameObject m_Category_2_Mega_Btn;
        public GameObject m_Category_2_Mega_Lock_Icon;
        public GameObject m_Category_3_Ultra_Btn;
        public GameObject m_Category_3_Ultra_Lock_Icon;
        public GameObject m_Category_4_Holy_Btn;
        public GameObject m_Category_4_Holy_Lock_Icon;
        public GameObject m_Category_5_God_Btn;
        public GameObject m_Category_5_God_Lock_Icon;
        public GameObject m_Category_6_Alien_Btn;
        public GameObject m_Category_6_Alien_Lock_Icon;
        public GameObject m_Category_7_VIP_Btn;
        public GameObject m_Category_7_VIP_Lock_Icon;
        public GameObject m_Category_8_Flag_Btn;            //2.2.3.12
        public GameObject m_Category_8_Flag_Lock_Icon;

        /// <summary>
        /// Category whose seeds fill the grid. It holds the enum's default value until
        /// SelectCategory first changes it, and Refresh_UI, SetFocus_Item and
        /// Refresh_RecordCounting_UI all filter or branch on it.
        /// </summary>
        private eGameClientWeedCategory m_CurrentPage_1_Category;
        /// <summary>
        /// Persists across focus changes: SetFocus_Item re-applies the panel visibility for this
        /// mode each time a seed is focused, and the three OnClick_Seed_View_* handlers set it.
        /// </summary>
        private eSeedInfoMode m_CurrentPage_3_ViewMode;

        //panels
        public GameObject m_Category_Panel;
        /// <summary>
        /// Simple-mode info panel. SetFocus_Item activates it first and then lets the view-mode
        /// switch decide its final state.
        /// </summary>
        public GameObject m_Info_Panel;

        //buy
        public GameObject m_Buy_Btn;
        /// <summary>
        /// The buy help sprite appears only for seed id 0 while its stock is zero. m_Buy_Lock is an
        /// overlay whose child shows either the full-stock label or the lock icon, depending on
        /// which rule in Refresh_HaveNum_BuyBtn applies.
        /// </summary>
        public GameObject m_Buy_Help_Sprite;
        public GameObject m_Buy_CostType_Sprite;
        public GameObject m_Buy_CostValue_Label;
        public GameObject m_Buy_Lock;
        public GameObject m_Buy_Lock_Full_Label;
        public GameObject m_Buy_Lock_Icon_Sprite;

        //upgrade
        public GameObject m_Upgrade_Btn;
        /// <summary>
        /// Refresh_Value_UpgradeBtn writes these three labels only while the upgrade button is
        /// visible, so a hidden button keeps the text from the last seed that showed it.
        /// </summary>
        public GameObject m_Upgrade_Probability_Value_Label;
        public GameObject m_Upgrade_CostType_Sprite;
        public GameObject m_Upgrade_CostValue_Label;

        public GameObject m_ViewExInfo_Btn;
        /// <summary>
        /// Shown only while the room is in Seed_Select operation and the focused seed has stock.
        /// The help sprite shows below rank 3.
        /// </summary>
        public GameObject m_Select_Btn;
        public GameObject m_Select_Help_Sprite;
        /// <summary>
        /// Badge on the info panel that mirrors the focused grid slot's New marker.
        /// </summary>
        public GameObject m_New;

        //selected info
        public GameObject m_Selected_Seed_BG;
        /// <summary>
        /// Summary widgets for the focused seed, filled by SetFocus_Item. The THC and CBD labels
        /// are filled in Refresh_Value_UpgradeBtn.
        /// </summary>
        public GameObject m_Selected_Seed_Sprite;
        public GameObject m_Selected_Star_Sprite;
        public GameObject m_Selected_Weed_Sprite;
        public GameObject m_Stock_Num_Label;
        public GameObject m_Selected_SeedName_Label;
        public GameObject m_Selected_THC_Value_Label;
        public GameObject m_Selected_CBD_Value_Label;
        public GameObject m_Selected_Seed_Type_Sprite;
        public GameObject m_Selected_Seed_Flavor_Sprite;
        public GameObject m_Selected_Seed_TypeFlavor_Label;

        //detail
        public GameObject m_Info_Ex_Panel;
        /// <summary>
        /// Detail-mode labels. Refresh_Value_UpgradeBtn fills them with seed data, or with "?"
        /// placeholders while the seed is LOCK.
        /// </summary>
        public GameObject m_View_Back_Btn;
        public GameObject m_CultivationTime_Value_Label;
        public GameObject m_ExpirationTime_Value_Label;
        public GameObject m_Output_Value_Label;
        public GameObject m_Price_Value_Label;
        public GameObject m_Buff1_Value_Label;
        public GameObject m_Buff2_Value_Label;
        public GameObject m_Buff3_Value_Label;
        public GameObject m_Buff4_Value_Label;
        public GameObject m_Buff5_Value_Label;
        public GameObject m_Buff6_Value_Label;
        public GameObject m_Buff7_Value_Label;
        public GameObject m_Buff8_Value_Label;
        public GameObject m_Buff9_Value_Label;
        public GameObject m_Buff10_Value_Label;
        public GameObject m_Buff11_Value_Label;
        public GameObject m_Buff12_Value_Label;

        //view image
        public GameObject m_Info_ViewImage_Panel;
        /// <summary>
        /// Growth-stage images for image mode. The bud, mid, com, flower and flower-add layers take
        /// their atlas from Setup_Atlas, while the seed and weed images are set through
        /// GameCommonStruct only.
        /// </summary>
        public GameObject m_ViewImage_1_Seed;
        public GameObject m_ViewImage_2_Bud;
        public GameObject m_ViewImage_3_Mid;
        public GameObject m_ViewImage_4_Com;
        public GameObject m_ViewImage_5_Flower;
        public GameObject m_ViewImage_5_Flower_Add;
        public GameObject m_ViewImage_6_Weed;

        /// <summary>
        /// Result popup for an upgrade. Its component is resolved lazily on the first Zoltar
        /// result.
        /// </summary>
        public GameObject m_Y_MessageBox_Seed_Upgrade_Result;
        private Y_MessageBox_Seed_Upgrade_Result c_Y_MessageBox_Seed_Upgrade_Result;
        /// <summary>
        /// Its EventWorldManager is called just before the upgrade result box is opened.
        /// </summary>
        public GameObject m_EventWorld;

        /// <summary>
        /// Grid slot (not seed id) that is currently highlighted; Refresh_For_CashStore refocuses
        /// this slot.
        /// </summary>
        private int ItemContainer_CurrentIndex;
        /// <summary>
        /// Kept as an instance field because SetSprite_Plant_Acc_Com takes its color by ref, which
        /// needs a variable.
        /// </summary>
        private Color COLOR_WHITE = new Color(1f, 1f, 1f);
        /// <summary>
        /// Shared builder for multi-part label text; each use resets Length to 0 before appending.
        /// </summary>
        public StringBuilder m_strBuilder = new StringBuilder();
        /// <summary>
        /// Both indices hold the focused seed id after SetFocus_Item, and -1 means nothing is
        /// focused. The buy, upgrade and select handlers return early for values outside 0 to 179.
        /// </summary>
        private int ItemShow_CurrentItemIndex = -1;
        private int ItemData_CurrentItemIndex = -1;

        /// <summary>
        /// Resets the focus indices and paints every unlocked category button white. Locked buttons
        /// keep the dark tint from SetLock_CategoryBtn. Refresh_CategoryBtn_Color must run
        /// afterwards to mark the active category green.
        /// </summary>
        private void Clear_CategoryBtn()
        {
            ItemContainer_CurrentIndex = 0;
            ItemShow_CurrentItemIndex = -1;
            ItemData_CurrentItemIndex = -1;

            //2.0.7                
            if (false == m_Category_0_Normal_Lock_Icon.activeSelf)
            {
                // Both the sprite color and UIButtonColor.defaultColor are set, so NGUI's hover
                // and press tweens return to white and not to a stale tint.
                m_Category_0_Normal_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_0_Normal_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_1_Super_Lock_Icon.activeSelf)
            {
                m_Category_1_Super_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_1_Super_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_2_Mega_Lock_Icon.activeSelf)
            {
                m_Category_2_Mega_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_2_Mega_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_3_Ultra_Lock_Icon.activeSelf)
            {
                m_Category_3_Ultra_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_3_Ultra_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_4_Holy_Lock_Icon.activeSelf)
            {
                m_Category_4_Holy_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_4_Holy_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_5_God_Lock_Icon.activeSelf)
            {
                m_Category_5_God_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_5_God_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_6_Alien_Lock_Icon.activeSelf)
            {
                m_Category_6_Alien_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_6_Alien_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_7_VIP_Lock_Icon.activeSelf)
            {
                m_Category_7_VIP_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_7_VIP_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
            if (false == m_Category_8_Flag_Lock_Icon.activeSelf)
            {
                m_Category_8_Flag_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_WHITE;
                m_Category_8_Flag_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_WHITE;
            }
        }
        /// <summary>
        /// Each category handler forwards its enum value and its own button to SelectCategory. The
        /// clicked GameObject argument is not read.
        /// </summary>
        public void OnSelectCategory_0_Seed_Normal(GameObject inst)
        {            
            SelectCategory(eGameClientWeedCategory.Normal, ref m_Category_0_Normal_Btn);
        }
        public void OnSelectCategory_1_Seed_Super(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.Super, ref m_Category_1_Super_Btn);
        }
        public void OnSelectCategory_2_Seed_Mega(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.Mega, ref m_Category_2_Mega_Btn);
        }
        public void OnSelectCategory_3_Seed_Ultra(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.Ultra, ref m_Category_3_Ultra_Btn);
        }
        public void OnSelectCategory_4_Seed_Holy(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.Holy, ref m_Category_4_Holy_Btn);
        }
        public void OnSelectCategory_5_Seed_God(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.God, ref m_Category_5_God_Btn);
        }
        public void OnSelectCategory_6_Seed_Alien(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.Alien, ref m_Category_6_Alien_Btn);
        }
        public void OnSelectCategory_7_Seed_VIP(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.VIP, ref m_Category_7_VIP_Btn);
        }
        public void OnSelectCategory_8_Seed_Flag(GameObject inst)
        {
            SelectCategory(eGameClientWeedCategory.Flag, ref m_Category_8_Flag_Btn);
        }
        /// <summary>
        /// Calls OnClick_UIArea first, then clears the button colors and the focus indices. The
        /// grid is rebuilt only when the category actually changes. Clicking the category already
        /// shown repaints the buttons and leaves the indices at 0 and -1 from Clear_CategoryBtn,
        /// without a new SetFocus_Item.
        /// </summary>
        private void SelectCategory(eGameClientWeedCategory page, ref GameObject inst)
        {
            // Looks up X_Window_Room_Inventory again instead of using the cached
            // c_X_Window_Room_Inventory, so this call does not depend on OnGameInit having run.
            base.GetComponent<X_Window_Room_Inventory>().OnClick_UIArea();     //dummy

            Clear_CategoryBtn();
            if (m_CurrentPage_1_Category != page)
            {
                m_CurrentPage_1_Category = page;
                // Passing true keeps Refresh_UI from hiding the info panel while it rebuilds the
                // grid.
                Refresh_UI(true);       //2.1.9, refresh it only when current page is changed
            }

            Refresh_CategoryBtn_Color();  //2023-05-29
        }
        /// <summary>
        /// Only paints the active category green and never whitens the others, so it relies on
        /// Clear_CategoryBtn or SetLock_CategoryBtn having set the other buttons first. A category
        /// value outside the nine cases leaves every button unchanged.
        /// </summary>
        private void Refresh_CategoryBtn_Color()
        {
            //마지막 선택한 것 색 바꾸기
            switch (m_CurrentPage_1_Category)
            {
                case eGameClientWeedCategory.Normal:
                    m_Category_0_Normal_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_0_Normal_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.Super:
                    m_Category_1_Super_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_1_Super_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.Mega:
                    m_Category_2_Mega_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_2_Mega_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.Ultra:
                    m_Category_3_Ultra_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_3_Ultra_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.Holy:
                    m_Category_4_Holy_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_4_Holy_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.God:
                    m_Category_5_God_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_5_God_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.Alien:
                    m_Category_6_Alien_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_6_Alien_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.VIP:
                    m_Category_7_VIP_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_7_VIP_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
                case eGameClientWeedCategory.Flag:
                    m_Category_8_Flag_Btn.GetComponent<UISprite>().color = GameCommonStruct.COLOR_GREEN;
                    m_Category_8_Flag_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.COLOR_GREEN;
                    break;
            }
        }

        /// <summary>
        /// An unlocked button gets COLOR_BLACK05 and a locked one COLOR_BLACK2. Only UISprite.color
        /// changes here, not UIButtonColor.defaultColor. Disabling the BoxCollider stops NGUI
        /// clicks from reaching the OnSelectCategory handler, and the icon's active state is what
        /// Clear_CategoryBtn later tests.
        /// </summary>
        private void SetLock_CategoryBtn(bool bLock, ref GameObject button, ref GameObject lockIcon)
        {
            if (false == bLock)
            {
                button.GetComponent<UISprite>().color = GameCommonStruct.COLOR_BLACK05;
            }
            else
            {                
                button.GetComponent<UISprite>().color = GameCommonStruct.COLOR_BLACK2;
            }

            // The collider is enabled exactly when the button is unlocked.
            button.GetComponent<BoxCollider>().enabled = !bLock;
            lockIcon.SetActive(bLock);
        }

        //2.1.9
        public void Zoltar_Result_Seed_Upgrade()
        {
            if (null == c_Y_MessageBox_Seed_Upgrade_Result)
            {
                c_Y_MessageBox_Seed_Upgrade_Result = m_Y_MessageBox_Seed_Upgrade_Result.GetComponent<Y_MessageBox_Seed_Upgrade_Result>();
            }

            bool bIsSuccess = false;
            long seedID = -1;
            // Both values come back through ref from the manager; a seedID still at -1 afterwards
            // is treated as an error.
            c_GameOnOffManager.Get_EventWorld_Zoltar_Result(ref bIsSuccess, ref seedID);

            // Even on error the upgrade button is recomputed, because OnClick_Seed_Upgrade hid it
            // before starting the event.
            if (-1 == seedID)      //Occur Error
            {
                Refresh_Value_UpgradeBtn();
                return;
            }

            // 180 is the seed count used throughout this class, so any larger id does not index
            // the seed arrays and is dropped without a refresh.
            if (180 <= seedID) return;     //Do not anything

            if (bIsSuccess)
            {
                //Spawn XYZ
                c_X_Window_Room_Inventory_Common.c_GameOnOffManager.Spawn_ZFade();

                //Upgrade clear
                c_GameLogicData_LoadSave.m_vS_WD_SEED_DevAccCnt_For_Upgrade[seedID] = 0;

                //Get now grade
                int curGrade = 0;
                // Any status outside Have through Have_Star5 leaves curGrade at 0, so the upgrade
                // then lands on Have_Star1.
                switch (c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[(int)seedID])
                {
                    case eHaveStatus.Have: curGrade = 0; break;
                    case eHaveStatus.Have_Star1: curGrade = 1; break;
                    case eHaveStatus.Have_Star2: curGrade = 2; break;
                    case eHaveStatus.Have_Star3: curGrade = 3; break;
                    case eHaveStatus.Have_Star4: curGrade = 4; break;
                    case eHaveStatus.Have_Star5: curGrade = 5; break;
                }

                //new grade
                int newGrade = curGrade + 1;
                if (5 < newGrade) newGrade = 5;
                // The popup receives the old and new grades before the saved status is
                // overwritten. For a seed already at Have_Star5, both values are 5.
                c_Y_MessageBox_Seed_Upgrade_Result.Set_Seed((int)seedID, curGrade, newGrade);

                //Apply Upgrade
                eHaveStatus newStatus = eHaveStatus.Have;
                switch (newGrade)
                {
                    case 0: newStatus = eHaveStatus.Have; break;
                    case 1: newStatus = eHaveStatus.Have_Star1; break;
                    case 2: newStatus = eHaveStatus.Have_Star2; break;
                    case 3: newStatus = eHaveStatus.Have_Star3; break;
                    case 4: newStatus = eHaveStatus.Have_Star4; break;
                    case 5: newStatus = eHaveStatus.Have_Star5; break;
                }
                // Writes the new grade into save data; every later refresh reads the grade from
                // here.
                c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[(int)seedID] = newStatus;

                //이미 Show중인가 확인
                int foundContainerIndex = -1;
                // Searches the grid for the upgraded seed, which is visible only if its category
                // is the one on screen.
                for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i)
                {
                    if (seedID == c_X_Window_Room_Inventory_Common.m_vItemIndexX[i])
                    {
                        foundContainerIndex = i;
                        break;
                    }
                }

                //It is showing, refresh it
                if (-1 != foundContainerIndex)
                {
                    //Grade star hide & add
                    SetFocus_Item(foundContainerIndex);
                    // SetFocus_Item redraws the info panel with the new grade, and the grid slot's
                    // star sprite is then updated from the new status.
                    GameCommonStruct.SetSprite_Seed_Grade(newStatus, ref c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_Grade_UISpriteX[foundContainerIndex]);
                }

                //there is no window, so execute it
                if (false == c_GameOnOffManager.IsVisible_Y_MessageBox())
                {
                    m_EventWorld.GetComponent<EventWorldManager>().DONOT_CHANGE_STATUS_Y_WINDOWS();
                    c_GameOnOffManager.SetOnOff_Y_MessageBox
                    (
                        eUIMessageBox_Y.Seed_Upgrade_Result,
                        eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None, 0
                    );
                }
            }
            else
            {
                // The upgrade button was hidden when the event started. It is shown here, and
                // Refresh_Value_UpgradeBtn below then decides its final visibility from rank and
                // grade.
                m_Upgrade_Btn.SetActive(true);

                c_GameLogicData_LoadSave.m_vS_WD_SEED_DevAccCnt_For_Upgrade[seedID]++;                
            }

            // Runs on both success and failure, so the button, cost, probability and THC/CBD
            // labels always match the saved grade.
            Refresh_Value_UpgradeBtn();
        }


        /// <summary>
        /// Refresh Create UI
        /// </summary>
        public void Refresh_For_CashStore()
        {
            SetFocus_Item(ItemContainer_CurrentIndex);
        }

        /// <summary>
        /// Reset focused item info
        /// </summary>
        public void ResetFocusItemInfo()
        {
            ItemContainer_CurrentIndex = 0;
            ItemShow_CurrentItemIndex = -1;
            ItemData_CurrentItemIndex = -1;
        }
        /// <summary>
        /// The index is a grid slot; the seed id comes from m_vItemIndexX[index], so the slot must
        /// hold a seed and not -1, because that id indexes every seed array below. The method
        /// highlights the slot, records the seed as the category's latest pick, settles the New
        /// flag, applies the view mode, then fills the buy, upgrade, select, sprite, name,
        /// type/flavor and image sections in that order.
        /// </summary>
        public void SetFocus_Item(int index)
        {
            m_Info_Panel.SetActive(true);
            // Un-highlights every slot before highlighting the chosen one, so exactly one slot
            // stays active.
            for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i)
            {
                c_X_Window_Room_Inventory_Common.SetItemColor_UnActivated(i);
            }
            c_X_Window_Room_Inventory_Common.SetItemColor_Activated(index);

            //Select
            ItemContainer_CurrentIndex = index;
            // Both indices always hold the same seed id after this line.
            ItemShow_CurrentItemIndex = ItemData_CurrentItemIndex = c_X_Window_Room_Inventory_Common.m_vItemIndexX[index];
            switch (m_CurrentPage_1_Category)   //2.1.9
            {
                // Stores the seed id as a short under the active category. Refresh_UI reads it
                // back to refocus the same seed when the category is shown again.
                case eGameClientWeedCategory.Normal: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Normal = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.Super: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Super = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.Mega: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Mega = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.Ultra: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Ultra = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.Holy: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Holy = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.God: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_God = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.Alien: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Alien = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.VIP: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_VIP = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
                case eGameClientWeedCategory.Flag: c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Flag = (short)c_X_Window_Room_Inventory_Common.m_vItemIndexX[index]; break;
            }
            
            //seed new
            bool foundNew = true;
            // A LOCK seed never shows a New badge and never has its notification confirmed.
            if (eHaveStatus.LOCK == c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                foundNew = false;
                m_New.SetActive(false);
            }
            else
            {
                // The badge shows the notify state from before this visit. A Not_Confirm seed
                // shows New now, is then marked Confirm below, and loses the badge the next time
                // it is focused.
                if (eNewNotify.Confirm == c_GameLogicData_LoadSave.m_vS_WD_SEED_NewNotify[ItemData_CurrentItemIndex])
                {
                    m_New.SetActive(false);
                    c_X_Window_Room_Inventory_Common.m_vItems_NewX[index].SetActive(false);
                }
                else
                {
                    m_New.SetActive(true);
                    c_X_Window_Room_Inventory_Common.m_vItems_NewX[index].SetActive(true);
                }
            }

            // foundNew is false only for LOCK seeds, so any other focused seed with Not_Confirm is
            // marked Confirm.
            if (foundNew)
            {
                if (c_GameLogicData_LoadSave.m_vS_WD_SEED_NewNotify[ItemData_CurrentItemIndex] == eNewNotify.Not_Confirm)
                {
                    c_GameLogicData_LoadSave.m_vS_WD_SEED_NewNotify[ItemData_CurrentItemIndex] = eNewNotify.Confirm;
                }
            }

            //Check view mode
            switch (m_CurrentPage_3_ViewMode)
            {
                case eSeedInfoMode.Simple:
                    {
                        m_Category_Panel.SetActive(true);
                        m_Info_Panel.SetActive(true);
                        m_Info_Ex_Panel.SetActive(false);
                        m_Info_ViewImage_Panel.SetActive(false);
                    } break;
                case eSeedInfoMode.Detail:
                    {
                        m_Category_Panel.SetActive(false);
                        m_Info_Panel.SetActive(false);
                        m_Info_Ex_Panel.SetActive(true);
                        m_Info_ViewImage_Panel.SetActive(false);
                    } break;
                case eSeedInfoMode.Image:
                    {
                        m_Category_Panel.SetActive(false);
                        m_Info_Panel.SetActive(false);
                        m_Info_Ex_Panel.SetActive(false);
                        m_Info_ViewImage_Panel.SetActive(true);
                    } break;
            }

            //info1
            GameConstData_Seed dat = GameConstData.dul.m_Const_lstSeeds[ItemData_CurrentItemIndex];

            // Updates the stock label and the buy button's lock state from the seed's stock and
            // status.
            Refresh_HaveNum_BuyBtn(c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex],
                                    c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex]);         //refresh stock num (cur stock)
            // The buy help sprite appears only for seed id 0 while none are in stock. Every other
            // seed hides it.
            if (0 == ItemData_CurrentItemIndex)
            {
                if (0 == c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex])
                {
                    m_Buy_Help_Sprite.SetActive(true);
                }
                else
                {
                    m_Buy_Help_Sprite.SetActive(false);
                }
            }
            else
            {
                m_Buy_Help_Sprite.SetActive(false);
            }
            // When both WaterandFertilizerConsumption and FirstPrice are 0, it shows the HIGH icon
            // with "0 (FREE)". When only WaterandFertilizerConsumption is 0, it shows FirstPrice
            // in HIGH, so 1500 displays as "1,500" with n0 grouping. Otherwise the diamond price
            // is shown. OnClick_Seed_Buy charges by the same rule.
            if (0 == dat.WaterandFertilizerConsumption && 0 == dat.FirstPrice)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0} (FREE)", 0);
            }
            else if (0 == dat.WaterandFertilizerConsumption)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", dat.FirstPrice);
            }
            else
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", dat.WaterandFertilizerConsumption);
            }            
            // Fills the upgrade button, its cost and probability, the THC/CBD labels and the
            // detail labels, all of which read ItemData_CurrentItemIndex set above.
            Refresh_Value_UpgradeBtn();
            
            // The select button exists only while the room is picking a seed for a cultivation
            // slot. Its help sprite shows below rank 3.
            if (c_GameLogicData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Seed_Select)
            {
                m_Select_Btn.SetActive(true);

                if (3 <= c_GameLogicData_LoadSave.m_S_Rank)
                {
                    m_Select_Help_Sprite.SetActive(false);
                }
                else
                {
                    m_Select_Help_Sprite.SetActive(true);
                }
            }
            else
            {
                m_Select_Btn.SetActive(false);
            }

            // This check must stay after the Seed_Select block: zero stock hides the select button
            // even in Seed_Select mode.
            if (0 >= c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex])
            {
                m_Select_Btn.SetActive(false);
            }
            
            //info2
            GameCommonStruct.SetSprite_Seed_BG(dat.Category, ref m_Selected_Seed_BG);
            // Background, seed, star and weed sprites come from the seed data and the saved grade.
            GameCommonStruct.SetSprite_Seed(ItemData_CurrentItemIndex, ref m_Selected_Seed_Sprite);
            GameCommonStruct.SetSprite_Seed_Grade(c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex], ref m_Selected_Star_Sprite);
            GameCommonStruct.SetSprite_Weed(dat.ClassificationID, ref m_Selected_Weed_Sprite, ref dat.TextTemperatureColor_1);
            // Compares underlying integer values, so LOCK and any status value below it draw the
            // seed and weed grayed with COLOR_LOCK.
            if ((int)eHaveStatus.LOCK >= (int)c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                m_Selected_Seed_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_Selected_Weed_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
            }
            else
            {
                m_Selected_Seed_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
                m_Selected_Weed_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
            }
            
            //info3
            m_tempString = string.Format("SeedName_{0:D3}", ItemData_CurrentItemIndex);
            // The key is zero-padded to three digits, so seed 7 gives "SeedName_007". The
            // localized text replaces m_tempString through ref before it becomes the label text.
            m_Selected_SeedName_Label.GetComponent<Custom_UILocalize>().key = m_tempString;
            m_Selected_SeedName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_tempString);
            m_Selected_SeedName_Label.GetComponent<UILabel>().text = m_tempString;

            //info4
            GameCommonStruct.SetSprite_WeedType(dat.WeedType, ref m_Selected_Seed_Type_Sprite);
            // The type/flavor label ends as two lines, "<type caption> : <type>\n<flavor caption>
            // : <flavor>". The type key is unpadded, as in "ClientWeedType_3", while the flavor
            // key is two-digit, as in "ClientPreference_Flavor_03". The label's localize key is
            // set twice for the two lookups and is left holding the flavor key.
            GameCommonStruct.SetSprite_WeedFlavor(dat.tasteType, ref m_Selected_Seed_Flavor_Sprite);
            // Clears the shared builder, which may still hold THC or CBD text from
            // Refresh_Value_UpgradeBtn.
            m_strBuilder.Length = 0;
            m_strBuilder.Append(UI_Common_String.CommonSting_Room_WeedType);
            m_strBuilder.Append(" : ");
            eGameClientWeedType wt = dat.WeedType;  //2.1.7 wt to category
            m_tempString = string.Format("ClientWeedType_{0}", (int)wt);
            m_Selected_Seed_TypeFlavor_Label.GetComponent<Custom_UILocalize>().key = m_tempString;
            m_Selected_Seed_TypeFlavor_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_tempString);
            m_strBuilder.Append(m_tempString);
            m_strBuilder.Append("\n");

            m_strBuilder.Append(UI_Common_String.CommonSting_Room_Flavor);
            m_strBuilder.Append(" : ");
            eGameClientPreference_Flavor wf = dat.tasteType;  //2.1.7 wf fix
            m_tempString = string.Format("ClientPreference_Flavor_{0:D2}", (int)wf);
            m_Selected_Seed_TypeFlavor_Label.GetComponent<Custom_UILocalize>().key = m_tempString;
            m_Selected_Seed_TypeFlavor_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_tempString);
            m_strBuilder.Append(m_tempString);
            m_Selected_Seed_TypeFlavor_Label.GetComponent<UILabel>().text = m_strBuilder.ToString();

            //info 6
            GameCommonStruct.SetSprite_Seed(dat.ClassificationID, ref m_ViewImage_1_Seed);
            // Each growth layer takes its sprite index and tint from the seed data. The extra
            // flower layer is drawn only when m_Fractal_Acc_Com_Index is 0 or more and is hidden
            // for negative values.
            GameCommonStruct.SetSprite_Plant_Bud(dat.m_Fractal_Bud_Index, ref m_ViewImage_2_Bud, ref dat.TextTemperatureColor_1);
            GameCommonStruct.SetSprite_Plant_Main_Mid(dat.m_Fractal_Main_Mid_Index, ref m_ViewImage_3_Mid, ref dat.TextTemperatureColor_2);
            GameCommonStruct.SetSprite_Plant_Main_Com(dat.m_Fractal_Main_Com_Index, ref m_ViewImage_4_Com, ref dat.TextTemperatureColor_3);
            GameCommonStruct.SetSprite_Plant_Sub_Com(dat.m_Fractal_Sub_Com_Index, ref m_ViewImage_5_Flower, ref dat.TextTemperatureColor_4);
            if (0 <= dat.m_Fractal_Acc_Com_Index)
            {
                GameCommonStruct.SetSprite_Plant_Acc_Com(dat.m_Fractal_Acc_Com_Index, ref m_ViewImage_5_Flower_Add, ref COLOR_WHITE);
                m_ViewImage_5_Flower_Add.SetActive(true);
            }
            else
            {
                m_ViewImage_5_Flower_Add.SetActive(false);
            }            
            GameCommonStruct.SetSprite_Weed(dat.ClassificationID, ref m_ViewImage_6_Weed, ref dat.TextTemperatureColor_1);

            //info 7
            if ((int)eHaveStatus.LOCK >= (int)c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                // A LOCK (or lower) seed grays all seven image layers, including the extra flower
                // layer even when it is hidden.
                m_ViewImage_1_Seed.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_ViewImage_2_Bud.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_ViewImage_3_Mid.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_ViewImage_4_Com.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_ViewImage_5_Flower.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_ViewImage_5_Flower_Add.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                m_ViewImage_6_Weed.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
            }
            else
            {
                m_ViewImage_1_Seed.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
            }
        }
        /// <summary>
        /// Reads ItemData_CurrentItemIndex without a range check, so it may only run after a seed
        /// has been focused. Rank below 3 always hides the upgrade button. Otherwise Have is
        /// allowed at any rank, Have_Star1 needs rank 5, Have_Star2 rank 7, Have_Star3 rank 8 and
        /// Have_Star4 rank 10, and Have_Star5, LOCK and NotHave are never allowed. At rank 6 a
        /// Have_Star2 seed stays hidden; at rank 7 it shows.
        /// </summary>
        private void Refresh_Value_UpgradeBtn()
        {
            GameConstData_Seed dat = GameConstData.dul.m_Const_lstSeeds[ItemData_CurrentItemIndex];

            //Default visible
            bool bVisible = false;

            //Check Rank
            if (3 <= c_GameLogicData_LoadSave.m_S_Rank)
            {
                bVisible = true;

                switch (c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
                {
                    case eHaveStatus.LOCK: bVisible = false; break;
                    case eHaveStatus.NotHave: bVisible = false; break;
                    case eHaveStatus.Have: break;
                    case eHaveStatus.Have_Star1: if (5 > c_GameLogicData_LoadSave.m_S_Rank) bVisible = false; break;
                    case eHaveStatus.Have_Star2: if (7 > c_GameLogicData_LoadSave.m_S_Rank) bVisible = false; break;
                    case eHaveStatus.Have_Star3: if (8 > c_GameLogicData_LoadSave.m_S_Rank) bVisible = false; break;
                    case eHaveStatus.Have_Star4: if (10 > c_GameLogicData_LoadSave.m_S_Rank) bVisible = false; break;
                    case eHaveStatus.Have_Star5: bVisible = false; break;
                }
            }            
            m_Upgrade_Btn.SetActive(bVisible);

            //Check Success Probability
            float percent = 0;
            float thc, thc_add, cbd, cbd_add;
            thc = cbd = thc_add = cbd_add = 0f;
            long cost_diamond = 0;
            long cost_high = 0;
            // Each grade picks its own probability field, THC/CBD values and both costs. The
            // additions are measured from the grade-0 THC_1 and CBD_1 values. NotHave shares the
            // grade-0 values, Have_Star5 has no probability or cost, and LOCK matches no case, so
            // everything stays at 0.
            switch (c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                case eHaveStatus.NotHave:
                case eHaveStatus.Have:
                    percent = dat.HuangDu;
                    thc = dat.THC_1;                         
                    cbd = dat.CBD_1;                        
                    cost_diamond = dat.m_Upgrade_CostDiamond0;    
                    cost_high = dat.produceMinCost;     
                    break;
                case eHaveStatus.Have_Star1:
                    percent = dat.HDMIN;
                    thc = dat.THC_2;                   thc_add = thc - dat.THC_1;
                    cbd = dat.CBD_2;                   cbd_add = cbd - dat.CBD_1;
                    cost_diamond = dat.m_Upgrade_CostDiamond1;    
                    cost_high = dat.destroyCost;    
                    break;
                case eHaveStatus.Have_Star2:
                    percent = dat.HDMAX;
                    thc = dat.THC_3;                   thc_add = thc - dat.THC_1;
                    cbd = dat.CBD_3;                   cbd_add = cbd - dat.CBD_1;
                    cost_diamond = dat.m_Upgrade_CostDiamond2;    
                    cost_high = dat.addWater1;    
                    break;
                case eHaveStatus.Have_Star3:
                    percent = dat.Mucus;
                    thc = dat.THC_4;                   thc_add = thc - dat.THC_1;
                    cbd = dat.CBD_4;                   cbd_add = cbd - dat.CBD_1;
                    cost_diamond = dat.m_Upgrade_CostDiamond3;    
                    cost_high = dat.addWater2;    
                    break;
                case eHaveStatus.Have_Star4:
                    percent = dat.Growth_Rate_Normal;
                    thc = dat.THC_5;                   thc_add = thc - dat.THC_1;
                    cbd = dat.CBD_5;                   cbd_add = cbd - dat.CBD_1;
                    cost_diamond = dat.m_Upgrade_CostDiamond4;    
                    cost_high = dat.changeLandCost;    
                    break;
                case eHaveStatus.Have_Star5:
                    thc = dat.tHCMaxValue;                   thc_add = thc - dat.THC_1;
                    cbd = dat.cBDMaxValue;                   cbd_add = cbd - dat.CBD_1;
                    break;
            }
            if (bVisible)
            {
                // Shows the base chance plus a bonus from m_wLeadership_Per scaled by 100: a
                // percent of 40 with a rate of 0.05 gives "40.0% [+5.0%]". OnClick_Seed_Upgrade
                // passes the same sum to Event_Spawn_Zoltar.
                m_Upgrade_Probability_Value_Label.GetComponent<UILabel>().text = string.Format("{0:F1}% [+{1:F1}%]", percent, GameConstData.dul.m_Const_Calculate_Total[0].m_wLeadership_Per * 100f);

                // A nonzero diamond cost takes priority over the HIGH cost, the same choice
                // OnClick_Seed_Upgrade makes.
                if (0 == cost_diamond)
                {
                    GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Upgrade_CostType_Sprite);
                    m_Upgrade_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", cost_high);
                }
                else
                {
                    GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Upgrade_CostType_Sprite);
                    m_Upgrade_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", cost_diamond);
                }
            }

            //info 5
            if (eHaveStatus.LOCK == c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                // A LOCK seed hides its THC and CBD values behind placeholders.
                m_Selected_THC_Value_Label.GetComponent<UILabel>().text = string.Format("??.??%");
                m_Selected_CBD_Value_Label.GetComponent<UILabel>().text = string.Format("??.??%");
            }
            else
            {                
                // Builds, for example, "15.00%+[00ff00]2.50%[-]" for THC_1 12.5 and THC_3 15.0 at
                // Have_Star2. The green bracket tags are NGUI color markup.
                m_strBuilder.Length = 0;
                m_strBuilder.Append(string.Format("{0:F2}%", thc));
                // The green suffix is added only when the grade raises the value, so grade 0 or an
                // unchanged value shows the bare percentage.
                if (0 < thc_add) m_strBuilder.Append(string.Format("+[00ff00]{0:F2}%[-]", thc_add));
                m_Selected_THC_Value_Label.GetComponent<UILabel>().text = m_strBuilder.ToString();

                m_strBuilder.Length = 0;
                m_strBuilder.Append(string.Format("{0:F2}%", cbd));
                if (0 < cbd_add) m_strBuilder.Append(string.Format("+[00ff00]{0:F2}%[-]", cbd_add));
                m_Selected_CBD_Value_Label.GetComponent<UILabel>().text = m_strBuilder.ToString();
            }

            //Detail
            if (eHaveStatus.LOCK == c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                // A LOCK seed shows "?" placeholders for every detail figure and all twelve buff
                // rows.
                m_CultivationTime_Value_Label.GetComponent<UILabel>().text = string.Format("?");
                m_ExpirationTime_Value_Label.GetComponent<UILabel>().text = string.Format("?");
                m_Output_Value_Label.GetComponent<UILabel>().text = string.Format("?");
                m_Price_Value_Label.GetComponent<UILabel>().text = string.Format("?");
                m_Buff1_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff2_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff3_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff4_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff5_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff6_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff7_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff8_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff9_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff10_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff11_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
                m_Buff12_Value_Label.GetComponent<UILabel>().text = string.Format("+ ?");
            }
            else
            {
                // Cultivation and expiration figures print the raw data fields without formatting.
                m_CultivationTime_Value_Label.GetComponent<UILabel>().text = string.Format("{0}", dat.lockValue);
                m_ExpirationTime_Value_Label.GetComponent<UILabel>().text = string.Format("{0}", dat.ripePrice);
                long outputOri      = dat.Get_Weight_With_Grade(eHaveStatus.NotHave, dat.harvestNum);
                long outputOri2     = dat.Get_Weight_With_Grade(eHaveStatus.NotHave, dat.plantPrice);
                long outputLevel    = dat.Get_Weight_With_Grade(c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex], dat.harvestNum);
                long outputLevel2   = dat.Get_Weight_With_Grade(c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex], dat.plantPrice);
                // Any star grade shows the NotHave base output plus a green line with the grade
                // bonus. With base 1000 and graded 1200 the label reads "1,000", then "+200" on a
                // green line. Have and NotHave show only the base.
                if (eHaveStatus.Have_Star1 <= c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
                {
                    m_Output_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}\n[00ff00]+{1:n0}[-]", outputOri2, outputLevel2 - outputOri2);
                }
                else
                {
                    m_Output_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", outputOri2);
                }
                long priceOri       = dat.Get_Price_Per_Gram_With_Grade(eHaveStatus.NotHave, dat.Price);
                long priceOri2      = dat.Get_Price_Per_Gram_With_Grade(eHaveStatus.NotHave, dat.FirstCost);
                long priceLevel     = dat.Get_Price_Per_Gram_With_Grade(c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex], dat.Price);
                long priceLevel2    = dat.Get_Price_Per_Gram_With_Grade(c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex], dat.FirstCost);
                // Price follows the same rule as output, using Get_Price_Per_Gram_With_Grade on
                // FirstCost.
                if (eHaveStatus.Have_Star1 <= c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
                {
                    m_Price_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}\n[00ff00]+{1:n0}[-]", priceOri2, priceLevel2 - priceOri2);
                }
                else
                {
                    m_Price_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", priceOri2);
                }
                // The twelve buff rows show raw seed data fields, each prefixed with "+ ".
                m_Buff1_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.mixType);
                m_Buff2_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.tasteDegree);
                m_Buff3_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.lockStatus);
                m_Buff4_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.seedLevel);
                m_Buff5_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isPhotosensitive);
                m_Buff6_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isB052);
                m_Buff7_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isB053);
                m_Buff8_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isB054);
                m_Buff9_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isB055);
                m_Buff10_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isB056);
                m_Buff11_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.isB057);
                m_Buff12_Value_Label.GetComponent<UILabel>().text = string.Format("+ {0}", dat.GrowthStage);
            }
        }
        /// <summary>
        /// Stock is capped for display at 99. At 99 or more the label adds a red "(MAX)", the buy
        /// collider is disabled and the overlay shows its full-stock label. Below 99 the collider
        /// is enabled and the overlay is hidden. A LOCK status then overrides both cases, keeping
        /// the button disabled and showing the lock icon instead of the full label. At num 99 with
        /// LOCK, only the icon is visible.
        /// </summary>
        private void Refresh_HaveNum_BuyBtn(int num, eHaveStatus grade)
        {
            if (99 <= num)
            {
                m_Stock_Num_Label.GetComponent<UILabel>().text = string.Format("{0} [ff0000](MAX)[-]", num);
                m_Buy_Btn.GetComponent<BoxCollider>().enabled = false;
                m_Buy_Lock.SetActive(true);
                m_Buy_Lock_Full_Label.SetActive(true);
                m_Buy_Lock_Icon_Sprite.SetActive(false);
            }
            else
            {
                m_Stock_Num_Label.GetComponent<UILabel>().text = string.Format("{0}", num);
                m_Buy_Btn.GetComponent<BoxCollider>().enabled = true;
                m_Buy_Lock.SetActive(false);
            }

            // This check runs after the stock check, so LOCK wins even when stock is below 99.
            if (eHaveStatus.LOCK == grade)
            {
                m_Buy_Btn.GetComponent<BoxCollider>().enabled = false;
                m_Buy_Lock.SetActive(true);
                m_Buy_Lock_Full_Label.SetActive(false);
                m_Buy_Lock_Icon_Sprite.SetActive(true);
            }
        }
        
        /// <summary>
        /// Does nothing until the shared grid reports m_bInit_Item. It empties every slot to -1,
        /// then walks seed ids 0 to 179 in order and packs the active category's seeds into
        /// consecutive slots, so slot k holds that category's k-th seed. Afterwards it refreshes
        /// the owned count, the category locks and the focus. A category must not have more seeds
        /// than the grid has slots, because data_curlist_num indexes the grid arrays unchecked.
        /// </summary>
        public void Refresh_UI(bool bIgnoreVisibleinfoPanel = false)
        {
            if (false == c_X_Window_Room_Inventory_Common.m_bInit_Item) return;

            for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i)
            {
                c_X_Window_Room_Inventory_Common.Item_Hide(i);     //init
                c_X_Window_Room_Inventory_Common.m_vItemIndexX[i] = -1;
                c_X_Window_Room_Inventory_Common.SetItemColor_UnActivated(i);
            }            

            m_Category_Panel.SetActive(true);
            // With true, the info panel keeps its current state; the default call hides it until
            // SetFocus_Item shows it again.
            if (bIgnoreVisibleinfoPanel) { } else { m_Info_Panel.SetActive(false); }            
            m_Info_Ex_Panel.SetActive(false);

            bool bNotify = false;
            int data_curlist_num = 0;
            for (int i = 0; i < 180; ++i)
            {
                GameConstData_Seed dat = GameConstData.dul.m_Const_lstSeeds[i];
                if (dat.Category != m_CurrentPage_1_Category) continue;        //2.1.6                

                c_X_Window_Room_Inventory_Common.Item_Show(data_curlist_num);           //init
                c_X_Window_Room_Inventory_Common.m_vItemIndexX[data_curlist_num] = i;

                // The New marker is computed before the lock check, which can still force it off.
                bNotify = (eNewNotify.Not_Confirm == c_GameLogicData_LoadSave.m_vS_WD_SEED_NewNotify[i]);

                // Promotes a LOCK seed to NotHave once the player's rank reaches
                // dat.Temperature_1, so a seed with Temperature_1 5 opens at rank 5. This writes
                // save data, and it only happens for seeds of the category being drawn.
                if(eHaveStatus.LOCK == c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i] && c_GameLogicData_LoadSave.m_S_Rank >= dat.Temperature_1)   //2.1.9.1b move here
                {
                    c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i] = eHaveStatus.NotHave;
                }

                // Locked seeds get the gray tint and the lock sprite. The unlock-level label stays
                // hidden in both branches.
                if (eHaveStatus.LOCK == c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i])
                {
                    c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_UISpriteX[data_curlist_num].GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;                    
                    c_X_Window_Room_Inventory_Common.m_vItems_Lock_SpriteX[data_curlist_num].SetActive(true);                    
                    c_X_Window_Room_Inventory_Common.m_vItems_UnLock_Level_LabelX[data_curlist_num].SetActive(false);
                    bNotify = false;    //lock seed no new notify
                }
                else
                {
                    c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_UISpriteX[data_curlist_num].GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
                    c_X_Window_Room_Inventory_Common.m_vItems_Lock_SpriteX[data_curlist_num].SetActive(false);
                    c_X_Window_Room_Inventory_Common.m_vItems_UnLock_Level_LabelX[data_curlist_num].SetActive(false);
                }

                // The Not_Have sprite shows only for the NotHave status, not for LOCK or any owned
                // grade.
                if (eHaveStatus.NotHave == c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i])
                {
                    c_X_Window_Room_Inventory_Common.m_vItems_Not_Have_SpriteX[data_curlist_num].SetActive(true);
                }
                else
                {
                    c_X_Window_Room_Inventory_Common.m_vItems_Not_Have_SpriteX[data_curlist_num].SetActive(false);
                }

                c_X_Window_Room_Inventory_Common.m_vItems_NewX[data_curlist_num].SetActive(bNotify);             //notify

                // Hides the slot's full-item sprite and shows the category background, since this
                // page draws only seed items.
                c_X_Window_Room_Inventory_Common.m_vItems_1_Full_UISpriteX[data_curlist_num].SetActive(false);
                c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_BG_UISpriteX[data_curlist_num].SetActive(true);
                GameCommonStruct.SetSprite_Seed_BG(dat.Category, ref c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_BG_UISpriteX[data_curlist_num]);
                GameCommonStruct.SetSprite_Seed(i, ref c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_UISpriteX[data_curlist_num]);
                // Maps stars to 0 through 5; LOCK, NotHave and Have all draw as grade 0.
                int grade = 0;
                switch (c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i])
                {
                    case eHaveStatus.Have_Star1: grade = 1; break;
                    case eHaveStatus.Have_Star2: grade = 2; break;
                    case eHaveStatus.Have_Star3: grade = 3; break;
                    case eHaveStatus.Have_Star4: grade = 4; break;
                    case eHaveStatus.Have_Star5: grade = 5; break;
                    default: grade = 0; break;
                }
                GameCommonStruct.SetSprite_Seed_Grade(grade, ref c_X_Window_Room_Inventory_Common.m_vItems_2_Seed_Grade_UISpriteX[data_curlist_num]);

                ++data_curlist_num;
            }

            Refresh_RecordCounting_UI();

            Check_Lock();    

            // Looks up the category's last focused seed id and finds which slot holds it. A
            // negative id or a seed not in the grid leaves the focus on slot 0. Seed ids are
            // unique across slots, so at most one slot matches: latest Super id 42 sitting in slot
            // 3 focuses slot 3.
            int lastest_index_at_same_category = 0;
            switch (m_CurrentPage_1_Category)
            {
                case eGameClientWeedCategory.Normal:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Normal;
                    break;
                case eGameClientWeedCategory.Super:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Super;
                    break;
                case eGameClientWeedCategory.Mega:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Mega;
                    break;
                case eGameClientWeedCategory.Ultra:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Ultra;
                    break;
                case eGameClientWeedCategory.Holy:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Holy;
                    break;
                case eGameClientWeedCategory.God:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_God;
                    break;
                case eGameClientWeedCategory.Alien:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Alien;
                    break;
                case eGameClientWeedCategory.VIP:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_VIP;
                    break;
                case eGameClientWeedCategory.Flag:
                    lastest_index_at_same_category = c_GameLogicData_LoadSave.m_S_WD_Lastest_SeedID_Flag;
                    break;
            }
            int final_container_focus_index = 0;
            if (0 <= lastest_index_at_same_category)
            {
                for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i)
                {
                    if (lastest_index_at_same_category == c_X_Window_Room_Inventory_Common.m_vItemIndexX[i])
                    {
                        final_container_focus_index = i;
                    }
                }
            }
            SetFocus_Item(final_container_focus_index);
            // Scrolls the grid so the focused slot is in view.
            c_X_Window_Room_Inventory_Common.Container_Reposition(final_container_focus_index);
        }

        /// <summary>
        /// Counts the active category's seeds and those whose status is at least Have, which
        /// includes every star grade. A category of 20 seeds with 7 owned shows "7 / 20". The loop
        /// direction does not affect the result.
        /// </summary>
        public void Refresh_RecordCounting_UI()
        {
            int count_total = 0;
            int count_have = 0;
            for (int i = 180 - 1; i >= 0; --i)
            {
                if (m_CurrentPage_1_Category != GameConstData.dul.m_Const_lstSeeds[i].Category) continue;

                count_total++;
                if (eHaveStatus.Have <= c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i]) count_have++;
            }

            c_X_Window_Room_Inventory_Common.m_Record_Num_Label.SetActive(true);
            c_X_Window_Room_Inventory_Common.m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", count_have, count_total);
        }

        /// <summary>
        /// Picks the currency by the same rule as the displayed price, checks the balance, and on
        /// success charges it, plays the register sound, raises a first purchase to Have, adds one
        /// to stock and notifies the manager. The 99 stock cap is enforced only by
        /// Refresh_HaveNum_BuyBtn disabling the collider; this method does not check it.
        /// </summary>
        public void OnClick_Seed_Buy(GameObject inst)
        {
            m_Buy_Help_Sprite.SetActive(false);

            // Rejects clicks while no seed is focused or the id is outside 0 to 179.
            if (0 > ItemData_CurrentItemIndex || 180 <= ItemData_CurrentItemIndex) return;

            GameConstData_Seed dat = GameConstData.dul.m_Const_lstSeeds[ItemData_CurrentItemIndex];
            eGameCostType cost_type = eGameCostType.None;
            long cost = 0;
            // Unlike the display, there is no separate free case: with both fields 0, the purchase
            // goes through HIGH at cost 0.
            if (0 == dat.WaterandFertilizerConsumption)
            {
                cost_type = eGameCostType.HIGH;
                cost = dat.FirstPrice;
            }
            else
            {
                cost_type = eGameCostType.Diamond;
                cost = dat.WaterandFertilizerConsumption;
            }

            switch(cost_type)
            {
                case eGameCostType.HIGH:
                    {
                        // With too little HIGH, the OK notice opens only if no Y message box is
                        // already visible, and the method returns before anything is charged.
                        if (c_GameLogicData_LoadSave.Get_HIGH_UIValue() < cost)
                        {
                            if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                            {
                                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox
                                (
                                        eUIMessageBox_Y.OK,
                                        eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true, eGameCostType.None, eGamePrizeType.None, 0
                                );
                            }
                            return;
                        }
                        else
                        {
                            // Charges by applying the negated cost through the manager.
                            c_X_Window_Room_Inventory_Common.c_GameOnOffManager.Apply_Value_HIGH(-cost, eSpecialPayType.None);
                        }
                    }
                    break;
                case eGameCostType.Diamond:
                    {
                        // Diamond purchases follow the same check-then-charge pattern as the HIGH
                        // branch.
                        if (c_GameLogicData_LoadSave.Get_Diamond_UIValue() < cost)
                        {
                            if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                            {
                                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox
                                (
                                        eUIMessageBox_Y.OK,
                                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0
                                );
                            }
                            return;
                        }
                        else
                        {
                            c_X_Window_Room_Inventory_Common.c_GameOnOffManager.Apply_Value_Diamond(-cost, eSpecialPayType.None);
                        }
                    }
                    break;
                default:
                    return;
            }

            //Sound
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);

            //first: auto upgrade seed level
            if (eHaveStatus.Have > c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                // Any status below Have (LOCK or NotHave) becomes Have on purchase. The owned
                // count and upgrade button are refreshed because both depend on that status.
                c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex] = eHaveStatus.Have;  //first buy...                
                Refresh_RecordCounting_UI();
                Refresh_Value_UpgradeBtn();
            }

            // Stock grows by one, and the buy button is re-evaluated so the 99 cap takes effect
            // immediately.
            c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex]++;
            Refresh_HaveNum_BuyBtn(c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex],
                                    c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex]);

            // Tells the manager which seed id was bought.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Buy_Room_Seed(ItemData_CurrentItemIndex);

            //remove not have seed sign            
            for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i)
            {
                // Clears the Not_Have marker only on the grid slot that shows the bought seed.
                if (ItemData_CurrentItemIndex == c_X_Window_Room_Inventory_Common.m_vItemIndexX[i])
                {
                    c_X_Window_Room_Inventory_Common.m_vItems_Not_Have_SpriteX[i].SetActive(false);
                    break;
                }
            }

            // In Seed_Select mode the select button is shown, since stock is now at least 1.
            if (c_GameLogicData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Seed_Select)
            {
                m_Select_Btn.SetActive(true);
            }
        }
        /// <summary>
        /// Accepts only a focused seed graded Have through Have_Star4, picks the cost and
        /// probability for that grade, and checks the balance without charging. The chosen
        /// currency, the cost, the probability plus leadership bonus and the seed's failure counter
        /// are handed to Event_Spawn_Zoltar. Then the item camera and upgrade button are turned off
        /// and the Zoltar sequence starts; the outcome returns through Zoltar_Result_Seed_Upgrade.
        /// </summary>
        public void OnClick_Seed_Upgrade(GameObject inst)
        {            
            //data and data's grade check
            if (0 > ItemData_CurrentItemIndex || 180 <= ItemData_CurrentItemIndex) return;
            // Compares underlying integer values: statuses below Have (not owned) and Have_Star5
            // or above (maxed) cannot be upgraded.
            if ((int)eHaveStatus.Have > (int)c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex]) return;
            if ((int)eHaveStatus.Have_Star5 <= (int)c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex]) return;

            GameConstData_Seed dat = GameConstData.dul.m_Const_lstSeeds[ItemData_CurrentItemIndex];
            long cost_value         = 0;
            long cost_value2        = 0;
            float up_probability    = 0;

            switch (c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                case eHaveStatus.Have:
                    cost_value = dat.produceMinCost;
                    cost_value2 = dat.m_Upgrade_CostDiamond0;
                    up_probability = dat.HuangDu;
                    break;
                case eHaveStatus.Have_Star1:
                    cost_value = dat.destroyCost;
                    cost_value2 = dat.m_Upgrade_CostDiamond1;
                    up_probability = dat.HDMIN;
                    break;
                case eHaveStatus.Have_Star2:
                    cost_value = dat.addWater1;
                    cost_value2 = dat.m_Upgrade_CostDiamond2;
                    up_probability = dat.HDMAX;
                    break;
                case eHaveStatus.Have_Star3:
                    cost_value = dat.addWater2;
                    cost_value2 = dat.m_Upgrade_CostDiamond3;
                    up_probability = dat.Mucus;
                    break;
                case eHaveStatus.Have_Star4:
                    cost_value = dat.changeLandCost;
                    cost_value2 = dat.m_Upgrade_CostDiamond4;
                    up_probability = dat.Growth_Rate_Normal;
                    break;
            }

            eGameCostType cost_type = eGameCostType.None;
            long cost = 0;
            // A nonzero diamond cost wins; otherwise the HIGH cost is used, matching what
            // Refresh_Value_UpgradeBtn displays.
            if (0 == cost_value2)
            {
                cost_type = eGameCostType.HIGH;
                cost = cost_value;
            }
            else
            {
                cost_type = eGameCostType.Diamond;
                cost = cost_value2;
            }

            switch (cost_type)
            {
                case eGameCostType.HIGH:
                    {
                        // An insufficient balance only shows the notice, with no charge made here,
                        // and returns before the event starts.
                        if (c_GameLogicData_LoadSave.Get_HIGH_UIValue() < cost)
                        {
                            if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                            {
                                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox
                                (
                                        eUIMessageBox_Y.OK,
                                        eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true, eGameCostType.None, eGamePrizeType.None, 0
                                );
                            }
                            return;
                        }
                    }
                    break;
                case eGameCostType.Diamond:
                    {
                        if (c_GameLogicData_LoadSave.Get_Diamond_UIValue() < cost)
                        {
                            if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                            {
                                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox
                                (
                                        eUIMessageBox_Y.OK,
                                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0
                                );
                            }
                            return;
                        }
                    }
                    break;
                default:
                    return;
            }

            // This method deducts nothing itself; the cost type and amount go to
            // Event_Spawn_Zoltar along with the seed's name key and its failure counter.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(eGameZoltarWishType.Seed_Upgrade, ItemData_CurrentItemIndex, GameConstData.dul.m_Const_lstSeeds[ItemData_CurrentItemIndex].GetLocalizationKey_Name(ItemData_CurrentItemIndex),
                cost_type, cost, up_probability + GameConstData.dul.m_Const_Calculate_Total[0].m_wLeadership_Per * 100f, c_GameLogicData_LoadSave.m_vS_WD_SEED_DevAccCnt_For_Upgrade[ItemData_CurrentItemIndex], 0);
            
            //close camera
            c_X_Window_Room_Inventory_Common.m_Item_Camera.SetActive(false);
            // Both the camera object and its Camera component are turned off while the Zoltar
            // sequence runs.
            c_X_Window_Room_Inventory_Common.m_Item_Camera.GetComponent<Camera>().enabled = false;

            //close upgrade button
            m_Upgrade_Btn.SetActive(false);
            // The upgrade button stays hidden until Zoltar_Result_Seed_Upgrade recomputes it.
            c_X_Window_Room_Inventory.Start_Zoltar();
        }
        /// <summary>
        /// Puts the focused seed into the cultivation slot chosen in save data, storing its id and
        /// grade and taking one from stock. If the slot's timer is at or below 0 and it already
        /// holds a seed, that seed's stock is returned first: slot seed 12 with timer 0, then
        /// selecting seed 30, gives seed 12 +1, the slot set to 30, and seed 30 -1. While the timer
        /// is above 0, no stock goes back to the previous seed. The window then closes.
        /// </summary>
        public void OnClick_Seed_Select(GameObject inst)
        {            
            if (0 > ItemData_CurrentItemIndex || 180 <= ItemData_CurrentItemIndex) return;

            //slot seed 있는지 없는지에 따라 계산
            if (0 > c_GameLogicData_LoadSave.m_Current_Selected_Cultivation_SlotID) return;

            //stock체크
            if (0 >= c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex]) return;

            byte grade = 0;
            // Statuses below Have return without changing anything, so only owned seeds can be
            // planted.
            switch (c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[ItemData_CurrentItemIndex])
            {
                case eHaveStatus.Have: grade = 0; break;
                case eHaveStatus.Have_Star1: grade = 1; break;
                case eHaveStatus.Have_Star2: grade = 2; break;
                case eHaveStatus.Have_Star3: grade = 3; break;
                case eHaveStatus.Have_Star4: grade = 4; break;
                case eHaveStatus.Have_Star5: grade = 5; break;
                default: return;
            }

            int slotIndex = c_GameLogicData_LoadSave.m_Current_Selected_Cultivation_SlotID;
            if (0 > slotIndex) return;

            //OverWrite X Slot: 판단이 힘드니 일단 배양 시간이 Over일 때만 Overwrite로 판단한다. (2.1.4)
            if (0 >= c_GameLogicData_LoadSave.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[slotIndex] &&
                0 <= c_GameLogicData_LoadSave.m_vS_WD_ALLOC___Cultivation_SeedID[slotIndex])
            {
                //stock 돌려주기
                int ori_index = c_GameLogicData_LoadSave.m_vS_WD_ALLOC___Cultivation_SeedID[slotIndex];
                c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ori_index]++;
            }
            //Apply
            c_GameLogicData_LoadSave.m_vS_WD_ALLOC___Cultivation_SeedID[slotIndex] = (short)ItemData_CurrentItemIndex;
            // The grade is stored as a byte, 0 to 5, next to the seed id.
            c_GameLogicData_LoadSave.m_vS_WD_ALLOC___Cultivation_SeedGrade[slotIndex] = grade;

            //stock 1 감소시키기
            if (0 < c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex]) c_GameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[ItemData_CurrentItemIndex]--;

            //Refresh Room OP UI
            c_X_Window_Room_Inventory_Common.c_Room_Cultivation.RefreshUI_Slot((int)slotIndex);
            // Redraws the slot and its control panel from the save data just written.
            c_X_Window_Room_Inventory_Common.c_Room_Cultivation.RefreshUI_Slot_Control_Panel((int)slotIndex);

            //Select커서 off
            m_Select_Btn.SetActive(false);
            // The select button is hidden after a successful pick, before the cabinet window
            // closes.
            c_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Seed);

            //자동으로 케비넷 닫도록
            c_X_Window_Room_Inventory.OnClick_CLOSE(null);
        }
        /// <summary>
        /// The three view handlers store the mode and apply the same panel set SetFocus_Item uses,
        /// so the choice survives later focus changes.
        /// </summary>
        public void OnClick_Seed_View_SimpleMode(GameObject inst)
        {
            m_CurrentPage_3_ViewMode = eSeedInfoMode.Simple;

            m_Category_Panel.SetActive(true);
            m_Info_Panel.SetActive(true);
            m_Info_Ex_Panel.SetActive(false);
            m_Info_ViewImage_Panel.SetActive(false);
        }
        public void OnClick_Seed_View_DetailMode(GameObject inst)
        {
            m_CurrentPage_3_ViewMode = eSeedInfoMode.Detail;

            m_Category_Panel.SetActive(false);
            m_Info_Panel.SetActive(false);
            m_Info_Ex_Panel.SetActive(true);
            m_Info_ViewImage_Panel.SetActive(false);
        }
        public void OnClick_Seed_View_CultivationMode(GameObject inst)
        {
            m_CurrentPage_3_ViewMode = eSeedInfoMode.Image;

            m_Category_Panel.SetActive(false);
            m_Info_Panel.SetActive(false);
            m_Info_Ex_Panel.SetActive(false);
            m_Info_ViewImage_Panel.SetActive(true);
        }

        /// <summary>
        /// A category counts as present when any of its seeds has a status whose underlying value
        /// is 0 or more. A category unlocks if it is present or the player's rank is high enough:
        /// rank 3 for Super, rank 30 for Mega through Flag. At rank 10 with no qualifying Mega
        /// seed, Mega stays locked. Normal is never changed here. The active category is recolored
        /// green at the end, which replaces its lock tint.
        /// </summary>
        public void Check_Lock()
        {
            bool exist_super = false;
            bool exist_mega = false;
            bool exist_ultra = false;
            bool exist_holy = false;
            bool exist_god = false;
            bool exist_alien = false;
            bool exist_vip = false;
            bool exist_flag = false;       //2.2.3.12
            for (int i = 180 - 1; i >= 0; --i)
            {
                //Exist?
                if (0 <= c_GameLogicData_LoadSave.m_vS_WD_SEED_Value[i])
                {
                    GameConstData_Seed dat = GameConstData.dul.m_Const_lstSeeds[i];
                    switch (dat.Category)
                    {
                        case eGameClientWeedCategory.Super: exist_super = true; break;
                        case eGameClientWeedCategory.Mega: exist_mega = true; break;
                        case eGameClientWeedCategory.Ultra: exist_ultra = true; break;
                        case eGameClientWeedCategory.Holy: exist_holy = true; break;
                        case eGameClientWeedCategory.God: exist_god = true; break;
                        case eGameClientWeedCategory.Alien: exist_alien = true; break;
                        case eGameClientWeedCategory.VIP: exist_vip = true; break;
                        case eGameClientWeedCategory.Flag: exist_flag = true; break;    //2.2.3.12
                    }
                }
            }

            // Super alone unlocks at rank 3; every later category below uses 30.
            if(false == exist_super && 3 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_1_Super_Btn, ref m_Category_1_Super_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_1_Super_Btn, ref m_Category_1_Super_Lock_Icon);
            }

            if (false == exist_mega && 30 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_2_Mega_Btn, ref m_Category_2_Mega_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_2_Mega_Btn, ref m_Category_2_Mega_Lock_Icon);
            }

            if (false == exist_ultra && 30 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_3_Ultra_Btn, ref m_Category_3_Ultra_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_3_Ultra_Btn, ref m_Category_3_Ultra_Lock_Icon);
            }

            if (false == exist_holy && 30 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_4_Holy_Btn, ref m_Category_4_Holy_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_4_Holy_Btn, ref m_Category_4_Holy_Lock_Icon);
            }

            if (false == exist_god && 30 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_5_God_Btn, ref m_Category_5_God_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_5_God_Btn, ref m_Category_5_God_Lock_Icon);
            }

            if (false == exist_alien && 30 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_6_Alien_Btn, ref m_Category_6_Alien_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_6_Alien_Btn, ref m_Category_6_Alien_Lock_Icon);
            }

            if (false == exist_vip && 30 > c_GameLogicData_LoadSave.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_7_VIP_Btn, ref m_Category_7_VIP_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_7_VIP_Btn, ref m_Category_7_VIP_Lock_Icon);
            }


            if (false == exist_flag && 30 > c_GameLogicData_LoadSave.m_S_Rank)      //2.2.4 (2.2.3.12)
            {
                SetLock_CategoryBtn(true, ref m_Category_8_Flag_Btn, ref m_Category_8_Flag_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_8_Flag_Btn, ref m_Category_8_Flag_Lock_Icon);
            }


            // Must run after the SetLock_CategoryBtn calls, because those overwrite the sprite
            // colors, including the active button's green.
            Refresh_CategoryBtn_Color(); //2023-05-29

        }

        /// <summary>
        /// Assigns one atlas to the five plant-layer sprites of the image view and skips assignment
        /// when the atlas reference is null. Release_Atlas clears the same five, so the two calls
        /// are meant to be paired.
        /// </summary>
        public void Setup_Atlas(ref UIAtlas atlas)
        {
            if (atlas)
            {
                m_ViewImage_2_Bud.GetComponent<UISprite>().atlas = atlas;
                m_ViewImage_3_Mid.GetComponent<UISprite>().atlas = atlas;
                m_ViewImage_4_Com.GetComponent<UISprite>().atlas = atlas;
                m_ViewImage_5_Flower.GetComponent<UISprite>().atlas = atlas;
                m_ViewImage_5_Flower_Add.GetComponent<UISprite>().atlas = atlas;
            }
        }
        public void Release_Atlas()
        {
            // Clears exactly the sprites Setup_Atlas set; the seed and weed images keep their
            // atlas.
            m_ViewImage_2_Bud.GetComponent<UISprite>().atlas = null;
            m_ViewImage_3_Mid.GetComponent<UISprite>().atlas = null;
            m_ViewImage_4_Com.GetComponent<UISprite>().atlas = null;
            m_ViewImage_5_Flower.GetComponent<UISprite>().atlas = null;
            m_ViewImage_5_Flower_Add.GetComponent<UISprite>().atlas = null;
        }

        // Use this for initialization
        private void Awake()
        {

        }

        private void Start()
        {

        }

        // Update is called once per frame
        private void Update()
        {

        }
    }
}
