/*
 * Shows and acts on the details of one focused light in the room inventory window. When an item is
 * focused, it reads the saved light state and the constant light data to set up the buy, select
 * and unlock-now controls, the name, the stats and the buff breakdown. OnGameInit must run before
 * anything else, because every other method dereferences the save data and the sibling window
 * components it fetches. SetFocus_Item stores the focused slot and its mapped data index, and the
 * click handlers reuse them later. Buy and unlock are passed to the shared common component.
 * Select moves a light into the current cultivation slot, adjusts stock counts and closes the
 * window.
 */
using UnityEngine;
using System;

namespace GameLogic
{
    /// <summary>
    /// LIGHT
    /// </summary>
    public class X_Window_Room_Inventory_Common_Light_Info : MonoBehaviour
    {
        /// <summary>
        /// Object that supplies the GameLogicData_LoadSave and GameOnOffManager components used
        /// here.
        /// </summary>
        public GameObject m_GAMELOGIC = null;
        /// <summary>
        /// Save data, fetched in OnGameInit; SetFocus_Item and OnClick_Light_Select read and write
        /// its light arrays directly.
        /// </summary>
        GameLogicData_LoadSave m_pGameData_LoadSave = null;
        X_Window_Room_Inventory m_pWindowRoomInventory = null;
        /// <summary>
        /// Shared inventory component that holds slot highlighting, list badges, the slot-to-data
        /// index map and the buy, unlock and refresh helpers.
        /// </summary>
        X_Window_Room_Inventory_Common m_pWindowRoomInventoryCommon = null;

        /// <summary>
        /// Scratch string that first holds the localization key and is then overwritten with the
        /// localized light name.
        /// </summary>
        string temp_lang;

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

        public GameObject m_QualityUPRate_Label = null;
        public GameObject m_ReduceCultivationTimeValue_Label = null;

        public GameObject m_Light_Sprite = null;
        public GameObject m_LightName_Label = null;

        public GameObject m_Stock_Num_Label = null;

        /// <summary>
        /// Slot position in the list, not the light data index; Refresh_For_CashStore reapplies
        /// focus using this value.
        /// </summary>
        int m_ItemIndex;

        /// <summary>
        /// When true, the simple buff summary is shown; when false, the detailed breakdown is
        /// shown. The detail open and close handlers toggle it, and every focus reapplies it.
        /// </summary>
        bool m_bBuffInfo_Detail = true;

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

        /// <summary>
        /// -1 means nothing has been focused yet; SetFocus_Item sets both to the mapped light data
        /// index, which indexes the save and const light arrays.
        /// </summary>
        int m_vOld_ItemIndex = -1;
        int m_vOld_DataIndex = -1;


        //------------------------------------------------------------------------------------------
        // CashStore

        public void Refresh_For_CashStore()
        {
            // Rebuilds the whole panel for the current slot, so stock, prices and buttons reflect
            // anything the cash store changed.
            SetFocus_Item(m_ItemIndex);
        }


        //------------------------------------------------------------------------------------------

        public void ResetFocusItemInfo()
        {
            // Returns focus to the first slot and marks the data index as unset, so
            // OnClick_Light_Select rejects clicks until an item is focused again.
            m_ItemIndex = 0;

            m_vOld_ItemIndex = -1;
            m_vOld_DataIndex = -1;
        }

        /// <summary>
        /// Maps the slot through m_vItemIndexX to a light data index, then rebuilds every control
        /// on the panel from save data and GameConstData; index must be a valid position in that
        /// map and in m_vItems_NewX.
        /// </summary>
        public void SetFocus_Item(int index)
        {
            m_Info_Panel.SetActive(true);


            // Clears the highlight from every slot before highlighting the focused one, so only
            // one item appears active.
            for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; i++)
            {
                m_pWindowRoomInventoryCommon.SetItemColor_UnActivated(i);
            }
            m_pWindowRoomInventoryCommon.SetItemColor_Activated(index);


            m_ItemIndex = index;

