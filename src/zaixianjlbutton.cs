/*
 * Forwards clicks to SkiGameManager's m_zaixianjl.click, unless panduanPingbi or menuBar returns
 * true.
 */
using UnityEngine;

public class zaixianjlbutton : GUIButton
{
	/// <summary>
	/// Cleared by zxjlkuangbutton; nothing in this class sets it.
	/// </summary>
	public static bool zaixianIsShow = false;

	public override void Click(Vector3 position)
	{
		if (SkiGameManager.Instance.panduanPingbi() || SkiGameManager.Instance.menuBar())
		{
			return;
		}
		base.Click(position);
		Debug.Log("-----zaixianjlbutton");
		SkiGameManager.Instance.m_zaixianjl.click();
	}
}
