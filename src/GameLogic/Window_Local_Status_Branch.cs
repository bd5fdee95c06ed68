/*
 * Drives the Branch tab of the local status window for the focused region, with four sub-tabs:
 * branch info and upgrade, worker and marketer hiring, lobbyist hiring, and the seed hunter. It
 * reads region state from GameLogicData_LoadSave and region constants from GameConstData.dul, and
 * changes money, hearts and other currencies through GameOnOffManager. Each click handler checks
 * limits and funds, changes region data, then calls Refresh_UI, which redraws only the sub-tab
 * whose content object is active. OnGameInit must run before any refresh, because the hire panels
 * read Const_CalcTotal, which is assigned only there. Opening a seed starts a one-second timer
 * that Update advances every frame before the result is shown.
 */
using System.Text;
using UnityEngine;

namespace GameLogic
{
    public class Window_Local_Status_Branch : MonoBehaviour
    {
        /// <summary>
        /// Root object that holds the game data, on/off manager and GameLogicData components; every
        /// lookup in this class goes through it.
        /// </summary>
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Looked up from m_GAMELOGIC the first time Test_Enable or OnGameInit runs; every refresh
        /// and click handler reads it without a null check.
        /// </summary>
        GameLogicData_LoadSave GameData;
        /// <summary>
        /// Looked up lazily like GameData; used for currency changes, message boxes, help tips,
        /// sounds and effects.
        /// </summary>
        GameOnOffManager GameOnOff;

        /// <summary>
        /// Row 0 of the calculate-total constants, assigned only in OnGameInit; RefreshUI_WM,
        /// RefreshUI_L and the Add handlers multiply by its m_wWorkmanship_Per, so they need
        /// OnGameInit to have run first.
        /// </summary>
        GameConstData_Calculate_Total Const_CalcTotal;

        //////////////////////////////
        public GameObject m_Tab;
        /// <summary>
        /// Shown by SetTab_Lock while the tab's collider is disabled.
        /// </summary>
        public GameObject m_Tab_LockIcon;
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;

        /// <summary>
        /// Scratch string passed by ref to Custom_UILocalize.GetLocalizeString: it holds the key
        /// going in and the localized text coming out, and is overwritten by each use.
        /// </summary>
        string TabHelper_StringValue;

        public GameObject m_SubTab_Info;
        public GameObject m_SubTab_Info_Highlight;
        public GameObject m_SubTab_Info_Content;
        //--------------------------
        public GameObject m_Branch_BG_Icon;

        /// <summary>
        /// Shown in place of the upgrade button once the branch reaches level 3.
        /// </summary>
        public GameObject m_Branch_UpgradeAccomplished;

        public GameObject m_Branch_Lv;
        public GameObject m_Branch_Desc;

        public GameObject m_Branch_Upgrade_Btn;

        public GameObject m_Branch_Upgrade_MoneyType_Icon;
        public GameObject m_Branch_Upgrade_Money_Label;

        public GameObject m_Branch_Upgrade_Exist_Expert;
        /// <summary>
        /// Shows the base chance plus the chance added by earlier failures, next to the global
        /// bonus; written by RefreshUI_UpgradeSuccessRateLabel.
        /// </summary>
        public GameObject m_Branch_Upgrade_SuccessRate_Label;

        /// <summary>
        /// Brief success and fail banners for the upgrade roll; each fades through its TweenAlpha,
        /// and SetSubTabIndex hides both on any tab switch.
        /// </summary>
        public GameObject m_SImple_Success;
        public GameObject m_SImple_Fail;

        public GameObject m_Branch_Prev_Icon;
        public GameObject m_Branch_Next_Icon;

        /// <summary>
        /// Prev/Next pairs show the staff caps before and after the next upgrade, and are written
        /// only at levels 1 and 2.
        /// </summary>
        public GameObject m_Branch_Prev_W_MAX;
        public GameObject m_Branch_Next_W_MAX;

        public GameObject m_Branch_Prev_M_MAX;
        public GameObject m_Branch_Next_M_MAX;

        public GameObject m_Branch_Prev_L_MAX;
        public GameObject m_Branch_Next_L_MAX;

        //--------------------------
        public GameObject m_SubTab_WM;
        public GameObject m_SubTab_WM_Highlight;
        public GameObject m_SubTab_WM_Content;
        //--------------------------
        public GameObject m_Branch_WO_Icon;
        public GameObject m_Branch_MA_Icon;

        public GameObject m_Branch_FactoryWorker_Add_Btn;
        public GameObject m_Branch_FactoryWorker_Remove_Btn;

        public GameObject m_Branch_FactoryWorker_Persons_Label;
        public GameObject m_Branch_FactoryWorker_HireCost_Label;
        public GameObject m_Branch_FactoryWorker_Output_Label;
        public GameObject m_Branch_FactoryWorker_Output_Enough_Label;
        public GameObject m_Branch_FactoryWorker_Consumption_Label;
        public GameObject m_Branch_FactoryWorker_ExistExpert;

        public GameObject m_Branch_Marketer_Add_Btn;
        public GameObject m_Branch_Marketer_Remove_Btn;

        public GameObject m_Branch_Marketer_Persons_Label;
        public GameObject m_Branch_Marketer_HireCost_Label;
        public GameObject m_Branch_Marketer_MarketPower_Label;
        public GameObject m_Branch_Marketer_SmokingRate_Label;
        public GameObject m_Branch_Marketer_ExistExpert;

        //--------------------------
        public GameObject m_SubTab_L;
        public GameObject m_SubTab_L_Highlight;
        public GameObject m_SubTab_L_Content;
        //--------------------------
        public GameObject m_Branch_LO_Icon;
        public GameObject m_Branch_GU_Icon;
        public GameObject m_Branch_EN_Icon;

        public GameObject m_Branch_Lobbyist_Add_Btn;
        public GameObject m_Branch_Lobbyist_Remove_Btn;

        public GameObject m_Branch_Lobbyist_Persons_Label;
        public GameObject m_Branch_Lobbyist_HireCost_Label;
        public GameObject m_Branch_Lobbyist_LobbyingPower_Label;
        public GameObject m_Branch_Lobbyist_MarketShare_Label;

        public GameObject m_Branch_Lobbyist_ExistExpert;

        public GameObject m_Branch_Enemy_MarketShare_Label;

        //////////////////////////////
        public GameObject m_SubTab_SeedHunter;
        public GameObject m_SubTab_SeedHunter_Highlight;
        public GameObject m_SubTab_SeedHunter_Content;

        /// <summary>
        /// Badge shown on the seed hunter sub-tab when the focused region's seed has already been
        /// taken.
        /// </summary>
        public GameObject m_SubTab_SeedHunter_AlreadyGet;
        //--------------------------
        public GameObject m_Seed_Hunter_Seed_Effect_Sprite;
        public GameObject m_Seed_Hunter_Seed_Hide_Question_Sprite;

        /// <summary>
        /// Shown instead of the open button while the region's smoking rate or market share is
        /// below 99.9.
        /// </summary>
        public GameObject m_Seed_Hunter_NEED_Condition;

        public GameObject m_Seed_Hunter_Locked_Seed;

        public GameObject m_Seed_Hunter_Locked_Seed_Key_Open_Btn;

        public GameObject m_Seed_Hunter_Unlock_Cost_Heart_Value_Label;

        public GameObject m_Seed_Hunter_Unlocked_Seed;

        public GameObject m_Seed_Hunter_Unlocked_Seed_BG_Sprite;
        public GameObject m_Seed_Hunter_Unlocked_Seed_Sprite;
        public GameObject m_Seed_Hunter_Unlocked_Seed_Star_Sprite;

        public GameObject m_Seed_Hunter_Unlocked_Seed_Name_BG_Sprite;
        public GameObject m_Seed_Hunter_Unlocked_Seed_Name_Label;
        public GameObject m_Seed_Hunter_Unlocked_Seed_Type_Name_Label;

        /// <summary>
        /// "Already have it" view: shown when the opened seed did not raise the stored grade, and
        /// hidden at game init.
        /// </summary>
        public GameObject m_Seed_Hunter_NoSeedInthisCountry;
        public GameObject m_Seed_Hunter_New_Seed_Found;
        public GameObject m_Seed_Hunter_Already_Exist;
        public GameObject m_Seed_Hunter_Bottom_BG;

        //--------------------------
        bool FlagShowNewSeed = false;
        /// <summary>
        /// Seconds accumulated from Time.deltaTime since the seed was opened; reset to 0 when the
        /// reveal finishes.
        /// </summary>
        float FlagShowNewSeed_DelayTime;
        /// <summary>
        /// True when the opened seed raised the stored grade, so the reveal shows the new seed;
        /// false shows the already-owned view.
        /// </summary>
        bool FlagShowNewSeed_NEW_EXIST = false;
        /// <summary>
        /// Star count of the opened seed, passed to SetUI_Seed_Hunter at reveal time.
        /// </summary>
        int FlagShowNewSeed_NEW_SEED_STAR;

        //////////////////////////////
        public GameObject m_Warning_WO;
        public GameObject m_Warning_MA;
        public GameObject m_Warning_LO;

        //////////////////////////////
        public GameObject m_HELP_Btn;

        /// <summary>
        /// Reused for every label built here; setting Length to 0 clears it before each new text.
        /// </summary>
        StringBuilder TempStringBuilder = new StringBuilder();
        /// <summary>
        /// Seed index to show at reveal time; -1 means none, and SetUI_Seed_Hunter returns early
        /// for any negative index.
        /// </summary>
        int NeedRefreshSeedIndex = -1;

        //////////////////////////////
        int BASE_FACTORY_WORKER_ADD_NUMBER = 5;
        int BASE_FACTORY_WORKER_REMOVE_NUMBER = 5;

        int BASE_MARKETER_ADD_NUMBER = 5;
        int BASE_MARKETER_REMOVE_NUMBER = 5;

        int BASE_LOBBYIST_ADD_NUMBER = 5;
        int BASE_LOBBYIST_REMOVE_NUMBER = 5;

        /// <summary>
        /// Switches off the custom effect system that OnClick_SeedOpen switches on; skipped when
        /// the manager was never fetched.
        /// </summary>
        void Test_Disable()
        {
            if( null != GameOnOff )
            {
                GameOnOff.Set_Custom_UseEffectSystem( false );
            }
        }

