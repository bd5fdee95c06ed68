/*
 * Persistent singleton that asks AN_TVControllerProxy for the device type and records the reply.
 */
using UnityEngine;

public class TVAppController : SA_Singleton<TVAppController> {

	private bool _deviceIsTV = false;
	public static event System.Action DeviceTypeChecked = delegate {};

	void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	
	public void CheckForATVDevice() {
		AN_TVControllerProxy.AN_CheckForATVDevice();
	}
	
	private void OnDeviceStateResponce(string data) {
		// Only "1" sets the flag, which never resets, and subscribers are notified on every reply.
		if(data.Equals("1")) {
			_deviceIsTV = true;
		}

		DeviceTypeChecked();
	}
	
	public bool deviceIsTV {
		get {
			return _deviceIsTV;
		}
	}
}
