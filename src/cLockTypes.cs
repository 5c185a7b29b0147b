/// <summary>
/// Lock kinds checked on unlock (cLock.mLockType), as cLock.LOCKTYPE_*.
/// </summary>
public class cLockTypes
{
	/// <summary>
	/// Each constant only renames a cLock.LOCKTYPE_* value, so comparing cLock.mLockType against
	/// either name gives the same result; the numbers themselves are defined in cLock.
	/// </summary>
	public const int sLevel		= cLock.LOCKTYPE_PLAYER_LEVEL;
	public const int sItem		= cLock.LOCKTYPE_ITEM_REQUIREMENT;
	public const int sLevelBoss	= cLock.LOCKTYPE_STAGE_COMPLETE;
	public const int sSkill		= cLock.LOCKTYPE_PLAYER_SKILL_LEVEL;
	public const int sLevelState	= cLock.LOCKTYPE_QUEST_WAITFORUNLOCK;
	public const int sEntity	= cLock.LOCKTYPE_CRAFT_EXPERIMENT;
	public const int sCoins		= cLock.LOCKTYPE_ABILITYCOINCOST;
	public const int sAttribute	= cLock.LOCKTYPE_ATTRIBUTE_REQUIREMENT;
}
