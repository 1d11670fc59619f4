// Stand-in for the AppsFlyer analytics SDK: nothing is sent, each call is printed.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Events print their values as comma-joined key=value pairs; other calls print their name and
/// argument.
/// </summary>
public static class AppsFlyer {
	public static void setAppsFlyerKey(string key) { Print("setAppsFlyerKey", key); }
	public static void setCollectIMEI(bool shouldCollect) { Print("setCollectIMEI", shouldCollect); }
	public static void setCollectAndroidID(bool shouldCollect) { Print("setCollectAndroidID", shouldCollect); }
	public static void setAppID(string appId) { Print("setAppID", appId); }
	public static void init(string devKey) { Print("init", devKey); }

	public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues) {
		Console.WriteLine("AppsFlyer event " + eventName + ": " + string.Join(", ", eventValues.Select(kv => kv.Key + "=" + kv.Value)));
	}

	static void Print(string call, object value) { Console.WriteLine("AppsFlyer " + call + "(" + value + ")"); }
}
