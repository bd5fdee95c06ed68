/*
 * Result types that each pass their one constructor string straight to the GooglePlayResult base
 * and add public payload fields, such as a score, a match, a match id or a dictionary of matches,
 * which none of these constructors set. A separate plain class with no base type holds snapshot
 * metadata.
 */
using UnityEngine;
using System.Collections.Generic;

public class GP_ScoreResult : GooglePlayResult {
		
	public GP_ScoreResult(string j) : base(j) {

	}
	public GPScore values;

}


public class GP_TBM_CancelMatchResult : GooglePlayResult {
    public string mMatchId;


    public GP_TBM_CancelMatchResult(string json) : base(json) {}

}

public class GP_TBM_LeaveMatchResult : GooglePlayResult {
    public string mMatchId;


    public GP_TBM_LeaveMatchResult(string json) : base(json) {}

}

public class GP_TBM_LoadMatchResult : GooglePlayResult {

    public GP_TBM_Match values;

    /// <summary>
    /// The id argument goes to the base constructor just as the json and j arguments do in the
    /// other result classes.
    /// </summary>
    public GP_TBM_LoadMatchResult(string id)  : base(id) {}

}


public class GP_TBM_LoadMatchesResult : GooglePlayResult {

    public Dictionary<string, GP_TBM_Match> values;

    public GP_TBM_LoadMatchesResult(string j) : base(j) {

    }
}

public class GP_TBM_MatchInitiatedResult : GooglePlayResult {

    public GP_TBM_Match values;

    public GP_TBM_MatchInitiatedResult(string id) : base(id) {}

}

public class GP_TBM_UpdateMatchResult : GooglePlayResult {

    public GP_TBM_Match values;

    public GP_TBM_UpdateMatchResult(string j) : base(j) {}


}
/// <summary>
/// Not derived from GooglePlayResult, so it carries no base result state.
/// </summary>
public class GP_SnapshotMeta {
    public string id;
    public string title;
    public string description;
    public long   creationTime;
    public long   lastModifiedTime;
}
