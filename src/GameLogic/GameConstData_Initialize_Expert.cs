/*
 * Loads expert constants from the "c_expert_ab" text resource into a caller-owned list.
 * Init_Const_Experts cuts the text at '\r', drops the '\n' left by CRLF endings, reads rows 1 to
 * 10 as comma-separated fields and converts fourteen columns. Set_Info then stores those values in
 * the entry named by column 1. The list must already contain every entry the file indexes.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class GameConstData_Initialize_Expert : MonoBehaviour
	{
		public void        Set_Info(ref string a_Name,
									ref List< GameConstData_Expert > a_List,
									     int a_Index,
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
									     ushort a_Landmark_ReqLevel
									   )
		{
			// The slot comes from column 1. A later row with the same index overwrites the earlier
			// one, and an index beyond the list throws ArgumentOutOfRangeException.
			GameConstData_Expert tmp_Const = a_List[ a_Index ];
			
			tmp_Const.m_Spritename                       = a_Name;
			tmp_Const.m_lPrice                  = a_CostValue;
			tmp_Const.m_bEnabled      = a_Build_AccomplishCount;
			tmp_Const.m_cCostType             = a_Build_CostType;
			tmp_Const.m_lUnitType            = a_Build_CostValue;
			tmp_Const.m_fDrawRate = a_Build_CostValue_Increase_Rate_By_UpgradeStep;
			tmp_Const.m_wEXPERT_STAT_Productivity = a_MyCategory_Build_Limit_AccomplishCount;
			tmp_Const.m_wEXPERT_STAT_Popularity = a_Pacemaker_Build_Min_CategoryLevel;
			tmp_Const.m_wEXPERT_STAT_Attraction              = a_LaborCost_Ref;
			tmp_Const.m_wEXPERT_STAT_workmanship             = a_HappyPoint_Max;
			tmp_Const.m_wEXPERT_STAT_Hemp      = a_Resource_Cost_Initial;
			tmp_Const.m_wEXPERT_STAT_Salesmanship = a_Resource_Cost_Increase_By_Time;
			tmp_Const.m_wEXPERT_STAT_Leadership          = a_Landmark_ReqLevel;
		}
		
		public void        Init_Const_Experts( ref List< GameConstData_Expert > a_List ) 
		{
			TextAsset tmp_txtasset = (TextAsset)Resources.Load( "c_expert_ab" ); // 문서 이름
			string[] tmp_txtAssetLineList = tmp_txtasset.text.Split( '\r' );
			
			// The loop reads rows 1 to 10 whatever the piece count. A file with fewer than 11
			// pieces throws IndexOutOfRangeException there, and any rows beyond 10 are ignored.
			if( tmp_txtAssetLineList.Length != 12 )
			{
				// 데이터 파일 행 숫자 다름 오류 출력

				if( StaticDataSingleton.m_GameMasterMode == true )
				{
				}
			}
			
			// idx = 0 은 버림
			for( int l_idx = 1; l_idx < 11; l_idx++ )
			{
				// Each row needs at least 14 comma fields. The byte and ushort casts wrap without
				// error, so 256 becomes 0 as a byte.
				string[] tmp_string1list = tmp_txtAssetLineList[ l_idx ].Replace("\n", string.Empty).Split(','); 
				
				Set_Info( ref tmp_string1list[0],
						  ref a_List,	
						     System.Convert.ToInt32( tmp_string1list[ 1] ),
						     System.Convert.ToInt64( tmp_string1list[ 2] ),
						     ( byte )System.Convert.ToInt32( tmp_string1list[ 3] ),
						     ( eGameCostType )System.Convert.ToInt32( tmp_string1list[ 4] ),
						     System.Convert.ToInt64( tmp_string1list[ 5] ),
						     System.Convert.ToSingle( tmp_string1list[ 6], System.Globalization.CultureInfo.InvariantCulture ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 7] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 8] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 9] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[10] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[11] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[12] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[13] )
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
