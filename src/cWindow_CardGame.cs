/*
 * Runs the screen for a two-player card game, while cCardGameManager holds the game state in
 * static fields and calls this window to show, hide and sync its parts: decks, card slots, battle
 * markers, scores, the turn decider and the take-a-card and rematch popups. fullyInit builds the
 * buttons, faders and joypad links once. sync calls fullyInit, and sync returns early unless the
 * window is active, so setup waits until the window has opened. onActivated starts the slide-in
 * and then calls sync(true). Each click goes through button_HandleClick, which turns the button
 * into a cCardGameManager request. A joypad cancel during the current player's turn can put a
 * picked card back instead of quitting.
 */
using System;
using UnityEngine;
using Spine;
using Spine.Unity;
using TMPro;

public class cWindow_CardGame : cWindow
{
    /// <summary>
    /// Awake sets this to the instance that woke last. OnDestroy clears it only while it still
    /// points at that instance, so destroying an older window does not wipe out a newer one.
    /// </summary>
    public static cWindow_CardGame mSpecificClassInstance = null;

    //Refs - Prefabs/Introspector
    private TMPro.TextMeshProUGUI mText_Player_Bottom = null;

    public cGUIButton mButton_Close = null;
    public Sprite[] mRarirtyFramesImages = null; //Index into this array with cCardData.mRarity_Rarity!
    public Sprite[] mRarirtyFramesImages_SimplifiedHighContrast = null; //Index into this array with cCardData.mRarity_Rarity!
    public Sprite[] mBackgroundImages = null; //Index into this array with cCardData.mBackgroundImageIndex!
    public Sprite[] mElementImages = null; //Index into this array with cCardData.mElementType!
    public Sprite mSprite_BackOfCard = null;

    //Refs - Components in scene
    public Transform mTransform_TurnDecider;
    public Transform mTransform_CardSlots = null;
    public Transform mTransform_CantPlaceContainer = null;
    public TextMeshProUGUI mText_PlayerName_P1 = null;
    public TextMeshProUGUI mText_PlayerName_P2 = null;
    public TextMeshProUGUI mText_Score_Value_P1 = null;
    public TextMeshProUGUI mText_Score_Value_P2 = null;
    public cGUIModule_CanvasGroupFader mCanvasFader_Score_P1 = null;
    public cGUIModule_CanvasGroupFader mCanvasFader_Score_P2 = null;
    public cGUIModule_CanvasGroupFader mCanvasFader_Winner_P1 = null;
    public cGUIModule_CanvasGroupFader mCanvasFader_Winner_P2 = null;
    public Animator mGameMessage_Animator = null;
    public TextMeshProUGUI mGameMessage_Text = null;
    /// <summary>
    /// The state name handed to mUnityAnimationHelper_GameMessage.play in gameMessage_Request.
    /// </summary>
    public const string GAMEMESSAGE_ANIMATIONNAME = "cardGame_GameMessage";
    public cCardDeck_GameObject mCardDeck_Player1 = null;
    public cCardDeck_GameObject mCardDeck_Player2 = null;
    public Transform mTransform_MyTurnCursorPosition_Player1 = null;
    public Transform mTransform_MyTurnCursorPosition_Player2 = null;
    public cCardSlot_GameObject mCardSlot_TakeACard = null;
    /// <summary>
    /// Slots keep their array order: fullyInit passes each slot its index.
    /// cantPlaceHolders_SyncAllThatNeedShowing pairs child i of mTransform_CantPlaceContainer with
    /// mCardSlots[i], so the container needs no more children than there are slots. The last slot
    /// is a joypad target of the close button.
    /// </summary>
    public cCardSlot_GameObject[] mCardSlots = null;
    public Transform mTransform_LocationBattleMarkerTargetNormal = null;
    public Transform mTransform_LocationBattleMarkerTargetHigher = null;
    /// <summary>
    /// A pool of markers handed out by battleMarker_FindFree.
    /// </summary>
    public cCardBattleMarker_GameObject[] mBattleMarkers = null;
    public cCardTurnCursor mTurnCursor;
    [NonSerialized]
    public Vector3 mTurnCursor_OriginalLocalPosition = Vector3.zero;
    [NonSerialized]
    public cGUIModule_CanvasGroupFader[] mCantPlace_CanvasFaders = null;
    private cUnityAnimationHelper mUnityAnimationHelper_GameMessage = null;

