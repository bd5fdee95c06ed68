using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// An empty placeholder; it holds no state.
	/// </summary>
	public class GameLogicView : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
	}
}
