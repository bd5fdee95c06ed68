using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The grow room: the room's doors and back key, fitting out a slot, watering, growing and
    /// cutting, nutrition, gems and the slots' ranks.</summary>
    public class RoomCultivationTests : GameTestBase
    {
        const int Slot0 = 0;

        // The room's button opens the lobby; the doors to the grow room and back save the game and switch the
        // page (Window_Room.Update then updates the page shown); the world door and the close button shut the room.
        [Fact]
        public void The_room_opens_on_the_lobby_its_doors_switch_pages_with_a_save_and_the_exits_close_it()
        {
            EnterRoom();
            Window_Room room = RoomWindow;
            Assert.True(room.gameObject.activeInHierarchy);
            Assert.True(room.m_Content1_Lobby.activeSelf);
            Assert.False(room.m_Content2_Cultivation.activeSelf);
            Assert.Equal(eGameRoomPositionType.Lobby, Data.m_Current_Room_PositionType);
            string save = MainSaveFile;
            Assert.False(File.Exists(save));

            Click("Window_Room_Lobby_OnClick.OnClick_Lobby_Go_Cultivation");
            Assert.True(File.Exists(save));
            Assert.False(room.m_Content1_Lobby.activeSelf);
            Assert.True(room.m_Content2_Cultivation.activeSelf);
            Assert.Equal(eGameRoomPositionType.Cultivation, Data.m_Current_Room_PositionType);

            Click("Window_Room_Cultivation_OnClick.OnClick_Cultivation_Go_Lobby");
            Assert.True(room.m_Content1_Lobby.activeSelf);
            Assert.False(room.m_Content2_Cultivation.activeSelf);
            Assert.Equal(eGameRoomPositionType.Lobby, Data.m_Current_Room_PositionType);

            Click("Window_Room_Lobby_OnClick.OnClick_Entrance_Cultivation");
            Assert.True(room.m_Content2_Cultivation.activeSelf);
            Click("Window_Room_Cultivation_OnClick.OnClick_Entrance_Lobby");
            Assert.True(room.m_Content1_Lobby.activeSelf);
            EnginePlayer.RunSeconds(1f);

            File.Delete(save);
            Click("Window_Room_Lobby_OnClick.OnClick_Entrance_World");
            Assert.True(File.Exists(save));
            Assert.False(room.gameObject.activeInHierarchy);
            Assert.True(Host.Find<Panel_MainControl>().gameObject.activeInHierarchy);

            Click("Panel_MainControl.Clicked_Room");
            Assert.True(room.gameObject.activeInHierarchy);
            Click("Window_Room.OnClick_CLOSE");
            Assert.False(room.gameObject.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        // The back key: it closes only the topmost thing — the inventory, then an open slot panel, then the grow
        // room goes back to the lobby, and only in the lobby does it close the room.
        [Fact]
        public void The_back_key_closes_the_inventory_then_the_slot_panel_then_the_grow_room_then_the_room()
        {
            EnterGrowRoom();
            Window_Room room = RoomWindow;
            Window_Room_Cultivation grow = Host.Find<Window_Room_Cultivation>();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.True(grow.IsShow_CultivationSlot_Control_Panel());
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Soil");
            Assert.True(RoomInventoryOpen);

            Run("key escape");
            Assert.False(RoomInventoryOpen);
            Assert.True(grow.IsShow_CultivationSlot_Control_Panel());

            Run("key escape");
            Assert.False(grow.IsShow_CultivationSlot_Control_Panel());
            Assert.True(room.m_Content2_Cultivation.activeSelf);

            Run("key escape");
            Assert.True(room.m_Content1_Lobby.activeSelf);
            Assert.False(room.m_Content2_Cultivation.activeSelf);
            Assert.True(room.gameObject.activeInHierarchy);

            Run("key escape");
            Assert.False(room.gameObject.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        // Fit out slot 0 (a seed and a soil from the starting stock beside its pot and light), water it (5 hearts, the first watering plants
        // the seed), let it grow — it grows only while its pot holds water — and cut it into the showcase (50 hearts for a
        // Normal seed); the slot keeps its pot and light and is free for the next seed.
        [Fact]
        public void A_seed_fitted_out_watered_and_grown_is_cut_into_the_showcase()
        {
            EnterGrowRoom();
            FitOutSlot0();
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_PotID[Slot0]);
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_FertilizerID[Slot0]);
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_LightID[Slot0]);
            Assert.Equal(9, Data.m_vS_WD_SEED_HaveNum[0]);
            Assert.Equal(9, Data.m_vS_WD_FERTILIZER_HaveNum[0]);
            Assert.False(RoomInventoryOpen);
            Assert.False(Data.IsCultivation_Slot(Slot0));

            long hearts = Data.Get_Heart_UIValue();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(hearts - 5, Data.Get_Heart_UIValue());
            Assert.True(Data.IsCultivation_Slot(Slot0));
            int remain = Data.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0];
            Assert.True(0 < remain);

            // Window_Room.Update ticks the grow room: the time left falls while there is water.
            EnginePlayer.RunSeconds(1f);
            Assert.True(Data.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0] < remain);

            // A dry pot stops the clock until the next watering (a quarter pot lasts minutes, longer than this first
            // 3-second plant: the pot is emptied as if it had run dry).
            Assert.False(Data.IsCompletion_Cultivation(Slot0));
            Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0] = 0f;
            remain = Data.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0];
            EnginePlayer.RunSeconds(2f);
            Assert.Equal(remain, Data.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[Slot0]);
            GrowSlot0ToHarvest();
            // Grown, the plant shows complete, with its ready-to-cut sign.
            EnginePlayer.RunFrame();
            Window_Room_Cultivation grow = Host.Find<Window_Room_Cultivation>();
            Assert.StartsWith("r_crop_com_", grow.m_vSlot_Plant_Weed_Sprite_Main[Slot0].GetComponent<UISprite>().spriteName);
            Assert.True(grow.m_vSlot_Operation_Cut[Slot0].activeInHierarchy);

            hearts = Data.Get_Heart_UIValue();
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(0, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.True(0 < Data.m_vS_WD_ALLOC___ShowcaseProduct_Weight_Gram[0]);
            Assert.True(0 < Data.m_vS_WD_ALLOC___ShowcaseProduct_Price_Per_Gram[0]);
            Assert.Equal(hearts - 50, Data.Get_Heart_UIValue());
            Assert.Equal(1, Data.m_S_WD_WEED_Harvest_Cnt_Acc);
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.False(Data.IsCultivation_Slot(Slot0));
            EnginePlayer.RunSeconds(1f);
            Assert.False(grow.m_vSlot_Plant_Weed_Sprite_Main[Slot0].activeInHierarchy);
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_PotID[Slot0]);
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_LightID[Slot0]);
            Assert.Empty(Debug.Exceptions);
        }

        // Watering: 5 hearts each; refused (nothing spent) when short of hearts — with the insufficient box —, when the
        // pot is full, and when the fan is broken; a later watering adds a quarter of the pot.
        [Fact]
        public void Watering_takes_five_hearts_and_is_refused_short_of_hearts_on_a_full_pot_and_with_a_broken_fan()
        {
            EnterGrowRoom();
            FitOutSlot0();

            SetHearts(4);
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(4, Data.Get_Heart_UIValue());
            Assert.False(Data.IsCultivation_Slot(Slot0));
            CloseMessageBox();

            SetHearts(500);
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.True(Data.IsCultivation_Slot(Slot0));
            int max = Data.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[Slot0];
            float water = Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0];
            Assert.Equal(max / 4, (int)water);
            Assert.Contains("Water_PercentageBar_00: 25%", Host.Screen());     // the bar fills by its size
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(System.Math.Min(max, water + max / 4), Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0]);
            Assert.Equal(490, Data.Get_Heart_UIValue());

            for (int i = 0; i < 2; i++) Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(max, (int)Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0]);
            long hearts = Data.Get_Heart_UIValue();
            Assert.Contains("not on screen", Host.Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering"));   // a full pot hides it
            Assert.Equal(hearts, Data.Get_Heart_UIValue());

            // A fan worn past its life blocks all watering.
            Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0] = 0;
            Data.m_S_WD_ALLOC___Air_Circulator_ID = 0;
            Data.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec = GameConstData.dul.m_Const_lstProps_Ventilator[0].ST_Volume;
            Click("Window_Room_Cultivation_OnClick.OnClick_Entrance_Lobby");          // back in, the room shows the dry pot
            Click("Window_Room_Lobby_OnClick.OnClick_Entrance_Cultivation");
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.Equal(hearts, Data.Get_Heart_UIValue());
            Assert.Equal(0f, Data.m_vS_WD_ALLOC___Cultivation_Pot_Water[Slot0]);
            Assert.Empty(Debug.Exceptions);
        }

        // Cutting: refused while the showcase is full (its box, nothing spent, the plant stays) or hearts are short (the
        // insufficient box); a plant whose life ran out is thrown away with no product.
        [Fact]
        public void A_cut_is_refused_with_a_full_showcase_or_short_hearts_and_a_dead_plant_is_thrown_away()
        {
            EnterGrowRoom();
            FitOutSlot0();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            GrowSlot0ToHarvest();

            for (int i = 0; i < 20; i++) Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i] = 1;
            long hearts = Data.Get_Heart_UIValue();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(eUIMessageBox_Y.Showcase_Is_Full, OnOffManager.m_CurrentMessageBox_Y);
            Assert.True(Data.m_bCanNotCut_BecauseShowcaseIsFull);
            Assert.Equal(hearts, Data.Get_Heart_UIValue());
            Assert.True(Data.IsCompletion_Cultivation(Slot0));
            CloseMessageBox();
            for (int i = 0; i < 20; i++) Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[i] = -1;

            SetHearts(49);
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
            Assert.Equal(49, Data.Get_Heart_UIValue());
            Assert.True(Data.IsCompletion_Cultivation(Slot0));
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            CloseMessageBox();

            Data.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[Slot0] = 0;
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0");
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.Equal(49, Data.Get_Heart_UIValue());
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Empty(Debug.Exceptions);
        }

        // The slot panel's nutrition only opens for a living plant (before the first watering it is locked); bought and
        // given, it feeds the plant's life each tick. A gem from the starting stock is set in the slot before it grows.
        [Fact]
        public void Nutrition_goes_only_to_a_living_plant_and_feeds_it_and_a_gem_is_set_in_the_slot()
        {
            EnterGrowRoom();
            Data.m_S_WD_ALLOC___StrongBox_ID = 2;      // the fridge placed: it keeps nutrition and gems
            FitOutSlot0();
            Assert.Contains("locked", Host.Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Nutrition"));
            Assert.False(RoomInventoryOpen);
            // A gem goes in before the plant grows.
            int gems = Data.m_vS_WD_JEWEL_HaveNum[0];
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Gem");
            FitFirstItem("X_Window_Room_Inventory_Common_Gem_Info", "Gem");
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_JewelID[Slot0]);
            Assert.Equal(gems - 1, Data.m_vS_WD_JEWEL_HaveNum[0]);

            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Nutrition");
            Assert.True(RoomInventoryOpen);
            PressRoomInventoryItem(0);
            Click("X_Window_Room_Inventory_Common_Nutrition_Info.OnClick_Nutrition_Buy");
            Click("X_Window_Room_Inventory_Common_Nutrition_Info.OnClick_Nutrition_Select");
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[Slot0]);
            Assert.Equal(0, Data.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[0]);
            Assert.False(RoomInventoryOpen);


            // Each tick the supplement adds to the plant's life (up to its maximum; nothing drains it before the first cut).
            int life = Data.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[Slot0] - 100;
            Data.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[Slot0] = life;
            EnginePlayer.RunSeconds(1f);
            int fed = Data.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[Slot0] - life;
            Assert.True(0 < fed && 0 == fed % GameConstData.dul.m_Const_lstProps_Nutrition[0].NP_Max, "fed " + fed);
            Assert.Empty(Debug.Exceptions);
        }

        // Slots 1..4 open at ranks 2, 3, 5 and 7: a locked slot does nothing; an open one is selected and the inventory
        // opens to choose its pot.
        [Fact]
        public void An_empty_slot_opens_the_pot_choice_only_from_its_rank()
        {
            EnterGrowRoom();
            Assert.Equal(1u, Data.m_S_Rank);
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_1_Empty");
            Assert.False(RoomInventoryOpen);
            Assert.NotEqual(1, Data.m_Current_Selected_Cultivation_SlotID);

            Data.m_S_Rank = 2;
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_2_Empty");
            Assert.False(RoomInventoryOpen);
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_1_Empty");
            Assert.True(RoomInventoryOpen);
            Assert.Equal(1, Data.m_Current_Selected_Cultivation_SlotID);
            Assert.Equal(eGameRoom_Operation.Pot_Select, Data.m_Room_Operation_Type);
            Assert.Empty(Debug.Exceptions);
        }

        // Delete: the slot panel's delete asks first (Yes/No box); No keeps the plant, Yes removes it (Remove_Selected_Plant).
        [Fact]
        public void Deleting_a_growing_plant_asks_first_and_removes_it_on_yes()
        {
            EnterGrowRoom();
            FitOutSlot0();
            Click("Window_Room_Cultivation_OnClick.OnClick_Slot_0_Watering");
            Assert.True(Host.Find<Window_Room_Cultivation>().IsShow_CultivationSlot_Control_Panel());
            Assert.Equal(Slot0, Data.m_Current_Selected_Cultivation_SlotID);

            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Delete");
            AssertMessageBox(eUIMessageBox_Y.Yes_Or_No, eUIMessageBox_Y_TypeValue.YES_OR_NO_Remove_Plant);
            Click("Y_Window_Logic.OnClick_CANCEL");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.True(Data.IsCultivation_Slot(Slot0));

            Click("Window_Room_Cultivation_OnClick.OnClick_Slot0_Control_Delete");
            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.False(Data.IsCultivation_Slot(Slot0));
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___Cultivation_SeedID[Slot0]);
            Assert.Equal(-1, Data.m_vS_WD_ALLOC___ShowcaseProduct_SeedID[0]);
            Assert.Equal(0, Data.m_vS_WD_ALLOC___Cultivation_PotID[Slot0]);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
