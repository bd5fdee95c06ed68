/*
 * Runs the opening screens as a small state machine held in m_CurrentScreen: an optional timed
 * warning, the title menu, credits, story, a logbook view, and a loading panel that hands off to
 * scene 1. Start picks the first screen from whether either save file exists. Update advances the
 * timed states and maps the Escape key, and the public OnClick_ handlers switch panels and set the
 * next state. The GameCustomStory and GameCustomLoadingMesg components, looked up in Awake, share
 * the start-screen atlas that OnEnable loads and OnDisable releases. The loading-message component
 * also supplies the execution count that schedules a delayed leaderboard connect, and it stores
 * whether the agreement box was accepted.
 */
using UnityEngine;

using GameLogic;
using System;

namespace GameLogic
{
	/// <summary>
	/// Panel and button references are assigned in the inspector, and most methods dereference them
	/// without checks, so each one must be set for the scene to run.
	/// </summary>
	public class GameStartScene : MonoBehaviour
	{
		// How long the opening warning is shown.
		private const float mWarning_Duration = 5.0f;

		// GameCustomStory.
		protected GameCustomStory	m_Ref_CustomStory;
		// GameCustomLoadingMesg.
		protected GameCustomLoadingMesg	m_Ref_CustomMesg;

		// Is use openning warning ?
		public bool					m_bUse_Warning;

		// Sound.
		public AudioSource m_Title_BGM_Ref;
		/// <summary>
		/// This is one of two candidate tracks; Awake copies one of them into m_Title_BGM_Ref, and
		/// all later play, pause and fade calls go through that reference.
		/// </summary>
		public AudioSource m_Title_BGM_1;
		public AudioSource m_Title_BGM_2;

		// Panels.
		public GameObject m_Panel_1Warning; 
		public GameObject m_Panel_2Title;
		public GameObject m_Panel_3Credit;
		public GameObject m_Panel_4Story;
		public GameObject m_Panel_Loading;
		// Buttons.
		//	1 Company section.
		public GameObject m_1Company_Logo_Sprite;
		public GameObject m_1Company_Label;
		//	2 Title section.
		public GameObject m_2Title_MainTitle_Sprite;
		public GameObject m_2Title_MainTitle_TextImage;
		public GameObject m_2Title_KoreaOnly_Grac_18;
		public GameObject m_2Title_NewBtn;
		public GameObject m_2Title_NewBtn_Label;
		public GameObject m_2Title_ContinueBtn;
		public GameObject m_2Title_ContinueBtn_Label;
		public GameObject m_2Title_StoryBtn;
		public GameObject m_2Title_StoryBtn_Label;
		public GameObject m_2Title_CreditBtn;
		public GameObject m_2Title_CreditBtn_Label;
		public GameObject m_2Title_FadeCurtain; 
		public GameObject m_2Title_DoNotDeleteApp;
		public GameObject m_2Title_App_Version;
		public GameObject m_2Title_BookBtn;
		//	3 Credit section.
		public GameObject m_3Credit_Company_LogoBtn;
		public GameObject m_3Credit_BackBtn;
		public GameObject m_3Credit_BackBtn_Label;
		public GameObject m_3Credit_Credit_Object;
		public GameObject m_3Credit_SpecialThanks_Object;
		public GameObject m_3Credit_ViewCreditBtn;
		public GameObject m_3Credit_ViewCreditBtn_Label;	
		public GameObject m_3Credit_ViewSpecialThanksBtn;
		public GameObject m_3Credit_ViewSpecialThanksBtn_Label;
		public GameObject m_3Credit_ViewCredit_Title_Label;
		public GameObject m_3Credit_ViewSpecialThanks_Title_Label;
		public GameObject m_3Credit_SNS_Kakao_Btn;
		public GameObject m_3Credit_LoveIt_AppRate_Label;
		//	4 story section.
		public GameObject m_4StoryGo_Btn;


		/// <summary>
		/// Accumulates Time.deltaTime only while in Warning, and nothing here resets it, so the
		/// warning runs its five seconds once per scene load.
		/// </summary>
		private float mTimer_Warning = 0f;

