/*
 * A singleton for the tutorial panel; Viewed counts any nonzero stored value as viewed.
 */
using UnityEngine;

public class GUITutorials : MonoBehaviour
{
	public static GUITutorials Instance;

	public GameObject panel;

	public static bool Viewed
	{
		get { return PlayerPrefs.GetInt("tutorials_viewed") != 0; }
	}

	public bool IsShowing
	{
		get { return panel.activeSelf; }
	}

	private void Awake()
	{
		Instance = this;
	}
}
