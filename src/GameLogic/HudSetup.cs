using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 월드 HUD (the region overlay drawn over the land). m_AreaColor is the colour each region id
	/// shows with: either one selected region in m_SelectColor, or every region in the colours
	/// the statistics views write into m_FullAreaColor_For_Statistics. WorldSetup.SetVisibleHud
	/// shows or hides the overlay.
	/// </summary>
	public class HudSetup : MonoBehaviour
	{
		public Color[]	m_FullAreaColor_For_Statistics = new Color[256];

		public Color	m_SelectColor = new Color(1f, 1f, 1f, 0.5f);

		public Color[]	m_AreaColor = new Color[256];

		public int		m_SelectedRegionID = 0;

		public bool		m_bVisible = false;

		/// <summary>
		/// Shows every region in its statistics colour.
		/// </summary>
		public void TestFullAreaColor()
		{
			m_SelectedRegionID = 0;

			for (int i = 0; i < m_AreaColor.Length; i++)
			{
				m_AreaColor[i] = (i < m_FullAreaColor_For_Statistics.Length) ? m_FullAreaColor_For_Statistics[i] : new Color(0f, 0f, 0f, 0f);
			}
		}

		/// <summary>
		/// Highlights one region and clears every other.
		/// </summary>
		public void TestColor(int iRegionID)
		{
			for (int i = 0; i < m_AreaColor.Length; i++)
			{
				m_AreaColor[i] = new Color(0f, 0f, 0f, 0f);
			}

			m_SelectedRegionID = 0;

			if (0 < iRegionID && iRegionID < m_AreaColor.Length)
			{
				m_AreaColor[iRegionID] = m_SelectColor;
				m_SelectedRegionID = iRegionID;
			}
		}
	}
}
