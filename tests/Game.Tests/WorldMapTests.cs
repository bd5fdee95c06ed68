/*
 * Exercises the world map on level 1: tapping regions and the focus state this sets, the
 * statistics overlay that tints regions, and the pickup points that Spawn_WorldPoint places on
 * regions. Tests enter the world and usually call FirstSaleDone to lift the early locks. They then
 * act through host commands (tap region, tap point, drag, pinch) or direct clicks and read back
 * Data, OnOffManager, the HUD and the panel widgets. Region state lives in Data.m_lstRegions,
 * indexed by region id across 256 slots. A region's pickup kind and value are held in its
 * m_S_WD_WorldMap_LocalEvent fields, where kind 0 means no pickup.
 */
using System.Collections.Generic;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The world map: choosing a region (WorldViewControl -> GOM.OnSelected_Region_WorldMap -> Panel_MainControl),
    /// the statistics overlay (Panel_MainControl.Clicked_Statistics_*) and the pickups on the map (GOM.Spawn_WorldPoint,
    /// SpotManager, GameWorld_UIEventHandler.OnPress_RegionPointArea).</summary>
    public class WorldMapTests : GameTestBase
    {
        /// <summary>
        /// Fetched again on every access rather than cached.
        /// </summary>
        static Panel_MainControl MainPanel { get { return Host.Find<Panel_MainControl>(); } }

        // Clicks a Panel_MainControl button as a player can: only while its collider takes touches.
        void ClickMain(string handler, string field)
        {
            // Reflection fetches the button by field name, so one helper can serve every panel
            // button.
            GameObject button = (GameObject)typeof(Panel_MainControl).GetField(field).GetValue(MainPanel);
            // A locked button has its collider turned off. This assert names the field and fails
            // instead of clicking through the lock.
            Assert.True(button.GetComponent<BoxCollider>().enabled, field + " is locked");
            Click("Panel_MainControl." + handler, field);
        }

        // The first sale and harvest happen in the room; leaving it rechecks the locks.
        void FirstSaleDone()
        {
            // These two counters stand for the first sale and the first harvest.
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            Data.m_S_WD_WEED_Harvest_Cnt_Acc = 1;
            // Opening and closing the room makes the panel check its locks again against the
            // counters above.
            Click("Panel_MainControl.Clicked_Room");
            Click("Window_Room.OnClick_CLOSE");
            // One more frame lets the close finish before checking that no window is left open.
            EnginePlayer.RunFrame();
            Assert.False(OnOffManager.IsVisible_Window());
        }

        HudSetup Hud { get { return Host.Find<HudSetup>(); } }

        // A tap on the map ends in WorldViewControl.Set_SelectRegion with the region under it (CheckArea, BorderMask).
        [Fact]
        public void Tapping_a_region_focuses_it_shows_its_local_panel_and_Local_Exit_goes_back_to_the_world()
        {
            EnterWorld();
            // The tap goes through the map's own picking to find the region under the point.
            Run("tap region " + USA);
            Assert.Equal(USA, Data.m_S_CurrentFocus_Region);
            Assert.Equal(USA, OnOffManager.GetSelected_RegionID());
            Assert.Equal(USA, Hud.m_SelectedRegionID);
            Assert.True(Hud.m_bVisible);
            Assert.True(MainPanel.m_Local.activeSelf);
            Assert.False(MainPanel.m_Global.activeSelf);
            // The summary reads as the region name and its market state, joined by a slash.
            Assert.Equal("USA /  Not in this market yet", LabelText(MainPanel.m_Local_Region_Summary_label));
            Assert.True(MainPanel.m_Local_AdvanceBranch_Icon.activeSelf);
            // Before the first sale and harvest the player is sent to the dispensary first.
            Assert.Equal(eUIMessageBox_Y.Go_Dispensary_First, OnOffManager.m_CurrentMessageBox_Y);
            // Dismisses the box so the exit below starts with no message box open.
            Click("Y_Window_Logic.OnClick_OK");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            ClickMain("Clicked_Local_Exit", "m_Local_Close_Btn");
            // A focus of 0 means no region is selected.
            Assert.Equal(0, Data.m_S_CurrentFocus_Region);
            Assert.False(MainPanel.m_Local.activeSelf);
            Assert.True(MainPanel.m_Global.activeSelf);
            Assert.False(Hud.m_bVisible);

            // A drag to the right pans the map and its spots with it; a tap then finds the region where it now shows.
            WorldViewControl view = Host.Find<WorldViewControl>();
            // Spot names pad the id to three digits; for example, id 7 gives Region Spot 007.
            Transform spot = Host.Find<SpotManager>().transform.Find("Region Spot " + USA.ToString("D3"));
            float offset = view.m_uvOffset.x, x = spot.position.x;
            // A 200-pixel drag to the right, followed by a second of settling.
            Run("drag 500 300 700 300");
            Run("wait 1");
            // The texture offset moves the opposite way to the spots, which move right by more
            // than 100 units.
            Assert.True(view.m_uvOffset.x < offset);
            Assert.True(spot.position.x > x + 100f);
            // The tap finds the region at its new on-screen place, so picking follows the pan.
            Run("tap region " + USA);
            Assert.Equal(USA, Data.m_S_CurrentFocus_Region);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Focus_rules_no_warning_after_the_first_sale_an_open_market_shows_its_branch_the_sea_clears_and_the_tutorial_lock_holds()
        {
            EnterWorld();
            FirstSaleDone();
            WorldViewControl view = Host.Find<WorldViewControl>();
            // Grants Russia a market directly, at no cost.
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, Russia);

            Run("tap region " + Russia);
            // After the first sale, no dispensary box appears.
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal(Russia, Data.m_S_CurrentFocus_Region);
            // The label is the region name followed only by spaces and a slash, which TrimEnd
            // removes.
            Assert.Equal("Russia", LabelText(MainPanel.m_Local_Region_Summary_label).TrimEnd(' ', '/'));
            Assert.True(MainPanel.m_Local_ExistBranch_Icon.activeSelf);
            Assert.False(MainPanel.m_Local_AdvanceBranch_Icon.activeSelf);

            // A tap on no region (the sea, top right) clears the focus.
            Run("tap 1200 700");
            // The sea has no region, so the focus goes back to 0 and the global panel returns.
            Assert.Equal(0, Data.m_S_CurrentFocus_Region);
            Assert.True(MainPanel.m_Global.activeSelf);
            Assert.False(Hud.m_bVisible);

            // While the tutorial points at one region, taps on others are ignored.
            view.Set_Tutorial_Region_Lock(Russia);
            Run("tap region " + USA);
            // The tap on USA is ignored and the focus stays clear.
            Assert.Equal(0, Data.m_S_CurrentFocus_Region);
            Run("tap region " + Russia);
            Assert.Equal(Russia, Data.m_S_CurrentFocus_Region);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_statistics_overlay_tints_the_map_by_the_chosen_statistic_and_closes_clear()
        {
            // The chart button starts locked; FirstSaleDone unlocks it.
            EnterWorld();
            // Before the first sale the chart button is locked.
            Assert.False(MainPanel.m_Global_Chart_Btn.GetComponent<BoxCollider>().enabled);
            Assert.True(MainPanel.m_Global_Chart_Lock.activeSelf);
            FirstSaleDone();
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, USA);
            Data.m_lstRegions[USA].m_isSeedout = 1;
            // The tint for each statistic is read from this array after the statistic is chosen.
            Color[] colors = Hud.m_AreaColor;

            ClickMain("Clicked_Statistics", "m_Global_Chart_Btn");
            Assert.True(MainPanel.m_Global_VisualStatistics.activeSelf);

            // Smoking rate: every used region in green, the highest pure green; unused ids clear.
            ClickMain("Clicked_Statistics_SmokingRate", "m_Global_VisualStatistics_Type_SR");
            Assert.Equal("Smoking Rate", LabelText(MainPanel.m_Global_VisualStatistics_Label));
            Assert.True(Hud.m_bVisible);
            // Finds the used region with the highest smoking rate. Only a strictly higher rate
            // replaces the current best, so on a tie the lower id is kept.
            double top = 0;
            int topId = 0;
            for (int i = 0; i < 256; i++)
                if (Data.m_lstRegions[i].IsUseRegion() && Data.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate > top)
                { top = Data.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate; topId = i; }
            // The top region gets pure green at full alpha.
            Assert.Equal(new Color(0f, 1f, 0f, 1f), colors[topId]);
            Assert.Equal(0f, colors[62].a);

            // Market share: only regions with a market are tinted, the others darkened.
            ClickMain("Clicked_Statistics_MarketShare", "m_Global_VisualStatistics_Type_MS");
            Assert.Equal("Market Share", LabelText(MainPanel.m_Global_VisualStatistics_Label));
            Assert.Equal(1f, colors[USA].r);
            Assert.Equal(1f, colors[USA].a);
            // A region without a market is darkened to 0.1 grey at 0.8 alpha.
            Assert.Equal(new Color(0.1f, 0.1f, 0.1f, 0.8f), colors[Russia]);

            // Seed hunter: the count of regions whose seed was found.
            ClickMain("Clicked_Statistics_SeedHunter", "m_Global_VisualStatistics_Type_SH");
            // 1 of 113 regions, because only USA has its seed found.
            Assert.Equal("Seed Hunter : [1/113]", LabelText(MainPanel.m_Global_VisualStatistics_Label));
            Assert.Equal(new Color(0.35f, 0.65f, 0.35f, 1f), colors[USA]);
            Assert.Equal(new Color(0.1f, 0.1f, 0.1f, 0.8f), colors[Russia]);

            ClickMain("Clicked_Statistics_EarningRate", "m_Global_VisualStatistics_Type_ER");
            Assert.Equal("Earning Rate", LabelText(MainPanel.m_Global_VisualStatistics_Label));
            Assert.Equal(1f, colors[USA].a);
            Assert.Equal(new Color(0.1f, 0.1f, 0.1f, 0.8f), colors[Russia]);

            Click("Panel_MainControl.Clicked_Statistics_Close");
            Assert.False(MainPanel.m_Global_VisualStatistics.activeSelf);
            Assert.False(Hud.m_bVisible);
            // Closing resets the label to World Map and hides the tint.
            Assert.Equal("World Map", LabelText(MainPanel.m_Global_VisualStatistics_Label));

            // Opened again, the same statistic tints the map again.
            ClickMain("Clicked_Statistics", "m_Global_Chart_Btn");
            // Reopening and choosing a statistic shows the tint again.
            ClickMain("Clicked_Statistics_EarningRate", "m_Global_VisualStatistics_Type_ER");
            Assert.True(Hud.m_bVisible);
            Assert.Empty(Debug.Exceptions);
        }

        List<int> DiamondPoints() { return Points(eGameLocalEventType.Diamond); }

        List<int> Points(eGameLocalEventType kind)
        {
            List<int> ids = new List<int>();
            // Checks all 256 slots and lists each region whose event kind equals kind.
            for (int i = 0; i < 256; i++)
                if ((int)kind == Data.m_lstRegions[i].m_S_WD_WorldMap_LocalEvent) ids.Add(i);
            return ids;
        }

        GameObject RegionPoint(int region)
        {
            // D3 pads the id to three digits, matching both the spot name and the point name.
            string n = region.ToString("D3");
            return Host.Find<SpotManager>().transform.Find("Region Spot " + n + "/Region Point " + n).gameObject;
        }

        // A press on the region's point on the map.
        void Press(int region)
        {
            // The host presses the point where it is drawn, so it refuses hidden or off-screen
            // points, as the later tests check.
            Run("tap point " + region);
        }

        [Fact]
        public void Diamonds_spawned_on_the_map_show_at_their_regions_and_a_press_pays_once_and_hides_the_point()
        {
            EnterWorld();
            FirstSaleDone();

            // 3 * 60 * 60 = 10,800 seconds away.
            OnOffManager.Spawn_WorldPoint(3 * 60 * 60);   // three hours away, as on a welcome back
            List<int> points = DiamondPoints();
            Assert.NotEmpty(points);
            int r = points[0];
            GameObject point = RegionPoint(r);
            Assert.True(point.activeSelf);
            Assert.Equal("Spot_Event_Diamond", point.GetComponent<UISprite>().spriteName);
            long value = Data.m_lstRegions[r].m_S_WD_WorldMap_LocalEvent_Value;
            Assert.True(value > 0);
            // The point's button label shows the value in the n0 format, with thousands
            // separators.
            Assert.Equal(string.Format("{0:n0}", value), LabelText(point.transform.Find("Button").gameObject));

            long diamonds = Data.Get_Diamond_UIValue();
            Press(r);
            Assert.Equal(diamonds + value, Data.Get_Diamond_UIValue());
            // The HUD shows the gain as a plus sign and the value.
            Assert.Equal("+ " + value, LabelText(Host.Find<Panel_Status>().m_Diamond_Hud_Label));
            Assert.False(point.activeSelf);
            Assert.Equal(0, Data.m_lstRegions[r].m_S_WD_WorldMap_LocalEvent);

            // A second tap gets no point shown and pays nothing more.
            Assert.Contains("no point shown", Host.RunCommand("tap point " + r));
            Assert.Equal(diamonds + value, Data.Get_Diamond_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // Three hours away give more than five Money and five HIGH points; each kind is held at five a spawn.
        [Fact]
        public void Money_and_HIGH_points_are_spawned_beside_the_diamonds_each_with_its_value()
        {
            EnterWorld();
            FirstSaleDone();

            OnOffManager.Spawn_WorldPoint(3 * 60 * 60);
            foreach (eGameLocalEventType kind in new[] { eGameLocalEventType.Money, eGameLocalEventType.HIGH })
            {
                List<int> points = Points(kind);
                // Between one and five points of each kind, since each kind is capped at five per
                // spawn.
                Assert.InRange(points.Count, 1, 5);
                GameObject point = RegionPoint(points[0]);
                Assert.True(point.activeSelf);
                Assert.Equal("Spot_Event_" + kind, point.GetComponent<UISprite>().spriteName);
                long value = Data.m_lstRegions[points[0]].m_S_WD_WorldMap_LocalEvent_Value;
                Assert.True(value > 0);
                Assert.Equal(string.Format("{0:n0}", value), LabelText(point.transform.Find("Button").gameObject));
            }

            // Zoomed in, with a point's region dragged on screen, the point sits over it and is pressed; one whose region is
            // off screen can't be.
            Camera camera = Host.Find<WorldViewControl>().m_objMainCamera;
            Rect screen = new Rect(0f, 0f, 1280f, 720f);
            int near = Points(eGameLocalEventType.Money)[0];
            // The pinch zooms in around the screen centre.
            Run("pinch 640 360 100 500");
            // Up to ten drags move the map until the spot that holds the point is inside the 1280
            // by 720 screen; the parent spot's position is used.
            for (int i = 0; i < 10 && !screen.Contains(camera.WorldToScreenPoint(RegionPoint(near).transform.parent.position)); i++)
            {
                // to is the spot's offset from the screen centre. The z value is subtracted too,
                // but only x and y are used for the drag.
                Vector3 to = camera.WorldToScreenPoint(RegionPoint(near).transform.parent.position) - new Vector3(640f, 360f, 10f);
                // Each drag is clamped to 300 pixels. For example, a spot at x 1400 gives to.x
                // 760, which clamps to 300, so the drag runs from 640 to 340 and pulls the spot
                // left.
                Run(string.Format("drag 640 360 {0:0} {1:0}", 640f - Mathf.Clamp(to.x, -300f, 300f), 360f - Mathf.Clamp(to.y, -300f, 300f)));
            }
            Run("tap point " + near);
            // HIGH points whose region is still off screen are refused.
            foreach (int far in Points(eGameLocalEventType.HIGH))
                if (!screen.Contains(camera.WorldToScreenPoint(RegionPoint(far).transform.parent.position)))
                    Assert.Contains("off screen", Host.RunCommand("tap point " + far));
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Pickup_rules_none_before_the_first_sale_or_in_the_tutorial_at_most_ten_diamonds_and_money_or_HIGH_points_pay_their_value()
        {
            EnterWorld();
            OnOffManager.Spawn_WorldPoint(3 * 60 * 60);
            // No diamonds spawn before the first sale.
            Assert.Empty(DiamondPoints());

            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            Data.m_S_Tutorial_Seq = 2;
            OnOffManager.Spawn_WorldPoint(3 * 60 * 60);
            // The sale is now done, but tutorial step 2 still blocks spawning.
            Assert.Empty(DiamondPoints());
            // -1 marks the tutorial as finished.
            Data.m_S_Tutorial_Seq = -1;

            for (int i = 0; i < 10; i++) OnOffManager.Spawn_WorldPoint(3 * 60 * 60);
            // Ten more spawns leave exactly ten diamonds, the cap.
            Assert.Equal(10, DiamondPoints().Count);

            // Points of money and HIGH pay their own currency.
            Data.m_lstRegions[USA].m_S_WD_WorldMap_LocalEvent = (int)eGameLocalEventType.Money;
            Data.m_lstRegions[USA].m_S_WD_WorldMap_LocalEvent_Value = 5000;
            Data.m_lstRegions[Russia].m_S_WD_WorldMap_LocalEvent = (int)eGameLocalEventType.HIGH;
            Data.m_lstRegions[Russia].m_S_WD_WorldMap_LocalEvent_Value = 30;
            // Setting the data alone does not show a point; SetVisible_RegionPoint shows it so the
            // press can reach it.
            Host.Find<SpotManager>().SetVisible_RegionPoint(USA, eGameLocalEventType.Money, 5000);
            Host.Find<SpotManager>().SetVisible_RegionPoint(Russia, eGameLocalEventType.HIGH, 30);
            long money = Data.Get_Money_UIValue(), high = Data.Get_HIGH_UIValue();
            Press(USA);
            Press(Russia);
            Assert.Equal(money + 5000, Data.Get_Money_UIValue());
            Assert.Equal(high + 30, Data.Get_HIGH_UIValue());
            // A pressed point's stored value is cleared to 0.
            Assert.Equal(0, Data.m_lstRegions[USA].m_S_WD_WorldMap_LocalEvent_Value);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
