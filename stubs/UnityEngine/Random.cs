// Stand-in for Unity's UnityEngine.Random (Unity does not run here).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_random = new System.Random();

		public static float value
		{
			get { return (float)s_random.NextDouble(); }
		}
	}
}
