/*
 * Receives string messages and stores what they carry in static flags and tables that Launcher,
 * SkiGameManager and other classes read. Each private handler takes one string, the signature
 * Unity uses for messages sent to a GameObject by method name. Awake publishes the instance
 * through m_instance. Boolean handlers compare against "true" or "on" and treat any other value as
 * false. Most handlers call Equals or int.Parse on the argument with no null check, so a null
 * message throws.
 */
using System;
using UnityEngine;

public class duihuanmares : MonoBehaviour
{
	public static duihuanmares m_instance;

	/// <summary>
	/// Holds the last value parsed by YYBCallBack.
	/// </summary>
	private int coinnumbers;

	private void Awake()
	{
		duihuanmares.m_instance = this;
	}

	private void successRes(string arg0)
	{
		// Grants the reward, then saves DuiHuanMaflag as 1 before hiding the panel. The argument
		// is never read.
		GUIShop.Instance.duihuanmaReward();
		GameState.SetInt("DuiHuanMaflag", 1);
		GameState.Save();
		SkiGameManager.Instance.m_duihuanma.setHide();
	}

	private void getHasDuihuanma(string arg0)
	{
		if (arg0.Equals("true"))
		{
			Launcher.m_JavahasDuiHuanMa = true;
		}
		else
		{
			Launcher.m_JavahasDuiHuanMa = false;
		}
	}

	private void getHasKT(string arg0)
	{
		if (arg0.Equals("true"))
		{
			Launcher.m_hasKT = true;
		}
		else
		{
			Launcher.m_hasKT = false;
		}
	}

	private void getHasDuoku(string arg0)
	{
		Debug.Log("-------getHasDuoku = " + arg0);
		if (arg0.Equals("true"))
		{
			Launcher.m_hasDuoku = true;
		}
		else
		{
			Launcher.m_hasDuoku = false;
		}
	}

	private void KtRewardCoin(string arg0)
	{
		// int.Parse throws on text that is not a whole number, and then no coins are added. For
		// example, "250" adds 250 coins and saves.
		int coins = int.Parse(arg0);
		Debug.Log("------KtRewardCoin number = " + coins);
		GameState.IncrementCoinCount(coins);
		GameState.Save();
	}

	private void setWdjIsOpen(string arg0)
	{
		if (arg0.Equals("true"))
		{
			Launcher.m_wdjAdManager.m_isOpen = true;
		}
		else
		{
			Launcher.m_wdjAdManager.m_isOpen = false;
		}
	}

	private void setWdjTimeInterver(string arg0)
	{
		// Only null falls back to an interval of 10. An empty or non-numeric string reaches
		// int.Parse and throws.
		if (arg0 == null)
		{
			Debug.Log("-------wdj TimeInterver meiyoushezhi");
			Launcher.m_wdjAdManager.setInterval(10);
		}
		else
		{
			Launcher.m_wdjAdManager.setInterval(int.Parse(arg0));
		}
	}

	private void getTime0(string st)
	{
		Debug.Log("---------getTime0" + st);
		// getTime0 to getTime2 fill andtime slots 0 to 2. getTime3 to getTime5 set andbool slots 0
		// to 2 from "on".
		SkiGameManager.andtime[0] = int.Parse(st);
	}

	private void getTime1(string st)
	{
		Debug.Log("---------getTime1" + st);
		SkiGameManager.andtime[1] = int.Parse(st);
	}

	private void getTime2(string st)
	{
		Debug.Log("---------getTime2" + st);
		SkiGameManager.andtime[2] = int.Parse(st);
	}

	private void getTime3(string st)
	{
		Debug.Log("---------getTime3" + st);
		// Only the exact text "on" sets the flag; "On" or "true" clear it.
		if (st.Equals("on"))
		{
			Debug.Log("---------getTime--" + st);
			SkiGameManager.andbool[0] = true;
		}
		else
		{
			Debug.Log("---------getTimefalse---" + st);
			SkiGameManager.andbool[0] = false;
		}
	}

