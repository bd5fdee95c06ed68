using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// 지역 국기 표시 (the flags of the focused region on the main control panel): the same
	/// SetFlag as the local status window's flags.
	/// </summary>
	public class GameRegionSprite_Control : GameFlagSprite_Control
	{
	}
}
