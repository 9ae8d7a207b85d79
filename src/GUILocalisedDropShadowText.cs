/*
 * Reads and writes the TextMesh's text; init must run first to find the TextMesh.
 */
using UnityEngine;

public class GUILocalisedDropShadowText : MonoBehaviour
{
	private TextMesh m_textMesh;

	public string Text
	{
		get { return m_textMesh.text; }
		set { m_textMesh.text = value; }
	}

	public void init()
	{
		m_textMesh = GetComponent<TextMesh>();
	}
}
