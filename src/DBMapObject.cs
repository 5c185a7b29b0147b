/*
 * Keeps a static registry of map object definitions and builds each entry in turn. setArraySize
 * must run first: it allocates the definition array and the shared prefab cache, and puts the
 * default prefab at cache slot 0. Each cr call then fills the slot at mTotal and finds or creates
 * a cached prefab entry. It copies its settings and attaches sprite frames, either from the
 * instance's sprite bank through a static cursor or from the map object atlas by numbered frame
 * name. cr needs mInstance to be set. get, getSafe and getFromName read the filled entries back.
 */
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.Tilemaps;

public class DBMapObject : MonoBehaviour
{
    public const int BASETYPE_GENERIC = 0;
    public const int BASETYPE_AUTODOOR = 1;
    public const int BASETYPE_WINDOW = 2;
    public const int BASETYPE_SWITCH = 3;
    public const int BASETYPE_LADDER_U = 4;
    public const int BASETYPE_LADDER_D = 5;
    public const int BASETYPE_CHEST = 6;
    public const int BASETYPE_SPAWN = 7;
    public const int BASETYPE_BREAKABLE = 8; // Standard breakable, such as jar or boulder.
    public const int BASETYPE_BREAKABLE_MINECARTONLY = 9; // Minecart version.
    public const int BASETYPE_GATE = 10;

    public const int BASETYPE_TREE = 17;
    public const int BASETYPE_SHOP = 18;
    public const int BASETYPE_BED = 19;
    public const int BASETYPE_WALLCRACK = 20;
    public const int BASETYPE_SWITCH_PRESSURE = 21;
    public const int BASETYPE_PORTAL = 22;
    public const int BASETYPE_ORB = 23;
    public const int BASETYPE_FASTTRAVEL = 24;
    public const int BASETYPE_TRAP = 25;
    public const int BASETYPE_SIGN = 27;
    public const int BASETYPE_COOKER = 28;
    public const int BASETYPE_DIALOGUE = 29;
    public const int BASETYPE_FLEWFIE_UFOPLATFORM = 30;
    public const int BASETYPE_HEALTHPICKUP = 31;
    public const int BASETYPE_SWITCH_LEVELTEMPORARY = 32;
    public const int BASETYPE_GATE_LEVELTEMPORARY = 33; // Gate version of the above type.
    public const int BASETYPE_PORTAL_PERSONAL = 34;

    public const int BASETYPE_LADDER_FLAG_MAPBASED = 35;
    public const int BASETYPE_POIDISCOVER_INVISIBLE = 36;
    public const int BASETYPE_ALCHEMYBENCH = 37;
    public const int BASETYPE_SMELTING = 38;
    public const int BASETYPE_WEAPONSMITH = 39;
    public const int BASETYPE_ARMOURSMITH = 40;
    public const int BASETYPE_JEWELCRAFT = 41;
    public const int BASETYPE_MAGICWEAVING = 42;
    public const int BASETYPE_ABILITYCOIN = 43;
    public const int BASETYPE_COLOREDLIGHT_SPECIAL = 44;
    public const int BASETYPE_EVENT_TRIGGER = 45;
    public const int BASETYPE_MINECARTMOUNT = 46;
    public const int BASETYPE_APPEARANCECHANGE = 47;

    // IMPORTANT: If appending to the last, must remember to adjust.
    public const int MAX_BASETYPES = 48;

    // Case for an orb, when updating the orb can indicate which type of flags they contain.
    public const int FLAGTYPE_ORB_ATTRIBUTE = 0;
    public const int FLAGTYPE_ORB_EXPERIENCE = 1;
    public const int FLAGTYPE_ORB_SKILLEXPERIENCE = 2;
    public const int FLAGTYPE_ORB_STATUSBUFF = 3;

