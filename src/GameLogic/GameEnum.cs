/*
 * Defines the shared enumerations for start screens, regions, ownership and task states, tutorial
 * steps and triggers, news and prize codes, product categories, room props and operations, client
 * reactions, help tips, message boxes, sound effects, and farm and lab slots. The file holds no
 * methods or state, only named integer values, so each number matters as much as its name. Many
 * enums give their empty or first member the value 0, which is what a zero-initialized field
 * holds. eHaveStatus differs: NotHave_NotSee is -2, LOCK is -1, and star grades begin at
 * Have_Star1 = 2, so a star count is the value minus one (Have_Star3 is 4). Many enums use
 * explicit, gapped numbers, and some give one number two names.
 */
namespace GameLogic {

	//==========================================================
	/// 정보 확인 여부
	//==========================================================
	public enum eNewNotify
	{
		/// <summary>
		/// Not_Confirm is 0, so a default eNewNotify reads as not yet confirmed; only an explicit
		/// assignment sets Confirm.
		/// </summary>
		Not_Confirm = 0,
		Confirm = 1,  ///< 본적이 있다
	};

	//==========================================================
	/// 타이틀 메뉴
	//==========================================================
	public enum eGameStartScreenType
	{
		/// <summary>
		/// Screens are numbered 0 to 6 with no gaps, and the default value is Warning.
		/// </summary>
		Warning    = 0,    //!< 경고 스크린
		Title      = 1,      //!< 타이틀 화면
		Credit     = 2,      //!< 크레딧
		Story      = 3,      //!< 스토리
		StoryAndNew= 4,      //!< 스토리&새 게임
		Book       = 5,       //!< 책
		GamePending= 6,  //!< 게임 진행중...  
	};

	//==========================================================
	/// 거래처 타입
	//==========================================================
	internal enum eRegion
	{
		/// <summary>
		/// Every region has an explicit value from 0 to 255, so each fits in a byte. Values fall
		/// from USA at 255 with gaps, so regions cannot be walked by incrementing a counter. None
		/// is 0, so an unset field reads as None. Unlike the other enums here, this one is internal
		/// to its assembly.
		/// </summary>
		USA 				= 	255,	Alaska 				= 	254, Canada 	= 	253,Mexico 	= 	251,B_Guatemala 	= 	249,Panama 	= 	248,       
		Colombia 	= 	247,Venezuela 	= 	245,B_Guyana 	= 	243,Ecuador 	= 	241,Peru 	= 	239,Chile 	= 	237,       
		Bolivia 	= 	235,Paraguay 	= 	233,Argentina = 	231,Uruguay 	= 	229,Brazil 	= 	227,Cuba 	= 	225,       
		B_Dominican_Republic = 	223,Greenland 	= 	221,Iceland 	= 	219,United_Kingdom = 	213,Ireland 	= 	211,Portugal 	= 	209,       
		Spain 	= 	207,France 	= 	205,B_Netherlands 	= 	203,Denmark 	= 	201,Norway 	= 	199,Sweden 	= 	197,       
		Finland 	= 	195,B_Estonia 	= 	193,Ukraine 	= 	191,Germany 	= 	189,Switzerland 	= 	187,Monaco 	= 	186,       
		Italy 	= 	185,Austria 	= 	183,Poland 	= 	181,B_Czech 	= 	179,B_Croatia 	= 	177,B_Albania 	= 	175,       
		B_Bulgaria 	= 	173,Greece 	= 	171,Egypt 	= 	164,Morocco 	= 	163,Tunisia 	= 	161,Libya 	= 	160,       
		Algeria 	= 	159,B_Sudan 	= 	158,B_Niger 	= 	157,B_Mali 	= 	155,B_Guinea 	= 	154,Nigeria 	= 	153,       
		Tanzania 	= 	152,B_Cameroon 	= 	151,Kenya 	= 	149,Somalia 	= 	148,B_Ethiopia 	= 	147,B_Congo 	= 	146,       
		RepublicCongo = 	145	,B_Uganda = 	144,B_South_Africa = 	143,Madagascar 	= 	141,Angola 	= 	140,Zambia 	= 	139,       
		Malawi 	= 	138,Namibia 	= 	137,Mozambique 	= 	136,Botswana 	= 	135,Zimbabwe 	= 	134,Turkey 	= 	133,       
		B_Syria 	= 	131,ISRAEL = 	129,IRAQ = 	127,Kuwait = 	125,Saudi_Arabia = 	123,B_United_Arab_Emirates 	= 	121,       
		Oman 	= 	119,Yemen 	= 	118,B_Georgia 	= 	117,Iran  	= 	115,B_Uzbekistan 	= 	113,B_Afghanistan 	= 	111,       
		Kazakhstan 	= 	108,Pakistan 	= 	107,India 	= 	105,Myanmar 	= 	104,Nepal 	= 	103,Bangladesh 	= 	102,       
		Bhutan 	= 	101,Sri_Lanka 	= 	99,Thailand 	= 	97,Vietnam 	= 	95,Cambodia 	= 	94,Laos 	= 	93,       
		Malaysia 	= 	92,Brunei 	= 	89,Singapore 	= 	87,Indonesia 	= 	85,Philippines 	= 	83,B_Papua_New_Guinea 	= 	80,       
		Australia 	= 	79,New_Zealand 	= 	77,Mongolia 	= 	75,China 	= 	73,Taiwan 	= 	71,Hong_Kong 	= 	69,South_Korea 	= 	68,       
		North_Korea 	= 	67,Japan 	= 	65,Hawaii 	= 	63,Russia 	= 	61,None 	= 0};


