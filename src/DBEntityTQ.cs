/*
 * Declares a program-wide catalogue of cEntityData references, one public static field per named
 * entry (player slots 0 to 7, animals and monsters, human characters, rBoss entries and others),
 * plus three arrays of cSpineHelper_ManualSkin for player skin colours, player hair and NPC skin
 * colours. No declaration has an initial value, so each field starts as null and stays null until
 * some code stores a value in it; reading a member through one before then throws a
 * NullReferenceException. Constructing a DBEntityTQ stores the new object in mInstance and in the
 * typed mSpecificClassInstance, so the most recently constructed instance is the one reachable
 * through them. Every field is public, static and writable, so any caller may replace an entry at
 * any time, and none of the entity fields depends on another.
 */
using UnityEngine;

public partial class DBEntityTQ : DBEntity
{
    #region VARIABLES

    #region Entities
    /// <summary>
    /// Eight player slots numbered 0 through 7, each a separate static reference rather than an
    /// array element; code that picks a slot by number has to map the number to a field itself, and
    /// a slot not yet assigned reads as null.
    /// </summary>
    public static cEntityData de_Player_0;
    public static cEntityData de_Player_1;
    public static cEntityData de_Player_2;
    public static cEntityData de_Player_3;
    public static cEntityData de_Player_4;
    public static cEntityData de_Player_5;
    public static cEntityData de_Player_6;
    public static cEntityData de_Player_7;

    /// <summary>
    /// Numbered variants such as de_Dog_1 to de_Dog_4 are unrelated fields as far as the language
    /// is concerned: nothing forces them to hold different objects, and assigning one leaves the
    /// others untouched.
    /// </summary>
    public static cEntityData de_Dog_1;
    public static cEntityData de_Dog_2;
    public static cEntityData de_Dog_3;
    public static cEntityData de_Dog_4;
    public static cEntityData de_Cat_1;
    public static cEntityData de_Cat_2;
    public static cEntityData de_Cat_3;
    public static cEntityData de_Cat_4;
    public static cEntityData de_Pibble_1;
    public static cEntityData de_Pibble_2;
    public static cEntityData de_Pibble_3;
    public static cEntityData de_Pibble_4;
    public static cEntityData de_Loviebun;

    /// <summary>
    /// Five numbered garden bird entries followed by de_Bird_Raven; as with every field here, the
    /// default is null rather than an empty cEntityData, so callers must check before reading
    /// members.
    /// </summary>
    public static cEntityData de_Bird_Garden_1;
    public static cEntityData de_Bird_Garden_2;
    public static cEntityData de_Bird_Garden_3;
    public static cEntityData de_Bird_Garden_4;
    public static cEntityData de_Bird_Garden_5;
    public static cEntityData de_Bird_Raven;

