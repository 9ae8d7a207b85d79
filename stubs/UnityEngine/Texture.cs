// Stand-in for Unity's UnityEngine.Texture (Unity does not run here): an asset with no content.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
