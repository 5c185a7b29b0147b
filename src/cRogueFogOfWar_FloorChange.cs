/// <summary>
/// A block coordinate queued for minimap repainting.
/// </summary>
public class cRogueFogOfWar_FloorChange
{
	public int mBlockX;

	public int mBlockY;
}
