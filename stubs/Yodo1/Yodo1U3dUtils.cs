// Stand-in for the Yodo1 SDK's utilities (the SDK is not to be had here). Online parameters come from
// onlineParams, empty unless the host or a test fills it; the activation-code server refuses every
// code; the exit dialog answers that the player confirmed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Yodo1U3dUtils
{
	public static Dictionary<string, string> onlineParams = new Dictionary<string, string>();

	public static string publishChannelCode = string.Empty;

	public static string sim = string.Empty;

	public static string getDeviceId()
	{
		return Environment.MachineName;
	}

	public static bool BoolParams(string key, bool defaultValue)
	{
		bool value;
		return onlineParams.ContainsKey(key) && bool.TryParse(onlineParams[key], out value) ? value : defaultValue;
	}

	public static string StringParams(string key, string defaultValue)
	{
		string value;
		return onlineParams.TryGetValue(key, out value) ? value : defaultValue;
	}

	public static string GetPublishChannelCode()
	{
		return publishChannelCode;
	}

	public static string getSIM()
	{
		return sim;
	}

	public static void ShowMoreGame()
	{
		Debug.Log("[yodo1] more games");
	}

	public static void VerifyActivationCode(string activationCode)
	{
		Debug.Log("[yodo1] activation code " + activationCode + " refused");
		Yodo1U3dSDK.activityVerifyDelegate(new Yodo1U3dActivationCodeData());
	}

	public static void exit(MonoBehaviour target, Action<string> callback)
	{
		callback("{\"code\":\"1\"}");
	}
}
