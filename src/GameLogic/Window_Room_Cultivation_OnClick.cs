/*
 * Handles every click in the cultivation room: the lobby exits, the safe panel, the five plant
 * slots and their control panels, and the ventilator. Handlers mostly record a selected slot and
 * an operation type in the shared GameLogicData_LoadSave state and then open the Room_Inventory
 * window. Slot clicks go through Do_Cultivation, which trashes a plant with no life energy left,
 * harvests a finished one through Do_Cultivation_Cut, or waters it through Do_Cultivation_Water.
 * Watering an unplanted slot calls Start_Plant, which sums the installed items' table values into
 * the slot's timers and buffs. Start must run first, because every handler uses the references it
 * fills.
 */
using System.Text;
using UnityEngine;

namespace GameLogic
{
	public class Window_Room_Cultivation_OnClick : MonoBehaviour
	{
		/// <summary>
		/// Object carrying the shared game components; Start reads GameLogicData_LoadSave and
		/// GameOnOffManager from it, so it must be assigned before Start runs.
		/// </summary>
		public GameObject m_GAMELOGIC;

		private string m_logText;

		/// <summary>
		/// Shared per-slot cultivation state (seed, pot, light and buff arrays indexed by slot
		/// 0–4), the selected slot and the current room operation type.
		/// </summary>
		private GameLogicData_LoadSave m_Local_Cal;

		private GameOnOffManager m_GameOnOffManager;

		private Window_Room m_WindowRoom;

		private Window_Room_Cultivation m_Cultivation;

		private Window_Room_Lobby m_WindowRoom_Lobby;

		private Window_Room_Lobby_OnClick m_WindowRoom_Lobby_OnClick;

		private StringBuilder m_Disp_NPC_Name_String_Builder = new StringBuilder();

		private void OnDisable()
		{
		}

		private void OnEnable()
		{
		}

		/// <summary>
		/// Saves the game, passing false, before switching to the lobby room.
		/// </summary>
		public void OnClick_Cultivation_Go_Lobby(GameObject Temp)
		{
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
			m_WindowRoom.Set_Room_Lobby();
		}

		public void OnClick_Entrance_Lobby(GameObject Temp)
		{
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
			m_WindowRoom.Set_Room_Lobby();
		}

		/// <summary>
		/// Switches to the lobby without saving, then forwards to the lobby's door handler with a
		/// null sender, so that handler must not depend on its argument.
		/// </summary>
		public void OnClick_Cultivation_Go_Lobby_Door(GameObject a_Sender)
		{
			m_WindowRoom.Set_Room_Lobby();
			m_WindowRoom_Lobby_OnClick.OnClick_Lobby_Go_Lobby_Door(null);
		}

		/// <summary>
		/// Toggles the safe control panel and always hides the safe help sprite first. Opening the
		/// panel sets the selected slot to -1, the same value Close_Slot_Control uses for no
		/// selection.
		/// </summary>
		public void OnClick_Safe(GameObject Temp)
		{
			m_Cultivation.m_Safe_Help_Sprite.SetActive(false);
			if (!m_Cultivation.m_Safe_Control_Panel.activeSelf)
			{
				m_Local_Cal.m_Current_Selected_Cultivation_SlotID = -1;
				m_Cultivation.Open_Safe_Control_Panel();
			}
			else
			{
				m_Cultivation.Close_Safe_Control_Panel();
			}
		}

		public void OnClick_Safe_Exit(GameObject Temp)
		{
			m_Cultivation.Close_Safe_Control_Panel();
		}

