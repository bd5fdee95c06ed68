/*
 * Drives the fan (ventilator) detail panel of the room inventory window. When a row is focused, it
 * reads each fan's saved status, stock and run time from GameLogicData_LoadSave, reads its
 * constant props, and sets labels, sprites and which buttons show. Buy and unlock clicks go to
 * X_Window_Room_Inventory_Common. Repair and select change the saved data directly, charging
 * currency and hearts through GameOnOffManager. The click handlers act on the focus fields that
 * SetFocus_Item writes, so a row must be focused first. OnGameInit must also have run so the
 * component references are resolved.
 */
using UnityEngine;

namespace GameLogic {
public class X_Window_Room_Inventory_Common_Fan_Info : MonoBehaviour
{
	public	GameObject					m_GAMELOGIC;
	GameLogicData_LoadSave				c_GameLogicData;
	GameOnOffManager					c_OnOffManager;
	X_Window_Room_Inventory				c_Parent;		// Parent : X_Window_Room_Inventory = this.gameObject
	X_Window_Room_Inventory_Common		c_Common;

	//---------------------------------------
	string 			m_CachedString;		//171121
	//---------------------------------------

	public	GameObject					m_Info_Panel;		// Label_FanName.msg
	public	GameObject					m_UnlockNow_Btn;
	public	GameObject					m_UnlockNow_Value_Label;
	public	GameObject					m_Buy_Btn;
	public	GameObject					m_Buy_CostType_Sprite;
	public	GameObject					m_Buy_CostValue_Label;
	public	GameObject					m_Buy_Lock;
	public	GameObject					m_Buy_Lock_Full_Label;		// TranslateSet
	public	GameObject					m_Buy_Lock_Icon_Sprite;
	public	GameObject					m_Select_Btn;
	public	GameObject					m_New;
	public	GameObject					m_QualityUPRate_Label;
	public	GameObject					m_ReduceCultivationTimeValue_Label;

	public	GameObject					m_Fan_Sprite;			// 선풍기 그림..UnLock/Lock
	public	GameObject					m_FanAnimation_Sprite;	// 선풍기 그림..Animation (선택시)
	public	GameObject					m_FanName_Label;		// TranslateSet
	public	GameObject					m_Stock_Num_Label;		// 현재수/최대수

	public	GameObject					m_Repair_Btn;			// 새거로 교체하기 - 수리하기
	public	GameObject					m_Repair_CostType_Sprite;
	public	GameObject					m_Repair_CostValue_Label;
	public	GameObject					m_Repair_Percentage_Label;
	public	GameObject					m_Repair_Warning_Alarm;	// TranslateSet - Warning_Alarm_Repair
	public	GameObject					m_Repair_HeartValue_Label;



	// Selected
	int									c_Focus_ItemIndex			= 0;
	int									c_Focus_ItemIndexX			= -1;
	int									c_Focus_CultivationItemID	= -1;



	void Start()
	{
	}

	void Update()
	{
	}

	/// <summary>
	/// Redraws the panel for the row already in focus, so values changed by a store purchase show
	/// up.
	/// </summary>
	public	void		Refresh_For_CashStore()
	{
		SetFocus_Item(c_Focus_ItemIndex);
	}

	/// <summary>
	/// Clears the focus so no fan id is selected. The row goes back to 0, while both id fields go
	/// back to -1.
	/// </summary>
	public	void		ResetFocusItemInfo()
	{
		c_Focus_ItemIndex			= 0;
		c_Focus_ItemIndexX			= -1;
		c_Focus_CultivationItemID	= -1;
	}

