using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.Networking;
using UnityEngine.TextCore.LowLevel;
using UnityEngine.U2D;
using System.Threading;
/// <summary>
/// CHANGE ALL SETTINGS HERE (See cSaveGameDataCoreFile for saved settings via Mobile Options)
/// --------------
/// NOTE: If running low on IL2CPP, read comments.
/// --------------
/// </summary>
public class cGameSettings
{
    /// <summary>
    /// Must run once before any gameplay code reads the layer, mask or sorting IDs, or creates
    /// managers. Until then those IDs hold their default of 0, which is a real layer and sorting
    /// index, so early readers get wrong values rather than an error.
    /// </summary>
    public static void init()
    {
        //! Calculated Variables (Edit The Code Below: "Init()" Function For These) !//

        INPUT_TOUCH_USETOUCHINSTEADOFMOUSE = cUtil.useTouchInsteadOfMouse_SLOW();
        UNITY_TILEW = MAPPING_TILEDESIGNEDW * UNITY_PIXELW;
        UNITY_TILEH = MAPPING_TILEDESIGNEDH * UNITY_PIXELH;
        UNITY_TILEWHALF = UNITY_TILEW * 0.5f;
        UNITY_TILEHHALF = UNITY_TILEH * 0.5f;
        // Refreshes the GUI_SCREENSIZESCALE and GUI_SUBSCALE statics, which begin at 1 in their
        // declarations.
        cGUIManager.recalcGUIScale();

        // These lookups depend on the layer names in the project's tag and layer settings, so they
        // run here at startup and cannot be constants. Renaming a layer in the editor needs the
        // matching string changed here.
        LAYER_TERRAIN_GROUND = LayerMask.NameToLayer("terrainGround");
        LAYER_TERRAIN_WATER = LayerMask.NameToLayer("terrainWater");
        LAYER_TERRAIN_WALL = LayerMask.NameToLayer("terrainWall");
        LAYER_ENTITY_GROUND = LayerMask.NameToLayer("entityGround");
        LAYER_ENTITY_WATER = LayerMask.NameToLayer("entityWater");
        LAYER_ENTITY_FLYING = LayerMask.NameToLayer("entityFlying");
        LAYER_MAPOBJECT = LayerMask.NameToLayer("mapObject");
        LAYER_MAPITEM = LayerMask.NameToLayer("mapItem");

        // Ground walkers collide with water, walls and map objects but not ground, so they can
        // walk on ground tiles. NameToLayer returns -1 for a missing layer name, and shifting by
        // -1 in C# uses only the low five bits, giving 1 << 31, so a renamed layer silently sets
        // the top bit instead of failing.
        LAYERMASK_ENTITYCOLLISION_GROUND = (1 << LAYER_TERRAIN_WATER) | (1 << LAYER_TERRAIN_WALL) | (1 << LAYER_MAPOBJECT);
        // Water entities are blocked by ground rather than by water, which keeps them inside water
        // tiles.
        LAYERMASK_ENTITYCOLLISION_WATER = (1 << LAYER_TERRAIN_GROUND) | (1 << LAYER_TERRAIN_WALL) | (1 << LAYER_MAPOBJECT);
        // Flying entities ignore both ground and water terrain. Only walls and map objects stop
        // them.
        LAYERMASK_ENTITYCOLLISION_FLYING = (1 << LAYER_TERRAIN_WALL) | (1 << LAYER_MAPOBJECT);
        // This mask covers the three entity movement layers and nothing else. Terrain, map objects
        // and map items are left out.
        LAYERMASK_ANYENTITIES = (1 << LAYER_ENTITY_GROUND) | (1 << LAYER_ENTITY_WATER) | (1 << LAYER_ENTITY_FLYING);
        // SortingLayer.NameToID resolves names that exist in the project's sorting layer list. A
        // renamed sorting layer needs the matching string changed here.
        SORTINGORDER_ID_ENTITY = SortingLayer.NameToID("entity");
        SORTINGORDER_ID_ENTITY_BIRDFLYINGAWAY = SortingLayer.NameToID("entity_BirdFlyingAway");
        SORTINGORDER_ID_TERRAIN = SortingLayer.NameToID("terrain");
        // Walls, the player, parked mounts and normal map items share the entity sorting layer.
        // Inside one layer, draw order comes from order-in-layer, not from a separate layer.
        SORTINGORDER_ID_TERRAIN_WALL = SORTINGORDER_ID_ENTITY;
        SORTINGORDER_ID_PLAYER = SORTINGORDER_ID_ENTITY;
        SORTINGORDER_ID_MOUNTPARKED = SORTINGORDER_ID_ENTITY;
        SORTINGORDER_ID_MAPTEXT = SortingLayer.NameToID("mapText");
        SORTINGORDER_ID_MAPITEM_MAPGRAPHIC = SortingLayer.NameToID("mapItem_MapGraphic");
        SORTINGORDER_ID_MAPITEM_NORMALITEM = SORTINGORDER_ID_ENTITY;
        SORTINGORDER_ID_CLOUD = SortingLayer.NameToID("cloud");
        SORTINGORDER_ID_DUNGEONFOG = SortingLayer.NameToID("dungeonFog");

        //Change Game Specific Functions
        new cGameChangerTQ();
        new cGameSpecificFunctionsTQ();

        new cActionManagerTQ();
        new cAIManagerTQ();
        new cNewGameManagerTQ();
        new cFormulaManagerTQ();

        new DBSkillTQ();

        //These DBs are Set here So We Can Redirect to the Override DBs
        new DBEntityTQ();
        new DBShopTQ();
        new DBSwitchTQ();
        new DBTreasureTQ();
        new DBItemTQ();
        new DBMapTQ();
        new DBProjectileTQ();
        new DBDialogueTQ();
        new DBBackgroundTQ();
        new DBAchievementTQ();
        new cSpecialPowerManagerTQ();
        new DBMountTQ();
        new DBLockTQ();
        new DBCharacterTQ();
        new DBFactionTQ();
        new DBQuestTQ();
        new DBWaypointTQ();
        new DBLiteratureTQ();
        new DBStatusTQ();
        new DBElementTQ();
        new DBEquipSlotTQ();
        new DBAbilityTQ();
        new DBCutsceneTQ();
        new DBTutorialTQ();
        new DBCardTQ();
        new DBFishingAreaTQ();
    }

    /// <summary>
    /// Everything from here down is plain field initialisers. Const values are compiled into the
    /// code that uses them, while the static fields can be changed at runtime by options or game
    /// modes.
    /// </summary>
    public const string APP_TITLE = "9th Dawn III";
    public const string APP_VERSION_PREFIX = ""; //EG: "Preview". IF EMPTY: "". If PC/WEB but Mobile UI: "U1.51A".
    public const string APP_VERSION = "1.51"; //Will append PC, or MobileForceAarmv8, MobileForceArmv7 if Binary is Force One. SUGGESTED FORMAT(0.49)
    public const string APP_VERSION_CONSOLE = ""; //If IL2CPP && !Mobile, set as "" APP_VERSION_CONSOLE auto U1.51A
    public const string APP_VERSION_CONSOLE_XBOXONE = ""; //If IL2CPP && !Mobile, set as "" APP_VERSION_CONSOLE_XBOXONE auto X1.51A
    public const string APP_VERSION_CONSOLE_SWITCH ="";
    public const string APP_VERSION_CONSOLE_SWITCH_RELEASE_NUM = "1"; // "2": BeltaNo Release Version; IE N020 BeltaNo Release Version V2.
    
    public const bool ISDEMO_CONVENTION = false; //Change in APP_VERSION to D + APP_VERSION + A if IL2CPP && !Mobile

