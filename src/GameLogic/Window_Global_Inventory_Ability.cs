/*
 * Drives the ability tab of the global inventory window. It reads the totals in
 * GameConstData.dul.m_Const_Calculate_Total[0] and writes each total, its breakdown and its bonus
 * into UILabels, flagging values that changed since they were last shown. Eight private baseline
 * fields hold the last seen values: OnGameLoaded seeds them, Check_New compares them with the
 * totals to set the tab-level New badge, and each RefreshUI_ method compares, shows its own New
 * marker and then overwrites its baseline. Tab_Enable runs Refresh_UI and then Check_Lock, which
 * locks the tab while the save's m_S_Rank is below 1. Descriptions are built in one shared
 * StringBuilder, so each must be copied into its label before the next is built.
 */
namespace GameLogic
{
	using UnityEngine;
	using System.Text;

	//==================================================
	public class Window_Global_Inventory_Ability : MonoBehaviour
	{
		
		//------------------------------
		// [ MG Link ]
		public GameObject m_GAMELOGIC;

		/// <summary>
		/// Item camera; SetOnOff_ItemCamera switches both its GameObject and its Camera component.
		/// </summary>
		public GameObject m_Item_Camera;
		
		
		/// <summary>
		/// Holds the BoxCollider that SetTab_Lock enables or disables.
		/// </summary>
		public GameObject m_Tab;
		public GameObject m_Tab_LockIcon;
		/// <summary>
		/// Tab-level badge, set from Check_New's result through SetTab_New.
		/// </summary>
		public GameObject m_Tab_New;
		public GameObject m_Tab_Highlight_Btn;
		public GameObject m_Tab_SlicedSprite_Btn;
		public GameObject m_Tab_Content;

		
		
		/// <summary>
		/// Each ability has four linked objects, grouped in the same order below: the total label,
		/// the description, the bonus text and a New marker. The first three kinds must carry a
		/// UILabel, fetched with GetComponent on every refresh.
		/// </summary>
		public GameObject m_Ability_Charisma_Label;
		public GameObject m_Ability_Farm_Management_Label;
		public GameObject m_Ability_Laboratory_Management_Label;
		public GameObject m_Ability_Asset_Management_Label;
		public GameObject m_Ability_Information_Gathering_Label;
		public GameObject m_Ability_Lobbying_Activity_Label;
		public GameObject m_Ability_Luck_Label;
		public GameObject m_Ability_MAX_HEART_Label;
		
		public GameObject m_Ability_Charisma_DESC;
		public GameObject m_Ability_Farm_Management_DESC;
		public GameObject m_Ability_Laboratory_Management_DESC;
		public GameObject m_Ability_Asset_Management_DESC;
		public GameObject m_Ability_Information_Gathering_DESC;
		public GameObject m_Ability_Lobbying_Activity_DESC;
		public GameObject m_Ability_Luck_DESC;
		public GameObject m_Ability_MAX_HEART_DESC;
		
		public GameObject m_Ability_Charisma_Percentage_UP;
		public GameObject m_Ability_Farm_Management_Percentage_UP;
		public GameObject m_Ability_Laboratory_Management_Percentage_UP;
		public GameObject m_Ability_Asset_Management_Percentage_UP;
		public GameObject m_Ability_Information_Gathering_Percentage_UP;
		public GameObject m_Ability_Lobbying_Activity_Percentage_UP;
		public GameObject m_Ability_Luck_Percentage_UP;
		public GameObject m_Ability_MAX_HEART_VALUE_UP;

		/// <summary>
		/// New markers; one is shown only on a refresh where its total differs from its baseline.
		/// </summary>
		public GameObject m_Ability_Charisma_New;
		public GameObject m_Ability_Farm_Management_New;
		public GameObject m_Ability_Laboratory_Management_New;
		public GameObject m_Ability_Asset_Management_New;
		public GameObject m_Ability_Information_Gathering_New;
		public GameObject m_Ability_Lobbying_Activity_New;
		public GameObject m_Ability_Luck_New;
		public GameObject m_Ability_MAX_HEART_New;


		/// <summary>
		/// Shared scratch buffer. MakeValueString and RefreshUI_MAX_HEART clear and refill it, and
		/// each caller copies it into a label right after.
		/// </summary>
		StringBuilder	bufString = new StringBuilder();
		
