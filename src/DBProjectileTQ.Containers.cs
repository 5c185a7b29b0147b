public partial class DBProjectileTQ : DBProjectile {
	/// <summary>
	/// Holds one hit-data object in a static field, so every user of the class reads and writes the
	/// same instance. Whatever one caller stores in it stays there until the next caller overwrites
	/// it. Any value taken from it should be read before other code that may write to it runs,
	/// because a reference kept across such calls will show the newer data.
	/// </summary>
	public static cCombat_WeaponHitData mWorkingWeaponHitData = new cCombat_WeaponHitData ();
	/// <summary>
	/// Holds one shared position object, built with two float arguments and one int argument, all
	/// zero. Like the hit data above, it is a single static instance. Values written by one caller
	/// replace those of the caller before, and nothing here puts it back to the starting zeros
	/// between uses.
	/// </summary>
	public static cMapPosition mWorkingMapPositionTemp = new cMapPosition (0f, 0f, 0);

	/// <summary>
	/// Each container field declared with `new` is built by the default constructor when the class
	/// is first initialized. None of these fields starts out null, so each can be used without a
	/// null check. Every holder of a reference shares that one object. If a field is later given a
	/// new container, references already copied out still point at the old one.
	/// </summary>
	public static cProjectileData_Container mCombatData_Default = new cProjectileData_Container ();
	/// <summary>
	/// This is its own object, separate from the default container above. Settings put into one do
	/// not show up in the other, even though both are meant as defaults.
	/// </summary>
	public static cProjectileData_Container mCombatData_Default_Just1Attack = new cProjectileData_Container (); // No Retry Attack
	public static cProjectileData_Container mCombatData_Player_DefaultNoWeaponFound = new cProjectileData_Container (); // Default combat that doesn't depend on weapon
	/// <summary>
	/// There is one container for each player weapon kind. The one-handed melee, dagger and magic
	/// staff kinds also have a separate _DualWield container. Dual-wield settings therefore live in
	/// a different object, and changing one leaves the matching single-weapon entry as it was.
	/// </summary>
	public static cProjectileData_Container mCombatData_Player_Melee1H = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Melee1H_DualWield = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Melee2H = new cProjectileData_Container ();
	/// <summary>
	/// Polearm, dagger, bow and crossbow each have their own container. A change made to one weapon
	/// kind never reaches the others through these fields.
	/// </summary>
	public static cProjectileData_Container mCombatData_Player_Polearm = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Dagger = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Dagger_DualWield = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Bow = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Crossbow = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_MagicStaff = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_MagicStaff_DualWield = new cProjectileData_Container ();
	/// <summary>
	/// Mining and fishing use the same container type as the weapon entries. They are set up and
	/// read the same way as any attack container.
	/// </summary>
	public static cProjectileData_Container mCombatData_Player_Mining = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Player_Fishing = new cProjectileData_Container ();

	/// <summary>
	/// There are two burst containers, a plain one and an _Arrow one. They are distinct objects, so
	/// each can be configured without affecting the other.
	/// </summary>
	public static cProjectileData_Container mScriptedAttack_WeaponBurst = new cProjectileData_Container ();
	public static cProjectileData_Container mScriptedAttack_WeaponBurst_Arrow = new cProjectileData_Container ();

	// Player Spells Projectile Data
	public static cProjectileData_Container mAbility_StunWave = new cProjectileData_Container ();
	/// <summary>
	/// Each ability field from here down holds its own container. No two of these fields are set to
	/// the same object, so filling one ability never changes another.
	/// </summary>
	public static cProjectileData_Container mAbility_Revive = new cProjectileData_Container ();

	/// <summary>
	/// The fire, ice, earth, dark and light abilities come in pairs of two containers each. Every
	/// pair member is a separate object.
	/// </summary>
	public static cProjectileData_Container mAbility_FireBall = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_FireCircle = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_IceBall = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_IceStorm = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_EarthRock = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_EarthQuake = new cProjectileData_Container ();
	/// <summary>
	/// This skin slot is built with the name "earthQuake_00". That name is also element 0 of the
	/// stone name array on the next line, so the slot starts on the first of those three names.
	/// </summary>
	public static cSpineHelper_ManualSkin_EfficientSlot mAbility_EarthQuake_SpineSkinEfficientSlot_Stone = new cSpineHelper_ManualSkin_EfficientSlot ("earthQuake_00");
	/// <summary>
	/// This array holds three stone skin names at indexes 0, 1 and 2. The _NPCEnemy array on the
	/// next line also has three entries, so any index from 0 to 2 chosen for one is valid in the
	/// other. For example, index 1 gives "earthQuake_01" here and "earthQuake_04" there. An index
	/// of 3 or more throws IndexOutOfRangeException in either array.
	/// </summary>
	public static string[] mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names = new string[]{ "earthQuake_00", "earthQuake_01", "earthQuake_02" };
	public static string[] mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names_NPCEnemy = new string[]{ "earthQuake_03", "earthQuake_04", "earthQuake_05" };

	public static cProjectileData_Container mAbility_DarkSpite = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_DarkVoid = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_LightBanish = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_LightPillar = new cProjectileData_Container ();
	/// <summary>
	/// The poison and disease containers sit beside the creature boost and regen ones. Each is a
	/// distinct default-constructed object.
	/// </summary>
	public static cProjectileData_Container mAbility_PoisonShard_To_Enemy = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_Disease_To_Enemy = new cProjectileData_Container ();
	/// <summary>
	/// There are six creature containers here: two single ones and four _All ones. Each _All entry
	/// is its own object, not a reference to its single counterpart, so the two kinds are
	/// configured apart.
	/// </summary>
	public static cProjectileData_Container mAbility_CreatureHealthBoost = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_CreatureHealthRegen = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_CreatureHealthBoostAll = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_CreatureHealthRegenAll = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_CreatureAttackBoostAll = new cProjectileData_Container ();
	public static cProjectileData_Container mAbility_CreatureDefenceBoostAll = new cProjectileData_Container ();

	// NPC Spell Projectile Data

	public static cSpineHelper_ManualSkin_EfficientSlot mSpell_NPC_BloodAOE_SpineSkinEfficientSlot = new cSpineHelper_ManualSkin_EfficientSlot ("earthQuake_00");
	/// <summary>
	/// This array holds three blood spike skin names at indexes 0 to 2. Any index outside that
	/// range throws IndexOutOfRangeException. The array is fixed at three entries, so adding a
	/// fourth name means changing this initializer.
	/// </summary>
	public static string[] mSpell_NPC_BloodAOE_SpineSkinEfficientSlot_Names = new string[]{ "bloodSpike_1", "bloodSpike_2", "bloodSpike_3" };	

	// NPC Combat Projectile Data
	public static cProjectileData_Container mCombatData_Default_SpiderL = new cProjectileData_Container ();
	/// <summary>
	/// The slime combat data has one container per letter suffix plus mCombatData_Default_Slime,
	/// six in all. Each is a separate object.
	/// </summary>
	public static cProjectileData_Container mCombatData_Slime_G = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Slime_B = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Slime_Y = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Slime_R = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Slime_T = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Default_Slime = new cProjectileData_Container ();
	/// <summary>
	/// The WaterGern entry has a plain and a _Fierce container. The archers have one each. The
	/// Naiad entries have four elemental containers and a Queen container, five in all.
	/// </summary>
	public static cProjectileData_Container mCombatData_WaterGern = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_WaterGern_Fierce = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Kobold_Archer = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Curfian_Archer = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Naiad_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Naiad_Ice = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Naiad_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Naiad_Light = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Naiad_Queen = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Grintel = new cProjectileData_Container ();
	// SkeleBone-N
	public static cProjectileData_Container mCombatData_SkeleBone_Small = new cProjectileData_Container ();
	/// <summary>
	/// The small SkeleBone has a plain and a _Plagued container, separate from
	/// mCombatData_SkeleBone on the next line. Setting up the small ones does not set up the
	/// regular one.
	/// </summary>
	public static cProjectileData_Container mCombatData_SkeleBone_Small_Plagued = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SkeleBone = new cProjectileData_Container ();
	// SkeleBone-E
	public static cProjectileData_Container mCombatData_SkeleBone_Enchanted = new cProjectileData_Container ();
	/// <summary>
	/// The enchanted group has its own _Other, _Arrow and _Large containers. Like every container
	/// here, each one is created once, when the class is initialized.
	/// </summary>
	public static cProjectileData_Container mCombatData_SkeleBone_Enchanted_Other = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SkeleBone_Arrow = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SkeleBone_Large = new cProjectileData_Container ();

	/// <summary>
	/// The Spirit group has five elemental containers plus one Lord container, six objects in all.
	/// </summary>
	public static cProjectileData_Container mCombatData_Spirit_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Spirit_Ice = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Spirit_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Spirit_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Spirit_Light = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Spirit_Lord = new cProjectileData_Container ();
	/// <summary>
	/// The DemonSpawn, Wraith and SpiritWalker entries each have a base container and one or two
	/// named variants. Each variant is a distinct object.
	/// </summary>
	public static cProjectileData_Container mCombatData_DemonSpawn = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_DemonSpawn_Emperor = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Wraith = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Wraith_Shadowed = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Wraith_King = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SpiritWalker = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SpiritWalker_Holy = new cProjectileData_Container ();

	/// <summary>
	/// These are single containers, with _Crypt and _Foul variants kept as separate objects from
	/// their bases.
	/// </summary>
	public static cProjectileData_Container mCombatData_Deadknight = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Felworm = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Felworm_Crypt = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Horscremmer = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Horscremmer_Foul = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Lich = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Vampire = new cProjectileData_Container ();

	/// <summary>
	/// The Bane group has five elemental containers plus a Mega container, six in all.
	/// </summary>
	public static cProjectileData_Container mCombatData_Bane_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Bane_Ice = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Bane_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Bane_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Bane_Light = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Bane_Mega = new cProjectileData_Container ();

	/// <summary>
	/// Each creature from here to the end of the mCombatData_ block has its own container. A name
	/// with a suffix such as _Dark, _Fire or _Earth is a separate object from its base name.
	/// </summary>
	public static cProjectileData_Container mCombatData_Pincake = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Lync = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_EyeOfApion = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Serphini = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Serphini_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Serphini_Ice = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Serphini_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Serphini_Light = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Thalope = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Thalope_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Toisen = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Hirn = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Hirn_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Orijaw = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Orijaw_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Balhound = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Balhound_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Unigriff_Light = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Manticore_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Honoriut = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_KlhonBard = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Sattaricus = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Pulpyt = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Pulpyt_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Florun_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Florun_Ice = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Florun_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_TreeFox = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Mutant = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Mutant_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Winewolf = new cProjectileData_Container ();
	/// <summary>
	/// The sand and desert creatures follow the same pattern of one container each, with suffixed
	/// variants as extra objects.
	/// </summary>
	public static cProjectileData_Container mCombatData_SandCrawler = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_DesertWorm = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SandCreeper = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SandCreeper_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SandCreeper_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Camel = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Camel_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Cactus = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SandHopper = new cProjectileData_Container ();
	/// <summary>
	/// The snow and ice creatures each get one default-constructed container.
	/// </summary>
	public static cProjectileData_Container mCombatData_Snowman = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_IceShard = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_SnowTrawler = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_FrostSpawn = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_IceDemon = new cProjectileData_Container ();

	/// <summary>
	/// Fields with the de_ prefix have the same type and are initialized the same way as the
	/// mCombatData_ fields. They differ only in name, and each still points at its own container.
	/// </summary>
	public static cProjectileData_Container de_Wyvern1 = new cProjectileData_Container ();
	public static cProjectileData_Container de_Wyvern2 = new cProjectileData_Container ();
	public static cProjectileData_Container de_Wyvern3 = new cProjectileData_Container ();
	public static cProjectileData_Container de_Wyvern4 = new cProjectileData_Container ();
	public static cProjectileData_Container de_Hypocron = new cProjectileData_Container ();
	public static cProjectileData_Container de_Hypocron_Dark = new cProjectileData_Container ();

	/// <summary>
	/// There are nine de_ containers in this run, from the elemental dragons down to
	/// de_SireOfDeath.
	/// </summary>
	public static cProjectileData_Container de_Dragon_Fire = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Ice = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Earth = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Dark = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Light = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Golden = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Valchist = new cProjectileData_Container ();
	public static cProjectileData_Container de_Dragon_Valchist_King = new cProjectileData_Container ();
	public static cProjectileData_Container de_SireOfDeath = new cProjectileData_Container ();

	/// <summary>
	/// The guard melee and guard archer entries are two separate containers.
	/// </summary>
	public static cProjectileData_Container mCombatData_Guard_Melee = new cProjectileData_Container ();
	public static cProjectileData_Container mCombatData_Guard_Archer = new cProjectileData_Container ();

	/// <summary>
	/// Each array has room for exactly three containers, at indexes 0, 1 and 2. `new
	/// cProjectileData_Container[3]` only makes the slots, so all three start null, unlike the
	/// single container fields above. Each element must be assigned before use. Reading a member
	/// through an unassigned slot throws NullReferenceException, and index 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static cProjectileData_Container[] de_NPCSpells_Fire = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Ice = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Earth = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Dark = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Light = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Blood = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Poison = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Plague = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Healing = new cProjectileData_Container[ 3 ];
	/// <summary>
	/// The low, mid and high generic arrays are three separate arrays of length 3. Each one has its
	/// own three null slots, and filling one leaves the others empty.
	/// </summary>
	public static cProjectileData_Container[] de_NPCSpells_Generic_LowLevel = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Generic_MidLevel = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Generic_HighLevel = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Summoner = new cProjectileData_Container[ 3 ];
	public static cProjectileData_Container[] de_NPCSpells_Mega = new cProjectileData_Container[ 3 ];
	/// <summary>
	/// This is the last of fifteen spell arrays of three slots each, which gives 45 slots. All of
	/// them start null.
	/// </summary>
	public static cProjectileData_Container[] de_NPCSpells_Champion = new cProjectileData_Container[ 3 ];

	/// <summary>
	/// These fields hold a single cProjectileData rather than a container, and they are set to null
	/// explicitly. Until a value is assigned, reading a member through one of them throws
	/// NullReferenceException, so callers need a null check.
	/// </summary>
	public static cProjectileData mProjectileData_MapObjectTrap_PoisonFlourish = null;
	public static cProjectileData mProjectileData_MapObjectTrap_HealingFlower = null;
	public static cProjectileData mProjectileData_MapObjectTrap_VineTrap = null;
	public static cProjectileData mProjectileData_MapObjectTrap_CrystalBurst = null;
	public static cProjectileData mProjectileData_MapObjectTrap_GraveTrap = null;
	public static cProjectileData mProjectileData_MapObjectTrap_HatchingEgg = null;
	public static cProjectileData mProjectileData_MapObjectTrap_SpiritVoid = null;
	/// <summary>
	/// This is the last of eight trap fields. Each one is assigned on its own, so any of them can
	/// still be null after others have been set.
	/// </summary>
	public static cProjectileData mProjectileData_MapObjectTrap_CursedBody = null;
}
