/*
 * Plain data holder describing a network connection's state, type and subtype.
 */
using UnityEngine;

public class AN_NetworkInfo {
	public string state;
	public string detailedstate;
	public string typeName;
	public string subtypeName;
	public string extraInfo;
	public int type;
	public int subtype;
}