    public const bool DEBUGTOOLS_ENABLEDINFINALBUILD = false;
    public const bool TRAILER_MODE = false; //@ See this const to see what is disabled when this is on.
    public const bool CONSOLE_DEBUGLOG_ENABLED = false;
    public const bool TRAILER_MODE_SHOW_PLAYER_NAME = false; //Has no effect when Trailer is false.
    /// <summary>
    /// These mode flags are static rather than const, so a save or a menu can switch them at
    /// runtime.
    /// </summary>
    public static bool MODE_HARDMODE = false;
    public static bool MODE_PERMADEATH = false;
    public static bool MODE_SPEEDRUN = false;
    public static bool MODE_ROGUELIKE = false;
    public const bool GAME_THRONEQUEST = false;
    public const bool GAME_THRONEQUEST2 = false;
    public const bool GAME_9THDAWNREMAKE = false;
    /// <summary>
    /// Exactly one GAME_ flag is true. Since they are consts, branches on the false ones are dead
    /// code in this build.
    /// </summary>
    public const bool GAME_9THDAWN3 = true;
    public const bool GAME_DATINGSIM = false;
    public const bool GAME_FLEWFIESADVENTURE = false;

    public const bool GAMETYPE_2DRPG = true;
    public const bool GAMETYPE_2DSIDESCROLLER = false;
    public const bool GAMETYPE_VISUALNOVEL = false;

    /// <summary>
    /// The name means this should be read only through the Steam platform class.
    /// </summary>
    public const uint STEAM_APP_ID__ONLYUSEFROMSTEAMPLATFORM_CLASS = 1154850;
    public const string URL_ANDROID_STORE = "https://play.google.com/store/apps/details?id=com.beltano.ninthdawniii";
    public const string XBOX_SCID = "00000000-0000-0000-0000-000000000000";
    public const bool XBOX_HASUNIQUEMAINMENUANIMATION = true; //once the animation has been added.
    public const string XBOX_HASUNIQUEMAINMENUANIMATION_NAME = "mainMenu"; //The Material Parameter Animation Name
    public const bool NINTENDOSWITCH_USELANGUAGELESSMODE = true;
    public const bool PERFORMANCE_STAGGER_LOADRESOURCES_EVERYPLATFORM = true;
    public const bool PERFORMANCE_STAGGER_LOADRESOURCES_ONMOBILE = true;
    public const float PERFORMANCE_MOBILE_WEATHERPARTICLERATEMULT = 0.6f;

    //! INPUT SETTINGS & MECHANICS
    public const int INPUT_TOUCH_MAXSUPPORTED = 2;
    /// <summary>
    /// A touch held for less than this many seconds counts as a click rather than a drag.
    /// </summary>
    public const float INPUT_TOUCH_DRAGANDDROP_TIMETHATCOUNTSASASINGLECLICK = 0.43f; //If head BTN is down this long, don't spawn touchpad.
    public const float INPUT_TOUCH_DRAGANDDROP_GRAPHICOFFSET_PERCENTH_Y = 0.05f;
    public static bool INPUT_TOUCH_FLOATINGTHUMBSTICKS = true;

    public const float INPUT_TOUCH_THUMBPADAXISMULT = 1.5f; //(so horizontal and veritical axises feel more direct.)
    public const float INPUT_TOUCH_TOUCHPADSCREENOFFSET_PERCENTH_X = 0.25f; //0.5f is center.
    public const float INPUT_TOUCH_TOUCHPADSCREENOFFSET_PERCENTH_Y = 0.25f; //0 is bottom, 0.5f is center.
    public static bool INPUT_TOUCH_USETOUCHINSTEADOFMOUSE = false;
    /// <summary>
    /// Static so the options menu can switch joypad input on and off at runtime.
    /// </summary>
    public static bool INPUT_JOYPAD_ENABLED = true; //(Also Uses Mouse Double Clicking, Support for 2 Joypads)
    public const bool JOYPAD_ALLOWMULTIPLEJOYPADSPERPLAYER = false;

    public const float INPUT_JOYPAD_DEFAULTANCHORX = 0.8f;// (Made to match Mobile Right Anchor of Action Controls - only used on MainMenu + Extreme Aspect Scenarios)
    public const float INPUT_JOYPAD_DEFAULTANCHORY = 0.6f;// (Made to match Mobile Right Anchor of Action Controls - only used on MainMenu + Extreme Aspect Scenarios)
    
    public const float INPUT_JOYPAD_MOVEMENTSPEED = 0.08f;
    public static float INPUT_JOYPAD_PLAYERMOVEMENTSPEEDBOOSTCOMPENSATION = 1.2f;
    
    public const float INPUT_JOYPAD_COMBATPRESSED_DEADZONE = 0.65f;

    public const float INPUT_JOYPAD_DRAGANDDROP_GRAPHICOFFSET_PERCENTH_Y = 0.02f;

    public const float INPUT_SPRINTDELAY = 0.32f;

    public const bool RULE_WEAPON_CHANGES_CLASS = false;
    public const bool RULE_MAPOBJECT_RANDOMISE_TREE_CHILDREN = true;
    public const bool RULE_SAVEGAMEWHENSETSPAWN = true;
    public const bool RULE_RESPAWNPARTYWHENSETSPAWN = true;
    public static bool RULE_ENTITY_CANJUMP = false;
    public static bool RULE_ENTITY_CANROLL = true;
    public static bool RULE_ENTITY_CANSPRINT = false;

    public static bool RULE_BATTERYSAVER_ENABLED_MOBILEONLY = false;
    public const bool RULE_ENTITY_SPRITEBASED_UNITYANIM_INSTEADOFSPINE = false;
    public static bool RULE_ENTITY_ROTATE_BASED_ON_YDIR = true;
    public const bool RULE_ENTITY_HASSHADOW = true;
    public const bool RULE_ENTITY_SHADOWISINSIDESPINE_NOTASEPARATEGAMEOBJECT = true;// = false, For The Spine Shadow (Currently using when not using Spine for entities)
    public const bool RULE_FLIP_ENABLED = true;
    public const bool RULE_FLIP_CANTCHANGEWHILSTATTACKING = true;
    public const bool RULE_USE_LEVELSELECTOR = false;
    public const bool RULE_ENTITY_HAS_DIFF_SPINE_SKELETON_FOR_WORLDMAP = false;

    public const bool RULE_POI_USEREGIONSYSTEM = true;
    public const bool RULE_ENTITY_MERCHANTSAREIMMORTAL = false;
    public const bool RULE_PLAYER_HAS_BANK_INVENTORY = true;

    public const bool RULE_USE_ASSETBUNDLES = false;
    //! AI Settings
    public const float AI_WANDER_CHANCETOFINDNEWTARGET = 0.7f; //Chance when idle and no target to find new target.
    public const float AI_WANDER_CHANCE = 0.01f;
    public const float AI_WANDER_SPEED = 0.4f;
    public const float AI_WANDER_MAXTILES = 3f; //When wandering until this radius from initial spawn position.
    public const float AI_MELEERANGETILESX = 1f;
    public const float AI_MELEERANGETILESY = 0.96f;
    public const float AI_RANGEDRANGETILESX = 4.1f;
    public const float AI_RANGEDRANGETILESY = 3.2f;
    /// <summary>
    /// Holds twice AI_WANDER_MAXTILES, 3 * 2 = 6. Change both together.
    /// </summary>
    public const float AI_WANDERMAXTILESx2 = 6f; //Do not change. (IE, dist is Hypot of both (abs) points multiply by two.
    public const int AI_ENTITYTARGETDETECTIONTILESX = 7;
    public const int AI_ENTITYTARGETDETECTIONTILESY = 5;
    
    /// <summary>
    /// A leniency below 1 lets an ability go ahead when the current MP is slightly under the listed
    /// cost. For example, a cost of 100 MP at 0.94 passes with 94 MP, if the multiplier is applied
    /// to the cost.
    /// </summary>
    public const float ABILITY_COST_MP_LENIENCY = 0.94f;
    public const float ABILITY_COST_SP_LENIENCY = 0.90f;
    public const float ABILITY_TARGETTING_MAX_DISTANCE_CHECK = 2.8f;
    //! Attribute Settings
    public const int ATTRIBUTE_MAX = 5; //STR, DEX, END, ITL, WIS, etc etc.
    //NOTE: Index Is Based on Sorted DB Record. As per request, you can sort based on name etc.
    //THIS ALSO APPLIES TO THE SkillInfo_Ave_ID[] & Skill_Ave_BaseMultPerX[] - see those comments for more insight.
    public const int ATTRIBUTE_STR = 0;
    public const int ATTRIBUTE_DEX = 1;
    public const int ATTRIBUTE_END = 2;
    public const int ATTRIBUTE_ITL = 3;
    public const int ATTRIBUTE_WIS = 4;
    public static int[] ATTRIBUTE_ORDER = new int[] { ATTRIBUTE_STR, ATTRIBUTE_DEX, ATTRIBUTE_END, ATTRIBUTE_ITL, ATTRIBUTE_WIS };
    /// <summary>
    /// One starting value for each attribute, in ATTRIBUTE_ORDER order, so the array length must
    /// match ATTRIBUTE_MAX.
    /// </summary>
    public static int[] ATTRIBUTE_NEWGAMEVAL = new int[] { 5, 5, 5, 5, 5 };
    /// <summary>
    /// This total is written by hand as 5 + 5 + 5 + 5 + 5 = 25, so it must be updated whenever
    /// ATTRIBUTE_NEWGAMEVAL changes.
    /// </summary>
    public static int ATTRIBUTE_NEWGAMEVAL_TOTAL = 5 + 5 + 5 + 5 + 5;
    public const int ATTRIBUTE_POINTSAWARDEDEACHLEVEL = 5;

