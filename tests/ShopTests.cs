/*
 * Covers buying: the gift page, the pay-method choice, push offers picked by publish channel,
 * products granted on payment and on lost orders, the SMS-to-channel retry, the free-coin buttons
 * and the SDK bridge over Yodo1U3dUtils. Payment outcomes are read from the log lines the purchase
 * path writes and from GameState product counts.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void GiftPageShowsBuysAndCloses()
	{
		Play.Start();
		Play.Game.PopupEnabled = true;
		// While a popup is already up, the gift button opens nothing.
		Play.Click("Gift_B");
		Assert.Null(GameObject.Find("GiftPage(Clone)"));
		Play.Game.PopupEnabled = false;
		Play.Click("Gift_B");
		GiftShowPage page = GameObject.Find("GiftPage(Clone)").GetComponent<GiftShowPage>();
		Assert.Equal("Product_Gift_B", page._button.m_productID);
		Assert.Equal("gift_B", page._material.mainTexture.name);
		Assert.True(Play.Game.GiftBackground.enabled);
		// Without payment, the channel purchase logs unpaid and a failure, and clears
		// PopupEnabled.
		Play.Click("BuyGiftButton");
		Assert.Contains("PayTypeChannel purchase of Product_Gift_B: unpaid", Play.Text);
		Assert.Contains("Purchase of Product_Gift_B failed", Play.Text);
		Assert.False(Play.Game.PopupEnabled);
		Play.Click("CloseGiftButton");
		Assert.Null(GameObject.Find("GiftPage(Clone)"));
		Assert.False(Play.Game.GiftBackground.enabled || Gift_Button.isshowing);
	}

	[Theory]
	[InlineData("BuyWxBtn", "PayTypeChannel purchase of Product_Coins")]
	[InlineData("BuySmsBtn", "PayTypeSMS purchase of Product_Coins")]
	[InlineData("BuyOkCloseButton", null)]
	public void OfferedWeChatAsksForThePayMethod(string button, string purchase)
	{
		Play.Start();
		// With WxBuyCallback on, the coin OK button opens a choice instead of buying at once, and
		// the shop's free-coin button is disabled meanwhile.
		Play.Send("WxBuyCallback", "on");
		Play.Click("mcoinokbutton");
		Assert.True(Play.Game.Showbuyok2 && Play.Game.PopupOnlyEnabled);
		Assert.False(GameObject.Find("ShopFreeCoinBtn").GetComponent<GUIButton>().enabled);
		Assert.DoesNotContain("purchase of", Play.Text);
		Play.Click(button);
		// For the close button, purchase is null, so the check becomes: no "purchase of" line at
		// all.
		Assert.Equal(purchase != null, Play.Text.Contains(purchase ?? "purchase of"));
		Assert.False(Play.Game.Showbuyok2 || Play.Game.PopupOnlyEnabled);
		Assert.True(GameObject.Find("ShopFreeCoinBtn").GetComponent<GUIButton>().enabled);
		Assert.Equal(Yodo1AndroidNewSDK.PayType.Message, Yodo1AndroidNewSDK.payType);
	}

	[Theory]
	[InlineData("", "PayTypeSMS purchase of Product_Coins", "purchase of Product_Slope")]
	[InlineData("telecom3", "PayTypeSMS purchase of Product_OneDime", "purchase of Product_Suit")]
	public void PushOffersBuyTheChannelsProduct(string channel, string coins, string slope)
	{
		// The publish channel picks the products: an empty code offers Product_Coins and
		// Product_Slope, and telecom3 offers Product_OneDime and Product_Suit.
		Play.Start(() => Yodo1U3dUtils.publishChannelCode = channel);
		Play.Click("mcoinokbutton");
		Assert.False(Play.Game.Showmaincoinpush);
		Assert.Contains(coins, Play.Text);
		Play.Click("sslopeokbutton");
		Assert.False(Play.Game.Showsubslopepush);
		Assert.Contains(slope, Play.Text);
	}

	[Fact]
	public void PushChecksThePaymentAndProductAndCloseButtonsClose()
	{
		Play.Start();
		GameState.SetInt("Product_Slope", 1);
		Play.Click("mslopeokbutton");
		Assert.Contains("SHOP_PRODUCT_NOT_AVAILABLE", Play.Text);
		GUIShop.Instance.m_tabs[4].items = new Item[0];
		Play.Click("msuitokbutton");
		Assert.Contains("No product selected to buy", Play.Text);
		// Without the SDK bridge object, CanMakePayments turns false.
		Object.Destroy(Yodo1AndroidNewSDK.Instance.gameObject);
		Assert.False(ItemManager.Instance.CanMakePayments());
		Play.Game.PopupOnlyEnabled = true;
		Play.Click("scoinCloseButton");
		Assert.False(Play.Game.Showsubcoinpush || Play.Game.PopupOnlyEnabled);
		// Closing the secondary coin offer brings back the main one.
		Assert.True(Play.Game.Showmaincoinpush);
	}

	[Fact]
	public void PaidAndLostOrdersGrantTheProduct()
	{
		Play.Start();
		Yodo1U3dPayment.paidForTest = true;
		ItemManager.Instance.BuyProduct("Product_Coins");
		Assert.Equal(1, GameState.GetInt("Product_Coins"));
		// Each reported lost order grants one unit, so Product_Coins goes from 1 to 2.
		Yodo1U3dPayment.ReportLostOrdersForTest("Product_Suit", "Product_Coins");
		Assert.Equal(1, GameState.GetInt("Product_Suit"));
		Assert.Equal(2, GameState.GetInt("Product_Coins"));
	}

	[Fact]
	public void VivoSmsFailureRetriesByChannelAfterOneSecond()
	{
		// With this channel, a failed SMS purchase is retried by channel one second later. 45
		// frames are too early and 55 are enough, so the retry falls between them.
		Play.Start(() => Yodo1U3dUtils.publishChannelCode = "vivo");
		ItemManager.Instance.BuyProduct("Product_Coins");
		Play.Frames(45);
		Assert.DoesNotContain("PayTypeChannel", Play.Text);
		Play.Frames(10);
		Assert.Contains("PayTypeChannel purchase of Product_Coins: unpaid", Play.Text);
		Assert.Contains("Purchase of Product_Coins failed", Play.Text);
		Assert.Equal(Yodo1AndroidNewSDK.PayType.Message, Yodo1AndroidNewSDK.payType);
	}

	[Fact]
	public void YybButtonsSendEventsAndTheCallbackAddsCoins()
	{
		Play.Start();
		foreach (string button in new string[] { "YYBjifenqiangbutton", "YYBBtn", "ShopFreeCoinBtn", "YYBPushCoinBtn" })
		{
			Play.Click(button);
		}
		// The prefixes follow the buttons in order: main, dieShopPush, shop, push.
		foreach (string sent in new string[] { "main", "dieShopPush", "shop", "push" })
		{
			Assert.Contains("[analytics] " + sent + "_FreeCoinBtn_Count", Play.Text);
		}
		Assert.False(Play.Game.ShowyybPush);
		Play.Send("YYBCallBack", "120");
		Assert.Equal(120, GameState.GetInt("coins"));
		Assert.True(Play.Game.ShowyybCallBack);
		Play.Click("CloseButton");
		Assert.False(Play.Game.ShowyybCallBack);
		Play.Game.ShowyybPush = true;
		Play.Click("push1CloseButton");
		Assert.False(Play.Game.ShowyybPush);
		Play.Send("YYBIsShow", "on");
		Assert.True(SkiGameManager.isShowYybBtn);
	}

	[Fact]
	public void SdkBridgeHandsOnToTheSdk()
	{
		Play.Start(() =>
		{
			Yodo1U3dUtils.publishChannelCode = "CMCC";
			Yodo1U3dUtils.sim = "46000";
			Yodo1U3dUtils.onlineParams["ad"] = "on";
			Yodo1U3dUtils.onlineParams[Yodo1AndroidNewSDK.ISOPENCHANNELTHIROPAYFORONEBTN] = "true";
		});
		Assert.Contains("[yodo1] init YOUR_YODO1_APP_KEY", Play.Text);
		// A key holding "on" reads true; a missing key reads false and its value reads empty.
		Assert.True(Yodo1AndroidNewSDK.GetSwitchByKey("ad"));
		Assert.False(Yodo1AndroidNewSDK.GetSwitchByKey("other"));
		Assert.Equal("on", Yodo1AndroidNewSDK.GetWsitchByKeyValue("ad"));
		Assert.Equal(string.Empty, Yodo1AndroidNewSDK.GetWsitchByKeyValue("other"));
		// Setting the channel-pay parameter to true moves payType to Other.
		Assert.True(Yodo1AndroidNewSDK.Instance.IsUseChannelPay);
		Assert.Equal(Yodo1AndroidNewSDK.PayType.Other, Yodo1AndroidNewSDK.payType);
		Assert.False(Yodo1AndroidNewSDK.Instance.IsOpenRedeemCode);
		Assert.True(Yodo1AndroidNewSDK.isShowMoreGame());
		// The channel id returned here is the SIM value set before start.
		Assert.Equal("46000", Yodo1AndroidNewSDK.getChannelId());
		bool? watched = null;
		Yodo1AndroidNewSDK.ShowVideoAd(ok => watched = ok);
		Assert.False(watched);
		Yodo1U3dActivationCodeData answer = null;
		// The answer arrives before the call returns and carries no rewards.
		Yodo1AndroidNewSDK.Instance.VerifyActivationCode("CODE", data => answer = data);
		Assert.Null(answer.Rewards);
		Play.Game.m_isShowAd_Exit = true;
		// With the exit ad on, the failed interstitial is logged and the game still quits.
		Yodo1AndroidNewSDK.Instance.ShowExitGame();
		Assert.Contains("InterstitialAdDelegate--adEvent:-----AdEventShowFail", Play.Text);
		Assert.Contains("[application] quit", Play.Text);
		Yodo1AndroidNewSDK.EventWithJson("GAME_DAY", "1");
		Assert.Contains("[analytics] GAME_DAY", Play.Text);
	}

	[Fact]
	public void AdWallsLogWhichWall()
	{
		Play.Start();
		AdWallManager.showDianRu();
		AdWallManager.showYoumi();
		// The two log lines must be adjacent and in this order: dianru, then youmi.
		Assert.Contains("show dianru\nshow youmi", Play.Text);
	}
}
