// Stand-in for the Yodo1 SDK's user record (the SDK is not to be had here).
public class Yodo1U3dUser
{
	public string PlayerId { get; set; }
}