		/// <summary>
		/// Seconds spent in GamePending; Update uses it both to scale the music volume down and to
		/// decide when to load the next scene.
		/// </summary>
		private float mTimer_FadeOut = 0f;
		/// <summary>
		/// Fade example: at 0.25 s the volume is 1 - 0.25 / 0.5 = 0.5, and past 0.5 s the music
		/// stops and scene 1 loads.
		/// </summary>
		private const float mSoundFade_Duration = 0.5f;
		

		// Current screen.
		public eGameStartScreenType m_CurrentScreen;


		// Button's color.
		public 	Color m_Color_DefaultBtn = new Color( 0.36470588235f, 0.64705882352f, 0.36470588235f);

		// UIAtlas.
		private UIAtlas	m_Atlas;


		public GameObject					m_Credit_Korea_Label;
		public GameObject					m_Credit_Korea_Sprite;


		/// <summary>
		/// Set in Awake on early launches; Update_LogIn then waits just over 0.5 s, makes one
		/// connect call and clears the flag, so it fires at most once per scene load.
		/// </summary>
		private bool						m_bNeed_Wait_LogIn = false;
		private float						m_Wait_LogIn_Timer = 0f;


		// AGREE check.
		public GameObject					m_AGREE_MessageBox;
		public GameObject					m_AGREE_CheckMark;
		public GameObject					m_AGREE_ContinueBtn;
		/// <summary>
		/// Mirrors the checkmark; OnClick_AGREE_CHECK also drives the continue button from it, so
		/// Continue is visible only while the box is checked.
		/// </summary>
		private bool						m_bAGREE_CheckMark_Visible = false;


		// Reset_Title_Button_Colors.
		private void Reset_TitleBtn_Color()
		{
			// Puts all five title buttons back to m_Color_DefaultBtn so no tint set elsewhere
			// survives a return to the title; both back paths call it.
			m_2Title_NewBtn.GetComponent<UISprite>().color = m_Color_DefaultBtn;
			m_2Title_ContinueBtn.GetComponent<UISprite>().color = m_Color_DefaultBtn;
			m_2Title_StoryBtn.GetComponent<UISprite>().color = m_Color_DefaultBtn;
			m_2Title_CreditBtn.GetComponent<UISprite>().color = m_Color_DefaultBtn;
			m_2Title_BookBtn.GetComponent<UISprite>().color = m_Color_DefaultBtn;
		}

		// Remove sprite ref if this object is disabled.
		void OnDisable()
		{
			// [Image problem]  => reseat atlas
			if( m_2Title_MainTitle_Sprite )
			{
				// The title sprites drop their atlas and m_Atlas is nulled before the unload call
				// at the end, so OnEnable sees null next time and loads and reassigns the atlas.
				m_2Title_MainTitle_Sprite.GetComponent<UISprite>().atlas = null;
			}

			// [Image problem]  => reseat atlas
			if( m_2Title_MainTitle_TextImage )
			{
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().atlas = null;
			}

			// [Image problem]  => reseat atlas
			if( m_2Title_KoreaOnly_Grac_18 )
			{
				m_2Title_KoreaOnly_Grac_18.GetComponent<UISprite>().atlas = null;
			}

			// These calls need both helper components to be non-null; Awake fills them from this
			// GameObject.
			m_Ref_CustomStory.Set_NULL_Atlas();
			m_Ref_CustomMesg.Set_NULL_Atlas();
			m_Atlas = null;

			// Memory clean up.
			GameCommonStruct.Manage_UnloadUnusedAssets();
		}

