/*
 * Grants a login reward for consecutive days. init works out the due day from the saved claim date
 * and day, keeps it in Launcher.m_dayCount and shows the panel. clicklingqu then pays that day's
 * coins and items from the tables at most once per calendar day and saves the claim, so init must
 * run first. The close buttons hide the panel.
 */
using System;
using UnityEngine;

public class day7reward : MonoBehaviour
{
	public static int m_showState;

	// The reward of each day, as quedingkuangword words it.
	private static readonly int[] s_gold = new int[] { 300, 0, 0, 500, 0, 0, 888, 500 };

	private static readonly int[] s_lansejiasu = new int[] { 0, 1, 0, 0, 2, 0, 3, 0 };

	private static readonly int[] s_jiasuhuojian = new int[] { 0, 0, 1, 0, 0, 2, 3, 0 };

	private static int Today
	{
		// Whole local days since DateTime's minimum date, so yesterday is exactly Today - 1.
		get { return (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay); }
	}

	/// <summary>
	/// Claimed today: that day again; yesterday: the next day, at most 7; earlier or never: day 0.
	/// </summary>
	public void init()
	{
		int lastDate = GameState.GetInt("day7_date");
		int lastDay = GameState.GetInt("day7_day");
		if (lastDate == Today)
		{
			Launcher.m_dayCount = lastDay;
		}
		else if (lastDate == Today - 1)
		{
			Launcher.m_dayCount = Mathf.Min(lastDay + 1, 7);
		}
		else
		{
			Launcher.m_dayCount = 0;
		}
		base.gameObject.SetActive(true);
	}

	public void clicklingqu()
	{
		if (GameState.GetInt("day7_date") == Today)
		{
			Debug.Log("day7 reward already claimed today");
			return;
		}
		// After init, day is 0 to 7, within the eight entries of each table.
		int day = Launcher.m_dayCount;
		GameState.IncrementCoinCount(s_gold[day]);
		GameState.SetInt("lansejiasu", GameState.GetInt("lansejiasu") + s_lansejiasu[day]);
		GameState.SetInt("jiasuhuojian", GameState.GetInt("jiasuhuojian") + s_jiasuhuojian[day]);
		GameState.SetInt("day7_day", day);
		GameState.SetInt("day7_date", Today);
		GameState.Save();
		Debug.Log("day7 reward of day " + day + " claimed");
	}

	public void clickkuangOK()
	{
		base.gameObject.SetActive(false);
	}

	public void clickclose()
	{
		base.gameObject.SetActive(false);
		day7button.day7IsShow = false;
	}
}
