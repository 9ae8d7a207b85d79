/*
 * The last manager to wake becomes Instance; ShowGUI opens or closes the achievements panel
 * through its active state.
 */
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
	public static AchievementManager Instance;

	public GameObject achievementsGUI;

	public bool ShowGUI
	{
		get { return achievementsGUI.activeSelf; }
		set { achievementsGUI.SetActive(value); }
	}

	private void Awake()
	{
		Instance = this;
	}
}
