/*
 * Runs the room inventory window. It picks which prop panel to show from the room operation type
 * in the save data, and builds a horizontal strip of item slots. It paints each slot from the
 * constant prop tables and the saved ownership state, and it handles unlocking and buying props
 * with in-game currency. OnGameInit must run first: it resolves the tab components, spawns the
 * slot copies and caches their child sprites. After that, OnEnable, Setup_Props and SetFocusType
 * choose a panel, and the tabs call the Props_Common_* helpers to draw slots and apply purchases.
 * Camera scrolling to the focused slot is retried from Update when the containers were inactive at
 * the time of the request.
 */
using UnityEngine;
using System;
using System.Text;

namespace GameLogic
{
	/// <summary>
	/// Hub component that the thirteen per-category tab components are read from. OnGameInit
	/// fetches each of them with GetComponent on this same GameObject and forwards init, load,
	/// focus and refresh calls to them. The public GameObject fields are expected to be assigned in
	/// the Inspector.
	/// </summary>
	public class X_Window_Room_Inventory_Common : MonoBehaviour
	{
		public GameObject m_GAMELOGIC;
		public GameObject m_Item_BG;
		public GameObject m_Item_Camera;
		
		public GameObject m_Scroll_Icon;
		public GameObject m_Record_Num_Label;
		
		/// <summary>
		/// Reused for the title bar text. Refresh_TitleBar clears it by setting Length to 0 rather
		/// than allocating a new builder on each refresh.
		/// </summary>
		public StringBuilder m_strBuilder = new StringBuilder();
		/// <summary>
		/// Shared scratch strings. OnItem_Press_Item writes the slot digits into m_strTemp, and
		/// Refresh_TitleBar overwrites all three, so no value here lasts beyond the call that set
		/// it.
		/// </summary>
		public string m_strTemp;
		public string m_strTemp2;
		public string m_strTemp3;

		/// <summary>
		/// Can be set in the Inspector. If it is left null, Tab_Enable and OnGameInit fetch it from
		/// m_GAMELOGIC the first time they run.
		/// </summary>
		public GameLogicData_LoadSave c_LoadSave;
		public GameOnOffManager c_GameOnOffManager;
		
		// Property Window
		public GameObject m_Window_Room;
		public Window_Room_Lobby c_Room_Lobby;
		public Window_Room_Cultivation c_Room_Cultivation;
		
		public GameObject m_TitleBar_Position_Sprite;
		public GameObject m_TitleBar_PropsType_Sprite;
		public GameObject m_TitleBar_Title_Label;

		/// <summary>
		/// Panel currently shown. SetFocusType treats the enum's default value as "no panel yet"
		/// and skips hiding in that case. OnItem_Press_Item and
		/// Force_RefreshUI_FocusTab_For_CashStore route their calls by this value.
		/// </summary>
		public eX_Window_Room_Inventory_Common_Panel m_CurrentFocus;

		public GameObject m_Client_Info_Panel;
		public GameObject m_Seed_Info_Panel;
		public GameObject m_Seed_Info_Ex_Panel;
		public GameObject m_Seed_Info_Category_Panel;
		public GameObject m_Seed_Info_Image_Panel;
		public GameObject m_Door_Info_Panel;
		public GameObject m_Chair_Info_Panel;
		public GameObject m_BGM_Info_Panel;
		public GameObject m_WEED_Info_Panel;
		public GameObject m_WEED_NotExist_Info_Panel;
		public GameObject m_Safe_Info_Panel;
		public GameObject m_Fan_Info_Panel;
		public GameObject m_Pot_Info_Panel;
		public GameObject m_Soil_Info_Panel;
		public GameObject m_Nutrition_Info_Panel;
		public GameObject m_Light_Info_Panel;
		public GameObject m_Gem_Info_Panel;

		/// <summary>
		/// Private tab references that are filled only in OnGameInit. Every method that dispatches
		/// to a tab, including OnGameLoaded, depends on OnGameInit having run first.
		/// </summary>
		private X_Window_Room_Inventory_Common_Client_Info 		c_Tab_Client;
		private X_Window_Room_Inventory_Common_Seed_Info 		c_Tab_Seed;
		private X_Window_Room_Inventory_Common_Door_Info 		c_Tab_Door;
		private X_Window_Room_Inventory_Common_Chair_Info 		c_Tab_Chair;
		private X_Window_Room_Inventory_Common_BGM_Info 		c_Tab_BGM;
		private X_Window_Room_Inventory_Common_Weed_Info 		c_Tab_WEED;
		private X_Window_Room_Inventory_Common_Safe_Info 		c_Tab_Safe;
		private X_Window_Room_Inventory_Common_Fan_Info 		c_Tab_Fan;
		private X_Window_Room_Inventory_Common_Pot_Info	 		c_Tab_Pot;
		private X_Window_Room_Inventory_Common_Soil_Info 		c_Tab_Soil;
		private X_Window_Room_Inventory_Common_Nutrition_Info 	c_Tab_Nutrition;
		private X_Window_Room_Inventory_Common_Light_Info 		c_Tab_Light;
		private X_Window_Room_Inventory_Common_Gem_Info 		c_Tab_Gem;

		/// <summary>
		/// Set to true by Item_Init. Until then Props_Common_Refresh_UI returns at once, because
		/// the slot arrays below are still empty.
		/// </summary>
		public bool m_bInit_Item = false;
		public GameObject m_ItemContainer;
		public GameObject m_Camera_Container;
		public GameObject m_BG_Glow;
		public GameObject m_RoomInventory_Item_InstantObject;
		public GameObject m_RoomInventory_ItemTable_Offset;
		/// <summary>
		/// Parallel arrays indexed by slot number, each MaximumNum long. Item_Init fills them from
		/// the children of every slot: the slot root, its full sprite, the seed sprite group, the
		/// lock and not-have markers, the unlock label and the New badge.
		/// </summary>
		public GameObject[] m_vItemsX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_1_Full_UISpriteX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_2_Seed_BG_UISpriteX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_2_Seed_UISpriteX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_2_Seed_Grade_UISpriteX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_Lock_SpriteX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_Not_Have_SpriteX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_UnLock_Level_LabelX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		public GameObject[] m_vItems_NewX = new GameObject[( int )eGameRoomPropsMaxNum.MaximumNum];
		/// <summary>
		/// Maps a visible slot to the prop's index in its category table. Props_Common_Refresh_UI
		/// resets every entry to -1 before writing the shown entries, and the click handlers search
		/// it to find which slot shows a given prop ID.
		/// </summary>
		public int[] m_vItemIndexX = new int[( int )eGameRoomPropsMaxNum.MaximumNum];
		/// <summary>
		/// Base camera position. Container_Reposition copies it into m_Cam_Item_60_Pos on each call
		/// and then adjusts the copy, so no offset builds up across calls.
		/// </summary>
		Vector3 m_Cam_Item_60_Standard_Pos = new Vector3(1152.294f, 9073.827f, 0);
		Vector3 m_Cam_Item_60_Pos = new Vector3(0, 0,0);
		/// <summary>
		/// Width compared against the background glow sprite's width to decide whether the strip is
		/// drawn in its narrow or its full layout.
		/// </summary>
		int m_Item_60_Size_Standard = 1870;

		/// <summary>
		/// Width of one slot, read from the template sprite in OnGameInit. It is used both to space
		/// the spawned slots and to step the camera per slot.
		/// </summary>
		private int m_Item_60_Size_x=0;
		/// <summary>
		/// Holds a reposition request that could not run because a container was inactive.
		/// Update_Container_Reposition replays it on a later frame.
		/// </summary>
		private  int m_Item_60_Focus=0;
		private  bool m_Item_60_Reposition = false;

		/// <summary>
		/// Toggles both the camera GameObject and its Camera component, so rendering follows bShow
		/// even if the component was disabled separately.
		/// </summary>
		public void SetOnOff_ItemCamera (bool bShow)
		{
			m_Item_Camera.SetActive (bShow);
			m_Item_Camera.GetComponent <Camera>().enabled = bShow;
		}

		public void OnClick_UIArea (GameObject Target)
		{
		}

		/// <summary>
		/// Any press in the UI area switches the item camera fully on. Nothing here turns it off
		/// again; that is left to SetOnOff_ItemCamera.
		/// </summary>
		public void OnPress_UIArea (GameObject Target)
		{
			m_Item_Camera.SetActive (true);
			m_Item_Camera.GetComponent <Camera>().enabled = true;
		}

