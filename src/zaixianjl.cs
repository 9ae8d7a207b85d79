/*
 * Pays timed online rewards stage by stage: click checks the next stage's time in
 * SkiGameManager.andtime, pays its rewardCoins, saves, advances and shows box, which ClickKuang
 * hides.
 */
using UnityEngine;

public class zaixianjl : MonoBehaviour
{
	public int[] rewardCoins;

	public GameObject box;

	private int m_stage;

	/// <summary>
	/// Grants the stage's coins once Time.time reaches SkiGameManager.andtime[stage] seconds.
	/// </summary>
	public void click()
	{
		if (m_stage >= SkiGameManager.andtime.Length)
		{
			Debug.Log("online rewards all claimed");
			return;
		}
		float left = SkiGameManager.andtime[m_stage] - Time.time;
		if (left > 0)
		{
			Debug.Log("online reward in " + left + "s");
			return;
		}
		// rewardCoins needs at least as many entries as andtime, since both are indexed by
		// m_stage.
		GameState.IncrementCoinCount(rewardCoins[m_stage]);
		GameState.Save();
		Debug.Log("online reward " + m_stage + ": " + rewardCoins[m_stage] + " coins");
		m_stage++;
		zaixianjlbutton.zaixianIsShow = true;
		box.SetActive(true);
	}

	public void ClickKuang()
	{
		box.SetActive(false);
	}
}
