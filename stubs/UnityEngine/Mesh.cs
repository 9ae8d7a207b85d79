// Stand-in for Unity's UnityEngine.Mesh (Unity does not run here): an asset with no content.
namespace UnityEngine
{
	public class Mesh : Object
	{
	}
}
