using UnityEngine;

public class GUIHelpBubble : MonoBehaviour {

	public GUITransitionAnimator transitionAnimator;

	// Update is called once per frame
	void Update () {
		// Hide is called again on every frame while tutorials stay viewed.
		if( GUITutorials.Viewed ) transitionAnimator.Hide();
	}
}
