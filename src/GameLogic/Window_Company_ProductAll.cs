/*
 * Shows one product category at a time in up to 40 list slots, tracks which slot has focus, and
 * loads only the product atlases those slots need. OnGameInit clones the slot template, and
 * Item_Init caches each slot's sprite, New, NOT_HAVE and Select_Sprite children. After that,
 * Tab_Enable or a category change runs Refresh_UI. Refresh_UI fills the slot arrays from the
 * 242-entry product table and the save data, then calls Check_Load_Atlas and Container_Reposition.
 * Check_Load_Atlas raises Atlas_reSet_Flag, and Update switches the item camera on once every
 * needed atlas is set; pressing a slot runs SetFocus_Item, and Tab_Disable drops the atlas
 * references.
 */
using System.Text;
using System;
using UnityEngine;

namespace GameLogic {
	public class Window_Company_ProductAll : MonoBehaviour {
		// Tab
		public GameObject m_GAMELOGIC;
		public GameObject m_Item_Camera;
		public GameObject m_Scroll_Icon;
		public GameObject m_Record_Num_Label;
		public GameObject m_Title_Label;
		public GameObject m_X_Window_Product_Sales_Detail; 
		/// <summary>
		/// When false, no slot New icon or detail New sprite is switched on and Check_New reports
		/// false, but focused products are still marked Confirm.
		/// </summary>
		public bool m_Show_New_Icon;

		public GameObject m_Tab;
		public GameObject m_Tab_LockIcon;
		public GameObject m_Tab_New;
		public GameObject m_Tab_Highlight_Btn;
		public GameObject m_Tab_SlicedSprite_Btn;
		public GameObject m_Tab_Content;    // 눌러야 하는 오브젝트 


		// Atlas
		UIAtlas m_Atlas_UI_InGame_Products_A;
		UIAtlas m_Atlas_UI_InGame_Products_B;
		UIAtlas m_Atlas_UI_InGame_Products_C;
		UIAtlas m_Atlas_UI_InGame_Products_D;
		UIAtlas m_Atlas_UI_InGame_Products_E;
		/// <summary>
		/// Check_Load_Atlas sets these for each atlas type 0 to 4 that at least one slot needs;
		/// Update reads them to decide whether every needed atlas is loaded.
		/// </summary>
		bool b_Load_Atlas_UI_InGame_Products_A;
		bool b_Load_Atlas_UI_InGame_Products_B;
		bool b_Load_Atlas_UI_InGame_Products_C;
		bool b_Load_Atlas_UI_InGame_Products_D;
		bool b_Load_Atlas_UI_InGame_Products_E;
		/// <summary>
		/// True from the end of Check_Load_Atlas until Update sees every needed atlas set and turns
		/// the item camera and container on. While it is true, SetOnOff_ItemCamera ignores requests
		/// to switch them on; Test_Disable clears it.
		/// </summary>
		private bool Atlas_reSet_Flag;



		// Item
		bool Active_Flag;

		// 카테고리 전환 버튼
		public GameObject m_Category_Change_Btn;
		// 카테고리 이름
		public GameObject m_Category_Change_Label;
		// 카테고료 전환 잠금 표시
		public GameObject m_Category_Change_Lock_Icon;
		// 카테고리 이름 레이블
		private string strTemp_StringID;

		// 상세 보기 창
		public GameObject m_ProductItem_Info_Panel;
		public GameObject m_Text_Label;
		public GameObject m_New_Sprite;
		public GameObject m_BG_Icon;    // 최상단 배경 UI스프라이트 
		public GameObject m_Detail_Btn;
		public GameObject m_Detail_Lock_Sprite;
		// 현재 포커스 ( 슬롯 안에서의 번호)
		private int m_Focus_Index;

		/// <summary>
		/// Container_Reposition compares this sprite's width with iBGImageSize_Right to shift the
		/// camera container.
		/// </summary>
		public GameObject m_BG_Glow;
		/// <summary>
		/// Set when Container_Reposition is called while a container is inactive; Update retries
		/// each frame once the item container is active.
		/// </summary>
		bool Flag_Reposition;

		/// <summary>
		/// Template slot that OnGameInit clones 39 times; its sprite width sets the spacing between
		/// the clones.
		/// </summary>
		public GameObject m_Product_Item_InstantObject;
		public GameObject m_Product_ItemTable_Offset;

		public GameObject m_ItemContainer;
		public GameObject m_Camera_Container;
		
		// item
		StringBuilder sb_useless_string = new StringBuilder();
		/// <summary>
		/// These are parallel slot arrays: index i belongs to the child named "Products Item" plus
		/// i as two digits, filled by Item_Init. Refresh_UI and Check_Load_Atlas dereference all 40
		/// entries, so every slot has to have been found.
		/// </summary>
		GameObject[] m_objListItem = new GameObject[40];			// 아이템 구성 오브젝트들 
		GameObject[] m_objListProduct_Load = new GameObject[40];	// 아이템 구성 오브젝트들 
		GameObject[] m_objListNew = new GameObject[40];				// new icon
		GameObject[] m_objListNOT_HAVE = new GameObject[40];		// NOT_HAVE icon
		GameObject[] m_objListSelect = new GameObject[40];			// Select_Sprite icon 을 넣을 배열 

