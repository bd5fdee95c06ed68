/*
 * Fills the fertilizer info panel of the room inventory window and handles its unlock, buy and
 * select buttons, reading and writing save data held in the GameLogicData_LoadSave component found
 * on m_GAMELOGIC. OnGameInit must run first, because every other method uses the cached save data
 * and sibling window components it looks up. SetFocus_Item is the central redraw: it maps a list
 * index to a fertilizer ID, updates the NEW flag, cost, stock, stat and buff labels, and decides
 * which buttons show. The click handlers hand buy and unlock work to
 * X_Window_Room_Inventory_Common. Selecting assigns the fertilizer to the current cultivation
 * slot, adjusts stock counts, notifies GameOnOffManager and closes the window.
 */
using System;
using UnityEngine;

namespace GameLogic
{
	public class X_Window_Room_Inventory_Common_Soil_Info : MonoBehaviour
	{
		/// <summary>
		/// Scene object that carries the save data component and the GameOnOffManager told about a
		/// selection.
		/// </summary>
		public GameObject m_GAMELOGIC;

		// LoadSave에 굉장히 자주 사용되서 따로 변수로 둔다.
		GameLogicData_LoadSave	S;
		/// <summary>
		/// Sibling components on this GameObject, cached by OnGameInit; the common one owns the
		/// item list, its index-to-ID table and the shared buy and unlock logic.
		/// </summary>
		X_Window_Room_Inventory	X_WindowsUI;
		X_Window_Room_Inventory_Common	X_WindowsUI_Common;


		// Localize 사용을 위해서 쓰이는 임시 스트링 저장변수.
		string	m_strLocalTemp;

		/// <summary>
		/// Root of the info panel; SetFocus_Item activates it before anything else.
		/// </summary>
		public GameObject	m_Info_Panel;

		public GameObject	m_UnlockNow_Btn;
		public GameObject	m_UnlockNow_Value_Label;

		public GameObject	m_Buy_Btn;
		public GameObject	m_Buy_Help_Sprite;
		public GameObject	m_Buy_CostType_Sprite;
		public GameObject	m_Buy_CostValue_Label;
		public GameObject	m_Buy_Lock;
		public GameObject	m_Buy_Lock_Full_Label;
		public GameObject	m_Buy_Lock_Icon_Sprite;

		public GameObject	m_Select_Btn;
		public GameObject	m_Select_Help_Sprite;

		/// <summary>
		/// NEW badge on the info panel; the item list has its own badge per entry in m_vItems_NewX.
		/// </summary>
		public GameObject	m_New;

		public GameObject	m_QualityUPRate_Label;
		public GameObject	m_VitalPreservationUPRate_Label;

		public GameObject	m_Soil_Sprite;
		public GameObject	m_SoilName_Label;
		public GameObject	m_Stock_Num_Label;

		public GameObject	m_BuffInfo_Simple_BG;
		public GameObject	m_BuffInfo_Simple_ShowDetail_Btn;
		public GameObject	m_BuffInfo_Simple_Label;

		/// <summary>
		/// Detail labels 1 to 12 show, in order, Master_Lv_0 to Master_Lv_9, Type and
		/// Master_Lv_Choose of the focused fertilizer.
		/// </summary>
		public GameObject	m_BuffInfo_Detail_BG;
		public GameObject	m_BuffInfo_Detail_ShowSimple_Btn;
		public GameObject	m_BuffInfo_Detail_1_Label;
		public GameObject	m_BuffInfo_Detail_2_Label;
		public GameObject	m_BuffInfo_Detail_3_Label;
		public GameObject	m_BuffInfo_Detail_4_Label;
		public GameObject	m_BuffInfo_Detail_5_Label;
		public GameObject	m_BuffInfo_Detail_6_Label;
		public GameObject	m_BuffInfo_Detail_7_Label;
		public GameObject	m_BuffInfo_Detail_8_Label;
		public GameObject	m_BuffInfo_Detail_9_Label;
		public GameObject	m_BuffInfo_Detail_10_Label;
		public GameObject	m_BuffInfo_Detail_11_Label;
		public GameObject	m_BuffInfo_Detail_12_Label;



		int		m_Focus_Item; // : 선택된 아이템의 인덱스 번호.

