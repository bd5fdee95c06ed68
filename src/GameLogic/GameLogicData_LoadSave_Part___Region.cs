/*
 * Keeps the per-region state of the player's local company, runs its daily market simulation, and
 * reads and writes that state to an ES2 save stream. Set_LoadSave_Ref must run first, because
 * nearly every method reaches through the stored load/save object or the region and total constant
 * rows it picks. Setup_ConstData seeds a newly used region from constants and then calls
 * Calculate_RegionStatistics, which derives competitor value, market share, demand and per-product
 * daily sales. OneDay_Run refreshes those numbers, grows market value and smoking rate, books the
 * day's sales into local and global totals, and returns the day's profit. Save and Load must keep
 * the same field order, and department headcounts pass through the UI getters so the stored offset
 * is removed on save and added back on load.
 */
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Holds all state for the region chosen in Set_LoadSave_Ref. Most public fields are persisted
    /// by Save. Among the private market fields, Calculate_RegionStatistics recomputes demand and
    /// the daily totals, while share and local total sales are also saved.
    /// </summary>
    public class GameLogicData_LoadSave_Part___Region
    {
        /// <summary>
        /// Set once by Set_LoadSave_Ref. It supplies the offset value from
        /// GetRandomValue_For_GameCheat, the expert items, and the global statistics arrays that
        /// OneDay_Run adds into.
        /// </summary>
        GameLogicData_LoadSave	myRef_GameLogicData_LoadSave_GameLogicData;
        /// <summary>
        /// Constant row for this region, cached by Set_LoadSave_Ref. Some methods still index
        /// GameConstData.dul.m_Const_lstRegions by GameLogic_SelectRegion directly, which reads the
        /// same row.
        /// </summary>
        GameConstData_Region	myRef_GameConstData_Region;
        /// <summary>
        /// Always the first entry of m_Const_Calculate_Total. It supplies the special-event
        /// logistics rate and the leaf shortage check.
        /// </summary>
        GameConstData_Calculate_Total	myRef_GameConstData_Calculate_Total;
        //
        public int		GameLogic_SelectRegion = 0;
        public long		GameLogic_lRegion_LocalCash = 0;
        public int		GameLogic_iRegion_LocalBadWill = 0;
        public bool		GameLogic_bRegion_LocalHaveFactory = false;
        public byte		GameLogic_yRegion_LocalSoldProductCount = 0;
        public byte		GameLogic_yRegion_TotalSoldProductCount = 0;
        public byte		GameLogic_yRegion_LocalProductLineCount = 0;
        public bool		GameLogic_bRegion_Used = false;
        public bool		GameLogic_bRegion_LocalStart = false;
        public ushort	NeedDepartmentSheetTable_All = 0;
        public byte		NeedDepartmentSheetTable_WO = 0;
        public byte		NeedDepartmentSheetTable_MA = 0;
        public byte		GameLogic_yRegion_Local_True_LandPolicy = 0;
        public long		GameLogic_lRegion_Local_Current_Tax_TotalMoney = 0;
        public byte		GameLogic_yRegion_LocalHelpMaxNum = 0;
        public double	GameLogic_lfRegion_LocalSmokingRate = 0;
        /// <summary>
        /// Region daily price and 15-day conversion are set from constants by Setup_ConstData and
        /// then saved. Calculate_RegionStatistics multiplies them to get the competitor market
        /// value.
        /// </summary>
        public ulong	Get_Region_TotalPRICE_Per_Day = 0;
        public uint		GameLogic_iRegion_LocalPrice_Conversion_15days = 0;
        /// <summary>
        /// The sales conversion rate turns sold value into sales value. In this class the market
        /// price rate changes only on event days in OneDay_Run.
        /// </summary>
        public float	GameLogic_fRegion_LocalSalesConversionRate = 0;
        public float	GameLogic_fRegion_LocalMarketPriceRate = 0;
        /// <summary>
        /// Citizen tax rate is a percent, applied by GetMyCompany_Sales_Tax.
        /// </summary>
        public float	GameLogic_fRegion_CitizenTaxRate = 0;
        public byte		GameLogic_yRegion_CitizenIncomeLevel = 0;
        public byte		GameLogic_yRegion_SalaryLevel = 0;
        public byte		GameLogic_yRegion_MyCountry_LocalTechLevel = 0;
        /// <summary>
        /// The three notify flags are saved and loaded as single bytes, so their enum values must
        /// fit in a byte.
        /// </summary>
        public eNewNotify	IsNewConfirm = eNewNotify.Not_Confirm;
        public eNewNotify	IsNewConfirm_WO = eNewNotify.Not_Confirm;
        public eNewNotify	IsNewConfirm_MA = eNewNotify.Not_Confirm;
        public long		GameLogic_lRegion_UsedSalaryCost_Per_Day = 0;
        public int		GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day = 0;
        public int		GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day = 0;
        /// <summary>
        /// Department headcounts are kept with an added offset from GetRandomValue_For_GameCheat.
        /// Read them through the Get_Department_*_People_UIValue getters and change them only with
        /// AddSub_Department_*_People, never by assigning a raw count.
        /// </summary>
        private int		GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_WO = 0;
        private int		GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_MA = 0;
        private int		GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_LO = 0;
        public long		GameLogic_lRegion_LocalCompany_Profit_Per_Day = 0;
        public bool		GameLogic_bRegion_Penalty_SmokingRate = false;
        public bool		GameLogic_bRegion_Penalty_MarketShare = false;
        public byte		GameLogic_yRegion_TotalProductLineCount = 0;
        public long		GameLogic_lRegion_MyCompany_MarketValue = 0;
        public long		GameLogic_lRegion_Competitor_MarketValue = 0;
        /// <summary>
        /// Set true only by Calculate_RegionStatistics(true). It is never reset here and is not
        /// saved.
        /// </summary>
        private bool	GameLogic_bValue_Calculate_RegionStatistics = false;
        /// <summary>
        /// Every per-product array has 20 slots indexed by product line. Load rejects a line count
        /// above 20, and Save writes only the first GameLogic_yRegion_TotalProductLineCount slots.
        /// </summary>
        public eHaveStatus[]		GameLogic_yRegion_LocalPlayerHaveProduct = new eHaveStatus[20];
        public eNewNotify[]			IsNewConfirm_LocalPlayerHaveProduct = new eNewNotify[20];
        /// <summary>
        /// Sold value and sales value each keep a remainder here plus a count of whole millions in
        /// the matching _Int array; see Update_LocalSoldProductValue.
        /// </summary>
        public long[]		GameLogic_lRegion_LocalSoldProductValue = new long[20];
        public long[]		GameLogic_lRegion_LocalSoldProductValue_Int = new long[20];
        public long[]		GameLogic_lRegion_LocalSalesValue = new long[20];
        public long[]		GameLogic_lRegion_LocalSalesValue_Int = new long[20];
        /// <summary>
        /// In this class the count and consume arrays are only cleared, saved and loaded, never
        /// computed.
        /// </summary>
        public ushort[]		GameLogic_iRegion_LocalSalesPerProductCount_Per_Day = new ushort[20];
        public byte[]		GameLogic_iRegion_LocalSalesSumProductConsume_Per_Day = new byte[20];
        public byte[]		GameLogic_iRegion_LocalSalesPerProductConsume_Per_Day = new byte[20];
        public long[]		GameLogic_iRegion_LocalSalesSumSales_Per_Day = new long[20];
        // Market opening date, branch level and its upgrade failure counts, the HIGH paid toward
        // opening, the seed hunter state, the news milestones and the world map event: all saved.
        public ushort	m_MarketInfo_OpenedFlag_Year_Time = 0;
        public byte		m_MarketInfo_OpenedFlag_Month_Time = 0;
        public byte		m_MarketInfo_OpenedFlag_Day_Time = 0;
        public byte		m_LocalBranchLv = 0;
        public byte		m_LocalBranchLv_Lv2_Fail = 0;
        public byte		m_LocalBranchLv_Lv3_Fail = 0;
        public long		m_LocalStaff = 0;
        public long		m_lS_Advertising = 0;
        public byte		m_isSeedout = 0;
        public bool		m_NewSeedLight = false;
        public byte		m_NewsFlag_MarketShare = 0;
        public byte		m_NewsFlag_SmokingRate = 0;
        public int		m_S_MarketFailCnt = 0;
        public int		m_S_WD_WorldMap_LocalEvent = 0;
        public long		m_S_WD_WorldMap_LocalEvent_Value = 0;
        public int		m_S_WD_WorldMap_LocalGameType = 0;
        public bool		m_Local_Popular_Need_Update = false;
        public bool		m_Local_PopularIndex_Need_Update = false;
        //
        private long	GameLogic_lRegion_LocalMarket_TotalSales = 0;
        private float	GameLogic_fRegion_LocalMarketShare = 0.0f;					// 市场占有率 %
        /// <summary>
        /// Copy of the share taken before the capacity cap, which OneDay_Run passes to the
        /// market-share penalty. The capped value stays in the field above.
        /// </summary>
        private float	GameLogic_fRegion_LocalMarketShare_Float = 0.0f;			// 市场占有率 %
        private long	GameLogic_lRegion_LocalMarket_PeopleNeedTotalSales = 0;		// 当地消费品 1天所需消费数
        /// <summary>
        /// Daily consumption and sales totals, recomputed each time Calculate_RegionStatistics runs
        /// for a used region and never saved.
        /// </summary>
        private long	Get_Department_Totalconsumption_Per_Day = 0;
        private long	Get_Region_Totalsales_Per_Day = 0;

        //-----------------------------------------------------------------------
        public void Set_LoadSave_Ref( GameLogicData_LoadSave loadSave, int region )
        {
            // Must be called before any other method. It fixes the region index and caches the
            // constant rows the rest of the class dereferences, so an out-of-range region index
            // fails here.
            myRef_GameLogicData_LoadSave_GameLogicData = loadSave;
            GameLogic_SelectRegion = region;
            myRef_GameConstData_Region = GameConstData.dul.m_Const_lstRegions[ region ];
            myRef_GameConstData_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[ 0 ];
        }
        //-----------------------------------------------------------------------
        public bool IsUseRegion() { return GameLogic_bRegion_Used; }
        /// <summary>
        /// The used flag gates Calculate_RegionStatistics, Setup_ConstData and the second half of
        /// Save and Load.
        /// </summary>
        public void SetUseRegion( bool yes ) { GameLogic_bRegion_Used = yes; }
        public bool IsLocalStart() { return GameLogic_bRegion_LocalStart; }
        /// <summary>
        /// Recomputes three daily capacity figures as department headcount times a per-person
        /// constant. The MA and LO rates also depend on the local tech level.
        /// </summary>
        private void Calculate_Power()
        {
            // WO capacity is the figure Calculate_RegionStatistics compares against demand. It
            // recomputes the same product there before comparing.
            GameLogic_lRegion_UsedSalaryCost_Per_Day	= Get_Department_WO_People_UIValue() * GameConstData.dul.m_Const_lstRegions[GameLogic_SelectRegion].Get_Const_WO_Power_Per_Person();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day	= Get_Department_MA_People_UIValue() * GameConstData.dul.m_Const_lstRegions[GameLogic_SelectRegion].Get_Const_MA_Power_Per_Person( GameLogic_yRegion_MyCountry_LocalTechLevel );
            // LO capacity is the base of market value growth in OneDay_Run.
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day	= Get_Department_LO_People_UIValue() * GameConstData.dul.m_Const_lstRegions[GameLogic_SelectRegion].Get_Const_LO_Power_Per_Person( GameLogic_yRegion_MyCountry_LocalTechLevel );
            //
            if ( 0f < myRef_GameConstData_Calculate_Total.Const_Calculate_LogisticsCurveRate_By_Special_event ) {
                // A positive special-event rate adds a proportional bonus, truncated toward zero:
                // 1000 LO capacity at 0.25 adds 250, giving 1250.
                int revolutionPower = (int)(GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day * myRef_GameConstData_Calculate_Total.Const_Calculate_LogisticsCurveRate_By_Special_event);
                GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day += revolutionPower;
            }
        }
        //-----------------------------------------------------------------------
        public int Get_Department_WO_People_UIValue()
        {
            // Removes the offset added by Init or Load. This gives the real count only while
            // GetRandomValue_For_GameCheat returns the same value it did when the offset was
            // applied.
            return GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_WO - myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
        }
        public void AddSub_Department_WO_People( int value )
        {
            // Adds to the offset-bearing field directly, so the offset is kept; pass a negative
            // value to remove people.
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_WO += value;
        }
        //-----------------------------------------------------------------------
        public int Get_Department_MA_People_UIValue()
        {
            // Same offset scheme as the WO getter.
            return GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_MA - myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
        }
        public void AddSub_Department_MA_People( int value )
        {
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_MA += value;
        }
        //-----------------------------------------------------------------------
        public int Get_Department_LO_People_UIValue()
        {
            return GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_LO - myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
        }
        public void AddSub_Department_LO_People( int value )
        {
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_LO += value;
        }
        //---------------------------------------------------------------------------------
        public int		Get_Total_PersonNum()
        {
            // Sum of the three decoded department counts. Each getter calls
            // GetRandomValue_For_GameCheat again.
            return Get_Department_WO_People_UIValue() + Get_Department_MA_People_UIValue() + Get_Department_LO_People_UIValue();
        }
        /// <summary>
        /// The three hire costs are region constants and do not depend on current headcount.
        /// </summary>
        public long		Get_WO_HireMoney()
        {
            return myRef_GameConstData_Region.Const_Grade5_Q;
        }
        public long		Get_MA_HireMoney()
        {
            return myRef_GameConstData_Region.BaseLocalReduction;
        }
        public long		Get_LO_HireMoney()
        {
            return myRef_GameConstData_Region.Const_Grade3_Raw;
        }
        /// <summary>
        /// Daily profit is sales minus sales tax. It is cut to a third when positive and the leaf
        /// shortage check holds, then raised by 10% when expert item 1 is held. Example: sales 1000
        /// at tax rate 20 gives 800; with a shortage, 800/3 is 266 by integer division; the bonus
        /// adds 26, giving 292.
        /// </summary>
        public long Get_Profit_Per_Day()
        {
            long nProfit = 0;
            //
            nProfit = GetMyCompany_Sales();
            nProfit -= GetMyCompany_Sales_Tax();
            if ( 0 < nProfit ) {
                if ( myRef_GameConstData_Calculate_Total.IsInsufficient_Leaf() ) {
                    nProfit /= 3;
                }
            }
            //
            if ( 1 <= (int)myRef_GameLogicData_LoadSave_GameLogicData.m_vS_ExpertItems_Value[1] ) {
                // The bonus multiplies the signed value, so a loss also grows by 10%, and the cast
                // truncates toward zero.
                nProfit += (long)( nProfit * 0.10 );
            }
            //
            return nProfit;
        }
        /// <summary>
        /// Reports a shortfall when the value local demand wants per day exceeds the WO capacity
        /// figure. Both figures come from the last Calculate_RegionStatistics run.
        /// </summary>
        public bool IsFactoryLackOfProduct()
        {
            long productValue_Need_LocalMerkat	= GetMyCompnay_NeedProductValue_Per_Day();	// 想要产出产品1天总价值。
            long sumProductValue = GameLogic_lRegion_UsedSalaryCost_Per_Day;
            //
            if ( productValue_Need_LocalMerkat > sumProductValue ) {
                return true;
            }
            return false;
        }
        //---------------------------------------------------------------------------------
        public long	OneDay_Run( bool bEventRun = false )
        {
            // A region whose local start flag is false does nothing and reports zero profit,
            // leaving all totals untouched.
            if ( !IsLocalStart() ) { return 0; }
            //
            if ( bEventRun ) {
                // 价格变动
                {
                    // During an event the price rate rises by the region factor, floored at 1.0
                    // and scaled by 1.05. A factor of 0.8 becomes 1.0 and then 1.05, so each event
                    // raises the rate by at least 5%.
                    double salesValue = myRef_GameConstData_Region.isSolarLightAll;
                    if ( 1.0 > salesValue ) { salesValue = 1.0; }
                    //
                    double finalRateValue = salesValue * 1.05;
                    if ( 1.025 > finalRateValue ) { finalRateValue = 1.025; }
                    GameLogic_fRegion_LocalMarketPriceRate = (float)( GameLogic_fRegion_LocalMarketPriceRate * finalRateValue );
                }
            }
            // 对当地市场数值，进行刷新，因为有可能使用者改变了。
            Calculate_RegionStatistics( false );
            //
            float totalProductPowerAmpRate = Get_MyCompany_All_Visible_Products_Total_PowerAmpRate();
            // The growth block below runs only when owned visible products have a positive total
            // weight. The owned count also feeds both penalty functions.
            int totalProductNum = Get_MyCompany_HaveProductNum();
            //
            // 销售额 -> 金钱(流入流出的设施资源费用是可以统一计算的。)。
            if ( totalProductPowerAmpRate > 0 ) {
                // Market value growth starts from the LO capacity figure and is reduced by the
                // market-share penalty percent, computed from the uncapped share.
                long	lSales = GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day;
                long	lInc = lSales;
                // The penalty flag is passed by ref so the helper can set it.
                double penalty = GameCommonStruct.GameLogic_Penalty___MarketShare( GameLogic_fRegion_LocalMarketShare_Float, GameLogic_yRegion_TotalProductLineCount, totalProductNum, GameLogic_yRegion_MyCountry_LocalTechLevel, ref GameLogic_bRegion_Penalty_MarketShare );
                // A penalty above 99 wipes out the growth; otherwise it removes that percentage,
                // so 1000 at 20 leaves 800.
                if ( 99.0 < penalty ) {
                    lInc = 0;
                } else {
                    lInc -= (long)( lInc * ( penalty / 100.0 ) );
                }
                //
                switch ( (int)GetMyCompany_MarketShare() ) {
                    // The cast truncates the capped share, so 97.3 lands in case 97 and 800
                    // becomes 9600. Shares below 95 keep the base growth.
                    case 95:
                        lInc *= 3;
                        break;
                    case 96:
                        lInc *= 6;
                        break;
                    case 97:
                        lInc *= 12;
                        break;
                    case 98:
                        lInc *= 24;
                        break;
                    case 99:
                        lInc *= 96;
                        break;
                }
                //
                GameLogic_lRegion_MyCompany_MarketValue += lInc * myRef_GameConstData_Region.Const_Grade6_P;
                //
                const long limitMoney = 50000000000000L;
                // Market value is clamped to 50 trillion after each addition.
                if ( GameLogic_lRegion_MyCompany_MarketValue > limitMoney ) {
                    GameLogic_lRegion_MyCompany_MarketValue = limitMoney;
                }
            }
            // 销售税 -> 金钱。
            if ( GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day > 0 ) {
                // 销售额 x 国民平均消费力 x 消费额 x 销售税
                double resultValue_TAX	= GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day * ( 100 - myRef_GameConstData_Region.PH_1 ) / 100000.0;
                // Smoking rate growth is MA capacity times (100 - PH_1) over 100000, scaled by
                // Const_Grade6_P. Capacity 2000 with PH_1 of 50 gives 1.0, and a scale of 2 gives
                // 2.0.
                resultValue_TAX *= myRef_GameConstData_Region.Const_Grade6_P ;
                //
                double resultValue = GameCommonStruct.GameLogic_Penalty___SmokingRate( GameLogic_lfRegion_LocalSmokingRate, GameLogic_yRegion_TotalProductLineCount, totalProductNum, GameLogic_yRegion_MyCountry_LocalTechLevel, ref GameLogic_bRegion_Penalty_SmokingRate );
                // Same penalty rule as for market value: above 99 gives no growth, otherwise a
                // penalty of 25 turns 2.0 into 1.5.
                if ( 99.0 < resultValue ) {
                    resultValue_TAX = 0;
                } else {
                    resultValue_TAX -= resultValue_TAX * ( resultValue / 100.0 );
                }
                GameLogic_lfRegion_LocalSmokingRate += resultValue_TAX;
                //
                if ( GameLogic_lfRegion_LocalSmokingRate > 100.0 ) {
                    // The rate is held at 100 at most.
                    GameLogic_lfRegion_LocalSmokingRate = 100.0;
                }
            }
            //
            // 【销售出产品】
            {
                // Books each product's daily sales from the last statistics run into the local
                // accumulators and into one global sum.
                ulong sumValue = 0;
                for ( int i = 0 ; i < 20 ; ++i ) {
                    sumValue += (ulong)GameLogic_iRegion_LocalSalesSumSales_Per_Day[ i ];
                    // Sold value takes the raw daily figure, while sales value applies the
                    // conversion rate. Both carry whole millions into their _Int arrays after each
                    // slot.
                    GameLogic_lRegion_LocalSoldProductValue[i] += GameLogic_iRegion_LocalSalesSumSales_Per_Day[i];
                    //
                    Update_LocalSoldProductValue();
                    //
                    GameLogic_lRegion_LocalSalesValue[i] += (long)( GameLogic_iRegion_LocalSalesSumSales_Per_Day[i] * GameLogic_fRegion_LocalSalesConversionRate );
                    //
                    Update_LocalSaleValue();
                    //
                }
                // Global totals get the raw sum. Index 0 of the latest statistics arrays is the
                // slot this method adds to.
                myRef_GameLogicData_LoadSave_GameLogicData.m_S_Global_TotalSoldProduct_Value += sumValue;
                myRef_GameLogicData_LoadSave_GameLogicData.Update_TotalSoldProductValue();
                //
                myRef_GameLogicData_LoadSave_GameLogicData.m_vS_Latest_GlobalStatistics_SoldProduct[0] += sumValue;
                //
                GameLogic_lRegion_LocalCompany_Profit_Per_Day	= Get_Profit_Per_Day();
                //
                myRef_GameLogicData_LoadSave_GameLogicData.m_vS_Latest_GlobalStatistics_Sales[ 0 ]		+= GameLogic_lRegion_LocalMarket_TotalSales;
                // Profit comes from GameLogic_lRegion_LocalMarket_TotalSales as set by the earlier
                // refresh, not from the summed per-product values.
                myRef_GameLogicData_LoadSave_GameLogicData.m_vS_Latest_GlobalStatistics_Net_Profit[ 0 ]	+= GameLogic_lRegion_LocalCompany_Profit_Per_Day;
            }
            //
            return GameLogic_lRegion_LocalCompany_Profit_Per_Day;
        }
        public void AddProductLine( int productID )
        {
            // Marks the slot as owned. The index is a product line index and must be below 20.
            GameLogic_yRegion_LocalPlayerHaveProduct[productID] = eHaveStatus.Have;
            //
            float CapAddValue = 0f;
            //
            if ( 0 == CapAddValue ) { return; }
            //
            GameLogic_lfRegion_LocalSmokingRate += CapAddValue;
            if ( GameLogic_lfRegion_LocalSmokingRate > 100.0 ) {
                GameLogic_lfRegion_LocalSmokingRate = 100.0;
            }
            //
            long honorValue = (long)(this.GameLogic_lRegion_Competitor_MarketValue * ( CapAddValue / 100.0 ));
            GameLogic_lRegion_MyCompany_MarketValue += honorValue;
        }
        //-----------------------------------------------------------------------
        public void Update_LocalSoldProductValue()
        {
            // Carries only when strictly above one million. 2,345,678 moves 2 into the _Int slot
            // and leaves 345,678, while exactly 1,000,000 stays put.
            for ( int i = 0 ; i < 20 ; ++i ) {
                if ( 1000000 < GameLogic_lRegion_LocalSoldProductValue[ i ] ) {
                    long addMillion = GameLogic_lRegion_LocalSoldProductValue[ i ] / 1000000;
                    GameLogic_lRegion_LocalSoldProductValue_Int[ i ] += addMillion;
                    GameLogic_lRegion_LocalSoldProductValue[ i ] -= addMillion * 1000000;
                }
            }
        }
        //-----------------------------------------------------------------------
        public bool IsExistLocalProducts()
        {
            // Checks all 20 slots, unlike the counters below, which stop at the region's line
            // count.
            for ( int i = 0 ; i < GameLogic_yRegion_LocalPlayerHaveProduct.Length ; ++i ) {
                if ( 1 <= (int)GameLogic_yRegion_LocalPlayerHaveProduct[ i ] ) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same million carry as Update_LocalSoldProductValue, applied to sales value.
        /// </summary>
        public void Update_LocalSaleValue()
        {
            for ( int i = 0 ; i < 20 ; ++i ) {
                if ( 1000000 < GameLogic_lRegion_LocalSalesValue[ i ] ) {
                    long addMillion = GameLogic_lRegion_LocalSalesValue[ i ] / 1000000;
                    GameLogic_lRegion_LocalSalesValue_Int[ i ] += addMillion;
                    GameLogic_lRegion_LocalSalesValue[ i ] -= addMillion * 1000000;
                }
            }
        }
        //---------------------------------------------------------------------------------
        public int Get_MyCompany_All_Visible_Products_Total_Power()
        {
            // Sums HP of owned lines within the region's line count. Each slot maps to a product
            // ID through localSeedStoreList, and slots mapped to -1 are skipped.
            int totalValue = 0;
            for ( int i = 0 ; i < GameLogic_yRegion_TotalProductLineCount ; ++i ) {
                if ( 1 <= (int)GameLogic_yRegion_LocalPlayerHaveProduct[ i ] ) {
                    int productID = myRef_GameConstData_Region.localSeedStoreList[i];
                    if ( productID == -1 ) { continue; }
                    totalValue += GameConstData.dul.m_Const_lstProducts[ productID ].HP;
                }
            }
            return totalValue;
        }
        /// <summary>
        /// Same walk as above, but sums Weight as a float; OneDay_Run uses the result as the gate
        /// for market value growth.
        /// </summary>
        public float Get_MyCompany_All_Visible_Products_Total_PowerAmpRate()
        {
            float totalValue = 0;
            for ( int i = 0 ; i < GameLogic_yRegion_TotalProductLineCount ; ++i ) {
                if ( 1 <= (int)GameLogic_yRegion_LocalPlayerHaveProduct[ i ] ) {
                    int productID = myRef_GameConstData_Region.localSeedStoreList[i];
                    if ( productID == -1 ) { continue; }
                    totalValue += GameConstData.dul.m_Const_lstProducts[ productID ].Weight;
                }
            }
            return totalValue;
        }
        /// <summary>
        /// Counts owned slots within the line count without the -1 check, so a slot mapped to -1
        /// still counts.
        /// </summary>
        public int Get_MyCompany_HaveProductNum()
        {
            int totalValue = 0;
            for ( int i = 0 ; i < GameLogic_yRegion_TotalProductLineCount ; ++i ) {
                if ( 1 <= (int)GameLogic_yRegion_LocalPlayerHaveProduct[ i ] ) {
                    ++totalValue;
                }
            }
            return totalValue;
        }
        //
        public bool IsCalculate_RegionStatistics() { return GameLogic_bValue_Calculate_RegionStatistics; }
        /// <summary>
        /// Returns the capacity-capped share, not the _Float copy.
        /// </summary>
        public float	GetMyCompany_MarketShare() { return GameLogic_fRegion_LocalMarketShare; }
        public long GetMyCompany_Sales() { return GameLogic_lRegion_LocalMarket_TotalSales; }
        /// <summary>
        /// Tax is local total sales times the citizen tax rate as a percent, truncated: 1000 at 20
        /// gives 200.
        /// </summary>
        public long GetMyCompany_Sales_Tax()
        {
            long myCompSales = GameLogic_lRegion_LocalMarket_TotalSales;
            myCompSales = (long)((double)myCompSales * (GameLogic_fRegion_CitizenTaxRate / 100f )  );
            return myCompSales;
        }
        //
        public long GetMyCompnay_NeedProductValue_Per_Day() { return GameLogic_lRegion_LocalMarket_PeopleNeedTotalSales; }		// 国民想要的产品价值
        /// <summary>
        /// Both getters return values from the last Calculate_RegionStatistics run, or zero before
        /// the first run.
        /// </summary>
        public long Get_TotalConsume_Per_Day() { return this.Get_Department_Totalconsumption_Per_Day; }
        //
        public long Get_TotalSales_Per_Day() { return this.Get_Region_Totalsales_Per_Day; }
        //-----------------------------------------------------------------------
        // Attribute : OneDay End. ( isn't need save ) -------------------------------
        public void Calculate_RegionStatistics( bool bCalculate = true )
        {
            // 无当地子公司，取消计算。
            if ( !GameLogic_bRegion_Used ) { return; }
            //
            GameLogic_lRegion_Competitor_MarketValue	= (long)Get_Region_TotalPRICE_Per_Day * GameLogic_iRegion_LocalPrice_Conversion_15days;
            // Competitor value is region daily price times the 15-day conversion, divided by
            // 100,000,000; 2,000,000 times 500 gives 10. The multiply is done in long before the
            // division.
            GameLogic_lRegion_Competitor_MarketValue /= 100000000;
            // 计算需求力
            Calculate_Power();
            // 总需求
            ulong totalNeed = (ulong)GameLogic_lRegion_MyCompany_MarketValue;
            // Total demand is the sum of both companies' market values, taken as unsigned.
            totalNeed += (ulong)GameLogic_lRegion_Competitor_MarketValue;
            // 市场占有率计算()。
            if ( 0 == totalNeed ) {
                // A zero total means neither side has value, so the share is set to zero instead
                // of dividing by zero.
                GameLogic_fRegion_LocalMarketShare = 0;
            } else {
                // Share is the player's percent of the total: 300 against a competitor's 700 gives
                // 30.
                GameLogic_fRegion_LocalMarketShare	= (float)( 100.0 * ((double)GameLogic_lRegion_MyCompany_MarketValue/(double)totalNeed) );
            }
            GameLogic_fRegion_LocalMarketShare_Float = GameLogic_fRegion_LocalMarketShare;
            //
            uint perDayCnt = GameConstData.dul.m_Const_lstRegions[GameLogic_SelectRegion].MaxNumberSolarLight;
            // Daily rate from the region's yearly count, spread over 365 days and 20 lines:
            // 730,000 gives 100.
            double perDay = perDayCnt / 365.0 / 20;
            // Consumption scales the region price by that rate and by the smoking rate as a
            // fraction. Sales then applies the sales conversion rate on top.
            double totalConsume = ( perDay * ( Get_Region_TotalPRICE_Per_Day * ( GameLogic_lfRegion_LocalSmokingRate / 100.0 ) ) );
            double totalSales = totalConsume * GameLogic_fRegion_LocalSalesConversionRate;
            this.Get_Department_Totalconsumption_Per_Day = (long)totalConsume;
            this.Get_Region_Totalsales_Per_Day = (long)totalSales;
            // Demand on the player is the part of consumption matching the uncapped market share.
            GameLogic_lRegion_LocalMarket_PeopleNeedTotalSales	= (long)( totalConsume * ( GameLogic_fRegion_LocalMarketShare / 100f ) );
            //
            // 这里添加劳动力量的判断。如果低当前允许值，降低市场占有率。
            //
            GameLogic_lRegion_UsedSalaryCost_Per_Day = GameConstData.dul.m_Const_lstRegions[GameLogic_SelectRegion].Get_Const_WO_Power_Per_Person() * Get_Department_WO_People_UIValue();
            // When demand exceeds WO capacity, the share is scaled by capacity over demand: share
            // 40 with demand 1000 and capacity 500 gives 20. The _Float copy keeps the uncapped
            // 40.
            if ( GameLogic_lRegion_LocalMarket_PeopleNeedTotalSales > GameLogic_lRegion_UsedSalaryCost_Per_Day ) {	// 如果需求过大，降低市场占有率
                float newMarketShare = (float)(GameLogic_fRegion_LocalMarketShare * ( (double)GameLogic_lRegion_UsedSalaryCost_Per_Day / (double)GameLogic_lRegion_LocalMarket_PeopleNeedTotalSales ));
                GameLogic_fRegion_LocalMarketShare = newMarketShare;
            }
            //
            long totalSales2 = (long)( totalConsume * ( GameLogic_fRegion_LocalMarketShare / 100f ) );
            // Product power over all 20 owned slots decides how the capped daily sales are split.
            int iRegion_LocalPlayerHaveProductPower = 0;
            for ( int i = 0 ; i < 20 ; ++i ) {
                if ( 1 <= (int)GameLogic_yRegion_LocalPlayerHaveProduct[ i ] ) {
                    iRegion_LocalPlayerHaveProductPower += myRef_GameConstData_Region.Get_Product_Power( i );
                }
            }
            for ( int i = 0 ; i < 20 ; ++i ) {
                if ( 1 <= (int)GameLogic_yRegion_LocalPlayerHaveProduct[ i ] ) {
                    // Each owned slot gets sales in proportion to its power. With total sales 900
                    // and powers 1 and 2, the slots get 300 and 600, each truncated.
                    GameLogic_iRegion_LocalSalesSumSales_Per_Day[ i ] = (long)( totalSales2 * ( (double)myRef_GameConstData_Region.Get_Product_Power( i ) / (double)iRegion_LocalPlayerHaveProductPower ) );
                } else {
                    // Unowned slots are zeroed so OneDay_Run books nothing for them.
                    GameLogic_iRegion_LocalSalesSumSales_Per_Day[ i ] = 0;
                }
            }
            //
            // 当地市场总销售额
            GameLogic_lRegion_LocalMarket_TotalSales	= (long)( totalSales * ( GameLogic_fRegion_LocalMarketShare / 100f ) );
            //
            if ( bCalculate ) {
                // Only a call with true sets the flag. OneDay_Run passes false, so its refresh
                // leaves the flag as it was.
                GameLogic_bValue_Calculate_RegionStatistics = true;
            }
        }
        //-----------------------------------------------------------------------
        public long GetSales_From_SoldProduct( long productValue )
        {
            // Applies the same conversion rate as OneDay_Run's sales value, truncated toward zero.
            return (long)(productValue * GameLogic_fRegion_LocalSalesConversionRate);
        }
        /// <summary>
        /// Initialises a newly used region from its constant row, clears all per-product state and
        /// runs a first statistics pass. It does nothing for an unused region, so
        /// SetUseRegion(true) must come first.
        /// </summary>
        public void Setup_ConstData()
        {
            if ( !IsUseRegion() ) { return; }
            GameConstData_Region region = GameConstData.dul.m_Const_lstRegions[ GameLogic_SelectRegion ];
            // The starting smoking rate is the mean of two region constants: 30 and 50 give 40.
            // SalaryLevel below takes the same mean, truncated to a byte.
            GameLogic_lfRegion_LocalSmokingRate				= ( region.isYield + region.isAirReduction ) / 2f;
            Get_Region_TotalPRICE_Per_Day					= region.UnlockPrice;
            GameLogic_iRegion_LocalPrice_Conversion_15days	= region.Const_Output_Power_Per_Person;
            GameLogic_fRegion_LocalSalesConversionRate		= region.MinHvestQualityInhave;
            // Sales conversion rate and market price rate start from the same constant.
            GameLogic_fRegion_LocalMarketPriceRate				= region.MinHvestQualityInhave;
            GameLogic_fRegion_CitizenTaxRate				= region.Rate_MA_Power;
            //
            GameLogic_yRegion_TotalProductLineCount							= region.localSeedNum;
            //
            for ( int i = 0 ; i < 20 ; ++i ) {
                // All 20 slots are cleared, not only the region's line count.
                GameLogic_yRegion_LocalPlayerHaveProduct[i] = eHaveStatus.NotHave;
                IsNewConfirm_LocalPlayerHaveProduct[i] = eNewNotify.Not_Confirm;
                GameLogic_lRegion_LocalSoldProductValue[i] = 0;
                GameLogic_lRegion_LocalSoldProductValue_Int[i] = 0;
                GameLogic_lRegion_LocalSalesValue[i] = 0;
                GameLogic_lRegion_LocalSalesValue_Int[i] = 0;
                GameLogic_iRegion_LocalSalesPerProductCount_Per_Day[ i ] = 0;
                GameLogic_iRegion_LocalSalesSumProductConsume_Per_Day[ i ] = 0;
                GameLogic_iRegion_LocalSalesPerProductConsume_Per_Day[ i ] = 0;
                GameLogic_iRegion_LocalSalesSumSales_Per_Day[ i ] = 0;
            }
            GameLogic_lRegion_LocalCompany_Profit_Per_Day = 0;
            GameLogic_lRegion_MyCompany_MarketValue = 0;
            // The statistics pass right after this overwrites the share. With the player's market
            // value just zeroed, the share comes out as 0.
            GameLogic_fRegion_LocalMarketShare = 0.1f;
            GameLogic_fRegion_LocalMarketShare_Float = 0.1f;
            GameLogic_lRegion_LocalMarket_TotalSales	= 0;
            //
            GameLogic_yRegion_SalaryLevel = (byte)( ( region.isYield + region.isAirReduction ) / 2f );
            //
            Calculate_RegionStatistics( true );
        }
        //-----------------------------------------------------------------------
        public void Init()
        {
            // Sets each department field to just the offset. While GetRandomValue_For_GameCheat
            // keeps returning that value, the UI getters read zero people.
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_WO = myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_MA = myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_LO = myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
        }
        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        public bool	Load( ref ES2Reader _data, uint version )
        {
            // Reads must follow Save's write order exactly. The first seven fields are present for
            // every region.
            GameLogic_lRegion_LocalCash	= _data.Read<System.Int64>();
            GameLogic_iRegion_LocalBadWill	= _data.Read<System.Int32>();
            GameLogic_bRegion_LocalHaveFactory	= _data.Read<bool>();
            GameLogic_yRegion_LocalSoldProductCount	= _data.Read<byte>();
            GameLogic_yRegion_TotalSoldProductCount	= _data.Read<byte>();
            GameLogic_yRegion_LocalProductLineCount	= _data.Read<byte>();
            GameLogic_bRegion_Used	= _data.Read<bool>();
            // An unused region stores nothing more, so loading stops here with success and every
            // later field keeps its current value.
            if ( !GameLogic_bRegion_Used ) { return true; }
            GameLogic_bRegion_LocalStart	= _data.Read<bool>();
            NeedDepartmentSheetTable_All	= _data.Read<ushort>();
            NeedDepartmentSheetTable_WO	= _data.Read<byte>();
            NeedDepartmentSheetTable_MA	= _data.Read<byte>();
            GameLogic_yRegion_Local_True_LandPolicy	= _data.Read<byte>();
            GameLogic_lRegion_Local_Current_Tax_TotalMoney	= _data.Read<long>();
            GameLogic_yRegion_LocalHelpMaxNum	= _data.Read<byte>();
            GameLogic_lfRegion_LocalSmokingRate	= _data.Read<double>();
            Get_Region_TotalPRICE_Per_Day	= _data.Read<ulong>();
            GameLogic_iRegion_LocalPrice_Conversion_15days	= _data.Read<uint>();
            GameLogic_fRegion_LocalSalesConversionRate	= _data.Read<float>();
            GameLogic_fRegion_LocalMarketPriceRate	= _data.Read<float>();
            GameLogic_fRegion_CitizenTaxRate	= _data.Read<float>();
            GameLogic_yRegion_CitizenIncomeLevel	= _data.Read<byte>();
            GameLogic_yRegion_SalaryLevel	= _data.Read<byte>();
            GameLogic_yRegion_MyCountry_LocalTechLevel	= _data.Read<byte>();
            // Notify flags come back as bytes cast to the enum.
            byte buffy = 0;
            buffy = _data.Read<byte>();
            IsNewConfirm = (eNewNotify)buffy;
            buffy = _data.Read<byte>();
            IsNewConfirm_WO = (eNewNotify)buffy;
            buffy = _data.Read<byte>();
            IsNewConfirm_MA = (eNewNotify)buffy;
            GameLogic_lRegion_UsedSalaryCost_Per_Day	= _data.Read<long>();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day	= _data.Read<int>();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day	= _data.Read<int>();
            //
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_WO	= _data.Read<int>();
            // Save wrote decoded counts, so the offset is added back to restore the stored form.
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_WO += myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
            //
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_MA	= _data.Read<int>();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_MA += myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
            //
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_LO	= _data.Read<int>();
            GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day_Department_LO += myRef_GameLogicData_LoadSave_GameLogicData.GetRandomValue_For_GameCheat();
            //
            GameLogic_lRegion_LocalCompany_Profit_Per_Day	= _data.Read<long>();
            GameLogic_yRegion_TotalProductLineCount	= _data.Read<byte>();
            // A line count above 20 would overrun the arrays. Loading stops with false, leaving
            // the stream partway through this region.
            if ( GameLogic_yRegion_TotalProductLineCount > 20 ) {
                return false;
            }
            // Per-product records are read for the saved line count, in the same field order Save
            // writes them.
            for ( int i = 0 ; i < GameLogic_yRegion_TotalProductLineCount ; ++i ) {
                sbyte buffy2 = _data.Read<System.SByte>();
                GameLogic_yRegion_LocalPlayerHaveProduct[i] = (eHaveStatus)buffy2;
                byte buffy3 = _data.Read<byte>();
                IsNewConfirm_LocalPlayerHaveProduct[i] = (eNewNotify)buffy3;
                long conv = _data.Read<System.Int64>();
                GameLogic_lRegion_LocalSoldProductValue[i] = conv;
                long conv2 = _data.Read<System.Int64>();
                GameLogic_lRegion_LocalSoldProductValue_Int[i] = conv2;
                long conv3 = _data.Read<System.Int64>();
                GameLogic_lRegion_LocalSalesValue[i] = conv3;
                long conv4 = _data.Read<System.Int64>();
                GameLogic_lRegion_LocalSalesValue_Int[i] = conv4;
                ushort conv5 = _data.Read<ushort>();
                GameLogic_iRegion_LocalSalesPerProductCount_Per_Day[i] = conv5;
                byte conv6 = _data.Read<byte>();
                GameLogic_iRegion_LocalSalesSumProductConsume_Per_Day[i] = conv6;
                byte conv7 = _data.Read<byte>();
                GameLogic_iRegion_LocalSalesPerProductConsume_Per_Day[i] = conv7;
                long conv8 = _data.Read<System.Int64>();
                GameLogic_iRegion_LocalSalesSumSales_Per_Day[i] = conv8;
            }
            GameLogic_lRegion_MyCompany_MarketValue	= _data.Read<long>();
            GameLogic_fRegion_LocalMarketShare	= _data.Read<float>();
            // Only the capped share is saved, so the _Float copy restarts equal to it until the
            // next statistics pass.
            GameLogic_fRegion_LocalMarketShare_Float	= GameLogic_fRegion_LocalMarketShare;
            GameLogic_lRegion_LocalMarket_TotalSales	= _data.Read<long>();
            m_MarketInfo_OpenedFlag_Year_Time	= _data.Read<ushort>();
            m_MarketInfo_OpenedFlag_Month_Time	= _data.Read<byte>();
            m_MarketInfo_OpenedFlag_Day_Time	= _data.Read<byte>();
            m_LocalBranchLv	= _data.Read<byte>();
            m_LocalBranchLv_Lv2_Fail	= _data.Read<byte>();
            m_LocalBranchLv_Lv3_Fail	= _data.Read<byte>();
            m_LocalStaff	= _data.Read<long>();
            m_isSeedout	= _data.Read<byte>();
            m_NewSeedLight	= _data.Read<bool>();
            m_NewsFlag_MarketShare	= _data.Read<byte>();
            m_NewsFlag_SmokingRate	= _data.Read<byte>();
            m_S_MarketFailCnt	= _data.Read<int>();
            m_S_WD_WorldMap_LocalEvent	= _data.Read<int>();
            m_S_WD_WorldMap_LocalEvent_Value	= _data.Read<long>();
            m_S_WD_WorldMap_LocalGameType	= _data.Read<int>();
            //
            GameConstData_Region region = GameConstData.dul.m_Const_lstRegions[ GameLogic_SelectRegion ];
            // After reading, the line count is reset from the region constant. The saved count
            // only decides how many product records were read.
            GameLogic_yRegion_TotalProductLineCount	= region.localSeedNum;
            //
            return true;
        }
        //-----------------------------------------------------------------------
        public void Save( ref ES2Writer _data )
        {
            // Write order is the load format. Changing, adding or removing a field here needs the
            // matching change in Load.
            _data.Write( GameLogic_lRegion_LocalCash );
            _data.Write( GameLogic_iRegion_LocalBadWill );
            _data.Write( GameLogic_bRegion_LocalHaveFactory );
            _data.Write( GameLogic_yRegion_LocalSoldProductCount );
            _data.Write( GameLogic_yRegion_TotalSoldProductCount );
            _data.Write( GameLogic_yRegion_LocalProductLineCount );
            _data.Write( GameLogic_bRegion_Used );
            // An unused region writes only the fields above.
            if ( !GameLogic_bRegion_Used ) { return; }
            _data.Write( GameLogic_bRegion_LocalStart );
            _data.Write( NeedDepartmentSheetTable_All );
            _data.Write( NeedDepartmentSheetTable_WO );
            _data.Write( NeedDepartmentSheetTable_MA );
            _data.Write( GameLogic_yRegion_Local_True_LandPolicy );
            _data.Write( GameLogic_lRegion_Local_Current_Tax_TotalMoney );
            _data.Write( GameLogic_yRegion_LocalHelpMaxNum );
            _data.Write( GameLogic_lfRegion_LocalSmokingRate );
            _data.Write( Get_Region_TotalPRICE_Per_Day );
            _data.Write( GameLogic_iRegion_LocalPrice_Conversion_15days );
            _data.Write( GameLogic_fRegion_LocalSalesConversionRate );
            _data.Write( GameLogic_fRegion_LocalMarketPriceRate );
            _data.Write( GameLogic_fRegion_CitizenTaxRate );
            _data.Write( GameLogic_yRegion_CitizenIncomeLevel );
            _data.Write( GameLogic_yRegion_SalaryLevel );
            _data.Write( GameLogic_yRegion_MyCountry_LocalTechLevel );
            byte buffy = 0;
            buffy = (byte)IsNewConfirm;
            _data.Write( buffy );
            buffy = (byte)IsNewConfirm_WO;
            _data.Write( buffy );
            buffy = (byte)IsNewConfirm_MA;
            _data.Write( buffy );
            _data.Write( GameLogic_lRegion_UsedSalaryCost_Per_Day );
            _data.Write( GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day );
            _data.Write( GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day );
            // Department counts are written decoded through the UI getters, and Load adds the
            // offset back.
            int intBuffy = 0;
            intBuffy = Get_Department_WO_People_UIValue();
            _data.Write( intBuffy );
            intBuffy = Get_Department_MA_People_UIValue();
            _data.Write( intBuffy );
            intBuffy = Get_Department_LO_People_UIValue();
            _data.Write( intBuffy );
            _data.Write( GameLogic_lRegion_LocalCompany_Profit_Per_Day );
            _data.Write( GameLogic_yRegion_TotalProductLineCount );
            // Only the first TotalProductLineCount slots are written, each as a fixed sequence of
            // ten values.
            for ( int i = 0 ; i < GameLogic_yRegion_TotalProductLineCount ; ++i ) {
                sbyte buffy2 = (sbyte)GameLogic_yRegion_LocalPlayerHaveProduct[ i ];
                _data.Write( buffy2 );
                byte buffy3 = (byte)IsNewConfirm_LocalPlayerHaveProduct[ i ];
                _data.Write( buffy3 );
                long conv = GameLogic_lRegion_LocalSoldProductValue[ i ];
                _data.Write( conv );
                long conv2 = GameLogic_lRegion_LocalSoldProductValue_Int[ i ];
                _data.Write( conv2 );
                long conv3 = GameLogic_lRegion_LocalSalesValue[ i ];
                _data.Write( conv3 );
                long conv4 = GameLogic_lRegion_LocalSalesValue_Int[ i ];
                _data.Write( conv4 );
                ushort conv5 = GameLogic_iRegion_LocalSalesPerProductCount_Per_Day[ i ];
                _data.Write( conv5 );
                byte conv6 = GameLogic_iRegion_LocalSalesSumProductConsume_Per_Day[ i ];
                _data.Write( conv6 );
                byte conv7 = GameLogic_iRegion_LocalSalesPerProductConsume_Per_Day[ i ];
                _data.Write( conv7 );
                long conv8 = GameLogic_iRegion_LocalSalesSumSales_Per_Day[ i ];
                _data.Write( conv8 );
            }
            // The m_ fields follow the market values, in the same order as the end of Load.
            _data.Write( GameLogic_lRegion_MyCompany_MarketValue );
            _data.Write( GameLogic_fRegion_LocalMarketShare );
            _data.Write( GameLogic_lRegion_LocalMarket_TotalSales );
            _data.Write( m_MarketInfo_OpenedFlag_Year_Time );
            _data.Write( m_MarketInfo_OpenedFlag_Month_Time );
            _data.Write( m_MarketInfo_OpenedFlag_Day_Time );
            _data.Write( m_LocalBranchLv );
            _data.Write( m_LocalBranchLv_Lv2_Fail );
            _data.Write( m_LocalBranchLv_Lv3_Fail );
            _data.Write( m_LocalStaff );
            _data.Write( m_isSeedout );
            _data.Write( m_NewSeedLight );
            _data.Write( m_NewsFlag_MarketShare );
            _data.Write( m_NewsFlag_SmokingRate );
            _data.Write( m_S_MarketFailCnt );
            _data.Write( m_S_WD_WorldMap_LocalEvent );
            _data.Write( m_S_WD_WorldMap_LocalEvent_Value );
            _data.Write( m_S_WD_WorldMap_LocalGameType );
        }
        //---------------------------------------------------------------------------------
        void Start() {}
        void Update() {}
    }
}
