using System.Reflection;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The event world in the world scene: a seed upgrade runs a Zoltar wish from the
    /// room's seed safe, a casino point on the map runs the prize wheel. While an event runs the game's world, panels
    /// and windows are hidden and the clock stands; at its end they come back as they were.</summary>
    public class EventTests : GameTestBase
    {
        static EventWorldManager Events { get { return Host.Find<EventWorldManager>(); } }

        // Costs and wishes are rolled: one fixed seed gives the same run each time.
        public EventTests() : base(randomSeed: 35) { }

        // GameUpdater's clock: the hour and the time gathered toward the next one.
        float Clock()
        {
            GameUpdater u = Host.Find<GameUpdater>();
            BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
            return (int)typeof(GameUpdater).GetField("m_iDayCnt_0to23", f).GetValue(u) * 1000f
                + (float)typeof(GameUpdater).GetField("m_fTime_Acc", f).GetValue(u);
        }

        void Tap()
        {
            EnginePlayer.PressKey(KeyCode.Mouse0);
            EnginePlayer.RunFrame();
        }

        void PressSeed0()
        {
            PressRoomInventoryItem(0);
            Assert.Equal(0, Host.Find<X_Window_Room_Inventory_Common>().m_vItemIndexX[0]);
        }

        // The room's seed safe open on seed 0 (owned from the start), at rank 3 where seeds may be upgraded.
        X_Window_Room_Inventory_Common_Seed_Info OpenSeedSafe()
        {
            EnterWorld();
            Data.m_S_Rank = 3;
            Click("Panel_MainControl.Clicked_Room");
            EnginePlayer.RunFrame();
            OpenGrowRoomSafe("OnClick_Safe_Seed");
            PressSeed0();
            X_Window_Room_Inventory_Common_Seed_Info seedInfo = Host.Find<X_Window_Room_Inventory_Common_Seed_Info>();
            Assert.True(seedInfo.m_Upgrade_Btn.activeInHierarchy);
            return seedInfo;
        }

        // Upgrade starts a Zoltar wish over the room (hidden with the panels, the clock
        // stopped); each wish costs the seed's HIGH price; a failed wish counts against the seed and a later one
        // is likelier; the wish that comes true raises the seed a star and shows the result once the room is back.
        [Fact]
        public void A_seed_upgrade_wishes_at_Zoltar_until_it_comes_true_and_the_room_applies_each_outcome()
        {
            X_Window_Room_Inventory_Common_Seed_Info seedInfo = OpenSeedSafe();
            GameConstData_Seed seed0 = GameConstData.dul.m_Const_lstSeeds[0];
            Assert.Equal(0, seed0.m_Upgrade_CostDiamond0);
            long price = seed0.produceMinCost;
            OnOffManager.Apply_Value_HIGH(100 * price, eSpecialPayType.None);
            UI_Event_Zoltar zoltar = Events.m_UI_Event_Zoltar.GetComponent<UI_Event_Zoltar>();
            GameObject room = OnOffManager.m_Window_Room;
            Assert.Equal(eHaveStatus.Have, Data.m_vS_WD_SEED_Value[0]);

            bool cameTrue = false;
            for (int attempt = 0; attempt < 25 && !cameTrue; attempt++)
            {
                long high = Data.Get_HIGH_UIValue();
                Click("X_Window_Room_Inventory_Common_Seed_Info.OnClick_Seed_Upgrade");
                EnginePlayer.RunFrame();
                Assert.True(Events.IsEventStatus());
                Assert.True(zoltar.m_Q1.activeInHierarchy);
                Assert.False(room.activeInHierarchy);
                Assert.False(OnOffManager.m_Panel.activeInHierarchy);
                Assert.False(OnOffManager.m_X_Window_Root.activeInHierarchy);
                Assert.Equal(high, Data.Get_HIGH_UIValue());

                Click("UI_Event_Zoltar.OnClick_Q1_Yes");
                Assert.Equal(high - price, Data.Get_HIGH_UIValue());
                Assert.True(zoltar.m_Q2.activeInHierarchy);
                Click("UI_Event_Zoltar.OnClick_Q2_Execute");
                float clock = Clock();
                EnginePlayer.RunSeconds(8f);
                Assert.Equal(clock, Clock());
                Assert.True(zoltar.m_Result.activeInHierarchy);
                cameTrue = zoltar.m_Result_Success_Label.activeSelf;

                Tap();
                Assert.False(Events.IsEventStatus());
                Assert.False(zoltar.gameObject.activeInHierarchy);
                Assert.True(room.activeInHierarchy);
                Assert.True(OnOffManager.m_Panel.activeInHierarchy);
                Assert.True(OnOffManager.m_X_Window_Root.activeInHierarchy);
                Assert.Equal(eUIWindowType_X.Room_Inventory, OnOffManager.m_CurrentWindowType_X);
                if (!cameTrue)
                {
                    Assert.Equal(eHaveStatus.Have, Data.m_vS_WD_SEED_Value[0]);
                    Assert.Equal(attempt + 1, Data.m_vS_WD_SEED_DevAccCnt_For_Upgrade[0]);
                    Assert.True(seedInfo.m_Upgrade_Btn.activeInHierarchy);
                    Assert.False(OnOffManager.IsVisible_Y_MessageBox());
                }
            }
            Assert.True(cameTrue, "no wish came true in 25 tries");
            Assert.Equal(eHaveStatus.Have_Star1, Data.m_vS_WD_SEED_Value[0]);
            Assert.Equal(0, Data.m_vS_WD_SEED_DevAccCnt_For_Upgrade[0]);
            Assert.Equal(eUIMessageBox_Y.Seed_Upgrade_Result, OnOffManager.m_CurrentMessageBox_Y);
            Assert.True(OnOffManager.m_Y_Window_Root.activeInHierarchy);
            Assert.Contains("[Y_MessageBox_Seed_Upgrade_Result]", Host.Screen());

            // Time runs again once the boxes are closed.
            Click("Y_Window_Logic.OnClick_OK");
            Click("X_Window_Room_Inventory.OnClick_CLOSE");
            float after = Clock();
            EnginePlayer.RunSeconds(2f);
            Assert.NotEqual(after, Clock());
            Assert.Empty(Debug.Exceptions);
        }

        // The ways out of a wish: below rank 3 seeds offer no upgrade; short of HIGH no wish starts; No at the first question leaves at no cost
        // and counts no failure; a Zoltar ticket needs a ticket, and then skips the boosts.
        [Fact]
        public void A_wish_needs_the_price_can_be_declined_for_free_and_a_ticket_skips_the_boosts()
        {
            X_Window_Room_Inventory_Common_Seed_Info seedInfo = OpenSeedSafe();
            long price = GameConstData.dul.m_Const_lstSeeds[0].produceMinCost;
            UI_Event_Zoltar zoltar = Events.m_UI_Event_Zoltar.GetComponent<UI_Event_Zoltar>();
            Data.m_S_Rank = 2;
            PressSeed0();
            Assert.False(seedInfo.m_Upgrade_Btn.activeInHierarchy);
            Assert.DoesNotContain("Upgrade_CostValue_Label", Host.Screen());     // the odds and price go with the button
            Data.m_S_Rank = 3;
            PressSeed0();
            Assert.True(seedInfo.m_Upgrade_Btn.activeInHierarchy);

            OnOffManager.Apply_Value_HIGH(price - 1 - Data.Get_HIGH_UIValue(), eSpecialPayType.None);
            Click("X_Window_Room_Inventory_Common_Seed_Info.OnClick_Seed_Upgrade");
            Assert.False(Events.IsEventStatus());
            Assert.Equal(eUIMessageBox_Y.OK, OnOffManager.m_CurrentMessageBox_Y);
            Click("Y_Window_Logic.OnClick_OK");
            OnOffManager.Apply_Value_HIGH(10 * price, eSpecialPayType.None);
            long high = Data.Get_HIGH_UIValue();

            Click("X_Window_Room_Inventory_Common_Seed_Info.OnClick_Seed_Upgrade");
            EnginePlayer.RunFrame();
            Assert.True(Events.IsEventStatus());
            Click("UI_Event_Zoltar.OnClick_Q1_No");
            EnginePlayer.RunFrame();
            Assert.False(Events.IsEventStatus());
            Assert.True(OnOffManager.m_Window_Room.activeInHierarchy);
            Assert.True(seedInfo.m_Upgrade_Btn.activeInHierarchy);

            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(0, Data.m_vS_WD_SEED_DevAccCnt_For_Upgrade[0]);
            Assert.Equal(eHaveStatus.Have, Data.m_vS_WD_SEED_Value[0]);

            // Tickets: none held, the ticket mode cannot be chosen; with one, the wish goes straight to judgment.
            Click("X_Window_Room_Inventory_Common_Seed_Info.OnClick_Seed_Upgrade");
            EnginePlayer.RunFrame();
            Data.m_S_Ticket_Zoltar = 0;
            Click("UI_Event_Zoltar.OnClick_Q1_ChangeUseTicketMode");
            Click("UI_Event_Zoltar.OnClick_Q1_Ticket_Yes");
            Assert.True(zoltar.m_Q1_Ticket.activeInHierarchy);
            Data.m_S_Ticket_Zoltar = 1;
            Click("UI_Event_Zoltar.OnClick_Q1_Ticket_Yes");
            Assert.True(zoltar.m_Q1_Money.activeInHierarchy);
            Click("UI_Event_Zoltar.OnClick_Q1_Yes");
            Assert.Equal(0, Data.m_S_Ticket_Zoltar);
            Assert.False(zoltar.m_Q2.activeInHierarchy);
            EnginePlayer.RunSeconds(4f);
            Assert.True(zoltar.m_Result.activeInHierarchy);
            Tap();
            Assert.False(Events.IsEventStatus());
            Assert.Empty(Debug.Exceptions);
        }

        // A casino point in the USA (as a save may hold one): it shows on the map when the world points are next
        // refreshed, at 8:00 or 20:00 once the company has sold something.
        GameObject WaitForCasinoPoint(eGameLocalGameType casino)
        {
            EnterWorld();
            Data.m_S_WD_WEED_Harvest_Cnt_Acc = 1;
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            Data.m_lstRegions[USA].m_S_WD_WorldMap_LocalGameType = (int)casino;
            GameObject point = Host.Find<SpotManager>().transform.Find("Region Spot 255/Game Point 255").gameObject;
            for (int s = 0; s < 60 && !point.activeInHierarchy; s++)
            {
                CloseAnyMessageBox();
                EnginePlayer.RunSeconds(1f);
            }
            Assert.True(point.activeInHierarchy, "the casino point never showed");
            CloseAnyMessageBox();
            return point;
        }

        void PressPoint(GameObject point)
        {
            Run("tap game " + point.name.Substring(point.name.Length - 3));
        }

        // The casino point starts the wheel over the hidden map and panels with the clock stopped;
        // Yes pays the stake, the tap at full speed stops the wheel, the prize of the slot it stops on is paid on the
        // last tap, and the map and panels come back.
        [Fact]
        public void A_casino_point_runs_the_prize_wheel_and_pays_the_slot_it_stops_on()
        {
            GameObject point = WaitForCasinoPoint(eGameLocalGameType.Casino_USA);
            UI_Event_Rotary wheel = Events.m_UI_Event_Rotary.GetComponent<UI_Event_Rotary>();
            Assert.True(OnOffManager.m_Panel.activeInHierarchy);
            Assert.True(OnOffManager.m_Hud_GameWorld.activeInHierarchy);

            PressPoint(point);
            EnginePlayer.RunFrame();
            Assert.True(Events.IsEventStatus());
            Assert.True(wheel.m_Question.activeInHierarchy);
            Assert.False(OnOffManager.m_Panel.activeInHierarchy);
            Assert.False(OnOffManager.m_Hud_GameWorld.activeInHierarchy);
            Assert.False(OnOffManager.m_Spot.activeInHierarchy);
            Assert.Equal(0, Data.m_lstRegions[USA].m_S_WD_WorldMap_LocalGameType);
            Assert.False(point.activeSelf);
            float clock = Clock();
            EnginePlayer.RunSeconds(2f);
            Assert.Equal(clock, Clock());

            long money = Data.Get_Money_UIValue();
            long high = Data.Get_HIGH_UIValue();
            long diamonds = Data.Get_Diamond_UIValue();
            int tickets = Data.m_S_Ticket_Zoltar;
            long stake = long.Parse(LabelText(wheel.m_SpendMoneyValue_Label).Replace(",", ""));
            Click("UI_Event_Rotary.OnClick_Yes");
            Assert.Equal(money - stake, Data.Get_Money_UIValue());
            for (int f = 0; f < 30 * 10 && !wheel.m_Tab_The_Screen.activeInHierarchy; f++) EnginePlayer.RunFrame();
            Assert.True(wheel.m_Tab_The_Screen.activeInHierarchy, "the wheel never got up to speed");
            Tap();
            for (int f = 0; f < 30 * 20 && !wheel.m_Result_Tab_The_Screen.activeInHierarchy; f++) EnginePlayer.RunFrame();
            Assert.True(wheel.m_Result_Tab_The_Screen.activeInHierarchy, "the wheel never stopped");
            eGamePrizeType prize = wheel.Get_Dest_PrizeType();
            long value = wheel.Get_Dest_PrizeValue();
            Assert.Equal(clock, Clock());

            EnginePlayer.RunFrame();
            Tap();
            Assert.False(Events.IsEventStatus());
            Assert.False(wheel.gameObject.activeInHierarchy);
            Assert.True(OnOffManager.m_Panel.activeInHierarchy);
            Assert.True(OnOffManager.m_Hud_GameWorld.activeInHierarchy);
            Assert.True(OnOffManager.m_Spot.activeInHierarchy);
            Assert.False(OnOffManager.m_Window_Room.activeInHierarchy);
            Assert.False(point.activeSelf);
            Assert.Equal(money - stake + (prize == eGamePrizeType.Money ? value : 0), Data.Get_Money_UIValue());
            Assert.Equal(high + (prize == eGamePrizeType.HIGH ? value : 0), Data.Get_HIGH_UIValue());
            Assert.Equal(diamonds + (prize == eGamePrizeType.Diamond ? value : 0), Data.Get_Diamond_UIValue());
            Assert.Equal(tickets + (prize == eGamePrizeType.TICKET_zoltar ? value : 0), Data.m_S_Ticket_Zoltar);
            EnginePlayer.RunSeconds(2f);
            Assert.NotEqual(clock, Clock());
            Assert.Empty(Debug.Exceptions);
        }

        // The world points' spawn (GOM.Spawn_WorldPoint) opens casinos, each in the region its type names
        // (Casino_Hawaii .. Casino_Australia); a loaded save shows them at once.
        [Fact]
        public void Casinos_open_in_the_region_their_type_names_and_a_loaded_save_shows_them()
        {
            int[] namedRegion = { 63, 255, 73, 65, 227, 143, 79 };  // Hawaii, USA, China, Japan, Brazil, South Africa, Australia
            EnterWorld();
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            for (int i = 0; i < 5 && 0 == Data.m_S_Event_Rotary_AccValue; i++) OnOffManager.Spawn_WorldPoint(3 * 60 * 60);
            Assert.True(Data.m_S_Event_Rotary_AccValue > 0, "no casino opened");
            int region = -1;
            for (int r = 0; r < 256; r++)
                if (0 != Data.m_lstRegions[r].m_S_WD_WorldMap_LocalGameType) region = r;
            int casino = Data.m_lstRegions[region].m_S_WD_WorldMap_LocalGameType;
            Assert.Equal(namedRegion[casino - (int)eGameLocalGameType.Casino_Hawaii], region);
            string n = region.ToString("D3");
            GameObject point = Host.Find<SpotManager>().transform.Find("Region Spot " + n + "/Game Point " + n).gameObject;
            Assert.True(point.activeSelf);
            Assert.Equal("Spot_Game_" + (eGameLocalGameType)casino, point.GetComponent<UISprite>().spriteName);

            Host.Find<GameLogicData>().GameSaveFile(false);
            Relaunch();
            LoadWorld();
            point = Host.Find<SpotManager>().transform.Find("Region Spot " + n + "/Game Point " + n).gameObject;
            Assert.True(point.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }

        // Refusals: without the stake the wheel does not turn; No leaves at no cost and without a prize; a
        // point of no casino type starts nothing.
        [Fact]
        public void The_wheel_needs_the_stake_and_No_leaves_for_free()
        {
            GameObject point = WaitForCasinoPoint(eGameLocalGameType.Casino_Japan);
            UI_Event_Rotary wheel = Events.m_UI_Event_Rotary.GetComponent<UI_Event_Rotary>();
            OnOffManager.Apply_Value_Money(-Data.Get_Money_UIValue());
            long high = Data.Get_HIGH_UIValue();
            long diamonds = Data.Get_Diamond_UIValue();

            PressPoint(point);
            EnginePlayer.RunFrame();
            Assert.True(Events.IsEventStatus());
            Click("UI_Event_Rotary.OnClick_Yes");
            Assert.Equal(eUIMessageBox_Y.OK, OnOffManager.m_CurrentMessageBox_Y);
            Assert.True(wheel.m_Question.activeInHierarchy);
            Assert.Equal(0L, Data.Get_Money_UIValue());
            Click("Y_Window_Logic.OnClick_OK");

            Click("UI_Event_Rotary.OnClick_No");
            Assert.False(Events.IsEventStatus());
            Assert.True(OnOffManager.m_Panel.activeInHierarchy);
            Assert.Equal(0L, Data.Get_Money_UIValue());
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(diamonds, Data.Get_Diamond_UIValue());

            // The point was used up: it is gone from the map, and no press reaches it.
            Assert.Contains("no game shown", Host.RunCommand("tap game " + point.name.Substring(point.name.Length - 3)));
            Assert.False(Events.IsEventStatus());
            Assert.Empty(Debug.Exceptions);
        }
    }
}
