using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The world's clock (GameUpdater), heart regeneration (Panel_Status) and the currencies
    /// (GameOnOffManager.Apply_Value_*), run in the world scene as built by the host.</summary>
    public class SimulationTests : GameTestBase
    {
        // Market entry pays out through Apply_Value_To_GameLogic(GET_Market), as Window_Local_Status_Information does.
        void OpenMarket(int region)
        {
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, region);
            Data.m_lstRegions[region].AddProductLine(0);
        }

        // The save keeps the start date and the hours played (GameLogicData_LoadSave.Load adds TurnCnt / 24 days).
        void SetDate(DateTime date)
        {
            DateTime start = date.AddDays(-(double)(Data.m_S_TurnCnt_Acc / 24));
            Data.m_S_GameStartYear = (ushort)start.Year;
            Data.m_S_GameStartMonth = (byte)start.Month;
            Data.m_S_GameStartDay = (byte)start.Day;
            Data.m_CurrentGameTime = date;
        }

        [Fact]
        public void Each_second_is_a_game_hour_midnight_turns_the_date_and_an_open_market_pays_its_day_at_its_hour()
        {
            EnterWorld();
            DateTime start = Data.m_CurrentGameTime;
            OpenMarket(USA);
            long money = Data.Get_Money_UIValue();

            EnginePlayer.RunSeconds(5f);
            Assert.Equal(5, Data.m_S_Time24);
            EnginePlayer.RunSeconds(19f);
            Assert.Equal(0, Data.m_S_Time24);
            Assert.Equal(24UL, Data.m_S_TurnCnt_Acc);
            Assert.Equal(start.AddDays(1), Data.m_CurrentGameTime);
            Assert.Equal(start.AddDays(1).ToString("yyyy-MM-dd"), LabelText(Host.Find<Panel_Company>().m_Date_Label));
            money = Data.Get_Money_UIValue();   // the first day only builds the market up

            // The second day's run at 12:00 pays the day's profit and floats it over the region.
            EnginePlayer.RunSeconds(12f);
            long profit = Data.Get_Money_UIValue() - money;
            Assert.True(profit > 1000 && profit < 1000000, "day profit " + profit);
            GameObject hud = Host.Find<SpotManager>().transform.Find("Region Spot 255/Hud").gameObject;
            Assert.True(hud.activeSelf);
            Assert.Equal(string.Format("{0:F1}K $", profit / 1000.0), LabelText(hud));
            Assert.Equal(Color.green, hud.GetComponent<UILabel>().color);
            EnginePlayer.RunSeconds(1f);
            Assert.False(hud.activeSelf);

            // Nothing else paid in the hours between; the HUD counts up to the new balance.
            EnginePlayer.RunSeconds(11f);
            Assert.Equal(money + profit, Data.Get_Money_UIValue());
            Assert.Equal(string.Format("{0:n0}", money + profit), LabelText(Host.Find<Panel_Status>().m_Money_Label));
            Assert.Empty(Debug.Exceptions);
        }

        // GameUpdater.Update returns while GOM.IsTimeStopMode (an event, an X window or a popup); in the Room window
        // it runs at a third of the speed. The heart timer stops with a popup too.
        [Fact]
        public void The_clock_and_the_heart_timer_stop_while_a_popup_is_open_and_the_clock_runs_a_third_as_fast_in_the_room()
        {
            EnterWorld();
            OnOffManager.Apply_Value_Heart(-150);
            EnginePlayer.RunSeconds(3f);
            int hour = Data.m_S_Time24;
            int heartLeft = Data.m_S_Heart_Generation_LeftTime_Sec;
            Assert.True(heartLeft < 180);

            // Fast mode without a diamond purchase only opens a notice.
            Click("Panel_Company.Clicked_Panel_SetFastTimeMode", "m_FastTimeMode_Btn");
            Assert.True(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal((int)eGameSpeed.Normal_Speed, Data.m_S_GameSpeed);
            EnginePlayer.RunSeconds(5f);
            Assert.Equal(hour, Data.m_S_Time24);
            Assert.Equal(heartLeft, Data.m_S_Heart_Generation_LeftTime_Sec);

            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            EnginePlayer.RunSeconds(3f);
            Assert.Equal(hour + 3, Data.m_S_Time24);
            Assert.True(Data.m_S_Heart_Generation_LeftTime_Sec < heartLeft);

            Click("Panel_MainControl.Clicked_Room");
            Assert.Equal(eUIWindowType.Room, OnOffManager.m_CurrentWindowType);
            EnginePlayer.RunSeconds(6f);
            Assert.Equal(hour + 5, Data.m_S_Time24);
            Assert.Empty(Debug.Exceptions);
        }

        // Panel_Company's speed buttons: fast mode needs a diamond purchase; the chosen speed is kept in the save
        // and restored on load.
        [Fact]
        public void After_a_diamond_purchase_fast_mode_runs_two_hours_a_second_and_the_speed_is_restored_on_load()
        {
            EnterWorld();
            Click("Panel_Status.Clicked_Panel_Status");
            AndroidInAppPurchaseManager.instance.CompletePurchase("com.seltetia.weedrush.a.1");
            Assert.True(Data.IsPurchaseDiamond());
            Click("Y_Window_Logic.OnClick_OK");
            Click("X_Window_Cash_Store.OnClick_CLOSE");
            EnginePlayer.RunFrame();
            Assert.False(OnOffManager.IsTimeStopMode());

            Panel_Company company = Host.Find<Panel_Company>();
            Click("Panel_Company.Clicked_Panel_SetFastTimeMode", "m_FastTimeMode_Btn");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal((int)eGameSpeed.Fast_Speed, Data.m_S_GameSpeed);
            Assert.True(company.m_NormalTimeMode_Btn.activeSelf);
            int hour = Data.m_S_Time24;
            EnginePlayer.RunSeconds(5f);
            Assert.Equal(hour + 10, Data.m_S_Time24);

            Click("Panel_Company.Clicked_Panel_SetNormalTimeMode", "m_NormalTimeMode_Btn");
            Assert.Equal((int)eGameSpeed.Normal_Speed, Data.m_S_GameSpeed);
            EnginePlayer.RunSeconds(2f);
            Assert.Equal(hour + 12, Data.m_S_Time24);

            // Saved in fast mode, the next launch starts in fast mode.
            Click("Panel_Company.Clicked_Panel_SetFastTimeMode", "m_FastTimeMode_Btn");
            Host.Find<GameLogicData>().GameSaveFile(false);
            Relaunch();
            EnterWorld();
            Assert.Equal((int)eGameSpeed.Fast_Speed, Data.m_S_GameSpeed);
            hour = Data.m_S_Time24;
            EnginePlayer.RunSeconds(3f);
            Assert.Equal(hour + 6, Data.m_S_Time24);
            Assert.Empty(Debug.Exceptions);
        }

        // At 0:00 on the first of a month (GameUpdater.Update_TimeEvent_Pre): the monthly statistics move one slot
        // back, interest is recorded and the game is saved twice (main and backup) unless the tutorial runs.
        [Fact]
        public void On_the_first_of_a_month_the_statistics_move_back_and_the_game_saves_except_in_the_tutorial()
        {
            EnterWorld();
            string main = MainSaveFile;
            string bak = BackupSaveFile;
            SetDate(new DateTime(2026, 12, 30));
            Data.m_vS_Latest_GlobalStatistics_Sales[0] = 777;
            Data.m_vS_Latest_GlobalStatistics_Sales[5] = 555;

            // A day that is not the first: no save.
            EnginePlayer.RunSeconds(25f);
            Assert.Equal(new DateTime(2026, 12, 31), Data.m_CurrentGameTime);
            Assert.False(File.Exists(main));
            Assert.Equal(777, Data.m_vS_Latest_GlobalStatistics_Sales[0]);

            EnginePlayer.RunSeconds(24f);
            Assert.Equal(new DateTime(2027, 1, 1), Data.m_CurrentGameTime);
            Assert.Equal(777, Data.m_vS_Latest_GlobalStatistics_Sales[1]);
            Assert.Equal(555, Data.m_vS_Latest_GlobalStatistics_Sales[6]);
            Assert.Equal(GameConstData.dul.m_Const_Calculate_Total[0].m_fGlobal_Smoking_Rate, Data.m_vS_Latest_GlobalStatistics_SmokingRate[0]);
            Assert.True(File.Exists(main));
            Assert.True(File.Exists(bak));

            // The save holds the new month.
            Relaunch();
            EnterWorld();
            Assert.Equal(new DateTime(2027, 1, 1), Data.m_CurrentGameTime);
            Assert.Equal(777, Data.m_vS_Latest_GlobalStatistics_Sales[1]);

            // In the tutorial the month turns without a save.
            File.Delete(main);
            File.Delete(bak);
            Data.m_S_Tutorial_Seq = 3;
            SetDate(new DateTime(2027, 1, 31));
            EnginePlayer.RunSeconds(25f);
            Assert.Equal(new DateTime(2027, 2, 1), Data.m_CurrentGameTime);
            Assert.Equal(777, Data.m_vS_Latest_GlobalStatistics_Sales[2]);
            Assert.False(File.Exists(main));
            Assert.False(File.Exists(bak));
            Assert.Empty(Debug.Exceptions);
        }

        // Panel_Status.Update_Heart_1Sec, once a second from GameUpdater: below the maximum a 180 s countdown gives
        // the generation value, clipped to the maximum; at the maximum the countdown holds; unlimited time counts
        // down instead.
        [Fact]
        public void Hearts_regenerate_every_180_seconds_up_to_the_maximum_and_unlimited_time_counts_down_first()
        {
            EnterWorld();
            GameObject label = Host.Find<Panel_Status>().m_Heart_Label;
            Assert.Equal(1000, Data.m_Current_MAX_HEART_VALUE);
            Assert.Equal(100, Data.m_Current_Heart_Generation_Value);
            Assert.Equal("1,000 MAX", LabelText(label));

            OnOffManager.Apply_Value_Heart(-150);
            Assert.Equal(850, Data.Get_Heart_UIValue());
            Assert.Equal("850  3:00 (+100)", LabelText(label));
            EnginePlayer.RunSeconds(10.5f);
            Assert.Equal("850  2:50 (+100)", LabelText(label));

            EnginePlayer.RunSeconds(170f);
            Assert.Equal(950, Data.Get_Heart_UIValue());
            Assert.Equal("+ 100", LabelText(Host.Find<Panel_Status>().m_Heart_Hud_Label));

            // 950 + 100 passes the maximum: only 50 more.
            EnginePlayer.RunSeconds(180f);
            Assert.Equal(1000, Data.Get_Heart_UIValue());
            Assert.Equal("+ 50", LabelText(Host.Find<Panel_Status>().m_Heart_Hud_Label));
            Assert.Equal("1,000 MAX", LabelText(label));
            EnginePlayer.RunSeconds(5f);
            Assert.Equal(180, Data.m_S_Heart_Generation_LeftTime_Sec);

            // Unlimited time: spending costs nothing and the label counts the time down.
            Data.m_S_Heart_UNLIMITED_TIME_LEFT_Sec = 65;
            OnOffManager.Apply_Value_Heart(-300);
            Assert.Equal(1000, Data.Get_Heart_UIValue());
            EnginePlayer.RunSeconds(1.5f);
            int left = Data.m_S_Heart_UNLIMITED_TIME_LEFT_Sec;
            Assert.True(left < 65);
            Assert.Equal(string.Format("UNLIMITED  ({0}:{1:D2})", left / 60, left % 60), LabelText(label));
            EnginePlayer.RunSeconds(65f);
            Assert.Equal(0, Data.m_S_Heart_UNLIMITED_TIME_LEFT_Sec);
            Assert.Equal("1,000 MAX", LabelText(label));
            Assert.Empty(Debug.Exceptions);
        }

        // GOM.Apply_Value_* change GameLogicData_LoadSave and the HUD (the floating amount, and the counter, which counts
        // up to the new total); Apply_Value_To_GameLogic charges a cost and pays a prize.
        [Fact]
        public void Currency_changes_reach_the_save_data_and_the_hud()
        {
            EnterWorld();
            Panel_Status status = Host.Find<Panel_Status>();
            long money = Data.Get_Money_UIValue(), high = Data.Get_HIGH_UIValue(), diamond = Data.Get_Diamond_UIValue();

            OnOffManager.Apply_Value_Money(12345);
            Assert.Equal("+ 12,345", LabelText(status.m_Money_Hud_Label));
            OnOffManager.Apply_Value_HIGH(-20);
            Assert.Equal("- 20", LabelText(status.m_HIGH_Hud_Label));
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.Diamond, 7L, eGamePrizeType.Money, 1000L);
            Assert.Equal("- 7", LabelText(status.m_Diamond_Hud_Label));
            Assert.Equal("+ 1,000", LabelText(status.m_Money_Hud_Label));

            Assert.Equal(money + 13345, Data.Get_Money_UIValue());
            Assert.Equal(high - 20, Data.Get_HIGH_UIValue());
            Assert.Equal(diamond - 7, Data.Get_Diamond_UIValue());
            // The counter counts up: a few frames on it shows neither the old total nor the new one yet.
            EnginePlayer.RunFrames(3);
            string counting = LabelText(status.m_Money_Label);
            Assert.NotEqual(string.Format("{0:n0}", money), counting);
            Assert.NotEqual(string.Format("{0:n0}", money + 13345), counting);
            EnginePlayer.RunSeconds(3f);
            Assert.Equal(string.Format("{0:n0}", money + 13345), LabelText(status.m_Money_Label));
            Assert.Equal(string.Format("{0:n0}", high - 20), LabelText(status.m_HIGH_Label));
            Assert.Equal(string.Format("{0:n0}", diamond - 7), LabelText(status.m_Diamond_Label));
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Currency_rules_overspending_money_leaves_zero_hearts_stay_in_range_and_non_positive_costs_are_ignored()
        {
            EnterWorld();
            Panel_Status status = Host.Find<Panel_Status>();
            long money = Data.Get_Money_UIValue(), high = Data.Get_HIGH_UIValue();

            // A day's profit changes money without a floating amount.
            status.m_Money_Hud_Label.GetComponent<UILabel>().text = "";
            OnOffManager.Apply_Value_Money(500, eSpecialPayType.Day_Profit);
            Assert.Equal(money + 500, Data.Get_Money_UIValue());
            Assert.Equal("", LabelText(status.m_Money_Hud_Label));

            // Costs of zero or less charge nothing.
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.HIGH, 0L);
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.Money, -100L);
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(money + 500, Data.Get_Money_UIValue());

            // Spending more money than there is leaves exactly zero.
            OnOffManager.Apply_Value_Money(-(money + 501));
            Assert.Equal(0, Data.Get_Money_UIValue());
            OnOffManager.Apply_Value_Money(10);
            Assert.Equal(10, Data.Get_Money_UIValue());

            // Hearts: a gain is clipped to the maximum, a cost below zero leaves zero.
            OnOffManager.Apply_Value_Heart(-400);
            OnOffManager.Apply_Value_Heart(1000);
            Assert.Equal(1000, Data.Get_Heart_UIValue());
            Assert.Equal("+ 400", LabelText(status.m_Heart_Hud_Label));
            OnOffManager.Apply_Value_Heart(-5000);
            Assert.Equal(0, Data.Get_Heart_UIValue());
            EnginePlayer.RunSeconds(1f);
            Assert.Equal("10", LabelText(status.m_Money_Label));
            Assert.Empty(Debug.Exceptions);
        }
    }
}
