using UnityEngine;

public class Achievement_Count : MonoBehaviour
{
	public int requiredCount = 1;

	private int m_count;

	public void IncrementCount(int count)
	{
		m_count += count;
		if (m_count >= requiredCount)
		{
			OnSave();
		}
	}

	/// <summary>
	/// Stores the achievement as done, under its object's name.
	/// </summary>
	protected virtual void OnSave()
	{
		GameState.SetInt(base.name, 1);
		GameState.Save();
	}
}
