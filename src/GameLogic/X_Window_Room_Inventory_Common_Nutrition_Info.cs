/*
 * Drives the detail panel of the room inventory window for nutritional supplements. SetFocus_Item
 * takes a position in the parent's list, maps it through the parent's m_vItemIndexX to a
 * supplement ID, and fills every label, button and buff panel from saved player data and the
 * GameConstData nutrition table. Unlock and buy clicks are handled by the shared
 * X_Window_Room_Inventory_Common helpers; unlock then re-renders the panel, while buy does not.
 * The select handler writes the supplement into the current cultivation slot, spends one unit from
 * stock and closes the window. OnGameInit must run first, because the rendering and click methods
 * dereference the references it resolves.
 */
using UnityEngine;



namespace GameLogic
{
    public class X_Window_Room_Inventory_Common_Nutrition_Info : MonoBehaviour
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
        /// Scratch string reused by SetFocus_Item: it first holds the localization key, then
        /// GetLocalizeString overwrites it by ref with the translated name.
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
        public GameObject m_Buy_CostType_Sprite = null;
        public GameObject m_Buy_CostValue_Label = null;
        public GameObject m_Buy_Lock = null;
        public GameObject m_Buy_Lock_Full_Label = null;
        public GameObject m_Buy_Lock_Icon_Sprite = null;
        public GameObject m_Buy_Exist_Expert = null;
        public GameObject m_Select_Btn = null;
        public GameObject m_New = null;

        // Has_Num
        public GameObject m_QualityUPRate_Label = null;
        public GameObject m_EnergyUPValue_Label = null;
        public GameObject m_Nutrition_Sprite = null;
        public GameObject m_NutritionName_Label = null;
        public GameObject m_Stock_Num_Label = null;

        // Buff Info
        public GameObject m_BuffInfo_Simple_BG = null;
        public GameObject m_BuffInfo_Simple_ShowDetail_Btn = null;
        public GameObject m_BuffInfo_Simple_Label = null;
        public GameObject m_BuffInfo_Detail_BG = null;
        public GameObject m_BuffInfo_Detail_ShowSimple_Btn = null;
        public GameObject m_BuffInfo_Detail_1_Label = null;
        public GameObject m_BuffInfo_Detail_2_Label = null;
        public GameObject m_BuffInfo_Detail_3_Label = null;
        public GameObject m_BuffInfo_Detail_4_Label = null;
        public GameObject m_BuffInfo_Detail_5_Label = null;
        public GameObject m_BuffInfo_Detail_6_Label = null;
        public GameObject m_BuffInfo_Detail_7_Label = null;
        public GameObject m_BuffInfo_Detail_8_Label = null;
        public GameObject m_BuffInfo_Detail_9_Label = null;
        public GameObject m_BuffInfo_Detail_10_Label = null;
        public GameObject m_BuffInfo_Detail_11_Label = null;
        public GameObject m_BuffInfo_Detail_12_Label = null;


        // =============================================
        // PRIVATE
        // =============================================
        private int m_FocusItem;
        /// <summary>
        /// Remembers whether the simple or the detailed buff panel was last chosen. Because it is a
        /// field, the choice survives switching to another supplement and is reapplied by each
        /// SetFocus_Item.
        /// </summary>
        private bool m_BuffInfo_Simple_Show = true;

        private int m_curFocusIndexX = -1;
        /// <summary>
        /// Supplement ID of the focused entry, used to index the save-data arrays and the const
        /// table. A value of -1 means nothing is focused, and OnClick_Nutrition_Select rejects it
        /// through its range check.
        /// </summary>
        private int m_FocusItemIndexX = -1;