	/// <summary>
	/// Takes a list row, not a fan id, and maps it to the fan id that every saved-data array and
	/// the prop table are indexed by.
	/// </summary>
	public	void		SetFocus_Item(int FocusIndexY)	// FocusIndex - Y 이다
	{
		m_Info_Panel.SetActive(true);

		// Un-highlights every one of the 58 list slots before highlighting the focused one, so
		// only one row ever looks active.
		for (int i=0; i<58; i++)
		{
			c_Common.SetItemColor_UnActivated(i);
		}

		c_Common.SetItemColor_Activated(FocusIndexY);

		// Set for Selected
		c_Focus_ItemIndex			= FocusIndexY;
		// The mapped id is written to both focus id fields. Every later lookup in this method uses
		// it.
		c_Focus_ItemIndexX			= c_Focus_CultivationItemID = c_Common.m_vItemIndexX[FocusIndexY];

		//-------------------------------------------------------------------------- Last Focus Saved

		c_GameLogicData.m_S_WD_Lastest_AIR_CIRCULATOR	= (sbyte)c_Common.m_vItemIndexX[FocusIndexY];

		//--------------------------------------------------------------------------

		bool IsValidNew		= true;
		// The New badge has three cases. A locked fan hides the panel badge and skips
		// confirmation. An already confirmed fan hides both the panel badge and the row badge.
		// Otherwise both badges show, and the block below flips the state to Confirm, so the badge
		// appears on this view only.
		if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[c_Focus_ItemIndexX] == eHaveStatus.LOCK)			// 화폐 미획득... "New" Message를 Hide했던 Window를 다시 열었을때 "New"표시는 하지 않는다. (Ex) 중첩들어가있음..
		{

			IsValidNew		= false;

			m_New.SetActive(false);
		}
		else if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_NewNotify[c_Focus_ItemIndexX] == eNewNotify.Confirm)	// 획득 - "New" Message를 본 상태이다
		{
			// "New" Message Hide
			m_New.SetActive(false);
			c_Common.m_vItems_NewX[FocusIndexY].SetActive(false);
		}
		else
		{
			m_New.SetActive(true);
			c_Common.m_vItems_NewX[FocusIndexY].SetActive(true);
		}

