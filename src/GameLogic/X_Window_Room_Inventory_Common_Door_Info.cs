/*
 * Shows the details panel for one door in the room inventory window and lets the player unlock it,
 * buy it or install it at the entrance. Grid building, buying and unlocking are delegated to
 * X_Window_Room_Inventory_Common. SetFocus_Item reads GameLogicData_LoadSave to set the badges,
 * stock, price and buttons, and it records the focused door for the next refresh.
 * OnClick_Door_Select swaps the entrance door: the old door returns to stock, the new one leaves
 * it, and clients in slots past the new door's capacity are sent out. OnGameInit must run before
 * the other methods.
 */
using UnityEngine;

namespace GameLogic
{
public class X_Window_Room_Inventory_Common_Door_Info : MonoBehaviour
{
	public GameObject m_GAMELOGIC;
	private GameLogicData_LoadSave mGAMEDATA;
	private X_Window_Room_Inventory mX_Window;
	private X_Window_Room_Inventory_Common mX_Window_Common;
	private string ms_LocalizeKey;
	 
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
	 
	public GameObject m_PeopleVisitUPRate_Label;
	public GameObject m_PeopleSlotNum_Label;
	 
	public GameObject m_Door_Sprite;
	public GameObject m_DoorName_Label;
	public GameObject m_Stock_Num_Label;
	 
	/// <summary>
	/// Grid slot last focused, reused by Refresh_For_CashStore.
	/// </summary>
	private int mi_Focus_Item;
	private int mi_Focus_DOOR_ID_0_9       = -1;
	/// <summary>
	/// Door index used for save-data and table lookups; -1 until a door is focused.
	/// </summary>
	private int mi_Focus_DOOR_ID_0_9___ABS = -1;

	 
	void Awake()
	{
	}
	void Start()
	{
	}
	void Update()
	{
	}

	
	public void Refresh_For_CashStore(){
		SetFocus_Item(mi_Focus_Item);
	}
	public void ResetFocusItemInfo()
	{
		mi_Focus_Item = 0;
		mi_Focus_DOOR_ID_0_9       = -1;
		mi_Focus_DOOR_ID_0_9___ABS = -1;
	}
	        
