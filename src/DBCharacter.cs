/// <summary>
/// Holds every character record in a static array indexed by each record's mIndexInDatabase, and
/// moves those records through setup, spawning and per-map position syncing. setArraySize must run
/// before any cr call, since cr writes straight into mData. Each cr call also counts the record
/// toward its home region, and completeLoadDatabase then adds the records to their regions, so it
/// must follow the last cr call. On map load, spawn_CharactersOnMap gives characters on that map a
/// placeholder, and setCharactersWhereTheyAreSupposedToBeInSchedule then repositions them. Before
/// an unload or save, positions are read back from the placeholders. Every loop stops at mTotal,
/// not at the array length.
/// </summary>
public class DBCharacter
{
    // mBaseType
    public const int BASETYPE_NOTBEENSETYET = -1;
    public const int BASETYPE_GENERIC = 0;
    public const int BASETYPE_MERCHANT = 1;
    public const int BASETYPE_NPC_GENERIC = 1; // same
    public const int BASETYPE_MOUNT = 3;
    public const int BASETYPE_BOSS = 4;

    // Sub Type
    public const int SUBTYPE_NONE = 0;
    public const int SUBTYPE_BANKER = 1;

    /// <summary>
    /// Slot i holds the record whose mIndexInDatabase is i; slots may stay null, and every loop
    /// here skips null slots.
    /// </summary>
    public static cCharacterData[] mData;
    /// <summary>
    /// Upper bound for every loop over mData; it is only read in this class and must not exceed
    /// mData.Length.
    /// </summary>
    public static int mTotal;

    public static DBCharacter mInstance;

    public virtual void loadDatabase() { }

    public static void setArraySize(int sizeIn)
    {
        // Allocates only once; later calls are ignored whatever size they pass, so the first size
        // requested fixes the capacity.
        if (mData == null)
        {
            mData = new cCharacterData[sizeIn];
        }
    }

    public static cCharacterData get(int indexIn)
    {
        // No bounds check: an index outside mData throws, whereas getSafe returns null for it.
        return mData[indexIn];
    }

    public static cCharacterData getSafe(int indexIn)
    {
        // Bounds come from the array length, not mTotal, so an in-range index can still return an
        // empty null slot.
        if ((indexIn >= 0) && (indexIn < mData.Length))
        {
            return mData[indexIn];
        }
        return null;
    }

    public static cCharacterData getFromName(string nameIn)
    {
        // Matching is on lowercased names, so "Guard" and "GUARD" both find a record created as
        // "guard"; if two records share a name, the lower index wins.
        nameIn = nameIn.ToLower();
        int idA = 0;
        for (; idA < mTotal; idA++)
        {
            if (mData[idA] != null)
            {
                if (mData[idA].mName_LowerCase == nameIn)
                {
                    return mData[idA];
                }
            }
        }
        return null;
    }

    public static cCharacterData cr(ref cCharacterData refIn, string nameIn,
        cEntityData entityDataIn = null, int baseTypeIn = BASETYPE_GENERIC,
        int mapIndex = 0, int xIn = 0, int yIn = 0,
        int aiTypeOverrideIn = -1, cPOIData belongToRegion = null,
        string dialogueChapterNameIn = null, bool death_CanBeRevived = true,
        int scheduleStateIn = 0, cFactionData factionOverrideIn = null,
        int skinColorIndexIn = -1, cSpineHelper_ManualSkin[] spineManualSkinData_DialogueProfilePicIn = null)
    {
        // The record must already exist and carry an mIndexInDatabase inside mData; it is stored
        // in its slot before any field is filled.
        mData[refIn.mIndexInDatabase] = refIn;
        refIn.mName = nameIn;
        refIn.mName_LowerCase = nameIn.ToLower();
        refIn.mType = baseTypeIn;
        // Grid coordinates are shifted by half a unit: x 3, y 7 on map 2 becomes (3.5, 7.5) on map
        // 2.
        refIn.mMapPosition_NewGameDefault = new cMapPosition(xIn
            + 0.5f, yIn + 0.5f, mapIndex);
        // The current position and the wander anchor are new objects built from the default, so
        // later set calls on them leave the new-game default unchanged.
        refIn.mMapPosition_Current_ = new cMapPosition
            (refIn.mMapPosition_NewGameDefault);
        refIn.mMapPosition_WanderAroundThisAnchoredPosition
            = new cMapPosition(refIn.mMapPosition_NewGameDefault);
        refIn.mEntityData = entityDataIn;
        refIn.mDeath_CanBeRevived = death_CanBeRevived;
        refIn.mBelongsToRegion = belongToRegion;
        refIn.mScheduleState_Default = scheduleStateIn;
        refIn.mScheduleState_Current = scheduleStateIn;
        refIn.mFactionOverride = factionOverrideIn;
        // A nonnegative override wins; with the default -1 the entity data's AI type is read, so
        // entityDataIn must then be non-null. The result is both the new-game default and the
        // current AI type.
        refIn.mResolvedAIType_DefaultNewGame = (aiTypeOverrideIn >= 0) ?
            aiTypeOverrideIn : entityDataIn.mAIType;
        refIn.mResolvedAIType = refIn.mResolvedAIType_DefaultNewGame;
        refIn.mSkinColorIndex = skinColorIndexIn;
        refIn.mSpineManualSkin_DialogueProfilePic = spineManualSkinData_DialogueProfilePicIn;
        // Only the region's count rises here; the record itself joins the region later in
        // completeLoadDatabase, once all characters exist.
        if (belongToRegion != null)
        {
            belongToRegion.mProsperityData
                .mCharacter_Residents_INITDATABASEPRECOUNT++;
        }
        return refIn;
    }

