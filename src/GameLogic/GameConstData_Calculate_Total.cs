/*
 * Holds the player's summed economy figures and ability stats, recomputed from the save data and
 * the constant tables in GameConstData.dul. OnGameLoaded runs the steps in an order that matters.
 * The coefficient step sets the maximums and divisors. The region totals come next, then the
 * current stats and their ratios, then the lab sum, and last the farm leaf figures, which read the
 * ratio and the lab sum made before them. Every result is a public field that callers read
 * straight from this instance after those calls.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameConstData_Calculate_Total 
    {
        /// <summary>
        /// Set to true at the end of Calculate_Global_Value; nothing shown here sets it back to
        /// false.
        /// </summary>
        public bool								    m_bIsInitialGoldCalculate		= false;

	    /// <summary>
	    /// Sum of each non-null region's Get_Region_TotalPRICE_Per_Day; it is also the divisor for
	    /// m_fGlobal_Smoking_Rate.
	    /// </summary>
	    public ulong							    m_ulMyRegion_TotalPopulation	= 0;					// 점유지역 인구 (정수)
	    /// <summary>
	    /// Each region adds its per-day value times its local rate percent, cast to a whole number
	    /// before adding; e.g. 1,000 × 23.5 / 100 adds 235.
	    /// </summary>
	    public ulong							    m_ulMyRegion_User_Num			= 0;					// 점유지역 판매 대상 인구 (실수)

	    /// <summary>
	    /// Market totals are summed over every non-null region, whether or not the company operates
	    /// there.
	    /// </summary>
	    public long								    m_lMyRegion_TotalSales			= 0;					// 점유지역 총 판매량 (그램)							
	    public long								    m_lMyRegion_TotalConsume		= 0;					// 점유지역 총 시장 수요 (그램)

	    /// <summary>
	    /// Counts regions whose IsUseRegion is true, while the start-up count below counts only
	    /// regions whose IsLocalStart is true.
	    /// </summary>
	    public ulong							    m_ulMyRegion_Num				= 0;					// 점유지역 개척 숫자
	    public ulong							    m_ulMyRegion_StartUp_Num		= 0;					// 점유지역 창업 숫자

	    /// <summary>
	    /// Company totals, personnel, advertising and net profit include only regions whose
	    /// IsLocalStart is true.
	    /// </summary>
	    public long								    m_lMyCompany_TotalSales			= 0;					// 자사 총 판매량 (그램)
	    public long								    m_lMyCompany_TotalAdvertise		= 0;					// 자사 총 광고비용	

        public long                                 m_lMyCompany_TotalPersonnel		= 0;      				// 자사 총 인원수(지사 매니저 포함)

        public float								m_fGlobal_Smoking_Rate			= 0;					// 점유지역 전역 흡연율			
        public float								m_fGlobal_Smoking_Sales_Rate	= 0;					// 자사 제품 판매량 기준, 영역 총판매량 대비 시장 점유율

		/// <summary>
		/// Set equal to m_lMyCompany_TotalSales; no other input feeds it.
		/// </summary>
		public long									m_lMyCompany_Value				= 0;					// 자사 가치 (판매량 기준)

        /// <summary>
        /// Each of the seven stats follows one pattern: the total is _Leadership (from the rank
        /// row) + _CEOItem + _Expert, cast to ushort, and _Per is that total divided by twice the
        /// matching _Max.
        /// </summary>
        public ushort                               m_wProductivity			        = 0;                    // 생산성
	    public ushort                               m_wProductivity_Expert	        = 0;                    // 생산성 보너스(전문가)				
        public ushort								m_wProductivity_CEOItem			= 0;					// 생산성 보너스(CEO 상품)		
        public ushort								m_wProductivity_Leadership		= 0;					// 생산성 보너스(리더십)
        /// <summary>
        /// Float ratio; e.g. productivity 150 with a maximum of 300 gives 150 / 600 = 0.25.
        /// </summary>
        public float								m_wProductivity_Per				= 0;					// 생산성 비율
	
        public ushort                               m_wPopularity					= 0;					// 인기도
	    public ushort                       		m_wPopularity_Expert		    = 0;                    // 인기도 보너스(전문가)		
        public ushort								m_wPopularity_CEOItem			= 0;					// 인기도 보너스(CEO 상품)		
        public ushort								m_wPopularity_Leadership		= 0;					// 인기도 보너스(리더십)
        public float								m_wPopularity_Per			    = 0;					// 인기도 비율
	
        public ushort                       		m_wAttraction					= 0;					// 집중력
	    public ushort								m_wAttraction_Expert			= 0;					// 집중력 보너스(전문가)
        public ushort								m_wAttraction_CEOItem			= 0;					// 집중력 보너스(CEO 상품)		
        public ushort								m_wAttraction_Leadership		= 0;					// 집중력 보너스(리더십)
        public float								m_wAttraction_Per				= 0;					// 집중력 비율
	
        public ushort                               m_wWorkmanship				    = 0;                    // 매력도
	    public ushort								m_wWorkmanship_Expert			= 0;					// 매력도 보너스(전문가)
        public ushort								m_wWorkmanship_CEOItem			= 0;					// 매력도 보너스(CEO 상품)		
        public ushort								m_wWorkmanship_Leadership		= 0;					// 매력도 보너스(리더십)
        public float								m_wWorkmanship_Per				= 0;					// 매력도 비율
	
        public ushort                               m_wHemp						    = 0;                    // 마황력
        public ushort								m_wHemp_Expert  				= 0;					// 마황력 보너스(전문가)
        public ushort								m_wHemp_CEOItem					= 0;					// 마황력 보너스(CEO 상품)		
        public ushort								m_wHemp_Leadership				= 0;					// 마황력 보너스(리더십)
        public float								m_wHemp_Per						= 0;					// 마황력 비율
	
        public ushort                               m_wSalesmanship				    = 0;                    // 판매력
	    public ushort								m_wSalesmanship_Expert 	        = 0;					// 판매력 보너스(전문가)	
        public ushort								m_wSalesmanship_CEOItem			= 0;					// 판매력 보너스(CEO 상품)		
        public ushort								m_wSalesmanship_Leadership		= 0;					// 판매력 보너스(리더십)
        public float								m_wSalesmanship_Per				= 0;					// 판매력 비율

        public ushort								m_wLeadership					= 0;					// 리더십
        public ushort								m_wLeadership_Expert  			= 0;					// 리더십 보너스(전문가)
        public ushort								m_wLeadership_CEOItem			= 0;					// 리더십 보너스(CEO 상품)
        public ushort								m_wLeadership_Leadership		= 0;					// 리더십 보너스(리더십)
        public float								m_wLeadership_Per				= 0;					// 리더십 비율

        /// <summary>
        /// Set to 1000 plus the heart bonus of the owned CEO items; no rank or expert part is
        /// added.
        /// </summary>
        public int									m_nHeartGeneration				= 0;					// 하트 생성량
        public int									m_nHeartGeneration_CEOItem		= 0;					// 하트 생성량 보너스(CEO 상품)

        /// <summary>
        /// Maximums count the row at index 49 of the rank table plus every CEO item and all ten
        /// experts, whether owned or not. The heart maximum gets only the CEO item part, because
        /// its rank and expert parts stay 0.
        /// </summary>
        public ushort								m_wProductivity_Max				= 0;					// 생산성 최대치
        public ushort								m_wPopularity_Max				= 0;					// 인기도 최대치
        public ushort								m_wAttraction_Max				= 0;					// 집중력 최대치
        public ushort								m_wWorkmanship_Max				= 0;					// 매력도 최대치
        public ushort								m_wHemp_Max						= 0;					// 마황력 최대치
        public ushort								m_wSalesmanship_Max				= 0;					// 판매력 최대치
        public ushort								m_wLeadership_Max				= 0;					// 리더십 최대치
        public ushort								m_wHeartGeneration_Max			= 0;					// 하트 생성량 최대치

        /// <summary>
        /// Production and supply start from the same farm sum. Supply then also takes the lab
        /// bonus, and demand comes only from advertising spend.
        /// </summary>
        public long									m_lLeafProduction				= 0;					// 잎 생산량
        public long									m_lLeafSupply					= 0;					// 잎 공급량(연구소 보너스 반영)
        public long									m_lLeafDemand					= 0;					// 잎 수요

        /// <summary>
        /// Sum of fertility rate × workers over labs with a level above 0, then raised by the
        /// attraction ratio; Calculate_Facility_Value_Farm uses it as a percent.
        /// </summary>
        public double								m_fLab_Sumup					= 0;					// 연구소 기여도 합계

        // Read by the game but filled by nothing in this table (no loader column).
        public float								m_InterestRate					= 0;					// monthly interest on a positive balance
        public float								Calculate_GlobalUpdate01		= 0;					// global update factor (world point spawn)
        public float								Const_Calculate_LogisticsCurveRate_By_Special_event	= 0;	// special-event logistics rate (0 = off)
        public long									m_NumProduce					= 0;					// products made per day, all regions
        public long									m_nNetProfit					= 0;					// company information: net profit per day
        public long									m_nTotal_Cash					= 0;
        public long									m_nTotal_Earn					= 0;
        public long									m_nTotal_expenditure			= 0;
        public long									m_nReceived_Cash				= 0;
        public float								m_fCurrency_EARN				= 0;
        public float								m_fStoreService_Satisfaction	= 0;

			
        /// <summary>
        /// Divisors for the _Per ratios. They stay at 100 until Calculate_Ability_CONST_COEFFICIENT
        /// sets each to twice its maximum, so ratios worked out before that step divide by 100.
        /// </summary>
        private float                               m_fVariationRate_01             = 100;					// 변화율 - 생산성					
	    private float								m_fVariationRate_02             = 100;					// 변화율 - 인기도					
        private float								m_fVariationRate_03             = 100;					// 변화율 - 집중력					
	    private float								m_fVariationRate_04				= 100;					// 변화율 - 매력도					
        private float								m_fVariationRate_05				= 100;					// 변화율 - 마황력					
	    private float								m_fVariationRate_06				= 100;					// 변화율 - 판매력					
        private float								m_fVariationRate_07				= 100;					// 변화율 - 리더십					
	




        /// <summary>
        /// Every listed region is forced through Calculate_RegionStatistics(true) before any totals
        /// are summed, so the sums read fresh statistics.
        /// </summary>
        public void        OnGameLoaded( ref GameLogicData_LoadSave loadSave)
        {
            Calculate_Ability_CONST_COEFFICIENT();

            for (int i = 0; i < loadSave.m_lstRegions.Count; i++)
            {
                loadSave.m_lstRegions[i].Calculate_RegionStatistics(true);
            }

            //지역 정보 계산
            Calculate_Global_Value(ref loadSave);

            // CEO 능력치 + 전문가 정보
            Calculate_Ability_Value(ref loadSave);

            //연구소 정보 계산
            Calculate_Facility_Value_Lab(ref loadSave);
            //농장 정보 계산
            Calculate_Facility_Value_Farm(ref loadSave);

            //전역 흡연율 0인경우 (세이브 파일 비롯된)
            if(loadSave.m_vS_Latest_GlobalStatistics_SmokingRate[0] == 0f)
            {
                //초기 흡연율 세팅
                for(int i = 0; i < 24; i++)
                {
                    // Only slot 0 is tested. If it is zero, all 24 slots are filled from
                    // GameConstData.dul.m_Const_Calculate_Total[0], not from this instance, so the
                    // array must hold at least 24 entries.
                    loadSave.m_vS_Latest_GlobalStatistics_SmokingRate[i] 
                        = GameConstData.dul.m_Const_Calculate_Total[0].m_fGlobal_Smoking_Rate;
                }
            }

        }

		/// <summary>
		/// Walks a fixed 256 slots of m_lstRegions, so the list must hold at least 256 entries;
		/// null slots add nothing.
		/// </summary>
		public void 																                Calculate_Global_Value(ref GameLogicData_LoadSave a_GameLogicData_LoadSave)
        {
            //	Total Region
            //  데이터 초기화
			m_ulMyRegion_TotalPopulation		= 0;    // 총 인구
            // Every total below is built with +=, so it must be zeroed first or each repeat call
            // would add onto the last result.
            m_ulMyRegion_User_Num				= 0;	// 잠재적 사용자(실수)
			m_lMyRegion_TotalSales				= 0;	// 총 판매량
			m_lMyRegion_TotalConsume			= 0;	// 총 수요량
			m_ulMyRegion_Num					= 0;	// 총 개척 숫자
			m_ulMyRegion_StartUp_Num			= 0;	// 총 창업 숫자
			m_lMyCompany_TotalSales				= 0;	// 역내 총 판매량
            m_lMyCompany_TotalAdvertise			= 0;    // 총 광고비
			m_lMyCompany_Value					= 0;	// 역내 가치(판매 기준)
            m_fGlobal_Smoking_Rate              = 0f;	// 총 역내 흡연율(잠재적 흡연자 기준)
			m_fGlobal_Smoking_Sales_Rate		= 0f;	// 총 판매량 기준, 시장 점유율
            m_lMyCompany_TotalPersonnel         = 0;    // 역내 인원
            m_nNetProfit                        = 0;    // 역내 순이익(일)
           
			for (int i = 0; i < 256; i++)
			{
				// A region whose statistics are not yet calculated is calculated here before any
				// of its values are read.
				if(a_GameLogicData_LoadSave.m_lstRegions[i] != null)
				{
                    //각 지사가 開拓한 경우 개척 숫자
					if(a_GameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() == true)
						m_ulMyRegion_Num ++;
					
					// 카운트 점검
					if(a_GameLogicData_LoadSave.m_lstRegions[i].IsCalculate_RegionStatistics() == false)
						a_GameLogicData_LoadSave.m_lstRegions[i].Calculate_RegionStatistics(true);

                    // 총 인구수(정수) 
                    m_ulMyRegion_TotalPopulation      += a_GameLogicData_LoadSave.m_lstRegions[i].Get_Region_TotalPRICE_Per_Day;

					// 총 사용자수(실수)
					m_ulMyRegion_User_Num				+= (ulong)(a_GameLogicData_LoadSave.m_lstRegions[i].Get_Region_TotalPRICE_Per_Day * (a_GameLogicData_LoadSave.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate / 100.0));

					// 총 판매량
					m_lMyRegion_TotalSales				+= a_GameLogicData_LoadSave.m_lstRegions[i].Get_TotalSales_Per_Day();

					// 총 수요량
					m_lMyRegion_TotalConsume			+= a_GameLogicData_LoadSave.m_lstRegions[i].Get_TotalConsume_Per_Day();
					
					// 자사가 있는 경우만 총 합계 형성
          			if(a_GameLogicData_LoadSave.m_lstRegions[i].IsLocalStart() == true)
					{
                        // 총 판매량
						m_lMyCompany_TotalSales				+= a_GameLogicData_LoadSave.m_lstRegions[i].GetMyCompany_Sales();

                        // 순이익(일)
                        m_nNetProfit						+= a_GameLogicData_LoadSave.m_lstRegions[i].Get_Profit_Per_Day();

                        //총 인원
                        m_lMyCompany_TotalPersonnel			+= a_GameLogicData_LoadSave.m_lstRegions[i].Get_Total_PersonNum();

                        //총 광고비
                        m_lMyCompany_TotalAdvertise			+= a_GameLogicData_LoadSave.m_lstRegions[i].m_lS_Advertising;
                        
                        // 영업(창업) 숫자
                        m_ulMyRegion_StartUp_Num++;
					}
				}
			}
			
            //흡연율 계산
			m_fGlobal_Smoking_Rate			= (float)((double)m_ulMyRegion_User_Num / (double)m_ulMyRegion_TotalPopulation * 100.0);
			// Company sales as a percent of all-region sales; e.g. 300 of 1,200 grams gives 25.
			m_fGlobal_Smoking_Sales_Rate	= (float)(((double)m_lMyCompany_TotalSales/(double)m_lMyRegion_TotalSales) * 100.0);

			// 자사 가치
			m_lMyCompany_Value				= m_lMyCompany_TotalSales;

			// Calculate Done !!
			m_bIsInitialGoldCalculate		= true;
		}

        /// <summary>
        /// Works out the largest value each stat can reach and the divisors for its ratio. It takes
        /// no save data, so its results depend only on the constant tables.
        /// </summary>
        private void Calculate_Ability_CONST_COEFFICIENT()
        {
            // Rank values start at 1 and the index is rank minus one, so this reads index 49 and
            // the rank table must have at least 50 rows.
            uint l_Rank = 50;
            GameConstData_Rank l_ConstRank = GameConstData.dul.m_Const_lstRank[(int)l_Rank - 1];
            // Rank row fields are read as stat bonuses in a fixed mapping: Type → productivity,
            // Reward_BaseUnlock_Room → popularity, Reward_Index_Cash → attraction,
            // Reward_Index_Diamond → workmanship, Reward_Index_Weight → Hemp, Reward_Value_Level →
            // salesmanship, Reward_Value_Weight → leadership. Calculate_Ability_Value uses the
            // same mapping.
            int l_nCONST_Const_Productivity = l_ConstRank.Type;
            int l_nCONST_Const_Popularity = (int)l_ConstRank.Reward_BaseUnlock_Room;
            int l_nCONST_Const_Attraction = (int)l_ConstRank.Reward_Index_Cash;
            int l_nCONST_Const_workmanship = (int)l_ConstRank.Reward_Index_Diamond;
            int l_nCONST_Const_Hemp = (int)l_ConstRank.Reward_Index_Weight;
            int l_nCONST_Const_Salesmanship = (int)l_ConstRank.Reward_Value_Level;

            int l_nCONST_Const_Leadership = (int)l_ConstRank.Reward_Value_Weight;
            int l_nCONST_Const_HeartGeneration = 0;
            int l_nCONST_Const_CEOItem_Productivity = 0;
            int l_nCONST_Const_CEOItem_Popularity = 0;
            int l_nCONST_Const_CEOItem_Attraction = 0;
            int l_nCONST_Const_CEOItem_workmanship = 0;
            int l_nCONST_Const_CEOItem_Hemp = 0;
            int l_nCONST_Const_CEOItem_Salesmanship = 0;
            int l_nCONST_Const_CEOItem_Leadership = 0;
            int l_nCONST_Const_CEOItem_HeartGeneration = 0;

            // Sums all 36 CEO items whether owned or not, which gives the largest CEO item part.
            for (int i = 0; i < 36; i++)
            {
                GameConstData_CEOItem l_CEOItem = GameConstData.dul.m_Const_lstCEOItems[i];
                l_nCONST_Const_CEOItem_Productivity += l_CEOItem.m_wCEO_STAT_Productivity;
                l_nCONST_Const_CEOItem_Popularity += l_CEOItem.m_wCEO_STAT_Popularity;
                l_nCONST_Const_CEOItem_Attraction += l_CEOItem.m_wCEO_STAT_Attraction;
                l_nCONST_Const_CEOItem_workmanship += l_CEOItem.m_wCEO_STAT_workmanship;
                l_nCONST_Const_CEOItem_Hemp += l_CEOItem.m_wCEO_STAT_Hemp;
                l_nCONST_Const_CEOItem_Salesmanship += l_CEOItem.m_wCEO_STAT_Salesmanship;
                l_nCONST_Const_CEOItem_Leadership += l_CEOItem.m_wCEO_STAT_Leadership;
                l_nCONST_Const_CEOItem_HeartGeneration += l_CEOItem.m_wCEO_HeartGeneration;
            }

            int l_nCONST_Const_Expert_Productivity = 0;
            int l_nCONST_Const_Expert_Popularity = 0;
            int l_nCONST_Const_Expert_Attraction = 0;
            int l_nCONST_Const_Expert_workmanship = 0;
            int l_nCONST_Const_Expert_Hemp = 0;
            int l_nCONST_Const_Expert_Salesmanship = 0;
            int l_nCONST_Const_Expert_Leadership = 0;
            int l_nCONST_Const_Expert_HeartGeneration = 0;
            // Sums all 10 experts the same way; experts have no heart stat, so that part stays 0.
            for (int i = 0; i < 10; i++)
            {
                GameConstData_Expert l_ExpertItem = GameConstData.dul.m_Const_lstExperts[i];
                l_nCONST_Const_Expert_Productivity += l_ExpertItem.m_wEXPERT_STAT_Productivity;
                l_nCONST_Const_Expert_Popularity += l_ExpertItem.m_wEXPERT_STAT_Popularity;
                l_nCONST_Const_Expert_Attraction += l_ExpertItem.m_wEXPERT_STAT_Attraction;
                l_nCONST_Const_Expert_workmanship += l_ExpertItem.m_wEXPERT_STAT_workmanship;
                l_nCONST_Const_Expert_Hemp += l_ExpertItem.m_wEXPERT_STAT_Hemp;
                l_nCONST_Const_Expert_Salesmanship += l_ExpertItem.m_wEXPERT_STAT_Salesmanship;
                l_nCONST_Const_Expert_Leadership += l_ExpertItem.m_wEXPERT_STAT_Leadership;
            }

            // Sums are made in int and then cast to ushort, so a total above 65,535 wraps; e.g.
            // 70,000 becomes 4,464.
            m_wProductivity_Max = (ushort)(l_nCONST_Const_Productivity + l_nCONST_Const_CEOItem_Productivity + l_nCONST_Const_Expert_Productivity);
            m_wPopularity_Max = (ushort)(l_nCONST_Const_Popularity + l_nCONST_Const_CEOItem_Popularity + l_nCONST_Const_Expert_Popularity);
            m_wAttraction_Max = (ushort)(l_nCONST_Const_Attraction + l_nCONST_Const_CEOItem_Attraction + l_nCONST_Const_Expert_Attraction);
            m_wWorkmanship_Max = (ushort)(l_nCONST_Const_workmanship + l_nCONST_Const_CEOItem_workmanship + l_nCONST_Const_Expert_workmanship);
            m_wHemp_Max = (ushort)(l_nCONST_Const_Hemp + l_nCONST_Const_CEOItem_Hemp + l_nCONST_Const_Expert_Hemp);
            m_wSalesmanship_Max = (ushort)(l_nCONST_Const_Salesmanship + l_nCONST_Const_CEOItem_Salesmanship + l_nCONST_Const_Expert_Salesmanship);
            m_wLeadership_Max = (ushort)(l_nCONST_Const_Leadership + l_nCONST_Const_CEOItem_Leadership + l_nCONST_Const_Expert_Leadership);
            m_wHeartGeneration_Max = (ushort)(l_nCONST_Const_HeartGeneration + l_nCONST_Const_CEOItem_HeartGeneration + l_nCONST_Const_Expert_HeartGeneration);

            // Each divisor is twice its maximum, so a stat at its maximum gives a ratio of 0.5.
            m_fVariationRate_01 = m_wProductivity_Max * 2.0f;
            m_fVariationRate_02 = m_wPopularity_Max * 2.0f;
            m_fVariationRate_03 = m_wAttraction_Max * 2.0f;
            m_fVariationRate_04 = m_wWorkmanship_Max * 2.0f;
            m_fVariationRate_05 = m_wHemp_Max * 2.0f;
            m_fVariationRate_06 = m_wSalesmanship_Max * 2.0f;
            m_fVariationRate_07 = m_wLeadership_Max * 2.0f;
        }

        /// <summary>
        /// Rebuilds the current stats from the saved rank plus only the items and experts the
        /// player owns, then stores the heart value back into the save.
        /// </summary>
        public void Calculate_Ability_Value(ref GameLogicData_LoadSave a_loadSave)
        {
            uint l_uiGameRank = a_loadSave.m_S_Rank;
            // m_S_Rank must be between 1 and the table length because the index is rank minus one;
            // rank 0 would index -1 and throw.
            GameConstData_Rank l_ConstRank = GameConstData.dul.m_Const_lstRank[(int)l_uiGameRank - 1];

            m_wProductivity_Leadership = (ushort)l_ConstRank.Type;
            m_wPopularity_Leadership = (ushort)l_ConstRank.Reward_BaseUnlock_Room;
            m_wAttraction_Leadership = (ushort)l_ConstRank.Reward_Index_Cash;
            m_wWorkmanship_Leadership = (ushort)l_ConstRank.Reward_Index_Diamond;
            m_wHemp_Leadership = (ushort)l_ConstRank.Reward_Index_Weight;
            m_wSalesmanship_Leadership = (ushort)l_ConstRank.Reward_Value_Level;
            m_wLeadership_Leadership = (ushort)l_ConstRank.Reward_Value_Weight;

            // Bonuses are zeroed before summing so that repeat calls do not add onto old values.
            m_wProductivity_CEOItem = 0;
            m_wPopularity_CEOItem = 0;
            m_wAttraction_CEOItem = 0;
            m_wWorkmanship_CEOItem = 0;
            m_wHemp_CEOItem = 0;
            m_wSalesmanship_CEOItem = 0;
            m_wLeadership_CEOItem = 0;
            m_nHeartGeneration_CEOItem = 0;

           
            for (int i = 0; i < 36; i++)
            {
                // An item counts when its status is Have or any enum value ordered after it.
                if (a_loadSave.m_vS_CEOItems_Value[i] >= eHaveStatus.Have)
                {
                    GameConstData_CEOItem l_CEOItem = GameConstData.dul.m_Const_lstCEOItems[i];
                    // In C#, ushort += ushort wraps past 65,535 without any error.
                    m_wProductivity_CEOItem += l_CEOItem.m_wCEO_STAT_Productivity;
                    m_wPopularity_CEOItem += l_CEOItem.m_wCEO_STAT_Popularity;
                    m_wAttraction_CEOItem += l_CEOItem.m_wCEO_STAT_Attraction;
                    m_wWorkmanship_CEOItem += l_CEOItem.m_wCEO_STAT_workmanship;
                    m_wHemp_CEOItem += l_CEOItem.m_wCEO_STAT_Hemp;
                    m_wSalesmanship_CEOItem += l_CEOItem.m_wCEO_STAT_Salesmanship;
                    m_wLeadership_CEOItem += l_CEOItem.m_wCEO_STAT_Leadership;
                    m_nHeartGeneration_CEOItem += l_CEOItem.m_wCEO_HeartGeneration;
                }
            }

            m_wProductivity_Expert = 0;
            m_wPopularity_Expert = 0;
            m_wAttraction_Expert = 0;
            m_wWorkmanship_Expert = 0;
            m_wHemp_Expert = 0;
            m_wSalesmanship_Expert = 0;
            m_wLeadership_Expert = 0;
            for (int i = 0; i < 10; i++)
            {
                if (a_loadSave.m_vS_ExpertItems_Value[i] >= eHaveStatus.Have)
                {
                    GameConstData_Expert l_ExpertItem = GameConstData.dul.m_Const_lstExperts[i];
                    m_wProductivity_Expert += l_ExpertItem.m_wEXPERT_STAT_Productivity;
                    m_wPopularity_Expert += l_ExpertItem.m_wEXPERT_STAT_Popularity;
                    m_wAttraction_Expert += l_ExpertItem.m_wEXPERT_STAT_Attraction;
                    m_wWorkmanship_Expert += l_ExpertItem.m_wEXPERT_STAT_workmanship;
                    m_wHemp_Expert += l_ExpertItem.m_wEXPERT_STAT_Hemp;
                    m_wSalesmanship_Expert += l_ExpertItem.m_wEXPERT_STAT_Salesmanship;
                    m_wLeadership_Expert += l_ExpertItem.m_wEXPERT_STAT_Leadership;
                }
            }

            m_wProductivity         = (ushort)(m_wProductivity_Leadership + m_wProductivity_CEOItem + m_wProductivity_Expert);
            m_wPopularity           = (ushort)(m_wPopularity_Leadership + m_wPopularity_CEOItem + m_wPopularity_Expert);
            m_wAttraction           = (ushort)(m_wAttraction_Leadership + m_wAttraction_CEOItem + m_wAttraction_Expert);
            m_wWorkmanship          = (ushort)(m_wWorkmanship_Leadership + m_wWorkmanship_CEOItem + m_wWorkmanship_Expert);
            m_wHemp                 = (ushort)(m_wHemp_Leadership + m_wHemp_CEOItem + m_wHemp_Expert);
            m_wSalesmanship         = (ushort)(m_wSalesmanship_Leadership + m_wSalesmanship_CEOItem + m_wSalesmanship_Expert);
            m_wLeadership           = (ushort)(m_wLeadership_Leadership + m_wLeadership_CEOItem + m_wLeadership_Expert);

            // Heart generation starts from a fixed 1000 and is pushed into the save through
            // Update_Heart_Generation_Value.
            m_nHeartGeneration      = 1000 + m_nHeartGeneration_CEOItem;
            a_loadSave.Update_Heart_Generation_Value(m_nHeartGeneration);
            // Float division by the divisor set in Calculate_Ability_CONST_COEFFICIENT; e.g.
            // productivity 120 with maximum 300 gives 120 / 600 = 0.2.
            m_wProductivity_Per     = m_wProductivity / m_fVariationRate_01;
            m_wPopularity_Per       = m_wPopularity / m_fVariationRate_02;
            m_wAttraction_Per       = m_wAttraction / m_fVariationRate_03;
            m_wWorkmanship_Per      = m_wWorkmanship / m_fVariationRate_04;
            m_wHemp_Per             = m_wHemp / m_fVariationRate_05;
            m_wSalesmanship_Per     = m_wSalesmanship / m_fVariationRate_06;
            m_wLeadership_Per       = m_wLeadership / m_fVariationRate_07;
        }

        /// <summary>
        /// True only when demand is strictly greater than supply; equal values count as enough.
        /// </summary>
        public bool IsInsufficient_Leaf()
        {
            if(m_lLeafDemand > m_lLeafSupply)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads m_wPopularity_Per, m_fLab_Sumup and m_lMyCompany_TotalAdvertise, so it must run
        /// after the ability, lab and global steps. Demand is advertising × 10 / 1000 in integer
        /// math; e.g. 25,000 gives 250.
        /// </summary>
        public void Calculate_Facility_Value_Farm(ref GameLogicData_LoadSave a_loadSave)
		{
            // On null it returns early and leaves the previous leaf values in place.
            if (null == a_loadSave)
                return;

            m_lLeafProduction = 0;
            m_lLeafSupply = 0;


            // Walks nine farm slots. A level of 0 adds nothing, and level n reads index n − 1 of
            // the per-level array.
            for (int i = 0; i < 9; i++)
            {
                int l_nLevel = (int)a_loadSave.m_vS_GlobalFarm_Value[i];
                if (l_nLevel > 0)
                {
                    GameConstData_GlobalFarm globalFarm = GameConstData.dul.m_Const_GlobalFarm[i];

                    // The cast cuts the float to a whole number before multiplying; e.g. a ref of
                    // 2.5 with 4 workers adds 2 × 4 = 8, not 10.
                    m_lLeafProduction += (long)globalFarm.sProduction_ProductionRef[l_nLevel - 1] * a_loadSave.m_vS_GlobalFarmWorkerNum[i];
                    m_lLeafSupply += (long)globalFarm.sProduction_ProductionRef[l_nLevel - 1] * a_loadSave.m_vS_GlobalFarmWorkerNum[i];
                }
            }

            //현재 인기도 보너스 적용 
            m_lLeafProduction += (long)((double)m_lLeafProduction * (double)m_wPopularity_Per);
            // Supply takes the popularity ratio first and then the lab percent on the raised
            // value, so the two compound. With 1,000, a ratio of 0.2 and a lab sum of 10, supply
            // goes 1,200 and then 1,320.
            m_lLeafSupply += (long)((double)m_lLeafSupply * (double)m_wPopularity_Per);
            m_lLeafSupply += (long)((double)m_lLeafSupply * ((double)m_fLab_Sumup / 100));

            //잎 수요 계산
            m_lLeafDemand = m_lMyCompany_TotalAdvertise * 10 / 1000;
        }

		/// <summary>
		/// Reads m_wAttraction_Per, so it runs after Calculate_Ability_Value; the farm step then
		/// reads its result.
		/// </summary>
		public void Calculate_Facility_Value_Lab(ref GameLogicData_LoadSave a_loadSave)
		{
            if (null == a_loadSave)
                return;

            m_fLab_Sumup = 0;


            for (int i = 0; i < 9; i++)
            {
                int l_nLevel = (int)a_loadSave.m_vS_GlobalLab_Value[i];

                if (l_nLevel > 0)
                {
                    GameConstData_GlobalLab globalLab = GameConstData.dul.m_Const_GlobalLab[i];

                    // No truncation is applied here. A rate of 1.5 with 4 workers adds 6.0, and
                    // the attraction ratio then raises the total; e.g. 6.0 with a ratio of 0.25
                    // ends at 7.5.
                    m_fLab_Sumup += (double)globalLab.sOutput_FertilityRate[l_nLevel - 1] * (double)a_loadSave.m_vS_GlobalLabWorkerNum[i];
                }
            }

            //현재 집중력 보너스 적용
            m_fLab_Sumup += (float)m_fLab_Sumup * m_wAttraction_Per;
		}

        #region Unity Function

        // Use this for initialization
        void Start () 
		{
		
		}
		
		// Update is called once per frame
		void Update () 
		{

		}

        #endregion
    }
}
