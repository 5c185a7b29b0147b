/*
 * Drives a card-selection window with two panels shown one at a time: a paged grid of cards from
 * the card database with a detail pane, and a column of saved deck presets. It opens in one of two
 * modes. From inside a card game it is linked to a cCardGamePlayer whose deck receives picked
 * cards; from the player menu only a cPlayer is linked, and a null mLinkedCardPlayer marks that
 * mode everywhere. fullyInit builds the buttons and joypad links once, and onActivated calls sync,
 * which refreshes the accept buttons, titles, grid, detail pane and side menu. Clicks arrive
 * through button_HandleClick, which routes them to the menu, card, page, deck-preset or accept
 * handlers, and most of those re-run the matching sync methods so the display follows the
 * inventory and deck.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using UnityEngine.UI;
using TMPro;

/// <summary>
/// Extends cWindow, so mWindowType, mLinkedPlayer, mIsActive, mHasFullyInit, mOriginalLocalScale
/// and the backdrop, button and positioning helpers used here are inherited rather than declared in
/// this class.
/// </summary>
public class cWindow_CardSelection : cWindow
{
    /// <summary>
    /// Assigned in Awake and cleared in OnDestroy only while it still refers to this object, so
    /// other code can reach the window statically even while it is inactive.
    /// </summary>
    public static cWindow_CardSelection mSpecificClassInstance;

    cGUIButton mButton_Close;

    // Linked player stuff.
    public cCardGamePlayer mLinkedCardPlayer;   // Might not always be set, only if mPickingCards_FinishedPickingCards active.

    // Top panel.
    public GameObject mTitle_GameObject_Top;
    public TextMeshProUGUI mTitle_Text_Top;
    public GameObject mTitle_GameObject_Bottom;
    public TextMeshProUGUI mTitle_Text_Bottom;
    public Transform mAcceptCards_ButtonTransform_P1;
    public cGUIButton mAcceptCards_Button_P1;
    public Transform mAcceptCards_ButtonTransform_P2;
    public cGUIButton mAcceptCards_Button_P2;

    // Menu on side of it.
    public Transform[]      mMenuPanel_ButtonTransforms;
    /// <summary>
    /// Parallel arrays: mMenuPanel_ButtonIDs[i] holds the MENUPANEL_BUTTONID_* value shown on
    /// button i, filled in order by menuPanel_AddButton, and mMenuPanel_ButtonSyncingIndex is the
    /// next free slot, reset to 0 by menuPanel_HideAllButtons.
    /// </summary>
    cGUIButton[]            mMenuPanel_Button;
    int[]                   mMenuPanel_ButtonIDs;
    int                     mMenuPanel_ButtonSyncingIndex;
    public Transform        mMenuPanel_QuitButton;
    public TextMeshProUGUI mMenuPanel_CardGameStats;
    /// <summary>
    /// IDs stored per menu button and dispatched in button_HandleMenuButtonClicked. None of them is
    /// 0, so a slot that was never filled keeps the default 0 and matches no branch.
    /// </summary>
    public const int        MENUPANEL_BUTTONID_PICKCARDS = 1;
    public const int        MENUPANEL_BUTTONID_PICKDECK = 2;
    public const int        MENUPANEL_BUTTONID_RANDOMISE = 3;
    public const int        MENUPANEL_BUTTONID_FROMPLAYERMENU_2PLAYER = 4;
    public const int        MENUPANEL_BUTTONID_TUTORIAL = 5;

    // Part 1 - Card picker.
    public GameObject mCardPicker_MainGameObject;
    public cGUIModule_CanvasGroupFader mCardPicker_CanvasFader_Main;
    // Grid.
    public cGUIModule_CanvasGroupFader mCardPicker_CanvasFader_CardContainer;
    public Transform mCardPicker_CardContainer_Transform;
    /// <summary>
    /// Filled from the container's children in child order and indexed row-major as y *
    /// mCardPickerGrid_TotalColsX + x, so the inspector column and row counts must multiply to the
    /// child count for the joypad grid links to resolve.
    /// </summary>
    cCard_GameObject[] mCardPicker_CardContainer;    // 9 cards.
    // Page system in cardPicker.
    public cGUIPageSystem mCardPicker_PageSystem = new cGUIPageSystem();
    public Transform mCardPicker_PagesystemTransform;
    
    /// <summary>
    /// Grid shape used only by getCardPickerButtonFromXY and the joypad mapping; which card sits in
    /// which slot is decided by child order alone.
    /// </summary>
    public int mCardPickerGrid_TotalColsX;
    public int mCardPickerGrid_TotalRowsY;

    public Image mKeySprite_PageL;
    public Image mKeySprite_PageR;


    // Card info section.
    public TextMeshProUGUI mCardPicker_CardInfo_CardName;
    public TextMeshProUGUI mCardPicker_CardInfo_CardRarity;
    public TextMeshProUGUI mCardPicker_CardInfo_CardStats;
    public Transform mCardPicker_CardInfo_UseCard_ButtonTransform;
    public Transform mCardPicker_CardInfo_Rarity_Prev_ButtonTransform;
    public Transform mCardPicker_CardInfo_Rarity_Next_ButtonTransform;
    public cCard_GameObject mCardPicker_CardInfo_Card;
    cGUIButton mCardPicker_CardInfo_Rarity_Prev_Button;
    cGUIButton mCardPicker_CardInfo_Rarity_Next_Button;
    cGUIButton mCardPicker_CardInfo_UseCard_Button;
    [System.NonSerialized]
    public cCardData mCardPicker_CurrentCardData;   // The card we are currently focusing on.




    // Part 2 - Deck picker.
    public GameObject mDeckPicker_MainGameObject;
    public cGUIModule_CanvasGroupFader mDeckPicker_CanvasFader;
    public TextMeshProUGUI[] mDeckPicker_DeckEmptyText;
    public Transform[] mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren;
    /// <summary>
    /// Indexed [preset, slot]; the slot dimension is cCardDeck.TOTAL_MAX_ONE_PLAYER, so each preset
    /// button transform needs at least that many children carrying cCard_GameObject.
    /// </summary>
    cCard_GameObject[,] mDeckPicker_CardArray;
    cGUIButton[]    mDeckPicker_Button;
    public Transform[] mDeckPicker_ClearDeck_ButtonTransform;
    cGUIButton[] mDeckPicker_ClearDeck_Button;
    public cGUIModule_CanvasGroupFader[] mDeckPicker_DeckCanvasFader;






    /// <summary>
    /// Registers the static instance as soon as the object wakes, before Start deactivates it, and
    /// sets window type 1 as the default until a setActive path passes its own value.
    /// </summary>
    void Awake()
    {
        mOriginalLocalScale = transform.localScale;

        mSpecificClassInstance = this;   // Always set!
        mWindowType = 1;
    }



    // Start is called before the first frame update
    void Start()
    {
        // Starts hidden; it is shown through setLinkedCardPlayer_AndSetActive or
        // setActive_FromPlayerMenu.
        gameObject.SetActive(false);
    }



    /// <summary>
    /// Guarded by mHasFullyInit so it runs once; sync also calls it, so opening the window is
    /// enough to build it. All buttons must exist before joypad_SetupMapping at the end, because
    /// that method links them to one another.
    /// </summary>
    public override void fullyInit()
    {
        if (mHasFullyInit == true)
        {
            return;
        }

        mHasFullyInit = true;

        //
        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 0.5f;
        // Anchors the window at the screen centre; sync_Titles later moves the vertical anchor
        // depending on which title is shown.
        windowPosition_Set();
        //


        //
        backdrop_Create(transform.Find("backdrop"));
        //

        mButton_Close = button_CreateFromUIImageTransform(mMenuPanel_QuitButton, null, 0, 4);



        mAcceptCards_Button_P1 = button_CreateFromUIImageTransform(mAcceptCards_ButtonTransform_P1, null, 0, 3);
        mAcceptCards_Button_P2 = button_CreateFromUIImageTransform(mAcceptCards_ButtonTransform_P2, null, 0, 3);




        //
        mMenuPanel_Button = new cGUIButton[mMenuPanel_ButtonTransforms.Length];
        mMenuPanel_ButtonIDs = new int[mMenuPanel_ButtonTransforms.Length];
        for (int i = 0; i < mMenuPanel_ButtonTransforms.Length; i++)
        {
            mMenuPanel_Button[i] = button_CreateFromUIImageTransform(mMenuPanel_ButtonTransforms[i], null, 0, 1);
        }
        //


        //
        mCardPicker_PageSystem.initFromWindowFullyInit(this, mCardPicker_CanvasFader_CardContainer, mCardPicker_PagesystemTransform,
            sync_FromPageTurn);
        mCardPicker_PageSystem.setKeySprites(mKeySprite_PageL, mKeySprite_PageR);
        // Card container at centre.
        mCardPicker_CardContainer = new cCard_GameObject[mCardPicker_CardContainer_Transform.childCount];
        for (int i = 0; i < mCardPicker_CardContainer.Length; i++)
        {
            mCardPicker_CardContainer[i] = mCardPicker_CardContainer_Transform.GetChild(i).GetComponent<cCard_GameObject>();
            mCardPicker_CardContainer[i].fullyInit(i, null, this);
        }
        //
        mCardPicker_CardInfo_Rarity_Prev_Button = button_CreateFromUIImageTransform(mCardPicker_CardInfo_Rarity_Prev_ButtonTransform);
        mCardPicker_CardInfo_Rarity_Next_Button = button_CreateFromUIImageTransform(mCardPicker_CardInfo_Rarity_Next_ButtonTransform);
        mCardPicker_CardInfo_UseCard_Button = button_CreateFromUIImageTransform(mCardPicker_CardInfo_UseCard_ButtonTransform);
        //






        //
        int deckCount = mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren.Length;
        mDeckPicker_CardArray = new cCard_GameObject[deckCount, cCardDeck.TOTAL_MAX_ONE_PLAYER];
        mDeckPicker_Button = new cGUIButton[deckCount];
        mDeckPicker_ClearDeck_Button = new cGUIButton[deckCount];
        for (int i = 0; i < deckCount; i++)
        {
            mDeckPicker_ClearDeck_Button[i] = button_CreateFromUIImageTransform(mDeckPicker_ClearDeck_ButtonTransform[i]);
            //
            mDeckPicker_Button[i] = button_CreateFromUIImageTransform(mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren[i]);
            for (int j = 0; j < cCardDeck.TOTAL_MAX_ONE_PLAYER; j++)
            {
                mDeckPicker_CardArray[i, j] = mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren[i].GetChild(j).GetComponent<cCard_GameObject>();
                // The preset index i, not the slot j, is what each card visual receives in
                // fullyInit.
                mDeckPicker_CardArray[i, j].fullyInit(i, null, this);
            }
        }
        //


        // Recalc all button sizes from the new 'fullyInit()' offsets so player is sure to click it.
        buttons_RecalcAllPixelSizes();


        // Setup joypad.
        joypad_SetupMapping();
    }



    void OnDestroy()
    {
        // Only clears the static reference while it still points here, so destroying another copy
        // leaves the registered window untouched.
        if (cWindow_CardSelection.mSpecificClassInstance == this)
        {
            mSpecificClassInstance = null;
        }
    }



    /// <summary>
    /// True only between setLinkedCardPlayer_AndSetActive and the next onDeactivated or
    /// setActive_FromPlayerMenu, both of which clear the link.
    /// </summary>
    public bool isFromPlayingCardGame()
    {
        return mLinkedCardPlayer != null;
    }
    /// <summary>
    /// Opens in card-game mode. The card player and its owning cPlayer are linked before activation
    /// because sync reads both; afterwards the card tutorial is notified with false for the player
    /// controlling the card player's entity.
    /// </summary>
    public void setLinkedCardPlayer_AndSetActive(cCardGamePlayer cardPlayer)
    {
        mLinkedCardPlayer = cardPlayer;
        mLinkedPlayer = cardPlayer.getPlayer();



        //
        setActive_OverrideWindowType(true, true, 1);
        if (cardPlayer != null)
        {
            if (cardPlayer.mBelongTo_Player != null)
            {
                DBTutorialTQ.notify_CardTutorial(cardPlayer.mBelongTo_Player.mLinkedEntity.mControlledByPlayer, false);
            }
        }
    }
    /// <summary>
    /// Opens in player-menu mode: clearing mLinkedCardPlayer hides the accept buttons, turns card
    /// clicks into focus only and lists the 2-player and tutorial entries in the side menu.
    /// </summary>
    public void setActive_FromPlayerMenu(cPlayer player)
    {
        mLinkedCardPlayer = null;
        mLinkedPlayer = player;
        setActive_OverrideWindowType(true, true, 2);
    }



    //
    public cCardInventory_Player getCardInventory_Player()
    {
        if (mLinkedCardPlayer != null)
        {
            if (mLinkedCardPlayer.mLinkedCardInventory is cCardInventory_Player)
            {
                return mLinkedCardPlayer.mLinkedCardInventory as cCardInventory_Player;
            }
        }
        else if (mLinkedPlayer != null)
        {
            if (mLinkedPlayer.mCurrentlyControllingEntity != null)
            {
                if (mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
                {
                    return mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mCardInventory;
                }
            }
        }

        return null;
    }
    /// <summary>
    /// Finds the highest rarity tier of a card the player can use, addressing tier i as the
    /// rarity-0 entry's database index + i. In menu mode a tier qualifies when at least one is
    /// owned; in card-game mode it must pass canUseAnotherCardOfThisType against the linked deck.
    /// Example: base at index 30 with only the common owned: the loop tests 30 + TIER_LEGENDARY
    /// downward and stops at 30 + TIER_COMMON.
    /// </summary>
    public bool resolveBestTierOfCardAvailable(cCardData cardIn, out cCardData bestFound)
    {
        bestFound = null;

        if (cardIn == null)
        {
            return false;
        }

        cCardInventory_Player player = getCardInventory_Player();
        // Normalised to the rarity-0 entry so the tier offsets start from the base card whatever
        // tier was passed in.
        cardIn = cardIn.getBaseCard_Rarity0();   // At level 0.

        if (mLinkedCardPlayer == null)
        {
            for (int i = DBRarity.TIER_LEGENDARY; i >= DBRarity.TIER_COMMON; i--)  // Order of precendence is Legendary > Unusual > Common.
            {
                if (player.getQuantityOwned(DBCard.get(cardIn.mIndexInDatabase + i)) > 0)
                {
                    bestFound = DBCard.get(cardIn.mIndexInDatabase + i);
                    break;
                }
            }
        }
        else
        {
            for (int i = DBRarity.TIER_LEGENDARY; i >= DBRarity.TIER_COMMON; i--)  // Order of precendence is Legendary > Unusual > Common.
            {
                if (player.canUseAnotherCardOfThisType(DBCard.get(cardIn.mIndexInDatabase + i), mLinkedCardPlayer.mDeck) == true)
                {
                    bestFound = DBCard.get(cardIn.mIndexInDatabase + i);
                    break;
                }
            }
        }

        // False when no tier qualifies; bestFound then stays null.
        return bestFound != null;
    }



    /// <summary>
    /// Converts grid coordinates to a container index row-major: with 3 columns, (x = 2, y = 1)
    /// gives 1 * 3 + 2 = 5. An index outside the container returns null, and that null is what the
    /// joypad setters receive.
    /// </summary>
    private cGUIButton getCardPickerButtonFromXY(int xIn, int yIn)
    {
        int index = (yIn * mCardPickerGrid_TotalColsX) + xIn;
        if (index >= 0 && index < mCardPicker_CardContainer.Length)
        {
            return mCardPicker_CardContainer[index].mButton;
        }
        return null;
    }



    //
    public override void onActivated()
    {
        mCardPicker_CurrentCardData = null;

        sync(true);

        // Move from off screen onto screen nicely.
        windowPosition_SetAutoMove_FromOffscreenToOnScreen();
    }
    /// <summary>
    /// Clearing the link turns isFromPlayingCardGame false once the window closes, so the
    /// deck-changing handlers do nothing until a card player is linked again.
    /// </summary>
    public override void onDeactivated()
    {
        mLinkedCardPlayer = null;   // Important to clear it.
    }
    //




    //
    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow=false, bool forceFromJoypadReEnterGame=false)
    {
        if (mCardPicker_MainGameObject.activeInHierarchy == true)
        {
            if (mCardPicker_CardContainer != null)
            {
                if (mCardPicker_CardContainer[0] != null)
                {
                    if (mCardPicker_CardContainer[0].mButton.isActive() == true)
                    {
                        return mCardPicker_CardContainer[0].mButton;
                    }
                }
            }
        }
        else if (mDeckPicker_MainGameObject.activeInHierarchy == true)
        {
            if (mDeckPicker_Button != null && mDeckPicker_Button[0] != null && mDeckPicker_Button[0].isActive() == true)
            {
                return mDeckPicker_Button[0];
            }
        }
        
        return null;
    }
    /// <summary>
    /// Wires directional joypad navigation once, from fullyInit. Several targets are passed where
    /// the neighbour differs between states, such as the two accept buttons (acceptCards_ForceSync
    /// keeps at most one active) or the card and deck pickers (shown one at a time).
    /// </summary>
    private void joypad_SetupMapping()
    {
        float leftStickDelay = 0.8f;
        float leftStickDelta = 0.6f;

        // TAB/MENUPANEL
        // Menu panel cycling should just go around.
        joypad_CreateExtension(0);
        // Menu buttons form a column: up goes to the previous button, down to the next and the
        // last one down to close. Left goes to the top-right grid card, right to the detail pane,
        // the first grid card or the first preset button.
        for (int i = 0; i < mMenuPanel_Button.Length; i++)
        {
            mMenuPanel_Button[i].joypad_CreateExtension(leftStickDelay, leftStickDelta)
                .setL(getCardPickerButtonFromXY(mCardPickerGrid_TotalColsX - 1, 0))
                .setR(mCardPicker_CardInfo_Rarity_Prev_Button, mCardPicker_CardInfo_UseCard_Button, getCardPickerButtonFromXY(0, 0), mDeckPicker_Button[0]);



            if (i > 0)
            {
                mMenuPanel_Button[i].mExtension_Joypad.setU(mMenuPanel_Button[i - 1], mAcceptCards_Button_P2, mButton_Close);
            }
            else
            {
                mMenuPanel_Button[i].mExtension_Joypad.setD(mAcceptCards_Button_P2, mButton_Close);
            }



            if (i + 1 < mMenuPanel_Button.Length)
            {
                mMenuPanel_Button[i].mExtension_Joypad.setD(mMenuPanel_Button[i + 1], mButton_Close);
            }
            else
            {
                mMenuPanel_Button[i].mExtension_Joypad.setD(mButton_Close);
            }
        }
        mButton_Close.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setD(mAcceptCards_Button_P1, mMenuPanel_Button[0])
            .setL(mCardPicker_PageSystem.mButton_PageNext, mDeckPicker_ClearDeck_Button[mDeckPicker_ClearDeck_Button.Length - 1])
            .setR(mCardPicker_CardInfo_UseCard_Button, mDeckPicker_Button[mDeckPicker_Button.Length - 1], mCardPicker_PageSystem.mButton_PagePrev);

        // Close's up list is filled bottom first: with 4 menu buttons, mButtonU[0] is button 3 and
        // mButtonU[3] is button 0. setU_ArraySize must run before the writes so the array has
        // room.
        int trackArraySize = 0;
        mButton_Close.mExtension_Joypad.setU_ArraySize(mMenuPanel_Button.Length);
        for (int i = mMenuPanel_Button.Length - 1; i >= 0; i--)
        {
            mButton_Close.mExtension_Joypad.mButtonU[trackArraySize] = mMenuPanel_Button[i];
            trackArraySize++;
        }




        // Card picker.
        cGUIButton c = null;
        // Grid cells link to their neighbours. The bottom row drops to page Prev for the left half
        // and page Next for the right half (with 3 columns, 3 / 2 = 1, so only x = 0 goes to
        // Prev); the left edge exits to the detail pane or menu, the right edge to the menu, and
        // the top row to the accept buttons or the bottom card of the same column.
        for (int x = 0; x < mCardPickerGrid_TotalColsX; x++)
        {
            for (int y = 0; y < mCardPickerGrid_TotalRowsY; y++)
            {
                c = getCardPickerButtonFromXY(x, y);
                c.joypad_CreateExtension(leftStickDelay, leftStickDelta);
                 


                // Down.
                if (y + 1 < mCardPickerGrid_TotalRowsY)
                {
                    c.mExtension_Joypad.setD(getCardPickerButtonFromXY(x, y + 1));
                }
                else
                {
                    if (x < (mCardPickerGrid_TotalColsX / 2))
                    {
                        c.mExtension_Joypad.setD(mCardPicker_PageSystem.mButton_PagePrev);
                    }
                    else
                    {
                        c.mExtension_Joypad.setD(mCardPicker_PageSystem.mButton_PageNext);
                    }
                }



                // Test left X.
                if (x == 0)
                {
                    c.mExtension_Joypad.setL(mCardPicker_CardInfo_Rarity_Next_Button, mCardPicker_CardInfo_Rarity_Prev_Button, mCardPicker_CardInfo_UseCard_Button, mMenuPanel_Button[0], mButton_Close);
                }
                else
                {
                    c.mExtension_Joypad.setL(getCardPickerButtonFromXY(x - 1, y));
                }



                // Test Right X.
                if (x + 1 >= mCardPickerGrid_TotalColsX)
                {
                    c.mExtension_Joypad.setR(mMenuPanel_Button[0], mButton_Close);
                }
                else
                {
                    c.mExtension_Joypad.setR(getCardPickerButtonFromXY(x + 1, y));
                }



                // Up X.
                if (y == 0)
                {
                    c.mExtension_Joypad.setU(mAcceptCards_Button_P2, mAcceptCards_Button_P1, getCardPickerButtonFromXY(x, mCardPickerGrid_TotalRowsY - 1));
                }
                else
                {
                    c.mExtension_Joypad.setU(getCardPickerButtonFromXY(x, y - 1));
                }
            }
        }



        // Detail pane: Prev and Next link to each other and Use Card sits between them and the
        // accept buttons. Next's right points at the first-column card in the middle row, row 1
        // when there are 3 rows (3 / 2 = 1).
        mCardPicker_CardInfo_Rarity_Next_Button.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(mCardPicker_CardInfo_UseCard_Button, mAcceptCards_Button_P2, mAcceptCards_Button_P1)
            .setD(mCardPicker_CardInfo_UseCard_Button, mAcceptCards_Button_P1, mAcceptCards_Button_P2)
            .setL(mCardPicker_CardInfo_Rarity_Prev_Button)
            .setR(getCardPickerButtonFromXY(0, (mCardPickerGrid_TotalRowsY / 2)));
        mCardPicker_CardInfo_Rarity_Prev_Button.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(mCardPicker_CardInfo_UseCard_Button, mAcceptCards_Button_P2, mAcceptCards_Button_P1)
            .setD(mCardPicker_CardInfo_UseCard_Button, mAcceptCards_Button_P1, mAcceptCards_Button_P2)
            .setR(mCardPicker_CardInfo_Rarity_Next_Button)
            .setL(mMenuPanel_Button[0], mButton_Close);
        mCardPicker_CardInfo_UseCard_Button.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(mCardPicker_CardInfo_Rarity_Next_Button, mAcceptCards_Button_P2, mAcceptCards_Button_P1)
            .setD(mAcceptCards_Button_P1, mAcceptCards_Button_P2, mCardPicker_CardInfo_Rarity_Next_Button)
            .setL(mMenuPanel_Button[0], mButton_Close)
            .setR(mCardPicker_PageSystem.mButton_PagePrev);
        // Page buttons link up to the bottom corner cards of their side and down to the accept
        // buttons or the top card of that column.
        mCardPicker_PageSystem.mButton_PagePrev.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(getCardPickerButtonFromXY(0, mCardPickerGrid_TotalRowsY - 1))
            .setD(mAcceptCards_Button_P1, mAcceptCards_Button_P2, getCardPickerButtonFromXY(0, 0))
            .setL(mCardPicker_CardInfo_UseCard_Button, mButton_Close)
            .setR(mCardPicker_PageSystem.mButton_PageNext);
        mCardPicker_PageSystem.mButton_PageNext.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(getCardPickerButtonFromXY(mCardPickerGrid_TotalColsX - 1, mCardPickerGrid_TotalRowsY - 1))
            .setD(mAcceptCards_Button_P1, mAcceptCards_Button_P2, getCardPickerButtonFromXY(mCardPickerGrid_TotalColsX - 1, 0))
            .setL(mCardPicker_PageSystem.mButton_PagePrev, mCardPicker_CardInfo_UseCard_Button, mButton_Close)
            .setR(mButton_Close);



        // Deck picker.
        for (int i = 0; i < mDeckPicker_Button.Length; i++)
        {
            mDeckPicker_Button[i].joypad_CreateExtension(leftStickDelay, leftStickDelta)
                .setU(i == 0 ? mDeckPicker_Button[mDeckPicker_Button.Length - 1] : mDeckPicker_Button[i - 1])
                .setL(mMenuPanel_Button[0], mButton_Close)
                .setR(mDeckPicker_ClearDeck_Button[i]);
            mDeckPicker_ClearDeck_Button[i].joypad_CreateExtension(leftStickDelay, leftStickDelta)
                .setU(i == 0 ? mDeckPicker_ClearDeck_Button[mDeckPicker_ClearDeck_Button.Length - 1] : mDeckPicker_ClearDeck_Button[i - 1])
                .setL(mDeckPicker_Button[i], mButton_Close)
                .setR(mMenuPanel_Button[0], mButton_Close);
            // Up
            if (i > 0)
            {
                mDeckPicker_Button[i].mExtension_Joypad.setU(mDeckPicker_Button[i - 1]);
                mDeckPicker_ClearDeck_Button[i].mExtension_Joypad.setU(mDeckPicker_ClearDeck_Button[i - 1]);
            }
            else
            {
                mDeckPicker_Button[i].mExtension_Joypad.setU(mAcceptCards_Button_P2, mAcceptCards_Button_P1, mDeckPicker_Button[mDeckPicker_Button.Length - 1]);
                mDeckPicker_ClearDeck_Button[i].mExtension_Joypad.setU(mAcceptCards_Button_P2, mAcceptCards_Button_P1, mDeckPicker_ClearDeck_Button[mDeckPicker_ClearDeck_Button.Length - 1]);
            }



            // Down.
            if (i + 1 < mDeckPicker_Button.Length)
            {
                mDeckPicker_Button[i].mExtension_Joypad.setD(mDeckPicker_Button[i + 1]);
                mDeckPicker_ClearDeck_Button[i].mExtension_Joypad.setD(mDeckPicker_ClearDeck_Button[i + 1]);
            }
            else
            {
                mDeckPicker_Button[i].mExtension_Joypad.setD(mAcceptCards_Button_P1, mAcceptCards_Button_P2, mDeckPicker_Button[0]);
                mDeckPicker_ClearDeck_Button[i].mExtension_Joypad.setD(mAcceptCards_Button_P1, mAcceptCards_Button_P2, mDeckPicker_ClearDeck_Button[0]);
            }
        }



        // Finish off A_B buttons.
        mAcceptCards_Button_P1.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(mCardPicker_PageSystem.mButton_PagePrev, mDeckPicker_Button[mDeckPicker_Button.Length - 1])
            .setD(getCardPickerButtonFromXY(0, 0), mDeckPicker_Button[0])
            .setL(mButton_Close)
            .setR(mCardPicker_PageSystem.mButton_PageNext);



        mAcceptCards_Button_P2.joypad_CreateExtension(leftStickDelay, leftStickDelta)
            .setU(mCardPicker_PageSystem.mButton_PagePrev, mDeckPicker_Button[mDeckPicker_Button.Length - 1])
            .setD(getCardPickerButtonFromXY(0, 0), mDeckPicker_Button[0])
            .setL(mMenuPanel_Button[0], mButton_Close)
            .setR(getCardPickerButtonFromXY(3, 0), mDeckPicker_Button[0]);
    }
    //



    public void acceptCards_ForceSync()
    {
        if (mLinkedCardPlayer == null)
        {
            mAcceptCards_Button_P1.setActive(false);
            mAcceptCards_Button_P2.setActive(false);
            return;
        }

        if (mLinkedCardPlayer.mDeck.mPickingCards_TotalPicked >= cCardDeck.TOTAL_MAX_ONE_PLAYER)
        {
            // Records whether the button was hidden before this call, so the fade runs only on the
            // hidden-to-visible change and not on every re-sync.
            bool canvasFaderChangedToVisible = false;

            if (mLinkedCardPlayer.isCardPlayer1() == true)
            {
                canvasFaderChangedToVisible = !mAcceptCards_Button_P1.mGameObject.activeSelf;

                mAcceptCards_Button_P1.setActive(true);
                mAcceptCards_Button_P2.setActive(false);

                if (canvasFaderChangedToVisible == true && mAcceptCards_Button_P1.mGameObject.GetComponent<cGUIModule_CanvasGroupFader>() != null)
                {
                    mAcceptCards_Button_P1.mGameObject.GetComponent<cGUIModule_CanvasGroupFader>().requestFade();
                }
            }
            else
            {
                canvasFaderChangedToVisible = !mAcceptCards_Button_P2.mGameObject.activeSelf;
                mAcceptCards_Button_P1.setActive(false);
                mAcceptCards_Button_P2.setActive(true);

                if (canvasFaderChangedToVisible == true && mAcceptCards_Button_P2.mGameObject.GetComponent<cGUIModule_CanvasGroupFader>() != null)
                {
                    mAcceptCards_Button_P2.mGameObject.GetComponent<cGUIModule_CanvasGroupFader>().requestFade();
                }
            }
            if (canvasFaderChangedToVisible == true)            // Sfx will stay looping if constantly enabled/disabled.
            {
                cCardGameManager.sfx_Card_PickWindowOpen();
            }
        }
        else
        {
            mAcceptCards_Button_P1.setActive(false);
            mAcceptCards_Button_P2.setActive(false);
        }
    }

    
    

    // A
    // Card picking pt 1.
    public void cardPicker_Show()
    {
        mCardPicker_MainGameObject.SetActive(true);

        //
        mCardPicker_CanvasFader_Main.requestVisible(false, 1f, 0f);
    }
    /// <summary>
    /// Deactivates the panel and hides its fader immediately, so there is no fade-out when
    /// switching to the deck picker.
    /// </summary>
    public void cardPicker_Hide_AlwaysImmediate()
    {
        mCardPicker_MainGameObject.SetActive(false);
        mCardPicker_CanvasFader_Main.requestHidden(true);
    }
    /// <summary>
    /// Fills the visible page: slot i shows base card page * slots + i. Each slot gets the best
    /// usable tier; failing that, the highest owned tier drawn with the extra flag; otherwise the
    /// base card drawn hidden. Example with 9 slots and 3 rarities, page 2: slot 4 is card 22,
    /// database index 66.
    /// </summary>
    public void cardPicker_SyncGrid(bool flashMainCanvasFader, cCard_GameObject flashThisOneOnlyIn=null)
    {
        cCardInventory_Player inventory = getCardInventory_Player();
        if (inventory == null)
        {
            return;
        }



        cCard_GameObject cardObject;
        cCardData cardData;
        int totalOfGrid = mCardPicker_CardContainer.Length;
        int currentPage = mCardPicker_PageSystem.getCurrentPage();
        int trackOffset = currentPage * totalOfGrid;
        for (int i = 0; i < totalOfGrid; i++)
        {
            // Multiplying by DBRarity.TOTAL steps past the tier entries of every earlier card to
            // land on this card's rarity-0 entry.
            cardData = DBCard.getSafe((trackOffset + i) * DBRarity.TOTAL);
            cardObject = mCardPicker_CardContainer[i];



            // Figure out best card of all, could be higher than level 1 if player levelled one up.
            bool reachedLimitOfCurrentHighestTier = inventory.hasAtLeast1_OfAnyTier(cardData, out cCardData highestFoundOfAny);
            if (resolveBestTierOfCardAvailable(cardData, out cCardData bestFound) == true)
            {
                cardObject.mCardData = bestFound;
                cardObject.syncToCard_FromCardPicker(i, true);
                continue;
            }
            if (reachedLimitOfCurrentHighestTier == true)
            {
                cardObject.mCardData = highestFoundOfAny;
                cardObject.syncToCard_FromCardPicker(i, true, true);
                continue;
            }


            // Normal path.
            cardObject.mCardData = cardData;
            cardObject.syncAsHidden();
        }



        mCardPicker_PageSystem.setText();

        // flashMainCanvasFader fades the whole container (opening, page turns); flashThisOneOnlyIn
        // fades only the card just sent to the deck.
        if (flashMainCanvasFader == true && mCardPicker_CanvasFader_CardContainer)
        {
            mCardPicker_CanvasFader_CardContainer.requestFade();
        }
        if (flashThisOneOnlyIn != null)
        {
            flashThisOneOnlyIn.mCanvasFader.requestFade();
        }
    }
    /// <summary>
    /// Steps the focused card's tier by modValueIn (+1 or -1 from the detail buttons) until it
    /// reaches a tier with at least one owned, trying at most DBRarity.TOTAL tiers. Past the top it
    /// wraps to 0, below 0 to TIER_LEGENDARY. Example if DBRarity.TOTAL is 3, at tier 2 with +1:
    /// tries 0, 1, then 2. If nothing is owned, the focus is unchanged.
    /// </summary>
    public void cardPicker_ChangeSelectionTier(int modValueIn)
    {
        cCardInventory_Player inventory = getCardInventory_Player();
        if (inventory == null)
        {
            return;
        }

        if (mCardPicker_CurrentCardData == null)
        {
            return;
        }

        int index = mCardPicker_CurrentCardData.getBaseCard_Rarity0().mIndexInDatabase;
        int curr = mCardPicker_CurrentCardData.mBaseRarity;
        for (int i = 0; i < DBRarity.TOTAL; i++)
        {
            curr += modValueIn;
            if (curr < 0)
            {
                curr = DBRarity.TIER_LEGENDARY;
            }
            else if (curr >= DBRarity.TOTAL)
            {
                curr = 0;
            }

            if (inventory.getQuantityOwned(DBCard.get(index + curr)) > 0)
            {
                mCardPicker_CurrentCardData = DBCard.get(index + curr);
                break;
            }
        }
    }
    /// <summary>
    /// Redraws the detail pane for mCardPicker_CurrentCardData. Enough means usable for the deck in
    /// card-game mode, or owned in menu mode; if not and the auto-find flag is set, focus moves to
    /// the best usable tier. Full stats show when any tier is owned, a hidden card and '???' when
    /// none is, and the prompt when nothing is focused.
    /// </summary>
    public void cardPicker_SyncCurrentCardInfo(bool immediately, bool autoFindNextBestOneIfHasNoQuantityOfCurrentLeft = false, bool forceCanvasFaderFlash=false)
    {
        cCardInventory_Player inventory = getCardInventory_Player();
        if (inventory == null)
        {
            return;
        }

        //
        if (mCardPicker_CurrentCardData != null)
        {
            // Check still have enough of this one to make use of data. If not, do a full search for a card that still works.
            bool hasEnough;
            if (mLinkedCardPlayer != null)
            {
                hasEnough = inventory.canUseAnotherCardOfThisType(mCardPicker_CurrentCardData, mLinkedCardPlayer.mDeck);
            }
            else
            {
                hasEnough = inventory.getQuantityOwned(mCardPicker_CurrentCardData) > 0;
            }
            if (hasEnough == false)
            {
                if (autoFindNextBestOneIfHasNoQuantityOfCurrentLeft == true)
                {
                    if (resolveBestTierOfCardAvailable(mCardPicker_CurrentCardData, out cCardData bestFound) == true)
                    {
                        mCardPicker_CurrentCardData = bestFound;
                        hasEnough = true;
                    }
                }
            }

            cCardData ownedFoundData;
            bool hasSomeOwned = inventory.hasAtLeast1_OfAnyTier(mCardPicker_CurrentCardData, out ownedFoundData);

            //
            mCardPicker_CardInfo_Card.mCanvasFader.requestVisible(immediately, 1f, 0f);

            if (forceCanvasFaderFlash == true)
            {
                mCardPicker_CardInfo_Card.mCanvasFader.requestFade();
            }

            //
            mCardPicker_CardInfo_Card.mCardData = mCardPicker_CurrentCardData;
            if (hasSomeOwned == true)
            {
                // Counts owned tiers, not copies: with the common and legendary owned numOwned is
                // 2, which enables the rarity buttons; with one tier they stay hidden since there
                // is nowhere to step.
                int numOwned = 0;
                cCardData baseCard = mCardPicker_CurrentCardData.getBaseCard_Rarity0();
                for (int i = 0; i < DBRarity.TOTAL; i++)
                {
                    if (inventory.getQuantityOwned(DBCard.mData[baseCard.mIndexInDatabase + i]) > 0)
                    {
                        numOwned++;
                    }
                }

                //
                mCardPicker_CardInfo_Card.syncToCard_FromCardPicker(0, false, hasEnough == false);  // Hide statistics if this is the last of the card owned by player.
                mCardPicker_CardInfo_CardName.text = mCardPicker_CurrentCardData.getName();
                mCardPicker_CardInfo_UseCard_Button.setActive(isFromPlayingCardGame() == true && hasEnough == true);
                mCardPicker_CardInfo_CardRarity.gameObject.SetActive(true);
                mCardPicker_CardInfo_CardStats.gameObject.SetActive(true);
                mCardPicker_CardInfo_Rarity_Prev_Button.setActive(numOwned > 1);
                mCardPicker_CardInfo_Rarity_Next_Button.setActive(numOwned > 1);

                // -1 is passed to the stats text in menu mode, where there is no deck to count.
                int inDeck = mLinkedCardPlayer != null 
                    ? mLinkedCardPlayer.mDeck.getHowManySameTypeCardCurrentlyInDeck(mCardPicker_CurrentCardData)
                    : -1;
                mCardPicker_CardInfo_CardStats.text = cLanguage.CARDGAME_CARDSELECTION_CARDINFO_GETSTATS(mCardPicker_CurrentCardData, inventory, numOwned, inDeck);
                mCardPicker_CardInfo_CardRarity.text = mCardPicker_CurrentCardData.getName_RarityOnly();
            }
            else
            {
                mCardPicker_CardInfo_Card.syncAsHidden();
                mCardPicker_CardInfo_CardName.text = "???";
                mCardPicker_CardInfo_UseCard_Button.setActive(false);
                mCardPicker_CardInfo_CardRarity.gameObject.SetActive(false);
                mCardPicker_CardInfo_CardStats.gameObject.SetActive(false);
                mCardPicker_CardInfo_Rarity_Prev_Button.setActive(false);
                mCardPicker_CardInfo_Rarity_Next_Button.setActive(false);
            }
        }
        else
        {
            mCardPicker_CardInfo_Card.mCanvasFader.requestHidden(immediately);

            mCardPicker_CardInfo_CardRarity.gameObject.SetActive(false);
            mCardPicker_CardInfo_CardStats.gameObject.SetActive(false);
            mCardPicker_CardInfo_Rarity_Prev_Button.setActive(false);
            mCardPicker_CardInfo_Rarity_Next_Button.setActive(false);

            mCardPicker_CardInfo_CardName.text = cLanguage.CARDGAME_CARDSELECTION_PICKACARD;
            mCardPicker_CardInfo_UseCard_Button.setActive(false);
        }
    }
    //


    // B
    // Card picking pt 2.
    public void deckPicker_Show(bool syncNow)
    {
        mDeckPicker_MainGameObject.SetActive(true);

        //
        mDeckPicker_CanvasFader.requestVisible(false, 1f, 0f);

        if (syncNow == true)
        {
            deckPicker_Sync();
        }
    }
    public void deckPicker_Hide_AlwaysImmediate()
    {
        mDeckPicker_MainGameObject.SetActive(false);
        mDeckPicker_CanvasFader.requestHidden(true);
    }
    /// <summary>
    /// One row per preset transform, read from inventory.mDeckPreset by the same index. A preset
    /// with data shows its first mCardsInDeck cards and deactivates the remaining slots; a null or
    /// empty preset hides every slot and the clear button, shows the assign prompt and greys the
    /// button.
    /// </summary>
    public void deckPicker_Sync()
    {
        cCardInventory_Player inventory = getCardInventory_Player();
        if (inventory == null)
        {
            return;
        }

        //
        cDeckPlayerPreset deckPreset;
        cCard_GameObject cardObject;
        for (int i = 0; i < mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren.Length; i++)
        {
            deckPreset = inventory.mDeckPreset[i];
            if (deckPreset != null && deckPreset.mHasData == true)
            {
                for (int j = 0; j < cCardDeck.TOTAL_MAX_ONE_PLAYER; j++)
                {
                    cardObject = mDeckPicker_CardArray[i, j];
                    // Slots past mCardsInDeck get null data, which the next line uses to
                    // deactivate them.
                    cardObject.mCardData = j < deckPreset.mCardsInDeck ? deckPreset.mCardData[j] : null;
                    mDeckPicker_CardArray[i, j].gameObject.SetActive(cardObject.mCardData != null);
                    cardObject.syncToCard_FromCardPicker(j, true);
                }
                mDeckPicker_ClearDeck_Button[i].setActive(true);
                mDeckPicker_DeckEmptyText[i].enabled = false;
                mDeckPicker_Button[i].mImage.color = Color.white;
            }
            else
            {
                for (int j = 0; j < cCardDeck.TOTAL_MAX_ONE_PLAYER; j++)
                {
                    mDeckPicker_CardArray[i, j].gameObject.SetActive(false);
                }
                mDeckPicker_ClearDeck_Button[i].setActive(false);
                mDeckPicker_DeckEmptyText[i].enabled = true;
                mDeckPicker_DeckEmptyText[i].text = cLanguage.CARDGAME_DECKSELECTION_CLICKTOASSIGN;
                mDeckPicker_Button[i].mImage.color = cColor.mColor_ButtonGreyedOut;
            }
        }
    }
    //








    //
    public void menuPanel_HideAllButtons()
    {
        for (int i = 0; i < mMenuPanel_Button.Length; i++)
        {
            mMenuPanel_Button[i].setActive(false);
        }
        mMenuPanel_ButtonSyncingIndex = 0;
    }
    /// <summary>
    /// Fills the next slot with label and ID and re-enables clicking in white, undoing a greyed-out
    /// state from an earlier fill, then returns the button so the caller can adjust it. Calls per
    /// fill must stay within mMenuPanel_ButtonTransforms.Length; card-game mode adds four.
    /// </summary>
    public cGUIButton menuPanel_AddButton(int menuPanel_ButtonIDIn)
    {
        mMenuPanel_Button[mMenuPanel_ButtonSyncingIndex].setText(cLanguage.CARDGAME_CARDSELECTION_MENUPANEL_BUTTONNAME(menuPanel_ButtonIDIn));
        mMenuPanel_ButtonIDs[mMenuPanel_ButtonSyncingIndex] = menuPanel_ButtonIDIn;
        mMenuPanel_Button[mMenuPanel_ButtonSyncingIndex].setActive(true);
        mMenuPanel_Button[mMenuPanel_ButtonSyncingIndex].setClickEnabled(true, Color.white);
        mMenuPanel_ButtonSyncingIndex++;
        return mMenuPanel_Button[mMenuPanel_ButtonSyncingIndex - 1];
    }
    //




    //
    public void sync(bool hasJustOpened)
    {
        if (mIsActive == false)
        {
            return;
        }

        if (mLinkedPlayer != null)
        {
            if (mLinkedPlayer.mPlayerWindow != null)
            {
                if (mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
                {
                    mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
                }
            }
        }

        fullyInit();

        if (hasJustOpened == true)
        {
            acceptCards_ForceSync();

            // Pages = base cards / slots per page with integer division: 90 entries, 3 rarities
            // and 9 slots give 90 / 3 / 9 = 3; 100 entries give 100 / 3 = 33, then 33 / 9 = 3.
            mCardPicker_PageSystem.setMaxPages(DBCard.mTotal / DBRarity.TOTAL / mCardPicker_CardContainer.Length);

            deckPicker_Hide_AlwaysImmediate();
            sync_Titles();
            cardPicker_Show();
            cardPicker_SyncGrid(true);                              // Automatically syncs cards that are left and best ones.
            cardPicker_SyncCurrentCardInfo(true, false, false);  // Must be done before MenuPanel because stats are foundary there.
            if (mMenuPanel_CardGameStats != null)
            {
                mMenuPanel_CardGameStats.text = cLanguage.CARDGAME_CARDSELECTION_MENUPANEL_GETPLAYERSTATS(getCardInventory_Player());
            }
        }



        sync_MenuPanel();
    }
    /// <summary>
    /// Card-game player 1 gets the top title and anchor Y 0.44, player 2 the bottom title and 0.56,
    /// menu mode the top title and 0.45. In menu mode without a controlled entity or player data
    /// both titles are hidden and the anchor stays where it was.
    /// </summary>
    private void sync_Titles()
    {
        if (isFromPlayingCardGame() == true)   // From inside card game.
        {
            if (mLinkedCardPlayer.isCardPlayer1() == true)
            {
                mTitle_Text_Top.text = cLanguage.CARDGAME_CARDSELECTION_MAINTITLE(mLinkedCardPlayer);
                mTitle_GameObject_Top.SetActive(true);
                mTitle_GameObject_Bottom.SetActive(false);
                mPositionAnchorY = 0.44f;
                windowPosition_Set();
            }
            else
            {
                mTitle_Text_Bottom.text = cLanguage.CARDGAME_CARDSELECTION_MAINTITLE(mLinkedCardPlayer);
                mTitle_GameObject_Bottom.SetActive(true);
                mTitle_GameObject_Top.SetActive(false);
                mPositionAnchorY = 0.56f;
                windowPosition_Set();
            }
        }
        else  // from normal player selector.
        {
            if (mLinkedPlayer.mCurrentlyControllingEntity != null)
            {
                if (mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
                {
                    mTitle_Text_Top.text = cLanguage.CARDGAME_CARDSELECTION_MAINTITLE_FROMPLAYERMENU(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData);
                    mTitle_GameObject_Top.SetActive(true);
                    mTitle_GameObject_Bottom.SetActive(false);
                    mPositionAnchorY = 0.45f;
                    windowPosition_Set();
                    return;
                }
            }

            mTitle_GameObject_Top.SetActive(false);
            mTitle_GameObject_Bottom.SetActive(false);
        }
    }
    //
    private void sync_MenuPanel()
    {
        menuPanel_HideAllButtons();
        if (isFromPlayingCardGame() == true)
        {
            menuPanel_AddButton(MENUPANEL_BUTTONID_PICKCARDS);
            menuPanel_AddButton(MENUPANEL_BUTTONID_PICKDECK);
            menuPanel_AddButton(MENUPANEL_BUTTONID_RANDOMISE);
            menuPanel_AddButton(MENUPANEL_BUTTONID_TUTORIAL);

            mButton_Close.setText(cLanguage.CARDGAME_CLOSEBUTTON_INGAME);
        }
        else  // From world in regular menu.
        {
            if (cUtil.isMobile() == false)
            {
                cGUIButton c = menuPanel_AddButton(MENUPANEL_BUTTONID_FROMPLAYERMENU_2PLAYER);
                if (cPlayer.m2PlayerModeActive == false)
                {
                    c.setClickEnabled(false, cColor.mColor_ButtonGreyedOut_SolidAlpha, true);
                }
            }

            menuPanel_AddButton(MENUPANEL_BUTTONID_TUTORIAL);

            mButton_Close.setText(cLanguage.CARDGAME_CLOSEBUTTON_FROMPLAYERMENU);
        }
    }



    //
    private void sync_FromPageTurn()
    {
        cardPicker_SyncGrid(true);
    }
    //
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (clickInfoIn.mJoypad != null)
        {
            if (mCardPicker_MainGameObject.activeInHierarchy == true)
            {
                if (clickInfoIn.mJoypad_L1 == true)
                {
                    mCardPicker_PageSystem.page_Change(cCardGameManager.DIRECTION_MINUS1, true);
                    clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                    return true;
                }
                else if (clickInfoIn.mJoypad_R1 == true)
                {
                    mCardPicker_PageSystem.page_Change(cCardGameManager.DIRECTION_PLUS1, true);
                    clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                    return true;
                }
            }
        }

        if (bIn == mButton_Close)
        {
            button_HandleCancelOrBackRequest(clickInfoIn);
            return true;
        }



        // Menu panel.
        for (int i = 0; i < mMenuPanel_Button.Length; i++)
        {
            if (bIn == mMenuPanel_Button[i])
            {
                return button_HandleMenuButtonClicked(mMenuPanel_ButtonIDs[i], bIn, clickInfoIn);
            }
        }
        //



        // Part one only.
        if (bIn == mCardPicker_CardInfo_Rarity_Next_Button)
        {
            cCardGameManager.sfx_Card_Move(0.5f);

            cardPicker_ChangeSelectionTier(1);
            cardPicker_SyncCurrentCardInfo(false, false, true);
            return true;
        }
        if (bIn == mCardPicker_CardInfo_Rarity_Prev_Button)
        {
            cCardGameManager.sfx_Card_Move(0.5f);

            cardPicker_ChangeSelectionTier(-1);
            cardPicker_SyncCurrentCardInfo(false, false, true);
            return true;
        }
        // Only raises the deck's finished flag; the window itself stays open here.
        if (bIn == mAcceptCards_Button_P1 || bIn == mAcceptCards_Button_P2)
        {
            if (mLinkedCardPlayer != null)
            {
                mLinkedCardPlayer.mDeck.mPickingCards_FinishedPickingCards = true;
            }
            return true;
        }
        if (mCardPicker_PageSystem.button_HandleClick(bIn) == true)
        {
            return true;
        }
        // Mouse left click only focuses the card in the detail pane, any other mouse click sends
        // it straight to the deck, and non-mouse input does both.
        for (int i = 0; i < mCardPicker_CardContainer.Length; i++)
        {
            if (mCardPicker_CardContainer[i].mButton == bIn)
            {
                if (clickInfoIn.mIsMouse == true)
                {
                    if (clickInfoIn.mMouse_LeftClick == true)
                    {
                        button_HandleCardButtonClicked_SetAsCardInfo(mCardPicker_CardContainer[i], bIn, clickInfoIn);
                    }
                    else
                    {
                        button_HandleCardButtonClicked_SendStraightToDeck(mCardPicker_CardContainer[i], bIn, clickInfoIn);
                    }
                }
                else
                {
                    button_HandleCardButtonClicked_SetAsCardInfo(mCardPicker_CardContainer[i], bIn, clickInfoIn);
                    button_HandleCardButtonClicked_SendStraightToDeck(mCardPicker_CardContainer[i], bIn, clickInfoIn);
                }
                    
                return true;
            }
        }
        if (mCardPicker_CardInfo_UseCard_Button == bIn)
        {
            // Sends the focused card rather than a grid object; with cardObject null the grid
            // redraw that follows flashes no single card.
            button_HandleCardButtonClicked_SendStraightToDeck(null, bIn, clickInfoIn, mCardPicker_CurrentCardData);
        }
        //


        // Part two only.
        for (int i = 0; i < mDeckPicker_Button.Length; i++)
        {
            if (mDeckPicker_Button[i] == bIn)    // A deck button.
            {
                return button_HandleDeckPresetButtonClicked(i, bIn, clickInfoIn);
            }
            else if (mDeckPicker_ClearDeck_Button[i] == bIn)  // Clear a deck-
            {
                return button_HandleDeckPreset_CLEAR_ButtonClicked(i, bIn, clickInfoIn);
            }
        }
        //



        return false;
    }
    /// <summary>
    /// In card-game mode a joypad cancel first returns the most recently picked card, one per
    /// press, until none are picked; after that, or for any other cancel source, a yes/no quit
    /// prompt is raised. In menu mode cancel simply closes the window. The back sound plays in
    /// every case.
    /// </summary>
    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        sfx_PlayGenericBack();

        if (isFromPlayingCardGame() == true)  // From inside card game.
        {
            if (clickInfoIn.mJoypad != null)
            {
                if (clickInfoIn.mJoypad_Cancel == true)
                {
                    if (mLinkedCardPlayer != null)
                    {
                        if (mLinkedCardPlayer.mDeck.mPickingCards_TotalPicked > 0)
                        {
                            // Index mPickingCards_TotalPicked - 1 is the last card picked.
                            cCardGameManager.game_RequestPickCard_CardPicking_PutCardBack(mLinkedCardPlayer.mDeck.getCard(mLinkedCardPlayer.mDeck.mPickingCards_TotalPicked - 1), mLinkedPlayer);
                            clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                            return;
                        }
                    }
                }
            }

            // Else.
            cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(
                mLinkedPlayer,
                cLanguage.CARDGAME_QUIT_FROMPREGAME,
                cAction.crCardGame_QuitRequest(),
                null,
                cLanguage.CARDGAME_QUIT_TITLE);
        }
        else  // from normal player selector.
        {
            setActive(false, true);
        }
    }

    //
    public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn)
    {
    }
    //



    //
    private bool button_HandleMenuButtonClicked(int menuButtonIDIn, cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (menuButtonIDIn == MENUPANEL_BUTTONID_PICKCARDS)
        {
            deckPicker_Hide_AlwaysImmediate();
            cardPicker_Show();
            cardPicker_SyncCurrentCardInfo(false, false, false);   // Don't autofind a better one on this step.
            return true;
        }

        //
        else if (menuButtonIDIn == MENUPANEL_BUTTONID_PICKDECK)
        {
            cardPicker_Hide_AlwaysImmediate();
            deckPicker_Show(true);
            return true;
        }

        //
        else if (menuButtonIDIn == MENUPANEL_BUTTONID_RANDOMISE)
        {
            // Dereferences mLinkedCardPlayer, which is set in card-game mode, the only mode whose
            // menu lists this button.
            mLinkedCardPlayer.mDeck.mPickingCards_RandomiseAutoPick = true;   // Also done at a later point.
            setActive(false, true);
            return true;
        }

        else if (menuButtonIDIn == MENUPANEL_BUTTONID_FROMPLAYERMENU_2PLAYER)
        {
            if (cPlayer.m2PlayerModeActive == true)
            {
                cGameChanger.cardGame_Request2Player();
                setActive(false, true);
            }
            else
            {
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.CARDGAME_CANNOT_PLAY2PLAYERMODE);
            }
            return true;
        }

        else if (menuButtonIDIn == MENUPANEL_BUTTONID_TUTORIAL)
        {
            DBTutorialTQ.notify_CardTutorial(mLinkedPlayer, true);    // autoGotoEndIfCurrentTutorial must be true otherwise button will become 'Thank You!'.
            return true;
        }

        return false;
    }
    /// <summary>
    /// Focus only; the deck is not changed.
    /// </summary>
    private void button_HandleCardButtonClicked_SetAsCardInfo(cCard_GameObject cardObject, cGUIButton bIn, cClickInfo clickInfoIn)
    {
        mCardPicker_CurrentCardData = cardObject.mCardData;
        cardPicker_SyncCurrentCardInfo(false, false, false);
        cCardGameManager.sfx_Card_Selected(0.4f);
    }
    /// <summary>
    /// Takes the explicit override (Use Card) first, else the grid object's data. Does nothing in
    /// menu mode or when the deck cannot take another of that card. After a pick, the detail pane
    /// re-resolves its best tier, the grid is redrawn with only the clicked card flashing and an
    /// accept button may appear.
    /// </summary>
    private void button_HandleCardButtonClicked_SendStraightToDeck(cCard_GameObject cardObject, cGUIButton bIn, cClickInfo clickInfoIn, cCardData cardDataOverride=null)
    {
        if (mLinkedCardPlayer == null)
        {
            return;
        }
        cardDataOverride = cardDataOverride != null ? cardDataOverride : cardObject != null ? cardObject.mCardData : null;
        if (cardDataOverride == null)
        {
            return;
        }
        if (getCardInventory_Player().canUseAnotherCardOfThisType(cardDataOverride, mLinkedCardPlayer.mDeck) == true)
        {
            mLinkedCardPlayer.mDeck.cardPicking_ProcessPickedCard(cardDataOverride);
            cardPicker_SyncCurrentCardInfo(false, true);  // Do autofind the best card of the current now, because last of a card went to deck.
            //
            cardPicker_SyncGrid(false, cardObject);
            //

            acceptCards_ForceSync();
        }
    }
    //
    private bool button_HandleDeckPresetButtonClicked(int deckIndexIn, cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (mLinkedCardPlayer == null)
        {
            return false;
        }

        //
        cCardInventory_Player cardPlayer = getCardInventory_Player();
        if (cardPlayer.mDeckPreset[deckIndexIn].mHasData == true)   // Set deck!
        {
            cCardData cardData = null;
            int trackNext = 0;

            for (int i = 0; i < cardPlayer.mDeckPreset[deckIndexIn].mCardsInDeck; i++)
            {
                cardData = cardPlayer.mDeckPreset[deckIndexIn].mCardData[i];
                if ((mLinkedCardPlayer.mLinkedCardInventory as cCardInventory_Player).mCardQuantities[cardData.mIndexInDatabase] > 0)
                {
                    mLinkedCardPlayer.mDeck.mCards[trackNext].mCardData = cardData;
                    mLinkedCardPlayer.mDeck.mCards[trackNext].state_SetInDeck();
                    trackNext++;
                }
            }
            mLinkedCardPlayer.mDeck.mPickingCards_TotalPicked = trackNext;


            // Set animation.
            mLinkedCardPlayer.mDeck.animation_PutAllBackInDeckFromDeckPresetUsed();


            acceptCards_ForceSync();

            if (mLinkedCardPlayer.mDeck.mCanvasFader)
            {
                mLinkedCardPlayer.mDeck.mCanvasFader.requestFade();
            }
            cCardGameManager.sfx_Card_PlaceMultiple();
        }
        else  // Save current deck!
        {
            if (mLinkedCardPlayer.mDeck.mPickingCards_TotalPicked <= 0)
            {
                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.CARDGAME_DECKSELECTION_CANNOTASSIGNDECK);

                return true;
            }

            // Save current deck to deck you just clicked.
            if (cardPlayer != null)
            {
                cardPlayer.mDeckPreset[deckIndexIn].copyFrom(mLinkedCardPlayer.mDeck, true);
            }
            // Redrawn right away so the newly filled preset shows its cards and clear button.
            deckPicker_Sync();
            cCardGameManager.sfx_Card_ChooseSlot();
        }

        return true;
    }
    /// <summary>
    /// Needs no linked card player, unlike the preset button, so presets can also be cleared from
    /// the player menu; the rows are redrawn and the error-style sound gives the clear feedback.
    /// </summary>
    private bool button_HandleDeckPreset_CLEAR_ButtonClicked(int deckIndexIn, cGUIButton bIn, cClickInfo clickInfoIn)
    {
        cCardInventory_Player cardInventory = getCardInventory_Player();
        if (cardInventory != null)
        {
            cardInventory.mDeckPreset[deckIndexIn].resetForNewGame();
        }
        deckPicker_Sync();
        cCardGameManager.sfx_Card_ChooseSlot_Error(0.65f);


        return true;
    }
    //
}