		// Called when this object is activated.
		void OnEnable()
		{
			// Loads only when no atlas is held. If Resources.Load returns null, the method returns
			// early and also skips the language setup below.
			if( null == m_Atlas )
			{
				// PC version.
				m_Atlas = Resources.Load("Atlas/StartUI_Atlas", typeof(UIAtlas)) as UIAtlas;

				// The atlas hasn't been assigned yet
				if( null == m_Atlas ) return;

				// [Image problem]  => reseat atlas
				m_2Title_MainTitle_Sprite.GetComponent<UISprite>().atlas = m_Atlas;

				// [Image problem]  => reseat atlas
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().atlas = m_Atlas;

				// [Image problem]  => reseat atlas
				m_2Title_KoreaOnly_Grac_18.GetComponent<UISprite>().atlas = m_Atlas;
				
				// Set Atlas reference.
				m_Ref_CustomStory.Set_Atlas( ref m_Atlas );
				// The two helper components receive the same atlas field that the title sprites
				// use, so OnDisable must clear it in both of them as well.
				m_Ref_CustomMesg.Set_Atlas( ref m_Atlas );
			}

			// Sets the localization folder and the matching title-text sprite on every enable;
			// English, Japanese and Korean have their own entries, and every other language falls
			// back to the English ones.
			switch ( Application.systemLanguage )
			{
			case SystemLanguage.English :
				Localization.Instance.language_Folder = "Lang_English";
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName = "TitleText_English";
					break;
				
			case SystemLanguage.Japanese :
				Localization.Instance.language_Folder = "Lang_Japanese";
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName = "TitleText_Japanese";
				break;
				
			case SystemLanguage.Korean :
				Localization.Instance.language_Folder = "Lang_Korean";
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName = "TitleText_Korean";
				break; 
				
			default :
				Localization.Instance.language_Folder = "Lang_English";
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName = "TitleText_English";
				break;
			}

			// The grade sprite is hidden on every enable whatever the language is.
			m_2Title_KoreaOnly_Grac_18.SetActive( false );

		}

		/// <summary>
		/// The order matters here: the info is loaded, the count is tested, and only then is it
		/// saved. The test therefore reads the value loaded at start; for example, a loaded count
		/// of 2 passes the 3 &gt; check and schedules the login, while 3 or more does not.
		/// </summary>
		void Awake()
		{
			if( null == m_Ref_CustomStory )
			{
				m_Ref_CustomStory = GetComponent<GameCustomStory>();
			}

			if( null == m_Ref_CustomMesg )
			{
				m_Ref_CustomMesg = GetComponent<GameCustomLoadingMesg>();
			}

			// Load loading message info file.
			m_Ref_CustomMesg.Load_LoadingMesgInfo();

			// Need to wait login action.
			if( 3 > m_Ref_CustomMesg.Get_Execution_Cnt() )
			{
				m_bNeed_Wait_LogIn = true;
			}

			// SAVE number's count + 1.
			m_Ref_CustomMesg.Save_LoadingMesgInfo();


            // Unity clean up target frame rate(default 30) : should be used after Application.targetFrameRate(default is -1).
            Application.targetFrameRate = 60;

			// The roll is uniform in 0 to 100, so values below 33.3 pick track 2 about one launch
			// in three, and any touch present at Awake also forces track 2; for example, a roll of
			// 50 with no touch picks track 1.
			float	 tri_Rate = UnityEngine.Random.Range( 0f, 100f);
			if( 33.3f > tri_Rate || 1 <= Input.touchCount )
			{
				m_Title_BGM_Ref = m_Title_BGM_2;
			}
			else
			{
				m_Title_BGM_Ref = m_Title_BGM_1;
			}


			// These two credit-panel buttons start hidden, and nothing else in this class shows
			// them again.
			m_3Credit_SNS_Kakao_Btn.SetActive( false );
			m_3Credit_Company_LogoBtn.SetActive( false );        

			// Hides the two Korea-credit objects for every user; the system language is not
			// consulted.
			Check_Korean_User();
		}


