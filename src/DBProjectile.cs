using UnityEngine;
using UnityEngine.Tilemaps;
using System;

using static DBEntity;
using static DBItem;

/// <summary>
/// Static table of projectile types plus a pool of shared prefabs. setArraySize must run before cr,
/// get or uniquePrefab_ResolveFromPrefab, since both arrays start null.
/// </summary>
public class DBProjectile {

    // BaseType  -  Basically and ID of what type of data this is, this gets used along
    //              with some processing related booleans to calculate the type of data lookup to use

    // BASE01 -> Item
    public const int BASETYPE_ITEMBASED = 1;

    // BASE02 -> Item|SpecialPower
    public const int BASETYPE_ITEMBASED_SPECIALPOWER = 2;

    public const int BASETYPE_ENEMY_MELEE_INVISIBLE = 3;
    public const int BASETYPE_ENEMY_RANGED_UNIQUEPREFAB = 4;
    public const int BASETYPE_ENEMY_LEAP = 5;
    public const int BASETYPE_PLAYER_RANGED_UNIQUEPREFAB = 6;
    public const int BASETYPE_MINING = 7;
    public const int BASETYPE_FISHING = 8;

    public static cProjectileData mDefaultProjectileData_MapObject;
    public static cProjectileData mDefaultProjectileData_EnemyMelee;
    public static cProjectileData mDefaultProjectileData_EnemyLeap;

    public virtual void loadDatabase() {

    }

    /// <summary>
    /// Only the first call allocates; later calls keep the existing arrays and ignore the new sizes
    /// and prefab. The default prefab always lands at index zero, which cr relies on when no prefab
    /// is given.
    /// </summary>
    public static void setArraySize(int sizeIn, int unqiuePrefabDataSizeIn, GameObject defaultPrefabIn) {
        if (mData == null) {
            mData = new cProjectileData[sizeIn];
        }

        if (mUniquePrefabData == null) {
            mUniquePrefabData = new cUniquePrefabData[unqiuePrefabDataSizeIn];

            // By default we resolve the default prefab at index zero
            // Also resolving the initial capacity size for the projectiles to 60
            uniquePrefab_ResolveFromPrefab(defaultPrefabIn, 60);
        }
    }

    /// <summary>
    /// No bounds check; an index outside 0..mTotal-1 either throws or returns an unfilled null
    /// slot.
    /// </summary>
    public static cProjectileData get(int indexIn) {
        return mData[indexIn];
    }

    /// <summary>
    /// Only guards the array length, so an index at or above mTotal but below the capacity still
    /// returns null.
    /// </summary>
    public static cProjectileData getSafe(int indexIn) {
        if (indexIn >= 0 && indexIn < mData.Length) {
            return mData[indexIn];
        }

        return null;
    }

    /// <summary>
    /// Linear search by reference, so each prefab is registered once and later callers share the
    /// same entry. The size argument only applies when a new entry is created.
    /// </summary>
    public static cUniquePrefabData uniquePrefab_ResolveFromPrefab(GameObject prefabIn, int arraySizeInIfNew=10) {
        // Check if the prefab is listed in our mUniquePrefabData object, if so then we don't need to do anything,
        // Otherwise we need to insert the object into the container, and then return it, (which we need to do during runtime),
        // Give the object a complete projectile poolsize / initialize the object pool data
        // We keep track of the object size but don't enforce it, if the object pool range controllers go above capacity
        // then they simply instantiate more, we don't enforce a hard limit on this

        for (int i = 0; i < mUniquePrefabData_Total; i++) {
            if (mUniquePrefabData[i].mPrefab == prefabIn) {
                return mUniquePrefabData[i];
            }
        }

        // The entry's index is taken before the count is incremented, so it matches its slot in
        // mUniquePrefabData. Overflowing the capacity given to setArraySize throws.
        cUniquePrefabData newData = new cUniquePrefabData(mUniquePrefabData_Total);
        mUniquePrefabData[mUniquePrefabData_Total] = newData;
        mUniquePrefabData_Total++;

        newData.mPrefab = prefabIn;
        newData.init_AsProjectile(arraySizeInIfNew);

        // Just checking if the new object has a Spine2D component to it
        newData.mIsSpineBased = (UnityEngine.Object)prefabIn.GetComponent<Spine.Unity.SkeletonAnimation>() != (UnityEngine.Object)null;

        return newData;
    }

