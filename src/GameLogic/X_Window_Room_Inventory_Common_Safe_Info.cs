/*
 * Drives the info panel for one strongbox (safe) in the room inventory window: it shows the safe's
 * stock, price, lock state, "new" badge, name and perks, and it handles the unlock, buy and select
 * buttons. SetFocus_Item is the central refresh. It maps an inventory slot to a storage id, reads
 * and updates the save data in GameLogicData_LoadSave, and then sets every widget. The click
 * handlers pass the current m_SafeId to the shared X_Window_Room_Inventory_Common helpers.
 * OnGameInit must run before any other method, because it resolves the save and inventory
 * components they all dereference.
 */
using UnityEngine;

namespace GameLogic
{
	public class X_Window_Room_Inventory_Common_Safe_Info : MonoBehaviour
	{
		//--遊戲核心物件
		public GameObject m_GAMELOGIC;
		GameLogicData_LoadSave m_LoadSave;
		X_Window_Room_Inventory m_Inventory;
		X_Window_Room_Inventory_Common m_InventoryCommon;
		
		string m_SafeNameKey;
		
		/// <summary>
		/// 面板物件
		/// </summary>
		public GameObject m_Info_Panel;


		/// <summary>
		/// 解鎖按鈕
		/// </summary>
		public GameObject m_UnlockNow_Btn;
		public GameObject m_UnlockNow_Value_Label;
		
		/// <summary>
		/// 購買按鈕
		/// </summary>
		public GameObject m_Buy_Btn;
		public GameObject m_Buy_CostType_Sprite;
		public GameObject m_Buy_CostValue_Label;
		public GameObject m_Buy_Lock;
		public GameObject m_Buy_Lock_Full_Label;
		public GameObject m_Buy_Lock_Icon_Sprite;
		
		/// <summary>
		/// 選擇按鈕
		/// </summary>
		public GameObject m_Select_Btn;

		/// <summary>
		/// NEW
		/// </summary>
		public GameObject m_New;

		/// <summary>
		/// 保險箱圖
		/// </summary>
		public GameObject m_Safe_Sprite;
		public GameObject m_SafeName_Label;

		public GameObject m_Stock_Num_Label;


		public GameObject m_Enable_1_Nutrition;
		public GameObject m_Enable_2_Gem;
		
		/// <summary>
		/// Inventory slot index of the focused entry, which can differ from the storage id it maps
		/// to.
		/// </summary>
		int m_FocusItem;
		/// <summary>
		/// Both ids are -1 when nothing is focused; SetFocus_Item sets them to the same storage id.
		/// </summary>
		int m_FocusStorageId = -1;
		int m_SafeId = -1;
		
		public void Refresh_For_CashStore()
		{
			// Re-applies the current focus so the panel picks up changes made elsewhere, such as a
			// purchase in the cash store.
			SetFocus_Item(m_FocusItem);
		}
		
		
		
		/// <summary>
		/// 重設所有 顯示內容
		/// </summary>
		public void ResetFocusItemInfo()
		{
			// Clears only the focus state; the panel and its widgets keep whatever they last
			// showed.
			m_FocusItem = 0;
			m_FocusStorageId = -1;
			m_SafeId = -1;
		}

