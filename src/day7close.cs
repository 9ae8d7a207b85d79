/*
 * Close button of the seven-day reward panel. The static click0 lets other code close the panel
 * without a click.
 */
using UnityEngine;

public class day7close : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("-----day7close");
		day7close.click0();
	}

	public static void click0()
	{
		SkiGameManager.Instance.m_day7reward.clickclose();
	}
}