		// ItemFocus가 True 였던 버튼을 최상단에 두기 위한 변수.
		int		m_FocusItemInfo_FertilizerID = (-1);
		/// <summary>
		/// Fertilizer ID (not list index) the buttons act on; SetFocus_Item sets it to the same
		/// value as m_FocusItemInfo_FertilizerID.
		/// </summary>
		int		m_FocusItemInfo_FertilizerID_Using = (-1);

		// Soil_info는 Buyable, select 두 경우 다 선택 되면 자동으로 열리므로
		// 자동으로 On되도록 추가.(02.27)
		bool	m_bDetail_Info_Simple = true;

		/// <summary>
		/// Redraws the panel for the list index last focused, so stock and cost reflect purchases
		/// made elsewhere.
		/// </summary>
		public void Refresh_For_CashStore()
		{
			SetFocus_Item( m_Focus_Item );
		}
		/// <summary>
		/// Clears focus back to list index 0 with no fertilizer ID; IDs stay -1 until the next
		/// SetFocus_Item.
		/// </summary>
		public void ResetFocusItemInfo()
		{
			m_Focus_Item = 0;
			m_FocusItemInfo_FertilizerID = (-1);
			m_FocusItemInfo_FertilizerID_Using = (-1);
		}



		//-----------------------------------------------------------------------//
		public void SetFocus_Item ( int iItemIndex )
		{
			// 활성화 시키는게 1순위
			m_Info_Panel.SetActive( true );


			// 역활 분리.
			// Item_Panel - item_unlock_btn : 선택한 아이템 색상 및 기능.
			// Soil_info의 Unlock -> Select 버튼 등받이.
			for( int i=0 ; i<58 ; i++)
			{
				// Clears the highlight on list entries 0 through 57, then highlights only the
				// chosen entry.
				X_WindowsUI_Common.SetItemColor_UnActivated ( i );
			}
			X_WindowsUI_Common.SetItemColor_Activated ( iItemIndex );

			//-------------------------------------------------
			m_Focus_Item = iItemIndex;

			// The common component's m_vItemIndexX table turns the list index into a fertilizer
			// ID, which then indexes every save and const table below.
			m_FocusItemInfo_FertilizerID = m_FocusItemInfo_FertilizerID_Using = X_WindowsUI_Common.m_vItemIndexX[iItemIndex];

			// Soil_Info 내부의 처리.
			// SetFocus_Item( int ) 이 함수 내부 참조. CommonItemIndex를 통해 FertilizerID를 가지고 와야한다.
			S.m_S_WD_Lastest_FertilizerID = ((System.SByte)X_WindowsUI_Common.m_vItemIndexX[iItemIndex]);
			//////////////////////////////////////////////////////////////////////////
			bool bItemIDInside = true;


			//>>>>>>> New & Lock 체크 <<<<<<<<<<//

			//
			if ( S.m_vS_WD_FERTILIZER_Value[m_FocusItemInfo_FertilizerID] == eHaveStatus.LOCK )
			{
				// A locked fertilizer keeps its NEW state unchanged in the save data, so it can
				// still show as new once unlocked.
				bItemIDInside = false;
				m_New.SetActive( false );			// NEW는 해금 여부와는 다소 관계 없지만, 해금되어있지 않으면 NEW가 보여지면 안되서 예외처리.
			}
			else if( S.m_vS_WD_FERTILIZER_NewNotify[m_FocusItemInfo_FertilizerID] == eNewNotify.Confirm )
			{
				m_New.SetActive( false );
				X_WindowsUI_Common.m_vItems_NewX[iItemIndex].SetActive( false );
			}
			else
			{
				m_New.SetActive( true );
				X_WindowsUI_Common.m_vItems_NewX[iItemIndex].SetActive( true );
			}


			// The else branch above shows NEW for any state other than Confirm; a Not_Confirm
			// entry is then flipped to Confirm, so NEW appears on the first focus and is hidden on
			// the next one.
			if ( bItemIDInside )
			{
				// Confirm 상태이면 보여주지 않아도 된다.
				if ( S.m_vS_WD_FERTILIZER_NewNotify[m_FocusItemInfo_FertilizerID] == eNewNotify.Not_Confirm )
				{
					S.m_vS_WD_FERTILIZER_NewNotify[m_FocusItemInfo_FertilizerID] = eNewNotify.Confirm;
				}
			}


			//---------------------- Lock용 Dic Weapon의 STAT 참조.------------------------//
			// 토양 정보 Main Stat 세팅.
			GameConstData_Props ref_Props_Const = GameConstData.dul.m_Const_lstProps_Fertilizer[m_FocusItemInfo_FertilizerID];
			
			
			//>>>>>>>>> Unlock_Panel <<<<<<<<<<//
			// Unlock Dig 갱신.
			// 01). OnBtn_Tower_Lock_Val (갱신)
			// 02). OnBtn_Tower_Using( 먼저 끔. )
			// 03). OnBtn_Tower_Lock(먼저 끔. )
			m_Buy_Lock_Icon_Sprite.SetActive(true);
			// Resets the lock icon and full label to their defaults before the shared refresh
			// below decides their final state from stock and lock status.
			m_Buy_Lock_Full_Label.SetActive(false);				// Focus 된 아이템에 대해서 Refresh.
			// Stock, Btn,...
			int	vHaveNum = S.m_vS_WD_FERTILIZER_HaveNum[m_FocusItemInfo_FertilizerID];
			// Have and using counts are passed as the same value to the shared refresh.
			int vUsingNum = vHaveNum;

			// The refs let the common component set text and visibility on this panel's own
			// widgets.
			X_WindowsUI_Common.Props_Common_Refresh_HaveNum_BuyBtn(
				eGameRoomPropsType.Fertilizer, vHaveNum, vUsingNum,
				S.m_vS_WD_FERTILIZER_Value[m_FocusItemInfo_FertilizerID],
				ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite );

			// 판매 아이콘 출력.
			if( ( m_FocusItemInfo_FertilizerID == 0 ) && ( vHaveNum == 0 ) )
			{
				// Buy hint appears only for fertilizer ID 0 while none is held.
				m_Buy_Help_Sprite.SetActive ( true );
			}
			else
			{
				// Init
				m_Buy_Help_Sprite.SetActive ( false );
			}


			//Main Buy Info Refresh
			if( ref_Props_Const.LockCost == 0 && ref_Props_Const.UnlockCost == 0 )
			{
				// Cost display picks one of three cases: both costs 0 shows the HIGH currency icon
				// with "0 (FREE)"; LockCost 0 alone shows HIGH with UnlockCost; otherwise it shows
				// Diamond with LockCost. Example: LockCost 0, UnlockCost 1500 gives HIGH and
				// "1,500" under an English culture.
				GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("0 (FREE)");
			}
			else if( ref_Props_Const.LockCost == 0 )
			{
				GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.HIGH, ref m_Buy_CostType_Sprite);
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", ref_Props_Const.UnlockCost);
			}
			else
			{
				GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref m_Buy_CostType_Sprite);
				m_Buy_CostValue_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", ref_Props_Const.LockCost);
			}


