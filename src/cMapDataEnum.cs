/// <summary>
/// Map kinds (cMapData.mBaseType), as DBMap.BASETYPE_*.
/// </summary>
public class cMapDataEnum
{
	public const int pDungeon	= DBMap.BASETYPE_DUNGEON;
}
