using System;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 지역 정보 (region lookups). Sits on GameWorld. The region ids are the values of eRegion
	/// (61..255, 0 is no region); the per-region data comes from the region table
	/// (GameConstData.dul.m_Const_lstRegions, indexed by region id):
	///   Name         - the region's key: its flag sprite name and its localization key
	///   TimeDiffSign - the time difference that puts the region's day in one of the 24 hours
	///   Rate_WO_Power - the political head (eLeaderType: 0 President, 1 Prime minister, 2 Governor)
	///   Range_Temperature - non-zero where weed is already legal
	/// The static string buffers are filled by GetFlagInfo_From_RegionID, one per caller.
	/// </summary>
	public class RegionDataSingleton : MonoBehaviour
	{
		public const int kMaxFlag = 8;

		public static string[] _tempCCString		= new string[kMaxFlag];
		public static string[] s_FlagInfo			= new string[kMaxFlag];
		public static string[] m_strArray_RegionID	= new string[kMaxFlag];
		public static string[] m_pcFlag				= new string[kMaxFlag];
		public static string[] SetOfFlag			= new string[kMaxFlag];
		public static string[] m_vRegions			= new string[kMaxFlag];
		public static string[] m_vStr_Regions		= new string[kMaxFlag];
		public static string[] m_Names				= new string[kMaxFlag];
		public static string[] m_vCompanyDetail_Flags	= new string[kMaxFlag];

		public static int[] m_TempRegionIDs			= new int[256];

		// 8 x 8 samples around a touch; the touch point itself is sample (4, 4).
		private const int kCheckAreaWidth = 8;
		private const int kCheckAreaCenter = 4;

		/// <summary>
		/// 1 for every region id of eRegion, 0 for any other id. Needs no table, so it can be asked
		/// before the tables load.
		/// </summary>
		public static int GetWeight(int iRegionID)
		{
			if (iRegionID <= 0 || iRegionID >= 256)
			{
				return 0;
			}

			return Enum.IsDefined(typeof(eRegion), iRegionID) ? 1 : 0;
		}

		/// <summary>
		/// Writes the region's flag keys into vFlags and returns how many it wrote; 0 (and vFlags
		/// untouched) for an id that names no region.
		/// </summary>
		public static int GetFlagInfo_From_RegionID(ref string[] vFlags, int iRegionID)
		{
			if (0 == GetWeight(iRegionID))
			{
				return 0;
			}

			string sKey = GameConstData.dul.m_Const_lstRegions[iRegionID].Name;
			if (string.IsNullOrEmpty(sKey))
			{
				sKey = ((eRegion)iRegionID).ToString();
			}

			vFlags[0] = sKey;
			return 1;
		}

		/// <summary>
		/// Writes the ids of the regions whose day turns at iHour (0..23) into vRegionIDs and
		/// returns their number. Every region falls in exactly one hour.
		/// </summary>
		public static int GetRegionID_From_GameTimeCnt(ref int[] vRegionIDs, int iHour)
		{
			int iCnt = 0;

			for (int id = 1; id < 256; id++)
			{
				if (0 == GetWeight(id))
				{
					continue;
				}

				if (GetHour(id) == iHour)
				{
					vRegionIDs[iCnt] = id;
					++iCnt;
				}
			}

			return iCnt;
		}

		/// <summary>
		/// The hour 0..23 of the region's day, from its time difference as GameConstData_Region.
		/// Init_GameTimeCnt counts it: -5 gives 5, 3 gives 21, 0 gives 24, which is hour 0.
		/// </summary>
		private static int GetHour(int iRegionID)
		{
			int iDiff = GameConstData.dul.m_Const_lstRegions[iRegionID].TimeDiffSign;
			int iCnt = (0 > iDiff) ? -iDiff : (24 - iDiff);

			return ((iCnt % 24) + 24) % 24;
		}

		public static eLeaderType GetLeaderType(int iRegionID)
		{
			if (0 == GetWeight(iRegionID))
			{
				return eLeaderType.President;
			}

			byte yHead = (byte)GameConstData.dul.m_Const_lstRegions[iRegionID].Rate_WO_Power;
			if (yHead > (byte)eLeaderType.Governor)
			{
				return eLeaderType.President;
			}

			return (eLeaderType)yHead;
		}

		public static bool IsAlreadyLegalizeWeed_From_RegionID(int iRegionID)
		{
			if (0 == GetWeight(iRegionID))
			{
				return false;
			}

			return 0 != GameConstData.dul.m_Const_lstRegions[iRegionID].Range_Temperature;
		}

		/// <summary>
		/// Picks the touched region from the samples BorderMask wrote into vAreaIDs: the region
		/// most samples fall in, and on a tie the one sampled nearest the touch point. vGIDs gets
		/// each sample's region id (0 where the sample hit no region). Returns 0 when no sample
		/// hit a region.
		/// </summary>
		public int CalcualteArea(ref int[] vAreaIDs, ref int[] vGIDs)
		{
			int[] vCount = new int[256];
			int[] vNearest = new int[256];

			for (int i = 0; i < vAreaIDs.Length; i++)
			{
				int id = vAreaIDs[i];
				if (0 == GetWeight(id))
				{
					vGIDs[i] = 0;
					continue;
				}

				vGIDs[i] = id;

				int dx = (i % kCheckAreaWidth) - kCheckAreaCenter;
				int dy = (i / kCheckAreaWidth) - kCheckAreaCenter;
				int iDist = dx * dx + dy * dy;

				if (0 == vCount[id] || iDist < vNearest[id])
				{
					vNearest[id] = iDist;
				}
				vCount[id] += GetWeight(id);
			}

			int iSelected = 0;
			for (int id = 1; id < 256; id++)
			{
				if (0 == vCount[id])
				{
					continue;
				}

				if (0 == iSelected
					|| vCount[id] > vCount[iSelected]
					|| (vCount[id] == vCount[iSelected] && vNearest[id] < vNearest[iSelected]))
				{
					iSelected = id;
				}
			}

			return iSelected;
		}
	}
}
