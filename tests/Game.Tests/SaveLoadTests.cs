/*
 * Drives the game through its test host to check how a game's state is saved to disk and restored.
 * BootWorld relaunches and loads the world, which loads whatever save files the data folder holds.
 * Mark writes values chosen by a number into the start, a region block and the end of the save
 * data, and AssertMarked checks them after a reload, so each file can be identified by the number
 * it carries. The tests cover the exit save with Continue, direct save and load calls, fallback
 * from a damaged main file to the backup, and the reset that deletes every save.
 */
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The save file: GameLogicData.GameSaveFile / GameLoadFile (WR_SaveFile_Main.dat and its backup), the boot that
    /// loads it (GameLogicData.Awake -> Init), Continue on the title, and the reset in the company setup.</summary>
    public class SaveLoadTests : GameTestBase
    {
        /// <summary>
        /// A third file that the reset must delete along with the main save and the backup.
        /// </summary>
        string MesgInfoFile { get { return Path.Combine(DataDir, "WR_SaveFile_LoadingMesgInfo.dat"); } }

        // The world (level 1) of a new launch, as loaded from whatever save the data folder holds.
        GameLogicData_LoadSave BootWorld()
        {
            // Relaunch comes first so the load below reads the files as they are on disk now, not
            // state left in memory.
            Relaunch();
            LoadWorld();
            // The returned object is the loaded data, so callers can check what the boot read.
            return Data;
        }

        // Values from the start, the middle (a region's block) and the end of the save stream, distinct per mark.
        static void Mark(GameLogicData_LoadSave d, int mark)
        {
            // Adds the difference to the current balance so money ends exactly at mark millions,
            // whatever it was before; for mark 2 with 300 on hand, it adds 1999700.
            d.AddSub_Money(1000000L * mark - d.Get_Money_UIValue());
            d.m_S_CompnayName = "Company " + mark;
            // Mark never sets the date; the load derives it from the turn count, and 24 * mark + 5
            // hours is always mark whole days plus 5 hours.
            d.m_S_TurnCnt_Acc = (ulong)(24 * mark + 5);
            d.m_lstRegions[USA].GameLogic_lRegion_LocalCash = 777L * mark;
            d.m_S_WD_HIGH_Acc = 31L * mark;
            d.m_S_GameEndingRecordTime_Turn = (ulong)(13 * mark);
        }

        static void AssertMarked(GameLogicData_LoadSave d, int mark)
        {
            Assert.Equal(1000000L * mark, d.Get_Money_UIValue());
            Assert.Equal("Company " + mark, d.m_S_CompnayName);
            Assert.Equal((ulong)(24 * mark + 5), d.m_S_TurnCnt_Acc);
            // The date is expected to be the start date plus (24 * mark + 5) / 24 days; for mark 2
            // that is 53 / 24 = 2 days, with the 5 extra hours dropped.
            Assert.Equal(new System.DateTime(d.m_S_GameStartYear, d.m_S_GameStartMonth, d.m_S_GameStartDay).AddDays(mark), d.m_CurrentGameTime);
            Assert.Equal(777L * mark, d.m_lstRegions[USA].GameLogic_lRegion_LocalCash);
            Assert.Equal(31L * mark, d.m_S_WD_HIGH_Acc);
            Assert.Equal((ulong)(13 * mark), d.m_S_GameEndingRecordTime_Turn);
        }

        // A new game through the title, its welcome box closed.
        void NewGame()
        {
            Host.Start(DataDir);
            Run("wait 6");                                      // the warning, then the title
            Run("click GameStartScene.OnClick_NewBtn");
            Run("click GameStartScene.OnClick_GoBtn");
            Run("wait 4");
            // A new game shows its welcome box once; the Continue test later checks that a loaded
            // game does not show it again.
            Assert.Contains("[Y_MessageBox_GameStart]", Host.Screen());
            Run("click Y_Window_Logic.OnClick_OK");
            Assert.DoesNotContain("[Y_MessageBox_GameStart]", Host.Screen());
        }

        // ---- 7. boot & load ----

        [Fact]
        public void A_game_saved_on_exit_comes_back_through_Continue_with_its_values()
        {
            NewGame();
            Run("wait 30");                                     // a day and more of game time
            GameLogicData_LoadSave data = Host.Find<GameLogicData_LoadSave>();
            // Moves money away from the new-game amount checked below, so an equal value after
            // reload cannot come from a fresh start.
            Host.Find<GameOnOffManager>().Apply_Value_Money(-1234567L);

            // Back key: the exit box (the clock stops); OK saves and quits.
            Run("key escape");
            Assert.Contains("[Z_MessageBox_Exit]", Host.Screen());
            // The values are read while the exit box is open and the clock is stopped, so they
            // cannot change before OK saves them.
            long money = data.Get_Money_UIValue();
            ulong turns = data.m_S_TurnCnt_Acc;
            System.DateTime day = data.m_CurrentGameTime.Date;
            Assert.True(turns >= 24);
            Assert.NotEqual(500000000L, money);
            Assert.Equal(1, data.m_S_Game_Status);
            Run("click Z_Window_Logic.OnClick_OK");
            Assert.True(Application.QuitRequested);
            Assert.True(File.Exists(MainSaveFile));
            Assert.Empty(Debug.Exceptions);

            // A second start on the same data folder, which must now offer Continue.
            Host.Start(DataDir);
            Assert.Contains("(2Title_ContinueBtn)", Host.Screen());
            Run("click GameStartScene.OnClick_ContinueBtn");
            // The level load takes a number of frames; this polls for at most 90 of them before
            // asserting.
            for (int i = 0; i < 90 && Application.loadedLevel != 1; i++) EnginePlayer.RunFrame();
            Assert.Equal(1, Application.loadedLevel);
            data = Host.Find<GameLogicData_LoadSave>();
            Assert.Equal(money, data.Get_Money_UIValue());
            Assert.Equal(turns, data.m_S_TurnCnt_Acc);
            Assert.Equal(day, data.m_CurrentGameTime.Date);
            Assert.Equal(1, data.m_S_Game_Status);
            Run("wait 3");                                      // the HUD counts up to the loaded values
            Assert.DoesNotContain("[Y_MessageBox_GameStart]", Host.Screen());
            // The HUD label uses invariant grouping, so 1234567 is shown as "1,234,567".
            Assert.Contains("Money_Label: " + money.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture), Host.Screen());
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 8. save ----

        [Fact]
        public void GameSaveFile_writes_the_main_file_and_the_backup_and_GameLoadFile_reads_each_back()
        {
            GameLogicData_LoadSave data = BootWorld();
            GameLogicData logic = Host.Find<GameLogicData>();
            // The world was booted without any save, so no file exists yet.
            Assert.False(logic.IsExistGameSaveFile());

            Mark(data, 1);
            // True writes only the backup, as the next two assertions show; false writes the main
            // file.
            logic.GameSaveFile(true);
            Assert.True(File.Exists(BackupSaveFile));
            Assert.False(File.Exists(MainSaveFile));
            Mark(data, 2);
            logic.GameSaveFile(false);
            Assert.True(File.Exists(MainSaveFile));
            // Mark 3 is never saved, so each load must overwrite it with the values from a file.
            Mark(data, 3);

            // With no argument the main file is read, giving mark 2; passing true reads the
            // backup, giving mark 1.
            Assert.True(logic.GameLoadFile());
            AssertMarked(data, 2);
            Assert.True(logic.GameLoadFile(true));
            AssertMarked(data, 1);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_boot_loads_the_main_save_and_falls_back_to_the_backup_when_the_main_file_is_damaged_or_gone()
        {
            GameLogicData_LoadSave data = BootWorld();
            GameLogicData logic = Host.Find<GameLogicData>();
            Mark(data, 1);
            logic.GameSaveFile(true);
            Mark(data, 2);
            logic.GameSaveFile(false);
            // Kept so the damaged files below can be made from the real save.
            byte[] main = File.ReadAllBytes(MainSaveFile);

            // With an intact main file the boot ignores the backup.
            AssertMarked(BootWorld(), 2);

            // Cut short, as by a write that did not finish.
            File.WriteAllBytes(MainSaveFile, main[..(main.Length / 2)]);
            AssertMarked(BootWorld(), 1);

            // Another format's file under the same name.
            File.WriteAllBytes(MainSaveFile, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            AssertMarked(BootWorld(), 1);

            File.Delete(MainSaveFile);
            AssertMarked(BootWorld(), 1);

            // Neither loads: a new game's data.
            File.WriteAllBytes(MainSaveFile, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            File.WriteAllBytes(BackupSaveFile, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            data = BootWorld();
            // When neither file loads, the boot uses the new-game values: 500000000 money, no
            // turns and today's date.
            Assert.Equal(500000000L, data.Get_Money_UIValue());
            Assert.Equal(0UL, data.m_S_TurnCnt_Acc);
            Assert.Equal(System.DateTime.Today, data.m_CurrentGameTime);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 9. reset game ----

        [Fact]
        public void Reset_game_asks_first_then_deletes_every_local_save_and_quits()
        {
            NewGame();
            // The tour finished in the save (it locks the company panel): the next launch loads the world without it.
            Data.m_S_Tutorial_Seq = (int)eTutorialSeq.END;
            Host.Find<GameLogicData>().GameSaveFile(false);
            Relaunch();
            EnterWorld();
            GameLogicData logic = Host.Find<GameLogicData>();
            logic.GameSaveFile(false);
            // Both saves are written again from the relaunched world, so all three files exist
            // before the reset.
            logic.GameSaveFile(true);
            Assert.True(File.Exists(MesgInfoFile));

            FirstSaleMade();

            Run("click Panel_Company.Clicked_Panel_Company");
            Run("click Window_Company.OnClick_Tab3");
            Run("click Window_Company_Setup.OnClick_ResetGame");
            Assert.Contains("[Y_MessageBox_Delete_SaveFile]", Host.Screen());
            // Cancel must leave all three files in place and must not quit.
            Run("click Y_Window_Logic.OnClick_CANCEL");
            Assert.DoesNotContain("[Y_MessageBox_Delete_SaveFile]", Host.Screen());
            Assert.True(File.Exists(MainSaveFile) && File.Exists(BackupSaveFile) && File.Exists(MesgInfoFile));
            Assert.False(Application.QuitRequested);

            Run("click Window_Company_Setup.OnClick_ResetGame");
            // OK deletes the main save, the backup and the message file, then asks to quit.
            Run("click Y_Window_Logic.OnClick_OK");
            Assert.False(File.Exists(MainSaveFile));
            Assert.False(File.Exists(BackupSaveFile));
            Assert.False(File.Exists(MesgInfoFile));
            Assert.True(Application.QuitRequested);
            Assert.Empty(Debug.Exceptions);

            // The next launch starts over: the warning, then New only.
            Host.Start(DataDir);
            // With no save left, the start goes back to the warning screen, and the loading
            // message runs once.
            Assert.Equal(eGameStartScreenType.Warning, Host.Find<GameStartScene>().m_CurrentScreen);
            Assert.Equal(1, Host.Find<GameCustomLoadingMesg>().Get_Execution_Cnt());
            Run("wait 6");
            Assert.Contains("(2Title_NewBtn)", Host.Screen());
            // Continue is offered only when a save exists, so only New is shown here.
            Assert.DoesNotContain("(2Title_ContinueBtn)", Host.Screen());
            Assert.Empty(Debug.Exceptions);
        }
    }
}
