// Stands in for iOS Native's result and iCloud key-value record, as the cash store names them, and its share sheet.
using System.Collections.Generic;
using UnityEngine;

public class ISN_Result
{
	bool m_IsSucceeded;

	public ISN_Result(bool IsResultSucceeded)
	{
		m_IsSucceeded = IsResultSucceeded;
	}

	public bool IsSucceeded
	{
		get { return m_IsSucceeded; }
	}
}

/// <summary>One iCloud key and its value as text; empty when the key holds nothing.</summary>
public class iCloudData
{
	string m_Key;
	string m_Value;

	public iCloudData(string key, string value)
	{
		m_Key = key;
		m_Value = value;
	}

	public string Key
	{
		get { return m_Key; }
	}

	public string cdValue
	{
		get { return m_Value; }
	}

	public bool IsEmpty
	{
		get { return string.IsNullOrEmpty(m_Value); }
	}
}

/// <summary>The iOS share sheet. A share is not made here; each sheet opened is kept in Shares (its text), for the host to
/// tell the player.</summary>
public class IOSSocialManager : SA_Singleton<IOSSocialManager>
{
	public static readonly List<string> Shares = new List<string>();

	public void ShareMedia(string text, Texture2D texture)
	{
		Shares.Add(text);
	}
}
