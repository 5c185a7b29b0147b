public partial class DBProjectileTQ : DBProjectile
{
	public DBProjectileTQ()
	{
		// Each construction stores the new object in mInstance, replacing whatever it held, so
		// mInstance refers to the most recently constructed instance.
		mInstance = this;
	}

	/// <summary>
	/// Returns null when the load fails, after logging the full path it tried, so callers must
	/// check for null before using the prefab.
	/// </summary>
	public UnityEngine.GameObject pre(string pathIn)
    {
		UnityEngine.GameObject go = null;
		// The path is plain string concatenation with no separator inserted, so pathIn must
		// already be relative to RESOURCEPATH_PROJECTILES.
		go = cUtil.gameObject_LoadPrefabFromPrefabFolder(cSpawnManager.RESOURCEPATH_PROJECTILES + pathIn);
		if (go == null)
        {
			cUtil.log("PROJECTILE - prefab is null! path=" + cSpawnManager.RESOURCEPATH_PROJECTILES + pathIn);
		}
		return go;
	}

	/// <summary>
	/// Spell category ids are not contiguous: the generic levels are 2 to 4, the elemental schools
	/// 10 to 17, then 20 to 22 and 30, with gaps between the groups.
	/// </summary>
	public const int SPELLS_NONE = 0;
    public const int SPELLS_GENERIC_LOWLEVEL = 2;
    public const int SPELLS_GENERIC_MIDLEVEL = 3;
    public const int SPELLS_GENERIC_HIGHLEVEL = 4;
    public const int SPELLS_FIRE = 10;
    public const int SPELLS_ICE = 11;
    public const int SPELLS_EARTH = 12;
    public const int SPELLS_DARK = 13;
    public const int SPELLS_LIGHT = 14;
    public const int SPELLS_BLOOD = 15;
    public const int SPELLS_PLAGUE = 16;
    public const int SPELLS_POISON = 17;
    public const int SPELLS_SUMMONER = 20;
    public const int SPELLS_HEALING = 21;
    public const int SPELLS_MEGA = 22;
    public const int SPELLS_CHAMPION = 30;

    /// <summary>
    /// NPC conclusion codes skip the value 2. The map-object codes reuse the NPC values 1 for
    /// spreadshot and 6 for summon.
    /// </summary>
    public const int SCRIPTEDATTACK_NPC_CONCLUSION___SIMPLE_SINGLE_PROJECTILE = 0;
    public const int SCRIPTEDATTACK_NPC_CONCLUSION___SPREADSHOT = 1;
    public const int SCRIPTEDATTACK_NPC_CONCLUSION___STATIC_AT_SELF = 3;
    public const int SCRIPTEDATTACK_NPC_CONCLUSION___STATIC_NEAR_TARGET = 4;
    public const int SCRIPTEDATTACK_NPC_CONCLUSION___HEAL_FRIENDLY = 5;
    public const int SCRIPTEDATTACK_NPC_CONCLUSION___SUMMON = 6;
    public const int SCRIPTEDATTACK_MAPOBJECT_CONCLUSION___SPREADSHOT = 1;
    public const int SCRIPTEDATTACK_MAPOBJECT_CONCLUSION___SUMMON = 6;

    public const int SCRIPTEDATTACK_NULL = 0;

    /// <summary>
    /// The tier groups use 1 to 3, and the weapon burst ids start at 5, so the two sets never share
    /// a value. The weapon burst ids are private, so only this class's parts can use them.
    /// </summary>
    public const int SCRIPTEDATTACK_GROUP_WEAPONBURST_TIER_1 = 1;
    public const int SCRIPTEDATTACK_GROUP_WEAPONBURST_TIER_2 = 2;
    public const int SCRIPTEDATTACK_GROUP_WEAPONBURST_TIER_3 = 3;
    private const int SCRIPTEDATTACK_WEAPONBURST_SWORDS = 5;
    private const int SCRIPTEDATTACK_WEAPONBURST_SWORDS_2H = 6;



    private const int SCRIPTEDATTACK_WEAPONBURST_AXES = 7;
    private const int SCRIPTEDATTACK_WEAPONBURST_AXES_2H = 8;



    private const int SCRIPTEDATTACK_WEAPONBURST_POLEARMS = 9;



    private const int SCRIPTEDATTACK_WEAPONBURST_BLUNTS = 10;
    private const int SCRIPTEDATTACK_WEAPONBURST_BLUNTS_2H = 11;



    private const int SCRIPTEDATTACK_WEAPONBURST_DAGGERS = 12;



    private const int SCRIPTEDATTACK_WEAPONBURST_BOWS = 13;
    private const int SCRIPTEDATTACK_WEAPONBURST_CROSSBOWS = 14;

    /// <summary>
    /// The ability ids and the mount call continue at 20 to 22, above the highest weapon burst id
    /// of 14.
    /// </summary>
    public const int SCRIPTEDATTACK_ABILITY_EARTHQUAKE = 20;
    public const int SCRIPTEDATTACK_ABILITY_BANISH = 21;

    public const int SCRIPTEDATTACK_CALL_MOUNT = 22;



    /// <summary>
    /// These static fields are null until some code assigns them.
    /// </summary>
    public static cProjectileData mEnemy_Generic_Hit1;
    public static cProjectileData mEnemy_Generic_Hit2;

  
    /// <summary>
    /// MAX_NPC_SPELL_TIERS is private, so it is visible only within this class's parts.
    /// </summary>
    public const int SPELLS_TIER_LEVEL_REQUIREMENT_1 = 30;
    public const int SPELLS_TIER_LEVEL_REQUIREMENT_2 = 80;
    private const int MAX_NPC_SPELL_TIERS = 3;

    /// <summary>
    /// These ids are typed as byte rather than int, so they fit byte-sized fields without a cast.
    /// </summary>
    public const byte SCRIPTEDATTACK_MAPOBJECT_HATCHINGEGG1 = 1;
    public const byte SCRIPTEDATTACK_MAPOBJECT_HATCHINGEGG2 = 2;
    public const byte SCRIPTEDATTACK_MAPOBJECT_SPIRITVOID = 3;
    public const byte SCRIPTEDATTACK_MAPOBJECT_CURSEDBODY = 4;

    /// <summary>
    /// Item conclusion numbering differs from the NPC codes: summon is 4 here but 6 for NPCs, so
    /// codes from the two groups can't be swapped.
    /// </summary>
    public const int SCRIPTEDATTACK_ITEM_CONCLUSION___DEPLETEHP = 1;
    public const int SCRIPTEDATTACK_ITEM_CONCLUSION___PROJECTILEBURST = 2;
    public const int SCRIPTEDATTACK_ITEM_CONCLUSION___DOSPELL = 3;
    public const int SCRIPTEDATTACK_ITEM_CONCLUSION___SUMMON = 4;

    /// <summary>
    /// Item attack ids come in S, M, L triples, so id = 3 × family index + size (1 to 3). For
    /// example, icestorm is family 3, so ICESTORM_M = 9 + 2 = 11.
    /// </summary>
    public const byte SCRIPTEDATTACK_ITEM_DEPLETEHP_S = 1;
    public const byte SCRIPTEDATTACK_ITEM_DEPLETEHP_M = 2;
    public const byte SCRIPTEDATTACK_ITEM_DEPLETEHP_L = 3;
    public const byte SCRIPTEDATTACK_ITEM_ARROWBURST_S = 4;
    public const byte SCRIPTEDATTACK_ITEM_ARROWBURST_M = 5;
    public const byte SCRIPTEDATTACK_ITEM_ARROWBURST_L = 6;
    public const byte SCRIPTEDATTACK_ITEM_FIRECIRCLE_S = 7;
    public const byte SCRIPTEDATTACK_ITEM_FIRECIRCLE_M = 8;
    public const byte SCRIPTEDATTACK_ITEM_FIRECIRCLE_L = 9;
    public const byte SCRIPTEDATTACK_ITEM_ICESTORM_S = 10;
    public const byte SCRIPTEDATTACK_ITEM_ICESTORM_M = 11;
    public const byte SCRIPTEDATTACK_ITEM_ICESTORM_L = 12;
    public const byte SCRIPTEDATTACK_ITEM_ROCK_S = 13;
    public const byte SCRIPTEDATTACK_ITEM_ROCK_M = 14;
    public const byte SCRIPTEDATTACK_ITEM_ROCK_L = 15;
    public const byte SCRIPTEDATTACK_ITEM_DARKVOID_S = 16;
    public const byte SCRIPTEDATTACK_ITEM_DARKVOID_M = 17;
    public const byte SCRIPTEDATTACK_ITEM_DARKVOID_L = 18;
    public const byte SCRIPTEDATTACK_ITEM_SUMMON_S = 19;
    public const byte SCRIPTEDATTACK_ITEM_SUMMON_M = 20;
    public const byte SCRIPTEDATTACK_ITEM_SUMMON_L = 21;
}
