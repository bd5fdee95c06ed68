/*
 * Shows the info panel for one chair picked in the room inventory and handles buying, unlocking
 * and seating it in the current lobby slot. OnGameInit must run first, because it is the only
 * place that caches the save data and the two inventory components the other methods use.
 * SetFocus_Item combines the stock count with the six lobby seat slots to build the owned count,
 * the price, the New badge and the buttons. Buying and unlocking are passed to the shared
 * inventory component. Selecting moves a chair from stock into the current slot and returns the
 * chair it replaces to stock.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
	public class X_Window_Room_Inventory_Common_Chair_Info : MonoBehaviour
	{
		public GameObject m_GAMELOGIC;
		private GameLogicData_LoadSave c_GameLogicData_LoadSave;

		private X_Window_Room_Inventory 			c_Room_Inventory;
		private X_Window_Room_Inventory_Common 		c_Room_Inventory_Common;

		private string cs_TEMP_STRING;
		
		public GameObject m_Info_Panel;
		
		public GameObject m_UnlockNow_Btn;
		public GameObject m_UnlockNow_Value_Label;

		public GameObject m_Buy_Btn;
		public GameObject m_Buy_CostType_Sprite;
		public GameObject m_Buy_CostValue_Label;
		public GameObject m_Buy_Lock;
		public GameObject m_Buy_Lock_Full_Label;
		public GameObject m_Buy_Lock_Icon_Sprite;

		public GameObject m_Select_Btn;
		public GameObject m_New;

		public GameObject m_FeelUPRate_Label;
		public GameObject m_ConfortableUPRate_Label;
		public GameObject m_Chair_Sprite;
		public GameObject m_ChairName_Label;
		public GameObject m_Stock_Num_Label;
		
		
		/// <summary>
		/// Grid slot index, kept so Refresh_For_CashStore can redraw the same slot.
		/// </summary>
		private int ci_Selected_Chair_FocusID;
		
		
		private int 			Selected_Chair_ID = -1;
		/// <summary>
		/// Chair number read from the grid slot; it is -1 until a slot is focused, and
		/// OnClick_Chair_Select rejects it then.
		/// </summary>
		private int				Selected_Chair_Num = -1;
		
		
		public void Refresh_For_CashStore()
		{
			SetFocus_Item( ci_Selected_Chair_FocusID );
		}

		public void ResetFocusItemInfo()
		{
			ci_Selected_Chair_FocusID = 0;
			Selected_Chair_ID = -1;
			Selected_Chair_Num = -1;
		}
		
		/// <summary>
		/// a_ii is a grid slot; the chair number comes from m_vItemIndexX. The focused chair is
		/// saved as the last one chosen.
		/// </summary>
		public void SetFocus_Item( int a_ii )
		{
			m_Info_Panel.SetActive( true );
			
			for( int i = 0; i < (int)eGameRoomPropsMaxNum.MaximumNum; i++ )
			{
				c_Room_Inventory_Common.SetItemColor_UnActivated( i );
			}
			c_Room_Inventory_Common.SetItemColor_Activated( a_ii );
			
			ci_Selected_Chair_FocusID = a_ii;
			


			//	마지막에 선택한 Chair 을 기억한다.
			Selected_Chair_ID = Selected_Chair_Num = c_Room_Inventory_Common.m_vItemIndexX[ a_ii ];

			c_GameLogicData_LoadSave.m_S_WD_Lastest_ChairID = (sbyte)c_Room_Inventory_Common.m_vItemIndexX[ a_ii ];











		
			//	New
			bool IS_Open_And_Have;
			if( c_GameLogicData_LoadSave.m_vS_WD_CHAIR_Value[ Selected_Chair_Num ] == eHaveStatus.LOCK )
			{
				IS_Open_And_Have = false;

				m_New.SetActive( false );
			}
			else
			{
				// For a chair that is not locked, the badge reflects the new-flag before it is
				// changed. The block below then sets the flag to Confirm, so the badge is gone on
				// the next focus.
				if( c_GameLogicData_LoadSave.m_vS_WD_CHAIR_NewNotify[ Selected_Chair_Num ] == eNewNotify.Confirm )
				{
					m_New.SetActive( false );
					
					c_Room_Inventory_Common.m_vItems_NewX[ a_ii ].SetActive( false );
				}
				else
				{
					m_New.SetActive( true );
					
					c_Room_Inventory_Common.m_vItems_NewX[ a_ii ].SetActive( true );
				}

				IS_Open_And_Have = true;
			}
			
			//	new껐음.
			if( IS_Open_And_Have == true )
			{
				if( c_GameLogicData_LoadSave.m_vS_WD_CHAIR_NewNotify[ Selected_Chair_Num ] == eNewNotify.Not_Confirm )
				{
					c_GameLogicData_LoadSave.m_vS_WD_CHAIR_NewNotify[ Selected_Chair_Num ] = eNewNotify.Confirm;
				}
			}
			
			//	UI
			GameConstData_Props cs_Props= GameConstData.dul.m_Const_lstProps_Chair[ Selected_Chair_Num ];
			
			
			
			
			
			// These defaults are set before the shared refresh, which may change them.
			m_Buy_Lock_Icon_Sprite.SetActive(true);
			m_Buy_Lock_Full_Label.SetActive(false);		
			
			// iHaveNumRemain is the stock alone. iHaveNum also counts each of the six lobby slots
			// seated with this chair, e.g. 2 in stock plus slots 1 and 4 gives 4 owned and 2
			// remaining.
			int iHaveNum		= c_GameLogicData_LoadSave.m_vS_WD_CHAIR_HaveNum[ Selected_Chair_Num ];
			int iHaveNumRemain	= iHaveNum;
			bool bSittingOn		= false;


			for( int i = 0; i < 6; i++ )
			{
				if( Selected_Chair_Num == c_GameLogicData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[ i ] )
				{
					iHaveNum++;	

					// If the chair already sits in the current lobby slot, selecting it again is
					// pointless, so Select is hidden further down.
					if( i == c_GameLogicData_LoadSave.m_Current_Selected_Lobby_SlotID )
					{
						bSittingOn = true;
					}
				}
			}						
			
			
			
			
			
			//	보유 수량
			c_Room_Inventory_Common.Props_Common_Refresh_HaveNum_BuyBtn( eGameRoomPropsType.Chair, 
																		 iHaveNum,
																		 iHaveNumRemain,
																		 c_GameLogicData_LoadSave.m_vS_WD_CHAIR_Value[ Selected_Chair_Num ],
																		 ref m_Stock_Num_Label,
																		 ref m_Buy_Btn,
																		 ref m_Buy_Lock,
																		 ref m_Buy_Lock_Full_Label,
																		 ref m_Buy_Lock_Icon_Sprite );
																		 
			




			
			
			//	가격
			if( cs_Props.LockCost == 0 && cs_Props.UnlockCost == 0 )
			{
				GameCommonStruct.SetSprite_COSTTYPE( eGameCostType.HIGH, ref m_Buy_CostType_Sprite );
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format( "{0:n0} (FREE)", 0 );	
			}
			else if( cs_Props.LockCost == 0 )
			{
				GameCommonStruct.SetSprite_COSTTYPE( eGameCostType.HIGH, ref m_Buy_CostType_Sprite );
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format( "{0:n0}", cs_Props.UnlockCost );
			}
			else
			{
				GameCommonStruct.SetSprite_COSTTYPE( eGameCostType.Diamond, ref m_Buy_CostType_Sprite );
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format( "{0:n0}", cs_Props.LockCost );	
			}
			
			
			
			



			//	Select
			if( c_GameLogicData_LoadSave.m_Room_Operation_Type == eGameRoom_Operation.Chair )
			{
								m_Select_Btn.SetActive( true );
				
				if( 0 >= c_GameLogicData_LoadSave.m_vS_WD_CHAIR_HaveNum[ Selected_Chair_Num ] )
				{
								m_Select_Btn.SetActive( false );
				}
			}
			else
			{
								m_Select_Btn.SetActive( false );
			}
			if( true == bSittingOn )
			{
							m_Select_Btn.SetActive( false );
			}



			

			// Hidden by default; shown again below only for a locked chair that
			// IsPossible_UnlockNow allows at the player's rank, with DestoryCost as the price.
			m_UnlockNow_Btn.SetActive( false );

			GameCommonStruct.SetSprite_Chair( Selected_Chair_Num, ref m_Chair_Sprite );
			if( c_GameLogicData_LoadSave.m_vS_WD_CHAIR_Value[ Selected_Chair_Num ] == eHaveStatus.LOCK )
			{
				m_Chair_Sprite.GetComponent<UISprite>().color		= GameCommonStruct.COLOR_LOCK;
			
				
				if( true == GameCommonStruct.IsPossible_UnlockNow( cs_Props.GradeLimit, c_GameLogicData_LoadSave.m_S_Rank ) )
				{
						   m_UnlockNow_Btn.SetActive( true );
						   m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format( "{0:n0}", cs_Props.DestoryCost );
				}
			}
			else
			{
				m_Chair_Sprite.GetComponent<UISprite>().color		= GameCommonStruct.COLOR_UNLOCK;
			}
			
			cs_TEMP_STRING = string.Format( "Room_ChairName_{0:D2}",  (int)Selected_Chair_Num );
			m_ChairName_Label.GetComponent<Custom_UILocalize>().key = cs_TEMP_STRING;
			m_ChairName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref cs_TEMP_STRING );
			m_ChairName_Label.GetComponent<UILabel>().text = cs_TEMP_STRING;
			

			if( c_GameLogicData_LoadSave.m_vS_WD_CHAIR_Value[ Selected_Chair_Num ] == eHaveStatus.LOCK )
			{
				m_FeelUPRate_Label.GetComponent<UILabel>().text 		= string.Format( "▲?%" );
				// Locked chairs hide both bonuses behind "?". Unlocked chairs show Condition with
				// two decimals and PS_Wee_Yield as given.
				m_ConfortableUPRate_Label.GetComponent<UILabel>().text 	= string.Format( "?%" );
			}
			else
			{
				m_FeelUPRate_Label.GetComponent<UILabel>().text 		= string.Format( "▲{0:F2}%", cs_Props.Condition );
				m_ConfortableUPRate_Label.GetComponent<UILabel>().text 	= string.Format( "{0}%", cs_Props.PS_Wee_Yield );
			}
		}

		
		
		
		
		
		public void Refresh_UI()
		{
			// The shared inventory code redraws the panel for the Chair category before Check_Lock
			// runs.
			c_Room_Inventory_Common.Props_Common_Refresh_UI( eGameRoomPropsType.Chair, ref m_Info_Panel );
			
			Check_Lock();
		}
		
		
		



		public void		OnClick_Chair_Unlock( GameObject go_Sender )
		{
			// The shared component performs the unlock and updates the passed widgets. The panel
			// is then redrawn through SetFocus_Item, which receives the chair number as its slot
			// index.
			c_Room_Inventory_Common.Props_Common_Click_Unlock( eGameRoomPropsType.Chair, 
											 		           ref m_Chair_Sprite, 
											 		           	Selected_Chair_Num, 
											 		           ref m_Stock_Num_Label,
											 		          
											 		           ref m_Buy_Btn,
											 		           ref m_Buy_Lock,
											 		           ref m_Buy_Lock_Full_Label,
											 		           ref m_Buy_Lock_Icon_Sprite,
											 		          
											 		           ref m_UnlockNow_Btn );	
			SetFocus_Item( Selected_Chair_Num );
		}

		

		public void		OnClick_Chair_Buy( GameObject go_Sender )
		{
			// Buying is handled fully by the shared component, which also receives the Select
			// button.
			c_Room_Inventory_Common.Props_Common_Click_Buy( eGameRoomPropsType.Chair, 
											 			    Selected_Chair_Num, 
											 		       ref m_Stock_Num_Label,
											 		       
											 		       ref m_Buy_Btn,
											 		       ref m_Buy_Lock,
											 		       ref m_Buy_Lock_Full_Label,
											 		       ref m_Buy_Lock_Icon_Sprite,
											 		       
											 		       ref m_Select_Btn );
		}
		
		

		public void		OnClick_Chair_Select( GameObject go_Sender )
		{
			// Only chair numbers 0 to 19 pass, and at least one must be in stock.
			if( 0 > Selected_Chair_Num || ( Selected_Chair_Num >= 20 ) ) return;
			
			if( 1 > c_GameLogicData_LoadSave.m_vS_WD_CHAIR_HaveNum[ Selected_Chair_Num ] ) return;
			
			
			int l_SelectedSlotID = c_GameLogicData_LoadSave.m_Current_Selected_Lobby_SlotID;
			// A negative lobby slot means no slot is chosen, so nothing changes.
			if( 0 > l_SelectedSlotID ) return;


			GameConstData_Props cs_Props= GameConstData.dul.m_Const_lstProps_Chair[ Selected_Chair_Num ];



			// A negative chair ID marks an empty slot. Otherwise the chair already there goes back
			// to stock, e.g. slot holds chair 3 and chair 5 is chosen: chair 3's stock rises by
			// one, the slot takes 5 and chair 5's stock falls by one.
			if( 0 <= c_GameLogicData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[ l_SelectedSlotID ] )
			{
				int l_OldChairID = c_GameLogicData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[ l_SelectedSlotID ];

				c_GameLogicData_LoadSave.m_vS_WD_CHAIR_HaveNum[ l_OldChairID ]++;
			}
			

			c_GameLogicData_LoadSave.m_vS_WD_ALLOC___SIT_CHAIR_ChairID[ l_SelectedSlotID 					] 		= (sbyte)Selected_Chair_Num;
			
			c_GameLogicData_LoadSave.m_vS_WD_CHAIR_HaveNum[ Selected_Chair_Num 							]--;		
			
			
			
			
			

			// The lobby's chair is redrawn for this slot. The game logic is then told which chair
			// now sits in it, and the window closes.
			c_Room_Inventory_Common.c_Room_Lobby.RefreshUI_Chair( l_SelectedSlotID );
			
			m_Select_Btn.SetActive( false );





			//	Send
			m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props( eGameRoomPropsType.Chair, l_SelectedSlotID, Selected_Chair_Num );



			//	Close
			c_Room_Inventory.OnClick_CLOSE( null );
			
		}
		
		
		

		
		
		
		
		
		public void		Check_Lock()
		{

		}
		
		
		

		/// <summary>
		/// Each reference is looked up only while still null, so calling this again keeps the
		/// cached components.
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
		}
		
		public void OnGameLoaded()
		{
			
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

		}		
		
	}
}
