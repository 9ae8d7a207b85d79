/*
 * OK button on the m_zaixianjl box. It clears zaixianIsShow, calls ClickKuang and counts GAME_OL.
 * When isShowAd_online is set, it also counts GAME_INT_OL and shows an interstitial ad.
 */
using UnityEngine;

public class zxjlkuangbutton : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("-----zxjlkuangbutton");
		zaixianjlbutton.zaixianIsShow = false;
		SkiGameManager.Instance.m_zaixianjl.ClickKuang();
		SkiGameManager.Instance.SendUmengEventGem("GAME_OL", 1);
		if(SkiGameManager.Instance.isShowAd_online) {
			SkiGameManager.Instance.SendUmengEventGem("GAME_INT_OL", 1);
			Yodo1AndroidNewSDK.showInterstitialAd();
		}
	}
}