			//Main Select Info // 출전 가능인 경우가 있다. //
			// Main Stat을 구한다.
			if( S.m_Room_Operation_Type == eGameRoom_Operation.Soil_Select )
			{
				// Select 버튼 보여준다.
				m_Select_Btn.SetActive ( true );

				// 비료 개수가 0이면 버튼 숨김.
				if (S.m_vS_WD_FERTILIZER_HaveNum[m_FocusItemInfo_FertilizerID] <= 0)
				{
					// Select is offered only in Soil_Select mode and only while at least one is
					// held, since selecting consumes one.
					m_Select_Btn.SetActive(false);
				}

				// The select hint sprite shows while rank is below 3.
				if( S.m_S_Rank >= 3 )
				{
					m_Select_Help_Sprite.SetActive ( false );
				}
				else
				{
					m_Select_Help_Sprite.SetActive ( true );
				}
			}
			else
			{
				// Select 버튼 숨김.
				m_Select_Btn.SetActive ( false );
			}



			// 해금 관련 기능 Off
			m_UnlockNow_Btn.SetActive( false );



			// Focus 색상.
			// Soil 이미지.
			GameCommonStruct.SetSprite_Soil(m_FocusItemInfo_FertilizerID, ref m_Soil_Sprite );


			// >>>> ItemName을 샤용하는 라벨에서 공통적으로 사용되는 코드 . <<< //


