/*
 * Shows the player's company as a paged table of regions ranked by sales, ten rows per page, under
 * a summary of started regions, total sales and average market share. OnGameInit clones the row
 * template nine times and then calls Item_Init, which caches each row's labels and flag sprite.
 * Each time the window is enabled, once game data is ready and the rows are cached, Refresh_UI
 * resets the counters. BuildList then fills the per-region arrays and sorts them by sales, and
 * Update_RegionList draws the first page. The previous and next buttons change the page and redraw
 * through Update_RegionList, reusing the arrays from the last BuildList.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic
{
	public class X_Window_Company_Detail : MonoBehaviour
	{
        public GameObject           m_GAMELOGIC                     = null;
        public GameObject           m_X_Window_Root                 = null;
        
        public GameObject           m_CEO_Face_Icon                 = null;
        public GameObject           m_CompanyName_Label             = null;
        public GameObject           m_CompanyDesc_Label             = null;
        public GameObject           m_TitleBar_MyCompany            = null;

        public GameObject           m_PrevBtn_Panel                 = null;
        public GameObject           m_PrevBtn_Button                = null;
        public GameObject           m_NextBtn_Panel                 = null;
        public GameObject           m_NextBtn_Button                = null;
        public GameObject           m_Background_Glow               = null;

        private string              m_TempString;
        /// <summary>
        /// Ten row objects. Entry i is the child whose name ends in the two-digit number i, and
        /// Item_Init fills the array.
        /// </summary>
        private GameObject[]        m_ItemList                      = new GameObject[10];
        /// <summary>
        /// Set by Item_Init. Until then OnEnable skips the refresh, because the row arrays are
        /// still empty.
        /// </summary>
        private bool                m_bItemInit                     = false;
        public GameObject           m_ItemContainer                 = null;
        public GameObject           m_Camera                        = null;

        // Page
        private int                 m_CurrPage;
        /// <summary>
        /// Refresh_UI sets this to 0. A my-company BuildList then sets it to 12; otherwise it stays
        /// 0.
        /// </summary>
        private int                 m_TotalPage;
        /// <summary>
        /// Number of regions that have started locally. Update_RegionList divides
        /// m_TotalMarketShare by it to get the average shown in the summary.
        /// </summary>
        private int                 m_StartRegionCount;
        private long                m_TotalSales;
        private float               m_TotalMarketShare;
        private bool                m_bMyCompany      = false;

        /// <summary>
        /// A zero vector means the position is not yet captured. Refresh_UI records the camera's
        /// local position when the stored value is all zero, and the end of Update_RegionList
        /// restores it only when its y is non-zero.
        /// </summary>
        private Vector3             m_CameraOrgPos    = new Vector3( 0, 0, 0 );

        // LocalStrings
        private string              m_Str_NoRecord;
        private string              m_Str_RegionCount;
        private string              m_Str_TotalSales;
        private string              m_Str_MarketShare;


        // RegionList_ItemTable
        public GameObject           m_RegionList_Item_InstantObject     = null;
        public GameObject           m_RegionList_ItemTable_Offset       = null;
        /// <summary>
        /// Per-row widgets cached by Item_Init and indexed like m_ItemList. A row that was not
        /// found leaves its entries null.
        /// </summary>
        private GameObject[]        m_Item_Number             = new GameObject[10];
        private GameObject[]        m_Item_Flag               = new GameObject[10];
        private GameObject[]        m_Item_Region             = new GameObject[10];
        private GameObject[]        m_Item_Sales              = new GameObject[10];
        private GameObject[]        m_Item_MarketShare        = new GameObject[10];
        private GameObject[]        m_Item_SmokingRate        = new GameObject[10];



        /// <summary>
        /// Whether record(Piont->Sales) is used or not
        /// </summary>
        private bool[]              m_bRecord       = new bool[ 113 ];

        /// <summary>
        /// Value : Record(Point->MarketShare Rate) 
        /// </summary>
        private float[]             m_vMarketShare      = new float[ 113 ];

        /// <summary>
        /// Value : Record(Point->NetProfit_SmokingRate)
        /// </summary>
        private double[]            m_vNetProfit_SmokingRate  = new double[ 113 ];

        /// <summary>
        /// Value : Record(Point->Sales)
        /// </summary>
        private long[]              m_vSales       = new long[ 113 ];

        /// <summary>
        /// Value : Index Table (m_lstRegions[m_vRegionIndex[*]]
        /// </summary>
        private int[]               m_vRegionIndex             = new int[ 113 ];

        /// <summary>
        /// Array sorted by Sales
        /// </summary>
        public long[]               m_vSales_Keys                   = new long[ 113 ];
        /// <summary>
        /// Paired with m_vSales_Keys. BuildList stores each slot's own index here, and after the
        /// sort and reversal, position p holds the slot index of the p-th highest sales key.
        /// </summary>
        public short[]              m_vSales_RegionIndexInList_Values = new short[ 113 ];


        void OnEnable()
        {
            // Nothing is drawn until the game data reports ready. The list is then drawn on a
            // later enable.
            if( !m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) 
                return;


            if( !m_bItemInit ) 
                return;



            Refresh_UI();
        }

        void OnDisable()
        {
            GameCommonStruct.Manage_Memory();
        }

		public void Item_Init()
		{
			// Set before the lookup, so it is true even if some rows are missing.
			m_bItemInit = true;

			string new_name;
			// Rows are found as direct children of m_ItemContainer by two-digit name, from 00 to
			// 09. OnGameInit only creates 01 to 09, so row 00 has to exist in the scene already.
			// Update_RegionList calls SetActive on all ten entries, so every row must be found.
			for( int i=0; i<10; i++ )
			{
				new_name = string.Format("Company Detail Region List Item {0:D2}", i);
				
				Transform t = m_ItemContainer.transform.FindChild(new_name);
				if ( t ) 
                    m_ItemList[i] = t.gameObject;
			}
			
			
			GameObject _Icon_Item;
			for( int i=0; i<10; i++ )
			{
				if ( null == m_ItemList[i] )
					continue;
				
				// Each row holds an Item child, whose six children are the rank label, flag
				// sprite, region label and the sales, market share and smoking-rate labels.
				_Icon_Item = m_ItemList[i].transform.FindChild("Item").gameObject;

				m_Item_Number[i] = _Icon_Item.transform.FindChild("0_Number_UILabel").gameObject;
				m_Item_Flag[i] = _Icon_Item.transform.FindChild("1_Region_Flag").gameObject;
				m_Item_Region[i] = _Icon_Item.transform.FindChild("2_Region_UILabel").gameObject;
				m_Item_Sales[i] = _Icon_Item.transform.FindChild("3_Sales_UILabel").gameObject;
				m_Item_MarketShare[i] = _Icon_Item.transform.FindChild("4_MarketShareRate_UILabel").gameObject;
				m_Item_SmokingRate[i] = _Icon_Item.transform.FindChild("5_SmokingRate_UILabel").gameObject;
			}
		}

		/// <summary>
		/// No bounds check is made: index must be 0 to 9, and that row must have been found by
		/// Item_Init.
		/// </summary>
		public void Item_Show( int index )
		{
			m_ItemList[ index ].SetActive( true );
		}

		public void Item_Hide( int index )
		{
			m_ItemList[ index ].SetActive( false );
		}

        void Refresh_UI()
        {
            GameLogicData_LoadSave data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            // Page and summary counters start from zero before the list is rebuilt, so totals
            // never carry over from an earlier opening.
            m_CurrPage = 0;
            m_TotalPage = 0;
            m_StartRegionCount = 0;
            m_TotalSales = 0;
            m_TotalMarketShare = 0.0f;

            // BuildList fills the arrays and sets the page count only in my-company mode, so this
            // call must come first.
            SetMyCompany( true );

            BuildList();

            {
                // Drawing always starts on the first page, so Previous starts hidden. Next is
                // shown only when there is more than one page, which holds once BuildList has set
                // 12 pages.
                m_PrevBtn_Button.SetActive( false );

                if( m_TotalPage > 1 )
                    m_NextBtn_Button.SetActive( true );
                else
                    m_NextBtn_Button.SetActive( false );
            }

            Update_RegionList( m_CurrPage );

            // The position is captured after the first draw, so the restore at the end of that
            // first Update_RegionList is skipped while the stored value is still zero.
            if( m_CameraOrgPos.x == 0.0f && m_CameraOrgPos.y == 0.0f && m_CameraOrgPos.z == 0.0f )
                m_CameraOrgPos = m_Camera.transform.localPosition;
        }

        public void SetMyCompany( bool bMyCompany )
        {
            m_bMyCompany  = bMyCompany;
        }

        public void BuildList()
        {
            GameLogicData_LoadSave data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            // Build List


            // My Sales
            {
                // Each used region takes the next slot, point, counting from 0, and m_vRegionIndex
                // maps that slot back to the region's position in m_lstRegions. Null and unused
                // regions take no slot. The arrays hold 113 slots, so at most 113 used regions
                // fit. Slots past the last used region are not written here and keep their earlier
                // values.
                int region_num = data.m_lstRegions.Count;

                int point = -1;
                if( m_bMyCompany )
                {
                    for( int i=0; i<region_num; i++ )
                    {
                        if( data.m_lstRegions[i] == null )
                            continue;

                        if( !data.m_lstRegions[i].IsUseRegion() )
                            continue;

                        point++;
                        m_vRegionIndex[point] = i;


                        // A region that has not started locally gets no record and a sort key of
                        // -1. After the descending sort this puts it behind every region with
                        // non-negative sales.
                        if( !data.m_lstRegions[i].IsLocalStart() )
                        {
                            m_bRecord[point] = false;
                            m_vMarketShare[point]       = 0.0f;
                            m_vNetProfit_SmokingRate[point]     = 0.0;
                            m_vSales[point]          = 0;

                            m_vSales_Keys[point]    = -1;
                            m_vSales_RegionIndexInList_Values[point] = (short)point;
                        }
                        else
                        {
                            // Statistics are calculated on demand the first time this region is
                            // read.
                            if( !data.m_lstRegions[i].IsCalculate_RegionStatistics() )
                                data.m_lstRegions[i].Calculate_RegionStatistics( true );
                            

                            float company_marketshare = data.m_lstRegions[i].GetMyCompany_MarketShare();
                            double company_NetProfit_SmokingRate = data.m_lstRegions[i].GameLogic_lfRegion_LocalSmokingRate;
                            // The displayed sales is seven times the company sales, while the sort
                            // key below uses the unscaled value. Scaling by a positive factor
                            // leaves the order unchanged.
                            long company_sales = data.m_lstRegions[i].GetMyCompany_Sales() * 7;


                            m_StartRegionCount++;
                            m_bRecord[point] = true;
                            m_vMarketShare[point]   = company_marketshare;
                            m_vNetProfit_SmokingRate[point] = company_NetProfit_SmokingRate;                            
                            m_vSales[point]      = company_sales;

                            m_TotalSales  += company_sales;
                            m_TotalMarketShare += company_marketshare;

                            m_vSales_Keys[point]    = data.m_lstRegions[i].GetMyCompany_Sales();
                            m_vSales_RegionIndexInList_Values[point] = (short)point;
                        }
                    } 
                }

                if( m_bMyCompany )
                {
                    // Integer division gives 113 / 10 = 11 full pages. One more page holds the
                    // last three slots, 110 to 112, for 12 pages.
                    m_TotalPage = (113 / 10);
                    m_TotalPage += 1;
                }

                // Array.Sort orders the keys ascending and moves the paired values with them, and
                // reversing both arrays gives descending order. Example: keys 5, -1, 9 with values
                // 0, 1, 2 sort to -1, 5, 9 with 1, 0, 2, then reverse to 9, 5, -1 with 2, 0, 1.
                // All 113 entries take part, and equal keys can end up in either order.
                System.Array.Sort( m_vSales_Keys, m_vSales_RegionIndexInList_Values );
                System.Array.Reverse( m_vSales_Keys );
                System.Array.Reverse( m_vSales_RegionIndexInList_Values ); // decrese
            }
        }

        /// <summary>
        /// Draws one page. Row r on the page shows sorted entry 10 * page + r, read through the
        /// sorted value array into the per-slot arrays. The method then fills the company header
        /// and summary, repositions the table and restores the camera.
        /// </summary>
        public void Update_RegionList( int currPage )
        {
            m_CurrPage = currPage;


            m_TempString = UI_Common_String.Common_String_NotAvailable;
            m_Str_NoRecord = m_TempString;


            m_TempString = UI_Common_String.Common_String_MarketAdvanceNum;
            m_Str_RegionCount = m_TempString;


            m_TempString = UI_Common_String.Common_String_TotalSalesPerWeek;
            m_Str_TotalSales = m_TempString;


            m_TempString = UI_Common_String.Common_String_MarketShareAverage;
            m_Str_MarketShare = m_TempString;




            UIDrawCall.ReleaseInactive();


            // All rows are hidden first, so rows with no entry on this page stay hidden, such as
            // the last seven on the final page.
            for( int i=0; i<10; i++ )
            {
                m_ItemList[ i ].SetActive( false );
            }
            
            
            // Page 11 gives 110 to 120, clamped to 113, so it shows three rows.
            int _start  = 10 * m_CurrPage;
            int _end    = 10 * (m_CurrPage + 1);
            if ( _end > 113 )
            {
                _end = 113;
            }

            int icon_index = 0;
            for( int Point = _start; Point<_end; Point++ )
            {
                // index is the slot from BuildList. listindex is the region's position in
                // m_lstRegions, which the flag lookup takes as its region ID.
                int index = m_vSales_RegionIndexInList_Values[Point];

                bool     bRecord= m_bRecord[index];
                float    company_marketshare                     = m_vMarketShare[index];
                double   company_netprofit_smokingrate = m_vNetProfit_SmokingRate[index];
                long     company_sales                           = m_vSales[index];
                int      listindex                               = m_vRegionIndex[index];



                // Fills m_vCompanyDetail_Flags by reference and returns how many entries it holds.
                // The rank label is set to Point + 1 before the count is checked.
                int flagresource_inrow_total = RegionDataSingleton.GetFlagInfo_From_RegionID( ref RegionDataSingleton.m_vCompanyDetail_Flags, listindex );
                m_Item_Number[icon_index].GetComponent<UILabel>().text = string.Format( "{0}", (Point+1) );

                // A zero count ends the whole method. Any later rows, the header, the summary, the
                // repositioning and the camera restore are then not updated in this call.
                if( 0 == flagresource_inrow_total )
                {
                    return;
                }

                m_Item_Flag[icon_index].GetComponent<UISprite>().spriteName = RegionDataSingleton.m_vCompanyDetail_Flags[ 0 ];                
                // With more than one flag entry, the region name is looked up by the first entry
                // plus a _B suffix; otherwise by the first entry alone. The localized text is
                // returned in m_TempString.
                if ( flagresource_inrow_total > 1 )
                {
                    m_Item_Region[icon_index].GetComponent<Custom_UILocalize>().key = string.Format("{0}_B",RegionDataSingleton.m_vCompanyDetail_Flags[ 0 ]);
                }
                else
                {
                    m_Item_Region[icon_index].GetComponent<Custom_UILocalize>().key = RegionDataSingleton.m_vCompanyDetail_Flags[ 0 ];
                }
                m_Item_Region[icon_index].GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_TempString );
                m_Item_Region[icon_index].GetComponent<UILabel>().text = m_TempString;




                // Sales uses n0 with a dollar sign, so 1234567 becomes 1,234,567 $ under a culture
                // that groups with commas. The two rates use two decimals. A region without a
                // record shows the not-available text in all three columns.
                if( bRecord )
                {
                    // Item
                    m_Item_Sales[icon_index].GetComponent<UILabel>().text     = string.Format( "{0:n0} $", company_sales );
                    m_Item_MarketShare[icon_index].GetComponent<UILabel>().text = string.Format( "{0:F2} %", company_marketshare );

                    m_Item_SmokingRate[icon_index].GetComponent<UILabel>().text = string.Format( "{0:F2} %", company_netprofit_smokingrate );
                }
                else
                {
                    // Item
                    m_Item_Sales[icon_index].GetComponent<UILabel>().text      = m_Str_NoRecord;
                    m_Item_MarketShare[icon_index].GetComponent<UILabel>().text  = m_Str_NoRecord;

                    m_Item_SmokingRate[icon_index].GetComponent<UILabel>().text = m_Str_NoRecord;
                }




                // Show Item
                m_ItemList[ icon_index ].SetActive( true );

                icon_index++;
            }

            



            if( m_bMyCompany )
            {
                // In my-company mode, the title bar, a fixed CEO face and the localized company
                // name are shown.
                m_TitleBar_MyCompany.SetActive( true );



                GameCommonStruct.SetSprite_NEWSFACETYPE( eGameNewsFaceType.CEO_14, ref m_CEO_Face_Icon );
                m_CEO_Face_Icon.SetActive( true );





                m_TempString = "UI_MyCompanyName";
                m_CompanyName_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
                m_CompanyName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_TempString );



                // A localized name that contains non-ASCII characters is replaced by a fixed
                // English name.
                if( !UI_Common_String.IsASCII( ref m_TempString ) )
                    m_TempString = "<<< My Company >>>";
                
                m_CompanyName_Label.GetComponent<UILabel>().text = m_TempString;
            }
            
            // The average market share is m_TotalMarketShare divided by m_StartRegionCount, so 30
            // over 4 regions gives 7.50 %. With no started region this is 0 divided by 0 in float,
            // which gives NaN. The [00ff00] and [-] tags colour each value green.
            m_CompanyDesc_Label.GetComponent<UILabel>().text = string.Format( "{0}\n[00ff00]{1}[-]\n\n{2}\n[00ff00]{3:n0} $[-]\n\n{4}\n[00ff00]{5:F2} %[-]", m_Str_RegionCount, m_StartRegionCount, m_Str_TotalSales, m_TotalSales, m_Str_MarketShare, (m_TotalMarketShare/m_StartRegionCount) );


            // Reposition
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

                        
            // Camera
            if( m_CameraOrgPos.y != 0.0f )
                m_Camera.transform.localPosition = m_CameraOrgPos;
        }

        /// <summary>
        /// Marks the click as inside the window, then steps back one page, clamped at 0. Next is
        /// always shown again, because a later page now exists.
        /// </summary>
        public void OnPrevBtn_Click( GameObject go )
        {
            // Adjust
            m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea(); 



            m_CurrPage--;
            if ( 0 > m_CurrPage )
                m_CurrPage = 0;


            if( m_CurrPage == 0 )
                m_PrevBtn_Button.SetActive( false );


            m_NextBtn_Button.SetActive( true );

            Update_RegionList( m_CurrPage );
        }


        /// <summary>
        /// Marks the click as inside the window, then steps forward. On reaching the last page,
        /// m_TotalPage - 1, the page is clamped there and Next is hidden. With 12 pages, a click on
        /// page 10 moves to 11 and hides Next.
        /// </summary>
        public void OnNextBtn_Click( GameObject go )
        {
            // Adjust
            m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea(); 



            m_CurrPage++;
            if( m_TotalPage <= (m_CurrPage+1) )
            {
                m_CurrPage = (m_TotalPage - 1);
                m_NextBtn_Button.SetActive( false );
            }


            m_PrevBtn_Button.SetActive( true );

            Update_RegionList( m_CurrPage );
        }


        /// <summary>
        /// Closing is handled by GameOnOffManager, which receives the clicked object.
        /// </summary>
        public void OnClick_CLOSE( GameObject go )
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Company_Info_Click_CLOSE( go );
        }
        
        
        
        
        
        
        //============================================================================
        // Event : GameData Load
        //============================================================================
        public void OnGameInit()
		{
            // Without a template no rows are created and Item_Init never runs. m_bItemInit then
            // stays false, and OnEnable never draws the list.
            if( null != m_RegionList_Item_InstantObject )
            {
				for( int i = 1; i < 10; i++ )
				{	
                    int i_reverse = i;
					
					// The clone starts at the template's world position and is reparented under
					// the table offset. Its local position and scale are set after the parent
					// change: the template's local position and the offset's local scale.
					GameObject obj = (GameObject)GameObject.Instantiate( m_RegionList_Item_InstantObject, m_RegionList_Item_InstantObject.transform.position, Quaternion.identity );
					obj.name    = string.Format("Company Detail Region List Item {0:D2}", i_reverse);					
					obj.transform.parent = m_RegionList_ItemTable_Offset.transform;			
                    obj.transform.localPosition = new Vector3(m_RegionList_Item_InstantObject.transform.localPosition.x, m_RegionList_Item_InstantObject.transform.localPosition.y, m_RegionList_Item_InstantObject.transform.localPosition.z);
					obj.transform.localScale    = m_RegionList_ItemTable_Offset.transform.localScale;
				}


				Item_Init();
            }
		}

        public void OnGameLoaded()
        {
        }
        
        
		//============================================================================
		// Event : Unity Framework
		//============================================================================
		void Awake()
		{
		}

		/// <summary>
		/// Setup runs in OnGameInit and OnEnable, and these Unity callbacks do nothing.
		/// </summary>
		void Start()
		{
		}

		void Update()
		{
		}
	}
}