		// Use this for initialization
		void Start()
		{
            // string.Format with no arguments returns the literal unchanged.
            m_2Title_App_Version.GetComponent<UILabel>().text = string.Format("Copyright(c) 2016 All rights reserved by SELTETIA LLC. v1.1.1");
            
			// Save file exist ?
			bool	bSaveFile_Exist = false;
			// A save counts as present if either the main or the backup file exists;
			// Check_AGREE_MessageBox repeats the same test.
			if( ES2.Exists("WR_SaveFile_Main.dat" ) )
			{
				bSaveFile_Exist = true;
			}
			if( ES2.Exists("WR_SaveFile_Bak.dat" ) )
			{
				bSaveFile_Exist = true;
			}

			// The warning appears only when it is enabled and no save exists, so returning players
			// go straight to the title with the fade curtain on.
			if( m_bUse_Warning && false == bSaveFile_Exist )
			{
				m_CurrentScreen = eGameStartScreenType.Warning;
				m_Panel_1Warning.SetActive( true );
				m_Panel_2Title.SetActive( false );
			}
			else 
			{
				m_CurrentScreen = eGameStartScreenType.Title;
				m_Panel_1Warning.SetActive( false );
				m_Panel_2Title.SetActive( true );
				m_2Title_FadeCurtain.SetActive( true );
			}
			m_Panel_3Credit.SetActive( false );
			m_Panel_4Story.SetActive( false );
			m_Panel_Loading.SetActive( false );

			m_3Credit_Credit_Object.SetActive(true);
			m_3Credit_SpecialThanks_Object.SetActive(false);

			// New players see only New, and players with a save see Continue and Story instead;
			// the Credit and Book buttons are left as the scene set them.
			if( false == bSaveFile_Exist )
			{
				// Title section.
				m_2Title_NewBtn.SetActive( true );
				m_2Title_ContinueBtn.SetActive( false );
				m_2Title_StoryBtn.SetActive( false );				
			}
			else
			{
				// Title section.
				m_2Title_NewBtn.SetActive( false );
				m_2Title_ContinueBtn.SetActive( true );
				m_2Title_StoryBtn.SetActive( true );
			}

			// Runs after the panels are set up, so the agreement box, when shown, sits over
			// whichever first screen was chosen.
			Check_AGREE_MessageBox();
		} // func.

		// Update is called once per frame
		void Update()
		{
			// The login timer advances every frame before any Escape handling and whatever the
			// current screen is.
			Update_LogIn();


			// this is for Android device.
			if( RuntimePlatform.Android == Application.platform || RuntimePlatform.WindowsEditor == Application.platform
				)
				{
				// Escape stands in for the Android back key and is also read in the Windows
				// editor. Story, StoryAndNew, Credit and Book return to the title and skip the
				// rest of this frame, while Title and every other state, including Warning and
				// GamePending, quit the app.
				if( Input.GetKeyDown( KeyCode.Escape ) )
				{
					switch( m_CurrentScreen )
					{
					case eGameStartScreenType.Title :
						Application.Quit();		break;

					case eGameStartScreenType.Story :
						BackToTitle();			return;

					case eGameStartScreenType.StoryAndNew :
						BackToTitle();			return;

					case eGameStartScreenType.Credit :
						BackToTitle();			return;

                    case eGameStartScreenType.Book :
                            BackToTitle(); return;

                    default :
						Application.Quit();		break;	
					}
				}
			} // if




			// Wait for input, Operate state machine.
			switch( m_CurrentScreen )
			{
			// When the timer passes five seconds, the warning is swapped for the title with its
			// fade curtain, the same layout Start uses for players who skip the warning.
			case eGameStartScreenType.Warning	:	// Warning
				mTimer_Warning += Time.deltaTime;
				if( mTimer_Warning > mWarning_Duration ) 
				{
					m_CurrentScreen = eGameStartScreenType.Title;
					m_Panel_1Warning.SetActive( false );
					m_Panel_2Title.SetActive( true );
					m_2Title_FadeCurtain.SetActive( true );
				} 
				break;
				
			// Only this state and Warning do per-frame work; the others wait for button handlers
			// to change m_CurrentScreen.
			case eGameStartScreenType.GamePending	:
				mTimer_FadeOut += Time.deltaTime;
				if( mTimer_FadeOut > mSoundFade_Duration ) 
				{
					m_Title_BGM_Ref.Stop();
					LoadLevel( 1 );
				}
				else 
				{
					// The volume falls linearly from 1 toward 0 across mSoundFade_Duration.
					m_Title_BGM_Ref.volume = 1.0f - mTimer_FadeOut / mSoundFade_Duration;
				}
				break;
			
			case eGameStartScreenType.Title			: 
				break;


			case eGameStartScreenType.Story			:
			case eGameStartScreenType.StoryAndNew	:
				break;


            case eGameStartScreenType.Book:
                break;

            default :
				break;
			} // switch.

		} // update.


		
		
