using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Rank up at midnight (GameUpdater.SetNextDay -> Calculate_And_Check_Change_Rank -> GOM.OnChanged_Rank) and
    /// the news (InGame_NewsManager -> GameLogicData_LoadSave.Add_News, shown one by one by Panel_News).</summary>
    public class NewsRankTests : GameTestBase
    {
        static long WeedForNextRank(int rank) { return (long)GameConstData.dul.m_Const_lstRank[rank - 1].Bonus_BaseUnlock_Room_Total; }

        // From the current hour on to the next midnight.
        void RunToMidnight() { EnginePlayer.RunSeconds(24 - Data.m_S_Time24); Assert.Equal(0, Data.m_S_Time24); }

        [Fact]
        public void Selling_enough_weed_raises_the_rank_at_midnight_with_a_popup_that_stops_the_clock_and_the_surplus_counts_on()
        {
            EnterWorld();
            Assert.Equal(1u, Data.m_S_Rank);
            long need = WeedForNextRank(1);
            Data.m_S_WD_WEEDSELL_FOR_RANK = need + 25;

            EnginePlayer.RunSeconds(23f);
            Assert.Equal(1u, Data.m_S_Rank);
            EnginePlayer.RunSeconds(1f);
            Assert.Equal(2u, Data.m_S_Rank);
            Assert.Equal(25, Data.m_S_WD_WEEDSELL_FOR_RANK);
            Assert.Equal(eUIMessageBox_Y.Rank_Up_Congratulation, OnOffManager.m_CurrentMessageBox_Y);
            Y_MessageBox_RankUp box = Host.Find<Y_MessageBox_RankUp>();
            Assert.True(box.gameObject.activeInHierarchy);
            Assert.Equal("2", LabelText(box.m_RankValue_Label));

            // The popup holds the clock until it is closed.
            EnginePlayer.RunSeconds(3f);
            Assert.Equal(0, Data.m_S_Time24);
            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            // The next day's check shows the surplus as progress toward rank 3.
            RunToMidnight();
            Assert.Equal(2u, Data.m_S_Rank);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            int percent = (int)(25f / WeedForNextRank(2) * 100f);
            Assert.Equal(percent, Data.m_EXP_Percentage);
            Assert.Equal(percent / 100f, Host.Find<Panel_Company>().m_Exp_ScrollBar.GetComponent<UIScrollBar>().value, 3);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Rank_rules_one_rank_a_day_none_past_50_and_a_loaded_game_catches_up_without_a_popup()
        {
            EnterWorld();
            // Enough for two ranks still gives one a day.
            Data.m_S_WD_WEEDSELL_FOR_RANK = WeedForNextRank(1) + WeedForNextRank(2) + 100;
            RunToMidnight();
            Assert.Equal(2u, Data.m_S_Rank);
            Click("Y_Window_Logic.OnClick_OK");
            RunToMidnight();
            Assert.Equal(3u, Data.m_S_Rank);
            Assert.Equal(100, Data.m_S_WD_WEEDSELL_FOR_RANK);
            Click("Y_Window_Logic.OnClick_OK");

            // Saved with enough for the next rank, the game ranks up on loading, without a popup.
            Data.m_S_WD_WEEDSELL_FOR_RANK = WeedForNextRank(3);
            Host.Find<GameLogicData>().GameSaveFile(false);
            Relaunch();
            EnterWorld();
            Assert.Equal(4u, Data.m_S_Rank);
            Assert.Equal(0, Data.m_S_WD_WEEDSELL_FOR_RANK);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            // Rank 50 is the last: the bar is full and nothing changes.
            Data.m_S_Rank = 50;
            Data.m_S_WD_WEEDSELL_FOR_RANK = 1L << 40;
            RunToMidnight();
            Assert.Equal(50u, Data.m_S_Rank);
            Assert.Equal(100, Data.m_EXP_Percentage);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Empty(Debug.Exceptions);
        }

        bool Queued(eHardCodedNews news, int region) { return Data.IsExist_News((ushort)news, (byte)region, -1); }

        // Entering a market spawns its news (GOM.OnNotify_Do_MarketAdvance -> SpawnNews_MarketAdvance); Panel_News
        // shows the oldest queued news, takes it off the queue, and the next after m_fNewsShowTime.
        [Fact]
        public void Market_entry_news_are_shown_oldest_first_each_taken_off_the_queue_as_it_is_shown()
        {
            EnterWorld();
            Panel_News panel = Host.Find<Panel_News>();
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, USA);
            Assert.Equal(2, Data.GetNum_News());
            ushort first = 0, comment = 0;
            byte region = 0;
            short extra = 0;
            Data.Get_News(ref first, ref region, ref extra);
            Assert.Equal((ushort)eHardCodedNews.News_MarketAdvance, first);
            Assert.Equal(USA, region);

            EnginePlayer.RunFrame();
            Assert.Equal(1, Data.GetNum_News());
            Assert.Equal(Localization.instance.Get("News_MarketAdvance"), LabelText(panel.m_News_Label));
            Assert.NotEqual("News_MarketAdvance", LabelText(panel.m_News_Label));
            Assert.Equal("USA", LabelText(panel.m_News_Region_Label));
            Data.Get_News(ref comment, ref region, ref extra);
            Assert.InRange(comment, (ushort)eHardCodedNews.News_MarketAdvance_CitizenComment_0, (ushort)eHardCodedNews.News_MarketAdvance_CitizenComment_3);

            // The first stays up for its time, then the comment replaces it.
            EnginePlayer.RunSeconds(panel.m_fNewsShowTime - 0.5f);
            Assert.Equal(1, Data.GetNum_News());
            EnginePlayer.RunSeconds(1f);
            Assert.Equal(0, Data.GetNum_News());
            Assert.Equal(Localization.instance.Get(((eHardCodedNews)comment).ToString()), LabelText(panel.m_News_Label));

            // With nothing queued the last news stays.
            EnginePlayer.RunSeconds(panel.m_fNewsShowTime);
            Assert.Equal(Localization.instance.Get(((eHardCodedNews)comment).ToString()), LabelText(panel.m_News_Label));
            Assert.Empty(Debug.Exceptions);
        }

        // GameLogicData_LoadSave.Add_News: no duplicate of a queued news, the withdrawn headlines never, at most 50.
        [Fact]
        public void The_news_queue_takes_no_duplicates_no_withdrawn_headlines_and_at_most_50()
        {
            EnterWorld();
            Data.Add_News((ushort)eHardCodedNews.News_LSR_61, (byte)USA);
            Data.Add_News((ushort)eHardCodedNews.News_LSR_61, (byte)USA);
            Data.Add_News((ushort)eHardCodedNews.News_LSR_61, (byte)Russia);
            Assert.Equal(2, Data.GetNum_News());
            Data.Add_News((ushort)eHardCodedNews.News_LSR_90, (byte)USA);
            Data.Add_News((ushort)eHardCodedNews.News_GSR_80, 0);
            Assert.Equal(2, Data.GetNum_News());
            for (int r = 1; r < 100; r++) Data.Add_News((ushort)eHardCodedNews.News_LSR_80, (byte)r);
            Assert.Equal(50, Data.GetNum_News());
            Assert.True(Queued(eHardCodedNews.News_LSR_61, USA));
        }

        // The clock runs the news check once an hour for all of that hour's regions: an open market its workers can't
        // supply gets one 10 % chance a day of its shortage notice, however many regions share the hour. Here the 23
        // regions of USA's hour, each with a product line and no workers, over three days.
        [Fact]
        public void The_hourly_news_check_gives_each_short_market_one_chance_of_its_notice()
        {
            EnterWorld();
            UnityEngine.Random.InitState(7);
            int hour = GameConstData.dul.m_Const_lstRegions[USA].GameTimeCnt % 24;
            int[] regions = new int[256];
            int count = RegionDataSingleton.GetRegionID_From_GameTimeCnt(ref regions, hour);
            Assert.Equal(23, count);
            for (int i = 0; i < count; i++)
            {
                GameLogicData_LoadSave_Part___Region region = Data.m_lstRegions[regions[i]];
                OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, regions[i]);
                region.AddProductLine(0);
                region.AddSub_Department_WO_People(-region.Get_Department_WO_People_UIValue());
            }
            EnginePlayer.RunSeconds(hour + 0.5f + 48f);
            int notices = 0;
            for (int i = 0; i < count; i++)
            {
                Assert.True(Data.m_lstRegions[regions[i]].IsFactoryLackOfProduct());
                if (Queued(eHardCodedNews.News_MESG_NeedMoreFactory, regions[i])) notices++;
            }
            Assert.InRange(notices, 1, count / 2);
            Assert.Empty(Debug.Exceptions);
        }

        // InGame_NewsManager.Check_Per_Hour, run by the clock at each region's hour: a started region reaching a
        // new whole percent of smoking rate that has a headline gets it, once; Check_Per_7Days does the same for the
        // world and marks the game cleared when both world rates pass 99 %.
        [Fact]
        public void Smoking_rate_milestones_give_their_news_once_per_region_and_only_for_an_open_market()
        {
            EnterWorld();
            InGame_NewsManager news = Host.Find<InGame_NewsManager>();
            Panel_News panel = Host.Find<Panel_News>();
            int hour = GameConstData.dul.m_Const_lstRegions[USA].GameTimeCnt % 24;

            // Without a market the region's hour gives no news.
            Data.m_lstRegions[USA].GameLogic_lfRegion_LocalSmokingRate = 61.5;
            EnginePlayer.RunSeconds(hour + 0.5f);
            Assert.Equal(0, Data.GetNum_News());
            Assert.Equal(0, Data.m_lstRegions[USA].m_NewsFlag_SmokingRate);

            // With one, the next day's hour reports the rate; the panel shows it after the market entry news.
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, USA);
            Data.m_lstRegions[USA].GameLogic_lfRegion_LocalSmokingRate = 61.5;
            EnginePlayer.RunSeconds(23.5f);
            Assert.Equal(hour, Data.m_S_Time24);
            Assert.Equal(61, Data.m_lstRegions[USA].m_NewsFlag_SmokingRate);
            EnginePlayer.RunFrame();
            // The same hour has a 10 % chance to queue a shortage notice first.
            if (Localization.instance.Get("News_MESG_NeedMoreFactory") == LabelText(panel.m_News_Label)) EnginePlayer.RunSeconds(panel.m_fNewsShowTime);
            Assert.Equal(Localization.instance.Get("News_LSR_61"), LabelText(panel.m_News_Label));
            Assert.Equal("Smoking rate here reaches 61%", LabelText(panel.m_News_Label));
            Assert.False(Queued(eHardCodedNews.News_LSR_61, USA));

            // Already reported: no second time, even after the rate dipped.
            Data.m_lstRegions[USA].GameLogic_lfRegion_LocalSmokingRate = 60.5;
            news.Check_Per_Hour(hour);
            Data.m_lstRegions[USA].GameLogic_lfRegion_LocalSmokingRate = 61.5;
            news.Check_Per_Hour(hour);
            Assert.False(Queued(eHardCodedNews.News_LSR_61, USA));
            Data.m_lstRegions[USA].GameLogic_lfRegion_LocalSmokingRate = 80.5;
            news.Check_Per_Hour(hour);
            Assert.True(Queued(eHardCodedNews.News_LSR_80, USA));

            // The world: 70 % gives its headline; both rates over 99 % clear the game.
            GameConstData_Calculate_Total world = GameConstData.dul.m_Const_Calculate_Total[0];
            world.m_fGlobal_Smoking_Rate = 70.5f;
            news.Check_Per_7Days();
            Assert.True(Queued(eHardCodedNews.News_GSR_70, 0));
            Assert.NotEqual(2, Data.m_S_Game_Status);
            world.m_fGlobal_Smoking_Rate = 99.5f;
            world.m_fGlobal_Smoking_Sales_Rate = 99.5f;
            news.Check_Per_7Days();
            Assert.Equal(2, Data.m_S_Game_Status);
            Assert.Equal(Data.m_S_TurnCnt_Acc, Data.m_S_GameEndingRecordTime_Turn);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