	/// 시드 정보 표시 방식
	public enum eSeedInfoMode
	{
		Simple,
		Detail,
		Image
	};

	/// <summary>
	/// 보유 상태
	/// </summary>
	public enum eHaveStatus
	{
		// 정보 미공개                   
		NotHave_NotSee = -2,
		// 직원 고용이 필요한 상태
		LOCK,
		// 가지지 않음
		NotHave,
		// 가지고있는 상태
		Have,
		// 별 등급이 표기되는 상태값
		Have_Star1, Have_Star2, Have_Star3, Have_Star4, Have_Star5, Have_Star6, Have_Star7, Have_Star8
	}

	/// <summary>
	/// 튜토리얼 진행 트리거
	/// </summary>
	public enum eTutorial_Trigger
	{
		/// <summary>
		/// Triggers run 1 to 15 after None = 0, while eTutorialSeq numbers its sixteen steps from
		/// 0. Casting one enum to the other therefore shifts the names: Do_Open_Task_Panel (1)
		/// becomes Press_Task_Panel.
		/// </summary>
		None,
		Do_Open_Task_Panel,
		Do_Press_Task_Panel,
		Do_Close_Task_Panel,
		Do_Select_Region,
		Do_Click_Local_Panel,
		Do_MarketAdvance,
		Do_Tab_LocalProduct,
		Do_SelectProduct,
		Do_DevelopProduct,
		Do_Tab_Branch,
		Do_SubTab_WM,
		Do_Click_Branch_WorkerAdd,
		Do_Close_LocalStatus,
		Do_GetReward,
		Do_Tutorial_MessageBox_Close,
	}
	/// <summary>
	/// 튜토리얼 진행 단계 기록
	/// </summary>
	public enum eTutorialSeq {

		/// <summary>
		/// None is -1, so a zero-initialized field reads as Open_Task_Panel, the first step, rather
		/// than None. Steps count up to Tutorial_MessageBox at 15, and END is 16, one past the last
		/// step.
		/// </summary>
		None = -1,		
		Open_Task_Panel = 0,		
		Press_Task_Panel,		
		Close_Task_Panel,		
		Select_Region,		
		Click_Local_Btn,		
		Click_LocalMarketAdvance_Btn,		
		Click_ProductTab_Btn,		
		Click_SelectProduct_Item,
		Click_Develop_Btn,		
		Click_BranchTab_Btn,		
		Click_Branch_WorkerTab_Btn,
		Click_Branch_WorkerAdd_Btn,
		Click_Close_Local,
		
		Reward_Open_Task,
		Reward_Click_Btn,

		Tutorial_MessageBox,

		END,
	}

	/// Task 보상 지불 방식
	public enum eSpecialPayType
	{
		None,
		PayBack,  //!< 보상 받기 버튼
		Farm_Pay,
		Lab_Pay,
		Interest, //!< 이자			

		Day_Profit, //!< 당일수익
	}

	public enum eTask_Value
	{
		/// <summary>
		/// NotSee is -1, so the default value 0 is See. Complete is 1 and AlreadyGet is 2, so
		/// ordering comparisons follow the listed sequence.
		/// </summary>
		NotSee = -1,
		See,
		Complete,
		AlreadyGet,
	}
	public enum eHardCodedNews
	{
		/// <summary>
		/// News codes are explicit ids grouped by range: 105xx, 110xx to 112xx, 120xx, 13xxx for
		/// market-advance and development news, and 150xx for messages.
		/// </summary>
		News_GSR_80 = 10510,
		News_GSR_75 = 10520,
		News_GSR_70 = 10530,

