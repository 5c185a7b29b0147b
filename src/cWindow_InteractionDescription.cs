/*
 * Shows an on-screen prompt listing one or two interaction texts plus an optional toggle line,
 * each paired with a key icon sprite taken from the linked player's input manager. The
 * setCurrentText overloads activate the window, fill the rows through sync, then play a squeeze
 * animation. sync first runs the one-time fullyInit setup and recomputes the horizontal anchor for
 * two-player mode before writing rows. Non-empty texts fill rows from the top, the leftover rows
 * are hidden, and only the background matching the last filled row is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_InteractionDescription : cWindow
{
    public cUnityAnimationHelper mUnityAnimationHelper;
    public TextMeshProUGUI[] mText;
    public Image[] mKeyIcon;
    public Image[] mBackground;

    void Awake()
    {
        mOriginalLocalScale = transform.localScale;
        mWindowType = cWindow.eWindowType.INTERACTION_DESCRIPTION;
    }

    void Start()
    {
        gameObject.SetActive(false); //Always hide in beginning
    }

    public override void fullyInit()
    {
        // The guard makes repeated calls cheap, since sync and syncFor2PlayerModeChange both call
        // fullyInit every time.
        if (mHasFullyInit == true)
        {
            return;
        }
        mHasFullyInit = true;

        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 0.8f;
        windowPosition_Set(); //Always call after setting up anchor locations.

        backdrop_Create(transform.Find("backdrop"), null);

        mUnityAnimationHelper = new cUnityAnimationHelper(GetComponent<Animator>());

        buttons_RecalcAllPixelSizes(); //Needed at the end to "finalize the buttons".
    }

    public void setCurrentText(string textIn, bool toggleEnabled)
    {
        setActive(true, true);
        sync(new string[] { textIn }, new Sprite[] { mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_Interact() }, toggleEnabled);

        mUnityAnimationHelper.play("interactionDescription_Squeeze", false, false, 0, true);
    }

    public void setCurrentText(string textIn, string textAlternateIn, bool toggleEnabled)
    {
        setActive(true, true);
        // Text i pairs with sprite i; if the alternate text is empty, sync skips it and its sprite
        // is never shown.
        sync(new string[] { textIn, textAlternateIn }, new Sprite[] { mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_Interact(), mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_Interact_Alternative() }, toggleEnabled);

        mUnityAnimationHelper.play("interactionDescription_Squeeze", false, false, 0, true);
    }

    public override void onActivated()
    {
        mUnityAnimationHelper.play("interactionDescription_FadeIn", false, false, 1, true);
    }

    public override void onDeactivated()
    {
    }

    public void syncFor2PlayerModeChange(bool isMainPlayer)
    {
        fullyInit();

        // The old anchor is kept so the window is only repositioned when the anchor actually
        // changes.
        float lastPositionAnchorX = mPositionAnchorX;
        if (cPlayer.m2PlayerModeActive == true)
        {
            cPlayer lVOtherPlayer = cPlayer.getOtherPlayer(mLinkedPlayer);
            // With the other player's windows open the prompt stays centred; otherwise the main
            // player's prompt sits at 0.3 and the other player's at 0.7.
            if (lVOtherPlayer != null && lVOtherPlayer.mIsActive_ == true && lVOtherPlayer.mPlayerWindow != null && lVOtherPlayer.mPlayerWindow.mAreAnyPlayerWindowsOpen == true)
            {
                mPositionAnchorX = 0.5f;
            }
            else
            {
                mPositionAnchorX = 0.5f + (isMainPlayer ? -0.2f : 0.2f);
            }
        }
        else
        {
            mPositionAnchorX = 0.5f;
        }

        if (lastPositionAnchorX != mPositionAnchorX)
        {
            windowPosition_Set();
        }
    }

    void sync(string[] textIn, Sprite[] keyButtonSpritesIn, bool canToggle)
    {
        fullyInit();
        syncFor2PlayerModeChange(mLinkedPlayer.isMainPlayer());

        // This counts filled rows and is also the next row index, so texts {"", "B"} put B in row
        // 0.
        int lVAmountEnabled = 0;
        for (int i = 0; i < textIn.Length; i++) //Always refresh, for future language changes.
        {
            if (textIn[i] != "")
            {
                // mText needs at least as many rows as non-empty texts, plus one when the toggle
                // line is shown.
                syncSet(mText[lVAmountEnabled], ref textIn[i], mKeyIcon == null ? null : mKeyIcon[lVAmountEnabled], keyButtonSpritesIn[i]);
                lVAmountEnabled++;
            }
        }

        if (canToggle == true)
        {
            // The toggle line always goes directly below the last filled text row.
            syncSet(mText[lVAmountEnabled], ref cLanguage.INTERACTION_TOGGLE, mKeyIcon[lVAmountEnabled], mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_InteractionToggle());
            lVAmountEnabled++;
        }

        for (int i = lVAmountEnabled; i < mText.Length; i++)
        {
            mText[i].enabled = false;
            if (mKeyIcon != null)
            {
                mKeyIcon[i].enabled = false;
            }
        }

        for (int i = 0; i < mBackground.Length; i++)
        {
            // With two filled rows only mBackground[1] is enabled; with none the index is -1, so
            // no background shows.
            mBackground[i].enabled = (i == (lVAmountEnabled - 1));
        }
    }

    void syncSet(TextMeshProUGUI textIn, ref string textStringIn, Image keyImageIn, Sprite keyButtonSpriteIn)
    {
        textIn.text = textStringIn;
        textIn.enabled = true; //Need to manually re-enable as it is disabled by default.

        if (keyImageIn)
        {
            keyImageIn.sprite = keyButtonSpriteIn;

            if (keyButtonSpriteIn == null)
            {
                keyImageIn.enabled = false;
            }
            else
            {
                keyImageIn.enabled = true;

                textIn.ForceMeshUpdate(true); //Need this for bounds to be updated immediately.
                // The icon sits left of the text centre by half the text width plus 45% of the
                // icon's scaled half width: with text width 200, icon width 40 and scale 1, x =
                // -(100 + 9) = -109.
                float lVXPos = textIn.textBounds.size.x * 0.5f;
                lVXPos += (keyImageIn.rectTransform.localScale.x * (keyImageIn.rectTransform.sizeDelta.x * 0.5f)) * 0.45f;
                keyImageIn.rectTransform.localPosition = new Vector2(-lVXPos, keyImageIn.rectTransform.localPosition.y);
            }
        }
    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // The window handles no clicks, so it always reports them as unhandled.
        return false;
    }
}
