/// <summary>
/// How a placed map object is flipped on load (cMapObjectData.mFlipType), as DBMapObject.FLIPTYPE_*.
/// </summary>
public class cFlipType
{
	public const byte NONE		= DBMapObject.FLIPTYPE_ORIGINAL_ONLY;
	public const byte RANDOM	= DBMapObject.FLIPTYPE_RANDOM;
	public const byte LOAD		= DBMapObject.FLIPTYPE_LOAD_FROM_FILE;
	public const byte FLIP		= DBMapObject.FLIPTYPE_FLIPPED;
}
