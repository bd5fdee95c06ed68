/*
 * Drives the detail panel for the jewel chosen in the room inventory grid, and handles its buy,
 * unlock, craft and select buttons. SetFocus_Item is the central refresh: it maps a grid slot to a
 * jewel id through the common inventory's table, then rebuilds badges, cost, buttons, name, rate,
 * the bonus breakdown and finally the craft button. The click handlers read m_JewelIndex as set by
 * the last SetFocus_Item. Buying and unlocking go through X_Window_Room_Inventory_Common, and
 * selecting writes the jewel into the current cultivation slot in the save data. OnGameInit caches
 * the three sibling components that almost every other method uses directly, so it has to run
 * before the rest.
 */
namespace GameLogic
{
    using UnityEngine;

    public class X_Window_Room_Inventory_Common_Gem_Info : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Save-data component cached by OnGameInit from m_GAMELOGIC; its jewel, cultivation and
        /// CEO-item arrays are read and also written here.
        /// </summary>
        private GameLogicData_LoadSave m_LoadSave;
        /// <summary>
        /// Taken from this same GameObject in OnGameInit; used only to close the window after a
        /// successful select.
        /// </summary>
        private X_Window_Room_Inventory m_Inventory;
        /// <summary>
        /// Sibling component that owns the item grid, its slot-to-jewel table m_vItemIndexX and the
        /// shared buy, unlock and refresh routines.
        /// </summary>
        private X_Window_Room_Inventory_Common m_InventoryCommon;
        /// <summary>
        /// Holds the localization key first, then the localized text that GetLocalizeString writes
        /// back through the ref.
        /// </summary>
        private string m_GemName;
        public GameObject m_Info_Panel;
        /// <summary>
        /// True shows the simple bonus panel and false the detail panel. It persists across focus
        /// changes, so SetFocus_Item reapplies whichever view was last chosen.
        /// </summary>
        private bool m_ShowSimpleInfo = true;
        /// <summary>
        /// Written together with m_JewelIndex in SetFocus_Item and reset to -1 with it.
        /// </summary>
        private int m_SelectedJewelIndex = -1;
        /// <summary>
        /// Jewel id of the focused item, or -1 after ResetFocusItemInfo. The handlers that index
        /// save arrays with it expect SetFocus_Item to have run first.
        /// </summary>
        private int m_JewelIndex = -1;
        public GameObject m_UnlockNow_Btn;
        public GameObject m_UnlockNow_Value_Label;
        public GameObject m_Buy_Btn;
        public GameObject m_Buy_CostType_Sprite;
        public GameObject m_Buy_CostValue_Label;
        public GameObject m_Buy_Lock;
        public GameObject m_Buy_Lock_Full_Label;
        public GameObject m_Buy_Lock_Icon_Sprite;
        public GameObject m_Select_Btn;
        public GameObject m_New;
        public GameObject m_QualityUPRate_Label;
        public GameObject m_Gem_Sprite;
        public GameObject m_GemName_Label;
        public GameObject m_Stock_Num_Label;
        public GameObject m_BuffInfo_Simple_BG;
        public GameObject m_BuffInfo_Simple_ShowDetail_Btn;
        public GameObject m_BuffInfo_Simple_Label;
        public GameObject m_BuffInfo_Detail_BG;
        public GameObject m_BuffInfo_Detail_ShowSimple_Btn;
        public GameObject m_BuffInfo_Detail_1_Label;
        public GameObject m_BuffInfo_Detail_2_Label;
        public GameObject m_BuffInfo_Detail_3_Label;
        public GameObject m_BuffInfo_Detail_4_Label;
        public GameObject m_BuffInfo_Detail_5_Label;
        public GameObject m_BuffInfo_Detail_6_Label;
        public GameObject m_BuffInfo_Detail_7_Label;
        public GameObject m_BuffInfo_Detail_8_Label;
        public GameObject m_BuffInfo_Detail_9_Label;
        public GameObject m_BuffInfo_Detail_10_Label;
        public GameObject m_BuffInfo_Detail_11_Label;
        public GameObject m_BuffInfo_Detail_12_Label;
        public GameObject m_CraftBtn;
        public GameObject m_CraftGem_Prev_Sprite;
        public GameObject m_CraftGem_Next_Sprite;
        /// <summary>
        /// Grid slot index rather than jewel id; Refresh_For_CashStore passes it back to
        /// SetFocus_Item. Reset to 0, not -1.
        /// </summary>
        private int m_FocusItemIndex;
        /// <summary>
        /// Its Y_MessageBox_GemCraftReady component is filled in by OnClick_Gem_Craft before the
        /// box is turned on.
        /// </summary>
        public GameObject m_Y_MessageBox_CraftGemReady;

