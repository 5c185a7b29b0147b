/*
 * Lists a player's creatures ten at a time across pages: the first page shows the current party,
 * and every later page shows a slice of storage. fullyInit caches ten row slots from the
 * container's children, sets up the page system and wires joypad navigation. sync recomputes the
 * page count and then fills or hides each row for the current page. Clicking a row closes this
 * window and hands the chosen party entity or stored record to the creature manage window. The
 * move-all button and the page buttons call sync again so that the rows match the new data.
 */
using System.IO.Compression;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_CreatureParty : cWindow
{
    //----------------------------------------
    //      Core Module
    //----------------------------------------
    private TextMeshProUGUI mText_Title;

    /// <summary>
    /// Full white on the party page and 30% alpha on storage pages, which shows the player which
    /// kind of list is open.
    /// </summary>
    private Image mImage_SubBackground;

    private cGUIButton mButton_Close;
    private cGUIButton mButton_MoveAll;

    /// <summary>
    /// Assigned on the prefab; the move-all button is created from it.
    /// </summary>
    public Transform mT_Button_MoveAll;

    //  Module : Paging
    //----------------------------------
    private cGUIPageSystem mPageSystem = new cGUIPageSystem();
    public cGUIModule_CanvasGroupFader mCanvasFaderOnPageTurn;
    //----------------------------------    
    public cWindow_CreatureParty_Sub[] mCreaturePartyData;

    public Image mKeySprite_PageL;
    public Image mKeySprite_PageR;
    //----------------------------------------
    //----------------------------------------
    //----------------------------------------
    //      Window Init Related
    //----------------------------------------
    void Awake()
    {
        mOriginalLocalScale = this.transform.localScale;    //The prefab should really be the one with the windows original coords
        mWindowType = 1;
    }
    void Start()
    {
        gameObject.SetActive(false);
    }

    public override void fullyInit()
    {
        // Guard so the setup runs once, even though sync calls this on every refresh.
        if (mHasFullyInit == true) { return; }
        mHasFullyInit = true;

        this.mPositionAnchorX = 0;
        this.mPositionAnchorY = 0.5f;

        windowPosition_Set();

        //Backdrop first
        backdrop_Create(this.transform.Find("backdrop"));

        //Core Modules
        mButton_Close = button_CreateFromUIImageTransform(this.transform.Find("buttonClose"), null, -1, 4);
        mButton_MoveAll = button_CreateFromUIImageTransform(mT_Button_MoveAll, null, -1, 1);

        //Module : Paging
        //----------------------------------------
        mPageSystem.initFromWindowFullyInit(this, mCanvasFaderOnPageTurn);
        mPageSystem.setKeySprites(mKeySprite_PageL, mKeySprite_PageR);
        //----------------------------------------
        //----------------------------------------

        cWindow_CreatureParty_Sub s;
        Transform tt;
        //----------------------------------------
        //Mandatories

        tt = this.transform.Find("imgNamebar/text");
        if (tt)
        {
            mText_Title = tt.GetComponent<TextMeshProUGUI>();
        }

        tt = this.transform.Find("imgSubBkg");
        if(tt)
        {
            mImage_SubBackground = tt.GetComponent<Image>();
        }

        s = null;
        // The row count is fixed at 10, and the container must have at least ten children. Later
        // code reads the count from this array's length.
        mCreaturePartyData = new cWindow_CreatureParty_Sub[10];
        Transform t = this.transform.Find("container");
        for (int i = 0; i < 10; i++)
        {
            tt = t.GetChild(i);

            // Each row is built with its own slot number.
            s = new cWindow_CreatureParty_Sub(i);
            mCreaturePartyData[i] = s;

            s.mMainGameObject = tt.gameObject;
            s.mButton_Main = button_CreateFromUIImageTransform(tt.Find("mainBox"));
            s.mButton_Manage = button_CreateFromUIImageTransform(tt.Find("manage"));
            s.mEntitySprite = tt.Find("entitySprite").GetComponent<Image>();
            s.mText_Name = tt.Find("name").GetComponent<TextMeshProUGUI>();
            s.mText_Level = tt.Find("level").GetComponent<TextMeshProUGUI>();
        }
        //----------------------------------------
        //----------------------------------------

        buttons_RecalcAllPixelSizes();

        joypad_SetupMapping();
    }
    public void setTitle(string s)
    {
        if (mText_Title)
        {
            mText_Title.text = s;
        }
    }
    private int calcStorageBaseIndexFromPage()
    {
        // Storage offset of the first row is (page − 1) × 10, so page 3 starts at storage index
        // 20.
        return ((mPageSystem.getCurrentPage())-1) * mCreaturePartyData.Length;
    }

    public override void onActivated()
    {
        sync();
        windowPosition_SetAutoMove_FromOffscreenToOnScreen();
    }
    public override void onDeactivated()
    {
        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
        {
            mLinkedPlayer.mPlayerWindow.closeNotify(this);
        }
    }
    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        // Starts on the first row's manage button when it is active, and otherwise on page-next.
        if (mCreaturePartyData != null && mCreaturePartyData[0].mButton_Manage != null && mCreaturePartyData[0].mButton_Manage.isActive()) { return mCreaturePartyData[0].mButton_Manage; }
        
        return mPageSystem.mButton_PageNext;
    }
    private void joypad_SetupMapping()
    {
        joypad_CreateExtension(0);

        // Each manage button goes up to the row above (Close for row 0) and down to the next row,
        // with page-next as the other listed target. The last row goes down only to page-next.
        for(int i=0; i<mCreaturePartyData.Length; ++i)
        {
            mCreaturePartyData[i].mButton_Manage.joypad_CreateExtension(0.8f, 0.6f).
                setU(i == 0 ? mButton_Close : mCreaturePartyData[i - 1].mButton_Manage).
                setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);

            if ((i + 1) < mCreaturePartyData.Length)
            {
                mCreaturePartyData[i].mButton_Manage.mExtension_Joypad.setD(mCreaturePartyData[i + 1].mButton_Manage, mPageSystem.mButton_PageNext);
            }
            else
            {
                mCreaturePartyData[i].mButton_Manage.mExtension_Joypad.setD(mPageSystem.mButton_PageNext);
            }
        }

        mPageSystem.mButton_PageNext.joypad_CreateExtension(0.8f, 0.6f).
                setD(mButton_MoveAll, mButton_Close).
                setL(mPageSystem.mButton_PagePrev).
                setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);

        mPageSystem.mButton_PagePrev.joypad_CreateExtension(0.8f, 0.6f).
                setD(mButton_Close).
                setL(mPageSystem.mButton_PageNext).
                setR(mPageSystem.mButton_PageNext);


        // Sizes the up list to one entry per row before it is filled below.
        mPageSystem.mButton_PageNext.mExtension_Joypad.setU_ArraySize(mCreaturePartyData.Length);
        mPageSystem.mButton_PagePrev.mExtension_Joypad.setU_ArraySize(mCreaturePartyData.Length);

        int actual = 0;
        // Filled in reverse, so entry 0 is row 9's manage button and entry 9 is row 0's.
        for(int i=(mCreaturePartyData.Length-1); i>=0; --i)
        {//For the page prev and page next buttons, we need to array out the full array of 10 creatures, from 10 to 1.
            mPageSystem.mButton_PageNext.mExtension_Joypad.mButtonU[actual] = mCreaturePartyData[i].mButton_Manage;
            mPageSystem.mButton_PagePrev.mExtension_Joypad.mButtonU[actual] = mCreaturePartyData[i].mButton_Manage;
            ++actual;
        }


        // Skipped when no move-all button was created.
        if(mButton_MoveAll != null)
        {
            mButton_MoveAll.joypad_CreateExtension(0.8f, 0.6f).
                setU(mPageSystem.mButton_PageNext).
                setD(mCreaturePartyData[0].mButton_Manage, mPageSystem.mButton_PagePrev).
                setL(mButton_Close, mPageSystem.mButton_PagePrev).
                setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);
        }

        mButton_Close.joypad_CreateExtension(0.8f, 0.6f).
                setU(mPageSystem.mButton_PagePrev).
                setD(mCreaturePartyData[0].mButton_Manage, mPageSystem.mButton_PagePrev).
                setR(mButton_MoveAll, mPageSystem.mButton_PageNext);

    }

    /// <summary>
    /// Refreshes the page. It skips while the window is inactive or has no player. Otherwise it
    /// flags the smart boxes, makes sure init ran, and then rebuilds the page count and the ten
    /// rows for the current page.
    /// </summary>
    public void sync()
    {
        if (mIsActive == false) { return; }
        if (mLinkedPlayer == null) { return; }

        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
        {
            mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
        }

        fullyInit();

        cPlayerData playerdata = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;

        // Storage pages needed, at least 1. For example, 25 stored creatures give 1 + 24/10 = 3,
        // and 0 give 1 + (−1)/10 = 1, because C# integer division truncates toward zero.
        int maxMaxPage = (1 + (playerdata.mCreatureParty_Storage_Total - 1) / (mCreaturePartyData.Length));

        // One extra page is added on top of the storage pages for the party page.
        mPageSystem.setMaxPages(1 + maxMaxPage);

        if (mPageSystem.getCurrentPage() == cGUIPageSystem.PAGE_FIRST)
        {//Party
            setTitle(cLanguage.GUI_CREATUREPARTYWINDOW_PAGETITLE_CURRENTPARTY);

            // The party page shows party size against the computed maximum, for example 4/6.
            mPageSystem.setText(cLanguage.GUI_CREATURES_PARTYSIZE + "" + playerdata.mCreatureParty_EntityList_Total + "/" +
                                                 playerdata.mCreatureParty_EntityList_MaxCalculated, false);

            if (mImage_SubBackground)
            {
                mImage_SubBackground.color = Color.white;
            }

            for (int i = 0; i < mCreaturePartyData.Length; i++)
            {
                // Rows past the party count are hidden rather than cleared.
                if (i < playerdata.mCreatureParty_EntityList_Total)
                {
                    mCreaturePartyData[i].mMainGameObject.SetActive(true);
                    mCreaturePartyData[i].setValue(playerdata.mCreatureParty_EntityList[i]);
                }
                else
                {
                    mCreaturePartyData[i].mMainGameObject.SetActive(false);
                }
            }
        }
        else
        {//Storage
            setTitle(cLanguage.GUI_CREATUREPARTYWINDOW_PAGETITLE_CREATURESTORAGE);

            // The page counter's total is the page system's max minus one.
            mPageSystem.setText(cLanguage.GUI_CREATURES_STORAGE + mPageSystem.getCurrentPage() + "/" + (mPageSystem.getMaxPage() - 1), false);
            
            if (mImage_SubBackground)
            {
                mImage_SubBackground.color = new Color(1, 1, 1, 0.3f);
            }

            int index = calcStorageBaseIndexFromPage();

            for (int i = 0; i < mCreaturePartyData.Length; i++)
            {
                // Rows past the end of storage are hidden. index still advances, so each row maps
                // to the base index plus its row number.
                if (index < playerdata.mCreatureParty_Storage_Total)
                {
                    mCreaturePartyData[i].mMainGameObject.SetActive(true);
                    mCreaturePartyData[i].setValue(playerdata.mCreatureParty_Storage[index]);
                }
                else
                {
                    mCreaturePartyData[i].mMainGameObject.SetActive(false);
                }
                ++index;
            }
        }
    }

    //----------------------------------------
    //      Core Events GUI Module
    //----------------------------------------
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (clickInfoIn.mJoypad != null)
        {
            if(clickInfoIn.mJoypad_L1)
            {
                // Shoulder buttons turn pages from anywhere in the window. After the rows change,
                // joypad focus moves if its button was hidden.
                mPageSystem.page_Change(-1);
                this.sync();
                clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                return true;
            }
            if(clickInfoIn.mJoypad_R1)
            {
                mPageSystem.page_Change(1);
                this.sync();
                clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
                return true;
            }
        }
        if (bIn == mButton_Close)
        {
            this.setActive(false);
            sfx_PlayGenericBack();
            return true;
        }
        if(bIn == mButton_MoveAll)
        {
            // Requests the move for the controlled entity, then redraws at once so the rows show
            // the result.
            cGameChanger.creatureParty_RequestRemoveFromParty_All(mLinkedPlayer.mCurrentlyControllingEntity);
            this.sync();
            sfx_PlayClick(bIn);
            return true;
        }
        // Page buttons are handled by the page system, and sync then redraws the new page.
        if (mPageSystem.button_HandleClick(bIn) == true)
        {
            this.sync();
            return true;
        }
        for (int i = 0; i < mCreaturePartyData.Length; i++)
        {
            // The row body and its manage button open the same creature.
            if (bIn == mCreaturePartyData[i].mButton_Main || bIn == mCreaturePartyData[i].mButton_Manage)
            {
                if (mPageSystem.getCurrentPage() == cGUIPageSystem.PAGE_FIRST)
                {
                    // On the party page the row number is the party index. Nothing opens when the
                    // lookup yields null.
                    cEntity e = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.creatureParty_GetSafe(i);
                    if(e != null && mLinkedPlayer.mPlayerWindow.mWindow_CreatureManage != null)
                    {
                        // This window closes before the manage window opens for the chosen
                        // creature.
                        this.setActive(false);
                        mLinkedPlayer.mPlayerWindow.mWindow_CreatureManage.setSyncedEntity(e, true);
                    }
                }
                else
                {
                    // On a storage page the row is offset by the page's base index; for example,
                    // row 4 on page 3 is storage index 24.
                    int index = calcStorageBaseIndexFromPage() + i;

                    cCreatureParty e = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.creatureParty_Storage_GetSafe(index);
                    if(e != null && mLinkedPlayer.mPlayerWindow.mWindow_CreatureManage != null)
                    {
                        this.setActive(false);
                        mLinkedPlayer.mPlayerWindow.mWindow_CreatureManage.setSyncedCreatureStorage(e, true);
                    }
                }
                // Reported as handled even when nothing opened.
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Cancel or back behaves like the Close button.
    /// </summary>
    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        this.setActive(false);
        sfx_PlayGenericBack();
    }
    /// <summary>
    /// Joypad hover needs no extra handling in this window.
    /// </summary>
    public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn)
    {
    }
    //----------------------------------------
    //----------------------------------------
    //----------------------------------------
}
