/*
 * Shows a four-page player menu whose buttons either open other windows for the linked player or
 * give instructions to a companion. fullyInit runs once: it builds the close button and the page
 * system, creates one reusable button wrapper per child of "mainButtons", and wires joypad
 * navigation. sync reads the current page and rebuilds the visible buttons. It first resets them
 * with PMB_setAllInactive, then fills slots in order with PMB_getNext_AndSetActive, which advances
 * mPlayerMenuButtons_TotalVisible. A click is matched only against those visible slots, and
 * processClick_MainButton dispatches on the context the slot was given, so the same slot can mean
 * different actions on different pages.
 */
using System;
using UnityEngine;
using Spine.Unity;
using Spine;
using UnityEngine.UI;
using TMPro;

public class cWindow_PlayerMenu : cWindow
{
    // Set in the inspector:
    private cGUIButton                  mButton_Close;
    public TextMeshProUGUI              mText_Title;
    public TextMeshProUGUI              mText_EmptyPageText;
    public GameObject                   mGameObject_ExtraInfoBox;
    public TextMeshProUGUI              mText_ExtraInfoBox_Text;
    public cGUIModule_CanvasGroupFader  mCanvasFaderOnPageTurn;

    private void Awake()
    {
        // Stores the starting scale before any window animation can change it; the window type
        // value is kept exactly as given.
        this.mOriginalLocalScale    = this.transform.localScale;
        this.mWindowType            = 1;
    }
    private void Start()
    {
        // The menu starts hidden and only appears once it is activated.
        this.gameObject.SetActive(false);
    }

    [NonSerialized]
    private string[] mPage_Titles       = new string[] { "Player Menu", "Companion", "Journals", "Other" };
    public const int PAGE_PLAYER        = 0;
    public const int PAGE_COMPANION     = 1;
    public const int PAGE_JOURNALS      = 2;
    public const int PAGE_OTHER         = 3;

    private cGUIPageSystem mPageSystem = new cGUIPageSystem();

    // Main buttons
    public int                          mPlayerMenuButtons_TotalVisible;
    public cWindow_PlayerMenu_MainButton[] mPlayerMenuButtons;
    [System.NonSerialized]
    private string[] mButtonContextLabels =
    {
        "Attributes",
        "Equipment",
        "Skills",
        "Abilities",
        "Rewards",
        "Quest log",
        "Goals",
        "Creature party",
        "Hunting Journal",
        "Item Journal",
        "Fishing Journal",
        "Switch",
        "Wait here",
        "Follow me",
        "Cards"
    };
    public const int BUTTON_CONTEXT_PLAYER_ATTRIBUTES       = 0;
    public const int BUTTON_CONTEXT_PLAYER_EQUIPMENT        = 1;
    public const int BUTTON_CONTEXT_PLAYER_SKILLS           = 2;
    public const int BUTTON_CONTEXT_PLAYER_ABILITIES        = 3;
    public const int BUTTON_CONTEXT_PLAYER_REWARDS          = 4;
    public const int BUTTON_CONTEXT_QUEST_QUESTLOG          = 5;
    public const int BUTTON_CONTEXT_ACHIEVEMENTS            = 6;
    public const int BUTTON_CONTEXT_CREATURES_PARTY         = 7;
    public const int BUTTON_CONTEXT_HUNTING_JOURNAL         = 8;
    public const int BUTTON_CONTEXT_ITEMCOLLECTING_JOURNAL  = 9;
    public const int BUTTON_CONTEXT_FISHING_JOURNAL         = 10;
    public const int BUTTON_CONTEXT_COMPANION_SWITCH        = 11;
    public const int BUTTON_CONTEXT_COMPANION_INSTRUCT_WAIT = 12;
    public const int BUTTON_CONTEXT_COMPANION_INSTRUCT_FOLLOW = 13;
    public const int BUTTON_CONTEXT_CARDS                   = 14;

