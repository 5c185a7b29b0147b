/*
 * On-screen touch thumbstick. setCurrentTouch takes or releases a touch, updateManual re-reads the
 * held touch each frame, and setValueFromNewScreenPosition turns the touch offset into
 * mAxisVector, with length at most 1, and moves the inner ring to match. With floating thumbsticks
 * enabled, the stick moves to a new touch and hides on release. Any open GUI window turns an
 * incoming touch into a release.
 */
using UnityEngine;

public class cGUIButton_Thumbpad : cGUIButton
{
    public Vector2 mAxisVector;
    private float mRadius = 1f;

    private UnityEngine.UI.Image mImage_OuterRing;
    public UnityEngine.UI.Image mImage_InnerRing;

    public cTouch mCurrentTouch;

    public cGUIButton_Thumbpad(cWindow parentWindowIn, GameObject gameObjectIn) : base(parentWindowIn, gameObjectIn)
    {
        mImage_OuterRing = mGameObject.GetComponent<UnityEngine.UI.Image>();

        Transform tTransform = mGameObject.transform.GetChild(0);
        mImage_InnerRing = tTransform.GetComponent<UnityEngine.UI.Image>();
        // The inner ring's placed x position is read as the travel radius, and the ring is then
        // centred.
        mRadius = mImage_InnerRing.transform.localPosition.x;
        mImage_InnerRing.transform.localPosition = Vector3.zero;
    }

    public Vector2 mJUSTUNASSIGNEDat;

    private float mTimeSinceUnassigned_ForDoubleClick = 0f;

    public void setCurrentTouch(cTouch touchIn)
    {
        if (touchIn != null)
        {
            if (cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen || cGUIManager.mWindowContainer_AreAnyNonCriticalWindowsOpen)
            {
                touchIn = null;
            }
        }

        if (touchIn != null )
        {
            if (cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS)
            {
                float tAllowedDeltaRange = 0.5f;

                // The stick moves to a new touch only when it lands at least 0.5 pixels from the
                // last tracked position and the 0.1 s window after a release has run out. A quick
                // re-tap therefore leaves the stick where it was.
                if ((touchIn.mPosition_UnityScreenPixels - mJUSTUNASSIGNEDat).magnitude >= tAllowedDeltaRange && mTimeSinceUnassigned_ForDoubleClick <= 0f)
                {
                    mGameObject.transform.position = (Vector3)touchIn.mPosition_UnityScreenPixels;
                    mImage_InnerRing.transform.localPosition = Vector2.zero;
                }
            }
                setValueFromNewScreenPosition((Vector3)touchIn.mPosition_UnityScreenPixels);
                setActive(true);
              }
        else
        {
            if (mCurrentTouch != null)
            {
                // The 0.1 s window starts only when a touch was actually being held.
                mTimeSinceUnassigned_ForDoubleClick = 0.1f;
            }

            mImage_InnerRing.transform.localPosition = Vector3.zero;

            if (cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS)
            {
                setActive(false);
            }
        }

        mCurrentTouch = touchIn;
    }

    public void setValueFromNewScreenPosition(Vector3 positionIn)
    {
        // Records every tracked position so that setCurrentTouch can compare the next touch
        // against it.
        mJUSTUNASSIGNEDat = positionIn;

        mAxisVector = positionIn - mGameObject.transform.position;
        // The offset is divided by the GUI scale factors and multiplied by 1.5. At or beyond
        // mRadius it is normalized to length 1, otherwise divided by mRadius: with radius 40, a
        // scaled offset of 20 gives 0.5 and the ring sits 20 units out.
        mAxisVector /= cGameSettings.GUI_SUBSCALE * cGameSettings.GUI_SCREENSIZESCALE_1OVER;
        mAxisVector *= 1.5f;

        if (mAxisVector.magnitude >= mRadius)
        {
            mAxisVector.Normalize();
        }
        else
        {
            mAxisVector /= mRadius;
        }


        mImage_InnerRing.transform.localPosition = (Vector3)mAxisVector * mRadius;
    }

    public override void updateManual()
    {
        base.updateManual();

        if (mCurrentTouch != null)
        {
            setValueFromNewScreenPosition((Vector3)mCurrentTouch.mPosition_UnityScreenPixels);
        }
        else if (mTimeSinceUnassigned_ForDoubleClick > 0f)
        {
            // The double-tap window counts down only while no touch is held.
            mTimeSinceUnassigned_ForDoubleClick -= Time.deltaTime;
        }
    }
}