		News_LSR_100 = 11010,
		/// <summary>
		/// The _P, _M and _G variants share a base and differ in the last digit, 1, 2 and 3:
		/// News_LSR_95_P is 11021 and News_LSR_95_G is 11023.
		/// </summary>
		News_LSR_95_P = 11021,
		News_LSR_95_M = 11022,
		News_LSR_95_G = 11023,
		News_LSR_90 = 11040,
		News_LSR_89 = 11050,
		News_LSR_88_P = 11061,
		News_LSR_88_M = 11062,
		News_LSR_88_G = 11063,
		News_LSR_87 = 11080,
		News_LSR_86 = 11090,
		News_LSR_85 = 11100,
		News_LSR_84 = 11110,

		News_LSR_83 = 11120,
		News_LSR_82 = 11130,
		News_LSR_81 = 11140,
		News_LSR_80 = 11150,
		News_LSR_79 = 11160,
		News_LSR_78 = 11170,
		News_LSR_77 = 11180,
		News_LSR_76 = 11190,
		News_LSR_75 = 11200,
		News_LSR_74 = 11210,
		News_LSR_70 = 11220,
		News_LSR_65 = 11230,
		News_LSR_63 = 11240,
		News_LSR_61  = 11250,
		
		News_LMS_95 = 12010,
		News_LMS_90 = 12020,
		News_LMS_80 = 12030,
		News_LMS_70 = 12040,
		News_LMS_60 = 12050,
		News_LMS_50 = 12060,
		News_LMS_40 = 12070,

		// 점포 광고 낮음
		News_MarketAdvance_Low_ComComment_0 = 13000,
		/// <summary>
		/// Members after _0 count up implicitly, so Low comment k is 13000 + k, ending with _7 at
		/// 13007. Adding an index to the _0 member reaches the matching comment.
		/// </summary>
		News_MarketAdvance_Low_ComComment_1,
		News_MarketAdvance_Low_ComComment_2,
		News_MarketAdvance_Low_ComComment_3,
		News_MarketAdvance_Low_ComComment_4,
		News_MarketAdvance_Low_ComComment_5,
		News_MarketAdvance_Low_ComComment_6,
		News_MarketAdvance_Low_ComComment_7,
		// 점포 광고 중간
		News_MarketAdvance_Mid_ComComment_0 = 13100,
		/// <summary>
		/// By the same rule, Mid comments are 13100 to 13107.
		/// </summary>
		News_MarketAdvance_Mid_ComComment_1,
		News_MarketAdvance_Mid_ComComment_2,
		News_MarketAdvance_Mid_ComComment_3,
		News_MarketAdvance_Mid_ComComment_4,
		News_MarketAdvance_Mid_ComComment_5,
		News_MarketAdvance_Mid_ComComment_6,
		News_MarketAdvance_Mid_ComComment_7,
		// 점포 광고 높음
		News_MarketAdvance_High_ComComment_0 = 13200,
		/// <summary>
		/// High comments are 13200 to 13207.
		/// </summary>
		News_MarketAdvance_High_ComComment_1,
		News_MarketAdvance_High_ComComment_2,
		News_MarketAdvance_High_ComComment_3,
		News_MarketAdvance_High_ComComment_4,
		News_MarketAdvance_High_ComComment_5,
		News_MarketAdvance_High_ComComment_6,
		News_MarketAdvance_High_ComComment_7,
		
		News_MarketAdvance_CitizenComment_0 = 13300,
		/// <summary>
		/// Citizen comments are 13300 to 13303, four in all.
		/// </summary>
		News_MarketAdvance_CitizenComment_1,
		News_MarketAdvance_CitizenComment_2,
		News_MarketAdvance_CitizenComment_3,
		
		News_MarketAdvance = 13400,
		News_Develop_Product = 13500,
		News_Develop_Additive_Additive = 13600,
		News_Develop_Additive_Filter = 13700,
		News_Develop_Species = 13800,


		/// <summary>
		/// Message news skips the 14xxx range and starts at 15001.
		/// </summary>
		News_MESG_NeedMoreFactory = 15001,
		News_MESG_NeedMoreFarm = 15002,
	}

	/// <summary>
	/// Npc인물구분
	/// </summary>
	public enum eLeaderType
	{
		President,
		Prime_minister,
		Governor,
	}

