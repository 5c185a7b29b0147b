/*
 * Drives one on-screen card in the card game: its owner colour, artwork, stats and frame, its
 * movement, tilt and scale, and its stage of play. Callers set mCardData and a stage through the
 * state_ methods, then call a syncToCard_ method to fill in the visuals. Update then eases
 * position, rotation and scale every frame toward targets from movement_GoTo, rotation_Set and the
 * current stage. A flip spans several frames: animation_FlipColor shrinks the card's width to
 * zero. When that ends, scale_Update recolours the card for its new owner and sends it back to its
 * parked position while the width grows back.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class cCard_GameObject : MonoBehaviour
{
    [System.NonSerialized]
    public cCardDeck_GameObject mLinkedCardDeck;
    [System.NonSerialized]
    public cCardData mCardData;
    public cGUIModule_CanvasGroupFader mCanvasFader;
    /// <summary>
    /// Filled by index from mCardData.mStat, so the card data needs at least as many stats as there
    /// are text fields here.
    /// </summary>
    public TextMeshProUGUI[] mText_StatArray_Attack;
    public Image mImage_Background;
    public Image mImage_ColorBackground;
    public Image mImage_Frame;
    public Image mImage_Artwork;
    public Image mImage_Element;
    public Image mImage_CantTake;
    public Animator mAnimator;
    public GameObject mGameObject_FrontOfCard;

    public const string ANIM_SHAKE = "cardShaker";
    public cUnityAnimationHelper mAnimationHelper;
    [System.NonSerialized]
    public cPercChanger mPercChanger_AutomoveX = new cPercChanger(0, 2, 0.25f);
    [System.NonSerialized]
    public cPercChanger mPercChanger_AutomoveY = new cPercChanger(0, 2, 0.35f);
    [System.NonSerialized]
    public bool mAutomove_IsActive;
    [System.NonSerialized]
    public Vector3 mTemporaryPositionChange;
    [System.NonSerialized]
    public cPercChanger_Rotation mPercChanger_Rotation = new cPercChanger_Rotation(0, 50, 0.03f);
    [System.NonSerialized]
    public cPercChanger mPercChanger_Scale = new cPercChanger(1, 1, 0.35f);
    [System.NonSerialized]
    public cPercChanger mPercChanger_Scale_ForFlip = new cPercChanger(1, 6, 1);
    public const float SCALE_TARGETWHENONCARDSLOT = 1.05f;
    [System.NonSerialized]
    public Vector3 mLocalPosition_CurrentlyParkedAt;
    [System.NonSerialized]
    public cGUIButton mButton;
    public const int STATE_NOTPARTOFGAME = 0;
    public const int STATE_INDECK = 1;
    public const int STATE_HASBEENSELECTEDFROMDECK_ABOUTOTPLACE = 2;
    public const int STATE_ONCARDSLOT = 3;
    public const int STATE_ABOUTTOTAKE = 4;
    [System.NonSerialized]
    int mState_Current;
    [System.NonSerialized]
    public cCardSlot_GameObject mCardSlot_CurrentlyOn;
    [System.NonSerialized]
    public int mCardSlot_CurrentlyOn_IndexInStack_0IsBottom;
    [System.NonSerialized]
    public int mIndexInDeckContainer;
    [System.NonSerialized]
    public bool mIsDoingFlipAnimation;
    [System.NonSerialized]
    public cCardGamePlayer mBelongsToPlayer;
    [System.NonSerialized]
    public int mStat_CurrentlyUsingForComparison;
    /// <summary>
    /// Added to the base stat in getStat_CurrentlyUsing_Total; base 5 with extra 2 compares as 7.
    /// </summary>
    [System.NonSerialized]
    public int mStat_CurrentlyUsingForComparison_Extra;

    public void fullyInit(int indexInDeck, cCardDeck_GameObject deckIn,
        cWindow w)
    {
        mLinkedCardDeck = deckIn;
        mIndexInDeckContainer = indexInDeck;
        // Must run before any state_ setter, since each one dereferences mButton.
        mButton = w.button_CreateFromUIImageTransform
            (mImage_Background.transform,
            null, -1);
        if (mAnimator != null)
        {
            mAnimationHelper = new cUnityAnimationHelper(mAnimator);
        }
        // Unity's object truth test; the cross image is optional and starts hidden when present.
        if (mImage_CantTake)
        {
            mImage_CantTake.enabled = false;
        }
    }

    public void setStat_AboutToUseForComparison_FromStatType(int statTypeIn)
    {
        // The stat type is used directly as the mStat array index.
        mStat_CurrentlyUsingForComparison
            = mCardData.mStat[statTypeIn];
    }

    public int getStat_CurrentlyUsing_Total()
    {
        return mStat_CurrentlyUsingForComparison
            + mStat_CurrentlyUsingForComparison_Extra;
    }

    public void animation_Show(bool immediately)
    {
        mCanvasFader.requestVisible(immediately);
    }

    public void animation_Hide(bool immediately,
        bool setState_NotPartOfGame)
    {
        mCanvasFader.requestHidden(immediately);
        if (setState_NotPartOfGame)
        {
            state_SetNotPartOfGame();
        }
    }

    // CallFromCardSlotOnly ------------------------------------------
    public void animation_FlipColor____CallFromCardSlotOnly
        (cCardGamePlayer nowBelongsToPlayerIn)
    {
        mBelongsToPlayer = nowBelongsToPlayerIn;
        mIsDoingFlipAnimation = true;
        mPercChanger_Scale_ForFlip.setTarget(0);
        Vector3 va = mLocalPosition_CurrentlyParkedAt;
        // The card rises by 1.4 stacking steps per stack level, counting from one: with a stacking
        // offset of 10, the bottom card (index 0) rises 14 and index 2 rises 42.
        va.y += mCardSlot_CurrentlyOn.mCardStackingDistance.transform.localPosition.y
            * 1.4f * (mCardSlot_CurrentlyOn_IndexInStack_0IsBottom + 1);
        // Eased rather than instant, so the card lifts while its width shrinks.
        movement_GoTo(va, true, false);
    }

    // CallFromGameOnly ----------------------------------------------
    public void animation_ShakeFromLostCardBattleFromSide(bool playSFX = true)
    {
        // Without an animator the shake is skipped, but the sound still plays when requested.
        if (mAnimationHelper != null)
        {
            mAnimationHelper.play(ANIM_SHAKE);
        }

        if (playSFX)
        {
            cCardGameManager.sfx_Card_LostBattleFromSideButDidntFlip();
        }
    }

    public void movement_GoTo(Vector3 posIn, bool isLocalPosition, bool immediately)
    {
        if (immediately)
        {
            if (isLocalPosition)
            {
                transform.localPosition = posIn;
            }
            else
            {
                transform.position = posIn;
            }
            mAutomove_IsActive = false;
            return;
        }
        // Eased targets are kept in parent-local space, so a world target is converted through the
        // parent; without a parent it is used as given.
        if (!isLocalPosition)
        {
            posIn = (transform.parent != null) ? transform.parent.InverseTransformPoint(posIn) : posIn;
        }
        mAutomove_IsActive = true;
        // Each axis starts from the current local position, so a move started mid-animation
        // continues from where the card is now.
        mPercChanger_AutomoveX.setTarget_AndResetDampeningTime(transform.localPosition.x, posIn.x);
        mPercChanger_AutomoveY.setTarget_AndResetDampeningTime(transform.localPosition.y, posIn.y);
    }

    public void movement_SetAtTargetPosition_Temporary()
    {
        // Must be paired with movement_RevertFromTemporaryTargetPosition, which restores the
        // position saved here; with no move active, the card stays put.
        mTemporaryPositionChange = transform.localPosition;
        if (mAutomove_IsActive)
        {
            // The two-argument Vector3 sets z to 0.
            transform.localPosition = new Vector3(mPercChanger_AutomoveX.mTarget,
                mPercChanger_AutomoveY.mTarget);
        }
    }

    public void movement_RevertFromTemporaryTargetPosition()
    {
        transform.localPosition = mTemporaryPositionChange;
    }

    void movement_Update()
    {
        Vector3 lsLocalPosition = transform.localPosition;
        bool changedYet = false;
        if (mPercChanger_AutomoveX.updateLerp(Time.deltaTime))
        {
            lsLocalPosition.x = mPercChanger_AutomoveX.mCurrent;
            changedYet = true;
        }
        if (mPercChanger_AutomoveY.updateLerp(Time.deltaTime))
        {
            lsLocalPosition.y = mPercChanger_AutomoveY.mCurrent;
            changedYet = true;
        }
        transform.localPosition = lsLocalPosition;
        // Automove switches itself off once neither axis reports a change, so Update stops calling
        // this.
        mAutomove_IsActive = changedYet;
    }

    public void rotation_Set(float degreesIn, bool immediately)
    {
        if (immediately)
        {
            mPercChanger_Rotation.setCurrentAndTarget_AsSame(degreesIn);
            rotation_SyncAngle();
        }
        else
        {
            mPercChanger_Rotation.setTarget(degreesIn);
        }
    }

    void rotation_Update()
    {
        // When the linear ease stops reporting progress, a nonzero target is replaced by 0: a tilt
        // set to 15 degrees eases to 15 and then back upright.
        if (mPercChanger_Rotation.updateLinear
            (Time.deltaTime))
        {
            rotation_SyncAngle();
        }
        else if (mPercChanger_Rotation.mTarget != 0)
        {
            mPercChanger_Rotation.setTarget(0);
        }
    }

    void rotation_SyncAngle()
    {
        // Rotates about the Z axis, so the card tilts within the screen plane.
        transform.rotation = Quaternion.AngleAxis
            (mPercChanger_Rotation.mCurrent, Vector3.forward);
    }

    public void scale_Update()
    {
        if (state_isSelected_AboutToPlace())
        {
            // While selected the card pulses: each time an ease ends, the target switches between
            // 1 and 1.07, and the scale syncs every frame.
            mPercChanger_Scale.mSpeed = 0.25f;
            if (!mPercChanger_Scale.updateLinear
                (Time.deltaTime))
            {
                mPercChanger_Scale.setTarget((mPercChanger_Scale.mTarget == 1) ? 1.07f : 1);
            }
            scaleSync();
        }
        else if (state_isOnCardSlot())
        {
            // On a slot the card settles slowly to 1.05 and stays there.
            mPercChanger_Scale.mSpeed = 0.1f;
            if (mPercChanger_Scale.mTarget != SCALE_TARGETWHENONCARDSLOT)
            {
                mPercChanger_Scale.setTarget(SCALE_TARGETWHENONCARDSLOT);
            }
            if (mPercChanger_Scale.updateLinear
                (Time.deltaTime))
            {
                scaleSync();
            }
        }
        else // STATE_INDECK, STATE_NOTPARTOFGAME, STATE_ABOUTTOTAKE
        {
            // Every other stage eases back to normal size.
            mPercChanger_Scale.mSpeed = 0.25f;
            if (mPercChanger_Scale.mTarget != 1)
            {
                mPercChanger_Scale.setTarget(1);
            }
            if (mPercChanger_Scale.updateLinear
                (Time.deltaTime))
            {
                scaleSync();
            }
        }
        // A flip ends when the flip ease stops with a target other than 1; the target then returns
        // to 1, and on a flip started by animation_FlipColor the owner colour and parked position
        // are applied once.
        if (mPercChanger_Scale_ForFlip.updateLinear(Time.deltaTime))
        {
            scaleSync();
        }
        else if (mPercChanger_Scale_ForFlip.mTarget != 1)
        {
            mPercChanger_Scale_ForFlip.setTarget(1);
            if (mIsDoingFlipAnimation)
            {
                syncToCard_FromFlipComplete();
                mIsDoingFlipAnimation = false;
            }
        }
    }

    void scaleSync()
    {
        // X combines both scales, Y uses only the normal one: scale 1.05 with flip 0.5 gives X
        // 0.525, Y 1.05.
        transform.localScale = new Vector2(mPercChanger_Scale.mCurrent
            * mPercChanger_Scale_ForFlip.mCurrent,
            mPercChanger_Scale.mCurrent);
    }

    // State -----------------------------------------------------------
    public void state_SetNotPartOfGame()
    {
        // Leaving play clears the slot link and any flip in progress and removes the card from
        // joypad navigation.
        mState_Current = STATE_NOTPARTOFGAME;
        mCardSlot_CurrentlyOn = null;
        mCardSlot_CurrentlyOn_IndexInStack_0IsBottom = 0;
        mIsDoingFlipAnimation = false;
        mButton.mExtension_Joypad.mGUINavEnabled = false;
    }

    public void state_SetInDeck()
    {
        mState_Current = STATE_INDECK;
        mCardSlot_CurrentlyOn = null;
        mCardSlot_CurrentlyOn_IndexInStack_0IsBottom = 0;
        mIsDoingFlipAnimation = false;
        // Deck and selected cards stay reachable by joypad navigation.
        mButton.mExtension_Joypad.mGUINavEnabled = true;
    }

    public void state_SetHasBeenSelectedFromDeck_AboutToPlace()
    {
        mState_Current = STATE_HASBEENSELECTEDFROMDECK_ABOUTOTPLACE;
        mCardSlot_CurrentlyOn = null;
        mCardSlot_CurrentlyOn_IndexInStack_0IsBottom = 0;
        mIsDoingFlipAnimation = false;
        mButton.mExtension_Joypad.mGUINavEnabled = true;
    }

    public void state_SetOnCardSlot(cCardSlot_GameObject slotIn)
    {
        mState_Current = STATE_ONCARDSLOT;
        // The stack index is left for the caller to set; joypad navigation is switched off once
        // the card is placed.
        mCardSlot_CurrentlyOn = slotIn;
        mButton.mExtension_Joypad.mGUINavEnabled = false;
    }

    public void state_SetAboutToTake()
    {
        // Keeps the current slot and stack index.
        mState_Current = STATE_ABOUTTOTAKE;
        mButton.mExtension_Joypad.mGUINavEnabled = false;
    }

    public int state_Get()
    {
        return mState_Current;
    }

    public bool state_isInDeck()
    {
        return (mState_Current == STATE_INDECK);
    }

    public bool state_isSelected_AboutToPlace()
    {
        return (mState_Current == STATE_HASBEENSELECTEDFROMDECK_ABOUTOTPLACE);
    }

    public bool state_isOnCardSlot()
    {
        return (mState_Current == STATE_ONCARDSLOT);
    }

    public void syncAsHidden()
    {
        // Hides the face and shows the card back, with white so the back sprite's own colours
        // show.
        mGameObject_FrontOfCard.SetActive(false);
        mImage_ColorBackground.sprite = cWindow_CardGame.mSpecificClassInstance
            .mSprite_BackOfCard;
        mImage_ColorBackground.color = Color.white;
    }

    public void syncToCard_(bool resetToNewGame = false, cColor backgroundColorOverrideIn = null)
    {
        // Without card data the whole object is hidden and nothing else syncs.
        if (mCardData == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        for (int i = 0; i < mText_StatArray_Attack.Length; i++)
        {
            mText_StatArray_Attack[i].text = "" + mCardData.mStat[i];
        }
        // Only a new-game reset picks a random background and re-derives the owner; otherwise
        // owner, background and colour stay as they were.
        if (resetToNewGame)
        {
            mImage_ColorBackground.sprite = cWindow_CardGame.mSpecificClassInstance
                .mBackgroundImages[cUtil.randomInt(cWindow_CardGame.mSpecificClassInstance
                    .mBackgroundImages.Length)];
            if (mLinkedCardDeck != null)
            {
                // A card without a deck keeps its previous owner.
                mBelongsToPlayer = (mLinkedCardDeck.mIsPlayer1) ? cCardGameManager.mPlayer1 :
                    cCardGameManager.mPlayer2;
            }
            if (backgroundColorOverrideIn != null)
            {
                mImage_ColorBackground.color = backgroundColorOverrideIn.mColor;
            }
            else
            {
                // Player 1's colour only when player 1 owns the card; any other owner, including
                // none, gets player 2's.
                mImage_ColorBackground.color = (mBelongsToPlayer == cCardGameManager.mPlayer1) ?
                    cColor.mColor_CardGame_BelongToPlayer1.mColor : cColor.mColor_CardGame_BelongToPlayer2.mColor;
            }
            mGameObject_FrontOfCard.SetActive(true);
        }
        if (mImage_Frame)
        {
            // Rarity indexes the frame images; an empty frame sprite disables the frame image.
            mImage_Frame.sprite = cWindow_CardGame.mSpecificClassInstance
                .mRarirtyFramesImages[mCardData.mBaseRarity];
            mImage_Frame.enabled = (mImage_Frame.sprite != null);
        }
        mImage_Artwork.sprite = mCardData.getSprite_Artwork();
        if (mImage_Element)
        {
            if (mCardData.mElement != null)
            {
                // The element's database index selects its image; a card without an element hides
                // it.
                mImage_Element.sprite = cWindow_CardGame.mSpecificClassInstance
                    .mElementImages[mCardData.mElement.mIndexInDatabase];
                mImage_Element.enabled = (mImage_Element.sprite != null);
            }
            else
            {
                mImage_Element.sprite = null;
                mImage_Element.enabled = false;
            }
        }
        if (mImage_CantTake)
        {
            mImage_CantTake.enabled = false;
        }
    }

    public void syncToCard_FromFlipComplete()
    {
        mImage_ColorBackground.color = (mBelongsToPlayer == cCardGameManager.mPlayer1) ?
            cColor.mColor_CardGame_BelongToPlayer1.mColor : cColor.mColor_CardGame_BelongToPlayer2.mColor;
        movement_GoTo(mLocalPosition_CurrentlyParkedAt, true, false);
    }

    public void syncToCard_RevertColorBack_FromAboutToTakeCard()
    {
        // Restores the owner colour and starts a fade through the canvas fader.
        mImage_ColorBackground.color = (mBelongsToPlayer == cCardGameManager.mPlayer1) ?
            cColor.mColor_CardGame_BelongToPlayer1.mColor : cColor.mColor_CardGame_BelongToPlayer2.mColor;
        mCanvasFader.requestFade();
    }

    public void syncToCard_CantTakeImage_FromAboutToTakeCard()
    {
        // The cross shows on every card whose owner is not the current winner.
        mImage_CantTake.enabled = (mBelongsToPlayer != cCardGameManager.mCurrentGame_Winner);
    }

    public void syncToCard_FromCardPicker(int cardObjectIndexInContainerArrayIn, bool useHighContrastFrames,
        bool showCrossCantSelect = false)
    {
        if (mCardData == null){
            gameObject.SetActive(false);
            return;
        }else if (!gameObject.activeSelf){
            gameObject.SetActive(true);
        }
        for (int i = 0; i < mText_StatArray_Attack.Length; i++){
            mText_StatArray_Attack[i].text = "" + mCardData.mStat[i];
        }
        int arrayIndexSetLocal = cardObjectIndexInContainerArrayIn;
        // Wraps the index into the background list: with 4 backgrounds, index 9 becomes 5, then 1.
        while (arrayIndexSetLocal >= cWindow_CardGame.mSpecificClassInstance
            .mBackgroundImages.Length)
        {
            arrayIndexSetLocal -= cWindow_CardGame.mSpecificClassInstance
                .mBackgroundImages.Length;
        }
        mImage_ColorBackground.sprite = cWindow_CardGame.mSpecificClassInstance
            .mBackgroundImages[arrayIndexSetLocal];
        // Colour follows the selection window's player; without a window or player, player 1's
        // colour is used.
        if (cWindow_CardSelection.mSpecificClassInstance != null &&
            cWindow_CardSelection.mSpecificClassInstance.mLinkedCardPlayer != null)
        {
            mImage_ColorBackground.color = (cWindow_CardSelection.mSpecificClassInstance.
                mLinkedCardPlayer == cCardGameManager.mPlayer1) ? cColor.mColor_CardGame_BelongToPlayer1.mColor :
                cColor.mColor_CardGame_BelongToPlayer2.mColor;
        }
        else
        {
            mImage_ColorBackground.color = cColor.mColor_CardGame_BelongToPlayer1.mColor;
        }
        mGameObject_FrontOfCard.SetActive(true);
        if (mImage_Frame)
        {
            if (useHighContrastFrames)
            {
                mImage_Frame.sprite = cWindow_CardGame.mSpecificClassInstance
                    .mRarirtyFramesImages_SimplifiedHighContrast[mCardData.mBaseRarity];
            }
            else
            {
                mImage_Frame.sprite = cWindow_CardGame.mSpecificClassInstance
                    .mRarirtyFramesImages[mCardData.mBaseRarity];
            }
            mImage_Frame.enabled = (mImage_Frame.sprite != null);
        }
        mImage_Artwork.sprite = mCardData.getSprite_Artwork();
        if (mImage_Element)
        {
            if (mCardData.mElement != null)
            {
                mImage_Element.sprite = cWindow_CardGame.mSpecificClassInstance
                    .mElementImages[mCardData.mElement.mIndexInDatabase];
                mImage_Element.enabled = (mImage_Element.sprite != null);
            }
            else
            {
                mImage_Element.sprite = null;
                mImage_Element.enabled = false;
            }
        }
        if (mImage_CantTake)
        {
            // Unlike syncToCard_, the cross shows here when the caller asks for it.
            mImage_CantTake.enabled = showCrossCantSelect;
        }
    }

    public void Update()
    {
        // Position eases only while automove is active; rotation and scale run every frame, since
        // they carry the tilt return, the pulse, the settle and the flip.
        if (mAutomove_IsActive)
        {
            movement_Update();
        }
        rotation_Update();
        scale_Update();
    }
}
