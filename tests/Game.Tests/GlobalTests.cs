/*
 * These tests play the global farm-and-lab window and the global inventory (abilities, CEO items,
 * specialists) on a new game through their button handlers. They check the results in the shared
 * `Data`, `Totals` and `OnOffManager` state and in the text that `Host.Screen()` renders. Each
 * test calls `EnterNewGame` and then `FirstSaleMade` before it opens a global window. Prices are
 * checked against balances read before the clicks, so each expected value adds up every payment
 * made since that reading. Several tests write level, rank or ownership fields directly, then
 * re-show a tab so the window redraws from the new values.
 */
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The global jobs: farm & lab (Window_Global_Farm_Lab, Window_Global_FL_Management) and the global
    /// inventory (abilities, CEO items, specialists), played through their buttons on a new game.</summary>
    public class GlobalTests : GameTestBase
    {
        /// <summary>
        /// Reads the first entry of the constant totals table on every access. Tests both read
        /// results from it and write inputs into it, for example the advertising total that sets
        /// farm demand.
        /// </summary>
        static GameConstData_Calculate_Total Totals { get { return GameConstData.dul.m_Const_Calculate_Total[0]; } }

        /// <summary>
        /// Checks that the open Y box is an OK box with the given reason, then closes it so the
        /// next click does not land on an open box.
        /// </summary>
        void AssertBox(eUIMessageBox_Y_TypeValue value)
        {
            AssertMessageBox(eUIMessageBox_Y.OK, value);
            CloseMessageBox();
        }

        // ---- 29 farm & lab --------------------------------------------------------------------------

        [Fact]
        public void Farm_and_lab_window_upgrades_and_staffs_farm_1_then_buys_and_staffs_lab_1()
        {
            EnterNewGame();
            FirstSaleMade();
            Click("Panel_MainControl.Clicked_Global_Farm_Lab");
            string screen = Host.Screen();
            Assert.Contains("FL_Title_Label: Farm 1", screen);
            Assert.Contains("FL_Lv_Label: LV.1", screen);
            Assert.Contains("FL_Workers_Value_Label: 5/5", screen);
            Assert.Contains("FL_Upgrade_Money_Label: 20,000", screen);

            // Baselines for the cumulative checks below: every later money and heart assertion
            // subtracts the total paid since these two reads.
            long money = Data.Get_Money_UIValue();
            long heart = Data.Get_Heart_UIValue();
            // c_farm row 0: level 2 costs 20,000 and 10 hearts, holds 10 workers; 5 more cost 1,000 and 5 hearts.
            Click("Window_Global_Farm_Lab.OnClick_Upgrade_Farm");
            // The farm's level is stored in its `eHaveStatus` slot, so the cast to int gives the
            // level, here 2.
            Assert.Equal(2, (int)Data.m_vS_GlobalFarm_Value[0]);
            Assert.Equal(money - 20000, Data.Get_Money_UIValue());
            Assert.Equal(heart - 10, Data.Get_Heart_UIValue());
            Click("Window_Global_Farm_Lab.OnClick_Hire_Farm");
            Assert.Equal(10, Data.m_vS_GlobalFarmWorkerNum[0]);
            // 21,000 is the 20,000 upgrade plus the 1,000 hire.
            Assert.Equal(money - 21000, Data.Get_Money_UIValue());
            Assert.Equal(heart - 15, Data.Get_Heart_UIValue());
            // Calculate_Facility_Value_Farm: 3 per worker at level 2, plus the popularity bonus.
            Assert.Equal(30 + (long)(30.0 * Totals.m_wPopularity_Per), Totals.m_lLeafProduction);
            EnginePlayer.RunSeconds(2f);    // the money label counts to its new value
            screen = Host.Screen();
            Assert.Contains("FL_Lv_Label: LV.2", screen);
            Assert.Contains("FL_Workers_Value_Label: 10/10", screen);
            // The label shows the money with thousand separators, formatted the same way as
            // `ToString("n0")`.
            Assert.Contains("Money_Label: " + (money - 21000).ToString("n0"), screen);

            // Lab 1 is on show from rank 1, not yet owned.
            ShowFarmLabTab(true);
            // Passing true selects the lab tab: its content is active and the farm content is
            // hidden.
            Assert.True(Host.Find<Window_Global_Farm_Lab>().m_FL_Lab_Content.activeSelf);
            Assert.False(Host.Find<Window_Global_Farm_Lab>().m_FL_Farm_Content.activeSelf);
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_GlobalLab_Value[0]);
            screen = Host.Screen();
            Assert.Contains("FL_Title_Label: Lab 1", screen);
            Assert.Contains("Buy_Money_Label: 10,000", screen);
            Click("Window_Global_Farm_Lab.OnClick_Buy_Lab");
            Assert.Equal(eHaveStatus.Have, Data.m_vS_GlobalLab_Value[0]);
            // 31,000 is the farm's 21,000 plus the lab's 10,000 purchase price.
            Assert.Equal(money - 31000, Data.Get_Money_UIValue());
            Click("Window_Global_Farm_Lab.OnClick_Hire_Lab");
            Assert.Equal(5, Data.m_vS_GlobalLabWorkerNum[0]);
            Assert.Equal(money - 32000, Data.Get_Money_UIValue());
            // The farm took 15 hearts, so buying and staffing lab 1 together took the other 5.
            Assert.Equal(heart - 20, Data.Get_Heart_UIValue());
            Assert.Contains("FL_Workers_Value_Label: 5/5", Host.Screen());

            // From level 4 the upgrade takes the hearts its label shows: 10 (heart step 3), not the 15 of step 4.
            Data.m_vS_GlobalFarm_Value[0] = (eHaveStatus)4;
            ShowFarmLabTab(false);
            Assert.Contains("FL_Upgrade_Heart_Label: 10", Host.Screen());
            Click("Window_Global_Farm_Lab.OnClick_Upgrade_Farm");
            Assert.Equal(5, (int)Data.m_vS_GlobalFarm_Value[0]);
            // The earlier 20 hearts plus the 10 this upgrade took make 30.
            Assert.Equal(heart - 30, Data.Get_Heart_UIValue());
            // No exception was logged during the whole sequence.
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Facility_payments_refuse_short_hearts_before_money_short_money_full_staff_and_max_level()
        {
            EnterNewGame();
            FirstSaleMade();
            Click("Panel_MainControl.Clicked_Global_Farm_Lab");
            long money = Data.Get_Money_UIValue();

            // Hearts short: the upgrade is refused before any money is taken.
            OnOffManager.Apply_Value_Heart(-Data.Get_Heart_UIValue());
            Click("Window_Global_Farm_Lab.OnClick_Upgrade_Farm");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(eHaveStatus.Have, Data.m_vS_GlobalFarm_Value[0]);
            Assert.Equal(money, Data.Get_Money_UIValue());
            // Refills the hearts so the checks below fail only for the reason each one tests.
            OnOffManager.Apply_Value_Heart(1000);

            // Level 1 holds 5 workers: the hire button is gone, no sixth is hired and nothing is charged.
            Assert.Contains("not on screen", Host.Click("Window_Global_Farm_Lab.OnClick_Hire_Farm"));
            Assert.Equal(5, Data.m_vS_GlobalFarmWorkerNum[0]);
            Assert.Equal(money, Data.Get_Money_UIValue());

            // Level 9 is the last: no upgrade, no charge.
            Data.m_vS_GlobalFarm_Value[0] = (eHaveStatus)9;
            ShowFarmLabTab(false);
            Assert.Contains("FL_Lv_Label: LV.9 / MAX", Host.Screen());
            Assert.Contains("not on screen", Host.Click("Window_Global_Farm_Lab.OnClick_Upgrade_Farm"));
            Assert.Equal(9, (int)Data.m_vS_GlobalFarm_Value[0]);
            Assert.Equal(money, Data.Get_Money_UIValue());

            // Money short: lab 1 (10,000) is not bought.
            OnOffManager.Apply_Value_Money(-(money - 9999), eSpecialPayType.None);
            ShowFarmLabTab(true);
            Click("Window_Global_Farm_Lab.OnClick_Buy_Lab");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_GlobalLab_Value[0]);
            Assert.Equal(9999, Data.Get_Money_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // Farm 2 opens at rank 7 (c_farm UnlockRank); the lab's specialist (expert 8) halves upgrades and hires.
        [Fact]
        public void A_facility_shows_from_its_unlock_rank_and_the_lab_specialist_halves_lab_prices()
        {
            EnterNewGame();
            FirstSaleMade();
            Click("Panel_MainControl.Clicked_Global_Farm_Lab");
            // With farm 2 still unseen there is no Next button, and the focus stays on index 0.
            Assert.Contains("not on screen", Host.Click("Window_Global_Farm_Lab.OnClick_Next_Farm"));
            Assert.Equal(0, Data.m_nCurrent_FocusIndex_GlobalFarm);
            Assert.Equal(eHaveStatus.NotHave_NotSee, Data.m_vS_GlobalFarm_Value[1]);

            Data.m_S_Rank = 7;
            // Re-opening the farm tab re-checks the unlock ranks. At rank 7, farm 2 becomes
            // visible but unowned, and its new-notice is unconfirmed.
            Click("Window_Global_Farm_Lab.OnClick_Tab_Farm");
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_GlobalFarm_Value[1]);
            Assert.Equal(eNewNotify.Not_Confirm, Data.m_vS_GlobalFarm_NewNotify[1]);
            long money = Data.Get_Money_UIValue();
            Click("Window_Global_Farm_Lab.OnClick_Next_Farm");
            Assert.Equal(1, Data.m_nCurrent_FocusIndex_GlobalFarm);
            Assert.Contains("FL_Title_Label: Farm 2", Host.Screen());
            Click("Window_Global_Farm_Lab.OnClick_Buy_Farm");
            Assert.Equal(eHaveStatus.Have, Data.m_vS_GlobalFarm_Value[1]);
            // Farm 2 costs 20,000 to buy.
            Assert.Equal(money - 20000, Data.Get_Money_UIValue());
            Click("Window_Global_Farm_Lab.OnClick_Prev_Farm");
            Assert.Equal(0, Data.m_nCurrent_FocusIndex_GlobalFarm);

            // Owning specialist 8 is what applies the lab discount.
            Data.m_vS_ExpertItems_Value[8] = eHaveStatus.Have;
            ShowFarmLabTab(true);
            Click("Window_Global_Farm_Lab.OnClick_Buy_Lab");
            // The balance is read after the lab purchase, so the next two checks measure only the
            // hire and the upgrade.
            money = Data.Get_Money_UIValue();
            Click("Window_Global_Farm_Lab.OnClick_Hire_Lab");
            // 500 is half of the 1,000 that hiring lab 1's workers cost in the first test.
            Assert.Equal(money - 500, Data.Get_Money_UIValue());
            Click("Window_Global_Farm_Lab.OnClick_Upgrade_Lab");
            Assert.Equal(2, (int)Data.m_vS_GlobalLab_Value[0]);
            Assert.Equal(money - 500 - 10000, Data.Get_Money_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // GameUpdater runs GOM.Check_Farm_Insufficient on the 15th: demand above the farms' supply raises the
        // warning, the output box and the farm help tip; enough farm output clears the warning.
        [Fact]
        public void Short_farm_output_warns_and_points_to_the_farm_until_the_farm_produces_enough()
        {
            EnterNewGame();
            Panel_MainControl main = Host.Find<Panel_MainControl>();
            MyHelpTipManager tips = Host.Find<MyHelpTipManager>();
            Totals.m_lMyCompany_TotalAdvertise = 2000;      // a demand of 20; farm 1 gives 10
            // Runs the monthly farm check at once instead of waiting for the game day it runs on.
            OnOffManager.Check_Farm_Insufficient();
            Assert.True(main.m_Global_Cultivation_Insufficient_Warning.activeSelf);
            Assert.Equal(eUIMessageBox_Y.Global_Farm_OutputStatus, OnOffManager.m_CurrentMessageBox_Y);
            Assert.True(tips.m_P_Open_Farm.activeSelf);
            // Closes the output-status box so later clicks reach the window.
            Click("Y_Window_Logic.OnClick_OK");

            FirstSaleMade();

            Click("Panel_MainControl.Clicked_Global_Farm_Lab");
            // Opening the farm window hides the tip that points to it.
            Assert.False(tips.m_P_Open_Farm.activeSelf);
            Click("Window_Global_Farm_Lab.OnClick_Upgrade_Farm");
            // After the upgrade raises the worker limit, the hire tip appears; the hire at 178
            // clears it.
            Assert.True(tips.m_WFL_Hire_Farm.activeSelf);
            Click("Window_Global_Farm_Lab.OnClick_Hire_Farm");
            Assert.False(tips.m_WFL_Hire_Farm.activeSelf);
            Click("Window_Global_Farm_Lab.OnClick_CLOSE");
            // Lets the window finish closing before the check runs again.
            EnginePlayer.RunSeconds(1f);

            // The demand is set back to 20. Farm 1 now holds 10 workers at level 2, giving 30 plus
            // the popularity bonus, so supply exceeds demand.
            Totals.m_lMyCompany_TotalAdvertise = 2000;
            OnOffManager.Check_Farm_Insufficient();
            Assert.False(main.m_Global_Cultivation_Insufficient_Warning.activeSelf);
            // No output-status box is raised when supply covers demand.
            Assert.Equal(eUIMessageBox_Y.None, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 30 global inventory --------------------------------------------------------------------

        // A tab of the inventory window (1 abilities, 2 CEO items, 3 specialists): its toggle shows the page.
        static void ShowInventoryPage(int page)
        {
            // Handler names for pages 1 to 3, taken by page − 1; any other page number indexes
            // outside the array.
            string[] tabs = { "OnPress_Ability_UIArea", "OnPress_Inventory_UIArea", "OnPress_Specialist_UIArea" };
            Click("Window_Global_Inventory." + tabs[page - 1]);
            // Finds the page's content object by reflection on the field named `m_Contents` plus
            // the page number, and requires it to be active.
            Assert.True(((GameObject)typeof(Window_Global_Inventory).GetField("m_Contents" + page).GetValue(Host.Find<Window_Global_Inventory>())).activeSelf);
        }

        [Fact]
        public void Buying_a_CEO_item_and_a_specialist_raises_the_ability_they_name()
        {
            EnterNewGame();
            FirstSaleMade();
            ClickAndSettle("Panel_MainControl.Clicked_Global_Inventory");     // it opens on the abilities page
            Assert.Contains("Ability_Charisma_Label: 5", Host.Screen());

            // CEO item 00 (c_item_ab: rank 1, 500 HIGH, charisma +5, max hearts +10).
            ShowInventoryPage(2);
            Click("Window_Global_Inventory_CEOItem.OnSelectCategory_1_Document");
            // The second argument picks which item instance the handler is invoked for, here the
            // first item listed in the Document category.
            Click("Window_Global_Inventory_CEOItem.OnItem_Press_CEO", "m_Items[0]");
            Assert.Contains("BuyValue_Label: 500", Host.Screen());
            // Deleting the save file first lets the check at 220 prove that the purchase wrote a
            // new save.
            string save = MainSaveFile;
            File.Delete(save);
            Click("Window_Global_Inventory_CEOItem.OnClick_CEOItem_Buy");
            Assert.Equal(eHaveStatus.Have, Data.m_vS_CEOItems_Value[0]);
            // A new game's 500 HIGH minus the item's 500 leaves 0.
            Assert.Equal(0, Data.Get_HIGH_UIValue());
            // The rank's 5 charisma plus the item's 5 gives 10 in this total.
            Assert.Equal(10, Totals.m_wProductivity);
            // 1,010 is the base 1,000 hearts plus the item's 10.
            Assert.Equal(1010, Data.m_Current_MAX_HEART_VALUE);
            Assert.True(File.Exists(save));

            // Specialist 00 (c_expert_ab: rank 3, within reach of unlock-now for 20 diamonds; 1,000 HIGH, charisma +10).
            ShowInventoryPage(3);
            Click("Window_Global_Inventory_Specialist.OnItem_Press_Expert", "m_Items[0]");
            // At rank 1 the rank-3 specialist is still locked.
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_ExpertItems_Value[0]);
            Click("Window_Global_Inventory_Specialist.OnClick_ExpertItem_Unlock_Now");
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_ExpertItems_Value[0]);
            // 100 starting diamonds minus the 20 for unlock-now leaves 80.
            Assert.Equal(80, Data.Get_Diamond_UIValue());
            // Refills the HIGH emptied by the CEO item so the specialist's 1,000 can be paid.
            OnOffManager.Apply_Value_HIGH(1000, eSpecialPayType.None);
            Click("Window_Global_Inventory_Specialist.OnClick_ExpertItem_Buy");
            Assert.Equal(eHaveStatus.Have, Data.m_vS_ExpertItems_Value[0]);
            Assert.Equal(0, Data.Get_HIGH_UIValue());
            // 5 from rank, 5 from the CEO item and 10 from the specialist give 20.
            Assert.Equal(20, Totals.m_wProductivity);

            ShowInventoryPage(1);
            string screen = Host.Screen();
            Assert.Contains("Ability_Charisma_Label: 20", screen);
            Assert.Contains("Ability_Charisma_DESC: 20 = [ Rank : 5, CEO items : 5, Specialists : 10 ]", screen);
            // The max-heart row: the 1,010 hearts of the CEO item, 10 above the base.
            Assert.Contains("Ability_MAX_HEART_Label: 1010\n", screen);
            Assert.Contains("Ability_MAX_HEART_VALUE_UP: ▲10 ♥\n", screen);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Inventory_refuses_locked_and_owned_items_short_HIGH_and_short_diamonds()
        {
            EnterNewGame();
            FirstSaleMade();
            Click("Panel_MainControl.Clicked_Global_Inventory");
            Window_Global_Inventory_CEOItem ceo = Host.Find<Window_Global_Inventory_CEOItem>();
            long diamond = Data.Get_Diamond_UIValue();

            // Short of HIGH: CEO item 00 (500 HIGH) is not bought.
            OnOffManager.Apply_Value_HIGH(-400, eSpecialPayType.None);
            ShowInventoryPage(2);
            Click("Window_Global_Inventory_CEOItem.OnSelectCategory_1_Document");
            Click("Window_Global_Inventory_CEOItem.OnItem_Press_CEO", "m_Items[0]");
            Click("Window_Global_Inventory_CEOItem.OnClick_CEOItem_Buy");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH);
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_CEOItems_Value[0]);
            // A refused purchase leaves the balance at 100, untouched.
            Assert.Equal(100, Data.Get_HIGH_UIValue());

            // Bought once, never charged again: the buy button is gone.
            OnOffManager.Apply_Value_HIGH(900, eSpecialPayType.None);
            Click("Window_Global_Inventory_CEOItem.OnClick_CEOItem_Buy");
            Assert.Contains("not on screen", Host.Click("Window_Global_Inventory_CEOItem.OnClick_CEOItem_Buy"));
            Assert.Equal(eHaveStatus.Have, Data.m_vS_CEOItems_Value[0]);
            // Only one 500 was taken: 1,000 − 500.
            Assert.Equal(500, Data.Get_HIGH_UIValue());

            // The next Document item (CEO item 05) opens at rank 7: too far for unlock-now, and a locked item is not sold.
            Click("Window_Global_Inventory_CEOItem.OnItem_Press_CEO", "m_Items[1]");
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_CEOItems_Value[5]);
            // Neither unlock-now nor buy is offered for an item this far above the rank.
            Assert.False(ceo.m_Unlock_Now_Btn.activeSelf);
            Assert.False(ceo.m_Buy_Btn.activeSelf);
            Assert.Contains("not on screen", Host.Click("Window_Global_Inventory_CEOItem.OnClick_CEOItem_Buy"));
            Assert.Equal(500, Data.Get_HIGH_UIValue());

            // CEO item 01 opens at rank 2, in reach of unlock-now (11 diamonds), but 10 diamonds are not enough.
            OnOffManager.Apply_Value_Diamond(-(diamond - 10), eSpecialPayType.None);
            Click("Window_Global_Inventory_CEOItem.OnSelectCategory_2_Computer");
            // The first entry of the Computer category is CEO item 01.
            Click("Window_Global_Inventory_CEOItem.OnItem_Press_CEO", "m_Items[0]");
            Assert.True(ceo.m_Unlock_Now_Btn.activeSelf);
            Click("Window_Global_Inventory_CEOItem.OnClick_CEOItem_Unlock_Now");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            // The refused unlock keeps item 01 locked and the diamonds at 10.
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_CEOItems_Value[1]);
            Assert.Equal(10, Data.Get_Diamond_UIValue());
            Assert.Empty(Debug.Exceptions);
        }
    }
}