	/// <summary>
	/// 게임에서 주는 보상 Icon 구분 
	/// </summary>
	public enum eGamePrizeType
	{
		// 1.00 증감용 Prize (상자)
		None 						= 0,
		// 2.00 보상 수령용 Prize
		Money 					,
		/// <summary>
		/// Money, HIGH, Diamond and Heart take 1 to 4 implicitly. TICKET_zoltar jumps to 12, so 5
		/// to 11 are unnamed.
		/// </summary>
		HIGH					,
		Diamond				,
		Heart					,
		TICKET_zoltar = 12	,
		// NPC 대상 대사 보상
		No_Prize			    = 13 ,

		////3.00 상점 조건
		////3.01 상점 조건 - 구매 성공 & 실패
		//중요- 구매 성공&실패로 더 나누는 이유는 
		//성공/실패시 각각 나오는 메시지의 종류가 다르기 때문.
		GET_SeedUpgrade						=	18,
		/// <summary>
		/// Each _Fail member is its success member plus one, and every success value is even. For
		/// example, GET_SeedUpgrade is 18 and its failure is 19, and GET_Expert is 30 and its
		/// failure 31, so a failure code can be derived by adding 1.
		/// </summary>
		GET_SeedUpgrade_Fail			=	19,
		GET_Market								=	20,
		GET_Market_Fail						=	21,
		GET_Product								=	22,
		GET_Product_Fail					=	23,
		GET_CEOItem						=	28,
		GET_CEOItem_Fail			=	29,
		GET_Expert							=	30,
		GET_Expert_Fail				=	31,
		
		///3.02 상점 조건 - 지점
		UPGRADE_Branch			=	50,
		UPGRADE_Branch_Fail			=	51,


		////4.00 농장 & 연구소 조건
		////4.01 농장 & 연구소 조건 - 구매 성공 & 실패		
		GET_GlobalFarm			=	60,
		/// <summary>
		/// Farm and lab entries follow the same pairing, with upgrades two above purchases:
		/// GET_GlobalLab 70, UPGRADE_GlobalLab 72, UPGRADE_GlobalLab_Fail 73.
		/// </summary>
		GET_GlobalFarm_Fail=	61,
		UPGRADE_GlobalFarm=	62,
		UPGRADE_GlobalFarm_Fail=	63,
		GET_GlobalLab=	70,
		GET_GlobalLab_Fail=	71,
		UPGRADE_GlobalLab=	72,
		UPGRADE_GlobalLab_Fail=	73,
	}

	/// <summary>
	/// 상품 분류
	/// </summary>
	public enum eGameProductCategory
	{
		None = 0,
		/// <summary>
		/// ProductCategory_BEGIN and Animal share the value 1, so converting 1 to a name may give
		/// either one. A loop from BEGIN while below ProductCategory_END (21) visits the twenty
		/// categories Animal through Character and skips None.
		/// </summary>
		ProductCategory_BEGIN = 1,
		Animal = 1,
		Jewelry = 2,
		Etc = 3,
		Region = 4,
		Parody = 5,
		Landmark_euro1 = 6,
		Landmark_euro2 = 7,
		Landmark_Africa_Mideast = 8,
		Landmark_Asia_Oceania = 9,
		Landmark_Northeast_Asia = 10,
		Landmark_America = 11,
		Fruit = 12,
		Aromatic = 13,
		Sweet = 14,
		Ice = 15,
		Elegant = 16,
		Luxury = 17,
		Art = 18,
		Special = 19,
		Character = 20,
		ProductCategory_END = 21,
	}

	/// <summary>
	/// 조사 정보
	/// </summary>
	public enum eGameStatistics
	{
		None,
		//경쟁상대로부터 가지고온 시장점유율
		MarketShare,
		SmokingRate,
	}

	/// <summary>
	/// 경기상황 
	/// </summary>
	public enum eGame_Status
	{
		Begin = 0,      //!< 시작
		Playing = 1,    //!< 플레이 중
		MissionComplete = 2, //!< 목표 달성
		KeepGoing = 3,//!< 계속하기                                                     
		KeepGoing_Unlocked_HardMode = 4,//!< 계속하기 & 하드 모드 해금                                                                     
	}

	/// <summary>
	/// 게임 속도 (m_S_GameSpeed, saved as a byte; a new game starts at Normal_Speed)
	/// </summary>
	public enum eGameSpeed
	{
		/// <summary>
		/// Pause is 0, so a zeroed speed means paused and Normal_Speed must be set explicitly.
		/// </summary>
		Pause = 0,
		Normal_Speed = 1,
		Fast_Speed = 2,
	}

