/*
 * Coordinates the in-game UI and session flow of a Unity scene, with startup in two passes.
 * Event_OnGameInit finds and initialises each panel, window and manager component, then
 * Event_OnGameLoaded caches shared data references and calls each component's load hook; most
 * later methods read those cached references. Screens stack in layers, each tracked by a
 * current-type field: full windows, smaller X windows, Y message boxes and the Z exit box, and
 * opening or closing one switches cameras, HUD objects and scroll cameras so the world shows only
 * when nothing covers it. Currency changes, message-box prizes and world-map point pickups all
 * pass through the Apply_Value methods into the load/save data and then refresh the status panel.
 * Update runs the window-fade timer, Escape handling that closes the topmost layer first, and the
 * touch-off flag, while pause and resume save play time and grant offline rewards through
 * WelcomeBack.
 */
using System.Text;
using UnityEngine;






namespace GameLogic
{
	public class GameOnOffManager : MonoBehaviour
	{
		/// <summary>
		/// Seconds after a window opens before Update_Window_Fade_ElapsedTime_For_Check calls
		/// OnFinishFade_Window_FadeScreen; the elapsed total must be greater than this, so with 1.0
		/// the callback fires on the first frame past one second.
		/// </summary>
		const float kTweenTime_Window = 1.0f;

		public GameObject									m_UI_Event_Handler;
		public GameObject									m_UI_Camera;
		/// <summary>
		/// Cached in Event_OnGameLoaded together with the next three fields; methods that read
		/// them, such as Spawn_WorldPoint, OnChanged_Rank or Show_ADMOB, need that call to have run
		/// first.
		/// </summary>
		GameConstData										kConstData;
		GameLogicData										kGameLogicData;
		GameLogicData_LoadSave								kGameLogicData_LoadSave;
		/// <summary>
		/// First entry of the constant data's Calculate_Total list; Spawn_WorldPoint reads its
		/// Calculate_GlobalUpdate01 value to scale offline world points.
		/// </summary>
		GameConstData_Calculate_Total						kCalculate_Total_0;

		MyHelpTipManager									kMyHelpTipManager;

		/// <summary>
		/// Reused buffer for OnClick_StatusLog; its Length is set to 0 at each call instead of
		/// allocating a new builder.
		/// </summary>
		StringBuilder										kZMB_LogStringBuilder = new StringBuilder();

		public GameObject									m_CustomSoundManager;

		public GameObject									m_EventWorldManager;
		/// <summary>
		/// Set when Event_Spawn_Zoltar hands control to the event world;
		/// Check_EventWorld_From_Return_NeedCheck reads and clears it once, OnApplicationFocus
		/// clears it when no event is running, and while it is set Update ignores Escape.
		/// </summary>
		bool												b_Event_Check_From_EventWorld;
		bool												b_Event_Zoltar_Result;
		/// <summary>
		/// -1 marks that no zoltar result has been reported since the last spawn;
		/// Set_EventWorld_Zoltar_Result overwrites it with the event world's value.
		/// </summary>
		long												l_Event_Zoltar_GetValue = -1L;

		public GameObject									m_GameWorld;

		public GameObject									m_X_Window_Root;
		public GameObject									m_Y_Window_Root;
		public GameObject									m_Z_Window_Root;

		/// <summary>
		/// Each of these seven flags records that its scroll camera was active when an X, Y or Z
		/// window opened, so Restore_ScrollCamera switches back on only those that were on before.
		/// </summary>
		bool												b_X_SCR_ProductAll_Ani;
		bool												b_X_SCR_Ability_Ani;
		bool												b_X_SCR_Preference_Ani;
		bool												b_X_SCR_Specialist_Ani;
		bool												b_X_SCR_LF_ProductAll_Ani;
		bool												b_X_SCR_Hall_Ani;
		bool												b_X_SCR_CompanyinfoX_Ani;

		public GameObject									m_ScrollCamera_Company_ProductAll;
		public GameObject									m_ScrollCamera_Global_Inventory_Ability;
		public GameObject									m_ScrollCamera_Global_Inventory_Inventory;
		public GameObject									m_ScrollCamera_Global_Inventory_Specialist;
		public GameObject									m_ScrollCamera_Local_Status_Product;
		public GameObject									m_ScrollCamera_Room_Lobby;
		public GameObject									m_ScrollCamera_Room_Cultivation;
		public GameObject									m_ScrollCamera_X_Window_Company_Info;

		public GameObject									m_MainCamera;
		public GameObject									m_UICamera;

		public GameObject									m_WorldLayer1_Hud;
		public GameObject									m_WorldLayer2_Land;
		public GameObject									m_WorldLayer3_Night;

		/// <summary>
		/// Last visibility requested for each world layer by a non-forced SetOnOff call; forced
		/// calls change the object but leave these flags as they were.
		/// </summary>
		bool												b_WorldLayer1_Hud;
		bool												b_WorldLayer2_Land;
		bool												b_WorldLayer3_Night;


		public GameObject									m_Hud_Panel_Status;
		public GameObject									m_Hud_GameWorld;

		bool												b_Hud_Panel_Status;
		bool												b_Hud_GameWorld;

		public GameObject									m_Spot;
		SpotManager											kSpotManager;

		bool												b_Spot;


		public GameObject									m_Panel;
		public GameObject									m_Panel_Company;
		public GameObject									m_Panel_MainControl;
		public GameObject									m_Panel_MainControl_Global;
		public GameObject									m_Panel_MainControl_Local;
		public GameObject									m_Panel_News;
		public GameObject									m_Panel_Status;
		public GameObject									m_Panel_Task;

		bool												b_Panel_Company;
		bool												b_Panel_MainControl;
		bool												b_Panel_News;
		bool												b_Panel_Status;
		bool												b_Panel_Task;

		Panel_Company										kPanel_Company;
        Panel_MainControl                                   kPanel_MainControl;
        Panel_News											kPanel_News;
        Panel_Status										kPanel_Status;
        Panel_Task											kPanel_Task;

        public GameObject									m_EventWorld;
		public EventWorldManager							c_EventWorldManager;

		//
		//
		// Window
		//
		//

		public eUIWindowType								m_CurrentWindowType;

		/// <summary>
		/// Shared parent of the full-screen windows; SetOnOff_Window sets it to the same on or off
		/// state as the window it switches.
		/// </summary>
		public GameObject									m_Window;

		public GameObject									m_Window_Company;
		public GameObject									m_Window_Global_Farm_Lab;
		public GameObject									m_Window_Global_Inventory;
		public GameObject									m_Window_Local_Status;
		public GameObject									m_Window_Room;

		bool												b_Window_Company;
		bool												b_Window_Global_Farm_Lab;
		bool												b_Window_Global_Inventory;
		bool												b_Window_Local_Status;
		bool												b_Window_Room;


		public GameObject									m_Window_Block_Panel;
		/// <summary>
		/// Activated with its TweenAlpha restarted whenever a window opens; Update deactivates it
		/// once its UIWidget colour alpha is exactly 0.
		/// </summary>
		public GameObject									m_Window_Fade_Screen;

		/// <summary>
		/// Timer pair for the window fade: the flag starts counting when a window opens and the
		/// float adds up Time.deltaTime until it passes kTweenTime_Window.
		/// </summary>
		bool												b_Window_Fade_ElaspedTime_For_Check;
		float												f_Window_Fade_ElaspedTime_For_Check;

		//
		//
		// Window X
		//
		//

		public eUIWindowType_X								m_CurrentWindowType_X;

		public GameObject									m_X_Window;

		public GameObject									m_X_Window_Company_Detail;
		public GameObject									m_X_Window_Product_Sales_Detail;
		public GameObject									m_X_Window_Monthly_Reports;
		public GameObject									m_X_Window_Recently_Sell_Info_Detail;
		public GameObject									m_X_Window_Room_Inventory;

		bool												b_X_Window_Company_Info;
		bool												b_X_Window_Product_Sales_Info;
		bool												b_X_Window_Monthly_Reports;
		bool												b_X_Window_Recently_Sell_Info_Detail;
		bool												b_X_Window_Room_Inventory;

		public GameObject									m_X_Window_CashStore;

		bool												b_X_Window_Cash_Store;
		/// <summary>
		/// Tab last passed to SetOnOff_X_Window for the cash store, stored on both opening and
		/// closing.
		/// </summary>
		int													i_X_Window_Cash_Store_TabIndex;

		//
		//
		// Y_MessageBox
		//
		//

		public eUIMessageBox_Y								m_CurrentMessageBox_Y;
		/// <summary>
		/// Sub-type of the open Y box, read by On_Y_MessageBox_Click_OK to choose the follow-up
		/// action; reset to None when the box closes.
		/// </summary>
		public eUIMessageBox_Y_TypeValue					m_CurrentMessageBox_Y_Value;

		public GameObject									m_Y_MessageBox;

		public GameObject									m_Y_MessageBox_Help;
		public GameObject									m_Y_MessageBox_OK;
		public GameObject									m_Y_MessageBox_Yes_Or_No;
		public GameObject									m_Y_MessageBox_GameStart;
		public GameObject									m_Y_MessageBox_GameEnd;
		public GameObject									m_Y_MessageBox_Event_Rotary_Result;
		public GameObject									m_Y_MessageBox_Rank_Up_Congratulation;
		public GameObject									m_Y_MessageBox_Global_Farm_OutputStatus;
		public GameObject									m_Y_MessageBox_Welcome_Back;
		public GameObject									m_Y_MessageBox_Indie_Game_Developer;
		public GameObject									m_Y_MessageBox_Need_Your_Voice;
		public GameObject									m_Y_MessageBox_Rate_US;
		public GameObject									m_Y_MessageBox_Rotary_Result;
		public GameObject									m_Y_MessageBox_Seed_Unknown_Open;
		public GameObject									m_Y_MessageBox_Seed_Upgrade_Result;
		public GameObject									m_Y_MessageBox_Showcase_Is_Empty;
		public GameObject									m_Y_MessageBox_Showcase_Is_Full;
		public GameObject									m_Y_MessageBox_Showcase_Is_Product_Expiration;
		public GameObject									m_Y_MessageBox_Thank_You_For_Share;

		public GameObject									m_Y_MessageBox_Seed_Unknown_StoreBox;

		public GameObject									m_Y_MessageBox_New_Client;
		public GameObject									m_Y_MessageBox_New_Client_In_Door;
		public GameObject									m_Y_MessageBox_Client_Friendship_Prize;

		public GameObject									m_Y_MessageBox_Gem_Craft_Ready;
		public GameObject									m_Y_MessageBox_Gem_Craft_Result;

		public GameObject									m_Y_MessageBox_Go_Dispensary_First;

		public GameObject									m_Y_MessageBox_AD_REWARD_SUCCESS;

		public GameObject									m_Y_MessageBox_HELP_FL_FARM;
		public GameObject									m_Y_MessageBox_HELP_FL_LAB;
		public GameObject									m_Y_MessageBox_HELP_LOCAL_1INFO;
		public GameObject									m_Y_MessageBox_HELP_LOCAL_2BRANCH_1INFO;
		public GameObject									m_Y_MessageBox_HELP_LOCAL_2BRANCH_2WL;
		public GameObject									m_Y_MessageBox_HELP_LOCAL_2BRANCH_3M;

		public GameObject									m_Y_MessageBox_Delete_SaveFile;

		public GameObject									m_Y_MessageBox_Label_Help_ToolBar;
		public GameObject									m_Y_MessageBox_Label_Help_Desc;

		public GameObject									m_Y_MessageBox_Label_OK_ToolBar;
		public GameObject									m_Y_MessageBox_Label_OK_Desc;

		public GameObject									m_Y_MessageBox_Btn_OK_Store;
		public GameObject									m_Y_MessageBox_Btn_OK_Store_1_Heart_Sprite;
		public GameObject									m_Y_MessageBox_Btn_OK_Store_2_High_Sprite;
		public GameObject									m_Y_MessageBox_Btn_OK_Store_2_GameMoney_Sprite;
		public GameObject									m_Y_MessageBox_Btn_OK_Store_3_Diamond_Sprite;

		public GameObject									m_Y_MessageBox_Label_Yes_Or_No_ToolBar;
		public GameObject									m_Y_MessageBox_Label_Yes_Or_No_Desc;

		public GameObject									m_Y_MessageBox_Label_Rank_Up_Congratulation_ToolBar_Label;
		public GameObject									m_Y_MessageBox_Label_Rank_Up_Congratulation_Desc;
		public GameObject									m_Y_MessageBox_Label_Rank_Up_RankValue;

		public GameObject									m_Y_MessageBox_Label_Global_Farm_OutputStatus_ToolBar_Label;
		public GameObject									m_Y_MessageBox_Label_Global_Farm_OutputStatus_Desc;
		public GameObject									m_Y_MessageBox_Icon_Global_Farm_OutputStatus_Warning;

		eGameCostType										k_Y_MessageBox_Current_CostType;
		eGamePrizeType										k_Y_MessageBox_Current_PrizeType;
		/// <summary>
		/// Random offset drawn by Set_Y_MessageBox_RandomValue_For_PreventMemoryHack; the cost and
		/// prize fields below hold their values with this offset added, and their getters subtract
		/// it again.
		/// </summary>
		long												l_Y_MessageBox_CostValue_Plus_ForMemoryHack;
		long												l_Y_MessageBox_Cost_Value;
		long												l_Y_MessageBox_Prize_Value;
		/// <summary>
		/// Probability passed with the current Y box, stored as given and reset to 0 when the box
		/// closes.
		/// </summary>
		float												f_Y_MessageBox_Current_Probability;

		//
		//
		// Z_MessageBox
		//
		//

		public eUIMessageBox_Z								m_CurrentMessageBox_Z;

		public GameObject									m_Z_MessageBox;

		public GameObject									m_Z_MessageBox_Exit;

		//
		//
		// Touch Off
		//
		//

		bool												b_Touchoff_Mode;

		/// <summary>
		/// Set active by Set_AutoBlockTime_Panel before event spawns and on resume;
		/// Is_AutoBlockTime_Panel reports its state.
		/// </summary>
		public GameObject									m_Auto_Block_Time_Panel;

		//
		//
		// Spawn World Point
		//
		//

		public int											m_Spawn_WorldPoint_Sec;


		//
		//
		// Game Statistics
		//
		//

		long												l_Log_Diff_From_RegionPoint_StarteTime;

		//
		//
		// Custom Effect System
		//
		//
		public GameObject									m_CustomEffectSystem;
		/// <summary>
		/// Filled lazily from m_CustomEffectSystem on the first effect call.
		/// </summary>
		CustomEffectSystem									kCustomEffectSystem;

		//
		//
		// ZFade
		//
		//
		public GameObject			m_ZFade;
		/// <summary>
		/// Filled lazily from m_ZFade on the first Spawn_ZFade call.
		/// </summary>
		ZFade						kZFade;



		public GameObject			m_UI_Root;


		/// <summary>
		/// Spawn BGM
        /// </summary>
        /// <param name="uBGMType"></param>
        /// <param name="bOn"></param>
		public void Spawn_BGM (eGameBGMType uBGMType, bool bOn = false)
		{
			// The sound wrappers look up GameWorld_CustomSoundManager on m_CustomSoundManager at
			// each call instead of caching it; bOn goes straight through to Set_BGM.
			m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().Set_BGM (uBGMType, bOn);
		}

		public void Stop_BGM ()
		{
			m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().Stop_BGM ();
		}

		public eGameBGMType Get_Current_BGMType ()
		{
			// On_Window_Room_Click_CLOSE compares this with None to decide whether to restart the
			// main theme.
			return (m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().Get_Current_BGMType ());
		}

		public bool IsPlaying_BGM ()
		{
			return (m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().IsPlaying_BGM ());
		}

        /// <summary>
        /// Spawn Sound Effect
        /// </summary>
        /// <param name="uSoundEffectType"></param>
		public void Spawn_SoundEffect (eGameSoundEffectType uSoundEffectType)
		{
			m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().Set_SoundEffect (uSoundEffectType);
		}


        /// <summary>
        /// Event World
        /// 
        /// 단순한 Event World Door 확인을 위해 쓰임
        /// </summary>
        /// <returns></returns>
		public bool Check_EventWorld_From_Return_NeedCheck ()
		{
			// One-shot read: the first call after Event_Spawn_Zoltar returns true and clears the
			// flag, so later calls return false until the next spawn or until something else sets
			// it.
			if( true == b_Event_Check_From_EventWorld ) 
			{
				b_Event_Check_From_EventWorld = false;
				return true;
			}
			
			return false;
		}
		
		private void Reset_EventWorld_Zoltar_Result ()
		{
			// Run before each zoltar spawn so a result left from an earlier event is not read as
			// the new one.
			b_Event_Zoltar_Result = false;
			l_Event_Zoltar_GetValue = -1L;
		}

		public void Set_EventWorld_Zoltar_Result (bool bResult, long lResult)
		{
			b_Event_Zoltar_Result = bResult;
			l_Event_Zoltar_GetValue = lResult;
		}

		public void Get_EventWorld_Zoltar_Result (ref bool bResult, ref long lResult)
		{
			// Copies both stored values into the caller's variables; between a spawn and the event
			// world's Set_EventWorld_Zoltar_Result they read false and -1.
			bResult = b_Event_Zoltar_Result;
			lResult = l_Event_Zoltar_GetValue;
		}
		
		public void Event_Spawn_Zoltar (eGameZoltarWishType uType, int iIncreaseValue, string sDesc, eGameCostType uCostType, long lCostValue, float fProbability, byte bIsStrongBox_OR_ReRoll, int iSeedUpgrade_InventoryID)
		{
			// Input is blocked first, then the target window is chosen: only a Seed_Upgrade wish
			// passes the room inventory X window, every other wish type passes null.
			Set_AutoBlockTime_Panel ();

			GameObject kTargetObject = null;

            switch (uType)
            {
                case eGameZoltarWishType.Seed_Upgrade:
                    {
                        kTargetObject = m_X_Window_Room_Inventory;
                    }
                    break;
            }

            // The return-check flag and the cleared result are set before the event world starts,
            // because Escape handling and callers of Check_EventWorld_From_Return_NeedCheck read
            // them while the event runs.
            b_Event_Check_From_EventWorld = true;
            Reset_EventWorld_Zoltar_Result();

			c_EventWorldManager.Spawn_Zoltar (uType, iIncreaseValue, sDesc, uCostType, lCostValue, fProbability, bIsStrongBox_OR_ReRoll, iSeedUpgrade_InventoryID, ref kTargetObject);
		}

		public void Event_Spawn_Rotary (eGameLocalGameType uActiveType, uint uiAchievedRank)
		{
			Set_AutoBlockTime_Panel ();
			
			// Rotary events pass this manager's own GameObject as the target by reference, while
			// zoltar events pass a window or null.
			GameObject kTargetObject = this.gameObject;

			c_EventWorldManager.Spawn_Rotary (uActiveType, uiAchievedRank, ref kTargetObject);
		}