    //! Audio Settings
    public const bool AUDIO_SHOWLOG = true;
    public static bool AUDIO_ENABLED_DURING_EDITOR = true;
    public static float AUDIO_VOLUMEMULT_MUSIC = 0.85f;
    public static float AUDIO_VOLUMEMULT_SFX = 0.85f; //Effects that don't belong in theses categories
    public const float AUDIO_VOLUMEMULT_SFX_EXTRA = 0.7f; //requested through cUIManager
    /// <summary>
    /// The existing comment describes the distance being squared for comparison, so 3 units gives
    /// 9. The squared value avoids a square root per check.
    /// </summary>
    public static float AUDIO_MAXHEARINGDISTANCE_UNITYUNITS = 3f; //Computing: AUDIO_MAXHEARINGDISTANCE_UNITYUNITS * AUDIO_MAXHEARINGDISTANCE_UNITYUNITS
    public static float AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_VERYNEAR = 3f;
    public static float AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_AMBIENCE = 3f;
    public const float AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_CALCMULT = 1f;
    public const float AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_AMBIENCE_CALCMULT = 1.6f;
    public static float AUDIO_AMBIENCE_VOLUMEMUTBASE = 0.13f;
    public static float AUDIO_FOOTSTEP_VOLUMEMULT_BASE = 0.35f;
    public static float AUDIO_FOOTSTEP_VOLUMEMULT_NON_PLAYER = 0.3f; //Compared to player
    public static bool EFFECTS_WATERSPLASHONFOOTSTEP_ENABLED = true;
    public const float AUDIO_MUSIC_FADESPEEDBASE = 1f;
    public const float AUDIO_MUSIC_FADESPEED_MULTWHENFADINGOUTDURINGCHANGINGMAP = 1.3f;
    public static float AUDIO_MUSICOVERRIDE_REQUESTDELAY = 2.5f;
    //! AutoSave Settings
    public static bool AUTOSAVE_ENABLED = true;
    /// <summary>
    /// 240 seconds is 4 minutes between autosaves.
    /// </summary>
    public static float AUTOSAVE_DELAY_SECONDS = 240;//45 was original current, 120 was requested (2 Mins).
    //Camera & Noise/Clip & Text x Background Box  Settings
    public const int AMBIENCE_CLOUD_2DRPG_MAXCLOUDS = 10;
    public static bool CAMERA_ALLOWFOLLOWTARGET = true;
    public const float CAMERA_LERPSPEED = 0.14f; //Reminder .5f is heaps smooth
    public static float CAMERA_PIXELPERFECTSCALE = 1f; //The bigger the number, the zoomed in the Camera is. Note: MobileUI, this Should be adjusted down, preferably 4 puts you in overworld mode.
    /// <summary>
    /// Holds 1 divided by CAMERA_PIXELPERFECTSCALE. At the default of 1 both are equal, so when the
    /// scale changes this must be updated to match, for example 0.25 for a scale of 4.
    /// </summary>
    public static float CAMERA_PIXELPERFECTSCALE_1OVER = 1f;
    public const bool CAMERA_USINGPIXELPERFECT = true;
    public const bool CAMERA_BLUR_ENABLED = false;
    public static bool CAMERA_SHAKE_ENABLED = true;
    public static float CAMERA_SHAKE_SPEED = 10f;
    public static float CAMERA_SHAKE_MULT = 0.16f;
    public static float CAMERA_SHAKE_REQUESTMULTMIN = 0.23f;
    public static float CAMERA_SHAKE_REQUESTMULTMAX = 1f;
    public const float CAMERA_BASE_ORTHOSIZE_FORLEVELBASED = 5f;
    public static bool CAMERA_MOUNT_CHANGEZOOMWHENINMOUNT = true;
    public static float CAMERA_MOUNT_BASEORTHOSIZE_INSIDEMOUNT = 5.8f;
    public static float CAMERA_MOUNT_BASEORTHOSIZE_OUTSIDEMOUNT = 4.3f;
    public const bool CAMERA_EXTRAFOLLOWTARGET_ENABLED = true;
    public const float CAMERA_EXTRAFOLLOWTARGET_STRENGTH_MULT = 1.5f;
    public const float CAMERA_EXTRAFOLLOWTARGET_VALUE_TO_SCREEN_MULTX = 0.3f;
    public const float CAMERA_EXTRAFOLLOWTARGET_VALUE_TO_SCREEN_MULTY = 0.3f;
    //! Character & Cheats
    public static float CHARACTER_JUSTRESPAWNED_TIMETOCOMETOTERMS = 420f; //Does vary between client's perf, but thats ok.
    /// <summary>
    /// This is a const, so with false the cheat flags below have no effect in this build, even if
    /// they are set at runtime.
    /// </summary>
    public const bool CHEATS_ENABLED = false; //Required True for all other cheats to work. Don't enable final builds.
    public static bool CHEAT_IMMORTAL = false;
    public static bool CHEAT_CREATURE_EASYCAPTURE = false;
    public static bool CHEAT_ALLRECIPESUNLOCKED = false;
    //! Color Settings
    public static Color COLOR_ITEM_QUANTITY = new Color(1, 1, 1);
    //! Combat Settings //
    public static bool COMBAT_INVERTAIM = false;
    public const float COMBAT_COOLDOWNBASE_ENEMY = 0.25f; // - (temp tune done from 0.6f
    public const float COMBAT_COOLDOWNMELEEMULT = 5;
    /// <summary>
    /// Chance values above 1 are multipliers combined with the other leap factors, not
    /// probabilities by themselves. For example, 1.2 * 0.5 * 6.4 = 3.84 in melee range.
    /// </summary>
    public const float COMBAT_ENEMYLEAP_CHANCE = 1.2f;
    public const float COMBAT_ENEMYLEAP_CHANCE_UNIVERSALMULT = 0.5f; //To allow to happen more often.
    public const float COMBAT_ENEMYLEAP_CHANCE_INMELEERANGE = 6.4f; //Multiplies when within target leap type range
    public const float COMBAT_ENEMYLEAP_CHANCE_RANGED = 5.4f; //Multiplies when we're Entity Is Ranged.
    public static float COMBAT_ENEMYLEAP_MOVEMENTSPEEDMULT = 1.12f; //To signify target distance aware, not random.
    public static float COMBAT_ENEMYCHANCETOCHANGECOMBATTARGETONHITIFALREADYHASTARGET = 0.1f;
    public const float COMBAT_ENEMYSPELL_CHANCE = 1.4f;
    public const float COMBAT_ENEMYSPELL_CHANCE_INMELEERANGE = 1.6f; //Multiplies when within target leap type range
    public const float COMBAT_TURRET_ROTATE_ANGLEOFFSET = -90f;
    public const float COMBAT_TURRET_ROTATE_SPEED = 200f;
    public const float COMBAT_TURRET_ROTATE_SPEEDMULT_ENEMY = 0.5f;
    public const bool COMBAT_MAPOBJECT_PROJECTILE_CANHITENEMIES = false;
    //Both true will award partial skill exp for both weapon types, and as time progresses it will be more advantageous for one or the other.
    public const bool COMBAT_PLAYER_HAS_RANGED_AND_MELEE_ATTACKS = true;
    public const bool COMBAT_PLAYER_BASEDOFANIMATION = true;
    //Most Noteable Setting here to tweak (Multiplier for all Attacks)
    public const float COMBAT_PLAYER_ATTACKMULT_FROMEQUIP = 0.5f;
    public const float COMBAT_PLAYER_ATTACKMULT_FROMLEVEL = 0.3f;
    public const float COMBAT_PLAYER_ATTACKMULT_FROMSKILL = 0.004f;
    public const float COMBAT_PLAYER_ATTACKMULT_OVERALL = 0.73f;

