/*
 * Static helpers that pass toast text and length to AN_NotificationProxy.
 */
using UnityEngine;

public class AndroidToast {

	public const int LENGTH_LONG = 0;
	public const int LENGTH_SHORT = 1;

	public static void ShowToastNotification(string text) {
		// The one-argument overload uses LENGTH_LONG (0).
		ShowToastNotification(text, LENGTH_LONG);
	}
	
	public static void ShowToastNotification(string text, int msgLength) {
		AN_NotificationProxy.ShowToastNotification(text, msgLength);
	}
}