    public cGUIModule_CanvasGroupFader mTakeACard_CanvasFader_Main = null;
    public cGUIModule_CanvasGroupFader mTakeACard_CanvasFader_TextBody = null;
    public TextMeshProUGUI mTakeACard_Text_Winner = null;
    public TextMeshProUGUI mTakeACard_Text_Body = null;
    public Transform mTakeACard_Transform_Button_Confirm = null;
    public Transform mTakeACard_Transform_Button_Cancel = null;
    public cGUIButton mTakeACard_Button_Confirm = null;
    public cGUIButton mTakeACard_Button_Cancel = null;

    public cGUIModule_CanvasGroupFader mRematch_CanvasFader_Main = null;
    public TextMeshProUGUI mRematch_Text_Body = null;
    public Transform mRematch_Transform_Button_Confirm = null;
    public Transform mRematch_Transform_Button_Cancel = null;
    public cGUIButton mRematch_Button_Confirm = null;
    public cGUIButton mRematch_Button_Cancel = null;

    public SkeletonGraphic mGameLogo_SkeletonGraphic = null;
    public cSpineHelper mGameLogo_SpineHelper = null;
    /// <summary>
    /// The Spine animation played by animation_GameLogo_Play, and the Spine event that
    /// anim_HandleEvent waits for to hide the logo again.
    /// </summary>
    private const string GAMELOGO_SPINE_ANIM_PLAY = "show";
    private const string GAMELOGO_SPINE_ANIM_EVENT_COMPLETE = "done";

    /// <summary>
    /// Returned as the joypad default button and reset to null in onDeactivated, so a reopened
    /// window has no default until one is assigned.
    /// </summary>
    public cGUIButton mCurrentDefaultButton = null;

    private void Awake()
    {
        mOriginalLocalScale = transform.localScale;
        mPushWindowToTopIfClicked = false;

        mSpecificClassInstance = this;
        mWindowType = enWindowType.cWindow_CardGame;
    }

    private void Start()
    {
        // The window starts hidden. Setup is not done here; it waits for the first sync while the
        // window is active.
        gameObject.SetActive(false);
    }

    public override void fullyInit()
    {
        // This guard makes repeat calls do nothing. sync calls fullyInit every time, so everything
        // below runs only on the first active sync.
        if (mHasFullyInit)
            return;
        mHasFullyInit = true;

        //Window Position Vars.
        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 0.5f;
        // The anchors are set to the centre before the position is applied.
        windowPosition_Set();

        //buttonSetup
        backdrop_Create(transform.Find("backdrop"), null);
        mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, enClickPriority.cWindow_Generic_CloseButton);

        mUnityAnimationHelper_GameMessage = new cUnityAnimationHelper(mGameMessage_Animator);
        mGameMessage_Animator.gameObject.SetActive(false); //Stop it kicking off animations as the the GUI repaints the first time.

        //Init the turn cursor
        mTurnCursor_OriginalLocalPosition = mTurnCursor.transform.localPosition;
        mTurnCursor.animation_Hide(true);

        //CantPlace Faders
        mCantPlace_CanvasFaders = new cGUIModule_CanvasGroupFader[mTransform_CantPlaceContainer.childCount];
        for (int i = 0; i < mTransform_CantPlaceContainer.childCount; i++)
        {
            mCantPlace_CanvasFaders[i] = mTransform_CantPlaceContainer.GetChild(i).GetComponent<cGUIModule_CanvasGroupFader>();
        }
        // This must follow the loop above. If the array were still null, the call would return
        // early and leave the holders as they were authored.
        cantPlaceHolders_SetAllHidden(true);