        /// <summary>
        /// ★프리미엄 상점 갔다 왔을때 카운트를 땡기기
        /// </summary>
        public void Refresh_For_CashStore()
        {
            // Re-running the whole render for the same list position re-reads HaveNum from save
            // data, so a stock changed elsewhere appears without the player reselecting.
            SetFocus_Item(this.m_FocusItem);
        }
        /// <summary>
        /// After this, m_FocusItem points at list position 0, so a later Refresh_For_CashStore
        /// renders the first entry. The -1 IDs make Select return early until SetFocus_Item runs
        /// again.
        /// </summary>
        public void ResetFocusItemInfo()
        {
            m_FocusItem = 0;
            m_curFocusIndexX = -1;
            m_FocusItemIndexX = -1;
        }
        /// <summary>
        /// Expects index to be a valid position in the parent's m_vItemIndexX and m_vItems_NewX.
        /// The ID found there must also be valid for the save arrays and
        /// m_Const_lstProps_Nutrition, or the indexing below throws.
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
            // Translates the list position to a supplement ID; e.g. if position 1 holds ID 4,
            // every later lookup in this method uses 4.
            m_curFocusIndexX = m_FocusItemIndexX = m_parent_Inventory_Common.m_vItemIndexX[index];

            //영양제
            m_MyData_LoadSave.m_S_WD_Lastest_NutritionID = (sbyte)m_parent_Inventory_Common.m_vItemIndexX[index];

            //NEW 처리
            bool isUnlocked = true;
            // The NEW badge lives in two places: this panel's m_New and the list slot's
            // m_vItems_NewX. Both are set together for unlocked items. A locked item clears only
            // the panel badge and leaves the list slot badge as it was.
            if (m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[m_FocusItemIndexX] == eHaveStatus.LOCK)
            {//잠겨있는넘.
                isUnlocked = false;
                m_New.SetActive(false);
            }
            else
            {//오픈한넘.
                if (m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[m_FocusItemIndexX] == eNewNotify.Confirm)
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

            // The badge was decided before this write. An unconfirmed item therefore shows NEW
            // during this view, but it is already Confirm in save data, so the next SetFocus_Item
            // hides it.
            if (_X.True(isUnlocked))
            {// 컨펌시킴
                if (eNewNotify.Not_Confirm == m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[m_FocusItemIndexX])
                {//None인넘만 Write
                    m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[m_FocusItemIndexX] = eNewNotify.Confirm;
                }
            }


            GameConstData_Props m_Data = GameConstData.dul.m_Const_lstProps_Nutrition[m_FocusItemIndexX];

            // These are defaults set before the shared helper runs. The helper receives these
            // objects by ref and may switch them for the full-stock or locked cases.
            m_Buy_Lock_Icon_Sprite.SetActive(true);
            m_Buy_Lock_Full_Label.SetActive(false);

            int iHaveNum = m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[m_FocusItemIndexX];
            // The stock is passed as both the have count and the get count, so the helper sees
            // equal values here.
            int iGetNum = iHaveNum;

            m_parent_Inventory_Common.Props_Common_Refresh_HaveNum_BuyBtn(
                  eGameRoomPropsType.Nutritional
                , iHaveNum
                , iGetNum
                , m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[m_FocusItemIndexX]
                , ref m_Stock_Num_Label
                , ref m_Buy_Btn
                , ref m_Buy_Lock
                , ref m_Buy_Lock_Full_Label
                , ref m_Buy_Lock_Icon_Sprite
            );

            // The expert marker depends only on owning at least one pesticides_scientist, not on
            // the focused supplement.
            if (_X.True(1 <= (int)m_MyData_LoadSave.m_vS_ExpertItems_Value[(int)eGameExpert.pesticides_scientist]))
            {
                m_Buy_Exist_Expert.SetActive(true);
            }
            else
            {
                m_Buy_Exist_Expert.SetActive(false);
            }

            // Price choice: when both costs are 0, the HIGH icon shows with "0 (FREE)". When only
            // LockCost is 0, HIGH shows with UnlockCost; e.g. 1500 prints "1,500" under an English
            // culture. Any nonzero LockCost shows the Diamond icon with LockCost, whatever
            // UnlockCost is.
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

            // Select is offered only while the room is in Nutrition_Select mode and at least one
            // unit is in stock. OnClick_Nutrition_Select repeats the stock check.
            if (_X.True(eGameRoom_Operation.Nutrition_Select == m_MyData_LoadSave.m_Room_Operation_Type))
            {
                m_Select_Btn.SetActive(true);

                if (0 >= m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[m_FocusItemIndexX])
                {// 개수가 없으니까 꺼버리자
                    m_Select_Btn.SetActive(false);
                }
            }
            else
            {
                m_Select_Btn.SetActive(false);
            }

            // Hidden by default, so it appears only for a locked supplement that the player's rank
            // allows to unlock now. Later code reads this button's activeSelf to hide the buff
            // panels.
            m_UnlockNow_Btn.SetActive(false);

            GameCommonStruct.SetSprite_Nutrition(m_FocusItemIndexX, ref m_Nutrition_Sprite);

            if (eHaveStatus.LOCK == m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[m_FocusItemIndexX])
            {// 잠겨있을때
                // Locked supplements get COLOR_UNLOCK and unlocked ones get COLOR_LOCK, as named
                // in GameCommonStruct.
                m_Nutrition_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;

                if (GameCommonStruct.IsPossible_UnlockNow(m_Data.GradeLimit, m_MyData_LoadSave.m_S_Rank))
                {
                    m_UnlockNow_Btn.SetActive(true);
                    // The unlock-now price shown is DestoryCost from the const row, not LockCost
                    // or UnlockCost.
                    m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", m_Data.DestoryCost);
                }
            }
            else
            {// 잠겨있지 않을때
                m_Nutrition_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
            }


            // Builds a two-digit key from the ID, e.g. ID 3 gives "Room_Nutrition_03"; an ID of
            // 100 or more would get three digits.
            m_cgstr = string.Format("Room_Nutrition_{0:D2}", m_FocusItemIndexX);
            m_NutritionName_Label.GetComponent<Custom_UILocalize>().key = m_cgstr;
            // The key is assigned to the component and also resolved at once, so the label text is
            // correct in this same frame.
            m_NutritionName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_cgstr);
            m_NutritionName_Label.GetComponent<UILabel>().text = m_cgstr;