		/// <summary>
		/// 設定目前這個 選到的物品 
		/// </summary>
		/// <param name="_focusitem"></param>
		public void SetFocus_Item( int _focusitem )
		{
			m_Info_Panel.SetActive( true );
			
			//--Note: 先給予 座標色彩，以免設置後，導致GUI更新遲緩
			for( int i=0; i< 58 ; i++ )
				m_InventoryCommon.SetItemColor_UnActivated( i );
			m_InventoryCommon.SetItemColor_Activated( _focusitem );
			
			m_FocusItem = _focusitem;

			//--取得 倉庫ＩＤ
			int _storageid = 0;
			{
				// Converts the slot index into a storage id through the common slot table; all
				// later lookups in this method use the storage id.
				m_FocusStorageId = m_SafeId = m_InventoryCommon.m_vItemIndexX[_focusitem];
				_storageid = m_SafeId;
				
				//--記憶
				m_LoadSave.m_S_WD_Lastest_StrongBox = (sbyte) m_InventoryCommon.m_vItemIndexX[_focusitem];
			}
			
			//-- Receive New
			bool bNew = true;
			// A locked safe never shows the badge. For an unlocked one, the badge follows whether
			// its notification has already been confirmed.
			if( m_LoadSave.m_vS_WD_STRONGBOX_Value[_storageid] == eHaveStatus.LOCK )
			{
				bNew = false;
				m_New.SetActive( false );
			}
			else
			{
				
				if( m_LoadSave.m_vS_WD_STRONGBOX_NewNotify[_storageid] == eNewNotify.Confirm )
				{
					m_New.SetActive( false );
					m_InventoryCommon.m_vItems_NewX[_focusitem].SetActive( false );
				}
				else
				{
					m_New.SetActive( true );
					m_InventoryCommon.m_vItems_NewX[_focusitem].SetActive( true );
				}
			}
			
			if( bNew  )	//--有可能會new
			{
				// A raw value of 0 means the player has not seen the notification yet. It is
				// marked Confirm here, so the badge shows on this refresh and is hidden on the
				// next.
				if( (int) m_LoadSave.m_vS_WD_STRONGBOX_NewNotify[_storageid] == 0 )
				{
					m_LoadSave.m_vS_WD_STRONGBOX_NewNotify[_storageid] = eNewNotify.Confirm;
				}
			}
			
			var _value = GameConstData.dul.m_Const_lstProps_StrongBox[_storageid];
			
			//--左邊的顯示
			m_Buy_Lock_Icon_Sprite.SetActive( true );
			m_Buy_Lock_Full_Label.SetActive( false );
			
			int _havenum = m_LoadSave.m_vS_WD_STRONGBOX_HaveNum[_storageid];
			// _havemaxnum keeps the real stock. _havenum also counts the safe currently allocated,
			// so a stock of 2 with this safe in use displays 3 against a maximum of 2.
			int _havemaxnum = _havenum;
			bool bSafeLocker = false;
			if( _storageid == m_LoadSave.m_S_WD_ALLOC___StrongBox_ID )
			{
				_havenum ++ ;
				bSafeLocker = true;
			}
			
			m_InventoryCommon.Props_Common_Refresh_HaveNum_BuyBtn( eGameRoomPropsType.StrongBox, 
			                                       _havenum, 
			                                       _havemaxnum,
			                                       m_LoadSave.m_vS_WD_STRONGBOX_Value[_storageid],
			                                       ref m_Stock_Num_Label, 
			                                       ref m_Buy_Btn,
			                                       ref m_Buy_Lock,
			                                       ref m_Buy_Lock_Full_Label,
			                                       ref m_Buy_Lock_Icon_Sprite );
			
			// Price display has three cases: both costs 0 shows "0 (FREE)" with the HIGH currency
			// icon; LockCost 0 shows UnlockCost with the HIGH icon; otherwise LockCost is shown
			// with the Diamond icon.
			if( _value.LockCost == 0 && _value.UnlockCost == 0  )
			{
				GameCommonStruct.SetSprite_COSTTYPE( eGameCostType.HIGH, ref m_Buy_CostType_Sprite ); 			
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (FREE)"); 
			}
			else
			if( _value.LockCost == 0 )
			{
				GameCommonStruct.SetSprite_COSTTYPE( eGameCostType.HIGH, ref m_Buy_CostType_Sprite ); 			
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}",_value.UnlockCost); 
				
			}else{
				GameCommonStruct.SetSprite_COSTTYPE( eGameCostType.Diamond, ref m_Buy_CostType_Sprite ); 			
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}",_value.LockCost); 
			}
			
			//--只有選完角色後, 才需要 按下 "選擇"按鈕 
			if( m_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Safe_Select )
			{
				m_Select_Btn.SetActive( true );
				
				// The select button also needs real stock, so a safe with 0 owned cannot be chosen
				// even in select mode.
				if( 0 >= m_LoadSave.m_vS_WD_STRONGBOX_HaveNum[_storageid] )
				{
					m_Select_Btn.SetActive( false );
				}
				
			}else{
				m_Select_Btn.SetActive( false );
			}
			
			//--已經在保險箱選過了, 就不給選
			if( bSafeLocker  )
			{
				// The safe already allocated cannot be selected again, whatever the operation
				// mode.
				m_Select_Btn.SetActive( false );
			}
			
			
			//--解鎖按鈕相關的---改為當點擊金庫時, 才去局部刷新 
			m_UnlockNow_Btn.SetActive( false );
			
			GameCommonStruct.SetSprite_StrongBox( _storageid, ref m_Safe_Sprite );
			
