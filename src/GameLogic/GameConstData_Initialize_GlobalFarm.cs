using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class GameConstData_Initialize_GlobalFarm : MonoBehaviour
	{
		/// <summary>
		/// Parameters come in groups of nine, one value per farm from A to I, in the same order in
		/// each group. If two columns are swapped in the file, the farms' values swap without any
		/// error.
		/// </summary>
		public void Set_Info( ref List< GameConstData_GlobalFarm > a_List,
							  int a_Index,
						      byte a_Build_AccomplishCount,
						      long a_Build_CostValue,
						      int a_Build_CostValue_Increase_Rate_By_UpgradeStep,
						      ushort a_Build_Limit_AccomplishCount_FarmA,

							  ushort a_Build_Limit_AccomplishCount_FarmB,
						      ushort a_Build_Limit_AccomplishCount_FarmC,
						      ushort a_Build_Limit_AccomplishCount_FarmD,
						      ushort a_Build_Limit_AccomplishCount_FarmE,
						      ushort a_Build_Limit_AccomplishCount_FarmF,
						      ushort a_Build_Limit_AccomplishCount_FarmG,
						      ushort a_Build_Limit_AccomplishCount_FarmH,
						      ushort a_Build_Limit_AccomplishCount_FarmI,

						      long a_Build_CostValue_FarmA,
						      long a_Build_CostValue_FarmB,
						      long a_Build_CostValue_FarmC,
						      long a_Build_CostValue_FarmD,
						      long a_Build_CostValue_FarmE,
						      long a_Build_CostValue_FarmF,
						      long a_Build_CostValue_FarmG,
						      long a_Build_CostValue_FarmH,
						      long a_Build_CostValue_FarmI,

						      float a_Continuousfarming_Failure_Decrease_Value_FarmA,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmB,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmC,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmD,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmE,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmF,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmG,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmH,
						      float a_Continuousfarming_Failure_Decrease_Value_FarmI,

							  int a_LaborCost_Ref_Base,
						      int a_StaminaCost_Base
							)
		{
			// Column 0 picks the slot. A repeated index lets the later row win, and an index
			// outside the list throws ArgumentOutOfRangeException.
			GameConstData_GlobalFarm tmp_Const = a_List[ a_Index ];

			// Columns 1 to 3 are stored unchanged. Column 1 has already passed a byte cast, so 256
			// arrives as 0.
			tmp_Const.m_bLevelUp_Max = a_Build_AccomplishCount;
			tmp_Const.m_lCost = a_Build_CostValue;
			tmp_Const.m_nPower = a_Build_CostValue_Increase_Rate_By_UpgradeStep;

			// Each per-farm array must be long enough for the index of FarmI, otherwise the write
			// throws IndexOutOfRangeException.
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmA ] = a_Build_Limit_AccomplishCount_FarmA;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmB ] = a_Build_Limit_AccomplishCount_FarmB;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmC ] = a_Build_Limit_AccomplishCount_FarmC;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmD ] = a_Build_Limit_AccomplishCount_FarmD;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmE ] = a_Build_Limit_AccomplishCount_FarmE;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmF ] = a_Build_Limit_AccomplishCount_FarmF;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmG ] = a_Build_Limit_AccomplishCount_FarmG;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmH ] = a_Build_Limit_AccomplishCount_FarmH;
			tmp_Const.sProduction_LeafDemand[ ( int )eGameFarmType.FarmI ] = a_Build_Limit_AccomplishCount_FarmI;

			// The cost type is fixed to Money for every farm; no column of the file feeds it.
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmA ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmB ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmC ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmD ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmE ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmF ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmG ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmH ] = eGameCostType.Money;
			tmp_Const.m_cCost_Type[ ( int )eGameFarmType.FarmI ] = eGameCostType.Money;

			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmA ] = a_Build_CostValue_FarmA;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmB ] = a_Build_CostValue_FarmB;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmC ] = a_Build_CostValue_FarmC;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmD ] = a_Build_CostValue_FarmD;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmE ] = a_Build_CostValue_FarmE;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmF ] = a_Build_CostValue_FarmF;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmG ] = a_Build_CostValue_FarmG;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmH ] = a_Build_CostValue_FarmH;
			tmp_Const.m_lCost_Money[ ( int )eGameFarmType.FarmI ] = a_Build_CostValue_FarmI;

			// The floats are stored as parsed, with no clamping.
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmA ] = a_Continuousfarming_Failure_Decrease_Value_FarmA;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmB ] = a_Continuousfarming_Failure_Decrease_Value_FarmB;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmC ] = a_Continuousfarming_Failure_Decrease_Value_FarmC;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmD ] = a_Continuousfarming_Failure_Decrease_Value_FarmD;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmE ] = a_Continuousfarming_Failure_Decrease_Value_FarmE;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmF ] = a_Continuousfarming_Failure_Decrease_Value_FarmF;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmG ] = a_Continuousfarming_Failure_Decrease_Value_FarmG;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmH ] = a_Continuousfarming_Failure_Decrease_Value_FarmH;
			tmp_Const.sProduction_ProductionRef[ ( int )eGameFarmType.FarmI ] = a_Continuousfarming_Failure_Decrease_Value_FarmI;

			// Column 31 is copied unchanged.
			tmp_Const.m_nCost_Addtional = a_LaborCost_Ref_Base;

			// Column 32 becomes slot 0 and is kept as read, without the rounding applied to the
			// other slots.
			tmp_Const.sSecurity_Growth_Rate[ 0 ] = a_StaminaCost_Base;
			// Slots 1 to 8 scale slot 0 by 1.2 to 1.9 in steps of 0.1 and truncate toward zero. A
			// base of 37 gives 44 for slot 1 (from 44.4) and 70 for slot 8 (from 70.3). A base of
			// -37 gives -44 for slot 1.
			tmp_Const.sSecurity_Growth_Rate[ 1 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.2f );
			tmp_Const.sSecurity_Growth_Rate[ 2 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.3f );
			tmp_Const.sSecurity_Growth_Rate[ 3 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.4f );
			tmp_Const.sSecurity_Growth_Rate[ 4 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.5f );
			tmp_Const.sSecurity_Growth_Rate[ 5 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.6f );
			tmp_Const.sSecurity_Growth_Rate[ 6 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.7f );
			tmp_Const.sSecurity_Growth_Rate[ 7 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.8f );
			tmp_Const.sSecurity_Growth_Rate[ 8 ] = ( int )( tmp_Const.sSecurity_Growth_Rate[ 0 ] * 1.9f );
		
			// Each scaled slot is then rounded to a multiple of 5 by integer division followed by
			// multiplication. For slot 1, 44 / 5 = 8, so the slot becomes 40, while 70 stays 70. A
			// negative value rounds toward zero, so -44 becomes -40.
			int whatever = 0;

			whatever = tmp_Const.sSecurity_Growth_Rate[ 1 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 1 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 2 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 2 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 3 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 3 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 4 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 4 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 5 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 5 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 6 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 6 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 7 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 7 ] = whatever * 5;
			whatever = tmp_Const.sSecurity_Growth_Rate[ 8 ] / 5;
			tmp_Const.sSecurity_Growth_Rate[ 8 ] = whatever * 5;
		}

		public void        Init_Const_GlobalFarm( ref List< GameConstData_GlobalFarm > a_List ) 
		{
			// A missing resource yields null, and reading its text on the next line throws
			// NullReferenceException.
			TextAsset tmp_txtasset = (TextAsset)Resources.Load( "c_farm" ); // 문서 이름
			string[] tmp_txtAssetLineList = tmp_txtasset.text.Split( '\r' );
			
			// The piece count is compared with 11, but the loop reads rows 1 to 9 regardless.
			// Extra rows in a longer file are therefore ignored.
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
				// A row with fewer than 33 fields throws IndexOutOfRangeException. Floats are
				// parsed with the invariant culture, so "0.5" is read correctly, while "0,5" would
				// already have been split into two columns.
				string[] tmp_string1list = tmp_txtAssetLineList[ l_idx ].Replace("\n", string.Empty).Split(','); 


				// Columns 4 to 12 pass through ushort casts that wrap above 65535, so 65536
				// arrives as 0. Columns 3, 31 and 32 are read as full ints.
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
