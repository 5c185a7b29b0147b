/*
 * Builds the game's table of map points of interest: fast-travel posts, settlements, dungeons,
 * portal destinations, spawn points and weather regions. It also saves and restores each entry's
 * discovery and completion flags as binary data. loadDatabase sizes the base-class storage, then
 * calls the cr* helpers once per entry, and each helper calls the base cr with a type code before
 * filling in the name, map position, discovery areas and rewards. Entries the game refers to by
 * name are written into static fields through ref parameters. The save writer and reader walk the
 * same entries in index order, so the table must be loaded before either runs. A small holder
 * class for a projectile's GameObject and sounds ends the file.
 */
using UnityEngine;

/// <summary>
/// Kept as a single instance through DBPOI.mInstance. Its static fields stay null until
/// loadDatabase has run.
/// </summary>
public class DBPOITQ : DBPOI
{

    /// <summary>
    /// These fields are set only inside loadDatabase, through the ref parameter of crSettlement or
    /// crDungeon.
    /// </summary>
    public static cPOIData rSettlement_Ashwick;
    public static cPOIData rDungeon_AshwickSewer;
    public static cPOIData rDungeon_LuppiRuins;

    public static cPOIData rSettlement_Firlun;

    public static cPOIData rSettlement_Elmson;

    public static cPOIData rSettlement_Rhunden;

    public static cPOIData rSettlement_Holdune;

    public static cPOIData rSettlement_HouseOfRena;

    public static cPOIData rSettlement_LorwyckCastle;

    public static cPOIData rSettlement_Coulstell;

    public static cPOIData rDungeon_SerpentPit;
    public static cPOIData rDungeon_FortHinuol;
    public static cPOIData rDungeon_GiirhunsDen;
    public static cPOIData rDungeon_GrikkoCave;

    /// <summary>
    /// The first component to wake claims DBPOI.mInstance and is kept across scene loads. Any later
    /// copy destroys only itself, so the existing table stays in place.
    /// </summary>
    public void Awake()
    {
        if (DBPOI.mInstance != null)
        {
            Destroy(this);
            return;
        }

        DBPOI.mInstance = this;

        DontDestroyOnLoad(this);
    }


    public static cPOIData rDungeon_YorgunMine;

    public static cPOIData rDungeon_BanditHideout;

    public static cPOIData rDungeon_TulsdinCave;

    public static cPOIData rDungeon_Sinrock;

    public static cPOIData rDungeon_RilesunCrypt;

    public static cPOIData rDungeon_HouseOfRy;

    public static cPOIData rDungeon_BlacksteelFortress;

    public static cPOIData rDungeon_CalsParadise;

    public static cPOIData rDungeon_VahnirsPrison;

    public static cPOIData rDungeon_KihnHide;
    public static cPOIData rDungeon_VundilCrypt;
    public static cPOIData rDungeon_Torjunn;
    public static cPOIData rDungeon_FeinhallRuin;
    public static cPOIData rDungeon_HoleOfKol;

    public static cPOIData rDungeon_SmugglersDen;
    public static cPOIData rDungeon_LeinhartHoard;
    public static cPOIData rDungeon_TenkirHide;
    public static cPOIData rDungeon_Dii;
    public static cPOIData rDungeon_JorbalLair;
    public static cPOIData rDungeon_ForgottenMine;
    public static cPOIData rDungeon_KrinsorDam;
    public static cPOIData rDungeon_DonlinPass;
    public static cPOIData rDungeon_RenthwillDen;
    public static cPOIData rDungeon_ShatterdMine;
    public static cPOIData rDungeon_FoldOfRines;
    public static cPOIData rDungeon_Minhern;
    public static cPOIData rDungeon_FeldnirsLastStand;
    public static cPOIData rDungeon_ClanMagus;
    public static cPOIData rDungeon_OlsynCove;

    public static cPOIData rDungeon_FrostCavern;
    public static cPOIData rDungeon_GlacialPeak;
    public static cPOIData rDungeon_HalstormCastle;
    public static cPOIData rDungeon_TinkersCave;
    public static cPOIData rDungeon_CursedLair;
    public static cPOIData rDungeon_OrynsFortress;
    public static cPOIData rDungeon_UndergroundAbyss;

    public static cPOIData rDungeon_ShadowOfErthil;
    public static cPOIData rDungeon_HollowMountain;

    public static cPOIData rDungeon_ScornOfHell;
    public static cPOIData rDungeon_Gauntlet;
    public static cPOIData rDungeon_PoisonMarsh;
    public static cPOIData rDungeon_VlaksForrest;
    public static cPOIData rDungeon_LucentSpring;
    public static cPOIData rDungeon_BohlgulMountain;
    public static cPOIData rDungeon_NaricNest;
    public static cPOIData rDungeon_VundilPass;

