using UnityEngine;

/// <summary>
/// Yes is 0 and No is 1, the reverse of the usual boolean mapping. An unset value reads as Yes.
/// </summary>
public enum AN_Bool {
	Yes = 0,
	No = 1
}


public enum AN_CameraCaptureType {	
	Thumbnail = 0,
	FullSizePhoto = 1
}




/// <summary>
/// Values start at 1, so zero is not a named provider.
/// </summary>
public enum AN_SoomlaSocialProvider {
	FACEBOOK = 1,
	TWITTER = 2,
	GOOGLE = 3,
	INSTAGRAM = 4
}

public enum AN_SoomlaEventType {
	SOOMLA_EVENT_STARTED = 1,
	SOOMLA_EVENT_FINISHED = 2,
	SOOMLA_EVENT_CNACELED = 3,
	SOOMLA_EVENT_FAILED = 4
}



public enum AN_InAppType {
	Consumable = 0,
	NonConsumable = 1,
	Subscription = 2,
}


public enum AN_PermissionState {
	PERMISSION_GRANTED = 0,
	/// <summary>
	/// These match Android's package manager codes, where granted is 0 and denied is -1.
	/// </summary>
	PERMISSION_DENIED =  -1
}


public enum AN_PushNotificationService {
	Google = 0,
	OneSignal = 1,
	Parse = 2
}



/// <summary>
/// RESULT_LICENSED is 0, so an unset value reads as licensed.
/// </summary>
public enum AN_LicenseRequestResult {
	/**
	 * A response indicating the user is licensed
	 */
	RESULT_LICENSED = 0,
	/**
	 * A response indicating the check should be retried
	 */
	RESULT_RETRY    = 1,
	/**
	 * A response indicating the user is not licensed
	 */
	RESULT_NOT_LICENSED = 2,
	/**
	 * Error code for {@link #RESULT_ERROR}
	 */
	ERROR_CHECK_IN_PROGRESS = 3,//"ERROR_CHECK_IN_PROGRESS"
	/**
	 * Error code for {@link #RESULT_ERROR}
	 **/
	ERROR_INVALID_PACKAGE_NAME = 4,//the package name is null, or length == 0
	/**
	 * Error code for {@link #RESULT_ERROR}
	 **/
	ERROR_INVALID_PUBLIC_KEY = 5,  //the key is null, or length == 0
	/**
	 * Error code for {@link #RESULT_ERROR}
	 **/
	ERROR_MISSING_PERMISSION = 6,  //android.permission.READ_PHONE_STATE is probably not included in the manifest file
	/**
	 * Error code for {@link #RESULT_ERROR}
	 **/
	ERROR_NON_MATCHING_UID = 7,
	/**
	 * Error code for {@link #RESULT_ERROR}
	 **/
	ERROR_NOT_MARKET_MANAGED = 8,//the package is not managed by the Android Market.
	/**
	 * Error code for {@link #RESULT_ERROR}
	 **/
	ERROR_UNKNOWN = 9
}



public enum AN_PlusBtnSize {
	SIZE_SMALL = 0,
	SIZE_MEDIUM = 1,
	SIZE_TALL = 2,
	SIZE_STANDARD = 3
}



public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2
}



/// <summary>
/// These match Android Activity result codes. OK is -1, and an unset zero means canceled.
/// </summary>
public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}



public enum AndroidCameraImageFormat {
	JPG = 0,
	PNG = 1
}



public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}



/// <summary>
/// Months count from 0, as in java.util.Calendar: January is 0 and December is 11.
/// </summary>
public enum AndroidMonth {
	JANUARY = 0,
	FEBRUARY = 1,
	MARCH = 2,
	APRIL = 3,
	MAY = 4,
	JUNE = 5,
	JULY = 6,
	AUGUST = 7,
	SEPTEMBER = 8,
	OCTOBER = 9,
	NOVEMBER = 10,
	DECEMBER = 11
}



public enum GADBannerSize {
	BANNER = 1,
	SMART_BANNER = 2,
	FULL_BANNER = 3,
	LEADERBOARD = 4,
	MEDIUM_RECTANGLE = 5
}



public enum GADInAppResolution {
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3
}
