/*
 * Takes the SMS purchase route: it records 2 in Wx1Sms2, buys SkiGameManager.ProductIdStr through
 * ItemManager.BuyProduct, then closes the popup and unlocks the shop.
 */
using UnityEngine;

public class BuySmsBtn : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		// Set before the purchase call, so the value is already in place while that call runs.
		SkiGameManager.Instance.Wx1Sms2 = 2;
		Debug.Log("Wx1Sms2======SMS:" + SkiGameManager.Instance.Wx1Sms2);
		ItemManager.Instance.BuyProduct(SkiGameManager.ProductIdStr);
		SkiGameManager.Instance.Showbuyok2 = false;
		SkiGameManager.Instance.PopupOnlyEnabled = false;
		GUIShop.Instance.Unlockshop();
	}
}
