/*
 * Opens a fixed external download address through Application.OpenURL when clicked.
 */
using UnityEngine;

public class Downfeixinbutton : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("-----Downfeixinbutton");
		Application.OpenURL("https://downloadM.fetion-portal.com/Fetion_Android_V5.4.3_yxjnh01.apk");
	}
}
