/*
 * Runs one round of a wheel-of-prizes event. Setup_Rotary prices the spin from the player's rank
 * and rolls eight prize slots, the player accepts or declines, the wheel spins and a tap stops it,
 * and the slot it lands on is paid out. Progress is a state machine held in m_eMode. ChangeMode
 * performs each state's entry actions, while Update (taps, back key), the Yes/No handlers and the
 * two Notify_OnRotary callbacks decide when to move on. The slot arrays are filled by
 * Setup_Rotary, drawn by Set_Prize and read back by Notify_OnRotary_RotateStop into the
 * destination fields that End applies.
 */
using UnityEngine;
using System;
using System.Text;

namespace GameLogic
{
	public class UI_Event_Rotary : MonoBehaviour 
	{
		// data
		private GameLogicData_LoadSave	cs_GameData;	// GameObject
		/// <summary>
		/// Both managers are fetched from m_GAMELOGIC in Awake. cs_GameData supplies rank, records,
		/// money and tickets, and cs_GameOnOff handles music, sound effects, message boxes and
		/// applying money or prizes.
		/// </summary>
		private GameOnOffManager		cs_GameOnOff;
		
		public	GameObject	m_GAMELOGIC;
		
		/// <summary>
		/// Its EventWorldManager runs the wheel itself: starting the rotation, shooting, the good
		/// or bad result display, and ending the event.
		/// </summary>
		public	GameObject	m_EVENTWORLD;
		
		//--------------------------------------
		public	GameObject	m_CaptionBar_Label;
		public	GameObject	m_Parody_Label;
		
		public	GameObject	m_GamePrize_Label;
		public	GameObject	m_GameDesc_Label;	
		
		//--------------------------------------
		public	GameObject	m_Tab_The_Screen_Label; // 화면을 눌러라
		
		/// <summary>
		/// Show the cost type icon and the red amount of the spin cost, both written by
		/// Set_SpendMoney.
		/// </summary>
		public	GameObject	m_SpendMoneyType_Sprite;
		public	GameObject	m_SpendMoneyValue_Label;
		
		/// <summary>
		/// Background sprites of the eight slots, where _1 to _8 match array indices 0 to 7. Each
		/// needs a TweenColor, played on the winning slot and rewound in Start mode, and a UISprite
		/// whose color Start mode restores.
		/// </summary>
		public	GameObject	m_Prize_BG_1;
		public	GameObject	m_Prize_BG_2;
		public	GameObject	m_Prize_BG_3;
		public	GameObject	m_Prize_BG_4;
		public	GameObject	m_Prize_BG_5;
		public	GameObject	m_Prize_BG_6;
		public	GameObject	m_Prize_BG_7;
		public	GameObject	m_Prize_BG_8;
		
		/// <summary>
		/// Per-slot prize icon and value text, filled by Set_Prize for the same index.
		/// </summary>
		public	GameObject	m_Prize_TypeSprite_1;
		public	GameObject	m_Prize_TypeSprite_2;
		public	GameObject	m_Prize_TypeSprite_3;
		public	GameObject	m_Prize_TypeSprite_4;
		public	GameObject	m_Prize_TypeSprite_5;
		public	GameObject	m_Prize_TypeSprite_6;
		public	GameObject	m_Prize_TypeSprite_7;
		public	GameObject	m_Prize_TypeSprite_8;
		
		public	GameObject	m_Prize_ValueLabel_1;
		public	GameObject	m_Prize_ValueLabel_2;
		public	GameObject	m_Prize_ValueLabel_3;
		public	GameObject	m_Prize_ValueLabel_4;
		public	GameObject	m_Prize_ValueLabel_5;
		public	GameObject	m_Prize_ValueLabel_6;
		public	GameObject	m_Prize_ValueLabel_7;
		public	GameObject	m_Prize_ValueLabel_8;
		
		/// <summary>
		/// Tap prompt, shown only in InGame_ShootReady.
		/// </summary>
		public	GameObject	m_Tab_The_Screen;
		
		/// <summary>
		/// Accept/decline prompt, shown in Start mode and hidden once the spin is paid for.
		/// </summary>
		public	GameObject	m_Question;
		public	GameObject	m_YesBtn;
		public	GameObject	m_NoBtn;
		
		/// <summary>
		/// Tap prompt shown in Result mode; a tap then moves the round to End.
		/// </summary>
		public	GameObject	m_Result_Tab_The_Screen;
		
		
		private string	m_MonetarySymbol; // 통화 기호
		
