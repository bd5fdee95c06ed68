/*
 * Persistent singleton whose one method forwards immersive-mode enabling to AN_ImmersiveModeProxy.
 */
using UnityEngine;

public class ImmersiveMode : SA_Singleton<ImmersiveMode> {

	void Awake() {
		DontDestroyOnLoad(gameObject);
	}

	public void EnableImmersiveMode() {
		AN_ImmersiveModeProxy.enableImmersiveMode();
	}
}
