// Stand-in for Unity's UnityEngine.Material (Unity does not run here): it keeps what is set on it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, Color> m_colors = new Dictionary<string, Color>();

		public Texture mainTexture;

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Color GetColor(string name)
		{
			Color color;
			return m_colors.TryGetValue(name, out color) ? color : new Color(1, 1, 1, 1);
		}

		public void SetColor(string name, Color color)
		{
			m_colors[name] = color;
		}
	}
}