		public void OnNotify_Do_MarketAdvance (int uRegionID)
		{
			// Market and product notifications post news through InGame_NewsManager on the same
			// GameObject; the other OnNotify handlers below have empty bodies and change nothing.
			this.gameObject.GetComponent<InGame_NewsManager> ().SpawnNews_MarketAdvance (uRegionID);
		}
		
		public void OnNotify_Do_DevelopProduct (int uProduct)
		{
			this.gameObject.GetComponent<InGame_NewsManager> ().SpanwNews_DevelopProduct (uProduct);
		}
		
		public void OnNotify_Do_Get_Seed (int uSeed)
		{
		}
		
		public void OnNotify_Do_Unlock_Product (int uProduct)
		{
		}
		
		public void OnNotify_Do_Buy_CEOITEM (int uCEOItem)
		{
		}
		
		public void OnNotify_Do_Unlock_CEOITEM (int uCEOItem)
		{
		}
		
		public void OnNotify_Do_Buy_EXPERT (int uEXPERT)
		{
		}

		public void OnNotify_Do_Unlock_EXPERT (int uEXPERT)
		{
		}

		public void OnNotify_Do_Buy_Room_Seed (int uSeed)
		{
		}
		
		public void OnNotify_Do_Unlock_Room_Seed (int uSeed)
		{
		}
		
		public void OnNotify_Do_Buy_Room_Props (eGameRoomPropsType uRoomPropsType, int uPropsID)
		{
		}
		
		public void OnNotify_Do_Unlock_Room_Props (eGameRoomPropsType uRoomPropsType, int uPropsID)
		{
		}

		public void OnNotify_Do_Select_Room_Props (eGameRoomPropsType uRoomPropsType, int uPropsID, int uState)
		{
			// The selection goes to the room window first, then a setup sound is chosen by prop
			// type; prop types with no case play no sound.
			m_Window_Room.GetComponent<Window_Room>().Select_Props( uRoomPropsType, uPropsID, uState ) ;

			switch( uRoomPropsType )
			{
            case eGameRoomPropsType.Door:
                Spawn_SoundEffect(eGameSoundEffectType.Door_Setup);
                break;
			case eGameRoomPropsType.Chair:
				Spawn_SoundEffect( eGameSoundEffectType.Chair_Setup );
				break;
			case eGameRoomPropsType.StrongBox:
				Spawn_SoundEffect( eGameSoundEffectType.Safe_Door_Close_Big );
				break;

			case eGameRoomPropsType.Light:
				Spawn_SoundEffect( eGameSoundEffectType.Bulb_Socket );
				break;
			case eGameRoomPropsType.Jewel:
				Spawn_SoundEffect( eGameSoundEffectType.Gem_Setup );
				break;
			case eGameRoomPropsType.Ventilator:
				
				// Ventilator states 0 and 1 use the small fan sound, 2 and 3 the large one, and
				// any other state falls back to the small one.
				switch(uState) 
				{
				case 0 :	// kGreen, 
					Spawn_SoundEffect( eGameSoundEffectType.Fan_Small_Setup );
					break;
				case 1 : 	// kWhite, 
					Spawn_SoundEffect( eGameSoundEffectType.Fan_Small_Setup );
					break;
				case 2 : 	//kRed, 
					Spawn_SoundEffect( eGameSoundEffectType.Fan_Big_Setup );
					break;
				case 3 : 	// kBlue, 
					Spawn_SoundEffect( eGameSoundEffectType.Fan_Big_Setup );
					break;
				default:
					Spawn_SoundEffect( eGameSoundEffectType.Fan_Small_Setup );
					break;
				}
				break;
			case eGameRoomPropsType.Pot:
				Spawn_SoundEffect( eGameSoundEffectType.Pot );
				break;
			case eGameRoomPropsType.Fertilizer:
				// Unity's integer Random.Range excludes the upper bound, so this yields 0, 1 or 2,
				// picking one of the three soil sounds with equal chance.
				switch( Random.Range(0, 3) )
				{
				case 0:
					Spawn_SoundEffect( eGameSoundEffectType.Soil1 );
					break;
				case 1:
					Spawn_SoundEffect( eGameSoundEffectType.Soil2 );
					break;
				case 2:
					Spawn_SoundEffect( eGameSoundEffectType.Soil3 );
					break;
				default:
					Spawn_SoundEffect( eGameSoundEffectType.Soil1 );
					break;
				}
				break;
			case eGameRoomPropsType.Nutritional:
				Spawn_SoundEffect( eGameSoundEffectType.Nutrition );
				break;
			}
		}





		public void Set_SelectRegion (int uRegionID, bool rNeedMoveCamera)
		{
			// Delegates to WorldViewControl on the game world object; rNeedMoveCamera is passed
			// through unchanged.
			m_GameWorld.GetComponent<WorldViewControl>().Set_SelectRegion (uRegionID, rNeedMoveCamera);
		}

		public int GetSelected_RegionID ()
		{
			// Returns the focus stored in the save data, which Event_OnGameLoaded sets to -1, so
			// -1 means no region is focused.
			return (kGameLogicData_LoadSave.m_S_CurrentFocus_Region);
		}

		public void OnSelected_Region_WorldMap (int uRegionID)
		{
			// Region 0 skips the check; any other region plays a fail sound and shows the
			// Go_Dispensary_First box while either accumulated sales or accumulated harvests are
			// still 0 or less.
			if( 0 != uRegionID )
			{
				if (0 >= kGameLogicData_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc ||
					0 >= kGameLogicData_LoadSave.m_S_WD_WEED_Harvest_Cnt_Acc )
				{
					Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);

					SetOnOff_Y_MessageBox(eUIMessageBox_Y.Go_Dispensary_First, eUIMessageBox_Y_TypeValue.None, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
				}
			}
			
			// The focus is stored even when the warning box was shown, and the main control panel
			// is refreshed to match.
			kGameLogicData_LoadSave.m_S_CurrentFocus_Region = uRegionID;
			
			Refresh_Panel_MainControl ();
		}
		
		public void Refresh_Panel_MainControl ()
		{
			m_Panel_MainControl.GetComponent<Panel_MainControl>().Refresh_UI ();
		}
		
		public void NoSelect_Region_WorldMap ()
		{
			m_GameWorld.GetComponent<WorldViewControl>().NoSelect_Region ();
		}
		
		
		
		
		
		
		
		
		
		private void Reset_ScrollCameraStatus ()
		{
			// Cleared after each restore so a later close with no matching open finds nothing to
			// switch back on.
			b_X_SCR_ProductAll_Ani = false;
			b_X_SCR_Ability_Ani = false;
			b_X_SCR_Preference_Ani = false;
			b_X_SCR_Specialist_Ani = false;
			b_X_SCR_LF_ProductAll_Ani = false;
			b_X_SCR_Hall_Ani = false;
			b_X_SCR_CompanyinfoX_Ani = false;

		}
		private void Restore_ScrollCamera ()
		{
			// Only cameras recorded as active at open time come back; the room lobby flag restores
			// both the lobby and the cultivation cameras together.
			if( true == b_X_SCR_ProductAll_Ani )
			{
				m_ScrollCamera_Company_ProductAll.SetActive( true );
			}
			if( true == b_X_SCR_Ability_Ani )
			{
				m_ScrollCamera_Global_Inventory_Ability.SetActive( true );
			}
			if( true == b_X_SCR_Preference_Ani )
			{
				m_ScrollCamera_Global_Inventory_Inventory.SetActive( true );
			}
			if( true == b_X_SCR_Specialist_Ani )
			{
				m_ScrollCamera_Global_Inventory_Specialist.SetActive( true );
			}
			if( true == b_X_SCR_LF_ProductAll_Ani )
			{
				m_ScrollCamera_Local_Status_Product.SetActive( true );
			}
			if( true == b_X_SCR_Hall_Ani )
			{
				m_ScrollCamera_Room_Lobby.SetActive( true );
				m_ScrollCamera_Room_Cultivation.SetActive( true );
			}
			if( true == b_X_SCR_CompanyinfoX_Ani )
			{
				m_ScrollCamera_X_Window_Company_Info.SetActive( true );
			}
		}
		public void X_Window_IS_Open ()
		{
			// Company
			if( true == m_ScrollCamera_Company_ProductAll.active )
			{
				// Each active scroll camera is recorded and switched off; cameras that were
				// already off stay unrecorded, so a later restore leaves them off.
				b_X_SCR_ProductAll_Ani = true;
				m_ScrollCamera_Company_ProductAll.SetActive( false );
			}

			// Global
			if( true == m_ScrollCamera_Global_Inventory_Ability.active )
			{
				b_X_SCR_Ability_Ani = true;
				m_ScrollCamera_Global_Inventory_Ability.SetActive( false );
			}
			if( true == m_ScrollCamera_Global_Inventory_Inventory.active )
			{
				b_X_SCR_Preference_Ani = true;
				m_ScrollCamera_Global_Inventory_Inventory.SetActive( false );
			}
			if( true == m_ScrollCamera_Global_Inventory_Specialist.active )
			{
				b_X_SCR_Specialist_Ani = true;
				m_ScrollCamera_Global_Inventory_Specialist.SetActive( false );
			}

			// Local
			if( true == m_ScrollCamera_Local_Status_Product.active )
			{
				b_X_SCR_LF_ProductAll_Ani = true;
				m_ScrollCamera_Local_Status_Product.SetActive( false );
			}

			// Room
			if( true == m_ScrollCamera_Room_Lobby.active )
			{
				// The lobby flag also stands for the cultivation camera, which is switched off
				// here without a check of its own.
				b_X_SCR_Hall_Ani = true;
				m_ScrollCamera_Room_Lobby.SetActive( false );
				m_ScrollCamera_Room_Cultivation.SetActive( false );
			}
		}

		public void Y_Z_Window_IS_OPEN()
		{
			// Y and Z boxes hide everything an X window hides plus the company info X window's
			// camera, so the X step runs first and that camera is handled after it.
			X_Window_IS_Open ();

			// CommpanyX
			if( true == m_ScrollCamera_X_Window_Company_Info.active )
			{
				b_X_SCR_CompanyinfoX_Ani = true;
				m_ScrollCamera_X_Window_Company_Info.SetActive( false );
			}
		}

		public void X_Y_Z_Window_IS_CLOSED ()
		{
			// Scroll cameras come back only when all three overlay roots are inactive; closing one
			// layer while another is still open leaves them off and keeps the recorded flags for
			// the final close.
			if( false == m_X_Window_Root.active && false == m_Y_Window_Root.active && false == m_Z_Window_Root.active )
			{
				Restore_ScrollCamera();
				Reset_ScrollCameraStatus();
			}
		}
        private void Reset_Panel_Window_OnOff()
        {
            // Shows the panel layer and block panel again and hides every full window in this
            // list, which leaves out the room window, without touching m_CurrentWindowType.
            m_Panel.SetActive(true);
            m_Window_Block_Panel.SetActive(true);
            m_Window.SetActive(false);
            m_Window_Company.SetActive(false);
            m_Window_Global_Farm_Lab.SetActive(false);
            m_Window_Global_Inventory.SetActive(false);
            m_Window_Local_Status.SetActive(false);
        }
        public void Event_OnGameInit ()
		{
            // The event world manager may already be set by Awake; it is fetched only while still
            // null.
            if( null == c_EventWorldManager )
			{
				c_EventWorldManager = m_EventWorld.GetComponent<EventWorldManager>();
			}

			//
			// UI Event Handler 설정
			//
			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnGameInit ();



			//
			// Custom Sound Manager 설정
			//
			m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().OnGameInit ();




			// 
			// NewsManager 설정
			//
			this.gameObject.GetComponent<InGame_NewsManager>().OnGameInit ();




			//
			// RankManager 설정
			//
			this.gameObject.GetComponent<InGame_RankManager>().OnGameInit ();
			


			//
			// TaskManager 설정
			//
			this.gameObject.GetComponent<InGame_TaskManager>().OnGameInit ();


			//
			// Tutorial 설정
			//
			this.gameObject.GetComponent<InGame_Tutorial>().OnGameInit ();






			//
			// Panel OnGameInit 설정
			//
			m_Panel_Company.GetComponent<Panel_Company>().OnGameInit ();
			// Panels, windows, X windows, the spot manager and the game updater are initialised in
			// this order, each found with GetComponent at call time because the cached panel
			// fields are filled only in Event_OnGameLoaded.
			m_Panel_MainControl.GetComponent<Panel_MainControl>().OnGameInit ();
			m_Panel_News.GetComponent<Panel_News>().OnGameInit ();
			m_Panel_Status.GetComponent<Panel_Status>().OnGameInit ();
			m_Panel_Task.GetComponent<Panel_Task>().OnGameInit ();

			//
			// Window OnGameInit 설정
			//
			m_Window_Company.GetComponent<Window_Company>().OnGameInit ();
			m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab> ().OnGameInit ();
			m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().OnGameInit ();
			m_Window_Local_Status.GetComponent<Window_Local_Status> ().OnGameInit ();
			m_Window_Room.GetComponent<Window_Room> ().OnGameInit ();
			
			//
			// X Window OnGameInit 설정
			//
			m_X_Window_Company_Detail.GetComponent<X_Window_Company_Detail>().OnGameInit ();
			m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().OnGameInit ();
			m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().OnGameInit ();
			m_X_Window_Monthly_Reports.GetComponent<X_Window_Monthly_Detail>().OnGameInit ();
			m_X_Window_Recently_Sell_Info_Detail.GetComponent<X_Window_Recently_Sell_Info_Detail>().OnGameInit ();
			m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory>().OnGameInit ();
			
			//
			// Spot OnGameInit 설정
			//
			m_Spot.GetComponent<SpotManager> ().OnGameInit ();
			
			//
			// GameUpdater OnGameInit 설정
			//
			this.gameObject.GetComponent<GameUpdater> ().OnGameInit ();






			//
			// On Off 설정
			//
			m_Panel.SetActive (true);
			// After initialisation the scene starts with the global main control showing, the
			// local one hidden, and the listed full windows, every X window and the ZFade object
			// inactive.
			m_Panel_MainControl_Global.SetActive (true);
            m_Panel_MainControl_Local.SetActive (false);

			m_Window_Block_Panel.SetActive (true);
			m_Window.SetActive (false);
            m_Window_Company.SetActive (false);
            m_Window_Global_Farm_Lab.SetActive (false);
            m_Window_Global_Inventory.SetActive (false);
            m_Window_Local_Status.SetActive (false);

			m_X_Window.SetActive (false);
			m_X_Window_Product_Sales_Detail.SetActive (false);
			m_X_Window_Company_Detail.SetActive (false);
			m_X_Window_CashStore.SetActive (false);
			m_X_Window_Monthly_Reports.SetActive (false);
			m_X_Window_Recently_Sell_Info_Detail.SetActive (false);
			m_X_Window_Room_Inventory.SetActive (false);
			
			m_ZFade.SetActive (false);
		}
		
		public void Event_OnGameLoaded ()
		{
			// Shared references are cached before any load hook runs, because the hooks that
			// follow and later calls such as Spawn_WorldPoint and Refresh_Panel_Lock read these
			// fields.
			kConstData = GameConstData.dul;
			kGameLogicData = GetComponent<GameLogicData> ();
			kGameLogicData_LoadSave = GetComponent<GameLogicData_LoadSave> ();
			kCalculate_Total_0 = kConstData.m_Const_Calculate_Total[0];

			kMyHelpTipManager = GetComponent<MyHelpTipManager> ();
			
			//
			// Panel 설정
			//
			kPanel_Company = m_Panel_Company.GetComponent<Panel_Company> ();
			kPanel_MainControl = m_Panel_MainControl.GetComponent<Panel_MainControl>();
			kPanel_News = m_Panel_News.GetComponent<Panel_News> ();
			kPanel_Status = m_Panel_Status.GetComponent<Panel_Status> ();
			kPanel_Task = m_Panel_Task.GetComponent<Panel_Task> ();
			
			kSpotManager = m_Spot.GetComponent<SpotManager>();
			
			
			//
			// GLD에 있으니까 이걸 기본으로 하자!.
			//
			kGameLogicData_LoadSave.m_S_CurrentFocus_Region = -1;
			
			//
			// Calculate Total을 수행하여 업데이트 되도록 설정
			// Report는 Calculate_Total에서 컨트롤 하지 않고, 지정된 시간과 이벤트를 통해서 수동으로 한다.
			//
			GameConstData.dul.m_Const_Calculate_Total[0].OnGameLoaded (ref kGameLogicData_LoadSave);
			
			//
			// 헬프 팁
			//
			kMyHelpTipManager.OnGameLoaded ();
			
			//
			// UI Event Handler 설정
			//
			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnGameLoaded ();
			
			
			
			//
			// Custom Sound Manager 설정
			//
			m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().OnGameLoaded ();

			
			// 
			// NewsManager 설정
			//
			this.gameObject.GetComponent<InGame_NewsManager>().OnGameLoaded ();
			
			
			
			
			//
			// RankManager 설정
			//
			this.gameObject.GetComponent<InGame_RankManager>().OnGameLoaded ();
			
			
			
			//
			// TaskManager 설정
			//
			this.gameObject.GetComponent<InGame_TaskManager>().OnGameLoaded ();
			
			
			//
			// Tutorial 설정
			//
			this.gameObject.GetComponent<InGame_Tutorial>().OnGameLoaded ();






			//
			// Panel OnGameLoaded 설정
			//
			m_Panel_Company.GetComponent<Panel_Company>().OnGameLoaded ();
			// Load hooks run in the same order as in Event_OnGameInit: panels, windows, X windows,
			// spot manager, then game updater.
			m_Panel_MainControl.GetComponent<Panel_MainControl>().OnGameLoaded ();
			m_Panel_News.GetComponent<Panel_News>().OnGameLoaded ();
			m_Panel_Status.GetComponent<Panel_Status>().OnGameLoaded ();
			m_Panel_Task.GetComponent<Panel_Task>().OnGameLoaded ();
			
			//
			// Window OnGameLoaded 설정
			//
			m_Window_Company.GetComponent<Window_Company>().OnGameLoaded ();
			m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab> ().OnGameLoaded ();
			m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().OnGameLoaded ();
			m_Window_Local_Status.GetComponent<Window_Local_Status> ().OnGameLoaded ();
			m_Window_Room.GetComponent<Window_Room> ().OnGameLoaded ();
			
			//
			// X Window OnGameLoaded 설정
			//
			m_X_Window_Company_Detail.GetComponent<X_Window_Company_Detail>().OnGameLoaded ();
			m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().OnGameLoaded ();
			m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().OnGameLoaded ();
			m_X_Window_Monthly_Reports.GetComponent<X_Window_Monthly_Detail>().OnGameLoaded ();
			m_X_Window_Recently_Sell_Info_Detail.GetComponent<X_Window_Recently_Sell_Info_Detail>().OnGameLoaded ();
			m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory>().OnGameLoaded ();
			
			//
			// Spot OnGameLoaded 설정
			//
			m_Spot.GetComponent<SpotManager> ().OnGameLoaded ();
			
			//
			// GameUpdater OnGameLoaded 설정
			//
			this.gameObject.GetComponent<GameUpdater> ().OnGameLoaded ();

			//
			// World Map Flag 초기 설정
			//
			UpdateWorldMap_Flag ();
			// Flags and casino points are drawn from the loaded region data before WelcomeBack
			// runs, which may spawn new points and redraw them.
			UpdateWorldMap_GamePoint ();

			//
			// Welcome back message!
			//
			WelcomeBack ();




		}

