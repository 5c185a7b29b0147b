/*
 * Defines the achievement catalogue for this game and tracks progress toward it, on top of the
 * DBAchievement base class. loadDatabase registers each static cAchievementData entry through cr
 * with a number, title, description, id string and cReward. Gameplay code then calls the notify_
 * methods, which check the session flag and the condition and hand winning entries to
 * processAchievement. The enemy, dragon and Valchist kill counters are static state shared by
 * notify_EnemyKilled, resetToEmpty_ForNewGame and the save pair. toSaveString and
 * parseFromSaveString must read and write the same fields in the same order.
 */
using System.IO;

/// <summary>
/// The notify hooks come in two kinds. Overrides such as notify_EnemyKilled are reached through an
/// instance. Static ones such as notify_SpellUsed can be called with no instance.
/// </summary>
public class DBAchievementTQ : DBAchievement
{
    //----- static container definitions---------------------------------------------------------------------

    public static cAchievementData aCreature_Catch1 = new cAchievementData();
    /// <summary>
    /// Each field is passed by ref to cr in loadDatabase, which may fill or replace it. Read these
    /// references only after loadDatabase has run.
    /// </summary>
    public static cAchievementData aCreature_FullParty = new cAchievementData();
    public static cAchievementData aCreature_Level100 = new cAchievementData();
    public static cAchievementData aCreature_MorphLevel1 = new cAchievementData();
    public static cAchievementData aCreature_MorphLevel50 = new cAchievementData();

    /// <summary>
    /// The card achievements read the player's card inventory stats in notify_CardGameWon and
    /// notify_CardGameGotCard, not counters kept here.
    /// </summary>
    public static cAchievementData aCard_Win1Match = new cAchievementData();
    public static cAchievementData aCard_Win100Matches = new cAchievementData();
    public static cAchievementData aCard_CollectAllShinies = new cAchievementData();
    public static cAchievementData aCard_BeatGrandpappyJohn = new cAchievementData();

    public static cAchievementData aAbilities_UnlockAll = new cAchievementData();
    public static cAchievementData aMoney_Collect10mil = new cAchievementData();

    public static cAchievementData aJournalComplete_Hunting = new cAchievementData();
    public static cAchievementData aJournalComplete_Item = new cAchievementData();
    public static cAchievementData aJournalComplete_Fishing = new cAchievementData();

    /// <summary>
    /// The main quest entries are not checked by any notify method in this class.
    /// </summary>
    public static cAchievementData aMainQuest_ReachedLorwyck = new cAchievementData();
    public static cAchievementData aMainQuest_HalstormCastle = new cAchievementData();
    public static cAchievementData aMainQuest_Complete = new cAchievementData();

    public static cAchievementData aKill_Boss = new cAchievementData();
    public static cAchievementData aKill_Enemies_1000 = new cAchievementData();
    public static cAchievementData aKill_Enemies_10000 = new cAchievementData();
    public static cAchievementData aKill_Dragon_500 = new cAchievementData();
    public static cAchievementData aKill_Valchist_100 = new cAchievementData();

    /// <summary>
    /// aCraft_MakeSomething and aCraft_EnchantSomething are not checked by any notify method in
    /// this class.
    /// </summary>
    public static cAchievementData aCraft_MakeSomething = new cAchievementData();
    public static cAchievementData aCraft_EnchantSomething = new cAchievementData();
    public static cAchievementData aCraft_Skill100 = new cAchievementData();

    public static cAchievementData aCraft_MakeAll_Alchemy = new cAchievementData();
    public static cAchievementData aCraft_MakeAll_Cooking = new cAchievementData();
    public static cAchievementData aCraft_MakeAll_WeaponSmith = new cAchievementData();
    public static cAchievementData aCraft_MakeAll_ArmourSmith = new cAchievementData();
    public static cAchievementData aCraft_MakeAll_JewelSmith = new cAchievementData();
    public static cAchievementData aCraft_MakeAll_MagicWeaving = new cAchievementData();

    public static cAchievementData aMeleeWarrior = new cAchievementData();
    public static cAchievementData aMagic_CastASpell = new cAchievementData();
    public static cAchievementData aMagic_ReviveSomething = new cAchievementData();
    public static cAchievementData aMagic_Desctruction_100 = new cAchievementData();
    public static cAchievementData aMagic_Restoration_100 = new cAchievementData();

    public static cAchievementData aComplete_AVillage = new cAchievementData();
    public static cAchievementData aComplete_ADungeon = new cAchievementData();
    public static cAchievementData aComplete_AllDungeons = new cAchievementData();

    public static cAchievementData aCompanion_Unlock = new cAchievementData();
    public static cAchievementData aCompanion_Rename = new cAchievementData();

    public static cAchievementData aLevel_50 = new cAchievementData();
    public static cAchievementData aLevel_100 = new cAchievementData();

    public static cAchievementData aMisc_ReadAllBooks = new cAchievementData();
    public static cAchievementData aMisc_MountUnlock = new cAchievementData();
    public static cAchievementData aMisc_FishingCatchBigOne = new cAchievementData();
    public static cAchievementData aMisc_PerformBackstab = new cAchievementData();
    public static cAchievementData aMisc_RideMinecart = new cAchievementData();
    public static cAchievementData aMisc_HoleOfKol = new cAchievementData();
    public static cAchievementData aMisc_TeaMaster = new cAchievementData();





//STATS FOR ACHIEVEMENTS:.......

    public static int mAchievementStat_TotalEnemiesKilled = 0;
    /// <summary>
    /// Consulted only by the early-return guard before the enemy counter increments in
    /// notify_EnemyKilled. The value is 5 above the 10000 target.
    /// </summary>
    private const int TOTALENEMIESKILLEDMAX = 10005;

