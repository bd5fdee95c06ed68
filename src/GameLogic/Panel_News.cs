using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 뉴스 패널. Shows the queued news one at a time, oldest first: each shown news is taken off
	/// the queue (GameLogicData_LoadSave.Get_News, then Remove_News) and stays up for
	/// m_fNewsShowTime seconds, after which the next queued one replaces it. The headline is the
	/// localized text of the news id's eHardCodedNews name (e.g. "News_LSR_100"); the region
	/// line names the region the news came with.
	/// </summary>
	public class Panel_News : MonoBehaviour
	{
		public GameObject	m_GAMELOGIC;

		public GameObject	m_News_Label;
		public GameObject	m_News_Region_Label;
		public GameObject	m_News_Face_Sprite;
		public GameObject	m_News_Status_Sprite;

		public float		m_fNewsShowTime = 5f;

		private GameLogicData_LoadSave	m_LoadSave;
		private bool					m_bLoaded = false;
		private bool					m_bShowing = false;
		private float					m_fTimeLeft = 0f;

		private ushort					m_NewsIndex = 0;
		private byte					m_NewsLanguageCode = 0;
		private short					m_NewsRegionIndex = -1;

		public void OnGameInit()
		{
			m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			m_bShowing = false;
			m_fTimeLeft = 0f;

			m_News_Label.GetComponent<UILabel>().text = string.Empty;
			m_News_Region_Label.GetComponent<UILabel>().text = string.Empty;
		}

		public void OnGameLoaded()
		{
			m_bLoaded = true;
		}

		public void OnLocalize()
		{
			if (m_bShowing)
			{
				Refresh_News();
			}
		}

		/// <summary>
		/// Shows the oldest queued news and takes it off the queue. False, with the panel as it
		/// was, when nothing is queued.
		/// </summary>
		public bool Show_NextNews()
		{
			if (false == m_LoadSave.Get_News(ref m_NewsIndex, ref m_NewsLanguageCode, ref m_NewsRegionIndex))
			{
				return false;
			}

			m_LoadSave.Remove_News();

			m_bShowing = true;
			m_fTimeLeft = m_fNewsShowTime;

			Refresh_News();
			return true;
		}

		private void Refresh_News()
		{
			string sKey = ((eHardCodedNews)m_NewsIndex).ToString();
			m_News_Label.GetComponent<UILabel>().text = Localization.instance.Get(sKey);

			// The news manager passes the region a news is about in the language-code slot.
			string sRegion = string.Empty;
			string[] vFlag = RegionDataSingleton.m_Names;
			if (0 < RegionDataSingleton.GetFlagInfo_From_RegionID(ref vFlag, m_NewsLanguageCode))
			{
				sRegion = Localization.instance.Get(vFlag[0]);
			}
			m_News_Region_Label.GetComponent<UILabel>().text = sRegion;

			GameCommonStruct.SetSprite_NEWSFACETYPE(eGameNewsFaceType.NewsAnchor_1, ref m_News_Face_Sprite);
			GameCommonStruct.SetSprite_NEWSSTATUSTYPE(GetNewsStatus(m_NewsIndex), ref m_News_Status_Sprite);
		}

		/// <summary>
		/// By the id's thousand block: smoking rate news are good news, market share records
		/// achievements, market and product news finished jobs, the shortage messages warnings.
		/// </summary>
		private static eGameNewsStatus GetNewsStatus(ushort uNewsIndex)
		{
			if (uNewsIndex >= 15000) return eGameNewsStatus.Warning;
			if (uNewsIndex >= 13000) return eGameNewsStatus.JobFinished;
			if (uNewsIndex >= 12000) return eGameNewsStatus.Achievement;
			return eGameNewsStatus.Good;
		}

		void Update()
		{
			if (false == m_bLoaded)
			{
				return;
			}

			m_fTimeLeft -= Time.deltaTime;
			if (0f < m_fTimeLeft)
			{
				return;
			}

			if (false == Show_NextNews())
			{
				m_fTimeLeft = 0f;
			}
		}
	}
}
