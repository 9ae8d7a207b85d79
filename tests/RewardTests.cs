/*
 * Exercises the daily seven-day reward, the timed online reward, the redeem-code panel and the
 * native messages that Play.Send delivers to the duihuanmares object. Saves are seeded through
 * Play.Start's before callback, which runs after the save folder is new and before level 0 loads.
 * Coins and items are then read back through GameState.
 */
using UnityEngine;
using Xunit;

public class RewardTests
{
	[Fact]
	public void Day7OpensClaimsOnceADayAndCloses()
	{
		Play.Start();
		Play.Game.ShowAboutGUI = true;
		// While the tutorial panel is open, the click clears ShowAboutGUI but does not open the
		// day-seven panel.
		GUITutorials.Instance.panel.SetActive(true);
		Play.Click("day7Button");
		Assert.False(Play.Game.ShowAboutGUI || day7button.day7IsShow);
		GUITutorials.Instance.panel.SetActive(false);
		Play.Click("day7Button");
		Assert.True(day7button.day7IsShow);
		Play.Click("day7ok");
		// A fresh save has no earlier claim, so this first claim is the 300-coin one.
		Assert.Equal(300, GameState.GetInt("coins"));
		Assert.Equal("恭喜获得300金币", GameObject.Find("Text0").GetComponent<TextMesh>().text);
		Assert.Contains("[analytics] GAME_DAY", Play.Text);
		Play.Click("day7kuangok");
		Assert.Null(GameObject.Find("day7reward") ?? GameObject.Find("day7kuang(Clone)"));
		// With the ad flag on, a second claim on the same day grants nothing, and GAME_INT_DAY is
		// logged besides the refusal.
		Play.Game.isShowAd_7day = true;
		Play.Click("day7Button");
		Play.Click("day7ok");
		Assert.Equal(300, GameState.GetInt("coins"));
		Assert.Contains("day7 reward already claimed today", Play.Text);
		Assert.Contains("[analytics] GAME_INT_DAY", Play.Text);
		Play.Click("day7close");
		Assert.False(day7button.day7IsShow);
		Assert.Null(GameObject.Find("day7reward"));
	}

	/// <summary>
	/// Each row seeds the last claim. A claim yesterday after day 0 gives one blue boost, after day
	/// 1 one rocket, after day 5 888 coins with three of each and an extra text line, and after day
	/// 7 500 coins. A claim two days ago gives 300 coins, as a fresh save does.
	/// </summary>
	[Theory]
	[InlineData(-1, 0, 0, 1, 0, "1个蓝色加速")]
	[InlineData(-1, 1, 0, 0, 1, "1个加速火箭")]
	[InlineData(-1, 5, 888, 3, 3, "888金币,")]
	[InlineData(-1, 7, 500, 0, 0, "500金币")]
	[InlineData(-2, 4, 300, 0, 0, "300金币")]
	[InlineData(0, 4, 0, 0, 0, "2个蓝色加速")]
	public void Day7RewardFollowsTheLastClaim(int daysAgo, int lastDay, int coins, int blue, int rocket, string words)
	{
		Play.Start(() =>
		{
			// Play.Today counts whole days since 0001-01-01, so daysAgo -1 dates the last claim
			// yesterday and 0 dates it today.
			GameState.SetInt("day7_date", Play.Today + daysAgo);
			GameState.SetInt("day7_day", lastDay);
		});
		Play.Click("day7Button");
		Play.Click("day7ok");
		Assert.Equal(new int[] { coins, blue, rocket }, new int[] { GameState.GetInt("coins"), GameState.GetInt("lansejiasu"), GameState.GetInt("jiasuhuojian") });
		Assert.EndsWith(words, GameObject.Find("Text0").GetComponent<TextMesh>().text);
		Assert.Equal(coins == 888, GameObject.Find("Textbuchong") != null);
	}