    /// <summary>
    /// Both counters only increase while their own achievement is still unachieved this session, so
    /// they stop growing once that achievement fires.
    /// </summary>
    public static int mAchievementStat_TotalDragonsKilled = 0;
    public static int mAchievementStat_TotalValchistKilled = 0;


    /// <summary>
    /// A typed reference to this subclass, set next to the base mInstance in the constructor. It is
    /// null until the first instance is built.
    /// </summary>
    public static DBAchievementTQ mSpecificClassInstance = null;




    /// <summary>
    /// Building an instance points both static instance fields at it, so a second instance replaces
    /// the first in both.
    /// </summary>
    public DBAchievementTQ()
    {
        mInstance = this;
        mSpecificClassInstance = this;
    }

    //..............................

    public override void loadDatabase()
    {
        // Sizes achievement storage to 60, and the 50 cr calls below fit under that. Each call
        // adds to the count that the log line reports as mTotal.
        setArraySize(60);

        // notify_CreatureAddedToParty awards this entry on its first call and never reads the 1
        // given here.
        cr(ref aCreature_Catch1, 1,
            "You're Mine!",
            "Catch a Creature",
            "ACHIEVEMENT_ID_01", 
            new cReward(cAction.crItemGive(DBItemTQ.rCreature_Food_Str, 2), cAction.crItemGive(DBItemTQ.rCreature_Food_End, 2), cAction.crItemGive(DBItemTQ.rCreature_Food_Itl, 2)));

        // The 0 here does not drive the check. notify_CreatureAddedToParty compares the party
        // total against a literal 10.
        cr(ref aCreature_FullParty, 0,
            "Beast Master",
            "Have 10 Creatures in your party",
            "ACHIEVEMENT_ID_02",
            new cReward(cAction.crItemGive(DBItemTQ.rCreature_Food_Str, 3), cAction.crItemGive(DBItemTQ.rCreature_Food_End, 3), cAction.crItemGive(DBItemTQ.rCreature_Food_Itl, 3)));

        // notify_CreatureLeveledUp compares c.mLevel against this entry's mRequirementInt.
        cr(ref aCreature_Level100, 100,
            "Powerful Creature",
            "Level up a Creature to 100",
            "ACHIEVEMENT_ID_03", 
            new cReward(cAction.crItemGive(DBItemTQ.rCreature_Food_Str, 5), cAction.crItemGive(DBItemTQ.rCreature_MorphStone_L, 5)));

        // notify_CreatureMorphed awards this entry on the first morph regardless of the number.
        cr(ref aCreature_MorphLevel1, 1,
            "Level 1 Again...",
            "Use a Morph Stone on a Creature",
            "ACHIEVEMENT_ID_04",
            new cReward(cAction.crItemGive(DBItemTQ.rCreature_Food_Str, 10), cAction.crItemGive(DBItemTQ.rCreature_Food_End, 10), cAction.crItemGive(DBItemTQ.rCreature_MorphStone_Legendary, 1)));

        // notify_CreatureMorphed compares c.mMorphGeneration of the morphed creature against this
        // entry's mRequirementInt, so the condition is per creature, not a running total.
        cr(ref aCreature_MorphLevel50, 50,
            "Epic Creature",
            "Morph a single Creature 50 times",
            "ACHIEVEMENT_ID_05", 
            new cReward(cAction.crItemGive(DBItemTQ.rCreature_Food_Str, 100), cAction.crItemGive(DBItemTQ.rCreature_MorphStone_Legendary, 20), cAction.crItemGive(DBItemTQ.rCreature_Food_Itl, 100)));

        // notify_CardGameWon checks the inventory's mStat_TotalGamesWon against mRequirementInt.
        // With 1, the first recorded win is enough.
        cr(ref aCard_Win1Match, 1,
            "Fyued is fun!",
            "Win your first game of Fyued",
            "ACHIEVEMENT_ID_06",
            new cReward(cAction.crItemGive(DBItemTQ.rGold, 500)));

        // This entry is checked in the same call as the one-win entry. A save loaded with 100 or
        // more wins awards both on the next win.
        cr(ref aCard_Win100Matches, 100,
            "Win Streak",
            "Win 100 games of Fyued",
            "ACHIEVEMENT_ID_07", 
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Dex, 3), cAction.crItemGive(DBItemTQ.rScroll_Wis, 3)));

        // notify_CardGameGotCard decides this entry from card quantities, not from this number.
        cr(ref aCard_CollectAllShinies, 0,
            "All the Shinies!",
            "Collect every shiny card",
            "ACHIEVEMENT_ID_08",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aCard_BeatGrandpappyJohn, 0,
            "Fyued Master",
            "Beat the secret Fyued champion",
            "ACHIEVEMENT_ID_09",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 7), cAction.crItemGive(DBItemTQ.rScroll_End, 7), cAction.crItemGive(DBItemTQ.rScroll_Itl, 7)));

        // notify_AbilityUnlocked awards this entry when no slot in the player's mAbilityLocked
        // array is true.
        cr(ref aAbilities_UnlockAll, 0,
            "I Know Everything",
            "Unlock all Spells and Abilities",
            "ACHIEVEMENT_ID_10",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        // The 0 is not used. notify_ItemCurrencyCount compares the quantity against a literal
        // 10,000,000.
        cr(ref aMoney_Collect10mil, 0,
            "Ultimate Wealth",
            "Collect 10,000,000 Gold",
            "ACHIEVEMENT_ID_11", 
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 5), cAction.crItemGive(DBItemTQ.rScroll_End, 5), cAction.crItemGive(DBItemTQ.rScroll_Itl, 5)));

        // The three journal entries are not checked by any notify method in this class.
        cr(ref aJournalComplete_Hunting, 0,
            "Master Hunter",
            "Complete the Hunting Journal",
            "ACHIEVEMENT_ID_12",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aJournalComplete_Item, 0,
            "Master Collector",
            "Complete the Item Journal",
            "ACHIEVEMENT_ID_13",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 20), cAction.crItemGive(DBItemTQ.rScroll_End, 20), cAction.crItemGive(DBItemTQ.rScroll_Itl, 20)));

        cr(ref aJournalComplete_Fishing, 0,
            "One with the Fish",
            "Complete the Fishing Journal",
            "ACHIEVEMENT_ID_14",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        // The 0 is not used for main quest progress, and no notify method here checks this entry.
        cr(ref aMainQuest_ReachedLorwyck, 0,
            "Another Journey",
            "Reach Lorwyck Castle",
            "ACHIEVEMENT_ID_15", 
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        cr(ref aMainQuest_HalstormCastle, 0,
            "Frozen Fortress",
            "Beat Halstorm Castle",
            "ACHIEVEMENT_ID_16",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 3), cAction.crItemGive(DBItemTQ.rScroll_End, 3), cAction.crItemGive(DBItemTQ.rScroll_Itl, 3)));

        cr(ref aMainQuest_Complete, 0,
            "Dawn Saviour",
            "Complete the Main Quest",
            "ACHIEVEMENT_ID_17", 
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 15), cAction.crItemGive(DBItemTQ.rScroll_End, 15), cAction.crItemGive(DBItemTQ.rScroll_Itl, 15)));

        // A boss kill is handled first in notify_EnemyKilled and returns before the kill counters.
        // The first boss kill therefore does not count toward the enemy totals.
        cr(ref aKill_Boss, 0,
            "Boss Warrior",
            "Slay a Boss",
            "ACHIEVEMENT_ID_18",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        // notify_EnemyKilled tests this entry before the 10000 entry in an if/else chain, so a
        // single kill can award at most one of the two.
        cr(ref aKill_Enemies_1000, 1000,
            "Slayer",
            "Slay 1,000 Enemies",
            "ACHIEVEMENT_ID_19", 
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        cr(ref aKill_Enemies_10000, 10000,
            "True Champion",
            "Slay 10,000 Enemies",
            "ACHIEVEMENT_ID_20",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 3), cAction.crItemGive(DBItemTQ.rScroll_End, 3), cAction.crItemGive(DBItemTQ.rScroll_Itl, 3)));

        // Dragons are recognised by their container index falling between de_Dragon_Fire and
        // de_Dragon_Golden, inclusive.
        cr(ref aKill_Dragon_500, 500,
            "Dragon Lord",
            "Slay 500 Dragons",
            "ACHIEVEMENT_ID_21",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 7), cAction.crItemGive(DBItemTQ.rScroll_End, 7), cAction.crItemGive(DBItemTQ.rScroll_Itl, 7)));

        // Valchist are recognised by their container index falling between de_Valchist and
        // de_Valchist_King, inclusive.
        cr(ref aKill_Valchist_100, 100,
            "Demon Slayer",
            "Slay 100 Valchist",
            "ACHIEVEMENT_ID_22",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));


        // notify_CraftJournalEntryComplete handles only the six MakeAll entries. This one and the
        // enchant entry are not checked here.
        cr(ref aCraft_MakeSomething, 0,
            "Crafty!",
            "Craft something, anything!",
            "ACHIEVEMENT_ID_23",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        cr(ref aCraft_EnchantSomething, 0,
            "Overpowered!",
            "Enchant a piece of equipment",
            "ACHIEVEMENT_ID_24",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 3), cAction.crItemGive(DBItemTQ.rScroll_End, 3), cAction.crItemGive(DBItemTQ.rScroll_Itl, 3)));

        // notify_SkillLevelUp awards this entry for any of eight listed craft skills at level 100
        // or more. The list includes Mining and Smelting, which have no MakeAll entry.
        cr(ref aCraft_Skill100, 100,
            "Ultimate Craftsman",
            "Reach skill level 100 in any craft",
            "ACHIEVEMENT_ID_25",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 5), cAction.crItemGive(DBItemTQ.rScroll_End, 5), cAction.crItemGive(DBItemTQ.rScroll_Itl, 5)));

        // Each MakeAll entry requires every recipe in one inclusive DBRecipeTQ index range to
        // reach its mastery count.
        cr(ref aCraft_MakeAll_Alchemy, 0,
            "Alchemic Champion",
            "Craft all Alchemy recipes",
            "ACHIEVEMENT_ID_26",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aCraft_MakeAll_Cooking, 0,
            "Cooking Wizard",
            "Craft all Cooking recipes",
            "ACHIEVEMENT_ID_27",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aCraft_MakeAll_WeaponSmith, 0,
            "Weapon Lord",
            "Craft all Weapon Smith recipes",
            "ACHIEVEMENT_ID_28",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aCraft_MakeAll_ArmourSmith, 0,
            "Armouric Legend",
            "Craft all Armour Smith recipes",
            "ACHIEVEMENT_ID_29",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aCraft_MakeAll_JewelSmith, 0,
            "Gemmy Hero",
            "Craft all Jewel Smith recipes",
            "ACHIEVEMENT_ID_30",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        cr(ref aCraft_MakeAll_MagicWeaving, 0,
            "Weaving Forever",
            "Craft all Magic Weaving recipes",
            "ACHIEVEMENT_ID_31",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        // The 0 is not used. The gate is the early return for skill levels below 100 in
        // notify_SkillLevelUp.
        cr(ref aMeleeWarrior, 0,
            "Legendary Warrior",
            "Reach skill level 100 in Melee Combat",
            "ACHIEVEMENT_ID_32",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 3), cAction.crItemGive(DBItemTQ.rScroll_End, 3)));

        // notify_SpellUsed awards this entry when the used ability's base type equals
        // rActive_Magic's database index.
        cr(ref aMagic_CastASpell, 0,
            "Magic?",
            "Cast a Spell",
            "ACHIEVEMENT_ID_33",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1), cAction.crItemGive(DBItemTQ.rScroll_Wis, 1)));

        // Only the three abilities mRevive1, mRevive2 and mRevive3 count, compared by reference.
        cr(ref aMagic_ReviveSomething, 0,
            "Healer",
            "Revive an NPC, Companion or Creature",
            "ACHIEVEMENT_ID_34",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Itl, 1), cAction.crItemGive(DBItemTQ.rScroll_Wis, 1)));

        // notify_SkillLevelUp gates this entry on skill level 100 and matches the skill by
        // reference.
        cr(ref aMagic_Desctruction_100, 100,
            "Nightmare Warlock",
            "Reach skill level 100 in Magic Destruction",
            "ACHIEVEMENT_ID_35",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Itl, 2), cAction.crItemGive(DBItemTQ.rScroll_Wis, 2)));

        cr(ref aMagic_Restoration_100, 100,
            "You Will Never Die",
            "Reach skill level 100 in Magic Restoration",
            "ACHIEVEMENT_ID_36",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Itl, 2), cAction.crItemGive(DBItemTQ.rScroll_Wis, 2)));

        // notify_POIComplete awards this entry for any completed POI whose type equals the village
        // index.
        cr(ref aComplete_AVillage, 0,
            "Prosper!",
            "Raise a settlement's Prosperity to 100%",
            "ACHIEVEMENT_ID_37",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        // Awarded on the first completed POI of the dungeon type.
        cr(ref aComplete_ADungeon, 0,
            "Explorer",
            "Complete a Dungeon to 100%",
            "ACHIEVEMENT_ID_38",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        // This reward gives equipment items rather than scrolls. The condition is that no dungeon
        // POI with prosperity data remains unmarked as complete.
        cr(ref aComplete_AllDungeons, 0,
            "Ultimate Dungeoneer",
            "Complete all Dungeons to 100%",
            "ACHIEVEMENT_ID_39",
            new cReward(cAction.crItemGive(DBItemTQ.rDawnCaughtBelt, 1), cAction.crItemGive(DBItemTQ.rDawnsLordAxe, 1), cAction.crItemGive(DBItemTQ.rDawnWarlock_Crown, 1)));

        // These rewards come from DBItem default items, not from DBItemTQ.
        cr(ref aCompanion_Unlock, 0,
            "A Helping Hand",
            "Unlock a companion",
            "ACHIEVEMENT_ID_40",
            new cReward(cAction.crItemGive(DBItem.mDefaultItemCrystalBean, 1), cAction.crItemGive(DBItem.mDefaultItemDragonWing, 1)));

        // notify_CompanionNameChanged awards this entry on any call and takes no name to check.
        cr(ref aCompanion_Rename, 0,
            "Nameless No More",
            "Rename the Nameless companion",
            "ACHIEVEMENT_ID_41",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Dex, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1)));

        // notify_LevelUp checks this entry and the level 100 entry independently.
        cr(ref aLevel_50, 50,
            "Unlocking Power",
            "Reach level 50",
            "ACHIEVEMENT_ID_42",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 1), cAction.crItemGive(DBItemTQ.rScroll_End, 1), cAction.crItemGive(DBItemTQ.rScroll_Itl, 1)));

        cr(ref aLevel_100, 100,
            "Dawn Slayer",
            "Reach level 100",
            "ACHIEVEMENT_ID_43",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Str, 10), cAction.crItemGive(DBItemTQ.rScroll_End, 10), cAction.crItemGive(DBItemTQ.rScroll_Itl, 10)));

        // notify_BookRead checks the soul-bind reward state of every item between rLeisure_Book
        // and rStoryOfOurDawn, inclusive.
        cr(ref aMisc_ReadAllBooks, 0,
            "Well Read",
            "Read all equip-able books",
            "ACHIEVEMENT_ID_44",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Itl, 5)));

        cr(ref aMisc_MountUnlock, 0,
            "Camel Hump Go!",
            "Obtain a Camel mount",
            "ACHIEVEMENT_ID_45",
            new cReward(cAction.crItemGive(DBItemTQ.rScroll_Itl, 1), cAction.crItemGive(DBItemTQ.rScroll_Wis, 1)));

        // No notify method in this class checks this entry. Its reward is skill experience rather
        // than items.
        cr(ref aMisc_FishingCatchBigOne, 0,
            "That's a BIG fish",
            "Catch a large sized fish for it's species",
            "ACHIEVEMENT_ID_46",
            new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Fishing, 10000)));

        // This reward combines skill experience with gold.
        cr(ref aMisc_PerformBackstab, 0,
            "From the Shadows",
            "Perform a Critical Hit using the Stealth skill",
            "ACHIEVEMENT_ID_47",
            new cReward(cAction.crSkillExp(DBSkillTQ.rStealth, 3000), cAction.crItemGive(DBItemTQ.rGold, 9000)));

        cr(ref aMisc_RideMinecart, 0,
            "Here We Go!",
            "Ride a mine cart",
            "ACHIEVEMENT_ID_48",
            new cReward(cAction.crSkillExp(DBSkillTQ.rMagicalStaves, 1000), cAction.crSkillExp(DBSkillTQ.rDefensiveMagical, 1000)));

        // No notify method in this class checks this entry.
        cr(ref aMisc_HoleOfKol, 0,
            "Champion of Kol",
            "Defeat the Hole of Kol",
            "ACHIEVEMENT_ID_49",
            new cReward(cAction.crPlayerExp(10000, true), cAction.crSkillExp(DBSkillTQ.rMagicDestruction, 10000)));

        cr(ref aMisc_TeaMaster, 0,
            "Tea Master", 
            "Complete Tea Master Rena's quest", 
            "ACHIEVEMENT_ID_50",
            new cReward(cAction.crItemGive(DBItemTQ.rAlchemy_Catalyst_L, 50), cAction.crItemGive(DBItemTQ.rTea_Legendary_M, 20)));


        // Reports the total after registration so the log shows how many entries were added.
        cUtil.log("Database achievement TQ loaded! Total=" + mTotal);
    }

    //------------------------------------------------------

    public override void resetToEmpty_ForNewGame()
    {
        // The base reset runs first, and then this class zeroes its own counters. A new game
        // starts every kill tally at 0.
        base.resetToEmpty_ForNewGame();

        mAchievementStat_TotalEnemiesKilled = 0;
        mAchievementStat_TotalDragonsKilled = 0;
        mAchievementStat_TotalValchistKilled = 0;
    }

    //------------------------------------------------------

    public override void notify_EnemyKilled(cEntity entityIn, cEntity killerEntityIn)
    {
        //boss:
        if(aKill_Boss.mHasBeenAchieved_ThisSession == false && entityIn.mEntityData.mAIType == cAIManager.AITYPE_BOSS)
        {
            // This runs before the legitimate-kill and killer checks, so the entity's boss AI type
            // alone is enough.
            processAchievement(aKill_Boss);
            // Returning skips the Valchist, dragon and enemy counters for this kill. Once the boss
            // entry is achieved, later boss kills fall through and are counted like other kills.
            return;
        }

        // From here on a kill counts only if it is marked legitimate and the killer has player
        // data. Kills by other entities do not count.
        if (entityIn.mLegitimateKill == false || killerEntityIn == null || killerEntityIn.mPlayerData == null)
            return;//only care if the killer entity was the player's


        //valchist:
        if (aKill_Valchist_100.mHasBeenAchieved_ThisSession == false &&
            entityIn.mEntityData.mIndexInContainer >= DBEntityTQ.de_Valchist.mIndexInContainer &&
            entityIn.mEntityData.mIndexInContainer <= DBEntityTQ.de_Valchist_King.mIndexInContainer)
        {
            // Incremented before the comparison, so with a requirement of 100 the 100th qualifying
            // kill triggers processAchievement.
            mAchievementStat_TotalValchistKilled++;

            // Uses >=, so a counter loaded above the requirement still fires on the next
            // qualifying kill.
            if (mAchievementStat_TotalValchistKilled >= aKill_Valchist_100.mRequirementInt)
            {
                processAchievement(aKill_Valchist_100);
            }
        }

        //dragons:
        if(aKill_Dragon_500.mHasBeenAchieved_ThisSession == false &&
            entityIn.mEntityData.mIndexInContainer >= DBEntityTQ.de_Dragon_Fire.mIndexInContainer &&
            entityIn.mEntityData.mIndexInContainer <= DBEntityTQ.de_Dragon_Golden.mIndexInContainer)
        {
            // Counted the same way as the Valchist tally. With a requirement of 500, the 500th
            // dragon kill triggers processAchievement.
            mAchievementStat_TotalDragonsKilled++;

            if(mAchievementStat_TotalDragonsKilled >= aKill_Dragon_500.mRequirementInt)
            {
                processAchievement(aKill_Dragon_500);
            }
        }

        //enemies killed:
        if (mAchievementStat_TotalEnemiesKilled >= TOTALENEMIESKILLEDMAX && aKill_Enemies_1000.mHasBeenAchieved_ThisSession == false &&
            aKill_Enemies_10000.mHasBeenAchieved_ThisSession == false)
            return;
        
        // Every kill that gets past the guard adds one, whether or not the entity is also a dragon
        // or Valchist.
        mAchievementStat_TotalEnemiesKilled++;

        // At a count of 1000 with this flag false, the first branch is taken. The 10000 test below
        // runs only on kills where this branch is not taken.
        if(aKill_Enemies_1000.mHasBeenAchieved_ThisSession == false &&
            mAchievementStat_TotalEnemiesKilled >= aKill_Enemies_1000.mRequirementInt)
        {
            processAchievement(aKill_Enemies_1000);
        }
        else if (aKill_Enemies_10000.mHasBeenAchieved_ThisSession == false &&
            mAchievementStat_TotalEnemiesKilled >= aKill_Enemies_10000.mRequirementInt)
        {
            processAchievement(aKill_Enemies_10000);
        }
    }

    //------------------------------------------------------

    public override void notify_POIComplete(cPOIData p)
    {
        // Logs every completed POI, including types that match neither branch below.
        cUtil.log("notify_POIComplete! p=" + p.getNameForDialogue());
        
        // The type is matched against the village entry's database index. Other POI types, apart
        // from dungeons, do nothing here.
        if(p.mType == DBPOIType_OtherQuest.rVillage.mIndexInDatabase) //5: //rVillage
        {
            if (aComplete_AVillage.mHasBeenAchieved_ThisSession == false)
            {
                processAchievement(aComplete_AVillage);
            }
        }
        else if(p.mType == DBPOIType_OtherQuest.rDungeon.mIndexInDatabase)
        {
            //some dungeon is completed:
            if(aComplete_ADungeon.mHasBeenAchieved_ThisSession == false)
            {
                processAchievement(aComplete_ADungeon);
            }

            // The all-dungeons check repeats on every dungeon completion until the entry is
            // achieved this session.
            if(aComplete_AllDungeons.mHasBeenAchieved_ThisSession == false)
            {
                // This starts true, so if no dungeon POI exists the entry is awarded.
                bool allMet = true;

                //check if all dungeons are complete:
                for (int i = 0; i < DBPOI.mTotal; i++)
                {
                    // Empty slots in the POI table are skipped, not treated as incomplete.
                    if (DBPOI.mData[i] == null)
                        continue;

                    if (DBPOI.mData[i].mType == DBPOIType_OtherQuest.rDungeon.mIndexInDatabase) //6: //rDungeon
                    {
                        // Dungeons without prosperity data are skipped and do not block the award.
                        // Only an existing, unmarked record makes allMet false.
                        if (DBPOI.mData[i].mProsperityData != null && DBPOI.mData[i].mProsperityData.mHasBeenMarkedAsComplete == false)
                        {
                            allMet = false;
                            break;
                        }
                    }
                }

                if(allMet)
                {
                    processAchievement(aComplete_AllDungeons);
                }
            }
        }
    }

    //------------------------------------------------------

    public override void notify_ItemAdd(cInventory invIn, cItem newlyAddedItem)
    {
        // Returns unless the inventory belongs to an entity with player data and an item was
        // actually added.
        if (invIn.mBelongTo_Entity == null || invIn.mBelongTo_Entity.mPlayerData == null || newlyAddedItem == null)
            return;

        int typeID = newlyAddedItem.mItemData.mBaseType;
    }

    //------------------------------------------------------

    public override void notify_ItemCurrencyCount(cEntity entityIn, long quantityIn)
    {
        // Only the player's currency count is considered. Other entities and a null entity return
        // at once.
        if (entityIn == null || entityIn.mPlayerData == null)
            return;

        //check:
        if (aMoney_Collect10mil.mHasBeenAchieved_ThisSession == false)
        {
            // Compares the quantity passed in against a fixed 10,000,000, so an amount of exactly
            // 10,000,000 qualifies.
            if (quantityIn >= 10000000)
            {
                processAchievement(aMoney_Collect10mil);
            }
        }
    }

    //------------------------------------------------------

    public override void notify_LevelUp(int levelIn)
    {
        // The two checks are separate ifs, so a jump from level 49 to 100 awards both entries in
        // one call.
        if(aLevel_50.mHasBeenAchieved_ThisSession == false &&
            levelIn >= aLevel_50.mRequirementInt)
        {
            processAchievement(aLevel_50);
        }

        if (aLevel_100.mHasBeenAchieved_ThisSession == false &&
            levelIn >= aLevel_100.mRequirementInt)
        {
            processAchievement(aLevel_100);
        }
    }

    //.............................................................

    public override void notify_SkillLevelUp(cSkillData skillIn, int skillLevelIn)
    {
        // Every achievement below needs level 100, so any lower level exits here.
        if (skillLevelIn < 100)
            return;//no achievements

        // One call at level 100 can award this entry and no other, because each skill matches only
        // one of the checks below.
        if (aCraft_Skill100.mHasBeenAchieved_ThisSession == false)
        {
            // Skills are compared by reference against the DBSkillTQ entries, and any one of these
            // eight crafts qualifies.
            if(skillIn == DBSkillTQ.rCraft_Cooking ||
                skillIn == DBSkillTQ.rCraft_Alchemy || 
                skillIn == DBSkillTQ.rCraft_Mining ||
                skillIn == DBSkillTQ.rCraft_JewelSmith ||
                skillIn == DBSkillTQ.rCraft_Smelting ||
                skillIn == DBSkillTQ.rCraft_WeaponSmith ||
                skillIn == DBSkillTQ.rCraft_ArmourSmith ||
                skillIn == DBSkillTQ.rCraft_MagicWeaving)
            {
                processAchievement(aCraft_Skill100);
            }
        }

        if (aMagic_Desctruction_100.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rMagicDestruction)
        {
            processAchievement(aMagic_Desctruction_100);
        }

        if(aMagic_Restoration_100.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rMagicRestoration)
        {
            processAchievement(aMagic_Restoration_100);
        }

        if(aMeleeWarrior.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rMelee)
        {
            processAchievement(aMeleeWarrior);
        }
    }

    //.............................................................

    public static void notify_CompanionNameChanged()
    {
        // Every call awards the entry if it is not yet achieved this session.
        if(aCompanion_Rename.mHasBeenAchieved_ThisSession == false)
        {
            processAchievement(aCompanion_Rename);
        }
    }

    //-----------------------------------------------------------

    public static void notify_SpellUsed(cPlayer p, cAbilityData abilityIn)
    {
        // The base type is compared as an index, and the player argument is not used.
        if(aMagic_CastASpell.mHasBeenAchieved_ThisSession == false && abilityIn.mBaseType == DBAbilityBaseType.rActive_Magic.mIndexInDatabase)//1 == rActive_Magic
        {
            processAchievement(aMagic_CastASpell);
        }

        if(aMagic_ReviveSomething.mHasBeenAchieved_ThisSession == false)
        {
            // A revive ability can also be a magic ability, so one call may award both this entry
            // and the cast-a-spell entry.
            if(abilityIn == DBAbilityTQ.mRevive1 || abilityIn == DBAbilityTQ.mRevive2 || abilityIn == DBAbilityTQ.mRevive3)
            {
                processAchievement(aMagic_ReviveSomething);
            }
        }
    }

    //------------------------------------------------------

    public static void notify_AbilityUnlocked(cPlayerData p, cAbilityData abilityIn)
    {
        if (aAbilities_UnlockAll.mHasBeenAchieved_ThisSession == false)
        {
            bool allMet = true;
            // The ability that was just unlocked is not consulted. Only the player's whole
            // mAbilityLocked array decides.
            for (int i = 0; i < p.mAbilityLocked.Length; i++)
            {
                // A single true entry means some ability is still locked. An empty array leaves
                // allMet true and awards the entry.
                if (p.mAbilityLocked[i])
                {
                    allMet = false;
                    break;
                }
            }

            if(allMet)
            {
                processAchievement(aAbilities_UnlockAll);
            }
        }
    }

    //------------------------------------------------------

    public static void notify_BookRead(cPlayerData p)
    {
        // Returns early once the entry is achieved, which avoids the scan on later reads.
        if (aMisc_ReadAllBooks.mHasBeenAchieved_ThisSession)
            return;

        bool allMet = true;

        // The upper bound is the index of rStoryOfOurDawn plus 1, so both end items are included
        // in the scan.
        for(int i = DBItemTQ.rLeisure_Book.mIndexInDatabase; i < (DBItemTQ.rStoryOfOurDawn.mIndexInDatabase)+1; i++)
        {
            // Items without a soul-bound reward do not count as books to read.
            if(DBItem.mData[i].mSoulBound_Reward != null)
            {
                // The item's mSoulBound_IndexInArray selects its slot in the player's soul-bind
                // data. The book counts as read once that slot's reward has been given.
                if(p.mSoulBindData[DBItem.mData[i].mSoulBound_IndexInArray].mHasGivenReward == false)
                {
                    allMet = false;
                    break;
                }
            }
        }

        if (allMet)
        {
            processAchievement(aMisc_ReadAllBooks);
        }
    }

    //------------------------------------------------------

    public static void notify_CraftJournalEntryComplete(cSkillData skillIn)
    {
        //Alchemy:
        if (aCraft_MakeAll_Alchemy.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rCraft_Alchemy)
        {
            // Each craft block runs only when skillIn matches its skill, so a call checks at most
            // one recipe range.
            bool allMet = true;

            // Both ends of the range are included. A recipe counts as done when its successful
            // creations reach its mastery count.
            for (int i = DBRecipeTQ.rAlchemy_Potion_Health_S.mIndexInDatabase; i < DBRecipeTQ.rAlchemy_SwiftWing.mIndexInDatabase + 1; i++)
            {
                if(DBRecipe.mData[i].mNumberSuccessfullyCreated < DBRecipe.mData[i].mTotalNeededForMastery)
                {
                    allMet = false;
                    break;
                }
            }

            if(allMet)
            {
                processAchievement(aCraft_MakeAll_Alchemy);
            }
        }

        //cooking:
        if (aCraft_MakeAll_Cooking.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rCraft_Cooking)
        {
            bool allMet = true;

            // The same inclusive-range mastery scan as for Alchemy, over the Cooking recipes.
            for (int i = DBRecipeTQ.rCooking_SmellyBroth.mIndexInDatabase; i < DBRecipeTQ.rPlateOfTheDawnGods.mIndexInDatabase + 1; i++)
            {
                if (DBRecipe.mData[i].mNumberSuccessfullyCreated < DBRecipe.mData[i].mTotalNeededForMastery)
                {
                    allMet = false;
                    break;
                }
            }

            if (allMet)
            {
                processAchievement(aCraft_MakeAll_Cooking);
            }
        }

        //weaponsmith:
        if (aCraft_MakeAll_WeaponSmith.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rCraft_WeaponSmith)
        {
            bool allMet = true;

            // The Weapon Smith range runs from rIron_Sword to rDawnWrecker, inclusive.
            for (int i = DBRecipeTQ.rIron_Sword.mIndexInDatabase; i < DBRecipeTQ.rDawnWrecker.mIndexInDatabase + 1; i++)
            {
                if (DBRecipe.mData[i].mNumberSuccessfullyCreated < DBRecipe.mData[i].mTotalNeededForMastery)
                {
                    allMet = false;
                    break;
                }
            }

            if (allMet)
            {
                processAchievement(aCraft_MakeAll_WeaponSmith);
            }
        }

        //armoursmith:
        if (aCraft_MakeAll_ArmourSmith.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rCraft_ArmourSmith)
        {
            bool allMet = true;

            // The Armour Smith range runs from rSnakeSkin_Shield to rDawnRuler_Sabatons,
            // inclusive.
            for (int i = DBRecipeTQ.rSnakeSkin_Shield.mIndexInDatabase; i < DBRecipeTQ.rDawnRuler_Sabatons.mIndexInDatabase + 1; i++)
            {
                if (DBRecipe.mData[i].mNumberSuccessfullyCreated < DBRecipe.mData[i].mTotalNeededForMastery)
                {
                    allMet = false;
                    break;
                }
            }

            if (allMet)
            {
                processAchievement(aCraft_MakeAll_ArmourSmith);
            }
        }

        //jewelsmith:
        if (aCraft_MakeAll_JewelSmith.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rCraft_JewelSmith)
        {
            bool allMet = true;

            // The Jewel Smith range runs between the two jewelry recipes, inclusive.
            for (int i = DBRecipeTQ.rJewelery_Weapon_ElementAttack_Physical.mIndexInDatabase; i < DBRecipeTQ.rJewelery_Generic_EXPBoost.mIndexInDatabase + 1; i++)
            {
                if (DBRecipe.mData[i].mNumberSuccessfullyCreated < DBRecipe.mData[i].mTotalNeededForMastery)
                {
                    allMet = false;
                    break;
                }
            }

            if (allMet)
            {
                processAchievement(aCraft_MakeAll_JewelSmith);
            }
        }
        //magic weaving:
        if (aCraft_MakeAll_MagicWeaving.mHasBeenAchieved_ThisSession == false && skillIn == DBSkillTQ.rCraft_MagicWeaving)
        {
            bool allMet = true;

            // The Magic Weaving range runs from rSilk_Hat to rDawnWarlock_GemBoots, inclusive.
            for (int i = DBRecipeTQ.rSilk_Hat.mIndexInDatabase; i < DBRecipeTQ.rDawnWarlock_GemBoots.mIndexInDatabase + 1; i++)
            {
                if (DBRecipe.mData[i].mNumberSuccessfullyCreated < DBRecipe.mData[i].mTotalNeededForMastery)
                {
                    allMet = false;
                    break;
                }
            }

            if (allMet)
            {
                processAchievement(aCraft_MakeAll_MagicWeaving);
            }
        }
    }

    //CARD GAME

    public static void notify_CardGameWon(cCardInventory_Player playerCardInv)
    {
        // A null card inventory exits without checking either entry.
        if (playerCardInv == null)
            return;

        // Both win thresholds are tested on the same call against the inventory's running win
        // total.
        if (aCard_Win1Match.mHasBeenAchieved_ThisSession == false)
        {
            if (playerCardInv.mStat_TotalGamesWon >= aCard_Win1Match.mRequirementInt)
            {
                processAchievement(aCard_Win1Match);
            }
        }

        if (aCard_Win100Matches.mHasBeenAchieved_ThisSession == false)
        {
            if (playerCardInv.mStat_TotalGamesWon >= aCard_Win100Matches.mRequirementInt)
            {
                processAchievement(aCard_Win100Matches);
            }
        }
    }

    public static void notify_CardGameGotCard(cCardInventory_Player playerCardInv)
    {
        if (playerCardInv == null)
            return;

        //check shiny cards:
        if(aCard_CollectAllShinies.mHasBeenAchieved_ThisSession == false)
        {
            //check shiny card quantities:
            bool allMet = true;
            // Only every third slot is checked, starting at index 2. These are the shiny entries,
            // one per card type (for a length of 9, indices 2, 5 and 8). An empty or too-short
            // array leaves allMet true and awards the achievement.
            for (int i = 2; i < playerCardInv.mCardQuantities.Length; i+=3) //+3 for each type
            {
                // A quantity of zero or less for any shiny slot blocks the award.
                if(playerCardInv.mCardQuantities[i] <= 0) //shiney card
                {
                    allMet = false;
                    break;
                }
            }

            if (allMet)
            {
                processAchievement(aCard_CollectAllShinies);
            }
        }
    }


    //CREATURES:

    public static void notify_CreatureAddedToParty(cPlayerData p, cCreatureParty c)
    {
        // The first party addition awards this entry with no further condition, and the creature
        // passed in is not inspected.
        if(aCreature_Catch1.mHasBeenAchieved_ThisSession == false)
        {
            processAchievement(aCreature_Catch1);
        }

        // The party total is read from the player data, and reaching 10 or more qualifies.
        if(aCreature_FullParty.mHasBeenAchieved_ThisSession == false && p.mCreatureParty_EntityList_Total >= 10)
        {
            processAchievement(aCreature_FullParty);
        }
    }

    public static void notify_CreatureMorphed(cCreatureParty c)
    {
        // The first morph of any creature awards this entry.
        if(aCreature_MorphLevel1.mHasBeenAchieved_ThisSession == false)
        {
            processAchievement(aCreature_MorphLevel1);
        }

        // For example, a creature reaching morph generation 50 meets a requirement of 50.
        if(aCreature_MorphLevel50.mHasBeenAchieved_ThisSession == false && c.mMorphGeneration >= aCreature_MorphLevel50.mRequirementInt)
        {
            processAchievement(aCreature_MorphLevel50);
        }
    }

    public static void notify_CreatureLeveledUp(cCreatureParty c)
    {
        // Only the creature just leveled is checked, against this entry's mRequirementInt.
        if (aCreature_Level100.mHasBeenAchieved_ThisSession == false && c.mLevel >= aCreature_Level100.mRequirementInt)
        {
            processAchievement(aCreature_Level100);
        }
    }





    //save/load:
    private const int SAVE_HEADER = 3;
    //save/load:
    public static void toSaveString(BinaryWriter writer)
    {
        //Header:
        writer.Write(SAVE_HEADER);

        //:
        writer.Write(mAchievementStat_TotalEnemiesKilled);
        // The layout is header, enemy count, dragon count and Valchist count, then the entry total
        // and one flag per entry.
        writer.Write(mAchievementStat_TotalDragonsKilled);
        writer.Write(mAchievementStat_TotalValchistKilled);

        // The entry total is stored so the reader knows how many flags follow. With 50 entries the
        // record is 4 times 5 bytes plus 50 bytes.
        writer.Write(mTotal);
        for (int i = 0; i < mTotal; i++)
        {
            // Only the saved achieved flag is written. Session flags are not part of the save.
            writer.Write(mData[i].mHasBeenAchieved_OnceAndSaved);
        }
    }

    /// <summary>
    /// Returns true when the header is read, even for an unrecognised value, and false when any
    /// read throws.
    /// </summary>
    public static bool parseFromSaveString(BinaryReader reader)
    {
        try
        {
            //header:
            int header = reader.ReadInt32();

            // Fields are read back in the same order toSaveString writes them.
            if(header == SAVE_HEADER)
            {
                mAchievementStat_TotalEnemiesKilled = reader.ReadInt32();
                mAchievementStat_TotalDragonsKilled = reader.ReadInt32();
                mAchievementStat_TotalValchistKilled = reader.ReadInt32();

                int total = reader.ReadInt32();

                // The loop uses the stored total, not the current count. A stored total larger
                // than mData throws, is caught, and leaves earlier values already assigned.
                for(int i = 0; i < total; i++)
                {
                    // Restores the saved flag for each index position, which assumes entries keep
                    // the same order between save and load.
                    mData[i].mHasBeenAchieved_OnceAndSaved = reader.ReadBoolean();
                }
            }
            else if(header == 2)
            {
                // Eat the appropriate number of bytes
                ReadSettings_2(reader);
            }
           
        }
        catch
        {
            //can't read
            return false;
        }


        return true;
    }


    //legacy data format
    private static void ReadSettings_2(BinaryReader in_Reader)
    {
        // Reads and discards eight Int32 values, 32 bytes in all, so the reader ends just past the
        // version 2 block. No counters or flags change.
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
        in_Reader.ReadInt32();
    }

}
