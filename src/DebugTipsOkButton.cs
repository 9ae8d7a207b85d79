/*
 * Skips base.Click, logs an error, asks the application to quit and hides the DebugTips panel.
 */
using UnityEngine;

public class DebugTipsOkButton : GUIButton
{
	public override void Click(Vector3 position)
	{
		Debug.LogError("DebugTipsOkButton down!!");
		Application.Quit();
		SkiGameManager.Instance.DebugTips.gameObject.SetActive(false);
	}
}
