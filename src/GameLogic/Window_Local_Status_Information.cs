/*
 * Drives the information tab of a local status window in a Unity game built on NGUI widgets: it
 * shows statistics for the focused region, lets the player pick a sub-region through up to eight
 * flag buttons, and runs the market advance purchase. Tab_Enable caches handles from the
 * m_GAMELOGIC object, then refreshes the summary and the item camera once game data is ready.
 * Refresh_Summary_Contents reads the focused region id from the load/save component on every call
 * and fills labels from saved state and constant tables. OnSummary_MarketAdvance spends HIGH,
 * either completing the advance or adding a partial payment, and then saves the game.
 */
using System;
using System.Text;
using UnityEngine;

namespace GameLogic
{
	public class Window_Local_Status_Information : MonoBehaviour
	{
		/// <summary>
		/// Object holding the shared game components (load/save data, on/off manager, game data,
		/// tutorial); every handle in this class is fetched from it with GetComponent.
		/// </summary>
		public GameObject m_GAMELOGIC;

		// Scrollbar
		//
		public GameObject m_Scroll_Icon;

		/// <summary>
		/// Cached in Test_Enable or OnGameInit; holds the focused region id, the saved per-region
		/// list, the rank and the seed values read during refresh.
		/// </summary>
		private GameLogicData_LoadSave m_LoadSave_Handle;

		/// <summary>
		/// Cached alongside the load/save handle; used for message boxes, help tips, sound effects
		/// and applying HIGH payments.
		/// </summary>
		private GameOnOffManager m_OnOff_Handle;

		// Tab
		//
		public GameObject m_Tab;

		public GameObject m_Tab_LockIcon;

		public GameObject m_Tab_New;

		public GameObject m_Tab_Highlight_Btn;

		public GameObject m_Tab_SlicedSprite_Btn;

		public GameObject m_Tab_Content;

		/// <summary>
		/// Scratch string reused for localization keys, localized results and formatted label text;
		/// each use overwrites it, so it holds nothing between steps.
		/// </summary>
		private string ftmp_name_my;

		// Item Container
		//
		public GameObject m_ItemContainer;
		public GameObject m_Item_Camera;

		//
		// Summary
		//
		public GameObject m_Legalized_Sprite;
		public GameObject m_Legalized_Date_Label;

		public GameObject m_MarketAdvance_Demo;

		// Buy 
		//
		public GameObject m_MarketAdvance;
		public GameObject m_Help_MarketAdvance;
		public GameObject m_MarketAdvance_CostType_Sprite;
		public GameObject m_MarketAdvance_Label_Value;

		public GameObject m_MarketAdvance_PercentageBar;
		public GameObject m_MarketAdvance_Percentage_Label;

		public GameObject m_MarketAdvance_Protest_Sprite;

		public GameObject m_MarketAdvance_CountryOfLegal_Flag;
		public GameObject m_MarketAdvance_CountryOfLegal_Label;

		// Need
		//
		public GameObject m_MarketAdvance_Need_Flag_Seed;
		public GameObject m_MarketAdvance_Need_Flag_Seed_Seed_Sprite;
		public GameObject m_MarketAdvance_Need_Flag_Seed_Client_Sprite;

		public GameObject m_MarketAdvance_Need_Rank;
		public GameObject m_MarketAdvance_Need_Rank_Label_Value;
		public GameObject m_MarketAdvance_Current_Rank_Label_Value;

		// Country Info Base
		//
		public GameObject m_Country_Info_Base;
		/// <summary>
		/// Localizer on the country info panel, fetched only in Test_Enable, so the summary refresh
		/// depends on the tab having been enabled at least once.
		/// </summary>
		private Custom_UILocalize m_MyLocalize_My;
		public GameObject m_CI_LocationName_Label_Text;

		public GameObject m_CI_MarketShare_Label_Value;
		public GameObject m_CI_SmokingRate_Label_Value;

		public GameObject m_CI_Sale_Label_Value;
		public GameObject m_CI_Price_Label_Text;

		public GameObject m_CI_Tax_Label_Value;
		public GameObject m_CI_NetProfit_Label_Value;

		public GameObject m_CI_CaptialCity_Label_Text;
		public GameObject m_CI_Language_Label_Text;

		public GameObject m_CI_Population_Label_Value;
		public GameObject m_CI_GDP_Per_Capita_Label_Value;

		public GameObject m_CI_Desc_Label_Text;

		// Region Flag Btn
		//
		public GameObject m_RegionFlag_All_Btn;
		public GameObject m_RegionFlag_1_Btn;
		public GameObject m_RegionFlag_2_Btn;
		public GameObject m_RegionFlag_3_Btn;
		public GameObject m_RegionFlag_4_Btn;
		public GameObject m_RegionFlag_5_Btn;
		public GameObject m_RegionFlag_6_Btn;
		public GameObject m_RegionFlag_7_Btn;
		public GameObject m_RegionFlag_8_Btn;

		public GameObject m_Need_Your_Voice_Btn;

		public GameObject m_BG_Glow;

		/// <summary>
		/// Shared builder reused by the colored-rate helper and the date and cost labels; each use
		/// resets Length to 0 before appending.
		/// </summary>
		StringBuilder fbuiderTmp = new StringBuilder();

