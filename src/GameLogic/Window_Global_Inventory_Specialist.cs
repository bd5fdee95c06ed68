/*
 * Runs an inventory tab that lists up to ten expert items and shows a detail panel for whichever
 * one is pressed. The ten slot objects are found under the item container once, then filled from
 * the expert status array in the shared GameLogicData_LoadSave and from the constant expert table.
 * Visible experts are packed into slots in data order, and m_Item_DataIndex maps each slot back to
 * its expert. Buying and instant unlocking check and deduct currency through GameOnOffManager,
 * change the saved status, redraw the panel and save; the tab's New badge and lock come from the
 * same save data. OnGameInit must run before the tab is first shown, Tab_Enable loads the atlas
 * and refreshes, Tab_Disable releases it, and Update completes any deferred camera reposition.
 */
using System.Text;
using UnityEngine;

namespace GameLogic
{
	public class Window_Global_Inventory_Specialist : MonoBehaviour
	{
		#region Vars

		/// <summary>
		/// Object carrying the GameLogicData, GameLogicData_LoadSave and GameOnOffManager
		/// components that this window reads from and calls into.
		/// </summary>
		public GameObject m_GAMELOGIC;

		public GameObject		m_Item_Camera;
		public GameObject 		m_Scroll_Icon;
		public GameObject		m_Record_Num_Label;
		private string			m_TempString;
		private GameLogicData_LoadSave m_LoadSave;	// need to get it because the state is not decided when the game started

		public GameObject 		m_Tab;
		public GameObject		m_Tab_LockIcon;
		public GameObject		m_Tab_New;
		public GameObject		m_Tab_Highlight_Btn;
		public GameObject		m_Tab_SlicedSprite_Btn;
		public GameObject		m_Tab_Content;
		private UIAtlas			m_Atlas;

		private StringBuilder	m_StringBuilder = new StringBuilder();

		private bool			m_IsInit;

		public GameObject		m_ItemContainer;
		/// <summary>
		/// The per-slot arrays hold ten entries, one for each "Expert Item 00" to "Expert Item 09"
		/// child, filled by Item_Init; an entry whose child is missing stays null.
		/// </summary>
		private GameObject[]	m_Items = new GameObject[10];
		private GameObject[]	m_Item_Sprites = new GameObject[10];
		private GameObject[]	m_Item_Bars = new GameObject[10];
		private GameObject[]	m_Item_News = new GameObject[10];
		private GameObject[]	m_Item_Locks = new GameObject[10];
		private GameObject[]	m_Item_UnlockLevelLabels = new GameObject[10];
		private GameObject[]	m_Item_NotHaves = new GameObject[10];
		/// <summary>
		/// Slot-to-expert map: entry n is the index into the expert table and save arrays for the
		/// expert that slot n shows. Refresh_UI rebuilds it.
		/// </summary>
		private int[]			m_Item_DataIndex = new int[10];
		/// <summary>
		/// -1 means no slot has been focused yet; SetFocus_Item checks this so that the first press
		/// does not try to restore a previous slot.
		/// </summary>
		private int				m_LastFocus = -1;
		/// <summary>
		/// Expert data index of the focused slot, -1 until the first focus; the buy and unlock
		/// handlers return at once when it is outside 0..9.
		/// </summary>
		private int				m_CurFocus = -1;

		public GameObject		m_Camera_Container;
		private bool			m_NeedReposition;
		/// <summary>
		/// Local position the camera container starts from on every reposition; only its x is ever
		/// shifted.
		/// </summary>
		private Vector3			m_CameraBasePos = new Vector3(1152.294f, 9073.827f, 0f);
		private Vector3			m_CameraPos = new Vector3(0f, 0f, 0f);
		/// <summary>
		/// Glow background width up to which the camera is not shifted.
		/// </summary>
		private int				m_BaseWidth = 1388;
		
		public GameObject		m_ExpertItem_Info_Panel;
		public GameObject		m_BG_Icon;
		public GameObject		m_Text_Label;
		public GameObject		m_Desc_Label;
		public GameObject		m_New_Sprite;
		
		public GameObject		m_Buy_Btn;
		public GameObject		m_BuyType_Icon;
		public GameObject		m_BuyValue_Label;

		public GameObject		m_Unlock_Now_Btn;
		public GameObject		m_Unlock_Now_Value_Label;

