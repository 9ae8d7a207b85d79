/*
 * Component holding one terrain curve's tuning ranges, with CheckCriteria gating the curve on a
 * distance.
 */
using UnityEngine;

public class TerrainCurveParams : MonoBehaviour 
{
	public string curveName = "undefined";
	public int occurances = 1;
	public float operationalDistance = 1000f;
	public AchievementFlags achievementFlags;
	public float requiredDistance;
	public int segmentCountMin = 10;
	public int segmentCountMax = 40;
	public float heightMin = 1;
	public float heightMax = 4;
	public float angleLength = 360;
	public float angleOffset = 90;
	public SpawnParams fixedSpawnParams;
	public bool preventSpawning;
	
	public bool CheckCriteria(int distance)
	{
		// Inclusive: with requiredDistance 500, a distance of 500 passes and 499 fails.
		return distance >= requiredDistance;
	}
}
