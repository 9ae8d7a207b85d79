// Stand-in for Unity's UnityEngine.Time (Unity does not run here): each frame is a fixed step.
namespace UnityEngine
{
	public static class Time
	{
		internal static int frameCount;

		public static float deltaTime
		{
			get { return 0.02f; }
		}

		public static float time
		{
			get { return frameCount * deltaTime; }
		}
	}
}
