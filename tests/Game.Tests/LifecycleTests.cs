using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Lifecycle and presentation: welcome-back, windows and the back key, the HUD, music. A new
    /// game starts with 100 diamonds, 500 HIGH, 500,000,000 money and 1,000 of 1,000 hearts (100 a regeneration step).</summary>
    public class LifecycleTests : GameTestBase
    {
        /// <summary>The last play time the game stamped, moved so it lies that many seconds before now (the device
        /// clock moved on while the app was in the background).</summary>
        static void StampAway(int seconds)
        {
            DateTime t = DateTime.Now.AddSeconds(-seconds);
            Data.m_S_LastGamePlayYear_Time = (ushort)t.Year;
            Data.m_S_LastGamePlayMonth_Time = (byte)t.Month;
            Data.m_S_GamePlayDay_Time = (byte)t.Day;
            Data.m_S_GamePlayHour_Time = (byte)t.Hour;
            Data.m_S_GamePlayMin_Time = (byte)t.Minute;
            Data.m_S_GamePlaySec_Time = (byte)t.Second;
        }

        static void PauseFor(int seconds)
        {
            Run("leave");
            StampAway(seconds);
            Run("return");
            EnginePlayer.RunFrame();
        }

        [Fact]
        public void Going_to_the_background_saves_and_coming_back_after_20_minutes_welcomes_back_with_4_heart_steps()
        {
            EnterWorld(settleSeconds: 1f);
            Data.AddSub_Heart(-500);
            Assert.False(File.Exists(MainSaveFile));

            Run("leave");
            Assert.True(File.Exists(MainSaveFile), "pausing did not save");
            Assert.InRange(Data.Get_Diff_Seconds_For_WelcomeBack(), 0, 2);

            StampAway(20 * 60);
            Run("return");
            Run("wait 1");
            Assert.Equal(900, Data.Get_Heart_UIValue());
            Assert.Equal(eUIMessageBox_Y.Welcome_Back, OnOffManager.m_CurrentMessageBox_Y);
            Assert.True(Host.Find<Y_MessageBox_WelcomeBack>().gameObject.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Welcome_back_needs_3_minutes_fills_the_hearts_after_30_and_gives_nothing_when_the_clock_went_back()
        {
            EnterWorld(settleSeconds: 1f);
            Data.AddSub_Heart(-500);

            PauseFor(2 * 60);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal(500, Data.Get_Heart_UIValue());

            // Away 6 minutes with a window open: one heart step, the window closed, the box shown.
            FirstSaleMade();
            Run("click Panel_Company.Clicked_Panel_Company");
            Run("wait 1");
            Assert.True(OnOffManager.IsVisible_Window());
            PauseFor(6 * 60);
            Assert.Equal(600, Data.Get_Heart_UIValue());
            Assert.Equal(eUIMessageBox_Y.Welcome_Back, OnOffManager.m_CurrentMessageBox_Y);
            Run("wait 1");
            Assert.False(OnOffManager.IsVisible_Window());
            Run("click Y_Window_Logic.OnClick_OK");
            Run("wait 1");

            PauseFor(45 * 60);
            Assert.Equal(1000, Data.Get_Heart_UIValue());
            Run("click Y_Window_Logic.OnClick_OK");
            Run("wait 1");

            Data.AddSub_Heart(-500);
            PauseFor(-60 * 60);
            Assert.Equal(500, Data.Get_Heart_UIValue());
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Empty(Debug.Exceptions);
        }

        // The back key closes the top layer first; on the bare world it asks to leave, and a second press saves and quits.
        [Fact]
        public void The_back_key_closes_windows_then_asks_to_exit_and_a_confirmed_exit_saves_and_quits()
        {
            EnterWorld(settleSeconds: 1f);
            Run("click Panel_Status.Clicked_Panel_Status");
            Run("wait 1");
            Run("click X_Window_Cash_Store.OnClick_Tab2");
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_1");
            Run("key escape");
            Run("wait 1");
            Assert.False(OnOffManager.IsVisible_X_Window());

            FirstSaleMade();

            Run("click Panel_Company.Clicked_Panel_Company");
            Run("wait 1");
            Run("key escape");
            Run("wait 1");
            Assert.False(OnOffManager.IsVisible_Window());
            Assert.False(OnOffManager.IsVisible_Z_MessageBox());

            // The exit box shows none of the developer's test buttons; cancel keeps playing.
            Run("key escape");
            Run("wait 1");
            Assert.Equal(eUIMessageBox_Z.Exit, OnOffManager.m_CurrentMessageBox_Z);
            Z_Window_Logic z = Host.Find<Z_Window_Logic>();
            Assert.False(z.m_TEST_DeleteSaveFile_Btn.activeSelf || z.m_TEST_DeleteAllCashInfo_Btn.activeSelf
                || z.m_TEST_RechargeCashIno_Btn.activeSelf || z.m_TEST_StatusLog_Btn.activeSelf || z.m_TEST_LoadMainTitle_Btn.activeSelf);
            long diamonds = Data.Get_Diamond_UIValue();
            Assert.Contains("not on screen", Host.Click("Z_Window_Logic.OnClick_RechargeAllCashInfo"));
            Assert.Equal(diamonds, Data.Get_Diamond_UIValue());
            Run("click Z_Window_Logic.OnClick_CANCEL");
            Run("wait 1");
            Assert.False(OnOffManager.IsVisible_Z_MessageBox());
            Assert.False(Application.QuitRequested);
            Assert.False(File.Exists(MainSaveFile));

            Run("key escape");
            Run("wait 1");
            Run("key escape");
            Assert.True(Application.QuitRequested);
            Assert.True(File.Exists(MainSaveFile));

            Relaunch();
            EnterWorld(settleSeconds: 1f);
            Assert.Equal(98, Data.Get_Diamond_UIValue());
            Assert.Equal(800, Data.Get_HIGH_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // The global buttons stay locked until the first sale; the locks are checked again when a window closes.
        [Fact]
        public void The_global_buttons_unlock_after_the_first_sale()
        {
            EnterWorld(settleSeconds: 1f);
            Panel_MainControl main = Host.Find<Panel_MainControl>();
            Assert.True(main.m_Global_Region_Lock.activeSelf && main.m_Global_Chart_Lock.activeSelf
                && main.m_Global_Cultivation_Lock.activeSelf && main.m_Global_Inventory_Lock.activeSelf);

            Run("click Panel_MainControl.Clicked_Room");
            Run("wait 2");
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;      // a client bought in the lobby
            Run("click Window_Room.OnClick_CLOSE");
            Run("wait 2");
            Assert.False(main.m_Global_Region_Lock.activeSelf || main.m_Global_Chart_Lock.activeSelf
                || main.m_Global_Cultivation_Lock.activeSelf || main.m_Global_Inventory_Lock.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }

        // The music setting (off, then on again) is played through in CompanyTests' setup test.
        [Fact]
        public void The_world_music_pauses_with_the_app_stops_in_the_room_and_comes_back_after_it()
        {
            EnterWorld(settleSeconds: 1f);
            GameWorld_CustomSoundManager sound = Host.Find<GameWorld_CustomSoundManager>();
            Assert.Equal(eGameBGMType.GameMain, sound.Get_Current_BGMType());
            Assert.True(sound.IsPlaying_BGM());

            Run("leave");
            Assert.False(sound.IsPlaying_BGM());
            Run("return");
            Assert.True(sound.IsPlaying_BGM());

            // The room is silent; leaving it brings the world music back.
            Run("click Panel_MainControl.Clicked_Room");
            Run("wait 2");
            Assert.False(sound.IsPlaying_BGM());
            Run("click Window_Room.OnClick_CLOSE");
            Run("wait 4");
            Assert.Equal(eGameBGMType.GameMain, sound.Get_Current_BGMType());
            Assert.True(sound.IsPlaying_BGM());
            Assert.Empty(Debug.Exceptions);
        }
    }
}
