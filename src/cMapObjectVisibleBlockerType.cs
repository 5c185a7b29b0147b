/// <summary>
/// How a map object blocks sight (cMapObjectData.mVisibleBlockType), as DBMapObject.VISIBLEBLOCKTYPE_*.
/// </summary>
public class cMapObjectVisibleBlockerType
{
	public const int NONE								= DBMapObject.VISIBLEBLOCKTYPE_NONE;
	public const int SWITCHBASED_BLOCKWHEN_STATE_0		= DBMapObject.VISIBLEBLOCKTYPE_SWITCHBASED_BLOCKWHEN_STATE_0;
	public const int SWITCHBASED_BLOCKWHEN_STATE_1		= DBMapObject.VISIBLEBLOCKTYPE_SWITCHBASED_BLOCKWHEN_STATE_1;
	public const int WINDOW								= DBMapObject.VISIBLEBLOCKTYPE_WINDOW;
}
