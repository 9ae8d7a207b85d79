// Stand-in for Unity's UnityEngine.Camera (Unity does not run here): nothing is rendered.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
