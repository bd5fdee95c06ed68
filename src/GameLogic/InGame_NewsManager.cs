/*
 * Turns game state into news entries added to the save data. Each hour it scans the regions
 * scheduled for that hour and posts product-shortage, local market-share and local smoking-rate
 * news. Each week it checks global leaf supply, global smoking-rate milestones and the clear
 * condition. Milestone news depends on flags stored in the save data that only move upward: a
 * threshold is reported only when the truncated value rises above the flag and lands exactly on
 * that threshold. OnGameLoaded must run before any news method, because it fetches the save-data
 * component that every Add_News call uses.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// 이벤트 뉴스를 보여줄지 말지 관리하는 클래스
    /// </summary>
    public class InGame_NewsManager : MonoBehaviour
    {
        private GameLogicData m_pLogicData;
        private GameLogicData_LoadSave m_pLogicDataLoadSave;
        private GameOnOffManager m_GameOnOffManager;

        public GameObject m_GameObject_Panel_News;
        private Panel_News m_pPanel_News;

        public GameObject m_String_Object;
        private Custom_UILocalize m_pUILocalize;

        /// <summary>
        /// Only caches the localisation component; the save-data references are taken in
        /// OnGameLoaded.
        /// </summary>
        public void OnGameInit()
        {
            m_pUILocalize = m_String_Object.GetComponent<Custom_UILocalize>();
        }

        /// <summary>
        /// Fetches the sibling components and the news panel. SpawnNews_MarketAdvance,
        /// SpanwNews_DevelopProduct, Check_Per_Hour and Check_Per_7Days all use
        /// m_pLogicDataLoadSave, so they depend on this having run.
        /// </summary>
        public void OnGameLoaded()
        {
            m_pLogicData = this.GetComponent<GameLogicData>();
            m_pLogicDataLoadSave = this.GetComponent<GameLogicData_LoadSave>();
            m_GameOnOffManager = this.GetComponent<GameOnOffManager>();
            m_pPanel_News = m_GameObject_Panel_News.GetComponent<Panel_News>();


        }

        /// <summary>
        /// 주기적인 뉴스 갱신 체크
        /// </summary>
        public void CheckUpdate()
        {
        }

        /// <summary>
        /// 공식 뉴스를 생성해준다.
        /// </summary>
        public void SpawnNews_MarketAdvance(int regionId)
        {
            // "기업, 해외 시장 경쟁력 강화"
            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MarketAdvance, (byte)regionId);

            // The integer overload of Random.Range excludes its upper bound, so one of cases 0 to
            // 3 is always taken and a follow-up comment is added after the headline.
            switch (UnityEngine.Random.Range(0, 4))
            {
                // "솔루나인, '코미드 A5'로 유럽 친환경 시장 적극 공략 나서"
                case 0:
                    {
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MarketAdvance_CitizenComment_0, (byte)regionId);
                    }
                    break;

                // "솔루나인, '베이치 오일 엑스트' 출시로 아시아 시장 공략 강화"
                case 1:
                    {
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MarketAdvance_CitizenComment_1, (byte)regionId);
                    }
                    break;

                // "솔루나인, 새로운 '미치카카 H7'으로 미국시장 공략"
                case 2:
                    {
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MarketAdvance_CitizenComment_2, (byte)regionId);
                    }
                    break;

                // "솔루나인, 재해석한 고전제품 '리오셀릭 S2' 출시로 글로벌 시장 공략"
                case 3:
                    {
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MarketAdvance_CitizenComment_3, (byte)regionId);
                    }
                    break;
            }
        }

        /// <summary>
        /// 제품 개발 뉴스를 생성한다.
        /// 제품 종류는 뉴스의 추가 파라메터로 전달된다.
        /// </summary>
        public void SpanwNews_DevelopProduct(int prodKind)
        {
            // 뉴스는 각 리서치 센터가 아닌 본사를 기준으로 하기 때문에 regionId는 필요없다.
            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_Develop_Product, 0, (short)prodKind);
        }

        /// <summary>
        /// GameUpdater calls this with the hour just started. It uses the same region schedule as
        /// the hourly region run, so each region is checked at its own hour once per game day.
        /// </summary>
        public void Check_Per_Hour(int iDayCntTmp)
        {
            int iUsingRegionCnt = RegionDataSingleton.GetRegionID_From_GameTimeCnt(
                ref RegionDataSingleton.m_TempRegionIDs, iDayCntTmp);

            for (int i = 0; i < iUsingRegionCnt; i++)
            {
                int rId = RegionDataSingleton.m_TempRegionIDs[i];
                GameLogicData_LoadSave_Part___Region region = m_pLogicDataLoadSave.m_lstRegions[rId];
                // Regions that are not in use, or whose local operation has not started, produce
                // no news.
                if (!region.IsUseRegion()) continue;
                if (!region.IsLocalStart()) continue;


                // 지역 지도자 유형에 따라 뉴스가 달라진다.
                eLeaderType lt = RegionDataSingleton.GetLeaderType(rId);

                // 2. 제품 부족
                if (10 > UnityEngine.Random.Range(0f, 100f))
                {
                    // The float overload returns a value from 0 to 100, so the shortage check runs
                    // on roughly one in ten hourly passes per region.
                    if (region.IsFactoryLackOfProduct())
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MESG_NeedMoreFactory, (byte)rId);
                }


                // 지역 마켓셰어 뉴스
                int iCheck = (int)region.GetMyCompany_MarketShare();
                // Both values are truncated to whole percentages before comparison, so 89.9 counts
                // as 89.
                int iCheck2 = (int)region.GameLogic_lfRegion_LocalSmokingRate;
                // The flag is a high-water mark. It moves up whenever the share rises, and news
                // fires only if the new value is exactly a listed threshold. Rising from 88 to 90
                // posts the 90 news, but jumping from 88 to 91 does not post it on that rise.
                if (iCheck > region.m_NewsFlag_MarketShare)
                {
                    region.m_NewsFlag_MarketShare = (byte)iCheck;
                    switch (region.m_NewsFlag_MarketShare)
                    {
                        case 95:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_95, (byte)rId);
                            break;
                        case 90:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_90, (byte)rId);
                            break;
                        case 80:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_80, (byte)rId);
                            break;
                        case 70:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_70, (byte)rId);
                            break;
                        case 60:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_60, (byte)rId);
                            break;
                        case 50:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_50, (byte)rId);
                            break;
                        case 40:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LMS_40, (byte)rId);
                            break;
                    }
                }
       
                

                // 지역 흡연율 뉴스
                if (iCheck2 > region.m_NewsFlag_SmokingRate)
                {
                    // 증가한 경우에만 각 상황마다 대응
                    region.m_NewsFlag_SmokingRate = (byte)iCheck2;
                    // Same high-water rule as market share. At 95 and 88, the headline depends on
                    // the region's leader type; for any other leader type nothing is posted, but
                    // the flag still advances.
                    switch (region.m_NewsFlag_SmokingRate)
                    {
                        // 1
                        case 100:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_100, (byte)rId);
                            break;
                        // 2
                        case 95:
                            switch (lt)
                            {
                                case eLeaderType.President:
                                    // 대통령의 예산
                                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_95_P, (byte)rId);
                                    break;

                                case eLeaderType.Prime_minister:

                                    // 총리의 부유함
                                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_95_M, (byte)rId);
                                    break;

                                case eLeaderType.Governor:
                                    // 총독의 자동차
                                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_95_G, (byte)rId);
                                    break;

                                default:
                                    break;
                            }
                            break;
                        // 3
                        case 90:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_90, (byte)rId);
                            break;
                        // 4
                        case 89:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_89, (byte)rId);
                            break;
                        // 5
                        case 88:

                            switch (lt)
                            {
                                case eLeaderType.President:
                                    // 대통령의 굵기
                                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_88_P, (byte)rId);
                                    break;

                                case eLeaderType.Prime_minister:
                                    // 총리의 미소
                                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_88_M, (byte)rId);
                                    break;

                                case eLeaderType.Governor:
                                    // 총독의 흡연
                                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_88_G, (byte)rId);
                                    break;

                                default:
                                    break;
                            }
                            break;
                        // 6
                        case 87:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_87, (byte)rId);
                            break;
                        // 7
                        case 86:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_86, (byte)rId);
                            break;
                        // 8
                        case 85:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_85, (byte)rId);
                            break;
                        // 9
                        case 84:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_84, (byte)rId);
                            break;
                        // 10
                        case 83:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_83, (byte)rId);
                            break;
                        // 11
                        case 82:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_82, (byte)rId);
                            break;
                        // 12
                        case 81:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_81, (byte)rId);
                            break;
                        // 13
                        case 80:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_80, (byte)rId);
                            break;
                        // 14
                        case 79:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_79, (byte)rId);
                            break;
                        // 15
                        case 78:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_78, (byte)rId);
                            break;
                        // 16
                        case 77:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_77, (byte)rId);
                            break;
                        // 17
                        case 76:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_76, (byte)rId);
                            break;
                        // 18
                        case 75:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_75, (byte)rId);
                            break;
                        // 19
                        case 74:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_74, (byte)rId);
                            break;
                        // 20
                        case 70:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_70, (byte)rId);
                            break;
                        // 21
                        case 65:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_65, (byte)rId);
                            break;
                        // 22
                        case 63:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_63, (byte)rId);
                            break;
                        // 23
                        case 61:
                            m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_LSR_61, (byte)rId);
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Called from the hour-0 pre-event right after the shared calculation entry has been
        /// recomputed, so it reads fresh global rates. The clear condition needs both global rates
        /// above 99 and a status below 2. Setting status 2 keeps it from firing again, and the
        /// stored turn count is the number of hour ticks accumulated so far.
        /// </summary>
        public void Check_Per_7Days()
        {
            GameConstData_Calculate_Total fm = GameConstData.dul.m_Const_Calculate_Total[0];

            // 2. 원재료 부족
            if (10f > UnityEngine.Random.Range(0f, 100f))
            {
                // Roughly one call in ten checks leaf supply; the farm news is posted as global,
                // with region 0.
                if (fm.IsInsufficient_Leaf() == true)
                    m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_MESG_NeedMoreFarm, 0);
            }

            // 글로벌 마켓셰어
            int iCheck = (int)fm.m_fGlobal_Smoking_Sales_Rate;
            // 글로벌 흡연율
            int iCheck2 = (int)fm.m_fGlobal_Smoking_Rate;

            // 글로벌 마켓셰어 뉴스는 갱신만하는 형태로 간다.
            if (iCheck > m_pLogicDataLoadSave.m_S_GlobalStatusFlag_GlobalMarketShareRate)
            {
                // Only the flag moves here; no market-share news is posted at the global level.
                m_pLogicDataLoadSave.m_S_GlobalStatusFlag_GlobalMarketShareRate = (byte)iCheck;
            }
           

            // 글로벌 흡연율 뉴스
            if (iCheck2 > m_pLogicDataLoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate)
            {
                m_pLogicDataLoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate = (byte)iCheck2;
                // Same high-water rule: 70, 75 and 80 post news only when the truncated rate rises
                // exactly onto one of them.
                switch (m_pLogicDataLoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate)
                {
                    case 80:
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_GSR_80, 0);
                        break;
                    case 75:
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_GSR_75, 0);
                        break;
                    case 70:
                        m_pLogicDataLoadSave.Add_News((int)eHardCodedNews.News_GSR_70, 0);
                        break;
                }
            }

            // 클리어 체크
            if (99 < fm.m_fGlobal_Smoking_Rate && 99 < fm.m_fGlobal_Smoking_Sales_Rate && 2 > m_pLogicDataLoadSave.m_S_Game_Status)
            {
                // 클리어 상태로 변경
                m_pLogicDataLoadSave.m_S_Game_Status = 2;

                // 몇번째 턴에 마무리했는지 기록
                m_pLogicDataLoadSave.m_S_GameEndingRecordTime_Turn = m_pLogicDataLoadSave.m_S_TurnCnt_Acc;
            }
        }

        private void Awake()
        {
        }

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
