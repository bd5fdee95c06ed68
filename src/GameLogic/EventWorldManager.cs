using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 이벤트 월드. Runs the two event scenes, Zoltar (a wish machine) and Rotary (a casino wheel),
	/// over the game: Spawn_* hides the game's world, panels and windows (remembering which were
	/// up), shows the event's world and UI and hands the arguments to UI_Event_Zoltar /
	/// UI_Event_Rotary; End_Event hides the event and brings back what was up before. Coming back
	/// re-enables the window the event was started from, so a window that checks
	/// GameOnOffManager.Check_EventWorld_From_Return_NeedCheck in OnEnable (Window_Room) takes the
	/// result then. If that window opens a message box while coming back
	/// (DONOT_CHANGE_STATUS_Y_WINDOWS), the message box layer is left as it is.
	/// </summary>
	public class EventWorldManager : MonoBehaviour
	{
		public GameObject	m_GAMELOGIC;

		public GameObject	m_UI_Event_Zoltar;
		public GameObject	m_UI_Event_Rotary;
		public GameObject	m_EventWorld_Rotary_Sphere;

		public GameObject	m_Zoltar_World;
		public GameObject	m_Zoltar_Success_Effect;

		public GameObject	m_Rotary_World;
		public GameObject	m_Rotary_Good_Effect;
		public GameObject	m_Rotary_Bad_Effect;

		private enum eEventStatus
		{
			None,
			Zoltar,
			Rotary,
		}

		private eEventStatus	m_eStatus = eEventStatus.None;
		private GameObject		m_TargetObject;
		private bool			m_bDoNotChange_Y_Windows = false;

		// What Spawn_* hid, and whether each was up.
		private GameObject[]	m_vHidden = new GameObject[11];
		private bool[]			m_vWasActive = new bool[11];
		private bool			m_bY_WasActive = false;

		public bool IsEventStatus()
		{
			return (eEventStatus.None != m_eStatus);
		}

		public bool IsEventStatus_Zoltar()
		{
			return (eEventStatus.Zoltar == m_eStatus);
		}

		public void Spawn_Zoltar(eGameZoltarWishType eWishType, int iRewardValue, string sWishStringKey, eGameCostType eCostType, long lCostValue, float fProbability, byte yFailedCnt, int iPaidVacationDays, ref GameObject kTargetObject)
		{
			if (IsEventStatus())
			{
				return;
			}

			m_eStatus = eEventStatus.Zoltar;
			m_TargetObject = kTargetObject;

			Hide_Game();

			SetVisible(m_Zoltar_World, true);
			SetVisible(m_Zoltar_Success_Effect, false);

			SetVisible(m_UI_Event_Zoltar, true);
			m_UI_Event_Zoltar.GetComponent<UI_Event_Zoltar>().Setup_Zoltar(eWishType, iRewardValue, sWishStringKey, eCostType, lCostValue, fProbability, yFailedCnt, iPaidVacationDays);
		}

		public void Spawn_Rotary(eGameLocalGameType eLocalGame, uint uiAchievedRank, ref GameObject kTargetObject)
		{
			if (IsEventStatus())
			{
				return;
			}

			m_eStatus = eEventStatus.Rotary;
			m_TargetObject = kTargetObject;

			Hide_Game();

			SetVisible(m_Rotary_World, true);
			SetVisible(m_Rotary_Good_Effect, false);
			SetVisible(m_Rotary_Bad_Effect, false);

			SetVisible(m_EventWorld_Rotary_Sphere, true);
			EventWorld_Rotary_Sphere kSphere = m_EventWorld_Rotary_Sphere.GetComponent<EventWorld_Rotary_Sphere>();
			kSphere.Do_Reset();
			kSphere.m_Target_BG.GetComponent<EventWorld_Rotary_PlanBG>().Do_Reset();

			SetVisible(m_UI_Event_Rotary, true);
			m_UI_Event_Rotary.GetComponent<UI_Event_Rotary>().Setup_Rotary(eLocalGame, uiAchievedRank);
		}

		/// <summary>
		/// Hides the event and brings back the game as it was when the event began.
		/// </summary>
		public void End_Event()
		{
			if (false == IsEventStatus())
			{
				return;
			}

			SetVisible(m_UI_Event_Zoltar, false);
			SetVisible(m_UI_Event_Rotary, false);
			SetVisible(m_Zoltar_World, false);
			SetVisible(m_Rotary_World, false);

			m_eStatus = eEventStatus.None;
			m_TargetObject = null;

			Restore_Game();
		}

		public void Do_Zoltar_Success()
		{
			SetVisible(m_Zoltar_Success_Effect, true);
		}

		public void Do_Zoltar_Init()
		{
			SetVisible(m_Zoltar_Success_Effect, false);
		}

		public void Do_Rotary_Begin_Rotate()
		{
			m_EventWorld_Rotary_Sphere.GetComponent<EventWorld_Rotary_Sphere>().m_Target_BG.GetComponent<EventWorld_Rotary_PlanBG>().Do_Rotate();
		}

		public void Do_Rotary_Begin_Shoot()
		{
			m_EventWorld_Rotary_Sphere.GetComponent<EventWorld_Rotary_Sphere>().Do_Shoot();
		}

		public void Set_Rotary_GoodMode()
		{
			SetVisible(m_Rotary_Good_Effect, true);
			SetVisible(m_Rotary_Bad_Effect, false);
		}

		public void Set_Rotary_BadMode()
		{
			SetVisible(m_Rotary_Good_Effect, false);
			SetVisible(m_Rotary_Bad_Effect, true);
		}

		public void DONOT_CHANGE_STATUS_Y_WINDOWS()
		{
			m_bDoNotChange_Y_Windows = true;
		}

		private void Hide_Game()
		{
			GameOnOffManager kGOM = m_GAMELOGIC.GetComponent<GameOnOffManager>();

			m_vHidden[0] = kGOM.m_MainCamera;
			m_vHidden[1] = kGOM.m_Hud_GameWorld;
			m_vHidden[2] = kGOM.m_Spot;
			m_vHidden[3] = kGOM.m_Panel;
			m_vHidden[4] = kGOM.m_Window;
			m_vHidden[5] = kGOM.m_Window_Company;
			m_vHidden[6] = kGOM.m_Window_Global_Farm_Lab;
			m_vHidden[7] = kGOM.m_Window_Global_Inventory;
			m_vHidden[8] = kGOM.m_Window_Local_Status;
			m_vHidden[9] = kGOM.m_Window_Room;
			m_vHidden[10] = kGOM.m_X_Window_Root;

			for (int i = 0; i < m_vHidden.Length; i++)
			{
				m_vWasActive[i] = (null != m_vHidden[i] && m_vHidden[i].activeSelf);
				if (m_vWasActive[i])
				{
					m_vHidden[i].SetActive(false);
				}
			}

			m_bDoNotChange_Y_Windows = false;
			m_bY_WasActive = (null != kGOM.m_Y_Window_Root && kGOM.m_Y_Window_Root.activeSelf);
			if (m_bY_WasActive)
			{
				kGOM.m_Y_Window_Root.SetActive(false);
			}
		}

		private void Restore_Game()
		{
			for (int i = 0; i < m_vHidden.Length; i++)
			{
				if (m_vWasActive[i] && null != m_vHidden[i])
				{
					m_vHidden[i].SetActive(true);
				}
				m_vHidden[i] = null;
				m_vWasActive[i] = false;
			}

			GameOnOffManager kGOM = m_GAMELOGIC.GetComponent<GameOnOffManager>();
			if (false == m_bDoNotChange_Y_Windows && m_bY_WasActive && null != kGOM.m_Y_Window_Root)
			{
				kGOM.m_Y_Window_Root.SetActive(true);
			}
			m_bDoNotChange_Y_Windows = false;
			m_bY_WasActive = false;
		}

		/// <summary>
		/// Shows or hides an event object; never this manager's own object, which may carry the
		/// event UI components too.
		/// </summary>
		private void SetVisible(GameObject kObject, bool bVisible)
		{
			if (null == kObject || gameObject == kObject)
			{
				return;
			}

			kObject.SetActive(bVisible);
		}
	}
}