        // Methods
        public void Check_Lock()
        {
        }

        /// <summary>
        /// Returns false before touching anything when the game data is not ready. Otherwise it
        /// also changes save state as a side effect. The first pass walks all 36 CEO items and
        /// moves any item whose m_bEnabled threshold the player's rank has reached from
        /// NotHave_NotSee to NotHave. The second pass returns true for the first item that is seen,
        /// not locked and still Not_Confirm. Example: with rank 5, an item with threshold 3 in
        /// NotHave_NotSee becomes NotHave, and if its notify is Not_Confirm the method returns
        /// true.
        /// </summary>
        public bool Check_New()
        {
            if (!this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return false;
            }
            for (int i = 0; i < 0x24; i++)
            {
                if (this.m_LoadSave.m_S_Rank >= GameConstData.dul.m_Const_lstCEOItems[i].m_bEnabled)
                {
                    if (this.m_LoadSave.m_vS_CEOItems_Value[i] == eHaveStatus.NotHave_NotSee)
                    {
                        this.m_LoadSave.m_vS_CEOItems_Value[i] = eHaveStatus.NotHave;
                    }
                    continue;
                }
            }
            for (int j = 0; j < 0x24; j++)
            {
                // All three conditions must hold; unseen and locked items never count as new,
                // whatever their notify flag says.
                if (((this.m_LoadSave.m_vS_CEOItems_Value[j] != eHaveStatus.NotHave_NotSee) && (this.m_LoadSave.m_vS_CEOItems_NewNotify[j] == eNewNotify.Not_Confirm)) && (this.m_LoadSave.m_vS_CEOItems_Value[j] != eHaveStatus.LOCK))
                {
                    return true;
                }
            }
            return false;
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        private void Awake()
        {
        }

        /// <summary>
        /// The common routine does the purchase and updates the passed UI objects. The craft button
        /// is then refreshed only once stock reaches 3, the minimum both crafting paths require.
        /// </summary>
        public void OnClick_Gem_Buy(GameObject _nothing)
        {
            this.m_InventoryCommon.Props_Common_Click_Buy(eGameRoomPropsType.Jewel, this.m_JewelIndex, ref this.m_Stock_Num_Label, ref this.m_Buy_Btn, ref this.m_Buy_Lock, ref this.m_Buy_Lock_Full_Label, ref this.m_Buy_Lock_Icon_Sprite, ref this.m_Select_Btn);
            if (3 <= this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex])
            {
                this.Refresh_CraftBtn();
            }
        }

