/*
 * Wraps Google Play Games leaderboard and achievement calls through the SA_Singleton instances of
 * GooglePlayConnection and GooglePlayManager. Start subscribes handlers to their static events and
 * OnDestroy removes them; if a connection already exists at Start, the connected path runs at
 * once. Do_Connect either opens the leaderboard UI directly or starts a connection, and
 * g_bRequestCompany carries that request across to My_Event_Connected. Loading calls add a handler
 * that removes itself when the result arrives.
 */
using UnityEngine;

// 구글 업적
// http://developer.android.com/google/play-services/games.html

namespace GameLogic
{
    public class My_Leaderboard_Android: AndroidNativeExampleBase 
    {
        // 리더보드
        private const string kLeaderBoardId = "leaderboard_world_best_high";
        private const string kLeaderBoardId_Company = "YOUR_LEADERBOARD_ID"; 

        // 업적
        private const string kAchievementId = "YOUR_ACHIEVEMENT_ID";

        /// <summary>
        /// Do_Connect sets this flag when the leaderboard UI should open once connected. It is
        /// cleared whenever the UI is shown, either straight away or in My_Event_Connected.
        /// </summary>
        bool g_bRequestCompany;

        // ---------------------------------------------------
        public My_Leaderboard_Android()
        {
        }

        /// <summary>
        /// Both conditions are required. With no internet this returns false even if the connection
        /// state still reads STATE_CONNECTED.
        /// </summary>
        public bool IsConnected()
        {
            if( false == GameCommonStruct.IsEnable_InternetConnection() )
            {
                return false;
            }

            if( GPConnectionState.STATE_CONNECTED == GooglePlayConnection.state )
                return true;

            return false;
        }

        /// <summary>
        /// Passing true requests the leaderboard UI. With no internet the method returns early and
        /// the flag keeps its previous value.
        /// </summary>
        public void Do_Connect( bool in_Request )
        {
            if( false == GameCommonStruct.IsEnable_InternetConnection() )
            {
                return;
            }

            g_bRequestCompany = in_Request;

            // When already connected no connected event will follow, so the pending request is
            // served here.
            if( GPConnectionState.STATE_CONNECTED == GooglePlayConnection.state )
            {
                if (g_bRequestCompany )
                {
                    g_bRequestCompany = false;
                    Do_ShowLeaderBoardsUI();
                }

            }
            else
	        {
		        // When not connected, the request waits in g_bRequestCompany until
		        // OnPlayerConnected routes to My_Event_Connected.
		        SA_Singleton<GooglePlayConnection>.instance.Connect();
	        }
        }

        public void Do_Disconnect()
        {
            SA_Singleton<GooglePlayConnection>.instance.Disconnect();
        }

        /// <summary>
        /// This method makes no connection check of its own. Within this class it is reached from
        /// Do_Connect when already connected and from My_Event_Connected.
        /// </summary>
        public void Do_ShowLeaderBoardsUI()
        {
            SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById( kLeaderBoardId );
        }

        public void Do_SubmitScore( long in_nScore )
        {
            // If GooglePlayConnection.CheckState() returns false, the score is dropped without
            // notice. A sent score reports back later through OnScoreSubmited.
            if ( false == GooglePlayConnection.CheckState() )
            {
                return;
            }

            SA_Singleton<GooglePlayManager>.instance.SubmitScore( kLeaderBoardId, in_nScore );
        }

        //--------------------------------------
        // My Events
        //--------------------------------------
        void My_Event_LeaderBoardsLoaded(bool isSuccess)
        {
        }

        /// <summary>
        /// This runs on the connected event and directly from Start when already connected. The
        /// flag is cleared before the UI opens, so each request shows it once.
        /// </summary>
        void My_Event_Connected()
        {
            if ( true == g_bRequestCompany )
            {
                g_bRequestCompany = false;
                Do_ShowLeaderBoardsUI();
            }
       
            // 유저 이름, ID
            string playerName = SA_Singleton<GooglePlayManager>.instance.player.name;
            string playerId = SA_Singleton<GooglePlayManager>.instance.playerId;
        }

        void My_Event_Disconnected()
        {
        }

        void My_Event_ScoreSubmited(bool isSuccess)
        {
        }

