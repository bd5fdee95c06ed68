/*
 * Drives the pot detail panel of the room inventory window. SetFocus_Item maps a list position
 * through the parent's m_vItemIndexX to a pot ID, then fills labels, buttons, help hints and stats
 * from saved data and the GameConstData pot table. Unlock and buy go through the shared
 * X_Window_Room_Inventory_Common helpers, and only unlock re-renders afterwards. Selecting
 * installs the pot in the current cultivation slot with reset water and use time, returns an
 * unused previous pot to stock, then closes the window. OnGameInit must have resolved the
 * references before any of this runs.
 */
using UnityEngine;



namespace GameLogic
{
    public class X_Window_Room_Inventory_Common_Pot_Info : MonoBehaviour
    {
        // =============================================
        // FIELD
        // =============================================
        // Inspector
        [Header("★GAMELOGIC")]
        public GameObject m_GAMELOGIC;

        // MyData
        private GameLogicData_LoadSave m_MyData_LoadSave = null;

        // Common Window
        private X_Window_Room_Inventory m_Common_Window_Inventory = null;

        // Parent Manager
        private X_Window_Room_Inventory_Common m_parent_Inventory_Common = null;

        /// <summary>
        /// Scratch string holding first the name localization key and then its translated result.
        /// </summary>
        private string m_cgstr;

        // =============================================
        // Inspector
        // =============================================
        // Info
        public GameObject m_Info_Panel = null;
        public GameObject m_UnlockNow_Btn = null;
        public GameObject m_UnlockNow_Value_Label = null;
        public GameObject m_Buy_Btn = null;
        public GameObject m_Buy_Help_Sprite = null;
        public GameObject m_Buy_CostType_Sprite = null;
        public GameObject m_Buy_CostValue_Label = null;
        public GameObject m_Buy_Lock = null;
        public GameObject m_Buy_Lock_Full_Label = null;
        public GameObject m_Buy_Lock_Icon_Sprite = null;
        public GameObject m_Select_Btn = null;
        public GameObject m_Select_Help_Sprite = null;
        public GameObject m_New = null;

        // Has_Num
        public GameObject m_MAXWaterSize_Label = null;
        public GameObject m_QualityUPRate_Label = null;
        public GameObject m_VitalPreservationUPRate_Label = null;
        public GameObject m_Pot_Sprite = null;
        public GameObject m_PotName_Label = null;
        public GameObject m_Stock_Num_Label = null;


        // =============================================
        // PRIVATE
        // =============================================
        private int m_FocusItem;

        private int m_curFocusIndexX = -1;
        /// <summary>
        /// Pot ID of the focused entry, used for all save and const lookups; -1 means none is
        /// focused.
        /// </summary>
        private int m_FocusItemIndexX = -1;



        /// <summary>
        /// ★프리미엄 상점 갔다 왔을때 카운트를 땡기기
        /// </summary>
        public void Refresh_For_CashStore()
        {
            // Re-renders the remembered list position, so stock counts are re-read from save data.
            SetFocus_Item(this.m_FocusItem);
        }
        public void ResetFocusItemInfo()
        {
            // Returns focus to list position 0 with no pot ID, so Select returns early until the
            // next SetFocus_Item.
            m_FocusItem = 0;
            m_curFocusIndexX = -1;
            m_FocusItemIndexX = -1;
        }
        /// <summary>
        /// index is a list position; the pot ID mapped from it must be valid for the save arrays
        /// and m_Const_lstProps_Pot.
        /// </summary>
        public void SetFocus_Item(int index)
        {
            m_Info_Panel.SetActive(true);

            // Color
            for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; i++)
            {
                m_parent_Inventory_Common.SetItemColor_UnActivated(i);
            }
            m_parent_Inventory_Common.SetItemColor_Activated(index);

            m_FocusItem = index;
            // From here on, every lookup uses the pot ID rather than the list position.
            m_curFocusIndexX = m_FocusItemIndexX = m_parent_Inventory_Common.m_vItemIndexX[index];

