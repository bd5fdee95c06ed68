/*
 * Shows the info panel for one music track picked in the room inventory and lets the player play
 * or stop it. OnGameInit must run first, because it is the only place that caches the save data,
 * the two inventory components and the sound manager that every other method uses. SetFocus_Item
 * reads the track's have-status and new-flag from the save data to set the highlight, the New
 * badge, the name, the bonus text and the Select/Stop buttons. OnClick_BGM_Select spends 50
 * hearts, starts the track, notifies the game logic and closes the window. Update polls the player
 * every three seconds so the Stop button follows the real playback state.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
	public class X_Window_Room_Inventory_Common_BGM_Info : MonoBehaviour
	{
		/// <summary>
		/// Holder of the GameOnOffManager and GameLogicData_LoadSave components that this panel
		/// looks up.
		/// </summary>
		public GameObject m_GAMELOGIC;
		private GameLogicData_LoadSave c_GameLogicData_LoadSave;

		private X_Window_Room_Inventory 			c_Room_Inventory;
		private X_Window_Room_Inventory_Common 		c_Room_Inventory_Common;

		private string cs_TEMP_STRING;
		
		public GameObject m_Info_Panel;
		
		public GameObject m_Select_Btn;
		public GameObject m_Select_Lock;
		public GameObject m_Stop_Btn;
		public GameObject m_New;
		
		public GameObject m_FeelUPRate_Label;
		public GameObject m_BGM_Sprite;
		public GameObject m_BGMName_Label;
		public GameObject m_BGM_Creator_Sprite;
		public GameObject m_Stock_Have;
		public GameObject m_Stock_NotHave;
		

		public GameObject m_Heart_Sprite;
		public GameObject m_Heart_Value_Label;
		
		
		/// <summary>
		/// Slot index in the inventory grid, not the track number; it is kept so
		/// Refresh_For_CashStore can redraw the same slot.
		/// </summary>
		private int ci_Selected_BGM_FocusID;
		
		
		public GameObject m_CustomSoundManager;
		private GameWorld_CustomSoundManager c_CustomSoundManager;

		
		private int 			Selected_BGM_ID = -1;
		/// <summary>
		/// Track number read from the grid slot; it is -1 until a slot is focused, so
		/// OnClick_BGM_Select's range check rejects it.
		/// </summary>
		private int				Selected_BGM_Num = -1;
		
		
		/// <summary>
		/// Seconds collected by Update since the last poll of the playback state.
		/// </summary>
		private float cf_BGMPlayCheckTime;
		
		
		/// <summary>
		/// Redraws the focused slot from current save data, so that changes made elsewhere (such as
		/// a purchase) show without a new click.
		/// </summary>
		public void Refresh_For_CashStore()
		{
			SetFocus_Item( ci_Selected_BGM_FocusID );
		}

		public void ResetFocusItemInfo()
		{
			ci_Selected_BGM_FocusID = 0;
			Selected_BGM_ID = -1;
			Selected_BGM_Num = -1;
		}
		
		/// <summary>
		/// a_ii is a grid slot; its track number comes from m_vItemIndexX. The Select button is set
		/// in three passes that must stay in order: first by operation mode, then by playback
		/// state, and last a locked track always hides it.
		/// </summary>
		public void SetFocus_Item( int a_ii )
		{
			m_Info_Panel.SetActive( true );
			
			// Clears the highlight on every slot before highlighting one, so only the focused slot
			// stays lit.
			for( int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; i++ )
			{
				c_Room_Inventory_Common.SetItemColor_UnActivated( i );
			}
			c_Room_Inventory_Common.SetItemColor_Activated( a_ii );
			
			ci_Selected_BGM_FocusID = a_ii;

			Selected_BGM_ID = Selected_BGM_Num = c_Room_Inventory_Common.m_vItemIndexX[ a_ii ];

			// Saves the focused track as the last one viewed; the value is narrowed to sbyte.
			c_GameLogicData_LoadSave.m_S_WD_Lastest_BGMID = (sbyte)c_Room_Inventory_Common.m_vItemIndexX[ a_ii ];

		
			//	New
			bool IS_Open_And_Have;
			if( c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] == eHaveStatus.LOCK )
			{
				IS_Open_And_Have = false;

				m_New.SetActive( false );
			}
			else
			{
				if( c_GameLogicData_LoadSave.m_vS_WD_BGM_NewNotify[ Selected_BGM_Num ] == eNewNotify.Confirm )
				{
					m_New.SetActive( false );
					
					c_Room_Inventory_Common.m_vItems_NewX[ a_ii ].SetActive( false );
				}
				else
				{
					// The badge shows on this view and the flag is set to Confirm just below, so
					// the next focus of the same track shows no badge.
					m_New.SetActive( true );
					
					c_Room_Inventory_Common.m_vItems_NewX[ a_ii ].SetActive( true );
				}

				IS_Open_And_Have = true;
			}
			
			//	new껐음.
			if( IS_Open_And_Have == true )
			{
				if( c_GameLogicData_LoadSave.m_vS_WD_BGM_NewNotify[ Selected_BGM_Num ] == eNewNotify.Not_Confirm )
				{
					c_GameLogicData_LoadSave.m_vS_WD_BGM_NewNotify[ Selected_BGM_Num ] = eNewNotify.Confirm;
				}
			}
			
			


			m_Stock_Have.SetActive(    IS_Open_And_Have );
			m_Stock_NotHave.SetActive( !IS_Open_And_Have );	



			GameConstData_Props cs_Props= GameConstData.dul.m_Const_lstProps_Music[ Selected_BGM_Num ];




			if( c_GameLogicData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Music_Select )
			{
								m_Select_Btn.SetActive( true );

				// A have-status whose integer value is zero or less leaves the track unselectable
				// even in Music_Select mode.
				if( 0 >= (int)c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] )
				{
								m_Select_Btn.SetActive( false );
				}
			}
			else
			{
								m_Select_Btn.SetActive( false );
			}
			
			
			GameCommonStruct.SetSprite_Music( Selected_BGM_Num, ref m_BGM_Sprite );
			if( c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] == eHaveStatus.LOCK )
			{
				m_BGM_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
			}
			else
			{
				m_BGM_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
			}
			// Builds a localization key from the two-digit track number, e.g. track 3 gives
			// "Room_MusicName_03". GetLocalizeString then replaces the string through the ref with
			// the translated text.
			cs_TEMP_STRING = string.Format( "Room_MusicName_{0:D2}",  (int)Selected_BGM_Num );
			m_BGMName_Label.GetComponent<Custom_UILocalize>().key = cs_TEMP_STRING;
			m_BGMName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref cs_TEMP_STRING );
			m_BGMName_Label.GetComponent<UILabel>().text = cs_TEMP_STRING;
			

			if( c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] == eHaveStatus.LOCK )
			{
				m_FeelUPRate_Label.GetComponent<UILabel>().text = string.Format( "▲?%" );
			}
			else
			{
				// Shows the track's Condition bonus with two decimals, e.g. 1.5 becomes "▲1.50%";
				// locked tracks show "▲?%" instead.
				m_FeelUPRate_Label.GetComponent<UILabel>().text = string.Format( "▲{0:F2}%", cs_Props.Condition );
			}
			
			
			// A creator client ID below zero means no creator portrait is shown.
			if( 0 <= c_GameLogicData_LoadSave.m_vS_WD_BGM_CreatorClientID[ Selected_BGM_Num ] )
			{
				m_BGM_Creator_Sprite.SetActive( true );
				GameCommonStruct.SetSprite_Client( c_GameLogicData_LoadSave.m_vS_WD_BGM_CreatorClientID[ Selected_BGM_Num ], ref m_BGM_Creator_Sprite );
			}
			else
			{
				m_BGM_Creator_Sprite.SetActive( false );
			}
			
			
			// This block runs after the Music_Select check. While music is
			// playing, Select is hidden and Stop is shown in any operation mode.
			if( c_CustomSoundManager.IsPlaying_BGM() == true )
			{
				m_Select_Btn.SetActive( false );
						   m_Stop_Btn.SetActive( true );
			}
			else
			{
				m_Select_Btn.SetActive( c_GameLogicData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Music_Select && 0 < (int)c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] );
						   m_Stop_Btn.SetActive( false );
			}


			if( c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] == eHaveStatus.LOCK )
			{
						   m_Select_Btn.SetActive( false );
			}

		}

		
		
		public void Refresh_UI()
		{
			// The shared inventory code redraws the panel for the Music category; Check_Lock is
			// then called as the last step.
			c_Room_Inventory_Common.Props_Common_Refresh_UI( eGameRoomPropsType.Music, ref m_Info_Panel );
			
			Check_Lock();
		}
		
		

		public void		OnClick_BGM_Select( GameObject go_Sender )
		{
			// Only track numbers 0 to 7 pass, which matches the cases of the switch below.
			if ( ( 0 > Selected_BGM_Num ) || ( Selected_BGM_Num >= 8 ) ) return;
			if( 1 > (int)c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] ) return;


			long l_Heart_HaveCapa 	= 0;
			l_Heart_HaveCapa = 50;
			
			long l_Heart_UIValue = c_GameLogicData_LoadSave.Get_Heart_UIValue();
			// Playing costs 50 hearts unless hearts are unlimited. On a shortfall a single OK box
			// is raised, and only when no such box is already on screen.
			if( l_Heart_HaveCapa > l_Heart_UIValue &&  c_GameLogicData_LoadSave.IsHeart_UNLIMITED() == false )
			{
				if( false == c_Room_Inventory_Common.c_GameOnOffManager.IsVisible_Y_MessageBox() )
				{
					c_Room_Inventory_Common.c_GameOnOffManager.SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f );
				}
				return;
			}
			
			c_Room_Inventory_Common.c_GameOnOffManager.Apply_Value_Heart( -50 );



			GameConstData_Props			cs_Props		= GameConstData.dul.m_Const_lstProps_Music[ Selected_BGM_Num ];


			// Records the new current track and resets its play position to zero seconds.
			c_GameLogicData_LoadSave.m_S_WD_ALLOC___Current_BGM_ID		= (sbyte)Selected_BGM_Num;
			c_GameLogicData_LoadSave.m_S_WD_ALLOC___Current_BGM_TimeSec		= 0;
			
			
			eGameBGMType enum_BGM_ID 	= eGameBGMType.GameMain;
			switch( Selected_BGM_Num )
			{
			case 0:
				enum_BGM_ID = eGameBGMType.SilverSnow_Good_Morning;
				break;
				
			case 1:
				enum_BGM_ID = eGameBGMType.AudioQuattro_SKY;
				break;
				
			case 2:
				enum_BGM_ID = eGameBGMType.The_World_Is_Yours;
				break;
				
			case 3:
				enum_BGM_ID = eGameBGMType.Ragga_Bounce;
				break;
				
			case 4:
				enum_BGM_ID = eGameBGMType.Energetic_Psy_Trance;
				break;
				
			case 5:
				enum_BGM_ID = eGameBGMType.Missing_You;
				break;
				
			case 6:
				enum_BGM_ID = eGameBGMType.Summer_Grooving;
				break;
				
			case 7:
				enum_BGM_ID = eGameBGMType.Happy_Melody;
				break;
				
			}
				
				
			// The running track is stopped before the new one is spawned.
			c_CustomSoundManager.Stop_BGM();
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM( enum_BGM_ID, true );

				  m_Select_Btn.SetActive( false );
				   m_Stop_Btn.SetActive( true );





			//	Send
			m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props( eGameRoomPropsType.Music, 0, Selected_BGM_Num );




			//	Close
			c_Room_Inventory.OnClick_CLOSE( null );
			

			
			// The lobby's audio on/off display is refreshed last, after the window has closed.
			c_Room_Inventory_Common.c_Room_Lobby.RefreshUI_Audio_OnOff();
		}
		
		
		/// <summary>
		/// Stops playback and resets the play position. The Select button comes back only in
		/// Music_Select mode and only when the track's have-status is above zero.
		/// </summary>
		public void		OnClick_BGM_Stop( GameObject go_Sender )
		{
			c_CustomSoundManager.Stop_BGM();
			
			c_GameLogicData_LoadSave.m_S_WD_ALLOC___Current_BGM_ID	= (sbyte)Selected_BGM_Num;	
			c_GameLogicData_LoadSave.m_S_WD_ALLOC___Current_BGM_TimeSec	= 0;

			   m_Stop_Btn.SetActive( false );

			if( c_GameLogicData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Music_Select )
			{
								m_Select_Btn.SetActive( true );
				
				if( 0 >= (int)c_GameLogicData_LoadSave.m_vS_WD_BGM_Value[ Selected_BGM_Num ] )
				{
								m_Select_Btn.SetActive( false );
				}
			}
			
			c_Room_Inventory_Common.c_Room_Lobby.RefreshUI_Audio_OnOff();
		}

		/// <summary>
		/// Called from Update; it sets only the Stop button, while the Select button is left as
		/// SetFocus_Item or the click handlers set it.
		/// </summary>
		private void	RefreshUI_BGMPlayStatus()
		{
			if( c_CustomSoundManager.IsPlaying_BGM() == true )
			{
						   m_Stop_Btn.SetActive( true );
			}
			else
			{
						   m_Stop_Btn.SetActive( false );
			}
		}

		
		public void		Check_Lock()
		{

		}		
		
		

		/// <summary>
		/// Each reference is looked up only while still null, so repeated calls keep the cached
		/// components.
		/// </summary>
		public void OnGameInit()
		{
			if( null == c_GameLogicData_LoadSave )
			{
				c_GameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}


			if( null == c_Room_Inventory )
			{
				c_Room_Inventory = base.GetComponent<X_Window_Room_Inventory>();
			}
			
			if( null == c_Room_Inventory_Common )
			{
				c_Room_Inventory_Common = base.GetComponent<X_Window_Room_Inventory_Common>();
			}

			
			if( null == c_CustomSoundManager )
			{
				c_CustomSoundManager = m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>();
			}
		}
		
		public void OnGameLoaded()
		{
			// Writes the same cost of 50 that OnClick_BGM_Select charges.
			m_Heart_Value_Label.GetComponent<UILabel>().text = string.Format( "{0}", 50 );
		}


		void Awake()
		{
		}
		
		
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update()
		{
			cf_BGMPlayCheckTime += Time.deltaTime;
			// Polls at most once every three seconds instead of every frame; the timer restarts
			// from zero, so any time beyond three seconds is dropped.
			if( cf_BGMPlayCheckTime > 3.0f )
			{
				cf_BGMPlayCheckTime = 0.0f;
				
				RefreshUI_BGMPlayStatus();
			}
		}		
		
	}
}
