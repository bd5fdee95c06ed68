using System;
using UnityEngine;
using GameLogic;

namespace GameLogic
{
    /// <summary>
    /// Holds the new-game defaults. Init is the only member that does anything; Start and Update
    /// are empty.
    /// </summary>
    public class GameLogicData_Initialize : MonoBehaviour
    {
        /// <summary>
        /// Resets every field on the GameLogicData_LoadSave attached to targetObject to new-game
        /// values, then calls its Init. Each loop below writes up to a count it sets just before.
        /// Every array must already hold at least that many elements, otherwise the loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void Init(GameObject targetObject)
        {
            GameLogicData_LoadSave data_LoadSave = targetObject.GetComponent< GameLogicData_LoadSave > ();
			
            // These writes assume the GetComponent call found a GameLogicData_LoadSave.
            // GetComponent returns null when the component is absent, so a missing component makes
            // this first write throw a NullReferenceException.
            data_LoadSave.m_S_UseBGMSound = true; // 0 : Off, 1 : On
			data_LoadSave.m_S_UseSoundEffect = true; // 0 : Off, 1 : On
			data_LoadSave.m_S_fBGMVolume = 0.5f; // 0.0 ~ 1.0
			data_LoadSave.m_S_fEffectVolume = 1.0f; // 0.0 ~ 1.0
			data_LoadSave.m_S_UseScrollSpeed = false; // 0 : Normal, 1 : Param 4 Speed
            data_LoadSave.m_S_Language = 0; 
            data_LoadSave.m_S_Time24 = 0; // 0 : AM/PM, 1 : 24Time


            data_LoadSave.m_S_TurnCnt_Acc = 0;

            // DateTime.Now is read once, so the start date, the game clock and the last-play stamp
            // below all come from the same instant.
            DateTime _currentTime = DateTime.Now;
            // Year fits in a ushort and month and day fit in a byte, so these casts never
            // truncate.
            data_LoadSave.m_S_GameStartYear = ((ushort)_currentTime.Year); // Save Value
			data_LoadSave.m_S_GameStartMonth = ((byte)_currentTime.Month); // Save Value
			data_LoadSave.m_S_GameStartDay = ((byte)_currentTime.Day); // Save Value
            // Keeps the date but drops the time of day. A start at 14:30:05 gives a game time of
            // 00:00:00 on the same day, while the fields below still record 14, 30 and 5.
            DateTime _currentTime_Game = new DateTime(_currentTime.Year, _currentTime.Month, _currentTime.Day);
            data_LoadSave.m_CurrentGameTime = _currentTime_Game;
            // Time Value
            data_LoadSave.m_S_LastGamePlayYear_Time = ((ushort)_currentTime.Year);
			data_LoadSave.m_S_LastGamePlayMonth_Time = ((byte)_currentTime.Month);
			data_LoadSave.m_S_GamePlayDay_Time = ((byte)_currentTime.Day);
			data_LoadSave.m_S_GamePlayHour_Time = ((byte)_currentTime.Hour);
			data_LoadSave.m_S_GamePlayMin_Time = ((byte)_currentTime.Minute);
            data_LoadSave.m_S_GamePlaySec_Time = ((byte)_currentTime.Second);

            data_LoadSave.m_S_GameSpeed = 1; // 0 : Pause, 1 : Normal, 2 : Fast Speed, 3 : Super Fast Speed
            data_LoadSave.m_S_Tutorial_Seq = -1;

			// Global Info.
			data_LoadSave.m_S_GlobalStatusFlag_GlobalMarketShareRate = 0; // 세계 시초 점유량 변화 추이 Default = 0 Rise = 1 None = 2 Fell = 3 !!!
			data_LoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate = 0; // 세계 흡연률 변화 추이 Default = 0 Rise = 1 None = 2 Fell = 3 !!!

			// Misc UserInfo.
			data_LoadSave.m_S_CompanyName_Changed = false; // 회사명을 바꾸었는가?
			data_LoadSave.m_S_CompanyName_Length = 0; // 회사명 Length
			
			// This loop clears 24 entries, one per month. Each of these arrays must have at least
			// 24 elements.
			for(int i=0; i < 24; ++i) // Recode 24월분
			{
				data_LoadSave.m_vS_Latest_GlobalStatistics_SoldProduct[i] = 0; // 생산하여 소비된 합계값 단위는 Gram !!!
				data_LoadSave.m_vS_Latest_GlobalStatistics_MarketShare[i] = 0.0f; // 시초 점유율 0.0f ~ 100.0f
				data_LoadSave.m_vS_Latest_GlobalStatistics_Sales[i] = 0; // 매출액
				data_LoadSave.m_vS_Latest_GlobalStatistics_Net_Profit[i] = 0; // 순이익
				data_LoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Production[i] = 0; // 인류가 생산한 Weed 합계값 단위는 Gram !!!
				data_LoadSave.m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption[i] = 0; // 인류가 소비한 Weed 합계값 단위는 Gram !!!
				data_LoadSave.m_vS_Latest_GlobalStatistics_GlobalFarm_Maintenance[i] = 0; // 시송장 농장 관리비 총합계 인류 전체 !!! 표시는 1/10000000 val * 1000000
				data_LoadSave.m_vS_Latest_GlobalStatistics_GlobalLab_Maintenance[i] = 0; // 시송장 실험실 관리비 총합계 인류 전체 !!! 표시는 1/10000000 val * 10000000
				data_LoadSave.m_vS_Latest_GlobalStatistics_Interest[i] = 0; // 금융 이율
			}
			
			data_LoadSave.m_S_Global_TotalSoldProduct_Value = 0; // 유저가 지금까지 판매한 Weed 종합계 단위는 Gram !!!!
			data_LoadSave.m_S_Global_TotalSoldPackage_Acc = 0; // 유저가 지금까지 판매한 Weed 종합계의 유닛 개수
			data_LoadSave.m_S_Rank = 1; // 게임랭크(기업 등급) Default = 1 element 4 Available Upgrade
			
			// 초기 Save 없이 돌입하는 부분의 Dummy
			data_LoadSave.m_S_SaveDummyByteNum = 8;

            // The int overload of UnityEngine.Random.Range excludes the upper bound, so this value
            // is in 3000..79999. The same value is passed to every setter below, so each starting
            // resource is this random base plus a fixed amount.
            int _cheatRand = UnityEngine.Random.Range(3000, 80000);
            data_LoadSave.DoNotUseInGame_Set_RandomValue_For_GameCheat(_cheatRand);
            // The long suffix makes the sum 64-bit. For example, a draw of 3000 gives 500003000.
            data_LoadSave.DoNotUseInGame_Set_Money_For_GameCheat(_cheatRand + 500000000L);
            data_LoadSave.DoNotUseInGame_Set_ExtraMoney_For_GameCheat(_cheatRand);
            // With a draw of 3000 the setters below receive: HIGH 3500, Diamond 3100, Heart 4000.
            // The ExtraMoney setter above receives the plain 3000.
            data_LoadSave.DoNotUseInGame_Set_HIGH_For_GameCheat(_cheatRand + 500L);
            data_LoadSave.DoNotUseInGame_Set_Diamond_For_GameCheat(_cheatRand + 100L);
            data_LoadSave.DoNotUseInGame_Set_Heart_For_GameCheat(_cheatRand + 1000L);
            data_LoadSave.m_S_Heart_Generation_LeftTime_Sec = 180;
            data_LoadSave.m_S_Heart_UNLIMITED_TIME_LEFT_Sec = 0;


            // Moved Data, GameConstData. 이동된 데이터
            data_LoadSave.m_S_BuyDiamond_Bak = 0; // 해킹 및 환불방지용 BackUp !!!
			data_LoadSave.m_S_BuyDiamond1_Value = 0; // Max 1
			data_LoadSave.m_S_BuyDiamond2_Value = 0; // Max 1
			data_LoadSave.m_S_BuyDiamond3_Value = 0; // Max 1
			data_LoadSave.m_S_BuyDiamond4_Value = 0; // Max 1
			// This loop is bounded by the array's own Length, unlike the count-bounded loops
			// elsewhere in this method.
			for(int i=0; i < data_LoadSave.m_vS_Buy_1_4_ItemArrary.Length; ++i)
			{
				data_LoadSave.m_vS_Buy_1_4_ItemArrary[i] = false;	
			}
			data_LoadSave.m_S_BuyDiamond5_Only_Value_Ver2 = 0; // Max 9999 diamond


            // Every farm is reset first, then index 0 alone is made owned with five workers. The
            // loop must run before those two writes, or it would overwrite them.
            data_LoadSave.m_S_GlobalFarmTypeNum = 9;
			for(int i=0; i < data_LoadSave.m_S_GlobalFarmTypeNum; ++i)
			{
				data_LoadSave.m_vS_GlobalFarm_Value[i] = eHaveStatus.NotHave_NotSee;
				data_LoadSave.m_vS_GlobalFarm_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_GlobalFarmWorkerNum[i] = 0;
			}
			data_LoadSave.m_vS_GlobalFarm_Value[0] = eHaveStatus.Have;
			
			// Five starting workers on farm 0. Every other farm keeps 0.
			data_LoadSave.m_vS_GlobalFarmWorkerNum[0] = 5; // 농장의 Default 인부 5명 고정 !!!
			
			// GlobalLab GameStart
			data_LoadSave.m_S_GlobalLabTypeNum = 9;
			for(int i=0; i < data_LoadSave.m_S_GlobalLabTypeNum; ++i)
			{
				data_LoadSave.m_vS_GlobalLab_Value[i] = eHaveStatus.NotHave_NotSee;
				data_LoadSave.m_vS_GlobalLab_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_GlobalLabWorkerNum[i] = 0;
			}
			
			// CEOItems GameStart
			data_LoadSave.m_S_CEOItems_TypeNum = 36;
			for(int i=0; i < data_LoadSave.m_S_CEOItems_TypeNum; ++i)
			{
            	data_LoadSave.m_vS_CEOItems_DevAccCnt[i] = 0;
				data_LoadSave.m_vS_CEOItems_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_CEOItems_NewNotify[i] = eNewNotify.Not_Confirm;
			}
			// -1 means no item has focus. The same sentinel is used for the products below.
			data_LoadSave.m_S_LastFocus_CEOItems = -1;
	
			
			// ExpertItems GameStart
			data_LoadSave.m_S_ExpertItems_TypeNum = 10;
			for(int i=0; i < data_LoadSave.m_S_ExpertItems_TypeNum; ++i)
			{
            	data_LoadSave.m_vS_ExpertItems_DevAccCnt[i] = 0;
				data_LoadSave.m_vS_ExpertItems_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_ExpertItems_NewNotify[i] = eNewNotify.Not_Confirm;
			}
			data_LoadSave.m_S_LastFocus_ExpertItems = -1;
			
			
			data_LoadSave.m_S_Event_Get_Money_AccValue = 0;
			data_LoadSave.m_S_Event_Get_HIGH_AccValue = 0;
			data_LoadSave.m_S_Event_Get_Diamond_AccValue = 0;
			data_LoadSave.m_S_Event_Rotary_AccValue = 0;
			data_LoadSave.m_S_Ticket_Zoltar = 2; // Ticket for ZoltarPlay Max 10;

			data_LoadSave.m_S_InternetCommunityEventy_Num = 64;
			for(int i=0; i < data_LoadSave.m_S_InternetCommunityEventy_Num; ++i)
			{
				data_LoadSave.m_vS_InternetCommunityEvent[i] = 0;
			}

			
			// Product GameStart
			data_LoadSave.m_S_ProductNum = 242;
			for(int i=0; i < data_LoadSave.m_S_ProductNum; ++i)
			{
            	data_LoadSave.m_vS_Product_DevAccCnt[i] = 0;
				data_LoadSave.m_vS_Product_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_Product_NewNotify[i] = eNewNotify.Not_Confirm;
			}
			data_LoadSave.m_S_LastFocus_Product = -1;
	

			// Task Ready_2_start
			data_LoadSave.m_S_Task_Num = 113;
			// The task sequence starts at index 0 out of 113, not yet seen.
			data_LoadSave.m_S_Task_CurrentIndex = 0;
			data_LoadSave.m_S_Task_Value = eTask_Value.NotSee;
			data_LoadSave.m_S_Task_NewNotify_Current = eNewNotify.Not_Confirm;
	
	
		    data_LoadSave.m_S_Game_Status = 0; // Game Status : 0 Normal, 1 Event(Cutscene, Unlock Icon), 2 Tutorial, 3 Quest
		
			// StageInfo : Region
			data_LoadSave.m_S_CurrentFocus_Region = -1;
	
			// StageInfo : Product
			data_LoadSave.m_CurrentFocus_Product = -1;
		

	

	
	
		
			// Game Play Situation Variable In Stage
			// WorldDirector
			data_LoadSave.m_S_WD_CurrentTimeSec = 0;
			data_LoadSave.m_S_WD_TimeSec_Acc = 0;
			data_LoadSave.m_S_WD_UFO_ShowCnt_Acc = 0;
			data_LoadSave.m_S_WD_UFO_CheckTimeSec = 0;
			data_LoadSave.m_S_WD_WEEDSELL_FOR_RANK = 0; // Gram
			data_LoadSave.m_S_WD_HIGH_Acc = 0;
			data_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc = 0;
			data_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc = 0;
			data_LoadSave.m_S_WD_TotalClient_VisitNum_Acc = 0;
			
			// Alloc[ENTRANCE_DOOR]
			data_LoadSave.m_S_WD_ALLOC___ENTRANCE_DoorID = 0;
			// Two of the six door slots are allocated at start. The loop below still clears all
			// six, up to the maximum, so unused slots also hold the empty marker.
			data_LoadSave.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM = 2;
			data_LoadSave.m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX = 6;
			for(int i=0; i < data_LoadSave.m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX; ++i)
			{
				// -1 marks a slot with no client.
				data_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i] = -1;
				data_LoadSave.m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[i] = 0;
			}
			