        /// <summary>
        /// Bails out silently when the jewel has no next tier (Get_Gem_Next_ID returns a negative)
        /// or fewer than 3 are owned.
        /// </summary>
        public void OnClick_Gem_Craft(GameObject _nothing)
        {
            int num = GameCommonStruct.Get_Gem_Next_ID(this.m_JewelIndex);
            if (0 > num)
            {
                return;
            }
            if (3 > this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex])
            {
                return;
            }
            // The fade is spawned before the visibility check, so it happens even when a Y message
            // box is already open and the craft box is not shown.
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_ZFade();
            if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            {
                // The box is filled with the source and target ids before SetOnOff_Y_MessageBox
                // turns it on.
                this.m_Y_MessageBox_CraftGemReady.GetComponent<Y_MessageBox_GemCraftReady>().Setup_UI(this.m_JewelIndex, num);
                this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.Gem_Craft_Ready, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
            }
        }

        /// <summary>
        /// The flag is stored rather than only toggling the panels, so later SetFocus_Item calls
        /// keep the simple view; with it just set to true, only the first branch runs.
        /// </summary>
        public void OnClick_Gem_Detail_Info_Close(GameObject _nothing)
        {
            this.m_ShowSimpleInfo = true;
            if (this.m_ShowSimpleInfo)
            {
                this.m_BuffInfo_Simple_BG.SetActive(true);
                this.m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                this.m_BuffInfo_Simple_BG.SetActive(false);
                this.m_BuffInfo_Detail_BG.SetActive(true);
            }
        }

        /// <summary>
        /// Counterpart of the close handler: stores false so the detail view survives focus
        /// changes, and only the else branch runs here.
        /// </summary>
        public void OnClick_Gem_Detail_Info_Open(GameObject _nothing)
        {
            this.m_ShowSimpleInfo = false;
            if (this.m_ShowSimpleInfo)
            {
                this.m_BuffInfo_Simple_BG.SetActive(true);
                this.m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                this.m_BuffInfo_Simple_BG.SetActive(false);
                this.m_BuffInfo_Detail_BG.SetActive(true);
            }
        }

        /// <summary>
        /// Valid jewel ids are 0..34 (0x23 is 35). The jewel must be in stock, and a cultivation
        /// slot must already be selected (id not negative).
        /// </summary>
        public void OnClick_Gem_Select(GameObject _nothing)
        {
            if ((0 > this.m_JewelIndex) || (0x23 <= this.m_JewelIndex))
            {
                return;
            }
            if (0 >= this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex])
            {
                return;
            }
            int index = this.m_LoadSave.m_Current_Selected_Cultivation_SlotID;
            if (0 > index)
            {
                return;
            }
            // A slot that already holds a jewel (id >= 0) gives it back to stock before the new
            // one is taken, so the combined count is conserved. Example: slot holds jewel 4 and
            // jewel 9 has stock 2 → jewel 4 stock +1, slot = 9, jewel 9 stock 1.
            int num2 = this.m_LoadSave.m_vS_WD_ALLOC___Cultivation_JewelID[index];
            if (0 <= num2)
            {
                this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[num2]++;
            }
            GameConstData_Props props = GameConstData.dul.m_Const_lstProps_Jewel[this.m_JewelIndex];
            // The sbyte cast is lossless because the id was checked to be below 35.
            this.m_LoadSave.m_vS_WD_ALLOC___Cultivation_JewelID[index] = (sbyte)this.m_JewelIndex;
            this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex]--;
            // Slot visuals are refreshed before the manager is notified and the inventory window
            // closes.
            this.m_InventoryCommon.c_Room_Cultivation.RefreshUI_Slot(index);
            this.m_InventoryCommon.c_Room_Cultivation.RefreshUI_Slot_Control_Panel(index);
            this.m_Select_Btn.SetActive(false);
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props(eGameRoomPropsType.Jewel, index, this.m_JewelIndex);
            this.m_Inventory.OnClick_CLOSE(null);
        }

        /// <summary>
        /// After the common unlock routine runs, m_UnlockNow_Btn.activeSelf shows whether the jewel
        /// is still awaiting unlock. The simple bonus panel is hidden in that case and shown
        /// otherwise. The method then rebuilds the panel via SetFocus_Item, with m_JewelIndex as
        /// its argument.
        /// </summary>
        public void OnClick_Gem_Unlock(GameObject _nothing)
        {
            this.m_InventoryCommon.Props_Common_Click_Unlock(eGameRoomPropsType.Jewel, ref this.m_Gem_Sprite, this.m_JewelIndex, ref this.m_Stock_Num_Label, ref this.m_Buy_Btn, ref this.m_Buy_Lock, ref this.m_Buy_Lock_Full_Label, ref this.m_Buy_Lock_Icon_Sprite, ref this.m_UnlockNow_Btn);
            if (this.m_UnlockNow_Btn.activeSelf)
            {
                this.m_BuffInfo_Simple_BG.SetActive(false);
            }
            else
            {
                this.m_BuffInfo_Simple_BG.SetActive(true);
            }
            this.SetFocus_Item(this.m_JewelIndex);
        }

        /// <summary>
        /// Each reference is filled only while null, so repeated calls do no extra work.
        /// m_GAMELOGIC must be assigned in the inspector before this runs.
        /// </summary>
        public void OnGameInit()
        {
            if (null == this.m_LoadSave)
            {
                this.m_LoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if (null == this.m_Inventory)
            {
                this.m_Inventory = base.GetComponent<X_Window_Room_Inventory>();
            }
            if (null == this.m_InventoryCommon)
            {
                this.m_InventoryCommon = base.GetComponent<X_Window_Room_Inventory_Common>();
            }
        }

        public void OnGameLoaded()
        {
        }

        /// <summary>
        /// The button starts hidden and is shown only when all hold: valid id, a next tier exists,
        /// the next tier's total is below 99, at least 3 of the current jewel are owned, and the
        /// unlock-now button is not showing.
        /// </summary>
        public void Refresh_CraftBtn()
        {
            this.m_CraftBtn.SetActive(false);
            if ((0 > this.m_JewelIndex) || (0x23 <= this.m_JewelIndex))
            {
                return;
            }
            int item = GameCommonStruct.Get_Gem_Next_ID(this.m_JewelIndex);
            if (0 > item)
            {
                return;
            }
            // The total counts the next tier both in stock and placed in the five cultivation
            // slots. Example: stock 97 plus two slots holding it gives 99, so the button stays
            // hidden.
            int num2 = this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[item];
            for (int i = 0; i < 5; i++)
            {
                if (item == this.m_LoadSave.m_vS_WD_ALLOC___Cultivation_JewelID[i])
                {
                    num2++;
                }
            }
            if (0x63 <= num2)
            {
                return;
            }
            int num3 = this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex];
            if (3 > num3)
            {
                return;
            }
            // Both preview sprites are set before the button becomes visible.
            GameCommonStruct.SetSprite_Jewel(this.m_JewelIndex, ref this.m_CraftGem_Prev_Sprite);
            GameCommonStruct.SetSprite_Jewel(item, ref this.m_CraftGem_Next_Sprite);
            this.m_CraftBtn.SetActive(true);
            if (this.m_UnlockNow_Btn.activeSelf)
            {
                this.m_CraftBtn.SetActive(false);
            }
        }

        /// <summary>
        /// Re-focuses the same grid slot so stock and costs reflect purchases made in the cash
        /// store.
        /// </summary>
        public void Refresh_For_CashStore()
        {
            this.SetFocus_Item(this.m_FocusItemIndex);
        }

        public void Refresh_UI()
        {
            // The shared refresh is given the Jewel type and this panel; Check_Lock has an empty
            // body.
            this.m_InventoryCommon.Props_Common_Refresh_UI(eGameRoomPropsType.Jewel, ref this.m_Info_Panel);
            this.Check_Lock();
        }

        public void ResetFocusItemInfo()
        {
            this.m_FocusItemIndex = 0;
            this.m_SelectedJewelIndex = -1;
            this.m_JewelIndex = -1;
        }

        /// <summary>
        /// Every section reads m_JewelIndex, which is derived from item_index at the top, so the
        /// rest of the panel follows whatever slot was passed in.
        /// </summary>
        public void SetFocus_Item(int item_index)
        {
            this.m_Info_Panel.SetActive(true);
            // All 58 grid cells are dimmed first, then only the chosen one is highlighted.
            for (int i = 0; i < 0x3a; i++)
            {
                this.m_InventoryCommon.SetItemColor_UnActivated(i);
            }
            this.m_InventoryCommon.SetItemColor_Activated(item_index);
            this.m_FocusItemIndex = item_index;
            // m_vItemIndexX maps grid slot to jewel id. The id is also saved as the last viewed
            // jewel.
            this.m_JewelIndex = this.m_SelectedJewelIndex = (int) this.m_InventoryCommon.m_vItemIndexX[item_index];
            this.m_LoadSave.m_S_WD_Lastest_JewelID = (sbyte) this.m_InventoryCommon.m_vItemIndexX[item_index];
            bool visible = true;
            // New badge: a locked jewel hides it and its notify flag is left alone. A confirmed
            // jewel hides it both here and on the grid cell. Otherwise it is shown on both, and
            // the flag flips to Confirm below, so the badge disappears at the next focus.
            if (this.m_LoadSave.m_vS_WD_JEWEL_Value[this.m_JewelIndex] == eHaveStatus.LOCK)
            {
                visible = false;
                this.m_New.SetActive(false);
            }
            else if (this.m_LoadSave.m_vS_WD_JEWEL_NewNotify[this.m_JewelIndex] == eNewNotify.Confirm)
            {
                this.m_New.SetActive(false);
                this.m_InventoryCommon.m_vItems_NewX[item_index].SetActive(false);
            }
            else
            {
                this.m_New.SetActive(true);
                this.m_InventoryCommon.m_vItems_NewX[item_index].SetActive(true);
            }
            if (visible)
            {
                if (this.m_LoadSave.m_vS_WD_JEWEL_NewNotify[this.m_JewelIndex] == eNewNotify.Not_Confirm)
                {
                    this.m_LoadSave.m_vS_WD_JEWEL_NewNotify[this.m_JewelIndex] = eNewNotify.Confirm;
                }
            }
            GameConstData_Props props = GameConstData.dul.m_Const_lstProps_Jewel[this.m_JewelIndex];
            this.m_Buy_Lock_Icon_Sprite.SetActive(true);
            this.m_Buy_Lock_Full_Label.SetActive(false);
            // The same owned count is passed for both count parameters of the shared refresh.
            int num2 = this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex];
            int psCount = num2;
            this.m_InventoryCommon.Props_Common_Refresh_HaveNum_BuyBtn(eGameRoomPropsType.Jewel, num2, psCount, this.m_LoadSave.m_vS_WD_JEWEL_Value[this.m_JewelIndex], ref this.m_Stock_Num_Label, ref this.m_Buy_Btn, ref this.m_Buy_Lock, ref this.m_Buy_Lock_Full_Label, ref this.m_Buy_Lock_Icon_Sprite);
            // Overrides whatever the shared refresh set: only jewel ids 0, 7, 14, 21 and 28 show a
            // buy button.
            switch (this.m_JewelIndex)
            {
                case 0:
                case 7:
                case 14:
                case 0x15:
                case 0x1c:
                    this.m_Buy_Btn.SetActive(true);
                    break;

                default:
                    this.m_Buy_Btn.SetActive(false);
                    break;
            }
            // Both costs zero shows the HIGH cost type with "0 (FREE)". A zero LockCost shows HIGH
            // with UnlockCost; otherwise it shows Diamond with LockCost. Example: LockCost 0 and
            // UnlockCost 1500 show "1,500", since n0 adds culture-dependent group separators.
            if ((props.LockCost == 0L) && (props.UnlockCost == 0L))
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref this.m_Buy_CostType_Sprite);
                this.m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (FREE)", new object[0]);
            }
            else if (props.LockCost == 0L)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref this.m_Buy_CostType_Sprite);
                this.m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", props.UnlockCost);
            }
            else
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref this.m_Buy_CostType_Sprite);
                this.m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", props.LockCost);
            }
            // Select is offered only during the Gem_Select room operation and only when at least
            // one is in stock, matching the checks in OnClick_Gem_Select.
            if (this.m_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Gem_Select)
            {
                this.m_Select_Btn.SetActive(true);
                if (0 >= this.m_LoadSave.m_vS_WD_JEWEL_HaveNum[this.m_JewelIndex])
                {
                    this.m_Select_Btn.SetActive(false);
                }
            }
            else
            {
                this.m_Select_Btn.SetActive(false);
            }
            // Hidden by default. A locked jewel is tinted with COLOR_LOCK, and the button
            // reappears with DestoryCost as its price only if IsPossible_UnlockNow accepts
            // GradeLimit against the player's rank.
            this.m_UnlockNow_Btn.SetActive(false);
            GameCommonStruct.SetSprite_Jewel(this.m_JewelIndex, ref this.m_Gem_Sprite);
            if (this.m_LoadSave.m_vS_WD_JEWEL_Value[this.m_JewelIndex] == eHaveStatus.LOCK)
            {
                this.m_Gem_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
                if (GameCommonStruct.IsPossible_UnlockNow(props.GradeLimit, this.m_LoadSave.m_S_Rank))
                {
                    this.m_UnlockNow_Btn.SetActive(true);
                    this.m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", props.DestoryCost);
                }
            }
            else
            {
                this.m_Gem_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
            }
            // D2 pads the id, so jewel 7 uses key "Room_JewelName_07".
            this.m_GemName = string.Format("Room_JewelName_{0:D2}", this.m_JewelIndex);
            this.m_GemName_Label.GetComponent<Custom_UILocalize>().key = this.m_GemName;
            this.m_GemName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_GemName);
            this.m_GemName_Label.GetComponent<UILabel>().text = this.m_GemName;
            // Locked jewels hide the rate as "▲?%". Otherwise Condition is shown with two
            // decimals, so 1.5 becomes "▲1.50%".
            if (this.m_LoadSave.m_vS_WD_JEWEL_Value[this.m_JewelIndex] == eHaveStatus.LOCK)
            {
                this.m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲?%", new object[0]);
            }
            else
            {
                this.m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲{0:F2}%", props.Condition);
            }
            // The stored view is applied first, then a visible unlock-now button hides both bonus
            // panels.
            if (this.m_ShowSimpleInfo)
            {
                this.m_BuffInfo_Simple_BG.SetActive(true);
                this.m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                this.m_BuffInfo_Simple_BG.SetActive(false);
                this.m_BuffInfo_Detail_BG.SetActive(true);
            }
            if (this.m_UnlockNow_Btn.activeSelf)
            {
                this.m_BuffInfo_Simple_BG.SetActive(false);
                this.m_BuffInfo_Detail_BG.SetActive(false);
            }
            // Sums the twelve bonus fields. A zero sum hides both panels, even if the unlock check
            // above left one visible.
            int num3 = 0;
            num3 += props.Master_Lv_0;
            num3 += props.Master_Lv_1;
            num3 += props.Master_Lv_2;
            num3 += props.Master_Lv_3;
            num3 += props.Master_Lv_4;
            num3 += props.Master_Lv_5;
            num3 += props.Master_Lv_6;
            num3 += props.Master_Lv_7;
            num3 += props.Master_Lv_8;
            num3 += props.Master_Lv_9;
            num3 += props.Type;
            num3 += props.Master_Lv_Choose;
            if (0 == num3)
            {
                this.m_BuffInfo_Simple_BG.SetActive(false);
                this.m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                // The simple label shows the sum, and each detail label shows its own field or
                // stays empty when that field is zero. Example: Master_Lv_0 = 2 and Type = 3 with
                // the rest zero give "+5", detail 1 "+2", detail 11 "+3".
                this.m_BuffInfo_Simple_Label.GetComponent<UILabel>().text = string.Format("+{0}", num3);
                if (props.Master_Lv_0 == 0)
                {
                    this.m_BuffInfo_Detail_1_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_1_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_0);
                }
                if (props.Master_Lv_1 == 0)
                {
                    this.m_BuffInfo_Detail_2_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_2_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_1);
                }
                if (props.Master_Lv_2 == 0)
                {
                    this.m_BuffInfo_Detail_3_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_3_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_2);
                }
                if (props.Master_Lv_3 == 0)
                {
                    this.m_BuffInfo_Detail_4_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_4_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_3);
                }
                if (props.Master_Lv_4 == 0)
                {
                    this.m_BuffInfo_Detail_5_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_5_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_4);
                }
                if (props.Master_Lv_5 == 0)
                {
                    this.m_BuffInfo_Detail_6_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_6_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_5);
                }
                if (props.Master_Lv_6 == 0)
                {
                    this.m_BuffInfo_Detail_7_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_7_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_6);
                }
                if (props.Master_Lv_7 == 0)
                {
                    this.m_BuffInfo_Detail_8_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_8_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_7);
                }
                if (props.Master_Lv_8 == 0)
                {
                    this.m_BuffInfo_Detail_9_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_9_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_8);
                }
                if (props.Master_Lv_9 == 0)
                {
                    this.m_BuffInfo_Detail_10_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_10_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_9);
                }
                if (props.Type == 0)
                {
                    this.m_BuffInfo_Detail_11_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_11_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Type);
                }
                if (props.Master_Lv_Choose == 0)
                {
                    this.m_BuffInfo_Detail_12_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    this.m_BuffInfo_Detail_12_Label.GetComponent<UILabel>().text = string.Format("+{0}", props.Master_Lv_Choose);
                }
            }
            // Runs last because Refresh_CraftBtn reads m_UnlockNow_Btn.activeSelf, which is
            // settled above.
            this.Refresh_CraftBtn();
        }
    }
}