		/// <summary>
		/// Local position the item camera is moved to by Container_Reposition.
		/// </summary>
		Vector3 m_ItemCameraPos_ON = new Vector3 (1468,9060,0);
		Vector3 m_ItemCameraPos_OFF = new Vector3 (0,0,0);

		//
		// Public Method
		//
		public void SetOnOff_ItemCamera(bool onoff)
		{
			// The GameObject and the Camera component are switched together, so the camera stops
			// rendering even while its object is active.
			m_Item_Camera.SetActive(onoff);

			m_Item_Camera.GetComponent<Camera>().enabled = onoff;

			m_ItemContainer.SetActive(onoff);

			m_BG_Glow.SetActive(onoff);

			// Repositioning runs only when turning on, so the item table is reset and the camera
			// placed before it is seen.
			if (onoff) {
				Container_Reposition ();
			}
		}
		
		private void Test_Disable()
		{

		}

		/// <summary>
		/// Caches the handles before the readiness check, so they are set even when the refresh is
		/// skipped; if GameLogicData is not ready yet the labels keep their previous content.
		/// </summary>
		private void Test_Enable()
		{
			if (null == m_LoadSave_Handle)
			{
				m_LoadSave_Handle = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			if (null == m_OnOff_Handle)
			{
				m_OnOff_Handle = m_GAMELOGIC.GetComponent<GameOnOffManager>();
			}
			if (null == m_MyLocalize_My)
			{
				m_MyLocalize_My = m_Country_Info_Base.GetComponent<Custom_UILocalize>();
			}

			if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
				return;

			Refresh_UI();

			Check_Lock();
		}

		public void SetTab_New(bool bFlag)
		{
			// Shows or hides the "new" badge on the tab; Check_New calls this with its result.
			m_Tab_New.SetActive(bFlag);
		}	

		public void SetTab_Lock(bool bFlag)
		{
			// Disabling the BoxCollider keeps the tab from receiving clicks while the lock icon is
			// shown; unlocking restores both.
			if (bFlag)
			{
				m_Tab_LockIcon.SetActive(true);
				m_Tab.GetComponent<BoxCollider>().enabled = false;
			}else{
				m_Tab_LockIcon.SetActive(false);
				m_Tab.GetComponent<BoxCollider>().enabled = true;
			}
		}

		public void Tab_Enable()
		{
			Test_Enable();
		}

		public void Tab_Disable()
		{
			// Runs the empty disable hook, then hands off to GameCommonStruct.Manage_Memory.
			Test_Disable();

			GameCommonStruct.Manage_Memory();
		}

		/// <summary>
		/// Writes an NGUI color tag plus the value as a percentage into sb, closing the color with
		/// [-]. Green stays at ff while red and blue drop from ff to 00 as val goes from 0 to 100,
		/// so 0 is white and 100 pure green. Example: val 50 gives 255 - 127.5 = 127.5, truncated
		/// to 127 (7f), so the text is "[7fff7f]50.0000%[-]".
		/// </summary>
		private void GetColoredText_Rate_0_100(double val, ref System.Text.StringBuilder sb)
		{
			// Clearing first lets the same builder be reused for each label.
			sb.Length = 0;
			sb.Append(string.Format("[{0:x2}{1:x2}{2:x2}]", (int)(255f - (255f * (float)val / 100.0f)), 0xff, (int)(255f - (255f * (float)val / 100.0f))));
			sb.Append(string.Format("{0:F4}%", (float)val));
			sb.Append("[-]");
		}

		// iRegion == -1 : All
		//
		private void Refresh_Summary_Contents(int iRegion = -1)
		{
			// Fills the summary panel for the focused region: iRegion -1 shows the whole region, 0
			// or more selects one entry of the sub-region name list.
			GameConstData_Calculate_Total paConstCalTotal = GameConstData.dul.m_Const_Calculate_Total [0];

			int iCrtFocusRegionId = m_LoadSave_Handle.m_S_CurrentFocus_Region;

			// A focus id of 0 or below means no region is focused; the panel is left untouched.
			if (0 >= iCrtFocusRegionId)
				return;

			m_Country_Info_Base.SetActive(true);
			// Each refresh hides the advance animation label; only OnSummary_MarketAdvance turns
			// it back on.
			m_MarketAdvance_Demo.SetActive (false);

			// Clear Flag
			//
			m_RegionFlag_All_Btn.SetActive(false);
			m_RegionFlag_1_Btn.SetActive(false);
			m_RegionFlag_2_Btn.SetActive(false);
			m_RegionFlag_3_Btn.SetActive(false);
			m_RegionFlag_4_Btn.SetActive(false);
			m_RegionFlag_5_Btn.SetActive(false);
			m_RegionFlag_6_Btn.SetActive(false);
			m_RegionFlag_7_Btn.SetActive(false);
			m_RegionFlag_8_Btn.SetActive(false);

			fbuiderTmp.Length = 0;

			// Get
			//
			int piFlag = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_vStr_Regions, iCrtFocusRegionId);

			// A selection index at or beyond that count stops here, after all flag buttons were
			// already hidden, so they stay hidden and the labels keep their old text.
			if (iRegion >= piFlag)
				return;

			// More than one entry means the region has sub-regions: "All" shows live figures for
			// the whole region, while one sub-region shows only its localized texts.
			if (piFlag > 1) {

				if (iRegion == -1) {

					// m_LocationName
					//
					ftmp_name_my = string.Format("{0}_B", RegionDataSingleton.m_vStr_Regions[0]);

					m_MyLocalize_My.key = 	ftmp_name_my;
					// The key is set on the localizer and the same string is passed by ref;
					// whatever it holds afterwards becomes the label text.
					m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

					m_CI_LocationName_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


					// m_SmokingRate_Label_Value
					//
					GetColoredText_Rate_0_100(m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].GameLogic_lfRegion_LocalSmokingRate, ref fbuiderTmp);
					// Smoking rate and market share both pass through the 0-100 color helper, so
					// higher values show greener.
					m_CI_SmokingRate_Label_Value.GetComponent<UILabel> ().text = fbuiderTmp.ToString();

					// m_MarketShare_Label_Value
					//
					GetColoredText_Rate_0_100(m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].GetMyCompany_MarketShare(), ref fbuiderTmp);
					m_CI_MarketShare_Label_Value.GetComponent<UILabel> ().text = fbuiderTmp.ToString();

					// Each constant-table value gets its own format: F0 with a percent sign, F1
					// with a dollar sign, n0 with group separators.
					ftmp_name_my = string.Format("{0:F0} %", GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].Rate_MA_Power);
					m_CI_Tax_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;


