/// <summary>
/// Map indexes that cRogueManager.loadMap routes to the boss arena and the hub world.
/// </summary>
public class cDBMap
{
	public const int DBM_BOSS_STAIRS_200	= cRogueManager.BOSSARENA_MAPINDEX_FAKE;
	public const int DBM_HUB_STAIRS_250		= cRogueManager.HUBWORLD_MAPINDEX_FAKE;
}
