/*
 * Runs a single on-screen dialogue box as a small state machine (mCurrentState) driven by
 * request_* calls and by Spine animation events. request_Dialogue either plays the show animation
 * and waits for its finish event or starts the text at once; the text is then revealed letter by
 * letter each frame until it completes or a click forces it to the end. request_Hide plays the
 * hide animation and runs an optional cAction when the hide-finish event arrives. Left and right
 * name bars, choice buttons held in cDialogueManager's arrays, and skin swaps that first hide a
 * visible box all hang off this flow. fullyInit is idempotent and is called at the top of the
 * public entry points, so the first request performs the setup.
 */
using Spine;
using Spine.Unity;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Derives from cWindow; mIsActive, mHasFullyInit, mLinkedPlayer, mWindowType, mOriginalLocalScale
/// and the position anchor fields used below are not declared here, so they come from that base.
/// </summary>
public class cWindow_Dialogue : cWindow
{
    #region state
    //State refers to the dialogue box
    public const int STATE_INACTIVE = 0;
    public const int STATE_HIDDEN = 1;
    public const int STATE_DOINGSHOWANIMATION = 2;
    public const int STATE_SHOWING_PLAYINGTEXT = 3;
    public const int STATE_SHOWING_FINISHEDPLAYINGTEXT = 4;
    public const int STATE_WAITING = 5;
    public const int STATE_DOINGHIDEANIMATION = 6;

    /// <summary>
    /// Inside this class it is only written through setState; it starts at STATE_INACTIVE, which
    /// request_Dialogue treats like a hidden box.
    /// </summary>
    public int mCurrentState = 0;

    #endregion

    #region animations

    //Main Animations
    public const string SPINEANIMNAME_MAIN_FORCEHIDDEN = "forceHidden";
    public const string SPINEANIMNAME_MAIN_HIDE = "hide";
    public const string SPINEANIMNAME_MAIN_SHOW = "show";
    //Input Icon Animations
    public const int SPINETRACK_INPUTICON = 1;
    public const string SPINEANIMNAME_INPUTICON_SHOW = "inputIcon_Show";
    public const string SPINEANIMNAME_INPUTICON_HIDE = "inputIcon_Hide";
    private const int INPUTICONSTATE_NOTSET = 0;
    private const int INPUTICONSTATE_SHOWING = 1;
    private const int INPUTICONSTATE_HIDING = 2;
    /// <summary>
    /// Records whether the input-icon show animation was last played; the hide animation is only
    /// played from SHOWING, so while NOTSET or already HIDING a hide request just updates this
    /// field.
    /// </summary>
    private int mInputIconState = INPUTICONSTATE_NOTSET;
    //CharacterGraphic Animation
    public const int SPINETRACK_CHARACTERGRAPHIC = 2;
    public const string SPINEANIMNAME_CHARACTERGRAPHIC_IDLE = "characterGraphic_Idle";
    public const string SPINEANIMNAME_CHARACTERGRAPHIC_TALK = "characterGraphic_Talk";

    /// <summary>
    /// Kept on a separate track from idle/talk so the speaker-change animation can play over
    /// whichever of those is looping.
    /// </summary>
    public const int SPINETRACK_CHARACTERGRAPHIC_CHANGING = 3;
    public const string SPINEANIMNAME_CHARACTERGRAPHIC_CHANGING = "characterCircle_ChangeSpeaker";

    //Name bar animation
    public const int SPINETRACK_NAMEBOX_ACTIVE = 4;
    public const string SPINEANIMNAME_NAMEBAR_SHOW = "nameBar_Show";
    public const string SPINEANIMNAME_NAMEBAR_HIDE = "nameBar_Hide";
    public const int SPINETRACK_NAMEBOX_POSITION = 5;
    public const string SPINEANIMNAME_NAMEBAR_POSITION_TOLEFT = "nameBar_ToLeft";
    public const string SPINEANIMNAME_NAMEBAR_POSITION_TORIGHT = "nameBar_ToRight";

    //Choices
    public const int SPINETRACK_CHOICES = 6;
    public const string SPINEANIMNAME_CHOICES_HIDE = "choices_Hide";
    public const string SPINEANIMNAME_CHOICES_SHOW1 = "choices_Show1";
    public const string SPINEANIMNAME_CHOICES_SHOW2 = "choices_Show2";
    public const string SPINEANIMNAME_CHOICES_SHOW3 = "choices_Show3";
    public const string SPINEANIMNAME_CHOICES_SHOW4 = "choices_Show4";
    public const string SPINEANIMNAME_CHOICES_SHOW5 = "choices_Show5";
    public const string SPINEANIMNAME_CHOICES_SHOW6 = "choices_Show6";

    #endregion

    #region spine Events
    //Main
    public const string SPINEEVENT_MAIN_FINISHHIDE = "mainFinish_Hide";
    public const string SPINEEVENT_MAIN_FINISHSHOW = "mainFinish_Show";
    //NameBar
    public const string SPINEEVENT_NAMEBAR_HIDEL = "nameBar_HideL";
    public const string SPINEEVENT_NAMEBAR_HIDER = "nameBar_HideR";
    public const string SPINEEVENT_NAMEBAR_SHOWL = "nameBar_ShowL";
    public const string SPINEEVENT_NAMEBAR_SHOWR = "nameBar_ShowR";
    #endregion

    #region variables

    //Current Text
    public int mCurrenText_ParsedLength = 0;
    /// <summary>
    /// Number of characters currently revealed, written to maxVisibleCharacters each frame.
    /// </summary>
    public int mCurrentText_LetterCount = 0;
    /// <summary>
    /// Fractional accumulator for the reveal: every whole unit it passes adds one letter and the
    /// remainder carries into the next frame.
    /// </summary>
    public float mCurrentText_AlphaVal = 0f;

