/*
 * Counts hard landings for an achievement, subscribing to the static landing event in Awake and
 * unsubscribing on save.
 */
using UnityEngine;

public class Achievement_HardLanding : Achievement_Count {

	public string requiredMountCategory;

	private void Awake() {
		Player.OnPlayerHardLanding += OnPlayerHardLanding;
	}

	private void OnPlayerHardLanding( Player player ) {
		var mounted = player as PlayerSkierMounted;
		// An empty category counts every landing; otherwise only mounted players in that category
		// count.
		if( string.IsNullOrEmpty( requiredMountCategory ) || ( mounted != null && requiredMountCategory == mounted.mountCategory ) ) {
			IncrementCount( 1 );
		}
	}

	protected override void OnSave() {
		base.OnSave();
		Player.OnPlayerHardLanding -= OnPlayerHardLanding;
	}
}