        //CardSlots
        for (int i = 0; i < mCardSlots.Length; i++)
        {
            // Each slot gets its own index in mCardSlots.
            mCardSlots[i].fullyInit(i);
        }

        //BattleMarkers
        for (int i = 0; i < mBattleMarkers.Length; i++)
        {
            mBattleMarkers[i].animation_Hide(true, 1f);
        }
        // The winner faders are optional; the Unity object bool check skips any that are
        // unassigned.
        if (mCanvasFader_Winner_P1)
            mCanvasFader_Winner_P1.requestHidden(true, 1f);
        if (mCanvasFader_Winner_P2)
            mCanvasFader_Winner_P2.requestHidden(true, 1f);

        //Takeacard
        mTakeACard_Button_Cancel = button_CreateFromUIImageTransform(mTakeACard_Transform_Button_Cancel, null, -1, enClickPriority.cWindow_CardGame_Button_TakeACard_CancelCard_Priority);
        mTakeACard_Button_Confirm = button_CreateFromUIImageTransform(mTakeACard_Transform_Button_Confirm, null, -1, enClickPriority.cWindow_CardGame_Button_TakeACard_ConfirmCard_Priority);
        takeACard_Hide(true);

        //Rematch button
        mRematch_Button_Cancel = button_CreateFromUIImageTransform(mRematch_Transform_Button_Cancel, null, -1, enClickPriority.cWindow_CardGame_Button_TakeACard_CancelCard_Priority);
        mRematch_Button_Confirm = button_CreateFromUIImageTransform(mRematch_Transform_Button_Confirm, null, -1, enClickPriority.cWindow_CardGame_Button_TakeACard_ConfirmCard_Priority);
        rematch_Hide(true);

        //Create the spine helpers
        if (mGameLogo_SkeletonGraphic != null)
        {
            // anim_HandleEvent receives the logo's Spine events through this helper.
            mGameLogo_SpineHelper = new cSpineHelper(mGameLogo_SkeletonGraphic, anim_HandleEvent);
            mGameLogo_SpineHelper.mGameObject.SetActive(false); //Prevent the .JSON from loading.
        }

        //Hide the main main game elements
        turnDecider_Hide(true);
        cardSlots_Hide(true);

        //Finish initing the decks
        mCardDeck_Player1.fullyInit(this);
        mCardDeck_Player2.fullyInit(this);

        // Pixel sizes are recalculated only after all the window's buttons above exist.
        buttons_RecalcAllPixelSizes();