    public string mCurrentText = "";
    /// <summary>
    /// Stack of closing tags pushed by the tag-walking helper, newest first, emptied again when
    /// matching closers are passed.
    /// </summary>
    private string mCurrentText_ExtraTags = "";

    /// <summary>
    /// The base text colour; mCurrentText_InteruptedColor is reset to it when text starts playing
    /// and when a &lt;/color&gt; is passed.
    /// </summary>
    private Color mCurrentText_CurrentDialogueColor = Color.white;
    private Color mCurrentText_InteruptedColor;
    private Color mCurrentText_SpecialHintColor = Color.black;


    //Name Bar
    private cWindow_Dialogue_NameBar mNameBarL = new cWindow_Dialogue_NameBar();
    private cWindow_Dialogue_NameBar mNameBarR = new cWindow_Dialogue_NameBar();

    public bool mQueuedLeft; //Queues up the left name box to show once the text has started playing
    public bool mQueuedRight; //Queues up the right name box to show once the text has started playing

    public string mCurrentName = "";

    //Skin
    public string mSkin_SpeakerSkin_SpeakerNameRequested = ""; //Just stores the speaker name, so that when a skin change is requested, we know what
                                                               //the current speaker name is

    #endregion

    //Instance
    public static cWindow_Dialogue mSpecificClassInstance;

    //Spine Slots
    private Spine.Slot mSlot_CharacterGraphic;

    //The dialogue text
    private TMPro.TextMeshProUGUI mTextDialogue;

    //Blur
    private Color mBackgroundBlur_Color = new Color(1, 1, 1, 0f);
    /// <summary>
    /// Targeted to 1 by animation_Show and to 0 by animation_Hide; animation_ForceHidden snaps it
    /// straight to 0.
    /// </summary>
    private cPercChanger mBackgroundBlur_PercChanger = new cPercChanger(0, 1f, 0f);
    private Image mBackgroundBlur;

    //Spine
    private cSpineHelper mSpineHelper_DialogueBox;

    //Misc
    public bool mInteraction_ReEnableOnDeactivate = false;
    /// <summary>
    /// While true, currentName_SetActive refuses to show a name bar, and currentText_Set may wrap
    /// the text in italics.
    /// </summary>
    public bool isNarrating = false;

    //Skin
    private int mSkin_Current = 0;

    /// <summary>
    /// Run by anim_HandleEvent when the main hide-finish event arrives; cleared by currentText_Set
    /// and request_ForceHide so a stale action does not fire.
    /// </summary>
    private cAction mAction_OnHideComplete = null;

    #region init
    /// <summary>
    /// Awake runs before Start, so the static instance is registered even though Start then
    /// disables the object.
    /// </summary>
    void Awake()
    {
        mOriginalLocalScale = transform.localScale;

        mSpecificClassInstance = this;
        mWindowType = 1;
    }

    // Use this for initialization
    void Start()
    {
        // The object starts disabled; all real setup is deferred to fullyInit, which the request
        // methods call before using the box.
        gameObject.SetActive(false);
    }

    public override void fullyInit()
    {
        if (mHasFullyInit) { return; }
        // The flag is set before any setup, so the nested fullyInit calls made by
        // currentName_SetActive and choices_SetActive further down return at once instead of
        // recursing.
        mHasFullyInit = true;
        //Init spine
        mSpineHelper_DialogueBox = new cSpineHelper(transform.Find("spine_DialogueBox").GetComponent<SkeletonGraphic>(), (anim_HandleEvent));

        mSlot_CharacterGraphic = mSpineHelper_DialogueBox.mSkeleton.FindSlot("charactercircle");

        //Init blur
        mBackgroundBlur = transform.Find("backgroundBlur").GetComponent<Image>();
        //Calcs width for dialogue box just so that it covers the entire screen, maintaining original aspect ratio
        float perc = 1f / (transform.localScale.x * cGameSettings.GUI_SUBSCALE_ORIGINAL) / cGameSettings.GUI_MANAGER_SCALE * 1.25f;
        mBackgroundBlur.rectTransform.sizeDelta = new Vector2(cUtil.screen_GetW() * perc, mBackgroundBlur.rectTransform.sizeDelta.y);

        mBackgroundBlur.color = mBackgroundBlur_Color;
        mBackgroundBlur_PercChanger.setCurrentAndTarget_AsSame(0f);


        //Position it
        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 1f;

        windowPosition_Set();

        //Init text

        Transform tTransText = transform.Find("textParent/text");
        // Missing children are skipped here, but currentText_Hide, currentText_Set and the reveal
        // use mTextDialogue without a check, so this child has to exist.
        if (tTransText)
        {
            mTextDialogue = tTransText.GetComponent<TextMeshProUGUI>();
            mTextDialogue.text = "";
        }

        //Init nameBar text
        tTransText = transform.Find("textParent_SpeakerName/text");
        if (tTransText)
        {
            mNameBarL.mText = tTransText.GetComponent<TextMeshProUGUI>();
            mNameBarL.mCanvasGroup = tTransText.GetComponent<CanvasGroup>();
            // Both the canvas alpha and the fade perc changer start at 0, so the name bar stays
            // invisible until setActive raises its target.
            mNameBarL.mCanvasGroup.alpha = 0;
            mNameBarL.mText.text = "";
            mNameBarL.mAlphaPercChanger.setCurrentAndTarget_AsSame(0f);
        }

        tTransText = transform.Find("textParent_SpeakerName/textR");
        if (tTransText)
        {
            mNameBarR.mText = tTransText.GetComponent<TextMeshProUGUI>();
            mNameBarR.mCanvasGroup = tTransText.GetComponent<CanvasGroup>();
            mNameBarR.mCanvasGroup.alpha = 0;
            mNameBarR.mText.text = "";
            mNameBarR.mAlphaPercChanger.setCurrentAndTarget_AsSame(0f);
        }



        //Init all choices
        tTransText = transform.Find("textParent_Choices");
        Transform tTransChoice = null;
        if (tTransText)
        {
            // Requires at least mChoice.Length children under textParent_Choices, each with a
            // TextMeshProUGUI on its first child, and mChoice_PreSorted at least as long as
            // mChoice.
            for (int i = 0; i < cDialogueManager.mChoice.Length; i++)
            {
                if (cDialogueManager.mChoice[i] == null)
                {
                    cDialogueManager.mChoice[i] = new cDialogueChoice();
                }

                if (cDialogueManager.mChoice_PreSorted[i] == null)
                {
                    cDialogueManager.mChoice_PreSorted[i] = new cDialogueChoice();
                }

                // Hierarchy order decides the choice index: child i becomes choice i.
                tTransChoice = tTransText.GetChild(i);

                //Don't show the button png, can turn this off in scene
                tTransChoice.GetComponent<Image>().enabled = false;
                cDialogueManager.mChoice[i].init(i,
                    button_CreateFromUIImageTransform(tTransChoice, null, -1, 1),
                    tTransChoice.GetChild(0).GetComponent<TextMeshProUGUI>());
            }
        }

        //To prevenet issues, can't have these be set from the scene, we hard set them here
        buttons_RecalcAllPixelSizes();

        //Setup joypad button linkages
        joypad_SetupMapping();

        // The window is activated before the text and name are cleared, and those start hidden;
        // the name clear is forced so it skips to the end of its animation.
        setActive(true, true);

        //Start hidden
        currentText_Hide();
        currentName_SetActive(false, true);
    }

