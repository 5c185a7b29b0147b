/*
 * Shows one save slot on a main-menu screen. The constructor looks up optional named child text
 * and image objects, under a given canvas-group transform or else under the button's own object,
 * plus an optional Spine skeleton. syncToGameSave then shows either the saved player's name,
 * level, play time, mode summary and completion badges, or a new-game or corrupt-data message.
 * focus_Set only sets a target on mPercChanger_FocusAlpha; updateManual steps that changer each
 * frame and copies its value into the focus cursor's alpha. Every child lookup may fail, so each
 * later use is null-checked.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cGUIButton_GameSaveSlot : cGUIButton
{
    public cEntityData mLinkedEntityData;

    private Image mImage_Completed;
    private Image mImage_Completed_Extra;
    private Image mImage_SaveSlotBackground;
    private Image mImage_FocusCursor;
    private TextMeshProUGUI mText_Level;
    private TextMeshProUGUI mText_Time;
    private TextMeshProUGUI mText_Name;
    private TextMeshProUGUI mText_NewGame;
    private TextMeshProUGUI mText_GameModes;
    private CanvasGroup mCanvasGroup;

    private cSpineHelper mSpineHelper;

    /// <summary>
    /// Drives the focus cursor's alpha toward the target set by focus_Set, stepped with
    /// Time.deltaTime in updateManual.
    /// </summary>
    public cPercChanger mPercChanger_FocusAlpha = new cPercChanger(0f, 8f, 0f);

    public bool mIsInFocus;

    public cGUIButton_GameSaveSlot(cWindow parentWindowIn, GameObject gameObjectIn, int slotIndexIn, Transform canvasGroupTransform = null) : base(parentWindowIn, gameObjectIn, 1)
    {
        // With a canvas-group transform, children are searched beneath it and its CanvasGroup
        // receives fades. Otherwise children are searched under the button's own object and
        // mCanvasGroup stays null, so fades reach only the base button and the skeleton.
        if (canvasGroupTransform)
        {
            mCanvasGroup = canvasGroupTransform.GetComponent<CanvasGroup>();
        }
        else
        {
            canvasGroupTransform = gameObjectIn.transform;
        }

        Transform tTransform = canvasGroupTransform.Find("text_Name");
        if (tTransform)
        {
            mText_Name = tTransform.GetComponent<TextMeshProUGUI>();
        }

        tTransform = canvasGroupTransform.Find("text_Time");
        if (tTransform)
        {
            mText_Time = tTransform.GetComponent<TextMeshProUGUI>();
        }

        tTransform = canvasGroupTransform.Find("text_Level");
        if (tTransform)
        {
            mText_Level = tTransform.GetComponent<TextMeshProUGUI>();
        }

        tTransform = canvasGroupTransform.Find("text_NewGame");
        if (tTransform)
        {
            mText_NewGame = tTransform.GetComponent<TextMeshProUGUI>();
        }

        tTransform = canvasGroupTransform.Find("text_GameModes");
        if (tTransform)
        {
            mText_GameModes = tTransform.GetComponent<TextMeshProUGUI>();
        }

        tTransform = canvasGroupTransform.Find("image_Completed");
        if (tTransform)
        {
            mImage_Completed = tTransform.GetComponent<Image>();
        }

        tTransform = canvasGroupTransform.Find("image_Completed_Extra");
        if (tTransform)
        {
            mImage_Completed_Extra = tTransform.GetComponent<Image>();
        }

        tTransform = canvasGroupTransform.Find("image_SaveSlotBackground");
        if (tTransform)
        {
            mImage_SaveSlotBackground = tTransform.GetComponent<Image>();
        }

        tTransform = canvasGroupTransform.Find("image_FocusCursor");
        if (tTransform)
        {
            mImage_FocusCursor = tTransform.GetComponent<Image>();
            // The cursor starts fully transparent, so it stays hidden until focus_Set(true) raises
            // the target and updateManual fades it in.
            mImage_FocusCursor.color = new Color(mImage_FocusCursor.color.r, mImage_FocusCursor.color.g, mImage_FocusCursor.color.b, 0f);
        }

        // The skeleton is always looked up under the button's own object, never under
        // canvasGroupTransform.
        tTransform = gameObjectIn.transform.Find("spineObject");
        if (tTransform)
        {
            mSpineHelper = new cSpineHelper(tTransform.GetComponent<Spine.Unity.SkeletonGraphic>(), anim_HandleEvent);
        }
    }

    public void focus_Set(bool valIn)
    {
        mIsInFocus = valIn;
        // Only the target changes here; the visible alpha moves later, in updateManual.
        mPercChanger_FocusAlpha.setTarget(valIn ? 1f : 0f);
    }

    public override void alphaChanger_SetAFinal_CallFromButtonOnly(float aIn)
    {
        base.alphaChanger_SetAFinal_CallFromButtonOnly(aIn);

        if (mCanvasGroup)
        {
            mCanvasGroup.alpha = aIn;
        }

        if (mSpineHelper != null)
        {
            // The canvas group gets aIn directly, but the skeleton takes the base changer's
            // current value instead.
            mSpineHelper.mSkeleton_Graphic.color = new Color(mSpineHelper.mSkeleton_Graphic.color.r, mSpineHelper.mSkeleton_Graphic.color.g, mSpineHelper.mSkeleton_Graphic.color.b, mPercChanger_AlphaChanger.mCurrent);
        }
    }

    #region SpineAnim

    /// <summary>
    /// Registered with cSpineHelper as its event callback; it ignores every event.
    /// </summary>
    public void anim_HandleEvent(Spine.TrackEntry trackEntry, Spine.Event e)
    {

    }

    #endregion

    public void syncToGameSave(cEntity entityIn, cGameSaveDataTQ saveDataIn, bool isValid)
    {
        // First pass toggles every widget by validity, with the new-game text shown only for an
        // invalid slot. The branches below then overwrite the texts and the completion images.
        if (mSpineHelper != null)
        {
            mSpineHelper.mGameObject.SetActive(isValid);
        }

        if (mImage_Completed)
        {
            mImage_Completed.gameObject.SetActive(isValid);
        }

        if (mImage_Completed_Extra)
        {
            mImage_Completed_Extra.gameObject.SetActive(isValid);
        }

        if (mText_Level)
        {
            mText_Level.gameObject.SetActive(isValid);
        }

        if (mText_Time)
        {
            mText_Time.gameObject.SetActive(isValid);
        }

        if (mText_Name)
        {
            mText_Name.gameObject.SetActive(isValid);
        }

        if (mText_NewGame)
        {
            mText_NewGame.gameObject.SetActive(!isValid);
        }

        if (mText_GameModes)
        {
            mText_GameModes.gameObject.SetActive(isValid);
        }

        // The mode text is rebuilt whenever save data exists, even though it is hidden above when
        // the slot is invalid. For example, hard mode with perma-death in a rogue run gives "Hard
        // Mode\nPerma-Death\nRogue-Like", and a finished perma-death run appends a red "\nDEAD".
        if (mText_GameModes != null && saveDataIn != null)
        {
            mText_GameModes.text = "";

            if (saveDataIn.mMode_PreviewOnly_HardMode)
            {
                mText_GameModes.text += "Hard Mode\n";
            }
            else
            {
                mText_GameModes.text += "Normal Mode\n";
            }

            if (saveDataIn.mMode_PreviewOnly_PermaDeath)
            {
                mText_GameModes.text += "Perma-Death\n";
            }
            if (saveDataIn.mMode_PreviewOnly_SpeedRun)
            {
                mText_GameModes.text += "Speedrun\n";
            }

            if (saveDataIn.mMode_PreviewOnly_RogueMode)
            {
                mText_GameModes.text += "Rogue-Like";
            }
            else
            {
                mText_GameModes.text += "Campaign";
            }

            if (saveDataIn.mMode_PreviewOnly_PermaDeath && saveDataIn.mPermaDeath_Complete)
            {
                mText_GameModes.text += cTextCol.red("\nDEAD");
            }
        }

        if (isValid && saveDataIn != null)
        {
            // entityIn is dereferenced without a check, so a caller passing isValid with save data
            // must also pass an entity.
            mLinkedEntityData = entityIn.mEntityData;

            if (mText_Name)
            {
                mText_Name.text = entityIn.mPlayerData.mPlayerName;
            }

            if (mText_Level)
            {
                mText_Level.text = cLanguage.GUI_MAINMENU_GAMESAVESLOT_LEVEL + entityIn.mPlayerData.mLevel;
            }

            if (mText_Time)
            {
                // Values below 10 get a leading zero: 5 h 7 min gives "05:07", while 123 h 7 min
                // gives "123:07".
                mText_Time.text = cLanguage.GUI_MAINMENU_GAMESAVESLOT_TIME + (saveDataIn.mTimePlayed_H >= 10 ? "" + saveDataIn.mTimePlayed_H : "0" + saveDataIn.mTimePlayed_H);
                mText_Time.text += ":" + (saveDataIn.mTimePlayed_M >= 10 ? "" + saveDataIn.mTimePlayed_M : "0" + saveDataIn.mTimePlayed_M);
            }

            if (mImage_Completed)
            {
                // This overrides the earlier validity toggle. State 1 shows the completed image,
                // any state above 1 shows only the extra image, and state 0 hides both.
                mImage_Completed.gameObject.SetActive(saveDataIn.mCompletionState == 1);
            }

            if (mImage_Completed_Extra != null)
            {
                mImage_Completed_Extra.gameObject.SetActive(saveDataIn.mCompletionState > 1);
            }

            cGameChangerTQ.mainMenu_SyncSpineToEntity(mSpineHelper, null, entityIn);
        }
        else if (saveDataIn != null && saveDataIn.isCorrupt())
        {
            if (mText_NewGame)
            {
                mText_NewGame.text = cLanguage.GUI_CORRUPTDATA_GAMESAVESLOTMESSAGE;
            }
        }
        else
        {
            if (mText_NewGame)
            {
                mText_NewGame.text = cLanguage.GUI_MAINMENU_CREATE_NEW_GAME;
            }
        }
    }

    public override void updateManual()
    {
        base.updateManual();

        // The cursor colour is rewritten only on frames where updateLinear returns true.
        if (mPercChanger_FocusAlpha.updateLinear(Time.deltaTime))
        {
            if (mImage_FocusCursor)
            {
                mImage_FocusCursor.color = new Color(mImage_FocusCursor.color.r, mImage_FocusCursor.color.g, mImage_FocusCursor.color.b, mPercChanger_FocusAlpha.mCurrent);
            }
        }
    }
}
