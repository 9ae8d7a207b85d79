/*
 * A starting-skier button; while it is inactive its locked sprite shows and clicks are ignored,
 * and an active click raises OnClick and then selects this skier in the list.
 */
using UnityEngine;

public class GUIStartingSkier : GUIButton
{
	public GameObject lockedSprite;

	public GameObject newSprite;

	public LevelManager.StartingSkier StartingSkier;

	private bool m_isActive;

	public void SetActive(bool active)
	{
		m_isActive = active;
		lockedSprite.SetActive(!active);
	}

	public void SetNew(bool isNew)
	{
		newSprite.SetActive(isNew);
	}

	public override void Click(Vector3 position)
	{
		if (!m_isActive)
		{
			return;
		}
		base.Click(position);
		GUIStartingSkierList.Instance.SelectStartingSkier(this);
	}
}
