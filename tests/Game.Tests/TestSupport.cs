using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>A fresh launch for each test, through the host's own boot: a clean engine, its own data folder,
    /// the game's statics back at their start values, and the scene builders registered. Below it, the player's
    /// moves the tests share: into the world (level 1) and the room, clicks, message boxes and the wallet.</summary>
    public abstract class GameTestBase : IDisposable
    {
        protected readonly string DataDir;
        static int? s_RandomSeed;

        protected GameTestBase()
        {
            s_RandomSeed = null;
            DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Host.Boot(DataDir);
        }

        /// <summary>For tests of rolled outcomes (clients, costs, wishes): one fixed seed gives the same run each time.</summary>
        protected GameTestBase(int randomSeed) : this()
        {
            s_RandomSeed = randomSeed;
            UnityEngine.Random.InitState(randomSeed);
        }

        public virtual void Dispose()
        {
            EnginePlayer.Reset();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }

        // ---- the world's data --------------------------------------------------------------------------

        protected const int USA = 255;      // eRegion.USA, the starting region: its day (and its news check) runs at game hour 12
        protected const int Russia = 61;    // eRegion.Russia, the lowest region id

        protected static GameLogicData_LoadSave Data { get { return Host.Find<GameLogicData_LoadSave>(); } }
        protected static GameOnOffManager OnOffManager { get { return Host.Find<GameOnOffManager>(); } }

        protected string MainSaveFile { get { return Path.Combine(DataDir, "WR_SaveFile_Main.dat"); } }
        protected string BackupSaveFile { get { return Path.Combine(DataDir, "WR_SaveFile_Bak.dat"); } }

        // ---- launching ---------------------------------------------------------------------------------

        /// <summary>A new launch of the app on a data folder (this test's by default). The boot drops what the launch
        /// before recorded, so that launch must have recorded no exception.</summary>
        protected void Relaunch(string dataDirectory = null)
        {
            Assert.Empty(Debug.Exceptions);
            Host.Boot(dataDirectory ?? DataDir);
        }

        /// <summary>Level 1 loaded and its first frame run: the world of a new game, or of the save in the data folder.</summary>
        protected static void LoadWorld()
        {
            Application.LoadLevel(1);
            EnginePlayer.RunFrame();
        }

        /// <summary>The world with its tour finished, as the game keeps it: a new game is saved with the tutorial at its
        /// end (eTutorialSeq.END, what its last step saves), and a new launch (on this test's seed) loads that save, which
        /// is then removed, so the folder holds no save yet, as in a new game. A saved game loads as it is.</summary>
        protected static void LoadWorldAfterTour()
        {
            LoadWorld();
            if (!Data.IsTutorialStatus()) return;
            Data.m_S_Tutorial_Seq = (int)eTutorialSeq.END;
            Host.Find<GameLogicData>().GameSaveFile(false);
            Assert.Empty(Debug.Exceptions);
            Host.Boot(Application.persistentDataPath);
            if (s_RandomSeed.HasValue) UnityEngine.Random.InitState(s_RandomSeed.Value);
            LoadWorld();
            File.Delete(Path.Combine(Application.persistentDataPath, "WR_SaveFile_Main.dat"));
        }

        /// <summary>A new game opens with the GameStart (goal) box: the player reads it and taps OK, then
        /// <paramref name="settleSeconds"/> of play pass. A loaded game shows no such box.</summary>
        protected static void AnswerGameStartBox(float settleSeconds = 0f)
        {
            if (eUIMessageBox_Y.GameStart != OnOffManager.m_CurrentMessageBox_Y) return;
            Click("Y_Window_Logic.OnClick_OK");
            if (settleSeconds > 0f) EnginePlayer.RunSeconds(settleSeconds);
        }

        /// <summary>The world (a new game or the save), its GameStart box answered: nothing stops the clock.</summary>
        protected static void EnterWorld(float settleSeconds = 0f)
        {
            LoadWorldAfterTour();
            AnswerGameStartBox(settleSeconds);
            Assert.False(OnOffManager.IsTimeStopMode());
        }

        /// <summary>The world of a new game: its GameStart box is up, and is answered.</summary>
        protected static void EnterNewGame()
        {
            LoadWorldAfterTour();
            Assert.Equal(eUIMessageBox_Y.GameStart, OnOffManager.m_CurrentMessageBox_Y);
            AnswerGameStartBox();
            Assert.False(OnOffManager.IsTimeStopMode());
        }

        // ---- the player's input ------------------------------------------------------------------------

        /// <summary>`click Component.Handler [field]`, as the host's command line does it; it must be accepted.</summary>
        protected static void Click(string target, string buttonField = null)
        {
            Assert.Equal("", Host.Click(target, buttonField));
        }

        /// <summary>A click, then half a second of play for the windows it opens or closes to settle.</summary>
        protected static void ClickAndSettle(string target, string buttonField = null)
        {
            Click(target, buttonField);
            EnginePlayer.RunSeconds(0.5f);
        }

        /// <summary>A line of the host's command line (click, wait, key escape); it must print nothing.</summary>
        protected static void Run(string commandLine)
        {
            Assert.Equal("", Host.RunCommand(commandLine));
        }

        /// <summary>The text a label shows, without its colour codes.</summary>
        protected static string LabelText(GameObject label)
        {
            return Host.Plain(label.GetComponent<UILabel>().text);
        }

        // ---- message boxes and the wallet --------------------------------------------------------------

        protected static void AssertMessageBox(eUIMessageBox_Y box, eUIMessageBox_Y_TypeValue value)
        {
            Assert.Equal(box, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(value, OnOffManager.m_CurrentMessageBox_Y_Value);
        }

        /// <summary>OK on the box that is up; no box is left.</summary>
        protected static void CloseMessageBox()
        {
            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
        }

        /// <summary>OK on whatever box is up, if any.</summary>
        protected static void CloseAnyMessageBox()
        {
            if (OnOffManager.IsVisible_Y_MessageBox()) Click("Y_Window_Logic.OnClick_OK");
        }

        // The wallet set straight in the data (the HUD is not told).
        protected static void SetHearts(long value) { Data.AddSub_Heart(value - Data.Get_Heart_UIValue()); }
        protected static void SetHIGH(long value) { Data.AddSub_HIGH(value - Data.Get_HIGH_UIValue()); }
        protected static void SetDiamonds(long value) { Data.AddSub_Diamond(value - Data.Get_Diamond_UIValue()); }

        /// <summary>The first sale counted (as the lobby counts it) and the panels' locks checked again: the main panel's
        /// global buttons and the company panel take touches.</summary>
        protected static void FirstSaleMade()
        {
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            OnOffManager.Refresh_Panel_Lock();
        }

        // ---- windows -----------------------------------------------------------------------------------

        /// <summary>A tab of the farm & lab window: its tab button's toggle shows the page, then the tab's message arrives.</summary>
        protected static void ShowFarmLabTab(bool lab)
        {
            Click(lab ? "Window_Global_Farm_Lab.OnClick_Tab_Lab" : "Window_Global_Farm_Lab.OnClick_Tab_Farm", lab ? "m_Tab_Lab" : "m_Tab_Farm");
        }

        // ---- the room ----------------------------------------------------------------------------------

        protected static Window_Room RoomWindow { get { return Host.Find<Window_Room>(); } }

        protected static bool RoomInventoryOpen { get { return Host.Find<X_Window_Room_Inventory>().gameObject.activeInHierarchy; } }

        /// <summary>A new game, then the room's button on the main panel: the room opens on its lobby.</summary>
        protected static void EnterRoom()
        {
            EnterNewGame();
            Click("Panel_MainControl.Clicked_Room");
            EnginePlayer.RunSeconds(1f);
        }

        /// <summary>The room, then the lobby's door to the grow room.</summary>
        protected static void EnterGrowRoom()
        {
            EnterRoom();
            Click("Window_Room_Lobby_OnClick.OnClick_Lobby_Go_Cultivation");
            EnginePlayer.RunSeconds(1f);
        }

        /// <summary>From the open room's lobby, through the grow room's entrance, the safe's panel, then one of its safes (the room
        /// inventory).</summary>
        protected static void OpenGrowRoomSafe(string handler)
        {
            Click("Window_Room_Lobby_OnClick.OnClick_Entrance_Cultivation");
            EnginePlayer.RunSeconds(1f);
            Click("Window_Room_Cultivation_OnClick.OnClick_Safe");
            Click("Window_Room_Cultivation_OnClick." + handler);
        }

        /// <summary>An item of the open inventory list ("Room Inventory Item NN").</summary>
        protected static void PressRoomInventoryItem(int position)
        {
            Click("X_Window_Room_Inventory_Common.OnItem_Press_Item", "m_vItemsX[" + position + "]");
        }

        /// <summary>In the open inventory: the first item, fitted to the selected slot.</summary>
        protected static void FitFirstItem(string info, string kind)
        {
            PressRoomInventoryItem(0);
            Click(info + ".OnClick_" + kind + "_Select");
        }

        /// <summary>Slot 0 (a new game gives it pot 0 and light 0) made ready to plant as a player does it: its panel,
        /// then a soil and a seed from the starting stock (the seed button stays locked until the pot has soil).</summary>
        protected static void FitOutSlot0()
        {
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Soil");
            FitFirstItem("X_Window_Room_Inventory_Common_Soil_Info", "Soil");
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Seed");
            FitFirstItem("X_Window_Room_Inventory_Common_Seed_Info", "Seed");
        }

        /// <summary>Waits whole seconds until slot 0's plant is ready to cut, watering whenever its pot runs dry.</summary>
        protected static void GrowSlot0ToHarvest()
        {
            for (int s = 0; s < 30 && !Data.IsCompletion_Cultivation(0); s++)
            {
                if (0 >= Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[0])
                    Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
                EnginePlayer.RunSeconds(1f);
            }
            Assert.True(Data.IsCompletion_Cultivation(0), "the plant never finished growing");
        }
    }
}