		// item 로딩을 위한 배열들
		int[] ID_AtlasType = new int[40];       // 상품의 해당 atlas 타입
		/// <summary>
		/// Holds the product index into m_Const_lstProducts for each filled slot. Refresh_UI resets
		/// it to 0, so only slots whose ID_AtlasType is not -1 hold a real entry. ID_AtlasType
		/// holds the product's GradeLimit, where 0 to 4 select atlas A to E, or -1 for an empty
		/// slot.
		/// </summary>
		int[] ID_Ramdom = new int[40];          // 상품의 번호

		// 상품 카테고리
		eGameProductCategory m_Selected_Category = eGameProductCategory.ProductCategory_BEGIN;

		// 포커스된 상품의 고유번호 (Not Slot) 
		private int m_Product_Focus_UniqueNum = -1;
		// 포커스된 상품의 고유번호 (Slot 번호
		private int m_Product_Focus_UniqueNum_Slot = -1;

		// 최대 위치
		Vector3 MaxPosition = new Vector3(1152.294f, 9073.827f, 0);
		// 최소 위치
		Vector3 MinPosition = new Vector3(0, 0, 0);

		// 이미지의 길이 체크 
		int iBGImageSize_Right = 1271;

		/// <summary>
		/// Clears Atlas_reSet_Flag so Update stops waiting on atlases, and hides the detail button.
		/// </summary>
		private void Test_Disable() {
			Atlas_reSet_Flag = false;
			if(m_Detail_Btn) {
				m_Detail_Btn.SetActive(false); 
			}
		}

		/// <summary>
		/// Refreshes the list only once GameLogicData reports ready; before that the call does
		/// nothing.
		/// </summary>
		private void Test_Enable() {
			GameLogicData gameLogicData = m_GAMELOGIC.GetComponent<GameLogicData>();
			if( false == gameLogicData.IsReady() ) {
				return;
			}
			Refresh_UI();
		}


		public void SetOnOff_ItemCamera(bool _On) {
			// A request to switch on is dropped while atlases are still being confirmed, and
			// Update turns the camera on itself when they are. Switching off always goes through.
			if ( ( ( true == Atlas_reSet_Flag) ) && true == _On ) {
				return;
			}
			m_Item_Camera.SetActive(_On);
			m_Item_Camera.GetComponent<Camera>().enabled = _On;

			m_ItemContainer.SetActive(_On);

		}
		
		/// <summary>
		/// Clears focus without touching the slot icons, so a later SetFocus_Item will not switch
		/// off the old slot's Select and New icons.
		/// </summary>
		public void Reset_FocusItem() {
			m_Focus_Index = 0;
			m_Product_Focus_UniqueNum = -1;
			m_Product_Focus_UniqueNum_Slot = -1;
		}	
		
		public void SetTab_New(bool _IsNewEnable) {
			m_Tab_New.SetActive(_IsNewEnable);
		}
		
		/// <summary>
		/// Locking shows the lock icon and disables the tab's BoxCollider so it cannot be pressed;
		/// unlocking reverses both.
		/// </summary>
		public void SetTab_Lock(bool _IsLockEnable) {
			if ( true == _IsLockEnable) {
                m_Tab_LockIcon.SetActive(true);
				m_Tab.GetComponent<BoxCollider>().enabled = false;
			} else {
                m_Tab_LockIcon.SetActive(false);
				m_Tab.GetComponent<BoxCollider>().enabled = true;
			}
		}
		
