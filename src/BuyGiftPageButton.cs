/*
 * Buy button on the gift page that enables popups and starts a gift purchase for the product ID
 * stored on it.
 */
using UnityEngine;

public class BuyGiftPageButton : GUIButton
{
	/// <summary>
	/// Set by GiftShowPage.SetGiftInfo. While it is null, a click does nothing beyond the base
	/// click.
	/// </summary>
	public string m_productID;

	public override void Click(Vector3 position)
	{
		base.Click(position);
		if (this.m_productID != null)
		{
			SkiGameManager.Instance.PopupEnabled = true;
			ItemManager.Instance.BuyProductGift(this.m_productID);
		}
	}
}
