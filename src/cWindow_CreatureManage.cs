/*
 * Shows one creature's details and lets the player move it between party and storage, delete it
 * from storage or rename it. The window is pointed at either a live party entity or a stored
 * cCreatureParty record through setSyncedEntity or setSyncedCreatureStorage, and each of these
 * clears the other field so sync knows which source to read. sync runs fullyInit on first use,
 * which looks up the child transforms once and wires joypad navigation, and then fills the labels
 * and chooses which buttons are shown. Clicks become cGameChanger requests or a string-input
 * prompt, and deactivation reports back to the player's window manager.
 */
using System;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_CreatureManage : cWindow
{
    //----------------------------------------
    //      Core Module
    //----------------------------------------
    private TextMeshProUGUI mText_Title;

    private TextMeshProUGUI mText_Level;

    /// <summary>
    /// Enabled by sync only when the HP being shown is zero or below.
    /// </summary>
    private TextMeshProUGUI mText_DeadLabel;

    private cGUIButton mButton_Close;
    /// <summary>
    /// Used for both sources: sync labels it as a move to storage for a party entity and as a
    /// permanent delete for a stored record.
    /// </summary>
    private cGUIButton mButton_RemoveFromParty;
    /// <summary>
    /// Shown only for stored records and hidden for party entities.
    /// </summary>
    private cGUIButton mButton_AddToParty;

    private cGUIProgressBar mProgressBar_LevelEXP;

    private Image mImage_EntitySprite;

    //----------------------------------------
    //      Module : EditName
    //----------------------------------------
    public Transform mTransform_EditNameButton_Settable;

    /// <summary>
    /// Also decides the title. When this label exists, the title shows the mEntityData name and
    /// this label shows the creature's own name. Otherwise the title shows the creature's own name.
    /// </summary>
    public TextMeshProUGUI mText_EntityName;

    private cGUIButton mButton_EditName;

    //----------------------------------------
    //      Module : Stats
    //----------------------------------------
    private GameObject mModule_Stats;

    private TextMeshProUGUI mModule_Stats_HP;

    private TextMeshProUGUI mModule_Stats_CombatPower;

    private TextMeshProUGUI mModule_Stats_Nature;

    private TextMeshProUGUI mModule_Stats_STR;
    private TextMeshProUGUI mModule_Stats_END;
    private TextMeshProUGUI mModule_Stats_ITL;
    
    private TextMeshProUGUI mModule_Stats_Loyalty;
    private TextMeshProUGUI mModule_Stats_MorphGen;

    //----------------------------------------
    [NonSerialized]
    public cEntity mCurrentlySyncedEntity;    //When this is not set, then, we've syncing to a creature we sent, in storage
    /// <summary>
    /// The two setters always null the other field, so after either call only one source is set.
    /// </summary>
    public cCreatureParty mCurrentlySyncedCreatureStorage;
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
        // Hides the window once at startup. It is shown again when a setter asks the player's
        // window manager to open it.
        gameObject.SetActive(false);
    }

    public override void fullyInit()
    {
        // Guard so the child lookups and button creation run once, even though sync calls this on
        // every refresh.
        if (mHasFullyInit == true) { return; }
        mHasFullyInit = true;

        this.mPositionAnchorX = 0;
        this.mPositionAnchorY = 0.5f;

        // Runs after the anchors above are set, so positioning uses them.
        windowPosition_Set();

        //Backdrop first
        backdrop_Create(this.transform.Find("backdrop"));

        //Core Modules
        mButton_Close = button_CreateFromUIImageTransform(this.transform.Find("buttonClose"), null, -1, 4);
        mButton_RemoveFromParty = button_CreateFromUIImageTransform(this.transform.Find("buttonRemoveFromParty"), null, 0, 4);
        mButton_AddToParty = button_CreateFromUIImageTransform(this.transform.Find("buttonAddToParty"), null, -1, 1);

        //Module : EditName
        if (mTransform_EditNameButton_Settable)
        {
            mButton_EditName = button_CreateFromUIImageTransform(mTransform_EditNameButton_Settable, null, -1, 1);
        }

        //----------------------------------------
        Transform tt;
        //Mandatories

        tt = this.transform.Find("imgNamebar/text");
        if (tt)
        {
            mText_Title = tt.GetComponent<TextMeshProUGUI>();
        }

        tt = this.transform.Find("entityTitle");
        if (tt)
        {
            // Only entityTitle itself is null-checked, so its expBarMask/expBar, level/text,
            // textDead and entitySprite children must all exist.
            mProgressBar_LevelEXP = tt.Find("expBarMask/expBar").GetComponent<cGUIProgressBar>();

            mText_Level = tt.Find("level/text").GetComponent<TextMeshProUGUI>();

            mText_DeadLabel = tt.Find("textDead").GetComponent<TextMeshProUGUI>();

            mImage_EntitySprite = tt.Find("entitySprite").GetComponent<Image>();
        }

        tt = this.transform.Find("module_Stats");
        if (tt)
        {
            mModule_Stats = tt.gameObject;
            // Each stat row keeps its value text on its first child, hence GetChild(0).
            mModule_Stats_HP = tt.Find("HP").GetChild(0).GetComponent<TextMeshProUGUI>();
            mModule_Stats_CombatPower = tt.Find("CombatPower").GetChild(0).GetComponent<TextMeshProUGUI>();
            mModule_Stats_Nature = tt.Find("Nature").GetChild(0).GetComponent<TextMeshProUGUI>();

            mModule_Stats_STR = tt.transform.Find("Attr_STR").GetChild(0).GetComponent<TextMeshProUGUI>();
            mModule_Stats_END = tt.Find("Attr_END").GetChild(0).GetComponent<TextMeshProUGUI>();
            mModule_Stats_ITL = tt.Find("Attr_ITL").GetChild(0).GetComponent<TextMeshProUGUI>();

            mModule_Stats_Loyalty = tt.Find("Loyalty").GetChild(0).GetComponent<TextMeshProUGUI>();
            mModule_Stats_MorphGen = tt.Find("MorphGen").GetChild(0).GetComponent<TextMeshProUGUI>();
        }
        //----------------------------------------
        //----------------------------------------

        buttons_RecalcAllPixelSizes();

        // Needs every button above to exist and mLinkedPlayer's window to be set, because the
        // mapping refers to the neighbouring-window array.
        joypad_SetupMapping();
    }

    /// <summary>
    /// Points the window at a creature that is in the party. With setActiveNow, the player's window
    /// manager is asked to open this window before the refresh. sync returns early while the window
    /// is inactive, so with false on a closed window the entity is only stored until onActivated
    /// syncs.
    /// </summary>
    public void setSyncedEntity(cEntity e, bool setActiveNow)
    {
        mCurrentlySyncedEntity = e;
        mCurrentlySyncedCreatureStorage = null;

        if (setActiveNow)
        {
            mLinkedPlayer.mPlayerWindow.requestWindow_CreatureManage();
        }

        sync();
    }
    /// <summary>
    /// Same flow for a creature held in storage. The entity field is cleared so that sync takes the
    /// storage branch.
    /// </summary>
    public void setSyncedCreatureStorage(cCreatureParty c, bool setActiveNow)
    {
        mCurrentlySyncedEntity = null;
        mCurrentlySyncedCreatureStorage = c;

        if (setActiveNow)
        {
            mLinkedPlayer.mPlayerWindow.requestWindow_CreatureManage();
        }

        sync();
    }
    public void setTitle(string s)
    {
        if (mText_Title)
        {
            mText_Title.text = s;
        }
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
        // Picks the first active button in the order rename, add, remove, and falls back to Close,
        // which sync never hides.
        if(mButton_EditName != null && mButton_EditName.isActive()) { return mButton_EditName; }
        if(mButton_AddToParty != null && mButton_AddToParty.isActive()) { return mButton_AddToParty; }
        if(mButton_RemoveFromParty != null && mButton_RemoveFromParty.isActive()) { return mButton_RemoveFromParty; }
        return mButton_Close;
    }
    private void joypad_SetupMapping()
    {
        joypad_CreateExtension(0);

        // Null-conditional because the rename button exists only when its transform was assigned
        // on the prefab.
        mButton_EditName?.joypad_CreateExtension(0.8f, 0.6f).
                setU(mButton_Close).
                setD(mButton_RemoveFromParty, mButton_AddToParty).
                setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight);

        mButton_AddToParty.joypad_CreateExtension(0.8f, 0.6f).
                setU(mButton_EditName).
                setD(mButton_Close).
                setL(mButton_RemoveFromParty).
                setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight, mButton_AddToParty);

        mButton_RemoveFromParty.joypad_CreateExtension(0.8f, 0.6f).
                setU(mButton_EditName).
                setD(mButton_Close).
                setL(mButton_AddToParty).
                setR(mButton_AddToParty);

        mButton_Close.joypad_CreateExtension(0.8f, 0.6f).
                setU(mButton_RemoveFromParty, mButton_AddToParty).
                setD(mButton_EditName, mButton_RemoveFromParty, mButton_AddToParty).
                setR(mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight, mButton_AddToParty);

        mButton_Close.mExtension_Joypad.mPrioritiseButtonsOverWindows = true;
    }

    /// <summary>
    /// Redraws the window from whichever source is set. It does nothing while the window is
    /// inactive or has no linked player. Otherwise it first flags the smart boxes to resync and
    /// makes sure init has run before any cached component is touched. With neither source set it
    /// returns after that and leaves the previous contents on screen.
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

        cCreatureParty c = null;
        float currentUnequippedHP = 0, currentUnequippedTHP = 0;
        if (mCurrentlySyncedEntity != null)
        {
            c = mCurrentlySyncedEntity.mCreaturePartyData;
            // A dead party entity is shown with 0 HP, so the dead label appears whatever mStatHP_
            // holds.
            currentUnequippedHP = (mCurrentlySyncedEntity.mIsDead ? 0 : mCurrentlySyncedEntity.mStatHP_);
            currentUnequippedTHP = mCurrentlySyncedEntity.mStatTHP;

            // A party creature can only be moved out, so add is hidden and remove is relabelled.
            mButton_AddToParty.setActive(false);
            mButton_RemoveFromParty.setActive(true);
            mButton_RemoveFromParty.setText("Move to Storage");
        }
        else if (mCurrentlySyncedCreatureStorage != null)
        {
            c = mCurrentlySyncedCreatureStorage;
            // A stored creature keeps its HP in the record, and its total HP is computed by the
            // formula manager instead of read from an entity.
            currentUnequippedHP = c.mStatHP_Stored;
            currentUnequippedTHP = cFormulaManagerTQ.calcTHP_CreatureParty(c);
            mButton_AddToParty.setActive(true);
            mButton_RemoveFromParty.setActive(true);
            mButton_RemoveFromParty.setText("Permanently Delete");
        }
        else
        {
            return;
        }
        setTitle(mText_EntityName != null ? c.mEntityData.mName : c.mName);

        if (mText_EntityName != null)
        {
            mText_EntityName.text = cLanguage.GUI_CREATURES_NAME + c.mName;
        }

        mText_Level.text = cLanguage.GUI_CREATURES_LEVEL + c.mLevel;

        mImage_EntitySprite.sprite = c.mEntityData.mSprite_GUIOnly;

        mProgressBar_LevelEXP.setImmediate(c.mEXP, c.mEXPTNL);
        // Example: a stored record with mStatHP_Stored 0 shows the label. A value of 0.5 hides the
        // label, although the HP text then reads 0 after the int cast.
        mText_DeadLabel.enabled = (currentUnequippedHP <= 0);
        mModule_Stats.SetActive(true);
        // The int casts truncate, so 12.7 of 40 shows as 12/40.
        mModule_Stats_HP.text = (int)currentUnequippedHP + "/" + (int)currentUnequippedTHP;
        mModule_Stats_CombatPower.text = "" + c.mCombatPower_CalculatedTotal;
        mModule_Stats_Nature.text = cLanguage.creature_Nature(c.mNature);
        // Only indices 0, 2 and 3 of mAttribute_Total are shown.
        mModule_Stats_STR.text = "" + c.mAttribute_Total[0];
        mModule_Stats_END.text = "" + c.mAttribute_Total[2];
        mModule_Stats_ITL.text = "" + c.mAttribute_Total[3];

        // Loyalty is scaled by 100 and truncated, so 0.755 shows as 75%.
        mModule_Stats_Loyalty.text = (int)(c.mLoyalty * 100) + "%";
        mModule_Stats_MorphGen.text = "" + c.mMorphGeneration;
    }

    //----------------------------------------
    //      Core Events GUI Module
    //----------------------------------------
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // Joypad shoulder presses are not acted on here; returning false reports them as
        // unhandled.
        if (clickInfoIn.mJoypad != null)
        {
            if(clickInfoIn.mJoypad_L1)
            { return false; }
            if(clickInfoIn.mJoypad_R1)
            { return false; }
        }
        if (bIn == mButton_Close)
        {
            this.setActive(false);
            sfx_PlayGenericBack();
            return true;
        }
        if (bIn == mButton_AddToParty)
        {
            // Refuses the add when the party already holds 10 or more entities and shows a message
            // instead. The window stays open in that case.
            if (mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList_Total >= 10)
            {
                cWindow_QuickMessage.request("Cannot add any more creatures to party!");
            }
            else
            {
                // Closes right after requesting the add; the outcome of the request is not checked
                // here.
                cGameChanger.creatureParty_RequestAddToParty(mCurrentlySyncedCreatureStorage);
                this.setActive(false);
            }
            return true;
        }
        if (bIn == mButton_RemoveFromParty)
        {
            // The same button moves a party entity to storage or deletes a stored record, matching
            // the label set in sync. The window stays open and no sync follows here.
            if (mCurrentlySyncedEntity != null)
            {
                cGameChanger.creatureParty_RequestRemoveFromParty(mCurrentlySyncedEntity, true);
            }
            else if (mCurrentlySyncedCreatureStorage != null)
            {
                cGameChanger.creatureParty_RequestPermaDeleteFromStorage(mCurrentlySyncedCreatureStorage, true);
            }
            return true;
        }
        if(bIn == mButton_EditName)
        {
            if(mCurrentlySyncedEntity != null && mCurrentlySyncedEntity.mCreaturePartyData != null)
            {
                // Opens a text prompt prefilled with the current name. Both branches build an
                // identical cAction, so the creature being renamed is not passed in it.
                cWindow_Message.mSpecificClassInstance.reqNew_STRING_INPUT(mLinkedPlayer, cLanguage.CREATURE_EDIT_NAME,
                        new cAction(578, 0, 0, null, 0, 1, null), null,
                        cLanguage.CREATURE_EDIT_NAME_TITLE, mCurrentlySyncedEntity.mCreaturePartyData.mName, 1, 18);
            }
            // This is not an else-if, but the setters leave only one source set, so at most one
            // prompt opens.
            if(mCurrentlySyncedCreatureStorage != null)
            {
                cWindow_Message.mSpecificClassInstance.reqNew_STRING_INPUT(mLinkedPlayer, cLanguage.CREATURE_EDIT_NAME,
                        new cAction(578, 0, 0, null, 0, 1, null), null,
                        cLanguage.CREATURE_EDIT_NAME_TITLE, mCurrentlySyncedCreatureStorage.mName, 1, 18);
            }
            return true;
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
