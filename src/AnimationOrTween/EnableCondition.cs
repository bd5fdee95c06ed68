/*
 * Names tween play directions, disable and enable rules; Direction and DisableCondition share
 * signs, -1 reverse and 1 forward.
 */
namespace AnimationOrTween
{
public enum Direction
{
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}

public enum DisableCondition
{
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}

public enum EnableCondition
{
	DoNothing,
	EnableThenPlay,
}
}
