/// <summary>
/// Mirrors Play Games status, sort, state and result codes for invitations, quests, real-time rooms
/// and turn-based matches, giving explicit values wherever an incoming integer code has to map to a
/// member by cast.
/// </summary>
public enum GP_InvitationType
{
    INVITATION_TYPE_REAL_TIME,
    INVITATION_TYPE_TURN_BASED,
}

public enum GP_PlayServicesStatus
{
    /// <summary>
    /// Declared order differs from numeric order (SERVICE_UPDATING is 18), so compare members by
    /// value, not by position.
    /// </summary>
    SUCCESS = 0,
    SERVICE_MISSING = 1,
    SERVICE_UPDATING = 18,
    SERVICE_VERSION_UPDATE_REQUIRED = 2,
    SERVICE_DISABLED = 3,
    SERVICE_INVALID = 9,
}

public enum GP_QuestState
{
    /// <summary>
    /// Starts at 1, so a default-initialised GP_QuestState holds 0 and matches no member.
    /// </summary>
    STATE_UPCOMING = 1,
    STATE_OPEN = 2,
    STATE_ACCEPTED = 3,
    STATE_COMPLETED = 4,
    STATE_EXPIRED = 5,
    STATE_FAILED = 6,
}

public enum GP_QuestSortOrder
{
    SORT_ORDER_RECENTLY_UPDATED_FIRST,
    SORT_ORDER_ENDING_SOON_FIRST,
}

public enum GP_RTM_MessageType
{
    Reliable,
    Unreliable,
}

public enum GP_RTM_PackageType
{
    RELIABLE,
    UNRELIABLE,
}

public enum GP_RTM_ParticipantStatus
{
    STATUS_NOT_INVITED_YET,
    STATUS_INVITED,
    STATUS_JOINED,
    STATUS_DECLINED,
    STATUS_LEFT,
    STATUS_FINISHED,
    STATUS_UNRESPONSIVE
}

public enum GP_RTM_RoomStatus
{
    /// <summary>
    /// ROOM_VARIANT_DEFAULT is -1, so the implicit members that follow count from 0: INVITING 0,
    /// AUTO_MATCHING 1, CONNECTING 2, ACTIVE 3.
    /// </summary>
    ROOM_VARIANT_DEFAULT = -1,
    ROOM_STATUS_INVITING,
    ROOM_STATUS_AUTO_MATCHING,
    ROOM_STATUS_CONNECTING,
    ROOM_STATUS_ACTIVE
}

public enum GP_TBM_MatchesSortOrder
{
    SORT_ORDER_MOST_RECENT_FIRST,
    SORT_ORDER_SOCIAL_AGGREGATION,
}

public enum GP_TBM_MatchStatus
{
    MATCH_STATUS_AUTO_MATCHING,
    MATCH_STATUS_ACTIVE,
    MATCH_STATUS_COMPLETE,
    MATCH_STATUS_EXPIRED,
    MATCH_STATUS_CANCELED
}

public enum GP_TBM_MatchTurnStatus
{
    MATCH_TURN_STATUS_INVITED,
    MATCH_TURN_STATUS_MY_TURN,
    MATCH_TURN_STATUS_THEIR_TURN,
    MATCH_TURN_STATUS_COMPLETE,
}

public enum GP_TBM_ParticipantResult
{
    /// <summary>
    /// Same pattern as room status: UNINITIALIZED is -1, then WIN 0 through DISAGREED 5.
    /// </summary>
    MATCH_RESULT_UNINITIALIZED = -1,
    MATCH_RESULT_WIN,
    MATCH_RESULT_LOSS,
    MATCH_RESULT_TIE,
    MATCH_RESULT_NONE,
    MATCH_RESULT_DISCONNECT,
    MATCH_RESULT_DISAGREED,
}
