/*
 * Builds the card table by generating three entries per creature and grouping the non-shiny
 * entries into level tiers. loadDatabase seeds the random generator and then calls crCard once per
 * creature. crCard splits a level-derived stat pool across three stats through setStat and hands
 * each entry to cr. At each tier boundary, cardGroup_CompileForThisLevelTier collects the entries
 * added since the previous boundary into one group. crCard and the compile step share three
 * counters: crCard raises the running total by two per creature, and compiling uses that total as
 * the group size, resets it and advances the start and tier indexes. So the order of the crCard
 * calls decides both a creature's tier and which random values it draws.
 */
using System;
using UnityEngine;

/// <summary>
/// Card table whose static arrays each end up holding the three entries crCard builds for one
/// creature, all filled in during loadDatabase.
/// </summary>
public class DBCardTQ : DBCard {
    /// <summary>
    /// Each array stays null until the crCard call that names it runs, which replaces it with a new
    /// three-element array.
    /// </summary>
    public static cCardData[] de_Pibble;
    public static cCardData[] de_Loviebun;
    public static cCardData[] de_Rat;
    public static cCardData[] de_Rat_Golden;
    public static cCardData[] de_Spider;
    public static cCardData[] de_Rat_S;
    public static cCardData[] de_Spider_Dark;
    public static cCardData[] de_Snake_Green;
    public static cCardData[] de_Snake_Blood;
    public static cCardData[] de_Serpent_Poison;
    public static cCardData[] de_Serpent_King;
    public static cCardData[] de_Bat_Undead;
    public static cCardData[] de_Bat_Ice;
    public static cCardData[] de_Bat_Fire;
    public static cCardData[] de_Slime_Bloodied;
    public static cCardData[] de_Metler_Fire;
    public static cCardData[] de_BodyMorph_Cursed;
    public static cCardData[] de_Dog;
    public static cCardData[] de_Rat_Decayed;
    public static cCardData[] de_Snake_Yellow;
    public static cCardData[] de_Bat_S;
    public static cCardData[] de_Bat_L;
    public static cCardData[] de_Slime;
    public static cCardData[] de_Slime_Fat;
    public static cCardData[] de_BodyMorph;
    public static cCardData[] de_Fungus;
    public static cCardData[] de_Fungus_Tempered;
    public static cCardData[] de_Crab;
    public static cCardData[] de_Crab_Ice;
    public static cCardData[] de_Crab_Fire;
    public static cCardData[] de_Wolf;
    public static cCardData[] de_Wolf_Nightmare;
    public static cCardData[] de_Grub_Blight;
    public static cCardData[] de_Moth_Forge;
    public static cCardData[] de_Moth_Ice;
    public static cCardData[] de_Moth_Death;
    public static cCardData[] de_Aligator;
    public static cCardData[] de_Aligator_Red;
    public static cCardData[] de_Aligator_Silver;
    public static cCardData[] de_WaterGern;
    public static cCardData[] de_Naric;
    public static cCardData[] de_Lutrak;
    public static cCardData[] de_Falhorn;
    public static cCardData[] de_Rainbird;
    public static cCardData[] de_KusmutiDemon;
    public static cCardData[] de_Lamohttel;
    public static cCardData[] de_Goblin_Fawn;
    public static cCardData[] de_Goblin_Leader;
    public static cCardData[] de_Goblin_Elite;
    public static cCardData[] de_Kobold_Peasant;
    public static cCardData[] de_Kobold_Fighter;
    public static cCardData[] de_Kobold_Crusader;
    public static cCardData[] de_Curfian_Rogue;
    public static cCardData[] de_Curfian_SharpShooter;
    public static cCardData[] de_Curfian_RangeLord;
    public static cCardData[] de_Rhagdolos_Grunt;
    public static cCardData[] de_Rhagdolos_Knight;
    public static cCardData[] de_Rhagdolos_Champion;
    public static cCardData[] de_Skinrit;
    public static cCardData[] de_Skinrit_Magi;
    public static cCardData[] de_Skinrit_Tormentor;
    public static cCardData[] de_Minotaur;
    public static cCardData[] de_Minotaur_Healer;
    public static cCardData[] de_Minotaur_King;
    public static cCardData[] de_Trollkyn_Peasant;
    public static cCardData[] de_Trollkyn_Hammerlord;
    public static cCardData[] de_Trollkyn_Champion;
    public static cCardData[] de_Naiad_Fire;
    public static cCardData[] de_Naiad_Ice;
    public static cCardData[] de_Naiad_Earth;
    public static cCardData[] de_Naiad_Light;
    public static cCardData[] de_UndeadCrawler;
    public static cCardData[] de_Skeleton;
    public static cCardData[] de_Skeleton_Priest;
    public static cCardData[] de_Skeleton_Knight;
    public static cCardData[] de_Undead_TowerKnight;
    public static cCardData[] de_Undead_Summoner;
    public static cCardData[] de_Undead_HammerKnight;
    public static cCardData[] de_Spirit_Fire;
    public static cCardData[] de_Spirit_Ice;
    public static cCardData[] de_Spirit_Earth;
    public static cCardData[] de_Spirit_Dark;
    public static cCardData[] de_Spirit_Light;
    public static cCardData[] de_Demonspawn;
    public static cCardData[] de_Demonspawn_Emperor;
    public static cCardData[] de_Hellhound;
    public static cCardData[] de_Soul_Forgotten;
    public static cCardData[] de_Soul_Ancient;
    public static cCardData[] de_Wraith;
    public static cCardData[] de_Wraith_King;
    public static cCardData[] de_SpiritWalker;
    public static cCardData[] de_SpiritWalker_Blooded;
    public static cCardData[] de_DeadKnight_Ruined;
    public static cCardData[] de_DeadKnight_Conqueror;
    public static cCardData[] de_Felworm;
    public static cCardData[] de_Crypt_Felworm;
    public static cCardData[] de_HorScremmer;
    public static cCardData[] de_HorScremmer_Foul;
    public static cCardData[] de_Lich;
    public static cCardData[] de_Lich_Warlock;
    public static cCardData[] de_Vampire_Scavenger;
    public static cCardData[] de_Vampire_Priest;
    public static cCardData[] de_Vampire_Queen;
    public static cCardData[] de_Bane_Fire;
    public static cCardData[] de_Bane_Frost;
    public static cCardData[] de_Bane_Earth;
    public static cCardData[] de_Bane_Dark;
    public static cCardData[] de_Bane_Light;
    public static cCardData[] de_Pincake;
    public static cCardData[] de_Pincake_Golden;
    public static cCardData[] de_Grintel;
    public static cCardData[] de_Lync;
    public static cCardData[] de_Lync_Feral;
    public static cCardData[] de_EyeOfApion;
    public static cCardData[] de_Serphini_Fire;
    public static cCardData[] de_Serphini_Frost;
    public static cCardData[] de_Thalope;
    public static cCardData[] de_SilverThalope;
    public static cCardData[] de_Toisen;
    public static cCardData[] de_Toisen_Horned;
    public static cCardData[] de_Hirn;
    public static cCardData[] de_Hirn_NatureBlessed;
    public static cCardData[] de_Orijaw;
    public static cCardData[] de_Orijaw_Dark;
    public static cCardData[] de_Balhound;
    public static cCardData[] de_Balhound_Death;
    public static cCardData[] de_Unigriff;
    public static cCardData[] de_Manticore;
    public static cCardData[] de_Honoriut_Horned;
    public static cCardData[] de_KlhonBard;
    public static cCardData[] de_KlhonBard_Sinister;
    public static cCardData[] de_Sattaricus;
    public static cCardData[] de_Pulpyt;
    public static cCardData[] de_Pulpyt_Bleeding;
    public static cCardData[] de_Florun_Fire;
    public static cCardData[] de_Florun_Ice;
    public static cCardData[] de_Florun_Earth;
    public static cCardData[] de_Treefox;
    public static cCardData[] de_Mutant;
    public static cCardData[] de_Mutant_Dark;
    public static cCardData[] de_WineWolf;
    public static cCardData[] de_WineWolf_Golden;
    public static cCardData[] de_SandCrawler;
    public static cCardData[] de_DesertWorm;
    public static cCardData[] de_SandCreeper;
    public static cCardData[] de_Camel;
    public static cCardData[] de_Hollow_Camel;
    public static cCardData[] de_LivingCactus_Flowered;
    public static cCardData[] de_SandHopper;
    public static cCardData[] de_Snowman;
    public static cCardData[] de_Yeti;
    public static cCardData[] de_Yeti_Dark;
    public static cCardData[] de_IceShard;
    public static cCardData[] de_SnowTrawler;
    public static cCardData[] de_FrostSpawn;
    public static cCardData[] de_IceDemon;
    public static cCardData[] de_Wyvern;
    public static cCardData[] de_Wyvern_Silver;
    public static cCardData[] de_Hypocron_Darkened;
    public static cCardData[] de_Dragon_Fire;
    public static cCardData[] de_Dragon_Ice;
    public static cCardData[] de_Dragon_Earth;
    public static cCardData[] de_Dragon_Dark;
    public static cCardData[] de_Dragon_Light;
    public static cCardData[] de_Dragon_Golden;
    public static cCardData[] de_Valchist;
    public static cCardData[] de_Valchist_King;
    public static cCardData[] de_SheeChan;
    public static cCardData[] de_BennyFish;
    public static cCardData[] de_Flewfie;
    public static cCardData[] de_MaxCat;
    public static cCardData[] de_Naric_Cub;
    public static cCardData[] de_Serphini;
    public static cCardData[] de_Serphini_Dark;
    public static cCardData[] de_Serphini_Light;
    public static cCardData[] de_Treefox_Coaled;
    public static cCardData[] de_SandCrawler_Horned;
    public static cCardData[] de_LivingCactus;
    public static cCardData[] de_Hypocron;
    public static cCardData[] de_Melter_Earthed;