    private void OnDestroy()
    {
        // Choice objects refer to buttons on this window, so they are dropped; a later instance's
        // fullyInit only allocates null entries and so builds fresh ones.
        if (mSpecificClassInstance == this)
        {
            mSpecificClassInstance = null;
            if (cDialogueManager.mChoice != null)
            {
                for (int i = 0; i < cDialogueManager.mChoice.Length; i++)
                {
                    cDialogueManager.mChoice[i] = null;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// False both when no box exists yet and when it exists but has not run fullyInit.
    /// </summary>
    public static bool isActive()
    {
        if (mSpecificClassInstance == null)
        {
            return false;
        }
        return mSpecificClassInstance.mIsActive && mSpecificClassInstance.mHasFullyInit;
    }

    /// <summary>
    /// Counts the show animation as visible; skin requests pass false so a box that is already
    /// hiding is treated as out of sight.
    /// </summary>
    public bool isDialogueBoxVisible(bool includeIsCurrentlyHiding = true)
    {
        return mCurrentState == STATE_SHOWING_PLAYINGTEXT
                    || mCurrentState == STATE_SHOWING_FINISHEDPLAYINGTEXT
                    || mCurrentState == STATE_DOINGSHOWANIMATION
                    || (includeIsCurrentlyHiding && mCurrentState == STATE_DOINGHIDEANIMATION);
    }
    /// <summary>
    /// Excludes both animations: true only while the text is playing or finished.
    /// </summary>
    public bool isDialogueBoxFULLYVisible()
    {
        return mCurrentState == STATE_SHOWING_PLAYINGTEXT
                    || mCurrentState == STATE_SHOWING_FINISHEDPLAYINGTEXT;
    }

    #region on activated and deactivated functions
    public override void onActivated()
    {
        mInteraction_ReEnableOnDeactivate = true;
    }

    public override void onDeactivated()
    {
        // Only asks the interaction manager to search again when a player is linked and the box
        // was activated since.
        if (mLinkedPlayer != null && mInteraction_ReEnableOnDeactivate)
        {
            //Set the player up to look for a new dialogue object
            mLinkedPlayer.getInteractionManager().resetAndLookForNew();
        }
    }
    #endregion

    #region animation

    /// <summary>
    /// True starts the talk loop and hides the input icon; false shows the input icon and returns
    /// the portrait to idle, which currentText_ForceToEnd does when the reveal ends.
    /// </summary>
    public void animation_SetAsTalking(bool valIn)
    {
        if (valIn)
        {
            if (mInputIconState == INPUTICONSTATE_SHOWING)
            {
                mSpineHelper_DialogueBox.play(SPINEANIMNAME_INPUTICON_HIDE, false, SPINETRACK_INPUTICON, true);
            }

            mInputIconState = INPUTICONSTATE_HIDING;
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHARACTERGRAPHIC_TALK, true, SPINETRACK_CHARACTERGRAPHIC, true);
        }
        else
        {
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_INPUTICON_SHOW, true, SPINETRACK_INPUTICON, true);
            mInputIconState = INPUTICONSTATE_SHOWING;
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHARACTERGRAPHIC_IDLE, true, SPINETRACK_CHARACTERGRAPHIC, true);
        }
    }

    public void animation_HideInputIcon()
    {
        if (mInputIconState == INPUTICONSTATE_SHOWING)
        {
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_INPUTICON_HIDE, false, SPINETRACK_INPUTICON, true);
        }
        mInputIconState = INPUTICONSTATE_HIDING;
    }

