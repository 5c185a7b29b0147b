/*
 * Drives a paged ability window. fullyInit runs once. It turns each child of "container" into a
 * cWindow_Ability_Sub_Row, wires every item's button and its optional icon, arrow, lock, points
 * text, cooldown and Animator, and then links all buttons for joypad navigation. sync asks
 * DBAbility for the category and page at the page system's current index, sets the title and coin
 * count, and lays that page's abilities into the rows. Clicks go through button_HandleClick to
 * closing, page turns or button_ProcessItem. Joypad mapping reads mLinkedPlayer, so the player
 * link must exist before fullyInit runs; sync checks this before calling it.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
public class cWindow_Ability : cWindow
{
    /// <summary>
    /// Captures the authored local scale on load, before Start deactivates the object.
    /// </summary>
    void Awake()
    {
        mOriginalLocalScale = this.transform.localScale;
        mWindowType = 1;
    }
    // Start is called before the first frame update
    void Start()
    {
        // The window starts hidden until something activates it, for example
        // setContextAndSetActive.
        this.gameObject.SetActive(false);
    }
    TextMeshProUGUI mText_Title;
    TextMeshProUGUI mText_CoinsAvailable;
    cGUIButton mButton_Close = null;

    /// <summary>
    /// mContext is only compared in syncIfActiveAndHasContext, so outside callers can redraw just
    /// when the open window shows the matching list; sync itself does not read it.
    /// </summary>
    public const int CONTEXT_ABILITIES = 0;
    public const int CONTEXT_SPELLS = 1;
    [System.NonSerialized]
    public int mContext = CONTEXT_ABILITIES;
    /// <summary>
    /// Filled in fullyInit with one entry per container child and null until then, which
    /// getAbilitySubItem_FromGUIButton and button_HandleClick check for.
    /// </summary>
    public cWindow_Ability_Sub_Row[] mAbilityRowArray = null;
    public cGUIModule_CanvasGroupFader mCanvasFaderOnPageTurn;
    /// <summary>
    /// Holds the current page index that sync reads through getCurrentPage; sync is handed to it as
    /// a callback in fullyInit.
    /// </summary>
    cGUIPageSystem mPageSystem = new cGUIPageSystem();
    public Image mKeySprite_PageL = null;
    public Image mKeySprite_PageR = null;
    public override void fullyInit()
    {
        // Later calls return at once, which is why sync and sync_CooldownsOnly can call this every
        // time.
        if (mHasFullyInit) { return; } mHasFullyInit = true;
        mPositionAnchorX = 0;
        mPositionAnchorY = 0.5f;
        windowPosition_Set();


        backdrop_Create(this.transform.Find("backdrop"));
        mButton_Close = button_CreateFromUIImageTransform(this.transform.Find("buttonClose"), null, -1, 4);

        // Set up before joypad_SetupMapping, which links item buttons to the page system's prev
        // and next buttons.
        mPageSystem.initFromWindowFullyInit(this, mCanvasFaderOnPageTurn, null, sync);
        mPageSystem.setKeySprites(mKeySprite_PageL, mKeySprite_PageR);

        Transform trans = this.transform.Find("imgNamebar/text");
        if (trans) { mText_Title = trans.GetComponent<TextMeshProUGUI>(); }

        trans = this.transform.Find("coinsAvailable/text");
        if (trans) { mText_CoinsAvailable = trans.GetComponent<TextMeshProUGUI>(); }

        cWindow_Ability_Sub_Row row = null;
        // Rows are taken in sibling order, so the first child becomes row 0, which joypad mapping
        // treats as the row next to the close button.
        Transform container = this.transform.Find("container");
        mAbilityRowArray = new cWindow_Ability_Sub_Row[container.childCount];
        for (int i = 0; i < container.childCount; i++)
        {
            trans = container.GetChild(i);
            row = new cWindow_Ability_Sub_Row(trans.gameObject, i);
            mAbilityRowArray[i] = row;

            for (int j = 0; j < row.mItems.Length; j++)
            {
                trans = row.mItems[j].mMainGameObject.transform;
                row.mItems[j].mButton = this.button_CreateFromUIImageTransform(trans, null, -1, 1);

                // Get nested items
                Transform tr = trans.Find("icon");
                if (tr) { row.mItems[j].mAbilityIcon = tr.GetComponent<Image>(); }
                tr = trans.Find("nextArrow");
                if (tr) { row.mItems[j].mNextImage = tr.GetComponent<Image>(); }
                tr = trans.Find("lock");
                if (tr) { row.mItems[j].mLockedImage_Locked = tr.GetComponent<Image>(); }
                tr = trans.Find("pointsNeeded");
                if (tr) { row.mItems[j].mText_AbilityPointsNeeded = tr.GetComponent<TextMeshProUGUI>(); }
                tr = trans.Find("cooldown");
                if (tr) { row.mItems[j].mCooldown = tr.GetComponent<cGUIItemCooldown>(); }

                // The Animator is optional and is only wrapped when present.
                Animator a = trans.GetComponent<Animator>();
                if (a != null)
                {
                    row.mItems[j].mUnityAnimationHelper = new cUnityAnimationHelper(a);
                }
            }
        }

        setTitle("Abilities");
        buttons_RecalcAllPixelSizes();
        // Runs last because it needs every item button, the close button and the page buttons to
        // exist.
        joypad_SetupMapping();
    }
    /// <summary>
    /// Stores the context before activating, so it is already in place when
    /// syncIfActiveAndHasContext compares it.
    /// </summary>
    public void setContextAndSetActive(int contextIn)
    {
        mContext = contextIn;
        this.setActive(true, true);
    }
    public void setTitle(string titleIn)
    {
        if (mText_Title == null) { return; }
        mText_Title.text = titleIn;
    }
    /// <summary>
    /// Linear search over all rows and items. Returns null when the rows aren't built yet or when
    /// the button belongs to no item.
    /// </summary>
    public cWindow_Ability_Sub_Item getAbilitySubItem_FromGUIButton(cGUIButton b)
    {
        if (mAbilityRowArray == null) { return null; }
        for (int i = 0; i < mAbilityRowArray.Length; i++)
        {
            for (int j = 0; j < mAbilityRowArray[i].mItems.Length; j++)
            {
                if (mAbilityRowArray[i].mItems[j].mButton == b)
                {
                    return mAbilityRowArray[i].mItems[j];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Fills the rows before starting the move from offscreen, so the content is current as it
    /// slides in. Then it tells the tutorial system.
    /// </summary>
    public override void onActivated()
    {
        this.sync();
        this.windowPosition_SetAutoMove_FromOffscreenToOnScreen();

        DBTutorialTQ.notify_Ability_OpenedAbilityMenu(mLinkedPlayer.mCurrentlyControllingEntity);
    }
    /// <summary>
    /// Tells the player window that this one closed; this is skipped when no player or player
    /// window is linked.
    /// </summary>
    public override void onDeactivated()
    {
        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
        {
            this.mLinkedPlayer.mPlayerWindow.closeNotify(this);
        }
    }


    /// <summary>
    /// The joypad enters on the first item of the top row and falls back to the close button when
    /// that item is missing.
    /// </summary>
    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(
        bool isFromADifferentWindow = false,
        bool forceFromJoypadReEnterGame = false)
    {
        if (mAbilityRowArray != null && mAbilityRowArray[0] != null && mAbilityRowArray[0].mItems != null &&
            mAbilityRowArray[0].mItems[0] != null)
        {
            return mAbilityRowArray[0].mItems[0].mButton;
        }
        else
        {
            return mButton_Close;
        }
    }
    /// <summary>
    /// Builds explicit D-pad neighbours for every item, both page buttons and close. Where a
    /// direction gets an array, targets are listed from the same column leftwards and end with a
    /// further target such as a page button or close.
    /// </summary>
    private void joypad_SetupMapping()
    {
        joypad_CreateExtension();

        int count = 0;
        cGUIButton b;
        cWindow_Ability_Sub_Row row;
        int numPerRow = -1;

        for (int i = 0; i < mAbilityRowArray.Length; i++)
        {
            row = mAbilityRowArray[i];
            for (int j = 0; j < row.mItems.Length; j++)
            {
                b = row.mItems[j].mButton;

                b.joypad_CreateExtension();

                // Top row: up goes straight to close.
                if (i == 0)
                {
                    b.mExtension_Joypad.setU(mButton_Close);
                }
                else
                {
                    // Other rows get j + 2 slots: the row above from column j down to 0, then
                    // close. For j = 2 this gives above[2], above[1], above[0], close.
                    b.mExtension_Joypad.setU_ArraySize(j + 2);
                    count = 0;
                    for (int k = j; k >= 0; k--)
                    {
                        b.mExtension_Joypad.mButtonU[count] = mAbilityRowArray[i - 1].mItems[k].mButton;
                        count++;
                    }
                    b.mExtension_Joypad.mButtonU[count] = mButton_Close;
                    
                }

                // Bottom row: down goes to a page button chosen by column, then close. With 5
                // items, mItems.Length / 2 is 2, so columns 0 to 2 pick PagePrev and columns 3 to
                // 4 pick PageNext.
                if (i >= mAbilityRowArray.Length - 1)
                {
                    b.mExtension_Joypad.setD((j <= row.mItems.Length / 2) ? mPageSystem.mButton_PagePrev : mPageSystem.mButton_PageNext, mButton_Close);
                }
                else
                {
                    // j + 3 slots: the row below from column j down to 0, then the page button
                    // picked as for the bottom row, then close.
                    b.mExtension_Joypad.setD_ArraySize(j + 3);
                    count = 0;
                    for (int k = j; k >= 0; k--)
                    {
                        b.mExtension_Joypad.mButtonD[count] = mAbilityRowArray[i + 1].mItems[k].mButton;
                        count++;
                    }
                    b.mExtension_Joypad.mButtonD[count] = (j <= row.mItems.Length / 2) ? mPageSystem.mButton_PagePrev : mPageSystem.mButton_PageNext;
                    count++;
                    b.mExtension_Joypad.mButtonD[count] = mButton_Close;
                }

                // The leftmost item lists the whole row from the rightmost item back to itself, so
                // left wraps to the far end.
                if (j == 0)
                {
                    b.mExtension_Joypad.setL_ArraySize(row.mItems.Length);
                    count = 0;
                    for (int k = row.mItems.Length - 1; k >= 0; k--)
                    {
                        b.mExtension_Joypad.mButtonL[count] = row.mItems[k].mButton;
                        count++;
                    }
                }
                else
                {
                    b.mExtension_Joypad.setL(row.mItems[j - 1].mButton);
                }
                // The rightmost item leaves for the window to the right. Other items list the
                // items to their right in order, keep that window as mTravelToWindowR and set
                // mPrioritiseButtonsOverWindows.
                if (j >= row.mItems.Length - 1)
                {
                    b.mExtension_Joypad.setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
                }
                else
                {
                    b.mExtension_Joypad.setR_ArraySize(row.mItems.Length - j - 1);
                    count = 0;
                    for (int k = j + 1; k < row.mItems.Length; k++)
                    {
                        b.mExtension_Joypad.mButtonR[count] = row.mItems[k].mButton;
                        count++;
                    }
                    b.mExtension_Joypad.mTravelToWindowR = mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight;
                    b.mExtension_Joypad.mPrioritiseButtonsOverWindows = true;
                }
            }
        }
        ////////////////////////////////////////

        numPerRow = mAbilityRowArray[mAbilityRowArray.Length - 1].mItems.Length;
        mPageSystem.mButton_PageNext.joypad_CreateExtension().
            setD(mButton_Close).setL(mPageSystem.mButton_PagePrev).
            setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
        // Column counts come from the last row, and every row needs at least limit + 1 items. With
        // 5 per row, (int)(5 * 0.8f) is 4, so PageNext's up list holds columns 4 down to 0 of each
        // row, bottom row first, then close: 3 rows give 3 * 5 + 1 = 16 entries.
        int limit = Mathf.Clamp((int)(numPerRow*0.8f), 0, numPerRow -1);
        mPageSystem.mButton_PageNext.mExtension_Joypad.setU_ArraySize(mAbilityRowArray.Length * (limit +1) +1);
        count = 0;
        for (int i = mAbilityRowArray.Length - 1; i >= 0; i--)
        {
            for (int j = limit; j >= 0; j--)
            {
                mPageSystem.mButton_PageNext.mExtension_Joypad.mButtonU[count] = mAbilityRowArray[i].mItems[j].mButton;
                count++;
            }
        }
        mPageSystem.mButton_PageNext.mExtension_Joypad.mButtonU[count] = mButton_Close;
        /////////////////
        mPageSystem.mButton_PagePrev.joypad_CreateExtension().
            setD(mButton_Close).setL(mPageSystem.mButton_PageNext).
            setR(mPageSystem.mButton_PageNext);
        // PagePrev takes the left 20%. With 5 per row, (int)(5 * 0.2f) is 1, so its list holds
        // columns 1 and 0 of each row from the bottom up, then close: 7 entries for 3 rows. Its
        // left and right both lead to PageNext.
        limit = Mathf.Clamp((int)(numPerRow * 0.2f), 0, numPerRow - 1);
        mPageSystem.mButton_PagePrev.mExtension_Joypad.setU_ArraySize(mAbilityRowArray.Length * (limit + 1) + 1);
        count = 0;
        for (int i = mAbilityRowArray.Length - 1; i >= 0; i--)
        {
            for (int j = limit; j >= 0; j--)
            {
                mPageSystem.mButton_PagePrev.mExtension_Joypad.mButtonU[count] = mAbilityRowArray[i].mItems[j].mButton;
                count++;
            }
        }
        mPageSystem.mButton_PagePrev.mExtension_Joypad.mButtonU[count] = mButton_Close;
        /////////////////
        mButton_Close.joypad_CreateExtension().
            setU(mPageSystem.mButton_PagePrev).
            setD(mAbilityRowArray[0].mItems[0].mButton);
    }

    /// <summary>
    /// Outside refresh that only redraws when the window is open and showing the given context.
    /// </summary>
    public void syncIfActiveAndHasContext(int contextIn)
    {
        if (mIsActive && mContext == contextIn) { sync(); }
    }

    /// <summary>
    /// Full redraw. It returns early while hidden, without a player, or before DBAbility has
    /// category data. Because fullyInit is called here, a sync can also be the first build.
    /// </summary>
    public void sync()
    {
        if (!mIsActive) { return; }
        if (mLinkedPlayer == null) { return; }

        fullyInit();

        if (DBAbility.mCategoryData == null) { return; }

        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null && 
            mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
        {
            // Forces the smart boxes to resync each time this view redraws.
            mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
        }

        cAbilityCategory mCurrentAbilityCategory = null;
        cAbilityCategoryPage mCurrentPage = null;
        int mMaxPages = 0;

        // Maps the page system's flat page index to a category and a page inside it, and reports
        // the total page count. A null page ends the sync before any row is touched.
        DBAbility.resolveAbilityCategoryFromPageIndex_AndGetMaxPagesToo(mPageSystem.getCurrentPage(),
            ref mCurrentAbilityCategory, ref mCurrentPage, ref mMaxPages);

        if (mCurrentPage == null) { return; }

        mPageSystem.setMaxPages(mMaxPages);

        // Single-page categories show the plain name. Otherwise the name gets the Roman numeral of
        // mPageIndex + 1, so page index 0 shows numeral one.
        if (mCurrentAbilityCategory.mTotalPages <= 1)
        {
            setTitle(mCurrentAbilityCategory.mName);
        }
        else
        {
            setTitle(mCurrentAbilityCategory.mName + " " + cUtil.intToRomanNumberalString_UpTo10(mCurrentPage.mPageIndex + 1));
        }

        cPlayerData pData = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;
        if (mText_CoinsAvailable) { mText_CoinsAvailable.text = "" + pData.mAbilityCoins_; }

        cAbilityData[] abilities = mCurrentPage.mData;

        this.mPageSystem.setText();

        // Lays the abilities out in order. A row is shown while data remains, and its items fill
        // one after another. An ability whose mChildAbility is null sets oneHasChild, which hides
        // the rest of that row. Example, 5 per row, A and B with children, C and D without: row 0
        // shows A, B, C and hides two items; row 1 shows D; later rows are hidden. A chain longer
        // than a row continues in the next row.
        int currentDatum = 0;
        
        for (int i = 0; i < mAbilityRowArray.Length; i++)
        {
            if (currentDatum < abilities.Length)
            {
                mAbilityRowArray[i].setActive(true);
                bool oneHasChild = false;
                for (int j = 0; j < mAbilityRowArray[i].mItems.Length; j++)
                {
                    if (currentDatum < abilities.Length && oneHasChild == false)
                    {
                        mAbilityRowArray[i].mItems[j].setActive(true);
                        mAbilityRowArray[i].mItems[j].setValue(pData, abilities[currentDatum]);
                        if (abilities[currentDatum].mChildAbility == null)
                        {
                            oneHasChild = true;
                        }
                        currentDatum++;
                    }
                    else
                    {
                        mAbilityRowArray[i].mItems[j].setActive(false);
                    }
                }
            }
            else
            {
                mAbilityRowArray[i].setActive(false);
            }
        }

        
    }

    /// <summary>
    /// Lighter refresh that only updates cooldowns, with the same guards as sync. It skips hidden
    /// rows, hidden items and items with no linked ability, so it relies on an earlier sync for the
    /// layout.
    /// </summary>
    public void sync_CooldownsOnly(cPlayerData p)
    {
        if (!mIsActive) { return; }
        if (mLinkedPlayer == null) { return; }

        fullyInit();

        if (DBAbility.mCategoryData == null) { return; }

        for (int i = 0; i < mAbilityRowArray.Length; i++)
        {
            if (mAbilityRowArray[i].mMainGameObject.activeSelf == false) { continue; }
            for (int j = 0; j < mAbilityRowArray[i].mItems.Length; j++)
            {
                if (mAbilityRowArray[i].mItems[j].mMainGameObject.activeSelf == false) { continue; }
                if (mAbilityRowArray[i].mItems[j].mLinkedAbility == null) { continue; }

                mAbilityRowArray[i].mItems[j].syncCooldown(p);
            }
        }
    }

    /// <summary>
    /// Empty items and joypad drags are ignored. A locked ability asks cGameChanger to unlock it,
    /// except when the input is touch. An unlocked ability is used on right click or joypad submit,
    /// while left click or touch starts a drag. Right click is tested first, so it wins if both
    /// flags are set.
    /// </summary>
    public void button_ProcessItem(cWindow_Ability_Sub_Item abilityItem, cGUIButton sourceButtonIn, cClickInfo clickInfoIn)
    {
        if (abilityItem == null || abilityItem.mLinkedAbility == null) { return; }
        if (clickInfoIn.mJoypad_Drag == true) { return; }// Don't process joypad drags - would happen on a hold anyway, and interfere with button navigation

        if (abilityItem.mLinkedAbility.isLocked(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData) == true)
        {
            if (clickInfoIn.mTouch == null)
            {
                cGameChanger.ability_RequestUnlock(mLinkedPlayer.mCurrentlyControllingEntity, abilityItem.mLinkedAbility);
            }
        }
        else if (clickInfoIn.mMouse_RightClick == true || clickInfoIn.mJoypad_Submit == true)
        {
            cGameChanger.ability_ProcessUse(abilityItem.mLinkedAbility, mLinkedPlayer.mCurrentlyControllingEntity, true);
        }
        else if (clickInfoIn.mMouse_LeftClick == true || clickInfoIn.mTouch != null)
        {
            mLinkedPlayer.mDragAndDropManager.setDrag_FromAbility(clickInfoIn, abilityItem.mLinkedAbility);
        }
    }
    /// <summary>
    /// Joypad L1 and R1 turn the page whatever button is focused, then look for a new button on
    /// this window, because the new page's layout may have hidden the focused item. Otherwise the
    /// order is close, then page-system buttons, then ability items; false means the button is not
    /// this window's.
    /// </summary>
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {


        if (clickInfoIn.mJoypad != null)
        {
            if (clickInfoIn.mJoypad_L1 == true)
            {
                mPageSystem.page_Change(-1, true);
                clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                return true;
            }
            if (clickInfoIn.mJoypad_R1 == true)
            {
                mPageSystem.page_Change(1, true);
                clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                return true;
            }
        }

        if (bIn == mButton_Close)
        {
            this.setActive(false, true);
            sfx_PlayGenericBack();
            return true;
        }
        else if (mPageSystem.button_HandleClick(bIn) == true)
        {
            return true;
        }
        else
        {
            if (mAbilityRowArray != null)
            {
                for (int i = 0; i < mAbilityRowArray.Length; i++)
                {
                    for (int j = 0; j < mAbilityRowArray[i].mItems.Length; j++)
                    {
                        if (mAbilityRowArray[i].mItems[j].mButton == bIn)
                        {
                            button_ProcessItem(mAbilityRowArray[i].mItems[j], bIn, clickInfoIn);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Back or cancel closes the window the same way the close button does.
    /// </summary>
    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        this.setActive(false, true);
        sfx_PlayGenericBack();
    }
    public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn)
    {

    }
}