            // ┌☆
            // │양
            // └☆
            if (_X.True(eHaveStatus.LOCK == m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[m_FocusItemIndexX]))
            {
                // Locked supplements hide both stats behind "?" placeholders.
                m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲?%");
                int _rc = m_Data.NP_CO2 * m_Data.Water_Volume;
                m_EnergyUPValue_Label.GetComponent<UILabel>().text = string.Format("?");
            }
            else
            {
                // Condition is shown with two decimals, e.g. 12.5 gives "▲12.50%". The energy
                // value is NP_CO2 times Water_Volume, e.g. 20 × 50 = 1000, printed as "1,000"
                // under an English culture.
                m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲{0:F2}%", m_Data.Condition);
                int _rc = m_Data.NP_CO2 * m_Data.Water_Volume;
                m_EnergyUPValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", _rc);
            }



            // Applies the remembered simple or detail choice first. The two checks below can only
            // hide these panels, never show them.
            if (_X.True(m_BuffInfo_Simple_Show))
            {// SIMPLE
                m_BuffInfo_Simple_BG.SetActive(true);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {// DETAIL
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(true);
            }

            // When unlock-now is offered, neither buff panel appears, even if the supplement has
            // buffs.
            if (_X.True(m_UnlockNow_Btn.activeSelf))
            {// 잠금 해제 버튼이 보일때
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(false);
            }

            // Sums the twelve buff values, Type included, for the simple label. The detail labels
            // pair up in order: Master_Lv_0 to label 1 through Master_Lv_9 to label 10, Type to
            // label 11 and Master_Lv_Choose to label 12.
            int _value = 0;
            // ☆ 주입 UP
            _value += m_Data.Master_Lv_0;
            // ☆ 보호율 UP
            _value += m_Data.Master_Lv_1;
            // ☆ Exp UP
            _value += m_Data.Master_Lv_2;
            // ☆ 구윤성 시간
            _value += m_Data.Master_Lv_3;
            // ☆ 구윤성  최대
            _value += m_Data.Master_Lv_4;
            // ☆ 구윤성 단계별 게이지 자동 충전량
            _value += m_Data.Master_Lv_5;
            // ☆ VIP수문주(PP)
            _value += m_Data.Master_Lv_6;
            // ☆ VIP 보호율(PP)
            _value += m_Data.Master_Lv_7;
            // ☆ Lvup(PP)
            _value += m_Data.Master_Lv_8;
            // ☆ VIP구윤성 최대
            _value += m_Data.Master_Lv_9;
            // ☆ VIP배설물치우기
            _value += m_Data.Type;
            // ☆ VIP키우기포화도
            _value += m_Data.Master_Lv_Choose;
            // A zero total hides both panels and leaves their earlier texts in place.
            if (_X.True(0 == _value))
            {
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                // E.g. Master_Lv_0 = 2 and Master_Lv_3 = 1 with all others 0 gives "+3" here, "+2"
                // on detail label 1, "+1" on label 4 and empty text on the other ten.
                m_BuffInfo_Simple_Label.GetComponent<UILabel>().text = string.Format("+{0}", _value);

                if (_X.True(0 == m_Data.Master_Lv_0))
                    m_BuffInfo_Detail_1_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_1_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_0);

                if (_X.True(0 == m_Data.Master_Lv_1))
                    m_BuffInfo_Detail_2_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_2_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_1);