		public void OnChanged_Rank ()
		{
			//
			// On Rank Up Show
			//
			if( false == IsTimeStopMode() )
			{
				// The congratulation box is skipped while any event, X window or message box stops
				// time, but the ability and facility recalculations below run either way.
				SetOnOff_Y_MessageBox( eUIMessageBox_Y.Rank_Up_Congratulation, eUIMessageBox_Y_TypeValue.None, true, 
				                      eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f );
			}
			
			// Ability Value 적용되도록
			kConstData.m_Const_Calculate_Total[0].Calculate_Ability_Value (ref kGameLogicData_LoadSave);
			// Ability, lab and farm values are recalculated on the save data after each rank
			// change, so costs and outputs follow the new rank.
			kConstData.m_Const_Calculate_Total[0].Calculate_Facility_Value_Lab (ref kGameLogicData_LoadSave);
			kConstData.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm (ref kGameLogicData_LoadSave);
			
			// 
			// Rank Up 후 New 진행 상황 체크하기
			//
			m_Window_Company.GetComponent<Window_Company_ProductAll>().Check_New ();
			// Each window re-checks its new-item markers so items unlocked by the new rank are
			// flagged; the company window is queried through its Window_Company_ProductAll
			// component.
			m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab>().Check_New ();
			m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().Check_New ();
			m_Window_Local_Status.GetComponent<Window_Local_Status>().Check_New ();
			m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory>().Check_New ();
			
		}

		public void Apply_Insufficient_Cost (eGameCostType uCostType)
		{
			// 자금 부족시 해당 Help Tip
			kPanel_Status.Insufficient_Cost (uCostType);
		}

		/// <summary>
		/// Refresh_Current_Window ()
		/// Tab이 변경 되는 등의 이유로 Window의 Refresh할 필요가 있는 경우 사용
		/// </summary>
		public void Refresh_Current_Window()
		{
			if (eUIWindowType.Local_Status == m_CurrentWindowType)
			{
				// Only the local status window has a background refresh here; with any other
				// current window this does nothing.
				m_Window_Local_Status.GetComponent<Window_Local_Status>().Background_Refresh_UI();
			}
		}

		public void Apply_Value_Money (long lValue, eSpecialPayType uSpecialPayType = eSpecialPayType.None)
		{
			// The save data changes first, then the HUD animation and the money label; a negative
			// amount also plays the register sound. Example: Apply_Value_Money(-500) subtracts 500
			// and plays Cash_Register, while Apply_Value_Money(500) adds 500 silently.
			kGameLogicData_LoadSave.AddSub_Money (lValue);
			
			// Hud 연출 용
			m_Panel_Status.GetComponent<Panel_Status>().Set_Hud_Money (lValue, uSpecialPayType);
			

			m_Panel_Status.GetComponent<Panel_Status> ().Refresh_Money ();
			
			if( 0 > lValue )
			{
				Spawn_SoundEffect( eGameSoundEffectType.Cash_Register );
			}
		}

		public void Apply_Value_HIGH (long lValue, eSpecialPayType uSpecialPayType = eSpecialPayType.None)
		{
			// Same order as Apply_Value_Money for the HIGH currency: save data, HUD animation,
			// label, then the register sound only for negative amounts.
			kGameLogicData_LoadSave.AddSub_HIGH (lValue);
			
			// Hud 연출 용
			m_Panel_Status.GetComponent<Panel_Status>().Set_Hud_HIGH (lValue, uSpecialPayType);


			m_Panel_Status.GetComponent<Panel_Status> ().Refresh_HIGH ();
			
			if( 0 > lValue )
			{
				Spawn_SoundEffect( eGameSoundEffectType.Cash_Register );
			}
		}

		public void Apply_Value_Diamond (long lValue, eSpecialPayType uSpecialPayType = eSpecialPayType.None)
		{
			// Same order again for diamonds, with the register sound only when diamonds are spent.
			kGameLogicData_LoadSave.AddSub_Diamond (lValue);
			
			// Hud 연출 용
			m_Panel_Status.GetComponent<Panel_Status>().Set_Hud_Diamond (lValue, uSpecialPayType);
			
			m_Panel_Status.GetComponent<Panel_Status> ().Refresh_Diamond ();
			
			if( 0 > lValue )
			{
				Spawn_SoundEffect( eGameSoundEffectType.Cash_Register );
			}
		}

		public void Apply_Value_Heart (long lValue)
		{
			// A heart loss is ignored entirely, including its sound and HUD update, while the
			// unlimited-heart timer has seconds left.
			if( 0 > lValue )
			{
				if( 0 < kGameLogicData_LoadSave.m_S_Heart_UNLIMITED_TIME_LEFT_Sec )
				{
					return;
				}
			}
			
			if( 0 < lValue )
			{
				// Gains are trimmed to fill up to the maximum. Example: maximum 30, current 25 and
				// a gain of 10 gives 35 > 30, so lValue becomes 30 - 25 = 5.
				if( kGameLogicData_LoadSave.m_Current_MAX_HEART_VALUE < kGameLogicData_LoadSave.Get_Heart_UIValue() + lValue )
				{
					lValue = kGameLogicData_LoadSave.m_Current_MAX_HEART_VALUE - kGameLogicData_LoadSave.Get_Heart_UIValue();
				}
			}
			
			kGameLogicData_LoadSave.AddSub_Heart (lValue);
			
			// Hud 연출 용
			m_Panel_Status.GetComponent<Panel_Status>().Set_Hud_Heart (lValue);
			
			m_Panel_Status.GetComponent<Panel_Status>().Refresh_Heart ();
			
			// Heart_UP plays only for a positive amount; zero or negative plays Heart_DN, so a
			// gain trimmed to 0 at full hearts takes the Heart_DN branch.
			if( 0 < lValue )
			{
				Spawn_SoundEffect( eGameSoundEffectType.Heart_UP );
			}
			else
			{
				Spawn_SoundEffect( eGameSoundEffectType.Heart_DN );
			}
		}

		
		public void Apply_Value_To_GameLogic (eGameCostType uCostType = eGameCostType.None, long lCostValue = 0L,
		                                      eGamePrizeType uPrizeType = eGamePrizeType.None, long lPrizeValue = 0L)
		{
			// Costs arrive as positive amounts and are applied as negatives; for the four
			// currencies a cost of 0 or less changes nothing.
			switch (uCostType)
			{
			case eGameCostType.Money:
				{
					if (0 < lCostValue)
					{
						Apply_Value_Money( -lCostValue );
					}
				}
				break;
			case eGameCostType.HIGH:
				{
					if (0 < lCostValue)
					{
						Apply_Value_HIGH( -lCostValue );
					}
				}
				break;
			case eGameCostType.Diamond:
				{
					if (0 < lCostValue)
					{
						Apply_Value_Diamond( -lCostValue );
					}
				}
				break;
			case eGameCostType.Heart:
				{
					if (0 < lCostValue)
					{
						Apply_Value_Heart( -lCostValue );
					}
				}
				break;
			case eGameCostType.TICKET_zoltar:
				{
					// Ticket costs skip the positive check and are cast to sbyte, so only amounts
					// from -128 to 127 keep their value.
					kGameLogicData_LoadSave.AddSub_Ticket_Zoltar ((sbyte)-lCostValue);
				}
				break;
			}

			// For currency prizes lPrizeValue is an amount, applied only when nonzero; for the
			// GET_ and UPGRADE_ prizes it is an index into regions, products, items, farms or
			// labs, and fail prizes with empty bodies change nothing.
			switch (uPrizeType)
			{
			case eGamePrizeType.Money:
				{
					if (0 != lPrizeValue)
					{
						Apply_Value_Money (lPrizeValue, eSpecialPayType.None);
					}
				}
				break;
			case eGamePrizeType.HIGH:
				{
					if (0 != lPrizeValue)
					{
						Apply_Value_HIGH (lPrizeValue, eSpecialPayType.None);
					}
				}
				break;
			case eGamePrizeType.Diamond:
				{
					if (0 != lPrizeValue)
					{
						Apply_Value_Diamond (lPrizeValue, eSpecialPayType.None);
					}
				}
				break;
			case eGamePrizeType.TICKET_zoltar:
				{
					kGameLogicData_LoadSave.AddSub_Ticket_Zoltar ((sbyte)lPrizeValue);
				}
				break;
			case eGamePrizeType.GET_SeedUpgrade:
				{
				}
				break;
			case eGamePrizeType.GET_SeedUpgrade_Fail:
				{
				
				}
				break;
			case eGamePrizeType.GET_Market:
				{
					// A won market adds the region, redraws its flag, recalculates global values
					// and posts market news, in that order.
					kGameLogicData_LoadSave.Add_Market ((int)lPrizeValue);
					
					// WorldMap Flag 갱신
					UpdateWorldMap_Flag ((int)lPrizeValue);

					// Market Share
					kConstData.m_Const_Calculate_Total[0].Calculate_Global_Value (ref kGameLogicData_LoadSave);
					
					OnNotify_Do_MarketAdvance ((int)lPrizeValue);
				}
				break;
			case eGamePrizeType.GET_Market_Fail:
				{
					// A failed market attempt only raises that region's fail counter.
					kGameLogicData_LoadSave.m_lstRegions[(int)lPrizeValue].m_S_MarketFailCnt++;
				}
				break;
			case eGamePrizeType.GET_Product:
				{
					// Product candidate
					kGameLogicData_LoadSave.m_vS_Product_Value[(int)lPrizeValue] = eHaveStatus.Have;
					// The developed product is marked owned with its new-notify set to Confirm,
					// then announced as news.
					kGameLogicData_LoadSave.m_vS_Product_NewNotify[(int)lPrizeValue] = eNewNotify.Confirm;
					
					OnNotify_Do_DevelopProduct ((int)lPrizeValue);
				}
				break;
			case eGamePrizeType.GET_Product_Fail:
				{
					// The development attempt counter stops at 255: from 254 one more failure
					// gives 255, and later failures leave it there.
					if( 255 > kGameLogicData_LoadSave.m_vS_Product_DevAccCnt[(int)lPrizeValue] )
					{
						kGameLogicData_LoadSave.m_vS_Product_DevAccCnt[(int)lPrizeValue]++;
					}
				}
				break;
			case eGamePrizeType.GET_CEOItem:
				{
					kGameLogicData_LoadSave.m_vS_CEOItems_Value[(int)lPrizeValue] = eHaveStatus.Have;
					kGameLogicData_LoadSave.m_vS_CEOItems_NewNotify[(int)lPrizeValue] = eNewNotify.Confirm;
				}
				break;
			case eGamePrizeType.GET_CEOItem_Fail:
				{

				}
				break;
			case eGamePrizeType.GET_Expert:
				{
					kGameLogicData_LoadSave.m_vS_ExpertItems_Value[(int)lPrizeValue] = eHaveStatus.Have;
					kGameLogicData_LoadSave.m_vS_ExpertItems_NewNotify[(int)lPrizeValue] = eNewNotify.Confirm;
				}
				break;
			case eGamePrizeType.GET_Expert_Fail:
				{
					
				}
				break;
			case eGamePrizeType.UPGRADE_Branch:
				{
					// Branch 2단계 Value증가
					kGameLogicData_LoadSave.m_lstRegions[(int)lPrizeValue].m_LocalBranchLv++;
				}
				break;
			case eGamePrizeType.UPGRADE_Branch_Fail:
				{
				}
				break;
			case eGamePrizeType.GET_GlobalFarm:
				{
					kGameLogicData_LoadSave.m_vS_GlobalFarm_Value[(int)lPrizeValue] = eHaveStatus.Have;
					kGameLogicData_LoadSave.m_vS_GlobalFarm_NewNotify[(int)lPrizeValue] = eNewNotify.Confirm;
				}
				break;
			case eGamePrizeType.GET_GlobalFarm_Fail:
				{
					
				}
				break;
			case eGamePrizeType.UPGRADE_GlobalFarm:
				{
					// An upgrade adds one to the stored eHaveStatus value, moving it to the next
					// member in the enum's numbering.
					kGameLogicData_LoadSave.m_vS_GlobalFarm_Value[(int)lPrizeValue] = (eHaveStatus)(((int)(kGameLogicData_LoadSave.m_vS_GlobalFarm_Value[(int)lPrizeValue])) + 1);
				}
				break;
			case eGamePrizeType.UPGRADE_GlobalFarm_Fail:
				{
					
				}
				break;
			case eGamePrizeType.GET_GlobalLab:
				{
					kGameLogicData_LoadSave.m_vS_GlobalLab_Value[(int)lPrizeValue] = eHaveStatus.Have;
					kGameLogicData_LoadSave.m_vS_GlobalLab_NewNotify[(int)lPrizeValue] = eNewNotify.Confirm;
				}
				break;
			case eGamePrizeType.GET_GlobalLab_Fail:
				{
					
				}
				break;
			case eGamePrizeType.UPGRADE_GlobalLab:
				{
					// Lab upgrades step their eHaveStatus value by one in the same way as farms.
					kGameLogicData_LoadSave.m_vS_GlobalLab_Value[(int)lPrizeValue] = (eHaveStatus)(((int)(kGameLogicData_LoadSave.m_vS_GlobalLab_Value[(int)lPrizeValue])) + 1);
				}
				break;
			case eGamePrizeType.UPGRADE_GlobalLab_Fail:
				{
					
				}
				break;
			}

		}








        /// <summary>
        /// Main Camera
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_MainCamera (bool bOn)
		{
			m_MainCamera.SetActive (bOn);
		}

        /// <summary>
        /// UI Camera
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_UICamera (bool bOn) 
		{
			m_UICamera.SetActive (bOn);
		}

        /// <summary>
        /// GameWorld_Hud
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_GameWorldLayer1_Hud(bool bOn, bool isForceOption = false) 
		{
			// The force option shows or hides the layer without recording it, so callers can
			// change visibility for a while and the b_ flag keeps the requested state; the other
			// SetOnOff methods of this group work the same way.
			m_WorldLayer1_Hud.SetActive(bOn);
			
			if( false == isForceOption ) 
			{
				b_WorldLayer1_Hud = bOn;
			}
		}
		
        /// <summary>
        /// GameWorld_Land
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_GameWorldLayer2_Land(bool bOn, bool isForceOption = false) 
		{
			m_WorldLayer2_Land.SetActive(bOn);
			
			if( false == isForceOption ) 
			{
				b_WorldLayer2_Land = bOn;
			}			
		}

        /// <summary>
        /// GameWorld_Night
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_GameWorldLayer3_Night (bool bOn, bool isForceOption = false) 
		{ 
			m_WorldLayer3_Night.SetActive (bOn);

			if( false == isForceOption ) 
			{
				b_WorldLayer3_Night = bOn;
			}			
		}

        /// <summary>
        /// HUD Panel_Staus
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_Hud_Panel_Status (bool bOn, bool isForceOption = false) 
		{
			m_Hud_Panel_Status.SetActive (bOn);

			if( false == isForceOption ) 
			{
				b_Hud_Panel_Status = bOn;
			}			
		}

        /// <summary>
        /// HUD GameWorld
        /// </summary>
        /// <param name="bOn"></param>
		public void SetOnOff_Hud_GameWorld (bool bOn, bool isForceOption = false) 
		{
			m_Hud_GameWorld.SetActive (bOn);

			if( false == isForceOption ) 
			{
				b_Hud_GameWorld = bOn;
			}			
		}

		/// <summary>
		/// Spot
		/// </summary>
		/// <param name="bOn"></param>
		public void SetOnOff_Spot (bool bOn, bool isForceOption = false) 
		{
			m_Spot.SetActive (bOn);
			
			if( false == isForceOption ) 
			{
				b_Spot = bOn;
			}			
		}


      
        /// <summary>
        /// Panel_Show / Panel_Hide
        /// </summary>
        /// <param name="bOn"></param>
        public void SetOnOff_Panel_Company (bool bOn, bool isForceOption = false) 
		{
			m_Panel_Company.SetActive (bOn);

			if( false == isForceOption ) 
			{
				b_Panel_Company = bOn;
			}			
		}
		
        /// <summary>
        /// Panel_Show / Panel_Hide
        /// </summary>
        /// <param name="bOn"></param>
        public void SetOnOff_Panel_MainControl (bool bOn, bool isForceOption = false) 
		{
			m_Panel_MainControl.SetActive (bOn);
			
			if( false == isForceOption ) 
			{
				b_Panel_MainControl = bOn;
			}			
		}
		
        /// <summary>
        /// Panel_Show / Panel_Hide
        /// </summary>
        /// <param name="bOn"></param>
        public void SetOnOff_Panel_News (bool bOn, bool isForceOption = false) 
		{
			m_Panel_News.SetActive (bOn);
			
			if( false == isForceOption ) 
			{
				b_Panel_News = bOn;
			}			
		}
		
        /// <summary>
        /// Panel_Show / Panel_Hide
        /// </summary>
        /// <param name="bOn"></param>
        public void SetOnOff_Panel_Status (bool bOn, bool isForceOption = false) 
		{
			m_Panel_Status.SetActive (bOn);
			
			if( false == isForceOption ) 
			{
				b_Panel_Status = bOn;
			}			
		}
		
        /// <summary>
        /// Panel_Show / Panel_Hide
        /// </summary>
        /// <param name="bOn"></param>
        public void SetOnOff_Panel_Task (bool bOn, bool isForceOption = false) 
		{
			m_Panel_Task.SetActive (bOn);
			
			if( false == isForceOption ) 
			{
				b_Panel_Task = bOn;
			}			
		}
		
		/// <summary>
		/// Refresh_Panel_Company_Date
		/// </summary>
		public void Refresh_Panel_Company_Date () 
		{
			// Uses the cached company panel, so it needs Event_OnGameLoaded to have run.
			kPanel_Company.Refresh_Date ();
		}
		
		
		/// <summary>
		/// Refresh_Panel_Company_Rank_Exp
		/// </summary>
		public void Refresh_Company_Rank_Exp () 
		{
			kPanel_Company.Refresh_Rank_Exp ();
		}
		
		
		/// <summary>
		/// Refresh Lock
		/// </summary>
		public void Refresh_Panel_Lock () 
		{
			// Lock states are re-checked on the company, main control and task panels;
			// SetOnOff_Window calls this each time a window closes.
			kPanel_Company.Check_Lock ();
			kPanel_MainControl.Check_Lock ();
			kPanel_Task.Check_Lock ();
		}


