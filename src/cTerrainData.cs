/*
 * Shared data for one terrain type, holding its base and sub type, collision byte, footstep sound,
 * render color and sprite variations, with resolveSprite picking a variation from a fraction.
 */
using UnityEngine;

public class cTerrainData
{
    public int mIndexInContainer;
    public string mName = "";
    public int mBaseType;

    public int mSubType;
    public int mAnimationType;

    public Sprite[] mSpriteData = null;
    public string mSpriteName = "";

    public byte mCollisionTypeBYTE;

    public cAudioClipGroup mSFX_FootstepAudioClip;

    public string mSortingLayerName = "";
    public int mSortingLayerCalculated = 0;

    public bool mDoesVisiblyBlock;
    public int mSpriteVarations = 1;




    public cColor mRenderColor = new cColor(1f, 1f, 1f, 1f);
    public cTerrainData() { }

    /// <summary>
    /// Scales the fraction by the variation count and clamps to the last sprite. Example: with 4
    /// variations, 0.6 gives index 2 and 1.0 gives 3.
    /// </summary>
    public Sprite resolveSprite(float variationIn = 0)
    {
        if (mSpriteData == null || mSpriteData.Length == 0)
        {
            return null;
        }

        return mSpriteData[Mathf.Clamp((int)(variationIn * mSpriteVarations), 0, mSpriteVarations - 1)];
    }
}
