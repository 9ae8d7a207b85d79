/*
 * Confirm button shared by the same eight push popups. The object name picks which Show flag to
 * clear and which item in shop tab 4 to buy. The item index depends on whether
 * m_publishChannelname is "telecom3" or isTelecom is set. buypushproduct checks the item and
 * payment availability before handing the item to ItemManager.WxCallbackDispose. Unlike the close
 * button, it leaves PopupOnlyEnabled and the shop lock unchanged.
 */
using System;
using UnityEngine;

public class pushwindowokbutton : GUIButton
{
	public Transform scaleNode;

	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("-------pushwindowokbutton");
		if (gameObject.name.Equals("mcoinokbutton"))
		{
			SkiGameManager.Instance.Showmaincoinpush = false;
			// Coin buys index 0 on telecom builds and index 1 elsewhere.
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 0);
			}
			else
			{
				buypushproduct(4, 1);
			}
		}
		else if (gameObject.name.Equals("monedimeokbutton"))
		{
			SkiGameManager.Instance.Showmainonedimepush = false;
			// Both branches buy index 0, so the channel makes no difference for this popup.
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 0);
			}
			else
			{
				buypushproduct(4, 0);
			}
		}
		else if (gameObject.name.Equals("mslopeokbutton"))
		{
			SkiGameManager.Instance.Showmainslopepush = false;
			// Slope buys index 2 on telecom builds and index 3 elsewhere. Suit uses 1 and 2, again
			// one lower on telecom.
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 2);
			}
			else
			{
				buypushproduct(4, 3);
			}
		}
		else if (gameObject.name.Equals("msuitokbutton"))
		{
			SkiGameManager.Instance.Showmainsuitpush = false;
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 1);
			}
			else
			{
				buypushproduct(4, 2);
			}
		}
		else if (gameObject.name.Equals("scoinokbutton"))
		{
			// The s-prefixed buttons repeat the indices of their m-prefixed counterparts exactly.
			SkiGameManager.Instance.Showsubcoinpush = false;
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 0);
			}
			else
			{
				buypushproduct(4, 1);
			}
		}
		else if (gameObject.name.Equals("sonedimeokbutton"))
		{
			SkiGameManager.Instance.Showsubonedimepush = false;
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 0);
			}
			else
			{
				buypushproduct(4, 0);
			}
		}
		else if (gameObject.name.Equals("sslopeokbutton"))
		{
			SkiGameManager.Instance.Showsubslopepush = false;
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 2);
			}
			else
			{
				buypushproduct(4, 3);
			}
		}
		else if (gameObject.name.Equals("ssuitokbutton"))
		{
			SkiGameManager.Instance.Showsubsuitpush = false;
			if (SkiGameManager.m_publishChannelname.Equals("telecom3") || SkiGameManager.Instance.isTelecom)
			{
				buypushproduct(4, 1);
			}
			else
			{
				buypushproduct(4, 2);
			}
		}
	}

	/// <summary>
	/// The tab and index select an item in GUIShop. Each failed check logs and returns without
	/// buying.
	/// </summary>
	private void buypushproduct(int tabindex, int index)
	{
		// The as cast yields null for an item that is not an Item_Product, and the bool check
		// below then stops.
		Item_Product item_Product = GUIShop.Instance.m_tabs[tabindex].ItemAt(index) as Item_Product;
		if (!item_Product)
		{
			Debug.LogError("No product selected to buy");
			return;
		}
		if (!ItemManager.Instance.CanMakePayments())
		{
			Debug.Log("SHOP_PURCHASE_DISABLED");
			return;
		}
		if (!ItemManager.Instance.CanBuyProduct(item_Product))
		{
			Debug.Log("SHOP_PRODUCT_NOT_AVAILABLE");
			return;
		}
		// Passes the item itself, whereas BuyWxBtn passes a product ID string.
		ItemManager.Instance.WxCallbackDispose(item_Product);
	}

	private void Update()
	{
		// Pulses scaleNode every frame.
		SkiGameManager.Instance.UpdateButtonPulsing(scaleNode, 3f, 0.1f);
	}
}
