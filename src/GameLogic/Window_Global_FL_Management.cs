/*
 * Drives one paging panel that shows one of nine farm or lab facility entries, chosen by
 * m_FL_Type, and lets the player buy, upgrade and staff it. The focused index lives in the shared
 * save object m_DATA, and Set_FL is the hub: it stores that index, then runs the Refresh_UI_*
 * methods, which read the entry's level, worker count and notify flag from m_DATA and its costs,
 * texts and sprite names from the GameConstData.dul tables. The click handlers charge currency and
 * heart through GameOnOffManager, change m_DATA, recompute totals with
 * Calculate_Facility_Value_Farm and then re-render. Update animates the panel on two timers: it
 * swaps a random worker sprite every half second and advances a two-sided conversation every five
 * seconds. OnGameInit or Set_Atlas must run before the first render so that every cached reference
 * exists.
 */
using System.Text;

using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Expects a Window_Global_Farm_Lab on the same GameObject, and GameLogicData_LoadSave,
    /// GameOnOffManager and GameLogicData components on m_GAMELOGIC. The public GameObject widget
    /// fields are never assigned in this class, so they must be set from outside, such as in the
    /// Inspector.
    /// </summary>
    public class Window_Global_FL_Management : MonoBehaviour
    {
        /// <summary>
        /// Chooses which parallel set of m_DATA arrays and const tables every method reads: Farm
        /// uses the GlobalFarm ones and Lab uses the GlobalLab ones. With any other value, the
        /// type-specific branches are skipped.
        /// </summary>
        public eGame_FL_Type m_FL_Type;

        /// <summary>
        /// Source of the save data, the on/off manager and the GameLogicData lookups. It must be
        /// assigned before Awake runs, because Awake calls GetComponent on it.
        /// </summary>
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Cached save state holding per-entry levels, worker counts, notify flags, focus indices
        /// and currency balances. It is resolved lazily in Awake, OnGameInit and Set_Atlas.
        /// </summary>
        private GameLogicData_LoadSave m_DATA;

        /// <summary>
        /// Used to spend currencies and heart, to open message boxes and to raise or hide help
        /// tips.
        /// </summary>
        private GameOnOffManager m_ONOFF;

        /// <summary>
        /// First entry of the const total-calculation table. Only Set_Atlas and OnGameInit assign
        /// it, and Refresh_UI_WorkerHire calls IsInsufficient_Leaf on it. One of those two methods
        /// must therefore run before any Set_FL that reaches the hire-button branch.
        /// </summary>
        private GameConstData_Calculate_Total m_Calculate_Total;

        /// <summary>
        /// Sibling component that supplies the atlas Set_Atlas gives to the background sprite.
        /// </summary>
        private Window_Global_Farm_Lab m_Window_Global_Farm_Lab;

        /// <summary>
        /// Badge on the tab, switched by SetTab_New from the result of Check_New.
        /// </summary>
        public GameObject m_Tab_New;

        public GameObject m_Content_Root;

        public GameObject m_FL_Root;
        
        /// <summary>
        /// Paging arrows, shown or hidden by Refresh_UI_PrevNext according to the index and to
        /// whether the neighbouring entry is revealed.
        /// </summary>
        public GameObject m_Next;

        public GameObject m_Prev;

        /// <summary>
        /// Buy button group, shown only while the focused entry's level is 0. Its icon and money
        /// label show the slot-0 cost.
        /// </summary>
        public GameObject m_Buy;

        public GameObject m_Buy_Icon;

        public GameObject m_Buy_Label;

        public GameObject m_Buy_Money_Label;

        public GameObject m_Lock;

        public GameObject m_FL_BG;

        /// <summary>
        /// Left and right speech labels. Update_Conversation shows at most one of them per tick and
        /// hides both while the eighth worker sprite is inactive.
        /// </summary>
        public GameObject m_FL_Conversation_L_Label;

        public GameObject m_FL_Conversation_R_Label;

        public GameObject m_FL_Lv_Label;

        public GameObject m_FL_Title_Label;
        
        /// <summary>
        /// Parent of the worker count label. It is shown whenever the entry is owned (level 1 or
        /// more) and hidden while the buy button is up.
        /// </summary>
        public GameObject m_FL_Workers_Value;

        public GameObject m_FL_Workers_Value_Label;

        /// <summary>
        /// First of eight worker sprites. Refresh_UI_WorkerHire shows a number of them proportional
        /// to the workers hired, in eighths of the maximum. Update_Worker repaints one of them at
        /// random every half second. Whether m_FL_Sprite_8 is active also gates the conversation.
        /// </summary>
        public GameObject m_FL_Sprite_1;

        public GameObject m_FL_Sprite_2;

        public GameObject m_FL_Sprite_3;

        public GameObject m_FL_Sprite_4;

        public GameObject m_FL_Sprite_5;

        public GameObject m_FL_Sprite_6;

        public GameObject m_FL_Sprite_7;

        public GameObject m_FL_Sprite_8;

        /// <summary>
        /// Hire button group, shown only for an owned entry whose worker count is below the table
        /// maximum for its level.
        /// </summary>
        public GameObject m_FL_Worker_Buy;

        public GameObject m_FL_Worker_Buy_Icon;

        public GameObject m_FL_Worker_Buy_Money_Label;
        
        public GameObject m_FL_Worker_Buy_Heart_Label;

        /// <summary>
        /// Upgrade button group, shown for levels 1 to 8. At level 9, m_FL_Upgrade_Accomplished
        /// replaces it.
        /// </summary>
        public GameObject m_FL_Upgrade;

        public GameObject m_FL_Upgrade_Icon;

        public GameObject m_FL_Upgrade_Money_Label;

        public GameObject m_FL_Upgrade_Heart_Label;

        public GameObject m_FL_Upgrade_Accomplished;

        /// <summary>
        /// NEW marker for the focused entry, lit while that entry's notify flag is Not_Confirm.
        /// </summary>
        public GameObject m_New;

        public GameObject m_Desc_Info_Label;

        /// <summary>
        /// Output panel, shown only for owned entries; its text is built in
        /// Refresh_UI_MaintenanceOutput.
        /// </summary>
        public GameObject m_Output;

        public GameObject m_Output_Value_Label;

        /// <summary>
        /// Icons shown on the upgrade and hire buttons when expert item 7 (farm) or 8 (lab) has a
        /// value of 1 or more. In that case the click handlers halve the money cost when they
        /// charge it.
        /// </summary>
        public GameObject m_FL_Upgrade_Discount;

        public GameObject m_FL_Hire_Discount;

        /// <summary>
        /// Scratch string shared by the refresh and update methods for localization keys and sprite
        /// names. Each use writes it before reading it, and GetLocalizeString overwrites it in
        /// place through ref.
        /// </summary>
        private string m_strBuffer;

        /// <summary>
        /// Name of frame 0 for the worker variant chosen in Update_Worker, that is, the chosen
        /// prefix followed by "0".
        /// </summary>
        private string m_Sprite;
        
        /// <summary>
        /// Position in the entry's conversation list. Update_Conversation advances it by one per
        /// tick and wraps it to 0 when it reaches the table's m_FacilityConversation_Max. Set_FL
        /// resets it to 0.
        /// </summary>
        private int m_nTalkIndex;

        /// <summary>
        /// Side that spoke last. None makes the next line pick a random side; after that, the sides
        /// alternate.
        /// </summary>
        private eGameFacilityConversation_Target m_eTargetSide;

        /// <summary>
        /// Reused builder for cost and output texts, cleared by setting Length to 0 before each
        /// use.
        /// </summary>
        private StringBuilder m_sbValue = new StringBuilder();

        /// <summary>
        /// Seconds accumulated since the last conversation step. Update resets it to 0 when it
        /// passes 5 seconds.
        /// </summary>
        private float m_Conversation_UpdateTime;

        /// <summary>
        /// Seconds accumulated since the last worker swap. Update resets it to 0 when it passes 0.5
        /// seconds.
        /// </summary>
        private float m_Worker_UpdateTime;

        /// <summary>
        /// Attaches the atlas from Window_Global_Farm_Lab to the background and starts all eight
        /// worker animations. It first resolves the same cached references as OnGameInit, so it can
        /// run before that method.
        /// </summary>
        public void Set_Atlas()
        {
            if (null == m_DATA) { m_DATA = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_ONOFF) { m_ONOFF = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
            if (m_Calculate_Total == null) { m_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[0]; }
            if (null == m_Window_Global_Farm_Lab) { m_Window_Global_Farm_Lab = GetComponent<Window_Global_Farm_Lab>(); }

            m_FL_BG.GetComponent<UISprite>().atlas = m_Window_Global_Farm_Lab.m_Atlas;

            m_FL_Sprite_1.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_2.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_3.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_4.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_5.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_6.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_7.GetComponent<UISpriteAnimation>().enabled = true;
            m_FL_Sprite_8.GetComponent<UISpriteAnimation>().enabled = true;
        }

        /// <summary>
        /// Detaches the background atlas and stops the eight worker animations. The sprite names
        /// and animation prefixes set earlier are left in place, and Set_Atlas reattaches the atlas
        /// from the same sibling component.
        /// </summary>
        public void Release_Atlas()
        {
            m_FL_BG.GetComponent<UISprite>().atlas = null;

            m_FL_Sprite_1.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_2.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_3.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_4.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_5.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_6.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_7.GetComponent<UISpriteAnimation>().enabled = false;
            m_FL_Sprite_8.GetComponent<UISpriteAnimation>().enabled = false;
        }

        /// <summary>
        /// Re-renders the entry already stored as the focus for this panel's type. It needs a valid
        /// focus index in m_DATA, which OnGameLoaded provides by pointing at the highest owned
        /// entry.
        /// </summary>
        public void SetFocus_FL()
        {
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                Set_FL(m_DATA.m_nCurrent_FocusIndex_GlobalFarm);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                Set_FL(m_DATA.m_nCurrent_FocusIndex_GlobalLab);
            }
        }

        public void SetTab_New(bool bSwitch)
        {
            m_Tab_New.SetActive(bSwitch);
        }

        /// <summary>
        /// Jumps the panel to a given entry. Indices outside 0 to 8 are ignored, so Set_FL is never
        /// asked for an entry past the nine.
        /// </summary>
        public void AddNewFL(int index)
        {
            if (0 > index) { return; }
            if (9 <= index) { return; }

            Set_FL(index);
        }

        /// <summary>
        /// Re-renders the focused entry without changing the focus. A stored focus of -1 is treated
        /// as no selection, and nothing is drawn.
        /// </summary>
        public void Refresh_For_CashStore()
        {
            int current_Focus_Index = 0;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
            }
            if (-1 == current_Focus_Index) { return; }

            Set_FL(current_Focus_Index);
        }

        /// <summary>
        /// Writes the localized title and description of the given entry. Each text goes through
        /// the same three steps: fetch the key from the const table, store it on the label's
        /// Custom_UILocalize, then resolve it into m_strBuffer and copy the result into the
        /// UILabel.
        /// </summary>
        private void Refresh_UI_TitleDescWorkerName(int index)
        {
            int lv_Index = 0;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalFarm_Value[index];
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalLab_Value[index];
            }
            // Clamped to 1 so that an unowned entry (level 0) is treated as level 1.
            if (0 >= lv_Index) { lv_Index = 1; }

            // 제목
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalFarm[index].GetLocalizationKey_Title(index);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalLab[index].GetLocalizationKey_Title(index);
            }
            // The key is stored before GetLocalizeString overwrites m_strBuffer with the resolved
            // text. Swapping these lines would store the translated text as the key.
            m_FL_Title_Label.GetComponent<Custom_UILocalize>().key = m_strBuffer;
            m_FL_Title_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strBuffer);
            m_FL_Title_Label.GetComponent<UILabel>().text = m_strBuffer;

            // 설명
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalFarm[index].GetLocalizationKey_Desc(index);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalLab[index].GetLocalizationKey_Desc(index);
            }
            m_Desc_Info_Label.GetComponent<Custom_UILocalize>().key = m_strBuffer;
            m_Desc_Info_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strBuffer);
            m_Desc_Info_Label.GetComponent<UILabel>().text = m_strBuffer;
        }

        /// <summary>
        /// Sets the background sprite and points all eight worker sprites at frame 0 of the idle
        /// set. It then gives their animations the matching prefix so they cycle through that set.
        /// Example: a worker base name W gives the sprite "W_I_0" and the prefix "W_I_".
        /// </summary>
        private void Refresh_UI_BGWorker_Sprite(int index)
        {
            // 배경
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_FL_BG.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_GlobalFarm[index].GetSpriteName_BG(index);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_FL_BG.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_GlobalLab[index].GetSpriteName_BG(index);
            }

            // 워커 원화.
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                // Appending the int 0 converts it to "0", which gives the name of the first idle
                // frame.
                m_strBuffer = GameConstData.dul.m_Const_GlobalFarm[index].GetSpriteName_Worker(index) + "_I_" + 0;
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalLab[index].GetSpriteName_Worker(index) + "_I_" + 0;
            }
            m_FL_Sprite_1.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_2.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_3.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_4.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_5.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_6.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_7.GetComponent<UISprite>().spriteName = m_strBuffer;
            m_FL_Sprite_8.GetComponent<UISprite>().spriteName = m_strBuffer;

            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalFarm[index].GetSpriteName_Worker(index) + "_I_";
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalLab[index].GetSpriteName_Worker(index) + "_I_";
            }
            m_FL_Sprite_1.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_2.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_3.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_4.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_5.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_6.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_7.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
            m_FL_Sprite_8.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
        }

        /// <summary>
        /// Shows the level text and switches between the buy, upgrade and finished states. The
        /// stored status, cast to int, is the level: 0 means not yet bought, 1 to 9 are owned
        /// levels, and 9 is the cap. Values below 1 display as "LV.1".
        /// </summary>
        private void Refresh_UI_BuyUpgradeLv(int index)
        {
            int lv_Index = 0;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalFarm_Value[index];
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalLab_Value[index];
            }

            // Level 9 adds a second line reading MAX in green; [00ff00] and [-] are the label's
            // colour markup.
            if (9 == lv_Index)  // Max Level
            {
                m_FL_Lv_Label.GetComponent<UILabel>().text = string.Format("LV.{0}\n[00ff00]MAX[-]", lv_Index);
            }
            else if (0 < lv_Index)
            {
                m_FL_Lv_Label.GetComponent<UILabel>().text = string.Format("LV.{0}", lv_Index);
            }
            else
            {
                m_FL_Lv_Label.GetComponent<UILabel>().text = string.Format("LV.1");
            }

            // An unowned entry shows the buy price from slot 0 of the cost tables and hides every
            // owned-only widget.
            if (0 == lv_Index)  // 구입
            {
                eGameCostType costType = eGameCostType.None;
                long costValue = 0;
                if (eGame_FL_Type.Farm == m_FL_Type)
                {
                    costType = GameConstData.dul.m_Const_GlobalFarm[index].m_cCost_Type[0];
                    costValue = GameConstData.dul.m_Const_GlobalFarm[index].m_lCost_Money[0];
                }
                else if (eGame_FL_Type.Lab == m_FL_Type)
                {
                    costType = GameConstData.dul.m_Const_GlobalLab[index].m_cCost_Type[0];
                    costValue = GameConstData.dul.m_Const_GlobalLab[index].m_lCost_Money[0];
                }
                // Buy
                GameCommonStruct.SetSprite_COSTTYPE(costType, ref m_Buy_Icon);
                // {0:n0} groups thousands and shows no decimals, so 1500000 shows as "1,500,000"
                // in a culture that groups with commas.
                m_Buy_Money_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", costValue);

                m_Buy.SetActive(true);
                m_FL_Workers_Value.SetActive(false);
                m_FL_Upgrade.SetActive(false);
                m_FL_Upgrade_Accomplished.SetActive(false);
            }
            else
            {
                m_Buy.SetActive(false);
                m_FL_Workers_Value.SetActive(true);

                // At the cap, only the finished marker shows, and the method returns before any
                // cost lookup.
                if (9 == lv_Index)  // Max Level
                {
                    // 업그레이드 완료
                    m_FL_Upgrade_Accomplished.SetActive(true);
                    m_FL_Upgrade.SetActive(false);
                    return;
                }

                // The upgrade cost comes from slot lv_Index, the same slot OnClick_Upgrade charges
                // (it computes lv_Index + 1 and then subtracts 1). Example: an entry at level 3
                // shows and is charged m_lCost_Money[3], while slot 0 holds the buy price.
                eGameCostType costType = eGameCostType.None;
                long costValue = 0;
                if (eGame_FL_Type.Farm == m_FL_Type)
                {
                    costType = GameConstData.dul.m_Const_GlobalFarm[index].m_cCost_Type[lv_Index];
                    costValue = GameConstData.dul.m_Const_GlobalFarm[index].m_lCost_Money[lv_Index];
                }
                else if (eGame_FL_Type.Lab == m_FL_Type)
                {
                    costType = GameConstData.dul.m_Const_GlobalLab[index].m_cCost_Type[lv_Index];
                    costValue = GameConstData.dul.m_Const_GlobalLab[index].m_lCost_Money[lv_Index];
                }

                // Main
                GameCommonStruct.SetSprite_COSTTYPE(costType, ref m_FL_Upgrade_Icon);

                // The text is the table price as read. The halving for a held expert item happens
                // in OnClick_Upgrade; here only the discount icon signals it.
                m_sbValue.Length = 0;
                m_sbValue.Append(string.Format("{0:n0}", costValue));

                // The icon is hidden first so it does not stay on from a previously viewed entry.
                // It is shown again when expert item 7 (farm) or 8 (lab) has a value of 1 or more.
                m_FL_Upgrade_Discount.SetActive(false);
                if (eGame_FL_Type.Farm == m_FL_Type)
                {
                    if (1 <= (int)m_DATA.m_vS_ExpertItems_Value[7])
                    {
                        m_FL_Upgrade_Discount.SetActive(true);
                        // {0:D2} pads the number to two digits, giving "Icon_ITEM_Expert_Item_07".
                        m_FL_Upgrade_Discount.GetComponent<UISprite>().spriteName = string.Format("Icon_ITEM_Expert_Item_{0:D2}", 7);
                    }
                }
                else if (eGame_FL_Type.Lab == m_FL_Type)
                {
                    if (1 <= (int)m_DATA.m_vS_ExpertItems_Value[8])
                    {
                        m_FL_Upgrade_Discount.SetActive(true);
                        m_FL_Upgrade_Discount.GetComponent<UISprite>().spriteName = string.Format("Icon_ITEM_Expert_Item_{0:D2}", 8);
                    }
                }

                m_FL_Upgrade_Money_Label.GetComponent<UILabel>().text = m_sbValue.ToString();

                m_FL_Upgrade_Accomplished.SetActive(false);
                m_FL_Upgrade.SetActive(true);
            }
        }

        /// <summary>
        /// Sets the worker count text, the hire button and how many of the eight worker sprites are
        /// visible. The maximum for the level comes from sProduction_LeafDemand (farm) or
        /// sPower_Maintenance (lab) at lv_Index - 1. lv_Index is clamped to 1, so an unowned entry
        /// still reads slot 0.
        /// </summary>
        private void Refresh_UI_WorkerHire(int index)
        {
            bool bHave = false;
            int lv_Index = 0;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalFarm_Value[index];

                // bHave marks an owned entry (level 1 or more). Unowned entries get no hire button
                // and no visible sprites.
                if (1 <= (int)m_DATA.m_vS_GlobalFarm_Value[index]) { bHave = true; }
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalLab_Value[index];

                if (1 <= (int)m_DATA.m_vS_GlobalLab_Value[index]) { bHave = true; }
            }
            if (0 >= lv_Index) { lv_Index = 1; }

            ushort curFarmWorkerNum = 0;
            ushort maxFarmWorkerNum = 0;
            long curCost = 0;
            int curLvIdx = 0;
            // The discount icon is hidden first so it does not linger from a previously viewed
            // entry.
            m_FL_Hire_Discount.SetActive(false);

            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                curFarmWorkerNum = m_DATA.m_vS_GlobalFarmWorkerNum[index];

                // maxFarmWorkerNum and curLvIdx read the same table value. The first bounds the
                // hire button; the second is the denominator of the count text and of the sprite
                // thresholds.
                maxFarmWorkerNum = GameConstData.dul.m_Const_GlobalFarm[index].sProduction_LeafDemand[lv_Index - 1];
                curCost = GameConstData.dul.m_Const_GlobalFarm[index].m_nCost_Addtional;
                curLvIdx = GameConstData.dul.m_Const_GlobalFarm[index].sProduction_LeafDemand[lv_Index - 1];

                if (1 <= (int)m_DATA.m_vS_ExpertItems_Value[7])
                {
                    m_FL_Hire_Discount.SetActive(true);
                    m_FL_Hire_Discount.GetComponent<UISprite>().spriteName = string.Format("Icon_ITEM_Expert_Item_{0:D2}", 7);
                }
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                curFarmWorkerNum = m_DATA.m_vS_GlobalLabWorkerNum[index];

                maxFarmWorkerNum = GameConstData.dul.m_Const_GlobalLab[index].sPower_Maintenance[lv_Index - 1];
                curCost = GameConstData.dul.m_Const_GlobalLab[index].m_nCost_Addtional;
                curLvIdx = GameConstData.dul.m_Const_GlobalLab[index].sPower_Maintenance[lv_Index - 1];

                if (1 <= (int)m_DATA.m_vS_ExpertItems_Value[8])
                {
                    m_FL_Hire_Discount.SetActive(true);
                    m_FL_Hire_Discount.GetComponent<UISprite>().spriteName = string.Format("Icon_ITEM_Expert_Item_{0:D2}", 8);
                }
            }

            // 구매 버튼
            if (false == bHave)
            {
                m_FL_Worker_Buy.SetActive(false);
            }
            else if (maxFarmWorkerNum > curFarmWorkerNum)
            {
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Money, ref m_FL_Worker_Buy_Icon);
                m_FL_Worker_Buy_Money_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", curCost);
                m_FL_Worker_Buy.SetActive(true);

                // When IsInsufficient_Leaf reports true, a hire help tip is raised alongside the
                // button. OnClick_Hire force-hides it after a hire.
                if (m_Calculate_Total.IsInsufficient_Leaf())
                {
                    if (eGame_FL_Type.Farm == m_FL_Type)
                    {
                        m_ONOFF.HelpTip_Update(eMyHelpTip.WFL_Hire_Farm, true);
                    }
                    else if (eGame_FL_Type.Lab == m_FL_Type)
                    {
                        m_ONOFF.HelpTip_Update(eMyHelpTip.WFL_Hire_Lab, true);
                    }
                }
            }
            else
            {
                m_FL_Worker_Buy.SetActive(false);
            }

            // Worker sprites fill in eighths of the maximum, with each threshold truncated to int.
            // With a maximum of 40, the cut-offs are 35, 30, 25, 20, 15 and 10. So 30 workers show
            // six sprites, 9 workers show one, and only exactly 40 shows all eight and hides the
            // hire button.
            int curWorker = curFarmWorkerNum;
            int maxWorker = curLvIdx;
            m_FL_Workers_Value_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", curWorker, maxWorker);

            // Only an exact match lights the eighth sprite, which Update_Conversation uses as its
            // signal to start talking.
            if (curWorker == maxWorker)
            {
                m_FL_Worker_Buy.SetActive(false);
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(true);
                m_FL_Sprite_4.SetActive(true);
                m_FL_Sprite_5.SetActive(true);
                m_FL_Sprite_6.SetActive(true);
                m_FL_Sprite_7.SetActive(true);
                m_FL_Sprite_8.SetActive(true);
            }
            else if (curWorker >= (int)((float)maxWorker * 0.875))
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(true);
                m_FL_Sprite_4.SetActive(true);
                m_FL_Sprite_5.SetActive(true);
                m_FL_Sprite_6.SetActive(true);
                m_FL_Sprite_7.SetActive(true);
                m_FL_Sprite_8.SetActive(false);
            }
            else if (curWorker >= (int)((float)maxWorker * 0.75))
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(true);
                m_FL_Sprite_4.SetActive(true);
                m_FL_Sprite_5.SetActive(true);
                m_FL_Sprite_6.SetActive(true);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
            else if (curWorker >= (int)((float)maxWorker * 0.625))
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(true);
                m_FL_Sprite_4.SetActive(true);
                m_FL_Sprite_5.SetActive(true);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
            else if (curWorker >= (int)((float)maxWorker * 0.5))
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(true);
                m_FL_Sprite_4.SetActive(true);
                m_FL_Sprite_5.SetActive(false);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
            else if (curWorker >= (int)((float)maxWorker * 0.375))
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(true);
                m_FL_Sprite_4.SetActive(false);
                m_FL_Sprite_5.SetActive(false);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
            else if (curWorker >= (int)((float)maxWorker * 0.25))
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(true);
                m_FL_Sprite_3.SetActive(false);
                m_FL_Sprite_4.SetActive(false);
                m_FL_Sprite_5.SetActive(false);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
            else if (curWorker > 0)
            {
                m_FL_Sprite_1.SetActive(true);
                m_FL_Sprite_2.SetActive(false);
                m_FL_Sprite_3.SetActive(false);
                m_FL_Sprite_4.SetActive(false);
                m_FL_Sprite_5.SetActive(false);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
            else
            {
                m_FL_Sprite_1.SetActive(false);
                m_FL_Sprite_2.SetActive(false);
                m_FL_Sprite_3.SetActive(false);
                m_FL_Sprite_4.SetActive(false);
                m_FL_Sprite_5.SetActive(false);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }

            // Unowned entries override whatever the thresholds chose and hide every sprite.
            if (false == bHave)
            {
                m_FL_Sprite_1.SetActive(false);
                m_FL_Sprite_2.SetActive(false);
                m_FL_Sprite_3.SetActive(false);
                m_FL_Sprite_4.SetActive(false);
                m_FL_Sprite_5.SetActive(false);
                m_FL_Sprite_6.SetActive(false);
                m_FL_Sprite_7.SetActive(false);
                m_FL_Sprite_8.SetActive(false);
            }
        }

        /// <summary>
        /// Builds the production text for an owned entry and shows or hides the output panel. For a
        /// farm, the base is sProduction_ProductionRef[level - 1] times the worker count, truncated
        /// to int and shown divided by 1000 as tons. For a lab, sOutput_FertilityRate[level - 1]
        /// times the worker count is shown as a percent. The boost line multiplies that value by
        /// m_wPopularity_Per (farm) or m_wAttraction_Per (lab).
        /// </summary>
        private void Refresh_UI_MaintenanceOutput(int index)
        {
            bool bHave = false;
            int lv_Index = 0;
            float fBoost = 0.0f;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalFarm_Value[index];
                if (1 <= (int)m_DATA.m_vS_GlobalFarm_Value[index]) { bHave = true; }
                // 보정치.
                if (0 >= lv_Index) { return; }
                fBoost = GameConstData.dul.m_Const_Calculate_Total[0].m_wPopularity_Per;
                double Output = (double)GameConstData.dul.m_Const_GlobalFarm[index].sProduction_ProductionRef[lv_Index - 1] * (double)m_DATA.m_vS_GlobalFarmWorkerNum[index];
                int intValue = (int)Output;
                int BaseValue = intValue;
                // Example: a ref of 50 with 20 workers gives 1000, shown as "1.000 TON". A boost
                // of 0.1 adds (int)100, shown as "+ 0.100" with "(10.0%)". The cast truncates, so
                // a base of 9 at 0.1 adds 0.
                int BoostValue = (int)(intValue * fBoost);
                intValue += BoostValue;

                // 값.
                m_sbValue.Length = 0;
                m_sbValue.Append(string.Format("{0:F3} TON ", BaseValue / 1000f));
                m_sbValue.Append(string.Format("\n\n+ {0:F3} [00ff00]({1:F1}%)[-]", BoostValue / 1000f, fBoost * 100f));
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                lv_Index = (int)m_DATA.m_vS_GlobalLab_Value[index];
                if (1 <= (int)m_DATA.m_vS_GlobalLab_Value[index]) { bHave = true; }
                // 보정치.
                if (0 >= lv_Index) { return; }
                fBoost = GameConstData.dul.m_Const_Calculate_Total[0].m_wAttraction_Per;
                double Output = (double)GameConstData.dul.m_Const_GlobalLab[index].sOutput_FertilityRate[lv_Index - 1] * (double)m_DATA.m_vS_GlobalLabWorkerNum[index];
                // Lab values stay double and are not truncated. Example: a rate of 2 with 10
                // workers shows "20.000 % ", and a boost of 0.2 adds "+ 4.000" at "(20.0%)".
                double BoostValue = (double)(Output * fBoost);

                // 값.
                m_sbValue.Length = 0;
                m_sbValue.Append(string.Format("{0:F3} % ", Output));
                m_sbValue.Append(string.Format("\n\n+ {0:F3} [00ff00]({1:F1}%)[-]", BoostValue, fBoost * 100f));
            }
            
            // 출력.
            if (bHave)
            {
                m_Output.SetActive(true);
                m_Output_Value_Label.GetComponent<UILabel>().text = m_sbValue.ToString();
            }
            else
            {
                m_Output.SetActive(false);
            }
        }

        /// <summary>
        /// Lights the NEW marker while the entry's notify flag is still Not_Confirm. Set_FL marks
        /// the entry Confirm only after this runs, so the marker shows on the first visit and is
        /// gone on the next render.
        /// </summary>
        private void Refresh_UI_New(int index)
        {
            eNewNotify Targetnewinfo = eNewNotify.Not_Confirm;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                Targetnewinfo = m_DATA.m_vS_GlobalFarm_NewNotify[index];
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                Targetnewinfo = m_DATA.m_vS_GlobalLab_NewNotify[index];
            }

            if (eNewNotify.Not_Confirm == Targetnewinfo)
            {
                m_New.SetActive(true);
            }
            else
            {
                m_New.SetActive(false);
            }
        }

        /// <summary>
        /// Shows Prev unless the index is 0, and shows Next unless the index is 8 or the following
        /// entry is still unrevealed (NotHave_NotSee). The index + 1 lookups are guarded by index
        /// &lt; 8. At index 8 the default values stay, but Next is hidden anyway.
        /// </summary>
        private void Refresh_UI_PrevNext(int index)
        {
            eHaveStatus Next_Structure_Status = eHaveStatus.NotHave_NotSee;
            eNewNotify Next_Structure_Status_New = eNewNotify.Not_Confirm;
            if (8 > index)
            {
                if (eGame_FL_Type.Farm == m_FL_Type)
                {
                    Next_Structure_Status = m_DATA.m_vS_GlobalFarm_Value[index + 1];
                    Next_Structure_Status_New = m_DATA.m_vS_GlobalFarm_NewNotify[index + 1];
                }
                else if (eGame_FL_Type.Lab == m_FL_Type)
                {
                    Next_Structure_Status = m_DATA.m_vS_GlobalLab_Value[index + 1];
                    Next_Structure_Status_New = m_DATA.m_vS_GlobalLab_NewNotify[index + 1];
                }
            }

            if (0 == index)
            {
                m_Prev.SetActive(false);
                if (eHaveStatus.NotHave_NotSee != Next_Structure_Status)
                {
                    m_Next.SetActive(true);
                }
                else
                {
                    m_Next.SetActive(false);
                }
            }
            else if (8 == index)
            {
                m_Prev.SetActive(true);
                m_Next.SetActive(false);
            }
            else
            {
                m_Prev.SetActive(true);
                if (eHaveStatus.NotHave_NotSee != Next_Structure_Status)
                {
                    m_Next.SetActive(true);
                }
                else
                {
                    m_Next.SetActive(false);
                }
            }

            // 튜토리얼.
            if (eNewNotify.Not_Confirm == Next_Structure_Status_New)
            {
                // 다음 팜.
                if (eGame_FL_Type.Farm == m_FL_Type)
                {
                    // The next-entry help tip is raised only when Next is visible and the next
                    // entry has never been confirmed. OnClick_Next force-hides it again.
                    if (m_Next.active) { m_ONOFF.HelpTip_Update(eMyHelpTip.WFL_Next_Farm, true); }
                }
                else if (eGame_FL_Type.Lab == m_FL_Type)
                {
                    if (m_Next.active) { m_ONOFF.HelpTip_Update(eMyHelpTip.WFL_Next_Lab, true); }
                }
            }
        }

        /// <summary>
        /// Fills in the heart costs for an owned entry. The upgrade cost comes from
        /// sSecurity_Growth_Rate (farm) or ssecurity_Growth_Rate (lab) at level - 1, which is what
        /// OnClick_Upgrade deducts. The hire cost is m_nPower or m_nWisdom, which is what
        /// OnClick_Hire deducts. At level 0 both labels keep their previous text, and buy mode
        /// hides both buttons anyway.
        /// </summary>
        private void Refresh_UI_Heart(int index)
        {
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                int lv_Index = 0;
                lv_Index = (int)m_DATA.m_vS_GlobalFarm_Value[index];
                if (0 < lv_Index)
                {
                    int curHeart = GameConstData.dul.m_Const_GlobalFarm[index].sSecurity_Growth_Rate[lv_Index - 1];
                    int hireHeart = GameConstData.dul.m_Const_GlobalFarm[index].m_nPower;
                    m_FL_Upgrade_Heart_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", curHeart);
                    m_FL_Worker_Buy_Heart_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", hireHeart);
                }
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                int lv_Index = 0;
                lv_Index = (int)m_DATA.m_vS_GlobalLab_Value[index];
                if (0 < lv_Index)
                {
                    int curHeart = GameConstData.dul.m_Const_GlobalLab[index].ssecurity_Growth_Rate[lv_Index - 1];
                    int hireHeart = GameConstData.dul.m_Const_GlobalLab[index].m_nWisdom;
                    m_FL_Upgrade_Heart_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", curHeart);
                    m_FL_Worker_Buy_Heart_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", hireHeart);
                }
            }
        }

        public void Set_FL(int index)
        {
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_DATA.m_nCurrent_FocusIndex_GlobalFarm = index;
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_DATA.m_nCurrent_FocusIndex_GlobalLab = index;
            }

            Refresh_UI_TitleDescWorkerName(index);

            // Game Artistic.
            Refresh_UI_BGWorker_Sprite(index);

            // 구입, 업그레이드, LV.
            Refresh_UI_BuyUpgradeLv(index);

            // 일꾼 store, 일꾼, 앞
            Refresh_UI_WorkerHire(index);

            // 정기 지출, 생산
            Refresh_UI_MaintenanceOutput(index);

            // NEW
            Refresh_UI_New(index);

            // 이전, 다음
            Refresh_UI_PrevNext(index);

            // Heart.
            Refresh_UI_Heart(index);

            // Runs after Refresh_UI_PrevNext, so any entry it reveals here affects the Next button
            // only from the next render on.
            Check_New();

            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_DATA.m_vS_GlobalFarm_NewNotify[index] = eNewNotify.Confirm;
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_DATA.m_vS_GlobalLab_NewNotify[index] = eNewNotify.Confirm;
            }

            // Conversation.
            m_nTalkIndex = 0;
            // With both labels blank, no line shows until the next five-second tick of
            // Update_Conversation writes one.
            m_FL_Conversation_L_Label.GetComponent<UILabel>().text = string.Empty;
            m_FL_Conversation_R_Label.GetComponent<UILabel>().text = string.Empty;
        }

        /// <summary>
        /// Every half second, repaints one of the eight worker sprites, chosen at random, with a
        /// random variant. The variant uses the _I_ or the _W_ frames, and half of the cases add a
        /// half-turn about the up axis. Rotate is cumulative, so a sprite flipped twice faces its
        /// original way again. Hidden sprites can also be picked, and the change shows once they
        /// are activated.
        /// </summary>
        private void Update_Worker()
        {
            // 무작위 워커 찾기.
            int current_Index = 0;
            string strWorkerSprite = string.Empty;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                current_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                strWorkerSprite = GameConstData.dul.m_Const_GlobalFarm[current_Index].GetSpriteName_Worker(current_Index);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                current_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                strWorkerSprite = GameConstData.dul.m_Const_GlobalLab[current_Index].GetSpriteName_Worker(current_Index);
            }

            bool bRot180 = false;
            // Random.Range with int arguments excludes the upper bound, so this yields 0 to 3 and
            // the later call yields 0 to 7. Every result has a case, so m_strBuffer is always set
            // before it is used.
            switch (Random.Range(0, 4))
            {
                case 0:
                    {
                        m_strBuffer = strWorkerSprite + "_I_";
                    }
                    break;
                case 1:
                    {
                        m_strBuffer = strWorkerSprite + "_I_";
                        bRot180 = true;
                    }
                    break;
                case 2:
                    {
                        m_strBuffer = strWorkerSprite + "_W_";
                    }
                    break;
                case 3:
                    {
                        m_strBuffer = strWorkerSprite + "_W_";
                        bRot180 = true;
                    }
                    break;
            }

            // Frame 0 of the chosen set, e.g. "W_W_0", while the animation gets the prefix "W_W_".
            m_Sprite = m_strBuffer + "0";
            switch (Random.Range(0, 8))
            {
                case 0:
                    {
                        m_FL_Sprite_1.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_1.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_1.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 1:
                    {
                        m_FL_Sprite_2.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_2.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_2.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 2:
                    {
                        m_FL_Sprite_3.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_3.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_3.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 3:
                    {
                        m_FL_Sprite_4.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_4.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_4.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 4:
                    {
                        m_FL_Sprite_5.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_5.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_5.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 5:
                    {
                        m_FL_Sprite_6.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_6.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_6.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 6:
                    {
                        m_FL_Sprite_7.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_7.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_7.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
                case 7:
                    {
                        m_FL_Sprite_8.GetComponent<UISprite>().spriteName = m_Sprite;
                        m_FL_Sprite_8.GetComponent<UISpriteAnimation>().namePrefix = m_strBuffer;
                        if (bRot180)
                        {
                            m_FL_Sprite_8.gameObject.transform.Rotate(Vector3.up * -180.0f);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Every five seconds, shows the next conversation line, alternating sides, but only while
        /// m_FL_Sprite_8 is active. In this class, only Refresh_UI_WorkerHire switches that sprite
        /// on, when an owned entry has exactly its maximum number of workers.
        /// </summary>
        private void Update_Conversation()
        {
            if (!m_FL_Sprite_8.active)
            {
                m_FL_Conversation_L_Label.SetActive(false);
                m_FL_Conversation_R_Label.SetActive(false);
                return;
            }
            m_FL_Conversation_L_Label.SetActive(true);
            m_FL_Conversation_R_Label.SetActive(true);

            int max_Conversation = 0;
            int current_Index = 0;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                current_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                max_Conversation = GameConstData.dul.m_Const_GlobalFarm[current_Index].m_FacilityConversation_Max;
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                current_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                max_Conversation = GameConstData.dul.m_Const_GlobalLab[current_Index].m_FacilityConversation_Max;
            }
            if (m_nTalkIndex >= max_Conversation || 0 > m_nTalkIndex)
            {
                m_nTalkIndex = 0;
                m_eTargetSide = eGameFacilityConversation_Target.None;
            }

            // After the first line the sides alternate. A random first pick of R gives R, L, R, L
            // for the rest of the round.
            if (eGameFacilityConversation_Target.None == m_eTargetSide)
            {
                int rand = Random.Range(0, 2);
                if (0 == rand)
                {
                    m_eTargetSide = eGameFacilityConversation_Target.Target_L;
                }
                else
                {
                    m_eTargetSide = eGameFacilityConversation_Target.Target_R;
                }
            }
            else
            {
                if (eGameFacilityConversation_Target.Target_L == m_eTargetSide)
                {
                    m_eTargetSide = eGameFacilityConversation_Target.Target_R;
                }
                else if (eGameFacilityConversation_Target.Target_R == m_eTargetSide)
                {
                    m_eTargetSide = eGameFacilityConversation_Target.Target_L;
                }
            }

            // 텍스트.
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalFarm[current_Index].GetLocalizationKey_Converstion(current_Index, m_nTalkIndex);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_strBuffer = GameConstData.dul.m_Const_GlobalLab[current_Index].GetLocalizationKey_Converstion(current_Index, m_nTalkIndex);
            }
            // The chosen label gets the localized line and the other label is hidden, so only one
            // side shows per tick even though both were activated above.
            switch (m_eTargetSide)
            {
                case eGameFacilityConversation_Target.Target_L:
                    {   // 좌
                        m_FL_Conversation_L_Label.GetComponent<Custom_UILocalize>().key = m_strBuffer;
                        m_FL_Conversation_L_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strBuffer);
                        m_FL_Conversation_L_Label.GetComponent<UILabel>().text = m_strBuffer;
                        m_FL_Conversation_L_Label.SetActive(true);

                        m_FL_Conversation_R_Label.SetActive(false);
                    }
                    break;
                case eGameFacilityConversation_Target.Target_R:
                    {   // 우
                        m_FL_Conversation_R_Label.GetComponent<Custom_UILocalize>().key = m_strBuffer;
                        m_FL_Conversation_R_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strBuffer);
                        m_FL_Conversation_R_Label.GetComponent<UILabel>().text = m_strBuffer;
                        m_FL_Conversation_R_Label.SetActive(true);

                        m_FL_Conversation_L_Label.SetActive(false);
                    }
                    break;
            }

            m_nTalkIndex++;
        }

        /// <summary>
        /// Resolves the cached references used everywhere else. It must run before the first
        /// Set_FL: it is one of the two places that assign m_Calculate_Total (Set_Atlas is the
        /// other), and Awake does not assign it.
        /// </summary>
        public void OnGameInit()
        {
            if (null == m_DATA) { m_DATA = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_ONOFF) { m_ONOFF = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
            if (m_Calculate_Total == null) { m_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[0]; }
            if (null == m_Window_Global_Farm_Lab) { m_Window_Global_Farm_Lab = GetComponent<Window_Global_Farm_Lab>(); }
        }

        /// <summary>
        /// Points the focus at the highest-index entry with level 1 or more, or at 0 if none is
        /// owned; it renders nothing. Example: levels 2, 0 and 1 for entries 0 to 2, with nothing
        /// owned after them, give a focus of 2.
        /// </summary>
        public void OnGameLoaded()
        {
            int max_Left = 0;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                for (int i = 0; i < 9; i++)
                {
                    if (1 <= (int)m_DATA.m_vS_GlobalFarm_Value[i])
                    {
                        max_Left = i;
                    }
                }
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                for (int i = 0; i < 9; i++)
                {
                    if (1 <= (int)m_DATA.m_vS_GlobalLab_Value[i])
                    {
                        max_Left = i;
                    }
                }
            }

            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_DATA.m_nCurrent_FocusIndex_GlobalFarm = max_Left;
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_DATA.m_nCurrent_FocusIndex_GlobalLab = max_Left;
            }
        }

        /// <summary>
        /// Steps the focus back one entry, unless it is already at 0 or the previous entry is
        /// unrevealed, and renders it with Set_FL. The type comes from the caller, while Set_FL
        /// stores the focus according to m_FL_Type, so callers are expected to pass the panel's own
        /// type.
        /// </summary>
        public void OnClick_Prev(eGame_FL_Type _eGame_FL_Type)
        {
            int current_Focus_Index = 0;
            eHaveStatus Next_Structure_Status = eHaveStatus.NotHave_NotSee;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                if (0 >= current_Focus_Index)
                {
                    return;
                }

                Next_Structure_Status = m_DATA.m_vS_GlobalFarm_Value[current_Focus_Index - 1];
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                if (0 >= current_Focus_Index)
                {
                    return;
                }

                Next_Structure_Status = m_DATA.m_vS_GlobalLab_Value[current_Focus_Index - 1];
            }

            // Going back is blocked only by an unrevealed entry. Revealed but unowned entries can
            // be viewed and bought.
            if (Next_Structure_Status == eHaveStatus.NotHave_NotSee)
            {
                return;
            }
            else
            {
                current_Focus_Index--;
            }

            Set_FL(current_Focus_Index);
        }

        /// <summary>
        /// Steps forward one entry. It refuses at index 8 or when the next entry is still
        /// NotHave_NotSee. Otherwise it force-hides the next-entry help tip before Set_FL, whose
        /// Refresh_UI_PrevNext may raise the tip again for the entry after.
        /// </summary>
        public void OnClick_Next(eGame_FL_Type _eGame_FL_Type)
        {
            int current_Focus_Index = 0;
            eHaveStatus Next_Structure_Status = eHaveStatus.NotHave_NotSee;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                // Index 8 is the last of the nine entries.
                if (current_Focus_Index + 1 >= 9)
                {
                    return;
                }

                Next_Structure_Status = m_DATA.m_vS_GlobalFarm_Value[current_Focus_Index + 1];
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                if (current_Focus_Index + 1 >= 9)
                {
                    return;
                }

                Next_Structure_Status = m_DATA.m_vS_GlobalLab_Value[current_Focus_Index + 1];
            }

            if (Next_Structure_Status == eHaveStatus.NotHave_NotSee)
            {
                return;
            }

            // 튜토리얼.
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_ONOFF.HelpTip_SetVisible_Force(eMyHelpTip.WFL_Next_Farm, false);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_ONOFF.HelpTip_SetVisible_Force(eMyHelpTip.WFL_Next_Lab, false);
            }

            current_Focus_Index++;
            Set_FL(current_Focus_Index);
        }

        /// <summary>
        /// Buys the focused entry at its slot-0 price, and spends no heart. Only Money, HIGH and
        /// Diamond costs are handled: on a shortfall a message box opens and nothing changes, and
        /// any other cost type leaves isClear false so the method returns silently. On success the
        /// status becomes Have, totals are recomputed and Set_FL re-renders, which switches the
        /// view to upgrade mode.
        /// </summary>
        public void OnClick_Buy(eGame_FL_Type _eGame_FL_Type)
        {
            int current_Focus_Index = 0;
            eHaveStatus current_Structure_Status = eHaveStatus.NotHave_NotSee;
            eGameCostType eType = eGameCostType.Money;
            long curValue = 0;
            eHaveStatus researchStatus = eHaveStatus.NotHave;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                current_Structure_Status = m_DATA.m_vS_GlobalFarm_Value[current_Focus_Index];

                eType = GameConstData.dul.m_Const_GlobalFarm[current_Focus_Index].m_cCost_Type[0];
                curValue = GameConstData.dul.m_Const_GlobalFarm[current_Focus_Index].m_lCost_Money[0];

                researchStatus = m_DATA.m_vS_ExpertItems_Value[7];
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                current_Structure_Status = m_DATA.m_vS_GlobalLab_Value[current_Focus_Index];

                eType = GameConstData.dul.m_Const_GlobalLab[current_Focus_Index].m_cCost_Type[0];
                curValue = GameConstData.dul.m_Const_GlobalLab[current_Focus_Index].m_lCost_Money[0];

                researchStatus = m_DATA.m_vS_ExpertItems_Value[8];
            }

            bool isClear = false;
            switch (eType)
            {
                case eGameCostType.Money:
                    {
                        // Each branch compares the price with the balance getter and applies a
                        // negative amount through GameOnOffManager, so the deduction happens only
                        // after the check passes. Example: a price of 500 with a balance of 500
                        // succeeds and leaves 0.
                        if (curValue <= m_DATA.Get_Money_UIValue())
                        {
                            m_ONOFF.Apply_Value_Money(-curValue, eSpecialPayType.None);
                            isClear = true;
                        }
                        else
                        {
                            m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                        }
                    }
                    break;
                case eGameCostType.HIGH:
                    {
                        if (curValue <= m_DATA.Get_HIGH_UIValue())
                        {
                            m_ONOFF.Apply_Value_HIGH(-curValue, eSpecialPayType.None);
                            isClear = true;
                        }
                        else
                        {
                            m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true);
                        }
                    }
                    break;
                case eGameCostType.Diamond:
                    {
                        if (curValue <= m_DATA.Get_Diamond_UIValue())
                        {
                            m_ONOFF.Apply_Value_Diamond(-curValue, eSpecialPayType.None);
                            isClear = true;
                        }
                        else
                        {
                            m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                        }
                    }
                    break;
            }

            if (false == isClear) { return; }

            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                m_DATA.m_vS_GlobalFarm_Value[current_Focus_Index] = eHaveStatus.Have;
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                m_DATA.m_vS_GlobalLab_Value[current_Focus_Index] = eHaveStatus.Have;
            }
            // Recomputes facility totals from m_DATA after the status change. The same call is
            // used for lab entries.
            GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref m_DATA);

            Set_FL(current_Focus_Index);
        }

        /// <summary>
        /// Raises the focused entry by one level. The charge uses the cost slot equal to the
        /// current level (level 3 pays m_lCost_Money[3]), halved by integer division when expert
        /// item 7 or 8 is held (1001 becomes 500). A heart cost from the level - 1 slot of the
        /// growth-rate table is added. Heart is checked first, then the currency is charged, and
        /// heart is deducted only if the currency step succeeded.
        /// </summary>
        public void OnClick_Upgrade(eGame_FL_Type _eGame_FL_Type)
        {
            int current_Focus_Index = 0;
            eHaveStatus current_Structure_Level = eHaveStatus.NotHave;
            eGameCostType eType = eGameCostType.Money;
            long curValue = 0;
            eHaveStatus researchStatus = eHaveStatus.NotHave;

            int lv_Index = 1;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                current_Structure_Level = m_DATA.m_vS_GlobalFarm_Value[current_Focus_Index];
                // Level 9 or more is the cap. Returning here keeps the cost slot lookups within 0
                // to 8.
                if (9 <= (int)current_Structure_Level)// Max Level
                {
                    return;
                }
                lv_Index = (int)current_Structure_Level + 1;
                eType = GameConstData.dul.m_Const_GlobalFarm[current_Focus_Index].m_cCost_Type[lv_Index - 1];
                curValue = GameConstData.dul.m_Const_GlobalFarm[current_Focus_Index].m_lCost_Money[lv_Index - 1];
                researchStatus = m_DATA.m_vS_ExpertItems_Value[7];
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                current_Focus_Index = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                current_Structure_Level = m_DATA.m_vS_GlobalLab_Value[current_Focus_Index];
                if (9 <= (int)current_Structure_Level)// Max Level
                {
                    return;
                }
                lv_Index = (int)current_Structure_Level + 1;
                eType = GameConstData.dul.m_Const_GlobalLab[current_Focus_Index].m_cCost_Type[lv_Index - 1];
                curValue = GameConstData.dul.m_Const_GlobalLab[current_Focus_Index].m_lCost_Money[lv_Index - 1];
                researchStatus = m_DATA.m_vS_ExpertItems_Value[8];
            }

            if (1 <= (int)researchStatus)
            {
                curValue = curValue / 2;
            }

            long curHeartValue = 0;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                // Reads slot level - 1, so the entry must be at level 1 or more.
                // Refresh_UI_BuyUpgradeLv shows the upgrade button only for levels 1 to 8.
                curHeartValue = GameConstData.dul.m_Const_GlobalFarm[current_Focus_Index].sSecurity_Growth_Rate[(int)current_Structure_Level - 1];
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                curHeartValue = GameConstData.dul.m_Const_GlobalLab[current_Focus_Index].ssecurity_Growth_Rate[(int)current_Structure_Level - 1];
            }
            long PlayerHeartInfo = m_DATA.Get_Heart_UIValue();
            // Skipped entirely when IsHeart_UNLIMITED is true. The message box opens only if none
            // is already visible, so repeated clicks do not reopen it.
            if (curHeartValue > PlayerHeartInfo && false == m_DATA.IsHeart_UNLIMITED())
            {
                if (!m_ONOFF.IsVisible_Y_MessageBox())
                {
                    m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart, true);
                }
                return;
            }


            bool isClear = false;
            switch (eType)
            {
                case eGameCostType.Money:
                    {
                        if (curValue <= m_DATA.Get_Money_UIValue())
                        {
                            m_ONOFF.Apply_Value_Money(-curValue, eSpecialPayType.None);
                            isClear = true;
                        }
                        else
                        {
                            m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                        }
                    }
                    break;
                case eGameCostType.HIGH:
                    {
                        if (curValue <= m_DATA.Get_HIGH_UIValue())
                        {
                            m_ONOFF.Apply_Value_HIGH(-curValue, eSpecialPayType.None);
                            isClear = true;
                        }
                        else
                        {
                            m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true);
                        }
                    }
                    break;
                case eGameCostType.Diamond:
                    {
                        if (curValue <= m_DATA.Get_Diamond_UIValue())
                        {
                            m_ONOFF.Apply_Value_Diamond(-curValue, eSpecialPayType.None);
                            isClear = true;
                        }
                        else
                        {
                            m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                        }
                    }
                    break;
            }

            if (false == isClear) { return; }

            // Deducted only after the currency charge succeeded, so a failed charge costs no
            // heart.
            m_ONOFF.Apply_Value_Heart(-curHeartValue);

            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                // Incrementing the enum raises the stored level by one, because the status value
                // doubles as the level.
                m_DATA.m_vS_GlobalFarm_Value[current_Focus_Index]++;
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                m_DATA.m_vS_GlobalLab_Value[current_Focus_Index]++;
            }
            GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref m_DATA);

            // Only the level-dependent parts are refreshed, without Set_FL, so the focus, the NEW
            // flags, the Prev/Next buttons and the conversation keep their state.
            Refresh_UI_BuyUpgradeLv(current_Focus_Index);
            Refresh_UI_TitleDescWorkerName(current_Focus_Index);
            Refresh_UI_MaintenanceOutput(current_Focus_Index);
            Refresh_UI_WorkerHire(current_Focus_Index);
            Refresh_UI_Heart(current_Focus_Index);
        }

        /// <summary>
        /// Adds five workers to the focused entry if its count is below the maximum for its level.
        /// It charges m_nCost_Addtional in Money, halved when the expert item is held, and a heart
        /// cost of m_nPower (farm) or m_nWisdom (lab). Heart is checked before money, and both are
        /// deducted only after both checks pass. Example: with a maximum of 20 and 15 workers, a
        /// hire brings the count to 20; at 20, the method returns at the first check.
        /// </summary>
        public void OnClick_Hire(eGame_FL_Type _eGame_FL_Type)
        {
            int current_Index_Focus = 0;
            eHaveStatus lv_Index = eHaveStatus.NotHave;
            int maxWorkerCount = 0;
            int curWorkerCount = 0;
            eGameCostType eType = eGameCostType.Money;
            long curValue = 0;
            eHaveStatus researchStatus = eHaveStatus.NotHave;

            int temp_Lv_Index = 1;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                current_Index_Focus = m_DATA.m_nCurrent_FocusIndex_GlobalFarm;
                lv_Index = m_DATA.m_vS_GlobalFarm_Value[current_Index_Focus];
                temp_Lv_Index = (int)lv_Index;
                // Reads slot level - 1, so the entry must be owned (level 1 or more).
                // Refresh_UI_WorkerHire hides the hire button otherwise.
                maxWorkerCount = GameConstData.dul.m_Const_GlobalFarm[current_Index_Focus].sProduction_LeafDemand[temp_Lv_Index - 1];
                curWorkerCount = m_DATA.m_vS_GlobalFarmWorkerNum[current_Index_Focus];
                if (curWorkerCount >= maxWorkerCount) { return; }
                curValue = GameConstData.dul.m_Const_GlobalFarm[current_Index_Focus].m_nCost_Addtional;
                researchStatus = m_DATA.m_vS_ExpertItems_Value[7];
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                current_Index_Focus = m_DATA.m_nCurrent_FocusIndex_GlobalLab;
                lv_Index = m_DATA.m_vS_GlobalLab_Value[current_Index_Focus];
                temp_Lv_Index = (int)lv_Index;
                maxWorkerCount = GameConstData.dul.m_Const_GlobalLab[current_Index_Focus].sPower_Maintenance[temp_Lv_Index - 1];
                curWorkerCount = m_DATA.m_vS_GlobalLabWorkerNum[current_Index_Focus];
                if (curWorkerCount >= maxWorkerCount) { return; }
                curValue = GameConstData.dul.m_Const_GlobalLab[current_Index_Focus].m_nCost_Addtional;
                researchStatus = m_DATA.m_vS_ExpertItems_Value[8];
            }

            if (1 <= (int)researchStatus)
            {
                curValue = curValue / 2;
            }

            long curHeartValue = 0;
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                curHeartValue = GameConstData.dul.m_Const_GlobalFarm[current_Index_Focus].m_nPower;
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                curHeartValue = GameConstData.dul.m_Const_GlobalLab[current_Index_Focus].m_nWisdom;
            }
            long PlayerHeartInfo = m_DATA.Get_Heart_UIValue();
            if (curHeartValue > PlayerHeartInfo && false == m_DATA.IsHeart_UNLIMITED())
            {
                if (!m_ONOFF.IsVisible_Y_MessageBox())
                {
                    m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart, true);
                }
                return;
            }

            // Hiring is always paid in Money; no cost type is read from the table.
            long ownGold = m_DATA.Get_Money_UIValue();
            if (curValue > ownGold)
            {
                m_ONOFF.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                return;
            }
            m_ONOFF.Apply_Value_Money(-curValue, eSpecialPayType.None);
            m_ONOFF.Apply_Value_Heart(-curHeartValue);

            // 증가.
            if (eGame_FL_Type.Farm == _eGame_FL_Type)
            {
                // Workers always come in steps of five.
                m_DATA.m_vS_GlobalFarmWorkerNum[current_Index_Focus] += 5;
            }
            else if (eGame_FL_Type.Lab == _eGame_FL_Type)
            {
                m_DATA.m_vS_GlobalLabWorkerNum[current_Index_Focus] += 5;
            }
            GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref m_DATA);

            Refresh_UI_MaintenanceOutput(current_Index_Focus);
            Refresh_UI_WorkerHire(current_Index_Focus);

            // 튜토리얼.
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                m_ONOFF.HelpTip_SetVisible_Force(eMyHelpTip.WFL_Hire_Farm, false);
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                m_ONOFF.HelpTip_SetVisible_Force(eMyHelpTip.WFL_Hire_Lab, false);
            }
        }

        /// <summary>
        /// Reveals entries whose unlock rank has been reached and reports whether any revealed
        /// entry is still unconfirmed, updating the tab badge to match. An entry at -1 or below
        /// switches to NotHave with Not_Confirm once m_S_Rank is at least m_bLevelUp_Max, so it
        /// becomes browsable and counts as new. Until GameLogicData reports ready, it returns false
        /// without touching the badge.
        /// </summary>
        public bool Check_New()
        {
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return false; }

            bool isNew = false;
            if (eGame_FL_Type.Farm == m_FL_Type)
            {
                for (int i = 0; i < 9; i++)
                {
                    if (-1 >= (int)m_DATA.m_vS_GlobalFarm_Value[i] && m_DATA.m_S_Rank >= GameConstData.dul.m_Const_GlobalFarm[i].m_bLevelUp_Max)
                    {
                        m_DATA.m_vS_GlobalFarm_Value[i] = eHaveStatus.NotHave;
                        m_DATA.m_vS_GlobalFarm_NewNotify[i] = eNewNotify.Not_Confirm;
                    }
                }
                // Any entry at 0 or above that is still Not_Confirm makes the result true; the
                // loop stops at the first one.
                for (int i = 0; i < 9; i++)
                {
                    if (0 <= (int)m_DATA.m_vS_GlobalFarm_Value[i] && eNewNotify.Not_Confirm == m_DATA.m_vS_GlobalFarm_NewNotify[i])
                    {
                        isNew = true;
                        break;
                    }
                }
            }
            else if (eGame_FL_Type.Lab == m_FL_Type)
            {
                for (int i = 0; i < 9; i++)
                {
                    if (-1 >= (int)m_DATA.m_vS_GlobalLab_Value[i] && m_DATA.m_S_Rank >= GameConstData.dul.m_Const_GlobalLab[i].m_bLevelUp_Max)
                    {
                        m_DATA.m_vS_GlobalLab_Value[i] = eHaveStatus.NotHave;
                        m_DATA.m_vS_GlobalLab_NewNotify[i] = eNewNotify.Not_Confirm;
                    }
                }
                for (int i = 0; i < 9; i++)
                {
                    if (0 <= (int)m_DATA.m_vS_GlobalLab_Value[i] && eNewNotify.Not_Confirm == m_DATA.m_vS_GlobalLab_NewNotify[i])
                    {
                        isNew = true;
                        break;
                    }
                }
            }
            
            // The badge is set from this result on every call made while the data is ready, so it
            // goes off once every revealed entry has been confirmed.
            SetTab_New(isNew);

            return isNew;
        }

        #region Monobehaviour
        /// <summary>
        /// Clears the conversation text, hides the lock and resolves the save, on/off and sibling
        /// references. m_Calculate_Total is not resolved here.
        /// </summary>
        private void Awake()
        {
            m_FL_Conversation_L_Label.GetComponent<UILabel>().text = string.Empty;
            m_FL_Conversation_R_Label.GetComponent<UILabel>().text = string.Empty;

            m_Lock.SetActive(false);
            
            if (null == m_DATA) { m_DATA = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
            if (null == m_ONOFF) { m_ONOFF = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
            if (null == m_Window_Global_Farm_Lab) { m_Window_Global_Farm_Lab = GetComponent<Window_Global_Farm_Lab>(); }
        }

        private void Start()
        {

        }

        /// <summary>
        /// Adds the frame time to both timers. Once a timer passes its threshold, it is reset to 0
        /// and its step runs, so any overshoot is dropped. Example: at about 0.0167 s per frame,
        /// the worker step runs about every 31st frame and the conversation step a little over
        /// every 5 s.
        /// </summary>
        private void Update()
        {
            m_Worker_UpdateTime += Time.deltaTime;
            m_Conversation_UpdateTime += Time.deltaTime;

            if (0.5f < m_Worker_UpdateTime)
            {
                m_Worker_UpdateTime = 0.0f;
                Update_Worker();
            }

            if (5.0f < m_Conversation_UpdateTime)
            {
                m_Conversation_UpdateTime = 0.0f;
                Update_Conversation();
            }
        }
        #endregion
    }
}
