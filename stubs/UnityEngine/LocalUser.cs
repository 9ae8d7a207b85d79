// Stand-in for Unity's Social.localUser (Unity does not run here): the sign-in service stand-in refuses
// every sign-in; only a test's own call sets authenticated.
using System;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated { get; set; }

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("[social] sign-in refused");
			callback(false);
		}
	}
}
