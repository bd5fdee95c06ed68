using System;
using System.Collections.Generic;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The lobby of the room: clients come to the door, are seated, try a sample from the
    /// showcase and buy; the sales record, the client list and its kick; friendship gifts; the Seed Hunter of a
    /// region; gem craft. Everything runs in the world scene from the player's buttons.</summary>
    public class LobbyTests : GameTestBase
    {
        static Window_Room_Lobby Lobby { get { return Host.Find<Window_Room_Lobby>(); } }
        readonly List<eUIMessageBox_Y> m_BoxesSeen = new List<eUIMessageBox_Y>();

        // Clients, samples and leaving are rolled: one fixed seed gives the same visits each run.
        public LobbyTests() : base(randomSeed: 19) { }

        void EnterLobby()
        {
            EnterNewGame();
            Click("Panel_MainControl.Clicked_Room");
            EnginePlayer.RunFrame();
            Assert.True(Lobby.gameObject.activeInHierarchy);
        }

        // What a harvest leaves (Do_Cultivation_Cut): one product of seed 0 in the showcase; clients only come once
        // something was harvested.
        void StockShowcase(int grams, int shelfLifeSec)
        {
            Data.m_S_WD_WEED_Harvest_Cnt_Acc = 1;
            Data.Add_WD_Showcase_Product(0, 0, 0f, 0, shelfLifeSec, 20f, 5f, eGameClientPreference_Flavor.Unknown, grams, 10,
                eGameWeed_SaleType.None, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
        }

        bool FreeChair()
        {
            for (int i = 0; i < 6; i++)
                if (0 <= Data.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[i] && 0 > Data.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[i]) return true;
            return false;
        }

        // Runs the lobby a second at a time until `done`: every box that comes up is read and closed with OK, every
        // client at the door is seated while a chair is free.
        bool PlayUntil(Func<bool> done, int seconds)
        {
            for (int s = 0; s < seconds; s++)
            {
                if (done()) return true;
                if (OnOffManager.IsVisible_Y_MessageBox())
                {
                    m_BoxesSeen.Add(OnOffManager.m_CurrentMessageBox_Y);
                    Click("Y_Window_Logic.OnClick_OK");
                }
                for (int d = 0; d < Data.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM; d++)
                    if (0 <= Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[d] && FreeChair() && !OnOffManager.IsVisible_Y_MessageBox())
                        Click("Window_Room_Lobby_OnClick.OnClick_Door_Visitor_" + (d + 1));
                EnginePlayer.RunSeconds(1f);
            }
            return done();
        }

        int WaitAtDoor(int slot)
        {
            Assert.True(PlayUntil(() => 0 <= Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[slot], 180), "no client came to door slot " + slot);
            return Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[slot];
        }

        // A client knocks, the player lets them in; they try a gram as a sample, then buy with a tip;
        // the HIGH goes to the company, the counters and the friendship rise and the sales record shows the sale.
        [Fact]
        public void A_client_let_in_from_the_door_samples_then_buys_and_the_sale_is_recorded()
        {
            EnterLobby();
            StockShowcase(50, 100000);
            long high = Data.Get_HIGH_UIValue();

            int c = WaitAtDoor(0);
            Assert.Equal(eUIMessageBox_Y.New_Client_In_Door, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(eGameClient_PositionType.Entrance, Data.m_S_WD_Client_PositionType[c]);
            Click("Y_Window_Logic.OnClick_OK");

            Click("Window_Room_Lobby_OnClick.OnClick_Door_Visitor_1");
            Assert.Equal(c, Data.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[0]);
            Assert.Equal(eGameClient_PositionType.Chair_00, Data.m_S_WD_Client_PositionType[c]);
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[0]);
            Assert.Equal(1, Data.m_S_WD_TotalClient_VisitNum_Acc);
            // A client never met before introduces themself; OK marks them known.
            Assert.Equal(eUIMessageBox_Y.New_Client, OnOffManager.m_CurrentMessageBox_Y);
            Click("Y_Window_Logic.OnClick_OK");
            Assert.Equal(eNewNotify.Confirm, Data.m_vS_WD_Client_NewNotify[c]);

            Assert.True(PlayUntil(() => 0 < Data.m_S_WD_SELL_WEED_Cnt_Acc, 120), "the seated client never bought");
            // The sale's amount floats over the chair, then fades out.
            Assert.Contains("vChair_Client_HIGH_Label_00: ", Host.Screen());
            EnginePlayer.RunSeconds(2f);

            long paid = Data.m_VS_WD_Lastest_Sell_Weed___Payment[0];
            int bought = Data.m_VS_WD_Lastest_Sell_Weed___Weight[0];
            Assert.True(0 < paid);
            Assert.Equal(high + paid, Data.Get_HIGH_UIValue());
            Assert.Equal(paid, Data.m_S_WD_HIGH_Acc);
            Assert.Equal(paid, Data.m_vS_WD_Client_TotalSales_Acc[c]);
            Assert.Equal(bought, Data.m_vS_WD_Client_TotalWeight_Acc[c]);
            Assert.Equal(1, Data.m_vS_WD_Client_BuyProductCnt_Acc[c]);
            Assert.Equal(1, Data.m_vS_WD_Client_GetSampleProductCnt_Acc[c]);
            Assert.Equal(1L, Data.m_vS_WD_Client_FriendShipExp_Current[c]);
            Assert.Equal(1, Data.m_S_WD_WEEDSELL_FOR_RANK);
            // The sample before it: one gram, nothing paid. Both came out of the showcase.
            Assert.Equal(0, Data.m_VS_WD_Lastest_Sell_Weed___Payment[1]);
            Assert.Equal(1, Data.m_VS_WD_Lastest_Sell_Weed___Weight[1]);
            Assert.Equal(c, Data.m_vS_WD_Lastest_Sell_Weed___ClientID[0]);
            Assert.Equal(50 - 1 - bought, Data.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[0]);

            string screen = Host.Screen();
            Assert.Contains("HIGH_Label: " + (high + paid).ToString("n0"), screen);
            Assert.DoesNotContain("vChair_Client_HIGH_Label_00: ", screen);

            Click("Window_Room_Lobby_OnClick.OnClick_Sales_Record");
            Assert.Equal(eUIWindowType_X.Recently_Sell_Info_Detail, OnOffManager.m_CurrentWindowType_X);
            screen = Host.Screen();
            Assert.Contains("[X_Window_Recently_Sell_Info_Detail]", screen);
            Assert.Contains(paid.ToString("n0") + " / HIGH", screen);
            Assert.Contains(bought + " / GRAM", screen);
            Assert.Empty(Debug.Exceptions);
        }

        // The door and the chairs: nobody is let in without a free chair (the box says so and the client
        // waits), and the sales record opens only once something was sold. (A chair place above the rank stays
        // locked: RoomInventoryTests' chair test.)
        [Fact]
        public void The_door_keeps_clients_out_without_a_free_chair_and_an_empty_record_does_not_open()
        {
            EnterLobby();

            Click("Window_Room_Lobby_OnClick.OnClick_Sales_Record");
            Assert.False(OnOffManager.IsVisible_X_Window());

            // Two clients at the two door slots while the one chair is free; the first takes the chair.
            StockShowcase(50, 100000);
            int first = WaitAtDoor(0);
            int second = -1;
            for (int s = 0; s < 180 && second < 0; s++)
            {
                CloseAnyMessageBox();
                EnginePlayer.RunSeconds(1f);
                second = Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[1];
            }
            Assert.True(0 <= second, "no second client came while the chair was free");
            CloseAnyMessageBox();
            Assert.Equal(first, Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[0]);
            Click("Window_Room_Lobby_OnClick.OnClick_Door_Visitor_1");
            Assert.Equal(first, Data.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[0]);
            CloseAnyMessageBox();

            Click("Window_Room_Lobby_OnClick.OnClick_Door_Visitor_2");
            Assert.Equal(eUIMessageBox_Y.OK, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(second, Data.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[1]);
            Assert.Equal(eGameClient_PositionType.Entrance, Data.m_S_WD_Client_PositionType[second]);
            Assert.Equal(1, Data.m_S_WD_TotalClient_VisitNum_Acc);
            Click("Y_Window_Logic.OnClick_OK");

            // An empty door slot shows no one to let in.
            Assert.Contains("not on screen", Host.Click("Window_Room_Lobby_OnClick.OnClick_Door_Visitor_3"));
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Empty(Debug.Exceptions);
        }

        // Friendship: a known client whose friendship is full gives the gift of their level when let in;
        // OK takes it, raises the level, empties the friendship and saves.
        [Fact]
        public void A_known_client_with_full_friendship_brings_the_gift_of_their_level()
        {
            EnterLobby();
            StockShowcase(50, 100000);
            long full = (long)GameConstData.dul.m_Const_lstRank[0].Bonus_BaseUnlock_Room_Exact;
            Assert.True(0 < full);
            for (int i = 0; i < 58; i++)
            {
                Data.m_vS_WD_Client_NewNotify[i] = eNewNotify.Confirm;
                Data.m_vS_WD_Client_FriendShipExp_Current[i] = full;
            }
            int c = WaitAtDoor(0);
            CloseAnyMessageBox();
            eGameClientGiftType gift = GameConstData.dul.m_Const_lstClients[c].GetGiftType(0);
            int giftID = GameConstData.dul.m_Const_lstClients[c].GetGiftID(0);
            int tickets = Data.m_S_Ticket_Zoltar;
            long diamonds = Data.Get_Diamond_UIValue();
            string save = MainSaveFile;
            if (File.Exists(save)) File.Delete(save);

            Click("Window_Room_Lobby_OnClick.OnClick_Door_Visitor_1");
            Assert.Equal(eUIMessageBox_Y.Client_Friendship_Prize, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(c, Data.m_Current_LevelUP_ClientID);
            Click("Y_Window_Logic.OnClick_OK");

            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal(1, Data.m_vS_WD_Client_FriendShipLv_0_19[c]);
            Assert.Equal(0L, Data.m_vS_WD_Client_FriendShipExp_Current[c]);
            switch (gift)
            {
                case eGameClientGiftType.Ticket: Assert.Equal(tickets + 1, Data.m_S_Ticket_Zoltar); break;
                case eGameClientGiftType.Diamond: Assert.Equal(diamonds + giftID, Data.Get_Diamond_UIValue()); break;
                case eGameClientGiftType.Seed_0: Assert.True(eHaveStatus.Have <= Data.m_vS_WD_SEED_Value[giftID]); break;
                default: Assert.Fail("client " + c + " gives " + gift + ": extend the test"); break;
            }
            Assert.True(File.Exists(save), "the gift was not saved");
            Assert.Empty(Debug.Exceptions);
        }

        // The client list: it opens on the latest client; Kick sends a seated client away with a tenth of
        // their friendship (at least one point), counts the kick and keeps them away three visit intervals.
        [Fact]
        public void The_client_list_kicks_a_seated_client_out_for_a_tenth_of_their_friendship()
        {
            EnterLobby();
            StockShowcase(50, 100000);
            int c = WaitAtDoor(0);
            Assert.True(PlayUntil(() => c == Data.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[0] && !OnOffManager.IsVisible_Y_MessageBox(), 5));
            Data.m_vS_WD_Client_FriendShipExp_Current[c] = 57;

            Click("Window_Room_Lobby_OnClick.OnClick_View_ClientList");
            Assert.Equal(eUIWindowType_X.Room_Inventory, OnOffManager.m_CurrentWindowType_X);
            Assert.Equal(eGameRoom_Operation.Client, Data.m_Room_Operation_Type);
            X_Window_Room_Inventory_Common_Client_Info info = Host.Find<X_Window_Room_Inventory_Common_Client_Info>();
            Assert.True(info.m_Info_Kick.activeInHierarchy);
            Assert.Contains("Info_FriendShip_Value_Label: 57/", Host.Screen());
            string disease = string.Format("Client_Disease_{0:D2}", (int)GameConstData.dul.m_Const_lstClients[c].m_eUsePurposeType);
            Assert.EndsWith("\n" + Localization.instance.Get(disease), info.m_Info_Desc_Label.GetComponent<UILabel>().text);

            Click("X_Window_Room_Inventory_Common_Client_Info.OnClick_Client_Kick");
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___SIT_CHAIR_ClientID[0]);
            Assert.Equal(eGameClient_PositionType.None, Data.m_S_WD_Client_PositionType[c]);
            Assert.Equal(52L, Data.m_vS_WD_Client_FriendShipExp_Current[c]);
            Assert.Equal(1, Data.m_vS_WD_Client_Kicked_Cnt_Acc[c]);
            Assert.Equal(GameConstData.dul.m_Const_lstClients[c].m_nSpeed * 3, Data.m_vS_WD_Cilent_TimeLeftSec[c]);
            Assert.False(OnOffManager.IsVisible_X_Window());
            Assert.Empty(Debug.Exceptions);
        }

        // The UFO: five ranks past its still locked client's unlock rank the UFO lands at the minute's check;
        // tapping it introduces that client in the new-client box.
        [Fact]
        public void The_UFO_lands_at_the_minute_check_and_tapping_it_introduces_its_client()
        {
            EnterLobby();
            Data.m_S_Rank = (uint)GameConstData.dul.m_Const_lstClients[1].m_bActiveClient + 5;
            Data.m_S_WD_UFO_CheckTimeSec = 59;
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_WD_Client_Value[1]);
            Assert.True(PlayUntil(() => Lobby.m_UFO_1_Btn.activeSelf, 2), "no UFO landed");

            Click("Window_Room_Lobby_OnClick.OnClick_UFO");
            Assert.Equal(eUIMessageBox_Y.New_Client, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(1, Data.m_Current_New_ClientID);
            Assert.Equal(-1, Data.m_Current_Selected_UFO_ClientID);
            Assert.Empty(Debug.Exceptions);
        }

        // Shelf life: a product past its shelf life is tried but never bought, and the lobby tells the
        // player that the showcase holds only expired products.
        [Fact]
        public void An_expired_product_is_never_sold_and_the_player_is_told()
        {
            EnterLobby();
            StockShowcase(50, 0);
            long high = Data.Get_HIGH_UIValue();
            int c = WaitAtDoor(0);
            PlayUntil(() => false, 90);

            Assert.True(1 <= Data.m_vS_WD_Client_GetSampleProductCnt_Acc[c], "the client never tried the product");
            Assert.Equal(0, Data.m_S_WD_SELL_WEED_Cnt_Acc);
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(0L, Data.m_vS_WD_Client_TotalSales_Acc[c]);
            Assert.Contains(eUIMessageBox_Y.Showcase_Is_Product_Expiration, m_BoxesSeen);
            Assert.Empty(Debug.Exceptions);
        }

        void OpenSafeInventory(string handler)
        {
            EnterLobby();
            Data.m_S_WD_ALLOC___StrongBox_ID = 2;      // the fridge placed: it opens the gem safe
            OpenGrowRoomSafe(handler);
            Assert.Equal(eUIWindowType_X.Room_Inventory, OnOffManager.m_CurrentWindowType_X);
        }

        // A new company holds three of gem 0; Craft asks to pay the price of gem 1, and paying turns the
        // three into one gem 1; with fewer than three, Craft is not shown.
        [Fact]
        public void Three_gems_are_crafted_into_the_next_gem_for_its_price()
        {
            OpenSafeInventory("OnClick_Safe_Gem");
            PressRoomInventoryItem(0);
            Assert.Equal(3, Data.m_vS_WD_JEWEL_HaveNum[0]);
            long price = GameConstData.dul.m_Const_lstProps_Jewel[1].UpgradeCost;
            Assert.True(0 < price);
            long high = Data.Get_HIGH_UIValue();
            // One bonus view at a time: the detailed one shows once its button is pressed, in place of the simple one.
            Assert.DoesNotContain("BuffInfo_Detail_", Host.Screen());
            Click("X_Window_Room_Inventory_Common_Gem_Info.OnClick_Gem_Detail_Info_Open");
            Assert.Contains("BuffInfo_Detail_1_Label", Host.Screen());
            Assert.DoesNotContain("BuffInfo_Simple_", Host.Screen());

            Click("X_Window_Room_Inventory_Common_Gem_Info.OnClick_Gem_Craft");
            Assert.Equal(eUIMessageBox_Y.Gem_Craft_Ready, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(price.ToString("n0"), Host.Find<Y_MessageBox_GemCraftReady>().m_PaymentValue_Label.GetComponent<UILabel>().text);
            Click("Y_MessageBox_GemCraftReady.OnClick_GemCraftReady_Pay");

            Assert.Equal(high - price, Data.Get_HIGH_UIValue());
            Assert.Equal(0, Data.m_vS_WD_JEWEL_HaveNum[0]);
            Assert.Equal(1, Data.m_vS_WD_JEWEL_HaveNum[1]);
            Assert.Equal(eHaveStatus.Have, Data.m_vS_WD_JEWEL_Value[1]);
            Assert.Equal(eUIMessageBox_Y.Gem_Craft_Result, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Contains("[Y_MessageBox_Gem_Craft_Result]", Host.Screen());
            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            Assert.Contains("not on screen", Host.Click("X_Window_Room_Inventory_Common_Gem_Info.OnClick_Gem_Craft"));
            Assert.DoesNotContain("CraftGem_", Host.Screen());
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal(1, Data.m_vS_WD_JEWEL_HaveNum[1]);
            // Only gems 0, 7, 14, ... are sold: gem 2 shows neither a Buy button nor its price.
            PressRoomInventoryItem(2);
            Assert.DoesNotContain("Buy_CostValue_Label", Host.Screen());
            Assert.Empty(Debug.Exceptions);
        }

        // The other ways to pay: short of HIGH, Pay does nothing; Ad-free is for VIP only; an ad gives the gem
        // only when one was ready and watched to the end, and then costs nothing.
        [Fact]
        public void Gem_craft_by_ad_needs_a_watched_ad_and_pay_needs_the_HIGH()
        {
            OpenSafeInventory("OnClick_Safe_Gem");
            PressRoomInventoryItem(0);
            long price = GameConstData.dul.m_Const_lstProps_Jewel[1].UpgradeCost;
            OnOffManager.Apply_Value_HIGH(price - 1 - Data.Get_HIGH_UIValue(), eSpecialPayType.None);
            long high = Data.Get_HIGH_UIValue();
            Click("X_Window_Room_Inventory_Common_Gem_Info.OnClick_Gem_Craft");
            Assert.Equal(eUIMessageBox_Y.Gem_Craft_Ready, OnOffManager.m_CurrentMessageBox_Y);

            Click("Y_MessageBox_GemCraftReady.OnClick_GemCraftReady_Pay");
            Assert.Contains("locked", Host.Click("Y_MessageBox_GemCraftReady.OnClick_GemCraftReady_ADFREE"));
            Click("Y_MessageBox_GemCraftReady.OnClick_GemCraftReady_ViewAd");
            UnityEngine.Advertisements.Advertisement.SetReady();
            Click("Y_MessageBox_GemCraftReady.OnClick_GemCraftReady_ViewAd");
            UnityEngine.Advertisements.Advertisement.FinishShow(UnityEngine.Advertisements.ShowResult.Skipped);
            Assert.Equal(3, Data.m_vS_WD_JEWEL_HaveNum[0]);
            Assert.Equal(0, Data.m_vS_WD_JEWEL_HaveNum[1]);
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(eUIMessageBox_Y.Gem_Craft_Ready, OnOffManager.m_CurrentMessageBox_Y);

            UnityEngine.Advertisements.Advertisement.SetReady();
            Click("Y_MessageBox_GemCraftReady.OnClick_GemCraftReady_ViewAd");
            UnityEngine.Advertisements.Advertisement.FinishShow(UnityEngine.Advertisements.ShowResult.Finished);
            Assert.Equal(0, Data.m_vS_WD_JEWEL_HaveNum[0]);
            Assert.Equal(1, Data.m_vS_WD_JEWEL_HaveNum[1]);
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(eUIMessageBox_Y.Gem_Craft_Result, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Empty(Debug.Exceptions);
        }

        // The Seed Hunter of a region opens only where the company holds the whole market (smoking rate and
        // share at 99.9 % or more); the key costs 500 hearts and gives the region's seed once, saved at once, shown a
        // second later; short of hearts the key is refused.
        [Fact]
        public void The_Seed_Hunter_gives_the_region_seed_for_500_hearts_once_the_market_is_held()
        {
            const int Alaska = 254;
            EnterNewGame();
            // The company has harvested and sold before (else the map sends the player to the dispensary first).
            Data.m_S_WD_WEED_Harvest_Cnt_Acc = 1;
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            OnOffManager.Apply_Value_HIGH(2000, eSpecialPayType.None);
            Run("tap region " + Alaska);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Click("Panel_MainControl.Clicked_Local_Region");
            EnginePlayer.RunSeconds(0.5f);
            Click("Window_Local_Status_Information.OnSummary_MarketAdvance");
            EnginePlayer.RunSeconds(0.5f);
            GameLogicData_LoadSave_Part___Region region = Data.m_lstRegions[Alaska];
            Assert.True(region.IsLocalStart());
            int seed = GameConstData.dul.m_Const_lstRegions[Alaska].m_Seed_Index;
            Assert.True(eHaveStatus.Have > Data.m_vS_WD_SEED_Value[seed], "the region's seed is owned from the start");
            int haveNum = Data.m_vS_WD_SEED_HaveNum[seed];
            Window_Local_Status_Branch branch = Host.Find<Window_Local_Status_Branch>();

            // The branch tab opens once the region has a product: its first one developed.
            Click("Window_Local_Status.OnClick_Tab3");
            Click("Window_Local_Status_Product.OnItem_Press_Product");
            Click("Window_Local_Status_Product.OnItem_Click_DevelopeOrAddProductLine");
            Click("Window_Local_Status.OnClick_Tab2");
            Click("Window_Local_Status_Branch.OnClick_BranchSubTab4");
            Assert.True(branch.m_SubTab_SeedHunter_Content.activeInHierarchy);
            Assert.False(branch.m_Seed_Hunter_Locked_Seed_Key_Open_Btn.activeInHierarchy);
            Assert.True(branch.m_Seed_Hunter_NEED_Condition.activeInHierarchy);
            Assert.DoesNotContain("Unlock_Cost_Heart", Host.Screen());

            // Years of trade later: everybody smokes, and only our products.
            region.GameLogic_lfRegion_LocalSmokingRate = 100.0;
            region.GameLogic_lRegion_MyCompany_MarketValue = 50000000000000L;
            region.AddSub_Department_WO_People(1000000);
            Click("Window_Local_Status_Branch.OnClick_BranchSubTab4");
            Assert.True(branch.m_Seed_Hunter_Locked_Seed_Key_Open_Btn.activeInHierarchy);

            OnOffManager.Apply_Value_Heart(499 - Data.Get_Heart_UIValue());
            Click("Window_Local_Status_Branch.OnClick_SeedOpen");
            Assert.Equal(eUIMessageBox_Y.OK, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Equal(499, Data.Get_Heart_UIValue());
            Assert.Equal(0, region.m_isSeedout);
            Click("Y_Window_Logic.OnClick_OK");

            OnOffManager.Apply_Value_Heart(1);
            string save = MainSaveFile;
            if (File.Exists(save)) File.Delete(save);
            Click("Window_Local_Status_Branch.OnClick_SeedOpen");
            Assert.Equal(0, Data.Get_Heart_UIValue());
            Assert.Equal(eHaveStatus.Have, Data.m_vS_WD_SEED_Value[seed]);
            Assert.Equal(haveNum + 1, Data.m_vS_WD_SEED_HaveNum[seed]);
            Assert.Equal(1, region.m_isSeedout);
            Assert.True(File.Exists(save), "the new seed was not saved");
            // A second press while the seed is still being revealed costs nothing more.
            OnOffManager.Apply_Value_Heart(500);
            Click("Window_Local_Status_Branch.OnClick_SeedOpen");
            Assert.Equal(500, Data.Get_Heart_UIValue());
            EnginePlayer.RunSeconds(1.5f);
            Assert.True(branch.m_Seed_Hunter_New_Seed_Found.activeInHierarchy);
            Assert.False(branch.m_Seed_Hunter_Locked_Seed_Key_Open_Btn.activeInHierarchy);
            Assert.Equal("Strain " + seed, branch.m_Seed_Hunter_Unlocked_Seed_Name_Label.GetComponent<UILabel>().text);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
