/*
 * Stores unlock conditions in a static table and runs a pool of world-space HP bars. DBLock.mData
 * is filled by cr in call order after setArraySize, and resetToEmpty_ForNewGame re-locks every
 * registered lock. Each cLock has a type code, generic int and float requirement slots whose
 * meaning depends on that type, and an optional child lock; locking, unlocking and copying walk
 * that chain recursively. cMapHPBar instances come from a shared static array through
 * container_SpawnNew, ease their fill toward a target each frame, and go back to the pool when
 * deactivated.
 */
using System;
using UnityEngine;


public class DBLock
{
    public static cLock[] mData;
    public static int mTotal = 0;
    public static DBLock mInstance;




    //Instantiate.
    public virtual void loadDatabase()
    {

    }


    //Will call this when creating a new game.
    public static void resetToEmpty_ForNewGame()
    {
        // Re-locks each entry together with its whole chain of child locks.
        for ( int i = 0; i < mTotal; ++i )
        {
            mData[ i ].setAllLocked();
        }
    }



    public static void setArraySize( int sizeIn )
    {
        if ( mData == null )
        {
            // Allocated only on the first call; later calls keep the existing array whatever size
            // they pass.
            mData = new cLock[ sizeIn ];
        }
    }




    public static cLock get( int indexIn )
    {
        return mData[ indexIn ];
    }


    public static cLock getSafe( int indexIn )
    {
        if ( indexIn >= 0 && indexIn < mData.Length )
        {
            return mData[ indexIn ];
        }
        else
        {
            return null;
        }
    }


    public static void cr( int countIn, cLock lockIn )
    {
        // countIn is not read; the lock's database index is simply the next free slot, and writing
        // past the capacity throws.
        mData[ mTotal ] = lockIn;
        lockIn.mIndexInDatabase = mTotal;

        ++mTotal;
    }


    public static void cr( int countIn, ref cLock lockRef, cLock lockIn )
    {
        // Stores the lock the same way as the other overload, and also hands it back through
        // lockRef so the caller's variable points at the registered instance.
        mData[ mTotal ] = lockIn;
        lockRef = lockIn;

        ++mTotal;
    }
}

public class cLock
{
    /// <summary>
    /// These values go in mLockType; the helper methods below fix what the requirement slots mean
    /// for each type.
    /// </summary>
    public const int LOCKTYPE_PLAYER_LEVEL = 1;
    public const int LOCKTYPE_ITEM_REQUIREMENT = 2;
    public const int LOCKTYPE_STAGE_COMPLETE = 3;
    public const int LOCKTYPE_PLAYER_SKILL_LEVEL = 4;
    public const int LOCKTYPE_QUEST_WAITFORUNLOCK = 5;
    public const int LOCKTYPE_CRAFT_EXPERIMENT = 6;
    public const int LOCKTYPE_ABILITYCOINCOST = 7;
    public const int LOCKTYPE_ATTRIBUTE_REQUIREMENT = 8;
    public const int LOCKTYPE_WAIT_GENERIC = 200;

    public int mIndexInDatabase;
    public string mName;
    public string mDescription_;
    public int mLockType;
    /// <summary>
    /// Meaning per type, as the helpers set them: item index with quantity in Int2, stage or quest
    /// index, required player level, coin cost, attribute index 0 to 4 (STR, DEX, END, ITL, WIS)
    /// with the required value in Int2, or skill index with required level in Int2.
    /// </summary>
    public int mRequirementInt1;
    public int mRequirementInt2;
    public float mRequirementFloat1;
    public float mRequirementFloat2;
    public bool mAlwaysCheckLock_IsUnlockedStoredElsewhereInGame;
    public cAction mActionWhenUnlocked;
    public cLock mChildLock;
    public bool mIsLocked = true;
    /// <summary>
    /// Private, so it is set only through cr or the copy constructor; every helper leaves it at
    /// true.
    /// </summary>
    private bool mPermanentlyUnlockedWhenFirstUnlocked = true;



    public cLock()
    {

    }


