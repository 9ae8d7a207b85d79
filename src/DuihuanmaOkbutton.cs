/*
 * Confirm button of the duihuanma panel. It ignores clicks while any ski2 push popup shows;
 * otherwise it only runs the base click and logs.
 */
using UnityEngine;

public class DuihuanmaOkbutton : GUIButton
{
	public override void Click(Vector3 position)
	{
		if (SkiGameManager.Instance.Showski2push1 || SkiGameManager.Instance.Showski2push2 || SkiGameManager.Instance.Showski2push3)
		{
			return;
		}
		base.Click(position);
		Debug.Log("-----DuihuanmaOkbutton");
	}
}
