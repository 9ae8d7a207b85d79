/*
 * Free-coin button that sends an analytics count chosen by where it sits, and pulses its scale
 * node every frame.
 */
using System;
using UnityEngine;

public class YYBCoinBtn : GUIButton
{
	public Transform scaleNode;

	public override void Click(Vector3 position)
	{
		if (SkiGameManager.Instance.panduanPingbi() || SkiGameManager.Instance.menuBar())
		{
			return;
		}
		base.Click(position);
		// The object name picks the event: "YYBjifenqiangbutton" sends the main_ count, "YYBBtn"
		// sends the dieShopPush_ count, and any other name sends the shop_ count.
		if (gameObject.name.Equals("YYBjifenqiangbutton"))
		{
			SkiGameManager.Instance.SendUmengEventGem("main_FreeCoinBtn_Count", 1);
		}
		else if (gameObject.name.Equals("YYBBtn"))
		{
			SkiGameManager.Instance.SendUmengEventGem("dieShopPush_FreeCoinBtn_Count", 1);
		}
		else
		{
			SkiGameManager.Instance.SendUmengEventGem("shop_FreeCoinBtn_Count", 1);
		}
		Debug.LogError(string.Empty);
	}

	private void Update()
	{
		// Runs every frame, including while clicks are being ignored.
		SkiGameManager.Instance.UpdateButtonPulsing(scaleNode, 3f, 0.1f);
	}
}
