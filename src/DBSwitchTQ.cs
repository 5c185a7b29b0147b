/*
 * Builds the fixed table of switch records for this content set, and saves and restores each
 * record's active flag. Constructing the object stores it in mInstance. loadDatabase then sizes
 * the table and registers every record through four shortcut helpers, all of which funnel into the
 * inherited cr. After that it pads the remaining slots and finishes with completeLoadDatabase.
 * Plain switches, orbs, ability coins and events differ only in what they hand to cr and in which
 * fields they set on the record cr returns. The static save pair writes mTotal and one boolean per
 * record, and reading accepts a saved count that differs from the current one.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

 /// <summary>
 /// The save methods are static yet read mTotal and mData, so those inherited members are static
 /// and shared by every instance. loadDatabase fills them, and both save methods work on that same
 /// shared table afterwards. The constants below fix the indices of selected records, and
 /// loadDatabase registers each of those records at exactly the constant's value.
 /// </summary>
 public class DBSwitchTQ : DBSwitch
  {
    /// <summary>
    /// Each constant equals the index at which loadDatabase registers its record. For example,
    /// SWITCH_COMPANION is registered at 648, between entries 647 and 649 in the Shadow guild
    /// block. Several constants also appear elsewhere in the table as plain numeric arguments,
    /// where only their integer value matters. Changing a value therefore moves the record it names
    /// and also changes every one of those other calls.
    /// </summary>
    public const int SWITCH_COMPANION = 648;
    public const int SWITCH_LORWYCK_NORTHGATE = 663;
    /// <summary>
    /// 665 and 666 are registered back to back as permanent plain switches, directly after the
    /// entry at 664 and before the run of zero-argument switches at 667 to 670.
    /// </summary>
    public const int SWITCH_BIGJOHN_DEFEATED = 665; public const int SWITCH_GRANDPAPPYJOHN_DEFEATED = 666;
    /// <summary>
    /// This is declared before 697 even though it is the larger value. Registration in loadDatabase
    /// follows the values instead: 697 comes right after the level-locked entry 696, and 698 comes
    /// right after 697.
    /// </summary>
    public const int SWITCH_SHADOWGUILD_BLOODSPAWN = 698;
    public const int SWITCH_SHADOWGUILD_TREASURY = 697;
    /// <summary>
    /// This constant is registered inside the Shadow of Erthil block in place of a literal index,
    /// so the sequence there runs 571, this constant, 573. It is also passed in tile and coordinate
    /// positions in the Fort Hinuol and Jorbal Lair sections, where it counts only as the integer
    /// 572.
    /// </summary>
    public const int SWITCH_SHADOWOFERTHIL_GATETOEXIT = 572;
    /// <summary>
    /// The three Erthil constants are registered together. 602 and 603 pass map argument 46 while
    /// 604 passes 0. None of the three passes a permanence argument, so all three take crS's
    /// default of true.
    /// </summary>
    public const int SWITCH_ERTHIL_GATETOLORWYCK = 602;
    public const int SWITCH_ERTHIL_GATETOBOSSFIGHT = 603;
    public const int SWITCH_ERTHIL_GATETOLORWYCK_UPSTAIRS = 604;

    /// <summary>
    /// 624 and 625 are registered in the Gauntlet south block, between 623 and 626, without a
    /// permanence argument, so both are permanent. 625 appears twice more in the House of Ry block,
    /// but only as a tile argument, with no effect on which record is registered.
    /// </summary>
    public const int SWITCH_SIREOFDEATH_GATETOEXIT = 624;
    public const int SWITCH_SIREOFDEATH_GATETOBOSSFIGHT = 625;
    /// <summary>
    /// 726 and 727 are the last two records registered. They pass identical map and tile arguments
    /// and the same explicit true, so the index is the only thing that tells them apart.
    /// </summary>
    public const int SWITCH_ROGUE_SWITCH_SHORTCUTTOBOSS = 726; public const int SWITCH_ROGUE_COMPLETE = 727;

    #region constructors
    /// <summary>
    /// The constructor only stores itself in mInstance. Each new instance replaces whatever the
    /// field held before, so mInstance reaches the most recently constructed object. Nothing is
    /// loaded until loadDatabase is called.
    /// </summary>
    public DBSwitchTQ ()
    {
      // This runs before any loading. The instance is reachable through mInstance even while its
      // table is still empty.
      mInstance = this;
    }
    /// <summary>
    /// The order of steps matters. First the table is sized. Then records are registered, with
    /// indices rising from 0 to 727 down the method and named constants filling the slots whose
    /// values they hold. Next, every slot from mTotal to the end of mData gets a padding record.
    /// Only then does completeLoadDatabase run, and last of all the total is logged. A new record
    /// added at an index already used by another call would produce two registrations for one
    /// index, so pick the next free number.
    /// </summary>
    public override void loadDatabase()
    {
      // The highest index registered below is 727 (SWITCH_ROGUE_COMPLETE). A size of 750 therefore
      // leaves 22 slots, 728 through 749, for the padding loop at the end. Any new record at index
      // 750 or above would lie past this size, so the number has to grow with the table.
      setArraySize(750);


      // 0  Ashwick Sewers
      crS(0, 0, 0, 0, true);

      // The second record is guarded by a player-level lock. The lock is built from a required
      // level of 10, two null arguments, a title and a message. The message's count ends at the
      // same 10, so changing the level means editing the message text by hand to match. Entry 696
      // follows the same pattern with 50.
      crS(1, 0, 410, 586, true, cLock.cr_PlayerLevel(10, null, null, "Secret Door", "Experience... is... required...\n\n0... 1... 2... 10..."));
      // Orbs hand a cFlag reward to cr. This one links no POI, unlike most later orbs, and its
      // attribute flag takes a first argument of 0 and an amount of 1.
      crOrb(2, 0, 410, 584, null, cFlag.crOrb_Attribute(0, 1));
      crS(3, 0, 341, 579, true);
      crS(4, 1, 390, 629, true);
      crS(5, 1, 387, 627, true);
      // The constant here sits in a tile position and acts only as the integer 624. This call
      // registers record 6, not record 624.
      crS(6, 1, 371, SWITCH_SIREOFDEATH_GATETOEXIT, true);
      crS(7, 1, 367, 667, true);
      crS(8, 1, 324, 628, true);
      crS(9, 1, 403, 661, true);
      crS(10, 1, 393, 658, true);
      // The first argument of crAbilityCoin is the coin count written onto the record, not the
      // index, so each of these three coins gives 1. Later sections pass 2, 3 and 4, and the
      // records from 720 to 725 pass 6.
      crAbilityCoin(1, 11, 1, 352, 639, DBPOITQ.rDungeon_AshwickSewer);
      crAbilityCoin(1, 12, 1, 411, 656, DBPOITQ.rDungeon_AshwickSewer);
      crAbilityCoin(1, 13, 1, 390, 613, DBPOITQ.rDungeon_AshwickSewer);
      // crEvent returns the created record, so the field can be set in the same statement. Here it
      // is true, as it is for the other ForceSpeakTo event at 708. Most cutscene events further
      // down set it to false instead.
      crEvent(14, 0, 377, 616, cAction.crChaarcter_ForceSpeakTo(DBCharacterTQ.rAshwick_Flein)).mEvent_AutoSetAsDoneOnSteppedOn = true;
      crS(15, 0, 379, 548, true);
      crS(16, 0, 321, 557, true);
      crS(17, 0, 380, 507, true);
      crS(18, 0, 377, 645, true);

      // 2  Luppi Ruins
      crS(19, 2, 340, 605, true);
      crS(20, 2, 304, 583, true);
      crS(21, 2, 357, 632, true);
      crS(22, 2, 320, 608, true);
      crS(23, 2, 279, 559, true);
      crAbilityCoin(1, 24, 2, 317, 596, DBPOITQ.rDungeon_LuppiRuins);
      crAbilityCoin(1, 25, 2, 302, 712, DBPOITQ.rDungeon_LuppiRuins);
      crAbilityCoin(1, 26, 2, 259, 559, DBPOITQ.rDungeon_LuppiRuins);

      // 3  Serpent Pitch
      crS(27, 3, 351, 671, true);
      // Passing false makes this record non-permanent. The same is done for 39 and 123. Event 649
      // ends up non-permanent another way, by changing mIsPermanent after creation.
      crS(28, 3, 351, 653, false);
      crS(29, 3, 391, 636, true);
      crS(30, 3, 199, 699, true);
      crS(31, 3, 306, 644, true);
      crS(32, 3, 324, 739, true);
      crS(33, 3, 321, 736, true);
      crAbilityCoin(1, 34, 3, 221, 708, DBPOITQ.rDungeon_SerpentPit);
      crAbilityCoin(1, 35, 3, 324, 736, DBPOITQ.rDungeon_SerpentPit);
      crAbilityCoin(1, 36, 3, 351, 674, DBPOITQ.rDungeon_SerpentPit);
      crAbilityCoin(1, 37, 3, 304, 646, DBPOITQ.rDungeon_SerpentPit);

      // 4  Fort Hinuol
      crS(38, 5, 321, 520, true);
      crS(39, 5, 320, 512, false);
      crS(40, 5, 312, 521, true);
      crS(41, 4, 308, SWITCH_SHADOWOFERTHIL_GATETOEXIT, true);
      crS(42, 4, 397, 554, true);
      crS(43, 4, 384, 520, true);
      crS(44, 4, 378, 525, true);
      crS(45, 4, 364, 489, true);
      crAbilityCoin(1, 46, 4, 307, 569, DBPOITQ.rDungeon_FortHinuol);
      crAbilityCoin(1, 47, 4, 256, 535, DBPOITQ.rDungeon_FortHinuol);
      crAbilityCoin(1, 48, 4, 213, 509, DBPOITQ.rDungeon_FortHinuol);
      crAbilityCoin(1, 49, 3, 381, 516, DBPOITQ.rDungeon_FortHinuol);
      crAbilityCoin(1, 50, 3, 249, 457, DBPOITQ.rDungeon_FortHinuol);

      // 5  Giirhun's Den
      crS(51, 2, 340, 605, true);
      crAbilityCoin(1, 52, 6, 324, 502, DBPOITQ.rDungeon_GiirhunsDen);
      crAbilityCoin(1, 53, 6, 320, 430, DBPOITQ.rDungeon_GiirhunsDen);
      crAbilityCoin(1, 54, 6, 392, 462, DBPOITQ.rDungeon_GiirhunsDen);
      crAbilityCoin(1, 55, 0, 328, 494, DBPOITQ.rDungeon_GiirhunsDen);
      crS(56, 6, 332, 507, true);
      crS(57, 6, 319, 433, true);
      crS(58, 6, 390, 464, true);
      crS(59, 0, 326, 496, true);
      crS(60, 0, 350, 463, true);

      // 6  Grikko Caves
      crAbilityCoin(1, 61, 7, 485, 528, DBPOITQ.rDungeon_GrikkoCave);
      crAbilityCoin(1, 62, 7, 526, 695, DBPOITQ.rDungeon_GrikkoCave);
      crAbilityCoin(1, 63, 7, 503, 614, DBPOITQ.rDungeon_GrikkoCave);
      crAbilityCoin(1, 64, 0, 459, 592, DBPOITQ.rDungeon_GrikkoCave);
      // Orbs link the same dungeon POI as the coins around them. This one's first attribute
      // argument is 3, and the next orb's is 0.
      crOrb(65, 0, 459, 596, DBPOITQ.rDungeon_GrikkoCave, cFlag.crOrb_Attribute(0, 1));
      crS(66, 0, 459, 600, true);
      crS(67, 7, 546, 569, true);
      crS(68, 7, 501, 581, true);
      crS(69, 7, 494, 612, true);
      // These two omit the permanence argument and take crS's default of true. The result is the
      // same as the explicit true passed for entry 69.
      crS(70, 7, 494, 612);
      crS(71, 7, 494, 612);

      // 7  Yorgun Mine
      crAbilityCoin(1, 72, 8, 516, 532, DBPOITQ.rDungeon_YorgunMine);
      crAbilityCoin(1, 73, 8, 557, 581, DBPOITQ.rDungeon_YorgunMine);
      crAbilityCoin(1, 74, 8, 442, 699, DBPOITQ.rDungeon_YorgunMine);
      crAbilityCoin(1, 75, 0, 472, 513, DBPOITQ.rDungeon_YorgunMine);
      // Besides attribute flags, an orb can carry an experience flag with a single amount, here
      // 5000. The other experience orbs use 12000, 25000, 40000 and 10000.
      crOrb(76, 0, 525, 454, DBPOITQ.rDungeon_YorgunMine, cFlag.crOrb_Experience(5000));
      // A skill-experience flag pairs a skill reference with an amount written as a float literal.
      // The other skill orbs pass 15000f and 20000f. The House of Rena orb passes a plain integer
      // 5000.
      crOrb(77, 0, 627, 537, DBPOITQ.rDungeon_YorgunMine, cFlag.crOrb_SkillExperience(DBSkillTQ.rCraft_Mining, 4000f));
      crOrb(78, 0, 440, 703, DBPOITQ.rDungeon_YorgunMine, cFlag.crOrb_Attribute(2, 1));
      crS(79, 0, 473, 515, true);
      crS(80, 8, 525, 490, true);
      crS(81, 8, 594, 525, true);
      crS(82, 8, 569, 567, true);
      crS(83, 8, 438, 683, true);
      crS(84, 8, 564, 537, true);
      crS(85, 8, 567, 537, true);
      crS(86, 8, 555, 540, true);

      // 8  Bandit Hideout
      crAbilityCoin(1, 87, 9, 484, 526, DBPOITQ.rDungeon_BanditHideout);
      crAbilityCoin(1, 88, 9, 561, 405, DBPOITQ.rDungeon_BanditHideout);
      crAbilityCoin(1, 89, 9, 523, 551, DBPOITQ.rDungeon_BanditHideout);
      crOrb(90, 9, 434, 507, DBPOITQ.rDungeon_BanditHideout, cFlag.crOrb_Attribute(4, 1));
      crS(91, 9, 436, 508, true);
      crS(92, 9, 537, 504, true);
      crS(93, 9, 523, 544, true);

      // 9  Tulsdin Cave
      crS(94, 10, 500, 538, true);
      crS(95, 10, 495, 570, true);
      crS(96, 10, 504, 570, true);
      crS(97, 10, 505, 536, true);
      crS(98, 10, 511, 571, true);
      crS(99, 10, 544, 563, true);
      crS(100, 10, 534, 545, true);
      crS(101, 10, 523, 544, true);
      crS(102, 10, 523, 544, true);
      crAbilityCoin(1, 103, 10, 489, 555, DBPOITQ.rDungeon_TulsdinCave);
      crAbilityCoin(1, 104, 10, 556, 527, DBPOITQ.rDungeon_TulsdinCave);
      crAbilityCoin(1, 105, 10, 454, 539, DBPOITQ.rDungeon_TulsdinCave);
      crAbilityCoin(1, 106, 0, 502, 560, DBPOITQ.rDungeon_TulsdinCave);
      crAbilityCoin(1, 107, 0, 504, 558, DBPOITQ.rDungeon_TulsdinCave);
      crOrb(108, 10, 434, 507, DBPOITQ.rDungeon_TulsdinCave, cFlag.crOrb_Attribute(3, 1));
      crOrb(109, 10, 504, 556, DBPOITQ.rDungeon_TulsdinCave, cFlag.crOrb_Attribute(0, 1));

      // 10  Sinkrock
      crS(110, 11, 818, 510, true);
      crS(111, 11, 738, 519, true);
      crS(112, 11, 739, 499, true);
      crS(113, 11, 803, 458, true);
      crS(114, 11, 810, 493, true);
      crS(115, 11, 824, 505, true);
      crS(116, 11, 839, 470, true);
      crS(117, 11, 771, 449, true);
      crS(118, 11, 754, 488, true);
      crS(119, 11, 716, 495, true);
      crS(120, 11, 678, 543, true);
      crS(121, 11, 637, 524, true);
      crS(122, 11, 614, 530, true);
      // The third non-permanent plain switch in the table, after 28 and 39. Every other Sinkrock
      // switch passes true.
      crS(123, 11, 497, 473, false);
      crS(124, 11, 493, 466, true);
      crS(125, 11, 826, 513, true);
      crAbilityCoin(1, 126, 11, 821, 513, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 127, 11, 775, 512, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 128, 11, 758, 443, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 129, 11, 704, 491, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 130, 11, 614, 521, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 131, 11, 534, 470, DBPOITQ.rDungeon_Sinrock);
      // Sinkrock's first five orbs step their first attribute argument through 0, 1, 2, 3 and 4 in
      // order, each with an amount of 1. Several later sections repeat that pattern.
      crOrb(132, 11, 534, 467, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(0, 1));
      crOrb(133, 11, 592, 505, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(1, 1));
      crOrb(134, 11, 626, 528, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(2, 1));
      crOrb(135, 11, 682, 543, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(3, 1));
      crOrb(136, 11, 765, 448, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(4, 1));
      crS(137, 0, 871, 446, true);
      crS(138, 0, 845, 449, true);
      crS(139, 0, 866, 473, true);
      crS(140, 0, 760, 505, true);
      crS(141, 0, 878, 467, true);
      crS(142, 0, 695, 451, true);
      crS(143, 0, 776, 458, true);
      crAbilityCoin(1, 144, 0, 855, 490, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 145, 0, 779, 480, DBPOITQ.rDungeon_Sinrock);
      crAbilityCoin(1, 146, 0, 764, 524, DBPOITQ.rDungeon_Sinrock);
      crOrb(147, 0, 780, 461, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Experience(12000));
      crOrb(148, 0, 883, 476, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(0, 1));
      crOrb(149, 0, 885, 435, DBPOITQ.rDungeon_Sinrock, cFlag.crOrb_Attribute(3, 1));

      // 11 Rilsun
      crS(150, 12, 808, 596, true);
      crS(151, 0, 801, 618, true);
      crS(152, 0, 805, 621, true);
      crS(153, 12, 807, 659, true);
      crS(154, 12, 705, 634, true);
      crS(155, 12, SWITCH_SHADOWGUILD_TREASURY, 587, true);
      crS(156, 12, 637, 591, true);
      crS(157, 12, SWITCH_SIREOFDEATH_GATETOEXIT, 620, true);
      crAbilityCoin(1, 158, 12, 766, 662, DBPOITQ.rDungeon_RilesunCrypt);
      crAbilityCoin(1, 159, 12, 789, 641, DBPOITQ.rDungeon_RilesunCrypt);
      crAbilityCoin(1, 160, 12, 695, 580, DBPOITQ.rDungeon_RilesunCrypt);
      crAbilityCoin(1, 161, 12, 640, 590, DBPOITQ.rDungeon_RilesunCrypt);
      crAbilityCoin(1, 162, 12, 738, 533, DBPOITQ.rDungeon_RilesunCrypt);
      crOrb(163, 12, 745, 497, DBPOITQ.rDungeon_RilesunCrypt, cFlag.crOrb_Attribute(0, 1));
      crOrb(164, 12, 640, 584, DBPOITQ.rDungeon_RilesunCrypt, cFlag.crOrb_Attribute(1, 1));
      crOrb(165, 12, 657, 496, DBPOITQ.rDungeon_RilesunCrypt, cFlag.crOrb_Attribute(2, 1));
      crOrb(166, 12, 765, 652, DBPOITQ.rDungeon_RilesunCrypt, cFlag.crOrb_Attribute(3, 1));
      crOrb(167, 12, 704, 474, DBPOITQ.rDungeon_RilesunCrypt, cFlag.crOrb_Attribute(4, 1));
      crS(168, 12, 742, 528, true);
      crS(169, 12, 745, 503, true);
      crS(170, 0, 744, 582, true);

      // 12  House of Ry
      crS(171, 13, 570, 622, true);
      crS(172, 13, 565, 598, true);
      crS(173, 13, 543, SWITCH_COMPANION, true);
      crS(174, 13, 537, 649, true);
      crS(175, 13, 525, SWITCH_SIREOFDEATH_GATETOBOSSFIGHT, true);
      crS(176, 13, 519, SWITCH_SIREOFDEATH_GATETOBOSSFIGHT, true);
      crS(177, 13, 522, 622, true);
      crS(178, 13, 458, 610, true);
      crS(179, 13, 494, 612, true);
      crS(180, 13, 500, 611, true);
      crS(181, 13, 503, 599, true);
      crS(182, 13, 514, 587, true);
      crAbilityCoin(1, 183, 13, 503, 626, DBPOITQ.rDungeon_HouseOfRy);

      // Switch Orb
      crOrb(184, 13, 531, 655, DBPOITQ.rDungeon_HouseOfRy, cFlag.crOrb_Attribute(3, 1));

      // The House of Ry records continue here after the orb at 184. The block switches back to
      // plain switches before the next coins and orbs.
      crS(185, 13, 591, 644, true);
      crS(186, 13, 601, 655, true);
      crS(187, 13, 553, 667, true);
      crS(188, 13, 565, 683, true);
      crS(189, 13, 580, 664, true);
      crAbilityCoin(1, 190, 13, 589, 653, DBPOITQ.rDungeon_HouseOfRy);
      crOrb(191, 13, 561, 682, DBPOITQ.rDungeon_HouseOfRy, cFlag.crOrb_Attribute(3, 1));
      crAbilityCoin(1, 192, 13, 616, 656, DBPOITQ.rDungeon_HouseOfRy);
      // Attribute amounts vary as well as the first argument. This orb uses 2, and the next one
      // uses 5, matched only by the three Gauntlet orbs at 713 to 715. Most orbs use 1.
      crOrb(193, 13, 642, 639, DBPOITQ.rDungeon_HouseOfRy, cFlag.crOrb_Attribute(3, 2));
      crOrb(194, 13, 556, SWITCH_ERTHIL_GATETOLORWYCK_UPSTAIRS, DBPOITQ.rDungeon_HouseOfRy, cFlag.crOrb_Attribute(4, 5));
      crAbilityCoin(1, 195, 13, 562, 592, DBPOITQ.rDungeon_HouseOfRy);
      crAbilityCoin(1, 196, 13, 568, 592, DBPOITQ.rDungeon_HouseOfRy);

      // 13 Blacksteel Fortress
      crS(197, 0, 506, 662);
      crS(198, 0, 524, 687);
      crS(199, 0, 541, 694);
      crS(200, 0, 483, 691);
      crS(201, 0, 499, 684);
      crS(202, 14, 472, 719);
      crS(203, 14, 474, SWITCH_ROGUE_SWITCH_SHORTCUTTOBOSS);
      crS(204, 14, 464, 686);
      crS(205, 14, 536, 674);
      crS(206, 14, 523, 691);
      crS(207, 14, 520, SWITCH_ROGUE_SWITCH_SHORTCUTTOBOSS);
      crS(208, 14, 550, 700);
      crS(209, 14, 499, 668);
      crS(210, 14, 491, 720);
      crOrb(211, 0, 565, 680, DBPOITQ.rDungeon_BlacksteelFortress, cFlag.crOrb_Attribute(0, 1));
      crOrb(212, 0, 562, 681, DBPOITQ.rDungeon_BlacksteelFortress, cFlag.crOrb_Experience(25000));
      crOrb(213, 0, 568, 681, DBPOITQ.rDungeon_BlacksteelFortress, cFlag.crOrb_SkillExperience(DBSkillTQ.rCraft_WeaponSmith, 15000f));
      crAbilityCoin(1, 214, 0, 509, 677, DBPOITQ.rDungeon_BlacksteelFortress);
      crAbilityCoin(1, 215, 0, 518, 684, DBPOITQ.rDungeon_BlacksteelFortress);
      crAbilityCoin(1, 216, 0, 480, 709, DBPOITQ.rDungeon_BlacksteelFortress);
      crAbilityCoin(1, 217, 14, 502, 680, DBPOITQ.rDungeon_BlacksteelFortress);
      crOrb(218, 14, 476, 722, DBPOITQ.rDungeon_BlacksteelFortress, cFlag.crOrb_Attribute(2, 1));
      crOrb(219, 14, 494, 736, DBPOITQ.rDungeon_BlacksteelFortress, cFlag.crOrb_Attribute(1, 1));
      crOrb(220, 14, 517, 709, DBPOITQ.rDungeon_BlacksteelFortress, cFlag.crOrb_Attribute(4, 1));
      crAbilityCoin(1, 221, 14, 527, 706, DBPOITQ.rDungeon_BlacksteelFortress);
      crS(222, 0, 599, 547, true);

      // Cal's Paradise
      crAbilityCoin(1, 223, 0, 658, 528, DBPOITQ.rDungeon_CalsParadise);
      crAbilityCoin(1, 224, 0, 662, 528, DBPOITQ.rDungeon_CalsParadise);
      crAbilityCoin(1, 225, 0, 658, 533, DBPOITQ.rDungeon_CalsParadise);
      crAbilityCoin(1, 226, 0, 662, 533, DBPOITQ.rDungeon_CalsParadise);

      // 15 Vahnir's Prison
      crS(227, 16, 513, 805);
      crS(228, 16, 560, 824);
      crS(229, 16, 512, 801);
      crAbilityCoin(1, 230, 16, 539, 810, DBPOITQ.rDungeon_VahnirsPrison);
      crAbilityCoin(1, 231, 16, 556, 813, DBPOITQ.rDungeon_VahnirsPrison);
      crAbilityCoin(1, 232, 16, 518, 780, DBPOITQ.rDungeon_VahnirsPrison);

      // 16 Kihn's Hide
      crS(233, 0, 404, 733, true);
      crS(234, 0, 407, 763, true);
      crS(235, 17, 513, 754);
      crS(236, 17, 496, 708);
      crS(237, 17, 395, 729);
      // Coin counts step up from 1 to 2 in this section. Only the first argument decides how many
      // coins a record gives.
      crAbilityCoin(2, 238, 17, 395, 723, DBPOITQ.rDungeon_KihnHide);
      crAbilityCoin(2, 239, 17, 494, 705, DBPOITQ.rDungeon_KihnHide);
      crAbilityCoin(2, 240, 17, 491, 778, DBPOITQ.rDungeon_KihnHide);
      crOrb(241, 17, 484, 805, DBPOITQ.rDungeon_KihnHide, cFlag.crOrb_Attribute(0, 1));
      crOrb(242, 17, 443, 705, DBPOITQ.rDungeon_KihnHide, cFlag.crOrb_Attribute(2, 2));
      crOrb(243, 17, 395, SWITCH_ROGUE_SWITCH_SHORTCUTTOBOSS, DBPOITQ.rDungeon_KihnHide, cFlag.crOrb_Attribute(4, 1));

      // Vundil Crypts
      crS(244, 0, 369, SWITCH_BIGJOHN_DEFEATED, true);

      crS(245, 18, 341, 546, true);
      crS(246, 18, 380, 635, true);

      crAbilityCoin(2, 247, 18, 315, 577, DBPOITQ.rDungeon_VundilCrypt);
      crAbilityCoin(2, 248, 18, 394, 590, DBPOITQ.rDungeon_VundilCrypt);
      crAbilityCoin(2, 249, 18, 328, 618, DBPOITQ.rDungeon_VundilCrypt);
      crOrb(250, 18, 397, 589, DBPOITQ.rDungeon_VundilCrypt, cFlag.crOrb_Attribute(0, 1));
      crAbilityCoin(2, 251, 0, 378, SWITCH_BIGJOHN_DEFEATED, DBPOITQ.rDungeon_VundilCrypt);

      // JumpDown-Only Switches
      // 18 Torjunns Towers
      crAbilityCoin(2, 252, 19, 270, 852, DBPOITQ.rDungeon_Torjunn);
      crAbilityCoin(2, 253, 19, 217, 812, DBPOITQ.rDungeon_Torjunn);
      crAbilityCoin(2, 254, 19, 374, 720, DBPOITQ.rDungeon_Torjunn);
      crAbilityCoin(2, 255, 19, 437, 716, DBPOITQ.rDungeon_Torjunn);
      crAbilityCoin(2, 256, 19, 351, 759, DBPOITQ.rDungeon_Torjunn);
      crAbilityCoin(2, 257, 19, 379, 821, DBPOITQ.rDungeon_Torjunn);
      crOrb(258, 19, 224, 787, DBPOITQ.rDungeon_Torjunn, cFlag.crOrb_Attribute(0, 2));
      crOrb(259, 19, 444, 721, DBPOITQ.rDungeon_Torjunn, cFlag.crOrb_Attribute(1, 2));
      crOrb(260, 19, 480, 779, DBPOITQ.rDungeon_Torjunn, cFlag.crOrb_Attribute(2, 2));
      crOrb(261, 19, 387, 788, DBPOITQ.rDungeon_Torjunn, cFlag.crOrb_Attribute(3, 2));
      crOrb(262, 19, 249, 765, DBPOITQ.rDungeon_Torjunn, cFlag.crOrb_Attribute(4, 2));
      crOrb(263, 19, 292, 875, DBPOITQ.rDungeon_Torjunn, cFlag.crOrb_Experience(40000));

      // 19 Feinhall Ruins
      crS(264, 0, 427, 828, true);
      crS(265, 0, 439, 800, true);
      crS(266, 20, 430, 799);
      crS(267, 20, 400, 736);
      crS(268, 20, 413, 654);
      crAbilityCoin(2, 269, 20, 361, 724, DBPOITQ.rDungeon_FeinhallRuin);
      crAbilityCoin(2, 270, 20, 401, 651, DBPOITQ.rDungeon_FeinhallRuin);
      crAbilityCoin(2, 271, 20, 428, 843, DBPOITQ.rDungeon_FeinhallRuin);
      crAbilityCoin(2, 272, 0, 437, 828, DBPOITQ.rDungeon_FeinhallRuin);
      crOrb(273, 20, 437, 838, DBPOITQ.rDungeon_FeinhallRuin, cFlag.crOrb_Attribute(0, 1));
      crOrb(274, 20, 427, 801, DBPOITQ.rDungeon_FeinhallRuin, cFlag.crOrb_Attribute(3, 1));
      crOrb(275, 20, 410, 651, DBPOITQ.rDungeon_FeinhallRuin, cFlag.crOrb_Attribute(4, 1));
      crAbilityCoin(2, 276, 20, 381, 684, DBPOITQ.rDungeon_FeinhallRuin);
      crOrb(277, 20, 454, 792, DBPOITQ.rDungeon_FeinhallRuin, cFlag.crOrb_Experience(10000));

      // 20 Hole of Kol
      crS(278, 21, 445, 758);
      crS(279, 21, 486, 691);
      crS(280, 21, 246, 586);
      crS(281, 21, 246, 613);
      crS(282, 21, 273, 586);
      crS(283, 21, 339, 597);
      crS(284, 21, 643, 597);
      crAbilityCoin(2, 285, 21, 340, 620, DBPOITQ.rDungeon_HoleOfKol);
      crOrb(286, 21, 321, SWITCH_ERTHIL_GATETOLORWYCK_UPSTAIRS, DBPOITQ.rDungeon_HoleOfKol, cFlag.crOrb_Attribute(0, 1));
      crOrb(287, 21, 641, 577, DBPOITQ.rDungeon_HoleOfKol, cFlag.crOrb_Attribute(4, 1));
      crOrb(288, 21, 641, 575, DBPOITQ.rDungeon_HoleOfKol, cFlag.crOrb_Attribute(1, 1));
      crOrb(289, 21, 645, 575, DBPOITQ.rDungeon_HoleOfKol, cFlag.crOrb_Attribute(2, 1));
      crOrb(290, 21, 645, 577, DBPOITQ.rDungeon_HoleOfKol, cFlag.crOrb_Attribute(3, 1));
    crAbilityCoin(2, 291, 21, 643, 586, DBPOITQ.rDungeon_HoleOfKol);
    crAbilityCoin(2, 292, 21, 643, 594, DBPOITQ.rDungeon_HoleOfKol);

    // 21 Smuggler's Den
    crS(293, 22, 206, 819);
    crS(294, 22, 206, 816);
    crAbilityCoin(2, 295, 22, 76, 821, DBPOITQ.rDungeon_SmugglersDen);
    crAbilityCoin(2, 296, 22, 249, 826, DBPOITQ.rDungeon_SmugglersDen);

    // 22 Leinhart's Hoard
    crS(297, 23, 154, 774);
    crS(298, 23, 158, 754);
    crS(299, 23, 188, 738);
    crS(300, 23, 229, SWITCH_SHADOWGUILD_TREASURY, true);
    crS(301, 23, 112, 757);
    crS(302, 23, 63, 772);
    crAbilityCoin(2, 303, 23, 111, 738, DBPOITQ.rDungeon_LeinhartHoard);
    crAbilityCoin(2, 304, 23, 186, 724, DBPOITQ.rDungeon_LeinhartHoard);
    crAbilityCoin(2, 305, 23, 158, 768, DBPOITQ.rDungeon_LeinhartHoard);
    crAbilityCoin(2, 306, 23, 122, 710, DBPOITQ.rDungeon_LeinhartHoard);
    crAbilityCoin(2, 307, 23, 164, 684, DBPOITQ.rDungeon_LeinhartHoard);
    crOrb(308, 23, 98, 771, DBPOITQ.rDungeon_LeinhartHoard, cFlag.crOrb_Attribute(2, 1));
    crOrb(309, 23, 66, 725, DBPOITQ.rDungeon_LeinhartHoard, cFlag.crOrb_Attribute(0, 1));
    crOrb(310, 23, 136, 724, DBPOITQ.rDungeon_LeinhartHoard, cFlag.crOrb_Attribute(3, 1));
    crOrb(311, 23, 174, 744, DBPOITQ.rDungeon_LeinhartHoard, cFlag.crOrb_Attribute(1, 1));
    crOrb(312, 0, 136, 821, DBPOITQ.rDungeon_LeinhartHoard, cFlag.crOrb_Attribute(4, 1));

      // JumpDown-Only Switches
      // 23 Temkir's Hide
      crS(313, 24, 119, SWITCH_BIGJOHN_DEFEATED, true);

      crS(314, 24, 154, 585);
      crS(315, 24, 155, 594);
      crS(316, 24, 217, 511);
      crAbilityCoin(2, 317, 24, 173, 674, DBPOITQ.rDungeon_TenkirHide);
      crAbilityCoin(2, 318, 24, 213, 567, DBPOITQ.rDungeon_TenkirHide);
      crAbilityCoin(2, 319, 24, 217, 507, DBPOITQ.rDungeon_TenkirHide);
      crOrb(320, 24, 134, 616, DBPOITQ.rDungeon_TenkirHide, cFlag.crOrb_Attribute(3, 1));
      crOrb(321, 24, 175, 651, DBPOITQ.rDungeon_TenkirHide, cFlag.crOrb_Attribute(1, 1));

      // 24 Dii
      crAbilityCoin(2, 322, 25, 39, 430, DBPOITQ.rDungeon_Dii);
      crAbilityCoin(2, 323, 25, 57, 361, DBPOITQ.rDungeon_Dii);
      crAbilityCoin(2, 324, 25, 138, 399, DBPOITQ.rDungeon_Dii);
      crAbilityCoin(2, 325, 25, 94, 471, DBPOITQ.rDungeon_Dii);
      crOrb(326, 25, 115, 453, DBPOITQ.rDungeon_Dii, cFlag.crOrb_Attribute(0, 1));
      crOrb(327, 25, 114, 443, DBPOITQ.rDungeon_Dii, cFlag.crOrb_Attribute(1, 1));
      crOrb(328, 25, 100, 390, DBPOITQ.rDungeon_Dii, cFlag.crOrb_Attribute(2, 1));
      crOrb(329, 25, 44, 430, DBPOITQ.rDungeon_Dii, cFlag.crOrb_Attribute(3, 1));
      crOrb(330, 25, 53, 391, DBPOITQ.rDungeon_Dii, cFlag.crOrb_Attribute(4, 1));

      // 25 Jorbal Lairs
      crS(331, 26, 237, 429, true);
      crS(332, 26, 269, 548);
      crAbilityCoin(2, 333, 26, 273, SWITCH_SHADOWOFERTHIL_GATETOEXIT, DBPOITQ.rDungeon_JorbalLair);
      crAbilityCoin(2, 334, 26, 193, 477, DBPOITQ.rDungeon_JorbalLair);
      crAbilityCoin(2, 335, 26, 267, 448, DBPOITQ.rDungeon_JorbalLair);
      crAbilityCoin(2, 336, 26, 254, 482, DBPOITQ.rDungeon_JorbalLair);
      crOrb(337, 26, 329, 450, DBPOITQ.rDungeon_JorbalLair, cFlag.crOrb_Attribute(1, 1));
      crOrb(338, 26, 220, 417, DBPOITQ.rDungeon_JorbalLair, cFlag.crOrb_Attribute(1, 1));
      crOrb(339, 26, 227, 546, DBPOITQ.rDungeon_JorbalLair, cFlag.crOrb_Attribute(1, 1));

      // 26 Forgotten Mine
      crS(340, 27, 314, 384);
      crS(341, 27, 299, 406);
      crS(342, 27, 228, 410);
      crS(343, 27, 192, 414);
      crS(344, 27, 192, 401);
      crS(345, 27, 178, 392);
      crS(346, 27, 146, 410);
      crS(347, 27, 234, 360);
      crS(348, 27, 156, 398);
      crAbilityCoin(2, 349, 27, 209, 406, DBPOITQ.rDungeon_ForgottenMine);
      crAbilityCoin(2, 350, 27, 328, 390, DBPOITQ.rDungeon_ForgottenMine);
      crAbilityCoin(2, 351, 27, 207, 352, DBPOITQ.rDungeon_ForgottenMine);
      crAbilityCoin(2, 352, 27, 342, 388, DBPOITQ.rDungeon_ForgottenMine);
      crAbilityCoin(2, 353, 27, 331, 357, DBPOITQ.rDungeon_ForgottenMine);
      crOrb(354, 27, 330, 393, DBPOITQ.rDungeon_ForgottenMine, cFlag.crOrb_Attribute(4, 1));
      crOrb(355, 27, 137, 443, DBPOITQ.rDungeon_ForgottenMine, cFlag.crOrb_Attribute(3, 1));
      crOrb(356, 27, 218, 470, DBPOITQ.rDungeon_ForgottenMine, cFlag.crOrb_Attribute(2, 1));
      crOrb(357, 27, 207, 356, DBPOITQ.rDungeon_ForgottenMine, cFlag.crOrb_Attribute(1, 1));
      crOrb(358, 27, 151, 358, DBPOITQ.rDungeon_ForgottenMine, cFlag.crOrb_Attribute(0, 1));

      // JumpDown-Only Switches
      // 27 Krinsor Dam
      crS(359, 0, 452, 395, true);
      crS(360, 0, 469, 371, true);
      crS(361, 0, 445, 390, true);
      crS(362, 0, 452, 376, true);
      crS(363, 28, 432, 392);
      crS(364, 28, 423, 358);
      crS(365, 28, 471, 367);
      crS(366, 28, 470, 352);
      crS(367, 28, 453, 351);
      crAbilityCoin(2, 368, 28, 415, 290, DBPOITQ.rDungeon_KrinsorDam);
      crAbilityCoin(2, 369, 28, 417, 356, DBPOITQ.rDungeon_KrinsorDam);
      crAbilityCoin(2, 370, 28, 438, 368, DBPOITQ.rDungeon_KrinsorDam);
      crOrb(371, 28, 447, 301, DBPOITQ.rDungeon_KrinsorDam, cFlag.crOrb_Attribute(0, 1));
      crOrb(372, 28, 408, 368, DBPOITQ.rDungeon_KrinsorDam, cFlag.crOrb_Attribute(1, 1));
      crOrb(373, 28, 485, 381, DBPOITQ.rDungeon_KrinsorDam, cFlag.crOrb_Attribute(2, 1));
      crAbilityCoin(2, 374, 0, 459, 398, DBPOITQ.rDungeon_KrinsorDam);
      crAbilityCoin(2, 375, 0, 449, 388, DBPOITQ.rDungeon_KrinsorDam);
      crAbilityCoin(2, 376, 0, 453, 362, DBPOITQ.rDungeon_KrinsorDam);
      crOrb(377, 0, 432, 363, DBPOITQ.rDungeon_KrinsorDam, cFlag.crOrb_Attribute(3, 1));
      // Orbs 378 and 389 pass null for the linked POI. The other Krinsor Dam and West Krinsor Dam
      // orbs pass a dungeon POI.
      crOrb(378, 0, 478, 447, null, cFlag.crOrb_Attribute(4, 1));
      crS(379, 0, 481, 454, true);

      // West Krinsor Dam
      crS(380, 29, 375, 336);
      crS(381, 29, 467, 328);
      crS(382, 29, 481, 328);
      crS(383, 29, 748, 323);
      crAbilityCoin(2, 384, 29, 431, 347, DBPOITQ.rDungeon_DonlinPass);
      crAbilityCoin(2, 385, 29, 581, 414, DBPOITQ.rDungeon_DonlinPass);
      crAbilityCoin(2, 386, 29, 619, 365, DBPOITQ.rDungeon_DonlinPass);
      crOrb(387, 29, 424, 343, DBPOITQ.rDungeon_DonlinPass, cFlag.crOrb_Attribute(1, 1));
      crOrb(388, 29, 370, 344, DBPOITQ.rDungeon_DonlinPass, cFlag.crOrb_Attribute(2, 1));
      crOrb(389, 0, 370, 335, null, cFlag.crOrb_Attribute(4, 1));
      crS(390, 0, 368, 342, true);
      crAbilityCoin(2, 391, 29, 482, 320, DBPOITQ.rDungeon_DonlinPass);

      // 27 Renthwill Den
      crS(392, 0, 440, 306, true);
      crS(393, 0, 453, 295, true);
      crS(394, 0, 438, 281, true);
      crS(395, 30, 448, 296);
      crS(396, 30, 387, 320);
      crAbilityCoin(2, 397, 30, 401, 299, DBPOITQ.rDungeon_RenthwillDen);
      crAbilityCoin(2, 398, 30, 462, 355, DBPOITQ.rDungeon_RenthwillDen);
      crS(399, 30, 442, 341, true);
      crAbilityCoin(2, 400, 0, 428, 311, DBPOITQ.rDungeon_RenthwillDen);
      crAbilityCoin(2, 401, 0, 448, 294, DBPOITQ.rDungeon_RenthwillDen);
      crAbilityCoin(2, 402, 0, 434, 286, DBPOITQ.rDungeon_RenthwillDen);

      // 28 Shattered Mine
      crS(403, 0, 494, 260, true);
      crS(404, 31, SWITCH_ERTHIL_GATETOLORWYCK, 251, true);
      crS(405, 31, 677, 257, true);
      crS(406, 31, 650, 314, true);
      crS(407, 31, 672, 255, true);
      crS(408, 31, SWITCH_ERTHIL_GATETOLORWYCK_UPSTAIRS, 249, true);
      crS(409, 31, SWITCH_SHADOWGUILD_BLOODSPAWN, 289, true);
      crS(410, 31, 649, 312, true);
      crS(411, 31, 631, 299, true);
      crS(412, 31, 564, 284, true);
      crAbilityCoin(2, 413, 31, 556, 274, DBPOITQ.rDungeon_ShatterdMine);
      crAbilityCoin(2, 414, 31, 628, 243, DBPOITQ.rDungeon_ShatterdMine);
      crAbilityCoin(2, 415, 31, SWITCH_COMPANION, 274, DBPOITQ.rDungeon_ShatterdMine);
      crOrb(416, 31, 558, 277, DBPOITQ.rDungeon_ShatterdMine, cFlag.crOrb_Attribute(0, 1));
      crOrb(417, 31, 558, 283, DBPOITQ.rDungeon_ShatterdMine, cFlag.crOrb_Attribute(1, 1));
      crOrb(418, 31, 628, 302, DBPOITQ.rDungeon_ShatterdMine, cFlag.crOrb_Attribute(2, 1));
      crOrb(419, 31, 672, 311, DBPOITQ.rDungeon_ShatterdMine, cFlag.crOrb_Attribute(3, 1));
      crOrb(420, 31, 591, 316, DBPOITQ.rDungeon_ShatterdMine, cFlag.crOrb_Attribute(4, 1));

      // JumpDown-Only Switches
      // 29 Fold of Rines
      crAbilityCoin(2, 421, 32, 688, 385, DBPOITQ.rDungeon_FoldOfRines);
      crAbilityCoin(2, 422, 32, 704, 452, DBPOITQ.rDungeon_FoldOfRines);
      crAbilityCoin(2, 423, 32, 682, 341, DBPOITQ.rDungeon_FoldOfRines);
      crOrb(424, 32, SWITCH_ROGUE_SWITCH_SHORTCUTTOBOSS, 310, DBPOITQ.rDungeon_FoldOfRines, cFlag.crOrb_Attribute(0, 1));
      crOrb(425, 32, 750, 376, DBPOITQ.rDungeon_FoldOfRines, cFlag.crOrb_Attribute(1, 1));
      crOrb(426, 32, 720, 415, DBPOITQ.rDungeon_FoldOfRines, cFlag.crOrb_Attribute(2, 1));
      crOrb(427, 32, 649, 412, DBPOITQ.rDungeon_FoldOfRines, cFlag.crOrb_Attribute(3, 1));
      crOrb(428, 32, 742, 460, DBPOITQ.rDungeon_FoldOfRines, cFlag.crOrb_Attribute(4, 1));

      // 30 Minhern
      crS(429, 0, 589, 227, true);
      crS(430, 0, 600, 232, true);
      crS(431, 0, 582, 229, true);
      crS(432, 33, 532, 227);
      crS(433, 33, 581, 231);
      crS(434, 33, 614, 192);
      crAbilityCoin(2, 435, 33, 615, 246, DBPOITQ.rDungeon_Minhern);
      crAbilityCoin(2, 436, 33, 623, 186, DBPOITQ.rDungeon_Minhern);
      crAbilityCoin(2, 437, 0, 591, 224, DBPOITQ.rDungeon_Minhern);
      crAbilityCoin(2, 438, 0, 580, 221, DBPOITQ.rDungeon_Minhern);
      crOrb(439, 0, 597, 223, DBPOITQ.rDungeon_Minhern, cFlag.crOrb_Attribute(0, 1));
      crOrb(440, 0, 578, 231, DBPOITQ.rDungeon_Minhern, cFlag.crOrb_Attribute(1, 1));
      crOrb(441, 0, SWITCH_ERTHIL_GATETOLORWYCK, 227, DBPOITQ.rDungeon_Minhern, cFlag.crOrb_Attribute(4, 1));

      // 31 Feldnir's Last Stand
      crS(442, 34, 551, 174);
      crS(443, 34, 566, 208);
      crS(444, 0, 555, 208, true);
      crAbilityCoin(2, 445, 34, 563, 208, DBPOITQ.rDungeon_FeldnirsLastStand);
      // Counts can differ inside one section: 445 gives 2, while 446 and 447 give 3.
      crAbilityCoin(3, 446, 34, 558, 203, DBPOITQ.rDungeon_FeldnirsLastStand);
      crAbilityCoin(3, 447, 34, 558, 213, DBPOITQ.rDungeon_FeldnirsLastStand);
      crOrb(448, 34, 554, 212, DBPOITQ.rDungeon_FeldnirsLastStand, cFlag.crOrb_Attribute(0, 1));
      crOrb(449, 34, 554, 204, DBPOITQ.rDungeon_FeldnirsLastStand, cFlag.crOrb_Attribute(1, 1));
      crOrb(450, 34, 562, 204, DBPOITQ.rDungeon_FeldnirsLastStand, cFlag.crOrb_Attribute(3, 1));
      crOrb(451, 34, 562, 212, DBPOITQ.rDungeon_FeldnirsLastStand, cFlag.crOrb_Attribute(4, 1));

      // 32 Clan Magus
      crS(452, 35, 396, 242, true);
      crS(453, 35, 437, 242, true);
      crS(454, 35, 599, 185);
      crAbilityCoin(3, 455, 35, 399, 237, DBPOITQ.rDungeon_ClanMagus);
      crAbilityCoin(3, 456, 35, 407, 237, DBPOITQ.rDungeon_ClanMagus);
      crOrb(457, 35, 399, 243, DBPOITQ.rDungeon_ClanMagus, cFlag.crOrb_Attribute(1, 1));
      crOrb(458, 35, 407, 243, DBPOITQ.rDungeon_ClanMagus, cFlag.crOrb_Attribute(2, 1));

      // 33 Olsyn's Cover
      crS(459, 36, 484, 154, true); 
      crS(460, 0, 495, 150);
      crAbilityCoin(3, 461, 36, 489, 154, DBPOITQ.rDungeon_OlsynCove);
      crAbilityCoin(3, 462, 36, 454, 103, DBPOITQ.rDungeon_OlsynCove);
      crAbilityCoin(3, 463, 0, 481, 146, DBPOITQ.rDungeon_OlsynCove);
      crOrb(464, 0, 488, 148, DBPOITQ.rDungeon_OlsynCove, cFlag.crOrb_Attribute(0, 1));
      crOrb(465, 36, 490, 190, DBPOITQ.rDungeon_OlsynCove, cFlag.crOrb_Attribute(3, 1));
      crOrb(466, 36, 510, 253, DBPOITQ.rDungeon_OlsynCove, cFlag.crOrb_Attribute(4, 1));

      // 34 Frost Cavern
      crAbilityCoin(3, 467, 37, 355, 351, DBPOITQ.rDungeon_FrostCavern);
      crAbilityCoin(3, 468, 37, 488, 267, DBPOITQ.rDungeon_FrostCavern);
      crAbilityCoin(3, 469, 37, 398, 281, DBPOITQ.rDungeon_FrostCavern);
      crOrb(470, 37, 387, 239, DBPOITQ.rDungeon_FrostCavern, cFlag.crOrb_Attribute(1, 1));
      crOrb(471, 37, 352, 255, DBPOITQ.rDungeon_FrostCavern, cFlag.crOrb_Attribute(2, 1));
      crOrb(472, 37, 325, 236, DBPOITQ.rDungeon_FrostCavern, cFlag.crOrb_Attribute(3, 1));
      crOrb(473, 37, 454, 307, DBPOITQ.rDungeon_FrostCavern, cFlag.crOrb_Attribute(4, 1));

      // 35 Glacial Peak
      crAbilityCoin(3, 474, 38, 364, 114, DBPOITQ.rDungeon_GlacialPeak);
      crAbilityCoin(3, 475, 38, 431, 218, DBPOITQ.rDungeon_GlacialPeak);
      crAbilityCoin(3, 476, 38, 458, 249, DBPOITQ.rDungeon_GlacialPeak);
      crOrb(477, 38, 480, 174, DBPOITQ.rDungeon_GlacialPeak, cFlag.crOrb_Attribute(3, 1));
      crOrb(478, 38, 477, 213, DBPOITQ.rDungeon_GlacialPeak, cFlag.crOrb_Attribute(1, 1));
      crOrb(479, 38, 365, 168, DBPOITQ.rDungeon_GlacialPeak, cFlag.crOrb_Attribute(2, 1));

      // 36 Halstorm Castle
      crS(480, 0, 277, 136);
      crS(481, 0, 301, 116);
      crS(482, 0, 307, 116);
      crS(483, 0, 275, 132);
      crS(484, 39, 272, 164);
      crS(485, 39, 295, 167);
      crS(486, 39, 141, 145);
      crAbilityCoin(3, 487, 39, 294, 182, DBPOITQ.rDungeon_HalstormCastle);
      crAbilityCoin(3, 488, 39, 330, 135, DBPOITQ.rDungeon_HalstormCastle);
      crAbilityCoin(3, 489, 39, 155, 132, DBPOITQ.rDungeon_HalstormCastle);
      crAbilityCoin(3, 490, 0, 269, 128, DBPOITQ.rDungeon_HalstormCastle);
      crAbilityCoin(3, 491, 0, 282, 152, DBPOITQ.rDungeon_HalstormCastle);
      crOrb(492, 0, 275, 125, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(0, 1));
      crOrb(493, 39, 289, 86, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(1, 1));
      crOrb(494, 39, 241, 170, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(2, 1));
      crOrb(495, 39, 329, 200, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(3, 1));
      crOrb(496, 39, 325, 140, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(4, 1));
      crOrb(497, 39, 303, 69, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(0, 2));
      crOrb(498, 39, 309, 69, DBPOITQ.rDungeon_HalstormCastle, cFlag.crOrb_Attribute(3, 2));
      crS(499, 39, 306, 73, true);

      // 37 Tinker's Cave
      crS(500, 40, 292, 305);
      crS(501, 40, 300, 264);
      crS(502, 0, 291, 253);
      // Tinker's Cave starts the run of coins that give 4, which continues through the Shadow of
      // Erthil coins at 576 to 578.
      crAbilityCoin(4, 503, 0, 291, 258, DBPOITQ.rDungeon_TinkersCave);
      crAbilityCoin(4, 504, 40, 328, 330, DBPOITQ.rDungeon_TinkersCave);
      crAbilityCoin(4, 505, 40, 302, 237, DBPOITQ.rDungeon_TinkersCave);
      crOrb(506, 40, 311, 288, DBPOITQ.rDungeon_TinkersCave, cFlag.crOrb_Attribute(1, 1));
      crOrb(507, 40, 346, 268, DBPOITQ.rDungeon_TinkersCave, cFlag.crOrb_Attribute(2, 1));
      crOrb(508, 0, 295, 258, DBPOITQ.rDungeon_TinkersCave, cFlag.crOrb_Attribute(4, 1));
      crOrb(509, 40, 307, 336, DBPOITQ.rDungeon_TinkersCave, cFlag.crOrb_SkillExperience(DBSkillTQ.rCraft_MagicWeaving, 20000f));

      // 38 Cursed Lair
      crS(510, 41, 281, 374);
      crS(511, 41, 255, 294);
      crS(512, 41, 139, 272);
      crS(513, 41, 268, 236);
      crAbilityCoin(4, 514, 41, 268, 244, DBPOITQ.rDungeon_CursedLair);
      crAbilityCoin(4, 515, 41, 204, 256, DBPOITQ.rDungeon_CursedLair);
      crAbilityCoin(4, 516, 0, 226, 181, DBPOITQ.rDungeon_CursedLair);
      crOrb(517, 0, 239, 180, DBPOITQ.rDungeon_CursedLair, cFlag.crOrb_Attribute(0, 1));
      crOrb(518, 41, 216, 256, DBPOITQ.rDungeon_CursedLair, cFlag.crOrb_Attribute(1, 1));
      crOrb(519, 41, 148, 232, DBPOITQ.rDungeon_CursedLair, cFlag.crOrb_Attribute(2, 1));
      crOrb(520, 41, 314, 329, DBPOITQ.rDungeon_CursedLair, cFlag.crOrb_Attribute(3, 1));
      crOrb(521, 0, 233, 183, DBPOITQ.rDungeon_CursedLair, cFlag.crOrb_Attribute(4, 1));

      // 39 Oryns Fortress
      crS(522, 0, 231, 189, true);
      crS(523, 42, 220, 192);
      crS(524, 42, 208, 295);
      crS(525, 42, 195, 404);
      crS(526, 0, 165, 275);
      crAbilityCoin(4, 527, 0, 179, 272, DBPOITQ.rDungeon_OrynsFortress);
      crOrb(528, 0, 201, 282, DBPOITQ.rDungeon_OrynsFortress, cFlag.crOrb_Attribute(0, 1));
      crAbilityCoin(4, 529, 42, 208, 252, DBPOITQ.rDungeon_OrynsFortress);
      crAbilityCoin(4, 530, 42, 180, 399, DBPOITQ.rDungeon_OrynsFortress);
      crOrb(531, 42, 186, 186, DBPOITQ.rDungeon_OrynsFortress, cFlag.crOrb_Attribute(1, 1));
      crOrb(532, 42, 205, 338, DBPOITQ.rDungeon_OrynsFortress, cFlag.crOrb_Attribute(2, 1));
      crOrb(533, 42, 201, 372, DBPOITQ.rDungeon_OrynsFortress, cFlag.crOrb_Attribute(3, 1));
      crOrb(534, 42, 197, 303, DBPOITQ.rDungeon_OrynsFortress, cFlag.crOrb_Attribute(4, 1));
      crS(535, 42, 212, 217);

      // 40 Underground Abyss
      crS(536, 0, 132, 284);
      crAbilityCoin(4, 537, 43, 192, 310, DBPOITQ.rDungeon_UndergroundAbyss);
      crAbilityCoin(4, 538, 43, 180, 370, DBPOITQ.rDungeon_UndergroundAbyss);
      crAbilityCoin(4, 539, 43, 231, 314, DBPOITQ.rDungeon_UndergroundAbyss);
      crOrb(540, 43, 191, 250, DBPOITQ.rDungeon_UndergroundAbyss, cFlag.crOrb_Attribute(0, 1));
      crOrb(541, 43, 145, 327, DBPOITQ.rDungeon_UndergroundAbyss, cFlag.crOrb_Attribute(1, 1));
      crOrb(542, 43, 255, 286, DBPOITQ.rDungeon_UndergroundAbyss, cFlag.crOrb_Attribute(2, 1));
      crOrb(543, 43, 256, 372, DBPOITQ.rDungeon_UndergroundAbyss, cFlag.crOrb_Attribute(3, 1));
      crOrb(544, 43, 150, 396, DBPOITQ.rDungeon_UndergroundAbyss, cFlag.crOrb_Attribute(4, 1));

      // 41 Hollow Mountain
      crS(545, 44, 174, 448);
      crS(546, 44, 204, 450);
      crS(547, 44, 211, 455);
      crS(548, 44, 170, 455);
      crS(549, 44, 177, 455);
      crAbilityCoin(4, 550, 44, 195, 469, DBPOITQ.rDungeon_HollowMountain);
      crAbilityCoin(4, 551, 44, 287, 529, DBPOITQ.rDungeon_HollowMountain);
      crAbilityCoin(4, 552, 44, 163, 321, DBPOITQ.rDungeon_HollowMountain);
      crAbilityCoin(4, 553, 44, 152, 485, DBPOITQ.rDungeon_HollowMountain);
      crOrb(554, 44, 193, 475, DBPOITQ.rDungeon_HollowMountain, cFlag.crOrb_Attribute(0, 1));
      crOrb(555, 44, 197, 475, DBPOITQ.rDungeon_HollowMountain, cFlag.crOrb_Attribute(1, 1));
      crOrb(556, 44, 204, 433, DBPOITQ.rDungeon_HollowMountain, cFlag.crOrb_Attribute(2, 1));
      crOrb(557, 44, 143, 341, DBPOITQ.rDungeon_HollowMountain, cFlag.crOrb_Attribute(3, 1));
      crOrb(558, 44, 269, 421, DBPOITQ.rDungeon_HollowMountain, cFlag.crOrb_Attribute(4, 1));

      // 42 Shadow of Erthil
      crS(559, 45, 77, 233);
      crS(560, 45, 87, 312);
      crS(561, 45, 128, 203);
      crS(562, 45, 122, 196);
      crS(563, 45, 156, 234);
      crS(564, 45, 71, 304);
      crS(565, 45, 71, 332);
      crS(566, 45, 92, 349);
      crS(567, 45, 92, 359);
      crS(568, 45, 211, 290);
      crS(569, 45, 211, 279);
      crS(570, 45, 152, 254);
      crS(571, 45, 143, 237);
      // Using the constant keeps index 572 tied to SWITCH_SHADOWOFERTHIL_GATETOEXIT. If the
      // constant changed, this registration would move with it, away from its neighbours 571 and
      // 573.
      crS(SWITCH_SHADOWOFERTHIL_GATETOEXIT, 45, 102, 135);
      crS(573, 0, 103, 173, true);
      crS(574, 0, 107, 217, true);
      crS(575, 0, 126, 199, true);
      crAbilityCoin(4, 576, 45, 208, 264, DBPOITQ.rDungeon_ShadowOfErthil);
      crAbilityCoin(4, 577, 45, 103, 127, DBPOITQ.rDungeon_ShadowOfErthil);
      crAbilityCoin(4, 578, 45, 122, 309, DBPOITQ.rDungeon_ShadowOfErthil);
      crOrb(579, 45, 106, 392, DBPOITQ.rDungeon_ShadowOfErthil, cFlag.crOrb_Attribute(0, 1));
      crOrb(580, 45, 104, 320, DBPOITQ.rDungeon_ShadowOfErthil, cFlag.crOrb_Attribute(1, 1));
      crOrb(581, 45, 103, 131, DBPOITQ.rDungeon_ShadowOfErthil, cFlag.crOrb_Attribute(2, 1));
      crOrb(582, 45, 76, 228, DBPOITQ.rDungeon_ShadowOfErthil, cFlag.crOrb_Attribute(3, 1));
      crOrb(583, 0, 46, 220, DBPOITQ.rDungeon_ShadowOfErthil, cFlag.crOrb_Attribute(4, 1));
      crS(584, 0, 138, 349, true);

      // 43 Scorn of Hell
      crS(585, 46, 270, 534);
      crS(586, 46, 308, 245);
      crS(587, 46, 188, 623);
      crS(588, 46, 404, 398);
      crAbilityCoin(4, 589, 46, 417, 415, DBPOITQ.rDungeon_ScornOfHell);
      crAbilityCoin(4, 590, 46, 72, 463, DBPOITQ.rDungeon_ScornOfHell);
      crAbilityCoin(4, 591, 46, 312, 253, DBPOITQ.rDungeon_ScornOfHell);
      crOrb(592, 46, 69, 423, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(0, 1));
      crOrb(593, 46, 190, 473, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(1, 1));
      crOrb(594, 46, 87, 368, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(2, 1));
      crOrb(595, 46, 308, 439, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(3, 1));
      crOrb(596, 46, 381, 439, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(4, 1));
      crOrb(597, 46, 348, 489, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(0, 1));
      crOrb(598, 46, 242, 509, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(1, 1));
      crOrb(599, 46, 114, 512, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(2, 1));
      crOrb(600, 46, 90, 471, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(3, 1));
      crOrb(601, 46, 222, 429, DBPOITQ.rDungeon_ScornOfHell, cFlag.crOrb_Attribute(4, 1));

      // 44 Erthil
      crS(SWITCH_ERTHIL_GATETOLORWYCK, 46, 228, 546);
      crS(SWITCH_ERTHIL_GATETOBOSSFIGHT, 46, 237, 558);
      // Record 604 is registered with map argument 0, unlike 602 and 603 just above it.
      crS(SWITCH_ERTHIL_GATETOLORWYCK_UPSTAIRS, 0, 224, 562);

      // 45 House of Rena
      crAbilityCoin(1, 605, 47, 310, 756, DBPOITQ.rSettlement_HouseOfRena);
      // This skill-experience amount is the integer literal 5000, where the other skill orbs use
      // float literals.
      crOrb(606, 47, 247, 675, DBPOITQ.rSettlement_HouseOfRena, cFlag.crOrb_SkillExperience(DBSkillTQ.rCraft_Alchemy, 5000));

      // These coins follow the House of Rena heading but link Poison Marsh and Vlaks Forrest POIs.
      // Their counts alternate between 1 and 2.
      crAbilityCoin(1, 607, 0, 629, 475, DBPOITQ.rDungeon_PoisonMarsh);
      crAbilityCoin(2, 608, 0, 622, 382, DBPOITQ.rDungeon_PoisonMarsh);
      crAbilityCoin(1, 609, 0, 585, 399, DBPOITQ.rDungeon_PoisonMarsh);
      crS(610, 0, 235, 601, true);
      crAbilityCoin(1, 611, 0, 259, 411, DBPOITQ.rDungeon_VlaksForrest);
      crAbilityCoin(2, 612, 0, 300, 450, DBPOITQ.rDungeon_VlaksForrest);

      // 46 Gauntlet south
      crS(613, 48, 159, 517);
      crS(614, 48, 131, 506);
      crS(615, 48, 181, 396);
      crS(616, 48, 187, 510);
      crS(617, 48, 221, 525);
      crS(618, 48, 262, 500);
      crS(619, 48, 297, 514);
      crS(620, 48, 330, 510);
      crS(621, 48, 439, 351);
      crS(622, 48, 461, 356);
      crS(623, 48, 441, 358);
      // 624 and 625 are registered through their constants in index order, between 623 and 626.
      crS(SWITCH_SIREOFDEATH_GATETOEXIT, 48, 459, 257);
      crS(SWITCH_SIREOFDEATH_GATETOBOSSFIGHT, 48, 458, 274);
      crS(626, 48, 393, 413);
      crS(627, 48, 371, 597);
      crS(628, 48, 371, 584);
      crS(629, 0, 589, 238, true);

      // 47 Feldnir's Last Stand
      crAbilityCoin(1, 630, 34, 553, 208, DBPOITQ.rDungeon_FeldnirsLastStand);

      // The Lucent Spring records follow coin 630, which links the Feldnir's Last Stand POI like
      // coins 445 to 447. Their counts are 1 except 633, which gives 2.
      crAbilityCoin(1, 631, 0, 106, 551, DBPOITQ.rDungeon_LucentSpring);
      crAbilityCoin(1, 632, 0, 71, 526, DBPOITQ.rDungeon_LucentSpring);
      crAbilityCoin(2, 633, 0, 104, 509, DBPOITQ.rDungeon_LucentSpring);
      crAbilityCoin(1, 634, 0, 31, 533, DBPOITQ.rDungeon_LucentSpring);
      crOrb(635, 0, 29, 527, DBPOITQ.rDungeon_LucentSpring, cFlag.crOrb_Attribute(0, 1));
      crOrb(636, 0, 25, 538, DBPOITQ.rDungeon_LucentSpring, cFlag.crOrb_Attribute(1, 1));
      crOrb(637, 0, 81, 545, DBPOITQ.rDungeon_LucentSpring, cFlag.crOrb_Attribute(2, 1));
      crOrb(638, 0, 63, 486, DBPOITQ.rDungeon_LucentSpring, cFlag.crOrb_Attribute(3, 1));
      crOrb(639, 0, 80, 518, DBPOITQ.rDungeon_LucentSpring, cFlag.crOrb_Attribute(4, 1));

      // Bohlgul Mountni
      crS(640, 0, 292, 369, true, cLock.cr_ItemReq(DBItemTQ.rQuestItem_IceMainKey, 1, cLanguage.FROZENGATE_LOCK_TITLE, cLanguage.FROZENGATE_LOCK_DESC()), cAction.crItemTake(DBItemTQ.rQuestItem_IceMainKey, 1));
      // Entry 640, just above, combines an item-requirement lock and an activation action built
      // from the same quest item and the same count of 1. If one count changed without the other,
      // the number taken on activation would differ from the number required.
      crS(641, 0, 262, 315, true);
      crAbilityCoin(2, 642, 0, 250, 322, DBPOITQ.rDungeon_BohlgulMountain);
      crAbilityCoin(2, 643, 0, 249, 349, DBPOITQ.rDungeon_BohlgulMountain);
      crOrb(644, 0, 253, 351, DBPOITQ.rDungeon_BohlgulMountain, cFlag.crOrb_Attribute(0, 1));
      crOrb(645, 0, 330, 276, DBPOITQ.rDungeon_BohlgulMountain, cFlag.crOrb_Attribute(2, 1));
      crOrb(646, 0, 321, 316, DBPOITQ.rDungeon_BohlgulMountain, cFlag.crOrb_Attribute(3, 1));

      // Shadow guild
      crS(647, 0, 147, 753, true);
      // The companion switch is registered here, in index order between 647 and 649. Its constant
      // is declared first among the SWITCH_ constants but is placed by its value.
      crS(SWITCH_COMPANION, 0, 348, 536, true);
      // crEvent always passes a permanence of true to cr. Clearing mIsPermanent on the returned
      // record is therefore the only way this event ends up non-permanent, and the assignment has
      // to come after creation.
      crEvent(649, 0, 348, 538, cAction.crCutsceneRequestSimpleID(1)).mIsPermanent = false; // First cutscene

      // Sundry
      crS(650, 0, 612, 495, true);
      crS(651, 0, 198, 458, true);
      crS(652, 0, 557, 374, true);
      crS(653, 0, 428, 173, true);
      crS(654, 0, 365, 117, true);
      crS(655, 0, 710, 375, true);
      crS(656, 0, 568, 551, true);
      crS(657, 0, 149, 435, true);
      crAbilityCoin(1, 658, 0, 71, 724, DBPOITQ.rDungeon_NaricNest);
      crAbilityCoin(1, 659, 0, 99, 718, DBPOITQ.rDungeon_NaricNest);
      crOrb(660, 0, 86, 723, DBPOITQ.rDungeon_NaricNest, cFlag.crOrb_Attribute(2, 1));
      crS(661, 0, 0, 0, true);
      crS(662, 0, 0, 0, true);
      // SWITCH_LORWYCK_NORTHGATE is created as an event rather than a plain switch. It requests
      // cutscene id 2 and turns off the auto-done-on-step field on the returned record.
      crEvent(SWITCH_LORWYCK_NORTHGATE, 0, 196, 533, cAction.crCutsceneRequestSimpleID(2)).mEvent_AutoSetAsDoneOnSteppedOn = false;
      crS(664, 0, 356, 429, true);

      // 48 Big John Defeated
      crS(SWITCH_BIGJOHN_DEFEATED, 0, 592, 302, true);
      // 49 Grandpappy John Defeated
      crS(SWITCH_GRANDPAPPYJOHN_DEFEATED, 0, 613, 287, true);
      // 50 - 53 Abiltycoins near final dungeons
      crS(667, 0, 0, 0, true);
      crS(668, 0, 0, 0, true);
      crS(669, 0, 0, 0, true);
      crS(670, 0, 0, 0, true);
      // The coins from 671 to 690 link no POI. Their counts are 1 except 676, 680, 683 and 689,
      // which give 2. Switch 686 sits among them.
      crAbilityCoin(1, 671, 0, 416, 638, null);
      crAbilityCoin(1, 672, 0, 463, 444, null);
      crAbilityCoin(1, 673, 0, 692, 577, null);
      crAbilityCoin(1, 674, 0, 477, 594, null);
      crAbilityCoin(1, 675, 0, 483, 766, null);
      crAbilityCoin(2, 676, 0, 334, 815, null);
      crAbilityCoin(1, 677, 0, 271, 789, null);
      crAbilityCoin(1, 678, 0, 145, 683, null);
      crAbilityCoin(1, 679, 0, 290, 594, null);
      crAbilityCoin(2, 680, 0, 106, 457, null);
      crAbilityCoin(1, 681, 0, 249, 520, null);
      crAbilityCoin(1, 682, 0, 487, 354, null);
      crAbilityCoin(2, 683, 0, 641, 370, null);
      crAbilityCoin(1, 684, 0, 512, 210, null);
      crAbilityCoin(1, 685, 0, 381, 176, null);
      // A plain permanent switch registered in the middle of the unlinked coin run, which keeps
      // the indices contiguous.
      crS(686, 0, 376, 180,true);
      crAbilityCoin(1, 687, 0, 402, 75, null);
      crAbilityCoin(1, 688, 0, 244, 299, null);
      crAbilityCoin(2, 689, 0, 199, 207, null);
      crAbilityCoin(1, 690, 0, 60, 289, null);
      // These five unlinked orbs give an attribute amount of 2. They use first arguments 0 through
      // 4, once each.
      crOrb(691, 0, 272, 613, null, cFlag.crOrb_Attribute(0, 2));
      crOrb(692, 0, 129, 497, null, cFlag.crOrb_Attribute(1, 2));
      crOrb(693, 0, 535, 413, null, cFlag.crOrb_Attribute(2, 2));
      crOrb(694, 0, 383, 272, null, cFlag.crOrb_Attribute(3, 2));
      crOrb(695, 0, 391, 76, null, cFlag.crOrb_Attribute(4, 2));

      // 55 - 56 - Ashwick Sewer Secret Rooms
      crS(696, 0, 129, 494, true, cLock.cr_PlayerLevel(50, null, null, "Secret Door", "Experience... is... required...\n\n50..."));
      // The treasury switch takes the slot right after 696 and is created as a permanent plain
      // switch.
      crS(SWITCH_SHADOWGUILD_TREASURY, 0, 694, 713, true);

      // 57 - Shadow Guild Bloodspawn
      crS(SWITCH_SHADOWGUILD_BLOODSPAWN, 0, 699, 659, true);

      // 58 - Naric Nest
      crS(699, 49, 686, 734, true);
      // Record 700 is a permanent plain switch on map 0, registered between the Naric Nest switch
      // at 699 and the cutscene events that start at 701.
      crS(700, 0, 169, 370, true);

      // 59 - 60: Cutscenes (first Erthil visit, talk to Blonir)
      crEvent(701, 46, 238, 552, cAction.crCutsceneRequestSimpleID(3)).mEvent_AutoSetAsDoneOnSteppedOn = false;
      // Events 701 and 702 share every argument except their index and cutscene id (3 and 11).
      // Both turn off the auto-done-on-step field.
      crEvent(702, 46, 238, 552, cAction.crCutsceneRequestSimpleID(11)).mEvent_AutoSetAsDoneOnSteppedOn = false;

      // The Gauntlet cutscene event passes map argument 48 like the other Gauntlet south records,
      // and it also leaves the auto-done-on-step field false.
      crEvent(703, 48, 459, 280, cAction.crCutsceneRequestSimpleID(20)).mEvent_AutoSetAsDoneOnSteppedOn = false;
      // This permanent switch passes map argument 7, the same map argument as the Grikko Caves
      // switches.
      crS(704, 7, 501, 555, true);

      // 705 omits the permanence argument and so defaults to permanent. The two orbs after it link
      // the Vundil Pass POI and give attribute amounts of 2.
      crS(705, 0, 278, 719);
      crOrb(706, 0, 261, 737, DBPOITQ.rDungeon_VundilPass, cFlag.crOrb_Attribute(0, 2));
      crOrb(707, 0, 281, 712, DBPOITQ.rDungeon_VundilPass, cFlag.crOrb_Attribute(3, 2));

      // This ForceSpeakTo action passes an extra true argument that the one at entry 14 leaves
      // out. As there, stepping on the event marks it done.
      crEvent(708, 0, 382, 593, cAction.crChaarcter_ForceSpeakTo(DBCharacterTQ.rAshwick_Blonir, true)).mEvent_AutoSetAsDoneOnSteppedOn = true;

      crS(709, 45, 71, 305, true); // Erthil blacksmith abc

      crS(710, 0, 137, 518);

      crS(711, 48, 371, 596, true); // Gauntlet king elements
      crS(712, 48, 371, 582, true); // Gauntlet king elem

      // The three Gauntlet orbs use first arguments 0, 2 and 4, each with an amount of 5.
      crOrb(713, 48, 429, 353, DBPOITQ.rDungeon_Gauntlet, cFlag.crOrb_Attribute(0, 5));
      crOrb(714, 48, 429, 356, DBPOITQ.rDungeon_Gauntlet, cFlag.crOrb_Attribute(2, 5));
      crOrb(715, 48, 459, 334, DBPOITQ.rDungeon_Gauntlet, cFlag.crOrb_Attribute(4, 5));

      // 68 - 70: Cutscenes (Gauntlet King pre-boss fight cutscenes)
      crEvent(716, 0, 364, 623, cAction.crCutsceneRequestSimpleID(30)).mEvent_AutoSetAsDoneOnSteppedOn = false;
      crEvent(717, 0, 321, 546, cAction.crCutsceneRequestSimpleID(31)).mEvent_AutoSetAsDoneOnSteppedOn = false;
      // Of the three pre-fight cutscene events, only 718 sets the auto-done field to true. It also
      // passes map argument 1, while 716 and 717 pass 0.
      crEvent(718, 1, 382, 699, cAction.crCutsceneRequestSimpleID(32)).mEvent_AutoSetAsDoneOnSteppedOn = true;

      // 71 PoI: Rogue quest: Skeleton King
      crS(719, 0, 1, 1, true);
      // The six coins from 720 to 725 each give 6, the highest count in the table, and link no
      // POI.
      crAbilityCoin(6, 720, 0, 377, 822, null);
      crAbilityCoin(6, 721, 0, 99, 801, null);
      crAbilityCoin(6, 722, 0, 182, 639, null);
      crAbilityCoin(6, 723, 0, 340, 368, null);
      crAbilityCoin(6, 724, 0, 395, 293, null);
      crAbilityCoin(6, 725, 0, 610, 654, null);

      // Rogue Quest 74
      crS(SWITCH_ROGUE_SWITCH_SHORTCUTTOBOSS, 50, 435, 124, true);

      // Rogue Quest 75
      crS(SWITCH_ROGUE_COMPLETE, 50, 435, 124, true);

      // Fills each slot from mTotal up to the end of mData with a permanent record that has no
      // actions, lock, flag or POI. The start value is read once, so the range is fixed at entry.
      // With mData holding 750 slots and mTotal at 728, indices 728 through 749 (22 records) are
      // filled. If mTotal already equals the length, the loop does nothing.
      for (int xx = mTotal; xx < mData.Length; xx++)
      {
        cr(xx, true, null, null, "", null, null, null);// To Keep empty bits!
      }

      // Runs only after padding, so every slot from the pre-padding mTotal to the end of mData
      // holds a record by this point.
      completeLoadDatabase();

      // Logs mTotal as it stands after completeLoadDatabase. When a save is parsed, its stored
      // count is logged next to this same mTotal.
      cUtil.log("Database switch TQ loaded! Total=" + mTotal);
    }

    #endregion

    #region shortcuts
    /// <summary>
    /// Builds a plain switch. It hands cr the index, the permanence flag, both actions and the
    /// lock, with an empty string and null for the flag and the linked POI. Permanence defaults to
    /// true and the lock and actions to null, so a call such as crS(197, 0, 506, 662) creates a
    /// permanent, unlocked switch with no actions.
    /// </summary>
    public void crS(int indexIn, int mapIndexIn, int tileX, int tileY, bool isPermanent = true, cLock lockIn = null, cAction onActivated = null, cAction onDeactivated = null)
    {
      cr(indexIn, isPermanent , onActivated, onDeactivated, "", lockIn, null, null);
    }
    /// <summary>
    /// Builds a reward orb. Permanence is always true, and the cFlag and linked POI go into cr's
    /// last two positions, flag before POI. The POI may be null, as it is for orbs 2, 378, 389 and
    /// 691 to 695.
    /// </summary>
    public void crOrb(int indexIn, int mapIndexIn, int tileX, int tileY, cPOIData linkedPOIIn, cFlag flagIn, cLock lockIn = null, cAction onActivated = null, cAction onDeactivated = null)
    {
      cr(indexIn, true, onActivated, onDeactivated, "", lockIn, flagIn, linkedPOIIn);
    }
    /// <summary>
    /// Builds an ability coin as a permanent record with no lock or flag, then writes amountToGive
    /// into mAbilityCoinsToGive on the cSwitchData that cr returns. The count comes before the
    /// index in the parameter list. In crAbilityCoin(2, 238, ...), 2 is the number of coins and 238
    /// the index.
    /// </summary>
    public void crAbilityCoin(int amountToGive, int indexIn, int mapIndexIn, int tileX, int tileY, cPOIData linkedPOIIn, cAction onActivated = null, cAction onDeactivated = null)
    {
      cr(indexIn, true, onActivated, onDeactivated, "", null, null, linkedPOIIn).mAbilityCoinsToGive = amountToGive;
    }
    /// <summary>
    /// Builds an event record. It is always passed as permanent, with no deactivation action, flag
    /// or POI. The cSwitchData from cr is returned so the caller can change fields such as
    /// mIsPermanent or mEvent_AutoSetAsDoneOnSteppedOn right after creation, as entries 14, 649 and
    /// the cutscene events do.
    /// </summary>
    public cSwitchData crEvent(int indexIn, int mapIndexIn, int tileX, int tileY, cAction onActivated = null, cLock lockIn = null)
    {
      return cr(indexIn, true, onActivated, null, "", lockIn, null, null);
    }

    #endregion

    #region Load/Save
    /// <summary>
    /// Writes mTotal as a 4-byte integer, then one byte per record holding its mIsActive value, in
    /// index order. With mTotal at 728 the block is 4 + 728 = 732 bytes. Nothing but the active
    /// flag of each record is saved, so every other record field comes from loadDatabase on the
    /// next run.
    /// </summary>
    public static void toSaveString(System.IO.BinaryWriter writer)
    {
      writer.Write(mTotal);
      for (int xx = 0; xx < mTotal; xx++)
      {
        // The order has to match the read loop in parseFromSaveString_, which assigns the n-th
        // boolean in the stream to record n.
        writer.Write(mData[xx].mIsActive);
      }
    }
    /// <summary>
    /// Reads the block written by toSaveString. It returns false if any read throws and true
    /// otherwise. The saved count may differ from the current mTotal: extra saved flags are
    /// consumed and dropped, and missing ones leave the newer records inactive. Records assigned
    /// before an exception keep their new values, because nothing is rolled back. Entries below
    /// mTotal are written in place, so they must already exist when this runs.
    /// </summary>
    public static bool parseFromSaveString_(System.IO.BinaryReader reader)
    {
      try
      {
        // Example: a save holding 700 records, read against a current mTotal of 728, assigns
        // records 0 to 699 from the stream. The second loop then clears 700 to 727.
        int switchSavedTotal = reader.ReadInt32();
        cUtil.log("Loading Switches total=" + switchSavedTotal + ", should be =" + mTotal);
        for (int xx = 0; xx < switchSavedTotal; xx++)
        {
          // Only indices that exist in the current table are assigned. Anything at or past mTotal
          // falls through to the discarding branch.
          if (xx < mTotal)
          {
            mData[xx].mIsActive = reader.ReadBoolean();
          }
          else
          {
            // The value is still read so the reader ends up just past the whole switch block, as
            // it would after a matching save. Example: a saved total of 760 against an mTotal of
            // 728 reads and discards 32 booleans.
            reader.ReadBoolean();
          }
        }
        // When the save holds at least mTotal records, the start is not below the end and this
        // loop does nothing.
        for (int xx = switchSavedTotal; xx < mTotal; xx++)
        {
          mData[xx].mIsActive = false;
        }
      }
      catch
      {
        // Any exception ends the read with false. A save that ends early is one such case, because
        // BinaryReader throws when the stream runs out mid-read.
        return false;
      }
      // Reached only when the count and every saved boolean were read without an exception.
      return true;
    }
    #endregion

  }
