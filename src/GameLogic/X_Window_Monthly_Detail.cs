/*
 * Shows one month of the company's global statistics (sales, market share, smoking rate, net
 * profit and interest), each compared with the month before. The values come from arrays in
 * GameLogicData_LoadSave indexed by m_MonthIndex, where 0 is the current game month and each step
 * up goes one month further back, to at most 23. OnGameInit must run before the window is enabled,
 * because OnEnable calls Refresh_UI, which reads the cached data component and labels. The
 * previous and next buttons change m_MonthIndex and redraw everything through Refresh_UI.
 */
using UnityEngine;
using System;
using System.Text;

namespace GameLogic
{
    public class X_Window_Monthly_Detail : MonoBehaviour
    {
        public GameObject       m_GAMELOGIC             = null;
        public GameObject       m_X_Window_Root         = null;
        
        public GameObject       m_PrevBtn               = null;
        public GameObject       m_NextBtn               = null;
        public GameObject       m_PrevLock_Sprite       = null;
        public GameObject       m_NextLock_Sprite       = null;
        public GameObject       m_1_Sales               = null;
        public GameObject       m_2_MarketShare         = null;
        public GameObject       m_3_SmokingRate         = null;
        public GameObject       m_4_NetProfit           = null;
        public GameObject       m_5_InterestProfit      = null;

        public GameObject       m_Date_Label            = null;
        public GameObject       m_1_Sales_Label         = null;
        public GameObject       m_2_MarketShare_Label   = null;
        public GameObject       m_3_SmokingRate_Label   = null;
        public GameObject       m_4_NetProfit_Label     = null;
        public GameObject       m_5_InterestProfit_Label = null;

        private string          m_TempString;
        private StringBuilder   m_StringBuilder = new StringBuilder();

        private GameLogicData_LoadSave  m_LoadSave  = null;
        private UILabel                 m_Sales_UILabel;
        private UILabel                 m_MarketShare_UILabel;
        private UILabel                 m_SmokingRate_UILabel;
        private UILabel                 m_NetProfit_UILabel;
        private UILabel                 m_Interest_UILabel;


        /// <summary>
        /// 0 is the current game month, and 23 is the oldest month the buttons can reach.
        /// </summary>
        private int                     m_MonthIndex = 0;




        void OnEnable()
        {
            if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() )
                return;


            // Each opening starts again at the current month.
            m_MonthIndex = 0;
            Refresh_UI();           
        }

        void OnDisable()
        {
            GameCommonStruct.Manage_Memory();
        }

