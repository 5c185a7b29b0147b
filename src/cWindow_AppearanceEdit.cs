/*
 * Appearance editor window. A cGUIModule_PlayerCreation supplies the name, hair type, hair colour,
 * voice and skin colour buttons; this window adds submit and close, the joypad links and a
 * game-timer pause condition. Opening it resets the module to show mCurrentlyEditingEntity, and
 * submitting hands that entity and this window to cGameChanger.appearance_FulfilChange. The entity
 * has to be assigned before each opening, since deactivation sets it back to null. A static
 * reference to the last awakened instance is kept in mSpecificClassInstance.
 */
using UnityEngine;
using TMPro;

public class cWindow_AppearanceEdit : cWindow
{
    public static cWindow_AppearanceEdit mSpecificClassInstance = null;

    void Awake()
    {
        mOriginalLocalScale = this.transform.localScale;
        mSpecificClassInstance = this;
        mWindowType = 2;
    }
    // Start is called before the first frame update
    void Start()
    {
        this.gameObject.SetActive(false);
    }

    public cGUIModule_PlayerCreation mPlayerCreationModule;
    cGUIButton mButton_Submit = null;
    public TextMeshProUGUI mText_Title;
    cGUIButton mButton_Close = null;

    [System.NonSerialized]
    public cEntity mCurrentlyEditingEntity = null;

    public override void fullyInit()
    {
        if (mHasFullyInit) { return; } mHasFullyInit = true;
        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 0.4f;
        windowPosition_Set();

        backdrop_Create(this.transform.Find("backdrop"));
        mButton_Close = button_CreateFromUIImageTransform(this.transform.Find("buttonClose"), null, -1, 4);
        mButton_Submit = button_CreateFromUIImageTransform(this.transform.Find("buttonSubmit"), null, -1, 3);
        // On consoles the close button is hidden. The joypad moves that lead to close, up from
        // Name and down from Submit, also list a second target after it.
        if (cUtil.isConsole() == true)
        {
            mButton_Close.setActive(false);
        }
        
        mPlayerCreationModule.fullyInit(this);

        setTitle("Appearance");
        buttons_RecalcAllPixelSizes();
        joypad_SetupMapping();
    }
    /// <summary>
    /// Clears the static reference only if it still points here, so destroying an older instance
    /// can't wipe a newer one set in Awake.
    /// </summary>
    private void OnDestroy()
    {
        if (mSpecificClassInstance == this)
        {
            mSpecificClassInstance = null;
        }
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
        // Game time stays paused while the editor is open; onDeactivated clears the same
        // condition.
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_APPEARANCEDITOPEN, true);

        this.sync(true);
    }
    public override void onDeactivated()
    {
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_APPEARANCEDITOPEN, false);
        // Forgets the entity, so it must be set again before the next opening.
        mCurrentlyEditingEntity = null;
    }

    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(
        bool isFromADifferentWindow = false,
        bool forceFromJoypadReEnterGame = false)
    {
        // The joypad enters on the name button, or on submit if no module is attached.
        if (mPlayerCreationModule == null)
        {
            return mButton_Submit;
        }
        else
        {
            return mPlayerCreationModule.mButton_Name;
        }
    }
    /// <summary>
    /// Links as laid out: Name on top, HairType and HairColor side by side, Voice under HairType
    /// and SkinColor under HairColor, then Submit and Close. Left and right swap within each pair,
    /// and down from Close or Submit wraps back to Name.
    /// </summary>
    private void joypad_SetupMapping()
    {
        joypad_CreateExtension();
        cGUIModule_PlayerCreation pm = mPlayerCreationModule;

        pm.mButton_Name.joypad_CreateExtension().
        setU(mButton_Close, mButton_Submit).
        setD(pm.mButton_HairType, mButton_Submit);

        pm.mButton_HairType.joypad_CreateExtension().
        setU(pm.mButton_Name).
        setD(pm.mButton_Voice, mButton_Submit).
        setL(pm.mButton_HairColor).setR(pm.mButton_HairColor);

        pm.mButton_HairColor.joypad_CreateExtension().
        setU(pm.mButton_Name).
        setD(pm.mButton_SkinColor, mButton_Submit).
        setL(pm.mButton_HairType).setR(pm.mButton_HairType);

        pm.mButton_Voice.joypad_CreateExtension().
        setU(pm.mButton_HairType).
        setD(mButton_Submit).
        setL(pm.mButton_SkinColor).setR(pm.mButton_SkinColor);

        pm.mButton_SkinColor.joypad_CreateExtension().
        setU(pm.mButton_HairColor).
        setD(mButton_Submit).
        setL(pm.mButton_Voice).setR(pm.mButton_Voice);

        mButton_Submit.joypad_CreateExtension().
        setU(pm.mButton_SkinColor).
        setD(mButton_Close, pm.mButton_Name);

        mButton_Close.joypad_CreateExtension().
        setU(mButton_Submit).
        setD(pm.mButton_Name);
    }
    public void sync(bool isFirstTimeSinceOpening)
    {
        if (!mIsActive) { return; }
        if (mLinkedPlayer == null) { return; }

        fullyInit();

        cEntity linkedEntityToEdit = mLinkedPlayer.mCurrentlyControllingEntity;
        cPlayerData pData = linkedEntityToEdit.mPlayerData;
        
        // Only the first sync after opening rebuilds the module. It is given the submit button,
        // reset, shown, and filled from mCurrentlyEditingEntity rather than from the controlled
        // entity.
        if (isFirstTimeSinceOpening)
        {
            setTitle("Appearance");
            
            this.mPlayerCreationModule.setAboutToUse(this.mButton_Submit);
            {
                this.mPlayerCreationModule.reset();
                this.mPlayerCreationModule.setActive(true, false);
                mPlayerCreationModule.sync(mCurrentlyEditingEntity);
            }
        }
    }
    
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // Shoulder buttons are declined here. The module gets the first chance at every other
        // button, before close and submit.
        if (clickInfoIn.mJoypad_L1 == true || clickInfoIn.mJoypad_R1 == true) { return false; }

        if (mPlayerCreationModule.button_HandleClick(bIn, clickInfoIn) == true)
        {
            return true;
        }
        else if (bIn == mButton_Close)
        {
            button_HandleCancelOrBackRequest(clickInfoIn);
            return true;
        }
        else if (bIn == mButton_Submit)
        {
            // Submit applies the edit to mCurrentlyEditingEntity through cGameChanger and passes
            // this window along.
            cGameChanger.appearance_FulfilChange(mCurrentlyEditingEntity, this);
            return true;
        }
        return false;
    }

    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        this.setActive(false, true);
        sfx_PlayGenericBack();
    }
    public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn)
    {

    }
    public void Update()
    {
        // Runs the base window update first, then drives the module every frame through
        // updateManual.
        base.Update();
        if (mPlayerCreationModule)
        {
            mPlayerCreationModule.updateManual();
        }
    }
}
