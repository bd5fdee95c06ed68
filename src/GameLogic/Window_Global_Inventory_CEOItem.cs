/*
 * Drives an inventory tab that lists up to 15 entries of one category at a time, drawn from a
 * 36-entry constant table. It shows the details of the entry the player taps and lets the player
 * buy an entry or pay diamonds to unlock it early. Each entry's status and "new" flag live in the
 * shared save object, which this class reads and writes directly and saves after every purchase or
 * unlock. OnGameInit must run first to find the save object and the slot objects, and Tab_Enable
 * then loads the icon atlas and rebuilds the grid through Refresh_UI. A tap goes through
 * SetFocus_Item, which maps the slot back to its catalog index and redraws the info panel, while
 * Update retries the container layout whenever it was requested while the container was hidden.
 */
namespace GameLogic
{
    using UnityEngine;
    using System.Text;

    public class Window_Global_Inventory_CEOItem : MonoBehaviour
    {
        /// <summary>
        /// Object whose components supply the save data, readiness check, sounds, message boxes,
        /// currency changes and saving used throughout; every call that reaches outside this window
        /// goes through GetComponent on it.
        /// </summary>
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Switched on and off together with its Camera component by SetOnOff_ItemCamera, so the
        /// object's active state and the camera's rendering stay in step.
        /// </summary>
        public GameObject m_Item_Camera;
        public GameObject m_Scroll_Icon;
        public GameObject m_Record_Num_Label;
        /// <summary>
        /// Tab button whose BoxCollider SetTab_Lock turns off, so a locked tab cannot be clicked.
        /// </summary>
        public GameObject m_Tab;
        public GameObject m_Tab_LockIcon;
        /// <summary>
        /// Badge that Check_New turns on when at least one visible entry in an unlocked category
        /// has not been seen yet.
        /// </summary>
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;
        public GameObject m_ItemContainer;
        public GameObject m_Camera_Container;
        /// <summary>
        /// Each category's lock icon also serves as that category's lock flag: Check_New and
        /// Clear_CategoryBtn read the icon's active state rather than the rank, so the icons must
        /// be set by Check_Lock before those methods give correct answers.
        /// </summary>
        public GameObject m_Category_1_Document_Btn;
        public GameObject m_Category_1_Document_Lock_Icon;
        public GameObject m_Category_2_Computer_Btn;
        public GameObject m_Category_2_Computer_Lock_Icon;
        public GameObject m_Category_3_Peripheral_Btn;
        public GameObject m_Category_3_Peripheral_Lock_Icon;
        public GameObject m_Category_4_Luxury_Btn;
        public GameObject m_Category_4_Luxury_Lock_Icon;
        public GameObject m_Category_5_Accessory_Btn;
        public GameObject m_Category_5_Accessory_Lock_Icon;
        /// <summary>
        /// Detail panel for the focused entry; Refresh_UI and Test_Disable hide it, and
        /// SetFocus_Item shows it.
        /// </summary>
        public GameObject m_CEOItem_Info_Panel;
        public GameObject m_BG_Icon;
        public GameObject m_Text_Label;
        public GameObject m_Desc_Label;
        public GameObject m_New_Sprite;
        /// <summary>
        /// Shown only for an entry whose status has integer value 0; it carries the cost-type icon
        /// and the amount taken from the entry's m_lUnitType.
        /// </summary>
        public GameObject m_Buy_Btn;
        public GameObject m_BuyType_Icon;
        public GameObject m_BuyValue_Label;
        /// <summary>
        /// Shown only for locked entries with a nonzero m_lPrice whose rank requirement passes
        /// IsPossible_UnlockNow.
        /// </summary>
        public GameObject m_Unlock_Now_Btn;
        public GameObject m_Unlock_Now_Value_Label;
        /// <summary>
        /// Four effect slots, filled in fixed stat order by SetFocus_Item with one slot per
        /// positive stat of the focused entry.
        /// </summary>
        public GameObject m_EffectSprite_1;
        public GameObject m_EffectSprite_2;
        public GameObject m_EffectSprite_3;
        public GameObject m_EffectSprite_4;
        public GameObject m_EffectLabel_1;
        public GameObject m_EffectLabel_2;
        public GameObject m_EffectLabel_3;
        public GameObject m_EffectLabel_4;
        /// <summary>
        /// Shown only when the focused entry's m_wCEO_HeartGeneration is above zero.
        /// </summary>
        public GameObject m_EffectSprite_MAX_HEART_UP;
        public GameObject m_EffectLabel_MAX_HEART_UP;
        /// <summary>
        /// The height of its sprite decides the horizontal shift that Container_Reposition applies.
        /// </summary>
        public GameObject m_BG_Glow;
        /// <summary>
        /// Each value label and the Unknown label of the same slot are toggled as opposite pairs by
        /// SetVisible_Ability_Value, so exactly one of the two is active.
        /// </summary>
        public GameObject m_EffectSprite_1_Value_Label;
        public GameObject m_EffectSprite_2_Value_Label;
        public GameObject m_EffectSprite_3_Value_Label;
        public GameObject m_EffectSprite_4_Value_Label;
        public GameObject m_EffectSprite_1_Value_Unknown_Label;
        public GameObject m_EffectSprite_2_Value_Unknown_Label;
        public GameObject m_EffectSprite_3_Value_Unknown_Label;
        public GameObject m_EffectSprite_4_Value_Unknown_Label;
        /// <summary>
        /// Reused buffer for the description and buy amount; its Length is reset to 0 before each
        /// use.
        /// </summary>
        private StringBuilder m_StringBuilder = new StringBuilder();
        /// <summary>
        /// Per-slot arrays indexed 0 to 14. Item_Init fills an entry only when a child named for
        /// that slot exists, so a missing child leaves null entries in the same position across all
        /// arrays.
        /// </summary>
        private GameObject[] m_Items = new GameObject[15];
        private GameObject[] m_Item_Icons = new GameObject[15];
        private GameObject[] m_Item_News = new GameObject[15];
        private GameObject[] m_Item_Locks = new GameObject[15];
        private GameObject[] m_Item_UnlockLabels = new GameObject[15];
        private GameObject[] m_Item_NotHaves = new GameObject[15];
        /// <summary>
        /// Maps each slot to the catalog index it shows. Refresh_UI zeroes every entry before
        /// refilling, so a slot that ends up unused maps to catalog index 0.
        /// </summary>
        private int[] m_Item_Indexes = new int[15];
        /// <summary>
        /// Scratch string, reused for the digits cut from a slot name and for localization keys and
        /// the strings they resolve to.
        /// </summary>
        private string m_TempString;
        private GameLogicData_LoadSave m_LoadSave;
        /// <summary>
        /// Category currently listed; changed only by SelectCategory.
        /// </summary>
        private eGameCEOItemCategory m_Category = eGameCEOItemCategory.Document;
        /// <summary>
        /// -1 means nothing is focused; SetFocus_Item un-highlights the previous slot only when
        /// this is not -1.
        /// </summary>
        private int m_FocusIndex = -1;
        /// <summary>
        /// Catalog index that buy and unlock act on; both handlers do nothing unless it lies in 0
        /// to 35.
        /// </summary>
        private int m_SelectedIndex = -1;
        private UIAtlas m_Atlas;
        /// <summary>
        /// Slot of the focused entry. It stays 0 while nothing is focused, so Refresh_For_CashStore
        /// then focuses slot 0.
        /// </summary>
        private int m_FocusSlot;
        /// <summary>
        /// Starting local position of the camera container; Container_Reposition copies it into
        /// m_ContainerPos each time, so shifts never add up across calls.
        /// </summary>
        private Vector3 m_ContainerBasePos = new Vector3(1152.294f, 9073.827f, 0f);
        private Vector3 m_ContainerPos = new Vector3(0f, 0f, 0f);
        /// <summary>
        /// 0x56e is 1390; glow sprites taller than this move the container sideways.
        /// </summary>
        private int m_MaxGlowHeight = 0x56e;
        /// <summary>
        /// Set by Item_Init; Refresh_UI does nothing until it is true.
        /// </summary>
        private bool m_IsItemInit;
        /// <summary>
        /// Set when a reposition was requested while either container was inactive; Update keeps
        /// retrying while it stays set.
        /// </summary>
        private bool m_NeedReposition;