        void Refresh_UI()
        {
            // Starting two years back on the first of the current month and adding 24 -
            // m_MonthIndex months lands m_MonthIndex months before the current month. Example:
            // game month 3 with index 5 adds 19 months, and 3 + 19 = 22 is month 10 of the
            // previous year.
            DateTime    pointtime = new DateTime( ((m_LoadSave.m_CurrentGameTime.Year)-2), m_LoadSave.m_CurrentGameTime.Month, 1 );
            int             month_offset  = (24 - m_MonthIndex);
            pointtime = pointtime.AddMonths( month_offset );
            m_Date_Label.GetComponent<UILabel>().text = string.Format( "{0} - {1:D2}", (pointtime.Year), (pointtime.Month) );



            // Get Val
            long    val_sales           = m_LoadSave.m_vS_Latest_GlobalStatistics_Sales          [m_MonthIndex];
            // All five arrays share m_MonthIndex, so entry i of each describes the same month.
            long    val_net_profit      = m_LoadSave.m_vS_Latest_GlobalStatistics_Net_Profit     [m_MonthIndex];
            long    val_interest        = m_LoadSave.m_vS_Latest_GlobalStatistics_Interest       [m_MonthIndex];
            float   val_market_share    = m_LoadSave.m_vS_Latest_GlobalStatistics_MarketShare    [m_MonthIndex];
            float   val_smoking_rate    = m_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate    [m_MonthIndex];


            bool    bPreDate            = false;

            long    pre_val_sales           = 0;
            long    pre_val_net_profit      = 0;
            long    pre_val_interest        = 0;
            float   pre_val_market_share    = 0.0f;
            float   pre_val_smoking_rate    = 0.0f;



            // Both buttons start hidden and are shown again only by the checks below. The lock
            // sprites follow them at the end.
            m_PrevBtn.SetActive(false);
            m_NextBtn.SetActive(false);

            // A comparison needs an older entry, so index 23 never has one. An older month whose
            // sales are not above 0 also counts as having no data. In either case no change is
            // shown and Previous stays hidden.
            if( (23 > m_MonthIndex) && (m_LoadSave.m_vS_Latest_GlobalStatistics_Sales[m_MonthIndex+1] > 0) )
            {
                bPreDate    = true;

                pre_val_sales           = m_LoadSave.m_vS_Latest_GlobalStatistics_Sales[m_MonthIndex+1];
                pre_val_net_profit      = m_LoadSave.m_vS_Latest_GlobalStatistics_Net_Profit[m_MonthIndex+1];
                pre_val_interest        = m_LoadSave.m_vS_Latest_GlobalStatistics_Interest[m_MonthIndex+1];
                pre_val_market_share    = m_LoadSave.m_vS_Latest_GlobalStatistics_MarketShare[m_MonthIndex+1];
                pre_val_smoking_rate    = m_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[m_MonthIndex+1];

                m_PrevBtn.SetActive(true);
            }

            // Next is offered whenever a newer month exists.
            if( m_MonthIndex > 0 )            
                m_NextBtn.SetActive(true);

            
            // ratio and diff_ratio are reused by each statistic in turn.
            double ratio = 0.0;
            long diff_ratio = 0;
            
            // Calc & Build String
            {
                // Sales
                if( !bPreDate )
                {
                    // Without an earlier month, each value is shown alone with no change.
                    m_TempString = string.Format( "{0:n0} $", val_sales );
                }
                else
                {
                    // Equal values show a fixed +0.0%. Sales, net profit and interest show the
                    // change relative to the earlier month: 200 then 250 gives a difference of 50
                    // and a ratio of 0.25, shown as +25.0000% in red with an up arrow. A fall is
                    // shown in blue with a down arrow.
                    if( val_sales == pre_val_sales )
                    {
                        m_TempString = string.Format( "{0:n0} $ (+0.0%)", val_sales );
                    }
                    else
                    {
                        if( val_sales > pre_val_sales )
                        {
                            diff_ratio = val_sales - pre_val_sales;

                            if( pre_val_sales == 0 )
                            {
                                m_TempString = string.Format( "{0:n0} $", val_sales );
                            }
                            else
                            {
                                ratio = (((double)(diff_ratio))/((double)pre_val_sales));
                                m_TempString = string.Format( "{0:n0} $ [ff0000](+{1:F4}%) ▲[-]", val_sales, (ratio*100.0f) );
                            }
                        }
                        else
                        {
                            diff_ratio = pre_val_sales - val_sales;

                            ratio = (((double)(diff_ratio))/((double)pre_val_sales));
                            m_TempString = string.Format( "{0:n0} $ [0000ff](-{1:F4}%) ▼[-]", val_sales, (ratio*100.0f) );
                        }
                    }
                }


                // Each label is written as soon as its string is built, reusing m_TempString.
                m_Sales_UILabel.text = m_TempString;



                // MarketShare
                if( !bPreDate )
                {
                    m_TempString = string.Format( "{0:F4}%", val_market_share );
                }
                else
                {
                    // Floats are compared exactly, so any tiny difference takes one of the change
                    // branches.
                    if( val_market_share == pre_val_market_share )
                    {
                        m_TempString = string.Format( "{0:F4}% (+0.0%)", val_market_share );
                    }
                    else
                    {
                        if( val_market_share > pre_val_market_share )
                        {
                            // Market share and smoking rate are already percentages, so they show
                            // the plain difference rather than a relative change: 12.5 then 13.0
                            // shows +0.5000%.
                            ratio = (((double)val_market_share) - ((double)pre_val_market_share));

                            m_TempString = string.Format( "{0:F4}% [ff0000](+{1:F4}%) ▲[-]", val_market_share, (ratio) );
                        }
                        else
                        {
                            ratio = (((double)pre_val_market_share) - ((double)val_market_share));

                            m_TempString = string.Format( "{0:F4}% [0000ff](-{1:F4}%) ▼[-]", val_market_share, (ratio) );
                        }
                    }
                }


                m_MarketShare_UILabel.text = m_TempString;



                // SmokingRate
                if( !bPreDate )
                {
                    m_TempString = string.Format( "{0:F4}%", val_smoking_rate );
                }
                else
                {
                    if( val_smoking_rate == pre_val_smoking_rate )
                    {
                        m_TempString = string.Format( "{0:F4}% (+0.0%)", val_smoking_rate );
                    }
                    else
                    {
                        // Same rule as market share: the difference in points, red for a rise and
                        // blue for a fall.
                        if( val_smoking_rate > pre_val_smoking_rate )
                        {
                            ratio = (((double)val_smoking_rate) - ((double)pre_val_smoking_rate));

                            m_TempString = string.Format( "{0:F4}% [ff0000](+{1:F4}%) ▲[-]", val_smoking_rate, (ratio) );
                        }
                        else
                        {
                            ratio = (((double)pre_val_smoking_rate) - ((double)val_smoking_rate));

                            m_TempString = string.Format( "{0:F4}% [0000ff](-{1:F4}%) ▼[-]", val_smoking_rate, (ratio) );
                        }
                    }
                }


                m_SmokingRate_UILabel.text = m_TempString;




                // NetProfit
                if( !bPreDate )
                {
                    m_TempString = string.Format( "{0:n0} $", val_net_profit );
                }
                else
                {
                    if( val_net_profit == pre_val_net_profit )
                    {
                        m_TempString = string.Format( "{0:n0} $ (+0.0%)", val_net_profit );
                    }
                    else
                    {
                        if( val_net_profit > pre_val_net_profit )
                        {
                            diff_ratio = val_net_profit - pre_val_net_profit;

                            // With an earlier value of 0, a rise is shown without a percentage,
                            // because there is nothing to divide by.
                            if( pre_val_net_profit == 0 )
                            {
                                m_TempString = string.Format( "{0:n0} $", val_net_profit );
                            }
                            else
                            {
                                ratio = (((double)(diff_ratio))/((double)pre_val_net_profit));
                                m_TempString = string.Format( "{0:n0} $ [ff0000](+{1:F4}%) ▲[-]", val_net_profit, (ratio*100.0f) );
                            }
                        }
                        else
                        {
                            // A fall uses the same relative formula with the difference taken the
                            // other way: 400 then 300 gives 100 / 400, shown as -25.0000%.
                            diff_ratio = pre_val_net_profit - val_net_profit;

                            ratio = (((double)(diff_ratio))/((double)pre_val_net_profit));
                            m_TempString = string.Format( "{0:n0} $ [0000ff](-{1:F4}%) ▼[-]", val_net_profit, (ratio*100.0f) );
                        }
                    }
                }


                m_NetProfit_UILabel.text = m_TempString;




                // Interest
                if( !bPreDate )
                {
                    m_TempString = string.Format( "{0:n0} $", val_interest );
                }
                else
                {
                    if( val_interest == pre_val_interest )
                    {
                        m_TempString = string.Format( "{0:n0} $ (+0.0%)", val_interest );
                    }
                    else
                    {                        
                        // Interest follows the net profit rules, including a plain value when
                        // rising from 0.
                        if( val_interest > pre_val_interest )
                        {
                            diff_ratio = val_interest - pre_val_interest;

                            if( pre_val_interest == 0 )
                            {
                                m_TempString = string.Format( "{0:n0} $", val_interest );
                            }
                            else
                            {
                                ratio = (((double)(diff_ratio))/((double)pre_val_interest));
                                m_TempString = string.Format( "{0:n0} $ [ff0000](+{1:F4}%) ▲[-]", val_interest, (ratio*100.0f) );
                            }
                        }
                        else
                        {
                            diff_ratio = pre_val_interest - val_interest;

                            ratio = (((double)(diff_ratio))/((double)pre_val_interest));
                            m_TempString = string.Format( "{0:n0} $ [0000ff](-{1:F4}%) ▼[-]", val_interest, (ratio*100.0f) );
                        }
                    }
                }


                m_Interest_UILabel.text = m_TempString;
            }




            // Reset
            m_PrevLock_Sprite.SetActive( !m_PrevBtn.active );
            // Each lock sprite, Previous and Next alike, is shown exactly when its button was left
            // hidden by the checks earlier in this method.
            m_NextLock_Sprite.SetActive( !m_NextBtn.active );
        }