		/// <summary>
		/// Handles a press on a slot. It reads the slot number from the pressed object's name and
		/// hands it to the focused tab's SetFocus_Item, so the value passed is a slot index, not a
		/// prop ID.
		/// </summary>
		public void OnItem_Press_Item (GameObject Target)
		{
			// Takes the two characters right after the fixed prefix. For example, "Room Inventory
			// Item 07" gives "07", which parses to 7. This relies on the D2 names made in
			// OnGameInit and Item_Init. A name that is too short, or not numeric there, makes
			// Substring or Int32.Parse throw.
			m_strTemp = Target.gameObject.name.Substring ( "Room Inventory Item ".Length, 2 );
			int nID = Int32.Parse (m_strTemp);
			
			if (StaticDataSingleton.IsTrace) {
			}
			
			// WEED_NotExist has no case here, so a press while that panel is focused only plays
			// the sound and hides the scroll icon.
			switch (m_CurrentFocus) 
			{
			case eX_Window_Room_Inventory_Common_Panel.Client:
			{
				c_Tab_Client.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Seed:
			{
				c_Tab_Seed.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Door:
			{
				c_Tab_Door.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Chair:
			{
				c_Tab_Chair.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.BGM:
			{
				c_Tab_BGM.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.WEED:
			{
				c_Tab_WEED.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Safe:
			{
				c_Tab_Safe.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Fan:
			{
				c_Tab_Fan.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Pot:
			{
				c_Tab_Pot.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Soil:
			{
				c_Tab_Soil.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Nutrition:
			{
				c_Tab_Nutrition.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Light:
			{
				c_Tab_Light.SetFocus_Item( nID );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Gem :
			{
				c_Tab_Gem.SetFocus_Item( nID );
			}
			break;
			}
			
			// Fetches the sound manager from m_GAMELOGIC on every press instead of using the
			// cached c_GameOnOffManager.
			m_GAMELOGIC.GetComponent <GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
			
			// Hides the scroll hint once the player has interacted with a slot.
			m_Scroll_Icon.SetActive( false );
		}

		public void Refresh_For_CashStore ()
		{
		}
		
		/// <summary>
		/// Lets the cash store ask only the visible tab to redraw after a purchase made elsewhere.
		/// </summary>
		public void Force_RefreshUI_FocusTab_For_CashStore ()
		{
			switch (m_CurrentFocus) 
			{
			case eX_Window_Room_Inventory_Common_Panel.Client:
			{
				c_Tab_Client.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Seed:
			{
				c_Tab_Seed.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Door:
			{
				c_Tab_Door.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Chair:
			{
				c_Tab_Chair.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.BGM:
			{
				c_Tab_BGM.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.WEED:
			{
				c_Tab_WEED.Refresh_For_CashStore();
			}
			break;
			// The "no weed" panel has no tab of its own, so it is refreshed through the WEED tab.
			case eX_Window_Room_Inventory_Common_Panel.WEED_NotExist:
			{
				c_Tab_WEED.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Safe:
			{
				c_Tab_Safe.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Fan:
			{
				c_Tab_Fan.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Pot:
			{
				c_Tab_Pot.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Soil:
			{
				c_Tab_Soil.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Nutrition:
			{
				c_Tab_Nutrition.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Light:
			{
				c_Tab_Light.Refresh_For_CashStore();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Gem :
			{
				c_Tab_Gem.Refresh_For_CashStore();
			}
			break;
			}
		}

		/// <summary>
		/// Builds the title bar from the room operation type, not from m_CurrentFocus. m_strTemp
		/// gets the localization key, m_strTemp2 the position icon sprite and m_strTemp3 the prop
		/// type icon sprite. Operations that select an item set bFocusSelect, which turns the title
		/// yellow; info-only operations keep it white.
		/// </summary>
		private void Refresh_TitleBar ()
		{
			bool bFocusSelect = false;
			switch (c_LoadSave.m_Room_Operation_Type)
			{
			case eGameRoom_Operation.Client :
			{
				m_strTemp = "CommonSting_Room_Title_ClientList";
				m_strTemp2 = "Icon_Dispensary";
				m_strTemp3 = "r_C00";
			}
			break;
			case eGameRoom_Operation.Chair :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Chair";
				m_strTemp2 = "Icon_Dispensary";
				m_strTemp3 = "r_chair_01";
				bFocusSelect = true;
			}
			break;
			case eGameRoom_Operation.Door :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Door";
				m_strTemp2 = "Icon_Dispensary";
				m_strTemp3 = "r_door_01";
				bFocusSelect = true;
			}
			break;
			case eGameRoom_Operation.Showcase :
			{
				m_strTemp = "CommonSting_Room_Title_Info_WeedList";
				m_strTemp2 = "Icon_Dispensary";
				m_strTemp3 = "r_weed_00";
			}
			break;
			case eGameRoom_Operation.Seed_Info :
			{
				m_strTemp = "CommonSting_Room_Title_Info_Seed";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_S0000";
			}
			break;
			case eGameRoom_Operation.Seed_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Seed";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_S0000";
				bFocusSelect = true;
			}
			break;
			case eGameRoom_Operation.Pot_Info :
			{
				m_strTemp = "CommonSting_Room_Title_Info_Pot";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_pot_00";
			}
			break;
			case eGameRoom_Operation.Pot_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Pot";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_pot_00";
				bFocusSelect = true;
			}
			break;
			case eGameRoom_Operation.Soil_Info :
			{
				m_strTemp = "CommonSting_Room_Title_Info_Soil";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_Soil_00";
			}
			break;
			case eGameRoom_Operation.Soil_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Soil";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_Soil_00";
				bFocusSelect = true;
			}
			break;
			case eGameRoom_Operation.Light_Info :
			{
				m_strTemp = "CommonSting_Room_Title_Info_Light";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_bulb_00";
			}
			break;
			case eGameRoom_Operation.Light_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Light";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_bulb_00";
				bFocusSelect = true;
			}
			break;
			case eGameRoom_Operation.Gem_Info :
			{
				m_strTemp = "CommonSting_Room_Title_Info_Gem";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_Gem_A_0";
			}
			break;
			case eGameRoom_Operation.Gem_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Gem";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_Gem_A_0";
				bFocusSelect = true;
			}
			break;
			
			case eGameRoom_Operation.Nutrition_Info :
			{
				m_strTemp = "CommonSting_Room_Title_Info_Nutrition";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_nutrition_00";
			}
			break;
			
			case eGameRoom_Operation.Nutrition_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Nutrition";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_nutrition_00";
				bFocusSelect = true;
			}
			break;
			
			case eGameRoom_Operation.Safe_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Safe";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_safe_00";
				bFocusSelect = true;
			}
			break;
			
			case eGameRoom_Operation.Fan_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_Fan";
				m_strTemp2 = "Icon_Cultivation";
				m_strTemp3 = "r_ventilator_00";
				bFocusSelect = true;
			}
			break;
			
			case eGameRoom_Operation.Music_Select :
			{
				m_strTemp = "CommonSting_Room_Title_Select_BGM";
				m_strTemp2 = "Icon_Dispensary";
				m_strTemp3 = "r_Audio_0";
				bFocusSelect = true;
			}
			break;

			// Any operation not listed falls back to a generic key and help icons, and is coloured
			// yellow like the select operations.
			default :
			{
				m_strTemp = "UI_COMMON_String_TitleName";
				m_strTemp2 = "iconmonstr-help";
				m_strTemp3 = "iconmonstr-help";
				bFocusSelect = true;
			}
			break;
			
			}

			// Icon
			m_TitleBar_Position_Sprite.GetComponent <UISprite>().spriteName = m_strTemp2;
			m_TitleBar_PropsType_Sprite.GetComponent <UISprite>().spriteName = m_strTemp3;

			// Opens an NGUI colour tag: ffff00 is yellow for select operations and ffffff is white
			// for the rest. The tag is closed by "[-]" after the text is appended.
			m_strBuilder.Length = 0;
			if (bFocusSelect) 
			{			
				m_strBuilder.Append("[ffff00]");			
			} 
			else 
			{			
				m_strBuilder.Append("[ffffff]");			
			}

			// Stores the key on the localize component and then asks it for the text through the
			// ref argument. Whatever m_strTemp holds after the call is what gets appended to the
			// title.
			m_TitleBar_Title_Label.GetComponent <Custom_UILocalize>().key = m_strTemp;
			m_TitleBar_Title_Label.GetComponent <Custom_UILocalize>().GetLocalizeString(ref m_strTemp);
			m_strBuilder.Append( m_strTemp );
			
			m_strBuilder.Append("[-]");
			m_TitleBar_Title_Label.GetComponent <UILabel>().text = m_strBuilder.ToString();
		}

		private eX_Window_Room_Inventory_Common_Panel GetFocusType ()
		{
			return m_CurrentFocus;
		}
		
		/// <summary>
		/// Switches panels in a fixed order: hide the old panel, record the new focus, show the new
		/// panel, then refresh it. Calling it again with the same type hides and re-shows that
		/// panel and resets its focused item.
		/// </summary>
		public void SetFocusType (eX_Window_Room_Inventory_Common_Panel FocusType)
		{
			// Off
			if ( default(eX_Window_Room_Inventory_Common_Panel) != m_CurrentFocus )
			{
				SetVisible_Panel( m_CurrentFocus, false );
			}
			m_CurrentFocus = FocusType;

			// On
			SetVisible_Panel( FocusType, true );
			
			// Refresh
			Refresh_Panel( FocusType );
		}

		/// <summary>
		/// Shows or hides the panel objects that belong to one focus type, and updates the shared
		/// item background and record counter to match.
		/// </summary>
		void SetVisible_Panel (eX_Window_Room_Inventory_Common_Panel FocusType, bool bShow)
		{
			// Delete Item
			if (FocusType == eX_Window_Room_Inventory_Common_Panel.WEED_NotExist) {
				m_Item_BG.SetActive (false);
			} else {
				m_Item_BG.SetActive (true);
			}
			
			// Panel Show/Hide
			switch (FocusType) 
			{
			case eX_Window_Room_Inventory_Common_Panel.Client:
			{
				m_Client_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Seed:
			{
				// The seed tab needs its category strip as well as its info panel.
				m_Seed_Info_Panel.SetActive( bShow );
				m_Seed_Info_Category_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Door:
			{
				m_Door_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Chair:
			{
				m_Chair_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.BGM:
			{
				m_BGM_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.WEED:
			{
				m_WEED_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.WEED_NotExist:
			{
				m_WEED_NotExist_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Safe:
			{
				m_Safe_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Fan:
			{
				m_Fan_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Pot:
			{
				m_Pot_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Soil:
			{
				m_Soil_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Nutrition:
			{
				m_Nutrition_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Light:
			{
				m_Light_Info_Panel.SetActive( bShow );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Gem:
			{
				m_Gem_Info_Panel.SetActive( bShow );
			}
			break;
			}

			// The extended seed panel and the seed image panel are only ever closed here. Opening
			// them is left to the seed tab.
			if( false == bShow && eX_Window_Room_Inventory_Common_Panel.Seed == FocusType )
			{
				m_Seed_Info_Ex_Panel.SetActive( false );
				m_Seed_Info_Image_Panel.SetActive( false );
			}

			// When the "no weed" panel is up there are no items to count, so the "have / total"
			// label is hidden. Props_Common_Refresh_RecordCounting_UI turns it back on.
			if( m_WEED_NotExist_Info_Panel.activeSelf )
			{
				m_Record_Num_Label.SetActive( false );
			}
		}

		/// <summary>
		/// Clears the tab's remembered focus before redrawing it, so each opened panel starts
		/// without a selected item. The title bar is refreshed last for every type.
		/// </summary>
		private void Refresh_Panel (eX_Window_Room_Inventory_Common_Panel FocusType)
		{
			switch (FocusType) 
			{
			case eX_Window_Room_Inventory_Common_Panel.Client:
			{
				c_Tab_Client.ResetFocusItemInfo();
				c_Tab_Client.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Seed:
			{
				c_Tab_Seed.ResetFocusItemInfo();
				// Only the seed tab's Refresh_UI takes an argument; false is passed on every panel
				// switch.
				c_Tab_Seed.Refresh_UI( false );
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Door:
			{
				c_Tab_Door.ResetFocusItemInfo();
				c_Tab_Door.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Chair:
			{
				c_Tab_Chair.ResetFocusItemInfo();
				c_Tab_Chair.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.BGM:
			{
				c_Tab_BGM.ResetFocusItemInfo();
				c_Tab_BGM.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.WEED:
			{
				c_Tab_WEED.ResetFocusItemInfo();
				c_Tab_WEED.Refresh_UI();
			}
			break;
			// There is no list to draw, so only the WEED tab's focus state is reset.
			case eX_Window_Room_Inventory_Common_Panel.WEED_NotExist:
			{
				c_Tab_WEED.ResetFocusItemInfo();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Safe:
			{
				c_Tab_Safe.ResetFocusItemInfo();
				c_Tab_Safe.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Fan:
			{
				c_Tab_Fan.ResetFocusItemInfo();
				c_Tab_Fan.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Pot:
			{
				c_Tab_Pot.ResetFocusItemInfo();
				c_Tab_Pot.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Soil:
			{
				c_Tab_Soil.ResetFocusItemInfo();
				c_Tab_Soil.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Nutrition:
			{
				c_Tab_Nutrition.ResetFocusItemInfo();
				c_Tab_Nutrition.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Light:
			{
				c_Tab_Light.ResetFocusItemInfo();
				c_Tab_Light.Refresh_UI();
			}
			break;
			case eX_Window_Room_Inventory_Common_Panel.Gem:
			{
				c_Tab_Gem.ResetFocusItemInfo();
				c_Tab_Gem.Refresh_UI();
			}
			break;
			}

			Refresh_TitleBar ();
		}

		/// <summary>
		/// Maps the room operation type from the save data to a panel. Info and Select variants of
		/// a category open the same panel; the difference between them shows only in the title
		/// colour and the close button logic elsewhere.
		/// </summary>
		public void Setup_Props ()
		{
			// Open Tab
			switch (c_LoadSave.m_Room_Operation_Type)
			{
			case eGameRoom_Operation.Client :
			{
				SetFocusType(eX_Window_Room_Inventory_Common_Panel.Client);
			}
			break;
			
			case eGameRoom_Operation.Chair :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Chair);
			}
			break;
			
			case eGameRoom_Operation.Door :
			{
				SetFocusType(eX_Window_Room_Inventory_Common_Panel.Door);
			}
			break;
			
			// The showcase can open one of two panels, chosen by whether the save data reports
			// weed on display.
			case eGameRoom_Operation.Showcase :
			{
				//10/23-19:58 WEED有搜尋目前進駐的WEED顯示。若沒有則不顯示任何。
				if(c_LoadSave.IsExist_WEED_Showcase()){
					SetFocusType(eX_Window_Room_Inventory_Common_Panel.WEED);
				}else{
					SetFocusType(eX_Window_Room_Inventory_Common_Panel.WEED_NotExist);
				}
			}
			break;
			
			case eGameRoom_Operation.Seed_Info :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Seed);
			}
			break;
			
			case eGameRoom_Operation.Seed_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Seed);
			}
			break;
			
			case eGameRoom_Operation.Pot_Info :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Pot);
			}
			break;
			
			case eGameRoom_Operation.Pot_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Pot);
			}
			break;
			
			case eGameRoom_Operation.Soil_Info :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Soil);
			}
			break;
			
			case eGameRoom_Operation.Soil_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Soil);
			}
			break;
			
			case eGameRoom_Operation.Light_Info :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Light);
			}
			break;
			
			case eGameRoom_Operation.Light_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Light);
			}
			break;
			
			case eGameRoom_Operation.Gem_Info :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Gem);
			}
			break;
			
			case eGameRoom_Operation.Gem_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Gem );
			}
			break;
			
			case eGameRoom_Operation.Nutrition_Info :
			{
				SetFocusType(eX_Window_Room_Inventory_Common_Panel.Nutrition);
			}
			break;
			
			case eGameRoom_Operation.Nutrition_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Nutrition);
			}
			break;
			
			case eGameRoom_Operation.Safe_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Safe);
			}
			break;
			
			case eGameRoom_Operation.Fan_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.Fan);
			}
			break;
			
			case eGameRoom_Operation.Music_Select :
			{
				SetFocusType( eX_Window_Room_Inventory_Common_Panel.BGM);
			}
			break;
			
			// Unknown operations leave the current panel as it is.
			default :
			{
				if (StaticDataSingleton.IsTrace) {
				}
			}
			break;
			
			}
		}
		
		/// <summary>
		/// Disabling the window releases memory through the shared helper, and enabling it rebuilds
		/// the panel from the current save state.
		/// </summary>
		void OnDisable ()
		{ 	
			Tab_Disable ();
		}
		
		void OnEnable ()
		{ 	
			Tab_Enable();
		}
		
		/// <summary>
		/// Runs on every enable. It returns before touching any panel while the game data reports
		/// not ready, so an early enable shows whatever panel was last active.
		/// </summary>
		public void Tab_Enable ()
		{ 
			if (null == c_LoadSave) {
				c_LoadSave = m_GAMELOGIC.GetComponent <GameLogicData_LoadSave>();
			}
			
			if ( false == m_GAMELOGIC.GetComponent <GameLogicData>().IsReady() ) 
			{
				return;
			}

			Setup_Props ();
		}
		
		/// <summary>
		/// Delegates to GameCommonStruct.Manage_Memory.
		/// </summary>
		public void Tab_Disable ()
		{ 
			GameCommonStruct.Manage_Memory ();
		}
		
		/// <summary>
		/// Both helpers tint the slot root's sprite with a shared colour constant. The slot index
		/// must be inside the arrays and its slot must have been found by Item_Init.
		/// </summary>
		public void SetItemColor_UnActivated(int offsetIndex)
		{ 
			m_vItemsX [offsetIndex].GetComponent<UISprite>().color = GameCommonStruct.g_RoomColor_UnActivated;
		}
		
		public void SetItemColor_Activated(int offsetIndex)
		{ 
			m_vItemsX [offsetIndex].GetComponent<UISprite>().color = GameCommonStruct.g_RoomColor_Activated;
		}
		
		/// <summary>
		/// Caches the slots and their children by name. Pass one fills m_vItemsX from
		/// m_ItemContainer's children; pass two walks each found slot's "Item/Contents" hierarchy.
		/// Slots that are missing stay null and are skipped in pass two.
		/// </summary>
		public void Item_Init ()
		{
			m_bInit_Item = true;
			
			// Up to down order
			for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i )
			{
				// The D2 format gives "Room Inventory Item 00", "Room Inventory Item 01" and so
				// on. These are the names that OnItem_Press_Item later parses.
				string strItemID = string.Format("Room Inventory Item {0:D2}", i);
				
				Transform trItem = m_ItemContainer.transform.FindChild( strItemID );
				if (trItem) {
					m_vItemsX [i] = trItem.gameObject;	
				}
				
				if (null == m_vItemsX[i]) 
				{
					if (StaticDataSingleton.IsTrace) {
					}
				}
			}
			
			// Every child path below must exist under a found slot, because FindChild is followed
			// directly by .gameObject.
			for (int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i )
			{
				if (null == m_vItemsX [i]) 
				{
					continue;
				}
				
				GameObject goContent = m_vItemsX [i].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
				if (null == goContent) 
				{
					if (StaticDataSingleton.IsTrace) {
					}
				}
				
				m_vItems_1_Full_UISpriteX[i] = goContent.transform.FindChild("1_Full_UISprite").gameObject;
				m_vItems_2_Seed_BG_UISpriteX[i] = goContent.transform.FindChild("2_Seed_UISprite").gameObject;
				m_vItems_2_Seed_UISpriteX[i] = m_vItems_2_Seed_BG_UISpriteX[i].transform.FindChild("Seed Sprite").gameObject;
				m_vItems_2_Seed_Grade_UISpriteX[i] = m_vItems_2_Seed_BG_UISpriteX[i].transform.FindChild("Star Sprite").gameObject;
				m_vItems_Lock_SpriteX[i] = goContent.transform.FindChild("_LOCK_Sprite").gameObject;
				m_vItems_Not_Have_SpriteX[i] = goContent.transform.FindChild("_NOT HAVE Sprite").gameObject;
				m_vItems_UnLock_Level_LabelX[i] = goContent.transform.FindChild("_Unlock_Level_Label").gameObject;
				m_vItems_NewX[i] = goContent.transform.FindChild("New").gameObject;
				
				
				// Check
				if (
				    (null == m_vItems_1_Full_UISpriteX[i])
					|| (null == m_vItems_2_Seed_BG_UISpriteX[i])
					|| (null == m_vItems_2_Seed_UISpriteX[i])
					|| (null == m_vItems_2_Seed_Grade_UISpriteX[i])
					|| (null == m_vItems_Lock_SpriteX[i] )
					|| (null == m_vItems_Not_Have_SpriteX[i])
					|| (null == m_vItems_UnLock_Level_LabelX[i] )
					|| (null == m_vItems_NewX[i])
				) {
					if (StaticDataSingleton.IsTrace) {
					}
				}
				
			}
		}
		
		/// <summary>
		/// Slot visibility simply toggles the slot's root object.
		/// </summary>
		public void Item_Show(int index)
		{
			m_vItemsX [index].SetActive (true);
		}
		public void Item_Hide(int index)
		{
			m_vItemsX [index].SetActive (false);
		}
		
		/// <summary>
		/// Scrolls the item camera so the slot at nFocusIndex comes into view. It starts from the
		/// base position, recentres it for a narrower background, and then moves one slot width per
		/// index.
		/// </summary>
		public void Container_Reposition (int nFocusIndex = 0)
		{
			if (StaticDataSingleton.IsTrace) {
			}
			
			// A negative index returns without touching the pending flag, so an earlier deferred
			// request stays queued.
			if (0 > nFocusIndex) 
			{
				return;
			}
			
			// Repositioning is deferred while either container is inactive. The request is stored
			// and Update_Container_Reposition replays it once the item container becomes active.
			if ( !m_Camera_Container.activeSelf || !m_ItemContainer.activeSelf )
			{
				m_Item_60_Reposition = true;
				m_Item_60_Focus = nFocusIndex;
				
				return;
			}
			
			m_Item_60_Reposition = false;
			m_Item_60_Focus = 0;
			
			// Lets the item table reset its own layout before the camera offset is computed.
			m_ItemContainer.GetComponent <ItemTable_ResetPosition>().ResetPosition();
			
			// Prime Pos
			float fLen = 0;
			
			m_Cam_Item_60_Pos = m_Cam_Item_60_Standard_Pos;
			
			// Example of the narrow case: a glow width of 1670 is 200 under the standard, so x
			// moves left by 200 / 2 = 100. Integer division drops any odd half unit.
			int colSize = m_BG_Glow.GetComponent<UISprite>().width;
			if (colSize < m_Item_60_Size_Standard) {
				m_Cam_Item_60_Pos.x -= (m_Item_60_Size_Standard - colSize) / 2;	
			}
			
			// From index 5 upward, the focus is pulled back by 2 slots in the narrow layout or 3
			// in the full one. Indices 0 to 4 are left as they are.
			if (colSize < m_Item_60_Size_Standard)
			{
				if (5 <= nFocusIndex)
				{
					nFocusIndex -= 2;
				}
				
			} else
			{
				if (5 <= nFocusIndex)
				{
					nFocusIndex -= 3;
				}
			}
			
			// Example: with slots 300 wide in the full layout, focus 7 becomes 4, so the camera
			// moves 1200 to the right of the base position.
			fLen = nFocusIndex * m_Item_60_Size_x;
			m_Cam_Item_60_Pos.x += fLen;
			
			m_Camera_Container.transform.localPosition = m_Cam_Item_60_Pos;
		}
		
		/// <summary>
		/// Called every frame from Update. It does nothing while the item container is inactive,
		/// and otherwise retries a deferred reposition with the stored focus.
		/// </summary>
		void Update_Container_Reposition ()
		{
			if (!m_ItemContainer.activeSelf) 
			{
				return;
			}
			
			if ( m_Item_60_Reposition ) 
			{
				Container_Reposition( m_Item_60_Focus );
			}
		}
		
		void Refresh_UI ()
		{
			
		}

		public void Check_New ()
		{

		}

		/// <summary>
		/// One-time setup with an order that matters. It resolves the component references,
		/// initialises each tab, measures the slot template, spawns the other slots, caches every
		/// slot through Item_Init, and finally hides all info panels.
		/// </summary>
		public void OnGameInit ()
		{
			if (null == c_LoadSave) {
				c_LoadSave = m_GAMELOGIC.GetComponent <GameLogicData_LoadSave>();
			}
			
			if (null == c_GameOnOffManager) {
				c_GameOnOffManager = m_GAMELOGIC.GetComponent <GameOnOffManager>();
			}
			
			if (null == c_Room_Lobby) {
				c_Room_Lobby = m_Window_Room.GetComponent <Window_Room_Lobby>();
			}
			if (null == c_Room_Cultivation) {
				c_Room_Cultivation = m_Window_Room.GetComponent <Window_Room_Cultivation>();
			}
			
			if (null == c_Tab_Client) {
				c_Tab_Client = this.GetComponent <X_Window_Room_Inventory_Common_Client_Info>();
			}
			
			if (null == c_Tab_Seed) {
				c_Tab_Seed = this.GetComponent <X_Window_Room_Inventory_Common_Seed_Info>();
			}
			
			if (null == c_Tab_Door) {
				c_Tab_Door = this.GetComponent <X_Window_Room_Inventory_Common_Door_Info>();
			}
			
			if (null == c_Tab_Chair) {
				c_Tab_Chair = this.GetComponent <X_Window_Room_Inventory_Common_Chair_Info>();
			}
			
			if (null == c_Tab_BGM) {
				c_Tab_BGM = this.GetComponent <X_Window_Room_Inventory_Common_BGM_Info>();
			}
			
			if (null == c_Tab_WEED) {
				c_Tab_WEED = this.GetComponent <X_Window_Room_Inventory_Common_Weed_Info>();
			}
			
			if (null == c_Tab_Safe) {
				c_Tab_Safe = this.GetComponent <X_Window_Room_Inventory_Common_Safe_Info>();
			}
			
			if (null == c_Tab_Fan) {
				c_Tab_Fan = this.GetComponent <X_Window_Room_Inventory_Common_Fan_Info>();
			}
			
			if (null == c_Tab_Pot) {
				c_Tab_Pot = this.GetComponent <X_Window_Room_Inventory_Common_Pot_Info>();
			}
			
			if (null == c_Tab_Soil) {
				c_Tab_Soil = this.GetComponent <X_Window_Room_Inventory_Common_Soil_Info>();
			}
			
			if (null == c_Tab_Nutrition) {
				c_Tab_Nutrition = this.GetComponent <X_Window_Room_Inventory_Common_Nutrition_Info>();
			}
			
			if (null == c_Tab_Light) {
				c_Tab_Light = this.GetComponent <X_Window_Room_Inventory_Common_Light_Info>();
			}
			
			if (null == c_Tab_Gem) {
				c_Tab_Gem = this.GetComponent <X_Window_Room_Inventory_Common_Gem_Info>();
			}

			// Every tab component must be present on this GameObject; a missing one leaves its
			// reference null and the matching call throws.
			c_Tab_Client.OnGameInit ();
			c_Tab_Seed.OnGameInit ();
			c_Tab_Door.OnGameInit ();
			c_Tab_Chair.OnGameInit ();
			c_Tab_BGM.OnGameInit ();
			c_Tab_WEED.OnGameInit ();
			c_Tab_Safe.OnGameInit ();
			c_Tab_Fan.OnGameInit ();
			c_Tab_Pot.OnGameInit ();
			c_Tab_Soil.OnGameInit ();
			c_Tab_Nutrition.OnGameInit ();
			c_Tab_Light.OnGameInit ();
			c_Tab_Gem.OnGameInit ();
			
			// The template's sprite width becomes the fixed slot spacing, used both here and in
			// Container_Reposition.
			m_Item_60_Size_x = m_RoomInventory_Item_InstantObject.GetComponent <UISprite>().width;
			
			// 設定
			if (null != m_RoomInventory_Item_InstantObject) 
			{
				// Starts at 1, so slot 0 is never spawned here. For m_vItemsX[0] to be found, an
				// object named with index 00 must already be a child of m_ItemContainer.
				for (int i = 1; i < (int)eGameRoomPropsMaxNum.MaximumNum; ++i ) {
					int index = i;
					
					// Spawn
					GameObject item = (GameObject) GameObject.Instantiate(m_RoomInventory_Item_InstantObject, m_RoomInventory_Item_InstantObject.transform.position, Quaternion.identity );
					
					item.name = string.Format("Room Inventory Item {0:D2}", index);
					
					item.transform.parent = m_RoomInventory_ItemTable_Offset.transform;
					
					// Each copy keeps the template's y and z and moves right by one slot width per
					// index. For example, with a width of 300, slot 3 sits 900 to the right of the
					// template.
					item.transform.localPosition = new Vector3(m_RoomInventory_Item_InstantObject.transform.localPosition.x + (m_Item_60_Size_x * i), m_RoomInventory_Item_InstantObject.transform.localPosition.y, m_RoomInventory_Item_InstantObject.transform.localPosition.z);
					item.transform.localScale = m_RoomInventory_ItemTable_Offset.transform.localScale;
				}
			}

			// Runs after spawning so the name lookup can find the new copies.
			Item_Init ();
			
			// Every info panel starts hidden; SetFocusType later turns on the one that is needed.
			m_Client_Info_Panel.SetActive( false );
			m_Seed_Info_Panel.SetActive( false );
			m_Seed_Info_Ex_Panel.SetActive( false );
			m_Seed_Info_Image_Panel.SetActive( false );
			m_Door_Info_Panel.SetActive( false );
			m_Chair_Info_Panel.SetActive( false );
			m_BGM_Info_Panel.SetActive( false );
			m_WEED_Info_Panel.SetActive( false );
			m_WEED_NotExist_Info_Panel.SetActive( false );
			m_Safe_Info_Panel.SetActive( false );
			m_Fan_Info_Panel.SetActive( false );
			m_Pot_Info_Panel.SetActive( false );
			m_Soil_Info_Panel.SetActive( false );
			m_Nutrition_Info_Panel.SetActive( false );
			m_Light_Info_Panel.SetActive( false );
			m_Gem_Info_Panel.SetActive( false );
		}
		
		/// <summary>
		/// Forwards the loaded event to each tab. It relies on OnGameInit having already resolved
		/// the tab references.
		/// </summary>
		public void OnGameLoaded (){
			c_Tab_Client.OnGameLoaded ();
			c_Tab_Seed.OnGameLoaded ();
			c_Tab_Door.OnGameLoaded ();
			c_Tab_Chair.OnGameLoaded ();
			c_Tab_BGM.OnGameLoaded ();
			c_Tab_WEED.OnGameLoaded ();
			c_Tab_Safe.OnGameLoaded ();
			c_Tab_Fan.OnGameLoaded ();
			c_Tab_Pot.OnGameLoaded ();
			c_Tab_Soil.OnGameLoaded ();
			c_Tab_Nutrition.OnGameLoaded ();
			c_Tab_Light.OnGameLoaded ();
			c_Tab_Gem.OnGameLoaded ();
		}
		

		/// <summary>
		/// Redraws the slot strip for one prop category. It clears every slot, shows one slot per
		/// table entry with its lock, ownership and New state, updates the "have / total" counter,
		/// and scrolls to the last used prop. It also writes back to the save data: locked props
		/// whose grade limit the player's rank has reached are switched to NotHave.
		/// </summary>
		public void Props_Common_Refresh_UI (eGameRoomPropsType eType, ref GameObject Go_Unlock)
		{
			if (false == m_bInit_Item) {
				return;
			}
			
			// Every slot is hidden, unmapped and tinted as inactive before drawing, so slots
			// beyond this category's count stay hidden.
			for (int i = 0 ; i < (int)eGameRoomPropsMaxNum.MaximumNum ; ++i )
			{
				// Item
				Item_Hide( i );
				
				m_vItemIndexX[ i ] = -1;
				
				SetItemColor_UnActivated ( i );
			}
			
			// The caller's unlock object is hidden even when the method returns early for an
			// unsupported type.
			Go_Unlock.SetActive( false );
			
			int nMax = 0;
			// The per-category count sets how many table entries and save slots are read.
			// Unsupported types return here with the whole strip hidden.
			switch (eType)
			{
			case eGameRoomPropsType.Door : 
			{
				nMax = (int)eGameRoomPropsMaxNum.DoorNum;
			}
			break;
			
			case eGameRoomPropsType.Chair :
			{
				nMax = (int)eGameRoomPropsMaxNum.ChairNum;
			}
			break;
			
			case eGameRoomPropsType.Music :
			{
				nMax = (int)eGameRoomPropsMaxNum.BGMNum;
			}
			break;

			case eGameRoomPropsType.StrongBox :
			{
				nMax = (int)eGameRoomPropsMaxNum.SafeNum;
			}
			break;

			case eGameRoomPropsType.Light :
			{
				nMax = (int)eGameRoomPropsMaxNum.LightNum;
			}
			break;
			
			case eGameRoomPropsType.Jewel :
			{
				nMax = (int)eGameRoomPropsMaxNum.GemNum;
			}
			break;
			
			case eGameRoomPropsType.Ventilator :
			{
				nMax = (int)eGameRoomPropsMaxNum.FanNum;
			}
			break;
			
			case eGameRoomPropsType.Pot :
			{
				nMax = (int)eGameRoomPropsMaxNum.PotNum;
			}
			break;
			
			case eGameRoomPropsType.Fertilizer :
			{
				nMax = (int)eGameRoomPropsMaxNum.SoilNum;
			}
			break;
			
			case eGameRoomPropsType.Nutritional :
			{
				nMax = (int)eGameRoomPropsMaxNum.NutritionNum;
			}
			break;
			
			default : 
			{
				return;
			}
			}
			
			// Because index starts at 0 and grows by one for every entry, slot k always shows
			// table entry k, and m_vItemIndexX[k] equals k for each k below nMax.
			int index = 0;
			bool bNew = false;
			eNewNotify eNotify = eNewNotify.Not_Confirm;
			eHaveStatus eValue = eHaveStatus.NotHave_NotSee;
			for (int i = 0 ; i < nMax ; ++i )
			{
				GameConstData_Props ConstProps = null;
				switch (eType)
				{
				case eGameRoomPropsType.Door:
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Door[i];
					eNotify = c_LoadSave.m_vS_WD_DOOR_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_DOOR_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Chair :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Chair[i];
					eNotify = c_LoadSave.m_vS_WD_CHAIR_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_CHAIR_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Music :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Music[i];
					eNotify = c_LoadSave.m_vS_WD_BGM_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_BGM_Value[i];
				}
					break;
				
				case eGameRoomPropsType.StrongBox :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_StrongBox[i];
					eNotify = c_LoadSave.m_vS_WD_STRONGBOX_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_STRONGBOX_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Light :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Light[i];
					eNotify = c_LoadSave.m_vS_WD_LIGHT_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_LIGHT_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Jewel :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Jewel[i];
					eNotify = c_LoadSave.m_vS_WD_JEWEL_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_JEWEL_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Ventilator :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Ventilator[i];
					eNotify = c_LoadSave.m_vS_WD_AIR_CIRCULATOR_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Pot :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Pot[i];
					eNotify = c_LoadSave.m_vS_WD_POT_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_POT_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Fertilizer :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Fertilizer[i];
					eNotify = c_LoadSave.m_vS_WD_FERTILIZER_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_FERTILIZER_Value[i];
				}
					break;
				
				case eGameRoomPropsType.Nutritional :
				{
					ConstProps = GameConstData.dul.m_Const_lstProps_Nutrition[i];
					eNotify = c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[i];
					eValue = c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[i];
				}
					break;
				}
				
				
				// Item
				Item_Show( index );
				
				// This mapping is what the focus search below and the unlock and buy handlers use
				// to find the slot that shows a prop.
				m_vItemIndexX[ index ] = i;
				
				// An entry whose notify state is still Not_Confirm raises the New badge.
				if ((int)eNotify == (int)eNewNotify.Not_Confirm)
				{
					bNew = true;
				}
				
				// Automatic unlock by rank. Example: with GradeLimit 10 and rank 12, a LOCK entry
				// is rewritten to NotHave in the save data and drawn as not owned instead of
				// locked.
				if (eHaveStatus.LOCK == eValue)
				{
					if (c_LoadSave.m_S_Rank >= ConstProps.GradeLimit)
					{
						switch (eType)
						{
						case eGameRoomPropsType.Door : 
						{
							c_LoadSave.m_vS_WD_DOOR_Value [i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Chair :
						{
							c_LoadSave.m_vS_WD_CHAIR_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Music :
						{
							c_LoadSave.m_vS_WD_BGM_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.StrongBox :
						{
							c_LoadSave.m_vS_WD_STRONGBOX_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Light :
						{
							c_LoadSave.m_vS_WD_LIGHT_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Jewel :
						{
							c_LoadSave.m_vS_WD_JEWEL_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Ventilator :
						{
							c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Pot :
						{
							c_LoadSave.m_vS_WD_POT_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Fertilizer :
						{
							c_LoadSave.m_vS_WD_FERTILIZER_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						
						case eGameRoomPropsType.Nutritional :
						{
							c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[i] = eHaveStatus.NotHave;
							eValue = eHaveStatus.NotHave;
						}
							break;
						}
					}
				}
				
				// Lock
				if (eHaveStatus.LOCK == eValue)
				{
					//처음에 게임을 시작할 때 모두 잠금으로 하기 때문에 잠금이면 잠금 해제하기 전까지 ..귀엽다.
					m_vItems_1_Full_UISpriteX[ index ].GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
					// Reached only for entries still locked after the rank check, so here the rank
					// is below the grade limit.
					m_vItems_Lock_SpriteX[ index ].SetActive(true);
					m_vItems_UnLock_Level_LabelX[ index ].SetActive(true);
					
					// Grade limits of 50 or more show the lock icon without the level label.
					if (50 <= ConstProps.GradeLimit) //50전까지만 나오면 됨.
					{
						m_vItems_UnLock_Level_LabelX[ index ].SetActive(false);
					}
					else
					{
						// The label is plain when IsPossible_UnlockNow returns true and wrapped in
						// the yellow NGUI tag otherwise.
						if( GameCommonStruct.IsPossible_UnlockNow( ConstProps.GradeLimit, c_LoadSave.m_S_Rank ) )
						{
							m_vItems_UnLock_Level_LabelX[ index ].GetComponent<UILabel>().text = string.Format("UNLOCK\nLEVEL {0}", ConstProps.GradeLimit);
						}
						else
						{
							m_vItems_UnLock_Level_LabelX[ index ].GetComponent<UILabel>().text = string.Format ("[ffff00]UNLOCK\nLEVEL {0}[-]", ConstProps.GradeLimit);
						}
					}
					
					// Locked entries never show the New badge.
					bNew = false;
				}
				else
				{
					//unlock이면 구매하지 않은 경우
					m_vItems_1_Full_UISpriteX[ index ].GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
					// Unlocked entries, owned or not, use the unlock tint with no lock icon or
					// level label.
					m_vItems_Lock_SpriteX[ index ].SetActive(false);
					m_vItems_UnLock_Level_LabelX[ index ].SetActive(false);
				}
				
				// The "not have" marker reflects only NotHave; any other unlocked status hides it.
				if ((int)eValue == (int)eHaveStatus.NotHave)
				{ 
					m_vItems_Not_Have_SpriteX[ index ].SetActive(true);
				}
				else
				{
					m_vItems_Not_Have_SpriteX[ index ].SetActive(false);
				}
				
				// Applies the badge state worked out above for this slot.
				m_vItems_NewX[ index ].SetActive( bNew );
				
				// Room props use the full sprite; the seed sprite group is kept hidden in this
				// strip.
				m_vItems_1_Full_UISpriteX[ index ].SetActive( true );
				m_vItems_2_Seed_BG_UISpriteX[ index ].SetActive( false );
				
				// 이미지 변경
				switch (eType) 
				{
				// Each category has its own GameCommonStruct setter that picks the sprite from the
				// table index i for the slot's full sprite.
				case eGameRoomPropsType.Door : 
				{
					GameCommonStruct.SetSprite_Door( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Chair :
				{
					GameCommonStruct.SetSprite_Chair( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Music :
				{
					GameCommonStruct.SetSprite_Music( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.StrongBox :
				{
					GameCommonStruct.SetSprite_StrongBox( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Light :
				{
					GameCommonStruct.SetSprite_Light( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Jewel :
				{
					GameCommonStruct.SetSprite_Jewel( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Ventilator :
				{
					GameCommonStruct.SetSprite_Ventilator( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Pot :
				{
					GameCommonStruct.SetSprite_Pot( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Fertilizer :
				{
					GameCommonStruct.SetSprite_Soil( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				
				case eGameRoomPropsType.Nutritional :
				{
					GameCommonStruct.SetSprite_Nutrition( i, ref m_vItems_1_Full_UISpriteX[index] );	
				}
					break;
				}
				
				++index;
			}
			
			// The counter is redrawn from the save data after any rank-based unlocks made above.
			Props_Common_Refresh_RecordCounting_UI( eType );
			
			// Reads the last used prop ID for this category from the save data. A negative ID
			// skips the search.
			int nFoucsID = 0;
			switch (eType) 
			{
			case eGameRoomPropsType.Door : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_DoorID; 
				break;
			case eGameRoomPropsType.Chair : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_ChairID; 
				break;
			case eGameRoomPropsType.Music : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_BGMID; 
				break;
			case eGameRoomPropsType.StrongBox : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_StrongBox; 
				break;
			case eGameRoomPropsType.Light : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_LightID; 
				break;
			case eGameRoomPropsType.Jewel : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_JewelID; 
				break;
			case eGameRoomPropsType.Ventilator : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_AIR_CIRCULATOR; 
				break;
			case eGameRoomPropsType.Pot : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_PotID; 
				break;
			case eGameRoomPropsType.Fertilizer : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_FertilizerID; 
				break;
			case eGameRoomPropsType.Nutritional : 
				nFoucsID = c_LoadSave.m_S_WD_Lastest_NutritionID; 
				break;
			}
			
			// Scans only the first nMax slots, so a saved ID at or beyond the table size finds no
			// slot and the strip scrolls to the start.
			int nFoucsIndex = -1;
			if (0 <= nFoucsID) 
			{
				for (int k = 0; k < nMax; ++k) 
				{
					if (nFoucsID == m_vItemIndexX[k]) {
						nFoucsIndex = k;
					}
				}
			}
			
			// A match focuses that slot in the category's tab and scrolls to it; with no match the
			// camera goes back to slot 0.
			if (0 <= nFoucsIndex) 
			{
				switch (eType) 
				{
				case eGameRoomPropsType.Door :
				{
					c_Tab_Door.SetFocus_Item(nFoucsIndex);
				}
					break;
				case eGameRoomPropsType.Chair :
				{
					c_Tab_Chair.SetFocus_Item(nFoucsIndex);
				}
					break;
				case eGameRoomPropsType.Music :
				{
					c_Tab_BGM.SetFocus_Item(nFoucsIndex);
				}
					break;
				case eGameRoomPropsType.StrongBox :
				{
					c_Tab_Safe.SetFocus_Item(nFoucsIndex);
				}
					break;
				case eGameRoomPropsType.Light :
				{
					c_Tab_Light.SetFocus_Item(nFoucsIndex);
				}
					break;
				
				case eGameRoomPropsType.Jewel :
				{
					c_Tab_Gem.SetFocus_Item(nFoucsIndex);
				}
					break;
				
				case eGameRoomPropsType.Ventilator :
				{
					c_Tab_Fan.SetFocus_Item(nFoucsIndex);
				}
					break;
				
				case eGameRoomPropsType.Pot :
				{
					c_Tab_Pot.SetFocus_Item(nFoucsIndex);
				}
					break;
				
				case eGameRoomPropsType.Fertilizer :
				{
					c_Tab_Soil.SetFocus_Item(nFoucsIndex);
				}
					break;
				
				case eGameRoomPropsType.Nutritional :
				{
					c_Tab_Nutrition.SetFocus_Item(nFoucsIndex);
				}
					break;
				}
			
				Container_Reposition( nFoucsIndex );
			} else {
				Container_Reposition( 0 );
			}
		}

		/// <summary>
		/// Updates the owned-count label and the buy button from the count owned. Doors, safes and
		/// fans are capped at 1 and chairs at 6, with a plain red "MAX". Lights, gems, pots, soil
		/// and nutrition use 99 and show the count followed by a red "(MAX)". Music returns before
		/// any change.
		/// </summary>
		public void Props_Common_Refresh_HaveNum_BuyBtn (eGameRoomPropsType eType, int nHaveNum, int nValue, eHaveStatus eHaveState, ref GameObject Go_Buy_HaveNum, ref GameObject Go_Btn_Collider, ref GameObject Go_Btn_MaxText, ref GameObject Go_Btn, ref GameObject Go_Btn_Lock)
		{
			int nLimitNum = 0;
			bool bLimitNum = false;
			
			switch (eType) 
			{
			case eGameRoomPropsType.Door : 
				{
					nLimitNum = 1;
					bLimitNum = true;
				}
				break;
			
			case eGameRoomPropsType.Chair :
				{
					nLimitNum = 6;
					bLimitNum = true;
				}
				break;
			
			case eGameRoomPropsType.Music :
				{
					return;
				}
			
			case eGameRoomPropsType.StrongBox :
				{
					nLimitNum = 1;
					bLimitNum = true;
				}
				break;
			
			case eGameRoomPropsType.Light :
				{
					nLimitNum = 99;
					bLimitNum = false;
				}
				break;
			
			case eGameRoomPropsType.Jewel :
				{
					nLimitNum = 99;
					bLimitNum = false;
				}
				break;
			
			case eGameRoomPropsType.Ventilator :
				{
					nLimitNum = 1;
					bLimitNum = true;
				}
				break;
			
			case eGameRoomPropsType.Pot :
				{
					nLimitNum = 99;
					bLimitNum = false;
				}
				break;
			
			case eGameRoomPropsType.Fertilizer :
				{
					nLimitNum = 99;
					bLimitNum = false;
				}
				break;
			
			case eGameRoomPropsType.Nutritional :
				{
					nLimitNum = 99;
					bLimitNum = false;
				}
				break;
			}
				
			// Example: a chair with nHaveNum 6 reaches its limit of 6 and shows only "MAX". A pot
			// with nHaveNum 99 shows "99" followed by a red "(MAX)". Below the limit both kinds
			// show just the number.
			if (nLimitNum <= nHaveNum) 
			{
				if (bLimitNum) 
				{
					Go_Buy_HaveNum.GetComponent <UILabel>().text = string.Format("[ff0000]MAX[-]");
				} 
				else 
				{
					Go_Buy_HaveNum.GetComponent <UILabel>().text = string.Format("{0} [ff0000](MAX)[-]", nValue);
				}
			}
			else 
			{
				if (bLimitNum) 
				{
					Go_Buy_HaveNum.GetComponent <UILabel>().text = string.Format("{0}", nValue);
				} 
				else 
				{
					Go_Buy_HaveNum.GetComponent <UILabel>().text = string.Format("{0}", nValue);
				}
			}

			// At the limit, the collider is turned off so the button can no longer be pressed, and
			// the max text is shown next to the normal button.
			if (nLimitNum <= nHaveNum) 
			{
				Go_Btn_Collider.GetComponent<BoxCollider>().enabled = false;
				Go_Btn_MaxText.SetActive( true );
				Go_Btn.SetActive( true );
				Go_Btn_Lock.SetActive( false );
			} 
			else 
			{
				Go_Btn_Collider.GetComponent<BoxCollider>().enabled = true;
				Go_Btn_MaxText.SetActive( false );
			}
			
			// Checked last, so a locked state overrides the limit result: the buy button is hidden
			// and the lock button is shown, with the collider off.
			if (eHaveState == eHaveStatus.LOCK) 
			{
				Go_Btn_Collider.GetComponent<BoxCollider>().enabled = false;
				Go_Btn_MaxText.SetActive( true );
				Go_Btn.SetActive( false );
				Go_Btn_Lock.SetActive( true );
			}
		}
		
		/// <summary>
		/// Counts how many entries of a category are owned and writes "have / total" to the record
		/// label. Statuses whose integer value is at least 1 count as owned. The total is the
		/// number of loop passes, which equals that category's max count; the loop running downward
		/// does not change either sum.
		/// </summary>
		public void Props_Common_Refresh_RecordCounting_UI ( eGameRoomPropsType eType )
		{
			int nMax = 0;
			int nHaveNum = 0;
			
			switch (eType)
			{
			case eGameRoomPropsType.Door : 
				{
					for (int k = (int)eGameRoomPropsMaxNum.DoorNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_DOOR_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Chair :
				{
					for (int k = (int)eGameRoomPropsMaxNum.ChairNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_CHAIR_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Music :
				{
					for (int k = (int)eGameRoomPropsMaxNum.BGMNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_BGM_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.StrongBox :
				{
					for (int k = (int)eGameRoomPropsMaxNum.SafeNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_STRONGBOX_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Light :
				{
					for (int k = (int)eGameRoomPropsMaxNum.LightNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_LIGHT_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Jewel :
				{
					for (int k = (int)eGameRoomPropsMaxNum.GemNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_JEWEL_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Ventilator :
				{
					for (int k = (int)eGameRoomPropsMaxNum.FanNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Pot :
				{
					for (int k = (int)eGameRoomPropsMaxNum.PotNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_POT_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Fertilizer :
				{
					for (int k = (int)eGameRoomPropsMaxNum.SoilNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_FERTILIZER_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			
			case eGameRoomPropsType.Nutritional :
				{
					for (int k = (int)eGameRoomPropsMaxNum.NutritionNum - 1; k >= 0; --k) 
					{
						++nMax;
						if (1 <= (int)c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[k]) 
						{
							++nHaveNum;
						}
					}
				}
				break;
			}
			
			// Re-enables the label, which SetVisible_Panel hides while the "no weed" panel is
			// open.
			m_Record_Num_Label.SetActive(true);
			m_Record_Num_Label.GetComponent <UILabel>().text = string.Format( "{0} / {1}", nHaveNum, nMax );
		}

		/// <summary>
		/// Unlocks one prop by paying its DestoryCost in diamonds. It validates the type and ID,
		/// checks the balance, deducts and plays a sound, marks the New notice as confirmed, moves
		/// a locked status to NotHave, and then refreshes the caller's widgets and the matching
		/// slot.
		/// </summary>
		public void Props_Common_Click_Unlock (eGameRoomPropsType eType, ref GameObject Go_Lock_Sprite, int nID, ref GameObject Go_HaveNumLabel, ref GameObject Go_Btn_Collider, ref GameObject Go_Label, ref GameObject Go_Btn, ref GameObject Go_Btn_MaxText, ref GameObject Go_Unlock)
		{
			int nNum = 0;
			
			switch (eType) 
			{
			case eGameRoomPropsType.Door : 
				{
					nNum = (int)eGameRoomPropsMaxNum.DoorNum;
				}
				break;
			
			case eGameRoomPropsType.Chair :
				{
					nNum = (int)eGameRoomPropsMaxNum.ChairNum;
				}
				break;
			
			case eGameRoomPropsType.Music :
				{
					nNum = (int)eGameRoomPropsMaxNum.BGMNum;
				}
				break;
			
			case eGameRoomPropsType.StrongBox :
				{
					nNum = (int)eGameRoomPropsMaxNum.SafeNum;
				}
				break;
			
			case eGameRoomPropsType.Light :
				{
					nNum = (int)eGameRoomPropsMaxNum.LightNum;
				}
				break;
			
			case eGameRoomPropsType.Jewel :
				{
					nNum = (int)eGameRoomPropsMaxNum.GemNum;
				}
				break;
			
			case eGameRoomPropsType.Ventilator :
				{
					nNum = (int)eGameRoomPropsMaxNum.FanNum;
				}
				break;
			
			case eGameRoomPropsType.Pot :
				{
					nNum = (int)eGameRoomPropsMaxNum.PotNum;
				}
				break;
			
			case eGameRoomPropsType.Fertilizer :
				{
					nNum = (int)eGameRoomPropsMaxNum.SoilNum;
				}
				break;
			
			case eGameRoomPropsType.Nutritional :
				{
					nNum = (int)eGameRoomPropsMaxNum.NutritionNum;
				}
				break;
			
			default : 
				{
					if (StaticDataSingleton.IsTrace) {
					}
					
					return;
				}
			}
			
			// IDs are checked against the category count before any table or save array is
			// indexed. An out-of-range ID returns with nothing charged.
			if (0 > nID || nNum <= nID) 
			{
				return;
			}
			
			GameConstData_Props ConstPropsData = null;
			switch (eType) 
			{
			case eGameRoomPropsType.Door : 
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Door[nID];
				}
				break;
			
			case eGameRoomPropsType.Chair :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Chair[nID];
				}
				break;
			
			case eGameRoomPropsType.Music :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Music[nID];
				}
				break;
			
			case eGameRoomPropsType.StrongBox :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_StrongBox[nID];
				}
				break;

			case eGameRoomPropsType.Light :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Light[nID];
				}
				break;
			
			case eGameRoomPropsType.Jewel :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Jewel[nID];
				}
				break;
			
			case eGameRoomPropsType.Ventilator :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Ventilator[nID];
				}
				break;
			
			case eGameRoomPropsType.Pot :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Pot[nID];
				}
				break;
			
			case eGameRoomPropsType.Fertilizer :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Fertilizer[nID];
				}
				break;
			
			case eGameRoomPropsType.Nutritional :
				{
					ConstPropsData = GameConstData.dul.m_Const_lstProps_Nutrition[nID];
				}
				break;
			}
			
			if (null == ConstPropsData) 
			{
				return;
			}

			// The diamond balance is read through the UI-facing getter and compared with the table
			// cost.
			long nCost = ConstPropsData.DestoryCost;
			if (c_LoadSave.Get_Diamond_UIValue () < nCost) 
			{
				// Shortage shows an OK message box, but only when one is not already open, so
				// repeated taps do not stack boxes. Nothing is charged in this case.
				if( false == m_GAMELOGIC.GetComponent <GameOnOffManager>().IsVisible_Y_MessageBox() )
				{ 
					m_GAMELOGIC.GetComponent <GameOnOffManager>().SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK,
					                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond,
					                                                                     true,
					                                                                     eGameCostType.None,
					                                                                     eGamePrizeType.None,
					                                                                     0,
					                                                                     0,
					                                                                     0.0f );
				}

				return;
			}

			// Payment happens before any save state changes, so a later early return cannot give a
			// free unlock.
			c_GameOnOffManager.Apply_Value_Diamond( -nCost, eSpecialPayType.None );
			c_GameOnOffManager.Spawn_SoundEffect( eGameSoundEffectType.Cash_Register );

			// The status is read before any change, and the New notice is marked confirmed for
			// this prop at the same time.
			eHaveStatus eHaveStatus = eHaveStatus.NotHave_NotSee;
			switch (eType) {
			case eGameRoomPropsType.Door : 
				eHaveStatus = c_LoadSave.m_vS_WD_DOOR_Value [nID];
				c_LoadSave.m_vS_WD_DOOR_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Chair :
				eHaveStatus = c_LoadSave.m_vS_WD_CHAIR_Value[nID];
				c_LoadSave.m_vS_WD_CHAIR_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Music :
				eHaveStatus = c_LoadSave.m_vS_WD_BGM_Value[nID];
				c_LoadSave.m_vS_WD_BGM_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.StrongBox :
				eHaveStatus = c_LoadSave.m_vS_WD_STRONGBOX_Value[nID];
				c_LoadSave.m_vS_WD_STRONGBOX_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Light :
				eHaveStatus = c_LoadSave.m_vS_WD_LIGHT_Value[nID];
				c_LoadSave.m_vS_WD_LIGHT_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Jewel :
				eHaveStatus = c_LoadSave.m_vS_WD_JEWEL_Value[nID];
				c_LoadSave.m_vS_WD_JEWEL_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Ventilator :
				eHaveStatus = c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[nID];
				c_LoadSave.m_vS_WD_AIR_CIRCULATOR_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Pot :
				eHaveStatus = c_LoadSave.m_vS_WD_POT_Value[nID];
				c_LoadSave.m_vS_WD_POT_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Fertilizer :
				eHaveStatus = c_LoadSave.m_vS_WD_FERTILIZER_Value[nID];
				c_LoadSave.m_vS_WD_FERTILIZER_NewNotify[nID] = eNewNotify.Confirm;
				break;
			
			case eGameRoomPropsType.Nutritional :
				eHaveStatus = c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[nID];
				c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_NewNotify[nID] = eNewNotify.Confirm;
				break;
			}
			
			// Only statuses with an integer value of -1 or below are moved to NotHave. Higher
			// statuses keep their value, but the widgets below are still redrawn as unlocked.
			if (-1 >= (int)eHaveStatus) {
				switch (eType) {
				case eGameRoomPropsType.Door : 
					c_LoadSave.m_vS_WD_DOOR_Value [nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Chair :
					c_LoadSave.m_vS_WD_CHAIR_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Music :
					c_LoadSave.m_vS_WD_BGM_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.StrongBox :
					c_LoadSave.m_vS_WD_STRONGBOX_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Light :
					c_LoadSave.m_vS_WD_LIGHT_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Jewel :
					c_LoadSave.m_vS_WD_JEWEL_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Ventilator :
					c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Pot :
					c_LoadSave.m_vS_WD_POT_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Fertilizer :
					c_LoadSave.m_vS_WD_FERTILIZER_Value[nID] = eHaveStatus.NotHave;
					break;
				
				case eGameRoomPropsType.Nutritional :
					c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[nID] = eHaveStatus.NotHave;
					break;
				}

				Props_Common_Refresh_RecordCounting_UI( eType );
			}
			
			// The caller's lock sprite gets the unlock tint, and its unlock object and label are
			// hidden.
			Go_Lock_Sprite.GetComponent <UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
			Go_Unlock.SetActive(false);
			Go_Label.SetActive(false);

			// Tells the game manager which prop of which category was unlocked, so listeners
			// elsewhere can react.
			c_GameOnOffManager.OnNotify_Do_Unlock_Room_Props( eType, nID );
			
			// Music keeps no owned count, so nHaveNum stays 0 for it.
			// Props_Common_Refresh_HaveNum_BuyBtn returns at once for music anyway.
			int nHaveNum = 0;
			switch (eType) {
			case eGameRoomPropsType.Door : 
				nHaveNum = c_LoadSave.m_vS_WD_DOOR_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Chair :
				nHaveNum = c_LoadSave.m_vS_WD_CHAIR_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Music :
				break;
			
			case eGameRoomPropsType.StrongBox :
				nHaveNum = c_LoadSave.m_vS_WD_STRONGBOX_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Light :
				nHaveNum = c_LoadSave.m_vS_WD_LIGHT_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Jewel :
				nHaveNum = c_LoadSave.m_vS_WD_JEWEL_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Ventilator :
				nHaveNum = c_LoadSave.m_vS_WD_AIR_CIRCULATOR_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Pot :
				nHaveNum = c_LoadSave.m_vS_WD_POT_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Fertilizer :
				nHaveNum = c_LoadSave.m_vS_WD_FERTILIZER_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Nutritional :
				nHaveNum = c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[nID];
				break;
			}
			int nValue = nHaveNum;
			
			// Passing NotHave makes sure the lock override in the button helper is not applied
			// after a successful unlock.
			Props_Common_Refresh_HaveNum_BuyBtn (eType, nHaveNum, nValue, eHaveStatus.NotHave, ref Go_HaveNumLabel, ref Go_Btn_Collider, ref Go_Label, ref Go_Btn, ref Go_Btn_MaxText);
			
			// Finds the first slot mapped to this prop ID and redraws it as unlocked but not
			// owned. If no slot shows the prop, nothing is redrawn.
			int nViewID = 0;
			for (int i = 0 ; i < (int)eGameRoomPropsMaxNum.MaximumNum ; ++i )
			{
				// 선택 객실 소품을 획득 했으므로 갱신하라.
				if (nID == m_vItemIndexX[i]) 
				{
					// Update UI for focus
					nViewID = i;
					m_vItems_Not_Have_SpriteX[nViewID].SetActive(true);
					m_vItems_UnLock_Level_LabelX[nViewID].SetActive(false);
					m_vItems_Lock_SpriteX[nViewID].SetActive(false);
					m_vItems_1_Full_UISpriteX[nViewID].GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
					break;
				}
			}
		}

		/// <summary>
		/// Buys one unit of a prop. It validates the type and ID, chooses currency and price from
		/// the table, halves the nutrition price when the expert is owned, and charges or returns
		/// on shortage. After a successful charge it marks the prop owned if needed, increases its
		/// owned count, and refreshes the button, the slot and the close button.
		/// </summary>
		public void Props_Common_Click_Buy (eGameRoomPropsType eType, int nID, ref GameObject Go_HaveNumLabel, ref GameObject Go_Btn_Collider, ref GameObject Go_Label, ref GameObject Go_Btn, ref GameObject Go_Btn_MaxText, ref GameObject Go_Close_BTN)
		{
			int nNum = 0;
			switch (eType) {
			case eGameRoomPropsType.Door : 
				nNum = (int)eGameRoomPropsMaxNum.DoorNum;
				break;
			
			case eGameRoomPropsType.Chair :
				nNum = (int)eGameRoomPropsMaxNum.ChairNum;
				break;
			
			case eGameRoomPropsType.Music :
				nNum = (int)eGameRoomPropsMaxNum.BGMNum;
				break;
			
			case eGameRoomPropsType.StrongBox :
				nNum = (int)eGameRoomPropsMaxNum.SafeNum;
				break;
			
			case eGameRoomPropsType.Light :
				nNum = (int)eGameRoomPropsMaxNum.LightNum;
				break;
			
			case eGameRoomPropsType.Jewel :
				nNum = (int)eGameRoomPropsMaxNum.GemNum;
				break;
			
			case eGameRoomPropsType.Ventilator :
				nNum = (int)eGameRoomPropsMaxNum.FanNum;
				break;
			
			case eGameRoomPropsType.Pot :
				nNum = (int)eGameRoomPropsMaxNum.PotNum;
				break;
			
			case eGameRoomPropsType.Fertilizer :
				nNum = (int)eGameRoomPropsMaxNum.SoilNum;
				break;
			
			case eGameRoomPropsType.Nutritional :
				nNum = (int)eGameRoomPropsMaxNum.NutritionNum;
				break;
			
			default : 
				return;
			}
			
			// An out-of-range ID returns before any charge.
			if (0 > nID || nNum <= nID) {
				return;
			}
			
			GameConstData_Props ConstPropsData = null;
			switch (eType) {
			case eGameRoomPropsType.Door : 
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Door[nID];
				break;
			
			case eGameRoomPropsType.Chair :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Chair[nID];
				break;
			
			case eGameRoomPropsType.Music :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Music[nID];
				break;
			
			case eGameRoomPropsType.StrongBox :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_StrongBox[nID];
				break;

			case eGameRoomPropsType.Light :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Light[nID];
				break;
			
			case eGameRoomPropsType.Jewel :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Jewel[nID];
				break;
			
			case eGameRoomPropsType.Ventilator :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Ventilator[nID];
				break;
			
			case eGameRoomPropsType.Pot :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Pot[nID];
				break;
			
			case eGameRoomPropsType.Fertilizer :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Fertilizer[nID];
				break;
			
			case eGameRoomPropsType.Nutritional :
				ConstPropsData = GameConstData.dul.m_Const_lstProps_Nutrition[nID];
				break;
			}
			
			if (null == ConstPropsData) 
			{
				return;
			}
			
			// A LockCost of 0 means the price is UnlockCost in HIGH currency; any other LockCost
			// is charged in diamonds. Example: LockCost 0 with UnlockCost 500 costs 500 HIGH,
			// while LockCost 20 costs 20 diamonds whatever UnlockCost is.
			eGameCostType costType = eGameCostType.None;
			long nCost = 0;
			if (0 == ConstPropsData.LockCost) 
			{
				costType = eGameCostType.HIGH;
				nCost = ConstPropsData.UnlockCost;
			} 
			else 
			{
				costType = eGameCostType.Diamond;
				nCost = ConstPropsData.LockCost;
			}
			
			// Nutrition gets a half-price discount when the saved value for the
			// pesticides_scientist expert is at least 1.
			if (eGameRoomPropsType.Nutritional == eType) 
			{
				if (1 <= (int)c_LoadSave.m_vS_ExpertItems_Value[ (int)eGameExpert.pesticides_scientist ]) 
				{
					// Integer division rounds down, so a price of 25 becomes 12.
					nCost /= 2;
				}
			}
			
			// Each currency branch checks the balance, shows its own shortage message only if no
			// message box is already open, and returns before any save data changes.
			switch (costType) 
			{
			case eGameCostType.HIGH:
				{
					if (c_LoadSave.Get_HIGH_UIValue() < nCost) 
					{
						if (false == m_GAMELOGIC.GetComponent <GameOnOffManager>().IsVisible_Y_MessageBox())
						{
							m_GAMELOGIC.GetComponent <GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,
							                                                                    eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH,
							                                                                    true,
							                                                                    eGameCostType.None,
							                                                                    eGamePrizeType.None,
							                                                                    0,
							                                                                    0,
							                                                                    0.0f);
						}
						
						return;
					}
					
					c_GameOnOffManager.Apply_Value_HIGH(-nCost, eSpecialPayType.None);
				}
				break;
			
			case eGameCostType.Diamond:
				{
					if (c_LoadSave.Get_Diamond_UIValue() < nCost) 
					{
						if (false == m_GAMELOGIC.GetComponent <GameOnOffManager>().IsVisible_Y_MessageBox()) 
						{
							m_GAMELOGIC.GetComponent <GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,
							                                                                    eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond,
							                                                                    true,
							                                                                    eGameCostType.None,
							                                                                    eGamePrizeType.None,
							                                                                    0,
							                                                                    0,
							                                                                    0.0f);
						}
						
						return;
					}
					
					c_GameOnOffManager.Apply_Value_Diamond(-nCost, eSpecialPayType.None);
				}
				break;
			
			default : 
				return;
			}

			// Reached only after a successful charge.
			c_GameOnOffManager.Spawn_SoundEffect( eGameSoundEffectType.Cash_Register );

			// Read before the status update below. This pre-purchase value is what later goes to
			// the button helper, so a prop that was locked before buying still shows the lock
			// state there.
			eHaveStatus eHaveStatus = eHaveStatus.NotHave_NotSee;
			switch (eType) {
			case eGameRoomPropsType.Door : 
				eHaveStatus = c_LoadSave.m_vS_WD_DOOR_Value [nID];
				break;
			
			case eGameRoomPropsType.Chair :
				eHaveStatus = c_LoadSave.m_vS_WD_CHAIR_Value[nID];
				break;
			
			case eGameRoomPropsType.Music :
				eHaveStatus = c_LoadSave.m_vS_WD_BGM_Value[nID];
				break;
			
			case eGameRoomPropsType.StrongBox :
				eHaveStatus = c_LoadSave.m_vS_WD_STRONGBOX_Value[nID];
				break;
			
			case eGameRoomPropsType.Light :
				eHaveStatus = c_LoadSave.m_vS_WD_LIGHT_Value[nID];
				break;
			
			case eGameRoomPropsType.Jewel :
				eHaveStatus = c_LoadSave.m_vS_WD_JEWEL_Value[nID];
				break;
			
			case eGameRoomPropsType.Ventilator :
				eHaveStatus = c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[nID];
				break;
			
			case eGameRoomPropsType.Pot :
				eHaveStatus = c_LoadSave.m_vS_WD_POT_Value[nID];
				break;
			
			case eGameRoomPropsType.Fertilizer :
				eHaveStatus = c_LoadSave.m_vS_WD_FERTILIZER_Value[nID];
				break;
			
			case eGameRoomPropsType.Nutritional :
				eHaveStatus = c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[nID];
				break;
			}

			// Any status below 1, meaning not owned, becomes Have, and the record counter is
			// redrawn. Props already owned skip this step.
			if (1 > (int)eHaveStatus) {
				switch (eType) {
				case eGameRoomPropsType.Door : 
					c_LoadSave.m_vS_WD_DOOR_Value [nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Chair :
					c_LoadSave.m_vS_WD_CHAIR_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Music :
					c_LoadSave.m_vS_WD_BGM_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.StrongBox :
					c_LoadSave.m_vS_WD_STRONGBOX_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Light :
					c_LoadSave.m_vS_WD_LIGHT_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Jewel :
					c_LoadSave.m_vS_WD_JEWEL_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Ventilator :
					c_LoadSave.m_vS_WD_AIR_CIRCULATOR_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Pot :
					c_LoadSave.m_vS_WD_POT_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Fertilizer :
					c_LoadSave.m_vS_WD_FERTILIZER_Value[nID] = eHaveStatus.Have;
					break;
				
				case eGameRoomPropsType.Nutritional :
					c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_Value[nID] = eHaveStatus.Have;
					break;
				}

				Props_Common_Refresh_RecordCounting_UI( eType );
			}
			
			// Every purchase adds one to the owned count except music, which keeps no count.
			switch (eType) {
			case eGameRoomPropsType.Door : 
				c_LoadSave.m_vS_WD_DOOR_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Chair :
				c_LoadSave.m_vS_WD_CHAIR_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Music :
				break;
			
			case eGameRoomPropsType.StrongBox :
				c_LoadSave.m_vS_WD_STRONGBOX_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Light :
				c_LoadSave.m_vS_WD_LIGHT_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Jewel :
				c_LoadSave.m_vS_WD_JEWEL_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Ventilator :
				c_LoadSave.m_vS_WD_AIR_CIRCULATOR_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Pot :
				c_LoadSave.m_vS_WD_POT_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Fertilizer :
				c_LoadSave.m_vS_WD_FERTILIZER_HaveNum[nID]++;
				break;
			
			case eGameRoomPropsType.Nutritional :
				c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[nID]++;
				break;
			}
			
			// Read back after the increment. Example: a chair owned 5 times becomes 6, which
			// reaches its limit and shows "MAX" with the button disabled.
			int nHaveNum = 0;
			switch (eType) {
			case eGameRoomPropsType.Door : 
				nHaveNum = c_LoadSave.m_vS_WD_DOOR_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Chair :
				nHaveNum = c_LoadSave.m_vS_WD_CHAIR_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Music :
				break;
			
			case eGameRoomPropsType.StrongBox :
				nHaveNum = c_LoadSave.m_vS_WD_STRONGBOX_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Light :
				nHaveNum = c_LoadSave.m_vS_WD_LIGHT_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Jewel :
				nHaveNum = c_LoadSave.m_vS_WD_JEWEL_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Ventilator :
				nHaveNum = c_LoadSave.m_vS_WD_AIR_CIRCULATOR_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Pot :
				nHaveNum = c_LoadSave.m_vS_WD_POT_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Fertilizer :
				nHaveNum = c_LoadSave.m_vS_WD_FERTILIZER_HaveNum[nID];
				break;
			
			case eGameRoomPropsType.Nutritional :
				nHaveNum = c_LoadSave.m_vS_WD_NUTRITIONAL_SUPPLEMENT_HaveNum[nID];
				break;
			}
			int nValue = nHaveNum;
			
			Props_Common_Refresh_HaveNum_BuyBtn (eType, nHaveNum, nValue, eHaveStatus, ref Go_HaveNumLabel, ref Go_Btn_Collider, ref Go_Label, ref Go_Btn, ref Go_Btn_MaxText);
			
			// Tells the game manager about the purchase after the save data and button are
			// updated.
			m_GAMELOGIC.GetComponent <GameOnOffManager>().OnNotify_Do_Buy_Room_Props( eType, nID );
			
			// Finds the first slot mapped to this prop ID and hides its "not have" marker; the
			// other slots are left as they are.
			int nViewID = 0;
			for (int i = 0 ; i < (int)eGameRoomPropsMaxNum.MaximumNum ; ++i )
			{
				// 구매한 것이 선택 객실 소품이라면 갱신하라.
				if (nID == m_vItemIndexX[i]) 
				{
					nViewID = i;
					m_vItems_Not_Have_SpriteX[nViewID].SetActive(false);
					break;
				}
			}

			// During any select operation, including chair and door, the optional close button is
			// shown after a purchase. Info-only operations and the client and showcase operations
			// leave it unchanged.
			if (null != Go_Close_BTN) {
				switch (c_LoadSave.m_Room_Operation_Type) {
				case eGameRoom_Operation.Chair : 
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Door :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Seed_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Pot_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Soil_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Light_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Gem_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Nutrition_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Safe_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Fan_Select :
					Go_Close_BTN.SetActive(true);
					break;
				case eGameRoom_Operation.Music_Select :
					Go_Close_BTN.SetActive(true);
					break;
				}
			}
		}
		
		void Awake()
		{
		}
		
		void Start ()
		{
		}
		
		/// <summary>
		/// Runs every frame to replay a deferred camera reposition once the item container is
		/// active.
		/// </summary>
		void Update ()
		{
			Update_Container_Reposition ();
		}
	}
}