    /// <summary>
    /// Copies every field. mActionWhenUnlocked is assigned directly rather than cloned, while the
    /// child chain is rebuilt with new cLock objects, so locking or unlocking the copy's chain does
    /// not touch the original's child locks.
    /// </summary>
    public cLock( cLock copyIn )
    {
        mIndexInDatabase = copyIn.mIndexInDatabase;
        mName = copyIn.mName;
        mDescription_ = copyIn.mDescription_;
        mLockType = copyIn.mLockType;
        mRequirementInt1 = copyIn.mRequirementInt1;
        mRequirementInt2 = copyIn.mRequirementInt2;
        mRequirementFloat1 = copyIn.mRequirementFloat1;
        mRequirementFloat2 = copyIn.mRequirementFloat2;
        mAlwaysCheckLock_IsUnlockedStoredElsewhereInGame = copyIn.mAlwaysCheckLock_IsUnlockedStoredElsewhereInGame;
        mIsLocked = copyIn.mIsLocked;
        mPermanentlyUnlockedWhenFirstUnlocked = copyIn.mPermanentlyUnlockedWhenFirstUnlocked;
        mActionWhenUnlocked = copyIn.mActionWhenUnlocked;

        //Deep copy the child lock.
        if ( copyIn.mChildLock != null )
        {
            mChildLock = new cLock( copyIn.mChildLock );
        }
    }


    /// <summary>
    /// Sets this lock and then, recursively, every lock in its child chain; the walk stops at the
    /// first null mChildLock.
    /// </summary>
    public void setAllLocked()
    {
        mIsLocked = true;

        if ( mChildLock != null )
        {
            mChildLock.setAllLocked();
        }
    }


    public void setAll___UNLocked()
    {
        mIsLocked = false;

        if ( mChildLock != null )
        {
            mChildLock.setAll___UNLocked();
        }
    }



    //Helpers
    public static cLock cr_ItemReq( cItemData itemDataIn, int quantityIn = 1, string nameIn = null, string descriptionIn = null, cAction actionOnUnlockedIn = null )
    {
        // Stores the item's database index in Int1 and the quantity in Int2; a null itemDataIn
        // throws when its index is read.
        return cr( LOCKTYPE_ITEM_REQUIREMENT, itemDataIn.mIndexInDatabase, quantityIn, 0, 0, nameIn, descriptionIn, actionOnUnlockedIn );
    }


    public static cLock cr_StageComplete( int stageIndexIn )
    {
        return cr( LOCKTYPE_STAGE_COMPLETE, stageIndexIn );
    }


    public static cLock cr_Quest_WaitForUnlock( cQuestData questIn )
    {
        return cr( LOCKTYPE_QUEST_WAITFORUNLOCK, questIn.mIndexInArray );
    }


    public static cLock cr_WaitGeneric()
    {
        return cr( LOCKTYPE_WAIT_GENERIC );
    }


    public static cLock cr_CraftExperiment()
    {
        return cr( LOCKTYPE_CRAFT_EXPERIMENT );
    }


    public static cLock cr_AbilityCoinCost( int costIn, cLock childLockIn = null )
    {
        // The named childLock argument skips the name, description and action parameters, which
        // keep their null defaults.
        return cr( LOCKTYPE_ABILITYCOINCOST, costIn, childLock: childLockIn );
    }


    public static cLock cr_PlayerLevel( int levelIn, cAction actionOnUnlockedIn = null, cLock childLockIn = null, string nameIn = null, string descriptionIn = null )
    {
        return cr( LOCKTYPE_PLAYER_LEVEL, levelIn, 0, 0, 0, nameIn, descriptionIn, actionOnUnlockedIn, true, childLockIn );
    }


    public static cLock cr_Attribute_STR( int valIn, cLock childLockIn = null )
    {
        return cr( LOCKTYPE_ATTRIBUTE_REQUIREMENT, 0, valIn, childLock: childLockIn );
    }


    public static cLock cr_Attribute_DEX( int valIn, cLock childLockIn = null )
    {
        return cr( LOCKTYPE_ATTRIBUTE_REQUIREMENT, 1, valIn, childLock: childLockIn );
    }


    public static cLock cr_Attribute_END( int valIn, cLock childLockIn = null )
    {
        return cr( LOCKTYPE_ATTRIBUTE_REQUIREMENT, 2, valIn, childLock: childLockIn );
    }


