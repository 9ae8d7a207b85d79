// Stand-in for the Yodo1 SDK's analytics (the SDK is not to be had here): events are logged.
using System.Collections.Generic;
using UnityEngine;

public static class Yodo1U3dAnalytics
{
	public static void customEvent(string eventName, Dictionary<string, string> properties)
	{
		Debug.Log("[analytics] " + eventName);
	}
}
