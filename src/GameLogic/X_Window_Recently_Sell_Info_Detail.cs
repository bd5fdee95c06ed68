/*
 * Lists the most recent sales, ten rows per page, from 100-entry arrays in the save data that hold
 * seed, grade, client, payment and weight per entry. OnGameInit clones the row prototype into the
 * extra rows and calls Item_Init, which caches each row's child widgets in parallel arrays indexed
 * by row. Until Item_Init runs, OnEnable never refreshes. Each enable returns to the first page
 * through Refresh_UI, which sizes the paging and hands off to Update_SellList. The prev and next
 * handlers call Update_SellList directly. Save data and the localizer are cached lazily from
 * OnGameLoaded or Start.
 */
using UnityEngine;


namespace GameLogic
{
	public class X_Window_Recently_Sell_Info_Detail : MonoBehaviour
	{
		// ############################################################
		const int MAX_SELL_LIST_ITEM = 10;

		public GameObject				m_GAMELOGIC;
		public GameObject				m_X_Window_Root;
		

		/// <summary>
		/// Save data holding the sale arrays, cached by OnGameLoaded or Start.
		/// </summary>
		private GameLogicData_LoadSave	m_data;
		
		public GameObject				m_Background;
		/// <summary>
		/// Localizer borrowed from the background to turn seed and client name keys into text.
		/// </summary>
		private Custom_UILocalize		m_LocalizeInfo; 
		private string					STR;
		
		public GameObject				m_PrevBtn_Panel;
		public GameObject				m_PrevBtn_Button;
		
		public GameObject				m_NextBtn_Panel;
		public GameObject				m_NextBtn_Button;
		
		public GameObject				m_Background_Glow;
		
		
		// List Panel
		private bool					m_Init = false;
		
		public GameObject				m_ItemContainer;
		public GameObject				m_Camera;
		
		/// <summary>
		/// Row roots found by name in Item_Init. The arrays below hold each row's child widgets at
		/// the same index.
		/// </summary>
		private GameObject[]			m_Item = new GameObject[MAX_SELL_LIST_ITEM];
		
		private GameObject[]			m_Item_Weight_UILabel = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Name_UILabel = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Photo_Type_UILabel = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Weed_Type = new GameObject[MAX_SELL_LIST_ITEM];
		
		private GameObject[]			m_Item_Weed_THC_Label = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Weed_CBD_Label = new GameObject[MAX_SELL_LIST_ITEM];
		
		private GameObject[]			m_Item_Weed = new GameObject[MAX_SELL_LIST_ITEM];
		
		private GameObject[]			m_Item_Seed_BG = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Seed = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Seed_Grade = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Client = new GameObject[MAX_SELL_LIST_ITEM];
		
		private GameObject[]			m_Item_Client_Name_UILabel = new GameObject[MAX_SELL_LIST_ITEM];

		private GameObject[]			m_Item_Sales_PaymentValue_UILabel = new GameObject[MAX_SELL_LIST_ITEM];
		private GameObject[]			m_Item_Sales_PaymentValue_FreeSample_Sprite = new GameObject[MAX_SELL_LIST_ITEM];

		private GameObject[]			m_Item_Sales_WeightValue_UILabel = new GameObject[MAX_SELL_LIST_ITEM];
		
		// SellList_Item
		public GameObject				m_SellList_Item_InstantObject;
		public GameObject				m_SellList_ItemTable_Offset;
		
		
		/// <summary>
		/// Zero-based current page, number of pages, and one past the last filled sale entry.
		/// </summary>
		int								his_PageNumber;
		int								his_MaxPageNumber;
		int								his_MaxSellDataIndex;
		
		
		/// <summary>
		/// Scroll camera position captured after the first refresh; an all-zero vector means it is
		/// not yet captured.
		/// </summary>
		Vector3							fixed_Camera_Pos = new Vector3( 0f,0f,0f );
		
		// ############################################################

		public X_Window_Recently_Sell_Info_Detail ()
		{
		}
		

		/// <summary>
		/// Needs both ready game data and a completed Item_Init, since the refresh writes through
		/// the cached row widgets.
		/// </summary>
		private void OnEnable()
		{
			if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() )
				return;

			if( !m_Init )
				return;
			
			Refresh_UI();
		}
		
		private void OnDisable()
		{
			GameCommonStruct.Manage_Memory();
	
		}

