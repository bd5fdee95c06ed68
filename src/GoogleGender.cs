/// <summary>
/// Gender values for a Google user, with Unknown first at 0.
/// </summary>
public enum GoogleGender
{
    Unknown,
    Male,
    Female,
}
