/*
 * Drives a character-creation panel that keeps a name, skin color, hair type, hair color and voice
 * as plain values, turns the panel's image slots into buttons that cycle those values, and pushes
 * them out to labels, color swatches, a Spine preview and a linked submit button. fullyInit builds
 * the buttons and the Spine helper from the owning window and runs only once. reset then clears
 * the name and randomizes the look. Clicks arrive through button_HandleClick, which wraps the
 * matching index with button_IncrementValue and then calls sync. The panel fades through one
 * shared alpha value that setActive targets and updateManual advances.
 * copyCreationValuesOverToEntity writes the result into an entity's player data, checking the name
 * against the loaded save slots.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using Spine.Unity;
using Spine;

public class cGUIModule_PlayerCreation : MonoBehaviour
{
    /// <summary>
    /// Shared fade amount from 0 to 1 for the whole panel, built with a second argument of 1.0f /
    /// 0.25f, which is 4. setActive moves its target, updateManual advances it, and syncMainAlpha
    /// copies its current value onto the canvas group and the Spine preview.
    /// </summary>
    private cPercChanger mPercChanger_MainAlpha = new cPercChanger(0, 1.0f / 0.25f, 0);

    /// <summary>
    /// Guards fullyInit so a second call cannot build a second set of buttons or replace the parent
    /// window.
    /// </summary>
    private bool mHasBeenInit = false;
    /// <summary>
    /// While false, button_HandleClick ignores every click, including during a fade-out that is
    /// still visible.
    /// </summary>
    private bool mIsActive = false;

    /// <summary>
    /// An empty string means no name yet: sync shows a grey placeholder and verify_PlayerName
    /// rejects it.
    /// </summary>
    [NonSerialized] public string mPlayer_Name = "";

    private cWindow mParentWindow;
    /// <summary>
    /// When true, sync dims the linked submit button to half alpha whenever verify_CurrentValues
    /// fails.
    /// </summary>
    public bool mAutoGreyOutSubmitButton = true;
    /// <summary>
    /// Selects which cAction the name-input dialog is given when the name button is clicked.
    /// </summary>
    public bool mIsMainMenu = true;

    private cSpineHelper mSpineHelper_Entity;
    /// <summary>
    /// Stays null until setAboutToUse is called, and sync skips the greying step until then.
    /// </summary>
    private cGUIButton mButton_LinkedSubmitButton;

    public CanvasGroup mCanvasGroup_MainAlpha;

    /// <summary>
    /// Each slot that is filled is turned into a cGUIButton by fullyInit. An empty slot leaves its
    /// button null, which sync_ButtonLabel and setActive_ButtonGUINav both skip.
    /// </summary>
    public Transform mButton_Name_TRANSFORM;
    public Transform mButton_HairType_TRANSFORM;
    public Transform mButton_HairColor_TRANSFORM;
    public Transform mButton_SkinColor_TRANSFORM;
    public Transform mButton_Voice_TRANSFORM;
    public Image mImage_ColorValue_Hair;
    public Image mImage_ColorValue_Skin;
    public TextMeshProUGUI mText_Name_Value;
    public Transform mSpineEntity_TRANSFORM;

    /// <summary>
    /// Public, but fullyInit overwrites each button whose source transform is set.
    /// </summary>
    public cGUIButton mButton_Name;
    public cGUIButton mButton_HairType;
    public cGUIButton mButton_HairColor;
    /// <summary>
    /// The _ALT buttons wrap the color swatch images, so clicking a swatch cycles the same index as
    /// its main color button.
    /// </summary>
    public cGUIButton mButton_HairColor_ALT;
    public cGUIButton mButton_SkinColor;
    public cGUIButton mButton_SkinColor_ALT;
    public cGUIButton mButton_Voice;

    /// <summary>
    /// fullyInit, reset, sync and button_HandleClick call these four without null checks, so all of
    /// them must be assigned.
    /// </summary>
    public cGUIModule_ModeButton mModeButton_HardMode;
    public cGUIModule_ModeButton mModeButton_PermaDeath;
    public cGUIModule_ModeButton mModeButton_SpeedRun;
    public cGUIModule_ModeButton mModeButton_RogueLike;

    /// <summary>
    /// Indices into cColor.mColor_SkinColor_Array and mColor_HairColor_Array, a hair type from 0 to
    /// 14 and a voice from 0 to 2. button_IncrementValue keeps them in these ranges by wrapping.
    /// </summary>
    [NonSerialized] public int mPlayer_SkinColorIndex;
    [NonSerialized] public int mPlayer_HairType;
    [NonSerialized] public int mPlayer_HairColorIndex;
    [NonSerialized] public int mPlayer_Voice;


    /// <summary>
    /// Only the first call does any work. Later calls return at once, even if they pass a different
    /// window.
    /// </summary>
    public void fullyInit(cWindow parentWindowIn)
    {
        if (mHasBeenInit)
        {
            return;
        }
        mHasBeenInit = true;
        mParentWindow = parentWindowIn;

        if (mButton_Name_TRANSFORM) { mButton_Name = mParentWindow.button_CreateFromUIImageTransform(mButton_Name_TRANSFORM, null, -1, 1); }
        if (mButton_HairType_TRANSFORM) { mButton_HairType = mParentWindow.button_CreateFromUIImageTransform(mButton_HairType_TRANSFORM, null, 0, 1); }
        if (mButton_HairColor_TRANSFORM) { mButton_HairColor = mParentWindow.button_CreateFromUIImageTransform(mButton_HairColor_TRANSFORM, null, 0, 1); }
        if (mButton_SkinColor_TRANSFORM) { mButton_SkinColor = mParentWindow.button_CreateFromUIImageTransform(mButton_SkinColor_TRANSFORM, null, 0, 1); }
        if (mButton_Voice_TRANSFORM) { mButton_Voice = mParentWindow.button_CreateFromUIImageTransform(mButton_Voice_TRANSFORM, null, 0, 1); }

        if (mSpineEntity_TRANSFORM)
        {
            // The preview's SkeletonGraphic is wrapped with anim_HandleEvent as its event
            // callback. Because that handler is empty, animation events have no effect here.
            mSpineHelper_Entity = new cSpineHelper(mSpineEntity_TRANSFORM.GetComponent<SkeletonGraphic>(), anim_HandleEvent);
        }

        if (mImage_ColorValue_Hair) { mButton_HairColor_ALT = mParentWindow.button_CreateFromUIImageTransform(mImage_ColorValue_Hair.transform, null, -1, 1); }
        if (mImage_ColorValue_Skin) { mButton_SkinColor_ALT = mParentWindow.button_CreateFromUIImageTransform(mImage_ColorValue_Skin.transform, null, -1, 1); }
        
        mModeButton_HardMode.fullyInit(parentWindowIn);
        mModeButton_PermaDeath.fullyInit(parentWindowIn);
        mModeButton_SpeedRun.fullyInit(parentWindowIn);
        mModeButton_RogueLike.fullyInit(parentWindowIn);
    }

    /// <summary>
    /// Resets the four mode buttons, clears the name and picks a random look. sync is not called
    /// here, so labels and the preview show the old values until the caller syncs.
    /// </summary>
    public void reset()
    {
        mModeButton_HardMode.reset();
        mModeButton_PermaDeath.reset();
        mModeButton_SpeedRun.reset();
        mModeButton_RogueLike.reset();
        mPlayer_Name = "";
        mPlayer_SkinColorIndex = cUtil.randomInt(cColor.mColor_SkinColor_Array.Length);
        // The counts of 15 hair types and 3 voices are written out here and again in
        // setupEntityAsRandom, sync and button_HandleClick. All of these places must agree.
        mPlayer_HairType = cUtil.randomInt(15);
        mPlayer_HairColorIndex = cUtil.randomInt(cColor.mColor_HairColor_Array.Length);
        mPlayer_Voice = cUtil.randomInt(3);
    }

    /// <summary>
    /// With immediately, the GameObject and the alpha both jump to the new state. Otherwise only
    /// the alpha target moves: showing turns the object on at once, while hiding turns it off here
    /// only if the fade has already reached zero.
    /// </summary>
    public void setActive(bool valIn, bool immediately = false)
    {
        mIsActive = valIn;
        if (immediately)
        {
            gameObject.SetActive(valIn);
            mPercChanger_MainAlpha.setCurrentAndTarget_AsSame(valIn ? 1 : 0);
        }
        else
        {
            mPercChanger_MainAlpha.setTarget(valIn ? 1 : 0);
            
            if (valIn)
            {
                //If we are setting to active, turn it on right away
                gameObject.SetActive(valIn);
            }
            else
            {
                //If we are setting to inactive, only turn it off if it has finished fading out
                if(mPercChanger_MainAlpha.mCurrent <= 0)
                {
                    gameObject.SetActive(valIn);
                }
            }
        }

        // Joypad navigation on all seven value buttons is switched on or off with the panel, so
        // focus can only reach them while the panel is active.
        setActive_ButtonGUINav(mButton_Name, valIn);
        setActive_ButtonGUINav(mButton_HairType, valIn);
        setActive_ButtonGUINav(mButton_HairColor, valIn);
        setActive_ButtonGUINav(mButton_HairColor_ALT, valIn);
        setActive_ButtonGUINav(mButton_SkinColor, valIn);
        setActive_ButtonGUINav(mButton_SkinColor_ALT, valIn);
        setActive_ButtonGUINav(mButton_Voice, valIn);

        // This applies the current alpha, not the target, so a fade starts from its present value
        // and updateManual carries it onward.
        syncMainAlpha();
    }

    /// <summary>
    /// A null button, or a button with no joypad extension, is left unchanged.
    /// </summary>
    void setActive_ButtonGUINav(cGUIButton bIn, bool valIn)
    {
        if (bIn != null)
        {
            if (bIn.mExtension_Joypad != null)
            {
                bIn.mExtension_Joypad.mGUINavEnabled = valIn;
            }
        }
    }

    /// <summary>
    /// Links the external submit button and sets its caption. From then on, sync fades the button
    /// by validity when mAutoGreyOutSubmitButton is set. A null argument throws at setText.
    /// </summary>
    public void setAboutToUse(cGUIButton submitButton)
    {
        mButton_LinkedSubmitButton = submitButton;
        mButton_LinkedSubmitButton.setText(cLanguage.GUI_PLAYERCREATE_SUBMIT_BUTTON);
    }

    /// <summary>
    /// Stores the name as given. Checking it is left to sync and to copyCreationValuesOverToEntity.
    /// Passing false lets a caller set several values before one sync.
    /// </summary>
    public void setPlayerName(string nameIn, bool syncNow = true)
    {
        mPlayer_Name = nameIn;
        if (syncNow)
        {
            sync();
        }
    }

    /// <summary>
    /// With dontCopyNameIfInvalid set, the name is first checked and cleaned by verify_PlayerName.
    /// It is copied only if valid; otherwise the entity keeps its old name and an error dialog may
    /// be shown. Skin, hair and voice values are copied in every case.
    /// </summary>
    public void copyCreationValuesOverToEntity(cEntity e, bool dontCopyNameIfInvalid, bool showErrorStringIfInvalidName)
    {
        
        if(dontCopyNameIfInvalid)
        {
            string errorString = "";
            // Because mPlayer_Name is passed by ref, any change that verify_PlayerName makes to it
            // stays in this module too.
            if(verify_PlayerName(ref mPlayer_Name, ref errorString))
            {
                e.mPlayerData.mPlayerName = mPlayer_Name;
            }
            else
            {
                if (showErrorStringIfInvalidName)
                {
                    cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mParentWindow.mLinkedPlayer, errorString, null);
                }
            }
        }
        else
        {
            e.mPlayerData.mPlayerName = mPlayer_Name;
        }
        e.mPlayerData.mSkinColorIndex = mPlayer_SkinColorIndex;
        e.mPlayerData.mHairType = mPlayer_HairType;
        e.mPlayerData.mHairColorIndex = mPlayer_HairColorIndex;
        e.mPlayerData.mVoiceIndex = mPlayer_Voice;
    }

    /// <summary>
    /// Static form of reset's randomizing that writes straight into player data and leaves the name
    /// untouched.
    /// </summary>
    public static void setupEntityAsRandom(cPlayerData p)
    {
        p.mSkinColorIndex = cUtil.randomInt(cColor.mColor_SkinColor_Array.Length);
        p.mHairType = cUtil.randomInt(15);
        p.mHairColorIndex = cUtil.randomInt(cColor.mColor_HairColor_Array.Length);
        p.mVoiceIndex = cUtil.randomInt(3);
    }

    private static void anim_HandleEvent(Spine.TrackEntry trackEntry, Spine.Event e)
    {
    }

    /// <summary>
    /// Checks validity first, then optionally loads every value from the entity's player data, then
    /// refreshes all displays and the four mode buttons. Because verify_CurrentValues runs before
    /// that copy, the submit-button fade reflects the values held before syncToEntity replaced
    /// them.
    /// </summary>
    public void sync(cEntity syncToEntity =null)
    {
        string errorString = "";
        bool valid = verify_CurrentValues(ref errorString);

        if (syncToEntity != null && syncToEntity.mPlayerData != null)
        {
            cPlayerData p = syncToEntity.mPlayerData;
            mPlayer_Name = p.mPlayerName;
            mPlayer_SkinColorIndex = p.mSkinColorIndex;
            mPlayer_HairType = p.mHairType;
            mPlayer_HairColorIndex = p.mHairColorIndex;
            mPlayer_Voice = p.mVoiceIndex;
        }


        if (mText_Name_Value)
        {
            // An empty name shows a grey "<Enter Name>" placeholder after the display prefix.
            mText_Name_Value.text = cLanguage.GUI_PLAYERCREATE_NAME_DISPLAY + ((mPlayer_Name == "") ? cTextCol.grey("<Enter Name>") : mPlayer_Name);
        }

        sync_ButtonLabel(mButton_HairType, mPlayer_HairType, 15);
        // The voice label uses the description array when the index falls inside it. The other
        // labels show a count.
        sync_ButtonLabel(mButton_Voice, mPlayer_Voice, 3, cGameSettings.PLAYERCREATION_VOICES_DESCRIPTIONARRAY);

        sync_ButtonLabel(mButton_HairColor, mPlayer_HairColorIndex, cColor.mColor_HairColor_Array.Length);
        sync_ButtonLabel(mButton_SkinColor, mPlayer_SkinColorIndex, cColor.mColor_SkinColor_Array.Length);
        
        if (mImage_ColorValue_Hair)
        {
            // The index is used without a bounds check. Values from reset and from wrapping stay
            // in range, but values copied from an entity are not checked here.
            mImage_ColorValue_Hair.color = cColor.mColor_HairColor_Array[mPlayer_HairColorIndex].mColor;
        }
        if (mImage_ColorValue_Skin)
        {
            mImage_ColorValue_Skin.color = cColor.mColor_SkinColor_Array[mPlayer_SkinColorIndex].mColor;
        }

        cGameChangerTQ.mainMenu_SyncSpineToEntity(mSpineHelper_Entity, this, null);

        if(mAutoGreyOutSubmitButton && mButton_LinkedSubmitButton != null)
        {
            // The submit button gets alpha 1 when the values are valid and 0.5 when they are not.
            mButton_LinkedSubmitButton.alphaChanger_Set((valid ? 1 : 0.5f), 1);
        }

        mModeButton_HardMode.sync();
        mModeButton_PermaDeath.sync();
        mModeButton_SpeedRun.sync();
        mModeButton_RogueLike.sync();
    }

    /// <summary>
    /// A description array takes priority when val is below its length. Otherwise the one-based
    /// value and the maximum are shown: for example, hair type 4 with max 15 shows "5/15". A null
    /// button is skipped.
    /// </summary>
    void sync_ButtonLabel(cGUIButton b, int val, int max, string[] descriptionArrayIn = null)
    {
        if (b == null)
        {
            return;
        }

        if (descriptionArrayIn != null)
        {
            //Then use the description array:
            if (val < descriptionArrayIn.Length)
            {
                b.setText(descriptionArrayIn[val]);
                return;
            }
        }

        //Just use the values:
        b.setText((val + 1) + "/" + max);
    }

    /// <summary>
    /// Only the alpha channel of the Spine preview's color is replaced, so any tint in red, green
    /// and blue is kept.
    /// </summary>
    void syncMainAlpha()
    {
        if (mCanvasGroup_MainAlpha)
        {
            mCanvasGroup_MainAlpha.alpha = mPercChanger_MainAlpha.mCurrent;
        }
        if (mSpineHelper_Entity != null)
        {
            mSpineHelper_Entity.mSkeleton_Graphic.color = new Color(mSpineHelper_Entity.mSkeleton_Graphic.color.r, mSpineHelper_Entity.mSkeleton_Graphic.color.g, mSpineHelper_Entity.mSkeleton_Graphic.color.b, mPercChanger_MainAlpha.mCurrent);
        }
    }

    /// <summary>
    /// Only the name is checked, against the same rules as verify_PlayerName. errorString is
    /// written only when the check fails.
    /// </summary>
    public bool verify_CurrentValues(ref string errorString)
    {
        bool valid = true;

        if (valid)
        {
            //Check name, don't fix it if it's wrong, that happens on submit
            if (!verify_PlayerName(ref mPlayer_Name, ref errorString))
            {
                valid = false;
            }
        }

        return valid;
    }

    /// <summary>
    /// verify_String_Final first adjusts nameIn in place with the bounds 1 and 14, the same limits
    /// the name-input dialog is given. After that, an empty name fails, a one-character name fails
    /// as too short, and a name that matches a loaded save slot's entity name, ignoring case, fails
    /// as taken. For example, "rex" is rejected if a slot holds "Rex".
    /// </summary>
    public bool verify_PlayerName(ref string nameIn, ref string errorString)
    {
        cGUIModule_OnScreenKeyboard.verify_String_Final(ref nameIn, 1, 14, true);

        if (nameIn == "")
        {
            errorString = cLanguage.GUI_PLAYERCREATE_ERROR_PLEASE_ENTER_A_NAME;
            return false;
        }

        if (nameIn.Length < 2)
        {
            errorString = cLanguage.GUI_PLAYERCREATE_ERROR_NAME_TOO_SHORT;
            return false;
        }

        // Exactly four save slots are checked, so mGameSaveData needs at least four entries. Slots
        // whose header has not been loaded are skipped.
        for (int i = 0; i < 4; i++)
        {
            if (cGameSaveManager.mGameSaveData[i].mHasHeaderBeenLoaded)
            {
                if (cGameSaveManager.mGameSaveData[i].mLoadedEntityName.ToLower() == nameIn.ToLower())
                {
                    errorString = cLanguage.GUI_PLAYERCREATE_ERROR_CHARACTER_NAME_ALREADY_EXISTS;
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Returns true when the click belonged to this panel. Mouse right-click, and any joypad press
    /// other than submit or R1, step values backward; every other click steps forward. Mode buttons
    /// respond only in the main menu, and roguelike only on PC. Any other button, or a mode click
    /// outside those conditions, returns false.
    /// </summary>
    public bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (!mIsActive)
        {
            return false;
        }

        
        //Determine the click direction (forward 1, back -1)
        int clickDir = 1;
        // A joypad click counts as forward only for submit or R1.
        if (clickInfoIn.mJoypad != null)
        {
            if (!clickInfoIn.mJoypad_Submit && !clickInfoIn.mJoypad_R1)
            {
                clickDir = -1;
            }
        }
        if (clickInfoIn.mIsMouse)
        {
            if (clickInfoIn.mMouse_RightClick)
            {
                clickDir = -1;
            }
        }

        if (bIn == mButton_HairType)
        {
            button_IncrementValue(clickDir, ref mPlayer_HairType, 15);
            return true;
        }
        else if (bIn == mButton_HairColor || bIn == mButton_HairColor_ALT)
        {
            button_IncrementValue(clickDir, ref mPlayer_HairColorIndex, cColor.mColor_HairColor_Array.Length);
            return true;
        }
        else if (bIn == mButton_SkinColor || bIn == mButton_SkinColor_ALT)
        {
            button_IncrementValue(clickDir, ref mPlayer_SkinColorIndex, cColor.mColor_SkinColor_Array.Length);
            return true;
        }
        else if (bIn == mButton_Voice)
        {
            button_IncrementValue(clickDir, ref mPlayer_Voice, 3);
            // As a preview, plays the pain sound for the chosen voice with a random factor between
            // 0.8 and 1.0. The guard skips playback when the array is missing or shorter than the
            // index.
            if (cAudioSFXTQ.mVoiceArray_Pain != null && mPlayer_Voice < cAudioSFXTQ.mVoiceArray_Pain.Length)
            {
                cAudioSFX.play(cAudioSFXTQ.mVoiceArray_Pain[mPlayer_Voice], cUtil.randomFloat(0.8f, 1.0f));
            }
            return true;
        }
        else if (bIn == mButton_Name)
        {
            // The dialog opens with the current name and the same 1 and 14 limits that
            // verify_PlayerName uses. Only the attached cAction depends on mIsMainMenu.
            if (mIsMainMenu)
            {
                cWindow_Message.mSpecificClassInstance.reqNew_STRING_INPUT(clickInfoIn.mSourcePlayer, cLanguage.GUI_PLAYERCREATE_ENTER_CHARACTER_NAME, new cAction(24), null, cLanguage.GUI_PLAYERCREATE_ENTER_CHARACTER_NAME_TITLE, mPlayer_Name, 1, 14);
            }
            else
            {
                cWindow_Message.mSpecificClassInstance.reqNew_STRING_INPUT(clickInfoIn.mSourcePlayer, cLanguage.GUI_PLAYERCREATE_ENTER_CHARACTER_NAME, new cAction(730), null, cLanguage.GUI_PLAYERCREATE_ENTER_CHARACTER_NAME_TITLE, mPlayer_Name, 1, 14);
            }

            return true;
        }
        else if (bIn == mModeButton_HardMode.mButton && cCore.mAppState_QuickBool_IsInMainMenu)
        {
            //Only if in the main menu:
            mModeButton_HardMode.toggleValue();
            // The value is toggled first, and the warning is shown only when the mode was just
            // switched on.
            if (mModeButton_HardMode.mModeEnabled)
            {
                cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), cLanguage.TUTORIAL_HARDMODE_HELP, null, "Warning!");
            }

            return true;
        }
        else if (bIn == mModeButton_PermaDeath.mButton && cCore.mAppState_QuickBool_IsInMainMenu)
        {
            //Only if in the main menu:
            mModeButton_PermaDeath.toggleValue();
            if (mModeButton_PermaDeath.mModeEnabled)
            {
                cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), cLanguage.TUTORIAL_PERMADEATH_HELP, null, "Warning!");
            }

            return true;
        }

        else if (bIn == mModeButton_SpeedRun.mButton && cCore.mAppState_QuickBool_IsInMainMenu)
        {
            //Only if in the main menu:
            mModeButton_SpeedRun.toggleValue();

            if (mModeButton_SpeedRun.mModeEnabled)
            {
                // Speed run and roguelike exclude each other: turning one on clears the other, and
                // 439 mirrors this.
                mModeButton_RogueLike.setFalse();

                cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), cLanguage.TUTORIAL_SPEEDRUN_HELP, null, "Warning!");
            }

            return true;
        }

        else if (bIn == mModeButton_RogueLike.mButton && cUtil.isPC() && cCore.mAppState_QuickBool_IsInMainMenu)
        {
            //Only if in the main menu AND WE ARE ON PC:
            mModeButton_RogueLike.toggleValue();

            if (mModeButton_RogueLike.mModeEnabled)
            {
                mModeButton_SpeedRun.setFalse();

                cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), cLanguage.TUTORIAL_ROGUELIKE_HELP, null, "Warning!");
            }

            return true;
        }


        // Neither the mode toggles nor an unmatched button call sync on this module.
        return false;
    }


    /// <summary>
    /// Wraps by resetting to the opposite end once the value leaves the range, then syncs unless
    /// told not to. For example, with max 3, a value of 2 plus 1 becomes 0, and 0 minus 1 becomes
    /// 2. A step of 0 goes through the left-wrap branch and changes nothing.
    /// </summary>
    public void button_IncrementValue(int modAmountIn, ref int valueIn, int maxValue, bool syncNow = true)
    {
        valueIn += modAmountIn;

        if (modAmountIn > 0)
        {
            //Wrap Right
            if (valueIn >= maxValue)
            {
                valueIn = 0;
            }
        }
        else
        {
            //Wrap Left
            if (valueIn < 0)
            {
                valueIn = (maxValue - 1);
            }
        }

        if (syncNow)
        {
            sync();
        }
    }

    /// <summary>
    /// This module has no Update of its own, so the owner must call this every frame for fades to
    /// advance. Alpha is reapplied only when updateLinear returns true.
    /// </summary>
    public void updateManual()
    {
        if (mPercChanger_MainAlpha.updateLinear(Time.deltaTime))
        {
            syncMainAlpha();
        }
    }
}
