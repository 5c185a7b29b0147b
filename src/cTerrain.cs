/// <summary>
/// Terrain kinds that movement checks (cTerrainData.mBaseType), as DBTerrain.BASETYPE_*.
/// </summary>
public class cTerrain
{
	public const int TERRAIN_UNMOVABLE	= DBTerrain.BASETYPE_WALL;
	public const int TERRAIN_WATER		= DBTerrain.BASETYPE_WATER;
	public const int TERRAIN_PIT		= DBTerrain.BASETYPE_PIT;
}