	public void SetFocus_Item(int ai_focus_item)
	{
		m_Info_Panel.SetActive(true);
		 
		for(int i=0; i<58; i++){
			mX_Window_Common.SetItemColor_UnActivated(i);
		}
		mX_Window_Common.SetItemColor_Activated(ai_focus_item);  
		 
		mi_Focus_Item              = ai_focus_item;
		mi_Focus_DOOR_ID_0_9       = mi_Focus_DOOR_ID_0_9___ABS   = mX_Window_Common.m_vItemIndexX[ai_focus_item];
		mGAMEDATA.m_S_WD_Lastest_DoorID = (sbyte)mX_Window_Common.m_vItemIndexX[ai_focus_item];
		 
		bool lb_unlock = true;
		if(eHaveStatus.LOCK == mGAMEDATA.m_vS_WD_DOOR_Value[mi_Focus_DOOR_ID_0_9___ABS]){
			// Locked doors never show the new badge; unlocked doors show it on both the panel and
			// the slot until their notification is confirmed.
			lb_unlock = false;
			m_New.SetActive(false);
		} else {
			if(eNewNotify.Confirm == mGAMEDATA.m_vS_WD_DOOR_NewNotify[mi_Focus_DOOR_ID_0_9___ABS]){
				m_New.SetActive(false);
				mX_Window_Common.m_vItems_NewX[ai_focus_item].SetActive(false);
			} else {
				m_New.SetActive(true);
				mX_Window_Common.m_vItems_NewX[ai_focus_item].SetActive(true);
			}
		}
		 
		// The badges are set before the notification is confirmed, so a new door shows its badge
		// on the first view and loses it on the next.
		if(lb_unlock){
			if((int)mGAMEDATA.m_vS_WD_DOOR_NewNotify[mi_Focus_DOOR_ID_0_9___ABS] == (int)eNewNotify.Not_Confirm){
				mGAMEDATA.m_vS_WD_DOOR_NewNotify[mi_Focus_DOOR_ID_0_9___ABS] = eNewNotify.Confirm;
			}
		} else {
		}
		 
		GameConstData_Props li_Door = GameConstData.dul.m_Const_lstProps_Door[mi_Focus_DOOR_ID_0_9___ABS];
		m_Buy_Lock_Icon_Sprite.SetActive(true);
		m_Buy_Lock_Full_Label.SetActive(false);
		int li_HaveNum = mGAMEDATA.m_vS_WD_DOOR_HaveNum[mi_Focus_DOOR_ID_0_9___ABS];
		int li_HaveNumRoll = li_HaveNum;
		bool lb_Always_11_Alloc = false;
		// The door installed at the entrance is counted as one extra in the stock figure, while
		// li_HaveNumRoll keeps the raw stored count for the common refresh.
		if(mi_Focus_DOOR_ID_0_9___ABS == mGAMEDATA.m_S_WD_ALLOC___ENTRANCE_DoorID){
			li_HaveNum ++;
			lb_Always_11_Alloc = true;
		}
		mX_Window_Common.Props_Common_Refresh_HaveNum_BuyBtn(eGameRoomPropsType.Door, li_HaveNum, li_HaveNumRoll, mGAMEDATA.m_vS_WD_DOOR_Value[mi_Focus_DOOR_ID_0_9___ABS], 
			ref m_Stock_Num_Label,
			ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite);
		// If both costs are zero the price reads "0 (FREE)" in HIGH; a zero LockCost shows
		// UnlockCost in HIGH; otherwise LockCost is shown in Diamond.
		if(0 == li_Door.LockCost && 0 == li_Door.UnlockCost){
			GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
			m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (FREE)");
		} else if(0 == li_Door.LockCost){
			GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
			m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", li_Door.UnlockCost);
		} else {
			GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Buy_CostType_Sprite);
			m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", li_Door.LockCost);
		}
		// Select is offered only while the room is in door-placement mode, the door is in stock
		// and it is not already the entrance door.
		if(eGameRoom_Operation.Door == mGAMEDATA.m_Room_Operation_Type){
			m_Select_Btn.SetActive(true);
			if(0 >= mGAMEDATA.m_vS_WD_DOOR_HaveNum[mi_Focus_DOOR_ID_0_9___ABS]){
				m_Select_Btn.SetActive(false);
			}
		} else {
			m_Select_Btn.SetActive(false);
		}
		if(lb_Always_11_Alloc){
			m_Select_Btn.SetActive(false);
		}
		 
		m_UnlockNow_Btn.SetActive(false);
		GameCommonStruct.SetSprite_Door(mi_Focus_DOOR_ID_0_9___ABS, ref m_Door_Sprite);
		// A locked door offers an immediate unlock for DestoryCost when IsPossible_UnlockNow
		// accepts its GradeLimit against the player rank.
		if(eHaveStatus.LOCK == mGAMEDATA.m_vS_WD_DOOR_Value[mi_Focus_DOOR_ID_0_9___ABS]){
			m_Door_Sprite.GetComponent<UISprite>().spriteName = GameCommonStruct.gs_PROPS____________Lock;
			if(true == GameCommonStruct.IsPossible_UnlockNow(li_Door.GradeLimit, mGAMEDATA.m_S_Rank)){
				m_UnlockNow_Btn.SetActive(true);
				m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", li_Door.DestoryCost);
			}
		} else {
			m_Door_Sprite.GetComponent<UISprite>().spriteName = GameCommonStruct.gs_PROPS____________Full;
		}
		 
		ms_LocalizeKey = string.Format("Room_DoorName_{0:D2}", mi_Focus_DOOR_ID_0_9___ABS);
		m_DoorName_Label.GetComponent<Custom_UILocalize>().key = ms_LocalizeKey;
		m_DoorName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref ms_LocalizeKey);
		m_DoorName_Label.GetComponent<UILabel>().text = ms_LocalizeKey;
		 
