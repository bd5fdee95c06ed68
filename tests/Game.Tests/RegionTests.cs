using System.Collections.Generic;
using System.Reflection;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RegionTests : GameTestBase
    {
        const int Unused = 62;      // a gap in eRegion

        static List<int> UsedRegionIDs()
        {
            List<int> ids = new List<int>();
            for (int id = 0; id < 256; id++)
                if (0 != RegionDataSingleton.GetWeight(id)) ids.Add(id);
            return ids;
        }

        // GameLogicData_LoadSave.Awake marks its 256 region slots used or not by GetWeight; the
        // region table must fill exactly those ids.
        [Fact]
        public void Weight_marks_the_region_ids_without_tables_and_the_table_fills_exactly_those()
        {
            Assert.Equal(0, RegionDataSingleton.GetWeight(0));
            Assert.Equal(0, RegionDataSingleton.GetWeight(Unused));
            Assert.Equal(0, RegionDataSingleton.GetWeight(256));
            Assert.NotEqual(0, RegionDataSingleton.GetWeight(USA));
            Assert.NotEqual(0, RegionDataSingleton.GetWeight(Russia));
            Assert.Null(typeof(GameConstData).GetField("_GCD", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));

            List<GameConstData_Region> table = GameConstData.dul.m_Const_lstRegions;
            for (int id = 1; id < 256; id++)
                Assert.True((0 != RegionDataSingleton.GetWeight(id)) == !string.IsNullOrEmpty(table[id].Name), "region id " + id);
        }

        // The flag key is both the flag sprite and the localization key of the region's name
        // (Panel_MainControl, Panel_Task, X_Window_Company_Detail add "_B" for the long name).
        [Fact]
        public void Flag_info_gives_each_region_its_localized_key_and_nothing_for_an_unused_id()
        {
            string[] flags = new string[RegionDataSingleton.kMaxFlag];

            Assert.Equal(1, RegionDataSingleton.GetFlagInfo_From_RegionID(ref flags, USA));
            Assert.Equal("USA", flags[0]);

            flags[0] = "kept";
            Assert.Equal(0, RegionDataSingleton.GetFlagInfo_From_RegionID(ref flags, Unused));
            Assert.Equal(0, RegionDataSingleton.GetFlagInfo_From_RegionID(ref flags, 0));
            Assert.Equal("kept", flags[0]);

            foreach (int id in UsedRegionIDs())
            {
                RegionDataSingleton.GetFlagInfo_From_RegionID(ref flags, id);
                Assert.True(Localization.instance.Exists(flags[0]), flags[0]);
                Assert.True(Localization.instance.Exists(flags[0] + "_B"), flags[0] + "_B");
            }
        }

        // GameUpdater and InGame_NewsManager run each region's day at the hour this gives: over one
        // game day every region runs exactly once, at the hour its time difference sets.
        [Fact]
        public void Over_the_24_hours_every_region_turns_its_day_exactly_once()
        {
            List<int> used = UsedRegionIDs();
            Dictionary<int, int> seen = new Dictionary<int, int>();
            int[] ids = RegionDataSingleton.m_TempRegionIDs;

            for (int hour = 0; hour < 24; hour++)
            {
                int n = RegionDataSingleton.GetRegionID_From_GameTimeCnt(ref ids, hour);
                for (int i = 0; i < n; i++)
                {
                    Assert.False(seen.ContainsKey(ids[i]), "region " + ids[i] + " runs twice");
                    seen[ids[i]] = hour;
                    Assert.Equal(GameConstData.dul.m_Const_lstRegions[ids[i]].GameTimeCnt % 24, hour);
                }
            }
            Assert.Equal(used.Count, seen.Count);
        }

        // Window_Local_Status_Information.OnSummary_MarketAdvance charges nothing where weed is
        // already legal, and InGame_NewsManager picks its news by the leader type.
        [Fact]
        public void Legal_status_and_leader_type_come_from_the_table_and_not_every_market_is_free()
        {
            List<int> used = UsedRegionIDs();
            int legal = 0;
            foreach (int id in used)
            {
                if (RegionDataSingleton.IsAlreadyLegalizeWeed_From_RegionID(id)) ++legal;
                eLeaderType lt = RegionDataSingleton.GetLeaderType(id);
                Assert.True(lt >= eLeaderType.President && lt <= eLeaderType.Governor);
            }
            Assert.True(legal < used.Count, "every region is already legal, so every market opens for free");
            Assert.False(RegionDataSingleton.IsAlreadyLegalizeWeed_From_RegionID(Unused));
            Assert.Equal(eLeaderType.President, RegionDataSingleton.GetLeaderType(Unused));
        }

        // WorldViewControl.CheckArea: 8 x 8 samples around the touch (sample 36 is the touch point),
        // the region most samples fall in is selected, a tie goes to the one nearer the touch.
        [Fact]
        public void Area_picks_the_majority_region_breaks_ties_by_the_touch_point_and_is_0_off_the_map()
        {
            RegionDataSingleton rds = new GameObject("GameWorld").AddComponent<RegionDataSingleton>();
            int[] area = new int[64];
            int[] gids = new int[64];

            // 40 to 24: the majority wins even though the touch point (36) is on Russia.
            for (int i = 0; i < 64; i++) area[i] = (i >= 30 && i < 54) ? Russia : USA;
            Assert.Equal(USA, rds.CalcualteArea(ref area, ref gids));
            Assert.Equal(USA, gids[0]);
            Assert.Equal(Russia, gids[36]);

            // 32 each: USA holds the touch point, so it wins over the lower id.
            for (int i = 0; i < 64; i++) area[i] = (i < 28 || i >= 60) ? Russia : USA;
            Assert.Equal(USA, rds.CalcualteArea(ref area, ref gids));

            // Samples on no region (0) or on an unused id count for nothing.
            for (int i = 0; i < 64; i++) area[i] = (i == 5) ? USA : (i % 2 == 0 ? 0 : Unused);
            Assert.Equal(USA, rds.CalcualteArea(ref area, ref gids));
            Assert.Equal(0, gids[1]);
            area[5] = 0;
            Assert.Equal(0, rds.CalcualteArea(ref area, ref gids));
        }

        // The map scrolls horizontally (WorldViewControl's UV offset) and wraps around; points off
        // the land read no region.
        [Fact]
        public void Border_mask_reads_the_scrolled_cell_wrapping_around_and_0_off_the_land()
        {
            BorderMask mask = new GameObject("Hud").AddComponent<BorderMask>();
            mask.m_MaskWidth = 4;
            mask.m_MaskHeight = 1;
            mask.m_RegionMask = new byte[] { 255, 254, 253, 251 };
            float h = StaticDataSingleton.m_GLandHeight;

            Assert.Equal(255, mask.GetAreaID(-1000f, h / 2f, 0f));
            Assert.Equal(251, mask.GetAreaID(1000f, h / 2f, 0f));
            Assert.Equal(254, mask.GetAreaID(-1000f, h / 2f, 0.25f));
            Assert.Equal(255, mask.GetAreaID(1000f, h / 2f, 0.25f));
            Assert.Equal(0, mask.GetAreaID(0f, -1f, 0f));
            Assert.Equal(0, mask.GetAreaID(0f, h, 0f));
        }

        // GameLogicData_LoadSave.Awake sets up the 256 region slots; Add_Market opens one with staff,
        // and GameUpdater adds each day's OneDay_Run result to the money once the market is open.
        [Fact]
        public void An_opened_market_earns_a_daily_profit_and_an_unopened_one_nothing()
        {
            GameLogicData_LoadSave data = new GameObject("GAMELOGIC").AddComponent<GameLogicData_LoadSave>();
            Assert.Equal(256, data.m_lstRegions.Count);
            Assert.False(data.m_lstRegions[Unused].IsUseRegion());

            data.Add_Market(Unused);
            Assert.False(data.m_lstRegions[Unused].IsLocalStart());
            data.Add_Market(USA);
            GameLogicData_LoadSave_Part___Region usa = data.m_lstRegions[USA];
            Assert.True(usa.IsLocalStart());
            usa.AddProductLine(0);

            // The first day builds market value from nothing; from then on the day pays.
            long profit = 0;
            for (int day = 0; day < 3; day++) profit = usa.OneDay_Run();
            Assert.Equal(0, data.m_lstRegions[Russia].OneDay_Run());
            Assert.True(profit > 0);
        }
    }
}
