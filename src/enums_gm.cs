using UnityEngine;

/// <summary>
/// An unset value reads as TurnBased.
/// </summary>
public enum GK_MatchType {
	TurnBased = 0,
	RealTime = 1
} 
		
/// <summary>
/// These are the same numbers as GPBoardTimeSpan, so a cast between the two keeps the meaning.
/// </summary>
public enum GK_TimeSpan  {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
} 
		
/// <summary>
/// FRIENDS is 0 and GLOBAL is 1, the reverse of GPCollectionType. Convert by name, not by number.
/// </summary>
public enum GK_CollectionType {
	GLOBAL = 1,
	FRIENDS = 0
} 
		
public enum GK_PhotoSize  {
	GKPhotoSizeSmall = 0,
	GKPhotoSizeNormal = 1
} 
			
		
/// <summary>
/// Accepted is 0, so an unset response reads as Accepted.
/// </summary>
public enum GK_InviteRecipientResponse  {
	Accepted        = 0,
	Declined        = 1,
	Failed          = 2,
	Incompatible    = 3,
	UnableToConnect = 4,
	NoAnswer        = 5
} 
			
			
public enum GK_TurnBasedParticipantStatus  {
	// When receiving participants over the network from this library, this value will always be set.
	// However, it is possible to create instances of GK_TurnBasedParticipant directly in code, for
	// instance when specifying the player group via GK_TurnBasedMatchRequest, in which case the
	// status will have the default unknown value from that structure.
	Unknown = 0,
	// A player was invited to this match, either through automatch or through directly inviting them.
	Invited = 1,
	// A player invited to this match declined the invitation.
	// Note: once a match has started, this value is no longer updated.
	Declined = 2,
	// A player invited to this match started matching, but later timed out.
	Matching = 3,
	// A player that is active in the match.
	// Note: once a match has started, only active players will have a non-Unknown status.
	Active = 4,
	// A player who has finished the entire match, and a final outcome has been assigned.
	Done = 5	
} 
		
		
		/// <summary>
		/// Unknown is 0, so an unset status reads as Unknown.
		/// </summary>
		public enum GK_TurnBasedMatchStatus  {
			// When receiving matches over the network from this library, this value will always be set.
			// However, it is possible to create instances of GK_TurnBasedMatch directly in code, which
			// would then have the default unknown value, or GK_TurnBasedMatchStatus.Unknown.
			Unknown = 0,
			// The match is open for invites or automatch, but hasn't started yet.
			Open = 1,
			// The match has ended.
			Ended = 2,
			// The match still has open quota that hasn't been filled, even though the match is active.
			Matching = 3
		} 
		
		
		/// <summary>
		/// Placement outcomes First to Fourth run 6 to 9, after the win, loss and tie results.
		/// </summary>
		public enum GK_TurnBasedMatchOutcome  {
			// It is a valid condition for strict turn-based games to have no outcomes defined for any participant.
			// This will remain the case while a match is active.
			None = 0,
			// The match was quit by this participant.
			Quit = 1,
			// This participant won the match.
			Won = 2,
			// This participant lost the match.
			Lost = 3,
			// The outcome for this participant is a tie.
			Tied = 4,
			// This participant timed out of a turn-based match and thus lost the match.
			TimeExpired = 5,
			// This participant finished in first place.
			First = 6,
			// This participant finished in second place.
			Second = 7,
			// This participant finished in third place.
			Third = 8,
			// This participant finished in fourth place.
			Fourth = 9
		} 
		
		
		/// <summary>
		/// Unknown is 0, so a connection state that has not been obtained reads as Unknown.
		/// </summary>
		public enum GK_PlayerConnectionState {
			// The connection state of the player is not optained.
			Unknown = 0,
			// The player is currently connected to the match.
			Connected = 1,
			// The player is currently disconnected from the match.
			Disconnected = 2
		} 
		
		/// <summary>
		/// RELIABLE is 0, so an unset mode sends reliably.
		/// </summary>
		public enum GK_MatchSendDataMode {
			RELIABLE = 0,
			UNRELIABLE = 1,
		}