		/// <summary>
		/// Detaches the current atlases from the slot and detail sprites and works out which of the
		/// five atlases the ID_AtlasType entries need. It drops the others and loads the missing
		/// ones from Resources, then gives each filled slot its atlas and sprite name. Example:
		/// slots of type 1, 1 and 3 keep or load B and D and null out A, C and E.
		/// </summary>
		private void Check_Load_Atlas() {
			// 아틀라스 해제 
			if(m_objListProduct_Load[0]) {
				for(int i=0; i<m_objListProduct_Load.Length; ++i) {
					m_objListProduct_Load[i].GetComponent<UISprite>().atlas = null; 
				}
			}
			if(m_BG_Icon) {
				m_BG_Icon.GetComponent<UISprite>().atlas = null; 
			}

			// 배열 확인하여 로딩목록 체크 
			b_Load_Atlas_UI_InGame_Products_A = false;
			b_Load_Atlas_UI_InGame_Products_B = false;
			b_Load_Atlas_UI_InGame_Products_C = false;
			b_Load_Atlas_UI_InGame_Products_D = false;
			b_Load_Atlas_UI_InGame_Products_E = false;
			// A value of -1, or any value outside 0 to 4, matches no case and requests no atlas.
			for(int i=0; i<ID_AtlasType.Length; ++i) {
				switch(ID_AtlasType[i])
				{
				case 0:
					b_Load_Atlas_UI_InGame_Products_A = true;
					break;
				case 1:
					b_Load_Atlas_UI_InGame_Products_B = true;
					break;
				case 2:
					b_Load_Atlas_UI_InGame_Products_C = true;
					break;
				case 3:
					b_Load_Atlas_UI_InGame_Products_D = true;
					break;
				case 4:
					b_Load_Atlas_UI_InGame_Products_E = true;
					break;
				}
			}

			// 필요없는 아틀라스 언로드
			if(!b_Load_Atlas_UI_InGame_Products_A) {
				m_Atlas_UI_InGame_Products_A = null;
			}
			if(!b_Load_Atlas_UI_InGame_Products_B) {
				m_Atlas_UI_InGame_Products_B = null;
			}
			if(!b_Load_Atlas_UI_InGame_Products_C) {
				m_Atlas_UI_InGame_Products_C = null;
			}
			if(!b_Load_Atlas_UI_InGame_Products_D) {
				m_Atlas_UI_InGame_Products_D = null;
			}
			if(!b_Load_Atlas_UI_InGame_Products_E) {
				m_Atlas_UI_InGame_Products_E = null;
			}

			// Runs after the unneeded fields are nulled so those atlases can be freed; atlases
			// that are still needed stay referenced by their fields.
			Resources.UnloadUnusedAssets();

			// 필요한 아틀라스만 로딩 
			if(b_Load_Atlas_UI_InGame_Products_A) {
				// Resources.Load runs only when the field is empty, so an atlas kept from the
				// previous refresh is reused rather than reloaded.
				if(null == m_Atlas_UI_InGame_Products_A) {
					m_Atlas_UI_InGame_Products_A = Resources.Load("Atlas/UI_InGame_Products_A_Atlas", typeof(UIAtlas)) as UIAtlas;
				}
			}
			if(b_Load_Atlas_UI_InGame_Products_B) {
				if(null == m_Atlas_UI_InGame_Products_B) {
					m_Atlas_UI_InGame_Products_B = Resources.Load("Atlas/UI_InGame_Products_B_Atlas", typeof(UIAtlas)) as UIAtlas;
				}
			}
			if(b_Load_Atlas_UI_InGame_Products_C) {
				if(null == m_Atlas_UI_InGame_Products_C) {
					m_Atlas_UI_InGame_Products_C = Resources.Load("Atlas/UI_InGame_Products_C_Atlas", typeof(UIAtlas)) as UIAtlas;
				}
			}
			if(b_Load_Atlas_UI_InGame_Products_D) {
				if(null == m_Atlas_UI_InGame_Products_D) {
					m_Atlas_UI_InGame_Products_D = Resources.Load("Atlas/UI_InGame_Products_D_Atlas", typeof(UIAtlas)) as UIAtlas;
				}
			}
			if(b_Load_Atlas_UI_InGame_Products_E) {
				if(null == m_Atlas_UI_InGame_Products_E) {
					m_Atlas_UI_InGame_Products_E = Resources.Load("Atlas/UI_InGame_Products_E_Atlas", typeof(UIAtlas)) as UIAtlas;
				}
			}

			// target에 atlas 넣기 
			for (int i=0; i<40; ++i) {

				// Empty slots keep the null atlas set in the release step above.
				if(ID_AtlasType[i] == -1) {
					continue;
				}

				switch(ID_AtlasType[i])
				{
				case 0:
					m_objListProduct_Load[i].GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_A;
					break;
				case 1:
					m_objListProduct_Load[i].GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_B;
					break;
				case 2:
					m_objListProduct_Load[i].GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_C;
					break;
				case 3:
					m_objListProduct_Load[i].GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_D;
					break;
				case 4:
					m_objListProduct_Load[i].GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_E;
					break;
				}

				int iTemp_Ramdom = ID_Ramdom[i];
				// The slot's product index selects the table entry and is also passed to that
				// entry's GetSpriteName.
				m_objListProduct_Load[i].GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstProducts[iTemp_Ramdom].GetSpriteName(iTemp_Ramdom);
			}

			// Tells Update to enable the item camera once every needed atlas field is non-null.
			Atlas_reSet_Flag = true;
		}