	/// <summary>
	/// Window_Company의 탭 (Window_Company.SetTabIndex: 0 Information, 1 ProductAll, 2 Setup)
	/// </summary>
	public enum eUIWindow_Company_IndexBtn
	{
		Company = 0,
		ProductAll = 1,
		ChangeIcon = 2,
	}

	/// <summary>
	/// 방 소품 갯수 (the sizes of the room save arrays); MaximumNum is the slot count of the
	/// room inventory list ("Room Inventory Item 00" .. "57").
	/// </summary>
	public enum eGameRoomPropsMaxNum
	{
		/// <summary>
		/// Several sizes share a value: DoorNum, LightNum, PotNum and NutritionNum are all 10, and
		/// ChairNum and SoilNum are both 20. Only the int value is reliable, and turning 10 back
		/// into a name cannot tell which size was meant.
		/// </summary>
		SafeNum = 3,
		FanNum = 4,
		BGMNum = 8,
		DoorNum = 10,
		LightNum = 10,
		PotNum = 10,
		NutritionNum = 10,
		ChairNum = 20,
		SoilNum = 20,
		GemNum = 35,
		MaximumNum = 58,
	}

	/// <summary>
	/// 손님 인식 (which door knock a visiting client makes)
	/// </summary>
	public enum eGameClient_Recognition
	{
		/// <summary>
		/// The order matches the Door_Knock_ sound effects 48 to 54, so Door_Knock_Female1 plus a
		/// recognition value gives the matching knock. For example, Male_1 (3) gives 51, which is
		/// Door_Knock_Male_1.
		/// </summary>
		Female_1 = 0,
		Female_2 = 1,
		Female_3 = 2,
		Male_1 = 3,
		Male_2 = 4,
		Male_Politeness = 5,
		Male_Urgent = 6,
	}

	public enum eGameTaskType
	{
		/// <summary>
		/// None is 0 implicitly, and the task types then run 1 to 7 explicitly.
		/// </summary>
		None,
		Rank = 1,
		Branch_MarketAdvace = 2,
		Hire = 3,
		Facility = 4,
		MarketShare = 5,
		Smoking = 6,
		Dev_Product = 7,
	}

	/// <summary>
	/// Global Farm/Lab 
	/// </summary>
	public enum eGame_FL_Type
	{
		Farm,
		Lab,
	}

	/// <summary>
	/// 해금된 대마 종류
	/// </summary>
	public enum eGameWeed_SaleType
	{
		None,
		/// <summary>
		/// Each P member's value is its number divided by five: P05 is 1, P50 is 10 and P95 is 19.
		/// </summary>
		P05,
		P10,
		P15,
		P20,
		P25,
		P30,
		P35,
		P40,
		P45,
		P50,
		P55,
		P60,
		P65,
		P70,
		P75,
		P80,
		P85,
		P90,
		P95,
		/// <summary>
		/// PEND shares 19 with P95, so a bound written as below PEND leaves out P95, while one
		/// written as up to PEND includes it.
		/// </summary>
		PEND = 19,
	};

	/// <summary>
	/// 시장 조사 타입
	/// </summary>
	public enum eGameVisualStatisticsMode
	{
		None,
		SR, //Smoking Rate
		MS, //Marekt Share
		SH, // Social Heros
		ER, // Economic Revolution
	};

	/// <summary>
	/// 상자로 받는 보상 구분
	/// </summary>
	public enum eGameZoltarWishType
	{
		None,
		Seed_Upgrade,
	}

	//==========================================================
	/// UI 구분
	//==========================================================
	public enum eUIWindowType
	{
		/// <summary>
		/// Window ids are explicit and gapped, leaving 1, 5 and 6 unnamed.
		/// </summary>
		None = 0,
		Company = 2,
		Global_Farm_Lab = 3,
		Global_Inventory = 4,
		Local_Status = 7,
		Room = 8,
	}

	public enum eUIWindowType_X
	{
		None = 0,
		Company_Detail = 1,
		Product_Sales_Detail = 2,
		CashStore = 3,
		Monthly_Reports = 4,
		Recently_Sell_Info_Detail = 5,
		Room_Inventory = 6,
	}

