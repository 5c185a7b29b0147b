/*
 * Fades a dialogue name label in and out by driving a CanvasGroup's alpha from a cPercChanger.
 * setActive chooses the target alpha and speed, and update advances the fade each frame. Hiding
 * runs five times faster than showing (7.5 against 1.5). mState gates activation from spine
 * events: canSetActiveFromSpineEvent is true only in the waiting state, and setActive resets the
 * state either way.
 */
using UnityEngine;
using TMPro;

public class cWindow_Dialogue_NameBar
{
    public const int STATE_HIDING_OR_HIDDEN = 0;
    public const int STATE_WAITINGFORSPINEEVENT = 3;

    public int mState = STATE_HIDING_OR_HIDDEN;

    public TextMeshProUGUI mText = null;
    public CanvasGroup mCanvasGroup = null;
    /// <summary>
    /// Starts fully transparent, using the show speed.
    /// </summary>
    public cPercChanger mAlphaPercChanger = new cPercChanger(0, CURRENTNAME_FADESPEED_SHOW, 0);

    public const float CURRENTNAME_FADESPEED_SHOW = 1.5f;
    public const float CURRENTNAME_FADESPEED_HIDE = 7.5f;

    public void setState(int stateIn)
    {
        mState = stateIn;
    }

    public bool canSetActiveFromSpineEvent()
    {
        return (mState == STATE_WAITINGFORSPINEEVENT);
    }

    public void setActive(bool isActive, bool forceSkipToEnd = false)
    {
        if (mText == null) { return; }

        if (isActive)
        {
            // Resetting the state means a second spine event cannot activate again until setState
            // puts the bar back into waiting.
            mState = STATE_HIDING_OR_HIDDEN;

            mText.gameObject.SetActive(true);
            mAlphaPercChanger.setTarget(1);
            mAlphaPercChanger.mSpeed = CURRENTNAME_FADESPEED_SHOW;
        }
        else
        {
            mState = STATE_HIDING_OR_HIDDEN;

            // A forced hide deactivates the text object and jumps alpha to 0; a normal hide only
            // fades and leaves the object active.
            if (forceSkipToEnd)
            {
                mText.gameObject.SetActive(false);
                mAlphaPercChanger.setCurrentAndTarget_AsSame(0f);
                mAlphaPercChanger.mSpeed = CURRENTNAME_FADESPEED_HIDE;
            }
            else
            {
                mAlphaPercChanger.setTarget(0);
                mAlphaPercChanger.mSpeed = CURRENTNAME_FADESPEED_HIDE;
            }
        }
    }

    public void update()
    {
        if (mText) //order of and in this if call is important!
        {
            if (mAlphaPercChanger.updateLinear(Time.deltaTime))
            {
                // Alpha is copied only when updateLinear returns true.
                mCanvasGroup.alpha = mAlphaPercChanger.mCurrent;
            }
        }
    }
}
