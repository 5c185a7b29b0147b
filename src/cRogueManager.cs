/*
 * Builds the procedural dungeon floors of a roguelike mode on cMapManager's tile grid and routes
 * moves between generated floors, the hub map and the boss arena. fullyInit fills the lookup
 * tables once. loadMap either loads a fixed map for the special indices or runs generate_Map_V001,
 * which reseeds UnityEngine.Random from the floor's stored seed, paints terrain and walls, and
 * places doors, chests, coins, lights, decoration and enemies in a set order. It then paints the
 * minimap and restores the old random state. All state is static and shared between these steps,
 * and toSaveString and parseFromSaveString keep one matching field order.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Holds only static members, so every floor, save and load works on the same shared fields.
/// </summary>
public class cRogueManager {

	/// <summary>
	/// Per-tile role written by the generators. Its integer value indexes mMinimapColor in
	/// mapTexture_Paint, so the two lists must keep the same length and order. Tiles left as empty
	/// are skipped by the door, light, decoration and entity scans.
	/// </summary>
	public enum rogueType {empty=0, path, wall, floor, roomGen_Floor, roomGen_Floor_Edge, roomGen_Wall, roomGen_PathTemp, river }

	/// <summary>
	/// Minimap colour per rogueType, looked up as mMinimapColor[(int)t.mRogueType]. There are nine
	/// entries for the nine enum values, and a new enum value without a new entry here would index
	/// past the end.
	/// </summary>
	public static cColor [] mMinimapColor = new cColor [] {
		new cColor(    0f/255, 0f/255,   0f/255,   1f),	//empty
		new cColor(true, 141,  90,  69, 255), // path
		new cColor(true, 110, 110, 110, 255), // wall
		new cColor(true, 116,  92,  59, 255), // floor
		new cColor(true,   0, 255,   0, 255), // roomgen
		new cColor(true, 100, 126, 166, 255), // roomgen
		new cColor(true, 110, 137, 177, 255), // roomgen
		new cColor(true, 161, 156, 121, 255), // roomgen
		new cColor(true,  79,  87,  98, 255)  // river
	};

	/// <summary>
	/// Seed last passed to seed_SetCurrentAndStorePrevious.
	/// </summary>
	public static int	mSeedCurrent					= 550;
	/// <summary>
	/// Random.state captured just before each reseed and put back by seed_RestoreFromComplete, so
	/// seeded generation does not change the random sequence the rest of the game sees. Only one
	/// state is kept, so two reseeds without a restore in between lose the first saved state.
	/// </summary>
	public static UnityEngine.Random.State mSeed_Previous;
	public static int	mCurrentFloor				= 0;
	public static int	mHighestFloorFound			= 0;
	/// <summary>
	/// Size of the centred area the start position is drawn from; see
	/// generate_Map_V001___SetStartPos.
	/// </summary>
	public static int	MAXSIZE_X					= 400;
	public static int	MAXSIZE_Y					= 400;
	/// <summary>
	/// Scan limits for the door, light, decoration, entity and wall passes. They are set to 5 and
	/// 995 on every generated floor.
	/// </summary>
	public static int	BOUNDARY_X1;
	public static int	BOUNDARY_X2;
	public static int	BOUNDARY_Y1;
	public static int	BOUNDARY_Y2;

	/// <summary>
	/// Where players arrive when they come down a ladder, and the spawn position every saved player
	/// gets after generation.
	/// </summary>
	public static cMapPosition	mMapPosition_EntryPoint	= new cMapPosition(0f, 0f, 0);
	/// <summary>
	/// Teleport target in postLoadProcess when the floor is not entered by a ladder down.
	/// </summary>
	public static cMapPosition	mMapPosition_EndPoint	= new cMapPosition(0f, 0f, 0);
	/// <summary>
	/// Width and height in pixels of the minimap texture. mapTexture_Paint reads tiles 0 to 919 on
	/// both axes.
	/// </summary>
	public const int	TEXTURESIZE				= 920;
	public static cMapData							mMapData;

	/// <summary>
	/// Guards fullyInit so the tables and arrays are built only on the first call.
	/// </summary>
	public static bool					mHasFullyInit			= false;

	/// <summary>
	/// Full catalogues of terrain groups. The _CURRENT arrays hold the few groups drawn from them
	/// for the floor being generated.
	/// </summary>
	public static cRogueTerrainGroup [] mTerrain_Floor_Dungeon;
	public static cRogueTerrainGroup [] mTerrain_Floor_Room;
	public static cRogueTerrainGroup [] mTerrain_Walls_Dungeon;
	public static cRogueTerrainGroup [] mTerrain_Walls_Room;
	public static cRogueTerrainGroup [] mTerrain_Floor_Dungeon_CURRENT;
	public static cRogueTerrainGroup [] mTerrain_Floor_Room_CURRENT;
	public static cRogueTerrainGroup [] mTerrain_Walls_Dungeon_CURRENT;
	public static cRogueTerrainGroup [] mTerrain_Walls_Room_CURRENT;

	public static Texture2D				mMapTexture;
	public static Sprite				mMapTexture_Sprite;

	/// <summary>
	/// Object groups filled by init_Tilesets_MapObjects; resolve() on a group returns one entry for
	/// a single placement.
	/// </summary>
	public static cRogueMapObjectGroup	mMapObjects_Lights;
	public static cRogueMapObjectGroup	mMapObjects_Lights_Color;
	/// <summary>
	/// One group per door style. One group is chosen per floor and swapped now and then while doors
	/// are placed.
	/// </summary>
	public static cRogueMapObjectGroup []mMapObjects_Doors;
	public static cRogueMapObjectGroup	mMapObjects_Breakables_Cave;
	public static cRogueMapObjectGroup	mMapObjects_Breakables_Room;
	public static cRogueMapObjectGroup	mMapObjects_Decoration;
	public static cRogueMapObjectGroup	mMapObjects_TreasureChests;
	/// <summary>
	/// Upper bound of the per-disk breakable chance. It is also the lower radius factor in
	/// terrainPaint_CircleMultiple and the row falloff factor in terrainPaint_ScanFillRect.
	/// </summary>
	public const float					MAPOBJECT_BREAKABLES_BASECHANCE	= 0.4f;
	public const float					MAPOBJECT_COLOUREDLIGHT_BASECHANCE		= 0.07f;
	public const float					MAPOBJECT_DECORATION_BASECHANCE			= 0.3f;

	/// <summary>
	/// Queue of map objects waiting for mapObject_SpawnAllPlaced. Entries past the total are kept
	/// for reuse, so setting the total to zero empties the queue without allocating.
	/// </summary>
	public static int					mMapObjectData_ToPlace_Total	= 0;
	public static cRogueMapObject[]		mMapObjectData_ToPlace			= null;

	public const float					ENTITY_BASECHANCE		= 0.3f;
	/// <summary>
	/// Enemy types that can spawn on this floor. mEntityGroup_All_ForTreasure holds every type that
	/// matched the level range and feeds the weapon and armour rewards of chests.
	/// </summary>
	public static cRogueEntityGroup		mEntityGroup					= new cRogueEntityGroup();
	public static cRogueEntityGroup		mEntityGroup_All_ForTreasure	= new cRogueEntityGroup();

	public const int					MAX_FLOORS				= 101;

	/// <summary>
	/// One seed per floor, drawn on a new game and stored in the save, so a floor rebuilds with the
	/// same layout each time it is visited.
	/// </summary>
	public static int[]					mFloorSeeds						= new int[MAX_FLOORS];

	public const int					MAX_TREASURE_PER_FLOOR	= 5;
	/// <summary>
	/// Chest data for all floors, indexed floor * MAX_TREASURE_PER_FLOOR + slot, with 505 entries
	/// in all. For example, floor 3 slot 1 is index 16.
	/// </summary>
	public static cTreasureData[]		mTreasure_Data			= null;
	public static int					mTreasure_TotalOnFloor	= 0;
	/// <summary>
	/// One past the highest chest index used so far. Save, load, reset and the chest lookup bounds
	/// check only look below it.
	/// </summary>
	public static int					mTreasure_TotalInArray	= 0;
	public static float					mTreasure_Chance_Potions			= 0.7f;
	public static float					mTreasure_Chance_Weapons_Armour		= 0.6f;
	public static float					mTreasure_Chance_Arrows				= 0.35f;
	public static float					mTreasure_Chance_Bolts				= 0.35f;
	public static float					mTreasure_Chance_Bait				= 0.3f;
	/// <summary>
	/// Ordered so that a higher index is picked on a deeper floor; see the arrow and bolt rolls in
	/// treasure_GenerateNow_FROMGAMEPLAY.
	/// </summary>
	public static cItemData[]			mTreasure_Items_Arrows;
	public static cItemData[]			mTreasure_Items_Bolts;

	public const int					MAX_ABILITYCOIN_PER_FLOOR 	= 4;
	/// <summary>
	/// Claimed flags for ability coins, indexed floor * MAX_ABILITYCOIN_PER_FLOOR + slot, and saved
	/// and loaded as a whole.
	/// </summary>
	public static bool[]				mAbilityCoin_HasBeenClaimed;
	public static int					mAbilityCoin_TotalOnFloor	= 0;

	public static int					mRooms_Total			= 0;
	/// <summary>
	/// Room anchor points recorded through room_Add. Chests, coins and rivers pick from the first
	/// mRooms_Total entries.
	/// </summary>
	public static cRogueRoom[]			mRogueRoom_Array		= null;

	public const int					RANDOM_MAX_SEED_INT	= 2147483640;
	/// <summary>
	/// Floor number of the hub. The hub's own map in the database is HUBWORLD_MAPINDEX.
	/// </summary>
	public const int					HUBWORLD_FLOORLEVEL	= 0;
	public const int					HUBWORLD_MAPINDEX	= 50;
	public const int					BOSSARENA_MAPINDEX	= 51;
	/// <summary>
	/// Values above MAX_FLOORS that a caller passes to loadMap as a floor to ask for the boss arena
	/// (200) or the hub (250). loadMap tests them before its MAX_FLOORS branch, which they would
	/// otherwise fall into.
	/// </summary>
	public const int					BOSSARENA_MAPINDEX_FAKE	= 200;
	public const int					HUBWORLD_MAPINDEX_FAKE	= HUBWORLD_MAPINDEX + 200;


	/// <summary>
	/// Hub and boss flags read from a save; reset_ForNewGame_ clears them.
	/// </summary>
	public static bool					mLoadTemp_IsOnHubWorld	= false;
	public static bool					mLoadTemp_IsOnBossFloor	= false;

	/// <summary>
	/// Hub arrival point. Its map index stays at 250 except while loadMap teleports players there.
	/// </summary>
	public static cMapPosition			mHubWorld_MapEntryPos	= new cMapPosition(470.5f, 133.5f, HUBWORLD_MAPINDEX + 200);

	public static cMapPosition			mHubWorld_BossPos		= new cMapPosition(437.5f, 124.5f, 50);

	/// <summary>
	/// Where players land in the boss arena.
	/// </summary>
	public static cMapPosition			mBossPos				= new cMapPosition (339.5f, 471.5f, 51);



	/// <summary>
	/// Stays true until postLoadProcess first teleports players, so a save made before that still
	/// teleports them on load.
	/// </summary>
	public static bool					mIsNewGame				= true;
	/// <summary>
	/// Set by parseFromSaveString and consumed by the next loadMap, which passes it on as
	/// isFromGameLoad and clears it.
	/// </summary>
	private static bool					mHasJustLoaded			= false;

	//=-=-=-=-=-=-=-=-=-=-=-=-=-=-=--=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-

	public static void fullyInit(){
		// Runs once. mMapData must exist before reset_ForNewGame_, loadMap or generation write its
		// index, which is why the save and load paths call this first.
		if (mHasFullyInit) {
			return;
		}
		mHasFullyInit = true;

		cRogueFogOfWar.resetForNewGame();

		mMapData					= new cMapData ();
		mMapData.mLightingColor		= new cColor (0, 0, 0, 0.8f);

		// Starting capacity of the object queue; mapObject_AddToPlace grows it by 200 when full.
		mMapObjectData_ToPlace		= new cRogueMapObject[200];

		init_Tilesets_Terrain	();
		init_Tilesets_MapObjects();
		init_Items_Treasure		();


		// 101 floors times 5 chest slots.
		mTreasure_Data					= new cTreasureData[MAX_TREASURE_PER_FLOOR*MAX_FLOORS];
		mTreasure_TotalInArray			= 0;

		// 101 floors times 4 coin slots, giving 404 flags.
		mAbilityCoin_HasBeenClaimed		= new bool[MAX_ABILITYCOIN_PER_FLOOR*MAX_FLOORS];
		// Starting room capacity; room_Add grows it by 25 at a time.
		mRogueRoom_Array				= new cRogueRoom[HUBWORLD_MAPINDEX];
	}

	/// <summary>
	/// Fills the four terrain catalogues. Each cRogueTerrainGroup wraps a list of terrain entries
	/// that resolveTerrainData draws from, and a floor uses a few groups drawn from each catalogue.
	/// </summary>
	private static void init_Tilesets_Terrain(){
		mTerrain_Floor_Dungeon = new cRogueTerrainGroup [] {
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rDirtToStones,	DBTerrainTQ.rGrassToDirt1, DBTerrainTQ.rGrassToDirt2,}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rPath,			DBTerrainTQ.rDirtToStones,}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rPath,			DBTerrainTQ.rDirtSuperDark}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirt,		DBTerrainTQ.rFloorStone1,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rDirtToStones,	DBTerrainTQ.rFloorStone1,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rGrassToDirt2,DBTerrainTQ.rFloorStone2,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rPath,			DBTerrainTQ.rFloorStone3,}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rDirtToStones,	DBTerrainTQ.rFloorStone4,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rDirtToStones,	DBTerrainTQ.rFloorStone5,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rGrassToDirt1, DBTerrainTQ.rGrassToDirt2, DBTerrainTQ.rFloorStone2,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rPath,			DBTerrainTQ.rFloorStone3,}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rDirtToStones,	DBTerrainTQ.rFloorStone4,	}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rDirt,	DBTerrainTQ.rDirtDark,	DBTerrainTQ.rDirtToStones,	DBTerrainTQ.rFloorStone5,	}),

		};

		// Room floors come in three blocks: a plain and a broken variant per style, the same pairs
		// with dirt added, and stone sets.
		mTerrain_Floor_Room = new cRogueTerrainGroup [] {
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood1, DBTerrainTQ.rFloorWoodroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood2, DBTerrainTQ.rFloorWoodroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood3, DBTerrainTQ.rFloorWoodroken3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood4, DBTerrainTQ.rFloorWoodroken4}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood5, DBTerrainTQ.rFloorWoodroken5}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood6, DBTerrainTQ.rFloorWoodroken6}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled1, DBTerrainTQ.rFloorTiledBroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled2, DBTerrainTQ.rFloorTiledBroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled3, DBTerrainTQ.rFloorTiledBroken3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled4, DBTerrainTQ.rFloorTiledBroken4}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled5, DBTerrainTQ.rFloorTiledBroken5}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled6, DBTerrainTQ.rFloorTiledBroken6}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh1, DBTerrainTQ.rFloorPathPoshBroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh2, DBTerrainTQ.rFloorPathPoshBroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh3, DBTerrainTQ.rFloorPathPoshBroken3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh4, DBTerrainTQ.rFloorPathPoshBroken4}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood1, DBTerrainTQ.rFloorWoodroken1, 		DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood2, DBTerrainTQ.rFloorWoodroken2, 		DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood3, DBTerrainTQ.rFloorWoodroken3, 		DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood4, DBTerrainTQ.rFloorWoodroken4, 		DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood5, DBTerrainTQ.rFloorWoodroken5, 		DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorWood6, DBTerrainTQ.rFloorWoodroken6, 		DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled1, DBTerrainTQ.rFloorTiledBroken1, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled2, DBTerrainTQ.rFloorTiledBroken2, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled3, DBTerrainTQ.rFloorTiledBroken3, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled4, DBTerrainTQ.rFloorTiledBroken4, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled5, DBTerrainTQ.rFloorTiledBroken5, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorTiled6, DBTerrainTQ.rFloorTiledBroken6, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh1, DBTerrainTQ.rFloorPathPoshBroken1, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh2, DBTerrainTQ.rFloorPathPoshBroken2, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh3, DBTerrainTQ.rFloorPathPoshBroken3, 	DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorPathPosh4, DBTerrainTQ.rFloorPathPoshBroken4, 	DBTerrainTQ.rDirt}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorStone1, DBTerrainTQ.rFloorStone1, DBTerrainTQ.rFloorStone1, DBTerrainTQ.rFloorStoneFramed1, DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorStone2, DBTerrainTQ.rFloorStone2, DBTerrainTQ.rFloorStone2, DBTerrainTQ.rFloorStoneFramed2, DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorStone3, DBTerrainTQ.rFloorStone3, DBTerrainTQ.rFloorStone3, DBTerrainTQ.rFloorStoneFramed3, DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorStone4, DBTerrainTQ.rFloorStone4, DBTerrainTQ.rFloorStone4, DBTerrainTQ.rFloorStoneFramed4, DBTerrainTQ.rDirt}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rFloorStone5, DBTerrainTQ.rFloorStone5, DBTerrainTQ.rFloorStone5, DBTerrainTQ.rFloorStoneFramed5, DBTerrainTQ.rDirt}),
		};

		//==================================================================

		mTerrain_Walls_Dungeon = new cRogueTerrainGroup [] {
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave4}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave5}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCaveBroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCaveBroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCaveBroken3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCaveBroken4}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCaveBroken5}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave1,				DBTerrainTQ.rWallCaveMossy}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCave1,				DBTerrainTQ.rWallCaveBloody}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallCaveBroken1,		DBTerrainTQ.rWallCaveBrokenMossy}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallMagical1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallMagical2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallMagical3}),
		};

		// Room wall catalogue; the groups chosen from it go into mTerrain_Walls_Room_CURRENT.
		mTerrain_Walls_Room = new cRogueTerrainGroup [] {
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick1, DBTerrainTQ.rWallBrick1, DBTerrainTQ.rWallBrickBroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick2, DBTerrainTQ.rWallBrick2, DBTerrainTQ.rWallBrickBroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick3, DBTerrainTQ.rWallBrick3, DBTerrainTQ.rWallBrickBroken3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick4, DBTerrainTQ.rWallBrick4, DBTerrainTQ.rWallBrickBroken4}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick5, DBTerrainTQ.rWallBrick5, DBTerrainTQ.rWallBrickBroken5}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick6, DBTerrainTQ.rWallBrick6, DBTerrainTQ.rWallBrickBroken6}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick7, DBTerrainTQ.rWallBrick7, DBTerrainTQ.rWallBrickBroken7}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick1, DBTerrainTQ.rWallBrick1, DBTerrainTQ.rWallBrickMossy1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick2, DBTerrainTQ.rWallBrick2, DBTerrainTQ.rWallBrickMossy2}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick1, DBTerrainTQ.rWallBrick1, DBTerrainTQ.rWallBrickBloody1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrick2, DBTerrainTQ.rWallBrick2, DBTerrainTQ.rWallBrickBloody2}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallWooden1, DBTerrainTQ.rWallWooden1, DBTerrainTQ.rWallWoodenBroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallWooden2, DBTerrainTQ.rWallWooden2, DBTerrainTQ.rWallWoodenBroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallWooden3, DBTerrainTQ.rWallWooden3, DBTerrainTQ.rWallWoodenBroken3}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough1, DBTerrainTQ.rWallBrickRough1, DBTerrainTQ.rWallBrickRoughBroken1}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough2, DBTerrainTQ.rWallBrickRough2, DBTerrainTQ.rWallBrickRoughBroken2}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough3, DBTerrainTQ.rWallBrickRough3, DBTerrainTQ.rWallBrickRoughBroken3}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough4, DBTerrainTQ.rWallBrickRough4, DBTerrainTQ.rWallBrickRoughBroken4}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough5, DBTerrainTQ.rWallBrickRough5, DBTerrainTQ.rWallBrickRoughBroken5}),
			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough6, DBTerrainTQ.rWallBrickRough6, DBTerrainTQ.rWallBrickRoughBroken6}),

			new cRogueTerrainGroup (new cTerrainData []{	DBTerrainTQ.rWallBrickRough1, DBTerrainTQ.rWallBrickRough1, DBTerrainTQ.rWallBrickRoughMossy1}),
		};
	}


	/// <summary>
	/// Fills the map-object groups that doors, lights, breakables, decoration and chests are
	/// resolved from.
	/// </summary>
	private static void init_Tilesets_MapObjects(){
		mMapObjects_Lights			= new cRogueMapObjectGroup(new cMapObjectData [] {
			DBMapObjectTQ.rFloorTorch_1, DBMapObjectTQ.rFloorTorch_2, DBMapObjectTQ.rFloorTorch_3, DBMapObjectTQ.rFloorTorch_4, DBMapObjectTQ.rFloorTorch_Mossy,
			DBMapObjectTQ.rCandleStick_Tall_1, DBMapObjectTQ.rCandleStick_Tall_2
		});

		mMapObjects_Lights_Color	= new cRogueMapObjectGroup(new cMapObjectData [] {
			DBMapObjectTQ.rColorLight_0, DBMapObjectTQ.rColorLight_1, DBMapObjectTQ.rColorLight_2, DBMapObjectTQ.rColorLight_3,
			DBMapObjectTQ.rColorLight_4, DBMapObjectTQ.rColorLight_5, DBMapObjectTQ.rColorLight_6, DBMapObjectTQ.rColorLight_7
		});

		mMapObjects_Doors			= new cRogueMapObjectGroup[] {
			new cRogueMapObjectGroup(new cMapObjectData []{ DBMapObjectTQ.rDoorWooden_1,	DBMapObjectTQ.rDoorWoodenWindowed_1,	DBMapObjectTQ.rDoorWooden_1_Broken,		DBMapObjectTQ.rDoorWoodenWindowed_1_Broken
				}),
			new cRogueMapObjectGroup(new cMapObjectData []{ DBMapObjectTQ.rDoorWooden_2,	DBMapObjectTQ.rDoorWoodenWindowed_2,	DBMapObjectTQ.rDoorWooden_2_Broken,		DBMapObjectTQ.rDoorWoodenWindowed_2_Broken
				}),
			new cRogueMapObjectGroup(new cMapObjectData []{ DBMapObjectTQ.rDoorWooden_3,	DBMapObjectTQ.rDoorWoodenWindowed_3,	DBMapObjectTQ.rDoorWooden_3_Broken,		DBMapObjectTQ.rDoorWoodenWindowed_3_Broken
				}),
			new cRogueMapObjectGroup(new cMapObjectData []{ DBMapObjectTQ.rDoorWooden_4,	DBMapObjectTQ.rDoorWoodenWindowed_4,	DBMapObjectTQ.rDoorWooden_4_Broken,		DBMapObjectTQ.rDoorWoodenWindowed_4_Broken
				}),
			new cRogueMapObjectGroup(new cMapObjectData []{ DBMapObjectTQ.rDoorIron_1,	DBMapObjectTQ.rDoorIronWindowed_1,	DBMapObjectTQ.rDoorIron_1_Broken,		DBMapObjectTQ.rDoorIronWindowed_1_Broken
				}),
			new cRogueMapObjectGroup(new cMapObjectData []{ 						DBMapObjectTQ.rDoorJailCell,			DBMapObjectTQ.rDoorJailCellBroken
				}),
			new cRogueMapObjectGroup(new cMapObjectData []{ 						DBMapObjectTQ.rDoorVampire,				DBMapObjectTQ.rDoorVampire_Windowed
			}),
		};

		// Cave breakables are the ones queued around the start point by the first terrain disk.
		mMapObjects_Breakables_Cave	= new cRogueMapObjectGroup(new cMapObjectData [] {
			DBMapObjectTQ.rBarrel_S,					DBMapObjectTQ.rBarrel_M,					DBMapObjectTQ.rBarrel_L,					DBMapObjectTQ.rBarrel_S_Broken,
			DBMapObjectTQ.rBarrel_M_Broken,				DBMapObjectTQ.rBarrel_L_Broken,				DBMapObjectTQ.rBarrel_Laydown_Broken,		DBMapObjectTQ.rCrate_S,
			DBMapObjectTQ.rCrate_M,						DBMapObjectTQ.rCrate_S_Broken,				DBMapObjectTQ.rCrate_M_Broken,				DBMapObjectTQ.rBasket_Broken,
			DBMapObjectTQ.rJugs_Broken,					DBMapObjectTQ.rFloorSpike_S,				DBMapObjectTQ.rFloorSpike_L
		});

		mMapObjects_Breakables_Room	= new cRogueMapObjectGroup(new cMapObjectData [] {
			DBMapObjectTQ.rBarrel_S,					DBMapObjectTQ.rBarrel_M,					DBMapObjectTQ.rBarrel_L,					DBMapObjectTQ.rBarrel_S_Broken,
			DBMapObjectTQ.rBarrel_M_Broken,				DBMapObjectTQ.rBarrel_L_Broken,				DBMapObjectTQ.rBarrel_Laydown_Broken,		DBMapObjectTQ.rBarrelIron_1_Broken,
			DBMapObjectTQ.rBarrelGold_1_Broken,			DBMapObjectTQ.rCrate_S,						DBMapObjectTQ.rCrate_M,						DBMapObjectTQ.rCrate_S_Broken,
			DBMapObjectTQ.rCrate_M_Broken,				DBMapObjectTQ.rBasket_1,					DBMapObjectTQ.rBasket_2,					DBMapObjectTQ.rBasket_3,
			DBMapObjectTQ.rBasket_4,					DBMapObjectTQ.rJug_1,						DBMapObjectTQ.rJug_2,						DBMapObjectTQ.rJug_3,
			DBMapObjectTQ.rJug_4,
		});

		mMapObjects_Decoration		= new cRogueMapObjectGroup(new cMapObjectData [] {
			DBMapObjectTQ.rDecor_Debris,				DBMapObjectTQ.rDecor_GrassWeeds,			DBMapObjectTQ.rDecor_GenericTexture,		DBMapObjectTQ.rDecor_Stones,
			DBMapObjectTQ.rDecor_FloorCracks,			DBMapObjectTQ.rDecor_ClayPieces,			DBMapObjectTQ.rDecor_Moss,					DBMapObjectTQ.rDecor_Blood,
			DBMapObjectTQ.rCandle_Single,				DBMapObjectTQ.rCandle_Pile
		});

		// Chest appearances. A chest's look is drawn here, while its contents come from a separate
		// stored seed.
		mMapObjects_TreasureChests	= new cRogueMapObjectGroup(new cMapObjectData [] {
			DBMapObjectTQ.rChest_Wooden_1,				DBMapObjectTQ.rChest_Wooden_2,				DBMapObjectTQ.rChest_Wooden_3,				DBMapObjectTQ.rChest_Iron,
			DBMapObjectTQ.rChest_Gold,					DBMapObjectTQ.rChest_Broken_1,				DBMapObjectTQ.rChest_Broken_2,
		});
	}

	/// <summary>
	/// Arrow and bolt tables with 15 entries each. The reward roll turns floor depth into an index,
	/// so entry order decides which ammunition appears at which depth.
	/// </summary>
	private static void init_Items_Treasure(){
		mTreasure_Items_Arrows = new cItemData[] {
			DBItemTQ.rWoodenArrow,
			DBItemTQ.rElmArrow,
			DBItemTQ.rBarbedArrow,
			DBItemTQ.rBoneArrow,
			DBItemTQ.rIronArrow,
			DBItemTQ.rSteelArrow,
			DBItemTQ.rGoldArrow,
			DBItemTQ.rCurfianArrow,

			DBItemTQ.rFireArrow,
			DBItemTQ.rIceArrow,
			DBItemTQ.rEarthArrow,
			DBItemTQ.rDarkArrow,
			DBItemTQ.rLightArrow,
			DBItemTQ.rShadowForgeArrow,

			DBItemTQ.rDragonArrow,
		};

		mTreasure_Items_Bolts = new cItemData[] {
			DBItemTQ.rCrossbowBolt_Wooden,
			DBItemTQ.rCrossbowBolt_Iron,
			DBItemTQ.rCrossbowBolt_Steel,
			DBItemTQ.rCrossbowBolt_Gold,
			DBItemTQ.rCrossbowBolt_Tempered,
			DBItemTQ.rCrossbowBolt_Solider,
			DBItemTQ.rCrossbowBolt_Knight,
			DBItemTQ.rCrossbowBolt_Champion,

			DBItemTQ.rCrossbowBolt_Fire,
			DBItemTQ.rCrossbowBolt_Ice,
			DBItemTQ.rCrossbowBolt_Earth,
			DBItemTQ.rCrossbowBolt_Dark,
			DBItemTQ.rCrossbowBolt_Light,
			DBItemTQ.rCrossbowBolt_ShadowForge,

			DBItemTQ.rCrossbowBolt_Dragon,
		};
	}

	//=-=-=

	private static void log(string s){
		// Prefixes and colours log lines from this manager.
		cUtil.log(cTextCol.green("Rogue: "+s));
	}

	//=-=-=-=

	public static bool isOnHubWorld(){
		// True for floor 0, which is also the value the boss arena uses, so this is true on the
		// boss map too.
		return mCurrentFloor == 0;
	}
	public static bool isOnBossMap(){
		// Checked before mMapData is used, since fullyInit may not have run yet.
		if (mMapData == null) {
			return false;
		}
		// The boss arena is floor 0 with database index BOSSARENA_MAPINDEX. The plain hub leaves
		// index 0 in mMapData.
		return mCurrentFloor == 0 && mMapData.mIndexInDatabase == BOSSARENA_MAPINDEX;
	}

	//=-=-=-=

	public static void reset_ForNewGame_(bool isFromLoadGame){
		// Reseeds from the tick count, so the floor seeds drawn below differ between new games.
		seed_SetCurrentAndStorePrevious (Environment.TickCount);

		mIsNewGame 				= true;
		mCurrentFloor 			= 0;
		mHighestFloorFound 		= 0;

		mMapObjectData_ToPlace_Total	= 0;

		mHasJustLoaded 			= false;

		mLoadTemp_IsOnBossFloor 	= false;
		mLoadTemp_IsOnHubWorld 		= false;

		// Points the map manager at floor 0 as a dungeon map until a real map is loaded.
		mMapData.mIndexInDatabase	= mCurrentFloor;
		mMapData.mBaseType			= DBMap.BASETYPE_DUNGEON;
		cMapManager.mCurrentMapData	= mMapData;
		cMapManager.mCurrentMapIndex= mCurrentFloor;

		mLoadTemp_IsOnBossFloor		= false;

		// Clears per-floor counts and, when in game, the whole tile grid.
		reset_CurrentMap ();
		cRogueFogOfWar.resetForNewGame();


		// On a load, the seeds are read from the save right after this reset, so none are drawn
		// here.
		if (!isFromLoadGame){
			for(int i=0; i<mFloorSeeds.Length; i++){
				mFloorSeeds[i]  		= cUtil.randomInt(RANDOM_MAX_SEED_INT);
			}
		}


		// Unclaims every chest and empties its reward inventory before the total drops to zero, so
		// a later chest in the same slot starts fresh.
		for(int i=0; i<mTreasure_TotalInArray; i++){
			if (mTreasure_Data[i] != null){
				mTreasure_Data[i].mHasBeenClaimed 	= false;
				if (mTreasure_Data[i].mReward_Inventory_CurrentGame != null){
					mTreasure_Data[i].mReward_Inventory_CurrentGame.resetToEmpty_ForLoading();
				}
			}
		}
		mTreasure_TotalInArray 	= 0;

		for(int i=0; i<mAbilityCoin_HasBeenClaimed.Length; i++){
			mAbilityCoin_HasBeenClaimed[i]	= false;
		}
	}



	public static void reset_CurrentMap(){
		// Counts go to zero but the arrays stay allocated; their old entries are overwritten as
		// new ones are added.
		mMapObjectData_ToPlace_Total= 0;

		mTreasure_TotalOnFloor		= 0;
		mAbilityCoin_TotalOnFloor	= 0;

		mRooms_Total				= 0;


		// Wipes a 1000 by 1000 block of tiles, one million in all, through getTile. Outside the
		// in-game state the grid is left alone.
		if (cCore.mAppState_QuickBool_IsInGame){
			for(int x=0; x<1000; x++){
				for(int y=0; y<1000; y++){
					cTile t = cMapManager.getTile(x, y);
					t.mTerrainData				= DBTerrainTQ.rEmptyMap;
					t.mRogueType				= rogueType.empty;
					t.mRogueLinkedMapObjectPlaceholder	= null;
					t.mRogue_HasLightHereTemp		= false;
				}
			}
		}
	}


	/// <summary>
	/// Saves the current Random.state, then reseeds. Callers pair each call with
	/// seed_RestoreFromComplete. A second call before the restore overwrites the saved state, so
	/// seeded sections cannot nest.
	/// </summary>
	public static void seed_SetCurrentAndStorePrevious(int valIn){
		cUtil.log ("SETTING SEED val=" + valIn);
		mSeed_Previous			= Random.state;
		mSeedCurrent = valIn;
		UnityEngine.Random.InitState (valIn);
	}

	/// <summary>
	/// Puts back the state saved by the last seed_SetCurrentAndStorePrevious call.
	/// </summary>
	public static void seed_RestoreFromComplete(){
		Random.state			= mSeed_Previous;
	}

	/// <summary>
	/// Routes a floor index: 0 or 250 loads the hub, 200 loads the boss arena, 101 and above load
	/// the hub at the boss entrance, and anything else generates a dungeon floor. Every branch ends
	/// with cMapPresenter.sync_Main.
	/// </summary>
	public static void loadMap(int indexIn, bool isFromLadderDown){
		// Copied and cleared at once, so only the first load after parseFromSaveString counts as a
		// game load.
		bool temp_HasJustLoaded = mHasJustLoaded;
		mHasJustLoaded			= false;

		// Set before routing; the special branches below overwrite these fields again.
		mCurrentFloor 		= indexIn;
		mMapData.mIndexInDatabase	= mCurrentFloor;
		mMapData.mBaseType			= DBMap.BASETYPE_DUNGEON;
		cMapManager.mCurrentMapData	= mMapData;
		cMapManager.mCurrentMapIndex= mCurrentFloor;

		cUtil.log("mCurrentFloor="+mCurrentFloor);


		// Index 0 or 250 loads the hub as an overworld map and sets the floor back to 0.
		if (mCurrentFloor == HUBWORLD_FLOORLEVEL || mCurrentFloor == HUBWORLD_MAPINDEX_FAKE){
			mCurrentFloor 				= 0;
			mMapData.mIndexInDatabase	= mCurrentFloor;
			mMapData.mBaseType			= DBMap.BASETYPE_OVERWORLD;
			cMapManager.mCurrentMapData	= mMapData;
			cMapManager.mCurrentMapIndex= HUBWORLD_MAPINDEX;


			cMapManager.loadMap (HUBWORLD_MAPINDEX, true, -1000, -1000, true);

			// The teleport uses the hub's real map index, so 250 is swapped out only around this
			// call.
			mHubWorld_MapEntryPos.mMapIndex = HUBWORLD_MAPINDEX;
			cGameChanger.teleport_SendAllPlayerEntitiesTo (mHubWorld_MapEntryPos, true);

			//Must be done afterwards to stop new random entities to spawn
			mHubWorld_MapEntryPos.mMapIndex = HUBWORLD_MAPINDEX_FAKE;
			cMapPresenter.sync_Main();


			// Every saved player's spawn position becomes the hub arrival point, with its map
			// index of 250.
			for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++) {
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null) {
					if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null) {
						cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mSpawnPosition.set(mHubWorld_MapEntryPos);
					}
				}
			}

			return;
		}

		// Boss arena: the floor stays 0 but the database index becomes BOSSARENA_MAPINDEX, which
		// is what makes isOnBossMap true.
		if (mCurrentFloor == BOSSARENA_MAPINDEX_FAKE){
			mCurrentFloor 			= 0;
			mMapData.mIndexInDatabase= BOSSARENA_MAPINDEX;
			mMapData.mBaseType		= DBMap.BASETYPE_DUNGEON;
			cMapManager.mCurrentMapData	= mMapData;
			cMapManager.mCurrentMapIndex= BOSSARENA_MAPINDEX;

			cMapManager.loadMap (BOSSARENA_MAPINDEX, true, -1000, -1000, true);

			cGameChanger.teleport_SendAllPlayerEntitiesTo(mBossPos, true);
			cMapPresenter.sync_Main();


			// Spawn positions here point at the hub arrival point, not at mBossPos.
			for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++) {
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null) {
					if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null) {
						cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mSpawnPosition.set(mHubWorld_MapEntryPos);
					}
				}
			}

			return;
		}


		// Past the last floor, for example index 101, the hub map is loaded and players are placed
		// at mHubWorld_BossPos. Unlike the hub branch, mBaseType stays dungeon and spawn positions
		// are not changed.
		if (mCurrentFloor >= MAX_FLOORS){
			//Lets go to boss room
			mCurrentFloor 			= 0;
			mMapData.mIndexInDatabase= mCurrentFloor;
			mMapData.mBaseType		= DBMap.BASETYPE_DUNGEON;
			cMapManager.mCurrentMapData	= mMapData;
			cMapManager.mCurrentMapIndex= HUBWORLD_MAPINDEX;

			cMapManager.loadMap (HUBWORLD_MAPINDEX, true, -1000, -1000, true);

			cGameChanger.teleport_SendAllPlayerEntitiesTo(mHubWorld_BossPos, true);
			cMapPresenter.sync_Main();

			return;
		}

		// For generated floors only, prepares the map manager for a fresh load before tiles are
		// rewritten.
		cResetManager.reset_PrepareForNewMapLoad (null);

		cUtil.log("Loading Rogue map="+indexIn+", isFromLadderDown="+isFromLadderDown);
		generate_Map_V001(temp_HasJustLoaded, isFromLadderDown);

		cMapPresenter.sync_Main();
	}

	/// <summary>
	/// Builds one floor. Everything between the reseed and seed_RestoreFromComplete draws from the
	/// floor's own seed, so the same floor rebuilds identically. Adding, removing or reordering any
	/// random draw in that span changes the layout of floors in existing saves, including where
	/// chests sit and the seeds stored for them.
	/// </summary>
	public static void generate_Map_V001(bool isFromGameLoad, bool isFromLadderDown){
		fullyInit();

		reset_CurrentMap ();


		// Tracks the deepest floor reached, which is saved.
		if (mHighestFloorFound < mCurrentFloor){
			mHighestFloorFound = mCurrentFloor;
		}

		seed_SetCurrentAndStorePrevious (mFloorSeeds[mCurrentFloor]);

		// These steps depend on their order: tilesets before any painting, the start position
		// before the path that grows from it, and terrain before chests and coins, which pick
		// rooms from mRogueRoom_Array.
		generate_Map_V001___GenerateTilesets();
		generate_Map_V001___SetStartPos();
		generate_Map_V001___GenerateTerrain();
		// Doors, chests and coins are linked to their tiles first, so queued objects and enemies,
		// which both check links, avoid those tiles.
		mapObjects_ImportantCalcBasedOnMap ();
		mapObject_SpawnAllPlaced();
		mapObjects_FinalCalcBasedOnMap ();
		// Enemies come after map objects because entity_CanSpawnHere rejects tiles with a linked
		// object.
		entity_FinalCalcBasedOnMap ();
		// The minimap is painted after all placement so it shows the final tile roles.
		mapTexture_Paint ();


		cWindow_Minimap.mSpecificClassInstance.setFromMapIndex (mMapData);

		// Restored before the teleport and post-load work, so those use the game's ongoing random
		// sequence.
		seed_RestoreFromComplete ();


		postLoadProcess(isFromGameLoad, isFromLadderDown);

		// Every saved player's spawn position becomes this floor's entry point.
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++) {
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null) {
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null) {
					cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mSpawnPosition.set(mMapPosition_EntryPoint);
				}
			}
		}
	}

	/// <summary>
	/// Draws how many groups each catalogue contributes for this floor. Only the first chosen
	/// dungeon wall group is used, by terrainPaint_Walls.
	/// </summary>
	private static void generate_Map_V001___GenerateTilesets(){
		generate_Map_V001___GenerateTilesets_Sub(cUtil.randomInt(0, 4)+1, out mTerrain_Floor_Dungeon_CURRENT, mTerrain_Floor_Dungeon);
		generate_Map_V001___GenerateTilesets_Sub(cUtil.randomInt(0, 5)+1, out mTerrain_Floor_Room_CURRENT, mTerrain_Floor_Room);
		generate_Map_V001___GenerateTilesets_Sub(cUtil.randomInt(0, 3)+1, out mTerrain_Walls_Dungeon_CURRENT, mTerrain_Walls_Dungeon);
		generate_Map_V001___GenerateTilesets_Sub(cUtil.randomInt(0, 5)+1, out mTerrain_Walls_Room_CURRENT, mTerrain_Walls_Room);
	}

	/// <summary>
	/// Picks totalIn groups with replacement, so the same group can appear more than once.
	/// </summary>
	private static void generate_Map_V001___GenerateTilesets_Sub(int totalIn, out cRogueTerrainGroup [] g, cRogueTerrainGroup[] source){
		g	= new cRogueTerrainGroup[totalIn];
		for (int i = 0; i < g.Length; i++) {
			g[i] = source [cUtil.randomInt (source.Length)];
		}
	}

	/// <summary>
	/// With the defaults, a = b = 300 and c = 60, so each start coordinate is randomInt(0, 280) +
	/// 300.5, starting at 300.5. The +0.5 puts the point at a tile centre. The scan limits are
	/// fixed at 5 and 995 regardless of MAXSIZE.
	/// </summary>
	private static void generate_Map_V001___SetStartPos(){
		int a = (1000 - MAXSIZE_X) / 2;
		int b = (1000 - MAXSIZE_Y) / 2;
		int c = (int)(MAXSIZE_X*0.15f);
		float d = cUtil.randomInt (0, MAXSIZE_X  - c*2) + 0.5f + a;
		float e = cUtil.randomInt (0, MAXSIZE_Y  - c*2) + 0.5f + b;

		BOUNDARY_X1 = 5;
		BOUNDARY_X2 = 995;
		BOUNDARY_Y1 = 5;
		BOUNDARY_Y2 = 995;

		mMapPosition_EntryPoint.set (d, e, mCurrentFloor);
		log ("Start pos=" + mMapPosition_EntryPoint.toString ());
	}

	private static void generate_Map_V001___GenerateTerrain(){
		// Paints a radius-3 disk of a random dungeon floor group around the start and queues cave
		// breakables in it. This overload leaves mRogueType unchanged.
		terrainPaint_Circle (mMapPosition_EntryPoint.mX, mMapPosition_EntryPoint.mY, 3, util_RandomTG(mTerrain_Floor_Dungeon_CURRENT), mMapObjects_Breakables_Cave, true);

		cRoguePath p = new cRoguePath();
		// Grows the floor's layout from the start tile. Above floor 80, the lower bound of the
		// third argument rises from 400 to 800.
		p.generate_Map_V001(	(int)mMapPosition_EntryPoint.mX, (int)mMapPosition_EntryPoint.mY,
			cUtil.randomInt(mCurrentFloor>80 ? 800 : 400, 1000),
			cUtil.randomInt(0, 4),
			false,
			0, 0, 0);

		river_Generate ();


		// Walls go on last so they outline every floor tile painted above.
		terrainPaint_Walls (mTerrain_Walls_Dungeon_CURRENT [0]);
	}


	/// <summary>
	/// Teleports players only on a fresh arrival or while the game is still new; on a normal save
	/// load they stay where the save put them. A ladder down lands at the entry point, and any
	/// other arrival lands at the end point.
	/// </summary>
	public static void postLoadProcess(bool isFromGameLoad, bool isFromLadderDown){

		if (!isFromGameLoad || mIsNewGame) {
			if (isFromLadderDown) {
				cGameChanger.teleport_SendAllPlayerEntitiesTo (mMapPosition_EntryPoint, true);
			} else {
				cGameChanger.teleport_SendAllPlayerEntitiesTo (mMapPosition_EndPoint, true);
			}

			mIsNewGame = false;
		}

		cMapManager.postLoadProcess ();
	}

	/// <summary>
	/// Moves every saved player entity to p and syncs its Unity transform. Entities whose player
	/// type is not 1 get map index -1 after the copy.
	/// </summary>
	public static void player_PlaceAllEntities(cMapPosition p){
		int a = 0;
		cEntity player;
		while(a < cGameSaveManager.mPlayerEntitiesInGameSave.Length){
			player = cGameSaveManager.mPlayerEntitiesInGameSave [a];
			if (player != null) {
				if (player.mPlayerData.mPlayerType == 1) {
					player.mMapPosition.set(p);
					player.transform.position = player.mMapPosition.getUnityPosition();
				}else{
					player.mMapPosition.set(p);
					player.mMapPosition.mMapIndex = -1;
					player.transform.position = player.mMapPosition.getUnityPosition();
				}
			}

			a++;
		}
	}

	/// <summary>
	/// Paints a filled disk with one terrain and one tile role. An even radius is raised by one, so
	/// radius 4 becomes 5 and every offset with xr² + yr² ≤ 25 is painted. With onlyIfEmpty, only
	/// tiles still holding rEmptyMap change, and off-grid tiles are skipped through getTileSafe.
	/// </summary>
	public static void terrainPaint_Circle(float xIn, float yIn, int radius, cTerrainData terrain, rogueType rt, bool onlyIfEmpty = true) {
		if (radius%2 == 0) {
			radius ++;
		}
		int r2 = radius * radius;

		// This draw advances the floor's seeded random stream, so removing or moving it shifts
		// every later random result of the floor.
		float stoneChance = cUtil.randomFloat (0.02f, 0.4f);

		cTile t = null;
		for (int xr = -radius; xr <= radius; xr++) {
			for (int yr = -radius; yr <= radius; yr++) {
				int x = (int) xIn + xr;
				int y = (int) yIn + yr;
				if (xr * xr + yr * yr <= r2) {
					t = cMapManager.getTileSafe (x, y);
					if (t != null) {
						if (!onlyIfEmpty || t.mTerrainData == DBTerrainTQ.rEmptyMap) {
							t.mTerrainData = terrain;
							t.mRogueType = rt;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Paints a disk like the other overload, but draws terrain per tile from a group, keeps
	/// mRogueType and queues objects instead of spawning them. While important objects remain, each
	/// painted tile queues one with a 14% chance. Otherwise it may queue a breakable, with a chance
	/// drawn once per disk between 0.02 and 0.4.
	/// </summary>
	public static void terrainPaint_Circle(float xIn, float yIn, int radius, cRogueTerrainGroup tg, cRogueMapObjectGroup breakables, bool onlyIfEmpty = true, cMapObjectData importantMapObject_1 = null, int importantMapObject_1_Count = 1) {
		if (radius%2 == 0) {
			radius ++;
		}
		int r2 = radius * radius;

		// Counts down the important objects still to place; it is 0 when none was given.
		int totalImportantMade = importantMapObject_1 != null ? importantMapObject_1_Count : 0;

		// A sign of -1 mirrors the scan, so first-come important objects do not always land in the
		// same quadrant.
		int xDir = (int) cUtil.randomFloat1orMinus1 ();
		int yDir = (int) cUtil.randomFloat1orMinus1 ();


		float breakChance = cUtil.randomFloat(0.02f, MAPOBJECT_BREAKABLES_BASECHANCE);

		cTile t = null;
		for (int xr = -radius; xr <= radius; xr++) {
			for (int yr = -radius; yr <= radius; yr++) {
				int x = (int) xIn + xr*xDir;
				int y = (int) yIn + yr*yDir;
				if (xr * xr + yr * yr <= r2) {
					t = cMapManager.getTileSafe (x, y);
					if (t != null) {
						if (!onlyIfEmpty || t.mTerrainData == DBTerrainTQ.rEmptyMap) {
							t.mTerrainData = tg.resolveTerrainData();

							if (totalImportantMade > 0 && cUtil.checkChance(0.14f)) {
								// Queued without an offset. It spawns only if its tile is still
								// free, not a wall and not a path when the queue is processed.
								cRogueMapObject a = mapObject_AddToPlace (x, y, importantMapObject_1, false);
								totalImportantMade--;
							}else if (breakables != null) {
								if (cUtil.checkChance (breakChance)) {
									mapObject_AddToPlace (x, y, breakables.resolve(), false);
								}
							}
						}
					}
				}
			}
		}

	}


	/// <summary>
	/// Paints a blob: several overlapping disks around the point, then a smaller core disk. For
	/// radius 10, each outer disk has a radius from 4 to 10 and a centre shifted by up to that
	/// radius on each axis. Every outer disk gets the full important-object count, so the blob can
	/// hold more than importantMapObject_1_Count of them; the core disk gets none.
	/// </summary>
	public static void terrainPaint_CircleMultiple(float xIn, float yIn, int radius, cRogueTerrainGroup tg, cRogueMapObjectGroup breakables, bool onlyIfEmpty = true, cMapObjectData importantMapObject_1 = null, int importantMapObject_1_Count = 1) {
		int totalMultiple = cUtil.randomInt(2, 5);


		for (int i = 0; i < totalMultiple; i++) {
			int r = cUtil.randomInt ((int)(radius*MAPOBJECT_BREAKABLES_BASECHANCE), radius);
			terrainPaint_Circle (xIn + cUtil.randomFloat(0, r)*cUtil.randomFloat1orMinus1(), yIn + cUtil.randomFloat(0, r)*cUtil.randomFloat1orMinus1(), r, tg, breakables, onlyIfEmpty, importantMapObject_1, importantMapObject_1_Count);
		}

		// For radius 10, the core radius is drawn between 2 and 6 and held at no less than 2.
		terrainPaint_Circle(xIn, yIn, Mathf.Max(2, cUtil.randomInt((int)(radius*0.2f), (int)(radius*0.6f))), tg, breakables, onlyIfEmpty);
	}

	/// <summary>
	/// Fills a ragged rectangle row by row, walking from the centre column outward. Half-sizes are
	/// w/2 + 2 and h/2 + 2, so w = 10 gives 7 tiles each side. Each row walks left, then right, and
	/// stops at an off-grid tile, at a non-empty tile when onlyIfEmpty is set, or at a failed roll.
	/// </summary>
	public static void terrainPaint_ScanFillRect(float xIn, float yIn, int w, int h, cRogueTerrainGroup tg, cRogueMapObjectGroup breakables, bool onlyIfEmpty = true, cMapObjectData importantMapObject_1 = null, int importantMapObject_1_Count = 1) {
		int r_w = w / 2;
		int r_h = h / 2;

		r_w += 2;
		r_h += 2;

		int totalImportantMade = importantMapObject_1 != null ? importantMapObject_1_Count : 0;

		int xDir = (int) cUtil.randomFloat1orMinus1 ();
		int yDir = (int) cUtil.randomFloat1orMinus1 ();


		float breakChance = cUtil.randomFloat(0.02f, MAPOBJECT_BREAKABLES_BASECHANCE);

		cTile t = null;
		cRogueMapObject newObj = null;
		for (int yr = -r_h; yr <= r_h; yr++) {
			// Per-row chance to keep walking is 0.6 + (1 - |yr|/r_h) * 0.4. That is 1.0 on the
			// centre row and 0.6 on the outermost rows, so rows thin out toward the top and
			// bottom.
			float v = (float) Mathf.Abs (yr) / (float)r_h;
			v = 0.6f + (1 - v) * MAPOBJECT_BREAKABLES_BASECHANCE;

			newObj = null;
			//LEFT
			for (int xr = 0; xr >= -r_w; xr--) {
				int x = (int) xIn + xr*xDir;
				int y = (int) yIn + yr*yDir;
				t = cMapManager.getTileSafe (x, y);
				if (t != null) {
					if (!onlyIfEmpty || t.mTerrainData == DBTerrainTQ.rEmptyMap) {
						// The centre tile is never rolled, so each row paints at least that tile
						// when it is allowed.
						if (xr != 0 && !cUtil.checkChance (v)) {
							break;
						}

						t.mTerrainData = tg.resolveTerrainData();

						// Once a row holds an important object, the object moves onto each newly
						// painted tile, which leaves it on the row's last tile at the edge.
						if (newObj != null){
							newObj.mX = x;
							newObj.mY = y;
						}else if (xr != 0 && totalImportantMade > 0 && cUtil.checkChance(0.14f)) {
							newObj = mapObject_AddToPlace (x, y, importantMapObject_1, false);
							totalImportantMade--;
						}else if (breakables != null) {
							if (cUtil.checkChance (breakChance)) {
								// Breakables here are queued with a random in-tile offset.
								mapObject_AddToPlace (x, y, breakables.resolve(), true);
							}
						}
					}else{
						break;
					}
				}else{
					break;
				}
			}

			//RIGHT
			newObj = null;
			// The right walk starts with no moving object, so each half row carries its own.
			for (int xr = 1; xr <= r_w; xr++) {
				int x = (int) xIn + xr*xDir;
				int y = (int) yIn + yr*yDir;
				t = cMapManager.getTileSafe (x, y);
				if (t != null) {
					if (!onlyIfEmpty || t.mTerrainData == DBTerrainTQ.rEmptyMap) {
						if (xr != 0 && !cUtil.checkChance (v)) {
							break;
						}

						t.mTerrainData = tg.resolveTerrainData();

						if (newObj != null){
							newObj.mX = x;
							newObj.mY = y;
						}else if (xr != 0 && totalImportantMade > 0 && cUtil.checkChance(0.14f)) {
							newObj = mapObject_AddToPlace (x, y, importantMapObject_1, false);
							totalImportantMade--;
						}else if (breakables != null) {
							if (cUtil.checkChance (breakChance)) {
								mapObject_AddToPlace (x, y, breakables.resolve(), true);
							}
						}
					}else{
						break;
					}
				}else{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Paints a solid (2*(w/2)+1) by (2*(h/2)+1) rectangle, so w = 6 and h = 4 give 7 by 5,
	/// overwriting terrain without changing mRogueType. With a wall group, a one-tile ring just
	/// outside becomes wall terrain with mRogueType wall. Tiles already marked path are skipped,
	/// which leaves openings where corridors meet the room.
	/// </summary>
	public static void terrainPaint_Rect(float xIn, float yIn, int w, int h, cRogueTerrainGroup tg, cRogueTerrainGroup paintWallsNow) {
		int r_w = w / 2;
		int r_h = h / 2;

		cTile t = null;
		for (int xr = -r_w; xr <= r_w; xr++) {
			for (int yr = -r_h; yr <= r_h; yr++) {
				int x = (int) xIn + xr;
				int y = (int) yIn + yr;
				t = cMapManager.getTileSafe (x, y);
				if (t != null) {
					t.mTerrainData = tg.resolveTerrainData();
				}
			}
		}

		if (paintWallsNow != null) {
			r_w++;
			r_h++;

			// Corner tiles are hit by both ring loops and get a second draw from the wall group.
			for (int xr = -r_w; xr <= r_w; xr++) {
				int x = (int) xIn + xr;
				int y = (int) yIn - r_h;
				t = cMapManager.getTileSafe (x, y);
				if (t != null && t.mRogueType != rogueType.path) {
					t.mTerrainData	= paintWallsNow.resolveTerrainData ();
					t.mRogueType	= rogueType.wall;
				}

				y = (int) yIn + r_h;
				t = cMapManager.getTileSafe (x, y);
				if (t != null && t.mRogueType != rogueType.path) {
					t.mTerrainData	= paintWallsNow.resolveTerrainData ();
					t.mRogueType	= rogueType.wall;
				}
			}

			for (int yr = -r_h; yr <= r_h; yr++) {
				int x = (int) xIn - r_w;
				int y = (int) yIn + yr;
				t = cMapManager.getTileSafe (x, y);
				if (t != null && t.mRogueType != rogueType.path) {
					t.mTerrainData	= paintWallsNow.resolveTerrainData ();
					t.mRogueType	= rogueType.wall;
				}

				x = (int) xIn + r_w;
				t = cMapManager.getTileSafe (x, y);
				if (t != null && t.mRogueType != rogueType.path) {
					t.mTerrainData	= paintWallsNow.resolveTerrainData ();
					t.mRogueType	= rogueType.wall;
				}
			}
		}
	}



	/// <summary>
	/// Tests the tile role, not the terrain. Walls added by terrainPaint_Walls keep their role and
	/// do not count.
	/// </summary>
	public static bool isWall(cTile t){
		return t != null && t.mRogueType == rogueType.wall;
	}

	/// <summary>
	/// A door is a tile whose linked placeholder is an auto door; a null tile counts as neither a
	/// door nor a wall.
	/// </summary>
	public static bool isDoorOrWall(cTile t){
		return (t != null) && (t.mRogueType == rogueType.wall || (t.mRogueLinkedMapObjectPlaceholder != null && t.mRogueLinkedMapObjectPlaceholder.mMapObjectData.mBaseType == DBMapObject.BASETYPE_AUTODOOR));
	}

	public static bool isDoor(cTile t){
		return (t != null) && (t.mRogueLinkedMapObjectPlaceholder != null && t.mRogueLinkedMapObjectPlaceholder.mMapObjectData.mBaseType == DBMapObject.BASETYPE_AUTODOOR);
	}

	/// <summary>
	/// Gives wall terrain to the still-empty neighbours, all eight around, of every painted
	/// non-wall tile inside the scan limits. Only terrain changes, so these walls keep rogueType
	/// empty and are not seen by isWall or the door check.
	/// </summary>
	private static void terrainPaint_Walls(cRogueTerrainGroup tg){
		for (int x = BOUNDARY_X1-1; x <= BOUNDARY_X2; x++) {
			for (int y = BOUNDARY_Y1-1; y <= BOUNDARY_Y2; y++) {
				cTile t = cMapManager.getTile (x, y);
				if (t.mTerrainData != DBTerrainTQ.rEmptyMap && t.mTerrainData.mBaseType != DBTerrain.BASETYPE_WALL) {
					for (int xr = -1; xr < 2; xr++) {
						for (int yr = -1; yr < 2; yr++) {
							if (xr != 0 || yr != 0) {
								terrainPaint_Walls_Final_PaintAsWallIfEmpty (cMapManager.getTileSafe (x + xr, y + yr), tg);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Off-grid neighbours arrive as null and are ignored, and painted tiles are left as they are.
	/// </summary>
	private static void terrainPaint_Walls_Final_PaintAsWallIfEmpty(cTile t, cRogueTerrainGroup tg){
		if (t == null) {
			return;
		}

		if (t.mTerrainData == DBTerrainTQ.rEmptyMap) {
			t.mTerrainData = tg.resolveTerrainData();
		}
	}

	//=-=-=-=-=-=-MAP OBJECTS

	private static void mapObjects_ImportantCalcBasedOnMap(){
		// Places chests and coins, then doors. Each placer makes up to five (chests) or four
		// (coins) room attempts. If two or fewer items landed, it runs once more, still capped per
		// floor; for example, two chests after the first pass allow up to three more.
		cUtil.log("DOING TREASURES");
		treasure_TryPlaceThem();
		if (mTreasure_TotalOnFloor <= 2){
			treasure_TryPlaceThem();
		}

		abilityCoin_TryPlaceThem();
		if (mAbilityCoin_TotalOnFloor <= 2){
			abilityCoin_TryPlaceThem();
		}



		// One door style per floor. Each door placed has a 5% chance to switch the style for the
		// doors after it.
		cRogueMapObjectGroup currentDoorType =  util_RandomMOG( mMapObjects_Doors);


		for (int x = BOUNDARY_X1; x < BOUNDARY_X2; x++) {
			for (int y = BOUNDARY_Y1; y < BOUNDARY_Y2; y++) {
				cTile t = cMapManager.getTile (x, y);

				if (t.mRogueType != cRogueManager.rogueType.empty) {
					if (mapObject_ShouldDoorBePlacedHere(t, x, y)) {
						// Doors spawn at once and are linked, so the spacing check for later doors
						// sees them.
						mapObject_SpawnFinal (x, y, currentDoorType.resolve(), t);

						//Slightly rarer
						if (cUtil.randomChance (0.05f)) {
							currentDoorType = util_RandomMOG(mMapObjects_Doors);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Looks in a 7 by 7 block around the room anchor, with offsets -2 to 4 mirrored by a random
	/// sign. It returns the first floor tile with no linked object that touches a path tile among
	/// its eight neighbours. With xDir = -1, x runs from mX+2 down to mX-4. On failure the outputs
	/// are zero and null.
	/// </summary>
	private static bool mapObjects_ImportantCalcBasedOnMap_TryPlaceInRoom(cRogueRoom r, out int resultX, out int resultY, out cTile resultTile){
		int xDir = (int) cUtil.randomFloat1orMinus1 ();
		int yDir = (int) cUtil.randomFloat1orMinus1 ();

		for (int xr = -2; xr < 5; xr++) {
			for (int yr = -2; yr < 5; yr++) {
				resultX		= r.mX + xr*xDir;
				resultY		= r.mY + yr*yDir;
				resultTile	= cMapManager.getTile (resultX, resultY);

				if (resultTile.mRogueType == rogueType.floor && resultTile.mRogueLinkedMapObjectPlaceholder == null) {
					if (util_IsNextToPath (resultX, resultY)) {
						return true;
					}
				}
			}
		}

		resultX 	= 0;
		resultY		= 0;
		resultTile	= null;

		return false;
	}

	/// <summary>
	/// Scans every non-empty tile for a 7% coloured light, or otherwise decoration. Both are
	/// spawned with a random offset and without linking, so enemies placed afterwards can still use
	/// these tiles.
	/// </summary>
	private static void mapObjects_FinalCalcBasedOnMap(){
		//#0.07 is LIGHTS
		for (int x = BOUNDARY_X1; x < BOUNDARY_X2; x++) {
			for (int y = BOUNDARY_Y1; y < BOUNDARY_Y2; y++) {
				cTile t = cMapManager.getTile (x, y);
				if (t.mRogueType != cRogueManager.rogueType.empty) {
					if (cUtil.randomChance (MAPOBJECT_COLOUREDLIGHT_BASECHANCE)) {
						mapObject_SpawnFinal (x, y, mMapObjects_Lights_Color.resolve(), t, true, false);
					}else if (t.mTerrainData.mBaseType == DBTerrain.BASETYPE_GROUND && cUtil.randomChance (MAPOBJECT_DECORATION_BASECHANCE)) {
						mapObject_SpawnFinal (x, y, mMapObjects_Decoration.resolve(), t, true, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// A free floor or path tile takes a door when it sits in a gap of a wall line: walls on both
	/// sides along one axis, and no wall or door on either side along the other. It is refused if
	/// any door lies within two tiles, except in its own column, because the xr != 0 test skips
	/// that column.
	/// </summary>
	private static bool mapObject_ShouldDoorBePlacedHere(cTile t, int x, int y){
		if (t == null || t.mRogueLinkedMapObjectPlaceholder != null){
			return false;
		}

		if (t.mRogueType == rogueType.floor || t.mRogueType == rogueType.path) {
			if (t.mTerrainData.mBaseType != DBTerrain.BASETYPE_WALL) {
				if (isWall (cMapManager.getTileSafe (x - 1, y)) && isWall (cMapManager.getTileSafe (x + 1, y)) && 
					!isDoorOrWall (cMapManager.getTileSafe (x, y - 1)) && !isDoorOrWall (cMapManager.getTileSafe (x, y + 1))) {
					for (int xr = -2; xr < 3; xr++) {
						for (int yr = -2; yr < 3; yr++) {
							if (xr != 0 && isDoor (cMapManager.getTileSafe (x + xr, y + yr)) && isDoor (cMapManager.getTileSafe (x + xr, y + yr))) {
								return false;
							}
						}
					}
					return true;
				} else if (isWall (cMapManager.getTileSafe (x, y - 1)) && isWall (cMapManager.getTileSafe (x, y + 1)) &&
					!isDoorOrWall (cMapManager.getTileSafe (x - 1, y)) && !isDoorOrWall (cMapManager.getTileSafe (x + 1, y))) {
					for (int xr = -2; xr < 3; xr++) {
						for (int yr = -2; yr < 3; yr++) {
							if (xr != 0 && isDoor (cMapManager.getTileSafe (x + xr, y + yr)) && isDoor (cMapManager.getTileSafe (x + xr, y + yr))) {
								return false;
							}
						}
					}
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Appends to the queue and returns the entry so callers can move it later. When the queue is
	/// full, capacity grows by 200, so the 201st entry resizes the array to 400. Entries are reused
	/// objects, and a caller's reference points at the same object until reset_CurrentMap sets the
	/// total back to zero.
	/// </summary>
	public static cRogueMapObject mapObject_AddToPlace(int x, int y, cMapObjectData mapObjectData, bool hasRandomOffset){
		if (mMapObjectData_ToPlace_Total >= mMapObjectData_ToPlace.Length) {
			Array.Resize (ref mMapObjectData_ToPlace, mMapObjectData_ToPlace_Total + 200);
		}

		if (mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total] == null) {
			mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total] = new cRogueMapObject ();
		}

		mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total].mX			= x;
		mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total].mY			= y;
		mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total].mMapObjectData= mapObjectData;
		mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total].mRanomiseOffset= hasRandomOffset;

		mMapObjectData_ToPlace_Total ++;

		return mMapObjectData_ToPlace [mMapObjectData_ToPlace_Total - 1];
	}

	/// <summary>
	/// Spawns queued objects in insertion order. mapObject_SpawnFinal links each one to its tile,
	/// so the first queued object on a tile wins and later ones there are dropped. Wall and path
	/// tiles are skipped.
	/// </summary>
	public static void mapObject_SpawnAllPlaced(){
		for (int i = 0; i < mMapObjectData_ToPlace_Total; i++) {
			cRogueMapObject d = mMapObjectData_ToPlace [i];
			if (d != null) {
				cTile tile = cMapManager.getTile (d.mX, d.mY);
				if (tile.mRogueLinkedMapObjectPlaceholder == null && tile.mRogueType != cRogueManager.rogueType.wall && tile.mRogueType != cRogueManager.rogueType.path) {
					mapObject_SpawnFinal (d.mX, d.mY, d.mMapObjectData, tile, d.mRanomiseOffset);
				}
			}
		}
	}

	/// <summary>
	/// Creates a placeholder for the object on the current map, centred on the tile or offset 0.2
	/// to 0.8 inside it, and registers it with the chunk manager. Linking the tile is what marks it
	/// occupied for isDoor, the spawn queue and entity_CanSpawnHere.
	/// </summary>
	public static cMapObjectPlaceholder mapObject_SpawnFinal(int x, int y, cMapObjectData mapObjectData, cTile t = null, bool randomiseOffset = false, bool setAsLinked = true){
		if (t == null) {
			t = cMapManager.getTile (x, y);
		}

		cMapObjectPlaceholder c							= cMapObjectPlaceholder.container_SpawnNew ();
		c.mMapObjectData 		= mapObjectData;
		c.mMapPosition.mMapIndex = mMapData.mIndexInDatabase;

		if (randomiseOffset) {
			c.mMapPosition.set(x+cUtil.randomFloat(0.2f, 0.8f), y+cUtil.randomFloat(0.2f, 0.8f));
		} else {
			c.mMapPosition.set(x+0.5f, y+0.5f);
		}

		if (setAsLinked) {
			t.mRogueLinkedMapObjectPlaceholder = c;
		}

		cChunkManager.mapObjectPlaceholder_Add (c);

		return c;
	}

	/// <summary>
	/// Builds the enemy pool for the floor, then rolls each eligible tile. Above floor 2, the level
	/// window starts at floor + 1: floor 10 with a draw of 3 gives 11 to 14, which scaling by 0.97
	/// and truncating turns into 10 and 13, so levels 10 to 12 qualify. Floors 0 to 2 end with
	/// levels 0 and 1 after scaling and the minimum of 2, and use a fixed density of 0.3.
	/// </summary>
	private static void entity_FinalCalcBasedOnMap(){
		mEntityGroup.reset();
		mEntityGroup_All_ForTreasure.reset();

		float mobDensityRandomIncrease = cUtil.randomFloat(0.75f, 1.0f);

		//Make entities
		int minLevel = mCurrentFloor+1;
		int maxLevel = minLevel + cUtil.randomInt (1, 5);

		if (mCurrentFloor < 3){
			minLevel = 1;
			maxLevel = mCurrentFloor + 1;
			mobDensityRandomIncrease = 0.3f;
		}

		minLevel = (int)(minLevel*0.97f);
		maxLevel = (int)(maxLevel*0.97f);

		if (minLevel < 0){
			minLevel = 0;
		}

		if (maxLevel < 2){
			maxLevel = 2;
		}

		// Starts at a random index and wraps, so every entity entry is visited once in a rotated
		// order. The first match always joins mEntityGroup and later matches join half the time,
		// while all matches join the treasure pool.
		int start = cUtil.randomInt (DBEntity.mTotal);
		cEntityData d = null;
		for (int i = 0; i < DBEntity.mTotal; i++) {
			d = DBEntity.mData[start];
			if (d != null && d.captureDefence_CanBeCaptured() && d.mRogueLevel >= minLevel && d.mRogueLevel < maxLevel) {
				if (mEntityGroup.mTotal == 0 || cUtil.checkChance (0.5f)) {
					mEntityGroup.add (d);	
				}

				mEntityGroup_All_ForTreasure.add (d);
			}

			start ++;
			if (start >= DBEntity.mTotal) {
				start = 0;
			}
		}

		cUtil.log("mEntityGroup total="+mEntityGroup.mTotal);

		//Spawn All!
		if (mEntityGroup.mTotal == 0 && mCurrentFloor >= 99){
			mEntityGroup.add(DBEntityTQ.de_Valchist_King);
			mEntityGroup_All_ForTreasure.add(DBEntityTQ.de_Valchist_King);
			mEntityGroup.add(DBEntityTQ.de_Valchist);
			mEntityGroup_All_ForTreasure.add(DBEntityTQ.de_Valchist);
		}

		if (mEntityGroup.mTotal > 0) {
			for (int x = BOUNDARY_X1; x < BOUNDARY_X2; x++) {
				for (int y = BOUNDARY_Y1; y < BOUNDARY_Y2; y++) {
					cTile t = cMapManager.getTile (x, y);

					if (t.mRogueType != cRogueManager.rogueType.empty) {
						if (entity_CanSpawnHere(x, y, t)) {
							// The per-tile chance is 0.3 times the density, for example 0.24 at a
							// density of 0.8. Nothing spawns within 5 tiles of the entry point.
							if (cUtil.randomChance (ENTITY_BASECHANCE*mobDensityRandomIncrease) && !mMapPosition_EntryPoint.isInRangeRadius(x, y, 5.0f)) {
								entity_SpawnFinal (x, y, mEntityGroup.resolve(), t);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A tile qualifies when nothing is linked to it and its terrain is ground.
	/// </summary>
	public static bool entity_CanSpawnHere(int x, int y, cTile t){
		return t.mRogueLinkedMapObjectPlaceholder == null && t.mTerrainData.mBaseType == DBTerrain.BASETYPE_GROUND;
	}

	/// <summary>
	/// Creates an enemy placeholder at the tile centre on the current floor, with starting HP from
	/// the enemy formula. The copy in mMapPosition_FromMapLoad keeps the generated position.
	/// </summary>
	public static void entity_SpawnFinal(int x, int y, cEntityData data, cTile t = null){
		if (t == null) {
			t = cMapManager.getTile (x, y);
		}

		cEntityPlaceholder c							= cEntityPlaceholder.container_SpawnNew ();
		c.mEntityData			= data;
		c.mMapPosition.mMapIndex= mCurrentFloor;
		c.mMapPosition.mX		= x + 0.5f;
		c.mMapPosition.mY		= y + 0.5f;

		c.mMapPosition_FromMapLoad.set (c.mMapPosition);

		c.mCurrentHP			= cFormulaManagerTQ.calcTHP_Enemy_Current (c.mEntityData);

		//Linking
		c.mCharacterData = null; //We have none yet...
	}

	//=-=-=-=-=-=-=-=-=-=-=-=

	public static void mapTexture_Paint(){
		// Created once at 920 by 920 and repainted in place for every floor.
		if (mMapTexture == null) {
			mMapTexture = new Texture2D (TEXTURESIZE, TEXTURESIZE);
		}

		Color                   blackColor    = new Color(0, 0, 0, 1);
		cColor                   earthColor  = new cColor(true, 141,  90,  69, 255);
		cColor                   wallColor    = new cColor(true, 179, 175, 170, 255);

		Color32[] pixels = mMapTexture.GetPixels32 ();

		// The entry tile is marked visible first so the arrival point shows on the map.
		cRogueFogOfWar.mFloor[mCurrentFloor].setVisible_DontAddToChanges ((int)mMapPosition_EntryPoint.mX, (int)mMapPosition_EntryPoint.mY);

		for (int x = 0; x < TEXTURESIZE; x++) {
			for (int y = 0; y < TEXTURESIZE; y++) {
				cTile t = cMapManager.getTile (x, y);
				// Flips rows so that tile row 0 becomes the top texture row: x = 5, y = 0 gives
				// (920 - 1) * 920 + 5 = 845485. The height serves as the row width because the
				// texture is square.
				int i = (mMapTexture.height - (y + 1)) * mMapTexture.height + x;

				// Tests run in this order: hidden tiles and empty terrain are black, a tile role
				// picks its table colour, then wall terrain is grey and anything else is earth.
				if (!cRogueFogOfWar.mFloor [mCurrentFloor].getIsVisible (x, y)) {
					pixels [i] = blackColor;
				} else if (t.mTerrainData == DBTerrainTQ.rEmptyMap) {
					pixels [i] = blackColor;
				} else if (t.mRogueType != rogueType.empty) {
					pixels [i] = mMinimapColor [(int)t.mRogueType].mColor;
				} else if (t.mTerrainData.mBaseType == DBTerrain.BASETYPE_WALL) {
					pixels [i] = wallColor.mColor;
				} else {
					pixels [i] = earthColor.mColor;
				}
			}
		}

		mMapTexture.SetPixels32(pixels);
		mMapTexture.filterMode	= FilterMode.Point;

		mMapTexture.Apply ();

		// A new sprite is made on every paint.
		mMapTexture_Sprite = Sprite.Create (
			mMapTexture,
			new Rect(0, 0, mMapTexture.width, mMapTexture.height),
			new Vector2(0.5f, 0.5f)
		);
	}

	/// <summary>
	/// Records a room anchor. The array grows by 25 when full, and old entries are reused.
	/// </summary>
	public static void room_Add(int xIn, int yIn){
		if (mRooms_Total >= mRogueRoom_Array.Length) {
			Array.Resize (ref mRogueRoom_Array, mRooms_Total + 25);
		}

		if (mRogueRoom_Array [mRooms_Total] == null) {
			mRogueRoom_Array [mRooms_Total] = new cRogueRoom ();
		}

		mRogueRoom_Array [mRooms_Total].set (xIn, yIn);

		mRooms_Total ++;
	}

	/// <summary>
	/// Draws an index with randomInt(0, mRooms_Total) and returns whatever entry is stored there.
	/// </summary>
	public static cRogueRoom room_GetRandom(){
		return mRogueRoom_Array [cUtil.randomInt(0, mRooms_Total)];
	}

	//=-=-=-=-=-

	public static bool abilityCoin_HasClaimed(int indexIn){
		return mAbilityCoin_HasBeenClaimed [indexIn];
	}

	/// <summary>
	/// Test and set: returns the old flag. With setAsTrueIfNotClaimed, an unclaimed coin is marked,
	/// so the first call returns false and later calls return true.
	/// </summary>
	public static bool abilityCoin_HasClaimed(int indexIn, bool setAsTrueIfNotClaimed){
		if (mAbilityCoin_HasBeenClaimed [indexIn]) {
			return true;
		}

		if (setAsTrueIfNotClaimed) {
			mAbilityCoin_HasBeenClaimed [indexIn] = true;
		}

		return false;
	}

	/// <summary>
	/// Makes up to four room attempts. A null room entry, or a room with no free tile beside a
	/// path, uses up an attempt without placing a coin.
	/// </summary>
	public static void abilityCoin_TryPlaceThem(){
		for (int i = 0; i < 4; i++) {
			if (mAbilityCoin_TotalOnFloor >= MAX_ABILITYCOIN_PER_FLOOR) {
				return;
			}

			cRogueRoom r 		= mRogueRoom_Array [cUtil.randomInt (mRooms_Total)];

			int x;
			int y;
			cTile t;
			if (r != null) {
				if (mapObjects_ImportantCalcBasedOnMap_TryPlaceInRoom(r, out x, out y, out t)) {
					abilityCoin_SpawnCoin(x, y, t);
				}
			}
		}
	}

	public static void abilityCoin_SpawnCoin(int xIn, int yIn, cTile tile){
		// Slot index is floor * 4 + coins so far; for example, floor 12 with two coins placed
		// gives 50. This ties the coin to its entry in mAbilityCoin_HasBeenClaimed.
		int unionIndex 			= mCurrentFloor*MAX_ABILITYCOIN_PER_FLOOR + mAbilityCoin_TotalOnFloor;

		// Coin power by depth: 1 up to floor 25, 2 up to 45, 3 up to 70, and 4 above that.
		int power = 1;
		if (mCurrentFloor > 70) {
			power = 4;
		}else if (mCurrentFloor > 45) {
			power = 3;
		}else if (mCurrentFloor > 25) {
			power = 2;
		}
		mapObject_SpawnFinal (xIn, yIn, DBMapObjectTQ.rAbilityCoin, tile).flag_Create (unionIndex, power);

		mAbilityCoin_TotalOnFloor ++;
	}

	//=-=-=-=-=

	public static void bossRoom_CheckGateOpen(){
		// On the boss map, once no enemy is left, toggles switch 727 using the first living
		// player-controlled entity, or the main player's controlled entity if there is none. An
		// already active switch ends the check early, so the toggle happens once.
		if (!isOnBossMap()){
			return;
		}

		if (DBSwitch.mData [727].mIsActive){
			return;
		}

		bool isAnyAlive = false;

		//Main survey
		cEntity entity = null;
		for (int i = 0; i < cEntity.mStaticArrayTotal; i++) {
			entity = cEntity.mStaticArray [i];
			if (entity != null) {
				// An entity counts as an enemy when it is active, alive, not in a creature party,
				// not a player and not a summon.
				if (entity.mIsActive && entity.mCreaturePartyData == null && entity.mPlayerData == null && !entity.mIsDead && !entity.mLinkedPlaceholder.mSummon_IsASummon) {
					isAnyAlive = true;
					break;
				}
			}
		}

		//Other ones
		cUniquePrefabData prefabData = null;
		// Entities held by unique prefabs are checked the same way.
		for (int i = 0; i < DBEntity.mUniquePrefabData_Total; i++) {
			prefabData = DBEntity.mUniquePrefabData [i];

			for (int f = 0; f < prefabData.mMapPresenterTotal; f++) {
				entity = prefabData.mMapPresenter_Entity [f];
				if (entity != null) {
					if (entity.mIsActive && entity.mCreaturePartyData == null && entity.mPlayerData == null && !entity.mIsDead && !entity.mLinkedPlaceholder.mSummon_IsASummon) {
						isAnyAlive = true;
						break;
					}
				}
			}
		}

		if (isAnyAlive) {
			return;
		}

		cUtil.log (cTextCol.red ("ALIVE ENEMY FOUND FALSE! UNLOCKING!"));


		cEntity targetPresenter = cGameSaveManager.playerEntity_GetFirstAlivePlayer_MustBeControlledByPlayer (null);
		if (targetPresenter == null) {
			targetPresenter = cPlayer.getMainPlayer().mCurrentlyControllingEntity;
		}

		cGameChanger.switch_Process_AsToggle (727, targetPresenter, false);
	}

	//=-=-=-=-

	public static void treasure_TryPlaceThem(){
		// Makes up to five room attempts and stops once the floor holds MAX_TREASURE_PER_FLOOR
		// chests. A failed attempt places nothing.
		for (int i = 0; i < 5; i++) {
			if (mTreasure_TotalOnFloor >= MAX_TREASURE_PER_FLOOR) {
				return;
			}

			cRogueRoom r 		= mRogueRoom_Array [cUtil.randomInt (mRooms_Total)];

			int x;
			int y;
			cTile t;
			if (r != null) {
				if (mapObjects_ImportantCalcBasedOnMap_TryPlaceInRoom(r, out x, out y, out t)) {
					treasure_SpawnChest(x, y, t);
				}
			}
		}
	}

	public static void treasure_SpawnChest(int xIn, int yIn, cTile tile){
		// Slot index is floor * 5 + chests so far; for example, floor 3 with one chest already
		// gives 16.
		int unionIndex 		= mCurrentFloor*MAX_TREASURE_PER_FLOOR + mTreasure_TotalOnFloor;

		if (mTreasure_Data [unionIndex] == null) {
			mTreasure_Data [unionIndex] = new cTreasureData ();
		}

		//To allow saves
		mTreasure_Data[unionIndex].mRogueSeedGen		= cUtil.randomInt(RANDOM_MAX_SEED_INT);

		// The chest's look is also drawn from the floor stream, and its slot index goes into the
		// placeholder's flag.
		mapObject_SpawnFinal (xIn, yIn, mMapObjects_TreasureChests.resolve(), tile).flag_Create (unionIndex, 0);

		mTreasure_TotalOnFloor ++;

		// Keeps the total one past the highest slot, so floor 3 slot 1 raises it to at least 17.
		if (unionIndex+1 > mTreasure_TotalInArray){
			mTreasure_TotalInArray = unionIndex+1;
		}
	}



	public static cTreasureData treasure_GetSafe(int flagInt1In){
		// Indices below 0, or at or above mTreasure_TotalInArray, give null. Slots below the total
		// can still be null if they were never filled.
		if (flagInt1In < 0 || flagInt1In >= mTreasure_TotalInArray) {
			return null;
		}

		return mTreasure_Data [flagInt1In];
	}

	//Must be called only one time and when the seed is correct
	public static void treasure_GenerateNow_FROMGAMEPLAY(cTreasureData t, cEntity sourceEntity){
		// Fills a chest's reward inventory after reseeding from the chest's stored seed, so the
		// same chest yields the same rolls. Weapon and armour picks also depend on
		// mEntityGroup_All_ForTreasure, which holds the pool of the floor generated last, and on
		// sourceEntity.
		t.mHasBeenClaimed = true;


		// Uses a new 10-slot inventory, or empties the existing one.
		if (t.mReward_Inventory_CurrentGame == null){
			t.mReward_Inventory_CurrentGame = new cInventory(null, false, 10);
		}else{
			t.mReward_Inventory_CurrentGame.resetToEmpty_ForLoading();
		}

		seed_SetCurrentAndStorePrevious (t.mRogueSeedGen);

		int itemTotal = 0;

		//Potions
		if (cUtil.randomChance (mTreasure_Chance_Potions)) {
			int potionGroupTotal = cUtil.randomInt (1, 3);
			for (int j = 0; j < potionGroupTotal; j++) {
				// Potion roll: below 0.45 gives health, up to 0.8 gives mana, then 5% each for
				// power, haste, wisdom and elixir.
				float val = cUtil.randomFloat (0.0f, 1.0f);
				cItemData p = DBItemTQ.rHealth_S;
				if (val >= 0.45f && val < 0.8f) {
					p = DBItemTQ.rMana_M;
				} else if (val >= 0.8f && val < 0.85f) {
					p = DBItemTQ.rPower_S;
				} else if (val >= 0.85f && val < 0.9f) {
					p = DBItemTQ.rHaste_S;
				} else if (val >= 0.9f && val < 0.95f) {
					p = DBItemTQ.rWisdom_S;
				} else if (val >= 0.95f) {
					p = DBItemTQ.rElixer_S;
				}
				// Above floor 20 the pick moves one database entry past the base item, and above
				// floor 50 it moves two.
				int offset = 0;
				if (mCurrentFloor > 20) {offset = 1;}
				if (mCurrentFloor > 50) {offset = 2;}

				p = DBItem.get (p.mIndexInDatabase + offset);

				// itemTotal is the next free slot, and each added item takes one.
				t.mReward_Inventory_CurrentGame.addItem_AtSpecificSlot (p, cUtil.randomInt (3, 15), itemTotal, false);
				itemTotal++;
			}
		}

		//Armour & Weapons
		if (cUtil.randomChance (mTreasure_Chance_Weapons_Armour)) {
			// One item up to 0.5, two up to 0.85, and three above.
			float armourWeaponVal = cUtil.randomFloat (0.0f, 1.0f);
			int armourWeaponItems_Total = 1;
			if (armourWeaponVal > 0.85f) {
				armourWeaponItems_Total = 3;
			} else if (armourWeaponVal > 0.5f) {
				armourWeaponItems_Total = 2;
			} 

			for (int i = 0; i < armourWeaponItems_Total; i++) {
				cItemData p;
				int powerOut;
				p = cRandomSpecialItemDrop.spawn_Request_FakeRogue_ItemData (mEntityGroup_All_ForTreasure.resolve(), sourceEntity, out powerOut);
				cRandomSpecialItemDrop.giveItemBuffs_ReplacesAll(t.mReward_Inventory_CurrentGame.addItem_AtSpecificSlot (p, 1, itemTotal, false), p, powerOut, true, null, 5);

				itemTotal++;
			}
		}

		if (cUtil.randomChance (mTreasure_Chance_Arrows)) {
			// Index = floor / 101 * 15 * a factor from 0.8 to 1.2, clamped to 0..14. Floor 50
			// gives 7.43 before the factor, so 5 to 8 after truncation; floor 100 reaches 11 to
			// 14.
			int offset = (int)(Mathf.Clamp ((float)mCurrentFloor / MAX_FLOORS * mTreasure_Items_Arrows.Length * cUtil.randomFloat(0.8f, 1.2f), 0, mTreasure_Items_Arrows.Length - 1));
			cItemData p = mTreasure_Items_Arrows [offset];
			t.mReward_Inventory_CurrentGame.addItem_AtSpecificSlot (p, cUtil.randomInt (10, 40), itemTotal, false);
			itemTotal ++;
		}

		if (cUtil.randomChance (mTreasure_Chance_Bolts)) {
			// Bolts use the same depth-to-index rule over their own 15 entries.
			int offset = (int)(Mathf.Clamp ((float)mCurrentFloor / MAX_FLOORS * mTreasure_Items_Bolts.Length * cUtil.randomFloat(0.8f, 1.2f), 0, mTreasure_Items_Bolts.Length - 1));
			cItemData p = mTreasure_Items_Bolts [offset];
			t.mReward_Inventory_CurrentGame.addItem_AtSpecificSlot (p, cUtil.randomInt (10, 40), itemTotal, false);
			itemTotal ++;
		}

		//Bait
		if (cUtil.randomChance (mTreasure_Chance_Bait)) {
			int potionGroupTotal = cUtil.randomInt (1, 3);
			for (int j = 0; j < potionGroupTotal; j++) {
				float val = cUtil.randomFloat (0.0f, 1.0f);
				// Bait roll: below 0.45 gives a snare trap, up to 0.8 bait, up to 0.9 food, and
				// 0.9 and up a snare trap again.
				cItemData p = DBItemTQ.rCreature_SnareTrap_S;
				if (val >= 0.45f && val < 0.8f) {
					p = DBItemTQ.rCreature_Bait_S;
				} else if (val >= 0.8f && val < 0.9f) {
					p = DBItemTQ.rCreature_Food_Str;
				}
				int offset = 0;
				if (mCurrentFloor > 20) {offset = 1;}
				if (mCurrentFloor > 50) {offset = 2;}
				// Food ignores depth and takes a random offset instead.
				if (p == DBItemTQ.rCreature_Food_Str) {offset = cUtil.randomInt (0, 3);}

				p = DBItem.get (p.mIndexInDatabase + offset);

				t.mReward_Inventory_CurrentGame.addItem_AtSpecificSlot (p, cUtil.randomInt (5, 15), itemTotal, false);
				itemTotal++;
			}
		}

		// Restores the gameplay random state captured at the reseed.
		seed_RestoreFromComplete ();
	}

	//=-=-=-=-=

	public static void portal_Process(int targFloor, cPlayer playerIn, bool autoMoveToThisPosition = true, cMapPosition sourcePositionIn = null, bool autoSaveNow = true){
		// Away from the hub, every portal goes to the hub, whatever floor was asked for. On floor
		// 0, a boss request goes to the arena, the boss map itself leads back to the hub, and the
		// plain hub opens the floor chooser. The isOnBossMap test sits inside the floor-0 branch
		// because the arena also reports floor 0.
		if (mCurrentFloor != HUBWORLD_FLOORLEVEL) {
			portal_Process_Final (HUBWORLD_FLOORLEVEL, autoMoveToThisPosition, sourcePositionIn, autoSaveNow);
		} else {
			if (targFloor == BOSSARENA_MAPINDEX_FAKE) {
				portal_Process_Final (BOSSARENA_MAPINDEX_FAKE, autoMoveToThisPosition, sourcePositionIn, autoSaveNow);
			} else {
				if (isOnBossMap ()) {
					portal_Process_Final (HUBWORLD_FLOORLEVEL, autoMoveToThisPosition, sourcePositionIn, autoSaveNow);
				} else {
					// Kept for portal_ProcessChoose, which runs after the player picks a floor.
					mPortal_CurrentInteractionSourcePos = sourcePositionIn;

					cWindow_RogueFloorChooser.mSpecificClassInstance.setPlayer (playerIn);
					cWindow_RogueFloorChooser.mSpecificClassInstance.setActive (true, true);
				}
			}
		}
	}

	private static cMapPosition mPortal_CurrentInteractionSourcePos;
	public static void portal_ProcessChoose(int floorIndexIn){
		portal_Process_Final (floorIndexIn, true, mPortal_CurrentInteractionSourcePos, true);
	}

	public static void portal_Process_Final(int floorTargetIn, bool autoMoveToThisPosition = true, cMapPosition sourcePositionIn = null, bool autoSaveNow = true){
		// Saving comes before the map changes, so the save reflects the floor being left.
		if (autoSaveNow) {
			cGameSaveManager.saveCurrentGame (true);
		}

		// Player entities are carried over, then the faded load of floorTargetIn is requested.
		// Each carried entity walks toward sourcePositionIn when one is given, and plays the
		// portal animation.
		cMapManager.carryOverEntityList_Add_CopyFromArray (cGameSaveManager.mPlayerEntitiesInGameSave);


		cMapManager.loadMap_RequestWithFade (0, 0, floorTargetIn, 1);

		for (int i = 0; i < cMapManager.mCarryOverEntityList_Total; i++) {
			if (autoMoveToThisPosition) {
				if (sourcePositionIn != null) {
					cMapManager.mCarryOverEntityList [i].automove_Get (true).set (cAutoMove.amTargetType.vector3, sourcePositionIn.getUnityPosition (0, 0), 0.5f, 5, null, true);
				}
			}

			cMapManager.mCarryOverEntityList [i].animation_PlayPortal ();
		}

		cPlayer.staticContainer_ResetInputManagersAndInteractions ();
	}

	//=-=-=-=-=-

	public static void river_Generate(){
		// 70% of floors get no river. Otherwise, every river of the floor starts from one random
		// room, each with a third argument drawn from 20 to 60.
		if (cUtil.randomChance (0.7f)) {
			return;
		}

		int total = cUtil.randomInt (1, 4);

		cRogueRiver p	= new cRogueRiver ();
		cRogueRoom r	= room_GetRandom ();

		for (int i = 0; i < total; i++) {
			p.generate_Map_V001 (r.mX, r.mY, cUtil.randomInt(20, 60));
		}

	}

	//=-=-=-=-

	public static cRogueTerrainGroup util_RandomTG(cRogueTerrainGroup[] g){
		// Picks one group from g at a random index.
		return g[cUtil.randomInt_CheckMax_Use0If1(0, g.Length)];
	}

	public static cRogueMapObjectGroup util_RandomMOG(cRogueMapObjectGroup[] g){
		return g[cUtil.randomInt_CheckMax_Use0If1(0, g.Length)];
	}

	/// <summary>
	/// True when any of the eight neighbours is a path tile.
	/// </summary>
	private static bool util_IsNextToPath(int xIn, int yIn){
		for(int x=-1; x<2; x++){
			for(int y=-1; y<2; y++){
				if(x!= 0 || y != 0){
					if (cMapManager.getTile (xIn + x, yIn + y).mRogueType == cRogueManager.rogueType.path) {
						return true;
					}
				}
			}
		}

		return false;
	}

	//=-=-

	public static void toSaveString(BinaryWriter writer){
		// Writes nothing outside roguelike mode, matching parseFromSaveString, which then reads
		// nothing. The layout is: format 1, highest floor, boss and hub flags, new-game flag, the
		// counted seed and coin arrays, fog of war as a floor count plus a size of 90 with 90 by
		// 90 flags per floor, then the treasure entries.
		if (!cGameSettings.MODE_ROGUELIKE) {
			return;
		}

		// Makes sure the coin array and treasure table exist before they are written.
		fullyInit ();

		writer.Write (1);

		writer.Write (mHighestFloorFound);
		writer.Write (isOnBossMap ());
		writer.Write (isOnHubWorld ());

		writer.Write (mIsNewGame);

		//Seeds - array
		writer.Write (mFloorSeeds.Length);
		for (int i = 0; i < mFloorSeeds.Length; i++) {
			writer.Write (mFloorSeeds [i]);
		}

		//Ability Coins - array
		writer.Write (mAbilityCoin_HasBeenClaimed.Length);
		for (int i = 0; i < mAbilityCoin_HasBeenClaimed.Length; i++) {
			writer.Write (mAbilityCoin_HasBeenClaimed [i]);
		}

		//Fog of War
		int mapSize = 90;
		// Each floor writes 8100 flags, one byte each with BinaryWriter.
		writer.Write (cRogueFogOfWar.mFloor.Length);
		writer.Write (mapSize);
		cRogueFogOfWar_Floor f;
		for (int i = 0; i < cRogueFogOfWar.mFloor.Length; i++) {
			f = cRogueFogOfWar.mFloor [i];
			for (int x = 0; x < mapSize; x++) {
				for (int y = 0; y < mapSize; y++) {
					writer.Write (f.mVisible[x, y]);
				}
			}
		}

		//Treasure
		writer.Write (mTreasure_TotalInArray);

		cTreasureData t;
		// Each slot writes a presence flag. A present slot then writes whether it holds an opened
		// reward inventory: if so, byte 2 for an emptied inventory or byte 3 with a count and the
		// items; if not, the chest seed so its contents can be rolled later.
		for (int i = 0; i < mTreasure_TotalInArray; i++) {
			t = mTreasure_Data [i];
			if (t != null) {
				writer.Write (true);
				writer.Write (t.mHasBeenClaimed && t.mReward_Inventory_CurrentGame != null);
				if (t.mHasBeenClaimed && t.mReward_Inventory_CurrentGame != null) {
					if(!t.mReward_Inventory_CurrentGame.hasAnyItems_Slow()){
						writer.Write ((byte)2);
					}else{
						writer.Write ((byte)3);
						writer.Write (t.mReward_Inventory_CurrentGame.mTotalInArray);
						for (int j = 0; j < t.mReward_Inventory_CurrentGame.mTotalInArray; j++) {
							t.mReward_Inventory_CurrentGame.mItem [j].toSaveString_AsCoreItem (writer);
						}
					}

				} else {
					writer.Write (t.mRogueSeedGen);
				}
			}else{
				writer.Write (false);
			}
		}
	}

	public static bool parseFromSaveString(BinaryReader reader){
		// Returns true outside roguelike mode without reading, mirroring toSaveString.
		if (!cGameSettings.MODE_ROGUELIKE) {
			return true;
		}

		fullyInit ();

		// Resets with isFromLoadGame true, which skips drawing floor seeds because they are read
		// below, and clears chest and coin state.
		reset_ForNewGame_ (true);

		try {
			// Makes the next loadMap treat its floor as coming from a save, so players are not
			// teleported unless the save is still a new game.
			mHasJustLoaded = true;

			// Only format 1 is read; any other value leaves the reset state in place and still
			// returns true.
			if (reader.ReadInt32 () == 1) {
				mHighestFloorFound 				= reader.ReadInt32 ();
				mLoadTemp_IsOnBossFloor 		= reader.ReadBoolean ();
				mLoadTemp_IsOnHubWorld 			= reader.ReadBoolean ();
				mIsNewGame		 				= reader.ReadBoolean ();

				int total = reader.ReadInt32 ();

				// Entries beyond the array are read and dropped so the stream stays aligned.
				for (int i = 0; i < total; i++) {
					if (i < mFloorSeeds.Length) {
						mFloorSeeds [i] = reader.ReadInt32 ();
					} else {
						reader.ReadInt32 ();
					}
				}
				total = reader.ReadInt32 ();
				for (int i = 0; i < total; i++) {
					if (i < mAbilityCoin_HasBeenClaimed.Length) {
						mAbilityCoin_HasBeenClaimed [i] = reader.ReadBoolean ();
					} else {
						reader.ReadBoolean ();
					}
				}


				//Fog of War
				total					= reader.ReadInt32 ();
				int mapSize 			= reader.ReadInt32 ();
				cRogueFogOfWar_Floor f;
				// Reads total floors of mapSize by mapSize flags into mFloor, in the order they
				// were written.
				for (int i = 0; i < total; i++) {
					f = cRogueFogOfWar.mFloor [i];
					for (int x = 0; x < mapSize; x++) {
						for (int y = 0; y < mapSize; y++) {
							f.mVisible [x, y] = reader.ReadBoolean ();
						}
					}
				}

				//Treasure
				total = reader.ReadInt32 ();
				// The chest total comes straight from the save and bounds later chest lookups.
				mTreasure_TotalInArray = total;

				cUtil.log ("loading treasures, total="+total+", expected = ");

				cTreasureData t;
				for (int i = 0; i < total; i++) {
					t = mTreasure_Data [i];
					if (reader.ReadBoolean ()) {
						if (t == null) {
							mTreasure_Data [i] = new cTreasureData ();
							t = mTreasure_Data [i];
						}

						t.mHasBeenClaimed = reader.ReadBoolean ();

						if (t.mHasBeenClaimed) {
							// A claimed entry at the end of the stream stops loading and returns
							// true, keeping the treasures read so far.
							if (reader.BaseStream.Position >= reader.BaseStream.Length) {
								cUtil.log ("Treasure rogue bug...");
								return true;
							}

							// Byte 3 carries the items; byte 2 means the chest was emptied and
							// nothing follows.
							byte treasureSaveType = reader.ReadByte();
							if (treasureSaveType == 3) {
								int itemCount = reader.ReadInt32 ();

								if (t.mReward_Inventory_CurrentGame == null) {
									// The inventory is sized to the saved count, or an existing
									// one is grown to fit and then emptied.
									t.mReward_Inventory_CurrentGame = new cInventory (null, false, itemCount);
								} else {
									t.mReward_Inventory_CurrentGame.array_EnsureHasSize (itemCount);
									t.mReward_Inventory_CurrentGame.resetToEmpty_ForLoading ();
								}

								for (int j = 0; j < itemCount; j++) {
									t.mReward_Inventory_CurrentGame.getItemIndex_CreateIfNull(j).parseFromString_AsCoreItem_ (reader);
								}
							}
						} else {
							// An unopened chest keeps its seed so its rewards roll the same when
							// it is opened.
							t.mRogueSeedGen					= reader.ReadInt32 ();

						}
					}
				}
			}
		} catch {
			// Any read failure, such as a stream ending mid-field, reports a failed load.
			return false;
		}

		return true;
	}
}