		public GameObject		m_EffectSprite_1;
		public GameObject		m_EffectSprite_2;
		public GameObject		m_EffectSprite_3;
		public GameObject		m_EffectSprite_4;
		public GameObject		m_EffectLabel_1;
		public GameObject		m_EffectLabel_2;
		public GameObject		m_EffectLabel_3;
		public GameObject		m_EffectLabel_4;
		/// <summary>
		/// Slot index, not expert index, of the focused item; the handlers use it to reach slot
		/// visuals after a purchase or unlock.
		/// </summary>
		private int				m_CurSelectIndex = 0;

		public GameObject		m_BG_Glow;

		public GameObject		m_EffectSprite_1_Value_Label;
		public GameObject		m_EffectSprite_2_Value_Label;
		public GameObject		m_EffectSprite_3_Value_Label;
		public GameObject		m_EffectSprite_4_Value_Label;
		public GameObject		m_EffectSprite_1_Value_Unknown_Label;
		public GameObject		m_EffectSprite_2_Value_Unknown_Label;
		public GameObject		m_EffectSprite_3_Value_Unknown_Label;
		public GameObject		m_EffectSprite_4_Value_Unknown_Label;
		/// <summary>
		/// Filled in OnGameInit so that entry n holds GameCommonStruct.Color_Rank_0n.
		/// </summary>
		private Color[]			m_RankColors = new Color[10];

		#endregion

		#region FUNCTION - SPECIAL

		/// <summary>
		/// Toggles the object's active state and its Camera component together.
		/// </summary>
		public void SetOnOff_ItemCamera(bool on)
		{
			m_Item_Camera.SetActive(on);
			m_Item_Camera.GetComponent<Camera>().enabled = on;
		}

		/// <summary>
		/// Hides the detail panel when the tab is closed, if the panel is assigned.
		/// </summary>
		private void Test_Disable()
		{
			if(m_ExpertItem_Info_Panel)
			{
				m_ExpertItem_Info_Panel.SetActive(false);
			}
		}

