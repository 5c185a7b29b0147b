/*
 * Keeps a static registry of entity definitions that a loader fills through the virtual
 * loadDatabase. setArraySize must run before any cr call. cr builds one cEntityData from its
 * arguments, works out its attacks and total HP through the formula managers, and collects its
 * numbered sprite frames from the entity atlas. It can also append the entity to a separate
 * hunting-journal list. uniquePrefab_ResolveFromPrefab keeps a second list with one record per
 * distinct prefab, so entities that share a prefab share that record. The skin colour hooks do
 * nothing here and are left for subclasses.
 */
using UnityEngine;
using UnityEngine.U2D;

public class DBEntity
{
    //Base type relates to how the game treats it.  (AI, Hitboxes, etc)
    public const int BASETYPE_GROUNDBASED = 0;
    public const int BASETYPE_FLYING = 1;
    public const int BASETYPE_SWIMMING = 2;

    /// <summary>
    /// mTotal is both the count of filled slots and the slot the next cr call writes to.
    /// </summary>
    public static cEntityData[] mData = null;
    public static int mTotal = 0;

    //Singleton:
    public static DBEntity mInstance = null;

    //Internal:
    private static Sprite[] mSpritesForLoading = new Sprite[30];
    /// <summary>
    /// Every cr call reuses this 30-slot scratch buffer, so one sprite name can have at most 30
    /// numbered frames.
    /// </summary>
    private static int mSpriteVariations = 0;

    /// <summary>
    /// cr falls back to this collection when no audio is passed, so it has to be set before the
    /// loader runs.
    /// </summary>
    public static cAudioCollection_Entity mDefaultAudioCollection;

    public static cEntityData[] mEntityData_PlayerStartingDataArray;

    public virtual void loadDatabase()
    { }

    /// <summary>
    /// The journal array gets the same size as the main table because any entity may be included.
    /// The unique prefab array is only created for a positive size, and
    /// uniquePrefab_ResolveFromPrefab needs it to exist.
    /// </summary>
    public static void setArraySize(int sizeIn, int unqiuePrefabDataSizeIn)
    {
        if (mData == null)
        {
            mData = new cEntityData[sizeIn];
        }

        if (mHuntingJournal_OrderedEntityData == null)
        {
            mHuntingJournal_OrderedEntityData = new cEntityData[sizeIn];
        }

        if (mUniquePrefabData == null
              && unqiuePrefabDataSizeIn > 0)
        {
            mUniquePrefabData = new cUniquePrefabData[unqiuePrefabDataSizeIn];
        }
    }

    public static cEntityData get(int indexIn)
    {
        return mData[indexIn];
    }

    public static cEntityData getSafe(int indexIn)
    {
        if (indexIn < mData.Length)
        {
            return mData[indexIn];
        }
        return null;
    }

    public static cEntityData getSafe_HuntingJournal(int indexIn)
    {
        // The index is checked against the journal count rather than the array length, so slots
        // that were allocated but never filled return null.
        if (mHuntingJournal_OrderedEntityData == null
            || indexIn < 0
                || indexIn >= mHuntingJournal_OrderedEntityData_Total)
        {
            return null;
        }
        return mHuntingJournal_OrderedEntityData[indexIn];
    }

    public virtual void applySkinColor_NPC(cEntity entityIn, int skinColIndexIn)
    {
        //What this method does is relate to what skin colors the entity has within it, and apply the entity's color accordingly.
        //I.E. Some skin colors adds red for blood, and lowers the brightness of the eyes.
        //Some might add blue for armor, but the eyes would remain bright if it's a robot
    }

    public virtual void applySkinColor_Player(cEntity entityIn)
    { }

    public static void resetToEmpty_ForNewGame()
    {
        // Loops to mTotal rather than the array length, so slots that were never filled, and are
        // still null, are skipped.
        for (int i = 0; i < mTotal; i++)
        {
            mData[i].resetToEmpty_ForNewGame();
        }
    }

