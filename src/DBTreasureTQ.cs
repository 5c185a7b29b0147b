/*
 * Builds a fixed table of treasure entries, each holding an inventory of up to eight item stacks,
 * and writes or reads the per-game state of those inventories to a binary save stream.
 * loadDatabase sizes the shared table, seeds UnityEngine.Random, fills each index through the
 * crItem overloads, and then restores the generator. Each crItem overload puts its stacks into
 * consecutive slots of a new ten-slot inventory and hands that inventory to the inherited cr.
 * toSaveString and parseFromSaveString_ are static and work on the shared mData and mTotal, so
 * their byte layouts must stay in step: an int count, one tag byte per entry, and for tag 3 an
 * item count followed by that many items.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Subclass of DBTreasure whose overridden loadDatabase supplies the table contents. The save and
/// load methods are static, so they act on the shared mData and mTotal rather than on this
/// instance.
/// </summary>
public class DBTreasureTQ : DBTreasure
{

    /// <summary>
    /// Registers the new object as the inherited mInstance. If several DBTreasureTQ objects are
    /// built, mInstance refers to the last one constructed.
    /// </summary>
    public DBTreasureTQ()
    {
        mInstance = this;
    }


    /// <summary>
    /// Fills the table in a fixed order while the generator is seeded, so every UnityEngine.Random
    /// draw made during this method gives the same values on every run. Inserting, removing or
    /// reordering an entry that draws a random value shifts the values seen by every later draw in
    /// this method.
    /// </summary>
    public override void loadDatabase()
    {
        // Keep this size above the highest index passed to cr below. The entries below use indices
        // 0 through 298, so an entry at 300 or higher needs this number raised first.
        setArraySize(300);

        // Cached in a local so the many gold stacks below can refer to it briefly; it is read
        // once, before any entry is built.
        cItemData rGold = DBItemTQ.rGold;

        // The current generator state is captured before seeding with 865 and is put back at the
        // end of the method. Code that runs after loadDatabase therefore continues from its own
        // random sequence, untouched by the fixed seed used here.
        UnityEngine.Random.State previousState = UnityEngine.Random.state; UnityEngine.Random.InitState(865);

        // Index 0 is given no inventory and an empty name. parseFromSaveString_ also writes to
        // entry 0 for every save record past mTotal, so this entry absorbs surplus records from a
        // longer save.
        cr(0, null, 1, null, null, "");

        // Uses the three-pair overload: slot 0 gets 3 wooden arrows, slot 1 one wooden axe, slot 2
        // three small health items. create_AddBuff is then called on the returned cTreasureData
        // with a random first argument and 3 as the second.
        crItem(1, 0, 354, 572, DBItemTQ.rWoodenArrow, 3, DBItemTQ.rWood_Axe, 1, DBItemTQ.rHealth_S, 3).create_AddBuff(cUtil.randomInt(1, 5), 3);

        // Gold can sit in any slot; here it is slot 0 with quantity 133, followed by a belt in
        // slot 1 and 5 health items in slot 2.
        crItem(2, 0, 373, 625, rGold, 133, DBItemTQ.rCloth_Belt, 1, DBItemTQ.rHealth_S, 5).create_AddBuff(cUtil.randomInt(1, 5), 2);

        // Four pairs fill slots 0 to 3. No create_AddBuff call follows, so this entry makes no
        // random draw and does not shift the sequence for later entries.
        crItem(3, 1, 386, 623, DBItemTQ.rQuestItem_SpecialIngredients, 1, DBItemTQ.rCrossbowBolt_Iron, 4, DBItemTQ.rCarrot, 2, DBItemTQ.rWater, 3);

        // Gold goes last here, in slot 2, showing that the slot follows argument position and not
        // item type.
        crItem(4, 1, 380, 689, DBItemTQ.rWood_Axe, 1, DBItemTQ.rWood_Shiv, 1, rGold, 14);
        crItem(5, 1, 384, 689, DBItemTQ.rWood_HeavySword, 1, DBItemTQ.rWood_Sharpstick, 1, rGold, 3, DBItemTQ.rApple, 2);

        crItem(6, 1, 363, 655, DBItemTQ.rBarbedArrow, 6, DBItemTQ.rCabbage, 3, DBItemTQ.rPotato, 6, DBItemTQ.rHealth_S, 10);

        crItem(7, 1, 386, 683, DBItemTQ.rWood_GlowingStick, 1, rGold, 26, DBItemTQ.rCloth_Bandana, 1, DBItemTQ.rCloth_Gloves, 1);

        // Uses DBItem.mDefaultItemCrystalBean, while later entries use DBItemTQ.rCrystalBean. Both
        // are passed through as given, so each entry gets whichever reference is named on its own
        // line.
        crItem(8, 0, 377, 549, DBItem.mDefaultItemCrystalBean, 1, rGold, 62, DBItemTQ.rSnakeLined_Belt, 1);

        // Seven pairs select the seven-item overload. rHealth_S appears twice, once in slot 2 with
        // quantity 2 and once in slot 6 with quantity 3, because each pair is placed at its own
        // slot index.
        crItem(9, 0, 316, 547, DBItemTQ.rCrossbowBolt_Iron, 12, DBItemTQ.rWood_Sword, 1, DBItemTQ.rHealth_S, 2, rGold, 3, DBItemTQ.rBreadRoll_S, 3, DBItemTQ.rWoodPlated_Shoes, 1, DBItemTQ.rHealth_S, 3).create_AddBuff(cUtil.randomInt(1, 5), 4);
        // Six pairs fill slots 0 through 5 and leave slots 6 to 9 of the ten-slot inventory
        // untouched.
        crItem(10, 0, 320, 601, DBItemTQ.rWater, 3, DBItemTQ.rHealth_S, 2, DBItemTQ.rCloth_Shorts, 1, rGold, 17, DBItemTQ.rWood_Club, 1, DBItemTQ.rWrigglingSpiderLeg, 1);

        crItem(11, 2, 333, 624, DBItemTQ.rPower_S, 2, DBItemTQ.rHealth_S, 7, rGold, 37, DBItemTQ.rSeasoning_S, 2);

        crItem(12, 2, 309, 688, DBItemTQ.rBarbedArrow, 13, DBItemTQ.rHealth_S, 4, DBItemTQ.rCloth_Vest, 1, DBItemTQ.rWoodenArrow, 10, DBItemTQ.rCloth_Cuffs, 1);

        // The buff call draws one random value; its position among the other draws in this method
        // decides which value it gets from the seeded sequence.
        crItem(13, 2, 300, 571, DBItemTQ.rMana_S, 1, DBItemTQ.rCloth_Wrap, 1, DBItemTQ.rCloth_Sandals, 1, rGold, 3).create_AddBuff(cUtil.randomInt(1, 5), 3);

        crItem(14, 0, 340, 609, DBItemTQ.rHealth_S, 1, DBItemTQ.rHealth_S, 3, rGold, 13, DBItemTQ.rBreadRoll_S, 3).create_AddBuff(cUtil.randomInt(1, 5), 6);

        crItem(15, 0, 318, 610, DBItemTQ.rHealth_S, 3, rGold, 24, DBItemTQ.rBarbedArrow, 8, DBItemTQ.rRedBerries, 1);

        crItem(16, 0, 283, 686, rGold, 38, DBItemTQ.rPeach, 3).create_AddBuff(cUtil.randomInt(1, 5), 5);

        // Eight arguments after the coordinates would overflow no overload. This line passes
        // exactly eight item pairs, the largest count any crItem overload accepts.
        crItem(17, 0, 281, 658, DBItemTQ.rMana_S, 1, rGold, 9, DBItemTQ.rHealth_S, 5, DBItemTQ.rIron_Club, 1, DBItemTQ.rPotato, 3, DBItemTQ.rIron_LongSword, 1, DBItemTQ.rHoney, 1, DBItemTQ.rIron_Sword, 1);

        crItem(18, 0, 325, 747, DBItemTQ.rMana_S, 2, rGold, 49, DBItemTQ.rRawMeat_S, 1, DBItemTQ.rPower_S, 2, DBItemTQ.rSnakeskin_Bandana, 1);

        crItem(19, 0, 271, 685, rGold, 1, DBItemTQ.rCrossbowBolt_Iron, 12, DBItemTQ.rApple, 3, DBItemTQ.rIron_BastardSword, 1, DBItemTQ.rSnakeskin_Cuffs, 1, DBItemTQ.rPotatoBrew, 1, DBItemTQ.rBandage_M, 1, DBItemTQ.rLegTrap_S, 4);

        crItem(20, 0, 233, 731, rGold, 93, DBItemTQ.rIron_Pole, 1, DBItemTQ.rHealth_S, 7, DBItemTQ.rOak_LongBow, 1, DBItemTQ.rCooking_BasicSalad, 2, DBItemTQ.rSnakeskin_Vest, 1).create_AddBuff(cUtil.randomInt(1, 5), 7);

        crItem(21, 0, 206, 639, rGold, 74, DBItemTQ.rAlchemy_Catalyst_M, 2, DBItemTQ.rSnakeskin_Mitts, 1, DBItemTQ.rIron_Axe, 1).create_AddBuff(cUtil.randomInt(1, 5), 10);

        crItem(22, 0, 396, 686, DBItemTQ.rHealth_S, 10, DBItemTQ.rIron_LongCleaver, 1, DBItemTQ.rSnakeskin_Shorts, 1, rGold, 82, DBItemTQ.rHaste_S, 2);

        crItem(23, 0, 353, 676, DBItemTQ.rHeatedSnakeSkin, 1, rGold, 348, DBItemTQ.rIron_SpikedMace, 1, DBItemTQ.rIron_ShortSword, 1, DBItemTQ.rWisdom_S, 1, DBItemTQ.rRawMeat_M, 3, DBItemTQ.rSnakeskin_Sandals, 1, DBItemTQ.rRedBerries, 4).create_AddBuff(cUtil.randomInt(1, 5), 9);

        crItem(24, 4, 248, 466, rGold, 73, DBItemTQ.rCloth_Wrap, 1, DBItemTQ.rCotton_Boots, 1).create_AddBuff(cUtil.randomInt(1, 5), 10);
        crItem(25, 4, 323, 473, rGold, 35, DBItemTQ.rWoodPlated_Schynbald, 1, DBItemTQ.rScroll_Str, 1);

        crItem(26, 4, 262, 539, rGold, 13, DBItemTQ.rIron_Hatchet, 1, DBItemTQ.rHealth_S, 3, DBItemTQ.rBarbedArrow, 6, DBItemTQ.rIron_HeavyShield, 1).create_AddBuff(cUtil.randomInt(1, 5), 11);
        crItem(27, 4, 374, 585, rGold, 82, DBItemTQ.rLeather_Necklace, 1, DBItemTQ.rSnakeSkin_Shield, 1);

        crItem(28, 4, 438, 566, rGold, 11, DBItemTQ.rDragonWing, 1, DBItemTQ.rScroll_Itl, 1).create_AddBuff(cUtil.randomInt(1, 5), 13);
        crItem(29, 5, 351, 536, rGold, 8, DBItemTQ.rScroll_Exp, 1, DBItemTQ.rCotton_Hat, 1).create_AddBuff(cUtil.randomInt(1, 5), 12);
        crItem(30, 5, 320, 522, rGold, 36, DBItemTQ.rScroll_Wis, 1, DBItemTQ.rCrossbowBolt_Iron, 22, DBItemTQ.rIron_LongCleaver, 1, DBItemTQ.rIron_Dagger, 1);
        crItem(31, 0, 381, 509, rGold, 45, DBItemTQ.rSpawnPortalStone, 1, DBItemTQ.rScroll_Exp, 1).create_AddBuff(cUtil.randomInt(1, 5), 14);
        crItem(32, 4, 385, 517, rGold, 28, DBItemTQ.rScroll_BeastTale, 1, DBItemTQ.rHealth_S, 4, DBItemTQ.rCloth_Cuffs, 1);
        // Three pairs, with 1843 gold in slot 1 and 3 portal stones in slot 2. Quantities are
        // long, so large gold amounts pass through unchanged.
        crItem(33, 4, 395, 556, rGold, 28, DBItemTQ.rQuestItem_SlateOfPoetry, 1, DBItemTQ.rIron_PlatedShoes, 1);

        crItem(34, 2, 320, 581, DBItemTQ.rCrossbowBolt_Wooden, 29, DBItemTQ.rWoodPlated_Gloves, 1, DBItemTQ.rWood_CrossBow, 1, rGold, 52, DBItemTQ.rBreadRoll_S, 1);
        crItem(35, 0, 340, 492, DBItemTQ.rSilk_Shorts, 1, DBItemTQ.rWood_CrossBow, 1, DBItemTQ.rWoodPlated_Gloves, 1, rGold, 56, DBItemTQ.rCrossbowBolt_Gold, 12, DBItemTQ.rSpiderFang_Necklace, 1);

        crItem(36, 0, 381, 426, DBItemTQ.rWoodPlated_Bracers, 1, rGold, 85, DBItemTQ.rSilk_Hat, 1);
        crItem(37, 0, 331, 486, DBItemTQ.rIron_Schynbalds, 1, rGold, 122, DBItemTQ.rSnakeSkin_Buckler, 1, DBItemTQ.rIron_LongHammer, 1, DBItemTQ.rIron_Pole, 1);

        crItem(38, 6, 331, 529, DBItemTQ.rSnakeskin_StuddedBracrers, 1, rGold, 23, DBItemTQ.rIron_Rondel, 1).create_AddBuff(cUtil.randomInt(1, 5), 18);
        crItem(39, 6, 373, 534, DBItemTQ.rSnakeSkin_Necklace, 1, DBItemTQ.rBoneArrow, 23, DBItemTQ.rDimlit_LegWraps, 1, rGold, 65, DBItemTQ.rIron_WarMace, 1).create_AddBuff(cUtil.randomInt(1, 5), 16);
        crItem(40, 6, 419, 533, DBItemTQ.rSnakeskin_Sandals, 1, rGold, 54, DBItemTQ.rCotton_Tunic, 1, DBItemTQ.rOak_LongBow, 1);

        crItem(41, 6, 383, 503, DBItemTQ.rSilk_Boots, 1, rGold, 32, DBItemTQ.rSteelArrow, 7, DBItemTQ.rSnakeskin_Mitts, 1, DBItemTQ.rSnakeskin_StuddedLeggings, 1);
        crItem(42, 6, 463, 440, DBItemTQ.rSnakeskin_StuddedJacket, 1, rGold, 78, DBItemTQ.rSilk_Gloves, 1, DBItemTQ.rIron_Gauntlets, 1).create_AddBuff(cUtil.randomInt(1, 5), 13);

        crItem(43, 6, 341, 425, DBItemTQ.rOak_TunedCrossBow, 1, rGold, 6, DBItemTQ.rSteelChain_Cuffs, 1).create_AddBuff(cUtil.randomInt(1, 5), 15);
        crItem(44, 6, 351, 411, DBItemTQ.rQuestItem_MagicSaw, 1, rGold, 62, DBItemTQ.rGoblinCraft_Necklace, 1);
        crItem(45, 6, 324, 505, DBItemTQ.rIron_GreatShield, 1, rGold, 68, DBItemTQ.rSteel_Schynbalds, 1);

        crItem(46, 7, 453, 545, DBItemTQ.rSteel_LightShield, 1, rGold, 15, DBItemTQ.rIron_Bracers, 1);
        crItem(47, 7, 588, 621, DBItemTQ.rSilk_Vest, 1, rGold, 78, DBItemTQ.rSnakeskin_Hood, 1, DBItemTQ.rIron_Club, 1);
        crItem(48, 7, 616, 700, DBItemTQ.rIron_HalfHelm, 1, rGold, 85, DBItemTQ.rSteel_PlatedShoes, 1).create_AddBuff(cUtil.randomInt(1, 5), 15);
        crItem(49, 7, 559, 712, DBItemTQ.rSnakeskin_StuddedGloves, 1, rGold, 57, DBItemTQ.rAmuletFromBeyond, 1, DBItemTQ.rWood_MidStaff, 1);
        crItem(50, 7, 557, 680, DBItemTQ.rBrittle_Ring, 1, rGold, 8, DBItemTQ.rSilk_Hood, 1, DBItemTQ.rIron_Mail, 1).create_AddBuff(cUtil.randomInt(1, 5), 17);
        crItem(51, 7, 460, 704, DBItemTQ.rIron_GreatAxe, 1, DBItemTQ.rCrossbowBolt_Tempered, 12, DBItemTQ.rSteel_Bludgeon, 1, rGold, 23, DBItemTQ.rSteel_HeavyShield, 1);
        crItem(52, 7, 392, 609, DBItemTQ.rGold_Schynbalds, 1, rGold, 120, DBItemTQ.rIron_LongSpear, 1, DBItemTQ.rSteel_Dagger, 1);

        crItem(53, 0, 387, 630, DBItemTQ.rSteel_Sword, 1, rGold, 515, DBItemTQ.rSteel_GreatShield, 1, DBItemTQ.rIron_GiantAxe, 1);

        crItem(54, 8, 472, 467, DBItemTQ.rScroll_End, 1, rGold, 33, DBItemTQ.rSteel_Hatchet, 1);
        crItem(55, 8, 520, 519, DBItemTQ.rSteel_HeavyClub, 1, rGold, 12, DBItemTQ.rGold_PlatedShoes, 1);
        crItem(56, 8, 591, 527, DBItemTQ.rIron_Claymore, 1, rGold, 123, DBItemTQ.rSteelChain_Cap, 1).create_AddBuff(cUtil.randomInt(1, 5), 18);
        crItem(57, 8, 500, 544, DBItemTQ.rSnakeLined_Cape, 1, rGold, 256, DBItemTQ.rSteelChain_Mitts, 1, DBItemTQ.rScroll_Exp, 1, DBItemTQ.rSteelChain_Shorts, 1).create_AddBuff(cUtil.randomInt(1, 5), 20);
        crItem(58, 8, 473, 554, DBItemTQ.rScroll_Dex, 1, rGold, 65, DBItemTQ.rDarkArrow, 12, DBItemTQ.rSteelChain_Shoes, 1);
        crItem(59, 8, 483, 556, DBItemTQ.rIron_PlateMail, 1, rGold, 12, DBItemTQ.rIron_Ring, 1, DBItemTQ.rOak_GiantCrossBow, 1).create_AddBuff(cUtil.randomInt(1, 5), 25);
        crItem(60, 8, 520, 601, DBItemTQ.rWood_Augmenter, 1, rGold, 67, DBItemTQ.rCrossbowBolt_Knight, 21, DBItemTQ.rSteelChain_Vest, 1);
        crItem(61, 8, 450, 473, DBItemTQ.rSteel_BroadAxe, 1, rGold, 105, DBItemTQ.rSteel_Rondel, 1, DBItemTQ.rSteel_ShortBow, 1);
        crItem(62, 8, 538, 559, DBItemTQ.rSpellweave_Shorts, 1, rGold, 561, DBItemTQ.rDimlit_HandCharms, 1, DBItemTQ.rSteelChain_Vambraces, 1).create_AddBuff(cUtil.randomInt(1, 5), 21);
        crItem(63, 8, 423, 558, DBItemTQ.rIron_Mace, 1, rGold, 127, DBItemTQ.rGold_KiteShield, 1, DBItemTQ.rCrystalBean, 1);
        crItem(64, 0, 479, 555, DBItemTQ.rSteel_LongSword, 1, rGold, 27, DBItemTQ.rSpawnPortalStone, 1, DBItemTQ.rSteel_Spear, 1);

        crItem(65, 9, 529, 469, DBItemTQ.rGold_LightShield, 1, rGold, 120, DBItemTQ.rSteel_Gauntlets, 1, DBItemTQ.rSteel_Bracers, 1).create_AddBuff(cUtil.randomInt(1, 5), 22);

        crItem(66, 9, 513, 454, DBItemTQ.rSteelChain_Jacket, 1, rGold, 153, DBItemTQ.rSilk_Tunic, 1, DBItemTQ.rGold_LongHammer, 1);
        crItem(67, 9, 469, 498, DBItemTQ.rSteelChain_StuddedGloves, 1, rGold, 186, DBItemTQ.rDimlit_GemBoots, 1).create_AddBuff(cUtil.randomInt(1, 5), 25);
        crItem(68, 9, 541, 502, DBItemTQ.rSteel_LightBow, 1, rGold, 127, DBItemTQ.rFireArrow, 15, DBItemTQ.rSteel_Hauberk, 1);
        crItem(69, 9, 523, 553, DBItemTQ.rQuestItem_StolenGoods, 1, rGold, 13, DBItemTQ.rCrossbowBolt_Ice, 21, DBItemTQ.rSteelChain_Cowl, 1).create_AddBuff(cUtil.randomInt(1, 5), 26);

        crItem(70, 9, 536, 417, DBItemTQ.rLeisure_Book, 1, rGold, 71, DBItemTQ.rLightArrow, 8, DBItemTQ.rIron_Helm, 1, DBItemTQ.rSteel_Claymore, 1).create_AddBuff(cUtil.randomInt(1, 5), 28);
        crItem(71, 9, 541, 502, DBItemTQ.rGoldChain_Shoes, 1, rGold, 52, DBItemTQ.rDimlit_Crown, 1);

        crItem(72, 9, 565, 510, DBItemTQ.rOak_Wand, 1, rGold, 120, DBItemTQ.rSteelChain_StuddedLeggings, 1);
        crItem(73, 10, 536, 547, DBItemTQ.rSteel_Halberd, 1, DBItemTQ.rGold_GreatCrossBow, 1, rGold, 201, DBItemTQ.rGoldChain_Mitts, 1).create_AddBuff(cUtil.randomInt(1, 5), 24);
        crItem(74, 10, 546, 566, DBItemTQ.rGold_ShortBow, 1, DBItemTQ.rNaiad_WingLacedCuffs, 1, rGold, 120, DBItemTQ.rSteel_DaneAxe, 1);
        crItem(75, 10, 545, 535, DBItemTQ.rIron_Ring, 1, rGold, 232, DBItemTQ.rGold_GreatShield, 1, DBItemTQ.rOak_InfusedWand, 1).create_AddBuff(cUtil.randomInt(1, 5), 26);
        crItem(76, 10, 559, 531, DBItemTQ.rFur_Cape, 1, rGold, 127, DBItemTQ.rSteel_Cuirass, 1, DBItemTQ.rGold_Gloves, 1, DBItemTQ.rCreature_MorphStone_M, 1);

        crItem(77, 10, 536, 615, DBItemTQ.rSteel_KettleHat, 1, rGold, 22, DBItemTQ.rGoldChain_Boots, 1, DBItemTQ.rIron_SpikedMace, 1).create_AddBuff(cUtil.randomInt(1, 5), 29);
        crItem(78, 10, 489, 537, DBItemTQ.rGold_HeavyClub, 1, DBItemTQ.rSteel_Ring, 1, rGold, 720, DBItemTQ.rBoned_Necklace, 1, DBItemTQ.rGold_GreatSword, 1);
        crItem(79, 10, 473, 560, DBItemTQ.rGold_Hatchet, 1, rGold, 122, DBItemTQ.rGoldChain_Vest, 1);
        crItem(80, 10, 501, 558, DBItemTQ.rCursedBone, 1, rGold, 1843, DBItemTQ.rSpawnPortalStone, 3);

        crItem(81, 11, 847, 488, DBItemTQ.rScroll_Luck, 1, rGold, 122, DBItemTQ.rGold_Sword, 1, DBItemTQ.rGold_Pole, 1);
        crItem(82, 11, 827, 510, DBItemTQ.rGold_Bracers, 1, rGold, 107, DBItemTQ.rGold_Greaves, 1, DBItemTQ.rGold_Dagger, 1).create_AddBuff(cUtil.randomInt(1, 5), 30);
        crItem(83, 11, 814, 494, DBItemTQ.rScroll_Stealth, 1, rGold, 547, DBItemTQ.rGold_Sabatons, 1);
        crItem(84, 11, 838, 468, DBItemTQ.rGoldChain_StuddedGloves, 1, DBItemTQ.rCrossbowBolt_Fire, 12, DBItemTQ.rGoldChain_Bracers, 1, rGold, 565, DBItemTQ.rOak_MidStaff, 1).create_AddBuff(cUtil.randomInt(1, 5), 32);
        // Six pairs: the robe in slot 0, 2557 gold in slot 1, the default crystal bean in slot 2,
        // 32 dark bolts in slot 3, a cap in slot 4 and a longbow in slot 5.
        crItem(85, 11, 801, 457, DBItemTQ.rDimlit_Robe, 1, rGold, 2557, DBItem.mDefaultItemCrystalBean, 1, DBItemTQ.rCrossbowBolt_Dark, 32, DBItemTQ.rGoldChain_Cap, 1, DBItemTQ.rGold_LongBow, 1);

        crItem(86, 11, 740, 525, DBItemTQ.rSpellweave_Hat, 1, rGold, 123, DBItemTQ.rScroll_Wis, 1, DBItemTQ.rScroll_Str, 1).create_AddBuff(cUtil.randomInt(1, 5), 37);
        crItem(87, 11, 683, 492, DBItemTQ.rSpellweave_GemBoots, 1, rGold, 744, DBItemTQ.rGold_KettleHat, 1, DBItemTQ.rBandage_L, 2, DBItemTQ.rCreature_Food_Str, 3).create_AddBuff(cUtil.randomInt(1, 5), 35);
        crItem(88, 11, 682, 545, DBItemTQ.rScroll_BeastTale, 1, rGold, 818, DBItemTQ.rGold_Axe, 1, DBItemTQ.rSteel_Club, 1, DBItemTQ.rHealth_L, 1);

        crItem(89, 11, 600, 505, DBItemTQ.rSpawnPortalStone, 1, rGold, 15, DBItemTQ.rGold_Ring, 1).create_AddBuff(cUtil.randomInt(1, 5), 36);
        crItem(90, 11, 617, 529, DBItemTQ.rQuestItem_SinrockArtifact, 1, rGold, 266, DBItemTQ.rGold_ArmingSword, 1).create_AddBuff(cUtil.randomInt(1, 5), 33);
        crItem(91, 11, 597, 438, DBItemTQ.rMana_M, 3, rGold, 156, DBItemTQ.rCeremonialLightShield, 1).create_AddBuff(cUtil.randomInt(1, 5), 42);

        crItem(92, 11, 538, 463, DBItemTQ.rOak_Augmenter, 1, DBItemTQ.rGold_BroadAxe, 1, rGold, 1551, DBItemTQ.rGoldChain_HighBoots, 1);
        crItem(93, 11, 625, 514, DBItemTQ.rAlchemy_Catalyst_L, 3, DBItemTQ.rJewelers_CrystalPotent_L, 3, rGold, 12, DBItemTQ.rBandage_L, 1);

        crItem(94, 10, 782, 462, DBItemTQ.rCreature_Food_Itl, 3, rGold, 484, DBItemTQ.rGoldChain_Leggings, 1);

        crItem(95, 10, 764, 530, DBItemTQ.rCreature_Food_End, 2, rGold, 152, DBItemTQ.rCeremonialKiteShield, 1, DBItemTQ.rElm_InfusedWand, 1);

        crItem(96, 10, 884, 473, DBItemTQ.rUnrottingFlesh, 1, rGold, 761, DBItemTQ.rGold_Hauberk, 1, DBItemTQ.rCrystalBean, 1);
        crItem(97, 10, 842, 490, DBItemTQ.rRatTail_Ring, 1, rGold, 217, DBItemTQ.rCavalryLongsword, 1, DBItemTQ.rSteel_GreatCrossBow, 1, DBItemTQ.rCrossbowBolt_Earth, 15);
        crItem(98, 10, 781, 483, DBItemTQ.rShaman_Wraps, 1, DBItemTQ.rGoldChain_Vambraces, 1, rGold, 125, DBItemTQ.rDragonWing, 1, DBItemTQ.rHealth_L, 2);

        crItem(99, 12, 625, 582, DBItemTQ.rGoldChain_Mail, 1, DBItemTQ.rCavalierHelm, 1, rGold, 47, DBItemTQ.rGold_WarHammer, 1).create_AddBuff(cUtil.randomInt(1, 5), 34);
        crItem(100, 12, 798, 627, DBItemTQ.rGold_Lance, 1, rGold, 607, DBItemTQ.rCursedWing_Necklace, 1).create_AddBuff(cUtil.randomInt(1, 5), 32);
        crItem(101, 12, 786, 627, DBItemTQ.rSpellweave_Gloves, 1, DBItemTQ.rEarthArrow, 5, DBItemTQ.rGold_BattleAxe, 1, rGold, 47, DBItemTQ.rCreature_MorphStone_M, 1);
        crItem(102, 12, 797, 583, DBItemTQ.rAlchemy_Catalyst_L, 2, rGold, 107, DBItemTQ.rSpiderFang_Ring, 1, DBItemTQ.rGold_FortifiedBow, 1).create_AddBuff(cUtil.randomInt(1, 5), 38);
        crItem(103, 12, 800, 641, DBItemTQ.rGold_Cuirass, 1, rGold, 321, DBItemTQ.rNaiad_WingLacedLegWraps, 1, DBItemTQ.rScroll_End, 1, DBItemTQ.rCreature_Food_Str, 3);
        crItem(104, 12, 771, 664, DBItemTQ.rBoneCrusted_Ring, 1, rGold, 485, DBItemTQ.rIceArrow, 34, DBItemTQ.rLightArrow, 13, DBItemTQ.rNaiad_WingLacedHood, 1, DBItemTQ.rGold_QuickBlade, 1).create_AddBuff(cUtil.randomInt(1, 5), 36);
        crItem(105, 12, 748, 631, DBItemTQ.rGold_PlateGauntlets, 1, rGold, 48, DBItemTQ.rSteel_Flail, 1, DBItemTQ.rGold_Claymore, 1, DBItemTQ.rCreature_MorphStone_L, 2);
        crItem(106, 12, 631, 578, DBItemTQ.rBlackCuffs, 1, rGold, 54, DBItemTQ.rCrossbowBolt_Ice, 23, DBItemTQ.rGold_Vambraces, 1, DBItemTQ.rMana_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 38);
        crItem(107, 12, 667, 554, DBItemTQ.rBlackGloves, 1, rGold, 84, DBItemTQ.rSunkenGem_Ring, 1, DBItemTQ.rBottledLeech, 2);
        crItem(108, 12, 743, 500, DBItemTQ.rStory_Book, 1, rGold, 151, DBItemTQ.rSpellweave_Tunic, 1).create_AddBuff(cUtil.randomInt(1, 5), 40);
        crItem(109, 12, 706, 568, DBItemTQ.rHeavyBoneShield, 1, rGold, 122, DBItemTQ.rGold_DaneAxe, 1, DBItemTQ.rWisdom_L, 1);
        crItem(110, 12, 793, 610, DBItemTQ.rCreature_Food_Itl, 3, rGold, 155, DBItemTQ.rElm_MidStaff, 1);

        crItem(111, 13, 565, 625, DBItemTQ.rQuestItem_HouseOfRyKey_Red, 1, rGold, 367, DBItemTQ.rGold_GiantCrossBow, 1);
        crItem(112, 13, 538, 643, DBItemTQ.rQuestItem_HouseOfRyKey_Green, 1, rGold, 232, DBItemTQ.rFallenBaselard, 1, DBItemTQ.rHealth_L, 3);
        crItem(113, 13, 593, 646, DBItemTQ.rQuestItem_HouseOfRyKey_Blue, 1, rGold, 452, DBItemTQ.rCreature_Food_Itl, 4, DBItemTQ.rElixer_L, 2);
        crItem(114, 13, 456, 613, DBItemTQ.rGoblinCraft_Ring, 1, rGold, 127, DBItemTQ.rCreature_MorphStone_Legendary, 2);

        crItem(115, 13, 574, 604, DBItemTQ.rBoneBuckler, 1, DBItemTQ.rWisdom_L, 4, rGold, 155, DBItemTQ.rScroll_Dex, 1, DBItemTQ.rBandage_L, 2);
        crItem(116, 13, 571, 711, DBItemTQ.rShaman_Hood, 1, rGold, 151, DBItemTQ.rSteel_Hammer, 1);

        crItem(117, 14, 567, 748, DBItemTQ.rPower_L, 3, rGold, 48, DBItemTQ.rAlchemy_Catalyst_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 40);
        // rCreature_Food_Str is listed twice, with 4 in slot 2 and 1 in slot 5; the slot-specific
        // adds keep them as separate stacks in separate slots.
        crItem(118, 14, 475, 723, DBItemTQ.rCavalierSchynbalds, 1, DBItemTQ.rCrossbowBolt_Fire, 28, DBItemTQ.rCreature_Food_Str, 4, DBItemTQ.rScroll_Exp, 1, rGold, 645, DBItemTQ.rCreature_Food_Str, 1);
        crItem(119, 14, 490, 697, DBItemTQ.rSturdyKettleHat, 1, rGold, 32, DBItemTQ.rNaiadGlow_Ring, 1, DBItemTQ.rGoldChain_StuddedLeggings, 1).create_AddBuff(cUtil.randomInt(1, 5), 42);
        crItem(120, 14, 526, 702, DBItemTQ.rFeatherLight_Necklace, 1, rGold, 564, DBItemTQ.rElm_Staff, 1);
        crItem(121, 14, 503, 683, DBItemTQ.rCavalierBracers, 1, DBItemTQ.rMageLore_Hood, 1, DBItemTQ.rBlackBoots, 1, rGold, 454, DBItemTQ.rScroll_Luck, 1);
        crItem(122, 14, 449, 666, DBItemTQ.rCeremonialLance, 1, rGold, 73, DBItemTQ.rGold_Club, 1);
        crItem(123, 0, 481, 676, DBItemTQ.rShaman_LegWraps, 1, rGold, 84, DBItemTQ.rBlackMail, 1);
        crItem(124, 0, 488, 690, DBItemTQ.rOfficersDagger, 1, rGold, 32, DBItemTQ.rOrnamentalAxe, 1);
        crItem(125, 0, 525, 706, DBItemTQ.rHaste_L, 2, DBItemTQ.rGoldChain_Hood, 1, rGold, 123, DBItemTQ.rGold_GiantAxe, 1).create_AddBuff(cUtil.randomInt(1, 5), 45);
        crItem(126, 0, 504, 712, DBItemTQ.rGemHeat_Ring, 1, rGold, 236, DBItemTQ.rCeremonialBow, 1);
        crItem(127, 0, 551, 736, DBItemTQ.rSpellweave_Robe, 1, DBItemTQ.rGold_SpikedMace, 1, DBItemTQ.rGold_Sabbotius, 1, DBItemTQ.rMana_L, 3, rGold, 515, DBItemTQ.rCreature_MorphStone_Legendary, 1).create_AddBuff(cUtil.randomInt(1, 5), 41);
        crItem(128, 0, 489, 719, DBItemTQ.rMana_L, 4, DBItemTQ.rCasters_Wraps, 1, rGold, 42, DBItemTQ.rCreature_MorphStone_L, 1);
        crItem(129, 0, 498, 663, DBItemTQ.rUnwavering_Crown, 1, DBItemTQ.rBottledLeech, 3, rGold, 181, DBItemTQ.rElixer_L, 1);
        // Only two pairs, so the two-item overload is used: the key in slot 0 and 753 gold in slot
        // 1.
        crItem(130, 0, 536, 743, DBItemTQ.rQuestItem_CalsTunnelKey, 1, rGold, 753);

        crItem(131, 16, 494, 827, DBItemTQ.rTurtleCrossBow, 1, rGold, 132, DBItemTQ.rCavalierGauntlets, 1);
        crItem(132, 16, 570, 813, DBItemTQ.rCrystalBean, 1, rGold, 1562, DBItemTQ.rShadowBorn_Amulet, 1);

        crItem(133, 17, 443, 727, DBItemTQ.rWisdom_L, 4, rGold, 45, DBItemTQ.rAssassinsGloves, 1).create_AddBuff(cUtil.randomInt(1, 5), 42);
        crItem(134, 17, 472, 705, DBItemTQ.rDark_Belt, 1, rGold, 2, DBItemTQ.rCurfianArrow, 130, DBItemTQ.rSpawnPortalStone, 1);
        crItem(135, 17, 429, 792, DBItemTQ.rBlackLeggings, 1, rGold, 45, DBItemTQ.rPotionBlast_Ring, 1).create_AddBuff(cUtil.randomInt(1, 5), 48);
        crItem(136, 17, 451, 783, DBItemTQ.rSinrockShield, 1, DBItemTQ.rElm_Augmenter, 1, DBItemTQ.rEdgedPike, 1, rGold, 1, DBItemTQ.rCeremonialBastardSword, 1);
        crItem(137, 17, 493, 708, DBItemTQ.rCurfianSoul, 1, rGold, 84, DBItemTQ.rBoneSoul_Crown, 1);

        crItem(138, 0, 352, 648, DBItemTQ.rAmuletOfStrength, 1, rGold, 541, DBItemTQ.rSturdyChausses, 1);

        crItem(139, 18, 300, 593, DBItemTQ.rAssassinsShoes, 1, rGold, 135, DBItemTQ.rBoneAxe, 1);
        crItem(140, 18, 348, 640, DBItemTQ.rCavalierMail, 1, DBItemTQ.rGoldChain_Cowl, 1, DBItemTQ.rQuickBow, 1, rGold, 75, DBItemTQ.rCreature_Food_Str, 5);
        crItem(141, 18, 319, 653, DBItemTQ.rRingOfCulinaryWellness, 1, rGold, 456, DBItemTQ.rSturdyRerebraces, 1, DBItemTQ.rGold_Hammer, 1, DBItemTQ.rScroll_Stealth, 1);
        crItem(142, 18, 367, 679, DBItemTQ.rUnwavering_Wraps, 1, DBItemTQ.rNaiad_SpellVestment, 1, rGold, 151, DBItemTQ.rBoneGreatAxe, 1);
        crItem(143, 18, 392, 588, DBItemTQ.rDark_Cape, 1, rGold, 45, DBItemTQ.rScroll_Wis, 1);

        crItem(144, 19, 266, 861, DBItemTQ.rAssassinsVest, 1, DBItemTQ.rCoreBurnt_Necklace, 1, DBItemTQ.rHealth_L, 3, rGold, 457, DBItemTQ.rCreature_Food_Itl, 1).create_AddBuff(cUtil.randomInt(1, 5), 43);
        crItem(145, 19, 334, 813, DBItemTQ.rAlchemy_Catalyst_L, 1, rGold, 155, DBItemTQ.rNaricScaledHelm, 1).create_AddBuff(cUtil.randomInt(1, 5), 41);
        crItem(146, 19, 515, 770, DBItemTQ.rTalesOfOld, 1, DBItemTQ.rFishbiten_Ring, 1, DBItemTQ.rRockShield, 1, rGold, 375, DBItemTQ.rCreature_Food_End, 1);

        crItem(147, 19, 435, 733, DBItemTQ.rCreature_Food_Itl, 3, rGold, 456, DBItemTQ.rShadow_Belt, 1);

        crItem(148, 20, 422, 811, DBItemTQ.rCavalierSabatons, 1, DBItemTQ.rMana_L, 2, rGold, 135, DBItemTQ.rScroll_End, 1);
        crItem(149, 20, 408, 775, DBItemTQ.rDoubleBlade, 1, rGold, 213, DBItemTQ.rHollowBludgeon, 1).create_AddBuff(cUtil.randomInt(1, 5), 43);

        crItem(150, 20, 383, 723, DBItemTQ.rHollowcurse_Crown, 1, DBItemTQ.rNaiad_Spell_GemBoots, 1, DBItemTQ.rCreature_Food_End, 3, rGold, 564, DBItemTQ.rScroll_BeastTale, 1, DBItemTQ.rCreature_Food_End, 1);
        crItem(151, 20, 402, 699, DBItemTQ.rSpellGlazedWand, 1, DBItemTQ.rBlackHood, 1, rGold, 451, DBItemTQ.rSinrockEdge, 1).create_AddBuff(cUtil.randomInt(1, 5), 49);
        crItem(152, 20, 408, 699, DBItemTQ.rFlaked_Belt, 1, rGold, 654, DBItemTQ.rMountainWhisphered_Ring, 1, DBItemTQ.rCreature_MorphStone_L, 1);
        crItem(153, 20, 406, 652, DBItemTQ.rShaman_Robe, 1, rGold, 422, DBItemTQ.rHollowcurse_Wraps, 1).create_AddBuff(cUtil.randomInt(1, 5), 43);
        crItem(154, 20, 443, 778, DBItemTQ.rCreature_Food_Str, 1, rGold, 688, DBItemTQ.rMantleOfShadows, 1, DBItemTQ.rFelwormBoots, 1).create_AddBuff(cUtil.randomInt(1, 5), 46);
        crItem(155, 20, 438, 817, DBItemTQ.rBeastLure_Ring, 1, rGold, 165, DBItemTQ.rSturdyGauntlets, 1);

        crItem(156, 0, 431, 829, DBItemTQ.rHealth_L, 2, rGold, 123, DBItemTQ.rSinrockStriker, 1, DBItemTQ.rSturdyPlateMail, 1, DBItemTQ.rWisdom_L, 1);
        crItem(157, 21, 640, 595, DBItemTQ.rBaneicHeartChausses, 1, rGold, 1615, DBItemTQ.rCrossbowBolt_Fire, 34, DBItemTQ.rCasters_LegWraps, 1, DBItemTQ.rAssassinsLeggings, 1);
        crItem(158, 21, 646, 595, DBItemTQ.rCreature_MorphStone_Legendary, 3, rGold, 153, DBItemTQ.rSpreadshotCrossBow, 1, DBItemTQ.rHeavyHatchet, 1).create_AddBuff(cUtil.randomInt(1, 5), 47);
        crItem(159, 21, 186, 572, DBItemTQ.rTowerKnight_Amulet, 1, rGold, 562, DBItemTQ.rRelicMace, 1, DBItemTQ.rScroll_Luck, 1);
        crItem(160, 21, 352, 682, DBItemTQ.rScroll_Str, 1, DBItemTQ.rFeathered_Belt, 1, rGold, 155, DBItemTQ.rScroll_Itl, 1, DBItemTQ.rCreature_Food_Str, 4).create_AddBuff(cUtil.randomInt(1, 5), 45);

        // The single largest gold stack among the four-pair entries around here, 3000 in slot 1.
        // Quantity is long, so values past the int range would also be accepted by the parameter.
        crItem(161, 21, 358, 604, DBItemTQ.rQuestItem_CamelLicense, 1, rGold, 3000, DBItemTQ.rHeavyChopper, 1);

        crItem(162, 22, 205, 834, DBItemTQ.rHealth_L, 2, rGold, 712, DBItemTQ.rStormCaught_Belt, 1);
        crItem(163, 22, 103, 816, DBItemTQ.rChampionBascinet, 1, rGold, 561, DBItemTQ.rCursedSummon_Ring, 1, DBItemTQ.rElixer_L, 3, DBItemTQ.rCreature_Food_Str, 1).create_AddBuff(cUtil.randomInt(1, 5), 57);
        crItem(164, 22, 248, 827, DBItemTQ.rSinrockHeaterShield, 1, rGold, 551, DBItemTQ.rBaneicPlate, 1).create_AddBuff(cUtil.randomInt(1, 5), 55);
        crItem(165, 22, 319, 833, DBItemTQ.rIdentifyingGems, 1, rGold, 1232, DBItemTQ.rNaricScaledHauberk, 1);

        crItem(166, 23, 159, 775, DBItemTQ.rBewitchedStone_Ring, 1, DBItemTQ.rDarkArrow, 23, DBItemTQ.rScroll_Wis, 1, rGold, 1000, DBItemTQ.rElixer_L, 4).create_AddBuff(cUtil.randomInt(1, 5), 62);
        crItem(167, 23, 161, 724, DBItemTQ.rShaman_Boots, 1, rGold, 642, DBItemTQ.rTaintedSoul_Ring, 1, DBItemTQ.rCreature_MorphStone_L, 1);
        crItem(168, 23, 224, 689, DBItemTQ.rCreature_Food_End, 1, rGold, 848, DBItemTQ.rGoldArrow, 30, DBItemTQ.rFelwormJacket, 1, DBItemTQ.rHeroBlade, 1).create_AddBuff(cUtil.randomInt(1, 5), 57);
        crItem(169, 23, 110, 802, DBItemTQ.rFlaked_Cloak, 1, rGold, 355, DBItemTQ.rCrossbowBolt_Light, 45, DBItemTQ.rNaiad_WingLacedGloves, 1, DBItemTQ.rPower_L, 2).create_AddBuff(cUtil.randomInt(1, 5), 56);
        crItem(170, 23, 66, 772, DBItemTQ.rSinrockImpaler, 1, rGold, 846, DBItemTQ.rSturdySabatons, 1);
        crItem(171, 23, 59, 736, DBItemTQ.rAlchemy_Catalyst_L, 3, rGold, 456, DBItemTQ.rBaneicMind_Diadam, 1, DBItemTQ.rMana_L, 3);

        crItem(172, 24, 153, 685, DBItemTQ.rBaneicMind_Wraps, 1, rGold, 886, DBItemTQ.rSpiritWornBoots, 1);
        crItem(173, 24, 166, 661, DBItemTQ.rForgottenPrayer_Ring, 1, rGold, 12, DBItemTQ.rAssassinsCowl, 1, DBItemTQ.rScroll_Exp, 1).create_AddBuff(cUtil.randomInt(1, 5), 58);
        crItem(174, 24, 155, 590, DBItemTQ.rShadowLined_Belt, 1, rGold, 561, DBItemTQ.rBaneicLongBow, 1, DBItemTQ.rMageLore_Tunic, 1);
        crItem(175, 24, 188, 553, DBItemTQ.rNaricScaledVambraces, 1, rGold, 651, DBItemTQ.rRogueStone_Ring, 1, DBItemTQ.rAssassinBlade, 1, DBItemTQ.rCreature_MorphStone_Legendary, 2).create_AddBuff(cUtil.randomInt(1, 5), 55);
        crItem(176, 24, 217, 509, DBItemTQ.rFelwormMitts, 1, rGold, 155, DBItemTQ.rNaricScaledGauntlets, 1, DBItemTQ.rHealth_L, 3).create_AddBuff(cUtil.randomInt(1, 5), 57);
        crItem(177, 25, 40, 413, DBItemTQ.rNaricScaledSabatons, 1, rGold, 165, DBItemTQ.rFelwormCuffs, 1).create_AddBuff(cUtil.randomInt(1, 5), 53);
        crItem(178, 25, 129, 436, DBItemTQ.rKnightBorne_Ring, 1, rGold, 455, DBItemTQ.rAlchemy_Catalyst_L, 4, DBItemTQ.rSinrockGreatSplitter, 1).create_AddBuff(cUtil.randomInt(1, 5), 64);
        crItem(179, 25, 110, 408, DBItemTQ.rCreature_Food_Itl, 3, rGold, 351, DBItemTQ.rChampionPlatemail, 1, DBItemTQ.rCreature_MorphStone_L, 1);

        crItem(180, 26, 229, 534, DBItemTQ.rFelwormShorts, 1, rGold, 654, DBItemTQ.rDragonWing, 1);
        crItem(181, 26, 213, 506, DBItemTQ.rBlightWorn_Necklace, 1, rGold, 135, DBItemTQ.rCurvedStaff, 1);
        crItem(182, 26, 222, 481, DBItemTQ.rMamasRecipes, 1, rGold, 515, DBItemTQ.rWarlock_Ring, 1, DBItemTQ.rHeavyCrust, 1);

        crItem(183, 26, 314, 432, DBItemTQ.rCasters_Vestment, 1, rGold, 356, DBItemTQ.rFeathered_Wrap, 1, DBItemTQ.rHeroLongAxe, 1);
        crItem(184, 27, 204, 417, DBItemTQ.rBreakOfSinrock, 1, rGold, 772, DBItemTQ.rChampionGauntlets, 1);
        crItem(185, 27, 220, 351, DBItemTQ.rStormPleated_Cloak, 1, DBItemTQ.rCrossbowBolt_Fire, 32, DBItemTQ.rBaneicsWedge, 1, rGold, 743, DBItemTQ.rChampionRerebraces, 1, DBItemTQ.rCreature_Food_Str, 3);
        crItem(186, 27, 307, 371, DBItemTQ.rCreature_Food_Itl, 2, rGold, 456, DBItemTQ.rBaneicHeartFullHelm, 1, DBItemTQ.rScroll_End, 1).create_AddBuff(cUtil.randomInt(1, 5), 58);
        crItem(187, 27, 267, 440, DBItemTQ.rCreatureConquest_Ring, 1, rGold, 72, DBItemTQ.rChampionSabatons, 1, DBItemTQ.rFireArrow, 20, DBItemTQ.rCreature_Food_Str, 2);
        crItem(188, 27, 220, 461, DBItemTQ.rBonedHammer, 1, rGold, 132, DBItemTQ.rHeavy_Belt, 1, DBItemTQ.rCreature_Food_End, 3).create_AddBuff(cUtil.randomInt(1, 5), 61);
        crItem(189, 27, 262, 356, DBItemTQ.rSilentStone, 1, rGold, 425, DBItemTQ.rMageLore_GemBoots, 1);
        crItem(190, 27, 325, 393, DBItemTQ.rSpiritWornJacket, 1, rGold, 125, DBItemTQ.rSoulKiteShield, 1, DBItemTQ.rHealth_L, 2);

        crItem(191, 28, 463, 326, DBItemTQ.rShaman_Gloves, 1, rGold, 352, DBItemTQ.rUnwavering_LegWraps, 1).create_AddBuff(cUtil.randomInt(1, 5), 60);
        crItem(192, 28, 397, 323, DBItemTQ.rSpawnPortalStone, 1, rGold, 421, DBItemTQ.rSinrockCrossBow, 1, DBItemTQ.rScroll_Stealth, 1, DBItemTQ.rSpiritWornLeggings, 1, DBItemTQ.rMana_L, 4);
        crItem(193, 28, 393, 411, DBItemTQ.rScroll_Itl, 1, rGold, 894, DBItemTQ.rSeaCalling_Ring, 1).create_AddBuff(cUtil.randomInt(1, 5), 64);
        crItem(194, 28, 413, 373, DBItemTQ.rKnights_Belt, 1, DBItemTQ.rBaneicGreatSpear, 1, rGold, 915, DBItemTQ.rThroatSword, 1);
        crItem(195, 0, 463, 387, DBItemTQ.rAnvilConfessions, 1, rGold, 512, DBItemTQ.rShadowLined_Cape, 1);

        crItem(196, 29, 478, 272, DBItemTQ.rPower_L, 3, rGold, 452, DBItemTQ.rScroll_Wis, 1, DBItemTQ.rSpiritWornBracers, 1);
        crItem(197, 29, 512, 344, DBItemTQ.rAncientSpiritBuckler, 1, DBItemTQ.rSinrockSoul, 1, rGold, 567, DBItemTQ.rCrystalBean, 1).create_AddBuff(cUtil.randomInt(1, 5), 69);
        crItem(198, 29, 637, 356, DBItemTQ.rJiltedStone_Ring, 1, DBItemTQ.rDeathmare_Bracelets, 1, rGold, 155, DBItemTQ.rSinrockSmasher, 1, DBItemTQ.rCreature_MorphStone_L, 1, DBItemTQ.rCreature_Food_Str, 2);
        crItem(199, 29, 656, 321, DBItemTQ.rMiniatureKnightsShield, 1, rGold, 651, DBItemTQ.rQuestItem_AncestralLadder, 1).create_AddBuff(cUtil.randomInt(1, 5), 67);

        crItem(200, 30, 393, 302, DBItemTQ.rFelwormHood, 1, rGold, 778, DBItemTQ.rUnwavering_Robe, 1, DBItemTQ.rSoulHammer, 1).create_AddBuff(cUtil.randomInt(1, 5), 63);
        crItem(201, 30, 445, 265, DBItemTQ.rAncientSpirit_Hood, 1, rGold, 738, DBItemTQ.rBaneicGiantAxe, 1);

        crItem(202, 31, 666, 301, DBItemTQ.rTheOldPickaxe, 1, rGold, 655, DBItemTQ.rBaneicSwing, 1, DBItemTQ.rBaneicHeartGauntlets, 1, DBItemTQ.rBaneicSoulHighBoots, 1, DBItemTQ.rScroll_Str, 1);
        crItem(203, 31, 681, 243, DBItemTQ.rCasters_Boots, 1, rGold, 156, DBItemTQ.rRingOfTheFree, 1).create_AddBuff(cUtil.randomInt(1, 5), 64);
        crItem(204, 32, 714, 447, DBItemTQ.rBaneicHeartSabatons, 1, rGold, 415, DBItemTQ.rScroll_Exp, 1, DBItemTQ.rIceArrow, 34, DBItemTQ.rElixer_L, 2);
        crItem(205, 32, 747, 400, DBItemTQ.rSinrockCommanders_Ring, 1, DBItemTQ.rAncientSpiritGreaves, 1, rGold, 156, DBItemTQ.rMana_L, 4, DBItemTQ.rWisdom_L, 3);
        crItem(206, 32, 630, 384, DBItemTQ.rHeavy_Cloak, 1, DBItemTQ.rBaneicSoulLeggings, 1, rGold, 248, DBItemTQ.rCrossbowBolt_Light, 21, DBItemTQ.rCreature_Food_Itl, 3);
        crItem(207, 32, 708, 318, DBItemTQ.rWhatCreaturesSay, 1, rGold, 852, DBItemTQ.rScroll_Dex, 1);

        crItem(208, 0, 607, 243, DBItemTQ.rScroll_Luck, 1, DBItemTQ.rScroll_BeastTale, 1, rGold, 963, DBItemTQ.rAncientSpiritBlade, 1).create_AddBuff(cUtil.randomInt(1, 5), 65);
        crItem(209, 0, 610, 195, DBItemTQ.rAncientSpiritVambraces, 1, rGold, 546, DBItemTQ.rSpiritWornHood, 1, DBItemTQ.rAncientSpiritSlicer, 1).create_AddBuff(cUtil.randomInt(1, 5), 67);
        crItem(210, 0, 574, 246, DBItemTQ.rCreature_MorphStone_Legendary, 1, rGold, 368, DBItemTQ.rAncientSpiritSabatons, 1, DBItemTQ.rForkedHammer, 1);

        crItem(211, 33, 621, 254, DBItemTQ.rWeightlessSkull, 1, rGold, 381, DBItemTQ.rBaneicSoulVambraces, 1);
        crItem(212, 34, 526, 282, DBItemTQ.rBoneSoul_WaistRobes, 1, rGold, 451, DBItemTQ.rLichScream_Ring, 1, DBItemTQ.rBleakSpite, 1).create_AddBuff(cUtil.randomInt(1, 5), 70);
        crItem(213, 34, 554, 226, DBItemTQ.rSpawnPortalStone, 1, rGold, 765, DBItemTQ.rKnights_Mantle, 1, DBItemTQ.rBaneicSoulMail, 1, DBItemTQ.rHealth_L, 5, DBItemTQ.rCreature_Food_Str, 1);
        crItem(214, 34, 531, 248, DBItemTQ.rWarriorsHeart, 1, rGold, 345, DBItemTQ.rBaneicTowerShield, 1, DBItemTQ.rDragonWing, 1);
        crItem(215, 35, 557, 210, DBItemTQ.rAncientSpiritBarbute, 1, rGold, 345, DBItemTQ.rVampireBloodInfused_Ring, 1, DBItemTQ.rAncientSpiritGreatAxe, 1, DBItemTQ.rCreature_Food_Str, 1).create_AddBuff(cUtil.randomInt(1, 5), 67);
        crItem(216, 35, 421, 193, DBItemTQ.rSpellTalk, 1, DBItemTQ.rScroll_End, 1, rGold, 362, DBItemTQ.rScroll_Str, 1);
        crItem(217, 35, 389, 239, DBItemTQ.rPowerShield_Cape, 1, DBItemTQ.rPowerForge_Belt, 1, DBItemTQ.rAncientSpiritGauntlets, 1, DBItemTQ.rBaneicColossus, 1, DBItemTQ.rCreature_Food_End, 5, rGold, 54, DBItemTQ.rAlchemy_Catalyst_L, 1);
        crItem(218, 35, 439, 255, DBItemTQ.rKobold3rdEye, 1, DBItemTQ.rBoneSoul_Vestment, 1, rGold, 165, DBItemTQ.rBaneicSoulGloves, 1).create_AddBuff(cUtil.randomInt(1, 5), 74);
        crItem(219, 36, 471, 249, DBItemTQ.rCasters_HandCharms, 1, DBItemTQ.rAncientSpiritHalberd, 1, rGold, 32, DBItemTQ.rCrossbowBolt_Solider, 23, DBItemTQ.rBaneicMind_Robe, 1).create_AddBuff(cUtil.randomInt(1, 5), 74);
        crItem(220, 36, 531, 233, DBItemTQ.rAncientSpiritHauberk, 1, DBItemTQ.rAncientSpiritHammer, 1, DBItemTQ.rDarkArrow, 30, DBItemTQ.rGhostShield, 1, DBItemTQ.rRogueBlade, 1, rGold, 1322, DBItemTQ.rAncientSpiritReckoning, 1);
        crItem(221, 36, 460, 106, DBItemTQ.rFishWhisperer, 1, DBItemTQ.rSharpenedDoubleAxe, 1, rGold, 381, DBItemTQ.rBaneicSoulViel, 1).create_AddBuff(cUtil.randomInt(1, 5), 77);
        crItem(222, 37, 368, 217, DBItemTQ.rCamelHump_Ring, 1, rGold, 351, DBItemTQ.rGhostBow, 1, DBItemTQ.rCrossbowBolt_Earth, 12, DBItemTQ.rViciousFalchion, 1);
        crItem(223, 37, 370, 312, DBItemTQ.rDragon_WeaveWraps, 1, DBItemTQ.rGlowing_NeckWrap, 1, rGold, 1120, DBItemTQ.rAncientSpiritLeggings, 1);
        crItem(224, 37, 417, 275, DBItemTQ.rStrengthOfTheGiants, 1, DBItemTQ.rSpikedGiantAxe, 1, rGold, 678, DBItemTQ.rBaneicCharm, 1);
        crItem(225, 38, 346, 212, DBItemTQ.rBookOfProtection, 1, rGold, 571, DBItemTQ.rAncientSpiritBoots, 1).create_AddBuff(cUtil.randomInt(1, 5), 81);
        crItem(226, 38, 419, 234, DBItemTQ.rFallenKnightSabatons, 1, DBItemTQ.rAncientSpiritGreatShield, 1, rGold, 368, DBItemTQ.rFallenKnightCuirass, 1).create_AddBuff(cUtil.randomInt(1, 5), 79);
        crItem(227, 38, 425, 100, DBItemTQ.rLanceOfJustice, 1, DBItemTQ.rDragon_ToothBuckler, 1, rGold, 211, DBItemTQ.rAncientSpiritGloves, 1, DBItemTQ.rScroll_Str, 1);
        crItem(228, 39, 192, 93, DBItemTQ.rDeathmare_Crown, 1, DBItemTQ.rAncientSpirit_Robe, 1, DBItemTQ.rArachnida_Ring, 1, rGold, 367, DBItemTQ.rQuestItem_HalstormCastle_GateKey1, 1).create_AddBuff(cUtil.randomInt(1, 5), 77);
        crItem(229, 39, 332, 133, DBItemTQ.rFallenKnightGreaves, 1, rGold, 812, DBItemTQ.rQuestItem_HalstormCastle_GateKey2, 1).create_AddBuff(cUtil.randomInt(1, 5), 75);
        crItem(230, 39, 323, 174, DBItemTQ.rBookOfAgility, 1, rGold, 351, DBItemTQ.rBoneSoul_HandCharms, 1, DBItemTQ.rAncientSpiritSabbotius, 1, DBItemTQ.rCreature_MorphStone_Legendary, 1);
        crItem(231, 39, 190, 153, DBItemTQ.rDyingBlessing, 1, DBItemTQ.rFallenKnightVambraces, 1, DBItemTQ.rAncientSpiritCoif, 1, DBItemTQ.rFallenKnightGauntlets, 1, rGold, 1651, DBItemTQ.rAncientSpiritCuffs, 1);
        crItem(232, 39, 306, 70, DBItemTQ.rUnigriff_Ring, 1, DBItemTQ.rBoneSoul_GemBoots, 1, rGold, 156, DBItemTQ.rQuestItem_IceMainKey, 1).create_AddBuff(cUtil.randomInt(1, 5), 80);

        crItem(233, 40, 305, 279, DBItemTQ.rBookOfTheMind, 1, DBItemTQ.rSoulOfSinrock, 1, rGold, 363, DBItemTQ.rCrossbowBolt_Earth, 32, DBItemTQ.rGlovesOfDeceit, 1);
        crItem(234, 0, 287, 258, DBItemTQ.rAncientTrinket, 1, DBItemTQ.rKnightsMorningStar, 1, rGold, 865, DBItemTQ.rIceArrow, 34, DBItemTQ.rDeathMare_Ring, 1).create_AddBuff(cUtil.randomInt(1, 5), 82);
        crItem(235, 41, 176, 217, DBItemTQ.rCrusadersWarHammer, 1, rGold, 266, DBItemTQ.rBaneicMind_WaistWobes, 1, DBItemTQ.rDragon_WeaveHat, 1).create_AddBuff(cUtil.randomInt(1, 5), 87);
        crItem(236, 41, 268, 379, DBItemTQ.rSeratedEdge_Ring, 1, rGold, 367, DBItemTQ.rBloodTorn_Amulet, 1);
        crItem(237, 41, 130, 280, DBItemTQ.rGlowing_Belt, 1, DBItemTQ.rBaneicMind_HandCharms, 1, rGold, 18, DBItemTQ.rHerosBlight, 1).create_AddBuff(cUtil.randomInt(1, 5), 85);
        crItem(238, 0, 188, 290, DBItemTQ.rHollowcore_Cape, 1, rGold, 34, DBItemTQ.rWeightless_Ring, 1, DBItemTQ.rKnightsRealmGreatShield, 1).create_AddBuff(cUtil.randomInt(1, 5), 86);
        crItem(239, 42, 240, 322, DBItemTQ.rSilverMade_Ring, 1, DBItemTQ.rSpawnPortalStone, 1, rGold, 384, DBItemTQ.rLeggingsOfDeceit, 1, DBItemTQ.rBootsOfDeceit, 1, DBItemTQ.rVambracesOfDeceit, 1);
        crItem(240, 42, 247, 371, DBItemTQ.rLevelMeUp, 1, DBItemTQ.rAncientSpiritMail, 1, DBItemTQ.rCowlOfDeceit, 1, DBItemTQ.rFallenKnightHelm, 1, rGold, 812, DBItemTQ.rFeatherClaymore, 1).create_AddBuff(cUtil.randomInt(1, 5), 89);
        // Eight pairs fill slots 0 to 7, the maximum any overload supports; the inventory still
        // has two free slots, 8 and 9.
        crItem(241, 43, 164, 371, DBItemTQ.rHollowcore_Belt, 1, DBItemTQ.rBaneicGreatCrossBow, 1, DBItemTQ.rCrossbowBolt_Dark, 12, DBItemTQ.rDragonFang_Necklace, 1, rGold, 465, DBItemTQ.rMerchantTongue_Ring, 1, DBItemTQ.rCloakOfCurses, 1, DBItemTQ.rDragon_Mitts, 1).create_AddBuff(cUtil.randomInt(1, 5), 90);
        crItem(242, 43, 260, 276, DBItemTQ.rFreezingDragonEye, 1, DBItemTQ.rDragon_SharpenedTooth, 1, DBItemTQ.rDragon_ShortSpear, 1, DBItemTQ.rDragon_LongHatchet, 1, rGold, 352, DBItemTQ.rRingOfHaste, 1, DBItemTQ.rCursedBelt, 1).create_AddBuff(cUtil.randomInt(1, 5), 92);
        crItem(243, 44, 246, 388, DBItemTQ.rDragonScaled_Cape, 1, DBItemTQ.rSongOfTheStrong, 1, rGold, 651, DBItemTQ.rCrossbowBolt_Gold, 35, DBItemTQ.rDragon_PlateMail, 1, DBItemTQ.rDragon_BoneLongBow, 1, DBItemTQ.rBaneicMind_GemBoots, 1);
        crItem(244, 44, 195, 482, DBItemTQ.rQuestItem_ScornOfHellKey, 1, DBItemTQ.rDragon_LightShield, 1, DBItemTQ.rDragon_ToothedWarHammer, 1, DBItemTQ.rDoubleCrossBow, 1, rGold, 156, DBItemTQ.rDragonHeart_Amulet, 1, DBItemTQ.rAncientSpirit_Gloves, 1).create_AddBuff(cUtil.randomInt(1, 5), 91);
        crItem(245, 0, 29, 228, DBItemTQ.rDragon_WeaveLegWraps, 1, DBItemTQ.rScroll_Dex, 1, DBItemTQ.rDragon_Estoc, 1, DBItemTQ.rDragonScaled_Belt, 1, DBItemTQ.rDragonHide_Mantle, 1, DBItemTQ.rDragon_ScaledGauntlets, 1).create_AddBuff(cUtil.randomInt(1, 5), 93);
        crItem(246, 45, 110, 256, DBItemTQ.rDragon_PlateBracers, 1, DBItemTQ.rDragonFire_Charm, 1, DBItemTQ.rDragon_WeaveTunic, 1, rGold, 484, DBItemTQ.rDragon_ScaledBracers, 1);
        crItem(247, 45, 80, 377, DBItemTQ.rCrossbowBolt_Wooden, 1, DBItemTQ.rDragon_GreatAxe, 1, DBItemTQ.rDragon_SoulStaff, 1, DBItemTQ.rDragon_ToothHeaterShield, 1, rGold, 152, DBItemTQ.rDragon_Helm, 1, DBItemTQ.rAncientSpirit_Boots, 1, DBItemTQ.rDragon_ScaledSchynbalds, 1).create_AddBuff(cUtil.randomInt(1, 5), 95);
        crItem(248, 45, 103, 116, DBItemTQ.rGlowingDragonTooth, 1, DBItemTQ.rDragon_GreatSword, 1, rGold, 3248, DBItemTQ.rDragonScale_Ring, 1, DBItemTQ.rDragon_Piercer, 1, DBItemTQ.rDragon_Boots, 1, DBItemTQ.rDragon_Leggings, 1);

        crItem(249, 46, 252, 443, DBItemTQ.rValchistBreathLaced_Mantle, 1, DBItemTQ.rLightArrow, 30, DBItemTQ.rHollowCurse_Ring, 1, rGold, 262, DBItemTQ.rBrigandineOfDeceit, 1);
        crItem(250, 46, 321, 428, DBItemTQ.rValchistMalevolence, 1, DBItemTQ.rScroll_End, 3, DBItemTQ.rCrossbowBolt_Earth, 30, DBItemTQ.rFireArrow, 12, DBItemTQ.rScreamOfValchist, 1, DBItemTQ.rDragon_Sabatons, 1, rGold, 1465, DBItemTQ.rDragon_Hood, 1);
        crItem(251, 46, 114, 427, DBItemTQ.rValchistUnwoke, 1, rGold, 156, DBItemTQ.rDragon_BoneHammer, 1, DBItemTQ.rCrossbowBolt_Dark, 30, DBItemTQ.rDragonTooth_Ring, 1, DBItemTQ.rDragonHide_Belt, 1);

        crItem(252, 47, 269, 644, DBItemTQ.rDeadknightSkull, 2, DBItemTQ.rAlchemy_InfusionCrystals_M, 3, rGold, 926, DBItemTQ.rMinotaurSkull, 1);
        crItem(253, 47, 242, 687, DBItemTQ.rSilerAligatorSkin, 3, DBItemTQ.rVampireBone, 5, DBItemTQ.rAlchemy_Catalyst_M, 2, DBItemTQ.rCrashCrashBoom, 1);
        crItem(254, 47, 300, 749, DBItemTQ.rQuestItem_HouseOfRena_RecipeList, 1, rGold, 281, DBItemTQ.rBreadRoll_S, 1, DBItemTQ.rSkullFragile, 4);

        crItem(255, 0, 626, 472, DBItemTQ.rCurdlingSludge, 1, rGold, 1512, DBItemTQ.rFur_Belt, 1, DBItemTQ.rSnakeLined_Cape, 1).create_AddBuff(cUtil.randomInt(1, 5), 58);
        crItem(256, 0, 226, 580, DBItemTQ.rDragon_WeaveBoots, 1, rGold, 2651, DBItemTQ.rWraithKing_Helm, 1, DBItemTQ.rCryptLichJacket, 1, DBItemTQ.rWraithKing_Gauntlets, 1, DBItemTQ.rDemonEye_Ring, 1).create_AddBuff(cUtil.randomInt(1, 5), 93);
        // Gold 6521 sits in slot 5 of a seven-pair entry, after five equipment pieces.
        crItem(257, 0, 219, 583, DBItemTQ.rValchistTongueBelt, 1, DBItemTQ.rCryptLichBoots, 1, DBItemTQ.rValchistStone_Ring, 1, DBItemTQ.rBlack_Ring, 1, DBItemTQ.rDamned_Amulet, 1, rGold, 6521, DBItemTQ.rCloakOfTheDamned, 1).create_AddBuff(cUtil.randomInt(1, 5), 96);
        crItem(258, 0, 220, 579, DBItemTQ.rDemonSoul_Robe, 1, DBItemTQ.rWraithKing_Hauberk, 1, DBItemTQ.rDemonSoul_Crown, 1, DBItemTQ.rDemonSoul_Wraps, 1, rGold, 156, DBItemTQ.rCryptLichBracers, 1);
        crItem(259, 0, 225, 576, DBItemTQ.rWraithKing_Chausses, 1, rGold, 152, DBItemTQ.rWraithKing_Sabatons, 1, DBItemTQ.rValchistBlocker, 1, DBItemTQ.rCryptLichLeggings, 1, DBItemTQ.rStanceOfValchist, 1);

        crItem(260, 0, 134, 572, DBItemTQ.rWisdom_L, 4, DBItemTQ.rDarkArrow, 21, DBItemTQ.rScroll_Itl, 1, rGold, 315, DBItemTQ.rScroll_Str, 1).create_AddBuff(cUtil.randomInt(1, 5), 48);
        crItem(261, 0, 175, 543, DBItemTQ.rScroll_Wis, 1, rGold, 1612, DBItemTQ.rCrystalBean, 1);
        crItem(262, 0, 185, 619, DBItemTQ.rCreature_Food_Str, 2, rGold, 1, DBItemTQ.rSpawnPortalStone, 1, DBItemTQ.rScroll_Stealth, 1);
        crItem(263, 0, 233, 583, DBItemTQ.rFallen_Charm, 1, rGold, 215, DBItemTQ.rDragonWing, 1).create_AddBuff(cUtil.randomInt(1, 5), 50);
        crItem(264, 0, 149, 584, DBItemTQ.rHealth_L, 3, rGold, 865, DBItemTQ.rScroll_Luck, 1, DBItemTQ.rScroll_BeastTale, 1);
        crItem(265, 0, 210, 627, DBItemTQ.rBlackFeather, 1, rGold, 155, DBItemTQ.rCreature_Food_Str, 1);
        crItem(266, 0, 36, 530, DBItemTQ.rPower_L, 2, rGold, 375, DBItemTQ.rAlchemy_Catalyst_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 66);
        crItem(267, 0, 102, 562, DBItemTQ.rHealth_L, 2, rGold, 152, DBItemTQ.rImp_Crest, 1, DBItemTQ.rCreature_Food_End, 3, DBItemTQ.rCreature_Food_Str, 1);
        crItem(268, 0, 107, 508, DBItemTQ.rHaste_L, 3, rGold, 169, DBItemTQ.rJewelers_CrystalPotent_L, 1);

        crItem(269, 0, 328, 274, DBItemTQ.rSpawnPortalStone, 1, rGold, 325, DBItemTQ.rDemonSpawn_Ring, 1, DBItemTQ.rElixer_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 86);
        crItem(270, 0, 245, 311, DBItemTQ.rSoundsOfTheBroke, 1, rGold, 741, DBItemTQ.rScroll_Exp, 1);

        crItem(271, 48, 446, 354, DBItemTQ.rEverburningDawn, 1, rGold, 1807, DBItemTQ.rDragonStone_Ring, 1).create_AddBuff(cUtil.randomInt(1, 5), 98);
        crItem(272, 48, 441, 353, DBItemTQ.rLightOfShadows, 1, rGold, 12, DBItemTQ.rDragonArrow, 100, DBItemTQ.rBeltTheDamned, 1, DBItemTQ.rDemonSoul_Gloves, 1, DBItemTQ.rCreature_Food_Itl, 1).create_AddBuff(cUtil.randomInt(1, 5), 97);
        crItem(273, 48, 334, 509, DBItemTQ.rCrossbowBolt_Dragon, 100, rGold, 1651, DBItemTQ.rDemonSoul_Boots, 1, DBItemTQ.rDragonWing, 1, DBItemTQ.rCreature_Food_Str, 50).create_AddBuff(cUtil.randomInt(1, 5), 99);
        // No gold pair at all; the three pairs fill slots 0 to 2 with a mantle, a staff-like item
        // and 5 morph stones.
        crItem(274, 48, 300, 501, DBItemTQ.rMantleOfTheFallenDawn, 1, DBItemTQ.rWitchOfValchist, 1, DBItemTQ.rCreature_MorphStone_Legendary, 5);
        crItem(275, 48, 419, 383, DBItemTQ.rElixer_L, 5, rGold, 1816, DBItemTQ.rDawnCaughtBelt, 1, DBItemTQ.rScroll_End, 5, DBItemTQ.rRingOfTheFirstDawn, 1);

        // The one-pair overload: slot 0 holds a single item and slots 1 to 9 stay untouched.
        crItem(276, 0, 198, 455, DBItemTQ.rStoryOfOurDawn, 1);

        crItem(277, 0, 160, 435, DBItemTQ.rScroll_Itl, 1, rGold, 1356, DBItemTQ.rScroll_Wis, 1);

        crItem(278, 0, 548, 564, DBItemTQ.rScroll_Stealth, 1, rGold, 156, DBItemTQ.rCrossbowBolt_Ice, 60, DBItemTQ.rSpawnPortalStone, 1, DBItemTQ.rScroll_Luck, 1);
        crItem(279, 0, 367, 110, DBItemTQ.rScroll_Dex, 1, rGold, 516, DBItemTQ.rEarthArrow, 20, DBItemTQ.rCreature_Food_End, 3, DBItemTQ.rCreature_Food_Str, 1, DBItemTQ.rPower_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 55);
        crItem(280, 0, 80, 719, DBItemTQ.rScroll_Wis, 1, rGold, 388, DBItemTQ.rCreature_Food_Itl, 1);
        crItem(281, 0, 569, 350, DBItemTQ.rJewelers_CrystalPotent_L, 2, rGold, 744, DBItemTQ.rWizardsPride, 1, DBItemTQ.rScroll_Exp, 1);
        crItem(282, 0, 356, 433, DBItem.mDefaultItemCrystalBean, 1, rGold, 152, DBItemTQ.rScroll_Itl, 1);
        // Six pairs with several large stacks: 15 morph stones, 7332 gold, 100 bolts, 100 arrows,
        // 6 rings and 50 food items in slots 0 to 5.
        crItem(283, 0, 613, 280, DBItemTQ.rCreature_MorphStone_Legendary, 15, rGold, 7332, DBItemTQ.rCrossbowBolt_ShadowForge, 100, DBItemTQ.rShadowForgeArrow, 100, DBItemTQ.rLavaDragon_Ring, 6, DBItemTQ.rCreature_Food_Str, 50);
        crItem(284, 0, 467, 537, DBItemTQ.rEarthArrow, 34, DBItemTQ.rSilk_Wraps, 1, DBItemTQ.rWood_Staff, 1, rGold, 30, DBItemTQ.rSpawnPortalStone, 1).create_AddBuff(cUtil.randomInt(1, 5), 13);
        crItem(285, 0, 730, 670, DBItemTQ.rElixer_M, 3, rGold, 507, DBItemTQ.rSpellweave_Bracelets, 1);
        // rElixer_L appears twice, in slot 0 and slot 3, each with quantity 2, and rGold sits in
        // slot 5 of this seven-pair entry.
        crItem(286, 0, 520, 635, DBItemTQ.rElixer_L, 2, DBItemTQ.rCrossbowBolt_Light, 30, DBItemTQ.rCreature_Food_Str, 3, DBItemTQ.rElixer_L, 2, DBItemTQ.rCreature_Food_End, 3, rGold, 155, DBItemTQ.rHealth_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 45);
        crItem(287, 0, 459, 616, DBItemTQ.rAssassinsBracers, 1, DBItemTQ.rHaste_L, 2, rGold, 561, DBItemTQ.rHealth_L, 1);
        crItem(288, 0, 373, 700, DBItemTQ.rAlchemy_Catalyst_L, 3, rGold, 156, DBItemTQ.rCreature_Food_Itl, 1);
        crItem(289, 0, 436, 760, DBItemTQ.rScroll_End, 1, DBItemTQ.rCreature_Food_Str, 1, DBItemTQ.rCreature_Food_End, 3, rGold, 1241, DBItemTQ.rBerryBrew, 1).create_AddBuff(cUtil.randomInt(1, 5), 50);
        crItem(290, 0, 397, 854, DBItemTQ.rScroll_Stealth, 1, rGold, 546, DBItemTQ.rScroll_Luck, 1);
        crItem(291, 0, 155, 714, DBItemTQ.rScroll_Itl, 1, rGold, 123, DBItemTQ.rDragonWing, 1).create_AddBuff(cUtil.randomInt(1, 5), 45);
        crItem(292, 0, 390, 362, DBItemTQ.rCreature_Food_Str, 2, DBItemTQ.rDragonArrow, 34, DBItemTQ.rElixer_L, 3, rGold, 621, DBItemTQ.rJewelers_CrystalPotent_L, 1).create_AddBuff(cUtil.randomInt(1, 5), 50);
        
        crItem(293, 0, 506, 314, DBItemTQ.rCrystalBean, 1, rGold, 621, DBItemTQ.rScroll_Dex, 1).create_AddBuff(cUtil.randomInt(1, 5), 56);
        crItem(294, 0, 341, 108, DBItemTQ.rScroll_Exp, 1, rGold, 542, DBItemTQ.rScroll_Str, 1);
        crItem(295, 0, 459, 425, DBItemTQ.rWisdom_L, 1, DBItemTQ.rSpawnPortalStone, 2, DBItemTQ.rBaneicHeartCuirass, 1, rGold, 168, DBItemTQ.rCreature_Food_End, 1).create_AddBuff(cUtil.randomInt(1, 5), 66);
        crItem(296, 0, 221, 169, DBItemTQ.rCreature_Food_Itl, 3, DBItemTQ.rScroll_BeastTale, 1, DBItemTQ.rCreature_Food_End, 2, rGold, 755, DBItemTQ.rScroll_Wis, 1).create_AddBuff(cUtil.randomInt(1, 5), 87);
        crItem(297, 0, 161, 240, DBItemTQ.rLich_Amulet, 1, DBItemTQ.rCrossbowBolt_Dragon, 50, DBItemTQ.rCreature_MorphStone_Legendary, 1, DBItemTQ.rBlack_Ring, 1, rGold, 1507, DBItemTQ.rScroll_Stealth, 1);

        // Highest index filled, 298, which stays below the 300 reserved by setArraySize. Its
        // buff-free, two-pair form makes no random draw before the generator is restored.
        crItem(298, 22, 326, 828, DBItemTQ.rQuestItem_LostArmourTrinket, 1, DBItemTQ.rScroll_End, 1);

        // Restores the state saved before seeding, so the fixed seed affects only the draws made
        // between the two lines.
        UnityEngine.Random.state = previousState;

        // mTotal is read after all cr calls, so the logged count reflects whatever cr left in the
        // shared total.
        cUtil.log("Database treasure TQ loaded! Total=" + mTotal);
    }

    



    /// <summary>
    /// Wraps an inventory built by the caller instead of building one from item pairs. Only the
    /// index, the inventory and the name reach cr; the constant 1 and the null arguments match
    /// those the crItem overloads pass.
    /// </summary>
    public cTreasureData crT(int indexIn, int mapIndex, int x, int y, cInventory inventoryIn, string nameIn = "")
    {
        // The inventory object is handed over as given, so the caller and the new treasure entry
        // share the same reference after this call.
        return cr(indexIn, null, 1, inventoryIn, null, nameIn);
    }

    /// <summary>
    /// Single-stack form of crItem. Every overload follows the same pattern: build a fresh ten-slot
    /// inventory, place pair n at slot n-1, then register it through cr.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1)
    {
        // The third constructor argument sets the capacity to 10 slots, which is why no overload
        // takes more than eight pairs plus headroom. A fresh inventory is built per call, so no
        // two entries share one.
        cInventory newInv = new cInventory(null, false, 10);
        // Placing the stack at an explicit slot index makes slot order match argument order, which
        // is why duplicate item types in one call land in separate slots.
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);

        // Only the index and the new inventory are passed on; the returned cTreasureData is what
        // callers chain create_AddBuff onto.
        return cr(indexIn, null, 1, newInv);
    }

    /// <summary>
    /// Two-stack form; item1 goes to slot 0 and item2 to slot 1.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);

        return cr(indexIn, null, 1, newInv);
    }

    /// <summary>
    /// Three-stack form, filling slots 0, 1 and 2 in argument order.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2, cItemData item3, long quantity3)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);
        newInv.addItem_AtSpecificSlot(item3, quantity3, 2, false);

        return cr(indexIn, null, 1, newInv);
    }
    /// <summary>
    /// Four-stack form, filling slots 0 through 3.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2, cItemData item3, long quantity3, cItemData item4, long quantity4)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);
        newInv.addItem_AtSpecificSlot(item3, quantity3, 2, false);
        newInv.addItem_AtSpecificSlot(item4, quantity4, 3, false);

        return cr(indexIn, null, 1, newInv);
    }
    /// <summary>
    /// Five-stack form, filling slots 0 through 4.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2, cItemData item3, long quantity3, cItemData item4, long quantity4, cItemData item5, long quantity5)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);
        newInv.addItem_AtSpecificSlot(item3, quantity3, 2, false);
        newInv.addItem_AtSpecificSlot(item4, quantity4, 3, false);
        newInv.addItem_AtSpecificSlot(item5, quantity5, 4, false);

        return cr(indexIn, null, 1, newInv);
    }

    /// <summary>
    /// Six-stack form, filling slots 0 through 5 and leaving slots 6 to 9 untouched.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2, cItemData item3, long quantity3, cItemData item4, long quantity4, cItemData item5, long quantity5, cItemData item6, long quantity6)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);
        newInv.addItem_AtSpecificSlot(item3, quantity3, 2, false);
        newInv.addItem_AtSpecificSlot(item4, quantity4, 3, false);
        newInv.addItem_AtSpecificSlot(item5, quantity5, 4, false);
        newInv.addItem_AtSpecificSlot(item6, quantity6, 5, false);

        return cr(indexIn, null, 1, newInv);
    }

    /// <summary>
    /// Seven-stack form, filling slots 0 through 6.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2, cItemData item3, long quantity3, cItemData item4, long quantity4, cItemData item5, long quantity5, cItemData item6, long quantity6, cItemData item7, long quantity7)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);
        newInv.addItem_AtSpecificSlot(item3, quantity3, 2, false);
        newInv.addItem_AtSpecificSlot(item4, quantity4, 3, false);
        newInv.addItem_AtSpecificSlot(item5, quantity5, 4, false);
        newInv.addItem_AtSpecificSlot(item6, quantity6, 5, false);
        newInv.addItem_AtSpecificSlot(item7, quantity7, 6, false);

        return cr(indexIn, null, 1, newInv);
    }

    /// <summary>
    /// Eight-stack form, the largest overload. It fills slots 0 through 7, leaving two of the ten
    /// slots untouched.
    /// </summary>
    public cTreasureData crItem(int indexIn, int mapIndex, int x, int y, cItemData item1, long quantity1, cItemData item2, long quantity2, cItemData item3, long quantity3, cItemData item4, long quantity4, cItemData item5, long quantity5, cItemData item6, long quantity6, cItemData item7, long quantity7, cItemData item8, long quantity8)
    {
        cInventory newInv = new cInventory(null, false, 10);
        newInv.addItem_AtSpecificSlot(item1, quantity1, 0, false);
        newInv.addItem_AtSpecificSlot(item2, quantity2, 1, false);
        newInv.addItem_AtSpecificSlot(item3, quantity3, 2, false);
        newInv.addItem_AtSpecificSlot(item4, quantity4, 3, false);
        newInv.addItem_AtSpecificSlot(item5, quantity5, 4, false);
        newInv.addItem_AtSpecificSlot(item6, quantity6, 5, false);
        newInv.addItem_AtSpecificSlot(item7, quantity7, 6, false);
        newInv.addItem_AtSpecificSlot(item8, quantity8, 7, false);

        return cr(indexIn, null, 1, newInv);
    }



    #region Save and Load operations


    /// <summary>
    /// Writes one record per table entry in index order, so the record at position i always
    /// describes mData[i]. parseFromSaveString_ reads the same layout back and must change with it.
    /// </summary>
    public static void toSaveString(BinaryWriter writer)
    {
        // Leading count that the loader reads back with ReadInt32 and uses as its loop bound.
        writer.Write(mTotal);
        // A new-game save records every entry as tag 1, so none of the current game's inventory
        // changes are carried over.
        if (cGameSaveManager.mSavingAsNewGame)
        {
            // One byte per entry, with no item data. For example, with mTotal at 5 the stream
            // holds the count followed by five bytes of 1.
            for (int i = 0; i < mTotal; i++)
            {
                writer.Write((byte)1);
            }
            return;
        }

        // Reused across iterations to hold the entry being written.
        cTreasureData tempTreasureDataRef = null;
        for (int i = 0; i < mTotal; i++)
        {
            tempTreasureDataRef = mData[i];

            // Tag 1 covers two cases: the entry has no current-game inventory, or its inventory
            // has not been marked as modified for treasure purposes.
            if (tempTreasureDataRef.mReward_Inventory_CurrentGame == null || !tempTreasureDataRef.mReward_Inventory_CurrentGame.mHasBeenModified_TreasureOnly)
            {
                writer.Write((byte)1);
                continue;
            }

            // Tag 2 marks an inventory that was modified but now holds no items, so only the tag
            // is written and no item count follows.
            if (!tempTreasureDataRef.mReward_Inventory_CurrentGame.hasAnyItems_Slow())
            {
                writer.Write((byte)2);
                continue;
            }

            //ELSE we save
            writer.Write((byte)3);
            // Tag 3 is followed by the inventory's array length. The loader reads this int and
            // then expects exactly that many item records.
            writer.Write(tempTreasureDataRef.mReward_Inventory_CurrentGame.mTotalInArray);

            // Every slot up to mTotalInArray is written, empty ones included, so slot positions
            // survive the round trip. For example, ten slots give ten item records even if only
            // two hold items.
            for (int j = 0; j < tempTreasureDataRef.mReward_Inventory_CurrentGame.mTotalInArray; j++)
            {
                // Each slot is written in its core-item form, which parseFromString_AsCoreItem_
                // reads back on load.
                tempTreasureDataRef.mReward_Inventory_CurrentGame.mItem[j].toSaveString_AsCoreItem(writer);
            }
        }
    }

    /// <summary>
    /// Reads the layout written by toSaveString and stores each entry's tag in mLoadedDataType. Tag
    /// 3 entries also get their current-game inventory rebuilt from the stream. It returns false if
    /// any read or parse throws; entries already processed before the failure keep their new
    /// values.
    /// </summary>
    public static bool parseFromSaveString_(BinaryReader reader)
    {
        try
        {
            // The count stored in the save, which can differ from mTotal if the table size has
            // changed since the save was written.
            int total = reader.ReadInt32();
            // Logs both counts side by side, so a mismatch between the save and the current table
            // is visible.
            cUtil.log("Loading Treasure total=" + total + ", should be =" + mTotal);
            cTreasureData tempTreasureData = null;
            for (int i = 0; i < total; i++)
            {
                // When the save holds more entries than the table, the extra records are still
                // read so the stream stays aligned, but they are applied to mData[0]. For example,
                // with total 305 and mTotal 300, records 300 to 304 all land on entry 0, and the
                // last one read wins.
                tempTreasureData = (i < mTotal) ? mData[i] : mData[0];

                // The tag is stored as read. Only tag 3 triggers further reads here; tags 1 and 2
                // are left for other code to interpret.
                tempTreasureData.mLoadedDataType = reader.ReadByte();

                //Id load items
                if (tempTreasureData.mLoadedDataType == 3)
                {
                    // Number of item records that follow for this entry, matching mTotalInArray at
                    // save time.
                    int invSize = reader.ReadInt32();
                    // An entry without a current-game inventory gets a new one sized to the saved
                    // count.
                    if (tempTreasureData.mReward_Inventory_CurrentGame == null)
                    {
                        // Same constructor arguments as crItem uses, except the capacity comes
                        // from the save instead of 10.
                        tempTreasureData.mReward_Inventory_CurrentGame = new cInventory(null, false, invSize);
                    }
                    else
                    {
                        // An existing inventory is grown if needed and then emptied, so items from
                        // the table or from an earlier load do not mix with the saved ones.
                        tempTreasureData.mReward_Inventory_CurrentGame.array_EnsureHasSize(invSize);
                        // Clearing happens after the size check so the reset covers every slot,
                        // including any just added.
                        tempTreasureData.mReward_Inventory_CurrentGame.resetToEmpty_ForLoading();
                    }

                    // Reads exactly invSize records, one per saved slot, in the order they were
                    // written.
                    for (int j = 0; j < invSize; j++)
                    {
                        // getItemIndex_CreateIfNull gives each slot an object to parse into, so
                        // the saved empty slots are filled in place at the same indices.
                        tempTreasureData.mReward_Inventory_CurrentGame.getItemIndex_CreateIfNull(j).parseFromString_AsCoreItem_(reader);
                    }
                }
            }

            //If this DB is "longer" than what we're loading
            for (int i = total; i < mTotal; i++)
            {
                // Entries that the save does not cover, because it was written when the table was
                // shorter, are given tag 1, the same tag an unmodified entry gets when saved. For
                // example, with total 290 and mTotal 299, entries 290 to 298 get tag 1.
                mData[i].mLoadedDataType = 1;
            }
        }
        catch
        {
            // Any exception from reading or parsing is swallowed and reported only through the
            // false return; the stream position after a failure is wherever the failing read left
            // it.
            return false;
        }

        // Reached only when every record was read without an exception.
        return true;
    }



    #endregion
}
