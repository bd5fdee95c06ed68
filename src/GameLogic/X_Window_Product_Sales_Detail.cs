/*
 * Shows a detail panel for one focused product: a left column with the product name, a right
 * column listing per-region sales figures three regions per page, and a "float" view with a large
 * product sprite. Set_Atlas_Resource is called first to pick the sprite atlas, reset paging and
 * record whether the float view opens directly. OnEnable then builds the text through Refresh_UI
 * once game data reports ready. The product is the save data's last-focused product, and the next
 * and prev handlers re-enter Refresh_UI with a new page. OnDisable drops every atlas reference the
 * panel holds.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
	public class X_Window_Product_Sales_Detail : MonoBehaviour
	{
		// ############################################################
		public GameObject	m_GAMELOGIC;
		public GameObject	m_X_Windows;

		public GameObject	m_BG_Icon;
		
		/// <summary>
		/// Number of regions listed on one page of the right column.
		/// </summary>
		const int REGION_CATEGORY_MAX = 3;
		/// <summary>
		/// Number of slots scanned in the product's Region_List; a zero byte marks an empty slot.
		/// </summary>
		const int GLOBAL_LIST_MAX = 256;
		
		/// <summary>
		/// Scratch string, used first as a localization key and then overwritten by
		/// GetLocalizeString with the localized text.
		/// </summary>
		private string		STR;
		
		private UIAtlas		p_At_DA;
		private UIAtlas		p_At_BA;
		private UIAtlas		p_At_BB;
		private UIAtlas		p_At_DB;
		private UIAtlas		p_At_DC;
		/// <summary>
		/// When true, the float view is shown instead of the left and right columns, and closing
		/// the float view closes the whole window.
		/// </summary>
		private bool		m_Open;
		
		
		public GameObject	m_LeftText_Label;
		public GameObject	m_Contents_Label;
		public GameObject	m_Page_Label;
		
		public GameObject	m_NextPage_Btn;
		public GameObject	m_PrevPage_Btn;
		
		
		public GameObject	m_Left;
		public GameObject	m_Left_NotHave;
		public GameObject	m_Right;
		
		public GameObject	m_Float;
		public GameObject	m_Float_Sprite;
		public GameObject	m_Float_NotHave;
		
		
		/// <summary>
		/// Zero-based current page. s_MaxPageNumber is the page count, so valid pages run from 0 to
		/// s_MaxPageNumber - 1.
		/// </summary>
		private int			s_PageNumber;
		private int			s_MaxPageNumber;		
		
		/// <summary>
		/// Reused across refreshes and cleared by setting Length to 0 before each text block is
		/// built.
		/// </summary>
		private StringBuilder		m_StrBuilder = new StringBuilder();
		
		

		// ############################################################

		public X_Window_Product_Sales_Detail ()
		{
		}

		/// <summary>
		/// Resets paging and keeps the five atlases so OnDisable can release them. It assigns one
		/// atlas to both sprites: atlasName 0 to 4 selects DA, BA, BB, DB, DC in that order, and
		/// any other value leaves the sprites' current atlas unchanged. The sprite name comes from
		/// the product table entry at seedID.
		/// </summary>
		public void	Set_Atlas_Resource( int atlasName , int seedID , bool _Open , ref UIAtlas p_DA , ref UIAtlas p_BA , ref UIAtlas p_BB , ref UIAtlas p_DB , ref UIAtlas p_DC )
		{
			s_PageNumber = 0;
			s_MaxPageNumber = 0;
			
			m_Open = _Open;
			p_At_DA = p_DA;
			p_At_BA = p_BA;
			p_At_BB = p_BB;
			p_At_DB = p_DB;
			p_At_DC = p_DC;
			
			
			switch( atlasName )
			{
				case 0 :
					m_BG_Icon.GetComponent<UISprite>().atlas = p_At_DA;
					m_Float_Sprite.GetComponent<UISprite>().atlas = p_At_DA;
					break;

				case 1 :
					m_BG_Icon.GetComponent<UISprite>().atlas = p_At_BA;
					m_Float_Sprite.GetComponent<UISprite>().atlas = p_At_BA;
					break;

				case 2 :
					m_BG_Icon.GetComponent<UISprite>().atlas = p_At_BB;
					m_Float_Sprite.GetComponent<UISprite>().atlas = p_At_BB;
					break;

				case 3 :
					m_BG_Icon.GetComponent<UISprite>().atlas = p_At_DB;
					m_Float_Sprite.GetComponent<UISprite>().atlas = p_At_DB;
					break;

				case 4 :
					m_BG_Icon.GetComponent<UISprite>().atlas = p_At_DC;
					m_Float_Sprite.GetComponent<UISprite>().atlas = p_At_DC;
					break;
			}
			
			m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstProducts[seedID].GetSpriteName(seedID);
			m_Float_Sprite.GetComponent<UISprite>().spriteName = GameConstData.dul.m_Const_lstProducts[seedID].GetSpriteName(seedID);
		}

		/// <summary>
		/// Skips the refresh while game data is not ready, so the panel keeps whatever it last
		/// showed.
		/// </summary>
		private	void OnEnable()
		{
			if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() )
				return;

			Refresh_UI();		
		}

		/// <summary>
		/// Detaches the atlases from both sprites and forgets the cached ones. The null checks
		/// cover sprites that are already destroyed.
		/// </summary>
		private void OnDisable()
		{
			if( m_BG_Icon ) { m_BG_Icon.GetComponent<UISprite>().atlas = null; }
			if( m_Float_Sprite ) { m_Float_Sprite.GetComponent<UISprite>().atlas = null; }
			
			p_At_DA = null;
			p_At_BA = null;
			p_At_BB = null;
			p_At_DB = null;
			p_At_DC = null;

			GameCommonStruct.Manage_Memory();
		}
		

		/// <summary>
		/// Builds both text columns for the given page. It returns early and leaves the labels
		/// untouched when no product is focused, the product has no regions, or the page is past
		/// the last one.
		/// </summary>
		private void Refresh_UI( int PageNum = 0 )
		{
			s_PageNumber = PageNum;
			GameLogicData_LoadSave	l_data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			int		focus_Product = l_data.m_S_LastFocus_Product;

			if( -1 == focus_Product )
				return;

			// Product 230 bypasses the region list: it shows two fixed localized texts with no
			// page label or paging buttons.
			if( 230 == focus_Product )
			{
				STR = "Product_230_TextLeft";
				m_LeftText_Label.GetComponent<Custom_UILocalize>().key = STR;
				m_LeftText_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref STR);
				m_LeftText_Label.GetComponent<UILabel>().text = STR;
				
				STR = "Product_230_TextContents";
				m_Contents_Label.GetComponent<Custom_UILocalize>().key = STR;
				m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref STR);
				m_Contents_Label.GetComponent<UILabel>().text = STR;
				
				m_Page_Label.GetComponent<UILabel>().text = string.Format("");
				
				m_Left_NotHave.SetActive( false );
				m_Float_NotHave.SetActive( false );

				m_NextPage_Btn.SetActive( false );
				m_PrevPage_Btn.SetActive( false );

				if( !m_Open )
				{
					m_Left.SetActive( true );
					m_Right.SetActive( true );
					m_Float.SetActive( false );
				}
				else
				{
					m_Left.SetActive( false );
					m_Right.SetActive( false );				
					m_Float.SetActive( true );
				}

				return;
			}

			GameConstData_Product	p_Const = GameConstData.dul.m_Const_lstProducts[focus_Product];	
			
			int	globalAvailableRegion = p_Const.Get_RegionNum();
			
			if( 0 == globalAvailableRegion )
				return;
			
			// Example: 4 regions give 1 + 4 / 3 = 2 pages, and 2 regions give 1 page.
			s_MaxPageNumber = 1 + globalAvailableRegion / REGION_CATEGORY_MAX;
			if( s_MaxPageNumber <= s_PageNumber )
				return;
			
			
			
			if( s_MaxPageNumber > s_PageNumber+1 )
				m_NextPage_Btn.SetActive( true );
			else
				m_NextPage_Btn.SetActive( false );
			
			if( 0 < s_PageNumber )
				m_PrevPage_Btn.SetActive( true );
			else
				m_PrevPage_Btn.SetActive( false );
			
			
			

			m_StrBuilder.Length = 0;
			
			// A product value of zero or less prepends a red not-developed line and shows the
			// not-have markers, but the region list below is still built.
			if( 0 >= l_data.m_vS_Product_Value[l_data.m_S_LastFocus_Product] )
			{
				STR = UI_Common_String.UI_XWIN_PSD_LocalNotYetProductDevelopment;	
				m_StrBuilder.Append( string.Format("[ff0000]{0}[-]", STR) ); 
				m_StrBuilder.Append( "\n" );	
				
				
				m_Left_NotHave.SetActive( true );
				m_Float_NotHave.SetActive( true );
			}
			else
			{
				m_Left_NotHave.SetActive( false );
				m_Float_NotHave.SetActive( false );
			}
			
			
			int		activePnum = 0;
			int		listIndex = 0;
			
			
			for( int i = 0; i < GLOBAL_LIST_MAX; i++ )
			{
				byte someRegionID = p_Const.Region_List[i];
				
				if( 0 == someRegionID )
					continue;

				// activePnum counts every non-empty slot, including ones skipped below for lacking
				// a local index, so page 1 starts after the first three such slots.
				if( activePnum++ < s_PageNumber*REGION_CATEGORY_MAX )
					continue;
				
				GameConstData_Region	someRegionConst = GameConstData.dul.m_Const_lstRegions[someRegionID];
				GameLogicData_LoadSave_Part___Region	someRegion = l_data.m_lstRegions[someRegionID];
				
				int	local = someRegionConst.GetLocalProductIndex( focus_Product );
				
				if( -1 == local )
				{ // Global But Local not setup ... 
					continue;
				}


				// The increment happens before the test, so the fourth region that reaches here
				// ends the loop and at most three are listed.
				if( listIndex++ >= REGION_CATEGORY_MAX )
					break;	

 
				
				// Contents ------------------------------------
				bool	visible = false;
				// The region's lines show figures only when the player has at least one of this
				// product there. Otherwise four grey placeholder lines keep the layout.
				if( 1 <= (int)someRegion.GameLogic_yRegion_LocalPlayerHaveProduct[local] )
				{
					visible = true;
				}
				
				long	weekProduction = someRegion.GameLogic_lRegion_LocalSoldProductValue[local];
				long	weekSales = someRegion.GameLogic_lRegion_LocalSoldProductValue_Int[local];
				long	stockPile = someRegion.GameLogic_iRegion_LocalSalesSumSales_Per_Day[local];
				
				float	marketShare = someRegion.GetMyCompany_MarketShare();
				
				int		sumIndex = someRegion.Get_MyCompany_All_Visible_Products_Total_Power();
				int		myIndex = p_Const.RegHP;
				
				// The product's share of the company's visible lines in this region, scaled into
				// the company market share. Example: RegHP 30, total power 120 and market share 40
				// give 25.0 % and 10.0 %. A total of zero gives 0 for both.
				float	myIndexPercent = 0f;
				if( sumIndex > 0 )
					myIndexPercent = ((float)myIndex/(float)sumIndex) * 100f;
				
				float	mine_share = marketShare * (myIndexPercent/100f);
				

				// The call fills s_FlagInfo. Its first entry is the region's name key, with "_B"
				// appended when the returned value is above 1.
				int	flagInfo = RegionDataSingleton.GetFlagInfo_From_RegionID( ref RegionDataSingleton.s_FlagInfo, someRegionID );
				if( flagInfo > 1 )
					STR = string.Format("{0}_B", RegionDataSingleton.s_FlagInfo[0]);
				else
					STR = string.Format("{0}", RegionDataSingleton.s_FlagInfo[0]);


				// The contents label's localizer is only borrowed here to turn the key into text,
				// and the header is written in yellow.
				m_Contents_Label.GetComponent<Custom_UILocalize>().key = STR;
				m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref STR);
				m_StrBuilder.Append( string.Format("[ffff00][ {0} ][-]", STR) ); 
				m_StrBuilder.Append( "\n" );						

				if( visible )
				{
					STR = UI_Common_String.UI_XWIN_PSD_LocalMarketShare;
					m_StrBuilder.Append( string.Format("{0} : {1:F1} %", STR, mine_share) );
					m_StrBuilder.Append( "\n" );
					
					STR = UI_Common_String.UI_XWIN_PSD_LocalProductLineShare;
					m_StrBuilder.Append( string.Format("{0} : {1:F1} %", STR, myIndexPercent) );
					m_StrBuilder.Append( "\n" );
					
					STR = UI_Common_String.UI_XWIN_PSD_LocalSoldNum_Per_Day;
					m_StrBuilder.Append( string.Format("{0} : {1:n0}", STR, stockPile) );
					m_StrBuilder.Append( "\n" );
					
					STR = UI_Common_String.UI_XWIN_PSD_LocalSoldNum_Acc;
					// weekSales is printed in blue with an "M" suffix, followed by weekProduction
					// in grey.
					m_StrBuilder.Append( string.Format( "{0}\n[0000ff]{1:n0}M[-] + [aaaaaa]{2:n0}[-]", STR, weekSales, weekProduction ) );
					m_StrBuilder.Append( "\n" );
					
					m_StrBuilder.Append( "\n" );
				}
				else
				{
					STR = UI_Common_String.UI_XWIN_PSD_LocalNoProductLine;	
					m_StrBuilder.Append( string.Format("[808080]{0}[-]", STR) ); 
					m_StrBuilder.Append( "\n" );	
					
					m_StrBuilder.Append( string.Format("[808080]-\n[-]") );
					m_StrBuilder.Append( string.Format("[808080]-\n[-]") );
					m_StrBuilder.Append( string.Format("[808080]-\n[-]") );
					
					m_StrBuilder.Append( "\n" );
				}
			}


			m_Contents_Label.GetComponent<UILabel>().text = m_StrBuilder.ToString();	
			// Pages are shown one-based, such as "2 / 3".
			m_Page_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", s_PageNumber+1, s_MaxPageNumber);
			
			

			
			// 제품 일반 정보 ---------
			m_StrBuilder.Length = 0;

			// The left column holds only the product's localized name.
			STR = p_Const.GetLocalizationKey_Name( focus_Product );
			m_Contents_Label.GetComponent<Custom_UILocalize>().key = STR;
			m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref STR);	
			m_StrBuilder.Append( string.Format("{0}", STR) ); 
			m_StrBuilder.Append( "\n" );
			
			
			
			m_LeftText_Label.GetComponent<UILabel>().text = m_StrBuilder.ToString();


			// Uses the same visibility choice as the product-230 branch.
			if( !m_Open )
			{
				m_Left.SetActive( true );
				m_Right.SetActive( true );
				m_Float.SetActive( false );
			}
			else
			{
				m_Left.SetActive( false );
				m_Right.SetActive( false );				
				m_Float.SetActive( true );
			}

		}

		/// <summary>
		/// Next and prev re-render only when the target page lies within 0 to s_MaxPageNumber - 1.
		/// </summary>
		public void OnClick_Next( GameObject go )
		{
			int n = s_PageNumber + 1;

			if( n < s_MaxPageNumber )
				Refresh_UI( n );
		}
		
		public void OnClick_Prev( GameObject go )
		{
			int n = s_PageNumber - 1;
			
			if( n >= 0 )
				Refresh_UI( n );
		}
		

		public void OnPress_Open_Product_Detail_Photo( GameObject go )
		{
			m_Left.SetActive( false );
			m_Right.SetActive( false );				
			m_Float.SetActive( true );
		}

		/// <summary>
		/// Returns to the column view. If the window was opened straight into the float view,
		/// m_Open is cleared and the whole window closes instead.
		/// </summary>
		public void OnPress_Close_Product_Detail_Photo( GameObject go )
		{
			m_Left.SetActive( true );
			m_Right.SetActive( true );				
			m_Float.SetActive( false );

			if( m_Open )
			{
				m_Open = false;
				OnClick_CLOSE( null );
			}
		}
		
		
		/// <summary>
		/// Closing is handled by GameOnOffManager on the game logic object.
		/// </summary>
		public void OnClick_CLOSE( GameObject go )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Product_Sales_Info_Click_CLOSE( go );		
		}
		

		// ############################################################
		// Default Interface
		// ############################################################
		
		public void OnGameInit()
		{
		}
		
		/// <summary>
		/// No setup happens here; the panel is fed by Set_Atlas_Resource and OnEnable.
		/// </summary>
		public void OnGameLoaded()
		{
		}
		
		private void Awake()
		{
		}
		
		void	Start () 
		{
		
		}
	
		
		void	Update () 
		{
		
		}
	}
}