    /// <summary>
    /// Upper bound for each single stat: setStat caps its result here, and the leftover stat is
    /// clamped to 0..18, so pool points beyond the cap are dropped.
    /// </summary>
    public const Int32 MAX_STAT_VALUE = 18;

    /// <summary>
    /// Next free slot in mCardInventory_GenericLevelGroups_NoShinies and, once loading ends, the
    /// number of tiers compiled; it must be below that array's length of 9 whenever a compile runs.
    /// </summary>
    private Int32 mGenericLevelGroupTierIndex;
    /// <summary>
    /// Position in mData where the next tier's walk begins, set to wherever the previous walk
    /// stopped.
    /// </summary>
    private Int32 mGenericLevelGroupStartIndex;
    /// <summary>
    /// Count of non-shiny entries for the current tier: crCard adds two per creature, and the
    /// compile step uses it as the group size and then resets it to zero.
    /// </summary>
    private Int32 mGenericLevelGroupTotal;

    /// <summary>
    /// Registers this object as the shared DBCard.mInstance; constructing another DBCardTQ replaces
    /// it.
    /// </summary>
    public DBCardTQ() {
        DBCard.mInstance = this;
    }


    /// <summary>
    /// Generates every card and its tier groups. The crCard calls between two compile calls form
    /// one tier, so moving a line moves that creature to another tier and also shifts the random
    /// values drawn by every later creature.
    /// </summary>
    public override void loadDatabase() {
        setArraySize(600);

        // Neutral creatures pass a null element, and crCard forwards it unchanged to cr.
        cElementData element_neutral = null;
        cElementData element_fire = DBElementTQ.rFire;
        cElementData element_ice = DBElementTQ.rIce;
        cElementData element_earth = DBElementTQ.rEarth;
        cElementData element_dark = DBElementTQ.rDark;
        cElementData element_light = DBElementTQ.rLight;

        // Saves the global UnityEngine.Random state and seeds it with a constant so the stat rolls
        // come out the same on every load, provided cUtil.randomFloat draws from
        // UnityEngine.Random. The saved state is restored at the end so other game code keeps its
        // own sequence.
        UnityEngine.Random.State save_seed = UnityEngine.Random.state;
        UnityEngine.Random.InitState(394);
        // One group per cardGroup_CompileForThisLevelTier call. There are nine such calls below,
        // so adding a tenth would index past this array unless its size grows too.
        mCardInventory_GenericLevelGroups_NoShinies = new cCardInventory_GenericLevelGroup[9];

        // After the names come the element, the base level that sizes the stat pool, and a level
        // multiplier override; -100, or any value not above zero, keeps the random multiplier.
        crCard(ref de_Pibble, "Pibble", "de_Pibble", element_neutral, 4, -100);
        crCard(ref de_Dog, "Dog", "de_Dog", element_neutral, 5, -100);
        crCard(ref de_Rat_S, "Small Rat", "de_Rat_S", element_neutral, 7, -100);
        crCard(ref de_Rat, "Rat", "de_Rat", element_neutral, 9, -100);
        crCard(ref de_Slime, "Slime", "de_Slime", element_neutral, 10, -100);
        crCard(ref de_Bat_S, "bat", "de_Bat_S", element_neutral, 11, -100);
        crCard(ref de_Spider, "Spider", "de_Spider", element_neutral, 10, -100);
        crCard(ref de_Spider_Dark, "Dark Spider", "de_Spider_Dark", element_dark, 13, -100);
        crCard(ref de_SandHopper, "Sand Hopper", "de_SandHopper", element_neutral, 12, -100);
        crCard(ref de_Snake_Green, "Snake", "de_Snake_Green", element_neutral, 13, -100);
        crCard(ref de_SandCreeper, "Sand Creeper", "de_SandCreeper", element_neutral, 15, -100);
        crCard(ref de_Crab, "Crab", "de_Crab", element_neutral, 16, -100);
        crCard(ref de_Snake_Yellow, "Yellow Snake", "de_Snake_Yellow", element_neutral, 17, -100);
        crCard(ref de_Bat_L, "Large Bat", "de_Bat_L", element_neutral, 15, -100);
        crCard(ref de_Rat_Decayed, "Decayed Rat", "de_Rat_Decayed", element_dark, 18, -100);
        // Closes the first tier: the fifteen creatures above contribute two entries each, giving a
        // group of 30.
        cardGroup_CompileForThisLevelTier();

        crCard(ref de_Treefox, "Tree Fox", "de_Treefox", element_earth, 16, -100);
        crCard(ref de_Treefox_Coaled, "Coaled Tree Fox", "de_Treefox_Coaled", element_fire, 18, -100);
        crCard(ref de_Slime_Fat, "Big Slime", "de_Slime_Fat", element_earth, 18, -100);
        crCard(ref de_Slime_Bloodied, "Bloodied Slime", "de_Slime_Bloodied", element_dark, 21, -100);
        crCard(ref de_Snake_Blood, "Blood Snake", "de_Snake_Blood", element_dark, 19, -100);
        crCard(ref de_Grub_Blight, "Grub", "de_Grub_Blight", element_earth, 19, -100);
        crCard(ref de_DesertWorm, "Desert Worm", "de_DesertWorm", element_earth, 20, -100);
        crCard(ref de_LivingCactus, "Living Cactus", "de_LivingCactus", element_neutral, 21, -100);
        crCard(ref de_LivingCactus_Flowered, "Flowered Flowered", "de_LivingCactus_Flowered", element_earth, 24, -100);


        crCard(ref de_Rat_Golden, "Golden Rat", "de_Rat_Golden", element_light, 21, -100);
        crCard(ref de_Bat_Undead, "Undead Bat", "de_Bat_Undead", element_dark, 22, -100);
        crCard(ref de_Bat_Ice, "Ice Bat", "de_Bat_Ice", element_ice, 23, -100);
        crCard(ref de_Bat_Fire, "Fire Bat", "de_Bat_Fire", element_fire, 23, -100);
        crCard(ref de_BodyMorph, "Bodymorph", "de_BodyMorph", element_neutral, 21, -100);
        crCard(ref de_BodyMorph_Cursed, "Cursed Bodymorph", "de_BodyMorph_Cursed", element_earth, 24, -100);
        crCard(ref de_Fungus, "Fungus", "de_Fungus", element_earth, 21, -100);
        crCard(ref de_Fungus_Tempered, "Tempered fungus", "de_Fungus_Tempered", element_dark, 26, -100);
        crCard(ref de_UndeadCrawler, "Undead Crawler", "de_UndeadCrawler", element_dark, 25, -100);

        crCard(ref de_Goblin_Fawn, "Goblin Fawn", "de_Goblin_Fawn", element_neutral, 23, -100);
        crCard(ref de_Goblin_Leader, "Goblin Leader", "de_Goblin_Leader", element_neutral, 26, -100);
        crCard(ref de_Goblin_Elite, "Goblin Elite", "de_Goblin_Elite", element_neutral, 30, -100);
        crCard(ref de_Toisen, "Toisen", "de_Toisen", element_earth, 28, -100);
        crCard(ref de_Toisen_Horned, "Horned Toisen", "de_Toisen_Horned", element_earth, 30, -100);

        // Blank-line gaps above do not split a tier; only compile calls do, so the 23 creatures
        // since the previous compile form one group of 46 entries.
        cardGroup_CompileForThisLevelTier();
        crCard(ref de_Serpent_Poison, "Poison Serpent", "de_Serpent_Poison", element_earth, 30, -100);
        crCard(ref de_Metler_Fire, "Fire Melter", "de_Metler_Fire", element_fire, 32, -100);
        crCard(ref de_Melter_Earthed, "Earthed Melter", "de_Melter_Earthed", element_earth, 32, -100);
        crCard(ref de_Wolf, "Wolf", "de_Wolf", element_neutral, 34, -100);
        crCard(ref de_Crab_Ice, "Ice Crab", "de_Crab_Ice", element_ice, 36, -100);
        crCard(ref de_Crab_Fire, "Fire Crab", "de_Crab_Fire", element_fire, 36, -100);
        crCard(ref de_Naric_Cub, "Naric Cub", "de_Naric_Cub", element_neutral, 37, -100);
        crCard(ref de_Skeleton, "Skeleton", "de_Skeleton", element_dark, 34, -100);
        crCard(ref de_Skeleton_Priest, "Skeleton Priest", "de_Skeleton_Priest", element_dark, 38, -100);
        crCard(ref de_Skeleton_Knight, "Skeleton Knight", "de_Skeleton_Knight", element_dark, 43, -100);

        cardGroup_CompileForThisLevelTier();
        crCard(ref de_Pincake, "Pincake", "de_Pincake", element_neutral, 39, -100);
        crCard(ref de_Pincake_Golden, "Golden Pincake", "de_Pincake_Golden", element_light, 43, -100);
        crCard(ref de_Aligator, "Alligator", "de_Aligator", element_neutral, 40, -100);
        crCard(ref de_WaterGern, "Water Gern", "de_WaterGern", element_ice, 42, -100);
        crCard(ref de_Lamohttel, "Lamohttel", "de_Lamohttel", element_neutral, 42, -100);
        crCard(ref de_Thalope, "Thalope", "de_Thalope", element_earth, 40, -100);
        crCard(ref de_SilverThalope, "Silver Thalope", "de_SilverThalope", element_light, 43, -100);
        crCard(ref de_SandCrawler, "Sand Crawler", "de_SandCrawler", element_neutral, 42, -100);
        crCard(ref de_SandCrawler_Horned, "Horned Sand Crawler", "de_SandCrawler_Horned", element_earth, 47, -100);
        crCard(ref de_KlhonBard, "KlhonBard", "de_KlhonBard", element_neutral, 40, -100);
        crCard(ref de_KlhonBard_Sinister, "Sinister KlhonBard", "de_KlhonBard_Sinister", element_dark, 43, -100);
        crCard(ref de_Florun_Fire, "Fire Florun", "de_Florun_Fire", element_fire, 46, -100);
        crCard(ref de_Florun_Ice, "Ice Florun", "de_Florun_Ice", element_ice, 46, -100);
        crCard(ref de_Florun_Earth, "Earth Florun", "de_Florun_Earth", element_earth, 46, -100);
        crCard(ref de_Kobold_Peasant, "Kobold Peasant", "de_Kobold_Peasant", element_neutral, 41, -100);
        crCard(ref de_Kobold_Fighter, "Kobold Figther", "de_Kobold_Fighter", element_neutral, 45, -100);
        crCard(ref de_Kobold_Crusader, "Kobold Crusader", "de_Kobold_Crusader", element_neutral, 50, -100);
        crCard(ref de_Sattaricus, "Sattaricus", "de_Sattaricus", element_neutral, 47, -100);
        crCard(ref de_Hirn, "Hirn", "de_Hirn", element_neutral, 45, -100);
        crCard(ref de_Hirn_NatureBlessed, "Nature Blessed Hirn", "de_Hirn_NatureBlessed", element_earth, 50, -100);
        crCard(ref de_Camel, "Camel", "de_Camel", element_light, 45, -100);
        crCard(ref de_Hollow_Camel, "Hollow Camel", "de_Hollow_Camel", element_dark, 50, -100);
        crCard(ref de_Grintel, "Grintel", "de_Grintel", element_neutral, 49, -100);
        crCard(ref de_Moth_Ice, "Ice Moth", "de_Moth_Ice", element_ice, 49, -100);
        crCard(ref de_Moth_Forge, "Forge Moth", "de_Moth_Forge", element_fire, 49, -100);

        cardGroup_CompileForThisLevelTier();
        crCard(ref de_Soul_Forgotten, "Forgotton Soul", "de_Soul_Forgotten", element_dark, 52, -100);
        crCard(ref de_Curfian_Rogue, "Curfian Rogue", "de_Curfian_Rogue", element_neutral, 47, -100);
        crCard(ref de_Curfian_SharpShooter, "Curfian Sharp Shooter", "de_Curfian_SharpShooter", element_neutral, 52, -100);
        crCard(ref de_Curfian_RangeLord, "Curfian Range Lord", "de_Curfian_RangeLord", element_neutral, 57, -100);
        crCard(ref de_WineWolf, "Wine-Wolf", "de_WineWolf", element_earth, 54, -100);
        crCard(ref de_WineWolf_Golden, "Golden Wine-Wolf", "de_WineWolf_Golden", element_light, 55, -100);
        crCard(ref de_Naric, "Naric Beast", "de_Naric", element_neutral, 50, -100);
        crCard(ref de_Moth_Death, "Death Moth", "de_Moth_Death", element_neutral, 55, -100);
        crCard(ref de_Aligator_Red, "Tempered Alligator", "de_Aligator_Red", element_dark, 55, -100);
        crCard(ref de_Serpent_King, "Serpent King", "de_Serpent_King", element_neutral, 55, -100);
        crCard(ref de_Wolf_Nightmare, "Nightmare Wolf", "de_Wolf_Nightmare", element_dark, 56, -100);

        crCard(ref de_Trollkyn_Peasant, "Trollkyn Peasant", "de_Trollkyn_Peasant", element_neutral, 50, -100);
        crCard(ref de_Trollkyn_Hammerlord, "Trollkyn Hammerlord", "de_Trollkyn_Hammerlord", element_neutral, 53, -100);
        crCard(ref de_Trollkyn_Champion, "Trollkyn Champion", "de_Trollkyn_Champion", element_neutral, 58, -100);
        crCard(ref de_Undead_TowerKnight, "Undead Tower Knight", "de_Undead_TowerKnight", element_dark, 45, -100);
        crCard(ref de_Undead_Summoner, "Undead Summoner", "de_Undead_Summoner", element_dark, 55, -100);
        crCard(ref de_Undead_HammerKnight, "Undead Hammer Knight", "de_Undead_HammerKnight", element_dark, 60, -100);
        crCard(ref de_Serphini, "Serphini", "de_Serphini", element_neutral, 54, -100);
        crCard(ref de_Mutant, "Mutant", "de_Mutant", element_earth, 50, -100);
        crCard(ref de_Mutant_Dark, "Mutant Dark", "de_Mutant_Dark", element_dark, 60, -100);
        crCard(ref de_Pulpyt, "Pulpyt", "de_Pulpyt", element_neutral, 55, -100);
        crCard(ref de_Pulpyt_Bleeding, "Bleeding Pulpyt", "de_Pulpyt_Bleeding", element_dark, 58, -100);

        cardGroup_CompileForThisLevelTier();
        crCard(ref de_Snowman, "Snowman", "de_Snowman", element_ice, 60, -100);
        crCard(ref de_Orijaw, "Orijaw", "de_Orijaw", element_earth, 62, -100);
        crCard(ref de_Orijaw_Dark, "Dark Orijaw", "de_Orijaw_Dark", element_dark, 65, -100);
        crCard(ref de_Naiad_Fire, "Fire Naiad", "de_Naiad_Fire", element_fire, 62, -100);
        crCard(ref de_Naiad_Ice, "Ice Naiad", "de_Naiad_Ice", element_ice, 62, -100);
        crCard(ref de_Naiad_Earth, "Earth Naiad", "de_Naiad_Earth", element_earth, 62, -100);
        crCard(ref de_Naiad_Light, "Light Naiad", "de_Naiad_Light", element_light, 62, -100);

        crCard(ref de_Lutrak, "Lutrak", "de_Lutrak", element_neutral, 65, -100);
        crCard(ref de_Soul_Ancient, "Ancient Soul", "de_Soul_Ancient", element_dark, 65, -100);
        crCard(ref de_Rhagdolos_Grunt, "Rhagdolos Grunt", "de_Rhagdolos_Grunt", element_neutral, 61, -100);
        crCard(ref de_Rhagdolos_Knight, "Rhagdolos Knight", "de_Rhagdolos_Knight", element_neutral, 64, -100);
        crCard(ref de_Rhagdolos_Champion, "Rhagdolos Champion", "de_Rhagdolos_Champion", element_neutral, 67, -100);
        crCard(ref de_Honoriut_Horned, "Horned Honoriut", "de_Honoriut_Horned", element_dark, 66, -100);
        crCard(ref de_Hellhound, "Hellhound", "de_Hellhound", element_dark, 67, -100);
        crCard(ref de_Aligator_Silver, " Silver Alligator", "de_Aligator_Silver", element_light, 68, -100);
        crCard(ref de_Minotaur, "Minotaur", "de_Minotaur", element_neutral, 58, -100);
        crCard(ref de_Minotaur_Healer, "Minotaur Healer", "de_Minotaur_Healer", element_neutral, 63, -100);
        crCard(ref de_Minotaur_King, "Minotaur King", "de_Minotaur_King", element_neutral, 67, -100);
        crCard(ref de_Vampire_Scavenger, "Vampire Scavenger", "de_Vampire_Scavenger", element_dark, 65, -100);
        crCard(ref de_Vampire_Priest, "Vampire Priest", "de_Vampire_Priest", element_dark, 68, -100);
        crCard(ref de_Vampire_Queen, "Vampire Queen", "de_Vampire_Queen", element_dark, 72, -100);


        cardGroup_CompileForThisLevelTier();
        crCard(ref de_Skinrit, "Skinrit", "de_Skinrit", element_neutral, 65, -100);
        crCard(ref de_Skinrit_Magi, "Skinrit Magi", "de_Skinrit_Magi", element_neutral, 69, -100);
        crCard(ref de_Skinrit_Tormentor, "Skinrit Tormentor", "de_Skinrit_Tormentor", element_neutral, 73, -100);
        crCard(ref de_Serphini_Fire, "Flame Serphini", "de_Serphini_Fire", element_fire, 70, -100);
        crCard(ref de_Serphini_Frost, "Frost Serphini", "de_Serphini_Frost", element_ice, 70, -100);
        crCard(ref de_Serphini_Dark, "Cursed Serphini", "de_Serphini_Dark", element_dark, 70, -100);
        crCard(ref de_Serphini_Light, "Holy Serphini", "de_Serphini_Light", element_light, 70, -100);
        // An override above zero replaces the random multiplier. Base 73 with .93 gives (int)(73 ×
        // .93 / 100 × 40) + 1 = (int)27.156 + 1 = 28 as the first entry's stat pool.
        crCard(ref de_BennyFish, "Benny", "de_BennyFish", element_ice, 73, .93f);
        crCard(ref de_MaxCat, "Max", "de_MaxCat", element_earth, 73, .93f);
        crCard(ref de_Balhound, "Balhound", "de_Balhound", element_neutral, 72, -100);
        crCard(ref de_Balhound_Death, "Death Balhound", "de_Balhound_Death", element_dark, 73, -100);
        crCard(ref de_Lync, "Lync", "de_Lync", element_light, 69, -100);
        crCard(ref de_Lync_Feral, "Feral Lync", "de_Lync_Feral", element_light, 75, -100);
        crCard(ref de_Unigriff, "Unigriff", "de_Unigriff", element_light, 71, -100);
        crCard(ref de_Manticore, "Manticore", "de_Manticore", element_dark, 75, -100);
        crCard(ref de_Falhorn, "Falhorn", "de_Falhorn", element_earth, 75, -100);
        crCard(ref de_SheeChan, "Shi-chan", "de_SheeChan", element_dark, 77, .93f);
        crCard(ref de_Flewfie, "Flewfie", "de_Flewfie", element_light, 77, .93f);
        crCard(ref de_Spirit_Fire, "Firewrought Spirit", "de_Spirit_Fire", element_fire, 76, -100);
        crCard(ref de_Spirit_Ice, "Frosted Spirit", "de_Spirit_Ice", element_ice, 76, -100);
        crCard(ref de_Spirit_Earth, "Earthforged Spirit", "de_Spirit_Earth", element_earth, 76, -100);
        crCard(ref de_Spirit_Dark, "Shadowed Spirit", "de_Spirit_Dark", element_dark, 76, -100);
        crCard(ref de_Spirit_Light, "Brightened Spirit", "de_Spirit_Light", element_light, 76, -100);
        crCard(ref de_Wraith, "Wraith", "de_Wraith", element_dark, 76, -100);
        crCard(ref de_Wraith_King, "Wraith King", "de_Wraith_King", element_dark, 79, -100);

        cardGroup_CompileForThisLevelTier();
        crCard(ref de_Loviebun, "Loviebun", "de_Loviebun", element_light, 80, -100);
        crCard(ref de_DeadKnight_Ruined, "Ruined Deadknight", "de_DeadKnight_Ruined", element_dark, 79, -100);
        crCard(ref de_DeadKnight_Conqueror, "Deadknight Conqueror", "de_DeadKnight_Conqueror", element_dark, 82, -100);
        crCard(ref de_SnowTrawler, "Snow Trawler", "de_SnowTrawler", element_ice, 81, -100);
        crCard(ref de_Yeti, "Yeti", "de_Yeti", element_ice, 80, -100);
        crCard(ref de_Yeti_Dark, "Yeti Dark", "de_Yeti_Dark", element_ice, 82, -100);
        crCard(ref de_Bane_Fire, "Molten Bane", "de_Bane_Fire", element_fire, 82, -100);
        crCard(ref de_Bane_Frost, "Frozen Bane", "de_Bane_Frost", element_ice, 82, -100);
        crCard(ref de_Bane_Earth, "Rock Bane", "de_Bane_Earth", element_earth, 82, -100);
        crCard(ref de_Bane_Dark, "Shadow Bane", "de_Bane_Dark", element_dark, 82, -100);
        crCard(ref de_KusmutiDemon, "Kusmuti Demon", "de_KusmutiDemon", element_neutral, 83, -100);
        crCard(ref de_HorScremmer, "HorScremmer", "de_HorScremmer", element_dark, 81, -100);
        crCard(ref de_HorScremmer_Foul, "Foul HorScremmer", "de_HorScremmer_Foul", element_dark, 83, -100);
        crCard(ref de_Felworm, "Felworm", "de_Felworm", element_dark, 80, -100);
        crCard(ref de_Crypt_Felworm, "Crypt Felworm", "de_Crypt_Felworm", element_dark, 86, -100);
        crCard(ref de_IceShard, "Ice Shard", "de_IceShard", element_ice, 86, -100);
        crCard(ref de_SpiritWalker, "Spirit Walker", "de_SpiritWalker", element_dark, 85, -100);
        crCard(ref de_SpiritWalker_Blooded, "Bloodied Spirit Walker", "de_SpiritWalker_Blooded", element_dark, 87, -100);
        crCard(ref de_EyeOfApion, "Eye of Apion", "de_EyeOfApion", element_light, 87, -100);
        crCard(ref de_FrostSpawn, "Frost Spawn", "de_FrostSpawn", element_ice, 88, -100);

        cardGroup_CompileForThisLevelTier();
        crCard(ref de_IceDemon, "Ice Demon", "de_IceDemon", element_ice, 90, -100);
        // An override of exactly 1 pins the multiplier at the top of its random range: base 91
        // gives (int)36.4 + 1 = 37.
        crCard(ref de_Wyvern, "Wyvern", "de_Wyvern", element_neutral, 91, 1f);
        crCard(ref de_Wyvern_Silver, "Silver Wyvern", "de_Wyvern_Silver", element_light, 91, -100);
        crCard(ref de_Hypocron, "Hypocron", "de_Hypocron", element_earth, 90, -100);
        crCard(ref de_Hypocron_Darkened, "Darkened Hypocron", "de_Hypocron_Darkened", element_dark, 92, -100);
        crCard(ref de_Demonspawn, "Demonspawn", "de_Demonspawn", element_fire, 87, -100);
        crCard(ref de_Demonspawn_Emperor, "Emperor Demonspawn", "de_Demonspawn_Emperor", element_dark, 93, -100);
        crCard(ref de_Bane_Light, "Enlightened Bane", "de_Bane_Light", element_light, 90, -100);
        crCard(ref de_Rainbird, "Rainbird", "de_Rainbird", element_earth, 91, -100);
        crCard(ref de_Lich, "Lich", "de_Lich", element_dark, 90, -100);
        crCard(ref de_Lich_Warlock, "Lich Warlock", "de_Lich_Warlock", element_light, 96, -100);



        crCard(ref de_Dragon_Fire, "Fire Dragon", "de_Dragon_Fire", element_fire, 97, .91f);
        crCard(ref de_Dragon_Ice, "Ice Dragon", "de_Dragon_Ice", element_ice, 97, .91f);
        crCard(ref de_Dragon_Earth, "Earth Dragon", "de_Dragon_Earth", element_earth, 97, .91f);
        crCard(ref de_Dragon_Dark, "Dark Dragon", "de_Dragon_Dark", element_dark, 97, .91f);
        crCard(ref de_Dragon_Light, "Light Dragon", "de_Dragon_Light", element_light, 97, .91f);

        // The 1.2 override pushes the raw pool to (int)(98 × 1.2 / 100 × 40) + 1 = 48, which
        // crCard cuts to 40. The third entry then adds (int)(2 × 2.5 × 1) = 5, giving 45, so the
        // tier bonus can exceed the cap of 40.
        crCard(ref de_Dragon_Golden, "Golden Dragon", "de_Dragon_Golden", element_neutral, 98, 1.2f);
        crCard(ref de_Valchist, "Valchist", "de_Valchist", element_dark, 99, .92f);
        crCard(ref de_Valchist_King, "Valchist King", "de_Valchist_King", element_dark, 100, .95f);

        // Closes the last tier. It has to be the ninth compile call for the group array to be
        // filled exactly.
        cardGroup_CompileForThisLevelTier();

        // With nine compile calls the index ends at 9 and nothing is logged. The message appears
        // only when the array has more slots than tiers compiled, which leaves trailing null
        // groups.
        if(mCardInventory_GenericLevelGroups_NoShinies.Length > mGenericLevelGroupTierIndex) {
            cUtil.log(cTextCol.red("ERROR! CRITICAL!! mCardInventory_GenericLevelGroups_NoShinies array size is too high!  ONly neeed " + mGenericLevelGroupTierIndex));
        }


        // Restores the state saved before seeding, so the fixed seed affects only the draws made
        // during this load.
        UnityEngine.Random.state = save_seed;
        cUtil.log("Database card TQ loaded! Total=" + mTotal);
    }