		if (IsValidNew)
		{
			if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_NewNotify[c_Focus_ItemIndexX] == eNewNotify.Not_Confirm)
			{
				c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_NewNotify[c_Focus_ItemIndexX] = eNewNotify.Confirm;
			}
		}
		else
		{
		}

		// Check Values
		GameConstData_Props Props = GameConstData.dul.m_Const_lstProps_Ventilator[c_Focus_ItemIndexX];


		// Common Update
		m_Buy_Lock_Icon_Sprite.SetActive(true);
		m_Buy_Lock_Full_Label.SetActive(false);

		// The stock count excludes the equipped fan. When the focused fan is the one equipped, one
		// is added for display. For example, 2 in storage plus 1 equipped shows as 3, while the
		// uncounted value is also passed on.
		int Refresh_Current_HaveNum		= c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_HaveNum[c_Focus_ItemIndexX];
		int Calculated_Current_HaveNum	= Refresh_Current_HaveNum;

		bool IsEquipping = false;
		if (c_Focus_ItemIndexX == c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_ID)
		{
			Calculated_Current_HaveNum++;
			IsEquipping = true;
		}	// 부착되어 있으면 +1이 되야한다.

		c_Common.Props_Common_Refresh_HaveNum_BuyBtn	( eGameRoomPropsType.Ventilator																					//									eGameRoomPropsType				RoomPropsType
														, Calculated_Current_HaveNum																					//									int								CurrentHaveNum
														, Refresh_Current_HaveNum																					//									int								OriginalHaveNum
														, c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[c_Focus_ItemIndexX]																	//									int								ItemHaveStatus
														, ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite );	//									ref GameObject					Ref_Stock_Num_Label	// 현재수/최대수

		// Chooses the buy price. If both costs are zero, the label shows "0 (FREE)" with the HIGH
		// sprite. If only LockCost is zero, it shows UnlockCost in HIGH. Otherwise it shows
		// LockCost in diamonds.
		if (Props.LockCost == 0 && Props.UnlockCost == 0)
		{
			GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
			m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (" + "" + "FREE" + ")");
		}
		else if (Props.LockCost == 0)
		{
			GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
			m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", Props.UnlockCost );
		}
		else
		{
			GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Buy_CostType_Sprite);
			m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", Props.LockCost );
		}

		// The Select button appears only in fan-select mode and only with stock above zero. It is
		// then hidden again if the fan is already equipped, or if its run time has reached its
		// ST_Volume lifetime.
		if (c_GameLogicData.m_Room_Operation_Type == eGameRoom_Operation.Fan_Select)
		{
			m_Select_Btn.SetActive(true);
			if (0 >= c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_HaveNum[c_Focus_ItemIndexX])
			{
				m_Select_Btn.SetActive(false);		// 보유수량이 없으면 못선택한다
			}

		}
		else
		{
			m_Select_Btn.SetActive(false);
		}

		// 현재는 장착되어 있으면 못누르도록
		if (IsEquipping)
		{
			m_Select_Btn.SetActive(false);
		}

		if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[c_Focus_ItemIndexX] >= (int)Props.ST_Volume)
		{
			m_Select_Btn.SetActive(false);		// 수명이 없으면 장착 못하도록
		}

		// Hidden by default; it is shown again only for a locked fan whose GradeLimit check
		// against the player rank passes.
		m_UnlockNow_Btn.SetActive(false);

		// Select Value
		GameCommonStruct.SetSprite_Ventilator				( (int)c_Focus_ItemIndexX, ref m_Fan_Sprite );
		GameCommonStruct.SetNamePrefix_Ventilator			( (int)c_Focus_ItemIndexX, ref m_FanAnimation_Sprite );

		if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[c_Focus_ItemIndexX] == eHaveStatus.LOCK)
		{
			m_Fan_Sprite.GetComponent<UISprite>().color				= GameCommonStruct.COLOR_LOCK;
			m_FanAnimation_Sprite.GetComponent<UISprite>().color	= GameCommonStruct.COLOR_LOCK;

			if ( GameCommonStruct.IsPossible_UnlockNow ( Props.GradeLimit, c_GameLogicData.m_S_Rank ) )
			{
				m_UnlockNow_Btn.SetActive(true);
				m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", Props.DestoryCost);
			}
		}
		else
		{
			m_Fan_Sprite.GetComponent<UISprite>().color				= GameCommonStruct.COLOR_UNLOCK;
			m_FanAnimation_Sprite.GetComponent<UISprite>().color	= GameCommonStruct.COLOR_UNLOCK;
		}

		//171121
		m_CachedString			= string.Format( "Room_VentilatorName_{0:D2}", (int)c_Focus_ItemIndexX );
		m_FanName_Label.GetComponent<Custom_UILocalize>().key	= m_CachedString;
		// GetLocalizeString overwrites m_CachedString through ref, so the label gets the
		// translated text rather than the key.
		m_FanName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString (ref m_CachedString);
		m_FanName_Label.GetComponent<UILabel>().text					= m_CachedString;

		// Stats stay hidden as question marks until the fan is unlocked.
		if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[c_Focus_ItemIndexX] == eHaveStatus.LOCK)
		{
			m_QualityUPRate_Label.GetComponent<UILabel>().text					= string.Format("▲?%");
			m_ReduceCultivationTimeValue_Label.GetComponent<UILabel>().text		= string.Format("?");
		}
		else
		{
			m_QualityUPRate_Label.GetComponent<UILabel>().text					= string.Format("▲{0:F2}%", Props.Condition);
			m_ReduceCultivationTimeValue_Label.GetComponent<UILabel>().text		= string.Format("{0}%", Props.PS_Wee_Yield );
		}


		// CHECK
		Refresh_RepairBtn(c_Focus_ItemIndexX);
	}

	// X : m_FocusCultivation
	void		Refresh_RepairBtn(int FocusItemIndexX)
	{
		// 있고
		if (1 > (int)c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[FocusItemIndexX])
		{
			m_Repair_Btn.SetActive(false);
			return;
		}

		// 사용하여 수리할 필요가 있으면
		if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX] == 0)
		{
			m_Repair_Btn.SetActive(false);
			return;
		}

		m_Repair_Btn.SetActive(true);

		// 수리 비용 계산
		//	만약 사용 시간이 많이 남아있다면
		//	구매 비용을 줄인다.
		//	남은 시간이 많을수록 가격은 저렴해진다. (최대 1/5)

		int				MaxDurability_Value				= GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX].ST_Volume;
		// Remaining durability in percent. With ST_Volume 1000 and 400 seconds used, this gives
		// 60.
		float			HaveDurability_PercentageValue	= ((float)(MaxDurability_Value - c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX]) / (float)MaxDurability_Value) * 100.0f;		// HaveDurability Percentage

		// Initialize
		long			Repair_Diamond			= GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX].LockCost;
		long			Repair_HIGH				= GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX].UnlockCost;

		// Once used time reaches ST_Volume, the warning shows, the percent reads 0.0 in red, and
		// the full price is kept with no discount.
		if ((int)c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX] >= (int)MaxDurability_Value)
		{
			// 수명 누적 시간이 최대수명보다 많아지면

			// Warning_Alarm
			m_Repair_Warning_Alarm.SetActive(true);
			m_Repair_Percentage_Label.GetComponent<UILabel>().text					= string.Format("[ff0000]{0:F1}%[-]", 0.0f);
		}
		else
		{
			m_Repair_Warning_Alarm.SetActive(false);

			// Colour bands: above 50 is green, above 25 is yellow, and anything lower is red.
			if (HaveDurability_PercentageValue > 50.0f)
			{
				m_Repair_Percentage_Label.GetComponent<UILabel>().text						= string.Format("[00ff00]{0:F1}%[-]", HaveDurability_PercentageValue);
			}
			else if (HaveDurability_PercentageValue > 25.0f)
			{
				m_Repair_Percentage_Label.GetComponent<UILabel>().text						= string.Format("[ffff00]{0:F1}%[-]", HaveDurability_PercentageValue);
			}
			else
			{
				m_Repair_Percentage_Label.GetComponent<UILabel>().text						= string.Format("[ff0000]{0:F1}%[-]", HaveDurability_PercentageValue);
			}

			if (Repair_Diamond > 0)
			{
				// Price is 80% plus 20% times the used fraction. With LockCost 100 and 60%
				// remaining: 100*0.8 + 100*0.2*0.4 = 88. The cast to long truncates fractions.
				Repair_Diamond						= (long)((float)Repair_Diamond * 0.8f + ((float)Repair_Diamond  * 0.2f * (1.0f - (HaveDurability_PercentageValue / 100.0f))) );
			}
			else
			{
				Repair_HIGH							= (long)((float)Repair_HIGH * 0.8f + ((float)Repair_HIGH    * 0.2f * (1.0f - (HaveDurability_PercentageValue / 100.0f))) );
			}
		}

		// Diamond pricing wins whenever LockCost is positive; UnlockCost in HIGH is used only when
		// there is no diamond cost.
		if (Repair_Diamond > 0)
		{
			GameCommonStruct.SetSprite_COSTTYPE ( eGameCostType.Diamond, ref m_Repair_CostType_Sprite );
			m_Repair_CostValue_Label.GetComponent<UILabel>().text						= string.Format("{0:n0}", Repair_Diamond );
		}
		else
		{
			GameCommonStruct.SetSprite_COSTTYPE ( eGameCostType.HIGH, ref m_Repair_CostType_Sprite );
			m_Repair_CostValue_Label.GetComponent<UILabel>().text						= string.Format("{0:n0}", Repair_HIGH );
		}
	}

	// Button
	public	void		OnClick_Fan_Repair(GameObject dummy)
	{
		int FocusItemIndexX	= c_Focus_ItemIndexX;

		// Only fan ids 0 to 3 are accepted; this also rejects the -1 left by ResetFocusItemInfo.
		if (0 > FocusItemIndexX || 4 <= FocusItemIndexX) return;

		// 사용하며 수리할 대상이다?
		// 있고
		if (1 > (int)c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[FocusItemIndexX])
		{
			m_Repair_Btn.SetActive(false);
			return;
		}

		// 사용하여 수리할 필요가 있으면
		if (c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX] == 0)
		{
			m_Repair_Btn.SetActive(false);
			return;
		}

		// UI Heart Adjust
		long Const_Room_Item_Repair_Heart		= 250;

		long Heart_UIValue						= c_GameLogicData.Get_Heart_UIValue();
		// The heart check is skipped while hearts are unlimited. The message box is opened only if
		// one is not already visible, so repeated clicks don't stack it.
		if (Const_Room_Item_Repair_Heart > Heart_UIValue && !c_GameLogicData.IsHeart_UNLIMITED())		// 하트 무제한이면 (Active_Unlimited_Heart == true)
		{
			if (!c_OnOffManager.IsVisible_Y_MessageBox())
			{
				c_OnOffManager.SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Heart, true );			// 하트가 부족합니다.
			}
			return;
		}

		// 수리 비용 계산
		//	만약 사용 시간이 많이 남아있다면
		//	구매 비용을 줄인다.
		//	남은 시간이 많을수록 가격은 저렴해진다. (최대 1/5)
		int				MaxDurability_Value				= GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX].ST_Volume;
		// Same percent as in Refresh_RepairBtn. A fan used past its durability gets a negative
		// percent, so the discount formula is applied only while life remains and the plain buy
		// price is charged otherwise, as the panel displays.
		float			HaveDurability_PercentageValue	= ((float)(MaxDurability_Value - c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX]) / (float)MaxDurability_Value) * 100.0f;		// HaveDurability Percentage

		// Initialize
		long			Repair_Diamond			= GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX].LockCost;
		long			Repair_HIGH				= GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX].UnlockCost;

		// CalculateRepair
		if (Repair_Diamond > 0)
		{
			if ((int)c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX] < (int)MaxDurability_Value)
				Repair_Diamond						= (long)((float)Repair_Diamond * 0.8f + ((float)Repair_Diamond  * 0.2f * (1.0f - (HaveDurability_PercentageValue / 100.0f))) );

			if ( Repair_Diamond > c_GameLogicData.Get_Diamond_UIValue() )
			{
				if (!c_OnOffManager.IsVisible_Y_MessageBox())
				{
					c_OnOffManager.SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true );		// 다이아가 부족합니다.
				}
				return;
			}

			c_OnOffManager.Apply_Value_Diamond ( -Repair_Diamond, eSpecialPayType.None );		// Apply
		}
		else
		{
			if ((int)c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX] < (int)MaxDurability_Value)
				Repair_HIGH							= (long)((float)Repair_HIGH * 0.8f + ((float)Repair_HIGH    * 0.2f * (1.0f - (HaveDurability_PercentageValue / 100.0f))) );

			if ( Repair_HIGH > c_GameLogicData.Get_HIGH_UIValue() )
			{
				if (!c_OnOffManager.IsVisible_Y_MessageBox())
				{
					c_OnOffManager.SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_HIGH, true );			// 골드가 부족합니다.
				}
				return;
			}

			c_OnOffManager.Apply_Value_HIGH ( -Repair_HIGH, eSpecialPayType.None );		// Apply
		}

		// Hearts are taken only after the currency payment succeeded, since each
		// insufficient-funds branch returns before this line.
		c_OnOffManager.Apply_Value_Heart ( -Const_Room_Item_Repair_Heart );

		//---------------------------------------------
		// REFRESH UIValue - 차감하여 변경되는 것이다.
		//---------------------------------------------

		c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX] = 0;

		if (FocusItemIndexX == (int)c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_ID)
		{
			c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec		= 0;

			// Repairing the equipped fan also clears the broken state and tells the cultivation
			// room to restore the fan.
			if (c_GameLogicData.m_Broken_Air_Circulator_Status)
			{
				c_Common.c_Room_Cultivation.Update_Repair_Fan(true);
				c_GameLogicData.m_Broken_Air_Circulator_Status						= false;
			}

			c_Common.c_Room_Cultivation.m_Ventilator_Help_Sprite.SetActive(false);
		}
		else
		{
			// A repaired fan that is not equipped becomes selectable again, since the lifetime
			// check that hid the button no longer applies.
			m_Select_Btn.SetActive(true);	// Repair하면 사용 가능하도록 해준다.
		}

		//--------------------------------------------------------

		m_Repair_Btn.SetActive(false);
	}

	/// <summary>
	/// Refreshes the panel through the common helper for the Ventilator type, then runs Check_Lock.
	/// </summary>
	public	void		Refresh_UI()
	{
		c_Common.Props_Common_Refresh_UI ( eGameRoomPropsType.Ventilator, ref m_Info_Panel );

		//------------------------------------
		// Change Color in Panel (UnLock/Lock)
		//------------------------------------
		Check_Lock();
	}

	public	void		OnClick_Fan_Unlock(GameObject dummy)
	{
		// The common helper does the unlock and updates the stock and buy widgets passed by ref.
		// Afterwards the animation sprite is recoloured from the status, and SetFocus_Item redraws
		// the whole panel.
		c_Common.Props_Common_Click_Unlock ( eGameRoomPropsType.Ventilator, ref m_Fan_Sprite, c_Focus_ItemIndexX, ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_UnlockNow_Btn );

		// Rotation
		if (-1 < (int)c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_Value[c_Focus_ItemIndexX])
		{
			m_FanAnimation_Sprite.GetComponent<UISprite>().color	= GameCommonStruct.COLOR_UNLOCK;
		}

		//-----------------------------------
		// UI Effect - From - FocusOnly
		//-----------------------------------

		SetFocus_Item(c_Focus_ItemIndexX);
	}

	/// <summary>
	/// Buying is fully handled by the common helper, which updates the stock, buy and select
	/// widgets passed in.
	/// </summary>
	public	void		OnClick_Fan_Buy(GameObject dummy)
	{
		c_Common.Props_Common_Click_Buy ( eGameRoomPropsType.Ventilator, c_Focus_ItemIndexX, ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite, ref m_Select_Btn );
	}

	/// <summary>
	/// Equips the focused fan. The fan that was mounted before goes back into stock with its live
	/// run time saved into its own slot. The new fan's stored run time then becomes the live
	/// counter. Finally the room is refreshed and the window closes.
	/// </summary>
	public	void		OnClick_Fan_Select(GameObject dummy)
	{
		int FocusItemIndexX	= c_Focus_ItemIndexX;

		if (0 > FocusItemIndexX || 4 <= FocusItemIndexX) return;


		if (0 >= c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_HaveNum[FocusItemIndexX]) return;


		GameConstData_Props Props = GameConstData.dul.m_Const_lstProps_Ventilator[FocusItemIndexX];

		// Old AIR_CIRCULATOR - PutAway (이전에 착용되어 있던 Item을 "보관"으로 처리)
		if (0 <= c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_ID)
		{
			c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_HaveNum[(int)c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_ID]++;
			c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[(int)c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_ID]	= c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec;
		}

		// Set New AIR_CIRCULATOR
		c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_ID = (sbyte)FocusItemIndexX;

		// UseCounter Number Reduced
		c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_HaveNum[FocusItemIndexX]--;


		// GameLogic					- c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX]
		c_GameLogicData.m_S_WD_ALLOC___Air_Circulator_OperationTImeSec = c_GameLogicData.m_vS_WD_AIR_CIRCULATOR_OperationTImeSec[FocusItemIndexX];



		//--------------------------
		// Restoring - Broken Status
		//--------------------------
		if (c_GameLogicData.m_Broken_Air_Circulator_Status)
		{
			c_Common.c_Room_Cultivation.Update_Repair_Fan(true);
			c_GameLogicData.m_Broken_Air_Circulator_Status = false;
		}


		// Sub - Select AIR_CIRCULATOR
		c_Common.c_Room_Cultivation.RefreshUI_Fan();

		m_Select_Btn.SetActive(false);

		// UIValue - Notify
		c_OnOffManager.OnNotify_Do_Select_Room_Props ( eGameRoomPropsType.Ventilator, 0, FocusItemIndexX );	// 0(Down)/1(Up)

		c_Parent.OnClick_CLOSE(null);
	}

	// Lock Check
	public	void		Check_Lock()
	{
	}

	/// <summary>
	/// Resolves each component reference only if it is still null, so calling this again is
	/// harmless. It must run before any other method, since they all use these references.
	/// </summary>
	public	void		OnGameInit()
	{
		if (null == c_GameLogicData)	c_GameLogicData					= m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
		if (null == c_OnOffManager)		c_OnOffManager					= m_GAMELOGIC.GetComponent<GameOnOffManager>();
		if (null == c_Parent)			c_Parent						= gameObject.GetComponent<X_Window_Room_Inventory>();
		if (null == c_Common)			c_Common						= gameObject.GetComponent<X_Window_Room_Inventory_Common>();

		m_Repair_HeartValue_Label.GetComponent<UILabel>().text			= string.Format("{0:n0}", 250);
	}
	public	void		OnGameLoaded()
	{

	}
	void Awake()
	{
	}
}
}
