/*
 * Drives the in-game clock. Each frame, Update adds scaled time, and once per tick interval it
 * advances an hour counter from 0 to 23, rolls the calendar date when the counter wraps, and runs
 * the hourly region, news and spawn work. Halfway through each tick a separate pre-event pass runs
 * day-specific work: factor calculation, monthly interest, shifting the statistic history,
 * autosave and the task check. A heart counter on the status panel advances once per accumulated
 * second unless its own stop mode is set. OnGameInit must run first to fetch the sibling
 * components and shared calculation data, and OnGameLoaded then restores the saved hour and rank
 * progress.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameUpdater : MonoBehaviour
    {
        /// <summary>
        /// Seconds of scaled time per game hour in normal mode. In each of the three time modes,
        /// m_GameTimeRate times the interval equals 1, so shadow time moves one unit per tick.
        /// </summary>
        private const float c_DefaultDayEventInterval = 1f;
        /// <summary>
        /// The pre-event fires once the accumulated time passes this value, which is half the tick
        /// interval in every mode.
        /// </summary>
        private const float c_DefaultPreEventInterval = 0.5f;

        /// <summary>
        /// 시뮬레이션 틱 주기
        /// </summary>
        private float m_DayEventInterval = c_DefaultDayEventInterval;
        /// <summary>
        /// 사전 이벤트 발생 시간
        /// </summary>
        private float m_DayEventInterval_PreEvent = c_DefaultPreEventInterval;
        /// <summary>
        /// 유저 게임용 전용 시간값
        /// </summary>
        private byte m_GameTimeRate = 1;

        /// <summary>
        /// Scene object that carries WorldSetup and RegionDataSingleton; it must be assigned before
        /// OnGameInit.
        /// </summary>
        public GameObject m_GameWorld;

        /// <summary>
        /// Scaled seconds gathered toward the next hour tick. Each tick subtracts one interval, so
        /// the value stays close to the range 0 to m_DayEventInterval.
        /// </summary>
        private float m_fTime_Acc = 0f;
        /// <summary>
        /// Current hour of the game day, wrapped to 0 after 23. It is written into the save data on
        /// every tick and read back in OnGameLoaded.
        /// </summary>
        private int m_iDayCnt_0to23 = 0;
        /// <summary>
        /// Set when the pre-event pass has run for the current hour and cleared when the next tick
        /// fires, so Update_TimeEvent_Pre runs once per hour.
        /// </summary>
        private bool m_bPreDayStart = false;

        /// <summary>
        /// 게임 상태 컨트롤 관련 코드들 모음
        /// </summary>
        private GameOnOffManager m_pTop_OnOffManager;
        private GameLogicData m_pLogicData;
        private GameLogicData_LoadSave m_pLogicDataLoadSave;

        private InGame_NewsManager m_pNewsManager;
        private InGame_RankManager m_pRankManager;
        private InGame_TaskManager m_pTaskManager;

        /// <summary>
        /// 세계 공간, 전시용
        /// </summary>
        private WorldSetup m_pWorld;
        private RegionDataSingleton m_pRegionDSObj;

        /// <summary>
        /// 유저 시야용
        /// </summary>
        public GameObject m_SpotManager;
        private SpotManager m_pSpotManager;

        public GameObject m_Panel_MainControl;
        private Panel_MainControl m_pPanel_MainControl;
        public GameObject m_Panel_Status;
        private Panel_Status m_pPanel_StatusControl;


        /// <summary>
        /// Entry 0 of the constant calculation table. Update_TimeEvent_Pre recomputes it at hour 0,
        /// and the news manager's weekly check reads the same entry.
        /// </summary>
        private GameConstData_Calculate_Total m_pConstData_Multiplier;
        /// <summary>
        /// Reused buffer for region HUD labels, passed by ref to the spot manager.
        /// </summary>
        private string m_StringTemp;

        /// <summary>
        /// Label colours passed by ref for positive daily profit (plus) and for zero or negative
        /// profit (minus) in local view.
        /// </summary>
        public Color m_Hud_Color_Plus = Color.green;
        public Color m_Hud_Color_Minus = Color.red;

        /// <summary>
        /// Game-time delta for this frame, after the room slowdown and the clamp.
        /// </summary>
        private float m_fTemp = 0f;
        /// <summary>
        /// Real-time accumulator for the heart counter, kept apart from the game clock.
        /// </summary>
        private float m_fCheck = 0f;


        private void Awake()
        {

        }

        private void Start()
        {

        }

        /// <summary>
        /// Eight ticks per scaled second: the interval is 0.125 s and the pre-event comes at 0.0625
        /// s, and a rate of 8 keeps shadow time advancing one unit per tick.
        /// </summary>
        public void Set_TestTimeMode()
        {
            m_GameTimeRate = 8;
            m_DayEventInterval = 1f / 8f;
            m_DayEventInterval_PreEvent = m_DayEventInterval / 2f;
        }
        /// <summary>
        /// Two ticks per second: the interval is 0.5 s and the pre-event comes at 0.25 s.
        /// </summary>
        public void Set_FastTimeMode()
        {
            m_GameTimeRate = 2;
            m_DayEventInterval = 1f / 2f;
            m_DayEventInterval_PreEvent = m_DayEventInterval / 2f;
        }
        /// <summary>
        /// Returns to the defaults: one tick per second, with the pre-event at 0.5 s.
        /// </summary>
        public void Set_NormalTimeMode()
        {
            m_GameTimeRate = 1;
            m_DayEventInterval = 1f;
            m_DayEventInterval_PreEvent = m_DayEventInterval / 2f;
        }


        /// <summary>
        /// Returns early until OnGameInit has set the on/off manager. The heart counter runs before
        /// the time-stop check, so it keeps counting while game time is stopped unless heart stop
        /// mode is set.
        /// </summary>
        private void Update()
        {
            if( null == m_pTop_OnOffManager)
            {
                return;
            }

            if (m_pTop_OnOffManager.IsHeartTimeStopMode() == false)
            {
                m_fCheck += Time.deltaTime;
                // The test is strictly greater than one second, and the remainder is kept rather
                // than zeroed: a 1.3 s build-up fires once and leaves 0.3 s.
                if (m_fCheck > 1f)
                {
                    m_fCheck -= 1f;
                    m_pPanel_StatusControl.Update_Heart_1Sec();
                    m_pPanel_StatusControl.Refresh_Heart();
                }
            }

            // 타임 스탑인 경우 여기서 체크
            if (m_pTop_OnOffManager.IsTimeStopMode())
            {
                return;
            }

            {
                // Time slows only when the visible window is the Room window.
                if((false == m_pTop_OnOffManager.IsVisible_Window() ||
                            m_pTop_OnOffManager.m_CurrentWindowType != eUIWindowType.Room))
                {
                    m_fTemp = Time.deltaTime;
                }
                else
                {
                    // 방을 보고 있는 상태에선 시간을 느리게 진행한다.
                    m_fTemp = Time.deltaTime / 3f;
                }
                // 프레임이 크게 떨어져도 사전 이벤트 간격 이상은 한 번에 진행하지 않는다.
                if(m_fTemp > m_DayEventInterval_PreEvent)
                {
                    // Because the clamp is half the interval, the accumulator can never grow by a
                    // full interval in one frame. Example in normal mode: a 2 s frame adds only
                    // 0.5 s, so at most one tick fires per frame.
                    m_fTemp = m_DayEventInterval_PreEvent;
                }
                m_fTime_Acc += m_fTemp;
            }

            float factor_Cal = 1f;
            // Shadow time is the hour plus the fraction of the current tick. In normal mode, 0.25
            // s into hour 14 gives 14.25; at 8x, the same 14.25 is reached at 0.03125 s because
            // the accumulator is multiplied by 8.
            m_pWorld.SetShadowTime((float)(m_fTime_Acc * (float)m_GameTimeRate * factor_Cal) + m_iDayCnt_0to23);

            // The remainder past the interval carries into the next hour rather than being
            // dropped.
            if (m_fTime_Acc > m_DayEventInterval)
            {
                m_fTime_Acc -= m_DayEventInterval;
                // 다음 틱때 사전 이벤트가 발생해야하므로 추가
                m_bPreDayStart = false;

                m_iDayCnt_0to23++;
                // Hour 23 plus one wraps to 0, and that is the tick on which the date advances.
                if (m_iDayCnt_0to23 >= 24)
                {
                    m_iDayCnt_0to23 = 0;
                }

                // 세이브가 틱 타이밍이 있어야 편하게 돌릴 수 있다
                m_pLogicDataLoadSave.m_S_Time24 = m_iDayCnt_0to23;
                // 세이브 시점 일단위에도 사용
                m_pLogicDataLoadSave.m_S_TurnCnt_Acc++;

                // The date rolls before Update_TimeEvent runs, so the hour-0 work already sees the
                // new day.
                if (m_iDayCnt_0to23 == 0)
                {
                    SetNextDay();
                }

                // Normal
                Update_TimeEvent();
            }

            // After a tick the accumulator is at most half an interval, so this never fires in the
            // same frame as the tick. The pre-event for an hour runs on a later frame and uses the
            // hour already advanced, which means hour-0 work here runs half a tick after the date
            // rolled.
            if(m_bPreDayStart == false && m_DayEventInterval_PreEvent < m_fTime_Acc)
            {
                m_bPreDayStart = true;
                Update_TimeEvent_Pre();
            }
        }

        /// <summary>
        /// Runs on the tick that wraps to hour 0. It adds one calendar day, refreshes the date
        /// panel, recomputes rank progress, shows the rank-change popup only when a rank was
        /// gained, then refreshes the rank display and the open window.
        /// </summary>
        private void SetNextDay()
        {
            m_pLogicDataLoadSave.m_CurrentGameTime = m_pLogicDataLoadSave.m_CurrentGameTime.AddDays(1);
            m_pTop_OnOffManager.Refresh_Panel_Company_Date();

            bool bNeedPopup = Calculate_And_Check_Change_Rank();
            if(bNeedPopup == true)
            {
                m_pTop_OnOffManager.OnChanged_Rank();
            }
            m_pTop_OnOffManager.Refresh_Company_Rank_Exp();



            // 하루가 지났으니 윈도우를 갱신해줘야 좀 더 현실에 가깝게 체감이 될 것이다.
            m_pTop_OnOffManager.Refresh_Current_Window();
        }

        /// <summary>
        /// Hourly work for the hour just started. Only hours 8 and 20 pass the modulo check and
        /// spawn world points.
        /// </summary>
        private void Update_TimeEvent()
        {
            if( m_iDayCnt_0to23 % 12 == 8)
            {
                m_pTop_OnOffManager.Spawn_WorldPoint(12);
            }

            // True only on January 1 of the game calendar; the value is passed to each region's
            // daily run.
            bool bStartMonth = false;
            if ( 1 == m_pLogicDataLoadSave.m_CurrentGameTime.Month &&
                m_pLogicDataLoadSave.m_CurrentGameTime.Day == 1)
            {
                bStartMonth = true;
            }

            // Fills the shared static ID buffer with the regions scheduled for this hour and
            // returns how many there are, so each region runs its daily step at its own hour.
            // Check_Per_Hour later refills the same buffer for the same hour.
            int iUsingRegionCnt = RegionDataSingleton.GetRegionID_From_GameTimeCnt(
                ref RegionDataSingleton.m_TempRegionIDs, m_iDayCnt_0to23);

            bool bNeedUpdate_CurrentFocus_Region = false;
            for (int i = 0; i < iUsingRegionCnt; i++)
            {
                int jRegion = RegionDataSingleton.m_TempRegionIDs[i];
                // 하루 진행
                long lUsingPay_Normal = m_pLogicDataLoadSave.m_lstRegions[jRegion].OneDay_Run(bStartMonth);

                // OneDay_Run runs for every scheduled region, but money, labels and the focus
                // refresh apply only to regions whose local operation has started.
                if (m_pLogicDataLoadSave.m_lstRegions[jRegion].IsLocalStart())
                {
                    m_pTop_OnOffManager.Apply_Value_Money(lUsingPay_Normal, eSpecialPayType.Day_Profit);


                    // 글로벌 시야이거나 데모 버전이면 수익 시각화를 한다.
                    if (StaticDataSingleton.m_bGlobalView == true ||
                        StaticDataSingleton.m_bDemoVersion == true)
                    {
                        // 수익 헛 추가
                        m_pSpotManager.Set_Profit(jRegion, lUsingPay_Normal);
                    }

                    // 로컬 시야이면 라벨
                    else if (lUsingPay_Normal > 0)
                    {
                        // The thresholds are strict. 2,500,000 becomes "2.50M $" and 1,500 becomes
                        // "1.5K $", while exactly 1,000 falls to the last branch and prints with
                        // the current culture's group separator, for example "1,000 $".
                        if (1000000 < lUsingPay_Normal)
                        {
                            double dNumber2 = (double)lUsingPay_Normal / 1000000.0;
                            m_StringTemp = string.Format("{0:F2}M $", (double)dNumber2);
                        }
                        else if (1000 < lUsingPay_Normal)
                        {
                            double dNumber = (double)lUsingPay_Normal / 1000.0;
                            m_StringTemp = string.Format("{0:F1}K $", (double)dNumber);
                        }
                        else
                        {
                            m_StringTemp = string.Format("{0:n0} $", (long)lUsingPay_Normal);
                        }

                        m_pSpotManager.Set_Region_Hud(jRegion, ref m_StringTemp, ref m_Hud_Color_Plus, 0.5f);
                    }
                    // 마이너스일때
                    else
                    {
                        // Zero also lands in this branch and shows as "0 $" in the minus colour.
                        // Example: -2,500,000 becomes "-2.50M $".
                        if (lUsingPay_Normal < -1000000)
                        {
                            // 100만 단위
                            double dNumber = (double)lUsingPay_Normal / 1000000.0;
                            m_StringTemp = string.Format("{0:F2}M $", (double)dNumber);
                        }
                        else if (lUsingPay_Normal < -1000)
                        {
                            // 천 단위
                            double dNumber = (double)lUsingPay_Normal / 1000.0;
                            m_StringTemp = string.Format("{0:F1}K $", (double)dNumber);
                        }
                        else
                        {
                            m_StringTemp = string.Format("{0:n0} $", (long)lUsingPay_Normal);
                        }

                        m_pSpotManager.Set_Region_Hud(jRegion, ref m_StringTemp, ref m_Hud_Color_Minus, 0.5f);
                    }


                    // The refresh waits until after the loop, so the main control panel redraws at
                    // most once per hour.
                    if (jRegion == m_pLogicDataLoadSave.m_S_CurrentFocus_Region)
                    {
                        bNeedUpdate_CurrentFocus_Region = true;
                    }
                }
            }

            // 뉴스 체크
            m_pNewsManager.Check_Per_Hour(m_iDayCnt_0to23);

            if (bNeedUpdate_CurrentFocus_Region == true)
            {
                m_pTop_OnOffManager.Refresh_Panel_MainControl();
            }
        }

        /// <summary>
        /// Runs once per hour, halfway between ticks, with the hour already advanced. Only hours 0,
        /// 1 and 2 have day-specific work. Hour 0 also runs the weekly news check on days 1, 8, 15,
        /// 22 and 29, and the task check at the end runs every hour.
        /// </summary>
        private void Update_TimeEvent_Pre()
        {
            switch (m_iDayCnt_0to23)
            {
                case 0:
                    // 데이 0 전처리

                    // 팩터 계산
                    m_pConstData_Multiplier.Calculate_Global_Value( ref m_pLogicDataLoadSave);

                    // The global and farm factors are recomputed before their results are read
                    // below, and before the weekly news check reads the same shared entry.
                    m_pConstData_Multiplier.Calculate_Facility_Value_Farm( ref m_pLogicDataLoadSave);


                    // Adds today's leaf production and demand into slot 0, which builds up across
                    // the month. On day 1 this happens before the history shift, so day 1's amount
                    // is part of the value copied into slot 1.
                    m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Production[0] += m_pConstData_Multiplier.m_lLeafProduction;
                    m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption[0] += m_pConstData_Multiplier.m_lLeafDemand;


                    // 이자
                    if( 1 == m_pLogicDataLoadSave.m_CurrentGameTime.Day)
                    {
                        // Interest is paid only on a positive balance and is truncated to a whole
                        // amount; with a rate of 0.01, a balance of 250,000 yields 2,500.
                        // Otherwise lTempResult1 stays 0, and that 0 is still recorded in the
                        // interest history.
                        long lTempResult = m_pLogicDataLoadSave.Get_Money_UIValue();
                        long lTempResult1 = 0;
                        if (0 < lTempResult)
                        {
                            // 0 보다 크면 매월 이자 지급
                            lTempResult1 = (long)((double)lTempResult * (double)m_pConstData_Multiplier.m_InterestRate);
                            m_pTop_OnOffManager.Apply_Value_Money(lTempResult1, eSpecialPayType.Interest);
                        }

                        // 매월 통계 밀어내기
                        for (int i = 22; i >= 0; i--)
                        {
                            // Moves slots 0 to 22 up by one and drops slot 23, so each history
                            // array needs at least 24 entries. Counting downward keeps any value
                            // from being copied twice.
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_SoldProduct[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_SoldProduct[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_MarketShare[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_MarketShare[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Sales[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Sales[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Net_Profit[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Net_Profit[i];

                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Production[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Production[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalFarm_Maintenance[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalFarm_Maintenance[i];
                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalLab_Maintenance[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_GlobalLab_Maintenance[i];

                            m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Interest[i + 1] = m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Interest[i];
                        }
                        // 일단 기록
                        m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_MarketShare[0] = m_pConstData_Multiplier.m_fGlobal_Smoking_Sales_Rate;
                        // Only market share, smoking rate and interest get a new slot 0 here. The
                        // other arrays keep in slot 0 the same value just copied into slot 1.
                        m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[0] = m_pConstData_Multiplier.m_fGlobal_Smoking_Rate;
                        m_pLogicDataLoadSave.m_vS_Latest_GlobalStatistics_Interest[0] = lTempResult1;


                        // 윗 줄에서 누적 통계라는 이름으로 최신 값을 반영한 뒤 저장을 해야하므로
                        // 저장은 통계 기록 이후에 하도록 한다.
                        // 매 달마다 1번 자동 저장

                        // 튜토리얼은 세이브 막기
                        if( !m_pLogicDataLoadSave.IsTutorialStatus())
                        {
                            m_pLogicData.GameSaveFile(false);
                            m_pLogicData.GameSaveFile(true);
                        }
                    }

                    // 7 배수 + 1 일에 체크
                    if (1 == (m_pLogicDataLoadSave.m_CurrentGameTime.Day % 7))
                    {
                        // 뉴스 체크
                        m_pNewsManager.Check_Per_7Days();
                    }
                    break;

                // Hour 1 asks the news manager for its periodic update.
                case 1:
                    // 출력 버퍼 갱신
                    Check_News();
                    break;

                // Hour 2 checks farm capacity once a month, on day 15, and never during the
                // tutorial.
                case 2:
                    // 데이 2 전처리
                    if (15 == m_pLogicDataLoadSave.m_CurrentGameTime.Day &&
                        m_pLogicDataLoadSave.IsTutorialStatus() == false)
                    {
                        m_pTop_OnOffManager.Check_Farm_Insufficient();
                    }
                    break;

            }

            // 퀘스트 체크
            Check_Task();
        }

        /// <summary>
        /// 돈으로 평가하지 않고 경험치로 순위를 평가하는 함수
        /// </summary>
        public bool Calculate_And_Check_Change_Rank()
        {
            // Rank is treated as 1-based: the threshold comes from table entry rank minus one.
            // Rank 50 is the cap, where progress is pinned at 100 and no change is reported.
            int iCurrentRank = (int)m_pLogicDataLoadSave.m_S_Rank;

            if (iCurrentRank == 50)
            { 
                m_pLogicDataLoadSave.m_EXP_Percentage = 100;
                return false;
            }

            long lCompareNeedWeed_Process = 
                m_pLogicDataLoadSave.m_S_WD_WEEDSELL_FOR_RANK;

            // Threshold for leaving the current rank, compared against the accumulated counter.
            long lThisRank = (long)GameConstData.dul.m_Const_lstRank[iCurrentRank-1].Bonus_BaseUnlock_Room_Total;
            float fProgress = 0f;
            bool bSetChange = false;

            // At most one rank is gained per call. With a threshold of 1,000 and a counter of
            // 1,300, the rank rises, the counter keeps the 300 surplus, and progress reports 0
            // until a later call compares against the new rank's threshold.
            if (lCompareNeedWeed_Process>= lThisRank)
            {
                bSetChange = true;
                m_pLogicDataLoadSave.m_S_Rank++;

                // 넘겨준 잉여분은 유지
                long lDiff = lCompareNeedWeed_Process - lThisRank;

                m_pLogicDataLoadSave.m_S_WD_WEEDSELL_FOR_RANK = 0;
                m_pLogicDataLoadSave.m_S_WD_WEEDSELL_FOR_RANK = lDiff;
            }
            else
            {
                bSetChange = false;
                // Example: 400 of 1,000 gives 0.4, which is stored as 40 after truncation.
                fProgress = (float)lCompareNeedWeed_Process / (float)lThisRank;
            }

            // Refresh_Company_Rank_Exp 에서 사용할 진도 퍼센테이지
            m_pLogicDataLoadSave.m_EXP_Percentage = (int)(fProgress * 100f);

            return bSetChange;
        }

        public void Check_News()
        {
            m_pNewsManager.CheckUpdate();
        }

        public void Check_Task()
        {
            m_pTaskManager.CheckUpdate();
        }

        /// <summary>
        /// Must run before Update does anything. It fetches the sibling components on this
        /// GameObject and the components on the assigned scene objects.
        /// </summary>
        public void OnGameInit()
        {
            m_pTop_OnOffManager = this.GetComponent<GameOnOffManager>();
            m_pLogicData = this.GetComponent<GameLogicData>();
            m_pLogicDataLoadSave = this.GetComponent<GameLogicData_LoadSave>();
            m_pNewsManager = this.GetComponent<InGame_NewsManager>();
            m_pRankManager = this.GetComponent<InGame_RankManager>();
            m_pTaskManager = this.GetComponent<InGame_TaskManager>();

            m_pWorld = m_GameWorld.GetComponent<WorldSetup>();
            m_pRegionDSObj = m_GameWorld.GetComponent<RegionDataSingleton>();
            m_pSpotManager = m_SpotManager.GetComponent<SpotManager>();

            m_pPanel_MainControl = m_Panel_MainControl.GetComponent<Panel_MainControl>();
            m_pPanel_StatusControl = m_Panel_Status.GetComponent<Panel_Status>();


            m_pConstData_Multiplier = GameConstData.dul.m_Const_Calculate_Total[0];
        }

        /// <summary>
        /// Needs OnGameInit to have run first. Only the hour is restored from the save. Rank
        /// progress is recomputed so the EXP display is correct, and the return value is ignored so
        /// no rank popup appears on load.
        /// </summary>
        public void OnGameLoaded()
        {
            m_iDayCnt_0to23 = m_pLogicDataLoadSave.m_S_Time24;
            Calculate_And_Check_Change_Rank();
            m_pTop_OnOffManager.Refresh_Company_Rank_Exp();

            // 로딩 완료후 체크
            m_pNewsManager.OnGameLoaded();
            m_pRankManager.OnGameLoaded();
            m_pTaskManager.OnGameLoaded();
        }
    }
}
