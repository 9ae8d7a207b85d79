// Stand-in for the Yodo1 SDK's constants (the SDK is not to be had here); the values are this stand-in's own.
public class Yodo1U3dConstants
{
	public enum GameType
	{
		OFFLINE
	}

	public enum AdEvent
	{
		AdEventFinish,
		AdEventClick,
		AdEventLoaded,
		AdEventShowSuccess,
		AdEventShowFail,
		AdEventPurchase
	}

	public enum PayEvent
	{
		PaySuccess,
		PayFail
	}

	public enum PayType
	{
		PayTypeSMS,
		PayTypeChannel
	}
}