                if (_X.True(0 == m_Data.Master_Lv_2))
                    m_BuffInfo_Detail_3_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_3_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_2);

                if (_X.True(0 == m_Data.Master_Lv_3))
                    m_BuffInfo_Detail_4_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_4_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_3);

                if (_X.True(0 == m_Data.Master_Lv_4))
                    m_BuffInfo_Detail_5_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_5_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_4);

                if (_X.True(0 == m_Data.Master_Lv_5))
                    m_BuffInfo_Detail_6_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_6_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_5);

                if (_X.True(0 == m_Data.Master_Lv_6))
                    m_BuffInfo_Detail_7_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_7_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_6);
                if (_X.True(0 == m_Data.Master_Lv_7))
                    m_BuffInfo_Detail_8_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_8_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_7);
                if (_X.True(0 == m_Data.Master_Lv_8))
                    m_BuffInfo_Detail_9_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_9_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_8);
                if (_X.True(0 == m_Data.Master_Lv_9))
                    m_BuffInfo_Detail_10_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_10_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_9);
                if (_X.True(0 == m_Data.Type))
                    m_BuffInfo_Detail_11_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_11_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Type);
                if (_X.True(0 == m_Data.Master_Lv_Choose))
                    m_BuffInfo_Detail_12_Label.GetComponent<UILabel>().text = string.Format("");
                else
                    m_BuffInfo_Detail_12_Label.GetComponent<UILabel>().text = string.Format("+{0}", m_Data.Master_Lv_Choose);
            }
        }



        /// <summary>
        /// ☆Call
        /// </summary>
        public void Refresh_UI()
        {
            // Hands the info panel to the shared helper with the Nutritional type, then runs
            // Check_Lock.
            m_parent_Inventory_Common.Props_Common_Refresh_UI(eGameRoomPropsType.Nutritional, ref m_Info_Panel);

            Check_Lock();
        }

        public void OnClick_Nutrition_Unlock(GameObject go)
        {
            // The shared helper performs the unlock for the focused supplement ID and updates the
            // passed widgets by ref, including m_UnlockNow_Btn, whose state is read next.
            m_parent_Inventory_Common.Props_Common_Click_Unlock(eGameRoomPropsType.Nutritional,
                    ref m_Nutrition_Sprite, m_FocusItemIndexX,
                ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_UnlockNow_Btn);

            // Simple panel visibility follows the unlock-now button, though SetFocus_Item below
            // recomputes both buff panels anyway.
            if (_X.True(m_UnlockNow_Btn.activeSelf))
            {
                m_BuffInfo_Simple_BG.SetActive(false);
            }
            else
            {
                m_BuffInfo_Simple_BG.SetActive(true);
            }

            // Re-renders the panel through SetFocus_Item, with the focused supplement ID as its
            // argument.
            SetFocus_Item(m_FocusItemIndexX);
        }

        public void OnClick_Nutrition_Buy(GameObject go)
        {
            // The purchase is handled entirely by the shared helper, which also receives the
            // Select button. The panel is not re-rendered here.
            m_parent_Inventory_Common.Props_Common_Click_Buy(eGameRoomPropsType.Nutritional, m_FocusItemIndexX,
                ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_Select_Btn);
        }

        public void OnClick_Nutrition_Select(GameObject go)
        {
            // Accepts only IDs 0 to 9, so the -1 left by ResetFocusItemInfo returns here.
            if (_X.LessThan(m_FocusItemIndexX, 0) ||
                    _X.LargerThanEqual(m_FocusItemIndexX, 10))
            {
                return;
            }

            if (_X.True(0 >= m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[m_FocusItemIndexX]))
            {
                return;
            }


            // This slot is chosen on the cultivation screen before this window opens. A negative
            // value means no slot, so nothing is applied.
            int _current_SelectedSlotID = m_MyData_LoadSave.m_Current_Selected_Cultivation_SlotID;
            if (_X.LessThan(_current_SelectedSlotID, 0)){
                return;
            }

            // A slot with no life energy refuses the supplement with a fail sound, and stock is
            // left untouched.
            if (_X.True(0 >= m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[_current_SelectedSlotID]))
            {//입력하려는 슬롯에 기가 없을때
                m_parent_Inventory_Common.c_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
                return;
            }

            GameConstData_Props _Data = GameConstData.dul.m_Const_lstProps_Nutrition[m_FocusItemIndexX];


            /***************************
             * 실제 입력 처리
             ***************************/
            // ■입력
            m_MyData_LoadSave.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[_current_SelectedSlotID] = (sbyte)m_FocusItemIndexX;
            // ■가지고 있는수 제거
            m_MyData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[m_FocusItemIndexX] -= 1;

            // By now the slot holds the new ID and stock is one lower. The cultivation view
            // refreshes the slot and its control panel from that state, then closes the control
            // panel.
            m_parent_Inventory_Common.c_Room_Cultivation.RefreshUI_Slot(_current_SelectedSlotID);
            m_parent_Inventory_Common.c_Room_Cultivation.RefreshUI_Slot_Control_Panel(_current_SelectedSlotID);
            m_parent_Inventory_Common.c_Room_Cultivation.Close_Slot_Control_Panel(_current_SelectedSlotID);


            m_Select_Btn.SetActive(false);

            // Tells GameOnOffManager on the GAMELOGIC object which prop type, slot and ID were
            // applied, before the whole inventory window closes.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props(
                  eGameRoomPropsType.Nutritional
                , _current_SelectedSlotID
                , m_FocusItemIndexX
            );

            m_Common_Window_Inventory.OnClick_CLOSE(null);
        }

        public void OnClick_Nutrition_Detail_Info_Open(GameObject go)
        {
            // The flag is kept, so later SetFocus_Item calls keep showing the detailed list.
            m_BuffInfo_Simple_Show = false;

            if (_X.True(m_BuffInfo_Simple_Show))
            {// SIMPLE
                m_BuffInfo_Simple_BG.SetActive(true);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {// DETAIL
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(true);
            }
        }
        public void OnClick_Nutrition_Detail_Info_Close(GameObject go)
        {
            // Restores the simple view and makes it the default again for later focus changes.
            m_BuffInfo_Simple_Show = true;

            if (_X.True(m_BuffInfo_Simple_Show))
            {// SIMPLE
                m_BuffInfo_Simple_BG.SetActive(true);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {// DETAIL
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(true);
            }
        }

        public void Check_Lock()
        {
        }

        /// <summary>
        /// Resolves references once, and the null checks make repeated calls harmless.
        /// m_MyData_LoadSave comes from m_GAMELOGIC, while the window and parent components must
        /// sit on this same GameObject.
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
