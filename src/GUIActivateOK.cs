/*
 * Clears the ShowActivate flag on click and does not call base.Click.
 */
using UnityEngine;

public class GUIActivateOK : GUIButton
{
	public override void Click(Vector3 position)
	{
		if (SkiGameManager.Instance.ShowActivate)
		{
			SkiGameManager.Instance.ShowActivate = false;
		}
	}
}
