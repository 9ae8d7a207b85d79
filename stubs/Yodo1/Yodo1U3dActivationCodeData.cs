// Stand-in for the Yodo1 SDK's activation-code answer (the SDK is not to be had here).
public class Yodo1U3dActivationCodeData
{
	public string Rewards { get; set; }
}
