/// <summary>
/// Names nine screen positions in a 3x3 grid, row by row: UpperLeft 0, Middle 4, LowerRight 8.
/// </summary>
public enum ScreenPosition
{
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight
}
