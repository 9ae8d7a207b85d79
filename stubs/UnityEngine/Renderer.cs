// Stand-in for Unity's UnityEngine.Renderer (Unity does not run here): nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;

		public Material material;
	}
}