        /// <summary>
        /// Fetches the two components lazily, then stops unless GameLogicData reports ready, so
        /// nothing is drawn before the data is loaded. Afterwards it clears any pending seed
        /// reveal, redraws the active sub-tab, sets the tab lock and updates the seed-taken badge,
        /// in that order.
        /// </summary>
        void Test_Enable()
        {
            if( null == GameData )
            {
                GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if( null == GameOnOff )
            {
                GameOnOff = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            if( false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) return;

            Reset_SeedHunter_Delay_Date();
            Refresh_UI();
            Check_Lock();

            RefreshTab_SeedHunter();
        }

        public void SetTab_New( bool bNew )
        {
            m_Tab_New.SetActive( bNew );
        }

        /// <summary>
        /// Locking hides no content; it shows the lock icon and disables the BoxCollider so the tab
        /// cannot be clicked. Unlocking also picks the highlight colour from the parent window's
        /// current tab: the tab-highlight colour when index 1 is selected, otherwise the branch
        /// "on" colour.
        /// </summary>
        public void SetTab_Lock( bool bLock )
        {
            if( bLock )
            {
                m_Tab_LockIcon.SetActive( true );
                m_Tab.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                m_Tab_LockIcon.SetActive( false );
                m_Tab.GetComponent<BoxCollider>().enabled = true;

                int nTab = GetComponent<Window_Local_Status>().GetCurrrentTabIndex();
                if( 1 == nTab )// Product
                {
                    m_Tab_Highlight_Btn.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;
                }
                else
                {
                    m_Tab_Highlight_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Highlight_Btn_On;
                }
            }
        }

        /// <summary>
        /// Always opens on the Info sub-tab; SetSubTabIndex has to run before Test_Enable because
        /// Refresh_UI picks what to draw from the content object that is active.
        /// </summary>
        public void Tab_Enable()
        {
            SetSubTabIndex( 0 );// Info

            Test_Enable();
        }

        /// <summary>
        /// Turns off the seed effect system and then asks the shared helper to manage memory once
        /// the tab is left.
        /// </summary>
        public void Tab_Disable()
        {
            Test_Disable();

            GameCommonStruct.Manage_Memory();
        }

        /////////////////////////////

        int nSubTab_Index = 0;

        /// <summary>
        /// Resets only the stored index; highlights and content objects keep their state until
        /// SetSubTabIndex runs.
        /// </summary>
        public void ResetSubTab()
        {
            nSubTab_Index = 0;
        }

        public int GetCurrrentSubTabIndex()
        {
            return nSubTab_Index;
        }

        /// <summary>
        /// Leaving the seed hunter tab (index 3) for any other tab switches the custom effect
        /// system off, so the seed effect does not stay running. Every highlight is reset to normal
        /// first, then only the chosen one is highlighted and only its content is activated. An
        /// index outside 0–3 leaves all highlights normal and the content objects as they were.
        /// Both upgrade result banners are hidden on every switch.
        /// </summary>
        public void SetSubTabIndex( int nIndex )
        {
            if( 3 == nSubTab_Index && 3 != nIndex )
            {
                GameOnOff.Set_Custom_UseEffectSystem( false );
            }

            nSubTab_Index = nIndex;

            m_SubTab_Info_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;

            m_SubTab_WM_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;

            m_SubTab_L_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;

            m_SubTab_SeedHunter_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_NORMAL;

            switch( nIndex )
            {
                case 0:// Info
                {
                    m_SubTab_Info_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_SubTab_Info_Content.SetActive( true );
                    m_SubTab_WM_Content.SetActive( false );
                    m_SubTab_L_Content.SetActive( false );

                    m_SubTab_SeedHunter_Content.SetActive( false );
                    break;
                }
                case 1:// Worker, Marketer
                {
                    m_SubTab_WM_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_SubTab_Info_Content.SetActive( false );
                    m_SubTab_WM_Content.SetActive( true );
                    m_SubTab_L_Content.SetActive( false );

                    m_SubTab_SeedHunter_Content.SetActive( false );

                    // Opening the worker tab hides the tip that pointed at it and moves the help
                    // tip on to the worker add button.
                    GameOnOff.HelpTip_SetVisible_Force( eMyHelpTip.WL_Branch_Tab_Worker, false );
                    GameOnOff.HelpTip_Update( eMyHelpTip.WL_Branch_Worker_Add );
                    break;
                }
                case 2:// Lobbyist
                {
                    m_SubTab_L_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_SubTab_Info_Content.SetActive( false );
                    m_SubTab_WM_Content.SetActive( false );
                    m_SubTab_L_Content.SetActive( true );

                    m_SubTab_SeedHunter_Content.SetActive( false );
                    break;
                }
                case 3:// Seed Hunter
                {
                    m_SubTab_SeedHunter_Highlight.GetComponent<UIWidget>().color = GameCommonStruct.COLOR_TAB_HIGHLIGHT;

                    m_SubTab_Info_Content.SetActive( false );
                    m_SubTab_WM_Content.SetActive( false );
                    m_SubTab_L_Content.SetActive( false );

                    m_SubTab_SeedHunter_Content.SetActive( true );
                    break;
                }
            }

            m_SImple_Success.SetActive( false );
            m_SImple_Fail.SetActive( false );
        }

        public void OnClick_BranchSubTab1( GameObject btn )
        {
            SetSubTabIndex( 0 );// Info

            Refresh_UI();
        }

        public void OnClick_BranchSubTab2( GameObject btn )
        {
            SetSubTabIndex( 1 );// WorkerMarketer

            Refresh_UI();
        }

        public void OnClick_BranchSubTab3( GameObject btn )
        {
            SetSubTabIndex( 2 );// Lobbyist

            Refresh_UI();
        }

        public void OnClick_BranchSubTab4( GameObject btn )
        {
            SetSubTabIndex( 3 );// Seed Hunter

            Refresh_UI();
        }

        public void OnClick_SubTab1( GameObject btn )
        {

        }

        public void OnClick_SubTab2( GameObject btn )
        {

        }

        public void OnClick_SubTab3( GameObject btn )
        {

        }

        public void OnClick_SubTab4( GameObject btn )
        {

        }

        /// <summary>
        /// Shows the success banner and restarts its fade from the start, so quick repeated clicks
        /// each replay the tween.
        /// </summary>
        void Set_Simple_Success()
        {
            m_SImple_Success.SetActive( true );
            m_SImple_Fail.SetActive( false );

            m_SImple_Success.GetComponent<TweenAlpha>().ResetToBeginning();
            m_SImple_Success.GetComponent<TweenAlpha>().enabled = true;
        }

        void Set_Simple_Fail()
        {
            m_SImple_Success.SetActive( false );
            m_SImple_Fail.SetActive( true );

            m_SImple_Fail.GetComponent<TweenAlpha>().ResetToBeginning();
            m_SImple_Fail.GetComponent<TweenAlpha>().enabled = true;
        }

        /// <summary>
        /// Upgrades the branch by one level for a price, with a random chance that grows with each
        /// failure. The price comes from the region constants for the current level and the
        /// player's rank, and is halved when expert item 2 is owned. It is charged in the currency
        /// given by LV_1_Cost_Type, and charged before the roll, so a failed attempt still costs
        /// the full price. Only levels 1 and 2 have a roll table; the Info panel hides the button
        /// at level 3. The game is saved at the end, whatever the outcome.
        /// </summary>
        public void OnItem_Click_Branch_Upgrade( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];

            // UI values are read once, before any charge, and used only for the funds checks
            // below.
            long money = GameData.Get_Money_UIValue();
            long high = GameData.Get_HIGH_UIValue();
            long diamond = GameData.Get_Diamond_UIValue();

            byte currentLv = gCurrentRegion.m_LocalBranchLv;

            // Currency for this level's upgrade; a type other than Money, HIGH or Diamond matches
            // no case, so nothing is charged and the roll still runs.
            eGameCostType costType = gConstRegion.LV_1_Cost_Type[currentLv];

            // Halving truncates toward zero when cast: for example, a cost of 10,001 becomes
            // (long)5000.5 = 5000.
            long cost = gConstRegion.GetLocalBuildUpgrade_Cost( currentLv, (byte)GameData.m_S_Rank );
            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[2] )
            {
                // 50% DOWN
                cost = (long)( cost * 0.5 );
            }

            switch( costType )
            {
                case eGameCostType.Money:
                {
                    // Each currency branch first checks funds; when they are short it opens an OK
                    // box unless one is already showing, and returns before anything is charged or
                    // rolled.
                    if( money < cost )
                    {
                        if( false == GameOnOff.IsVisible_Y_MessageBox() )
                        {
                            GameOnOff.SetOnOff_Y_MessageBox(
                                eUIMessageBox_Y.OK,
                                eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney );
                        }

                        return;
                    }

                    GameOnOff.Apply_Value_Money( -cost, eSpecialPayType.None );
                }
                break;
                case eGameCostType.HIGH:
                {
                    if( high < cost )
                    {
                        if( false == GameOnOff.IsVisible_Y_MessageBox() )
                        {
                            GameOnOff.SetOnOff_Y_MessageBox(
                                eUIMessageBox_Y.OK,
                                eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH );
                        }

                        return;
                    }

                    GameOnOff.Apply_Value_HIGH( -cost, eSpecialPayType.None );
                }
                break;
                case eGameCostType.Diamond:
                {
                    if( diamond < cost )
                    {
                        if( false == GameOnOff.IsVisible_Y_MessageBox() )
                        {
                            GameOnOff.SetOnOff_Y_MessageBox(
                                eUIMessageBox_Y.OK,
                                eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond );
                        }

                        return;
                    }

                    GameOnOff.Apply_Value_Diamond( -cost, eSpecialPayType.None );
                }
                break;
            }

            // Both values stay 0 for levels other than 1 and 2, so the roll then uses only the
            // base chance and the global bonus.
            float FailValue = 0.0f;
            float ChanceValue = 0.0f;
            switch( currentLv )
            {
                case 1:
                {
                    // FailValue is the level's base chance multiplied by the failure count; for
                    // example, a base of 40 with 4 failures gives 160, which passes the 150 test
                    // below.
                    FailValue = (float)gConstRegion.m_alocalBuildDiscount[currentLv] * (float)gCurrentRegion.m_LocalBranchLv_Lv2_Fail;

                    // Each earlier failure at this level adds 3 points of chance: 2 failures add
                    // 6.
                    ChanceValue = 3.0f * (float)gCurrentRegion.m_LocalBranchLv_Lv2_Fail;
                }
                break;
                case 2:
                {
                    FailValue = (float)gConstRegion.m_alocalBuildDiscount[currentLv] * (float)gCurrentRegion.m_LocalBranchLv_Lv3_Fail;

                    ChanceValue = 3.0f * (float)gCurrentRegion.m_LocalBranchLv_Lv3_Fail;
                }
                break;
            }

            bool flagSuccess = false;
            // Above 150 the roll is skipped and success is set, except when the price is in Money
            // and money is above the threshold shown, where that branch is empty and flagSuccess
            // stays false.
            if( 150.0f < FailValue )
            {
                // ON : FORCE SUCCESS
                // OFF : NORMAL PROCESS OF CHECK
                if( eGameCostType.Money == costType &&
                    1000000000000 < money )
                {
                }
                else
                {
                    flagSuccess = true;
                }
            }
            else
            {
                // The chance is in percent: the base value for this level, plus m_wHemp_Per scaled
                // to percent, plus the failure bonus. For example, a base of 40, m_wHemp_Per 0.05
                // (5) and 2 failures (6) give 51, and a roll from 0 to 100 of 51 or less succeeds.
                float check = gConstRegion.m_alocalBuildDiscount[currentLv]
                                + GameConstData.dul.m_Const_Calculate_Total[0].m_wHemp_Per * 100.0f;

                check += ChanceValue;

                if( UnityEngine.Random.Range( 0.0f, 100.0f ) <= check )
                {
                    flagSuccess = true;
                }
            }

            if( flagSuccess )
            {
                Set_Simple_Success();
                GameOnOff.Spawn_SoundEffect( eGameSoundEffectType.Simple_Success );

                // On success the level goes up by one and the whole active tab is redrawn, since
                // the caps and upgrade panel depend on the level.
                gCurrentRegion.m_LocalBranchLv = (byte)( currentLv + 1 );
                Refresh_UI();
            }
            else
            {
                // 확률 업
                Set_Simple_Fail();
                GameOnOff.Spawn_SoundEffect( eGameSoundEffectType.Simple_Fail );

                // On failure the counter for the level being attempted goes up, which raises both
                // the next roll's chance and FailValue. Only the rate label is redrawn.
                switch( currentLv )
                {
                    case 1:
                    {
                        gCurrentRegion.m_LocalBranchLv_Lv2_Fail += 1;
                    }
                    break;
                    case 2:
                    {
                        gCurrentRegion.m_LocalBranchLv_Lv3_Fail += 1;
                    }
                    break;
                }

                RefreshUI_UpgradeSuccessRateLabel( currentLv );
            }

            // The save runs after success and after a paid failure; the early returns for missing
            // funds return before it.
            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile();
        }

