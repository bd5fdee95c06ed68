/*
 * Drives the weed page of a room inventory window. It lists the filled entries of a 20-entry
 * showcase product store, held in the save-data component, as a packed row of inventory slots, and
 * it fills a detail panel for the slot in focus. OnGameInit must run before anything else, because
 * every other method dereferences the save-data and inventory-common components it caches.
 * Refresh_UI rebuilds the slots and writes each slot's showcase index into the common component's
 * m_vItemIndexX map. SetFocus_Item reads that map back to find which showcase entry to display.
 * Discarding looks the focused entry up in the same map, asks the save data to remove it, and
 * rebuilds through Refresh_UI.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
    /// <summary>
    /// Every public GameObject field below is used as an assigned widget; the methods fetch NGUI
    /// components such as UILabel, UISprite and UIScrollBar from them without checking for null.
    /// </summary>
    public class X_Window_Room_Inventory_Common_Weed_Info : MonoBehaviour
    {
        /// <summary>
        /// Source of the GameLogicData_LoadSave component; it is read only by OnGameInit.
        /// </summary>
        public GameObject m_GAMELOGIC = null;
        /// <summary>
        /// These three cached components stay null until OnGameInit fills them.
        /// </summary>
        GameLogicData_LoadSave m_LoadSave = null;
        X_Window_Room_Inventory m_Inventory = null;
        X_Window_Room_Inventory_Common m_InventoryCommon = null;


        /// <summary>
        /// Scratch string for the name label: it first holds the localization key, then the
        /// localized text written back through a ref argument.
        /// </summary>
        string m_SeedName;


        /// <summary>
        /// Refresh_UI hides both panels and then shows at most one: the no-weed panel when the
        /// showcase is empty, otherwise the info panel through SetFocus_Item.
        /// </summary>
        public GameObject m_Info_Panel = null;
        public GameObject m_Info_Panel_NoWeed = null;
        
    
        public GameObject m_Discard_Btn = null;
        /// <summary>
        /// Shown only for an expired product while the save's rank is below 10.
        /// </summary>
        public GameObject m_Discard_Help_Sprite = null;
        
        /// <summary>
        /// The bar's value is the fraction of shelf life left, from 0 to 1, computed in
        /// SetFocus_Item.
        /// </summary>
        public GameObject m_LeftExpirationDate_Bar = null;
        public GameObject m_LeftExpirationDateValue_Label = null;
        public GameObject m_LeftExpirationDate_LeftGreenBar = null;
        public GameObject m_Expiration_Sprite = null;
        
        /// <summary>
        /// Mirrors the new marker of the focused entry; it reflects the flag as it was before
        /// SetFocus_Item confirms it.
        /// </summary>
        public GameObject m_New = null;
        public GameObject m_Selected_Seed_BG = null;
        public GameObject m_Selected_Seed_Sprite = null;
        public GameObject m_Selected_Seed_Grade_Sprite = null;
        public GameObject m_Selected_Seed_Type_Label = null;
        public GameObject m_Selected_Weed_Sprite = null;
        public GameObject m_Stock_Num_Label = null;
        public GameObject m_Selected_SeedName_Label = null;
        
        /// <summary>
        /// Simple view: the summed effect total, the weed type sprite and the flavor sprite.
        /// </summary>
        public GameObject m_Info1_Simpe_BG = null;
        public GameObject m_Info1_Simpe_OpenDatail = null;
        public GameObject m_Info1_Simpe_BuffTotal_Label = null;
        public GameObject m_Info1_Simpe_Type_Sprite = null;
        public GameObject m_Info1_Simpe_FlavorType_Sprite = null;
        
        
        /// <summary>
        /// Detail view: one label per effect, in the same order as the twelve effect arrays, and
        /// left blank when that effect is zero.
        /// </summary>
        public GameObject m_Info2_Detail_BG = null;
        public GameObject m_Info2_Detail_CloseDetail = null;
        public GameObject m_Info2_Detail_Buff1_Label = null;
        public GameObject m_Info2_Detail_Buff2_Label = null;
        public GameObject m_Info2_Detail_Buff3_Label = null;
        public GameObject m_Info2_Detail_Buff4_Label = null;
        public GameObject m_Info2_Detail_Buff5_Label = null;
        public GameObject m_Info2_Detail_Buff6_Label = null;
        public GameObject m_Info2_Detail_Buff7_Label = null;
        public GameObject m_Info2_Detail_Buff8_Label = null;
        public GameObject m_Info2_Detail_Buff9_Label = null;
        public GameObject m_Info2_Detail_Buff10_Label = null;
        public GameObject m_Info2_Detail_Buff11_Label = null;
        public GameObject m_Info2_Detail_Buff12_Label = null;


        public GameObject m_THC_Label = null;
        public GameObject m_CBD_Label = null;
        public GameObject m_PricePerGram_Label = null;
        public GameObject m_Quality_Label = null;
        


        /// <summary>
        /// Position in the visible slot row, not a showcase index; -1 after a discard tells
        /// Refresh_UI and Refresh_For_CashStore not to refocus.
        /// </summary>
        int m_FocusItemSlot = 0;
        /// <summary>
        /// Reused for the remaining-time bar; only red and green change per focus, while blue and
        /// alpha stay at 1.
        /// </summary>
        Color m_ExpirationColor = new Color(1f, 1f, 1f, 1f);
        /// <summary>
        /// True for the simple view and false for the detail view; set only by the two detail click
        /// handlers.
        /// </summary>
        bool m_bSimpleInfo = true;
        /// <summary>
        /// Set together with m_FocusShowcaseIndex in SetFocus_Item and reset to -1 by
        /// ResetFocusItemInfo.
        /// </summary>
        int m_PrevFocusIndex = -1;
        /// <summary>
        /// Showcase array index of the focused product, from 0 to 19, or -1 when the focused slot
        /// maps to nothing.
        /// </summary>
        int m_FocusShowcaseIndex = -1;



        public X_Window_Room_Inventory_Common_Weed_Info()
        {
        }

        /// <summary>
        /// Re-runs SetFocus_Item on the current slot so the panel picks up changed save data; it
        /// does nothing after a discard has set the slot to -1.
        /// </summary>
        public void Refresh_For_CashStore()
        {
            if(0 > m_FocusItemSlot)
                return;
            SetFocus_Item(m_FocusItemSlot);
        }

        /// <summary>
        /// After this reset, the next Refresh_UI focuses the first slot again.
        /// </summary>
        public void ResetFocusItemInfo()
        {
            m_FocusItemSlot = 0;
            m_PrevFocusIndex = -1;
            m_FocusShowcaseIndex = -1;
        }

        /// <summary>
        /// Highlights one slot and fills the info panel from the showcase entry that the slot maps
        /// to. The panel is activated before any validation, so an out-of-range entry leaves it
        /// visible with whatever it showed last.
        /// </summary>
        public void SetFocus_Item(int itemSlot)
        {
            m_Info_Panel.SetActive(true);
            // Every slot is dimmed first, so exactly the requested slot ends up highlighted.
            for(int i = 0; (int)eGameRoomPropsMaxNum.MaximumNum > i; i++)
            {
                m_InventoryCommon.SetItemColor_UnActivated(i);
            }
            m_InventoryCommon.SetItemColor_Activated(itemSlot);
            m_FocusItemSlot = itemSlot;
            // Refresh_UI writes -1 into the map for slots with no product; the range check below
            // then returns early for them.
            m_PrevFocusIndex = m_FocusShowcaseIndex = m_InventoryCommon.m_vItemIndexX[itemSlot];
            // The bound of 20 matches the showcase arrays, which Refresh_UI and the record counter
            // also loop over with 20.
            if(0 > m_FocusShowcaseIndex || 20 <= m_FocusShowcaseIndex)
                return;


            if(eNewNotify.Not_Confirm == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[m_FocusShowcaseIndex])
            {
                m_New.SetActive(true);
                m_InventoryCommon.m_vItems_NewX[itemSlot].SetActive(true);
            }
            else
            {
                m_New.SetActive(false);
                m_InventoryCommon.m_vItems_NewX[itemSlot].SetActive(false);
            }
            // Focusing a product counts as seeing it, so its new-notify is confirmed in the save
            // data.
            m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[m_FocusShowcaseIndex] = eNewNotify.Confirm;
            

            int seedID = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[m_FocusShowcaseIndex];
            // A negative seed ID marks an empty showcase entry; nothing more is filled for it.
            if(0 > seedID)
            {
                return;
            }
            // The constant seed table is indexed directly by seed ID.
            GameConstData_Seed seed = GameConstData.dul.m_Const_lstSeeds[seedID];
            GameCommonStruct.SetSprite_Seed_BG(seed.Category, ref m_Selected_Seed_BG);
            GameCommonStruct.SetSprite_Seed(seedID, ref m_Selected_Seed_Sprite);
            GameCommonStruct.SetSprite_Seed_Grade((int)m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[m_FocusShowcaseIndex], ref m_Selected_Seed_Grade_Sprite);
            GameCommonStruct.SetString_Seed_Type_Name(seed.Category, ref m_Selected_Seed_Type_Label);
            GameCommonStruct.SetSprite_Weed(seed.ClassificationID, ref m_Selected_Weed_Sprite, ref seed.TextTemperatureColor_1);


            // The key is the seed ID zero-padded to three digits: seed 7 gives "SeedName_007", and
            // 123 gives "SeedName_123".
            m_SeedName = string.Format("SeedName_{0:D3}", seedID);
            // The key is stored on the localize component and then resolved into m_SeedName, which
            // is copied into the label, so the label shows the localized name rather than the key.
            m_Selected_SeedName_Label.GetComponent<Custom_UILocalize>().key = m_SeedName;
            m_Selected_SeedName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_SeedName);
            m_Selected_SeedName_Label.GetComponent<UILabel>().text = m_SeedName;


            // F2 gives two decimals: a rate of 12.5 shows as "12.50%". Quality is printed with the
            // same percent format.
            m_THC_Label.GetComponent<UILabel>().text = string.Format("{0:F2}%", m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[m_FocusShowcaseIndex]);
            m_CBD_Label.GetComponent<UILabel>().text = string.Format("{0:F2}%", m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[m_FocusShowcaseIndex]);
            m_Quality_Label.GetComponent<UILabel>().text = string.Format("{0:F2}%", m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[m_FocusShowcaseIndex]);
            // The price is wrapped in NGUI color markup, so it renders green.
            m_PricePerGram_Label.GetComponent<UILabel>().text = string.Format("[00ff00]{0}[-]", m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[m_FocusShowcaseIndex]);
            m_Stock_Num_Label.GetComponent<UILabel>().text = string.Format("{0} G", m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[m_FocusShowcaseIndex]);
            
            GameCommonStruct.SetSprite_WeedType(seed.WeedType, ref m_Info1_Simpe_Type_Sprite);
            GameCommonStruct.SetSprite_WeedFlavor(m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Flavor[m_FocusShowcaseIndex], ref m_Info1_Simpe_FlavorType_Sprite);
                
            // Sums all twelve effect values for the simple view: effects of 3, 0 and 2, with the
            // rest 0, show as "+5".
            int buffTotal = 0;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[m_FocusShowcaseIndex];
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[m_FocusShowcaseIndex] + buffTotal;
            buffTotal = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[m_FocusShowcaseIndex] + buffTotal;
            m_Info1_Simpe_BuffTotal_Label.GetComponent<UILabel>().text = string.Format("+{0}", buffTotal);
        
            // Zero effects are blanked so the detail view lists only the effects the product has;
            // the other eleven blocks follow the same rule.
            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff1_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff1_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff2_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff2_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff3_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff3_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff4_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff4_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff5_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff5_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff6_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff6_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff7_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff7_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff8_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff8_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff9_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff9_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff10_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff10_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff11_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff11_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[m_FocusShowcaseIndex]);

            if(0 == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[m_FocusShowcaseIndex])
                m_Info2_Detail_Buff12_Label.GetComponent<UILabel>().text = string.Empty;
            else
                m_Info2_Detail_Buff12_Label.GetComponent<UILabel>().text = string.Format("+{0}"
                , m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[m_FocusShowcaseIndex]);

            // Remaining time is shelf life minus stored time, clamped at 0. With a shelf life of
            // 600 and a stored time of 150, 450 are left, the rate is 0.75, and the bar color
            // becomes red 0.25, green 0.75.
            int storeTimeSec = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[m_FocusShowcaseIndex];
            int shelfLifeSec = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[m_FocusShowcaseIndex];
            int leftSec = shelfLifeSec - storeTimeSec;
            if(0 > leftSec)
                leftSec = 0;
            float leftRate = (float)leftSec / (float)shelfLifeSec;
            m_LeftExpirationDate_Bar.GetComponent<UIScrollBar>().value = leftRate;
            m_ExpirationColor.r = 1f - leftRate;
            m_ExpirationColor.g = leftRate;
            m_LeftExpirationDate_LeftGreenBar.GetComponent<UISprite>().color = m_ExpirationColor;


            // Splits the seconds into minutes and seconds: 450 becomes 7:30 and 600 becomes 10:00,
            // so the label reads "7:30 / 10:00"; D2 keeps 65 as 1:05.
            int leftMin = leftSec / 60;
            int leftSecRest = leftSec - (60 * leftMin);

            int shelfMin = shelfLifeSec / 60;
            int shelfSecRest = shelfLifeSec - (60 * shelfMin);

            // At zero remaining time the green fill is hidden, the time turns red and the
            // expiration sprite appears; the help sprite depends on rank.
            if(0 == leftSec)
            {
                m_LeftExpirationDate_LeftGreenBar.SetActive(false);
                m_LeftExpirationDateValue_Label.GetComponent<UILabel>().text
                = string.Format("[ff0000]{0}:{1:D2}[-] / {2}:{3:D2}", leftMin, leftSecRest, shelfMin, shelfSecRest);

                // The discard hint shows only below rank 10.
                if(10 <= m_LoadSave.m_S_Rank)
                    m_Discard_Help_Sprite.SetActive(false);
                else
                    m_Discard_Help_Sprite.SetActive(true);

                m_Expiration_Sprite.SetActive(true);
            }
            else
            {
                m_LeftExpirationDate_LeftGreenBar.SetActive(true);
                m_LeftExpirationDateValue_Label.GetComponent<UILabel>().text
                = string.Format("[ffffff]{0}:{1:D2} / {2}:{3:D2}[-]", leftMin, leftSecRest, shelfMin, shelfSecRest);

                m_Discard_Help_Sprite.SetActive(false);
                m_Expiration_Sprite.SetActive(false);
            }



            // Either branch shows the simple panel and hides the detail panel, so every focus
            // change returns to the simple view; m_bSimpleInfo itself is left unchanged here.
            if(m_bSimpleInfo)
            {
                m_Info1_Simpe_BG.SetActive(true);
                m_Info2_Detail_BG.SetActive(false);
            }
            else
            {
                m_Info1_Simpe_BG.SetActive(true);
                m_Info2_Detail_BG.SetActive(false);
            }

        }

        /// <summary>
        /// Rebuilds the slot row from save data; it returns at once until the common component
        /// reports its items are initialized.
        /// </summary>
        public void Refresh_UI()
        {
            if(false == m_InventoryCommon.m_bInit_Item)
                return;

            // Each slot is hidden, unmapped with -1 and dimmed, so slots beyond the product count
            // stay empty after the rebuild.
            for(int i = 0; (int)eGameRoomPropsMaxNum.MaximumNum > i; i++)
            {
                m_InventoryCommon.Item_Hide(i);

                m_InventoryCommon.m_vItemIndexX[i] = -1;
                m_InventoryCommon.SetItemColor_UnActivated(i);
            }
            m_Info_Panel.SetActive(false);
            m_Info_Panel_NoWeed.SetActive(false);
            
            // With no showcase product, the no-weed panel is shown and the common component's
            // focus state is set before returning, so no slot is focused.
            if(false == m_LoadSave.IsExist_WEED_Showcase())
            {
                m_Info_Panel_NoWeed.SetActive(true);
                m_InventoryCommon.m_CurrentFocus = eX_Window_Room_Inventory_Common_Panel.WEED_NotExist;
                return;
            }

            // Filled entries are packed into consecutive slots, skipping empty ones. If only
            // entries 0 and 3 hold seeds, slot 0 maps to 0 and slot 1 maps to 3.
            int slot = 0;
            bool bNew = false;
            for(int i = 0; 20 > i; i++)
            {
                int seedID = m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i];
                if(0 > seedID)
                    continue;
                GameConstData_Seed seed = GameConstData.dul.m_Const_lstSeeds[seedID];

                m_InventoryCommon.Item_Show(slot);
                m_InventoryCommon.m_vItemIndexX[slot] = i;
                if(eNewNotify.Not_Confirm == m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[i])
                    bNew = true;
                else
                    bNew = false;
                // The new marker follows the entry's notify flag; the lock, not-owned and
                // unlock-level widgets are hidden and the full sprite is shown for a product.
                m_InventoryCommon.m_vItems_NewX[slot].SetActive(bNew);
                m_InventoryCommon.m_vItems_Lock_SpriteX[slot].SetActive(false);
                m_InventoryCommon.m_vItems_Not_Have_SpriteX[slot].SetActive(false);
                m_InventoryCommon.m_vItems_UnLock_Level_LabelX[slot].SetActive(false);
                m_InventoryCommon.m_vItems_1_Full_UISpriteX[slot].SetActive(true);
                m_InventoryCommon.m_vItems_2_Seed_BG_UISpriteX[slot].SetActive(false);
                GameCommonStruct.SetSprite_Weed(seed.ClassificationID, ref m_InventoryCommon.m_vItems_1_Full_UISpriteX[slot], ref seed.TextTemperatureColor_1);

                slot++;
            }

            // The count is redrawn only after the slots are rebuilt.
            Refresh_RecordCounting_UI();

            // Refocuses the remembered slot, which is skipped after a discard set it to -1. If
            // products were removed and the slot now maps to -1, SetFocus_Item shows the panel but
            // returns before filling it.
            if(0 <= m_FocusItemSlot)
            {
                SetFocus_Item(m_FocusItemSlot);
                m_InventoryCommon.Container_Reposition(m_FocusItemSlot);
            }

            // Check_Lock has an empty body.
            Check_Lock();

            m_InventoryCommon.Container_Reposition(0);
        }

        /// <summary>
        /// Writes "filled / capacity" into the common record label. nMax counts loop passes and so
        /// always ends at 20, and nCount counts entries with a non-negative seed ID.
        /// </summary>
        public void Refresh_RecordCounting_UI()
        {
            int nMax = 0;
            int nCount = 0;

            for ( int i = 19; i >= 0; i-- )
            {
                nMax = nMax + 1;
                if(0 <= m_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i])
                    nCount = nCount + 1;
            }
            
            m_InventoryCommon.m_Record_Num_Label.SetActive(true);
            // A full showcase switches to red text with "MAX": 20 filled shows as "20 / 20 MAX",
            // and 7 filled shows as "7 / 20".
            if(20 == nCount)
                m_InventoryCommon.m_Record_Num_Label.GetComponent<UILabel>().text
                = string.Format("[ff0000]{0} / {1} MAX[-]", nCount, nMax);
            else
                m_InventoryCommon.m_Record_Num_Label.GetComponent<UILabel>().text
                = string.Format("{0} / {1}", nCount, nMax);
        }


        /// <summary>
        /// Discards the focused product: it checks the focus index, finds the slot mapped to it,
        /// removes it through the save data, then rebuilds and plays the trash sound.
        /// </summary>
        public void OnClick_Weed_Discard(GameObject go)
        {
            if(0 > m_FocusShowcaseIndex || 20 <= m_FocusShowcaseIndex)
                return;
            int slot = -1;
            // Searches the first 20 slots of the map for the focused showcase index; if none
            // matches, the method returns without changing anything.
            for(int i = 0; 20 > i; i++)
            {
                if(m_FocusShowcaseIndex == m_InventoryCommon.m_vItemIndexX[i])
                {
                    slot = i;
                    break;
                }
            }
            if(0 > slot)
                return;
            // The slot position found above is what gets passed to the removal call.
            m_LoadSave.Remove_WD_Showcase_Product(slot);
            // Clearing the focus slot before Refresh_UI stops it from refocusing, so the info
            // panel stays hidden after the rebuild.
            m_FocusItemSlot = -1;
            
            Refresh_UI();
            
            m_InventoryCommon.c_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Trash);
            m_Info_Panel.SetActive(false);
        }

        /// <summary>
        /// Sets the flag and then tests it, so this handler always shows the detail panel and hides
        /// the simple one.
        /// </summary>
        public void OnClick_Weed_Detail_Info_Open(GameObject go)
        {
            m_bSimpleInfo = false;
            if(m_bSimpleInfo)
            {
                m_Info1_Simpe_BG.SetActive(true);
                m_Info2_Detail_BG.SetActive(false);
            }
            else
            {
                m_Info1_Simpe_BG.SetActive(false);
                m_Info2_Detail_BG.SetActive(true);
            }
        }
 
        /// <summary>
        /// Sets the flag and then tests it, so this handler always returns to the simple panel.
        /// </summary>
        public void OnClick_Weed_Detail_Info_Close(GameObject go)
        {
            m_bSimpleInfo = true;
            if(m_bSimpleInfo)
            {
                m_Info1_Simpe_BG.SetActive(true);
                m_Info2_Detail_BG.SetActive(false);
            }
            else
            {
                m_Info1_Simpe_BG.SetActive(false);
                m_Info2_Detail_BG.SetActive(true);
            }
        }



        public void Check_Lock()
        {
        }
        
        /// <summary>
        /// Caches the three components on first call; later calls keep the cached ones. m_GAMELOGIC
        /// must be assigned before this runs, and the inventory components must be on the same
        /// GameObject.
        /// </summary>
        public void OnGameInit()
        {
            if(null == m_LoadSave)
                m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            if(null == m_Inventory)
                m_Inventory = this.GetComponent<X_Window_Room_Inventory>();
            if(null == m_InventoryCommon)
                m_InventoryCommon = this.GetComponent<X_Window_Room_Inventory_Common>();
        }

        public void OnGameLoaded()
        {
        }

        /// <summary>
        /// The Unity callbacks do no setup; the component references come only from OnGameInit.
        /// </summary>
        void Awake()
        {
        }

        void Start()
        {
        }

        void Update()
        {
        }

    }
}
