using UnityEngine;

/// <summary>
/// Shows the map around the camera: a fixed grid of pooled tiles centred on the last synced camera
/// tile, plus the map objects, entities and map items whose positions fall inside that grid, each
/// taken from its pool while in scope and handed back when out of it.
/// </summary>
public class cMapPresenter
{
	public static int					mTilesOnShowX				= 33;
	public static int					mTilesOnShowY				= 23;
	public static int					mTilesOnShowMidpointX		= 16;
	public static int					mTilesOnShowMidpointY		= 11;
	public static cMapPresenterTile[,]	mMapPresenterTile;

	public static Transform				mParentNode_Root;
	public static Transform				mParentNode_Tiles;
	public static Transform				mParentNode_MapObject;
	public static Transform				mParentNode_Entity;
	public static Transform				mParentNode_MapItem;
	public static Transform				mParentNode_MapText;
	public static Transform				mParentNode_Ambience;
	public static Transform				mParentNode_Status;
	public static Transform				mParentNode_WallShadows;
	public static Transform				mParentNode_LOSShadows;

	public static bool					mHasBeenInit				= false;
	public static bool					mIsActive					= false;
	public static bool					mIsHidden					= false;
	public static bool					mSync_Requested				= false;
	public static int					mSync_LastSyncedCameraTileX	= 0;
	public static int					mSync_LastSyncedCameraTileY	= 0;

	public static cMapItem[]			mMapItem_Pool				= new cMapItem[20];
	public static int					mMapItem_PoolTotal			= 0;

	/// <summary>
	/// Builds the parent nodes and the tile grid once; later calls return straight away.
	/// </summary>
	public static void init()
	{
		if (mHasBeenInit)
		{
			return;
		}
		mHasBeenInit = true;
		mParentNode_Root = new GameObject("MapPresenter").transform;
		Object.DontDestroyOnLoad(mParentNode_Root.gameObject);
		mParentNode_Tiles = node_Create("Tiles");
		mParentNode_MapObject = node_Create("MapObjects");
		mParentNode_Entity = node_Create("Entities");
		mParentNode_MapItem = node_Create("MapItems");
		mParentNode_MapText = node_Create("MapText");
		mParentNode_Ambience = node_Create("Ambience");
		mParentNode_Status = node_Create("Status");
		mParentNode_WallShadows = node_Create("WallShadows");
		mParentNode_LOSShadows = node_Create("LOSShadows");

		mMapPresenterTile = new cMapPresenterTile[mTilesOnShowX, mTilesOnShowY];
		for (int i = 0; i < mTilesOnShowX; i++)
		{
			for (int j = 0; j < mTilesOnShowY; j++)
			{
				cMapPresenterTile t = cSpawnManager.spawnMapTile().GetComponent<cMapPresenterTile>();
				t.transform.SetParent(mParentNode_Tiles);
				t.mGridLocX = i;
				t.mGridLocY = j;
				t.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(cGameSettings.UNITY_TILEW, cGameSettings.UNITY_TILEH);
				mMapPresenterTile[i, j] = t;
			}
		}
	}

	static Transform node_Create(string nameIn)
	{
		Transform t = new GameObject(nameIn).transform;
		t.SetParent(mParentNode_Root);
		return t;
	}

	public static void setActive(bool valIn)
	{
		mIsActive = valIn;
		mParentNode_Root.gameObject.SetActive(valIn && !mIsHidden);
		if (valIn)
		{
			mSync_Requested = true;
		}
	}

	/// <summary>
	/// Hides the whole map (for example behind the card game) without losing what is shown.
	/// </summary>
	public static void hidden_SetHidden(bool valIn)
	{
		mIsHidden = valIn;
		mParentNode_Root.gameObject.SetActive(mIsActive && !valIn);
	}

	public static cMapPresenterTile getMapPresenterTileSafe(int xIn, int yIn)
	{
		if (mMapPresenterTile == null || xIn < 0 || yIn < 0 || xIn >= mTilesOnShowX || yIn >= mTilesOnShowY)
		{
			return null;
		}
		return mMapPresenterTile[xIn, yIn];
	}

