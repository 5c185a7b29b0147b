/*
 * Tracks the timed status effects on one entity. They live in a growable array of reusable cStatus
 * slots, next to a flag array indexed by database index for quick presence checks. addStatus
 * either refreshes the matching active status or claims a slot through findFree, and the remove
 * methods clear both the slot's active flag and the matching mHasStatus entry so the two stay in
 * step. updateManual advances each active status and, if any reports a change, recalculates the
 * entity once and refreshes the status display through syncGUI. mTotal counts slots handed out
 * since the last clearAll, not active statuses, so loops also visit inactive slots.
 */
using UnityEngine;

public class cEntityExtension_Status
{
    public cEntity mLinkedEntity;

    /// <summary>
    /// High-water mark of used slots in mStatusArray: removing a status leaves it unchanged, and
    /// only clearAll resets it to zero.
    /// </summary>
    public int mTotal;
    /// <summary>
    /// Starts with four empty slots, which findFree fills lazily and grows by five when all are
    /// taken.
    /// </summary>
    public cStatus[] mStatusArray = new cStatus[4];

    private bool mIsEntityRecalcNeeded;

    public bool[] mHasStatus;

    public cEntityExtension_Status(cEntity entityIn)
    {
        mLinkedEntity = entityIn;

        mHasStatus = new bool[DBStatus.mTotal];
        for (int i = 0; i < mHasStatus.Length; i++)
        {
            mHasStatus[i] = false;
        }
    }

    public cStatus getStatus(cStatusData statusDataIn) 
    {
        for (int i = 0; i < mTotal; i++)
        {
            // Matches the data object by reference and skips inactive slots, so a removed status
            // is not found even though its slot still holds the old data.
            if (mStatusArray[i].mIsActive && (object)mStatusArray[i].mStatusData == (object)statusDataIn)
            {
                return mStatusArray[i];
            }
        }

        return null;
    }

    public void setLinkedEntity(cEntity e) 
    {
        mLinkedEntity = e;
    }

    public void respawnAndParentAllGameObjects_FromEntityInScope() 
    {
        for (int i = 0; i < mTotal; i++)
        {
            mStatusArray[i].respawnGameObjectOnly_FromEntityInScope();
        }
    }

    public void removeAndUnparentAllGameObjects_FromEntityOutOfScope()
    {
        for (int i = 0; i < mTotal; i++)
        {
            mStatusArray[i].removeGameObjectOnly_Immediately_FromEntityOutOfScope();
        }
    }

    public void syncGUI() 
    {
        // Entities without player data never drive the GUI. A player-controlled entity updates its
        // own status icon bar, while any other entity is shown as a companion in the main player's
        // stats window.
        if (mLinkedEntity == null || mLinkedEntity.mPlayerData == null) { return; }

        if (mLinkedEntity.mControlledByPlayer != null)
        {
            if (mLinkedEntity.mControlledByPlayer.mPlayerWindow != null &&
                mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats != null &&
                mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.mStatusIconBar != null)
            {
                mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.mStatusIconBar.sync(mLinkedEntity);
            }
        }
        else 
        {
            cPlayer mainPlayer = cPlayer.getMainPlayer();
            if (mainPlayer != null && mainPlayer.mPlayerWindow != null && mainPlayer.mPlayerWindow.mWindow_PlayerStats != null) 
            {
                mainPlayer.mPlayerWindow.mWindow_PlayerStats.syncCompanion_StatusOnly(mLinkedEntity);
            }
        }
    }

    public void clearAll(bool syncGUINow) 
    {
        // Every used slot is deactivated before mTotal drops to zero, so findFree later reuses the
        // same cStatus objects instead of allocating new ones.
        for (int i = 0; i < mTotal; i++)
        {
            mStatusArray[i].setActive(false, true);
        }

        mTotal = 0;

        for (int i = 0; i < mHasStatus.Length; i++)
        {
            mHasStatus[i] = false;
        }

        if (syncGUINow) { syncGUI(); }
    }