    /// <summary>
    /// Creates a creature's three entries for tt = 0, 1, 2. Every random value is drawn once per
    /// creature before the loop, so all three entries share one split pattern and only the pool
    /// size changes with tt. The draws happen whether or not an override is passed, so each call
    /// consumes the same number of random values.
    /// </summary>
    public void crCard(ref cCardData[] refIn, String nameIn, String artworkSpriteNameIn,
                       cElementData elementIn, Int32 baseLevelIn, float levelMultOverrideIn = -100) {
        // Assigns a fresh array through the ref parameter, so the static field named by the caller
        // receives it.
        refIn = new cCardData[3];
        float levelMultWeight = cUtil.randomFloat(.75f, 1f);
        float extraMult = cUtil.randomFloat(.6f, 1f);

        float statWeight = cUtil.randomFloat(0f, 1f);
        float statWeight2 = cUtil.randomFloat(0f, .8f);
        float statWeight3 = cUtil.randomFloat(0f, 1f);
        float statWeight4 = cUtil.randomFloat(0f, .8f);
        float useMult3 = cUtil.randomFloat(.6f, 1f);
        // Only a positive override applies; the default -100 leaves the random weight, between .75
        // and 1, in place.
        if(levelMultOverrideIn > 0) {
            levelMultWeight = levelMultOverrideIn;
        }
        for(Int32 tt = 0; tt < refIn.Length; tt++) {
            // The compile step sizes the group from this total but fills it only with entries
            // whose base rarity is below 2. The walk therefore ends on the tier boundary only if
            // exactly two of each creature's three entries qualify.
            if(tt < 2) mGenericLevelGroupTotal++; //For shinies, only add 2 as a total of the non shiny card count in the generic groups. 

            // Stat pool from the base level, recomputed from scratch for each entry. Base 50 with
            // weight .8 gives (int)(50 × .8 / 100 × 40) + 1 = 17. The Min applies after the +1, so
            // before the tier bonus the pool is between 1 and 40.
            Int32 levelBase = Mathf.Min(40, (Int32)(((float)(baseLevelIn * levelMultWeight) / 100f) * 40) + 1);
            if(tt > 0) {
                // The bonus factor (base + 40) / 100 is capped at 1. Base 50 gives .9, so tt 1
                // adds (int)2.25 = 2 and tt 2 adds (int)4.5 = 4; any base of 60 or more adds 2 and
                // 5.
                Int32 addBase = (Int32)(tt * 2.5f * Mathf.Min(1f, ((baseLevelIn + 40f) / 100f)));
                // Max with tt sets a floor of +1 and +2. The floor only takes effect if the factor
                // drops below .4, which needs a base level under 0; base 4 gives (int)1.1 = 1 and
                // (int)2.2 = 2, already at the floor.
                levelBase += Mathf.Max(addBase, tt);

            }
            Int32[] stats = new Int32[3];
            for(Int32 jj = 0; jj < stats.Length; jj++) {
                stats[jj] = 0;
            }

            // statWeight picks which stat takes the first draw: below .33 index 0, above .67 index
            // 2, otherwise index 1. statWeight3 then picks which of the other two takes the second
            // draw, and the last one gets the remaining pool. Example with pool 17, statWeight2 .5
            // and statWeight4 .4: first (int)8.5 + 1 = 9, leaving 8; second (int)3.2 + 1 = 4,
            // leaving 4; last 4.
            if(statWeight < .33f) {
                //str is highest     d,m
                setStat(ref stats[0], ref levelBase, statWeight2);
                // Below .5 the second draw goes to index 1 and index 2 takes the remainder;
                // otherwise the two swap.
                if(statWeight3 < .5f) {
                    setStat(ref stats[1], ref levelBase, statWeight4);
                    // The clamp keeps the remainder in range. Each setStat takes at least 1, so a
                    // pool of 1 ends at -1 and this stat becomes 0. A large pool such as 45 split
                    // .1 and .1 leaves 35, of which only 18 is kept.
                    stats[2] = Mathf.Clamp(levelBase, 0, MAX_STAT_VALUE);
                } else {
                    setStat(ref stats[2], ref levelBase, statWeight4);
                    stats[1] = Mathf.Clamp(levelBase, 0, MAX_STAT_VALUE);
                }


            } else if(statWeight > .67f) {
                //hit is highest     str,speed
                setStat(ref stats[2], ref levelBase, statWeight2);
                if(statWeight3 < .5f) {
                    setStat(ref stats[1], ref levelBase, statWeight4);
                    stats[0] = Mathf.Clamp(levelBase, 0, MAX_STAT_VALUE);
                } else {
                    setStat(ref stats[0], ref levelBase, statWeight4);
                    stats[1] = Mathf.Clamp(levelBase, 0, MAX_STAT_VALUE);
                }
            } else {
                //speed is highest   d, str
                setStat(ref stats[1], ref levelBase, statWeight2);
                if(statWeight3 < .5f) {
                    setStat(ref stats[0], ref levelBase, statWeight4);
                    stats[2] = Mathf.Clamp(levelBase, 0, MAX_STAT_VALUE);
                } else {
                    setStat(ref stats[2], ref levelBase, statWeight4);
                    stats[0] = Mathf.Clamp(levelBase, 0, MAX_STAT_VALUE);
                }
            }

            // Passes the slot by reference along with the names, element, base level, entry index
            // tt and the stat split, so cr can assign the entry for this tier.
            cr(ref refIn[tt], nameIn, artworkSpriteNameIn, elementIn, baseLevelIn, tt, stats);
        }


    }