	public enum eX_Window_Room_Inventory_Common_Panel {
		/// <summary>
		/// Panel ids skip 3. Door is 4 here but 1 in eGameRoomPropsType and 13 in
		/// eGameRoom_Operation, so values cannot be cast between these enums.
		/// </summary>
		None = 0,
		Client = 1,
		Seed	 = 2,
		Door	 = 4,
		Chair = 5	,
		BGM		= 6,
		WEED  =7 ,
		WEED_NotExist = 8,
		Safe  =9	,
		Fan   = 10,
		Pot   =11	,
		Soil  = 12 ,
		Nutrition = 13 ,
		Light     = 14 ,
		Gem   = 15 ,
	}


	
	public enum eGameRoomPositionType
	{
		Lobby = 0,
		Cultivation=1,
	}


	//==========================================================
	/// 방 정보
	//==========================================================
	public enum eGameRoomPropsType
	{
		None,
		Door = 1,
		Chair = 2,
		Audio = 3,
		Music = 4,
		StrongBox = 5,
		Light = 6,
		Jewel = 7,
		Ventilator = 8,
		Pot = 9,
		Fertilizer = 10,
		Nutritional = 11,
		/// <summary>
		/// END is 12, one past Nutritional, so it can serve as the exclusive bound of a loop over
		/// prop types that starts at Door.
		/// </summary>
		END,	
	};

	public enum eGameRoom_Operation
	{
      /// <summary>
      /// Navigation takes 0 to 2, and object operations begin at 10.
      /// </summary>
      None = 0,
      Go_Lobby = 1, 
      Go_Cultivation = 2, 
		Audio = 10,
		Client = 11,
		Chair = 12,
		Door = 13,
      Showcase = 14,
      /// <summary>
      /// From Seed onward, each prop has an odd _Info value followed by its _Select one higher, for
      /// example Pot_Info 17 and Pot_Select 18, up to Nutrition_Select at 26.
      /// </summary>
      Seed_Info = 15,      
      Seed_Select = 16,
      Pot_Info = 17,
      Pot_Select = 18,
      Soil_Info = 19,
      Soil_Select = 20,
      Light_Info = 21,
      Light_Select = 22,
      Gem_Info = 23,
      Gem_Select = 24,
      Nutrition_Info = 25,      
      Nutrition_Select = 26,
		/// <summary>
		/// Safe_Select, Fan_Select and Music_Select continue implicitly at 27, 28 and 29.
		/// </summary>
		Safe_Select ,
      Fan_Select,
      Music_Select
	}

	public enum eGameRoom_ClientSelectResult
      {
         /// <summary>
         /// None is 0 and NO_WEED is 1. The Low_, Not_Fav_ and Not_Fresh reasons fill 2 to 9.
         /// </summary>
         None,
         NO_WEED,
         Low_Quality,
         Low_Weight,
         Not_Fav_Type,
         Not_Fav_Flavor,
         Not_Fav_Effect,
         Not_Fav_THC,
         Not_Fav_CBD,
         Not_Fresh,
         /// <summary>
         /// OK is 10 and the High_ results are 11 to 14, so comparing with OK separates the
         /// shortfall reasons below it from the High_ results above it.
         /// </summary>
         OK,
         High_No_Reason,
         High_Quality,
         High_THC,
         High_CBD
      };
  
	public enum eGameRoom_ClientEmoticon
	{	
		None,
		Sleepy,
		Angry,
		Cry ,
		Sad2,
		Sad3,
		Sulky,
		Calm ,
		Shy ,
		Smile,
		Tongue,
		Crazy,
		Surprised,
		Not_Refresh
	};

	public enum eMyHelpTip
       {
          /// <summary>
          /// P_ tips take 0 to 9, WL_ tips 10 to 16 and WFL_ tips 17 to 21, all numbered implicitly
          /// after P_Go_Dispensary.
          /// </summary>
          P_Go_Dispensary = 0,
          P_Open_Task,
          P_Tab_Task,
          P_Get_TaskReward,
          P_Close_Task,
          P_Tab_Local,
          P_Close_Local,
          P_Open_Farm,
          P_Tutorial_Select_Reion,
          P_ZoomInOut,

          WL_Tab_Tab_Product,
          WL_Tab_Tab_Branch,
          WL_Info_Entrance_Market,
          WL_Branch_Tab_Worker,
          WL_Branch_Worker_Add,
          WL_Product_Select,
          WL_Product_Develope,

          WFL_Tab_Farm,
          WFL_Next_Farm,
          WFL_Next_Lab,
          WFL_Hire_Farm,
          WFL_Hire_Lab,

          /// <summary>
          /// MAX is fixed at 64 rather than one past WFL_Hire_Lab (21), so storage sized by MAX has
          /// 64 slots, indices 0 to 63.
          /// </summary>
          MAX = 64,
        }	
	
