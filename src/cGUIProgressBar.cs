/*
 * Animates a bar by scaling either its first child or, if it has no children, itself along one
 * axis in proportion to a 0 to 1 fill value. Callers set a target with set, which animates, or
 * setImmediate, which snaps. Update advances the active cPercChanger each frame, either linearly
 * by delta time or by dampening, and rescales from the scale captured in init. An override changer
 * started by set_Override_GoToMaxThenBackToZero runs from the current fill toward 1. Once it stops
 * reporting progress, the main changer is set to zero and continues toward its own target.
 */
using UnityEngine;
using UnityEngine.UI;

public class cGUIProgressBar : MonoBehaviour
{
    /// <summary>
    /// Main fill changer. Its speed is replaced by mTransitionSpeed in init.
    /// </summary>
    public cPercChanger mPercChanger = new cPercChanger(1, 1, 0.16f);
    /// <summary>
    /// Drives the bar only while the override flag is set.
    /// </summary>
    public cPercChanger mPercChanger_Override = new cPercChanger(1,1.0f / 0.5f, 0.08f);
    public bool mIsHorizontal = true;

    public float mTransitionSpeed = 1;

    /// <summary>
    /// Public, but init replaces it with the first child whenever there is one.
    /// </summary>
    public Transform mChildBar_Optional;
    /// <summary>
    /// The full-size scale, captured once in init. The fill value multiplies one of these along the
    /// bar's axis.
    /// </summary>
    private float mOrigScaleX = 1;
    private float mOrigScaleY = 1;
    public bool mUseDampening = false; 
    public Image mImage;

    private bool mHasInit = false;

    private bool mOverrideGoToFullAndBackToZeroBeforeContinuing = false;

    private void Start()
    {
        // setImmediate and Update also call init, so a bar driven before Start has run still
        // captures its original scale.
        init();
    }

    private void init()
    {
        if (mHasInit)
        {
            return;
        }

        mHasInit = true;
        // Copied once, so changing mTransitionSpeed after init has no effect.
        mPercChanger.mSpeed = mTransitionSpeed;
        
        if (transform.childCount > 0)
        {
            mChildBar_Optional = transform.GetChild(0);
            mOrigScaleX = mChildBar_Optional.localScale.x;
            mOrigScaleY = mChildBar_Optional.localScale.y;
        }
        else
        {
            mOrigScaleX = transform.localScale.x;
            mOrigScaleY = transform.localScale.y;
        }
    }

    public void setActive(bool valIn)
    {
        gameObject.SetActive(valIn);
    }

    /// <summary>
    /// For example, val 30 with max 120 gives a target of 0.25, and val 150 is clamped to 1. Only
    /// the target changes; Update carries the bar there.
    /// </summary>
    public void set(float val, float max = 1f)
    {
        // Like setImmediate, a max of 0 or less sets the target to 0. The bar moves toward the new target
        // over the following frames.
        mPercChanger.mTarget= (max > 0) ? Mathf.Clamp((float)val / max, 0, 1) : 0;
    }

    /// <summary>
    /// Sets both target and current, then applies the scale at once instead of waiting for Update.
    /// </summary>
    public void setImmediate(float val, float max = 1f)
    {
        init();

        if(max > 0)
        {
            mPercChanger.mTarget = Mathf.Clamp((float)val / max, 0, 1);
        }
        else
        {
            mPercChanger.mTarget = 0;
        }
        mPercChanger.mCurrent = mPercChanger.mTarget;

        if (mChildBar_Optional)
        {
            if (mIsHorizontal)
            {
                mChildBar_Optional.localScale = new Vector2(mPercChanger.mCurrent * mOrigScaleX, mOrigScaleY);
            }
            else
            {
                mChildBar_Optional.localScale = new Vector2(mOrigScaleX, mPercChanger.mCurrent * mOrigScaleY);
            }
        }
        else
        {
            if (mIsHorizontal)
            {
                transform.localScale = new Vector2(mPercChanger.mCurrent * mOrigScaleX, mOrigScaleY);
            }
            else
            {
                transform.localScale = new Vector2(mOrigScaleX, mPercChanger.mCurrent * mOrigScaleY);
            }
        }
    }

    public void set_Override_GoToMaxThenBackToZero()
    {
        // From here on, Update drives the bar with the override changer, starting at the main fill
        // and heading for 1.
        mOverrideGoToFullAndBackToZeroBeforeContinuing = true;
        mPercChanger_Override.setCurrentAndTarget(mPercChanger.mCurrent, 1);
    }
    /// <summary>
    /// Does nothing unless an override is running. It ends the override and sets the main changer's
    /// current value to 0 or to where the override stopped. The main target is left unchanged, so
    /// the bar then moves from that point toward it.
    /// </summary>
    public void cancel_Override_GoToMaxThenBackToZero(bool goBackToZeroNow = false)
    {
        if (!mOverrideGoToFullAndBackToZeroBeforeContinuing)
        {
            return;
        }
        mOverrideGoToFullAndBackToZeroBeforeContinuing = false;

        mPercChanger.setCurrent((goBackToZeroNow ? 0 : mPercChanger_Override.mCurrent));
    }

    private void Update()
    {
        // Picks the override changer while the override flag is set, otherwise the main changer.
        cPercChanger p = (mOverrideGoToFullAndBackToZeroBeforeContinuing ? mPercChanger_Override : mPercChanger);
        if (mUseDampening)
        {
            // The scale is reapplied only when the update returns true. A false result during an
            // override ends it and resets the main fill to zero.
            if (p.updateDampening())
            {
                init();
                if (mChildBar_Optional)
                {
                    if (mIsHorizontal)
                    {
                        mChildBar_Optional.localScale = new Vector2(p.mCurrent * mOrigScaleX, mOrigScaleY);
                    }
                    else
                    {
                        mChildBar_Optional.localScale = new Vector2(mOrigScaleX, p.mCurrent * mOrigScaleY);
                    }
                }
                else
                {
                    if (mIsHorizontal)
                    {
                        transform.localScale = new Vector2(p.mCurrent * mOrigScaleX, mOrigScaleY);
                    }
                    else
                    {
                        transform.localScale = new Vector2(mOrigScaleX, p.mCurrent * mOrigScaleY);
                    }
                }
            }
            else
            {
                if(mOverrideGoToFullAndBackToZeroBeforeContinuing)
                {
                    cancel_Override_GoToMaxThenBackToZero(true);
                }
            }
        }
        else
        {
            if (p.updateLinear(Time.deltaTime))
            {
                init();
                if (mChildBar_Optional)
                {
                    if (mIsHorizontal)
                    {
                        mChildBar_Optional.localScale = new Vector2(p.mCurrent * mOrigScaleX, mOrigScaleY);
                    }
                    else
                    {
                        mChildBar_Optional.localScale = new Vector2(mOrigScaleX, p.mCurrent * mOrigScaleY);
                    }
                }
                else
                {
                    if (mIsHorizontal)
                    {
                        transform.localScale = new Vector2(p.mCurrent * mOrigScaleX, mOrigScaleY);
                    }
                    else
                    {
                        transform.localScale = new Vector2(mOrigScaleX, p.mCurrent * mOrigScaleY);
                    }
                }
            }
            else
            {
                if (mOverrideGoToFullAndBackToZeroBeforeContinuing)
                {
                    cancel_Override_GoToMaxThenBackToZero(true);
                }
            }
        }
    }
}
