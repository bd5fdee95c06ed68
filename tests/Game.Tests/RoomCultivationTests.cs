using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The player's moves in the Room, shared by the room tests: into the world, into the room, clicks.</summary>
    static class RoomPlay
    {
        public static GameLogicData_LoadSave Data { get { return Host.Find<GameLogicData_LoadSave>(); } }
        public static GameOnOffManager GOM { get { return Host.Find<GameOnOffManager>(); } }
        public static Window_Room Window { get { return Host.Find<Window_Room>(); } }

        public static void Click(string target, string button = null)
        {
            Assert.Equal("", Host.RunCommand("click " + target + (button != null ? " " + button : "")));
        }

        public static void Wait(float seconds)
        {
            Assert.Equal("", Host.RunCommand("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>The world (a new game; its welcome box closed), then the room's button on the main panel.</summary>
        public static void Enter()
        {
            Application.LoadLevel(1);
            EnginePlayer.RunFrame();
            Assert.Equal(eUIMessageBox_Y.GameStart, GOM.m_CurrentMessageBox_Y);
            CloseBox();
            Click("Panel_MainControl.Clicked_Room");
            Wait(1f);
        }

        public static void EnterCultivation()
        {
            Enter();
            Click("Window_Room_Lobby_OnClick.OnClick_Lobby_Go_Cultivation");
            Wait(1f);
        }

        /// <summary>The first item of the open inventory list ("Room Inventory Item 00").</summary>
        public static void PressFirstItem()
        {
            Click("X_Window_Room_Inventory_Common.OnItem_Press_Item", "m_vItemsX[0]");
        }

        /// <summary>In the open inventory: the first item, fitted to the selected slot.</summary>
        public static void FitFirst(string info, string kind)
        {
            PressFirstItem();
            Click(info + ".OnClick_" + kind + "_Select");
        }

        /// <summary>Slot 0 (a new game gives it pot 0 and light 0) made ready to plant as a player does it: its panel,
        /// then a seed and a soil from the starting stock.</summary>
        public static void FitOutSlot0()
        {
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Seed");
            FitFirst("X_Window_Room_Inventory_Common_Seed_Info", "Seed");
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Soil");
            FitFirst("X_Window_Room_Inventory_Common_Soil_Info", "Soil");
        }

        /// <summary>Waits whole seconds until slot 0's plant is ready to cut, watering whenever its pot runs dry.</summary>
        public static void GrowSlot0ToHarvest()
        {
            for (int s = 0; s < 30 && !Data.IsCompletion_Cultivation(0); s++)
            {
                if (0 >= Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[0])
                    Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
                Wait(1f);
            }
            Assert.True(Data.IsCompletion_Cultivation(0), "the plant never finished growing");
        }

        public static void SetHearts(long value) { Data.AddSub_Heart(value - Data.Get_Heart_UIValue()); }
        public static void SetHIGH(long value) { Data.AddSub_HIGH(value - Data.Get_HIGH_UIValue()); }
        public static void SetDiamonds(long value) { Data.AddSub_Diamond(value - Data.Get_Diamond_UIValue()); }

        public static bool InventoryOpen { get { return Host.Find<X_Window_Room_Inventory>().gameObject.activeInHierarchy; } }

        public static void AssertBox(eUIMessageBox_Y box, eUIMessageBox_Y_TypeValue value)
        {
            Assert.Equal(box, GOM.m_CurrentMessageBox_Y);
            Assert.Equal(value, GOM.m_CurrentMessageBox_Y_Value);
        }

        public static void CloseBox()
        {
            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(GOM.IsVisible_Y_MessageBox());
        }
    }

    public class RoomCultivationTests : GameTestBase
    {
        const int Slot0 = 0;

        static GameLogicData_LoadSave D { get { return RoomPlay.Data; } }

        // Job 16: the room's button opens the lobby; the doors to the grow room and back save the game and switch the
        // page (Window_Room.Update then updates the page shown); the world door and the close button shut the room.
        [Fact]
        public void The_room_opens_on_the_lobby_its_doors_switch_pages_with_a_save_and_the_exits_close_it()
        {
            RoomPlay.Enter();
            Window_Room room = RoomPlay.Window;
            Assert.True(room.gameObject.activeInHierarchy);
            Assert.True(room.m_Content1_Lobby.activeSelf);
            Assert.False(room.m_Content2_Cultivation.activeSelf);
            Assert.Equal(eGameRoomPositionType.Lobby, D.m_Current_Room_PositionType);
            string save = Path.Combine(DataDir, "WR_SaveFile_Main.dat");
            Assert.False(File.Exists(save));

            RoomPlay.Click("Window_Room_Lobby_OnClick.OnClick_Lobby_Go_Cultivation");
            Assert.True(File.Exists(save));
            Assert.False(room.m_Content1_Lobby.activeSelf);
            Assert.True(room.m_Content2_Cultivation.activeSelf);
            Assert.Equal(eGameRoomPositionType.Cultivation, D.m_Current_Room_PositionType);

            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Cultivation_Go_Lobby");
            Assert.True(room.m_Content1_Lobby.activeSelf);
            Assert.False(room.m_Content2_Cultivation.activeSelf);
            Assert.Equal(eGameRoomPositionType.Lobby, D.m_Current_Room_PositionType);

            RoomPlay.Click("Window_Room_Lobby_OnClick.OnClick_Entrance_Cultivation");
            Assert.True(room.m_Content2_Cultivation.activeSelf);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Entrance_Lobby");
            Assert.True(room.m_Content1_Lobby.activeSelf);
            RoomPlay.Wait(1f);

            File.Delete(save);
            RoomPlay.Click("Window_Room_Lobby_OnClick.OnClick_Entrance_World");
            Assert.True(File.Exists(save));
            Assert.False(room.gameObject.activeInHierarchy);
            Assert.True(Host.Find<Panel_MainControl>().gameObject.activeInHierarchy);

            RoomPlay.Click("Panel_MainControl.Clicked_Room");
            Assert.True(room.gameObject.activeInHierarchy);
            RoomPlay.Click("Window_Room.OnClick_CLOSE");
            Assert.False(room.gameObject.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        // Job 16, the back key: it closes only the topmost thing — the inventory, then an open slot panel, then the grow
        // room goes back to the lobby, and only in the lobby does it close the room.
        [Fact]
        public void The_back_key_closes_the_inventory_then_the_slot_panel_then_the_grow_room_then_the_room()
        {
            RoomPlay.EnterCultivation();
            Window_Room room = RoomPlay.Window;
            Window_Room_Cultivation grow = Host.Find<Window_Room_Cultivation>();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.True(grow.IsShow_CultivationSlot_Control_Panel());
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Seed");
            Assert.True(RoomPlay.InventoryOpen);

            Host.RunCommand("key escape");
            Assert.False(RoomPlay.InventoryOpen);
            Assert.True(grow.IsShow_CultivationSlot_Control_Panel());

            Host.RunCommand("key escape");
            Assert.False(grow.IsShow_CultivationSlot_Control_Panel());
            Assert.True(room.m_Content2_Cultivation.activeSelf);

            Host.RunCommand("key escape");
            Assert.True(room.m_Content1_Lobby.activeSelf);
            Assert.False(room.m_Content2_Cultivation.activeSelf);
            Assert.True(room.gameObject.activeInHierarchy);

            Host.RunCommand("key escape");
            Assert.False(room.gameObject.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        // Job 17: fit out slot 0 (a seed and a soil from the starting stock beside its pot and light), water it (5 hearts, the first watering plants
        // the seed), let it grow — it grows only while its pot holds water — and cut it into the showcase (50 hearts for a
        // Normal seed); the slot keeps its pot and light and is free for the next seed.
        [Fact]
        public void A_seed_fitted_out_watered_and_grown_is_cut_into_the_showcase()
        {
            RoomPlay.EnterCultivation();
            RoomPlay.FitOutSlot0();
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_PotID[Slot0]);
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_FertilizerID[Slot0]);
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_LightID[Slot0]);
            Assert.Equal(9, D.m_vS_WD_SEED_HaveNum[0]);
            Assert.Equal(9, D.m_vS_WD_FERTILIZER_HaveNum[0]);
            Assert.False(RoomPlay.InventoryOpen);
            Assert.False(D.IsCultivation_Slot(Slot0));

            long hearts = D.Get_Heart_UIValue();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(hearts - 5, D.Get_Heart_UIValue());
            Assert.True(D.IsCultivation_Slot(Slot0));
            int remain = D.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0];
            Assert.True(0 < remain);

            // Window_Room.Update ticks the grow room: the time left falls while there is water.
            RoomPlay.Wait(1f);
            Assert.True(D.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0] < remain);

            // A dry pot stops the clock until the next watering (a quarter pot lasts minutes, longer than this first
            // 3-second plant: the pot is emptied as if it had run dry).
            Assert.False(D.IsCompletion_Cultivation(Slot0));
            D.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0] = 0f;
            remain = D.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0];
            RoomPlay.Wait(2f);
            Assert.Equal(remain, D.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0]);
            RoomPlay.GrowSlot0ToHarvest();

            hearts = D.Get_Heart_UIValue();
            Assert.Equal(-1, D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(0, D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.True(0 < D.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[0]);
            Assert.True(0 < D.m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[0]);
            Assert.Equal(hearts - 50, D.Get_Heart_UIValue());
            Assert.Equal(1, D.m_S_WD_WEED_Harvest_Cnt_Acc);
            Assert.Equal(-1, D.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.False(D.IsCultivation_Slot(Slot0));
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_PotID[Slot0]);
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_LightID[Slot0]);
            Assert.Empty(Debug.Exceptions);
        }

        // Watering: 5 hearts each; refused (nothing spent) when short of hearts — with the insufficient box —, when the
        // pot is full, and when the fan is broken; a later watering adds a quarter of the pot.
        [Fact]
        public void Watering_takes_five_hearts_and_is_refused_short_of_hearts_on_a_full_pot_and_with_a_broken_fan()
        {
            RoomPlay.EnterCultivation();
            RoomPlay.FitOutSlot0();

            RoomPlay.SetHearts(4);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            RoomPlay.AssertBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(4, D.Get_Heart_UIValue());
            Assert.False(D.IsCultivation_Slot(Slot0));
            RoomPlay.CloseBox();

            RoomPlay.SetHearts(500);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.True(D.IsCultivation_Slot(Slot0));
            int max = D.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[Slot0];
            float water = D.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0];
            Assert.Equal(max / 4, (int)water);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(System.Math.Min(max, water + max / 4), D.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0]);
            Assert.Equal(490, D.Get_Heart_UIValue());

            for (int i = 0; i < 4; i++) RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(max, (int)D.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0]);
            long hearts = D.Get_Heart_UIValue();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(hearts, D.Get_Heart_UIValue());

            // A fan worn past its life blocks all watering.
            D.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0] = 0;
            D.m_S_WD_ALLOC___Air_Circulator_ID = 0;
            D.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec = GameConstData.dul.m_Const_lstProps_Ventilator[0].ST_Volume;
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(hearts, D.Get_Heart_UIValue());
            Assert.Equal(0f, D.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0]);
            Assert.Empty(Debug.Exceptions);
        }

        // Cutting: refused while the showcase is full (its box, nothing spent, the plant stays) or hearts are short (the
        // insufficient box); a plant whose life ran out is thrown away with no product.
        [Fact]
        public void A_cut_is_refused_with_a_full_showcase_or_short_hearts_and_a_dead_plant_is_thrown_away()
        {
            RoomPlay.EnterCultivation();
            RoomPlay.FitOutSlot0();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            RoomPlay.GrowSlot0ToHarvest();

            for (int i = 0; i < 20; i++) D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i] = 1;
            long hearts = D.Get_Heart_UIValue();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(eUIMessageBox_Y.Showcase_Is_Full, RoomPlay.GOM.m_CurrentMessageBox_Y);
            Assert.True(D.m_bCanNotCut_BecauseShowcaseIsFull);
            Assert.Equal(hearts, D.Get_Heart_UIValue());
            Assert.True(D.IsCompletion_Cultivation(Slot0));
            RoomPlay.CloseBox();
            for (int i = 0; i < 20; i++) D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i] = -1;

            RoomPlay.SetHearts(49);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            RoomPlay.AssertBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(49, D.Get_Heart_UIValue());
            Assert.True(D.IsCompletion_Cultivation(Slot0));
            Assert.Equal(-1, D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            RoomPlay.CloseBox();

            D.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[Slot0] = 0;
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(-1, D.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.Equal(-1, D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.Equal(49, D.Get_Heart_UIValue());
            Assert.False(RoomPlay.GOM.IsVisible_Y_MessageBox());
            Assert.Empty(Debug.Exceptions);
        }

        // The slot panel's nutrition only opens for a living plant (before the first watering it does nothing); bought and
        // given, it feeds the plant's life each tick. A gem from the starting stock is set in the slot the same way.
        [Fact]
        public void Nutrition_goes_only_to_a_living_plant_and_feeds_it_and_a_gem_is_set_in_the_slot()
        {
            RoomPlay.EnterCultivation();
            RoomPlay.FitOutSlot0();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Nutrition");
            Assert.False(RoomPlay.InventoryOpen);

            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Nutrition");
            Assert.True(RoomPlay.InventoryOpen);
            RoomPlay.PressFirstItem();
            RoomPlay.Click("X_Window_Room_Inventory_Common_Nutrition_Info.OnClick_Nutrition_Buy");
            RoomPlay.Click("X_Window_Room_Inventory_Common_Nutrition_Info.OnClick_Nutrition_Select");
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[Slot0]);
            Assert.Equal(0, D.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[0]);
            Assert.False(RoomPlay.InventoryOpen);

            int gems = D.m_vS_WD_JEWEL_HaveNum[0];
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Gem");
            RoomPlay.FitFirst("X_Window_Room_Inventory_Common_Gem_Info", "Gem");
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_JewelID[Slot0]);
            Assert.Equal(gems - 1, D.m_vS_WD_JEWEL_HaveNum[0]);

            // Each tick the supplement adds to the plant's life (up to its maximum; nothing drains it before the first cut).
            int life = D.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[Slot0] - 100;
            D.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[Slot0] = life;
            RoomPlay.Wait(1f);
            int fed = D.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[Slot0] - life;
            Assert.True(0 < fed && 0 == fed % GameConstData.dul.m_Const_lstProps_Nutrition[0].NP_Max, "fed " + fed);
            Assert.Empty(Debug.Exceptions);
        }

        // Slots 1..4 open at ranks 2, 3, 5 and 7: a locked slot does nothing; an open one is selected and the inventory
        // opens to choose its pot.
        [Fact]
        public void An_empty_slot_opens_the_pot_choice_only_from_its_rank()
        {
            RoomPlay.EnterCultivation();
            Assert.Equal(1u, D.m_S_Rank);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_1_Empty");
            Assert.False(RoomPlay.InventoryOpen);
            Assert.NotEqual(1, D.m_Current_Selected_Cultivation_SlotID);

            D.m_S_Rank = 2;
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_2_Empty");
            Assert.False(RoomPlay.InventoryOpen);
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_1_Empty");
            Assert.True(RoomPlay.InventoryOpen);
            Assert.Equal(1, D.m_Current_Selected_Cultivation_SlotID);
            Assert.Equal(eGameRoom_Operation.Pot_Select, D.m_Room_Operation_Type);
            Assert.Empty(Debug.Exceptions);
        }

        // Delete: the slot panel's delete asks first (Yes/No box); No keeps the plant, Yes removes it (Remove_Selected_Plant).
        [Fact]
        public void Deleting_a_growing_plant_asks_first_and_removes_it_on_yes()
        {
            RoomPlay.EnterCultivation();
            RoomPlay.FitOutSlot0();
            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.True(Host.Find<Window_Room_Cultivation>().IsShow_CultivationSlot_Control_Panel());
            Assert.Equal(Slot0, D.m_Current_Selected_Cultivation_SlotID);

            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Delete");
            RoomPlay.AssertBox(eUIMessageBox_Y.Yes_Or_No, eUIMessageBox_Y_TypeValue.YES_OR_NO_Remove_Plant);
            RoomPlay.Click("Y_Window_Logic.OnClick_CANCEL");
            Assert.False(RoomPlay.GOM.IsVisible_Y_MessageBox());
            Assert.True(D.IsCultivation_Slot(Slot0));

            RoomPlay.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Delete");
            RoomPlay.Click("Y_Window_Logic.OnClick_OK");
            Assert.False(RoomPlay.GOM.IsVisible_Y_MessageBox());
            Assert.False(D.IsCultivation_Slot(Slot0));
            Assert.Equal(-1, D.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.Equal(-1, D.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.Equal(0, D.m_vS_WD_ALLOC___Cultivation_PotID[Slot0]);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