    public static void completeLoadDatabase()
    {
        int idA = 0;
        for (; idA < mTotal; idA++)
        {
            // Characters without a home region are left out of every region's array.
            if ((mData[idA] != null) && (mData[idA].mBelongsToRegion != null))
            {
                mData[idA].mBelongsToRegion.mProsperityData.addCharacterToArray(mData[idA]);
            }
        }
    }

    public static void resetToEmpty_ForNewGame_()
    {
        int idA = 0;
        for (; idA < mTotal; idA++)
        {
            if (mData[idA] != null)
            {
                // Each record resets its own state for a new game; null slots are skipped.
                mData[idA].resetToEmpty_ForNewGame_();
            }
        }
    }

    public static void spawn_CharactersOnMap(int mapIndexIn)
    {
        // In roguelike mode only the hub world map gets characters; on every other map this
        // returns before any placeholder is touched.
        if (cGameSettings.MODE_ROGUELIKE && mapIndexIn != cRogueManager.HUBWORLD_MAPINDEX)
        {
            return;
        }

        cEntityData entityData = null;
        int idA = 0;
        for (; idA < mTotal; idA++)
        {
            if (mData[idA] != null)
            {
                // Only characters on the requested map whose current entity state is not 2 get a
                // placeholder. All others have their placeholder link cleared, including
                // characters that have left this map.
                if ((mData[idA].mEntityState_Current
                        != 2)
                    && (mData[idA].mMapPosition_Current_
                        .mMapIndex == mapIndexIn))
                {
                    // With the end-game ghost switch on and this character qualifying, the
                    // placeholder uses the ghost entity data; the character record keeps its own
                    // mEntityData.
                    if (cGameChangerTQ.mGameBool_CharactersShouldBeGhosts &&
                        cGameChangerTQ.character_ShouldBeEndGameGhost(mData[idA])){
                        entityData = DBEntityTQ.de_Ghost_Rena;
                    }else{
                        entityData = mData[idA].mEntityData;
                    }
                    mData[idA].mLinkedPlaceholder
                        = cMapManager.spawnEntityPlaceholder_Manual
                            (entityData, mData[idA].mMapPosition_Current_,
                            mData[idA]);
                    // The placeholder copies the character's saved entity state, but its map-load
                    // position is always the new-game default, not the current position.
                    mData[idA].mLinkedPlaceholder.mCurrentState
                        = mData[idA].mEntityState_Current;
                    mData[idA].mLinkedPlaceholder
                        .mMapPosition_FromMapLoad
                        .set(mData[idA].mMapPosition_NewGameDefault);
                }
                else
                {
                    mData[idA].mLinkedPlaceholder = null;
                }
            }
        }
    }