	public static bool isInMapPresenterTileScope(int xIn, int yIn)
	{
		return cUtil.getPositiveInt(xIn - mSync_LastSyncedCameraTileX) <= mTilesOnShowMidpointX && cUtil.getPositiveInt(yIn - mSync_LastSyncedCameraTileY) <= mTilesOnShowMidpointY;
	}

	/// <summary>
	/// Like isInMapPresenterTileScope, but leaves out the outer ring of the grid.
	/// </summary>
	public static bool isInMapPresenterTileScope_InsideATile(int xIn, int yIn)
	{
		return cUtil.getPositiveInt(xIn - mSync_LastSyncedCameraTileX) < mTilesOnShowMidpointX && cUtil.getPositiveInt(yIn - mSync_LastSyncedCameraTileY) < mTilesOnShowMidpointY;
	}

	public static void sync_Request()
	{
		mSync_Requested = true;
	}

	public static void sync_FromCameraMovement(int camTileXIn, int camTileYIn)
	{
		if (mSync_Requested || camTileXIn != mSync_LastSyncedCameraTileX || camTileYIn != mSync_LastSyncedCameraTileY)
		{
			sync_Main(true);
		}
	}

	/// <summary>
	/// Re-centres everything on the camera tile: tiles, wall shadows, map objects, entities, map
	/// items, then line of sight.
	/// </summary>
	public static void sync_Main(bool isFromCameraMovementIn = false)
	{
		if (!mHasBeenInit)
		{
			return;
		}
		mSync_Requested = false;
		mSync_LastSyncedCameraTileX = (int)cCamera.mMapPosition.mX;
		mSync_LastSyncedCameraTileY = (int)cCamera.mMapPosition.mY;

		cMapPresenterWallShadow.container_ClearAll_PreMapSync();
		cMapPresenterLOSShadow.container_ClearAll_PreMapSync();
		for (int i = 0; i < mTilesOnShowX; i++)
		{
			for (int j = 0; j < mTilesOnShowY; j++)
			{
				tile_Sync(mMapPresenterTile[i, j], mSync_LastSyncedCameraTileX + i - mTilesOnShowMidpointX, mSync_LastSyncedCameraTileY + j - mTilesOnShowMidpointY);
			}
		}
		cMapPresenterWallShadow.container_ClearAll_AfterMapSync();
		cMapPresenterLOSShadow.container_ClearAll_AfterMapSync();

		mapObject_SyncAll();
		entity_SpawnAllNearby();
		mapItem_SpawnAllNearby();
		cLOSManager.recalc();
		// Walking onto a new tile moves the minimap and looks for a region boundary crossed.
		if (isFromCameraMovementIn)
		{
			if (cWindow_Minimap.mSpecificClassInstance != null) { cWindow_Minimap.mSpecificClassInstance.sync(false); }
			DBPOI.discovery_SyncFromMapPosition_RequestLowPriority();
		}
	}

	static void tile_Sync(cMapPresenterTile mptIn, int xIn, int yIn)
	{
		cTile t = cMapManager.getTileSafe(xIn, yIn);
		cTerrainData terrain = t != null ? t.mTerrainData : null;
		mptIn.transform.position = cMapPosition.convertMapPositionToUnityPosition(xIn + 0.5f, yIn + 0.5f);
		mptIn.mCurrentLinkedTerrainData = terrain;
		mptIn.mLOS_HasBeenDone = false;
		// The tile's collider sits on the layer of its terrain's collision type; a tile without terrain (as off the map) is a wall.
		mptIn.gameObject.layer = terrain == null || terrain.mCollisionTypeBYTE == DBTerrain.COLLISION_WALL ? cGameSettings.LAYER_TERRAIN_WALL
			: terrain.mCollisionTypeBYTE == DBTerrain.COLLISION_WATER ? cGameSettings.LAYER_TERRAIN_WATER : cGameSettings.LAYER_TERRAIN_GROUND;
		if (mptIn.mSpriteRenderer != null)
		{
			mptIn.mSpriteRenderer.sprite = terrain != null ? terrain.resolveSprite(cUtil.randomFloat(0f, 1f)) : null;
		}
		mptIn.setBehaviourType(terrain != null && terrain.mBaseType == DBTerrain.BASETYPE_WATER ? cMapPresenterTile.BEHAVIOURTYPE_2D_WATERANIMATION : cMapPresenterTile.BEHAVIOURTYPE_NULL);
		if (terrain != null && terrain.mBaseType == DBTerrain.BASETYPE_WALL)
		{
			cTile below = cMapManager.getTileSafe(xIn, yIn + 1);
			if (below != null && below.mTerrainData != null && below.mTerrainData.mBaseType != DBTerrain.BASETYPE_WALL)
			{
				cMapPresenterWallShadow.container_SpawnNew().transform.position = cMapPosition.convertMapPositionToUnityPosition(xIn + 0.5f, yIn + 1.5f);
			}
		}
	}

