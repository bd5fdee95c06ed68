/*
 * Checks the store's prices and limits by their effect on the wallet, starting from the new game's
 * balances. Each test enters the world, opens the cash store from the status panel and clicks a
 * tab and its buy buttons. It then compares Data's four balances, the message box shown and what
 * the billing, ad, leaderboard and share classes recorded. Outside answers are driven from the
 * test: a purchase completed, an ad made ready and finished, the network reachability switched,
 * the platform changed. Dispose puts the network back to reachable, so the next test starts
 * connected.
 */
using GameLogic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Game.Tests
{
    /// <summary>Money and outside services: the cash store, in-app purchases, ads, the leaderboard and
    /// the social rewards, driven through the world scene's buttons. A new game starts with 100 diamonds, 500 HIGH,
    /// 500,000,000 money and 1,000 of 1,000 hearts.</summary>
    public class StoreTests : GameTestBase
    {
        /// <summary>
        /// Looked up on each use, so it reads the store of the current scene, including after
        /// Relaunch.
        /// </summary>
        static X_Window_Cash_Store Store { get { return Host.Find<X_Window_Cash_Store>(); } }

        /// <summary>The status panel clicked: the cash store is open.</summary>
        static void OpenStore()
        {
            // A second of play after the click lets the window open before the assert checks it.
            Run("click Panel_Status.Clicked_Panel_Status");
            Run("wait 1");
            Assert.True(Store.gameObject.activeInHierarchy, "the cash store did not open");
        }

        /// <summary>
        /// Closes the current message box with OK and waits a second, then checks that no box is
        /// left, so the next click cannot land on it.
        /// </summary>
        static void CloseBoxThenWait()
        {
            Run("click Y_Window_Logic.OnClick_OK");
            Run("wait 1");
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());
        }

        /// <summary>
        /// Checks the UI values of all four currencies at once, so a purchase that touches the
        /// wrong one fails here.
        /// </summary>
        static void AssertWallet(long diamond, long high, long money, long heart)
        {
            Assert.Equal(diamond, Data.Get_Diamond_UIValue());
            Assert.Equal(high, Data.Get_HIGH_UIValue());
            Assert.Equal(money, Data.Get_Money_UIValue());
            Assert.Equal(heart, Data.Get_Heart_UIValue());
        }

        [Fact]
        public void Diamonds_buy_HIGH_money_and_hearts_and_the_store_reopens_on_the_last_tab()
        {
            EnterWorld(settleSeconds: 1f);
            OpenStore();

            Run("click X_Window_Cash_Store.OnClick_Tab2");
            // HIGH pack 1 and money pack 1 together take 7 diamonds and add 300 HIGH and 2,000,000
            // money: 100, 500 and 500,000,000 become 93, 800 and 502,000,000.
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_1");
            Run("click X_Window_Cash_Store.OnClick_BuyGameMoney_1");
            AssertWallet(93, 800, 502000000, 1000);

            Data.AddSub_Heart(-500);        // hearts spent elsewhere
            Run("click X_Window_Cash_Store.OnClick_Tab1");
            // Heart pack 1 costs 5 diamonds and raises 500 hearts to 700; pack 2 costs 10 more and
            // brings them to 1,000.
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_1");
            AssertWallet(88, 800, 502000000, 700);
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_2");
            AssertWallet(78, 800, 502000000, 1000);
            // The unlimited pack costs 20 diamonds, taking 78 to 58, and sets 180 seconds of
            // unlimited hearts, with no message box.
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_3");
            Assert.Equal(58, Data.Get_Diamond_UIValue());
            Assert.Equal(180, Data.m_S_Heart_UNLIMITED_TIME_LEFT_Sec);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            // The HUD counts up to the new totals.
            Run("wait 1");
            // The labels are read from the screen text after a second: money is shown grouped by
            // commas, and hearts show UNLIMITED while that time runs.
            string screen = Host.Screen();
            Assert.Contains("Diamond_Label: 58\n", screen);
            Assert.Contains("HIGH_Label: 800\n", screen);
            Assert.Contains("Money_Label: 502,000,000\n", screen);
            Assert.Contains("Heart_Label: UNLIMITED", screen);

            // The free tab, then closed: the store opens again on the diamond tab.
            Run("click X_Window_Cash_Store.OnClick_Tab4");
            Assert.True(Store.m_Content_FREE.activeSelf);
            Assert.False(Store.m_Content_Money.activeSelf);
            Run("click X_Window_Cash_Store.OnClick_CLOSE");
            Run("wait 1");
            Assert.False(Store.gameObject.activeInHierarchy);
            OpenStore();
            Assert.True(Store.m_Content_Diamond.activeSelf);
            Assert.False(Store.m_Content_FREE.activeSelf);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Without_enough_diamonds_or_with_full_hearts_nothing_is_bought()
        {
            EnterWorld(settleSeconds: 1f);
            OpenStore();

            // Full hearts: neither heart pack is sold; the unlimited pack is, once.
            Run("click X_Window_Cash_Store.OnClick_Tab1");
            // With hearts at 1,000 both heart packs are refused without charging; the unlimited
            // pack charges 20 the first time and nothing the second, leaving 80.
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_1");
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_2");
            AssertWallet(100, 500, 500000000, 1000);
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_3");
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_3");
            Assert.Equal(80, Data.Get_Diamond_UIValue());

            // 80 = 2 x 32 + 8 + 8: the last diamonds still buy; then nothing does.
            Run("click X_Window_Cash_Store.OnClick_Tab2");
            // HIGH pack 3 gives 5,000 HIGH for 32 diamonds and pack 2 gives 1,000 for 8; buying
            // each twice uses the 80 exactly, leaving 0 diamonds and 12,500 HIGH.
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_3");
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_3");
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_2");
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_2");
            AssertWallet(0, 500 + 2 * 5000 + 2 * 1000, 500000000, 1000);
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            // At 0 diamonds each buy shows the not-enough text, and the box is closed before the
            // next click.
            Run("click X_Window_Cash_Store.OnClick_BuyHIGH_1");
            Assert.Contains("Not enough diamonds.", Host.Screen());
            CloseBoxThenWait();
            Run("click X_Window_Cash_Store.OnClick_BuyGameMoney_1");
            Assert.Contains("Not enough diamonds.", Host.Screen());
            CloseBoxThenWait();
            // The unlimited time is cleared and 500 hearts removed, so the heart pack is refused
            // for want of diamonds rather than for full hearts; the wallet is otherwise unchanged.
            Data.m_S_Heart_UNLIMITED_TIME_LEFT_Sec = 0;
            Data.AddSub_Heart(-500);
            Run("click X_Window_Cash_Store.OnClick_Tab1");
            Run("click X_Window_Cash_Store.OnClick_BuyHeart_1");
            Assert.Contains("Not enough diamonds.", Host.Screen());
            AssertWallet(0, 12500, 500000000, 500);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void A_diamond_pack_is_granted_once_only_when_billing_reports_it_paid_and_is_kept_in_the_save()
        {
            EnterWorld(settleSeconds: 1f);
            OpenStore();
            Run("click X_Window_Cash_Store.OnClick_Tab3");

            // The billing service answers unpaid: the failure box, nothing is granted, nothing to restore.
            Run("click X_Window_Cash_Store.OnClick_BuyDiamond_1");
            // The second of play is waited out before the box is checked, as the billing answer
            // comes back after the click.
            Run("wait 1");
            AssertMessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail);
            CloseBoxThenWait();
            Assert.Equal(100, Data.Get_Diamond_UIValue());
            Assert.Equal(0, Data.m_S_BuyDiamond1_Value);
            // Restore with no paid purchase shows the no-record box and adds no diamonds.
            Run("click X_Window_Cash_Store.OnClick_BuyDiamond_Restore");
            Assert.Equal(eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord, OnOffManager.m_CurrentMessageBox_Y_Value);
            Assert.Equal(100, Data.Get_Diamond_UIValue());
            CloseBoxThenWait();

            // Paid: 500 diamonds and the pack's seed, once; the restore button is blocked; the purchase is saved.
            AndroidInAppPurchaseManager.instance.CompletePurchase("com.seltetia.weedrush.a.1");
            Run("wait 1");
            Assert.Equal(600, Data.Get_Diamond_UIValue());
            Assert.Equal(1, Data.m_S_BuyDiamond1_Value);
            // Slot 0 of the bought-items array is set, seed 60 is owned, and the restore button is
            // hidden.
            Assert.True(Data.m_vS_Buy_1_4_ItemArrary[0]);
            Assert.Equal(eHaveStatus.Have, Data.m_vS_WD_SEED_Value[60]);
            Assert.False(Store.m_RestoreItem_RestoreBtn.activeSelf);
            Assert.Equal(eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success, OnOffManager.m_CurrentMessageBox_Y_Value);
            Assert.Contains("Diamond_Label: 600\n", Host.Screen());

            // After Relaunch the diamonds and the purchase count are read back unchanged from the
            // save.
            Relaunch();
            EnterWorld(settleSeconds: 1f);
            Assert.Equal(600, Data.Get_Diamond_UIValue());
            Assert.Equal(1, Data.m_S_BuyDiamond1_Value);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void A_rewarded_video_pays_ten_diamonds_only_when_watched_to_the_end()
        {
            EnterWorld(settleSeconds: 1f);
            OpenStore();
            Run("click X_Window_Cash_Store.OnClick_Tab4");

            Run("click X_Window_Cash_Store.OnClick_BuyFREE_2");         // no ad ready
            // SetReady lets the next click show an ad; an ad that is skipped pays nothing and
            // opens no box.
            Advertisement.SetReady();
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_2");
            Advertisement.FinishShow(ShowResult.Skipped);
            Run("wait 1");
            Assert.Equal(100, Data.Get_Diamond_UIValue());
            Assert.False(OnOffManager.IsVisible_Y_MessageBox());

            Advertisement.SetReady();
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_2");
            // A finished ad pays 10 diamonds, taking 100 to 110, and shows the reward box.
            Advertisement.FinishShow(ShowResult.Finished);
            Run("wait 1");
            Assert.Equal(110, Data.Get_Diamond_UIValue());
            Assert.Equal(eUIMessageBox_Y.AD_REWARD_SUCCESS, OnOffManager.m_CurrentMessageBox_Y);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void Every_third_room_exit_from_rank_3_asks_for_an_interstitial_but_none_loads()
        {
            EnterWorld(settleSeconds: 1f);
            Panel_MainControl main = Host.Find<Panel_MainControl>();
            // The rank takes the values 1 and then 3, with three room visits at each.
            for (int rank = 1; rank <= 3; rank += 2)
            {
                Data.m_S_Rank = (uint)rank;
                for (int exit = 1; exit <= 3; exit++)
                {
                    Run("click Panel_MainControl.Clicked_Room");
                    Run("wait 2");
                    Assert.True(Host.Find<Window_Room>().gameObject.activeInHierarchy, "the room did not open");
                    Run("click Window_Room.OnClick_CLOSE");
                    Run("wait 2");
                    // Below rank 3 the exit count stays 0; at rank 3 it reads 1, 2, then 0 at the
                    // third exit. Afterwards the ad-free button is still hidden.
                    Assert.Equal(rank < 3 ? 0 : exit % 3, Data.m_Exit_Room_Cnt___For_AD);
                }
            }
            Assert.False(main.m_ADFREE_Btn.activeSelf);

            // A player who bought diamonds sees no ads: the exits are not counted.
            Data.m_S_BuyDiamond1_Value = 1;
            Run("click Panel_MainControl.Clicked_Room");
            Run("wait 2");
            Run("click Window_Room.OnClick_CLOSE");
            Assert.Equal(0, Data.m_Exit_Room_Cnt___For_AD);
            Assert.Empty(Debug.Exceptions);
        }

        [Fact]
        public void The_rank_buttons_sign_in_and_submit_the_HIGH_earned_only_with_a_connection()
        {
            EnterWorld(settleSeconds: 1f);
            // The accumulated HIGH is the score the rank button submits; FirstSaleMade is called
            // before the company window is opened.
            Data.m_S_WD_HIGH_Acc = 4321;
            FirstSaleMade();
            Run("click Panel_Company.Clicked_Panel_Company");
            Run("wait 1");
            Assert.True(Host.Find<Window_Company_Information>().gameObject.activeInHierarchy);

            // Offline, the rank button leaves the sign-in check false and records no score of
            // 4321.
            Application.internetReachability = NetworkReachability.NotReachable;
            Run("click Window_Company_Information.OnClick_Rank_Show");
            Assert.False(GooglePlayConnection.CheckState());
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Assert.True(LastScore() != 4321, "a score was submitted without a connection");

            // Online, the same click signs in, submits 4321 and shows the HIGH leaderboard, which
            // ends the list of shown boards.
            Run("click Window_Company_Information.OnClick_Rank_Show");
            Assert.True(GooglePlayConnection.CheckState());
            Assert.Equal(4321, LastScore());
            Assert.Equal("leaderboard_world_best_high", GooglePlayManager.ShownLeaderBoards[GooglePlayManager.ShownLeaderBoards.Count - 1]);

            // The lobby's rank button does the same.
            Run("click Window_Company.OnClick_CLOSE");
            Run("wait 1");
            Run("click Panel_MainControl.Clicked_Room");
            Run("wait 2");
            // A new total is set after the room opens, so the lobby button's submission can be
            // told apart from the earlier one.
            Data.m_S_WD_HIGH_Acc = 5000;
            Run("click Window_Room_Lobby_OnClick.OnClick_Entrance_Rank");
            Assert.Equal(5000, LastScore());
            Assert.Empty(Debug.Exceptions);
        }

        /// <summary>
        /// Reads the newest score on the HIGH leaderboard, or -1 when the board or its scores are
        /// absent, so the offline check passes when nothing has been submitted.
        /// </summary>
        static long LastScore()
        {
            GPLeaderBoard board = GooglePlayManager.instance.GetLeaderBoard("leaderboard_world_best_high");
            return board == null || board.scores.Count == 0 ? -1 : board.scores[board.scores.Count - 1].score;
        }

        /// <summary>
        /// Tests here switch reachability off; restoring it before the base dispose keeps a failed
        /// test from leaving the next one offline.
        /// </summary>
        public override void Dispose()
        {
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            base.Dispose();
        }

        // The share sheet tells the game nothing back: the store thanks the player and pays 10 diamonds 3 s after
        // opening it, at most three times a day. The like and follow links pay 50 diamonds once each.
        [Fact]
        public void Sharing_pays_three_times_a_day_and_each_social_link_pays_once()
        {
            EnterWorld(settleSeconds: 1f);
            OpenStore();
            Run("click X_Window_Cash_Store.OnClick_Tab4");
            // The share counts of both platforms are read first, so only this test's shares are
            // counted.
            int android = AndroidSocialGate.Shares.Count, iPhone = IOSSocialManager.Shares.Count;
            for (int share = 1; share <= 3; share++)
            {
                // The first share goes through AndroidSocialGate; from the second on the platform
                // is iPhone, so one Android share and two iPhone shares are expected.
                if (share == 2) Application.platform = RuntimePlatform.IPhonePlayer;     // the same share on an iPhone
                Assert.True(Store.m_FREE_1_NativeShare_Btn.activeSelf);
                Run("click X_Window_Cash_Store.OnClick_BuyFREE_1");
                // At two seconds the reward is not yet paid; at four it is, 10 per share, giving
                // 110, 120 and 130.
                Run("wait 2");
                Assert.Equal(100 + 10 * (share - 1), Data.Get_Diamond_UIValue());
                Run("wait 2");
                Assert.Equal(100 + 10 * share, Data.Get_Diamond_UIValue());
                Assert.Equal(eUIMessageBox_Y.Thank_You_For_Share, OnOffManager.m_CurrentMessageBox_Y);
                CloseBoxThenWait();
            }
            Assert.Equal(android + 1, AndroidSocialGate.Shares.Count);
            Assert.Equal(iPhone + 2, IOSSocialManager.Shares.Count);
            // After three shares the share button is off screen, and it stays hidden after the
            // store is reopened.
            Assert.Contains("not on screen", Host.Click("X_Window_Cash_Store.OnClick_BuyFREE_1"));
            Run("click X_Window_Cash_Store.OnClick_CLOSE");
            Run("wait 1");
            OpenStore();
            Assert.False(Store.m_FREE_1_NativeShare_Btn.activeSelf);

            Run("click X_Window_Cash_Store.OnClick_Tab4");
            // Each link button is clicked twice but pays 50 only once: 130 + 50 + 50 = 230, and
            // both flags are set.
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_3");
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_3");
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_4");
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_4");
            Assert.Equal(230, Data.Get_Diamond_UIValue());
            Assert.True(Data.m_S_FacebookLike_Btn && Data.m_S_FacebookFriend_Btn);
            // The score link sets the first community event to 1.
            Run("click X_Window_Cash_Store.OnClick_BuyFREE_Score");
            Assert.Equal(1, Data.m_vS_InternetCommunityEvent[0]);
            // Every click opens its link, including the second clicks that pay nothing, in click
            // order.
            Assert.Equal(new string[] { GameCommonStruct.kURL_XLCREWWEBFACEBOOK_GAMEPAGE, GameCommonStruct.kURL_XLCREWWEBFACEBOOK_GAMEPAGE,
                GameCommonStruct.kURL_XLCREWWEBFACEBOOK_QUANORO, GameCommonStruct.kURL_XLCREWWEBFACEBOOK_QUANORO,
                GameCommonStruct.kURL_AndroidTiistory }, Application.OpenedURLs.ToArray());
            Assert.Empty(Debug.Exceptions);
        }
    }
}
