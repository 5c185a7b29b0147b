/*
 * Lightweight records for map entities, kept in a static pool so that placeholders are reused.
 * mStaticArrayTotal counts the ones in use. Clearing the pool only resets that count, and the
 * objects are reset and handed out again later.
 */
using UnityEngine;

public class cEntityPlaceholder
{
    public const int STATE_INACTIVE = 0;
    public const int STATE_ALIVE = 1;
    public const int STATE_DEAD = 2;
    public const int STATE_DEAD_BUTCANBEREVIVED = 3;

    public cEntityData mEntityData;
    public cEntity mLinkedEntity;

    public int mCurrentState = STATE_ALIVE;
    public cMapPosition mMapPosition = new cMapPosition(0,0,0);
    public cMapPosition mMapPosition_FromMapLoad = new cMapPosition(0,0,0);
    public float mCurrentHP;

    public bool mLegitimateKill = true;

    public cFactionData mCurrentFaction;
    public cCharacterData mCharacterData;
    public cEntityExtension_Status mExtension_Status;

    public bool mSummon_IsASummon = false;
    public float mSummon_TimeLeft;

    public bool mIsRandomMiniBoss;

    public static cEntityPlaceholder[] mStaticArray = new cEntityPlaceholder[50];
    public static int mStaticArrayTotal = 0;

    public cEntityPlaceholder() { }

    public void reset() 
    {
        // Only these fields are restored; entity data, map positions, HP and summon time keep
        // their earlier values until the caller sets them.
        mCurrentState = STATE_ALIVE;
        mCharacterData = null;
        mExtension_Status = null;
        mSummon_IsASummon = false;
        mLegitimateKill = true;
        mIsRandomMiniBoss = false;
        mCurrentFaction = null;
    }

    public void resetFromRespawn()
    {
        mCurrentFaction = mEntityData != null ? mEntityData.mFaction : null;
    }

    public void setState(int stateIn)
    {
        mCurrentState = stateIn;
    }

    public void setEntityData(cEntityData e) 
    {
        mEntityData = e;
        mCurrentFaction = e!=null?e.mFaction:null;
    }

    public bool shouldBeDisplayedOnMapPresenter() 
    {
        // Alive and dead-but-revivable placeholders are shown, while inactive and fully dead ones
        // are not.
        return mCurrentState != STATE_DEAD && mCurrentState != STATE_INACTIVE;
    }

    public static cEntityPlaceholder container_SpawnNew() 
    {
        cEntityPlaceholder entityPlaceholder = container_FindFree();
        entityPlaceholder.reset();
        return entityPlaceholder;
    }

    public static cEntityPlaceholder container_FindFree()
    {
        // When the array is full it grows by 50 and a new placeholder fills the next slot.
        // Otherwise, an object left in that slot by an earlier use is reset and reused.
        if (mStaticArrayTotal >= mStaticArray.Length)
        {
            System.Array.Resize(ref mStaticArray, mStaticArray.Length + 50);
        }
        else if (mStaticArray[mStaticArrayTotal] != null)
        {
            mStaticArray[mStaticArrayTotal].reset();
            mStaticArrayTotal++;
            return mStaticArray[mStaticArrayTotal - 1];
        }

        cEntityPlaceholder newPlaceholder = new cEntityPlaceholder();
        mStaticArray[mStaticArrayTotal] = newPlaceholder;
        mStaticArrayTotal++;

        return newPlaceholder;
    }

    public static void container_EnsureSize(int sizeIn)
    {
        // Grows to sizeIn plus a margin of 50: with length 50, a sizeIn of 60 gives 110 slots,
        // while a sizeIn of 49 leaves the array unchanged.
        if (sizeIn >= mStaticArray.Length)
        {
            System.Array.Resize(ref mStaticArray, sizeIn + 50);
        }
    }

    public static void container_ClearAll()
    {
        mStaticArrayTotal = 0;
    }
}
