/*
 * Shows or hides its object at once by setting it active.
 */
using UnityEngine;

public class GUITransitionAnimator : MonoBehaviour
{
	public void Show()
	{
		base.gameObject.SetActive(true);
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}
}
