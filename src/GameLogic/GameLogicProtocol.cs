/*
 * Defines the game's shared codes for customers and their tastes, weed products, experts, CEO
 * abilities and items, gifts, costs, news, music, languages and regions. Several enums keep None
 * at 0 or -1 for no choice and END one past the last real value, so END equals the count of
 * members from 0 and works as a range or array bound. Some values are laid out to line up with
 * other enums, such as the ability and hire checks in eGameConditionCheckType, so a fixed offset
 * converts between them.
 */
namespace GameLogic
{
public enum eGameClientGenderType
{
	None = 0,
	Male = 1,
	Female = 2,
	/// <summary>
	/// END is 3, one past Female, so valid genders are below 3.
	/// </summary>
	END = 3
}
}

namespace GameLogic
{
public enum eGameClientJobType
{
	Unemployed = 0,
	Actor = 1,
	Actress = 2,
	Architect = 3,
	Artist = 4,
	Biologists = 5,
	Businessman = 6,
	Carpenter = 7,
	Chemists = 8,
	Clerk = 9,
	Computer_programmer = 10,
	Counselor = 11,
	Dancer = 12,
	Dj = 13,
	Doctor = 14,
	Editor = 15,
	Farmer = 16,
	Fisher = 17,
	Florist = 18,
	Game_developer = 19,
	Graphic_designer = 20,
	Journalist = 21,
	Lawyer = 22,
	Mechanics = 23,
	Model = 24,
	Movie_director = 25,
	Musician = 26,
	Novelist = 27,
	Nurse = 28,
	Painter = 29,
	Photographer = 30,
	Professor = 31,
	Reporter = 32,
	Rugby_player = 33,
	Salesman = 34,
	Secretary = 35,
	Soldier = 36,
	Skiing_player = 37,
	Student = 38,
	Veterinarian = 39,
	Waitress = 40,
	Web_designer = 41,
	Writer = 42,
	Singer = 43,
	Foreign_student = 44,
	Chef = 45,
	/// <summary>
	/// END is 46: real jobs are 0 to 45, with Unemployed at 0.
	/// </summary>
	END = 46
}
}

namespace GameLogic
{
/// <summary>
/// No None or END member here; every value from 0 to 8 is a real category.
/// </summary>
public enum eGameClientWeedCategory
{
	Normal = 0,
	Super = 1,
	Mega = 2,
	Ultra = 3,
	Holy = 4,
	God = 5,
	Alien = 6,
	VIP = 7,
	Flag = 8
}
}

namespace GameLogic
{
public enum eGameClientWeedType
{
	None = -1,	//!< no type asked for
	Hybrid = 0,
	Sativa = 1,
	Indica = 2,
	/// <summary>
	/// END 3 counts the three real types; None at -1 stays outside the 0 to END range.
	/// </summary>
	END = 3
}
}

namespace GameLogic
{
public enum eGameClientPreference_Flavor
{
	/// <summary>
	/// Unknown at 0 is also the default value, so real flavors are 1 to 12 and END is 13.
	/// </summary>
	Unknown = 0,
	Banana = 1,
	Blueberry = 2,
	Cherry = 3,
	Green_Apple = 4,
	Green_Grape = 5,
	Lemon = 6,
	Orange = 7,
	Pear = 8,
	Red_Apple = 9,
	Red_Grape = 10,
	Strawberry = 11,
	Tomato = 12,
	END = 13
}
}

namespace GameLogic
{
public enum eGameClientPreference_Effect
{
	/// <summary>
	/// None 0 and END 13 bracket the real effects 1 to 12.
	/// </summary>
	None = 0,
	Happy = 1,
	Cheerful = 2,
	Euphoric = 3,
	Alert = 4,
	Creative = 5,
	Relaxed = 6,
	Focused = 7,
	Energetic = 8,
	Uplifted = 9,
	Sociable = 10,
	Hungry = 11,
	Sleepy = 12,
	END = 13
}
}

