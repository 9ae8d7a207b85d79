// Stand-in for the Yodo1 SDK's start-up settings (the SDK is not to be had here).
public class Yodo1U3dInitConfig
{
	public string AppKey { get; set; }

	public string RegionCode { get; set; }

	public Yodo1U3dConstants.GameType GameType { get; set; }
}
