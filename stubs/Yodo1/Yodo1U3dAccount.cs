// Stand-in for the Yodo1 SDK's account service (the SDK is not to be had here): the user is only logged.
using UnityEngine;

public static class Yodo1U3dAccount
{
	public static void SubmitUser(Yodo1U3dUser user)
	{
		Debug.Log("[yodo1] user " + user.PlayerId);
	}
}
