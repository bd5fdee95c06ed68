/*
 * Loads the global lab table from the "c_lab" text resource into a caller-owned list, nine data
 * rows of 33 comma-separated columns each. Init_Const_GlobalLab converts the columns in order, and
 * Set_Info stores them in the entry chosen by column 0. Per-lab values go into four arrays indexed
 * by eGameLabType for labs A to I, and each lab's cost type is set to Money rather than read. The
 * last column seeds ssecurity_Growth_Rate, from which slots 1 to 8 are derived. Nothing is
 * allocated here, so entries and arrays must exist beforehand.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class GameConstData_Initialize_GlobalLab : MonoBehaviour
	{

		/// <summary>
		/// Columns 4 to 12, 13 to 21 and 22 to 30 each hold one value per lab from A to I, in that
		/// order. Nothing checks which lab a column was meant for.
		/// </summary>
		public void        Set_Info( ref List< GameConstData_GlobalLab > a_List,
									 int a_Index,
						             byte a_Build_AccomplishCount,
						             long a_Build_CostValue,
						             int a_Build_CostValue_IncreaseValue_By_UpgradeStep,
						             ushort a_Build_LimitLevel_LabA,

									 ushort a_Build_LimitLevel_LabB,
						             ushort a_Build_LimitLevel_LabC,
						             ushort a_Build_LimitLevel_LabD,
						             ushort a_Build_LimitLevel_LabE,
						             ushort a_Build_LimitLevel_LabF,
						             ushort a_Build_LimitLevel_LabG,
						             ushort a_Build_LimitLevel_LabH,
						             ushort a_Build_LimitLevel_LabI,

						             long a_Build_CostValue_LabA,
						             long a_Build_CostValue_LabB,
						             long a_Build_CostValue_LabC,
						             long a_Build_CostValue_LabD,
						             long a_Build_CostValue_LabE,
						             long a_Build_CostValue_LabF,
						             long a_Build_CostValue_LabG,
						             long a_Build_CostValue_LabH,
						             long a_Build_CostValue_LabI,

						             float a_FlavorPointIncreaseValue_LabA,
						             float a_FlavorPointIncreaseValue_LabB,
						             float a_FlavorPointIncreaseValue_LabC,
						             float a_FlavorPointIncreaseValue_LabD,
						             float a_FlavorPointIncreaseValue_LabE,
						             float a_FlavorPointIncreaseValue_LabF,
						             float a_FlavorPointIncreaseValue_LabG,
						             float a_FlavorPointIncreaseValue_LabH,
						             float a_FlavorPointIncreaseValue_LabI,

									 int a_LaborCost_Ref_Base,
									 int a_StaminaCost_Base
						           )
		{
			// Column 0 selects the entry. A duplicate index lets the later row overwrite the
			// earlier one, and an index past the end of the list throws
			// ArgumentOutOfRangeException.
			GameConstData_GlobalLab tmp_Const = a_List[ a_Index ];

			// Column 1 has passed a byte cast, so 300 arrives as 44. Column 3 is stored in
			// m_nWisdom unchanged.
			tmp_Const.m_bLevelUp_Max = a_Build_AccomplishCount;
			tmp_Const.m_lCost = a_Build_CostValue;
			tmp_Const.m_nWisdom = a_Build_CostValue_IncreaseValue_By_UpgradeStep;

			// Every per-lab array must reach the index of LabI, or the write throws
			// IndexOutOfRangeException.
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabA ] = a_Build_LimitLevel_LabA;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabB ] = a_Build_LimitLevel_LabB;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabC ] = a_Build_LimitLevel_LabC;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabD ] = a_Build_LimitLevel_LabD;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabE ] = a_Build_LimitLevel_LabE;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabF ] = a_Build_LimitLevel_LabF;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabG ] = a_Build_LimitLevel_LabG;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabH ] = a_Build_LimitLevel_LabH;
			tmp_Const.sPower_Maintenance[ ( int )eGameLabType.LabI ] = a_Build_LimitLevel_LabI;

			// Every lab's cost type is set to Money here rather than taken from the file.
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabA ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabB ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabC ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabD ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabE ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabF ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabG ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabH ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameLabType.LabI ] = eGameCostType.Money;

			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabA ] = a_Build_CostValue_LabA;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabB ] = a_Build_CostValue_LabB;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabC ] = a_Build_CostValue_LabC;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabD ] = a_Build_CostValue_LabD;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabE ] = a_Build_CostValue_LabE;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabF ] = a_Build_CostValue_LabF;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabG ] = a_Build_CostValue_LabG;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabH ] = a_Build_CostValue_LabH;
			tmp_Const.m_lCost_Money[ ( int )eGameLabType.LabI ] = a_Build_CostValue_LabI;
			
			// These floats were parsed with the invariant culture and are stored without clamping.
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabA ] = a_FlavorPointIncreaseValue_LabA;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabB ] = a_FlavorPointIncreaseValue_LabB;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabC ] = a_FlavorPointIncreaseValue_LabC;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabD ] = a_FlavorPointIncreaseValue_LabD;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabE ] = a_FlavorPointIncreaseValue_LabE;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabF ] = a_FlavorPointIncreaseValue_LabF;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabG ] = a_FlavorPointIncreaseValue_LabG;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabH ] = a_FlavorPointIncreaseValue_LabH;
			tmp_Const.sOutput_FertilityRate[ ( int )eGameLabType.LabI ] = a_FlavorPointIncreaseValue_LabI;


			// Column 31 is copied unchanged.
			tmp_Const.m_nCost_Addtional = a_LaborCost_Ref_Base;

			// Column 32 fills slot 0 as read and is not rounded like the slots after it.
			tmp_Const.ssecurity_Growth_Rate[ 0 ] = a_StaminaCost_Base;
			// Each later slot is slot 0 times a factor from 1.2 to 1.9, truncated toward zero. A
			// base of 23 gives 27 for slot 1 (from 27.6) and 43 for slot 8 (from 43.7).
			tmp_Const.ssecurity_Growth_Rate[ 1 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.2f );
			tmp_Const.ssecurity_Growth_Rate[ 2 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.3f );
			tmp_Const.ssecurity_Growth_Rate[ 3 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.4f );
			tmp_Const.ssecurity_Growth_Rate[ 4 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.5f );
			tmp_Const.ssecurity_Growth_Rate[ 5 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.6f );
			tmp_Const.ssecurity_Growth_Rate[ 6 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.7f );
			tmp_Const.ssecurity_Growth_Rate[ 7 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.8f );
			tmp_Const.ssecurity_Growth_Rate[ 8 ] = ( int )( tmp_Const.ssecurity_Growth_Rate[ 0 ] * 1.9f );
		
			// Integer division and multiplication by 5 round each scaled slot down to a multiple
			// of 5, so 27 becomes 25 and 43 becomes 40. A value that is already a multiple, such
			// as 30, is unchanged.
			int whatever = 0;

			whatever = tmp_Const.ssecurity_Growth_Rate[ 1 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 1 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 2 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 2 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 3 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 3 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 4 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 4 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 5 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 5 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 6 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 6 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 7 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 7 ] = whatever * 5;
			whatever = tmp_Const.ssecurity_Growth_Rate[ 8 ] / 5;
			tmp_Const.ssecurity_Growth_Rate[ 8 ] = whatever * 5;
		}

		public void        Init_Const_GlobalLab( ref List< GameConstData_GlobalLab > a_List ) 
		{
			// When the resource is absent this is null, and the following line throws
			// NullReferenceException.
			TextAsset tmp_txtasset = (TextAsset)Resources.Load( "c_lab" ); // 문서 이름
			string[] tmp_txtAssetLineList = tmp_txtasset.text.Split( '\r' );
			
			// The count of 11 is only compared here. The loop below always reads rows 1 to 9, so
			// extra rows are ignored and too few rows throw IndexOutOfRangeException.
			if( tmp_txtAssetLineList.Length != 11 )
			{
				// 데이터 파일 행 숫자 다름 오류 출력
				
				if( StaticDataSingleton.m_GameMasterMode == true )
				{
				}
			}
			
			// idx = 0 은 버림
			for( int l_idx = 1; l_idx < 10; l_idx++ )
			{
				// Each row needs 33 fields. The ushort columns 4 to 12 wrap above 65535, and a
				// non-numeric field throws FormatException, which ends the load.
				string[] tmp_string1list = tmp_txtAssetLineList[ l_idx ].Replace("\n", string.Empty).Split(','); 
				
				
				Set_Info( ref a_List,	
						     System.Convert.ToInt32( tmp_string1list[ 0] ),
						     ( byte )System.Convert.ToInt32( tmp_string1list[ 1] ),
						     System.Convert.ToInt64( tmp_string1list[ 2] ),
						     System.Convert.ToInt32( tmp_string1list[ 3] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 4] ),

						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 5] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 6] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 7] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 8] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[ 9] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[10] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[11] ),
						     ( ushort ) System.Convert.ToInt32( tmp_string1list[12] ),

						     System.Convert.ToInt64( tmp_string1list[13] ),
						     System.Convert.ToInt64( tmp_string1list[14] ),
						     System.Convert.ToInt64( tmp_string1list[15] ),
						     System.Convert.ToInt64( tmp_string1list[16] ),
						     System.Convert.ToInt64( tmp_string1list[17] ),
						     System.Convert.ToInt64( tmp_string1list[18] ),
						     System.Convert.ToInt64( tmp_string1list[19] ),
						     System.Convert.ToInt64( tmp_string1list[20] ),
						     System.Convert.ToInt64( tmp_string1list[21] ),

						     System.Convert.ToSingle( tmp_string1list[22], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[23], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[24], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[25], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[26], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[27], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[28], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[29], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1list[30], System.Globalization.CultureInfo.InvariantCulture ),

						     System.Convert.ToInt32( tmp_string1list[31] ),
						     System.Convert.ToInt32( tmp_string1list[32] )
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
