/// <summary>
/// How a map object blocks sight (cMapObjectData.mVisibleBlockType), as DBMapObject.VISIBLEBLOCKTYPE_*.
/// </summary>
public class cMapObjectVisibleBlockerType
{
	public const int NONE								= DBMapObject.VISIBLEBLOCKTYPE_NONE;
}
