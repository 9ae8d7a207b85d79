/*
 * Carries purchases to the SDK: a buy records the product id and subscribes PayCallback to goCall,
 * and the reply unsubscribes it and grants one unit on success. Granted counts are stored per
 * product id, which lets CanBuyProduct block a non-consumable once it is owned. WxCallbackDispose
 * chooses between the pay choice popup and a direct buy, using Wx1Sms2 and the switch set by
 * WxCallbackBuyoffon.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
	public static ItemManager Instance;

	/// <summary>
	/// The product of the purchase in progress, read by PayCallback when the reply comes.
	/// </summary>
	private string m_productId;

	private bool m_isWxBuyOn;

	private void Awake()
	{
		Instance = this;
	}

	public void BuyProduct(string productId)
	{
		m_productId = productId;
		// Subscribed before Pay, so a reply raised during the call still reaches PayCallback.
		Yodo1AndroidNewSDK.goCall += PayCallback;
		Yodo1AndroidNewSDK.Pay(productId);
	}

	public void BuyProductGift(string productId)
	{
		m_productId = productId;
		Yodo1AndroidNewSDK.goCall += PayCallback;
		Yodo1AndroidNewSDK.PayForGift(productId);
	}

	public void PayCallback(string msg)
	{
		// Unsubscribes first, so each buy handles one reply and handlers don't pile up over later
		// buys.
		Yodo1AndroidNewSDK.goCall -= PayCallback;
		SkiGameManager.Instance.PopupEnabled = false;
		// Success needs only the prefix, while the vivo failure must match exactly; any other
		// reply is only logged.
		if (msg.StartsWith(Yodo1AndroidNewSDK.PAY_SUCCESS))
		{
			RedeemCodeAddItem(m_productId, 1);
		}
		else if (msg == Yodo1AndroidNewSDK.PAY_FAIL + ",vivo")
		{
			Yodo1AndroidNewSDK.Instance.vivoCallBack();
		}
		else
		{
			Debug.Log("Purchase of " + m_productId + " failed");
		}
	}

	public void RedeemCodeAddItem(string productId, int count)
	{
		// Adds to the stored count, which reads as 0 when missing, and saves at once.
		GameState.SetInt(productId, GameState.GetInt(productId) + count);
		GameState.Save();
		Debug.Log("Granted " + count + " " + productId);
	}

	public void WxCallbackBuyoffon(string isbuy)
	{
		m_isWxBuyOn = isbuy == "on";
	}

	/// <summary>
	/// With WeChat pay offered and no choice made yet, asks for one; WeChat pays by channel.
	/// </summary>
	public void WxCallbackDispose(string productId)
	{
		if (m_isWxBuyOn && SkiGameManager.Instance.Wx1Sms2 == 0)
		{
			SkiGameManager.ProductIdStr = productId;
			SkiGameManager.Instance.Showbuyok2 = true;
			SkiGameManager.Instance.PopupOnlyEnabled = true;
			GUIShop.Instance.Lockshop();
		}
		else if (SkiGameManager.Instance.Wx1Sms2 == 1)
		{
			// payType is Other only for this buy and is set to Message afterwards, whatever it was
			// before.
			Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Other;
			BuyProduct(productId);
			Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Message;
		}
		else
		{
			BuyProduct(productId);
		}
	}

	public void WxCallbackDispose(Item_Product product)
	{
		WxCallbackDispose(product.productId);
	}

	public bool CanMakePayments()
	{
		// Uses Unity's Object-to-bool conversion, which is true while the SDK instance exists and
		// is not destroyed.
		return Yodo1AndroidNewSDK.Instance;
	}

	public bool CanBuyProduct(Item_Product product)
	{
		// Consumables can always be bought; others only while their stored count is 0.
		return product.consumable || GameState.GetInt(product.productId) == 0;
	}
}
