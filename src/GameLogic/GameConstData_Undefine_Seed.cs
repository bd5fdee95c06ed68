/*
 * Plain data row pairing a seed ID with a type byte and a grade. It has no methods, so what the
 * values mean depends on the code that reads them.
 */
using UnityEngine;
using System;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Undefine_Seed
{
    public ushort                               ID;         //  编号
    public byte                                 Type;       //  类型
    public int                                  WeedGrade;  //  品相
}
//------------------------------------------------------------------------------
}
