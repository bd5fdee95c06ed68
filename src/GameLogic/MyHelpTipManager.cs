/*
 * Decides which hint markers appear on the game's panels and keeps a per-hint show count in the
 * saved data. HelpTip_Update re-evaluates one hint from the current save state: it hides the
 * marker first, then turns it back on only when every condition for that hint passes, so any early
 * return leaves it hidden. HelpTip_SetVisible_Force sets a marker directly and charges the show
 * count when its visibility changes. Awake hides the markers at start, and OnGameLoaded must run
 * before either public method because it fills the references both of them read; while the
 * tutorial is running neither method changes anything.
 */
namespace GameLogic 
{
	using UnityEngine;
	using System;

	//////////////////////////////////////////////////////////////////////
	public class MyHelpTipManager : MonoBehaviour {

		/// <summary>
		/// Assigned in OnGameLoaded and null before it, so HelpTip_Update and
		/// HelpTip_SetVisible_Force must not run earlier.
		/// </summary>
		GameOnOffManager						GO;	
		GameLogicData_LoadSave					LD;
		GameConstData_Calculate_Total			CT;

		/// <summary>
		/// Read only by the region-selection tip, which asks its Panel_Task component for the
		/// current task's region.
		/// </summary>
		public GameObject	m_Panel_Task;

		/// <summary>
		/// Marker objects, one per eMyHelpTip value; this class only switches them on and off with
		/// SetActive and never creates or destroys them.
		/// </summary>
		public GameObject	m_P_Go_Dispensary;
		public GameObject	m_P_Open_Task;
		public GameObject	m_P_Tab_Task;
		public GameObject	m_P_Get_TaskReward;
		public GameObject	m_P_Close_Task;
		public GameObject	m_P_Tab_Local;
		public GameObject	m_P_Close_Local;
		public GameObject	m_P_Open_Farm;
		public GameObject	m_P_Tutorial_Select_Reion;
		public GameObject	m_P_ZoomInOut;

		public GameObject	m_WL_Tab_Tab_Product;
		public GameObject	m_WL_Tab_Tab_Branch;
		public GameObject	m_WL_Info_Entrance_Market;
		public GameObject	m_WL_Branch_Tab_Worker;
		public GameObject	m_WL_Branch_Worker_Add;
		public GameObject	m_WL_Product_Select;
		public GameObject	m_WL_Product_Develope;

		public GameObject	m_WFL_Tab_Farm;
		public GameObject	m_WFL_Next_Farm;
		public GameObject	m_WFL_Next_Lab;
		public GameObject	m_WFL_Hire_Farm;
		public GameObject	m_WFL_Hire_Lab;

		//////////////////////////////////////////////////////////////////////
		bool IsNewbieMode_LocalBranch()
		{
			// True while CT.m_ulMyRegion_Num is below 10: 9 gives true and 10 gives false.
			if( 10 > CT.m_ulMyRegion_Num ) return true;
			return false;
		}

		/// <summary>
		/// Gate shared by most tips. A rank of 3 or lower always passes and leaves the count alone.
		/// Otherwise a tip passes while its stored count is under 20, and every pass adds one, so
		/// the check itself uses up a showing: count 19 passes and becomes 20, and the next call
		/// fails. The count is indexed by the enum value, so each eMyHelpTip value must fit inside
		/// m_vS_HelpTip_ShowCnt.
		/// </summary>
		bool IsShowHelpTipCondition( eMyHelpTip t )
		{
			if( 3 >= LD.m_S_Rank ) return true;

			if( 20 > LD.m_vS_HelpTip_ShowCnt[(Int32)t] ) {

				LD.m_vS_HelpTip_ShowCnt[(Int32)t]++;
				return true;
			}

			return false;
		}