		/// <summary>
		/// IsEventStatus
		/// 
		/// return true : Wait Event World's Finish
		/// return false : Non Wait Event World's Finish
		/// </summary>
		/// <returns></returns>
        public bool IsEventStatus ()
		{
			// Returns the event world's status; closing a window, Escape handling and the
			// time-stop checks all defer to it.
			return (c_EventWorldManager.IsEventStatus ());
		}
		
		public bool IsEventStatus_Zoltar ()
		{
			return (c_EventWorldManager.IsEventStatus_Zoltar ());
		}


        /// <summary>
        /// Local_Status_Visible
        /// </summary>
        public bool IsVisible_Window_Local_Status()
        {
            if (eUIWindowType.Local_Status == m_CurrentWindowType)
            {
                return true;
            }

            return false;
        }

		public int Get_FocusTab_Window_Local_Status ()
		{
			// Asks the local status window for its tab even when it is not the current window.
			return (m_Window_Local_Status.GetComponent<Window_Local_Status> ().GetCurrrentTabIndex ());
		}

		public void SetWindowBlockPanel (bool bEnable)
		{
			m_Window_Block_Panel.SetActive (bEnable);
		}

		public bool IsActiveWindow_Fade_Screen ()
		{
			return m_Window_Fade_Screen.active;
		}
		
		public void SetOnOff_Window (eUIWindowType uWindowType, int uTabIndex, bool bOn, bool isForceOption = false)
		{
			// A close request is dropped while an event is running, leaving every window state
			// unchanged.
			if (false == bOn)
			{
				if( true == IsEventStatus() ) 
				{
					// Do Nothing
					return;
				}
			}

			// Opening a window first hides and closes the task panel, then restarts the
			// fade-screen tween from its beginning and registers a 0.5 second callback on its
			// BugPatch_Tween_CallBack component.
			if (true == bOn)
			{
				// Force Reset
				m_Panel_Task.GetComponent<Panel_Task> ().OnClick_Hide_Btn (null);
				m_Panel_Task.GetComponent<Panel_Task> ().Close_TaskBoard ();

				// ZFade
				m_Window_Fade_Screen.SetActive (true);
				m_Window_Fade_Screen.GetComponent<TweenAlpha> ().enabled = true;
				m_Window_Fade_Screen.GetComponent<TweenAlpha> ().ResetToBeginning ();

				m_Window_Fade_Screen.GetComponent<BugPatch_Tween_CallBack> ().SetCallBack (BugPatch_Tween_CallBack.eTweenCallType.OnFinishFade_Window_FadeScreen, 0.5f);
			}

			// Global/Local Status Window은 월드 뷰가 보여야 하므로 따로 처리
			m_MainCamera.SetActive (!bOn);
			// The main camera, world HUD and spots are set opposite to bOn for every window type,
			// so opening any window hides the world and closing one shows it again.
			m_Hud_GameWorld.SetActive (!bOn);
			m_Spot.SetActive (!bOn);
			
			if( false == bOn )
			{
				// Panel locks are re-checked before the window itself is switched off.
				Refresh_Panel_Lock ();
			} 

			switch (uWindowType)
			{
			case eUIWindowType.Company :
				{
					if( true == bOn ) 
					{
						// The tab is set before the window is activated, so it opens on the
						// requested tab; on close the tab index only reaches OnStart_Fade.
						m_Window_Company.GetComponent<Window_Company> ().SetTabIndex (uTabIndex);
					} 
					
					m_Window_Company.SetActive (bOn);
					
					m_Window_Company.GetComponent<Window_Company> ().Check_New ();
					
					// The close handlers pass isForceOption true, so the b_Window_ flags record
					// openings but are not reset by those closes.
					if( false == isForceOption )
					{
						b_Window_Company = bOn;
					}

					// Callback
					m_Window_Company.GetComponent<Window_Company> ().OnStart_Fade (uTabIndex);
				}
				break;
			case eUIWindowType.Global_Farm_Lab :
				{
					// 농장은 따로 배경음이 존재
					if( true == bOn )
					{
						// Opening the farm/lab window switches to the farm music and closing it
						// returns to the main theme.
						Spawn_BGM (eGameBGMType.Global_Farm);
					}
					else 
					{
						Spawn_BGM (eGameBGMType.GameMain);
					}
						
					m_Window_Global_Farm_Lab.SetActive (bOn);
					
					m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab> ().Check_New ();
					
					
					if( false == isForceOption )
					{
						b_Window_Global_Farm_Lab = bOn;
					}

					// Callback
					m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab> ().OnStart_Fade (uTabIndex);
				}
				break;
			case eUIWindowType.Global_Inventory :
				{
					// 연구실은 따로 배경음이 존재
					if( true == bOn )
					{
						// The inventory window has the lab theme and likewise returns to the main
						// theme on close.
						Spawn_BGM (eGameBGMType.Global_Lab);
					}
					else
					{
						Spawn_BGM (eGameBGMType.GameMain);
					}

					m_Window_Global_Inventory.SetActive (bOn);
					
					m_Window_Global_Inventory.GetComponent<Window_Global_Inventory> ().Check_New ();
					
					if( false == isForceOption )
					{
						b_Window_Global_Inventory = bOn;
					}

					// Callback
					m_Window_Global_Inventory.GetComponent<Window_Global_Inventory> ().OnStart_Fade (uTabIndex);
				}
				break;
			case eUIWindowType.Local_Status :
				{
					// 
					if( false == bOn )
					{ 
						// Closing local status refreshes the main control panel before
						// deactivation and clears the window's focus item after OnStart_Fade.
						Refresh_Panel_MainControl();
					}
					
					if( true == bOn ) 
					{
						m_Window_Local_Status.GetComponent<Window_Local_Status> ().SetTabIndex (uTabIndex);
					}
					
					m_Window_Local_Status.SetActive (bOn);
					
					m_Window_Local_Status.GetComponent<Window_Local_Status> ().Check_New ();
					
					if( false == isForceOption )
					{
						b_Window_Local_Status = bOn;
					}

					// Callback
					m_Window_Local_Status.GetComponent<Window_Local_Status> ().OnStart_Fade (uTabIndex);

					// Reset Local Status Focus Query
					if( false == bOn )
					{
						m_Window_Local_Status.GetComponent<Window_Local_Status>().Reset_FocusItem();
					}
				}
				break;
			case eUIWindowType.Room :
				{
					// The room window changes no music here; On_Window_Room_Click_CLOSE handles
					// its music before calling in.
					m_Window_Room.SetActive (bOn);
					
					m_Window_Room.GetComponent<Window_Room> ().Check_New ();
					
					if( false == isForceOption )
					{
						b_Window_Room = bOn;
					}

					// Callback
					m_Window_Room.GetComponent<Window_Room> ().OnStart_Fade (uTabIndex);
				}
				break;
			}

			// The type is set so OnFinishFade_Window_FadeScreen can dispatch to it about a second
			// later; on close it is reset to None below, after the fade timer was stopped.
			m_CurrentWindowType = uWindowType;
			
			m_Window.SetActive (bOn);

			// Tween Callback
			Window_Fade_ElaspedTime_For_Check (bOn);

			if (true == bOn)
			{
				SetWindowBlockPanel(true);
			}

			if (false == bOn) 
			{
				m_CurrentWindowType = eUIWindowType.None;
			}

			// The company name display is refreshed after every open and close.
			kPanel_Company.Refresh_CompanyName_For_Window();
		}

        /// <summary>
        /// Is Show
        /// </summary>
        /// <returns></returns>
        public bool IsVisible_Window ()
		{
			// SetOnOff_Window keeps m_CurrentWindowType in step with the open window, so None
			// means no full window is up.
			if (eUIWindowType.None == m_CurrentWindowType) 
			{
				return false;
			}
			
			return true;
		}

        /// <summary>
        /// Current Window
        /// </summary>
		public void SetOff_Current_Window ()
		{
			// Routes to the matching close handler so farm and local-status steps run; the room
			// window has no case here, so this call leaves it open.
			switch (m_CurrentWindowType)
			{
			case eUIWindowType.Company :
				{
					On_Window_Company_Click_CLOSE( null );
				}
				break;
			case eUIWindowType.Global_Farm_Lab :
				{
					On_Window_Global_Farm_Lab_Click_CLOSE( null );
				}
				break;
			case eUIWindowType.Global_Inventory :
				{
					On_Window_Global_Inventory_Click_CLOSE( null );
				}
				break;
			case eUIWindowType.Local_Status :
				{
					On_Window_Local_Status_Click_CLOSE( null );
				}
				break;
			}
		}

		public void On_Window_Company_Click_CLOSE (GameObject kButton = null)
		{
			// Passes force true, so b_Window_Company keeps its last recorded state.
			SetOnOff_Window (eUIWindowType.Company, 0, false, true);
		}
		
		/// <summary>
		/// Leaving the farm/lab window first asks the main control panel to check farm leaf
		/// production, then closes the window.
		/// </summary>
		public void On_Window_Global_Farm_Lab_Click_CLOSE (GameObject kButton)
		{
			// Check
			Check_Farm_Insufficient ();


			//
			SetOnOff_Window (eUIWindowType.Global_Farm_Lab, 0, false, true);
		}
		
		public void On_Window_Global_Inventory_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_Window (eUIWindowType.Global_Inventory, 0, false, true);
		}
		
		public void On_Window_Local_Status_Click_CLOSE (GameObject kButton)
		{
			// Region IDs 0 and -1 are skipped; for a focused region that has started locally, the
			// close-local help tip is updated.
			if( 0 < kGameLogicData_LoadSave.m_S_CurrentFocus_Region )
			{
				if( true == kGameLogicData_LoadSave.m_lstRegions[ kGameLogicData_LoadSave.m_S_CurrentFocus_Region ].IsLocalStart() )
				{
					HelpTip_Update (eMyHelpTip.P_Close_Local, false);
				}
			}

			SetOnOff_Window (eUIWindowType.Local_Status, 0, false, true);
		}

		public void On_Window_Room_Click_CLOSE (GameObject kButton)
		{
			// Leaving the room counts toward the ad counter. Music goes back to the main theme
			// only if the room is still silent (entering it stopped the music).
			Show_ADMOB ();
			//
			if( Get_Current_BGMType() == eGameBGMType.None )
			{
				Spawn_BGM (eGameBGMType.GameMain);
			}

			//
			HelpTip_Update (eMyHelpTip.P_Tutorial_Select_Reion, false);
			// The region-selection tutorial tip and the open-task tip are both updated without
			// forcing before the room window closes.
			HelpTip_Update (eMyHelpTip.P_Open_Task, false);

			
			SetOnOff_Window (eUIWindowType.Room, 0, false, true);
		}

		/// <summary>
		/// Show ADMOB
		/// </summary>
		public void Show_ADMOB (bool bForce = false)
		{
			// AD 광고만 보여주도록 변경 (AD+DIA는 제외)
			// IsPurchaseDiamond() -> AD+DIA가 아닌 AD Free를 뜻함
			if( kGameLogicData_LoadSave.IsPurchaseDiamond() )
			{
				// Players for whom IsPurchaseDiamond is true, and players below rank 3, neither
				// see ads nor advance the counter.
				return;
			}
			// Rank 체크하여 조건 만족하지 못하면, AD 점수를 올리지 못하도록 변경.
			if( 3 > kGameLogicData_LoadSave.m_S_Rank )
			{
				return;
			}
			
			// 강제로 보여주는 경우
			if( true == bForce )
			{
				// A forced call requests an ad at once without touching the counter; when the ad
				// system reports it showed one, the ad-free button appears on the main control
				// panel.
				if( true == this.gameObject.GetComponent<MyADS_System>().Show_AD_ADMOB() )
				{
					kPanel_MainControl.Show_ADFREE_Btn();
				}
				
				return;
			}
			
			
			//
			//
			bool bGoAdv = false;
			
			//
			//
			kGameLogicData_LoadSave.m_Exit_Room_Cnt___For_AD++;
			
			// Each non-forced call adds one, and the third resets the counter to 0 and requests an
			// ad. Example: a counter of 2 becomes 3, is reset to 0, and an ad is requested; the
			// next two calls only count.
			if( 3 <= kGameLogicData_LoadSave.m_Exit_Room_Cnt___For_AD )
			{
				kGameLogicData_LoadSave.m_Exit_Room_Cnt___For_AD = 0;
				
				bGoAdv = true;
			}
			
			if( true == bGoAdv )
			{
				if( true == this.gameObject.GetComponent<MyADS_System>().Show_AD_ADMOB() )
				{
					kPanel_MainControl.Show_ADFREE_Btn();
				}
			}
		}


		private void Window_Fade_ElaspedTime_For_Check (bool bOn)
		{
			// Starts (true) or stops (false) the fade timer, always from zero.
			b_Window_Fade_ElaspedTime_For_Check = bOn;

			f_Window_Fade_ElaspedTime_For_Check = 0.0f;
		}

		private void Update_Window_Fade_ElapsedTime_For_Check ()
		{
			if( false == b_Window_Fade_ElaspedTime_For_Check )
			{
				return;
			}

			// Counting runs only while the flag is set; once the total exceeds kTweenTime_Window
			// the flag and total reset before the finish callback, so it fires once per opening.
			f_Window_Fade_ElaspedTime_For_Check += Time.deltaTime;

			if( kTweenTime_Window < f_Window_Fade_ElaspedTime_For_Check )
			{
				b_Window_Fade_ElaspedTime_For_Check = false;
				f_Window_Fade_ElaspedTime_For_Check = 0.0f;

				OnFinishFade_Window_FadeScreen ();
			}
		}


		public void OnFinishFade_Window_FadeScreen ()
		{
			// Dispatches to whichever full window is current; with None nothing happens.
			switch (m_CurrentWindowType)
			{
			case eUIWindowType.Company :
				{

					m_Window_Company.GetComponent<Window_Company> ().OnFinish_Fade ();
				}
				break;
			case eUIWindowType.Global_Farm_Lab :
				{
					m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab> ().OnFinish_Fade ();
				}
				break;
			case eUIWindowType.Global_Inventory :
				{
					m_Window_Global_Inventory.GetComponent<Window_Global_Inventory> ().OnFinish_Fade ();
				}
				break;
			case eUIWindowType.Local_Status :
				{
					m_Window_Local_Status.GetComponent<Window_Local_Status> ().OnFinish_Fade ();
				}
				break;
			case eUIWindowType.Room :
				{
					m_Window_Room.GetComponent<Window_Room> ().OnFinish_Fade ();
				}
				break;
			}
		}
		
