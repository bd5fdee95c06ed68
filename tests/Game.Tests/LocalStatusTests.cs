using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The region window: market entry paid in HIGH, the branch (staff and upgrades) and the
    /// region's products. The player focuses a region on the map first; USA (255) is the starting region.</summary>
    public class LocalStatusTests : GameTestBase
    {
        static Window_Local_Status RegionWindow { get { return Host.Find<Window_Local_Status>(); } }
        static GameLogicData_LoadSave_Part___Region Usa { get { return Data.m_lstRegions[USA]; } }

        // A new game past its tour and its first harvest and sale, so focusing a region shows no "go to the dispensary first" box.
        void World()
        {
            LoadWorldAfterTour();
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            Data.m_S_WD_WEED_Harvest_Cnt_Acc = 1;
            // The goal box of a new game comes up once the clock runs.
            EnginePlayer.RunSeconds(1f);
            AnswerGameStartBox(0.5f);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
        }

        // A tap on the region on the map, then the main panel's region button.
        void OpenRegion(int region)
        {
            Run("tap region " + region);
            ClickAndSettle("Panel_MainControl.Clicked_Local_Region");
            Assert.True(RegionWindow.gameObject.activeInHierarchy);
        }

        // The market of USA opened by the player (1000 HIGH), with the window on the given tab.
        void OpenMarket(string tab)
        {
            World();
            OnOffManager.Apply_Value_HIGH(1000, eSpecialPayType.None);
            OpenRegion(USA);
            ClickAndSettle("Window_Local_Status_Information.OnSummary_MarketAdvance");
            Assert.True(Usa.IsLocalStart());
            if (tab == "OnClick_Tab2")
            {
                // The branch tab opens once the region has a product: its first one developed.
                ClickAndSettle("Window_Local_Status.OnClick_Tab3");
                Click("Window_Local_Status_Product.OnItem_Press_Product");
                ClickAndSettle("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine");
            }
            ClickAndSettle("Window_Local_Status." + tab);
        }

        void AssertBox(eUIMessageBox_Y_TypeValue type)
        {
            AssertMessageBox(eUIMessageBox_Y.OK, type);
            OnOffManager.SetOff_Current_Y_MessageBox();
        }

        // The region button opens the window of the focused region only; its tabs and help work; market entry
        // takes what HIGH the player has as an instalment (saved), and once the rest is paid the market opens: branch,
        // staff, the map flag, the news, and all of it is there after a restart.
        [Fact]
        public void Market_entry_is_paid_in_instalments_then_opens_the_market_with_flag_news_and_save()
        {
            World();
            Assert.Contains("not on screen", Host.Click("Panel_MainControl.Clicked_Local_Region"));
            Assert.False(RegionWindow.gameObject.activeInHierarchy);

            OpenRegion(USA);
            Assert.Equal("USA", LabelText(RegionWindow.m_RegionBranchName));
            // Before the market opens its branch and product tabs are locked.
            Assert.Contains("locked", Host.Click("Window_Local_Status.OnClick_Tab2"));
            Assert.Contains("locked", Host.Click("Window_Local_Status.OnClick_Tab3"));
            ClickAndSettle("Window_Local_Status.OnClick_Tab1");
            Assert.True(RegionWindow.m_Content_Information.activeSelf);
            ClickAndSettle("Window_Local_Status.OnClick_HELP");
            Assert.Equal(eUIMessageBox_Y.HELP_LOCAL_1INFO, OnOffManager.m_CurrentMessageBox_Y);
            OnOffManager.SetOff_Current_Y_MessageBox();

            // 500 HIGH of the 1000 needed: all of it goes in, the market stays closed.
            long cost = GameConstData.dul.m_Const_lstRegions[USA].GetLocalBuildUpgrade_Cost(0, (byte)Data.m_S_Rank);
            Assert.Equal(500, Data.Get_HIGH_UIValue());
            Assert.True(cost > 500);
            ClickAndSettle("Window_Local_Status_Information.OnSummary_MarketAdvance");
            Assert.Equal(0, Data.Get_HIGH_UIValue());
            Assert.Equal(500, Usa.m_LocalStaff);
            Assert.False(Usa.IsLocalStart());
            Window_Local_Status_Information info = Host.Find<Window_Local_Status_Information>();
            Assert.Equal(string.Format("{0:n0} HIGH", cost - 500), LabelText(info.m_MarketAdvance_Label_Value));

            OnOffManager.Apply_Value_HIGH(cost - 500 + 100, eSpecialPayType.None);
            ClickAndSettle("Window_Local_Status_Information.OnSummary_MarketAdvance");
            Assert.Equal(100, Data.Get_HIGH_UIValue());
            Assert.True(Usa.IsLocalStart());
            Assert.DoesNotContain("MarketAdvance_Label_Value", Host.Screen());     // the cost went with the entry button
            Assert.Equal(1, Usa.m_LocalBranchLv);
            Assert.Equal(5, Usa.Get_Department_WO_People_UIValue());
            GameObject[] flags = (GameObject[])typeof(SpotManager).GetField("m_vFlag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Host.Find<SpotManager>());
            Assert.True(flags[USA].activeSelf);
            // The news ticker takes the market news off the queue and shows it.
            Panel_News news = Host.Find<Panel_News>();
            Assert.Equal(Localization.instance.Get("News_MarketAdvance"), LabelText(news.m_News_Label));
            Assert.Equal("USA", LabelText(news.m_News_Region_Label));
            Assert.Equal("USA " + UI_Common_String.WHERE_THE_BRANCH, LabelText(RegionWindow.m_RegionBranchName));
            System.DateTime today = Data.m_CurrentGameTime;
            Assert.Contains(string.Format("MARKET OPEN DATE : {0}-{1}-{2}", today.Year, today.Month, today.Day), LabelText(info.m_Legalized_Date_Label));
            ClickAndSettle("Window_Local_Status.OnClick_Tab3");
            Assert.True(RegionWindow.m_Content_Product.activeSelf);
            Assert.False(RegionWindow.m_Content_Information.activeSelf);

            ClickAndSettle("Window_Local_Status.OnClick_CLOSE");
            Assert.False(RegionWindow.gameObject.activeInHierarchy);
            Assert.False(OnOffManager.IsVisible_Window());

            // Saved by the click: a restart finds the market open.
            Relaunch();
            World();
            Assert.True(Usa.IsLocalStart());
            Assert.Equal(500, Usa.m_LocalStaff);
            Assert.Equal(100, Data.Get_HIGH_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // Without HIGH the entry shows the insufficient box and takes nothing; a region where weed is already legal opens
        // for free.
        [Fact]
        public void Market_entry_without_HIGH_takes_nothing_and_a_legal_region_opens_for_free()
        {
            World();
            OnOffManager.Apply_Value_HIGH(-Data.Get_HIGH_UIValue(), eSpecialPayType.None);
            OpenRegion(USA);
            ClickAndSettle("Window_Local_Status_Information.OnSummary_MarketAdvance");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH);
            Assert.Equal(0, Usa.m_LocalStaff);
            Assert.False(Usa.IsLocalStart());
            Assert.Equal(0, Data.Get_HIGH_UIValue());
            ClickAndSettle("Window_Local_Status.OnClick_CLOSE");

            // A legal region whose entry button shows (its rank and previous seed reached).
            Data.m_S_Rank = 50;
            int legal = 0;
            for (int id = 1; id < 256 && legal == 0; id++)
            {
                if (!Data.m_lstRegions[id].IsUseRegion() || !RegionDataSingleton.IsAlreadyLegalizeWeed_From_RegionID(id)) continue;
                OpenRegion(id);
                if (Host.Find<Window_Local_Status_Information>().m_MarketAdvance.activeInHierarchy) legal = id;
                else ClickAndSettle("Window_Local_Status.OnClick_CLOSE");
            }
            Assert.NotEqual(0, legal);
            ClickAndSettle("Window_Local_Status_Information.OnSummary_MarketAdvance");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.True(Data.m_lstRegions[legal].IsLocalStart());
            Assert.Equal(0, Data.Get_HIGH_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        long HireCost(long perPerson, int persons)
        {
            long total = perPerson * persons;
            long discount = (long)(total * GameConstData.dul.m_Const_Calculate_Total[0].m_wWorkmanship_Per);
            return total - (discount > total ? total : discount);
        }

        // The sub tabs switch pages; hiring adds five for money (less the discount) and a heart, up to the
        // level's maximum, where its button locks; firing takes five (or what is left) for a heart.
        [Fact]
        public void Hiring_and_firing_staff_costs_money_and_hearts_within_the_branch_level_maximum()
        {
            OpenMarket("OnClick_Tab2");
            Window_Local_Status_Branch branch = Host.Find<Window_Local_Status_Branch>();
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab1");
            Assert.True(branch.m_SubTab_Info_Content.activeSelf);
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab3");
            Assert.True(branch.m_SubTab_L_Content.activeSelf);
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab4");
            Assert.True(branch.m_SubTab_SeedHunter_Content.activeSelf);
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab2");
            Assert.True(branch.m_SubTab_WM_Content.activeSelf);
            Assert.False(branch.m_SubTab_Info_Content.activeSelf);

            GameConstData_Region rc = GameConstData.dul.m_Const_lstRegions[USA];
            Assert.Equal(10u, rc.Get_Const_WO_MAX_Person(1));
            long money = Data.Get_Money_UIValue();
            long hearts = Data.Get_Heart_UIValue();
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_WO_Add");
            Assert.Equal(10, Usa.Get_Department_WO_People_UIValue());
            Assert.Equal(money - HireCost(Usa.Get_WO_HireMoney(), 5), Data.Get_Money_UIValue());
            Assert.Equal(hearts - 1, Data.Get_Heart_UIValue());
            Assert.Equal("10/10", LabelText(branch.m_Branch_FactoryWorker_Persons_Label));

            // At the maximum (workers 10 of 10, marketers 5 of 5) the hire buttons are locked.
            money = Data.Get_Money_UIValue();
            Assert.Contains("locked", Host.Click("Window_Local_Status_Branch.OnItem_Click_WO_Add"));
            Assert.Contains("locked", Host.Click("Window_Local_Status_Branch.OnItem_Click_MA_Add"));
            Assert.Equal(10, Usa.Get_Department_WO_People_UIValue());
            Assert.Equal(5, Usa.Get_Department_MA_People_UIValue());
            Assert.Equal(money, Data.Get_Money_UIValue());
            Assert.Equal(hearts - 1, Data.Get_Heart_UIValue());

            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_MA_Remove");
            Assert.Equal(0, Usa.Get_Department_MA_People_UIValue());
            Assert.Equal(hearts - 2, Data.Get_Heart_UIValue());
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_MA_Add");
            Assert.Equal(5, Usa.Get_Department_MA_People_UIValue());
            Assert.Equal(money - HireCost(Usa.Get_MA_HireMoney(), 5), Data.Get_Money_UIValue());

            // Lobbyists: five at level 1, as the market opened with; a fire takes all five and a hire brings five back.
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab3");
            Assert.Equal("5/5", LabelText(branch.m_Branch_Lobbyist_Persons_Label));
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_LO_Remove");
            Assert.Equal(0, Usa.Get_Department_LO_People_UIValue());
            money = Data.Get_Money_UIValue();
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_LO_Add");
            Assert.Equal(5, Usa.Get_Department_LO_People_UIValue());
            Assert.Equal(money - HireCost(Usa.Get_LO_HireMoney(), 5), Data.Get_Money_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // Without money a hire shows the money box, without hearts a hire or a fire shows the heart box: nothing changes.
        [Fact]
        public void Hiring_without_money_or_hearts_and_firing_without_hearts_change_nothing()
        {
            OpenMarket("OnClick_Tab2");
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab2");
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_WO_Remove");
            Assert.Equal(0, Usa.Get_Department_WO_People_UIValue());

            long money = Data.Get_Money_UIValue();
            OnOffManager.Apply_Value_Money(-(money - 10), eSpecialPayType.None);
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_WO_Add");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
            Assert.Equal(0, Usa.Get_Department_WO_People_UIValue());
            Assert.Equal(10, Data.Get_Money_UIValue());

            OnOffManager.Apply_Value_Money(money, eSpecialPayType.None);
            OnOffManager.Apply_Value_Heart(-Data.Get_Heart_UIValue());
            Assert.Equal(0, Data.Get_Heart_UIValue());
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_WO_Add");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(0, Usa.Get_Department_WO_People_UIValue());
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_MA_Remove");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(5, Usa.Get_Department_MA_People_UIValue());
            Assert.Equal(money + 10, Data.Get_Money_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // Upgrade: the HIGH is paid before the roll; a failed roll keeps the level, counts the failure (3 points
        // more next time) and is saved; enough failures make the roll certain, and level 2 raises the staff maximum.
        // Without the HIGH the upgrade shows the box and charges nothing.
        [Fact]
        public void A_branch_upgrade_pays_before_its_roll_counts_failures_toward_success_and_needs_the_HIGH()
        {
            OpenMarket("OnClick_Tab2");
            Window_Local_Status_Branch branch = Host.Find<Window_Local_Status_Branch>();
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab1");
            long cost = GameConstData.dul.m_Const_lstRegions[USA].GetLocalBuildUpgrade_Cost(1, (byte)Data.m_S_Rank);
            Assert.Equal(eGameCostType.HIGH, GameConstData.dul.m_Const_lstRegions[USA].LV_1_Cost_Type[1]);

            OnOffManager.Apply_Value_HIGH(cost - 1 - Data.Get_HIGH_UIValue(), eSpecialPayType.None);
            long high = Data.Get_HIGH_UIValue();
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_Branch_Upgrade");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH);
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(0, Usa.m_LocalBranchLv_Lv2_Fail);

            // A success chance under 2 %: the seeded roll fails.
            OnOffManager.Apply_Value_HIGH(3 * cost, eSpecialPayType.None);
            high = Data.Get_HIGH_UIValue();
            UnityEngine.Random.InitState(7);
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_Branch_Upgrade");
            Assert.Equal(high - cost, Data.Get_HIGH_UIValue());
            Assert.Equal(1, Usa.m_LocalBranchLv);
            Assert.Equal(1, Usa.m_LocalBranchLv_Lv2_Fail);
            Assert.True(branch.m_SImple_Fail.activeSelf);

            // 33 failures add 99 points: the next roll cannot fail.
            Usa.m_LocalBranchLv_Lv2_Fail = 33;
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_Branch_Upgrade");
            Assert.Equal(high - 2 * cost, Data.Get_HIGH_UIValue());
            Assert.Equal(2, Usa.m_LocalBranchLv);
            Assert.True(branch.m_SImple_Success.activeSelf);
            Assert.Equal("LV.2", LabelText(branch.m_Branch_Lv));

            // Level 2 allows 20 workers: a hire goes past the old maximum of 10.
            ClickAndSettle("Window_Local_Status_Branch.OnClick_BranchSubTab2");
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_WO_Add");
            ClickAndSettle("Window_Local_Status_Branch.OnItem_Click_WO_Add");
            Assert.Equal(15, Usa.Get_Department_WO_People_UIValue());

            Relaunch();
            World();
            Assert.Equal(2, Usa.m_LocalBranchLv);
            Assert.Empty(Debug.Exceptions);
        }

        void Press(Window_Local_Status_Product products, int slot)
        {
            GameObject item = products.m_ItemContainer.transform.Find(string.Format("Products Item {0:D2}", slot)).gameObject;
            Assert.True(item.activeSelf);
            products.gameObject.SendMessage("OnItem_Press_Product", item);
            EnginePlayer.RunFrame();
        }

        // Developing a region's product pays its price and opens its production line (saved); another line costs
        // a tenth. A locked product is unlocked at once for diamonds. Short of money or diamonds, nothing is paid.
        [Fact]
        public void Local_products_are_developed_for_their_price_lines_added_for_a_tenth_and_locked_ones_unlocked_for_diamonds()
        {
            OpenMarket("OnClick_Tab3");
            Window_Local_Status_Product products = Host.Find<Window_Local_Status_Product>();
            Assert.False(products.m_ItemContainer.transform.Find("Products Item 03").gameObject.activeSelf);
            GameConstData_Region rc = GameConstData.dul.m_Const_lstRegions[USA];
            int p0 = rc.localSeedStoreList[0];
            GameConstData_Product c0 = GameConstData.dul.m_Const_lstProducts[p0];
            Assert.Equal(eGameCostType.Money, c0.LockCostType);

            Press(products, 0);
            Assert.Equal(Localization.instance.Get("Product_" + p0), LabelText(products.m_Text_Label));
            long money = Data.Get_Money_UIValue();
            OnOffManager.Apply_Value_Money(-(money - c0.LockCost + 1), eSpecialPayType.None);
            ClickAndSettle("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
            Assert.Equal(c0.LockCost - 1, Data.Get_Money_UIValue());
            Assert.True(1 > (int)Data.m_vS_Product_Value[p0]);

            OnOffManager.Apply_Value_Money(money - c0.LockCost + 1, eSpecialPayType.None);
            ClickAndSettle("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine");
            Assert.Equal(money - c0.LockCost, Data.Get_Money_UIValue());
            Assert.Equal(eHaveStatus.Have, Data.m_vS_Product_Value[p0]);
            Assert.Equal(eHaveStatus.Have, Usa.GameLogic_yRegion_LocalPlayerHaveProduct[0]);
            Assert.StartsWith("1 / ", LabelText(products.m_Title_Label));
            Assert.True(HasNewsOf(eHardCodedNews.News_Develop_Product, p0));

            // Developed here, it offers no line to add; where its line is missing (developed elsewhere), one costs a tenth.
            Assert.Contains("not on screen", Host.Click("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine"));
            Usa.GameLogic_yRegion_LocalPlayerHaveProduct[0] = eHaveStatus.NotHave;
            Press(products, 0);
            ClickAndSettle("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine");
            Assert.Equal(money - c0.LockCost - (long)(c0.LockCost * 0.1), Data.Get_Money_UIValue());

            // The region's third product needs rank 46: locked, unlocked now for its diamond price.
            int p2 = rc.localSeedStoreList[2];
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_Product_Value[p2]);
            long price = GameConstData.dul.m_Const_lstProducts[p2].Price;
            Press(products, 2);
            long diamonds = Data.Get_Diamond_UIValue();
            OnOffManager.Apply_Value_Diamond(-(diamonds - price + 1), eSpecialPayType.None);
            ClickAndSettle("Window_Local_Status_Product.OnClick_Product_Unlock_Now");
            AssertBox(eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_Product_Value[p2]);
            Assert.Equal(price - 1, Data.Get_Diamond_UIValue());

            OnOffManager.Apply_Value_Diamond(1, eSpecialPayType.None);
            ClickAndSettle("Window_Local_Status_Product.OnClick_Product_Unlock_Now");
            Assert.Equal(0, Data.Get_Diamond_UIValue());
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_Product_Value[p2]);
            Assert.Contains("not on screen", Host.Click("Window_Local_Status_Product.OnClick_Product_Unlock_Now"));
            Assert.Equal(0, Data.Get_Diamond_UIValue());

            Relaunch();
            World();
            Assert.Equal(eHaveStatus.Have, Data.m_vS_Product_Value[p0]);
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_Product_Value[p2]);
            Assert.Empty(Debug.Exceptions);
        }

        bool HasNewsOf(eHardCodedNews news, int product)
        {
            return Data.IsExist_News((ushort)news, 0, (short)product);
        }
    }
}