	public enum eUIMessageBox_Y
	{
		None = 0,
		Help = 1,
		OK = 2,
		Yes_Or_No = 3,
		GameStart = 10,
		GameEnd = 11,
		Global_Farm_OutputStatus =15,
		Event_Rotary_Result = 20,
		Rank_Up_Congratulation = 32, //!< 계급 변경
		Welcome_Back = 35,
		Indie_Game_Developer = 36,
		Need_Your_Voice = 39,
		Rate_US = 40,
		Rotary_Result = 41,
		Seed_Unknown_Open = 42,
		Seed_Upgrade_Result = 43,
		Showcase_Is_Empty = 44,
		Showcase_Is_Full = 45,
		Showcase_Is_Product_Expiration = 46,
		Thank_You_For_Share = 49,
		Seed_Unknown_StoreBox = 50,
		New_Client = 51,
		New_Client_In_Door = 52,
		Client_Friendship_Prize = 53,
		Gem_Craft_Ready = 54,
		Gem_Craft_Result = 55,
		Go_Dispensary_First = 56,
		AD_REWARD_SUCCESS =71,

		/// <summary>
		/// The HELP_ members after HELP_FL_FARM count up implicitly: HELP_FL_LAB is 81 and
		/// HELP_LOCAL_2BRANCH_3M is 85.
		/// </summary>
		HELP_FL_FARM = 80,
		HELP_FL_LAB,
		HELP_LOCAL_1INFO,
		HELP_LOCAL_2BRANCH_1INFO,
		HELP_LOCAL_2BRANCH_2WL,
		HELP_LOCAL_2BRANCH_3M,

		Delete_SaveFile = 100,
	}

	public enum eUIMessageBox_Y_TypeValue
	{
		/// <summary>
		/// Sub-type codes are explicit and grouped: purchases sit in the 50s and 60s and local
		/// warnings in the 80s. OK_ results run from 99 to 160, with farm output status at 130 and
		/// 131, room warnings at 180 and 181, and the yes-or-no prompt at 200.
		/// </summary>
		None = 0,
		Purchase_CEOItem = 51,
		Purchase_Expert = 52,
		Purchase_Product = 55,
		Purchase_GameMoney = 61,
		Purchase_HIGH = 62,
		OK_Warning_LOCAL_WO = 80,
		OK_Warning_LOCAL_MA_NeedMore_Products = 82,
		OK_Warning_LOCAL_LO_NeedMore_Products = 84,
		OK_Insufficient_Heart = 99,
		OK_Insufficient_Diamond = 100,
		OK_Insufficient_HIGH = 101,
		OK_Insufficient_GameMoney = 102,
		OK_RestorePurchase_Success = 103,
		OK_RestorePurchase_Fail = 104,
		OK_RestorePurchase_Already = 105,
		OK_RestorePurchase_NoRecord = 106,
		OK_IAP_Purchase_Success = 110,
		OK_IAP_Purchase_Fail = 111,
		OK_IAP_Purchase_Cancel = 112,
		OK_SIMPLE_SUCESS_DEVELOPMENT = 120,
		OK_SIMPLE_FAILED_DEVELOPMENT = 121,
		Global_Farm_OutputStatus_Good = 130,
		Global_Farm_OutputStatus_Bad = 131,
		OK_Need_Diamond_For_Use_FastTimeMode = 150,
		OK_Tutorial_End = 160,
		OK_Insufficient_Room_Chair = 180,
		OK_Insufficient_Room_GemNum_For_Craft = 181,
		YES_OR_NO_Remove_Plant = 200,
	}

	public enum eUIMessageBox_Z
	{
		None = 0,
		Exit = 1,
		
	}

	public enum eTweenCallType
	{
		None = 0,
		OnFinishFade_Window_FadeScreen = 1,
	}

