/*
 * Loads product constants from the "c_product" text resource by reading rows 1 to 242 and
 * converting twelve comma-separated columns for Set_Info. Set_Info writes them into the list entry
 * named by column 1. It also raises Weight to at least 1, assigns GradeLimit from the band the
 * entry's index falls in and zeroes the first 256 entries of Region_List.
 */
using UnityEngine;
using System.Collections.Generic;


namespace GameLogic
{
	public class GameConstData_Initialize_Product : MonoBehaviour
	{
		public void        Set_Info(ref string a_productName,
									ref List< GameConstData_Product > a_List,
									int a_Index,
									eGameProductCategory a_category,
									byte a_class,			
									long a_CostValue,
									eGameCostType a_costType,
									long a_costValue,
									float a_DamageRate,
									ushort a_OriginalIconIndex,
									float a_Roll_Up_Multiple,
									int a_LaborUnit_Ref,
									int a_UseStamina
								   )
		{
			GameConstData_Product tmp_Const = a_List[ a_Index ];

            tmp_Const.Name = a_productName;

            tmp_Const.Category = a_category;
			tmp_Const.ID = a_class;

			tmp_Const.LockCost = a_CostValue;

			tmp_Const.LockCostType = a_costType;
			tmp_Const.Price = a_costValue;
			tmp_Const.Grade = a_DamageRate;

            tmp_Const.Power = a_OriginalIconIndex;

			tmp_Const.Weight = a_Roll_Up_Multiple;

			tmp_Const.HP = a_LaborUnit_Ref;
			tmp_Const.RegHP = a_UseStamina;

			// A Weight below 1 from column 9, such as 0.4, is raised to 1.0, while values of 1 or
			// more are kept.
			if( 1.0f > tmp_Const.Weight )
			{
				tmp_Const.Weight = 1.0f;
			}

			// Index bands: 0–49 gives 0, 50–96 gives 1, 97–143 gives 2, 144–192 gives 3 and
			// 193–241 gives 4, so index 120 gets 2. An index of 242 or more leaves GradeLimit
			// unchanged.
			if( a_Index <= 49 )
			{
				tmp_Const.GradeLimit = 0;
			}
			else if( a_Index <= 96 )
			{
				tmp_Const.GradeLimit = 1;
			}
			else if( a_Index <= 143 )
			{
				tmp_Const.GradeLimit = 2;
			}
			else if( a_Index <= 192 )
			{
				tmp_Const.GradeLimit = 3;
			}
			else if( a_Index < 242 )
			{
				tmp_Const.GradeLimit = 4;
			}

			// Region_List must hold at least 256 entries, or this throws IndexOutOfRangeException.
			// It is cleared again on every load.
			for( int l_AC = 0; l_AC < 256; l_AC++ )
			{
				tmp_Const.Region_List[ l_AC ] = 0;
			}
			
		}
		
		public void        Init_Const_Products( ref List< GameConstData_Product > a_List ) 
		{
			TextAsset tmp_txtasset = (TextAsset)Resources.Load( "c_product" ); // 문서 이름
			string[] tmp_txtAssetLineList = tmp_txtasset.text.Split( '\r' );
			
			if( tmp_txtAssetLineList.Length != 244 )
			{
				// 데이터 파일 행 숫자 다름 오류 출력
				
				if( StaticDataSingleton.m_GameMasterMode == true )
				{
				}
			}
			
			// idx = 0 은 버림
			for( int l_idx = 1; l_idx < 243; l_idx++ )
			{
				// A row with fewer than 12 fields throws IndexOutOfRangeException, and a
				// non-numeric field throws FormatException.
				string[] tmp_string1list = tmp_txtAssetLineList[ l_idx ].Replace("\n", string.Empty).Split(','); 
				
				Set_Info( ref tmp_string1list[0],
						  ref a_List,	
						     System.Convert.ToInt32( tmp_string1list[ 1] ),
						     ( eGameProductCategory ) System.Convert.ToInt32( tmp_string1list[ 2] ),
						     ( byte ) System.Convert.ToInt32( tmp_string1list[ 3] ),
							 System.Convert.ToInt64( tmp_string1list[ 4] ),
						     ( eGameCostType )System.Convert.ToInt32( tmp_string1list[ 5] ),
						     System.Convert.ToInt64( tmp_string1list[ 6] ),
						     System.Convert.ToSingle( tmp_string1list[ 7], System.Globalization.CultureInfo.InvariantCulture ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 8] ),
						     System.Convert.ToSingle( tmp_string1list[ 9], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToInt32( tmp_string1list[ 10] ),
							 System.Convert.ToInt32( tmp_string1list[ 11] )
						   );
			}
		}
		
		// Use this for initialization
		void       Start()
		{
		
		}
		
		// Update is called once per frame
		void       Update()
		{
		
		}
	}
}
