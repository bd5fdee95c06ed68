/*
 * Fills the Information tab of the company window. It builds a multi-line summary into one label
 * and shows rank with an experience bar, the game date, an accumulated value and the company-name
 * input. References to save data, calculated totals and the on/off manager are fetched in Awake,
 * or in OnGameInit if still null. OnEnable refreshes everything once GameLogicData is ready, and
 * the buttons pass their requests on to GameOnOffManager. Editing the company name writes straight
 * into save data and notifies the UI event handler by message.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
	public class Window_Company_Information : MonoBehaviour {
		public GameObject m_GAMELOGIC;
		public GameObject m_UI_Event_Handler;
		/// <summary>
		/// Save-data component on m_GAMELOGIC; OnInput_CompanyName writes the company name fields
		/// directly into it.
		/// </summary>
		private GameLogicData_LoadSave m_Data = null;
		/// <summary>
		/// Entry 0 of the const calculate-total table; Refresh_Summary recomputes its global values
		/// before any of them are read.
		/// </summary>
		private GameConstData_Calculate_Total m_Calculate_Total = null;
		private GameOnOffManager m_GameOnOffManager = null;

		public GameObject
			m_Tab,
			m_Tab_LockIcon,
			m_Tab_New,
			m_Tab_Highlight_Btn,
			m_Tab_SlicedSprite_Btn,
			m_Tab_Content,
			m_Scroll_Icon
			;

		public GameObject
			m_Summary_Contents
			;
		
		public GameObject
			m_CompanyName_Label,
			m_Rank_ScrollBar,
			m_RankValue_Label,
			m_Date_Label,
			m_HIGH_Value_Label,
			
			m_InputCompanyName,

			m_Show_Company_Info,
			m_Show_Monthly_Report,
			
			m_LeaderboardShow_Btn
			;

		private string
			m_sTemp_String
			;
		
		void OnDisable() {
		}
		
		void OnEnable()
		{
			if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) { return; }
			
			Refresh_UI( );
		}



		public void SetTab_New(bool isEnable)
		{
			m_Tab_New.SetActive( isEnable );
		}
		
		/// <summary>
		/// Locking shows the lock icon and disables the tab's BoxCollider so the tab can no longer
		/// be hit by clicks; unlocking reverses both.
		/// </summary>
		public void SetTab_Lock(bool isActive)
		{
			if( isActive)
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
		/// Passing the press to Window_Company sets that window's clicked-area flag; the scroll
		/// hint icon is then hidden.
		/// </summary>
		public void OnItemPress_RegionInfo( GameObject p_Obj )
		{
			GetComponent<Window_Company>().OnPress_UIArea();
			
			m_Scroll_Icon.SetActive( false );
		}


		/// <summary>
		/// Reused on every refresh and emptied by setting Length to 0, rather than building a new
		/// one each time.
		/// </summary>
		StringBuilder
			sb_LabelContents = new StringBuilder();

		public void Refresh_Summary( ) 
		{
			// Must come first: every total read below is the value this call has just computed.
			m_Calculate_Total.Calculate_Global_Value( ref m_Data );

			// The product count is fixed at 242, and the loop counts indices 0 to 241 whose value
			// cast to int is at least 1, so m_vS_Product_Value needs at least 242 entries.
			int nSumOfProductNum = 242;
			int nEventProductNum = 0;
			for( int nMap = ( nSumOfProductNum - 1 ) ; nMap >= 0 ; --nMap )
			{
				if( 1 <= (int)m_Data.m_vS_Product_Value[ nMap ] )
				{ ++nEventProductNum; }
			}
			
			// Sales of 250 in a region total of 1,000 gives 25.0%. With a region total of 0 the
			// float division yields Infinity or NaN instead of throwing.
			float fPercentageOfMarket = (float)m_Calculate_Total.m_lMyCompany_TotalSales / (float)m_Calculate_Total.m_lMyRegion_TotalSales * 100f;
			// For example, 121 developed of 242 gives 50.0%.
			float fPercentageProduct = (float)nEventProductNum / (float)nSumOfProductNum * 100f;
			
			sb_LabelContents.Length = 0;
			
			m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_MarketShare;
			sb_LabelContents.Append( m_sTemp_String );
				// n0 adds thousands separators with no decimals; [00ff00] and [-] are NGUI color
				// markup, so the percentage shows in green.
				sb_LabelContents.Append( string.Format( " {0:n0} [00ff00]({1:F1}%)[-]", m_Calculate_Total.m_lMyCompany_TotalSales, fPercentageOfMarket ) );
				sb_LabelContents.Append( "\n" );
				
			m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_ScaleOfMarket;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_lMyRegion_TotalSales ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_DevelopedProductNum;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0} [00ff00]({1:F1}%)[-]", nEventProductNum, fPercentageProduct ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_TotalProductNum;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", nSumOfProductNum ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.Summary_Exchange_Rate;
			sb_LabelContents.Append( m_sTemp_String );
				// Both rates are shown with three decimals followed by a percent sign.
				sb_LabelContents.Append( string.Format( " {0:F3} %", m_Calculate_Total.m_fCurrency_EARN ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.Summary_Conversion_Rate;
			sb_LabelContents.Append( m_sTemp_String );
			sb_LabelContents.Append( string.Format( " {0:F3} %", m_Calculate_Total.m_fStoreService_Satisfaction ) );
				sb_LabelContents.Append( "\n" );

			// Sales lines are left out when daily sales are zero or negative; the value is
			// treated as per day, so a year is 365 times and a week 7 times it.
			if( 0 < m_Calculate_Total.m_lMyCompany_TotalSales )
			{
				m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_EstimateSalesPerYear;
				sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_lMyCompany_TotalSales *365 ) );
				sb_LabelContents.Append( "\n" );
				
				m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_SalesPerWeek;
				sb_LabelContents.Append( m_sTemp_String );
					sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_lMyCompany_TotalSales*7 ) );
					sb_LabelContents.Append( "\n" );
			}
			
			// Shown only for positive net profit, as seven times the value; a profit of 500 shows
			// 3,500.
			if( 0 < m_Calculate_Total.m_nNetProfit )
			{
				m_sTemp_String = UI_Common_String.UI_WI_GLOBALSTATUS_String_NetProfitPerWeek;
				sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_nNetProfit * 7 ) );
				sb_LabelContents.Append( "\n" );
			}
					
			m_sTemp_String = UI_Common_String.Summary_Total_Cash;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_nTotal_Cash ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.Summary_Total_Income;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_nTotal_Earn ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.Summary_Total_Spent;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0}", m_Calculate_Total.m_nTotal_expenditure ) );
				sb_LabelContents.Append( "\n" );

			m_sTemp_String = UI_Common_String.Summary_Total_Earn;
			sb_LabelContents.Append( m_sTemp_String );
				sb_LabelContents.Append( string.Format( " {0:n0} $", m_Calculate_Total.m_nReceived_Cash ) );
				sb_LabelContents.Append( "\n" );

			// The whole summary is assigned to the label in one step.
			m_Summary_Contents.GetComponent<UILabel> (). text = sb_LabelContents.ToString();
		}

		public void OnInput_CompanyName(string p_sCompanyName )
		{
			// Names longer than 48 characters are cut to the first 48, so the stored byte length
			// never exceeds 48.
			if( 48 < p_sCompanyName.Length ) { string sTemp = p_sCompanyName.Substring( 0, 48 ); p_sCompanyName = sTemp; }
			// This flag is later passed to Text_Setup in Refresh_SetInputCompanyName together with
			// the stored name.
			m_Data.m_S_CompanyName_Changed = true;
			m_Data.m_S_CompanyName_Length = (byte)p_sCompanyName.Length;
			m_Data.m_S_CompnayName = p_sCompanyName;
			
			// Calls a method named Change_CompanyName on the handler object's components; with
			// Unity's default options, an error is logged if no component has it.
			m_UI_Event_Handler.SendMessage( "Change_CompanyName", p_sCompanyName );
		}



		/// <summary>
		/// The summary goes first because it runs Calculate_Global_Value, and the net-profit check
		/// below reads the m_nNetProfit that call produced.
		/// </summary>
		public void Refresh_UI()
		{
			Refresh_Summary();
			Refresh_RankUI();
			Refresh_DateUI();
			Refresh_HIGHUI();

			// Both report buttons appear only when net profit is above zero, and are hidden
			// otherwise.
			if( 0 < m_Calculate_Total.m_nNetProfit )
			{ m_Show_Company_Info.SetActive( true ); m_Show_Monthly_Report.SetActive( true ); }
			else
			{ m_Show_Company_Info.SetActive( false ); m_Show_Monthly_Report.SetActive( false ); }
		}

		public void Refresh_RankUI()
		{
			uint nRank = m_Data.m_S_Rank;
			int nExpValue = m_Data.m_EXP_Percentage;


			// Rank 50 is drawn in green; any other rank is drawn in white.
			if( 50 == nRank)
			{ m_RankValue_Label.GetComponent<UILabel>().text = string.Format( "[00ff00]{0:n0}[-]", nRank ); }
			else
			{ m_RankValue_Label.GetComponent<UILabel>().text = string.Format( "[ffffff]{0:n0}[-]", nRank ); }


			// The percentage is scaled to the scrollbar's 0 to 1 range, so 75 becomes 0.75.
			float fExpValue = (float)nExpValue / 100f;
			m_Rank_ScrollBar.GetComponent<UIScrollBar> ().value = (float)fExpValue;
		}

		public void Refresh_DateUI()
		{
			// Four-digit year, two-digit month and two-digit day, separated by dashes.
			m_Date_Label.GetComponent<UILabel>().text = m_Data.m_CurrentGameTime.ToString( "yyyy-MM-dd" );
		}

		public void Refresh_HIGHUI()
		{
			m_HIGH_Value_Label.GetComponent<UILabel> ().text = string.Format( "{0:n0}", m_Data.m_S_WD_HIGH_Acc );
		}

		public void OnClick_Show_Company_Info( GameObject p_Btn )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager> ().Show_Company_Info();
		}

		public void OnClick_Show_Monthly_Report( GameObject p_Btn )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager> ().Show_Monthly_Reports( true );
		}

		public void OnClick_Show_Goal( GameObject p_Btn )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager> ().Show_Company_Goal();
		}
		
		/// <summary>
		/// Uses the manager cached in Awake or OnGameInit, whereas the other buttons look it up on
		/// each click.
		/// </summary>
		public void OnClick_Rank_Show(GameObject Btn)
		{
			m_GameOnOffManager.Show_Leaderboard();
		}
		
		public void OnClick_Rank_Android_LogIn(GameObject Btn)
		{
		}
		
		public void OnClick_Rank_IOS_LogIn(GameObject Btn)
		{
		}
		
		/// <summary>
		/// Reapplies the company name to the input whenever localization changes.
		/// </summary>
		public void OnLocalize()
		{
			Refresh_SetInputCompanyName( );
		}

		public void Refresh_SetInputCompanyName()
		{
			// The name is passed by ref, so Text_Setup can replace the stored string itself.
			m_InputCompanyName.GetComponent<InputComanyName>().Text_Setup( ref m_Data.m_S_CompnayName, m_Data.m_S_CompanyName_Changed );
		}
		
		/// <summary>
		/// Awake and this method both fill only the references that are still null, so whichever
		/// runs first does the lookup and repeated calls change nothing.
		/// </summary>
		public void OnGameInit()
		{
			if( null == m_Data )
			{ m_Data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
			
			if( null == m_Calculate_Total ) { m_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[0]; }
			
			if( null == m_GameOnOffManager ) { m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
		}
		
		public void OnGameLoaded()
		{
			Refresh_SetInputCompanyName( );
		}

		// Use this for initialization
		void Awake () {
			if( null == m_Data )
			{ m_Data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }
			
			if( null == m_Calculate_Total ) { m_Calculate_Total = GameConstData.dul.m_Const_Calculate_Total[0]; }
			
			if( null == m_GameOnOffManager ) { m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>(); }
		}

		void Start () {
			// On the iPhone player, the leaderboard button is hidden from the start.
			if( RuntimePlatform.IPhonePlayer == Application.platform ) { m_LeaderboardShow_Btn.SetActive( false ); }
		}
	
		// Update is called once per frame
		void Update () {
		}
	}
}
