/*
 * Plain data row for one task: a condition type with the value checked against it, and a reward
 * type with its amounts. It has no methods; all fields are public.
 */
using UnityEngine;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Task
{
    public eGameConditionCheckType       Condition_Type;    
    public long                          Condition_Value; // 根据type 来确定类型
    public long                          Reward_Num;      // 根据type 来确定类型
    public long                          Reward_Num2;     // 根据type 来确定类型
    public eGameCostType                 Reward_Type;
    public long                          Reward_Value;
}
//------------------------------------------------------------------------------
}