        /// <summary>
        /// Moves to an older month by raising the index, clamped at 23. The button is only shown
        /// when that older month has data.
        /// </summary>
        public void OnPrevBtn_Click( GameObject go )
        {
            // Adjust
            m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea(); 

            m_MonthIndex++;
            if( 23 < m_MonthIndex )
                m_MonthIndex = 23;


            Refresh_UI();
        }

        /// <summary>
        /// Moves to a newer month by lowering the index, clamped at 0, the current month.
        /// </summary>
        public void OnNextBtn_Click( GameObject go )
        {
            // Adjust
            m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea();

            m_MonthIndex--;
            if( 0 > m_MonthIndex )
                m_MonthIndex = 0;

            Refresh_UI();
        }

        public void OnClick_CLOSE( GameObject go )
        {
            // Passes null to the close handler rather than the clicked object.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Monthly_Reports_Click_CLOSE( null );
        }
        
        
        
        
        
        
        //============================================================================
        // Event : GameData Load
        //============================================================================
        public void OnGameInit()
        {
            // Caches the data component and the five value labels that Refresh_UI writes. They are
            // null until this runs.
            m_LoadSave   = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            m_Sales_UILabel  = m_1_Sales_Label.GetComponent<UILabel>();
            m_MarketShare_UILabel  = m_2_MarketShare_Label.GetComponent<UILabel>();
            m_SmokingRate_UILabel = m_3_SmokingRate_Label.GetComponent<UILabel>();
            m_NetProfit_UILabel     = m_4_NetProfit_Label.GetComponent<UILabel>();
            m_Interest_UILabel  = m_5_InterestProfit_Label.GetComponent<UILabel>();
        }

        public void OnGameLoaded()
        {
        }
        
        
        //============================================================================
        // Event : Unity Framework
        //============================================================================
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