		//////////////////////////////////////////////////////////////////////
		public void HelpTip_Update( eMyHelpTip t, bool bDouble = false )
		{
			// During the tutorial nothing is touched, so markers keep whatever state they already
			// had.
			if( LD.IsTutorialStatus() ) return;

			switch( t )
			{
			case eMyHelpTip.P_Go_Dispensary : 
				{
					// Hide first; every return below leaves the marker hidden, and each case
					// follows the same pattern.
					m_P_Go_Dispensary.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					// A zero from Get_HIGH_UIValue shows the marker whatever the harvest count;
					// otherwise it shows only while the accumulated harvest count is 30 or less,
					// so 31 keeps it hidden.
					if( 0 == LD.Get_HIGH_UIValue() ) { m_P_Go_Dispensary.SetActive( true ); return; }
					if( 30 < LD.m_S_WD_WEED_Harvest_Cnt_Acc ) return;
					m_P_Go_Dispensary.SetActive( true );
				}
				break;

			case eMyHelpTip.P_Open_Task :
				{
					m_P_Open_Task.SetActive( false );
					// The sales check comes before the gate, so no showing is counted until at
					// least one sale has been made.
					if( 0 >= LD.m_S_WD_SELL_WEED_Cnt_Acc ) return;
					if( !IsShowHelpTipCondition( t ) ) return;

					// Shown only when the task value is non-negative and there is no current
					// new-task notice.
					if( 0 <= LD.m_S_Task_Value && 0 == LD.m_S_Task_NewNotify_Current )
					{
						m_P_Open_Task.SetActive( true );
					}
				}
				break;

			case eMyHelpTip.P_Tab_Task :
				// Nothing is evaluated for this tip; its marker changes only through
				// HelpTip_SetVisible_Force.
				break;
				
			case eMyHelpTip.P_Get_TaskReward : 
				{
					m_P_Get_TaskReward.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					if( eTask_Value.Complete == LD.m_S_Task_Value ) {
						m_P_Get_TaskReward.SetActive( true ) ;
					}
				}
				break;

			case eMyHelpTip.P_Close_Task : 
				{
					m_P_Close_Task.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					m_P_Close_Task.SetActive( true );
				}
				break;

			case eMyHelpTip.P_Tab_Local : 
				{
					m_P_Tab_Local.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					// Unlike P_Open_Task, the gate has already run, so a showing is counted even
					// when there are no sales yet and the marker stays hidden.
					if( 0 >= LD.m_S_WD_SELL_WEED_Cnt_Acc ) return;
					m_P_Tab_Local.SetActive( true );
				}
				break;
				
			case eMyHelpTip.P_Close_Local : 
				{
					m_P_Close_Local.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					m_P_Close_Local.SetActive( true );
				}
				break;
				
			case eMyHelpTip.P_Open_Farm : 
				{
					m_P_Open_Farm.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;
					
					if( CT.IsInsufficient_Leaf() ) {
						m_P_Open_Farm.SetActive( true );
					}
				}
				break;
				
			case eMyHelpTip.P_Tutorial_Select_Reion : 
				{
					m_P_Tutorial_Select_Reion.SetActive( false );
					if( 0 >= LD.m_S_WD_SELL_WEED_Cnt_Acc ) return;

					// Skips the show-count gate. Shown only when region 79 has not started locally
					// and the task panel's current task targets that same region.
					if( !LD.m_lstRegions[ 79 ].IsLocalStart() && 
						m_Panel_Task.GetComponent<Panel_Task>().Get_Task_RegionID() == 79 ) {
						m_P_Tutorial_Select_Reion.SetActive( true );
					}
				}
				break;
			
			case eMyHelpTip.P_ZoomInOut : 
				{
					// No show-count gate: hidden before any sale, hidden once
					// m_S_MiniTip_World_Zoom is set, shown otherwise.
					if( 0 >= LD.m_S_WD_SELL_WEED_Cnt_Acc ) m_P_ZoomInOut.SetActive( false );
					else if( LD.m_S_MiniTip_World_Zoom ) {
						m_P_ZoomInOut.SetActive( false );
					}
					else m_P_ZoomInOut.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WL_Tab_Tab_Product : 
				{
					m_WL_Tab_Tab_Product.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					// The focused region value is used directly as an index into m_lstRegions;
					// zero or negative means no focus and keeps the marker hidden.
					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;
					// Shown only for a started region that has no local products yet.
					if( LD.m_lstRegions[ nFocusRegion ].IsExistLocalProducts() ) return;

					m_WL_Tab_Tab_Product.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WL_Tab_Tab_Branch : 
				{
					m_WL_Tab_Tab_Branch.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsExistLocalProducts() ) return;
					// Needs a started region with products and a Get_Department_WO_People_UIValue
					// of at most 5; 6 or more hides the marker.
					if( 5 < LD.m_lstRegions[ nFocusRegion ].Get_Department_WO_People_UIValue() ) return;

					m_WL_Tab_Tab_Branch.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WL_Info_Entrance_Market : 
				{
					m_WL_Info_Entrance_Market.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					// The reverse of the branch tips: shown only while the focused region has not
					// started locally.
					if( LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;

					m_WL_Info_Entrance_Market.SetActive( true );
				}
				break;

			case eMyHelpTip.WL_Branch_Tab_Worker : 
				{
					m_WL_Branch_Tab_Worker.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsExistLocalProducts() ) return;
					// Shown only when the value is 0 or below, so any count above zero hides this
					// tip and the next one.
					if( 0 < LD.m_lstRegions[ nFocusRegion ].Get_Department_WO_People_UIValue() ) return;

					m_WL_Branch_Tab_Worker.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WL_Branch_Worker_Add : 
				{
					m_WL_Branch_Worker_Add.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsExistLocalProducts() ) return;
					if( 0 < LD.m_lstRegions[ nFocusRegion ].Get_Department_WO_People_UIValue() ) return;

					m_WL_Branch_Worker_Add.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WL_Product_Select : 
				{
					m_WL_Product_Select.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;
					if( LD.m_lstRegions[ nFocusRegion ].IsExistLocalProducts() ) return;

					m_WL_Product_Select.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WL_Product_Develope : 
				{
					m_WL_Product_Develope.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					Int32 nFocusRegion = LD.m_S_CurrentFocus_Region;
					if( 0 >= nFocusRegion ) return;
					if( !LD.m_lstRegions[ nFocusRegion ].IsLocalStart() ) return;
					if( LD.m_lstRegions[ nFocusRegion ].IsExistLocalProducts() ) return;

					m_WL_Product_Develope.SetActive( true );
				}
				break;
			
			case eMyHelpTip.WFL_Tab_Farm : 
				{
					m_WFL_Tab_Farm.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					// Same leaf test as P_Open_Farm.
					if( CT.IsInsufficient_Leaf() ) {
						m_WFL_Tab_Farm.SetActive( true );
					}
				}
				break;
				
			case eMyHelpTip.WFL_Next_Farm : 
				{
					m_WFL_Next_Farm.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					// bDouble comes from the caller; without it the marker stays hidden even
					// though the gate above has already counted a showing.
					if( bDouble ) m_WFL_Next_Farm.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WFL_Next_Lab : 
				{
					m_WFL_Next_Lab.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					if( bDouble ) m_WFL_Next_Lab.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WFL_Hire_Farm : 
				{
					m_WFL_Hire_Farm.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					if( bDouble ) m_WFL_Hire_Farm.SetActive( true );
				}
				break;
				
			case eMyHelpTip.WFL_Hire_Lab : 
				{
					m_WFL_Hire_Lab.SetActive( false );
					if( !IsShowHelpTipCondition( t ) ) return;

					if( bDouble ) m_WFL_Hire_Lab.SetActive( true );
				}
				break;
			}
		}

		//////////////////////////////////////////////////////////////////////
		public void HelpTip_SetVisible_Force( eMyHelpTip t, bool bVisible )
		{
			// Same tutorial check as HelpTip_Update: nothing changes while it runs.
			if( LD.IsTutorialStatus() ) return;

			// Set when the requested visibility differs from the marker's current state; only such
			// changes are charged to the show count.
			bool bTiming = false;
			switch( t )
			{
			case eMyHelpTip.P_Go_Dispensary : 
				if( bVisible != m_P_Go_Dispensary.active ) bTiming = true;
				m_P_Go_Dispensary.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Open_Task : 
				if( bVisible != m_P_Open_Task.active ) bTiming = true;
				m_P_Open_Task.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Tab_Task : 
				if( bVisible != m_P_Tab_Task.active ) bTiming = true;
				m_P_Tab_Task.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Get_TaskReward : 
				if( bVisible != m_P_Get_TaskReward.active ) bTiming = true;
				m_P_Get_TaskReward.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Close_Task : 
				if( bVisible != m_P_Close_Task.active ) bTiming = true;
				m_P_Close_Task.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Tab_Local : 
				if( bVisible != m_P_Tab_Local.active ) bTiming = true;
				m_P_Tab_Local.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Close_Local : 
				if( bVisible != m_P_Close_Local.active ) bTiming = true;
				m_P_Close_Local.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Open_Farm : 
				if( bVisible != m_P_Open_Farm.active ) bTiming = true;
				m_P_Open_Farm.SetActive( bVisible );
				break;

			case eMyHelpTip.P_Tutorial_Select_Reion : 
				if( bVisible != m_P_Tutorial_Select_Reion.active ) bTiming = true;
				m_P_Tutorial_Select_Reion.SetActive( bVisible );
				break;

			case eMyHelpTip.P_ZoomInOut : 
				if( bVisible != m_P_ZoomInOut.active ) bTiming = true;
				// Hiding is applied directly, but showing is handed to HelpTip_Update, which may
				// still leave the marker hidden; bTiming was already decided from the request, so
				// the count is charged either way.
				if( !bVisible ) m_P_ZoomInOut.SetActive( bVisible );
				else {
					HelpTip_Update( eMyHelpTip.P_ZoomInOut );
				}
				break;

			case eMyHelpTip.WL_Tab_Tab_Product : 
				if( bVisible != m_WL_Tab_Tab_Product.active ) bTiming = true;
				m_WL_Tab_Tab_Product.SetActive( bVisible );
				break;

			case eMyHelpTip.WL_Tab_Tab_Branch : 
				if( bVisible != m_WL_Tab_Tab_Branch.active ) bTiming = true;
				m_WL_Tab_Tab_Branch.SetActive( bVisible );
				break;

			case eMyHelpTip.WL_Info_Entrance_Market : 
				if( bVisible != m_WL_Info_Entrance_Market.active ) bTiming = true;
				m_WL_Info_Entrance_Market.SetActive( bVisible );
				break;

			case eMyHelpTip.WL_Branch_Tab_Worker : 
				if( bVisible != m_WL_Branch_Tab_Worker.active ) bTiming = true;
				m_WL_Branch_Tab_Worker.SetActive( bVisible );
				break;

			case eMyHelpTip.WL_Branch_Worker_Add : 
				if( bVisible != m_WL_Branch_Worker_Add.active ) bTiming = true;
				m_WL_Branch_Worker_Add.SetActive( bVisible );
				break;

			case eMyHelpTip.WL_Product_Select : 
				if( bVisible != m_WL_Product_Select.active ) bTiming = true;
				m_WL_Product_Select.SetActive( bVisible );
				break;

			case eMyHelpTip.WL_Product_Develope : 
				if( bVisible != m_WL_Product_Develope.active ) bTiming = true;
				m_WL_Product_Develope.SetActive( bVisible );
				break;

			case eMyHelpTip.WFL_Tab_Farm : 
				if( bVisible != m_WFL_Tab_Farm.active ) bTiming = true;
				m_WFL_Tab_Farm.SetActive( bVisible );
				break;

			case eMyHelpTip.WFL_Next_Farm : 
				if( bVisible != m_WFL_Next_Farm.active ) bTiming = true;
				m_WFL_Next_Farm.SetActive( bVisible );
				break;

			case eMyHelpTip.WFL_Next_Lab : 
				if( bVisible != m_WFL_Next_Lab.active ) bTiming = true;
				m_WFL_Next_Lab.SetActive( bVisible );
				break;

			case eMyHelpTip.WFL_Hire_Farm : 
				if( bVisible != m_WFL_Hire_Farm.active ) bTiming = true;
				m_WFL_Hire_Farm.SetActive( bVisible );
				break;

			case eMyHelpTip.WFL_Hire_Lab : 
				if( bVisible != m_WFL_Hire_Lab.active ) bTiming = true;
				m_WFL_Hire_Lab.SetActive( bVisible );
				break;
			}

			// The charge applies to hiding as well as showing. WFL tips cost 5 per change and all
			// others 1; with the limit of 20 in IsShowHelpTipCondition, a WFL tip starting at
			// count 0 reaches 20 after four changes. The sum is not capped, so the count can go
			// past 20.
			if( bTiming )
			{
				Int32	 nCount = 1;
				switch( t )
				{
				case eMyHelpTip.WFL_Tab_Farm :	 		nCount = 5; break;
				case eMyHelpTip.WFL_Next_Farm : 		nCount = 5; break;
				case eMyHelpTip.WFL_Next_Lab : 			nCount = 5; break;
				case eMyHelpTip.WFL_Hire_Farm : 		nCount = 5; break;
				case eMyHelpTip.WFL_Hire_Lab : 			nCount = 5; break;
				}
				LD.m_vS_HelpTip_ShowCnt[(Int32)t] += nCount;
			}
		}

		//////////////////////////////////////////////////////////////////////
		public void OnGameLoaded()
		{
			// Both components are taken from this GameObject, so they must sit on the same object
			// as this one.
			GO								= GetComponent< GameOnOffManager >();
			LD								= GetComponent< GameLogicData_LoadSave >();

			// Only the first entry of m_Const_Calculate_Total is used.
			CT								= GameConstData.dul.m_Const_Calculate_Total[0];
		}

		//////////////////////////////////////////////////////////////////////
		void Awake()
		{
			// Starts with every marker listed here hidden; they appear only after later calls to
			// HelpTip_Update or HelpTip_SetVisible_Force.
			m_P_Go_Dispensary.SetActive( false );
			m_P_Open_Task.SetActive( false );
			m_P_Tab_Task.SetActive( false );
			m_P_Get_TaskReward.SetActive( false );
			m_P_Close_Task.SetActive( false );
			m_P_Tab_Local.SetActive( false );
			m_P_Close_Local.SetActive( false );
			m_P_Open_Farm.SetActive( false );
			m_P_Tutorial_Select_Reion.SetActive( false );
			m_P_ZoomInOut.SetActive( false );

			m_WL_Tab_Tab_Product.SetActive( false );
			m_WL_Tab_Tab_Branch.SetActive( false );
			m_WL_Info_Entrance_Market.SetActive( false );
			m_WL_Branch_Tab_Worker.SetActive( false );
			m_WL_Branch_Worker_Add.SetActive( false );

			m_WFL_Tab_Farm.SetActive( false );
			m_WFL_Next_Farm.SetActive( false );
			m_WFL_Next_Lab.SetActive( false );
			m_WFL_Hire_Farm.SetActive( false );
			m_WFL_Hire_Lab.SetActive( false );
		}

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}
	}
}
