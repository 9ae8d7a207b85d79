// Stand-in for Unity's UnityEngine.Social (Unity does not run here): no sign-in service; ReportScore
// keeps what it is sent and answers true, or false while a test sets reportFailsForTest.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		public static LocalUser localUser = new LocalUser();

		public static List<KeyValuePair<string, long>> reportedScores = new List<KeyValuePair<string, long>>();

		public static bool reportFailsForTest;

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reportedScores.Add(new KeyValuePair<string, long>(board, score));
			callback(!reportFailsForTest);
		}
	}
}
