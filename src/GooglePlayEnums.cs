using System;

/// <summary>
/// Mirrors the values of `CommonStatusCodes`.
/// </summary>
/// <remarks>
/// Incomplete: only the values we use are listed
/// </remarks>
/// <seealso href="http://developer.android.com/reference/com/google/android/gms/common/api/CommonStatusCodes.html"/>
public enum GP_AppStateStatusCodes
{
	/// <summary>
	/// Numbers must equal the platform status codes. Codes 8 to 13 and 16 to 1999 have no name
	/// here, so casting one yields an unnamed value.
	/// </summary>
	STATUS_OK = 0,
	STATUS_INTERNAL_ERROR = 1,
	STATUS_CLIENT_RECONNECT_REQUIRED = 2,
	STATUS_NETWORK_ERROR_STALE_DATA = 3,
	STATUS_NETWORK_ERROR_NO_DATA = 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,      /* this error code originates in AppStateImpl.java instead of AppStateStatusCodes */
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,        /* this error code originates in AppStateImpl.java instead of AppStateStatusCodes */
	STATUS_DEVELOPER_ERROR = 7,
	STATUS_INTERRUPTED = 14,
	STATUS_TIMEOUT = 15,
	/// <summary>
	/// The 2000-range codes are app-state write and key errors, separate from the common codes
	/// above.
	/// </summary>
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
	STATUS_WRITE_SIZE_EXCEEDED = 2001,
	STATUS_STATE_KEY_NOT_FOUND = 2002,
	STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
}

/// <summary>
/// Mirrors the values of `GamesActivityResultCodes`.
/// </summary>
public enum GP_GamesActivityResultCodes
{
	/// <summary>
	/// Same as Activity.RESULT_OK
	/// </summary>
	RESULT_OK = -1,

	/// <summary>
	/// Same as Activity.RESULT_CANCELED
	/// </summary>
	RESULT_CANCELED = 0,

	/// <summary>
	/// Same as Activity.RESULT_FIRST_USER
	/// </summary>
	RESULT_FIRST_USER = 1,

	/// <summary>
	/// This result code indicates that the user disconnected from the
	/// game by selecting the Sign Out menu item. If you receive this result
	/// code, you must cease util updating the state in the game until the
	/// user explicitly asks to reconnect.
	/// <para>
	/// In response to this result code, trigger your UI to prompt the
	/// user to sign in or challenge them to do so using the signIn()
	/// method of the games client.
	/// </para>
	/// </summary>
    RESULT_RECONNECT_REQUIRED = 10001,

	/// <summary>
	/// This result code indicates that the sign-in activity failed.
	/// <para>
	/// This can happen if your package name or app signing certificate
	/// fingerprint do not match any client ID and OAuth client configured
	/// in the Developer Console. Double-check that you have configured
	/// your client ID and OAuth client correctly.
	/// </para>
	/// </summary>
	RESULT_SIGN_IN_FAILED = 10002,

	/// <summary>
	/// This result code indicates that the license check failed.
	/// </summary>
	RESULT_LICENSE_FAILED = 10003,

	/// <summary>
	/// This result code indicates that the application is misconfigured.
	/// </summary>
	RESULT_APP_MISCONFIGURED = 10004,

	/// <summary>
	/// This result code indicates that a client left the game room while
	/// a multiplayer Activity was active. If your client receives this
	/// result code, your UI should be updated to remove the player from
	/// the game since the player is no longer connected.
	/// <para>
	/// Note that if the client was the last remaining client in the room,
	/// the service will automatically clean up the room. No networking
	/// events will be sent to the game.
	/// </para>
	/// </summary>
	RESULT_LEFT_ROOM = 10005,

	/// <summary>
	/// This result code indicates that a network error occurred.
	/// </summary>
	RESULT_NETWORK_FAILURE = 10006,

	/// <summary>
	/// This result code indicates that the selected/invited player could
	/// not be sent the invitation/request.
	/// <para>
	/// This result code is returned from the Requests.GetSendIntent()
	/// Intent.
	/// </para>
	/// </summary>
	RESULT_SEND_REQUEST_FAILED = 10007,

	/// <summary>
	/// This result code indicates that the operation did not succeed
	/// because it referenced an invalid room. This can occur if the room
	/// has been left and the associated resources cleaned up already.
	/// </summary>
	RESULT_INVALID_ROOM = 10008
}

/// <summary>
/// Log level for the C++ back-end.
/// </summary>
public enum GPLogLevel
{
	/// <summary>
	/// INFO, WARNING and ERROR take the implicit values 1, 2 and 3, so reordering them changes the
	/// numbers used.
	/// </summary>
	VERBOSE = 0,
	INFO,
	WARNING,
	ERROR
}

/// <summary>
/// The declaration order is reversed, but TODAY is 0. Only the numbers carry meaning, not the
/// order.
/// </summary>
public enum GPBoardTimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0,
}

/// <summary>
/// GLOBAL is 0 here but 1 in GK_CollectionType, so a value cast between the two swaps global and
/// friends.
/// </summary>
public enum GPCollectionType
{
	GLOBAL = 0,
	FRIENDS = 1,
}

/// <summary>
/// An unset value reads as STATE_UNCONFIGURED.
/// </summary>
public enum GPConnectionState
{
	STATE_UNCONFIGURED = 0,  // not enough configuration data provided yet
	STATE_DISCONNECTED = 1,  // not connected
	STATE_CONNECTING = 2,    // connecting, authenticating, etc
	STATE_CONNECTED = 3      // connected and authenticated
}

public enum GPAchievementState
{
	/// <summary>
	/// STATE_UNLOCKED is 0, so an unset value reads as unlocked.
	/// </summary>
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2,
}

public enum GPAchievementType
{
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1,
}

public enum GPGameRequestType
{
	/// <summary>
	/// Values start at 1, so zero is not a named request type.
	/// </summary>
	TYPE_GIFT = 1,
	TYPE_WISH = 2,
}