			if( m_LoadSave.m_vS_WD_STRONGBOX_Value[_storageid] == eHaveStatus.LOCK )
			{
				m_Safe_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;
				
				// The unlock-now shortcut appears only for a locked safe whose grade limit the
				// player's rank allows, and it is priced at DestoryCost.
				if( GameCommonStruct.IsPossible_UnlockNow( _value.GradeLimit, m_LoadSave.m_S_Rank ) == true  ) 
				{
					m_UnlockNow_Btn.SetActive( true );
					m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}",_value.DestoryCost);
				}
				
			}else{
				m_Safe_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
			}
			
			
			//--倉庫名稱
			m_SafeNameKey = string.Format("Room_StorageName_{0:D2}",_storageid);//--短的ID
			m_SafeName_Label.GetComponent<Custom_UILocalize>().key = m_SafeNameKey;
			m_SafeName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_SafeNameKey );
			m_SafeName_Label.GetComponent<UILabel>().text = m_SafeNameKey;
			
			
			//----倉庫Safe的綁定
			m_Enable_1_Nutrition.SetActive( false );
			m_Enable_2_Gem.SetActive( false );
			
			// Perk icons are cumulative: id 0 shows none, id 1 shows nutrition, id 2 shows
			// nutrition and gem. Any other id leaves both hidden.
			switch( _storageid)
			{
			case 0://--BOTTLE
				break;
			case 1://--POCKET
				m_Enable_1_Nutrition.SetActive( true );
				break;
			case 2://--WALLET
				m_Enable_1_Nutrition.SetActive( true );					
				m_Enable_2_Gem.SetActive( true );
				break;
			}
		}

		/// <summary>
		/// 刷新 ＵＩＬｉｓｔ
		/// </summary>
		public void Refresh_UI()
		{
			//--刷新按鈕  
			m_InventoryCommon.Props_Common_Refresh_UI( eGameRoomPropsType.StrongBox, ref m_Info_Panel ); 
				
			Check_Lock();
		}	

		/// <summary>
		/// 解鎖按鈕
		/// </summary>
		/// <param name="obj"></param>
		public void OnClick_Safe_Unlock( GameObject obj )
		{
			// The common helper unlocks the safe and updates the shared widgets. SetFocus_Item is
			// then re-run with m_SafeId so the colour, badge and buttons reflect the new state.
			m_InventoryCommon.Props_Common_Click_Unlock( eGameRoomPropsType.StrongBox, 
			                              ref m_Safe_Sprite, 
			                              m_SafeId, 
			                              ref m_Stock_Num_Label, 
			                              ref m_Buy_Btn,
			                              ref m_Buy_Lock,
			                              ref m_Buy_Lock_Full_Label,
			                              ref m_Buy_Lock_Icon_Sprite,
			                              ref m_UnlockNow_Btn );
			
			//--可能的圖樣色 -- 再刷新 有鎖 按鈕
			SetFocus_Item( m_SafeId );
		}

		/// <summary>
		/// 購買按鈕
		/// </summary>
		/// <param name="obj"></param>
		public void OnClick_Safe_Buy( GameObject obj )
		{
			// Purchase and stock refresh happen entirely in the common helper, which also receives
			// the select button so it can show or hide it.
			m_InventoryCommon.Props_Common_Click_Buy( eGameRoomPropsType.StrongBox, m_SafeId, 
			                           ref m_Stock_Num_Label, 
			                           ref m_Buy_Btn,
			                           ref m_Buy_Lock,
			                           ref m_Buy_Lock_Full_Label,
			                           ref m_Buy_Lock_Icon_Sprite,
			                           ref m_Select_Btn );
		}

		/// <summary>
		/// 選擇按鈕
		/// </summary>
		/// <param name="obj"></param>
		public void OnClick_Safe_Select( GameObject obj )
		{
			// Only storage ids 0 to 2 are accepted, matching the three cases in SetFocus_Item.
			if (0 > m_SafeId || 3 <= m_SafeId) //--編號
			{
				return;
			}

			if (0 >= m_LoadSave.m_vS_WD_STRONGBOX_HaveNum[m_SafeId]) //--庫存量
			{
				return;
			}


			var _value = GameConstData.dul.m_Const_lstProps_StrongBox[m_SafeId];

			//--如果已經有 綁定物品,則還原該物品的庫存量
			if (0 <= m_LoadSave.m_S_WD_ALLOC___StrongBox_ID)
			{
				// Returns the previously allocated safe to stock before switching. Selecting 2
				// while 1 is allocated gives stock[1]+1, allocation 2, stock[2]-1; reselecting the
				// same id nets to zero.
				m_LoadSave.m_vS_WD_STRONGBOX_HaveNum[(int) m_LoadSave.m_S_WD_ALLOC___StrongBox_ID]++;
			}

			//--綁定目前的 倉庫ID
			m_LoadSave.m_S_WD_ALLOC___StrongBox_ID = (sbyte) m_SafeId;

			//--倉庫盒子 選取後, 對應的倉庫數量會減一
			m_LoadSave.m_vS_WD_STRONGBOX_HaveNum[m_SafeId]--;


			// The game manager is notified of the new allocation before the whole inventory window
			// closes.
			m_Select_Btn.SetActive( false );
			
			//--通知 當選擇了 角色 
			m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props( 
			                                            eGameRoomPropsType.StrongBox,
			                                            0,
			                                            m_SafeId ); 
			
			//--Root 關窗
			m_Inventory.OnClick_CLOSE( null );
		}
		
		public void Check_Lock()
		{
		}

		
		
		///---( GameInit 初始化 )-------------------		
		public void OnGameInit()
		{
			//--核心物件
			if( null == m_LoadSave )        m_LoadSave        = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			// Components are fetched only when unset, so repeated calls are harmless. m_Inventory
			// and m_InventoryCommon must sit on the same GameObject as this script.
			if( null == m_Inventory )       m_Inventory       = GetComponent<X_Window_Room_Inventory>();
			if( null == m_InventoryCommon ) m_InventoryCommon = GetComponent<X_Window_Room_Inventory_Common>();
		}
		
		/// <summary>
		/// 遊戲讀取後
		/// </summary>
		public void OnGameLoaded()
		{
			
		}
		
		
		
		/// <summary>
		/// 初始化
		/// </summary>
		void Awake()
		{ 
			
		}
		
		/// <summary>
		/// 開始
		/// </summary>
		void Start () 
		{

		}
		
		
		/// <summary>
		/// 更新
		/// </summary>
		void Update () 
		{

		}
	}
}
