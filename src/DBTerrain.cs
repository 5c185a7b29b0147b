/*
 * Builds the static table of terrain types at load. Each cr call appends one cTerrainData at slot
 * mTotal, sets its base type, sub type, collision byte and footstep sound, and attaches its sprite
 * variations. Sprites come from the instance's sprite bank, read through a cursor that moves
 * forward across calls, or otherwise from the game terrain sprite atlas by numbered name. The
 * copying overload and copyFromPrevious add a tinted entry that shares an earlier entry's sprites.
 * mInstance must be set before any cr call, since both overloads read its sprite bank settings.
 */
using UnityEngine;
using UnityEngine.U2D;

public class DBTerrain : MonoBehaviour
{
    public const byte COLLISION_NORMAL_GROUND = 0;
    public const byte COLLISION_WATER = 1;
    public const byte COLLISION_WALL = 2;

    public const int BASETYPE_GROUND = 0;
    public const int BASETYPE_WALL = 1;
    public const int BASETYPE_WATER = 2;
    public const int BASETYPE_WATER_TRANSITION = 3;
    public const int BASETYPE_PIT = 4;

    public const int SUBTYPE_NONE = 0;
    public const int SUBTYPE_LAVA = 1;
    public const int SUBTYPE_POISON = 2;


    /// <summary>
    /// Last entry made by the sprite-loading cr; copies do not replace it, so several
    /// copyFromPrevious calls in a row all copy that same entry.
    /// </summary>
    private static cTerrainData mPreviouslySetTerrainData = null;

    public cSpriteBank mSpriteBank;
    public bool mSpriteBank_Enabled = true;

    public static cTerrainData[] mData = null;
    public static int mTotal = 0;
    public static DBTerrain mInstance = null;

    public virtual void loadDatabase()
    {

    }

    public static void setArraySize(int sizeIn)
    {
        if (mData == null)
        {
            mData = new cTerrainData[sizeIn];
        }
    }

    public static cTerrainData get(int indexIn)
    {
        return mData[indexIn];
    }

    public static cTerrainData getSafe(int indexIn)
    {
        if (indexIn >= 0 && indexIn < mData.Length)
        {
            return mData[indexIn];
        }

        return null;
    }

    /// <summary>
    /// Scratch buffer and counters shared by every cr call; mSpriteBank_CurrentIndex is the bank
    /// cursor and has to move exactly as bank entries are consumed.
    /// </summary>
    private static Sprite[] mSpritesForLoading = new Sprite[50];
    private static int mSpriteVariations = 0;
    private static int mSpriteBank_CurrentIndex = 0;