        // This runs last because the mapping links the close, rematch, take-a-card, slot and deck
        // card buttons built above.
        joypad_SetupMapping();
    }

    private void OnDestroy()
    {
        if (mSpecificClassInstance == this)
            mSpecificClassInstance = null;
    }

    //Getters

    public cCardSlot_GameObject getCardSlotSafe(int indexIn)
    {
        if (indexIn < 0 || indexIn >= mCardSlots.Length)
            return null;

        return mCardSlots[indexIn];
    }

    public cCardSlot_GameObject getFirstCardSlotWithSpace()
    {
        // Slots are searched in array order. The method returns null once every slot reports no
        // space.
        for (int i = 0; i < mCardSlots.Length; i++)
        {
            if (mCardSlots[i].hasSpaceForMoreCards() == true)
                return mCardSlots[i];
        }

        return null;
    }

    //Overrides

    public override void onActivated()
    {
        // The slide-in starts first, then sync(true) runs init if needed and clears the turn
        // graphics and can't-place holders.
        windowPosition_SetAutoMove_FromOffscreenToOnScreen();
        sync(true);
    }

    public override void onDeactivated()
    {
        mCurrentDefaultButton = null;
    }

    //GameLogo Animation
    public virtual void animation_GameLogo_Play()
    {
        // The logo plays only if a skeleton was assigned. Its GameObject was deactivated in
        // fullyInit, so it is switched on here first.
        if (mGameLogo_SpineHelper != null)
        {
            mGameLogo_SpineHelper.mGameObject.SetActive(true);
            mGameLogo_SpineHelper.play(GAMELOGO_SPINE_ANIM_PLAY, false);
        }
    }
    public void anim_HandleEvent(TrackEntry trackEntry, Spine.Event e)
    {
        // Only the event with this name hides the logo; any other event is ignored.
        if (e.Data.Name == GAMELOGO_SPINE_ANIM_EVENT_COMPLETE)
        {
            mGameLogo_SpineHelper.mGameObject.SetActive(false);
        }
    }

    //GUI Nav

    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        cUtil.log("Returning default button=" + (mCurrentDefaultButton != null));
        return mCurrentDefaultButton;
    }

    private void joypad_SetupMapping()
    {
        joypad_CreateExtension(enWindowType_Extension.cJoypadExtension_Window_Generic);
        cJoypadExtension_Button jeb;

        // The close button gets explicit up and left target arrays, each P1 cards + P2 cards + 1
        // long.
        jeb = mButton_Close.joypad_CreateExtension(0.8f, 0.6f);

        int index = 0;
        jeb.setU_ArraySize(mCardDeck_Player1.mCards.Length + mCardDeck_Player2.mCards.Length + 1);
        // For up, the last card slot comes first, then cards in pairs from the highest index down,
        // P1 before P2. With 7 cards per deck that gives 15 entries: slot, P1[6], P2[6], P1[5],
        // P2[5] … P1[0], P2[0]. Player 2's deck is indexed with Player 1's length, so it needs at
        // least as many cards.
        jeb.mButtonU[index] = mCardSlots[mCardSlots.Length - 1].mButton;
        index++;
        for (int i = mCardDeck_Player1.mCards.Length - 1; i >= 0; i--)
        {
            jeb.mButtonU[index] = mCardDeck_Player1.mCards[i].mButton;
            index++;
            jeb.mButtonU[index] = mCardDeck_Player2.mCards[i].mButton;
            index++;
        }

        // For left, all of P1 from high index to low comes first, then the last slot, then all of
        // P2 from high to low, again 15 entries for 7-card decks.
        index = 0;
        jeb.setL_ArraySize(mCardDeck_Player1.mCards.Length + mCardDeck_Player2.mCards.Length + 1);
        for (int i = mCardDeck_Player1.mCards.Length - 1; i >= 0; i--)
        {
            jeb.mButtonL[index] = mCardDeck_Player1.mCards[i].mButton;
            index++;
        }
        jeb.mButtonL[index] = mCardSlots[mCardSlots.Length - 1].mButton;
        index++;
        for (int i = mCardDeck_Player1.mCards.Length - 1; i >= 0; i--)
        {
            jeb.mButtonL[index] = mCardDeck_Player2.mCards[i].mButton;
            index++;
        }

        jeb = mRematch_Button_Cancel.joypad_CreateExtension(0.8f, 0.6f);
        jeb.setL(mRematch_Button_Confirm);
        jeb.setR(mRematch_Button_Confirm);

        jeb = mRematch_Button_Confirm.joypad_CreateExtension(0.8f, 0.6f);
        jeb.setL(mRematch_Button_Cancel);
        jeb.setR(mRematch_Button_Cancel);

        jeb = mTakeACard_Button_Confirm.joypad_CreateExtension(0.8f, 0.6f);
        jeb.setL(mTakeACard_Button_Cancel);
        // The fixed indices 2, 3, 5 and 6 require each deck to hold at least 7 cards, or this
        // throws.
        jeb.setR(mCardDeck_Player1.mCards[6].mButton, mCardDeck_Player2.mCards[6].mButton);
        jeb.setD(mCardDeck_Player1.mCards[5].mButton);
        jeb.setU(mCardDeck_Player2.mCards[5].mButton);

        jeb = mTakeACard_Button_Cancel.joypad_CreateExtension(0.8f, 0.6f);
        jeb.setL(mCardDeck_Player1.mCards[2].mButton, mCardDeck_Player2.mCards[2].mButton);
        jeb.setR(mTakeACard_Button_Confirm);
        jeb.setD(mCardDeck_Player1.mCards[3].mButton);
        jeb.setU(mCardDeck_Player2.mCards[3].mButton);

        // Slot and deck card buttons use computed nearest-button navigation instead of explicit
        // links.
        for (int i = 0; i < mCardSlots.Length; i++)
        {
            jeb = mCardSlots[i].mButton.joypad_CreateExtension(0.8f, 0.6f);
            jeb.mOverride_CalculateNearest = true;
        }

        for (int i = 0; i < mCardDeck_Player1.mCards.Length; i++)
        {
            jeb = mCardDeck_Player1.mCards[i].mButton.joypad_CreateExtension(0.8f, 0.6f);
            jeb.mOverride_CalculateNearest = true;

            jeb = mCardDeck_Player2.mCards[i].mButton.joypad_CreateExtension(0.8f, 0.6f);
            jeb.mOverride_CalculateNearest = true;
        }
    }

    /// <summary>
    /// Three passes, each skipping ignoreThisOne: first any inactive marker, then any marker in
    /// AttackFlybyComplete, then just the first marker. Example: with markers [A active, B flyby
    /// complete] and ignore=null, B is returned; with ignore=B, pass three returns A. It returns
    /// null only when the array is empty or holds only ignoreThisOne.
    /// </summary>
    public cCardBattleMarker_GameObject battleMarker_FindFree(cCardBattleMarker_GameObject ignoreThisOne = null)
    {
        for (int i = 0; i < mBattleMarkers.Length; i++)
        {
            if (mBattleMarkers[i] == ignoreThisOne)
                continue;

            if (mBattleMarkers[i].isActive() == false)
                return mBattleMarkers[i];
        }

        for (int i = 0; i < mBattleMarkers.Length; i++)
        {
            if (mBattleMarkers[i] == ignoreThisOne)
                continue;

            if (mBattleMarkers[i].mState_Current == cCardBattleMarker_GameObject.enState.AttackFlybyComplete)
            {
                return mBattleMarkers[i];
            }
        }

        for (int i = 0; i < mBattleMarkers.Length; i++)
        {
            if (mBattleMarkers[i] == ignoreThisOne)
                continue;

            return mBattleMarkers[i];
        }

        return null;
    }

    public void cardSlots_Show(bool immediately = false)
    {
        // Slot buttons become clickable as soon as the fade is requested; cardSlots_Hide disables
        // them the same way.
        mTransform_CardSlots.GetComponent<cGUIModule_CanvasGroupFader>().requestVisible(false, 0.7f, 0f);

        for (int i = 0; i < mCardSlots.Length; i++)
        {
            mCardSlots[i].mButton.setClickEnabled(true);
        }
    }
    public void cardSlots_Hide(bool immediately = false)
    {
        mTransform_CardSlots.GetComponent<cGUIModule_CanvasGroupFader>().requestHidden(false, 0.9f);

        for (int i = 0; i < mCardSlots.Length; i++)
        {
            mCardSlots[i].mButton.setClickEnabled(false);
        }
    }
    public void turnDecider_Show(bool immediately = false)
    {
        mTransform_TurnDecider.GetComponent<cGUIModule_CanvasGroupFader>().requestVisible(false, 0.7f, 0f);
    }
    public void turnDecider_Hide(bool immediately = false)
    {
        mTransform_TurnDecider.GetComponent<cGUIModule_CanvasGroupFader>().requestHidden(false, 0.9f);
    }
    public void turnDecider_SyncAngle()
    {
        // The manager's angle, in degrees, is turned about Vector3.forward, so the decider spins
        // in the screen plane.
        mTransform_TurnDecider.rotation = Quaternion.AngleAxis(cCardGameManager.mTurnDecider_CurrentAngle_Deg, Vector3.forward);
    }

    public void gameMessage_Request(string textIn)
    {
        // The animator's GameObject was deactivated in fullyInit, so it is switched on, and the
        // text set, before the animation plays.
        mGameMessage_Animator.gameObject.SetActive(true);
        mGameMessage_Text.text = textIn;
        mUnityAnimationHelper_GameMessage.play(GAMEMESSAGE_ANIMATIONNAME);
    }

    public void cantPlaceHolders_SetAllHidden(bool immediately)
    {
        if (mCantPlace_CanvasFaders == null)
            return;

        for (int i = 0; i < mCantPlace_CanvasFaders.Length; i++)
        {
            mCantPlace_CanvasFaders[i].requestHidden(immediately, 1.6f);
        }
    }

    public void cantPlaceHolders_SyncAllThatNeedShowing(bool immediately = false)
    {
        if (mCantPlace_CanvasFaders == null)
            return;

        for (int i = 0; i < mCantPlace_CanvasFaders.Length; i++)
        {
            // Holder i shows while slot i is full and hides otherwise. It fades in over 1.3 and
            // out over 1.6, the same hide value used by cantPlaceHolders_SetAllHidden.
            if (mCardSlots[i].isFull() == true)
                mCantPlace_CanvasFaders[i].requestVisible(immediately, 1.3f, 0f);
            else
                mCantPlace_CanvasFaders[i].requestHidden(immediately, 1.6f);
        }
    }

    public void rematch_Show()
    {
        mRematch_CanvasFader_Main.requestVisible(false, 1f, 0f);

        // The rematch prompt text is built from player 2.
        mRematch_Text_Body.text = cLanguage.CARDGAME_REMATCH(cCardGameManager.mPlayer2);
        mRematch_Button_Confirm.setActive(true);
        mRematch_Button_Cancel.setActive(true);
    }

    public void rematch_Hide(bool immediately)
    {
        mRematch_CanvasFader_Main.requestHidden(immediately, 1f);

        mRematch_Button_Confirm.setActive(false);
        mRematch_Button_Cancel.setActive(false);
    }

    public void takeACard_Show_AsChooseCard()
    {
        mTakeACard_CanvasFader_Main.requestVisible(false, 1f, 0f);

        // The winner's name is joined straight to the language string.
        mTakeACard_Text_Winner.text = cCardGameManager.mCurrentGame_Winner.getName() + cLanguage.CARDGAME_HAS_WON;
        mTakeACard_Text_Body.text = cLanguage.CARDGAME_CHOOSEACARD;
        if (mTakeACard_CanvasFader_TextBody)
            mTakeACard_CanvasFader_TextBody.requestFade();

        mTakeACard_Button_Confirm.setActive(false);
        mTakeACard_Button_Cancel.setActive(false);
    }

    public void takeACard_Show_AsConfirm()
    {
        mTakeACard_CanvasFader_Main.requestVisible(false, 1f, 0f);

        // Reads the manager's chosen card, which must be set before this is called, or the next
        // line throws.
        cCard_GameObject card = cCardGameManager.mCurrentGame_TakeACard_Chosen;
        cCardData cardData = cCardGameManager.mCurrentGame_TakeACard_Chosen.mCardData;
        //Disable buttons if selection is made by the AI
        if (cCardGameManager.mCurrentGame_Winner.isAI() == true)
        {
            mTakeACard_Text_Body.text = cLanguage.CARDGAME_CHOOSEACARD_AI_CHOSE(cCardGameManager.mCurrentGame_Winner, cardData);

            mTakeACard_Button_Confirm.setActive(false);
            mTakeACard_Button_Cancel.setActive(false);
        }
        else
        {
            // cardsOwned comes from the winner's inventory. hasCard and hasMaxCardsInDeck come
            // from the inventory of the player whose deck the chosen card sits in.
            int cardsOwned = cCardGameManager.mCurrentGame_Winner.mLinkedCardInventory.getQuantityOwned(cardData);

            bool hasCard;
            bool hasMaxCardsInDeck;
            card.mLinkedCardDeck.mLinkedPlayer.mLinkedCardInventory.getInformationAboutCard(cardData, out hasCard, out hasMaxCardsInDeck);

            mTakeACard_Text_Body.text = cLanguage.CARDGAME_CHOOSEACARD_PLAYER_CHOSE(cCardGameManager.mCurrentGame_Winner, cardData, cardsOwned, hasCard, hasMaxCardsInDeck);

            mTakeACard_Button_Confirm.setActive(true);
            mTakeACard_Button_Cancel.setActive(true);
        }

        if (mTakeACard_CanvasFader_TextBody)
            mTakeACard_CanvasFader_TextBody.requestFade();
    }

    public void takeACard_Hide(bool immediately)
    {
        mTakeACard_CanvasFader_Main.requestHidden(immediately, 1f);

        mTakeACard_Button_Confirm.setActive(false);
        mTakeACard_Button_Cancel.setActive(false);
    }

    public void sync(bool hasJustOpened)
    {
        // While inactive nothing runs, including the fullyInit call below.
        if (mIsActive == false)
            return;

        //Sync the smartbox if this windows main purpose is about allowing the player to go in story.
        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
        {
            // The smart box is told to resync only when the whole chain of links is non-null.
            mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
        }

        fullyInit();

        // On opening, both decks' my-turn graphics and all can't-place holders are cleared at
        // once, so nothing from a previous round shows.
        if (hasJustOpened == true)
        {
            mCardDeck_Player1.animation_MyTurnGraphic_ForceHiddenImmediately();
            mCardDeck_Player2.animation_MyTurnGraphic_ForceHiddenImmediately();
            cantPlaceHolders_SetAllHidden(true);
        }
    }

    public void syncPlayerNames()
    {
        // A null name is shown as empty text.
        mText_PlayerName_P1.text = cCardGameManager.mPlayer1.getName() ?? "";
        mText_PlayerName_P2.text = cCardGameManager.mPlayer2.getName() ?? "";
    }

    public void syncScores(bool forceFlashCanvasFaders)
    {
        syncScores_Sub(mText_Score_Value_P1, cCardGameManager.mPlayer1.mScore, mCanvasFader_Score_P1, forceFlashCanvasFaders);
        syncScores_Sub(mText_Score_Value_P2, cCardGameManager.mPlayer2.mScore, mCanvasFader_Score_P2, forceFlashCanvasFaders);
    }
    private void syncScores_Sub(TextMeshProUGUI text, int score, cGUIModule_CanvasGroupFader canvasFader, bool forceFlashCanvasFaders)
    {
        // The displayed text is compared with the score as a string. Example: text "3" and score 3
        // with no force leaves everything as is; with force it only flashes. Score 4 writes "4"
        // and flashes.
        if (text.text == "" + score)
        {
            if (forceFlashCanvasFaders == true)
            {
                if (canvasFader)
                    canvasFader.requestFade();
            }
            return;
        }

        text.text = "" + score;
        if (canvasFader)
            canvasFader.requestFade();
    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // Returning false leaves L1 and R1 presses unhandled here.
        if (clickInfoIn.mJoypad_L1 == true || clickInfoIn.mJoypad_R1 == true)
        {
            //Guard statement - We don't want any weirdness to occur if the player presses L1 or R1 to navigate.
            return false;
        }

        // The close button and rematch cancel both take the cancel/back path, which can end in a
        // quit.
        if (bIn == mButton_Close || bIn == mRematch_Button_Cancel)
        {
            button_HandleCancelOrBackRequest(clickInfoIn);
            return true;
        }

        // Checks run in order: decks, then slots, then take-a-card, then rematch confirm. The
        // first match handles the click.
        if (button_HandleClick_Decks(mCardDeck_Player1, bIn, clickInfoIn) == true)
            return true;
        if (button_HandleClick_Decks(mCardDeck_Player2, bIn, clickInfoIn) == true)
            return true;

        for (int i = 0; i < mCardSlots.Length; i++)
        {
            if (mCardSlots[i].mButton == bIn)
            {
                // The slot click goes to the manager with the clicking player and null as the
                // third argument.
                cCardGameManager.game_RequestChooseCardSlot(mCardSlots[i], clickInfoIn.mSourcePlayer, null);
                return true;
            }
        }

        if (bIn == mTakeACard_Button_Confirm)
        {
            cCardGameManager.game_RequestPickCard_ForTakeCard_ConfirmCurrentCard(clickInfoIn.mSourcePlayer);
            return true;
        }
        else if (bIn == mTakeACard_Button_Cancel)
        {
            cCardGameManager.game_RequestPickCard_ForTakeCard_PutCurrentCardBack(clickInfoIn.mSourcePlayer);
            return true;
        }

        if (bIn == mRematch_Button_Confirm)
        {
            cCardGameManager.request_Rematch();
            return true;
        }

        return false;
    }

    public bool button_HandleClick_Decks(cCardDeck_GameObject d, cGUIButton bIn, cClickInfo clickInfoIn)
    {
        for (int i = 0; i < d.mCards.Length; i++)
        {
            if (d.mCards[i].mButton == bIn)
            {
                // The two branches differ only in the last argument, which is true for mouse
                // clicks.
                if (clickInfoIn.mIsMouse == true)
                {
                    cCardGameManager.game_RequestPickCard(d, d.mCards[i], clickInfoIn.mSourcePlayer, true);
                }
                else
                {
                    cCardGameManager.game_RequestPickCard(d, d.mCards[i], clickInfoIn.mSourcePlayer, false);
                }

                return true;
            }
        }

        return false;
    }

    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        // Only a joypad cancel gets special handling. Other cancels, such as the close button, go
        // straight to quit.
        if (clickInfoIn.mJoypad_Cancel == true)
        {
            cCardGamePlayer player = cCardGameManager.getCardGamePlayerFromPlayerOrCharacter(mLinkedPlayer);
            // When this window's player has the turn, in STATE_PLAY_GAME a card picked from the
            // deck goes back and navigation resets. In any other state the method returns without
            // quitting. A null or off-turn player falls through to quit.
            if (player != null && player == cCardGameManager.mCurrentGame_CurrentTurnPlayer)
            {
                //Check to see if we should fold the current card back in.
                cCard_GameObject cardToEvaluate = player.mDeck.getCard_WhichHasState(cCard_GameObject.STATE_HASBEENSELECTEDFROMDECK_ABOUTOTPLACE);
                if (cardToEvaluate != null && cCardGameManager.mState_Current == cCardGameManager.STATE_PLAY_GAME)
                {
                    player.mDeck.animation_PutCardBackInDeck(cardToEvaluate);
                    cCardGameManager.setWindowPlayerAndGUINavForPlayerBasedOnState(player, false, cardToEvaluate);
                    return;
                }
                else if (cCardGameManager.mState_Current != cCardGameManager.STATE_PLAY_GAME)
                {
                    return;
                }
            }
        }

        // The back sound plays, then the manager is asked to quit.
        sfx_PlayGenericBack();
        cCardGameManager.request_Quit(true);
    }

    /// <summary>
    /// Hover from the joypad is accepted with no reaction.
    /// </summary>
    public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn)
    {

    }
}
