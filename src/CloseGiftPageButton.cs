/*
 * Hides the shared gift page through the static Gift_Button.HideGiftPage.
 */
using UnityEngine;

public class CloseGiftPageButton : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		Gift_Button.HideGiftPage();
	}
}