    /// <summary>
    /// Fades the blur out at speed 3 and plays the main hide, whose hide-finish event later sets
    /// STATE_HIDDEN through anim_HandleEvent.
    /// </summary>
    public void animation_Hide()
    {
        mBackgroundBlur_PercChanger.setTarget(0f);
        mBackgroundBlur_PercChanger.mSpeed = 3f;
        mSpineHelper_DialogueBox.play(SPINEANIMNAME_MAIN_HIDE, false, 0);
        mNameBarL.setActive(false, false);
        mNameBarR.setActive(false, false);
        if (mInputIconState == INPUTICONSTATE_SHOWING)
        {
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_INPUTICON_HIDE, false, SPINETRACK_INPUTICON, true);
        }
        currentName_SetActive(false, false);
        mInputIconState = INPUTICONSTATE_HIDING;
    }
    /// <summary>
    /// Unlike animation_Hide this writes the blur colour immediately instead of waiting for
    /// updateManual2, and jumps the main, input icon and choices tracks to their hidden pose; the
    /// speed is reset to 1.5 for the next fade-in.
    /// </summary>
    public void animation_ForceHidden()
    {
        mBackgroundBlur_PercChanger.setCurrentAndTarget_AsSame(0f);
        mBackgroundBlur_Color.a = 0f;
        mBackgroundBlur_PercChanger.mSpeed = 1.5f;
        mBackgroundBlur.color = mBackgroundBlur_Color;
        mNameBarL.setActive(false, true);
        mNameBarR.setActive(false, true);
        mSpineHelper_DialogueBox.play(SPINEANIMNAME_MAIN_FORCEHIDDEN, false, 0, false, true);
        mSpineHelper_DialogueBox.play(SPINEANIMNAME_INPUTICON_HIDE, false, SPINETRACK_INPUTICON, false, true);
        mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_HIDE, false, SPINETRACK_CHOICES, false, true);
        currentName_SetActive(false, true);
        mInputIconState = INPUTICONSTATE_HIDING;
    }

    /// <summary>
    /// Only starts the blur fade and the main show; the text begins from anim_HandleEvent when the
    /// show-finish event fires.
    /// </summary>
    public void animation_Show()
    {
        mBackgroundBlur_PercChanger.setTarget(1f);
        mSpineHelper_DialogueBox.play(SPINEANIMNAME_MAIN_SHOW, false, 0);
    }

    public void anim_HandleEvent(TrackEntry trackEntry, Spine.Event e)
    {
        //Main
        if (e.Data.Name == SPINEEVENT_MAIN_FINISHSHOW)
        {
            //Start playing text
            if (mCurrentState == STATE_DOINGSHOWANIMATION)
            {
                currentText_StartPlaying();
            }
        }
        else if (e.Data.Name == SPINEEVENT_MAIN_FINISHHIDE)
        {
            //Set to hidden
            setState(STATE_HIDDEN);
            // The stored action runs with the player's controlled entity when a player is linked,
            // otherwise with null.
            cActionManager.processAction(mAction_OnHideComplete, (mLinkedPlayer) != null ? mLinkedPlayer.mCurrentlyControllingEntity : null, mLinkedPlayer);
        }

        //NameBar
        if (e.Data.Name == SPINEEVENT_NAMEBAR_HIDEL)
        {
            mNameBarL.setActive(false, false);
        }
        else if (e.Data.Name == SPINEEVENT_NAMEBAR_HIDER)
        {
            mNameBarR.setActive(false, false);
        }
        else if (e.Data.Name == SPINEEVENT_NAMEBAR_SHOWL)
        {
            // Show events are gated by the bar's own check, while hide events always switch the
            // bar off.
            if (mNameBarL.canSetActiveFromSpineEvent())
            {
                mNameBarL.setActive(true, false);
            }
        }
        else if (e.Data.Name == SPINEEVENT_NAMEBAR_SHOWR)
        {
            if (mNameBarR.canSetActiveFromSpineEvent())
            {
                mNameBarR.setActive(true, false);
            }
        }
    }
    #endregion

    #region dialogue
    /// <summary>
    /// Sets the shared choices flag whatever the count, but a show count outside 1 to 6 (such as
    /// the default 0) plays no animation; the flag blocks input_ProcessClick and enables
    /// button_HandleClick.
    /// </summary>
    public void choices_SetActive(bool valIn, int countIn = 0, bool forceSkipToEnd = false)
    {
        fullyInit();
        cDialogueManager.mChoice_IsActive = valIn;

        if (valIn)
        {
            switch (countIn)
            {
                case 1: mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_SHOW1, true, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.5f); break;
                case 2: mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_SHOW2, true, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.5f); break;
                case 3: mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_SHOW3, true, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.5f); break;
                case 4: mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_SHOW4, true, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.5f); break;
                case 5: mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_SHOW5, true, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.5f); break;
                case 6: mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_SHOW6, true, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.5f); break;
            }
        }
        else
        {
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHOICES_HIDE, false, SPINETRACK_CHOICES, true, forceSkipToEnd, true, 1f, false, 0.4f);
        }
    }

    #region nameBar
    public void currentName_SetActive(bool valIn, bool forceSkipToEnd)
    {
        fullyInit();

        // Narration overrides any show request, turning it into a hide.
        if (isNarrating && valIn)
        {
            valIn = false;
        }

        if (valIn)
        {
            // Without left/right positioning the left bar is the only one and is turned on here
            // directly; with it, currentName_SetLeft or currentName_SetRight chooses the side.
            if (!cGameSettings.GUI_DIALOGUEBOX_NAMEBAR_USELEFTRIGHTPOSITION)
            {
                mNameBarL.setActive(valIn, false);
            }
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_NAMEBAR_SHOW, false, SPINETRACK_NAMEBOX_ACTIVE, true, forceSkipToEnd, true, 1f, false, 1f, !forceSkipToEnd);
        }
        else
        {
            mNameBarL.setActive(valIn, false);
            mNameBarR.setActive(valIn, false);
            mSpineHelper_DialogueBox.play(SPINEANIMNAME_NAMEBAR_HIDE, false, SPINETRACK_NAMEBOX_ACTIVE, true, forceSkipToEnd, true, 1f, false, 1f, !forceSkipToEnd);
            // Hiding cancels any side that was queued to appear when the text starts.
            mQueuedRight = false;
            mQueuedLeft = false;
        }
    }

    public void currentName_Set(string textIn, bool isLeftIn = true, string variationIn = "")
    {
        // mCurrentName is set before the right-side substitution below, so when that substitution
        // happens the portrait lookup uses the replaced name.
        mCurrentName = textIn;

        if (isLeftIn)
        {
            if (mNameBarL.mText)
            {
                mNameBarL.mText.text = mCurrentName;
            }
        }
        else
        {
            if (mNameBarR.mText)
            {
                // On the right bar only, one specific name (compared case-insensitively) is
                // swapped for a fixed alias before display.
                if (mCurrentName.ToLower() == "rono")
                {
                    mCurrentName = "PlayerAlias";
                }
                mNameBarR.mText.text = mCurrentName;
            }
        }

        if (cGameSettings.GUI_DIALOGUEBOX_USERCHARACTERPORTRAITS)
        {
            cCharacterData tCharData = DBCharacter.getFromName(mCurrentName);
            if (tCharData != null)
            {
                // variationIn is passed by ref, so the lookup may alter the caller's string; if no
                // character or skin is found, the portrait stays as it was.
                cSpineHelper_ManualSkin tSkin = tCharData.getSpineManualSkin_DialogueProfilePic(cGameChangerTQ.dialogue_GetProfilePicVariationIndexFromString(ref variationIn));
                if (tSkin != null)
                {
                    tSkin.applyManualSkin(mSpineHelper_DialogueBox);
                    //Play to anim
                    mSpineHelper_DialogueBox.play(SPINEANIMNAME_CHARACTERGRAPHIC_CHANGING, false, SPINETRACK_CHARACTERGRAPHIC_CHANGING, true, false, true, 1f, false, 0.04f);
                }
            }
        }
    }

    public void currentName_SetLeft()
    {
        mQueuedLeft = false;
        mQueuedRight = false;

        // Only acts while text is playing, finished or waiting; in any other state the request is
        // queued for currentText_StartPlaying.
        if (mCurrentState == STATE_SHOWING_FINISHEDPLAYINGTEXT || mCurrentState == STATE_SHOWING_PLAYINGTEXT || mCurrentState == STATE_WAITING)
        {
            currentName_SetActive(true, false);
            // When play returns 0 or less the left bar is shown at once; otherwise both bars are
            // switched off, the left bar is given state 3, and the SHOWL event handler in
            // anim_HandleEvent is left to turn it on.
            if (mSpineHelper_DialogueBox.play(SPINEANIMNAME_NAMEBAR_POSITION_TOLEFT, false, SPINETRACK_NAMEBOX_POSITION, true, false, true, 1f, false, 0.2f, true) <= 0)
            {
                mNameBarL.setActive(true, false);
            }
            else
            {
                mNameBarL.setActive(false, false);
                mNameBarR.setActive(false, false);
                mNameBarL.setState(3);
            }
        }
        else
        {
            mQueuedLeft = true;
        }
    }

    /// <summary>
    /// Mirror of currentName_SetLeft for the right bar; both clear the other side's queue first, so
    /// the latest call wins.
    /// </summary>
    public void currentName_SetRight()
    {
        mQueuedLeft = false;
        mQueuedRight = false;

        if (mCurrentState == STATE_SHOWING_FINISHEDPLAYINGTEXT || mCurrentState == STATE_SHOWING_PLAYINGTEXT || mCurrentState == STATE_WAITING)
        {
            currentName_SetActive(true, false);
            if (mSpineHelper_DialogueBox.play(SPINEANIMNAME_NAMEBAR_POSITION_TORIGHT, false, SPINETRACK_NAMEBOX_POSITION, true, false, true, 1f, false, 0.2f, true) <= 0)
            {
                mNameBarR.setActive(true, false);
            }
            else
            {
                mNameBarL.setActive(false, false);
                mNameBarR.setActive(false, false);
                mNameBarR.setState(3);
            }
        }
        else
        {
            mQueuedRight = true;
        }
    }
    #endregion

    #region currentText

    /// <summary>
    /// Clears the text and resets the reveal counters without touching the state or animations.
    /// </summary>
    public void currentText_Hide()
    {
        mTextDialogue.text = "";
        mCurrentText = "";
        mCurrentText_LetterCount = 0;
        mCurrentText_AlphaVal = 0f;
    }

    public void currentText_Set(ref string textIn)
    {
        //Incase a hide was requested.
        mAction_OnHideComplete = null;

        mCurrentText = textIn;
        mCurrentText_LetterCount = 0;
        mCurrentText_AlphaVal = 0f;

        //Set to nothing, this is because the surrounding tags are used to calc what the text length is going to be once displayed
        mTextDialogue.text = "";

        cDialogueManager.specialTags_ReplaceTags(ref mCurrentText);

        //NAREATING 

        if (isNarrating && cGameSettings.GUI_DIALOGUEBOX_NARRATING_ADDITALICSAUTOMATICALLY)
        {
            // Italics are added after the special tags have been replaced, so they wrap the final
            // text.
            mCurrentText = "<i>" + mCurrentText + "</i>";
        }
    }

    public void currentText_StartPlaying()
    {
        animation_SetAsTalking(true);
        mCurrentText_AlphaVal = 0f;
        mCurrentText_LetterCount = 0;

        mTextDialogue.text = mCurrentText;
        // The whole string is assigned and shown once so that, after ForceMeshUpdate,
        // GetParsedText returns it with tags stripped: "<b>Hi</b>" has Length 9 but a parsed
        // length of 2, so the reveal ends after 2 letters.
        mTextDialogue.maxVisibleCharacters = mCurrentText.Length;
        
        mTextDialogue.ForceMeshUpdate();

        //Store the size of the text in letters
        mCurrenText_ParsedLength = mTextDialogue.GetParsedText().Length;


        // Hidden again right after measuring, so nothing shows before the first
        // currentText_Update.
        mTextDialogue.maxVisibleCharacters = 0;

        mCurrentText_ExtraTags = "";
        mCurrentText_InteruptedColor = mCurrentText_CurrentDialogueColor;

        // The state must change before the queued name requests below, because currentName_SetLeft
        // and currentName_SetRight only act in a text state and would queue again otherwise.
        setState(STATE_SHOWING_PLAYINGTEXT);

        if (cGameSettings.GUI_DIALOGUEBOX_NAMEBAR_USELEFTRIGHTPOSITION)
        {
            //Handle queued
            if (mQueuedRight)
            {
                currentName_SetRight();
            }
            else if (mQueuedLeft)
            {
                currentName_SetLeft();
            }
        }
        else
        {
            //Will show and hide left and right boxes
            currentName_SetActive(true, false);
        }
    }

    /// <summary>
    /// Reveals everything, switches the portrait to idle with the input icon showing, and marks the
    /// text finished so the next click continues the dialogue.
    /// </summary>
    public void currentText_ForceToEnd()
    {
        mTextDialogue.text = mCurrentText;
        mTextDialogue.maxVisibleCharacters = mCurrentText.Length;
        animation_SetAsTalking(false);
        setState(STATE_SHOWING_FINISHEDPLAYINGTEXT);
    }

    public void currentText_Update()
    {

        if (mCurrentText == null)
        {
            return;
        }

        //Ignore 0 length
        if (mCurrentText.Length <= 0)
        {
            mTextDialogue.text = "";
            currentText_ForceToEnd();
            return;
        }

        //Handle finished 
        if (mCurrentText_LetterCount >= mCurrenText_ParsedLength)
        {
            currentText_ForceToEnd();
            return;
        }

        //Recalc alpha
        mCurrentText_AlphaVal += cGameSettings.GUI_DIALOGUEBOX_ALPHASPEED_USERMULT * cGameSettings.GUI_DIALOGUEBOX_ALPHASPEED * Time.deltaTime;

        while (mCurrentText_AlphaVal > 1f)
        {
            mCurrentText_AlphaVal -= 1f;
            mCurrentText_LetterCount += 1;
        }

        mTextDialogue.text = mCurrentText;

        // maxVisibleCharacters counts only visible characters, so tags never use up reveal steps.
        mTextDialogue.maxVisibleCharacters = mCurrentText_LetterCount;
    }

    /// <summary>
    /// Returns true and advances the letter count past the tag when the current character starts a
    /// recognised tag; it takes everything up to the first '&gt;' and rejects tags shorter than 3
    /// characters.
    /// </summary>
    private bool currentText_IsLetterIndexAtStartOfATag_AdjustIfSo()
    {
        if (mCurrentText[mCurrentText_LetterCount] == '<')
        {

            string tString = mCurrentText.Substring(mCurrentText_LetterCount, mCurrentText.Length - mCurrentText_LetterCount);
            int tEndIndex = tString.IndexOf(">");
            if (tEndIndex < 0)
            {
                return false;
            }
            string tTag = tString.Substring(0, tEndIndex + 1);

            if (tTag.Length < 3)
            {
                return false;
            }

            if (tTag[1] == '/')
            {
                //Some plain old fashioned closers

                if (tTag == ("</b>") || tTag == ("</i>") || tTag == ("</size>") || tTag == ("</color>"))
                {
                    if (tTag == "</color>")
                    {
                        mCurrentText_InteruptedColor = mCurrentText_CurrentDialogueColor;
                    }

                    // Replace removes every copy of this closer from the stack, not just the
                    // newest one.
                    mCurrentText_ExtraTags = mCurrentText_ExtraTags.Replace(tTag, "");
                    mCurrentText_LetterCount += tTag.Length;
                    return true;
                }
            }
            else
            {
                //Whether or not we have one we trust will have a terminator later...
                if (tTag == "<b>")
                {
                    mCurrentText_LetterCount += tTag.Length;
                    // Each opening tag pushes its closer onto the front, so the stack reads
                    // innermost-first, for example "</i></b>" after "<b><i>".
                    mCurrentText_ExtraTags = "</b>" + mCurrentText_ExtraTags;
                    return true;
                }
                else if (tTag == "<i>")
                {
                    mCurrentText_LetterCount += tTag.Length;
                    mCurrentText_ExtraTags = "</i>" + mCurrentText_ExtraTags;
                    return true;
                }
                else if (tTag.StartsWith("<size"))
                {
                    mCurrentText_LetterCount += tTag.Length;
                    mCurrentText_ExtraTags = "</size>" + mCurrentText_ExtraTags;
                    return true;
                }
                else if (tTag.StartsWith("<color"))
                {
                    mCurrentText_LetterCount += tTag.Length;

                    //Work out the color version we need to resume.
                    ColorUtility.TryParseHtmlString(tTag.Substring(7, 9), out mCurrentText_InteruptedColor);

                    mCurrentText_ExtraTags = "</color>" + mCurrentText_ExtraTags;
                    return true;
                }
                else if (tTag.StartsWith("<br"))
                {
                    //Slightly different behavior.

                    mCurrentText_LetterCount += tTag.Length;
                    return true;
                }
            }

        }
        return false;
    }

    /// <summary>
    /// Strips the simple tags by exact match, then colour and size openers by fixed length:
    /// "&lt;color=" plus a 9-character value plus "&gt;" is 17 characters, and "&lt;size=" plus 2
    /// characters plus "&gt;" is 9.
    /// </summary>
    private string currentText_RemoveAllTags(string stringIn)
    {
        //NOWHERE NEAR PERFECT, but should work ok for dialogue sentences
        stringIn = stringIn.Replace("<b>", "");
        stringIn = stringIn.Replace("</b>", "");
        stringIn = stringIn.Replace("<i>", "");
        stringIn = stringIn.Replace("</i>", "");
        stringIn = stringIn.Replace("</size>", "");
        stringIn = stringIn.Replace("</color>", "");

        int tFind = 0;
        while (true)
        {
            tFind = stringIn.IndexOf("<color=");
            if (tFind < 0)
            {
                break;
            }
            else
            {
                stringIn = stringIn.Remove(tFind, 17);
            }
        }
        while (true)
        {
            tFind = stringIn.IndexOf("<size=");
            if (tFind < 0)
            {
                break;
            }
            else
            {
                stringIn = stringIn.Remove(tFind, 9);
            }
        }

        return stringIn;
    }

    public void input_ProcessClick()
    {
        //Behavior on input, check current state
        if (mCurrentState == STATE_SHOWING_PLAYINGTEXT)
        {
            currentText_ForceToEnd();
        }
        else
        {
            // While choices are up, plain clicks are ignored; only button_HandleClick on a choice
            // advances.
            if (cDialogueManager.mChoice_IsActive)
            {
                return;
            }
            if (mCurrentState == STATE_SHOWING_FINISHEDPLAYINGTEXT)
            {
                // From finished text: hide the choices and the input icon, then ask the dialogue
                // manager for the next step.
                choices_SetActive(false);
                animation_HideInputIcon();
                cDialogueManager.dia_Flow_RequestContinue();
            }
        }
    }
    #endregion
    #endregion

    #region buttons
    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        //Send back to the action button

        if (cDialogueManager.mChoice == null)
        {
            return null;
        }

        // Scans from the last choice down, so the highest-index active choice with a button
        // becomes the default.
        for (int i = cDialogueManager.mChoice.Length - 1; i >= 0; i--)
        {
            if (cDialogueManager.mChoice[i] != null)
            {
                if (cDialogueManager.mChoice[i].mButton != null)
                {
                    if (cDialogueManager.mChoice[i].mIsActive)
                    {
                        return cDialogueManager.mChoice[i].mButton;
                    }
                }
            }
        }

        return null;
    }

    private void joypad_SetupMapping()
    {

        // The window itself gets a joypad extension even if there are no choices to link.
        joypad_CreateExtension(0);

        if (cDialogueManager.mChoice == null)
        {
            return;
        }

        for (int i = 0; i < cDialogueManager.mChoice.Length; i++)
        {
            if (cDialogueManager.mChoice[i] != null)
            {
                cGUIButton tButton = cDialogueManager.mChoice[i].mButton;

                tButton.joypad_CreateExtension(0.8f, 0.6f);
                // Up moves to the next index, with the first choice as the fallback, and the last
                // choice wraps up to the first.
                if (i < cDialogueManager.mChoice.Length - 1)
                {
                    //Link other buttons all but the last one
                    tButton.mExtension_Joypad.setU(cDialogueManager.mChoice[i + 1].mButton, cDialogueManager.mChoice[0].mButton /*fallback*/);
                }
                else
                {
                    //Link the last one to the first one
                    tButton.mExtension_Joypad.setU(cDialogueManager.mChoice[0].mButton);
                }

                if (i != 0)
                {
                    tButton.mExtension_Joypad.setD(cDialogueManager.mChoice[i - 1].mButton);
                }
                else
                {
                    //Special control behavior, the first button joins to the final (in the control scheme its like joining the end to the start of a line)
                    tButton.mExtension_Joypad.setD_ArraySize(cDialogueManager.mChoice.Length - 1);
                    int tCounter = 0;
                    for (int iiD = cDialogueManager.mChoice.Length - 1; iiD > 0; iiD--)
                    {
                        tButton.mExtension_Joypad.mButtonD[tCounter] = cDialogueManager.mChoice[iiD].mButton;
                        tCounter += 1;
                    }
                }
            }
        }
    }

    #region window request
    /// <summary>
    /// Hides at once with no animation wait: text, name, blur and all tracks are cleared, the state
    /// becomes HIDDEN, and the action runs immediately instead of on the hide-finish event.
    /// </summary>
    public void request_ForceHide(cAction actionOnCompleteHideIn = null)
    {
        fullyInit();
        //Force it to be hidden, for quick act and reset etc. Automatically clears text and nameBarL
        currentText_Hide();
        currentName_SetActive(false, true);
        animation_ForceHidden();
        setState(cWindow_Dialogue.STATE_HIDDEN);

        // Drops any action stored by an earlier request_Hide so it does not also run.
        mAction_OnHideComplete = null;

        cActionManager.processAction(actionOnCompleteHideIn, (mLinkedPlayer) != null ? mLinkedPlayer.mCurrentlyControllingEntity : null, mLinkedPlayer);
    }

    public void request_Hide(cAction actionOnCompleteHideIn = null)
    {
        // Before fullyInit there are no spine or text objects to animate, so the forced path is
        // used instead.
        if (!mHasFullyInit)
        {
            request_ForceHide(actionOnCompleteHideIn);
            return;
        }

        // Already hidden: the action runs straight away with the controlled entity and no player
        // argument.
        if (mCurrentState == STATE_HIDDEN)
        {
            cActionManager.processAction(actionOnCompleteHideIn, (mLinkedPlayer) != null ? mLinkedPlayer.mCurrentlyControllingEntity : null);
        }
        else
        {
            // The text is cleared before the hide animation plays; calling this again during a
            // hide replays the animation and replaces the stored action, so the earlier action
            // never runs.
            currentText_Hide();
            currentName_SetActive(false, false);
            animation_Hide();
            setState(STATE_DOINGHIDEANIMATION);
            mAction_OnHideComplete = actionOnCompleteHideIn;
        }
    }

    public void request_Dialogue(string textIn)
    {
        fullyInit();
        setActive(true, true);
        currentText_Set(ref textIn);
        // A request arriving during the show animation takes the else branch and starts the text
        // at once; the later show-finish event is then ignored because the state has changed.
        if (mCurrentState == STATE_HIDDEN || mCurrentState == STATE_DOINGHIDEANIMATION || mCurrentState == STATE_INACTIVE)
        {
            animation_Show();
            setState(STATE_DOINGSHOWANIMATION);
        }
        else
        {
            currentText_StartPlaying();
        }
    }

    /// <summary>
    /// Same flow as the string overload, but returns true when the text began playing now and false
    /// when the caller has to wait for the show animation.
    /// </summary>
    public bool request_Dialogue(ref string textIn)
    {
        fullyInit();
        setActive(true, true);
        currentText_Set(ref textIn);
        if (mCurrentState == STATE_HIDDEN || mCurrentState == STATE_DOINGHIDEANIMATION || mCurrentState == STATE_INACTIVE)
        {
            animation_Show();
            setState(STATE_DOINGSHOWANIMATION);

            return false;
        }
        else
        {
            currentText_StartPlaying();
            return true;
        }
    }

    /// <summary>
    /// Narration clears the stored speaker name and hides the name bar before requesting skin 1.
    /// </summary>
    public bool skin_Request_Narrate_ReturnFalseIfNeedToWait()
    {
        isNarrating = true;
        mSkin_SpeakerSkin_SpeakerNameRequested = "";
        currentName_SetActive(false, false);
        return skin_Request_ReturnFalseIfNeedToWait(1);
    }

    /// <summary>
    /// Speaker mode requests skin 0; the name bar comes back through the usual name calls.
    /// </summary>
    public bool skin_Request_SpeakerSkin_ReturnFalseIfNeedToWait()
    {
        isNarrating = false;

        return skin_Request_ReturnFalseIfNeedToWait(0);
    }

    /// <summary>
    /// Applies a skin without any visibility checks; when asked, it also resumes the dialogue
    /// manager's flow afterwards.
    /// </summary>
    public void skin_ChangeNow(int skinIndexIn, bool playDialogueMgr)
    {
        mSpineHelper_DialogueBox.setSkin("" + skinIndexIn);
        mSkin_Current = skinIndexIn;

        if (playDialogueMgr)
        {
            cDialogueManager.dia_Flow_RequestContinue();
        }
    }

    /// <summary>
    /// Returns true when no wait is needed: the skin system is off, the skin is already current, or
    /// the box is out of sight and the skin can be swapped now. Returns false after starting a hide
    /// that carries the skin change as its completion action.
    /// </summary>
    private bool skin_Request_ReturnFalseIfNeedToWait(int skinIndexIn)
    {
        if (!cGameSettings.GUI_DIALOGUEBOX_USESKINSYSTEM || skinIndexIn == mSkin_Current)
        {
            return true;
        }

        //If the dialogue box is out of sight, we do nothing, otherwise we need to hide the box, change the skin using an action
        if (isDialogueBoxVisible(false))
        {
            request_Hide(cAction.crDialogueChangeSkinNow(skinIndexIn, null));
            return false;
        }
        else
        {
            mSpineHelper_DialogueBox.setSkin("" + skinIndexIn);
            mSkin_Current = skinIndexIn;

            // Reapplies the stored speaker name on the left so the portrait matches the new skin.
            currentName_Set(mSkin_SpeakerSkin_SpeakerNameRequested, true);
            return true;
        }
    }

    private void setState(int stateIn)
    {
        mCurrentState = stateIn;
    }
    #endregion

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (cDialogueManager.mChoice_IsActive)
        {
            // Choice clicks only count once the text has finished; the button is matched by
            // reference and its array index is handed to the manager.
            if (mCurrentState == STATE_SHOWING_FINISHEDPLAYINGTEXT)
            {
                for (int i = 0; i < cDialogueManager.mChoice.Length; i++)
                {
                    if (bIn == cDialogueManager.mChoice[i].mButton)
                    {
                        //If we want to process behavior based on array index, then we might as well just be given the array index of the choice BUT it wont be a non null thing, its going
                        //to be potentially pointless
                        cDialogueManager.choice_Process(i);
                        return true;
                    }
                }
            }
        }
        // False tells the caller this window did not handle the click.
        return false;
    }


    #endregion

    #region update

    public override void updateManual2()
    {
        //Update the base
        if (!mIsActive)
        {
            return;
        }

        // The name bars update every frame while the window is active, whatever the dialogue
        // state, so their fades can finish during a hide.
        mNameBarL.update();
        mNameBarR.update();

        //Update the letter behavior
        if (mCurrentState == STATE_SHOWING_PLAYINGTEXT)
        {
            currentText_Update();
        }

        // The blur colour is only reassigned when updateLinear reports true.
        if (mBackgroundBlur_PercChanger.updateLinear(Time.deltaTime))
        {
            mBackgroundBlur_Color.a = mBackgroundBlur_PercChanger.mCurrent;
            mBackgroundBlur.color = mBackgroundBlur_Color;
        }
    }
    #endregion
}
