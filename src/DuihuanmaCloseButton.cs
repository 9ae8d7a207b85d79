/*
 * Close button of the duihuanma panel. It hides the panel and clears Launcher.m_hasDuiHuanMa,
 * unless a ski2 push popup is open.
 */
using UnityEngine;

public class DuihuanmaCloseButton : GUIButton
{
	public override void Click(Vector3 position)
	{
		// While any of the three push popups shows, the click is ignored entirely, base.Click
		// included.
		if (SkiGameManager.Instance.Showski2push1 || SkiGameManager.Instance.Showski2push2 || SkiGameManager.Instance.Showski2push3)
		{
			return;
		}
		Debug.Log("-------DuihuanmaCloseButton");
		base.Click(position);
		SkiGameManager.Instance.m_duihuanma.setHide();
		Launcher.m_hasDuiHuanMa = false;
	}
}