		/// <summary>
		/// The first pass finds rows named "Sell Detail Info List Item 00" to "09" and leaves
		/// missing ones null. The second pass looks up each found row's fixed child names, so every
		/// row must carry the full widget hierarchy.
		/// </summary>
		public void	Item_Init()
		{
			m_Init = true;
			
			string	finder;
			{
				for( int i = 0; i < MAX_SELL_LIST_ITEM; i++ )
				{
					finder = string.Format( "Sell Detail Info List Item {0:D2}", i );
					Transform f = m_ItemContainer.transform.FindChild( finder );
					if( f )
						m_Item[i] = f.gameObject;
				}
			}

			
			for( int i = 0; i < MAX_SELL_LIST_ITEM; i++ )
			{
				if( null == m_Item[i] )
					continue;
				
				GameObject	itemFrame = m_Item[i].transform.FindChild( "Item" ).gameObject;
				
				m_Item_Weight_UILabel[i] = itemFrame.transform.FindChild( "0_Number_UILabel" ).gameObject;
				m_Item_Name_UILabel[i] = itemFrame.transform.FindChild( "1_Name_UILabel" ).gameObject;
				m_Item_Photo_Type_UILabel[i] = itemFrame.transform.FindChild( "1_Type_UILabel" ).gameObject;
				m_Item_Weed_Type[i] = itemFrame.transform.FindChild( "2_Weed_Type_Sprite" ).gameObject;
				
				m_Item_Weed_THC_Label[i] = m_Item_Weed_Type[i].transform.FindChild( "THC Label" ).gameObject;
				m_Item_Weed_CBD_Label[i] = m_Item_Weed_Type[i].transform.FindChild( "CBD Label" ).gameObject;
				
				m_Item_Weed[i] = itemFrame.transform.FindChild( "3_Weed_Sprite" ).gameObject;
				
				m_Item_Seed_BG[i] = itemFrame.transform.FindChild( "4_Seed_BG_Sprite" ).gameObject;
				
				m_Item_Seed[i] = m_Item_Seed_BG[i].transform.FindChild( "Seed Sprite" ).gameObject;
				m_Item_Seed_Grade[i] = m_Item_Seed_BG[i].transform.FindChild( "Star Sprite" ).gameObject;

				
				m_Item_Client[i] = itemFrame.transform.FindChild( "5_Client_Sprite" ).gameObject;
				m_Item_Client_Name_UILabel[i] = m_Item_Client[i].transform.FindChild( "Name Label" ).gameObject;
				
				
				m_Item_Sales_PaymentValue_UILabel[i] = itemFrame.transform.FindChild( "6_Sales_PaymentValue_UILabel" ).gameObject;
				m_Item_Sales_PaymentValue_FreeSample_Sprite[i] = m_Item_Sales_PaymentValue_UILabel[i].transform.FindChild( "Free Sample Sprite" ).gameObject;
				
				m_Item_Sales_WeightValue_UILabel[i] = itemFrame.transform.FindChild( "7_Sales_WeightValue_UILabel" ).gameObject;
			}
		}
		
		
		/// <summary>
		/// rank is the row slot 0 to 9, not the sale entry index.
		/// </summary>
		public void	Item_Show( int rank )
		{
			m_Item[rank].SetActive( true );
		}
		public void Item_Hide( int rank )
		{
			m_Item[rank].SetActive( false );
		}
		

		/// <summary>
		/// This always returns to the first page. his_MaxPageNumber is counted up to the last
		/// non-empty record, so the next button shows only when a second page exists.
		/// </summary>
		private void Refresh_UI()
		{
			his_PageNumber = 0;
			his_MaxSellDataIndex = 0;
			// An entry counts as filled when both its seed and client IDs are zero or more. The
			// last such entry sets the count, so empty gaps before it still take rows.
			for( int i = 0; i < 100; i++ )
			{
				if( 0 <= m_data.m_vS_WD_Lastest_Sell_Weed___SeedID[i] && 0 <= m_data.m_vS_WD_Lastest_Sell_Weed___ClientID[i] )
					his_MaxSellDataIndex = i + 1;
			}
			// Ceiling division: 23 filled entries give (23 + 9) / 10 = 3 pages, 10 give 1, and
			// none give 0.
			his_MaxPageNumber = ( his_MaxSellDataIndex + MAX_SELL_LIST_ITEM - 1 ) / MAX_SELL_LIST_ITEM;
			m_PrevBtn_Button.SetActive( false );
			
			if( his_MaxPageNumber > 1 )
				m_NextBtn_Button.SetActive( true );
			else
				m_NextBtn_Button.SetActive( false );
			

			Update_SellList( his_PageNumber );			
			
			
			
			// Captured only once, after the first list is laid out, and reused by Update_SellList
			// to put the camera back.
			if( 0f == fixed_Camera_Pos.x && 0f == fixed_Camera_Pos.y && 0f == fixed_Camera_Pos.z )
				fixed_Camera_Pos = m_Camera.transform.localPosition;
		}

		

