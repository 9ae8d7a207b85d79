/*
 * Close button for two popups, chosen by object name. Either way it calls lockpop afterwards.
 */
using System;
using UnityEngine;

public class YYBCloseBtn : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		// "CloseButton" clears ShowyybCallBack and "push1CloseButton" clears ShowyybPush; any
		// other name clears neither.
		if (gameObject.name.Equals("CloseButton"))
		{
			SkiGameManager.Instance.ShowyybCallBack = false;
		}
		else if (gameObject.name.Equals("push1CloseButton"))
		{
			SkiGameManager.Instance.ShowyybPush = false;
		}
		SkiGameManager.Instance.lockpop();
	}
}
