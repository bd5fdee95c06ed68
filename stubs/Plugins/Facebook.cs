// Stands in for the Facebook plug-in's SPFacebook and its API interface, as SPFacebookiPhone.cs names them.
public class SPFacebook
{
	/// <summary>Called with a Graph API response (its text).</summary>
	public delegate void FB_Delegate(string response);
}

/// <summary>The Facebook API a platform implements (SP_FB_API_v6 in src/).</summary>
public interface SP_FB_API
{
}
