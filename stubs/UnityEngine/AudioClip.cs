// Stand-in for Unity's UnityEngine.AudioClip (Unity does not run here): an asset with no content.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