            // Both old indices receive the mapped data index, not the slot position; for example,
            // if slot 2 maps to light 5, both become 5.
            m_vOld_ItemIndex = m_vOld_DataIndex = m_pWindowRoomInventoryCommon.m_vItemIndexX[index];


            // Records the last viewed light ID in the save data, narrowed to SByte.
            m_pGameData_LoadSave.m_S_WD_Lastest_LightID = (SByte)m_pWindowRoomInventoryCommon.m_vItemIndexX[index];


            // Locked lights set bNew to false, so their new-notify flag stays untouched until they
            // are unlocked.
            bool bNew = true;

            if (m_pGameData_LoadSave.m_vS_WD_LIGHT_Value[m_vOld_DataIndex] == eHaveStatus.LOCK)
            {
                bNew = false;

                m_New.SetActive(false);
            }
            else
            {
                // For an unlocked light, the NEW badge on the panel and on the list item stays
                // visible until the notify state is Confirm.
                if (m_pGameData_LoadSave.m_vS_WD_LIGHT_NewNotify[m_vOld_DataIndex] == eNewNotify.Confirm)
                {
                    m_New.SetActive(false);
                    m_pWindowRoomInventoryCommon.m_vItems_NewX[index].SetActive(false);
                }
                else
                {
                    m_New.SetActive(true);
                    m_pWindowRoomInventoryCommon.m_vItems_NewX[index].SetActive(true);
                }
            }

            if (bNew)
            {
                // Only a notify value of zero is turned into Confirm, so the badge shown on a
                // first view is hidden on the next focus; any other nonzero value is left as it
                // is.
                if (0 != m_pGameData_LoadSave.m_vS_WD_LIGHT_NewNotify[m_vOld_DataIndex])
                {
                }
                else
                {
                    m_pGameData_LoadSave.m_vS_WD_LIGHT_NewNotify[m_vOld_DataIndex] = eNewNotify.Confirm;
                }
            }
            else
            {
            }


            // Constant data is indexed by the same data index as the save arrays.
            GameConstData_Props constData = GameConstData.dul.m_Const_lstProps_Light[m_vOld_DataIndex];


            // The lock icon defaults to shown and the full label to hidden before the common
            // helper sets the stock label and buy controls; the before and after counts are equal
            // because nothing is bought here.
            m_Buy_Lock_Icon_Sprite.SetActive(true);
            m_Buy_Lock_Full_Label.SetActive(false);

            int nLightCount_Before = m_pGameData_LoadSave.m_vS_WD_LIGHT_HaveNum[m_vOld_DataIndex];
            int nLightCount_After = nLightCount_Before;
            m_pWindowRoomInventoryCommon.Props_Common_Refresh_HaveNum_BuyBtn(eGameRoomPropsType.Light, nLightCount_Before, nLightCount_After, m_pGameData_LoadSave.m_vS_WD_LIGHT_Value[m_vOld_DataIndex], ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite);

            // The buy hint appears only for light 0 while none are owned.
            if (0 == m_vOld_DataIndex && 0 == nLightCount_After)
            {
                m_Buy_Help_Sprite.SetActive(true);
            }
            else
            {
                m_Buy_Help_Sprite.SetActive(false);
            }


