/*
 * Builds a horizontal row of GUI entries, one per starting skier, and tracks the chosen one. Awake
 * sets the static instance and creates the selection marker. Start spawns the entries and then
 * refreshes them. The refresh enables entries unlocked by the current level, flags new ones and
 * moves the marker onto the current skier, while selecting an entry stores its skier on
 * LevelManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIStartingSkierList : MonoBehaviour {

	public static GUIStartingSkierList Instance;

	public Vector3 startingSkierOffset;
	public float startingSkierSeparation = 1.5f;

	public GameObject selectionPrefab;

	private GameObject m_selection;

	List<GUIStartingSkier> m_guiStartingSkiers = new List<GUIStartingSkier>();

	public void SelectStartingSkier( GUIStartingSkier selected ) {
		m_selection.transform.position = selected.transform.position;

		selected.SetNew( false );
		LevelManager.Instance.CurrentStartingSkier = selected.StartingSkier;
	}

	public void UpdateStartingSkiers() {
		int currentLevel = LevelManager.Instance.CurrentLevel;
		LevelManager.StartingSkier currentSkier = LevelManager.Instance.CurrentStartingSkier;

		foreach( GUIStartingSkier guiSkier in m_guiStartingSkiers ) {

			bool active = guiSkier.StartingSkier.requiredLevel <= currentLevel;
			bool selected = guiSkier.StartingSkier == currentSkier;

			guiSkier.SetActive( active );
			// An entry is new only if it is unlocked, not current, and no PlayerPrefs key named
			// after the skier exists.
			guiSkier.SetNew( active && !selected && !PlayerPrefs.HasKey( guiSkier.StartingSkier.name ) );
			
			if( selected ) {
				m_selection.transform.position = guiSkier.transform.position;
			}
		}
	}

	// Use this for initialization
	void Awake () {
		Instance = this;
		m_selection = TransformUtils.Instantiate( selectionPrefab, transform );
	}

	void Start() {
		Vector3 runningPosition = startingSkierOffset;
		// Shifts the first slot left by half of count times separation: four skiers at 1.5 start
		// at x minus 3, placing entries at -3, -1.5, 0 and 1.5.
		runningPosition.x -= startingSkierSeparation * LevelManager.Instance.startingSkiers.Length / 2;

		foreach( LevelManager.StartingSkier skier in LevelManager.Instance.startingSkiers ) {
			var startingSkierGO = Instantiate( skier.guiStartingSkier, transform.position, transform.rotation ) as GUIStartingSkier;
			startingSkierGO.transform.parent = transform;
			startingSkierGO.transform.localPosition += runningPosition;
			startingSkierGO.transform.localScale = Vector3.one;
			startingSkierGO.StartingSkier = skier;

			m_guiStartingSkiers.Add( startingSkierGO );

			runningPosition.x += startingSkierSeparation;
		}

		UpdateStartingSkiers();
	}

}
