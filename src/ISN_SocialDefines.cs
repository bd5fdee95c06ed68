/// <summary>
/// Names social sharing actions and lifecycle events, numbered from 1, plus Instagram post results
/// where 0 means success.
/// </summary>
public enum ISN_SoomlaAction  {
	UPDATE_STATUS,
	UPDATE_STORY,
	UPLOAD_IMAGE,
	GET_CONTACTS,
	GET_FEED
}

public enum ISN_SoomlaEvent {
	STARTED = 1,
	FINISHED = 2, 
	CANCELLED = 3,
	FAILED = 4
}

public enum InstagramPostResult {
	RESULT_OK = 0,
	NO_APPLICATION_INSTALLED = 1,
	USER_CANCELLED = 2,
	SYSTEM_VERSION_ERROR = 3,
	INTERNAL_EXCEPTION = 4
}
