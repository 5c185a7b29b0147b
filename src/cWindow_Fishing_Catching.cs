/*
 * Draws the fish-catching minigame from the controlled entity's fishing data. Each sync sets the
 * line image and prompts by fish state, writes the distance in metres and scrolls the background
 * by distance. It also fills the stamina and line bars and places, rotates and scales the fish
 * sprite. The isFirstTime and syncFishGraphic flags limit one-off work, such as key sprites and
 * the fish image, to the calls that ask for it. A give-up click and a cancel request both go to
 * cFishingGameManager.request_GiveUpCatchingFish.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_Fishing_Catching : cWindow
{
    /// <summary>
    /// Converts the minigame's distance units to displayed metres. For example, 25 units show as
    /// 7.5 m.
    /// </summary>
    public const float DISTANCE_CONVERSION_MULT = 0.3f;

    public Transform mTransform_FishMain;
    public Transform mTransform_FishRotation;
    public Transform mTransform_FishScale;
    public Image mImage_Fish;
    public Image mImage_Line_Taught;
    public Image mImage_Line_Slack;
    public RawImage mRawImage_WaterLine;
    public RawImage mRawImage_Bed;
    public RawImage mRawImage_Parallax;

    public Transform mTransform_Button_GiveUp;

    public TextMeshProUGUI mText_DistanceValue;

    public cGUIProgressBar mProgressBar_FishStamina;
    public cGUIProgressBar mProgressBar_LineStrength;

    public Transform mTransform_FishHeightBoundary_Bottom;
    public Transform mTransform_FishHeightBoundary_Top;
    public Transform mTransform_FishHorizontalBoundary_Left;
    public Transform mTransform_FishHorizontalBoundary_Right;

    public Transform mTransform_CompletePosition;

    public GameObject mGameObject_DeadlockExclaim;
    public GameObject mGameObject_ReelInPrompt;

    //Joypad
    public GameObject mGameObject_JoyPadButtonsMainGameObject;
    public Image mKeySprite_Reel;
    public Image mKeySprite_GiveUp;

    /// <summary>
    /// Recomputed from distance on every sync and not serialized, so no saved value carries over.
    /// </summary>
    [NonSerialized]
    public float mCurrentBackgroundUVOffsetX;

    //Buttons.
    public cGUIButton mButton_GiveUp;

    void Awake()
    {
        mOriginalLocalScale = transform.localScale;

        mWindowType = 1;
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
        mPositionAnchorY = 0.49f;
        windowPosition_Set();


        backdrop_Create(transform.Find("backdrop"), null);


        // Built from a Transform assigned to this component rather than one found by name.
        mButton_GiveUp = button_CreateFromUIImageTransform(mTransform_Button_GiveUp, null, -1, 1);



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

    public void sync(bool isFirstTime, bool syncFishGraphic)
    {
        fullyInit();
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

        // Key sprites are set up only on the first sync, and only when the joypad button group
        // exists.
        if (isFirstTime && mGameObject_JoyPadButtonsMainGameObject != null)
        {
          

            //Setup key sprites for reeling in.
            if (cUtil.isConsole() || mLinkedPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod == 3)
            {
                //Sprites.
                mGameObject_JoyPadButtonsMainGameObject.gameObject.SetActive(true);

                mKeySprite_Reel.sprite = mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_FishingReel();
                mKeySprite_Reel.enabled = mKeySprite_Reel.sprite != null;

                mKeySprite_GiveUp.sprite = mLinkedPlayer.mInputManager_Mem.buttonWrapper_GetSprite_GUI_Cancel();
                mKeySprite_GiveUp.enabled = mKeySprite_GiveUp.sprite != null;

                //No mouse click in joypad mode so we would be stuck with no way to close window!
                if (cUtil.isConsole())
                {
                    mButton_GiveUp.setActive(false);
                }
            }
            else
            {
                mGameObject_JoyPadButtonsMainGameObject.gameObject.SetActive(false);
            }
        }

        //Sync this essentially only once...
        if (syncFishGraphic)
        {
            // Only done when the caller asks for it, because the fish's sprite does not change
            // during a catch.
            mImage_Fish.sprite = lFishingGameData.mMinigame_Catching_FishItemData.mSprite;
        }




        // State 1 shows the slack line with the reel-in prompt, and every other state shows the
        // taut line. SetActive is only called when the active state actually changes.
        if (lFishingGameData.mMinigame_Catching_FishState == 1)
        {
            mImage_Line_Taught.enabled = false;
            mImage_Line_Slack.enabled = true;

            if (!mGameObject_ReelInPrompt.activeSelf)
            {
                mGameObject_ReelInPrompt.SetActive(true);
            }
        }
        else
        {
            mImage_Line_Taught.enabled = true;
            mImage_Line_Slack.enabled = false;

            if (mGameObject_ReelInPrompt.activeSelf)
            {
                mGameObject_ReelInPrompt.SetActive(false);
            }
        }

        if (mImage_Line_Taught.enabled)
        {
            // In state 3 the taut line flickers: red stays at 1 while green and blue follow the
            // fast flicker alpha, so it pulses between red and white. The exclaim object is shown
            // at the same time.
            if (lFishingGameData.mMinigame_Catching_FishState == 3)
            {
                float lCurrentAlpha = cColor.mFlickerColor_Fast.mColor.a;
                mImage_Line_Taught.color = new Color(1f, lCurrentAlpha, lCurrentAlpha);

                if (!mGameObject_DeadlockExclaim.activeSelf)
                {
                    mGameObject_DeadlockExclaim.SetActive(true);
                }
            }
            else
            {
                mImage_Line_Taught.color = Color.white;

                if (mGameObject_DeadlockExclaim.activeSelf)
                {
                    mGameObject_DeadlockExclaim.SetActive(false);
                }
            }
        }
        else
        {
            if (mGameObject_DeadlockExclaim.activeSelf)
            {
                mGameObject_DeadlockExclaim.SetActive(false);
            }
        }


        // At or beyond the maximum distance the text turns red with a "Max!" prefix; otherwise it
        // shows plain metres.
        if (lFishingGameData.mMinigame_Catching_DistanceFromPlayer >= lFishingGameData.mMinigame_Catching_MaxDistanceFromPlayer)
        {
            mText_DistanceValue.text = cTextCol.red("Max! " + cUtil.floatToString1DP(lFishingGameData.mMinigame_Catching_DistanceFromPlayer * DISTANCE_CONVERSION_MULT) + " m");
        }
        else
        {
            mText_DistanceValue.text = cUtil.floatToString1DP(lFishingGameData.mMinigame_Catching_DistanceFromPlayer * DISTANCE_CONVERSION_MULT) + " m";
        }

        //0 distance from player means furthest from player; and distance from player decreases as the time goes by.
        mCurrentBackgroundUVOffsetX = lFishingGameData.mMinigame_Catching_DistanceFromPlayer * (-0.6f);
        // Example: distance 10 gives offset -6 for the bed and water line, and the parallax layer
        // moves at a fifth of that, -1.2.
        mRawImage_Bed.uvRect = new Rect(mCurrentBackgroundUVOffsetX, 0f, 1f, 1f);
        mRawImage_WaterLine.uvRect = mRawImage_Bed.uvRect;
        if (mRawImage_Parallax)
        {
            mRawImage_Parallax.uvRect = new Rect(mCurrentBackgroundUVOffsetX * 0.2f, 0f, 1f, 1f);
        }





        //Change progress bars.
        //Because the fish might fight back and win, this value that goes near or at 0ish can go up again!
        mProgressBar_FishStamina.setImmediate(lFishingGameData.mMinigame_Catching_FishStamina);
        // Both bars are set directly every sync, without animating.
        mProgressBar_LineStrength.setImmediate(lFishingGameData.mMinigame_Catching_LineHP);

        //Change transform.
        mTransform_FishScale.localScale = new Vector2(1f, 1f);

        //Apply the small random rotation changes.
        float addRandomRotation = lFishingGameData.mMinigame_Catching_PercChanger_FishRotation_Random.mCurrent * 22f;
        // The fish is tilted -45° plus up to 22° per unit of the random changer. For example,
        // mCurrent 0.5 gives -34°.
        mTransform_FishRotation.rotation = Quaternion.AngleAxis(-45f + addRandomRotation, Vector3.forward);


        //How close or far the fish is to us. If far, then shrink.
        float lFishSizeMultStart = 0.5f;
        // Scale runs from 0.5 up. Example: size 0.3 gives 0.8, and a direction scale of -1 makes
        // the fish (-0.8, 0.8), mirrored horizontally.
        float lFishPercMult = lFishSizeMultStart + lFishingGameData.mMinigame_Catching_FishSizeMult_0To1;
        mTransform_FishScale.localScale = new Vector2(lFishingGameData.mMinigame_Catching_PercChanger_FishDirectionScaleX.mCurrent * lFishPercMult, lFishPercMult);


        //Fish is running over to the complete position.
        if (lFishingGameData.mMinigame_Catching_FishState == 4)
        {
            Vector3 lFishToCompletePositionDirection = mTransform_CompletePosition.position - mTransform_FishMain.position;
            float lMagnitude = lFishToCompletePositionDirection.magnitude;
           

            // The fish stops once within ENTITY_AUTOMOVE_DISTANCECHECK. Dividing by the magnitude
            // turns the offset into a unit direction.
            if (lMagnitude > cGameSettings.ENTITY_AUTOMOVE_DISTANCECHECK)
            {
                lFishToCompletePositionDirection /= lMagnitude;

                // The step is 540.25 × deltaTime × the generic timer multiplier, about 8.6 units
                // at 0.016 s and multiplier 1. So the speed holds only when sync runs once per
                // frame.
                float lFishMoveSpeed = 540.25f;
                mTransform_FishMain.position = new Vector2(
                mTransform_FishMain.position.x + lFishToCompletePositionDirection.x * (Time.deltaTime * cGameTimer.mTimerMult_Generic * lFishMoveSpeed),
                mTransform_FishMain.position.y + lFishToCompletePositionDirection.y * (Time.deltaTime * cGameTimer.mTimerMult_Generic * lFishMoveSpeed));
            }

            return;
        }


        //Change position of fish sprite when fish is being normally affected.
        mTransform_FishMain.position = new Vector2(
            mTransform_FishHorizontalBoundary_Left.position.x + (mTransform_FishHorizontalBoundary_Right.position.x - mTransform_FishHorizontalBoundary_Left.position.x) * lFishingGameData.mMinigame_Catching_PercChanger_FishHorizontal_Random.mCurrent,
            mTransform_FishHeightBoundary_Bottom.position.y + (mTransform_FishHeightBoundary_Top.position.y - mTransform_FishHeightBoundary_Bottom.position.y) * lFishingGameData.mMinigame_Catching_PercChanger_FishHeight_Random.mCurrent
        );


    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        if (bIn == mButton_GiveUp)
        {
            cFishingGameManager.request_GiveUpCatchingFish(mLinkedPlayer);
            return true;
        }

        return false;
    }

    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        // Back or cancel gives up the catch just as the give-up button does.
        cFishingGameManager.request_GiveUpCatchingFish(mLinkedPlayer);
    }
}