					ftmp_name_my = string.Format("{0:F1} $", GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].MinHvestQualityInhave);
					m_CI_Price_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;

					ftmp_name_my = string.Format("{0:n0}"  , GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].Const_HC_Current );
					m_CI_Population_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;

					ftmp_name_my = string.Format("{0:n0} $"  , GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].isSolarLightAddition );
					m_CI_GDP_Per_Capita_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;

					// Capital, language and description exist only per sub-region, so the
					// whole-region view shows N/A for them.
					m_CI_CaptialCity_Label_Text.GetComponent<UILabel> ().text = "N/A";
					m_CI_Language_Label_Text.GetComponent<UILabel> ().text = "N/A";
					m_CI_Desc_Label_Text.GetComponent<UILabel> ().text = "N/A";

					// Sales and profit are shown only once the local market has started; otherwise
					// both read N/A.
					if (m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].IsLocalStart()) 
					{
						ftmp_name_my = string.Format("{0:n0} $", m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].GetMyCompany_Sales());
						m_CI_Sale_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;


						long lCrtBias = m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].Get_Profit_Per_Day();

						// Only a strictly positive daily profit is green; zero and losses are red.
						if (lCrtBias > 0) 
						{
							ftmp_name_my = string.Format("[00ff00]{0:n0} $[-]", lCrtBias);
						}else{
							ftmp_name_my = string.Format("[ff0000]{0:n0} $[-]", lCrtBias);
						}


						m_CI_NetProfit_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;
					}
					else
					{
						m_CI_Sale_Label_Value.GetComponent<UILabel>().text = "N/A";
						m_CI_NetProfit_Label_Value.GetComponent<UILabel>().text = "N/A";
					}

				}
				else 
				{
					// m_LocationName
					//
					ftmp_name_my = string.Format("{0}", RegionDataSingleton.m_vStr_Regions[iRegion]);

					// The sub-region's own key drives the name; the "_c", "_L" and "_d" suffixes
					// below select its capital, language and description texts.
					m_MyLocalize_My.key = 	ftmp_name_my;
					m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

					m_CI_LocationName_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


					// m_CaptialCity_Label_Text
					//
					ftmp_name_my = string.Format("{0}_c", RegionDataSingleton.m_vStr_Regions[iRegion]);

					m_MyLocalize_My.key = 	ftmp_name_my;
					m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

					m_CI_CaptialCity_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


					// m_Language_Label_Text
					//
					ftmp_name_my = string.Format("{0}_L", RegionDataSingleton.m_vStr_Regions[iRegion]);

					m_MyLocalize_My.key = 	ftmp_name_my;
					m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

					m_CI_Language_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


					// m_Desc_Label_Text
					//
					ftmp_name_my = string.Format("{0}_d", RegionDataSingleton.m_vStr_Regions[iRegion]);

					m_MyLocalize_My.key = 	ftmp_name_my;
					m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

					m_CI_Desc_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


					// m_SmokingRate_Label_Value
					//
					m_CI_SmokingRate_Label_Value.GetComponent<UILabel> ().text = "N/A";

					// m_MarketShare_Label_Value
					//
					m_CI_MarketShare_Label_Value.GetComponent<UILabel> ().text = "N/A";

					m_CI_Tax_Label_Value.GetComponent<UILabel> ().text = "N/A";

					m_CI_Price_Label_Text.GetComponent<UILabel> ().text = "N/A";

					m_CI_Population_Label_Value.GetComponent<UILabel> ().text = "N/A";

					m_CI_GDP_Per_Capita_Label_Value.GetComponent<UILabel> ().text = "N/A";
				}
			} else {

				// Update String
				// 
				iRegion = 0;

				// m_LocationName
				//
				ftmp_name_my = string.Format("{0}", RegionDataSingleton.m_vStr_Regions[iRegion]);

				m_MyLocalize_My.key = 	ftmp_name_my;
				m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

				m_CI_LocationName_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


				// m_SmokingRate_Label_Value
				//
				GetColoredText_Rate_0_100(m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].GameLogic_lfRegion_LocalSmokingRate, ref fbuiderTmp);
				m_CI_SmokingRate_Label_Value.GetComponent<UILabel> ().text = fbuiderTmp.ToString();


				// m_MarketShare_Label_Value
				//
				GetColoredText_Rate_0_100(m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].GetMyCompany_MarketShare(), ref fbuiderTmp);
				m_CI_MarketShare_Label_Value.GetComponent<UILabel> ().text = fbuiderTmp.ToString();


				ftmp_name_my = string.Format("{0:F0} %", GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].Rate_MA_Power);
				m_CI_Tax_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;


				ftmp_name_my = string.Format("{0:F1} $", GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].MinHvestQualityInhave);
				m_CI_Price_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;

				ftmp_name_my = string.Format("{0:n0}"  , GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].Const_HC_Current );
				m_CI_Population_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;

				ftmp_name_my = string.Format("{0:n0} $"  , GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].isSolarLightAddition );
				m_CI_GDP_Per_Capita_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;


				// m_CaptialCity_Label_Text
				//
				ftmp_name_my = string.Format("{0}_c", RegionDataSingleton.m_vStr_Regions[iRegion]);

				m_MyLocalize_My.key = 	ftmp_name_my;
				m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

				m_CI_CaptialCity_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


				// m_Language_Label_Text
				//
				ftmp_name_my = string.Format("{0}_L", RegionDataSingleton.m_vStr_Regions[iRegion]);

				m_MyLocalize_My.key = 	ftmp_name_my;
				m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

				m_CI_Language_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


				// m_Desc_Label_Text
				//
				ftmp_name_my = string.Format("{0}_d", RegionDataSingleton.m_vStr_Regions[iRegion]);

				m_MyLocalize_My.key = 	ftmp_name_my;
				m_MyLocalize_My.GetLocalizeString(ref ftmp_name_my);

				m_CI_Desc_Label_Text.GetComponent<UILabel> ().text = ftmp_name_my;


				if (m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].IsLocalStart()) 
				{
					ftmp_name_my = string.Format("{0:n0} $", m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].GetMyCompany_Sales());
					m_CI_Sale_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;

					long lCrtBias = m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].Get_Profit_Per_Day();

					if (lCrtBias > 0) 
					{
						ftmp_name_my = string.Format("[00ff00]{0:n0} $[-]", lCrtBias);
					}else{
						ftmp_name_my = string.Format("[ff0000]{0:n0} $[-]", lCrtBias);
					}

					m_CI_NetProfit_Label_Value.GetComponent<UILabel> ().text = ftmp_name_my;
				}
				else
				{
					m_CI_Sale_Label_Value.GetComponent<UILabel>().text = "N/A";
					m_CI_NetProfit_Label_Value.GetComponent<UILabel>().text = "N/A";
				}
			}

			// Resets every flag tint before the selected one is recolored.
			Clear_FlagBtn();

			// Set Local
			//
			if (piFlag >= 2) {

				m_RegionFlag_All_Btn.SetActive(true);

				if (iRegion == -1) {
					// In the "All" view the All button is tinted as selected here; a specific pick
					// is tinted by OnSelectSummaryFlag.
					m_RegionFlag_All_Btn.GetComponent<UISprite> ().color = GameCommonStruct.m_SeletedColor;
				}

				// Buttons are matched to indices 0 through 7; a count above eight leaves the extra
				// entries without a button, since the switch has no case for them.
				for (int ifor = 0; ifor < piFlag; ifor ++) {

					switch (ifor) {

					case 0:
						m_RegionFlag_1_Btn.SetActive (true);
						// The sprite name equals the region key, so the flag image comes from the
						// same string used for localization.
						m_RegionFlag_1_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 1:
						m_RegionFlag_2_Btn.SetActive (true);
						m_RegionFlag_2_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 2:
						m_RegionFlag_3_Btn.SetActive (true);
						m_RegionFlag_3_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 3:
						m_RegionFlag_4_Btn.SetActive (true);
						m_RegionFlag_4_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 4:
						m_RegionFlag_5_Btn.SetActive (true);
						m_RegionFlag_5_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 5:
						m_RegionFlag_6_Btn.SetActive (true);
						m_RegionFlag_6_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 6:
						m_RegionFlag_7_Btn.SetActive (true);
						m_RegionFlag_7_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					case 7:
						m_RegionFlag_8_Btn.SetActive (true);
						m_RegionFlag_8_Btn.GetComponent<UISprite> ().spriteName = RegionDataSingleton.m_vStr_Regions [ifor];
						break;

					}
				}


			}

			// A started market shows the legalized badge and open date and hides every advance
			// widget; otherwise the unlock requirements and purchase progress are worked out.
			if (m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].IsLocalStart())
			{
				m_Legalized_Sprite.SetActive(true);

				// Num
				//
				fbuiderTmp.Length = 0;

				fbuiderTmp.Append(string.Format("MARKET OPEN DATE : {0}-{1}-{2}", m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_MarketInfo_OpenedFlag_Year_Time, m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_MarketInfo_OpenedFlag_Month_Time, m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_MarketInfo_OpenedFlag_Day_Time));

				m_Legalized_Date_Label.GetComponent<UILabel>().text = fbuiderTmp.ToString();

				m_MarketAdvance.SetActive(false);
				m_MarketAdvance_Need_Flag_Seed.SetActive(false);
				m_MarketAdvance_Need_Rank.SetActive(false);
			}
			else
			{
				m_Legalized_Sprite.SetActive(false);

				// Find Unlock Minmin Rank
				bool isHaveFree = false;

				// 9999 is a sentinel larger than any product ID found; the loop lowers it to the
				// smallest nonzero product ID among the region's seeds.
				int PNum = 9999;

				GameConstData_Region paConstRegion = GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId];


				for (int iproductidx = 0; iproductidx < paConstRegion.localSeedNum; iproductidx++)
				{
					int iproductid = paConstRegion.localSeedStoreList[iproductidx];

					GameConstData_Product ConstProduct = GameConstData.dul.m_Const_lstProducts[iproductid];

					// A product with ID 0 counts as free and is left out of the minimum; product
					// ID values are compared directly with the player's rank.
					if (ConstProduct.ID == 0)
					{
						isHaveFree = true;
					}
					else if (PNum > ConstProduct.ID) {

						PNum = ConstProduct.ID;
					}
				}


				// The required level is raised to at least the region's UnlockLv. Example: seed
				// IDs 0, 12 and 7 with UnlockLv 5 give a minimum of 7, which stays 7.
				if (paConstRegion.UnlockLv > PNum)
				{
					PNum = paConstRegion.UnlockLv;
				}


				// If only free seeds exist, PNum is still 9999 here, so a free seed lowers the
				// requirement to level 1. Example: seeds {0} and UnlockLv 3 give 9999, then 1.
				// Without a free seed and with no seeds, 9999 remains.
				if (PNum > 50 && isHaveFree ) {
					
					PNum = 1;
				}


				// Prev Check
				//
				bool isPrevOK = true;

				// A non-negative m_SeedPrevID names a prerequisite seed; a saved value of -1 or
				// below for that seed means it is not met, and the prerequisite seed and client
				// sprites replace the rank notice.
				if (paConstRegion.m_SeedPrevID >= 0 && (-1) >= (int)m_LoadSave_Handle.m_vS_WD_SEED_Value[(int)paConstRegion.m_SeedPrevID]) 
				{
					isPrevOK = false;


					m_MarketAdvance_Need_Rank.SetActive(false);

					// Sprite	
					//
					m_MarketAdvance_Need_Flag_Seed.SetActive(true);

					GameCommonStruct.SetSprite_Seed(paConstRegion.m_SeedPrevID, ref m_MarketAdvance_Need_Flag_Seed_Seed_Sprite);
					GameCommonStruct.SetSprite_Client(paConstRegion.m_PrevClient, ref m_MarketAdvance_Need_Flag_Seed_Client_Sprite);

				}

				// The rank requirement is checked only when the seed prerequisite passed, so at
				// most one of the two notices is visible.
				if (isPrevOK == true) {

					m_MarketAdvance_Need_Flag_Seed.SetActive(false);

					// Check Minmin Rank			
					if (PNum > (int)m_LoadSave_Handle.m_S_Rank) 
					{
						isPrevOK = false;

						// Stores the required level with GameplayStringDataSingleton as well as
						// showing it in the labels below.
						GameplayStringDataSingleton.SetTempRank(PNum);
						
						m_MarketAdvance_Need_Rank.SetActive(true);
						
						m_MarketAdvance_Need_Rank_Label_Value.GetComponent<UILabel>().text = string.Format("[ffff00]UNLOCK LEVEL {0}[-]", PNum);
						m_MarketAdvance_Current_Rank_Label_Value.GetComponent<UILabel>().text = string.Format("CURRENT [00ff00]LEVEL {0}[-]", m_LoadSave_Handle.m_S_Rank );
					}
					else
					{
						m_MarketAdvance_Need_Rank.SetActive(false);
					}
				}


				// The purchase control is shown only when both the seed prerequisite and the rank
				// requirement pass.
				m_MarketAdvance.SetActive(isPrevOK);


				long llTemp;
				
				GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_MarketAdvance_CostType_Sprite);
				
				// Remaining cost is the level-0 build cost at the current rank minus what has
				// already been paid into m_LocalStaff. Example: cost 1000 and paid 250 give "750
				// HIGH", a bar value of 0.25 and the label "25%".
				llTemp = GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].GetLocalBuildUpgrade_Cost(0, (byte)m_LoadSave_Handle.m_S_Rank) - m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_LocalStaff;

				double dPercent = (double)m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_LocalStaff / (double)GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].GetLocalBuildUpgrade_Cost(0, (byte)m_LoadSave_Handle.m_S_Rank);

				fbuiderTmp.Length = 0;
				fbuiderTmp.Append(string.Format("{0:n0} HIGH", llTemp));
				
				m_MarketAdvance_Label_Value.GetComponent<UILabel>().text = fbuiderTmp.ToString();

				m_MarketAdvance_PercentageBar.GetComponent<UIScrollBar>().value = (float)dPercent;

				m_MarketAdvance_Percentage_Label.GetComponent<UILabel>().text = string.Format("{0:F0}%", (float)dPercent * 100.0f);


				// For a region whose status already reads as legalized, the country flag and its
				// label replace the protest sprite, the cost and the progress bar.
				if (RegionDataSingleton.IsAlreadyLegalizeWeed_From_RegionID(iCrtFocusRegionId))
				{
					// Refills the sub-region list for the focused region so that entry 0 names the
					// flag shown next.
					RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_vStr_Regions, iCrtFocusRegionId);

					m_MarketAdvance_CountryOfLegal_Flag.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_vStr_Regions[0];

					m_MarketAdvance_CountryOfLegal_Flag.SetActive(true);
					m_MarketAdvance_CountryOfLegal_Label.SetActive(true);

					m_MarketAdvance_Protest_Sprite.SetActive(false);
					
					m_MarketAdvance_Label_Value.SetActive(false);
					m_MarketAdvance_CostType_Sprite.SetActive(false);
					m_MarketAdvance_PercentageBar.SetActive(false);

				}
				else
				{
					m_MarketAdvance_CountryOfLegal_Flag.SetActive(false);
					m_MarketAdvance_CountryOfLegal_Label.SetActive(false);

					m_MarketAdvance_Protest_Sprite.SetActive(true);
					
					m_MarketAdvance_Label_Value.SetActive(true);
					m_MarketAdvance_CostType_Sprite.SetActive(true);
					m_MarketAdvance_PercentageBar.SetActive(true);

					// Hide Percentage bar if need
					//
					if (m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_LocalStaff == 0) {

						m_MarketAdvance_PercentageBar.SetActive(false);
					}

				}
			}

			// Viewing the summary marks the region as confirmed, so Check_New then clears the
			// tab's "new" badge.
			m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].IsNewConfirm = eNewNotify.Confirm;
			m_OnOff_Handle.HelpTip_Update(eMyHelpTip.WL_Info_Entrance_Market, false);
			Check_New();
		}

		public void OnItemPress_RegionInfo(GameObject go)
		{
			// Passes the press on to the sibling Window_Local_Status component, then hides the
			// scroll hint icon.
			this.GetComponent<Window_Local_Status>().OnPress_UIArea();

			m_Scroll_Icon.SetActive(false);
		}

		/// <summary>
		/// Handles the advance button: pays the whole remaining cost if HIGH covers it and opens
		/// the market, otherwise pays all available HIGH toward the cost. Both paths save the game;
		/// the early returns skip saving.
		/// </summary>
		public void OnSummary_MarketAdvance (GameObject go)
		{
			int iCrtFocusRegionId = m_LoadSave_Handle.m_S_CurrentFocus_Region;

			bool isLocal = false;

			if (RegionDataSingleton.IsAlreadyLegalizeWeed_From_RegionID (iCrtFocusRegionId)) 
			{
				isLocal = true;
			}


			// Only regions whose first level cost type is HIGH can be advanced this way; others
			// return without any effect.
			if (GameConstData.dul.m_Const_lstRegions [iCrtFocusRegionId].LV_1_Cost_Type[0] != eGameCostType.HIGH) 
			{
				return;
			}

			// Without HIGH, and outside an already legalized region, an insufficiency message is
			// shown unless a message box is already open, so repeated presses do not reopen it.
			if (!isLocal && 0 >= m_LoadSave_Handle.Get_HIGH_UIValue ()) {

				if (m_OnOff_Handle.IsVisible_Y_MessageBox () == false) 
				{

					m_OnOff_Handle.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true);
				}
				return;
			}

			// Remaining cost is computed as in the summary; a legalized region costs nothing and
			// overpayment is clamped to 0, so the completion branch is always taken in those
			// cases.
			long lCost = GameConstData.dul.m_Const_lstRegions [iCrtFocusRegionId].GetLocalBuildUpgrade_Cost (0, (byte)m_LoadSave_Handle.m_S_Rank)
			             - m_LoadSave_Handle.m_lstRegions [iCrtFocusRegionId].m_LocalStaff;

			if (isLocal) {
				lCost = 0;
			}

			if (0 > lCost) {
				lCost = 0;
			}

			long lHIGH = m_LoadSave_Handle.Get_HIGH_UIValue ();

			// Enough HIGH completes the advance: the cost is applied, the market advance is
			// reported, and the panel switches to its legalized look at once rather than waiting
			// for a refresh.
			if (lHIGH >= lCost) {

				m_OnOff_Handle.Apply_Value_To_GameLogic (eGameCostType.HIGH, lCost, eGamePrizeType.GET_Market, iCrtFocusRegionId);

				m_OnOff_Handle.OnNotify_Do_MarketAdvance(iCrtFocusRegionId);

				// During the tutorial the advance also fires the matching tutorial trigger.
				if (m_LoadSave_Handle.IsTutorialStatus ()) {
					m_GAMELOGIC.GetComponent<InGame_Tutorial> ().OnTutorial_Trigger (eTutorial_Trigger.Do_MarketAdvance, 0);
				}

				// Visual Tootle Country Market
				//
				m_Legalized_Sprite.SetActive(true);

				// Num
				//
				fbuiderTmp.Length = 0;

				fbuiderTmp.Append(string.Format("MARKET OPEN DATE : {0}-{1}-{2}",
					m_LoadSave_Handle.m_lstRegions [iCrtFocusRegionId].m_MarketInfo_OpenedFlag_Year_Time,
					m_LoadSave_Handle.m_lstRegions [iCrtFocusRegionId].m_MarketInfo_OpenedFlag_Month_Time,
					m_LoadSave_Handle.m_lstRegions [iCrtFocusRegionId].m_MarketInfo_OpenedFlag_Day_Time));

				m_Legalized_Date_Label.GetComponent<UILabel>().text = fbuiderTmp.ToString();

				m_MarketAdvance.SetActive(false);
				m_MarketAdvance_Need_Flag_Seed.SetActive(false);
				m_MarketAdvance_Need_Rank.SetActive(false);

				m_MarketAdvance_Demo.SetActive(true);

				m_MarketAdvance_Demo.GetComponent<TweenAlpha>().ResetToBeginning();
				m_MarketAdvance_Demo.GetComponent<TweenAlpha>().enabled = true;


				m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Yes_We_Cannabis);
				ftmp_name_my = "VOICE_Yes_We_Cannabis";
				m_MarketAdvance_Demo.GetComponent<Custom_UILocalize> ().key = ftmp_name_my;
				m_MarketAdvance_Demo.GetComponent<Custom_UILocalize> ().GetLocalizeString (ref ftmp_name_my);
				m_MarketAdvance_Demo.GetComponent<UILabel> ().text = ftmp_name_my;


				// Random.Range with int bounds excludes the upper bound, so this picks 0 or 1 and
				// one of the two applause effects always plays.
				int ran = UnityEngine.Random.Range (0, 2);

				switch (ran) {

				case 0:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Legalized_Large_Crowd_Applause1);
					break;

				case 1:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Legalized_Large_Crowd_Applause2);
					break;
				}


				// Refresh
				//
				this.GetComponent<Window_Local_Status>().SetRegion(iCrtFocusRegionId);

				this.GetComponent<Window_Local_Status_Product>().Check_Lock();

				m_OnOff_Handle.HelpTip_SetVisible_Force(eMyHelpTip.WL_Info_Entrance_Market, false);
				m_OnOff_Handle.HelpTip_Update(eMyHelpTip.WL_Tab_Tab_Product, false);

			}
			else
			{
				// Consume
				//
				m_OnOff_Handle.Apply_Value_HIGH(-lHIGH, eSpecialPayType.None);

				// Update
				//
				m_LoadSave_Handle.m_lstRegions [iCrtFocusRegionId].m_LocalStaff += lHIGH;

				m_OnOff_Handle.HelpTip_Update(eMyHelpTip.P_Go_Dispensary, false);

				// Update String
				//
				lCost = GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].GetLocalBuildUpgrade_Cost(0, (byte)m_LoadSave_Handle.m_S_Rank) - m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_LocalStaff;

				double dPercent = (double)m_LoadSave_Handle.m_lstRegions[iCrtFocusRegionId].m_LocalStaff / (double)GameConstData.dul.m_Const_lstRegions[iCrtFocusRegionId].GetLocalBuildUpgrade_Cost(0, (byte)m_LoadSave_Handle.m_S_Rank);

				fbuiderTmp.Length = 0;
				fbuiderTmp.Append(string.Format("{0:n0} HIGH", lCost));
				
				m_MarketAdvance_Label_Value.GetComponent<UILabel>().text = fbuiderTmp.ToString();

				m_MarketAdvance_PercentageBar.GetComponent<UIScrollBar>().value = (float)dPercent;

				m_MarketAdvance_Percentage_Label.GetComponent<UILabel>().text = string.Format("{0:F0}%", (float)dPercent * 100.0f);

				// Visual
				//
				m_MarketAdvance_PercentageBar.SetActive(true);

				m_MarketAdvance_Demo.SetActive(true);

				m_MarketAdvance_Demo.GetComponent<TweenAlpha>().ResetToBeginning();
				m_MarketAdvance_Demo.GetComponent<TweenAlpha>().enabled = true;

				// Picks one of eight voice lines; the chosen key is also localized and shown on
				// the animated label.
				int ran = UnityEngine.Random.Range (0, 8);

				switch (ran) {

				case 0:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Cannabis_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis);
					ftmp_name_my = "VOICE_Cannabis_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis";
					break;
				case 1:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Free_Free_Freedom_Weed);
					ftmp_name_my = "VOICE_Free_Free_Freedom_Weed";
					break;
				case 2:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Freedom_Weed);
					ftmp_name_my = "VOICE_Freedom_Weed";
					break;
				case 3:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Freedom_Weed_Free_Free);
					ftmp_name_my = "VOICE_Freedom_Weed_Free_Free";
					break;
				case 4:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis);
					ftmp_name_my = "VOICE_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis";
					break;
				case 5:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis_2);
					ftmp_name_my = "VOICE_Legalize_Cannabis_I_Say_Legalize_Yes_Say_Cannabis_2";
					break;
				case 6:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Legalize_It);
					ftmp_name_my = "VOICE_Legalize_It";
					break;
				case 7:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Cheer);
					ftmp_name_my = "VOICE_Cheer";
					break;
				default:
					m_OnOff_Handle.Spawn_SoundEffect (eGameSoundEffectType.Voice_Legalize_It);
					ftmp_name_my = "VOICE_Legalize_It";
					break;
				}

				m_MarketAdvance_Demo.GetComponent<Custom_UILocalize> ().key = ftmp_name_my;
				m_MarketAdvance_Demo.GetComponent<Custom_UILocalize> ().GetLocalizeString (ref ftmp_name_my);
				m_MarketAdvance_Demo.GetComponent<UILabel> ().text = ftmp_name_my;
			}

			// Saves after either outcome so the payment or the opened market is stored.
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
		}

		public void OnSummary_Flag_All (GameObject go)
		{
			// Each flag handler passes its own button and a fixed index: -1 for All and 0 to 7 for
			// buttons 1 to 8, matching the switch in the summary refresh.
			OnSelectSummaryFlag(go, ref m_RegionFlag_All_Btn, -1);
		}

		public void OnSummary_Flag_1 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_1_Btn, 0);
		}

		public void OnSummary_Flag_2 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_2_Btn, 1);
		}

		public void OnSummary_Flag_3 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_3_Btn, 2);
		}

		public void OnSummary_Flag_4 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_4_Btn, 3);
		}

		public void OnSummary_Flag_5 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_5_Btn, 4);
		}

		public void OnSummary_Flag_6 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_6_Btn, 5);
		}

		public void OnSummary_Flag_7 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_7_Btn, 6);
		}

		public void OnSummary_Flag_8 (GameObject go)
		{
			OnSelectSummaryFlag(go, ref m_RegionFlag_8_Btn, 7);
		}


		/// <summary>
		/// Returns all nine flag buttons to the normal tint; the callers tint the selected one
		/// afterward.
		/// </summary>
		private void Clear_FlagBtn()
		{
			m_RegionFlag_All_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_1_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_2_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;
			
			m_RegionFlag_3_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_4_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_5_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_6_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_7_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;

			m_RegionFlag_8_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_NormalColor;
		}

		/// <summary>
		/// Refreshes the panel first, since that refresh recolors the flags, then clears the tints
		/// and marks only the chosen button. A specific sub-region uses the winner color and "All"
		/// uses the selected color. SelectedFlag is only read, never reassigned.
		/// </summary>
		private void OnSelectSummaryFlag(GameObject go, ref GameObject SelectedFlag, int iRegion)
		{
			this.GetComponent<Window_Local_Status>().OnClick_UIArea();

			Refresh_Summary_Contents(iRegion);


			// Set Color
			//
			Clear_FlagBtn();

			if (0 <= iRegion)
			{
				SelectedFlag.GetComponent<UISprite>().color = GameCommonStruct.m_WinnerColor;
			}
			else
			{
				SelectedFlag.GetComponent<UISprite>().color = GameCommonStruct.m_SeletedColor;
			}
		}

		public void OnClick_Need_Your_Voice (GameObject go)
		{
			// Opens the request box only when no message box is already visible.
			if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
			{
				m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.Need_Your_Voice, eUIMessageBox_Y_TypeValue.None, true);
				
			}
		}

		private void Container_Reposition()
		{
			// Resets the item table layout, then moves the item camera to the ON position;
			// afterward m_ItemCameraPos_OFF holds that same position.
			m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

			m_ItemCameraPos_OFF = m_ItemCameraPos_ON;

			m_Item_Camera.transform.localPosition = m_ItemCameraPos_OFF;

		}

		/// <summary>
		/// Full refresh: summary for the whole region ("All" view), then item container and camera
		/// placement.
		/// </summary>
		public void Refresh_UI()
		{
			RefreshUI_Summary();

			Container_Reposition();
		}

		public void RefreshUI_Summary()
		{
			Refresh_Summary_Contents (-1);
		}

		/// <summary>
		/// Caches only the load/save and on/off handles; the localizer needed by the summary is
		/// fetched in Test_Enable.
		/// </summary>
		public void OnGameInit()
		{
			if (null == m_LoadSave_Handle)
			{
				m_LoadSave_Handle = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			if (null == m_OnOff_Handle)
			{
				m_OnOff_Handle = m_GAMELOGIC.GetComponent<GameOnOffManager>();
			}
		}

		
		/// <summary>
		/// After a load, the legalized badge and all advance widgets are hidden until the next
		/// summary refresh shows the right state.
		/// </summary>
		public void OnGameLoaded()
		{
			m_Legalized_Sprite.SetActive(false);

			m_MarketAdvance_Demo.SetActive (false);

			m_MarketAdvance.SetActive(false);

			m_MarketAdvance_Need_Flag_Seed.SetActive(false);
			m_MarketAdvance_Need_Rank.SetActive(false);
		}


		public void Check_Lock()
		{
		}

		/// <summary>
		/// Returns true and shows the tab badge while the focused region's info has not been
		/// confirmed. If game data is not ready or no region is focused, it returns false without
		/// touching the badge.
		/// </summary>
		public bool Check_New()
		{
			bool bIsNew = false;

			if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
				return bIsNew;

			int iCrtFocusRegionId = m_LoadSave_Handle.m_S_CurrentFocus_Region;

			if (0 >= iCrtFocusRegionId)
				return bIsNew;

			// 지역정보
			//
			if (m_LoadSave_Handle.m_lstRegions [iCrtFocusRegionId].IsNewConfirm == eNewNotify.Not_Confirm) {
				bIsNew = true;
			}

			SetTab_New(bIsNew);

			return bIsNew;
		}


		private void Awake()
		{
		}

		// Use this for initialization
		private void Start()
		{

		}
		
		// Update is called once per frame
		private void Update()
		{
		}
	}
}
