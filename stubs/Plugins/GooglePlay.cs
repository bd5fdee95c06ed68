// Stands in for Android Native's Google Play Games services: the connection (sign-in), the manager (leaderboards,
// achievements, gifts, accounts), their results, and GooglePlayUtils/GooglePlusAPI. Sign-in connects at once and the
// scores submitted are kept on their leaderboards; nothing else is loaded from a service.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A Google Play result made from the service's status code, as text: "0" (STATUS_OK) is a success, anything else a failure.
/// </summary>
public class GooglePlayResult
{
	readonly string m_Code;

	public GooglePlayResult(string code)
	{
		m_Code = code;
	}

	public bool isSuccess
	{
		get { return m_Code == "0"; }
	}
}

public class GooglePlayConnectionResult : GooglePlayResult
{
	public GooglePlayConnectionResult(string code) : base(code) { }
}

public class GP_LeaderboardResult : GooglePlayResult
{
	public GP_LeaderboardResult(string code) : base(code) { }
}

public class GP_AchievementResult : GooglePlayResult
{
	public GP_AchievementResult(string code) : base(code) { }
}

public class GooglePlayGiftRequestResult : GooglePlayResult
{
	public GooglePlayGiftRequestResult(string code) : base(code) { }
}

public class GP_AdvertisingIdLoadResult : GooglePlayResult
{
	public GP_AdvertisingIdLoadResult(string code) : base(code) { }
}

/// <summary>
/// The connection state. Its names are the game's GPConnectionState (src/Enums.2.cs), which this assembly cannot name,
/// so the value holds the state's number and compares equal to the GPConnectionState of the same number.
/// </summary>
public struct GP_ConnectionStateValue
{
	public const int DISCONNECTED = 1;
	public const int CONNECTED = 3;

	readonly int m_Value;

	public GP_ConnectionStateValue(int value)
	{
		m_Value = value;
	}

	public static bool operator ==(Enum state, GP_ConnectionStateValue value) { return Convert.ToInt32(state) == value.m_Value; }
	public static bool operator !=(Enum state, GP_ConnectionStateValue value) { return !(state == value); }
	public static bool operator ==(GP_ConnectionStateValue value, Enum state) { return state == value; }
	public static bool operator !=(GP_ConnectionStateValue value, Enum state) { return !(state == value); }

	public override bool Equals(object obj)
	{
		if (obj is GP_ConnectionStateValue) return ((GP_ConnectionStateValue)obj).m_Value == m_Value;
		if (obj is Enum) return Convert.ToInt32(obj) == m_Value;
		return false;
	}

	public override int GetHashCode()
	{
		return m_Value;
	}
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static event Action ActionPlayerConnected = delegate { };
	public static event Action ActionPlayerDisconnected = delegate { };
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived = delegate { };

	static int s_State = GP_ConnectionStateValue.DISCONNECTED;

	public static GP_ConnectionStateValue state
	{
		get { return new GP_ConnectionStateValue(s_State); }
	}

	/// <summary>True while the player is signed in.</summary>
	public static bool CheckState()
	{
		return s_State == GP_ConnectionStateValue.CONNECTED;
	}

	/// <summary>Signs in: the connection result is a success and the player is connected.</summary>
	public void Connect()
	{
		if (s_State == GP_ConnectionStateValue.CONNECTED) return;
		s_State = GP_ConnectionStateValue.CONNECTED;
		ActionConnectionResultReceived(new GooglePlayConnectionResult("0"));
		ActionPlayerConnected();
	}

	public void Disconnect()
	{
		if (s_State != GP_ConnectionStateValue.CONNECTED) return;
		s_State = GP_ConnectionStateValue.DISCONNECTED;
		ActionPlayerDisconnected();
	}
}

public class GooglePlayerTemplate
{
	public string playerId;
	public string name;
}

public class GPScore
{
	public string playerId;
	public long score;
}

/// <summary>A leaderboard and the scores submitted to it, in order.</summary>
public class GPLeaderBoard
{
	public string id;
	public readonly List<GPScore> scores = new List<GPScore>();

	/// <summary>
	/// The player's best score submitted; null before one is. This stand-in keeps one list, whatever the span
	/// and collection (both are the game's GPBoardTimeSpan / GPCollectionType).
	/// </summary>
	public GPScore GetCurrentPlayerScore(Enum timeSpan, Enum collection)
	{
		GPScore best = null;
		foreach (GPScore s in scores)
		{
			if (s.playerId != GooglePlayManager.kPlayerId) continue;
			if (best == null || s.score > best.score) best = s;
		}
		return best;
	}
}

public class GPAchievement
{
	public string id;
	public int currentSteps;
	public bool unlocked;
	public bool revealed;
}

public class GPGameRequest
{
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	internal const string kPlayerId = "player";

	public static event Action<GP_AchievementResult> ActionAchievementUpdated = delegate { };
	public static event Action<GP_LeaderboardResult> ActionScoreSubmited = delegate { };
	public static event Action<GooglePlayResult> ActionScoresListLoaded = delegate { };
	public static event Action<GooglePlayGiftRequestResult> ActionSendGiftResultReceived = delegate { };
	public static event Action<List<GPGameRequest>> ActionPendingGameRequestsDetected = delegate { };
	public static event Action<List<GPGameRequest>> ActionGameRequestsAccepted = delegate { };
	public static event Action<string> ActionOAuthTokenLoaded = delegate { };
	public static event Action<List<string>> ActionAvailableDeviceAccountsLoaded = delegate { };
	public static event Action<GooglePlayResult> ActionAchievementsLoaded = delegate { };
	public static event Action<GooglePlayResult> ActionLeaderboardsLoaded = delegate { };

