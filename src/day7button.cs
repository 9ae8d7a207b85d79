/*
 * Opens the seven-day reward panel after closing the other menus.
 */
using UnityEngine;

public class day7button : GUIButton
{
	/// <summary>
	/// Set true when the panel opens; day7ok.Click sets it back to false.
	/// </summary>
	public static bool day7IsShow = false;

	public Transform m_scaleNode;

	public override void Click(Vector3 position)
	{
		if (SkiGameManager.Instance.panduanPingbi() || SkiGameManager.Instance.menuBar())
		{
			return;
		}
		base.Click(position);
		SkiGameManager.Instance.ShowOtherGamesGUI = false;
		SkiGameManager.Instance.ShowLeaderboardGUI = false;
		AchievementManager.Instance.ShowGUI = false;
		SkiGameManager.Instance.ShowAboutGUI = false;
		// The panel opens only when neither the tutorial nor the duihuanma panel is showing. The
		// other menus are closed either way.
		if (!GUITutorials.Instance.IsShowing && !duihuanma.m_isShowing)
		{
			Debug.Log("gggggggggggggg");
			SkiGameManager.Instance.m_day7reward.init();
			day7IsShow = true;
		}
	}

	public void Update()
	{
	}
}
