/*
 * A shop singleton that grants its redeem-code coin amount and locks or unlocks every GUIButton
 * beneath it by toggling enabled.
 */
using UnityEngine;

public class GUIShop : MonoBehaviour
{
	public static GUIShop Instance;

	public GUIShopTab[] m_tabs;

	public int duihuanmaCoins;

	private void Awake()
	{
		Instance = this;
	}

	public void Lockshop()
	{
		SetButtonsEnabled(false);
	}

	public void Unlockshop()
	{
		SetButtonsEnabled(true);
	}

	public void duihuanmaReward()
	{
		GameState.IncrementCoinCount(duihuanmaCoins);
	}

	private void SetButtonsEnabled(bool value)
	{
		// true includes inactive children, so hidden buttons are locked too.
		foreach (GUIButton button in GetComponentsInChildren<GUIButton>(true))
		{
			button.enabled = value;
		}
	}
}
