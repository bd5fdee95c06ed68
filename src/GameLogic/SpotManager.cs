using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 월드맵 스팟. Keeps, for every region, its markers on the world map: the company flag, the
	/// region point (a money/HIGH/diamond pick-up), the game point (a casino) and the floating
	/// profit text. OnGameInit builds them under this object as "Region Spot NNN", each holding
	/// "Flag", "Region Point NNN" and "Game Point NNN" (whose "Button" child is what the player
	/// presses: GameWorld_UIEventHandler reads the region index from the last three characters of
	/// the button's parent) and "Hud". The markers scroll with the land texture.
	/// </summary>
	public class SpotManager : MonoBehaviour
	{
		public GameObject	m_GameWorld;

		/// <summary>
		/// How long Set_Profit shows a profit, in seconds.
		/// </summary>
		public float		m_fProfitShowTime = 1.5f;

		public Color		m_Color_Profit_Plus = new Color(0f, 1f, 0f, 1f);
		public Color		m_Color_Profit_Minus = new Color(1f, 0f, 0f, 1f);

		private const int	kRegionNum = 256;
		private const float	kLandWidth = 2048f;

		private GameObject[]	m_vSpot = new GameObject[kRegionNum];
		private GameObject[]	m_vFlag = new GameObject[kRegionNum];
		private GameObject[]	m_vRegionPoint = new GameObject[kRegionNum];
		private GameObject[]	m_vGamePoint = new GameObject[kRegionNum];
		private GameObject[]	m_vHud = new GameObject[kRegionNum];
		private Vector3[]		m_vBasePosition = new Vector3[kRegionNum];
		private float[]			m_vHudTimeLeft = new float[kRegionNum];

		private float			m_fLastOffsetU = float.NaN;
		private string			m_StringTemp = string.Empty;

		public void OnGameInit()
		{
			for (int id = 0; id < kRegionNum; id++)
			{
				if (0 == RegionDataSingleton.GetWeight(id) || null != m_vSpot[id])
				{
					continue;
				}

				string sIndex = id.ToString("D3");

				// The scene places a region's spot over its region; a region it has none for gets one at the origin.
				Transform kPlaced = transform.FindChild("Region Spot " + sIndex);
				GameObject kSpot = null != kPlaced ? kPlaced.gameObject : AddChild(gameObject, "Region Spot " + sIndex);
				m_vSpot[id] = kSpot;
				m_vBasePosition[id] = kSpot.transform.localPosition;

				m_vFlag[id] = AddChild(kSpot, "Flag");
				m_vFlag[id].AddComponent<UISprite>();
				m_vFlag[id].SetActive(false);

				m_vRegionPoint[id] = AddChild(kSpot, "Region Point " + sIndex);
				m_vRegionPoint[id].AddComponent<UISprite>();
				AddChild(m_vRegionPoint[id], "Button").AddComponent<UILabel>();
				m_vRegionPoint[id].SetActive(false);

				m_vGamePoint[id] = AddChild(kSpot, "Game Point " + sIndex);
				m_vGamePoint[id].AddComponent<UISprite>();
				AddChild(m_vGamePoint[id], "Button");
				m_vGamePoint[id].SetActive(false);

				m_vHud[id] = AddChild(kSpot, "Hud");
				m_vHud[id].AddComponent<UILabel>();
				m_vHud[id].SetActive(false);
			}
		}

		public void OnGameLoaded()
		{
			Update_SpotPostion(true);
		}

		/// <summary>
		/// Moves the markers with the land texture's horizontal scroll; without bForce only when
		/// the scroll changed.
		/// </summary>
		public void Update_SpotPostion(bool bForce)
		{
			float fOffsetU = m_GameWorld.GetComponent<WorldViewControl>().m_uvOffset.x;

			if (false == bForce && fOffsetU == m_fLastOffsetU)
			{
				return;
			}
			m_fLastOffsetU = fOffsetU;

			for (int id = 0; id < kRegionNum; id++)
			{
				if (null == m_vSpot[id])
				{
					continue;
				}

				// The texture moves by offset * width; a marker leaving one edge comes back at the
				// other.
				float x = m_vBasePosition[id].x - (fOffsetU * kLandWidth);
				x -= kLandWidth * (float)System.Math.Floor((x + (kLandWidth / 2f)) / kLandWidth);

				m_vSpot[id].transform.localPosition = new Vector3(x, m_vBasePosition[id].y, m_vBasePosition[id].z);
			}
		}

		public void SetVisible_RegionFlag(int iRegionID, bool bVisible)
		{
			if (false == IsSpot(iRegionID))
			{
				return;
			}

			if (bVisible)
			{
				string[] vFlag = RegionDataSingleton.m_pcFlag;
				if (0 < RegionDataSingleton.GetFlagInfo_From_RegionID(ref vFlag, iRegionID))
				{
					m_vFlag[iRegionID].GetComponent<UISprite>().spriteName = vFlag[0];
				}
			}

			m_vFlag[iRegionID].SetActive(bVisible);
		}

		/// <summary>
		/// Shows the region's pick-up of that kind and value; None hides it.
		/// </summary>
		public void SetVisible_RegionPoint(int iRegionID, eGameLocalEventType eType, long lValue)
		{
			if (false == IsSpot(iRegionID))
			{
				return;
			}

			if (eGameLocalEventType.None == eType)
			{
				m_vRegionPoint[iRegionID].SetActive(false);
				return;
			}

			m_vRegionPoint[iRegionID].GetComponent<UISprite>().spriteName = "Spot_Event_" + eType.ToString();
			m_vRegionPoint[iRegionID].transform.FindChild("Button").gameObject.GetComponent<UILabel>().text = string.Format("{0:n0}", lValue);
			m_vRegionPoint[iRegionID].SetActive(true);
		}

		public void Hide_RegionPoint(int iRegionID)
		{
			if (false == IsSpot(iRegionID))
			{
				return;
			}

			m_vRegionPoint[iRegionID].SetActive(false);
		}

		/// <summary>
		/// Shows the region's casino of that kind; None hides it.
		/// </summary>
		public void SetVisible_GamePoint(int iRegionID, eGameLocalGameType eType)
		{
			if (false == IsSpot(iRegionID))
			{
				return;
			}

			if (eGameLocalGameType.None == eType)
			{
				m_vGamePoint[iRegionID].SetActive(false);
				return;
			}

			m_vGamePoint[iRegionID].GetComponent<UISprite>().spriteName = "Spot_Game_" + eType.ToString();
			m_vGamePoint[iRegionID].SetActive(true);
		}

		public void Hide_GamePoint(int iRegionID)
		{
			if (false == IsSpot(iRegionID))
			{
				return;
			}

			m_vGamePoint[iRegionID].SetActive(false);
		}

		/// <summary>
		/// Floats the region's day profit over it, green for a gain and red otherwise.
		/// </summary>
		public void Set_Profit(int iRegionID, long lProfit)
		{
			m_StringTemp = string.Format("{0:n0} $", lProfit);

			if (0 < lProfit)
			{
				Set_Region_Hud(iRegionID, ref m_StringTemp, ref m_Color_Profit_Plus, m_fProfitShowTime);
			}
			else
			{
				Set_Region_Hud(iRegionID, ref m_StringTemp, ref m_Color_Profit_Minus, m_fProfitShowTime);
			}
		}

		/// <summary>
		/// Floats pcText in that colour over the region for fSec seconds.
		/// </summary>
		public void Set_Region_Hud(int iRegionID, ref string pcText, ref Color kColor, float fSec)
		{
			if (false == IsSpot(iRegionID))
			{
				return;
			}

			UILabel kLabel = m_vHud[iRegionID].GetComponent<UILabel>();
			kLabel.text = pcText;
			kLabel.color = kColor;

			m_vHudTimeLeft[iRegionID] = fSec;
			m_vHud[iRegionID].SetActive(true);
		}

		private bool IsSpot(int iRegionID)
		{
			return (0 <= iRegionID && iRegionID < kRegionNum && null != m_vSpot[iRegionID]);
		}

		private static GameObject AddChild(GameObject kParent, string sName)
		{
			GameObject kChild = new GameObject(sName);
			kChild.transform.parent = kParent.transform;
			kChild.transform.localPosition = Vector3.zero;
			return kChild;
		}

		void Update()
		{
			Update_SpotPostion(false);

			for (int id = 0; id < kRegionNum; id++)
			{
				if (null == m_vHud[id] || false == m_vHud[id].activeSelf)
				{
					continue;
				}

				m_vHudTimeLeft[id] -= Time.deltaTime;
				if (0f >= m_vHudTimeLeft[id])
				{
					m_vHud[id].SetActive(false);
				}
			}
		}
	}
}
