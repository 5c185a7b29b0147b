/*
 * Holds static prefab and sprite-atlas references that the rest of the game spawns from. init
 * assigns the sprite atlases and fills each prefab field by joining a folder path with a file name
 * and loading through cUtil. The spawnX methods instantiate copies of those fields, so init must
 * run before any of them. The console spawn methods open a bundle from StreamingAssets,
 * instantiate one prefab and unload the bundle at once. The Steam and Google Play methods
 * instantiate a prefab loaded from a fixed path. unloadAssetBundles releases whatever bundle
 * handles are held in mAssetBundleAll and in the card and SFX fields.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.U2D;
using Object = UnityEngine.Object;


public class cSpawnManager
{
	public static GameObject mPrefab_MapTile = null;
	public static GameObject mPrefab_MapWallShadow = null;
	public static GameObject mPrefab_MapLOSShadow = null;

	public static GameObject mPrefab_EntityDefault = null;
	public static GameObject mPrefab_EntityPlayer = null;
	public static GameObject mPrefab_SubmergeMask = null;
	public static GameObject mPrefab_PlayerHitDirection = null;

	public static GameObject mPrefab_MapObject = null;

	public static GameObject mPrefab_MapItem = null;

	public static GameObject mPrefab_MapText = null;
	public static GameObject mPrefab_MapText_EntityName = null;

	public static GameObject mPrefab_Cloud2DRPG = null;
	public static GameObject mPrefab_FishingLureObject = null;

	public static GameObject mPrefab_GUI_MapInteraction = null;
	public static GameObject mPrefab_GUI_MapHPBar = null;
	public static GameObject mPrefab_GUI_DragAndDropImage = null;
	public static GameObject mPrefab_GUI_JoypadCursor = null;
	public static GameObject mPrefab_GUI_PlayerWindowCollection = null;

	public static GameObject mPrefab_Audio_AudioSourceSFX = null;




	/// <summary>
	/// Folder prefixes that the loaders join with a file name; each must end with a slash, because
	/// nothing is inserted between the prefix and the name.
	/// </summary>
	public static string RESOURCEPATH_SPRITEATLAS = "SpriteAtlas/";
	public static string RESOURCEPATH_PROJECTILES = "Prefab/9D3/projectile/";
	public static string RESOURCEPATH_ENTITIES = "Prefab/9D3/entity/";
	public static string RESOURCEPATH_QUICKEFFECTS = "Prefab/9D3/quickEffects/";
	public static string RESOURCEPATH_MAPMISC = "Prefab/9D3/MapMisc/";
	public static string RESOURCEPATH_GUIMISC = "Prefab/9D3/gui/";
	public static string RESOURCEPATH_MAPOBJECTS = "Prefab/9D3/MapObjects/";
	public static string RESOURCEPATH_STATUS = "Prefab/9D3/status/";
	public static string RESOURCEPATH_STEAMOBJECT = "Prefab/PlatformSpecific/resource_Prefab_SteamPlatform";
	public static string RESOURCEPATH_GOOGLEPLAYOBJECT = "Prefab/PlatformSpecific/resource_Prefab_GooglePlayPlatform";

	public static string RESOURCEPATH_CARDARTWORK = "graphics_CardArt-assets/";


	public const string ABNAME_SA_GAME = "ab_spriteatlas_game";
	public const string ABNAME_SA_GUI = "ab_spriteatlas_gui";

	/// <summary>
	/// Bundle handles passed to the loaders alongside each path.
	/// </summary>
	public static AssetBundle mAssetBundleSpriteAsset_Game = null;
	public static AssetBundle mAssetBundleSpriteAsset_GUI = null;


	public static AssetBundle mAssetBundleCards = null;
	public static AssetBundleCreateRequest mAssetBundleCards_CreateRequest = null;
	public const string ABNAME_CARDART = "ab_cardart";



	public const string ABNAME_ENTITY = "ab_entities";
	public static AssetBundle mAssetBundleEntities = null;

	public const string ABNAME_MAP_MISC = "ab_map_misc";
	public static AssetBundle mAssetBundleMapMisc = null;

	public const string ABNAME_GUI_MISC = "ab_gui_misc";
	public static AssetBundle mAssetBundleGUIMisc = null;

	public const string ABNAME_PROJECTILE = "ab_projectiles";
	public static AssetBundle mAssetBundleProjectiles = null;

	public const string ABNAME_QEFFECTS = "ab_quick_effects";
	public static AssetBundle mAssetBundleQuickEffects = null;

	public const string ABNAME_STATUS = "ab_status_effects";
	public static AssetBundle mAssetBundleStatusEffects = null;

	public const string ABNAME_SFX = "ab_audio_sfx";
	public static AssetBundle mAssetBundleAudioSFX_ = null;
	private static AssetBundleCreateRequest mAssetBundleAudioSFX_CreateRequest = null;

	public const string ABNAME_SFX_NEW = "ab_audio_sfx_new";
	public static AssetBundle mAssetBundleAudioSFX_New = null;
	private static AssetBundleCreateRequest mAssetBundleAudioSFX_New_CreateRequest = null;

	public const string ABNAME_MAPS = "ab_maps";
	public const string ABNAME_MAPSGRAPHICS = "ab_map_graphics";
	public const string ABNAME_MAPOBJECTS = "ab_mapobjects";

	/// <summary>
	/// Filled by init with the bundle handles held at that moment; later assignments to the
	/// individual fields do not show up in this array.
	/// </summary>
	public static AssetBundle[] mAssetBundleAll = null;

	/// <summary>
	/// Builds the bundle array, then loads the sprite atlases and every prefab group in turn. Each
	/// group resets path to its own folder before loading. Always returns true; a load that finds
	/// nothing leaves that field with whatever cUtil returned.
	/// </summary>
	public static bool init()
	{		
		//Generate mAssetBundeAll based on abnames from above
		mAssetBundleAll = new AssetBundle[]
		{
			mAssetBundleEntities,
			mAssetBundleMapMisc,
			mAssetBundleGUIMisc,
			mAssetBundleProjectiles,
			mAssetBundleQuickEffects,
			mAssetBundleStatusEffects,
			mAssetBundleMaps,
			mAssetBundleMapGraphics,
			mAssetBundleMapObjects,
			mAssetBundlePlatformIcons
		};

		//SPRITEATLAS
		String path = RESOURCEPATH_SPRITEATLAS;
		// Only two atlases are loaded for the game: the terrain atlas doubles as the entity,
		// map-object, item and ambience atlas, and the gui atlas doubles as the status and ability
		// icon atlas. Anything drawn from those roles must therefore live in one of these two
		// atlases.
		cGameSettings.mSpriteAtlas_GameTerrain	= loadSpriteAtlas("terrain", mAssetBundleSpriteAsset_Game, ref path);
		cGameSettings.mSpriteAtlas_GameEntity = cGameSettings.mSpriteAtlas_GameTerrain;
		// The entity GUI atlas and the gui atlas come from separate files but share the GUI bundle
		// handle.
		cGameSettings.mSpriteAtlas_GameEntity_GUIOnly = loadSpriteAtlas("entityGUISprite", mAssetBundleSpriteAsset_GUI, ref path);
		cGameSettings.mSpriteAtlas_GameMapObject = cGameSettings.mSpriteAtlas_GameTerrain;
		cGameSettings.mSpriteAtlas_GameItem = cGameSettings.mSpriteAtlas_GameEntity;
		cGameSettings.mSpriteAtlas_GUI = loadSpriteAtlas("gui", mAssetBundleSpriteAsset_GUI, ref path);
		cGameSettings.mSpriteAtlas_GameAmbience = cGameSettings.mSpriteAtlas_GameTerrain;
		cGameSettings.mSpriteAtlas_StatusIcons = cGameSettings.mSpriteAtlas_GUI;
		cGameSettings.mSpriteAtlas_AbilityIcons = cGameSettings.mSpriteAtlas_GUI;




		//MAP MISC
		path = RESOURCEPATH_MAPMISC;
		AssetBundle ab;

		ab = mAssetBundleMapMisc;

		// Each name is joined to the MapMisc prefix, e.g. "Prefab/9D3/MapMisc/" + "_AB_mapTile"
		// for the tile prefab.
		mPrefab_Audio_AudioSourceSFX = loadPrefab("_AB_audioSourceSFX", ab, ref path);
		mPrefab_Cloud2DRPG = loadPrefab( "_AB_cloud", ab, ref path);
		mPrefab_FishingLureObject = loadPrefab("_AB_fishingLure", ab, ref path);
		mPrefab_MapItem = loadPrefab("_AB_mapItem", ab, ref path); //Map Item
		mPrefab_MapLOSShadow = loadPrefab("_AB_mapLOSShadow", ab, ref path); //Shadow Extra
		mPrefab_MapText = loadPrefab("_AB_mapText", ab, ref path); //Floattext
		mPrefab_MapText_EntityName = loadPrefab("_AB_mapText_EntityName", ab, ref path); //Entity Name Float
		mPrefab_MapTile = loadPrefab("_AB_mapTile", ab, ref path); //tile
		mPrefab_MapWallShadow = loadPrefab("_AB_mapWallShadow", ab, ref path);  //Shadow
		mPrefab_PlayerHitDirection = loadPrefab("_AB_playerHitDirection", ab, ref path);
		mPrefab_SubmergeMask = loadPrefab("_AB_SubmergerMask", ab, ref path);

		//GUI MISC
		path = RESOURCEPATH_GUIMISC;

		ab = mAssetBundleGUIMisc;		
		mPrefab_GUI_DragAndDropImage = loadPrefab("_AB_dragAndDrop", ab, ref path);
		mPrefab_GUI_JoypadCursor = loadPrefab("_AB_joypadCursor", ab, ref path);
		mPrefab_GUI_MapInteraction = loadPrefab("_AB_mapInteraction", ab, ref path); //Named Window
		mPrefab_GUI_MapHPBar = loadPrefab("_AB_mapHPBar", ab, ref path);
		// On mobile the player window collection is not loaded, so
		// mPrefab_GUI_PlayerWindowCollection stays null there.
		if (!cUtil.isMobile())
			mPrefab_GUI_PlayerWindowCollection = loadPrefab("_AB_PlayerWindowCollection", ab, ref path);


		//ENTITIES
		path = RESOURCEPATH_ENTITIES;

		ab = mAssetBundleEntities;
		mPrefab_EntityPlayer = loadPrefab("entityPlayer", ab, ref path);
		mPrefab_EntityDefault = loadPrefab("entityDefault", ab, ref path);

		//Quick Effects
		path = RESOURCEPATH_QUICKEFFECTS;
		ab = mAssetBundleQuickEffects;

		// Quick-effect prefabs are stored on each effect class's own static field rather than on
		// this manager.
		cQuickEffect_DebrisBurst.mStatic_Prefab = loadPrefab("DebrisBurst", ab, ref path);
		cQuickEffect_DragonWing.mStatic_Prefab = loadPrefab("DragonWing", ab, ref path);
		cQuickEffect_CrystalBean.mStatic_Prefab = loadPrefab("CrystalBean", ab, ref path);
		cQuickEffect_WaterRipple.mStatic_Prefab = loadPrefab("WaterRipple", ab, ref path);
		cQuickEffect_WaterSplash.mStatic_Prefab = loadPrefab("WaterSplash", ab, ref path);
		cQuickEffect_TeleportNPC_Appear.mStatic_Prefab = loadPrefab("TeleportNPC_Appear", ab, ref path);
		cQuickEffect_LorwyckBlood.mStatic_Prefab = loadPrefab("Lorwyck_Blood", ab, ref path);
		cQuickEffect_LorwyckBloodWave.mStatic_Prefab = loadPrefab("Lorwyck_Blood_Wave", ab, ref path);

		cQuickEffect_LevelUp.mStatic_Prefab = loadPrefab("LevelUpPlayer", ab, ref path);

		return true;
	}

	public static byte[] LoadFromFileWithWWW(string filePath)
	{
		return new WWW("file:///" + filePath).bytes;
	}

	public static void loadAssetBundles_Async_Cards()
	{
	}

	public static void loadAssetBundles_Async_SFX()
	{
	}

	public static bool loadAssetBundles_Async_SFX_IsDone()
	{
		return true;
	}

	/// <summary>
	/// Loads from the Resources-style path formed by pathIfResources followed by fileName; the
	/// by-value and ref overloads do the same thing.
	/// </summary>
	public static GameObject loadPrefab(string fileName, AssetBundle assetBundle, string pathIfResources)
	{
		return cUtil.gameObject_LoadPrefabFromPrefabFolder(pathIfResources + fileName);
	}

	/// <summary>
	/// The ref overload leaves pathIfResources unchanged, so init can reuse one path variable for a
	/// whole group.
	/// </summary>
	public static GameObject loadPrefab(string fileName, AssetBundle assetBundle, ref string pathIfResources)
	{
		return cUtil.gameObject_LoadPrefabFromPrefabFolder(pathIfResources + fileName);
	}

	/// <summary>
	/// Loads a SpriteAtlas from the joined path through cUtil.
	/// </summary>
	public static SpriteAtlas loadSpriteAtlas(string fileName, AssetBundle assetBundle, ref string pathIfResources)
	{
		return cUtil.spriteAtlas_LoadPrefabFromPrefabFolder(pathIfResources + fileName);
	}

	/// <summary>
	/// Loads an AudioClip from the joined path through cUtil.
	/// </summary>
	public static AudioClip loadAudioClip(string fileName, AssetBundle assetBundle, ref string pathIfResources)
	{
		return cUtil.audioClip_LoadFromResources(pathIfResources + fileName);
	}

	public static GameObject nintendoSwitch_SpawnGameObject()
	{
		// Opens the bundle file under StreamingAssets, instantiates its platform prefab and
		// unloads the bundle with Unload(true). If LoadFromFile returns null, the LoadAsset call
		// throws.
		AssetBundle ab = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, ABNAME_PLATFORM_MAINOBJECT_SWITCH));
		GameObject go = Object.Instantiate(ab.LoadAsset<GameObject>(PREFABNAME_PLATFORM_MAINOBJECT_SWITCH));
		ab.Unload(true);
		return go;
	}

	public const string ABNAME_PLATFORM_MAINOBJECT_SWITCH = "ab_mainobject_switch";
	public const string PREFABNAME_PLATFORM_MAINOBJECT_SWITCH = "_AB_prefab_Switch";


	public static GameObject xboxOne_SpawnGameObject()
	{
		AssetBundle ab = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, ABNAME_PLATFORM_MAINOBJECT_XBOXONE));
		GameObject go = Object.Instantiate(ab.LoadAsset<GameObject>(PREFABNAME_PLATFORM_MAINOBJECT_XBOXONE));
		ab.Unload(true);
		return go;
	}

	public const string ABNAME_PLATFORM_MAINOBJECT_XBOXONE = "ab_mainobject_xboxone";
	public const string PREFABNAME_PLATFORM_MAINOBJECT_XBOXONE = "_AB_prefab_XboxOne";


	public static GameObject ps4_SpawnGameObject()
	{
		AssetBundle ab = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, ABNAME_PLATFORM_MAINOBJECT_PS4));
		GameObject go = Object.Instantiate(ab.LoadAsset<GameObject>(PREFABNAME_PLATFORM_MAINOBJECT_PS4));
		// Same sequence as the Switch and Xbox One versions, but the unload goes through
		// unloadAssetBundles_Sub, which also nulls the local handle.
		unloadAssetBundles_Sub(ref ab);
		return go;
	}


	public const string ABNAME_PLATFORM_MAINOBJECT_PS4 = "ab_mainobject_ps4";
	public const string PREFABNAME_PLATFORM_MAINOBJECT_PS4 = "_AB_prefab_PS4";



	public const string ABNAME_PLATFORMICONS_SWITCH = "ab_icons_switch";
	public const string ABNAME_PLATFORMICONS_PS4 = "ab_icons_ps4";
	public const string ABNAME_PLATFORMICONS_XBOXONE = "ab_icons_xboxone";



	public static AssetBundle mAssetBundleMaps = null;
	public static AssetBundle mAssetBundleMapGraphics = null;
	public static AssetBundle mAssetBundleMapObjects = null;
	public static AssetBundle mAssetBundlePlatformIcons = null;

	/// <summary>
	/// Does nothing before init has built mAssetBundleAll. Otherwise each non-null entry is
	/// unloaded with all its loaded objects and its array slot set to null, followed by the card
	/// and SFX bundles. Calling it twice is harmless because the released handles are null the
	/// second time.
	/// </summary>
	public static void unloadAssetBundles()
	{
		if(mAssetBundleAll == null)
			return;

		for(int i=0; i<mAssetBundleAll.Length; i++)
		{
			if(mAssetBundleAll[i] != null)
			{
				mAssetBundleAll[i].Unload(true);
				mAssetBundleAll[i] = null;
			}
		}

		if(mAssetBundleCards != null)
		{
			mAssetBundleCards.Unload(true);
			mAssetBundleCards = null;
		}

		if(mAssetBundleAudioSFX_ != null)
		{
			mAssetBundleAudioSFX_.Unload(true);
			mAssetBundleAudioSFX_ = null;
		}
	}

	/// <summary>
	/// Takes the handle by ref so the caller's own variable is set to null; unloadAllObjects
	/// defaults to true, which also unloads assets loaded from the bundle.
	/// </summary>
	public static void unloadAssetBundles_Sub(ref AssetBundle abIn, bool unloadAllObjects = true)
	{
		if(abIn != null)
		{
			abIn.Unload(unloadAllObjects);
			abIn = null;
		}
	}

	public static GameObject steam_SpawnGameObject()
	{
		// Loads the platform prefab from its fixed path and returns a new instance; the loaded
		// prefab itself is not kept.
		GameObject gRsrc = cUtil.gameObject_LoadPrefabFromPrefabFolder(RESOURCEPATH_STEAMOBJECT);
		return Object.Instantiate(gRsrc);
	}

	public static GameObject googlePlay_SpawnGameObject()
	{
		GameObject gRsrc = cUtil.gameObject_LoadPrefabFromPrefabFolder(RESOURCEPATH_GOOGLEPLAYOBJECT);
		return Object.Instantiate(gRsrc);
	}

	/// <summary>
	/// The spawn methods below return new instances of prefabs cached by init and depend on init
	/// having run first.
	/// </summary>
	public static GameObject spawnMapTile()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_MapTile);
	}

	public static GameObject spawnMapWallTile()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_MapWallShadow);
	}

	public static GameObject spawnMapLOSTile()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_MapLOSShadow);
	}

	public static GameObject spawnEntity()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_EntityDefault);
	}

	public static GameObject spawnEntityPlayer()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_EntityPlayer);
	}

	public static GameObject spawnEntitySubmergeMask()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_SubmergeMask);
	}

	public static cPlayerHitDirection spawnPlayerHitDirection()
	{
		// Unity's Object-to-bool conversion is false for a null or destroyed object, so a missing
		// prefab returns null instead of instantiating.
		if(mPrefab_PlayerHitDirection == false)
			return null;

		// GetComponent returns null if the spawned object has no cPlayerHitDirection component.
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_PlayerHitDirection).GetComponent<cPlayerHitDirection>();
	}

	public static GameObject spawnMapItem()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_MapItem);
	}

	public static GameObject spawnMapText()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_MapText);
	}

	public static GameObject spawnMapText_EntityName()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_MapText_EntityName);
	}

	public static GameObject spawnFishingLureObject()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_FishingLureObject);
	}

	public static GameObject spawnPlayerWindowCollection()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_GUI_PlayerWindowCollection);
	}

	public static GameObject spawnGUIMapInteraction()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_GUI_MapInteraction);
	}

	public static GameObject spawnGUIMapHPBar()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_GUI_MapHPBar);
	}

	public static GameObject spawnGUIDragAndDrop()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_GUI_DragAndDropImage);
	}
	
	public static GameObject spawnGUIJoypadCursor()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_GUI_JoypadCursor);
	}

	public static GameObject spawnAudioSourceSFX()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_Audio_AudioSourceSFX);
	}

	public static GameObject spawnCloud_2DRPG()
	{
		return cUtil.gameObject_InstantiateFromPrefab(mPrefab_Cloud2DRPG );
		
	}

	/// <summary>
	/// The artwork name is appended directly to the card art folder prefix.
	/// </summary>
	public static Sprite getSprite_CardArtwork(ref String cardSpriteArtworkNameIn)
	{
		return cUtil.sprite_LoadFromResources(RESOURCEPATH_CARDARTWORK + cardSpriteArtworkNameIn);
	}

}