        /// <summary>
        /// Rebuilds the success-rate text for the given level: the first number is the base chance
        /// plus 3 per earlier failure, and the second is the global m_wHemp_Per in percent. The two
        /// are shown apart, while the roll in OnItem_Click_Branch_Upgrade adds them. A level other
        /// than 1 or 2 shows the base value with no failure bonus.
        /// </summary>
        void RefreshUI_UpgradeSuccessRateLabel( int nCurrentLv )
        {
            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[GameData.m_S_CurrentFocus_Region];

            float ChanceValue = 0.0f;
            switch( nCurrentLv )
            {
                case 1:
                {
                    ChanceValue = 3.0f * (float)gCurrentRegion.m_LocalBranchLv_Lv2_Fail;
                }
                break;
                case 2:
                {
                    ChanceValue = 3.0f * (float)gCurrentRegion.m_LocalBranchLv_Lv3_Fail;
                }
                break;
            }

            TempStringBuilder.Length = 0;
            TempStringBuilder.Append(
                string.Format(
                "[00ff00]SUCCESS : {0:F1}% + {1:F1}%[-]",
                (gConstRegion.m_alocalBuildDiscount[nCurrentLv] + ChanceValue),
                ( GameConstData.dul.m_Const_Calculate_Total[0].m_wHemp_Per * 100.0f ) ) );

            m_Branch_Upgrade_SuccessRate_Label.GetComponent<UILabel>().text
                = TempStringBuilder.ToString();
        }

        /// <summary>
        /// Draws the Info sub-tab: level title, description with staff count, daily sales and daily
        /// profit, the upgrade cost panel, the staff caps before and after the next level, and the
        /// background sprite. It returns early when no region above index 0 is focused, or when the
        /// region's flag state is 0.
        /// </summary>
        void RefreshUI_Info()
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];
            int nRegionFlagState = RegionDataSingleton.GetFlagInfo_From_RegionID(
                ref RegionDataSingleton.m_vRegions,
                nGameDataFocusIndex );

            if( 0 == nRegionFlagState ) return;

            long money = GameData.Get_Money_UIValue();
            long high = GameData.Get_HIGH_UIValue();

            byte levelCurrent = gCurrentRegion.m_LocalBranchLv;

            int myWOMAPerson = gCurrentRegion.Get_Total_PersonNum();

            long my_WO_Produce = gCurrentRegion.GameLogic_lRegion_UsedSalaryCost_Per_Day;
            int my_MA_SmokingRate = gCurrentRegion.GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day;
            int my_LO_LobbyingPower = gCurrentRegion.GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day;

            float fMarketShare = gCurrentRegion.GetMyCompany_MarketShare();

            float my_MA_TakeRate = (float)gCurrentRegion.GameLogic_lfRegion_LocalSmokingRate;

            // Sales
            long mySalecompany = gCurrentRegion.GetMyCompany_Sales();

            long myProfit = gCurrentRegion.Get_Profit_Per_Day();

            // Level 3 adds a green MAX tag to the title.
            if( 3 == levelCurrent )
            {
                m_Branch_Lv.GetComponent<UILabel>().text = string.Format( "LV.{0} [00ff00]MAX[-]", (int)levelCurrent );
            }
            else
            {
                m_Branch_Lv.GetComponent<UILabel>().text = string.Format( "LV.{0}", (int)levelCurrent );
            }

            ////////////////////////////////
            TempStringBuilder.Length = 0;

            // The localization key is built from the first entry of the regions list and the
            // suffix "_com"; the localized result becomes the first line of the description.
            TabHelper_StringValue = string.Format(
                "{0}_com",
                RegionDataSingleton.m_vRegions[0] );

            m_Branch_Desc.GetComponent<Custom_UILocalize>().key = TabHelper_StringValue;
            m_Branch_Desc.GetComponent<Custom_UILocalize>().GetLocalizeString( ref TabHelper_StringValue );

            TempStringBuilder.Append( TabHelper_StringValue );
            TempStringBuilder.Append( "\n" );

            // 종업원
            TabHelper_StringValue = UI_Common_String.UI_WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum;
            TempStringBuilder.Append( TabHelper_StringValue );
            TempStringBuilder.Append( string.Format( " {0:n0}", myWOMAPerson ) );
            TempStringBuilder.Append( "\n" );

            //매출/일
            TabHelper_StringValue = UI_Common_String.UI_WI_LOCALSTATUS_String_SalesPerDay;
            TempStringBuilder.Append( TabHelper_StringValue );
            TempStringBuilder.Append( string.Format( " {0:n0} $", mySalecompany ) );
            TempStringBuilder.Append( "\n" );

            //수익/일
            TabHelper_StringValue = UI_Common_String.UI_WI_LOCALSTATUS_String_NetProfitPerDay;
            TempStringBuilder.Append( TabHelper_StringValue );
            // Only a profit above zero is green; zero and losses are red. The "(+10%)" tag is
            // shown only when expert item 1 is owned, and the amount shown is the same in both
            // cases.
            if( 0 < myProfit )
            {
                if( 1 <= (int)GameData.m_vS_ExpertItems_Value[1] )
                {
                    TempStringBuilder.Append( string.Format( " [00ff00]{0:n0} $[-] [00ff00](+10%)[-]", myProfit ) );
                }
                else
                {
                    TempStringBuilder.Append( string.Format( " [00ff00]{0:n0} $[-]", myProfit ) );
                }
            }
            else
            {
                TempStringBuilder.Append( string.Format( " [ff0000]{0:n0} $[-]", myProfit ) );
            }

            m_Branch_Desc.GetComponent<UILabel>().text
                = TempStringBuilder.ToString();

            // UPGARDE
            switch( levelCurrent )
            {
                case 1:
                case 2:
                {
                    long lvCost = gConstRegion.GetLocalBuildUpgrade_Cost( levelCurrent, (byte)GameData.m_S_Rank );
                    // Shows the expert marker when item 2 is owned, the same item that halves the
                    // charge in OnItem_Click_Branch_Upgrade. The cost shown here is the price
                    // before that halving.
                    if( 1 <= (int)GameData.m_vS_ExpertItems_Value[2] )
                    {
                        m_Branch_Upgrade_Exist_Expert.SetActive( true );
                    }
                    else
                    {
                        m_Branch_Upgrade_Exist_Expert.SetActive( false );
                    }

                    GameCommonStruct.SetSprite_COSTTYPE(
                        gConstRegion.LV_1_Cost_Type[levelCurrent],
                        ref m_Branch_Upgrade_MoneyType_Icon );

                    TempStringBuilder.Length = 0;
                    TempStringBuilder.Append( string.Format( "{0:n0}", lvCost ) );

                    m_Branch_Upgrade_Money_Label.GetComponent<UILabel>().text
                        = TempStringBuilder.ToString();

                    RefreshUI_UpgradeSuccessRateLabel( levelCurrent );

                    m_Branch_UpgradeAccomplished.SetActive( false );
                    m_Branch_Upgrade_Btn.SetActive( true );
                }
                break;
                case 3:
                {
                    m_Branch_UpgradeAccomplished.SetActive( true );
                    m_Branch_Upgrade_Btn.SetActive( false );
                }
                break;
            }

