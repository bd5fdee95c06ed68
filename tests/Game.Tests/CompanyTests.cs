using System.Collections.Generic;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The company window: the HUD's company panel opens it; its tabs are the information
    /// page (reports, goal, rank, the company name), the product list and the setup page.</summary>
    public class CompanyTests : GameTestBase
    {
        static Panel_Company CompanyPanel { get { return Host.Find<Panel_Company>(); } }
        static Window_Company CompanyWindow { get { return Host.Find<Window_Company>(); } }

        public CompanyTests()
        {
            Localization.instance.currentLanguage = "Lang_English";
        }

        public override void Dispose()
        {
            Localization.instance.currentLanguage = "Lang_English";
            base.Dispose();
        }

        // Into the world (a new game, or the save in DataDir); the panel unlocks with the first sale.
        void World(bool sold = true)
        {
            LoadWorldAfterTour();
            // The goal box of a new game comes up once the clock runs.
            EnginePlayer.RunSeconds(1f);
            AnswerGameStartBox(0.5f);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
            if (sold) FirstSaleMade();
        }

        // A restart on the same data folder.
        void Restart()
        {
            Relaunch();
            World(false);
        }

        void OpenCompany()
        {
            ClickAndSettle("Panel_Company.Clicked_Panel_Company");
            Assert.True(CompanyWindow.gameObject.activeInHierarchy);
        }

        // The panel stays locked until the first sale; then it opens the window on the information tab, the tabs
        // switch pages, the reports open over it, the goal box comes up, and CLOSE brings the map back. (The rank button's
        // leaderboard: StoreTests.The_rank_buttons_sign_in_and_submit_the_HIGH_earned_only_with_a_connection.)
        [Fact]
        public void The_company_window_opens_after_the_first_sale_switches_tabs_and_shows_reports_and_goal()
        {
            World(false);
            Assert.True(CompanyPanel.m_Lock_Icon.activeSelf);
            Assert.False(CompanyPanel.m_BG.GetComponent<BoxCollider>().enabled);
            Data.m_S_WD_SELL_WEED_Cnt_Acc = 1;
            OnOffManager.Refresh_Panel_Lock();
            Assert.False(CompanyPanel.m_Lock_Icon.activeSelf);
            Assert.True(CompanyPanel.m_BG.GetComponent<BoxCollider>().enabled);

            OpenCompany();
            Assert.False(OnOffManager.m_MainCamera.activeSelf);
            Assert.Contains("RankValue_Label: 1", Host.Screen());
            Assert.Contains("Total products 242", Host.Screen());
            // No net profit yet: the two report buttons are hidden.
            Window_Company_Information info = Host.Find<Window_Company_Information>();
            Assert.False(info.m_Show_Company_Info.activeSelf || info.m_Show_Monthly_Report.activeSelf);

            ClickAndSettle("Window_Company.OnClick_Tab2");
            Assert.True(CompanyWindow.m_Content_ProductAll.activeSelf);
            Assert.False(CompanyWindow.m_Content_Information.activeSelf);
            Assert.Contains("Title_Label: 0 / 13 products", Host.Screen());
            ClickAndSettle("Window_Company.OnClick_Tab3");
            Assert.True(CompanyWindow.m_Content_Setup.activeSelf);
            Assert.False(CompanyWindow.m_Content_ProductAll.activeSelf);
            ClickAndSettle("Window_Company.OnClick_Tab1");
            Assert.True(CompanyWindow.m_Content_Information.activeSelf);

            // A market that has paid its days brings a net profit: the page then shows the two report buttons.
            ClickAndSettle("Window_Company.OnClick_CLOSE");
            OnOffManager.Apply_Value_To_GameLogic(eGameCostType.None, 0L, eGamePrizeType.GET_Market, 255);     // USA
            Data.m_lstRegions[255].AddProductLine(0);
            EnginePlayer.RunSeconds(72f);
            OpenCompany();
            Assert.True(info.m_Show_Company_Info.activeSelf && info.m_Show_Monthly_Report.activeSelf);
            Assert.Contains("Net profit per week", Host.Screen());

            // The windows behind the report buttons open over the company CompanyWindow.
            ClickAndSettle("Window_Company_Information.OnClick_Show_Company_Info");
            X_Window_Company_Detail detail = Host.Find<X_Window_Company_Detail>();
            Assert.True(detail.gameObject.activeInHierarchy);
            Assert.Contains("2_Region_UILabel: USA", Host.Screen());
            ClickAndSettle("X_Window_Company_Detail.OnNextBtn_Click");
            Assert.Contains("0_Number_UILabel: 11", Host.Screen());
            ClickAndSettle("X_Window_Company_Detail.OnClick_CLOSE");
            Assert.False(detail.gameObject.activeInHierarchy);

            ClickAndSettle("Window_Company_Information.OnClick_Show_Monthly_Report");
            X_Window_Monthly_Detail monthly = Host.Find<X_Window_Monthly_Detail>();
            Assert.True(monthly.gameObject.activeInHierarchy);
            Assert.Contains(string.Format("Date_Label: {0} - {1}", Data.m_CurrentGameTime.Year, Data.m_CurrentGameTime.Month), Host.Screen());
            OnOffManager.SetOff_Current_X_Window();
            Assert.False(monthly.gameObject.activeInHierarchy);

            ClickAndSettle("Window_Company_Information.OnClick_Show_Goal");
            Assert.True(OnOffManager.IsVisible_Y_MessageBox());
            Assert.Equal(eUIMessageBox_Y.GameStart, OnOffManager.m_CurrentMessageBox_Y);
            OnOffManager.SetOff_Current_Y_MessageBox();

            ClickAndSettle("Window_Company.OnClick_CLOSE");
            Assert.False(CompanyWindow.gameObject.activeInHierarchy);
            Assert.True(OnOffManager.m_MainCamera.activeSelf);
            Assert.False(OnOffManager.IsVisible_Window());
            Assert.Empty(Debug.Exceptions);
        }

        // Panel_Company.Clicked_Panel_Company: nothing opens during the tutorial or over another CompanyWindow.
        [Fact]
        public void The_company_panel_opens_nothing_during_the_tutorial_or_over_another_window()
        {
            World();
            Data.m_S_Tutorial_Seq = 3;
            ClickAndSettle("Panel_Company.Clicked_Panel_Company");
            Assert.False(CompanyWindow.gameObject.activeInHierarchy);

            Data.m_S_Tutorial_Seq = -1;
            Data.m_S_WD_WEED_Harvest_Cnt_Acc = 1;
            Run("tap region " + USA);
            ClickAndSettle("Panel_MainControl.Clicked_Local_Region");
            Assert.True(Host.Find<Window_Local_Status>().gameObject.activeInHierarchy);
            ClickAndSettle("Panel_Company.Clicked_Panel_Company");
            Assert.False(CompanyWindow.gameObject.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        UIInput NameInput()
        {
            return Host.Find<Window_Company_Information>().m_InputCompanyName.GetComponent<InputComanyName>().m_Input;
        }

        // The name typed into the information tab's name field, then submitted.
        void TypeName(string name)
        {
            Run("type InputComanyName.m_Input " + name);
            EnginePlayer.RunFrame();
        }

        // The name: the field submits to OnInput_CompanyName, the data keeps the name, the HUD switches from the
        // "unnamed" label to the name label, and a restart reads the name back into the field.
        [Fact]
        public void A_submitted_company_name_is_kept_shown_and_read_back_after_a_restart()
        {
            World();
            Assert.True(CompanyPanel.m_Company_Label_Default.activeSelf);
            Assert.False(CompanyPanel.m_Company_Label.activeSelf);
            OpenCompany();
            Window_Company_Information info = Host.Find<Window_Company_Information>();
            Assert.Equal("Tap to name your company", LabelText(info.m_CompanyName_Label));

            TypeName("Green Leaf Inc");

            Assert.Equal("Green Leaf Inc", Data.m_S_CompnayName);
            Assert.True(Data.m_S_CompanyName_Changed);
            Assert.Equal(14, Data.m_S_CompanyName_Length);
            Assert.Equal("Green Leaf Inc", LabelText(info.m_CompanyName_Label));
            Assert.True(CompanyPanel.m_Company_Label.activeSelf);
            Assert.False(CompanyPanel.m_Company_Label_Default.activeSelf);

            ClickAndSettle("Window_Company.OnClick_CLOSE");
            Host.Find<GameLogicData>().GameSaveFile(false);    // the next autosave
            Restart();
            Assert.Equal("Green Leaf Inc", Data.m_S_CompnayName);
            Assert.Equal("Green Leaf Inc", NameInput().value);
            Assert.Equal("Green Leaf Inc", LabelText(Host.Find<Window_Company_Information>().m_CompanyName_Label));
            Assert.True(CompanyPanel.m_Company_Label.activeSelf);
            Assert.False(CompanyPanel.m_Company_Label_Default.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }

        // The name rules: an empty name or symbols only are refused, a long name is cut to 48 characters, and a community code in the name
        // pays 200 diamonds once.
        [Fact]
        public void A_company_name_of_symbols_is_refused_a_long_one_cut_to_48_and_a_code_pays_diamonds_once()
        {
            World();
            OpenCompany();

            TypeName("");
            Assert.False(Data.m_S_CompanyName_Changed);
            TypeName("[ff0000][-]");
            Assert.False(Data.m_S_CompanyName_Changed);
            Assert.Equal("", Data.m_S_CompnayName ?? "");

            string longName = new string('x', 60);
            TypeName(longName);
            Assert.Equal(longName.Substring(0, 48), Data.m_S_CompnayName);
            Assert.Equal(48, Data.m_S_CompanyName_Length);

            long diamonds = Data.Get_Diamond_UIValue();
            TypeName("BugReport Farms");
            Assert.Equal(diamonds + 200, Data.Get_Diamond_UIValue());
            TypeName("bugreport again");
            Assert.Equal(diamonds + 200, Data.Get_Diamond_UIValue());
            Assert.Empty(Debug.Exceptions);
        }

        // The setup tab switches the music off and on, the scroll option, the language (saved and restored at
        // the next start) and opens the studio's pages.
        [Fact]
        public void Setup_switches_music_scroll_and_language_keeps_them_after_a_restart_and_opens_the_web_pages()
        {
            World();
            OpenCompany();
            ClickAndSettle("Window_Company.OnClick_Tab3");
            Window_Company_Setup setup = Host.Find<Window_Company_Setup>();
            Assert.True(setup.m_Lang_Japanese_Btn.GetComponent<BoxCollider>().enabled);

            // The music switch flips its toggle, then reports the click.
            ClickAndSettle("Window_Company_Setup.OnClick_BGM", "m_objBGM_Control");
            Assert.False(Data.m_S_UseBGMSound);
            Assert.Contains("(objBGM_Control, off)", Host.Screen());
            Assert.NotEmpty(Playing());
            Assert.DoesNotContain(Playing(), s => s);
            ClickAndSettle("Window_Company_Setup.OnClick_BGM", "m_objBGM_Control");
            Assert.True(Data.m_S_UseBGMSound);
            Assert.Contains(Playing(), s => s);
            ClickAndSettle("Window_Company_Setup.OnClick_BGM", "m_objBGM_Control");
            Assert.False(Data.m_S_UseBGMSound);

            ClickAndSettle("Window_Company_Setup.OnClick_ScrollSpeed", "m_objScreenOptimization_Control");
            Assert.True(Data.m_S_UseScrollSpeed);
            Assert.True(setup.m_objScreenOptimization_Check.activeSelf);
            Assert.True(StaticDataSingleton.bScrollView_HideUnLock);

            ClickAndSettle("Window_Company_Setup.OnChangeLocalization_Japanese");
            Assert.Equal((int)eGameLanguage.Japanese, Data.m_S_Language);
            Assert.Equal("Lang_Japanese", Localization.instance.language);
            Assert.Equal(GameCommonStruct.m_sButton_Enable, setup.m_Lang_Japanese_Btn.GetComponent<UISprite>().spriteName);
            Assert.Equal(GameCommonStruct.m_sButton_Disable, setup.m_Lang_English_Btn.GetComponent<UISprite>().spriteName);

            ClickAndSettle("Window_Company_Setup.OnClick_SELTETIA_WEB");
            ClickAndSettle("Window_Company_Setup.OnClick_SELTETIA_FACEBOOKPAGE");
            Assert.Equal(2, Application.OpenedURLs.Count);

            // The language click saved the game: a restart in English comes back in Japanese, the music off.
            Localization.instance.currentLanguage = "Lang_English";
            Restart();
            Assert.False(Data.m_S_UseBGMSound);
            Assert.Equal((int)eGameLanguage.Japanese, Data.m_S_Language);
            Assert.Equal("Lang_Japanese", Localization.instance.language);
            Assert.Empty(Debug.Exceptions);
        }

        static List<bool> Playing()
        {
            List<bool> playing = new List<bool>();
            foreach (AudioSource a in Host.Find<GameWorld_CustomSoundManager>().GetComponentsInChildren<AudioSource>(true))
                if (a.gameObject.name.Contains("BGM_")) playing.Add(a.isPlaying);
            return playing;
        }

        // The category button steps through the categories; pressing an item focuses its product; the detail
        // window lists the regions that sell it, three a page, with next and previous; CLOSE returns to the list.
        [Fact]
        public void The_product_list_steps_categories_focuses_an_item_and_pages_through_its_sales_detail()
        {
            World();
            OpenCompany();
            ClickAndSettle("Window_Company.OnClick_Tab2");
            Window_Company_ProductAll list = Host.Find<Window_Company_ProductAll>();

            // Without a focused product its info panel, and the detail button on it, is not shown.
            Assert.Contains("not on screen", Host.Click("Window_Company_ProductAll.OnItem_Click_ShowProductDetail"));
            X_Window_Product_Sales_Detail detail = Host.Find<X_Window_Product_Sales_Detail>();
            Assert.False(detail.gameObject.activeInHierarchy);

            // Category 7 (the 7th from the first) holds products 6, 26, ... 226: product 226 is its 12th item.
            for (int i = 0; i < 6; i++) ClickAndSettle("Window_Company_ProductAll.OnSelectCategoryChange");
            Assert.Contains("Title_Label: 0 / 12 products", Host.Screen());
            GameObject item = list.m_ItemContainer.transform.Find("Products Item 11").gameObject;
            Assert.True(item.activeSelf);
            Assert.False(list.m_ItemContainer.transform.Find("Products Item 12").gameObject.activeSelf);
            list.gameObject.SendMessage("OnItem_Press_Product", item);
            EnginePlayer.RunFrame();
            Assert.Equal(226, Data.m_S_LastFocus_Product);
            Assert.Equal(Localization.instance.Get("Product_226"), LabelText(list.m_Text_Label));

            // Product 226 sells in 8 regions: pages of three.
            ClickAndSettle("Window_Company_ProductAll.OnItem_Click_ShowProductDetail");
            Assert.True(detail.gameObject.activeInHierarchy);
            Assert.Equal("1 / 3", LabelText(detail.m_Page_Label));
            Assert.True(detail.m_NextPage_Btn.activeSelf);
            Assert.False(detail.m_PrevPage_Btn.activeSelf);
            ClickAndSettle("X_Window_Product_Sales_Detail.OnClick_Next");
            ClickAndSettle("X_Window_Product_Sales_Detail.OnClick_Next");
            Assert.Equal("3 / 3", LabelText(detail.m_Page_Label));
            Assert.False(detail.m_NextPage_Btn.activeSelf);
            Assert.Contains("not on screen", Host.Click("X_Window_Product_Sales_Detail.OnClick_Next"));
            Assert.Equal("3 / 3", LabelText(detail.m_Page_Label));
            ClickAndSettle("X_Window_Product_Sales_Detail.OnClick_Prev");
            Assert.Equal("2 / 3", LabelText(detail.m_Page_Label));
            Assert.True(detail.m_PrevPage_Btn.activeSelf);
            // The photo covers the pages: their buttons wait until it is closed.
            ClickAndSettle("X_Window_Product_Sales_Detail.OnPress_Open_Product_Detail_Photo");
            Assert.Contains("not on screen", Host.Click("X_Window_Product_Sales_Detail.OnClick_Prev"));
            ClickAndSettle("X_Window_Product_Sales_Detail.OnPress_Close_Product_Detail_Photo");

            ClickAndSettle("X_Window_Product_Sales_Detail.OnClick_CLOSE");
            Assert.False(detail.gameObject.activeInHierarchy);
            Assert.True(CompanyWindow.gameObject.activeInHierarchy);
            // Another category hides the chosen product's info.
            ClickAndSettle("Window_Company_ProductAll.OnSelectCategoryChange");
            Assert.DoesNotContain(Localization.instance.Get("Product_226"), Host.Screen());
            Assert.Contains("not on screen", Host.Click("Window_Company_ProductAll.OnItem_Click_ShowProductDetail"));

            // A double tap opens the same window straight on the product's photo.
            Click("Window_Company_ProductAll.OnItem_Press_Product");
            Click("Window_Company_ProductAll.OnItem_Press_Product");
            EnginePlayer.RunFrame();
            Assert.Equal(7, Data.m_S_LastFocus_Product);
            Assert.True(detail.gameObject.activeInHierarchy);
            Assert.True(detail.m_Float.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }
    }
}
