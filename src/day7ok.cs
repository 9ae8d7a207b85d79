/*
 * Claim button of the seven-day panel. It clears the show flags, claims the reward through
 * clicklingqu, and opens a confirmation box from the prefab. It then counts an analytics event and
 * shows an interstitial ad when isShowAd_7day is set.
 */
using UnityEngine;

public class day7ok : GUIButton
{
	public static bool m_isLingqu = false;

	public GUITransitionAnimator m_quedingkuangPrefab;

	public static GUITransitionAnimator m_kuangGUITrans;

	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("-----day7okbutton");
		day7button.day7IsShow = false;
		day7ok.m_isLingqu = false;
		SkiGameManager.Instance.m_day7reward.clicklingqu();
		// Each click instantiates a new box. The static keeps only the latest one, which
		// day7kuangok.click0 later hides.
		day7ok.m_kuangGUITrans = TransformUtils.Instantiate(this.m_quedingkuangPrefab, SkiGameManager.Instance.guiCamera.transform);
		day7ok.m_kuangGUITrans.Show();
		day7reward.m_showState = 1;
		SkiGameManager.Instance.SendUmengEventGem("GAME_DAY", 1);
		if(SkiGameManager.Instance.isShowAd_7day) {
			SkiGameManager.Instance.SendUmengEventGem("GAME_INT_DAY", 1);
			Yodo1AndroidNewSDK.showInterstitialAd();
		}
	}

	public void Update()
	{
		// Pulses the button's own transform every frame.
		SkiGameManager.Instance.UpdateButtonPulsing(base.transform, 3f, 0.1f);
	}
}
