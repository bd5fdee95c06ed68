/*
 * Plain data row for one room prop type. It holds the costs to buy, unlock, remove and upgrade the
 * prop, its capacities as generator, water tank, storage room, waste handler and CO2 purifier, and
 * the manager level needed for each of ten upgrade steps. It has no methods and every field is
 * public. Nothing in the class links a field to a Category, so the code that reads a row decides
 * which capacities matter for that category.
 */
using UnityEngine;
using System;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Props
{
    public eGameRoomPropsType            Category;                    // 部件类型 
    public byte                          ID;                          // 部件ID
    public string                        IconSprite;                  // 部件界面！
    /// <summary>
    /// Stored as a byte flag rather than a bool, like AllPlayerUse and the region flags elsewhere
    /// in these tables.
    /// </summary>
    public byte                          GradeLimit;                  // 是否限定品相
    public long                          LockCost;                    // 购买消耗
    public long                          UnlockCost;                  // 解锁消耗
    public long                          DestoryCost;                 // 拆除返还
    /// <summary>
    /// A flat amount for each level; nothing here scales it by the level reached.
    /// </summary>
    public long                          UpgradeCost;                 // 每级升级消耗
    public float                         Condition;                   // 部件当前状态
    public byte                          AllPlayerUse;                // 允许玩家进入使用
    public float                         PS_Wee_Yield;                // 垃圾袋 每次处理垃圾吨数
    public byte                          EL_Volume;                   // 发电机上限
    public int                           Water_Volume;                // 蓄水池最大值
    public int                           NP_CO2;                      // 空气净化容量
    /// <summary>
    /// NP_Speed_R gives the hourly removal as a percentage and NP_Speed gives it as an absolute
    /// amount; this class does not choose between them.
    /// </summary>
    public float                         NP_CastTime;                 // 净化时间[小时]
    public float                         NP_Speed_R;                  // 每小时清除CO2百分比
    public int                           NP_Max;                      // 每轮最多清除碳量
    public int                           ST_Volume;                   // 贮存室容量
    public int                           NP_Speed;                    // 每小时清除CO2值
    /// <summary>
    /// Ten separate fields rather than an array, so code that needs the level for upgrade n must
    /// map n to the field by name. Master_Lv_0 belongs to the first upgrade.
    /// </summary>
    public byte                          Master_Lv_0;                 // 升级1的管理员等级
    public byte                          Master_Lv_1;                 // 升级2的管理员等级
    public byte                          Master_Lv_2;                 // 升级3的管理员等级
    public byte                          Master_Lv_3;                 // 升级4的管理员等级
    public byte                          Master_Lv_4;                 // 升级5的管理员等级
    public byte                          Master_Lv_5;                 // 升级6的管理员等级
    public byte                          Master_Lv_6;                 // 升级7的管理员等级
    public byte                          Master_Lv_7;                 // 升级8的管理员等级
    public byte                          Master_Lv_8;                 // 升级9的管理员等级
    public byte                          Master_Lv_9;                 // 升级10的管理员等级  
    public byte                          Type;                        // 道具类型
    public byte                          Master_Lv_Choose;            // 选择时管理员等级

}
//------------------------------------------------------------------------------
}