    public const float COMBAT_PLAYER_ATTACK_BASE = 10f;
    public const float COMBAT_PLAYER_DEFENCE_MULT = 0.4f;
    public const float COMBAT_PLAYER_ATTACK_PHYSICAL_UNARMED = 10;
    public const float COMBAT_ENEMY_ATTACKBASE = 15f;
    public const float COMBAT_ENEMY_ATTACKMULT_PROJECTILE = 0.05f;
    public const float COMBAT_ENEMY_ATTACKMULT_MELEE = 0.489f;
    public const float COMBAT_ENEMY_DEFENCE_MULT = 0.2f;
    public const float COMBAT_BASE_DAMAGE = 2f;
    public const float COMBAT_COMPANION_SPELLCHANCE_PLAYER_AI_FINALCHANCE = 1.6f;
    public const float COMBAT_COMPANION_ITEMCHANCE_PLAYER_AI_FINALCHANCE = 0.9f;
    //! Crafting Settings //
    public const int CRAFTING_MAX_ITEMSLOTS = 4;
    public const int CRAFTING_MAX_QUANTITY = 999;
    //** NOTE: Crafting Chance is Dynamically Calculated and Influenced by Skill Level. Below Are Just One Constants.
    public const float CRAFTING_CHANCEOFSUCCESS_BASE_LOCKEDRECIPE = 0.05f;
    public const float CRAFTING_CHANCEOFSUCCESS_BASE_UNLOCKEDRECIPE_BUTNOTMADEANYYET = 0.09f;
    public const float CRAFTING_CHANCEOFSUCCESS_BASE_UNLOCKEDRECIPE = 0.13f;
    public const float CRAFTING_CHANCEOFSUCCESS_OVERALLMULT = 1f;
    public const float CRAFTING_CRAFTSPEEDMULT = 1f;
    public const float CRAFTING_SKILLEXPREWARD_BASE = 80f; //When you finish the craft, you get this amount of Skill EXP
    public const float CRAFTING_SKILLEXPREWARD_PERATTEMPT_BASE = 35f; //+ However for each attempt, counting failed attempts you get this.
    public const float CRAFTING_SKILLEXPREWARD_MULTFORFAILEDATTEMPT = 0.34f; //+ Per each failed attempt.

    public const float CRAFTING_POINTSBASED_POTENCYMULT_DURINGCALC = 10f;
    public const float CRAFTING_POINTSBASED_WRONGCRAFTTYPEPRIORITY_POTENCYMULT = 0.32f;

    //! Creature Settings (Non Spawn, General) //
    public const float CREATURE_NAME_DISPLAYED_ON_MAP_SCALE = 0.8f;
    public const int CREATURE_NAME_MAXLENGTH = 18;
    public const float CREATURE_CAPTURING_MAX_AFFECTIONVALUE = 20f;
    public const int CREATURE_PARTY_MAXPARTYSIZE = 10; //NOTE: Players Max Party Size Is Different (2)
    public const int CREATURE_MAXLEVEL = 100;
    public const int CREATURE_MORPH_MINLEVELREQUIRED = 90; //They must have atleast this level in order to morph.
    public const float CREATURE_LEVEL_EXPTNL_BASE = 30f;
    public const float CREATURE_LEVEL_EXPTNL_MULT = 1f;
    public const float CREATURE_ATTACKMULT = 0.075f;

    //! Number of significant figures in a terrain graphic's filename
    public const int DBTERRAIN_SPRITE_NUMEROFSIGFIGINFILENAME = 3;

    //! Number of significant figures in a mapobject graphic's filename
    public const int DBMAPOBJECT_SPRITE_NUMEROFSIGFIGINFILENAME = 3;
    //! Entity Spawns & Graphics
    
    public const float ENTITY_JUMP_VELOCITY = 0.2f;
    public const float ENTITY_SPRITE_VARIATIONCOOLDOWN = 0.18f;
    public const float ENTITY_ENEMY_THP_BASE = 50f;
    public const float ENTITY_ENEMY_THP_MULT = 1.7f;
    public const float ENTITY_ENEMY_THP_MULT_RANDOM_MINIBOSS = 4.5f;
    public const float ENTITY_ENEMY_THP_MULT_BOSS = 13.5f;
    public const float ENTITY_LAVA_DEPLETEHPAMOUNT_PLAYER = 0.05f;
    public const float ENTITY_LAVA_DEPLETEHPAMOUNT_OTHER = 0.026f;

    public const float ENTITY_FLIP_INITIALVALUE = 1f;

    public const float ENTITY_NONPLAYER_MOVEMENTSPEED_SUBMERGED_MULT = 0.4f;

    public const float ENTITY_NONPLAYER_MOVEMENTSPEED_MULT = 1.0f;
    public const float ENTITY_NONPLAYER_MOVEMENTSPEED_MULT_WHENATTACKING = 0.8f;
    public const float ENTITY_SPINE_ANIM_WALK_TO_RUN_ANIM_SPEED_CUTOFF = 0.5f;
    public const int ENTITY_SPINE_ANIM_TRACK_FACE = 1;
    public const bool ENTITTY_SPINE_CANBLINK = false;
    public static float ENTITY_SUBMERGE_HEIGNTDIFF_ASTILE = 0.24f;
    public static float ENTITY_AUTOMOVE_DISTANCECHECK = 0.1f;

    public const bool ENTITY_MOVEMENTSPEED_HASRANDOMVARIATION = true;

    public const float ENTITY_FOLLOW_MAPPOSITIONOFFSET_X_MIN = 0.9f;
    public const float ENTITY_FOLLOW_MAPPOSITIONOFFSET_X_MAX = 1.7f;
    public const float ENTITY_FOLLOW_MAPPOSITIONOFFSET_Y_MIN = 0.6f;
    public const float ENTITY_FOLLOW_MAPPOSITIONOFFSET_Y_MAX = 1.6f;

    public static Vector2 ENTITY_NAME_HPBARLOCOFFSET = new Vector2(0, 0.067f);

    public const float ENTITY_FOLLOW_MAPPOSITIONOFFSET___MULT_WHEN_HAS_COMBAT_TARGET = 0.7f;

    //! Fall & Fast Travel Settings
    public const float FALL_HPDEPLETEPERCENT_FROMPLAYER = -0.32f;
    public const long FAST_TRAVEL_COST = 2000;
    //! Fishing Settings
    public const int FISHING_JOURNAL_TOTAL_FISH_ARRAYSIZE__JUSTUSEDFORARRAYCREATION_MAYBEINCORRECT = 26;
    public const int GAMESAVE_MAXSAVESLOTS = 4;
    public const int GAMESAVE_MAXPLAYERENTITIES_PERGAMESAVE_INCLUDINGCOMPANIONS = 3;
    public const bool GUI_SMARTBOX_ENABLED = true;
    public const float GUI_TARGETGUI_H = 1000;
    public static bool GUI_SCALEWINDOWSTOSAFEAREA_MOBILE = true;
    //Apply this to cLoadedCharacterTQ if mobile
    public static float GUI_SCREENSIZESCALE = 1;
    public static float GUI_SCREENSIZESCALE_1OVER = 1;
    /// <summary>
    /// Screen aspect ratio below which the GUI sub-scale is reduced.
    /// </summary>
    public static float GUI_SUBSCALE_MINSUPORTED_ASPECTRATIO = 1.5136719f; //Determined by my phone with its portrait mode.
    public static float GUI_SUBSCALE_MINSUPORTED_ASPECTRATIO_DIFFMULT = 0.75f;
    public static float GUI_SUBSCALE_ORIGINAL = 1f;
    public static float GUI_SUBSCALE = 1;
    public static float GUI_MANAGER_SCALE = 1;
    public static float GUI_ABILITY_NESTAMOUNTX = 2.5f;
    public static float GUI_CANVASFADER_DEFAULT_SPEED = 3f;
    public static float GUI_CORNERS_BLOOD_FADESPEED_IN = 8f;
    public static float GUI_CORNERS_BLOOD_FADESPEED_OUT = 1f;
    public static float GUI_CORNERS_BLOOD_BASESCALE_X = 3.4f;
    public static float GUI_CORNERS_BLOOD_BASESCALE_Y = 4.8f;
    public static float GUI_CORNERS_BLOOD_MAXALPHA = 0.9f;
    public static float GUI_CORNERS_BLOOD_REQUESTMULT = 1.5f;
    