namespace GameLogic
{
public enum eGameNewsStatus
{
	/// <summary>
	/// Real statuses start at 101, leaving None at 0 as the default.
	/// </summary>
	None = 0,
	Achievement = 101,
	Good = 102,
	JobFinished = 103,
	Warning = 104,
	Critical = 105,
}
}

namespace GameLogic
{
public enum eGameExpert
{
	/// <summary>
	/// None is -1 so banker keeps 0, letting expert values act as zero-based indexes 0 to 9.
	/// </summary>
	None = -1,
	banker = 0,
	fund_manager = 1,
	real_estate_agent = 2,
	tax_accountant = 3,
	lawyer = 4,
	body_guard = 5,
	spy = 6,
	agriculture_consultant = 7,
	fertilizer_scientist = 8,
	pesticides_scientist = 9,
}
}

namespace GameLogic
{
public enum eGameClient_PositionType
{
	None = 0,
	Entrance = 1,
	/// <summary>
	/// Chairs run 2 to 7, so a chair's index is its value minus 2 (Chair_03 is 5).
	/// </summary>
	Chair_00 = 2,
	Chair_01 = 3,
	Chair_02 = 4, 
	Chair_03 = 5,
	Chair_04 = 6,
	Chair_05 = 7
}
}

namespace GameLogic
{
public enum eGameClient_UsePurposeType
{
	Recreational_Use = 0,
	Pain = 1,
	Chronic_pain = 2, 
	Depression = 3, 
	Epilepsy = 4, 
	Fibromyalgia = 5, 
	Insomnia = 6, 
	Lack_of_appetite = 7, 
	Muscles_spasms = 8, 
	Neuropathy = 9, 
	Parkinsonism = 10, 
	Polymyalgia = 11,
	Polyneuralgia = 12,
	PTSD = 13, 
	Rheumatoid_arthritis = 14, 
	Stress = 15, 
	Tourettes_syndrome = 16,
	/// <summary>
	/// END 17 counts the purposes 0 to 16.
	/// </summary>
	END = 17
}
}

namespace GameLogic
{
public enum eGameClientGiftType
{
	None = 0,
	/// <summary>
	/// Seed_0 to Seed_5 are 1 to 6, so the seed number is the value minus 1 (Seed_4 is 5).
	/// </summary>
	Seed_0 = 1,
	Seed_1 = 2,
	Seed_2 = 3,
	Seed_3 = 4,
	Seed_4 = 5,
	Seed_5 = 6,
	Jewel = 7,
	Light = 8,
	Pot = 9,
	Fertilizer = 10,
	Chair = 11,
	Door = 12,
	Music = 13,
	Ventilator = 14,
	Ticket = 15,
	Nutrition = 16,
	Safe = 17,
	Diamond = 18,
	/// <summary>
	/// END 19 is one past Diamond.
	/// </summary>
	END = 19
}
}

namespace GameLogic
{
public enum eGameClientPreference_SmokingType
{
	Joint = 0,
	Bong = 1,
	Vaporizer = 2,
	/// <summary>
	/// END 3 counts the three smoking types.
	/// </summary>
	END = 3
}
}

