/*
 * Holds one product's table row (name, category, grade limit, lock cost, price, weight, power, HP)
 * and builds localization keys and a sprite name from an ID passed in by the caller, not from the
 * ID field. Region_List works as a zero-terminated list of region bytes. Add_Region writes into
 * the first zero slot, and Get_RegionNum counts entries up to the first zero.
 */
using UnityEngine;

namespace GameLogic
{
//------------------------------------------------------------------------------
public class GameConstData_Product
{
    public string                      Name;
    public byte                        ID;
    public eGameProductCategory        Category;
    public byte                        GradeLimit;
    public long                        LockCost;
    public eGameCostType               LockCostType;
    public float                       Grade;
    public long                        Price; // dollar per gram
    public float                       Weight = 1.0f;
    public ushort                      Power = 0;
    public int                         HP;
    public int                         RegHP;
    /// <summary>
    /// Fixed 256 slots where a zero byte ends the used part, so region 0 can never be stored as an
    /// entry.
    /// </summary>
    public byte[]                      Region_List = new byte[ 256 ];

    public string GetLocalizationKey_Name( int nID )
    {
        return string.Format( "Product_{0}", nID );
    }
        
    public string GetLocalizationKey_Desc( int nID )
    {
        return string.Format( "Product_{0}_desc", nID ); 
    }
    
    public string GetLocalizationKey_Name_EN( int nID )
    {
        return string.Format( "Product_{0}_en", nID );
    }
        
    public string GetSpriteName( int nID )
    {
        // The D4 format pads to at least four digits: 7 gives "0007", while 12345 stays "12345".
        return string.Format( "{0:D4}", nID ); ; 
    }

    public void Add_Region( int region )
    {
        // Fills the first empty slot only; when all 256 slots are taken the call changes nothing.
        // The byte cast keeps the low 8 bits, so 300 is stored as 44.
        for ( int ni = 0; ni < 256; ++ni )
        {
            if ( 0 == Region_List[ ni ] )
            {
                Region_List[ ni ] = (byte)region;
                break;
            }
        }
    }

    public int Get_RegionNum()
    {
        int nRet = 0;

        // Stops at the first zero, so any entries after a zero gap are not counted; a full list
        // returns 256.
        for ( int ni = 0; ni < 256; ++ni )
        {
            if ( 0 == Region_List[ ni ] )
            {
                break;
            }
            nRet++;
        }

        return nRet;
    }
}
}