    //! Dialogue Box Settings
    public static float GUI_DIALOGUEBOX_ALPHASPEED = 30f;
    public static float GUI_DIALOGUEBOX_ALPHASPEED_USERMULT = 1f;
    public const int GUI_MAX_DIALOGUE_CHOICES = 6;
    public const float GUI_DIALOGUEBOX_CHOICE_JOYPADCURSOROFFSET_X = 0.8f;
    public static bool GUI_DIALOGUEBOX_USERCHARACTERPORTRAITS = false;
    public static bool GUI_DIALOGUEBOX_NAMEBAR_USELEFTRIGHTPOSITION = true;
    public static bool GUI_DIALOGUEBOX_USESKINSYSTEM = false; //Usually for window media and narration.
    public const int GUI_DIALOGUEBOX_SKIN_INDEX_NORMAL = 0;
    public const int GUI_DIALOGUEBOX_SKIN_INDEX_NARRATOR = 1;
    public static bool GUI_DIALOGUEBOX_NARRATING_ADDITALICSAUTOMATICALLY = true;
    
    //! Fade Manager Settings
    public static float GUI_FADEMANAGER_BASESPEED = 1f;
    public static float GUI_FADEMANAGER_CRITICALWINDOW_SPEED = 3f;
    public static float GUI_FADEMANAGER_CRITICALWINDOW_ALPHA = 0.8f;

    public const float GUI_DEFAULTBUTTONSPEED_FADE = 2.4f;
    public const float GUI_DEFAULTBUTTONSPEED_MOVE = 0.13f;

    //! Drag & Drop Sprites and Functionality
    public const float GUI_DRAGANDDROP_HOVERPROCESSDELAY = 0.4f;

    //! Equipment GUI Settings
    public const bool GUI_EQUIP_HIDETEXTLABELIFEQUPPED = true;
    /// <summary>
    /// 0 turns the buff list off. A value of N shows the N highest multipliers.
    /// </summary>
    public const int GUI_EQUIP_NUMBEROFBUFFSDISPLAYEDFORITEM = 0; //0 for none; 5 yields the 5 highest mults. This will also be used for when inspecting an item in player inv.
    public const string GUI_EQUIP_INVSLOTNAME_INSIDE_EQUIPSLOT = "buttonItemSlot";

    //! Full Map GUI
    public const bool GUI_FULLMAP_ENABLED = true;
    public const int GUI_FULLMAP_CURSOROFFSET_X = 0;
    public const int GUI_FULLMAP_CURSOROFFSET_Y = 0; //Tuned for getting the middle of the cursor arrow being the gameobject target (eg clicking shift).

    //! Hot Bar
    public const bool GUI_HOTBAR_ENABLED = true; //Which is Build By Hotbar into Full Map Also.
    //Defaults - See Hotbar Description first
    public const float GUI_HOTBAR_JOYPAD_L1R1_SCALEDOWN_AMOUNT = 0.62f;
    public const float GUI_HOTBAR_JOYPAD_L1R1_SCALEUPEXTRAMULT_WHEN2PLAYERMODE = 1.2f;
    public const int GUI_HOTBAR_TOTALSLOTS_NORMAL = 10;
    public const int GUI_HOTBAR_TOTALSLOTS_L1 = 8;
    public const int GUI_HOTBAR_TOTALSLOTS_R1 = 8;
    /// <summary>
    /// Sum of the three hotbar banks, 10 + 8 + 8 = 26. It is declared static rather than const, so
    /// it is computed when the class loads.
    /// </summary>
    public static int GUI_HOTBAR_TOTALSLOTS_TOTAL = GUI_HOTBAR_TOTALSLOTS_NORMAL + GUI_HOTBAR_TOTALSLOTS_L1 + GUI_HOTBAR_TOTALSLOTS_R1;

    //! Hunting Journal Specifics (Main Architecture Crossed with Information)
    public const int GUI_HUNTINGJOURNAL_MAXONPAGE = 10;
    public const bool JOURNAL_ENTITY_HUNTING_ENABLED = true;
    /// <summary>
    /// This is a hard cap on recorded kills. 100 kills are needed to unlock a journal entry.
    /// </summary>
    public const int JOURNAL_ENTITY_HUNTING_ABSOLUTELYNOMORE_MAXKILLS = 10000;
    public const int JOURNAL_ENTITY_HUNTING_KILLSNEEDEDFORJOURNAL = 100;
    public static Vector2 GUI_JOURNAL_SPRITESCALE_ENTITY_HUNTING = new Vector2(0.145f, 0.145f);

    public const bool JOURNAL_CRAFTING_ENABLED = true;
    public static Vector2 GUI_JOURNAL_SPRITESCALE_CRAFTING = new Vector2(0.35f, 0.35f);

    //! Fishing Journal
    public static Vector2 GUI_JOURNAL_SPRITESCALE_FISHING = new Vector2(0.35f, 0.35f);

    //! Interaction ChatBubble (Pointer Icon) BTN, DropDown Sprite
    public const float GUI_INTERACTION_MAPINTERACTIONBUBBLE_OFFSETYTILES = 0.6f;
    public const float GUI_INTERACTION_MAPINTERACTIONBUBBLE_OFFSETYTILES_ENTITY = 1f; //For Dating Sim, Also applied to the Notes Icon (i.e not Journal, Missions, Notes - Eg, those are to remind the player of what they've currently got to do.
    //! TQ: MAPHPBAR
    public static float GUI_MAPHPBAR_OFFSETY = 0.12f;
    public static bool GUI_MAPHPBAR_SPAWN_AT_GAMEOBJECT = true; //If False, it will spawn at a cache'd GameObject. In order to hide everything, hide that gameobject. //HPBar_Entity1_0 //HPBar_Entity1_1

    //Inventory GUI Settings
    public const bool GUI_INV_ENABLED = true;
    public const int GUI_INV_SLOTS_X = 6;
    public const int GUI_INV_SLOTS_Y = 5;
    public const float GUI_INV_SLOTSPACINGOFFSET_X = -0.25f;
    public const float GUI_INV_SLOTSPACINGOFFSET_Y = -0.25f;

    //! MiniMap Window (Upper right initially)
    public const float GUI_MINIMAP_WINDOW_ANCHOR_X = 1;
    public const float GUI_MINIMAP_TARGET_UV_FOROVERWORLD = 0.1f;
    public const float GUI_MINIMAP_UV_MULT_FORDUNGEON = 0.75f;
    public const float GUI_MINIMAP_ALPHA = 0.8f;
    //! Options Window (Left Middle initially)
    public const float GUI_OPTIONS_WINDOW_ANCHOR_Y = 0.5f;

    //! Player Stats GUI Settings
    public const bool GUI_PLAYERSTATS_ENABLED = true;
    public const float GUI_PLAYERSTATS_WINDOW_ANCHOR_X = 0f;
    public const float GUI_PLAYERSTATS_WINDOW_ANCHOR_X_PLAYER2 = 1f;
    //! Save Icon's Floating Window's Position
    public const float GUI_SAVEWINDOWLOCATION_MAINMENU_X = 0.93f;
    public const float GUI_SAVEWINDOWLOCATION_MAINMENU_Y = 0;
    public const float GUI_SAVEWINDOWLOCATION_GAME_X = 0.5f;
    public const float GUI_SAVEWINDOWLOCATION_GAME_Y = 0;