    /// <summary>
    /// Appends one entry at mTotal and hands it back through refIn. Entries are indexed in call
    /// order, so calls must happen in a fixed order for indices to stay stable.
    /// </summary>
    public static void cr(ref cProjectileData refIn, GameObject uniquePrefabIn,
        int baseTypeIn, bool isRangedAttack,
        float probabilityIn,
        bool destroyOnEnemyHit=true, bool destroyOnMapObjectHit=true, bool destroyOnTerrainHit = true,
        float lifespanIn=1.0f, float speedIn_0IfStatic=1.0f, float scaleIn=1.0f,
        float scalingOverTimeIn_0IfNone=0.0f, float rotationOverTimeIn_0IfNone=0.0f,
        float projectForwardsOnCreation_ByAmount=0.0f, bool parentToSourceEntity=false,
        float reenableCollisionEveryMS=0.0f, bool homingEnabled=false,
        bool homingFollowDirection=false, bool homingAllowHitOtherEntites=false,
        bool useDefaultSpriteIfNoneSpecified = true,
        bool setRotationToDirection = false,
        string linkedEntityAnimationName = null,
        cSpineHelper_TrackAnimContainer spine_ExtraAnimation = null,
        cAction actionOnHitEntity = null,
        bool processImportantMapObjects=false
        ) {

        refIn = new cProjectileData();
        mData[mTotal] = refIn;

        // Lets holders of the data find its slot in mData again.
        refIn.mIndexInContainer = mTotal;

        if (uniquePrefabIn != null) {
            refIn.mUniquePrefabData = uniquePrefab_ResolveFromPrefab(uniquePrefabIn, mUniquePrefabData_DefaultSize);
        }
        else {
            // Falls back to the default prefab registered by setArraySize.
            refIn.mUniquePrefabData = mUniquePrefabData[0];
        }

        refIn.mBase_Type = baseTypeIn;
        refIn.mBase_IsRangedAttack = isRangedAttack;
        refIn.mBase_Probability = probabilityIn;

        refIn.mDestroy_OnEnemyHit = destroyOnEnemyHit;
        refIn.mDestroy_OnMapObjectHit = destroyOnMapObjectHit;
        refIn.mDestroy_OnTerrainHit = destroyOnTerrainHit;

        refIn.mBehaviour_Lifespan = lifespanIn;
        refIn.mBehaviour_Velocity_0IfStatic = speedIn_0IfStatic;
        refIn.mBehaviour_Scale = scaleIn;

        refIn.mBehaviour_Scaling_OverTime_0IfNone = scalingOverTimeIn_0IfNone;
        refIn.mBehaviour_Rotation_OverTime_0IfNone = rotationOverTimeIn_0IfNone;

        refIn.mBehaviour_ProjectForwardsOnCreation_ByAmount = projectForwardsOnCreation_ByAmount;
        refIn.mBehaviour_ParentToSourceEntity = parentToSourceEntity;

        refIn.mBehaviour_ReEnableCollisionEveryMS = reenableCollisionEveryMS;

        refIn.mBehaviour_Homing_Enabled = homingEnabled;
        refIn.mBehaviour_Homing_FollowDirection = homingFollowDirection;
        refIn.mBehaviour_Homing_AllowHitOtherEntities = homingAllowHitOtherEntites;

        refIn.mAppearance_UseDefaultSpriteIfNoneSpecified = useDefaultSpriteIfNoneSpecified;
        refIn.mAppearance_SetRotationToDirection = setRotationToDirection;
        refIn.mAppearance_LinkedEntityAnimationName = linkedEntityAnimationName;

        refIn.mAppearance_Spine_ExtraAnimation = spine_ExtraAnimation;


        refIn.mProcess_Action_OnHitEntity = actionOnHitEntity;

        refIn.mProcess_CanProcessImportantMapObjects = processImportantMapObjects;

        // Incremented last so mTotal counts only fully filled entries.
        mTotal++;
    }

    public static cProjectileData[] mData = null;
    public static int mTotal = 0;

    public static DBProjectile mInstance = null;

    public static cUniquePrefabData[] mUniquePrefabData = null;
    public static int mUniquePrefabData_Total = 0;
    public static int mUniquePrefabData_DefaultSize = 10;

}
