// Stands in for Android Native's platform pieces: results, permissions, the immersive-mode, toast and TV proxies,
// activity results, the example base class and the share gate. Nothing here reaches a device.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A plug-in result: succeeded or failed.</summary>
public class AN_Result
{
	bool m_IsSucceeded;

	public AN_Result(bool IsResultSucceeded)
	{
		m_IsSucceeded = IsResultSucceeded;
	}

	public bool IsSucceeded
	{
		get { return m_IsSucceeded; }
	}
}

/// <summary>Android manifest permissions, named as in "android.permission.NAME"; UNDEFINED for any other name.</summary>
public enum AN_ManifestPermission
{
	UNDEFINED,
	INTERNET,
	ACCESS_NETWORK_STATE,
	ACCESS_WIFI_STATE,
	READ_EXTERNAL_STORAGE,
	WRITE_EXTERNAL_STORAGE,
	GET_ACCOUNTS,
	VIBRATE,
	WAKE_LOCK
}

public static class PermissionsManager
{
	/// <summary>"android.permission.INTERNET" (or "INTERNET") gives INTERNET; an unknown name gives UNDEFINED.</summary>
	public static AN_ManifestPermission GetPermissionByName(string name)
	{
		if (string.IsNullOrEmpty(name)) return AN_ManifestPermission.UNDEFINED;
		string shortName = name.Substring(name.LastIndexOf('.') + 1);
		AN_ManifestPermission permission;
		if (Enum.TryParse<AN_ManifestPermission>(shortName, out permission)) return permission;
		return AN_ManifestPermission.UNDEFINED;
	}
}

/// <summary>The immersive (full-screen) mode call; there is no system bar here to hide.</summary>
public static class AN_ImmersiveModeProxy
{
	public static void enableImmersiveMode()
	{
	}
}

/// <summary>The toast call; there is no device screen to show it on, so the text goes to the log.</summary>
public static class AN_NotificationProxy
{
	public static void ShowToastNotification(string text, int duration)
	{
		Debug.Log("Toast: " + text);
	}
}

/// <summary>The TV device check; it sends no answer (this is no TV, and the caller's flag stays false).</summary>
public static class AN_TVControllerProxy
{
	public static void AN_CheckForATVDevice()
	{
	}
}

/// <summary>An activity result as the device reports it: the request code and the result code, as text.</summary>
public class AndroidActivityResult
{
	string m_RequestId;
	string m_ResultCode;

	public AndroidActivityResult(string requestId, string resultCode)
	{
		m_RequestId = requestId;
		m_ResultCode = resultCode;
	}
}

/// <summary>The base class of the plug-in's example behaviours.</summary>
public class AndroidNativeExampleBase : MonoBehaviour
{
}

/// <summary>The Android share intent. A share is not made here; each share sheet opened is kept in Shares (its caption and
/// message, and the app pattern it targets), for the host to tell the player.</summary>
public static class AndroidSocialGate
{
	public static readonly List<string[]> Shares = new List<string[]>();

	public static void StartShareIntent(string caption, string message, string packageNamePattern)
	{
		Shares.Add(new string[] { caption, message, packageNamePattern });
	}

	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
	{
		Shares.Add(new string[] { caption, message, packageNamePattern });
	}
}
