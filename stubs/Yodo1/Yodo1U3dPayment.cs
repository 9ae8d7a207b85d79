// Stand-in for the Yodo1 SDK's billing (the SDK is not to be had here): every purchase answers unpaid.
// Only a test's own call sets paidForTest, or reports lost (paid, undelivered) orders.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Yodo1U3dPayment
{
	public static bool paidForTest;

	static Action<Yodo1U3dConstants.PayEvent, string, string, string, Yodo1U3dConstants.PayType> s_purchase;

	static Action<bool, List<Yodo1U3dProductData>> s_lossOrder;

	public static void SetPurchaseDelegate(Action<Yodo1U3dConstants.PayEvent, string, string, string, Yodo1U3dConstants.PayType> callback)
	{
		s_purchase = callback;
	}

	public static void SetLossOrderIdPurchasesDelegate(Action<bool, List<Yodo1U3dProductData>> callback)
	{
		s_lossOrder = callback;
	}

	public static void Purchase(string productId, Yodo1U3dConstants.PayType payType, string extra)
	{
		Debug.Log("[billing] " + payType + " purchase of " + productId + (paidForTest ? ": paid" : ": unpaid"));
		Yodo1U3dConstants.PayEvent status = paidForTest ? Yodo1U3dConstants.PayEvent.PaySuccess : Yodo1U3dConstants.PayEvent.PayFail;
		s_purchase(status, Guid.NewGuid().ToString("N"), productId, extra, payType);
	}

	public static void ReportLostOrdersForTest(params string[] productIds)
	{
		List<Yodo1U3dProductData> products = new List<Yodo1U3dProductData>();
		foreach (string productId in productIds)
		{
			products.Add(new Yodo1U3dProductData { ProductId = productId });
		}
		s_lossOrder(true, products);
	}
}