	/// <summary>
	/// Links a pooled cMapObject to each live placeholder in scope, and hands back the ones that
	/// left it.
	/// </summary>
	static void mapObject_SyncAll()
	{
		cMapObjectPlaceholder p;
		for (int i = 0; i < cMapObjectPlaceholder.mStaticArrayTotal; i++)
		{
			p = cMapObjectPlaceholder.mStaticArray[i];
			if (p.mMapObjectData == null)
			{
				continue;
			}
			bool inScope = p.mCurrentState != cMapObjectPlaceholder.STATE_DELETED && isInMapPresenterTileScope((int)p.mMapPosition.mX, (int)p.mMapPosition.mY);
			if (inScope && p.mLinkedMapObject == null)
			{
				cMapObject.container_SpawnNew(p.mMapObjectData.mUniquePrefabData).initFromNewData(p);
			}
			else if (!inScope && p.mLinkedMapObject != null)
			{
				p.mLinkedMapObject.setActive(false);
			}
		}
	}

	public static void mapObject_DeactivateAll()
	{
		cMapObject.container_ClearAll();
	}

	public static void sync_UpdateMapFromSwitchChange(cSwitchData s)
	{
		cMapObjectPlaceholder p;
		for (int i = 0; i < cMapObjectPlaceholder.mStaticArrayTotal; i++)
		{
			p = cMapObjectPlaceholder.mStaticArray[i];
			if (p.mLinkedMapObject != null && p.mFlag != null && p.mFlag.mInt1 == s.mIndexInDatabase)
			{
				p.mLinkedMapObject.state_SyncToSwitchChanged_AlreadyCheckedSwitchMatches(s);
			}
		}
		cLOSManager.recalc();
	}

	public static void sync_UpdateMapFromTreasureChange(cTreasureData t)
	{
		cMapObjectPlaceholder p;
		for (int i = 0; i < cMapObjectPlaceholder.mStaticArrayTotal; i++)
		{
			p = cMapObjectPlaceholder.mStaticArray[i];
			if (p.mLinkedMapObject != null && p.mFlag != null && p.mFlag.mInt1 == t.mIndexInDatabase && p.mMapObjectData.mBaseType == DBMapObject.BASETYPE_CHEST)
			{
				p.mLinkedMapObject.state_SyncToTreasureChanged_AlreadyCheckedTreasureMatches(t);
			}
		}
	}

	public static void entity_SpawnAllNearby()
	{
		for (int i = 0; i < cEntityPlaceholder.mStaticArrayTotal; i++)
		{
			entity_SpawnIfNearby(cEntityPlaceholder.mStaticArray[i]);
		}
		// Player entities that belong on the map (in the party, or waiting there) show when on this map and in scope.
		foreach (cEntity e in cGameSaveManager.mPlayerEntitiesInGameSave)
		{
			if (e != null && !e.mIsActive && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.shouldBeOnMap() && e.mMapPosition.mMapIndex == cMapManager.mCurrentMapIndex
				&& isInMapPresenterTileScope((int)e.mMapPosition.mX, (int)e.mMapPosition.mY))
			{
				e.setActive(true);
				e.transform.position = e.mMapPosition.getUnityPosition();
			}
		}
	}

