/*
 * InitParse does nothing, and nothing here raises OnPushReceived.
 */
using System;
using System.Collections.Generic;

public static class ParsePushesStub
{
	public static event System.Action<string, Dictionary<string,object>> OnPushReceived = delegate {};

	public static void InitParse() {
	}
}