    public static cLock cr_Attribute_ITL( int valIn, cLock childLockIn = null )
    {
        return cr( LOCKTYPE_ATTRIBUTE_REQUIREMENT, 3, valIn, childLock: childLockIn );
    }


    public static cLock cr_Attribute_WIS( int valIn, cLock childLockIn = null )
    {
        return cr( LOCKTYPE_ATTRIBUTE_REQUIREMENT, 4, valIn, childLock: childLockIn );
    }


    public static cLock cr_SkillReq( cSkillData skillIn, int reqIn, cLock childLockIn = null )
    {
        return cr( LOCKTYPE_PLAYER_SKILL_LEVEL, skillIn.mIndexInDatabase, reqIn, childLock: childLockIn );
    }


    private static cLock cr( int lockTypeIn, int reqInt1 = 0, int reqInt2 = 0, float reqFloat1 = 0, float reqFloat2 = 0, string nameIn = null, string descriptionIn = null,
                             cAction actionWhenUnlockedIn = null, bool permanentlyUnlockedWhenFirstUnlocked = true, cLock childLock = null )
    {
        // Builds a free-standing lock. It enters DBLock.mData only when passed to DBLock.cr, and
        // mIsLocked keeps its default of true.
        cLock newLock = new cLock();
        newLock.mLockType = lockTypeIn;
        newLock.mRequirementInt1 = reqInt1;
        newLock.mRequirementInt2 = reqInt2;
        newLock.mRequirementFloat1 = reqFloat1;
        newLock.mRequirementFloat2 = reqFloat2;
        newLock.mName = nameIn;
        newLock.mDescription_ = descriptionIn;
        newLock.mPermanentlyUnlockedWhenFirstUnlocked = permanentlyUnlockedWhenFirstUnlocked;
        newLock.mActionWhenUnlocked = actionWhenUnlockedIn;
        newLock.mChildLock = childLock;

        return newLock;
    }
}

public class cMapHPBar : MonoBehaviour
{
    /// <summary>
    /// Holds every bar created by container_FindFree; it starts with 40 slots and grows by 14 when
    /// full.
    /// </summary>
    public static cMapHPBar[] mStaticArray = new cMapHPBar[40];
    public static int mStaticArrayTotal = 0;
    /// <summary>
    /// One past the highest pool slot handed out since the last clear; container_ClearAll_ walks
    /// only this many slots.
    /// </summary>
    public static int mStaticArrayTotalInUse = 0;
    public bool mCreatedFromPool;
    public bool mIsActive;
    public bool mIsActive_HasBeenSetYet;
    /// <summary>
    /// While false, the next set or set_Immediate jumps the displayed fill straight to the new
    /// value instead of animating toward it.
    /// </summary>
    public bool mHasBeenSetSinceSpawning;
    public cEntity mLinked_Entity;
    public cMapObject mLinked_MapObject;

    /// <summary>
    /// mCurrent is the fill fraction that sync draws and mTarget is the fraction it moves toward in
    /// Update; both stay between 0 and 1.
    /// </summary>
    private cPercChanger mPercChanger_Bar = new cPercChanger( 1.0f, 1.0f, 0.15f );
    private Transform mTransform_HPBar;
    public SpriteRenderer[] mSpriteRendererArray;
    /// <summary>
    /// A bar hides at full health only when both this and mSetInvisibleIfFull are true; the latter
    /// is reset on each spawn and cleared for player entities.
    /// </summary>
    private bool mSetInvisibleWhenFull = true;
    private bool mSetInvisibleIfFull = true;
    [NonSerialized]public Vector2 mOriginalScale;




    public void initFromJustSpawned( bool createdFromPool )
    {
        // Expects the bar graphic to be the first child; sync scales that child, not this object.
        mTransform_HPBar = transform.GetChild(0).transform;
        mCreatedFromPool = createdFromPool;
        mHasBeenSetSinceSpawning = false;

        mOriginalScale = transform.localScale;
    }

   


