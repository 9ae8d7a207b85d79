/*
 * Clones a SpawnParams prefab at a given position and rotation. The manager whose foreground flag
 * is set when its Awake runs becomes ForegroundInstance, and a later one replaces it.
 */
using System;
using UnityEngine;

public class SpawnManager : MonoBehaviour
{
	[Flags]
	public enum SpawnFlags
	{
		None = 0
	}

	/// <summary>
	/// The spawn manager whose foreground is set.
	/// </summary>
	public static SpawnManager ForegroundInstance;

	public bool foreground;

	public SpawnParams[] spawnParamsList;

	private void Awake()
	{
		// foreground must be set before Awake; the scene builder does this by building under an
		// inactive root.
		if (foreground)
		{
			ForegroundInstance = this;
		}
	}

	public void ManualSpawn(SpawnParams spawnParams, Vector3 position, Quaternion rotation, SpawnFlags flags)
	{
		Instantiate(spawnParams.prefab, position, rotation);
	}
}