		/// <summary>
		/// Scratch buffer shared by Set_SpendMoney and Set_Prize. Each use clears it with Length =
		/// 0 before appending.
		/// </summary>
		StringBuilder	m_temp_str			= new StringBuilder();
		
		
		//-------------------------------------------
		public GameObject	m_Rotary_UI_Root;
		
		//-------------------------------------------
		private enum eGameEvent_Rotary_UIMode
		{
			None = 0,
			
			Start,
			
			InGame_Begin,			// 로타리 플레이 시작
			InGame_ShootReady,	// 화살 준비 !!
			InGame_ShootAfter,	// 화살 발사 !! 로타리 정지 !!
			
			
			Result,
			
			End,
		}
		
		/// <summary>
		/// Current state. The flow is Start (question), then InGame_Begin (after payment),
		/// InGame_ShootReady (wheel at top speed), InGame_ShootAfter (tap), Result (wheel stopped)
		/// and End (tap). Declining, or the back key in Start, jumps straight to End.
		/// </summary>
		private eGameEvent_Rotary_UIMode	m_eMode;
		
		
		//--------------------------------------
		private eGameCostType	m_eSpend_CostType;
		/// <summary>
		/// Spin price in money. Setup_Rotary sets it, and OnClick_Yes checks it against the balance
		/// and charges it.
		/// </summary>
		private long			m_lSpend_Cost;
			
		/// <summary>
		/// Upper bound on a Diamond slot's rolled value. It is applied before the South Africa
		/// doubling, so that casino can show up to 50.
		/// </summary>
		private long			m_lMaxPrize = 25;
		/// <summary>
		/// Slot contents for indices 0..7. None marks a slot not yet rolled, and Setup_Rotary
		/// relies on this to skip the No_Prize slots.
		/// </summary>
		private eGamePrizeType	[] m_arr_ePrizeType		= new eGamePrizeType[8];
		private long			[] m_arr_lPrizeValue	= new long[8];
		
		
		/// <summary>
		/// The slot the wheel stopped on. Notify_OnRotary_RotateStop copies it in, and Result and
		/// End use it.
		/// </summary>
		private eGamePrizeType	m_eDest_PrizeType;
		private long			m_lDest_PrizeValue;
		
		
		//--------------------------------------
		Color	m_Color_BGOn = new Color(1.0f, 1.0f, 1.0f, 1.0f); // 불투명
		/// <summary>
		/// Tint for the root widget. It is fully opaque normally and drops to 0.7 alpha while the
		/// wheel spins, from InGame_Begin until InGame_ShootAfter.
		/// </summary>
		Color	m_Color_BGOff = new Color(1.0f, 1.0f, 1.0f, 0.7f); // 반투명
		
		
		//--------------------------------------
		Color	m_Color_PrizeBG;
		
		
		
		//---------------------------------------------------
		private void OnDisable()
		{
			if( StaticDataSingleton.eUseAssetBundleMode == true )
			{
			}

			// Runs on every disable of this component.
			GameCommonStruct.Manage_Memory();
		}

		//----------------------------------------------
		public void Set_SpendMoney(eGameCostType eCostType, long lValue)
		{
			//---------------------
			GameCommonStruct.SetSprite_COSTTYPE(eCostType, ref m_SpendMoneyType_Sprite);

			
			//---------------------
			m_temp_str.Length = 0;

			// 붉은색 글씨
			m_temp_str.Append("[ff0000]");
			// The cost becomes an NGUI color-tagged string with group separators; for example,
			// 12345 becomes [ff0000]12,345[-] in an en-US culture, since the separator follows the
			// current culture.
			m_temp_str.Append(string.Format("{0:n0}", lValue));
			m_temp_str.Append("[-]");
			
			m_SpendMoneyValue_Label.GetComponent<UILabel>().text = m_temp_str.ToString();
		}
		