            // Each level takes its background index from a different field of the region
            // constants; a level outside 1–3 keeps index 0.
            byte nBGIndex = 0;
            switch( levelCurrent )
            {
                // At level 1 the Prev column shows the level 0 caps and the Next column the level
                // 1 caps, one step below the icon numbers.
                case 1:// Lv1
                {
                    nBGIndex = gConstRegion.isSpecial;

                    m_Branch_Prev_Icon.GetComponent<UISprite>().spriteName = "Icon_Branch_Lv1";
                    m_Branch_Next_Icon.GetComponent<UISprite>().spriteName = "Icon_Branch_Lv2";

                    m_Branch_Prev_W_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_WO_MAX_Person_0 );
                    m_Branch_Next_W_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_WO_MAX_Person_1 );

                    m_Branch_Prev_M_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_MA_MAX_Person_0 );
                    m_Branch_Next_M_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_MA_MAX_Person_1 );

                    m_Branch_Prev_L_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_LO_MAX_Person_0 );
                    m_Branch_Next_L_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_LO_MAX_Person_1 );
                }
                break;
                case 2:// Lv2
                {
                    nBGIndex = gConstRegion.isWind2GeneratePower;

                    m_Branch_Prev_Icon.GetComponent<UISprite>().spriteName = "Icon_Branch_Lv2";
                    m_Branch_Next_Icon.GetComponent<UISprite>().spriteName = "Icon_Branch_Lv3";

                    m_Branch_Prev_W_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_WO_MAX_Person_1 );
                    m_Branch_Next_W_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_WO_MAX_Person_2 );

                    m_Branch_Prev_M_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_MA_MAX_Person_1 );
                    m_Branch_Next_M_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_MA_MAX_Person_2 );

                    m_Branch_Prev_L_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_LO_MAX_Person_1 );
                    m_Branch_Next_L_MAX.GetComponent<UILabel>().text = string.Format( "{0} MAX", gConstRegion.Const_LO_MAX_Person_2 );
                }
                break;
                // At level 3 only the background is set; the icons and cap labels keep whatever
                // level 2 last wrote.
                case 3:// Lv3
                {
                    nBGIndex = gConstRegion.isLocalReduction;
                }
                break;
            }

            GameCommonStruct.SetSprite_BranchBG(
                ref m_Branch_BG_Icon,
                nBGIndex );
        }

        /// <summary>
        /// Draws the worker and marketer sub-tab: button states, headcounts against the level cap,
        /// hire costs, worker output against product demand, and the marketer's power and smoking
        /// rate. It uses Const_CalcTotal, so OnGameInit must have run first. It returns early for a
        /// focus index of 0 or less, or a flag state of 0.
        /// </summary>
        void RefreshUI_WM()
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];
            int nRegionFlagState = RegionDataSingleton.GetFlagInfo_From_RegionID(
                ref RegionDataSingleton.m_vRegions,
                nGameDataFocusIndex );

            if( 0 == nRegionFlagState ) return;

            long money = GameData.Get_Money_UIValue();
            long heart = GameData.Get_Heart_UIValue();
            long high = GameData.Get_HIGH_UIValue();

            byte levelCurrent = gCurrentRegion.m_LocalBranchLv;

            long currentFactoryWorkerHireMoneyPerson = gCurrentRegion.Get_WO_HireMoney();
            long currentMarketerHireMoneyPerson = gCurrentRegion.Get_MA_HireMoney();

            long FactoryWorker_Add = BASE_FACTORY_WORKER_ADD_NUMBER;

            long Marketer_Add = BASE_MARKETER_ADD_NUMBER;

            // Scales the per-person hire price to a full batch of 5, matching what a click would
            // cost before any discount.
            currentFactoryWorkerHireMoneyPerson *= FactoryWorker_Add;
            currentMarketerHireMoneyPerson *= Marketer_Add;

            // Discount amounts, capped at the full batch price below; they are not written to any
            // label, and the labels show the undiscounted batch price with the percentage beside
            // it.
            long FactoryWorker_Add_Cost = (long)( currentFactoryWorkerHireMoneyPerson * Const_CalcTotal.m_wWorkmanship_Per );
            long Marketer_Add_Cost = (long)( currentMarketerHireMoneyPerson * Const_CalcTotal.m_wWorkmanship_Per );

            // Expert items 3 and 4 show the worker and marketer markers; the Add handlers check
            // the same slots to add a further 50% off.
            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[3] )
            {
                m_Branch_FactoryWorker_ExistExpert.SetActive( true );
            }
            else
            {
                m_Branch_FactoryWorker_ExistExpert.SetActive( false );
            }

            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[4] )
            {
                m_Branch_Marketer_ExistExpert.SetActive( true );
            }
            else
            {
                m_Branch_Marketer_ExistExpert.SetActive( false );
            }

            if( FactoryWorker_Add_Cost > currentFactoryWorkerHireMoneyPerson )
            {
                FactoryWorker_Add_Cost = currentFactoryWorkerHireMoneyPerson;
            }

            if( Marketer_Add_Cost > currentMarketerHireMoneyPerson )
            {
                Marketer_Add_Cost = currentMarketerHireMoneyPerson;
            }

            long my_WO_Produce = gCurrentRegion.GameLogic_lRegion_UsedSalaryCost_Per_Day;
            int my_MA_SmokingRate = gCurrentRegion.GameLogic_iRegion_LocalCompany_NeedPowerValue_Per_Day;
            long my_currentWO_NeedHIGH = gCurrentRegion.GetMyCompnay_NeedProductValue_Per_Day();
            double my_MA_TakeRate = gCurrentRegion.GameLogic_lfRegion_LocalSmokingRate;

            // The worker and marketer icons come from two region constant fields passed to the
            // shared sprite helper.
            GameCommonStruct.SetSprite_Worker( ref m_Branch_WO_Icon, gConstRegion.Range_CO2 );
            GameCommonStruct.SetSprite_Worker( ref m_Branch_MA_Icon, gConstRegion.Range_Dryness );

            int personFactoryWorker = gCurrentRegion.Get_Department_WO_People_UIValue();
            int personFactoryWorker_MAX = (int)GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex].Get_Const_WO_MAX_Person( levelCurrent );

            bool bCanFactoryWorker_Add = false;
            bool bCanFactoryWorker_Remove = false;

            // Button rules: at or above the cap only remove is enabled; between 1 and cap-1 both
            // are; at 0 only add is. With a cap of 0 and 0 people the first branch wins, so add is
            // off and remove is on.
            if( personFactoryWorker >= personFactoryWorker_MAX )
            {
                bCanFactoryWorker_Add = false;
                bCanFactoryWorker_Remove = true;
            }
            else
            {
                if( 0 < personFactoryWorker )
                {
                    bCanFactoryWorker_Add = true;
                    bCanFactoryWorker_Remove = true;
                }
                else// == 0
                {
                    bCanFactoryWorker_Add = true;
                    bCanFactoryWorker_Remove = false;
                }
            }

            // local_wodepartment_add_cancel
            if( bCanFactoryWorker_Add )
            {
                m_Branch_FactoryWorker_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_On;
                m_Branch_FactoryWorker_Add_Btn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                m_Branch_FactoryWorker_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_Off;
                m_Branch_FactoryWorker_Add_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            // local_wodepartment_reduce_cancel
            if( bCanFactoryWorker_Remove )
            {
                m_Branch_FactoryWorker_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_On;
                m_Branch_FactoryWorker_Remove_Btn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                m_Branch_FactoryWorker_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_Off;
                m_Branch_FactoryWorker_Remove_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            m_Branch_FactoryWorker_Persons_Label.GetComponent<UILabel>().text = string.Format( "{0}/{1}", personFactoryWorker, personFactoryWorker_MAX );
            // The label shows the undiscounted batch price followed by the Workmanship discount as
            // a percentage; for example, 0.1 shows as "(-10.0%)".
            m_Branch_FactoryWorker_HireCost_Label.GetComponent<UILabel>().text = string.Format( "{0:n0}$ [00ff00](-{1:F1}%)[-]",
                currentFactoryWorkerHireMoneyPerson,
                ( Const_CalcTotal.m_wWorkmanship_Per * 100.0f ) );

            // When daily product demand is above worker output, the output label is shown with its
            // fade tween running; otherwise the plain "enough" label is shown and the tween is
            // stopped.
            if( my_currentWO_NeedHIGH > my_WO_Produce )
            {
                m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().ResetToBeginning();
                m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().enabled = true;

                m_Branch_FactoryWorker_Output_Label.SetActive( true );
                m_Branch_FactoryWorker_Output_Enough_Label.SetActive( false );
            }
            else
            {
                m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().ResetToBeginning();
                m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().enabled = false;

                m_Branch_FactoryWorker_Output_Label.SetActive( false );
                m_Branch_FactoryWorker_Output_Enough_Label.SetActive( true );
            }

            // product
            if( my_WO_Produce > 1000 )
            {
                float fTempValue = (float)my_WO_Produce / 1000.0f;

                if( my_currentWO_NeedHIGH > my_WO_Produce )
                {
                    m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text
                        = string.Format( "[ff0000]{0:f2} K[-]", fTempValue );
                }
                else
                {
                    m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text
                        = string.Format( "[ffffff]{0:f2} K[-]", fTempValue );
                }

                m_Branch_FactoryWorker_Output_Enough_Label.GetComponent<UILabel>().text
                    = string.Format( "[ffffff]{0:f2} K[-]", fTempValue );
            }
            else
            {
                if( my_currentWO_NeedHIGH > my_WO_Produce )
                {
                    m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text
                        = string.Format( "[ff0000]{0}[-]", my_WO_Produce );
                }
                else
                {
                    m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text
                        = string.Format( "[ffffff]{0}[-]", my_WO_Produce );
                }

                m_Branch_FactoryWorker_Output_Enough_Label.GetComponent<UILabel>().text
                    = string.Format( "[ffffff]{0}[-]", my_WO_Produce );
            }

            // consume
            if( my_currentWO_NeedHIGH > 1000 )
            {
                float fTempValue = (float)my_currentWO_NeedHIGH / 1000.0f;

                m_Branch_FactoryWorker_Consumption_Label.GetComponent<UILabel>().text
                    = string.Format( "{0:f2} K", fTempValue );
            }
            else
            {
                m_Branch_FactoryWorker_Consumption_Label.GetComponent<UILabel>().text
                    = string.Format( "{0}", my_currentWO_NeedHIGH );
            }

            // The marketer counts use the same add/remove button rules as the workers, with the
            // marketer cap for this level.
            int personMarketer = gCurrentRegion.Get_Department_MA_People_UIValue();
            int personMarketer_MAX = (int)GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex].Get_Const_MA_MAX_Person( levelCurrent );

            bool bCanMarketer_Add = false;
            bool bCanMarketer_Remove = false;

            if( personMarketer >= personMarketer_MAX )
            {
                bCanMarketer_Add = false;
                bCanMarketer_Remove = true;
            }
            else
            {
                if( 0 < personMarketer )
                {
                    bCanMarketer_Add = true;
                    bCanMarketer_Remove = true;
                }
                else// == 0
                {
                    bCanMarketer_Add = true;
                    bCanMarketer_Remove = false;
                }
            }

            // local_madepartment_add_cancel
            if( bCanMarketer_Add )
            {
                m_Branch_Marketer_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_On;
                m_Branch_Marketer_Add_Btn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                m_Branch_Marketer_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_Off;
                m_Branch_Marketer_Add_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            // local_madepartment_reduce_cancel
            if( bCanMarketer_Remove )
            {
                m_Branch_Marketer_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_On;
                m_Branch_Marketer_Remove_Btn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                m_Branch_Marketer_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_Off;
                m_Branch_Marketer_Remove_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            m_Branch_Marketer_Persons_Label.GetComponent<UILabel>().text = string.Format( "{0}/{1}", personMarketer, personMarketer_MAX );
            m_Branch_Marketer_HireCost_Label.GetComponent<UILabel>().text = string.Format( "{0:n0}$ [00ff00](-{1:F1}%)[-]",
                currentMarketerHireMoneyPerson,
                ( Const_CalcTotal.m_wWorkmanship_Per * 100.0f ) );

            // my_MA_SmokingRate is an int, but dividing by 1000.0f is done in float, so 1500 shows
            // as "1.50 K".
            if( 1000 < my_MA_SmokingRate )
            {
                float fTempValue = my_MA_SmokingRate / 1000.0f;
                m_Branch_Marketer_MarketPower_Label.GetComponent<UILabel>().text = string.Format( "{0:f2} K", fTempValue );
            }
            else
            {
                m_Branch_Marketer_MarketPower_Label.GetComponent<UILabel>().text = string.Format( "{0}", my_MA_SmokingRate );
            }

            // Six decimals, so small smoking-rate changes still show.
            m_Branch_Marketer_SmokingRate_Label.GetComponent<UILabel>().text = string.Format( "{0:f6} %", my_MA_TakeRate );
        }

        /// <summary>
        /// Draws the lobbyist sub-tab: headcount and buttons, batch hire price, lobbying power with
        /// the Salesmanship bonus, and the player's and rivals' market share. The guards and the
        /// Const_CalcTotal requirement are the same as in RefreshUI_WM.
        /// </summary>
        void RefreshUI_L()
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];
            int nRegionFlagState = RegionDataSingleton.GetFlagInfo_From_RegionID(
                ref RegionDataSingleton.m_vRegions,
                nGameDataFocusIndex );

            if( 0 == nRegionFlagState ) return;

            long money = GameData.Get_Money_UIValue();
            long heart = GameData.Get_Heart_UIValue();
            long high = GameData.Get_HIGH_UIValue();

            byte levelCurrent = gCurrentRegion.m_LocalBranchLv;

            long currentLobbyistHireMoneyPerson = gCurrentRegion.Get_LO_HireMoney();

            long Lobbyist_Add = BASE_LOBBYIST_ADD_NUMBER;

            currentLobbyistHireMoneyPerson *= Lobbyist_Add;

            long Lobbyist_Add_Cost = (long)( currentLobbyistHireMoneyPerson * Const_CalcTotal.m_wWorkmanship_Per );

            // Expert item 6 is the lobbyist slot, and OnItem_Click_LO_Add gives its extra discount
            // from the same slot.
            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[6] )
            {
                m_Branch_Lobbyist_ExistExpert.SetActive( true );
            }
            else
            {
                m_Branch_Lobbyist_ExistExpert.SetActive( false );
            }

            if( Lobbyist_Add_Cost > currentLobbyistHireMoneyPerson )
            {
                Lobbyist_Add_Cost = currentLobbyistHireMoneyPerson;
            }

            int my_LO_LobbyingPower = gCurrentRegion.GameLogic_iRegion_LocalCompany_NeedPowerValue_NotConsum_Per_Day;
            float my_MarketShare = gCurrentRegion.GetMyCompany_MarketShare();

            // Three icons come from three region constant fields; the last argument passed to the
            // shared helper is false for the first and true for the other two.
            GameCommonStruct.SetSprite_Worker( ref m_Branch_LO_Icon, gConstRegion.Ok_Damage, false );
            GameCommonStruct.SetSprite_Worker( ref m_Branch_GU_Icon, gConstRegion.isEnableToRace, true );
            GameCommonStruct.SetSprite_Worker( ref m_Branch_EN_Icon, gConstRegion.Range_Humidity, true );

            int personLobbyist = gCurrentRegion.Get_Department_LO_People_UIValue();
            int personLobbyist_MAX = (int)GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex].Get_Const_LO_MAX_Person( levelCurrent );

            bool bCanLobbyist_Add = false;
            bool bCanLobbyist_Remove = false;

            // Same button rules as the worker and marketer panels, using the lobbyist cap for this
            // level.
            if( personLobbyist >= personLobbyist_MAX )
            {
                bCanLobbyist_Add = false;
                bCanLobbyist_Remove = true;
            }
            else
            {
                if( 0 < personLobbyist )
                {
                    bCanLobbyist_Add = true;
                    bCanLobbyist_Remove = true;
                }
                else// == 0
                {
                    bCanLobbyist_Add = true;
                    bCanLobbyist_Remove = false;
                }
            }

            // local_lodepartment_add_cancel
            if( bCanLobbyist_Add )
            {
                m_Branch_Lobbyist_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_On;
                m_Branch_Lobbyist_Add_Btn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                m_Branch_Lobbyist_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_Off;
                m_Branch_Lobbyist_Add_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            // local_lodepartment_reduce_cancel
            if( bCanLobbyist_Remove )
            {
                m_Branch_Lobbyist_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_On;
                m_Branch_Lobbyist_Remove_Btn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                m_Branch_Lobbyist_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.m_Branch_Simple_Btn_Off;
                m_Branch_Lobbyist_Remove_Btn.GetComponent<BoxCollider>().enabled = false;
            }

            m_Branch_Lobbyist_Persons_Label.GetComponent<UILabel>().text = string.Format( "{0}/{1}", personLobbyist, personLobbyist_MAX );
            m_Branch_Lobbyist_HireCost_Label.GetComponent<UILabel>().text = string.Format( "{0:n0}$ [00ff00](-{1:F1}%)[-]",
                currentLobbyistHireMoneyPerson,
                ( Const_CalcTotal.m_wWorkmanship_Per * 100.0f ) );

            // Both branches add the Salesmanship bonus in percent; only the power value switches
            // to thousands above 1000.
            if( 1000 < my_LO_LobbyingPower )
            {
                float fTempValue = my_LO_LobbyingPower / 1000.0f;
                m_Branch_Lobbyist_LobbyingPower_Label.GetComponent<UILabel>().text = string.Format( "{0:f2} K [00ff00](+{1:f1}%)[-]", fTempValue, ( Const_CalcTotal.m_wSalesmanship_Per * 100.0f ) );
            }
            else
            {
                m_Branch_Lobbyist_LobbyingPower_Label.GetComponent<UILabel>().text = string.Format( "{0} [00ff00](+{1:f1}%)[-]", my_LO_LobbyingPower, ( Const_CalcTotal.m_wSalesmanship_Per * 100.0f ) );
            }

            m_Branch_Lobbyist_MarketShare_Label.GetComponent<UILabel>().text = string.Format( "{0:f4} %", my_MarketShare );

            // Rival share is whatever the player does not hold: 37.25% shown for the player gives
            // 62.75% for the rivals.
            float fEnemyMarketShare = 100.0f;
            fEnemyMarketShare -= my_MarketShare;

            m_Branch_Enemy_MarketShare_Label.GetComponent<UILabel>().text = string.Format( "{0:f4} %", fEnemyMarketShare );
        }

        /// <summary>
        /// Clears every pending seed reveal field, including the -1 index sentinel; runs on tab
        /// enable and after each reveal.
        /// </summary>
        void Reset_SeedHunter_Delay_Date()
        {
            FlagShowNewSeed = false;
            FlagShowNewSeed_DelayTime = 0.0f;

            FlagShowNewSeed_NEW_EXIST = false;
            NeedRefreshSeedIndex = -1;
            FlagShowNewSeed_NEW_SEED_STAR = 0;
        }

        /// <summary>
        /// Spends 500 hearts to take the focused region's seed once. It needs at least 500 hearts
        /// unless hearts are unlimited. The seed count always goes up and the region is marked as
        /// taken; the stored grade rises only when the new star grade is higher. The game is saved
        /// right away, and the visual result waits one second in Check_ShowSeedOpen_Delay. The 500
        /// matches the cost that Start writes to the unlock label.
        /// </summary>
        public void OnClick_SeedOpen( GameObject btn )
        {
            if( ( 500 > GameData.Get_Heart_UIValue() ) && ( !GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() )
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }

            // Hearts are deducted and the effect is spawned before the region lookup. A seed that
            // is already taken returns before the charge.
            if( 0 != GameData.m_lstRegions[GameData.m_S_CurrentFocus_Region].m_isSeedout ) return;

            GameOnOff.Apply_Value_Heart( -500 );

            // The effect system stays on until the tab is left or the sub-tab switches away from
            // the seed hunter.
            GameOnOff.Set_Custom_UseEffectSystem( true );
            GameOnOff.Spawn_Custom_Effect( eCustomEffectType.Seed_Hunter );
            GameOnOff.Spawn_SoundEffect( eGameSoundEffectType.Seed_Hunter_KeyExplosion );

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];
            int nRegionFlagState = RegionDataSingleton.GetFlagInfo_From_RegionID(
                ref RegionDataSingleton.m_vRegions,
                nGameDataFocusIndex );

            if( 0 == nRegionFlagState ) return;

            int newSeedID = gConstRegion.m_Seed_Index;
            int newSeedStar = gConstRegion.m_Seed_Star;
            eHaveStatus newSeedHaveStatus = eHaveStatus.Have;

            // Star counts 1–5 map to the matching Have_StarN status; any other count maps to plain
            // Have.
            switch( newSeedStar )
            {
                case 1:
                {
                    newSeedHaveStatus = eHaveStatus.Have_Star1;
                }
                break;
                case 2:
                {
                    newSeedHaveStatus = eHaveStatus.Have_Star2;
                }
                break;
                case 3:
                {
                    newSeedHaveStatus = eHaveStatus.Have_Star3;
                }
                break;
                case 4:
                {
                    newSeedHaveStatus = eHaveStatus.Have_Star4;
                }
                break;
                case 5:
                {
                    newSeedHaveStatus = eHaveStatus.Have_Star5;
                }
                break;
                default:
                {
                    newSeedHaveStatus = eHaveStatus.Have;
                }
                break;
            }

            // Ownership count and the taken flag are set before the grade compare, so even a
            // duplicate seed is counted and locks the region.
            GameData.m_vS_WD_SEED_HaveNum[newSeedID]++;
            gCurrentRegion.m_isSeedout = 1;

            // Compares enum values, so this assumes the Have_StarN statuses are declared in order
            // of grade above Have. Only a strictly higher status is stored, and an equal one
            // counts as already owned.
            if( newSeedHaveStatus > GameData.m_vS_WD_SEED_Value[newSeedID] )
            {
                GameData.m_vS_WD_SEED_Value[newSeedID] = newSeedHaveStatus;

                FlagShowNewSeed_NEW_EXIST = true;
                // m_NewSeedLight is stored as the reverse of the new/exist flag: false after a new
                // grade, true after a duplicate. RefreshUI_SeedHunter reads it to show the same
                // result when the tab is reopened.
                gCurrentRegion.m_NewSeedLight = false;
            }
            else
            {
                FlagShowNewSeed_NEW_EXIST = false;
                gCurrentRegion.m_NewSeedLight = true;
            }

            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile();

            // Setting these after the save starts the reveal timer; Update finishes it.
            FlagShowNewSeed = true;
            FlagShowNewSeed_DelayTime = 0.0f;

            NeedRefreshSeedIndex = newSeedID;
            FlagShowNewSeed_NEW_SEED_STAR = newSeedStar;

            // Only the taken badge is updated now; the seed panels change at reveal time.
            RefreshTab_SeedHunter();
        }

        /// <summary>
        /// Runs every frame from Update. Once the timer passes one second it shows either the new
        /// seed with its sprite, name and effect, or the already-owned view, then hides the locked
        /// seed and the question mark and clears the reveal state so it fires only once. Time
        /// counts only while this component updates.
        /// </summary>
        void Check_ShowSeedOpen_Delay()
        {
            if( false == FlagShowNewSeed ) return;

            FlagShowNewSeed_DelayTime += Time.deltaTime;
            if( 1.0f < FlagShowNewSeed_DelayTime )
            {
                if( FlagShowNewSeed_NEW_EXIST )
                {
                    m_Seed_Hunter_New_Seed_Found.SetActive( true );
                    m_Seed_Hunter_Already_Exist.SetActive( false );

                    // RECALL
                    m_Seed_Hunter_Unlocked_Seed_Sprite.SetActive( true );
                    m_Seed_Hunter_Unlocked_Seed_Name_BG_Sprite.SetActive( true );
                    m_Seed_Hunter_Unlocked_Seed_Name_Label.SetActive( true );
                    m_Seed_Hunter_Unlocked_Seed_Type_Name_Label.SetActive( true );

                    SetUI_Seed_Hunter(
                        NeedRefreshSeedIndex,
                        FlagShowNewSeed_NEW_SEED_STAR );

                    m_Seed_Hunter_Unlocked_Seed.SetActive( true );
                    m_Seed_Hunter_NoSeedInthisCountry.SetActive( false );

                    m_Seed_Hunter_Seed_Effect_Sprite.SetActive( true );
                }
                else
                {
                    m_Seed_Hunter_New_Seed_Found.SetActive( false );
                    m_Seed_Hunter_Already_Exist.SetActive( true );

                    m_Seed_Hunter_Unlocked_Seed_Sprite.SetActive( false );
                    m_Seed_Hunter_Unlocked_Seed_Name_BG_Sprite.SetActive( false );
                    m_Seed_Hunter_Unlocked_Seed_Name_Label.SetActive( false );
                    m_Seed_Hunter_Unlocked_Seed_Type_Name_Label.SetActive( false );

                    m_Seed_Hunter_NoSeedInthisCountry.SetActive( true );

                    m_Seed_Hunter_Seed_Effect_Sprite.SetActive( false );
                }

                m_Seed_Hunter_Seed_Hide_Question_Sprite.SetActive( false );

                m_Seed_Hunter_Locked_Seed.SetActive( false );
                m_Seed_Hunter_Locked_Seed_Key_Open_Btn.SetActive( false );

                Reset_SeedHunter_Delay_Date();
            }
        }

        /// <summary>
        /// Fills the unlocked seed view for the given seed: background by category, seed sprite,
        /// star sprite, localized name and type name. A negative index, such as the -1 sentinel,
        /// leaves the view as it was.
        /// </summary>
        void SetUI_Seed_Hunter( int seedID, int seedGrade )
        {
            if( 0 > seedID ) return;

            GameConstData_Seed gConstSeed = GameConstData.dul.m_Const_lstSeeds[seedID];

            GameCommonStruct.SetSprite_Seed_BG(
                gConstSeed.Category,
                ref m_Seed_Hunter_Unlocked_Seed_BG_Sprite );

            GameCommonStruct.SetSprite_Seed(
                seedID,
                ref m_Seed_Hunter_Unlocked_Seed_Sprite );

            GameCommonStruct.SetSprite_Seed_Grade(
                seedGrade,
                ref m_Seed_Hunter_Unlocked_Seed_Star_Sprite );

            // Name keys use the seed index padded to three digits, e.g. index 7 gives
            // "SeedName_007".
            TabHelper_StringValue = string.Format(
                    "SeedName_{0:D3}",
                    seedID );

            m_Seed_Hunter_Unlocked_Seed_Name_Label.GetComponent<Custom_UILocalize>().key = TabHelper_StringValue;
            m_Seed_Hunter_Unlocked_Seed_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref TabHelper_StringValue );

            m_Seed_Hunter_Unlocked_Seed_Name_Label.GetComponent<UILabel>().text
                = TabHelper_StringValue;

            GameCommonStruct.SetString_Seed_Type_Name(
                gConstSeed.Category,
                ref m_Seed_Hunter_Unlocked_Seed_Type_Name_Label );

            // Turns the effect sprite on; RefreshUI_SeedHunter turns it back off after calling
            // this, so only the delayed reveal leaves it visible.
            m_Seed_Hunter_Seed_Effect_Sprite.SetActive( true );
            m_Seed_Hunter_Seed_Hide_Question_Sprite.SetActive( false );
        }

        /// <summary>
        /// Updates only the taken badge on the sub-tab; unlike the panel refresh it does not check
        /// the flag state.
        /// </summary>
        void RefreshTab_SeedHunter()
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];

            if( 0 == gCurrentRegion.m_isSeedout )
            {
                m_SubTab_SeedHunter_AlreadyGet.SetActive( false );
            }
            else
            {
                m_SubTab_SeedHunter_AlreadyGet.SetActive( true );
            }
        }

        /// <summary>
        /// Draws the seed hunter panel from stored state alone. An untaken seed shows the locked
        /// view, and a taken seed shows the same result that Check_ShowSeedOpen_Delay would show.
        /// It uses the same early returns as the other panel refreshes.
        /// </summary>
        void RefreshUI_SeedHunter()
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];
            int nRegionFlagState = RegionDataSingleton.GetFlagInfo_From_RegionID(
                ref RegionDataSingleton.m_vRegions,
                nGameDataFocusIndex );

            if( 0 == nRegionFlagState ) return;

            float mySale = (float)gCurrentRegion.GameLogic_lfRegion_LocalSmokingRate;
            float myMarketShare = gCurrentRegion.GetMyCompany_MarketShare();

            if( 0 == gCurrentRegion.m_isSeedout )
            {
                m_Seed_Hunter_Unlocked_Seed.SetActive( false );
                m_Seed_Hunter_Locked_Seed.SetActive( true );

                // The open button appears only when both the smoking rate and the player's market
                // share are at least 99.9; otherwise the needed-condition hint is shown.
                if( 99.9f <= mySale &&
                    99.9f <= myMarketShare )
                {
                    m_Seed_Hunter_Locked_Seed_Key_Open_Btn.SetActive( true );
                    m_Seed_Hunter_NEED_Condition.SetActive( false );
                }
                else
                {
                    m_Seed_Hunter_Locked_Seed_Key_Open_Btn.SetActive( false );
                    m_Seed_Hunter_NEED_Condition.SetActive( true );
                }

                m_Seed_Hunter_Bottom_BG.SetActive( true );

                m_Seed_Hunter_Seed_Effect_Sprite.SetActive( false );
                m_Seed_Hunter_Seed_Hide_Question_Sprite.SetActive( true );

                m_Seed_Hunter_NoSeedInthisCountry.SetActive( false );
                m_Seed_Hunter_New_Seed_Found.SetActive( false );
                m_Seed_Hunter_Already_Exist.SetActive( false );
            }
            else
            {
                // SEED ID
                int nSeedIndex = gConstRegion.m_Seed_Index;
                int nSeedStarCount = gConstRegion.m_Seed_Star;

                SetUI_Seed_Hunter(
                    nSeedIndex,
                    nSeedStarCount );

                m_Seed_Hunter_Locked_Seed.SetActive( false );
                m_Seed_Hunter_Locked_Seed_Key_Open_Btn.SetActive( false );

                m_Seed_Hunter_Seed_Effect_Sprite.SetActive( false );
                m_Seed_Hunter_Seed_Hide_Question_Sprite.SetActive( false );

                // True means the seed opened here did not raise the stored grade, so the
                // already-owned view is kept and the seed art stays hidden.
                if( gCurrentRegion.m_NewSeedLight )
                {
                    m_Seed_Hunter_New_Seed_Found.SetActive( false );
                    m_Seed_Hunter_Already_Exist.SetActive( true );

                    m_Seed_Hunter_Unlocked_Seed_Sprite.SetActive( false );
                    m_Seed_Hunter_Unlocked_Seed_Name_BG_Sprite.SetActive( false );
                    m_Seed_Hunter_Unlocked_Seed_Name_Label.SetActive( false );
                    m_Seed_Hunter_Unlocked_Seed_Type_Name_Label.SetActive( false );

                    m_Seed_Hunter_NoSeedInthisCountry.SetActive( true );

                    m_Seed_Hunter_Bottom_BG.SetActive( true );

                    m_Seed_Hunter_Unlocked_Seed.SetActive( false );
                }
                else
                {
                    m_Seed_Hunter_New_Seed_Found.SetActive( true );
                    m_Seed_Hunter_Already_Exist.SetActive( false );

                    m_Seed_Hunter_Unlocked_Seed_Sprite.SetActive( true );
                    m_Seed_Hunter_Unlocked_Seed_Name_BG_Sprite.SetActive( true );
                    m_Seed_Hunter_Unlocked_Seed_Name_Label.SetActive( true );
                    m_Seed_Hunter_Unlocked_Seed_Type_Name_Label.SetActive( true );

                    m_Seed_Hunter_NoSeedInthisCountry.SetActive( false );

                    m_Seed_Hunter_Bottom_BG.SetActive( false );

                    m_Seed_Hunter_Unlocked_Seed.SetActive( true );
                }
            }
        }

        /// <summary>
        /// Runs the region's statistics before drawing, then draws only the sub-tab whose content
        /// object is active; if none is active, no panel is drawn. Passing true skips only the seed
        /// hunter panel, so an open seed hunter tab is left as it is. The help button is shown for
        /// the first three tabs. The new badge and warning icons are updated every time the flag
        /// check passes.
        /// </summary>
        public void Refresh_UI( bool bForceSeedRefresh = false )
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameConstData_Region gConstRegion = GameConstData.dul.m_Const_lstRegions[GameData.m_S_CurrentFocus_Region];
            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];

            // Runs before the flag-state check, so the statistics are refreshed even when no panel
            // is drawn afterwards.
            gCurrentRegion.Calculate_RegionStatistics();

            int nRegionFlagState = RegionDataSingleton.GetFlagInfo_From_RegionID(
                ref RegionDataSingleton.m_vRegions,
                nGameDataFocusIndex );

            // A flag state of 0 skips all drawing, including the new badge and warnings.
            if( 0 == nRegionFlagState ) return;

            m_HELP_Btn.SetActive( false );

            if( m_SubTab_Info_Content.activeSelf )
            {
                RefreshUI_Info();

                m_HELP_Btn.SetActive( true );
            }
            else if( m_SubTab_WM_Content.activeSelf )
            {
                RefreshUI_WM();

                m_HELP_Btn.SetActive( true );
            }
            else if( m_SubTab_L_Content.activeSelf )
            {
                RefreshUI_L();

                m_HELP_Btn.SetActive( true );
            }
            else if( m_SubTab_SeedHunter_Content.activeSelf && false == bForceSeedRefresh )
            {
                RefreshUI_SeedHunter();

                m_HELP_Btn.SetActive( false );
            }

            Check_New();

            Refresh_Warning_Btn();
        }

        /// <summary>
        /// Hires up to 5 factory workers for money and one heart. The batch is cut to fit the cap:
        /// with 18 of 20 it hires 2. The price is per-person cost times the batch, less the
        /// Workmanship discount, plus a further 50% off with expert item 3, and the discount cannot
        /// exceed the price. For example, 200 per person for 5 gives 1000; at 0.1 the discount is
        /// 100 and the charge is 900; with the expert item the discount is 600 and the charge 400.
        /// Money is checked before hearts, and both are charged only after both checks pass.
        /// </summary>
        public void OnItem_Click_WO_Add( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            byte levelCurrent = GameData.m_lstRegions[nGameDataFocusIndex].m_LocalBranchLv;

            int personFactoryWorker = GameData.m_lstRegions[nGameDataFocusIndex].Get_Department_WO_People_UIValue();
            int personFactoryWorker_MAX = (int)GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex].Get_Const_WO_MAX_Person( levelCurrent );

            // A full department returns quietly, with no message and no charge.
            if( personFactoryWorker >= personFactoryWorker_MAX )
                return;

            long FactoryWorker_Add = BASE_FACTORY_WORKER_ADD_NUMBER;
            if( personFactoryWorker + FactoryWorker_Add > personFactoryWorker_MAX )
            {
                FactoryWorker_Add = personFactoryWorker_MAX - personFactoryWorker;
            }

            long money = GameData.Get_Money_UIValue();
            long currentFactoryWorkerHireMoneyPerson = GameData.m_lstRegions[nGameDataFocusIndex].Get_WO_HireMoney();
            currentFactoryWorkerHireMoneyPerson *= FactoryWorker_Add;
            long FactoryWorker_Add_Cost = (long)( currentFactoryWorkerHireMoneyPerson * Const_CalcTotal.m_wWorkmanship_Per );
            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[3] )
            {
                // 50% DOWN : sum +  50% = 150%
                FactoryWorker_Add_Cost += (long)( currentFactoryWorkerHireMoneyPerson * 0.5 );
            }

            if( FactoryWorker_Add_Cost > currentFactoryWorkerHireMoneyPerson )
                FactoryWorker_Add_Cost = currentFactoryWorkerHireMoneyPerson;

            // From here the variable holds the amount to charge, not the gross price.
            currentFactoryWorkerHireMoneyPerson -= FactoryWorker_Add_Cost;

            if( money < currentFactoryWorkerHireMoneyPerson )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney );
                }

                return;
            }

            long heart = GameData.Get_Heart_UIValue();
            if( ( 0 >= heart ) && ( false == GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }


            GameOnOff.Apply_Value_Money( -currentFactoryWorkerHireMoneyPerson, eSpecialPayType.None );
            GameOnOff.Apply_Value_Heart( -1 );

            GameData.m_lstRegions[nGameDataFocusIndex].AddSub_Department_WO_People( (int)FactoryWorker_Add );

            Refresh_UI();

            // Hides the add-worker help tip that SetSubTabIndex turned on, once a hire has gone
            // through.
            GameOnOff.HelpTip_SetVisible_Force( eMyHelpTip.WL_Branch_Worker_Add, false );
        }

        /// <summary>
        /// Same flow as OnItem_Click_WO_Add for marketers: cap-limited batch of up to 5,
        /// Workmanship discount plus 50% with expert item 4, discount capped at the price, money
        /// then heart checks, then charge and add.
        /// </summary>
        public void OnItem_Click_MA_Add( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            byte levelCurrent = GameData.m_lstRegions[nGameDataFocusIndex].m_LocalBranchLv;

            int personMarketer = GameData.m_lstRegions[nGameDataFocusIndex].Get_Department_MA_People_UIValue();
            int personMarketer_MAX = (int)GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex].Get_Const_MA_MAX_Person( levelCurrent );

            if( personMarketer >= personMarketer_MAX )
                return;

            long Marketer_Add = BASE_MARKETER_ADD_NUMBER;
            if( personMarketer + Marketer_Add > personMarketer_MAX )
            {
                Marketer_Add = personMarketer_MAX - personMarketer;
            }

            long money = GameData.Get_Money_UIValue();
            long currentMarketerHireMoneyPerson = GameData.m_lstRegions[nGameDataFocusIndex].Get_MA_HireMoney();
            currentMarketerHireMoneyPerson *= Marketer_Add;
            long Marketer_Add_Cost = (long)( currentMarketerHireMoneyPerson * Const_CalcTotal.m_wWorkmanship_Per );
            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[4] )
            {
                // 50% DOWN : sum +  50% = 150%
                Marketer_Add_Cost += (long)( currentMarketerHireMoneyPerson * 0.5 );
            }

            if( Marketer_Add_Cost > currentMarketerHireMoneyPerson )
                Marketer_Add_Cost = currentMarketerHireMoneyPerson;

            currentMarketerHireMoneyPerson -= Marketer_Add_Cost;

            if( money < currentMarketerHireMoneyPerson )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney );
                }

                return;
            }

            long heart = GameData.Get_Heart_UIValue();
            if( ( 0 >= heart ) && ( false == GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }

            GameOnOff.Apply_Value_Money( -currentMarketerHireMoneyPerson, eSpecialPayType.None );
            GameOnOff.Apply_Value_Heart( -1 );

            GameData.m_lstRegions[nGameDataFocusIndex].AddSub_Department_MA_People( (int)Marketer_Add );

            Refresh_UI();
        }

        /// <summary>
        /// Same flow for lobbyists, using the lobbyist cap and expert item 6 for the extra 50% off.
        /// </summary>
        public void OnItem_Click_LO_Add( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            byte levelCurrent = GameData.m_lstRegions[nGameDataFocusIndex].m_LocalBranchLv;

            int personLobbyist = GameData.m_lstRegions[nGameDataFocusIndex].Get_Department_LO_People_UIValue();
            int personLobbyist_MAX = (int)GameConstData.dul.m_Const_lstRegions[nGameDataFocusIndex].Get_Const_LO_MAX_Person( levelCurrent );

            if( personLobbyist >= personLobbyist_MAX )
                return;

            long Lobbyist_Add = BASE_LOBBYIST_ADD_NUMBER;
            if( personLobbyist + Lobbyist_Add > personLobbyist_MAX )
            {
                Lobbyist_Add = personLobbyist_MAX - personLobbyist;
            }

            long money = GameData.Get_Money_UIValue();
            long currentLobbyistHireMoneyPerson = GameData.m_lstRegions[nGameDataFocusIndex].Get_LO_HireMoney();
            currentLobbyistHireMoneyPerson *= Lobbyist_Add;
            long Lobbyist_Add_Cost = (long)( currentLobbyistHireMoneyPerson * Const_CalcTotal.m_wWorkmanship_Per );
            if( 1 <= (int)GameData.m_vS_ExpertItems_Value[6] )
            {
                // 50% DOWN : sum +  50% = 150%
                Lobbyist_Add_Cost += (long)( currentLobbyistHireMoneyPerson * 0.5 );
            }

            if( Lobbyist_Add_Cost > currentLobbyistHireMoneyPerson )
                Lobbyist_Add_Cost = currentLobbyistHireMoneyPerson;

            currentLobbyistHireMoneyPerson -= Lobbyist_Add_Cost;

            if( money < currentLobbyistHireMoneyPerson )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney );
                }

                return;
            }

            long heart = GameData.Get_Heart_UIValue();
            if( ( 0 >= heart ) && ( false == GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }

            GameOnOff.Apply_Value_Money( -currentLobbyistHireMoneyPerson, eSpecialPayType.None );
            GameOnOff.Apply_Value_Heart( -1 );

            GameData.m_lstRegions[nGameDataFocusIndex].AddSub_Department_LO_People( (int)Lobbyist_Add );

            Refresh_UI();
        }

        /// <summary>
        /// Fires up to 5 factory workers, cut to the current count, for one heart and no money. The
        /// heart is charged after the count check, so it is spent whether or not anyone was
        /// removed.
        /// </summary>
        public void OnItem_Click_WO_Remove( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            long heart = GameData.Get_Heart_UIValue();
            if( ( 0 >= heart ) && ( false == GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            int personFactoryWorker = GameData.m_lstRegions[nGameDataFocusIndex].Get_Department_WO_People_UIValue();

            if( 0 < personFactoryWorker )
            {
                long FactoryWorker_Remove = BASE_FACTORY_WORKER_REMOVE_NUMBER;
                if( FactoryWorker_Remove > personFactoryWorker )
                {
                    FactoryWorker_Remove = personFactoryWorker;
                }

                GameData.m_lstRegions[nGameDataFocusIndex].AddSub_Department_WO_People( (int)( -FactoryWorker_Remove ) );
            }

            GameOnOff.Apply_Value_Heart( -1 );
            Refresh_UI();
        }

        /// <summary>
        /// Same flow as OnItem_Click_WO_Remove for marketers: a heart check first, up to 5 removed
        /// but never below zero, then one heart charged.
        /// </summary>
        public void OnItem_Click_MA_Remove( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            long heart = GameData.Get_Heart_UIValue();
            if( ( 0 >= heart ) && ( false == GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            int personMarketer = GameData.m_lstRegions[nGameDataFocusIndex].Get_Department_MA_People_UIValue();

            if( 0 < personMarketer )
            {
                long Marketer_Remove = BASE_MARKETER_REMOVE_NUMBER;
                if( Marketer_Remove > personMarketer )
                {
                    Marketer_Remove = personMarketer;
                }

                GameData.m_lstRegions[nGameDataFocusIndex].AddSub_Department_MA_People( (int)( -Marketer_Remove ) );
            }

            GameOnOff.Apply_Value_Heart( -1 );
            Refresh_UI();
        }

        /// <summary>
        /// Same flow for lobbyists, with the same heart check and the same clamp at zero.
        /// </summary>
        public void OnItem_Click_LO_Remove( GameObject item )
        {
            GetComponent<Window_Local_Status>().OnClick_UIArea();

            long heart = GameData.Get_Heart_UIValue();
            if( ( 0 >= heart ) && ( false == GameData.IsHeart_UNLIMITED() ) )
            {
                if( false == GameOnOff.IsVisible_Y_MessageBox() )
                {
                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart );
                }

                return;
            }

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;
            int personLobbyist = GameData.m_lstRegions[nGameDataFocusIndex].Get_Department_LO_People_UIValue();

            if( 0 < personLobbyist )
            {
                long Lobbyist_Remove = BASE_LOBBYIST_REMOVE_NUMBER;
                if( Lobbyist_Remove > personLobbyist )
                {
                    Lobbyist_Remove = personLobbyist;
                }

                GameData.m_lstRegions[nGameDataFocusIndex].AddSub_Department_LO_People( (int)( -Lobbyist_Remove ) );
            }

            GameOnOff.Apply_Value_Heart( -1 );
            Refresh_UI();
        }

        /// <summary>
        /// All three warnings are hidden first, so they stay hidden when no region above index 0 is
        /// focused. The worker warning shows when daily product demand is above worker output, the
        /// same test the WM panel uses to colour its output label.
        /// </summary>
        public void Refresh_Warning_Btn()
        {
            m_Warning_WO.SetActive( false );
            m_Warning_MA.SetActive( false );
            m_Warning_LO.SetActive( false );

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];

            long currentNeedHighWO = gCurrentRegion.GetMyCompnay_NeedProductValue_Per_Day();
            long myWO_HIGH_Produce = gCurrentRegion.GameLogic_lRegion_UsedSalaryCost_Per_Day;
            if( currentNeedHighWO > myWO_HIGH_Produce )
            {
                m_Warning_WO.SetActive( true );
            }

            // The marketer warning follows the smoking-rate penalty flag and the lobbyist warning follows
            // the market-share penalty flag. Both are read as stored and are not recomputed here.
            if( gCurrentRegion.GameLogic_bRegion_Penalty_SmokingRate )
            {
                m_Warning_MA.SetActive( true );
            }

            if( gCurrentRegion.GameLogic_bRegion_Penalty_MarketShare )
            {
                m_Warning_LO.SetActive( true );
            }
        }

        /// <summary>
        /// Opens the worker warning box unless another OK box is already showing.
        /// </summary>
        public void OnItem_Click_WO_Warning( GameObject item )
        {
            if( false == GameOnOff.IsVisible_Y_MessageBox() )
            {
                GameOnOff.SetOnOff_Y_MessageBox(
                    eUIMessageBox_Y.OK,
                    eUIMessageBox_Y_TypeValue.OK_Warning_LOCAL_WO );
            }
        }

        /// <summary>
        /// Shows a message only when either penalty flag is set and no OK box is open, and it also
        /// forces the product tab help tip on.
        /// </summary>
        public void OnItem_Click_LO_Warning( GameObject item )
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            if( false == GameOnOff.IsVisible_Y_MessageBox() )
            {
                GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];

                if( gCurrentRegion.GameLogic_bRegion_Penalty_SmokingRate || gCurrentRegion.GameLogic_bRegion_Penalty_MarketShare )
                {
                    GameOnOff.HelpTip_SetVisible_Force( eMyHelpTip.WL_Tab_Tab_Product, true );

                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Warning_LOCAL_MA_NeedMore_Products );
                }
            }
        }

        /// <summary>
        /// Same conditions as OnItem_Click_LO_Warning; only the message type differs.
        /// </summary>
        public void OnItem_Click_MA_Warning( GameObject item )
        {
            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return;

            if( false == GameOnOff.IsVisible_Y_MessageBox() )
            {
                GameLogicData_LoadSave_Part___Region gCurrentRegion = GameData.m_lstRegions[nGameDataFocusIndex];

                if( gCurrentRegion.GameLogic_bRegion_Penalty_SmokingRate || gCurrentRegion.GameLogic_bRegion_Penalty_MarketShare )
                {
                    GameOnOff.HelpTip_SetVisible_Force( eMyHelpTip.WL_Tab_Tab_Product, true );

                    GameOnOff.SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Warning_LOCAL_LO_NeedMore_Products );
                }
            }
        }

        /// <summary>
        /// The tab unlocks only when the region has started locally and has local products; it is
        /// unlocked and then locked again when products are missing. With no region above index 0
        /// focused, the lock state is left as it was.
        /// </summary>
        public void Check_Lock()
        {
            if( 0 >= GameData.m_S_CurrentFocus_Region ) return;

            if( false == GameData.m_lstRegions[GameData.m_S_CurrentFocus_Region].IsLocalStart() )
            {
                SetTab_Lock( true );
            }
            else
            {
                SetTab_Lock( false );

                if( false == GameData.m_lstRegions[GameData.m_S_CurrentFocus_Region].IsExistLocalProducts() )
                {
                    SetTab_Lock( true );
                }
            }
        }

        /// <summary>
        /// Returns false without changing the badge when data is not ready or no region is focused;
        /// otherwise it sets the badge from bNew and returns it.
        /// </summary>
        public bool Check_New()
        {
            if( false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) return false;

            int nGameDataFocusIndex = GameData.m_S_CurrentFocus_Region;

            if( 0 >= nGameDataFocusIndex ) return false;

            bool bNew = false;

            // SET TAB VISIBLE
            SetTab_New( bNew );

            return bNew;
        }

        /// <summary>
        /// Fetches GameData, GameOnOff and Const_CalcTotal if they are not set yet, then hides the
        /// accomplished marker, the result banners and the already-owned view. It has to run before
        /// any panel refresh that reads Const_CalcTotal.
        /// </summary>
        public void OnGameInit()
        {
            if( null == GameData )
            {
                GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if( null == GameOnOff )
            {
                GameOnOff = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            if( null == Const_CalcTotal )
            {
                Const_CalcTotal = GameConstData.dul.m_Const_Calculate_Total[0];
            }

            m_Branch_UpgradeAccomplished.SetActive( false );

            m_SImple_Success.SetActive( false );
            m_SImple_Fail.SetActive( false );

            m_Seed_Hunter_NoSeedInthisCountry.SetActive( false );
        }

        public void OnGameLoaded()
        {

        }

        void Awake()
        {

        }

        void Start()
        {
            // Writes the seed unlock price shown to the player; it has to match the 500 checked
            // and charged in OnClick_SeedOpen.
            m_Seed_Hunter_Unlock_Cost_Heart_Value_Label.GetComponent<UILabel>().text
                = string.Format( "{0}", 500 );

        }

        void Update()
        {
            // Drives the delayed seed reveal; the check returns at once when no reveal is pending.
            Check_ShowSeedOpen_Delay();
        }

        /// <summary>
        /// Picks the help text for the active sub-tab. The seed hunter tab shows no help, and if no
        /// content is active the box opens with None.
        /// </summary>
        public void OnClick_HELP_Branch( GameObject btn )
        {
            eUIMessageBox_Y whatMsg = eUIMessageBox_Y.None;

            if( m_SubTab_Info_Content.activeSelf )
            {
                whatMsg = eUIMessageBox_Y.HELP_LOCAL_2BRANCH_1INFO;
            }
            else if( m_SubTab_WM_Content.activeSelf )
            {
                whatMsg = eUIMessageBox_Y.HELP_LOCAL_2BRANCH_2WL;
            }
            else if( m_SubTab_L_Content.activeSelf )
            {
                whatMsg = eUIMessageBox_Y.HELP_LOCAL_2BRANCH_3M;
            }
            else if( m_SubTab_SeedHunter_Content.activeSelf )
            {
                return;
            }

            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
            whatMsg,
            eUIMessageBox_Y_TypeValue.None );
        }
    }
}