    /// <summary>
    /// From here the fields run in families that share a stem, such as de_Rat_*, de_Snake_* and
    /// de_Goblin_*, usually a base name followed by suffixed variants; the grouping lives only in
    /// the names and declaration order, and no code links a variant to its base entry.
    /// </summary>
    public static cEntityData de_Rat_S;
    public static cEntityData de_Rat_S_Dark;
    public static cEntityData de_Rat_L;
    public static cEntityData de_Rat_Golden;
    public static cEntityData de_Rat_Decayed;
    public static cEntityData de_Spider_S;
    public static cEntityData de_Spider_L;
    public static cEntityData de_Spider_Dark;
    public static cEntityData de_Snake_Green;
    public static cEntityData de_Snake_Yellow;
    public static cEntityData de_Snake_Blood;
    public static cEntityData de_Snake_Python;
    public static cEntityData de_Snake_Desert;
    public static cEntityData de_Serpent_Poison;
    public static cEntityData de_Serpent_Black;
    public static cEntityData de_Serpent_King;
    public static cEntityData de_Bat_S;
    public static cEntityData de_Bat_L;
    public static cEntityData de_Bat_Undead;
    public static cEntityData de_Bat_Ice;
    public static cEntityData de_Bat_Fire;
    public static cEntityData de_Slime;
    public static cEntityData de_Slime_Fat;
    public static cEntityData de_Slime_Plaugue;
    public static cEntityData de_Slime_Bloodied;
    public static cEntityData de_Slime_Poison;
    public static cEntityData de_Metler_Fire;
    public static cEntityData de_Melter_Cursed;
    public static cEntityData de_Melter_Earthed;
    public static cEntityData de_BodyMorph;
    public static cEntityData de_BodyMorph_Wilted;
    public static cEntityData de_BodyMorph_Cursed;
    public static cEntityData de_Fungus;
    public static cEntityData de_Fungus_Horror;
    public static cEntityData de_Fungus_Tempered;
    public static cEntityData de_Crab;
    public static cEntityData de_Crab_Horned;
    public static cEntityData de_Crab_Desert;
    public static cEntityData de_Crab_Ice;
    public static cEntityData de_Crab_Fire;
    public static cEntityData de_Wolf_Cub;
    public static cEntityData de_Wolf;
    public static cEntityData de_Wolf_Fierce;
    public static cEntityData de_Wolf_Plagued;
    public static cEntityData de_Wolf_Nightmare;
    public static cEntityData de_Grub;
    public static cEntityData de_Grub_Horned;
    public static cEntityData de_Grub_Blight;
    public static cEntityData de_Moth_Giant;
    public static cEntityData de_Moth_Forge;
    public static cEntityData de_Moth_Ice;
    public static cEntityData de_Moth_Death;
    public static cEntityData de_Aligator;
    public static cEntityData de_Aligator_Red;
    public static cEntityData de_Aligator_Silver;
    public static cEntityData de_WaterGern;
    public static cEntityData de_WaterGern_Fierce;
    /// <summary>
    /// de_Naric_Cub, de_Naric and de_Naric_Fire are three independent references; any link between
    /// them has to be made by whatever code assigns or reads them, not by these declarations.
    /// </summary>
    public static cEntityData de_Naric_Cub;
    public static cEntityData de_Naric;
    public static cEntityData de_Naric_Fire;
    public static cEntityData de_Lutrak;
    public static cEntityData de_Lutrak_Horned;
    public static cEntityData de_Falhorn;
    public static cEntityData de_Rainbird;
    public static cEntityData de_KusmutiDemon;
    public static cEntityData de_Lamohttel;
    public static cEntityData de_Lamohttel_Blood;
    /// <summary>
    /// The Goblin, Kobold, Curfian, Rhagdolos, Skinrit, Minotaur and Trollkyn families each have
    /// seven entries in a fixed order; since no declaration here has an initializer, reordering
    /// these lines does not change their starting values.
    /// </summary>
    public static cEntityData de_Goblin_Fawn;
    public static cEntityData de_Goblin_Scout;
    public static cEntityData de_Goblin_Marauder;
    public static cEntityData de_Goblin_Warrior;
    public static cEntityData de_Goblin_TrueBlood;
    public static cEntityData de_Goblin_Leader;
    public static cEntityData de_Goblin_Elite;
    public static cEntityData de_Kobold_Peasant;
    public static cEntityData de_Kobold_Bandit;
    public static cEntityData de_Kobold_Mystic;
    public static cEntityData de_Kobold_Fighter;
    public static cEntityData de_Kobold_Archer;
    public static cEntityData de_Kobold_Warlock;
    public static cEntityData de_Kobold_Crusader;
    public static cEntityData de_Curfian_Rogue;
    public static cEntityData de_Curfian_Archer;
    public static cEntityData de_Curfian_Solider;
    public static cEntityData de_Curfian_SharpShooter;
    public static cEntityData de_Curfian_Crossbower;
    public static cEntityData de_Curfian_Summoner;
    public static cEntityData de_Curfian_RangeLord;
    public static cEntityData de_Rhagdolos_Grunt;
    public static cEntityData de_Rhagdolos_ShieldBasher;
    public static cEntityData de_Rhagdolos_Aggressive;
    public static cEntityData de_Rhagdolos_Knight;
    public static cEntityData de_Rhagdolos_Armoured;
    public static cEntityData de_Rhagdolos_Commander;
    public static cEntityData de_Rhagdolos_Champion;
    public static cEntityData de_Skinrit;
    public static cEntityData de_Skinrit_Skirmisher;
    public static cEntityData de_Skinrit_Shaman;
    public static cEntityData de_Skinrit_SpearMaster;
    public static cEntityData de_Skinrit_Butcher;
    public static cEntityData de_Skinrit_Magi;
    public static cEntityData de_Skinrit_Tormentor;
    public static cEntityData de_Minotaur;
    public static cEntityData de_Minotaur_Fighter;
    public static cEntityData de_Minotaur_CursedWarrior;
    public static cEntityData de_Minotaur_Healer;
    public static cEntityData de_Minotaur_Marauder;
    public static cEntityData de_Minotaur_Beast;
    public static cEntityData de_Minotaur_King;
    public static cEntityData de_Trollkyn_Peasant;
    public static cEntityData de_Trollkyn_Watcher;
    public static cEntityData de_Trollkyn_Brute;
    public static cEntityData de_Trollkyn_Hammerlord;
    public static cEntityData de_Trollkyn_Shaman;
    public static cEntityData de_Trollkyn_WarSmith;
    public static cEntityData de_Trollkyn_Champion;
    public static cEntityData de_Naiad_Fire;
    public static cEntityData de_Naiad_Ice;
    public static cEntityData de_Naiad_Earth;
    public static cEntityData de_Naiad_Light;
    public static cEntityData de_Naiad_Queen;
    public static cEntityData de_UndeadCrawler;
    public static cEntityData de_UndeadCrawler_Fast;
    public static cEntityData de_UndeadCrawler_Plagued;
    public static cEntityData de_Skeleton;
    public static cEntityData de_Skeleton_Fighter;
    public static cEntityData de_Skeleton_Unrested;
    public static cEntityData de_Skeleton_Relentless;
    public static cEntityData de_Skeleton_Warlord;
    public static cEntityData de_Skeleton_Magi;
    public static cEntityData de_Skeleton_Priest;
    public static cEntityData de_Skeleton_Archer;
    public static cEntityData de_Skeleton_Knight;
    public static cEntityData de_Undead_TowerKnight;
    public static cEntityData de_Undead_HollowSoldier;
    public static cEntityData de_Undead_Champion;
    public static cEntityData de_Undead_GrandMage;
    public static cEntityData de_Undead_Summoner;
    public static cEntityData de_Undead_HammerKnight;
    public static cEntityData de_Spirit_Fire;
    public static cEntityData de_Spirit_Ice;
    public static cEntityData de_Spirit_Earth;
    public static cEntityData de_Spirit_Dark;
    public static cEntityData de_Spirit_Light;
    public static cEntityData de_Spirit_Lord;
    public static cEntityData de_Demonspawn;
    public static cEntityData de_Demonspawn_Emperor;
    public static cEntityData de_Hellhound;
    public static cEntityData de_HellhoundCursed;
    public static cEntityData de_Soul_Forgotten;
    public static cEntityData de_Soul_Crypt;
    public static cEntityData de_Soul_Dying;
    public static cEntityData de_Soul_Ancient;
    public static cEntityData de_Wraith;
    public static cEntityData de_Wraith_Shadowed;
    public static cEntityData de_Wraith_King;
    public static cEntityData de_SpiritWalker;
    public static cEntityData de_SpiritWalker_Blooded;
    public static cEntityData de_SpiritWalker_Holy;
    public static cEntityData de_DeadKnight_Ruined;
    public static cEntityData de_DeadKnight_Warlord;
    public static cEntityData de_DeadKnight_Conqueror;
    public static cEntityData de_Felworm;
    public static cEntityData de_Felworm_Horned;
    public static cEntityData de_Crypt_Felworm;
    public static cEntityData de_HorScremmer;
    public static cEntityData de_HorScremmer_Spitten;
    public static cEntityData de_HorScremmer_Foul;
    public static cEntityData de_Lich;
    public static cEntityData de_Lich_Scholar;
    public static cEntityData de_Lich_Abyssal;
    public static cEntityData de_Lich_Warlock;
    public static cEntityData de_Vampire_Scavenger;
    public static cEntityData de_Vampire_Fierce;
    public static cEntityData de_Vampire_Loyalist;
    public static cEntityData de_Vampire_Priest;
    public static cEntityData de_Vampire_BladeMaster;
    public static cEntityData de_Vampire_King;
    public static cEntityData de_Vampire_Queen;
    public static cEntityData de_Bane_Fire;
    public static cEntityData de_Bane_Frost;
    public static cEntityData de_Bane_Earth;
    public static cEntityData de_Bane_Dark;
    public static cEntityData de_Bane_Light;
    public static cEntityData de_Bane_Mega;
    public static cEntityData de_Pincake;
    public static cEntityData de_Pincake_Golden;
    public static cEntityData de_Grintel;
    public static cEntityData de_Grintel_Mystic;
    public static cEntityData de_Lync;
    public static cEntityData de_Lync_Feral;
    public static cEntityData de_EyeOfApion;
    public static cEntityData de_Serphini;
    public static cEntityData de_Serphini_Fire;
    public static cEntityData de_Serphini_Frost;
    public static cEntityData de_Serphini_Dark;
    public static cEntityData de_Serphini_Light;
    public static cEntityData de_Thalope;
    public static cEntityData de_EarthThalope;
    public static cEntityData de_SilverThalope;
    public static cEntityData de_Toisen;
    public static cEntityData de_Toisen_Agitator;
    public static cEntityData de_Toisen_Horned;
    public static cEntityData de_Hirn;
    public static cEntityData de_Hirn_Horned;
    public static cEntityData de_Hirn_NatureBlessed;
    public static cEntityData de_Orijaw;
    public static cEntityData de_Orijaw_Snapper;
    public static cEntityData de_Orijaw_Dark;
    public static cEntityData de_Balhound;
    public static cEntityData de_Balhound_Hollow;
    public static cEntityData de_Balhound_Death;
    public static cEntityData de_Unigriff;
    public static cEntityData de_Manticore;

