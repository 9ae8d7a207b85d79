/*
 * Wraps PlayerPrefs; the coin total is an int under coins, where a missing key reads as 0 and
 * increments are not saved.
 */
using UnityEngine;

public static class GameState
{
	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void Save()
	{
		PlayerPrefs.Save();
	}

	public static void IncrementCoinCount(int count)
	{
		SetInt("coins", GetInt("coins") + count);
	}
}
