/*
 * Free-coin button on the push popup. It counts the click, calls lockpop, closes the popup, and
 * pulses its scale node each frame.
 */
using UnityEngine;

public class YYBPushCoinBtn : GUIButton
{
	public Transform scaleNode;

	public override void Click(Vector3 position)
	{
		base.Click(position);
		SkiGameManager.Instance.SendUmengEventGem("push_FreeCoinBtn_Count", 1);
		SkiGameManager.Instance.lockpop();
		SkiGameManager.Instance.ShowyybPush = false;
	}

	private void Update()
	{
		SkiGameManager.Instance.UpdateButtonPulsing(scaleNode, 3f, 0.1f);
	}
}
