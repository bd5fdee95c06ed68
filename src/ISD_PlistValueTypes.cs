/// <summary>
/// Value types a plist entry can hold, coded 0 to 5.
/// </summary>
public enum ISD_PlistValueTypes
{
	String = 0,
	Integer = 1,
	Float = 2,
	Boolean = 3,
	Array = 4,
	Dictionary = 5
}
