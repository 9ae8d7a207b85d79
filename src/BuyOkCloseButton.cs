/*
 * Closes the purchase-confirmation popup by clearing its flags and unlocking the shop.
 */
using UnityEngine;

public class BuyOkCloseButton : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		SkiGameManager.Instance.Showbuyok2 = false;
		SkiGameManager.Instance.PopupOnlyEnabled = false;
		GUIShop.Instance.Unlockshop();
	}
}
