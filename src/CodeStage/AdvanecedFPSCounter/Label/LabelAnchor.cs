/*
 * Names the four screen corners a label can anchor to, stored in one byte.
 */
namespace CodeStage.AdvanecedFPSCounter.Label
{
public enum LabelAnchor : byte
{
	UpperLeft,
	UpperRight,
	LowerLeft,
	LowerRight
}
}
