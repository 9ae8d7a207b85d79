// Stand-in for the Yodo1 SDK's JSON reader (the SDK is not to be had here); hands on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace Yodo1JSON
{
	public static class JSONObject
	{
		public static object Deserialize(string json)
		{
			return JsonSerializer.Deserialize<Dictionary<string, object>>(json);
		}
	}
}
