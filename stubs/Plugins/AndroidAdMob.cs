// Stands in for Android Native's AdMob controller (interstitial ads). No ad is ever loaded here, so none is ready to show.
using System;
using System.Collections.Generic;

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public event Action OnInterstisialsLoaded = delegate { };
	public event Action OnInterstisialsOpen = delegate { };

	string m_AdUnitId;
	readonly List<string> m_TestDevices = new List<string>();

	public void Init(string ad_unit_id)
	{
		m_AdUnitId = ad_unit_id;
	}

	public void AddTestDevice(string deviceId)
	{
		m_TestDevices.Add(deviceId);
	}

	/// <summary>Asks for an interstitial; none is ever delivered, so OnInterstisialsLoaded is not raised.</summary>
	public void LoadInterstitialAd()
	{
	}

	/// <summary>Shows the loaded interstitial; none is ever loaded, so nothing opens.</summary>
	public void ShowInterstitialAd()
	{
	}

	/// <summary>Loads an interstitial and shows it once loaded; none is ever delivered.</summary>
	public void StartInterstitialAd()
	{
	}
}
