using System.Text;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Holds the game-logic object and the rank shown in "unlock at rank" texts, and expands the
	/// localized texts kept as numbers and a hash ("<:a,b:>hash"). No decoder for those hashes is
	/// kept here, so an expansion writes back only the hash it was given.
	/// </summary>
	public static class GameplayStringDataSingleton
	{
		public static GameObject	m_GameLogicDataObject;

		private static int			s_TempRank;

		public static void SetTempRank(int iRank)
		{
			s_TempRank = iRank;
		}

		public static void GetLogicString(ref StringBuilder sb, string hash, ref int[] param, int paramCount)
		{
			sb.Length = 0;
			sb.Append(hash);
		}
	}
}
