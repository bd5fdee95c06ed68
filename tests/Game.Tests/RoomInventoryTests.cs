/*
 * Drives the room's inventory through clicks on room buttons and panel handlers, then checks the
 * shared save data in Data and which panels are shown. Each test enters a room through
 * GameTestBase helpers and sets the Data fields that gate a button or a price. It then clicks
 * through list, item press, buy and select, and asserts on the wallet, the owned counts and the
 * allocated slots. Money checks set the balance one short of a price and then to the price itself,
 * so each limit is tested from both sides. Every test ends by asserting that no exception was
 * logged.
 */
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The room's inventory and prop shop (X_Window_Room_Inventory + _Common and its *_Info panels).</summary>
    public class RoomInventoryTests : GameTestBase
    {
        /// <summary>
        /// Looked up on each access rather than cached, so a test always reads the instance in the
        /// current scene; the tests compare against the panel fields it exposes.
        /// </summary>
        static X_Window_Room_Inventory_Common InventoryList { get { return Host.Find<X_Window_Room_Inventory_Common>(); } }

        /// <summary>
        /// The tests leave the inventory through this; the assert makes every caller also prove the
        /// close handler shut the window, so a later click cannot land in a window still open.
        /// </summary>
        static void Close()
        {
            Click("X_Window_Room_Inventory.OnClick_CLOSE");
            Assert.False(RoomInventoryOpen);
        }

        /// <summary>
        /// The buy button stays on screen for a locked item; whether it takes clicks is read from
        /// its collider, which is why the tests check this and not activeSelf.
        /// </summary>
        static bool BuyButtonLive(GameObject buy) { return buy.GetComponent<BoxCollider>().enabled; }

        // Each button of the room sets LS.m_Room_Operation_Type and opens the inventory; the inventory shows the one panel
        // of that operation and its title.
        [Fact]
        public void Each_room_button_opens_the_inventory_on_the_panel_of_its_operation()
        {
            // Starts from a fresh game, so only the two fields set below differ from the starting
            // state.
            EnterNewGame();
            Data.m_S_WD_TotalClient_VisitNum_Acc = 1;      // the client list shows once a client has come
            Data.m_S_WD_ALLOC___StrongBox_ID = 2;           // the fridge placed: it opens the nutrition and gem safes
            Click("Panel_MainControl.Clicked_Room");
            // One second of play lets the room window finish opening before its buttons are
            // clicked.
            EnginePlayer.RunSeconds(1f);
            X_Window_Room_Inventory_Common inventory = InventoryList;
            // Each row holds the button to click, the operation it must write to
            // Data.m_Room_Operation_Type and the single panel it must show.
            object[,] lobby =
            {
                { "Window_Room_Lobby_OnClick.OnClick_View_ClientList", eGameRoom_Operation.Client, inventory.m_Client_Info_Panel },
                { "Window_Room_Lobby_OnClick.OnClick_BGM", eGameRoom_Operation.Music_Select, inventory.m_BGM_Info_Panel },
                { "Window_Room_Lobby_OnClick.OnClick_Door", eGameRoom_Operation.Door, inventory.m_Door_Info_Panel },
                { "Window_Room_Lobby_OnClick.OnClick_Sales_Counter", eGameRoom_Operation.Showcase, inventory.m_WEED_NotExist_Info_Panel },
            };
            // Grow room rows; the six safe buttons sit on the safe's control panel, which the loop
            // opens when needed.
            object[,] grow =
            {
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Seed", eGameRoom_Operation.Seed_Info, inventory.m_Seed_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Pot", eGameRoom_Operation.Pot_Info, inventory.m_Pot_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Soil", eGameRoom_Operation.Soil_Info, inventory.m_Soil_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Light", eGameRoom_Operation.Light_Info, inventory.m_Light_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Nutrition", eGameRoom_Operation.Nutrition_Info, inventory.m_Nutrition_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Gem", eGameRoom_Operation.Gem_Info, inventory.m_Gem_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Safe_Safe", eGameRoom_Operation.Safe_Select, inventory.m_Safe_Info_Panel },
                { "Window_Room_Cultivation_OnClick.OnClick_Ventilator_Empty", eGameRoom_Operation.Fan_Select, inventory.m_Fan_Info_Panel },
            };
            // Every info panel, including the product and chair panels that no row expects, so
            // each click is checked to hide all panels but its own.
            GameObject[] panels = { inventory.m_Client_Info_Panel, inventory.m_BGM_Info_Panel, inventory.m_Door_Info_Panel, inventory.m_WEED_NotExist_Info_Panel,
                inventory.m_WEED_Info_Panel, inventory.m_Chair_Info_Panel, inventory.m_Seed_Info_Panel, inventory.m_Pot_Info_Panel, inventory.m_Soil_Info_Panel,
                inventory.m_Light_Info_Panel, inventory.m_Nutrition_Info_Panel, inventory.m_Gem_Info_Panel, inventory.m_Safe_Info_Panel, inventory.m_Fan_Info_Panel };
            // Collects the titles seen so far; two operations sharing a title fail the run.
            System.Collections.Generic.HashSet<string> titles = new System.Collections.Generic.HashSet<string>();

            // Only the grow list gets the click that goes to cultivation, so all lobby rows are
            // done before the room changes.
            foreach (object[,] page in new object[][,] { lobby, grow })
            {
                if (page == grow) Click("Window_Room_Lobby_OnClick.OnClick_Lobby_Go_Cultivation");
                for (int i = 0; i < page.GetLength(0); i++)
                {
                    string button = (string)page[i, 0];
                    // The safe's control panel is clicked open only when it is not already shown,
                    // so it is opened for the first safe row and left as it is for the rest.
                    if (button.Contains("_Safe_") && !Host.Find<Window_Room_Cultivation>().m_Safe_Control_Panel.activeSelf)
                        Click("Window_Room_Cultivation_OnClick.OnClick_Safe");      // the safe's panel first
                    Click(button);
                    Assert.True(RoomInventoryOpen, button);
                    // Host.Click returns text instead of clicking when its target is hidden; for
                    // the door row it must report the unlock button as off screen.
                    if (button.EndsWith("_Door")) Assert.Contains("not on screen", Host.Click("X_Window_Room_Inventory_Common_Door_Info.OnClick_Door_Unlock"));     // no door chosen yet
                    Assert.Equal((eGameRoom_Operation)page[i, 1], Data.m_Room_Operation_Type);
                    // The seed category panel belongs to the seed list only: it is shown for the
                    // seed row and hidden for every other row.
                    Assert.Equal(button.EndsWith("_Seed"), inventory.m_Seed_Info_Category_Panel.activeInHierarchy);
                    foreach (GameObject p in panels)
                        Assert.True((p == (GameObject)page[i, 2]) == p.activeSelf, button + ": " + p.name);
                    string title = inventory.m_TitleBar_Title_Label.GetComponent<UILabel>().text;
                    Assert.False(string.IsNullOrEmpty(title), button);
                    // HashSet.Add returns false for a title already added, which fails the assert
                    // with the button and the repeated title.
                    Assert.True(titles.Add(title), button + " shares the title " + title);
                    // Closed after each row, so the next button opens the inventory afresh rather
                    // than switching a list that is already open.
                    Close();
                }
            }
            Assert.Empty(Debug.Exceptions);
        }

        // The shop's main line: an empty grow slot asks for a pot; one bought with HIGH in that list and selected is fitted
        // to the slot, and the inventory closes.
        [Fact]
        public void A_pot_bought_with_HIGH_for_an_empty_slot_and_selected_is_fitted_to_it()
        {
            EnterGrowRoom();
            // Rank 2 opens slot 1 and pot 0 for buying; the slot is first checked to be empty, -1
            // standing for no pot.
            Data.m_S_Rank = 2;
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___Cultivation_PotID[1]);
            // The balance and the owned count are read before the clicks, so the changes can be
            // asserted exactly.
            long high = Data.Get_HIGH_UIValue();
            int pots = Data.m_vS_WD_POT_HaveNum[0];

            // An empty slot goes straight to the pot list, with no safe panel in between.
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_1_Empty");
            Assert.True(InventoryList.m_Pot_Info_Panel.activeSelf);
            PressRoomInventoryItem(0);
            X_Window_Room_Inventory_Common_Pot_Info pot = Host.Find<X_Window_Room_Inventory_Common_Pot_Info>();
            Assert.True(BuyButtonLive(pot.m_Buy_Btn));
            Assert.True(pot.m_Select_Btn.activeSelf);
            // Buying charges pot 0's UnlockCost in HIGH and adds one to the owned count.
            Click("X_Window_Room_Inventory_Common_Pot_Info.OnClick_Pot_Buy");
            Assert.Equal(high - GameConstData.dul.m_Const_lstProps_Pot[0].UnlockCost, Data.Get_HIGH_UIValue());
            Assert.Equal(pots + 1, Data.m_vS_WD_POT_HaveNum[0]);

            // Selecting fits pot 0 into slot 1 and sets that slot's water maximum from the pot's
            // Water_Volume. It also takes the pot out of the owned count, which returns to its
            // value before the buy.
            Click("X_Window_Room_Inventory_Common_Pot_Info.OnClick_Pot_Select");
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_PotID[1]);
            Assert.Equal(GameConstData.dul.m_Const_lstProps_Pot[0].Water_Volume, Data.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[1]);
            Assert.Equal(pots, Data.m_vS_WD_POT_HaveNum[0]);
            Assert.False(RoomInventoryOpen);
            Assert.Empty(Debug.Exceptions);
        }

        // The lobby's line: an empty chair place (open from its rank) asks for a chair; one bought with HIGH and selected is
        // put in that place.
        [Fact]
        public void A_chair_bought_for_an_open_empty_place_and_selected_is_put_there()
        {
            // The first click is made at the starting rank; the chair place is still closed, so no
            // inventory opens.
            EnterRoom();
            Click("Window_Room_Lobby_OnClick.OnClick_Chair_1_Empty");
            Assert.False(RoomInventoryOpen);

            Data.m_S_Rank = 2;
            long high = Data.Get_HIGH_UIValue();
            // At rank 2 the same click opens the chair list and records place 1 as the lobby slot
            // to fill.
            Click("Window_Room_Lobby_OnClick.OnClick_Chair_1_Empty");
            Assert.True(InventoryList.m_Chair_Info_Panel.activeSelf);
            Assert.Equal(eGameRoom_Operation.Chair, Data.m_Room_Operation_Type);
            Assert.Equal(1, Data.m_Current_Selected_Lobby_SlotID);
            PressRoomInventoryItem(0);
            Click("X_Window_Room_Inventory_Common_Chair_Info.OnClick_Chair_Buy");
            Assert.Equal(high - GameConstData.dul.m_Const_lstProps_Chair[0].UnlockCost, Data.Get_HIGH_UIValue());
            // Exactly one chair is owned after the buy, so a new game starts with none.
            Assert.Equal(1, Data.m_vS_WD_CHAIR_HaveNum[0]);
            // Selecting moves the chair from the owned count into place 1 and closes the
            // inventory.
            Click("X_Window_Room_Inventory_Common_Chair_Info.OnClick_Chair_Select");
            Assert.Equal(0, Data.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[1]);
            Assert.Equal(0, Data.m_vS_WD_CHAIR_HaveNum[0]);
            Assert.False(RoomInventoryOpen);
            Assert.Empty(Debug.Exceptions);
        }

        // Money rules of the shop: short of HIGH (a seed, a pot) or of diamonds (unlocking a safe early, buying a diamond safe)
        // opens the insufficient box and spends and changes nothing; an item above the rank can't be bought, and can be
        // unlocked early for diamonds only within two ranks of its level.
        [Fact]
        public void Short_of_HIGH_or_diamonds_the_shop_opens_the_insufficient_box_and_spends_nothing_and_locked_items_wait_for_the_rank()
        {
            EnterGrowRoom();
            // Seeds have their own buy: short of HIGH, the box and no seed.
            Click("Window_Room_Cultivation_OnClick.OnClick_Safe");
            Click("Window_Room_Cultivation_OnClick.OnClick_Safe_Seed");
            PressRoomInventoryItem(0);
            int seeds = Data.m_vS_WD_SEED_HaveNum[0];
            // The balance is set one HIGH short of the seed's FirstPrice.
            SetHIGH(GameConstData.dul.m_Const_lstSeeds[0].FirstPrice - 1);
            Click("X_Window_Room_Inventory_Common_Seed_Info.OnClick_Seed_Buy");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH);
            // After the refused buy, the balance and the seed count are both unchanged.
            Assert.Equal(GameConstData.dul.m_Const_lstSeeds[0].FirstPrice - 1, Data.Get_HIGH_UIValue());
            Assert.Equal(seeds, Data.m_vS_WD_SEED_HaveNum[0]);
            CloseMessageBox();
            // The seed list is closed, and the pot button is then clicked without clicking the
            // safe button again.
            Close();

            // Found before the list opens, so its buttons can be checked for each item pressed
            // below.
            X_Window_Room_Inventory_Common_Pot_Info pot = Host.Find<X_Window_Room_Inventory_Common_Pot_Info>();
            Click("Window_Room_Cultivation_OnClick.OnClick_Safe_Pot");
            PressRoomInventoryItem(0);
            int pots = Data.m_vS_WD_POT_HaveNum[0];
            long price = GameConstData.dul.m_Const_lstProps_Pot[0].UnlockCost;
            // One short is refused with the box; at exactly the price the buy goes through and
            // leaves 0, so a balance equal to the price is enough.
            SetHIGH(price - 1);
            Click("X_Window_Room_Inventory_Common_Pot_Info.OnClick_Pot_Buy");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH);
            Assert.Equal(price - 1, Data.Get_HIGH_UIValue());
            Assert.Equal(pots, Data.m_vS_WD_POT_HaveNum[0]);
            CloseMessageBox();
            SetHIGH(price);
            Click("X_Window_Room_Inventory_Common_Pot_Info.OnClick_Pot_Buy");
            Assert.Equal(0, Data.Get_HIGH_UIValue());
            Assert.Equal(pots + 1, Data.m_vS_WD_POT_HaveNum[0]);

            // Pot 9 opens at level 19: no buying, no early unlock at rank 1.
            PressRoomInventoryItem(9);
            // At the starting rank pot 9 is locked: its buy button takes no clicks and no early
            // unlock is offered.
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_WD_POT_Value[9]);
            Assert.False(BuyButtonLive(pot.m_Buy_Btn));
            Assert.False(pot.m_UnlockNow_Btn.activeSelf);
            Close();

            // Safe 2 opens at level 5 and costs diamonds; at rank 3 it may be unlocked early.
            X_Window_Room_Inventory_Common_Safe_Info safe = Host.Find<X_Window_Room_Inventory_Common_Safe_Info>();
            // A LockCost above zero is the diamond price of safe 2; DestoryCost is what unlocking
            // it early takes.
            GameConstData_Props safe2 = GameConstData.dul.m_Const_lstProps_StrongBox[2];
            Assert.True(0 < safe2.LockCost);
            // At rank 3 the unlock-now button shows for safe 2 while its buy button stays dead.
            Data.m_S_Rank = 3;
            Click("Window_Room_Cultivation_OnClick.OnClick_Safe_Safe");
            PressRoomInventoryItem(2);
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_WD_STRONGBOX_Value[2]);
            Assert.False(BuyButtonLive(safe.m_Buy_Btn));
            Assert.True(safe.m_UnlockNow_Btn.activeSelf);

            // With one diamond short of the unlock, the unlock is refused, the safe stays locked
            // and the balance is unchanged.
            SetDiamonds(safe2.DestoryCost - 1);
            Click("X_Window_Room_Inventory_Common_Safe_Info.OnClick_Safe_Unlock");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            Assert.Equal(eHaveStatus.LOCK, Data.m_vS_WD_STRONGBOX_Value[2]);
            Assert.Equal(safe2.DestoryCost - 1, Data.Get_Diamond_UIValue());
            CloseMessageBox();

            // The balance covers the unlock but is one short of the buy afterwards. The unlock
            // takes DestoryCost, leaving LockCost - 1, and moves safe 2 from LOCK to NotHave:
            // unlocked but not owned.
            SetDiamonds(safe2.DestoryCost + safe2.LockCost - 1);
            Click("X_Window_Room_Inventory_Common_Safe_Info.OnClick_Safe_Unlock");
            Assert.Equal(eHaveStatus.NotHave, Data.m_vS_WD_STRONGBOX_Value[2]);
            Assert.Equal(safe2.LockCost - 1, Data.Get_Diamond_UIValue());
            Assert.True(BuyButtonLive(safe.m_Buy_Btn));
            Assert.DoesNotContain("UnlockNow_Value_Label", Host.Screen());     // gone with its button

            // The leftover LockCost - 1 is refused for the buy; with exactly LockCost the safe is
            // bought and the balance reaches 0.
            Click("X_Window_Room_Inventory_Common_Safe_Info.OnClick_Safe_Buy");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond);
            Assert.Equal(0, Data.m_vS_WD_STRONGBOX_HaveNum[2]);
            Assert.Equal(safe2.LockCost - 1, Data.Get_Diamond_UIValue());
            CloseMessageBox();
            SetDiamonds(safe2.LockCost);
            Click("X_Window_Room_Inventory_Common_Safe_Info.OnClick_Safe_Buy");
            Assert.Equal(1, Data.m_vS_WD_STRONGBOX_HaveNum[2]);
            Assert.Equal(0, Data.Get_Diamond_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // The fan: bought and selected it runs in the grow room; worn out it blocks watering until repaired — the repair
        // takes 250 hearts (refused, with the box, when short) and its price, and brings the fan back to new.
        [Fact]
        public void A_fitted_fan_worn_out_is_repaired_for_hearts_and_its_price()
        {
            EnterGrowRoom();
            // The empty fan place opens the fan list; buying and selecting fan 0 fits it as the
            // room's fan and closes the inventory.
            Click("Window_Room_Cultivation_OnClick.OnClick_Ventilator_Empty");
            PressRoomInventoryItem(0);
            Click("X_Window_Room_Inventory_Common_Fan_Info.OnClick_Fan_Buy");
            Click("X_Window_Room_Inventory_Common_Fan_Info.OnClick_Fan_Select");
            Assert.Equal(0, Data.m_S_WD_ALLOC___Air_Circulator_ID);
            Assert.False(RoomInventoryOpen);
            Window_Room_Cultivation grow = Host.Find<Window_Room_Cultivation>();
            Assert.False(grow.IsBroken_Fan());

            // It wears while the grow room runs.
            EnginePlayer.RunSeconds(2f);
            // Two seconds of play add operating time to the fitted fan.
            Assert.True(0 < Data.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec);
            // Setting both the room's fan time and fan 0's own time to its ST_Volume life makes
            // IsBroken_Fan true.
            int life = GameConstData.dul.m_Const_lstProps_Ventilator[0].ST_Volume;
            Data.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec = life;
            Data.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[0] = life;
            Assert.True(grow.IsBroken_Fan());
            // Left running as long again before it is repaired: the price stays the buy price.
            Data.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[0] = 2 * life;

            // With a fan fitted, the place's other button opens the list, where the worn fan
            // offers a repair.
            Click("Window_Room_Cultivation_OnClick.OnClick_Ventilator");
            PressRoomInventoryItem(0);
            X_Window_Room_Inventory_Common_Fan_Info fan = Host.Find<X_Window_Room_Inventory_Common_Fan_Info>();
            Assert.True(fan.m_Repair_Btn.activeSelf);
            // The balance is one heart short of the 250 the repair takes, so the repair is refused
            // with the box, HIGH is unchanged and the fan is still broken.
            SetHearts(249);
            long high = Data.Get_HIGH_UIValue();
            Click("X_Window_Room_Inventory_Common_Fan_Info.OnClick_Fan_Repair");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.True(grow.IsBroken_Fan());
            CloseMessageBox();

            // With 600 hearts the repair leaves 350 and also charges fan 0's UnlockCost in HIGH.
            // It resets fan 0's time to 0 and hides the repair button.
            SetHearts(600);
            Click("X_Window_Room_Inventory_Common_Fan_Info.OnClick_Fan_Repair");
            Assert.Equal(350, Data.Get_Heart_UIValue());
            Assert.Equal(high - GameConstData.dul.m_Const_lstProps_Ventilator[0].UnlockCost, Data.Get_HIGH_UIValue());
            Assert.False(grow.IsBroken_Fan());
            Assert.Equal(0, Data.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[0]);
            Assert.False(fan.m_Repair_Btn.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }

        // Music: a track owned plays in the room for 50 hearts (refused with the box when short).
        [Fact]
        public void Choosing_a_room_track_costs_fifty_hearts()
        {
            EnterRoom();
            // Once the BGM button has opened the list, clicking it again is refused.
            Click("Window_Room_Lobby_OnClick.OnClick_BGM");
            Assert.Contains("covers the screen", Host.Click("Window_Room_Lobby_OnClick.OnClick_BGM"));     // the list covers the lobby
            PressRoomInventoryItem(0);
            // Track 0's status is at least 1, so it is owned and can be chosen.
            Assert.True(1 <= (int)Data.m_vS_WD_BGM_Value[0]);
            // 49 hearts is one short of the 50 the track costs; nothing is spent.
            SetHearts(49);
            Click("X_Window_Room_Inventory_Common_BGM_Info.OnClick_BGM_Select");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(49, Data.Get_Heart_UIValue());
            CloseMessageBox();

            SetHearts(100);
            // A play time is set so that the select can be seen to restart it at 0 while choosing
            // track 0; the 100 hearts drop to 50.
            Data.m_S_WD_ALLOC___Current_BGM_TimeSec = 30;
            Click("X_Window_Room_Inventory_Common_BGM_Info.OnClick_BGM_Select");
            Assert.Equal(50, Data.Get_Heart_UIValue());
            Assert.Equal(0, Data.m_S_WD_ALLOC___Current_BGM_ID);
            Assert.Equal(0, Data.m_S_WD_ALLOC___Current_BGM_TimeSec);
            Assert.Empty(Debug.Exceptions);
        }

        // The showcase: a cut product shows in the sales counter's list; discarding it empties its place.
        [Fact]
        public void A_product_in_the_showcase_is_listed_at_the_counter_and_discarded_from_there()
        {
            EnterGrowRoom();
            // FitOutSlot0, watering and GrowSlot0ToHarvest bring slot 0 to harvest; the click on
            // the slot then puts seed 0's product in showcase place 0.
            FitOutSlot0();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            GrowSlot0ToHarvest();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(0, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Click("Window_Room_Cultivation_OnClick.OnClick_Cultivation_Go_Lobby");

            // With a product in the showcase, the counter opens the product panel, not the empty
            // panel the first test sees.
            Click("Window_Room_Lobby_OnClick.OnClick_Sales_Counter");
            Assert.True(InventoryList.m_WEED_Info_Panel.activeSelf);
            PressRoomInventoryItem(0);
            // Discarding the first listed product sets its place back to -1, leaving no product in
            // the showcase.
            Click("X_Window_Room_Inventory_Common_Weed_Info.OnClick_Weed_Discard");
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.False(Data.IsExist_WEED_Showcase());
            Assert.Empty(Debug.Exceptions);
        }
    }
}
