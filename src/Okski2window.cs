/*
 * A click raises OnClick, opens the stored url, then clears every ski2pushbool flag.
 */
using UnityEngine;

public class Okski2window : GUIButton
{
	public static string url = string.Empty;

	public override void Click(Vector3 position)
	{
		base.Click(position);
		Application.OpenURL(url);
		for (int i = 0; i < SkiGameManager.ski2pushbool.Length; i++)
		{
			SkiGameManager.ski2pushbool[i] = false;
		}
	}
}
