// Stand-in for the Yodo1 SDK's product record (the SDK is not to be had here).
public class Yodo1U3dProductData
{
	public string ProductId { get; set; }
}