    /// <summary>
    /// Created through crDungeon with both rewards null and canBeCompleteted false. It therefore
    /// gets type code 1 and a reward that grants only experience.
    /// </summary>
    public static cPOIData rShadowGuild;

    public static cPOIData rPlace_SkinMorpher;
    public static cPOIData rPlace_LorwyckLibrary;
    /// <summary>
    /// This is the only fast-travel post with a static handle. It is assigned first and then offset
    /// on the next line.
    /// </summary>
    public static cPOIData rPlace_Torghul_FastTravel;

    /// <summary>
    /// Each entry's first argument runs from 0 to 149 in call order, within the 151 slots set
    /// below. The two after-init calls at the end need every entry to exist first.
    /// </summary>
    public override void loadDatabase()
    {
        DBPOI.setArraySize(151);

        cItemData
            rG, rCB,
            rStr,
            rDex,
            rEnd,
            rItl,
            rWis,
            rTale,
            rLuck,
            rStealth;

        // Sets all ten slots first and then overrides slot 0, so slot 0 bounces and slots 1 to 9
        // flicker. Running the two steps in the other order would leave slot 0 flickering.
        for (int i = 0; i < 10; i++)
        {
            mBaseTypeAnimationName[i] = "mapCursor_FlickerSlow";
        }

        mBaseTypeAnimationName[0] = "mapCursor_UpAndDown";


        // The aliases are read from DBItemTQ statics at this moment. If DBItemTQ has not loaded
        // yet they are null, and crDungeon then builds rewards that grant experience only.
        rG = DBItemTQ.rGold;
        rCB = DBItemTQ.rCrystalBean;
        rStr = DBItemTQ.rScroll_Str;
        rDex = DBItemTQ.rScroll_Dex;
        rEnd = DBItemTQ.rScroll_End;
        rItl = DBItemTQ.rScroll_Itl;
        rWis = DBItemTQ.rScroll_Wis;
        rTale = DBItemTQ.rScroll_BeastTale;
        rLuck = DBItemTQ.rScroll_Luck;
        rStealth = DBItemTQ.rScroll_Stealth;

        /*indexLabel= 0 is null */cr(0, 0);

        // Each post gets type code 4 and a position centred in its pixel, plus a 10 by 10
        // discovery square around it. For Ashwick, the position is 389.5, 545.5 and the square
        // starts at 384, 540.
        crFastTravel(1, "Ashwick Travel-Post", 0, 389, 545);

        // setFullMapOffset returns the entry, which lets the offset be chained straight onto the
        // create call.
        crFastTravel(2, "Elmson Travel-Post", 0, 529, 488).setFullMapOffset(-4, 2);

        crFastTravel(3, "Sinrock Travel-Post", 0, 669, 387).setFullMapOffset(-8, -9);

        crFastTravel(4, "Rhunden Travel-Post", 0, 688, 616);

        crFastTravel(5, "Yeernull Travel-Post", 0, 538, 580).setFullMapOffset(0, -19);

        crFastTravel(6, "Feinhall Travel-Post", 0, 358, 760);

        crFastTravel(7, "Lorwyck Travel-Post", 0, 201, 656).setFullMapOffset(0, -23);

        rPlace_Torghul_FastTravel = crFastTravel(8, "Torghul Travel-Post", 0, 562, 360);
        rPlace_Torghul_FastTravel.setFullMapOffset(0, 13);

        crFastTravel(9, "Coulstell Travel-Post", 0, 471, 214).setFullMapOffset(5, 2);

        crFastTravel(10, "Bohlhul Travel-Post", 0, 269, 274).setFullMapOffset(1, 2);


        // Settlements start undiscovered and become discovered through the area given here.
        // hasProsperityData keeps its default of true, so each settlement also writes a completion
        // flag in the save.
        crSettlement(11, ref rSettlement_Ashwick, "Ashwick", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 369, 578, 34, 57, true)
            .setFullMapOffset(-4, -5)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.rSettlement_Ashwick);