    /// <summary>
    /// Safe to call repeatedly: only the first call does any work, and sync calls it every time it
    /// runs.
    /// </summary>
    public override void fullyInit()
    {
        if (this.mHasFullyInit == true) return;
        this.mHasFullyInit                  = true;
        this.mPositionAnchorX               = 0;
        this.mPositionAnchorY               = 0.5f;
        this.windowPosition_Set();

        this.backdrop_Create(this.transform.Find("backdrop"));
        // The close button is built here from the "buttonClose" child rather than taken from an
        // inspector value.
        this.mButton_Close = this.button_CreateFromUIImageTransform(this.transform.Find("buttonClose"), null, -1, 4);

        // The page system receives sync as a callback along with the fader, so page turns are
        // handled by the same routine that builds the page.
        this.mPageSystem.initFromWindowFullyInit(this, this.mCanvasFaderOnPageTurn, null, this.sync);
        this.mPageSystem.setKeySprites(this.mKeySprite_PageL, this.mKeySprite_PageR);

        // Bottom buttons:
        Transform mBottomButtons = this.transform.Find("mainButtons");
        if (mBottomButtons != null)
        {
            Transform buttonAt = null;
            // Replaces whatever array the inspector held with one wrapper per child of
            // "mainButtons"; the child count sets the largest number of buttons any page may show.
            this.mPlayerMenuButtons = new cWindow_PlayerMenu_MainButton[mBottomButtons.childCount];
            for (int i = 0; i < this.mPlayerMenuButtons.Length; i++)
            {
                buttonAt = mBottomButtons.GetChild(i);
                cWindow_PlayerMenu_MainButton buttonm = new cWindow_PlayerMenu_MainButton(i);
                this.mPlayerMenuButtons[i] = buttonm;
                // Each child's first child must hold the TextMeshProUGUI label.
                buttonm.mText = buttonAt.GetChild(0).GetComponent<TextMeshProUGUI>();
                buttonm.mButton = this.button_CreateFromUIImageTransform(buttonAt, null, -1, 1);
                // Every slot starts hidden; sync decides which ones to show.
                buttonm.setActive(false);
            }
        }

        if (this.mText_EmptyPageText) this.mText_EmptyPageText.gameObject.SetActive(false);
        if (this.mGameObject_ExtraInfoBox) this.mGameObject_ExtraInfoBox.SetActive(false);

        // Joypad mapping must come after the buttons and page system exist, since it links to
        // them, and it also requires mLinkedPlayer and its player window to be set.
        buttons_RecalcAllPixelSizes();
        this.joypad_SetupMapping();
    }
    /// <summary>
    /// Used when a page has nothing to offer; sync hides this text again on its next run.
    /// </summary>
    public void setEmptyPageTitle(string textIn)
    {
        if (this.mText_EmptyPageText)
        {
            this.mText_EmptyPageText.text = textIn;
            this.mText_EmptyPageText.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Shown only when both the text and its box are assigned, and hidden again at the start of
    /// every sync.
    /// </summary>
    public void setExtraInfoBox(string textIn)
    {
        if (this.mText_ExtraInfoBox_Text && this.mGameObject_ExtraInfoBox)
        {
            this.mText_ExtraInfoBox_Text.text = textIn;
            this.mGameObject_ExtraInfoBox.SetActive(true);
        }
    }
    /// <summary>
    /// Resetting the counter to 0 makes the next PMB_getNext_AndSetActive call fill slot 0 again.
    /// </summary>
    public void PMB_setAllInactive()
    {
        for (int i = 0; i < this.mPlayerMenuButtons.Length; i++)
        {
            this.mPlayerMenuButtons[i].setActive(false);
        }
        this.mPlayerMenuButtons_TotalVisible = 0;
    }
    /// <summary>
    /// Fills the first unused slot and returns it. For example, right after PMB_setAllInactive the
    /// first call uses slot 0 and moves the counter to 1. There is no bounds check, so one page
    /// must not request more buttons than "mainButtons" has children. The label is
    /// languageLabelsIn[contextIn] with textExtra appended when it is non-null; an empty string
    /// appends nothing.
    /// </summary>
    public cWindow_PlayerMenu_MainButton PMB_getNext_AndSetActive(int contextIn, string[] languageLabelsIn, bool isGreyedOut = false, string textExtra = null)
    {
        this.mPlayerMenuButtons[this.mPlayerMenuButtons_TotalVisible].setActive(true, isGreyedOut);
        this.mPlayerMenuButtons[this.mPlayerMenuButtons_TotalVisible].mCurrentRelatedContext = contextIn;
        if (textExtra != null)
        {
            this.mPlayerMenuButtons[this.mPlayerMenuButtons_TotalVisible].mText.text = (languageLabelsIn[contextIn] + textExtra);
        }
        else
        {
            this.mPlayerMenuButtons[this.mPlayerMenuButtons_TotalVisible].mText.text = languageLabelsIn[contextIn];
        }
        this.mPlayerMenuButtons_TotalVisible++;
        // The counter has already moved on, so the slot just filled is at counter minus one.
        return this.mPlayerMenuButtons[this.mPlayerMenuButtons_TotalVisible - 1];
    }

    public override void onActivated()
    {
        // Rebuilds the page before the slide-in starts, so the window never appears with stale
        // buttons.
        this.sync();
        this.windowPosition_SetAutoMove_FromOffscreenToOnScreen();
    }
    public override void onDeactivated()
    {
        // Tells the owning player window that this menu closed, when that window exists.
        if (this.mLinkedPlayer != null && this.mLinkedPlayer.mPlayerWindow != null)
        {
            this.mLinkedPlayer.mPlayerWindow.closeNotify(this);
        }
    }
    /// <summary>
    /// When the first slot is hidden, as on a locked companion page, focus goes to the page-next
    /// button instead, so the joypad never lands on an invisible button.
    /// </summary>
    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        if (!this.mPlayerMenuButtons[0].mButton.mGameObject.activeSelf) return this.mPageSystem.mButton_PageNext;
        return this.mPlayerMenuButtons[0].mButton;
    }
    /// JOYPAD /////////////////////
    private void joypad_SetupMapping()
    {
        this.joypad_CreateExtension();

        cGUIButton bAt = null;
        for (int i = 0; i < this.mPlayerMenuButtons.Length; i++)
        {
            bAt = this.mPlayerMenuButtons[i].mButton;
            // Every main button gets a joypad extension, including slots that are hidden at the
            // moment.
            bAt.joypad_CreateExtension(0.8f, 0.6f);

            // Up from the top button goes to the close button; up from any other button goes to
            // the one above it.
            bAt.mExtension_Joypad.setU((i == 0) ? this.mButton_Close : this.mPlayerMenuButtons[i - 1].mButton);
            // Down from the last button goes to page-next. Down from any other button targets the
            // next button and also passes page-next as a second target.
            if (i + 1 >= this.mPlayerMenuButtons.Length) bAt.mExtension_Joypad.setD(this.mPageSystem.mButton_PageNext);
            else bAt.mExtension_Joypad.setD(this.mPlayerMenuButtons[i + 1].mButton, this.mPageSystem.mButton_PageNext);

            // Left and right both go to the player window's list of windows reachable by
            // navigation.
            bAt.mExtension_Joypad.setL(this.mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
            bAt.mExtension_Joypad.setR(this.mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
        }
        // PageNext:
        this.mPageSystem.mButton_PageNext.joypad_CreateExtension(0.8f, 0.6f).
            setD(this.mButton_Close).
            setL(this.mPageSystem.mButton_PagePrev).
            setR(this.mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
        // PagePrev
        this.mPageSystem.mButton_PagePrev.joypad_CreateExtension(0.8f, 0.6f).
            setD(this.mButton_Close).
            setL(this.mPageSystem.mButton_PageNext).
            setR(this.mPageSystem.mButton_PageNext);

        // Set up the U sections for the Next and Prev:
        this.mPageSystem.mButton_PageNext.mExtension_Joypad.setU_ArraySize(this.mPlayerMenuButtons.Length + 1);
        // Up from page-next or page-prev is a list of one more entry than there are main buttons.
        this.mPageSystem.mButton_PagePrev.mExtension_Joypad.setU_ArraySize(this.mPlayerMenuButtons.Length + 1);
        int at = 0;
        // The list is filled from the bottom button upward, with the close button last. With 6
        // buttons, entries 0 to 5 hold buttons 5 down to 0, and entry 6 holds close.
        for (int i = this.mPlayerMenuButtons.Length - 1; i >= 0; i--)
        {
            this.mPageSystem.mButton_PageNext.mExtension_Joypad.mButtonU[at] = this.mPlayerMenuButtons[i].mButton;
            this.mPageSystem.mButton_PagePrev.mExtension_Joypad.mButtonU[at] = this.mPlayerMenuButtons[i].mButton;
            at++;
        }
        // After the loop, "at" equals the button count, which is the extra entry reserved for the
        // close button.
        this.mPageSystem.mButton_PageNext.mExtension_Joypad.mButtonU[at] = this.mButton_Close;
        this.mPageSystem.mButton_PagePrev.mExtension_Joypad.mButtonU[at] = this.mButton_Close;

        // Set up close button last:
        this.mButton_Close.joypad_CreateExtension(0.8f, 0.6f).
            setU(this.mPageSystem.mButton_PagePrev).
            setD(this.mPlayerMenuButtons[0].mButton).
            setL(this.mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight).
            setR(this.mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
    }
    /// END OF JOYPAD ///// 
    public void sync()
    {
        // Does nothing while hidden or with no linked player; onActivated calls sync again once
        // the window is shown.
        if (this.mIsActive == false) return;
        if (this.mLinkedPlayer == null) return;
        // Both extras are hidden first, so only the page built below can show them again.
        if (this.mText_EmptyPageText) this.mText_EmptyPageText.gameObject.SetActive(false);
        if (this.mGameObject_ExtraInfoBox) this.mGameObject_ExtraInfoBox.gameObject.SetActive(false);

        if (this.mLinkedPlayer != null && this.mLinkedPlayer.mPlayerWindow != null && this.mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
        {
            // Marks the smart boxes for a forced refresh whenever the menu rebuilds.
            this.mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
        }
        this.fullyInit();
        // Assumes the linked player currently controls an entity that has player data.
        cPlayerData pData = this.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;

        int pageAt = this.mPageSystem.getCurrentPage();
        this.mText_Title.text = this.mPage_Titles[pageAt];
        // Overwrite page name back to actual player name.
        if (pageAt == cWindow_PlayerMenu.PAGE_PLAYER && cPlayer.m2PlayerModeActive == true && this.mLinkedPlayer.mCurrentlyControllingEntity != null && this.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
        {
            this.mText_Title.text = this.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mPlayerName;
        }
        // The page count always follows the length of mPage_Titles.
        this.mPageSystem.setMaxPages(this.mPage_Titles.Length);
        this.mPageSystem.setText();

        // Now set all the buttons based on the current page:
        this.PMB_setAllInactive();
        if (pageAt == cWindow_PlayerMenu.PAGE_PLAYER)
        {
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_ATTRIBUTES, this.mButtonContextLabels);
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_EQUIPMENT, this.mButtonContextLabels);
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_SKILLS, this.mButtonContextLabels);
            // Stays false unless the scan below finds a locked ability that can now be unlocked.
            bool checkIfArrowForNewBoostToLevel = false;
            // Determine if we should put an asterisk on the ABILITIES button:
            if (checkIfArrowForNewBoostToLevel == false && this.mLinkedPlayer.mCurrentlyControllingEntity != null && this.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mAbilityCoins_ > 0)
            {
                cPlayerData pDataT = this.mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;
                for (int i = 0; i < pDataT.mAbilityLocked.Length; i++)
                {
                    if (pDataT.mAbilityLocked[i] == true && DBAbility.canUnlockAbility(pDataT, DBAbility.getSafe(i)) == true)
                    {
                        checkIfArrowForNewBoostToLevel = true;
                        break;
                    }
                }
            }
            // Adds a gold " *" to the Abilities label when an unlock is possible; otherwise it
            // appends nothing.
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_ABILITIES, this.mButtonContextLabels, false, (checkIfArrowForNewBoostToLevel) ? cTextCol.gold(" *") : "");
            // A pending-reward total of 3 adds a gold " (3)"; a total of 0 appends nothing.
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_REWARDS, this.mButtonContextLabels, false, (pData.mRewardsPending_Total > 0) ? cTextCol.gold(" (" + pData.mRewardsPending_Total + ")") : "");
        }
        else if (pageAt == cWindow_PlayerMenu.PAGE_COMPANION)
        {
            // You must have met the npc first off before anything:
            cEntity companionFirst = cGameSaveManager.playerEntity_GetFirstCompanionEntity(false, false, false);
            // With no companion, or a companion in state 4, the page shows only the "not unlocked"
            // text and returns with no buttons, so the status box also stays hidden.
            if (companionFirst == null || companionFirst.mPlayerData.mPlayerState == 4)
            {
                this.setEmptyPageTitle(cLanguage.COMPANION_PLAYERMNEU_NOTUNLOCKEDYET);
                return;
            }
            // All three companion buttons are shown enabled first; the branches below grey out the
            // ones that do not apply.
            cWindow_PlayerMenu_MainButton switchButton = PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_COMPANION_SWITCH, this.mButtonContextLabels);
            cWindow_PlayerMenu_MainButton instructWaitButton = PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_COMPANION_INSTRUCT_WAIT, this.mButtonContextLabels);
            cWindow_PlayerMenu_MainButton instructFollowButton = PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_COMPANION_INSTRUCT_FOLLOW, this.mButtonContextLabels);

            // Here we setup the buttons based on the rules we want as far as companions are concerned
            if (companionFirst.mControlledByPlayer != null)
            {
                // The first one is controlled by a player:
                if (companionFirst.mControlledByPlayer == this.mLinkedPlayer)
                {
                    // it's controlled by the player looking at this UI:
                    cEntity companionSecond = cGameChanger.companion_GetOtherEntity_FromPlayer(this.mLinkedPlayer, false);
                    // The other entity is assumed non-null here. If it is dead, all three buttons
                    // are greyed.
                    if (companionSecond.mIsDead == true)
                    {
                        switchButton.setActive(true, true);
                        instructWaitButton.setActive(true, true);
                        instructFollowButton.setActive(true, true);
                    }
                    else
                    {
                        // The SECOND entity should be follow or wait mode only here:
                        if (companionSecond.mPlayerData.mPlayerState == 3)
                        {
                            instructWaitButton.setActive(true, true);
                        }
                        else instructFollowButton.setActive(true, true);
                    }
                }
                else
                {
                    // It's not controlled by THIS player, All 3 buttons should be gray. Because we can't do anything from this player:
                    switchButton.setActive(true, true);
                    instructWaitButton.setActive(true, true);
                    instructFollowButton.setActive(true, true);
                }
            }
            else
            {
                // Not being controlled by anyone:
                if (companionFirst.mIsDead == true)
                {
                    // We can't control this, but they can control. All 3 grey
                    switchButton.setActive(true, true);
                    instructWaitButton.setActive(true, true);
                    instructFollowButton.setActive(true, true);
                }
                else
                {
                    // Same rule as above, applied to the uncontrolled companion's own state.
                    if (companionFirst.mPlayerData.mPlayerState == 3)
                    {
                        instructWaitButton.setActive(true, true);
                    }
                    else instructFollowButton.setActive(true, true);
                }
            }

            // The status box starts with a header, then adds one status line per saved entity.
            string extraInfoBox = cLanguage.COMPANION_STATUS_HEADER;
            for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
            {
                // An entity is listed only if it and its player data exist and its state is not 4,
                // 0 or 2.
                if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState != 4 && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState != 0 && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState != 2)
                {
                    extraInfoBox += cLanguage.COMPANION_STATUS(cGameSaveManager.mPlayerEntitiesInGameSave[i], this.mLinkedPlayer);
                }
            }
            this.setExtraInfoBox(extraInfoBox);
        }
        else if (pageAt == cWindow_PlayerMenu.PAGE_JOURNALS)
        {
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_QUEST_QUESTLOG, this.mButtonContextLabels);
            // Each journal label gets " - " plus a completion string computed each time this page
            // is built; the first argument picks which journal is measured.
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_ACHIEVEMENTS, this.mButtonContextLabels, false, " - " + cWindow_Journal.calcOverallCompletionString_Slow(5, this.mLinkedPlayer.mCurrentlyControllingEntity));
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_HUNTING_JOURNAL, this.mButtonContextLabels, false, " - " + cWindow_Journal.calcOverallCompletionString_Slow(1, this.mLinkedPlayer.mCurrentlyControllingEntity));
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_ITEMCOLLECTING_JOURNAL, this.mButtonContextLabels, false, " - " + cWindow_Journal.calcOverallCompletionString_Slow(4, this.mLinkedPlayer.mCurrentlyControllingEntity));
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_FISHING_JOURNAL, this.mButtonContextLabels, false, " - " + cWindow_Journal.calcOverallCompletionString_Slow(3, this.mLinkedPlayer.mCurrentlyControllingEntity));
        }
        else if (pageAt == cWindow_PlayerMenu.PAGE_OTHER)
        {
            // The creature party and cards buttons appear on this page whatever the player's
            // progress.
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_CREATURES_PARTY, this.mButtonContextLabels);
            PMB_getNext_AndSetActive(cWindow_PlayerMenu.BUTTON_CONTEXT_CARDS, this.mButtonContextLabels);
        }
    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // The L1 and R1 shoulder buttons turn the page whichever button is focused.
        if (clickInfoIn.mJoypad != null)
        {
            if (clickInfoIn.mJoypad_L1 == true)
            {
                this.mPageSystem.page_Change(-1);
                // A page turn can hide the focused button, so the joypad looks for a new target in
                // this window.
                clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                return true;
            }
            if (clickInfoIn.mJoypad_R1 == true)
            {
                this.mPageSystem.page_Change(1);
                clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                return true;
            }
        }
        // Closing plays the generic back sound, the same as a cancel request.
        if (bIn == this.mButton_Close)
        {
            this.setActive(false, true);
            this.sfx_PlayGenericBack();
            return true;
        }
        // Only slots filled on the current page are checked, so hidden slots from an earlier page
        // are ignored.
        for (int i = 0; i < this.mPlayerMenuButtons_TotalVisible; i++)
        {
            if (this.mPlayerMenuButtons[i].mButton == bIn)
            {
                this.processClick_MainButton(this.mPlayerMenuButtons[i]);
                return true;
            }
        }
        // Anything left over is offered to the page system, for its page-next and page-prev
        // buttons.
        if (this.mPageSystem.button_HandleClick(bIn) == true) return true;

        return false;
    }
    /// <summary>
    /// A cancel or back request always closes the menu, whatever page is showing.
    /// </summary>
    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        this.setActive(false, true);
        this.sfx_PlayGenericBack();
    }
    /// <summary>
    /// Dispatches on the context set by sync, not on slot position, because slots are reused across
    /// pages. Most contexts open a window through the linked player's window; the companion and
    /// card contexts call cGameChanger directly. A context with no matching branch does nothing.
    /// </summary>
    public void processClick_MainButton(cWindow_PlayerMenu_MainButton b)
    {
        if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_ATTRIBUTES)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Attributes();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_EQUIPMENT)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Equipment();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_SKILLS)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Skills();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_ABILITIES)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Abilities();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_PLAYER_REWARDS)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Rewards();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_CREATURES_PARTY)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_CreatureParty();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_ACHIEVEMENTS)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Achievements();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_QUEST_QUESTLOG)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_QuestLog();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_HUNTING_JOURNAL)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Journal_Hunting();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_FISHING_JOURNAL)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Journal_Fishing();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_ITEMCOLLECTING_JOURNAL)
        {
            this.mLinkedPlayer.mPlayerWindow.requestWindow_Journal_ItemCollecting();
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_COMPANION_SWITCH)
        {
            // Switches which entity this player controls; both extra flags are passed as true.
            cGameChanger.companion_ToggleControlling(this.mLinkedPlayer, true, true);
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_COMPANION_INSTRUCT_WAIT)
        {
            // Instructs the other companion entity to wait.
            cGameChanger.companion_SetInstructionForOther_Wait(this.mLinkedPlayer);
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_COMPANION_INSTRUCT_FOLLOW)
        {
            cGameChanger.companion_SetInstructionForOther_Follow(this.mLinkedPlayer);
        }
        else if (b.mCurrentRelatedContext == cWindow_PlayerMenu.BUTTON_CONTEXT_CARDS)
        {
            // Opens the card menu for this player from the player menu.
            cGameChanger.cardGame_ShowCardMenuFromPlayerMenu(this.mLinkedPlayer);
        }
    }





    // Set in inspector:
    public Image mKeySprite_PageL;
    /// <summary>
    /// Both key sprites are handed to the page system in fullyInit to mark the page-turn buttons.
    /// </summary>
    public Image mKeySprite_PageR;
}