			// Alloc[SIT_CHAIR]
			data_LoadSave.m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM = 6;
			for(int i=0; i < data_LoadSave.m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM ; ++i)
			{
				// -1 marks an empty chair slot. Only slot 0 gets chair 0, after the loop.
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[i] = -1; // -1 : is Not Max, 0 ~ :Weed Seed Index
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i] = -1;
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Sit_TimeSec[i] = 0; // 앉은 시간
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num[i] = 0; // Behavior Num : 0 Sit,1 Smoking,2 Sleeping,3 Exciting,4 Use Product,5 Process Harvest,6 Confusion
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[i] = 0; // Confusion Time : Behavior = 6
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[i] = 0; // Accum : 사용한 샘플 의 Cnt 수
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt[i] = 0; // Accum : Shop 에서 얼마나 구입했는가
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate[i] = 0.0f;
				
				// AbilityDecection 을 하고 SpecialAbiltiy 를 갖고 있는지 판단 !!!
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Use_SpecialAbility[i] = false;
				
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[i] = -1; // -1 : Not, 유저가 진열한 Weed 를 마음에 들어하는가 체크 !!!
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID[i] = -1;

				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[i] = 0;

			}
			// This runs after the loop, which set every slot to -1, so the starting chair survives
			// the reset.
			data_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[0] = 0;