        private void Awake()
        {
        }

        private void Start()
        {
        }

        /// <summary>
        /// Must run before OnGameLoaded, Check_Lock and the buy and unlock handlers, because they
        /// all dereference m_LoadSave, which is found here on first use. It also runs Item_Init,
        /// without which Refresh_UI stays a no-op.
        /// </summary>
        public void OnGameInit()
        {
            if (null == this.m_LoadSave)
            {
                this.m_LoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            this.Item_Init();
        }

        /// <summary>
        /// Relies on OnGameInit having already set m_LoadSave.
        /// </summary>
        public void OnGameLoaded()
        {
            this.Check_Lock();
        }

        /// <summary>
        /// A rank below 1 locks the whole tab and leaves the category buttons untouched. Otherwise
        /// the tab is unlocked and each of the five category buttons is put through
        /// SetLock_CategoryBtn with the same rank test, so with rank 1 or more all five are
        /// unlocked and the current category's button is highlighted again.
        /// </summary>
        public void Check_Lock()
        {
            if (1 > this.m_LoadSave.m_S_Rank)
            {
                this.SetTab_Lock(true);
            }
            else
            {
                this.SetTab_Lock(false);
                // Every category branch applies the same rank threshold of 1, and that threshold
                // has already been ruled out by the outer test.
                if (1 > this.m_LoadSave.m_S_Rank)
                {
                    this.SetLock_CategoryBtn(true, ref this.m_Category_1_Document_Btn, ref this.m_Category_1_Document_Lock_Icon);
                }
                else
                {
                    this.SetLock_CategoryBtn(false, ref this.m_Category_1_Document_Btn, ref this.m_Category_1_Document_Lock_Icon);
                }
                if (1 > this.m_LoadSave.m_S_Rank)
                {
                    this.SetLock_CategoryBtn(true, ref this.m_Category_2_Computer_Btn, ref this.m_Category_2_Computer_Lock_Icon);
                }
                else
                {
                    this.SetLock_CategoryBtn(false, ref this.m_Category_2_Computer_Btn, ref this.m_Category_2_Computer_Lock_Icon);
                }
                if (1 > this.m_LoadSave.m_S_Rank)
                {
                    this.SetLock_CategoryBtn(true, ref this.m_Category_3_Peripheral_Btn, ref this.m_Category_3_Peripheral_Lock_Icon);
                }
                else
                {
                    this.SetLock_CategoryBtn(false, ref this.m_Category_3_Peripheral_Btn, ref this.m_Category_3_Peripheral_Lock_Icon);
                }
                if (1 > this.m_LoadSave.m_S_Rank)
                {
                    this.SetLock_CategoryBtn(true, ref this.m_Category_4_Luxury_Btn, ref this.m_Category_4_Luxury_Lock_Icon);
                }
                else
                {
                    this.SetLock_CategoryBtn(false, ref this.m_Category_4_Luxury_Btn, ref this.m_Category_4_Luxury_Lock_Icon);
                }
                if (1 > this.m_LoadSave.m_S_Rank)
                {
                    this.SetLock_CategoryBtn(true, ref this.m_Category_5_Accessory_Btn, ref this.m_Category_5_Accessory_Lock_Icon);
                }
                else
                {
                    this.SetLock_CategoryBtn(false, ref this.m_Category_5_Accessory_Btn, ref this.m_Category_5_Accessory_Lock_Icon);
                }
                // Runs after the lock calls because SetLock_CategoryBtn overwrites the button
                // colour, which would otherwise erase the highlight of the selected category.
                this.Refresh_CategoryBtn_Color();
            }
        }

        /// <summary>
        /// Returns false without touching anything until the game data reports ready. Otherwise it
        /// first promotes entries whose rank requirement is met from a negative status to NotHave.
        /// It then looks for the first entry outside a locked category that is unseen (NewNotify
        /// value 0) and not LOCK, turns on the tab badge and returns true. If none is found, it
        /// turns the badge off and returns false.
        /// </summary>
        public bool Check_New()
        {
            if (!this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return false;
            }
            for (int index = 0; index < 0x24; index++)
            {
                // An entry whose m_bEnabled is above the player's rank is skipped, so its status
                // stays as it is until the rank catches up.
                if (this.m_LoadSave.m_S_Rank < GameConstData.dul.m_Const_lstCEOItems[index].m_bEnabled)
                {
                    continue;
                }
                // Any negative status counts as not yet reachable; once the rank allows it, the
                // entry becomes NotHave and so gets a buy button.
                if (-1 >= ((int) this.m_LoadSave.m_vS_CEOItems_Value[index]))
                {
                    this.m_LoadSave.m_vS_CEOItems_Value[index] = eHaveStatus.NotHave;
                }
            }
            // A second full pass, so the promotions above are already in place when the unseen
            // test runs.
            for (int num2 = 0; num2 < 0x24; num2++)
            {
                eGameCEOItemCategory type = GameConstData.dul.m_Const_lstCEOItems[num2].m_bCategory;
                bool flag = false;
                // Uses the category button's lock icon as the lock flag; an entry in a locked
                // category never raises the badge, even when unseen.
                switch (type)
                {
                    case eGameCEOItemCategory.Document:
                    {
                        if (this.m_Category_1_Document_Lock_Icon.active)
                        {
                            flag = true;
                        }
                        break;
                    }
                    case eGameCEOItemCategory.Computer:
                    {
                        if (this.m_Category_2_Computer_Lock_Icon.active)
                        {
                            flag = true;
                        }
                        break;
                    }
                    case eGameCEOItemCategory.Peripheral:
                    {
                        if (this.m_Category_3_Peripheral_Lock_Icon.active)
                        {
                            flag = true;
                        }
                        break;
                    }
                    case eGameCEOItemCategory.Luxury:
                    {
                        if (this.m_Category_4_Luxury_Lock_Icon.active)
                        {
                            flag = true;
                        }
                        break;
                    }
                    case eGameCEOItemCategory.Accessory:
                    {
                        if (this.m_Category_5_Accessory_Lock_Icon.active)
                        {
                            flag = true;
                        }
                        break;
                    }
                }
                if (!flag)
                {
                    // The same unseen-and-not-locked test used for slot badges in Refresh_UI and
                    // SetFocus_Item; the first match ends the scan early.
                    if ((0 == ((int) this.m_LoadSave.m_vS_CEOItems_NewNotify[num2])) && (this.m_LoadSave.m_vS_CEOItems_Value[num2] != eHaveStatus.LOCK))
                    {
                        this.SetTab_New(true);
                        return true;
                    }
                }
            }
            this.SetTab_New(false);
            return false;
        }

        /// <summary>
        /// Resets focus state to "nothing focused" and slot 0, whitens every slot background, and
        /// returns every unlocked category button to the unselected colour. Both the sprite colour
        /// and the UIButtonColor default are set, so hover and press effects return to the new
        /// colour rather than to the old highlight. Locked buttons keep the colour that
        /// SetLock_CategoryBtn gave them.
        /// </summary>
        private void Clear_CategoryBtn()
        {
            this.m_FocusSlot = 0;
            this.m_FocusIndex = -1;
            this.m_SelectedIndex = -1;
            for (int i = 0; i < 15; i++)
            {
                // Assumes all 15 slot objects were found by Item_Init; there is no null check
                // here.
                this.m_Items[i].GetComponent<UISprite>().color = GameCommonStruct.Game_ColorWhite;
            }
            if (!this.m_Category_1_Document_Lock_Icon.active)
            {
                this.m_Category_1_Document_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_abc7e9;
                this.m_Category_1_Document_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_abc7e9;
            }
            if (!this.m_Category_2_Computer_Lock_Icon.active)
            {
                this.m_Category_2_Computer_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_abc7e9;
                this.m_Category_2_Computer_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_abc7e9;
            }
            if (!this.m_Category_3_Peripheral_Lock_Icon.active)
            {
                this.m_Category_3_Peripheral_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_abc7e9;
                this.m_Category_3_Peripheral_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_abc7e9;
            }
            if (!this.m_Category_4_Luxury_Lock_Icon.active)
            {
                this.m_Category_4_Luxury_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_abc7e9;
                this.m_Category_4_Luxury_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_abc7e9;
            }
            if (!this.m_Category_5_Accessory_Lock_Icon.active)
            {
                this.m_Category_5_Accessory_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_abc7e9;
                this.m_Category_5_Accessory_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_abc7e9;
            }
        }

        /// <summary>
        /// When either container is inactive it only sets m_NeedReposition, and Update calls back
        /// here until both are active. Otherwise it resets the item table layout and places the
        /// camera container at its base position, shifted for a tall glow sprite.
        /// </summary>
        public void Container_Reposition()
        {
            if (!this.m_Camera_Container.active || !this.m_ItemContainer.active)
            {
                this.m_NeedReposition = true;
            }
            else
            {
                this.m_NeedReposition = false;
                this.m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
                // Start from the base position each time, so a previous shift is not applied
                // twice.
                this.m_ContainerPos = this.m_ContainerBasePos;
                int num = this.m_BG_Glow.GetComponent<UISprite>().height;
                // Heights up to 1390 leave x unchanged.
                if (num > this.m_MaxGlowHeight)
                {
                    // With height above 1390 the bracket is negative, so x grows. Example: height
                    // 1501 gives (1390 - 1501) / 2 = -111 / 2, which integer division truncates to
                    // -55, so x goes from 1152.294 to 1207.294.
                    this.m_ContainerPos.x -= (this.m_MaxGlowHeight - num) / 2;
                }
                this.m_Camera_Container.transform.localPosition = this.m_ContainerPos;
            }
        }

        /// <summary>
        /// No bounds or null check: slot must be 0 to 14 and already found by Item_Init.
        /// </summary>
        public void Item_Hide(int slot)
        {
            this.m_Items[slot].SetActive(false);
        }

        /// <summary>
        /// Locates the 15 slot objects named "CEO Item 00" to "CEO Item 14" under the item
        /// container, then caches each one's icon, badge, lock, unlock label and not-owned overlay.
        /// Sets m_IsItemInit first, so Refresh_UI runs from then on even if some slots were not
        /// found.
        /// </summary>
        public void Item_Init()
        {
            this.m_IsItemInit = true;
            for (int i = 0; i < 15; i++)
            {
                // The two-digit format must match the Substring(…, 2) parse in OnItem_Press_CEO;
                // slot 7 becomes "CEO Item 07".
                string name = string.Format("CEO Item {0:D2}", i);
                Transform child = this.m_ItemContainer.transform.FindChild(name);
                if (child)
                {
                    this.m_Items[i] = child.gameObject;
                }
            }
            for (int j = 0; j < 15; j++)
            {
                if (null != this.m_Items[j])
                {
                    // Only slots found in the first loop are searched; each expects an
                    // "Item/Contents" path holding all five named parts.
                    GameObject obj3 = this.m_Items[j].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
                    this.m_Item_Icons[j] = obj3.transform.FindChild("UISprite").gameObject;
                    this.m_Item_News[j] = obj3.transform.FindChild("New").gameObject;
                    this.m_Item_Locks[j] = obj3.transform.FindChild("_LOCK_Sprite").gameObject;
                    this.m_Item_UnlockLabels[j] = obj3.transform.FindChild("_Unlock_Level_Label").gameObject;
                    this.m_Item_NotHaves[j] = obj3.transform.FindChild("_NOT HAVE Sprite").gameObject;
                }
            }
        }

        /// <summary>
        /// Same preconditions as Item_Hide.
        /// </summary>
        public void Item_Show(int slot)
        {
            this.m_Items[slot].SetActive(true);
        }

        /// <summary>
        /// Acts only when the selected entry is NotHave. For a Money, HIGH or Diamond cost it
        /// compares the balance with m_lUnitType, and when the balance is short it shows one
        /// insufficient-funds box and returns with nothing changed. On success it charges the
        /// amount, marks the entry Have, redraws the panel and count, recalculates abilities and
        /// saves.
        /// </summary>
        public void OnClick_CEOItem_Buy(GameObject sender)
        {
            if ((0 <= this.m_SelectedIndex) && (0x24 > this.m_SelectedIndex))
            {
                if (eHaveStatus.NotHave == this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex])
                {
                    switch (GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_cCostType)
                    {
                        case eGameCostType.Money:
                        {
                            if (this.m_LoadSave.Get_Money_UIValue() < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType)
                            {
                                // The box is shown only when none is already visible, so repeated
                                // taps do not stack message boxes.
                                if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                                {
                                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
                                }
                                return;
                            }
                            // The cost is passed negated, so the same apply call handles both
                            // gains and charges.
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType, eSpecialPayType.None);
                            break;
                        }
                        case eGameCostType.HIGH:
                        {
                            if (this.m_LoadSave.Get_HIGH_UIValue() < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType)
                            {
                                if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                                {
                                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
                                }
                                return;
                            }
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_HIGH(-GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType, eSpecialPayType.None);
                            break;
                        }
                        case eGameCostType.Diamond:
                        {
                            if (this.m_LoadSave.Get_Diamond_UIValue() < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType)
                            {
                                if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                                {
                                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
                                }
                                return;
                            }
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType, eSpecialPayType.None);
                            break;
                        }
                    }
                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);
                    // The status changes before SetFocus_Item, so the redraw sees Have and hides
                    // the buy button.
                    this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex] = eHaveStatus.Have;
                    this.SetFocus_Item(this.m_FocusSlot);
                    this.Refresh_RecordCounting_UI();
                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Buy_CEOITEM(this.m_SelectedIndex);
                    // SetFocus_Item does not touch the not-owned overlay, so it is hidden here for
                    // the slot just bought.
                    this.m_Item_NotHaves[this.m_FocusSlot].SetActive(false);
                    // Recomputes ability totals from the save data after the new ownership is
                    // recorded; the save follows, so the file holds both the purchase and the
                    // charge.
                    GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Ability_Value(ref this.m_LoadSave);
                    this.m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
                }
            }
        }

        /// <summary>
        /// Acts only on a LOCK entry. When the diamond balance is at least m_lPrice, it charges
        /// that amount, turns the entry into NotHave (so it can now be bought) and marks it seen.
        /// It then redraws the panel, the count and the slot overlays and saves. A short balance
        /// shows one insufficient-diamond box and changes nothing.
        /// </summary>
        public void OnClick_CEOItem_Unlock_Now(GameObject sender)
        {
            if ((0 <= this.m_SelectedIndex) && (0x24 > this.m_SelectedIndex))
            {
                if (eHaveStatus.LOCK == this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex])
                {
                    if (this.m_LoadSave.Get_Diamond_UIValue() >= GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lPrice)
                    {
                        this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lPrice, eSpecialPayType.None);
                        this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.UnLock_Now);
                        this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex] = eHaveStatus.NotHave;
                        // Marked seen here, so unlocking does not itself raise a "new" badge.
                        this.m_LoadSave.m_vS_CEOItems_NewNotify[this.m_SelectedIndex] = eNewNotify.Confirm;
                        // Runs after the status change, so the panel now shows the buy button and
                        // hides the unlock button.
                        this.SetFocus_Item(this.m_FocusSlot);
                        this.Refresh_RecordCounting_UI();
                        this.m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Unlock_CEOITEM(this.m_SelectedIndex);
                        // Refresh_UI is not rerun, so the slot's lock, unlock label, overlay and
                        // icon tint are switched here to match the non-locked look that Refresh_UI
                        // would draw.
                        this.m_Item_NotHaves[this.m_FocusSlot].SetActive(true);
                        this.m_Item_Locks[this.m_FocusSlot].SetActive(false);
                        this.m_Item_UnlockLabels[this.m_FocusSlot].SetActive(false);
                        this.m_Item_Icons[this.m_FocusSlot].GetComponent<UISprite>().color = GameCommonStruct.Game_Color_FFF6DF;
                        this.m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
                        // SetFocus_Item has already shown the values for a non-locked entry; this
                        // repeats it after the save.
                        this.SetVisible_Ability_Value(true);
                    }
                    else
                    {
                        if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                        {
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the pressed slot's name into its slot number and focuses it. Example: "CEO Item
        /// 07" gives "07" and slot 7. The name must carry two digits right after the prefix, or
        /// int.Parse throws.
        /// </summary>
        public void OnItem_Press_CEO(GameObject sender)
        {
            base.GetComponent<Window_Global_Inventory>().OnPress_UIArea();
            this.m_TempString = sender.gameObject.name.Substring("CEO Item ".Length, 2);
            int index = int.Parse(this.m_TempString);
            this.SetFocus_Item(index);
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
            // The scroll hint is hidden once the player has tapped any slot.
            this.m_Scroll_Icon.SetActive(false);
        }

        /// <summary>
        /// The five category handlers differ only in the category and button they pass to
        /// SelectCategory.
        /// </summary>
        public void OnSelectCategory_1_Document(GameObject sender)
        {
            this.SelectCategory(eGameCEOItemCategory.Document, ref this.m_Category_1_Document_Btn);
        }

        public void OnSelectCategory_2_Computer(GameObject sender)
        {
            this.SelectCategory(eGameCEOItemCategory.Computer, ref this.m_Category_2_Computer_Btn);
        }

        public void OnSelectCategory_3_Peripheral(GameObject sender)
        {
            this.SelectCategory(eGameCEOItemCategory.Peripheral, ref this.m_Category_3_Peripheral_Btn);
        }

        public void OnSelectCategory_4_Luxury(GameObject sender)
        {
            this.SelectCategory(eGameCEOItemCategory.Luxury, ref this.m_Category_4_Luxury_Btn);
        }

        public void OnSelectCategory_5_Accessory(GameObject sender)
        {
            this.SelectCategory(eGameCEOItemCategory.Accessory, ref this.m_Category_5_Accessory_Btn);
        }

        /// <summary>
        /// Only paints the selected category's button; the others keep whatever colour
        /// Clear_CategoryBtn or SetLock_CategoryBtn last gave them, so this must run after those.
        /// </summary>
        private void Refresh_CategoryBtn_Color()
        {
            switch (this.m_Category)
            {
                case eGameCEOItemCategory.Document:
                {
                    this.m_Category_1_Document_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_7ccbff;
                    this.m_Category_1_Document_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_7ccbff;
                    return;
                }
                case eGameCEOItemCategory.Computer:
                {
                    this.m_Category_2_Computer_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_7ccbff;
                    this.m_Category_2_Computer_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_7ccbff;
                    return;
                }
                case eGameCEOItemCategory.Peripheral:
                {
                    this.m_Category_3_Peripheral_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_7ccbff;
                    this.m_Category_3_Peripheral_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_7ccbff;
                    return;
                }
                case eGameCEOItemCategory.Luxury:
                {
                    this.m_Category_4_Luxury_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_7ccbff;
                    this.m_Category_4_Luxury_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_7ccbff;
                    return;
                }
                case eGameCEOItemCategory.Accessory:
                {
                    this.m_Category_5_Accessory_Btn.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_7ccbff;
                    this.m_Category_5_Accessory_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.Game_Color_7ccbff;
                    return;
                }
            }
        }

        /// <summary>
        /// Colours the button, turns its collider off while locked so it cannot be clicked, and
        /// shows the lock icon only while locked. That icon's active state is what Check_New and
        /// Clear_CategoryBtn later read as the lock flag.
        /// </summary>
        private void SetLock_CategoryBtn(bool isLock, ref GameObject button, ref GameObject lockIcon)
        {
            if (!isLock)
            {
                button.GetComponent<UISprite>().color = GameCommonStruct.Game_Color_FFFFFF;
            }
            else
            {
                button.GetComponent<UISprite>().color = GameCommonStruct.Game_ColorWhite;
            }
            button.GetComponent<BoxCollider>().enabled = !isLock;
            lockIcon.SetActive(isLock);
        }

        /// <summary>
        /// Redraws the panel for the current slot, so prices and button visibility follow a balance
        /// change; if nothing was focused, slot 0 is focused.
        /// </summary>
        public void Refresh_For_CashStore()
        {
            this.SetFocus_Item(this.m_FocusSlot);
        }

        /// <summary>
        /// Counts the current category's entries that are not NotHave_NotSee as the total, and
        /// those with an integer status of 1 or more as owned. Example: 5 visible entries with 2 of
        /// them at 1 or more gives "2 / 5". With no visible entries the label is hidden instead of
        /// showing "0 / 0". Counting runs from 35 down to 0, which does not change the result.
        /// </summary>
        private void Refresh_RecordCounting_UI()
        {
            int num = 0;
            int num2 = 0;
            for (int i = 0x23; i >= 0; i--)
            {
                if (this.m_Category == GameConstData.dul.m_Const_lstCEOItems[i].m_bCategory)
                {
                    if (eHaveStatus.NotHave_NotSee != this.m_LoadSave.m_vS_CEOItems_Value[i])
                    {
                        num2++;
                        if (1 <= ((int) this.m_LoadSave.m_vS_CEOItems_Value[i]))
                        {
                            num++;
                        }
                    }
                }
            }
            if (num2 == 0)
            {
                this.m_Record_Num_Label.SetActive(false);
            }
            else
            {
                this.m_Record_Num_Label.SetActive(true);
                this.m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", num, num2);
            }
        }

        /// <summary>
        /// Rebuilds the grid for m_Category: hides every slot, then fills slots in catalog order
        /// with each visible entry of that category. Entries after the fifteenth are not shown. It
        /// finishes by refreshing the count, the tab badge and the container position.
        /// </summary>
        private void Refresh_UI()
        {
            if (this.m_IsItemInit)
            {
                for (int i = 0; i < 15; i++)
                {
                    this.Item_Hide(i);
                    // Cleared so a slot left unused does not keep the catalog index from the
                    // previous category.
                    this.m_Item_Indexes[i] = 0;
                    this.m_Items[i].GetComponent<UISprite>().color = GameCommonStruct.Game_ColorWhite;
                }
                // The info panel is hidden because the focused entry may not be in the rebuilt
                // list; Clear_CategoryBtn already reset focus when this is reached through
                // SelectCategory.
                this.m_CEOItem_Info_Panel.SetActive(false);
                int num2 = 0;
                for (int index = 0; index < 0x24; index++)
                {
                    if (this.m_Category == GameConstData.dul.m_Const_lstCEOItems[index].m_bCategory)
                    {
                        if (eHaveStatus.NotHave_NotSee != this.m_LoadSave.m_vS_CEOItems_Value[index])
                        {
                            // The slot counter only advances for shown entries, so the slots fill
                            // without gaps.
                            if (num2 < 15)
                            {
                                this.Item_Show(num2);
                                this.m_Item_Indexes[num2] = index;
                                if (eHaveStatus.LOCK == this.m_LoadSave.m_vS_CEOItems_Value[index])
                                {
                                    // Locked entries get a dark icon, the lock sprite and an
                                    // unlock label with the required level.
                                    this.m_Item_Icons[num2].GetComponent<UISprite>().color = GameCommonStruct.Game_Color_606060;
                                    this.m_Item_Locks[num2].SetActive(true);
                                    this.m_Item_UnlockLabels[num2].SetActive(true);
                                    // When IsPossible_UnlockNow is false, the level is wrapped in
                                    // NGUI colour markup, so the label is drawn yellow.
                                    if (GameCommonStruct.IsPossible_UnlockNow(GameConstData.dul.m_Const_lstCEOItems[index].m_bEnabled, this.m_LoadSave.m_S_Rank))
                                    {
                                        this.m_Item_UnlockLabels[num2].GetComponent<UILabel>().text = string.Format("UNLOCK LEVEL {0}", GameConstData.dul.m_Const_lstCEOItems[index].m_bEnabled);
                                    }
                                    else
                                    {
                                        this.m_Item_UnlockLabels[num2].GetComponent<UILabel>().text = string.Format("[ffff00]UNLOCK LEVEL {0}[-]", GameConstData.dul.m_Const_lstCEOItems[index].m_bEnabled);
                                    }
                                }
                                else
                                {
                                    // For a non-locked entry the not-owned overlay follows NotHave
                                    // only; Have and any other non-LOCK status hide it.
                                    this.m_Item_Icons[num2].GetComponent<UISprite>().color = GameCommonStruct.Game_Color_FFF6DF;
                                    this.m_Item_Locks[num2].SetActive(false);
                                    this.m_Item_UnlockLabels[num2].SetActive(false);
                                    if (eHaveStatus.NotHave == this.m_LoadSave.m_vS_CEOItems_Value[index])
                                    {
                                        this.m_Item_NotHaves[num2].SetActive(true);
                                    }
                                    else
                                    {
                                        this.m_Item_NotHaves[num2].SetActive(false);
                                    }
                                }
                                // Unseen (NewNotify value 0) and not LOCK shows the slot badge,
                                // the same test Check_New uses for the tab badge.
                                if ((0 == ((int) this.m_LoadSave.m_vS_CEOItems_NewNotify[index])) && (this.m_LoadSave.m_vS_CEOItems_Value[index] != eHaveStatus.LOCK))
                                {
                                    this.m_Item_News[num2].SetActive(true);
                                }
                                else
                                {
                                    this.m_Item_News[num2].SetActive(false);
                                }
                                this.m_Item_Icons[num2].GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstCEOItems[index].GetSpriteName(index);
                                num2++;
                            }
                        }
                    }
                }
                this.Refresh_RecordCounting_UI();
                // Runs before Check_Lock in Test_Enable, so here it reads the lock icons as they
                // were last set.
                this.Check_New();
                this.Container_Reposition();
            }
        }

        /// <summary>
        /// Order matters: focus is cleared before the category changes, the grid is rebuilt for the
        /// new category, and the highlight is painted last so Clear_CategoryBtn cannot overwrite
        /// it.
        /// </summary>
        private void SelectCategory(eGameCEOItemCategory category, ref GameObject button)
        {
            base.GetComponent<Window_Global_Inventory>().OnClick_UIArea();
            this.Clear_CategoryBtn();
            this.m_Category = category;
            this.Refresh_UI();
            this.Refresh_CategoryBtn_Color();
        }

        /// <summary>
        /// Focuses a slot and fills the info panel for its catalog entry: title, description, up to
        /// four stat effects, heart bonus, and either the unlock or the buy controls depending on
        /// status. It finally marks the entry seen and refreshes the tab badge. Buy, unlock and
        /// Refresh_For_CashStore all call it to redraw after state changes.
        /// </summary>
        private void SetFocus_Item(int slot)
        {
            // The previous slot loses its highlight and its badge; the badge is not shown again
            // because its entry was marked seen when it was focused.
            if (-1 != this.m_FocusIndex)
            {
                this.m_Items[this.m_FocusSlot].GetComponent<UISprite>().color = GameCommonStruct.Game_ColorWhite;
                this.m_Item_News[this.m_FocusSlot].SetActive(false);
            }
            this.m_Items[slot].GetComponent<UISprite>().color = GameCommonStruct.Game_Color_FFFFFF;
            this.m_FocusSlot = slot;
            // From here on the catalog index, not the slot, selects data; the save keeps it as the
            // last focused entry.
            this.m_SelectedIndex = this.m_FocusIndex = this.m_Item_Indexes[slot];
            this.m_LoadSave.m_S_LastFocus_CEOItems = this.m_SelectedIndex;
            this.m_CEOItem_Info_Panel.SetActive(true);
            this.m_BG_Icon.SetActive(true);
            this.m_Text_Label.SetActive(true);
            this.m_Desc_Label.SetActive(true);
            this.m_New_Sprite.SetActive(true);
            this.m_TempString = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].GetLocalizationKey_Title(this.m_SelectedIndex);
            this.m_Text_Label.GetComponent<Custom_UILocalize>().key = this.m_TempString;
            // The localized text replaces the key in m_TempString through the ref argument before
            // it is written to the label.
            this.m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_TempString);
            this.m_Text_Label.GetComponent<UILabel>().text = this.m_TempString;
            this.m_TempString = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].GetLocalizationKey_Desc(this.m_SelectedIndex);
            this.m_Desc_Label.GetComponent<Custom_UILocalize>().key = this.m_TempString;
            this.m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_TempString);
            // The description goes into the buffer followed by a newline, so any text appended
            // later starts on its own line.
            this.m_StringBuilder.Length = 0;
            this.m_StringBuilder.Append(this.m_TempString);
            this.m_StringBuilder.Append("\n");
            bool flag = false;
            bool flag2 = false;
            // num2 counts how many effect slots have been used so far; each positive stat below
            // takes the next one.
            int num2 = 0;
            this.m_EffectSprite_1.SetActive(false);
            this.m_EffectSprite_2.SetActive(false);
            this.m_EffectSprite_3.SetActive(false);
            this.m_EffectSprite_4.SetActive(false);
            // Stats are checked in a fixed order, each with its own sprite. Example: an entry with
            // only m_wCEO_STAT_Popularity 3 and m_wCEO_STAT_Hemp 5 fills slot 1 with
            // CEO_Ability_Farm "+3" and slot 2 with CEO_Ability_Information "+5", leaving slots 3
            // and 4 hidden.
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Productivity)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Charisma;
                int num3 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Productivity;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num3, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
                        // The n0 format adds thousands separators from the current culture and no
                        // decimals, so 1500 shows as "+1,500" under an English culture.
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num3);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num3);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num3);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num3);
                        break;
                    }
                }
                // Counted even when the switch matched no case, so a fifth positive stat still
                // raises num2 and triggers the check below.
                num2++;
            }
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Popularity)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Farm_management;
                int num4 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Popularity;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num4, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num4);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num4);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num4);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num4);
                        break;
                    }
                }
                num2++;
            }
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Attraction)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Laborator_management;
                int num5 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Attraction;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num5, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num5);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num5);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num5);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num5);
                        break;
                    }
                }
                num2++;
            }
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_workmanship)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Asset_management;
                int num6 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_workmanship;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num6, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num6);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num6);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num6);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num6);
                        break;
                    }
                }
                num2++;
            }
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Hemp)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Information_gathering;
                int num7 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Hemp;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num7, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num7);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num7);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num7);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num7);
                        break;
                    }
                }
                num2++;
            }
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Salesmanship)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Lobbying_activity;
                int num8 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Salesmanship;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num8, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num8);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num8);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num8);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num8);
                        break;
                    }
                }
                num2++;
            }
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Leadership)
            {
                this.m_TempString = UI_Common_String.UI_WI_INVENTORY_CEOITEM_Luck;
                int num9 = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_STAT_Leadership;
                if (flag)
                {
                    if (flag2)
                    {
                        this.m_StringBuilder.Append(", ");
                    }
                    this.m_StringBuilder.Append(string.Format("[00ff00]{0}[-]{1}", num9, this.m_TempString));
                    flag2 = true;
                }
                switch (num2)
                {
                    case 0:
                    {
                        this.m_EffectSprite_1.SetActive(true);
                        this.m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
                        this.m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", num9);
                        break;
                    }
                    case 1:
                    {
                        this.m_EffectSprite_2.SetActive(true);
                        this.m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
                        this.m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", num9);
                        break;
                    }
                    case 2:
                    {
                        this.m_EffectSprite_3.SetActive(true);
                        this.m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
                        this.m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", num9);
                        break;
                    }
                    case 3:
                    {
                        this.m_EffectSprite_4.SetActive(true);
                        this.m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
                        this.m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", num9);
                        break;
                    }
                }
                num2++;
            }
            // Only four effect slots exist; a fifth positive stat gets no slot and instead adds
            // this marker to the description.
            if (4 < num2)
            {
                this.m_StringBuilder.Append(" --- ERROR DATA ---");
            }
            this.m_Desc_Label.GetComponent<UILabel>().text = this.m_StringBuilder.ToString();
            if (0 < GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_HeartGeneration)
            {
                this.m_EffectSprite_MAX_HEART_UP.SetActive(true);
                this.m_EffectLabel_MAX_HEART_UP.GetComponent<UILabel>().text = string.Format("+{0:n0}", GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_wCEO_HeartGeneration);
            }
            else
            {
                this.m_EffectSprite_MAX_HEART_UP.SetActive(false);
            }
            // Locked entries hide their numbers behind the Unknown labels and show the unlock
            // button with its diamond price; the buy button is never shown for them.
            if (eHaveStatus.LOCK == this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex])
            {
                this.SetVisible_Ability_Value(false);
                this.m_Unlock_Now_Btn.SetActive(true);
                this.m_Unlock_Now_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lPrice);
                // A zero price or a rank that fails IsPossible_UnlockNow hides the unlock button
                // again, after its label was already filled.
                if (GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lPrice == 0L)
                {
                    this.m_Unlock_Now_Btn.SetActive(false);
                }
                if (!GameCommonStruct.IsPossible_UnlockNow(GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_bEnabled, this.m_LoadSave.m_S_Rank))
                {
                    this.m_Unlock_Now_Btn.SetActive(false);
                }
                this.m_Buy_Btn.SetActive(false);
            }
            else
            {
                this.SetVisible_Ability_Value(true);
                this.m_Unlock_Now_Btn.SetActive(false);
                // Only an integer status of 0 shows the buy button, with the cost-type icon and
                // m_lUnitType as the price; other non-locked statuses hide it.
                if (0 == ((int) this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex]))
                {
                    this.m_Buy_Btn.SetActive(true);
                    GameCommonStruct.SetSprite_COSTTYPE(GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_cCostType, ref this.m_BuyType_Icon);
                    this.m_StringBuilder.Length = 0;
                    this.m_StringBuilder.Append(string.Format("{0:n0}", GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].m_lUnitType));
                    this.m_BuyValue_Label.GetComponent<UILabel>().text = this.m_StringBuilder.ToString();
                }
                else
                {
                    this.m_Buy_Btn.SetActive(false);
                }
            }
            // Tested before the entry is marked seen just below, so the badge stays up during the
            // first view and goes away at the next focus change.
            if ((0 == ((int) this.m_LoadSave.m_vS_CEOItems_NewNotify[this.m_SelectedIndex])) && (this.m_LoadSave.m_vS_CEOItems_Value[this.m_SelectedIndex] != eHaveStatus.LOCK))
            {
                this.m_Item_News[slot].SetActive(true);
                this.m_New_Sprite.SetActive(true);
            }
            else
            {
                this.m_Item_News[slot].SetActive(false);
                this.m_New_Sprite.SetActive(false);
            }
            // Marks the entry seen, so Check_New below and later rebuilds no longer count it as
            // new.
            this.m_LoadSave.m_vS_CEOItems_NewNotify[this.m_SelectedIndex] = eNewNotify.Confirm;
            this.m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstCEOItems[this.m_SelectedIndex].GetSpriteName(this.m_SelectedIndex);
            this.Check_New();
        }

        public void SetOnOff_ItemCamera(bool isOn)
        {
            this.m_Item_Camera.SetActive(isOn);
            this.m_Item_Camera.GetComponent<Camera>().enabled = isOn;
        }

        /// <summary>
        /// The lock icon and the tab's collider are always set opposite to each other.
        /// </summary>
        public void SetTab_Lock(bool isLock)
        {
            if (isLock)
            {
                this.m_Tab_LockIcon.SetActive(true);
                this.m_Tab.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                this.m_Tab_LockIcon.SetActive(false);
                this.m_Tab.GetComponent<BoxCollider>().enabled = true;
            }
        }

        public void SetTab_New(bool isNew)
        {
            this.m_Tab_New.SetActive(isNew);
        }

        /// <summary>
        /// Each value label and its Unknown counterpart get opposite states, so a slot shows either
        /// the number or the unknown text.
        /// </summary>
        private void SetVisible_Ability_Value(bool isVisible)
        {
            this.m_EffectSprite_1_Value_Label.SetActive(isVisible);
            this.m_EffectSprite_2_Value_Label.SetActive(isVisible);
            this.m_EffectSprite_3_Value_Label.SetActive(isVisible);
            this.m_EffectSprite_4_Value_Label.SetActive(isVisible);
            this.m_EffectSprite_1_Value_Unknown_Label.SetActive(!isVisible);
            this.m_EffectSprite_2_Value_Unknown_Label.SetActive(!isVisible);
            this.m_EffectSprite_3_Value_Unknown_Label.SetActive(!isVisible);
            this.m_EffectSprite_4_Value_Unknown_Label.SetActive(!isVisible);
        }

        /// <summary>
        /// Detaches the atlas from every cached icon and the panel background and drops this
        /// class's reference, so the next Tab_Enable loads it again. It then hides the info panel
        /// and calls the shared memory routine.
        /// </summary>
        public void Tab_Disable()
        {
            for (int i = 0; i < this.m_Item_Icons.Length; i++)
            {
                if (null != this.m_Item_Icons[i])
                {
                    this.m_Item_Icons[i].GetComponent<UISprite>().atlas = null;
                }
            }
            if (null != this.m_BG_Icon)
            {
                this.m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }
            this.m_Atlas = null;
            this.Test_Disable();
            GameCommonStruct.Manage_Memory();
        }

        /// <summary>
        /// Loads the icon atlas from Resources only when none is held and hands it to every cached
        /// icon and the background. If loading fails it returns before Test_Enable, so the grid is
        /// not rebuilt. An atlas that is already held is kept, and only the refresh runs.
        /// </summary>
        public void Tab_Enable()
        {
            if (null == this.m_Atlas)
            {
                this.m_Atlas = Resources.Load("Atlas/UI_InGame_Various_Atlas", typeof(UIAtlas)) as UIAtlas;
                if (null == this.m_Atlas)
                {
                    return;
                }
                // Slots that Item_Init did not find have null icons and are skipped.
                for (int i = 0; i < this.m_Item_Icons.Length; i++)
                {
                    if (null != this.m_Item_Icons[i])
                    {
                        this.m_Item_Icons[i].GetComponent<UISprite>().atlas = this.m_Atlas;
                    }
                }
                if (null != this.m_BG_Icon)
                {
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas;
                }
            }
            this.Test_Enable();
        }

        private void Test_Disable()
        {
            if (this.m_CEOItem_Info_Panel)
            {
                this.m_CEOItem_Info_Panel.SetActive(false);
            }
        }

        /// <summary>
        /// Finds the save object if OnGameInit has not yet done so. It rebuilds only once the game
        /// data is ready and the item container is active, then reapplies the rank locks after the
        /// grid is built.
        /// </summary>
        private void Test_Enable()
        {
            if (null == this.m_LoadSave)
            {
                this.m_LoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if (this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                if (this.m_ItemContainer.active)
                {
                    this.Refresh_UI();
                    this.Check_Lock();
                }
            }
        }

        /// <summary>
        /// Each frame, gives a deferred reposition another chance once the container is active.
        /// </summary>
        private void Update()
        {
            this.Update_Container_Reposition();
        }

        /// <summary>
        /// Calls Container_Reposition only when the item container is active and a reposition is
        /// pending. Container_Reposition still defers when the camera container is inactive, so the
        /// flag stays set until both are active.
        /// </summary>
        private void Update_Container_Reposition()
        {
            if (this.m_ItemContainer.active)
            {
                if (this.m_NeedReposition)
                {
                    this.Container_Reposition();
                }
            }
        }
    }
}
