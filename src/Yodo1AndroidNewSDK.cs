using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Yodo1AndroidNewSDK : MonoBehaviour {

	private const string ON_VALUE = "on";
	public const string PAY_SUCCESS = "pay_success";
	public const string PAY_FAIL = "pay_fail";
	
	public const string ISOPENREDEEMCODE = "ISOPENREDEEMCODE";
	public const string ISOPENCHANNELTHIRDPAY = "ISOPENCHANNELTHIRDPAY";
	public const string ISOPENCHANNELTHIROPAYFORONEBTN = "ISOPENCHANNELTHIROPAYFORONEBTN";
	public const string CustomerServiceSwitch = "CustomerServiceSwitch";

	private string Yodo1_APP_KEY = "YOUR_YODO1_APP_KEY";
	private string GameRegionCode = "YOUR_REGION_CODE";
	
	[HideInInspector]
	public string t_ChannelName = string.Empty;

	public bool IsUseChannelPay { 
		get{
			isUseChannelPay = Yodo1U3dUtils.BoolParams (ISOPENCHANNELTHIRDPAY, false);
			
			if (Yodo1U3dUtils.BoolParams (ISOPENCHANNELTHIROPAYFORONEBTN, false)) {
				isUseChannelPay = true;
				m_isOpenThirdPay = false;
				payType = PayType.Other;
			}	
			return isUseChannelPay;
		} 
	}

	public bool isOpenThirdPay { 
		get{
			
			m_isOpenThirdPay = Yodo1U3dUtils.BoolParams (ISOPENCHANNELTHIRDPAY, false);
			
			if (Yodo1U3dUtils.BoolParams (ISOPENCHANNELTHIROPAYFORONEBTN, false)) {
				isUseChannelPay = true;
				m_isOpenThirdPay = false;
				payType = PayType.Other;
			}	
			return m_isOpenThirdPay;
		} 
	}

	private bool isUseChannelPay = false;
	private bool m_isOpenThirdPay = false;
	
	public static PayType payType = PayType.Message;
	public enum PayType:int{
		Message = 0,
		Other = 1
	}

	public delegate void GoCall(string msg);
	public static event GoCall goCall;
	public static Yodo1AndroidNewSDK Instance;

	private bool isOpenRedeemCode = false;
	
	public bool IsOpenRedeemCode { 
		get{
			return Yodo1U3dUtils.BoolParams (ISOPENREDEEMCODE, false);
		} 

	}

	private bool isOpenCustomerService = false;
	
	public bool IsOpenCustomerService { 
		get{
			return Yodo1U3dUtils.BoolParams (CustomerServiceSwitch, false);
		} 
		
	}
	
	public static bool isFromRedeemCode = false;


	//Testing IAP
	public bool unlockAllTheProps = false;
    

	private static string mProductId = null;
	
	private Action<Yodo1U3dActivationCodeData> activationCodeCallback;

	void Awake(){
		DontDestroyOnLoad(this);
		
		Instance = this;
		
		InitSDK();
		
		InitGameData();
	}
	
	private void InitSDK(){

		//confings	
		Yodo1U3dSDK.InitWithConfig(new Yodo1U3dInitConfig() {
			AppKey = Yodo1_APP_KEY,
			RegionCode = GameRegionCode,
			GameType = Yodo1U3dConstants.GameType.OFFLINE
		});

		//Submit User
		Yodo1U3dAccount.SubmitUser(new Yodo1U3dUser {
			PlayerId = Yodo1U3dUtils.getDeviceId()	
		});

		//Ads
		Yodo1U3dAdvert.SetInterstitialAdDelegate(InterstitialAdDelegate);
		Yodo1U3dAdvert.SetSplashAdvertDelegate(SplashAdvertDelegate);
		Yodo1U3dAdvert.SetRewardVideoDelegate(RewardVideoDelegate);
		Yodo1U3dAdvert.SetNativeAdDelegate(NativeAdDelegate);

		//Iap
		Yodo1U3dPayment.SetPurchaseDelegate(PurchaseDelegate);
		Yodo1U3dPayment.SetLossOrderIdPurchasesDelegate(LossOrderIdPurchasesDelegate);
		
		//ActivityVerifyCode
		Yodo1U3dSDK.setActivityVerifyDelegate(ActivityVerifyDelegate);
	}

	private void InitGameData(){
		
		//init data
		isUseChannelPay = false;
		m_isOpenThirdPay = false;
		isOpenRedeemCode = false;
		isOpenCustomerService = false;
		
		payType = PayType.Message;
		t_ChannelName = getChannelName();
	}
		
	private void LossOrderIdPurchasesDelegate(bool success, List<Yodo1U3dProductData> products)
	{
		if (products != null) {
			foreach (var item in products) {

				ItemManager.Instance.RedeemCodeAddItem(item.ProductId, 1);
				Debug.Log ("Loss Order productId:" + item.ProductId);
			}
		}
	}	

	//CallBack
	private void InterstitialAdDelegate(Yodo1U3dConstants.AdEvent adEvent)
	{
		Debug.Log ("dev------InterstitialAdDelegate--adEvent:-----" + adEvent);
	}
	
	private void SplashAdvertDelegate(Yodo1U3dConstants.AdEvent adEvent)
	{		
		Debug.Log ("yodo1sdk------SplashAdvertDelegate--adEvent:-----" + adEvent);
	}
	
	static Action<bool> VideoADCallback;
	private void RewardVideoDelegate(Yodo1U3dConstants.AdEvent adEvent)
	{
		Debug.Log ("yodo1sdk------RewardVideoDelegate--adEvent:-----" + adEvent);

		switch (adEvent) {
		case Yodo1U3dConstants.AdEvent.AdEventFinish:
		{
			if(VideoADCallback != null){
				VideoADCallback(true);
				VideoADCallback = null;
			}
			break;
		}
		
		case Yodo1U3dConstants.AdEvent.AdEventClick:
		case Yodo1U3dConstants.AdEvent.AdEventLoaded:
		case Yodo1U3dConstants.AdEvent.AdEventShowSuccess:
		case Yodo1U3dConstants.AdEvent.AdEventPurchase:{
		}
		break;
			
		default:
		{
			if(VideoADCallback != null){
				VideoADCallback(false);
				VideoADCallback = null;
			}
		}
		break;
		}
	}
	
	private void NativeAdDelegate(Yodo1U3dConstants.AdEvent adEvent)
	{
		Debug.Log ("dev------NativeAdDelegate--adEvent:-----" + adEvent);
	}

	//IAPDelegate
	private void PurchaseDelegate(Yodo1U3dConstants.PayEvent status, string orderId, string productId, string extra, Yodo1U3dConstants.PayType payType)
	{

		Debug.Log("status : " + status + ",productId : " + productId + ", orderId : " + orderId + "，payType：" + payType);

		if (status == Yodo1U3dConstants.PayEvent.PaySuccess) {
			if (goCall != null) {
				goCall (PAY_SUCCESS + "," + orderId);
			} else {
				Debug.LogError ("Pay Success but game callback is null");
			}
		} else {
			if (goCall == null) {
				return;
			}
			if ((t_ChannelName == "vivo") && (status == Yodo1U3dConstants.PayEvent.PayFail || status == (Yodo1U3dConstants.PayEvent)207) && (payType == Yodo1U3dConstants.PayType.PayTypeSMS))
			{
				mProductId = productId;
				goCall (PAY_FAIL + ",vivo");
			}
			else
			{
				goCall (PAY_FAIL + ",");
			}
		}
	}

	public void vivoCallBack(){

		goCall += ItemManager.Instance.PayCallback;
		payType = PayType.Other;

		StartCoroutine (payFailCallChannel (mProductId));
	}
	
	private IEnumerator payFailCallChannel(string _productid)
	{
		yield return new WaitForSeconds(1F);
		Pay (_productid);
		if (!IsUseChannelPay) {
			payType = PayType.Message;
		}	
		
	}
	
	private void ActivityVerifyDelegate(Yodo1U3dActivationCodeData data){
		Debug.Log("reward:" + data.Rewards);
		if(activationCodeCallback != null){
			activationCodeCallback(data);
			activationCodeCallback = null;
		}
	}

	public void VerifyActivationCode(string _activationCode, Action<Yodo1U3dActivationCodeData> _callback)
	{
		activationCodeCallback = _callback;
		Yodo1U3dUtils.VerifyActivationCode(_activationCode);
	}

	//Static API
	public static bool GetSwitchByKey(string key){

		string ret = Yodo1U3dUtils.StringParams(key, "off");

		#if UNITY_ANDROID

		#else
		ret = ret.Replace('.', '_');
		
		#endif

		if (!string.IsNullOrEmpty(ret) && ret.Equals(ON_VALUE)) {
				return true;
		}
		
		return false;
	}
	
	public static string GetWsitchByKeyValue(string key){
		var ret = Yodo1U3dUtils.StringParams(key, null);

		if(string.IsNullOrEmpty(ret))
		{
			return string.Empty;
		}
		return ret;
	}

	//channel more game
	public static bool isShowMoreGame(){
		var channelName = Yodo1U3dUtils.GetPublishChannelCode();
		if(channelName.Equals("CMCC") || channelName.Equals("CT") || channelName.Equals("CU")){
			return true;
		}
		return false;
	}

	//channel more game
	public static void ShowMoreGame(){
		Yodo1U3dUtils.ShowMoreGame ();
	}

	//exit game
	public void ShowExitGame(){
		Debug.LogError ("游戏退出");
		if (SkiGameManager.Instance.m_isShowAd_Exit)
		{
			Debug.LogError ("游戏退出广告展示");
			showInterstitialAd ();
		}
		Yodo1U3dUtils.exit (Instance, exitCallback);
	}

	private void exitCallback(string msg){
		Dictionary<string, object> dic = (Dictionary<string, object>)(Yodo1JSON.JSONObject.Deserialize (msg));
		string code = dic ["code"].ToString ();
	
		Debug.Log ("exitCallback, msg = " + code);
		if (code.Equals ("1")) {
			Application.Quit();
		}
	}
	

	//Pay
	public static void Pay(string _productId){

		Debug.Log("_productId: " + _productId + " payType: " + payType);

		if(payType == PayType.Message){
			Yodo1U3dPayment.Purchase(_productId, Yodo1U3dConstants.PayType.PayTypeSMS, null);
		}
		else if(payType == PayType.Other){
			Yodo1U3dPayment.Purchase(_productId, Yodo1U3dConstants.PayType.PayTypeChannel, null);
		}
	}

	public static void PayForGift(string _productId){
		
		Debug.Log("购买礼包 _productId: " + _productId + " payType: " + Yodo1U3dConstants.PayType.PayTypeChannel);

		Yodo1U3dPayment.Purchase(_productId, Yodo1U3dConstants.PayType.PayTypeChannel, null);
	}
	
	//Event
	public static void EventWithJson(string _event, string label){
		Yodo1U3dAnalytics.customEvent(_event, null);
	}

	//ChannelName	
	public static string getChannelName(){
		return Yodo1U3dUtils.GetPublishChannelCode ();
	}
	
	//ChannelId
	public static String getChannelId(){
		return Yodo1U3dUtils.getSIM ();
	}
	
	//interstitial
	public static void showInterstitialAd () {
		Yodo1U3dAdvert.ShowInterstitialAd ();
	}

	//VideoIsReady
	public static bool VideoIsReady(){
		return Yodo1U3dAdvert.VideoIsReady ();
	}

	//ShowVideoAd
	public static void ShowVideoAd(Action<bool> _callback){
		VideoADCallback = _callback;
		Yodo1U3dAdvert.ShowRewardVideo ();
	}
}
