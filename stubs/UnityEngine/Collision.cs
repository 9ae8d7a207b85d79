// Stand-in for Unity's UnityEngine.Collision (Unity does not run here): the host makes one per contact.
namespace UnityEngine
{
	public class Collision
	{
		public Vector3 relativeVelocity;
	}
}