    public static void setCharactersWhereTheyAreSupposedToBeInSchedule()
    {
        if (cGameSettings.MODE_ROGUELIKE)
        {
            return;
        }
        cCharacterData characterCurrent = null;
        cEntity entityCurrent = null;
        cScheduleHour shSelected;
        int idA = 0;
        for (; idA < mTotal; idA++)
        {
            characterCurrent = mData[idA];
            // Characters that ignore schedules are snapped back to their new-game default on the
            // record, placeholder, wander anchor and live entity. This branch does not check the
            // map, so it runs for characters on every map.
            if ((characterCurrent != null) && characterCurrent.mSchedule_Ignore)
            {
                characterCurrent.mMapPosition_Current_.set(characterCurrent
                    .mMapPosition_NewGameDefault);
                if (characterCurrent.mLinkedPlaceholder != null)
                {
                    characterCurrent.mLinkedPlaceholder.mMapPosition.set
                        (characterCurrent.mMapPosition_NewGameDefault);
                    characterCurrent.mLinkedPlaceholder
                        .mMapPosition_FromMapLoad
                        .set(characterCurrent.mMapPosition_NewGameDefault);
                    characterCurrent.mMapPosition_WanderAroundThisAnchoredPosition.set
                        (characterCurrent.mMapPosition_NewGameDefault);
                    entityCurrent = characterCurrent.mLinkedPlaceholder.mLinkedEntity;
                    if (entityCurrent != null)
                    {
                        entityCurrent.mMapPosition.set
                            (characterCurrent.mMapPosition_NewGameDefault);
                        entityCurrent.transform.position
                            = characterCurrent.mMapPosition_NewGameDefault
                                .getUnityPosition_Vector3();
                        entityCurrent.setSortingOrder(0);
                    }
                }
                continue;
            }
            // Scheduled characters are handled only when on the current map, with state not 2 and
            // a schedule. The placeholder is used unchecked below, relying on
            // spawn_CharactersOnMap having run for the current map first, which gives each such
            // character one.
            if ((characterCurrent != null)
                && (characterCurrent.mEntityState_Current != 2)
                && (characterCurrent.mMapPosition_Current_
                    .mMapIndex == cMapManager.mCurrentMapIndex)
                && (characterCurrent.mSchedule != null))
            {
                shSelected = characterCurrent.mSchedule.resolveScheduleHour_CheckForIgnore();
                if ((shSelected != null) && (shSelected.mWaypointData
                    != null))
                {
                    // The character is placed at the node the scheduled route heads toward: the
                    // last node when heading to the end, otherwise the first.
                    characterCurrent.mMapPosition_Current_
                        .set((shSelected.mWaypoint_HeadTowardsEnd)
                            ? shSelected.mWaypointData.mWaypointNode_Last
                            : shSelected.mWaypointData.mWaypointNode_First);
                    cMapPosition nowAtPosition = characterCurrent
                        .mMapPosition_Current_;
                    characterCurrent.mLinkedPlaceholder
                        .mMapPosition.set(nowAtPosition);
                    // The live placeholder position moves to the scheduled node, while the
                    // map-load position stays at the new-game default.
                    characterCurrent.mLinkedPlaceholder
                        .mMapPosition_FromMapLoad.set
                        (characterCurrent.mMapPosition_NewGameDefault);
                    characterCurrent.mMapPosition_WanderAroundThisAnchoredPosition.set
                        (nowAtPosition);
                    entityCurrent = characterCurrent.mLinkedPlaceholder
                        .mLinkedEntity;
                    if (entityCurrent != null)
                    {
                        entityCurrent.mMapPosition.set(nowAtPosition);
                        entityCurrent.transform.position
                            = nowAtPosition.getUnityPosition_Vector3();
                        if (entityCurrent.mWaypoint_Following != null)
                        {
                            // The follower's resolved waypoint is cleared, set to this hour's
                            // waypoint and direction, then marked completed for this character,
                            // matching the position just given; any pending automove is deleted
                            // afterwards.
                            entityCurrent.mWaypoint_Following
                                .mCurrent_ResolvedFromSchedule = null;
                            entityCurrent.mWaypoint_Following
                                .setWaypoint(
                                    ref entityCurrent.mWaypoint_Following
                                        .mCurrent_ResolvedFromSchedule,
                                    shSelected.mWaypointData,
                                    shSelected.mWaypoint_HeadTowardsEnd, 1,
                                    false, 0, true);
                            entityCurrent.mWaypoint_Following
                                .setAsCompleted(
                                    entityCurrent.mWaypoint_Following
                                        .mCurrent_ResolvedFromSchedule, true,
                                        characterCurrent);
                        }
                        entityCurrent.automove_Delete();
                        entityCurrent.setSortingOrder(0);
                    }
                }
            }
        }
    }

    public static void setCharacterMapPositionsBasedOnPlaceholders_FromAboutToBeUnloaded_OrGameSave()
    {
        if (cGameSettings.MODE_ROGUELIKE)
        {
            return;
        }
        for (int i = 0; i < mTotal; i++)
        {
            if ((mData[i] != null)
                && (mData[i].mLinkedPlaceholder != null))
            {
                // Copies each placeholder's live position back into its record; characters without
                // a placeholder keep their stored position.
                mData[i].mMapPosition_Current_.set(mData[i]
                    .mLinkedPlaceholder.mMapPosition);
            }
        }
    }

    public static void setAllCharacterEntitesInactive(cCharacterData exceptCharacter)
    {
        for (int i = 0; i < mTotal; i++)
        {
            // The excepted character is skipped, as are characters without a placeholder or a live
            // entity.
            if ((mData[i] != null) && (mData[i] != exceptCharacter)
                && (mData[i].mLinkedPlaceholder != null)
                && (mData[i].mLinkedPlaceholder.mLinkedEntity != null))
            {
                mData[i].mLinkedPlaceholder.mLinkedEntity.setActive(false);
            }
        }
    }

    public static void setAllCharacterLinkedPlaceholders_EntityData(cEntityData entityDataIn,
        cCharacterData exceptCharacter)
    {
        for (int i = 0; i < mTotal; i++)
        {
            if ((mData[i] != null) && (mData[i] != exceptCharacter)
                && (mData[i].mLinkedPlaceholder != null))
            {
                // Only the placeholders change; each record's own mEntityData and any entity
                // already spawned are not touched here.
                mData[i].mLinkedPlaceholder.mEntityData = entityDataIn;
            }
        }
    }

    public static void updateManual()
    {
        // Records update only on frames where the 1000 ms universal-time tick fires, not on every
        // frame.
        if (cUtil.isUniversalTimeActiveThisFrame_1000ms())
        {
            for (int i = 0; i < mTotal; i++)
            {
                if (mData[i] != null)
                {
                    mData[i].updateManual_1000msUniversalTime();
                }
            }
        }
    }
}
