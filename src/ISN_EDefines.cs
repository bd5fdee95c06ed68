/// <summary>
/// Defines a yes/no flag (Yes is 0), in-app product kinds and device idioms.
/// </summary>
public enum ISN_Bool
{
	Yes,
	No
}

public enum ISN_InAppType
{
	Consumable, 
	NonConsumable
}

public enum ISN_InterfaceIdiom
{
	Phone = 0,
	Pad = 1,
	Undefined = -1
}
