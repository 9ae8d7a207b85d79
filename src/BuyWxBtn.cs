/*
 * Takes the WX purchase route: it records 1 in Wx1Sms2, passes SkiGameManager.ProductIdStr to
 * ItemManager.WxCallbackDispose, then closes the popup and unlocks the shop.
 */
using UnityEngine;

public class BuyWxBtn : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		// Set before the purchase call, so the value is already in place while that call runs.
		SkiGameManager.Instance.Wx1Sms2 = 1;
		Debug.Log("Wx1Sms2======WX:" + SkiGameManager.Instance.Wx1Sms2);
		ItemManager.Instance.WxCallbackDispose(SkiGameManager.ProductIdStr);
		SkiGameManager.Instance.Showbuyok2 = false;
		SkiGameManager.Instance.PopupOnlyEnabled = false;
		GUIShop.Instance.Unlockshop();
	}
}