		//--------------------------------------
		public void Set_Prize(int iPrizeIndex, eGamePrizeType ePrizeType, long lPrizeValue)
		{
			// Draws one slot. The index picks the sprite and label pair (0..7 map to _1.._8), and
			// SetSprite_PRIZETYPE sets the icon. The text color depends on the prize type, and
			// negative Money, HIGH and Diamond amounts switch to red.
			GameObject	cs_TargetSprite	= null;
			GameObject	cs_TargetLabel	= null;
			
			switch( iPrizeIndex )
			{
				case 0:
					cs_TargetSprite	= m_Prize_TypeSprite_1;

					cs_TargetLabel	= m_Prize_ValueLabel_1;
					break;
				
				case 1:
					cs_TargetSprite	= m_Prize_TypeSprite_2;

					cs_TargetLabel	= m_Prize_ValueLabel_2;
					break;
				
				case 2:
					cs_TargetSprite	= m_Prize_TypeSprite_3;

					cs_TargetLabel	= m_Prize_ValueLabel_3;
					break;
				
				case 3:
					cs_TargetSprite	= m_Prize_TypeSprite_4;

					cs_TargetLabel	= m_Prize_ValueLabel_4;
					break;
				
				case 4:
					cs_TargetSprite	= m_Prize_TypeSprite_5;

					cs_TargetLabel	= m_Prize_ValueLabel_5;
					break;
				
				case 5:
					cs_TargetSprite	= m_Prize_TypeSprite_6;

					cs_TargetLabel	= m_Prize_ValueLabel_6;
					break;
				
				case 6:
					cs_TargetSprite	= m_Prize_TypeSprite_7;

					cs_TargetLabel	= m_Prize_ValueLabel_7;
					break;
				
				case 7:
					cs_TargetSprite	= m_Prize_TypeSprite_8;

					cs_TargetLabel	= m_Prize_ValueLabel_8;
					break;
			}
			
			GameCommonStruct.SetSprite_PRIZETYPE(ePrizeType, ref cs_TargetSprite);	
			
			switch( ePrizeType )
			{
				case eGamePrizeType.Money:
				{
					m_temp_str.Length = 0;
					
					if( 0 <= lPrizeValue )
					{
						m_temp_str.Append("[00ff00]");
						// Only non-negative Money values carry the dollar suffix; for example,
						// 1500 shows as 1,500 $ in green.
						m_temp_str.Append(string.Format("{0:n0} $", lPrizeValue));
						m_temp_str.Append("[-]"); // 초록색 돈
					}
					else
					{
						m_temp_str.Append("[ff0000]");
						m_temp_str.Append(string.Format("{0:n0}", lPrizeValue));
						m_temp_str.Append("[-]"); // 붉은색 돈
					}
					
					cs_TargetLabel.GetComponent<UILabel>().text = m_temp_str.ToString();
				}
				break;
				
				case eGamePrizeType.HIGH:
				{
					m_temp_str.Length = 0;
					
					if( 0 <= lPrizeValue )
					{				
						m_temp_str.Append("[ff7f00]");
						m_temp_str.Append(string.Format("{0:n0}", lPrizeValue));
						m_temp_str.Append("[-]"); // 주황색 돈
					}
					else
					{
						m_temp_str.Append("[ff0000]");
						m_temp_str.Append(string.Format("{0:n0}", lPrizeValue));
						m_temp_str.Append("[-]"); // 붉은색 돈
					}
					
					cs_TargetLabel.GetComponent<UILabel>().text = m_temp_str.ToString();
				}
				break;
				
				case eGamePrizeType.Diamond:
				{
					m_temp_str.Length = 0;
					
					if( 0 <= lPrizeValue )
					{
						m_temp_str.Append("[00ffff]");
						m_temp_str.Append(string.Format("{0:n0}", lPrizeValue));
						m_temp_str.Append("[-]"); // 청록색 숫자
					}
					else
					{
						m_temp_str.Append("[ff0000]");
						m_temp_str.Append(string.Format("{0:n0}", lPrizeValue));
						m_temp_str.Append("[-]"); // 붉은색 숫자
					}
					
					cs_TargetLabel.GetComponent<UILabel>().text = m_temp_str.ToString();
				}
				break;
				
				case eGamePrizeType.TICKET_zoltar:
				{
					m_temp_str.Length = 0;
					
					// 노란색 숫자
					m_temp_str.Append("[ffff00]");
					// Tickets show as a count such as x 1 and stay yellow whatever the sign.
					m_temp_str.Append(string.Format("x {0:n0}", lPrizeValue));
					m_temp_str.Append("[-]");
					
					cs_TargetLabel.GetComponent<UILabel>().text = m_temp_str.ToString();
				}
				break;
				
				default:
					// Every other type, including None and No_Prize, shows a dash.
					cs_TargetLabel.GetComponent<UILabel>().text = "-";
					break;
			}
		}

		
		//-------------------------------------------------------------------
		public eGamePrizeType Get_Dest_PrizeType() { return m_eDest_PrizeType; }
		/// <summary>
		/// Report the slot the wheel stopped on. After ResetData_Prize, both stay None and 0 until
		/// Notify_OnRotary_RotateStop runs.
		/// </summary>
		public long	Get_Dest_PrizeValue() { return m_lDest_PrizeValue; }
		//-------------------------------------------------------------------
		

