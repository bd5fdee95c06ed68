/*
 * Persistent singleton that turns activity-result strings into AndroidActivityResult objects for
 * OnActivityResultAction subscribers.
 */
using System;

public class AndroidApp : SA_Singleton <AndroidApp> {
	public System.Action<AndroidActivityResult> OnActivityResultAction = delegate {};
	
	void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	
	
	public void ActivateListner() {
	}
	
	void onActivityResult(string responce) {
		// Needs at least two '|'-separated fields, and only the first two are used.
		string[] data = responce.Split('|');
		AndroidActivityResult result = new AndroidActivityResult(data[0], data[1]);
		OnActivityResultAction(result);
	}
}
