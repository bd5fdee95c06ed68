/// <summary>
/// iOS date picker modes, numbered from 1, so 0 names no mode.
/// </summary>
public enum IOSDateTimePickerMode
{
	Time = 1,
	Date = 2,
	DateAndTime = 3,
	CountdownTimer = 4
}