            // 수반
            m_MyData_LoadSave.m_S_WD_Lastest_PotID = (sbyte)m_parent_Inventory_Common.m_vItemIndexX[index];

            //NEW 처리
            bool isUnlocked = true;
            // Same badge rule as the list: unlocked pots set both the panel badge and the list
            // slot badge, while locked pots clear only the panel badge.
            if (m_MyData_LoadSave.m_vS_WD_POT_Value[m_FocusItemIndexX] == eHaveStatus.LOCK)
            {//잠겨있는넘.
                isUnlocked = false;
                m_New.SetActive(false);
            }
            else
            {//오픈한넘.
                if (m_MyData_LoadSave.m_vS_WD_POT_NewNotify[m_FocusItemIndexX] == eNewNotify.Confirm)
                {//NEW확인완료
                    m_New.SetActive(false);
                    m_parent_Inventory_Common.m_vItems_NewX[index].SetActive(false);
                }
                else
                {//NEW 확인안함
                    m_New.SetActive(true);
                    m_parent_Inventory_Common.m_vItems_NewX[index].SetActive(true);
                }
            }

            // Confirmation is written after the badge was shown, so NEW is visible on the first
            // view only.
            if (_X.True(isUnlocked))
            {// 컨펌시킴
                if (eNewNotify.Not_Confirm == m_MyData_LoadSave.m_vS_WD_POT_NewNotify[m_FocusItemIndexX])
                {//None인넘만 Write
                    m_MyData_LoadSave.m_vS_WD_POT_NewNotify[m_FocusItemIndexX] = eNewNotify.Confirm;
                }
            }


            GameConstData_Props m_Data = GameConstData.dul.m_Const_lstProps_Pot[m_FocusItemIndexX];

            m_Buy_Lock_Icon_Sprite.SetActive(true);
            m_Buy_Lock_Full_Label.SetActive(false);

            int iHaveNum = m_MyData_LoadSave.m_vS_WD_POT_HaveNum[m_FocusItemIndexX];
            int iGetNum = iHaveNum;

            m_parent_Inventory_Common.Props_Common_Refresh_HaveNum_BuyBtn(
                  eGameRoomPropsType.Pot
                , iHaveNum
                , iGetNum
                , m_MyData_LoadSave.m_vS_WD_POT_Value[m_FocusItemIndexX]
                , ref m_Stock_Num_Label
                , ref m_Buy_Btn
                , ref m_Buy_Lock
                , ref m_Buy_Lock_Full_Label
                , ref m_Buy_Lock_Icon_Sprite
            );

            // The buy hint shows only for pot ID 0 with a stock of 0; any other pot, or any stock,
            // hides it.
            if (_X.True(0 == m_FocusItemIndexX && 0 == iHaveNum))
            {
                m_Buy_Help_Sprite.SetActive(true);
            }
            else
            {
                m_Buy_Help_Sprite.SetActive(false);
            }


