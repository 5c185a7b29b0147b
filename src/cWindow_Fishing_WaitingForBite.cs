/*
 * Shows the prompt while the fishing minigame waits for a bite. sync sets the reel button's input
 * sprite, then sets the prompt text from the fishing state. The window has no buttons and never
 * handles clicks.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_Fishing_WaitingForBite : cWindow
{
    public TextMeshProUGUI mText_Reel;
    public Image mImage_Reel_ButtonLabel;

    void Awake()
    {
        mOriginalLocalScale = transform.localScale;

        mWindowType = 0;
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

    }

    public override void onDeactivated()
    {

    }

    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        return null;
    }
    void joypad_SetupMapping()
    {
    }

    public void sync()
    {
        fullyInit();
        // The sprite is updated before the entity checks, so it refreshes whenever a player is
        // linked, even without fishing data. The image is hidden when no sprite is returned.
        if (mImage_Reel_ButtonLabel && mLinkedPlayer != null)
        {
            mImage_Reel_ButtonLabel.sprite = mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_FishingReel();
            mImage_Reel_ButtonLabel.enabled = mImage_Reel_ButtonLabel.sprite != null;
        }
        

        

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

        // State 3 shows "Reel" and state 4 shows the localized pull text. Any other state leaves
        // the previous text unchanged.
        if (lFishingGameData.mCurrentState == 3)
        {
            mText_Reel.text = "Reel";
        }
        else if (lFishingGameData.mCurrentState == 4)
        {
            mText_Reel.text = cLanguage.FISHING_BUTTON_WAITINFORBITE_PULL;
        }


    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        return false;
    }
}