		/// <summary>
		/// Does nothing until Item_Init has cached slot 0; after that it refreshes the list through
		/// Test_Enable's readiness check.
		/// </summary>
		public void Tab_Enable() {
			// 일단 0번 slot에 내용이 없으면서 중단 
			if(null == m_objListProduct_Load[0]) {
				return;	
			}

			// 모드 체크( Normal, Tutorial)
			Test_Enable();
			
		}
		/// <summary>
		/// Runs only when at least one atlas is held. It detaches the slot and detail sprites,
		/// nulls all five atlas fields, clears Atlas_reSet_Flag and hides the detail button through
		/// Test_Disable, then calls GameCommonStruct.Manage_Memory. With no atlas held, it leaves
		/// everything untouched.
		/// </summary>
		public void Tab_Disable() {
			// 해제 하려는 Atlas가 있는지 확인 
			if( ( m_Atlas_UI_InGame_Products_A) || ( m_Atlas_UI_InGame_Products_B) || ( m_Atlas_UI_InGame_Products_C) || ( m_Atlas_UI_InGame_Products_D ) || ( m_Atlas_UI_InGame_Products_E) ) {

				// 아틀라스 해제 
				if(m_objListProduct_Load[0]) {
					for(int i=0; i<m_objListProduct_Load.Length; ++i) {
						m_objListProduct_Load[i].GetComponent<UISprite>().atlas = null; 
					}
				}
				if(m_BG_Icon) {
					m_BG_Icon.GetComponent<UISprite>().atlas = null; 
				}

				// 아틀라스 초기화 
				m_Atlas_UI_InGame_Products_A = null;
				m_Atlas_UI_InGame_Products_B = null;
				m_Atlas_UI_InGame_Products_C = null;
				m_Atlas_UI_InGame_Products_D = null;
				m_Atlas_UI_InGame_Products_E = null;

				Test_Disable();

				// unload to memory
				GameCommonStruct.Manage_Memory();
			}
		}

		/// <summary>
		/// For i from 0 to 39, finds the direct child of m_ItemContainer named "Products Item 00"
		/// to "Products Item 39" and caches its Item/Contents children. It also marks every slot
		/// empty with ID_AtlasType -1 and sets Active_Flag, which Refresh_UI requires.
		/// </summary>
		public void Item_Init () {
			Active_Flag = true;
			
			// item items 초기화
			for (int i = 0; i < 40; i++) {
				ID_AtlasType[i] = -1;
				// {0:D2} pads to two digits, so 7 becomes "Products Item 07"; the press handlers
				// parse this same suffix back.
				string gamobj_name = string.Format("Products Item {0:D2}", i);
				Transform child1 = m_ItemContainer.transform.FindChild(gamobj_name);
				if(child1) {
					m_objListItem[i] = child1.gameObject;
				}
			}

			for(int i=0; i<this.m_objListItem.Length; ++i) {
				if(null == m_objListItem[i])
					continue;
				
				// The results of FindChild are used unchecked, so each found slot needs
				// Item/Contents with UISprite, New, NOT_HAVE and Select_Sprite children.
				GameObject temp_obj = m_objListItem[i].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
				m_objListProduct_Load[i] = temp_obj.transform.FindChild("UISprite").gameObject;
				m_objListNew[i] = temp_obj.transform.FindChild("New").gameObject;
				m_objListNOT_HAVE[i] = temp_obj.transform.FindChild("NOT_HAVE").gameObject;
				m_objListSelect[i] = temp_obj.transform.FindChild("Select_Sprite").gameObject;
			}
		}

		// 아이템을 보여주고 해당 Num의 정보를 뿌려준다 
		public void Item_Show(int _uNum) {
			this.m_objListItem[_uNum].SetActive(true);
		}

		public void Item_Hide(int _uNum) {
			this.m_objListItem[_uNum].SetActive(false);
		}
		
		/// <summary>
		/// Moves to the next category and rebuilds the list. It is ignored during an event, and a
		/// null target skips the Window_Company click notification.
		/// </summary>
		public void OnSelectCategoryChange(GameObject _target) {
			if ( m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() ) {
				return;
			}

			if( null != _target) {
				GetComponent<Window_Company>().OnClick_UIArea();
			}

			// 다음 카테고리 
			m_Selected_Category++;
			// Category values wrap: reaching 21 returns to ProductCategory_BEGIN, so the cycle
			// covers BEGIN up to 20.
			if(21 <= (int)m_Selected_Category) {
				m_Selected_Category = eGameProductCategory.ProductCategory_BEGIN;
			}

			// 포커스 초기화
			m_Focus_Index = 0;
			m_Product_Focus_UniqueNum = -1;
			m_Product_Focus_UniqueNum_Slot = -1;

			// strTemp_StringID serves as a buffer: it first holds the localization key, then
			// GetLocalizeString overwrites it with the display text.
			GameCommonStruct.GetStringID_ProductCategory(m_Selected_Category, ref strTemp_StringID);
			m_Category_Change_Label.GetComponent<Custom_UILocalize>().key = strTemp_StringID;
			m_Category_Change_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp_StringID);
			m_Category_Change_Label.GetComponent<UILabel>().text = strTemp_StringID;

			// UI 갱신
			Refresh_UI();
		}
		
