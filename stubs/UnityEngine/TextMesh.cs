// Stand-in for Unity's UnityEngine.TextMesh (Unity does not run here): text that is set is printed
// in place of being drawn.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		string m_text = string.Empty;

		public string text
		{
			get { return m_text; }
			set
			{
				m_text = value;
				Debug.Log("[text] " + name + ": " + value);
			}
		}
	}
}
