/*
 * Drives the main control board of the game world: it locks or unlocks the global and local
 * buttons based on saved progress, switches between a global view and a panel for the focused
 * region, and paints a per-region statistics overlay on the world HUD. Most button handlers
 * forward to the GameOnOffManager taken from m_GAMELOGIC, which Awake caches along with the save
 * data m_GD, so those handlers need Awake to have run first. Refresh_UI is the central redraw: it
 * runs Check_Lock and Check_New, then fills the local or global labels depending on whether
 * m_GD.m_S_CurrentFocus_Region is above zero. Each statistics button goes through
 * Reset_VisualStatistics and then Change_VisualStatisticsMode, which writes colors into the
 * HudSetup array and has HudSetup use them. m_bClicked records UI presses for other code and is
 * cleared in LateUpdate once no touches remain.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
    public class Panel_MainControl : MonoBehaviour {

        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Save and progress data read throughout this class (regions, rank, sales count, focus
        /// region). It is cached in Awake, and again lazily in Change_VisualStatisticsMode.
        /// </summary>
        private GameLogicData_LoadSave m_GD;
        /// <summary>
        /// Manager for windows, help tips, sound and message boxes; most click handlers delegate to
        /// it. It is cached in Awake.
        /// </summary>
        private GameOnOffManager m_GameOnOffManager;
        public GameObject m_WorldHud;
        /// <summary>
        /// HudSetup and WorldSetup are fetched lazily on the first Change_VisualStatisticsMode
        /// call, not in Awake.
        /// </summary>
        private HudSetup m_HS;
        public GameObject m_GameWorld;
        private WorldSetup m_WS;
        public GameObject m_Window_Global_Farm_Lab;
        public GameObject m_Window_Global_Inventory;
        public GameObject m_Window_Local_Status;
        public GameObject m_Panel_Task;
        public GameObject m_Panel_Status;
        /// <summary>
        /// Cached on first use by Clicked_Ads, Clicked_ADFREE or OnGameInit.
        /// </summary>
        private Panel_Status m_Panel_Status_Script;
        /// <summary>
        /// Scratch string reused for label text and localization keys. No caller relies on its
        /// value between calls.
        /// </summary>
        private string m_cText;
        /// <summary>
        /// True from a UI-area press or click until LateUpdate sees zero touches; other code reads
        /// it through GetClickedUIArea.
        /// </summary>
        private bool m_bClicked;
        /// <summary>
        /// Last mode applied by Change_VisualStatisticsMode. A request for the same mode returns
        /// early without recoloring.
        /// </summary>
        private eGameVisualStatisticsMode m_CurrentVisualStatisticsMode;

        public GameObject m_Root;
        public GameObject m_Move;
        public GameObject m_Global;
        public GameObject m_Global_Region_Btn;
        public GameObject m_Global_Region_Lock;
        public GameObject m_Global_Region_New;
        public GameObject m_Global_Region_MarketAdvanceNum_Label;
        public GameObject m_Global_Region_MarketShare_Label;
        public GameObject m_Global_Region_SmokingRate_Label;
        public GameObject m_Global_Chart_Btn;
        public GameObject m_Global_Chart_Lock;
        public GameObject m_Global_Cultivation_Btn;
        public GameObject m_Global_Cultivation_Lock;
        public GameObject m_Global_Cultivation_New;
        public GameObject m_Global_Cultivation_Insufficient_Warning;
        public GameObject m_Global_Inventory_Btn;
        public GameObject m_Global_Inventory_Lock;
        public GameObject m_Global_Inventory_New;
        public GameObject m_Global_VisualStatistics;
        public GameObject m_Global_VisualStatistics_Label;
        public GameObject m_Global_VisualStatistics_Type_SR;
        public GameObject m_Global_VisualStatistics_Type_MS;
        public GameObject m_Global_VisualStatistics_Type_SH;
        public GameObject m_Global_VisualStatistics_Type_SH_Sub;
        public GameObject m_Global_VisualStatistics_Type_SH_Lock;
        public GameObject m_Global_VisualStatistics_Type_ER;
        public GameObject m_Global_VisualStatistics_Type_ER_Lock;
        public GameObject m_Local;
        public GameObject m_Local_Close_Btn;
        public GameObject m_Local_Region;
        public GameObject m_Local_Region_Lock;
        public GameObject m_Local_Region_New;
        public GameObject m_Local_Region_Summary_label;
        public GameObject m_Local_AdvanceBranch_Icon;
        public GameObject m_Local_ExistBranch_Icon;
        public GameObject m_Local_MarketShare_Label;
        public GameObject m_Local_SmokingRate_Label;
        public GameObject m_Room_Btn;
        public GameObject m_Room_New;
        public GameObject m_ShowBtn;
        public GameObject m_ADFREE_Btn;

        /// <summary>
        /// Fully transparent; used for unused regions in the smoking-rate overlay.
        /// </summary>
        private Color m_Color_Statistics_None = new Color(0f, 0f, 0f, 0f);
        /// <summary>
        /// Seed-hunter overlay colors: brownish for started regions whose m_isSeedout is zero,
        /// green for started regions with a nonzero value.
        /// </summary>
        private Color m_Color_Statistics_SeedHunter_NoRewardStartup = new Color(0.4f, 0.3f, 0f, 1f);
        private Color m_Color_Statistics_SeedHunter_RewardStartup = new Color(0.35f, 0.65f, 0.35f, 1f);
        /// <summary>
        /// Dark, mostly opaque fill for regions that do not qualify in the market-share,
        /// seed-hunter and earning-rate overlays.
        /// </summary>
        private Color m_Color_Opaque_Dark = new Color(0.1f, 0.1f, 0.1f, 0.8f);

        /// <summary>
        /// Shared builder for composed label text. Each user clears it by setting Length to 0
        /// before appending.
        /// </summary>
        private StringBuilder m_SB = new StringBuilder();

        /// <summary>
        /// With mouse input Input.touchCount is 0, so LateUpdate clears the flag in the same frame
        /// it was set. While a finger is down, the flag stays true until every touch lifts.
        /// </summary>
        public bool GetClickedUIArea()
        {
            return m_bClicked;
        }

        public void OnPress_UIArea(GameObject OBJ)
        {
            // The flag is set before forwarding, so it is already true while the UI event handler
            // runs.
            m_bClicked = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
        }

        public void OnClick_UIArea(GameObject OBJ)
        {
            // Clicks set the same flag as presses, so GetClickedUIArea cannot tell the two apart.
            m_bClicked = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
        }

        public void Clicked_Statistics( GameObject obj )
        {
            // Both the statistics icon and the close button toggle the panel, so pressing either
            // one while the panel is open closes it.
            ToggleVisible_GlobalVisualStatistics();
        }

        public bool IsShow_MainControlBoard()
        {
            // The board counts as shown whenever the show button is hidden; an active show button
            // means the board is collapsed.
            if (m_ShowBtn.activeSelf) return false;

            return true;
        }

        public void Show_MainControlBoard()
        {
            // Show_MainControlBoard, Open_MainControlBoard and Close_MainControlBoard all act
            // through the ShowHideControl_Panel_MainControl component on m_Move.
            m_Move.GetComponent<ShowHideControl_Panel_MainControl>().ShowUpTarget();
        }

        public void Open_MainControlBoard()
        {
            m_Move.GetComponent<ShowHideControl_Panel_MainControl>().Do_Show();
        }

        public void Close_MainControlBoard()
        {
            m_Move.GetComponent<ShowHideControl_Panel_MainControl>().Do_Hide();
        }

        //Global
        public void Set_Lock_GlobalRegion(bool bFlag)
        {
            // Locking shows the lock overlay and disables the BoxCollider, so the button stops
            // receiving clicks. The tint is COLOR_MAINCONTROL_BTN in both branches, so the overlay
            // and collider are what mark the state. The chart, cultivation, inventory and
            // local-region setters follow the same pattern.
            m_Global_Region_Lock.SetActive(bFlag);
            if (bFlag)
            {
                m_Global_Region_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            else
            {
                m_Global_Region_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            m_Global_Region_Btn.GetComponent<BoxCollider>().enabled = !bFlag;
        }

        public void Set_New_GlobalRegion(bool bFlag)
        {
            // New markers are shown or hidden independently of the lock state.
            m_Global_Region_New.SetActive(bFlag);
        }

        public void Set_Lock_GlobalChart(bool bFlag)
        {
            m_Global_Chart_Lock.SetActive(bFlag);
            if (bFlag)
            {
                m_Global_Chart_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            else
            {
                m_Global_Chart_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            m_Global_Chart_Btn.GetComponent<BoxCollider>().enabled = !bFlag;
        }

        public void Set_Lock_GlobalCultivation(bool bFlag)
        {
            m_Global_Cultivation_Lock.SetActive(bFlag);
            if (bFlag)
            {
                m_Global_Cultivation_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            else
            {
                m_Global_Cultivation_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            m_Global_Cultivation_Btn.GetComponent<BoxCollider>().enabled = !bFlag;
        }

        public void Set_New_GlobalCultivation(bool bFlag)
        {
            m_Global_Cultivation_New.SetActive(bFlag);
        }

        public void Set_Lock_GlobalInventory(bool bFlag)
        {
            m_Global_Inventory_Lock.SetActive(bFlag);
            if (bFlag)
            {
                m_Global_Inventory_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            else
            {
                m_Global_Inventory_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            m_Global_Inventory_Btn.GetComponent<BoxCollider>().enabled = !bFlag;
        }

        public void Set_New_GlobalInventory(bool bFlag)
        {
            m_Global_Inventory_New.SetActive(bFlag);
        }

        //Global
        public void Clicked_Global_Region(GameObject OBJ)
        {
            // Opens the Company window through the manager.
            m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Company, 0, true, true);
        }

        public void Clicked_Global_Farm_Lab(GameObject OBJ)
        {
            // Force-hides the open-farm tip and re-evaluates the farm-tab tip before the farm
            // window opens.
            m_GameOnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.P_Open_Farm, false);    //Force
            m_GameOnOffManager.HelpTip_Update(eMyHelpTip.WFL_Tab_Farm, false);

            m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Global_Farm_Lab, 0, true, true);
        }

        public void Clicked_Global_Inventory(GameObject OBJ)
        {
            m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Global_Inventory, 0, true, true);
        }

        public void Clicked_Local_Exit(GameObject OBJ)
        {
            // Leaving the local view sets the focus to 0. Refresh_UI treats 0 as no region
            // selected, so the redraw below switches back to the global panel.
            m_GameOnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.P_Close_Local, false);    //Force

            m_GD.m_S_CurrentFocus_Region = 0;
            m_GameOnOffManager.NoSelect_Region_WorldMap();

            Refresh_UI();
        }

        public void Clicked_Local_Region(GameObject OBJ)
        {
            // The local status window opens only when a region is focused. The tutorial trigger
            // below fires either way while the tutorial is active.
            if (0 < m_GD.m_S_CurrentFocus_Region)
            {
                m_GameOnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.P_Tab_Local, false);        //Force

                m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Local_Status, 0, true, true);
            }

            if (m_GD.IsTutorialStatus())
            {
                m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Click_Local_Panel, 0);
            }
        }

        //Global_Statistics
        public void Clicked_Statistics_SmokingRate( GameObject obj )
        {
            // Every statistics button follows one sequence: Reset_VisualStatistics restores all
            // type buttons and the default label, then the chosen button is tinted as selected and
            // the overlay mode is switched.
            Reset_VisualStatistics();

            m_cText = UI_Common_String.UI_MPGLO_Stat_SmokingRate;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text = m_cText;

            m_Global_VisualStatistics_Type_SR.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_SELECTED;
            Change_VisualStatisticsMode(eGameVisualStatisticsMode.SR);
        }

        public void Clicked_Statistics_MarketShare( GameObject obj )
        {
            Reset_VisualStatistics();

            m_cText = UI_Common_String.UI_MPGLO_Stat_MarketShare;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text = m_cText;

            m_Global_VisualStatistics_Type_MS.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_SELECTED;
            Change_VisualStatisticsMode(eGameVisualStatisticsMode.MS);
        }

        public void Clicked_Statistics_SeedHunter(GameObject OBJ)
        {
            Reset_VisualStatistics();

            // Counts used regions whose m_isSeedout is positive.
            int iCount = 0;

            for (int i = 0; i < m_GD.m_lstRegions.Count; i++)
            {
                if (m_GD.m_lstRegions[i].IsUseRegion() && 0 < m_GD.m_lstRegions[i].m_isSeedout)
                {
                    ++iCount;
                }
            }

            m_SB.Length = 0;
            m_SB.Append(UI_Common_String.UI_MPGLO_Stat_SeedHunter);
            // The label uses NGUI color tags. With 5 qualifying regions the suffix reads " :
            // [5/113]" with the 5 in green. The 113 is a fixed denominator and is not derived from
            // m_lstRegions.
            m_SB.Append(string.Format(" : [[00ff00]{0}[-]/{1}]", iCount, 113));
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text = m_SB.ToString();

            m_Global_VisualStatistics_Type_SH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_SELECTED;
            // Seed hunter has a second widget, so both widgets are tinted.
            m_Global_VisualStatistics_Type_SH_Sub.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_SELECTED;

            Change_VisualStatisticsMode(eGameVisualStatisticsMode.SH);
        }

        public void Clicked_Statistics_EarningRate(GameObject OBJ)
        {
            Reset_VisualStatistics();

            m_cText = UI_Common_String.UI_MPGLO_Stat_EarningRate;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text = m_cText;

            m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_SELECTED;
            Change_VisualStatisticsMode(eGameVisualStatisticsMode.ER);
        }

        public void Clicked_Room(GameObject obj)
        {
            // Music is stopped before the Room window opens. This call passes 1 where the other
            // window openers pass 0.
            m_GameOnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.P_Go_Dispensary, false);        //Force
            m_GameOnOffManager.Stop_BGM();
            m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Room, 1, true, true);
        }

        private void Change_VisualStatisticsMode(eGameVisualStatisticsMode a)
        {
            // The lookups are lazy because Start reaches this method through
            // SetVisible_GlobalVisualStatistics, and HudSetup and WorldSetup are not cached in
            // Awake.
            if( null == m_GD )
            {
                m_GD = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if (null == m_HS)
            {
                m_HS = m_WorldHud.GetComponent<HudSetup>();
            }

            if (null == m_WS)
            {
                m_WS = m_GameWorld.GetComponent< WorldSetup>();
            }

            // Reselecting the current mode does nothing, so colors are not recomputed until a
            // different mode has been chosen first, for instance None on close.
            if (m_CurrentVisualStatisticsMode == a )
                return;

            m_CurrentVisualStatisticsMode = a;

            switch (m_CurrentVisualStatisticsMode)
            {
                case eGameVisualStatisticsMode.None:
                    // None hides the statistics panel and the world HUD overlay.
                    m_Global_VisualStatistics.SetActive(false);
                    m_WS.SetVisibleHud(false);
                    break;
                case eGameVisualStatisticsMode.SR:
                    {
                        float fDivider = 0f;

                        // The first pass finds the largest local smoking rate over used regions.
                        // All loops here cover indices 0 to 255, so m_lstRegions and
                        // m_FullAreaColor_For_Statistics need at least 256 entries.
                        for( int i = 0; i < 256; i++)
                        {
                            if (m_GD.m_lstRegions[i].IsUseRegion()
                                &&
                                fDivider < m_GD.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate)
                            {
                                fDivider = (float)m_GD.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate;
                            }
                        }

                        for (int i = 0; i < 256; i++)
                        {
                            float fColor;

                            if (m_GD.m_lstRegions[i].IsUseRegion())
                            {
                                // Each rate is normalized against the maximum. With a maximum of
                                // 40 and a region at 10, fColor is 0.25, giving r and b of 0.75
                                // and g of 1, a pale green. The top region gets pure green.
                                fColor = (float)(m_GD.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate / fDivider);

                                m_HS.m_FullAreaColor_For_Statistics[i].a = 1f;
                                m_HS.m_FullAreaColor_For_Statistics[i].r = 1f - fColor;
                                m_HS.m_FullAreaColor_For_Statistics[i].g = 1f;
                                m_HS.m_FullAreaColor_For_Statistics[i].b = 1f - fColor;
                            }
                            else
                            {
                                // Unused regions are painted fully transparent.
                                m_HS.m_FullAreaColor_For_Statistics[i] = m_Color_Statistics_None;
                            }
                        }

                        // Input.ResetInputAxes zeroes axes and button states for the rest of the
                        // frame. It is called on both sides of the HUD update, and every colored
                        // mode repeats this sequence.
                        Input.ResetInputAxes();

                        // Called only after all 256 entries of m_FullAreaColor_For_Statistics have
                        // been written for this mode.
                        m_HS.TestFullAreaColor();
                        m_WS.SetVisibleHud(true);

                        Input.ResetInputAxes();
                    }
                    break;
                case eGameVisualStatisticsMode.MS:
                    {
                        float fDivider = 0f;

                        for (int i = 0; i < 256; i++)
                        {
                            // Only used regions that have started count toward the market-share
                            // maximum and the coloring.
                            if (m_GD.m_lstRegions[i].IsUseRegion() && m_GD.m_lstRegions[i].IsLocalStart())
                            {
                                if (fDivider < m_GD.m_lstRegions[i].GetMyCompany_MarketShare())
                                {
                                    fDivider = m_GD.m_lstRegions[i].GetMyCompany_MarketShare();
                                }
                            }
                        }

                        for (int i = 0; i < 256; i++)
                        {
                            if (m_GD.m_lstRegions[i].IsUseRegion() && m_GD.m_lstRegions[i].IsLocalStart())
                            {
                                // Same normalization, into a red scale. A share of 2 against a
                                // maximum of 8 gives fColor 0.25, so g and b drop to 0.75 while r
                                // stays 1.
                                float fColor = m_GD.m_lstRegions[i].GetMyCompany_MarketShare() / fDivider;

                                m_HS.m_FullAreaColor_For_Statistics[i].a = 1f;
                                m_HS.m_FullAreaColor_For_Statistics[i].r = 1f;
                                m_HS.m_FullAreaColor_For_Statistics[i].g = 1f - fColor;
                                m_HS.m_FullAreaColor_For_Statistics[i].b = 1f - fColor;
                            }
                            else
                            {
                                // Regions that are unused or not yet started are darkened.
                                m_HS.m_FullAreaColor_For_Statistics[i] = m_Color_Opaque_Dark;
                            }
                        }

                        Input.ResetInputAxes();

                        m_HS.TestFullAreaColor();
                        m_WS.SetVisibleHud(true);

                        Input.ResetInputAxes();
                    }
                    break;
                case eGameVisualStatisticsMode.SH:
                    {
                        // Seed-hunter coloring checks only IsLocalStart, not IsUseRegion. It uses
                        // two fixed colors rather than a scale.
                        for (int i = 0; i < 256; i++)
                        {
                            if (m_GD.m_lstRegions[i].IsLocalStart())
                            {
                                if( 0 == m_GD.m_lstRegions[i].m_isSeedout )
                                {
                                    m_HS.m_FullAreaColor_For_Statistics[i] = m_Color_Statistics_SeedHunter_NoRewardStartup;
                                }
                                else
                                {
                                    m_HS.m_FullAreaColor_For_Statistics[i] = m_Color_Statistics_SeedHunter_RewardStartup;
                                }
                            }
                            else
                            {
                                m_HS.m_FullAreaColor_For_Statistics[i] = m_Color_Opaque_Dark;
                            }
                        }

                        Input.ResetInputAxes();

                        m_HS.TestFullAreaColor();
                        m_WS.SetVisibleHud(true);

                        Input.ResetInputAxes();
                    }
                    break;
                case eGameVisualStatisticsMode.ER:
                    {
                        long lDivider = 0;

                        // Finds the maximum daily profit over used, started regions.
                        for (int i = 0; i < 256; i++)
                        {
                            if (m_GD.m_lstRegions[i].IsUseRegion() && m_GD.m_lstRegions[i].IsLocalStart())
                            {
                                if (lDivider < m_GD.m_lstRegions[i].GameLogic_lRegion_LocalCompany_Profit_Per_Day)
                                {
                                    lDivider = m_GD.m_lstRegions[i].GameLogic_lRegion_LocalCompany_Profit_Per_Day;
                                }
                            }
                        }

                        for (int i = 0; i < 256; i++)
                        {
                            if (m_GD.m_lstRegions[i].IsUseRegion() && m_GD.m_lstRegions[i].IsLocalStart())
                            {
                                long lCost = m_GD.m_lstRegions[i].GetMyCompnay_NeedProductValue_Per_Day();

                                long lHave = m_GD.m_lstRegions[i].GameLogic_lRegion_UsedSalaryCost_Per_Day;

                                // A region is painted a fixed red when its daily profit is zero or
                                // negative, or when its needed product value per day exceeds its
                                // used salary cost per day.
                                if(0 >= m_GD.m_lstRegions[i].GameLogic_lRegion_LocalCompany_Profit_Per_Day || lCost > lHave)
                                {
                                    m_HS.m_FullAreaColor_For_Statistics[i].a = 1f;
                                    m_HS.m_FullAreaColor_For_Statistics[i].r = 1f;
                                    m_HS.m_FullAreaColor_For_Statistics[i].g = 0.3f;
                                    m_HS.m_FullAreaColor_For_Statistics[i].b = 0.3f;
                                }
                                else
                                {
                                    // Profit is scaled against a tenth of the maximum, and
                                    // lDivider/10 uses integer division. With a maximum of 1000
                                    // the divisor is 100, so a region earning 50 gets fColor 0.5
                                    // and r and b of 0.5.
                                    float fColor = (float)((double)m_GD.m_lstRegions[i].GameLogic_lRegion_LocalCompany_Profit_Per_Day / (double)(lDivider/10));

                                    m_HS.m_FullAreaColor_For_Statistics[i].a = 1f;
                                    m_HS.m_FullAreaColor_For_Statistics[i].r = 1f - fColor;
                                    m_HS.m_FullAreaColor_For_Statistics[i].g = 1f;
                                    m_HS.m_FullAreaColor_For_Statistics[i].b = 1f - fColor;
                                }
                            }
                            else
                            {
                                m_HS.m_FullAreaColor_For_Statistics[i] = m_Color_Opaque_Dark;
                            }
                        }

                        Input.ResetInputAxes();

                        m_HS.TestFullAreaColor();
                        m_WS.SetVisibleHud(true);

                        Input.ResetInputAxes();
                    }
                    break;
            }
        }

        public void Clicked_Statistics_Close( GameObject obj )
        {
            ToggleVisible_GlobalVisualStatistics();
        }

        private void Reset_VisualStatistics()
        {
            // Restores the type buttons without changing m_CurrentVisualStatisticsMode. The
            // seed-hunter and earning-rate buttons take their color and collider state from their
            // lock overlays, which SetVisible_GlobalVisualStatistics_AdvancedMode sets.
            m_Global_VisualStatistics_Type_SR.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
            m_Global_VisualStatistics_Type_MS.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;

            if (m_Global_VisualStatistics_Type_SH_Lock.activeSelf)
            {
                m_Global_VisualStatistics_Type_SH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_DISABLED;
                m_Global_VisualStatistics_Type_SH_Sub.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_DISABLED;
                m_Global_VisualStatistics_Type_SH.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                m_Global_VisualStatistics_Type_SH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
                m_Global_VisualStatistics_Type_SH_Sub.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
                m_Global_VisualStatistics_Type_SH.GetComponent<BoxCollider>().enabled = true;
            }

            if (m_Global_VisualStatistics_Type_ER_Lock.activeSelf)
            {
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_DISABLED;
                m_Global_VisualStatistics_Type_ER.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
                m_Global_VisualStatistics_Type_ER.GetComponent<BoxCollider>().enabled = true;
            }

            // The label returns to the default prompt text.
            m_cText = UI_Common_String.UI_MPGLO_Stat_Default;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text = m_cText;
        }

        public void ToggleVisible_GlobalVisualStatistics()
        {
            // Opening only shows the panel and keeps the previous mode. Closing also resets the
            // buttons and switches to None, which hides the world HUD.
            if( false == m_Global_VisualStatistics.activeSelf )
            {
                m_Global_VisualStatistics.SetActive(true);
            }
            else
            {
                m_Global_VisualStatistics.SetActive(false);

                Reset_VisualStatistics();
                Change_VisualStatisticsMode( eGameVisualStatisticsMode.None );
            }
        }

        public void SetVisible_GlobalVisualStatistics( bool bFlag )
        {
            // Passing false does the same as the toggle's close path; passing true only shows the
            // panel.
            m_Global_VisualStatistics.SetActive(bFlag);

            if (!bFlag)
            {
                Reset_VisualStatistics();
                Change_VisualStatisticsMode(eGameVisualStatisticsMode.None);
            }
        }

        public void SetVisible_GlobalVisualStatistics_AdvancedMode(bool bFlag)
        {
            // The advanced types are seed hunter and earning rate. Their lock overlays are always
            // the opposite of their visibility, and their colliders follow bFlag.
            m_Global_VisualStatistics_Type_SH.SetActive(bFlag);
            m_Global_VisualStatistics_Type_ER.SetActive(bFlag);

            m_Global_VisualStatistics_Type_SH_Lock.SetActive(!bFlag);
            m_Global_VisualStatistics_Type_ER_Lock.SetActive(!bFlag);

            if (bFlag)
            {
                m_Global_VisualStatistics_Type_SH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
                m_Global_VisualStatistics_Type_SH_Sub.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_NORMAL;
            }
            else
            {
                m_Global_VisualStatistics_Type_SH.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_DISABLED;
                m_Global_VisualStatistics_Type_SH_Sub.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_DISABLED;
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_STATISTICS_DISABLED;
            }

            m_Global_VisualStatistics_Type_SH.GetComponent<BoxCollider>().enabled = bFlag;
            m_Global_VisualStatistics_Type_ER.GetComponent<BoxCollider>().enabled = bFlag;
        }

        //Local
        public void Set_Lock_LocalRegion(bool bFlag)
        {
            m_Local_Region_Lock.SetActive(bFlag);
            if (bFlag)
            {
                m_Local_Region.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            else
            {
                m_Local_Region.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_MAINCONTROL_BTN;
            }
            m_Local_Region.GetComponent<BoxCollider>().enabled = !bFlag;
        }

        public void Set_Text_LocalRegion(ref string cText)
        {
            // Takes the text by ref but only reads it.
            m_Local_Region_Summary_label.GetComponent<UILabel>().text = cText;
        }

        public void SetLocalRegionFlag(ref string[] pcF, int iLast)
        {
            // Sets the region flag sprite from a caller-supplied flag array and iLast count.
            // Refresh_UI makes the same call using RegionDataSingleton data.
            m_Local_Region.GetComponent<GameRegionSprite_Control>().SetFlag(iLast, ref pcF);
        }

        //Check
        public void Check_Lock()
        {
            // Three tiers in priority order. With no accumulated weed sales everything is locked.
            // During the tutorial the global buttons stay locked but the local region opens.
            // Otherwise rank 1 or higher unlocks every button and the advanced statistics types,
            // and rank 0 locks them.
            if( 0 >= m_GD.m_S_WD_SELL_WEED_Cnt_Acc )
            {
                Set_Lock_GlobalRegion(true);
                Set_Lock_GlobalChart(true);
                Set_Lock_GlobalCultivation(true);
                Set_Lock_GlobalInventory(true);

                Set_Lock_LocalRegion(true);
            }
            else if (m_GD.IsTutorialStatus())
            {
                Set_Lock_GlobalRegion(true);
                Set_Lock_GlobalChart(true);
                Set_Lock_GlobalCultivation(true);
                Set_Lock_GlobalInventory(true);

                Set_Lock_LocalRegion(false);
            }
            else
            {
                if (1 <= m_GD.m_S_Rank)
                {
                    Set_Lock_GlobalRegion(false);
                }
                else
                {
                    Set_Lock_GlobalRegion(true);
                }

                if (1 <= m_GD.m_S_Rank)
                {
                    Set_Lock_GlobalChart(false);
                }
                else
                {
                    Set_Lock_GlobalChart(true);
                }

                if (1 <= m_GD.m_S_Rank)
                {
                    Set_Lock_GlobalCultivation(false);
                }
                else
                {
                    Set_Lock_GlobalCultivation(true);
                }

                if (1 <= m_GD.m_S_Rank)
                {
                    Set_Lock_GlobalInventory(false);
                }
                else
                {
                    Set_Lock_GlobalInventory(true);
                }

                if (1 <= m_GD.m_S_Rank)
                {
                    // The advanced statistics types are updated only in this branch, so the first
                    // two tiers leave them as they were last set.
                    SetVisible_GlobalVisualStatistics_AdvancedMode(true);
                }
                else
                {
                    SetVisible_GlobalVisualStatistics_AdvancedMode(false);
                }

                if (1 <= m_GD.m_S_Rank)
                {
                    Set_Lock_LocalRegion(false);
                }
                else
                {
                    Set_Lock_LocalRegion(true);
                }
            }
        }

        private void Check_New()
        {
            // Each window decides its own New markers. The local status window is checked only
            // while a region is focused.
            m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab>().Check_New();
            m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().Check_New();

            if (0 < m_GD.m_S_CurrentFocus_Region)
            {
                m_Window_Local_Status.GetComponent<Window_Local_Status>().Check_New();
            }
        }

        public void Refresh_UI()
        {
            // Help tips are re-evaluated on every refresh, before the lock and New checks.
            m_GameOnOffManager.HelpTip_Update(eMyHelpTip.P_Open_Farm, false);
            m_GameOnOffManager.HelpTip_Update(eMyHelpTip.P_ZoomInOut, false);

            Check_Lock();
            Check_New();

            m_SB.Length = 0;

            // A focus region above 0 selects the local panel; 0 means no region is selected, and
            // the global panel is shown.
            if (0 < m_GD.m_S_CurrentFocus_Region)
            {
                m_GameOnOffManager.HelpTip_Update(eMyHelpTip.P_Tab_Local, false);

                // Region 79 also force-hides the region-selection tutorial tip.
                if (79 == m_GD.m_S_CurrentFocus_Region)
                {
                    m_GameOnOffManager.HelpTip_SetVisible_Force(eMyHelpTip.P_Tutorial_Select_Reion, false);
                }

                // The statistics buttons are reset when the local view is drawn; the overlay mode
                // itself is left unchanged.
                Reset_VisualStatistics();

                m_Panel_Task.GetComponent<Panel_Task>().Refresh_AutoSelection_Btn_Visible();

                m_Local.SetActive(true);
                m_Global.SetActive(false);

                // Fills RegionDataSingleton.m_pcFlag for the focused region and returns a count,
                // iLast, that selects the localization key.
                int iLast = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_pcFlag, (int)m_GD.m_S_CurrentFocus_Region);

                m_Local_Region.GetComponent<GameRegionSprite_Control>().SetFlag(iLast, ref RegionDataSingleton.m_pcFlag);


                // When iLast is above 1, the key is the first flag entry plus "_B"; otherwise the
                // entry itself is the key. The key is set on the Custom_UILocalize component and
                // resolved into m_cText, which becomes the first line of the summary.
                if (1 < iLast)
                {
                    m_cText = string.Format("{0}_B", RegionDataSingleton.m_pcFlag[0]);
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().key = m_cText;
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_cText);

                    m_SB.Append(m_cText);
                    m_SB.Append("\n");
                }
                else
                {
                    m_cText = string.Format("{0}", RegionDataSingleton.m_pcFlag[0]);
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().key = m_cText;
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_cText);

                    m_SB.Append(m_cText);
                    m_SB.Append("\n");
                }

                // The focus region value is used directly as the index into m_lstRegions.
                GameLogicData_LoadSave_Part___Region GLDLSPI = m_GD.m_lstRegions[(int)m_GD.m_S_CurrentFocus_Region];

                // Values are shown with four decimals, so 12.5 becomes "12.5000%".
                m_Local_MarketShare_Label.GetComponent<UILabel>().text = string.Format("{0:F4}%", GLDLSPI.GetMyCompany_MarketShare());
                m_Local_SmokingRate_Label.GetComponent<UILabel>().text = string.Format("{0:F4}%", GLDLSPI.GameLogic_lfRegion_LocalSmokingRate);

                // Started regions show the existing-branch icon. Otherwise the not-yet-started
                // text is appended in black NGUI markup after the name line, and the
                // advance-branch icon is shown.
                if (GLDLSPI.IsLocalStart())
                {
                    m_Local_Region_Summary_label.GetComponent<UILabel>().text = m_SB.ToString();

                    m_Local_AdvanceBranch_Icon.SetActive(false);
                    m_Local_ExistBranch_Icon.SetActive(true);
                }
                else
                {
                    m_cText = UI_Common_String.UI_WI_LOCALSTATUS_String_NoYetStartStatus;

                    m_SB.Append(string.Format(" [000000]{0}[-]", m_cText));

                    m_Local_Region_Summary_label.GetComponent<UILabel>().text = m_SB.ToString();

                    m_Local_AdvanceBranch_Icon.SetActive(true);
                    m_Local_ExistBranch_Icon.SetActive(false);
                }
            }
            else
            {
                m_Local.SetActive(false);
                m_Global.SetActive(true);
            }

            m_SB.Length = 0;

            // The global labels are refreshed in both views from the first entry of the calculated
            // totals. The started-region count is shown over 113, like the seed-hunter label.
            GameConstData_Calculate_Total GCA = GameConstData.dul.m_Const_Calculate_Total[0];

            m_Global_Region_MarketAdvanceNum_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", GCA.m_ulMyRegion_StartUp_Num, 113);
            m_Global_Region_MarketShare_Label.GetComponent<UILabel>().text = string.Format("{0:F4}%", GCA.m_fGlobal_Smoking_Sales_Rate);
            m_Global_Region_SmokingRate_Label.GetComponent<UILabel>().text = string.Format("{0:F4}%", GCA.m_fGlobal_Smoking_Rate);
        }

        public void Check_Farm_Production_Insufficient_Leaf()
        {
            // Farm totals are recalculated from m_GD before checking for insufficient leaves, so
            // the check uses current data.
            GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref m_GD);

            if (GameConstData.dul.m_Const_Calculate_Total[0].IsInsufficient_Leaf())
            {
                m_Global_Cultivation_Insufficient_Warning.SetActive( true );

                // While the Room window is visible, the warning sound and message box are skipped;
                // the warning icon and help tip still update.
                if (m_GameOnOffManager.IsVisible_Window() && m_GameOnOffManager.m_CurrentWindowType == eUIWindowType.Room )
                {

                }
                else
                {
                    eUIMessageBox_Y_TypeValue idx = eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Bad;

                    m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Warning_Insufficient_Leaf);
                    m_GameOnOffManager.SetOnOff_Y_MessageBox( eUIMessageBox_Y.Global_Farm_OutputStatus, idx, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
                }
              
                // This help tip update runs only when leaves are insufficient.
                m_GameOnOffManager.HelpTip_Update(eMyHelpTip.P_Open_Farm, false);
            }
            else
            {
                m_Global_Cultivation_Insufficient_Warning.SetActive(false);
            }
        }

        public void Clicked_Ads(GameObject OBJ)
        {
            // Panel_Status is cached on first use, and the cost type is set before Open_CashStore
            // is called.
            if (null == m_Panel_Status_Script)
            {
                m_Panel_Status_Script = m_Panel_Status.GetComponent<Panel_Status>();
            }

            m_Panel_Status_Script.m_LastInsufficientCostType = eGameCostType.Others;
            m_Panel_Status_Script.Open_CashStore();
        }

        public void Show_ADFREE_Btn()
        {
            // Reactivates the button and rewinds its TweenAlpha before enabling it, so the fade
            // plays from the beginning each time the button is shown.
            m_ADFREE_Btn.gameObject.SetActive(true);
            m_ADFREE_Btn.GetComponent<TweenAlpha>().ResetToBeginning();
            m_ADFREE_Btn.GetComponent<TweenAlpha>().enabled = true;
        }

        public void Clicked_ADFREE(GameObject OBJ)
        {
            if (null == m_Panel_Status_Script)
            {
                m_Panel_Status_Script = m_Panel_Status.GetComponent<Panel_Status>();
            }

            // The button hides itself when clicked; Show_ADFREE_Btn brings it back.
            m_ADFREE_Btn.SetActive(false);

            m_Panel_Status_Script.m_LastInsufficientCostType = eGameCostType.Diamond;
            m_Panel_Status_Script.Open_CashStore();
        }

        public void OnGameInit()
        {
            // Prepares for a new game: caches Panel_Status and hides the ad-free button until
            // Show_ADFREE_Btn is called.
            if (null == m_Panel_Status_Script)
            {
                m_Panel_Status_Script = m_Panel_Status.GetComponent<Panel_Status>();
            }

            m_ADFREE_Btn.SetActive(false);
        }

        public void OnGameLoaded()
        {
            // After a load, the whole board is redrawn from the loaded save data before the
            // dispensary tip is re-evaluated.
            Refresh_UI();

            m_GameOnOffManager.HelpTip_Update(eMyHelpTip.P_Go_Dispensary, false);
        }

        void Awake()
        {
            // Cached here so the handlers and Refresh_UI can use m_GD and m_GameOnOffManager. The
            // null checks keep any reference that is already set.
            if (null == m_GD)
            {
                m_GD = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if (null == m_GameOnOffManager)
            {
                m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }
        }

        // Use this for initialization
        void Start () {
            // Starts with the statistics panel closed and the mode set to None, which also hides
            // the world HUD overlay. The leaf warning stays hidden until
            // Check_Farm_Production_Insufficient_Leaf runs.
            SetVisible_GlobalVisualStatistics(false);
            m_Global_Cultivation_Insufficient_Warning.SetActive(false);
        }
	
        // Update is called once per frame
        void Update ()
        {

        }

        void LateUpdate()
        {
            // The UI-click flag is cleared only once no touch remains, so a held finger keeps it
            // set across frames.
            if (m_bClicked)
            {
                if (0 == Input.touchCount)
                {
                    m_bClicked = false;
                }
            }
        }
    }
}
