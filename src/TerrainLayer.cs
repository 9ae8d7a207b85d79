/// <summary>
/// The terrain layers, whose values 0 to 2 index Terrain's table.
/// </summary>
public enum TerrainLayer
{
	Game,
	Background1,
	Background2
}