		/// <summary>
		/// Refresh path used when the tab opens. It stops silently while game data is not ready or
		/// while the item container is inactive, so the slots keep their last state until the next
		/// Tab_Enable succeeds.
		/// </summary>
		private void Test_Enable()
		{
			if(null == m_LoadSave)
			{
				m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}

			if(false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
			{
				return;
			}

			if(false == m_ItemContainer.active)
			{
				return;
			}

			Refresh_UI();

			Check_Lock();
		}

		#endregion

		#region FUNCTION - TAB

		public void SetTab_New(bool isNew)
		{
			m_Tab_New.SetActive(isNew);
		}

		/// <summary>
		/// Locking shows the lock icon and disables the tab's BoxCollider so presses stop reaching
		/// it; unlocking reverses both.
		/// </summary>
		public void SetTab_Lock(bool isLock)
		{
			if(isLock)
			{
				m_Tab_LockIcon.SetActive(true);

				m_Tab.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				m_Tab_LockIcon.SetActive(false);

				m_Tab.GetComponent<BoxCollider>().enabled = true;
			}
		}

		/// <summary>
		/// Loads the atlas only when none is held, which is on the first open or after Tab_Disable
		/// cleared it, and assigns it to every slot sprite that Item_Init found. If the load fails,
		/// the method returns before refreshing, so the slots stay as they were.
		/// </summary>
		public void Tab_Enable()
		{
			if(null == m_Atlas)
			{
				m_Atlas = Resources.Load("Atlas/UI_InGame_Various_Atlas", typeof(UIAtlas)) as UIAtlas;
				if(null == m_Atlas)
				{
					return;
				}

				for(int i=0; i<m_Item_Sprites.Length; i++)
				{
					if(m_Item_Sprites[i])
					{
						m_Item_Sprites[i].GetComponent<UISprite>().atlas = m_Atlas;
					}
				}
			}

			Test_Enable();
		}

		/// <summary>
		/// Clears the atlas from every slot sprite and drops the cached reference before
		/// GameCommonStruct.Manage_Memory runs, so this window holds no reference to it; the next
		/// Tab_Enable loads it again.
		/// </summary>
		public void Tab_Disable()
		{
			for(int i=0; i<m_Item_Sprites.Length; i++)
			{
				if(m_Item_Sprites[i])
				{
					m_Item_Sprites[i].GetComponent<UISprite>().atlas = null;
				}
			}

			m_Atlas = null;

			Test_Disable();

			GameCommonStruct.Manage_Memory();
		}

		#endregion

		#region FUNCTION - ITEM

		/// <summary>
		/// Sets m_IsInit first, which lets Refresh_UI run from then on. Slot names use two-digit
		/// indices, so i = 3 looks up "Expert Item 03", the same form OnItem_Press_Expert parses
		/// back.
		/// </summary>
		public void Item_Init()
		{
			m_IsInit = true;

			for(int i=0; i<10; i++)
			{
				string name = string.Format("Expert Item {0:D2}", i);
				Transform child = m_ItemContainer.transform.FindChild(name);
				if(child)
				{
					m_Items[i] = child.gameObject;
				}
			}

			// For each slot that was found, the path Item/Contents and all six named children
			// under it must exist, or the FindChild(...).gameObject chain throws.
			for(int i=0; i<m_Items.Length; i++)
			{
				if(null == m_Items[i])
				{
					continue;
				}

				GameObject contents = m_Items[i].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
				m_Item_Sprites[i] = contents.transform.FindChild("UISprite").gameObject;
				m_Item_Bars[i] = contents.transform.FindChild("UISprite_Bar").gameObject;
				m_Item_News[i] = contents.transform.FindChild("New").gameObject;
				m_Item_Locks[i] = contents.transform.FindChild("_LOCK_Sprite").gameObject;
				m_Item_UnlockLevelLabels[i] = contents.transform.FindChild("_Unlock_Level_Label").gameObject;
				m_Item_NotHaves[i] = contents.transform.FindChild("_NOT HAVE Sprite").gameObject;
			}
		}

		/// <summary>
		/// index is a slot index; the slot must have been found by Item_Init.
		/// </summary>
		public void Item_Show(int index)
		{
			m_Items[index].SetActive(true);
		}

		public void Item_Hide(int index)
		{
			m_Items[index].SetActive(false);
		}

		public void OnItem_Press_Expert(GameObject item)
		{
			// press items area, but must do sound by yourself
			GetComponent<Window_Global_Inventory>().OnPress_UIArea();

			// Recovers the slot index from the pressed object's name. "Expert Item 07" gives
			// Substring(12, 2) = "07", and int.Parse gives 7. A name that is not in that form
			// makes the parse throw.
			m_TempString = item.gameObject.name.Substring("Expert Item ".Length, 2);
			int index = int.Parse(m_TempString);

			// GUI
			SetFocus_Item(index);

			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
			// The scroll hint icon is hidden once any item has been pressed.
			m_Scroll_Icon.SetActive(false);
		}

		#endregion

		#region FUNCTION - PUBLIC

		/// <summary>
		/// Redraws the panel for the current slot so that prices, buttons and status follow changed
		/// save data; before any press this is slot 0.
		/// </summary>
		public void Refresh_For_CashStore()
		{
			SetFocus_Item(m_CurSelectIndex);
		}

		#endregion

		#region FUNCTION - PRIVATE

		/// <summary>
		/// Draws the detail panel for a slot. After the first focus, the previously focused slot
		/// gets its normal colour back and its New marker hidden, because viewing it already
		/// confirmed it. The expert shown is found through m_Item_DataIndex.
		/// </summary>
		private void SetFocus_Item(int index)
		{
			// normal back
			if(-1 != m_LastFocus)
			{
				m_Items[m_CurSelectIndex].GetComponent<UISprite>().color = GameCommonStruct.Color_Item_Normal;
				m_Item_News[m_CurSelectIndex].SetActive(false);
			}

			// back touch back
			m_Items[index].GetComponent<UISprite>().color = GameCommonStruct.Color_Item_Focus;

			m_CurSelectIndex = index;

			// All three receive the expert index, not the slot index, and every table and save
			// lookup below uses m_CurFocus. The assignment into m_LoadSave also stores the choice
			// in save data.
			m_CurFocus = m_LastFocus = m_LoadSave.m_S_LastFocus_ExpertItems = m_Item_DataIndex[index];
			
			// Active
			m_ExpertItem_Info_Panel.SetActive(true);
			m_BG_Icon.SetActive(true);
			m_Text_Label.SetActive(true);
			m_Desc_Label.SetActive(true);
			m_New_Sprite.SetActive(true);
			
			// GetLocalizeString receives the key in m_TempString, and after it returns
			// m_TempString is used as the display text.
			m_TempString = GameConstData.dul.m_Const_lstExperts[m_CurFocus].GetLocalizationKey_Title(m_CurFocus);
			m_Text_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
			m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
			m_Text_Label.GetComponent<UILabel>().text = m_TempString;

			m_TempString = GameConstData.dul.m_Const_lstExperts[m_CurFocus].GetLocalizationKey_Desc(m_CurFocus);
			m_Desc_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
			m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
			m_Desc_Label.GetComponent<UILabel>().text = m_TempString;

			// The description label is rebuilt here: the localized description, a line break, the
			// stat text section, another line break, then the localized special skill. The result
			// replaces the plain description set just above.
			m_StringBuilder.Length = 0;

			m_StringBuilder.Append(m_TempString);
			m_StringBuilder.Append("\n");

			// appendText decides whether stat text is written into the builder; appended records
			// whether a ", " separator must come before the next entry.
			bool appendText = false;
			bool appended = false;
			int effectCount = 0;

			// All four effect slots start hidden. Each positive stat below, in the fixed order
			// Charisma, Farm, Lab, Money, Information, Lobby, Luck, takes the next slot through
			// effectCount. For example, an expert with only Farm 5 and Luck 3 shows Farm in slot 1
			// and Luck in slot 2, and slots 3 and 4 stay hidden.
			m_EffectSprite_1.SetActive(false);
			m_EffectSprite_2.SetActive(false);
			m_EffectSprite_3.SetActive(false);
			m_EffectSprite_4.SetActive(false);

			// Charisma
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Productivity)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Charisma;
				float charisma = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Productivity;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", charisma, m_TempString));
					appended = true;
				}

