/*
 * Fills the CEO item entries of a caller-owned list from the "c_item_ab" text resource, loaded
 * through Resources.Load. Init_Const_CEOItems splits the text into rows at '\r' and removes the
 * '\n' that CRLF line endings leave at the start of each row. It then splits each row on commas,
 * converts sixteen columns and passes them to Set_Info. Set_Info looks up the entry whose position
 * comes from the row's second column and copies the values into its fields unchanged. Nothing here
 * adds entries, so the list must already hold one at every index the file names.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class GameConstData_Initialize_CEOItem : MonoBehaviour
	{
		public void        Set_Info(ref string a_Name,
									ref List< GameConstData_CEOItem > a_List,
									     int a_Index,
									     eGameCEOItemCategory a_Category,
									     long a_CostValue,
									     byte a_Build_AccomplishCount,
										 eGameCostType a_Build_CostType,
										 long a_Build_CostValue,
										 float a_Build_CostValue_Increase_Rate_By_UpgradeStep,
									     ushort a_MyCategory_Build_Limit_AccomplishCount,
										 ushort a_Pacemaker_Build_Min_CategoryLevel,
										 ushort a_LaborCost_Ref,
										 ushort a_HappyPoint_Max,

									     ushort a_Resource_Cost_Initial,
										 ushort a_Resource_Cost_Increase_By_Time,
										 ushort a_Resource_Cost_Max,

										 ushort a_Landmark_ReqLevel
									   )
		{
			// The slot comes from column 1 of the row, not from the row's position, so rows may
			// come in any order. A repeated index lets the later row overwrite the earlier one,
			// and an index outside the list throws ArgumentOutOfRangeException.
			GameConstData_CEOItem tmp_Const = a_List[ a_Index ];

			tmp_Const.m_Spritename                       = a_Name;
			tmp_Const.m_bCategory                   = a_Category;
			tmp_Const.m_lPrice                  = a_CostValue;
			tmp_Const.m_bEnabled      = a_Build_AccomplishCount;
			tmp_Const.m_cCostType             = a_Build_CostType;
			tmp_Const.m_lUnitType            = a_Build_CostValue;
			tmp_Const.m_fDrawRate = a_Build_CostValue_Increase_Rate_By_UpgradeStep;
			tmp_Const.m_wCEO_STAT_Productivity = a_MyCategory_Build_Limit_AccomplishCount;
			tmp_Const.m_wCEO_STAT_Popularity = a_Pacemaker_Build_Min_CategoryLevel;
			tmp_Const.m_wCEO_STAT_Attraction              = a_LaborCost_Ref;
			tmp_Const.m_wCEO_STAT_workmanship             = a_HappyPoint_Max;

			tmp_Const.m_wCEO_STAT_Hemp      = a_Resource_Cost_Initial;
			tmp_Const.m_wCEO_STAT_Salesmanship = a_Resource_Cost_Increase_By_Time;
			tmp_Const.m_wCEO_STAT_Leadership          = a_Resource_Cost_Max;

			tmp_Const.m_wCEO_HeartGeneration          = a_Landmark_ReqLevel;
		}

		public void        Init_Const_CEOItems( ref List< GameConstData_CEOItem > a_List ) 
		{
			// Resources.Load returns null for a missing resource, so the text read on the next
			// line would then throw NullReferenceException. A resource of another type makes this
			// cast throw InvalidCastException.
			TextAsset tmp_txtasset = (TextAsset)Resources.Load( "c_item_ab" ); // 문서 이름
			string[] tmp_txtAssetLineList = tmp_txtasset.text.Split( '\r' );
			
			if( tmp_txtAssetLineList.Length != 38 )
			{
				// 데이터 파일 행 숫자 다름 오류 출력
				
				if( StaticDataSingleton.m_GameMasterMode == true )
				{
				}
			}
			
			// idx = 0 은 버림
			for( int l_idx = 1; l_idx < 37; l_idx++ )
			{
				// Only rows 1 to 36 are read, whatever the piece count. A row with fewer than 16
				// comma fields throws IndexOutOfRangeException and a non-numeric field throws
				// FormatException. Either exception ends the whole load, and entries filled by
				// earlier rows keep their new values.
				string[] tmp_string1list = tmp_txtAssetLineList[ l_idx ].Replace("\n", string.Empty).Split(','); 
				
				// The byte and ushort casts wrap silently in the default unchecked context, e.g.
				// 300 as byte becomes 44 and 70000 as ushort becomes 4464. ToSingle parses with
				// the invariant culture's decimal separator.
				Set_Info( ref tmp_string1list[0],
						  ref a_List,	
						     System.Convert.ToInt32( tmp_string1list[ 1] ),
							 ( eGameCEOItemCategory ) System.Convert.ToInt32( tmp_string1list[ 2] ),
							 System.Convert.ToInt64( tmp_string1list[ 3] ),
						     ( byte )System.Convert.ToInt32( tmp_string1list[ 4] ),
							 ( eGameCostType )System.Convert.ToInt32( tmp_string1list[ 5] ),
							 System.Convert.ToInt64( tmp_string1list[ 6] ),
							 System.Convert.ToSingle( tmp_string1list[ 7], System.Globalization.CultureInfo.InvariantCulture ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 8] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 9] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[10] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[11] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[12] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[13] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[14] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[15] )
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
