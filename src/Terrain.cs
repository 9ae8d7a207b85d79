/*
 * On Awake each Terrain stores itself at its layer's slot in a static table, where
 * GetTerrainForLayer looks it up; a later Terrain with the same layer replaces the earlier one.
 */
using UnityEngine;

public class Terrain : MonoBehaviour
{
	private static Terrain[] s_terrains = new Terrain[3];

	public TerrainLayer layer;

	public TerrainCurveParams initialCurveParams;

	public TerrainCurveParams[] curveParamsList;

	private void Awake()
	{
		s_terrains[(int)layer] = this;
	}

	public static Terrain GetTerrainForLayer(TerrainLayer layer)
	{
		return s_terrains[(int)layer];
	}
}