    public bool addStatus(cStatusData statusDataIn, float timeAndStrengthMultIn, bool processFirstTickNow, bool syncGUINow, ref cStatus statusRef)
    {
        // A positive mStrengthMult_Max caps the multiplier, and zero or less means no cap. Harmful
        // statuses are then halved and capped at 10, so a request of 4.0 becomes 2.0 and a request
        // of 30.0 becomes 10.0.
        if (statusDataIn.mStrengthMult_Max > 0) 
        {
            timeAndStrengthMultIn = Mathf.Min(timeAndStrengthMultIn, statusDataIn.mStrengthMult_Max);
        }

        if (!statusDataIn.mIsBeneficial)
        {
            timeAndStrengthMultIn *= 0.5f;
            if (timeAndStrengthMultIn > 10.0f) { timeAndStrengthMultIn = 10.0f; }
        }

        cStatus refreshingStatus = getStatus(statusDataIn);
        if (refreshingStatus != null)
        {
            // The status is refreshed only if the new multiplier is at least the current one. A
            // weaker application returns false and changes nothing, though statusRef still
            // receives the existing status.
            if (refreshingStatus.mStrengthMult <= timeAndStrengthMultIn)
            {
                refreshingStatus.mStrengthMult = timeAndStrengthMultIn;
                // Duration scales 60% with the multiplier on top of a fixed 40% base: a base of 10
                // ticks at multiplier 2 gives 10*2*0.6 + 10*0.4 = 16 ticks.
                refreshingStatus.mNumberOfTicksLeft = (int)(statusDataIn.mTick_Total_Base * timeAndStrengthMultIn * 0.6f + statusDataIn.mTick_Total_Base * 0.4f);

                refreshingStatus.mTickDurationLeft = statusDataIn.mTick_Duration_Base;

                // On refresh, only statuses with base type 0 run their per-tick action at once. A
                // new status instead stores the request in mJustBeenInit_PlayFirstTickNow.
                if (processFirstTickNow && refreshingStatus.mStatusData.mBaseType == 0) 
                {
                    cActionManager.processAction(refreshingStatus.mStatusData.mActionPerTick, mLinkedEntity, mLinkedEntity.mControlledByPlayer, mLinkedEntity.getCharacter(), refreshingStatus.mStrengthMult, null, null, null);
                }
                statusRef = refreshingStatus;
                return true;
            }
            else 
            {
                statusRef = refreshingStatus;
                return false; 
            }
        }
        else 
        {
            refreshingStatus = findFree();
            // A reused slot can carry values from its previous status, so the extra value and buff
            // copies are cleared before the new data is written.
            refreshingStatus.mExtraValue_ForMiscPurposes = 0;
            refreshingStatus.mBuff_Copy = null;

            refreshingStatus.mStatusData = statusDataIn;
            refreshingStatus.mStrengthMult = timeAndStrengthMultIn;
            refreshingStatus.mNumberOfTicksLeft = (int)(statusDataIn.mTick_Total_Base * timeAndStrengthMultIn * 0.6f + statusDataIn.mTick_Total_Base * 0.4f);
            refreshingStatus.mTickDurationLeft = statusDataIn.mTick_Duration_Base;

            mHasStatus[statusDataIn.mIndexInDatabase] = true;
            refreshingStatus.setActive(true, true);
            refreshingStatus.respawnGameObjectOnly_FromEntityInScope();
            refreshingStatus.mJustBeenInit_PlayFirstTickNow = processFirstTickNow;

            if (statusDataIn.mBuffs != null) 
            {
                // Each status gets its own new array of cBuff objects built from the data's buffs
                // at multiplier 1.0.
                refreshingStatus.mBuff_Copy = new cBuff[statusDataIn.mBuffs.Length];
                for (int i = 0; i < statusDataIn.mBuffs.Length; i++)
                {
                    refreshingStatus.mBuff_Copy[i] = new cBuff(statusDataIn.mBuffs[i], 1.0f);
                }
            }

            if (syncGUINow) { syncGUI(); }
            statusRef = refreshingStatus;
            return true;
        }
    }

    public bool removeStatus(cStatusData statusDataIn, bool syncGUINow)
    {
        cStatus refreshingStatus = getStatus(statusDataIn);
        if (refreshingStatus != null)
        {
            // Only the slot is deactivated and mTotal stays the same, so the slot remains in range
            // for findFree to reuse.
            mHasStatus[statusDataIn.mIndexInDatabase] = false;
            refreshingStatus.setActive(false, false);

            if (syncGUINow) { syncGUI(); }
            return true;
        }
        else 
        {
            return false;
        }
    }

    public bool removeStatus(cStatus statusIn, bool syncGUINow)
    {
        if (statusIn != null)
        {
            mHasStatus[statusIn.mStatusData.mIndexInDatabase] = false;
            statusIn.setActive(false, false);

            if (syncGUINow) { syncGUI(); }
            return true;
        }
        else 
        {
            // A null status still triggers a GUI sync when asked, and returns false.
            if (syncGUINow) { syncGUI(); }
            return false;
        }
    }

    public bool removeAllHarmful(bool syncGUINow) 
    {
        bool res = false;

        // Returns true if at least one harmful status was removed, and syncs the GUI only in that
        // case.
        for (int i = 0; i < mTotal; i++)
        {
            if (mStatusArray[i] != null && mStatusArray[i].mIsActive && !mStatusArray[i].mStatusData.mIsBeneficial)
            {
                mHasStatus[mStatusArray[i].mStatusData.mIndexInDatabase] = false;
                mStatusArray[i].setActive(false, false);
                res = true;
            }
        }

        if (res && syncGUINow) { syncGUI(); }
        return res;
    }

    private cStatus findFree() 
    {
        // An inactive slot below mTotal is reused first. Only when none is free does mTotal grow,
        // with the array enlarged by five if full and a cStatus created only where the slot has
        // never held one.
        for (int i = 0; i < mTotal; i++)
        {
            if (!mStatusArray[i].mIsActive) 
            {
                return mStatusArray[i];
            }
        }

        if (mTotal >= mStatusArray.Length) 
        {
            System.Array.Resize(ref mStatusArray, mStatusArray.Length + 5);
        }

        if (mStatusArray[mTotal] == null) 
        {
            mStatusArray[mTotal] = new cStatus(this);
        }

        mTotal++;
        return mStatusArray[mTotal - 1];
    }

    public void updateManual(float deltaTime) 
    {
        if (mTotal <= 0)
        {
            return;
        }

        // Reset on each call so that one recalculation and GUI sync cover every status that
        // changed this frame.
        mIsEntityRecalcNeeded = false;
        for (int i = 0; i < mTotal; i++)
        {
            if (mStatusArray[i].mIsActive)
            {
                if (!mStatusArray[i].updateManual_ReturnFalseForResyncNeeded(deltaTime))
                {
                    mIsEntityRecalcNeeded = true;
                }
            }
        }

        if (mIsEntityRecalcNeeded)
        {
            mLinkedEntity.recalc_Entity(true);
            syncGUI();
        }
    }
}