            // The price depends on the costs. If both costs are zero, the light is free with the
            // HIGH cost type. If LockCost is zero, UnlockCost is shown as HIGH. Otherwise LockCost
            // is shown as Diamond. For example, LockCost 0 and UnlockCost 1500 shows "1,500" with
            // the culture's group separator.
            if (0 == constData.LockCost && 0 == constData.UnlockCost)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (FREE)");
            }
            else if (0 == constData.LockCost)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", constData.UnlockCost);
            }
            else
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Buy_CostType_Sprite);
                m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", constData.LockCost);
            }


            // The select button appears only in Light_Select mode, and it is hidden again when
            // none of this light are owned.
            if (m_pGameData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Light_Select)
            {
                m_Select_Btn.SetActive(true);

                if (0 >= m_pGameData_LoadSave.m_vS_WD_LIGHT_HaveNum[m_vOld_DataIndex])
                {
                    m_Select_Btn.SetActive(false);
                }

                // The select hint disappears once the rank reaches 3.
                if (3u <= m_pGameData_LoadSave.m_S_Rank)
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


            // Unlock-now is hidden by default and shown only for locked lights whose GradeLimit
            // passes IsPossible_UnlockNow at the current rank; its price is DestoryCost.
            m_UnlockNow_Btn.SetActive(false);

            GameCommonStruct.SetSprite_Light(m_vOld_DataIndex, ref m_Light_Sprite);

            if (m_pGameData_LoadSave.m_vS_WD_LIGHT_Value[m_vOld_DataIndex] == eHaveStatus.LOCK)
            {
                m_Light_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;

                if (GameCommonStruct.IsPossible_UnlockNow(constData.GradeLimit, m_pGameData_LoadSave.m_S_Rank))
                {
                    m_UnlockNow_Btn.SetActive(true);
                    m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", constData.DestoryCost);
                }
            }
            else
            {
                m_Light_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
            }



            // The key is built from the data index padded to two digits, so 7 gives
            // Room_LightName_07; GetLocalizeString replaces temp_lang through ref with the
            // localized text.
            temp_lang = string.Format("Room_LightName_{0:D2}", m_vOld_DataIndex);

            m_LightName_Label.GetComponent<Custom_UILocalize>().key = temp_lang;
            m_LightName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref temp_lang);

            m_LightName_Label.GetComponent<UILabel>().text = temp_lang;


            // Locked lights hide their stats behind "?" placeholders.
            if (m_pGameData_LoadSave.m_vS_WD_LIGHT_Value[m_vOld_DataIndex] == eHaveStatus.LOCK)
            {
                m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲?%");
                m_ReduceCultivationTimeValue_Label.GetComponent<UILabel>().text = string.Format("?");
            }
            else
            {
                // Condition is shown with two decimals, so 12.5 becomes "▲12.50%"; PS_Wee_Yield is
                // rounded to a whole number.
                m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲{0:F2}%", constData.Condition);
                m_ReduceCultivationTimeValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}%", constData.PS_Wee_Yield);
            }


            // Applies the simple or detail view according to the stored toggle.
            if (m_bBuffInfo_Detail)
            {
                m_BuffInfo_Simple_BG.SetActive(true);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(true);
            }

            // m_UnlockNow_Btn was set earlier in this call, so an unlock-now offer hides both buff
            // views and overrides the toggle.
            if (m_UnlockNow_Btn.activeSelf)
            {
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(false);
            }


            // Sums all twelve bonus fields, including Type and Master_Lv_Choose. For example,
            // Master_Lv_0 = 2, Master_Lv_3 = 1 and the rest zero gives "+3" in the simple label,
            // "+2" and "+1" in detail labels 1 and 4, and empty text in the others. A sum of zero
            // hides both views whatever the toggle says.
            int nSum = 0;
            nSum += constData.Master_Lv_0;
            nSum += constData.Master_Lv_1;
            nSum += constData.Master_Lv_2;
            nSum += constData.Master_Lv_3;
            nSum += constData.Master_Lv_4;
            nSum += constData.Master_Lv_5;
            nSum += constData.Master_Lv_6;
            nSum += constData.Master_Lv_7;
            nSum += constData.Master_Lv_8;
            nSum += constData.Master_Lv_9;
            nSum += constData.Type;
            nSum += constData.Master_Lv_Choose;
            if (0 == nSum)
            {
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                m_BuffInfo_Simple_Label.GetComponent<UILabel>().text = string.Format("+{0}", nSum);


                // Each detail label is paired with one field in order; a zero value blanks the
                // label so text from a previously focused light does not remain.
                if (0 == constData.Master_Lv_0)
                {
                    m_BuffInfo_Detail_1_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_1_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_0);
                }

                if (0 == constData.Master_Lv_1)
                {
                    m_BuffInfo_Detail_2_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_2_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_1);
                }

                if (0 == constData.Master_Lv_2)
                {
                    m_BuffInfo_Detail_3_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_3_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_2);
                }

                if (0 == constData.Master_Lv_3)
                {
                    m_BuffInfo_Detail_4_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_4_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_3);
                }

                if (0 == constData.Master_Lv_4)
                {
                    m_BuffInfo_Detail_5_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_5_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_4);
                }

                if (0 == constData.Master_Lv_5)
                {
                    m_BuffInfo_Detail_6_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_6_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_5);
                }

                if (0 == constData.Master_Lv_6)
                {
                    m_BuffInfo_Detail_7_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_7_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_6);
                }

                if (0 == constData.Master_Lv_7)
                {
                    m_BuffInfo_Detail_8_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_8_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_7);
                }

                if (0 == constData.Master_Lv_8)
                {
                    m_BuffInfo_Detail_9_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_9_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_8);
                }

                if (0 == constData.Master_Lv_9)
                {
                    m_BuffInfo_Detail_10_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_10_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_9);
                }

                // Detail label 11 takes the Type field and label 12 takes Master_Lv_Choose,
                // following the ten level fields.
                if (0 == constData.Type)
                {
                    m_BuffInfo_Detail_11_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_11_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Type);
                }

                if (0 == constData.Master_Lv_Choose)
                {
                    m_BuffInfo_Detail_12_Label.GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    m_BuffInfo_Detail_12_Label.GetComponent<UILabel>().text = string.Format("+{0}", constData.Master_Lv_Choose);
                }
            }
        }

        /// <summary>
        /// Lets the common component refresh the panel for lights, then calls Check_Lock, whose
        /// body is empty.
        /// </summary>
        public void Refresh_UI()
        {
            m_pWindowRoomInventoryCommon.Props_Common_Refresh_UI(eGameRoomPropsType.Light, ref m_Info_Panel);


            Check_Lock();
        }


        //------------------------------------------------------------------------------------------

        public void OnClick_Light_Unlock(GameObject param)
        {
            // The common component performs the unlock and updates the sprite, stock, buy and lock
            // controls and unlock-now button passed by ref.
            m_pWindowRoomInventoryCommon.Props_Common_Click_Unlock(eGameRoomPropsType.Light, ref m_Light_Sprite, m_vOld_DataIndex, ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_UnlockNow_Btn);


            // Sets the simple view according to whether unlock-now is still offered; SetFocus_Item
            // below recomputes both views afterwards.
            if (m_UnlockNow_Btn.activeSelf)
            {
                m_BuffInfo_Simple_BG.SetActive(false);
            }
            else
            {
                m_BuffInfo_Simple_BG.SetActive(true);
            }


            // Rebuilds the panel, passing m_vOld_DataIndex, which SetFocus_Item treats as a slot
            // position and maps through m_vItemIndexX.
            SetFocus_Item(m_vOld_DataIndex);
        }

        /// <summary>
        /// Hides the buy hint on click; the common component handles the purchase and updates
        /// stock, the buy and lock controls and the select button.
        /// </summary>
        public void OnClick_Light_Buy(GameObject param)
        {
            m_Buy_Help_Sprite.SetActive(false);


            m_pWindowRoomInventoryCommon.Props_Common_Click_Buy(eGameRoomPropsType.Light, m_vOld_DataIndex, ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_Select_Btn);
        }

        public void OnClick_Light_Select(GameObject param)
        {
            // The data index must be 0 to 9; -1, meaning nothing is focused, returns without
            // effect.
            if (0 > m_vOld_DataIndex || 10 <= m_vOld_DataIndex)
            {
                return;
            }

            // At least one of the chosen light must be owned, because one is consumed below.
            if (0 >= m_pGameData_LoadSave.m_vS_WD_LIGHT_HaveNum[m_vOld_DataIndex])
            {
                return;
            }


            // The target cultivation slot comes from the save data; a negative value means no slot
            // is selected.
            int cultivating_slotID = m_pGameData_LoadSave.m_Current_Selected_Cultivation_SlotID;

            if (0 > cultivating_slotID)
            {
                return;
            }


            // If the slot already holds a light (ID 0 or above) with no use time, that light goes
            // back to stock before it is replaced; a light with use time above zero is not
            // refunded. For example, a slot holding unused light 2 that gets light 4 ends with
            // light 2 count +1 and light 4 count −1.
            if (0 <= m_pGameData_LoadSave.m_vS_WD_ALLOC___Cultivation_LightID[cultivating_slotID] && 0 >= m_pGameData_LoadSave.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[cultivating_slotID])
            {
                int nidx = m_pGameData_LoadSave.m_vS_WD_ALLOC___Cultivation_LightID[cultivating_slotID];

                m_pGameData_LoadSave.m_vS_WD_LIGHT_HaveNum[nidx]++;
            }



            GameConstData_Props dataConst = GameConstData.dul.m_Const_lstProps_Light[m_vOld_DataIndex];


            // Puts the light in the slot, restarts its use time at zero and takes one from stock.
            m_pGameData_LoadSave.m_vS_WD_ALLOC___Cultivation_LightID[cultivating_slotID] = (SByte)m_vOld_DataIndex;
            m_pGameData_LoadSave.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[cultivating_slotID] = 0;
            m_pGameData_LoadSave.m_vS_WD_LIGHT_HaveNum[m_vOld_DataIndex]--;


            // Redraws the slot and its control panel so the new light shows at once.
            m_pWindowRoomInventoryCommon.c_Room_Cultivation.RefreshUI_Slot(cultivating_slotID);
            m_pWindowRoomInventoryCommon.c_Room_Cultivation.RefreshUI_Slot_Control_Panel(cultivating_slotID);


            m_Select_Btn.SetActive(false);


            // Notifies the manager with the type, slot and light, then closes the inventory
            // window.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props(eGameRoomPropsType.Light, cultivating_slotID, m_vOld_DataIndex);


            m_pWindowRoomInventory.OnClick_CLOSE(null);
        }

        /// <summary>
        /// Setting the flag to false switches to the detailed buff breakdown; the flag persists for
        /// later focuses.
        /// </summary>
        public void OnClick_Light_Detail_Info_Open(GameObject param)
        {
            m_bBuffInfo_Detail = false;

            if (m_bBuffInfo_Detail)
            {
                m_BuffInfo_Simple_BG.SetActive(true);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(true);
            }
        }

        /// <summary>
        /// Setting the flag to true switches back to the simple summary; the flag persists for
        /// later focuses.
        /// </summary>
        public void OnClick_Light_Detail_Info_Close(GameObject param)
        {
            m_bBuffInfo_Detail = true;

            if (m_bBuffInfo_Detail)
            {
                m_BuffInfo_Simple_BG.SetActive(true);
                m_BuffInfo_Detail_BG.SetActive(false);
            }
            else
            {
                m_BuffInfo_Simple_BG.SetActive(false);
                m_BuffInfo_Detail_BG.SetActive(true);
            }
        }


        //------------------------------------------------------------------------------------------

        public void Check_Lock()
        {
            // DUMMY
        }


        //------------------------------------------------------------------------------------------

        public void OnGameInit()
        {
            // Each reference is fetched only while null, so repeated calls keep the existing
            // references. The save data comes from m_GAMELOGIC, and both window components come
            // from this same GameObject.
            if (null == m_pGameData_LoadSave)
            {
                m_pGameData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if (null == m_pWindowRoomInventory)
            {
                m_pWindowRoomInventory = GetComponent<X_Window_Room_Inventory>();
            }

            if (null == m_pWindowRoomInventoryCommon)
            {
                m_pWindowRoomInventoryCommon = GetComponent<X_Window_Room_Inventory_Common>();
            }
        }


        //------------------------------------------------------------------------------------------

        public void OnGameLoaded()
        {
        }


        /// <summary>
        /// The Unity lifecycle methods are empty; setup happens only in OnGameInit.
        /// </summary>
        void Awake()
        {
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