		/// <summary>
		/// The safe buttons below share one pattern: each records which operation the shared
		/// Room_Inventory window is being opened for, then opens that window with 0.
		/// </summary>
		public void OnClick_Safe_Seed(GameObject a_Sender)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Seed_Info;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Safe_Pot(GameObject Temp)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Pot_Info;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Safe_Soil(GameObject a_Sender)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Soil_Info;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Safe_Light(GameObject Temp)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Light_Info;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Safe_Nutrition(GameObject Temp)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Nutrition_Info;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Safe_Gem(GameObject a_Sender)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Gem_Info;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Safe_Safe(GameObject a_Sender)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Safe_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		/// <summary>
		/// Reports whether the slot's control panel GameObject is active; the slot index must be in
		/// 0–4 or the array access throws.
		/// </summary>
		private bool IsOpen_Slot_Control(int Slot)
		{
			if (!m_Cultivation.m_vSlot_Control_Panel[Slot].active)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Makes the given slot the only one with an open control panel: the safe panel is hidden,
		/// the slot becomes the selected slot, and the other four panels are closed before this one
		/// opens.
		/// </summary>
		private void Open_Slot_Control(int Slot)
		{
			m_Cultivation.m_Safe_Control_Panel.SetActive(false);
			m_Local_Cal.m_Current_Selected_Cultivation_SlotID = Slot;
			// The bound of 5 is the slot count used throughout this class, matching the per-slot
			// handlers for slots 0 to 4.
			for (int iLoopSlot = 0; iLoopSlot < 5; iLoopSlot++)
			{
				if (iLoopSlot != Slot)
				{
					m_Cultivation.Close_Slot_Control_Panel(iLoopSlot);
				}
			}
			m_Cultivation.Open_Slot_Control_Panel(Slot);
		}

		/// <summary>
		/// Sets the selection to -1 and closes all five control panels; the exit button, plant
		/// removal and harvest all end here.
		/// </summary>
		private void Close_Slot_Control()
		{
			m_Local_Cal.m_Current_Selected_Cultivation_SlotID = -1;
			for (int iLoopSlot = 0; iLoopSlot < 5; iLoopSlot++)
			{
				m_Cultivation.Close_Slot_Control_Panel(iLoopSlot);
			}
		}

		public void OnClick_Slot_Control_Exit(int a_Slot_ID)
		{
			Close_Slot_Control();
		}

		/// <summary>
		/// These control-panel handlers ignore a_Slot_ID; the target slot is the one
		/// Open_Slot_Control stored as the selected slot.
		/// </summary>
		public void OnClick_Slot_Control_Seed(int a_Slot_ID)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Seed_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Slot_Control_Pot(int a_Slot_ID)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Pot_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Slot_Control_Soil(int a_Slot_ID)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Soil_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		/// <summary>
		/// A slot that is growing and already has a light (ID zero or above) opens the light info
		/// view; otherwise it opens light selection.
		/// </summary>
		public void OnClick_Slot_Control_Light(int a_Slot_ID)
		{
			bool bIsCultivation = m_Local_Cal.IsCultivation_Slot(a_Slot_ID);
			int iLightID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LightID[a_Slot_ID];
			if (bIsCultivation && 0 <= iLightID)
			{
				m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Light_Info;
				m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
			}
			else
			{
				m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Light_Select;
				m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
			}
		}

		/// <summary>
		/// Nutrition cannot be chosen for a plant whose life energy is zero or below; that click
		/// only plays the fail sound.
		/// </summary>
		public void OnClick_Slot_Control_Nutrition(int a_Slot_ID)
		{
			if (0 >= m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[a_Slot_ID])
			{
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
				return;
			}
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Nutrition_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Slot_Control_Gem(int a_Slot_ID)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Gem_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		/// <summary>
		/// Only raises the Yes/No removal message box, and only if no message box is already
		/// showing; it does not remove the plant itself.
		/// </summary>
		public void OnClick_Slot_Control_Delete(int a_Slot_ID)
		{
			if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
			{
				m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.Yes_Or_No, eUIMessageBox_Y_TypeValue.YES_OR_NO_Remove_Plant, true);
			}
		}

		/// <summary>
		/// Negative slot IDs, such as the -1 "no selection" value, are ignored. Otherwise the plant
		/// is removed from state, the slot UI is redrawn, and every control panel is closed, which
		/// also resets the selection to -1.
		/// </summary>
		public void Remove_Selected_Plant(int a_Slot_ID)
		{
			if (0 > a_Slot_ID)
			{
				return;
			}
			m_Local_Cal.Cultivation___Remove_Plant(a_Slot_ID);
			m_Cultivation.RefreshUI_Slot(a_Slot_ID);
			Close_Slot_Control();
		}

		/// <summary>
		/// Returns true only when the click was used up by trashing or harvesting, so OnClick_Slot
		/// can skip opening the control panel. Slots that are neither growing nor completed return
		/// false at once.
		/// </summary>
		public bool Do_Cultivation(int a_Slot_ID, bool isAuto = false)
		{
			if (!m_Local_Cal.IsCultivation_Slot(a_Slot_ID) && !m_Local_Cal.IsCompletion_Cultivation(a_Slot_ID))
			{
				return false;
			}
			// The life-energy check runs before the harvest check, so a plant at zero life energy
			// is trashed even if its remaining time has also reached zero.
			if (0 >= m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[a_Slot_ID])
			{
				m_Local_Cal.m_Current_Selected_Cultivation_SlotID = a_Slot_ID;
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Trash);
				Remove_Selected_Plant(a_Slot_ID);
				m_Cultivation.m_vSlot_Operation_Trash[a_Slot_ID].SetActive(false);
				return true;
			}
			if (0 >= m_Local_Cal.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[a_Slot_ID])
			{
				Do_Cultivation_Cut(a_Slot_ID);
				return true;
			}
			// When the pot is below its water maximum, a direct weed click (isAuto false) waters
			// it, but the method still returns false. OnClick_Slot passes true and never waters
			// here.
			if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_Slot_ID] < m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_Slot_ID])
			{
				if (!isAuto)
				{
					Do_Cultivation_Water(a_Slot_ID);
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Harvests a finished plant into the showcase. It charges hearts by seed category, derives
		/// THC, CBD and price from the seed table and the slot's stored buffs, adds the product,
		/// clears the slot, and then shows broken pot and light sprites for worn-out items.
		/// </summary>
		private void Do_Cultivation_Cut(int a_SlotID)
		{
			// The control panels are closed before any check, so they stay closed even when the
			// harvest is refused below.
			Close_Slot_Control();
			// A full showcase blocks the harvest. The flag set here is left in the shared state,
			// the Showcase_Is_Full box is shown if no box is visible, and the fail sound plays.
			if (!m_Local_Cal.IsExistSpace_WD_Showcase())
			{
				m_Local_Cal.m_bCanNotCut_BecauseShowcaseIsFull = true;
				if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
				{
					m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.Showcase_Is_Full);
				}
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
				return;
			}
			int iSeedID_About_Slot = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_SeedID[a_SlotID];
			byte btSeedGrade_About_Slot = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_SeedGrade[a_SlotID];
			if (0 > iSeedID_About_Slot)
			{
				return;
			}
			GameConstData_Seed Const_Struct_Seed_Table = GameConstData.dul.m_Const_lstSeeds[iSeedID_About_Slot];
			long IncreaseHeart = 0;
			// Heart cost per seed category; categories not listed fall to the default of 50. For
			// example, an Ultra seed costs 100.
			switch (Const_Struct_Seed_Table.Category)
			{
			case eGameClientWeedCategory.Normal:
				IncreaseHeart = 50;
				break;
			case eGameClientWeedCategory.Super:
				IncreaseHeart = 75;
				break;
			case eGameClientWeedCategory.Mega:
				IncreaseHeart = 75;
				break;
			case eGameClientWeedCategory.Ultra:
				IncreaseHeart = 100;
				break;
			case eGameClientWeedCategory.Holy:
				IncreaseHeart = 125;
				break;
			case eGameClientWeedCategory.God:
				IncreaseHeart = 150;
				break;
			case eGameClientWeedCategory.Alien:
				IncreaseHeart = 200;
				break;
			case eGameClientWeedCategory.VIP:
				IncreaseHeart = 100;
				break;
			case eGameClientWeedCategory.Flag:
				IncreaseHeart = 50;
				break;
			default:
				IncreaseHeart = 50;
				break;
			}
			long CurrentValue_Heart = m_Local_Cal.Get_Heart_UIValue();
			// Refuses when hearts are fewer than the cost, unless hearts are unlimited, in which
			// case the cost is still applied below through Apply_Value_Heart.
			if (IncreaseHeart > CurrentValue_Heart && !m_Local_Cal.IsHeart_UNLIMITED())
			{
				if (!m_GameOnOffManager.IsVisible_Y_MessageBox())
				{
					m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
				}
				return;
			}
			// The harvest counter is raised before the heart deduction. Start_Plant reads this
			// counter to decide the first-plant shortcut for slot 0.
			m_Local_Cal.m_S_WD_WEED_Harvest_Cnt_Acc++;
			m_GameOnOffManager.Apply_Value_Heart(-IncreaseHeart);
			m_Cultivation.m_vSlot_Operation_Cut[a_SlotID].SetActive(false);
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].SetActive(true);
			// The floating label shows the cost as a negative number, for example "-75" for a
			// Super or Mega seed, and restarts its alpha and scale tweens from the beginning.
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<UILabel>().text = string.Format("-{0}", IncreaseHeart);
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenScale>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenScale>().enabled = true;
			m_Cultivation.m_vSlot_Operation_Cut_Weed[a_SlotID].SetActive(true);
			m_Cultivation.m_vSlot_Operation_Cut_Weed[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut_Weed[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
			ushort usWeight = Const_Struct_Seed_Table.Get_Weight_With_Grade(btSeedGrade_About_Slot, Const_Struct_Seed_Table.harvestNum);
			ushort usWeight_Showcase = usWeight;
			// The buff values were written to these arrays by Start_Plant when the grow began, and
			// now travel with the product into the showcase.
			float fQualityUpRate = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[a_SlotID];
			int iShelfLife = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time[a_SlotID];
			byte nEffect_Happy = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy[a_SlotID];
			byte nEffect_Cheerful = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful[a_SlotID];
			byte nEffect_Euphoric = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric[a_SlotID];
			byte nEffect_Alert = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert[a_SlotID];
			byte nEffect_Creative = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative[a_SlotID];
			byte nEffect_Relaxed = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed[a_SlotID];
			byte nEffect_Focused = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused[a_SlotID];
			byte nEffect_Energetic = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic[a_SlotID];
			byte nEffect_Uplifted = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted[a_SlotID];
			byte nEffect_Sociable = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable[a_SlotID];
			byte nEffect_Hungry = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry[a_SlotID];
			byte nEffect_Sleepy = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy[a_SlotID];
			float fTHC = 0f;
			float fCBD = 0f;
			// Grades 0 to 4 pick the matching THC_n/CBD_n pair and grade 5 picks the max values;
			// any other grade leaves both at 0.
			switch (btSeedGrade_About_Slot)
			{
			case 0:
				fTHC = Const_Struct_Seed_Table.THC_1;
				fCBD = Const_Struct_Seed_Table.CBD_1;
				break;
			case 1:
				fTHC = Const_Struct_Seed_Table.THC_2;
				fCBD = Const_Struct_Seed_Table.CBD_2;
				break;
			case 2:
				fTHC = Const_Struct_Seed_Table.THC_3;
				fCBD = Const_Struct_Seed_Table.CBD_3;
				break;
			case 3:
				fTHC = Const_Struct_Seed_Table.THC_4;
				fCBD = Const_Struct_Seed_Table.CBD_4;
				break;
			case 4:
				fTHC = Const_Struct_Seed_Table.THC_5;
				fCBD = Const_Struct_Seed_Table.CBD_5;
				break;
			case 5:
				fTHC = Const_Struct_Seed_Table.tHCMaxValue;
				fCBD = Const_Struct_Seed_Table.cBDMaxValue;
				break;
			}
			float fMaxQualityUpRate = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[a_SlotID];
			// Half the quality-up rate, as a fraction, raises the potency. For example, a rate of
			// 20 gives 20 / 100 / 2 = 0.1, a 10% increase. A rate of zero or below skips the
			// block, leaving the table values unchanged.
			float fQUR_Rate_To_THC_CBD = fMaxQualityUpRate / 100f / 2f;
			if (0f < fQUR_Rate_To_THC_CBD)
			{
				float fIncreaseTHC = 0f;
				float fIncreaseCBD = 0f;
				switch (Const_Struct_Seed_Table.WeedType)
				{
				// Sativa raises THC only. If THC plus the increase plus CBD would pass 99.9, CBD
				// is cut first, then THC. Example: THC 90, CBD 9, rate 0.1 gives an increase of 9
				// and a sum of 108; CBD drops by 8.1 to 0.9, the sum is then 99.9, and the final
				// THC is 99.
				case eGameClientWeedType.Sativa:
					fIncreaseTHC = fTHC * fQUR_Rate_To_THC_CBD;
					if (fTHC + fIncreaseTHC + fCBD > 99.9f)
					{
						fCBD -= fTHC + fIncreaseTHC + fCBD - 99.9f;
						if (0f > fCBD)
						{
							fCBD = 0f;
						}
					}
					if (fTHC + fIncreaseTHC + fCBD > 99.9f)
					{
						fTHC -= fTHC + fIncreaseTHC + fCBD - 99.9f;
						if (0f > fTHC)
						{
							fTHC = 0f;
						}
					}
					break;
				// Indica mirrors Sativa with CBD raised and THC cut first. For example, THC 95,
				// CBD 2, rate 0.1 gives an increase of 0.2 and a sum of 97.2, which is under 99.9,
				// so nothing is cut and the final CBD is 2.2.
				case eGameClientWeedType.Indica:
					fIncreaseCBD = fCBD * fQUR_Rate_To_THC_CBD;
					if (fTHC + fIncreaseCBD + fCBD > 99.9f)
					{
						fTHC -= fTHC + fIncreaseCBD + fCBD - 99.9f;
						if (0f > fTHC)
						{
							fTHC = 0f;
						}
					}
					if (fTHC + fIncreaseCBD + fCBD > 99.9f)
					{
						fCBD -= fTHC + fIncreaseCBD + fCBD - 99.9f;
						if (0f > fCBD)
						{
							fCBD = 0f;
						}
					}
					break;
				default:
				{
					// Other weed types raise both values by half the rate. If the total passes 99,
					// all four parts shrink by the excess read as a percent. Example: THC 60, CBD
					// 40, rate 0.2 gives increases of 6 and 4 and a total of 110; the excess of 11
					// shrinks each part by 11%, for final values of 58.74 THC and 39.16 CBD.
					fIncreaseTHC = fTHC * fQUR_Rate_To_THC_CBD / 2f;
					fIncreaseCBD = fCBD * fQUR_Rate_To_THC_CBD / 2f;
					if (fTHC + fCBD + fIncreaseTHC + fIncreaseCBD > 99f)
					{
						float _Exceed = fTHC + fCBD + fIncreaseTHC + fIncreaseCBD - 99f;
						float _Exceed_Percent = _Exceed / 100f;
						fTHC -= fTHC * _Exceed_Percent;
						fIncreaseTHC -= fIncreaseTHC * _Exceed_Percent;
						fCBD -= fCBD * _Exceed_Percent;
						fIncreaseCBD -= fIncreaseCBD * _Exceed_Percent;
					}
					break;
				}
				}
				fTHC += fIncreaseTHC;
				fCBD += fIncreaseCBD;
			}
			int iValue = 0;
			// The base price per gram comes from the seed grade; a result of zero or less is
			// raised to 1, so the percentage increases below always have a positive base.
			int DefaultPrice = (int)Const_Struct_Seed_Table.Get_Price_Per_Gram_With_Grade(btSeedGrade_About_Slot, Const_Struct_Seed_Table.Price);
			if (0 >= DefaultPrice)
			{
				DefaultPrice = 1;
			}
			// Price grows first by the quality-up rate and then by the sum of the twelve effect
			// bytes, each read as a percent and truncated to int. Example: base 100, rate 20 gives
			// 120; effects summing to 30 add 36, for a final price of 156.
			DefaultPrice += (int)((float)DefaultPrice * (fMaxQualityUpRate / 100f));
			int iPrice = 0;
			iPrice += nEffect_Happy;
			iPrice += nEffect_Cheerful;
			iPrice += nEffect_Euphoric;
			iPrice += nEffect_Alert;
			iPrice += nEffect_Creative;
			iPrice += nEffect_Relaxed;
			iPrice += nEffect_Focused;
			iPrice += nEffect_Energetic;
			iPrice += nEffect_Uplifted;
			iPrice += nEffect_Sociable;
			iPrice += nEffect_Hungry;
			iPrice += nEffect_Sleepy;
			float fEffectPark = (float)iPrice / 100f;
			DefaultPrice += (int)((float)DefaultPrice * fEffectPark);
			iValue = DefaultPrice;
			// The product enters the showcase with sale type None. The pre-adjustment rate
			// fQualityUpRate and the adjusted THC and CBD values are passed along.
			m_Local_Cal.Add_WD_Showcase_Product((short)iSeedID_About_Slot, btSeedGrade_About_Slot, fQualityUpRate, 0, iShelfLife, fTHC, fCBD, Const_Struct_Seed_Table.tasteType, usWeight_Showcase, iValue, eGameWeed_SaleType.None, nEffect_Happy, nEffect_Cheerful, nEffect_Euphoric, nEffect_Alert, nEffect_Creative, nEffect_Relaxed, nEffect_Focused, nEffect_Energetic, nEffect_Uplifted, nEffect_Sociable, nEffect_Hungry, nEffect_Sleepy);
			m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Cutting_Scissors);
			// Removing the plant redraws the slot, so the cut-effect tweens are restarted after it
			// and the weed sprite is set to this seed's image.
			Remove_Selected_Plant(a_SlotID);
			m_Cultivation.m_vSlot_Operation_Cut[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
			m_Cultivation.m_vSlot_Operation_Cut[a_SlotID].GetComponent<TweenScale>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut[a_SlotID].GetComponent<TweenScale>().enabled = true;
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenScale>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut_Heart_Consume_Label[a_SlotID].GetComponent<TweenScale>().enabled = true;
			GameCommonStruct.SetSprite_Plant_Weed_Com(Const_Struct_Seed_Table.ClassificationID, ref m_Cultivation.m_vSlot_Operation_Cut_Weed[a_SlotID], ref Const_Struct_Seed_Table.TextTemperatureColor_3);
			m_Cultivation.m_vSlot_Operation_Cut_Weed[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
			m_Cultivation.m_vSlot_Operation_Cut_Weed[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
			// With no pot (negative ID) the method stops here, so the light wear check below is
			// skipped as well.
			int PotID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_PotID[a_SlotID];
			if (0 > PotID)
			{
				return;
			}
			// An item counts as worn out when its use time has reached its NP_Speed table value;
			// it then shows its broken sprite and plays a crack sound, and otherwise its broken
			// sprite is hidden.
			if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_UseTimeSec[a_SlotID] >= GameConstData.dul.m_Const_lstProps_Pot[PotID].NP_Speed)
			{
				m_Cultivation.m_vSlot_Pot_Broken_Sprite[a_SlotID].SetActive(true);
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Crack_Pot);
			}
			else
			{
				m_Cultivation.m_vSlot_Pot_Broken_Sprite[a_SlotID].SetActive(false);
			}
			int LightID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LightID[a_SlotID];
			if (0 > LightID)
			{
				return;
			}
			if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Light_UseTimeSec[a_SlotID] >= GameConstData.dul.m_Const_lstProps_Light[LightID].NP_Speed)
			{
				m_Cultivation.m_vSlot_Light_Broken_Sprite[a_SlotID].SetActive(true);
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Crack);
			}
			else
			{
				m_Cultivation.m_vSlot_Light_Broken_Sprite[a_SlotID].SetActive(false);
			}
		}

		/// <summary>
		/// Charges 5 hearts and adds water, or starts the grow on a slot that is not yet growing. A
		/// broken fan refuses every watering with only the fail sound, before any other check.
		/// </summary>
		private void Do_Cultivation_Water(int a_SlotID)
		{
			if (m_Cultivation.IsBroken_Fan())
			{
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
				return;
			}
			bool bWatering_OK = true;
			// Watering is refused when a started grow (non-zero current time) has no time left,
			// when the pot is already full, or when a started plant has no life energy left.
			if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[a_SlotID] != 0 && 0 >= m_Local_Cal.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[a_SlotID])
			{
				bWatering_OK = false;
			}
			if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] >= m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID])
			{
				bWatering_OK = false;
			}
			if (0 < m_Local_Cal.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[a_SlotID] && 0 >= m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[a_SlotID])
			{
				bWatering_OK = false;
			}
			if (bWatering_OK)
			{
				// The cost of 5 hearts matches the "-5" label text that Start writes; if hearts
				// are short and not unlimited, the method returns before any effect or state
				// change.
				if (5L > m_Local_Cal.Get_Heart_UIValue() && !m_Local_Cal.IsHeart_UNLIMITED())
				{
					if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
					{
						m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart);
					}
					return;
				}
				m_GameOnOffManager.Apply_Value_Heart(-5L);
			}
			if (bWatering_OK)
			{
				m_Cultivation.m_vSlot_Watering_Help1[a_SlotID].SetActive(false);
				m_Cultivation.m_vSlot_Watering_Help2[a_SlotID].SetActive(false);
				m_Cultivation.m_vSlot_WaterCup_Sprite[a_SlotID].SetActive(true);
				m_Cultivation.m_vSlot_WaterCup_Sprite[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
				m_Cultivation.m_vSlot_WaterCup_Sprite[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[a_SlotID].SetActive(true);
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[a_SlotID].GetComponent<TweenAlpha>().ResetToBeginning();
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[a_SlotID].GetComponent<TweenAlpha>().enabled = true;
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[a_SlotID].GetComponent<TweenScale>().ResetToBeginning();
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[a_SlotID].GetComponent<TweenScale>().enabled = true;
				// Random.Range with int arguments excludes the upper bound, so this picks 0 or 1
				// and plays the small or big water sound at even odds.
				int iRandom = Random.Range(0, 2);
				switch (iRandom)
				{
				case 0:
					m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Water_Small);
					break;
				case 1:
					m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Water_Big);
					break;
				default:
					m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Water_Small);
					break;
				}
			}
			else
			{
				// On a refused watering, the slot's watering button is hidden and the fail sound
				// plays.
				m_Cultivation.m_vSlot_Watering_Btn[a_SlotID].SetActive(false);
				m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
			}
			if (!bWatering_OK)
			{
				return;
			}
			// On a slot that is not growing, the first successful watering starts the plant, and
			// Start_Plant sets the starting water level itself.
			bool bIsCultivationSlot = m_Local_Cal.IsCultivation_Slot(a_SlotID);
			if (!bIsCultivationSlot)
			{
				Start_Plant(a_SlotID);
				m_Cultivation.RefreshUI_Slot_Control_Panel(a_SlotID);
				m_Cultivation.m_vSlot_Light_LightBrush_Sprite[a_SlotID].SetActive(true);
			}
			else
			{
				// A growing plant gains a quarter of the pot maximum, capped at the maximum. For
				// example, max 100 and water 90 gives 115, which is clamped to 100.
				m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] += m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID] / 4;
				if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] > m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID])
				{
					m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID];
				}
			}
			m_Cultivation.RefreshUI_Slot_StatusRecord(a_SlotID);
		}

		/// <summary>
		/// Starts a grow by summing the table values of the seed, pot, fertilizer, light, jewel,
		/// nutrition item and air circulator into the slot's timers, life energy, water capacity,
		/// quality rate and twelve effect bytes. Items whose ID is negative are skipped.
		/// </summary>
		public void Start_Plant(int a_SlotID)
		{
			int iSeedID_About_Slot = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_SeedID[a_SlotID];
			int iSeedGrade_About_Slot = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_SeedGrade[a_SlotID];
			int PotID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_PotID[a_SlotID];
			int FertilizerID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_FertilizerID[a_SlotID];
			int LightID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LightID[a_SlotID];
			int JewelID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_JewelID[a_SlotID];
			int NutritionalID = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_NUTRITIONAL_SUPPLEMENT_ID[a_SlotID];
			int AirCirculatorID = m_Local_Cal.m_S_WD_ALLOC___Air_Circulator_ID;
			// Returns early only when the seed, pot and fertilizer IDs are all negative; any one
			// of them being set lets the setup continue.
			if (0 > iSeedID_About_Slot && 0 > PotID && 0 > FertilizerID)
			{
				return;
			}
			float fQualityUpRate = 0f;
			int nShelfLife = 0;
			byte sbyEffect_Happy = 0;
			byte sbyEffect_Cheerful = 0;
			byte sbyEffect_Euphoric = 0;
			byte sbyEffect_Alert = 0;
			byte sbyEffect_Creative = 0;
			byte sbyEffect_Relaxed = 0;
			byte sbyEffect_Focused = 0;
			byte sbyEffect_Energetic = 0;
			byte sbyEffect_Uplifted = 0;
			byte sbyEffect_Sociable = 0;
			byte sbyEffect_Hungry = 0;
			byte sbyEffect_Sleepy = 0;
			int iCultivationLife_MAX = 0;
			float fGrowthDate_Reduce = 0f;
			int iTotalTime = 0;
			int iWaterLitre_MAX = 0;
			// The seed supplies the life energy maximum, the base grow time in seconds and the
			// shelf life, plus starting values for the twelve effects taken from its table fields
			// in the order shown.
			if (0 <= iSeedID_About_Slot)
			{
				GameConstData_Seed ConstData_IFF_Seed = GameConstData.dul.m_Const_lstSeeds[iSeedID_About_Slot];
				iCultivationLife_MAX += ConstData_IFF_Seed.perNeedSeed;
				iTotalTime += ConstData_IFF_Seed.needSeed;
				nShelfLife += ConstData_IFF_Seed.Weight_1;
				sbyEffect_Happy += ConstData_IFF_Seed.mixType;
				sbyEffect_Cheerful += ConstData_IFF_Seed.tasteDegree;
				sbyEffect_Euphoric += ConstData_IFF_Seed.lockStatus;
				sbyEffect_Alert += ConstData_IFF_Seed.seedLevel;
				sbyEffect_Creative += ConstData_IFF_Seed.isPhotosensitive;
				sbyEffect_Relaxed += ConstData_IFF_Seed.isB052;
				sbyEffect_Focused += ConstData_IFF_Seed.isB053;
				sbyEffect_Energetic += ConstData_IFF_Seed.isB054;
				sbyEffect_Uplifted += ConstData_IFF_Seed.isB055;
				sbyEffect_Sociable += ConstData_IFF_Seed.isB056;
				sbyEffect_Hungry += ConstData_IFF_Seed.isB057;
				sbyEffect_Sleepy += ConstData_IFF_Seed.GrowthStage;
			}
			if (0 <= PotID)
			{
				GameConstData_Props ConstData_IFF_Pot = GameConstData.dul.m_Const_lstProps_Pot[PotID];
				iWaterLitre_MAX += ConstData_IFF_Pot.Water_Volume;
				fQualityUpRate += ConstData_IFF_Pot.Condition;
			}
			if (0 <= FertilizerID)
			{
				GameConstData_Props ConstData_IFF_Fertilizer = GameConstData.dul.m_Const_lstProps_Fertilizer[FertilizerID];
				fQualityUpRate += ConstData_IFF_Fertilizer.Condition;
				sbyEffect_Happy += ConstData_IFF_Fertilizer.Master_Lv_0;
				sbyEffect_Cheerful += ConstData_IFF_Fertilizer.Master_Lv_1;
				sbyEffect_Euphoric += ConstData_IFF_Fertilizer.Master_Lv_2;
				sbyEffect_Alert += ConstData_IFF_Fertilizer.Master_Lv_3;
				sbyEffect_Creative += ConstData_IFF_Fertilizer.Master_Lv_4;
				sbyEffect_Relaxed += ConstData_IFF_Fertilizer.Master_Lv_5;
				sbyEffect_Focused += ConstData_IFF_Fertilizer.Master_Lv_6;
				sbyEffect_Energetic += ConstData_IFF_Fertilizer.Master_Lv_7;
				sbyEffect_Uplifted += ConstData_IFF_Fertilizer.Master_Lv_8;
				sbyEffect_Sociable += ConstData_IFF_Fertilizer.Master_Lv_9;
				sbyEffect_Hungry += ConstData_IFF_Fertilizer.Type;
				sbyEffect_Sleepy += ConstData_IFF_Fertilizer.Master_Lv_Choose;
			}
			if (0 <= LightID)
			{
				GameConstData_Props ConstData_IFF_Light = GameConstData.dul.m_Const_lstProps_Light[LightID];
				fQualityUpRate += ConstData_IFF_Light.Condition;
				fGrowthDate_Reduce += ConstData_IFF_Light.NP_CastTime;
				sbyEffect_Happy += ConstData_IFF_Light.Master_Lv_0;
				sbyEffect_Cheerful += ConstData_IFF_Light.Master_Lv_1;
				sbyEffect_Euphoric += ConstData_IFF_Light.Master_Lv_2;
				sbyEffect_Alert += ConstData_IFF_Light.Master_Lv_3;
				sbyEffect_Creative += ConstData_IFF_Light.Master_Lv_4;
				sbyEffect_Relaxed += ConstData_IFF_Light.Master_Lv_5;
				sbyEffect_Focused += ConstData_IFF_Light.Master_Lv_6;
				sbyEffect_Energetic += ConstData_IFF_Light.Master_Lv_7;
				sbyEffect_Uplifted += ConstData_IFF_Light.Master_Lv_8;
				sbyEffect_Sociable += ConstData_IFF_Light.Master_Lv_9;
				sbyEffect_Hungry += ConstData_IFF_Light.Type;
				sbyEffect_Sleepy += ConstData_IFF_Light.Master_Lv_Choose;
			}
			if (0 <= JewelID)
			{
				GameConstData_Props ConstData_IFF_Jewel = GameConstData.dul.m_Const_lstProps_Jewel[JewelID];
				fQualityUpRate += ConstData_IFF_Jewel.Condition;
				sbyEffect_Happy += ConstData_IFF_Jewel.Master_Lv_0;
				sbyEffect_Cheerful += ConstData_IFF_Jewel.Master_Lv_1;
				sbyEffect_Euphoric += ConstData_IFF_Jewel.Master_Lv_2;
				sbyEffect_Alert += ConstData_IFF_Jewel.Master_Lv_3;
				sbyEffect_Creative += ConstData_IFF_Jewel.Master_Lv_4;
				sbyEffect_Relaxed += ConstData_IFF_Jewel.Master_Lv_5;
				sbyEffect_Focused += ConstData_IFF_Jewel.Master_Lv_6;
				sbyEffect_Energetic += ConstData_IFF_Jewel.Master_Lv_7;
				sbyEffect_Uplifted += ConstData_IFF_Jewel.Master_Lv_8;
				sbyEffect_Sociable += ConstData_IFF_Jewel.Master_Lv_9;
				sbyEffect_Hungry += ConstData_IFF_Jewel.Type;
				sbyEffect_Sleepy += ConstData_IFF_Jewel.Master_Lv_Choose;
			}
			if (0 <= NutritionalID)
			{
				GameConstData_Props ConstData_IFF_Jewel2 = GameConstData.dul.m_Const_lstProps_Nutrition[NutritionalID];
				fQualityUpRate += ConstData_IFF_Jewel2.Condition;
				sbyEffect_Happy += ConstData_IFF_Jewel2.Master_Lv_0;
				sbyEffect_Cheerful += ConstData_IFF_Jewel2.Master_Lv_1;
				sbyEffect_Euphoric += ConstData_IFF_Jewel2.Master_Lv_2;
				sbyEffect_Alert += ConstData_IFF_Jewel2.Master_Lv_3;
				sbyEffect_Creative += ConstData_IFF_Jewel2.Master_Lv_4;
				sbyEffect_Relaxed += ConstData_IFF_Jewel2.Master_Lv_5;
				sbyEffect_Focused += ConstData_IFF_Jewel2.Master_Lv_6;
				sbyEffect_Energetic += ConstData_IFF_Jewel2.Master_Lv_7;
				sbyEffect_Uplifted += ConstData_IFF_Jewel2.Master_Lv_8;
				sbyEffect_Sociable += ConstData_IFF_Jewel2.Master_Lv_9;
				sbyEffect_Hungry += ConstData_IFF_Jewel2.Type;
				sbyEffect_Sleepy += ConstData_IFF_Jewel2.Master_Lv_Choose;
			}
			// The air circulator adds its quality and time reduction only while its operating time
			// is still below its NP_Speed value.
			if (0 <= AirCirculatorID)
			{
				GameConstData_Props ConstData_IFF_Jewel3 = GameConstData.dul.m_Const_lstProps_Ventilator[AirCirculatorID];
				if (m_Local_Cal.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec < ConstData_IFF_Jewel3.NP_Speed)
				{
					fQualityUpRate += ConstData_IFF_Jewel3.Condition;
					fGrowthDate_Reduce += ConstData_IFF_Jewel3.NP_CastTime;
				}
			}
			// Total grow-time reduction is capped at 80 percent; for example, 90 from the light
			// and circulator becomes 80.
			if (fGrowthDate_Reduce > 80f)
			{
				fGrowthDate_Reduce = 80f;
			}
			// The reduction is a percentage of the seed's total time. Example: 1000 seconds with a
			// 30% reduction gives 300 here and 700 remaining.
			int RealTotalTime = (int)((float)iTotalTime * (fGrowthDate_Reduce / 100f));
			// Before the first harvest, slot 0 ignores the reduction and takes total minus 3,
			// leaving exactly 3 seconds to grow.
			if (0 >= m_Local_Cal.m_S_WD_WEED_Harvest_Cnt_Acc && a_SlotID == 0)
			{
				RealTotalTime = iTotalTime - 3;
			}
			// A current time of 1 marks the grow as started; Do_Cultivation_Water reads a non-zero
			// value to tell a started grow apart.
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[a_SlotID] = 1;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_ReductionTimeSec[a_SlotID] = RealTotalTime;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_RemainTimeSec[a_SlotID] = iTotalTime - RealTotalTime;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_QualityUpRate[a_SlotID] = fQualityUpRate;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Shelf_Life_Time[a_SlotID] = nShelfLife;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_1_Happy[a_SlotID] = sbyEffect_Happy;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_2_Cheerful[a_SlotID] = sbyEffect_Cheerful;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_3_Euphoric[a_SlotID] = sbyEffect_Euphoric;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_4_Alert[a_SlotID] = sbyEffect_Alert;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_5_Creative[a_SlotID] = sbyEffect_Creative;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_6_Relaxed[a_SlotID] = sbyEffect_Relaxed;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_7_Focused[a_SlotID] = sbyEffect_Focused;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_8_Energetic[a_SlotID] = sbyEffect_Energetic;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_9_Uplifted[a_SlotID] = sbyEffect_Uplifted;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_10_Sociable[a_SlotID] = sbyEffect_Sociable;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_11_Hungry[a_SlotID] = sbyEffect_Hungry;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Buff_Effect_12_Sleepy[a_SlotID] = sbyEffect_Sleepy;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LifeEnergy_MAX[a_SlotID] = iCultivationLife_MAX;
			// Life energy starts full, at the maximum supplied by the seed.
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_LifeEnergy_Current[a_SlotID] = iCultivationLife_MAX;
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID] = iWaterLitre_MAX;
			// Water starts at a quarter of the pot's capacity, with integer division; for example,
			// a capacity of 10 gives 2.
			m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] = iWaterLitre_MAX / 4;
			if (m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] > m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID])
			{
				m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_Water[a_SlotID] = m_Local_Cal.m_vS_WD_ALLOC___Cultivation_Pot_WaterSize_MAX[a_SlotID];
			}
		}

		/// <summary>
		/// Main slot click. If Do_Cultivation trashed or harvested the plant, nothing else happens;
		/// otherwise the slot's control panel is toggled. Watering is never triggered from here.
		/// </summary>
		public void OnClick_Slot(int a_SlotID)
		{
			if (Do_Cultivation(a_SlotID, true))
			{
				return;
			}
			if (IsOpen_Slot_Control(a_SlotID))
			{
				Close_Slot_Control();
			}
			else
			{
				Open_Slot_Control(a_SlotID);
			}
		}

		/// <summary>
		/// Direct weed click; unlike OnClick_Slot, this can water the plant when the pot is not
		/// full.
		/// </summary>
		public void OnClick_Slot_Weed(int a_SlotID)
		{
			Do_Cultivation(a_SlotID);
		}

		/// <summary>
		/// Slot 0 is always usable. Slots 1 to 4 need player ranks of at least 2, 3, 5 and 7; slots
		/// above 4 are always refused, and negative IDs skip the check. An allowed slot is selected
		/// and pot selection opens.
		/// </summary>
		public void OnClick_Slot_Empty(int a_SlotID)
		{
			if (0 < a_SlotID)
			{
				bool IsCanOpen = false;
				switch (a_SlotID)
				{
				case 1:
					if (2u <= m_Local_Cal.m_S_Rank)
					{
						IsCanOpen = true;
					}
					break;
				case 2:
					if (3u <= m_Local_Cal.m_S_Rank)
					{
						IsCanOpen = true;
					}
					break;
				case 3:
					if (5u <= m_Local_Cal.m_S_Rank)
					{
						IsCanOpen = true;
					}
					break;
				case 4:
					if (7u <= m_Local_Cal.m_S_Rank)
					{
						IsCanOpen = true;
					}
					break;
				}
				if (!IsCanOpen)
				{
					m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
					return;
				}
			}
			m_Local_Cal.m_Current_Selected_Cultivation_SlotID = a_SlotID;
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Pot_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Slot_Light(int a_SlotID)
		{
			Open_Slot_Control(a_SlotID);
		}

		public void OnClick_Slot_Pot(int a_SlotID)
		{
			// The slot is selected even when it is growing, but pot selection opens only for a
			// slot that is not growing.
			bool bIsCultivation = m_Local_Cal.IsCultivation_Slot(a_SlotID);
			m_Local_Cal.m_Current_Selected_Cultivation_SlotID = a_SlotID;
			if (!bIsCultivation)
			{
				m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Pot_Select;
				m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
			}
		}

		/// <summary>
		/// A growing slot shows seed info; any other slot opens seed selection. Both record the
		/// slot first.
		/// </summary>
		public void OnClick_Slot_Seed_Info(int a_SlotID)
		{
			bool bIsCultivation = m_Local_Cal.IsCultivation_Slot(a_SlotID);
			m_Local_Cal.m_Current_Selected_Cultivation_SlotID = a_SlotID;
			if (bIsCultivation)
			{
				m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Seed_Info;
				m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
			}
			else
			{
				m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Seed_Select;
				m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
			}
		}

		public void OnClick_Slot_Watering(int a_SlotID)
		{
			Do_Cultivation_Water(a_SlotID);
		}

		/// <summary>
		/// The GameObject-argument handlers from here on let UI events reach the int-based
		/// handlers; each one ignores its argument and passes a fixed slot index, 0 for this group.
		/// </summary>
		public void OnClick_Slot0_Control_Exit(GameObject Temp)
		{
			OnClick_Slot_Control_Exit(0);
		}

		public void OnClick_Slot0_Control_Seed(GameObject Temp)
		{
			OnClick_Slot_Control_Seed(0);
		}

		public void OnClick_Slot0_Control_Pot(GameObject Temp)
		{
			OnClick_Slot_Control_Pot(0);
		}

		public void OnClick_Slot0_Control_Soil(GameObject Temp)
		{
			OnClick_Slot_Control_Soil(0);
		}

		public void OnClick_Slot0_Control_Light(GameObject Temp)
		{
			OnClick_Slot_Control_Light(0);
		}

		public void OnClick_Slot0_Control_Nutrition(GameObject Temp)
		{
			OnClick_Slot_Control_Nutrition(0);
		}

		public void OnClick_Slot0_Control_Gem(GameObject Temp)
		{
			OnClick_Slot_Control_Gem(0);
		}

		public void OnClick_Slot0_Control_Delete(GameObject Temp)
		{
			OnClick_Slot_Control_Delete(0);
		}

		public void OnClick_Slot_0(GameObject Temp)
		{
			OnClick_Slot(0);
		}

		public void OnClick_Slot_0_Weed(GameObject Temp)
		{
			OnClick_Slot_Weed(0);
		}

		public void OnClick_Slot_0_Empty(GameObject Temp)
		{
			OnClick_Slot_Empty(0);
		}

		public void OnClick_Slot_0_Light(GameObject Temp)
		{
			OnClick_Slot_Light(0);
		}

		public void OnClick_Slot_0_Pot(GameObject Temp)
		{
			OnClick_Slot_Pot(0);
		}

		public void OnClick_Slot_0_Seed_Info(GameObject Temp)
		{
			OnClick_Slot_Seed_Info(0);
		}

		public void OnClick_Slot_0_Watering(GameObject Temp)
		{
			OnClick_Slot_Watering(0);
		}

		/// <summary>
		/// The same wrapper set for slot 1.
		/// </summary>
		public void OnClick_Slot1_Control_Exit(GameObject Temp)
		{
			OnClick_Slot_Control_Exit(1);
		}

		public void OnClick_Slot1_Control_Seed(GameObject Temp)
		{
			OnClick_Slot_Control_Seed(1);
		}

		public void OnClick_Slot1_Control_Pot(GameObject Temp)
		{
			OnClick_Slot_Control_Pot(1);
		}

		public void OnClick_Slot1_Control_Soil(GameObject Temp)
		{
			OnClick_Slot_Control_Soil(1);
		}

		public void OnClick_Slot1_Control_Light(GameObject Temp)
		{
			OnClick_Slot_Control_Light(1);
		}

		public void OnClick_Slot1_Control_Nutrition(GameObject Temp)
		{
			OnClick_Slot_Control_Nutrition(1);
		}

		public void OnClick_Slot1_Control_Gem(GameObject Temp)
		{
			OnClick_Slot_Control_Gem(1);
		}

		public void OnClick_Slot1_Control_Delete(GameObject Temp)
		{
			OnClick_Slot_Control_Delete(1);
		}

		public void OnClick_Slot_1(GameObject Temp)
		{
			OnClick_Slot(1);
		}

		public void OnClick_Slot_1_Weed(GameObject Temp)
		{
			OnClick_Slot_Weed(1);
		}

		public void OnClick_Slot_1_Empty(GameObject Temp)
		{
			OnClick_Slot_Empty(1);
		}

		public void OnClick_Slot_1_Light(GameObject Temp)
		{
			OnClick_Slot_Light(1);
		}

		public void OnClick_Slot_1_Pot(GameObject Temp)
		{
			OnClick_Slot_Pot(1);
		}

		public void OnClick_Slot_1_Seed_Info(GameObject Temp)
		{
			OnClick_Slot_Seed_Info(1);
		}

		public void OnClick_Slot_1_Watering(GameObject Temp)
		{
			OnClick_Slot_Watering(1);
		}

		/// <summary>
		/// The same wrapper set for slot 2.
		/// </summary>
		public void OnClick_Slot2_Control_Exit(GameObject Temp)
		{
			OnClick_Slot_Control_Exit(2);
		}

		public void OnClick_Slot2_Control_Seed(GameObject Temp)
		{
			OnClick_Slot_Control_Seed(2);
		}

		public void OnClick_Slot2_Control_Pot(GameObject Temp)
		{
			OnClick_Slot_Control_Pot(2);
		}

		public void OnClick_Slot2_Control_Soil(GameObject Temp)
		{
			OnClick_Slot_Control_Soil(2);
		}

		public void OnClick_Slot2_Control_Light(GameObject Temp)
		{
			OnClick_Slot_Control_Light(2);
		}

		public void OnClick_Slot2_Control_Nutrition(GameObject Temp)
		{
			OnClick_Slot_Control_Nutrition(2);
		}

		public void OnClick_Slot2_Control_Gem(GameObject Temp)
		{
			OnClick_Slot_Control_Gem(2);
		}

		public void OnClick_Slot2_Control_Delete(GameObject Temp)
		{
			OnClick_Slot_Control_Delete(2);
		}

		public void OnClick_Slot_2(GameObject Temp)
		{
			OnClick_Slot(2);
		}

		public void OnClick_Slot_2_Weed(GameObject Temp)
		{
			OnClick_Slot_Weed(2);
		}

		public void OnClick_Slot_2_Empty(GameObject Temp)
		{
			OnClick_Slot_Empty(2);
		}

		public void OnClick_Slot_2_Light(GameObject Temp)
		{
			OnClick_Slot_Light(2);
		}

		public void OnClick_Slot_2_Pot(GameObject Temp)
		{
			OnClick_Slot_Pot(2);
		}

		public void OnClick_Slot_2_Seed_Info(GameObject Temp)
		{
			OnClick_Slot_Seed_Info(2);
		}

		public void OnClick_Slot_2_Watering(GameObject Temp)
		{
			OnClick_Slot_Watering(2);
		}

		/// <summary>
		/// The same wrapper set for slot 3.
		/// </summary>
		public void OnClick_Slot3_Control_Exit(GameObject Temp)
		{
			OnClick_Slot_Control_Exit(3);
		}

		public void OnClick_Slot3_Control_Seed(GameObject Temp)
		{
			OnClick_Slot_Control_Seed(3);
		}

		public void OnClick_Slot3_Control_Pot(GameObject Temp)
		{
			OnClick_Slot_Control_Pot(3);
		}

		public void OnClick_Slot3_Control_Soil(GameObject Temp)
		{
			OnClick_Slot_Control_Soil(3);
		}

		public void OnClick_Slot3_Control_Light(GameObject Temp)
		{
			OnClick_Slot_Control_Light(3);
		}

		public void OnClick_Slot3_Control_Nutrition(GameObject Temp)
		{
			OnClick_Slot_Control_Nutrition(3);
		}

		public void OnClick_Slot3_Control_Gem(GameObject Temp)
		{
			OnClick_Slot_Control_Gem(3);
		}

		public void OnClick_Slot3_Control_Delete(GameObject Temp)
		{
			OnClick_Slot_Control_Delete(3);
		}

		public void OnClick_Slot_3(GameObject Temp)
		{
			OnClick_Slot(3);
		}

		public void OnClick_Slot_3_Weed(GameObject Temp)
		{
			OnClick_Slot_Weed(3);
		}

		public void OnClick_Slot_3_Empty(GameObject Temp)
		{
			OnClick_Slot_Empty(3);
		}

		public void OnClick_Slot_3_Light(GameObject Temp)
		{
			OnClick_Slot_Light(3);
		}

		public void OnClick_Slot_3_Pot(GameObject Temp)
		{
			OnClick_Slot_Pot(3);
		}

		public void OnClick_Slot_3_Seed_Info(GameObject Temp)
		{
			OnClick_Slot_Seed_Info(3);
		}

		public void OnClick_Slot_3_Watering(GameObject Temp)
		{
			OnClick_Slot_Watering(3);
		}

		/// <summary>
		/// The same wrapper set for slot 4.
		/// </summary>
		public void OnClick_Slot4_Control_Exit(GameObject Temp)
		{
			OnClick_Slot_Control_Exit(4);
		}

		public void OnClick_Slot4_Control_Seed(GameObject Temp)
		{
			OnClick_Slot_Control_Seed(4);
		}

		public void OnClick_Slot4_Control_Pot(GameObject Temp)
		{
			OnClick_Slot_Control_Pot(4);
		}

		public void OnClick_Slot4_Control_Soil(GameObject Temp)
		{
			OnClick_Slot_Control_Soil(4);
		}

		public void OnClick_Slot4_Control_Light(GameObject Temp)
		{
			OnClick_Slot_Control_Light(4);
		}

		public void OnClick_Slot4_Control_Nutrition(GameObject Temp)
		{
			OnClick_Slot_Control_Nutrition(4);
		}

		public void OnClick_Slot4_Control_Gem(GameObject Temp)
		{
			OnClick_Slot_Control_Gem(4);
		}

		public void OnClick_Slot4_Control_Delete(GameObject Temp)
		{
			OnClick_Slot_Control_Delete(4);
		}

		public void OnClick_Slot_4(GameObject Temp)
		{
			OnClick_Slot(4);
		}

		public void OnClick_Slot_4_Weed(GameObject Temp)
		{
			OnClick_Slot_Weed(4);
		}

		public void OnClick_Slot_4_Empty(GameObject Temp)
		{
			OnClick_Slot_Empty(4);
		}

		public void OnClick_Slot_4_Light(GameObject Temp)
		{
			OnClick_Slot_Light(4);
		}

		public void OnClick_Slot_4_Pot(GameObject Temp)
		{
			OnClick_Slot_Pot(4);
		}

		public void OnClick_Slot_4_Seed_Info(GameObject Temp)
		{
			OnClick_Slot_Seed_Info(4);
		}

		public void OnClick_Slot_4_Watering(GameObject Temp)
		{
			OnClick_Slot_Watering(4);
		}

		/// <summary>
		/// The ventilator and empty-ventilator clicks both open the inventory in fan selection
		/// mode.
		/// </summary>
		public void OnClick_Ventilator(GameObject Temp)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Fan_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		public void OnClick_Ventilator_Empty(GameObject Temp)
		{
			m_Local_Cal.m_Room_Operation_Type = eGameRoom_Operation.Fan_Select;
			m_GameOnOffManager.SetOnOff_X_Window(eUIWindowType_X.Room_Inventory, 0);
		}

		private void Awake()
		{
		}

		/// <summary>
		/// References are looked up only when still null, so values already assigned keep priority.
		/// m_Cultivation must resolve, because the loop below and every slot handler use it.
		/// </summary>
		private void Start()
		{
			if (null == m_Local_Cal)
			{
				m_Local_Cal = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			if (null == m_GameOnOffManager)
			{
				m_GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
			}
			if (null == m_WindowRoom)
			{
				m_WindowRoom = GetComponent<Window_Room>();
			}
			if (null == m_Cultivation)
			{
				m_Cultivation = GetComponent<Window_Room_Cultivation>();
			}
			if (null == m_WindowRoom_Lobby)
			{
				m_WindowRoom_Lobby = GetComponent<Window_Room_Lobby>();
			}
			if (null == m_WindowRoom_Lobby_OnClick)
			{
				m_WindowRoom_Lobby_OnClick = GetComponent<Window_Room_Lobby_OnClick>();
			}

			// Every slot's watering label is set to "-5", matching the heart cost in
			// Do_Cultivation_Water, and the water cup and label start hidden until a successful
			// watering shows them.
			for (int iLoopSlot = 0; iLoopSlot < 5; iLoopSlot++)
			{
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[iLoopSlot].GetComponent<UILabel>().text = string.Format("-{0}", 5);
				m_Cultivation.m_vSlot_WaterCup_Sprite[iLoopSlot].SetActive(false);
				m_Cultivation.m_vSlot_Water_Heart_Consume_Label[iLoopSlot].SetActive(false);
			}
		}

		private void Update()
		{
		}
	}
}