			if ( S.m_vS_WD_FERTILIZER_Value[m_FocusItemInfo_FertilizerID] == eHaveStatus.LOCK )
			{
				m_Soil_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_LOCK;

				// 정찰 가능 여부..
				if(  GameCommonStruct.IsPossible_UnlockNow( ref_Props_Const.GradeLimit, S.m_S_Rank ) == true )
				{
					// Unlock-now is shown only for a locked fertilizer whose GradeLimit the
					// current rank passes in IsPossible_UnlockNow; its label shows DestoryCost.
					m_UnlockNow_Btn.SetActive( true );
					m_UnlockNow_Value_Label.GetComponent<UILabel>().text = string.Format("{0:n0}", ref_Props_Const.DestoryCost);
				}
			}
			else
			{
				m_Soil_Sprite.GetComponent<UISprite>().color = GameCommonStruct.COLOR_UNLOCK;
			}
			// Builds a two-digit localization key, e.g. ID 7 gives "Room_SoilName_07";
			// GetLocalizeString receives it by ref and whatever it leaves in the variable becomes
			// the label text.
			m_strLocalTemp = string.Format("Room_SoilName_{0:D2}", m_FocusItemInfo_FertilizerID );
			m_SoilName_Label.GetComponent<Custom_UILocalize>().key = m_strLocalTemp;
			m_SoilName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_strLocalTemp );
			m_SoilName_Label.GetComponent<UILabel>().text = m_strLocalTemp;



			//>>>>>>>>> 품종 Stat Refresh..!! <<<<<<<<//
			//품질 향상률 & 보존기한 연장 변화치.
			if( S.m_vS_WD_FERTILIZER_Value[m_FocusItemInfo_FertilizerID] == eHaveStatus.LOCK )
			{
				// Locked fertilizers hide their stats behind question marks.
				m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲?%" );
				m_VitalPreservationUPRate_Label.GetComponent<UILabel>().text = string.Format(	"?%" );
			}
			else
			{
				// Condition is printed with two decimals, e.g. 12 gives "▲12.00%"; PS_Wee_Yield is
				// printed as is.
				m_QualityUPRate_Label.GetComponent<UILabel>().text = string.Format("▲{0:F2}%",	ref_Props_Const.Condition );
				m_VitalPreservationUPRate_Label.GetComponent<UILabel>().text = string.Format(	"{0}%",		ref_Props_Const.PS_Wee_Yield );
			}


			//>>>>>> 토양 버프 정보 - 상세 <<<<<<<////
			
			if( m_bDetail_Info_Simple == true )
			{
				// Simple or detail buff panel follows the last toggle, which starts as simple.
				m_BuffInfo_Simple_BG.SetActive( true );
				
				
				m_BuffInfo_Detail_BG.SetActive( false );
			}
			else
			{
				m_BuffInfo_Simple_BG.SetActive( false );
				
				
				m_BuffInfo_Detail_BG.SetActive( true );
			}
			
			
			
			//토양 정보 DETAIL Info Update. Simple도 처리. : 잠겨있는 토양은 노출 안시킴.
			if( m_UnlockNow_Btn.activeSelf == true )
			{
				// Buff panels stay hidden while the unlock-now button is up, which happens only
				// for a locked fertilizer.
				m_BuffInfo_Simple_BG.SetActive( false );
				m_BuffInfo_Detail_BG.SetActive( false );
			}

			
			//비료 Buff
			int ibuf_total = 0;
			// Sums the twelve buff fields for the simple view. Example: Master_Lv_0 = 2, Type = 3,
			// the rest 0 gives total 5, simple label "+5", detail label 1 "+2", detail label 11
			// "+3" and the others blank.
			ibuf_total += ref_Props_Const.Master_Lv_0;
			ibuf_total += ref_Props_Const.Master_Lv_1;
			ibuf_total += ref_Props_Const.Master_Lv_2;
			ibuf_total += ref_Props_Const.Master_Lv_3;
			ibuf_total += ref_Props_Const.Master_Lv_4;
			ibuf_total += ref_Props_Const.Master_Lv_5;
			ibuf_total += ref_Props_Const.Master_Lv_6;
			ibuf_total += ref_Props_Const.Master_Lv_7;
			ibuf_total += ref_Props_Const.Master_Lv_8;
			ibuf_total += ref_Props_Const.Master_Lv_9;
			ibuf_total += ref_Props_Const.Type;
			ibuf_total += ref_Props_Const.Master_Lv_Choose;

			//============
			if( ibuf_total == 0 )
			{
				// A zero total hides both buff panels, overriding the choices made above.
				m_BuffInfo_Simple_BG.SetActive( false );
				m_BuffInfo_Detail_BG.SetActive( false );
			}
			else
			{
				m_BuffInfo_Simple_Label.GetComponent<UILabel>().text = string.Format("+{0}", ibuf_total );

				if( ref_Props_Const.Master_Lv_0 == 0 )
				{
					// Zero entries show an empty label instead of "+0".
					m_BuffInfo_Detail_1_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_1_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_0 );
				}
				if( ref_Props_Const.Master_Lv_1 == 0 )
				{
					m_BuffInfo_Detail_2_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_2_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_1 );
				}
				if( ref_Props_Const.Master_Lv_2 == 0 )
				{
					m_BuffInfo_Detail_3_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_3_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_2 );
				}
				if( ref_Props_Const.Master_Lv_3 == 0 )
				{
					m_BuffInfo_Detail_4_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_4_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_3 );
				}
				if( ref_Props_Const.Master_Lv_4 == 0 )
				{
					m_BuffInfo_Detail_5_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_5_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_4 );
				}
				if( ref_Props_Const.Master_Lv_5 == 0 )
				{
					m_BuffInfo_Detail_6_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_6_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_5 );
				}
				if( ref_Props_Const.Master_Lv_6 == 0 )
				{
					m_BuffInfo_Detail_7_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_7_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_6 );
				}
				if( ref_Props_Const.Master_Lv_7 == 0 )
				{
					m_BuffInfo_Detail_8_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_8_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_7 );
				}
				if( ref_Props_Const.Master_Lv_8 == 0 )
				{
					m_BuffInfo_Detail_9_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_9_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_8 );
				}
				if( ref_Props_Const.Master_Lv_9 == 0 )
				{
					m_BuffInfo_Detail_10_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_10_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_9 );
				}
				if( ref_Props_Const.Type == 0 )
				{
					m_BuffInfo_Detail_11_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_11_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Type );
				}
				if( ref_Props_Const.Master_Lv_Choose == 0 )
				{
					m_BuffInfo_Detail_12_Label.	GetComponent<UILabel>().text = string.Format( "" );
				}
				else
				{
					m_BuffInfo_Detail_12_Label.	GetComponent<UILabel>().text = string.Format( "+{0}", ref_Props_Const.Master_Lv_Choose );
				}
			}
		} // end : SetFocus_Item






		public void Refresh_UI()
		{
			// Shared refresh of the fertilizer list and info panel, then this panel's lock check.
			X_WindowsUI_Common.Props_Common_Refresh_UI(eGameRoomPropsType.Fertilizer, ref m_Info_Panel );

			Check_Lock();
		}

		public void OnClick_Soil_Unlock ( GameObject ga )
		{
			// Unlock work and its widget updates happen in the common component, keyed by the
			// focused fertilizer ID.
			X_WindowsUI_Common.Props_Common_Click_Unlock(eGameRoomPropsType.Fertilizer, ref m_Soil_Sprite,
				m_FocusItemInfo_FertilizerID_Using, ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite,
				ref m_UnlockNow_Btn );

			if( m_UnlockNow_Btn.activeSelf == true )
			{
				// Simple Info 숨김.
				m_BuffInfo_Simple_BG.SetActive( false );
			}
			else
			{
				m_BuffInfo_Simple_BG.SetActive( true );
			}

			// Redraws the whole panel with the value held in m_FocusItemInfo_FertilizerID_Using as
			// the argument, so costs, stats and buff panels reflect the new lock state.
			SetFocus_Item ( m_FocusItemInfo_FertilizerID_Using );
		}

		public void OnClick_Soil_Buy ( GameObject ga )
		{
			// Hides the buy hint before buying, since after a purchase the stock is no longer
			// zero.
			m_Buy_Help_Sprite.SetActive ( false );

			// Purchase and stock label update are done by the common component; Select is passed
			// so it can be updated with the new stock.
			X_WindowsUI_Common.Props_Common_Click_Buy(
				eGameRoomPropsType.Fertilizer, m_FocusItemInfo_FertilizerID_Using,
				ref m_Stock_Num_Label, ref m_Buy_Btn, ref m_Buy_Lock, ref m_Buy_Lock_Full_Label, ref m_Buy_Lock_Icon_Sprite,
				ref m_Select_Btn );
		}

		public void OnClick_Soil_Select ( GameObject ga )
		{
			// 배열의 중간에 위치한 것은 모두 메인 정보였기 때문에.. 위와같은 테스트를 간단히 함.
			if( m_FocusItemInfo_FertilizerID_Using < 0 || m_FocusItemInfo_FertilizerID_Using >= 20 )
			{
				// Rejects any fertilizer ID outside 0 to 19.
				return;
			}

			// Fertilizer 개수 없을 시 x
			if (S.m_vS_WD_FERTILIZER_HaveNum[m_FocusItemInfo_FertilizerID_Using] <= 0)
			{
				return;
			}


			int iSlot = S.m_Current_Selected_Cultivation_SlotID;

			if( iSlot < 0 )
			{
				// A negative slot ID means no cultivation slot is chosen, so nothing is assigned.
				return;
			}

			//>>>>>>>>> 개수 체크 되돌리기.. <<<<<<<<<//
			// 주어진 슬롯에 개수가 있다. && 품종이 null이 아니다
			// 수확이 안된 경우..
			if( S.m_vS_WD_ALLOC___Cultivation_CurrentTimeSec[iSlot] <= 0 )
			{
				// When the slot timer is at or below zero and the slot already holds a fertilizer,
				// that one goes back to stock. Example: slot 2 holds ID 4 and ID 6 is selected:
				// HaveNum[4] rises by 1, the slot takes ID 6, HaveNum[6] falls by 1. With the
				// timer above zero the old one is not returned.
				if( S.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlot] >= 0 )
				{
					// 이전 비료의 개수 원복.
					S.m_vS_WD_FERTILIZER_HaveNum[ S.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlot] ] ++;
				}
			}



			//이전 아이템 Unassigned 처리... 자동으로 뺏어옴.
			// ID 변경
			S.m_vS_WD_ALLOC___Cultivation_FertilizerID[iSlot] = ((System.SByte)m_FocusItemInfo_FertilizerID_Using);

			GameConstData_Props ref_Props_Const = GameConstData.dul.m_Const_lstProps_Fertilizer[m_FocusItemInfo_FertilizerID_Using];

			// Takes one from stock; the earlier check guarantees it was at least 1.
			S.m_vS_WD_FERTILIZER_HaveNum[m_FocusItemInfo_FertilizerID_Using] --;


			// Slot img 변경
			X_WindowsUI_Common.c_Room_Cultivation.RefreshUI_Slot ( iSlot );

			// Control PL 변경
			X_WindowsUI_Common.c_Room_Cultivation.RefreshUI_Slot_Control_Panel ( iSlot );



			// Hides Select, then notifies game logic of the new slot assignment and closes the
			// inventory window.
			m_Select_Btn.SetActive( false );


			m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_Select_Room_Props
			(
				eGameRoomPropsType.Fertilizer,
				iSlot,
				m_FocusItemInfo_FertilizerID_Using
			);

			X_WindowsUI.OnClick_CLOSE(null);
		}



		//>>>>>>> Soil_info_Buff_Info Control...
		public void OnClick_Soil_Detail_Info_Open ( GameObject a_go )
		{
			//간편한 버프정보 <-> 상세한 버프정보
			m_bDetail_Info_Simple = false;

			// Switches to the detail buff view; SetFocus_Item reuses m_bDetail_Info_Simple, so the
			// choice survives later redraws.
			if( m_bDetail_Info_Simple == true )
			{
				m_BuffInfo_Simple_BG.SetActive( true );


				m_BuffInfo_Detail_BG.SetActive( false );
			}
			else
			{
				m_BuffInfo_Simple_BG.SetActive( false );


				m_BuffInfo_Detail_BG.SetActive( true );
			}
		}
		public void OnClick_Soil_Detail_Info_Close ( GameObject a_go )
		{
			// Switches back to the simple buff view, which SetFocus_Item then keeps on later
			// redraws.
			m_bDetail_Info_Simple = true;

			if( m_bDetail_Info_Simple == true )
			{
				m_BuffInfo_Simple_BG.SetActive( true );


				m_BuffInfo_Detail_BG.SetActive( false );
			}
			else
			{
				m_BuffInfo_Simple_BG.SetActive( false );


				m_BuffInfo_Detail_BG.SetActive( true );
			}
		}
		
		
		

		
		public void Check_Lock()
		{
		}

		public void OnGameInit()
		{
			// Each lookup runs only while its field is still null, so repeated calls keep the
			// first components found.
			if( null == S )
			{
				S = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}


			if( null == X_WindowsUI )
			{
				X_WindowsUI = this.GetComponent<X_Window_Room_Inventory>();
			}

			if( null == X_WindowsUI_Common )
			{
				X_WindowsUI_Common = this.GetComponent<X_Window_Room_Inventory_Common>();
			}
		}

		public void OnGameLoaded()
		{
		}

		void Awake () {
		}

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}
	}
	
}
