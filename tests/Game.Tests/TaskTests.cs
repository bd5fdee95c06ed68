using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Tasks (Panel_Task, InGame_TaskManager, the GameStart/GameEnd boxes), the tutorial (InGame_Tutorial)
    /// and the help tips and help boxes (MyHelpTipManager through GOM.HelpTip_*, OnClick_HELP*).</summary>
    public class TaskTests : GameTestBase
    {
        static Panel_Task TaskPanel { get { return Host.Find<Panel_Task>(); } }

        // A saved game standing on task <index>, not yet looked at; the hourly check (GameUpdater.Check_Task) shows it.
        void StandOnTask(int index)
        {
            Data.m_S_Task_CurrentIndex = (ushort)index;
            Data.m_S_Task_Value = eTask_Value.NotSee;
            EnginePlayer.RunSeconds(1.5f);
            Assert.Equal(eTask_Value.See, Data.m_S_Task_Value);
        }

        // ---- 31 tasks -------------------------------------------------------------------------------

        // Every task is the market entry (condition 70) of one region: task 6 (c_task) is Panama (248), paid with 700
        // HIGH; the market is opened as the region window's paid entry opens it (GET_Market).
        [Fact]
        public void A_met_task_pays_its_reward_once_and_the_next_task_follows()
        {
            EnterNewGame();
            FirstSaleMade();
            Assert.Equal((int)eGame_Status.Playing, (int)Data.m_S_Game_Status);
            StandOnTask(6);
            Assert.False(TaskPanel.m_Task_Get_Btn.activeSelf);
            Assert.Equal(248, TaskPanel.Get_Task_RegionID());

            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, 248);
            EnginePlayer.RunSeconds(1.5f);
            Assert.Equal(eTask_Value.Complete, Data.m_S_Task_Value);
            Assert.True(TaskPanel.m_Task_Get_Btn.activeSelf);
            Assert.True(TaskPanel.m_ShowButton_CompleteTask_Icon.activeSelf);

            long high = Data.Get_HIGH_UIValue();
            string save = MainSaveFile;
            System.IO.File.Delete(save);
            Click("Panel_Task.OnClick_Show_Btn");                // the button slides the board in
            Assert.True(TaskPanel.IsShow());
            Click("Panel_Task.OnClick_Reward_Btn");
            Assert.Contains("not on screen", Host.Click("Panel_Task.OnClick_Reward_Btn"));
            Assert.Equal(high + 700, Data.Get_HIGH_UIValue());
            Assert.Equal(eTask_Value.AlreadyGet, Data.m_S_Task_Value);
            Assert.True(System.IO.File.Exists(save));
            string taken = System.IO.Path.Combine(DataDir, "taken");
            System.IO.Directory.CreateDirectory(taken);
            System.IO.File.Copy(save, System.IO.Path.Combine(taken, "WR_SaveFile_Main.dat"));

            // The board slides away; the next hourly check moves on to task 7 (Colombia, 247; 8,000 money).
            EnginePlayer.RunSeconds(3f);
            Assert.False(TaskPanel.IsShow());
            Assert.Equal(7, (int)Data.m_S_Task_CurrentIndex);
            Assert.Equal(eTask_Value.See, Data.m_S_Task_Value);
            Assert.Equal(247, TaskPanel.Get_Task_RegionID());
            Assert.Equal(high + 700, Data.Get_HIGH_UIValue());
            Click("Panel_Task.OnClick_Show_Btn");
            Assert.Contains("Task_Reward_Value_Label: 8,000", Host.Screen());

            // Saved with the reward taken but before the next check: a new launch moves on to task 7, paying nothing.
            Relaunch(taken);
            EnterWorld();
            EnginePlayer.RunSeconds(1.5f);
            Assert.Equal(7, (int)Data.m_S_Task_CurrentIndex);
            Assert.Equal(high + 700, Data.Get_HIGH_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // Task 0 is the tutorial task: enter the market of Australia (InGame_Tutorial.TUTORIAL_REGION, 79).
        [Fact]
        public void The_task_region_button_costs_500_hearts_and_an_unmet_task_pays_nothing()
        {
            EnterNewGame();
            FirstSaleMade();
            Click("Panel_Task.OnClick_Show_Btn");
            Assert.True(TaskPanel.m_Task_icon_Region.activeSelf);
            Assert.Equal(InGame_Tutorial.TUTORIAL_REGION, TaskPanel.Get_Task_RegionID());
            Assert.Contains("Task_RegionName_Label: Australia", Host.Screen());

            long money = Data.Get_Money_UIValue();
            Assert.Contains("not on screen", Host.Click("Panel_Task.OnClick_Reward_Btn"));
            Assert.Equal(money, Data.Get_Money_UIValue());
            Assert.Equal(0, (int)Data.m_S_Task_CurrentIndex);

            OnOffManager.Apply_Value_Heart(-(Data.Get_Heart_UIValue() - 499));
            Click("Panel_Task.OnClick_Auto_Selection_Btn");
            Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart, OnOffManager.m_CurrentMessageBox_Y_Value);
            Click("Y_Window_Logic.OnClick_OK");
            Assert.NotEqual(InGame_Tutorial.TUTORIAL_REGION, (int)Data.m_S_CurrentFocus_Region);
            Assert.Equal(499, Data.Get_Heart_UIValue());

            OnOffManager.Apply_Value_Heart(1);
            Click("Panel_Task.OnClick_Auto_Selection_Btn");
            Assert.Equal(InGame_Tutorial.TUTORIAL_REGION, (int)Data.m_S_CurrentFocus_Region);
            Assert.Equal(0, Data.Get_Heart_UIValue());
            Assert.False(TaskPanel.m_Task_Region_AutoSelection_Btn.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }

        // The chain ends after task 112; a finished mission raises the GameEnd box, whose OK records the ending.
        [Fact]
        public void After_the_last_task_nothing_more_is_paid_and_a_finished_mission_shows_the_ending()
        {
            EnterNewGame();
            FirstSaleMade();
            StandOnTask(112);                               // the market of Russia (61), paid with 113,000 money
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, 61);
            EnginePlayer.RunSeconds(1.5f);
            Assert.Equal(eTask_Value.Complete, Data.m_S_Task_Value);
            long money = Data.Get_Money_UIValue();
            Click("Panel_Task.OnClick_Show_Btn");
            Click("Panel_Task.OnClick_Reward_Btn");
            Assert.Equal(money + 113000, Data.Get_Money_UIValue());
            EnginePlayer.RunSeconds(3f);
            Assert.Equal(113, (int)Data.m_S_Task_CurrentIndex);
            Click("Panel_Task.OnClick_Show_Btn");
            EnginePlayer.RunSeconds(1.5f);                  // the board slides in
            Assert.Contains("Task_Content_Label: All tasks are done. Well played!", Host.Screen());
            Assert.Contains("not on screen", Host.Click("Panel_Task.OnClick_Reward_Btn"));
            Assert.Equal(money + 113000, Data.Get_Money_UIValue());
            Click("Panel_Task.OnClick_Hide_Btn");            // the ending waits for the board to close

            Data.m_S_Game_Status = (byte)eGame_Status.MissionComplete;
            EnginePlayer.RunSeconds(3f);
            Assert.Equal(eUIMessageBox_Y.GameEnd, OnOffManager.m_CurrentMessageBox_Y);
            Click("Y_Window_Logic.OnClick_OK");
            Assert.Equal((int)eGame_Status.KeepGoing, (int)Data.m_S_Game_Status);
            Assert.Equal(eHaveStatus.Have, Data.m_vS_Product_Value[230]);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 34 tutorial and help ---------------------------------------------------------------------

        // A new game starts the tour on its first step (the task board's open button lit); each step waits for its own
        // event on the task board.
        [Fact]
        public void A_new_game_starts_the_tutorial_which_advances_one_step_per_awaited_event_and_its_end_box_finishes_it()
        {
            LoadWorld();
            AnswerGameStartBox();
            InGame_Tutorial tutorial = Host.Find<InGame_Tutorial>();
            Assert.Equal((int)eTutorialSeq.Open_Task_Panel, Data.m_S_Tutorial_Seq);
            Assert.True(tutorial.m_Task_Open.activeSelf);
            // The task board opens once the first weed is sold.
            Assert.Contains("locked", Host.Click("Panel_Task.OnClick_Show_Btn"));
            FirstSaleMade();

            Click("Panel_Task.OnClick_Show_Btn");               // the button also slides the board in
            EnginePlayer.RunSeconds(1f);
            Assert.Equal((int)eTutorialSeq.Press_Task_Panel, Data.m_S_Tutorial_Seq);
            Assert.True(tutorial.m_Task_Task_Press.activeSelf);
            Click("Panel_Task.OnClick_Hide_Btn");          // not the awaited event
            Assert.Equal((int)eTutorialSeq.Press_Task_Panel, Data.m_S_Tutorial_Seq);
            EnginePlayer.RunSeconds(1f);                    // the board slides away, and back in
            Click("Panel_Task.OnClick_Show_Btn");
            EnginePlayer.RunSeconds(1f);
            Click("Panel_Task.OnPress_BG");
            Assert.Equal((int)eTutorialSeq.Close_Task_Panel, Data.m_S_Tutorial_Seq);
            Assert.False(tutorial.m_Task_Task_Press.activeSelf);
            Assert.True(tutorial.m_Task_Close.activeSelf);
            Click("Panel_Task.OnClick_Hide_Btn");
            Assert.Equal((int)eTutorialSeq.Select_Region, Data.m_S_Tutorial_Seq);

            // On the map: the tour's region, its panel, and its market, whose opening moves the tour to the product tab; a
            // product developed, the branch steps skipped by the opened market's workers, the window closed, the board opened.
            Run("tap region " + InGame_Tutorial.TUTORIAL_REGION);
            CloseMessageBox();                              // no harvest yet: the map sends the player to the room first
            ClickAndSettle("Panel_MainControl.Clicked_Local_Region");
            Assert.Equal((int)eTutorialSeq.Click_LocalMarketAdvance_Btn, Data.m_S_Tutorial_Seq);
            SetHIGH(100000);
            ClickAndSettle("Window_Local_Status_Information.OnSummary_MarketAdvance");
            Assert.Equal((int)eTutorialSeq.Click_ProductTab_Btn, Data.m_S_Tutorial_Seq);
            Assert.True(tutorial.m_Local_Tab_Product.activeSelf);
            Assert.False(tutorial.m_Local_Advance.activeSelf);
            ClickAndSettle("Window_Local_Status.OnClick_Tab3");
            ClickAndSettle("Window_Local_Status_Product.OnItem_Press_Product");     // the first product
            ClickAndSettle("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine");
            Assert.Equal((int)eTutorialSeq.Click_Close_Local, Data.m_S_Tutorial_Seq);
            ClickAndSettle("Window_Local_Status.OnClick_CLOSE");
            Click("Panel_Task.OnClick_Show_Btn");

            // The last step: taking the reward ends the tutorial with its closing box.
            EnginePlayer.RunSeconds(1f);
            Assert.Equal((int)eTutorialSeq.Reward_Click_Btn, Data.m_S_Tutorial_Seq);
            Click("Panel_Task.OnClick_Reward_Btn");
            Assert.Equal((int)eTutorialSeq.END, Data.m_S_Tutorial_Seq);
            Assert.False(Data.IsTutorialStatus());
            Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Tutorial_End, OnOffManager.m_CurrentMessageBox_Y_Value);
            Click("Y_Window_Logic.OnClick_OK");
            Assert.Equal(eUIMessageBox_Y.None, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Empty(Debug.Exceptions);
        }

        // Above rank 3 a help tip is shown at most 20 times (MyHelpTipManager.IsShowHelpTipCondition); hiding it by
        // using its button counts 5 for the farm tips. The help buttons open the help box of the page on show.
        [Fact]
        public void A_help_tip_points_to_a_new_farm_until_used_up_and_the_help_button_explains_the_page()
        {
            EnterNewGame();
            MyHelpTipManager tips = Host.Find<MyHelpTipManager>();
            int next = (int)eMyHelpTip.WFL_Next_Farm;
            Data.m_S_Rank = 7;                              // farm 2 comes into view
            FirstSaleMade();
            Click("Panel_MainControl.Clicked_Global_Farm_Lab");
            Assert.True(tips.m_WFL_Next_Farm.activeSelf);
            Assert.Equal(1, Data.m_vS_HelpTip_ShowCnt[next]);
            Click("Window_Global_Farm_Lab.OnClick_Next_Farm");
            Assert.False(tips.m_WFL_Next_Farm.activeSelf);
            Assert.Equal(6, Data.m_vS_HelpTip_ShowCnt[next]);

            Data.m_vS_GlobalFarm_NewNotify[1] = eNewNotify.Not_Confirm;
            Data.m_vS_HelpTip_ShowCnt[next] = 20;
            Click("Window_Global_Farm_Lab.OnClick_Prev_Farm");
            Assert.False(tips.m_WFL_Next_Farm.activeSelf);
            Assert.Equal(20, Data.m_vS_HelpTip_ShowCnt[next]);

            ShowFarmLabTab(false);                          // a tab shows the help button
            Click("Window_Global_Farm_Lab.OnClick_HELP_FL");
            Assert.Equal(eUIMessageBox_Y.HELP_FL_FARM, OnOffManager.m_CurrentMessageBox_Y);
            Click("Y_Window_Logic.OnClick_OK");
            ShowFarmLabTab(true);
            Click("Window_Global_Farm_Lab.OnClick_HELP_FL");
            Assert.Equal(eUIMessageBox_Y.HELP_FL_LAB, OnOffManager.m_CurrentMessageBox_Y);
            Click("Y_Window_Logic.OnClick_OK");
            Assert.Equal(eUIMessageBox_Y.None, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
