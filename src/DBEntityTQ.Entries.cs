/*
 * Builds the whole entity table in one long pass. It sizes the shared arrays, prepares the summon
 * collections and the player and NPC skin and hair helpers, then creates every player, animal,
 * monster, human, boss, friendly and mount entry through crEntity or crEntityHuman. Each creation
 * call stores its return value in mCurrentEntity. The calls that follow it carry no entity
 * argument, so their place right after a creation call is what ties them to that entry. Faction
 * and hit-sound collection are never passed per call: they sit in mCurrentFaction and
 * mCurrentAudioCollection and are changed ahead of each group, so moving an entry to another group
 * changes what it gets. The pass ends by publishing the player starting data, fetching the shared
 * dead-creature sprite and logging mTotal.
 */
using System;
using UnityEngine;

public partial class DBEntityTQ : DBEntity
{
    /// <summary>
    /// Fills every de_ and rBoss_ field, the player and NPC skin arrays, the hair array and the
    /// summon collections. Code that reads any of them must run after this method. A second call
    /// allocates fresh arrays and runs every creation call again, because nothing here checks for
    /// earlier state.
    /// </summary>
    public override void loadDatabase()
    {
        // Runs before any crEntity call. Its two sizes are literals, not counted from the entries
        // created below, so nothing here ties them to the number of entries that follow.
        DBEntity.setArraySize(421, 170);
        // The ten-slot array replaces any earlier one. Its slots start out null and are only
        // filled by the loop just below, so nothing may read them between these two steps.
        DBEntity.mSummonEntityDataCollection = new cSummonEntityDataCollection[10];
        // PLAYER STUFF
        int defaultMonsterAI = 100;
        // defaultMonsterAI is 100, the same value as the literal 100 written in most crEntity
        // calls below, so an entry gets the same number whichever form it uses. defaultMonsterAI +
        // 1 gives 101, which equals defaultRogueAI. defaultMonsterAI + 2 gives 102, which only the
        // two Water Gern entries use.
        int defaultBossAI = cAIManager.AITYPE_BOSS;
        int defaultNPCAI = cAIManager.AITYPE_NPC_GENERIC;
        // 305 is passed only by the guard and royal guard human entries. Ordinary town folk get
        // defaultNPCAI in the same argument position instead.
        int defaultPlayerAI = 305;
        // This value is not passed to crEntity. It is written straight into mCurrentEntity.mAIType
        // after certain archer entries are created, so it replaces whatever the creation call
        // stored for that entry.
        int defaultRogueAI = 101;

        // These values go into the argument position where most monsters pass 100. siOfs_3 holds
        // 400 and is used by the garden birds and the raven. siOfs_4, siOfs_5 and siOfs_6 all hold
        // 401 and are used by the dogs, cats and pibbles, so those three families get the same
        // number despite the different names.
        int siOfs_3 = 400;
        int siOfs_4 = 401;
        int siOfs_5 = 401;
        int siOfs_6 = 401;
        // Passed as the sixth argument of nearly every crEntity call below. The NPC-exception,
        // banker and mount entries write the literal 00 there instead, which is the same value.
        int siOfsPlayer = 0;

        // Each of the ten slots gets its own new instance built with 40. After this loop no slot
        // is left null, so later code can index any position from 0 to 9.
        for (int i = 0; i < DBEntity.mSummonEntityDataCollection.Length; i++)
        {
            DBEntity.mSummonEntityDataCollection[i] = new cSummonEntityDataCollection(40);
        }

        // Sized from the shared skin-colour array, so index i here lines up with colour i there.
        // If that array is empty, this array is empty too and the loop body never runs.
        mPlayerSkinColors = new cSpineHelper_ManualSkin[cColor.mColor_SkinColor_Array.Length];
        for (int i = 0; i < cColor.mColor_SkinColor_Array.Length; i++)
            mPlayerSkinColors[i] = skinPlayerSkinCol(cColor.mColor_SkinColor_Array[i]);
        // Fifteen hair entries, each a single-part skin for the hair slot. The name is built as
        // "de_Human_hair_" + (i + 1), so i = 0 gives "de_Human_hair_1" and i = 14 gives
        // "de_Human_hair_15". The names run 1 to 15 while the indices run 0 to 14.
        mPlayerHair = new cSpineHelper_ManualSkin[15];
        for (int i = 0; i < 15; i++)
            mPlayerHair[i] = new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[] { new cSpineHelper_ManualSkin_Data(DBItemTQ.mPlayerSlotHair, "de_Human_hair_" + (i + 1), null) });

        // Built the same way as the player colours but through skinNPCSkinCol. It uses the same
        // colour array, so both arrays have the same length and the same order.
        mNPCSkinColors = new cSpineHelper_ManualSkin[cColor.mColor_SkinColor_Array.Length];
        for (int i = 0; i < cColor.mColor_SkinColor_Array.Length; i++)
            mNPCSkinColors[i] = skinNPCSkinCol(cColor.mColor_SkinColor_Array[i]);

        // PV STUFF
        string s = null;
        // The static default pairs hit_M with sEntity_MonsterDie. It is the only collection here
        // built from two different sounds; every local collection below repeats one sound in both
        // positions.
        DBEntity.mDefaultAudioCollection = new cAudioCollection_Entity(cAudioSFXTQ.hit_M, cAudioSFXTQ.sEntity_MonsterDie);
        // Set before the player entries and not changed until the passive-animal group, so all
        // eight player entries are created while this hit_Player collection is current.
        mCurrentAudioCollection = new cAudioCollection_Entity(cAudioSFXTQ.hit_Player, cAudioSFXTQ.hit_Player);
        // These five locals are never passed to crEntity directly. They only take effect when
        // assigned to mCurrentAudioCollection ahead of a group, and the same instance is reused by
        // many groups.
        cAudioCollection_Entity rMediumAnimalPA = new cAudioCollection_Entity(cAudioSFXTQ.hit_S, cAudioSFXTQ.hit_S);
        cAudioCollection_Entity rMediumAggresive = new cAudioCollection_Entity(cAudioSFXTQ.hit_M, cAudioSFXTQ.hit_M);
        cAudioCollection_Entity rLargeAggressive = new cAudioCollection_Entity(cAudioSFXTQ.hit_L, cAudioSFXTQ.hit_L);
        cAudioCollection_Entity rBoneMan = new cAudioCollection_Entity(cAudioSFXTQ.hit_Skele, cAudioSFXTQ.hit_Skele);
        cAudioCollection_Entity rGhostAudio = new cAudioCollection_Entity(cAudioSFXTQ.hit_Ghost, cAudioSFXTQ.hit_Ghost);

