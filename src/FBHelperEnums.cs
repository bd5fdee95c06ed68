/// <summary>
/// Http method to use in Graph API calls
/// </summary>
public enum FB_HttpMethod 
{
	GET, 
	POST, 
	DELETE
}


/// <summary>
/// Status of a permission granted to the app
/// </summary>
public enum FB_PermissionStatus 
{
    Granted,
    Declined
}


/// <summary>
/// Profile image sizes available
/// </summary>
public enum FB_ProfileImageSize 
{
    large,
    normal,
    small,
    square
    
}


/// <summary>
/// Values start at 1, so a zero gender is not a named value.
/// </summary>
public enum FB_Gender
{
    Male = 1,
    Female = 2
}


public enum FB_AppRequestState
{
    Pending,
    Deleted
}

/// <summary>
/// Send is zero, so an unset value reads as Send, not Undefined.
/// </summary>
public enum FB_RequestActionType {
	Send,
	AskFor,
	Turn,
	Undefined
}