    /// <summary>
    /// Another block of families begins after the blank line; blank lines group declarations for
    /// readers and have no effect on the type.
    /// </summary>
    public static cEntityData de_Honoriut;
    public static cEntityData de_Honoriut_Horned;
    public static cEntityData de_KlhonBard;
    public static cEntityData de_KlhonBard_Skilled;
    public static cEntityData de_KlhonBard_Sinister;
    public static cEntityData de_Sattaricus;
    public static cEntityData de_Bladed_Sattaricus;
    public static cEntityData de_Pulpyt;
    public static cEntityData de_Pulpyt_Bleeding;
    public static cEntityData de_Pulpyt_Dead;
    public static cEntityData de_Florun_Fire;
    public static cEntityData de_Florun_Ice;
    public static cEntityData de_Florun_Earth;
    public static cEntityData de_Treefox;
    public static cEntityData de_Treefox_Coaled;
    public static cEntityData de_Mutant;
    public static cEntityData de_Mutant_Bloodied;
    public static cEntityData de_Mutant_Dark;
    public static cEntityData de_WineWolf;
    public static cEntityData de_WineWolf_Bloodied;
    public static cEntityData de_WineWolf_Golden;

    /// <summary>
    /// Desert- and snow-named entries such as de_SandCrawler, de_Yeti and de_IceDemon, then the
    /// de_Wyvern, de_Hypocron and de_Dragon families; de_Dragon_* has six entries, one per suffix
    /// from _Fire to _Golden.
    /// </summary>
    public static cEntityData de_SandCrawler;
    public static cEntityData de_SandCrawler_Horned;
    public static cEntityData de_DesertWorm;
    public static cEntityData de_SandCreeper;
    public static cEntityData de_SandCreeper_Fire;
    public static cEntityData de_SandCreeper_Spirit;
    public static cEntityData de_Camel;
    public static cEntityData de_Hollow_Camel;
    public static cEntityData de_LivingCactus;
    public static cEntityData de_LivingCactus_Flowered;
    public static cEntityData de_SandHopper;
    public static cEntityData de_Snowman;
    public static cEntityData de_Yeti;
    public static cEntityData de_Yeti_Dark;
    public static cEntityData de_IceShard;
    public static cEntityData de_SnowTrawler;
    public static cEntityData de_SnowTrawler_Mage;
    public static cEntityData de_SnowTrawler_Warlock;
    public static cEntityData de_FrostSpawn;
    public static cEntityData de_FrostSpawn_Bloodied;
    public static cEntityData de_IceDemon;
    public static cEntityData de_Wyvern;
    public static cEntityData de_Wyvern_Dire;
    public static cEntityData de_Wyvern_Silver;
    public static cEntityData de_Wyvern_Blooded;
    public static cEntityData de_Hypocron;
    public static cEntityData de_Hypocron_Agile;
    public static cEntityData de_Hypocron_Darkened;
    public static cEntityData de_Dragon_Fire;
    public static cEntityData de_Dragon_Ice;
    public static cEntityData de_Dragon_Earth;
    public static cEntityData de_Dragon_Dark;
    public static cEntityData de_Dragon_Light;
    public static cEntityData de_Dragon_Golden;
    public static cEntityData de_Valchist;
    public static cEntityData de_Valchist_King;