        // -----------------------------
        void Start() 
        {
            // The events are static and hold references to this instance's methods. OnDestroy must
            // therefore remove each handler added here.
            GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;

            GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;

            GooglePlayManager.ActionAchievementUpdated += OnAchievementUpdated;

            GooglePlayManager.ActionScoreSubmited += OnScoreSubmited;
            GooglePlayManager.ActionScoresListLoaded += OnScoreUpdated;

            GooglePlayManager.ActionSendGiftResultReceived += OnGiftResult;

            GooglePlayManager.ActionPendingGameRequestsDetected += OnPendingGiftsDetected;

            GooglePlayManager.ActionGameRequestsAccepted += OnGameRequestAccepted;


            GooglePlayManager.ActionOAuthTokenLoaded += ActionOAuthTokenLoaded;
            GooglePlayManager.ActionAvailableDeviceAccountsLoaded += ActionAvailableDeviceAccountsLoaded;

            //---------------------------

            GooglePlayManager.ActionAchievementsLoaded += OnAchievmnetsLoadedInfoListner;

            // This covers a connection made before this component started, whose connected event
            // has already fired.
            if( GPConnectionState.STATE_CONNECTED == GooglePlayConnection.state )
            {
                OnPlayerConnected();
            }
        }
        
        void OnDestroy() 
        {
            // Unsubscribing is skipped for a singleton that SA_Singleton reports as destroyed.
            if ( false == SA_Singleton<GooglePlayConnection>.isDestroyed )
            {
                GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
                GooglePlayConnection.ActionPlayerDisconnected -= OnPlayerDisconnected;

                GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
            }

            if ( false == SA_Singleton<GooglePlayManager>.isDestroyed )
            {
                GooglePlayManager.ActionAchievementUpdated -= OnAchievementUpdated;
                GooglePlayManager.ActionScoreSubmited -= OnScoreSubmited;
                GooglePlayManager.ActionScoresListLoaded -= OnScoreUpdated;

                GooglePlayManager.ActionSendGiftResultReceived -= OnGiftResult;

                GooglePlayManager.ActionPendingGameRequestsDetected -= OnPendingGiftsDetected;
                GooglePlayManager.ActionGameRequestsAccepted -= OnGameRequestAccepted;


                GooglePlayManager.ActionAvailableDeviceAccountsLoaded -= ActionAvailableDeviceAccountsLoaded;
                GooglePlayManager.ActionOAuthTokenLoaded -= ActionOAuthTokenLoaded;


                GooglePlayManager.ActionAchievementsLoaded -= OnAchievmnetsLoadedInfoListner;
            }

        }


        //----------------------------------
        // Methods
        //----------------------------------

        void GetAccs()
        {
            SA_Singleton<GooglePlayManager>.instance.RetrieveDeviceGoogleAccounts();
	    }

	    void RetrieveToken() 
        {
            SA_Singleton<GooglePlayManager>.instance.LoadToken();
        }

	    void loadLeaderBoards()
	    {
		    GPLeaderBoard board = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard( kLeaderBoardId );

		    // A null board or score means nothing is held for this board yet. The boards are then
		    // loaded from the service; otherwise the held data is used.
		    GPScore current = ( board == null ) ? null : board.GetCurrentPlayerScore( GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS );
		    if ( current == null ) 
		    {
			    // OnLeaderBoardsLoaded removes this subscription when the load result arrives.
			    GooglePlayManager.ActionLeaderboardsLoaded += OnLeaderBoardsLoaded;
			    SA_Singleton<GooglePlayManager>.instance.LoadLeaderBoards();
		    } 
		    else 
		    {
			    UpdateBoardInfo();
		    }
	    }

	    /// <summary>
	    /// The board for kLeaderBoardId is reset through the manager and then reread.
	    /// </summary>
	    void ResetBoard() 
        {
            SA_Singleton<GooglePlayManager>.instance.ResetLeaderBoard( kLeaderBoardId );
            UpdateBoardInfo();
        }

	    void showAchievementsUI() 
        {
            SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
        }

	    void loadAchievements()
	    {
		    // This pairs with the removal in OnAchievementsLoaded. OnAchievmnetsLoadedInfoListner,
		    // subscribed in Start, also fires for this load.
		    GooglePlayManager.ActionAchievementsLoaded += OnAchievementsLoaded;
		    SA_Singleton<GooglePlayManager>.instance.LoadAchievements();
	    }

	    void reportAchievement()
	    {
            SA_Singleton<GooglePlayManager>.instance.UnlockAchievement("achievement_simple_achievement_example");
	    }

	    void incrementAchievement()
	    {
            // Raises the progress of kAchievementId by one step.
            SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById( kAchievementId , 1 );
	    }
	