			// Alloc[Brackets AudioSystem] : Background Music !!!
			data_LoadSave.m_S_WD_ALLOC___AudioSystemID = -1;
			data_LoadSave.m_S_WD_ALLOC___Current_BGM_ID = -1;
			data_LoadSave.m_S_WD_ALLOC___Current_BGM_TimeSec = 0;
			
			
			// Alloc[ShowcaseProduct]
			data_LoadSave.m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM = 20; // Max 재고의 총 Slot Num
			for(int i=0; i < data_LoadSave.m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM ; ++i)
			{
				// -1 marks an empty showcase slot. The other fields in the slot are zeroed so that
				// no stale values from an earlier game remain.
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i] = -1; // -1 : is Not Max, 0 ~ :Weed Seed Index
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[i] = 0; // 0 : Normal ~ 
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[i] = 0.0f;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[i] = 0; // THC Rate
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[i] = 0; // CBD Rate
				
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Flavor[i] = eGameClientPreference_Flavor.Unknown;

				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[i] = 0; // Gram
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[i] = eGameWeed_SaleType.None;

				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[i] = 0;
			}
	
			// Alloc[StrongBox]
			data_LoadSave.m_S_WD_ALLOC___StrongBox_ID = 0;

			// Alloc[AIR_CIRCULATOR] Renewal Single Object !!!
			data_LoadSave.m_S_WD_ALLOC___Air_Circulator_ID = -1;
			data_LoadSave.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec = 0;
			data_LoadSave.m_Broken_Air_Circulator_Status = false;

			// Logic[Cultivation Area]
			data_LoadSave.m_S_WD_Cultivation_SLOT_NUM = 5; // Max Plant Num

			
			// All five cultivation slots start unplanted with no items attached (IDs -1). Slot 0
			// then gets the default light and pot below.
			for(int i=0; i < data_LoadSave.m_S_WD_Cultivation_SLOT_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_SeedID[i] = -1; // -1 : is not Planted,  Weed Seed Index
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_SeedGrade[i] = 0; // 0 : Normal ~ 
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[i] = 0; // Game Event Update Time !!! // 경과 시간 Accum ...
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_ReductionTimeSec[i] = 0; // Weed Growing Reduction Time !
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[i] = 0; // 현재 남은 시간 !!! 수확기
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[i] = 0.0f; // Buff[Jewel] : Quality Up Rate 0 ~ 1000%

				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time[i] = 0; // Buff[Light] : PenaltyProductShelfLifeSec 등급 상품의 Penalty Time

				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry[i] = 0;
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy[i] = 0;
	
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[i] = 0; // 사용된 Potion 의 Pot Life
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[i] = 0; // 보유 Life (Force 70~)
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_PotID[i] = -1; // Potion Index
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[i] = 0; // POT 용량
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_Water[i] = 0.0f; // 현재 POT 물 영양 시간대 1000% = 1.0f
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[i] = 0; // 사용기간

				data_LoadSave.m_vS_WD_ALLOC___Cultivation_JewelID[i] = -1; // Buff : Jewel ID
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_FertilizerID[i] = -1; // Buff : Fertilizer ID
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_LightID[i] = -1; // Buff : Light ID
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[i] = 0; // Buff : Light Use Time 12.25 Day
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[i] = -1; // Buff : NUTRITIONAL_SUPPLEMENT ID
				data_LoadSave.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[i] = 0; // Buff : NUTRITIONAL_SUPPLEMENT Use Time

			}
		
			// SetUp
			data_LoadSave.m_vS_WD_ALLOC___Cultivation_LightID[0] = 0; // Default Light
			// The light on slot 0 starts with no use time.
			data_LoadSave.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[0] = 0; // Light Use Time Acc

			
			// Slot 0 gets pot 0, and its water capacity is copied from the first pot definition in
			// GameConstData. GameConstData.dul must be loaded before Init is called, and its
			// pot list must have at least one entry.
			data_LoadSave.m_vS_WD_ALLOC___Cultivation_PotID[0] = 0;
			data_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[0] = GameConstData.dul.m_Const_lstProps_Pot[0].Water_Volume;
			data_LoadSave.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[0] = 0; // Pot Use Time Acc
			
			
			// Logic[Client]
			data_LoadSave.m_S_WD_Client_Num = 58; // 방문 고객 Max
			data_LoadSave.m_S_WD_Client_Visit_Check_Circle_Cnt = 0; // 방문 주기 확인용 변수
			data_LoadSave.m_S_WD_Client_Visit_After_Time_Cnt = 0; // 방문 주기 후보 잡기용 변수
			// All 58 clients are locked and zeroed. Client 0 is then set to Have, with no wait
			// before visiting.
			for(int i=0; i < data_LoadSave.m_S_WD_Client_Num; ++i)
			{
				data_LoadSave.m_vS_WD_Client_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_Client_NewNotify[i] = eNewNotify.Not_Confirm;
			
				data_LoadSave.m_S_WD_Client_PositionType[i] = eGameClient_PositionType.None; // 의자에 앉아 있나? 서 있나? 0:None 1:Enterance 2:Chair 존재하지 않음 3:Waitting On entranceDoor 4.Sit_Client... 5.팁..... :
				
				data_LoadSave.m_vS_WD_Client_TotalSales_Acc[i] = 0; // 간이 통계 구입 금액 단위 원
				data_LoadSave.m_vS_WD_Client_TotalWeight_Acc[i] = 0; // 간이 통계 구입 Weed 무게 단위 Gram
				data_LoadSave.m_vS_WD_Client_BuyProductCnt_Acc[i] = 0; // 간이 통계 Weed 구입 횟수
				data_LoadSave.m_vS_WD_Client_TotalTip_Acc[i] = 0; // 간이 통계 Tip 단위 원
				data_LoadSave.m_vS_WD_Client_VisitNum_Acc[i] = 0; // 간이 통계 방문 회수
				data_LoadSave.m_vS_WD_Client_GetSampleProductCnt_Acc[i] = 0; // 간이 통계 샘플 수령 회수
				data_LoadSave.m_vS_WD_Client_FriendShipExp_Acc[i] = 0; // 누적 총 친밀도 20LV 기준 20 * 1000 = 20,000 EXP
				data_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[i] = 0; // 친밀도 0 ~ 19 까지 총 Lv20
				
				data_LoadSave.m_vS_WD_Client_FriendShipExp_Current[i] = 0; // 남은 다음 레벨업까지 Exp != (m_vS_WD_Client_FriendShipLv_0_19 * 1000) 최대 1000 하나의 Lv에서 누적 Exp

				data_LoadSave.m_vS_WD_Client_Kicked_Cnt_Acc[i] = 0; // Kicking 당한 회수 10회로 카운트되면 해당 Client 는 Ban ! 신고로 넘김
	
				data_LoadSave.m_vS_WD_Cilent_TimeLeftSec[i] = 0; // 다음 방문 예정 시간 단위 게임초
				data_LoadSave.m_vS_WD_Cilent_LastConversation_Index[i] = 0;
				

			}
			// This comes after the loop so that client 0 alone stays available.
			data_LoadSave.m_vS_WD_Client_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_Cilent_TimeLeftSec[0] = 0;
			data_LoadSave.m_S_WD_Client_PositionType[0] = eGameClient_PositionType.None;

			// Logic[Client Seed Enforce]
			data_LoadSave.m_S_WD_SEED_ENFORCEMENT_Success_Cnt_Acc = 0; // 종자 가르치기 성공 누적 횟수
			data_LoadSave.m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Acc = 0; // 종자 가르치기 실패 누적 횟수

			data_LoadSave.m_S_WD_SEED_ENFORCEMENT_Success_Cent_Seq = 0; // 종자 가르치기 스텝 Seq
			data_LoadSave.m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Seq = 0; // 종자 가르치기 스텝 Seq

			// Logic[Unknown Seed Open]
			data_LoadSave.m_S_WD_UNKNOWN_SEED_OPEN_Cnt_Acc = 0; // 미확인 종자 확인 누적 횟수
			
			// Logic[BGM]
			data_LoadSave.m_S_WD_BGM_NUM = 8;
			for(int i=0; i < data_LoadSave.m_S_WD_BGM_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_BGM_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_BGM_NewNotify[i] = eNewNotify.Not_Confirm;
				data_LoadSave.m_vS_WD_BGM_CreatorClientID[i] = -1; // -1 : Not Creator, 0 ~ : CreatorClientID
			}
			// BGM tracks 0 and 1 are owned from the start. The other six stay locked.
			data_LoadSave.m_vS_WD_BGM_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_BGM_Value[1] = eHaveStatus.Have;

			// Logic[StrongBox]
			data_LoadSave.m_S_WD_STRONGBOX_NUM = 3;
			for(int i=0; i < data_LoadSave.m_S_WD_STRONGBOX_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_STRONGBOX_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_STRONGBOX_NewNotify[i] = eNewNotify.Not_Confirm;
				data_LoadSave.m_vS_WD_STRONGBOX_HaveNum[i] = 0;
			}
			// The item categories below follow the same pattern: lock everything in a loop, then
			// set index 0 to Have and Confirm. The Confirm setting keeps a new notice from showing
			// for the starter item.
			data_LoadSave.m_vS_WD_STRONGBOX_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_STRONGBOX_NewNotify[0] = eNewNotify.Confirm;
			data_LoadSave.m_vS_WD_STRONGBOX_HaveNum[0] = 0; // Default

			// Logic[Door]
			data_LoadSave.m_S_WD_DOOR_NUM = 10;
			for(int i=0; i < data_LoadSave.m_S_WD_DOOR_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_DOOR_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_DOOR_NewNotify[i] = eNewNotify.Not_Confirm;
				data_LoadSave.m_vS_WD_DOOR_HaveNum[i] = 0;
			}
			data_LoadSave.m_vS_WD_DOOR_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_DOOR_NewNotify[0] = eNewNotify.Confirm;
			data_LoadSave.m_vS_WD_DOOR_HaveNum[0] = 0; // Default

			// Logic[Chair]
			data_LoadSave.m_S_WD_CHAIR_NUM = 20;
			for(int i=0; i < data_LoadSave.m_S_WD_CHAIR_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_CHAIR_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_CHAIR_NewNotify[i] = eNewNotify.Not_Confirm;
			
				data_LoadSave.m_vS_WD_CHAIR_HaveNum[i] = 0;
			}
			data_LoadSave.m_vS_WD_CHAIR_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_CHAIR_NewNotify[0] = eNewNotify.Confirm;
			data_LoadSave.m_vS_WD_CHAIR_HaveNum[0] = 0; // Default

			// Logic[Pot]
			data_LoadSave.m_S_WD_POT_NUM = 10;
			for(int i=0; i < data_LoadSave.m_S_WD_POT_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_POT_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_POT_NewNotify[i] = eNewNotify.Not_Confirm;
				data_LoadSave.m_vS_WD_POT_HaveNum[i] = 0;
			}
			data_LoadSave.m_vS_WD_POT_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_POT_NewNotify[0] = eNewNotify.Confirm;
			// The starting stock is 10 of pot 0, 10 of light 0 and 10 of fertilizer 0. Chairs,
			// doors and strongboxes start at 0 count even though they are owned.
			data_LoadSave.m_vS_WD_POT_HaveNum[0] = 10; // Default
	
			// Logic[Use AIR_CIRCULATOR] Renewal !!!
			data_LoadSave.m_S_WD_AIR_CIRCULATOR_NUM =4;
			for(int i=0; i < data_LoadSave.m_S_WD_AIR_CIRCULATOR_NUM; ++i)
			{
				// Air circulators and nutritional supplements have no starter entry; all of them
				// stay locked.
				data_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_AIR_CIRCULATOR_NewNotify[i] = eNewNotify.Not_Confirm;
				data_LoadSave.m_vS_WD_AIR_CIRCULATOR_HaveNum[i] = 0; // 보유수량
				data_LoadSave.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[i] = 0; // 운용시간 Sec
			}
		

			// Logic[Seed]
			// Material !!!
			data_LoadSave.m_S_WD_SEED_NUM = 180;
			for(int i=0; i < data_LoadSave.m_S_WD_SEED_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_SEED_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_SEED_NewNotify[i] = eNewNotify.Not_Confirm;
			
				data_LoadSave.m_vS_WD_SEED_HaveNum[i] = 0;
                data_LoadSave.m_vS_WD_SEED_DevAccCnt_For_Upgrade[i] = 0;

			}
			// Seed 0 is the only unlocked seed, with 10 in stock. Unlike the other starter items,
			// its NewNotify is not set to Confirm.
			data_LoadSave.m_vS_WD_SEED_Value[0] = eHaveStatus.Have; // 일반종자
			data_LoadSave.m_vS_WD_SEED_HaveNum[0] = 10;
	
			// Logic[Jewel]
			data_LoadSave.m_S_WD_JEWEL_NUM = 35;
			for(int i=0; i < data_LoadSave.m_S_WD_JEWEL_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_JEWEL_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_JEWEL_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_WD_JEWEL_HaveNum[i] = 0;
			}
			data_LoadSave.m_vS_WD_JEWEL_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_JEWEL_NewNotify[0] = eNewNotify.Confirm;
			// The player starts with three of jewel 0.
			data_LoadSave.m_vS_WD_JEWEL_HaveNum[0] = 3;
	
			// Logic[Light]
			data_LoadSave.m_S_WD_LIGHT_NUM = 10;
			for(int i=0; i < data_LoadSave.m_S_WD_LIGHT_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_LIGHT_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_LIGHT_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_WD_LIGHT_HaveNum[i] = 0;
			}
			data_LoadSave.m_vS_WD_LIGHT_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_LIGHT_NewNotify[0] = eNewNotify.Confirm;
			data_LoadSave.m_vS_WD_LIGHT_HaveNum[0] = 10; // Default ~ea.
	
	
			// Logic[Fertilizer]
			data_LoadSave.m_S_WD_FERTILIZER_NUM = 20;
			for(int i=0; i < data_LoadSave.m_S_WD_FERTILIZER_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_FERTILIZER_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_FERTILIZER_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_WD_FERTILIZER_HaveNum[i] = 0;
			}
			data_LoadSave.m_vS_WD_FERTILIZER_Value[0] = eHaveStatus.Have;
			data_LoadSave.m_vS_WD_FERTILIZER_NewNotify[0] = eNewNotify.Confirm;
			data_LoadSave.m_vS_WD_FERTILIZER_HaveNum[0] = 10; // Default ~ea.

			// Logic[NUTRITIONAL_SUPPLEMENT] 
			data_LoadSave.m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM = 10;
			for(int i=0; i < data_LoadSave.m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM; ++i)
			{
				data_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[i] = eHaveStatus.LOCK;
				data_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[i] = eNewNotify.Not_Confirm;
				
				data_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[i] = 0;
			}

			// Logic : Lastest Manage Data
			data_LoadSave.m_S_WD_Lastest_CilentID = -1;
			// -1 means nothing has been used recently.
			data_LoadSave.m_S_WD_Lastest_BGMID = -1;
			data_LoadSave.m_S_WD_Lastest_DoorID = -1;
			data_LoadSave.m_S_WD_Lastest_ChairID = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Normal = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Super = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Mega = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Ultra = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Holy = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_God = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Alien = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_VIP = -1;
			data_LoadSave.m_S_WD_Lastest_SeedID_Flag = -1;
			data_LoadSave.m_S_WD_Lastest_StrongBox = -1;

			data_LoadSave.m_S_WD_Lastest_AIR_CIRCULATOR = -1;
			// Pot, fertilizer and light start at 0 rather than -1, matching the starter items
			// owned at index 0.
			data_LoadSave.m_S_WD_Lastest_PotID = 0;
			data_LoadSave.m_S_WD_Lastest_FertilizerID = 0;
			data_LoadSave.m_S_WD_Lastest_LightID = 0;
			data_LoadSave.m_S_WD_Lastest_JewelID = -1;
			data_LoadSave.m_S_WD_Lastest_NutritionID = -1;

			data_LoadSave.m_S_WD_Room_Weed_Sell_Info_Num = 100; // 누적 되어진 판매 정보 Max 100 !!! !!! !!!(쇼룸 Alert Data) <-- Weed Planting !!! Encyclopedia Open !!! 방해요소로 작용됨으로 너무 많은 Packet Data 는 유지 못시킴
			// The sale history has room for 100 records. Every record starts with -1 for seed and
			// client, meaning empty.
			for(int i =0; i < data_LoadSave.m_S_WD_Room_Weed_Sell_Info_Num; ++i)
			{
				data_LoadSave.m_vS_WD_Lastest_Sell_Weed___SeedID[i] = -1;
				data_LoadSave.m_vS_WD_Lastest_Sell_Weed___SeedGrade[i] = 0;
				data_LoadSave.m_vS_WD_Lastest_Sell_Weed___ClientID[i] = -1;
				data_LoadSave.m_VS_WD_Lastest_Sell_Weed___Payment[i] = 0;
				data_LoadSave.m_VS_WD_Lastest_Sell_Weed___Weight[i] = 0;
			}

            // data_LoadSave.Init() runs only after every field above has been assigned. Anything
            // added to this method should go before this call so it is in place when Init runs.
            data_LoadSave.Init();
        }

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
		
		}
	}
}
