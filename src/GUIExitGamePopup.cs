/*
 * Exit confirmation popup: Show instantiates it, and on Awake it sets the game manager's popup
 * flag and focuses the back button. Closing clears that flag, hides through the animator and
 * raises OnClosed, while the exit button quits the application.
 */
using System;
using UnityEngine;

public class GUIExitGamePopup : MonoBehaviour
{
	public GUITransitionAnimator transitionAnimator;

	public GUIButton exitGameButton;

	public GUIButton backToGameButton;

	public Action OnClosed;

	protected void Awake()
	{
		backToGameButton.OnClick += Close;
		exitGameButton.OnClick += ExitGame;
		SkiGameManager.Instance.PopupEnabled = true;
		SkiGameManager.Instance.ChangeFocusedButton(backToGameButton);
	}

	private void Close()
	{
		transitionAnimator.Hide();
		SkiGameManager.Instance.PopupEnabled = false;
		if (OnClosed != null)
		{
			OnClosed();
		}
	}

	private void ExitGame()
	{
		Application.Quit();
	}

	public static void Show(GUIExitGamePopup popupPrefab)
	{
		UnityEngine.Object.Instantiate(popupPrefab);
	}
}