    //! Shop Architecture
    public const bool GUI_SHOP_SHOWQUANTITYINITEMBOX = true;
    public const int GUI_SHOP_SLOTSPERSHOP = 5;
    public const bool GUI_SHOP_HIDECOINIMAGEIFCANTBUY = false;
    public const int GUI_SHOP_CONFIRM_QUANTITYBUTTONS_TEXT_CHILDINDEX = 0;


    //! Smart Box
    public const float GUI_SMARTBOX_MODULAR_EXTRAPADDINGATEND = 2f;//(Content Rect). (Only has 1 padding between elements, both horizontal and vertical.)
    
    //! Skills GUI Settings
    public const int GUI_SKILLS_MAXONPAGE = 10;
    public const bool GUI_SKILLS_SHOWSKILLHELPWHENCLICKED = true;
    
    //! StringInput Var
    public const int GUI_STRINGINPUT_MAXCHARACTERS_DEFAULT = 50; //Handled By UI Manager
    //! Item & Rank Settings
    public const float ITEM_COOLDOWNMULT_POTION = 0.2f;
    public const float ITEM_COOLDOWNMULT_FOOD = 0.5f;
    public const float ITEM_PRICEMULT_POTION = 1f;
    public const float ITEM_PRICEMULT_FOOD = 1f;
    //In a ranking up, you get how much this item's rank requires (eg $1.25) and it spends that 
    //much doing _PROCESSSPEED, per deltaTime. When completed, you get ++, until 5.
    public const float ITEM_PLAYERWEAPON_BASEATTACK = 3f;
    public const float ITEM_PLAYERWEAPON_ATTACKLEVELMULT = 5;
    public const float ITEM_PLAYERWEAPON_ATTACKRANKMULT = 0.4f;
    public const float ITEM_PLAYERWEAPON_COMBATSPEEDMULT = 0.72f;
    public const float ITEM_DROPS_PROBABILITYMULT_ENTITY = 0.35f;
    public const float ITEM_DROPS_PROBABILITYMULT_MAPOBJECT = 1f;
    //! Items on the Map Settings
    public const float IEM_MAP_SORTING_Y_OFFSET = 0.37f;
    public const float IEM_MAP_SORTING_Y_OFFSET_TRAP = 0.97f;
    public const int ITEM_MAP_TIMETILLEXPIRE = 120; //Seconds
    /// <summary>
    /// Holds 80% of the 120-second lifetime, 120 * 0.8 = 96. It must be updated whenever
    /// ITEM_MAP_TIMETILLEXPIRE changes.
    /// </summary>
    public const int ITEM_MAP_TIMETILLEXPIRE_80PERCENT = 96; //When it'll start to render a flickering when it hits this threshold
    public const int ITEM_MAP_MAXITEMSONMAP = 200;
    public const float ITEM_MAP_MAPGRAPHIC_TILEOFFSETX = 0;
    public const float ITEM_MAP_MAPGRAPHIC_TILEOFFSETY = -0.5f;
    //! Usage Settings (Focus On Rank and how many potions it yields)
    public const float ITEM_USAGE_POTION_RECOVER_MULT = 1.3f;
    public const float ITEM_USAGE_FOOD_RECOVER_MULT = 1.3f;
    public const bool ITEM_HAVERANKS = false;
    public const float ITEM_SOULBIND_BASEPROGRESSSPEED = 0.24f;

    //! Level, Lighting & Main Menu Settings
    public const int LEVEL_STARTINGLEVEL = 1;
    public const int LEVEL_DEFAULTWORLDMAP = 1;
    public const bool LIGHTING_ENABLED = true;
    public const float LIGHTING_SOFTTRANSITIONSPEED_MAINMENU = 0.5f;
    public const float LIGHTING_SOFTTRANSITIONSPEED_GAME = 0.2f;
    public const bool MAINMENU_HASPLAYERCREATION = true;

    //! Player Creation Settings
    public const int PLAYERCREATION_MAXHAIRTYPES = 15;
    public const int PLAYERCREATION_MAXVOICES = 3;
    /// <summary>
    /// One entry for each voice, so the length must equal PLAYERCREATION_MAXVOICES (3).
    /// </summary>
    public static string[] PLAYERCREATION_VOICES_DESCRIPTIONARRAY = new string[] { "Low", "Med", "High" };
    public const int PLAYERCREATION_PLAYERNAME_MAXLENGTH = 14;
    public const int PLAYERCREATION_PLAYERNAME_MINLENGTH = 2;

    //! Player settings
    public const int PLAYER_MAXPLAYERS = 2;
    public const bool PLAYER_SHOW_PLAYER_NAME = true;
    //HealthPoints
    public const float PLAYER_HP_THP_BASE = 200f;
    public const float PLAYER_HP_THP_MULT = 6.4f;
    //ManaPoints
    public const float PLAYER_MP_BASETMP = 100f;
    public const bool PLAYER_MP_STARTWITHFULL = true;
    //StaminaPoints
    public const float PLAYER_SP_BASETSP = 100f;
    //Regeneration
    public const bool PLAYER_REGENENABLED = true;
    public static float PLAYER_DEATHPENALTY_EXPTNLLOSSPERC = 0.1f;
    public static float PLAYER_REGEN_BASEHP = 20f;
    public static float PLAYER_REGEN_THPMULT = 0.02f;
    public static float PLAYER_REGEN_BASEMP = 10f;
    public static float PLAYER_REGEN_TMPMULT = 0.05f;
    public static float PLAYER_REGEN_SPMULT = 0.35f;
    public static float PLAYER_INTERACTION_YOFFSET_2DSIDESCROLLER = 2.5f;
    public const float PLAYER_INTERACTION_YOFFSET_2DSIDESCROLLER_ENTITY = 1.7f;
    public static bool PLAYER_HASCOMPLETEDGAME = false; //Will Trimmer the dialogue information
    public static bool PLAYER_HASCOMPLETEDGAME_EXTRA = false; //Will Additionally Trimmer Dialogue Information
    //Movement
    public static float PLAYER_MOVEMENT_BASESPEED = 1.25f; //1.25f - An increment of 0.25f would be considered noticeable.
    public static float PLAYER_MOVEMENT_MULTFROMDEX = 0.0025f;
    public const float PLAYER_MOVEMENT_MAXMOVEMENTBUFFMULT = 1.5f;
    public static float PLAYER_MOVEMENT_SPEEDMULT_SPRINT = 1.35f;
    //Stamina Related
    public const float PLAYER_SPRINT_DEPLETE_THISAMOUNT_EACHDELTATIME = -20f;
    public const float PLAYER_SPRINT_MINIMUMAMOUNT_SP_NEEDEDTOSPRINT = 10;
    //#CNR - Can't Sprint If Still Attacking (slowed to a rate) Note: Player MP/Sp Usage Uses Timescaling So Either Works For Regening, Lowering Speed is likely better
    public static float PLAYER_MOVEMENT_SLOWDOWNWHENATTACKINGMULT = 0.05f;
    public static float PLAYER_MOVEMENT_WHENROLLINGMULT = 1.2f;
    public const float PLAYER_ROLL_SPEEDMULT = 1.6f;
    public const float PLAYER_ROLL_SP_COST = 50f;
    //CONSTANT MECHANICS - Never Change This
    public const int PLAYER_MAXLEVEL = 100;
    public const float PLAYER_LEVEL_EXPTNL_BASE = 40f;
    public const float PLAYER_LEVEL_EXPTNL_MULT = 2.5f;
    public const float PLAYER_LEVEL_EXP_FROMDEADENEMY_MULT = 0.3f;
    public const float PLAYER_SKILL_EXPTNL_BASE = 50;
    public const float PLAYER_SKILL_EXPTNL_MULT = 0.4f;
    public const float PLAYER_SPECIALPOWER_GAINMULT = 3.4f;
    //Notice on the tune about, energy recharges at a faster rate than depletes. (eg max army mode)
    public const float PLAYER_SPECIALPOWER_DEPLETEMULT = 20f;
    public const float PLAYER_SPECIALPOWER_DEPLETEMULT_WHENFIRE = 75f;
    public const float PLAYER_SPECIALPOWER_ATTACKMULT = 1.25f;
    public const float PLAYER_SPECIALPOWER_PROJECTILESCALE = 1.5f;
    public const int PLAYER_EQUIP_SPECIALPOWER_TIERS = 5;
    public const int PLAYER_EQUIP_RANK_TIERS = 5;
    public const bool PLAYER_SPINE_SET_VISIBLE_ON_INIT = false; //Needed When Using Separate Sprites (Such as Bow/Staff Sprites) To This PNG.
    public static bool PLAYER_SPINEVISIBLEONLEVELLOAD_WORLDMAP = true;
    public static bool PLAYER_SPINEVISIBLEONLEVELLOAD_NORMALLEVEL = true;

