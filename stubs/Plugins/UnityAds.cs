// Stands in for Unity Ads (UnityEngine.Advertisements). No ad is ever ready here; only a test's own calls
// (SetReady, then FinishShow after the game's Show) make an ad ready and watched.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		/// <summary>Called with the outcome when a shown ad ends.</summary>
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool s_Ready;
		static ShowOptions s_Showing;

		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId, bool testMode)
		{
		}

		/// <summary>False: no ad is ever loaded (unless a test called SetReady).</summary>
		public static bool isReady()
		{
			return s_Ready;
		}

		/// <summary>Shows the ready ad; its outcome comes when it ends (FinishShow). Without a ready ad the show fails at once.</summary>
		public static void Show(string zoneId, ShowOptions options)
		{
			if (!s_Ready)
			{
				if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Failed);
				return;
			}
			s_Ready = false;
			s_Showing = options;
		}

		/// <summary>For a test: an ad is loaded and ready to show.</summary>
		public static void SetReady()
		{
			s_Ready = true;
		}

		/// <summary>For a test: the ad being shown ends with result (Finished: watched to the end).</summary>
		public static void FinishShow(ShowResult result)
		{
			ShowOptions options = s_Showing;
			s_Showing = null;
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}
	}
}