	public enum eGameSoundEffectType
       {
          /// <summary>
          /// Sound ids are explicit and run from 0 to 109 without gaps.
          /// </summary>
          None = 0,
          Button = 1,
          Button_Tab = 2,
          Close = 3,
          Event_Dispatch_Rotary = 4,
          Task_GetReward = 5,
          Open = 6,
          Open_Insufficient = 7,
          Rotary_Attach = 8,
          Rotary_Fail = 9,
          Rotary_Fire = 10,
          Rotary_Success = 11,
          Simple_Fail = 12,
          Simple_Success = 13,
          Warning_Insufficient_Leaf = 14,
          World_Get_Diamond = 15,
			World_Get_Money_High = 16,
          World_Get_Money_Low = 17,
	       World_Get_HIGH = 18,
	       Zoltar_Add_Batting_Success = 19,
	       Zoltar_Judgment = 20,
	       Zoltar_Success = 21,	       
          Zoltar_Cheat_Laugh = 22,
          Cash_Bill_Counter = 23,
          Cash_Register = 24,          
          /// <summary>
          /// Numbered variants are consecutive, so one can be picked by offset: Bong1 to Bong5 are
          /// 25 to 29, Breathe1 to Breathe7 are 30 to 36, and Joint1 to Joint5 are 62 to 66.
          /// </summary>
          Bong1 = 25,
          Bong2 = 26,
          Bong3 = 27,
          Bong4 = 28,
          Bong5 = 29,
          Breathe1 = 30,
          Breathe2 = 31,
          Breathe3 = 32,
          Breathe4 = 33,
          Breathe5 = 34,
          Breathe6 = 35,
          Breathe7 = 36,          
          Bulb_Socket = 37,
          Chair_Setup = 38,
          Client_Buy = 39,
          Client_uhoh_pitch = 40,
          Crack = 41,
          Crack_Pot = 42,
          Cultivation_Door_Close = 43,
          Cutting_Scissors = 44,
          Dead_Plant = 45,
          Disappointed_Crowd = 46,
          Door_Bell = 47,
          Door_Knock_Female1 = 48,
          Door_Knock_Female2 = 49,
          Door_Knock_Female3 = 50,
          Door_Knock_Male_1 = 51,
          Door_Knock_Male_2 = 52,
          Door_Knock_Male_Politeness = 53,
          Door_Knock_Male_Urgent = 54,
          Door_Setup = 55,
          Fan_Small_Setup = 56,
          Fan_Big_Setup = 57,
          Gem_Craft = 58,
          Gem_Setup = 59,
          Heart_UP = 60,
          Heart_DN = 61,
          Joint1 = 62,
          Joint2 = 63,
          Joint3 = 64,
          Joint4 = 65,
          Joint5 = 66,
          Legalized_Large_Crowd_Applause1 = 67,
          Legalized_Large_Crowd_Applause2 = 68,
          Legalized_Revolution = 69,
          Lobby_Door_Open = 70,
          Nutrition = 71,
          Pot = 72,
          Safe_Door_Close = 73,
          Safe_Door_Close_Big = 74,
          Safe_Door_Open = 75,
          Seed = 76,
          Seed_Hunter_KeyExplosion = 77,
          Showcase_Close = 78,
          Showcase_Open = 79,
          /// <summary>
          /// Soil1 to Soil3 are likewise consecutive, 80 to 82.
          /// </summary>
          Soil1 = 80,
          Soil2 = 81,
          Soil3 = 82,
          Stairs_Descending = 83,
          Trash = 84,
          UFO = 85,
          UnLock_Now = 86,
          Vaporizer = 87,
          Water_Big = 88,
          Water_Small = 89,
          Voice_Congratulations = 90,
          Voice_Alaska_Oregon_Use = 91,
          Voice_Bernie_Sanders_Speech = 92,
          Voice_Cannabis_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis = 93,
          Voice_Cheer = 94,
          Voice_Colorado_Legal_Marijuana = 95,
          Voice_Free_Free_Freedom_Weed = 96,
          Voice_Freedom_Weed =97,
          Voice_Freedom_Weed_Free_Free =98,
          Voice_In_the_poll = 99,
          Voice_Justin_Trudeau_needs_to_legalizing = 100,
          Voice_Legalization_in_Alaska_News = 101,
          Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis = 102,
          Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis_2 = 103,
          Voice_Legalize_in_two_states = 104,
          Voice_Legalize_It = 105,
          Voice_new_goldrush = 106,
          Voice_Next_BattleGround_Legalize_Marijuana = 107,
          Voice_Pass_Short = 108,
          Voice_Yes_We_Cannabis = 109
       }

	//==========================================================
	/// Global farms and labs, nine of each (index into their constant tables)
	//==========================================================
	public enum eGameFarmType
	{
		/// <summary>
		/// Farms run 0 to 8, so a farm's value is its index.
		/// </summary>
		FarmA = 0, FarmB, FarmC, FarmD, FarmE, FarmF, FarmG, FarmH, FarmI
	}

	public enum eGameLabType
	{
		/// <summary>
		/// Labs use the same numbering as farms, so FarmC and LabC are both 2.
		/// </summary>
		LabA = 0, LabB, LabC, LabD, LabE, LabF, LabG, LabH, LabI
	}



}