    public static cTerrainData cr(ref cTerrainData refIn, string spriteNameIn = "", int baseTypeIn = BASETYPE_GROUND, int subTypeIn = SUBTYPE_NONE, cAudioClipGroup footstepAudioClip = null)
    {
        refIn = new cTerrainData();

        mData[mTotal] = refIn;

        refIn.mSpriteName = spriteNameIn;
        refIn.mBaseType = baseTypeIn;
        refIn.mIndexInContainer = mTotal;

        refIn.mDoesVisiblyBlock = (baseTypeIn == BASETYPE_WALL);

        refIn.mSubType = subTypeIn;
        refIn.mSFX_FootstepAudioClip = footstepAudioClip;

        // As read here, mNumVariationsHere at the cursor gives the variation count, and the next
        // that many mSprites entries are this terrain's sprites. Example: a count of 3 at cursor 5
        // assigns sprites 5, 6 and 7 and leaves the cursor at 8; a count of 0 gives no sprites and
        // still moves the cursor by one.
        if (mInstance.mSpriteBank != null && mInstance.mSpriteBank_Enabled)
        {
            mSpriteVariations = mInstance.mSpriteBank.mNumVariationsHere[mSpriteBank_CurrentIndex];

            if (mSpriteVariations <= 0)
            {
                refIn.mSpriteData = null;
                refIn.mSpriteVarations = 0;
                mSpriteBank_CurrentIndex++;
            }
            else
            {
                refIn.mSpriteData = new Sprite[mSpriteVariations];
                refIn.mSpriteVarations = mSpriteVariations;
                for (int a = 0; a < mSpriteVariations; a++)
                {
                    refIn.mSpriteData[a] = mInstance.mSpriteBank.mSprites[mSpriteBank_CurrentIndex];
                    mSpriteBank_CurrentIndex++;
                }
            }
        }
        else if (spriteNameIn != "")
        {
            mSpriteVariations = 0;
            SpriteAtlas spriteAtlas = cGameSettings.mSpriteAtlas_GameTerrain;
            while (true)
            {
                if (mSpriteVariations < 10)
                {
                    mSpritesForLoading[mSpriteVariations] = spriteAtlas.GetSprite(spriteNameIn + "_00" + mSpriteVariations);
                }
                else if (mSpriteVariations < 100)
                {
                    mSpritesForLoading[mSpriteVariations] = spriteAtlas.GetSprite(spriteNameIn + "_0" + mSpriteVariations);
                }
                else
                {
                    mSpritesForLoading[mSpriteVariations] = spriteAtlas.GetSprite(spriteNameIn + "_" + mSpriteVariations);
                }

                if (mSpritesForLoading[mSpriteVariations] == null)
                {
                    break;
                }

                mSpriteVariations++;
            }

            refIn.mSpriteData = new Sprite[mSpriteVariations];
            refIn.mSpriteVarations = mSpriteVariations;
            for (int a = 0; a < mSpriteVariations; a++)
            {
                refIn.mSpriteData[a] = mSpritesForLoading[a];
            }
        }

        // Walls get collision 2 and water gets 1, the values of COLLISION_WALL and
        // COLLISION_WATER; every other base type, water transition and pit included, gets normal
        // ground.
        switch (baseTypeIn)
        {
            case BASETYPE_WALL:
                {
                    refIn.mCollisionTypeBYTE = 2;
                }
                break;
            case BASETYPE_WATER:
                {
                    refIn.mCollisionTypeBYTE = 1;
                }
                break;
            default:
                {
                    refIn.mCollisionTypeBYTE = 0;
                }
                break;
        }

        mTotal++;
        mPreviouslySetTerrainData = refIn;
        return refIn;
    }

    /// <summary>
    /// The new entry shares copyFrom's sprite array instead of copying it, and gets its own render
    /// color.
    /// </summary>
    public static cTerrainData cr(ref cTerrainData refIn, cTerrainData copyFrom, cColor colIn)
    {
        refIn = new cTerrainData();

        mData[mTotal] = refIn;

        refIn.mBaseType = copyFrom.mBaseType;
        refIn.mIndexInContainer = mTotal;

        refIn.mDoesVisiblyBlock = (refIn.mBaseType == BASETYPE_WALL);

        refIn.mSubType = copyFrom.mSubType;
        refIn.mSpriteData = copyFrom.mSpriteData;
        refIn.mSpriteName = copyFrom.mSpriteName;
        refIn.mSpriteVarations = copyFrom.mSpriteVarations;
        // Moves the bank cursor past as many entries as a fresh cr with this variation count would
        // have used, at least one, so later sprite-loading entries stay in step with the bank.
        if (mInstance.mSpriteBank != null && mInstance.mSpriteBank_Enabled)
        {
            mSpriteBank_CurrentIndex += refIn.mSpriteVarations > 0 ? refIn.mSpriteVarations : 1; ;
        }

        refIn.mRenderColor = colIn;
        refIn.mCollisionTypeBYTE = copyFrom.mCollisionTypeBYTE;
        refIn.mSFX_FootstepAudioClip = copyFrom.mSFX_FootstepAudioClip;


        mTotal++;
        return refIn;
    }

    public static void copyFromPrevious(ref cTerrainData refIn, cColor colIn)
    {
        cr(ref refIn, DBTerrain.mPreviouslySetTerrainData, colIn);
    }
}
