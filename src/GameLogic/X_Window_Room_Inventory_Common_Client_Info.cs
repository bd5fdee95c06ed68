/*
 * Shows the details panel for one of 58 clients in the room inventory window and keeps the client
 * grid behind it in step with the save data. Refresh_UI rebuilds every grid slot from
 * GameLogicData_LoadSave and maps each slot to a client through m_vItemIndexX. It then refocuses
 * the last viewed client. SetFocus_Item reads that map to fill the panel and stores the choice in
 * m_S_WD_Lastest_CilentID for the next rebuild. Update redraws the countdown about once a second
 * while the panel is visible. OnGameInit must run first, because every other method dereferences
 * the components it caches.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
public class X_Window_Room_Inventory_Common_Client_Info : MonoBehaviour
{
	public GameObject m_GAMELOGIC;
	private GameLogicData_LoadSave mGAMEDATA;
	private X_Window_Room_Inventory mX_Window;
	private X_Window_Room_Inventory_Common mX_Window_Common;
	private string ms_LocalizeKey;
	 
	public GameObject m_Window_Room;
	public GameObject m_Info_Panel;
	public GameObject m_GiftNum_Value_Label;
	public GameObject m_GiftNum_Lock;
	public GameObject m_SalesAcc_Value_Label;
	public GameObject m_SalesAcc_Lock;
	public GameObject m_SalesDetail_Value_Label;
	public GameObject m_SalesDetail_Lock;
	public GameObject m_SampleNum_Value_Label;
	public GameObject m_SampleNum_Lock;
	public GameObject m_VisitNum_Value_Label;
	public GameObject m_VisitNum_Lock;
	public GameObject m_Favor_Type_Sprite;
	public GameObject m_Favor_Buff_Sprite;
	public GameObject m_Favor_Flavor_Sprite;
	public GameObject m_Favor_Lock;
	public GameObject m_TimeLeft_Value_Label;
	public GameObject m_TimeLeft_Lock;
	public GameObject m_Info_FriendShip_Bar;
	public GameObject m_Info_FriendShip_Value_Label;
	public GameObject m_Info_Kick;
	public GameObject m_Info_NotHere;
	public GameObject m_Info_New;
	public GameObject m_Info_Face_Sprite;
	public GameObject m_Info_Flag_Sprite;
	public GameObject m_Info_Name_Label;
	public GameObject m_Info_Desc_Label;
	public GameObject m_Info_Lock;
	 
	/// <summary>
	/// Grid slot last passed to SetFocus_Item, reused by Refresh_For_CashStore to redraw the same
	/// slot.
	/// </summary>
	private int mi_Focus_Item;
	private int mi_Focus_CLIENT_ID  = -1;          // 0 ~ 57
	/// <summary>
	/// Client index used for all save-data and table lookups; -1 means nothing is focused, which
	/// makes OnClick_Client_Kick return early.
	/// </summary>
	private int mi_Focus_CLIENT_ABS = -1;
	 
	/// <summary>
	/// Seconds accumulated since the last countdown redraw.
	/// </summary>
	private float g_t;
	public StringBuilder m_strBuilder = new StringBuilder();

	 
	void Awake()
	{
	}
	void Start()
	{
	}
	void Update()
	{
		// Skips the timer while the panel is hidden, so time only accumulates while it is shown.
		if(!m_Info_Panel.active){
			return;
		}
		g_t += Time.deltaTime;
		// Resets to zero rather than subtracting one, so leftover time is dropped and the label
		// updates roughly once a second.
		if(1.00f < g_t){
			g_t = 0.00f;
			RefreshUI_ClientTimeLeft();
		}
	}

	
	public void Refresh_For_CashStore(){
		SetFocus_Item(mi_Focus_Item);
	}
	/// <summary>
	/// Clears the focus so RefreshUI_ClientTimeLeft and OnClick_Client_Kick see no client until
	/// SetFocus_Item runs again.
	/// </summary>
	public void ResetFocusItemInfo()
	{
		mi_Focus_Item = 0;
		mi_Focus_CLIENT_ABS = -1;
		mi_Focus_CLIENT_ID  = -1;
	}
	 
	public void SetFocus_Item(int ai_focus_item)
	{
		m_Info_Panel.SetActive(true);
		 
		// Clears the highlight on all 58 slots before highlighting only the chosen one.
		for(int i=0; i<58; i++){  mX_Window_Common.SetItemColor_UnActivated(i);  }
		 
		mX_Window_Common.SetItemColor_Activated(ai_focus_item);  
		 
		mi_Focus_Item             = ai_focus_item;
		mi_Focus_CLIENT_ID        = mi_Focus_CLIENT_ABS = mX_Window_Common.m_vItemIndexX[ai_focus_item];
		// Saved so Refresh_UI can restore focus to this client after the grid is rebuilt.
		mGAMEDATA.m_S_WD_Lastest_CilentID = (sbyte)mX_Window_Common.m_vItemIndexX[ai_focus_item];
		 
		bool b_unlock = true;
		if(eHaveStatus.LOCK == mGAMEDATA.m_vS_WD_Client_Value[mi_Focus_CLIENT_ABS]){
			b_unlock = false;
		}
		 
		// Viewing an unlocked client marks its new notification as confirmed and hides both the
		// slot badge and the panel badge; locked clients keep their flag.
		if(b_unlock){
			if(eNewNotify.Not_Confirm == mGAMEDATA.m_vS_WD_Client_NewNotify[mi_Focus_CLIENT_ABS]){
				mX_Window_Common.m_vItems_NewX[ai_focus_item].SetActive(false);
				m_Info_New.SetActive(false);
			}
			mGAMEDATA.m_vS_WD_Client_NewNotify[mi_Focus_CLIENT_ABS] = eNewNotify.Confirm;
		} else {
		}
		 
		m_Info_Panel.SetActive(true);
		// Each lock overlay covers one section of the panel, so a locked client shows the layout
		// with its values hidden.
		m_GiftNum_Lock      .SetActive(!b_unlock);
		m_SalesAcc_Lock     .SetActive(!b_unlock);
		m_SalesDetail_Lock  .SetActive(!b_unlock);
		m_SampleNum_Lock    .SetActive(!b_unlock);
		m_VisitNum_Lock     .SetActive(!b_unlock);
		m_Favor_Lock        .SetActive(!b_unlock);
		m_Info_Lock         .SetActive(!b_unlock);
		m_TimeLeft_Lock     .SetActive(!b_unlock);
		 
		int li_friendship_lv = (int)mGAMEDATA.m_vS_WD_Client_FriendShipLv_0_19[mi_Focus_CLIENT_ABS];
		// Level 20 gets a red MAX tag; the bracketed hex code and [-] are UILabel colour markup.
		if(20 == li_friendship_lv){
			m_GiftNum_Value_Label.GetComponent<UILabel>().text = string.Format("{0} [ff0000]MAX[-]", mGAMEDATA.m_vS_WD_Client_FriendShipLv_0_19[mi_Focus_CLIENT_ABS]);
		} else {
			m_GiftNum_Value_Label.GetComponent<UILabel>().text = string.Format("{0}", mGAMEDATA.m_vS_WD_Client_FriendShipLv_0_19[mi_Focus_CLIENT_ABS]);
		}
		m_SalesAcc_Value_Label.GetComponent<UILabel>().text    = string.Format("{0:n0} HIGH", mGAMEDATA.m_vS_WD_Client_TotalSales_Acc[mi_Focus_CLIENT_ABS]);
		// Per-purchase averages are computed only when the purchase count is positive, which
		// avoids dividing by zero; total sales 1000, weight 60 and 4 purchases give "250 HIGH,
		// 15G".
		if(0 < mGAMEDATA.m_vS_WD_Client_BuyProductCnt_Acc[mi_Focus_CLIENT_ABS]){
			m_SalesDetail_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0} HIGH, {1:n0}G", 
				mGAMEDATA.m_vS_WD_Client_TotalSales_Acc[mi_Focus_CLIENT_ABS] / mGAMEDATA.m_vS_WD_Client_BuyProductCnt_Acc[mi_Focus_CLIENT_ABS],
				mGAMEDATA.m_vS_WD_Client_TotalWeight_Acc[mi_Focus_CLIENT_ABS] / mGAMEDATA.m_vS_WD_Client_BuyProductCnt_Acc[mi_Focus_CLIENT_ABS]);
		} else {
			m_SalesDetail_Value_Label.GetComponent<UILabel>().text = string.Format("0 HIGH, 0G");
		}
		m_SampleNum_Value_Label.GetComponent<UILabel>().text   = string.Format("{0:n0}", mGAMEDATA.m_vS_WD_Client_GetSampleProductCnt_Acc[mi_Focus_CLIENT_ABS]);
		m_VisitNum_Value_Label.GetComponent<UILabel>().text    = string.Format("{0:n0}", mGAMEDATA.m_vS_WD_Client_VisitNum_Acc[mi_Focus_CLIENT_ABS]);
		 
		RefreshUI_ClientTimeLeft();
		 
		// Static client definition indexed by the same client number, supplying the preferred weed
		// type, effect and taste shown as icons.
		GameConstData_Client l_Client = GameConstData.dul.m_Const_lstClients[mi_Focus_CLIENT_ABS];
		GameCommonStruct.SetSprite_WeedType(l_Client.m_eTypeWeed, ref m_Favor_Type_Sprite);
		GameCommonStruct.SetSprite_WeedBuff(l_Client.m_eUseEffect, ref m_Favor_Buff_Sprite);
		GameCommonStruct.SetSprite_WeedFlavor(l_Client.m_eTaste, ref m_Favor_Flavor_Sprite);
		 
		int li_clientid = (int)mGAMEDATA.m_vS_WD_Client_FriendShipLv_0_19[mi_Focus_CLIENT_ABS];
		// At level 20 the bar is full and reads MAX; below that, progress is current experience
		// over the level's Bonus_BaseUnlock_Room_Exact value from the rank table.
		if(20 == li_clientid){
			m_Info_FriendShip_Bar.GetComponent<UIScrollBar>().barSize = 1.00f;
			m_Info_FriendShip_Value_Label.GetComponent<UILabel>().text = string.Format("MAX");
		} else {
			long ll_friendship_exp = mGAMEDATA.m_vS_WD_Client_FriendShipExp_Current[mi_Focus_CLIENT_ABS];
			long ll_friendship_exp_max = (long)GameConstData.dul.m_Const_lstRank[li_clientid].Bonus_BaseUnlock_Room_Exact;
			// For example, 30 of 120 experience gives a bar of 0.25 and the label "30/120"; any
			// excess is clamped to a full bar and labelled MAX.
			float lf_bar_val = (float)ll_friendship_exp / (float)ll_friendship_exp_max;
			if(1.00f < lf_bar_val){
				lf_bar_val = 1.00f;
			}
			m_Info_FriendShip_Bar.GetComponent<UIScrollBar>().barSize = lf_bar_val;
			if(ll_friendship_exp > ll_friendship_exp_max){
				m_Info_FriendShip_Value_Label.GetComponent<UILabel>().text = string.Format("MAX");
			} else {
				m_Info_FriendShip_Value_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", ll_friendship_exp, ll_friendship_exp_max);
			}
		}
		 
		bool lb_here = false;
		// Counts the client as present only at the entrance or one of the six chairs, which
		// decides whether the kick button or the not-here notice is shown.
		switch(mGAMEDATA.m_S_WD_Client_PositionType[mi_Focus_CLIENT_ABS]){
		case eGameClient_PositionType.Entrance:
		case eGameClient_PositionType.Chair_00:
		case eGameClient_PositionType.Chair_01:
		case eGameClient_PositionType.Chair_02:
		case eGameClient_PositionType.Chair_03:
		case eGameClient_PositionType.Chair_04:
		case eGameClient_PositionType.Chair_05:		lb_here = true;		break;
		default:
			break;
		}
		m_Info_Kick   .SetActive( lb_here);
		m_Info_NotHere.SetActive(!lb_here);
		 
		GameCommonStruct.SetSprite_Client(mi_Focus_CLIENT_ABS, ref m_Info_Face_Sprite);
		// Negative status values draw the locked frame on the face sprite; all other values draw
		// the full frame.
		if(-1 >= (int)mGAMEDATA.m_vS_WD_Client_Value[mi_Focus_CLIENT_ABS]){
			m_Info_Face_Sprite.GetComponent<UISprite>().spriteName = GameCommonStruct.gs_PROPS____________Lock;
		} else {
			m_Info_Face_Sprite.GetComponent<UISprite>().spriteName = GameCommonStruct.gs_PROPS____________Full;
		}
		 
		// Illustration values 0 and 255 both mean no flag; other values go through
		// RegionDataSingleton, which fills a shared string array whose first entry is used as the
		// flag sprite name.
		if((0 != l_Client.m_bIllustration) && (255 != l_Client.m_bIllustration)){
			m_Info_Flag_Sprite.SetActive(true);
			RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_strArray_RegionID, l_Client.m_bIllustration);
			m_Info_Flag_Sprite.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_strArray_RegionID[0];
		} else {
			m_Info_Flag_Sprite.SetActive(false);
		}
		 
		// Client 7 gives the key "ClientName_07"; GetLocalizeString replaces the key in place with
		// the localized text, which is then written to the label.
		ms_LocalizeKey = string.Format("ClientName_{0:D2}", mi_Focus_CLIENT_ABS);
		m_Info_Name_Label.GetComponent<Custom_UILocalize>().key = ms_LocalizeKey;
		m_Info_Name_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref ms_LocalizeKey);
		m_Info_Name_Label.GetComponent<UILabel>().text = ms_LocalizeKey;
		 
		// The shared builder is reset by length before it composes the job line, a newline and the
		// ailment line.
		m_strBuilder.Length = 0;
		ms_LocalizeKey = string.Format("ClientJob_{0:D2}", (int)l_Client.m_eWork);
		m_Info_Desc_Label.GetComponent<Custom_UILocalize>().key = ms_LocalizeKey;
		m_Info_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref ms_LocalizeKey);
		m_strBuilder.Append(ms_LocalizeKey);	m_strBuilder.Append("\n");
		ms_LocalizeKey = string.Format("Client_Disease_{0:D2}", (int)l_Client.m_eUsePurposeType);
		m_Info_Desc_Label.GetComponent<Custom_UILocalize>().key = ms_LocalizeKey;
		m_Info_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref ms_LocalizeKey);
		m_strBuilder.Append(ms_LocalizeKey);
		m_Info_Desc_Label.GetComponent<UILabel>().text = m_strBuilder.ToString();
	}
	 
	private void RefreshUI_ClientTimeLeft()
	{
		 
		// Returns when no client is focused, as after ResetFocusItemInfo and before the first
		// SetFocus_Item.
		if(0 > mi_Focus_CLIENT_ID){
			return;
		}
		 
		 
		int li_secleft = mGAMEDATA.m_vS_WD_Cilent_TimeLeftSec[mi_Focus_CLIENT_ID];
		// Splits seconds into minutes and zero-padded seconds, so 125 seconds shows as "2:05".
		int li_min = li_secleft / 60;
		int li_sec = li_secleft - li_min * 60;
		m_TimeLeft_Value_Label.GetComponent<UILabel>().text = string.Format("{0}:{1:D2}", li_min, li_sec);
	}
	 
	public void Refresh_UI()
	{
		// Does nothing until the common component reports that its item slots are built.
		if(!mX_Window_Common.m_bInit_Item) return;
		 
		// Hides every slot and sets each map entry to -1 so no stale client mapping survives the
		// rebuild.
		for(int i=0; i<58; i++){
			mX_Window_Common.Item_Hide(i);
			mX_Window_Common.m_vItemIndexX[i] = -1;
			mX_Window_Common.SetItemColor_UnActivated(i);
		}
		m_Info_Panel.SetActive(false);
		 
		int li_item_cnt = 0;
		bool lb_found_new = false;
		// Clients are shown in catalogue order, so slot i ends up holding client i.
		for(int i=0; i<58; i++){
			GameConstData_Client l_Client = GameConstData.dul.m_Const_lstClients[i];
			mX_Window_Common.Item_Show(li_item_cnt);
			mX_Window_Common.m_vItemIndexX[li_item_cnt] = i;
			lb_found_new = (eNewNotify.Not_Confirm == mGAMEDATA.m_vS_WD_Client_NewNotify[i]);
			 
			// Promotes a locked client to NotHave once the player rank reaches the client's
			// m_bActiveClient threshold; this writes to the save data, not just the display.
			if(eHaveStatus.LOCK == mGAMEDATA.m_vS_WD_Client_Value[i] && mGAMEDATA.m_S_Rank >= l_Client.m_bActiveClient){
				mGAMEDATA.m_vS_WD_Client_Value[i] = eHaveStatus.NotHave;
			}
			 
			if(eHaveStatus.LOCK == mGAMEDATA.m_vS_WD_Client_Value[i]){
				mX_Window_Common.m_vItems_1_Full_UISpriteX[li_item_cnt].GetComponent<UISprite>().spriteName = GameCommonStruct.gs_PROPS____________Lock;
				mX_Window_Common.m_vItems_Lock_SpriteX[li_item_cnt].SetActive(true);
				mX_Window_Common.m_vItems_UnLock_Level_LabelX[li_item_cnt].SetActive(false);
				// Locked clients show no new badge even when their notification is unconfirmed.
				lb_found_new = false;
			} else {
				mX_Window_Common.m_vItems_1_Full_UISpriteX[li_item_cnt].GetComponent<UISprite>().spriteName = GameCommonStruct.gs_PROPS____________Full;
				mX_Window_Common.m_vItems_Lock_SpriteX[li_item_cnt].SetActive(false);
				mX_Window_Common.m_vItems_UnLock_Level_LabelX[li_item_cnt].SetActive(false);
			}
			// Status 0 adds the not-owned overlay on top of the regular frame.
			if(0 == mGAMEDATA.m_vS_WD_Client_Value[i]){
				mX_Window_Common.m_vItems_Not_Have_SpriteX[li_item_cnt].SetActive(true);
			} else {
				mX_Window_Common.m_vItems_Not_Have_SpriteX[li_item_cnt].SetActive(false);
			}
			mX_Window_Common.m_vItems_NewX[li_item_cnt].SetActive(lb_found_new);
			mX_Window_Common.m_vItems_1_Full_UISpriteX[li_item_cnt].SetActive(true);
			GameCommonStruct.SetSprite_Client(i, ref mX_Window_Common.m_vItems_1_Full_UISpriteX[li_item_cnt]);
			mX_Window_Common.m_vItems_2_Seed_BG_UISpriteX[li_item_cnt].SetActive(false);
			li_item_cnt ++;
		}
		Refresh_RecordCounting_UI();
		 
		Check_Lock();
		int li_goto_item = 0;
		// A negative stored ID skips refocusing and leaves the panel hidden; otherwise the scan
		// takes the last slot mapped to that client and falls back to slot 0 if none matches.
		if(0 <= mGAMEDATA.m_S_WD_Lastest_CilentID){
			for(int i=0; i<58; i++){
				if(mGAMEDATA.m_S_WD_Lastest_CilentID == mX_Window_Common.m_vItemIndexX[i]){
					li_goto_item = i;
				}
			}
			SetFocus_Item(li_goto_item);
			mX_Window_Common.Container_Reposition(li_goto_item);
		}
	}
	private void Refresh_RecordCounting_UI()
	{
		 
		int li_item_cnt = 0;
		int li_have_cnt = 0;
		// Counts all 58 entries and those with status 1 or above, producing a label such as "12 /
		// 58".
		for(int i=57; i>=0; i--){
			li_item_cnt ++;
			if(1 <= (int)mGAMEDATA.m_vS_WD_Client_Value[i]){
				li_have_cnt ++;
			}
		}
		mX_Window_Common.m_Record_Num_Label.SetActive(true);
		mX_Window_Common.m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", li_have_cnt, li_item_cnt);
	}
	 
	public void OnClick_Client_Kick(GameObject lo_btn)
	{
		// Runs the window's general click handler before the focus check, so it fires even when no
		// client is focused.
		GetComponent<X_Window_Room_Inventory>().OnClick_UIArea();
		 
		if(0 > mi_Focus_CLIENT_ABS){
			return;
		}
		 
		// Removes a tenth of current friendship experience, truncated but at least 1, with a floor
		// of zero: 55 drops to 50, 3 drops to 2, and 0 stays 0.
		int li_client_exp = (int)(mGAMEDATA.m_vS_WD_Client_FriendShipExp_Current[mi_Focus_CLIENT_ABS] * 0.10f);
		if(0 >= li_client_exp){
			li_client_exp = 1;
		}
		mGAMEDATA.m_vS_WD_Client_FriendShipExp_Current[mi_Focus_CLIENT_ABS] -= li_client_exp;
		if(0 > mGAMEDATA.m_vS_WD_Client_FriendShipExp_Current[mi_Focus_CLIENT_ABS]){
			mGAMEDATA.m_vS_WD_Client_FriendShipExp_Current[mi_Focus_CLIENT_ABS] = 0;
		}
		 
		// Sends the client out through the lobby window, then closes the inventory window.
		m_Window_Room.GetComponent<Window_Room_Lobby>().Do_Exit_Client(mi_Focus_CLIENT_ABS);
		 
		mX_Window.OnClick_CLOSE(null);
	}
	public void Check_Lock()
	{
	}
	 
	 
	public void OnGameInit()
	{
		// Each reference is fetched only while it is still null, so repeated calls keep the first
		// components found.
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
