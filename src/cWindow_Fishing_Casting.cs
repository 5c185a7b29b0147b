/*
 * Shows a single casting-power progress bar while the fishing minigame is casting. sync reads
 * mMinigame_PercChanger_CastingPower.mCurrent from the controlled entity's fishing data. It sets
 * the bar either with setImmediate or with set. The window has no buttons, and no click is ever
 * handled.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_Fishing_Casting : cWindow
{
    public cGUIProgressBar mProgressBar_CastingPower;

    void Awake()
    {
        mOriginalLocalScale = transform.localScale;

        mWindowType = 0;

        mForceAffect2PlayerwindowEvenIfPassive = true;
    }

    void Start()
    {
        gameObject.SetActive(false);
    }

    public override void fullyInit()
    {
        if (mHasFullyInit)
        {
            return;
        }
        mHasFullyInit = true;

        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 0.8f;
        windowPosition_Set();


        backdrop_Create(transform.Find("backdrop"), null);



        buttons_RecalcAllPixelSizes();

        joypad_SetupMapping();
    }

    public override void onActivated()
    {
        // The bar is switched on each time the window activates.
        mProgressBar_CastingPower.setActive(true);
    }

    public override void onDeactivated()
    {
        
    }

    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        // Nothing is focusable, so the joypad gets no default button.
        return null;
    }
    void joypad_SetupMapping()
    {
    }

    public void sync(bool immediately)
    {
        fullyInit();
        // With no linked player, controlled entity, player data or fishing data, the bar keeps its
        // previous value.
        if (mLinkedPlayer == null ||
            mLinkedPlayer.mCurrentlyControllingEntity == null ||
            mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData == null)
        {
            return;
        }

        cFishingGameData lFishingGameData = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mFishingGameData;

        if (lFishingGameData == null)
        {
            return;
        }

        // The caller chooses setImmediate or set, for example setImmediate for a first frame and
        // set for later updates.
        if (immediately)
        {
            mProgressBar_CastingPower.setImmediate(lFishingGameData.mMinigame_PercChanger_CastingPower.mCurrent);
        }
        else
        {
            mProgressBar_CastingPower.set(lFishingGameData.mMinigame_PercChanger_CastingPower.mCurrent);
        }
        


    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        return false;
    }
}