	/// <summary>
	/// Gives a pooled entity to a placeholder on this map that should show and is in scope.
	/// </summary>
	public static void entity_SpawnIfNearby(cEntityPlaceholder p)
	{
		if (p == null || p.mLinkedEntity != null || p.mEntityData == null || !p.shouldBeDisplayedOnMapPresenter())
		{
			return;
		}
		if (p.mMapPosition.mMapIndex != cMapManager.mCurrentMapIndex || !isInMapPresenterTileScope((int)p.mMapPosition.mX, (int)p.mMapPosition.mY))
		{
			return;
		}
		cEntity.container_SpawnNew(p.mEntityData.mUniquePrefabData).initFromNewData(p, true);
	}

	/// <summary>
	/// Hands back the shown entities before a map load. Players and their creature parties stay:
	/// the carry-over list takes them to the new map.
	/// </summary>
	public static void entity_DeactivateAll()
	{
		for (int i = 0; i < cEntity.mStaticArrayTotalInUse; i++)
		{
			cEntity.mStaticArray[i].setActive_FalseIfNotPlayerOrCreatureParty(true);
		}
		for (int q = 0; q < DBEntity.mUniquePrefabData_Total; q++)
		{
			cUniquePrefabData u = DBEntity.mUniquePrefabData[q];
			for (int i = 0; i < u.mMapPresenterTotalInUse; i++)
			{
				u.mMapPresenter_Entity[i].setActive_FalseIfNotPlayerOrCreatureParty(true);
			}
		}
	}

	/// <summary>
	/// Shows the items lying on the current map that are in scope and not yet shown.
	/// </summary>
	public static void mapItem_SpawnAllNearby()
	{
		if (cMapManager.mMapInventory == null || cMapManager.mCurrentMapIndex < 0 || cMapManager.mCurrentMapIndex >= cMapManager.mMapInventory.Length)
		{
			return;
		}
		cInventory inv = cMapManager.mMapInventory[cMapManager.mCurrentMapIndex];
		cItem item;
		for (int i = 0; i < inv.mTotalInArray; i++)
		{
			item = inv.mItem[i];
			if (item != null && item.mPooled_IsActive && item.mLinkedMapItem == null && item.mMapPosition != null && isInMapPresenterTileScope((int)item.mMapPosition.mX, (int)item.mMapPosition.mY))
			{
				cMapItem m = mapItem_FindFree();
				m.mLinkedItem = item;
				item.mLinkedMapItem = m;
				mapItem_Place(m, item.mItemData, item.mMapPosition);
			}
		}
	}

	/// <summary>
	/// Shows an item's picture on the map with no item behind it, so it cannot be picked up.
	/// </summary>
	public static cMapItem mapItem_SpawnNewAsMapGraphic(cItemData itemDataIn, cMapPosition posIn)
	{
		cMapItem m = mapItem_FindFree();
		mapItem_Place(m, itemDataIn, posIn);
		return m;
	}

	static void mapItem_Place(cMapItem m, cItemData itemDataIn, cMapPosition posIn)
	{
		m.gameObject.SetActive(true);
		m.transform.position = posIn.getUnityPosition();
		SpriteRenderer sr = m.GetComponent<SpriteRenderer>();
		if (sr != null && itemDataIn != null)
		{
			sr.sprite = itemDataIn.mSprite;
			sr.sortingOrder = cUtil.calcSortingOrderFromMapPosition(posIn.mY);
		}
	}

	static cMapItem mapItem_FindFree()
	{
		for (int i = 0; i < mMapItem_PoolTotal; i++)
		{
			if (!mMapItem_Pool[i].gameObject.activeSelf)
			{
				return mMapItem_Pool[i];
			}
		}
		if (mMapItem_PoolTotal >= mMapItem_Pool.Length)
		{
			System.Array.Resize(ref mMapItem_Pool, mMapItem_Pool.Length + 20);
		}
		cMapItem m = cSpawnManager.spawnMapItem().GetComponent<cMapItem>();
		m.transform.SetParent(mParentNode_MapItem);
		mMapItem_Pool[mMapItem_PoolTotal] = m;
		mMapItem_PoolTotal++;
		return m;
	}

	public static void mapItem_DeactivateAll()
	{
		for (int i = 0; i < mMapItem_PoolTotal; i++)
		{
			mMapItem_Pool[i].setActive(false);
		}
	}

	public static void mapText_DeactivateAll()
	{
		cMapText.container_ClearAll();
		cMapText_EntityName.container_ClearAll();
	}
}