		// If pause form homebutton or log watch media file become active again.
		void OnApplicationPause( bool Game_Is_Pause )
		{
			// Only the iPhone player pauses and resumes the title music on focus changes; the null
			// check covers a pause event that arrives before a track is chosen.
			if( RuntimePlatform.IPhonePlayer == Application.platform )
			{
				if ( true == Game_Is_Pause )
				{                
                    if( null != m_Title_BGM_Ref) m_Title_BGM_Ref.Pause();
				}
				else
				{
                    if( null != m_Title_BGM_Ref ) m_Title_BGM_Ref.Play();
				}
			}
		}


		/// <summary>
		/// Input axes are cleared around the level load so that a touch or key still held on this
		/// screen is not read as new input afterwards.
		/// </summary>
		public void LoadLevel( int aLV )
		{
			Input.ResetInputAxes();
			Application.LoadLevel ( aLV );			
			Input.ResetInputAxes();
		}

		/// <summary>
		/// The StoryAndNew state tells OnClick_GoBtn to start the game instead of returning, and
		/// the music restarts from time 0 as the story opens.
		/// </summary>
		public void OnClick_NewBtn( GameObject aButton )
		{
			m_CurrentScreen = eGameStartScreenType.StoryAndNew;
			m_Ref_CustomStory.Reset_Story( eGameStartScreenType.StoryAndNew );
			// Reset sound.
			m_Title_BGM_Ref.Play();
			m_Title_BGM_Ref.time = 0.0f;
			// Active STORY
			m_Panel_2Title.SetActive( false );  //disable.
			m_Panel_4Story.SetActive( true );		//enable.
		}


		/// <summary>
		/// Skips the story and starts the fade and load at once; the title buttons are hidden so
		/// they cannot be pressed again during the fade.
		/// </summary>
		public void OnClick_ContinueBtn(GameObject aButton )
		{
			m_CurrentScreen = eGameStartScreenType.GamePending;
			ShowLoading();

			m_2Title_NewBtn.SetActive( false );
			m_2Title_ContinueBtn.SetActive( false );
			m_2Title_CreditBtn.SetActive( false );
			m_2Title_StoryBtn.SetActive( false );
		}


		public void OnClick_StoryBtn(GameObject aButton )
		{
			m_CurrentScreen = eGameStartScreenType.Story;
			m_Ref_CustomStory.Reset_Story( eGameStartScreenType.Story );
			// Reset sound.
			m_Title_BGM_Ref.Play();
			m_Title_BGM_Ref.time = 0.0f;
			// Active STORY
			m_Panel_2Title.SetActive( false );  //disable.
			m_Panel_4Story.SetActive( true );		//enable.
		}


		// Story Go button.
		public void OnClick_GoBtn( GameObject aButton )
		{
			// The same Go button serves both story entries: after New it starts the game, and
			// after Story it goes back to the title.
			if( m_CurrentScreen == eGameStartScreenType.StoryAndNew )
			{
				StartGame();
			}
			else
			{
				BackToTitle();
			}
		}

		// Start new game.
		private void StartGame()
		{
			// Enters the fade-and-load path in Update and hides the Go button so it cannot be
			// pressed twice.
			m_CurrentScreen = eGameStartScreenType.GamePending;
			ShowLoading();
			m_4StoryGo_Btn.SetActive( false );
		}

		// Go back to title.
		private void BackToTitle()
		{
			// Used by Escape, by Go in Story mode and by the logbook back button; it resets the
			// story camera and hides every non-title panel, including the loading panel that the
			// logbook shows.
			m_Ref_CustomStory.Reset_CameraPos();

			m_CurrentScreen = eGameStartScreenType.Title;
			Reset_TitleBtn_Color();
			m_Panel_2Title.SetActive(true);  
			m_Panel_3Credit.SetActive( false );
			m_Panel_4Story.SetActive( false );
			m_Panel_Loading.SetActive( false );
		}