		// Locked doors hide their stats behind question marks; otherwise Condition is shown with
		// two decimals, so 12.5 reads "▲12.50%".
		if(eHaveStatus.LOCK == mGAMEDATA.m_vS_WD_DOOR_Value[mi_Focus_DOOR_ID_0_9___ABS]){
			m_PeopleVisitUPRate_Label.GetComponent<UILabel>().text = string.Format("▲?%");
			m_PeopleSlotNum_Label    .GetComponent<UILabel>().text = string.Format("?");
		} else {
			m_PeopleVisitUPRate_Label.GetComponent<UILabel>().text = string.Format("▲{0:F2}%", li_Door.Condition);
			m_PeopleSlotNum_Label    .GetComponent<UILabel>().text = string.Format("{0}", li_Door.EL_Volume);
		}
	}
	 
	public void Refresh_UI()
	{
		mX_Window_Common.Props_Common_Refresh_UI(eGameRoomPropsType.Door, ref m_Info_Panel);
		Check_Lock();
	}
	 
	public void OnClick_Door_Unlock(GameObject lo_btn)
	{
		mX_Window_Common.Props_Common_Click_Unlock(eGameRoomPropsType.Door, 
			ref m_Door_Sprite, mi_Focus_DOOR_ID_0_9___ABS, ref m_Stock_Num_Label,
			ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite,
			ref m_UnlockNow_Btn);
		// Redraws the panel after the unlock so the lock state, stock and buttons reflect the
		// change.
		SetFocus_Item(mi_Focus_DOOR_ID_0_9___ABS);
	}
	 
	public void OnClick_Door_Buy(GameObject lo_btn)
	{
		mX_Window_Common.Props_Common_Click_Buy(eGameRoomPropsType.Door, 
			mi_Focus_DOOR_ID_0_9___ABS, ref m_Stock_Num_Label,
			ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite,
			ref m_Select_Btn);
	}
	
	public void OnClick_Door_Select(GameObject lo_btn)
	{
		// Accepts only door indices 0 to 9, and only doors that are in stock.
		if(0 > mi_Focus_DOOR_ID_0_9___ABS || 10 <= mi_Focus_DOOR_ID_0_9___ABS){
			return;
		}
		if(0 >= mGAMEDATA.m_vS_WD_DOOR_HaveNum[mi_Focus_DOOR_ID_0_9___ABS]){
			return;
		}
		GameConstData_Props l_Door = GameConstData.dul.m_Const_lstProps_Door[mi_Focus_DOOR_ID_0_9___ABS];
		 
		// Returns the currently installed door, if there is one, to stock before the new door is
		// installed.
		if(0 <= mGAMEDATA.m_S_WD_ALLOC___ENTRANCE_DoorID){
			mGAMEDATA.m_vS_WD_DOOR_HaveNum[mGAMEDATA.m_S_WD_ALLOC___ENTRANCE_DoorID] ++;
		}
		mGAMEDATA.m_S_WD_ALLOC___ENTRANCE_DoorID       = (sbyte)mi_Focus_DOOR_ID_0_9___ABS;
		mGAMEDATA.m_S_WD_ALLOC___ENTRANCE_DOOR_SLOT_NUM = l_Door.EL_Volume;
		if(0 < mGAMEDATA.m_vS_WD_DOOR_HaveNum[mi_Focus_DOOR_ID_0_9___ABS]){
			mGAMEDATA.m_vS_WD_DOOR_HaveNum[mi_Focus_DOOR_ID_0_9___ABS] --;
		}
		 
		// Clients in entrance slots at or beyond the new capacity are sent out; with EL_Volume 4,
		// slots 4 and 5 are cleared.
		for(int i=l_Door.EL_Volume; i<6; i++){
			if(0 <= mGAMEDATA.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i]){
				mX_Window_Common.c_Room_Lobby.Do_Exit_Client(mGAMEDATA.m_vS_WD_ALLOC___ENTRANCE_DOOR_ClientID[i]);
			}
		}
		mX_Window_Common.c_Room_Lobby.RefreshUI_Door();
		 
		m_Select_Btn.SetActive(false);
		 
		// After the lobby is updated, GameOnOffManager is notified of the selected door and the
		// window closes.
		m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props(eGameRoomPropsType.Door, 0, mi_Focus_DOOR_ID_0_9___ABS);
		 
		mX_Window.OnClick_CLOSE(null);
	}
	
	public void Check_Lock()
	{
	}
	 
	 
	public void OnGameInit()
	{
		// Fetches each reference only while it is still null.
		if(null == mGAMEDATA){
			mGAMEDATA = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
		}
		if(null == mX_Window){
			mX_Window = GetComponent<X_Window_Room_Inventory>();
		}
		if(null == mX_Window_Common){
			mX_Window_Common = GetComponent<X_Window_Room_Inventory_Common>();
		}
	}
	public void OnGameLoaded()
	{
	}
}
}
