/*
 * Close button shared by eight purchase push popups. The object name picks which Show flag to
 * clear, then the popup lock and shop lock are released.
 */
using System;
using UnityEngine;

public class pushwindowclosebutton : GUIButton
{
	public override void Click(Vector3 position)
	{
		base.Click(position);
		Debug.Log("-------pushwindowclosebutton");
		// The m and s name prefixes map to the Showmain and Showsub flags, each covering coin,
		// onedime, slope and suit.
		if (gameObject.name.Equals("mcoinCloseButton"))
		{
			SkiGameManager.Instance.Showmaincoinpush = false;
		}
		else if (gameObject.name.Equals("monedimeCloseButton"))
		{
			SkiGameManager.Instance.Showmainonedimepush = false;
		}
		else if (gameObject.name.Equals("mslopeCloseButton"))
		{
			SkiGameManager.Instance.Showmainslopepush = false;
		}
		else if (gameObject.name.Equals("msuitCloseButton"))
		{
			SkiGameManager.Instance.Showmainsuitpush = false;
		}
		else if (gameObject.name.Equals("scoinCloseButton"))
		{
			SkiGameManager.Instance.Showsubcoinpush = false;
		}
		else if (gameObject.name.Equals("sonedimeCloseButton"))
		{
			SkiGameManager.Instance.Showsubonedimepush = false;
		}
		else if (gameObject.name.Equals("sslopeCloseButton"))
		{
			SkiGameManager.Instance.Showsubslopepush = false;
		}
		else if (gameObject.name.Equals("ssuitCloseButton"))
		{
			SkiGameManager.Instance.Showsubsuitpush = false;
		}
		// Runs for every name, matched or not, so the popup lock and shop are always released.
		SkiGameManager.Instance.PopupOnlyEnabled = false;
		GUIShop.Instance.Unlockshop();
	}
}