    /// <summary>
    /// Gives one stat a share of the remaining pool and deducts exactly that share. The stat is
    /// (int)(pool × weight) + 1, capped at MAX_STAT_VALUE, so it is at least 1 even when the pool
    /// is zero or negative. Example: pool 45 with weight .8 gives 36 + 1 = 37, capped to 18,
    /// leaving 27.
    /// </summary>
    public void setStat(ref Int32 statIn, ref Int32 totalStatsLeft, float weight) {
        statIn = Mathf.Min(MAX_STAT_VALUE, (Int32)(totalStatsLeft * weight) + 1);
        totalStatsLeft = totalStatsLeft - statIn;

    }

    /// <summary>
    /// Builds the group for the tier that just ended from the entries added since the previous
    /// call, then moves the counters on to the next tier. It must run after that tier's crCard
    /// calls, and at most nine times per load.
    /// </summary>
    public void cardGroup_CompileForThisLevelTier() {
        mCardInventory_GenericLevelGroups_NoShinies[mGenericLevelGroupTierIndex] = new cCardInventory_GenericLevelGroup(mGenericLevelGroupTotal);

        // Starts where the last walk stopped. mm counts filled slots and mUsedIndex counts entries
        // examined.
        Int32 mUsedIndex = mGenericLevelGroupStartIndex;
        for(Int32 mm = 0; mm < mGenericLevelGroupTotal; mm++) {
            // Entries with base rarity 2 or more are skipped: mm-- undoes the loop increment so
            // the same slot is retried with the next entry, while mUsedIndex still advances. The
            // walk stops once the group is full, not when this tier's entries run out.
            if(mData[mUsedIndex].mBaseRarity < 2) { //Make sure rarity is ok.
                mCardInventory_GenericLevelGroups_NoShinies[mGenericLevelGroupTierIndex].mContainer_Card[mm] = mData[mUsedIndex]; ;
            } else {
                mm--;
            }

            mUsedIndex++;
        }

        // The next tier starts right after the last entry examined. A non-qualifying entry left at
        // the end of this tier is examined and skipped at the start of the next walk instead.
        mGenericLevelGroupStartIndex = mUsedIndex;
        // Resetting the total separates the tiers; without it, the next group would also count
        // this tier's creatures.
        mGenericLevelGroupTotal = 0;
        // Moves on to the next group slot, so calls beyond the array's nine slots would index out
        // of range.
        mGenericLevelGroupTierIndex++;
    }
}
