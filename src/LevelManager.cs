using System;
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	[Serializable]
	public class StartingSkier
	{
		public string name;

		public int requiredLevel;

		public GUIStartingSkier guiStartingSkier;
	}

	public static LevelManager Instance;

	public StartingSkier[] startingSkiers;

	public int CurrentLevel
	{
		get { return PlayerPrefs.GetInt("level"); }
	}

	/// <summary>
	/// Setting it also marks that skier as seen, so it is no longer new.
	/// </summary>
	public StartingSkier CurrentStartingSkier
	{
		get { return startingSkiers[PlayerPrefs.GetInt("starting_skier")]; }
		set
		{
			PlayerPrefs.SetInt("starting_skier", Array.IndexOf(startingSkiers, value));
			PlayerPrefs.SetInt(value.name, 1);
		}
	}

	private void Awake()
	{
		Instance = this;
	}
}
