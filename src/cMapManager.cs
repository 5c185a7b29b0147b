/*
 * Holds one fixed 1000 by 1000 tile grid that is reused for every map, plus the state around the
 * current map, all in static fields so any code can query them without an instance. init builds
 * the grid and the map inventories once. loadMap either hands off to the roguelike manager or
 * calls loadMap_BinaryReader, which fills tile terrain and collision from a map resource and
 * spawns map object and entity placeholders from the same byte stream. A faded map change is split
 * in two: loadMap_RequestWithFade stores the target and starts the fade, and
 * loadMap_RequestWithFade_Fulfil later moves the carry-over entities and calls loadMap.
 * postLoadProcess and its same-map variants then resync camera, music, lighting, windows and other
 * systems, and the getTileSafe family answers bounds-checked tile questions, each with its own
 * fixed answer outside the grid.
 */
using System;
using System.IO;
using UnityEngine;
//
public class cMapManager : MonoBehaviour
{
    /// <summary>
    /// Indexed [x, y]. It stays null until init runs, so every accessor here assumes init has
    /// already been called.
    /// </summary>
    public static cTile[,] mTileData = null;
    //
    public static int mCurrentMapIndex = 0;
    /// <summary>
    /// Set by loadMap from either DBMap or the roguelike manager; the post-load methods read its
    /// music, weather and cloud settings, so it must be set before they run.
    /// </summary>
    public static cMapData mCurrentMapData = null;
    /// <summary>
    /// Filled with 102 inventories by init; updateManual walks them one at a time using the index
    /// below.
    /// </summary>
    public static cInventory[] mMapInventory = null;
    /// <summary>
    /// Round-robin cursor into mMapInventory. It wraps back to 0 after the last entry.
    /// </summary>
    public static int mMapInventory_LastUpdatedInventoryIndex = 0;
    /// <summary>
    /// Shared scratch reference that getTileSafe_IsMinetrack_AndNotClosedGate and
    /// isTile_PitOrInvalid_Safe overwrite on each call, so its value is only meaningful inside the
    /// call that just set it.
    /// </summary>
    public static cTile mWorkingTile_Ref = null;
    /// <summary>
    /// Non-null only between loadMap_RequestWithFade and the end of loadMap_RequestWithFade_Fulfil,
    /// which dereferences it and then clears it.
    /// </summary>
    public static cMapPosition mChangingMapWithFade_TargetMapPosition = null;
    /// <summary>
    /// Only the first mCarryOverEntityList_Total slots are valid; slots past that may hold stale
    /// references from an earlier list.
    /// </summary>
    public static cEntity[] mCarryOverEntityList = new cEntity[3];
    public static int mCarryOverEntityList_Total = 0;
    public static bool mHasBeenInit = false;
    /// <summary>
    /// Only the x component of these two vectors is read by the loader, to pick the horizontal
    /// facing of a placeholder.
    /// </summary>
    public static Vector3 mFlipScale_Flipped = new Vector3(-1f, 1f, 1f);
    public static Vector3 mFlipScale_NotFlipped = new Vector3(1f, 1f, 1f);
    /// <summary>
    /// Edge length of the square tile grid; every bounds check in this class compares against it.
    /// </summary>
    private static int mTilesInMapCopy;
    //
    public static void init()
    {
        // Makes init idempotent, so repeated calls keep the existing grid and inventories rather
        // than reallocating them.
        if (cMapManager.mHasBeenInit) return;
        cMapManager.mHasBeenInit = true;
        //
        cMapManager.mTilesInMapCopy = 1000;
        //
        cMapManager.mTileData = new cTile[cMapManager.mTilesInMapCopy, cMapManager.mTilesInMapCopy];
        for (int i = 0; i < cMapManager.mTilesInMapCopy; i++)
        {
            for (int ii = 0; ii < cMapManager.mTilesInMapCopy; ii++)
            {
                cMapManager.mTileData[i, ii] = new cTile(i, ii);
            }
        }
        //
        cMapManager.mMapInventory = new cInventory[102];
        for (int i = 0; i < cMapManager.mMapInventory.Length; i++)
        {
            cMapManager.mMapInventory[i] = new cInventory(null, false, 10); //100 would be laggy to consistently update when system is updating 1 inventory per frame for performance in update :/
        }
    }
    /// <summary>
    /// No bounds check: an out-of-range coordinate throws IndexOutOfRangeException, and any call
    /// before init throws NullReferenceException.
    /// </summary>
    public static cTile getTile(int x, int y)
    {
        return cMapManager.mTileData[x, y];
    }
    public static cTile getTileSafe(int x, int y)
    {
        // Returns null for any coordinate outside 0..999, so callers must null-check the result.
        if (x < 0 || x >= cMapManager.mTilesInMapCopy || y < 0 || y >= cMapManager.mTilesInMapCopy) return null;
        //
        return cMapManager.mTileData[x, y];
    }
    public static bool getTileSafe_GETDOESVISBLYBLOCK(int x, int y)
    {
        // Coordinates off the grid count as not blocking visibility.
        if (x < 0 || x >= cMapManager.mTilesInMapCopy || y < 0 || y >= cMapManager.mTilesInMapCopy) return false;
        //
        return cMapManager.mTileData[x, y].mIsVisibilityBlock;
    }
    /// <summary>
    /// Off-grid counts as a collision. On the grid, a tile collides unless its final baked
    /// collision type exactly equals the caller's type, so only movers whose type matches the tile
    /// can pass it.
    /// </summary>
    public static bool getTileSafe_IsCollision(int x, int y, byte sourceCollisionTypeIn)
    {
        if (x < 0 || x >= cMapManager.mTilesInMapCopy || y < 0 || y >= cMapManager.mTilesInMapCopy) return true;
        //
        return cMapManager.mTileData[x, y].mBakedCollisionType_Final != sourceCollisionTypeIn;
    }
    public static bool getTileSafe_IsMinetrack_AndNotClosedGate(int x, int y)
    {
        // The bounds check and fetch are folded into one conditional so off-grid coordinates leave
        // mWorkingTile_Ref null.
        cMapManager.mWorkingTile_Ref = (x >= 0 && x < cMapManager.mTilesInMapCopy && y >= 0 && y < cMapManager.mTilesInMapCopy) ? cMapManager.mTileData[x, y] : null;
        if (cMapManager.mWorkingTile_Ref == null) return false;
        //
        if (cMapManager.mWorkingTile_Ref.mBakedCollisionType_Final == cCollision.STATE_SOLID) //Is a gate closed?
        {
            // A tile baked as solid that also has a gate is treated as a closed gate and is not
            // usable as track, even if it is marked as minecart track.
            if (cMapManager.mWorkingTile_Ref.mIsThereAGateHere_OpenOrClosed) return false;
        }
        //
        return cMapManager.mWorkingTile_Ref.mIsMinecartTrack;
    }
    public static bool getTileSafe_IsLOSBlack(int x, int y)
    {
        // When line of sight is disabled no tile is reported as black, whatever its stored flag.
        if (!cLOSManager.mLOSEnabledFinal) return false;
        //
        if (x < 0 || x >= cMapManager.mTilesInMapCopy || y < 0 || y >= cMapManager.mTilesInMapCopy) return false;
        //
        return cMapManager.mTileData[x, y].mIsLOSBlack;
    }
    public static bool getTileSafe_IsLOSBlack_OR_Wall(int x, int y)
    {
        // Off-grid counts as blocked. On the grid, a tile blocks when it is LOS-black while LOS is
        // enabled, or when its terrain base type is TERRAIN_UNMOVABLE; a tile with null terrain is
        // not a wall.
        if (x < 0 || x >= cMapManager.mTilesInMapCopy || y < 0 || y >= cMapManager.mTilesInMapCopy) return true;
        //
        if (cLOSManager.mLOSEnabledFinal && (x >= 0 && x < cMapManager.mTilesInMapCopy && y >= 0 && y < cMapManager.mTilesInMapCopy ? cMapManager.mTileData[x, y].mIsLOSBlack : false)) return true;
        //
        return (cMapManager.mTileData[x, y].mTerrainData != null && cMapManager.mTileData[x, y].mTerrainData.mBaseType == cTerrain.TERRAIN_UNMOVABLE);
    }
    public static bool getTileSafe_IsLOSBlack_OR_Wall_OR_Water(int x, int y)
    {
        // Same rule as the method above, with water terrain also counting as blocked. Null terrain
        // returns false before the terrain checks run.
        if (x < 0 || x >= cMapManager.mTilesInMapCopy || y < 0 || y >= cMapManager.mTilesInMapCopy) return true;
        //
        if (cLOSManager.mLOSEnabledFinal && cMapManager.mTileData[x, y].mIsLOSBlack) return true;
        //
        if (cMapManager.mTileData[x, y].mTerrainData == null) return false;
        //
        if (cMapManager.mTileData[x, y].mTerrainData.mBaseType == cTerrain.TERRAIN_UNMOVABLE) return true;
        //
        return (cMapManager.mTileData[x, y].mTerrainData.mBaseType == cTerrain.TERRAIN_WATER);
    }
    /// <summary>
    /// Returns true when the coordinate is off the grid, when the tile has no terrain data, or when
    /// its terrain is a pit; only a tile with some other terrain returns false.
    /// </summary>
    public static bool isTile_PitOrInvalid_Safe(int x, int y)
    {
        if (x >= 0 && x < cMapManager.mTilesInMapCopy && y >= 0 && y < cMapManager.mTilesInMapCopy)
        {
            cMapManager.mWorkingTile_Ref = cMapManager.mTileData[x, y];
            if (cMapManager.mWorkingTile_Ref.mTerrainData != null)
            {
                return (cMapManager.mWorkingTile_Ref.mTerrainData.mBaseType == cTerrain.TERRAIN_PIT);
            }
        }
        return true;
    }
    public static void resetMapInventoriesCompletely_ForNewGame()
    {
        // Does nothing before init, since the array is still null then.
        if (cMapManager.mMapInventory == null) return;
        //
        for (int i = 0; i < cMapManager.mMapInventory.Length; i++)
        {
            if (cMapManager.mMapInventory[i] != null)
            {
                // Each inventory is emptied in place rather than replaced, so references other
                // code holds to these inventories stay valid.
                cMapManager.mMapInventory[i].resetToEmpty_ForLoading();
            }
        }
    }
    //
    public static void bake_HandleMapObject_Changed_Or_ComeIntoScope_Collision_AlreadyChecked(cMapObject mo)
    {
        // The float position is cast to int, which truncates toward zero, so an object at 12.7,
        // 3.2 bakes tile 12, 3. Off-grid objects are ignored.
        cTile t = cMapManager.getTileSafe((int)mo.mMapPosition.mX, (int)mo.mMapPosition.mY);
        if (t == null) return;
        //
        t.mBakedCollisionType_Final = (mo.mLinkedPlaceholder.mCurrentState == cMapObjectPlaceholder.STATE_ALIVE) ? cCollision.STATE_SOLID : t.mBakedCollisionType_BaseFromMapLoad;
    }
    public static void bake_HandleMapObject_Changed_Or_ComeIntoScope_Collision_AlreadyChecked_SetAs(cMapObject mo, byte collisIn)
    {
        // Like the method above but writes the caller's collision type directly, whatever the
        // placeholder's state.
        cTile t = cMapManager.getTileSafe((int)mo.mMapPosition.mX, (int)mo.mMapPosition.mY);
        if (t == null) return;
        //
        t.mBakedCollisionType_Final = collisIn;
    }
    //
    public static void carryOverEntityList_Reset()
    {
        // Only the count is reset; old references stay in the array until overwritten by later
        // adds.
        cMapManager.mCarryOverEntityList_Total = 0;
    }
    public static void carryOverEntityList_Add_CopyFromArray(cEntity[] entities, bool includeDeadEntities = false)
    {
        // The list is cleared first, so each call replaces the carry-over set rather than adding
        // to it.
        carryOverEntityList_Reset();
        //
        for (int i = 0; i < entities.Length; i++)
        {
            if (entities[i] != null)
            {
                // Only player entities qualify, and dead ones only when includeDeadEntities is
                // true.
                if (entities[i].mPlayerData != null && (!entities[i].mIsDead || includeDeadEntities))
                {
                    if (entities[i].mPlayerData.shouldBeCarriedOver_InMapTeleport())
                    {
                        // The player is added before its creature party, so the list holds each
                        // player followed by its party members. The party members themselves are
                        // not checked for null or death here.
                        cMapManager.carryOverEntityList_Add(entities[i]);
                        //
                        if (entities[i].mPlayerData != null) //carry over creature party
                        {
                            for (int ii = 0; ii < entities[i].mPlayerData.mCreatureParty_EntityList_Total; ii++)
                            {
                                cMapManager.carryOverEntityList_Add(entities[i].mPlayerData.mCreatureParty_EntityList[ii]);
                            }
                        }
                    }
                }
            }
        }
    }
    public static void carryOverEntityList_Add(cEntity e)
    {
        // Grows by 10 slots whenever the array is full. Example: the initial array holds 3, so
        // adding a fourth entity resizes it to 13.
        if (cMapManager.mCarryOverEntityList_Total >= cMapManager.mCarryOverEntityList.Length)
        {
            Array.Resize(ref cMapManager.mCarryOverEntityList, cMapManager.mCarryOverEntityList.Length + 10);
        }
        cMapManager.mCarryOverEntityList[cMapManager.mCarryOverEntityList_Total] = e;
        cMapManager.mCarryOverEntityList_Total++;
    }
    //
    public static cMapObjectPlaceholder spawnMapObjectPlaceholder_Manual(cMapObjectData mapObjectDataIn, cMapPosition mapPositionIn, int flagInt1 = -1)
    {
        // The placeholder comes from the class's own container rather than a fresh allocation, and
        // is registered with the chunk manager before its flag is set.
        cMapObjectPlaceholder mo = cMapObjectPlaceholder.container_SpawnNew();
        mo.mMapObjectData = mapObjectDataIn;
        mo.mMapPosition.set(mapPositionIn);
        cChunkManager.mapObjectPlaceholder_Add(mo);
        //
        if (flagInt1 >= 0)
        {
            mo.mFlag = new cFlag();
            mo.mFlag.mInt1 = flagInt1;
        }
        //
        return mo;
    }
    //
    public static cEntityPlaceholder spawnEntityPlaceholder_Manual(cEntityData entityDataIn, cMapPosition mapPositionIn, cCharacterData characterDataIn = null)
    {
        cEntityPlaceholder e = cEntityPlaceholder.container_SpawnNew();
        e.mEntityData = entityDataIn;
        e.mMapPosition.set(mapPositionIn);
        // HP is computed from the entity data, so entityDataIn must be set before this line runs.
        // Unlike map objects, the placeholder is not passed to the chunk manager here.
        e.mCurrentHP = cFormulaManagerTQ.calcTHP_Enemy_Current(e.mEntityData);
        e.mCharacterData = characterDataIn;
        return e;
    }
    //
    public static void loadMap_RequestWithFade(float tileXIn, float tileYIn, int mapIndexIn, float fadeSpeedMultIn = 1f)
    {
        // Stores the destination for loadMap_RequestWithFade_Fulfil, which must run after this
        // call because it dereferences the stored position.
        cMapManager.mChangingMapWithFade_TargetMapPosition = new cMapPosition(0f, 0f, 0);
        cMapManager.mChangingMapWithFade_TargetMapPosition.set(tileXIn, tileYIn, mapIndexIn);
        cFadeManager.request_FadeToBlack(1f, new cAction(500, 0, 0f, null, 0, 1f, null), null, false);
        // Music fades 1.3 times faster than the given multiplier, so with the default 1 the fade
        // speed multiplier passed is 1.3.
        cAudioMusic.fade_RequestFadeToSilent(false, fadeSpeedMultIn * 1.3f);
    }
    //
    public static void loadMap_RequestWithFade_Fulfil()
    {
        // Character positions are recorded from the outgoing map's placeholders before anything is
        // moved or the new map is loaded over them.
        DBCharacter.setCharacterMapPositionsBasedOnPlaceholders_FromAboutToBeUnloaded_OrGameSave();
        //
        for (int i = 0; i < cMapManager.mCarryOverEntityList_Total; i++)
        {
            // Each carried entity is placed at the target tile and given the same position as its
            // last known safe spot, so a later fall-back position lands on the new map.
            cMapManager.mCarryOverEntityList[i].mMapPosition.set(cMapManager.mChangingMapWithFade_TargetMapPosition);
            if (cMapManager.mCarryOverEntityList[i].mPlayerData != null)
            {
                cMapManager.mCarryOverEntityList[i].mPlayerData.mLastKnownSafePosition.set(cMapManager.mChangingMapWithFade_TargetMapPosition);
            }
            cMapManager.mCarryOverEntityList[i].transform.position = cMapManager.mCarryOverEntityList[i].mMapPosition.getUnityPosition();
            cMapManager.mCarryOverEntityList[i].resetFromJustTeleported(true);
        }
        //
        cMapManager.loadMap(cMapManager.mChangingMapWithFade_TargetMapPosition.mMapIndex, true, -1000f, -1000f, false);
        //
        cMapManager.mChangingMapWithFade_TargetMapPosition = null;
    }
    public static void loadMap(int mapIndexIn, bool doPostLoadProcess = true, float tileXIn = -1000f, float tileYIn = -1000f, bool ignoreRoguelikeCheck = false)
    {
        // In roguelike mode the map comes from the roguelike manager and mCurrentMapIndex is left
        // unchanged here. The boolean passed on is true when the current map's database index is
        // lower than the requested index.
        if (cGameSettings.MODE_ROGUELIKE && !ignoreRoguelikeCheck)
        {
            cRogueManager.fullyInit();
            cMapManager.mCurrentMapData = cRogueManager.mMapData;
            cResetManager.reset_PrepareForNewMapLoad(cMapManager.mCurrentMapData.mDifficultySettings); //need to reset first since we changed prepare order for async
            cRogueManager.loadMap(mapIndexIn, cMapManager.mCurrentMapData.mIndexInDatabase < mapIndexIn ? true : false);
            return;
        }
        //
        cMapManager.mCurrentMapIndex = mapIndexIn;
        // DBMap.getSafe must return non-null data, since its difficulty settings are read on the
        // next line.
        cMapManager.mCurrentMapData = DBMap.getSafe(mapIndexIn);
        cResetManager.reset_PrepareForNewMapLoad(cMapManager.mCurrentMapData.mDifficultySettings); //need to reset first since we changed prepare order for async
        // Tile and placeholder loading happens only after the reset above has cleared the previous
        // map's state.
        cMapManager.loadMap_BinaryReader(mapIndexIn, doPostLoadProcess, tileXIn, tileYIn);
    }