				// When more than four stats are positive, the fifth and later ones match no case
				// and are not shown; only the count rises.
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
						// "{0:n0}" rounds to a whole number with group separators, so 1234.6 shows
						// as "+1,235".
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", charisma);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", charisma);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", charisma);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Charisma";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", charisma);
						break;
				}
				
				effectCount ++;
			}

			// Farm
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Popularity)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Farm_management;
				float farm = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Popularity;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", farm, m_TempString));
					appended = true;
				}
				
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", farm);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", farm);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", farm);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Farm";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", farm);
						break;
				}

				effectCount ++;
			}

			// Lab
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Attraction)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Laborator_management;
				float lab = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Attraction;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", lab, m_TempString));
					appended = true;
				}
				
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", lab);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", lab);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", lab);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Lab";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", lab);
						break;
				}

				effectCount ++;
			}

			// Money
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_workmanship)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Asset_management;
				float money = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_workmanship;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", money, m_TempString));
					appended = true;
				}
				
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", money);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", money);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", money);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Money";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", money);
						break;
				}

				effectCount ++;
			}

			// Information
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Hemp)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Information_gathering;
				float information = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Hemp;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", information, m_TempString));
					appended = true;
				}
				
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", information);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", information);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", information);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Information";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", information);
						break;
				}

				effectCount ++;
			}

			// Lobby
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Salesmanship)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Lobbying_activity;
				float lobby = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Salesmanship;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", lobby, m_TempString));
					appended = true;
				}
				
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", lobby);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", lobby);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", lobby);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Lobby_Friendly";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", lobby);
						break;
				}

				effectCount ++;
			}

			// Luck
			if(0 < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Leadership)
			{
				m_TempString = UI_Common_String.UI_WI_INVENTORY_EXPERT_Luck;
				float luck = GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_wEXPERT_STAT_Leadership;
				if(appendText)
				{
					if(appended)
					{
						m_StringBuilder.Append(", ");
					}

					m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}[-]{1}", luck, m_TempString));
					appended = true;
				}
				
				switch(effectCount)
				{
					case 0:
						m_EffectSprite_1.SetActive(true);
						m_EffectSprite_1.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
						m_EffectLabel_1.GetComponent<UILabel>().text = string.Format("+{0:n0}", luck);
						break;
					case 1:
						m_EffectSprite_2.SetActive(true);
						m_EffectSprite_2.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
						m_EffectLabel_2.GetComponent<UILabel>().text = string.Format("+{0:n0}", luck);
						break;
					case 2:
						m_EffectSprite_3.SetActive(true);
						m_EffectSprite_3.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
						m_EffectLabel_3.GetComponent<UILabel>().text = string.Format("+{0:n0}", luck);
						break;
					case 3:
						m_EffectSprite_4.SetActive(true);
						m_EffectSprite_4.GetComponent<UISprite>().spriteName = "CEO_Ability_Luck";
						m_EffectLabel_4.GetComponent<UILabel>().text = string.Format("+{0:n0}", luck);
						break;
				}

				effectCount ++;
			}

			// EXCEPTION
			if(4 < effectCount)
			{
				// Reached only when more than four stats are positive, which is more than the four
				// slots can show; the note is added to the description text.
				m_StringBuilder.Append(" --- ERROR DATA ---");
			}

			m_StringBuilder.Append("\n");

			// spec skill
			m_TempString = GameConstData.dul.m_Const_lstExperts[m_CurFocus].GetLocalizationKey_SpecialSkill(m_CurFocus);
			// The label's localize key ends up as the special-skill key, while its text is the
			// combined builder output.
			m_Desc_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
			m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);

			m_StringBuilder.Append(string.Format("{0}", m_TempString));

			m_Desc_Label.GetComponent<UILabel>().text = m_StringBuilder.ToString();

			// Buy or Unlock now or nothing
			if(m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus] == eHaveStatus.LOCK)
			{
				// A locked expert shows the unknown-value labels in place of stat values, may
				// offer Unlock Now, and never offers Buy.
				SetVisible_Ability_Value(false);

				// Unlock_Now
				m_Unlock_Now_Btn.SetActive(true);
				// Unlock Now is hidden when the price is 0, or when IsPossible_UnlockNow rejects
				// the expert's m_bEnabled level for the player's saved rank.
				m_Unlock_Now_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lPrice);
				if(0 == GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lPrice)
				{
					m_Unlock_Now_Btn.SetActive(false);
				}

				if(false == GameCommonStruct.IsPossible_UnlockNow(GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_bEnabled, m_LoadSave.m_S_Rank))
				{
					m_Unlock_Now_Btn.SetActive(false);
				}
				
				// Buy
				m_Buy_Btn.SetActive(false);
			}
			else
			{
				// Otherwise the stat values are shown and Unlock Now is hidden. Buy appears only
				// for NotHave, priced at m_lUnitType with the cost-type icon, and an owned expert
				// shows neither button.
				SetVisible_Ability_Value(true);

				// Unlock_Now
				m_Unlock_Now_Btn.SetActive(false);

				// Buy
				if(eHaveStatus.NotHave == m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus])
				{
					m_Buy_Btn.SetActive(true);
					GameCommonStruct.SetSprite_COSTTYPE(GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_cCostType, ref m_BuyType_Icon);

					// The builder can be cleared here because the description text has already
					// been copied into its label.
					m_StringBuilder.Length = 0;

					m_StringBuilder.Append(string.Format("{0:n0}", GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType));

					m_BuyValue_Label.GetComponent<UILabel>().text = m_StringBuilder.ToString();
				}
				else
				{
					m_Buy_Btn.SetActive(false);
				}
			}

			// Touch
			if(eNewNotify.Not_Confirm == m_LoadSave.m_vS_ExpertItems_NewNotify[m_CurFocus] && eHaveStatus.LOCK != m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus])
			{
				m_Item_News[index].SetActive(true);
				m_New_Sprite.SetActive(true);
			}
			else
			{
				m_Item_News[index].SetActive(false);
				m_New_Sprite.SetActive(false);
			}
			// The flag is set to Confirm after the marker has been chosen, so the first view of an
			// unconfirmed expert still shows New and later views do not. A locked expert is
			// confirmed here too without ever showing the marker.
			m_LoadSave.m_vS_ExpertItems_NewNotify[m_CurFocus] = eNewNotify.Confirm;

			m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstExperts[m_CurFocus].GetIconSpriteName(m_CurFocus);
			
			// Re-checks the tab badge, since this expert's notify flag may just have changed.
			Check_New();
		}

		/// <summary>
		/// Runs only for a focused expert in 0..9 whose status is NotHave. m_lUnitType is compared
		/// with the balance for the expert's cost type. If the balance is too low, an OK box opens
		/// unless one is already visible, and nothing changes. Otherwise the amount is deducted by
		/// applying its negative.
		/// </summary>
		public void OnClick_ExpertItem_Buy(GameObject button)
		{
			if(0 > m_CurFocus || 10 <= m_CurFocus)
			{
				return;
			}

			if(eHaveStatus.NotHave != m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus])
			{
				return;
			}

			switch(GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_cCostType)
			{
				case eGameCostType.Money:
					if(m_LoadSave.Get_Money_UIValue() < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType)
					{
						if(false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
						{
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
						}
						return;
					}

					m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType, eSpecialPayType.None);
					break;
				case eGameCostType.HIGH:
					if(m_LoadSave.Get_HIGH_UIValue() < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType)
					{
						if(false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
						{
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
						}
						return;
					}

					m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_HIGH(-GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType, eSpecialPayType.None);
					break;
				case eGameCostType.Diamond:
					if(m_LoadSave.Get_Diamond_UIValue() < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType)
					{
						if(false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
						{
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
						}
						return;
					}

					m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lUnitType, eSpecialPayType.None);
					break;
			}

			// Sound
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);

			// The status must become Have before SetFocus_Item, so the redraw hides Buy and shows
			// owned state. The count, the notification, the slot marker, the recalculation and the
			// save all follow the new status.
			m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus] = eHaveStatus.Have;
			SetFocus_Item(m_CurSelectIndex);
			Refresh_RecordCounting_UI();

			m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Buy_EXPERT(m_CurFocus);

			m_Item_NotHaves[m_CurSelectIndex].SetActive(false);

			GameConstData.dul.m_Const_Calculate_Total[0].Calculate_Ability_Value(ref m_LoadSave);

			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
		}

		/// <summary>
		/// Runs only for a focused expert in 0..9 whose status is LOCK. It is always paid in
		/// Diamond with m_lPrice, unlike Buy, which uses the cost type and m_lUnitType. On success
		/// the expert becomes NotHave, so it can then be bought.
		/// </summary>
		public void OnClick_ExpertItem_Unlock_Now(GameObject button)
		{
			if(0 > m_CurFocus || 10 <= m_CurFocus)
			{
				return;
			}

			// Check status
			if(eHaveStatus.LOCK != m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus])
			{
				return;
			}

			if(m_LoadSave.Get_Diamond_UIValue() < GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lPrice)
			{
				if(false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
				{
					m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
				}
				return;
			}

			// Pay
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-GameConstData.dul.m_Const_lstExperts[m_CurFocus].m_lPrice, eSpecialPayType.None);

			// Sound
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.UnLock_Now);

			// Set before SetFocus_Item, so the redraw shows the Buy button and the real stat
			// values. Marking it confirmed keeps the New marker off.
			m_LoadSave.m_vS_ExpertItems_Value[m_CurFocus] = eHaveStatus.NotHave;
			m_LoadSave.m_vS_ExpertItems_NewNotify[m_CurFocus] = eNewNotify.Confirm;
			SetFocus_Item(m_CurSelectIndex);
			Refresh_RecordCounting_UI();

			m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Unlock_EXPERT(m_CurFocus);
			
			// The slot is switched by hand to the look Refresh_UI gives a NotHave expert: not-have
			// marker on, lock and level label off, unlock colour.
			m_Item_NotHaves[m_CurSelectIndex].SetActive(true);
			m_Item_Locks[m_CurSelectIndex].SetActive(false);
			m_Item_UnlockLevelLabels[m_CurSelectIndex].SetActive(false);
			m_Item_Sprites[m_CurSelectIndex].GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;

			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
			SetVisible_Ability_Value(true);
		}

		#endregion

		#region FUNCTION - POSITION

		/// <summary>
		/// Needs both the camera container and the item container to be active; otherwise the flag
		/// defers the work to Update. The camera x starts from the base position and moves only
		/// when the glow is wider than 1388. For a width of 1500, (1388 - 1500) / 2 is -56 in
		/// integer division, so x grows by 56.
		/// </summary>
		public void Container_Reposition()
		{
			if(false == m_Camera_Container.active ||
			   false == m_ItemContainer.active)
			{
				m_NeedReposition = true;
				return;
			}

			m_NeedReposition = false;

			m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
			
			m_CameraPos = m_CameraBasePos;
			int bgWidth = m_BG_Glow.GetComponent<UISprite>().width;
			if(bgWidth > m_BaseWidth)
			{
				m_CameraPos.x -= (m_BaseWidth-bgWidth)/2;
			}

			m_Camera_Container.transform.localPosition = m_CameraPos;
		}

		/// <summary>
		/// Called every frame. It waits while the item container is inactive, then retries a
		/// pending reposition, which stays pending if the camera container is still inactive.
		/// </summary>
		private void Update_Container_Reposition()
		{
			if(false == m_ItemContainer.active)
			{
				return;
			}
			
			if(m_NeedReposition)
			{
				Container_Reposition();
			}
		}

		#endregion

		#region FUNCTION - GUI

		/// <summary>
		/// Does nothing before Item_Init. All ten slots are dereferenced, so every slot child must
		/// have been found. Slots are hidden and unmapped first, then every expert whose status is
		/// not NotHave_NotSee fills the next slot in data order. If only expert 1 is hidden, expert
		/// 0 takes slot 0 and expert 2 takes slot 1, and the unused last slot stays hidden with
		/// mapping 0.
		/// </summary>
		private void Refresh_UI()
		{
			if(false == m_IsInit)
			{
				return;
			}

			for(int i=0; i<10; i++)
			{
				Item_Hide(i);
				m_Item_DataIndex[i] = 0;

				m_Items[i].GetComponent<UISprite>().color = GameCommonStruct.Color_Item_Normal;
			}

			// Disable info panel
			m_ExpertItem_Info_Panel.SetActive(false);

			int visibleIndex = 0;
			for(int i=0; i<10; i++)
			{
				if(m_LoadSave.m_vS_ExpertItems_Value[i] != eHaveStatus.NotHave_NotSee)
				{
					if(visibleIndex >= 10)
					{
						continue;
					}
					
					Item_Show(visibleIndex);
					m_Item_DataIndex[visibleIndex] = i;
					
					if(m_LoadSave.m_vS_ExpertItems_Value[i] == eHaveStatus.LOCK)
					{
						m_Item_Sprites[visibleIndex].GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
						// A locked slot shows the lock and its required level from m_bEnabled; the
						// level text turns yellow when IsPossible_UnlockNow is false for the saved
						// rank.
						m_Item_Locks[visibleIndex].SetActive(true);
						m_Item_UnlockLevelLabels[visibleIndex].SetActive(true);
						if(GameCommonStruct.IsPossible_UnlockNow(GameConstData.dul.m_Const_lstExperts[i].m_bEnabled, m_LoadSave.m_S_Rank))
						{
							m_Item_UnlockLevelLabels[visibleIndex].GetComponent<UILabel>().text = string.Format("UNLOCK LEVEL {0}", GameConstData.dul.m_Const_lstExperts[i].m_bEnabled);
						}
						else
						{
							m_Item_UnlockLevelLabels[visibleIndex].GetComponent<UILabel>().text = string.Format("[ffff00]UNLOCK LEVEL {0}[-]", GameConstData.dul.m_Const_lstExperts[i].m_bEnabled);
						}
					}
					else
					{
						// An unlocked slot gets the unlock colour, and its not-have marker appears
						// only while the status is NotHave.
						m_Item_Sprites[visibleIndex].GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
						m_Item_Locks[visibleIndex].SetActive(false);
						m_Item_UnlockLevelLabels[visibleIndex].SetActive(false);
						
						if(m_LoadSave.m_vS_ExpertItems_Value[i] == eHaveStatus.NotHave)
						{
							m_Item_NotHaves[visibleIndex].SetActive(true);
						}
						else
						{
							m_Item_NotHaves[visibleIndex].SetActive(false);
						}
					}

					// New is shown for unconfirmed experts that are not locked, the same rule that
					// SetFocus_Item and Check_New use.
					if(m_LoadSave.m_vS_ExpertItems_NewNotify[i] == eNewNotify.Not_Confirm && m_LoadSave.m_vS_ExpertItems_Value[i] != eHaveStatus.LOCK)
					{
						m_Item_News[visibleIndex].SetActive(true);
					}
					else
					{
						m_Item_News[visibleIndex].SetActive(false);
					}

					m_Item_Sprites[visibleIndex].GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstExperts[i].GetSpriteName(i);
					m_Item_Bars[visibleIndex].GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstExperts[i].GetIconSpriteName(i);

					visibleIndex ++;
				}
			}

			Refresh_RecordCounting_UI();

			Check_New();

			// Positions are recomputed after the slot set changes, or deferred if a container is
			// inactive.
			Container_Reposition();
		}

		/// <summary>
		/// Each value label and its unknown counterpart always take opposite states: true shows the
		/// numbers and false shows the unknown labels.
		/// </summary>
		private void SetVisible_Ability_Value(bool visible)
		{
			m_EffectSprite_1_Value_Label.SetActive(visible);
			m_EffectSprite_2_Value_Label.SetActive(visible);
			m_EffectSprite_3_Value_Label.SetActive(visible);
			m_EffectSprite_4_Value_Label.SetActive(visible);
			m_EffectSprite_1_Value_Unknown_Label.SetActive(!visible);
			m_EffectSprite_2_Value_Unknown_Label.SetActive(!visible);
			m_EffectSprite_3_Value_Unknown_Label.SetActive(!visible);
			m_EffectSprite_4_Value_Unknown_Label.SetActive(!visible);
		}

		/// <summary>
		/// Counts over all ten save entries, not over slots. Every status other than NotHave_NotSee
		/// adds to the total, and statuses at or after Have in enum order add to the owned count.
		/// Three visible experts with one owned show "1 / 3", and with none visible the label is
		/// hidden.
		/// </summary>
		private void Refresh_RecordCounting_UI()
		{
			int haveCount = 0;
			int g_Visible_MaxNum = 0;

			for(int i=10-1; i>=0; i--)
			{
				if(m_LoadSave.m_vS_ExpertItems_Value[i] != eHaveStatus.NotHave_NotSee)
				{
					// Here is designed REVERSE ORDER !!~~!!
					g_Visible_MaxNum ++;

					if(eHaveStatus.Have <= m_LoadSave.m_vS_ExpertItems_Value[i])
					{
						haveCount ++;
					}
				}
			}

			// Visible
			if(0 == g_Visible_MaxNum)
			{
				m_Record_Num_Label.SetActive(false);
			}
			else
			{
				m_Record_Num_Label.SetActive(true);
				m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", haveCount, g_Visible_MaxNum);
			}
		}

		/// <summary>
		/// The tab stays locked while the saved rank is below 1.
		/// </summary>
		public void Check_Lock()
		{
			if(1 > m_LoadSave.m_S_Rank)
			{
				SetTab_Lock(true);
			}
			else
			{
				SetTab_Lock(false);
				
				SetTab_Lock(false);
			}
		}

		/// <summary>
		/// Returns false and changes nothing until game data is ready. It first takes each expert
		/// whose m_bEnabled level the saved rank has reached and raises any status with a negative
		/// underlying value to NotHave. It then sets the tab badge and returns true as soon as it
		/// finds a non-locked, unconfirmed expert; otherwise it clears the badge and returns false.
		/// </summary>
		public bool Check_New()
		{
			if(false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
			{
				return false;
			}

			for(int i=0; i<10; i++)
			{
				if(m_LoadSave.m_S_Rank < GameConstData.dul.m_Const_lstExperts[i].m_bEnabled)
				{
					continue;
				}

				if(-1 >= (int)m_LoadSave.m_vS_ExpertItems_Value[i])
				{
					m_LoadSave.m_vS_ExpertItems_Value[i] = eHaveStatus.NotHave;
				}
			}
			
			for(int i=0; i<10; i++)
			{
				if(eNewNotify.Not_Confirm == m_LoadSave.m_vS_ExpertItems_NewNotify[i] && eHaveStatus.LOCK != m_LoadSave.m_vS_ExpertItems_Value[i])
				{
					SetTab_New(true);
					return true;
				}
			}
			
			SetTab_New(false);
			return false;
		}
		
		#endregion

		#region VIRTUAL FUNCTION - API

		/// <summary>
		/// Must run before the tab is first enabled. It caches the save component and calls
		/// Item_Init, and without that call Refresh_UI returns early.
		/// </summary>
		public void OnGameInit()
		{
			if(null == m_LoadSave)
			{
				m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}

			m_RankColors[9] = GameCommonStruct.Color_Rank_09;
			m_RankColors[8] = GameCommonStruct.Color_Rank_08;
			m_RankColors[7] = GameCommonStruct.Color_Rank_07;
			m_RankColors[6] = GameCommonStruct.Color_Rank_06;
			m_RankColors[5] = GameCommonStruct.Color_Rank_05;
			m_RankColors[4] = GameCommonStruct.Color_Rank_04;
			m_RankColors[3] = GameCommonStruct.Color_Rank_03;
			m_RankColors[2] = GameCommonStruct.Color_Rank_02;
			m_RankColors[1] = GameCommonStruct.Color_Rank_01;
			m_RankColors[0] = GameCommonStruct.Color_Rank_00;

			Item_Init();
		}

		/// <summary>
		/// After a load, only the tab lock is re-derived from the saved rank; the slots are
		/// refreshed on the next Tab_Enable.
		/// </summary>
		public void OnGameLoaded()
		{
			Check_Lock();
		}

		#endregion

		#region UNITY STANDARD

		void Awake ()
		{
		}

		void Start ()
		{
		} // END START


		/// <summary>
		/// The only per-frame work is completing a deferred container reposition.
		/// </summary>
		void Update ()
		{
			Update_Container_Reposition();
		} // END Update
		
		#endregion
	}
} // endof names