		/// <summary>
		/// Baselines: the value of each total as last seen by this window. They stay zero until
		/// OnGameLoaded runs, and Check_New treats all-zero as not yet seeded. The heart baseline
		/// is an int to match m_nHeartGeneration.
		/// </summary>
		private ushort tempDebugCharisma;
		private ushort tempDebugFarmManagement;
		private ushort tempDebugLaboratoryManagement;
		private ushort tempDebugAssetManagement;
		private ushort tempDebugInformationGathering;
		private ushort tempDebugLobbyingActivity;
		private ushort tempDebugLuck;
		private int tempDebugMaxHeart;

		
		//==================================================
		private string temp_Function_Name;
		

		
		//------------------------------
		// Camera ON/OFF
		//------------------------------
		public void SetOnOff_ItemCamera(bool p_onoff)
		{
			// The object's active state and the Camera component's enabled flag are set to the
			// same value.
			m_Item_Camera.SetActive(p_onoff);
			m_Item_Camera.GetComponent<Camera>().enabled = p_onoff;				// Camera
		}

		//------------------------------
		// Tab - New
		//------------------------------
		public void SetTab_New(bool p_onoff)
		{
			m_Tab_New.SetActive(p_onoff);
		}

		//------------------------------
		//
		//------------------------------
		public void SetTab_Lock(bool p_onoff)
		{
			// true locks: the lock icon appears and the tab's BoxCollider is disabled so clicks no
			// longer reach the tab; false reverses both.
			if(p_onoff == true)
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



		//------------------------------
		//
		//------------------------------
		public void Tab_Enable()
		{
			// Refresh_UI comes first because it runs Check_New before the per-ability refreshes
			// overwrite the baselines; Check_Lock then sets the lock state.
			Refresh_UI();
			
			
			Check_Lock();
		}

		//------------------------------
		//
		//------------------------------
		public void Tab_Disable()
		{
			// Runs when the tab is hidden; no labels or baselines are touched here.
			GameCommonStruct.Manage_Memory();
		}









		//------------------------------
		// String Make
		//------------------------------
		void MakeValueString(int MAX, int now, int formation, int building, int support, float buff, ref string UI_StringTable)
		{
			// Setting Length to 0 empties the shared buffer in place, so it holds only this
			// ability's text.
			bufString.Length = 0;
			
			// Builds "now = [ rank part : formation, item part : building, expert part : support
			// ]" and then a new line with MAX. For example, now 50, parts 10, 30 and 10, and MAX
			// 999 give "50 = [ …: 10, …: 30, …: 10 ]" followed by "MAX : 999".
			bufString.Append( string.Format("{0} = ", now) );
			bufString.Append( string.Format("[ {0} : {1}, {2} : {3}, {4} : {5} ]",
			                                UI_Common_String.UI_WI_INVENTORY_Ability_RankPart, formation,
			                                UI_Common_String.UI_WI_INVENTORY_Ability_ItemPart, building,
			                                UI_Common_String.UI_WI_INVENTORY_Ability_ExpertPart, support 
			                                ) );
			// [808080] … [-] is UILabel color markup, so the MAX line is drawn in gray.
			bufString.Append("\n[808080]MAX : " + MAX + "[-]");
		}
		







		//------------------------------
		// UI 설정 ― Total Value Charisma
		//------------------------------
		public void RefreshUI_Charisma()
		{
			// Every refresh reads entry 0 of the calculated-total table, so that table must be
			// filled before any call.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wProductivity;
			
			m_Ability_Charisma_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);
			
			//--------------------
			// New
			if(tempDebugCharisma != _total)
			{
				// Updating the baseline here makes the marker last for one refresh. With baseline
				// 10 and total 12 the marker shows and 12 is stored; the next refresh with 12
				// hides it.
				tempDebugCharisma  = _total;
				
				m_Ability_Charisma_New.SetActive(true);
			}
			else
			{
				m_Ability_Charisma_New.SetActive(false);
			}


			//--------------------
			MakeValueString(data.m_wProductivity_Max, data.m_wProductivity, data.m_wProductivity_Leadership, data.m_wProductivity_CEOItem, data.m_wProductivity_Expert, data.m_wProductivity_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Charisma_Desc);
			
			// Copies the text MakeValueString just built. The next line scales the fraction by 100
			// with one decimal, so 0.125 shows as a green "▲12.5 %".
			m_Ability_Charisma_DESC.GetComponent<UILabel>().text = bufString.ToString();

			//--------------------
			m_Ability_Charisma_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wProductivity_Per * 100f) );

		}

		//------------------------------
		// UI 설정 ― Total Value Farm_Management
		//------------------------------
		public void RefreshUI_Farm_Management()
		{
			// Same steps as RefreshUI_Charisma, using the m_wPopularity fields and the
			// farm-management objects.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wPopularity;
			
			m_Ability_Farm_Management_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);
			

			//--------------------
			// New
			if(tempDebugFarmManagement != _total)
			{
				// Same baseline rule: the marker shows once per change.
				tempDebugFarmManagement  = _total;
				
				m_Ability_Farm_Management_New.SetActive(true);
			}
			else
			{
				m_Ability_Farm_Management_New.SetActive(false);
			}
			
			
			//--------------------
			MakeValueString(data.m_wPopularity_Max, data.m_wPopularity, data.m_wPopularity_Leadership, data.m_wPopularity_CEOItem, data.m_wPopularity_Expert, data.m_wPopularity_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Farm_management_Desc);
			
			m_Ability_Farm_Management_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_Farm_Management_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wPopularity_Per * 100f) );
			
		}

		//------------------------------
		// UI 설정 ― Total Value Laboratory_Management
		//------------------------------
		public void RefreshUI_Laboratory_Management()
		{
			// Same steps as RefreshUI_Charisma, using the m_wAttraction fields.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wAttraction;
			
			m_Ability_Laboratory_Management_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);


			//--------------------
			// New
			if(tempDebugLaboratoryManagement != _total)
			{
				tempDebugLaboratoryManagement  = _total;
				
				m_Ability_Laboratory_Management_New.SetActive(true);
			}
			else
			{
				m_Ability_Laboratory_Management_New.SetActive(false);
			}
			
			
			//--------------------
			MakeValueString(data.m_wAttraction_Max, data.m_wAttraction, data.m_wAttraction_Leadership, data.m_wAttraction_CEOItem, data.m_wAttraction_Expert, data.m_wAttraction_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Laborator_management_Desc);
			
			m_Ability_Laboratory_Management_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_Laboratory_Management_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wAttraction_Per * 100f) );
			
		}

		//------------------------------
		// UI 설정 ― Total Value Asset_Management
		//------------------------------
		public void RefreshUI_Asset_Management()
		{
			// Same steps as RefreshUI_Charisma, using the m_wWorkmanship fields.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wWorkmanship;
			
			m_Ability_Asset_Management_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);


			//--------------------
			// New
			if(tempDebugAssetManagement != _total)
			{
				tempDebugAssetManagement  = _total;
				
				m_Ability_Asset_Management_New.SetActive(true);
			}
			else
			{
				m_Ability_Asset_Management_New.SetActive(false);
			}
			
			
			//--------------------
			MakeValueString(data.m_wWorkmanship_Max, data.m_wWorkmanship, data.m_wWorkmanship_Leadership, data.m_wWorkmanship_CEOItem, data.m_wWorkmanship_Expert, data.m_wWorkmanship_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Asset_management_Desc);
			
			m_Ability_Asset_Management_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_Asset_Management_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wWorkmanship_Per * 100f) );
			
		}

		//------------------------------
		// UI 설정 ― Total Value Information_Gathering
		//------------------------------
		public void RefreshUI_Information_Gathering()
		{
			// Same steps as RefreshUI_Charisma, using the m_wHemp fields.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wHemp;
			
			m_Ability_Information_Gathering_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);


			//--------------------
			// New
			if(tempDebugInformationGathering != _total)
			{
				tempDebugInformationGathering  = _total;
				
				m_Ability_Information_Gathering_New.SetActive(true);
			}
			else
			{
				m_Ability_Information_Gathering_New.SetActive(false);
			}
			
			
			//--------------------
			MakeValueString(data.m_wHemp_Max, data.m_wHemp, data.m_wHemp_Leadership, data.m_wHemp_CEOItem, data.m_wHemp_Expert, data.m_wHemp_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Information_gathering_Desc);
			
			m_Ability_Information_Gathering_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_Information_Gathering_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wHemp_Per * 100f) );
			
		}

		//------------------------------
		// UI 설정 ― Total Value Lobbying_Activity
		//------------------------------
		public void RefreshUI_Lobbying_Activity()
		{
			// Same steps as RefreshUI_Charisma, using the m_wSalesmanship fields.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wSalesmanship;
			
			m_Ability_Lobbying_Activity_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);


			//--------------------
			// New
			if(tempDebugLobbyingActivity != _total)
			{
				tempDebugLobbyingActivity  = _total;
				
				m_Ability_Lobbying_Activity_New.SetActive(true);
			}
			else
			{
				m_Ability_Lobbying_Activity_New.SetActive(false);
			}
			
			
			//--------------------
			MakeValueString(data.m_wSalesmanship_Max, data.m_wSalesmanship, data.m_wSalesmanship_Leadership, data.m_wSalesmanship_CEOItem, data.m_wSalesmanship_Expert, data.m_wSalesmanship_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Lobbying_activity_Desc);
			
			m_Ability_Lobbying_Activity_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_Lobbying_Activity_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wSalesmanship_Per * 100f) );
			
		}

		//------------------------------
		// UI 설정 ― Total Value Luck
		//------------------------------
		public void RefreshUI_Luck()
		{
			// Same steps as RefreshUI_Charisma, using the m_wLeadership fields.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _total = data.m_wLeadership;
			
			m_Ability_Luck_Label.GetComponent<UILabel>().text = string.Format("{0}", _total);
			

			//--------------------
			// New
			if(tempDebugLuck != _total)
			{
				tempDebugLuck  = _total;
				
				m_Ability_Luck_New.SetActive(true);
			}
			else
			{
				m_Ability_Luck_New.SetActive(false);
			}
			
			
			//--------------------
			MakeValueString(data.m_wLeadership_Max, data.m_wLeadership, data.m_wLeadership_Leadership, data.m_wLeadership_CEOItem, data.m_wLeadership_Expert, data.m_wLeadership_Per, ref UI_Common_String.UI_WI_INVENTORY_Ability_Luck_Desc);
			
			m_Ability_Luck_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_Luck_Percentage_UP.GetComponent<UILabel>().text = string.Format("[00ff00]▲{0:F1} %[-]", (data.m_wLeadership_Per * 100f) );
			
		}

		//------------------------------
		// UI 설정 ― Total Value MAX_HEART
		//------------------------------
		public void RefreshUI_MAX_HEART()
		{
			// Differs from the other refreshes: the total is an int narrowed to ushort for the
			// label and the comparison. The breakdown is built here with a fixed 1000 part instead
			// of through MakeValueString.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			ushort _MAX_HEART = (ushort)data.m_nHeartGeneration;
			
			m_Ability_MAX_HEART_Label.GetComponent<UILabel>().text = string.Format("{0}", _MAX_HEART);
			
			
			//--------------------
			// New
			if(tempDebugMaxHeart != _MAX_HEART)
			{
				// Same one-refresh marker rule as the other abilities.
				tempDebugMaxHeart  = _MAX_HEART;
				
				m_Ability_MAX_HEART_New.SetActive(true);
			}
			else
			{
				m_Ability_MAX_HEART_New.SetActive(false);
			}
			
			//--------------------
			bufString.Length = 0;
			
			// "{0:n0}" adds digit group separators for the current culture, so 1250 shows as
			// "1,250" under en-US.
			bufString.Append( string.Format("{0:n0} = ", data.m_nHeartGeneration) );
			bufString.Append( string.Format("[ {0} : {1:n0}, {2} : {3:n0} ]",
			                                UI_Common_String.UI_WI_INVENTORY_Ability_DEFAULT_MAX_HEART, 1000,
			                                UI_Common_String.UI_WI_INVENTORY_Ability_ItemPart, data.m_nHeartGeneration_CEOItem
			                                ) );
			// The MAX line shows 1000 plus m_wHeartGeneration_Max; with 500 it reads "MAX : 1500".
			bufString.Append("\n[808080]MAX : " + (1000 + data.m_wHeartGeneration_Max) + "[-]");
			
			// The bonus line below shows m_nHeartGeneration minus 1000 in pink, so 1250 gives
			// "▲250 ♥".
			m_Ability_MAX_HEART_DESC.GetComponent<UILabel>().text = bufString.ToString();
			
			//--------------------
			m_Ability_MAX_HEART_VALUE_UP.GetComponent<UILabel>().text = string.Format("[ff007f]▲{0} ♥[-]", (data.m_nHeartGeneration - 1000) );
		}

		//------------------------------
		// UI 설정
		//------------------------------
		public void Refresh_UI()
		{
			// Check_New must run before the per-ability refreshes because they overwrite the
			// baselines. Run after them, it would find no difference and clear the tab badge.
			Check_New();
			
			
			RefreshUI_Charisma();
			RefreshUI_Farm_Management();
			RefreshUI_Laboratory_Management();
			RefreshUI_Asset_Management();
			RefreshUI_Information_Gathering();
			RefreshUI_Lobbying_Activity();
			RefreshUI_Luck();
			RefreshUI_MAX_HEART();
		}


		//------------------------------
		// Init
		//------------------------------
		public void OnGameInit()
		{
		}



		//------------------------------
		// OnGameLoaded
		//------------------------------
		public void OnGameLoaded()
		{
			// Seeds every baseline with the current totals. The first refresh after loading then
			// shows no New markers, and Check_New reports nothing new until a total changes.
			GameLogicData_LoadSave get_loadsave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			//
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			

			//--------------------
			tempDebugCharisma = data.m_wProductivity;
			tempDebugFarmManagement = data.m_wPopularity;
			tempDebugLaboratoryManagement = data.m_wAttraction;
			tempDebugAssetManagement = data.m_wWorkmanship;
			tempDebugInformationGathering = data.m_wHemp;
			tempDebugLobbyingActivity = data.m_wSalesmanship;
			tempDebugLuck = data.m_wLeadership;
			tempDebugMaxHeart = data.m_nHeartGeneration;
			
			
			//----------------------------------------------------------
			Check_Lock();
		}




		//------------------------------
		// Checked_Lock
		//------------------------------
		public void Check_Lock()
		{
			// If no GameLogicData_LoadSave component is found, the method returns and the lock
			// state stays as it was.
			GameLogicData_LoadSave get_loadsave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			if(null == get_loadsave)
			{
				return;
			}

			
			// A rank below 1 locks the tab and stops here; any other rank unlocks it.
			if(1u > get_loadsave.m_S_Rank)
			{
				SetTab_Lock(true);
				return;
			}
			
			
			// Unlocked
			SetTab_Lock(false);
			
		}



		//------------------------------
		// New
		//------------------------------
		public bool Check_New()
		{
			// Until GameLogicData is ready, the method returns false and leaves the tab badge as
			// it was.
			if(false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
			{
				return false;
			}

			
			// Reads the same table entry the RefreshUI_ methods display.
			GameConstData_Calculate_Total data = GameConstData.dul.m_Const_Calculate_Total[0];
			
			
			//--------------------
			// New
			bool is_new = false;
			

			//--------------------
			// ERROR Start Value : Enough Check
			if( tempDebugCharisma == 0 &&
			    tempDebugFarmManagement == 0 &&
			    tempDebugLaboratoryManagement == 0 &&
			    tempDebugAssetManagement == 0 &&
			    tempDebugInformationGathering == 0 &&
			    tempDebugLobbyingActivity == 0 &&
			    tempDebugLuck == 0 &&
			    tempDebugMaxHeart == 0
			    )
			{
				// All baselines at zero means they have not been seeded, so the badge is cleared
				// rather than lit because every nonzero total would differ.
				SetTab_New(is_new);
				return is_new;
			}


			//--------------------
			// ERROR Start Value : value
			if(tempDebugCharisma != data.m_wProductivity) { is_new = true; }
			// A difference in any single total makes the result true. Unlike the RefreshUI_
			// methods, this check reads the baselines but never updates them.
			if(tempDebugFarmManagement != data.m_wPopularity) { is_new = true; }
			if(tempDebugLaboratoryManagement != data.m_wAttraction) { is_new = true; }
			if(tempDebugAssetManagement != data.m_wWorkmanship) { is_new = true; }
			if(tempDebugInformationGathering != data.m_wHemp) { is_new = true; }
			if(tempDebugLobbyingActivity != data.m_wSalesmanship) { is_new = true; }
			if(tempDebugLuck != data.m_wLeadership) { is_new = true; }
			if(tempDebugMaxHeart != data.m_nHeartGeneration) { is_new = true; }
			
			
			
			//--------------------
			SetTab_New(is_new);
			
			
			//--------------------
			return is_new;
		}
		
		




		//==================================================
		// Use this for initialization
		void Start ()
		{
			
		}
	
		//==================================================
		// Update is called once per frame
		void Update ()
		{
			
		}








		
	}
}