    //RESPAWN PARTY
    public const float PLAYER_IMMORTAL_AFTER_RESPAWN = 2.5f;
    public const float PLAYER_MP_PERCENT_AFTER_RESPAWN = 1f;
    public const float PLAYER_SP_PERCENT_AFTER_RESPAWN = 1f;
    public const float PLAYER_DEATHSCREENFADE_DURATIONMULT = 0.22f;
    public const bool PLAYER_DEATH_RETURNTODEFAULTLEVEL = false; //if true, the gsm will do this after OnDeath returns.
    //ATTACKING
    public const float PLAYER_SPELL_DAMAGEMULT = 4.2f;
    public const bool PLAYER_MUSTBEINMOUNTTOATTACK = false;
    public const bool PLAYER_CANATTACKINMOUNT = false;
    public const bool PLAYER_CANINTERACTINMOUNT = false;
    public const bool PLAYER_CANSPRINTINMOUNT = false;

    //! Progress Information
    public static int SPEEDRUN_TIME_H = 0;
    public static int SPEEDRUN_TIME_M = 0;
    public static float SPEEDRUN_TIME_S = 0;
    public const int PATHFINDING_MAX_PATHS_CALCULATED_IN_ONE_FRAME = 3;

    //! Projectile Settings
    public const float PROJECTILE_BASE_ROTATION_SPEED = 0.35f; //Since We're applying Slerp, not lerp, this is a strange speed.
    public const float PROJECTILE_CHANCE_FORMELEEENTITIES = 0.034f;
    public const float PROJECTILE_CHANCE_FORRANGEDENTITIES = 0.015f;

    public const float PROJECTILE_RENDERANGLEOFFSET_DEGREES = -45f; //@ See Sprite Import (I.E the Default Rotation)
    public const float PROJECTILE_BASE_SPEED = 2.3f;

    public const bool RANDOM_MINI_BOSS_SYSTEM_ENABLED = true;

    //! Shop Settings (Note: Also You Can Do: int.MaxValue for ignoring data change code suppose but thats only if you want to dynamically generate shops (eg cash shop idea)
    public const int SHOP_DEFAULTMAXITEMS = 5;
    public const int SHOP_MAXBUYQUANTITY = 999;
    /// <summary>
    /// Selling returns 35% of the item's value. For example, an item worth 100 sells for 35.
    /// </summary>
    public const double SHOP_SELLMULTIPLIER = 0.35; //or: ShopSell_Ratio
    public const double SHOP_DISPLAYEDVALUE_MULT = 0.4;
    public const bool SHOP_CANSELLEQUIPPEDITEMS = false;

    //! Skill Settings
    public const int SKILL_MAXSPECIALTIERS = 5;
    public const int SKILL_MAXLEVEL = 100;
    public const float SKILL_GAINMULT_FROMCOMBAT = 0.3f;
    public const float SKILL_GAINMULT_FROMCOMBAT_COLLECTIVE = 0.072f;
    public const float SKILL_GAINMULT_FROMCRAFT = 1.0f;
    public const float SKILL_GAINMULT_FROMBEINGHIT = 0.4f;

    //! Speedrun Settings
    public const float SPEEDRUN_VERSION = 1f;
    public const float SPEEDRUN_EXPMULT = 1.5f;
    public const float SPEEDRUN_SKILLEXPMULT = 2f;
    public const float SPEEDRUN_MOVEMENTMULT = 1.1f;

    //! Spine Settings
    public const float SPINE_DEFAULTMIXDURATION = 0.4f;
    public const float SPINE_MIXMULT_ENTITY_IDLE = 0.25f;
    public const float SPINE_MIXMULT_ENTITY_WALK = 0.25f;
    public const float SPINE_MIXMULT_ENTITY_RUN = 0.25f;
    public const float SPINE_DEFAULTANIMATIONSPEEDMULT_WALK = 1.5f;
    public const float SPINE_DEFAULTANIMATIONSPEEDMULT_RUN = 1.3f;

    //! Splash Screen Settings
    public const string SPLASH_SCENENAME = "sceneAppState_Splash";
    public const float SPLASH_FADESPEEDMULT = 3f;
    public const float SPLASH_DELAYTIME = 0.7f;

    //Game 'Gimmick' System - Summon/Minion System
    public const int SUMMON_MAX_ON_MAP = 6; //(Not including players, and upon 7th = oldest is removed).
    public const int SUMMON_TOTAL_COLLECTIONS_OF_LEVELS = 10; //E1-X, if +1 another 10 levels worth. Can have infinite collections in DBEntityTQ (best use Enum?)
    public const float SUMMON_BASE_DURATION = 15; //Does no colour or break if null (-1). 15sec (default from db's cBase).
    public const bool SUMMON_DO_SUMMONS_DROP_XP = false;

    //! Timeof Day Settings
    public const bool TIMEOFDAY_USE = true;
    public const int TIMEOFDAY_DAYTIME_HOUR = 10;
    public const int TIMEOFDAY_NIGHTTIME_HOUR = 22;
    public const float TIMEOFDAY_TIMEMULT = 105f;
    public const int TIMEOFDAY_DAYSINWEEK = 7;

    //! Trap Settings //
    public const float TRAP_SPIKES_PERCENTAGEDAMAGEDEALT = -0.28f;
    public const float TRAP_BLADES_PERCENTAGEDAMAGEDEALT = -0.18f;
    public const float TRAP_AGAINSTENEMIESMULT = 0.3f;
    
    //! Treasure Site Settings
    public const bool TREASURE_AUTOEQUIP_NEWEQUIPMENT = false;

    //! Visual Log File Settings
    public const bool VISUAL_LOG_ENABLED = true;
    public const bool VISUAL_LOG_DISPLAYEDINPLAYERSTATS = true;
    public const int VISUAL_LOG_VISIBLELINES = 9;
    public const int VISUAL_LOG_TOTALHISTORY = 50;

    //! Vibration Settings
    public const float VIBRATION_HIT_STRENGTH = 0.5f;
    public const float VIBRATION_HIT_DURATION = 0.12f;
    public const float VIBRATION_DEATH_STRENGTH = 1f;
    public const float VIBRATION_DEATH_DURATION = 0.8f;
    public static bool VIBRATION_ENABLED = true;
    public const bool WEATHER_SHOWLOG = false;
    public static bool WEATHER_ENABLED = true;
    public const float WEATHER_SEVERITY_MIN = 0.3f;
    public const float WEATHER_SEVERITY_MAX = 1;
    public const float WEATHER_DURATIONMULT = 1;
    public const float WEATHER_PERCCHANGERSPEED = 0.1f;
    public const float WEATHER_RAIN_MAX_DARKNESS = 0.48f;
    public const float WEATHER_AUDIO_PLAYTHUNDERONLYIFRAINSEVERITYABOVE = 0.5f; //Above
    public const float WEATHER_AUDIO_PLAYTHUNDER_CHANCEMULT = 0.1f;

    //! Layer Settings
    public static int LAYER_ENTITY_ENEMY = -200; //Enum -200 Represents Invalid.
    public static int LAYER_UFOBEAM = -200;
    public static int LAYER_TERRAIN_GROUND;
    public static int LAYER_TERRAIN_WATER;
    public static int LAYER_TERRAIN_WALL;
    public static int LAYER_ENTITY_GROUND;
    public static int LAYER_ENTITY_WATER;
    public static int LAYER_ENTITY_FLYING;
    public static int LAYER_MAPOBJECT;
    /// <summary>
    /// Not assigned in init, so it stays 0, which is Unity's Default layer, unless something else
    /// sets it.
    /// </summary>
    public static int LAYER_MAPOBJECT_HITTABLE;
    public static int LAYER_MAPITEM;
    public static int LAYER_2DSIDESCROLLINGPLAYER;

