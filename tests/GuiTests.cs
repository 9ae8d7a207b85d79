/*
 * Checks GUI behaviour after Play.Start rebuilds the game from level 0 with a fresh save folder
 * and an empty log. Each test drives the scene through Play.Click, which sends OnMouseUpAsButton
 * and runs one frame, and then reads scene objects, manager flags and the captured log text.
 */
using UnityEngine;
using Xunit;

public class GuiTests
{
	[Fact]
	public void ConfigStateOffsetsFromTheAwakePositionAndDisablesTheToggle()
	{
		Play.Start();
		GameObject toggle = GameObject.Find("GamestickToggle");
		toggle.GetComponent<GUIConfigState>().UpdateState();
		Assert.Equal(new Vector3(0, -1, 0), toggle.transform.localPosition);
		GUIToggleButton button = toggle.GetComponent<GUIToggleButton>();
		Assert.False(button.enabled || button.activeSprite.activeSelf || button.inactiveSprite.activeSelf);
		bool clicked = false;
		button.OnClick += () => clicked = true;
		// The click goes through the same message path as real input, so a disabled button has to
		// ignore it and leave clicked false.
		Play.Click("GamestickToggle");
		Assert.False(clicked);
		GameObject plain = new GameObject("plain");
		// The object stays inactive while the component is added, so Awake waits until
		// SetActive(true); by then gamestick.isVisible is already false, and the object is
		// expected to switch itself off.
		plain.SetActive(false);
		plain.AddComponent<GUIConfigState>().gamestick.isVisible = false;
		plain.SetActive(true);
		Assert.False(plain.activeSelf);
	}

	[Fact]
	public void ExitPopupFocusesBackClosesAndQuits()
	{
		Play.Start();
		GUIExitGamePopup.Show(Scenes.exitPopupPrefab);
		GUIExitGamePopup popup = GameObject.Find("ExitPopup(Clone)").GetComponent<GUIExitGamePopup>();
		Assert.True(Play.Game.PopupEnabled);
		Assert.Same(popup.backToGameButton, Play.Game.focusedButton);
		bool popupWhenClosed = true;
		// OnClosed samples PopupEnabled at the moment of closing, so the false asserted below
		// shows the flag is cleared before the callback runs.
		popup.OnClosed = () => popupWhenClosed = Play.Game.PopupEnabled;
		Play.Click("ExitButton");
		Assert.Contains("[application] quit", Play.Text);
		Play.Click("BackButton");
		Assert.False(popupWhenClosed);
		Assert.Null(GameObject.Find("ExitPopup(Clone)"));
	}

	[Fact]
	public void HelpBubbleHidesWhileTheTutorialsAreViewed()
	{
		Play.Start();
		Assert.NotNull(GameObject.Find("GUIHelpBubble"));
		PlayerPrefs.SetInt("tutorials_viewed", 1);
		Play.Frames(1);
		Assert.Null(GameObject.Find("GUIHelpBubble"));
	}

	[Fact]
	public void LauncherLoadsLevelOneAndTheSdkBridgeStays()
	{
		Play.Start();
		Assert.Null(GameObject.Find("UCLauncher"));
		Assert.NotNull(GameObject.Find("Level1"));
		Assert.NotNull(GameObject.Find("Yodo1AndroidNewSDK"));
		Assert.NotNull(GameObject.Find("AdWallManager"));
	}

	[Fact]
	public void SmallButtonsDoWhatTheySay()
	{
		Play.Start();
		Play.Click("Downfeixinbutton");
		Assert.Contains("[application] open https://downloadM.fetion-portal.com/Fetion_Android_V5.4.3_yxjnh01.apk", Play.Text);
		Play.Click("GUIActivateOK");
		Assert.False(Play.Game.ShowActivate);
		Play.Click("DebugTipsOkButton");
		Assert.Contains("[application] quit", Play.Text);
		Assert.Null(GameObject.Find("DebugTips"));
		// Checked to five decimals against the same formula at the current Time.time: the scale is
		// 1 at time 0 and peaks at 1.1 when time is π/6, about 0.524 s.
		Assert.Equal(1 + 0.1f * Mathf.Sin(Time.time * 3f), GameObject.Find("YYBBtn").transform.localScale.x, 5);
	}

	[Fact]
	public void WarmerRunsTheTweensOnce()
	{
		Play.Start();
		GameObject warmer = GameObject.Find("iTweenWarmer");
		Assert.Equal(Vector3.zero, warmer.transform.position);
		Assert.Equal(0f, warmer.GetComponent<Renderer>().material.color.a);
	}
}