		/// <summary>
		/// Hides all ten rows, then fills one row per sale entry of the page. For example, page 2
		/// covers entries 20 to 29, and the end is clamped to 100.
		/// </summary>
		public void	Update_SellList( int _PageNumber )
		{
			his_PageNumber = _PageNumber;		
			UIDrawCall.ReleaseInactive();
			
			for( int i = 0; i < MAX_SELL_LIST_ITEM; i++ )
				m_Item[i].SetActive( false );
			
			
			int	st = MAX_SELL_LIST_ITEM * his_PageNumber;
			int	end = MAX_SELL_LIST_ITEM * (his_PageNumber+1);

			if( 100 < end )
				end = 100;
			
			
			int	n = 0;
			
			for( int i = st; i < end; i++ )
			{
				bool	isVisible = true;
				int	itemSeedID = m_data.m_vS_WD_Lastest_Sell_Weed___SeedID[i];
				int	itemSeedGrade = m_data.m_vS_WD_Lastest_Sell_Weed___SeedGrade[i];
				int	itemClientID = m_data.m_vS_WD_Lastest_Sell_Weed___ClientID[i];
				
				
				// A negative seed or client marks an empty entry. Its row stays hidden but n still
				// advances, so later rows keep their slots.
				if( 0 > itemSeedID || 0 > itemClientID )
					isVisible = false;
				
				
				if( isVisible )
				{
					GameConstData_Seed	p_Const = GameConstData.dul.m_Const_lstSeeds[itemSeedID];
			
					
					
					// Numbering is one-based over all entries, so entry 23 shows "24.".
					m_Item_Weight_UILabel[n].GetComponent<UILabel>().text = string.Format( "{0}.", i+1 );
					
					
					// Seed keys are zero-padded to three digits: seed 7 gives "SeedName_007".
					STR = string.Format( "SeedName_{0:D3}", itemSeedID );
					m_LocalizeInfo.key = STR;
					m_LocalizeInfo.GetLocalizeString(ref STR);
					m_Item_Name_UILabel[n].GetComponent<UILabel>().text = STR;


					// The seed constants pick the sprites and the type label. The grade picks the
					// star sprite and, below, the THC and CBD rates.
					GameCommonStruct.SetSprite_Weed( p_Const.ClassificationID, ref m_Item_Weed[n], ref p_Const.TextTemperatureColor_1 );
					GameCommonStruct.SetSprite_WeedType( p_Const.WeedType, ref m_Item_Weed_Type[n] );
					GameCommonStruct.SetString_Seed_Type_Name( p_Const.Category, ref m_Item_Photo_Type_UILabel[n] );
					
					GameCommonStruct.SetSprite_Seed_BG( p_Const.Category, ref m_Item_Seed_BG[n] );
					GameCommonStruct.SetSprite_Seed( itemSeedID, ref m_Item_Seed[n] );
					GameCommonStruct.SetSprite_Seed_Grade( itemSeedGrade, ref m_Item_Seed_Grade[n] );

					
						
					float	rate_THC = p_Const.Get_THC_Rate( itemSeedGrade );
					float	rate_CBD = p_Const.Get_CBD_Rate( itemSeedGrade );
					
					m_Item_Weed_THC_Label[n].GetComponent<UILabel>().text = string.Format( "{0:F2}%", rate_THC );
					m_Item_Weed_CBD_Label[n].GetComponent<UILabel>().text = string.Format( "{0:F2}%", rate_CBD );


					GameCommonStruct.SetSprite_Client( itemClientID, ref m_Item_Client[n] );
					
					// Client keys are zero-padded to two digits: client 3 gives "ClientName_03".
					STR = string.Format( "ClientName_{0:D2}", itemClientID );
					m_LocalizeInfo.key = STR;
					m_LocalizeInfo.GetLocalizeString(ref STR);
					m_Item_Client_Name_UILabel[n].GetComponent<UILabel>().text = STR;


					// Payment 0 shows the free-sample sprite with an empty amount. Any other
					// amount is printed with group separators under a unit word that differs on
					// the iPhone player.
					if( m_data.m_VS_WD_Lastest_Sell_Weed___Payment[i] == 0 )
					{
						m_Item_Sales_PaymentValue_UILabel[n].SetActive( true );
						m_Item_Sales_PaymentValue_UILabel[n].GetComponent<UILabel>().text = string.Format( "" );
						m_Item_Sales_PaymentValue_FreeSample_Sprite[n].SetActive( true );
					}
					else
					{
						m_Item_Sales_PaymentValue_UILabel[n].SetActive( true );
						if( Application.platform == RuntimePlatform.IPhonePlayer )
							m_Item_Sales_PaymentValue_UILabel[n].GetComponent<UILabel>().text = string.Format( "{0:n0}\nHEAL", m_data.m_VS_WD_Lastest_Sell_Weed___Payment[i] );
						else
							m_Item_Sales_PaymentValue_UILabel[n].GetComponent<UILabel>().text = string.Format( "{0:n0}\nHIGH", m_data.m_VS_WD_Lastest_Sell_Weed___Payment[i] );
						m_Item_Sales_PaymentValue_FreeSample_Sprite[n].SetActive( false );	
					}
					
						// Weight is written for every visible entry, whatever the payment.
						m_Item_Sales_WeightValue_UILabel[n].GetComponent<UILabel>().text = string.Format( "{0:n0}\nGRAM", m_data.m_VS_WD_Lastest_Sell_Weed___Weight[i] );

				}
				
				m_Item[n].SetActive( isVisible );
				n++;
			}
			

			{
				// After the rows change visibility, the container is laid out again. The saved
				// camera position is restored once it has been captured, tested by its y being
				// non-zero.
				m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
				
				
				if( 0f != fixed_Camera_Pos.y )
					m_Camera.transform.localPosition = fixed_Camera_Pos;
			}
		}
		
		
		
		
		