    public static cUniquePrefabData uniquePrefab_ResolveFromPrefab(GameObject prefabIn,
                                                                     int arraySizeInIfNew = 20)
    {
        // Records are matched by reference to the prefab. A second entity that uses the same
        // prefab gets the existing record back and creates no new one.
        for (int i = 0; i < mUniquePrefabData_Total; i++)
        {
            if (mUniquePrefabData[i].mPrefab == prefabIn)
            {
                return mUniquePrefabData[i];
            }
        }

        // A new record takes the current count as its index and goes in the next free slot.
        cUniquePrefabData cur = new cUniquePrefabData(mUniquePrefabData_Total);
        mUniquePrefabData[mUniquePrefabData_Total] = cur;
        mUniquePrefabData_Total++;
        cur.mPrefab = prefabIn;
        cur.init_AsEntity(arraySizeInIfNew);

        // The flag is set only when the prefab exists and has a Spine SkeletonAnimation component;
        // a null prefab gives false.
        cur.mIsSpineBased = (prefabIn != null && prefabIn.GetComponent<Spine.Unity.SkeletonAnimation>() != null);

        return cur;
    }

    public static void cr(ref cEntityData refIn, 
                               bool isBoss, 
                                cItemDrop[] dropIn,
                                 string spriteNameIn,
                                 int shadowOffsetX = 0,
                                 int shadowOffsetY = 0,
                                 float speedMultIn = 1,
                                  int levelIn = 1,
                                   int baseTypeIn = 0,
                                    int aiTypeIn = 0,
                                     cItemData projectileItemDataIn = null,
                                      float projectileChanceMultIn = 1,
                                       float leapChanceMultIn_0ForNone = 1f,

                                        bool isPlayerIn_NOTUSEDYET = false,
                                         cAudioCollection_Entity audioCollectionIn = null,
                                          cAction action_OnDeathIn = null,
                                           float jumpVelocityMultIn = 1,
                                            cSpecialPowerSettings specialPowerSettingsIn = null,
                                             string nameIn = null,
                                              float turretSpeedIn = 1,
                                               string dialogueSpriteNameIn = null,
                                                float attackCooldownMult = 1,
                                                 GameObject prefabIn = null,
                                                  cUniquePrefabData uniquePrefabDataIn = null,
                                                   string spineSkinName_Base = null,
                                                    cProjectileData_Container combatDataIn = null,
                                                     cSpineHelper_TrackAnimContainer spineAnim_OnInit = null,
                                                      cSpineHelper_ManualSkin_Data[] manualSkinDataIn = null,
                                                       cFactionData factionIn = null,
                                                        string entitySprite_GUIONLY = null,
                                                         bool includeInHuntingJournal = false)
    {
        refIn = new cEntityData();
        // The entry is stored in the table first and counted only at the end of the method, so
        // mIndexInContainer equals its slot.
        mData[mTotal] = refIn;
        refIn.mBaseType = baseTypeIn;
        refIn.mIndexInContainer = mTotal;
        refIn.mShadowOffsetX = shadowOffsetX;
        refIn.mShadowOffsetY = shadowOffsetY;
        refIn.mAIType = aiTypeIn;
        refIn.mAction_OnDeath = action_OnDeathIn;

        refIn.mProjectileItemData = projectileItemDataIn;
        refIn.mProjectileChanceMult = projectileChanceMultIn;
        refIn.mLeapingChanceMult = leapChanceMultIn_0ForNone;

        refIn.mDropData = dropIn;
        refIn.mLevel = levelIn;
        refIn.mSpeedMult = speedMultIn;
        refIn.mAudioCollection = audioCollectionIn == null ? mDefaultAudioCollection : audioCollectionIn;
        refIn.mSpecialPowerSettings = specialPowerSettingsIn;
        refIn.mTurretSpeed = turretSpeedIn;
        refIn.mDialogueSpriteName = dialogueSpriteNameIn;
        refIn.mAttackCooldownMult = attackCooldownMult;
        refIn.mUniquePrefab = prefabIn;
        refIn.mUniquePrefabData = uniquePrefabDataIn;
        refIn.mSpineSkinName_Base = spineSkinName_Base;
        refIn.mCombatData = combatDataIn;
        refIn.mSpineAnim_OnInit = spineAnim_OnInit;
        refIn.mFaction = factionIn;
        refIn.mSpriteNameGUIOnly = entitySprite_GUIONLY;

        if (entitySprite_GUIONLY != null)
        {
            // GUI-only sprites come from a separate atlas and are looked up only when a name is
            // given.
            refIn.mSprite_GUIOnly = cGameSettings.mSpriteAtlas_GameEntity_GUIOnly.GetSprite(entitySprite_GUIONLY);
        }

        if (manualSkinDataIn != null)
        {
            refIn.mSpine_ManualSkin = new cSpineHelper_ManualSkin(manualSkinDataIn);
        }

        refIn.mJumpVelocityMult = jumpVelocityMultIn;
        // Keep these two lines in this order. The melee formula's name requires the projectile
        // attack to be stored on refIn before it runs, and the projectile formula reads the fields
        // assigned above.
        refIn.mAttackProjectile = cFormulaManager.mInstance.calcEntityDataAttack_Enemy_Projectile_InitialStoredIntoEntityData(refIn);
        refIn.mAttackMelee = cFormulaManager.mInstance.calcEntityDataAttack_Enemy_Melee_InitialStoredIntoEntityData_ENSURECALCPROJECTILEFIRST(refIn);

        mSpriteVariations = 0;
        SpriteAtlas atlas = cGameSettings.mSpriteAtlas_GameEntity;

        // Frames are looked up as name_00 to name_09 and then name_10, name_11 and so on, stopping
        // at the first missing frame. For example, if slime_00, slime_01 and slime_02 exist, the
        // result is 3 variations. A gap hides every frame after it, and a missing _00 gives an
        // empty array.
        while (true)
        {
            if (mSpriteVariations < 10)
            {
                mSpritesForLoading[mSpriteVariations] = atlas.GetSprite(spriteNameIn + "_0" + mSpriteVariations);
            }
            else
            {
                mSpritesForLoading[mSpriteVariations] = atlas.GetSprite(spriteNameIn + "_" + mSpriteVariations);
            }

            if (mSpritesForLoading[mSpriteVariations] == null)
            {
                break;
            }
            else
            {
                mSpriteVariations++;
            }
        }

        // The frames are copied into an array of the exact size because the scratch buffer is
        // overwritten by the next cr call.
        refIn.mSpriteData = new Sprite[mSpriteVariations];
        refIn.mSpriteVarations = mSpriteVariations;
        for (int i = 0; i < mSpriteVariations; i++)
        {
            refIn.mSpriteData[i] = mSpritesForLoading[i];
        }

        // Total HP is worked out after the level and the other fields are set, since the formula
        // receives the filled entry. Bosses use their own formula.
        refIn.mStatTHP = isBoss ? cFormulaManagerTQ.calcTHP_Enemy_InitialStoredIntoEntityData_Boss(refIn)
                                 : cFormulaManagerTQ.calcTHP_Enemy_InitialStoredIntoEntityData(refIn);

        // The name is only overwritten when one is given; otherwise cEntityData's own value stays.
        if (nameIn != null)
        {
            refIn.mName = nameIn;
        }

        refIn.mHuntingJournal_IncludedInHuntingJournal = includeInHuntingJournal;
        if (includeInHuntingJournal)
        {
            // Journal order follows creation order among the included entities, and
            // getSafe_HuntingJournal indexes into that order.
            mHuntingJournal_OrderedEntityData[mHuntingJournal_OrderedEntityData_Total] = refIn;
            mHuntingJournal_OrderedEntityData_Total++;
        }

        mTotal++;
    }

    //This is the overhauled DBEntity UniquePrefab category.

    //Entities with specific unique prefabs and functions.  Examples would be bosses.  This system ensures
    //the prefabs gets loaded on demand only.  So if the boss never loads, the prefab never loads.
    //So this system isn't just for entities.  It's the prefab 'loading on demand only' system.
    public static cUniquePrefabData[] mUniquePrefabData = null;
    public static int mUniquePrefabData_Total = 0;
    public static int mUniquePrefabData_DefaultSize = 10;

    public static Sprite mSprite_CreatureGUIOnly_Dead = null;

    //Hunting journal:
    public static cEntityData[] mHuntingJournal_OrderedEntityData = null;
    public static int mHuntingJournal_OrderedEntityData_Total = 0;

    public static cSummonEntityDataCollection[] mSummonEntityDataCollection = null;
}