    /// <summary>
    /// Human entries: settlement residents and guards, trade roles such as de_Human_Cook and
    /// de_Human_Smith, and groups under de_Bandit_*, de_Desert_*, de_IceOutlaw_* and
    /// de_RedMagician_*. Guards with a _Ranged suffix are separate fields from the guard entries
    /// without it, so code wanting either kind must read the right one.
    /// </summary>
    public static cEntityData de_Human_Village;
    public static cEntityData de_Human_Village_Guard;
    public static cEntityData de_Human_Town;
    public static cEntityData de_Human_Town_Guard;
    public static cEntityData de_Human_Town_Guard_Ranged;
    public static cEntityData de_Human_Lorwyck_Noble;
    public static cEntityData de_Human_Lorwyck_Guard;
    public static cEntityData de_Human_Lorwyck_Guard_Ranged;
    public static cEntityData de_Human_Town_Cold;
    public static cEntityData de_Human_Town_Cold_Guard;
    public static cEntityData de_Human_Town_Desert;
    public static cEntityData de_Human_Town_Desert_Guard;
    public static cEntityData de_Human_Cook;
    public static cEntityData de_Human_Fisher;
    public static cEntityData de_Human_Armourer;
    public static cEntityData de_Human_Smith;
    public static cEntityData de_Human_Jeweler;
    public static cEntityData de_Human_CreatureManager;
    public static cEntityData de_Human_Alchemist;
    public static cEntityData de_Human_Spellcrafter;
    public static cEntityData de_Human_MagicWeaver;
    public static cEntityData de_Human_Hunter;
    public static cEntityData de_Human_Carpenter;
    public static cEntityData de_Human_Baker;
    public static cEntityData de_Human_Farmer;
    public static cEntityData de_Human_Bookmaker;
    public static cEntityData de_Human_Locksmith;
    public static cEntityData de_Human_PubStaff;
    public static cEntityData de_Human_InnKeeper;
    public static cEntityData de_Human_Butcher;
    public static cEntityData de_Bandit_Archer;
    public static cEntityData de_Bandit_Swordsman;
    public static cEntityData de_Bandit_Assassin;
    public static cEntityData de_Bandit_Chief;
    public static cEntityData de_Desert_Raider;
    public static cEntityData de_Desert_SkullCollector;
    public static cEntityData de_Desert_Fighter;
    public static cEntityData de_Desert_Scavenger;
    public static cEntityData de_Desert_Marksman;
    public static cEntityData de_Desert_Warrior;
    public static cEntityData de_IceOutlaw;
    public static cEntityData de_IceOutlaw_Chopper;
    public static cEntityData de_IceOutlaw_Warrior;
    public static cEntityData de_IceOutlaw_Mage;
    public static cEntityData de_IceOutlaw_Skinner;
    public static cEntityData de_IceOutlaw_Chief;
    public static cEntityData de_RedMagician_Apprentice;
    public static cEntityData de_RedMagician;
    public static cEntityData de_RedMagician_High;
    public static cEntityData de_RedMagician_Lord;
    /// <summary>
    /// From here to de_GhostlySpirit the entries mostly stand alone rather than in suffixed
    /// families; de_WaterGernFriendly is a field of its own, distinct from de_WaterGern and
    /// de_WaterGern_Fierce declared earlier.
    /// </summary>
    public static cEntityData de_Human_Lorwyck_King;
    public static cEntityData de_Human_BigJohn;
    public static cEntityData de_Human_GrandPappyJohn;
    public static cEntityData de_Ghost_Rena;
    public static cEntityData de_SkeleCrawler_Cal;
    public static cEntityData de_Faceless;
    public static cEntityData de_WaterGernFriendly;
    public static cEntityData de_Bandit_ShadowHeron;
    public static cEntityData de_GhostlySpirit;

