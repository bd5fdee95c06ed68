/*
 * Holds one region's constants and derives per-person power figures for three facility kinds named
 * WO, MA and LO. Init_GameTimeCnt turns the signed time offset into an hour count.
 * Init_OutputPower_Value_Per_Person reads MaxNumberSolarLight, Const_WO_MAX_Person_2, WO_Progress,
 * Const_Output_Power_Per_Person and Sell_To_Elec, so it must run after they are loaded. The
 * per-person power getters only return the values it cached, and they return 0 before it runs.
 * Product power comes from the shared GameConstData.dul product list through this region's local
 * seed list.
 */
using UnityEngine;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Region
{
    public string                                       Name;
    /// <summary>
    /// Three upgrade costs indexed by type 0 to 2. The array is private, so it can only be written
    /// through SetLocalBuildUpgrade_Cost.
    /// </summary>
    private long[]                                      m_alocalBuildUpgrade_Cost = new long[ 3 ];
    public float[]                                      m_alocalBuildDiscount     = new float[ 3 ];
    public sbyte                                        TimeDiffSign;
    public sbyte                                        GameTimeCnt;
    public byte                                         isAirReduction;
    public byte                                         UnlockLv;       
    public ulong                                        UnlockPrice;
    public byte                                         isYield;        
    public byte                                         PH_1;
    public byte                                         isSpecial;

    public eGameCostType[]                              LV_1_Cost_Type = new eGameCostType[ 3 ];

    public double                                       isSolarLightAll;
    public uint                                         MaxNumberSolarLight;
    public double                                       isSolarLightAddition;
    public float                                        Rate_WO_Power;
    public float                                        Rate_MA_Power;
    public byte                                         isWind2GeneratePower;
    
    /// <summary>
    /// Holds up to 20 product IDs, but lookups only read the first localSeedNum entries.
    /// </summary>
    public short[]                                      localSeedStoreList = new short[ 20 ]; // 本地可购买品种[Drag和Point]
    public byte                                         localSeedNum;
    public byte                                         WO_Progress;
    public long                                         Const_HC_Current;
    public byte                                         isEnableToRace;
    public float                                        MinHvestQualityInhave;
    public long                                         Const_Grade5_Q;
    public long                                         Const_Grade6_P;
    public sbyte                                        Range_Temperature;
    public byte                                         Range_Humidity;
    public byte                                         Range_CO2;
    public byte                                         Range_Dryness;
    public byte                                         Ok_Damage;
    public uint                                         Const_Output_Power_Per_Person = 0;
    public uint                                         Const_WO_MAX_Person_0 = 0;
    public uint                                         Const_WO_MAX_Person_1 = 0;
    public uint                                         Const_WO_MAX_Person_2 = 0;
    public uint                                         Const_MA_MAX_Person_0 = 0;
    public uint                                         Const_MA_MAX_Person_1 = 0;
    public uint                                         Const_MA_MAX_Person_2 = 0;
    public uint                                         Const_LO_MAX_Person_0 = 0;
    public uint                                         Const_LO_MAX_Person_1 = 0;
    public uint                                         Const_LO_MAX_Person_2 = 0;
    private uint                                        Const_Power_Per_Person_MA = 0;
    private uint                                        Const_Power_Per_Person_LO = 0;
    private long                                        Output_Power_Value_Per_Person = 0;
    public byte                                         isSell_To_Elec;
    public float                                        Sell_To_Elec;
    public byte                                         isLocalReduction;
    public long                                        BaseLocalReduction;
    public int                                          Const_Grade3_Raw;
    public int                                          m_Seed_Index;           // seed hunter: the seed this region gives (loaded from column 2)
    public int                                          m_Seed_Star;            // seed hunter: its star grade
    public int                                          m_SeedPrevID = -1;      // seed needed before market advance (-1: none)
    public int                                          m_PrevClient;           // client shown with that seed
    public GameConstData_Region(){}

    // ------------------------------------------------------------------------
    public void Init_GameTimeCnt()
    {
        // A negative offset gives its magnitude, and any other offset gives 24 minus it: -5 gives
        // 5, 3 gives 21, and 0 gives 24.
        GameTimeCnt = (sbyte)( ( 0 > TimeDiffSign ) ? ( -TimeDiffSign ) : ( 24 - TimeDiffSign ) );
    }

    // ------------------------------------------------------------------------
    public void SetLocalBuildUpgrade_Cost( int nType, long nCost )
    {
        // nType must be 0, 1 or 2, otherwise the array index throws IndexOutOfRangeException.
        m_alocalBuildUpgrade_Cost[ nType ] = nCost;
    }
    // ------------------------------------------------------------------------
    public long GetLocalBuildUpgrade_Cost( int nType, byte ucLevel )
    {
        // A negative stored cost falls back to the type 0 cost; with costs {100, -1, 300}, type 1
        // returns 100. ucLevel is not read, so the cost is the same at every level.
        long nCost = m_alocalBuildUpgrade_Cost[ nType ];

        if ( 0 > nCost )
        {
            nCost = m_alocalBuildUpgrade_Cost[ 0 ];
        }

        return nCost;
    }

    // ------------------------------------------------------------------------
    // 获取当地 种子库存对应编号
    public int GetLocalProductIndex( int nProID )
    {
        // Linear search that returns the slot position, not the product ID, or -1 when the ID is
        // absent. A localSeedNum above 20 would index past the array.
        for ( int ni = 0; ni < localSeedNum; ++ni )
        {
            if ( nProID == localSeedStoreList[ ni ] )
            {
                return ni;
            }
        }

        return -1;
    }

    // ------------------------------------------------------------------------
    public ushort Get_Product_Power( int nIndex )
    {
        // nIndex is a slot in localSeedStoreList, such as a result of GetLocalProductIndex. The
        // short stored there then indexes the global product list, so both must be valid indices.
        short nID = localSeedStoreList[ nIndex ];
        return GameConstData.dul.m_Const_lstProducts[ nID ].Power;
    }

    // 计算每个人的产能
    public void Init_OutputPower_Value_Per_Person( ulong nWorldEnergy )
    {
        // Both percentages are fixed at 100, so their factors are 1 and nVal reduces to fTemp *
        // nWorldEnergy truncated.
        double fHp   = 100;
        double fReg  = 100;
        double fDay  = 20; 
        uint   nYear = MaxNumberSolarLight;
        // Example: MaxNumberSolarLight 7300 gives 7300 / 365 / 20 = 1. With nWorldEnergy 1000,
        // nCap and nVal are 1000, and with Const_WO_MAX_Person_2 at 10 the stored value is 1000 /
        // 10 * 1.1 = 110.
        double fTemp = (double)nYear / 365 / fDay;
        double nCap  = fTemp * nWorldEnergy * ( fHp / 100 );
        long   nVal  = (long)(nCap * (fReg / 100) );
        // Only the third WO person limit (Const_WO_MAX_Person_2) divides here, whatever type a
        // caller later asks about.
        Output_Power_Value_Per_Person = (long)( (double)nVal/(double)Const_WO_MAX_Person_2*1.1 );

        // A WO_Progress above 100 skips this block, so the MA figure keeps its earlier value, 0 on
        // first use. Example: progress 35 gives 65 / 10 = 6, and progress 95 gives 5 / 10 = 0,
        // which is then raised to 1.
        if ( 100 >= WO_Progress )
        {
            Const_Power_Per_Person_MA = (uint)( 100 - WO_Progress );
            Const_Power_Per_Person_MA /= 10;

            if ( 0 >= Const_Power_Per_Person_MA )
            {
                Const_Power_Per_Person_MA = 1;
            }
        }

        // Example: output 4000 and Sell_To_Elec 2 give 2000. fRate is then 4, which gives 500, and
        // dividing by 20 leaves 25.
        Const_Power_Per_Person_LO = (uint)( (float)Const_Output_Power_Per_Person / Sell_To_Elec );

        float fRate = (float)Const_Output_Power_Per_Person / 1000;
        // The rate is floored at 1, so an output under 1000 (for example 500, rate 0.5) never
        // enlarges the result.
        if ( 1 > fRate )
        {
            fRate = 1;
        }
        Const_Power_Per_Person_LO = (uint)( (float)Const_Power_Per_Person_LO / fRate );
        Const_Power_Per_Person_LO /= 20;

        // The field is unsigned, so this test only catches an exact 0 left by the integer
        // divisions and turns it into a minimum of 1.
        if ( 0 >= Const_Power_Per_Person_LO )
        {
            Const_Power_Per_Person_LO = 1;
        }
    }

    // 获取对应WO中单人的产出功率
    public long Get_Const_WO_Power_Per_Person()
    {
        // Returns the value cached by Init_OutputPower_Value_Per_Person; it stays 0 until that
        // method has run.
        return Output_Power_Value_Per_Person;
    }

    // 获取对应MA中单人的产出功率
    public int Get_Const_MA_Power_Per_Person( uint nType )
    {
        // nType is not read; every type gets the same cached value.
        return (int)Const_Power_Per_Person_MA;
    }

    // 获取对应LO中单人的产出功率
    public int Get_Const_LO_Power_Per_Person( uint nType )
    {
        // nType is not read here either; every type gets the one cached LO value.
        return (int)Const_Power_Per_Person_LO;
    }

    // 获取对应WO中可工作的人数上限
    public uint Get_Const_WO_MAX_Person( uint nType )
    {
        // Types are 1-based: 1 returns the _0 limit and 3 returns the _2 limit. A type of 0 or
        // above 3 returns 0.
        switch ( nType )
        {
            case 1:
                {
                    return Const_WO_MAX_Person_0;
                }
            case 2:
                {
                    return Const_WO_MAX_Person_1;
                }
            case 3:
                {
                    return Const_WO_MAX_Person_2;
                }
            default:
                {
                    return 0;
                }
        }
    }

    // 获取对应MA中可工作的人数上限
    public uint Get_Const_MA_MAX_Person( uint nType )
    {
        // Same 1-based mapping as the WO limits, so a type of 0 or above 3 returns 0.
        switch ( nType )
        {
            case 1:
                {
                    return Const_MA_MAX_Person_0;
                }
            case 2:
                {
                    return Const_MA_MAX_Person_1;
                }
            case 3:
                {
                    return Const_MA_MAX_Person_2;
                }
            default:
                {
                    return 0;
                }
        }
    }

    // 获取对应LO中可工作的人数上限
    public uint Get_Const_LO_MAX_Person( uint nType )
    {
        // Same 1-based mapping again; any other type returns 0.
        switch ( nType )
        {
            case 1:
                {
                    return Const_LO_MAX_Person_0;
                }
            case 2:
                {
                    return Const_LO_MAX_Person_1;
                }
            case 3:
                {
                    return Const_LO_MAX_Person_2;
                }
            default:
                {
                    return 0;
                }
        }
    }
}
//------------------------------------------------------------------------------
}