    //
    public static cMapObjectPlaceholder[] mLaddersOnMap = new cMapObjectPlaceholder[10];
    public static int mLaddersOnMap_Total = 0;
    
    //
    public static void loadMap_BinaryReader(int mapIndexIn, bool doPostLoadProcess = true, float tileXIn = -1000f, float tileYIn = -1000f)
    {
        // The list is reused per load; only the counter is reset, and older references past the
        // new total are left in place.
        cMapManager.mLaddersOnMap_Total = 0;
        System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
        stopWatch.Start();
        //
        TextAsset encodedMap = null;
        // The resource path is the prefix plus the index as a decimal number, so map 7 loads
        // "Map_Files/bc7".
        encodedMap = Resources.Load("Map_Files/bc" + mapIndexIn) as TextAsset;
        if (encodedMap == null)
        {
            cUtil.log("COULD NOT OPEN MAP INDEX=" + mapIndexIn);
            // A missing map file returns before postLoadProcess, leaving the grid holding the
            // previous map's tiles.
            return;
        }
        //
        BinaryReader reader = new BinaryReader(new MemoryStream(encodedMap.bytes));
        // The first int must equal 8; any other value skips all tile, object and entity loading,
        // but the timing log and post-load processing below still run.
        if (reader != null && reader.ReadInt32() == 8)
        {
            // The grid is read as SIZE by SIZE, one terrain byte per tile; a SIZE above 1000
            // throws IndexOutOfRangeException in the loop.
            int SIZE = reader.ReadInt32();
            //
            cTile t = null; //saves garbage
            // The outer loop is y and the inner loop is x, so the file stores the grid row by row.
            for (int i = 0; i < SIZE; i++)
            {
                for (int ii = 0; ii < SIZE; ii++)
                {
                    //>>>
                    t = cMapManager.mTileData[ii, i];
                    //>>>
                    t.mTerrainData = DBTerrain.getSafe(reader.ReadByte());
                    //>>>
                    t.mBakedCollisionType_BaseFromMapLoad = (t.mTerrainData != null) ? t.mTerrainData.mCollisionTypeBYTE : cCollision.STATE_SOLID; //because it could be using data like minecart which is revealed at unpausedRuntime
                    // The final collision starts equal to the base; the map object passes below
                    // can then raise single tiles to solid without losing the base value.
                    t.mBakedCollisionType_Final = t.mBakedCollisionType_BaseFromMapLoad;
                    //>>>
                    t.mIsMinecartTrack = false;
                    // Grid tiles are reused between maps, so these flags are cleared here;
                    // minecart tiles are marked again later in this load.
                    t.mIsThereAGateHere_OpenOrClosed = false;
                }
            }
            //
            int mapObjectCountToLoad = reader.ReadInt32();
            // Makes sure the placeholder container can hold this many objects before the spawn
            // loop starts.
            cMapObjectPlaceholder.container_EnsureSize(mapObjectCountToLoad);
            cMapObjectPlaceholder mapObjectPlaceholder_Temp = null; //saves garbage
            for (int mapObjectIndex = 0; mapObjectIndex < mapObjectCountToLoad; mapObjectIndex++)
            {
                //>>> MapObjectPlaceholder Spawn Instance From Container
                mapObjectPlaceholder_Temp = cMapObjectPlaceholder.container_SpawnNew();
                //>>>
                mapObjectPlaceholder_Temp.mMapObjectData = DBMapObject.get(reader.ReadInt32());
                //>>>
                mapObjectPlaceholder_Temp.mMapPosition.mMapIndex = cMapManager.mCurrentMapIndex;
                // When the object id is not found in the database, its two position floats are
                // still read so that the stream stays aligned. Its data stays null, so the flip
                // and collision steps below are skipped.
                if (mapObjectPlaceholder_Temp.mMapObjectData != null)
                {
                    // The stored position is shifted by the object type's load offset, so a stored
                    // 10 with an offset of 0.5 lands at 10.5.
                    mapObjectPlaceholder_Temp.mMapPosition.mX = reader.ReadSingle() + mapObjectPlaceholder_Temp.mMapObjectData.m2DRPG_PlacementWhenLoadOffsetX;
                    mapObjectPlaceholder_Temp.mMapPosition.mY = reader.ReadSingle() + mapObjectPlaceholder_Temp.mMapObjectData.m2DRPG_PlacementWhenLoadOffsetY;
                    cChunkManager.mapObjectPlaceholder_Add(mapObjectPlaceholder_Temp);
                    //chests and ladders will be spread around evenly
                    if (mapObjectPlaceholder_Temp.mMapObjectData.mBaseType == DBMapObject.BASETYPE_CHEST || mapObjectPlaceholder_Temp.mMapObjectData.mBaseType == DBMapObject.BASETYPE_LADDER_FLAG_MAPBASED
                        || mapObjectPlaceholder_Temp.mMapObjectData.mBaseType == DBMapObject.BASETYPE_PORTAL || mapObjectPlaceholder_Temp.mMapObjectData.mBaseType == DBMapObject.BASETYPE_WALLCRACK)
                    {
                        // Grows the list by 10 slots when full, the same growth rule as
                        // carryOverEntityList_Add.
                        if (cMapManager.mLaddersOnMap_Total >= cMapManager.mLaddersOnMap.Length) Array.Resize(ref cMapManager.mLaddersOnMap, cMapManager.mLaddersOnMap_Total + 10);
                        cMapManager.mLaddersOnMap[cMapManager.mLaddersOnMap_Total] = mapObjectPlaceholder_Temp;
                        cMapManager.mLaddersOnMap_Total++;
                    }
                }
                else //fallback
                {
                    mapObjectPlaceholder_Temp.mMapPosition.mX = reader.ReadSingle();
                    mapObjectPlaceholder_Temp.mMapPosition.mY = reader.ReadSingle();
                }
                //
                if (mapObjectPlaceholder_Temp.mMapObjectData != null) switch (mapObjectPlaceholder_Temp.mMapObjectData.mFlipType)
                {
                    case cFlipType.NONE: mapObjectPlaceholder_Temp.mFlipScale.x = cMapManager.mFlipScale_NotFlipped.x; break;
                    case cFlipType.FLIP: mapObjectPlaceholder_Temp.mFlipScale.x = cMapManager.mFlipScale_Flipped.x; break;
                    case cFlipType.RANDOM: mapObjectPlaceholder_Temp.mFlipScale.x = (cUtil.randomBool()) ? cMapManager.mFlipScale_Flipped.x : cMapManager.mFlipScale_NotFlipped.x; break;
                    // Only the LOAD flip type reads an extra boolean, so the stream layout per
                    // record depends on the object's data.
                    case cFlipType.LOAD: mapObjectPlaceholder_Temp.mFlipScale.x = (reader.ReadBoolean() == true) ? cMapManager.mFlipScale_Flipped.x : cMapManager.mFlipScale_NotFlipped.x; break;
                }
                //
                if (reader.ReadBoolean() == true)
                {
                    mapObjectPlaceholder_Temp.mLock = DBLock.getSafe(reader.ReadInt32());
                }
                else
                {
                    mapObjectPlaceholder_Temp.mLock = null;
                }
                //
                if (reader.ReadBoolean() == true)
                {
                    mapObjectPlaceholder_Temp.mFlag = new cFlag();
                    mapObjectPlaceholder_Temp.mFlag.mInt1 = reader.ReadInt32();
                }
                //>>>TRACK COLLISIONS
                if (mapObjectPlaceholder_Temp.mMapObjectData != null && mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X > 0)
                {
                    // One-tile objects solidify their own tile, but not when the object's base
                    // type or the tile's base collision equals BASETYPE_MOVABLE.
                    if (mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X == 1) //quick
                    {
                        t = cMapManager.getTileSafe((int)mapObjectPlaceholder_Temp.mMapPosition.mX, (int)mapObjectPlaceholder_Temp.mMapPosition.mY);
                        if (t != null && mapObjectPlaceholder_Temp.mMapObjectData.mBaseType != cCollision.BASETYPE_MOVABLE && t.mBakedCollisionType_BaseFromMapLoad != cCollision.BASETYPE_MOVABLE)
                        {
                            t.mBakedCollisionType_Final = cCollision.STATE_SOLID;
                        }
                    }
                    else //generic
                    {
                        // A flipped object, whose x scale is negative, extends left from its
                        // position instead of right. Example: X 5.3 and width 3 covers tiles 5, 6
                        // and 7 unflipped, and 3, 4 and 5 flipped.
                        int startingPos = (mapObjectPlaceholder_Temp.mFlipScale.x > 0f) ? (int)mapObjectPlaceholder_Temp.mMapPosition.mX : (int)mapObjectPlaceholder_Temp.mMapPosition.mX - (mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X - 1);
                        for (int ii2 = 0; ii2 < mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X; ii2++)
                        {
                            t = cMapManager.getTileSafe(startingPos + ii2, (int)mapObjectPlaceholder_Temp.mMapPosition.mY);
                            // Off-grid tiles are skipped one by one, so a span crossing the grid
                            // edge only solidifies the tiles inside it.
                            if (t != null && t.mBakedCollisionType_BaseFromMapLoad != cCollision.BASETYPE_MOVABLE)
                            {
                                t.mBakedCollisionType_Final = cCollision.STATE_SOLID;
                            }
                        }
                    }
                }
            }
            //>>>
            int tempSize = reader.ReadInt32();
            // Entity placeholders come from their own container, sized for this count before
            // spawning.
            cEntityPlaceholder.container_EnsureSize(tempSize);
            cEntityPlaceholder ep = null; //saves garbage
            for (int i = 0; i < tempSize; i++)
            {
                //
                ep = cEntityPlaceholder.container_SpawnNew();
                ep.mEntityData = DBEntity.get(reader.ReadInt32());
                ep.mMapPosition.mMapIndex = cMapManager.mCurrentMapIndex;
                // Half a tile is added so the entity sits in the centre of its tile: a stored 4, 7
                // becomes 4.5, 7.5.
                ep.mMapPosition.mX = reader.ReadSingle() + 0.5f;
                ep.mMapPosition.mY = reader.ReadSingle() + 0.5f;
                // Keeps a copy of the spawn point that later movement of mMapPosition does not
                // change.
                ep.mMapPosition_FromMapLoad.set(ep.mMapPosition);
                ep.mCurrentHP = cFormulaManagerTQ.calcTHP_Enemy_Current(ep.mEntityData);
                ep.mCharacterData = null; //spawned later
            }
            //>>>
            int mapObjectMinecartCount = reader.ReadInt32();
            for (int ii2 = 0; ii2 < mapObjectMinecartCount; ii2++)
            {
                // Each minecart record is two ints read left to right, x then y, used directly as
                // grid indices with no bounds check.
                t = cMapManager.mTileData[reader.ReadInt32(), reader.ReadInt32()];
                t.mIsMinecartTrack = true;
            }
            //>>>
            mapObjectCountToLoad = reader.ReadInt32();
            // The first block's placeholders still occupy the container, so capacity is ensured
            // for the current total plus this second block.
            cMapObjectPlaceholder.container_EnsureSize(cMapObjectPlaceholder.mStaticArrayTotal + mapObjectCountToLoad);
            mapObjectPlaceholder_Temp = null;//saves garbage
            // Records in this second block carry only id and position: no flip, lock or flag
            // fields follow, and the objects are not added to mLaddersOnMap.
            for (int mapObjectIndex = 0; mapObjectIndex < mapObjectCountToLoad; mapObjectIndex++)
            {
                //>>> MapObjectPlaceholder Spawn Instance From Container
                mapObjectPlaceholder_Temp = cMapObjectPlaceholder.container_SpawnNew();
                //>>>
                mapObjectPlaceholder_Temp.mMapObjectData = DBMapObject.get(reader.ReadInt32());
                //
                mapObjectPlaceholder_Temp.mMapPosition.mMapIndex = cMapManager.mCurrentMapIndex;
                if (mapObjectPlaceholder_Temp.mMapObjectData != null)
                {
                    mapObjectPlaceholder_Temp.mMapPosition.mX = reader.ReadSingle() + mapObjectPlaceholder_Temp.mMapObjectData.m2DRPG_PlacementWhenLoadOffsetX;
                    mapObjectPlaceholder_Temp.mMapPosition.mY = reader.ReadSingle() + mapObjectPlaceholder_Temp.mMapObjectData.m2DRPG_PlacementWhenLoadOffsetY;
                    cChunkManager.mapObjectPlaceholder_Add(mapObjectPlaceholder_Temp);
                    //>>>TRACK COLLISIONS
                    if (mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X > 0)
                    {
                        if (mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X == 1) //quick
                        {
                            t = cMapManager.getTileSafe((int)mapObjectPlaceholder_Temp.mMapPosition.mX, (int)mapObjectPlaceholder_Temp.mMapPosition.mY);
                            if (t != null && mapObjectPlaceholder_Temp.mMapObjectData.mBaseType != cCollision.BASETYPE_MOVABLE && t.mBakedCollisionType_BaseFromMapLoad != cCollision.BASETYPE_MOVABLE)
                            {
                                t.mBakedCollisionType_Final = cCollision.STATE_SOLID;
                            }
                        }
                        else //generic
                        {
                            // Same span rule as in the first block; it reads whatever x scale the
                            // spawned placeholder holds, since this loop does not assign one.
                            int startingPos = (mapObjectPlaceholder_Temp.mFlipScale.x > 0f) ? (int)mapObjectPlaceholder_Temp.mMapPosition.mX : (int)mapObjectPlaceholder_Temp.mMapPosition.mX - (mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X - 1);
                            for (int ii2 = 0; ii2 < mapObjectPlaceholder_Temp.mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X; ii2++)
                            {
                                t = cMapManager.getTileSafe(startingPos + ii2, (int)mapObjectPlaceholder_Temp.mMapPosition.mY);
                                if (t != null && t.mBakedCollisionType_BaseFromMapLoad != cCollision.BASETYPE_MOVABLE)
                                {
                                    t.mBakedCollisionType_Final = cCollision.STATE_SOLID;
                                }
                            }
                        }
                    }
                }
                else //fallback
                {
                    mapObjectPlaceholder_Temp.mMapPosition.mX = reader.ReadSingle();
                    mapObjectPlaceholder_Temp.mMapPosition.mY = reader.ReadSingle();
                }
            }
            //
        }
        //
        stopWatch.Stop();
        cUtil.log("MAP LOADED!" + " Time=" + stopWatch.ElapsedMilliseconds);
        //
        if (doPostLoadProcess)
        {
            // Post-load work runs whether or not the header check passed, using the tile the
            // caller gave or the -1000 sentinels.
            cMapManager.postLoadProcess(tileXIn, tileYIn, false);
        }
    }
    public static void postLoadProcess(float tileXIn = -1000f, float tileYIn = -1000f, bool isFromRogue = false)
    {
        // Portal extensions are respawned for the new map before any entity is placed.
        cEntityExtension_PortalPersonal.staticContainer_SpawnAllFromMapChange();
        //
        if (!isFromRogue)
        {
            for (int i = 0; i < cMapManager.mCarryOverEntityList_Total; i++)
            {
                // A real tile is given only when both coordinates differ from -1000; then each
                // carried entity is moved there and any linked character data is given the same
                // position.
                if(tileXIn != -1000f && tileYIn != -1000f)
                {
                    cMapManager.mCarryOverEntityList[i].mMapPosition.set(tileXIn, tileYIn, cMapManager.mCurrentMapIndex);
                    cMapManager.mCarryOverEntityList[i].transform.position = cMapManager.mCarryOverEntityList[i].mMapPosition.getUnityPosition();
                    if (cMapManager.mCarryOverEntityList[i].mLinkedPlaceholder != null && cMapManager.mCarryOverEntityList[i].mLinkedPlaceholder.mCharacterData != null)
                    {
                        cMapManager.mCarryOverEntityList[i].mLinkedPlaceholder.mCharacterData.mMapPosition_Current_.set(cMapManager.mCarryOverEntityList[i].mMapPosition); //fixes 0,0 pos from load
                    }
                }
                else
                {
                    // With the sentinels only the map index changes, keeping positions set
                    // earlier, for example by loadMap_RequestWithFade_Fulfil.
                    cMapManager.mCarryOverEntityList[i].mMapPosition.setMapIndex(cMapManager.mCurrentMapIndex);
                }
                // Pending automatic movement and player interactions are cleared so nothing from
                // the old map carries into the new one.
                cMapManager.mCarryOverEntityList[i].automove_Delete();
                if (cMapManager.mCarryOverEntityList[i].mPlayerData != null && cMapManager.mCarryOverEntityList[i].mPlayerData.mInteractionManager != null)
                {
                    cMapManager.mCarryOverEntityList[i].mPlayerData.mInteractionManager.resetEverything(true);
                }
            }
        }
        //
        if (!isFromRogue)
        {
            if(DBMapObject.mDefaultFastTravel != null)
            {
                cMapObjectPlaceholder temp = null;
                for (int i = 0; i < DBPOI.mTotal; i++)
                {
                    // Spawns one default fast-travel object for each fast-travel POI on this map,
                    // storing the POI index in its flag.
                    if (DBPOI.mData[i].mType == cPOIType.BASETYPE_FAST_TRAVEL && DBPOI.mData[i].mMapPosition_NonDiscovery.mMapIndex == cMapManager.mCurrentMapIndex)
                    {
                        temp = cMapManager.spawnMapObjectPlaceholder_Manual(DBMapObject.mDefaultFastTravel, DBPOI.mData[i].mMapPosition_NonDiscovery, i);
                        temp.mFlipScale = cMapManager.mFlipScale_NotFlipped;
                    }
                }
            }
            //
            for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
            {
                if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null)
                {
                    // Saved players that are not carried over, or are dead, are taken out of map
                    // scope, while their creature party members are still appended to the
                    // carry-over list.
                    if (!cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.shouldBeCarriedOver_InMapTeleport() || cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsDead)
                    {
                        cGameSaveManager.mPlayerEntitiesInGameSave[i].setActive(false); //leaves it in the game save memory but out of map scope
                        for (int ii = 0; ii < cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mCreatureParty_EntityList_Total; ii++)
                        {
                            cMapManager.carryOverEntityList_Add(cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mCreatureParty_EntityList[ii]);
                        }
                    }
                }
            }
        }
        //
        cRandomMiniBoss.spawn_MiniBoss_Request();
        DBCharacter.spawn_CharactersOnMap(cMapManager.mCurrentMapIndex);
        DBCharacter.setCharactersWhereTheyAreSupposedToBeInSchedule();
        cCamera.followTarget_TeleportToInstantly(false);
        cLOSManager.bake_VisibleBlockMap();
        cGameChangerTQ.map_PostLoadProcess_Extra();
        cWindow_BossHP.ensureResetAndClosed(false, true);
        cMapPresenter.sync_Main(false);
        cAudioMusic.clearAndSetDefaultMapOrLevelMusic(cMapManager.mCurrentMapData.mMapMusic);
        cWeatherManager.state_SyncFromMapOrLevelLoad(cMapManager.mCurrentMapData.mWeatherVisible);
        DBPOI.discovery_SyncFromMapPosition(cCamera.mMapPosition, false, true, true);
        cTimeOfDayManager.syncLightingColor();
        cWindow_Minimap.mSpecificClassInstance.setFromMapIndex(cMapManager.mCurrentMapData);
        cAudioMusic.playDefaultOrRequestedMusicNowFromMapLoad();
        cCloud_2DRPG.initFromMapLoad(cMapManager.mCurrentMapData.mCloud_2DRPG_BehaviourType);
        cLightManager.syncColor_IfInGame(true);
        cPlayer.staticContainer_ResetInputManagersAndInteractions();
        cGUIManager.closeAllFromMapChange();
    }
    /// <summary>
    /// Used when the destination is the current map: no tiles are reloaded, and only players that
    /// ask to be set at the entry point are moved to the given tile.
    /// </summary>
    public static void postLoadProcess_SAMEMAP(float tileXIn, float tileYIn, bool syncCameraInstantly)
    {
        cWeatherManager.state_SyncFromMapOrLevelLoad(cMapManager.mCurrentMapData.mWeatherVisible);
        cMapPresenter.mapObject_DeactivateAll();
        cEntityExtension_PortalPersonal.staticContainer_RemoveAllMarkedForDeletion();
        for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
        {
            cEntity e = cGameSaveManager.mPlayerEntitiesInGameSave[i];
            if (e != null && e.mPlayerData != null && e.mPlayerData.shouldBeSetAtMapEntryPoint_InMapLoad())
            {
                e.mMapPosition.mX = tileXIn;
                e.mMapPosition.mY = tileYIn;
                e.mMapPosition.mMapIndex = cMapManager.mCurrentMapIndex;
                e.transform.position = e.mMapPosition.getUnityPosition();
                e.setActive(true); //same map
                e.resetFromJustTeleported(true);
                // With syncCameraInstantly the camera snaps after each matching player is placed,
                // so the last one placed decides its final position.
                if (syncCameraInstantly)
                {
                    cCamera.followTarget_TeleportToInstantly(false);
                }
            }
        }
        //
        cWindow_BossHP.ensureResetAndClosed(false, true);
        cMapPresenter.sync_Main(false);
        cAudioMusic.clearAndSetDefaultMapOrLevelMusic(cMapManager.mCurrentMapData.mMapMusic);
        DBPOI.discovery_SyncFromMapPosition(cCamera.mMapPosition, false, true, true);
        cWindow_Minimap.mSpecificClassInstance.sync(true, false);
        cAudioMusic.playDefaultOrRequestedMusicNowFromMapLoad();
        cLightManager.syncColor_IfInGame(true);
        cGUIManager.closeAllFromMapChange();
    }
    /// <summary>
    /// Respawn on the same map moves no entities and only resyncs weather, windows, music, POI
    /// discovery, the minimap, lighting and GUI.
    /// </summary>
    public static void postLoadProcess_SAMEMAP_RESPAWN()
    {
        cWeatherManager.state_SyncFromMapOrLevelLoad(cMapManager.mCurrentMapData.mWeatherVisible);
        cWindow_BossHP.ensureResetAndClosed(false, true);
        cMapPresenter.sync_Main(false);
        cAudioMusic.clearAndSetDefaultMapOrLevelMusic(cMapManager.mCurrentMapData.mMapMusic);
        DBPOI.discovery_SyncFromMapPosition(cCamera.mMapPosition, false, true, true);
        cWindow_Minimap.mSpecificClassInstance.sync(true, false);
        cAudioMusic.playDefaultOrRequestedMusicNowFromMapLoad();
        cLightManager.syncColor_IfInGame(true);
        cGUIManager.closeAllFromMapChange();
    }
    //
    public static void updateManual()
    {
        //
        if (cUtil.isUniversalTimeActiveThisFrame_1000ms() && cMapManager.mMapInventory != null && cGameTimer.mIsPausedOverall == false)
        {
            // Runs at most once per universal 1000 ms tick while the game is not paused, updating
            // a single inventory and passing it the total inventory count.
            cMapManager.mMapInventory[cMapManager.mMapInventory_LastUpdatedInventoryIndex].update_AsMapInventory(cMapManager.mMapInventory.Length);
            cMapManager.mMapInventory_LastUpdatedInventoryIndex++;
            // Wraps the cursor so the 102 inventories are visited in turn, one per tick, and the
            // cycle repeats.
            if (cMapManager.mMapInventory_LastUpdatedInventoryIndex >= cMapManager.mMapInventory.Length) cMapManager.mMapInventory_LastUpdatedInventoryIndex = 0;
        }
    }
    //
}