    /// <summary>
    /// rBoss_ entries use a different prefix from the de_ fields but the same type; each name has
    /// two segments after rBoss_, and in several the second is empty, leaving a trailing underscore
    /// as in rBoss_GrikkosCave_. Like the rest, they are null until assigned.
    /// </summary>
    public static cEntityData rBoss_AshwickSewer_FirstRat;
    public static cEntityData rBoss_AshwickSewer_SewerLurker;
    public static cEntityData rBoss_LuppiRuins_Goblin;
    public static cEntityData rBoss_SerpentPit_SerpentBoss;
    public static cEntityData rBoss_FortHinuol_TrappedWarrior;
    public static cEntityData rBoss_GiirhunsDen_Giirhun;
    public static cEntityData rBoss_GrikkosCave_;
    public static cEntityData rBoss_YorgunMine_;
    public static cEntityData rBoss_Sinrock_;
    public static cEntityData rBoss_RilesunCrypt_;
    public static cEntityData rBoss_HouseOfRy_;
    public static cEntityData rBoss_BlacksteelFortress_;

    /// <summary>
    /// Some rBoss_ names carry a number between underscores, such as rBoss_HoleOfKol_1_ through
    /// rBoss_HoleOfKol_4_; these are four independent fields, not an array, so going over them in
    /// turn requires naming each one.
    /// </summary>
    public static cEntityData rBoss_FeinhallRuin_1_;
    public static cEntityData rBoss_FeinhallRuin_2_;
    public static cEntityData rBoss_HoleOfKol_1_;
    public static cEntityData rBoss_HoleOfKol_2_;
    public static cEntityData rBoss_HoleOfKol_3_;
    public static cEntityData rBoss_HoleOfKol_4_;
    public static cEntityData rBoss_LeinhartHoard_1_;
    public static cEntityData rBoss_LeinhartHoard_2_;
    public static cEntityData rBoss_LeinhartHoard_3_;
    public static cEntityData rBoss_TenkirHide_;
    public static cEntityData rBoss_KrinsorDam_;
    public static cEntityData rBoss_ShatterdMine_;
    public static cEntityData rBoss_Minhern_;
    public static cEntityData rBoss_FeldnirsLastStand_1_;
    public static cEntityData rBoss_FeldnirsLastStand_2_;
    public static cEntityData rBoss_ClanMagus_;
    public static cEntityData rBoss_CursedLair_;
    public static cEntityData rBoss_HalstormCastle_IceGuardian;

