/*
 * Keeps the static level database and drives loading a level scene and setting it up afterwards.
 * DBLevel stores cLevelData entries added in order by cr; each entry holds lighting, camera,
 * speed, lock and completion state. A faded load runs in steps: loadMap_RequestWithFade pauses the
 * game, fades out and stores the target, and loadLevel_RequestWithFade_Fulfil passes it to
 * loadLevel. loadLevel gathers the player entities to carry over, clears level-scoped state and
 * loads the scene. postLoadProcess then reads tagged scene objects to place the spawn point, map
 * objects, carried entities and NPCs, and resetLevel_FromRespawn reuses the NPC list it builds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DBLevel{
    public const int BASETYPE_NONE = 0;
    public const int BASETYPE_NORMAL = 1;
    public const int BASETYPE_TOPDOWN = 2;

    /// <summary>
    /// Filled in creation order by cr; slots past mTotal stay null.
    /// </summary>
    public static cLevelData[] mData;
    public static int mTotal = 0;
    public static DBLevel mInstance;

    public virtual void loadDatabase() {
    }

    public static void setArraySize(int sizeIn) {
        // Allocates only on the first call; later calls keep the existing array and its size.
        if (mData == null) {
            mData = new cLevelData[sizeIn];
        }
    }

    public static cLevelData get(int indexIn) {
        // No range check; use getSafe for an index that may be out of range.
        return mData[indexIn];
    }
    public static cLevelData getSafe(int indexIn) {
        if (indexIn < 0) {
            return null;
        }
        // Checked against the array length rather than mTotal. An index past the last created
        // level but still inside the array returns an empty slot, which is also null.
        if (indexIn >= mData.Length) {
            return null;
        }
        return mData[indexIn];
    }

    /// <summary>
    /// Appends a level at slot mTotal. indexIn is not read, so the stored index is the creation
    /// order. setArraySize must already have made room for every call.
    /// </summary>
    public static void cr(
        int indexIn, int baseTypeIn, cColor lightingColor, cColor lightingColor_LevelSelector, string nameIn = "", int visualNovel_ChapterIndex = -1, float entitySpeedMult = 1.0f, 
        bool cameraFollowPlayer = true, float cameraOrthoSize = 5f, cLock lockIn = null         
    ){
        cLevelData thisLevelData = new cLevelData();
        mData[mTotal] = thisLevelData;
        thisLevelData.mName = nameIn;

        thisLevelData.mIndexInDatabase = mTotal;
        thisLevelData.mBaseType = baseTypeIn;
        // The colors go through copy into the level's own cColor fields, so the caller's objects
        // are not kept.
        thisLevelData.mLightingColor.copy(lightingColor);
        thisLevelData.mLightingColor_InLevelSelector.copy(lightingColor_LevelSelector);
        thisLevelData.mVisualNovel_ChapterIndex = visualNovel_ChapterIndex;

        thisLevelData.mBaseCameraOrthoSize = cameraOrthoSize;

        thisLevelData.mEntitySpeedMult = entitySpeedMult;

        thisLevelData.mCameraFollowPlayer = cameraFollowPlayer;

        thisLevelData.mLock = lockIn;

        mTotal++;
    }

    public static void resetToEmpty_ForNewGame() {
        for (int i = 0; i < mTotal; i++) {
            mData[i].resetToEmpty_ForNewGame();
        }
    }
}

public class cLevelData {
    /// <summary>
    /// Values of mCompleteState. isComplete accepts both complete states; isComplete100Percent
    /// accepts only 2.
    /// </summary>
    public const int COMPLETESTATE_INCOMPLETE = 0;
    public const int COMPLETESTATE_COMPLETE = 1;
    public const int COMPLETESTATE_COMPLETE_100PERCENT = 2;

    public int mIndexInDatabase;
    public string mName;
    public int mBaseType;
    public cColor mLightingColor = new cColor(1f, 1f, 1f, 1f);
    public cColor mLightingColor_InLevelSelector = new cColor(1f, 1f, 1f, 1f);

    public int mVisualNovel_ChapterIndex;

    public float mBaseCameraOrthoSize = 5f;

    public bool mCameraFollowPlayer = true;
    public float mEntitySpeedMult = 1f;

    public cLock mLock;

    public int mCompleteState;

    public bool isTopdown() {
        return mBaseType == DBLevel.BASETYPE_TOPDOWN;
    }

    public bool isComplete() {
        return (mCompleteState == COMPLETESTATE_COMPLETE || mCompleteState == COMPLETESTATE_COMPLETE_100PERCENT);
    }
    public bool isComplete100Percent() {
        return (mCompleteState == COMPLETESTATE_COMPLETE_100PERCENT);
    }

    public void resetToEmpty_ForNewGame() {
        mCompleteState = COMPLETESTATE_INCOMPLETE;
    }

    /// <summary>
    /// Returns false when there is no lock or the lock is already open. Otherwise it asks
    /// cGameChanger to unlock, using the player's currently controlled entity or null when no
    /// player is given, and returns the inverse. justChecking is passed through to that request.
    /// </summary>
    public bool isLocked(bool justChecking, cPlayer playerIn) {
        if (mLock == null) {
            return false;
        }
        if (!mLock.mIsLocked) {
            return false;
        }

        return !cGameChanger.lock_RequestUnlock_ReturnTrueForUnlocked(mLock, playerIn != null ? playerIn.mCurrentlyControllingEntity : null, justChecking, false);
    }
    /// <summary>
    /// The same check, but with an explicit entity as the unlocking source.
    /// </summary>
    public bool isLocked(bool justChecking, cEntity sourceEntityIn) {
        if (mLock == null) {
            return false;
        }
        if (!mLock.mIsLocked) {
            return false;
        }

        return !cGameChanger.lock_RequestUnlock_ReturnTrueForUnlocked(mLock, sourceEntityIn, justChecking, false);
    }
}

public class cLevelManager : MonoBehaviour {

    public static int mCurrentLevelIndex = 0;
    public static cLevelData mCurrentLevelData = null;
    public static cLevelData mPreviousLevelData = null;

    public static cInventory mInventory = new cInventory(null, false);
    public static int mMapInventory_LastUpdatedInventoryIndex = 0;

    /// <summary>
    /// Holds -1 while no faded load is pending. loadMap_RequestWithFade sets it and
    /// loadLevel_RequestWithFade_Fulfil clears it.
    /// </summary>
    public static int mChangingMapWithFade_TargetLevelIndex = -1;

    /// <summary>
    /// Starts with room for 3 and grows by 10 when full. Only the first mCarryOverEntityList_Total
    /// entries are live.
    /// </summary>
    public static cEntity[] mCarryOverEntityList = new cEntity[3];
    public static int mCarryOverEntityList_Total = 0;

    /// <summary>
    /// Stays at the origin unless postLoadProcess finds an entrance marker or a matching portal.
    /// </summary>
    public static Vector3 mCurrentPlayerSpawnPosition;

    public static GameObject[] mEntityList_GameObjects = null;
    /// <summary>
    /// Parallel to mEntityList_GameObjects. A slot stays null when its object has no
    /// cEntityPlaceholder_SideScroller.
    /// </summary>
    public static cEntity[] mEntityList_cEntity = null;

    /// <summary>
    /// Compared with a portal's first int flag in postLoadProcess to choose the spawn point.
    /// </summary>
    public static int FLEWFIEDEMOONLY_TEMPORARY_MOSTRECENTLEVELENTERED = -1;

    public static void playLevelMusic() {

    }

    public static void setManualChapterLoadOnLevelPostProcess(string chapterNameIn) {
        cUtil.log("TODO: setManualChapterLoadOnLevelPostProcess: " + chapterNameIn);
    }

    public static void carryOverEntityList_Reset() {
        mCarryOverEntityList_Total = 0;
    }
    public static void carryOverEntityList_Add_CopyFromArray(cEntity[] entities) {
        // Resets first, so the list ends up holding only entities from this array.
        carryOverEntityList_Reset();
        for (int i = 0; i < entities.Length; i++) {
            // Null entries are skipped. Entities without player data always carry over; player
            // entities carry over only when shouldBeCarriedOver_InLevelLoad agrees.
            if (entities[i] != null) {
                if (entities[i].mPlayerData != null) {
                    if (entities[i].mPlayerData.shouldBeCarriedOver_InLevelLoad()) {
                        carryOverEntityList_Add(entities[i]);
                    }
                } else {
                    carryOverEntityList_Add(entities[i]);
                }
            }
        }
    }
    public static void carryOverEntityList_Add(cEntity e) {
        if (mCarryOverEntityList_Total >= mCarryOverEntityList.Length) {
            System.Array.Resize<cEntity>(ref mCarryOverEntityList, mCarryOverEntityList.Length + 10);
        }
        mCarryOverEntityList[mCarryOverEntityList_Total] = e;
        mCarryOverEntityList_Total++;
    }

    public static void resetToEmpty_ForNewGame() {
        mPreviousLevelData = null;
        mCurrentLevelData = null;
    }

    public static void resetLevel_PrepareForLoading() {
        // Clears state tied to the old level, so the new one starts without the previous bounds
        // applying, and without its projectiles, HP bars or temporary switches.
        DBSwitch.resetLevelTemporarySwitches();
        cBackgroundManager.resetAllFromLevelChange();
        cLevelBoundManager.resetAllFromLevelChange();
        cProjectile.container_ClearAll();
        cMapHPBar.container_CompletelyDeleteAll_();
        cPlayer.allPlayers_ResetClassManagersFromMapChange();
    }

    public static void loadMap_RequestWithFade(int levelIndexIn, float fadeSpeedMultIn = 1f) {
        // Game time stays paused under the map-loading condition until postLoadProcess lifts it.
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_MAPLOADING, true);
        // Stored for loadLevel_RequestWithFade_Fulfil. The music fades out alongside the screen.
        mChangingMapWithFade_TargetLevelIndex = levelIndexIn;
        cFadeManager.request_FadeToBlack(fadeSpeedMultIn, new cAction(501, 0), null, false);
        cAudioMusic.fade_RequestFadeToSilent(false, 1.3f);
    }

    public static void loadLevel_RequestWithFade_Fulfil() {
        // Uses the target stored by loadMap_RequestWithFade. Without one it loads -1, for which
        // getSafe returns null level data.
        loadLevel(mChangingMapWithFade_TargetLevelIndex);
        mChangingMapWithFade_TargetLevelIndex = -1;
    }

    public static void loadLevel(int levelIndexIn) {
        
        //Fix up entity list for carry over between maps
        carryOverEntityList_Add_CopyFromArray(cGameSaveManager.mPlayerEntitiesInGameSave);

        // The carry-over list is built from the save's player entities before any reset, so it is
        // ready for postLoadProcess to place.
        resetLevel_PrepareForLoading();

        mCurrentLevelIndex = levelIndexIn;
        // The previous level must be captured before the current one is overwritten.
        mPreviousLevelData = mCurrentLevelData;
        // Null when the index is out of range, and postLoadProcess then treats the level as not
        // top-down.
        mCurrentLevelData = DBLevel.getSafe(levelIndexIn);

        //Exit the carry overs from mounts
        for (int i = 0; i < mCarryOverEntityList_Total; i++) {
            // Carried entities leave any mount at once, without animation, before the scene
            // changes.
            cGameChanger.mount_ExitIMMEDIATELY_NoAnimation(mCarryOverEntityList[i]);
        }

        //Load it
        cFadeManager.resetFromSceneChange();
        // The screen is held black after the fade reset so the new scene is not seen before setup.
        // The scene name is "level_" followed by the index passed through
        // intToFormattedString_AddZerosInfront with 3.
        cFadeManager.request_ForcedBlack_WaitingForFurtherInstruction();
        cUtil.scene_Load("level_" + cUtil.intToFormattedString_AddZerosInfront(levelIndexIn, 3));
    }

    public static void postLoadProcess() {
        // Lifts the pause set by loadMap_RequestWithFade.
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_MAPLOADING, false);
        mCurrentPlayerSpawnPosition = Vector3.zero;

        //Entrance
        GameObject[] entrancePositionList = GameObject.FindGameObjectsWithTag("LevelEntryPosition");
        // Each entrance marker overwrites the spawn and is then destroyed, so when there are
        // several, the last one returned wins. With none, the spawn stays at the origin.
        for (int i = 0; i < entrancePositionList.Length; i++) {
            mCurrentPlayerSpawnPosition = entrancePositionList[i].transform.position;
            MonoBehaviour.Destroy(entrancePositionList[i]);
        }

        GameObject[] mapObjectList = GameObject.FindGameObjectsWithTag("MapObjectInteractive");
        cMapObject_SideScrollerLevelObject mapObjectTemp = null;
        UnityEngine.Rendering.SortingGroup sortingGroupTemp = null;
        for (int i = 0; i < mapObjectList.Length; i++) {
            mapObjectTemp = mapObjectList[i].GetComponent<cMapObject_SideScrollerLevelObject>();
            if (mapObjectTemp != null) {
                // Each interactive object that has the component is registered first, because the
                // checks below read its generated map object.
                cMapObject.container_SpawnNew(mapObjectTemp);

                //Move to reloc point if exists
                if ((mapObjectTemp.mGeneratedMapObject.mMapObjectData == DBMapObjectTQ.rPortal) && (mapObjectTemp.mFlagInt1 == FLEWFIEDEMOONLY_TEMPORARY_MOSTRECENTLEVELENTERED)) { //Lmfao this is the funniest hack of my code yet, rofl...
                    // A portal whose first int flag matches the stored value overrides any
                    // entrance marker, since this loop runs after the marker loop.
                    mCurrentPlayerSpawnPosition = mapObjectTemp.transform.position;
                }

                if ((mCurrentLevelData != null) && mCurrentLevelData.isTopdown()) {
                    sortingGroupTemp = mapObjectList[i].GetComponent<UnityEngine.Rendering.SortingGroup>();
                    if (sortingGroupTemp != null) {
                        // In top-down levels the draw order follows world y through
                        // cUtil.calcSortingOrderFromUnityPosition.
                        sortingGroupTemp.sortingOrder = cUtil.calcSortingOrderFromUnityPosition(sortingGroupTemp.transform.position.y);
                    }
                }
            }
        }
        // Entity rotation by y direction is on only for top-down levels. It is off otherwise,
        // including when the level data is null.
        cGameSettings.RULE_ENTITY_ROTATE_BASED_ON_YDIR = (mCurrentLevelData != null) && mCurrentLevelData.isTopdown();

        //We have to handle the entities after we refilled the map data (primarily in the all map objects set cMapManager.overwrite_MapObject_SetAt(*))
        cEntity temp = null;
        for (int i = 0; i < mCarryOverEntityList_Total; i++) {
            temp = mCarryOverEntityList[i];
            // Every carried entity starts at the spawn point with any automatic movement cleared.
            temp.transform.position = mCurrentPlayerSpawnPosition;
            temp.automove_Delete();

            if ((mCurrentLevelData != null) && mCurrentLevelData.isTopdown()) {
                // Top-down levels get the entity sorting layer, a shadow and the world-map spine.
                // Other levels get the player layer, no shadow, a Y-flip reset and the normal
                // spine. In both cases visibility comes from a cGameSettings flag.
                temp.mSortingGroup.sortingLayerID = cGameSettings.SORTINGORDER_ID_ENTITY;
                temp.shadow_SetActive(true);

                temp.animation_SetCurrentSpine_AsWorldMap(true);
                temp.spine_SetVisible(cGameSettings.PLAYER_SPINEVISIBLEONLEVELLOAD_WORLDMAP);
            } else {
                temp.mSortingGroup.sortingLayerID = cGameSettings.SORTINGORDER_ID_PLAYER;
                temp.flip_RotateY_Reset(true);

                temp.shadow_SetActive(false);
                temp.animation_SetCurrentSpine_AsWorldMap(false);
                temp.spine_SetVisible(cGameSettings.PLAYER_SPINEVISIBLEONLEVELLOAD_NORMALLEVEL);
            }
        }

        mEntityList_GameObjects = GameObject.FindGameObjectsWithTag("EntityNPC");
        mEntityList_cEntity = new cEntity[mEntityList_GameObjects.Length];
        cEntityPlaceholder_SideScroller entityPlaceHolderTemp = null;
        for (int i = 0; i < mEntityList_GameObjects.Length; i++) {
            entityPlaceHolderTemp = mEntityList_GameObjects[i].GetComponent<cEntityPlaceholder_SideScroller>();
            if (entityPlaceHolderTemp != null) {
                mEntityList_cEntity[i] = cEntity.container_SpawnNew(entityPlaceHolderTemp);
            }
        }

        if ((mCurrentLevelData != null) && mCurrentLevelData.isTopdown()) {
            // Static objects also get y-based ordering. A SortingGroup takes precedence over a
            // SpriteRenderer, and objects with neither are left alone.
            mapObjectList = GameObject.FindGameObjectsWithTag("MapObjectStatic");
            SpriteRenderer spriteRendererTemp = null;
            for (int i = 0; i < mapObjectList.Length; i++) {
                sortingGroupTemp = mapObjectList[i].GetComponent<UnityEngine.Rendering.SortingGroup>();
                spriteRendererTemp = mapObjectList[i].GetComponent<SpriteRenderer>();
                float yOffset = 0;
                if (sortingGroupTemp != null) {
                    sortingGroupTemp.sortingOrder = cUtil.calcSortingOrderFromUnityPosition(sortingGroupTemp.transform.position.y + yOffset);
                } else if(spriteRendererTemp != null) {
                    spriteRendererTemp.sortingOrder = cUtil.calcSortingOrderFromUnityPosition(spriteRendererTemp.transform.position.y + yOffset);
                }
            }
        } //Only do it in topdown cuz the player can actually jump now btw (like ontop of buildings). So the sorting order has to change then when the player leaves the ground from up to down

        // Runs after all entities are placed, so the camera jumps straight to its target's new
        // position.
        cCamera.followTarget_TeleportToInstantly();

        if (mCurrentLevelData != null) {
            // The lighting is set immediately, without a soft transition.
            cLightManager.setColor(mCurrentLevelData.mLightingColor, false);
        }

        playLevelMusic();
    }

    public static void resetLevel_FromRespawn() {
        cEntityPlaceholder_SideScroller entityPlaceHolderTemp = null;
        // Depends on mEntityList_GameObjects from the last postLoadProcess. Each NPC is
        // reinitialised from its placeholder.
        for (int i = 0; i < mEntityList_GameObjects.Length; i++) {
            entityPlaceHolderTemp = mEntityList_GameObjects[i].GetComponent<cEntityPlaceholder_SideScroller>();
            if (entityPlaceHolderTemp != null) {
                entityPlaceHolderTemp.mGeneratedEntity.initFromNewData_SideScroller(entityPlaceHolderTemp, true, false);
            }
        }

        //Ye we force these entities to move back to the spawn
        for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++) {
            // Only active player entities whose player data asks to be set at level start are
            // moved; others keep their positions.
            if ((cGameSaveManager.mPlayerEntitiesInGameSave != null) && (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null) && (cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive == true) && (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null) && (cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.shouldBeSetAtLevelStart_InLevelLoad() == true)) { //Fuck it we'll do this now
                cGameSaveManager.mPlayerEntitiesInGameSave[i].transform.position = mCurrentPlayerSpawnPosition;
            }
        }

        GameObject[] mountGO = GameObject.FindGameObjectsWithTag("PlayerMount");
        cMount mountTemp = null;
        foreach (GameObject g in mountGO) {
            mountTemp = g.GetComponent<cMount>();
            if (mountTemp != null) { //Bruh
                // Mounts return to their own initial spawn, not the player spawn, and loop the
                // idle animation.
                mountTemp.transform.position = mountTemp.mInitialSpawnPosition;

                mountTemp.mSpineHelper.play("idle", true);
            }
        }

        cCamera.followTarget_TeleportToInstantly();

        if (mCurrentLevelData != null) {
            cLightManager.setColor(mCurrentLevelData.mLightingColor, false);
        }
    }

    public static void sync_UpdateLevelFrom_LEVELTEMPORARY_SwitchChange(cSwitchData s) {
        GameObject[] mapObjectList = GameObject.FindGameObjectsWithTag("MapObjectInteractive");
        cMapObject_SideScrollerLevelObject mapObjectTemp = null;

        for (int i = 0; i < mapObjectList.Length; i++) {
            mapObjectTemp = mapObjectList[i].GetComponent<cMapObject_SideScrollerLevelObject>();
            // Objects without the component, a generated map object or its data are skipped.
            if ((mapObjectTemp != null) && (mapObjectTemp.mGeneratedMapObject != null) && (mapObjectTemp.mGeneratedMapObject.mMapObjectData != null) ) {
                cMapObjectData data = mapObjectTemp.mGeneratedMapObject.mMapObjectData;
                
                if (data.mBaseType == DBMapObject.BASETYPE_GATE_LEVELTEMPORARY) {
                    // A gate follows the switch whose database index matches the gate's first int
                    // flag. When the switch is active the gate plays open once; when inactive it
                    // plays close and then loops idle.
                    if (mapObjectTemp.mGeneratedMapObject.getFlag_Int1() == s.mIndexInDatabase) {
                        if (s.mIsActive == true) { //We open it (if the switch is LIT)
                            mapObjectTemp.mGeneratedMapObject.mSpineHelper.play("open", false);
                        } else { //We close it again (if switch is OFF)
                            mapObjectTemp.mGeneratedMapObject.mSpineHelper.play("close", false);
                            mapObjectTemp.mGeneratedMapObject.mSpineHelper.queue("idle", true);
                        }
                    }
                }

                if (data.mBaseType == DBMapObject.BASETYPE_SWITCH_LEVELTEMPORARY) {
                    // Switch objects open the same way, but when inactive they only queue idle,
                    // without a close animation.
                    if (mapObjectTemp.mGeneratedMapObject.getFlag_Int1() == s.mIndexInDatabase) {
                        if (s.mIsActive == true) { //We open it (if the switch is LIT)
                            mapObjectTemp.mGeneratedMapObject.mSpineHelper.play("open", false);
                        } else { //We close it again (if switch is OFF) - but whatever lol
                            mapObjectTemp.mGeneratedMapObject.mSpineHelper.queue("idle", true);
                        }
                    }
                }
            }
        }
    }

    public static void updateManual() {
    }
}