    public cMapHPBar setActive( bool valIn )
    {
        // A repeated call for a state already applied does nothing, so the unlinking and
        // reparenting on deactivation run only once; mIsActive_HasBeenSetYet lets the very first
        // call through even for false.
        if ( valIn == mIsActive && mIsActive_HasBeenSetYet )
        {
            return this;
        }

        mIsActive_HasBeenSetYet = true;

        if ( valIn )
        {
            mIsActive = true;
            gameObject.SetActive( true );

            if ( mLinked_Entity != null  && mLinked_Entity.mEntityName != null )
            {
                mLinked_Entity.mEntityName.syncPosition( true );
            }
        }
        else
        {
            //Return ourself to the pool and unlink.
            if ( mCreatedFromPool )
            {
                // Clears the back-reference only while it still points at this bar, so a holder
                // that already has a different bar keeps it.
                if ( mLinked_Entity != null && mLinked_Entity.mMapHPBar == this )
                {
                    mLinked_Entity.mMapHPBar = null;
                }

                if ( mLinked_MapObject != null && mLinked_MapObject.mMapHPBar == this )
                {
                    mLinked_MapObject.mMapHPBar = null;
                }

                if ( cGameSettings.DONTDESTROYTRANSFORM_MAPHPBAR != null )
                {
                    transform.SetParent( cGameSettings.DONTDESTROYTRANSFORM_MAPHPBAR );
                }
                else
                {
                    DontDestroyOnLoad( this );
                }
            }

            mIsActive = false;
            gameObject.SetActive( false );
        }

        return this;
    }




    public void set( float val, float max )
    {
        // Example: val 30 and max 120 give a target of 0.25; values above max or below zero clamp
        // to 1 or 0.
        mPercChanger_Bar.setTarget( Mathf.Clamp( val / max, 0, 1 ) );

        // The first call after spawning jumps the displayed fill to the target and draws it; later
        // calls only move the target and leave the animation to Update.
        if ( !mHasBeenSetSinceSpawning )
        {
            mPercChanger_Bar.setCurrent( mPercChanger_Bar.mTarget );
            mHasBeenSetSinceSpawning = true;

            sync();
        }
    }

    public void set_Immediate( float val, float max )
    {
        // Sets current and target together so nothing animates; the block below then only records
        // that the bar has been set.
        mPercChanger_Bar.setCurrentAndTarget_AsSame( Mathf.Clamp( val / max, 0, 1 ) );
        sync();

        if ( !mHasBeenSetSinceSpawning )
        {
            mPercChanger_Bar.setCurrent( mPercChanger_Bar.mTarget );
            mHasBeenSetSinceSpawning = true;

            sync();
        }
    }




    private void sync()
    {
        mTransform_HPBar.localScale = new Vector2( mPercChanger_Bar.mCurrent, 1 );

        if ( mSpriteRendererArray != null && mSetInvisibleWhenFull && mSetInvisibleIfFull)
        {
            // At full health all renderers are switched off, and any lower value switches them
            // back on. With either flag false the renderers are left as they are.
            if ( mPercChanger_Bar.mCurrent >= 1 )
            {
                for ( int i = 0; i < mSpriteRendererArray.Length; ++i )
                {
                    mSpriteRendererArray[i].enabled = false;
                }
                return;
            }
            else
            {
                for ( int i = 0; i < mSpriteRendererArray.Length; ++i )
                {
                    mSpriteRendererArray[i].enabled = true;
                }
            }
        }

    }