		/// <summary>
		/// Reports the click to X_Window_Logic first, then steps back one page, never below 0. Next
		/// is always shown again, since an earlier page has a later one.
		/// </summary>
		public void OnPrevBtn_Click( GameObject go )
		{
			m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea();
			
			his_PageNumber--;
			
			if( 0 > his_PageNumber )
				his_PageNumber = 0;
  
			
			if( his_PageNumber == 0 )
				m_PrevBtn_Button.SetActive( false );
			
			m_NextBtn_Button.SetActive( true );
			

			Update_SellList( his_PageNumber );
		}
		
		
		/// <summary>
		/// Steps forward and clamps to the last page. With 3 pages, moving from page 1 to 2 meets 3
		/// &lt;= 3, so it keeps page 2 and hides next.
		/// </summary>
		public void OnNextBtn_Click( GameObject go )
		{
			m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea();
			
			his_PageNumber++;
			
			if( his_MaxPageNumber <= his_PageNumber + 1 )
			{
				his_PageNumber = his_MaxPageNumber - 1;
				m_NextBtn_Button.SetActive( false );
			}
			
			m_PrevBtn_Button.SetActive( true );			
			Update_SellList( his_PageNumber );
		}
		
		
		public void OnClick_CLOSE( GameObject go )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Recently_Sell_Info_Detail_CLOSE( go );		
		}
		
		
		
		// ############################################################
		// Default Interface
		// ############################################################
		
		public void OnGameInit()
		{
			// Without a prototype nothing is cloned and Item_Init is not called, so OnEnable never
			// refreshes.
			if( null != m_SellList_Item_InstantObject )
			{
				// Starts at 1, so the nine clones take names 01 to 09 with the same pattern
				// Item_Init searches for.
				for( int i = 1; i < MAX_SELL_LIST_ITEM; i++ )
				{
					int maxSpawn = i;
					GameObject spawnObject;
					
					spawnObject = (GameObject)Instantiate( m_SellList_Item_InstantObject, m_SellList_Item_InstantObject.transform.position, Quaternion.identity );
					spawnObject.name = string.Format( "Sell Detail Info List Item {0:D2}", maxSpawn );
					// The local position is copied after reparenting, so each clone sits at the
					// prototype's local offset under the table and takes the table's scale.
					spawnObject.transform.parent = m_SellList_ItemTable_Offset.transform;
					spawnObject.transform.localPosition = new Vector3( m_SellList_Item_InstantObject.transform.localPosition.x, m_SellList_Item_InstantObject.transform.localPosition.y, m_SellList_Item_InstantObject.transform.localPosition.z );
					spawnObject.transform.localScale = m_SellList_ItemTable_Offset.transform.localScale;
				}
			
				Item_Init();
			}
		}
		
		/// <summary>
		/// Same lazy caching as Start; whichever runs first fills the fields.
		/// </summary>
		public void OnGameLoaded()
		{
			if( null == m_data )
			{
				m_data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			
			if( null == m_LocalizeInfo )
			{
				m_LocalizeInfo = m_Background.GetComponent<Custom_UILocalize>();
			}
		}
		
		private void Awake()
		{
		}
		
		void	Start () 
		{
			if( null == m_data )
			{
				m_data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			
			if( null == m_LocalizeInfo )
			{
				m_LocalizeInfo = m_Background.GetComponent<Custom_UILocalize>();
			}
		}
	
		
		void	Update () 
		{
		
		}
	}
}