namespace GameLogic
{
public enum eGameConditionCheckType
{
	None = 0,
	Build_Product = 5,
	Rank = 10, 
	BuyDiamond = 11,
	ProductNum = 20,
	BranchNum = 21,
	Local_SmokingRate = 22,
	Global_SmokingRate = 23,
	Local_MarketShare = 24,
	Global_MarketShare = 25,
	Local_Employee = 26,
	Global_Employee = 27,
	Local_DaySales = 28,
	Global_DaySales = 29,
	Local_DayProduceProduct = 30,
	Global_DayProduceProduct = 31,
	ProduceLeaf = 38,
	/// <summary>
	/// Each Ability value is 39 plus the matching eGameCEOAbilityType value: Charisma 1 gives 40,
	/// Luck 7 gives 46.
	/// </summary>
	Ability_charisma = 40,
	Ability_farm_management = 41,
	Ability_laboratory_management = 42,
	Ability_asset_management = 43,
	Ability_information_gathering = 44,
	Ability_lobbying_activity = 45,
	Ability_luck = 46,
	/// <summary>
	/// Hire_banker to Hire_spy are 50 plus the matching eGameExpert value (banker 0 gives 50, spy 6
	/// gives 56); the last three are 58, 60 and 61, so that offset does not hold for them.
	/// </summary>
	Hire_banker = 50,
	Hire_fund_manager = 51,
	Hire_real_estate_agent = 52, 
	Hire_tax_accountant = 53, 
	Hire_lawyer = 54, 
	Hire_body_guard = 55, 
	Hire_spy = 56, 
	Hire_agriculture_consultant = 58, 
	Hire_fertilizer_scientist = 60,
	Hire_pesticides_scientist = 61,
	Local_Build = 70,
	Local_Upgrade = 71 ,
	Local_Hire_MA = 72,  
	Local_Hire_LO = 73, 
	Local_Hire_WO = 74, 
	GlobalFarm_Build = 80, 
	GlobalFarm_Upgrade = 81, 
	GlobalFarm_Hire = 82,
	GlobalLab_Build = 83, 
	GlobalLab_Upgrade = 84, 
	GlobalLab_Hire = 85,
	Setup_CompanyName = 90,
	Ending = 91,
	Elapsed_Date = 92,
	Have_CEOItem = 93
}
}

namespace GameLogic
{
public enum eGameNewsFaceType
{
	None = 0,
	NewsAnchor_1 = 1,
	NewsAnchor_2 = 2,
	CEO_01 = 3,
	CEO_02 = 4,
	CEO_03 = 5,
	CEO_04 = 6,
	CEO_05 = 7,
	CEO_06 = 8,
	CEO_07 = 9,
	CEO_08 = 10,
	CEO_09 = 11,
	CEO_10 = 12,
	CEO_11 = 13,
	CEO_12 = 14,
	CEO_13 = 15,
	CEO_14 = 16,
	CEO_15 = 17,
	CEO_16 = 18,
	CEO_17 = 19,
	CEO_Player = 16,
}
}

namespace GameLogic
{
public enum eGameCEOAbilityType
{
	/// <summary>
	/// None 0 sits below the seven abilities, which run 1 to 7.
	/// </summary>
	None = 0,
	Charisma = 1,
	Farm_management = 2,
	Laboratory_management = 3, 
	Asset_management = 4,
	Information_gathering = 5, 
	Lobbying_activity = 6, 
	Luck = 7
}
}

namespace GameLogic
{
public enum eGameCEOItemCategory
{
	None = 0,
	Document = 1,
	Computer = 2,
	Peripheral = 3,
	Luxury = 4,
	Accessory = 5
}
}

namespace GameLogic
{
public enum eGameCEOItemType
{
	/// <summary>
	/// None is -1, leaving real items at 0 to 35.
	/// </summary>
	None = -1,
	diary = 0,
	laptop_computer = 1,
	tablet_pc = 2,
	pad = 3, 
	smartphone = 4, 
	satellite_telephone = 5,
	glasse = 6, 
	sunglass = 7, 
	lighter = 8, 
	fountain_pen = 9, 
	business_Card_Book = 10,
	wallet = 11,
	leather_briefcase = 12,
	luxury_briefcase = 13,
	titanium_briefcase = 14,
	encrypted_USB_Drives = 15,
	strongbox = 16,
	lucky_coin_copper = 17, 
	lucky_coin_silver = 18, 
	lucky_coin_gold = 19,
	lucky_coin_platinum = 20, 
	lucky_coin_Renaissance = 21,
	ring_gold = 22, 
	ring_platinum = 23, 
	ring_etc = 24, 
	lucky_ring_emerald = 25,
	lucky_ring_sapphire = 26,
	lucky_ring_diamond = 27,
	travel_carrier = 28,
	smartClock = 29,
	weed_t_shirt = 30,
	weed_bracelet = 31,
	weed_sunglasses = 32,
	weed_piple = 33,
	weed_bong = 34,
	weed_vaporizer = 35
}
}

