/*
 * Runs a room screen with two halves, a lobby and a cultivation area. It passes lifecycle, camera,
 * atlas, refresh and prop-selection calls on to the Window_Room_Lobby and Window_Room_Cultivation
 * components on the same GameObject, and to inventory components on a separate object. Component
 * references are fetched lazily in OnGameInit, Tab_Disable and Check_New, so OnEnable, Update,
 * Tab_Enable and the room-switching methods depend on one of those having run first. Update closes
 * the topmost layer when Escape is pressed and alternates a timed tick between the two halves. A
 * flag set by UI-area presses and cleared in LateUpdate lets other code ask whether the current
 * touch began on the UI.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
public class Window_Room : MonoBehaviour
{
	public GameObject m_GAMELOGIC;
	public GameObject m_UI_Event_Handler;

	/// <summary>
	/// Cached from m_GAMELOGIC; holds the current room position read and written by Update and the
	/// Set_Room_* methods.
	/// </summary>
	private GameLogicData_LoadSave	pGameLogicData_LoadSave;
	private GameOnOffManager		pGameOnOffManager;

	private Window_Room_Lobby			pWindow_Room_Lobby;
	private Window_Room_Cultivation		pWindow_Room_Cultivation;

	public GameObject m_Lobby_Content;
	public GameObject m_Cultivation_Content;

	public	GameObject		m_X_Window_Room_Inventory;
	/// <summary>
	/// Both inventory references are cached from m_X_Window_Room_Inventory rather than from this
	/// object.
	/// </summary>
	private	X_Window_Room_Inventory							pX_Window_Room_Inventory  = null;
	private	X_Window_Room_Inventory_Common_Seed_Info			pX_Window_Room_Inventory_Common_Seed_Info  = null;

	public GameObject m_Content1_Lobby;
	public GameObject m_Content2_Cultivation;

	public	GameObject		m_Camera_Room_Special_Float_Button;

	public	GameObject		m_Panel_Room_New_Icon;

	public UIAtlas			m_Atlas_BG;
	public UIAtlas			m_Atlas_Crop;


	/// <summary>
	/// Set by OnPress_UIArea and OnClick_UIArea, then cleared in LateUpdate once no touches remain.
	/// </summary>
	bool			pClickedUIAreaBoolean = false;

	public GameObject m_Lobby_BG;
	public GameObject m_Lobby_Camera;
	public GameObject m_Cultivation_BG;
	public GameObject m_Cultivation_Camera;

	public GameObject m_FadeScreen;

	/// <summary>
	/// Refreshes only the halves whose content object is active, so a hidden half keeps its old
	/// state until it is shown.
	/// </summary>
	public	void Force_RefreshUI_FocusTab_For_CashStore()
	{
		if ( m_Lobby_Content.activeSelf ) {			
			pWindow_Room_Lobby.Refresh_For_CashStore();
		}
		
		if ( m_Cultivation_Content.activeSelf ) {
			pWindow_Room_Cultivation.Refresh_For_CashStore();
		}
	}
	/// <summary>
	/// Hides both item cameras and the floating-button camera while a fade runs; OnFinish_Fade
	/// undoes this.
	/// </summary>
	public	void OnStart_Fade( int type )
	{
		pWindow_Room_Lobby.SetOnOff_ItemCamera( false );		
		pWindow_Room_Cultivation.SetOnOff_ItemCamera( false );	


		m_Camera_Room_Special_Float_Button.SetActive(false);		
		m_Camera_Room_Special_Float_Button.GetComponent<Camera>().enabled = false;
	}
	public	void OnFinish_Fade()
	{
		pWindow_Room_Lobby.SetOnOff_ItemCamera( true );		
		pWindow_Room_Cultivation.SetOnOff_ItemCamera( true );	

		// Containers are repositioned after the item cameras are switched back on.
		pWindow_Room_Lobby.Container_Reposition();
		pWindow_Room_Cultivation.Container_Reposition();


		m_Camera_Room_Special_Float_Button.SetActive(true);		
		m_Camera_Room_Special_Float_Button.GetComponent<Camera>().enabled = true;
	}
	public	void SetOnOff_Internal_Camera( bool state )
	{
		pWindow_Room_Lobby.SetOnOff_ItemCamera( state );	
		pWindow_Room_Cultivation.SetOnOff_ItemCamera( state );	

		m_Camera_Room_Special_Float_Button.SetActive(state);	
		m_Camera_Room_Special_Float_Button.GetComponent<Camera>().enabled = state;
	}



	/// <summary>
	/// Both halves are always checked, because each Check_New call is a separate statement; the
	/// icon shows if either half reports something new.
	/// </summary>
	public	void Check_New()
	{				
		if ( null == pWindow_Room_Lobby ) {
			pWindow_Room_Lobby = this.GetComponent<Window_Room_Lobby>();
		}
		if ( null == pWindow_Room_Cultivation ) {
			pWindow_Room_Cultivation = this.GetComponent<Window_Room_Cultivation>();	
		}
			
			
		if ( null == pX_Window_Room_Inventory ) {
			pX_Window_Room_Inventory = m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory>();
		}

		if ( null == pX_Window_Room_Inventory_Common_Seed_Info ) {
			pX_Window_Room_Inventory_Common_Seed_Info = m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory_Common_Seed_Info>();
		}

			
		bool new_lobby = false;
		if ( pWindow_Room_Lobby.Check_New() ) {
			new_lobby = true;
		}
		
		
		bool new_cultivation = false;
		if ( pWindow_Room_Cultivation.Check_New() ) {
			new_cultivation = true;
		}			
		



		m_Panel_Room_New_Icon.SetActive( new_lobby | new_cultivation );
	}



	

	private void OnDisable()
	{

	}
	/// <summary>
	/// Returns early until the game data reports ready, so the lock checks below never see unloaded
	/// data.
	/// </summary>
	private void OnEnable()
	{
		if ( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) {
			return;
		}



		pWindow_Room_Lobby.Check_Lock();

		pWindow_Room_Cultivation.Check_Lock();



		// When the manager reports a return from the event world that needs checking, the
		// inventory's End_Zoltar is called.
		if ( pGameOnOffManager.Check_EventWorld_From_Return_NeedCheck() ) {
			pX_Window_Room_Inventory.End_Zoltar();	
		}	
	}


	/// <summary>
	/// Loading is keyed on the background atlas alone: when m_Atlas_BG is already set, the whole
	/// block, including handing atlases to the halves, is skipped.
	/// </summary>
	public	void Tab_Enable()
	{
		if ( null == m_Atlas_BG ) {

			if ( null == m_Atlas_BG ) {
				m_Atlas_BG    = Resources.Load( "Atlas/UI_InGame_Room_BG_NoAlpha" , typeof(UIAtlas) ) as UIAtlas;
			}
			if ( null == m_Atlas_Crop ) {
				m_Atlas_Crop = Resources.Load( "Atlas/UI_InGame_Room_Crop" , typeof(UIAtlas) ) as UIAtlas;
			}
			// If either load fails, no half receives an atlas, but a successfully loaded one stays
			// in its field.
			if ( null == m_Atlas_BG || null == m_Atlas_Crop ) {
				return;
			}


			pWindow_Room_Lobby.Setup_Atlas( ref m_Atlas_BG );
			
			pWindow_Room_Cultivation.Setup_Atlas( ref m_Atlas_BG , ref m_Atlas_Crop );	


			// Reads the seed-info reference, which only Check_New or Tab_Disable fill in.
			pX_Window_Room_Inventory_Common_Seed_Info.Setup_Atlas( ref m_Atlas_Crop );
		}
	}
	/// <summary>
	/// Re-fetches every cached reference, then frees the atlases on low-memory devices so the next
	/// Tab_Enable reloads them.
	/// </summary>
	public	void Tab_Disable()
	{
		if ( null == m_GAMELOGIC ) {
			return;
		}



		if ( null == pGameLogicData_LoadSave ) {
			pGameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
		}
		if ( null == pGameOnOffManager ) {
			pGameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();	
		}


		if ( null == pWindow_Room_Lobby ) {
			pWindow_Room_Lobby = this.GetComponent<Window_Room_Lobby>();
		}
		if ( null == pWindow_Room_Cultivation ) {
			pWindow_Room_Cultivation = this.GetComponent<Window_Room_Cultivation>();	
		}


		if ( null == pX_Window_Room_Inventory ) {
			pX_Window_Room_Inventory = m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory>();
		}

		if ( null == pX_Window_Room_Inventory_Common_Seed_Info ) {
			pX_Window_Room_Inventory_Common_Seed_Info = m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory_Common_Seed_Info>();
		}




		// With no atlases loaded, the method returns here and Manage_Memory is not called.
		if ( null == m_Atlas_BG || null == m_Atlas_Crop ) {
			return;
		}


		// systemMemorySize is in megabytes, so only devices reporting under 1000 MB release the
		// atlases; others keep them loaded between tabs.
		if ( 1000 > SystemInfo.systemMemorySize ) {
			pWindow_Room_Lobby.Release_Atlas();
			pWindow_Room_Cultivation.Release_Atlas();

			pX_Window_Room_Inventory_Common_Seed_Info.Release_Atlas();

			// Nulling the fields makes Tab_Enable's null check pass and reload next time.
			m_Atlas_BG = null;
			m_Atlas_Crop = null;
		}




		GameCommonStruct.Manage_Memory();
	}






	public	bool 	GetClickedUIArea()
	{
		return pClickedUIAreaBoolean;
	}


	/// <summary>
	/// The flag is set before forwarding, so it already reads true while the handler runs.
	/// </summary>
	public	void OnPress_UIArea()
	{
		pClickedUIAreaBoolean = true;
		m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea();
	}

	public	void OnClick_UIArea()
	{
		pClickedUIAreaBoolean = true;
		m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea();
	}



	public	void OnClick_CLOSE(GameObject go)
	{
		m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Room_Click_CLOSE( go );
	}







	/// <summary>
	/// The target argument is ignored; the background and camera object are activated and the
	/// camera component is enabled as well.
	/// </summary>
	public	void OnPress_Lobby_UIArea(GameObject target)
	{
		m_Lobby_BG.SetActive(true);
		m_Lobby_Camera.SetActive(true);
		m_Lobby_Camera.GetComponent<Camera>().enabled = true;
	}

	public	void OnPress_Cultivation_UIArea(GameObject target)
	{
		m_Cultivation_BG.SetActive(true);
		m_Cultivation_Camera.SetActive(true);
		m_Cultivation_Camera.GetComponent<Camera>().enabled = true;
	}

	/// <summary>
	/// Door, Chair, Audio and Music go to the lobby; StrongBox, Light, Jewel, Ventilator, Pot,
	/// Fertilizer and Nutritional go to cultivation; any other value does nothing.
	/// </summary>
	public	void Select_Props(eGameRoomPropsType emType , int id , int level)
	{
		switch( emType ) {
		//	Lobby
		case eGameRoomPropsType.Door:
			pWindow_Room_Lobby.Select_Props_Lobby(emType,id,level);
			break;
		case eGameRoomPropsType.Chair:
			pWindow_Room_Lobby.Select_Props_Lobby(emType,id,level);
			break;
		case eGameRoomPropsType.Audio:
			pWindow_Room_Lobby.Select_Props_Lobby(emType,id,level);
			break;
		case eGameRoomPropsType.Music:
			pWindow_Room_Lobby.Select_Props_Lobby(emType,id,level);
			break;
		//	Cultivation
		case eGameRoomPropsType.StrongBox:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;
		case eGameRoomPropsType.Light:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;

		case eGameRoomPropsType.Jewel:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;

		case eGameRoomPropsType.Ventilator:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;
		case eGameRoomPropsType.Pot:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;
		case eGameRoomPropsType.Fertilizer:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;
		case eGameRoomPropsType.Nutritional:
			pWindow_Room_Cultivation.Select_Props_Cultivation(emType,id,level);
			break;


		}
	}



	/// <summary>
	/// Fills every cached reference except the seed-info one before initialising both halves.
	/// </summary>
	public	void OnGameInit()
	{
		if ( null == pGameLogicData_LoadSave ) {
			pGameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
		}
		if ( null == pGameOnOffManager ) {
			pGameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();	
		}


		if ( null == pWindow_Room_Lobby ) {
			pWindow_Room_Lobby = this.GetComponent<Window_Room_Lobby>();
		}
		if ( null == pWindow_Room_Cultivation ) {
			pWindow_Room_Cultivation = this.GetComponent<Window_Room_Cultivation>();	
		}



		if ( null == pX_Window_Room_Inventory ) {
			pX_Window_Room_Inventory = m_X_Window_Room_Inventory.GetComponent<X_Window_Room_Inventory>();
		}




		pWindow_Room_Lobby.OnGameInit();
		
		pWindow_Room_Cultivation.OnGameInit();		
	}

	/// <summary>
	/// Starts with the lobby content shown and cultivation hidden.
	/// </summary>
	public	void OnGameLoaded()
	{


		pWindow_Room_Lobby.OnGameLoaded();
	
		pWindow_Room_Cultivation.OnGameLoaded();



		m_Content1_Lobby.SetActive(true);	
		m_Content2_Cultivation.SetActive(false);		
	}


	void Awake()
	{



	}

	void Start()
	{

	}

	bool	pTimeBool;
	float	pTimer;
	/// <summary>
	/// Escape is checked first: an open cash store swallows it, an open room inventory is closed,
	/// the lobby closes the room, and cultivation closes its safe panel, then its slot panel, and
	/// only then returns to the lobby.
	/// </summary>
	void Update()
	{

		bool pressESCKey = false;
		if ( Application.platform == RuntimePlatform.Android ) {
			if ( Input.GetKeyDown( KeyCode.Escape ) ) {
				pressESCKey = true;
			}
		}
		if ( Application.platform == RuntimePlatform.WindowsEditor ) {
			if ( Input.GetKeyDown( KeyCode.Escape ) ) {
				pressESCKey = true;
			}
		}
		
		if ( pressESCKey ) {
			if ( ( pGameOnOffManager.IsVisible_X_Window() ) &&
				( eUIWindowType_X.CashStore == pGameOnOffManager.m_CurrentWindowType_X ) ) {
				return;
			}

			if ( ( pGameOnOffManager.IsVisible_X_Window() ) &&
				( eUIWindowType_X.Room_Inventory == pGameOnOffManager.m_CurrentWindowType_X ) ) {
				pGameOnOffManager.On_X_Window_Room_Inventory_Click_CLOSE( null );
				return;
			}
		
			if ( m_Content1_Lobby.activeSelf ) {
				pGameOnOffManager.On_Window_Room_Click_CLOSE( null );
			}
			else if ( m_Content2_Cultivation.activeSelf ) {

				if ( pWindow_Room_Cultivation.IsShow_Safe_Control_Panel() ) {
					pWindow_Room_Cultivation.Hide_Safe_Control_Panel_For_ESC();
					return;
				}
				if ( pWindow_Room_Cultivation.IsShow_CultivationSlot_Control_Panel() ) {
					pWindow_Room_Cultivation.Hide_CultivationSlot_Control_Panel_For_ESC();
					return;
				}

				Set_Room_Lobby();
			}
		}





		// In time-stop mode the timer does not advance, so the tick resumes from the same point
		// afterwards.
		bool b = pGameOnOffManager.IsTimeStopMode();
		if ( b ) {
			return;
		}

			// Each time the timer passes 0.5 s it resets and flips pTimeBool, so the halves take
			// turns. At 60 fps (about 0.0167 s a frame) a flip comes every 31 frames, giving each
			// half one update roughly every second. The argument is true only for the half
			// matching the current room position.
			pTimer += Time.deltaTime;
			if ( 0.5f < pTimer ) {
				pTimer = 0.0f;
				pTimeBool = !pTimeBool;
			if ( pTimeBool ) {
				if ( eGameRoomPositionType.Lobby == pGameLogicData_LoadSave.m_Current_Room_PositionType ) {
					pWindow_Room_Lobby.Update_Lobby( true );				
				}
				else {
					pWindow_Room_Lobby.Update_Lobby( false );	
				}
			}
			else {
				if ( eGameRoomPositionType.Cultivation == pGameLogicData_LoadSave.m_Current_Room_PositionType ) {
					pWindow_Room_Cultivation.Update_Cultivation( true );				
				}
				else {
					pWindow_Room_Cultivation.Update_Cultivation( false );	
				}				
			}
		}
	}
	/// <summary>
	/// Input.touchCount counts touches only, so without touch input the flag is cleared in the
	/// first LateUpdate after it is set.
	/// </summary>
	void LateUpdate()
	{
		if ( true == pClickedUIAreaBoolean ) {
			if ( 0 == Input.touchCount ) {
				pClickedUIAreaBoolean = false;
			}
		}
	}






	/// <summary>
	/// Rewinds the alpha tween before enabling it, so each room switch plays the fade from its
	/// start.
	/// </summary>
	public	void Room_SetFadeScreen()
	{
		m_FadeScreen.SetActive(true);
		m_FadeScreen.GetComponent<TweenAlpha>().ResetToBeginning();
		m_FadeScreen.GetComponent<TweenAlpha>().enabled = true;	
	}

	public	void OnFinish_RoomFade()
	{
		m_FadeScreen.SetActive(false);
	}





	/// <summary>
	/// The BGM check has to come before the content swap, because it reads whether cultivation is
	/// still active.
	/// </summary>
	public	void Set_Room_Lobby()
	{
		if ( ( true == pGameLogicData_LoadSave.m_Broken_Air_Circulator_Status ) &&
			( true == m_Content2_Cultivation.activeSelf ) ) {
			pGameOnOffManager.Stop_BGM();
		}


		pGameLogicData_LoadSave.m_Current_Room_PositionType = eGameRoomPositionType.Lobby;
		Room_SetFadeScreen();


		m_Content1_Lobby.SetActive(true);	
		m_Content2_Cultivation.SetActive(false);




		// Hides the first six chair exit-face sprites, so that array needs at least six entries.
		for ( int i = 0; i < 6; ++i ) {
			pWindow_Room_Lobby.m_vChair_Client_Exit_Face_Sprite[i].SetActive(false);
		}


		pWindow_Room_Lobby.Refresh_Room_Lobby();
	}



	/// <summary>
	/// Hides the lobby's cultivation help prompts along with the lobby content.
	/// </summary>
	public	void Set_Room_Cultivation()
	{
		pGameLogicData_LoadSave.m_Current_Room_PositionType = eGameRoomPositionType.Cultivation;

		Room_SetFadeScreen();

		m_Content1_Lobby.SetActive(false);



		pWindow_Room_Lobby.m_Entrance_Cultivation_Help.SetActive(false);
		pWindow_Room_Lobby.m_Notice_Go_Cultivation_Help.SetActive(false);
		


		m_Content2_Cultivation.SetActive(true);
	

		// Clears the consume label, weed-cut and water-cup indicators for five slots before the
		// refresh; each array needs at least five entries.
		for ( int i = 0; i < 5; ++i ) {
			pWindow_Room_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[i].SetActive(false);
			pWindow_Room_Cultivation.m_vSlot_Operation_Cut_Weed[i].SetActive(false);
			pWindow_Room_Cultivation.m_vSlot_WaterCup_Sprite[i].SetActive(false);
		}
	

		pWindow_Room_Cultivation.Refresh_Room_Cultivation();
	}

}
}