        crSettlement(12, ref rSettlement_Firlun, "Firlun", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 291, 534, 36, 20, true)
            .setFullMapOffset(-10, -7)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.rSettlement_Firlun);

        crSettlement(13, ref rSettlement_Elmson, "Elmson", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 528, 473, 48, 40, true)
            .setFullMapOffset(0, 2)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.rSettlement_Elmson);

        // Level 4 gives 4000 experience, plus one of each item, or 400 of an item that equals
        // DBItem.mCurrencyItemData. The discovery message is turned off on the returned entry
        // itself.
        crDungeon(14, 4, ref rDungeon_AshwickSewer, "Ashwick Sewer", 1, 399, 607, rCB, rEnd).setFullMapOffset(12, 10).mDiscovery_ShowMessageOnDiscovery = false;

        crDungeon(15, 7, ref rDungeon_LuppiRuins, "Luppi Ruins", 2, 326, 608, rG, rDex);

        crDungeon(16, 10, ref rDungeon_SerpentPit, "Serpent Pit", 3, 327, 641, rG, rItl);

        // Map index 5 is added here on top of the map index 4 that the overload already registers.
        crDungeon(17, 20, ref rDungeon_FortHinuol, "Fort Hinuol", 4, 375, 508, rCB, rStr).discovery_AddExtraMapIndexes(new int[] { 5 });

        crDungeon(18, 20, ref rDungeon_GiirhunsDen, "Giirhun's Den", 6, 336, 501, rG, rDex);

        crDungeon(19, 25, ref rDungeon_GrikkoCave, "Grikko Cave", 7, 462, 588, rG, rWis);

        // These portal destinations sit on map index 13, the index House of Ry registers below.
        // Type code 7 entries get a position and a blue name, but no discovery area.
        crPortalDest(20, 13, 611, 622, "Ry #1");
        crPortalDest(21, 13, 598, 614, "Ry #2");
        crPortalDest(22, 13, 607, 587, "Ry #3");
        crPortalDest(23, 13, 582, 578, "Ry #4");
        crPortalDest(24, 13, 491, 629, "-SecREt aREa-");
        crPortalDest(25, 13, 650, 579, "Ry #5");
        crPortalDest(26, 13, 599, 685, "Ry #6");
        crPortalDest(27, 13, 632, 625, "Ry #7..?");
        crPortalDest(28, 13, 577, 620, "Ry #8");

        // Map index 14 is the one Blacksteel Fortress registers. These entries are named with
        // empty strings.
        crPortalDest(29, 14, 549, 738, "");
        crPortalDest(30, 14, 597, 737, "");
        crPortalDest(31, 14, 505, 657, "");

        crPortalDest(32, 14, 549, 742, "");

        // Map index 0 is the map that every dungeon cursor position is placed on.
        crPortalDest(33, 0, 597, 544, "Mainland");


        crPortalDest(34, 0, 625, 534, "Cal's Paradise");

        // Map index 21 is the one Hole of Kol registers.
        crPortalDest(35, 21, 303, 759, "");
        crPortalDest(36, 21, 354, 760, "");
        crPortalDest(37, 21, 405, 775, "");
        crPortalDest(38, 21, 447, 768, "");

        crPortalDest(39, 21, 510, 763, "");
        crPortalDest(40, 21, 584, 761, "");
        crPortalDest(41, 21, 252, 697, "");
        crPortalDest(42, 21, 303, 707, "");
        crPortalDest(43, 21, 352, 696, "");
        crPortalDest(44, 21, 439, 699, "");
        crPortalDest(45, 21, 485, 679, "");
        crPortalDest(46, 21, 542, 685, "");
        crPortalDest(47, 21, 131, 659, "");
        crPortalDest(48, 21, 280, 600, "");

        crPortalDest(49, 21, 339, 605, "");
        crPortalDest(50, 21, 409, 605, "");
        crPortalDest(51, 21, 493, 614, "");
        crPortalDest(52, 21, 563, 590, "");
        crPortalDest(53, 21, 643, 606, "");

        crPortalDest(54, 0, 261, 775, "");

        crPortalDest(55, 0, 210, 566, "Lorwyck's Castle");


        // Map index 25 is the one Dii registers.
        crPortalDest(56, 25, 91, 464, "");
        crPortalDest(57, 25, 42, 426, "");
        crPortalDest(58, 25, 119, 386, "");

        crPortalDest(59, 25, 88, 451, "");
        crPortalDest(60, 25, 122, 391, "");
        crPortalDest(61, 25, 135, 399, "");
        crPortalDest(62, 25, 59, 400, "");
        crPortalDest(63, 25, 132, 392, "");
        crPortalDest(64, 25, 126, 424, "");
        crPortalDest(65, 25, 36, 469, "");

        // Index 34 belongs to Feldnir's Last Stand and index 36 to Olsyn Cove.
        crPortalDest(66, 34, 596, 265, "");
        crPortalDest(67, 34, 577, 205, "");

        crPortalDest(68, 36, 522, 103, "");
        crPortalDest(69, 36, 488, 157, "");

        crPortalDest(70, 0, 304, 107, "Outside");
        crPortalDest(71, 0, 231, 178, "Outside");

        crPortalDest(72, 0, 140, 348, "Scorn");

        crSettlement(73, ref rSettlement_Rhunden, "Rhunden", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 704, 539, 56, 53, true)
            .setFullMapOffset(-22, -20)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.rSettlement_Rhunden);

        // This settlement has two discovery areas, each given its own true or false flag, and a
        // weather override with code 0.
        crSettlement(74, ref rSettlement_Holdune, "Holdune", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 58, 730, 40, 62, true)
            .discovery_AddXYWHArea(0, 80, 730, 38, 34, false)
            .behaviour_Set_WeatherOverride(0, 0.3f, 1f)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.rSettlement_Holdune);


        // No music override is set here. Extra map index 47 is kept out of the dungeons' own
        // numbering, since Gauntlet jumps from 46 to 48.
        crSettlement(75, ref rSettlement_HouseOfRena, "House of Rena", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 253, 652, 17, 39, true)
            .discovery_AddExtraMapIndexes(new int[] { 47 });

        crSettlement(76, ref rSettlement_LorwyckCastle, "Lorwyck's Castle", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 163, 521, 74, 116, true)
            .discovery_AddXYWHArea(0, 124, 507, 40, 71, false)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.rSettlement_LorwyckCastle);


        crSettlement(77, ref rSettlement_Coulstell, "Coulstell", hasBeenDiscoveredByDefault: false)
            .discovery_AddXYWHArea(0, 433, 83, 45, 47, true)
            .behaviour_Set_WeatherOverride(2, 0.3f, 1f)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_Snow)
            .setFullMapOffset(5, -18)
            .behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_Snow);



        // For every dungeon, experience is the level times 1000, so Yorgun Mine at level 35 gives
        // 35000.
        crDungeon(78, 35, ref rDungeon_YorgunMine, "Yorgun Mine", 8, 490, 500, rG, rLuck);

        crDungeon(79, 30, ref rDungeon_BanditHideout, "Bandit Hideout", 9, 525, 446, rCB, rEnd).setFullMapOffset(-10, -9);

        crDungeon(80, 40, ref rDungeon_TulsdinCave, "Tulsdin Cave", 10, 502, 564, rG, rDex);

        // A cursor of 0, 0 still becomes position 0.5, 0.5 on map 0, because the overload always
        // sets it. Discovery comes from the two areas added here.
        crDungeon(81, 45, ref rDungeon_Sinrock, "Sinrock", 11, 0, 0, rG, rTale).discovery_AddXYWHArea(0, 745, 360, 160, 176, true).discovery_AddXYWHArea(0, 653, 443, 162, 63, false);

        crDungeon(82, 50, ref rDungeon_RilesunCrypt, "Rilesun Crypt", 12, 789, 612, rCB, rWis);

        crDungeon(83, 60, ref rDungeon_HouseOfRy, "House of Ry", 13, 565, 633, rG, rStealth).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_Magus);

        // As with Sinrock, this dungeon is found by the area added here rather than by its 0, 0
        // cursor.
        crDungeon(84, 55, ref rDungeon_BlacksteelFortress, "Blacksteel Fortress", 14, 0, 0, rG, rDex).discovery_AddXYWHArea(0, 476, 658, 101, 103, true);

        crDungeon(85, 70, ref rDungeon_CalsParadise, "Cal's Paradise", 15, 0, 0, rG, rDex).discovery_AddXYWHArea(0, 620, 519, 55, 38, true);

        crDungeon(86, 60, ref rDungeon_VahnirsPrison, "Vahnir's Prison", 16, 0, 0, rCB, rStr).discovery_AddXYWHArea(0, 496, 778, 35, 50, true);

        crDungeon(87, 65, ref rDungeon_KihnHide, "Kihn Hide", 17, 410, 764, rG, rLuck);

        crDungeon(88, 70, ref rDungeon_VundilCrypt, "Vundil Crypt", 18, 350, 661, rCB, rStr);
        crDungeon(89, 75, ref rDungeon_Torjunn, "Torjuun", 19, 293, 766, rG, rItl);
        crDungeon(90, 75, ref rDungeon_FeinhallRuin, "Feinhall Ruin", 20, 0, 0, rG, rWis).discovery_AddXYWHArea(0, 410, 786, 47, 63, true);
        crDungeon(91, 90, ref rDungeon_HoleOfKol, "Hole of Kol", 21, 255, 775, rG, rEnd);

        crDungeon(92, 85, ref rDungeon_SmugglersDen, "Smuggler's Den", 22, 233, 844, rG, rTale);
        crDungeon(93, 85, ref rDungeon_LeinhartHoard, "Leinhart Hoard", 23, 136, 821, rG, rEnd);
        crDungeon(94, 90, ref rDungeon_TenkirHide, "Tenkir Hide", 24, 148, 664, rCB, rItl);
        crDungeon(95, 90, ref rDungeon_Dii, "Dii", 25, 43, 467, rG, rItl);
        crDungeon(96, 90, ref rDungeon_JorbalLair, "Jorbal Lair", 26, 301, 509, rCB, rWis);
        crDungeon(97, 90, ref rDungeon_ForgottenMine, "Forgotten Mine", 27, 239, 356, rG, rStealth);
        crDungeon(98, 90, ref rDungeon_KrinsorDam, "Krinsor Dam", 28, 0, 0, rG, rStr).discovery_AddXYWHArea(0, 412, 338, 75, 63, true);
        crDungeon(99, 95, ref rDungeon_DonlinPass, "Donlin Pass", 29, 366, 335, rG, rDex);
        crDungeon(100, 95, ref rDungeon_RenthwillDen, "Renthwill Den", 30, 0, 0, rG, rWis).discovery_AddXYWHArea(0, 420, 275, 43, 43, true);
        crDungeon(101, 95, ref rDungeon_ShatterdMine, "Shattered Mine", 31, 575, 276, rG, rLuck);
        crDungeon(102, 100, ref rDungeon_FoldOfRines, "Fold of Rines", 32, 661, 349, rCB, rStr);
        crDungeon(103, 105, ref rDungeon_Minhern, "Minhern", 33, 0, 0, rG, rStealth).discovery_AddXYWHArea(0, 566, 179, 68, 88, true);
        crDungeon(104, 105, ref rDungeon_FeldnirsLastStand, "Feldnir's Last Stand", 34, 551, 164, rG, rEnd);
        crDungeon(105, 110, ref rDungeon_ClanMagus, "Clan Magus", 35, 425, 238, rCB, rItl);
        crDungeon(106, 120, ref rDungeon_OlsynCove, "Olsyn Cove", 36, 478, 162, rG, rDex);




        crDungeon(107, 130, ref rDungeon_FrostCavern, "Frost Cavern", 37, 354, 160, rG, rTale);
        crDungeon(108, 150, ref rDungeon_GlacialPeak, "Glacial Peak", 38, 382, 51, rG, rStr);
        // Weather, music and a discovery area are all chained onto one dungeon. Each call returns
        // the same entry.
        crDungeon(109, 140, ref rDungeon_HalstormCastle, "Halstorm Castle", 39, 0, 0, rG, rEnd).discovery_AddXYWHArea(0, 260, 91, 57, 76, true).behaviour_Set_WeatherOverride(2, 0.3f, 1f).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_Dungeon);
        crDungeon(110, 185, ref rDungeon_TinkersCave, "Tinker's Cradle", 40, 292, 246, rCB, rWis);
        crDungeon(111, 190, ref rDungeon_CursedLair, "Cursed Lair", 41, 236, 189, rG, rLuck);
        crDungeon(112, 200, ref rDungeon_OrynsFortress, "Oryn's Fortress", 42, 0, 0, rG, rItl).discovery_AddXYWHArea(0, 156, 264, 51, 29, true);
        crDungeon(113, 210, ref rDungeon_UndergroundAbyss, "Underground Abyss", 43, 143, 261, rCB, rStr).setFullMapOffset(3, -18);
        crDungeon(114, 230, ref rDungeon_HollowMountain, "Hollow Mountain", 44, 139, 376, rG, rStealth);
        crDungeon(115, 220, ref rDungeon_ShadowOfErthil, "Shadow of Erthil", 45, 0, 0, rG, rItl).discovery_AddXYWHArea(0, 26, 145, 112, 130, true);
        crDungeon(116, 240, ref rDungeon_ScornOfHell, "Scorn of Hell", 46, 195, 370, rCB, rWis);
        // Map index 48 is used because 47 is already taken by House of Rena.
        crDungeon(117, 250, ref rDungeon_Gauntlet, "Gauntlet", 48, 137, 514, rG, rEnd);


        // This overload sets no cursor position and no extra map index. With canBeCompleteted true
        // the entry gets type code 6 and is found only by its own area. Its darkness is set to
        // 0.6.
        crDungeon(118, 40, ref rDungeon_PoisonMarsh, "Poison Marsh", rG, rWis, true).discovery_AddXYWHArea(0, 558, 386, 84, 77, true).behaviour_Set_WeatherOverride(1, 0.3f, 1f).behaviour_Set_Darkness(0.6f).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_AboveGroundDungeon);
        crDungeon(119, 100, ref rDungeon_VlaksForrest, "Vlak's Forrest", rCB, rStr, true).discovery_AddXYWHArea(0, 250, 376, 69, 127, true).behaviour_Set_Darkness(0.6f).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_AboveGroundDungeon);
        crDungeon(120, 105, ref rDungeon_LucentSpring, "Lucent Spring", rCB, rDex, true).discovery_AddXYWHArea(0, 17, 478, 99, 96, true).behaviour_Set_WeatherOverride(1, 0.7f, 1f).behaviour_Set_Darkness(0.6f).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_AboveGroundDungeon);
        // Unlike the other above-ground dungeons, this one uses the title music and a darkness of
        // 0.5.
        crDungeon(121, 180, ref rDungeon_BohlgulMountain, "Bohlgul Mountain", rG, rEnd, true).discovery_AddXYWHArea(0, 245, 292, 111, 68, true).discovery_AddXYWHArea(0, 255, 279, 85, 91, false).behaviour_Set_Darkness(0.5f).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_Title);
        crDungeon(122, 110, ref rDungeon_NaricNest, "Naric Nest", rCB, rTale, true).discovery_AddXYWHArea(0, 61, 676, 61, 49, true).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_AboveGroundDungeon);
        crDungeon(123, 75, ref rDungeon_VundilPass, "Vundil Pass", rG, rItl, true).discovery_AddXYWHArea(0, 252, 699, 125, 68, true).discovery_AddXYWHArea(0, 294, 653, 74, 85, true).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_AboveGroundDungeon);

        // These places use the default prosperity data and keep the default of being undiscovered.
        crSettlement(124, ref rPlace_SkinMorpher, "Skin Morpher").discovery_AddXYWHArea(0, 605, 486, 15, 13, true);
        crSettlement(125, ref rPlace_LorwyckLibrary, "Lorwyck Library").discovery_AddXYWHArea(0, 180, 453, 23, 21, true);

        /*indexLabel= 126 */ cr(126, 1);



        // Spawn points use type code 9, the shared spawn-point name, a silent 10 by 10 discovery
        // square and the spawn flag.
        crSpawnPoint(127, 0, 381, 582);
        crSpawnPoint(128, 0, 332, 553);
        crSpawnPoint(129, 0, 430, 498);
        crSpawnPoint(130, 0, 539, 472).setFullMapOffset(0, -20);
        crSpawnPoint(131, 0, 669, 393).setFullMapOffset(8, 17);
        crSpawnPoint(132, 0, 725, 564).setFullMapOffset(10, 6);
        crSpawnPoint(133, 0, 535, 593).setFullMapOffset(0, -2);
        crSpawnPoint(134, 0, 417, 662);
        crSpawnPoint(135, 0, 191, 726);
        crSpawnPoint(136, 0, 116, 754);
        crSpawnPoint(137, 0, 200, 668).setFullMapOffset(0, 2);
        crSpawnPoint(138, 0, 200, 518);
        crSpawnPoint(139, 0, 384, 392);
        crSpawnPoint(140, 0, 561, 342).setFullMapOffset(0, -12);
        crSpawnPoint(141, 0, 466, 204).setFullMapOffset(-9, -12);
        crSpawnPoint(142, 0, 442, 120);
        crSpawnPoint(143, 0, 365, 111);
        crSpawnPoint(144, 0, 263, 263).setFullMapOffset(-5, -12);
        crSpawnPoint(145, 0, 132, 281);

        // Null rewards and canBeCompleteted false give type code 1 with an experience-only reward.
        // Map index 49 is registered through the extra list, not a cursor.
        crDungeon(146, 100, ref rShadowGuild, "Shadow Guild", null, null, false).discovery_AddXYWHArea(0, 677, 679, 45, 56, true).discovery_AddExtraMapIndexes(new int[] { 49 });
        // The map position sits inside the Shadow Guild discovery area added just above.
        crPortalDest(147, 0, 685, 703, "Shadow Guild");


        // Weather regions get no name. The first one adds a second area with flag false on top of
        // the area made by crWeatherRegion.
        crWeatherRegion(148, 0, 258, 137, 191, 87).discovery_AddXYWHArea(0, 246, 31, 227, 129, false).behaviour_Set_WeatherOverride(2, 0.3f, 1f).behaviour_Set_MusicOverride(cAudioMusicTQ.mMusic_Snow);
        crWeatherRegion(149, 0, 38, 703, 238, 156).behaviour_Set_WeatherOverride(0, 0.3f, 1f);

        // These run once, after all entries exist, so they see the whole table.
        otherList_CanBeDiscoveredByBoundaryList_AfterInit();
        otherList_SortByY_AfterInit();

        cUtil.log("Database POI TQ loaded! Total=" + DBPOI.mTotal);
    }


    /// <summary>
    /// The entry gets type code 7, a centred position and a blue name, but no discovery area. An
    /// xIn of 611 becomes 611.5.
    /// </summary>
    public static cPOIData crPortalDest(int indexLabelIn_NOTUSED, int mapIndexIn, int xIn, int yIn, string nameIn)
    {
        cPOIData poi = cr(indexLabelIn_NOTUSED, 7);
        poi.mMapPosition_NonDiscovery = new cMapPosition(xIn + 0.5f, yIn + 0.5f, mapIndexIn);
        poi.mLanguage = cLanguage.lang(nameIn, "", "");
        poi.mLanguage.mNameWithColor = cTextCol.blue(nameIn);

        return poi;
    }

    /// <summary>
    /// Uses type code 8 and a single area flagged true, with no name or position. The discovery
    /// message is turned off.
    /// </summary>
    public static cPOIData crWeatherRegion(int indexLabelIn_NOTUSED, int mapIndexIn, int xIn, int yIn, int wIn, int hIn)
    {
        cPOIData poi = cr(indexLabelIn_NOTUSED, 8);
        poi.discovery_AddXYWHArea(mapIndexIn, xIn, yIn, wIn, hIn, true);
        poi.mDiscovery_ShowMessageOnDiscovery = false;
        return poi;
    }

    /// <summary>
    /// The name is green. The 10 by 10 square starts 5 pixels left of and above the target, so the
    /// target sits at its centre.
    /// </summary>
    public static cPOIData crFastTravel(int indexLabelIn_NOTUSED, string nameIn, int mapIndexIn, int finalTargetXIn, int finalTargetYIn)
    {
        cPOIData poi = cr(indexLabelIn_NOTUSED, 4);

        poi.mLanguage = cLanguage.lang(nameIn, "", "");
        poi.mLanguage.mNameWithColor = cTextCol.green(nameIn);

        poi.mMapPosition_NonDiscovery = new cMapPosition(finalTargetXIn + 0.5f, finalTargetYIn + 0.5f, mapIndexIn);
        poi.discovery_AddXYWHArea(mapIndexIn, finalTargetXIn - 5, finalTargetYIn - 5, 10, 10, false);
        return poi;
    }
    /// <summary>
    /// Shares the square and centring rules with crFastTravel, but sets the spawn flag and turns
    /// the discovery message off.
    /// </summary>
    public static cPOIData crSpawnPoint(int indexLabelIn_NOTUSED, int mapIndexIn, int finalTargetXIn, int finalTargetYIn)
    {
        cPOIData poi = cr(indexLabelIn_NOTUSED, 9);

        poi.mLanguage = cLanguage.poi_LanguageDefault_SpawnPoint;
        poi.mMapPosition_NonDiscovery = new cMapPosition(finalTargetXIn + 0.5f, finalTargetYIn + 0.5f, mapIndexIn);
        poi.discovery_AddXYWHArea(mapIndexIn, finalTargetXIn - 5, finalTargetYIn - 5, 10, 10, false);
        poi.mDiscovery_ShowMessageOnDiscovery = false;
        poi.mIsSpawnPoint = true;
        return poi;
    }
    /// <summary>
    /// Uses type code 5 with a gold name. With hasProsperityData false, no prosperity data is
    /// attached and the entry writes only one flag in the save.
    /// </summary>
    public static cPOIData crSettlement(int indexLabelIn_NOTUSED, ref cPOIData refIn, string nameIn, bool hasProsperityData = true, cReward rewardOnComplete = null, bool hasBeenDiscoveredByDefault = false)
    {
        refIn = cr(indexLabelIn_NOTUSED, 5, null, hasBeenDiscoveredByDefault: hasBeenDiscoveredByDefault, prosperityDataIn: hasProsperityData ? new cProsperityData() : null, rewardOnComplete: rewardOnComplete);
        refIn.mLanguage = cLanguage.lang(nameIn, "", "");
        refIn.mLanguage.mNameWithColor = cTextCol.gold(nameIn);
        return refIn;
    }
    /// <summary>
    /// Builds the dungeon through the other overload, then adds mapIndex as an extra map and a
    /// cursor that is always on map 0.
    /// </summary>
    public static cPOIData crDungeon(int indexLabelIn_NOTUSED, int levelIn, ref cPOIData refIn, string nameIn, int mapIndex, int mapPositionX, int mapPositionY, cItemData reward1, cItemData reward2)
    {
        refIn = crDungeon(indexLabelIn_NOTUSED, levelIn, ref refIn, nameIn, reward1, reward2);
        refIn.discovery_AddExtraMapIndexes(new int[] { mapIndex });
        refIn.mMapPosition_WorldMapCursorPosition_CanBeNull = new cMapPosition(mapPositionX + 0.5f, mapPositionY + 0.5f, 0);

        return refIn;
    }
    /// <summary>
    /// Always attaches new prosperity data, so every dungeon writes two flags in the save.
    /// </summary>
    public static cPOIData crDungeon(int indexLabelIn_NOTUSED, int levelIn, ref cPOIData refIn, string nameIn, cItemData reward1, cItemData reward2, bool canBeCompleteted = true)
    {
        // A completable dungeon gets type code 6. Any other dungeon gets type code 1.
        int typeIn = canBeCompleteted ? 6 : 1;

        refIn = cr(indexLabelIn_NOTUSED, typeIn, null, hasBeenDiscoveredByDefault: false, prosperityDataIn: new cProsperityData(), rewardOnComplete: null);
        refIn.mLanguage = cLanguage.lang(nameIn, "", "");
        refIn.mLanguage.mNameWithColor = cTextCol.goldOrange(nameIn);
        refIn.mDungeonLevel = levelIn;

        // Both rewards present: experience plus two items. Each item is counted as 1, or as level
        // times 100 when it is the currency item, so level 20 gives 2000.
        if (reward1 != null && reward2 != null)
        {
            refIn.mRewardOnComplete = new cReward
                (
                    cAction.crPlayerExp(levelIn * 1000f, true),
                    cAction.crItemGive(reward1, reward1 == DBItem.mCurrencyItemData ? levelIn * 100 : 1),
                    cAction.crItemGive(reward2, reward2 == DBItem.mCurrencyItemData ? levelIn * 100 : 1)
                );
        }
        else
        {
            // A lone second reward is moved into the first slot, so one path handles both
            // single-reward cases.
            if (reward1 == null && reward2 != null)
            {
                reward1 = reward2;
            }

            if (reward1 != null)
            {
                refIn.mRewardOnComplete = new cReward
                (
                    cAction.crPlayerExp(levelIn * 1000f, true),
                    cAction.crItemGive(reward1, reward1 == DBItem.mCurrencyItemData ? levelIn * 100 : 1)
                );
            }
            else
            {
                // With no items, the reward is experience only. The Shadow Guild takes this path.
                refIn.mRewardOnComplete = new cReward
                (
                    cAction.crPlayerExp(levelIn * 1000f, true)
                );
            }

        }
        return refIn;
    }

    /// <summary>
    /// The layout is a 4-byte count, then for each entry one discovered byte, plus a completion
    /// byte only when the entry has prosperity data. A settlement therefore writes 2 bytes and a
    /// fast-travel post writes 1.
    /// </summary>
    public static void toSaveString(System.IO.BinaryWriter writer)
    {
        writer.Write(mTotal);

        for (int i = 0; i < mTotal; i++)
        {
            writer.Write(mData[i].mDiscovery_HasDiscovered);

            if (mData[i].mProsperityData != null)
            {
                /*prosperity b to s=*/writer.Write(mData[i].mProsperityData.mHasBeenMarkedAsComplete);
            }
        }

    }

    /// <summary>
    /// Reading depends on the table being loaded with the same entries and prosperity data as when
    /// the save was written, or the byte stream will be misread.
    /// </summary>
    public static bool parseFromSaveString_(System.IO.BinaryReader reader)
    {
        try
        {
            int totalIn = reader.ReadInt32();
            // Logs the saved count next to the current count, so a mismatch between them shows in
            // the log.
            cUtil.log("Loading POI total=" + totalIn + ", should be =" + mTotal);

            for (int i = 0; i < totalIn; i++)
            {
                // A discovered flag is read for every saved entry. A completion flag follows only
                // where this build attaches prosperity data.
                mData[i].mDiscovery_HasDiscovered = reader.ReadBoolean();

                if (mData[i].mProsperityData != null)
                {
                    /*prosperity s to b=*/mData[i].mProsperityData.mHasBeenMarkedAsComplete = reader.ReadBoolean();
                }
            }

            //Reset future pois
            for (int i = totalIn; i < mTotal; i++)
            {
                // Entries past the saved count are set to undiscovered. Their completion flags are
                // left unchanged.
                mData[i].mDiscovery_HasDiscovered = false;
            }

        }
        catch
        {
            // Any exception returns false. Flags assigned before the failure keep their new
            // values.
            return false;
        }

        return true;

    }
}

/// <summary>
/// Groups a projectile's GameObject with its sound group and an optional idle sound group.
/// </summary>
public class cProjectile_GamePrefab
{
    public GameObject mGameObject;
    public cAudioClipGroup mAudioSFX;
    public cAudioClipGroup mAudioSFX_Idle;

    /// <summary>
    /// audioIdle defaults to null for projectiles that have no idle sound.
    /// </summary>
    public cProjectile_GamePrefab(GameObject go, cAudioClipGroup audio, cAudioClipGroup audioIdle = null)
    {
        this.mGameObject = go;
        this.mAudioSFX = audio;
        this.mAudioSFX_Idle = audioIdle;
    }

}