    public const int SUBTYPE_SPAWN_NORMAL = 1;
    public const int SUBTYPE_SPAWN_GOLD = 2;
    public const int SUBTYPE_SPAWN_DARK = 3;
    public const int SUBTYPE_TRAP_WALLSLAMMER = 4;
    public const int SUBTYPE_TRAP_CIELINGAXE = 5;
    public const int SUBTYPE_TRAP_ROTATINGSPINNERS = 11;
    public const int SUBTYPE_TRAP_ROTATINGSWITCH = 12;
    public const int SUBTYPE_TRAP_ROTATINGSHOOT = 13;
    public const int SUBTYPE_TRAP_SPIKES = 14;
    public const int SUBTYPE_TRAP_SPIKES_SWITCHABLE = 15;
    public const int SUBTYPE_TRAP_SHOOTVIACODE_U = 16;
    public const int SUBTYPE_TRAP_SHOOTVIACODE_D = 17;
    public const int SUBTYPE_TRAP_SHOOTVIACODE_L = 18;
    public const int SUBTYPE_TRAP_SHOOTVIACODE_R = 19;
    public const int SUBTYPE_TRAP_CASTPROJECTILEONCOLLIDEWITHENTITY = 25;

    public const byte FLIPTYPE_ORIGINAL_ONLY = 0;
    public const byte FLIPTYPE_RANDOM = 1;
    public const byte FLIPTYPE_LOAD_FROM_FILE = 2;
    public const byte FLIPTYPE_FLIPPED = 3;

    public const int VISIBLEBLOCKTYPE_NONE = 0;
    public const int VISIBLEBLOCKTYPE_SWITCHBASED_BLOCKWHEN_STATE_0 = 1;
    public const int VISIBLEBLOCKTYPE_SWITCHBASED_BLOCKWHEN_STATE_1 = 2;
    public const int VISIBLEBLOCKTYPE_WINDOW = 3;

    public static cAudioCollection_MapObject mDefaultAudioCollection;

    /// <summary>
    /// Sized by MAX_BASETYPES, so it holds one flag for each base type value from 0 up to
    /// MAX_BASETYPES minus one.
    /// </summary>
    public static bool[] mBaseTypesRequireUpdate = new bool[MAX_BASETYPES];
    /// <summary>
    /// Definitions in creation order; slots from mTotal upward stay null until cr fills them.
    /// </summary>
    public static cMapObjectData[] mData = null;

    public static cMapObjectData mDefaultFastTravel = null;
    public static cMapObjectData mDefaultPortalPersonal = null;
    public static cMapObjectData mDefaultPOIInvisibleDiscovery = null;

    /// <summary>
    /// Count of filled entries in mData, and also the slot that the next cr call writes to.
    /// </summary>
    public static int mTotal = 0;
    public static DBMapObject mInstance = null;

    /// <summary>
    /// Staging buffer shared by both frame-loading loops. It doubles when a name has more frames
    /// than it holds, for example from 60 to 120 on the 61st frame, and it keeps the grown size for
    /// later calls.
    /// </summary>
    public static Sprite[] mSpritesForLoading = new Sprite[60];
    /// <summary>
    /// Frame count of the entry being built. It is kept between cr calls, but each sprite path
    /// overwrites or resets it before use.
    /// </summary>
    static int mSpriteVariations = 0;

    public static cUniquePrefabData[] mUniquePrefabData = null;
    public static int mUniquePrefabData_Total = 0;
    /// <summary>
    /// Cache size handed to each new prefab entry that cr creates for a prefab other than the
    /// default.
    /// </summary>
    public static int mUniquePrefabData_DefaultSize = 10;

    public cSpriteBank mSpriteBank;
    public bool mSpriteBank_Enabled = true;
    /// <summary>
    /// Read cursor into the sprite bank, shared by all cr calls. Each entry moves it past its own
    /// frames, so entries must be created in the same order as the bank was laid out.
    /// </summary>
    static int mSpriteBank_CurrentIndex = 0;

    public virtual void loadDatabase()
    {

    }

