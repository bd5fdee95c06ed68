/*
 * Declares a plain holder of three ID strings, two post-result event name constants, and
 * SP_FB_API_v6, which derives from SP_FB_API but gives every method an empty body. Its properties
 * return fixed values: no open session, not logged in, and empty token, token data and user ID.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class FB_LikeInfo
{
	public string	spID;
	public string	objectID;
	public string	dataID;
}

/// <summary>
/// Holds the two event name strings for a post that succeeded or failed.
/// </summary>
public class InstagramEvents
{
	public const string EVENT_POST_SUCCEEDED = "post_succeeded";
	public const string EVENT_POST_FAILED = "post_failed";
}

public class SP_FB_API_v6 : SP_FB_API
{
    public SP_FB_API_v6()
    {
      
    }

	public void Init() {　}

	public void Login(params string[] permissions) { }

	public void Logout() { }

	/// <summary>
	/// Neither API overload calls the passed delegate, so a caller waiting on it gets no reply.
	/// </summary>
	public void API(string path, FB_HttpMethod httpMethod, SPFacebook.FB_Delegate dgt) {　}

	public void API(string path, FB_HttpMethod httpMethod, SPFacebook.FB_Delegate dgt, WWWForm param) { }

	public void AppRequest(string requestMessage, FB_RequestActionType actionType, string actionObjectID, string[] toSpecialIDs, string requestTitle = "", string userData = "") { }

	public void AppRequest(string requestMessage, FB_RequestActionType actionType, string actionObjectID, List<object> toComaList = null, string[] toSpecialIDs = null, int? maxRecipients = null, string title = "", string userData = "") { }

	public void AppRequest(string requestMessage, string[] toSpecialIDs = null, List<object> toComaList = null, string[] toFilters = null, int? maxRecipients = null, string requestTitle = "", string data = "") { }

	public void FeedShare(string toSpecialID = "", string link = "", string linkName = "", string linkDescription = "", string LinkCaption = "", string linkPictureURL = "", string mediaSource = "", string mediaSourceDescription = "", string feedDialogCaption = "") { }

	//-------------------------------------------------------------------

	public bool IsSessionOpen { get { return false; } }

	public string AccessToken { get { return string.Empty;}}

	public string AccessTokenData { get { return String.Empty;} }

	public string UserID { get { return String.Empty;}			}

    /// <summary>
    /// Static, unlike IsSessionOpen, so it can be read without an instance; it is always false.
    /// </summary>
    public static bool IsLoggedIn { get { return false; } }

}
