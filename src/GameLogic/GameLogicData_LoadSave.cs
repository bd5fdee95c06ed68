/*
 * Keeps the game's persistent state in public fields and fixed-size parallel arrays, and turns it
 * into a binary stream and back in one fixed field order. Load and Save mirror each other entry
 * for entry. Save writes each count-prefixed table at its full array length (the news table at its
 * queue length). Load reads each count and, for most tables, returns false when the count is
 * larger than the array. Currency totals are stored as the shown value plus m_Random: the
 * Get_*_UIValue methods subtract it, the AddSub methods clamp the shown value, and Load and Save
 * add or strip it at the stream boundary. Awake builds the 256 region objects that Init and
 * Add_Market index and that Load and Save walk in list order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// As a MonoBehaviour this sits on a scene object, and Init publishes that object through
	/// GameplayStringDataSingleton.m_GameLogicDataObject.
	/// </summary>
	public class GameLogicData_LoadSave : MonoBehaviour
	{
		/// <summary>
		/// Start and Update are empty; region setup happens in Awake and the rest in Init, Load and
		/// Save when they are called.
		/// </summary>
		void Start ()
		{
		}

		void Update ()
		{
		}

		//[★.Load/Save.]
		public uint m_S_GameSaveDataVersion = 2;
		/// <summary>
		/// Save writes a fixed constant here at the start of every stream. Load compares the first
		/// uint against the same constant and returns false on any other value before reading
		/// anything else.
		/// </summary>
		public uint m_S_Begin_MagicCode;  //4
		/// <summary>
		/// Save sets this and m_S_SaveTimeEnd to the same DateTime.Now tick count and writes them
		/// as the second and the last entries. Load returns false when the two values it reads back
		/// differ, so a stream read out of step with Save's order fails at the very end.
		/// </summary>
		public long m_S_SaveTimeBegin;//8.저장시작 부분. [HACK]
		public bool m_S_UseBGMSound; //1.bg 음악 1.사용, 0.미사용.
		public bool m_S_UseSoundEffect; //1.
		public float m_S_fBGMVolume; //4.
		public float m_S_fEffectVolume; //4.
		public bool m_S_UseScrollSpeed; //1
		public byte m_S_Language; //1
		/// <summary>
		/// Saved and restored as-is; nothing in this class changes it.
		/// </summary>
		public int m_S_Time24; //4
		/// <summary>
		/// Load turns this turn count into whole calendar days with integer division by 24 before
		/// adding them to the start date. For example, 50 turns gives 50 / 24 = 2 days, and the 2
		/// leftover turns do not move m_CurrentGameTime.
		/// </summary>
		public ulong m_S_TurnCnt_Acc; //8
		/// <summary>
		/// A start year of zero makes Load skip rebuilding m_CurrentGameTime, so that field keeps
		/// its previous value.
		/// </summary>
		public ushort m_S_GameStartYear; // 시나리오 데이터가 바뀌지 않는 이상 변하지 않음
		public byte m_S_GameStartMonth;
		public byte m_S_GameStartDay;
		/// <summary>
		/// Not written to the stream. Load rebuilds it from the start date plus the whole days in
		/// m_S_TurnCnt_Acc, and Add_Market stamps a region's market-opened date from it.
		/// </summary>
		public System.DateTime m_CurrentGameTime;
		public byte m_S_GameSpeed; //1
		/// <summary>
		/// Together with the five byte fields below, this holds the wall-clock time of the last
		/// save. Set_LastPlayTime_For_WelcomBack fills all six, and
		/// Get_Diff_Seconds_For_WelcomeBack turns them back into a DateTime.
		/// </summary>
		public ushort m_S_LastGamePlayYear_Time; //2
		public byte m_S_LastGamePlayMonth_Time; //1
		public byte m_S_GamePlayDay_Time; //1
		public byte m_S_GamePlayHour_Time; //1
		public byte m_S_GamePlayMin_Time; //1
		public byte m_S_GamePlaySec_Time; //1
		/// <summary>
		/// In IsTutorialStatus, -1 and any value of 16 or more mean inactive. Every other value,
		/// including 0 to 15 and negatives other than -1, counts as active.
		/// </summary>
		public int m_S_Tutorial_Seq = -1; //4
		/// <summary>
		/// Load and Save do not read or write this field, so it keeps whatever value the instance
		/// already has.
		/// </summary>
		public bool m_Tutorial_Map_Lock; //1
		public bool m_S_MiniTip_World_Zoom; //1
		public byte m_S_GlobalStatusFlag_GlobalMarketShareRate; //1
		public byte m_S_GlobalStatusFlag_GlobalSmokingRate; //1
		/// <summary>
		/// The length byte and the name string are written as two separate stream entries and read
		/// back the same way.
		/// </summary>
		public bool m_S_CompanyName_Changed; //1
		public byte m_S_CompanyName_Length; //1
		public string m_S_CompnayName = string.Empty;
		
		/// <summary>
		/// Ten parallel 24-entry statistics arrays, where index i of each array belongs to the same
		/// record. Save always writes all 24 records, each as ten values in the order these arrays
		/// are declared. Load accepts 0 to 24 records and leaves the indexes it does not read
		/// untouched.
		/// </summary>
		public ulong[] m_vS_Latest_GlobalStatistics_SoldProduct = new ulong[24];
		public float[] m_vS_Latest_GlobalStatistics_MarketShare = new float[24];
		public float[] m_vS_Latest_GlobalStatistics_SmokingRate = new float[24];
		public long[] m_vS_Latest_GlobalStatistics_Sales = new long[24];
		public long[] m_vS_Latest_GlobalStatistics_Net_Profit = new long[24];
		public long[] m_vS_Latest_GlobalStatistics_GlobalWeed_Production = new long[24];
		public long[] m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption = new long[24];
		public long[] m_vS_Latest_GlobalStatistics_GlobalFarm_Maintenance = new long[24];
		public long[] m_vS_Latest_GlobalStatistics_GlobalLab_Maintenance = new long[24];
		public long[] m_vS_Latest_GlobalStatistics_Interest = new long[24];

		/// <summary>
		/// Update_TotalSoldProductValue moves every whole million out of this running value into
		/// m_S_Global_TotalSoldPackage_Acc, leaving only the remainder below one million here.
		/// </summary>
		public ulong m_S_Global_TotalSoldProduct_Value;//8.[HACK].내부적으로 단위 1백만으로 변환
		public ulong m_S_Global_TotalSoldPackage_Acc;//8.[HACK]

		/// <summary>
		/// Saved and restored only; no method in this class reads or changes it.
		/// </summary>
		public uint m_S_Rank; //4//[HACK].
		/// <summary>
		/// Load and Save do not read or write this field.
		/// </summary>
		public int m_EXP_Percentage; //4
		/// <summary>
		/// Capped at 16 by both Save and Load. Save follows it with that many random bytes, and
		/// Load reads and discards the same number. The stream length therefore varies with this
		/// value without shifting the meaning of any other field.
		/// </summary>
		public byte m_S_SaveDummyByteNum; //1

		/// <summary>
		/// These two constants bound the band AddSub_Money keeps the shown money in. Above
		/// MAX_SPACE_MONEY_MAX_VALUE, whole units of MAX_SPACE_MONEY_MIN_VALUE are moved into
		/// m_S_ExtraMoney. Below MAX_SPACE_MONEY_MIN_VALUE, one unit is pulled back when the shown
		/// extra money is positive.
		/// </summary>
		public const long MAX_SPACE_MONEY_MIN_VALUE = 1000000000000000000L;
		public const long MAX_SPACE_MONEY_MAX_VALUE = 2000000000000000000L;
		
		/// <summary>
		/// Raised inside AddSub_Money after a successful addition whenever the stored money exceeds
		/// it; nothing in this class lowers it.
		/// </summary>
		public long m_S_MaxRecord_Money; //8//최대 보유금
		public long m_S_MaxRecord_Profit_Per_Day; //8//하루 최대 수입.

		/// <summary>
		/// Offset shared by the five currency stores: each stored value equals the shown value plus
		/// this number. Save writes it before the currencies, and Load reads it first so it can add
		/// it to each shown value that follows. Changing it alone through
		/// DoNotUseInGame_Set_RandomValue_For_GameCheat shifts every shown currency by the
		/// difference.
		/// </summary>
		private int m_Random;//[HACK]이중 대입.
		/// <summary>
		/// Holds the shown money plus m_Random. Read it through Get_Money_UIValue and change it
		/// through AddSub_Money so that the offset, the zero floor and the band carry stay
		/// consistent.
		/// </summary>
		private long m_S_Money;	//[HACK] 필드 분산, 참조 분리A,B,C
		/// <summary>
		/// Holds the count of whole MAX_SPACE_MONEY_MIN_VALUE units carried out of m_S_Money, plus
		/// m_Random. AddSub_Money raises it by the push quotient or lowers it by one on a pull.
		/// </summary>
		private long m_S_ExtraMoney;//[HACK] 필드 분산, 참조 분리A,B,C

		// 멀티 캐쉬.
		
		private long m_HIGH_Value;	  //[HACK] 필드 분산, 참조 분리A,B,C
		/// <summary>
		/// Holds the shown diamond count plus m_Random. AddSub_Diamond adds to it with no bound in
		/// either direction.
		/// </summary>
		private long m_Diamond_Value;	 //[HACK] 필드 분산, 참조 분리A,B,C
		/// <summary>
		/// Holds the shown heart count plus m_Random. AddSub_Heart floors the shown value at 0 and
		/// stops positive additions at m_Current_MAX_HEART_VALUE.
		/// </summary>
		private long m_S_Heart;			 //[HACK] 필드 분산, 참조 분리A,B,C

		/// <summary>
		/// Saved and restored only; no method in this class counts it down.
		/// </summary>
		public int m_S_Heart_Generation_LeftTime_Sec; //4
		/// <summary>
		/// IsHeart_UNLIMITED reports true while this is above zero. It is saved and restored, but
		/// nothing in this class decrements it.
		/// </summary>
		public int m_S_Heart_UNLIMITED_TIME_LEFT_Sec; //4
		/// <summary>
		/// Set by Update_Heart_Generation_Value to a tenth of the heart cap; Load and Save do not
		/// read or write it.
		/// </summary>
		public int m_Current_Heart_Generation_Value; //4
		/// <summary>
		/// Upper bound used by AddSub_Heart. It starts at 1000 and is replaced through
		/// Update_Heart_Generation_Value. It is not written to the stream, so any other cap has to
		/// be set again after a load.
		/// </summary>
		public long m_Current_MAX_HEART_VALUE = 1000L; //8
		/// <summary>
		/// Saved and restored only; none of the purchase checks below read it.
		/// </summary>
		public long m_S_BuyDiamond_Bak; //8
		/// <summary>
		/// IsPurchaseDiamond is true when any of counters 1 to 4 is above zero. Counter 4 alone
		/// drives IsPurchaseVIP, and counter 5 is checked separately by
		/// IsPurchaseDiamond_IPHONE_ONLY_FOR_SPEED.
		/// </summary>
		public int m_S_BuyDiamond1_Value; //4
		public int m_S_BuyDiamond2_Value; //4
		public int m_S_BuyDiamond3_Value; //4
		public int m_S_BuyDiamond4_Value; //4
		/// <summary>
		/// Save and Load loop over this array's Length with no count prefix. Resizing it changes
		/// the stream layout from this point on, and older saves would then be read out of step.
		/// </summary>
		public bool[] m_vS_Buy_1_4_ItemArrary = new bool[20]; //1 * 20
		/// <summary>
		/// Present in the stream only from version 2. On an older save, Load skips the read and
		/// this field keeps its current value.
		/// </summary>
		public int m_S_BuyDiamond5_Only_Value_Ver2; //4
		
		/// <summary>
		/// Share count for the day recorded in the three date fields below. Check_NativeShare
		/// allows a share while this is below 3 on the same day, and resets it to 1 when it records
		/// a share on a new day.
		/// </summary>
		public int m_S_NativeShareNum_Per_Day; //4 < 0.2 만번 * 3(회) <
		public ushort m_S_NativeShare_Btn_Year_Time; //2
		public byte m_S_NativeShare_Btn_Month_Time; //1
		public byte m_S_NativeShare_Btn_Day_Time; //1
		/// <summary>
		/// Incremented only on the same-day path of Check_NativeShare. Once it is above 10, that
		/// method returns false before it looks at the date at all.
		/// </summary>
		public int m_S_NativeShareNum_Per_Day_ACC; //4 < 0.2 만번 * 3(회) <

		/// <summary>
		/// The like flags and six time fields are written and read as one block.
		/// Set_FacebookLike_Btn_Time_For_WelcomBack stamps the time, and
		/// Get_Diff_Seconds_For_FacebookLike_Btn measures elapsed seconds from it.
		/// </summary>
		public bool m_S_FacebookLike_Btn; //1
		public bool m_S_Receive_FaceBookLike_Reward; //1
		public ushort m_S_FacebookLike_Btn_Year_Time; //2
		public byte m_S_FacebookLike_Btn_Month_Time; //1
		public byte m_S_FacebookLike_Btn_Day_Time; //1
		public byte m_S_FacebookLike_Btn_Hour_Time; //1
		public byte m_S_FacebookLike_Btn_Min_Time; //1
		public byte m_S_FacebookLike_Btn_Sec_Time; //1

		/// <summary>
		/// Same layout and handling as the like block above, using the FacebookFriend stamp and
		/// difference methods.
		/// </summary>
		public bool m_S_FacebookFriend_Btn; //1
		public bool m_S_Receive_FaceBookFriend_Reward; //1
		public ushort m_S_FacebookFriend_Btn_Year_Time; //2
		public byte m_S_FacebookFriend_Btn_Month_Time; //1
		public byte m_S_FacebookFriend_Btn_Day_Time; //1
		public byte m_S_FacebookFriend_Btn_Hour_Time; //1
		public byte m_S_FacebookFriend_Btn_Min_Time; //1
		public byte m_S_FacebookFriend_Btn_Sec_Time; //1
		//MI6_능력_농장
		public int m_nCurrent_FocusIndex_GlobalFarm; //4
		/// <summary>
		/// Save forces this to 9 and writes all nine farm entries, each as status, notify flag and
		/// worker count. Load rejects counts above 9 and leaves entries past the count as they
		/// were.
		/// </summary>
		public byte m_S_GlobalFarmTypeNum; //1
		public eHaveStatus[] m_vS_GlobalFarm_Value = new eHaveStatus[9]; //1.Low,Mid,High,Freedom
		public eNewNotify[] m_vS_GlobalFarm_NewNotify = new eNewNotify[9]; //1.Low,Mid,High,Freedom
		public ushort[] m_vS_GlobalFarmWorkerNum = new ushort[9];
		//MI6_능력_연구실
		public int m_nCurrent_FocusIndex_GlobalLab; //4
		/// <summary>
		/// Handled exactly like the farm table: nine entries of status, notify flag and worker
		/// count, forced to 9 on save and capped at 9 on load.
		/// </summary>
		public byte m_S_GlobalLabTypeNum; //1
		public eHaveStatus[] m_vS_GlobalLab_Value = new eHaveStatus[9]; //1.Low,Mid,High,Freedom
		public eNewNotify[] m_vS_GlobalLab_NewNotify = new eNewNotify[9]; //1.Low,Mid,High,Freedom
		public ushort[] m_vS_GlobalLabWorkerNum = new ushort[9];
		//CEO_증권
		public ushort m_S_CEOItems_TypeNum; //2
		/// <summary>
		/// CEO item tables of 36 entries. Each entry is stored as upgrade count, status and notify
		/// flag in that order. Save writes all 36, and Load rejects a larger count.
		/// </summary>
		public byte[] m_vS_CEOItems_DevAccCnt = new byte[36]; //업그레이드 증가 개수
		public eHaveStatus[] m_vS_CEOItems_Value = new eHaveStatus[36];
		public eNewNotify[] m_vS_CEOItems_NewNotify = new eNewNotify[36];
		/// <summary>
		/// Saved and restored only, straight after the CEO table.
		/// </summary>
		public int m_S_LastFocus_CEOItems; //4 < 1 * 40
		//지원실
		public ushort m_S_ExpertItems_TypeNum; //2
		/// <summary>
		/// Same three-value entry layout as the CEO table, with 10 entries.
		/// </summary>
		public byte[] m_vS_ExpertItems_DevAccCnt = new byte[10]; //업그레이드 증가 개수
		public eHaveStatus[] m_vS_ExpertItems_Value = new eHaveStatus[10];
		public eNewNotify[] m_vS_ExpertItems_NewNotify = new eNewNotify[10];
		public int m_S_LastFocus_ExpertItems; //4 < 1 * 40

		//[HACK].카운트 분산.
		public int m_S_Event_Get_Money_AccValue; //4
		/// <summary>
		/// These event accumulators are saved and restored as plain ints in declaration order,
		/// after the expert focus index.
		/// </summary>
		public int m_S_Event_Get_HIGH_AccValue; //4
		public int m_S_Event_Get_Diamond_AccValue; //4
		public int m_S_Event_Rotary_AccValue; //4
		/// <summary>
		/// AddSub_Ticket_Zoltar keeps this between 0 and 100. Load reads it back without applying
		/// that range.
		/// </summary>
		public sbyte m_S_Ticket_Zoltar; //1
		/// <summary>
		/// These four floats are not written to the stream.
		/// </summary>
		public float m_Zoltar_Add_Batting_1_Arg1; // 4//일시적인 로터리 보상을 위한 더미 변수(운명카드).
		public float m_Zoltar_Add_Batting_1_Arg2; // 4//일시적인 로터리 보상을 위한 더미 변수(운명카드).
		public float m_Zoltar_Add_Batting_2_Arg1; // 4//일시적인 로터리 보상을 위한 더미 변수(운명카드).
		public float m_Zoltar_Add_Batting_2_Arg2; // 4//일시적인 로터리 보상을 위한 더미 변수(운명카드).
		//커뮤니티 이벤트. 지난주의 이벤트 한주 분량
		public int m_S_InternetCommunityEventy_Num; //4
		/// <summary>
		/// Save always writes all 64 bytes behind a count of 64. Load accepts any count up to 64
		/// and fills only that many.
		/// </summary>
		public byte[] m_vS_InternetCommunityEvent = new byte[64]; //0.06kb 64byte
		//소지품
		public ushort m_S_ProductNum; //2
		/// <summary>
		/// Per-product tables of 242 entries, each stored as upgrade count, status and notify flag.
		/// Save writes all 242, and Load rejects a larger count.
		/// </summary>
		public byte[] m_vS_Product_DevAccCnt = new byte[242]; // 0.24kb == 242byte
		public eHaveStatus[] m_vS_Product_Value = new eHaveStatus[242];
		public eNewNotify[] m_vS_Product_NewNotify = new eNewNotify[242];
		public int m_S_LastFocus_Product; //4 < 1 * 40
		
		//※.Task
		public ushort m_S_Task_Num; //2
		/// <summary>
		/// m_S_Task_Num is forced to 113 by both Save and Load. This index, the task value and its
		/// notify flag are the only task state stored, with no per-task entries.
		/// </summary>
		public ushort m_S_Task_CurrentIndex; //2
		public eTask_Value m_S_Task_Value; //1
		public eNewNotify m_S_Task_NewNotify_Current; //1
		
		//[HACK] 게임진행 상황 플래그.
		public byte m_S_Game_Status; //1
		/// <summary>
		/// Load and Save do not read or write this field.
		/// </summary>
		public int m_Current_GameEnding_PictureIndex; //4
				
		//소프트키보드.
		private ushort m_S_Recent_Send_NewsIndex_Count; //2//[HACK] 필드 분산, 참조 이중화.
		/// <summary>
		/// These fixed arrays are the stream form of the news queue: index, language code and
		/// region index per entry, with m_S_Recent_Send_NewsIndex_Count entries in use.
		/// SaveNews_To_Data fills them from the lists, and LoadNews_From_Data feeds them back
		/// through Add_News.
		/// </summary>
		private ushort[] m_vS_Recent_Send_News_IndexArray = new ushort[50]; //0.1kb == 100byte
		private byte[] m_vS_Recent_Send_News_LanguageCodeArray = new byte[50]; //0.05kb == 50byte
		private short[] m_vS_Recent_Send_News_RegionIndexArray = new short[50]; //0.1kb == 100 byte
		/// <summary>
		/// Runtime news queue as three parallel lists kept in step by Add_News and Remove_News.
		/// Index 0 is the oldest entry and the one Get_News returns.
		/// </summary>
		private List<ushort> m_lstNews_Index = new List<ushort>();
		private List<byte> m_lstNews_LanguageCode = new List<byte>();
		private List<short> m_lstNews_RegionIndex = new List<short>();
		//※WEED, Operation
		public int m_S_CurrentFocus_Region; //4
		//게임월드
		public List<GameLogicData_LoadSave_Part___Region> m_lstRegions = new List<GameLogicData_LoadSave_Part___Region>();
		
		/// <summary>
		/// Load and Save do not read or write this field.
		/// </summary>
		public int m_CurrentFocus_Product; //4
		
		//@@@@@@@@. Money 포커스 플레이(광고,배팅 게임)를 위한 추가 변수.		
		public int m_Exit_Room_Cnt___For_AD; //4
		
		/// <summary>
		/// Save forces this to 5 and writes every cultivation slot. Load rejects values above 5 and
		/// reads that many slots, leaving the rest untouched.
		/// </summary>
		public byte m_S_WD_Cultivation_SLOT_NUM; //1//아직 누락된 재배칸이 있는지? 체크.

		/// <summary>
		/// The WD counters from here through m_S_WD_TotalClient_VisitNum_Acc are saved and restored
		/// in declaration order, right after the region blocks.
		/// </summary>
		public long m_S_WD_CurrentTimeSec; //8

		public long m_S_WD_TimeSec_Acc; //8//전체 플레이시간
		public int m_S_WD_UFO_ShowCnt_Acc; //4//UFO 등장회수(미션용)
		public int m_S_WD_UFO_CheckTimeSec; //4//UFO 등장을 위한 체크타임
		public long m_S_WD_WEEDSELL_FOR_RANK; //8
		public long m_S_WD_HIGH_Acc; //8//전체 획득 HIGH량(미션용)
		public long m_S_WD_SELL_WEED_Cnt_Acc; //8//전체 판매 weed량 (미션용)
		public long m_S_WD_WEED_Harvest_Cnt_Acc; //8//전체 수확 weed량 (미션용)
		public long m_S_WD_TotalClient_VisitNum_Acc; //8 클라이언트 총 방문수 (미션용)

		/// <summary>
		/// Written as two single entries ahead of the door slot table.
		/// </summary>
		public sbyte m_S_WD_ALLOC___ENTRANCE_DoorID; //1
		public byte m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM; //1
		/// <summary>
		/// Save forces this to 6 and writes six door slots, each a client ID and an 8-byte wait
		/// time. Load rejects values above 6.
		/// </summary>
		public byte m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX; //1

		public sbyte[] m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID = new sbyte[6]; //0.1
		public long[] m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec = new long[6]; //0.1

		/// <summary>
		/// Save writes this count, then the two visit counters below, then the per-client table.
		/// Save forces it to 58, and Load rejects values above 58.
		/// </summary>
		public byte m_S_WD_Client_Num; //1
		public int m_S_WD_Client_Visit_Check_Circle_Cnt; //4
		public int m_S_WD_Client_Visit_After_Time_Cnt; //4

		/// <summary>
		/// Save forces this to 6 and writes six chair records of thirteen values each, in the order
		/// of the arrays below. Load rejects counts above 6.
		/// </summary>
		public byte m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM; //1
		public sbyte[] m_vS_WD_ALLOC___SIT_CHAIR_ChairID = new sbyte[6]; //0.1
		public sbyte[] m_vS_WD_ALLOC___SIT_CHAIR_ClientID = new sbyte[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Sit_TimeSec = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt = new int[6]; //0.6
		public float[] m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate = new float[6]; //0.6
		public bool[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Use_SpecialAbility = new bool[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec = new int[6]; //0.6
		public int[] m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec = new int[6]; //0.6

		//@@@@@@@@.음악재생 동기화체크
		public sbyte m_S_WD_ALLOC___AudioSystemID; //1
		/// <summary>
		/// Saved together with the audio system ID and the BGM time as a three-entry block.
		/// </summary>
		public sbyte m_S_WD_ALLOC___Current_BGM_ID; //1//현재 랜덤으로 재생중인 BGM ID
		public int m_S_WD_ALLOC___Current_BGM_TimeSec; //4//현재 랜덤으로 재생중인 BGM Time

		//쇼케이스에 잉여여유분이 없고 비상식품 슬롯에 여유분이 있을 때 체크.
		public bool m_bCanNotCut_BecauseShowcaseIsFull; //1
		/// <summary>
		/// Save forces this to 20 and writes every showcase slot. Load rejects values above 20.
		/// </summary>
		public byte m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM; //1

		/// <summary>
		/// Twenty parallel showcase arrays indexed by slot. A negative SeedID marks a slot as empty
		/// for IsExist_WEED_Showcase, GetNum_WEED_Showcase and IsExistSpace_WD_Showcase.
		/// Add_WD_Showcase_Product and Remove_WD_Showcase_Product shift all of these arrays
		/// together, so any new showcase array has to join both shifts, both clears and both stream
		/// loops.
		/// </summary>
		public short[] m_vS_WD_ALLOC___ShowcaseProduct_SeedID = new short[20]; //2
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade = new byte[20]; //0.2
		public float[] m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff = new float[20]; //0.8
		public int[] m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec = new int[20]; //0.8(부패상품)
		public int[] m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec = new int[20]; //0.8(부패상품)
		public float[] m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate = new float[20]; //0.8
		public float[] m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate = new float[20]; //0.8
		public eGameClientPreference_Flavor[] m_vS_WD_ALLOC___ShowcaseProduct_Flavor = new eGameClientPreference_Flavor[20]; //0.2
		public int[] m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram = new int[20]; //0.8
		/// <summary>
		/// Add_WD_Showcase_Product sets both the original and the current per-gram price to the
		/// same value, so they differ only after something else changes the current one.
		/// </summary>
		public int[] m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig = new int[20]; //0.8
		public int[] m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram = new int[20]; //0.8
		public eGameWeed_SaleType[] m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type = new eGameWeed_SaleType[20]; //0.2
		public eNewNotify[] m_vS_WD_ALLOC___ShowcaseProduct_NewNotify = new eNewNotify[20]; //0.2

		/// <summary>
		/// Twelve effect bytes per slot, shifted and cleared together with the rest of the slot.
		/// </summary>
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry = new byte[20];
		public byte[] m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy = new byte[20];

		/// <summary>
		/// The strongbox ID, circulator ID and circulator time are saved as single entries after
		/// the showcase table.
		/// </summary>
		public sbyte m_S_WD_ALLOC___StrongBox_ID; //1
		public sbyte m_S_WD_ALLOC___Air_Circulator_ID; //1
		public int m_S_WD_ALLOC___Air_Circulator_OperationTImeSec; //4
		/// <summary>
		/// Load and Save do not read or write this flag.
		/// </summary>
		public bool m_Broken_Air_Circulator_Status; //1
		
		//[재배중인 식물별 정보](ALLOC___Cultivation)
		public short[] m_vS_WD_ALLOC___Cultivation_SeedID = new short[5]; //2 << -1체크바람.
		public byte[] m_vS_WD_ALLOC___Cultivation_SeedGrade = new byte[5]; //1
		/// <summary>
		/// IsCultivation_Slot and IsCompletion_Cultivation read only CurrentTimeSec and
		/// RemainTimeSec. Both above zero means growing, current above zero with remain exactly
		/// zero means ready, and a current of zero makes both predicates false.
		/// </summary>
		public int[] m_vS_WD_ALLOC___Cultivation_CurrentTimeSec = new int[5]; // 4
		public int[] m_vS_WD_ALLOC___Cultivation_ReductionTimeSec = new int[5]; //4
		public int[] m_vS_WD_ALLOC___Cultivation_RemainTimeSec = new int[5]; //4

		/// <summary>
		/// These buff values are zeroed by Cultivation___Remove_Plant along with the seed and the
		/// timers.
		/// </summary>
		public float[] m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate = new float[5]; //4
		public int[] m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time = new int[5]; //4
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy = new byte[5]; //1
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry = new byte[5];
		public byte[] m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy = new byte[5];

		//후천 능력치.
		public int[] m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX = new int[5]; //4
		/// <summary>
		/// Cultivation___Remove_Plant resets the maximum to 1 and the current value to 0.
		/// </summary>
		public int[] m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current = new int[5]; //4

		//[CalcStatus]
		public sbyte[] m_vS_WD_ALLOC___Cultivation_PotID = new sbyte[5]; //1
		/// <summary>
		/// Pot, jewel and light assignments and their timers survive Cultivation___Remove_Plant.
		/// The water level, fertilizer and supplement of the slot are reset.
		/// </summary>
		public int[] m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX = new int[5]; //4
		public float[] m_vS_WD_ALLOC___Cultivation_Pot_Water = new float[5]; //4
		public int[] m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec = new int[5]; //4
		public sbyte[] m_vS_WD_ALLOC___Cultivation_JewelID = new sbyte[5]; //1
		public sbyte[] m_vS_WD_ALLOC___Cultivation_FertilizerID = new sbyte[5]; //1
		public sbyte[] m_vS_WD_ALLOC___Cultivation_LightID = new sbyte[5]; //1
		public int[] m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec = new int[5]; //4
		public sbyte[] m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID = new sbyte[5]; //1
		public int[] m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec = new int[5]; //4
		
		//@@@@@@@@.클라이언트
		public eHaveStatus[] m_vS_WD_Client_Value = new eHaveStatus[58]; //1
		public eNewNotify[] m_vS_WD_Client_NewNotify = new eNewNotify[58]; //1
		public eGameClient_PositionType[] m_S_WD_Client_PositionType = new eGameClient_PositionType[58]; //1
		public long[] m_vS_WD_Client_TotalSales_Acc = new long[58]; //qnt8
		public long[] m_vS_WD_Client_TotalWeight_Acc = new long[58]; //qnt8
		public long[] m_vS_WD_Client_BuyProductCnt_Acc = new long[58]; //qnt8
		public long[] m_vS_WD_Client_TotalTip_Acc = new long[58]; //qnt8
		public int[] m_vS_WD_Client_VisitNum_Acc = new int[58]; //4
		public long[] m_vS_WD_Client_GetSampleProductCnt_Acc = new long[58]; //qnt8
		public long[] m_vS_WD_Client_FriendShipExp_Acc = new long[58]; //qnt8
		public byte[] m_vS_WD_Client_FriendShipLv_0_19 = new byte[58]; //q
		public long[] m_vS_WD_Client_FriendShipExp_Current = new long[58]; //qnt8
		public int[] m_vS_WD_Client_Kicked_Cnt_Acc = new int[58]; //1.내쫒은 횟수4
		public int[] m_vS_WD_Cilent_TimeLeftSec = new int[58]; //4
		public int[] m_vS_WD_Cilent_LastConversation_Index = new int[58]; //4
		
		//BGM↑
		public int m_S_WD_SEED_ENFORCEMENT_Success_Cnt_Acc; //4
		/// <summary>
		/// The five seed counters are saved and restored in declaration order, ahead of the BGM
		/// table.
		/// </summary>
		public int m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Acc; //4
		public int m_S_WD_SEED_ENFORCEMENT_Success_Cent_Seq; //4
		public int m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Seq; //4
		public int m_S_WD_UNKNOWN_SEED_OPEN_Cnt_Acc; //4

		/// <summary>
		/// Each inventory table from here down has a count that Save sets to the array length and
		/// Load checks against it. Each entry is status and notify flag, followed by an owned count
		/// for most tables.
		/// </summary>
		public byte m_S_WD_BGM_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_BGM_Value = new eHaveStatus[8]; //1
		public eNewNotify[] m_vS_WD_BGM_NewNotify = new eNewNotify[8];
		/// <summary>
		/// BGM entries store the creator client ID where the other tables store an owned count.
		/// </summary>
		public sbyte[] m_vS_WD_BGM_CreatorClientID = new sbyte[8]; //1

		public byte m_S_WD_STRONGBOX_NUM; //1
		public eHaveStatus[] m_vS_WD_STRONGBOX_Value = new eHaveStatus[3]; //1
		public eNewNotify[] m_vS_WD_STRONGBOX_NewNotify = new eNewNotify[3];
		public byte[] m_vS_WD_STRONGBOX_HaveNum = new byte[3]; //1

		public byte m_S_WD_DOOR_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_DOOR_Value = new eHaveStatus[10]; //1
		public eNewNotify[] m_vS_WD_DOOR_NewNotify = new eNewNotify[10];
		public byte[] m_vS_WD_DOOR_HaveNum = new byte[10]; //1

		public byte m_S_WD_CHAIR_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_CHAIR_Value = new eHaveStatus[20]; //1
		public eNewNotify[] m_vS_WD_CHAIR_NewNotify = new eNewNotify[20];
		public byte[] m_vS_WD_CHAIR_HaveNum = new byte[20]; //1

		public byte m_S_WD_POT_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_POT_Value = new eHaveStatus[10]; //1
		public eNewNotify[] m_vS_WD_POT_NewNotify = new eNewNotify[10];
		public byte[] m_vS_WD_POT_HaveNum = new byte[10]; //1

		public byte m_S_WD_AIR_CIRCULATOR_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_AIR_CIRCULATOR_Value = new eHaveStatus[4]; //1
		public eNewNotify[] m_vS_WD_AIR_CIRCULATOR_NewNotify = new eNewNotify[4];
		public byte[] m_vS_WD_AIR_CIRCULATOR_HaveNum = new byte[4]; //1
		/// <summary>
		/// Air circulator entries carry an extra 4-byte operation time after the owned count.
		/// </summary>
		public int[] m_vS_WD_AIR_CIRCULATOR_OperationTImeSec = new int[4]; //4

		/// <summary>
		/// The seed table is the only one with a two-byte count and a two-byte owned count, plus an
		/// upgrade byte per entry. A negative count read by Load makes its loop run zero times.
		/// </summary>
		public short m_S_WD_SEED_NUM; //2//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_SEED_Value = new eHaveStatus[180]; //1
		public eNewNotify[] m_vS_WD_SEED_NewNotify = new eNewNotify[180];	//1		//초기값 0
		public short[] m_vS_WD_SEED_HaveNum = new short[180]; //2
		public byte[] m_vS_WD_SEED_DevAccCnt_For_Upgrade = new byte[180]; //1

		public byte m_S_WD_JEWEL_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_JEWEL_Value = new eHaveStatus[35]; //1
		public eNewNotify[] m_vS_WD_JEWEL_NewNotify = new eNewNotify[35];	//1		//초기값 0
		public byte[] m_vS_WD_JEWEL_HaveNum = new byte[35]; //1

		public byte m_S_WD_LIGHT_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_LIGHT_Value = new eHaveStatus[10]; //1
		public eNewNotify[] m_vS_WD_LIGHT_NewNotify = new eNewNotify[10];	//1		//초기값 0
		public byte[] m_vS_WD_LIGHT_HaveNum = new byte[10]; //1

		public byte m_S_WD_FERTILIZER_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_FERTILIZER_Value = new eHaveStatus[20]; //1
		public eNewNotify[] m_vS_WD_FERTILIZER_NewNotify = new eNewNotify[20];	//1		//초기값 0
		public byte[] m_vS_WD_FERTILIZER_HaveNum = new byte[20]; //1

		public byte m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM; //1//기존발견 / 신규발견(NewIcon체크)
		public eHaveStatus[] m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value = new eHaveStatus[10]; //1
		public eNewNotify[] m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify = new eNewNotify[10];	//1		//초기값 0
		public byte[] m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum = new byte[10]; //1
		
		//마지막으로 배치했던 ID
		public sbyte m_S_WD_Lastest_CilentID = -1; //1
		/// <summary>
		/// The last placed IDs default to -1 and are saved and restored as-is in declaration order,
		/// using the sizes declared here (sbyte or short).
		/// </summary>
		public sbyte m_S_WD_Lastest_BGMID = -1; //1
		public sbyte m_S_WD_Lastest_DoorID = -1; //1
		public sbyte m_S_WD_Lastest_ChairID = -1; //1
		public short m_S_WD_Lastest_SeedID_Normal = -1; //2
		public short m_S_WD_Lastest_SeedID_Super = -1; //2
		public short m_S_WD_Lastest_SeedID_Mega = -1; //2
		public short m_S_WD_Lastest_SeedID_Ultra = -1; //2
		public short m_S_WD_Lastest_SeedID_Holy = -1; //2
		public short m_S_WD_Lastest_SeedID_God = -1; //2
		public short m_S_WD_Lastest_SeedID_Alien = -1; //2
		public short m_S_WD_Lastest_SeedID_VIP = -1; //2
		public short m_S_WD_Lastest_SeedID_Flag = -1; //2
		public sbyte m_S_WD_Lastest_StrongBox = -1; //1
		public sbyte m_S_WD_Lastest_AIR_CIRCULATOR = -1; //1
		public sbyte m_S_WD_Lastest_PotID = -1; //1
		public sbyte m_S_WD_Lastest_FertilizerID = -1; //1
		public sbyte m_S_WD_Lastest_LightID = -1; //1
		public sbyte m_S_WD_Lastest_JewelID = -1; //1
		public sbyte m_S_WD_Lastest_NutritionID = -1; //1
		
		//작업실
		public eGameRoom_Operation m_Room_Operation_Type; //4
		/// <summary>
		/// These room fields through m_Current_UFO_Client_WaitingTime are runtime state that Load
		/// and Save do not read or write. Reset_Room_Value_Operation returns the operation type to
		/// None and the two slot selections to -1.
		/// </summary>
		public eGameRoomPositionType m_Current_Room_PositionType; //4
		
		public int m_Current_Selected_Lobby_SlotID = -1; //4
		public int m_Current_Selected_Cultivation_SlotID = -1; //4
		public int m_Current_Selected_UFO_ClientID = -1; //4
		public int m_Current_New_ClientID = -1; //4
		public int m_Current_LevelUP_ClientID = -1; //4
		public int m_Current_UFO_Client_WaitingTime; //4//UFO체크와 대기시간이 연동 되어있음.

		/// <summary>
		/// Save forces this to 100 and writes all 100 sale records. Load rejects counts above 100.
		/// Input_WD_Room_Weed_Sell_Info keeps the newest sale at index 0.
		/// </summary>
		public ushort m_S_WD_Room_Weed_Sell_Info_Num; //2
		public short[] m_vS_WD_Lastest_Sell_Weed___SeedID = new short[100]; //2
		public byte[] m_vS_WD_Lastest_Sell_Weed___SeedGrade = new byte[100]; //1
		public sbyte[] m_vS_WD_Lastest_Sell_Weed___ClientID = new sbyte[100]; //1
		public int[] m_VS_WD_Lastest_Sell_Weed___Payment = new int[100]; //4
		public ushort[] m_VS_WD_Lastest_Sell_Weed___Weight = new ushort[100]; //2

		/// <summary>
		/// Written just before the end marker.
		/// </summary>
		public ulong m_S_GameEndingRecordTime_Turn; //8
		/// <summary>
		/// Save writes a count of 64 followed by all 64 entries.
		/// </summary>
		public int[] m_vS_HelpTip_ShowCnt = new int[64];
		/// <summary>
		/// Trailing copy of m_S_SaveTimeBegin and the last value in the stream, checked by Load
		/// against the one read at the start.
		/// </summary>
		public long m_S_SaveTimeEnd;
		
		/// <summary>
		/// Stamps the current local time into the six last-play fields. Save calls this before
		/// writing, so every stream records the time it was written.
		/// </summary>
		public void Set_LastPlayTime_For_WelcomBack()
		{
			System.DateTime CurrentPlayTime = System.DateTime.Now;
			m_S_LastGamePlayYear_Time = ( System.UInt16 )CurrentPlayTime.Year; //2
			m_S_LastGamePlayMonth_Time = ( System.Byte )CurrentPlayTime.Month; //1
			m_S_GamePlayDay_Time = ( System.Byte )CurrentPlayTime.Day; //1
			m_S_GamePlayHour_Time = ( System.Byte )CurrentPlayTime.Hour; //1
			m_S_GamePlayMin_Time = ( System.Byte )CurrentPlayTime.Minute; //1
			m_S_GamePlaySec_Time = ( System.Byte )CurrentPlayTime.Second; //1
		}
		
		/// <summary>
		/// Rebuilds a DateTime from the six stored fields and subtracts it from the current local
		/// time. The fields must form a valid date: the DateTime constructor throws
		/// ArgumentOutOfRangeException for values such as a zero year or month. A stored time later
		/// than now gives negative components and so a negative result.
		/// </summary>
		public int Get_Diff_Seconds_For_WelcomeBack()
		{
			System.DateTime LstPlayTime = new System.DateTime( ( int )m_S_LastGamePlayYear_Time, ( int )m_S_LastGamePlayMonth_Time, ( int )m_S_GamePlayDay_Time, ( int )m_S_GamePlayHour_Time, ( int )m_S_GamePlayMin_Time, ( int )m_S_GamePlaySec_Time );
			System.DateTime CurrentPlayTime = System.DateTime.Now;
			System.TimeSpan tmpTimeSpan = CurrentPlayTime - LstPlayTime;
			// Summing the components gives the whole seconds in the span. For example, 1 day 2 h 3
			// min 4 s gives 4 + 180 + 7200 + 86400 = 93784.
			int DiffSec = tmpTimeSpan.Seconds;
			DiffSec += tmpTimeSpan.Minutes * 60;
			DiffSec += tmpTimeSpan.Hours * 3600;
			DiffSec += tmpTimeSpan.Days * 24 * 3600;
			return DiffSec;
		}

		/// <summary>
		/// For example, 15 returns true, while 16 and -1 return false.
		/// </summary>
		public bool IsTutorialStatus() //게임 초기 튜토리얼 하드락.
		{
			if( m_S_Tutorial_Seq == -1 ) return false;
			if( 16 <= m_S_Tutorial_Seq ) return false;
			return true;
		}
		/// <summary>
		/// Moves whole millions into the package total. For example, 3,450,000 adds 3 to
		/// m_S_Global_TotalSoldPackage_Acc and leaves 450,000. A value of exactly 1,000,000 or less
		/// returns unchanged, so 1,000,000 stays as is rather than becoming one package.
		/// </summary>
		public void Update_TotalSoldProductValue()
		{
			if( 1000000L >= m_S_Global_TotalSoldProduct_Value ) return;
			ulong tmpLong = m_S_Global_TotalSoldProduct_Value / 1000000;
			m_S_Global_TotalSoldPackage_Acc += tmpLong;
			m_S_Global_TotalSoldProduct_Value -= tmpLong * 1000000;
		}
		
		/// <summary>
		/// Returns the raw offset.
		/// </summary>
		public int GetRandomValue_For_GameCheat()
		{
			return m_Random;
		}
		/// <summary>
		/// Sets the offset without touching the stored currencies, so every shown value moves. For
		/// example, stored money 1,500 with offset 500 shows 1,000; setting the offset to 700 makes
		/// it show 800.
		/// </summary>
		public void DoNotUseInGame_Set_RandomValue_For_GameCheat( int a_Value )
		{
			m_Random = a_Value;
		}

		/// <summary>
		/// Subtracts the shared offset; for example, stored 10,500 with m_Random 500 shows 10,000.
		/// </summary>
		public long Get_Money_UIValue()
		{
			long uiValue = m_S_Money - m_Random; //1.UI Output, 2.체크 처리로직(Diff)
			return uiValue;
		}
		/// <summary>
		/// Adds a_Value (negative to spend) to the shown money. A result below zero sets the shown
		/// money to exactly 0 and returns early, skipping the record update and the band checks.
		/// For example, shown 300 with a_Value -500 ends at 0, not -200.
		/// </summary>
		public void AddSub_Money( long a_Value )//true:추가, false:빌림.
		{
			long uiValue = Get_Money_UIValue();
			if( 0 > ( uiValue + a_Value ) )
			{
				m_S_Money = 0;
				m_S_Money += m_Random;
				return;
			}
			m_S_Money += a_Value;
			if( m_S_Money > m_S_MaxRecord_Money ) m_S_MaxRecord_Money = m_S_Money;
			uiValue = Get_Money_UIValue();
			// The quotient is taken from the stored value, which includes m_Random. With m_Random
			// 0 and a shown 2.3e18 after the add, 2.3e18 / 1e18 = 2 units move to m_S_ExtraMoney
			// and 0.3e18 stays here.
			if( MAX_SPACE_MONEY_MAX_VALUE < uiValue ) //2.경계양쪽 전진.2_1.밀기
			{
				long tmp1 = m_S_Money / MAX_SPACE_MONEY_MIN_VALUE;
				AddSub_ExtraMoney( tmp1 );
				m_S_Money -= tmp1 * MAX_SPACE_MONEY_MIN_VALUE;
			}
			else if( MAX_SPACE_MONEY_MIN_VALUE > uiValue ) //2.경계양쪽 전진.2_2..당기기
			{
				// Only one unit is pulled per call, and only while the shown extra money is
				// positive. For example, shown money 0.5e18 with shown extra money 2 becomes
				// 1.5e18 and 1.
				long tmp2 = Get_ExtraMoney_UIValue();
				if( 0 < tmp2 )
				{
					m_S_Money += MAX_SPACE_MONEY_MIN_VALUE;
					AddSub_ExtraMoney( -1 );
				}
			}
		}
		/// <summary>
		/// Sets the stored value directly, so the shown money becomes a_Value minus m_Random. No
		/// floor, record or band check is applied.
		/// </summary>
		public void DoNotUseInGame_Set_Money_For_GameCheat( long a_Value )
		{
			m_S_Money = a_Value;
		}

		/// <summary>
		/// Shown extra money is the stored value minus the shared offset, as for the other
		/// currencies.
		/// </summary>
		public long Get_ExtraMoney_UIValue()
		{
			long uiValue = m_S_ExtraMoney - m_Random; //1.UI Output, 2.체크 처리로직(Diff)
			return uiValue;
		}
		/// <summary>
		/// Adds a_Value to the stored value. The offset stays in place because the value is added
		/// rather than replaced.
		/// </summary>
		private void AddSub_ExtraMoney( long a_Value )//true:추가, false:빌림
		{
			m_S_ExtraMoney += a_Value;
		}
		public void DoNotUseInGame_Set_ExtraMoney_For_GameCheat( long a_Value )
		{
			m_S_ExtraMoney = a_Value;
		}

		/// <summary>
		/// Shown HIGH is the stored value minus the shared offset.
		/// </summary>
		public long Get_HIGH_UIValue()
		{
			long uiValue = m_HIGH_Value - m_Random; //1.UI Output, 2.체크 처리로직(Diff)
			return uiValue;
		}
		/// <summary>
		/// Only the upper end is bounded. A sum above 999999999999999999 is stored as that cap plus
		/// m_Random. For example, shown 999999999999999990 plus 20 lands exactly on the cap.
		/// </summary>
		public void AddSub_HIGH( long a_Value )
		{
			long uiValue = Get_HIGH_UIValue();
			if( 999999999999999999 < ( uiValue + a_Value ) )
			{
				m_HIGH_Value = 999999999999999999;
				m_HIGH_Value += m_Random;
				return;
			}
			m_HIGH_Value += a_Value;
		}
		public void DoNotUseInGame_Set_HIGH_For_GameCheat( long a_Value )
		{
			m_HIGH_Value = a_Value;
		}

		/// <summary>
		/// Shown diamonds are the stored value minus the shared offset.
		/// </summary>
		public long Get_Diamond_UIValue()
		{
			long uiValue = m_Diamond_Value - m_Random; //1.UI Output, 2.체크 처리로직(Diff)
			return uiValue;
		}
		/// <summary>
		/// Adds straight to the stored value, with no floor or cap on the shown count.
		/// </summary>
		public void AddSub_Diamond( long a_Value )
		{
			m_Diamond_Value += a_Value;
		}
		public void DoNotUseInGame_Set_Diamond_For_GameCheat( long a_Value )
		{
			m_Diamond_Value = a_Value;
		}
		
		/// <summary>
		/// Shown hearts are the stored value minus the shared offset.
		/// </summary>
		public long Get_Heart_UIValue()
		{
			long uiValue = m_S_Heart - m_Random; //1.UI Output, 2.체크 처리로직(Diff)
			return uiValue;
		}
		/// <summary>
		/// A result below zero sets the shown hearts to 0. A positive a_Value that would pass the
		/// cap is reduced so that the sum lands exactly on the cap. Negative a_Value skips the cap
		/// check.
		/// </summary>
		public void AddSub_Heart( long a_Value )
		{
			long uiValue = Get_Heart_UIValue();
			if( 0 > ( uiValue + a_Value ) )//감소
			{
				m_S_Heart = 0;
				m_S_Heart += m_Random;
				return;
			}
			if( ( 0 < a_Value ) && ( ( uiValue + a_Value ) > m_Current_MAX_HEART_VALUE ) )
			{
				// With cap 1,000, shown 950 and a_Value 100, the adjustment is 1,000 - 1,050 =
				// -50, so only 50 is added. If the shown count is already above the cap, for
				// example 1,200 plus 10, the adjustment is -210 and the count drops to 1,000.
				long additionalValue = m_Current_MAX_HEART_VALUE - ( uiValue + a_Value );
				a_Value += additionalValue;
			}
			m_S_Heart += a_Value;
		}
		public void DoNotUseInGame_Set_Heart_For_GameCheat( long a_Value )
		{
			m_S_Heart = a_Value;
		}

		/// <summary>
		/// True while the unlimited-heart timer is above zero.
		/// </summary>
		public bool IsHeart_UNLIMITED()
		{
			if( 0 < m_S_Heart_UNLIMITED_TIME_LEFT_Sec )
				return true;
			return false;
		}

		/// <summary>
		/// Replaces the heart cap and sets the generation amount to a tenth of it with integer
		/// division. For example, 1,000 gives 100 and 25 gives 2.
		/// </summary>
		public void Update_Heart_Generation_Value( long a_MaxHeartValue )
		{
			m_Current_MAX_HEART_VALUE = a_MaxHeartValue;
			m_Current_Heart_Generation_Value = ( int )( a_MaxHeartValue / 10L );
		}
		
		/// <summary>
		/// Purchase counters 1 to 4 count here; counter 5 is checked only by
		/// IsPurchaseDiamond_IPHONE_ONLY_FOR_SPEED.
		/// </summary>
		public bool IsPurchaseDiamond()
		{
			if( ( 0 < m_S_BuyDiamond1_Value ) || ( 0 < m_S_BuyDiamond2_Value ) || ( 0 < m_S_BuyDiamond3_Value ) || ( 0 < m_S_BuyDiamond4_Value ) )
				return true;
			return false;
		}

		public bool IsPurchaseDiamond_IPHONE_ONLY_FOR_SPEED()
		{
			if( 0 < m_S_BuyDiamond5_Only_Value_Ver2 )
				return true;
			return false;
		}
		
		/// <summary>
		/// Only counter 4 decides this.
		/// </summary>
		public bool IsPurchaseVIP()
		{
			if( 0 < m_S_BuyDiamond4_Value )
				return true;
			return false;
		}
		
		/// <summary>
		/// Returns whether a share is allowed now. When the parameter is true, it also records the
		/// share in the day count. The total guard runs first, then the stored date is compared
		/// with today, and the date is stamped on the first-time and new-day paths.
		/// </summary>
		public bool Check_NativeShare( bool DoNotCheck_Only_AddTime_Btn = false )
		{
			//Global Stat
			if( 10 < m_S_NativeShareNum_Per_Day_ACC ) return false;
			
			System.DateTime NowDateTime = System.DateTime.Now;
			bool returnBool = false;
			bool useDateChange = false;
			
			// A stored year of 0 means no date was ever stamped, which is treated like a new day.
			if( 0 == m_S_NativeShare_Btn_Year_Time )
			{
				if( true == DoNotCheck_Only_AddTime_Btn )
				{
					m_S_NativeShareNum_Per_Day = 1;
				}
				returnBool = true;
				useDateChange = true;
			}
			else if( ( ( ushort )NowDateTime.Year == m_S_NativeShare_Btn_Year_Time ) && ( ( byte )NowDateTime.Month == m_S_NativeShare_Btn_Month_Time ) && ( ( byte )NowDateTime.Day == m_S_NativeShare_Btn_Day_Time ) )
			{
				//하루 3회 제한.
				if( 3 > m_S_NativeShareNum_Per_Day )
				{
					// The total is incremented only on this path; the first-time and new-day paths
					// set the day count to 1 without touching it. For example, a day count of 2
					// with the parameter true becomes 3 and returns true, and the next same-day
					// call returns false because 3 is not below 3.
					if( true == DoNotCheck_Only_AddTime_Btn )
					{
						m_S_NativeShareNum_Per_Day++;
						m_S_NativeShareNum_Per_Day_ACC++;
					}
					returnBool = true;
				}
			}
			else
			{
				// Reached when the year, month or day differs from the stored date.
				if( true == DoNotCheck_Only_AddTime_Btn )
				{
					m_S_NativeShareNum_Per_Day = 1;
				}
				returnBool = true;
				useDateChange = true;
			}
			
			// The date is stamped on the first-time and new-day paths regardless of the parameter.
			// A call with false on a new day therefore moves the stored date forward while the day
			// count keeps its earlier value.
			if( true == useDateChange ) //타임바뀌는경우에만 갱신.
			{
				m_S_NativeShare_Btn_Year_Time = ( ushort )NowDateTime.Year;
				m_S_NativeShare_Btn_Month_Time = ( byte )NowDateTime.Month;
				m_S_NativeShare_Btn_Day_Time = ( byte )NowDateTime.Day;
			}

			return returnBool;
		}

		/// <summary>
		/// Stamps the current local time into the six like-button time fields, as
		/// Set_LastPlayTime_For_WelcomBack does for the last-play fields.
		/// </summary>
		public void Set_FacebookLike_Btn_Time_For_WelcomBack()
		{
			System.DateTime CurrentPlayTime = System.DateTime.Now;
			m_S_FacebookLike_Btn_Year_Time = ( System.UInt16 )CurrentPlayTime.Year; //2
			m_S_FacebookLike_Btn_Month_Time = ( System.Byte )CurrentPlayTime.Month; //1
			m_S_FacebookLike_Btn_Day_Time = ( System.Byte )CurrentPlayTime.Day; //1
			m_S_FacebookLike_Btn_Hour_Time = ( System.Byte )CurrentPlayTime.Hour; //1
			m_S_FacebookLike_Btn_Min_Time = ( System.Byte )CurrentPlayTime.Minute; //1
			m_S_FacebookLike_Btn_Sec_Time = ( System.Byte )CurrentPlayTime.Second; //1
		}

		/// <summary>
		/// Same calculation as Get_Diff_Seconds_For_WelcomeBack on the like-button fields, which
		/// must hold a valid date.
		/// </summary>
		public int Get_Diff_Seconds_For_FacebookLike_Btn()
		{
			System.DateTime LstPlayTime = new System.DateTime( ( int )m_S_FacebookLike_Btn_Year_Time, ( int )m_S_FacebookLike_Btn_Month_Time, ( int )m_S_FacebookLike_Btn_Day_Time, ( int )m_S_FacebookLike_Btn_Hour_Time, ( int )m_S_FacebookLike_Btn_Min_Time, ( int )m_S_FacebookLike_Btn_Sec_Time );
			System.DateTime CurrentPlayTime = System.DateTime.Now;
			System.TimeSpan tmpTimeSpan = CurrentPlayTime - LstPlayTime;
			int DiffSec = tmpTimeSpan.Seconds;
			DiffSec += tmpTimeSpan.Minutes * 60;
			DiffSec += tmpTimeSpan.Hours * 3600;
			DiffSec += tmpTimeSpan.Days * 24 * 3600;
			return DiffSec;
		}

		/// <summary>
		/// Stamps the current local time into the six friend-button time fields.
		/// </summary>
		public void Set_FacebookFriend_Btn_Time_For_WelcomBack()
		{
			System.DateTime CurrentPlayTime = System.DateTime.Now;
			m_S_FacebookFriend_Btn_Year_Time = ( System.UInt16 )CurrentPlayTime.Year; //2
			m_S_FacebookFriend_Btn_Month_Time = ( System.Byte )CurrentPlayTime.Month; //1
			m_S_FacebookFriend_Btn_Day_Time = ( System.Byte )CurrentPlayTime.Day; //1
			m_S_FacebookFriend_Btn_Hour_Time = ( System.Byte )CurrentPlayTime.Hour; //1
			m_S_FacebookFriend_Btn_Min_Time = ( System.Byte )CurrentPlayTime.Minute; //1
			m_S_FacebookFriend_Btn_Sec_Time = ( System.Byte )CurrentPlayTime.Second; //1
		}

		/// <summary>
		/// Same calculation as Get_Diff_Seconds_For_WelcomeBack on the friend-button fields, which
		/// must hold a valid date.
		/// </summary>
		public int Get_Diff_Seconds_For_FacebookFriend_Btn()
		{
			System.DateTime LstPlayTime = new System.DateTime( ( int )m_S_FacebookFriend_Btn_Year_Time, ( int )m_S_FacebookFriend_Btn_Month_Time, ( int )m_S_FacebookFriend_Btn_Day_Time, ( int )m_S_FacebookFriend_Btn_Hour_Time, ( int )m_S_FacebookFriend_Btn_Min_Time, ( int )m_S_FacebookFriend_Btn_Sec_Time );
			System.DateTime CurrentPlayTime = System.DateTime.Now;
			System.TimeSpan tmpTimeSpan = CurrentPlayTime - LstPlayTime;
			int DiffSec = tmpTimeSpan.Seconds;
			DiffSec += tmpTimeSpan.Minutes * 60;
			DiffSec += tmpTimeSpan.Hours * 3600;
			DiffSec += tmpTimeSpan.Days * 24 * 3600;
			return DiffSec;
		}

		public sbyte Get_Ticket_Zoltar()
		{
			return m_S_Ticket_Zoltar;
		}
		/// <summary>
		/// Clamps the result to 0 to 100. For example, 5 with -8 gives 0, 90 with +20 gives 100,
		/// and 40 with -10 gives 30. The sum for the upper check is computed in int, so it cannot
		/// wrap as an sbyte before the comparison.
		/// </summary>
		public void AddSub_Ticket_Zoltar( sbyte a_Value )
		{
			if( 0 > a_Value )
			{
				if( UnityEngine.Mathf.Abs( ( int )a_Value ) > m_S_Ticket_Zoltar )
				{
					m_S_Ticket_Zoltar = 0;
				}
				else
				{
					m_S_Ticket_Zoltar += a_Value;
				}
			}
			else
			{
				if( ( m_S_Ticket_Zoltar + a_Value ) > 100 )
				{
					m_S_Ticket_Zoltar = 100;
				}
				else
				{
					m_S_Ticket_Zoltar += a_Value;
				}
			}
		}

		/// <summary>
		/// The three news lists always change together, so the index list's count is the queue
		/// length.
		/// </summary>
		public int GetNum_News()
		{
			return m_lstNews_Index.Count;
		}

		/// <summary>
		/// Linear search in which all three keys must match. The same news index in another
		/// language or region counts as a different entry.
		/// </summary>
		public bool IsExist_News( ushort a_NewsIndex, byte a_LanguageCode, short a_RegionIndex )
		{
			for( int i = 0; i < m_lstNews_Index.Count; i++ )
			{
				if( ( a_NewsIndex == m_lstNews_Index[i] ) && ( a_LanguageCode == m_lstNews_LanguageCode[i] ) && ( a_RegionIndex == m_lstNews_RegionIndex[i] ) )
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Copies the oldest entry into the refs without removing it; Remove_News drops it
		/// afterwards. When the queue is empty, it returns false and leaves the refs untouched.
		/// </summary>
		public bool Get_News( ref ushort a_NewsIndex, ref byte a_LanguageCode, ref short a_RegionIndex )
		{
			if( 0 == GetNum_News() ) return false;
			a_NewsIndex = m_lstNews_Index[0];
			a_LanguageCode = m_lstNews_LanguageCode[0];
			a_RegionIndex = m_lstNews_RegionIndex[0];
			return true;
		}
		/// <summary>
		/// Queues a news entry at the end. The defaults 0 and -1 match the values SaveNews_To_Data
		/// and Init put into unused array slots.
		/// </summary>
		public void Add_News( ushort a_NewsIndex, byte a_LanguageCode = 0, short a_RegionIndex = -1 )
		{
			switch( ( eHardCodedNews )a_NewsIndex )
			{
			// Each of these indexes returns before anything is queued, whatever the language or
			// region.
			case eHardCodedNews.News_LSR_95_P: //끝판 패치.
			case eHardCodedNews.News_LSR_95_M:
			case eHardCodedNews.News_LSR_88_P:
			case eHardCodedNews.News_LSR_88_M:
			case eHardCodedNews.News_GSR_80:
			case eHardCodedNews.News_GSR_75:
			case eHardCodedNews.News_LSR_90:
			case eHardCodedNews.News_LSR_89:
			case eHardCodedNews.News_LSR_76:
			case eHardCodedNews.News_LSR_65: return;
			default:
				// At 50 entries a new one is ignored rather than evicting the oldest. This keeps
				// the queue within the 50-element arrays SaveNews_To_Data fills.
				if( 50L <= GetNum_News() ) return;
				if( IsExist_News( a_NewsIndex, a_LanguageCode, a_RegionIndex ) )
					return;
				m_lstNews_Index.Add( a_NewsIndex );
				m_lstNews_LanguageCode.Add( a_LanguageCode );
				m_lstNews_RegionIndex.Add( a_RegionIndex );
				return;
			}
		}
		/// <summary>
		/// Drops the oldest entry from all three lists together, and does nothing when the queue is
		/// empty.
		/// </summary>
		public void Remove_News()
		{
			if( 0 >= GetNum_News() ) return;
			m_lstNews_Index.RemoveAt( 0 );
			m_lstNews_LanguageCode.RemoveAt( 0 );
			m_lstNews_RegionIndex.RemoveAt( 0 );
		}
		/// <summary>
		/// Replays the arrays through Add_News, so skipped indexes and duplicates in the saved data
		/// are filtered again. Entries are appended to whatever the lists already hold.
		/// </summary>
		private void LoadNews_From_Data()
		{
			for( int i = 0; i < m_S_Recent_Send_NewsIndex_Count; i++ )
			{
				Add_News( m_vS_Recent_Send_News_IndexArray[i], m_vS_Recent_Send_News_LanguageCodeArray[i], m_vS_Recent_Send_News_RegionIndexArray[i] );
			}
		}
		/// <summary>
		/// Clears all 50 slots to index 0, language 0 and region -1, then copies up to 50 queued
		/// entries in order and stores how many were copied.
		/// </summary>
		private void SaveNews_To_Data()
		{
			for( int i = 0; i < 50; i++ )
			{
				m_vS_Recent_Send_News_IndexArray[i] = 0;
				m_vS_Recent_Send_News_LanguageCodeArray[i] = 0;
				m_vS_Recent_Send_News_RegionIndexArray[i] = -1;
			}
			int Cnt = GetNum_News();
			if( Cnt > 50 ) Cnt = 50;
			for( int i = 0; i < Cnt; i++ )
			{
				m_vS_Recent_Send_News_IndexArray[i] = m_lstNews_Index[i];
				m_vS_Recent_Send_News_LanguageCodeArray[i] = m_lstNews_LanguageCode[i];
				m_vS_Recent_Send_News_RegionIndexArray[i] = m_lstNews_RegionIndex[i];
			}
			m_S_Recent_Send_NewsIndex_Count = ( ushort )Cnt;
		}
		
		#region ===================================================================WEED_by_Region
		/// <summary>
		/// Opens a region's market. Index 0, indexes of 256 or more, and regions marked unused in
		/// Awake are ignored. Otherwise the region is marked started at branch level 1, stamped
		/// with m_CurrentGameTime's date, and given 5 people in each of three departments.
		/// </summary>
		public void Add_Market( int a_RegionIndex )
		{
			if( ( a_RegionIndex >= 256 ) || ( 0 == a_RegionIndex ) ) return;
			GameLogicData_LoadSave_Part___Region gld_0 = m_lstRegions[a_RegionIndex];
			if( false == gld_0.IsUseRegion() ) return; //불량.
			gld_0.GameLogic_bRegion_LocalStart = true;
			gld_0.m_LocalBranchLv = 1;
			gld_0.m_MarketInfo_OpenedFlag_Year_Time = ( ushort )m_CurrentGameTime.Year;
			gld_0.m_MarketInfo_OpenedFlag_Month_Time = ( byte )m_CurrentGameTime.Month;
			gld_0.m_MarketInfo_OpenedFlag_Day_Time = ( byte )m_CurrentGameTime.Day;
			gld_0.AddSub_Department_WO_People( 5 ); //적정 고정된 1 + 4
			gld_0.AddSub_Department_MA_People( 5 ); //적정 고정된 1 + 4
			gld_0.AddSub_Department_LO_People( 5 ); //적정 고정된 1 + 4
		}
		#endregion
		
		/// <summary>
		/// True as soon as any slot has SeedID 0 or more.
		/// </summary>
		public bool IsExist_WEED_Showcase()
		{
			bool ib = false;
			for( int id = 0; id < 20; id++ )
			{
				if( 0 <= m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id] )
				{
					ib = true;
					break;
				}
			}
			return ib;
		}
		/// <summary>
		/// A slot counts only if its index is below 20, its SeedID is 0 or more, and its weight is
		/// above zero. For example, a seeded slot with 0 grams returns false.
		/// </summary>
		public bool IsExist_WEED_Showcase_For_ClientSample( int a_Index )//쇼핑몰에서 현재 판매중인 샘플 확인
		{
			if( a_Index >= 20 ) return false;
			if( ( 0 <= m_vS_WD_ALLOC___ShowcaseProduct_SeedID[a_Index] ) && ( 0 < m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[a_Index] ) ) return true;
			return false;
		}
		/// <summary>
		/// Counts occupied slots wherever they sit in the 20-slot table.
		/// </summary>
		public int GetNum_WEED_Showcase()
		{
			int count = 0;
			for( int id = 0; id < 20; id++ )
			{
				if( 0 <= m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id] ) count++;
			}
			return count;
		}
		/// <summary>
		/// True as soon as any slot has a negative SeedID.
		/// </summary>
		public bool IsExistSpace_WD_Showcase()
		{
			bool ib = false;
			for( int id = 0; id < 20; id++ )
			{
				if( 0 > m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id] )
				{
					ib = true;
					break;
				}
			}
			return ib;
		}

		/// <summary>
		/// Inserts a new product at slot 0 after shifting slots 0 to 18 up by one, with prices and
		/// effects given per call.
		/// </summary>
		public void Add_WD_Showcase_Product( short a_SeedID, byte a_SeedGrade, float a_QualityBuff
	                                  , int a_StoreTimeSec, int b_Shelf_Life_TimeSec, float a_THC, float a_CBD
	                                  , eGameClientPreference_Flavor a_Flavor, int a_Weight, int a_Price
	                                  , eGameWeed_SaleType a_SaleType
	                                  , byte a_Hap, byte a_Che, byte a_Eup, byte a_Ale, byte a_Cre, byte a_Rel, byte a_Foc, byte a_Ene, byte a_Upl, byte a_Soc, byte a_Hun, byte a_Sle )
		{
			// The copy runs downward from 18, so each slot is moved before it is overwritten; an
			// upward loop would copy slot 0 into every slot. Whatever slot 19 held is overwritten
			// by slot 18 and lost, even when it was occupied.
			for( int id = 18; id >= 0; id-- )
			{
				m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id];
				m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[id];
				m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[id];
				m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[id];
				m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[id];
				m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Flavor[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Flavor[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[id];
				m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[id];
				
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[id];
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[id + 1] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[id];
			}
			m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0] = a_SeedID;
			m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[0] = a_SeedGrade;
			m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[0] = a_QualityBuff;
			m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[0] = a_StoreTimeSec;
			m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[0] = b_Shelf_Life_TimeSec;
			m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[0] = a_THC;
			m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[0] = a_CBD;
			m_vS_WD_ALLOC___ShowcaseProduct_Flavor[0] = a_Flavor;
			m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[0] = a_Weight;
			m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[0] = a_Price;
			// The original and current per-gram prices both start at a_Price.
			m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[0] = a_Price;
			m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[0] = a_SaleType;
			// A newly placed product always starts as Not_Confirm.
			m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[0] = eNewNotify.Not_Confirm;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[0] = a_Hap;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[0] = a_Che;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[0] = a_Eup;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[0] = a_Ale;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[0] = a_Cre;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[0] = a_Rel;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[0] = a_Foc;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[0] = a_Ene;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[0] = a_Upl;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[0] = a_Soc;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[0] = a_Hun;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[0] = a_Sle;
		}

		/// <summary>
		/// Closes the gap at a_Index by moving each later slot down one, then clears slot 19 to
		/// empty values. For example, removing slot 2 moves 3 to 2 through 19 to 18.
		/// </summary>
		public void Remove_WD_Showcase_Product( int a_Index )
		{
			int max = 20;
			// A negative index skips the shift but still clears slot 19. An index of 19 or more
			// also only clears slot 19.
			if( 0 <= a_Index )
			{
				for( int i = a_Index; i < ( max - 1 ); i++ )
				{
					m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i] = m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[i] = m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[i] = m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[i] = m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[i] = m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[i] = m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[i] = m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Flavor[i] = m_vS_WD_ALLOC___ShowcaseProduct_Flavor[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[i] = m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[i] = m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[i] = m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[i] = m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[i] = m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[i + 1];
					
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[i + 1];
					m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[i] = m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[i + 1];
				}
			}
			// Slot 19 is reset to SeedID -1, Unknown flavor, None sale type and zeroed numbers,
			// which the showcase checks treat as empty.
			m_vS_WD_ALLOC___ShowcaseProduct_SeedID[max - 1] = -1;
			m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[max - 1] = 0.0f;
			m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[max - 1] = 0.0f;
			m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[max - 1] = 0.0f;
			m_vS_WD_ALLOC___ShowcaseProduct_Flavor[max - 1] = eGameClientPreference_Flavor.Unknown;
			m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[max - 1] = eGameWeed_SaleType.None;
			m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[max - 1] = eNewNotify.Not_Confirm;
			
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[max - 1] = 0;
			m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[max - 1] = 0;
		}
		
		//▶Case01-1 [재배상황 체크]
		public bool IsCultivation_Slot( int a_index )//식물이 심어져있는 상태
		{
			// There is no range check, so a_index must be 0 to 4.
			if( ( 0 < m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[a_index] ) && ( 0 < m_vS_WD_ALLOC___Cultivation_RemainTimeSec[a_index] ) ) return true;
			return false;
		}
		/// <summary>
		/// Ready means time has accrued and none remains; a slot cleared by
		/// Cultivation___Remove_Plant has current time 0 and reports false here.
		/// </summary>
		public bool IsCompletion_Cultivation( int wd_index )//수확여부 체크
		{
			if( ( 0 < m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[wd_index] ) && ( 0 == m_vS_WD_ALLOC___Cultivation_RemainTimeSec[wd_index] ) ) return true;
			return false;
		}
		public void Cultivation___Remove_Plant( int a_Index )
		{
			// Indexes of 5 or more are ignored.
			if( 5 <= a_Index ) return;
			m_vS_WD_ALLOC___Cultivation_SeedID[a_Index] = -1;
			m_vS_WD_ALLOC___Cultivation_SeedGrade[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_ReductionTimeSec[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_RemainTimeSec[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy[a_Index] = 0;
			// The maximum life energy is reset to 1 rather than 0.
			m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[a_Index] = 1;
			m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_Pot_Water[a_Index] = 0;
			m_vS_WD_ALLOC___Cultivation_FertilizerID[a_Index] = -1;
			m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[a_Index] = -1;
			m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[a_Index] = 0;
		}

		/// <summary>
		/// Clears the current room operation and both slot selections; the UFO and client
		/// selections are left as they are.
		/// </summary>
		public void Reset_Room_Value_Operation()
		{
			m_Room_Operation_Type = eGameRoom_Operation.None;
			m_Current_Selected_Lobby_SlotID = -1;
			m_Current_Selected_Cultivation_SlotID = -1;
		}

		/// <summary>
		/// Records a sale as the newest entry, at index 0, of the 100-entry history.
		/// </summary>
		public void Input_WD_Room_Weed_Sell_Info( short a_SeedID, byte a_SeedGrade, System.SByte a_ClientID, System.Int32 a_Payment, System.UInt16 a_Weight )
		{
			// The shift starts at 98 and runs down, so no entry is overwritten before it is
			// copied. Entry 99 is dropped.
			for( int i = ( 100 - 2 ); i >= 0; i-- )
			{
				m_vS_WD_Lastest_Sell_Weed___SeedID[i + 1] = m_vS_WD_Lastest_Sell_Weed___SeedID[i];
				m_vS_WD_Lastest_Sell_Weed___SeedGrade[i + 1] = m_vS_WD_Lastest_Sell_Weed___SeedGrade[i];
				m_vS_WD_Lastest_Sell_Weed___ClientID[i + 1] = m_vS_WD_Lastest_Sell_Weed___ClientID[i];
				m_VS_WD_Lastest_Sell_Weed___Payment[i + 1] = m_VS_WD_Lastest_Sell_Weed___Payment[i];
				m_VS_WD_Lastest_Sell_Weed___Weight[i + 1] = m_VS_WD_Lastest_Sell_Weed___Weight[i];
			}
			m_vS_WD_Lastest_Sell_Weed___SeedID[0] = a_SeedID;
			m_vS_WD_Lastest_Sell_Weed___SeedGrade[0] = a_SeedGrade;
			m_vS_WD_Lastest_Sell_Weed___ClientID[0] = a_ClientID;
			m_VS_WD_Lastest_Sell_Weed___Payment[0] = a_Payment;
			m_VS_WD_Lastest_Sell_Weed___Weight[0] = a_Weight;
		}

		//@@@@@@@@.HACK.개별바이너리 참조.
		public void Init()
		{			
			// Publishes this component's game object through the singleton.
			GameplayStringDataSingleton.m_GameLogicDataObject = gameObject;
			// Clears only the serialized news arrays and count; the runtime news lists keep their
			// contents.
			m_S_Recent_Send_NewsIndex_Count = 0;
			for( int id = 0; id < 50; id++ )
			{
				m_vS_Recent_Send_News_IndexArray[id] = 0;
				m_vS_Recent_Send_News_LanguageCodeArray[id] = 0;
				m_vS_Recent_Send_News_RegionIndexArray[id] = -1;
			}
			//마켓 Region.
			for( int id = 0; id < 256; id++ )
			{
				// Indexes 0 to 255 directly, so Awake must already have filled m_lstRegions with
				// 256 entries.
				GameLogicData_LoadSave_Part___Region gld_0 = m_lstRegions[id];
				gld_0.Init(); //Shopping,Info,Hunting
			}
		}

		/// <summary>
		/// Reads the stream in Save's exact order and returns false on a wrong magic code, a
		/// version above 2, an oversized table count, a failed region block, or mismatched begin
		/// and end times. Fields read before a failure keep their new values; nothing is rolled
		/// back.
		/// </summary>
		public bool Load( ref ES2Reader ES2File )
		{
			m_S_Begin_MagicCode = ES2File.Read<uint>(); //4
			if( m_S_Begin_MagicCode != 0xABCD8888 )
			{
				return false;
			}
			// The begin time is read here and checked only at the end, against m_S_SaveTimeEnd.
			m_S_SaveTimeBegin = ES2File.Read<long>(); //8
			m_S_GameSaveDataVersion = ES2File.Read<uint>();
			// Only version 2 and lower are accepted; the version also gates the fifth purchase
			// counter and is passed to each region's Load.
			if( m_S_GameSaveDataVersion > 2 ) return false;
			m_S_UseBGMSound = ES2File.Read<bool>(); //1
			m_S_UseSoundEffect = ES2File.Read<bool>(); //1
			m_S_fBGMVolume = ES2File.Read<float>(); //4
			m_S_fEffectVolume = ES2File.Read<float>(); //4
			m_S_UseScrollSpeed = ES2File.Read<bool>(); //1
			m_S_Language = ES2File.Read<byte>(); //1
			m_S_Time24 = ES2File.Read<int>(); //4
			m_S_TurnCnt_Acc = ES2File.Read<ulong>(); //8
			m_S_GameStartYear = ES2File.Read<ushort>(); //2
			m_S_GameStartMonth = ES2File.Read<byte>(); //1
			m_S_GameStartDay = ES2File.Read<byte>(); //1
			if( 0 != m_S_GameStartYear )
			{
				m_CurrentGameTime = new System.DateTime( ( int )m_S_GameStartYear, ( int )m_S_GameStartMonth, ( int )m_S_GameStartDay );
				// Whole days only; 49 turns adds 2 days, the same as 48.
				m_CurrentGameTime = m_CurrentGameTime.AddDays( m_S_TurnCnt_Acc / 24 );
			}
			m_S_GameSpeed = ES2File.Read<byte>(); //1
			m_S_LastGamePlayYear_Time = ES2File.Read<ushort>(); //2
			m_S_LastGamePlayMonth_Time = ES2File.Read<byte>(); //1
			m_S_GamePlayDay_Time = ES2File.Read<byte>(); //1
			m_S_GamePlayHour_Time = ES2File.Read<byte>(); //1
			m_S_GamePlayMin_Time = ES2File.Read<byte>(); //1
			m_S_GamePlaySec_Time = ES2File.Read<byte>(); //1
			m_S_Tutorial_Seq = ES2File.Read<int>(); //4
			m_S_MiniTip_World_Zoom = ES2File.Read<bool>(); //1
			m_S_GlobalStatusFlag_GlobalMarketShareRate = ES2File.Read<byte>(); //1
			m_S_GlobalStatusFlag_GlobalSmokingRate = ES2File.Read<byte>(); //1
			m_S_CompanyName_Changed = ES2File.Read<bool>(); //1
			m_S_CompanyName_Length = ES2File.Read<byte>(); //1
			m_S_CompnayName = ES2File.Read<string>();
			
			byte count = ES2File.Read<byte>();
			// The count is checked before any record is read, so a count above 24 leaves the
			// statistics arrays untouched.
			if( count > 24 ) return false;
			for( int i = 0; i < count; i++ )
			{
				ulong B_1 = ES2File.Read<ulong>(); //8
				m_vS_Latest_GlobalStatistics_SoldProduct[i] = B_1;
				float B_2 = ES2File.Read<float>(); //4
				m_vS_Latest_GlobalStatistics_MarketShare[i] = B_2;
				float B_3 = ES2File.Read<float>(); //4
				m_vS_Latest_GlobalStatistics_SmokingRate[i] = B_3;
				long B_5 = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_Sales[i] = B_5;
				long B_6 = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_Net_Profit[i] = B_6;
				long dwGlobalWeed_Production = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_GlobalWeed_Production[i] = dwGlobalWeed_Production;
				long dwGlobalWeed_Consumption = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption[i] = dwGlobalWeed_Consumption;
				long dwGlobalFarm_Maintenance = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_GlobalFarm_Maintenance[i] = dwGlobalFarm_Maintenance;
				long dwGlobalLab_Maintenance = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_GlobalLab_Maintenance[i] = dwGlobalLab_Maintenance;
				long dwInterest = ES2File.Read<long>(); //8
				m_vS_Latest_GlobalStatistics_Interest[i] = dwInterest;
			}
			m_S_Global_TotalSoldProduct_Value = ES2File.Read<ulong>(); //8
			m_S_Global_TotalSoldPackage_Acc = ES2File.Read<ulong>(); //8
			m_S_Rank = ES2File.Read<uint>(); //4
			// 더미 바이트 수 -> 더미 데이터 참조.
			m_S_SaveDummyByteNum = ES2File.Read<byte>();
			// Save never writes more than 16 dummy bytes, so the cap keeps Load in step with
			// anything Save produced.
			if( 16 < m_S_SaveDummyByteNum ) m_S_SaveDummyByteNum = 16;
			for( int id = 0; id < m_S_SaveDummyByteNum; id++ ) { byte dummyByte = ES2File.Read<byte>(); }
			
			m_S_MaxRecord_Money = ES2File.Read<long>(); //8
			m_S_MaxRecord_Profit_Per_Day = ES2File.Read<long>(); //8
			
			// The offset must be read before the currencies, because each currency is stored in
			// the stream as its shown value.
			m_Random = ES2File.Read<int>(); //4
			m_S_Money = ES2File.Read<long>(); //8
			// For example, reading 10,000 with offset 500 stores 10,500, and Get_Money_UIValue
			// then returns 10,000 again.
			m_S_Money += m_Random;
			m_S_ExtraMoney = ES2File.Read<long>(); //8
			m_S_ExtraMoney += m_Random;
			
			m_HIGH_Value = ES2File.Read<long>(); //8
			m_HIGH_Value += m_Random;
			m_Diamond_Value = ES2File.Read<long>(); //8
			m_Diamond_Value += m_Random;
			m_S_Heart = ES2File.Read<long>(); //8
			m_S_Heart += m_Random;
			m_S_Heart_Generation_LeftTime_Sec = ES2File.Read<int>(); //4
			m_S_Heart_UNLIMITED_TIME_LEFT_Sec = ES2File.Read<int>(); //4
			m_S_BuyDiamond_Bak = ES2File.Read<long>(); //8
			m_S_BuyDiamond1_Value = ES2File.Read<int>(); //4
			m_S_BuyDiamond2_Value = ES2File.Read<int>(); //4
			m_S_BuyDiamond3_Value = ES2File.Read<int>(); //4
			m_S_BuyDiamond4_Value = ES2File.Read<int>(); //4
			
			// Reads exactly as many flags as the array holds, matching Save's loop over the same
			// Length.
			for( int id = 0; id < m_vS_Buy_1_4_ItemArrary.Length; id++ )
			{
				bool tempBool = ES2File.Read<bool>(); //1
				m_vS_Buy_1_4_ItemArrary[id] = tempBool;
			}
			
			// Version 1 streams stop short of this int, so skipping it keeps the following fields
			// aligned.
			if( 2 <= m_S_GameSaveDataVersion )
			{
				m_S_BuyDiamond5_Only_Value_Ver2 = ES2File.Read<int>(); //4
			}
			
			m_S_NativeShareNum_Per_Day = ES2File.Read<int>(); //4
			m_S_NativeShare_Btn_Year_Time = ES2File.Read<ushort>(); //2
			m_S_NativeShare_Btn_Month_Time = ES2File.Read<byte>(); //1
			m_S_NativeShare_Btn_Day_Time = ES2File.Read<byte>(); //1
			m_S_NativeShareNum_Per_Day_ACC = ES2File.Read<int>(); //4
			m_S_FacebookLike_Btn = ES2File.Read<bool>(); //1
			m_S_Receive_FaceBookLike_Reward = ES2File.Read<bool>(); //1
			m_S_FacebookLike_Btn_Year_Time = ES2File.Read<ushort>(); //2
			m_S_FacebookLike_Btn_Month_Time = ES2File.Read<byte>(); //1
			m_S_FacebookLike_Btn_Day_Time = ES2File.Read<byte>(); //1
			m_S_FacebookLike_Btn_Hour_Time = ES2File.Read<byte>(); //1
			m_S_FacebookLike_Btn_Min_Time = ES2File.Read<byte>(); //1
			m_S_FacebookLike_Btn_Sec_Time = ES2File.Read<byte>(); //1
			m_S_FacebookFriend_Btn = ES2File.Read<bool>(); //1
			m_S_Receive_FaceBookFriend_Reward = ES2File.Read<bool>(); //1
			m_S_FacebookFriend_Btn_Year_Time = ES2File.Read<ushort>(); //2
			m_S_FacebookFriend_Btn_Month_Time = ES2File.Read<byte>(); //1
			m_S_FacebookFriend_Btn_Day_Time = ES2File.Read<byte>(); //1
			m_S_FacebookFriend_Btn_Hour_Time = ES2File.Read<byte>(); //1
			m_S_FacebookFriend_Btn_Min_Time = ES2File.Read<byte>(); //1
			m_S_FacebookFriend_Btn_Sec_Time = ES2File.Read<byte>(); //1
			m_S_GlobalFarmTypeNum = ES2File.Read<byte>(); //1
			// This and the other count checks that follow return false partway through the stream;
			// everything read before the check has already been overwritten.
			if( m_S_GlobalFarmTypeNum > 9 ) return false;
			for( int i = 0; i < m_S_GlobalFarmTypeNum; i++ )
			{
				sbyte tempByte1 = ES2File.Read<sbyte>(); //1
				m_vS_GlobalFarm_Value[i] = ( eHaveStatus )tempByte1;
				byte tempByte2 = ES2File.Read<byte>(); //1
				m_vS_GlobalFarm_NewNotify[i] = ( eNewNotify )tempByte2;
				ushort tempByte3 = ES2File.Read<ushort>(); //2
				m_vS_GlobalFarmWorkerNum[i] = tempByte3;
			}
			m_S_GlobalLabTypeNum = ES2File.Read<byte>(); //1
			if( m_S_GlobalLabTypeNum > 9 ) return false;
			for( int i = 0; i < m_S_GlobalLabTypeNum; i++ )
			{
				sbyte tempByte1 = ES2File.Read<sbyte>(); //1
				m_vS_GlobalLab_Value[i] = ( eHaveStatus )tempByte1;
				byte tempByte2 = ES2File.Read<byte>(); //1
				m_vS_GlobalLab_NewNotify[i] = ( eNewNotify )tempByte2;
				ushort tempByte3 = ES2File.Read<ushort>(); //2
				m_vS_GlobalLabWorkerNum[i] = tempByte3;
			}
			m_S_CEOItems_TypeNum = ES2File.Read<ushort>(); //2
			if( m_S_CEOItems_TypeNum > 36 ) return false; //비교상수 작으면 안됨.
			for( int i = 0; i < m_S_CEOItems_TypeNum; i++ )
			{
				byte temp1 = ES2File.Read<byte>(); //1
				m_vS_CEOItems_DevAccCnt[i] = temp1;
				sbyte temp2 = ES2File.Read<sbyte>(); //1
				m_vS_CEOItems_Value[i] = ( eHaveStatus )temp2;
				byte temp3 = ES2File.Read<byte>(); //1
				m_vS_CEOItems_NewNotify[i] = ( eNewNotify )temp3;
			}
			m_S_LastFocus_CEOItems = ES2File.Read<int>(); //4
			m_S_ExpertItems_TypeNum = ES2File.Read<ushort>();//2
			if( m_S_ExpertItems_TypeNum > 10 ) return false; //비교상수 작으면 안됨.
			for( int i = 0; i < m_S_ExpertItems_TypeNum; i++ )
			{
				byte temp1 = ES2File.Read<byte>(); //1
				m_vS_ExpertItems_DevAccCnt[i] = temp1;
				sbyte temp2 = ES2File.Read<sbyte>(); //1
				m_vS_ExpertItems_Value[i] = ( eHaveStatus )temp2;
				byte temp3 = ES2File.Read<byte>(); //1
				m_vS_ExpertItems_NewNotify[i] = ( eNewNotify )temp3;
			}
			m_S_LastFocus_ExpertItems = ES2File.Read<int>(); //4
			m_S_Event_Get_Money_AccValue = ES2File.Read<int>(); //4
			m_S_Event_Get_HIGH_AccValue = ES2File.Read<int>(); //4
			m_S_Event_Get_Diamond_AccValue = ES2File.Read<int>(); //4
			m_S_Event_Rotary_AccValue = ES2File.Read<int>(); //4
			m_S_Ticket_Zoltar = ES2File.Read<sbyte>(); //1
			
			m_S_InternetCommunityEventy_Num = ES2File.Read<int>(); //4
			if( 64 < m_S_InternetCommunityEventy_Num ) return false;
			for( int id = 0; id < m_S_InternetCommunityEventy_Num; id++ )
			{
				byte temp1 = ES2File.Read<byte>(); //1
				m_vS_InternetCommunityEvent[id] = temp1;
			}
			m_S_ProductNum = ES2File.Read<ushort>();//2
			if( m_S_ProductNum > 242 ) return false;
			for( int id = 0; id < m_S_ProductNum; id++ )
			{
				byte temp1 = ES2File.Read<byte>(); //1
				m_vS_Product_DevAccCnt[id] = temp1;
				sbyte temp2 = ES2File.Read<sbyte>(); //1
				m_vS_Product_Value[id] = ( eHaveStatus )temp2;
				byte temp3 = ES2File.Read<byte>(); //1
				m_vS_Product_NewNotify[id] = ( eNewNotify )temp3;
			}
			m_S_LastFocus_Product = ES2File.Read<int>(); //4
			m_S_Task_Num = ES2File.Read<ushort>(); //2
			// A count above 113 is rejected, and any accepted count is then replaced by 113. No
			// per-task entries follow in the stream.
			if( m_S_Task_Num > 113 ) return false;
			m_S_Task_Num = 113;
			m_S_Task_CurrentIndex = ES2File.Read<ushort>(); //2
			sbyte temptask = ES2File.Read<sbyte>(); //1
			m_S_Task_Value = ( eTask_Value )temptask;
			m_S_Task_NewNotify_Current = ( eNewNotify )ES2File.Read<byte>(); //1
			m_S_Game_Status = ES2File.Read<byte>(); //1
			
			m_S_Recent_Send_NewsIndex_Count = ES2File.Read<ushort>(); //2
			// Up to 50 entries, matching the news arrays.
			if( m_S_Recent_Send_NewsIndex_Count > 50 ) return false;
			for( int i = 0; i < m_S_Recent_Send_NewsIndex_Count; i++ )
			{
				ushort temp1 = ES2File.Read<ushort>(); //2
				m_vS_Recent_Send_News_IndexArray[i] = temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_Recent_Send_News_LanguageCodeArray[i] = temp2;
				short temp3 = ES2File.Read<short>(); //2
				m_vS_Recent_Send_News_RegionIndexArray[i] = temp3;
			}
			// Must run after the arrays are filled, since it replays them into the runtime lists.
			LoadNews_From_Data();
			m_S_CurrentFocus_Region = ES2File.Read<int>(); //4
			for( int i = 0; i < m_lstRegions.Count; i++ )
			{
				GameLogicData_LoadSave_Part___Region tmpRegion = m_lstRegions[i];
				// Each region reads its own block and receives the stream version. One failing
				// region aborts the whole load. The list must hold as many regions as it did when
				// the stream was written, which Awake fixes at 256.
				if( false == tmpRegion.Load( ref ES2File, m_S_GameSaveDataVersion ) ) return false;
			}
			//상제게임.
			m_S_WD_CurrentTimeSec = ES2File.Read<long>(); //8
			m_S_WD_TimeSec_Acc = ES2File.Read<long>(); //8
			m_S_WD_UFO_ShowCnt_Acc = ES2File.Read<int>(); //4
			m_S_WD_UFO_CheckTimeSec = ES2File.Read<int>(); //4
			m_S_WD_WEEDSELL_FOR_RANK = ES2File.Read<long>(); //8
			m_S_WD_HIGH_Acc = ES2File.Read<long>(); //8
			m_S_WD_SELL_WEED_Cnt_Acc = ES2File.Read<long>(); //8
			m_S_WD_WEED_Harvest_Cnt_Acc = ES2File.Read<long>(); //8
			m_S_WD_TotalClient_VisitNum_Acc = ES2File.Read<long>(); //8
			
			m_S_WD_ALLOC___ENTRANCE_DoorID = ES2File.Read<sbyte>(); //1
			m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM = ES2File.Read<byte>(); //1
			
			m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX = ES2File.Read<byte>(); //1
			// Counts of 0 to 6 are accepted; slots past the count keep their previous values.
			if( 6 < m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX ) return false;
			for( int id = 0; id < m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[id] = temp1;
				long temp2 = ES2File.Read<long>(); //8
				m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[id] = temp2;
			}
			
			m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM = ES2File.Read<byte>(); //1
			if( 6 < m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM ) return false;
			for( int id = 0; id < m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___SIT_CHAIR_ChairID[id] = temp1;
				sbyte temp2 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___SIT_CHAIR_ClientID[id] = temp2;
				int temp3 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Sit_TimeSec[id] = temp3;
				int temp4 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num[id] = temp4;
				int temp5 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[id] = temp5;
				int temp6 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[id] = temp6;
				int temp7 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt[id] = temp7;
				float temp8 = ES2File.Read<float>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate[id] = temp8;
				bool temp9 = ES2File.Read<bool>(); //1
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Use_SpecialAbility[id] = temp9;
				int temp10 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[id] = temp10;
				int temp11 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID[id] = temp11;
				int temp40 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[id] = temp40;
				int temp41 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[id] = temp41;
			}
			
			//@@@@@@@@.음악재생 동기화체크
			m_S_WD_ALLOC___AudioSystemID = ES2File.Read<sbyte>(); //1
			m_S_WD_ALLOC___Current_BGM_ID = ES2File.Read<sbyte>(); //1
			m_S_WD_ALLOC___Current_BGM_TimeSec = ES2File.Read<int>(); //4

			m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM = ES2File.Read<byte>(); //1
			// Each showcase slot is read in the same order Save writes it: identity, timings,
			// rates, flavor, weight, both prices, sale type, notify flag, then the twelve effects.
			if( 20 < m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM ) return false;
			for( int id = 0; id < m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM; id++ )
			{
				short temp1 = ES2File.Read<short>(); //2
				m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id] = temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[id] = temp2;
				float temp3 = ES2File.Read<float>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[id] = temp3;
				int temp4 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[id] = temp4;
				int temp7 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[id] = temp7;
				float temp5 = ES2File.Read<float>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[id] = temp5;
				float temp6 = ES2File.Read<float>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[id] = temp6;
				byte tempF = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Flavor[id] = ( eGameClientPreference_Flavor )tempF;
				int temp8 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[id] = temp8;
				int temp9 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[id] = temp9;
				int temp10 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[id] = temp10;
				byte temp11 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[id] = ( eGameWeed_SaleType )temp11;
				byte tempN = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[id] = ( eNewNotify )tempN;

				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[id] = temp20;
				byte temp21 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[id] = temp21;
				byte temp22 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[id] = temp22;
				byte temp23 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[id] = temp23;
				byte temp24 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[id] = temp24;
				byte temp25 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[id] = temp25;
				byte temp26 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[id] = temp26;
				byte temp27 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[id] = temp27;
				byte temp28 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[id] = temp28;
				byte temp29 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[id] = temp29;
				byte temp0 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[id] = temp0;
				byte temp30 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[id] = temp30;
			}
			
			m_S_WD_ALLOC___StrongBox_ID = ES2File.Read<sbyte>(); //1
			m_S_WD_ALLOC___Air_Circulator_ID = ES2File.Read<sbyte>(); //1
			m_S_WD_ALLOC___Air_Circulator_OperationTImeSec = ES2File.Read<int>(); //4
			
			//재배 슬롯(카운팅 상수 체크).
			m_S_WD_Cultivation_SLOT_NUM = ES2File.Read<byte>(); //1
			// The slot fields must be read in the same order as Save's cultivation loop; inserting
			// a field in one loop but not the other shifts every later value.
			if( 5 < m_S_WD_Cultivation_SLOT_NUM ) return false;
			for( int id = 0; id < m_S_WD_Cultivation_SLOT_NUM; id++ ) //CalcStatus
			{
				short temp1 = ES2File.Read<short>(); //2
				m_vS_WD_ALLOC___Cultivation_SeedID[id] = temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_SeedGrade[id] = temp2;
				int temp12 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[id] = temp12;
				int temp13 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_ReductionTimeSec[id] = temp13;
				int temp14 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_RemainTimeSec[id] = temp14;

				float temp3 = ES2File.Read<float>(); //4
				m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[id] = temp3;
				int temp16 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time[id] = temp16;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy[id] = temp20;
				byte temp21 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful[id] = temp21;
				byte temp22 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric[id] = temp22;
				byte temp23 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert[id] = temp23;
				byte temp24 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative[id] = temp24;
				byte temp25 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed[id] = temp25;
				byte temp26 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused[id] = temp26;
				byte temp27 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic[id] = temp27;
				byte temp28 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted[id] = temp28;
				byte temp29 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable[id] = temp29;
				byte temp0 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry[id] = temp0;
				byte temp30 = ES2File.Read<byte>(); //1
				m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy[id] = temp30;

				int temp17 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[id] = temp17;
				int temp18 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[id] = temp18;

				sbyte temp19 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___Cultivation_PotID[id] = temp19;
				int temp30N = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[id] = temp30N;
				float temp15 = ES2File.Read<float>(); //4
				m_vS_WD_ALLOC___Cultivation_Pot_Water[id] = temp15;
				int temp30N2 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[id] = temp30N2;
				sbyte temp31 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___Cultivation_JewelID[id] = temp31;
				sbyte temp32 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___Cultivation_FertilizerID[id] = temp32;
				sbyte temp33 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___Cultivation_LightID[id] = temp33;
				int temp30N3 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[id] = temp30N3;
				sbyte temp34 = ES2File.Read<sbyte>(); //1
				m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[id] = temp34;
				int temp30N4 = ES2File.Read<int>(); //4
				m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[id] = temp30N4;
			}
			//@@@@@@@@.클라이언트
			m_S_WD_Client_Num = ES2File.Read<byte>(); //1
			m_S_WD_Client_Visit_Check_Circle_Cnt = ES2File.Read<int>(); //4
			m_S_WD_Client_Visit_After_Time_Cnt = ES2File.Read<int>(); //4
			// The count is checked only after the two ints that follow it have been read, which
			// matches Save writing the count, then those two ints, then the entries.
			if( 58 < m_S_WD_Client_Num ) return false;
			for( int id = 0; id < m_S_WD_Client_Num; id++ )
			{
				sbyte temp10 = ES2File.Read<sbyte>(); //1
				m_vS_WD_Client_Value[id] = ( eHaveStatus )temp10;
				byte temp11 = ES2File.Read<byte>(); //NewNotyfy
				m_vS_WD_Client_NewNotify[id] = ( eNewNotify )temp11;
				sbyte temp12 = ES2File.Read<sbyte>();
				m_S_WD_Client_PositionType[id] = ( eGameClient_PositionType )temp12;
				long temp1 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_TotalSales_Acc[id] = temp1;
				long temp2 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_TotalWeight_Acc[id] = temp2;
				long temp4 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_BuyProductCnt_Acc[id] = temp4;
				long temp5 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_TotalTip_Acc[id] = temp5;
				int temp6 = ES2File.Read<int>(); //4
				m_vS_WD_Client_VisitNum_Acc[id] = temp6;
				long temp7 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_GetSampleProductCnt_Acc[id] = temp7;
				long temp8 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_FriendShipExp_Acc[id] = temp8;
				byte temp13 = ES2File.Read<byte>(); //q
				m_vS_WD_Client_FriendShipLv_0_19[id] = temp13;
				long temp9 = ES2File.Read<long>(); //qnt8
				m_vS_WD_Client_FriendShipExp_Current[id] = temp9;
				int temp14 = ES2File.Read<int>(); //4
				m_vS_WD_Client_Kicked_Cnt_Acc[id] = temp14;
				int temp21 = ES2File.Read<int>(); //4
				m_vS_WD_Cilent_TimeLeftSec[id] = temp21;
				int tempC = ES2File.Read<int>(); //4
				m_vS_WD_Cilent_LastConversation_Index[id] = tempC;
			}
			//@@@@@@@@.BGMSEED
			m_S_WD_SEED_ENFORCEMENT_Success_Cnt_Acc = ES2File.Read<int>(); //4
			m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Acc = ES2File.Read<int>(); //4
			m_S_WD_SEED_ENFORCEMENT_Success_Cent_Seq = ES2File.Read<int>(); //4
			m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Seq = ES2File.Read<int>(); //4
			m_S_WD_UNKNOWN_SEED_OPEN_Cnt_Acc = ES2File.Read<int>(); //4

			m_S_WD_BGM_NUM = ES2File.Read<byte>(); //1
			if( 8 < m_S_WD_BGM_NUM ) return false;
			for( int id = 0; id < m_S_WD_BGM_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_BGM_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_BGM_NewNotify[id] = ( eNewNotify )temp2;
				sbyte temp3 = ES2File.Read<sbyte>(); //1
				m_vS_WD_BGM_CreatorClientID[id] = temp3;
			}

			m_S_WD_STRONGBOX_NUM = ES2File.Read<byte>(); //1
			if( 3 < m_S_WD_STRONGBOX_NUM ) return false;
			for( int id = 0; id < m_S_WD_STRONGBOX_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_STRONGBOX_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_STRONGBOX_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_STRONGBOX_HaveNum[id] = temp20;
			}

			m_S_WD_DOOR_NUM = ES2File.Read<byte>(); //1
			if( 10 < m_S_WD_DOOR_NUM ) return false;
			for( int id = 0; id < m_S_WD_DOOR_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_DOOR_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_DOOR_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_DOOR_HaveNum[id] = temp20;
			}

			m_S_WD_CHAIR_NUM = ES2File.Read<byte>(); //1
			if( 20 < m_S_WD_CHAIR_NUM ) return false;
			for( int id = 0; id < m_S_WD_CHAIR_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_CHAIR_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_CHAIR_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_CHAIR_HaveNum[id] = temp20;
			}

			m_S_WD_POT_NUM = ES2File.Read<byte>(); //1
			if( 10 < m_S_WD_POT_NUM ) return false;
			for( int id = 0; id < m_S_WD_POT_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_POT_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_POT_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_POT_HaveNum[id] = temp20;
			}

			m_S_WD_AIR_CIRCULATOR_NUM = ES2File.Read<byte>(); //1
			if( 4 < m_S_WD_AIR_CIRCULATOR_NUM ) return false;
			for( int id = 0; id < m_S_WD_AIR_CIRCULATOR_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_AIR_CIRCULATOR_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_AIR_CIRCULATOR_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_AIR_CIRCULATOR_HaveNum[id] = temp20;
				int temp30 = ES2File.Read<int>(); //4
				m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[id] = temp30;
			}

			m_S_WD_SEED_NUM = ES2File.Read<short>(); //2
			// The seed count is a short, so a count above 180 fails and a negative one reads no
			// entries.
			if( 180 < m_S_WD_SEED_NUM ) return false;
			for( int id = 0; id < m_S_WD_SEED_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_SEED_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_SEED_NewNotify[id] = ( eNewNotify )temp2;
				short temp20 = ES2File.Read<short>(); //2
				m_vS_WD_SEED_HaveNum[id] = temp20;
				byte temp30 = ES2File.Read<byte>(); //1
				m_vS_WD_SEED_DevAccCnt_For_Upgrade[id] = temp30;
			}

			m_S_WD_JEWEL_NUM = ES2File.Read<byte>(); //1
			if( 35 < m_S_WD_JEWEL_NUM ) return false;
			for( int id = 0; id < m_S_WD_JEWEL_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_JEWEL_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_JEWEL_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_JEWEL_HaveNum[id] = temp20;
			}

			m_S_WD_LIGHT_NUM = ES2File.Read<byte>(); //1
			if( 10 < m_S_WD_LIGHT_NUM ) return false;
			for( int id = 0; id < m_S_WD_LIGHT_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_LIGHT_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_LIGHT_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_LIGHT_HaveNum[id] = temp20;
			}

			m_S_WD_FERTILIZER_NUM = ES2File.Read<byte>(); //1
			if( 20 < m_S_WD_FERTILIZER_NUM ) return false;
			for( int id = 0; id < m_S_WD_FERTILIZER_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_FERTILIZER_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_FERTILIZER_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_FERTILIZER_HaveNum[id] = temp20;
			}

			m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM = ES2File.Read<byte>(); //1
			if( 10 < m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM ) return false;
			for( int id = 0; id < m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM; id++ )
			{
				sbyte temp1 = ES2File.Read<sbyte>(); //1
				m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[id] = ( eHaveStatus )temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[id] = ( eNewNotify )temp2;
				byte temp20 = ES2File.Read<byte>(); //1
				m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[id] = temp20;
			}
			
			//마지막으로 배치했던 ID
			m_S_WD_Lastest_CilentID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_BGMID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_DoorID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_ChairID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_SeedID_Normal = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_Super = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_Mega = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_Ultra = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_Holy = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_God = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_Alien = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_VIP = ES2File.Read<short>(); //2
			m_S_WD_Lastest_SeedID_Flag = ES2File.Read<short>(); //2
			m_S_WD_Lastest_StrongBox = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_AIR_CIRCULATOR = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_PotID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_FertilizerID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_LightID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_JewelID = ES2File.Read<sbyte>(); //1
			m_S_WD_Lastest_NutritionID = ES2File.Read<sbyte>(); //1

			//구매 최근내역
			m_S_WD_Room_Weed_Sell_Info_Num = ES2File.Read<ushort>(); //2
			// Each of the accepted records is read as seed ID, grade, client ID, payment and
			// weight.
			if( 100 < m_S_WD_Room_Weed_Sell_Info_Num ) return false;
			for( int id = 0; id < m_S_WD_Room_Weed_Sell_Info_Num; id++ )
			{
				short temp1 = ES2File.Read<short>(); //2
				m_vS_WD_Lastest_Sell_Weed___SeedID[id] = temp1;
				byte temp2 = ES2File.Read<byte>(); //1
				m_vS_WD_Lastest_Sell_Weed___SeedGrade[id] = temp2;
				sbyte temp3 = ES2File.Read<sbyte>(); //1
				m_vS_WD_Lastest_Sell_Weed___ClientID[id] = temp3;
				int temp4 = ES2File.Read<int>(); //4
				m_VS_WD_Lastest_Sell_Weed___Payment[id] = temp4;
				ushort temp5 = ES2File.Read<ushort>(); //2
				m_VS_WD_Lastest_Sell_Weed___Weight[id] = temp5;
			}

			//도움말
			int cnt = ES2File.Read<int>(); //4
			// Save always writes 64 here, matching the array size.
			for( int id = 0; id < cnt; id++ )
			{
				int indexcnt = ES2File.Read<int>(); //4
				m_vS_HelpTip_ShowCnt[id] = indexcnt;
			}

			m_S_GameEndingRecordTime_Turn = ES2File.Read<ulong>(); //8
			m_S_SaveTimeEnd = ES2File.Read<long>(); //8
			// The last check of the load; only when both time stamps agree does the load report
			// success.
			if( m_S_SaveTimeBegin != m_S_SaveTimeEnd ) return false;
			return true;
		}

		/// <summary>
		/// Writes the whole state in the fixed order Load expects. The begin and end time stamps
		/// are set to the same tick count, and each table count is forced to its full array length
		/// before it is written.
		/// </summary>
		public void Save( ref ES2Writer ES2File_Writer )
		{
			// Stamps the last-play time first, so the saved time is the time of this save.
			Set_LastPlayTime_For_WelcomBack();
			m_S_Begin_MagicCode = 0xABCD8888;
			System.DateTime NowDateTime = System.DateTime.Now;
			// Both stamps get the same value so that Load's final comparison passes for an intact
			// stream.
			m_S_SaveTimeBegin = m_S_SaveTimeEnd = NowDateTime.Ticks;
			ES2File_Writer.Write( m_S_Begin_MagicCode ); //4
			ES2File_Writer.Write( m_S_SaveTimeBegin ); //8
			
			// Every stream written here is version 2, so the fifth purchase counter is always
			// included.
			m_S_GameSaveDataVersion = 2;
			ES2File_Writer.Write( m_S_GameSaveDataVersion );
			ES2File_Writer.Write( m_S_UseBGMSound ); //1
			ES2File_Writer.Write( m_S_UseSoundEffect ); //1
			ES2File_Writer.Write( m_S_fBGMVolume ); //4
			ES2File_Writer.Write( m_S_fEffectVolume ); //4
			ES2File_Writer.Write( m_S_UseScrollSpeed ); //1
			ES2File_Writer.Write( m_S_Language ); //1
			ES2File_Writer.Write( m_S_Time24 ); //4
			ES2File_Writer.Write( m_S_TurnCnt_Acc ); //8
			ES2File_Writer.Write( m_S_GameStartYear ); //2
			ES2File_Writer.Write( m_S_GameStartMonth ); //1
			ES2File_Writer.Write( m_S_GameStartDay ); //1
			ES2File_Writer.Write( m_S_GameSpeed ); //1
			ES2File_Writer.Write( m_S_LastGamePlayYear_Time ); //2
			ES2File_Writer.Write( m_S_LastGamePlayMonth_Time ); //1
			ES2File_Writer.Write( m_S_GamePlayDay_Time ); //1
			ES2File_Writer.Write( m_S_GamePlayHour_Time ); //1
			ES2File_Writer.Write( m_S_GamePlayMin_Time ); //1
			ES2File_Writer.Write( m_S_GamePlaySec_Time ); //1
			ES2File_Writer.Write( m_S_Tutorial_Seq ); //4
			ES2File_Writer.Write( m_S_MiniTip_World_Zoom ); //1
			ES2File_Writer.Write( m_S_GlobalStatusFlag_GlobalMarketShareRate ); //1
			ES2File_Writer.Write( m_S_GlobalStatusFlag_GlobalSmokingRate ); //1
			ES2File_Writer.Write( m_S_CompanyName_Changed ); //1
			ES2File_Writer.Write( m_S_CompanyName_Length ); //1
			ES2File_Writer.Write( m_S_CompnayName );
			// All 24 statistic records are written, whatever Load last read.
			byte count = 24;
			ES2File_Writer.Write( count );
			for( int i = 0; i < count; i++ )
			{
				ulong B_1 = m_vS_Latest_GlobalStatistics_SoldProduct[i];
				ES2File_Writer.Write( B_1 ); //8
				float B_2 = m_vS_Latest_GlobalStatistics_MarketShare[i]; //4
				ES2File_Writer.Write( B_2 );
				float B_3 = m_vS_Latest_GlobalStatistics_SmokingRate[i]; //4
				ES2File_Writer.Write( B_3 );
				long B_5 = m_vS_Latest_GlobalStatistics_Sales[i]; //8
				ES2File_Writer.Write( B_5 );
				long B_6 = m_vS_Latest_GlobalStatistics_Net_Profit[i]; //8
				ES2File_Writer.Write( B_6 );
				long dwGlobalWeed_Production = m_vS_Latest_GlobalStatistics_GlobalWeed_Production[i]; //8
				ES2File_Writer.Write( dwGlobalWeed_Production );
				long dwGlobalWeed_Consumption = m_vS_Latest_GlobalStatistics_GlobalWeed_Consumption[i]; //8
				ES2File_Writer.Write( dwGlobalWeed_Consumption );
				long dwGlobalFarm_Maintenance = m_vS_Latest_GlobalStatistics_GlobalFarm_Maintenance[i]; //8
				ES2File_Writer.Write( dwGlobalFarm_Maintenance );
				long dwGlobalLab_Maintenance = m_vS_Latest_GlobalStatistics_GlobalLab_Maintenance[i]; //8
				ES2File_Writer.Write( dwGlobalLab_Maintenance );
				long dwInterest = m_vS_Latest_GlobalStatistics_Interest[i]; //8
				ES2File_Writer.Write( dwInterest );
			}
			ES2File_Writer.Write( m_S_Global_TotalSoldProduct_Value ); //8
			ES2File_Writer.Write( m_S_Global_TotalSoldPackage_Acc ); //8
			ES2File_Writer.Write( m_S_Rank ); //4
			// 더미 바이트 수 -> 더미 데이터 참조.
			if( m_S_SaveDummyByteNum > 16 ) m_S_SaveDummyByteNum = 16;
			ES2File_Writer.Write( m_S_SaveDummyByteNum );
			// UnityEngine.Random.Range with int arguments excludes the maximum, so each byte is 0
			// to 254. Load reads and discards them, so their values never matter.
			for( int id = 0; id < m_S_SaveDummyByteNum; id++ ) { byte dummyByte = ( byte )Random.Range( 0, 255 ); ES2File_Writer.Write( dummyByte ); }
			
			ES2File_Writer.Write( m_S_MaxRecord_Money ); //8
			ES2File_Writer.Write( m_S_MaxRecord_Profit_Per_Day ); //8
			
			// The offset goes first and the currencies follow as shown values with m_Random
			// removed, the reverse of Load's adding it back.
			ES2File_Writer.Write( m_Random ); //4
			long tmpLong = 0;
			tmpLong = Get_Money_UIValue(); ES2File_Writer.Write( tmpLong ); //8
			tmpLong = Get_ExtraMoney_UIValue(); ES2File_Writer.Write( tmpLong ); //8
			tmpLong = Get_HIGH_UIValue(); ES2File_Writer.Write( tmpLong ); //8
			tmpLong = Get_Diamond_UIValue(); ES2File_Writer.Write( tmpLong ); //8
			tmpLong = Get_Heart_UIValue(); ES2File_Writer.Write( tmpLong ); //8
			
			ES2File_Writer.Write( m_S_Heart_Generation_LeftTime_Sec ); //4
			ES2File_Writer.Write( m_S_Heart_UNLIMITED_TIME_LEFT_Sec ); //4
			ES2File_Writer.Write( m_S_BuyDiamond_Bak ); //8
			ES2File_Writer.Write( m_S_BuyDiamond1_Value ); //4
			ES2File_Writer.Write( m_S_BuyDiamond2_Value ); //4
			ES2File_Writer.Write( m_S_BuyDiamond3_Value ); //4
			ES2File_Writer.Write( m_S_BuyDiamond4_Value ); //4
			for( int id = 0; id < m_vS_Buy_1_4_ItemArrary.Length; id++ )
			{
				bool tempBool = m_vS_Buy_1_4_ItemArrary[id];
				ES2File_Writer.Write( tempBool ); //1
			}
			// Always written, since every stream from this method is version 2.
			ES2File_Writer.Write( m_S_BuyDiamond5_Only_Value_Ver2 ); //4

			ES2File_Writer.Write( m_S_NativeShareNum_Per_Day ); //4
			ES2File_Writer.Write( m_S_NativeShare_Btn_Year_Time ); //2//<toggle
			ES2File_Writer.Write( m_S_NativeShare_Btn_Month_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_NativeShare_Btn_Day_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_NativeShareNum_Per_Day_ACC ); //4
			ES2File_Writer.Write( m_S_FacebookLike_Btn ); //1
			ES2File_Writer.Write( m_S_Receive_FaceBookLike_Reward ); //1
			ES2File_Writer.Write( m_S_FacebookLike_Btn_Year_Time ); //2//<toggle
			ES2File_Writer.Write( m_S_FacebookLike_Btn_Month_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookLike_Btn_Day_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookLike_Btn_Hour_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookLike_Btn_Min_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookLike_Btn_Sec_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn ); //1//<toggle
			ES2File_Writer.Write( m_S_Receive_FaceBookFriend_Reward ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn_Year_Time ); //2//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn_Month_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn_Day_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn_Hour_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn_Min_Time ); //1//<toggle
			ES2File_Writer.Write( m_S_FacebookFriend_Btn_Sec_Time ); //1//<toggle
			
			// From here on, each table count is set to its array length before it is written, so
			// later loads read the full tables.
			m_S_GlobalFarmTypeNum = 9; //1
			ES2File_Writer.Write( m_S_GlobalFarmTypeNum );
			for( int i = 0; i < m_S_GlobalFarmTypeNum; i++ )
			{
				sbyte temp1 = ( sbyte )m_vS_GlobalFarm_Value[i]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_GlobalFarm_NewNotify[i]; //1
				ES2File_Writer.Write( temp2 );
				ushort temp3 = m_vS_GlobalFarmWorkerNum[i]; //2
				ES2File_Writer.Write( temp3 );
			}
			m_S_GlobalLabTypeNum = 9; //1
			ES2File_Writer.Write( m_S_GlobalLabTypeNum );
			for( int i = 0; i < m_S_GlobalLabTypeNum; i++ )
			{
				sbyte temp1 = ( sbyte )m_vS_GlobalLab_Value[i]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_GlobalLab_NewNotify[i]; //1
				ES2File_Writer.Write( temp2 );
				ushort temp3 = m_vS_GlobalLabWorkerNum[i]; //2
				ES2File_Writer.Write( temp3 );
			}
			m_S_CEOItems_TypeNum = 36; //2
			ES2File_Writer.Write( m_S_CEOItems_TypeNum );
			for( int i = 0; i < m_S_CEOItems_TypeNum; i++ )
			{
				byte temp1 = m_vS_CEOItems_DevAccCnt[i]; //1
				ES2File_Writer.Write( temp1 );
				sbyte temp2 = ( sbyte )m_vS_CEOItems_Value[i]; //1
				ES2File_Writer.Write( temp2 );
				byte temp3 = ( byte )m_vS_CEOItems_NewNotify[i]; //1
				ES2File_Writer.Write( temp3 );
			}
			ES2File_Writer.Write( m_S_LastFocus_CEOItems ); //4
			m_S_ExpertItems_TypeNum = 10; //2
			ES2File_Writer.Write( m_S_ExpertItems_TypeNum );
			for( int i = 0; i < m_S_ExpertItems_TypeNum; i++ )
			{
				byte temp1 = m_vS_ExpertItems_DevAccCnt[i]; //1
				ES2File_Writer.Write( temp1 );
				sbyte temp2 = ( sbyte )m_vS_ExpertItems_Value[i]; //1
				ES2File_Writer.Write( temp2 );
				byte temp3 = ( byte )m_vS_ExpertItems_NewNotify[i]; //1
				ES2File_Writer.Write( temp3 );
			}
			ES2File_Writer.Write( m_S_LastFocus_ExpertItems ); //4
			ES2File_Writer.Write( m_S_Event_Get_Money_AccValue ); //4//<toggle
			ES2File_Writer.Write( m_S_Event_Get_HIGH_AccValue ); //4//<toggle
			ES2File_Writer.Write( m_S_Event_Get_Diamond_AccValue ); //4//<toggle
			ES2File_Writer.Write( m_S_Event_Rotary_AccValue ); //4//<toggle
			ES2File_Writer.Write( m_S_Ticket_Zoltar ); //1//<toggle
			
			// The count is stored as a 4-byte int here, unlike the byte counts used elsewhere.
			m_S_InternetCommunityEventy_Num = 64; //4
			ES2File_Writer.Write( m_S_InternetCommunityEventy_Num );
			for( int id = 0; id < m_S_InternetCommunityEventy_Num; id++ )
			{
				byte temp1 = m_vS_InternetCommunityEvent[id]; //1
				ES2File_Writer.Write( temp1 );
			}
			m_S_ProductNum = 242;//2
			ES2File_Writer.Write( m_S_ProductNum );
			for( int id = 0; id < m_S_ProductNum; id++ )
			{
				byte temp1 = m_vS_Product_DevAccCnt[id]; //1
				ES2File_Writer.Write( temp1 );
				sbyte temp2 = ( sbyte )m_vS_Product_Value[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp3 = ( byte )m_vS_Product_NewNotify[id]; //1
				ES2File_Writer.Write( temp3 );
			}
			ES2File_Writer.Write( m_S_LastFocus_Product ); //4
			// Written as 113 to match Load, which forces the same value.
			m_S_Task_Num = 113; //2
			ES2File_Writer.Write( m_S_Task_Num );
			ES2File_Writer.Write( m_S_Task_CurrentIndex ); //2
			sbyte temptask = ( sbyte )m_S_Task_Value; //1
			ES2File_Writer.Write( temptask );
			byte temptask2 = ( byte )m_S_Task_NewNotify_Current; //1
			ES2File_Writer.Write( temptask2 );
			byte temp4 = m_S_Game_Status; //1
			ES2File_Writer.Write( temp4 );
			// Refreshes the news arrays from the runtime queue before they are written.
			SaveNews_To_Data();
			if( m_S_Recent_Send_NewsIndex_Count > 50 ) m_S_Recent_Send_NewsIndex_Count = 50; //로드에서 체크하나 보험.
			ES2File_Writer.Write( m_S_Recent_Send_NewsIndex_Count ); //2
			for( int id = 0; id < m_S_Recent_Send_NewsIndex_Count; id++ )
			{
				ushort temp1 = m_vS_Recent_Send_News_IndexArray[id]; //2
				ES2File_Writer.Write( temp1 );
				byte temp2 = m_vS_Recent_Send_News_LanguageCodeArray[id]; //1
				ES2File_Writer.Write( temp2 );
				short temp3 = m_vS_Recent_Send_News_RegionIndexArray[id]; //2
				ES2File_Writer.Write( temp3 );
			}
			ES2File_Writer.Write( m_S_CurrentFocus_Region ); //4
			// Each region writes its own block in list order, the same order Load reads them.
			for( int i = 0; i < m_lstRegions.Count; i++ )
			{
				GameLogicData_LoadSave_Part___Region tmpRegion = m_lstRegions[i];
				tmpRegion.Save( ref ES2File_Writer );
			}
			//상제게임
			//@@@@@@@@.Game TIme
			ES2File_Writer.Write( m_S_WD_CurrentTimeSec ); //8
			ES2File_Writer.Write( m_S_WD_TimeSec_Acc ); //8
			ES2File_Writer.Write( m_S_WD_UFO_ShowCnt_Acc ); //4
			ES2File_Writer.Write( m_S_WD_UFO_CheckTimeSec ); //4
			ES2File_Writer.Write( m_S_WD_WEEDSELL_FOR_RANK ); //8
			ES2File_Writer.Write( m_S_WD_HIGH_Acc ); //8
			ES2File_Writer.Write( m_S_WD_SELL_WEED_Cnt_Acc ); //8
			ES2File_Writer.Write( m_S_WD_WEED_Harvest_Cnt_Acc ); //8
			ES2File_Writer.Write( m_S_WD_TotalClient_VisitNum_Acc ); //8
			
			//@@@@@@@@.Door & Chair
			ES2File_Writer.Write( m_S_WD_ALLOC___ENTRANCE_DoorID ); //1
			ES2File_Writer.Write( m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM ); //1
			
			// All six door slots are written; Load accepts up to six.
			m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX = 6; //1
			ES2File_Writer.Write( m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX );
			for( int id = 0; id < m_S_WD_ENTRANCE_DOOR_SLOT_NUM_MAX; id++ )
			{
				sbyte temp1 = m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[id]; //1
				ES2File_Writer.Write( temp1 );
				long temp2 = m_vS_WD_ALLOC___ENTRANCE_DOOR_Client_WaitTimeSec[id]; //8
				ES2File_Writer.Write( temp2 );
			}

			m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM = 6; //1
			ES2File_Writer.Write( m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM );
			for( int id = 0; id < m_S_WD_ALLOC___SIT_CHAIR_SLOT_NUM; id++ )
			{
				sbyte temp1 = m_vS_WD_ALLOC___SIT_CHAIR_ChairID[id]; //1
				ES2File_Writer.Write( temp1 );
				sbyte temp2 = m_vS_WD_ALLOC___SIT_CHAIR_ClientID[id]; //1
				ES2File_Writer.Write( temp2 );
				int temp3 = m_vS_WD_ALLOC___SIT_CHAIR_Client_Sit_TimeSec[id]; //4
				ES2File_Writer.Write( temp3 );
				int temp4b = m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_Num[id]; //4
				ES2File_Writer.Write( temp4b );
				int temp5 = m_vS_WD_ALLOC___SIT_CHAIR_Client_Behavior_LeftTimeSec[id]; //4
				ES2File_Writer.Write( temp5 );
				int temp6 = m_vS_WD_ALLOC___SIT_CHAIR_Client_UseSampleCnt[id]; //4
				ES2File_Writer.Write( temp6 );
				int temp7 = m_vS_WD_ALLOC___SIT_CHAIR_Client_BuyCnt[id]; //4
				ES2File_Writer.Write( temp7 );
				float temp8 = m_vS_WD_ALLOC___SIT_CHAIR_Client_FeelUpRate[id]; //4
				ES2File_Writer.Write( temp8 );
				bool temp9 = m_vS_WD_ALLOC___SIT_CHAIR_Client_Use_SpecialAbility[id]; //1
				ES2File_Writer.Write( temp9 );
				int temp10 = m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProductIndex[id]; //4
				ES2File_Writer.Write( temp10 );
				int temp11 = m_vS_WD_ALLOC___SIT_CHAIR_Client_Like_ShowcaseProduct_SeedID[id]; //4
				ES2File_Writer.Write( temp11 );
				int temp40 = m_vS_WD_ALLOC___SIT_CHAIR_Client_MAX_SleepTimeSec[id]; //4
				ES2File_Writer.Write( temp40 );
				int temp41 = m_vS_WD_ALLOC___SIT_CHAIR_Client_Current_SleepTimeSec[id]; //4
				ES2File_Writer.Write( temp41 );
			}
			
			//@@@@@@@@.음악재생 동기화체크
			ES2File_Writer.Write( m_S_WD_ALLOC___AudioSystemID ); //1
			ES2File_Writer.Write( m_S_WD_ALLOC___Current_BGM_ID ); //1
			ES2File_Writer.Write( m_S_WD_ALLOC___Current_BGM_TimeSec ); //4

			//컨버팅
			m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM = 20; //1
			// All 20 showcase slots are written, occupied or not, in the same field order Load
			// reads.
			ES2File_Writer.Write( m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM );
			for( int id = 0; id < m_S_WD_ALLOC___ShowcaseProduct_SLOT_NUM; id++ )
			{
				short temp1 = m_vS_WD_ALLOC___ShowcaseProduct_SeedID[id]; //2
				ES2File_Writer.Write( temp1 );
				byte temp2 = m_vS_WD_ALLOC___ShowcaseProduct_SeedGrade[id]; //1
				ES2File_Writer.Write( temp2 );
				float temp3 = m_vS_WD_ALLOC___ShowcaseProduct_QualityBuff[id]; //4
				ES2File_Writer.Write( temp3 );
				int temp4s = m_vS_WD_ALLOC___ShowcaseProduct_StoreTimeSec[id]; //4
				ES2File_Writer.Write( temp4s );
				int temp7 = m_vS_WD_ALLOC___ShowcaseProduct_Shelf_Life_TimeSec[id]; //4
				ES2File_Writer.Write( temp7 );
				float temp5 = m_vS_WD_ALLOC___ShowcaseProduct_THC_Rate[id]; //4
				ES2File_Writer.Write( temp5 );
				float temp6 = m_vS_WD_ALLOC___ShowcaseProduct_CBD_Rate[id]; //4
				ES2File_Writer.Write( temp6 );
				byte tempF = ( byte )m_vS_WD_ALLOC___ShowcaseProduct_Flavor[id]; //1
				ES2File_Writer.Write( tempF );
				int temp8 = m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[id]; //4
				ES2File_Writer.Write( temp8 );
				int temp9 = m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram_Orig[id]; //4
				ES2File_Writer.Write( temp9 );
				int temp10 = m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[id]; //4
				ES2File_Writer.Write( temp10 );
				byte temp11 = ( byte )m_vS_WD_ALLOC___ShowcaseProduct_Price_Sale_Type[id]; //1
				ES2File_Writer.Write( temp11 );
				byte tempN = ( byte )m_vS_WD_ALLOC___ShowcaseProduct_NewNotify[id]; //1
				ES2File_Writer.Write( tempN );

				byte temp20 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_1_Happy[id]; //1
				ES2File_Writer.Write( temp20 );
				byte temp21 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_2_Cheerful[id]; //1
				ES2File_Writer.Write( temp21 );
				byte temp22 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_3_Euphoric[id]; //1
				ES2File_Writer.Write( temp22 );
				byte temp23 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_4_Alert[id]; //1
				ES2File_Writer.Write( temp23 );
				byte temp24 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_5_Creative[id]; //1
				ES2File_Writer.Write( temp24 );
				byte temp25 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_6_Relaxed[id]; //1
				ES2File_Writer.Write( temp25 );
				byte temp26 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_7_Focused[id]; //1
				ES2File_Writer.Write( temp26 );
				byte temp27 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_8_Energetic[id]; //1
				ES2File_Writer.Write( temp27 );
				byte temp28 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_9_Uplifted[id]; //1
				ES2File_Writer.Write( temp28 );
				byte temp29 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_10_Sociable[id]; //1
				ES2File_Writer.Write( temp29 );
				byte temp0 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_11_Hungry[id]; //1
				ES2File_Writer.Write( temp0 );
				byte temp30 = m_vS_WD_ALLOC___ShowcaseProduct_Effect_12_Sleepy[id]; //1
				ES2File_Writer.Write( temp30 );
			}
			
			ES2File_Writer.Write( m_S_WD_ALLOC___StrongBox_ID ); //1
			ES2File_Writer.Write( m_S_WD_ALLOC___Air_Circulator_ID ); //1
			ES2File_Writer.Write( m_S_WD_ALLOC___Air_Circulator_OperationTImeSec ); //4
			
			//@@@@@@@@.재배 슬롯
			m_S_WD_Cultivation_SLOT_NUM = 5; //1
			// All five cultivation slots are written in the order Load reads them.
			ES2File_Writer.Write( m_S_WD_Cultivation_SLOT_NUM );
			for( int id = 0; id < m_S_WD_Cultivation_SLOT_NUM; id++ ) //CalcStatus_Convert
			{
				short temp1 = m_vS_WD_ALLOC___Cultivation_SeedID[id]; //2
				ES2File_Writer.Write( temp1 );
				byte temp2 = m_vS_WD_ALLOC___Cultivation_SeedGrade[id]; //1
				ES2File_Writer.Write( temp2 );
				int temp12 = m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[id]; //4
				ES2File_Writer.Write( temp12 );
				int temp13 = m_vS_WD_ALLOC___Cultivation_ReductionTimeSec[id]; //4
				ES2File_Writer.Write( temp13 );
				int temp14 = m_vS_WD_ALLOC___Cultivation_RemainTimeSec[id]; //4
				ES2File_Writer.Write( temp14 );

				float temp3 = m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[id]; //4
				ES2File_Writer.Write( temp3 );
				int temp16 = m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time[id]; //4
				ES2File_Writer.Write( temp16 );
				byte temp20 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy[id]; //1
				ES2File_Writer.Write( temp20 );
				byte temp21 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful[id]; //1
				ES2File_Writer.Write( temp21 );
				byte temp22 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric[id]; //1
				ES2File_Writer.Write( temp22 );
				byte temp23 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert[id]; //1
				ES2File_Writer.Write( temp23 );
				byte temp24 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative[id]; //1
				ES2File_Writer.Write( temp24 );
				byte temp25 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed[id]; //1
				ES2File_Writer.Write( temp25 );
				byte temp26 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused[id]; //1
				ES2File_Writer.Write( temp26 );
				byte temp27 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic[id]; //1
				ES2File_Writer.Write( temp27 );
				byte temp28 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted[id]; //1
				ES2File_Writer.Write( temp28 );
				byte temp29 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable[id]; //1
				ES2File_Writer.Write( temp29 );
				byte temp0 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry[id]; //1
				ES2File_Writer.Write( temp0 );
				byte temp30 = m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy[id]; //1
				ES2File_Writer.Write( temp30 );

				int temp17 = m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[id]; //4
				ES2File_Writer.Write( temp17 );
				int temp18 = m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[id]; //4
				ES2File_Writer.Write( temp18 );

				sbyte temp19 = m_vS_WD_ALLOC___Cultivation_PotID[id]; //1
				ES2File_Writer.Write( temp19 );
				int temp30N = m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[id]; //4
				ES2File_Writer.Write( temp30N );
				float temp15 = m_vS_WD_ALLOC___Cultivation_Pot_Water[id]; //4
				ES2File_Writer.Write( temp15 );
				int temp30N2 = m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[id]; //4
				ES2File_Writer.Write( temp30N2 );
				sbyte temp31 = m_vS_WD_ALLOC___Cultivation_JewelID[id]; //1
				ES2File_Writer.Write( temp31 );
				sbyte temp32 = m_vS_WD_ALLOC___Cultivation_FertilizerID[id]; //1
				ES2File_Writer.Write( temp32 );
				sbyte temp33 = m_vS_WD_ALLOC___Cultivation_LightID[id]; //1
				ES2File_Writer.Write( temp33 );
				int temp30N3 = m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[id]; //4
				ES2File_Writer.Write( temp30N3 );
				sbyte temp34 = m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[id]; //1
				ES2File_Writer.Write( temp34 );
				int temp30N4 = m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT__UseTimeSec[id]; //4
				ES2File_Writer.Write( temp30N4 );
			}
			
			//@@@@@@@@.클라이언트
			m_S_WD_Client_Num = 58; //1
			// The count goes out before the two visit counters and then the 58 client entries, the
			// order Load relies on.
			ES2File_Writer.Write( m_S_WD_Client_Num );
			ES2File_Writer.Write( m_S_WD_Client_Visit_Check_Circle_Cnt ); //4
			ES2File_Writer.Write( m_S_WD_Client_Visit_After_Time_Cnt ); //4
			for( int id = 0; id < m_S_WD_Client_Num; id++ )
			{
				sbyte temp10 = ( sbyte )m_vS_WD_Client_Value[id]; //1
				ES2File_Writer.Write( temp10 );
				byte temp11 = ( byte )m_vS_WD_Client_NewNotify[id]; //1
				ES2File_Writer.Write( temp11 );
				sbyte temp12 = ( sbyte )m_S_WD_Client_PositionType[id]; //1
				ES2File_Writer.Write( temp12 );
				long temp1 = m_vS_WD_Client_TotalSales_Acc[id]; //8
				ES2File_Writer.Write( temp1 );
				long temp2 = m_vS_WD_Client_TotalWeight_Acc[id]; //8
				ES2File_Writer.Write( temp2 );
				long temp4c = m_vS_WD_Client_BuyProductCnt_Acc[id]; //8
				ES2File_Writer.Write( temp4c );
				long temp5 = m_vS_WD_Client_TotalTip_Acc[id]; //8
				ES2File_Writer.Write( temp5 );
				int temp6 = m_vS_WD_Client_VisitNum_Acc[id]; //4
				ES2File_Writer.Write( temp6 );
				long temp7 = m_vS_WD_Client_GetSampleProductCnt_Acc[id]; //8
				ES2File_Writer.Write( temp7 );
				long temp8 = m_vS_WD_Client_FriendShipExp_Acc[id]; //8
				ES2File_Writer.Write( temp8 );
				byte temp13 = m_vS_WD_Client_FriendShipLv_0_19[id]; //1
				ES2File_Writer.Write( temp13 );
				long temp9 = m_vS_WD_Client_FriendShipExp_Current[id]; //8
				ES2File_Writer.Write( temp9 );
				int temp14 = m_vS_WD_Client_Kicked_Cnt_Acc[id]; //4
				ES2File_Writer.Write( temp14 );
				int temp21 = m_vS_WD_Cilent_TimeLeftSec[id]; //4
				ES2File_Writer.Write( temp21 );
				int tempC = m_vS_WD_Cilent_LastConversation_Index[id]; //4
				ES2File_Writer.Write( tempC );
			}
			//@@@@@@@@.BGMSEED

			ES2File_Writer.Write( m_S_WD_SEED_ENFORCEMENT_Success_Cnt_Acc ); //4
			ES2File_Writer.Write( m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Acc ); //4
			ES2File_Writer.Write( m_S_WD_SEED_ENFORCEMENT_Success_Cent_Seq ); //4
			ES2File_Writer.Write( m_S_WD_SEED_ENFORCEMENT_Fail_Cnt_Seq ); //4
			ES2File_Writer.Write( m_S_WD_UNKNOWN_SEED_OPEN_Cnt_Acc ); //4

			// The inventory tables that follow are each written at their full length: 8, 3, 10,
			// 20, 10, 4, 180, 35, 10, 20 and 10 entries.
			m_S_WD_BGM_NUM = 8; //1
			ES2File_Writer.Write( m_S_WD_BGM_NUM );
			for( int id = 0; id < m_S_WD_BGM_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_BGM_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_BGM_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				sbyte temp3 = m_vS_WD_BGM_CreatorClientID[id]; //1
				ES2File_Writer.Write( temp3 );
			}

			m_S_WD_STRONGBOX_NUM = 3; //1
			ES2File_Writer.Write( m_S_WD_STRONGBOX_NUM );
			for( int id = 0; id < m_S_WD_STRONGBOX_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_STRONGBOX_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_STRONGBOX_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_STRONGBOX_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_DOOR_NUM = 10; //1
			ES2File_Writer.Write( m_S_WD_DOOR_NUM );
			for( int id = 0; id < m_S_WD_DOOR_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_DOOR_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_DOOR_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_DOOR_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_CHAIR_NUM = 20; //1
			ES2File_Writer.Write( m_S_WD_CHAIR_NUM );
			for( int id = 0; id < m_S_WD_CHAIR_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_CHAIR_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_CHAIR_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_CHAIR_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_POT_NUM = 10; //1
			ES2File_Writer.Write( m_S_WD_POT_NUM );
			for( int id = 0; id < m_S_WD_POT_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_POT_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_POT_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_POT_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_AIR_CIRCULATOR_NUM = 4; //1
			ES2File_Writer.Write( m_S_WD_AIR_CIRCULATOR_NUM );
			for( int id = 0; id < m_S_WD_AIR_CIRCULATOR_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_AIR_CIRCULATOR_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_AIR_CIRCULATOR_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_AIR_CIRCULATOR_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
				int temp30 = m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[id]; //4
				ES2File_Writer.Write( temp30 );
			}

			m_S_WD_SEED_NUM = 180; //2
			ES2File_Writer.Write( m_S_WD_SEED_NUM );
			for( int id = 0; id < m_S_WD_SEED_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_SEED_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_SEED_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				short temp20 = m_vS_WD_SEED_HaveNum[id]; //2
				ES2File_Writer.Write( temp20 );
				byte temp30 = m_vS_WD_SEED_DevAccCnt_For_Upgrade[id]; //1
				ES2File_Writer.Write( temp30 );
			}

			m_S_WD_JEWEL_NUM = 35; //1
			ES2File_Writer.Write( m_S_WD_JEWEL_NUM );
			for( int id = 0; id < m_S_WD_JEWEL_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_JEWEL_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_JEWEL_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_JEWEL_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_LIGHT_NUM = 10; //1
			ES2File_Writer.Write( m_S_WD_LIGHT_NUM );
			for( int id = 0; id < m_S_WD_LIGHT_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_LIGHT_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_LIGHT_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_LIGHT_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_FERTILIZER_NUM = 20; //1
			ES2File_Writer.Write( m_S_WD_FERTILIZER_NUM );
			for( int id = 0; id < m_S_WD_FERTILIZER_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_FERTILIZER_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_FERTILIZER_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_FERTILIZER_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}

			m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM = 10; //1
			ES2File_Writer.Write( m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM );
			for( int id = 0; id < m_S_WD_NUTRITIONAL_SUPPLEMENT_NUM; id++ )
			{
				sbyte temp1 = ( sbyte )m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[id]; //1
				ES2File_Writer.Write( temp1 );
				byte temp2 = ( byte )m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[id]; //1
				ES2File_Writer.Write( temp2 );
				byte temp20 = m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[id]; //1
				ES2File_Writer.Write( temp20 );
			}
			
			//마지막으로 배치했던 ID
			ES2File_Writer.Write( m_S_WD_Lastest_CilentID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_BGMID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_DoorID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_ChairID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Normal ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Super ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Mega ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Ultra ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Holy ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_God ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Alien ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_VIP ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_SeedID_Flag ); //2
			ES2File_Writer.Write( m_S_WD_Lastest_StrongBox ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_AIR_CIRCULATOR ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_PotID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_FertilizerID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_LightID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_JewelID ); //1
			ES2File_Writer.Write( m_S_WD_Lastest_NutritionID ); //1

			//구매 최근내역
			m_S_WD_Room_Weed_Sell_Info_Num = 100; //2
			ES2File_Writer.Write( m_S_WD_Room_Weed_Sell_Info_Num );
			// The literal 100 matches the count written just above.
			for( int id = 0; id < 100; id++ )
			{
				short temp1 = m_vS_WD_Lastest_Sell_Weed___SeedID[id]; //2
				ES2File_Writer.Write( temp1 );
				byte temp2 = m_vS_WD_Lastest_Sell_Weed___SeedGrade[id]; //1
				ES2File_Writer.Write( temp2 );
				sbyte temp3 = m_vS_WD_Lastest_Sell_Weed___ClientID[id]; //1
				ES2File_Writer.Write( temp3 );
				int temp4p = m_VS_WD_Lastest_Sell_Weed___Payment[id]; //4
				ES2File_Writer.Write( temp4p );
				ushort temp5 = m_VS_WD_Lastest_Sell_Weed___Weight[id]; //2
				ES2File_Writer.Write( temp5 );
			}

			//도움말
			int helpCount = 64;
			// Always 64 help-tip counts, the full array.
			ES2File_Writer.Write( helpCount );
			for( int id = 0; id < helpCount; id++ )
			{
				int indexcnt = m_vS_HelpTip_ShowCnt[id]; //4
				ES2File_Writer.Write( indexcnt );
			}
			
			ES2File_Writer.Write( m_S_GameEndingRecordTime_Turn ); //8
			// Carries the same tick value as the begin stamp, closing the stream for Load's final
			// check.
			ES2File_Writer.Write( m_S_SaveTimeEnd ); //8
		}
		
		/// <summary>
		/// Styles a cost button by comparing Value with the shown balance of the chosen currency.
		/// The target must carry a UISprite and a BoxCollider; a UIButtonColor is optional.
		/// </summary>
		public void SET_CostButtonColor( eGameCostType Type, long Value, ref GameObject Target_Obj )
		{
			bool CostHigherValue = false;
			// Cost types other than Money, HIGH and Diamond leave CostHigherValue false, so the
			// button stays enabled.
			switch( Type )
			{
			case eGameCostType.Money: if( Value > Get_Money_UIValue() ) CostHigherValue = true; break;
			case eGameCostType.HIGH: if( Value > Get_HIGH_UIValue() ) CostHigherValue = true; break;
			case eGameCostType.Diamond: if( Value > Get_Diamond_UIValue() ) CostHigherValue = true; break;
			}
			// Equal amounts count as affordable. For example, a cost of 500 with 500 money gives
			// white and an enabled collider.
			if( false == CostHigherValue )
			{
				Target_Obj.GetComponent<UISprite>().color = GameCommonStruct.SET_WHITE;
				// Unity's object-to-bool conversion makes this false when no UIButtonColor is
				// attached, so its default color is set only when one exists.
				if( Target_Obj.GetComponent<UIButtonColor>() )
				{
					Target_Obj.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.SET_WHITE;
				}
				Target_Obj.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				Target_Obj.GetComponent<UISprite>().color = GameCommonStruct.SET_WHITE_1C;
				if( Target_Obj.GetComponent<UIButtonColor>() )
				{
					Target_Obj.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.SET_WHITE_1C;
				}
				// With the collider off, the button stops taking input until a later call
				// re-enables it.
				Target_Obj.GetComponent<BoxCollider>().enabled = false;
			}
		}

		/// <summary>
		/// Creates the 256 region objects at start-up, before any method here that indexes them can
		/// run on this instance.
		/// </summary>
		void Awake()
		{
			for( int id = 0; id < 256; id++ )
			{
				GameLogicData_LoadSave_Part___Region gld_0 = new GameLogicData_LoadSave_Part___Region(); //1.힙초기화, 2.레퍼런스 SET
				// Gives each region a back-reference to this component and its own index.
				gld_0.Set_LoadSave_Ref( this, id );
				// A region with zero weight in RegionDataSingleton is marked unused, which makes
				// Add_Market ignore it.
				if( RegionDataSingleton.GetWeight( id ) == 0 ) gld_0.SetUseRegion( false ); //Save,Load시 Region여부.
				//Region데이터 기준 SET.
				else gld_0.SetUseRegion( true );
				// Sets each region's constant data once, right after it is created.
				gld_0.Setup_ConstData();//Setup.초기상수 설정.
				// Regions are appended in id order, so the list index equals the region id that
				// Add_Market and Init use.
				m_lstRegions.Add( gld_0 );
			}
		}
	}
}