            // Free when both costs are 0, the HIGH icon with UnlockCost when only LockCost is 0,
            // and Diamond with LockCost otherwise.
            if (_X.True(0 == m_Data.LockCost && 0 == m_Data.UnlockCost))
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (FREE)");
            }
            else if (_X.True(0 == m_Data.LockCost))
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", m_Data.UnlockCost);
            }
            else
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", m_Data.LockCost);
            }

            if (_X.True(eGameRoom_Operation.Pot_Select == m_MyData_LoadSave.m_Room_Operation_Type))
            {
                m_Select_Btn.SetActive(true);

                if (0 >= m_MyData_LoadSave.m_vS_WD_POT_HaveNum[m_FocusItemIndexX])
                {// 개수가 없으니까 꺼버리자
                    m_Select_Btn.SetActive(false);
                }

                // The select hint depends only on rank: below 3 it shows, from 3 up it hides. It
                // is set even when the Select button was just hidden for lack of stock.
                if (_X.True(3 <= m_MyData_LoadSave.m_S_Rank))
                {// 3~
                    m_Select_Help_Sprite.SetActive(false);
                }
                else
                {//0~2
                    m_Select_Help_Sprite.SetActive(true);
                }
            }
            else
            {
                m_Select_Btn.SetActive(false);
            }

            // Hidden by default; it is shown below only for a locked pot that the rank permits,
            // with DestoryCost as its price.
            m_UnlockNow_Btn.SetActive(false);

            GameCommonStruct.SetSprite_Pot(m_FocusItemIndexX, ref m_Pot_Sprite);

            if (eHaveStatus.LOCK == m_MyData_LoadSave.m_vS_WD_POT_Value[m_FocusItemIndexX])
            {// 잠겨있을때
                m_Pot_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;

                if (GameCommonStruct.IsPossible_UnlockNow(m_Data.GradeLimit, m_MyData_LoadSave.m_S_Rank))
                {
                    m_UnlockNow_Btn.SetActive(true);
                    m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", m_Data.DestoryCost);
                }
            }
            else
            {// 잠겨있지 않을때
                m_Pot_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
            }


            // E.g. pot ID 7 gives the key "Room_PotName_07", which is resolved immediately into
            // the label.
            m_cgstr = string.Format("Room_PotName_{0:D2}", m_FocusItemIndexX);
            m_PotName_Label.GetComponent<Custom_UILocalize>().key = m_cgstr;
            m_PotName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_cgstr);
            m_PotName_Label.GetComponent<UILabel>().text = m_cgstr;


            // ┌☆
            // │법제품
            // │수문량
            // └☆
            if (_X.True(eHaveStatus.LOCK == m_MyData_LoadSave.m_vS_WD_POT_Value[m_FocusItemIndexX]))
            {
                // Locked pots show placeholders for all three stats.
                m_MAXWaterSize_Label.GetComponent<UILabel>().text = string.Format("?");
                m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲?%");
                m_VitalPreservationUPRate_Label.GetComponent<UILabel>().text = string.Format("?%");
            }
            else
            {
                // For unlocked pots, max water comes from Water_Volume with group separators, and
                // Condition shows two decimals (8 gives "▲8.00%"). PS_Wee_Yield is printed as is,
                // followed by a percent sign.
                m_MAXWaterSize_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", m_Data.Water_Volume);
                m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲{0:F2}%", m_Data.Condition);
                m_VitalPreservationUPRate_Label.GetComponent<UILabel>().text = string.Format("{0}%", m_Data.PS_Wee_Yield);
            }
        }

        public void Refresh_UI()
        {
            // Hands the info panel to the shared helper with the Pot type, then runs Check_Lock.
            m_parent_Inventory_Common.Props_Common_Refresh_UI(eGameRoomPropsType.Pot, ref m_Info_Panel);

            Check_Lock();
        }

        public void OnClick_Pot_Unlock(GameObject go)
        {
            // The shared helper unlocks the focused pot ID and updates the widgets by ref;
            // SetFocus_Item then re-renders with the pot ID as its argument.
            m_parent_Inventory_Common.Props_Common_Click_Unlock(eGameRoomPropsType.Pot,
                    ref m_Pot_Sprite, m_FocusItemIndexX,
                ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_UnlockNow_Btn);

            SetFocus_Item(m_FocusItemIndexX);
        }

        public void OnClick_Pot_Buy(GameObject go)
        {
            // The buy hint is hidden on any buy click, before the helper runs, whether or not the
            // purchase succeeds.
            m_Buy_Help_Sprite.SetActive(false);

            m_parent_Inventory_Common.Props_Common_Click_Buy(
                eGameRoomPropsType.Pot, m_FocusItemIndexX,
                ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite,
                ref m_Select_Btn);
        }

        public void OnClick_Pot_Select(GameObject go)
        {
            // Only IDs 0 to 9 pass, so the -1 from ResetFocusItemInfo returns here.
            if (_X.LessThan(m_FocusItemIndexX, 0) || _X.LargerThanEqual(m_FocusItemIndexX, 10))
            {
                return;
            }

            if (_X.True(0 >= m_MyData_LoadSave.m_vS_WD_POT_HaveNum[m_FocusItemIndexX]))
            {
                return;
            }


            // A negative slot ID means no cultivation slot is selected, so nothing is installed.
            int _current_SelectedSlotID = m_MyData_LoadSave.m_Current_Selected_Cultivation_SlotID;
            if (_X.LessThan(_current_SelectedSlotID, 0)){
                return;
            }

            // An installed pot (ID 0 or more) whose use time is still 0 or less goes back to
            // stock. E.g. the slot holds unused pot 2 and pot 5 is chosen: HaveNum[2] rises by 1
            // and HaveNum[5] falls by 1 below. A used pot is replaced with no refund, and
            // re-selecting the same unused pot nets no stock change.
            if (_X.True(0 <= m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_PotID[_current_SelectedSlotID] && 0 >= m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[_current_SelectedSlotID]))
            {
                int iFocusSlotOldPotID = m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_PotID[_current_SelectedSlotID];
                m_MyData_LoadSave.m_vS_WD_POT_HaveNum[iFocusSlotOldPotID] += 1;
            }
            

            // This row supplies Water_Volume, which becomes the slot's new maximum water.
            GameConstData_Props _Data = GameConstData.dul.m_Const_lstProps_Pot[m_FocusItemIndexX];


            /***************************
             * 실제 입력 처리
             ***************************/
            // ■입력
            //     ID
            m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_PotID[_current_SelectedSlotID] = (sbyte)m_FocusItemIndexX;
            //     수반MAX값
            m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[_current_SelectedSlotID] = _Data.Water_Volume;
            //     수반값 초기화
            m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_Water[_current_SelectedSlotID] = 0;
            //     수반사용시간초기화
            m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[_current_SelectedSlotID] = 0;
            // ■가지고 있는수 제거
            m_MyData_LoadSave.m_vS_WD_POT_HaveNum[m_FocusItemIndexX] -= 1;

            // The slot now has the new pot ID, the table's max water, water 0, use time 0 and one
            // less in stock. The slot and its control panel refresh from that state, and the
            // control panel is not closed here.
            m_parent_Inventory_Common.c_Room_Cultivation.RefreshUI_Slot(_current_SelectedSlotID);
            m_parent_Inventory_Common.c_Room_Cultivation.RefreshUI_Slot_Control_Panel(_current_SelectedSlotID);

            m_Select_Btn.SetActive(false);

            // Reports the Pot type, slot and pot ID to GameOnOffManager, then the inventory window
            // closes.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props(
                  eGameRoomPropsType.Pot
                , _current_SelectedSlotID
                , m_FocusItemIndexX
            );

            m_Common_Window_Inventory.OnClick_CLOSE(null);
        }




        public void Check_Lock()
        {
        }

        /// <summary>
        /// Resolves the save data from m_GAMELOGIC and the window and parent components from this
        /// GameObject, once each, guarded by null checks.
        /// </summary>
        public void OnGameInit()
        {// 변수 초기화만 해주자
            // ■■■■■■■ Manager Link_Start ■■■■■■■

            if (null == m_MyData_LoadSave)
            {
                m_MyData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if (null == m_Common_Window_Inventory)
            {
                m_Common_Window_Inventory = this.GetComponent<X_Window_Room_Inventory>();
            }
            if (null == m_parent_Inventory_Common)
            {
                m_parent_Inventory_Common = this.GetComponent<X_Window_Room_Inventory_Common>();
            }

            // ■■■■■■■ Manager Link_End ■■■■■■■
        }

        public void OnGameLoaded()
        {
        }

        void Awake()
        {
        }

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}// namespace GameLogic