		// Credit.
		public void OnClick_CreditBtn(GameObject aButton )
		{
			// Credits always open on the credit text rather than on the special thanks.
			m_CurrentScreen = eGameStartScreenType.Credit;
			m_Panel_2Title.SetActive(false);  //disable.
			m_Panel_3Credit.SetActive( true );		//enable.


			m_3Credit_Credit_Object.SetActive(true);
			m_3Credit_SpecialThanks_Object.SetActive(false);
		}
		/// <summary>
		/// This handler and the next one swap the two credit-panel texts so that exactly one of
		/// them is visible.
		/// </summary>
		public void OnClick_ViewCreditTextBtn( GameObject aButton )
		{
			m_3Credit_Credit_Object.SetActive(true);
			m_3Credit_SpecialThanks_Object.SetActive(false);
		}
		
		public void OnClick_ViewSpecialThanksTextBtn( GameObject aButton )
		{
			m_3Credit_Credit_Object.SetActive(false);
			m_3Credit_SpecialThanks_Object.SetActive(true);
		}

		// Back To Title.
		public void OnClick_BackBtn(GameObject aButton )
		{
			// Unlike BackToTitle, this hides only the credit panel and does not reset the story
			// camera.
			m_CurrentScreen = eGameStartScreenType.Title;
			Reset_TitleBtn_Color();
			m_Panel_2Title.SetActive(true);
			m_Panel_3Credit.SetActive( false );
		}




		// Send to company homepage.
		public void OnClick_HomepageBtn( GameObject aButton )
		{
            GameCommonStruct.Display_SELTETIA_WEB();		
		}


        // LOGBOOK button.
		public void OnClick_Book_ShowBtn( GameObject aButton )
		{
			// The logbook reuses the loading panel and message display, and the Book state makes
			// Escape or back return to the title instead of loading a level.
			m_CurrentScreen = eGameStartScreenType.Book;
			m_Panel_1Warning.SetActive( false );
			m_Panel_2Title.SetActive( false );
			m_Panel_3Credit.SetActive( false );
			m_Panel_4Story.SetActive( false );

			m_Panel_Loading.SetActive( true );	
			m_Ref_CustomMesg.Show_LoadingMesg();
		}

        // LOGBOOK Back button.
        public void OnClick_Book_BackBtn( GameObject aButton )
        {
            BackToTitle();
        }

        // LOGBOOK Next button.
		public void OnClick_Book_NextBtn( GameObject aButton )
		{
			// Advances the message id before redisplaying, so each press shows the next entry.
			m_Ref_CustomMesg.UP_To_LoadingMesgID();
			m_Ref_CustomMesg.Show_LoadingMesg();
		}

        // LOVE APP button.
        public void OnClick_SNS_LoveIt_Btn( GameObject aButton )
        {
            GameCommonStruct.Display_AppRateLink();
        }

		/// <summary>
		/// Opens an external page in the browser, and the scene stays as it is.
		/// </summary>
		public void OnClick_SNS_kakao_Btn ( GameObject aButton )
		{
			Application.OpenURL( "http://www.seltetia.example/weedrush_sns_kakao_korean.html");
		}


		public void OnClick_SNS_facebook_Btn ( GameObject aButton )
		{		
			Application.OpenURL( "http://www.seltetia.example/weedrush_sns_facebook.html");
		}


		/// <summary>
		/// Picks the share text by system language, and unlisted languages use the English case;
		/// the Chinese case also reads the shared test flag.
		/// </summary>
		public void OnClick_SNS_twitter_Btn( GameObject aButton )
		{
			switch ( Application.systemLanguage )
			{
			case SystemLanguage.Chinese :

				// Create test data.
				if( true == Scene_Common_Variables.m_bUse_SC_Data_Testing )
				{
					Application.OpenURL( "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.seltetia.example/");
				}
				else
				{
					Application.OpenURL( "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.seltetia.example/");
				}				
				break;
				
			case SystemLanguage.Japanese :
				
				Application.OpenURL( "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.seltetia.example/");
				break;
				
			case SystemLanguage.Korean :
				Application.OpenURL( "https://twitter.com/intent/tweet?text='Weed Green Rush (우리도 합법화 할 수 있습니다!)' http://www.seltetia.example/"); 
				break; 
				
			case SystemLanguage.Spanish :
				
				Application.OpenURL( "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.seltetia.example/");
				break; 
				
			case SystemLanguage.English :
			default :
				
				Application.OpenURL( "https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.seltetia.example/");
				break;
			}
		}
		
