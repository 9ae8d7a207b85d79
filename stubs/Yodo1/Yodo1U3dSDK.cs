// Stand-in for the Yodo1 SDK's entry point (the SDK is not to be had here).
using System;
using UnityEngine;

public static class Yodo1U3dSDK
{
	internal static Action<Yodo1U3dActivationCodeData> activityVerifyDelegate;

	public static void InitWithConfig(Yodo1U3dInitConfig config)
	{
		Debug.Log("[yodo1] init " + config.AppKey + " " + config.RegionCode + " " + config.GameType);
	}

	public static void setActivityVerifyDelegate(Action<Yodo1U3dActivationCodeData> callback)
	{
		activityVerifyDelegate = callback;
	}
}