		/// <summary>
		/// Passing true locks the button: lock sprite, collider disabled, lock icon shown. Passing
		/// false restores the OK sprite and enables the collider.
		/// </summary>
		public void SetLock_CatetoryChange_Btn(bool _isEnable) {
			if( false == _isEnable) {
				m_Category_Change_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.SN_BTN_OKBLUE;
			}
			else {
				m_Category_Change_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.SN_BTN_LOCK;
			}
			m_Category_Change_Btn.GetComponent<BoxCollider>().enabled = !_isEnable;
			m_Category_Change_Lock_Icon.SetActive(_isEnable);
		}
		
		/// <summary>
		/// Focuses the pressed slot and plays the button sound; it is ignored while
		/// GameOnOffManager reports an event.
		/// </summary>
		public void OnItem_Press_Product(GameObject _target) {
			if ( m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() ) {
				return;
			}

			GetComponent<Window_Company>().OnPress_UIArea();

			// Reads the two characters after "Products Item " in the object name, so "Products
			// Item 12" gives slot 12; names without that two-digit suffix make Substring or
			// int.Parse throw.
			strTemp_StringID = (_target.gameObject.name.Substring("Products Item ".Length, 2));
			int SlotID = int.Parse(strTemp_StringID);

			SetFocus_Item(SlotID);

			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
			m_Scroll_Icon.SetActive(false);
		}