		// ==================================================	
		
		// ShowLoading.
		private void ShowLoading()
		{
			// Hides the other four panels and shows the current loading message; Update's
			// GamePending case then fades the music and loads scene 1.
			m_Panel_1Warning.SetActive( false );
			m_Panel_2Title.SetActive( false );
			m_Panel_3Credit.SetActive( false );
			m_Panel_4Story.SetActive( false );
			
			m_Panel_Loading.SetActive( true );	
			m_Ref_CustomMesg.Show_LoadingMesg();
		}
		
		// Check Korean user.
		private void Check_Korean_User()
		{
			// The Korea-credit label and sprite are turned off unconditionally.
			m_Credit_Korea_Label.SetActive( false );
			m_Credit_Korea_Sprite.SetActive( false );			
		}

		// Update_LogIn.
		private void 	Update_LogIn()
		{
			// For example, at 60 fps the timer passes 0.5 after about 31 frames, and
			// Do_Connect(false) then runs once on the My_Leaderboard_Android component, which must
			// be on this GameObject.
			if( true == m_bNeed_Wait_LogIn )
			{
				m_Wait_LogIn_Timer += Time.deltaTime;
				if( 0.5f < m_Wait_LogIn_Timer )
				{
					m_bNeed_Wait_LogIn = false;
					m_Wait_LogIn_Timer = 0f;
					
					// Do login.
					gameObject.GetComponent<My_Leaderboard_Android>().Do_Connect( false );
				}
			}
		}


		// Check_AGREE_MessageBox.
		public 	void	Check_AGREE_MessageBox()
		{
			// All three agreement objects start hidden, and Android returns here with them hidden,
			// so the prompt is shown only on other platforms.
			m_AGREE_MessageBox.SetActive( false );
			m_AGREE_CheckMark.SetActive( false );
			m_AGREE_ContinueBtn.SetActive( false );

			if( RuntimePlatform.Android == Application.platform )
			{
				return;
			}
			
			// Save file exist ?
			bool	bSaveFile_Exist = false;
			if( ES2.Exists("WR_SaveFile_Main.dat" ) )
			{
				bSaveFile_Exist = true;
			}
			if( ES2.Exists("WR_SaveFile_Bak.dat" ) )
			{
				bSaveFile_Exist = true;
			}
			
			// The box is skipped only when a save exists and the agreement was stored; without a
			// save file it is shown even if agreement was recorded earlier.
			if( true == bSaveFile_Exist 
			    && true == m_Ref_CustomMesg.IsAgree_ImportantMessageBox() )
			{
				return;
			}
			else
			{
				// Important update !
				m_AGREE_MessageBox.SetActive( true );
			}
		} // func.


		// GreeCheck.
		public 	void	OnClick_AGREE_CHECK	( GameObject aButton )
		{
			// The checkmark and Continue button follow this flag together, so unchecking hides
			// Continue again.
			m_bAGREE_CheckMark_Visible = !m_bAGREE_CheckMark_Visible;
			m_AGREE_CheckMark.SetActive( m_bAGREE_CheckMark_Visible );
			m_AGREE_ContinueBtn.SetActive( m_bAGREE_CheckMark_Visible );
		}
		
		// AgreeEXIT
		public 	void	OnClick_AGREE_EXIT ( GameObject aButton )
		{
			// Declining closes the application; there is no path that continues without agreeing.
			Application.Quit();
		}
		
		// AgreeContinue
		public 	void	OnClick_AGREE_CONTINUE( GameObject aButton )
		{
			// Stores the agreement before hiding the box, so later launches that have a save file
			// skip the prompt.
			m_Ref_CustomMesg.Argree_ImportantMessageBox();
			m_AGREE_MessageBox.SetActive( false );
		}
	} // class.

} // namespace.