    /// <summary>
    /// Allocates only on the first call; later calls keep the existing arrays and ignore the new
    /// sizes. The default prefab is registered right after allocation so that it lands in cache
    /// slot 0, which cr falls back to when no prefab is given. That entry uses a cache size of 50
    /// rather than mUniquePrefabData_DefaultSize.
    /// </summary>
    public static void setArraySize(int sizeIn, int unqiuePrefabDataSizeIn, GameObject defaultPrefabIn)
    {
        if (mData == null)
        {
            mData = new cMapObjectData[sizeIn];
        }

        if (mUniquePrefabData == null)
        {
            mUniquePrefabData = new cUniquePrefabData[unqiuePrefabDataSizeIn];

            uniquePrefab_ResolveFromPrefab(defaultPrefabIn, 50);
        }
    }

    public static cMapObjectData get(int indexIn)
    {
        // No bounds check: an index outside mData throws, and the index of an unfilled slot
        // returns null.
        return mData[indexIn];
    }

    public static cMapObjectData getSafe(int indexIn)
    {
        // Only the upper bound is guarded: a negative index still throws, and a slot not yet
        // filled yields null.
        if (indexIn < mData.Length)
        {
            return mData[indexIn];
        }

        return null;
    }

    public static cMapObjectData getFromName(string nameIn)
    {
        // Linear scan over the filled entries by mName, which cr sets from the user-visible name.
        // The first match wins when names repeat, and an empty string matches any entry built
        // without a name.
        for (int i = 0; i < mTotal; ++i)
        {
            if (mData[i].mName == nameIn)
            {
                return mData[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the cached entry whose mPrefab matches, or else appends a new entry at the next free
    /// slot with that slot as its id. A null prefab is also cached once, as not Spine based. The
    /// array is never grown here, so setArraySize must size it for every distinct prefab.
    /// </summary>
    public static cUniquePrefabData uniquePrefab_ResolveFromPrefab(GameObject prefabIn, int arraySizeInIfNew = 10)
    {
        cUniquePrefabData retData;

        // Return if a value in the array is found containing this prefab.
        for (int i = 0; i < mUniquePrefabData_Total; ++i)
        {
            if (mUniquePrefabData[i].mPrefab == prefabIn)
            {
                return mUniquePrefabData[i];
            }
        }

        // No value in the array exists that contains this prefab. Create and cache with appropriate sizes.
        retData = new cUniquePrefabData(mUniquePrefabData_Total);
        mUniquePrefabData[mUniquePrefabData_Total] = retData;
        mUniquePrefabData_Total++;

        retData.mPrefab = prefabIn;
        retData.init_AsMapObject(arraySizeInIfNew);

        // Search for SkeletonAnimation component.
        if (prefabIn != null)
        {
            // This flag changes how cr treats sprites: when the bank is not used, atlas frames for
            // a Spine-based prefab load only on request.
            retData.mIsSpineBased = prefabIn.GetComponent<Spine.Unity.SkeletonAnimation>() != null;
        }
        else
        {
            retData.mIsSpineBased = false;
        }

        return retData;
    }

    /// <summary>
    /// Collects the frames filenameIn_000, _001 and so on from the given atlas up to the first
    /// missing one. It returns a new array of exactly that length, or null when even _000 is
    /// missing.
    /// </summary>
    public static Sprite[] resolveSprites_External(SpriteAtlas spriteAtlasIn, string filenameIn)
    {
        int i = 0;
        while (true)
        {
            // Pads the index to three digits: _007, _012, _123. Frame names must be contiguous from
            // _000, because the first missing frame ends the search.
            if (i >= mSpritesForLoading.Length) { System.Array.Resize(ref mSpritesForLoading, mSpritesForLoading.Length * 2); }
            // From index 1000 on, the suffix has four digits, because the index is appended as it
            // is.
            if (i < 10) { mSpritesForLoading[i] = spriteAtlasIn.GetSprite(filenameIn + "_00" + i); }
            else if (i < 100) { mSpritesForLoading[i] = spriteAtlasIn.GetSprite(filenameIn + "_0" + i); }
            else { mSpritesForLoading[i] = spriteAtlasIn.GetSprite(filenameIn + "_" + i); }
            // The staging buffer grows when a sprite has more frames than it can hold.
            if (mSpritesForLoading[i] == null) { break; }
            i++;
        }

        // i equals the number of frames found, since the loop stops on the first null.
        if (i <= 0) { return null; }

        // Copied out because the next load reuses the staging buffer.
        Sprite[] retData = new Sprite[i];
        for (int a = 0; a < i; a++)
        {
            retData[a] = mSpritesForLoading[a];
        }

        return retData;
    }

    /// <summary>
    /// Builds the definition at slot mTotal and hands it back through refIn. mData must still have
    /// a free slot. The default user-visible name is empty, which matters for getFromName.
    /// </summary>
    public static void cr(ref cMapObjectData refIn, cItemDrop[] dropDataIn, int baseTypeIn, string spriteNameIn, GameObject uniquePrefabIn = null, bool isInteractiveIn = false,
        bool hasFlagInfo = false, bool isFloorObject = false, string spriteSetNodePath = null, float lightMultIn = 1f, float zOffsetIn = 0f, int visibleBlockTypeIn = 0,
        float thpIn = 8f, float miscDirectionIn = 0f, float combat_AttackMultIn = 1f, cItemData combat_ProjectileItemDataIn = null, cAudioCollection_MapObject audioCollectionIn = null,
        string uniquePrefabSkinNameIn = null, string userVisibleName = "", float placementOffsetWhenLoadX = 0, float placementOffsetWhenLoadY = 0, float customInteractionOffsetX = 0,
        float customInteractionOffsetY = 0, int subTypeIn = 0, cSpineHelper_TrackAnimContainer spineAnim_OnInitIn = null, bool loadSpriteData_EvenIfSpineBased = false, byte flipTypeIn = FLIPTYPE_ORIGINAL_ONLY)
    {
        refIn = new cMapObjectData();
        // Stored before any field is set; the array slot and refIn refer to the same object.
        mData[mTotal] = refIn;

        if (uniquePrefabIn != null)
        {
            refIn.mUniquePrefabData = uniquePrefab_ResolveFromPrefab(uniquePrefabIn, mUniquePrefabData_DefaultSize);
        }
        else
        {
            // Falls back to the default prefab entry that setArraySize registered at slot 0.
            refIn.mUniquePrefabData = mUniquePrefabData[0];
        }

        refIn.mIndexInContainer = mTotal;
        refIn.mBaseType = baseTypeIn;
        refIn.mIsInteractive = isInteractiveIn;
        refIn.mContainsFlagInfo = hasFlagInfo;
        refIn.mIsFloorItem = isFloorObject;
        refIn.mVisibleBlockType = visibleBlockTypeIn;
        refIn.mDropData = dropDataIn;
        refIn.mStatTHP = thpIn;
        refIn.mMiscDirection = miscDirectionIn;
        refIn.mCombat_ProjectileItemData = combat_ProjectileItemDataIn;
        refIn.mCombat_AttackMult = combat_AttackMultIn;
        // Falls back to the shared default audio collection when none is passed.
        refIn.mAudioCollection = audioCollectionIn != null ? audioCollectionIn : mDefaultAudioCollection;
        refIn.mName = userVisibleName;
        refIn.m2DRPG_OffsetZ = zOffsetIn;
        refIn.m2DRPG_PlacementWhenLoadOffsetX = placementOffsetWhenLoadX;
        refIn.m2DRPG_PlacementWhenLoadOffsetY = placementOffsetWhenLoadY;
        refIn.mCustomInteractionOffsetX = customInteractionOffsetX;
        refIn.mCustomInteractionOffsetY = customInteractionOffsetY;
        refIn.mSubType = subTypeIn;
        refIn.mSpineAnim_OnInit = spineAnim_OnInitIn;
        refIn.mFlipType = flipTypeIn;

        if (spriteNameIn == null)
        {
            // A null sprite name becomes empty, so mSpriteFileName and the atlas frame names are
            // always built from a string.
            spriteNameIn = "";
        }
        refIn.mSpriteFileName = spriteNameIn;

        if (refIn.mUniquePrefabData.mIsSpineBased)
        {
            // The skin name is stored only for Spine-based prefabs; for others mSpineSkinName is
            // left untouched.
            refIn.mSpineSkinName = uniquePrefabSkinNameIn == null ? "" : uniquePrefabSkinNameIn;
        }

        // Bank path: the frame count and the frames are read through the same cursor, so the
        // bank's two arrays must line up index for index. Example: with the cursor at 10 and a
        // count of 3, the frames are mSprites[10] to [12], and the cursor ends at 13.
        if (mInstance.mSpriteBank != null && mInstance.mSpriteBank_Enabled)
        {
            mSpriteVariations = mInstance.mSpriteBank.mNumVariationsHere[mSpriteBank_CurrentIndex];
            if (mSpriteVariations <= 0)
            {
                refIn.mSpriteData = null;
                refIn.mSpriteVarations = 0;

                // The cursor still moves by one, so an entry with no frames takes up one bank
                // slot.
                mSpriteBank_CurrentIndex++;
            }
            else
            {
                refIn.mSpriteData = new Sprite[mSpriteVariations];
                refIn.mSpriteVarations = mSpriteVariations;

                for (int i = 0; i < mSpriteVariations; ++i)
                {
                    refIn.mSpriteData[i] = mInstance.mSpriteBank.mSprites[mSpriteBank_CurrentIndex];
                    mSpriteBank_CurrentIndex++;
                }
            }
        }
        else if (!refIn.mUniquePrefabData.mIsSpineBased || loadSpriteData_EvenIfSpineBased)
        {
            mSpriteVariations = 0;

            // Store to local variable to speed up the two active loops.
            SpriteAtlas spriteAtlas_Local = cGameSettings.mSpriteAtlas_GameMapObject;

            while (true)
            {
                // The frame naming and the staging buffer growth are the same as in
                // resolveSprites_External.
                if (mSpriteVariations >= mSpritesForLoading.Length) { System.Array.Resize(ref mSpritesForLoading, mSpritesForLoading.Length * 2); }
                if (mSpriteVariations < 10) { mSpritesForLoading[mSpriteVariations] = spriteAtlas_Local.GetSprite(spriteNameIn + "_00" + mSpriteVariations); }
                else if (mSpriteVariations < 100) { mSpritesForLoading[mSpriteVariations] = spriteAtlas_Local.GetSprite(spriteNameIn + "_0" + mSpriteVariations); }
                else { mSpritesForLoading[mSpriteVariations] = spriteAtlas_Local.GetSprite(spriteNameIn + "_" + mSpriteVariations); }

                // On the break, mSpriteVariations holds the number of contiguous frames found from
                // _000.
                if (mSpritesForLoading[mSpriteVariations] == null) { break; }
                mSpriteVariations++;
            }

            if (mSpriteVariations <= 0)
            {
                refIn.mSpriteData = null;
                refIn.mSpriteVarations = 0;
            }
            else
            {
                // Copied into an array owned by the entry, because the next load overwrites
                // mSpritesForLoading.
                refIn.mSpriteData = new Sprite[mSpriteVariations];
                refIn.mSpriteVarations = mSpriteVariations;

                for (int a = 0; a < mSpriteVariations; a++)
                {
                    refIn.mSpriteData[a] = mSpritesForLoading[a];
                }
            }
        }

        // Incremented only at the end, so every step above still reads the new entry's slot
        // through mTotal.
        mTotal++;
    }
}
