/*
 * Fills client definitions in a caller-owned list from the "cr_client" text resource. After the
 * CRLF '\n' is removed, each row is split at '|' into five sections: a comma list of base fields,
 * then comma lists for wanted gifts, given gifts, gift elements and gift level requirements.
 * Set_Target stores the entry chosen by the row's index in m_client, and Set_Info and the per-slot
 * setters all write through that shared field, so Set_Target must run first for each row. The four
 * gift lists are unpacked into five 20-slot arrays, which are reused and reset for every row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// Unity component whose only state is the client currently being filled.
	/// </summary>
	public class GameConstData_Initialize_Client : MonoBehaviour
	{
		/// <summary>
		/// Set by Set_Target and written through by Set_Info and by the gift loop of
		/// Init_Const_Clients. It keeps the last target between calls, so a Set_Info call without a
		/// fresh Set_Target writes into the previously targeted client.
		/// </summary>
		private GameConstData_Client       m_client;

		public void        Set_Target( int a_idx, ref List< GameConstData_Client > a_Clients )
		{
			// An index outside the list throws ArgumentOutOfRangeException before anything is
			// written.
			m_client = a_Clients[ a_idx ];
		}

		/// <summary>
		/// Writes into the client chosen by the last Set_Target call. The only check it applies is
		/// the cap on m_bEventGiftRate at the end.
		/// </summary>
		public void        Set_Info( ref string a_name, 
									 int a_idx,
						             byte a_targetUnitIndex, 
						             byte a_job, 
						             eGameClientGenderType a_genderType, 
						             eGameClientJobType a_jobType, 
						             byte a_minAge, 
						             ushort a_term, 
									 byte a_appearProb,
									 eGameClient_UsePurposeType a_clientResearchCategory,
						             eGameClientPreference_SmokingType a_smokingFlag, 
						             byte a_verySlowSmoking, 
						             byte a_slowSmoking, 
						             eGameClientWeedType a_weedtype1, 
						             eGameClientPreference_Flavor a_flavor,
						             eGameClientPreference_Effect a_weedEffect,
						             int a_buyFineCount,
						             int a_buyGoodCount,
						             byte a_buyBestRate,
						             int a_minGram,
						             int a_maxGram,
						             float a_FineFlavorReq,
						             float a_GoodFlavorReq,
						             float a_BestFlavorReq, 
						             byte a_FineEffectReq,
						             byte a_GoodEffectReq,
						             byte a_BestEffectReq,
						             float a_Fine_BurningValue,
						             float a_Good_BurningValue,
						             float a_Best_BurningValue,
						             float a_FineComaOkPer,
						             float a_GoodComaOkPer,
						             byte a_CloggingRate,
						             float a_WeedPreferenceIncrease_Level1,
						             float a_WeedPreferenceIncrease_Level2,
						             float a_WeedPreferenceIncrease_Level3,
						             byte a_LowPackingTolerance
									 )
		{
			// The parameters arrive in the order of base-section columns 0 and 2 to 36, and each
			// is copied unchanged into one field of the selected client.
			m_client.m_ConstID = a_name;

			m_client.m_bActiveClient = a_targetUnitIndex;
			
			m_client.m_bIllustration = a_job;
			m_client.m_cSex = a_genderType;
			m_client.m_eWork = a_jobType;
			m_client.m_bAge = a_minAge;
			m_client.m_wClientWeeklyPrice = a_term;
			m_client.m_bClientUsePurpose = a_appearProb;
			m_client.m_eUsePurposeType = a_clientResearchCategory;
			m_client.m_eSmokingType = a_smokingFlag;
			m_client.m_bTasteTobaco = a_verySlowSmoking;
			m_client.m_bTasteWeed = a_slowSmoking;
			m_client.m_eTaste = a_flavor;
			m_client.m_eUseEffect = a_weedEffect;
			m_client.m_nLevel_Limit = a_buyFineCount;
			m_client.m_nLevel_Max = a_buyGoodCount;
			m_client.m_nBuying = a_minGram;
			m_client.m_nSpeed = a_maxGram;

			m_client.m_eTypeWeed = a_weedtype1;
			m_client.m_bActionType = a_buyBestRate;

			m_client.m_fValueBuying = a_FineFlavorReq;
			m_client.m_fValueSpeed = a_GoodFlavorReq;
			m_client.m_fLeadership = a_BestFlavorReq; 

			m_client.m_bEventGiftRate = a_FineEffectReq;
			m_client.m_bParam_01 = a_GoodEffectReq;
			m_client.m_bParam_02 = a_BestEffectReq;

			m_client.m_fAdvertisement = a_Fine_BurningValue;
			m_client.m_fSalesRegions = a_Good_BurningValue;
			m_client.m_fExpectedCustomers = a_Best_BurningValue;

			m_client.m_fParam_01 = a_FineComaOkPer;
			m_client.m_fParam_02 = a_GoodComaOkPer;
			
			m_client.m_bContactTypoe = a_CloggingRate;
			
			m_client.m_fParam_03 = a_WeedPreferenceIncrease_Level1;
			m_client.m_fParam_04 = a_WeedPreferenceIncrease_Level2;
			m_client.m_fParam_05 = a_WeedPreferenceIncrease_Level3;
			
			m_client.m_bParam_03 = a_LowPackingTolerance;

			// Caps the value taken from base column 24 at 19, so 25 is kept as 19, while values
			// from 0 to 19 pass unchanged.
			if( 19 < m_client.m_bEventGiftRate )
			{
				m_client.m_bEventGiftRate = 19;
			}
		}

		public void        Init_Const_Clients( ref List< GameConstData_Client > a_Clients ) 
		{
			// If the resource is missing this yields null, and reading its text on the next line
			// throws NullReferenceException.
			TextAsset tmp_txtasset = (TextAsset)Resources.Load( "cr_client" ); // 문서 이름
			string[] tmp_txtAssetLineList = tmp_txtasset.text.Split( '\r' );
			
			if( tmp_txtAssetLineList.Length != 60 )
			{
				// 데이터 파일 행 숫자 다름 오류 출력
				
				if( StaticDataSingleton.m_GameMasterMode == true )
				{
				}
			}

			// These arrays are allocated once and reused for every row. The reset loop further
			// down clears them per row, so a short gift list cannot inherit the previous client's
			// values.
			int[] tmp_tableRoot_GiftCount = new int[ 20 ];
			byte[] tmp_tableRoot_GiftMaintain = new byte[ 20 ];
			byte[] tmp_tableRoot_GiftValue = new byte[ 20 ];
			byte[] tmp_tableRoot_GiftElementValue = new byte[ 20 ];
			int[] tmp_tableRoot_GiftLevelRequirement = new int[ 20 ];
			
			// Reads rows 1 to 58, so 58 clients are filled. A file with fewer than 59 pieces
			// throws IndexOutOfRangeException here.
			for( int l_idx = 1; l_idx < 59; l_idx++ )
			{
				string tmp_string = tmp_txtAssetLineList[ l_idx ];

				// All five '|' sections are indexed below, so a row with fewer than four '|'
				// separators throws IndexOutOfRangeException.
				string[] tmp_stringlistOfBase = tmp_string.Replace("\n", string.Empty).Split('|'); // '|' 로 대분리
				
				// base
				string[] tmp_string1listOfBase = tmp_stringlistOfBase[ 0 ].Split(','); 
				// Column 1 chooses which entry this row fills, so rows may come in any order. A
				// repeated index lets the later row overwrite the earlier one.
				int tmp_idx = System.Convert.ToInt32( tmp_string1listOfBase[ 1 ] );

				Set_Target( tmp_idx, ref a_Clients );
				Set_Info( ref tmp_string1listOfBase[0],
						     tmp_idx,
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 2] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 3] ),
						     ( eGameClientGenderType )System.Convert.ToInt32( tmp_string1listOfBase[ 4] ),
						     ( eGameClientJobType )System.Convert.ToInt32( tmp_string1listOfBase[ 5] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 6] ),
						     ( ushort )System.Convert.ToInt32( tmp_string1listOfBase[ 7] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 8] ),
						     ( eGameClient_UsePurposeType )System.Convert.ToInt32( tmp_string1listOfBase[ 9] ),
						     ( eGameClientPreference_SmokingType )System.Convert.ToInt32( tmp_string1listOfBase[ 10] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 11] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 12] ),
						     ( eGameClientWeedType )System.Convert.ToInt32( tmp_string1listOfBase[ 13] ),
						     ( eGameClientPreference_Flavor )System.Convert.ToInt32( tmp_string1listOfBase[ 14] ),
						     ( eGameClientPreference_Effect )System.Convert.ToInt32( tmp_string1listOfBase[ 15] ),
						     System.Convert.ToInt32( tmp_string1listOfBase[ 16] ),
						     System.Convert.ToInt32( tmp_string1listOfBase[ 17] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 18] ),
						     System.Convert.ToInt32( tmp_string1listOfBase[ 19] ),
						     System.Convert.ToInt32( tmp_string1listOfBase[ 20] ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 21], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 22], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 23], System.Globalization.CultureInfo.InvariantCulture ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 24] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 25] ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 26] ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 27], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 28], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 29], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 30], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 31], System.Globalization.CultureInfo.InvariantCulture ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 32] ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 33], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 34], System.Globalization.CultureInfo.InvariantCulture ),
						     System.Convert.ToSingle( tmp_string1listOfBase[ 35], System.Globalization.CultureInfo.InvariantCulture ),
						     ( byte )System.Convert.ToInt32( tmp_string1listOfBase[ 36] )
					       );

				// wanted gift
				string[] tmp_string1listOfValue = tmp_stringlistOfBase[ 1 ].Replace("\"", string.Empty).Split(','); // 숫자
				
				// given gift
				string[] tmp_string1listOfGen = tmp_stringlistOfBase[ 2 ].Replace("\"", string.Empty).Split(','); // 숫자

				// giftElement
				string[] tmp_string1listOfGiftElement = tmp_stringlistOfBase[ 3 ].Replace("\"", string.Empty).Split(','); // 숫자

				// gift 요구 레벨
				string[] tmp_string1listOfGiftGen = tmp_stringlistOfBase[ 4 ].Replace("\"", string.Empty).Split(','); // 숫자

				if( tmp_string1listOfValue.Length == 0 ||
				    tmp_string1listOfGen.Length == 0 ||
				    tmp_string1listOfGiftElement.Length == 0 ||
					tmp_string1listOfGiftGen.Length == 0 )
				{
					if( StaticDataSingleton.m_GameMasterMode == true )
					{
					}
				}

				// A section of 22 pieces yields exactly 20 values, because the copy loops below
				// skip its first and last piece.
				if( tmp_string1listOfValue.Length != 22 )
				{
					if( StaticDataSingleton.m_GameMasterMode == true )
					{
					}
				}

				if( tmp_string1listOfGen.Length != 22 )
				{
					if( StaticDataSingleton.m_GameMasterMode == true )
					{
					}
				}

				if( tmp_string1listOfGiftElement.Length != 22 )
				{
					if( StaticDataSingleton.m_GameMasterMode == true )
					{
					}
				}

				if( tmp_string1listOfGiftGen.Length != 22 )
				{
					if( StaticDataSingleton.m_GameMasterMode == true )
					{
					}
				}

				// Per-slot defaults: a count of 2 and 0 for everything else. These remain in any
				// slot that a section leaves unfilled.
				for( int l_GlIdx = 0; l_GlIdx < 20; l_GlIdx++ )
				{
					tmp_tableRoot_GiftCount[ l_GlIdx ] = 2;
					tmp_tableRoot_GiftMaintain[ l_GlIdx ] = 0;
					tmp_tableRoot_GiftValue[ l_GlIdx ] = 0;
					tmp_tableRoot_GiftElementValue[ l_GlIdx ] = 0;
					tmp_tableRoot_GiftLevelRequirement[ l_GlIdx ] = 0;
				}

				// Pieces 1 to Length-2 go to slots 0 to Length-3, so for "a,5,7,...,z" slot 0 gets
				// 5 and slot 1 gets 7. More than 22 pieces writes past slot 19 and throws
				// IndexOutOfRangeException. The byte cast wraps values even though the array holds
				// ints, so 300 is stored as 44.
				for( int l_value = 1; l_value < tmp_string1listOfValue.Length - 1; l_value++ )
				{
					tmp_tableRoot_GiftCount[ l_value - 1 ] = ( byte )System.Convert.ToInt32( tmp_string1listOfValue[ l_value ] );
				}

				// Follows the same shift from piece to slot, and values above 255 wrap when stored
				// in the byte array.
				for( int l_gen = 1; l_gen < tmp_string1listOfGen.Length - 1; l_gen++ )
				{
					tmp_tableRoot_GiftMaintain[ l_gen - 1 ] = ( byte )System.Convert.ToInt32( tmp_string1listOfGen[ l_gen ] );
				}
				
				// Each element piece is "0" for no gift, or "T" for a ticket with a fixed amount
				// of 1. Otherwise it has the form "Code:Number", with one of the letter codes
				// below and an amount.
				for( int l_ElemIdx = 1; l_ElemIdx < tmp_string1listOfGiftElement.Length - 1; l_ElemIdx++ )
				{
					if( "0" == tmp_string1listOfGiftElement[ l_ElemIdx ] )
					{
						tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = 0;
						tmp_tableRoot_GiftElementValue[ l_ElemIdx - 1 ] = 0;
					}
					else if( "T" == tmp_string1listOfGiftElement[ l_ElemIdx ] )
					{
						tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Ticket;
						tmp_tableRoot_GiftElementValue[ l_ElemIdx - 1 ] = 1;
					}
					else
					{
						// For example, "J:12" splits into "J" and "12", giving a Jewel gift with
						// an amount of 12.
						string[] tmp_ElemIdx = tmp_string1listOfGiftElement[ l_ElemIdx ].Split(':');
						
						if( tmp_ElemIdx.Length != 2 )
						{
							// 데이터 오류 출력
							
							if( StaticDataSingleton.m_GameMasterMode == true )
							{
							}
							
							// This break ends the element loop for the rest of the row, so this
							// slot and every later slot keep their reset values of 0.
							break;
						}
						
						// Codes are compared exactly and case-sensitively, so "j" or " J" falls
						// through to the final else branch.
						if( "S0" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Seed_0;
						else if( "S1" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Seed_1;
						else if( "S2" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Seed_2;
						else if( "S3" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Seed_3;
						else if( "S4" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Seed_4;
						else if( "S5" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Seed_5;
						else if( "J" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Jewel;
						else if( "L" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Light;
						else if( "P" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Pot;
						else if( "F" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Fertilizer;
						else if( "C" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Chair;
						else if( "D" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Door;
						else if( "M" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Music;
						else if( "V" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Ventilator;
						else if( "N" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Nutrition;
						else if( "A" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Safe;
						else if( "X" == tmp_ElemIdx[ 0 ] ) tmp_tableRoot_GiftValue[ l_ElemIdx - 1 ] = ( byte )eGameClientGiftType.Diamond;
						else
						{
							// 하드 코딩 오류 출력
							
							if( StaticDataSingleton.m_GameMasterMode == true )
							{
							}
							
							// An unknown code also ends element parsing for the row. This slot's
							// type was never set, so it stays 0.
							break;
						}
						
						// A non-numeric amount such as "J:x" throws FormatException, which ends
						// the whole load and not just this row.
						int tmpCorrectElementIdx = System.Convert.ToInt32( tmp_ElemIdx[ 1 ] );
						
						// The byte store below keeps only the low eight bits, so 260 is stored as
						// 4 and -1 as 255.
						if( 255 < tmpCorrectElementIdx )
						{
							if( StaticDataSingleton.m_GameMasterMode == true )
							{
								// byte scope 이상의 값
							}
						}
						
						// scope 으로 제한
						tmp_tableRoot_GiftElementValue[ l_ElemIdx - 1 ] = ( byte )tmpCorrectElementIdx;
					}

				}

				// Compares each slot's amount with a bound for its gift type: 180 for any seed, 35
				// for Jewel, 20 for Fertilizer and Chair, and 10 for Light, Pot, Door and
				// Nutrition. The remaining bounds are 8 for Music, 4 for Ventilator and 3 for
				// Safe, each reached at or above the bound. Ticket has no bound.
				for( int l_GlIdx = 0; l_GlIdx < 20; l_GlIdx++ )
				{
					bool tmpLargeValue = false;
					int tmpCorrectValue = ( int )tmp_tableRoot_GiftElementValue[ l_GlIdx ];

					switch( ( eGameClientGiftType )tmp_tableRoot_GiftValue[ l_GlIdx ] )
					{
					case eGameClientGiftType.Seed_0:
					case eGameClientGiftType.Seed_1:
					case eGameClientGiftType.Seed_2:
					case eGameClientGiftType.Seed_3:
					case eGameClientGiftType.Seed_4:
					case eGameClientGiftType.Seed_5:
						if( 180 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Jewel:
						if( 35 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Light:
						if( 10 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Pot:
						if( 10 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Fertilizer:
						if( 20 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Chair:
						if( 20 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Door:
						if( 10 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Music:
						if( 8 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Ventilator:
						if( 4 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Ticket: // 예외
						break;

					case eGameClientGiftType.Nutrition:
						if( 10 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					case eGameClientGiftType.Safe:
						if( 3 <= tmpCorrectValue ) tmpLargeValue = true;
						break;

					// Diamond alone uses a strict comparison, so an amount of 100 passes and only
					// 101 or more is flagged.
					case eGameClientGiftType.Diamond:
						if( 100 < tmpCorrectValue ) tmpLargeValue = true;
						break;
					}
				
					if( tmpLargeValue == true )
					{
						if( StaticDataSingleton.m_GameMasterMode == true )
						{
							// 이런 규격의 값들은 없어야 합니다.
						}
					}
				}

				// Level requirements use the same shift from piece to slot and the same byte wrap
				// as the count lists, although the array holds ints.
				for( int l_gen = 1; l_gen < tmp_string1listOfGiftGen.Length - 1; l_gen++ )
				{
					tmp_tableRoot_GiftLevelRequirement[ l_gen - 1 ] = ( byte )System.Convert.ToInt32( tmp_string1listOfGiftGen[ l_gen ] );
				}
				
				// All 20 slots go to the client, including slots still at their reset defaults.
				// SetGift receives the type, amount and level requirement of the same slot.
				for( int l_gen = 0; l_gen < 20; l_gen++ )
				{
					m_client.SetBuy_Maximum_Value( l_gen, tmp_tableRoot_GiftCount[ l_gen ] );

					m_client.SetQuality_Value( l_gen, tmp_tableRoot_GiftMaintain[ l_gen ] );

					m_client.SetGift( l_gen, 
									  ( eGameClientGiftType )tmp_tableRoot_GiftValue[ l_gen ], 
						              tmp_tableRoot_GiftElementValue[ l_gen ],
									  tmp_tableRoot_GiftLevelRequirement[ l_gen ]
									);
				}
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