	static readonly Dictionary<string, GPLeaderBoard> s_LeaderBoards = new Dictionary<string, GPLeaderBoard>();
	static readonly Dictionary<string, GPAchievement> s_Achievements = new Dictionary<string, GPAchievement>();
	static readonly GooglePlayerTemplate s_Player = new GooglePlayerTemplate { playerId = kPlayerId, name = "Player" };

	public GooglePlayerTemplate player
	{
		get { return GooglePlayConnection.CheckState() ? s_Player : null; }
	}

	public string playerId
	{
		get { return GooglePlayConnection.CheckState() ? s_Player.playerId : string.Empty; }
	}

	static string Status()
	{
		return GooglePlayConnection.CheckState() ? "0" : "1";	// a failure while not signed in
	}

	/// <summary>The board of that id holding the scores submitted; null before any was.</summary>
	public GPLeaderBoard GetLeaderBoard(string leaderboardId)
	{
		GPLeaderBoard board;
		s_LeaderBoards.TryGetValue(leaderboardId, out board);
		return board;
	}

	/// <summary>Keeps the score on its board (while signed in) and reports the submission.</summary>
	public void SubmitScore(string leaderboardId, long score)
	{
		if (GooglePlayConnection.CheckState())
		{
			GPLeaderBoard board = GetLeaderBoard(leaderboardId);
			if (board == null)
			{
				board = new GPLeaderBoard();
				board.id = leaderboardId;
				s_LeaderBoards.Add(leaderboardId, board);
			}
			GPScore s = new GPScore();
			s.playerId = kPlayerId;
			s.score = score;
			board.scores.Add(s);
		}
		ActionScoreSubmited(new GP_LeaderboardResult(Status()));
	}

	/// <summary>The ids of the leaderboards shown, in order (the host tells the player of each; there is no screen here).</summary>
	public static readonly List<string> ShownLeaderBoards = new List<string>();

	/// <summary>There is no leaderboard screen here: the board's id is kept in ShownLeaderBoards.</summary>
	public void ShowLeaderBoardById(string leaderboardId)
	{
		ShownLeaderBoards.Add(leaderboardId);
	}

	/// <summary>There is no achievements screen here.</summary>
	public void ShowAchievementsUI()
	{
	}

	/// <summary>The boards are the ones kept here; the load reports its status.</summary>
	public void LoadLeaderBoards()
	{
		ActionLeaderboardsLoaded(new GooglePlayResult(Status()));
	}

	public void ResetLeaderBoard(string leaderboardId)
	{
		GPLeaderBoard board = GetLeaderBoard(leaderboardId);
		if (board != null) board.scores.Clear();
	}

	public void LoadAchievements()
	{
		ActionAchievementsLoaded(new GooglePlayResult(Status()));
	}

	public GPAchievement GetAchievement(string achievementId)
	{
		GPAchievement achievement;
		s_Achievements.TryGetValue(achievementId, out achievement);
		return achievement;
	}

	GPAchievement Achievement(string achievementId)
	{
		GPAchievement achievement = GetAchievement(achievementId);
		if (achievement == null)
		{
			achievement = new GPAchievement();
			achievement.id = achievementId;
			s_Achievements.Add(achievementId, achievement);
		}
		return achievement;
	}

	public void UnlockAchievement(string achievementId)
	{
		if (GooglePlayConnection.CheckState()) Achievement(achievementId).unlocked = true;
		ActionAchievementUpdated(new GP_AchievementResult(Status()));
	}

	public void IncrementAchievementById(string achievementId, int numsteps)
	{
		if (GooglePlayConnection.CheckState()) Achievement(achievementId).currentSteps += numsteps;
		ActionAchievementUpdated(new GP_AchievementResult(Status()));
	}

	public void RevealAchievement(string achievementId)
	{
		if (GooglePlayConnection.CheckState()) Achievement(achievementId).revealed = true;
		ActionAchievementUpdated(new GP_AchievementResult(Status()));
	}

	public void ResetAchievement(string achievementId)
	{
		s_Achievements.Remove(achievementId);
	}

	public void ResetAllAchievements()
	{
		s_Achievements.Clear();
	}

	/// <summary>The device has no Google account here.</summary>
	public void RetrieveDeviceGoogleAccounts()
	{
		ActionAvailableDeviceAccountsLoaded(new List<string>());
	}

	/// <summary>No OAuth token is issued here.</summary>
	public void LoadToken()
	{
		ActionOAuthTokenLoaded(string.Empty);
	}
}

public class GooglePlayUtils : SA_Singleton<GooglePlayUtils>
{
	public static event Action<GP_AdvertisingIdLoadResult> ActionAdvertisingIdLoaded = delegate { };

	/// <summary>There is no advertising id here: the load fails.</summary>
	public void GetAdvertisingId()
	{
		ActionAdvertisingIdLoaded(new GP_AdvertisingIdLoadResult("1"));	// a failure
	}
}

public class GooglePlusAPI : SA_Singleton<GooglePlusAPI>
{
	/// <summary>Signs the player out of the default account.</summary>
	public void ClearDefaultAccount()
	{
		SA_Singleton<GooglePlayConnection>.instance.Disconnect();
	}
}

/// <summary>A turn-based match (only named by the game's result classes).</summary>
public class GP_TBM_Match
{
}