	private void getTime4(string st)
	{
		Debug.Log("---------getTime4" + st);
		if (st.Equals("on"))
		{
			Debug.Log("---------getTime--" + st);
			SkiGameManager.andbool[1] = true;
		}
		else
		{
			Debug.Log("---------getTimefalse---" + st);
			SkiGameManager.andbool[1] = false;
		}
	}

	private void getTime5(string st)
	{
		Debug.Log("---------getTime5" + st);
		if (st.Equals("on"))
		{
			Debug.Log("---------getTime---" + st);
			SkiGameManager.andbool[2] = true;
		}
		else
		{
			Debug.Log("---------getTimefalse---" + st);
			SkiGameManager.andbool[2] = false;
		}
	}

	private void getSki2Push(string st)
	{
		Debug.Log("=====================getSki2Pushst:" + st);
		// Null or empty clears every ski2pushbool slot. The other cases set one slot and leave the
		// rest unchanged.
		if (st == null || st.Equals(string.Empty))
		{
			Debug.Log("=====================getSki2Pushstnull");
			for (int i = 0; i < SkiGameManager.ski2pushbool.Length; i++)
			{
				SkiGameManager.ski2pushbool[i] = false;
			}
		}
		else
		{
			Debug.Log("=====================getSki2PushstNonull:" + st);
			// The digit does not match the slot number: "1" sets slot 2 and "2" sets slot 1. Any
			// other string changes nothing.
			if (st.Equals("0"))
			{
				Debug.Log("=====================getSki2Pushs0000");
				SkiGameManager.ski2pushbool[0] = true;
			}
			else if (st.Equals("1"))
			{
				Debug.Log("=====================getSki2Pushst1111");
				SkiGameManager.ski2pushbool[2] = true;
			}
			else if (st.Equals("2"))
			{
				Debug.Log("=====================getSki2Pushst2222");
				SkiGameManager.ski2pushbool[1] = true;
			}
		}
	}

	private void getSki2Url(string url)
	{
		Debug.Log("----------getSki2Url:" + url);
		Okski2window.url = url;
		// Logs SkiGameManager.ski2downUrl, which this handler does not change, rather than the url
		// just stored.
		Debug.Log("----------ski2downUrl:" + SkiGameManager.Instance.ski2downUrl);
	}

	private void WxBuyCallback(string isbuy)
	{
		Debug.Log("=====>>>isbuy:" + isbuy);
		ItemManager.Instance.WxCallbackBuyoffon(isbuy);
	}

	private void YYBIsShow(string str)
	{
		// Only "on" turns the button on; any other value, "true" included, turns it off.
		SkiGameManager.isShowYybBtn = str.Equals("on");
	}

	private void YYBCallBack(string coinnumber)
	{
		if (coinnumber != null)
		{
			// TryParse stores 0 on failure, so unparseable text still calls YYBCallBackRewards
			// with 0 coins.
			int.TryParse(coinnumber, out this.coinnumbers);
			Debug.Log("=====>>>coinnumbers:" + this.coinnumbers);
			SkiGameManager.Instance.YYBCallBackRewards(this.coinnumbers);
		}
	}

	private void getHasexitjptj(string arg0)
	{
		Debug.Log("-------getHasexitjptj = " + arg0);
		if (arg0.Equals("true"))
		{
			Launcher.m_hasexitjptj = true;
		}
		else
		{
			Launcher.m_hasexitjptj = false;
		}
	}

	private void getSurPack(string arg0)
	{
		Debug.Log("------------------getSurPack11111111");
		Debug.Log("------------------getSurPack:" + arg0);
		// Only "on" shows the pack; any other value, "true" included, hides it.
		if (arg0.Equals("on"))
		{
			Debug.Log("------------------getSurPack on");
			SkiGameManager.isShowSurPack = true;
		}
		else
		{
			Debug.Log("------------------getSurPack off");
			SkiGameManager.isShowSurPack = false;
		}
	}
}
