using UnityEngine;

public class TrajectorySpawner : MonoBehaviour 
{
	public SpawnParams spawnParams;
	public SpawnManager.SpawnFlags spawnFlags;
	public float totalDistance = 10;
	public float randomChance = 0.5f;

	void OnEnable()
	{
		//if the game hasn't started or we failed the random check exit.
		if(!SkiGameManager.Instance || !SkiGameManager.Instance.Started) return;
		if(Random.value > randomChance) return;
		
		float spawnedDistance = 0;
		// Spawns one diameter apart along transform.right, and always at least once. With radius 1
		// and totalDistance 10, five spawns land two units apart.
		float spawnedIncrement = spawnParams.radius*2;
		Vector3 spawnPos = transform.position;
		
		//while we are still on the prefab, spawn terrain
		do
		{
			SpawnManager.ForegroundInstance.ManualSpawn(spawnParams, spawnPos, Quaternion.identity, spawnFlags);
			spawnedDistance += spawnedIncrement;
			spawnPos += transform.right*spawnedIncrement;
		}
		while(spawnedDistance < totalDistance);
	}
}
