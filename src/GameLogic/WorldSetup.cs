using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 월드 설정. Sits on GameWorld: shows or hides the region overlay of the world HUD layer, and
	/// moves the day/night shadow with the game hour.
	/// </summary>
	public class WorldSetup : MonoBehaviour
	{
		public GameObject	m_WorldHud;

		/// <summary>
		/// The game hour the night shadow stands at, 0 (inclusive) to 24 (exclusive).
		/// </summary>
		public float		m_fShadowTime = 0f;

		public void SetVisibleHud(bool bVisible)
		{
			m_WorldHud.GetComponent<HudSetup>().m_bVisible = bVisible;
		}

		/// <summary>
		/// fHour is the game hour with its fraction; hours past 24 wrap to the next day.
		/// </summary>
		public void SetShadowTime(float fHour)
		{
			m_fShadowTime = fHour % 24f;

			if (m_fShadowTime < 0f)
			{
				m_fShadowTime += 24f;
			}
		}
	}
}