        // HUMANS
        mCurrentFaction = DBFactionTQ.rPlayer;
        // The first player entry uses the key "entityPlayer". Its skeleton argument is s, which is
        // null, unlike the skeleton names every monster passes. It is one of the few entries with
        // false as the second-to-last argument and true as the last. Each of the eight player
        // calls builds its own track1_wings container rather than sharing one.
        mCurrentEntity = crEntity(ref de_Player_0, "entityPlayer", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        // The seven later player entries pass "same" as the key instead of repeating
        // "entityPlayer". The monster families below follow the same pattern: their first member
        // names a key and the rest pass "same".
        mCurrentEntity = crEntity(ref de_Player_1, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        mCurrentEntity = crEntity(ref de_Player_2, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        mCurrentEntity = crEntity(ref de_Player_3, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        mCurrentEntity = crEntity(ref de_Player_4, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        mCurrentEntity = crEntity(ref de_Player_5, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        mCurrentEntity = crEntity(ref de_Player_6, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        mCurrentEntity = crEntity(ref de_Player_7, "same", "player", 1f, false, siOfsPlayer, 00, 1f, s, 1, 0f, null, 1f, 100, new cSpineHelper_TrackAnimContainer("track1_wings", true, 1), .2f, null, false, -1, true);
        // Runs after all eight creation calls, so the null written here replaces whatever base
        // skin name crEntity stored for each player entry. Moving these lines above the creation
        // calls would let crEntity's value win.
        de_Player_0.mSpineSkinName_Base = null;
        de_Player_1.mSpineSkinName_Base = null;
        de_Player_2.mSpineSkinName_Base = null;
        de_Player_3.mSpineSkinName_Base = null;
        de_Player_4.mSpineSkinName_Base = null;
        de_Player_5.mSpineSkinName_Base = null;
        de_Player_6.mSpineSkinName_Base = null;
        de_Player_7.mSpineSkinName_Base = null;

        // ANIMALS
        {
            // The passive-animal faction stays in mCurrentFaction for every entry up to the
            // aggressive section, including the birds after the Loviebun.
            mCurrentFaction = DBFactionTQ.rAnimalsPassive;
            mCurrentAudioCollection = rMediumAnimalPA;
            // Dogs pass siOfs_4 (401) where monsters pass 100. The int after the skeleton name is
            // 2 for every dog, and the float after it is 0f, where most hostile monsters use
            // values between .02f and .98f.
            mCurrentEntity = crEntity(ref de_Dog_1, "dog", "Dog", .9f, false, siOfsPlayer, 0, 1f, "skeleton_de_Dog_1-0", 2, 0f, null, 1f, siOfs_4, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Dog_2, "same", "Dog", .8f, false, siOfsPlayer, 0, 1f, "skeleton_de_Dog_1-1", 2, 0f, null, 1f, siOfs_4, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Dog_3, "same", "Dog", .85f, false, siOfsPlayer, 0, 1f, "skeleton_de_Dog_1-2", 2, 0f, null, 1f, siOfs_4, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Dog_4, "same", "Dog", .92f, false, siOfsPlayer, 0, 1f, "skeleton_de_Dog_1-3", 2, 0f, null, 1f, siOfs_4, null, 1f, null, true, -1, false);
            // Cats differ from dogs only in scale, skeleton name, a 3 after the skeleton name and
            // siOfs_5. siOfs_5 holds 401, the same number the dogs receive.
            mCurrentEntity = crEntity(ref de_Cat_1, "cat", "Cat", .9f, false, siOfsPlayer, 0, 1f, "skeleton_de_Cat_1-0", 3, 0f, null, 1f, siOfs_5, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Cat_2, "same", "Cat", .85f, false, siOfsPlayer, 0, 1f, "skeleton_de_Cat_1-1", 3, 0f, null, 1f, siOfs_5, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Cat_3, "same", "Cat", .94f, false, siOfsPlayer, 0, 1f, "skeleton_de_Cat_1-2", 3, 0f, null, 1f, siOfs_5, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Cat_4, "same", "Cat", .89f, false, siOfsPlayer, 0, 1f, "skeleton_de_Cat_1-3", 3, 0f, null, 1f, siOfs_5, null, 1f, null, true, -1, false);
            // Pibbles pass siOfs_6, again 401, and all four keep the same .9f scale. They differ
            // only by skeleton suffix -0 to -3.
            mCurrentEntity = crEntity(ref de_Pibble_1, "pibble", "Pibble", .9f, false, siOfsPlayer, 0, 1f, "skeleton_de_Pibble_1-0", 3, 0f, null, 1f, siOfs_6, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Pibble_2, "same", "Pibble", .9f, false, siOfsPlayer, 0, 1f, "skeleton_de_Pibble_1-1", 3, 0f, null, 1f, siOfs_6, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Pibble_3, "same", "Pibble", .9f, false, siOfsPlayer, 0, 1f, "skeleton_de_Pibble_1-2", 3, 0f, null, 1f, siOfs_6, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Pibble_4, "same", "Pibble", .9f, false, siOfsPlayer, 0, 1f, "skeleton_de_Pibble_1-3", 3, 0f, null, 1f, siOfs_6, null, 1f, null, true, -1, false);
            // The Loviebun passes 22 as the seventh argument and the literal 100 in the slot where
            // the other pets pass 400 or 401.
            mCurrentEntity = crEntity(ref de_Loviebun, "loviebun", "Loviebun", .9f, false, siOfsPlayer, 22, 1f, "skeleton_de_Loviebun", 5, 0f, null, 1f, 100, null, 1f, null, true, -1, false);
            // Written after creation, so only this entry leaves the passive-animal faction.
            // mCurrentFaction itself is not touched, which is why the birds that follow are still
            // created as passive animals.
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;
            // One local scale shared by the five garden birds and the raven, so changing it here
            // changes all six at once.
            float fBirdScaleMobile = 2f;
            // The birds pass "ENTITYGUISPRITE" where other animals name a skeleton, plus 1 after
            // it and siOfs_3 (400) in the slot where the pets pass 401.
            mCurrentEntity = crEntity(ref de_Bird_Garden_1, "birdGarden", "Bird", fBirdScaleMobile, false, siOfsPlayer, 0, 1f, "ENTITYGUISPRITE", 1, 0f, null, 1f, siOfs_3, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Bird_Garden_2, "same", "Bird", fBirdScaleMobile, false, siOfsPlayer, 0, 1f, "ENTITYGUISPRITE", 1, 0f, null, 1f, siOfs_3, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Bird_Garden_3, "same", "Bird", fBirdScaleMobile, false, siOfsPlayer, 0, 1f, "ENTITYGUISPRITE", 1, 0f, null, 1f, siOfs_3, null, 1f, null, true, -1, false);
            mCurrentEntity = crEntity(ref de_Bird_Garden_4, "same", "Bird", fBirdScaleMobile, false, siOfsPlayer, 0, 1f, "ENTITYGUISPRITE", 1, 0f, null, 1f, siOfs_3, null, 1f, null, true, -1, false);

            mCurrentEntity = crEntity(ref de_Bird_Garden_5, "same", "Bird", fBirdScaleMobile, false, siOfsPlayer, 0, 1f, "ENTITYGUISPRITE", 1, 0f, null, 1f, siOfs_3, null, 1f, null, true, -1, false);
            // The raven starts its own key "raven", but apart from the key and display name its
            // arguments match the garden birds exactly.
            mCurrentEntity = crEntity(ref de_Bird_Raven, "raven", "Raven", fBirdScaleMobile, false, siOfsPlayer, 0, 1f, "ENTITYGUISPRITE", 1, 0f, null, 1f, siOfs_3, null, 1f, null, true, -1, false);
        }
        // AGGRESIVE ANIMALS

        cElementData rFire = DBElementTQ.rFire;
        // The five element references are cached once and passed to every elem call below, so each
        // elem call receives the same shared element object for its type.
        cElementData rIce = DBElementTQ.rIce;
        cElementData rEarth = DBElementTQ.rEarth;
        cElementData rDark = DBElementTQ.rDark;
        cElementData rLight = DBElementTQ.rLight; 
        {
            // From here on mCurrentFaction stays rAnimalsAggressive through every monster family
            // and the human trainer foes. It only changes when the friendly town section begins.
            mCurrentFaction = DBFactionTQ.rAnimalsAggressive;
            mCurrentAudioCollection = rMediumAnimalPA;
            // The hostile families pass true as the fifth argument, where the pets, players,
            // humans, bosses and friendly exceptions pass false. The float after the skeleton name
            // (.98f here) generally falls as the int before it rises: the Golden Rat's 13 comes
            // with .8f.
            mCurrentEntity = crEntity(ref de_Rat_S, "rat", "Rat", .7f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rat_S-0", 2, .98f, null, 1f, 100, null, 1f, null, true, -1, false);
            // itemDrop takes pairs of an item and a float. A single pair gives one entry, and
            // later calls pass two, three or four pairs. No entity is named, so the drops belong
            // to whichever entry was created just before.
            itemDrop(DBItemTQ.rRatTooth, .6f);
            // rogue gets one integer per entry. Across the rat family it runs 1, 1, 1, 5, 6,
            // roughly tracking the int after the skeleton name (2, 3, 4, 6, 13).
            rogue(1);
            mCurrentEntity = crEntity(ref de_Rat_S_Dark, "same", "Rat", .75f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rat_S-1", 3, .95f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRatTooth, .8f, DBItemTQ.rRatTail, .5f);
            rogue(1);
            mCurrentEntity = crEntity(ref de_Rat_L, "ratL", "Large Rat", .8f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rat_L-0", 4, .95f, null, 1f, 100, null, 1f, null, true, -1, false);
            // Three item/float pairs: tooth 1.0f, tail .78f, eye .22f. The Decayed Rat below keeps
            // the same three items but raises tail to .88f and eye to .42f.
            itemDrop(DBItemTQ.rRatTooth, 1.0f, DBItemTQ.rRatTail, .78f, DBItemTQ.rRatEye, 0.22f);
            rogue(1);
            mCurrentEntity = crEntity(ref de_Rat_Decayed, "same", "Decayed Rat", .83f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rat_L-1", 6, .95f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRatTooth, 1.0f, DBItemTQ.rRatTail, .88f, DBItemTQ.rRatEye, 0.42f);
            rogue(5);
            // The Golden Rat is the first hostile entry with a non-zero seventh argument (2). It
            // is also followed by the first elem call, which pairs rEarth with .3f.
            mCurrentEntity = crEntity(ref de_Rat_Golden, "same", "Golden Rat", .9f, true, siOfsPlayer, 2, 1f, "skeleton_de_Rat_L-2", 13, .8f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .3f);
            itemDrop(DBItemTQ.rRatGoldenFur, 1f, DBItemTQ.rRatTail, 0.78f, DBItemTQ.rRatEye, 0.52f);
            rogue(6);


            // The plain spider passes null combat data. The larger spiders below pass
            // mCombatData_Default_SpiderL, which many later unrelated families also reuse.
            mCurrentEntity = crEntity(ref de_Spider_S, "spider", "Spider", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Spider_S", 2, .95f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSpiderLeg, .3f);
            rogue(1);
            // The first entry with combat data. The float after it (.2f) sits where null-combat
            // entries pass 1f.
            mCurrentEntity = crEntity(ref de_Spider_L, "spiderL", "Large Spider", .89f, true, siOfsPlayer, 0, 1f, "skeleton_de_Spider_L-0", 3, .95f, DBProjectileTQ.mCombatData_Default_SpiderL, .2f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSpiderLeg, .5f, DBItemTQ.rSpiderWeb, .38f);
            rogue(2);
            // The Dark Spider passes .1f as the eighth argument, where most entries pass 1f, and
            // 1.7f after the combat data. Its seventh argument is 13, the value later used for the
            // Dark variants of the Spirit, Bane and Dragon families.
            mCurrentEntity = crEntity(ref de_Spider_Dark, "same", "Dark Spider", .94f, true, siOfsPlayer, 13, .1f, "skeleton_de_Spider_L-1", 9, .85f, DBProjectileTQ.mCombatData_Default_SpiderL, 1.7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .3f);
            itemDrop(DBItemTQ.rSpiderLeg, .8f, DBItemTQ.rSpiderWeb, .68f, DBItemTQ.rSpiderQueenSac, 0.22f);
            rogue(5);


            // Each snake entry ends with fs(cAudioSFXTQ.fs_Snake, null) before its rogue call. The
            // sound goes in the first argument, as it does for most families below.
            mCurrentEntity = crEntity(ref de_Snake_Green, "snake", "Green Snake", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Snake_Green-0", 3, .95f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSnakeSkin_Green, .4f, DBItemTQ.rSnakeFang, .19f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(1);
            mCurrentEntity = crEntity(ref de_Snake_Yellow, "same", "Yellow Snake", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Snake_Green-1", 4, .95f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSnakeSkin_Gold, .5f, DBItemTQ.rSnakeFang, .19f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(2);
            // Blood Snake passes 15 as the seventh argument. The same value appears on the
            // Bloodied and blood variants of later families, such as the Bloodied Slime and
            // Bloodied Spirit Walker.
            mCurrentEntity = crEntity(ref de_Snake_Blood, "same", "Blood Snake", .9f, true, siOfsPlayer, 15, 1f, "skeleton_de_Snake_Green-2", 7, .9f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .4f);
            itemDrop(DBItemTQ.rSnakeSkin_Red, .5f, DBItemTQ.rSnakeFang, .23f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(3);
            mCurrentEntity = crEntity(ref de_Snake_Python, "same", "Python Snake", .9f, true, siOfsPlayer, 2, 1f, "skeleton_de_Snake_Green-3", 10, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSnakeSkin_Dessert, .5f, DBItemTQ.rSnakeFang, .35f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(5);
            // The Desert Snake jumps to 26 after its skeleton name, from the Python's 10, and
            // rogue jumps from 5 to 13 with it.
            mCurrentEntity = crEntity(ref de_Snake_Desert, "same", "Desert Snake", .9f, true, siOfsPlayer, 3, 1f, "skeleton_de_Snake_Green-4", 26, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rSnakeSkin_Rainbow, .3f, DBItemTQ.rSnakeFang, .55f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(13);

            // Serpents switch to the medium-aggressive collection. The assignment has to come
            // before the Poison Serpent's creation call for that entry to receive it.
            mCurrentAudioCollection = rMediumAggresive;
            mCurrentEntity = crEntity(ref de_Serpent_Poison, "serpent", "Poison Serpent", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Serpent_Poison-0", 23, .6f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSerpentTongue, .1f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(11);
            mCurrentEntity = crEntity(ref de_Serpent_Black, "same", "Dark Serpent", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Serpent_Poison-1", 33, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .4f);
            itemDrop(DBItemTQ.rSerpentTongue, .12f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(17);
            // Serpent King carries two drop pairs, tongue .3f and crown .08f, where the two lesser
            // serpents carry only a tongue at .1f and .12f.
            mCurrentEntity = crEntity(ref de_Serpent_King, "same", "Serpent King", .9f, true, siOfsPlayer, 13, 1f, "skeleton_de_Serpent_Poison-2", 38, .4f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rSerpentTongue, .3f, DBItemTQ.rSerpentCrown, .08f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(21);

            // The bats switch back to the small-animal collection, which stays current through the
            // slimes, melters and bodymorph switch that follows.
            mCurrentAudioCollection = rMediumAnimalPA;
            // Bats pass cAudioSFXTQ.fs_FlyS to fs instead of the snake sound used just above.
            mCurrentEntity = crEntity(ref de_Bat_S, "bat", "Bat", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Bat_S", 7, .9f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rBatWing, .14f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(4);
            mCurrentEntity = crEntity(ref de_Bat_L, "batL", "Large Bat", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Bat_L-0", 10, .85f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rBatWing, .2f, DBItemTQ.rBatFang, .1f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(6);
            mCurrentEntity = crEntity(ref de_Bat_Undead, "same", "Undead Bat", .9f, true, siOfsPlayer, 2, 1f, "skeleton_de_Bat_L-1", 20, .8f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBatWing, .3f, DBItemTQ.rBatFang, .2f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(9);
            // Ice Bat and Fire Bat share the same three drop pairs and differ only in element,
            // seventh argument (10 and 11) and rogue value (17 and 18).
            mCurrentEntity = crEntity(ref de_Bat_Ice, "same", "Ice Bat", .9f, true, siOfsPlayer, 10, 1f, "skeleton_de_Bat_L-2", 33, .7f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .5f);
            itemDrop(DBItemTQ.rBatWing, .2f, DBItemTQ.rBatFang, .3f, DBItemTQ.rBatEar, 0.2f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(17);
            mCurrentEntity = crEntity(ref de_Bat_Fire, "same", "Fire Bat", .9f, true, siOfsPlayer, 11, 1f, "skeleton_de_Bat_L-3", 33, .6f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rBatWing, .2f, DBItemTQ.rBatFang, .3f, DBItemTQ.rBatEar, 0.2f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(18);


            // Each slime passes its own colour-named combat data (G, B, Y, R, T), and the float
            // after it grows from .3f to .8f across the family.
            mCurrentEntity = crEntity(ref de_Slime, "slime", "Slime", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Slime-0", 4, .95f, DBProjectileTQ.mCombatData_Slime_G, .3f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .3f);
            itemDrop(DBItemTQ.rSlipperySlime, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(2);
            mCurrentEntity = crEntity(ref de_Slime_Fat, "same", "Big Slime", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Slime-1", 9, .85f, DBProjectileTQ.mCombatData_Slime_B, .4f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .3f);
            itemDrop(DBItemTQ.rSlipperySlime, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(5);
            // Plague Slime passes 16 as its seventh argument, the value shared by other plague,
            // blight and cursed-looking entries such as Plagued Wolf and Blight Grub.
            mCurrentEntity = crEntity(ref de_Slime_Plaugue, "same", "Plague Slime", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_Slime-2", 13, .75f, DBProjectileTQ.mCombatData_Slime_Y, .45f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .3f);
            itemDrop(DBItemTQ.rSlipperySlime, .3f, DBItemTQ.rGooPlauged, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(7);
            mCurrentEntity = crEntity(ref de_Slime_Bloodied, "same", "Bloodied Slime", .9f, true, siOfsPlayer, 15, 1f, "skeleton_de_Slime-3", 18, .65f, DBProjectileTQ.mCombatData_Slime_R, .5f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .3f);
            itemDrop(DBItemTQ.rSlipperySlime, .4f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(8);
            mCurrentEntity = crEntity(ref de_Slime_Poison, "same", "Poison Slime", .9f, true, siOfsPlayer, 17, 1f, "skeleton_de_Slime-4", 19, .45f, DBProjectileTQ.mCombatData_Slime_T, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rSlipperySlime, .5f, DBItemTQ.rGooPoison, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(9);

            // The melter key is "melter" while the skeleton names keep "Metler" spelled as shown.
            // The Spine skeleton string must match the asset name exactly, so it is left as it
            // stands.
            mCurrentEntity = crEntity(ref de_Metler_Fire, "melter", "Fire Melter", .9f, true, siOfsPlayer, 10, 1f, "skeleton_de_Metler_Fire-0", 15, .75f, DBProjectileTQ.mCombatData_Default_SpiderL, 0.3f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rSaltsFire, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(7);
            mCurrentEntity = crEntity(ref de_Melter_Cursed, "same", "Cursed Melter", .9f, true, siOfsPlayer, 3, 1f, "skeleton_de_Metler_Fire-1", 20, .65f, DBProjectileTQ.mCombatData_Default_SpiderL, 0.5f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rSaltsCursed, .15f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(10);
            mCurrentEntity = crEntity(ref de_Melter_Earthed, "same", "Earthed Melter", .9f, true, siOfsPlayer, 12, 1f, "skeleton_de_Metler_Fire-2", 27, .5f, DBProjectileTQ.mCombatData_Default_SpiderL, 0.6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rSaltsEarthed, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(14);

            // Bodymorphs switch to the medium-aggressive collection. Fungi switch back below.
            mCurrentAudioCollection = rMediumAggresive;
            mCurrentEntity = crEntity(ref de_BodyMorph, "bodymorph", "Bodymorph", .9f, true, siOfsPlayer, 17, 1f, "skeleton_de_BodyMorph-0", 26, .75f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rFlexibleSkin, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(13);
            mCurrentEntity = crEntity(ref de_BodyMorph_Wilted, "same", "Wilted Bodymorph", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_BodyMorph-1", 45, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rFlexibleSkin, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(25);
            // The Cursed Bodymorph goes up to 60 after its skeleton name and rogue 37, from 45 and
            // 25 for the Wilted Bodymorph.
            mCurrentEntity = crEntity(ref de_BodyMorph_Cursed, "same", "Cursed Bodymorph", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_BodyMorph-2", 60, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rFlexibleSkin, .1f, DBItemTQ.rLivingMuscle, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(37);

            mCurrentAudioCollection = rMediumAnimalPA;
            // Each fungus reuses mCombatData_Default_SpiderL with .6f and adds an element, a
            // fungus drop and the slime sound.
            mCurrentEntity = crEntity(ref de_Fungus, "fungus", "Fungus", .9f, true, siOfsPlayer, 17, 1f, "skeleton_de_Fungus-0", 13, .75f, DBProjectileTQ.mCombatData_Default_SpiderL, .6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rFungus, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(7);
            mCurrentEntity = crEntity(ref de_Fungus_Horror, "same", "Horror Fungus", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_Fungus-1", 50, .65f, DBProjectileTQ.mCombatData_Default_SpiderL, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rFungus, .2f, DBItemTQ.rFungusDecaying, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(29);
            // Tempered Fungus carries elem(rEarth, .9f), the highest earth value among the early
            // families, together with 90 and rogue 71.
            mCurrentEntity = crEntity(ref de_Fungus_Tempered, "same", "Tempered Fungus", .9f, true, siOfsPlayer, 15, 1f, "skeleton_de_Fungus-2", 90, .45f, DBProjectileTQ.mCombatData_Default_SpiderL, .6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .9f);
            itemDrop(DBItemTQ.rFungus, .3f, DBItemTQ.rFungusDecaying, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(71);

            // Crabs have no fs call. Only the Desert, Ice and Fire crabs get an element (fire .3f,
            // ice .6f, fire .6f).
            mCurrentEntity = crEntity(ref de_Crab, "crab", "Crab", .6f, true, siOfsPlayer, 0, 1f, "skeleton_de_Crab-0", 8, .85f, DBProjectileTQ.mCombatData_Default_SpiderL, .2f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCrabLeg, .1f);
            rogue(4);
            mCurrentEntity = crEntity(ref de_Crab_Horned, "same", "Horned Crab", .8f, true, siOfsPlayer, 0, 1f, "skeleton_de_Crab-1", 15, .75f, DBProjectileTQ.mCombatData_Default_SpiderL, .3f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCrabHorn, .3f, DBItemTQ.rCrabLeg, .1f);
            rogue(8);
            mCurrentEntity = crEntity(ref de_Crab_Desert, "same", "Desert Crab", .8f, true, siOfsPlayer, 21, 1f, "skeleton_de_Crab-2", 23, .5f, DBProjectileTQ.mCombatData_Default_SpiderL, .4f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .3f);
            itemDrop(DBItemTQ.rCrabLeg, .3f);
            rogue(12);
            mCurrentEntity = crEntity(ref de_Crab_Ice, "same", "Ice Crab", .9f, true, siOfsPlayer, 11, 1f, "skeleton_de_Crab-3", 30, .35f, DBProjectileTQ.mCombatData_Default_SpiderL, .7f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .6f);
            itemDrop(DBItemTQ.rCrabIceEye, .13f, DBItemTQ.rCrabLeg, .2f);
            rogue(15);
            mCurrentEntity = crEntity(ref de_Crab_Fire, "same", "Fire Crab", .94f, true, siOfsPlayer, 10, 1f, "skeleton_de_Crab-4", 30, .35f, DBProjectileTQ.mCombatData_Default_SpiderL, .9f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .6f);
            itemDrop(DBItemTQ.rCrabFireShell, .14f, DBItemTQ.rCrabLeg, .2f);
            rogue(16);

            // The Wolf Cub is created while the small-animal collection is still current. The
            // switch to rMediumAggresive comes on the next line, so only the adult wolves get the
            // medium sound. The cub has no itemDrop call.
            mCurrentEntity = crEntity(ref de_Wolf_Cub, "wolfCub", "Wolf Cub", .7f, true, siOfsPlayer, 0, 1f, "sksleton_de_Wolf_Cub", 8, .85f, null, 1f, 100, null, 1f, null, true, -1, false);
            rogue(4);
            // Placed between the cub and the first adult wolf. Moving it above the cub would give
            // the cub the medium-aggressive collection too.
            mCurrentAudioCollection = rMediumAggresive;
            mCurrentEntity = crEntity(ref de_Wolf, "wolf", "Wolf", .85f, true, siOfsPlayer, 0, 1f, "skeleton_de_Wolf-0", 20, .75f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rWolfPelt, .13f);
            rogue(10);
            mCurrentEntity = crEntity(ref de_Wolf_Fierce, "same", "Fierce Wolf", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Wolf-1", 35, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .3f);
            itemDrop(DBItemTQ.rWolfPelt, .2f, DBItemTQ.rWolfTail, .1f);
            rogue(19);
            mCurrentEntity = crEntity(ref de_Wolf_Plagued, "same", "Plagued Wolf", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_Wolf-2", 40, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rWolfPelt, .2f, DBItemTQ.rWolfTail, .2f, DBItemTQ.rWolfFang, .1f);
            rogue(23);
            // Nightmare Wolf is the only wolf at scale 1f. Its .15f after 55 is the lowest in the
            // family.
            mCurrentEntity = crEntity(ref de_Wolf_Nightmare, "same", "Nightmare Wolf", 1f, true, siOfsPlayer, 13, 1f, "skeleton_de_Wolf-3", 55, .15f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rWolfPelt, .1f, DBItemTQ.rWolfTail, .2f, DBItemTQ.rBlackWolfHeart, .1f);
            rogue(33);

            // Grubs return to the small-animal collection and reuse the slime sound.
            mCurrentAudioCollection = rMediumAnimalPA;
            mCurrentEntity = crEntity(ref de_Grub, "grub", "Grub", .78f, true, siOfsPlayer, 0, 1f, "skeleton_de_Grub-0", 6, .85f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rGrubFat, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(3);
            mCurrentEntity = crEntity(ref de_Grub_Horned, "same", "Horned Grub", .85f, true, siOfsPlayer, 21, 1f, "skeleton_de_Grub-1", 20, .75f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .4f);
            itemDrop(DBItemTQ.rGrubFat, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(10);
            mCurrentEntity = crEntity(ref de_Grub_Blight, "same", "Blight Grub", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_Grub-2", 60, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            // Blight Grub receives rLight rather than the rDark used by the Horned Grub.
            elem(rLight, .4f);
            itemDrop(DBItemTQ.rGrubFat, .3f, DBItemTQ.rGrubEgg, .2f);
            fs(cAudioSFXTQ.fs_Slime, null);
            rogue(38);

            // Moths all use mCombatData_Default_SpiderL, and the float after it grows .14f, .3f,
            // .45f, .74f across the four.
            mCurrentEntity = crEntity(ref de_Moth_Giant, "moth", "Giant Moth", .65f, true, siOfsPlayer, 0, 1f, "skeleton_de_Moth_Giant-0", 15, .75f, DBProjectileTQ.mCombatData_Default_SpiderL, .14f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .3f);
            itemDrop(DBItemTQ.rMothWing, .1f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(8);
            mCurrentEntity = crEntity(ref de_Moth_Forge, "same", "Forge Moth", .9f, true, siOfsPlayer, 10, 1f, "skeleton_de_Moth_Giant-1", 50, .65f, DBProjectileTQ.mCombatData_Default_SpiderL, .3f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rMothWing, .3f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(29);
            mCurrentEntity = crEntity(ref de_Moth_Ice, "same", "Ice Moth", .8f, true, siOfsPlayer, 11, 1f, "skeleton_de_Moth_Giant-2", 50, .5f, DBProjectileTQ.mCombatData_Default_SpiderL, .45f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .5f);
            itemDrop(DBItemTQ.rMothWing, .16f, DBItemTQ.rMothEyeIce, .1f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(30);
            mCurrentEntity = crEntity(ref de_Moth_Death, "same", "Death Moth", .92f, true, siOfsPlayer, 13, 1f, "skeleton_de_Moth_Giant-3", 65, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .74f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rMothWing, .15f, DBItemTQ.rMothDustDark, .1f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(41);

            // Alligators use the large-aggressive collection. Three of them span 40 to 100 after
            // the skeleton name and rogue 23, 64, 81.
            mCurrentAudioCollection = rLargeAggressive;
            mCurrentEntity = crEntity(ref de_Aligator, "aligator", "Alligator", .7f, true, siOfsPlayer, 0, 1f, "skeleton_de_Aligator-0", 40, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rAligatorTooth, .1f, DBItemTQ.rAligatorSkin, .1f);
            rogue(23);
            mCurrentEntity = crEntity(ref de_Aligator_Red, "same", "Red Alligator", .84f, true, siOfsPlayer, 3, 1f, "skeleton_de_Aligator-1", 85, .15f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rAligatorTooth, .34f);
            rogue(64);
            // Silver Alligator passes .05f, the lowest value in this group, and takes rLight where
            // the Red Alligator takes rDark.
            mCurrentEntity = crEntity(ref de_Aligator_Silver, "same", "Silver Alligator", .96f, true, siOfsPlayer, 4, 1f, "skeleton_de_Aligator-2", 100, .05f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rAligatorTooth, .1f, DBItemTQ.rSilerAligatorSkin, .1f);
            rogue(81);

            mCurrentAudioCollection = rMediumAggresive;
            // The Water Gern passes defaultMonsterAI + 2, which is 102, where most monsters pass
            // 100. It gets the water footstep sound and has no itemDrop or rogue call.
            mCurrentEntity = crEntity(ref de_WaterGern, "waterGern", "Water Gern", 1.2f, true, siOfsPlayer, 3, 1f, "skeleton_de_WaterGern-0", 45, 0f, DBProjectileTQ.mCombatData_WaterGern, .8f, defaultMonsterAI + 2, null, 1f, null, true, -1, false);
            elem(rIce, .5f);
            fs(cAudioSFXTQ.sFootsteps_Water, null);
            mCurrentEntity = crEntity(ref de_WaterGern_Fierce, "same", "Fierce Gern", 1.4f, true, siOfsPlayer, 11, 1f, "skeleton_de_WaterGern-1", 67, 0f, DBProjectileTQ.mCombatData_WaterGern_Fierce, .8f, defaultMonsterAI + 2, null, 1f, null, true, -1, false);
            elem(rIce, .5f);
            fs(cAudioSFXTQ.sFootsteps_Water, null);
            // The switch to the small-animal collection sits between the two Water Gerns and the
            // Naric Cub, so only the cub gets the small sound. The adult Narics switch back just
            // after.
            mCurrentAudioCollection = rMediumAnimalPA;
            // The Naric Cub uses mCombatData_Default_Just1Attack, which no other entry here
            // passes, with 1f after it.
            mCurrentEntity = crEntity(ref de_Naric_Cub, "naricCub", "Naric Cub", .78f, true, siOfsPlayer, 0, 1f, "skeleton_de_Naric_Cub", 55, .75f, DBProjectileTQ.mCombatData_Default_Just1Attack, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rNaricScale, .1f);
            rogue(33);
            mCurrentAudioCollection = rMediumAggresive;
            mCurrentEntity = crEntity(ref de_Naric, "naric", "Naric", .86f, true, siOfsPlayer, 0, 1f, "skeleton_de_Naric-0", 75, .45f, DBProjectileTQ.mCombatData_Default_SpiderL, .6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rNaricScale, .2f, DBItemTQ.rNaricHorn, .2f);
            rogue(53);
            mCurrentEntity = crEntity(ref de_Naric_Fire, "same", "Fire Naric", .95f, true, siOfsPlayer, 10, 1f, "skeleton_de_Naric-1", 82, .15f, DBProjectileTQ.mCombatData_Default_SpiderL, .6f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rNaricScale, .3f, DBItemTQ.rNaricScaleFire, .11f);
            rogue(62);

            // The key is "lurtrak" and the display name "Lurtrak" while the field and skeleton
            // names say Lutrak. The strings are left as they are, since skeleton names have to
            // match the assets.
            mCurrentAudioCollection = rLargeAggressive;
            mCurrentEntity = crEntity(ref de_Lutrak, "lurtrak", "Lurtrak", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Lutrak-0", 100, .15f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .8f);
            itemDrop(DBItemTQ.rLurtakBlubber, .2f, DBItemTQ.rLurtakTongue, .15f);
            rogue(81);
            mCurrentEntity = crEntity(ref de_Lutrak_Horned, "same", "Horned Lurtrak", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Lutrak-1", 110, .05f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .8f);
            itemDrop(DBItemTQ.rLurtakBlubber, .4f, DBItemTQ.rLurtakTongue, .3f, DBItemTQ.rLurtakHorn, .16f);
            rogue(88);

            mCurrentAudioCollection = rMediumAggresive;
            // Falhorn and Rainbird pass fs_FlyL in the first fs argument and carry feather-and-egg
            // drop pairs.
            mCurrentEntity = crEntity(ref de_Falhorn, "falhorn", "Falhorn", .9f, true, siOfsPlayer, 21, 1f, "skeleton_de_Falhorn-0", 106, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .4f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .65f);
            itemDrop(DBItemTQ.rFalhornFeather, .35f, DBItemTQ.rFalhornEgg, .15f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(87);
            mCurrentEntity = crEntity(ref de_Rainbird, "same", "Rainbird", 1.1f, true, siOfsPlayer, 22, 1f, "skeleton_de_Falhorn-1", 120, .05f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rRainbirdFeather, .35f, DBItemTQ.rRainbirdEgg, .15f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(91);

            mCurrentAudioCollection = rLargeAggressive;
            // The Kusmuti Demon passes .02f, one of the lowest values after the skeleton name
            // among the regular monsters, with rDark .8f.
            mCurrentEntity = crEntity(ref de_KusmutiDemon, "kusmuti", "Kusmuti Demon", 1.2f, true, siOfsPlayer, 10, 1f, "skeleton_de_KusmutiDemon", 95, .02f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .8f);
            itemDrop(DBItemTQ.rKusmutiTongue, .25f, DBItemTQ.rKusmutiHeart, .13f);
            rogue(77);
            mCurrentAudioCollection = rMediumAggresive;
            // The first Lamohttel is scaled .5f, half the size of most monsters, while the Blood
            // variant is .9f.
            mCurrentEntity = crEntity(ref de_Lamohttel, "lamohttel", "Lamohttel", .5f, true, siOfsPlayer, 17, 1f, "skeleton_de_Lamohttel-0", 70, .75f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .45f);
            itemDrop(DBItemTQ.rLamohttelWool, .35f);
            rogue(47);
            mCurrentEntity = crEntity(ref de_Lamohttel_Blood, "same", "Blood Lamohttel", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_Lamohttel-1", 80, .55f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .45f);
            itemDrop(DBItemTQ.rLamohttelWool, .45f, DBItemTQ.rLamohttelFace, .15f);
            rogue(58);

            mCurrentAudioCollection = rMediumAggresive;
            // Goblins run 21, 22, 24, 25, 28, 30, 32 after the skeleton name with rogue 11, 11,
            // 12, 12, 14, 16, 17, so neighbouring tiers can share a rogue value.
            mCurrentEntity = crEntity(ref de_Goblin_Fawn, "goblin", "Goblin Fawn", .5f, true, siOfsPlayer, 0, 1f, "skeleton_de_Golbin_Fawn-0", 21, .75f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rGoblinEye, .1f, DBItemTQ.rGoblinBlood, .1f);
            rogue(11);
            mCurrentEntity = crEntity(ref de_Goblin_Scout, "same", "Goblin Scout", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Golbin_Fawn-1", 22, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rGoblinEye, .125f, DBItemTQ.rGoblinBlood, .1f);
            rogue(11);
            mCurrentEntity = crEntity(ref de_Goblin_Marauder, "same", "Goblin Marauder", .82f, true, siOfsPlayer, 0, 1f, "skeleton_de_Golbin_Fawn-2", 24, .45f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rGoblinEye, .16f, DBItemTQ.rGoblinBlood, .1f);
            rogue(12);
            mCurrentEntity = crEntity(ref de_Goblin_Warrior, "same", "Goblin Warrior", .85f, true, siOfsPlayer, 0, 1f, "skeleton_de_Golbin_Fawn-3", 25, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rGoblinEye, .2f, DBItemTQ.rGoblinEar, .15f, DBItemTQ.rGoblinBlood, .1f);
            rogue(12);
            // Goblin True-Blood and Goblin Leader are the only goblins passing combat data. The
            // others pass null with 1f.
            mCurrentEntity = crEntity(ref de_Goblin_TrueBlood, "same", "Goblin True-Blood", .9f, true, siOfsPlayer, 15, 1f, "skeleton_de_Golbin_Fawn-4", 28, .32f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .2f);
            itemDrop(DBItemTQ.rGoblinEar, .2f, DBItemTQ.rGoblinBlood, .1f);
            rogue(14);
            mCurrentEntity = crEntity(ref de_Goblin_Leader, "same", "Goblin Leader", .91f, true, siOfsPlayer, 2, 1f, "skeleton_de_Golbin_Fawn-5", 30, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rGoblinEar, .3f, DBItemTQ.rGoblinBlood, .2f);
            rogue(16);
            mCurrentEntity = crEntity(ref de_Goblin_Elite, "same", "Goblin Elite", .96f, true, siOfsPlayer, 3, 1f, "skeleton_de_Golbin_Fawn-6", 32, .1f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rGoblinSkin, .1f, DBItemTQ.rGoblinBlood, .3f);
            rogue(17);


            mCurrentAudioCollection = rMediumAggresive;
            // Kobolds share one key, and skeleton suffixes -0 to -6 pick the variant.
            mCurrentEntity = crEntity(ref de_Kobold_Peasant, "kobold", "Kobold Peasant", .8f, true, siOfsPlayer, 0, 1f, "skeleton_de_Kobold_Peasant-0", 35, .75f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldNose, .1f);
            rogue(20);
            mCurrentEntity = crEntity(ref de_Kobold_Bandit, "same", "Kobold Bandit", .86f, true, siOfsPlayer, 0, 1f, "skeleton_de_Kobold_Peasant-1", 37, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldNose, .125f);
            rogue(21);
            mCurrentEntity = crEntity(ref de_Kobold_Mystic, "same", "Kobold Mystic", .74f, true, siOfsPlayer, 21, 1f, "skeleton_de_Kobold_Peasant-2", 39, .35f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldNose, .16f);
            rogue(22);
            mCurrentEntity = crEntity(ref de_Kobold_Fighter, "same", "Kobold Fighter", .97f, true, siOfsPlayer, 0, 1f, "skeleton_de_Kobold_Peasant-3", 42, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldNose, .20f, DBItemTQ.rKoboldTongue, .15f);
            rogue(24);
            // Kobold Archer uses mCombatData_Kobold_Archer. Its AI value is replaced after
            // creation.
            mCurrentEntity = crEntity(ref de_Kobold_Archer, "same", "Kobold Archer", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Kobold_Peasant-4", 45, .25f, DBProjectileTQ.mCombatData_Kobold_Archer, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldTongue, .20f, DBItemTQ.rKoboldFoot, .10f);
            // Overwrites the 100 given at creation with defaultRogueAI (101), for this archer
            // only.
            mCurrentEntity.mAIType = defaultRogueAI;
            rogue(26);
            mCurrentEntity = crEntity(ref de_Kobold_Warlock, "same", "Kobold Warlock", 1f, true, siOfsPlayer, 3, 1f, "skeleton_de_Kobold_Peasant-5", 48, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rKoboldTongue, .3f, DBItemTQ.rKoboldFoot, .2f);
            rogue(28);
            mCurrentEntity = crEntity(ref de_Kobold_Crusader, "same", "Kobold Crusader", 1.2f, true, siOfsPlayer, 13, 1f, "skeleton_de_Kobold_Peasant-6", 50, .15f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldSalts, .1f, DBItemTQ.rKoboldFoot, .3f);
            rogue(30);

            mCurrentAudioCollection = rMediumAggresive;
            // The Curfian family has four entries whose AI value is replaced after creation:
            // Archer, Sharp-Shooter, Crossbower and Range-Lord.
            mCurrentEntity = crEntity(ref de_Curfian_Rogue, "curfian", "Curfian Rogue", .94f, true, siOfsPlayer, 0, 1f, "skeleton_de_Curfian_Rogue-0", 50, .65f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCurfianSkin, .1f);
            rogue(30);
            mCurrentEntity = crEntity(ref de_Curfian_Archer, "same", "Curfian Archer", .8f, true, siOfsPlayer, 0, 1f, "skeleton_de_Curfian_Rogue-1", 55, .55f, DBProjectileTQ.mCombatData_Curfian_Archer, .4f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCurfianSkin, .125f);
            // Replaces the creation-time AI value with 101, as for the Kobold Archer.
            mCurrentEntity.mAIType = defaultRogueAI;
            rogue(34);
            mCurrentEntity = crEntity(ref de_Curfian_Solider, "same", "Curfian Soldier", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Curfian_Rogue-2", 58, .35f, DBProjectileTQ.mCombatData_Curfian_Archer, .5f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCurfianSkin, .16f);
            rogue(36);
            mCurrentEntity = crEntity(ref de_Curfian_SharpShooter, "same", "Curfian Sharp-Shooter", .84f, true, siOfsPlayer, 0, 1f, "skeleton_de_Curfian_Rogue-3", 65, .25f, DBProjectileTQ.mCombatData_Curfian_Archer, .7f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCurfianSkin, .2f, DBItemTQ.rCurfianSkull, .145f);
            mCurrentEntity.mAIType = defaultRogueAI;
            rogue(42);
            mCurrentEntity = crEntity(ref de_Curfian_Crossbower, "same", "Curfian Crossbower", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Curfian_Rogue-4", 67, .15f, DBProjectileTQ.mCombatData_Curfian_Archer, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCurfianSkull, .2f, DBItemTQ.rCurfianSoulFragment, .1f);
            rogue(44);
            // This assignment comes after rogue(44) rather than before it as with the other
            // archers. It still runs before the Summoner is created, so it still lands on the
            // Crossbower.
            mCurrentEntity.mAIType = defaultRogueAI;
            mCurrentEntity = crEntity(ref de_Curfian_Summoner, "same", "Curfian Summoner", .94f, true, siOfsPlayer, 20, 1f, "skeleton_de_Curfian_Rogue-5", 70, .1f, DBProjectileTQ.mCombatData_Curfian_Archer, .9f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rCurfianSkull, .3f, DBItemTQ.rCurfianSoulFragment, .2f);
            rogue(47);
            // The Range-Lord passes .51f as the eighth argument, where most monsters pass 1f.
            mCurrentEntity = crEntity(ref de_Curfian_RangeLord, "same", "Curfian Range-Lord", 1.2f, true, siOfsPlayer, 14, .51f, "skeleton_de_Curfian_Rogue-6", 74, .05f, DBProjectileTQ.mCombatData_Curfian_Archer, .95f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rCurfianBone, .1f, DBItemTQ.rCurfianSoulFragment, .3f);
            mCurrentEntity.mAIType = defaultRogueAI;
            rogue(51);

            mCurrentAudioCollection = rLargeAggressive;
            // Rhagdolos values are not strictly rising: the Armoured Rhagdolos has 71 and rogue
            // 48, below the Knight's 78 and 56.
            mCurrentEntity = crEntity(ref de_Rhagdolos_Grunt, "rhagdolos", "Rhagdolos Grunt", .85f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rhagdolos-0", 68, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosHair, .1f);
            rogue(45);
            mCurrentEntity = crEntity(ref de_Rhagdolos_ShieldBasher, "same", "Rhagdolos Shield-Basher", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rhagdolos-1", 72, .4f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosHair, .13f);
            rogue(49);
            mCurrentEntity = crEntity(ref de_Rhagdolos_Aggressive, "same", "Aggressive Rhagdolos", .94f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rhagdolos-2", 75, .3f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosHair, .15f);
            rogue(54);
            mCurrentEntity = crEntity(ref de_Rhagdolos_Knight, "same", "Rhagdolos Knight", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rhagdolos-3", 78, .2f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosHair, .2f, DBItemTQ.rRhagdolosHorn, .114f);
            rogue(56);
            mCurrentEntity = crEntity(ref de_Rhagdolos_Armoured, "same", "Armoured Rhagdolos", .94f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rhagdolos-4", 71, .1f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosBrain, .1f, DBItemTQ.rRhagdolosHorn, .2f);
            rogue(48);
            mCurrentEntity = crEntity(ref de_Rhagdolos_Commander, "same", "Rhagdolos Commander", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Rhagdolos-5", 77, .1f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosBrain, .2f, DBItemTQ.rRhagdolosHorn, .3f);
            rogue(55);
            // The Champion passes .4f as the eighth argument and is the only Rhagdolos with an
            // element (rLight .5f).
            mCurrentEntity = crEntity(ref de_Rhagdolos_Champion, "same", "Rhagdolos Champion", 1.18f, true, siOfsPlayer, 4, .4f, "skeleton_de_Rhagdolos-6", 81, .05f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rRhagdolosBrain, .3f, DBItemTQ.rRhagdolosHide, .1f);
            rogue(61);

            mCurrentAudioCollection = rMediumAggresive;
            // Skinrits keep the medium-aggressive collection. Only the Shaman and the Magi pass
            // combat data.
            mCurrentEntity = crEntity(ref de_Skinrit, "skinrit", "Skinrit", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skinrit-0", 70, .65f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSkinritBone, .1f);
            rogue(48);
            mCurrentEntity = crEntity(ref de_Skinrit_Skirmisher, "same", "Skinrit Skirmisher", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skinrit-1", 72, .55f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSkinritBone, .124f);
            rogue(50);
            mCurrentEntity = crEntity(ref de_Skinrit_Shaman, "same", "Skinrit Shaman", .9f, true, siOfsPlayer, 21, 1f, "skeleton_de_Skinrit-2", 75, .45f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSkinritBone, .16f);
            rogue(54);
            mCurrentEntity = crEntity(ref de_Skinrit_SpearMaster, "same", "Skinrit Spear-Master", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skinrit-3", 78, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSkinritBone, .20f, DBItemTQ.rSkinritFin, .1f);
            rogue(57);
            mCurrentEntity = crEntity(ref de_Skinrit_Butcher, "same", "Skinrit Butcher", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skinrit-4", 81, .25f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSkinritScale, .14f, DBItemTQ.rSkinritFin, .2f);
            rogue(61);
            mCurrentEntity = crEntity(ref de_Skinrit_Magi, "same", "Skinrit Magi", .97f, true, siOfsPlayer, 14, 1f, "skeleton_de_Skinrit-5", 84, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rSkinritScale, .2f, DBItemTQ.rSkinritFin, .3f);
            rogue(63);
            // The Tormentor passes .5f as the eighth argument and scale 1.25f, the largest in the
            // family.
            mCurrentEntity = crEntity(ref de_Skinrit_Tormentor, "same", "Skinrit Tormentor", 1.25f, true, siOfsPlayer, 15, .5f, "skeleton_de_Skinrit-6", 88, .15f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSkinritScale, .3f, DBItemTQ.rSkinritSkull, .1f);
            rogue(69);

            mCurrentAudioCollection = rLargeAggressive;
            // Minotaurs use the large-aggressive collection, with values from 77 to 91 and rogue
            // from 55 to 75.
            mCurrentEntity = crEntity(ref de_Minotaur, "minotaur", "Minotaur", .84f, true, siOfsPlayer, 0, 1f, "skeleton_de_Minotaur-0", 77, .45f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMinotaurHorn, .1f);
            rogue(55);
            mCurrentEntity = crEntity(ref de_Minotaur_Fighter, "same", "Minotaur Fighter", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Minotaur-1", 80, .4f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMinotaurHorn, .14f);
            rogue(58);
            mCurrentEntity = crEntity(ref de_Minotaur_CursedWarrior, "same", "Cursed Minotaur Warrior", .95f, true, siOfsPlayer, 13, 1f, "skeleton_de_Minotaur-2", 83, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMinotaurHorn, .16f);
            rogue(63);
            mCurrentEntity = crEntity(ref de_Minotaur_Healer, "same", "Minotaur Healer", .8f, true, siOfsPlayer, 21, 1f, "skeleton_de_Minotaur-3", 85, .3f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMinotaurHorn, .2f, DBItemTQ.rMinotaurHoof, .1f);
            rogue(65);
            mCurrentEntity = crEntity(ref de_Minotaur_Marauder, "same", "Minotaur Marauder", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Minotaur-4", 87, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMinotaurFur, .1f, DBItemTQ.rMinotaurHoof, .2f);
            rogue(68);
            mCurrentEntity = crEntity(ref de_Minotaur_Beast, "same", "Minotaur Beast", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Minotaur-5", 89, .21f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMinotaurFur, .2f, DBItemTQ.rMinotaurHoof, .3f);
            rogue(70);
            mCurrentEntity = crEntity(ref de_Minotaur_King, "same", "Minotaur King", 1.2f, true, siOfsPlayer, 4, 1f, "skeleton_de_Minotaur-6", 91, .13f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rMinotaurFur, .3f, DBItemTQ.rMinotaurSkull, .1f);
            rogue(75);

            mCurrentAudioCollection = rLargeAggressive;
            // Trollkyns run 84 to 100 after the skeleton name. Only the Shaman gets an element.
            mCurrentEntity = crEntity(ref de_Trollkyn_Peasant, "trollkyn", "Trollkyn Peasant", .85f, true, siOfsPlayer, 0, 1f, "skeleton_de_Trollkyn-0", 84, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rTrollkynSkull, .1f);
            rogue(64);
            mCurrentEntity = crEntity(ref de_Trollkyn_Watcher, "same", "Trollkyn Watcher", .9f, true, siOfsPlayer, 21, 1f, "skeleton_de_Trollkyn-1", 87, .45f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rTrollkynSkull, .15f);
            rogue(69);
            mCurrentEntity = crEntity(ref de_Trollkyn_Brute, "same", "Trollkyn Brute", .96f, true, siOfsPlayer, 0, 1f, "skeleton_de_Trollkyn-2", 90, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rTrollkynSkull, .2f);
            rogue(71);
            mCurrentEntity = crEntity(ref de_Trollkyn_Hammerlord, "same", "Trollkyn Hammerlord", .92f, true, siOfsPlayer, 0, 1f, "skeleton_de_Trollkyn-3", 93, .35f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rTrollkynSkull, .3f, DBItemTQ.rTrollkynHand, .1f);
            rogue(76);
            mCurrentEntity = crEntity(ref de_Trollkyn_Shaman, "same", "Trollkyn Shaman", .8f, true, siOfsPlayer, 3, 1f, "skeleton_de_Trollkyn-4", 96, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rTrollkynEye, .1f, DBItemTQ.rTrollkynHand, .2f);
            rogue(80);
            mCurrentEntity = crEntity(ref de_Trollkyn_WarSmith, "same", "Trollkyn Warsmith", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Trollkyn-5", 98, .21f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rTrollkynEye, .2f, DBItemTQ.rTrollkynHand, .3f);
            rogue(81);
            mCurrentEntity = crEntity(ref de_Trollkyn_Champion, "same", "Trollkyn Champion", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Trollkyn-6", 100, .17f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rTrollkynEye, .3f, DBItemTQ.rTrollkynTooth, .1f);
            rogue(82);

            // The glow track on channel 1 carries a linked container for the wings on channel 2.
            // The same object is passed to all five Naiad entries.
            cSpineHelper_TrackAnimContainer rNaiadWing = new cSpineHelper_TrackAnimContainer("track1_glow", true, 1);
            rNaiadWing.mLinkedSpineHelper = new cSpineHelper_TrackAnimContainer("track2_wings", true, 2);

            mCurrentAudioCollection = rMediumAnimalPA;
            // Naiads pass defaultMonsterAI and rNaiadWing where most monsters pass 100 and null.
            // Their seventh argument runs 10, 11, 12, 14 for Fire, Ice, Earth and Light and 22 for
            // the Queen.
            mCurrentEntity = crEntity(ref de_Naiad_Fire, "naiad", "Fire Naiad", 1f, true, siOfsPlayer, 10, 1f, "skeleton_de_Naiad-0", 60, .25f, DBProjectileTQ.mCombatData_Naiad_Fire, .8f, defaultMonsterAI, rNaiadWing, 1f, null, true, -1, false);
            elem(rFire, .5f);
            // Four drop pairs. rLegendaryMushroom's value rises across the family: .01f, .02f,
            // .03f, .04f, then .07f for the Queen.
            itemDrop(DBItemTQ.rLegendaryMushroom, .01f, DBItemTQ.rNaiadWing, 0.16f, DBItemTQ.rNaiadBlessing, .17f, DBItemTQ.rNaiadSpirit, 0.15f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(38);
            mCurrentEntity = crEntity(ref de_Naiad_Ice, "same", "Ice Naiad", 1.1f, true, siOfsPlayer, 11, 1f, "skeleton_de_Naiad-1", 60, .25f, DBProjectileTQ.mCombatData_Naiad_Ice, .8f, defaultMonsterAI, rNaiadWing, 1f, null, true, -1, false);
            elem(rIce, .5f);
            itemDrop(DBItemTQ.rLegendaryMushroom, .02f, DBItemTQ.rNaiadWing, 0.2f, DBItemTQ.rNaiadBlessing, .3f, DBItemTQ.rNaiadSpirit, 0.1f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(38);
            mCurrentEntity = crEntity(ref de_Naiad_Earth, "same", "Earth Naiad", .96f, true, siOfsPlayer, 12, 1f, "skeleton_de_Naiad-2", 60, .25f, DBProjectileTQ.mCombatData_Naiad_Earth, .8f, defaultMonsterAI, rNaiadWing, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rLegendaryMushroom, .03f, DBItemTQ.rNaiadWing, 0.3f, DBItemTQ.rNaiadBlessing, .1f, DBItemTQ.rNaiadSpirit, 0.2f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(39);
            mCurrentEntity = crEntity(ref de_Naiad_Light, "same", "Light Naiad", 1.1f, true, siOfsPlayer, 14, 1f, "skeleton_de_Naiad-3", 60, .25f, DBProjectileTQ.mCombatData_Naiad_Light, .8f, defaultMonsterAI, rNaiadWing, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rLegendaryMushroom, .04f, DBItemTQ.rNaiadWing, 0.1f, DBItemTQ.rNaiadBlessing, .2f, DBItemTQ.rNaiadSpirit, 0.3f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(39);
            // The Queen drops rNaiadSkull instead of wing and blessing, and rogue goes to 44 from
            // the 38 and 39 of the others.
            mCurrentEntity = crEntity(ref de_Naiad_Queen, "same", "Naiad Queen", 1.4f, true, siOfsPlayer, 22, 1f, "skeleton_de_Naiad-4", 67, .1f, DBProjectileTQ.mCombatData_Naiad_Queen, .8f, defaultMonsterAI, rNaiadWing, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rLegendaryMushroom, .07f, DBItemTQ.rNaiadSkull, .12f, DBItemTQ.rNaiadSpirit, 0.4f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(44);

            mCurrentAudioCollection = rMediumAnimalPA;
            // The Undead Crawler passes .4f after its null combat data, where null-combat entries
            // usually pass 1f. None of the three crawlers has an itemDrop call.
            mCurrentEntity = crEntity(ref de_UndeadCrawler, "undeadCrawler", "Undead Crawler", .6f, true, siOfsPlayer, 0, 1f, "skeleton_de_UndeadCrawler-0", 28, .7f, null, .4f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .2f);
            rogue(15);
            mCurrentEntity = crEntity(ref de_UndeadCrawler_Fast, "same", "Creeping Death", .7f, true, siOfsPlayer, 17, 1f, "skeleton_de_UndeadCrawler-1", 33, .65f, DBProjectileTQ.mCombatData_SkeleBone_Small, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .3f);
            rogue(18);
            mCurrentEntity = crEntity(ref de_UndeadCrawler_Plagued, "same", "Plagued Crawler", .8f, true, siOfsPlayer, 16, 1f, "skeleton_de_UndeadCrawler-2", 37, .3f, DBProjectileTQ.mCombatData_SkeleBone_Small_Plagued, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .4f);
            rogue(21);


            // Skeletons use the bone hit collection, which stays current through the large undead
            // as well.
            mCurrentAudioCollection = rBoneMan;
            // Every entry in the Skeleton family calls elem(rDark, .5f). They differ in scale,
            // combat data and drops.
            mCurrentEntity = crEntity(ref de_Skeleton, "skeleton", "Skeleton", .94f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skeleton-0", 33, .5f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .1f);
            rogue(18);
            mCurrentEntity = crEntity(ref de_Skeleton_Fighter, "same", "Skeleton Fighter", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skeleton-1", 35, .45f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .12f);
            rogue(20);
            mCurrentEntity = crEntity(ref de_Skeleton_Unrested, "same", "Unrested Skeleton", 1f, true, siOfsPlayer, 16, 1f, "skeleton_de_Skeleton-2", 39, .4f, DBProjectileTQ.mCombatData_SkeleBone, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .13f);
            rogue(22);
            mCurrentEntity = crEntity(ref de_Skeleton_Relentless, "same", "Relentless Skeleton", .95f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skeleton-3", 43, .35f, DBProjectileTQ.mCombatData_SkeleBone, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .15f);
            rogue(25);
            mCurrentEntity = crEntity(ref de_Skeleton_Warlord, "same", "Skeleton Warlord", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skeleton-4", 46, .35f, DBProjectileTQ.mCombatData_SkeleBone, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .20f, DBItemTQ.rBoneBewitched, .1f);
            rogue(27);
            mCurrentEntity = crEntity(ref de_Skeleton_Magi, "same", "Skeleton Magi", 1.1f, true, siOfsPlayer, 3, 1f, "skeleton_de_Skeleton-5", 50, .3f, DBProjectileTQ.mCombatData_SkeleBone_Enchanted, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .20f, DBItemTQ.rBoneBewitched, .2f);
            rogue(31);
            mCurrentEntity = crEntity(ref de_Skeleton_Priest, "same", "Skeleton Priest", 1.2f, true, siOfsPlayer, 21, 1f, "skeleton_de_Skeleton-6", 53, .2f, DBProjectileTQ.mCombatData_SkeleBone_Enchanted_Other, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .20f, DBItemTQ.rBoneBewitched, .3f);
            rogue(32);
            // Skeleton Archer uses the arrow combat data and, like the other archers, gets 101
            // written to mAIType after creation.
            mCurrentEntity = crEntity(ref de_Skeleton_Archer, "same", "Skeleton Archer", 1.4f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skeleton-7", 57, .2f, DBProjectileTQ.mCombatData_SkeleBone_Arrow, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .1f, DBItemTQ.rSkull, .16f);
            mCurrentEntity.mAIType = defaultRogueAI;
            rogue(36);
            mCurrentEntity = crEntity(ref de_Skeleton_Knight, "same", "Skeleton Knight", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Skeleton-8", 63, .15f, DBProjectileTQ.mCombatData_SkeleBone_Enchanted, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .1f, DBItemTQ.rSkull, .26f);
            rogue(40);

            // A new key, "skeletonL", starts the large undead. All six entries get elem(rDark,
            // .6f).
            mCurrentEntity = crEntity(ref de_Undead_TowerKnight, "skeletonL", "Undead Tower Knight", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_SkeletonLarge-0", 59, .25f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneBewitched, .2f, DBItemTQ.rSkull, 0.16f);
            rogue(37);
            mCurrentEntity = crEntity(ref de_Undead_HollowSoldier, "same", "Hollow Soldier", .9f, true, siOfsPlayer, 2, 1f, "skeleton_de_SkeletonLarge-1", 64, .2f, DBProjectileTQ.mCombatData_SkeleBone_Large, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneBewitched, .3f, DBItemTQ.rSkull, .24f);
            rogue(40);
            mCurrentEntity = crEntity(ref de_Undead_Champion, "same", "Undead Champion", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_SkeletonLarge-2", 68, .15f, DBProjectileTQ.mCombatData_SkeleBone_Large, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneBewitched, .35f, DBItemTQ.rSkullDying, .10f);
            rogue(45);
            mCurrentEntity = crEntity(ref de_Undead_GrandMage, "same", "Undead Grand Mage", .9f, true, siOfsPlayer, 14, 1f, "skeleton_de_SkeletonLarge-3", 71, .1f, DBProjectileTQ.mCombatData_SkeleBone_Large, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneBewitched, .44f, DBItemTQ.rSkullDying, .2f);
            rogue(49);
            mCurrentEntity = crEntity(ref de_Undead_Summoner, "same", "Undead Summoner", .9f, true, siOfsPlayer, 20, 1f, "skeleton_de_SkeletonLarge-4", 74, .05f, DBProjectileTQ.mCombatData_SkeleBone_Large, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneCursed, .12f, DBItemTQ.rSkullFragile, .1f);
            rogue(51);
            // The Hammer Lord starts its own key "skeletonL2H" with a skeleton name without a
            // numbered suffix, so it stands alone rather than as a variant of the large skeletons.
            mCurrentEntity = crEntity(ref de_Undead_HammerKnight, "skeletonL2H", "Undead Hammer Lord", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_SkeletonLarge_2H", 78, .05f, DBProjectileTQ.mCombatData_SkeleBone_Large, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneCursed, .2f, DBItemTQ.rSkullFragile, .14f);
            rogue(57);


            // Spirits switch to the ghost collection, and the spirit-specific fs call passes
            // fs_Ghost.
            mCurrentAudioCollection = rGhostAudio;
            // A single glow track with no linked container, shared by all six spirits. This
            // differs from the Naiad and Bane containers, which chain a second track.
            cSpineHelper_TrackAnimContainer rSpiritGlow = new cSpineHelper_TrackAnimContainer("track1_glow", true, 1);
            // Spirits run their seventh argument 10, 11, 12, 13, 14, 22 across Fire, Ice, Earth,
            // Dark, Light and Lord. Each receives elem(rDark, .65f) regardless of that value.
            mCurrentEntity = crEntity(ref de_Spirit_Fire, "spirit", "Firewrought Spirit", 1f, true, siOfsPlayer, 10, 1f, "skeleton_de_Spirit-0", 74, .25f, DBProjectileTQ.mCombatData_Spirit_Fire, .8f, defaultMonsterAI, rSpiritGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsFire, 0.3f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(51);
            mCurrentEntity = crEntity(ref de_Spirit_Ice, "same", "Frosted Spirit", .97f, true, siOfsPlayer, 11, 1f, "skeleton_de_Spirit-1", 74, .25f, DBProjectileTQ.mCombatData_Spirit_Ice, .8f, defaultMonsterAI, rSpiritGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsIce, 0.3f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(52);
            mCurrentEntity = crEntity(ref de_Spirit_Earth, "same", "Earthforged Spirit", 1f, true, siOfsPlayer, 12, 1f, "skeleton_de_Spirit-2", 74, .25f, DBProjectileTQ.mCombatData_Spirit_Earth, .8f, defaultMonsterAI, rSpiritGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsEarth, 0.3f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(52);
            mCurrentEntity = crEntity(ref de_Spirit_Dark, "same", "Shadowed Spirit", 1.2f, true, siOfsPlayer, 13, 1f, "skeleton_de_Spirit-3", 74, .25f, DBProjectileTQ.mCombatData_Spirit_Dark, .8f, defaultMonsterAI, rSpiritGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsDark, 0.34f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(52);
            mCurrentEntity = crEntity(ref de_Spirit_Light, "same", "Brightened Spirit", 1.3f, true, siOfsPlayer, 14, 1f, "skeleton_de_Spirit-4", 74, .25f, DBProjectileTQ.mCombatData_Spirit_Light, .8f, defaultMonsterAI, rSpiritGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsLight, 0.35f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(53);
            // The Lord Spirit jumps to 81 and .05f and drops rSpiritSaltsGlowing instead of an
            // element-named salt.
            mCurrentEntity = crEntity(ref de_Spirit_Lord, "same", "Lord Spirit", 1.5f, true, siOfsPlayer, 22, 1f, "skeleton_de_Spirit-5", 81, .05f, DBProjectileTQ.mCombatData_Spirit_Lord, .8f, defaultMonsterAI, rSpiritGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsGlowing, 0.35f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(62);

            mCurrentAudioCollection = rLargeAggressive;
            // Demonspawns use the large-aggressive collection and the large flying sound.
            mCurrentEntity = crEntity(ref de_Demonspawn, "demon", "Demonspawn", 1.1f, true, siOfsPlayer, 10, 1f, "skeleton_de_Demonspawn-0", 85, .1f, DBProjectileTQ.mCombatData_DemonSpawn, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rDemonWing, .14f, DBItemTQ.rDemonHorn, .2f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(65);
            mCurrentEntity = crEntity(ref de_Demonspawn_Emperor, "same", "Emperor Demonspawn", 1.4f, true, siOfsPlayer, 13, 1f, "skeleton_de_Demonspawn-1", 90, .08f, DBProjectileTQ.mCombatData_DemonSpawn_Emperor, .97f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rDemonWingBlack, .2f, DBItemTQ.rDemonHornBlack, .1f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(72);

            mCurrentAudioCollection = rMediumAggresive;
            // Hellhounds pass null combat data but a reduced float after it (.6f and .8f), where
            // other null-combat entries pass 1f.
            mCurrentEntity = crEntity(ref de_Hellhound, "hellhound", "Hellhound", 1.3f, true, siOfsPlayer, 0, 1f, "skeleton_de_Hellhound-0", 85, .12f, null, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rHellhoundBreath, .1f);
            rogue(65);
            mCurrentEntity = crEntity(ref de_HellhoundCursed, "same", "Cursed Hellhound", 1.54f, true, siOfsPlayer, 0, 1f, "skeleton_de_Hellhound-1", 95, .08f, null, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rHellhoundBreath, .25f);
            rogue(78);

            mCurrentAudioCollection = rGhostAudio;
            // Souls return to the ghost collection. Every soul gets elem(rDark, .9f).
            mCurrentEntity = crEntity(ref de_Soul_Forgotten, "soul", "Forgotton Soul", .7f, true, siOfsPlayer, 2, 1f, "skeleton_de_Soul-0", 40, .45f, DBProjectileTQ.mCombatData_Default_SpiderL, .4f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            itemDrop(DBItemTQ.rGhostSoul, .1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(24);
            mCurrentEntity = crEntity(ref de_Soul_Crypt, "same", "Crypt Soul", .78f, true, siOfsPlayer, 2, 1f, "skeleton_de_Soul-1", 45, .45f, DBProjectileTQ.mCombatData_Default_SpiderL, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            itemDrop(DBItemTQ.rGhostSoul, .2f, DBItemTQ.rGhostBlood, .1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(27);
            mCurrentEntity = crEntity(ref de_Soul_Dying, "same", "Dying Soul", .9f, true, siOfsPlayer, 3, 1f, "skeleton_de_Soul-2", 48, .4f, DBProjectileTQ.mCombatData_Default_SpiderL, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            itemDrop(DBItemTQ.rGhostSoul, .3f, DBItemTQ.rGhostBlood, .2f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(28);
            mCurrentEntity = crEntity(ref de_Soul_Ancient, "same", "Ancient Soul", 1f, true, siOfsPlayer, 15, 1f, "skeleton_de_Soul-3", 55, .3f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            itemDrop(DBItemTQ.rGhostBone, .1f, DBItemTQ.rGhostBlood, .3f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(34);

            // Wraiths use the ghost collection set for the souls, since no switch happens between
            // them.
            mCurrentEntity = crEntity(ref de_Wraith, "wraith", "Wraith", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_Wraith-0", 80, .35f, DBProjectileTQ.mCombatData_Wraith, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .8f);
            itemDrop(DBItemTQ.rWraithGem, 0.1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(58);
            mCurrentEntity = crEntity(ref de_Wraith_Shadowed, "same", "Shadowed Wraith", 1f, true, siOfsPlayer, 13, 1f, "skeleton_de_Wraith-1", 95, .25f, DBProjectileTQ.mCombatData_Wraith_Shadowed, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .8f);
            itemDrop(DBItemTQ.rWraithGem, .2f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(78);
            mCurrentEntity = crEntity(ref de_Wraith_King, "same", "Wraith King", 1.4f, true, siOfsPlayer, 13, 1f, "skeleton_de_Wraith-2", 110, .15f, DBProjectileTQ.mCombatData_Wraith_King, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .8f);
            itemDrop(DBItemTQ.rWraithGem, .3f, DBItemTQ.rWraithSoul, .12f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(89);

            mCurrentAudioCollection = rLargeAggressive;
            // Spirit Walkers switch to the large collection. All three get elem(rDark, .6f).
            mCurrentEntity = crEntity(ref de_SpiritWalker, "spiritWalker", "Spirit Walker", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_SpiritWalker-0", 80, .15f, DBProjectileTQ.mCombatData_SpiritWalker, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rSpiritWalkerHeart, .10f);
            rogue(59);
            mCurrentEntity = crEntity(ref de_SpiritWalker_Blooded, "same", "Bloodied Spirit Walker", 1.4f, true, siOfsPlayer, 15, 1f, "skeleton_de_SpiritWalker-1", 85, .1f, DBProjectileTQ.mCombatData_SpiritWalker, .78f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rSpiritWalkerHeart, .16f);
            rogue(66);
            mCurrentEntity = crEntity(ref de_SpiritWalker_Holy, "same", "Holy Spirit Walker", 1.6f, true, siOfsPlayer, 14, 1f, "skeleton_de_SpiritWalker-2", 89, .05f, DBProjectileTQ.mCombatData_SpiritWalker_Holy, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rSpiritWalkerHeartLight, .10f);
            rogue(71);

            mCurrentAudioCollection = rGhostAudio;
            // Deadknights switch back to ghost audio. Drops move from shard and skull toward soul
            // and heart as the tier rises.
            mCurrentEntity = crEntity(ref de_DeadKnight_Ruined, "deadknight", "Ruined Deadknight", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_DeadKnight-0", 93, .15f, DBProjectileTQ.mCombatData_Deadknight, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rDeadknightShard, .10f, DBItemTQ.rDeadknightSkull, .16f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(76);
            mCurrentEntity = crEntity(ref de_DeadKnight_Warlord, "same", "Deadknight Warlord", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_DeadKnight-1", 96, .1f, DBProjectileTQ.mCombatData_Deadknight, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rDeadknightShard, .23f, DBItemTQ.rDeadknightSkull, .2f, DBItemTQ.rDeadknightSoul, .1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(80);
            mCurrentEntity = crEntity(ref de_DeadKnight_Conqueror, "same", "Deadknight Conqueror", 1.4f, true, siOfsPlayer, 13, 1f, "skeleton_de_DeadKnight-2", 103, .05f, DBProjectileTQ.mCombatData_Deadknight, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rDeadknightSoul, .17f, DBItemTQ.rDeadknightHeart, .1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            rogue(86);

            mCurrentAudioCollection = rLargeAggressive;
            // Felworms use the large collection. No fs call follows them.
            mCurrentEntity = crEntity(ref de_Felworm, "felworm", "Felworm", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Felworm-0", 95, .15f, DBProjectileTQ.mCombatData_Felworm, .5f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rFelwormHide, .19f, DBItemTQ.rFelwormScale, .16f);
            rogue(78);
            mCurrentEntity = crEntity(ref de_Felworm_Horned, "same", "Horned Felworm", 1.2f, true, siOfsPlayer, 17, 1f, "skeleton_de_Felworm-1", 114, .15f, DBProjectileTQ.mCombatData_Felworm, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rFelwormHideGold, .19f, DBItemTQ.rFelwormScaleGold, .16f, DBItemTQ.rFelwormHornGold, 0.12f);
            rogue(90);
            mCurrentEntity = crEntity(ref de_Crypt_Felworm, "same", "Crypt Felworm", 1.4f, true, siOfsPlayer, 16, 1f, "skeleton_de_Felworm-2", 125, .15f, DBProjectileTQ.mCombatData_Felworm_Crypt, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rFelwormHideDark, .12f, DBItemTQ.rFelwormScaleDark, .13f, DBItemTQ.rFelwormHornDark, 0.1f);
            rogue(92);

            // HorScremmers pass null as fs's first argument and fs_FlyL as its second, the reverse
            // of the order most families use.
            mCurrentEntity = crEntity(ref de_HorScremmer, "horScremmer", "HorScremmer", .9f, true, siOfsPlayer, 16, 1f, "skeleton_de_HorScremmer-0", 88, .05f, DBProjectileTQ.mCombatData_Horscremmer, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .85f);
            itemDrop(DBItemTQ.rHorScremmerBone, .12f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(70);
            mCurrentEntity = crEntity(ref de_HorScremmer_Spitten, "same", "Spitten HorScremmer", 1.2f, true, siOfsPlayer, 16, 1f, "skeleton_de_HorScremmer-1", 93, .035f, DBProjectileTQ.mCombatData_Horscremmer, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .85f);
            itemDrop(DBItemTQ.rHorScremmerBone, .19f, DBItemTQ.rHorScremmerDarkHeart, .13f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(77);
            mCurrentEntity = crEntity(ref de_HorScremmer_Foul, "same", "Foul HorScremmer", 1.4f, true, siOfsPlayer, 16, 1f, "skeleton_de_HorScremmer-2", 100, .02f, DBProjectileTQ.mCombatData_Horscremmer_Foul, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .85f);
            itemDrop(DBItemTQ.rHorScremmerDarkHeart, .23f, DBItemTQ.rHorScremmerTusk, .1f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(82);

            // The base Lich passes .5f after 95 and .05f after its combat data, the reverse of the
            // Lich Scholar's .05f and .7f.
            mCurrentEntity = crEntity(ref de_Lich, "lich", "Lich", 1f, true, siOfsPlayer, 17, 1f, "skeleton_de_Lich-0", 95, .5f, DBProjectileTQ.mCombatData_Lich, .05f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rLichFang, .2f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(79);
            mCurrentEntity = crEntity(ref de_Lich_Scholar, "same", "Lich Scholar", 1.12f, true, siOfsPlayer, 17, 1f, "skeleton_de_Lich-1", 100, .05f, DBProjectileTQ.mCombatData_Lich, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rLichFang, .12f, DBItemTQ.rLichBlood, .12f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(82);
            mCurrentEntity = crEntity(ref de_Lich_Abyssal, "same", "Abyssal Lich", 1.34f, true, siOfsPlayer, 13, 1f, "skeleton_de_Lich-2", 105, .05f, DBProjectileTQ.mCombatData_Lich, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rLichBlood, .13f, DBItemTQ.rLichSkull, .1f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(87);
            mCurrentEntity = crEntity(ref de_Lich_Warlock, "same", "Lich Warlock", 1.56f, true, siOfsPlayer, 22, 1f, "skeleton_de_Lich-3", 110, .05f, DBProjectileTQ.mCombatData_Lich, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rLichBlood, .16f, DBItemTQ.rLichSkull, .15f, DBItemTQ.rLichSpirit, .10f);
            rogue(89);
            // fs follows rogue here, the other way round from the three Lich entries above. Both
            // calls still run before the Vampire Scavenger is created, so both attach to the Lich
            // Warlock.
            fs(cAudioSFXTQ.fs_FlyL, null);
            // The switch is placed right after the Warlock's calls so that only the vampires get
            // the medium-aggressive collection.
            mCurrentAudioCollection = rMediumAggresive;
            // Every vampire shares mCombatData_Vampire. The float after it grows from .6f to .9f
            // with scale.
            mCurrentEntity = crEntity(ref de_Vampire_Scavenger, "vampire", "Vampire Scavenger", .9f, true, siOfsPlayer, 0, 1f, "skeleton_de_Vampire-0", 69, .35f, DBProjectileTQ.mCombatData_Vampire, .6f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rVampireBlood, .1f);
            rogue(46);
            mCurrentEntity = crEntity(ref de_Vampire_Fierce, "same", "Fierce Vampire", 1f, true, siOfsPlayer, 15, 1f, "skeleton_de_Vampire-1", 73, .35f, DBProjectileTQ.mCombatData_Vampire, .67f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rVampireBlood, .134f);
            rogue(50);
            mCurrentEntity = crEntity(ref de_Vampire_Loyalist, "same", "Vampire Loyalist", 1.2f, true, siOfsPlayer, 15, 1f, "skeleton_de_Vampire-2", 77, .35f, DBProjectileTQ.mCombatData_Vampire, .74f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rVampireBlood, .15f);
            rogue(56);
            mCurrentEntity = crEntity(ref de_Vampire_Priest, "same", "Vampire Priest", 1.1f, true, siOfsPlayer, 15, 1f, "skeleton_de_Vampire-3", 80, .35f, DBProjectileTQ.mCombatData_Vampire, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rVampireBlood, .18f, DBItemTQ.rVampireBone, .1f);
            rogue(59);
            mCurrentEntity = crEntity(ref de_Vampire_BladeMaster, "same", "Vampire Blade Master", 1.4f, true, siOfsPlayer, 15, 1f, "skeleton_de_Vampire-4", 84, .35f, DBProjectileTQ.mCombatData_Vampire, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rVampireBlood, .2f, DBItemTQ.rVampireBone, .14f);
            rogue(64);
            mCurrentEntity = crEntity(ref de_Vampire_King, "same", "Vampire King", 1.78f, true, siOfsPlayer, 13, 1f, "skeleton_de_Vampire-5", 88, .25f, DBProjectileTQ.mCombatData_Vampire, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rVampireBlood, .25f, DBItemTQ.rVampireBone, .2f);
            rogue(70);
            mCurrentEntity = crEntity(ref de_Vampire_Queen, "same", "Vampire Queen", 1.8f, true, siOfsPlayer, 15, 1f, "skeleton_de_Vampire-6", 90, .25f, DBProjectileTQ.mCombatData_Vampire, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .85f);
            itemDrop(DBItemTQ.rVampireBlood, .32f, DBItemTQ.rVampireBone, .25f);
            rogue(72);

            mCurrentAudioCollection = rGhostAudio;
            // Like the Naiad container, the glow track on channel 1 links a second track on
            // channel 2, here named track2_particles. The one object is passed to all six Banes.
            cSpineHelper_TrackAnimContainer rBaneGlow = new cSpineHelper_TrackAnimContainer("track1_glow", true, 1);
            rBaneGlow.mLinkedSpineHelper = new cSpineHelper_TrackAnimContainer("track2_particles", true, 2);
            // Banes pass defaultMonsterAI, rBaneGlow and fs_Bane. Their seventh argument runs 10
            // to 14 and then 22 for the Mega Bane.
            mCurrentEntity = crEntity(ref de_Bane_Fire, "bane", "Molten Bane", .9f, true, siOfsPlayer, 10, 1f, "skeleton_de_Bane-0", 100, .15f, DBProjectileTQ.mCombatData_Bane_Fire, .6f, defaultMonsterAI, rBaneGlow, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rBaneShard, .1f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(83);
            mCurrentEntity = crEntity(ref de_Bane_Frost, "same", "Frozen Bane", .9f, true, siOfsPlayer, 11, 1f, "skeleton_de_Bane-1", 100, .15f, DBProjectileTQ.mCombatData_Bane_Ice, .6f, defaultMonsterAI, rBaneGlow, 1f, null, true, -1, false);
            elem(rIce, .67f);
            itemDrop(DBItemTQ.rBaneShard, .15f, DBItemTQ.rBaneCrystal, .1f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(83);
            mCurrentEntity = crEntity(ref de_Bane_Earth, "same", "Rock Bane", 1.1f, true, siOfsPlayer, 12, 1f, "skeleton_de_Bane-2", 100, .15f, DBProjectileTQ.mCombatData_Bane_Earth, .7f, defaultMonsterAI, rBaneGlow, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rBaneShard, .20f, DBItemTQ.rBaneCrystal, .20f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(84);
            mCurrentEntity = crEntity(ref de_Bane_Dark, "same", "Shadow Bane", 1f, true, siOfsPlayer, 13, 1f, "skeleton_de_Bane-3", 100, .15f, DBProjectileTQ.mCombatData_Bane_Dark, .7f, defaultMonsterAI, rBaneGlow, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rBaneShard, .30f, DBItemTQ.rBaneCrystal, .24f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(84);
            mCurrentEntity = crEntity(ref de_Bane_Light, "same", "Enlightened Bane", 1.2f, true, siOfsPlayer, 14, 1f, "skeleton_de_Bane-4", 100, .15f, DBProjectileTQ.mCombatData_Bane_Light, .8f, defaultMonsterAI, rBaneGlow, 1f, null, true, -1, false);
            elem(rLight, .75f);
            itemDrop(DBItemTQ.rBaneShard, .34f, DBItemTQ.rBaneCrystal, .3f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(84);
            // The Mega Bane is the only Bane with no elem call. It adds rBaneRock as a third drop
            // pair.
            mCurrentEntity = crEntity(ref de_Bane_Mega, "same", "Mega Bane", 1.3f, true, siOfsPlayer, 22, 1f, "skeleton_de_Bane-5", 110, .05f, DBProjectileTQ.mCombatData_Bane_Mega, .8f, defaultMonsterAI, rBaneGlow, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rBaneShard, .40f, DBItemTQ.rBaneCrystal, .34f, DBItemTQ.rBaneRock, .25f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(90);

            // A glow-only container shared by both Pincakes, created after the Banes and before
            // the small-animal audio switch.
            cSpineHelper_TrackAnimContainer rPincakeGlow = new cSpineHelper_TrackAnimContainer("track1_glow", true, 1);
            mCurrentAudioCollection = rMediumAnimalPA;
            mCurrentEntity = crEntity(ref de_Pincake, "pincake", "Pincake", 0.8f, true, siOfsPlayer, 2, 1f, "skeleton_de_Pincake-0", 27, .25f, DBProjectileTQ.mCombatData_Pincake, .5f, defaultMonsterAI, rPincakeGlow, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rPincakeMushroom, .14f);
            rogue(14);
            mCurrentEntity = crEntity(ref de_Pincake_Golden, "same", "Golden Pincake", 0.85f, true, siOfsPlayer, 4, 1f, "skeleton_de_Pincake-1", 35, .1f, DBProjectileTQ.mCombatData_Pincake, .6f, defaultMonsterAI, rPincakeGlow, 1f, null, true, -1, false);
            elem(rEarth, .56f);
            itemDrop(DBItemTQ.rPincakeMushroom, .23f);
            rogue(20);

            // Grintels pass fs_FlyS as fs's second argument with null first, like the
            // HorScremmers.
            mCurrentEntity = crEntity(ref de_Grintel, "grintel", "Grintel", .94f, true, siOfsPlayer, 3, 1f, "skeleton_de_Grintel-0", 70, .35f, DBProjectileTQ.mCombatData_Grintel, .8f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .35f);
            itemDrop(DBItemTQ.rGrintelHeart, .15f);
            fs(null, cAudioSFXTQ.fs_FlyS);
            rogue(48);
            mCurrentEntity = crEntity(ref de_Grintel_Mystic, "same", "Grintel Mystic", 1.1f, true, siOfsPlayer, 4, 1f, "skeleton_de_Grintel-1", 82, .25f, DBProjectileTQ.mCombatData_Grintel, .94f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .45f);
            itemDrop(DBItemTQ.rGrintelHeart, .2f, DBItemTQ.rGrintelMysticBone, .12f);
            fs(null, cAudioSFXTQ.fs_FlyS);
            rogue(62);

            mCurrentAudioCollection = rMediumAggresive;
            // A single wings track shared by the two Lync entries, built again rather than reusing
            // another family's container.
            cSpineHelper_TrackAnimContainer rLyncWings = new cSpineHelper_TrackAnimContainer("track1_wings", true, 1);
            mCurrentEntity = crEntity(ref de_Lync, "lync", "Lync", 1.2f, true, siOfsPlayer, 21, 1f, "skeleton_de_Lync-0", 109, .25f, DBProjectileTQ.mCombatData_Lync, .84f, defaultMonsterAI, rLyncWings, 1f, null, true, -1, false);
            elem(rEarth, .45f);
            itemDrop(DBItemTQ.rLyncSkull, .13f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(88);
            mCurrentEntity = crEntity(ref de_Lync_Feral, "same", "Feral Lync", 1.35f, true, siOfsPlayer, 21, 1f, "skeleton_de_Lync-1", 127, .15f, DBProjectileTQ.mCombatData_Lync, .9f, defaultMonsterAI, rLyncWings, 1f, null, true, -1, false);
            elem(rLight, .4f);
            itemDrop(DBItemTQ.rLyncSkull, .25f, DBItemTQ.rLyncWing, .15f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(93);

            // The Eye of Apion passes .8f as the eighth argument, one of the few monsters below 1f
            // there.
            mCurrentEntity = crEntity(ref de_EyeOfApion, "eyeOfApion", "Eye of Apion", 1.4f, true, siOfsPlayer, 21, .8f, "skeleton_de_EyeOfApion", 125, .1f, DBProjectileTQ.mCombatData_EyeOfApion, .85f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rEyeOfApion, .14f, DBItemTQ.rApionTentacle, .11f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(93);

            // Serphinis use elemental combat data per variant. The Cursed Serphini is scaled 1f,
            // smaller than the Frost one before it.
            mCurrentEntity = crEntity(ref de_Serphini, "serphini", "Serphini", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Serphini-0", 50, .45f, DBProjectileTQ.mCombatData_Serphini, .6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rSerphiniScale, .15f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(31);
            mCurrentEntity = crEntity(ref de_Serphini_Fire, "same", "Flame Serphini", 1.2f, true, siOfsPlayer, 10, 1f, "skeleton_de_Serphini-1", 65, .2f, DBProjectileTQ.mCombatData_Serphini_Fire, .7f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rSerphiniScaleFire, .15f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(42);
            mCurrentEntity = crEntity(ref de_Serphini_Frost, "same", "Frost Serphini", 1.3f, true, siOfsPlayer, 11, 1f, "skeleton_de_Serphini-2", 90, .2f, DBProjectileTQ.mCombatData_Serphini_Ice, .7f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .5f);
            itemDrop(DBItemTQ.rSerphiniScaleIce, .15f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(72);
            mCurrentEntity = crEntity(ref de_Serphini_Dark, "same", "Cursed Serphini", 1f, true, siOfsPlayer, 13, 1f, "skeleton_de_Serphini-3", 95, .2f, DBProjectileTQ.mCombatData_Serphini_Dark, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rSerphiniScaleDark, .135f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(79);
            mCurrentEntity = crEntity(ref de_Serphini_Light, "same", "Holy Serphini", 1.5f, true, siOfsPlayer, 14, 1f, "skeleton_de_Serphini-4", 120, .2f, DBProjectileTQ.mCombatData_Serphini_Light, .85f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rSerphiniScaleLight, .135f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(91);

            // Thalopes pass 21, 12 and 4 as the seventh argument. Only the Silver Thalope gets
            // rLight.
            mCurrentEntity = crEntity(ref de_Thalope, "thalope", "Thalope", .86f, true, siOfsPlayer, 21, 1f, "skeleton_de_Thalope-0", 55, .15f, DBProjectileTQ.mCombatData_Thalope, .65f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rThalopeHorn, .15f);
            rogue(34);
            mCurrentEntity = crEntity(ref de_EarthThalope, "same", "Rock Thalope", .95f, true, siOfsPlayer, 12, 1f, "skeleton_de_Thalope-1", 66, .15f, DBProjectileTQ.mCombatData_Thalope_Earth, .75f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .6f);
            itemDrop(DBItemTQ.rThalopeHorn, .2f);
            rogue(43);
            mCurrentEntity = crEntity(ref de_SilverThalope, "same", "Silver Thalope", 1.3f, true, siOfsPlayer, 4, 1f, "skeleton_de_Thalope-2", 69, .15f, DBProjectileTQ.mCombatData_Thalope, .85f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .7f);
            itemDrop(DBItemTQ.rThalopeHorn, .34f);
            rogue(47);

            mCurrentAudioCollection = rLargeAggressive;
            // The base Toisen has no elem call. Its two successors get rEarth at .65f and .75f.
            mCurrentEntity = crEntity(ref de_Toisen, "toisen", "Toisen", .78f, true, siOfsPlayer, 2, 1f, "skeleton_de_Toisen-0", 40, .2f, DBProjectileTQ.mCombatData_Toisen, .5f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rToisenShell, .15f);
            rogue(24);
            mCurrentEntity = crEntity(ref de_Toisen_Agitator, "same", "Toisen Agitator", .84f, true, siOfsPlayer, 3, 1f, "skeleton_de_Toisen-1", 68, .15f, DBProjectileTQ.mCombatData_Toisen, .65f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .65f);
            itemDrop(DBItemTQ.rToisenShell, .15f);
            rogue(45);
            mCurrentEntity = crEntity(ref de_Toisen_Horned, "same", "Horned Toisen", .93f, true, siOfsPlayer, 4, 1f, "skeleton_de_Toisen-2", 86, .15f, DBProjectileTQ.mCombatData_Toisen, .85f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rToisenShell, .15f, DBItemTQ.rToisenHorn, .17f);
            rogue(68);


            mCurrentAudioCollection = rMediumAggresive;
            // Hirns use the medium collection. The Horned Hirn carries three drop pairs.
            mCurrentEntity = crEntity(ref de_Hirn, "hirn", "Hirn", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Hirn-0", 56, .25f, DBProjectileTQ.mCombatData_Hirn, .65f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rHirnScale, .325f);
            rogue(35);
            mCurrentEntity = crEntity(ref de_Hirn_Horned, "same", "Horned Hirn", 1.2f, true, siOfsPlayer, 0, 1f, "skeleton_de_Hirn-1", 60, .2f, DBProjectileTQ.mCombatData_Hirn, .75f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rHirnScaleDull, .145f, DBItemTQ.rHirnHorn, .23f, DBItemTQ.rHirnScale, .3f);
            rogue(40);
            mCurrentEntity = crEntity(ref de_Hirn_NatureBlessed, "same", "Nature Blessed Hirn", 1.4f, true, siOfsPlayer, 12, 1f, "skeleton_de_Hirn-2", 68, .15f, DBProjectileTQ.mCombatData_Hirn_Earth, .95f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .75f);
            itemDrop(DBItemTQ.rHirnScaleTropical, .165f);
            rogue(46);


            mCurrentAudioCollection = rLargeAggressive;
            // The base Orijaw passes .2f after its combat data, and the Snapper .6f.
            mCurrentEntity = crEntity(ref de_Orijaw, "orijaw", "Orijaw", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Orijaw-0", 85, .2f, DBProjectileTQ.mCombatData_Orijaw, .2f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rOrijawTooth, .1f);
            rogue(66);
            mCurrentEntity = crEntity(ref de_Orijaw_Snapper, "same", "Orijaw Snapper", 1.2f, true, siOfsPlayer, 0, 1f, "skeleton_de_Orijaw-1", 90, .15f, DBProjectileTQ.mCombatData_Orijaw, .6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rOrijawTooth, .15f, DBItemTQ.rOrijawTongue, .1f);
            rogue(73);
            mCurrentEntity = crEntity(ref de_Orijaw_Dark, "same", "Dark Orijaw", 1.5f, true, siOfsPlayer, 13, 1f, "skeleton_de_Orijaw-2", 103, .1f, DBProjectileTQ.mCombatData_Orijaw_Dark, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rOrijawTooth, .2f, DBItemTQ.rOrijawTongue, .167f);
            rogue(86);

            // Balhounds rise from 90 to 140 to 160 after the skeleton name, the steepest jump in
            // the list.
            mCurrentEntity = crEntity(ref de_Balhound, "balhound", "Balhound", .9f, true, siOfsPlayer, 10, 1f, "skeleton_de_Balhound-0", 90, .25f, DBProjectileTQ.mCombatData_Balhound, .65f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rBalhoundHorn, .1f);
            rogue(73);
            mCurrentEntity = crEntity(ref de_Balhound_Hollow, "same", "Hollow Balhound", 1.1f, true, siOfsPlayer, 15, 1f, "skeleton_de_Balhound-1", 140, .15f, DBProjectileTQ.mCombatData_Balhound, .75f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rBalhoundHorn, .16f, DBItemTQ.rBalhoundHeart, .1f);
            rogue(94);
            mCurrentEntity = crEntity(ref de_Balhound_Death, "same", "Death Balhound", 1.5f, true, siOfsPlayer, 13, 1f, "skeleton_de_Balhound-2", 160, .1f, DBProjectileTQ.mCombatData_Balhound_Dark, .95f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rBalhoundHorn, .2f, DBItemTQ.rBalhoundHeart, .17f);
            rogue(96);

            mCurrentAudioCollection = rMediumAggresive;
            // One wings container shared by the Unigriff and the Manticore. The Manticore is
            // created as a "same" variant of the unigriff key with skeleton suffix -1.
            cSpineHelper_TrackAnimContainer rUnigriffWings = new cSpineHelper_TrackAnimContainer("track1_wings", true, 1);
            mCurrentEntity = crEntity(ref de_Unigriff, "unigriff", "Unigriff", 1.23f, true, siOfsPlayer, 21, 1f, "skeleton_de_Unigriff-0", 115, .1f, DBProjectileTQ.mCombatData_Unigriff_Light, .75f, defaultMonsterAI, rUnigriffWings, 1f, null, true, -1, false);
            elem(rLight, .75f);
            itemDrop(DBItemTQ.rUnigriffWing, .16f, DBItemTQ.rUnigriffHorn, .1f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(90);
            mCurrentEntity = crEntity(ref de_Manticore, "same", "Manticore", 1.4f, true, siOfsPlayer, 22, 1f, "skeleton_de_Unigriff-1", 120, .05f, DBProjectileTQ.mCombatData_Manticore_Dark, .85f, defaultMonsterAI, rUnigriffWings, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rManticoreHorn, .12f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(91);

            // Honoriuts keep the medium collection and pass 100 with null container, unlike the
            // Unigriffs just before.
            mCurrentEntity = crEntity(ref de_Honoriut, "honoriut", "Honoriut", .8f, true, siOfsPlayer, 0, 1f, "skeleton_de_Honoriut-0", 105, .25f, DBProjectileTQ.mCombatData_Honoriut, .75f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rHonoriutTooth, .2f);
            rogue(87);
            mCurrentEntity = crEntity(ref de_Honoriut_Horned, "same", "Horned Honoriut", 1.2f, true, siOfsPlayer, 0, 1f, "skeleton_de_Honoriut-1", 120, .2f, DBProjectileTQ.mCombatData_Honoriut, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rHonoriutTooth, .3f, DBItemTQ.rHonoriutHorn, .2f);
            rogue(92);

            mCurrentAudioCollection = rMediumAnimalPA;
            // KlhonBards pass 1.7f, 1.8f and 1.7f as the eighth argument, above the 1f most
            // monsters use, and switch back to the small-animal collection.
            mCurrentEntity = crEntity(ref de_KlhonBard, "klhonBard", "KlhonBard", 1.1f, true, siOfsPlayer, 2, 1.7f, "skeleton_de_KlhonBard-0", 64, .25f, DBProjectileTQ.mCombatData_KlhonBard, .54f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rKlhonBard_Pipe, .16f);
            rogue(41);
            mCurrentEntity = crEntity(ref de_KlhonBard_Skilled, "same", "Skilled KlhonBard", 1.4f, true, siOfsPlayer, 3, 1.8f, "skeleton_de_KlhonBard-1", 76, .15f, DBProjectileTQ.mCombatData_KlhonBard, .75f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rKlhonBard_Pipe, .20f, DBItemTQ.rKlhonBard_Jaw, .12f);
            rogue(55);
            mCurrentEntity = crEntity(ref de_KlhonBard_Sinister, "same", "Sinister KlhonBard", 1.5f, true, siOfsPlayer, 4, 1.7f, "skeleton_de_KlhonBard-2", 85, .1f, DBProjectileTQ.mCombatData_KlhonBard, .85f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rKlhonBard_Pipe, .28f, DBItemTQ.rKlhonBard_Jaw, .24f);
            rogue(67);

            // Sattaricus entries have no elem call and pass 15 and 4 as the seventh argument.
            mCurrentEntity = crEntity(ref de_Sattaricus, "sattaricus", "Sattaricus", .85f, true, siOfsPlayer, 15, 1f, "skeleton_de_Sattaricus-0", 65, .2f, DBProjectileTQ.mCombatData_Sattaricus, .84f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSattaricusBlade, .16f);
            rogue(42);
            mCurrentEntity = crEntity(ref de_Bladed_Sattaricus, "same", "Bladed Sattaricus", 1f, true, siOfsPlayer, 4, 1f, "skeleton_de_Sattaricus-1", 85, .15f, DBProjectileTQ.mCombatData_Sattaricus, .91f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rSattaricusBlade, .30f, DBItemTQ.rSattaricusGel, .16f);
            rogue(67);

            mCurrentAudioCollection = rLargeAggressive;
            // Pulpyts pass defaultMonsterAI and then 0f where most monsters pass 1f. The same 0f
            // appears for the Sand Hopper and the Snow Trawlers.
            mCurrentEntity = crEntity(ref de_Pulpyt, "pulpyt", "Pulpyt", .3f, true, siOfsPlayer, 0, 1f, "skeleton_de_Pulpyt-0", 75, 0f, DBProjectileTQ.mCombatData_Pulpyt, .7f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rPulpytSap, .15f, DBItemTQ.rPulpytTalon, .1f);
            rogue(54);
            mCurrentEntity = crEntity(ref de_Pulpyt_Bleeding, "same", "Bleeding Pulpyt", .5f, true, siOfsPlayer, 15, 1f, "skeleton_de_Pulpyt-1", 80, 0f, DBProjectileTQ.mCombatData_Pulpyt, .84f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rPulpytSap, .20f, DBItemTQ.rPulpytTalon, .16f);
            rogue(60);
            mCurrentEntity = crEntity(ref de_Pulpyt_Dead, "same", "Dead Pulpyt", .6f, true, siOfsPlayer, 13, 1f, "skeleton_de_Pulpyt-2", 85, 0f, DBProjectileTQ.mCombatData_Pulpyt_Dark, .92f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rPulpytSap, .3f, DBItemTQ.rPulpytTalon, .2f);
            rogue(67);

            mCurrentAudioCollection = rMediumAnimalPA;
            mCurrentEntity = crEntity(ref de_Florun_Fire, "florun", "Fire Florun", .9f, true, siOfsPlayer, 10, 1f, "skeleton_de_Florun-0", 80, .15f, DBProjectileTQ.mCombatData_Florun_Fire, .76f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .75f);
            itemDrop(DBItemTQ.rFlorunPetalFire, .23f, DBItemTQ.rFlorunFirePollen, .12f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(60);
            // The Ice and Earth Florun pass DBProjectileTQ.de_Dragon_Ice and de_Dragon_Earth as
            // combat data, the same objects used by the matching dragons below.
            mCurrentEntity = crEntity(ref de_Florun_Ice, "same", "Ice Florun", .8f, true, siOfsPlayer, 11, 1f, "skeleton_de_Florun-1", 80, .15f, DBProjectileTQ.de_Dragon_Ice, .96f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .75f);
            itemDrop(DBItemTQ.rFlorunPetalIce, .23f, DBItemTQ.rFlorunIcePollen, .12f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(60);
            mCurrentEntity = crEntity(ref de_Florun_Earth, "same", "Earth Florun", 1.3f, true, siOfsPlayer, 12, 1f, "skeleton_de_Florun-2", 90, .15f, DBProjectileTQ.de_Dragon_Earth, .86f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rFlorunPetalEarth, .23f, DBItemTQ.rFlorunEarthPollen, .12f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(74);

            mCurrentAudioCollection = rMediumAnimalPA;
            // The base Tree Fox has null combat data. The Coaled Tree Fox adds
            // mCombatData_TreeFox.
            mCurrentEntity = crEntity(ref de_Treefox, "treeFox", "Tree Fox", 1.3f, true, siOfsPlayer, 0, 1f, "skeleton_de_Treefox-0", 29, .35f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rTreefoxEar, .23f, DBItemTQ.rTreefoxSkull, .12f);
            rogue(15);
            mCurrentEntity = crEntity(ref de_Treefox_Coaled, "same", "Coaled Tree Fox", 1.5f, true, siOfsPlayer, 10, 1f, "skeleton_de_Treefox-1", 38, .25f, DBProjectileTQ.mCombatData_TreeFox, .6f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .75f);
            itemDrop(DBItemTQ.rTreefoxEar, .43f, DBItemTQ.rTreefoxSkull, .23f);
            rogue(22);

            mCurrentAudioCollection = rMediumAggresive;
            // Mutants go from no element to rDark .5f and then .7f.
            mCurrentEntity = crEntity(ref de_Mutant, "mutant", "Mutant", .7f, true, siOfsPlayer, 16, 1f, "skeleton_de_Mutant-0", 34, .25f, DBProjectileTQ.mCombatData_Mutant, .5f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rMutantBone, .19f, DBItemTQ.rMutantGoo, .12f);
            rogue(19);
            mCurrentEntity = crEntity(ref de_Mutant_Bloodied, "same", "Bloodied Mutant", .8f, true, siOfsPlayer, 15, 1f, "skeleton_de_Mutant-1", 65, .15f, DBProjectileTQ.mCombatData_Mutant, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rMutantBone, .3f, DBItemTQ.rMutantGoo, .22f);
            rogue(43);
            mCurrentEntity = crEntity(ref de_Mutant_Dark, "same", "Dark Mutant", 1f, true, siOfsPlayer, 13, 1f, "skeleton_de_Mutant-2", 90, .1f, DBProjectileTQ.mCombatData_Mutant_Dark, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rMutantBone, .43f, DBItemTQ.rMutantGoo, .32f);
            rogue(74);

            mCurrentAudioCollection = rMediumAggresive;
            // Berry-Wolves pass 0f after the skeleton int, and their float after the combat data
            // rises .3f, .5f, .9f.
            mCurrentEntity = crEntity(ref de_WineWolf, "wineWolf", "Berry-Wolf", 1.3f, true, siOfsPlayer, 2, 1f, "skeleton_de_WineWolf-0", 73, 0f, DBProjectileTQ.mCombatData_Winewolf, .3f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rWineWolf_Fang, .1f);
            rogue(50);
            mCurrentEntity = crEntity(ref de_WineWolf_Bloodied, "same", "Bloodied Berry-Wolf", 1.5f, true, siOfsPlayer, 15, 1f, "skeleton_de_WineWolf-1", 79, 0f, DBProjectileTQ.mCombatData_Winewolf, .5f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rWineWolf_Fang, .16f);
            rogue(57);
            mCurrentEntity = crEntity(ref de_WineWolf_Golden, "same", "Golden Berry-Wolf", 1.7f, true, siOfsPlayer, 22, 1f, "skeleton_de_WineWolf-2", 85, 0f, DBProjectileTQ.mCombatData_Winewolf, .9f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rWineWolf_Fang, .2f);
            rogue(68);

            mCurrentAudioCollection = rLargeAggressive;
            // Sand Crawlers get the snake sound and rFire .2f.
            mCurrentEntity = crEntity(ref de_SandCrawler, "sandCrawler", "Sand Crawler", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_SandCrawler-0", 47, .35f, DBProjectileTQ.mCombatData_SandCrawler, .5f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rSandcrawler_Scale, .19f, DBItemTQ.rSandcrawler_Horn, .12f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(28);
            mCurrentEntity = crEntity(ref de_SandCrawler_Horned, "same", "Horned Sand Crawler", 1.25f, true, siOfsPlayer, 12, 1f, "skeleton_de_SandCrawler-1", 55, .15f, DBProjectileTQ.mCombatData_SandCrawler, .7f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rSandcrawler_Scale, .29f, DBItemTQ.rSandcrawler_Horn, .32f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(35);

            mCurrentAudioCollection = rMediumAnimalPA;
            // The Desert Worm uses the small collection with the bane sound.
            mCurrentEntity = crEntity(ref de_DesertWorm, "desertWorm", "Desert Worm", 1.3f, true, siOfsPlayer, 12, 1f, "skeleton_de_DesertWorm", 50, .15f, DBProjectileTQ.mCombatData_DesertWorm, .7f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rDesertWorm_Guts, .45f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(31);

            mCurrentAudioCollection = rGhostAudio;
            // Sand Creepers use ghost audio. Their element jumps from rFire .2f to .9f, and the
            // Spirit variant switches to rDark .6f.
            mCurrentEntity = crEntity(ref de_SandCreeper, "sandCreeper", "Sand Creeper", 1f, true, siOfsPlayer, 0, 1f, "skeleton_de_SandCreeper-0", 53, .25f, DBProjectileTQ.mCombatData_SandCreeper, .7f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rSandCreeper_Dust, .26f);
            rogue(32);
            mCurrentEntity = crEntity(ref de_SandCreeper_Fire, "same", "Flamed Sand Creeper", 1.2f, true, siOfsPlayer, 10, 1f, "skeleton_de_SandCreeper-1", 55, .25f, DBProjectileTQ.mCombatData_SandCreeper_Fire, .75f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .9f);
            itemDrop(DBItemTQ.rSandCreeper_Dust, .37f);
            rogue(35);
            mCurrentEntity = crEntity(ref de_SandCreeper_Spirit, "same", "Sand Creeper Spirit", 1.3f, true, siOfsPlayer, 13, 1f, "skeleton_de_SandCreeper-2", 59, .25f, DBProjectileTQ.mCombatData_SandCreeper_Dark, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rSandCreeper_Dust, .45f);
            rogue(37);

            mCurrentAudioCollection = rMediumAggresive;
            // Camels pass 0f after the skeleton int. Their combat data is reused later by the Hole
            // of Kol camel bosses.
            mCurrentEntity = crEntity(ref de_Camel, "camel", "Camel", 1.3f, true, siOfsPlayer, 0, 1f, "skeleton_de_Camel-0", 64, 0f, DBProjectileTQ.mCombatData_Camel, .86f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rCamelHoof, .19f, DBItemTQ.rCamelHump, .12f);
            rogue(41);
            mCurrentEntity = crEntity(ref de_Hollow_Camel, "same", "Hollow Camel", 1.3f, true, siOfsPlayer, 13, 1f, "skeleton_de_Camel-1", 90, 0f, DBProjectileTQ.mCombatData_Camel_Dark, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            itemDrop(DBItemTQ.rCamelHoof, .44f, DBItemTQ.rCamelHump, .24f);
            rogue(74);

            mCurrentAudioCollection = rMediumAnimalPA;
            // Living Cacti pass 0f and use the snake sound.
            mCurrentEntity = crEntity(ref de_LivingCactus, "livingCactus", "Living Cactus", .7f, true, siOfsPlayer, 0, 1f, "skeleton_de_LivingCactus-0", 45, 0f, DBProjectileTQ.mCombatData_Cactus, .78f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .45f);
            itemDrop(DBItemTQ.rCactusSap, .35f, DBItemTQ.rCactusSpike, 0.35f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(27);
            mCurrentEntity = crEntity(ref de_LivingCactus_Flowered, "same", "Flowered Cactus", 1.4f, true, siOfsPlayer, 0, 1f, "skeleton_de_LivingCactus-1", 50, 0f, DBProjectileTQ.mCombatData_Cactus, .86f, 100, null, 1f, null, true, -1, false);
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rCactusSap, .73f, DBItemTQ.rCactusSpike, 0.46f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(32);

            // The Sand Hopper passes defaultMonsterAI and 0f, like the Pulpyts.
            mCurrentEntity = crEntity(ref de_SandHopper, "sandHopper", "Sand Hopper", 1.35f, true, siOfsPlayer, 0, 1f, "skeleton_de_SandHopper", 42, .5f, DBProjectileTQ.mCombatData_SandHopper, .66f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rSandHopperTail, .46f);
            rogue(25);

            mCurrentAudioCollection = rMediumAggresive;
            // The Snowman data is reused by the second Hole of Kol boss, which repeats its fs call
            // but no itemDrop.
            mCurrentEntity = crEntity(ref de_Snowman, "snowman", "Snowman", 1.3f, true, siOfsPlayer, 11, 1f, "skeleton_de_Snowman", 80, .15f, DBProjectileTQ.mCombatData_Snowman, .66f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rSnowball, .28f);
            fs(cAudioSFXTQ.fs_Snake, null);
            rogue(61);

            mCurrentAudioCollection = rLargeAggressive;
            // Yetis use the large collection and null combat data.
            mCurrentEntity = crEntity(ref de_Yeti, "yeti", "Yeti", 1.1f, true, siOfsPlayer, 11, 1f, "skeleton_de_Yeti-0", 90, .2f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rYetiSkull, .15f, DBItemTQ.rYetiClaw, .1f);
            rogue(75);
            mCurrentEntity = crEntity(ref de_Yeti_Dark, "same", "Dark Yeti", 1.4f, true, siOfsPlayer, 11, 1f, "skeleton_de_Yeti-1", 94, .12f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rYetiSkull, .20f, DBItemTQ.rYetiClaw, .25f, DBItemTQ.rYetiGem, .1f);
            rogue(77);

            mCurrentAudioCollection = rGhostAudio;
            // The Ice Shard uses ghost audio with the bane sound.
            mCurrentEntity = crEntity(ref de_IceShard, "iceShard", "Ice Shard", 1.2f, true, siOfsPlayer, 11, 1f, "skeleton_de_IceShard", 100, .1f, DBProjectileTQ.mCombatData_IceShard, .78f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rIceShard, .23f);
            fs(cAudioSFXTQ.fs_Bane, null);
            rogue(85);

            mCurrentAudioCollection = rLargeAggressive;
            // Snow Trawlers pass 1.7f as the eighth argument and defaultMonsterAI with 0f,
            // combining the KlhonBard and Pulpyt patterns.
            mCurrentEntity = crEntity(ref de_SnowTrawler, "snowTrawler", "Snow Trawler", 1f, true, siOfsPlayer, 3, 1.7f, "skeleton_de_SnowTrawler-0", 90, .25f, DBProjectileTQ.mCombatData_SnowTrawler, .7f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rSnowTrawlerSkull, .15f, DBItemTQ.rSnowTrawlerHair, .1f);
            rogue(75);
            mCurrentEntity = crEntity(ref de_SnowTrawler_Mage, "same", "Snow Trawler Mage", 1.1f, true, siOfsPlayer, 21, 1.7f, "skeleton_de_SnowTrawler-1", 95, .2f, DBProjectileTQ.mCombatData_SnowTrawler, .84f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rSnowTrawlerSkull, .20f, DBItemTQ.rSnowTrawlerHair, .156f);
            rogue(80);
            mCurrentEntity = crEntity(ref de_SnowTrawler_Warlock, "same", "Snow Trawler Warlock", 1.2f, true, siOfsPlayer, 20, 1.7f, "skeleton_de_SnowTrawler-2", 100, .15f, DBProjectileTQ.mCombatData_SnowTrawler, .9f, defaultMonsterAI, null, 0f, null, true, -1, false);
            elem(rIce, .7f);
            itemDrop(DBItemTQ.rSnowTrawlerSkull, .34f, DBItemTQ.rSnowTrawlerHair, .20f);
            rogue(85);

            mCurrentAudioCollection = rMediumAggresive;
            // A wings container shared by both Frost Spawn entries. The second entry's display
            // name ends with a space, which is kept as written.
            cSpineHelper_TrackAnimContainer rFrostSpawnWings = new cSpineHelper_TrackAnimContainer("track1_wings", true, 1);
            mCurrentEntity = crEntity(ref de_FrostSpawn, "frostSpawn", "Frost Spawn", 1.4f, true, siOfsPlayer, 11, 1f, "skeleton_de_FrostSpawn-0", 102, .1f, DBProjectileTQ.mCombatData_FrostSpawn, .74f, defaultMonsterAI, rFrostSpawnWings, 1f, null, true, -1, false);
            elem(rIce, .9f);
            itemDrop(DBItemTQ.rFrostSpawn_Wing, .15f, DBItemTQ.rFrostSpawn_Heart, .1f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(85);
            mCurrentEntity = crEntity(ref de_FrostSpawn_Bloodied, "same", "Winged Frost Spawn ", 1.7f, true, siOfsPlayer, 22, 1f, "skeleton_de_FrostSpawn-1", 109, .075f, DBProjectileTQ.mCombatData_FrostSpawn, .85f, defaultMonsterAI, rFrostSpawnWings, 1f, null, true, -1, false);
            elem(rIce, .9f);
            itemDrop(DBItemTQ.rFrostSpawn_Wing, .24f, DBItemTQ.rFrostSpawn_Heart, .24f);
            fs(cAudioSFXTQ.fs_FlyS, null);
            rogue(88);

            mCurrentAudioCollection = rLargeAggressive;
            // The Ice Demon passes 30 as its seventh argument, a value otherwise seen only on the
            // Golden Dragon, the Valchist King and the Sire of Death.
            mCurrentEntity = crEntity(ref de_IceDemon, "iceDemon", "Ice Demon", 1.6f, true, siOfsPlayer, 30, 1f, "skeleton_de_IceDemon", 120, .02f, DBProjectileTQ.mCombatData_IceDemon, .9f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .9f);
            itemDrop(DBItemTQ.rIceDemonJaw, .21f, DBItemTQ.rIceDemonClaw, .1f);
            rogue(92);

            // Wyverns share one wings container. Each variant passes its own
            // DBProjectileTQ.de_Wyvern1 to de_Wyvern4.
            cSpineHelper_TrackAnimContainer rWyvernWings = new cSpineHelper_TrackAnimContainer("track1_wings", true, 1);
            mCurrentAudioCollection = rMediumAggresive;
            mCurrentEntity = crEntity(ref de_Wyvern, "wyvern", "Wyvern", 1.1f, true, siOfsPlayer, 0, 1f, "skeleton_de_Wyvern-0", 130, .15f, DBProjectileTQ.de_Wyvern1, .64f, defaultMonsterAI, rWyvernWings, 1f, null, true, -1, false);
            elem(rEarth, .6f);
            itemDrop(DBItemTQ.rWyvernWingGreen, .123f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(94);
            mCurrentEntity = crEntity(ref de_Wyvern_Dire, "same", "Dire Wyvern", 1.23f, true, siOfsPlayer, 4, 1f, "skeleton_de_Wyvern-1", 135, .1f, DBProjectileTQ.de_Wyvern2, .74f, defaultMonsterAI, rWyvernWings, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rWyvernWingDark, .143f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(94);
            mCurrentEntity = crEntity(ref de_Wyvern_Silver, "same", "Silver Wyvern", 1.45f, true, siOfsPlayer, 22, 1f, "skeleton_de_Wyvern-2", 140, .075f, DBProjectileTQ.de_Wyvern3, .84f, defaultMonsterAI, rWyvernWings, 1f, null, true, -1, false);
            elem(rLight, .6f);
            itemDrop(DBItemTQ.rWyvernWingLight, .133f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(95);
            mCurrentEntity = crEntity(ref de_Wyvern_Blooded, "same", "Blooded Wyvern", 1.6f, true, siOfsPlayer, 15, 1f, "skeleton_de_Wyvern-3", 152, .07f, DBProjectileTQ.de_Wyvern4, .91f, defaultMonsterAI, rWyvernWings, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rWyvernWingBlood, .12f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(95);

            mCurrentAudioCollection = rLargeAggressive;
            // Hypocrons share one wings container. The Darkened variant switches to
            // de_Hypocron_Dark.
            cSpineHelper_TrackAnimContainer rHypocronWings = new cSpineHelper_TrackAnimContainer("track1_wings", true, 1);
            mCurrentEntity = crEntity(ref de_Hypocron, "hypocron", "Hypocron", 1.2f, true, siOfsPlayer, 21, 1f, "skeleton_de_Hypocron-0", 140, .15f, DBProjectileTQ.de_Hypocron, .71f, defaultMonsterAI, rHypocronWings, 1f, null, true, -1, false);
            elem(rEarth, .6f);
            itemDrop(DBItemTQ.rHypocronBeak, .10f, DBItemTQ.rHypocronSting, .10f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(95);
            mCurrentEntity = crEntity(ref de_Hypocron_Agile, "same", "Agile Hypocron", 1.45f, true, siOfsPlayer, 20, 1f, "skeleton_de_Hypocron-1", 155, .15f, DBProjectileTQ.de_Hypocron, .81f, defaultMonsterAI, rHypocronWings, 1f, null, true, -1, false);
            elem(rLight, .6f);
            itemDrop(DBItemTQ.rHypocronBeak, .15f, DBItemTQ.rHypocronSting, 0.15f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(96);
            mCurrentEntity = crEntity(ref de_Hypocron_Darkened, "same", "Darkened Hypocron", 1.56f, true, siOfsPlayer, 13, 1f, "skeleton_de_Hypocron-2", 160, .15f, DBProjectileTQ.de_Hypocron_Dark, .91f, defaultMonsterAI, rHypocronWings, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rHypocronBeak, .20f, DBItemTQ.rHypocronSting, .20f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            rogue(97);

            // The multiplier is applied only to the last drop pair of the Golden Dragon and the
            // two Valchist entries, not to the other dragons.
            float dragonMonsterCostMult = 2.5f;
            mCurrentAudioCollection = rLargeAggressive;
            // Dragons run their seventh argument 10, 11, 12, 13, 14 and then 30 for the Golden
            // Dragon. They pass fs_FlyL as fs's second argument.
            mCurrentEntity = crEntity(ref de_Dragon_Fire, "dragon", "Fire Dragon", 1.4f, true, siOfsPlayer, 10, 1f, "skeleton_de_Dragon-0", 165, .02f, DBProjectileTQ.de_Dragon_Fire, .81f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rFire, .84f);
            itemDrop(DBItemTQ.rDragonHorn, .1f, DBItemTQ.rDragonScaleFire, .12f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(97);
            mCurrentEntity = crEntity(ref de_Dragon_Ice, "same", "Ice Dragon", 1.4f, true, siOfsPlayer, 11, 1f, "skeleton_de_Dragon-1", 172, .02f, DBProjectileTQ.de_Dragon_Ice, .81f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rIce, .84f);
            itemDrop(DBItemTQ.rDragonHorn, .12f, DBItemTQ.rDragonScaleIce, .13f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(97);
            mCurrentEntity = crEntity(ref de_Dragon_Earth, "same", "Earth Dragon", 1.45f, true, siOfsPlayer, 12, 1f, "skeleton_de_Dragon-2", 175, .02f, DBProjectileTQ.de_Dragon_Earth, .81f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rEarth, .84f);
            itemDrop(DBItemTQ.rDragonHorn, .14f, DBItemTQ.rDragonScaleEarth, .12f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(98);
            mCurrentEntity = crEntity(ref de_Dragon_Dark, "same", "Dark Dragon", 1.67f, true, siOfsPlayer, 13, 1f, "skeleton_de_Dragon-3", 180, .02f, DBProjectileTQ.de_Dragon_Dark, .91f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rDark, .84f);
            itemDrop(DBItemTQ.rDragonHorn, .15f, DBItemTQ.rDragonScaleDark, .114f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(98);
            mCurrentEntity = crEntity(ref de_Dragon_Light, "same", "Light Dragon", 1.75f, true, siOfsPlayer, 14, 1f, "skeleton_de_Dragon-4", 190, .02f, DBProjectileTQ.de_Dragon_Light, .91f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rLight, .84f);
            itemDrop(DBItemTQ.rDragonHorn, .20f, DBItemTQ.rDragonScaleLight, .11f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(98);
            mCurrentEntity = crEntity(ref de_Dragon_Golden, "same", "Golden Dragon", 1.89f, true, siOfsPlayer, 30, 1f, "skeleton_de_Dragon-5", 200, .02f, DBProjectileTQ.de_Dragon_Golden, .91f, defaultMonsterAI, null, 1f, null, true, -1, false);
            // The molten-core value is .1f * 2.5f, which is .25f, while horn and gold scale keep
            // their literal .17f and .10f.
            itemDrop(DBItemTQ.rDragonHorn, .17f, DBItemTQ.rDragonScaleGold, .10f, DBItemTQ.rDragonMoltenCore, .1f * dragonMonsterCostMult);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(99);
            mCurrentEntity = crEntity(ref de_Valchist, "valchist", "Valchist", 1.75f, true, siOfsPlayer, 22, 1f, "skeleton_de_Valchist-0", 220, .02f, DBProjectileTQ.de_Dragon_Valchist, .83f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rDark, .84f);
            // The heart value is .09f * 2.5f, which is .225f. The horn stays at .05f.
            itemDrop(DBItemTQ.rValchistHorn, .05f, DBItemTQ.rValchistHeart, .09f * dragonMonsterCostMult);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(99);
            // The Valchist King's heart is .08f * 2.5f, which is .2f, slightly below the plain
            // Valchist's .225f. Its rogue value of 100 is the highest in the list.
            mCurrentEntity = crEntity(ref de_Valchist_King, "same", "Valchist King", 2f, true, siOfsPlayer, 30, 1f, "skeleton_de_Valchist-1", 240, .05f, DBProjectileTQ.de_Dragon_Valchist_King, .9f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rDark, .84f);
            itemDrop(DBItemTQ.rValchistHorn, .07f, DBItemTQ.rValchistHeart, .08f * dragonMonsterCostMult);
            fs(null, cAudioSFXTQ.fs_FlyL);
            rogue(100);

            // HUMAN TRAINER FOES
            mCurrentFaction = DBFactionTQ.rAnimalsAggressive;
            // The human trainer foes use crEntityHuman, which takes its integer (25 up to 150
            // here) before the sprite name and a cSpineHelper_HumanNPCSkin as its last argument.
            mCurrentAudioCollection = rMediumAggresive;
            // The skin is built from nine pairs of a sprite name and a colour, null meaning none.
            // Five of them are body, head, main hand, off hand and hips or apron, and four are leg
            // parts. The Bandit Archer passes defaultMonsterAI + 1, which is 101.
            mCurrentEntity = crEntityHuman(ref de_Bandit_Archer, "humanNPC", "Bandit Archer", .9f, false, 25, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI + 1, null, 1f, new cSpineHelper_HumanNPCSkin("de_Bandit_Archer_body", null, "de_Bandit_Archer_hat", null, "de_Bandit_Archer_bow", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_Grey, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_Grey, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity = crEntityHuman(ref de_Bandit_Swordsman, "same", "Bandit Swordsman", .9f, false, 28, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Bandit_Swordsman_body", null, null, null, "de_Bandit_Swordsman_sword", null, null, null, "de_Human_PubStaff_apron", mCol_LegsBrown, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Bandit_Assassin, "same", "Bandit Assassin", .9f, false, 32, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Bandit_Assassin_body", null, null, null, "de_Bandit_Assassin_w2", null, "de_Bandit_Assassin_w1", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            // The Bandit Chief passes 21 where the other bandits pass 0. The same skin pattern is
            // reused later by the friendly Shadow Heron exception.
            mCurrentEntity = crEntityHuman(ref de_Bandit_Chief, "same", "Bandit Chief", .9f, false, 36, 00, 21, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Bandit_Chief_body", null, null, null, "de_Bandit_Chief_sword", null, "de_Bandit_Chief_shield", null, "de_Human_PubStaff_apron", mCol_LegsGreen, "de_Human_trou_legbu", mCol_LegsGreen, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_LegsGreen, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity = crEntityHuman(ref de_Desert_Raider, "same", "Desert Raider", .9f, false, 45, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Desert_Raider_body", null, "de_Desert_Raider_hat", null, "de_Desert_Raider_weap", null, null, null, "de_Human_PubStaff_apron", mCol_LegsGreen, "de_Human_trou_legbu", mCol_LegsGreen, "de_Human_trou_legbl", mCol_LegsGreen, "de_Human_trou_legfu", mCol_LegsGreen, "de_Human_trou_legfl", mCol_LegsGreen));
            mCurrentEntity = crEntityHuman(ref de_Desert_SkullCollector, "same", "Skull Collector", .9f, false, 48, 00, 3, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Desert_SkullCollector_body", null, "de_Desert_SkullCollector_hat", null, "de_Desert_SkullCollector_weap", null, "de_Desert_SkullCollector_skull", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Desert_Fighter, "same", "Desert Fighter", .9f, false, 52, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Desert_Fighter_body", null, "de_Desert_Fighter_hat", null, "de_Desert_Fighter_weap", null, "de_Desert_Fighter_shield", null, "de_Human_PubStaff_apron", mCol_LegsGreen, "de_Human_trou_legbu", mCol_LegsGreen, "de_Human_trou_legbl", mCol_LegsGreen, "de_Human_trou_legfu", mCol_LegsGreen, "de_Human_trou_legfl", mCol_LegsGreen));
            mCurrentEntity = crEntityHuman(ref de_Desert_Scavenger, "same", "Desert Scavenger", .9f, false, 54, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Desert_Scavenger_body", null, "de_Desert_Scavenger_hat", null, "de_Desert_Scavenger_w2", null, "de_Desert_Scavenger_w1", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown2, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_LegsBrown2, "de_Human_trou_legfl", mCol_LegsBrown2));
            // The Desert Marksman is the second bow user given defaultMonsterAI + 1, which is 101.
            mCurrentEntity = crEntityHuman(ref de_Desert_Marksman, "same", "Desert Marskman", .9f, false, 58, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI + 1, null, 1f, new cSpineHelper_HumanNPCSkin("de_Desert_Marksman_body", null, "de_Desert_Marksman_hat", null, "de_Desert_Marksman_bow", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_Yellow, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_Yellow, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity = crEntityHuman(ref de_Desert_Warrior, "same", "Desert Warrior", .9f, false, 61, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Desert_Warrior_body", null, "de_Desert_Warrior_hat", null, "de_Desert_Warrior_w2", null, "de_Desert_Warrior_w1", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsGreen, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_LegsGreen, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity = crEntityHuman(ref de_IceOutlaw, "same", "Outlaw", .9f, false, 80, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_IceOutlaw_body", null, "de_IceOutlaw_hat", null, "de_IceOutlaw_weap", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_IceOutlaw_Chopper, "same", "Outlaw Chopper", .9f, false, 85, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_IceOutlaw_Chopper_body", null, "de_IceOutlaw_Chopper_hat", null, "de_IceOutlaw_Chopper_weap", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_IceOutlaw_Warrior, "same", "Outlaw Warrior", .9f, false, 88, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_IceOutlaw_Warrior_body", null, "de_IceOutlaw_Warrior_hat", null, "de_IceOutlaw_Skinner_w2", null, "de_IceOutlaw_Warrior_shield", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            // The Outlaw Mage and the Outlaw Chief pass 11 where the other outlaws pass 0.
            mCurrentEntity = crEntityHuman(ref de_IceOutlaw_Mage, "same", "Outlaw Mage", .9f, false, 90, 00, 11, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_IceOutlaw_Mage_body", null, "de_IceOutlaw_Mage_hat", null, "de_IceOutlaw_Mage_wand", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_IceOutlaw_Skinner, "same", "Outlaw Skinner", .9f, false, 95, 00, 0, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_IceOutlaw_Skinner_body", null, "de_IceOutlaw_Skinner_hat", null, "de_IceOutlaw_Skinner_w2", null, "de_IceOutlaw_Skinner_w1", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_IceOutlaw_Chief, "same", "Outlaw Chief", .9f, false, 98, 00, 11, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_IceOutlaw_Chief_body", null, "de_IceOutlaw_Chief_hat", null, "de_IceOutlaw_Chief_weap", null, "de_IceOutlaw_Chief_shield", null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            // The Apprentice's head slot takes "de_Human_hair_8" with mCol_Grey. That name falls
            // inside the 1 to 15 range built for mPlayerHair above.
            mCurrentEntity = crEntityHuman(ref de_RedMagician_Apprentice, "same", "Red Magicius Apprentice", .9f, false, 100, 00, 21, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_RedMagician_Apprentice_body", null, "de_Human_hair_8", mCol_Grey, "de_RedMagician_Apprentice_wand", null, null, null, "de_Human_PubStaff_apron", mCol_Salmon, "de_Human_dress_legbu", mCol_Salmon, "de_Human_trou_legbl", mCol_Salmon, "de_Human_dress_legfu", mCol_Salmon, "de_Human_trou_legfl", mCol_Salmon));
            mCurrentEntity = crEntityHuman(ref de_RedMagician, "same", "Red Magicius", .9f, false, 110, 00, 10, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_RedMagician_body", null, "de_RedMagician_High_hat", null, "de_RedMagician_wand", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_dress_legbu", mCol_Salmon, "de_Human_trou_legbl", mCol_Salmon, "de_Human_dress_legfu", mCol_Salmon, "de_Human_trou_legfl", mCol_Salmon));
            mCurrentEntity = crEntityHuman(ref de_RedMagician_High, "same", "High Red Magicius", .9f, false, 120, 00, 13, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_RedMagician_High_body", null, "de_RedMagician_High_hat", null, "de_RedMagician_High_wand", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_dress_legbu", mCol_Salmon, "de_Human_trou_legbl", mCol_Grey, "de_Human_dress_legfu", mCol_Salmon, "de_Human_trou_legfl", mCol_Grey));
            // The Red Magicius Lord passes 150, the highest integer among the trainer foes, and
            // 22.
            mCurrentEntity = crEntityHuman(ref de_RedMagician_Lord, "same", "Red Magicius Lord", .9f, false, 150, 00, 22, 1f, "ENTITYGUISPRITE", null, .5f, defaultMonsterAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_RedMagician_Lord_body", null, "de_RedMagician_Lord_hat", null, "de_RedMagician_Lord_wand", null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_dress_legbu", mCol_Salmon, "de_Human_trou_legbl", mCol_Grey, "de_Human_dress_legfu", mCol_Salmon, "de_Human_trou_legfl", mCol_Grey));

            // NPC VS NPC
            mCurrentFaction = DBFactionTQ.rFriendlyCharacter;

            // HUMAN FRIENDLY TOWNS
            mCurrentFaction = DBFactionTQ.rFriendlyCharacter;
            // Passed as the float just before the skin by every town NPC. The bandits pass 1f
            // there and the Dark Rolls bosses 8f.
            float humanCallbackTile = .24f;
            // One skin object that the Spellcrafter, Hunter, Baker and Locksmith all receive. The
            // Fisher entry itself builds its own skin and does not use this one.
            cSpineHelper_HumanNPCSkin rHumanTown_Fisher = new cSpineHelper_HumanNPCSkin("de_Human_shirt1", mCol_Blue, null, null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown);
            // Town folk pass defaultNPCAI and null combat data. Their integer is 20, against 25,
            // 60 or 80 for guards.
            mCurrentEntity = crEntityHuman(ref de_Human_Village, "humanNPC", "Human", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_shirt1", null, null, null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown2, "de_Human_trou_legbu", mCol_LegsBrown2, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_LegsBrown2, "de_Human_trou_legfl", mCol_LegsBrown2));
            // Guards pass guard combat data and defaultPlayerAI (305), not defaultNPCAI.
            mCurrentEntity = crEntityHuman(ref de_Human_Village_Guard, "same", "Guard", .9f, false, 25, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Village_Guard_body", null, "de_Human_Village_Guard_helm", null, "de_Human_Village_Guard_sword", null, "de_Human_Village_Guard_shield", null, "de_Human_clothes_hips", mCol_Blue, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Town, "same", "Human", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_shirt_1", mCol_Yellow, null, null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Town_Guard, "same", "Guard", .9f, false, 25, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_Guard_Ranged_body", null, "de_Human_Town_Guard_Ranged_helm", null, "de_Human_Town_Guard_sword", null, "de_Human_Town_Guard_shield", null, "de_Human_clothes_hips", mCol_Blue, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Town_Guard_Ranged, "same", "Guard", .9f, false, 25, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Archer, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_Guard_body", null, "de_Human_Town_Guard_helm", null, "de_Human_Town_Guard_Ranged_bow", null, null, null, "de_Human_clothes_hips", mCol_Blue, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Lorwyck_Noble, "same", "Noble", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_shirt_1", mCol_Yellow, null, null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Lorwyck_Guard, "same", "Royal Guard", .9f, false, 80, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Lorwyck_Guard_body", null, "de_Human_Lorwyck_Guard_helm", null, "de_Human_Lorwyck_Guard_sword", null, "de_Human_Lorwyck_Guard_shield", null, "de_Human_clothes_hips", mCol_Blue, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Lorwyck_Guard_Ranged, "same", "Royal Guard", .9f, false, 80, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Archer, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Lorwyck_Guard_Ranged_body", null, "de_Human_Lorwyck_Guard_Ranged_helm", null, "de_Human_Lorwyck_Guard_Ranged_bow", null, null, null, "de_Human_clothes_hips", mCol_Blue, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Town_Cold, "same", "Human", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_Cold_body", null, "de_Human_Town_Cold_hat", null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_Grey, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_Grey, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Town_Cold_Guard, "same", "Guard", .9f, false, 80, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Archer, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_Desert_Guard_body", null, "de_Human_Town_Cold_Guard_head", null, "de_Human_Town_Cold_Guard_bow", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_Grey, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Grey, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Town_Desert, "same", "Human", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_Desert_body1", null, "de_Human_Town_Desert_head", null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_Grey, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_Grey, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Town_Desert_Guard, "same", "Guard", .9f, false, 60, 00, 0, 1f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, 0.5f, defaultPlayerAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_Desert_Guard_body", null, "de_Human_Town_Desert_Guard_helm", null, "de_Human_Town_Desert_Guard_sword", null, "de_Human_Town_Desert_Guard_shield", null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_Grey, "de_Human_trou_legbl", mCol_LegsBrown2, "de_Human_trou_legfu", mCol_Grey, "de_Human_trou_legfl", mCol_LegsBrown2));
            mCurrentEntity = crEntityHuman(ref de_Human_Cook, "same", "Cook", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Cook_apron", null, "de_Human_Cook_hat", null, "de_Human_Cook_utensil", null, null, null, "de_Human_clothes_hips", mCol_LegsGreen, "de_Human_trou_legbu", mCol_LegsGreen, "de_Human_trou_legbl", mCol_LegsGreen, "de_Human_trou_legfu", mCol_LegsGreen, "de_Human_trou_legfl", mCol_LegsGreen));
            // The Fisher's main hand takes "equipFishing_000".
            mCurrentEntity = crEntityHuman(ref de_Human_Fisher, "same", "Fisher", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Fisher_apron", null, null, null, "equipFishing_000", null, null, null, "de_Human_clothes_hips", mCol_LegsGreen, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Armourer, "same", "Armourer", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Smith_apron", null, null, null, "de_Human_InnKeeper_pen", null, null, null, "de_Human_clothes_hips", mCol_Blue, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Smith, "same", "Smith", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Smith_apron", null, null, null, "de_Human_Smith_ham", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_Grey, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_Grey, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Jeweler, "same", "Jeweler", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Jeweler_apron", null, null, null, "de_Human_Spellcrafter_wand", null, null, null, "de_Human_clothes_hips", mCol_Yellow, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_Yellow, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_Yellow));
            mCurrentEntity = crEntityHuman(ref de_Human_CreatureManager, "same", "Creature Manager", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_CreatureManager_apron", null, null, null, null, null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Alchemist, "same", "Alchemist", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Alchemist_apron", null, null, null, "de_Human_Alchemist_bottle", null, null, null, "de_Human_clothes_hips", mCol_LegsBrown, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            // Receives the shared rHumanTown_Fisher object rather than a new skin.
            mCurrentEntity = crEntityHuman(ref de_Human_Spellcrafter, "same", "Spell Crafter", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, rHumanTown_Fisher);
            mCurrentEntity = crEntityHuman(ref de_Human_MagicWeaver, "same", "Magic Weaver", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_MagicWeaver_apron", null, null, null, "de_Human_MagicWeaver_linen", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Hunter, "same", "Hunter", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, rHumanTown_Fisher);
            mCurrentEntity = crEntityHuman(ref de_Human_Carpenter, "same", "Carpenter", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Carpenter_apron", null, null, null, "de_Human_Carpenter_saw", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity = crEntityHuman(ref de_Human_Baker, "same", "Baker", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, rHumanTown_Fisher);
            mCurrentEntity = crEntityHuman(ref de_Human_Farmer, "same", "Farmer", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Baker_apron", null, null, null, "de_Human_Farmer_fork", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity = crEntityHuman(ref de_Human_Bookmaker, "same", "Bookmaker", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Bookmaker_apron", null, null, null, "de_Human_Bookmaker_book", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_Blue, "de_Human_trou_legbl", mCol_Yellow, "de_Human_trou_legfu", mCol_Blue, "de_Human_trou_legfl", mCol_Yellow));
            mCurrentEntity = crEntityHuman(ref de_Human_Locksmith, "same", "Locksmith", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, rHumanTown_Fisher);
            mCurrentEntity = crEntityHuman(ref de_Human_PubStaff, "same", "Worker", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Town_shirt_9", null, null, null, null, null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_InnKeeper, "same", "Innkeeper", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_InnKeeper_apron", null, null, null, "de_Human_InnKeeper_pen", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity = crEntityHuman(ref de_Human_Butcher, "same", "Butcher", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Butcher_apron", null, null, null, "de_Human_Butcher_weap", null, null, null, "de_Human_clothes_hips", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            // The faction is set after creation, so King Lorwyck alone becomes immortal while
            // mCurrentFaction stays friendly for Big John's creation call.
            mCurrentEntity = crEntityHuman(ref de_Human_Lorwyck_King, "same", "King Lorwyck", .9f, false, 70, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin("de_Human_Lorwyck_King_body", null, "de_Human_Lorwyck_King_crown", null, null, null, null, null, "de_Human_PubStaff_apron", mCol_LegsGreen, "de_Human_trou_legbu", mCol_Yellow, "de_Human_trou_legbl", mCol_LegsGreen, "de_Human_trou_legfu", mCol_Yellow, "de_Human_trou_legfl", mCol_LegsGreen));
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;
            // Big John passes null for the first eight skin arguments, so only the apron and the
            // four leg parts are named.
            mCurrentEntity = crEntityHuman(ref de_Human_BigJohn, "same", "Big John", .9f, false, 20, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin(null, null, null, null, null, null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;
            // Grandpappy John shares Big John's skin arguments but passes 50 instead of 20 and is
            // also made immortal right after creation.
            mCurrentEntity = crEntityHuman(ref de_Human_GrandPappyJohn, "same", "Grandpappy John", .9f, false, 50, 00, 0, 1f, "ENTITYGUISPRITE", null, 0.5f, defaultNPCAI, null, humanCallbackTile, new cSpineHelper_HumanNPCSkin(null, null, null, null, null, null, null, null, "de_Human_PubStaff_apron", mCol_Grey, "de_Human_trou_legbu", mCol_LegsBrown, "de_Human_trou_legbl", mCol_LegsBrown, "de_Human_trou_legfu", mCol_LegsBrown, "de_Human_trou_legfl", mCol_LegsBrown));
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;

            // npc VS npc EXCEPTIONS

            mCurrentEntity = crEntity(ref de_Ghost_Rena, "soul", "Ancient Soul", 1f, false, 00, 15, 1f, "skeleton_de_Soul-3", 55, .3f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 300, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            // The three entries here all use skeleton_de_Soul-3 and pass 300 where monsters pass
            // 100. They differ only by key, display name and the base skin name written after
            // creation: "3", "0" and "1". Writing the base skin after creation replaces whatever
            // crEntity stored.
            mCurrentEntity.mSpineSkinName_Base = "3";
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;
            // Same arguments as de_Ghost_Rena except the display name, then base skin "0" and the
            // immortal faction.
            mCurrentEntity = crEntity(ref de_GhostlySpirit, "soul", "Ghostly Spirit", 1f, false, 00, 15, 1f, "skeleton_de_Soul-3", 55, .3f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 300, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            mCurrentEntity.mSpineSkinName_Base = "0";
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;
            // Uses the undeadCrawler key with the soul skeleton, so the key and the skeleton come
            // from different families.
            mCurrentEntity = crEntity(ref de_SkeleCrawler_Cal, "undeadCrawler", "Crawler", 1f, false, 00, 15, 1f, "skeleton_de_Soul-3", 55, .3f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 300, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;

            // KLHON FRIEND EXCEPTION
            mCurrentEntity = crEntity(ref de_Faceless, "klhonBard", "KlhonBard", 1.1f, false, 00, 2, 1.7f, "skeleton_de_KlhonBard-0", 48, .25f, DBProjectileTQ.mCombatData_KlhonBard, .54f, 300, null, 1f, null, true, -1, false);
            mCurrentEntity.mSpineSkinName_Base = "2";
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;
            // The friendly Water Gern reuses the KlhonBard combat data and its 1.7f and .54f
            // values, with base skin "1".
            mCurrentEntity = crEntity(ref de_WaterGernFriendly, "waterGern", "Water Gern", 1.1f, false, 00, 2, 1.7f, "skeleton_de_WaterGern-0", 48, .25f, DBProjectileTQ.mCombatData_KlhonBard, .54f, 300, null, 1f, null, true, -1, false);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;

            // ASH HERON FRIEND EXCEPTION
            mCurrentEntity = crEntityHuman(ref de_Bandit_ShadowHeron, "humanNPC", "Bandit Chief", .9f, false, 36, 00, 21, 1f, "ENTITYGUISPRITE", null, .5f, defaultNPCAI, null, 1f, new cSpineHelper_HumanNPCSkin("de_Bandit_Chief_body", null, "de_Human_hair_9", null, "de_Bandit_Chief_sword", null, "de_Bandit_Chief_shield", null, "de_Human_PubStaff_apron", mCol_LegsGreen, "de_Human_trou_legbu", mCol_LegsGreen, "de_Human_trou_legbl", mCol_Grey, "de_Human_trou_legfu", mCol_LegsGreen, "de_Human_trou_legfl", mCol_Grey));
            mCurrentEntity.mFaction = DBFactionTQ.rImmortalFaction;

            // FIRST CHAPTER BOSS - 1
            mCurrentFaction = DBFactionTQ.rAnimalsAggressive;
            // The boss flag is false for the first rat boss only and is set to true before the
            // next boss.
            mDoingBosses = false;
            // All later bosses get this value written to mAIType after creation, replacing the 100
            // or defaultMonsterAI passed in the call.
            int rogueBoss = defaultBossAI;
            mCurrentAudioCollection = rMediumAnimalPA;
            // The first rat boss is scaled .3f, has 1 after its skeleton name and .2f before the
            // trailing null. No mAIType override follows, so it keeps the value passed at
            // creation.
            mCurrentEntity = crEntity(ref rBoss_AshwickSewer_FirstRat, "rat", "Rat", .3f, false, siOfsPlayer, 0, 1f, "skeleton_de_Rat_S-0", 1, 0f, null, 1f, 100, null, .2f, null, true, -1, false);
            // actionOnDeath is called with a switch-process action whose second argument is null.
            // Later bosses assign mAction_OnDeath directly instead.
            actionOnDeath(cAction.crSwitchProcess(7, null));
            itemDrop(DBItemTQ.rRatTooth, .6f);
            // SECTION 2 OF FIRST CHAPTER
            mDoingBosses = true;
            // Passes the integer literal 1 in the float slot where others pass 1f, which C#
            // converts implicitly. The eighth argument is 1.7f.
            mCurrentEntity = crEntity(ref rBoss_AshwickSewer_SewerLurker, "bodymorph", "Bodymorph", .9f, false, siOfsPlayer, 0, 1.7f, "skeleton_de_BodyMorph-0", 10, 0f, null, 1, 100, null, 1f, null, true, -1, false);
            actionOnDeath(cAction.crSwitchProcess(9, null));
            elem(rEarth, .5f);
            itemDrop(DBItemTQ.rFlexibleSkin, .1f);
            fs(cAudioSFXTQ.fs_Slime, null);
            // Replaces the 100 passed at creation with rogueBoss for this boss.
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 2 OF FIRST CHAPTER
            mCurrentAudioCollection = rMediumAggresive;
            // Bosses from here to the Tenkir boss pass 3.2f as the eighth argument. The goblin
            // boss gives both drop pairs 1f.
            mCurrentEntity = crEntity(ref rBoss_LuppiRuins_Goblin, "goblin", "Goblin Fawn", .7f, false, siOfsPlayer, 2, 3.2f, "skeleton_de_Golbin_Fawn-0", 12, 0f, null, 1f, 100, null, 1f, null, true, -1, false);
            actionOnDeath(cAction.crSwitchProcess(23, null));
            itemDrop(DBItemTQ.rGoblinEye, 1f, DBItemTQ.rSnakeSkin_Buckler, 1f);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 3 OF FIRST CHAPTER
            mCurrentEntity = crEntity(ref rBoss_SerpentPit_SerpentBoss, "serpent", "Dark Serpent", .9f, false, siOfsPlayer, 17, 3.2f, "skeleton_de_Serpent_Poison-1", 20, 0f, null, 1f, 100, null, 1f, null, true, 1, false);
            actionOnDeath(cAction.crSwitchProcess(27, null));
            elem(rDark, .4f);
            itemDrop(DBItemTQ.rSerpentTongue, .12f);
            fs(cAudioSFXTQ.fs_Snake, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 4 OF FIRST CHAPTER
            mCurrentAudioCollection = rBoneMan;
            // Also passes 1 in that position and a display name that is empty.
            mCurrentEntity = crEntity(ref rBoss_FortHinuol_TrappedWarrior, "skeleton", "", .6f, false, siOfsPlayer, 17, 3.2f, "skeleton_de_Skeleton-1", 28, 0f, null, 1f, 100, null, 1f, null, true, 1, false);
            actionOnDeath(cAction.crSwitchProcess(38, null));
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .72f);
            mCurrentEntity.mAIType = rogueBoss;

            // SECOND CHAPTER BOSS - 5
            mCurrentAudioCollection = rMediumAggresive;
            // Passes 6 in the position where most entries pass -1. No on-death action is set for
            // this entry.
            mCurrentEntity = crEntity(ref rBoss_GiirhunsDen_Giirhun, "goblin", "Giirhun", .96f, false, siOfsPlayer, 3, 3.2f, "skeleton_de_Golbin_Fawn-6", 45, 0f, null, 1f, 100, null, 1f, null, true, 6, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rGoblinSkin, .1f, DBItemTQ.rGoblinBlood, .3f);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 6 OF THIRD CHAPTER
            mCurrentAudioCollection = rBoneMan;
            mCurrentEntity = crEntity(ref rBoss_GrikkosCave_, "skeleton", "Skeleton Fighter", .9f, false, siOfsPlayer, 00, 3.2f, "skeleton_de_Skeleton-1", 40, .45f, null, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rBone, .12f);
            mCurrentEntity.mSpineSkinName_Base = "1";
            // From here on the on-death switch-process action is stored by assigning
            // mAction_OnDeath directly, so it lands on the entry held in mCurrentEntity.
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(70, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 7 OF THIRD CHAPTER
            mCurrentAudioCollection = rMediumAggresive;
            // A copy of the Kobold Crusader with 56 instead of 50 and 3.2f as the eighth argument,
            // then base skin "6".
            mCurrentEntity = crEntity(ref rBoss_YorgunMine_, "kobold", "Kobold Crusader", 1.2f, false, siOfsPlayer, 13, 3.2f, "skeleton_de_Kobold_Peasant-6", 56, .15f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rKoboldSalts, .1f, DBItemTQ.rKoboldFoot, .3f);
            mCurrentEntity.mSpineSkinName_Base = "6";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(83, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 8 OF THIRD CHAPTER
            mCurrentAudioCollection = rGhostAudio;
            // Copies the Firewrought Spirit but passes null instead of rSpiritGlow, and 65 instead
            // of 74.
            mCurrentEntity = crEntity(ref rBoss_Sinrock_, "spirit", "Firewrought Spirit", 1f, false, siOfsPlayer, 10, 3.2f, "skeleton_de_Spirit-0", 65, .25f, DBProjectileTQ.mCombatData_Spirit_Fire, .8f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rSpiritSaltsFire, .14f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(124, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 9 OF THIRD CHAPTER
            mCurrentAudioCollection = rBoneMan;
            // Copies the Hammer Lord with seventh argument 20 and 75.
            mCurrentEntity = crEntity(ref rBoss_RilesunCrypt_, "skeletonL2H", "Undead Hammer Lord", .9f, false, siOfsPlayer, 20, 3.2f, "skeleton_de_SkeletonLarge_2H", 75, .05f, DBProjectileTQ.mCombatData_SkeleBone_Large, 1f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rBoneCursed, .2f, DBItemTQ.rSkullFragile, .14f);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(169, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 10 OF THIRD CHAPTER
            mCurrentAudioCollection = rMediumAggresive;
            // Copies the Vampire Queen with 80 instead of 90, then base skin "6".
            mCurrentEntity = crEntity(ref rBoss_HouseOfRy_, "vampire", "Vampire Queen", 1.8f, false, siOfsPlayer, 15, 3.2f, "skeleton_de_Vampire-6", 80, .25f, DBProjectileTQ.mCombatData_Vampire, .9f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .85f);
            itemDrop(DBItemTQ.rVampireBlood, .32f, DBItemTQ.rVampireBone, .25f);
            mCurrentEntity.mSpineSkinName_Base = "6";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(171, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 11 OF THIRD CHAPTER
            mCurrentAudioCollection = rLargeAggressive;
            // Copies the Armoured Rhagdolos with seventh argument 20 and 105.
            mCurrentEntity = crEntity(ref rBoss_BlacksteelFortress_, "rhagdolos", "Armoured Rhagdolos", .94f, false, siOfsPlayer, 20, 3.2f, "skeleton_de_Rhagdolos-4", 105, .1f, null, 1f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rRhagdolosBrain, .1f, DBItemTQ.rRhagdolosHorn, .2f);
            mCurrentEntity.mSpineSkinName_Base = "4";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(210, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 12 OF THIRD CHAPTER
            mCurrentAudioCollection = rMediumAggresive;
            // Copies the Skinrit Magi with 85, then base skin "5".
            mCurrentEntity = crEntity(ref rBoss_FeinhallRuin_1_, "skinrit", "Skinrit Magi", .97f, false, siOfsPlayer, 14, 3.2f, "skeleton_de_Skinrit-5", 85, .25f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rLight, .5f);
            itemDrop(DBItemTQ.rSkinritScale, .2f, DBItemTQ.rSkinritFin, .3f);
            mCurrentEntity.mSpineSkinName_Base = "5";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(265, null);
            mCurrentEntity.mAIType = rogueBoss;
            mCurrentAudioCollection = rGhostAudio;
            // BOSS 13 OF THIRD CHAPTER
            mCurrentEntity = crEntity(ref rBoss_FeinhallRuin_2_, "bane", "Molten Bane", .9f, false, siOfsPlayer, 10, 3.2f, "skeleton_de_Bane-0", 100, .15f, DBProjectileTQ.mCombatData_Bane_Fire, .6f, defaultMonsterAI, null, 1f, null, true, -1, false);
            elem(rFire, .5f);
            itemDrop(DBItemTQ.rBaneShard, .10f);
            fs(cAudioSFXTQ.fs_Bane, null);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(268, null);
            mCurrentEntity.mAIType = rogueBoss;
            mCurrentAudioCollection = rMediumAggresive;
            // BOSS 14 OF THIRD CHAPTER
            mCurrentEntity = crEntity(ref rBoss_HoleOfKol_1_, "camel", "Camel", 1.3f, false, siOfsPlayer, 00, 3.2f, "skeleton_de_Camel-0", 80, 0f, DBProjectileTQ.mCombatData_Camel, .86f, 100, null, 1f, null, true, -1, false);
            elem(rFire, .2f);
            itemDrop(DBItemTQ.rCamelHoof, .19f, DBItemTQ.rCamelHump, .12f);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(278, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 15 OF THIRD CHAPTER
            mCurrentEntity = crEntity(ref rBoss_HoleOfKol_2_, "snowman", "Snowman", 1.3f, false, siOfsPlayer, 11, 3.2f, "skeleton_de_Snowman", 90, .15f, DBProjectileTQ.mCombatData_Snowman, .66f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .7f);
            fs(cAudioSFXTQ.fs_Snake, null);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(279, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 16 OF THIRD CHAPTER
            mCurrentEntity = crEntity(ref rBoss_HoleOfKol_3_, "camel", "Hollow Camel", 1.3f, false, siOfsPlayer, 13, 3.2f, "skeleton_de_Camel-1", 100, 0f, DBProjectileTQ.mCombatData_Camel_Dark, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .9f);
            itemDrop(DBItemTQ.rCamelHoof, .44f, DBItemTQ.rCamelHump, .24f);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(283, null);
            mCurrentEntity.mAIType = rogueBoss;
            // BOSS 17 OF THIRD CHAPTER
            mCurrentAudioCollection = rLargeAggressive;
            mCurrentEntity = crEntity(ref rBoss_HoleOfKol_4_, "orijaw", "Dark Orijaw", 1.5f, false, siOfsPlayer, 13, 3.2f, "skeleton_de_Orijaw-2", 110, .1f, DBProjectileTQ.mCombatData_Orijaw_Dark, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .75f);
            itemDrop(DBItemTQ.rOrijawTooth, .2f, DBItemTQ.rOrijawTongue, .167f);
            mCurrentEntity.mSpineSkinName_Base = "2";
            // The second argument of crSwitchProcess is null everywhere else. Here it carries a
            // crUnlockAchievement action for aMisc_HoleOfKol, so the achievement action is passed
            // into the switch-process action.
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(284, cAction.crUnlockAchievement(DBAchievementTQ.aMisc_HoleOfKol, null));
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 18 DEATH PIT
            mCurrentEntity = crEntity(ref rBoss_LeinhartHoard_1_, "felworm", "Felworm", 1f, false, siOfsPlayer, 00, 3.2f, "skeleton_de_Felworm-0", 99, .15f, DBProjectileTQ.mCombatData_Felworm, .5f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rFelwormHide, .19f, DBItemTQ.rFelwormScale, .16f);
            mCurrentEntity.mSpineSkinName_Base = "0";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(297, null);
            mCurrentEntity.mAIType = rogueBoss;
            mCurrentEntity = crEntity(ref rBoss_LeinhartHoard_2_, "felworm", "Horned Felworm", 1.2f, false, siOfsPlayer, 17, 3.2f, "skeleton_de_Felworm-1", 105, .15f, DBProjectileTQ.mCombatData_Felworm, .7f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rFelwormHideGold, .19f, DBItemTQ.rFelwormScaleGold, .16f, DBItemTQ.rFelwormHornGold, .12f);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(300, null);
            mCurrentEntity.mAIType = rogueBoss;
            mCurrentEntity = crEntity(ref rBoss_LeinhartHoard_3_, "felworm", "Crypt Felworm", 1.4f, false, siOfsPlayer, 16, 3.2f, "skeleton_de_Felworm-2", 110, .15f, DBProjectileTQ.mCombatData_Felworm_Crypt, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .65f);
            itemDrop(DBItemTQ.rFelwormHideDark, .12f, DBItemTQ.rFelwormScaleDark, .13f, DBItemTQ.rFelwormHornDark, .1f);
            mCurrentEntity.mSpineSkinName_Base = "2";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(302, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 19 TENKIR DARKWORLD
            mCurrentAudioCollection = rGhostAudio;
            // The Mega Bane boss has no elem or itemDrop call, and uses fs_Ghost instead of
            // fs_Bane.
            mCurrentEntity = crEntity(ref rBoss_TenkirHide_, "bane", "Mega Bane", 1.3f, false, siOfsPlayer, 22, 3.2f, "skeleton_de_Bane-5", 110, .05f, DBProjectileTQ.mCombatData_Bane_Mega, .8f, defaultMonsterAI, null, 1f, null, true, -1, false);
            fs(cAudioSFXTQ.fs_Ghost, null);
            mCurrentEntity.mSpineSkinName_Base = "5";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(316, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 20 Krinsor Dam
            mCurrentAudioCollection = rLargeAggressive;
            // The eighth argument rises to 4.5f from this boss on, up to the cursed lair and
            // Valchist shadow bosses.
            mCurrentEntity = crEntity(ref rBoss_KrinsorDam_, "horScremmer", "Spitten HorScremmer", 1.2f, false, siOfsPlayer, 16, 4.5f, "skeleton_de_HorScremmer-1", 110, .035f, DBProjectileTQ.mCombatData_Horscremmer, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .85f);
            itemDrop(DBItemTQ.rHorScremmerBone, .19f, DBItemTQ.rHorScremmerDarkHeart, .13f);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(366, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 21 Shattered Mine
            mCurrentAudioCollection = rMediumAggresive;
            // The Demonspawn boss uses fs_Ghost rather than fs_FlyL.
            mCurrentEntity = crEntity(ref rBoss_ShatterdMine_, "demon", "Demonspawn", 1.1f, false, siOfsPlayer, 10, 4.5f, "skeleton_de_Demonspawn-0", 115, .1f, DBProjectileTQ.mCombatData_DemonSpawn, .86f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rDemonWing, .14f, DBItemTQ.rDemonHorn, .2f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            mCurrentEntity.mSpineSkinName_Base = "0";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(409, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 22 Minhern
            mCurrentAudioCollection = rMediumAggresive;
            // Copies the Golden Berry-Wolf with 120 and base skin "2".
            mCurrentEntity = crEntity(ref rBoss_Minhern_, "wineWolf", "Golden Berry-Wolf", 1.7f, false, siOfsPlayer, 22, 4.5f, "skeleton_de_WineWolf-2", 120, 0f, DBProjectileTQ.mCombatData_Winewolf, .9f, 100, null, 1f, null, true, -1, false);
            itemDrop(DBItemTQ.rWineWolf_Fang, .2f);
            mCurrentEntity.mSpineSkinName_Base = "2";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(434, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 23 FELDNIR'S LAST STAND
            mCurrentAudioCollection = rLargeAggressive;
            // Two bosses in a row with ids 442 and 443. Only the second sets a base skin.
            mCurrentEntity = crEntity(ref rBoss_FeldnirsLastStand_1_, "kusmuti", "Kusmuti Demon", 1.2f, false, siOfsPlayer, 10, 4.5f, "skeleton_de_KusmutiDemon", 125, .02f, DBProjectileTQ.mCombatData_Default_SpiderL, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .8f);
            itemDrop(DBItemTQ.rKusmutiTongue, .25f, DBItemTQ.rKusmutiHeart, .13f);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(442, null);
            mCurrentEntity.mAIType = rogueBoss;
            mCurrentEntity = crEntity(ref rBoss_FeldnirsLastStand_2_, "spiritWalker", "Bloodied Spirit Walker", 1.4f, false, siOfsPlayer, 15, 4.5f, "skeleton_de_SpiritWalker-1", 135, .1f, DBProjectileTQ.mCombatData_SpiritWalker, .78f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .6f);
            itemDrop(DBItemTQ.rSpiritWalkerHeart, .16f);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(443, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 24 Clan Magus
            mCurrentEntity = crEntity(ref rBoss_ClanMagus_, "lich", "Abyssal Lich", 1.34f, false, siOfsPlayer, 13, 4.5f, "skeleton_de_Lich-2", 150, .05f, DBProjectileTQ.mCombatData_Lich, .8f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            itemDrop(DBItemTQ.rLichBlood, .13f, DBItemTQ.rLichSkull, .1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(452, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 25 HALSTROM CASTLE
            mCurrentEntity = crEntity(ref rBoss_HalstormCastle_IceGuardian, "dragon", "Ice Guardian", 1.4f, false, siOfsPlayer, 11, 4.5f, "skeleton_de_Dragon-0", 150, .02f, DBProjectileTQ.de_Dragon_Ice, .81f, 100, null, 1f, null, true, -1, false);
            elem(rIce, .84f);
            itemDrop(DBItemTQ.rDragonHorn, .1f, DBItemTQ.rDragonScaleIce, .12f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(499, null);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 26 CURSED LAIR
            mCurrentAudioCollection = rMediumAggresive;
            // Copies the Emperor Demonspawn with 170 and base skin "1".
            mCurrentEntity = crEntity(ref rBoss_CursedLair_, "demon", "Emperor Demonspawn", 1.4f, false, siOfsPlayer, 13, 4.5f, "skeleton_de_Demonspawn-1", 170, .08f, DBProjectileTQ.mCombatData_DemonSpawn_Emperor, .97f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .7f);
            itemDrop(DBItemTQ.rDemonWingBlack, .2f, DBItemTQ.rDemonHornBlack, .1f);
            fs(cAudioSFXTQ.fs_Ghost, null);
            mCurrentEntity.mSpineSkinName_Base = "1";
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(513, null);
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 27 VALCHIST BOSS - SHADOW
            mCurrentAudioCollection = rLargeAggressive;
            // The heart value here is the plain .02f with no dragonMonsterCostMult, and the float
            // after 220 is .01f.
            mCurrentEntity = crEntity(ref de_Valchist_Shadow, "valchist", "Valchist", 1.75f, false, siOfsPlayer, 22, 4.5f, "skeleton_de_Valchist-0", 220, .01f, DBProjectileTQ.de_Dragon_Valchist, .83f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .84f);
            itemDrop(DBItemTQ.rValchistHorn, .05f, DBItemTQ.rValchistHeart, .02f);
            fs(null, cAudioSFXTQ.fs_FlyL);
            mCurrentEntity.mAction_OnDeath = cAction.crSwitchProcess(572, null);
            mCurrentEntity.mSpineSkinName_Base = "2";
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 28 ERTHIL BOSS MIII
            mCurrentEntity = crEntity(ref de_Erthil, "lich", "Lich", 1f, false, siOfsPlayer, 22, 600f, "skeleton_de_Lich-0", 280, .5f, DBProjectileTQ.mCombatData_Lich, .05f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .5f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            mCurrentEntity.mAction_OnDeath = cAction.crCutsceneRequestSimpleID(10, null);
            mCurrentEntity.mSpineSkinName_Base = "4";
            mCurrentEntity.mAIType = rogueBoss;

            // BOSS 29 FINAL BOSS
            mCurrentAudioCollection = rGhostAudio;
            // Uses the sireOfDeath key with the Valchist-0 skeleton, 350, and 8f as the eighth
            // argument. Its on-death action requests cutscene 25.
            mCurrentEntity = crEntity(ref de_SireOfDeath, "sireOfDeath", "Sire of Death", 1.9f, false, siOfsPlayer, 30, 8f, "skeleton_de_Valchist-0", 350, .01f, DBProjectileTQ.de_SireOfDeath, .83f, 100, null, 1f, null, true, -1, false);
            elem(rDark, .84f);
            fs(cAudioSFXTQ.fs_FlyL, null);
            mCurrentEntity.mAction_OnDeath = cAction.crCutsceneRequestSimpleID(25, null);
            mCurrentEntity.mAIType = rogueBoss;

            mCurrentAudioCollection = rBoneMan;
            // Three Dark Rolls entries pass defaultBossAI directly and colour every skin part with
            // mCol_DarkRolls. Scale runs 1.1f, 1.3f, 1.65f and the integer 70, 100, 200.
            mCurrentEntity = crEntityHuman(ref de_Boss_DarkRolls1, "humanNPC", "Dark Rolls", 1.1f, false, 70, 00, 0, .3f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, .5f, defaultBossAI, null, 8f, new cSpineHelper_HumanNPCSkin("de_Human_Town_Guard_Ranged_body", mCol_DarkRolls, "de_Human_Town_Guard_Ranged_helm", mCol_DarkRolls, "de_Human_Town_Guard_sword", mCol_DarkRolls, "de_Human_Town_Guard_shield", mCol_DarkRolls, "de_Human_clothes_hips", mCol_DarkRolls, "de_Human_trou_legbu", mCol_DarkRolls, "de_Human_trou_legbl", mCol_DarkRolls, "de_Human_trou_legfu", mCol_DarkRolls, "de_Human_trou_legfl", mCol_DarkRolls));
            mCurrentEntity = crEntityHuman(ref de_Boss_DarkRolls2, "humanNPC", "Dark Rolls", 1.3f, false, 100, 00, 13, .3f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, .5f, defaultBossAI, null, 8f, new cSpineHelper_HumanNPCSkin("de_Human_Town_Guard_Ranged_body", mCol_DarkRolls, "de_Human_Town_Guard_Ranged_helm", mCol_DarkRolls, "de_Human_Town_Guard_sword", mCol_DarkRolls, "de_Human_Town_Guard_shield", mCol_DarkRolls, "de_Human_clothes_hips", mCol_DarkRolls, "de_Human_trou_legbu", mCol_DarkRolls, "de_Human_trou_legbl", mCol_DarkRolls, "de_Human_trou_legfu", mCol_DarkRolls, "de_Human_trou_legfl", mCol_DarkRolls));
            mCurrentEntity = crEntityHuman(ref de_Boss_DarkRolls3, "humanNPC", "Dark Rolls", 1.65f, false, 200, 00, 13, 1.2f, "ENTITYGUISPRITE", DBProjectileTQ.mCombatData_Guard_Melee, .5f, defaultBossAI, null, 8f, new cSpineHelper_HumanNPCSkin("de_Human_Town_Guard_Ranged_body", mCol_DarkRolls, "de_Human_Town_Guard_Ranged_helm", mCol_DarkRolls, "de_Human_Town_Guard_sword", mCol_DarkRolls, "de_Human_Town_Guard_shield", mCol_DarkRolls, "de_Human_clothes_hips", mCol_DarkRolls, "de_Human_trou_legbu", mCol_DarkRolls, "de_Human_trou_legbl", mCol_DarkRolls, "de_Human_trou_legfu", mCol_DarkRolls, "de_Human_trou_legfl", mCol_DarkRolls));

            // Restores the medium collection for the banker that follows.
            mCurrentAudioCollection = rMediumAggresive;
            // other crap
            mCurrentFaction = DBFactionTQ.rFriendlyCharacter;
            // The banker is created under rFriendlyCharacter with 300 in the AI position and the
            // GUI sprite name.
            mCurrentEntity = crEntity(ref de_Grintel_Banker, "grintelBanker", "Grintel", 1f, false, 00, 00, 1f, "ENTITYGUISPRITE", 20, 0f, DBProjectileTQ.mCombatData_Default_SpiderL, .86f, 300, null, 1f, null, true, -1, false);
            fs(null, cAudioSFXTQ.fs_FlyS);

            // mCurrentFaction itself is set to immortal here, so both mounts are created in it
            // without an override afterwards.
            mCurrentFaction = DBFactionTQ.rImmortalFaction;
            mCurrentEntity = crEntity(ref de_Camel_Mount, "camel_Mount", "Camel", 1.3f, false, 00, 0, 1f, "skeleton_de_Camel-0", 20, 0f, DBProjectileTQ.mCombatData_Default_SpiderL, .86f, 700, null, 1f, null, true, -1, false);
            // Both mount entries get the same DBMountTQ.rCamel data. They differ only by the base
            // skin "1" written to the black mount.
            mCurrentEntity.mMountData = DBMountTQ.rCamel;
            mCurrentEntity = crEntity(ref de_Camel_Mount_Black, "camel_Mount", "Camel", 1.3f, false, 00, 0, 1f, "skeleton_de_Camel-0", 20, 0f, DBProjectileTQ.mCombatData_Default_SpiderL, .86f, 700, null, 1f, null, true, -1, false);
            mCurrentEntity.mMountData = DBMountTQ.rCamel;
            mCurrentEntity.mSpineSkinName_Base = "1";

            // DONE!!
            DBEntity.mEntityData_PlayerStartingDataArray = new cEntityData[] { de_Player_0 };
            // Only de_Player_0 goes into the starting array, so the other seven player entries are
            // not in it. The dead sprite is fetched from the atlas by name after every entry
            // exists.
            DBEntity.mSprite_CreatureGUIOnly_Dead = cGameSettings.mSpriteAtlas_GameEntity_GUIOnly.GetSprite("creature_Dead");
            // mTotal is read without being set in this method. It is logged once, as the last
            // step.
            cUtil.log("Database Entity loaded! Total=" + mTotal);
        }
    }
}