		//--------------------------------------
		public void ResetData_Prize()
		{
			//----------------------------
			m_eSpend_CostType = eGameCostType.None;
			// Resets the cost, sets all eight slots back to None, and clears the destination.
			// Setup_Rotary depends on the None marker when rolling.
			m_lSpend_Cost = 0;
			
			
			//----------------------------
			for(int i=0 ; i < 8; ++i)
			{
				m_arr_ePrizeType[i]  = eGamePrizeType.None;
				m_arr_lPrizeValue[i] = 0;
			}
			
			//----------------------
			m_eDest_PrizeType = eGamePrizeType.None;
			m_lDest_PrizeValue = 0;
		}
		
		
		//--------------------------------------
		public void Setup_Rotary(eGameLocalGameType eCurrentLocalGame, UInt32 lPollStock)
		{
			//-----------------------------
			ChangeMode(eGameEvent_Rotary_UIMode.Start);
			
			// Builds a round: Start mode, rotary music, cleared slots, a rank-based cost, one or
			// two No_Prize slots, then a rolled prize for every other slot, and finally every slot
			// drawn.
			cs_GameOnOff.Spawn_BGM(eGameBGMType.Rotary, false);
			
			
			//-----------------------------
			ResetData_Prize();
			
			m_eSpend_CostType = eGameCostType.Money;
			
			// -------------------------------------------------
			// 확률 생성
			float	lvDefaultPer		= 5.0f; // 기본 프라이즈 확률
			float	lvDefaultPer_Add	= lvDefaultPer * 2;
			
			long 	lPrize_Diamond_DefValue 		= 0;
			long 	lPrize_HIGH_DefValue 			= 0;
			long	lPrize_TICKET_zoltar_DefValue	= 0;
			
			//-------------------
			// 계급하고 관계 있음.
			int 	uiLocalRank = (int)cs_GameData.m_S_Rank;
			long	uiCostAbilityPoint = 0; // 비용 상승치
			
			// Rank is treated as 1-based here, so rank 1 reads element 0 of the rank table.
			GameConstData_Rank	cs_RankData = GameConstData.dul.m_Const_lstRank[uiLocalRank - 1];
			
			m_lSpend_Cost		= cs_RankData.Reward_Advance_Cash_Max;
			
			// Cost = Reward_Advance_Cash_Max + k * Reward_Base_Cash_Max, with k uniform in 0..9
			// because the int Range excludes 10. For example, 1000 and 200 with k = 3 give 1600.
			switch( UnityEngine.Random.Range(0, 10) )
			{
				case 0: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 0); break;
				case 1: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 1); break;
				case 2: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 2); break;
				case 3: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 3); break;
				case 4: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 4); break;
				case 5: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 5); break;
				case 6: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 6); break;
				case 7: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 7); break;
				case 8: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 8); break;
				case 9: uiCostAbilityPoint += (cs_RankData.Reward_Base_Cash_Max * 9); break;
			}
			
			m_lSpend_Cost += uiCostAbilityPoint;
			
			
			// Reward_Value_Cash from the rank table replaces the 5 percent default as the ticket
			// chance. The doubled copy is used for players holding no tickets.
			lvDefaultPer = cs_RankData.Reward_Value_Cash;
			lvDefaultPer_Add = lvDefaultPer * 2;
			
			lPrize_Diamond_DefValue			= cs_RankData.Reward_Advance_Diamond_Max;
			lPrize_HIGH_DefValue			= cs_RankData.Reward_Base_Diamond_Max;
			lPrize_TICKET_zoltar_DefValue	= cs_RankData.Reward_Total_Diamond_Max;
			
			//----------------------
			// 비용 설정
			Set_SpendMoney(m_eSpend_CostType, m_lSpend_Cost);
			
			// -------------------
			int iRandomPrizeIndex = 0;
			
			// Two random picks, which may land on the same slot, so a round has one or two
			// No_Prize slots.
			for(int i=0 ; i < 2 ; ++i)
			{
				// 랜덤한 곳에 꽝 넣기
				iRandomPrizeIndex = UnityEngine.Random.Range(0, 8);
				
				// 세팅
				m_arr_ePrizeType[iRandomPrizeIndex] = eGamePrizeType.No_Prize;
				m_arr_lPrizeValue[iRandomPrizeIndex] = 0;
			}
			
			for(int i=0; i < 8; ++i)
			{
				if( m_arr_ePrizeType[i] != eGamePrizeType.None ) // 꽝인 곳은 그냥 넘어가기
					continue;

				
				// -------------------
				// 프라이즈 체크.
				float fVal = 0;
				long lPrizeVal = 0;
				
				// 주의할점 : 아래 예외처리에 해당 안될경우 돈이벌기로 된다.
				
				float fPrizeAbility = lvDefaultPer;
				
				//-------------------------------
				// 티켓이 없으면 확률을 2배로 한다.
				if(cs_GameData.Get_Ticket_Zoltar() <= 0)
				{
					// Ticket chance in percent: the base when 1..87 tickets are held, doubled with
					// none, and zero at 88 or more. Casino_Japan then doubles it again; for
					// example, base 5, no tickets and Japan give 20, so roughly a 20 percent
					// ticket slot.
					fPrizeAbility = lvDefaultPer_Add;
				}
				else if(cs_GameData.Get_Ticket_Zoltar() >= 88)
				{
					// 티켓이 88개 이상일때는 티켓이 나오지 않게 한다.
					fPrizeAbility = 0.0f;
				}
				
				
				//--------------------------
				if(eCurrentLocalGame == eGameLocalGameType.Casino_Japan)
				{
					fPrizeAbility *= 2.0f;
				}
				
				
				
				fVal = UnityEngine.Random.Range(0f, 100f);
				
				// Ticket slots always hold 1 and skip the Get_SimpleValue step applied to the
				// other rolled types.
				if( fVal < fPrizeAbility ) // 팡팡띠용
				{
					m_arr_ePrizeType[i] = eGamePrizeType.TICKET_zoltar;
					
					lPrizeVal = 1;
					
					m_arr_lPrizeValue[i] = lPrizeVal;
				}
				else
				{
					// A second roll splits the rest into about 30 percent Diamond (below 30), 30
					// percent HIGH (30 to 60) and 40 percent Money.
					fVal = UnityEngine.Random.Range(0f, 100f);
					
					// 다이아
					if( fVal < 30 )
					{
						m_arr_ePrizeType[i] = eGamePrizeType.Diamond;
						
						//------------
						switch( UnityEngine.Random.Range(0,8) )
						{
							// Diamond amount is 1 + Range(T/4, T*m), with T =
							// Reward_Total_Diamond_Max and m in {1,2,2,2,4,5,6,7} picked
							// uniformly. The int Range excludes its max and returns the min when
							// both are equal. For example, T = 8 and m = 4 give 3..32, which is
							// then capped to 25.
							case 0: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 1));	break;
							case 1: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 2));	break;
							case 2: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 2));	break;
							case 3: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 2));	break;
							case 4: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 4));	break;
							case 5: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 5));	break;
							case 6: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 6));	break;
							case 7: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_TICKET_zoltar_DefValue / 4), (int)(lPrize_TICKET_zoltar_DefValue * 7));	break;
						}
						
						if( lPrizeVal > m_lMaxPrize )
						{
							lPrizeVal = m_lMaxPrize;
						}
						
						if( eCurrentLocalGame == eGameLocalGameType.Casino_B_South_Africa )
						{
							lPrizeVal *= 2;
						}
						
					}
					// 하이 코인
					else if( fVal < 60 ) 
					{
						m_arr_ePrizeType[i] = eGamePrizeType.HIGH;

						//---------------
						switch( UnityEngine.Random.Range(0,8) ) // 8개의 상금에 골고루 지급한다.
						{
							// HIGH amount is 1 + Range(2H, H*m), with H = Reward_Base_Diamond_Max
							// and m in {3,7,12,20,40,70,100,120}; for example, H = 10 and m = 3
							// give 21..30. Casino_Japan multiplies the result by 20.
							case 0: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 3));		break;
							case 1: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 7));		break;
							case 2: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 12));		break;
							case 3: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 20));		break;
							case 4: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 40));		break;
							case 5: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 70));		break;
							case 6: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 100));		break;
							case 7: lPrizeVal = 1 + UnityEngine.Random.Range((int)(lPrize_HIGH_DefValue * 2), (int)(lPrize_HIGH_DefValue * 120));		break;
						}
						
						
						if( eCurrentLocalGame == eGameLocalGameType.Casino_Japan )
						{
							lPrizeVal *= 20;
						}
					}
					else
					{
						m_arr_ePrizeType[i] = eGamePrizeType.Money;
						
						// Money base is the daily profit record, or the money record when the
						// daily one is below 1000.
						long	lMaxRecord = cs_GameData.m_S_MaxRecord_Profit_Per_Day;
								
						// 그렇지만 만약 일당 최대 기록이 이상할때는 통장에 든 돈으로 임시 적용하기.
						if(lMaxRecord < 1000) 
							lMaxRecord = cs_GameData.m_S_MaxRecord_Money;
								
						long	lReserveCash = cs_GameData.Get_Money_UIValue(); // 실제 돈은 온라인 상의 가격이니까 ㅎㅎㅎ
						
						//-------------------------------
						switch( UnityEngine.Random.Range(0,10) ) // 각각 10%의 기회에 돈을 지급한다.
						{
							// Cases 0-5 pay 1-10 percent of the record, and cases 6-9 pay 1-20
							// percent of the displayed balance. Division happens first, so 12345 /
							// 100 * 3 = 369.
							case 0: lPrizeVal = lMaxRecord / 100 * 1;	break;
							case 1: lPrizeVal = lMaxRecord / 100 * 3;	break;
							case 2: lPrizeVal = lMaxRecord / 100 * 5;	break;
							case 3: lPrizeVal = lMaxRecord / 100 * 7;	break;
							case 4: lPrizeVal = lMaxRecord / 100 * 8;	break;
							case 5: lPrizeVal = lMaxRecord / 100 * 10;	break;
							//--
							case 6: lPrizeVal = lReserveCash / 100 * 10;	break;
							case 7: lPrizeVal = lReserveCash / 100 * 20;	break;
							case 8: lPrizeVal = lReserveCash / 100 * 8;	break;
							case 9: lPrizeVal = lReserveCash / 100 * 1;	break;
						}
						
						// 룰렛 비용의 절반보다 적으면 비용의 절반을 준다.
						if( m_lSpend_Cost/2 > lPrizeVal )
						{
							// With a cost of 1600, any roll under 800 becomes 800.
							lPrizeVal = m_lSpend_Cost/2;
						}
					}
					
					
					// 표시용 숫자로 단순화
					lPrizeVal = GameCommonStruct.Get_SimpleValue(lPrizeVal);
					
					// The value is stored after Get_SimpleValue, so the slot holds the simplified
					// figure both for display and for payout.
					m_arr_lPrizeValue[i] = lPrizeVal;
				}
			}
			
			// Set All
			for(int i=0; i < 8 ; ++i)
			{
				// Draw every slot, including the No_Prize ones, which show a dash.
				Set_Prize(i, m_arr_ePrizeType[i], m_arr_lPrizeValue[i]);
			}
			
		}
		
		//------------------------------------------
		public void OnClick_Yes(GameObject cs_Ret)
		{
			// Check Spend Money
			if( m_lSpend_Cost > cs_GameData.Get_Money_UIValue() )
			{
				// 지불할 GMS 가 없다.
				if( cs_GameOnOff.IsVisible_Y_MessageBox() == false ) // 현재 떠 있지 않을 때
				{
					// With too little displayed money, the round stays in Start and only an
					// insufficient-funds box is raised, and only if none is already up.
					cs_GameOnOff.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
				}
				
				// Returning leaves the mode at Start, so the player can still decline.
				return;
			}
			
			
			// 차감 !!
			cs_GameOnOff.Apply_Value_Money(0 - m_lSpend_Cost, eSpecialPayType.None);
			
			
			// 저장 하고
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
			
			
			
			// 시작
			ChangeMode(eGameEvent_Rotary_UIMode.InGame_Begin);	
		}
		
		//------------------------------------------
		public void OnClick_No(GameObject cs_Ret)
		{
			// Declining jumps to End. The destination is still None from ResetData_Prize, so End's
			// apply branch runs with None and 0.
			ChangeMode(eGameEvent_Rotary_UIMode.End);		
		}
		
		//------------------------------------------
		private void ChangeMode(eGameEvent_Rotary_UIMode eChangeMode)
		{
			//-------------------
			m_eMode = eChangeMode;
			
			//-------------------
			switch( m_eMode ) 
			{
				//--------------------------------------------
				case eGameEvent_Rotary_UIMode.Start:
				{
					// ChangeMode stores the new mode and then runs that mode's entry actions.
					// Start mode shows the question, hides both tap prompts, and rewinds and stops
					// every slot's highlight tween.
					m_Question.SetActive(true);
					m_Tab_The_Screen.SetActive(false);
					m_Result_Tab_The_Screen.SetActive(false);

					// 배경색 원상복귀
					m_Prize_BG_1.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_1.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_2.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_2.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_3.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_3.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_4.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_4.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_5.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_5.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_6.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_6.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_7.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_7.GetComponent<TweenColor>().enabled = false;
					
					m_Prize_BG_8.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_8.GetComponent<TweenColor>().enabled = false;
					
					
					
					// Restore the color captured from slot 1 in Start(), undoing the tint left by
					// the previous highlight.
					m_Prize_BG_1.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					m_Prize_BG_2.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					m_Prize_BG_3.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					m_Prize_BG_4.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					
					m_Prize_BG_5.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					m_Prize_BG_6.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					m_Prize_BG_7.GetComponent<UISprite>().color	= m_Color_PrizeBG;
					m_Prize_BG_8.GetComponent<UISprite>().color	= m_Color_PrizeBG;
				}
				break;
				
				//--------------------------------------------
				case eGameEvent_Rotary_UIMode.InGame_Begin:
				{
					// Dim the wheel and start it turning. The next step waits for
					// Notify_OnRotary_MaxRotateSpeed.
					m_Rotary_UI_Root.GetComponent<UIWidget>().color = m_Color_BGOff;
					
					
					m_Question.SetActive(false);
					
					
					m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Rotary_Begin_Rotate();
				}
				break;

				//--------------------------------------------
				case eGameEvent_Rotary_UIMode.InGame_ShootReady:
				{
					// Update accepts the shooting tap only in this mode.
					m_Tab_The_Screen.SetActive(true);
				}
				break;
				
				//--------------------------------------------
				case eGameEvent_Rotary_UIMode.InGame_ShootAfter:
				{
					// Having left ShootReady, further taps do nothing until Result.
					m_Tab_The_Screen.SetActive(false);
					
					// 회전판 진하게
					m_Rotary_UI_Root.GetComponent<UIWidget>().color	= m_Color_BGOn;
					
					
					// BGM Off
					cs_GameOnOff.Spawn_BGM(eGameBGMType.None, false);
				}
				break;
				
				//--------------------------------------------
				case eGameEvent_Rotary_UIMode.Result:
				{
					// Shows the tap-to-continue prompt. No_Prize or a negative value counts as a
					// loss and anything else as a win, which picks the world display and the
					// sound.
					m_Result_Tab_The_Screen.SetActive(true);
					
					
					// 실패 / 성공
					if(m_eDest_PrizeType == eGamePrizeType.No_Prize || 	0 > m_lDest_PrizeValue)
					{
						m_EVENTWORLD.GetComponent<EventWorldManager>().Set_Rotary_BadMode();
						cs_GameOnOff.Spawn_SoundEffect(eGameSoundEffectType.Rotary_Fail);
					}
					else
					{
						m_EVENTWORLD.GetComponent<EventWorldManager>().Set_Rotary_GoodMode();					
						cs_GameOnOff.Spawn_SoundEffect(eGameSoundEffectType.Rotary_Success);
					}
				}
				break;
				
				//-------------------------------------------
				case eGameEvent_Rotary_UIMode.End:
				{
					// Hides the prompt and ends the event in the world manager, then pays out and
					// saves unless the slot was No_Prize.
					m_Result_Tab_The_Screen.SetActive(false);
					
					
					// 이벤트 종료 -> 돌아간다.
					m_EVENTWORLD.GetComponent<EventWorldManager>().End_Event();
					
					
					// Apply Prize
					if( m_eDest_PrizeType != eGamePrizeType.No_Prize ) // 상품이 올바를 때. Spend_Cost 가 보유 돈보다 많지 않을경우에만 설정 되기 때문에 안심 한다.
					{
						cs_GameOnOff.Spawn_BGM(eGameBGMType.GameMain, false);
						
						// The prize is handed over with cost None and 0, since the spin was
						// already charged in OnClick_Yes.
						cs_GameOnOff.Apply_Value_To_GameLogic(eGameCostType.None, 0, m_eDest_PrizeType, m_lDest_PrizeValue);
						
						// 저장
						if( StaticDataSingleton.eUseAssetBundleMode == true )
						{
						}
						
						m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
					}
				}
				break;
			}
		}
		

		//--------------------------------------
		public void Notify_OnRotary_MaxRotateSpeed()
		{
			// Called when the wheel reaches top speed; it enables the shooting tap.
			ChangeMode(eGameEvent_Rotary_UIMode.InGame_ShootReady);
		}
		
		//--------------------------------------
		public void Notify_OnRotary_RotateStop(float fAngle)
		{
			//-------------------------------------
			fAngle = 360 - fAngle;
			
			
			// Mirror the angle and split the circle into eight 45 degree sectors: fAngle 100 gives
			// 260, index 5, slot _6. The index must land in 0..7, so 360 - fAngle needs to lie in
			// [0, 360).
			int iIndex = (int)(fAngle / (45));
			
			m_eDest_PrizeType	= m_arr_ePrizeType[iIndex];
			m_lDest_PrizeValue	= m_arr_lPrizeValue[iIndex];
			
			
			// 배경색 효과
			switch(iIndex)
			{
				// Play the highlight tween on the winning slot's background; Start mode rewinds it
				// next round.
				case 0:
					m_Prize_BG_1.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_1.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 1:
					m_Prize_BG_2.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_2.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 2:
					m_Prize_BG_3.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_3.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 3:
					m_Prize_BG_4.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_4.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 4:
					m_Prize_BG_5.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_5.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 5:
					m_Prize_BG_6.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_6.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 6:
					m_Prize_BG_7.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_7.GetComponent<TweenColor>().enabled = true;
					break;	
					
				case 7:
					m_Prize_BG_8.GetComponent<TweenColor>().ResetToBeginning();
					m_Prize_BG_8.GetComponent<TweenColor>().enabled = true;
					break;
			}
			
			// Result then waits for a tap in Update.
			ChangeMode(eGameEvent_Rotary_UIMode.Result);
		}
		
		
		
		//--------------------------------------
		private void Awake () 
		{
			// Cache both managers; every method that touches game data, money or sound goes
			// through them.
			cs_GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			cs_GameOnOff = m_GAMELOGIC.GetComponent<GameOnOffManager>();
		}
		
		//------------------------------------------
		private void Start () 
		{
			// Snapshot of slot 1's original color, reapplied to all eight slots each time Start
			// mode is entered.
			m_Color_PrizeBG = m_Prize_BG_1.GetComponent<UISprite>().color;
		}
			
	    
		//----------------------------------------------
		private void Update () 
		{
			//------------------------
			// 턱치/클릭
			if( m_eMode == eGameEvent_Rotary_UIMode.InGame_ShootReady )
			{
				// A new first touch or a left mouse press fires the shot and leaves ShootReady in
				// the same frame, which allows only one shot per spin.
				if( (Input.touchCount >= 1 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0) == true )
				{
					m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Rotary_Begin_Shoot();				

					ChangeMode(eGameEvent_Rotary_UIMode.InGame_ShootAfter);
				}
			}
			else if( m_eMode == eGameEvent_Rotary_UIMode.Result )
			{
				if( (Input.touchCount >= 1 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0) == true )
				{
					// The same tap test in Result closes the round.
					ChangeMode(eGameEvent_Rotary_UIMode.End);
				}
			}
			
			
			
			//------------------------
			// 뒤로가기(Android) ==> 종료 트리거
	        bool eTrigger_KeyBack = false;
			// Escape counts as back only on Android and in the Windows editor.
			if( Application.platform == RuntimePlatform.Android )
			{
				if (Input.GetKeyDown(KeyCode.Escape) == true)
				{
					eTrigger_KeyBack = true;
				}
			}
			
			//-----------------
	        if( Application.platform == RuntimePlatform.WindowsEditor )
			{
				if( Input.GetKeyDown(KeyCode.Escape) == true)
				{
					eTrigger_KeyBack = true;
				}
			}
			
			//-----------------
			if( eTrigger_KeyBack == true )
			{		
				switch( m_eMode )
				{
					// ----------------------------------
					case eGameEvent_Rotary_UIMode.Start:
						// Back acts only before paying, where it behaves like declining. During
						// the spin and on the result screen it is ignored.
						ChangeMode(eGameEvent_Rotary_UIMode.End);
						break;
					
					// ----------------------------------
					case eGameEvent_Rotary_UIMode.InGame_Begin:
						break;
						
					// ----------------------------------
					case eGameEvent_Rotary_UIMode.InGame_ShootReady:
						break;
						
					// ----------------------------------
					case eGameEvent_Rotary_UIMode.InGame_ShootAfter:
						break;
						
					// ----------------------------------
					case eGameEvent_Rotary_UIMode.Result:
						break;
						
					// ----------------------------------
					default:
						break;
				}
			}
		}
	}
}