		/// <summary>
		/// Focuses like a press, then opens the sales detail window at once. The true argument is
		/// the only difference from the detail button path.
		/// </summary>
		public void OnItem_DoubleClick_Product(GameObject _target) {
			if ( m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() ) {
				return;
			}

			GetComponent<Window_Company>().OnPress_UIArea();

			strTemp_StringID = (_target.gameObject.name.Substring("Products Item ".Length, 2));
			int SlotID = int.Parse(strTemp_StringID);

			SetFocus_Item(SlotID);
			m_Scroll_Icon.SetActive(false);

			GameLogicData_LoadSave gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			gameLogicData_LoadSave.m_S_LastFocus_Product = m_Product_Focus_UniqueNum; 

			// The five atlas fields are passed by ref, so the detail window can read or assign the
			// atlases this tab holds.
			m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource( GameConstData.dul.m_Const_lstProducts[m_Product_Focus_UniqueNum].GradeLimit, m_Product_Focus_UniqueNum, true, 
			                                                                                          ref m_Atlas_UI_InGame_Products_A,
			                                                                                          ref m_Atlas_UI_InGame_Products_B,
			                                                                                          ref m_Atlas_UI_InGame_Products_C,
			                                                                                          ref m_Atlas_UI_InGame_Products_D,
			                                                                                          ref m_Atlas_UI_InGame_Products_E);
			
			
			m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail, 0, true, true);
		}

		// 상세 보기 버튼 틀릭 했을 때
		public void OnItem_Click_ShowProductDetail(GameObject _target) {
			// Opens the sales detail window for the current focus, but only when the info panel is
			// showing and a product is focused. Unlike a double click, it does not change focus.
			if ( m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() ) {
				return;
			}

			GetComponent<Window_Company>().OnClick_UIArea();

			if(!m_ProductItem_Info_Panel.active) {
				return;
			}
			if(-1 == m_Product_Focus_UniqueNum) {
				return;
			}
			
			GameLogicData_LoadSave gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			gameLogicData_LoadSave.m_S_LastFocus_Product = m_Product_Focus_UniqueNum; 
			
			m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource( GameConstData.dul.m_Const_lstProducts[m_Product_Focus_UniqueNum].GradeLimit, m_Product_Focus_UniqueNum, false, 
			                                                                                          ref m_Atlas_UI_InGame_Products_A,
			                                                                                          ref m_Atlas_UI_InGame_Products_B,
			                                                                                          ref m_Atlas_UI_InGame_Products_C,
			                                                                                          ref m_Atlas_UI_InGame_Products_D,
			                                                                                          ref m_Atlas_UI_InGame_Products_E);
			
			
			m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail, 0, true, true);
		}
		
		/// <summary>
		/// Moves the selection to a slot: clears the previous slot's Select and New icons and
		/// records the slot's product as the focus, here and as the save data's last focus. It
		/// fills the info panel with the product's localized name and large icon, and marks the
		/// product's notification as Confirm.
		/// </summary>
		private void SetFocus_Item(int _slot_num) {
			GameLogicData_LoadSave gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			
			// 이전의 포커스 아이템 off설정
			if(-1 != m_Product_Focus_UniqueNum) {
				m_objListNew[m_Focus_Index].SetActive(false);
				m_objListSelect[m_Focus_Index].SetActive(false);
		    }
			m_Focus_Index = _slot_num;
			// The chained assignment stores the same product index in the save data and in both
			// focus fields.
			gameLogicData_LoadSave.m_S_LastFocus_Product = m_Product_Focus_UniqueNum = m_Product_Focus_UniqueNum_Slot = ID_Ramdom[_slot_num];
			
			// 표시 
			m_ProductItem_Info_Panel.SetActive(true);
			m_Text_Label.SetActive(true);
			m_BG_Icon.SetActive(true);
			m_Detail_Btn.SetActive(true);

			// 정보 상세 내용
			strTemp_StringID = GameConstData.dul.m_Const_lstProducts[m_Product_Focus_UniqueNum].GetLocalizationKey_Name(m_Product_Focus_UniqueNum);
			m_Text_Label.GetComponent<Custom_UILocalize>().key = strTemp_StringID;
			m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp_StringID);
			m_Text_Label.GetComponent<UILabel>().text = strTemp_StringID;
			m_objListSelect[_slot_num].SetActive(true);
			
			// new 처리 
			if( true == m_Show_New_Icon) {
				if(0 == gameLogicData_LoadSave.m_vS_Product_NewNotify[m_Product_Focus_UniqueNum]) {
					m_objListNew[_slot_num].SetActive(true);
					m_New_Sprite.SetActive(true);
				}
				else {
					m_objListNew[_slot_num].SetActive(false);
					m_New_Sprite.SetActive(false);
				}
			}
			gameLogicData_LoadSave.m_vS_Product_NewNotify[m_Product_Focus_UniqueNum] = eNewNotify.Confirm;
			
			// 하단 주요 배경이미지 Sprite
			if(m_Product_Focus_UniqueNum != -1) {
				// GradeLimit picks the same atlas the slot uses, so the icon relies on
				// Check_Load_Atlas having loaded that atlas.
				switch(GameConstData.dul.m_Const_lstProducts[m_Product_Focus_UniqueNum].GradeLimit)
				{
				case 0:
					m_BG_Icon.GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_A;
					break;
				case 1:
					m_BG_Icon.GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_B;
					break;
				case 2:
					m_BG_Icon.GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_C;
					break;
				case 3:
					m_BG_Icon.GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_D;
					break;
				case 4:
					m_BG_Icon.GetComponent<UISprite>().atlas = m_Atlas_UI_InGame_Products_E;
					break;
				}
				m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstProducts[m_Product_Focus_UniqueNum].GetSpriteName(m_Product_Focus_UniqueNum);
			} 
		}

        /// <summary>
        /// Places the camera container for the item list. If either container is inactive, it only
        /// sets Flag_Reposition and returns, and Update retries later.
        /// </summary>
        public void Container_Reposition() {
            if (!m_Camera_Container.active || !m_ItemContainer.active) {
                Flag_Reposition = true;
                return;
            }

            // Flag
            Flag_Reposition = false;

            // 위치 조정
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
            // Starts from MaxPosition on each call, so the x shift below never builds up across
            // calls.
            MinPosition = MaxPosition;

            // size가 일정크기 이상이면 이동 (Manual Reposition)
            int temp_BG_Image_length = m_BG_Glow.GetComponent<UISprite>().width;
            if (temp_BG_Image_length > iBGImageSize_Right) {
                // Integer division truncates toward zero: a width of 1400 gives (1271 - 1400) / 2
                // = -64, so x grows by 64 to 1216.294. Widths up to 1271 leave x unchanged.
                MinPosition.x -= ((iBGImageSize_Right - temp_BG_Image_length) / 2);
            }

            m_Camera_Container.transform.localPosition = MinPosition;
        }

        // 포지션 초기화
        private void Update_Container_Reposition() {
            // Update calls this each frame. It retries a deferred reposition only while the item
            // container is active, and Container_Reposition still returns early if the camera
            // container is inactive.
            if (!m_ItemContainer.active) {
                return;
            }

            if (Flag_Reposition) {
                Container_Reposition();
            }
        }


		/// <summary>
		/// Rebuilds the slots for m_Selected_Category and does nothing before Item_Init sets
		/// Active_Flag. It clears all 40 slots, walks the 242 table entries in order, and fills
		/// slots from 0 with category products whose status is not NotHave_NotSee. Entry 230 also
		/// needs m_S_Game_Status of 2 or more. Products past the 40th still count toward the totals
		/// but get no slot.
		/// </summary>
		void Refresh_UI() {
			if(false == Active_Flag) {
				return;
			}


			// 모든 아이템 꺼주고 시작 (초기화) 
			for(int i=0; i<40; ++i) {
				Item_Hide(i);
				ID_Ramdom[i] = 0;
				m_objListNew[i].SetActive(false);
				ID_AtlasType[i] = -1;
			}
			
			m_ProductItem_Info_Panel.SetActive(false);

			// 해당 카테고리에 맞춰 상품아이템을 갱신한다 
			GameLogicData_LoadSave gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			// may_cnt counts every product eligible to show, and product_may_cnt counts the
			// slotted ones with a positive status. These two give the owned and shown numbers in
			// the labels.
			int slot_cnt=0, may_cnt_temp=0, may_cnt=0, product_may_cnt_temp=0, catetory_cnt=0;
			int product_may_cnt=0;
			for (int uNum = 0; uNum < 242; ++uNum) {
				if(m_Selected_Category != GameConstData.dul.m_Const_lstProducts[uNum].Category) {
					continue;
				}
				
				catetory_cnt++;
				
				if(gameLogicData_LoadSave.m_vS_Product_Value[uNum] == eHaveStatus.NotHave_NotSee) {
					continue;
				}
				
				// 체크 
				if( 230 == uNum) {
					if( 2 > gameLogicData_LoadSave.m_S_Game_Status) {
						continue;
					}
				}
				
				// 상품을 볼 수 있는 카운트 
				product_may_cnt_temp++;
				
				// 이전에 해금한 제품이면
				if( 0 != (int)gameLogicData_LoadSave.m_vS_Product_Value[uNum]) {
					may_cnt_temp++;
				}
				
				// 여기까지 왔다는 것은 진짜 출력해야될 대상이기 때문에 카운팅 올려준다 
				may_cnt++;
				
				// 40개 이상 처리 불가능
				if(slot_cnt >= 40) {
					continue;
				}
				
				// 이쪽으로 진입했다는 것은 출력을 한다 
				Item_Show(slot_cnt);
				ID_Ramdom[slot_cnt]	= uNum;
				m_objListSelect[slot_cnt].SetActive(false);
				
				// NOT_HAVE 여부
				if( 0 >= (int)gameLogicData_LoadSave.m_vS_Product_Value[uNum]) {
					m_objListNOT_HAVE[slot_cnt].SetActive(true);
				}
				else {
					// 몇개 채웠는지 
					product_may_cnt++;
					
					m_objListNOT_HAVE[slot_cnt].SetActive(false);
				}
				
				// A slot shows New only when its notify value is 0 and its status is not LOCK.
				if( true == m_Show_New_Icon) {
					// New 찍어주기
					if(0 == gameLogicData_LoadSave.m_vS_Product_NewNotify[uNum])
					{
						if(eHaveStatus.LOCK != gameLogicData_LoadSave.m_vS_Product_Value[uNum]) {
							m_objListNew[slot_cnt].SetActive(true);
						}
						else {
							m_objListNew[slot_cnt].SetActive(false);
						}
					}
					else
					{
						m_objListNew[slot_cnt].SetActive(false);
					}
				}
				
				// 리소스 파악
				ID_AtlasType[slot_cnt] = GameConstData.dul.m_Const_lstProducts[uNum].GradeLimit;
				
				// 다음 슬롯으로 
				slot_cnt++;
			}

			// 아틀라스 로딩 ( 여기서 아틀라스 로딩하고 넘어간다 ) 
			Check_Load_Atlas();

			// Example: 3 owned out of 5 shown gives "3 / 5"; when nothing is shown, the count
			// label is hidden.
			if(may_cnt <= 0) {
				m_Record_Num_Label.SetActive(false);
			}
			else {
				m_Record_Num_Label.SetActive(true);
				m_Record_Num_Label.GetComponent<UILabel>().text = String.Format("{0} / {1}", product_may_cnt, may_cnt);
			}
			
			// product_may_cnt_temp rises together with may_cnt, so this branch covers zero or one
			// shown product. Zero shows the no-product text, and one uses the singular word after
			// a leading space; more than one uses the plural word.
			if(product_may_cnt_temp <= 1) {
				if(may_cnt == 0) {
					strTemp_StringID = UI_Common_String.UI_WI_GLOBALSTATUS_String_NoProduct;
					m_Title_Label.GetComponent<UILabel>().text = strTemp_StringID;
				}
				else {
					strTemp_StringID = UI_Common_String.Common_String_Product;	// 출시됨
					m_Title_Label.GetComponent<UILabel>().text = String.Format(" {0} / {1} {2}", product_may_cnt, may_cnt, strTemp_StringID);
				}
			}
			else {
				strTemp_StringID = UI_Common_String.Common_String_Products;	// *** 종
				m_Title_Label.GetComponent<UILabel>().text = String.Format("{0} / {1} {2}", product_may_cnt, may_cnt, strTemp_StringID);
			}
			
			Container_Reposition();
			
		}
		
		// Tab NEW
		public bool Check_New() {

			// Returns false before the game data is ready, without touching the tab mark.
			// Otherwise it first changes the save data: each product whose table ID does not
			// exceed m_S_Rank moves from a negative status to NotHave. If New icons are enabled,
			// it then reports true when any product with status 0 or above still has notify value
			// 0, and sets the tab's New mark to match.
			GameLogicData gameLogicData_tmp = m_GAMELOGIC.GetComponent<GameLogicData>();
			if( false == gameLogicData_tmp.IsReady() ) {
				return false;
			}

			bool is_v_new = false;
			GameLogicData_LoadSave gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			for(int i=0; i<242; i++) {
				// rank체크 
				if(gameLogicData_LoadSave.m_S_Rank < GameConstData.dul.m_Const_lstProducts[i].ID) {
					continue;
				}
				
				if( -1 >= (int)gameLogicData_LoadSave.m_vS_Product_Value[i])
				{
					gameLogicData_LoadSave.m_vS_Product_Value[i] = eHaveStatus.NotHave;
				}
			}

				if( true == m_Show_New_Icon) {
					for(int i=0; i<242; i++) {
						if( 0 <= (int)gameLogicData_LoadSave.m_vS_Product_Value[i] ) {
							if(0 == (int)gameLogicData_LoadSave.m_vS_Product_NewNotify[i]) {
								is_v_new = true;
								break;
							}
						}
					}
				}

			SetTab_New(is_v_new);
			
			return is_v_new;
		}

		/// <summary>
		/// Clones the template 39 times as "Products Item 01" to "Products Item 39" under
		/// m_Product_ItemTable_Offset, then runs Item_Init. No object named 00 is created here, so
		/// slot 0 comes from an object already in the scene. Each clone sits i icon widths right of
		/// the template: with a width of 96, slot 3 sits at x + 288.
		/// </summary>
		public void OnGameInit() {
			m_New_Sprite.SetActive(false);
			
			int A00IconSize = (int)(m_Product_Item_InstantObject.GetComponent<UISprite>().width);
			
			// 아이템 리스트 관리 
			if(null != m_Product_Item_InstantObject) {
				for (int i = 1; i < 40; i++) {
					// 변수
					int instance = i;
					
					// 인스턴트 복제
					GameObject gameObject = (GameObject)GameObject.Instantiate(m_Product_Item_InstantObject, m_Product_Item_InstantObject.transform.position, Quaternion.identity);

					// 이름, 부모 변경
					gameObject.name = string.Format("Products Item {0:D2}", instance);
					gameObject.transform.parent = m_Product_ItemTable_Offset.transform;
					
					// 정열화면을 한쪽에 몰려있게 나오도록 하기 위해, x offsetx 작동 
					gameObject.transform.localPosition = new UnityEngine.Vector3(m_Product_Item_InstantObject.transform.localPosition.x + ( i * A00IconSize ), m_Product_Item_InstantObject.transform.localPosition.y, m_Product_Item_InstantObject.transform.localPosition.z);
					// The scale comes from the parent offset object, not from the template.
					gameObject.transform.localScale = m_Product_ItemTable_Offset.transform.localScale;
				}
			}
			
			// 아이템 ui 관리
			Item_Init();
		}

		public void OnGameLoaded () {

		}


		// Use this for initialization
		void Awake () {
		
		}

		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
			
			// 정렬
			Update_Container_Reposition();
			
			// OFF 설정을 별도로 하기 때문에 UI 열리자 마자 이 부분을 실행하길래 추가된 부분
			if (Atlas_reSet_Flag) {
				// is_loading stays true only if every atlas type flagged as needed has a non-null
				// field. In that case the camera and container come on and the flag clears;
				// otherwise the check repeats on the next frame.
				bool is_loading = true;

				if(( b_Load_Atlas_UI_InGame_Products_A) && ( null == m_Atlas_UI_InGame_Products_A)) {
					is_loading = false;
				}

				if(( b_Load_Atlas_UI_InGame_Products_B) && ( null == m_Atlas_UI_InGame_Products_B)) {
					is_loading = false;
				}

				if(( b_Load_Atlas_UI_InGame_Products_C) && ( null == m_Atlas_UI_InGame_Products_C)) {
					is_loading = false;
				}

				if(( b_Load_Atlas_UI_InGame_Products_D) && ( null == m_Atlas_UI_InGame_Products_D)) {
					is_loading = false;
				}

				if(( b_Load_Atlas_UI_InGame_Products_E) && ( null == m_Atlas_UI_InGame_Products_E)) {
					is_loading = false;
				}

				
				if(is_loading) {
					m_Item_Camera.SetActive(true);
					m_Item_Camera.GetComponent<Camera>().enabled = true;

					m_ItemContainer.SetActive(true);
					Atlas_reSet_Flag = false;
				}
			} // OFF 설정을 별도로 하기 때문에 UI 열리자 마자 이 부분을 실행하길래 추가된 부분 
			else if(
				(false == m_Item_Camera.GetComponent<Camera>().enabled) &&
				false == m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_WindowCameraOffMode()) 
			{
				// With no atlas wait pending, a disabled item camera is switched back on each
				// frame unless GameOnOffManager reports window-camera-off mode.
				m_Item_Camera.SetActive(true);
				m_Item_Camera.GetComponent<Camera>().enabled = true;

				m_ItemContainer.SetActive(true);
			}
		}
	}
}