	[Fact]
	public void OnlineRewardOfEachStageComesOnceItsTimeHasPassed()
	{
		Play.Start();
		int now = (int)Time.time;
		// Stage deadlines are absolute seconds of Time.time: the first is ready one second from
		// now and the other two at two seconds.
		SkiGameManager.andtime = new int[] { now + 1, now + 2, now + 2 };
		Play.Click("zaixianjlbutton");
		Assert.Contains("online reward in", Play.Text);
		// Fifty frames pass the first deadline, so the next click pays 100 coins and a repeated
		// click pays nothing more.
		Play.Frames(50);
		Play.Click("zaixianjlbutton");
		Assert.Equal(100, GameState.GetInt("coins"));
		Play.Click("zaixianjlbutton");
		Assert.Equal(100, GameState.GetInt("coins"));
		Play.Game.isShowAd_online = true;
		Play.Click("zxjlkuangbutton");
		Assert.False(zaixianjlbutton.zaixianIsShow);
		Assert.Null(GameObject.Find("zxjlkuangbutton"));
		// Joined by a newline, the two events must sit next to each other, in this order, in the
		// log.
		Assert.Contains("[analytics] GAME_OL\n[analytics] GAME_INT_OL", Play.Text);
		Play.Frames(50);
		Play.Click("zaixianjlbutton");
		Play.Click("zxjlkuangbutton");
		Play.Click("zaixianjlbutton");
		// The remaining two stages together add 500 coins, bringing the total to 600.
		Assert.Equal(600, GameState.GetInt("coins"));
	}

	[Fact]
	public void RedeemCodeRewardIsAddedAndRemembered()
	{
		Play.Start();
		// Setting ski2pushbool[1] makes the OK button do nothing, so no Duihuanma line is logged
		// and the panel stays.
		SkiGameManager.ski2pushbool[1] = true;
		Play.Click("DuihuanmaOkbutton");
		Play.Click("DuihuanmaCloseButton");
		Assert.DoesNotContain("Duihuanma", Play.Text);
		Assert.NotNull(GameObject.Find("duihuanma"));
		SkiGameManager.ski2pushbool[1] = false;
		Play.Click("DuihuanmaOkbutton");
		Assert.Contains("-----DuihuanmaOkbutton", Play.Text);
		Play.Send("successRes", "x");
		Assert.Equal(1000, GameState.GetInt("coins"));
		Assert.Equal(1, GameState.GetInt("DuiHuanMaflag"));
		Assert.Null(GameObject.Find("duihuanma"));
		Play.Game.m_duihuanma.gameObject.SetActive(true);
		Launcher.m_hasDuiHuanMa = true;
		Play.Click("DuihuanmaCloseButton");
		Assert.False(Launcher.m_hasDuiHuanMa);
		Assert.Null(GameObject.Find("duihuanma"));
	}

	[Fact]
	public void NativeMessagesSetTheirFlagsAndValues()
	{
		Play.Start();
		foreach (string method in new string[] { "getHasDuihuanma", "getHasKT", "getHasDuoku", "getHasexitjptj", "setWdjIsOpen", "getTime4", "getSurPack" })
		{
			// getTime4 and getSurPack are switched on with "on", the others with "true".
			Play.Send(method, method == "getTime4" || method == "getSurPack" ? "on" : "true");
		}
		Assert.True(Launcher.m_JavahasDuiHuanMa && Launcher.m_hasKT && Launcher.m_hasDuoku && Launcher.m_hasexitjptj);
		Assert.True(Launcher.m_wdjAdManager.m_isOpen && SkiGameManager.andbool[1] && SkiGameManager.isShowSurPack);
		Play.Send("getHasKT", "false");
		Assert.False(Launcher.m_hasKT);
		Play.Send("KtRewardCoin", "50");
		Assert.Equal(50, GameState.GetInt("coins"));
		// A null interval falls back to 10.
		Play.Send("setWdjTimeInterver", null);
		Assert.Equal(10, Launcher.m_wdjAdManager.m_interval);
		Play.Send("getTime2", "90");
		Assert.Equal(90, SkiGameManager.andtime[2]);
		// The mapping is crossed: "1" raises Showski2push3, "2" raises Showski2push2, and an empty
		// argument clears both.
		Play.Send("getSki2Push", "1");
		Assert.True(Play.Game.Showski2push3);
		Play.Send("getSki2Push", "2");
		Assert.True(Play.Game.Showski2push2);
		Play.Send("getSki2Push", "");
		Assert.False(Play.Game.Showski2push2 || Play.Game.Showski2push3);
		Play.Send("getSki2Url", "http://ski2");
		Assert.Equal("http://ski2", Play.Game.ski2downUrl);
		SkiGameManager.ski2pushbool[0] = true;
		Play.Click("Okski2window");
		Assert.Contains("[application] open http://ski2", Play.Text);
		Assert.False(Play.Game.Showski2push1);
	}
}
