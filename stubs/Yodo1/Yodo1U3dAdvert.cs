// Stand-in for the Yodo1 SDK's ad service (the SDK is not to be had here): no ad is ever ready, so
// every show is reported as failed.
using System;

public static class Yodo1U3dAdvert
{
	static Action<Yodo1U3dConstants.AdEvent> s_interstitial;

	static Action<Yodo1U3dConstants.AdEvent> s_rewardVideo;

	public static void SetInterstitialAdDelegate(Action<Yodo1U3dConstants.AdEvent> callback)
	{
		s_interstitial = callback;
	}

	public static void SetSplashAdvertDelegate(Action<Yodo1U3dConstants.AdEvent> callback)
	{
	}

	public static void SetRewardVideoDelegate(Action<Yodo1U3dConstants.AdEvent> callback)
	{
		s_rewardVideo = callback;
	}

	public static void SetNativeAdDelegate(Action<Yodo1U3dConstants.AdEvent> callback)
	{
	}

	public static bool VideoIsReady()
	{
		return false;
	}

	public static void ShowRewardVideo()
	{
		s_rewardVideo(Yodo1U3dConstants.AdEvent.AdEventShowFail);
	}

	public static void ShowInterstitialAd()
	{
		s_interstitial(Yodo1U3dConstants.AdEvent.AdEventShowFail);
	}
}