namespace GameLogic
{
public enum eGameEmoticonFaceType
{
	None = 0,
	Skull = 1,
	Dead = 2,
	Frown = 3,
	Angry = 4,
	Rambo = 5,
	Annoyed = 6,
	Smirk = 7,
	Smile = 8,
	Laugh = 9
}
}

namespace GameLogic
{
	public enum eGameFacilityConversation_Target
	{
		None = 0,
		Target_L = 1,
		Target_R = 2
	}
}

namespace GameLogic
{
public enum eGameCostType
{
	None = 0,
	Money = 1,
	HIGH = 2,
	Diamond = 3,
	Heart = 4,
	Others = 5,
	/// <summary>
	/// TICKET_zoltar is 14, leaving 6 to 13 with no member.
	/// </summary>
	TICKET_zoltar = 14
}
}

namespace GameLogic
{
	public enum eCustomEffectType
	{
		/// <summary>
		/// None is -1, so real effects start at 0.
		/// </summary>
		None = -1,
		Unknown_Seed_Open = 0,
		Seed_Hunter = 1,
		Seed_Level_UP = 2,
	}
}

namespace GameLogic
{
	public enum eGameBGMType
	{
		/// <summary>
		/// Members after Warning_Alarm = 9 take implicit values from 10 (SilverSnow_Good_Morning)
		/// to 17 (Happy_Melody); 7 and 8 have no member.
		/// </summary>
		None = 0,
		
		/// <summary>
		/// 게임 메인
		/// </summary>
		GameMain = 1,
		/// <summary>
		/// 게임 타이틀과 엔딩
		/// </summary>
		GameTitleAndEnd = 2,
		/// <summary>
		/// 글로벌 농장 (UnLock)
		/// </summary>
		Global_Farm = 3,
		/// <summary>
		/// 글로벌 연구소 (Unloak)
		/// </summary>
		Global_Lab = 4,
		/// <summary>
		/// 럭키 룰렛
		/// </summary>
		Rotary = 5,
		/// <summary>
		/// 대박의 신, 조타
		/// </summary>
		Zoltar = 6,
		/// <summary>
		/// 게임 시작전 경보 사이렌
		/// </summary>
		Warning_Alarm = 9,

		/// <summary>
		/// 은빛 설원 - 좋은 아침이에요
		/// </summary>
		SilverSnow_Good_Morning,
		/// <summary>
		/// Audio Quattro - SKY
		/// </summary>
		AudioQuattro_SKY,
		/// <summary>
		/// The World Is Yours
		/// </summary>
		The_World_Is_Yours,
		/// <summary>
		/// Ragga Bounce
		/// </summary>
		Ragga_Bounce,
		/// <summary>
		/// Energetic Psy Trance
		/// </summary>
		Energetic_Psy_Trance,
		/// <summary>
		/// Missing You
		/// </summary>
		Missing_You,
		/// <summary>
		/// Summer Grooving
		/// </summary>
		Summer_Grooving,
		/// <summary>
		/// Happy Melody
		/// </summary>
		Happy_Melody,
	}
}

namespace GameLogic
{
	public enum eGameInternetCommunityEvent
	{
		Index_AppRate = 0,
		Index_Twitter = 1,
		Index_Facebook = 2,
		Index_Email = 3,
		Index_bug_report = 8,
		Index_Volunteer_Voice = 9,
        Index_clien = 10,
        Index_ppomppu = 11,
        Index_parkoz = 12,
        Index_ruliweb = 13,
		Index_rgrong_last = 14,
		
