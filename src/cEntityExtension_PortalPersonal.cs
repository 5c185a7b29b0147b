/*
 * Personal portals are pooled in a static array that grows five at a time, and entries are reused
 * when inactive rather than removed. Each portal links a source and a target map position and
 * spawns a portal placeholder at whichever end lies on the current map.
 * staticContainer_FindFromPosition_AboutToUse finds the portal at a position and hands back its
 * other end; entering from the target end marks the portal for deletion, which happens on the next
 * spawn or removal pass. The linked entity's mExtension_PortalPersonal points back to the portal
 * and is cleared when it deactivates.
 */
using UnityEngine;

public class cEntityExtension_PortalPersonal
{
    public static cEntityExtension_PortalPersonal[] mStaticContainer = new cEntityExtension_PortalPersonal[5];
    /// <summary>
    /// Number of slots in use; entries from this index on are null.
    /// </summary>
    public static int mStaticContainer_Total = 0;

    private cEntity mLinkedEntity; //may not exist if cleaning up!!

    public cMapPosition mMapPosition_Source = new cMapPosition(0, 0, 0);
    public cMapPosition mMapPosition_Target = new cMapPosition(0, 0, 0);

    public bool mIsActive_;
    /// <summary>
    /// Deactivating clears the entity's back-link only if it still points here, then drops the
    /// entity; activating leaves links untouched.
    /// </summary>
    private void setActive(bool valIn)
    {
        mIsActive_ = valIn;
        if(!valIn && mLinkedEntity != null)
        {
            if(mLinkedEntity.mExtension_PortalPersonal == this)
            {
                mLinkedEntity.mExtension_PortalPersonal = null;
            }
            mLinkedEntity = null;
        }
    }

    public bool mMarkedForDeletion;

    public void create(cMapPosition source, cMapPosition target, float sourceOffsetXIn=0f, float sourceOffsetYIn=0f, float targetOffsetXIn = 0f, float targetOffsetYIn = 0f, bool mapSyncNow = true)
    {
        // delete() deactivates, which drops mLinkedEntity and its back-link, so both are saved
        // first and restored, letting an active portal be recreated in place.
        cEntity linkedEntity = mLinkedEntity;
        bool wasLinked = linkedEntity != null && linkedEntity.mExtension_PortalPersonal == this;
        delete(true);
        mLinkedEntity = linkedEntity;
        if (wasLinked)
        {
            linkedEntity.mExtension_PortalPersonal = this;
        }

        setActive(true);
        mMarkedForDeletion = false;

        mMapPosition_Source.set(source, sourceOffsetXIn, sourceOffsetYIn);
        mMapPosition_Target.set(target, targetOffsetXIn, targetOffsetYIn);

        spawnMapObjectPlaceholders(mapSyncNow);
    }

    public void spawnMapObjectPlaceholders(bool mapSyncNow = false)
    {
        // A portal marked on use is deleted instead of respawned, without removing placeholders.
        if(mMarkedForDeletion)
        {
            delete(false); //this happens on teleport
            return;
        }

        // Only ends on the current map get placeholders; an end on another map is spawned by
        // staticContainer_SpawnAllFromMapChange after a map change.
        cMapObjectPlaceholder mapObjectPlaceholderSource = null, mapObjectPlaceholderTarget = null;

        //transport to entity first
        if (mMapPosition_Source.mMapIndex == cMapManager.mCurrentMapIndex)
        {
            mapObjectPlaceholderSource = cMapManager.spawnMapObjectPlaceholder_Manual(DBMapObject.mDefaultPortalPersonal, mMapPosition_Source);
        }
        if (mMapPosition_Target.mMapIndex == cMapManager.mCurrentMapIndex)
        {
            mapObjectPlaceholderTarget = cMapManager.spawnMapObjectPlaceholder_Manual(DBMapObject.mDefaultPortalPersonal, mMapPosition_Target);
        }

        // The sync builds map objects for the new placeholders, and the creation animation
        // followed by a looped idle starts only for ends that have a linked map object.
        if (mapSyncNow)
        {
            cMapPresenter.sync_Main();

            if (mapObjectPlaceholderSource != null && mapObjectPlaceholderSource.mLinkedMapObject != null)
            {
                mapObjectPlaceholderSource.mLinkedMapObject.mSpineHelper.play("justCreatedManually", false, 0, false, false);
                mapObjectPlaceholderSource.mLinkedMapObject.mSpineHelper.queue("idle", true);
            }
            if (mapObjectPlaceholderTarget != null && mapObjectPlaceholderTarget.mLinkedMapObject != null)
            {
                mapObjectPlaceholderTarget.mLinkedMapObject.mSpineHelper.play("justCreatedManually", false, 0, false, false);
                mapObjectPlaceholderTarget.mLinkedMapObject.mSpineHelper.queue("idle", true);
            }
        }
    }

