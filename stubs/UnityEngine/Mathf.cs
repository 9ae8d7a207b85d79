// Stand-in for Unity's UnityEngine.Mathf (Unity does not run here).
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}
	}
}
