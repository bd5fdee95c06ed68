/*
 * Drives the title scene through a scripted host that relaunches the app on level 0, steps it with
 * text commands such as wait, click, drag and key, and then checks the scene's fields and the
 * rendered screen text. Launch and SaveGame are the two setup steps. SaveGame boots the world on
 * level 1 and writes a save, so a later Launch on the same data folder finds that save. Stored
 * files outlive each Relaunch within a test, which is how the consent flag, the run count and the
 * book position are checked on a later launch. Every test ends by asserting that no exception was
 * logged.
 */
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The title scene (level 0, GameStartScene): warning and consent, new game and Continue, story,
    /// credits and links, the tip book, and what each launch does (run count, sign-in, language, back key).</summary>
    public class TitleTests : GameTestBase
    {
        /// <summary>
        /// Fetched fresh on each access because every Launch loads a new scene object; a test that
        /// keeps a local copy uses it only within one launch.
        /// </summary>
        static GameStartScene Title { get { return Host.Find<GameStartScene>(); } }

        // A launch of the app on the title, on the given platform (Application.platform is reset by each boot).
        void Launch(RuntimePlatform platform = RuntimePlatform.Android, string dir = null)
        {
            // A non-null dir points the app at another data folder. The consent test uses this to
            // get a save that never went through the consent box.
            Relaunch(dir);
            // Set after Relaunch because the boot resets it, and before LoadLevel so the scene
            // sees it when it starts; whether the consent box appears depends on it.
            Application.platform = platform;
            Application.LoadLevel(0);
            // One frame lets the scene's start code choose the first screen before the caller
            // asserts.
            EnginePlayer.RunFrame();
        }

        // A game saved by the world (level 1) to the main file or to the backup.
        void SaveGame(bool backup, string dir = null)
        {
            // Relaunches so the world starts from a fresh app. With backup true the game goes to
            // WR_SaveFile_Bak.dat, otherwise to WR_SaveFile_Main.dat; the Continue test deletes
            // these files by those names.
            Relaunch(dir);
            LoadWorld();
            Host.Find<GameLogicData>().GameSaveFile(backup);
            // A failed save stops the setup here, so a later failure points at the title rather
            // than the save.
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 1. warning & consent ----

        [Fact]
        public void Without_a_save_the_warning_shows_for_5_s_then_the_title_offers_New_only()
        {
            Launch();
            Assert.Equal(eGameStartScreenType.Warning, Title.m_CurrentScreen);
            Assert.Contains("[Panel_1Warning]", Host.Screen());
            Assert.DoesNotContain("[Panel_2Title]", Host.Screen());

            // At 4.5 s the warning is still up; one more second brings the total to 5.5 s, past
            // the 5 s mark, so the switch falls between these two waits.
            Run("wait 4.5");
            Assert.Equal(eGameStartScreenType.Warning, Title.m_CurrentScreen);
            Run("wait 1");
            string screen = Host.Screen();
            Assert.Equal(eGameStartScreenType.Title, Title.m_CurrentScreen);
            Assert.DoesNotContain("[Panel_1Warning]", screen);
            // With no save only New is offered; Continue and Story replace it once a save exists.
            Assert.Contains("(2Title_NewBtn)", screen);
            Assert.DoesNotContain("(2Title_ContinueBtn)", screen);
            Assert.DoesNotContain("(2Title_StoryBtn)", screen);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_consent_box_needs_the_tick_to_continue_and_its_flag_is_kept_in_the_loading_message_file()
        {
            // iPhone is used because Android never shows the consent box.
            Launch(RuntimePlatform.IPhonePlayer);
            GameStartScene title = Title;
            Assert.True(title.m_AGREE_MessageBox.activeInHierarchy);
            // The Continue button stays hidden until the tick is set.
            Assert.DoesNotContain("(AGREE_ContinueBtn)", Host.Screen());

            Run("click GameStartScene.OnClick_AGREE_CHECK");
            Assert.True(title.m_AGREE_CheckMark.activeInHierarchy);
            Assert.Contains("(AGREE_ContinueBtn)", Host.Screen());
            // The check toggles, so a second click clears the tick and hides Continue again.
            Run("click GameStartScene.OnClick_AGREE_CHECK");
            Assert.False(title.m_AGREE_CheckMark.activeInHierarchy);
            Assert.False(title.m_AGREE_ContinueBtn.activeInHierarchy);

            // Exit only requests a quit and the scene stays live, so the test can go on to tick
            // and continue.
            Run("click GameStartScene.OnClick_AGREE_EXIT");
            Assert.True(Application.QuitRequested);

            Run("click GameStartScene.OnClick_AGREE_CHECK");
            Run("click GameStartScene.OnClick_AGREE_CONTINUE");
            Assert.False(title.m_AGREE_MessageBox.activeInHierarchy);
            Assert.DoesNotContain("[AGREE_MessageBox]", Host.Screen());

            // The file: check code, version, next card, run count, consent.
            ES2Reader r = ES2Reader.Create("WR_SaveFile_LoadingMesgInfo.dat");
            Assert.Equal(GameCustomLoadingMesg.m_iSelfMesgCheck_Code, r.Read<uint>());
            Assert.Equal(GameCustomLoadingMesg.m_iSelfMesgCheck_VERSION, r.Read<uint>());
            // The next-card index and the run count are read only to reach the consent field; the
            // book test and the launch-count test check their values.
            r.Read<int>();
            r.Read<int>();
            // Continue stores consent as 1.
            Assert.Equal(1, r.Read<int>());
            r.Dispose();
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_consent_box_is_skipped_only_with_a_save_and_the_stored_consent_and_never_shown_on_Android()
        {
            // Agreed, but no save yet: asked again.
            Launch(RuntimePlatform.IPhonePlayer);
            Run("click GameStartScene.OnClick_AGREE_CHECK");
            Run("click GameStartScene.OnClick_AGREE_CONTINUE");
            // This relaunch uses the same folder. Stored consent alone does not skip the box while
            // there is no save.
            Launch(RuntimePlatform.IPhonePlayer);
            Assert.True(Title.m_AGREE_MessageBox.activeInHierarchy);

            // Agreed and saved: not asked.
            SaveGame(false);
            // The save lands in the default folder that already holds the consent flag, so both
            // conditions for skipping the box are met.
            Launch(RuntimePlatform.IPhonePlayer);
            Assert.True(Title.m_CurrentScreen == eGameStartScreenType.Title);
            Assert.False(Title.m_AGREE_MessageBox.activeInHierarchy);

            // Saved but never agreed: asked.
            string other = Path.Combine(DataDir, "other");
            // This second folder gets a save but never goes through the consent box, so it has no
            // stored consent.
            Directory.CreateDirectory(other);
            SaveGame(false, other);
            Launch(RuntimePlatform.IPhonePlayer, other);
            Assert.True(Title.m_AGREE_MessageBox.activeInHierarchy);

            // Android never asks.
            Launch(RuntimePlatform.Android, other);
            // This is the same folder that just showed the box on iPhone; only the platform
            // differs.
            Assert.False(Title.m_AGREE_MessageBox.activeInHierarchy);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 2. new game / continue ----

        [Fact]
        public void New_game_plays_the_story_then_Go_fades_the_music_and_reaches_level_1_with_default_data()
        {
            Launch();
            // Six seconds gets past the 5 s warning to the title buttons.
            Run("wait 6");
            Run("click GameStartScene.OnClick_NewBtn");
            GameStartScene title = Title;
            GameCustomStory story = Host.Find<GameCustomStory>();
            Assert.Equal(eGameStartScreenType.StoryAndNew, title.m_CurrentScreen);
            Assert.Contains("[Panel_4Story]", Host.Screen());
            Assert.True(story.m_Go_Start_Label.activeSelf);
            Assert.False(story.m_Go_Exit_Label.activeSelf);
            // The title music keeps playing on the story screen and is faded only after Go.
            Assert.True(title.m_Title_BGM_Ref.isPlaying);

            Run("click GameStartScene.OnClick_GoBtn");
            Assert.Equal(eGameStartScreenType.GamePending, title.m_CurrentScreen);
            Assert.Contains("[Panel_Loading]", Host.Screen());
            // A quarter second after Go the level is still 0 and the volume is partway down, so
            // the fade runs before the load.
            Run("wait 0.25");
            Assert.Equal(0, Application.loadedLevel);
            Assert.InRange(title.m_Title_BGM_Ref.volume, 0.01f, 0.9f);

            // Three more seconds is enough for level 1 to finish loading.
            Run("wait 3");
            Assert.Equal(1, Application.loadedLevel);
            GameLogicData_LoadSave data = Host.Find<GameLogicData_LoadSave>();
            // A new game starts with 500,000,000 money, 500 HIGH, 100 diamonds and rank 1.
            Assert.Equal(500000000L, data.Get_Money_UIValue());
            Assert.Equal(500L, data.Get_HIGH_UIValue());
            Assert.Equal(100L, data.Get_Diamond_UIValue());
            Assert.Equal(1u, data.m_S_Rank);
            Assert.Equal(System.DateTime.Today, new System.DateTime(data.m_S_GameStartYear, data.m_S_GameStartMonth, data.m_S_GameStartDay));
            // The money label formats the value with thousands separators.
            Assert.Contains("Money_Label: 500,000,000", Host.Screen());
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Continue_and_Story_replace_New_once_the_main_or_the_backup_save_exists()
        {
            // Either save file alone is enough. Each pass writes one kind, checks the title, then
            // deletes that file so the next pass has only the other kind.
            foreach (bool backup in new bool[] { false, true })
            {
                SaveGame(backup);
                Launch();
                string screen = Host.Screen();
                Assert.Equal(eGameStartScreenType.Title, Title.m_CurrentScreen);   // no warning with a save
                Assert.Contains("(2Title_ContinueBtn)", screen);
                Assert.Contains("(2Title_StoryBtn)", screen);
                Assert.DoesNotContain("(2Title_NewBtn)", screen);
                File.Delete(Path.Combine(DataDir, backup ? "WR_SaveFile_Bak.dat" : "WR_SaveFile_Main.dat"));
            }
            // With both files gone the warning screen comes back.
            Launch();
            Assert.Equal(eGameStartScreenType.Warning, Title.m_CurrentScreen);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 3. story ----

        // A finger drawn up the screen scrolls the story's camera down to y.
        static void ScrollTo(GameCustomStory story, float y)
        {
            // up is how far the camera still has to move down. For example, a camera at 8888 and a
            // target of 8700 give 188, so the drag runs from y 60 to 248.
            float up = story.m_Camera.transform.localPosition.y - y;
            // InvariantCulture keeps a dot as the decimal mark in any locale, so the host can
            // parse the command.
            Run("drag 640 60 640 " + (60f + up).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void The_story_fires_its_beats_as_the_camera_scrolls_down_and_replays_them_after_going_back()
        {
            SaveGame(false);
            Launch();
            // The two passes show that the beats reset after Go returns to the title and then fire
            // again.
            for (int pass = 0; pass < 2; pass++)
            {
                Run("click GameStartScene.OnClick_StoryBtn");
                GameCustomStory story = Host.Find<GameCustomStory>();
                Assert.Equal(eGameStartScreenType.Story, Title.m_CurrentScreen);
                Assert.True(story.m_Go_Exit_Label.activeSelf);
                // 8888 is the camera height at which the story starts and to which it returns.
                Assert.Equal(8888f, story.m_Camera.transform.localPosition.y);
                Assert.False(story.m_0_Cheer_Label.activeSelf);
                Assert.Equal(0f, story.m_1_Story1_Sprite.GetComponent<UISprite>().alpha);
                Assert.False(story.m_4_Gold_Rush_Typewriter1.activeSelf);

                // Each ScrollTo below crosses the threshold of one beat: the cheer label at 8700,
                // the first picture's fade at 8289, and the first text's tween by 8000.
                ScrollTo(story, 8700f);
                Assert.False(story.m_Scroll_Icon.activeSelf);
                Assert.True(story.m_0_Cheer_Label.activeSelf);
                ScrollTo(story, 8289f);
                // At 8289 the first picture is halfway through its fade, so its alpha is 0.5 to
                // three decimals.
                Assert.Equal(0.5f, story.m_1_Story1_Sprite.GetComponent<UISprite>().alpha, 3);
                Assert.False(story.m_1_Story1_Text1.GetComponent<TweenScale>().enabled);
                ScrollTo(story, 8000f);
                Assert.True(story.m_1_Story1_Text1.GetComponent<TweenScale>().enabled);
                // Steps of 100 cross each beat in between with its own drag. The loop stops above
                // 1200, where the last text's tween starts.
                for (float y = 7900f; y > 1200f; y -= 100f) ScrollTo(story, y);
                Assert.False(story.m_6_Story5_Text1.GetComponent<TweenScale>().enabled);
                ScrollTo(story, 1200f);

                foreach (GameObject sprite in new GameObject[] { story.m_1_Story1_Sprite, story.m_2_Story2_Sprite, story.m_3_Story3_Sprite,
                    story.m_4_Gold_Rush_Sprite, story.m_5_Story4_Sprite, story.m_6_Story5_Sprite })
                    Assert.Equal(1f, sprite.GetComponent<UISprite>().alpha);
                foreach (GameObject line in new GameObject[] { story.m_4_Gold_Rush_Typewriter1, story.m_4_Gold_Rush_Typewriter2,
                    story.m_4_Gold_Rush_Typewriter3, story.m_4_Gold_Rush_Typewriter4, story.m_4_Gold_Rush_Typewriter5 })
                    Assert.True(line.activeSelf);
                Assert.True(story.m_6_Story5_Text1.GetComponent<TweenScale>().enabled);

                // Go from the Story button goes back to the title, not into the game.
                Run("click GameStartScene.OnClick_GoBtn");
                // Leaving the story puts the camera back at 8888, which is why the second pass
                // starts from the top.
                Assert.Equal(eGameStartScreenType.Title, Title.m_CurrentScreen);
                Assert.Contains("[Panel_2Title]", Host.Screen());
                Assert.Equal(8888f, story.m_Camera.transform.localPosition.y);
            }
            // Go from the Story screen must not load level 1, even a second later.
            Run("wait 1");
            Assert.Equal(0, Application.loadedLevel);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 4. credits & links ----

        [Fact]
        public void Credits_switch_between_credit_and_thanks_open_the_web_links_and_go_back_to_the_title()
        {
            Launch();
            Run("wait 6");
            GameStartScene title = Title;
            Run("click GameStartScene.OnClick_CreditBtn");
            Assert.Equal(eGameStartScreenType.Credit, title.m_CurrentScreen);
            Assert.Contains("[Panel_3Credit]", Host.Screen());
            Assert.DoesNotContain("[Panel_2Title]", Host.Screen());
            // The credits open on the credit text, with the thanks text hidden.
            Assert.True(title.m_3Credit_Credit_Object.activeInHierarchy);
            Assert.False(title.m_3Credit_SpecialThanks_Object.activeInHierarchy);

            // The two buttons swap which of the two texts is active.
            Run("click GameStartScene.OnClick_ViewSpecialThanksTextBtn");
            Assert.False(title.m_3Credit_Credit_Object.activeInHierarchy);
            Assert.True(title.m_3Credit_SpecialThanks_Object.activeInHierarchy);
            Run("click GameStartScene.OnClick_ViewCreditTextBtn");
            Assert.True(title.m_3Credit_Credit_Object.activeInHierarchy);
            Assert.False(title.m_3Credit_SpecialThanks_Object.activeInHierarchy);

            // No URL is opened before the link buttons are pressed.
            Assert.Empty(Application.OpenedURLs);
            // The homepage (logo) button is hidden on every platform.
            Assert.Contains("not on screen", Host.RunCommand("click GameStartScene.OnClick_HomepageBtn"));
            foreach (string link in new string[] { "OnClick_SNS_LoveIt_Btn", "OnClick_SNS_facebook_Btn", "OnClick_SNS_twitter_Btn" })
                Run("click GameStartScene." + link);
            Assert.Equal(3, Application.OpenedURLs.Count);
            // A set of size 3 shows that each button opens a different URL.
            Assert.Equal(3, new System.Collections.Generic.HashSet<string>(Application.OpenedURLs).Count);
            Assert.All(Application.OpenedURLs, url => Assert.Contains("://", url));

            Run("click GameStartScene.OnClick_BackBtn");
            Assert.Equal(eGameStartScreenType.Title, title.m_CurrentScreen);
            Assert.Contains("(2Title_NewBtn)", Host.Screen());
            Assert.DoesNotContain("[Panel_3Credit]", Host.Screen());
            // Back returns to the title without a quit request, unlike the back key on the title
            // itself.
            Assert.False(Application.QuitRequested);
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 5. book ----

        static string CardNumber()
        {
            // The label reads as the card's position in the form n/40.
            return Host.Find<GameCustomLoadingMesg>().m_Book_Number_Index_Label.GetComponent<UILabel>().text;
        }

        [Fact]
        public void The_book_pages_through_the_40_cards_wraps_round_and_opens_on_the_next_card_at_the_next_launch()
        {
            Launch();
            Run("wait 6");
            Run("click GameStartScene.OnClick_Book_ShowBtn");
            GameCustomLoadingMesg book = Host.Find<GameCustomLoadingMesg>();
            Assert.Equal(eGameStartScreenType.Book, Title.m_CurrentScreen);
            string screen = Host.Screen();
            Assert.Contains("[Panel_Loading]", screen);
            Assert.DoesNotContain("[Panel_2Title]", screen);
            Assert.True(book.m_Book_Next.activeSelf);
            Assert.False(book.m_Loading_Label.activeSelf);
            Assert.Equal("1/40", CardNumber());
            string tip1 = book.m_0_Text_Contents_Label.GetComponent<UILabel>().text;
            Assert.Contains("0_Text_Contents_Label: " + tip1, screen);
            // The card shows the localized text, not the raw key.
            Assert.NotEqual("TITLE_Loading_Mesg_00", tip1);     // localized

            // Card 2 is the chart panel, not a text tip.
            Run("click GameStartScene.OnClick_Book_NextBtn");
            // The card counter advances by one for each Next click.
            Assert.Equal("2/40", CardNumber());
            Assert.True(book.m_2_Annual.activeSelf);
            Assert.DoesNotContain("0_Text_Contents_Label", Host.Screen());
            Run("click GameStartScene.OnClick_Book_NextBtn");
            Assert.Equal("3/40", CardNumber());
            Assert.False(book.m_2_Annual.activeSelf);
            Assert.NotEqual(tip1, book.m_0_Text_Contents_Label.GetComponent<UILabel>().text);

            // i runs from 3 to 39, so 37 clicks take the book from card 3 to card 40.
            for (int i = 3; i < 40; i++) Run("click GameStartScene.OnClick_Book_NextBtn");
            Assert.Equal("40/40", CardNumber());
            Assert.True(book.m_5_Vote.activeSelf);
            // Next on the last card wraps to card 1 and shows the same tip as before.
            Run("click GameStartScene.OnClick_Book_NextBtn");
            Assert.Equal("1/40", CardNumber());
            Assert.Equal(tip1, book.m_0_Text_Contents_Label.GetComponent<UILabel>().text);

            Run("click GameStartScene.OnClick_Book_BackBtn");
            Assert.Equal(eGameStartScreenType.Title, Title.m_CurrentScreen);
            Assert.DoesNotContain("[Panel_Loading]", Host.Screen());

            // The next launch opens one card after the first launch's starting card, no matter
            // which card was viewed last.
            Launch();
            Run("wait 6");
            Run("click GameStartScene.OnClick_Book_ShowBtn");
            Assert.Equal("2/40", CardNumber());
            Assert.Empty(Debug.Exceptions);
        }

        // ---- 6. title housekeeping ----

        [Fact]
        public void Each_launch_is_counted_and_only_the_first_three_sign_in_to_the_leaderboard()
        {
            // All four launches share one data folder, so the stored run count grows by one each
            // time.
            for (int run = 1; run <= 4; run++)
            {
                Launch();
                // Disconnecting first means the state after the wait shows only whether this
                // launch signed in by itself.
                SA_Singleton<GooglePlayConnection>.instance.Disconnect();
                Assert.Equal(run, Host.Find<GameCustomLoadingMesg>().Get_Execution_Cnt());
                Run("wait 1");
                // Sign-in happens on runs 1 to 3 and not on run 4.
                Assert.Equal(run <= 3, GooglePlayConnection.CheckState());
            }
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_back_key_returns_to_the_title_from_credits_book_and_story_and_quits_from_the_title_and_warning()
        {
            // On the warning screen escape quits at once.
            Launch();
            Run("key escape");
            Assert.True(Application.QuitRequested);

            Launch();
            Run("wait 6");
            // New opens the story screen, so this loop covers the credits, the book and the story.
            foreach (string open in new string[] { "OnClick_CreditBtn", "OnClick_Book_ShowBtn", "OnClick_NewBtn" })
            {
                Run("click GameStartScene." + open);
                Assert.NotEqual(eGameStartScreenType.Title, Title.m_CurrentScreen);
                Run("key escape");
                Assert.Equal(eGameStartScreenType.Title, Title.m_CurrentScreen);
                Assert.Contains("(2Title_NewBtn)", Host.Screen());
                Assert.DoesNotContain("[Panel_3Credit]", Host.Screen());
                Assert.DoesNotContain("[Panel_Loading]", Host.Screen());
                Assert.DoesNotContain("[Panel_4Story]", Host.Screen());
                // Escape back to the title must not request a quit.
                Assert.False(Application.QuitRequested);
            }
            // Escape on the title itself quits.
            Run("key escape");
            Assert.True(Application.QuitRequested);
            // Quitting does not load level 1.
            Assert.Equal(0, Application.loadedLevel);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_title_sets_the_language_from_the_system_language_with_English_for_any_other()
        {
            // The finally block sets English back so that later tests start in English whatever
            // this test leaves behind.
            try
            {
                foreach (SystemLanguage lang in new SystemLanguage[] { SystemLanguage.Japanese, SystemLanguage.Korean, SystemLanguage.French })
                {
                    // Relaunch and LoadLevel are written out here, instead of calling Launch, so
                    // systemLanguage can be set between them.
                    Relaunch();
                    Application.systemLanguage = lang;
                    Application.LoadLevel(0);
                    EnginePlayer.RunFrame();
                    // French is not one of the handled languages, so the title falls back to
                    // English for both the language and the title image.
                    string expected = lang == SystemLanguage.French ? "English" : lang.ToString();
                    Assert.Equal("Lang_" + expected, Localization.Instance.language);
                    Assert.Equal("TitleText_" + expected, Title.m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName);
                }
                Assert.Empty(Debug.Exceptions);
            }
            finally
            {
                Localization.Instance.language = "Lang_English";
            }
        }
    }
}
