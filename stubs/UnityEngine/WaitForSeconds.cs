// Stand-in for Unity's UnityEngine.WaitForSeconds (Unity does not run here).
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
