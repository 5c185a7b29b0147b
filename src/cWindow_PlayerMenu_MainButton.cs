/*
 * Tracks one player menu button's active and greyed state and pushes it onto a linked button and
 * label, setting visibility, clickability, tint and text alpha.
 */
using UnityEngine;

public class cWindow_PlayerMenu_MainButton
{
    public TMPro.TextMeshProUGUI mText;
    public cGUIButton mButton;
    /// <summary>
    /// Set by the constructor.
    /// </summary>
    public int mIndexInArray = 0;
    public int mCurrentRelatedContext = 0;
    public bool mActive = false;
    public bool mGreyedOut = false;

    public static Color mColor_White = Color.white;
    public static Color mColor_GreyedOut = new Color(0.45f, 0.45f, 0.45f, 0.66f);

    public cWindow_PlayerMenu_MainButton(int indexIn) { mIndexInArray = indexIn; }
    public void setActive(bool valIn, bool greyedOut = false)
    {
        mActive = valIn;
        mGreyedOut = greyedOut;
        // Without a linked button only the two flags change.
        if (mButton != null)
        {
            mButton.setActive(valIn);
            // On deactivation the click flag, tint and text alpha keep their previous values.
            if (valIn)
            {
                if (greyedOut)
                {
                    // Greyed buttons stay visible but ignore clicks.
                    mButton.mClickEnabled = false;
                    mButton.mImage.color = mColor_GreyedOut;

                    if (mText != null)
                        mText.alpha = 0.40f;
                }
                else
                {
                    mButton.mClickEnabled = true;
                    mButton.mImage.color = mColor_White;

                    if (mText != null)
                        mText.alpha = 0.9f;
                }
            }
        }
    }
}
