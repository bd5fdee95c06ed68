using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 지역 경계 마스크. Sits on the world HUD layer and answers which region lies under the
	/// points WorldViewControl sampled around a touch. The mask is the region map of the land
	/// texture: one region id per cell, row 0 at the bottom, m_MaskWidth x m_MaskHeight cells
	/// over the whole 2048-unit-wide land (x from -1024 to 1024, y from 0 to the land height);
	/// cells outside any region hold 0. Without mask data every sample reads 0.
	/// </summary>
	public class BorderMask : MonoBehaviour
	{
		public GameObject	m_GameWorld;

		public int			m_MaskWidth;
		public int			m_MaskHeight;
		public byte[]		m_RegionMask;

		private const float kLandWidth = 2048f;

		/// <summary>
		/// Reached by SendMessage from WorldViewControl.CheckArea: writes the region id under each
		/// sampled world point into WorldViewControl.Get_CheckArea_IDs().
		/// </summary>
		public void GetTouchedAreaID()
		{
			WorldViewControl kView = m_GameWorld.GetComponent<WorldViewControl>();

			Vector2[] vPositions = kView.Get_CheckArea_WorldPositions();
			int[] vIDs = kView.Get_CheckArea_IDs();
			float fOffsetU = kView.Get_CheckArea_UV();

			for (int i = 0; i < vPositions.Length && i < vIDs.Length; i++)
			{
				vIDs[i] = GetAreaID(vPositions[i].x, vPositions[i].y, fOffsetU);
			}
		}

		/// <summary>
		/// The mask cell under a world point, with the land texture scrolled by fOffsetU; the map
		/// wraps around horizontally.
		/// </summary>
		public int GetAreaID(float x, float y, float fOffsetU)
		{
			if (null == m_RegionMask || 0 >= m_MaskWidth || 0 >= m_MaskHeight)
			{
				return 0;
			}

			float u = (x + (kLandWidth / 2f)) / kLandWidth + fOffsetU;
			u -= (float)System.Math.Floor(u);

			float v = y / StaticDataSingleton.m_GLandHeight;
			if (v < 0f || v >= 1f)
			{
				return 0;
			}

			int px = (int)(u * m_MaskWidth);
			int py = (int)(v * m_MaskHeight);
			if (px >= m_MaskWidth) px = m_MaskWidth - 1;
			if (py >= m_MaskHeight) py = m_MaskHeight - 1;

			int iCell = py * m_MaskWidth + px;
			if (iCell >= m_RegionMask.Length)
			{
				return 0;
			}

			return m_RegionMask[iCell];
		}
	}
}
