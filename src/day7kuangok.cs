/*
 * OK button on the reward confirmation box. It hides the box that day7ok created and reports to
 * m_day7reward.
 */
using UnityEngine;

public class day7kuangok : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("------day7kuangok");
		day7kuangok.click0();
	}

	public static void click0()
	{
		// Requires day7ok.Click to have run first, since only that method assigns this static.
		day7ok.m_kuangGUITrans.Hide();
		SkiGameManager.Instance.m_day7reward.clickkuangOK();
	}
}
