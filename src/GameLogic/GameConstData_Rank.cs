/*
 * Plain data row for one rank tier. It holds room unlock thresholds and rewards, indices and
 * values for cash, diamond, weight and experience rewards, and limits on how much cash and how
 * many diamonds may be advanced or kept. It has no methods; every field is public and filled by
 * whatever reads the rank table.
 */
using UnityEngine;
using System;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Rank
{
    /// <summary>
    /// ulong thresholds, so they cannot go negative and allow very large room totals.
    /// </summary>
    public ulong                       Bonus_BaseUnlock_Room_Total;
    public ulong                       Bonus_BaseUnlock_Room_Exact;
    public byte                        Type;
    public byte                        Reward_BaseUnlock_Room;
    public byte                        Reward_Index_Cash;
    public byte                        Reward_Index_Diamond;
    public byte                        Reward_Index_Weight;
    public byte                        Reward_Value_Level;
    public byte                        Reward_Value_Weight;
    public float                       Reward_Value_Cash;
    public float                       Reward_Value_Diamond;
    public float                       Reward_Value_ExP;
    public float                       Reward_Value_Weight_Up;
    public long                        Reward_Advance_Cash_Max; // 预支现金的[ 绝对值 ]最大数量
    public long                        Reward_Base_Cash_Max;    // 现金保留的[ 绝对值 ]最大数量
    /// <summary>
    /// A multiplier, unlike the _Max fields beside it, which are absolute amounts; the diamond pair
    /// below works the same way.
    /// </summary>
    public float                       Reward_Advance_Cash;     // 预支的升值倍数
    public long                        Reward_Advance_Diamond_Max; // 预支钻石的[ 绝对值 ]最大数量
    public long                        Reward_Base_Diamond_Max;    // 钻石保留的[ 绝对值 ]最大数量
    public long                        Reward_Total_Diamond_Max;
    public float                       Reward_Advance_Diamond; // 预支的钻石升值倍数 
}
//------------------------------------------------------------------------------
}
