/*
 * Runs one Zoltar wish event as a screen-mode machine. Setup_Zoltar stores the wish, cost and base
 * chance, pre-rolls two optional add-on bets into the save-data object and opens Q1. In Q1 the
 * player pays the cost. A ticket run or a base chance of at least 98 goes straight to a timed
 * Execute phase; any other wish goes to Q2, where each add-on bet can be bought once to raise the
 * odds. Update counts the Execute timer and then switches to Result, which rolls the outcome,
 * applies the prize, saves and informs the event world; a touch after one second, or Escape, then
 * moves to End. All transitions go through ChangeMode. Handlers, ChangeMode and Update share the
 * mode and bet fields, so Setup_Zoltar must reset them before each event.
 */
using System.Text;
using System;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// MonoBehaviour whose inspector-assigned GameObject fields point at NGUI panels, labels and
    /// buttons. The OnClick_ handlers receive the clicked GameObject but never read it.
    /// </summary>
    public class UI_Event_Zoltar : MonoBehaviour
    {
        /// <summary>
        /// Execute-phase bounds in seconds. Ticket runs and near-certain odds use the minimum
        /// alone; other runs draw a random duration between the two.
        /// </summary>
        private const float _inter_ExecuteTimeMin = 3f;
        private const float _inter_ExecuteTimeMax = 7f;

        private GameLogicData_LoadSave m_GameLogicData_LoadSave;
        private GameOnOffManager m_GameOnOffManager;

        /// <summary>
        /// Screen states. ChangeMode moves between them. Update acts only on Execute and Result,
        /// and on Q1, Q1_Ticket and Result when Escape is pressed.
        /// </summary>
        enum eGameEvent_Zoltar_UIMode
        {
            None = 0,
            Q1,
            Q1_Ticket,
            Q2,
            Execute,
            Result,
            End,
        }

        /// <summary>
        /// Source object for GameLogicData_LoadSave, GameOnOffManager and GameLogicData. Awake
        /// reads the first two from it, so it must be assigned before the object wakes.
        /// </summary>
        public GameObject                           m_GAMELOGIC = null;
        /// <summary>
        /// Carries the EventWorldManager that End, success and failure notify.
        /// </summary>
        public GameObject                           m_EVENTWORLD = null;

        /// <summary>
        /// Result panel. Set_ResultMode always turns its success and failed labels on opposite to
        /// each other.
        /// </summary>
        public GameObject                           m_Result                    = null;
        public GameObject                           m_Result_Success_Label      = null;
        public GameObject                           m_Result_Failed_Label       = null;
        public GameObject                           m_Result_Tab_Label          = null;

        /// <summary>
        /// Wait panel widgets. Here they are only cleared on disable and, in OnClick_Wait_Exit,
        /// have their colliders turned off.
        /// </summary>
        public GameObject                           m_Wait                          = null;
        public GameObject                           m_Wait_Cover_Widget             = null;
        public GameObject                           m_Wait_ZoltarTravel_Label       = null;
        public GameObject                           m_Wait_LeftTime_Label           = null;
        public GameObject                           m_Wait_LeftTimeValue_Label      = null;
        public GameObject                           m_Wait_Immediately_Btn          = null;
        public GameObject                           m_Wait_Immediately_Btn_Label    = null;
        public GameObject                           m_Wait_DiamondValue_Label       = null;

        /// <summary>
        /// Q1 panel with two sub-panels: m_Q1_Money for the paid question and m_Q1_Ticket for the
        /// ticket prompt. Each Q1 setup method shows one and hides the other.
        /// </summary>
        public GameObject                           m_Q1                            = null;
        public GameObject                           m_Q1_CaptionBar_Label           = null;

        public GameObject                           m_Q1_Money                      = null;
        public GameObject                           m_Q1_Money_Wish_Value_Label     = null;
        public GameObject                           m_Q1_Money_CostType_Sprite      = null;
        public GameObject                           m_Q1_Money_CostValue_Label      = null;
        public GameObject                           m_Q1_Money_Probability_Label    = null;
        /// <summary>
        /// Ticket-mode toggle on the money sub-panel; the rules in Set_Q1Mode decide whether it is
        /// shown.
        /// </summary>
        public GameObject                           m_Q1_Money_UseTickMode          = null;
        public GameObject                           m_Q1_Money_Yes                  = null;
        public GameObject                           m_Q1_Money_No                   = null;

        public GameObject                           m_Q1_Ticket                     = null;
        public GameObject                           m_Q1_Ticket_TicketType_Sprite   = null;
        public GameObject                           m_Q1_Ticket_TicketOwn_Label     = null;
        public GameObject                           m_Q1_Ticket_TicketOwnValue_Label    = null;
        public GameObject                           m_Q1_Ticket_TicketOwnDesc_Label     = null;

        /// <summary>
        /// Help object, shown only while the save data reports tutorial status.
        /// </summary>
        public GameObject                           m_Q1_Tutorial_Help              = null;

        /// <summary>
        /// Q2 panel: two add-on bet rows, each with a bet button that is swapped for a success or
        /// failed button after one click, plus wish, cost and combined-probability labels.
        /// </summary>
        public GameObject                           m_Q2                            = null;
        public GameObject                           m_Q2_CaptionBar_Label           = null;

        public GameObject                           m_Q2_Add1_Root                  = null;
        public GameObject                           m_Q2_Add1_Text                  = null;
        public GameObject                           m_Q2_Add1_CostType_Sprite       = null;
        public GameObject                           m_Q2_Add1_CostValue_Label       = null;
        public GameObject                           m_Q2_Add1_Batting_Btn           = null;
        public GameObject                           m_Q2_Add1_Success_Btn           = null;
        public GameObject                           m_Q2_Add1_Failed_Btn            = null;

        public GameObject                           m_Q2_Add2_Root                  = null;
        public GameObject                           m_Q2_Add2_Text                  = null;
        public GameObject                           m_Q2_Add2_CostType_Sprite       = null;
        public GameObject                           m_Q2_Add2_CostValue_Label       = null;
        public GameObject                           m_Q2_Add2_Batting_Btn           = null;
        public GameObject                           m_Q2_Add2_Success_Btn           = null;
        public GameObject                           m_Q2_Add2_Failed_Btn            = null;

        public GameObject                           m_Q2_Wish_Label                 = null;
        public GameObject                           m_Q2_Money_CostType_Sprite      = null;
        public GameObject                           m_Q2_Money_CostValue_Label      = null;
        public GameObject                           m_Q2_Money_Probability_Label    = null;
        public GameObject                           m_Q2_YouHaveZolar_Sprite        = null;
        public GameObject                           m_Q2_YouHaveZolar_Label         = null;

        /*****************************************************************/

        private eGameEvent_Zoltar_UIMode            m_Mode = eGameEvent_Zoltar_UIMode.None;

        /// <summary>
        /// Event inputs copied in by Setup_Zoltar. -1 is the reset value of m_WishValue, and
        /// Set_ResultMode checks for it before paying out on success.
        /// </summary>
        public eGameZoltarWishType                  m_WishType = eGameZoltarWishType.None;
        public long                                 m_WishValue = -1;
        public string                               m_Zoltar_Wish_StringKey = string.Empty;
        public eGameCostType                        m_Zoltar_CostType = eGameCostType.None;
        public long                                 m_Zoltar_CostValue = 0;
        /// <summary>
        /// Base chance on a 0 to 100 scale. It is compared with 98 and summed with the bets' Arg2
        /// bonuses.
        /// </summary>
        public float                                m_Zoltar_Probability = 0f;
        /// <summary>
        /// Number of earlier failures passed in. Set_ResultMode adds 5 points per failure and uses
        /// this count in its base × failures &gt; 150 check.
        /// </summary>
        public byte                                 m_Zoltar_Failed_Cnt = 0;
        public int                                  m_Zoltar_Paid_Vacation_Days = 0;

        /// <summary>
        /// Set once ticket use is confirmed in the ticket prompt. It skips Q2 and fixes the result
        /// chance at 98.
        /// </summary>
        private bool                                m_Q1_Execute_Ticket = false;
        /// <summary>
        /// Per-bet state for the first bet, mirrored for the second below: cost type and value
        /// rolled in Setup_Zoltar; Cheat, set when the cost was replaced by a share of holdings;
        /// and whether the bet was won, which decides if its Arg2 bonus is counted.
        /// </summary>
        private eGameCostType                       m_Q2_Add1_CostType = eGameCostType.None;
        private long                                m_Q2_Add1_CostValue = 0;
        private bool                                m_Q2_Add1_Cheat = false;
        private bool                                m_Q2_Add1 = false;
        private eGameCostType                       m_Q2_Add2_CostType = eGameCostType.None;
        private long                                m_Q2_Add2_CostValue = 0;
        private bool                                m_Q2_Add2_Cheat = false;
        private bool                                m_Q2_Add2 = false;

        /// <summary>
        /// Shared builder for every label text. Each use sets Length to 0 first, so only one text
        /// can be in progress at a time.
        /// </summary>
        private StringBuilder                       m_String_ReUse = new StringBuilder();

        /// <summary>
        /// Execute-phase target and the elapsed counter Update compares against it. Only ResetValue
        /// zeroes the counter, so each Setup_Zoltar call prepares one timed run.
        /// </summary>
        private float                               m_ExecuteTimeValue;
        private float                               m_ExecuteTime = 0f;
        /// <summary>
        /// Seconds spent in Result, zeroed by every ChangeMode call. Input is ignored until it
        /// passes 1.
        /// </summary>
        private float                               m_Delay_Input_End = 0f;

        /// <summary>
        /// Chance in percent that a Money or HIGH bet cost is replaced, and the fraction of current
        /// holdings it is replaced with. Both stay 0 until Start sets them.
        /// </summary>
        private float                               m_IntervalCheatPersent;
        private double                              m_CheatCostDiscountPersent;

        /// <summary>
        /// Scale the two bet cost labels are set back to before their TweenScale is turned off.
        /// </summary>
        private Vector3                             m_Init_Scale                = new Vector3( 1f, 1f, 1f );

        /// <summary>
        /// Output buffer for Custom_UILocalize.GetLocalizeString and for common strings before they
        /// are appended to the builder.
        /// </summary>
        private string                              m_strText;

        /**********************************************************/
        /**********************************************************/
        void OnDisable()
        {
            // Labels are blanked first, then GameCommonStruct.Manage_Memory runs.
            Release_NGUI_DYNAMIC_TEXT_VETEX();
            GameCommonStruct.Manage_Memory();
        }

        /// <summary>
        /// Sets the text of each runtime-filled UILabel to empty. Every listed GameObject must be
        /// assigned and carry a UILabel, because this runs on every disable.
        /// </summary>
        void Release_NGUI_DYNAMIC_TEXT_VETEX()
        {
            m_Result_Success_Label.GetComponent<UILabel>().text = string.Empty;
            m_Result_Failed_Label.GetComponent<UILabel>().text = string.Empty;
            m_Result_Tab_Label.GetComponent<UILabel>().text = string.Empty;

            m_Wait_ZoltarTravel_Label.GetComponent<UILabel>().text = string.Empty;
            m_Wait_LeftTime_Label.GetComponent<UILabel>().text = string.Empty;
            m_Wait_LeftTimeValue_Label.GetComponent<UILabel>().text = string.Empty;
            m_Wait_Immediately_Btn_Label.GetComponent<UILabel>().text = string.Empty;
            m_Wait_DiamondValue_Label.GetComponent<UILabel>().text = string.Empty;

            m_Q1_CaptionBar_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q1_Money_Wish_Value_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q1_Money_CostValue_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q1_Money_Probability_Label.GetComponent<UILabel>().text = string.Empty;

            m_Q1_Ticket_TicketOwn_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q1_Ticket_TicketOwnValue_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q1_Ticket_TicketOwnDesc_Label.GetComponent<UILabel>().text = string.Empty;

            m_Q2_CaptionBar_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q2_Add1_Text.GetComponent<UILabel>().text = string.Empty;
            m_Q2_Add1_CostValue_Label.GetComponent<UILabel>().text = string.Empty;

            m_Q2_Add2_Text.GetComponent<UILabel>().text = string.Empty;
            m_Q2_Add2_CostValue_Label.GetComponent<UILabel>().text = string.Empty;

            m_Q2_Wish_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q2_Money_CostValue_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q2_Money_Probability_Label.GetComponent<UILabel>().text = string.Empty;
            m_Q2_YouHaveZolar_Label.GetComponent<UILabel>().text = string.Empty;

        }

        /// <summary>
        /// Single entry point for mode changes. It zeroes the input delay, hides the six panel
        /// roots unless the target is End, stores the mode and runs that mode's setup.
        /// </summary>
        void ChangeMode(eGameEvent_Zoltar_UIMode mode)
        {
            m_Delay_Input_End = 0;

            // End skips the hide, so whichever panel was last shown stays active when End_Event is
            // called.
            if (mode != eGameEvent_Zoltar_UIMode.End)
            {
                m_Result.SetActive(false);
                m_Wait.SetActive(false);
                m_Q1.SetActive(false);
                m_Q1_Money.SetActive(false);
                m_Q1_Ticket.SetActive(false);
                m_Q2.SetActive(false);
            }

            // Most Set_ methods also assign m_Mode themselves, so calling them directly still
            // leaves the mode matching the panel.
            m_Mode = mode;
            switch (m_Mode)
            {
                case eGameEvent_Zoltar_UIMode.None: 
                    break;
                case eGameEvent_Zoltar_UIMode.Q1:
                    Set_Q1Mode();
                    break;
                case eGameEvent_Zoltar_UIMode.Q1_Ticket:
                    Set_Q1Mode_Ticket();
                    break;
                case eGameEvent_Zoltar_UIMode.Q2:
                    Set_Q2Mode();
                    break;
                case eGameEvent_Zoltar_UIMode.Execute:
                    SetExecuteMode();
                    break;
                case eGameEvent_Zoltar_UIMode.Result:
                    Set_ResultMode();
                    break;

                // End closes the event world and then picks the BGM: none after a Seed_Upgrade
                // wish, the main theme for every other wish type.
                case eGameEvent_Zoltar_UIMode.End:
                    m_EVENTWORLD.GetComponent<EventWorldManager>().End_Event();

                    switch (m_WishType)
                    {
                        case eGameZoltarWishType.Seed_Upgrade:
                            m_GameOnOffManager.Spawn_BGM( eGameBGMType.None, false );
                            break;

                        default:
                            m_GameOnOffManager.Spawn_BGM( eGameBGMType.GameMain, false );
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns each per-event field to its default, including the four bet figures kept on the
        /// save-data object, and zeroes the Execute timer. It sets m_Mode directly rather than
        /// through ChangeMode, so panel visibility is untouched.
        /// </summary>
        private void ResetValue()
        {
            m_Mode = eGameEvent_Zoltar_UIMode.None;

            m_WishType = eGameZoltarWishType.None;
            m_WishValue = -1;
            m_Zoltar_Wish_StringKey = string.Empty;
            m_Zoltar_CostType = eGameCostType.None;
            m_Zoltar_CostValue = 0;
            m_Zoltar_Probability = 0f;
            m_Zoltar_Failed_Cnt = 0;
            m_Zoltar_Paid_Vacation_Days = 0;

            m_Q1_Execute_Ticket = false;
            m_Q2_Add1_CostType = eGameCostType.None;
            m_Q2_Add1_CostValue = 0;
            m_Q2_Add1_Cheat = false;
            m_Q2_Add1 = false;

            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg1 = 0;
            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2 = 0;

            m_Q2_Add2_CostType = eGameCostType.None;
            m_Q2_Add2_CostValue = 0;
            m_Q2_Add2_Cheat = false;
            m_Q2_Add2 = false;

            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg1 = 0;
            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2 = 0;

            m_ExecuteTimeValue = 0;
            m_ExecuteTime = 0f;
        }

        /// <summary>
        /// Starts an event. It switches to the Zoltar BGM, clears earlier state, stores the inputs,
        /// rolls both add-on bets and opens Q1. Reward_Value becomes m_WishValue, and the rolled
        /// bet figures are kept on m_GameLogicData_LoadSave rather than in this class.
        /// </summary>
        public void Setup_Zoltar( eGameZoltarWishType Wish_Type, int Reward_Value, string Wish_StringKey, eGameCostType Cost_Type, long Cost_Value, float Probability, byte Failed_Cnt, int Paid_Vacation_Days )
        {
            m_GameOnOffManager.Spawn_BGM(eGameBGMType.Zoltar, false);

            ResetValue();

            m_WishType = Wish_Type;
            m_WishValue = Reward_Value;
            m_Zoltar_Wish_StringKey = Wish_StringKey;
            m_Zoltar_CostType = Cost_Type;
            m_Zoltar_CostValue = Cost_Value;
            m_Zoltar_Probability = Probability;
            m_Zoltar_Failed_Cnt = Failed_Cnt;
            m_Zoltar_Paid_Vacation_Days = Paid_Vacation_Days;

            // [Step.1] Add_Batting_1
            m_Q2_Add1_CostType = Cost_Type;

            // Arg1 is the bet's success chance in percent. Random.Range with ints excludes the
            // upper bound, so the result is 10 to 59.
            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg1 = 10 + UnityEngine.Random.Range(0, 50);

            // Arg2 is the bonus added on success. It is drawn from 3 to min(P, 40) + 10 and capped
            // so P + Arg2 never exceeds 100. Example: P = 30 draws in [3, 40] with a cap of 70; P
            // = 95 draws in [3, 50] and is cut to 5.
            float maximum = m_Zoltar_Probability * 1f;
            if (maximum > 40f)
                maximum = 40f;
            maximum += 10f;
            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2 = UnityEngine.Random.Range(3f, maximum);
            if (m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2 > (100f - m_Zoltar_Probability))
                m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2 = (100f - m_Zoltar_Probability);

            // Money and HIGH costs are 0.01% to 10% of current holdings; for example, 1,000,000
            // owned gives 100 to 100,000. Diamond costs are 1% to 250% of the event cost, so 40
            // gives 0 to 100 after truncation. Any other type reuses the event cost.
            switch (Cost_Type)
            {
                case eGameCostType.Money: m_Q2_Add1_CostValue = (long)((double)m_GameLogicData_LoadSave.Get_Money_UIValue() * UnityEngine.Random.Range(0.0001f, 0.1f)); break;
                case eGameCostType.HIGH: m_Q2_Add1_CostValue = (long)((double)m_GameLogicData_LoadSave.Get_HIGH_UIValue() * UnityEngine.Random.Range(0.0001f, 0.1f)); break;
                case eGameCostType.Diamond:
                    double diamond_ratio = UnityEngine.Random.Range(1f, 250f) / 100d;
                    m_Q2_Add1_CostValue = (long)(Cost_Value * diamond_ratio);
                    break;
                default: m_Q2_Add1_CostValue = Cost_Value; break;
            }

            // At S_Rank 3 or above, a Money or HIGH bet has an m_IntervalCheatPersent chance (7
            // after Start) of costing m_CheatCostDiscountPersent of holdings (0.5 after Start)
            // instead. Such a bet is flagged and can never be won.
            if (m_GameLogicData_LoadSave.m_S_Rank >= 3)
            {
                if (Cost_Type == eGameCostType.Money || Cost_Type == eGameCostType.HIGH)
                {
                    if (m_IntervalCheatPersent > UnityEngine.Random.Range(0f, 100f))
                    {
                        long ownValue = 0;
                        if (Cost_Type == eGameCostType.Money)
                            ownValue = m_GameLogicData_LoadSave.Get_Money_UIValue();
                        else if (Cost_Type == eGameCostType.HIGH)
                            ownValue = m_GameLogicData_LoadSave.Get_HIGH_UIValue();

                        // With nothing owned, the random cost stands and no flag is set.
                        if (ownValue > 0)
                        {
                            m_Q2_Add1_CostValue = (long)(ownValue * m_CheatCostDiscountPersent);
                            m_Q2_Add1_Cheat = true;
                        }
                    }
                }
            }
            // A negative cost falls back to the event cost.
            if (0 > m_Q2_Add1_CostValue)
                m_Q2_Add1_CostValue = Cost_Value;

            // Costs over 1000 go through GameCommonStruct.Get_SimpleValue. The result is both
            // shown and charged.
            if (m_Q2_Add1_CostValue > 1000)
                m_Q2_Add1_CostValue = GameCommonStruct.Get_SimpleValue(m_Q2_Add1_CostValue);

            // [Step.2] Add_Batting_2
            m_Q2_Add2_CostType = Cost_Type;

            // The second bet is rolled the same way as the first, with its own independent draws.
            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg1 = 10 + UnityEngine.Random.Range(0, 50);

            maximum = m_Zoltar_Probability * 1f;
            if (maximum > 40f)
                maximum = 40f;
            maximum += 10f;
            m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2 = UnityEngine.Random.Range(3f, maximum);
            if (m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2 > (100f - m_Zoltar_Probability))
                m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2 = (100f - m_Zoltar_Probability);

            switch (Cost_Type)
            {
                case eGameCostType.Money: m_Q2_Add2_CostValue = (long)((double)m_GameLogicData_LoadSave.Get_Money_UIValue() * UnityEngine.Random.Range(0.0001f, 0.1f)); break;
                case eGameCostType.HIGH: m_Q2_Add2_CostValue = (long)((double)m_GameLogicData_LoadSave.Get_HIGH_UIValue() * UnityEngine.Random.Range(0.0001f, 0.1f)); break;
                case eGameCostType.Diamond:
                    double diamond_ratio = UnityEngine.Random.Range(1f, 250f) / 100d;
                    m_Q2_Add2_CostValue = (long)(Cost_Value * diamond_ratio);
                    break;
                default: m_Q2_Add2_CostValue = Cost_Value; break;
            }

            // Checking m_Q2_Add1_Cheat here means at most one of the two bets is flagged per
            // event.
            if ( false == m_Q2_Add1_Cheat
                && m_GameLogicData_LoadSave.m_S_Rank >= 3 )
            {
                if ( Cost_Type == eGameCostType.Money || Cost_Type == eGameCostType.HIGH )
                {
                    if ( m_IntervalCheatPersent > UnityEngine.Random.Range( 0f, 100f ) )
                    {
                        long ownValue = 0;
                        if ( Cost_Type == eGameCostType.Money )
                            ownValue = m_GameLogicData_LoadSave.Get_Money_UIValue();
                        else if ( Cost_Type == eGameCostType.HIGH )
                            ownValue = m_GameLogicData_LoadSave.Get_HIGH_UIValue();

                        if ( ownValue > 0 )
                        {
                            m_Q2_Add2_CostValue = (long)( ownValue * m_CheatCostDiscountPersent );
                            m_Q2_Add2_Cheat = true;
                        }
                    }
                }
            }
            if ( 0 > m_Q2_Add2_CostValue )
                m_Q2_Add2_CostValue = Cost_Value;

            if ( m_Q2_Add2_CostValue > 1000 )
                m_Q2_Add2_CostValue = GameCommonStruct.Get_SimpleValue( m_Q2_Add2_CostValue );

            // [Scale.Init ] Jump/Up
            m_Q2_Add1_CostValue_Label.GetComponent<TweenScale>().ResetToBeginning();
            // Both cost labels start at normal scale with their pulse tween off. The bet handlers
            // enable the tween only when a flagged bet is clicked.
            m_Q2_Add1_CostValue_Label.GetComponent<TweenScale>().transform.localScale = m_Init_Scale;
            m_Q2_Add1_CostValue_Label.GetComponent<TweenScale>().enabled = false;
            m_Q2_Add2_CostValue_Label.GetComponent<TweenScale>().ResetToBeginning();
            m_Q2_Add2_CostValue_Label.GetComponent<TweenScale>().transform.localScale = m_Init_Scale;
            m_Q2_Add2_CostValue_Label.GetComponent<TweenScale>().enabled = false;

            // Opening Q1 through ChangeMode hides any panel left over from a previous event.
            ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
        }

        /// <summary>
        /// Shows the ticket prompt. The toggle that calls this is visible only when tickets are
        /// held, none is in use, the base chance is under 98 and no tutorial is running.
        /// </summary>
        public void OnClick_Q1_ChangeUseTicketMode(GameObject obj)
        {
            ChangeMode(eGameEvent_Zoltar_UIMode.Q1_Ticket);
        }

        /// <summary>
        /// Confirms the wish. It charges the event cost in its currency; if holdings are short it
        /// shows an insufficient-funds box (unless one is already visible) and returns without
        /// changing mode. Cost types other than the three listed are not charged.
        /// </summary>
        public void OnClick_Q1_Yes(GameObject obj)
        {
            switch (m_Zoltar_CostType)
            {
                case eGameCostType.Money:
                    if (m_Zoltar_CostValue > m_GameLogicData_LoadSave.Get_Money_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_Money(-m_Zoltar_CostValue);
                    break;
                case eGameCostType.HIGH:
                    if (m_Zoltar_CostValue > m_GameLogicData_LoadSave.Get_HIGH_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_HIGH(-m_Zoltar_CostValue);
                    break;
                case eGameCostType.Diamond:
                    if (m_Zoltar_CostValue > m_GameLogicData_LoadSave.Get_Diamond_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_Diamond(-m_Zoltar_CostValue);
                    break;
            }

            // A ticket run takes one ticket from the save data.
            if (m_Q1_Execute_Ticket)
            {
                if (m_GameLogicData_LoadSave.m_S_Ticket_Zoltar == 0)
                    return;

                m_GameLogicData_LoadSave.m_S_Ticket_Zoltar--;
            }

            // Ticket runs and base chances of 98 or more skip Q2, so the add-on bets are never
            // offered for them. Their wait is the 3-second minimum.
            if (m_Q1_Execute_Ticket || m_Zoltar_Probability >= 98f)
            {
                m_ExecuteTimeValue = _inter_ExecuteTimeMin;
                ChangeMode(eGameEvent_Zoltar_UIMode.Execute);
            }
            else
                ChangeMode(eGameEvent_Zoltar_UIMode.Q2);
        }

        /// <summary>
        /// Declining ends the event without charging anything.
        /// </summary>
        public void OnClick_Q1_No(GameObject obj)
        {
            ChangeMode(eGameEvent_Zoltar_UIMode.End);
        }

        /// <summary>
        /// Does nothing when no ticket is held. Otherwise it marks the event as a ticket run and
        /// returns to Q1, which then shows the ticket probability text and hides the toggle.
        /// </summary>
        public void OnClick_Q1_Ticket_Yes(GameObject obj)
        {
            if (0 >= m_GameLogicData_LoadSave.m_S_Ticket_Zoltar)
                return;

            m_Q1_Execute_Ticket = true;
            ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
        }

        /// <summary>
        /// Returns to Q1 with ticket use left as it was.
        /// </summary>
        public void OnClick_Q1_Ticket_No(GameObject obj)
        {
            ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
        }

        /// <summary>
        /// Buys the first add-on bet. The cost is checked and charged exactly as in OnClick_Q1_Yes;
        /// a short balance returns before any roll, leaving the bet button in place.
        /// </summary>
        public void OnClick_Q2_Add1_Batting(GameObject obj)
        {
            switch (m_Q2_Add1_CostType)
            {
                case eGameCostType.Money:
                    if (m_Q2_Add1_CostValue > m_GameLogicData_LoadSave.Get_Money_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_Money(-m_Q2_Add1_CostValue);
                    break;
                case eGameCostType.HIGH:
                    if (m_Q2_Add1_CostValue > m_GameLogicData_LoadSave.Get_HIGH_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_HIGH(-m_Q2_Add1_CostValue);
                    break;
                case eGameCostType.Diamond:
                    if (m_Q2_Add1_CostValue > m_GameLogicData_LoadSave.Get_Diamond_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_Diamond(-m_Q2_Add1_CostValue);
                    break;
            }

            // An unflagged bet rolls Range(0, 100) against Arg1; with Arg1 = 25, any roll up to 25
            // wins and plays the success sound.
            if (false == m_Q2_Add1_Cheat)
            {
                float judg = UnityEngine.Random.Range(0f, 100f);

                if (judg <= m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg1)
                {
                    m_Q2_Add1 = true;
                    m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Add_Batting_Success);
                }
                else
                    m_Q2_Add1 = false;
            }
            else
            {
                // A flagged bet skips the roll, plays the laugh sound, restarts the cost-label
                // pulse and always loses after payment.
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Cheat_Laugh);

                m_Q2_Add1_CostValue_Label.GetComponent<TweenScale>().ResetToBeginning();
                m_Q2_Add1_CostValue_Label.GetComponent<TweenScale>().enabled = true;

                m_Q2_Add1 = false;
            }

            // The bet button is replaced by the success or failed button, so each bet can be taken
            // only once per event.
            m_Q2_Add1_Batting_Btn.SetActive(false);
            m_Q2_Add1_Success_Btn.SetActive(m_Q2_Add1);
            m_Q2_Add1_Failed_Btn.SetActive(!m_Q2_Add1);

            // Only a win changes the shown total, so the probability label is refreshed just then.
            if (m_Q2_Add1)
                Refresh_Q2_Probability_Label();
        }

        /// <summary>
        /// Second add-on bet. It works like the first but uses the Add2 cost, flag, Arg1 and
        /// buttons.
        /// </summary>
        public void OnClick_Q2_Add2_Batting(GameObject obj)
        {
            switch (m_Q2_Add2_CostType)
            {
                case eGameCostType.Money:
                    if (m_Q2_Add2_CostValue > m_GameLogicData_LoadSave.Get_Money_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_Money(-m_Q2_Add2_CostValue);
                    break;
                case eGameCostType.HIGH:
                    if (m_Q2_Add2_CostValue > m_GameLogicData_LoadSave.Get_HIGH_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_HIGH(-m_Q2_Add2_CostValue);
                    break;
                case eGameCostType.Diamond:
                    if (m_Q2_Add2_CostValue > m_GameLogicData_LoadSave.Get_Diamond_UIValue())
                    {
                        if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
                        {
                            m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                        }
                        return;
                    }
                    else
                        m_GameOnOffManager.Apply_Value_Diamond(-m_Q2_Add2_CostValue);
                    break;
            }

            if(false == m_Q2_Add2_Cheat )
            {
                float judg = UnityEngine.Random.Range(0f, 100f);

                if(judg <= m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg1)
                {
                    m_Q2_Add2 = true;
                    m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Add_Batting_Success);
                }
                else
                    m_Q2_Add2 = false;
            }
            else
            {
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Cheat_Laugh);

                m_Q2_Add2_CostValue_Label.GetComponent<TweenScale>().ResetToBeginning();
                m_Q2_Add2_CostValue_Label.GetComponent<TweenScale>().enabled = true;

                m_Q2_Add2 = false;
            }

            m_Q2_Add2_Batting_Btn.SetActive(false);
            m_Q2_Add2_Success_Btn.SetActive(m_Q2_Add2);
            m_Q2_Add2_Failed_Btn.SetActive(!m_Q2_Add2);

            if (m_Q2_Add2)
                Refresh_Q2_Probability_Label();
        }

        /// <summary>
        /// Starts the draw from Q2. The total here is the base chance plus each won Arg2; above 98
        /// the wait is the 3-second minimum, otherwise a random 3 to 7 seconds. The failure and
        /// rank bonuses are not counted here, only in Set_ResultMode.
        /// </summary>
        public void OnClick_Q2_Execute( GameObject obj )
        {
            float valuation_indeed = m_Zoltar_Probability;
            if ( m_Q2_Add1 )
                valuation_indeed += m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2;
            if ( m_Q2_Add2 )
                valuation_indeed += m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2;

            if(valuation_indeed > 98f)
                m_ExecuteTimeValue = _inter_ExecuteTimeMin;
            else
                m_ExecuteTimeValue = UnityEngine.Random.Range( _inter_ExecuteTimeMin, _inter_ExecuteTimeMax );

            ChangeMode( eGameEvent_Zoltar_UIMode.Execute );
        }

        /// <summary>
        /// Turns off both Wait colliders so the widgets stop taking clicks, then ends the event.
        /// </summary>
        public void OnClick_Wait_Exit(GameObject obj)
        {
            m_Wait_Cover_Widget.GetComponent<BoxCollider>().enabled  = false;
            m_Wait_Immediately_Btn.GetComponent<BoxCollider>().enabled = false;

            ChangeMode(eGameEvent_Zoltar_UIMode.End);
        }

        /// <summary>
        /// Fills Q1. It fades the panel in when it has a TweenAlpha, shows the money sub-panel, and
        /// builds the wish, cost and probability texts.
        /// </summary>
        public void Set_Q1Mode()
        {
            m_Mode = eGameEvent_Zoltar_UIMode.Q1;
            m_Q1.SetActive(true);

            if ( m_Q1.GetComponent<TweenAlpha>() )
            {
                m_Q1.GetComponent<TweenAlpha>().ResetToBeginning();
                m_Q1.GetComponent<TweenAlpha>().enabled = true;
            }

            m_Q1_Money.SetActive(true);
            m_Q1_Ticket.SetActive(false);
            
            m_String_ReUse.Length = 0;
            
            // The wish text is the localized wish key, in quotes inside an NGUI color tag. For
            // Seed_Upgrade the common seed-upgrade label follows it.
            m_String_ReUse.Append("[ffff00]" + "\"");
            {
                // The Custom_UILocalize on this object is reused: its key is set, and the
                // localized result is read into m_strText.
                Custom_UILocalize l = this.GetComponent<Custom_UILocalize>();
                l.key = m_Zoltar_Wish_StringKey;
                l.GetLocalizeString(ref m_strText);
                m_String_ReUse.Append( m_strText );
            }
            m_String_ReUse.Append("\"" + "[-] ");
            switch (m_WishType)
            {
                case eGameZoltarWishType.Seed_Upgrade:
                    m_strText = UI_Common_String.Label_SeedUpgrade;
                    m_String_ReUse.Append( m_strText );
                    break;
                default:
                    break;
            }

            // The help object follows tutorial status on each Q1 display.
            m_Q1_Tutorial_Help.SetActive(m_GameLogicData_LoadSave.IsTutorialStatus());

            m_Q1_Money_Wish_Value_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            GameCommonStruct.SetSprite_COSTTYPE(m_Zoltar_CostType, ref m_Q1_Money_CostType_Sprite);
            m_String_ReUse.Length = 0;
            switch (m_Zoltar_CostType)
            {
                // Money costs get a trailing dollar sign. All three types use thousands separators
                // and no decimals, and any other type leaves the label empty.
                case eGameCostType.Money: m_String_ReUse.Append(string.Format("{0:n0} $", m_Zoltar_CostValue)); break;
                case eGameCostType.HIGH: m_String_ReUse.Append(string.Format("{0:n0}", m_Zoltar_CostValue)); break;
                case eGameCostType.Diamond: m_String_ReUse.Append(string.Format("{0:n0}", m_Zoltar_CostValue)); break;
            }
            m_Q1_Money_CostValue_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            m_String_ReUse.Length = 0;
            // A ticket run shows a fixed common text. Otherwise the base chance is shown with one
            // decimal, so 30 shows as 30.0%.
            if (m_Q1_Execute_Ticket)
            {
                m_strText = UI_Common_String.Label_UseZoltarTicketProbability;
                m_String_ReUse.Append( m_strText );
            }
            else
                m_String_ReUse.Append(string.Format("{0:F1}%", m_Zoltar_Probability));
            m_Q1_Money_Probability_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            // The toggle rules apply in order: off; on if tickets are held and none is in use; off
            // at 98 or more; off in tutorial. The tutorial also hides the No button.
            m_Q1_Money_UseTickMode.SetActive(false);
            if (m_Q1_Execute_Ticket == false && m_GameLogicData_LoadSave.m_S_Ticket_Zoltar > 0)
            {
                m_Q1_Money_UseTickMode.SetActive(true);
            }
            if (m_Zoltar_Probability >= 98f)
            {
                m_Q1_Money_UseTickMode.SetActive(false);
            }
            if (m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                m_Q1_Money_No.SetActive(false);
                m_Q1_Money_UseTickMode.SetActive(false);
            }
            else
            {
                m_Q1_Money_No.SetActive(true);
            }
        }

        /// <summary>
        /// Switches Q1 to the ticket prompt. The owned-count label, formatted as "x 3" for three
        /// tickets, is rewritten only when at least one ticket is held.
        /// </summary>
        public void Set_Q1Mode_Ticket()
        {
            m_Mode = eGameEvent_Zoltar_UIMode.Q1_Ticket;

            m_Q1.SetActive(true);
            m_Q1_Money.SetActive(false);
            m_Q1_Ticket.SetActive(true);

            if (m_GameLogicData_LoadSave.m_S_Ticket_Zoltar > 0)
            {
                m_String_ReUse.Length = 0;
                m_String_ReUse.Append(string.Format("x {0}", m_GameLogicData_LoadSave.m_S_Ticket_Zoltar));
                m_Q1_Ticket_TicketOwnValue_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();
            }
        }

        /// <summary>
        /// Fills Q2. It resets both bet rows to their bet buttons, writes each bet's localized
        /// text, cost and button color, repeats the Q1 wish and cost text, and shows the base
        /// probability.
        /// </summary>
        public void Set_Q2Mode()
        {
            m_Mode = eGameEvent_Zoltar_UIMode.Q2;

            if ( m_Q2.GetComponent<TweenAlpha>() )
            {
                m_Q2.GetComponent<TweenAlpha>().ResetToBeginning();
                m_Q2.GetComponent<TweenAlpha>().enabled = true;
            }

            m_Q2.SetActive(true);
            m_Q2_Add1_Batting_Btn.SetActive(true);
            m_Q2_Add1_Success_Btn.SetActive(false);
            m_Q2_Add1_Failed_Btn.SetActive(false);
            m_Q2_Add2_Batting_Btn.SetActive(true);
            m_Q2_Add2_Success_Btn.SetActive(false);
            m_Q2_Add2_Failed_Btn.SetActive(false);

            m_String_ReUse.Length = 0;
            {
                Custom_UILocalize l = this.GetComponent<Custom_UILocalize>();
                l.key = "Event_Zoltar_Add_Betting_01";
                l.GetLocalizeString(ref m_strText);
                m_String_ReUse.Append( m_strText );
            }
            m_Q2_Add1_Text.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            GameCommonStruct.SetSprite_COSTTYPE(m_Q2_Add1_CostType, ref m_Q2_Add1_CostType_Sprite);
            m_String_ReUse.Length = 0;
            switch (m_Q2_Add1_CostType)
            {
                case eGameCostType.Money: m_String_ReUse.Append(string.Format("{0:n0} $", m_Q2_Add1_CostValue)); break;
                case eGameCostType.HIGH: m_String_ReUse.Append(string.Format("{0:n0}", m_Q2_Add1_CostValue)); break;
                case eGameCostType.Diamond: m_String_ReUse.Append(string.Format("{0:n0}", m_Q2_Add1_CostValue)); break;
            }
            m_Q2_Add1_CostValue_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();
            
            // The save-data object sets the bet button's look from the bet's cost type and value.
            m_GameLogicData_LoadSave.SET_CostButtonColor(m_Q2_Add1_CostType, m_Q2_Add1_CostValue, ref m_Q2_Add1_Batting_Btn);

            m_String_ReUse.Length = 0;
            {
                Custom_UILocalize l = this.GetComponent<Custom_UILocalize>();
                l.key = "Event_Zoltar_Add_Betting_02";
                l.GetLocalizeString(ref m_strText);
                m_String_ReUse.Append(m_strText);
            }
            m_Q2_Add2_Text.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            GameCommonStruct.SetSprite_COSTTYPE(m_Q2_Add2_CostType, ref m_Q2_Add2_CostType_Sprite);
            m_String_ReUse.Length = 0;
            switch (m_Q2_Add2_CostType)
            {
                case eGameCostType.Money: m_String_ReUse.Append(string.Format("{0:n0} $", m_Q2_Add2_CostValue)); break;
                case eGameCostType.HIGH: m_String_ReUse.Append(string.Format("{0:n0}", m_Q2_Add2_CostValue)); break;
                case eGameCostType.Diamond: m_String_ReUse.Append(string.Format("{0:n0}", m_Q2_Add2_CostValue)); break;
            }
            m_Q2_Add2_CostValue_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            m_GameLogicData_LoadSave.SET_CostButtonColor(m_Q2_Add2_CostType, m_Q2_Add2_CostValue, ref m_Q2_Add2_Batting_Btn);
            
            // The wish text is built the same way as in Set_Q1Mode, so both panels show identical
            // wording.
            m_String_ReUse.Length = 0;
            m_String_ReUse.Append("[ffff00]" + "\"");
            {
                Custom_UILocalize l = this.GetComponent<Custom_UILocalize>();
                l.key = m_Zoltar_Wish_StringKey;
                l.GetLocalizeString(ref m_strText);
                m_String_ReUse.Append( m_strText );
            }
            m_String_ReUse.Append("\"" + "[-] ");
            switch (m_WishType)
            {
                case eGameZoltarWishType.Seed_Upgrade:
                    m_strText = UI_Common_String.Label_SeedUpgrade;
                    m_String_ReUse.Append( m_strText );
                    break;
                default:
                    break;
            }

            m_Q2_Wish_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            // The event cost is shown again with the same per-type formatting as in Q1.
            GameCommonStruct.SetSprite_COSTTYPE(m_Zoltar_CostType, ref m_Q2_Money_CostType_Sprite);
            m_String_ReUse.Length = 0;
            switch (m_Zoltar_CostType)
            {
                case eGameCostType.Money: m_String_ReUse.Append(string.Format("{0:n0} $", m_Zoltar_CostValue)); break;
                case eGameCostType.HIGH: m_String_ReUse.Append(string.Format("{0:n0}", m_Zoltar_CostValue)); break;
                case eGameCostType.Diamond: m_String_ReUse.Append(string.Format("{0:n0}", m_Zoltar_CostValue)); break;
            }
            m_Q2_Money_CostValue_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();

            // No bet has been won on entry, so this shows the base chance alone.
            Refresh_Q2_Probability_Label();
        }

        /// <summary>
        /// Only plays the judgment sound; Update times the phase and moves on to Result.
        /// </summary>
        public void SetExecuteMode()
        {
            m_Mode = eGameEvent_Zoltar_UIMode.Execute;
            m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Judgment);
        }

        /// <summary>
        /// Decides and applies the outcome. Without a ticket, the chance is the base plus each won
        /// Arg2; if base × failures exceeds 150 it is forced to 100. Then 5 is added per failure,
        /// and 10 more at S_Rank 2 or lower. A ticket run uses a flat 98.
        /// </summary>
        public void Set_ResultMode()
        {
            if ( m_Result.GetComponent<TweenAlpha>() )
            {
                m_Result.GetComponent<TweenAlpha>().ResetToBeginning();
                m_Result.GetComponent<TweenAlpha>().enabled = true;
            }
            m_Result.SetActive(true);

            // [논리적 성공 여부 판단]
            float ValuationIndeed = 0f;
            // Example: base 30, first bet won with Arg2 12.5, one failure, rank 2 gives 42.5, then
            // 47.5, then 57.5. With base 40 and 4 failures, 160 > 150 forces 100, and the 20
            // failure points give 120.
            if (m_Q1_Execute_Ticket == false)
            {
                ValuationIndeed = m_Zoltar_Probability;

                if (m_Q2_Add1)
                    ValuationIndeed += m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2;
                if (m_Q2_Add2)
                    ValuationIndeed += m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2;

                // The forced 100 replaces the bet bonuses gathered above rather than adding to
                // them.
                if (m_Zoltar_Probability * m_Zoltar_Failed_Cnt > 150f)
                    ValuationIndeed = 100f;

                ValuationIndeed += 5f * m_Zoltar_Failed_Cnt;

                if(2 >= m_GameLogicData_LoadSave.m_S_Rank)
                    ValuationIndeed += 10f;
            }
            else
                ValuationIndeed = 98f;

            bool on_Successful_Wish = false;

            // Above 99.99 success is certain. Otherwise a roll in [0.01, 99.99] at or below the
            // chance succeeds, so a ticket run's 98 fails only on rolls above 98.
            if (ValuationIndeed > 99.99f)
                on_Successful_Wish = true;

            if (ValuationIndeed >= UnityEngine.Random.Range(0.01f, 99.99f))
            {
                on_Successful_Wish = true;
            }

            // A success with m_WishValue still at -1 stops here. The labels, prize, save and
            // event-world steps are skipped, and the mode stays Result.
            if (on_Successful_Wish && m_WishValue == -1)
            {
                return;
            }

            // [성공/실패에 따른 결과 표시]
            m_Result_Success_Label.SetActive(on_Successful_Wish);
            m_Result_Failed_Label.SetActive(!on_Successful_Wish);

            // [보상 지급]
            eGamePrizeType prize_type = eGamePrizeType.None;
            // Only Seed_Upgrade maps to a prize type, split into success and fail. Other wishes
            // pass None together with m_WishValue.
            switch (m_WishType)
            {
                case eGameZoltarWishType.Seed_Upgrade:
                    if ( on_Successful_Wish )
                        prize_type = eGamePrizeType.GET_SeedUpgrade;
                    else
                        prize_type = eGamePrizeType.GET_SeedUpgrade_Fail;
                    break;
                default: break;
            }
            // The prize is applied before the save call below, so the saved file already includes
            // it.
            m_GameOnOffManager.Apply_Value_To_GameLogic( eGameCostType.None, 0, prize_type, m_WishValue);

            // [Save to File]
            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
            
            // [EventWorld Setting]
            m_GameOnOffManager.Set_EventWorld_Zoltar_Result(on_Successful_Wish, m_WishValue);

            // [최종 Setting]
            if (on_Successful_Wish)
            {
                // A success triggers the event-world success call and sound; a failure calls
                // Do_Zoltar_Init instead.
                m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Zoltar_Success();
                m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Success);
            }
            else
            {
                m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Zoltar_Init();
            }
        }

        /// <summary>
        /// Shows the base chance with one decimal plus each won bonus with two. For example, 30 and
        /// 12.345 give "30.0% + 12.35%". This text is for display only; the timing and result sums
        /// are computed separately.
        /// </summary>
        private void Refresh_Q2_Probability_Label()
        {
            m_String_ReUse.Length = 0;
            m_String_ReUse.Append(string.Format("{0:F1}%", m_Zoltar_Probability));
            if (m_Q2_Add1)
            {
                m_String_ReUse.Append(" + ");
                m_String_ReUse.Append(string.Format("{0:F2}%", m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_1_Arg2));
            }
            if (m_Q2_Add2)
            {
                m_String_ReUse.Append(" + ");
                m_String_ReUse.Append(string.Format("{0:F2}%", m_GameLogicData_LoadSave.m_Zoltar_Add_Batting_2_Arg2));
            }

            m_Q2_Money_Probability_Label.GetComponent<UILabel>().text = m_String_ReUse.ToString();
        }

        /// <summary>
        /// Caches the two logic components. Setup_Zoltar, ResetValue and every handler use them, so
        /// Awake must run before an event is set up.
        /// </summary>
        void Awake()
        {
            m_GameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
        }

        /**********************************************************/
        // Use this for initialization
        void Start()
        {
            // Setup_Zoltar reads these. An event set up before Start runs sees 0, and 0 is never
            // greater than a Range(0, 100) roll, so no bet is flagged.
            m_IntervalCheatPersent = 7f;
            m_CheatCostDiscountPersent = 0.5;
        }

        // Update is called once per frame
        void Update()
        {
            // Execute counts up until the elapsed time passes the target, then switches to Result.
            // Result ends the event on the first touch or left click once more than one second has
            // passed.
            switch (m_Mode)
            {
                case eGameEvent_Zoltar_UIMode.Execute:
                    // The counter keeps its value across frames and is zeroed only in ResetValue.
                    m_ExecuteTime += Time.deltaTime;
                    if (m_ExecuteTime > m_ExecuteTimeValue)
                        ChangeMode(eGameEvent_Zoltar_UIMode.Result);
                    break;

                case eGameEvent_Zoltar_UIMode.Result:
                    // [사용자 터치 입력] 
                    m_Delay_Input_End += Time.deltaTime;
                    // The one-second gate, counted from ChangeMode entering Result, keeps an early
                    // tap from closing the result at once.
                    if (m_Delay_Input_End > 1f)
                    {
                        if (1 <= Input.touchCount &&
						    Input.GetTouch(0).phase == TouchPhase.Began || Input.GetMouseButtonDown(0))
                        {
                            ChangeMode(eGameEvent_Zoltar_UIMode.End);
                        }
                    }
                    break;
            }

            // Escape is read only on Android, where it is the back key, and in the Windows editor.
            bool onPressed_EscapeVkey = false;
			if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
                onPressed_EscapeVkey = true;
            if (Application.platform == RuntimePlatform.WindowsEditor && Input.GetKeyDown(KeyCode.Escape))
                onPressed_EscapeVkey = true;

            if( onPressed_EscapeVkey )
            {
                // Escape ends the event from Q1 or Result and backs out of the ticket prompt to
                // Q1. Q2 and Execute ignore it.
                switch (m_Mode)
                {
                    case eGameEvent_Zoltar_UIMode.Q1:
                    case eGameEvent_Zoltar_UIMode.Result:
                        ChangeMode( eGameEvent_Zoltar_UIMode.End );
                        break;
                    case eGameEvent_Zoltar_UIMode.Q1_Ticket:
                        ChangeMode( eGameEvent_Zoltar_UIMode.Q1 );
                        break;
                }
            }
        }

    }
}