		// 인터넷 커뮤니티 쿠폰 코드.
		index_facebook_coupon_code_01 = 31,
		/// <summary>
		/// Each coupon member's value is 30 plus its two-digit suffix: _01 is 31, _02 is 32 and _33
		/// is 63.
		/// </summary>
		index_facebook_coupon_code_02 = 32,
		index_facebook_coupon_code_03 = 33,
		index_facebook_coupon_code_04 = 34,
		index_facebook_coupon_code_05 = 35,
		index_facebook_coupon_code_06 = 36,
		index_facebook_coupon_code_07 = 37,
		index_facebook_coupon_code_08 = 38,
		index_facebook_coupon_code_09 = 39,
		index_facebook_coupon_code_10 = 40,
		index_facebook_coupon_code_11 = 41,
		index_facebook_coupon_code_12 = 42,
		index_facebook_coupon_code_13 = 43,
		index_facebook_coupon_code_14 = 44,
		index_facebook_coupon_code_15 = 45,
		index_facebook_coupon_code_16 = 46,
		index_facebook_coupon_code_17 = 47,
		index_facebook_coupon_code_18 = 48,
		index_facebook_coupon_code_19 = 49,
		index_facebook_coupon_code_20 = 50,
		index_facebook_coupon_code_21 = 51,
		index_facebook_coupon_code_22 = 52,
		index_facebook_coupon_code_23 = 53,
		index_facebook_coupon_code_24 = 54,
		index_facebook_coupon_code_25 = 55,
		index_facebook_coupon_code_26 = 56,
		index_facebook_coupon_code_27 = 57,
		index_facebook_coupon_code_28 = 58,
		index_facebook_coupon_code_29 = 59,
		index_facebook_coupon_code_30 = 60,
		index_facebook_coupon_code_31 = 61,
		index_facebook_coupon_code_32 = 62,
		index_facebook_coupon_code_33 = 63,
	}
}

namespace GameLogic
{
	public enum eGameLanguage
	{
		None = 0,
		English = 1,
		Japanese = 2,
		Chinese_Traditional = 3,
		Chinese_Simplified = 4,
		Korean = 5,
		Spanish = 6
	}
}

namespace GameLogic
{
	public enum eGameLocalEventType
	{
		None = 0,
		/// <summary>
		/// Money, HIGH and Diamond use 1, 2 and 3, the same values as in eGameCostType, so an
		/// integer cast between the two enums keeps them.
		/// </summary>
		Money = 1,
		HIGH = 2,
		Diamond = 3
	}
}

namespace GameLogic
{
	public enum eGameLocalGameType
	{
        None = 0,

        /// <summary>
        /// Casino values start at 4; 1 to 3 have no member.
        /// </summary>
        Casino_Hawaii = 4,

        Casino_USA = 5,

        Casino_China = 6,

        Casino_Japan = 7,

		Casino_Brazil = 8,

		Casino_B_South_Africa = 9,

		Casino_Australia = 10,
    }
}

namespace GameLogic
{
	public enum eGameLocalType_People
	{
		/// <summary>
		/// Starts at 1 with no None, so a default value of 0 names no member.
		/// </summary>
		A_Western = 1,
		B_SouthAmerica_Africa = 2,
		C_Arab = 3,
		D_Asia_Common = 4,
		E_China = 5,
		F_Japan = 6,
		G_Korea = 7
	}

	public enum eGameLocalType_Region
	{
        /// <summary>
        /// None 0 is the default; real regions run 1 to 10.
        /// </summary>
        None = 0,

		/// <summary>
		/// 미국 중심의 서양(유럽 포함)
		/// </summary>
		Western_Europe = 1,

		Eastern_Europe = 2,

		Middle_East = 3,

		/// <summary>
		/// 동남아시아
		/// </summary>
		Southeast_Asia = 4,

		/// <summary>
		/// 동북아시아
		/// </summary>
		Northeast_Asia = 5,

		/// <summary>
		/// 미국-북미 (여러 지역별 사용자들이 있지만, 기본 언어는 미국과 동일)
		/// </summary>
		North_America = 6,

		/// <summary>
		/// 남미
		/// </summary>
		CentralAndSouth_America = 7,

		/// <summary>
		/// 아프리카
		/// </summary>
		Africa = 8,
		
		/// <summary>
		/// 호주(뉴질랜드 포함)
		/// </summary>
		Oceania = 9,
		
		/// <summary>
		/// 글로벌 전체 (공통적으로 사용하는 표현)
		/// </summary>
		GlobalAll = 10
	}
}
