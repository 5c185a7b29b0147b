/*
 * Keeps the game's switch records in a static table that is filled once at load, plus a separate
 * table of level-temporary switches whose active flags can be cleared per level. Setup runs in
 * order: setArraySize allocates the tables, cr appends each switch at the next free slot and
 * counts it for its POI, and completeLoadDatabase then hands every POI-owned switch to that POI's
 * prosperity data. The plain lookups index mData directly, while the Safe variants return null or
 * false for indices out of range.
 */
using UnityEngine;

public class DBSwitch
{
    public static cSwitchData[] mData;
    public static cSwitchData[] mData_LevelTemporary;
    /// <summary>
    /// Number of switches created by cr so far, which is also the slot the next cr writes into.
    /// </summary>
    public static int mTotal = 0;
    public static DBSwitch mInstance = null;

    /// <summary>
    /// Empty here; being virtual, a derived class can override it to fill the table.
    /// </summary>
    public virtual void loadDatabase()
    {

    }

    public static void resetLevelTemporarySwitches()
    {
        if (mData_LevelTemporary != null)
        {
            for (int a = 0; a < mData_LevelTemporary.Length; a++)
            {
                mData_LevelTemporary[a].mIsActive = false;
            }
        }
    }

    /// <summary>
    /// Each table is allocated only while it is still null, so a later call with another size keeps
    /// the existing arrays. The level-temporary table is built only for a positive size, with every
    /// entry created up front and numbered by its own position.
    /// </summary>
    public static void setArraySize(int sizeIn, int levelTemporarySizeIn = 0)
    {
        if (mData == null)
        {
            mData = new cSwitchData[sizeIn];
        }
        if (mData_LevelTemporary == null && levelTemporarySizeIn > 0)
        {
            mData_LevelTemporary = new cSwitchData[levelTemporarySizeIn];
            for (int a = 0; a < levelTemporarySizeIn; a++)
            {
                mData_LevelTemporary[a] = new cSwitchData();
                mData_LevelTemporary[a].mIndexInDatabase = a;
            }

            resetLevelTemporarySwitches();
        }
    }

    public static cSwitchData get(int indexIn)
    {
        return mData[indexIn];
    }
    public static cSwitchData getSafe(int indexIn)
    {
        if (indexIn >= 0 && indexIn < mData.Length)
        {
            return mData[indexIn];
        }

        return null;
    }
    /// <summary>
    /// Like getSafe, but index 0 also yields null.
    /// </summary>
    public static cSwitchData getSafe_MustNotBe0(int indexIn)
    {
        if (indexIn >= 1 && indexIn < mData.Length)
        {
            return mData[indexIn];
        }

        return null;
    }

    public static cSwitchData getSafe_LevelTemporary(int indexIn)
    {
        if (mData_LevelTemporary == null)
        {
            return null;
        }

        if (indexIn >= 0 && indexIn < mData_LevelTemporary.Length)
        {
            return mData_LevelTemporary[indexIn];
        }

        return null;
    }

    public static bool hasBeenActivated(int indexIn)
    {
        return mData[indexIn].mIsActive;
    }

    public static bool hasBeenActivatedSafe(int indexIn)
    {
        if (indexIn >= 0 && indexIn < mData.Length)
        {
            return mData[indexIn].mIsActive;
        }

        return false;
    }

    public static bool hasBeenActivated_ANDISPERMANENT(int indexIn)
    {
        return mData[indexIn].mIsActive == true && mData[indexIn].mIsPermanent;
    }

    /// <summary>
    /// True only for a switch in range that is still inactive and has a lock attached.
    /// </summary>
    public static bool hasLockThatNeedsAttention_Safe(int indexIn)
    {
        if (indexIn >= 0 && indexIn < mData.Length)
        {
            if (mData[indexIn].mIsActive == false)
            {
                if (mData[indexIn].mLock != null)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The switch is always stored at slot mTotal, whatever indexIn says; indexIn is only compared
    /// so that a gap between the caller's numbering and creation order gets logged. Example: after
    /// three switches, cr(4, ...) is stored at slot 3 and logs label 4, real index 3.
    /// </summary>
    public static cSwitchData cr(int indexIn, bool isPermanentIn = true, cAction action_OnActivateIn = null, cAction action_OnDeactivateIn = null, string nameIn = "", cLock lockIn = null, cFlag flagIn = null, cPOIData belongToPOIData = null)
    {
        cSwitchData a = new cSwitchData();

        mData[mTotal] = a;

        if (indexIn != mTotal)
        {
            cUtil.log(cTextCol.red("IMPORTANT ERROR! Switch index doesnt match real one! Indexlabel=" + indexIn + ", real index=" + mTotal));
        }

        a.mName = nameIn;
        a.mIndexInDatabase = mTotal;
        a.mIsPermanent = isPermanentIn;
        a.mAction_OnActivate = action_OnActivateIn;
        a.mAction_OnDeactivate = action_OnDeactivateIn;
        a.mLock = lockIn;
        a.mFlagData = flagIn;
        a.mBelongsToPOIData = belongToPOIData;
        // Only the POI's count is raised here; the switch itself is passed to the POI in
        // completeLoadDatabase, once all switches exist.
        if (belongToPOIData != null)
        {
            belongToPOIData.mProsperityData.mSwitch_INITDATABASEPRECOUNT++;
        }

        mTotal++;
        return a;
    }

    /// <summary>
    /// Clears only the active flags of created switches; permanence, actions and the
    /// level-temporary table stay as they are.
    /// </summary>
    public static void resetToEmpty_ForNewGame()
    {
        for (int a = 0; a < DBSwitch.mTotal; a++)
        {
            mData[a].mIsActive = false;
        }
    }

    public static void completeLoadDatabase()
    {
        for (int a = 0; a < mTotal; a++)
        {
            if (mData[a].mBelongsToPOIData != null)
            {
                mData[a].mBelongsToPOIData.mProsperityData.addSwitchToArray(mData[a]);
            }
        }
    }
}