    /// <summary>
    /// Does nothing when inactive. Placeholders are removed only in game and when asked: an end
    /// with a live map object plays its delete animation, otherwise the placeholder is marked
    /// deleted directly.
    /// </summary>
    public void delete(bool removeMapObjectPlaceholdersNow)
    {
        if(!mIsActive_)
        {
            return;
        }

        if (cCore.isInGame() && removeMapObjectPlaceholdersNow)
        {
            if(mMapPosition_Source.mMapIndex == cMapManager.mCurrentMapIndex)
            {
                cMapObjectPlaceholder placeholderExisting = cMapObjectPlaceholder.container_FindFromPositionAndType_EXACTLY(mMapPosition_Source, DBMapObject.mDefaultPortalPersonal);
                if (placeholderExisting != null)
                {
                    if(placeholderExisting.mLinkedMapObject != null)
                    {
                        placeholderExisting.mLinkedMapObject.animPlay_Delete();
                    }
                    else
                    {
                        placeholderExisting.mCurrentState = cMapObjectPlaceholder.STATE_DELETED;
                    }

                }
            }

            if(mMapPosition_Target.mMapIndex == cMapManager.mCurrentMapIndex)
            {
                cMapObjectPlaceholder placeholderExisting = cMapObjectPlaceholder.container_FindFromPositionAndType_EXACTLY(mMapPosition_Target, DBMapObject.mDefaultPortalPersonal);
                if (placeholderExisting != null)
                {
                    if (placeholderExisting.mLinkedMapObject != null)
                    {
                        placeholderExisting.mLinkedMapObject.animPlay_Delete();
                    }
                    else
                    {
                        placeholderExisting.mCurrentState = cMapObjectPlaceholder.STATE_DELETED;
                    }
                }
            }
        }

        setActive(false);
    }

    //static container
    public static cEntityExtension_PortalPersonal staticContainer_FindFree(cEntity e)
    {
        //find free
        for (int i = 0; i < mStaticContainer_Total; ++i)
        {
            // Reuses the first inactive slot and links the entity; the slot stays inactive until
            // create() runs.
            if (!mStaticContainer[i].mIsActive_)
            {
                cUtil.log("Portal create returning i = " + i);
                mStaticContainer[i].mLinkedEntity = e;
                return mStaticContainer[i];
            }
        }

        //expand
        if(mStaticContainer_Total >= mStaticContainer.Length)
        {
            System.Array.Resize(ref mStaticContainer, mStaticContainer.Length + 5);
        }

        //create new
        cEntityExtension_PortalPersonal newEntry = new cEntityExtension_PortalPersonal();
        newEntry.mLinkedEntity = e;
        mStaticContainer[mStaticContainer_Total] = newEntry;
        ++mStaticContainer_Total;

        return newEntry;
    }

    public static void staticContainer_SpawnAllFromMapChange()
    {
        for (int i = 0; i < mStaticContainer_Total; ++i)
        {
            if (mStaticContainer[i].mIsActive_)
            {
                // Passes false so no sync runs per portal; marked portals are deleted here instead
                // of respawned.
                mStaticContainer[i].spawnMapObjectPlaceholders(false);
            }
        }
    }

    public static void staticContainer_RemoveAllMarkedForDeletion()
    {
        for (int i = 0; i < mStaticContainer_Total; ++i)
        {
            if (mStaticContainer[i].mIsActive_)
            {
                if (mStaticContainer[i].mMarkedForDeletion)
                {
                    // Removes placeholders now so ends on the current map animate out.
                    mStaticContainer[i].delete(true);
                }
            }
        }
    }

    public static void staticContainer_ResetAll()
    {
        for (int i = 0; i < mStaticContainer_Total; ++i)
        {
            // The back-link is cleared here because delete() returns early for inactive entries,
            // which can still hold an entity from staticContainer_FindFree.
            if (mStaticContainer[i].mLinkedEntity != null && mStaticContainer[i].mLinkedEntity.mExtension_PortalPersonal == mStaticContainer[i])
            {
                mStaticContainer[i].mLinkedEntity.mExtension_PortalPersonal = null;
            }
            mStaticContainer[i].delete(false);
        }
    }

    /// <summary>
    /// Checks each active portal's source before its target, within 1 unit on each axis. Entering
    /// at the source gives the target and keeps the portal; entering at the target gives the source
    /// and marks the portal for deletion. Returns null and leaves the ref unchanged when nothing is
    /// in range.
    /// </summary>
    public static cEntityExtension_PortalPersonal staticContainer_FindFromPosition_AboutToUse(cMapPosition requestedMapPositionIn, ref cMapPosition mapPositionTargetRefIn)
    {
        //first portal whose source or target is in range
        for (int i = 0; i < mStaticContainer_Total; ++i)
        {
            if (mStaticContainer[i].mIsActive_)
            {
                if(mStaticContainer[i].mMapPosition_Source.isInRange(requestedMapPositionIn, 1f, 1f))
                {
                    mapPositionTargetRefIn = mStaticContainer[i].mMapPosition_Target;
                    return mStaticContainer[i];
                }
                else if (mStaticContainer[i].mMapPosition_Target.isInRange(requestedMapPositionIn, 1f, 1f))
                {
                    mapPositionTargetRefIn = mStaticContainer[i].mMapPosition_Source;
                    mStaticContainer[i].mMarkedForDeletion = true;
                    return mStaticContainer[i];
                }
            }
        }

        return null;
    }

}
