using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 국기 표시 (the flags of the region shown in the local status window).
	/// SetFlag shows the first iCount sprites of m_FlagSprites, named after the region's flag
	/// keys, and hides the rest.
	/// </summary>
	public class GameFlagSprite_Control : MonoBehaviour
	{
		public GameObject[]	m_FlagSprites = new GameObject[RegionDataSingleton.kMaxFlag];

		public void SetFlag(int iCount, ref string[] vNames)
		{
			for (int i = 0; i < m_FlagSprites.Length; i++)
			{
				if (null == m_FlagSprites[i])
				{
					continue;
				}

				if (i < iCount && i < vNames.Length)
				{
					m_FlagSprites[i].GetComponent<UISprite>().spriteName = vNames[i];
					m_FlagSprites[i].SetActive(true);
				}
				else
				{
					m_FlagSprites[i].SetActive(false);
				}
			}
		}
	}
}