    public static cMapHPBar container_SpawnNew( cEntity eIn, cMapObject moIn )
    {
        // Reuses an inactive pooled bar or creates one. The links are assigned before setActive so
        // the name sync inside it can see mLinked_Entity.
        cMapHPBar newObj = container_FindFree();

        newObj.mLinked_Entity = eIn;
        newObj.mLinked_MapObject = moIn;

        newObj.setActive( true );
        newObj.mSetInvisibleIfFull = true;
        // Renderers are enabled up front because a reused bar may have been hidden by sync at full
        // health.
        if ( newObj.mSpriteRendererArray != null )
        {
            for ( int i = 0; i < newObj.mSpriteRendererArray.Length; ++i )
            {
                if ( newObj.mSpriteRendererArray[i] != null )
                {
                    newObj.mSpriteRendererArray[i].enabled = true;
                }
            }
        }

        //final
        if ( eIn != null )
        {
            // Unity's object truth test is false when the Transform is missing or destroyed; the
            // fallback puts the bar above the sorting group at the configured offset.
            if ( eIn.mHPBarLocation )
            {
                newObj.transform.SetParent( eIn.mHPBarLocation, false );
                newObj.transform.localPosition = Vector3.zero;
            }
            else
            {
                newObj.transform.SetParent( eIn.mSortingGroup.transform, false );
                newObj.transform.localPosition = new Vector3( 0, cGameSettings.GUI_MAPHPBAR_OFFSETY, 0 );
            }

            //Always show player (for now).
            if ( eIn.mPlayerData != null )
            {
                newObj.mSetInvisibleIfFull = false;
            }
            
        }
        else if ( moIn != null )
        {
            // Map objects always use the offset position. When both eIn and moIn are null the bar
            // keeps its current parent.
            newObj.transform.SetParent( moIn.transform, false );
            newObj.transform.localPosition = new Vector3( 0, cGameSettings.GUI_MAPHPBAR_OFFSETY, 0 );
        }

        //IMPORTANT if this is omitted, the HP bar will tick down from its last position rather than come down quickly.
        newObj.mHasBeenSetSinceSpawning = false;

        return newObj;
    }


    private static cMapHPBar container_FindFree()
    {
        //Reuse an inactive one if there is one.
        for ( int i = 0; i < mStaticArrayTotal; ++i )
        {
            // The first inactive bar wins, and the in-use mark is raised to cover its slot so
            // container_ClearAll_ will reach it.
            if ( !mStaticArray[i].mIsActive )
            {
                
                if (i >= mStaticArrayTotalInUse)
                {
                    mStaticArrayTotalInUse = i + 1;
                }

                return mStaticArray[i];
            }
        }

        //Create more storage space if it's full.
        if (mStaticArrayTotal >= mStaticArray.Length)
        {
            // Example: with 40 created bars all active, the array grows to 54 and the new bar goes
            // in slot 40, which makes both counts 41.
            System.Array.Resize( ref mStaticArray, mStaticArray.Length + 14 );
        }

        //Create new if not.
        cMapHPBar newObj = cSpawnManager.spawnGUIMapHPBar().GetComponent<cMapHPBar>();

        if ( cGameSettings.DONTDESTROYTRANSFORM_MAPHPBAR != null )
        {
            newObj.transform.SetParent( cGameSettings.DONTDESTROYTRANSFORM_MAPHPBAR );
        }
        else
        {
            DontDestroyOnLoad( newObj );
        }
        newObj.initFromJustSpawned( true );

        mStaticArray[ mStaticArrayTotal ] = newObj;
        ++mStaticArrayTotal;

        mStaticArrayTotalInUse = mStaticArrayTotal;

        return newObj;
    }





    public static void container_ClearAll_()
    {
        // Walks only the slots up to the in-use mark and then resets it. Bars kept active for
        // party members are still skipped by container_FindFree, because that method checks
        // mIsActive across all created bars.
        for ( int i = 0; i < mStaticArrayTotalInUse; i++ )
        {
            //Deactivate everything except active bars linked to a party member.
            if ( mStaticArray[i].mLinked_Entity == null || !mStaticArray[i].mIsActive || mStaticArray[i].mLinked_Entity.mCreaturePartyData == null )
            {
                mStaticArray[i].setActive( false );
            }
        }

        mStaticArrayTotalInUse = 0;
    }



    public static void container_CompletelyDeleteAll_()
    {
        // Resets only the in-use mark; the created bars and their active states are left
        // untouched.
        mStaticArrayTotalInUse = 0;
    }








    public void Update()
    {
        if ( !mIsActive )
        {
            return;
        }

        // Uses a factor of 0.10 while the bar empties to zero and 1.00 otherwise; sync runs only
        // when updateDampening returns true.
        if ( mPercChanger_Bar.updateDampening( mPercChanger_Bar.mTarget <= 0.0f ? 0.10f : 1.00f ) )
        {
            sync();
        }
        else if ( mCreatedFromPool && mPercChanger_Bar.mTarget == 0 )
        {
            // When updateDampening returns false and the target is zero, a pooled bar deactivates
            // itself and goes back to the pool; bars not created from the pool stay.
            setActive( false );
        }

    }






}