	    void revealAchievement()
	    {
            SA_Singleton<GooglePlayManager>.instance.RevealAchievement("achievement_hidden_achievement_example");
	    }
	
	    void ResetAchievement()
	    {
            SA_Singleton<GooglePlayManager>.instance.ResetAchievement( kAchievementId );
	    }

	    void ResetAllAchievements()
	    {
            SA_Singleton<GooglePlayManager>.instance.ResetAllAchievements();
	    }
	
	    public void clearDefaultAccount()
	    {
		    SA_Singleton<GooglePlusAPI>.instance.ClearDefaultAccount();	
	    }

	    public void RequestAdvertisingId() 
        {
		    // ActionAdvertisingIdLoaded unsubscribes itself when the result arrives, so each
		    // request adds one short-lived handler.
		    GooglePlayUtils.ActionAdvertisingIdLoaded += ActionAdvertisingIdLoaded;
		    SA_Singleton<GooglePlayUtils>.instance.GetAdvertisingId();
	    }

        // ----------------------------------------

        void ActionAdvertisingIdLoaded(GP_AdvertisingIdLoadResult result)
        {
            GooglePlayUtils.ActionAdvertisingIdLoaded -= ActionAdvertisingIdLoaded;
        }

        //--------------------------------------
        // event listners
        //--------------------------------------

        void OnAchievmnetsLoadedInfoListner(GooglePlayResult res) 
        {
            // This runs on every achievements load, because Start subscribes it for the
            // component's lifetime. It reads kAchievementId from the manager's loaded data.
            GPAchievement achievement = SA_Singleton<GooglePlayManager>.instance.GetAchievement( kAchievementId );
        }

        void OnAchievementsLoaded(GooglePlayResult result) 
        {
            GooglePlayManager.ActionAchievementsLoaded -= OnAchievementsLoaded;
        }


        void OnAchievementUpdated(GP_AchievementResult res) 
        {
        }


        /// <summary>
        /// Reports success to My_Event_LeaderBoardsLoaded and removes the subscription added by
        /// loadLeaderBoards.
        /// </summary>
        void OnLeaderBoardsLoaded(GooglePlayResult res) 
        {
            My_Event_LeaderBoardsLoaded(res.isSuccess);

            GooglePlayManager.ActionLeaderboardsLoaded -= OnLeaderBoardsLoaded;
            // After a successful load with no board found for kLeaderBoardId, the method stops
            // here. A failed load still falls through to UpdateBoardInfo.
            if (res.isSuccess) 
            {
                GPLeaderBoard floppyBord = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard( kLeaderBoardId );
                if (floppyBord == null) 
                {
                    return;
                }
            }

            UpdateBoardInfo();
        }

        /// <summary>
        /// Rereads the board for kLeaderBoardId from the manager. It is called after board loads,
        /// resets and score list loads.
        /// </summary>
        void UpdateBoardInfo() 
        {
            GPLeaderBoard board = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard( kLeaderBoardId );
        }

        private void OnScoreSubmited(GP_LeaderboardResult result) 
        {
            My_Event_ScoreSubmited(result.isSuccess);
        }

        /// <summary>
        /// ActionScoresListLoaded fires this handler for every score list load, whatever the
        /// result.
        /// </summary>
        void OnScoreUpdated(GooglePlayResult res) 
        {	
            UpdateBoardInfo();
        }


        // connection events
        void OnPlayerDisconnected() 
        {
            My_Event_Disconnected();
        }

        /// <summary>
        /// Both the connected event and the direct call in Start go through this handler.
        /// </summary>
        void OnPlayerConnected() 
        {
            My_Event_Connected();
        }

        void ActionConnectionResultReceived(GooglePlayConnectionResult res) 
        {
        }

        void OnGiftResult(GooglePlayGiftRequestResult result) 
        {
        }

        void OnPendingGiftsDetected(System.Collections.Generic.List<GPGameRequest> requests) 
        {
        }

        void OnPromtGiftDialogClose(AndroidDialogResult result) 
        {
        }
        void OnGameRequestAccepted(System.Collections.Generic.List<GPGameRequest> requests) 
        {
        }
        void ActionAvailableDeviceAccountsLoaded(System.Collections.Generic.List<string> result) 
        {
        }

        void SighDialogComplete(AndroidDialogResult result) 
        {
        }


        void ActionOAuthTokenLoaded(string code) 
        {
        }
        
       
        void Update() 
        {
        }
    }
}
