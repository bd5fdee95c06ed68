/*
 * Holds one seed type's table row and turns a grade into a price, weight, THC or CBD value. The
 * eHaveStatus overloads map Have_Star1 through Have_Star5 to grades 1 to 5, and Have or any other
 * status to 0. The int overloads then scale the given price or weight by a fixed multiplier for
 * that grade. Get_THC_Rate and Get_CBD_Rate instead pick one of six stored fields by grade, and
 * there grade 0 already returns the first level value. The name key is built from an ID argument,
 * not from any field.
 */
using UnityEngine;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Seed
{
    public string                               Name;                // 名称
    public eGameClientWeedCategory              Category;            // 分类
    /// <summary>
    /// Used to place the seed in the synthesis chart rather than to pick its category; Category
    /// does that.
    /// </summary>
    public byte                                 ClassificationID;    // 标记合成图使用
    public eGameClientWeedType                  WeedType;            // 类型
    public int                                  WeedGrade;           // 阶等
    public long                                 TotalCost;           // 总成本
    public long                                 FirstCost;           // 首批成本
    public long                                 Cost;                // 收益*品相计算
    public long                                 FirstPrice;          // 首批价格
    public long                                 Price;               // 每克价格
    public long                                 WaterandFertilizerConsumption; // 每回水肥消耗
    public long                                 sellfinerprice;      // 原料售价
    public long                                 produceMinCost;      // 每周产量 * 售价
    public long                                 produceMaxCost;      // 每周产量 * 首批成本
    public long                                 destroyCost;         // 每回销毁返还
    public long                                 transportFee;        // 运输费用
    public long                                 addWater1;            // 加水费用等级1
    public long                                 addWater2;           // 加水费用等级2
    public long                                 changeLandCost;  // 换土
    /// <summary>
    /// needSeed applies to the first batch and perNeedSeed to each later batch, until
    /// noNeedSeedToPick batches have passed.
    /// </summary>
    public int                                  needSeed;            // 首批种子数量
    public int                                  perNeedSeed;         // 每批种子数量
    public ushort                               lockValue;           // 成熟所需天数
    public int                                  noNeedSeedToPick;     // 几批后不需要种子即可收获
    public long                                 incomeMinValue;      // 周人均产出
    public long                                 incomeMaxValue;      // 周人均产出
    public ushort                               harvestNum;          // 每棵/株植株产量
    public ushort                               plantPrice;          // 栽种每棵/株费用
    public ushort                               ripePrice;           // 成熟购买
    public float                                HuangDu;             // 黄度
    public float                                HDMIN;               // 含黄度上限等级
    public float                                HDMAX;               // 含黄度强制采收
    public float                                Mucus;               // 黏液
    /// <summary>
    /// THC_1 to THC_5 are returned for grades 0 to 4 by Get_THC_Rate, and tHCMaxValue for grade 5.
    /// </summary>
    public float                                THC_1;
    public float                                THC_2;
    public float                                THC_3;
    public float                                THC_4;
    public float                                THC_5;
    public float                                tHCMaxValue;         // THC值上限
    /// <summary>
    /// CBD_1 to CBD_5 and cBDMaxValue follow the same grade mapping through Get_CBD_Rate.
    /// </summary>
    public float                                CBD_1;
    public float                                CBD_2;
    public float                                CBD_3;
    public float                                CBD_4;
    public float                                CBD_5;
    public float                                cBDMaxValue;         // CBD值上限
    public float                                Growth_Rate_Normal;  //  生长速度
    public float                                dailySupplement;     //  每日补充
    public eGameClientPreference_Flavor         tasteType;           // 口味
    /// <summary>
    /// One byte chooses a single synthesis kind from the list in the comment; its numbering is set
    /// by the data, not by this class.
    /// </summary>
    public byte                                 mixType;             // 合成类型 ( 氮肥 PH值 P含量 K含量 Ca含量 Mg含量 S含量 Fe含量 Cu含量 Mo含量 Ni含量 Zn含量 Se含量 Cl含量 )
    public byte                                 tasteDegree;         // 口味程度
    public byte                                 lockStatus;          // 锁定状态
    public byte                                 seedLevel;           // 解锁等级
    public byte                                 isPhotosensitive;    // 关灯不可收获
    public byte                                 isB052;              // 自动收获
    public byte                                 isB053;
    public byte                                 isB054;              // 浇水喷药
    public byte                                 isB055;              // 浇水喷药
    public byte                                 isB056;              // 浇水喷药
    public byte                                 isB057;              // 浇水喷药
    public byte                                 GrowthStage;         // 栽种后阶段
    public short                                  Weight_1;            // 原始重量
    /// <summary>
    /// Eight signed bounds, so each must fit -128 to 127 degrees.
    /// </summary>
    public sbyte                                Temperature_1;       // 最小适温值
    public sbyte                                Temperature_2;       // 最大适温值
    public sbyte                                Temperature_3;       // 极差温度有害
    public sbyte                                Temperature_4;       // 最优温度最小值
    public sbyte                                Temperature_5;       // 最优温度最大值
    public sbyte                                Temperature_6;       // 保护区温度最小值
    public sbyte                                Temperature_7;       // 保护区温度最大值
    public sbyte                                Temperature_8;
    /// <summary>
    /// Four text colours; nothing in this class ties each one to a particular temperature band.
    /// </summary>
    public Color                                TextTemperatureColor_1;   // 字体颜色
    public Color                                TextTemperatureColor_2;
    public Color                                TextTemperatureColor_3;
    public Color                                TextTemperatureColor_4;
    public int                                  m_Fractal_Bud_Index;          // plant sprite ids (no loader column)
    public int                                  m_Fractal_Main_Mid_Index;
    public int                                  m_cSpritePlantSubIDMid;
    public int                                  m_Fractal_Main_Com_Index;
    public int                                  m_Fractal_Sub_Com_Index;
    public int                                  m_Fractal_Acc_Com_Index;
    public long                                 m_Upgrade_CostDiamond0;       // 0: the upgrade costs HIGH (see the Upgrade_CostHIGH fields)
    /// <summary>
    /// Diamond costs for the later upgrade steps, kept as separate fields like the step 0 cost
    /// above.
    /// </summary>
    public long                                 m_Upgrade_CostDiamond1;
    public long                                 m_Upgrade_CostDiamond2;
    public long                                 m_Upgrade_CostDiamond3;
    public long                                 m_Upgrade_CostDiamond4;

    // ------------------------------------------------------------------------
    public long Get_Price_Per_Gram_With_Grade( eHaveStatus nStatus, long nPrice )
    {
        // Example: Have_Star3 becomes grade 3, and a price of 10 becomes 35. Have, and any status
        // not listed, prices as grade 0, which leaves the price unchanged.
        switch ( nStatus )
        {
            case eHaveStatus.Have_Star1:
                {
                    return Get_Price_Per_Gram_With_Grade( 1, nPrice );
                }
            case eHaveStatus.Have_Star2:
                {
                    return Get_Price_Per_Gram_With_Grade( 2, nPrice );
                }
            case eHaveStatus.Have_Star3:
                {
                    return Get_Price_Per_Gram_With_Grade( 3, nPrice );
                }
            case eHaveStatus.Have_Star4:
                {
                    return Get_Price_Per_Gram_With_Grade( 4, nPrice );
                }
            case eHaveStatus.Have_Star5:
                {
                    return Get_Price_Per_Gram_With_Grade( 5, nPrice );
                }
            case eHaveStatus.Have:
            default:
                {
                    return Get_Price_Per_Gram_With_Grade( 0, nPrice );
                }
        }
    }

    // ------------------------------------------------------------------------
    public long Get_Price_Per_Gram_With_Grade( int nGrade, long nPrice )
    {
        // Grades 1 to 5 multiply by 1.5, 2.5, 3.5, 5 and 8. Grade 0 and any other value return the
        // price unchanged. The product is computed in float and truncated toward zero, so 7 at
        // grade 1 gives 10.5 and then 10. Prices above 2^24 are rounded to float precision before
        // the cast.
        switch ( nGrade )
        {
            case 0:
                {
                }
            break;
            case 1:
                {
                    nPrice = (long)(nPrice * 1.5f);
                }
            break;
            case 2:
                {
                    nPrice = (long)(nPrice * 2.5f);
                }
            break;
            case 3:
                {
                    nPrice = (long)(nPrice * 3.5f);
                }
            break;
            case 4:
                {
                    nPrice = (long)(nPrice * 5.0f);
                }
            break;
            case 5:
                {
                    nPrice = (long)(nPrice * 8.0f);
                }
            break;
        }

        return nPrice;
    }

    // ------------------------------------------------------------------------
    public ushort Get_Weight_With_Grade( eHaveStatus nStatus, ushort nWeight )
    {
        // Same status-to-grade mapping as the price method, with Have and unlisted statuses
        // treated as grade 0.
        switch ( nStatus )
        {
            case eHaveStatus.Have_Star1:
                {
                    return Get_Weight_With_Grade( 1, nWeight );
                }
            case eHaveStatus.Have_Star2:
                {
                    return Get_Weight_With_Grade( 2, nWeight );
                }
            case eHaveStatus.Have_Star3:
                {
                    return Get_Weight_With_Grade( 3, nWeight );
                }
            case eHaveStatus.Have_Star4:
                {
                    return Get_Weight_With_Grade( 4, nWeight );
                }
            case eHaveStatus.Have_Star5:
                {
                    return Get_Weight_With_Grade( 5, nWeight );
                }
            case eHaveStatus.Have:
            default:
                {
                    return Get_Weight_With_Grade( 0, nWeight );
                }
        }
    }

    // ------------------------------------------------------------------------
    public ushort Get_Weight_With_Grade( int nGrade, ushort nWeight )
    {
        // Grades 1 to 5 multiply by 1.1, 1.2, 1.3, 1.5 and 1.7, and the result is truncated back
        // to ushort; a weight of 100 at grade 4 gives 150. Grade 0 and any other value return the
        // weight unchanged.
        switch ( nGrade )
        {
            case 0:
                {
                }
            break;
            case 1:
                {
                    nWeight = (ushort)( nWeight * 1.1f );
                }
            break;
            case 2:
                {
                    nWeight = (ushort)( nWeight * 1.2f );
                }
            break;
            case 3:
                {
                    nWeight = (ushort)( nWeight * 1.3f );
                }
            break;
            case 4:
                {
                    nWeight = (ushort)( nWeight * 1.5f );
                }
            break;
            case 5:
                {
                    nWeight = (ushort)( nWeight * 1.7f );
                }
            break;
        }

        return nWeight;
    }
    // ------------------------------------------------------------------------
    public string GetLocalizationKey_Name( int nID )
    {
        // Pads to at least three digits: 7 gives "SeedName_007", and 1234 stays four digits.
        return string.Format( "SeedName_{0:D3}", nID ); ; 
    }

    public float Get_THC_Rate( int nGrade )
    {
        // Grade 0 to 4 selects THC_1 to THC_5 and grade 5 selects tHCMaxValue, so grade 0 here is
        // a real level value and not "no bonus" as in the price method. Any other grade returns 0.
        switch ( nGrade )
        {
            case 0:
                {
                    return THC_1;
                }
            case 1:
                {
                    return THC_2;
                }
            case 2:
                {
                    return THC_3;
                }
            case 3:
                {
                    return THC_4;
                }
            case 4:
                {
                    return THC_5;
                }
            case 5:
                {
                    return tHCMaxValue;
                }
            default:
                {
                    return 0;
                }
        }
    }

    public float Get_CBD_Rate( int nGrade )
    {
        // Same mapping as Get_THC_Rate: grades 0 to 4 select CBD_1 to CBD_5, grade 5 selects
        // cBDMaxValue, and any other grade returns 0.
        switch ( nGrade )
        {
            case 0:
                {
                    return CBD_1;
                }
            case 1:
                {
                    return CBD_2;
                }
            case 2:
                {
                    return CBD_3;
                }
            case 3:
                {
                    return CBD_4;
                }
            case 4:
                {
                    return CBD_5;
                }
            case 5:
                {
                    return cBDMaxValue;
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
