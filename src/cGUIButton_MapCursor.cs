/*
 * Map cursor button showing a sprite and optional animation for a linked point of interest or
 * fishing area. reset clears both links, and setScale works relative to a base scale kept in
 * static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class cGUIButton_MapCursor : cGUIButton
{
    public cUnityAnimationHelper mAnimtion;

    public cPOIData mLinkedPOIData;
    public cFishingAreaData mLinkedFishingArea;

    public static bool mInitialScaleBeenSetYet;
    public static Vector3 mInitialScale;

    public cGUIButton_MapCursor(cWindow parentWindowIn, GameObject gameObjectIn) : base(parentWindowIn, gameObjectIn)
    {
        mChildImage = gameObjectIn.transform.GetComponent<Image>();

        // The scale is static: the first cursor built records its local scale, and every cursor's
        // setScale multiplies that value, so base 1 with scaleIn 1.5 gives 1.5.
        if (!mInitialScaleBeenSetYet)
        {
            mInitialScale = gameObjectIn.transform.localScale;
            mInitialScaleBeenSetYet = true;
        }
    }

    public void reset()
    {
        mLinkedPOIData = null;
        mLinkedFishingArea = null;
    }

    public void setSprite(Sprite spriteIn)
    {
        if (mChildImage)
        {
            mChildImage.sprite = spriteIn;
        }
    }

    public void setScale(float scaleIn)
    {
        mGameObject.transform.localScale = mInitialScale * scaleIn;
    }

    public void setAnimation(ref string animNameIn)
    {
        if (mAnimtion != null)
        {
            mAnimtion.play(animNameIn);
        }
    }
}