    public static int LAYERMASK_ENTITYCOLLISION_GROUND;
    public static int LAYERMASK_ENTITYCOLLISION_WATER;
    public static int LAYERMASK_ENTITYCOLLISION_FLYING;
    public static int LAYERMASK_ANYENTITIES;

    //! Sorting Order Settings
    public static int SORTINGORDER_ID_TERRAIN, SORTINGORDER_ID_TERRAIN_WALL, SORTINGORDER_ID_ENTITY, SORTINGORDER_ID_ENTITY_BIRDFLYINGAWAY, SORTINGORDER_ID_MAPTEXT, SORTINGORDER_ID_MAPITEM_MAPGRAPHIC, SORTINGORDER_ID_MAPITEM_NORMALITEM, SORTINGORDER_ID_CLOUD, SORTINGORDER_ID_DUNGEONFOG;
    public static int SORTINGORDER_ID_PLAYER, SORTINGORDER_ID_MOUNTPARKED;

    //! DontDestroyOnLoad Functional
    public static Transform DONTDESTROYTRANSFORM_MAPHPBAR = null;

    //! CSpriteAtlasManager
    public static SpriteAtlas mSpriteAtlas_GameTerrain = null;
    public static SpriteAtlas mSpriteAtlas_GameEntity = null;
    public static SpriteAtlas mSpriteAtlas_GameEntity_GUIOnly = null;
    public static SpriteAtlas mSpriteAtlas_GameMapObject = null;
    public static SpriteAtlas mSpriteAtlas_GameItem = null;
    public static SpriteAtlas mSpriteAtlas_GUI = null;
    public static SpriteAtlas mSpriteAtlas_GameAmbience = null;
    public static SpriteAtlas mSpriteAtlas_StatusIcons = null;
    public static SpriteAtlas mSpriteAtlas_AbilityIcons = null;
    public static SpriteAtlas mSpriteAtlas_POIPreviews = null;
    public static SpriteAtlas mSpriteAtlas_KeySprites = null;

    //! MAINMENU LIGHTING
    public static Color MAINMENU_LIGHTING_COLOR_PRESSTART = new Color(0, 0, 0, 0.5f);
    public static Color MAINMENU_LIGHTING_COLOR_AFTER = new Color(0, 0, 0, 0.65f);
    public static float MAINMENU_BKGIMAGE_ALPHA_PRESSSTART = 1.0f;
    public static float MAINMENU_BKGIMAGE_ALPHA_OTHERWISE = 0.6f;

    //! Unity Specifics
    public static float UNITY_TILEW = 0;
    public static float UNITY_TILEH = 0;
    public static float UNITY_TILEWHALF = 0;
    public static float UNITY_TILEHHALF = 0;
    public static float UNITY_PIXELW = 0.1f;
    public static float UNITY_PIXELH = 0.1f;

    //! Mapping Settings
    public static bool MAPPING_LOSENABLED = true; //line of sight
    public const float MAPOBJECT_THP_DEFAULT = 8f;
    public const float MAPOBJECT_THP_BREAKABLESTRONG = 27f;
    public const float MAPOBJECT_COMBAT_PROJECTILEATTACK_THPPERCENT = 0.18f;
    public const bool MAPOBJECT_AUTODOOR_CANBELOCKED = true; //Uses Request Lock Instead of Global Bool for individual gameobject in inspector
    public const bool MAPOBJECT_CHEST_HAVEIDLEANIM = false; //Animated chests like mimic, if its false when it plays it plays the active animation.
    public const bool MAPOBJECT_GATE_HAVEIDLEANIM = true; //Sometimes you want to do like cave switches where it plays activate intermittently, so put both to false, but if it has a animator.
    public const bool MAPOBJECT_SWITCH_HAVEIDLEANIM = true;
    public const float MAPOBJECT_FASTTRAVEL_AUTOMOVE_ENTITYSPEEDMULT = 0.8f;
    public const float MAPOBJECT_FASTTRAVEL_AUTOMOVETILEOFFSET_X = 0.8f;
    public const float MAPOBJECT_FASTTRAVEL_AUTOMOVETILEOFFSET_Y = -0.1f;
    public const float MAPOBJECT_FASTTRAVEL_ARRIVAL_TILEOFFSET_X = 0;
    public const float MAPOBJECT_FASTTRAVEL_ARRIVAL_TILEOFFSET_Y = 2;
    public const float MAPOBJECT_PORTALPERSONAL_SOURCE_TILEOFFSET_X = 0;
    public const float MAPOBJECT_PORTALPERSONAL_SOURCE_TILEOFFSET_Y = -0.01f;
    public const float MAPOBJECT_PORTALPERSONAL_TARGET_TILEOFFSET_X = 0;
    public const float MAPOBJECT_PORTALPERSONAL_TARGET_TILEOFFSET_Y = -2;
    public static bool MAPPING_TERRAINRENDERORDER_USEPREDEFINEDGROUPS = true;
    /// <summary>
    /// This index is meant to be filled from the terrain database, and it stays 0 until then.
    /// </summary>
    public static int MAPPING_TERRAINRENDERORDER_USEPREDEFINEDGROUPS_RESOLVEDWALLSHADOWINDEX_SETINTERRAINDATABASE = 0;

    public const int MAPPING_MAXMAPS = 102;

    public const int MAPPING_TILESINMAP = 1000;
    public const int MAPPING_TILEDESIGNEDW = 12;
    public const int MAPPING_TILEDESIGNEDH = 12;
    public const int MAPPING_TARGETTILESH = 11;
    public const int MAPPING_TILESINCHUNK = 13;
    /// <summary>
    /// 77 chunks * 13 tiles = 1001, which covers the 1000 tiles in a map.
    /// </summary>
    public const int MAPPING_CHUNKSINMAP = 77;
    /// <summary>
    /// 12 pixels per tile * 11 tiles of height = 132. Update it if MAPPING_TILEDESIGNEDH or
    /// MAPPING_TARGETTILESH change.
    /// </summary>
    public const int MAPPING_PIXELPERFECTCAMERASIZE = 132;  // = (12 * 11)
    public const bool MAPPING_DECOR_ENABLED = true;

    public const string PATH_MAP = "Map_Files/";

    //! MapText Settings
    public const float MAPTEXT_TILEOFFSETX = 0;
    public const float MAPTEXT_TILEOFFSETY = -0.5f;
    public const float MAPTEXT_DURATION = 0.8f;
    public const float MAPTEXT_STARTTOFADEOUTTIME = 0.3f;
    public const float MAPTEXT_MOVESPEED_Y = 0.25f;
    public const int MAPTEXT_MAXGAMEOBJECTSALLOWED = 50;

    //! Mount Settings
    public const bool MOUNT_REPARENT = false; //In the setup of the game, its important for changing layers of the mount but not the entity itself. Either this is true or we need another section to reparent. (Entities are not allowed to have 2D Colliders in a Ground layer)
    public const bool MOUNT_DIFF_ANIMS_FOR_IDLE_AND_MOVING = true;
    public const float MOUNT_EXIT_AUTMOVE_Y = -0.2f;
    public const float MOUNT_MINECART_SPEEDMULT = 1.356f;

    //! Scenes Settings
    public const string PATH_AUDIO_MUSIC = "Audio/Music/";
    public const string PATH_AUDIO_SFX = "Audio/SFX/";
    public const string PATH_CONFIG = ""; //Located in: Resources/PATH_CONFIG
    public const string PATH_RESOURCE_BACKGROUNDS = "";
    public const string PATH_PREFAB_OLD = "Prefab/TQ/";
    public const string PATH_PREFAB_SPECIFICGAME = "Prefab/9D3/"; //Prefab.GameName.Anything

    //! Game Save Settings
    public const string PATH_GAMESAVE = "SaveData/";
    public const string PATH_GAMESAVE_DELETEDPC = "SaveData_Deleted/";
    public static bool GODOT_IMPORTEDGAMESAVEDATA = true;

    //! Physics Settings
    public const float PHYSICS_GRAVITY = 1f;
}
