/*
 * Loads the game's constant tables from text assets in Resources into lists of data objects
 * supplied by the caller, and declares the global static switches and world-view bounds. Each
 * loader component follows the same path. It calls Resources.Load for a TextAsset, splits the text
 * on '\r' into rows, skips the header row at index 0, strips the '\n' left by CRLF line ends,
 * splits each row into columns and converts them. It then hands the values to a Set_Info method
 * that writes them into the list entry chosen by an index column. The props, region and seed
 * loaders keep the entry being filled in a private field, so for every row their Set_Target method
 * must run before Set_Info. Row counts are fixed constants in each loader, and the region loader
 * also fills GameCommonStruct.RegionIndex and links each listed product back to its region.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Fills prop entries from the cr_props table. Each row is routed to one of eleven per-category
    /// lists by its type column, and the row's target index then picks the entry within that list.
    /// </summary>
    public class GameConstData_Initialize_Props : MonoBehaviour
    {
        /// <summary>
        /// Entry currently being filled. Set_Target assigns it and Set_Info writes through it, so
        /// the two calls stay paired for each row in Init_Const_Props.
        /// </summary>
        private GameConstData_Props prop;

        public GameConstData_Initialize_Props()
        {
        }

        /// <summary>
        /// idx comes from column 3 of the row and must be a valid position in the chosen list, or
        /// the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void Set_Target(int idx, ref List<GameConstData_Props> Data)
        {
            this.prop = Data[idx];
        }

        /// <summary>
        /// Copies one parsed row into prop. Parameter names do not describe the fields they land
        /// in, so follow the assignments below as the mapping: for example, Type goes to Category,
        /// Grade (the row's target index) goes to ID, and Name goes to IconSprite.
        /// </summary>
        public void Set_Info(ref string Name, int Index, eGameRoomPropsType Type, byte Grade, byte Group,
            long Energy, long Price, long Feel_Points, long Income_Effect_Idx, float Income_Value, byte Income_CalcType,
            float Distance_Value, byte Distance_CalcType, int Max_Use, int Max_Stack, float Fail_Value, float Chance,
            int Sound_Index, int Lifetime, byte Gui_Page, byte Gui_Page_Index, byte Sort_Index,
            byte Beauty, byte Cute, byte Fashion,
            byte Sensi, byte Cool, byte Funny,
            byte Quality, byte Variety, byte All)
        {
            prop.Category = Type;
            prop.ID = Grade;
            prop.IconSprite = Name;
            prop.GradeLimit = Group;
            prop.LockCost = Energy;
            prop.UnlockCost = Price;
            prop.DestoryCost = Feel_Points;
            prop.UpgradeCost = Income_Effect_Idx;
            prop.Condition = Income_Value;
            prop.AllPlayerUse = Income_CalcType;
            prop.ST_Volume = Lifetime;
            prop.NP_Speed = Lifetime;
            // Sound_Index, Chance, Fail_Value, Max_Use and Max_Stack land in the NP_ and Water_
            // fields; the mapping is by position, not by meaning of the names.
            prop.NP_Max = Sound_Index;
            prop.NP_Speed_R = Chance;
            prop.NP_CastTime = Fail_Value;
            prop.Water_Volume = Max_Use;
            prop.NP_CO2 = Max_Stack;
            prop.PS_Wee_Yield = Distance_Value;
            prop.EL_Volume = Distance_CalcType;
            // Gui_Page, Gui_Page_Index and Sort_Index fill Master_Lv_0 to Master_Lv_2, and the
            // nine preference bytes from Beauty through Quality fill Master_Lv_3 to Master_Lv_9.
            // Variety and All then go to Type and Master_Lv_Choose.
            prop.Master_Lv_0 = Gui_Page;
            prop.Master_Lv_1 = Gui_Page_Index;
            prop.Master_Lv_2 = Sort_Index;
            prop.Master_Lv_3 = Beauty;
            prop.Master_Lv_4 = Cute;
            prop.Master_Lv_5 = Fashion;
            prop.Master_Lv_6 = Sensi;
            prop.Master_Lv_7 = Cool;
            prop.Master_Lv_8 = Funny;
            prop.Master_Lv_9 = Quality;
            prop.Type = Variety;
            prop.Master_Lv_Choose = All;
        }

        /// <summary>
        /// Entries are looked up, never added, so each list must already hold an entry at every
        /// target index its rows use.
        /// </summary>
        public void Init_Const_Props(ref List<GameConstData_Props> Door, ref List<GameConstData_Props> Chair,
            ref List<GameConstData_Props> Audio, ref List<GameConstData_Props> Music,
            ref List<GameConstData_Props> Strongbox, ref List<GameConstData_Props> Light,
            ref List<GameConstData_Props> Diamond, ref List<GameConstData_Props> Ventilator, ref List<GameConstData_Props> Pot,
            ref List<GameConstData_Props> Fertilizer, ref List<GameConstData_Props> Nutritional)
        {
            // The path is relative to a Resources folder and has no extension. The 'as' cast gives
            // null if the asset is missing or is not a TextAsset, and reading .text then throws
            // NullReferenceException.
            TextAsset textAsset = (Resources.Load("cr_props") as TextAsset);
            // Splitting on '\r' leaves a leading '\n' on every later row when the file uses CRLF
            // line ends; the Replace inside the loop removes it.
            string[] array = textAsset.text.Split('\r');

            // Fixed number of data rows. The loop reads rows 1 to 131 and ignores anything beyond.
            int num = 131;

            // The expected piece count is 133: the header row, 131 data rows and the piece after
            // the final '\r'. The check sits behind EnabledAssert, and the loop below runs
            // whatever the count is.
            if (array.Length != (num + 1 + 1))
            {
                if (StaticDataSingleton.EnabledAssert)
                {
                }
            }

            // Starting at 1 skips the header row in array[0].
            for (int i = 1; i < num + 1; i++)
            {
                // Only the part before the first '|' is used. Columns are comma-separated with no
                // quoting, so a name containing a comma would shift every later column.
                string[] array2 = array[i].Replace("\n", string.Empty).Split('|');
                // Column 0 is the name, 1 the index, 2 the category and 3 the position in that
                // category's list. Columns 4 to 30 follow the rest of Set_Info's parameters in
                // order.
                string[] array3 = array2[0].Split(',');

                // Index
                int index = Convert.ToInt32(array3[1]);

                // The enum cast accepts any integer; only the eleven values handled in the switch
                // pick a list.
                eGameRoomPropsType type = (eGameRoomPropsType)Convert.ToInt32(array3[2]);

                int target_index = Convert.ToInt32(array3[3]);

                // The category decides which list target_index refers to, so the same target index
                // can appear once in each category.
                switch (type)
                {
                    case eGameRoomPropsType.Door:
                        {
                            Set_Target(target_index, ref Door);
                        }
                        break;

                    case eGameRoomPropsType.Chair:
                        {
                            Set_Target(target_index, ref Chair);
                        }
                        break;

                    case eGameRoomPropsType.Audio:
                        {
                            Set_Target(target_index, ref Audio);
                        }
                        break;

                    case eGameRoomPropsType.Music:
                        {
                            Set_Target(target_index, ref Music);
                        }
                        break;

                    case eGameRoomPropsType.StrongBox:
                        {
                            Set_Target(target_index, ref Strongbox);
                        }
                        break;

                    case eGameRoomPropsType.Light:
                        {
                            Set_Target(target_index, ref Light);
                        }
                        break;

                    // Rows of the Jewel category are written into the Diamond list.
                    case eGameRoomPropsType.Jewel:
                        {
                            Set_Target(target_index, ref Diamond);
                        }
                        break;

                    case eGameRoomPropsType.Ventilator:
                        {
                            Set_Target(target_index, ref Ventilator);
                        }
                        break;

                    case eGameRoomPropsType.Pot:
                        {
                            Set_Target(target_index, ref Pot);
                        }
                        break;

                    case eGameRoomPropsType.Fertilizer:
                        {
                            Set_Target(target_index, ref Fertilizer);
                        }
                        break;

                    case eGameRoomPropsType.Nutritional:
                        {
                            Set_Target(target_index, ref Nutritional);
                        }
                        break;
                }

                // This runs after the switch, so it writes into the entry just selected. The
                // target index is passed again as Grade. The (byte) casts run unchecked by
                // default, so a file value of 300 becomes 44 instead of throwing.
                Set_Info(
                    ref array3[0], index, type, (byte)target_index,
                    (byte)Convert.ToInt32(array3[4]),
                    Convert.ToInt64(array3[5]),
                    Convert.ToInt64(array3[6]),

                    Convert.ToInt64(array3[7]),
                    Convert.ToInt64(array3[8]),
                    Convert.ToSingle(array3[9], CultureInfo.InvariantCulture),
                    (byte)Convert.ToInt32(array3[10]),

                    Convert.ToSingle(array3[11], CultureInfo.InvariantCulture),
                    (byte)Convert.ToInt32(array3[12]),
                    Convert.ToInt32(array3[13]),
                    Convert.ToInt32(array3[14]),

                    Convert.ToSingle(array3[15], CultureInfo.InvariantCulture),
                    Convert.ToSingle(array3[16], CultureInfo.InvariantCulture),
                    Convert.ToInt32(array3[17]),
                    Convert.ToInt32(array3[18]),

                    (byte)Convert.ToInt32(array3[19]),
                    (byte)Convert.ToInt32(array3[20]),
                    (byte)Convert.ToInt32(array3[21]),

                    (byte)Convert.ToInt32(array3[22]),
                    (byte)Convert.ToInt32(array3[23]),
                    (byte)Convert.ToInt32(array3[24]),
                    (byte)Convert.ToInt32(array3[25]),
                    (byte)Convert.ToInt32(array3[26]),
                    (byte)Convert.ToInt32(array3[27]),
                    (byte)Convert.ToInt32(array3[28]),
                    (byte)Convert.ToInt32(array3[29]),
                    (byte)Convert.ToInt32(array3[30]));
            }
        }

        // Start
        private void Start()
        {
        }

        // Update
        private void Update()
        {
        }
    }


	/// <summary>
	/// Fills rank entries from the c_rank table. Each row writes to the entry named by its first
	/// column, so unlike the props loader no state is kept between rows.
	/// </summary>
	public class GameConstData_Initialize_Rank : MonoBehaviour
	{
		public GameConstData_Initialize_Rank()
		{
		}

		/// <summary>
		/// Looks up Data[Index] and copies the 20 values onto it in parameter order. As with props,
		/// parameter names differ from the destination fields, and Index must be a valid position
		/// in Data.
		/// </summary>
		public void Set_Info(ref List<GameConstData_Rank> Data, int Index, ulong Exp, ulong Next_Exp,
			byte Key,
			byte Slot,
			byte Invitation,
			byte Item_Use,
			byte Item_Stack,
			byte Item_Productivity,
			byte Item_Power,
			float Item_Success_Chance,
			float Item_Chief_Delegate_Rate,
			float Room_Maintenance_Cost_Insufficient_Rate,
			float Room_Energy_Consumption_Rate,
			long Room_Upgrade,
			long Region_Upgrade,
			float Region_Job_Money_Rate,
            long Region_Additional_Maintenance_Cost,
            long Region_Purchase_Price,
            long Region_Construction_Price,
            float Region_Benefit_Rate)
		{
			GameConstData_Rank Rank = Data[Index];

			Rank.Bonus_BaseUnlock_Room_Total = Exp;
			Rank.Bonus_BaseUnlock_Room_Exact = Next_Exp;
			Rank.Type = Key;
			Rank.Reward_BaseUnlock_Room = Slot;
			Rank.Reward_Index_Cash = Invitation;
			Rank.Reward_Index_Diamond = Item_Use;
			Rank.Reward_Index_Weight = Item_Stack;
			Rank.Reward_Value_Level = Item_Productivity;
			Rank.Reward_Value_Weight = Item_Power;
			Rank.Reward_Value_Cash = Item_Success_Chance;
			Rank.Reward_Value_Diamond = Item_Chief_Delegate_Rate;
			Rank.Reward_Value_ExP = Room_Maintenance_Cost_Insufficient_Rate;
			Rank.Reward_Value_Weight_Up = Room_Energy_Consumption_Rate;
			Rank.Reward_Advance_Cash_Max = Room_Upgrade;
			Rank.Reward_Base_Cash_Max = Region_Upgrade;
			Rank.Reward_Advance_Cash = Region_Job_Money_Rate;
			Rank.Reward_Advance_Diamond_Max = Region_Additional_Maintenance_Cost;
			Rank.Reward_Base_Diamond_Max = Region_Purchase_Price;
			Rank.Reward_Total_Diamond_Max = Region_Construction_Price;
			Rank.Reward_Advance_Diamond = Region_Benefit_Rate;
		}

		public void Init_Const_Rank(ref List<GameConstData_Rank> Data)
		{
			// Same loading steps as the props table; a missing asset makes textAsset null.
			TextAsset textAsset = (Resources.Load("c_rank") as TextAsset);
			string[] array = textAsset.text.Split('\r');

			int num = 51;

			// The expected piece count is 52. The loop below stops at i < 51, so it reads rows 1
			// to 50, which is num - 1 rows.
			if (array.Length != (num + 1))
			{
				if (StaticDataSingleton.EnabledAssert) 
				{
				}
			}

			for (int i = 1; i < num; i++) 
			{
				// Float columns go through Convert.ToSingle with the invariant culture, so the
				// file's decimal separator is '.' whatever the device's culture is.
				string[] array2 = array[i].Replace("\n", string.Empty).Split(',');

				// Column layout: 0 index, 1 and 2 unsigned 64-bit, 3 to 9 bytes, 10 to 13 floats,
				// 14 and 15 long, 16 float, 17 to 19 long, 20 float. A row with fewer than 21
				// columns throws IndexOutOfRangeException, and a negative value in columns 1 or 2
				// makes Convert.ToUInt64 throw OverflowException.
				this.Set_Info
				(
					ref Data,
					Convert.ToInt32(array2[0]),
					Convert.ToUInt64(array2[1]),
					Convert.ToUInt64(array2[2]),

					(byte)Convert.ToInt32(array2[3]),
					(byte)Convert.ToInt32(array2[4]),
					(byte)Convert.ToInt32(array2[5]),
					(byte)Convert.ToInt32(array2[6]),
					(byte)Convert.ToInt32(array2[7]),
					(byte)Convert.ToInt32(array2[8]),
					(byte)Convert.ToInt32(array2[9]),

					Convert.ToSingle(array2[10], CultureInfo.InvariantCulture),
					Convert.ToSingle(array2[11], CultureInfo.InvariantCulture),
					Convert.ToSingle(array2[12], CultureInfo.InvariantCulture),
					Convert.ToSingle(array2[13], CultureInfo.InvariantCulture),

					Convert.ToInt64(array2[14]),
					Convert.ToInt64(array2[15]),
					Convert.ToSingle(array2[16], CultureInfo.InvariantCulture),
					Convert.ToInt64(array2[17]),
					Convert.ToInt64(array2[18]),
					Convert.ToInt64(array2[19]),
					Convert.ToSingle(array2[20], CultureInfo.InvariantCulture)
				);
			}
		}

		// Start
		private void Start()
		{

		}

		// Update
		private void Update()
		{

		}
	}

	/// <summary>
	/// Fills region entries from the c_region table. A second segment of each row lists the
	/// products of the region, and those products are linked back to it.
	/// </summary>
	public class GameConstData_Initialize_Region : MonoBehaviour
	{
		/// <summary>
		/// Shared target for Set_TargetRegion, Set_Info, Set_Product and the
		/// Init_OutputPower_Value_Per_Person call at the end of each loop iteration. All four act
		/// on the same region for a given row.
		/// </summary>
		private GameConstData_Region Region;

		public GameConstData_Initialize_Region()
		{
		}

		/// <summary>
		/// idx is the row's column-1 index and must be a valid position in Data.
		/// </summary>
		public void Set_TargetRegion(int idx, ref List<GameConstData_Region> Data)
		{
			this.Region = Data[idx];
		}

		/// <summary>
		/// Copies a row onto Region. Besides plain assignments it calls Init_GameTimeCnt and
		/// derives three build-upgrade tiers from a single cost column. Columns map in parameter
		/// order from 0 (Name) to 45 (Virus).
		/// </summary>
		public void Set_Info(ref string Name, int Index, sbyte Local_MapIdx, sbyte Local_RegionIdx,
			byte Income_Count, byte Illegal_Count, byte Capacity, byte Vesture, byte Minimum_Level, byte Local_Type, byte Position_X, byte Position_Y,
			uint eDomain, uint Environment_Domain, uint Environment_Farm, uint etc_Emergency, uint Intelligent, uint Fear, uint etc_Domain_Need, uint etc_Domain_Dispel, uint Need_Domain,
            long Need_Difficulty, long Construction, long Local_Construction, eGameLocalType_Region GetLocalPosByEnum, float local_greed_area_revolutionary,
            float local_greed_area_seed, uint local_greed_area_illegal,

            float Local_Greed_Revolutionary,
            float Local_Greed_Organic,
            byte Jewel_Group,
            long Exchange_Jewel,
            byte Period_Event_Count,
			long Local_Construction_Rock, float time5x5cost, float time10x10cost, float time21x21cost,
			float Container_Domain, double Local_Illegal_Organic, uint Revolution_Content, double LOCAL_GRADIENT_I2O,
			int Quest, byte Road_R, byte Road_L, sbyte Revun_Loss, byte Virus)
		{
			Region.Name = Name;
			Region.m_Seed_Index = Local_MapIdx;
			Region.TimeDiffSign = Local_RegionIdx;
			// Called only after m_Seed_Index and TimeDiffSign hold this row's values.
			Region.Init_GameTimeCnt();
			Region.isAirReduction = Income_Count;
			Region.UnlockLv = Illegal_Count;
			Region.isYield = Capacity;
			Region.PH_1 = Vesture;
			Region.isSpecial = Minimum_Level;
			Region.isWind2GeneratePower = Local_Type;
			Region.isLocalReduction = Position_X;
			Region.WO_Progress = Position_Y;
			Region.MaxNumberSolarLight = eDomain;
			Region.Const_Output_Power_Per_Person = Environment_Domain;
			Region.Const_WO_MAX_Person_0 = Environment_Farm;
			Region.Const_WO_MAX_Person_1 = etc_Emergency;
			Region.Const_WO_MAX_Person_2 = Intelligent;
			Region.Const_MA_MAX_Person_0 = Fear;
			Region.Const_MA_MAX_Person_1 = etc_Domain_Need;
			Region.Const_MA_MAX_Person_2 = etc_Domain_Dispel;
			Region.Const_LO_MAX_Person_0 = Need_Domain;
			Region.Const_HC_Current = Need_Difficulty;
			Region.Const_Grade5_Q = Construction;
			Region.Const_Grade6_P = Local_Construction;
			// The enum is stored as a byte, so enum values above 255 wrap.
			Region.isSell_To_Elec = (byte)GetLocalPosByEnum;
			// Each of the three tiers gets cost type HIGH, a cost and a discount. With
			// Local_Construction_Rock at 1000, the tier costs are 1000, 250 and 200. The long cast
			// truncates, so 1003 gives 250 (from 250.75) and 200 (from 200.6).
			Region.LV_1_Cost_Type[0] = eGameCostType.HIGH;
			Region.SetLocalBuildUpgrade_Cost(0, Local_Construction_Rock);
			Region.m_alocalBuildDiscount[0] = time5x5cost;
			Region.LV_1_Cost_Type[1] = eGameCostType.HIGH;
			Region.SetLocalBuildUpgrade_Cost(1, (long)(Local_Construction_Rock * 0.25));
			Region.m_alocalBuildDiscount[1] = time10x10cost;
			Region.LV_1_Cost_Type[2] = eGameCostType.HIGH;
			Region.SetLocalBuildUpgrade_Cost(2, (long)(Local_Construction_Rock * 0.2));
			Region.m_alocalBuildDiscount[2] = time21x21cost;

			// Column 37 is scaled by one million, so 1.5 gives 1,500,000. The product is computed
			// in float, which holds whole numbers exactly only up to 16,777,216, so larger results
			// can differ in their low digits before the ulong cast.
			Region.UnlockPrice = (ulong)(Container_Domain * 1000000f);
			Region.isSolarLightAll = Local_Illegal_Organic;
			Region.Const_LO_MAX_Person_2 = Revolution_Content;
			Region.isSolarLightAddition = LOCAL_GRADIENT_I2O;

			Region.Rate_WO_Power = local_greed_area_revolutionary;
			Region.Rate_MA_Power = local_greed_area_seed;
			Region.Const_LO_MAX_Person_1 = local_greed_area_illegal;

			Region.MinHvestQualityInhave = Local_Greed_Revolutionary;
			Region.isEnableToRace = Jewel_Group;
			Region.BaseLocalReduction = Exchange_Jewel;
			Region.Range_Humidity = Period_Event_Count;
			Region.Sell_To_Elec = Local_Greed_Organic;

			Region.Const_Grade3_Raw = Quest;
			Region.Range_CO2 = Road_R;
			Region.Range_Dryness = Road_L;
			Region.Range_Temperature = Revun_Loss;
			Region.Ok_Damage = Virus;
		}

		/// <summary>
		/// Stores the product count and 20 product ids on Region. For each id other than -1, it
		/// then calls Add_Region(Index) on that product, so the product learns which regions offer
		/// it. Each id must be a valid position in Product_Data.
		/// </summary>
		public void Set_Product(int Index,
			ref List<GameConstData_Product> Product_Data, byte Product_Count,
            short A = -1, short B = -1, short C = -1, short D = -1, short E = -1,
            short F = -1, short G = -1, short H = -1, short I = -1, short J = -1,
            short K = -1, short L = -1, short M = -1, short N = -1, short O = -1,
            short P = -1, short Q = -1, short R = -1, short S = -1, short T = -1)
		{
			// The count comes from the caller's piece count and is stored independently of how
			// many slots below hold an id.
			Region.localSeedNum = Product_Count;

			// All 20 slots are written, including the -1 markers for empty ones.
			Region.localSeedStoreList[0] = A;
			Region.localSeedStoreList[1] = B;
			Region.localSeedStoreList[2] = C;
			Region.localSeedStoreList[3] = D;
			Region.localSeedStoreList[4] = E;
			Region.localSeedStoreList[5] = F;
			Region.localSeedStoreList[6] = G;
			Region.localSeedStoreList[7] = H;
			Region.localSeedStoreList[8] = I;
			Region.localSeedStoreList[9] = J;
			Region.localSeedStoreList[10] = K;
			Region.localSeedStoreList[11] = L;
			Region.localSeedStoreList[12] = M;
			Region.localSeedStoreList[13] = N;
			Region.localSeedStoreList[14] = O;
			Region.localSeedStoreList[15] = P;
			Region.localSeedStoreList[16] = Q;
			Region.localSeedStoreList[17] = R;
			Region.localSeedStoreList[18] = S;
			Region.localSeedStoreList[19] = T;

			// -1 marks an empty slot, so only real ids register this region.
			if (-1 != A)
			{
				Product_Data[A].Add_Region(Index);
			}

			if (-1 != B)
			{
				Product_Data[B].Add_Region(Index);
			}

			if (-1 != C)
			{
				Product_Data[C].Add_Region(Index);
			}

			if (-1 != D)
			{
				Product_Data[D].Add_Region(Index);
			}

			if (-1 != E)
			{
				Product_Data[E].Add_Region(Index);
			}

			if (-1 != F)
			{
				Product_Data[F].Add_Region(Index);
			}

			if (-1 != G)
			{
				Product_Data[G].Add_Region(Index);
			}

			if (-1 != H)
			{
				Product_Data[H].Add_Region(Index);
			}

			if (-1 != I)
			{
				Product_Data[I].Add_Region(Index);
			}

			if (-1 != J)
			{
				Product_Data[J].Add_Region(Index);
			}

			if (-1 != K)
			{
				Product_Data[K].Add_Region(Index);
			}

			if (-1 != L)
			{
				Product_Data[L].Add_Region(Index);
			}

			if (-1 != M)
			{
				Product_Data[M].Add_Region(Index);
			}

			if (-1 != N)
			{
				Product_Data[N].Add_Region(Index);
			}

			if (-1 != O)
			{
				Product_Data[O].Add_Region(Index);
			}

			if (-1 != P)
			{
				Product_Data[P].Add_Region(Index);
			}

			if (-1 != Q)
			{
				Product_Data[Q].Add_Region(Index);
			}

			if (-1 != R)
			{
				Product_Data[R].Add_Region(Index);
			}

			if (-1 != S)
			{
				Product_Data[S].Add_Region(Index);
			}

			if (-1 != T)
			{
				Product_Data[T].Add_Region(Index);
			}
		}

		/// <summary>
		/// Regions must already hold an entry at every column-1 index used.
		/// GameCommonStruct.RegionIndex needs at least 113 slots, one for each data row read.
		/// </summary>
		public void Init_Const_Regions(ref List<GameConstData_Region> Regions, ref List<GameConstData_Product> Products)
		{
			TextAsset textAsset = (Resources.Load("c_region") as TextAsset);
			string[] array = textAsset.text.Split('\r');

			// The loop below reads rows 1 to 113, which is num - 1 rows.
			int num = 114;

			if (array.Length != (num + 1))
			{
				if (StaticDataSingleton.EnabledAssert)
				{
				}
			}

			// One buffer is reused for every row's product ids.
			short[] array4 = new short[20];

			for (int i = 1; i < num; i++)
			{
				string[] array2 = array[i].Replace("\n", string.Empty).Split('|');
				string[] array3 = array2[0].Split(',');

				int index = Convert.ToInt32(array3[1]);

				// idx counts data rows from 0, so RegionIndex maps file order to region index. For
				// example, the third data row (i = 3) writes RegionIndex[2].
				int idx = i - 1;

				// The byte cast wraps region indices above 255.
				GameCommonStruct.RegionIndex[idx] = (byte)index;

				Set_TargetRegion(index, ref Regions);

				this.Set_Info(
					ref array3[0], index, (sbyte)Convert.ToInt32(array3[2]), (sbyte)Convert.ToInt32(array3[3]),
					(byte)Convert.ToInt32(array3[4]), (byte)Convert.ToInt32(array3[5]), (byte)Convert.ToInt32(array3[6]), (byte)Convert.ToInt32(array3[7]),
					(byte)Convert.ToInt32(array3[8]), (byte)Convert.ToInt32(array3[9]), (byte)Convert.ToInt32(array3[10]), (byte)Convert.ToInt32(array3[11]),
					(uint)Convert.ToInt32(array3[12]), (uint)Convert.ToInt32(array3[13]), (uint)Convert.ToInt32(array3[14]), (uint)Convert.ToInt32(array3[15]),
					(uint)Convert.ToInt32(array3[16]), (uint)Convert.ToInt32(array3[17]), (uint)Convert.ToInt32(array3[18]), (uint)Convert.ToInt32(array3[19]),
					(uint)Convert.ToInt32(array3[20]), Convert.ToInt64(array3[21]), Convert.ToInt64(array3[22]), Convert.ToInt64(array3[23]),

					(eGameLocalType_Region)Convert.ToInt32(array3[24]),
					Convert.ToSingle(array3[25], CultureInfo.InvariantCulture), Convert.ToSingle(array3[26], CultureInfo.InvariantCulture),
					(uint)Convert.ToInt32(array3[27]),

					Convert.ToSingle(array3[28], CultureInfo.InvariantCulture),
					Convert.ToSingle(array3[29], CultureInfo.InvariantCulture),
					(byte)Convert.ToSingle(array3[30], CultureInfo.InvariantCulture), Convert.ToInt64(array3[31]), (byte)Convert.ToSingle(array3[32], CultureInfo.InvariantCulture), Convert.ToInt64(array3[33]),

                    Convert.ToSingle(array3[34], CultureInfo.InvariantCulture), 
					Convert.ToSingle(array3[35], CultureInfo.InvariantCulture), 
					Convert.ToSingle(array3[36], CultureInfo.InvariantCulture),
					Convert.ToSingle(array3[37], CultureInfo.InvariantCulture),

					Convert.ToDouble(array3[38], CultureInfo.InvariantCulture),
					(uint)Convert.ToInt32(array3[39]),
					Convert.ToDouble(array3[40], CultureInfo.InvariantCulture),
					Convert.ToInt32(array3[41]),
					(byte)Convert.ToInt32(array3[42]),
					(byte)Convert.ToInt32(array3[43]),
					(sbyte)Convert.ToInt32(array3[44]),
					(byte)Convert.ToInt32(array3[45]));

				// The segment after the first '|' holds the product ids inside quotes. Once the
				// quotes are removed, a value such as ,3,7, splits into four pieces: "", "3", "7"
				// and "".
				string[] array5 = array2[1].Replace("\"", string.Empty).Split(',');

				if ((long)array5.Length == 0L)
				{
					if (StaticDataSingleton.EnabledAssert)
					{
					}
				}

				// Resetting to -1 keeps a row with fewer products from inheriting the ids of the
				// previous row.
				for (int j = 0; j < 20; j++)
				{
					array4[j] = -1;
				}

				// The first and last pieces are skipped because they are the empty strings outside
				// the leading and trailing commas. More than 20 ids would run past array4 and
				// throw IndexOutOfRangeException.
				for (int k = 1; k < array5.Length - 1; k++)
				{
					array4[k - 1] = (short)Convert.ToInt32(array5[k]);
				}

				// The count is the piece count minus 2, so ,3,7, gives 2. A segment with no commas
				// gives one piece, and the unchecked byte cast turns -1 into 255.
				Set_Product(index, ref Products, (byte)(array5.Length - 2),
					array4[0], array4[1], array4[2], array4[3], array4[4],
					array4[5], array4[6], array4[7], array4[8], array4[9],
					array4[10], array4[11], array4[12], array4[13], array4[14],
					array4[15], array4[16], array4[17], array4[18], array4[19]);

				// Runs last for the row, after Set_Info has set UnlockPrice from column 37.
				Region.Init_OutputPower_Value_Per_Person(Region.UnlockPrice);
			}
		}

		// Start
		private void Start()
		{
		}

		// Update
		private void Update()
		{
		}
	}

	/// <summary>
	/// Fills seed entries from the cr_seed table. Each row has a main column segment followed by
	/// four comma lists that become the seed's four text colors.
	/// </summary>
	public class GameConstData_Initialize_Seed : MonoBehaviour
	{
		/// <summary>
		/// Shared between Set_Target, Set_Info and the color assignments at the end of each loop
		/// iteration.
		/// </summary>
		private GameConstData_Seed Seed;

		public GameConstData_Initialize_Seed()
		{
		}

		public void Set_Target(int idx, ref List<GameConstData_Seed> Data)
		{
			this.Seed = Data[idx];
		}

		/// <summary>
		/// Copies columns 0 to 63 onto Seed in parameter order; the names do not describe the
		/// destination fields. Price decides which of two field groups receives columns 8 to 12.
		/// </summary>
		public void Set_Info(ref string Name, int Index,
			// basic section
			eGameClientWeedCategory Category, byte Region, eGameClientWeedType Type, int Count,
			long Price, long Energy, long Lifetime_Loss, long Room_Wage, long Int_Value,

			// nutritional section
			long NValue0, long NValue1, long Nvalue2, long NValue3, int SppedGroupID, int Slot6,

			// attribute section
			ushort Appearance_Pot,
			int Group,
			long Item_IncomeW, long Item_IncomeS,

			// attribute - effect / grade
			ushort Appearance_Tag,
			ushort Value, float FlavorGradePrecent,
			ushort Appearance_Effect,

			// attribute - Component preference
			float Beauty, float Cute, float Fashion, float Sensi, float Cool, float Funny, float Quality, float Variety, float All,

			// attribute - natural preference
			float Beautiful, float Beginning, float Future, float Cheerful,

			// attribute - Ventilator preference
			float Dry, float Damp, float Awake, float Sleep,
			eGameClientPreference_Flavor Flavor,

			// Craft Group
			byte Group1, byte Group2, byte Group3, byte Group4, byte Group5, byte Group6, byte Group7, byte Group8,
			byte Group9, byte Group10, byte Group11, byte Group12, short Star, 

            sbyte Level, sbyte Warp, sbyte UFO, sbyte Reserved1, sbyte Reserved2, sbyte Reserved3, sbyte Reserved4, sbyte Reserved5)
        {
            Seed.Name = Name;
			Seed.Category = Category;
			Seed.ClassificationID = Region;
			Seed.WeedType = Type;
			Seed.WeedGrade = Count;

			Seed.Price = Price;
			Seed.FirstCost = Energy;
			// With Price above 0, columns 8 to 12 go to FirstPrice, WaterandFertilizerConsumption,
			// produceMinCost, destroyCost and addWater1. With Price 0 or below, they fill Cost,
			// TotalCost, sellfinerprice, produceMaxCost and transportFee instead, and the other
			// group keeps whatever it held.
			if (0L < Price)
            {
                Seed.FirstPrice = Lifetime_Loss;
                Seed.WaterandFertilizerConsumption = Room_Wage;
                Seed.produceMinCost = Int_Value;
                Seed.destroyCost = NValue0;
                Seed.addWater1 = NValue1;
            }
            else
            {
                Seed.Cost = Lifetime_Loss;
                Seed.TotalCost = Room_Wage;
                Seed.sellfinerprice = Int_Value;
                Seed.produceMaxCost = NValue0;
                Seed.transportFee = NValue1;
            }

            // Columns 13 and 14 are stored whichever branch ran.
            Seed.addWater2 = Nvalue2;
			Seed.changeLandCost = NValue3;
            Seed.needSeed = SppedGroupID;

            Seed.lockValue = Appearance_Pot;

			// The eight signed-byte columns 56 to 63 go to Temperature_1 through Temperature_8, in
			// that order.
			Seed.Temperature_1 = Level;
			Seed.Temperature_2 = Warp;
			Seed.Temperature_3 = UFO;
			Seed.Temperature_4 = Reserved1;
			Seed.Temperature_5 = Reserved2;
			Seed.Temperature_6 = Reserved3;
			Seed.Temperature_7 = Reserved4;
			Seed.Temperature_8 = Reserved5;

			Seed.noNeedSeedToPick = Group;
			Seed.incomeMinValue = Item_IncomeW;
			Seed.incomeMaxValue = Item_IncomeS;

			Seed.harvestNum = Appearance_Tag;
			Seed.plantPrice = Value;
			Seed.HuangDu = FlavorGradePrecent; 
			Seed.ripePrice = Appearance_Effect;

			Seed.HDMIN = Beauty;
			Seed.HDMAX = Cute;
			Seed.Mucus = Fashion;
			Seed.THC_1 = Sensi;
			Seed.THC_2 = Cool;
			Seed.THC_3 = Funny;
			Seed.THC_4 = Quality;
			Seed.THC_5 = Variety;
			Seed.tHCMaxValue = All;

			Seed.CBD_1 = Beautiful;
			Seed.CBD_2 = Beginning;
			Seed.CBD_3 = Future;
			Seed.CBD_4 = Cheerful;

			Seed.CBD_5 = Dry;
			Seed.cBDMaxValue = Damp;
			Seed.Growth_Rate_Normal = Awake;
			Seed.dailySupplement = Sleep;

			Seed.tasteType = Flavor;

			// Columns 43 to 54 go in order to the twelve fields from mixType to GrowthStage.
			Seed.mixType = Group1;
			Seed.tasteDegree = Group2;
			Seed.lockStatus = Group3;
			Seed.seedLevel = Group4;
			Seed.isPhotosensitive = Group5;
			Seed.isB052 = Group6;
			Seed.isB053 = Group7;
			Seed.isB054 = Group8;
			Seed.isB055 = Group9;
			Seed.isB056 = Group10;
			Seed.isB057 = Group11;
			Seed.GrowthStage = Group12;

			Seed.Weight_1 = Star;

			// Column 16 is stored last, into perNeedSeed.
			Seed.perNeedSeed = Slot6;
        }

		/// <summary>
		/// Data must already hold an entry at every column-1 index used; entries are looked up,
		/// never added.
		/// </summary>
		public void Init_Const_Seeds(ref List<GameConstData_Seed> Data)
		{
			TextAsset textAsset = (Resources.Load("cr_seed") as TextAsset);
			string[] array = textAsset.text.Split('\r');

			// The expected piece count is 182. The loop reads rows 1 to 180, which is num - 1
			// rows.
			int num = 181;

			if (array.Length != (num + 1))
			{
				if (StaticDataSingleton.EnabledAssert)
				{
				}
			}

			for (int i = 1; i < num; i++)
			{
				// Each row needs at least five '|' segments, or reading array2[4] below throws
				// IndexOutOfRangeException.
				string[] array2 = array[i].Replace("\n", string.Empty).Split('|');
				string[] array3 = array2[0].Split(',');

				// Index
				int index = Convert.ToInt32(array3[1]);

				// Must come before Set_Info and the color assignments, all of which write through
				// Seed.
				Set_Target(index, ref Data);

				this.Set_Info(
					// basic section
					ref array3[0], index,
					(eGameClientWeedCategory)Convert.ToInt32(array3[2]), (byte)Convert.ToInt32(array3[3]),
					(eGameClientWeedType)Convert.ToInt32(array3[4]),
					Convert.ToInt32(array3[5]),
					Convert.ToInt64(array3[6]), Convert.ToInt64(array3[7]), Convert.ToInt64(array3[8]), Convert.ToInt64(array3[9]),
					Convert.ToInt64(array3[10]),

					// nutritional section
					Convert.ToInt64(array3[11]), Convert.ToInt64(array3[12]), Convert.ToInt64(array3[13]), Convert.ToInt64(array3[14]), Convert.ToInt32(array3[15]), Convert.ToInt32(array3[16]),

					// attribute section
					(ushort)Convert.ToInt32(array3[17]), Convert.ToInt32(array3[18]), Convert.ToInt64(array3[19]), Convert.ToInt64(array3[20]),

					// attribute - effect / grade
					(ushort)Convert.ToInt32(array3[21]), (ushort)Convert.ToInt32(array3[22]), Convert.ToSingle(array3[23], CultureInfo.InvariantCulture),

					// attribute - Component preference
					(ushort)Convert.ToInt32(array3[24]), Convert.ToSingle(array3[25], CultureInfo.InvariantCulture), Convert.ToSingle(array3[26], CultureInfo.InvariantCulture), Convert.ToSingle(array3[27], CultureInfo.InvariantCulture), Convert.ToSingle(array3[28], CultureInfo.InvariantCulture), Convert.ToSingle(array3[29], CultureInfo.InvariantCulture),
					Convert.ToSingle(array3[30], CultureInfo.InvariantCulture), Convert.ToSingle(array3[31], CultureInfo.InvariantCulture), Convert.ToSingle(array3[32], CultureInfo.InvariantCulture), Convert.ToSingle(array3[33], CultureInfo.InvariantCulture), Convert.ToSingle(array3[34], CultureInfo.InvariantCulture), Convert.ToSingle(array3[35], CultureInfo.InvariantCulture),
					Convert.ToSingle(array3[36], CultureInfo.InvariantCulture), Convert.ToSingle(array3[37], CultureInfo.InvariantCulture), Convert.ToSingle(array3[38], CultureInfo.InvariantCulture), Convert.ToSingle(array3[39], CultureInfo.InvariantCulture), Convert.ToSingle(array3[40], CultureInfo.InvariantCulture), Convert.ToSingle(array3[41], CultureInfo.InvariantCulture),

					// attribute - Flavor
					(eGameClientPreference_Flavor)Convert.ToInt32(array3[42]),

					// Craft groups
					(byte)Convert.ToInt32(array3[43]), (byte)Convert.ToInt32(array3[44]), (byte)Convert.ToInt32(array3[45]), (byte)Convert.ToInt32(array3[46]),
					(byte)Convert.ToInt32(array3[47]), (byte)Convert.ToInt32(array3[48]), (byte)Convert.ToInt32(array3[49]), (byte)Convert.ToInt32(array3[50]),
					(byte)Convert.ToInt32(array3[51]), (byte)Convert.ToInt32(array3[52]), (byte)Convert.ToInt32(array3[53]), (byte)Convert.ToInt32(array3[54]),
					(short)Convert.ToInt32(array3[55]),

					(sbyte)Convert.ToInt32(array3[56]), (sbyte)Convert.ToInt32(array3[57]), (sbyte)Convert.ToInt32(array3[58]), (sbyte)Convert.ToInt32(array3[59]),
					(sbyte)Convert.ToInt32(array3[60]), (sbyte)Convert.ToInt32(array3[61]), (sbyte)Convert.ToInt32(array3[62]), (sbyte)Convert.ToInt32(array3[63])
				);

                // Once its quotes are removed, a color segment such as ,10,20,30, splits into five
                // pieces with the first and last empty. That is why the checks below expect 5
                // pieces and the reads use indices 1 to 3.
                string[] array5 = array2[1].Replace("\"", string.Empty).Split(',');
                string[] array6 = array2[2].Replace("\"", string.Empty).Split(',');
                string[] array7 = array2[3].Replace("\"", string.Empty).Split(',');
                string[] array8 = array2[4].Replace("\"", string.Empty).Split(',');

                if ((long)array5.Length == 0L || (long)array6.Length == 0L || (long)array7.Length == 0L || (long)array8.Length == 0L)
				{
					if (StaticDataSingleton.EnabledAssert)
					{
					}
				}

				// These checks take effect only with EnabledAssert. A segment with fewer than four
				// pieces still throws IndexOutOfRangeException when its elements are read.
				if (array5.Length != 5)
				{
					if (StaticDataSingleton.EnabledAssert)
					{
					}
				}

				if (array6.Length != 5)
				{
					if (StaticDataSingleton.EnabledAssert)
					{
					}
				}

				if (array7.Length != 5)
				{
					if (StaticDataSingleton.EnabledAssert)
					{
					}
				}

				if (array8.Length != 5)
				{
					if (StaticDataSingleton.EnabledAssert)
					{
					}
				}

				// Upper
				this.Seed.TextTemperatureColor_1 = new Color((float)(short)Convert.ToInt32(array5[1]), (float)(short)Convert.ToInt32(array5[2]), (float)(short)Convert.ToInt32(array5[3]));

				// As for the first color, pieces 1 to 3 become red, green and blue as written in
				// the file, each passed through a short cast with no scaling. Color's
				// three-argument constructor sets alpha to 1.
				this.Seed.TextTemperatureColor_2 = new Color((float)(short)Convert.ToInt32(array6[1]), (float)(short)Convert.ToInt32(array6[2]), (float)(short)Convert.ToInt32(array6[3]));

				this.Seed.TextTemperatureColor_3 = new Color((float)(short)Convert.ToInt32(array7[1]), (float)(short)Convert.ToInt32(array7[2]), (float)(short)Convert.ToInt32(array7[3]));

				this.Seed.TextTemperatureColor_4 = new Color((float)(short)Convert.ToInt32(array8[1]), (float)(short)Convert.ToInt32(array8[2]), (float)(short)Convert.ToInt32(array8[3]));
			}
		}

		// Start
		private void Start()
		{
		}

		// Update
		private void Update()
		{
		}
	}


	/// <summary>
	/// Fills task entries from the c_task table, reading rows 1 to 113. Each row writes to the
	/// entry named by its first column.
	/// </summary>
	public class GameConstData_Initialize_Task : MonoBehaviour
	{
		public GameConstData_Initialize_Task()
		{
		}

		/// <summary>
		/// The Diamond-over-500 check only matters with EnabledAssert; the values are stored either
		/// way.
		/// </summary>
		public void Set_Info(ref List<GameConstData_Task> Data, int Index, eGameConditionCheckType Action, long Target01, long Regulation, long Value, eGameCostType cost, long cost_price)
		{
			if (cost == eGameCostType.Diamond && cost_price > 500L)
			{
				if (StaticDataSingleton.EnabledAssert)
				{
				}
			}

			// Index must be a valid position in Data; entries are looked up, never added.
			GameConstData_Task task = Data[Index];

			task.Condition_Type = Action;
			task.Condition_Value = Target01;
			task.Reward_Num = Regulation;
			task.Reward_Num2 = Value;
			task.Reward_Type = cost;
			task.Reward_Value = cost_price;
		}

		public void Init_Const_Tasks(ref List<GameConstData_Task> Data)
		{
			TextAsset textAsset = (Resources.Load("c_task") as TextAsset);
			string[] array = textAsset.text.Split('\r');

			int num = 114;

			// The expected piece count is 115, while the loop reads num - 1 data rows.
			if (array.Length != (num + 1))
			{
				if (StaticDataSingleton.EnabledAssert) 
				{
				}
			}

			for (int i = 1; i < num; i++)
			{
				// The whole row is one comma-separated segment with no '|' parts.
				string[] array2 = array[i].Replace("\n", string.Empty).Split(',');

				// Arguments come from columns 0, 1, 2, 3, 5, 6 and 7, so Value is column 5, the
				// reward type column 6 and the reward value column 7.
				this.Set_Info(
					ref Data,
					Convert.ToInt32(array2[0]),
					(eGameConditionCheckType)Convert.ToInt32(array2[1]),
					Convert.ToInt64(array2[2]),
					Convert.ToInt64(array2[3]),
					Convert.ToInt64(array2[5]),
					(eGameCostType)Convert.ToInt32(array2[6]),
					Convert.ToInt64(array2[7])
				);
			}
		}

		// Start
		private void Start()
		{
		}

		// Update
		private void Update()
		{
		}
	}


	/// <summary>
	/// Fills entries from the c_undefine_seed table, with four comma-separated columns per row.
	/// </summary>
	public class GameConstData_Initialize_Undefine_Seed : MonoBehaviour
	{

		public GameConstData_Initialize_Undefine_Seed()
		{

		}

		/// <summary>
		/// Looks up Data[Index] and stores Appearance_Tag as ID, Product as Type and Cost as
		/// WeedGrade.
		/// </summary>
		public void Set_Info(ref List<GameConstData_Undefine_Seed> Data, int Index, ushort Appearance_Tag, byte Product, int Cost)
		{
			GameConstData_Undefine_Seed undefinedSeeds = Data[Index];

			undefinedSeeds.ID = Appearance_Tag;
			undefinedSeeds.Type = Product;
			undefinedSeeds.WeedGrade = Cost;
		}

		public void Init_Const_Undefine_Seeds(ref List<GameConstData_Undefine_Seed> Data)
		{
			TextAsset textAsset = (Resources.Load("c_undefine_seed") as TextAsset);
			string[] array = textAsset.text.Split('\r');

			// The loop reads rows 1 to 200, which is num - 1 rows, and the expected piece count is
			// 202.
			int num = 201;

			if (array.Length != (num + 1))
			{
				if (StaticDataSingleton.EnabledAssert) 
				{
				}
			}

			for (int i = 1; i < num; i++)
			{
				string[] array2 = array[i].Replace("\n", string.Empty).Split(',');

				// Column 0 is the index, 1 is cast to ushort (so values above 65535 wrap), 2 to
				// byte and 3 is read as int.
				this.Set_Info(ref Data, Convert.ToInt32(array2[0]), (ushort)Convert.ToInt32(array2[1]), (byte)Convert.ToInt32(array2[2]), Convert.ToInt32(array2[3]));
			}
		}

		// Start
		private void Start()
		{
		}

		// Update
		private void Update()
		{
		}
	}
}

namespace GameLogic
{
	/// <summary>
	/// Game-wide switches and world-view bounds shared by the scripts. The debug switches are all
	/// off in a release build. Zoom bounds are camera orthographicSize values: ZoomIn_Max shows the
	/// whole land height, ZoomOut_Min the closest view. mWorldMinHeight is recomputed by
	/// WorldViewControl from the current view height.
	/// </summary>
	public static class StaticDataSingleton
	{
		// Debug switches
		public static bool		ClickDebugMode			= false;
		/// <summary>
		/// Read by the loaders above around their row-count, field-count and reward checks.
		/// </summary>
		public static bool		EnabledAssert			= false;
		public static bool		IsTrace					= false;
		public static bool		m_GameMasterMode		= false;
		public static bool		m_Debug					= false;
		public static bool		eUseAssetBundleMode		= false;

		// Build / view mode
		public static bool		m_bGlobalView			= false;
		public static bool		m_bDemoVersion			= false;

		// Map scrolling
		public static bool		_bMapMove_After_Action	= false;
		public static bool		_bMapMove_Inertia		= false;
		public static bool		bScrollView_HideUnLock	= false;

		// World view (the land texture is 2048 x 1024 world units)
		public static float		m_GLandHeight			= 1024f;
		/// <summary>
		/// orthographicSize is half the vertical view extent, so 512 shows 1024 units, the full
		/// m_GLandHeight. ZoomOut_Min at 128 shows 256 units, a quarter of the land height.
		/// </summary>
		public static float		ZoomIn_Max				= 512f;
		public static float		ZoomOut_Min				= 128f;
		/// <summary>
		/// Starts equal to m_GLandHeight.
		/// </summary>
		public static float		mWorldMaxHeight			= 1024f;
		public static float		mWorldMinHeight			= 0f;
	}
}