    /// <summary>
    /// A final group of de_ entries mixes single names such as de_MegaDragon and de_SireOfDeath
    /// with de_Boss_DarkRolls1 to de_Boss_DarkRolls3, which put the digit straight after the name
    /// with no underscores, unlike the rBoss_ numbering; any lookup by name must match each
    /// spelling exactly.
    /// </summary>
    public static cEntityData de_Deathmare;
    public static cEntityData de_CryptLich;
    public static cEntityData de_Grand_Pulpyt;
    public static cEntityData de_Giant_Ettius;
    public static cEntityData de_MegaDragon;
    public static cEntityData de_Trideas_Dragon;
    public static cEntityData de_Boss_DarkRolls1;
    public static cEntityData de_Boss_DarkRolls2;
    public static cEntityData de_Boss_DarkRolls3;
    public static cEntityData de_Valchist_Shadow;
    public static cEntityData de_Erthil;
    public static cEntityData de_SireOfDeath;
    public static cEntityData de_Grintel_Banker;
    /// <summary>
    /// Both mount entries are fields of their own, separate from de_Camel and de_Hollow_Camel
    /// declared earlier; setting one camel entry does not set the others.
    /// </summary>
    public static cEntityData de_Camel_Mount;
    public static cEntityData de_Camel_Mount_Black;
    #endregion

    /// <summary>
    /// Player skin colour choices as an array of cSpineHelper_ManualSkin. The declaration sets
    /// neither the array nor a length, so the field is null until an array is assigned; code
    /// indexing it must check for null and keep indexes below Length, or it throws.
    /// </summary>
    public static cSpineHelper_ManualSkin[] mPlayerSkinColors;
    /// <summary>
    /// Kept as a separate array from mPlayerSkinColors: nothing here ties the two lengths together,
    /// so an index valid for one is not known to be valid for the other.
    /// </summary>
    public static cSpineHelper_ManualSkin[] mPlayerHair;
    /// <summary>
    /// NPC counterpart of the player skin array, with the same null and bounds rules; reassigning
    /// mPlayerSkinColors never changes this field, though element changes are shared if both were
    /// given the same array object.
    /// </summary>
    public static cSpineHelper_ManualSkin[] mNPCSkinColors;

    /// <summary>
    /// Static reference typed as DBEntityTQ, so callers reach this class's own instance members
    /// through it without a cast. The constructor sets it; before any DBEntityTQ is constructed it
    /// is null.
    /// </summary>
    public static DBEntityTQ mSpecificClassInstance;

    #endregion

    #region FUNCTIONS
    /// <summary>
    /// Registers the new object as the current instance. C# runs the parameterless base DBEntity
    /// constructor before this body, then both static references are set to this object;
    /// constructing a second DBEntityTQ overwrites them, so the earlier object is no longer
    /// reachable through either field.
    /// </summary>
    public DBEntityTQ()
    {
        // Set first, then mSpecificClassInstance on the next line; both end up holding this same
        // object, so code reading either after construction sees one instance.
        mInstance = this;
        // Until this line runs, mSpecificClassInstance still holds the previously constructed
        // instance or null, even though mInstance already refers to this one.
        mSpecificClassInstance = this;
    }

    #endregion
}