		public void SetOnOff_X_Window (eUIWindowType_X uWindowType, int uTabIndex, bool bOn = true, bool isForceOption = false)
		{
			//
			// Camera
			if (true == bOn)
			{
				// Opening an X window always hides the main camera; closing shows it again only
				// when no full window is open, so the full window keeps covering the world.
				m_MainCamera.SetActive (!bOn);
			}
			else if( false == IsVisible_Window() ) // X Window는 Window보다 작으니까.. 즉, Main을 보여주게되면 X Window를 보이지 않도록 커버해준다.
			{
				m_MainCamera.SetActive (!bOn);
			}
			
			switch (uWindowType)
			{
			case eUIWindowType_X.Company_Detail :
				{
					m_X_Window_Company_Detail.SetActive (bOn);
					
					if( false == isForceOption )
					{
						b_X_Window_Company_Info = bOn;
					}


					//
					//
					switch (m_CurrentWindowType)
					{
					case eUIWindowType.Company :
						{
							// While a detail X window is up, the parent window's internal camera
							// is off, and it comes back when the X window closes; only Company and
							// Local_Status parents are handled for this type.
							m_Window_Company.GetComponent<Window_Company> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					case eUIWindowType.Local_Status :
						{
							m_Window_Local_Status.GetComponent<Window_Local_Status> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					}
				}
				break;
			case eUIWindowType_X.Product_Sales_Detail :
				{
					m_X_Window_Product_Sales_Detail.SetActive (bOn);
					
					if( false == isForceOption )
					{
						b_X_Window_Product_Sales_Info = bOn;
					}
					
					
					//
					//
					switch (m_CurrentWindowType)
					{
					case eUIWindowType.Company :
						{
							m_Window_Company.GetComponent<Window_Company> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					case eUIWindowType.Local_Status :
						{
							m_Window_Local_Status.GetComponent<Window_Local_Status> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					}
				}
				break;
			case eUIWindowType_X.CashStore :
				{
					if( true == bOn ) 
					{
						// The store's tab is set before activation; m_CurrentWindowType_X passed
						// here still holds the previous X type, because it is updated only after
						// the switch below.
						m_X_Window_CashStore.GetComponent<X_Window_Cash_Store> ().SetTabIndex (uTabIndex, m_CurrentWindowType_X);
					}
					
					m_X_Window_CashStore.SetActive (bOn);
					
					if( false == isForceOption )
					{
						b_X_Window_Cash_Store = bOn;
					}
					
					// Stored on both open and close, so after a close it still holds the tab
					// passed by the close call.
					i_X_Window_Cash_Store_TabIndex = uTabIndex;
					
					// Callback
					m_X_Window_CashStore.GetComponent<X_Window_Cash_Store> ().OnStart_Fade (uTabIndex);

					//
					if( false == bOn )
					{
						// 조심, 어떤 코드에서는 Function은 부르고, 전역변수도 불러야 되므로, 부르는 순서가 영향이 미친다.
						//						
						// Cash Store에 있던 Panel로 되돌아 오도록 만들기.
						switch (m_CurrentWindowType)
						{
                            // On close, whichever full window is current refreshes its focused tab
                            // for the store.
                            case eUIWindowType.Company:
                                {
                                    m_Window_Company.GetComponent<Window_Company>().Force_RefreshUI_FocusTab_For_CashStore();
                                }
                                break;
                            case eUIWindowType.Global_Farm_Lab:
                                {
                                    m_Window_Global_Farm_Lab.GetComponent<Window_Global_Farm_Lab>().Force_RefreshUI_FocusTab_For_CashStore();
                                }
                                break;
                            case eUIWindowType.Global_Inventory:
                                {
                                    m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().Force_RefreshUI_FocusTab_For_CashStore();
                                }
                                break;
                            case eUIWindowType.Local_Status:
                                {
                                    m_Window_Local_Status.GetComponent<Window_Local_Status>().Force_RefreshUI_FocusTab_For_CashStore();
                                }
                                break;
                            case eUIWindowType.Room:
                                {
                                    m_Window_Room.GetComponent<Window_Room>().Force_RefreshUI_FocusTab_For_CashStore();
                                }
                                break;
						}
					}
				}
				break;
			case eUIWindowType_X.Monthly_Reports :
				{
					m_X_Window_Monthly_Reports.SetActive (bOn);
					
					if( false == isForceOption )
					{
						b_X_Window_Monthly_Reports = bOn;
					}

					//
					//
					switch (m_CurrentWindowType)
					{
					case eUIWindowType.Company :
						{
							// Monthly reports also handle the room window's internal camera,
							// unlike the two detail X windows.
							m_Window_Company.GetComponent<Window_Company> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					case eUIWindowType.Local_Status :
						{
							m_Window_Local_Status.GetComponent<Window_Local_Status> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					case eUIWindowType.Room :
						{
							m_Window_Room.GetComponent<Window_Room> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					}
				}
				break;
			case eUIWindowType_X.Recently_Sell_Info_Detail :
				{
					m_X_Window_Recently_Sell_Info_Detail.SetActive (bOn);
					
					if( false == isForceOption )
					{
						b_X_Window_Recently_Sell_Info_Detail = bOn;
					}
					
					//
					//
					switch (m_CurrentWindowType)
					{
					case eUIWindowType.Room:
						{
							// The sell-info X window affects only the room window's internal
							// camera, and room inventory below does the same.
							m_Window_Room.GetComponent<Window_Room> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					}
				}
				break;
			case eUIWindowType_X.Room_Inventory :
				{
					m_X_Window_Room_Inventory.SetActive (bOn);
					
					if( false == isForceOption )
					{
						b_X_Window_Room_Inventory = bOn;
					}

					//
					//
					switch (m_CurrentWindowType)
					{
					case eUIWindowType.Room:
						{
							m_Window_Room.GetComponent<Window_Room> ().SetOnOff_Internal_Camera (!bOn);
						}
						break;
					}
				}
				break;
			}

			m_CurrentWindowType_X = uWindowType;
			
			// The status panel background follows the X window root's state.
			m_X_Window.SetActive (bOn);

            m_Panel_Status.GetComponent<Panel_Status>().SetVisible_Background(bOn);

            if (false == bOn)
            {
                m_CurrentWindowType_X = eUIWindowType_X.None;
            }

            kPanel_Company.Refresh_CompanyName_For_Window ();
		}
		
		public bool IsVisible_X_Window ()
		{
			if (eUIWindowType_X.None == m_CurrentWindowType_X) 
			{
				return false;
			}
			
			return true;
		}

		public void SetOff_Current_X_Window ()
		{
			// Routes to each close handler; the cash store path also calls Restore_X_Window after
			// closing.
			switch (m_CurrentWindowType_X)
			{
			case eUIWindowType_X.Company_Detail :
				{
					On_X_Window_Company_Info_Click_CLOSE( null );
				}
				break;
			case eUIWindowType_X.Product_Sales_Detail :
				{
					On_X_Window_Product_Sales_Info_Click_CLOSE( null );
				}
				break;
			case eUIWindowType_X.CashStore :
				{
					On_X_Window_Cash_Store_Click_CLOSE( null );
				}
				break;
			case eUIWindowType_X.Monthly_Reports :
				{
					On_X_Window_Monthly_Reports_Click_CLOSE( null );
				}
				break;
			case eUIWindowType_X.Recently_Sell_Info_Detail :
				{
					On_X_Window_Recently_Sell_Info_Detail_CLOSE( null );
				}
				break;
			case eUIWindowType_X.Room_Inventory :
				{
					On_X_Window_Room_Inventory_Click_CLOSE( null );
				}
				break;
			}
		}
		
		public void On_X_Window_Company_Info_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_X_Window (eUIWindowType_X.Company_Detail, 0, false, true);
		}
		
		public void On_X_Window_Product_Sales_Info_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_X_Window (eUIWindowType_X.Product_Sales_Detail, 0, false, true);
		}
		
		public void On_X_Window_Cash_Store_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_X_Window (eUIWindowType_X.CashStore, 0, false, true);
			
			// Restore runs after the X window is closed and the current X type has been reset to
			// None.
			m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().Restore_X_Window ();
		}
		
		public void On_X_Window_Monthly_Reports_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_X_Window (eUIWindowType_X.Monthly_Reports, 0, false, true);
		}
		
		public void On_X_Window_Recently_Sell_Info_Detail_CLOSE (GameObject kButton)
		{
			SetOnOff_X_Window (eUIWindowType_X.Recently_Sell_Info_Detail, 0, false, true);
		}

		public void On_X_Window_Room_Inventory_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_X_Window (eUIWindowType_X.Room_Inventory, 0, false, true);
		}

		public void Show_Company_Info ()
		{
			// Opens only when no X window is up, so a request while one is open is dropped.
			if( false == IsVisible_X_Window() )
			{
				SetOnOff_X_Window (eUIWindowType_X.Company_Detail, 0, true, false);
			}
		}
		
		public void Show_Monthly_Reports (bool bFocus = false)
		{
			// A focused request ignores time-stop and open windows and only needs no X window up;
			// an unfocused one is skipped while anything stops time or any full window is open.
			if( true == bFocus )
			{
				if( false == IsVisible_X_Window() )
				{
					SetOnOff_X_Window (eUIWindowType_X.Monthly_Reports, 0, true, false);
				}

				return;
			}

			if ( true == IsTimeStopMode () || true == IsVisible_Window() || true == IsVisible_X_Window() ) 
			{
				//
			}
			else 
			{
				SetOnOff_X_Window (eUIWindowType_X.Monthly_Reports, 0, true, false);
			}
		}
		
		public void Show_Company_Goal ()
		{
			if( false == IsVisible_Y_MessageBox () ) 
			{
				//
				//
				SetOnOff_Y_MessageBox (eUIMessageBox_Y.GameStart, eUIMessageBox_Y_TypeValue.None, true, 
				                       eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
				
			}
		}

		private void Set_Y_MessageBox_CostType (eGameCostType uValue)
		{
			k_Y_MessageBox_Current_CostType = uValue;
		}
		
		private void Set_Y_MessageBox_PrizeType (eGamePrizeType uValue)
		{
			k_Y_MessageBox_Current_PrizeType = uValue;
		}

		private void Set_Y_MessageBox_RandomValue_For_PreventMemoryHack ()
		{
			// Unity's integer Random.Range excludes the maximum, so the offset lies from 3000 to
			// 79999; it is drawn anew each time a Y box is set or cleared.
			l_Y_MessageBox_CostValue_Plus_ForMemoryHack = Random.Range (3000, 80000);
		}
		
		private void Set_Y_MessageBox_CostValue (long uValue)
		{
			// Example: a cost of 500 with offset 12000 is stored as 12500, and
			// Get_Y_MessageBox_CostValue returns 12500 - 12000 = 500.
			l_Y_MessageBox_Cost_Value = uValue + l_Y_MessageBox_CostValue_Plus_ForMemoryHack;
		}
		
		private void Set_Y_MessageBox_PrizeValue (long uValue)
		{
			l_Y_MessageBox_Prize_Value = uValue + l_Y_MessageBox_CostValue_Plus_ForMemoryHack;
		}

		private void Set_Y_MessageBox_Probability (float fValue)
		{
			f_Y_MessageBox_Current_Probability = fValue;
		}

		
		public eGameCostType Get_Y_MessageBox_CostType ()
		{
			return (k_Y_MessageBox_Current_CostType);
		}
		
		public eGamePrizeType Get_Y_MessageBox_PrizeType ()
		{
			return (k_Y_MessageBox_Current_PrizeType);
		}
		
		public long Get_Y_MessageBox_CostValue ()
		{
			// Decodes correctly only while the offset is the one used when storing;
			// Set_Y_MessageBox redraws the offset and rewrites both values together.
			return (l_Y_MessageBox_Cost_Value - l_Y_MessageBox_CostValue_Plus_ForMemoryHack);
		}
		
		public long Get_Y_MessageBox_PrizeValue ()
		{
			return (l_Y_MessageBox_Prize_Value - l_Y_MessageBox_CostValue_Plus_ForMemoryHack);
		}

		public float Get_Y_MessageBox_Probability ()
		{
			return (f_Y_MessageBox_Current_Probability);
		}
		
		
		/// <summary>
		/// Always closes the current box first, which clears its values and sets touch-off mode,
		/// then shows the new one, so only one Y box is live and its cost and prize are the ones
		/// passed here.
		/// </summary>
		public void SetOnOff_Y_MessageBox (eUIMessageBox_Y uWindowType, eUIMessageBox_Y_TypeValue uWindoType_Value = eUIMessageBox_Y_TypeValue.None, bool bOn = true,
		                                   eGameCostType uCostType = eGameCostType.None, eGamePrizeType uPrizeType = eGamePrizeType.None,
		                                   long lCostValue = 0L, long lPrizeValue = 0L, float fProbability = 0.0f)
		{
			//
			// 혹시 뭐가 팝업창이 남아있었던 경우 정리
			SetOff_Current_Y_MessageBox ();

			//
			Set_Y_MessageBox (uWindowType, uWindoType_Value, bOn, uCostType, uPrizeType, lCostValue, lPrizeValue, fProbability);
		}
		
		private void Set_Y_MessageBox (eUIMessageBox_Y uWindowType, eUIMessageBox_Y_TypeValue uWindoType_Value, bool bOn, 
		                               eGameCostType uCostType = eGameCostType.None, eGamePrizeType uPrizeType = eGamePrizeType.None, 
		                               long lCostValue = 0L, long lPrizeValue = 0L, float fProbability = 0.0f)
		{
			//
			// Memory Hack 방지용
			Set_Y_MessageBox_RandomValue_For_PreventMemoryHack ();
			
			// The offset is redrawn before the values are stored, so both values are encoded with
			// the same new offset.
			Set_Y_MessageBox_CostType (uCostType);
			Set_Y_MessageBox_PrizeType (uPrizeType);
			Set_Y_MessageBox_CostValue (lCostValue);
			Set_Y_MessageBox_PrizeValue (lPrizeValue);
			Set_Y_MessageBox_Probability (fProbability);
			
			
			// Y_Window_Logic receives the type and sub-type before any box object is shown.
			m_Y_MessageBox.GetComponent<Y_Window_Logic>().Set_Type (uWindowType, uWindoType_Value);
			
			
			switch (uWindowType)
			{
			case eUIMessageBox_Y.Help :
				{
					m_Y_MessageBox_Help.SetActive (bOn);
					
				}
				break;
			case eUIMessageBox_Y.OK :
				{
					m_Y_MessageBox_OK.SetActive (bOn);
					
					// The toolbar gets the notification title; the description starts as the
					// unknown-string text and keeps it for any sub-type without a case below.
					string sDesc = UI_Common_String.UI_YWIN_TITLE_NOTIFICATION;
					
					m_Y_MessageBox_Label_OK_ToolBar.GetComponent<UILabel> ().text = sDesc;
					
					sDesc = UI_Common_String.str_UNKNOWN_STRING;
					
					// All store button parts are hidden first so that only the sprite for the
					// current shortage can appear.
					m_Y_MessageBox_Btn_OK_Store.SetActive (false);
					
					m_Y_MessageBox_Btn_OK_Store_1_Heart_Sprite.SetActive( false );
					m_Y_MessageBox_Btn_OK_Store_2_High_Sprite.SetActive( false );
					m_Y_MessageBox_Btn_OK_Store_2_GameMoney_Sprite.SetActive( false );
                    m_Y_MessageBox_Btn_OK_Store_3_Diamond_Sprite.SetActive(false);
					
					switch (uWindoType_Value)
					{
					case eUIMessageBox_Y_TypeValue.OK_Warning_LOCAL_WO :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_WARNING_LOCAL_WO;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Warning_LOCAL_MA_NeedMore_Products :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_WARNING_LOCAL_MA_NeedMore_Products;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Warning_LOCAL_LO_NeedMore_Products :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_WARNING_LOCAL_LO_NeedMore_Products;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_INSUFFICIENT_HEART;
							Spawn_SoundEffect( eGameSoundEffectType.Disappointed_Crowd );
							// Each shortage case also plays the disappointed sound and tells the
							// status panel which currency ran short.
							Apply_Insufficient_Cost( eGameCostType.Heart );
							

							// The store shortcut appears only when the cash store is not the open
							// X window and no event is running; the other shortage cases use the
							// same test with their own sprite.
							if( eUIWindowType_X.CashStore != m_CurrentWindowType_X && false == IsEventStatus() )
							{
								m_Y_MessageBox_Btn_OK_Store.SetActive (true);
								m_Y_MessageBox_Btn_OK_Store_1_Heart_Sprite.SetActive( true );
							}
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_INSUFFICIENT_DIAMOND;
							Spawn_SoundEffect( eGameSoundEffectType.Disappointed_Crowd );
							Apply_Insufficient_Cost( eGameCostType.Diamond );
							
							
							if( eUIWindowType_X.CashStore != m_CurrentWindowType_X && false == IsEventStatus() )
							{
								m_Y_MessageBox_Btn_OK_Store.SetActive (true);
								m_Y_MessageBox_Btn_OK_Store_3_Diamond_Sprite.SetActive( true );
							}
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_INSUFFICIENT_HIGH;
							Spawn_SoundEffect (eGameSoundEffectType.Disappointed_Crowd);
							Apply_Insufficient_Cost( eGameCostType.HIGH );
							
							
							if( eUIWindowType_X.CashStore != m_CurrentWindowType_X && false == IsEventStatus() )
							{
								m_Y_MessageBox_Btn_OK_Store.SetActive (true);
								m_Y_MessageBox_Btn_OK_Store_2_High_Sprite.SetActive( true );
							}
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY;
							Spawn_SoundEffect (eGameSoundEffectType.Disappointed_Crowd);
							Apply_Insufficient_Cost( eGameCostType.Money );
							

							if( eUIWindowType_X.CashStore != m_CurrentWindowType_X && false == IsEventStatus() )
							{
								m_Y_MessageBox_Btn_OK_Store.SetActive (true);
								m_Y_MessageBox_Btn_OK_Store_2_GameMoney_Sprite.SetActive( true );
							}
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Success :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Fail :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_RESTORE_PURCHASE_FAIL;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Already :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_PURCHASE_SUCCESS;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_PURCHASE_FAIL;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Cancel :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_PURCHASE_CANCEL;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_SIMPLE_SUCESS_DEVELOPMENT :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_SUCCESS_DEVELOPMENT;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_SIMPLE_FAILED_DEVELOPMENT :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_FAILED_DEVELOPMENT;
						}
						break;
                    case eUIMessageBox_Y_TypeValue.OK_Need_Diamond_For_Use_FastTimeMode:
                        {
                            sDesc = UI_Common_String.UI_YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE;
                        }
                        break;
                    case eUIMessageBox_Y_TypeValue.OK_Tutorial_End:
                        {
                            sDesc = UI_Common_String.UI_YWIN_OK_DESC_TUTORIAL_END;
                        }
                        break;
					case eUIMessageBox_Y_TypeValue.OK_Insufficient_Room_Chair :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_CHAIR;
						}
						break;
					case eUIMessageBox_Y_TypeValue.OK_Insufficient_Room_GemNum_For_Craft :
						{
							sDesc = UI_Common_String.UI_YWIN_OK_DESC_INSUFFICIENT_ROOM_GEMNUM_FOR_CRAFT;
						}
						break;

					default :
						{
						}
						break;
					}
					
					m_Y_MessageBox_Label_OK_Desc.GetComponent<UILabel> ().text = sDesc;
				}
				break;
			case eUIMessageBox_Y.Yes_Or_No :
				{
					m_Y_MessageBox_Yes_Or_No.SetActive (bOn);
					
					// Remove-plant is the only yes/no text here; any other sub-type shows the
					// unknown-string text.
					string sDesc = UI_Common_String.UI_YWIN_TITLE_QUESTION;
					
					m_Y_MessageBox_Label_Yes_Or_No_ToolBar.GetComponent<UILabel> ().text = sDesc;
					
					sDesc = UI_Common_String.str_UNKNOWN_STRING;
					
					switch (uWindoType_Value)
					{
					case eUIMessageBox_Y_TypeValue.YES_OR_NO_Remove_Plant :
						{
							sDesc = UI_Common_String.UI_YWIN_YES_OR_NO_REMOVE_PLANT;
						}
						break;
					}
					
					m_Y_MessageBox_Label_Yes_Or_No_Desc.GetComponent<UILabel> ().text = sDesc;
				}
				break;
			case eUIMessageBox_Y.GameStart :
				{
					m_Y_MessageBox_GameStart.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.GameEnd :
				{
					m_Y_MessageBox_GameEnd.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Event_Rotary_Result :
				{
					m_Y_MessageBox_Event_Rotary_Result.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Rank_Up_Congratulation :
				{
					m_Y_MessageBox_Rank_Up_Congratulation.SetActive (bOn);
					
				}
				break;
			case eUIMessageBox_Y.Global_Farm_OutputStatus :
				{
					// Text and the warning icon are set only for Good and Bad; any other sub-type
					// leaves the labels from the previous showing.
					if( eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Good == uWindoType_Value )
					{
						string sDesc = UI_Common_String.UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE;
						
						m_Y_MessageBox_Label_Global_Farm_OutputStatus_ToolBar_Label.GetComponent<UILabel> ().text = sDesc;
						
						sDesc = UI_Common_String.UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC;
						
						m_Y_MessageBox_Label_Global_Farm_OutputStatus_Desc.GetComponent<UILabel> ().text = sDesc;
						
						m_Y_MessageBox_Icon_Global_Farm_OutputStatus_Warning.SetActive (false);
						
					}
					else if( eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Bad == uWindoType_Value )
					{
						string sDesc = UI_Common_String.UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE;
						
						m_Y_MessageBox_Label_Global_Farm_OutputStatus_ToolBar_Label.GetComponent<UILabel> ().text = sDesc;
						
						sDesc = UI_Common_String.UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC;
						
						m_Y_MessageBox_Label_Global_Farm_OutputStatus_Desc.GetComponent<UILabel> ().text = sDesc;
						
						m_Y_MessageBox_Icon_Global_Farm_OutputStatus_Warning.SetActive (true);
						
					}
					
					m_Y_MessageBox_Global_Farm_OutputStatus.SetActive (bOn);
				}
				break;
                
			case eUIMessageBox_Y.Welcome_Back:
				{
					m_Y_MessageBox_Welcome_Back.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Indie_Game_Developer :
				{
					m_Y_MessageBox_Indie_Game_Developer.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Need_Your_Voice :
				{
					m_Y_MessageBox_Need_Your_Voice.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Rate_US :
				{
					m_Y_MessageBox_Rate_US.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Rotary_Result :
				{
					m_Y_MessageBox_Rotary_Result.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Seed_Unknown_Open :
				{
					m_Y_MessageBox_Seed_Unknown_Open.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Seed_Upgrade_Result :
				{
					m_Y_MessageBox_Seed_Upgrade_Result.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Empty :
				{
					m_Y_MessageBox_Showcase_Is_Empty.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Full :
				{
					m_Y_MessageBox_Showcase_Is_Full.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Product_Expiration :
				{
					m_Y_MessageBox_Showcase_Is_Product_Expiration.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Thank_You_For_Share :
				{
					m_Y_MessageBox_Thank_You_For_Share.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Seed_Unknown_StoreBox :
				{
					m_Y_MessageBox_Seed_Unknown_StoreBox.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.New_Client :
				{
					m_Y_MessageBox_New_Client.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.New_Client_In_Door :
				{
					m_Y_MessageBox_New_Client_In_Door.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Client_Friendship_Prize :
				{
					m_Y_MessageBox_Client_Friendship_Prize.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Gem_Craft_Ready :
				{
					m_Y_MessageBox_Gem_Craft_Ready.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Gem_Craft_Result :
				{
					m_Y_MessageBox_Gem_Craft_Result.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.Go_Dispensary_First :
				{
					m_Y_MessageBox_Go_Dispensary_First.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.AD_REWARD_SUCCESS :
				{
					m_Y_MessageBox_AD_REWARD_SUCCESS.SetActive (bOn);
				}
				break;

			case eUIMessageBox_Y.HELP_FL_FARM :
				{
					m_Y_MessageBox_HELP_FL_FARM.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.HELP_FL_LAB :
				{
					m_Y_MessageBox_HELP_FL_LAB.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_1INFO :
				{
					m_Y_MessageBox_HELP_LOCAL_1INFO.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_1INFO :
				{
					m_Y_MessageBox_HELP_LOCAL_2BRANCH_1INFO.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_2WL :
				{
					m_Y_MessageBox_HELP_LOCAL_2BRANCH_2WL.SetActive (bOn);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_3M :
				{
					m_Y_MessageBox_HELP_LOCAL_2BRANCH_3M.SetActive (bOn);
				}
				break;

			case eUIMessageBox_Y.Delete_SaveFile :
				{
					m_Y_MessageBox_Delete_SaveFile.SetActive (bOn);
				}
				break;
			}
			
			// Type and sub-type are recorded even when bOn is false; in that case they are reset
			// to None below with the values.
			m_CurrentMessageBox_Y = uWindowType;
			m_CurrentMessageBox_Y_Value = uWindoType_Value;
			
			m_Y_MessageBox.SetActive (bOn);

            m_Panel_Status.GetComponent<Panel_Status>().SetVisible_Background(bOn);
			
			if( false == bOn )
			{
				// Closing resets type, cost, prize, values and probability; the values are
				// re-encoded as 0 plus the offset, so the getters then return 0.
				m_CurrentMessageBox_Y = eUIMessageBox_Y.None;
				m_CurrentMessageBox_Y_Value = eUIMessageBox_Y_TypeValue.None;
				
				Set_Y_MessageBox_CostType (eGameCostType.None);
				Set_Y_MessageBox_PrizeType (eGamePrizeType.None);
				Set_Y_MessageBox_CostValue (0);
				Set_Y_MessageBox_PrizeValue (0);
				Set_Y_MessageBox_Probability (0.0f);
				
				// 사용자가 터치한채로 계속 머물다가 모든 팝업이 닫혔을 경우 팝업이 다시 나오는걸 확인
				// 이를 방지하기 위한 조치
				SetCheckTouchOffMode ();
			}
		}
		
		public void SetOff_Current_Y_MessageBox ()
		{
			// Closes whatever Y box is current with a None sub-type; when none is open no box
			// object matches, but the root, background and values are still reset and touch-off
			// mode is set.
			Set_Y_MessageBox (m_CurrentMessageBox_Y, eUIMessageBox_Y_TypeValue.None, false, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0f);
		}
		
        /// <summary>
        /// Is Show
        /// </summary>
        /// <returns></returns>
        public bool IsVisible_Y_MessageBox()
		{
			if (eUIMessageBox_Y.None == m_CurrentMessageBox_Y) 
			{
				return false;
			}
			
			return true;
		}

		private void Apply_Y_MessageBox_Value_To_GameLogic ()
		{
			// Reads the decoded cost and prize; it has to run before the box closes, because
			// closing resets them to None and 0.
			eGameCostType uCostType = Get_Y_MessageBox_CostType ();
			long lCostValue = Get_Y_MessageBox_CostValue ();
			eGamePrizeType uPrizeType = Get_Y_MessageBox_PrizeType ();
			long lPrizeValue = Get_Y_MessageBox_PrizeValue ();
			
			Apply_Value_To_GameLogic (uCostType, lCostValue, uPrizeType, lPrizeValue);
		}

		public void On_Y_MessageBox_Click_OK (GameObject kButton)
		{
			switch (m_CurrentMessageBox_Y)
			{
			case eUIMessageBox_Y.Help :
				{
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.OK :
				{
					// Closing the tutorial-end box fires the tutorial trigger before the box goes
					// away.
					if( eUIMessageBox_Y_TypeValue.OK_Tutorial_End == m_CurrentMessageBox_Y_Value )
                    {
                        this.gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Tutorial_MessageBox_Close);
                    }
                    
                    SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Yes_Or_No :
				{
					switch (m_CurrentMessageBox_Y_Value)
					{
					case eUIMessageBox_Y_TypeValue.YES_OR_NO_Remove_Plant :
						{
							// Yes on the remove-plant question removes the plant in the currently
							// selected cultivation slot, then any cost or prize carried by the box
							// is applied before closing.
							m_Window_Room.GetComponent<Window_Room_Cultivation_OnClick>().Remove_Selected_Plant( kGameLogicData_LoadSave.m_Current_Selected_Cultivation_SlotID );
						}
						break;
					}
					
					Apply_Y_MessageBox_Value_To_GameLogic ();
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.GameStart :
				{
					// The box closes first; a game status of 0 becomes 1 and other values stay,
					// then a purchase restore is started.
					SetOff_Current_Y_MessageBox ();

					if( 0 == kGameLogicData_LoadSave.m_S_Game_Status )
					{
						kGameLogicData_LoadSave.m_S_Game_Status = 1;
					}

					m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().Restore_Purchase_For_iphone ();
				}
				break;
			case eUIMessageBox_Y.GameEnd :
				{
					// Ending sets status 3, records the accumulated turn count, marks product
					// index 230 as owned and saves before the box closes.
					kGameLogicData_LoadSave.m_S_Game_Status = 3;
					
					kGameLogicData_LoadSave.m_S_GameEndingRecordTime_Turn = kGameLogicData_LoadSave.m_S_TurnCnt_Acc;

					kGameLogicData_LoadSave.m_vS_Product_Value[ 230 ] = eHaveStatus.Have;

					kGameLogicData.GameSaveFile (false);

					SetOff_Current_Y_MessageBox ();				
				}
				break;
			case eUIMessageBox_Y.Event_Rotary_Result :
				{
					// The rotary result applies its stored cost and prize before closing.
					Apply_Y_MessageBox_Value_To_GameLogic ();
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Rank_Up_Congratulation :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Global_Farm_OutputStatus :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Welcome_Back :
				{
					// After welcome back closes, the support and rate prompts each get a chance;
					// Help_Rate_For_Us returns early if the support box just opened, since both
					// check IsVisible_Y_MessageBox.
					SetOff_Current_Y_MessageBox ();
					

					Help_Indie_Game_Developer ();
					Help_Rate_For_Us ();
				}
				break;
			case eUIMessageBox_Y.Indie_Game_Developer :
				{
					SetOff_Current_Y_MessageBox ();
					// The store is opened with diamonds noted as the last short currency.
					m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Diamond;
					m_Panel_Status.GetComponent<Panel_Status>().Open_CashStore ();
				}
				break;
			case eUIMessageBox_Y.Need_Your_Voice :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Rate_US :
				{
					OnClick_RATE ();
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Rotary_Result :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Seed_Unknown_Open :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Seed_Upgrade_Result :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Empty :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Full :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Product_Expiration :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Thank_You_For_Share :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Seed_Unknown_StoreBox :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.New_Client :
				{
					// A negative ID means no client is pending; otherwise that client's new marker
					// is set to Confirm.
					int uClientID = kGameLogicData_LoadSave.m_Current_New_ClientID;
					if( 0 <= uClientID )
					{
						kGameLogicData_LoadSave.m_vS_WD_Client_NewNotify[uClientID] = eNewNotify.Confirm;
					}
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.New_Client_In_Door :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Client_Friendship_Prize :
				{
					int uClientID = kGameLogicData_LoadSave.m_Current_LevelUP_ClientID;
					if( 0 <= uClientID )
					{
						// The gift is looked up at the client's current friendship level, so level
						// n pays the gift for n and then the level rises.
						GameConstData_Client kData = GameConstData.dul.m_Const_lstClients[ uClientID ];
						
						int iPropsID = kGameLogicData_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[ uClientID ];
						eGameClientGiftType uGiftType = kData.GetGiftType(iPropsID);
						int iGiftID = kData.GetGiftID(iPropsID);
						
						switch(uGiftType)
						{
						case eGameClientGiftType.Ticket:
							{
								kGameLogicData_LoadSave.m_S_Ticket_Zoltar++;
							}
							break;
						case eGameClientGiftType.Seed_0:
							{
								// Seed gifts raise the seed's status only when it is below the
								// gift's star level, never lowering a higher one; starred seeds
								// also add one to the count, while Seed_0 adds none.
								if(eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID])
								{
									kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID] = eHaveStatus.Have;
								}
							}
							break;
						case eGameClientGiftType.Seed_1:
							{
								if(eHaveStatus.Have_Star1 > kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID])
								{
									kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID] = eHaveStatus.Have_Star1;
								}
								kGameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[iGiftID]+=1;
							}
							break;
						case eGameClientGiftType.Seed_2:
							{
								if(eHaveStatus.Have_Star2 > kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID])
								{
									kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID] = eHaveStatus.Have_Star2;
								}
								kGameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[iGiftID]+=1;
							}
							break;
						case eGameClientGiftType.Seed_3:
							{
								if(eHaveStatus.Have_Star3 > kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID])
								{
									kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID] = eHaveStatus.Have_Star3;
								}
								kGameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[iGiftID]+=1;
							}
							break;
						case eGameClientGiftType.Seed_4:
							{
								if(eHaveStatus.Have_Star4 > kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID])
								{
									kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID] = eHaveStatus.Have_Star4;
								}
								kGameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[iGiftID]+=1;
							}
							break;
						case eGameClientGiftType.Seed_5:
							{
								if(eHaveStatus.Have_Star5 > kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID])
								{
									kGameLogicData_LoadSave.m_vS_WD_SEED_Value[iGiftID] = eHaveStatus.Have_Star5;
								}
								kGameLogicData_LoadSave.m_vS_WD_SEED_HaveNum[iGiftID]+=1;
							}
							break;
							
						// Room item gifts mark the item owned if it was not and add one to its
						// count; ventilators and safes set the count to 1 instead, and ventilators
						// also zero their operation time.
						case eGameClientGiftType.Jewel :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_JEWEL_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_JEWEL_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_JEWEL_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Light :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_LIGHT_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_LIGHT_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_LIGHT_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Pot :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_POT_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_POT_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_POT_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Fertilizer :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_FERTILIZER_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_FERTILIZER_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_FERTILIZER_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Chair :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_CHAIR_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_CHAIR_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_CHAIR_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Door :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_DOOR_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_DOOR_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_DOOR_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Music :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_BGM_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_BGM_Value[iGiftID] = eHaveStatus.Have;
								}
								// A music gift records the giving client as the track's creator.
								kGameLogicData_LoadSave.m_vS_WD_BGM_CreatorClientID[iGiftID] = (sbyte)uClientID;
							}
							break;
						case eGameClientGiftType.Ventilator :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_AIR_CIRCULATOR_HaveNum[iGiftID] = 1;
								kGameLogicData_LoadSave.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[iGiftID] = 0;
							}
							break;
						case eGameClientGiftType.Nutrition :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[iGiftID]++;
							}
							break;
						case eGameClientGiftType.Safe :
							{
								if( eHaveStatus.Have > kGameLogicData_LoadSave.m_vS_WD_STRONGBOX_Value[iGiftID] )
								{
									kGameLogicData_LoadSave.m_vS_WD_STRONGBOX_Value[iGiftID] = eHaveStatus.Have;
								}
								kGameLogicData_LoadSave.m_vS_WD_STRONGBOX_HaveNum[iGiftID] = 1;
							}
							break;
						case eGameClientGiftType.Diamond :
							{
								// A diamond gift credits iGiftID itself as the diamond amount.
								Apply_Value_Diamond (iGiftID, eSpecialPayType.None);
							}
							break;
						}
						
						// LEVEL UP!!!!!!!!!!!!!!!!!!!!!!!
						kGameLogicData_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[ uClientID ]++;
						kGameLogicData_LoadSave.m_vS_WD_Client_FriendShipExp_Current[ uClientID ] = 0L;
						
						// Example: level 19 becomes 20 and is clamped back to 19, so a client at
						// the top keeps paying the level-19 gift, with experience reset to 0 each
						// time.
						if( 19 < kGameLogicData_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[ uClientID ] )
						{
							kGameLogicData_LoadSave.m_vS_WD_Client_FriendShipLv_0_19[ uClientID ] = 19;
						}
						
                        // The game is saved after each prize, before the box closes.
                        kGameLogicData.GameSaveFile (false);
					}
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Gem_Craft_Ready :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Gem_Craft_Result :
				{
					// Closing a gem craft result counts toward the ad counter before the box
					// closes.
					Show_ADMOB ();
					
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.Go_Dispensary_First :
				{

					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.AD_REWARD_SUCCESS :
				{		
					SetOff_Current_Y_MessageBox ();
				}
				break;


			case eUIMessageBox_Y.HELP_FL_FARM :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.HELP_FL_LAB :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_1INFO :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_1INFO :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_2WL :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_3M :
				{
					SetOff_Current_Y_MessageBox ();
				}
				break;


			case eUIMessageBox_Y.Delete_SaveFile :
				{
                    // Deletes every local save file and quits; no save is written first.
                    GameCommonStruct.Delete_All_LocalSaveFile();

					SetOff_Current_Y_MessageBox ();

					Application.Quit();
				}
				break;
			}
		}
		
        /// <summary>
        /// Cancel
        /// </summary>
        /// <param name="kButton"></param>
		public void On_Y_MessageBox_Click_CANCEL (GameObject kButton)
		{
			// Cancel closes the box without applying any stored cost or prize.
			SetOff_Current_Y_MessageBox ();
		}
		
		public void On_Y_MessageBox_Click_CLOSE (GameObject kButton)
		{
			// Close maps each box to OK or Cancel: OK, Yes_Or_No, Indie_Game_Developer, Rate_US,
			// Seed_Unknown_StoreBox and Delete_SaveFile act as Cancel, the rest as OK, and GameEnd
			// ignores close so it is left only through OK.
			switch (m_CurrentMessageBox_Y)
			{
			case eUIMessageBox_Y.Help :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.OK :
				{
					On_Y_MessageBox_Click_CANCEL (null);
				}
				break;
			case eUIMessageBox_Y.Yes_Or_No :
				{
					On_Y_MessageBox_Click_CANCEL (null);
				}
				break;
			case eUIMessageBox_Y.GameStart :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.GameEnd :
				{
				}
				break;
			case eUIMessageBox_Y.Event_Rotary_Result :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Rank_Up_Congratulation :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Global_Farm_OutputStatus :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Welcome_Back :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Indie_Game_Developer :
				{
					On_Y_MessageBox_Click_CANCEL (null);
				}
				break;
			case eUIMessageBox_Y.Need_Your_Voice :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Rate_US :
				{
					On_Y_MessageBox_Click_CANCEL (null);
				}
				break;
			case eUIMessageBox_Y.Rotary_Result :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Seed_Unknown_Open :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Seed_Upgrade_Result :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Empty :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Full :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Showcase_Is_Product_Expiration :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Thank_You_For_Share :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Seed_Unknown_StoreBox :
				{
					On_Y_MessageBox_Click_CANCEL (null);
				}
				break;
			case eUIMessageBox_Y.New_Client :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.New_Client_In_Door :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Client_Friendship_Prize :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Gem_Craft_Ready :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Gem_Craft_Result :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.Go_Dispensary_First :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.AD_REWARD_SUCCESS :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;

			case eUIMessageBox_Y.HELP_FL_FARM :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.HELP_FL_LAB :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_1INFO :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_1INFO :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_2WL :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;
			case eUIMessageBox_Y.HELP_LOCAL_2BRANCH_3M :
				{
					On_Y_MessageBox_Click_OK (null);
				}
				break;


			case eUIMessageBox_Y.Delete_SaveFile :
				{
					On_Y_MessageBox_Click_CANCEL (null);
				}
				break;
			}
		}
		
		public void On_Y_MessageBox_Click_CHECKBOX (GameObject kButton)
		{
			SetOff_Current_Y_MessageBox ();
		}
		
		public void On_Y_MessageBox_Click_NEXT (GameObject kButton)
		{
		}

		public void On_Y_MessageBox_Click_STORE (GameObject kButton)
		{
			// The store button closes the current box, then opens the cash store through the
			// status panel.
			SetOff_Current_Y_MessageBox ();
			m_Panel_Status.GetComponent<Panel_Status>().Open_CashStore ();
		}
		
		//
		//
		//
		public void SetOnOff_Z_MessageBox (eUIMessageBox_Z uWindowType, bool bOn)
		{
			// Exit is the only Z box type; as with Y boxes the root and status background follow
			// bOn, and closing resets the type to None and sets touch-off mode.
			switch (uWindowType)
			{
			case eUIMessageBox_Z.Exit :
				{
					m_Z_MessageBox_Exit.SetActive (bOn);
				}
				break;
			}
			
			m_CurrentMessageBox_Z = uWindowType;
			
			m_Z_MessageBox.SetActive (bOn);

            m_Panel_Status.GetComponent<Panel_Status>().SetVisible_Background(bOn);
			
			if( false == bOn )
			{
				m_CurrentMessageBox_Z = eUIMessageBox_Z.None;
				
				
				// 사용자가 터치한채로 계속 머물다가 모든 팝업이 닫혔을 경우 팝업이 다시 나오는걸 확인
				// 이를 방지하기 위한 조치
				SetCheckTouchOffMode ();
			}
		}
		
        /// <summary>
        /// Is Show
        /// </summary>
        /// <returns></returns>
        public bool IsVisible_Z_MessageBox()
		{
			if (eUIMessageBox_Z.None == m_CurrentMessageBox_Z) 
			{
				return false;
			}
			
			return true;
		}
		
		public void On_Z_MessageBox_Click_OK (GameObject kButton)
		{
			// Confirming exit saves and then quits; Escape on an open exit box takes this path
			// too.
			kGameLogicData.GameSaveFile (false);
			
			Application.Quit ();
		}
		
		public void On_Z_MessageBox_Click_CANCEL (GameObject kButton)
		{
			SetOnOff_Z_MessageBox (m_CurrentMessageBox_Z, false);
		}
		
		public void On_Z_MessageBox_Click_CLOSE (GameObject kButton)
		{
			SetOnOff_Z_MessageBox (m_CurrentMessageBox_Z, false);
		}
		
		
        /// <summary>
        /// Touch Off
        /// </summary>
        /// <returns></returns>
        public bool IsCheckNeedTouchOffMode()
		{
			return (b_Touchoff_Mode);
		}
		
		public void SetCheckTouchOffMode()
		{
			// Set whenever the last Y or Z box closes; Update clears it once no finger is on the
			// screen, and IsCheckNeedTouchOffMode reports it.
			b_Touchoff_Mode = true;
		}




		public void OnClick_DeleteSaveFile (GameObject kButton)
		{
            // Same delete-and-quit as the Delete_SaveFile box but with no confirmation box.
            GameCommonStruct.Delete_All_LocalSaveFile();

			Application.Quit ();
		}
		
		public void OnClick_DeleteAllCashInfo (GameObject kButton)
		{
			// Each currency is reduced by its full UI value through the Apply methods, so HUD and
			// sounds run, and the purchase records are then set to 0; hearts stay while unlimited
			// time is active.
			long lValue = 0;
			
			lValue = kGameLogicData_LoadSave.Get_Heart_UIValue ();
			Apply_Value_Heart (-lValue);
			
			lValue = kGameLogicData_LoadSave.Get_Money_UIValue ();
			Apply_Value_Money (-lValue, eSpecialPayType.None);
			
			lValue = kGameLogicData_LoadSave.Get_HIGH_UIValue ();
			Apply_Value_HIGH (-lValue, eSpecialPayType.None);

			lValue = kGameLogicData_LoadSave.Get_Diamond_UIValue ();
			Apply_Value_Diamond (-lValue, eSpecialPayType.None);
			
			kGameLogicData_LoadSave.m_S_BuyDiamond_Bak = 0;
			kGameLogicData_LoadSave.m_S_BuyDiamond1_Value = 0;
			kGameLogicData_LoadSave.m_S_BuyDiamond2_Value = 0;
			kGameLogicData_LoadSave.m_S_BuyDiamond3_Value = 0;
		}
		
		public void OnClick_RechargeAllCashInfo (GameObject kButton)
		{
			// Adds fixed amounts through the Apply methods; the heart gain is capped at the
			// current maximum.
			Apply_Value_Heart (1000);
			
			Apply_Value_Money (500000000, eSpecialPayType.None);
			Apply_Value_HIGH (5000, eSpecialPayType.None);
			Apply_Value_Diamond (1000, eSpecialPayType.None);
			
		}
		
		public void OnClick_StatusLog (GameObject kButton)
		{
			// Builds a text report over regions 255 down to 1 that exist and have started locally;
			// region 0 is not visited.
			kZMB_LogStringBuilder.Length = 0;
			
			for( int i=255; i>0;i-- )
			{
				GameLogicData_LoadSave_Part___Region local = kGameLogicData_LoadSave.m_lstRegions[ i ];
				
				if( null == local ) 
				{
					continue;
				}
				
				if( false == local.IsLocalStart() )
				{
					continue;
				}
				
				// Smallest product ID among the region's local seeds, starting from 9999, so a
				// region with no seeds reports 9999.
				int iTemp2 = 9999;
				GameConstData_Region r = GameConstData.dul.m_Const_lstRegions[ i ];
				for( int j=0;j<r.localSeedNum;j++)
				{
					int iTemp3 = r.localSeedStoreList[ j ];
					
					GameConstData_Product rr = GameConstData.dul.m_Const_lstProducts[ iTemp3 ];
					
					if( iTemp2 > rr.ID )
					{
						iTemp2 = rr.ID;
					}
				}
				
				kZMB_LogStringBuilder.Append( string.Format("RegionID: {0}, Rank Limit: {1} | ", i, iTemp2 ) );
				
				int iWO = local.Get_Department_WO_People_UIValue();
				int iDep = (int)(r.Get_Const_WO_MAX_Person(3u));
				long lPower = local.GameLogic_lRegion_UsedSalaryCost_Per_Day;
				long lNeed = local.GetMyCompnay_NeedProductValue_Per_Day();
				float fShare = local.GetMyCompany_MarketShare();
				float fRepu = (float)(local.GameLogic_lfRegion_LocalSmokingRate);
				
				// Line markers: a filled circle when spent power exceeds ten times the daily need,
				// a star when double the need exceeds power, none in between. Example: need 100
				// with power 1500 gives the circle, 150 the star, 500 no marker.
				if( lPower > lNeed * 10 )
				{
					kZMB_LogStringBuilder.Append( string.Format("● WO: {0:n0}, WO MAX: {1:n0}, WO POWER: {2:n0}, NEED: {3:n0} | MR: {4:F4}, SR: {5:F4}\n",
					                                            iWO, iDep, lPower, lNeed, fShare, fRepu) );
				}
				else if( lNeed * 2 > lPower )
				{
					kZMB_LogStringBuilder.Append( string.Format("★ WO: {0:n0}, WO MAX: {1:n0}, WO POWER: {2:n0}, NEED: {3:n0} | MR: {4:F4}, SR: {5:F4}\n",
					                                            iWO, iDep, lPower, lNeed, fShare, fRepu) );
				}
				else
				{
					kZMB_LogStringBuilder.Append( string.Format("WO: {0:n0}, WO MAX: {1:n0}, WO POWER: {2:n0}, NEED: {3:n0} | MR: {4:F4}, SR: {5:F4}\n",
					                                            iWO, iDep, lPower, lNeed, fShare, fRepu) );
				}
			}
		}
		
		public void OnClick_SELTETIA ()
		{
			GameCommonStruct.Display_SELTETIA_WEB ();
		}

		public void OnClick_RATE ()
		{
			// Marks the rate event as done, so Help_Rate_For_Us stops offering the rate box, then
			// opens the rate link.
			kGameLogicData_LoadSave.m_vS_InternetCommunityEvent[0] = 1;


			GameCommonStruct.Display_AppRateLink ();
		}
		
		public void OnClick_FACEBOOK ()
		{
			Open_SNS_WebPage_Facebook ();
		}

		public void OnClick_TWITTER ()
		{
			Open_SNS_WebPage_Twitter ();
		}

		public void OnClick_KAKAO ()
		{
			Open_SNS_WebPage_KAKAO ();
		}

		private void Open_SNS_WebPage ()
		{
			Application.OpenURL( "http://www.gamestudio.example/weedrush_sns_default.html" );
		}

		private void Open_SNS_WebPage_Facebook ()
		{
			Application.OpenURL( "http://www.gamestudio.example/weedrush_sns_facebook.html" );
		}
		
		private void Open_SNS_WebPage_Twitter ()
		{

            // Chooses the share text by system language; languages without a case use the English
            // text.
            switch (Application.systemLanguage)
            {
            case SystemLanguage.Chinese:
                {
                    if (Scene_Common_Variables.IsNationTaxSale)
                    {
                        Application.OpenURL("https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.gamestudio.example/");
                    }
                    else
                    {
                        Application.OpenURL("https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.gamestudio.example/");
                    }
                }
                break;
            case SystemLanguage.Japanese:
                {
                    Application.OpenURL("https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.gamestudio.example/");
                }
                break;
            case SystemLanguage.Korean:
                {
                    Application.OpenURL("https://twitter.com/intent/tweet?text='Weed Green Rush (우리도 합법화 할 수 있습니다!)' http://www.gamestudio.example/");
                }
                break;
            case SystemLanguage.Spanish:
                {
                    Application.OpenURL("https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.gamestudio.example/");
                }
                break;
            case SystemLanguage.English:
            default:
                {
                    Application.OpenURL("https://twitter.com/intent/tweet?text='Weed Green Rush' (Freedom Weed! Yes! We Cannabis) http://www.gamestudio.example/");
                }
                break;
            }
		}
		
		private void Open_SNS_WebPage_KAKAO ()
		{
			Application.OpenURL( "http://www.gamestudio.example/weedrush_sns_kakao_korean.html" );
		}

        /// <summary>
        /// 버튼을 누를 2초 동안 아무것도 못누르게 (부하 때문에)
        /// </summary>
		public void Set_AutoBlockTime_Panel ()
		{
			// Only switches the panel on; Is_AutoBlockTime_Panel reports whether it is still
			// active.
			m_Auto_Block_Time_Panel.SetActive (true);
		}

        /// <summary>
        /// Auto Block Time Panel
        /// </summary>
        public bool Is_AutoBlockTime_Panel()
        {
            return m_Auto_Block_Time_Panel.active;
        }

        /// <summary>
        /// 현재 Window 속성에 따른 Window, Background Camera를 보여줌 (On / Off)
        /// 
        /// 모든 Window는 난리 났을 때, Off Mode로 변경해야 한다.
        /// </summary>
        public bool Check_WindowCameraOffMode()
        {
            // Any running event, X window, Y box or Z box turns window cameras off; a full window
            // on its own does not.
            if (true == IsEventStatus())
            {
                return true;
            }

            if (true == IsVisible_X_Window())
            {
                return true;
            }

            if (true == IsVisible_Y_MessageBox())
            {
                return true;
            }

            if (true == IsVisible_Z_MessageBox())
            {
                return true;
            }

            return false;
        }
        public bool IsHeartTimeStopMode()
        {
            // Hearts pause under the same conditions as time, except that the only X window
            // counting here is the cash store.
            if (true == IsEventStatus())
            {
                return true;
            }

            if (true == IsVisible_X_Window() && true == (eUIWindowType_X.CashStore == m_CurrentWindowType_X))
            {
                return true;
            }

            if (true == IsVisible_Y_MessageBox())
            {
                return true;
            }

            if (true == IsVisible_Z_MessageBox())
            {
                return true;
            }

            return false;
        }
        public bool IsTimeStopMode()
        {
            // Same four conditions as Check_WindowCameraOffMode; rank-up boxes, monthly reports
            // and the support and rate prompts check this before showing.
            if (true == IsEventStatus())
            {
                return true;
            }

            if (true == IsVisible_X_Window())
            {
                return true;
            }

            if (true == IsVisible_Y_MessageBox())
            {
                return true;
            }

            if (true == IsVisible_Z_MessageBox())
            {
                return true;
            }

            return false;
        }

		public void Check_Farm_Insufficient ()
		{
			kPanel_MainControl.Check_Farm_Production_Insufficient_Leaf();
		}











    	/// <summary>
    	/// Application Lifecycle
    	/// pause pause resume resume quit => iOS Device
    	/// pause resume pause resume quit => iOS Simulator, Android
    	/// pause => State will Save
    	/// resume => State will Load
    	/// </summary>


		private void SetLastPlayTime_For_WelcomeBack ()
		{
			// Before Event_OnGameLoaded the data reference is null and nothing is recorded.
			if( null == kGameLogicData_LoadSave )
			{
				return;
			}
			
			// 마지막 플레이 시간을 조정
			kGameLogicData_LoadSave.Set_LastPlayTime_For_WelcomBack ();
            
            // Outside the Windows editor the game is saved after the time is recorded, unless a
            // zoltar event is running; in the editor only the time is set.
            if (RuntimePlatform.WindowsEditor == Application.platform)
            {
            }
            else
            {
                // 저장 중이던 시간이라면 건너 뛰도록
                if ( true == IsEventStatus_Zoltar() )
                {
                }
                else
                {
                    kGameLogicData.GameSaveFile (false);
                }
            }
		}
		
		private void WelcomeBack ()
		{
			if( null == kGameLogicData_LoadSave )
			{
				return;
			}
			
			// Seconds since the recorded last play time; a negative difference returns with no
			// rewards.
			int iDiff = kGameLogicData_LoadSave.Get_Diff_Seconds_For_WelcomeBack ();
			
			
			if( 0 > iDiff )
			{
				return;
			}
			
			// World points spawn first from the same difference, then hearts are granted.
			Spawn_WorldPoint (iDiff);
			if( 1800 < iDiff ) 
			{
				// 30분 이상 경과했다면 MAX 하트 증가
				Apply_Value_Heart (kGameLogicData_LoadSave.m_Current_MAX_HEART_VALUE);
			}
			else
			{
				// 30분 이내라면 5분당 하트 증가
				int iTemp2 = (int)(iDiff/(60*5));
				// Example: 900 seconds give 900 / 300 = 3 steps, so three times the generation
				// value is added; under 300 seconds adds nothing, and Apply_Value_Heart caps any
				// gain at the maximum.
				if( 0 < iTemp2 )
				{
					Apply_Value_Heart (kGameLogicData_LoadSave.m_Current_Heart_Generation_Value * iTemp2);
				}
			}
			
			
			
			// After more than three minutes away any full window is closed, and the welcome-back
			// box opens when no Y box, Z box or event is active.
			if( iDiff > ( 3 * 60) ) 
			{

				// 강제로 창을 닫아준다.
				if( true == IsVisible_Window () )
				{
					SetOff_Current_Window ();
				}
				
				if( false == IsVisible_Y_MessageBox () && false == IsVisible_Z_MessageBox () && false == IsEventStatus () ) 
				{
					//
					// WELCOME BACK!!!! POPUP
					//
					SetOnOff_Y_MessageBox (eUIMessageBox_Y.Welcome_Back, eUIMessageBox_Y_TypeValue.None, true, 
					                      eGameCostType.None, eGamePrizeType.None, 0L, 0L);
				}
			}
		}

		/// <summary>
		/// Places points of one kind on up to iPerSec regions drawn at random, until 10 of that kind
		/// are on the map. A region that already holds a point keeps it; the attempt still uses up a
		/// slot.
		/// </summary>
		void Spawn_WorldPoint_Radar (int iPerSec, int iEventCnt, eGameLocalEventType eType, System.Func<int, long> GetBaseValue)
		{
			// iEventCnt starts at the number of points of this kind already on the map, and each
			// attempt advances it until 10. Example: with 8 placed and iPerSec 5, attempts run at
			// counts 8 and 9 and stop at 10.
			for (int i=0; i<iPerSec; i++, iEventCnt++) 
			{
				if( 10 <= iEventCnt )
				{
					break;
				}
				
				// Unity's integer Random.Range excludes 113, so an index from 0 to 112 picks a
				// region ID out of GameCommonStruct.RegionIndex.
				int uRegionID = GameCommonStruct.RegionIndex[ Random.Range (0, 113) ];
				
				long lValue = GetBaseValue (uRegionID);
				double fRandomScale = GameCommonStruct.Get_WelcomeBack_Random ();
				lValue *= (long)(lValue * fRandomScale);
				lValue = lValue / 20;
				
				// The value passes through Get_SimpleValue, and a result of 0 becomes 1.
				lValue = GameCommonStruct.Get_SimpleValue (lValue);
				if (0 == lValue) 
				{
					lValue = 1;
				}
				
				// A region already holding any point is skipped without a retry.
				if (0 != kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent) 
				{
					continue;
				}
				
				kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent = (int)eType;
				kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent_Value = lValue;
			}
		}

        /// <summary>
        /// WolrdMap에 Spot Event 시급
        /// </summary>
		public void Spawn_WorldPoint(int iTimeDiff)
		{
			// Nothing spawns before the first accumulated sale or while the tutorial is running.
			if (0 == kGameLogicData_LoadSave.m_S_WD_SELL_WEED_Cnt_Acc)
			{
				// 튜토리얼이 끝나지 않으면 Spawn 하지 않도록
				return;
			}
			
			if (true == kGameLogicData_LoadSave.IsTutorialStatus())
			{
				// 튜토리얼이 끝나지 않으면 Spawn 하지 않도록
				return;
			}
			
			bool bIsWorldMapUpdated = false;
			
			// The time is capped at three hours, 10800 seconds.
			m_Spawn_WorldPoint_Sec = iTimeDiff;
			if( 3*60*60 <= m_Spawn_WorldPoint_Sec )			// 3시간 최대
			{
				m_Spawn_WorldPoint_Sec = 3*60*60;
			}
			
			int iRank = (int)kGameLogicData_LoadSave.m_S_Rank;
			
			//
			// General
			//
			double fTemp = 0.0f;
			// Example: above 24 seconds the base is half the time plus one, so 100 seconds give
			// 51; 24 seconds or less are used as they are.
			if (24 < m_Spawn_WorldPoint_Sec)
			{
				fTemp = (double)m_Spawn_WorldPoint_Sec * 0.5 + 1;
			}
			else
			{
				fTemp = (double)m_Spawn_WorldPoint_Sec;
			}
			
			double kCalculate_GlobalUpdate01 = (double)kCalculate_Total_0.Calculate_GlobalUpdate01;
			kCalculate_GlobalUpdate01 *= 20.0;
			
			// The base is scaled by 1 + 20 × Calculate_GlobalUpdate01; with 0.05 that is ×2, so 51
			// becomes 102.
			fTemp = fTemp + (fTemp * kCalculate_GlobalUpdate01);
			
			GameConstData_Rank kData = GameConstData.dul.m_Const_lstRank[iRank-1];
			
			// Each rate is the base times a field of the rank's constant entry, looked up at rank
			// - 1; the money, HIGH, diamond and casino counts below come from these four in that
			// order.
			double fRate = fTemp * kData.Reward_Value_Diamond;
			double fProb = fTemp * kData.Reward_Value_ExP;
			double fRate10 = fTemp * kData.Reward_Value_Weight_Up;
			double fProb10 = fTemp * kData.Reward_Advance_Cash;
			
			//
			//
			// EXP
			//
			//
			int plPerSec = (int)(fRate / 100);
			// Each rate splits into whole hundreds, the guaranteed count, and a remainder under
			// 100 used as a percent chance of one more. Example: 306 gives 3 points and a 6
			// percent chance of a fourth.
			int pmPerSec = (int)(fProb / 100);
			
			int mhPerSec = (int)(fRate10 / 100);
			int mmPerSec = (int)(fProb10 / 100);
			
			
			fRate -= (plPerSec * 100);
			fProb -= (pmPerSec * 100);
			
			fRate10 -= (mhPerSec * 100);
			fProb10 -= (mmPerSec * 100);
			
			
			
			// 랜덤이 필요한 부분이다.
			float fRandom = 0;
			
			// Each remainder is compared to a uniform draw from 0 to 100, adding one point when
			// the draw is below it.
			fRandom = Random.Range(0.0f, 100.0f);
			if (fRandom < fRate) 
			{
				plPerSec++;
			}
			
			
			fRandom = Random.Range(0.0f, 100.0f);
			if (fRandom < fProb) 
			{
				pmPerSec++;
			}
			
			
			fRandom = Random.Range(0.0f, 100.0f);
			if (fRandom < fRate10) 
			{
				mhPerSec++;
			}
			
			
			fRandom = Random.Range(0.0f, 100.0f);
			if (fRandom < fProb10) 
			{
				mmPerSec++;
			}
			
			// The map is marked for a redraw when any count is nonzero, decided before the caps
			// below.
			if (0 != plPerSec || 0 != pmPerSec || 0 != mhPerSec || 0 != mmPerSec) 
			{
				bIsWorldMapUpdated = true;
			}
			
			
			//
			// 보정
			//
			if( 5 < plPerSec ) 
			{
				// Money and HIGH counts are capped at 5 and diamonds at 10; the casino count has
				// no cap here.
				plPerSec = 5;
			}
			if( 5 < pmPerSec ) 
			{
				pmPerSec = 5;
			}
			if( 10 < mhPerSec ) 
			{
				mhPerSec = 10;
			}
			
			
			
			//
			//
			// Local Point
			//
			//
			
			int iLocalMoneyEventCnt = 0;
			int iLocalHIGHEventCnt = 0;
			int iLocalDiamondEventCnt = 0;
			int i;
			// The points already on the map count toward the limit of 10 of their kind.
			for( i=0; i<kGameLogicData_LoadSave.m_lstRegions.Count; i++ ) 
			{
				switch( (eGameLocalEventType)kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalEvent  )
				{
				case eGameLocalEventType.Money:
					iLocalMoneyEventCnt++;
					break;		
				case eGameLocalEventType.HIGH:
					iLocalHIGHEventCnt++;
					break;		
				case eGameLocalEventType.Diamond:
					iLocalDiamondEventCnt++;
					break;
				}
			}
			
			//
			// Radar - Money (per 1000 of the region's GDP), Radar - HIGH
			//
			Spawn_WorldPoint_Radar (plPerSec, iLocalMoneyEventCnt, eGameLocalEventType.Money,
				uRegionID => GameCommonStruct.Get_WelcomeBack_Value_Money_GDP1000 (iRank) * GameCommonStruct.Get_WelcomeBack_GDP_Level ((uint)kConstData.m_Const_lstRegions[uRegionID].isSolarLightAddition));
			// Money points above take a rank-based per-GDP amount scaled by a level read from the
			// region's constant data; HIGH points here depend only on the rank.
			Spawn_WorldPoint_Radar (pmPerSec, iLocalHIGHEventCnt, eGameLocalEventType.HIGH,
				uRegionID => GameCommonStruct.Get_WelcomeBack_Value_HIGH (iRank));
			
			//
			// Radar - DIA
			//
			for (i=0; i<mhPerSec; i++, iLocalDiamondEventCnt++) 
			{
				// Diamond points keep the same limit of 10, but a value above 1 is cut to 1 and 0
				// becomes 1, and only a region already holding a diamond is skipped, so a diamond
				// can replace a money or HIGH point.
				if( 10 <= iLocalDiamondEventCnt )
				{
					break;
				}
				
				int uRegionID = GameCommonStruct.RegionIndex[ Random.Range (0, 113) ];
				
				long lLocalHIGH = GameCommonStruct.Get_WelcomeBack_Value_Diamond (iRank);
				double fRandomScale = GameCommonStruct.Get_WelcomeBack_Random ();
				lLocalHIGH *= (long)(lLocalHIGH * fRandomScale);
				lLocalHIGH = lLocalHIGH / 20;
				
				lLocalHIGH = GameCommonStruct.Get_SimpleValue (lLocalHIGH);
				if (0 == lLocalHIGH) 
				{
					lLocalHIGH = 1;
				}
				
				// 보정
				if (1 < lLocalHIGH) 
				{
					lLocalHIGH = 1;
				}
				
				bool bExitCondition = false;
				
				if ((eGameLocalEventType)kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent == eGameLocalEventType.Diamond) 
				{
					bExitCondition = true;
				}
				
				if (true == bExitCondition) 
				{
					continue;
				}
				
				kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent = (int)eGameLocalEventType.Diamond;
				kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent_Value = lLocalHIGH;
			}
			
			
			//
			// Casino
			//
			// Each casino opens in the region its type names; a region already holding one keeps it.
			int[] vCasinoRegion = { (int)eRegion.Hawaii, (int)eRegion.USA, (int)eRegion.China, (int)eRegion.Japan, (int)eRegion.Brazil, (int)eRegion.B_South_Africa, (int)eRegion.Australia };
			for (i=0; i<mmPerSec; i++) 
			{
				// Unity's integer Random.Range excludes the upper bound, hence the + 1 so
				// Casino_Australia can be drawn; the offset from Casino_Hawaii indexes
				// vCasinoRegion, which needs the seven casino types to be consecutive in this
				// order.
				int iGameType = Random.Range ((int)eGameLocalGameType.Casino_Hawaii, (int)eGameLocalGameType.Casino_Australia + 1);
				int uRegionID = vCasinoRegion[ iGameType - (int)eGameLocalGameType.Casino_Hawaii ];
				
				// A region whose game slot is taken is skipped; each new casino raises the rotary
				// counter and plays the dispatch sound.
				if (0 != kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalGameType) 
				{
					continue;
				}
				
				kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalGameType = iGameType;
				kGameLogicData_LoadSave.m_S_Event_Rotary_AccValue++;
				Spawn_SoundEffect( eGameSoundEffectType.Event_Dispatch_Rotary );
			}
			
			
			//
			// Update Spot
			//
			if( true == bIsWorldMapUpdated )
			{
				//
				UpdateWorldMap_RegionPoint();
				
				// The redraw covers region points, then game points, then spot positions, and runs
				// only when a count was nonzero.
				UpdateWorldMap_GamePoint();
				
				kSpotManager.Update_SpotPostion( true );
				
			}
		}

		public void Help_Indie_Game_Developer ()
		{
			// Skipped while a window, Y box or event is up, or when there is no internet
			// connection.
			if( true == IsVisible_Window() || true == IsVisible_Y_MessageBox() || true == IsEventStatus() )
			{
				return;
			}
			
			if( false == GameCommonStruct.IsEnable_InternetConnection() )
			{
				return;
			}
			
			bool bGoAdv = false;
			
			//
			// 인디 게임 개발자        
			//
			if( false == kGameLogicData_LoadSave.IsPurchaseDiamond () && 3 <= kGameLogicData_LoadSave.m_S_Rank ) 
			{
				// Example: a draw of 15.0 is under 20.0, so the support box opens if time is not
				// stopped; when it does not open and diamonds are under 100, a 33.3 percent draw
				// shows the diamond shortage tip.
				float fRandom = Random.Range(0.0f, 100.0f);
				// 확률 조정 2013 08 28 (한국어 버전)
				if( 20.0f > fRandom && false == IsTimeStopMode() )
				{
					SetOnOff_Y_MessageBox (eUIMessageBox_Y.Indie_Game_Developer, eUIMessageBox_Y_TypeValue.None, true, 
					                       eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
					bGoAdv = true;
				}
			}
			
			
			//
			// Insufficient_Diamond
			//
			if( false == bGoAdv && 100L > kGameLogicData_LoadSave.Get_Diamond_UIValue())
			{
				float fRandom = Random.Range(0.0f, 100.0f);
				if( 33.3f > fRandom )
				{
					Apply_Insufficient_Cost (eGameCostType.Diamond);
				}
			}
		}
		
		
		public void Help_Rate_For_Us ()
		{
			if( true == IsVisible_Window() || true == IsVisible_Y_MessageBox() || true == IsEventStatus() )
			{
				return;
			}
			
			if( false == GameCommonStruct.IsEnable_InternetConnection() )
			{
				return;
			}
			
			// Rank 3부터 하도록 변경.
			if( 0 == kGameLogicData_LoadSave.m_vS_InternetCommunityEvent[0] && 3 <= kGameLogicData_LoadSave.m_S_Rank )
			{
				// Offered from rank 3 until OnClick_RATE sets the flag at index 0, with a 30
				// percent chance per call when time is not stopped.
				float fRandom = Random.Range(0.0f, 100.0f);
				// 확률 조정 2013 08 28 (한국어 버전)
				if( 30.0f > fRandom && false == IsTimeStopMode())
				{
					SetOnOff_Y_MessageBox (eUIMessageBox_Y.Rate_US, eUIMessageBox_Y_TypeValue.None, true, 
					                       eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
				}
			}
		}
		
		
		public void OnPress_RegionPoint (int uRegionID)
		{
			// Negative region IDs are ignored.
			if( -1 >= uRegionID )
			{
				return;
			}
			
			long lEarning = kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent_Value;
			switch( (eGameLocalEventType)kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent  )
			{
			case eGameLocalEventType.Money:

                // The high money sound plays when this pickup is larger than the previous money
                // pickup, whose value is kept in l_Log_Diff_From_RegionPoint_StarteTime. Example:
                // previous 400 and now 600 plays high; a following 300 plays low.
                if (lEarning > l_Log_Diff_From_RegionPoint_StarteTime)
                {
                    Spawn_SoundEffect(eGameSoundEffectType.World_Get_Money_High);
                }
                else
                {
                    Spawn_SoundEffect(eGameSoundEffectType.World_Get_Money_Low);
                }
                l_Log_Diff_From_RegionPoint_StarteTime = lEarning;
				
				Apply_Value_Money (lEarning, eSpecialPayType.None);
				break;
			case eGameLocalEventType.HIGH:
				Spawn_SoundEffect( eGameSoundEffectType.World_Get_HIGH );
				Apply_Value_HIGH (lEarning, eSpecialPayType.None);
				break;
			case eGameLocalEventType.Diamond:
				Spawn_SoundEffect( eGameSoundEffectType.World_Get_Diamond );
				Apply_Value_Diamond (lEarning, eSpecialPayType.None);
				break;
			}
			
			// The point is cleared and its spot hidden whatever its type; for a region with no
			// point nothing is credited.
			kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent = 0;
			kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalEvent_Value = 0;
			
			kSpotManager.Hide_RegionPoint (uRegionID);
		}
		
		
		public void OnPress_EventPoint (int uRegionID)
		{
			if( -1 >= uRegionID )
			{
				return;
			}
			
            // Any casino type starts a rotary at the player's rank; the game slot is then cleared
            // and its spot hidden whatever the type.
            switch ((eGameLocalGameType)kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalGameType)
            {
            case eGameLocalGameType.Casino_Hawaii:
            case eGameLocalGameType.Casino_USA:
            case eGameLocalGameType.Casino_China:
            case eGameLocalGameType.Casino_Japan:
            case eGameLocalGameType.Casino_Brazil:
            case eGameLocalGameType.Casino_B_South_Africa:
            case eGameLocalGameType.Casino_Australia:
                {
                    Event_Spawn_Rotary((eGameLocalGameType)kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalGameType, kGameLogicData_LoadSave.m_S_Rank);
                }
                break;
            }
			
			kGameLogicData_LoadSave.m_lstRegions[uRegionID].m_S_WD_WorldMap_LocalGameType = 0;
			
			kSpotManager.Hide_GamePoint (uRegionID);

		}







		public void Open_Panel_Task ()
		{
			// Opening the task panel shows flags on every used region of the 256, started or not;
			// Close_Panel_Task returns to the started-only view.
			for(int i=0; i<256;i++)
			{
				if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
				{
					continue;
				}
				
				kSpotManager.SetVisible_RegionFlag(i, true);
			}
		}
		
		public void Close_Panel_Task ()
		{
			UpdateWorldMap_Flag ();
		}
		
		private void UpdateWorldMap_Flag ()
		{
			for(int i=0; i<256;i++)
			{
				if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
				{
					continue;
				}
				
				// Flags show only for used regions that have started locally.
				kSpotManager.SetVisible_RegionFlag(i, kGameLogicData_LoadSave.m_lstRegions[i].IsLocalStart());
			}
		}
		
		public void UpdateWorldMap_Flag (int i)
		{
			if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
			{
				return;
			}
			
			kSpotManager.SetVisible_RegionFlag(i, kGameLogicData_LoadSave.m_lstRegions[i].IsLocalStart());
		}
		
		
		private void UpdateWorldMap_RegionPoint ()
		{
			for(int i=0; i<256;i++)
			{
				if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
				{
					continue;
				}
				
				// Each used region's spot gets its current event type and value, including type 0
				// for regions without a point.
				kSpotManager.SetVisible_RegionPoint (i, (eGameLocalEventType)kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalEvent, 
				                                     kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalEvent_Value);
			}
		}

		// WorldMap에 있는 Spot 갱신
		private void UpdateWorldMap_RegionPoint (int i)
		{
			if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
			{
				return;
			}
			
			kSpotManager.SetVisible_RegionPoint (i, (eGameLocalEventType)kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalEvent, 
			                                     kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalEvent_Value);
		}
		
		private void UpdateWorldMap_GamePoint ()
		{
			for(int i=0; i<256;i++)
			{
				if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
				{
					continue;
				}
				
				kSpotManager.SetVisible_GamePoint (i, (eGameLocalGameType)kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalGameType);
			}
		}
		
		private void UpdateWorldMap_GamePoint (int i)
		{
			if( false == kGameLogicData_LoadSave.m_lstRegions[i].IsUseRegion() )
			{
				return;
			}
			
			kSpotManager.SetVisible_GamePoint (i, (eGameLocalGameType)kGameLogicData_LoadSave.m_lstRegions[i].m_S_WD_WorldMap_LocalGameType);
		}
		
		public void HelpTip_Update (eMyHelpTip uType, bool bForce = false)
		{
			kMyHelpTipManager.HelpTip_Update (uType, bForce);
		}
		
		public void HelpTip_SetVisible_Force (eMyHelpTip uType, bool bEnable)
		{
			kMyHelpTipManager.HelpTip_SetVisible_Force (uType, bEnable);
		}

		public void Spawn_Custom_Effect (eCustomEffectType uEffectType)
		{
			// Fetched lazily; unlike Set_Custom_UseEffectSystem, this path does not check for a
			// missing object or component.
			if( null == kCustomEffectSystem )
			{
				kCustomEffectSystem = m_CustomEffectSystem.GetComponent<CustomEffectSystem> ();
			}
			
			kCustomEffectSystem.Set_Effect( uEffectType );
		}

		public void Set_Custom_UseEffectSystem (bool bOn)
		{
			// Returns silently when the effect object or its component is missing.
			if( null == m_CustomEffectSystem )
			{
				return;
			}

			if( null == m_CustomEffectSystem.GetComponent<CustomEffectSystem>() )
			{
				return;
			}

			if( null == kCustomEffectSystem )
			{
				kCustomEffectSystem = m_CustomEffectSystem.GetComponent<CustomEffectSystem> ();
			}
			
			kCustomEffectSystem.Set_UseEffectSystem( bOn );
		}


		public void Spawn_ZFade ()
		{
			if( null == kZFade )
			{
				kZFade = m_ZFade.GetComponent<ZFade> ();
			}

			kZFade.Spawn_ZFade ();
		}

		public void SetScore_Leaderboard()
		{
            // Submits the accumulated HIGH total as the score.
            this.gameObject.GetComponent<My_Leaderboard_Android>().Do_SubmitScore(kGameLogicData_LoadSave.m_S_WD_HIGH_Acc);
		}
		
		public void Show_Leaderboard()
		{
		    // Connects first, then submits the score.
		    this.gameObject.GetComponent<My_Leaderboard_Android>().Do_Connect( true );

			SetScore_Leaderboard ();
		}












		private void OnApplicationPause (bool bOP)
		{
            // Pausing records the play time for welcome back, once game data is set, and pauses
            // music; resuming blocks input, grants offline rewards through WelcomeBack and resumes
            // music.
            if( true == bOP )
			{
				
				if( null != kGameLogicData )
				{
					SetLastPlayTime_For_WelcomeBack ();
				}
				
				m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().Pause_BGM ();
			}
			else 
			{
                Set_AutoBlockTime_Panel();
                
				WelcomeBack ();
				
				m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager> ().Resume_BGM ();
			}

		}

		private void OnApplicationFocus (bool bFocus)
		{
			if( true == bFocus ) 
			{
				// On regaining focus with no event running, the pending event-return flag is
				// cleared, and if no full window is open the panels and windows are reset to their
				// default layout.
				if( false == IsEventStatus() )
				{
					b_Event_Check_From_EventWorld = false;
					if( false == IsVisible_Window () )
					{
						Reset_Panel_Window_OnOff ();
					}												
				}				
			}
		}

		private void OnApplicationQuit ()
		{
		}

		private void OnEnable ()
		{
		}

		private void OnDisable ()
		{
		}







		
		// Use this for initialization
		void Awake ()
		{
			// Makes sure the UI root and UI camera are active and the event world manager is set
			// before any Start or game-init call runs.
			m_UI_Root.SetActive (true);

			if( null == c_EventWorldManager )
			{
				c_EventWorldManager = m_EventWorld.GetComponent<EventWorldManager>();
			}
			
			m_UI_Camera.SetActive (true);
		}
		
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
			// The fade timer advances every frame before input is handled.
			Update_Window_Fade_ElapsedTime_For_Check ();

			bool bExitCondition = false;

			// Escape is read only on Android and in the Windows editor.
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
				{ 
					if (true == Input.GetKeyDown (KeyCode.Escape))
					{
						bExitCondition = true;
					}
				}

				break;

			case RuntimePlatform.WindowsEditor:
				{
					if (true == Input.GetKeyDown (KeyCode.Escape))
					{
						bExitCondition = true;
					}
				}
				
				break;
			}

			if (true == bExitCondition)
			{
				// Escape acts on the topmost layer first: an exit box confirms exit, a Y box gets
				// its close action, an X window closes unless it is the cash store or room
				// inventory, an event or pending event return swallows it, a full window closes,
				// and otherwise the exit box opens.
				if (true == IsVisible_Z_MessageBox ()) 
				{
					On_Z_MessageBox_Click_OK( null );
					return;
				}
				else if (true == IsVisible_Y_MessageBox ())
				{
					On_Y_MessageBox_Click_CLOSE( null );
					return;
				}
				else if( true == IsVisible_X_Window() )
				{
					if (eUIWindowType_X.CashStore == m_CurrentWindowType_X || 
					    eUIWindowType_X.Room_Inventory == m_CurrentWindowType_X  || 
					    true == m_X_Window_Room_Inventory.active ) 
					{
						return;
					}
					SetOff_Current_X_Window ();
					return;
				}
				else if (true == IsEventStatus ()) 
				{
					return;
				}
				else if( true == b_Event_Check_From_EventWorld )
				{
					return;
				}
				else if (true == IsVisible_Window ()) 
				{
					SetOff_Current_Window ();
					return;
				}
				else 
				{
					//
					// EXIT GAME!!!!!
					//
					SetOnOff_Z_MessageBox (eUIMessageBox_Z.Exit, true);
				}
			}

			if( true == m_Window_Fade_Screen.active )
			{
				// The fade screen is turned off once its widget alpha is exactly 0.
				if( 0.0f == m_Window_Fade_Screen.GetComponent<UIWidget>().color.a )
				{
					m_Window_Fade_Screen.SetActive (false);
				}
			}

			if( true == b_Touchoff_Mode )
			{
				// Touch-off mode ends on the first frame with no touches.
				if( 0 == Input.touchCount )
				{
					b_Touchoff_Mode = false;
				}
			}
		}
	}
}
