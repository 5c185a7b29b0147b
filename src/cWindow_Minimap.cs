/*
 * Shows a cropped, camera-centred window of the current map texture, a fading region or floor
 * label, time-of-day text and, on mobile, a set of touch buttons. fullyInit finds the child UI
 * once, and sync calls it lazily. setFromMapIndex picks the map sprite, which is stored on the
 * fullmap window's image and shared with it, then sets the UV window size and calls sync. sync
 * moves the crop and decides the label text and fade target, while updateManual2 advances the fade
 * and refreshes the time text every frame. Awake publishes the static instance and OnDestroy
 * clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_Minimap : cWindow
{
    /// <summary>
    /// Runs before fullyInit, so the static instance is available to other code as soon as Unity
    /// has created this window.
    /// </summary>
    private void Awake()
    {
        mOriginalLocalScale = this.transform.localScale;

        mSpecificClassInstance = this;
        mWindowType = 0;	
    }

    /// <summary>
    /// Only its local Y is used: notify_MoveTo2PlayerPosition shifts the window down by the
    /// absolute value of that offset, scaled to the GUI.
    /// </summary>
    public Transform mTransform_2PlayerPosition;

    //! STATIC FIELDS ----------
    public static cWindow_Minimap mSpecificClassInstance; //Only accessable if unity has opened this window first.

    //! PRIVATE FIELDS -------------
    cGUIButton mButton_Expand;

    public RawImage mRawImage_Map;
    Image mImage_RedDot;

    TextMeshProUGUI mTime_HM_TMP;
    TextMeshProUGUI mTime_Day_TMP;
    TextMeshProUGUI mRegion_TMP;
    Image mRegion_Backdrop;
    /// <summary>
    /// Drives the alpha of the region label; updateManual2 advances it linearly and copies mCurrent
    /// into mRegion_FadeColor.
    /// </summary>
    cPercChanger mRegion_PercChanger_Fade = new cPercChanger(0, 1.3f);
    /// <summary>
    /// One colour is shared by the text and the backdrop, so changing its alpha and assigning it to
    /// both makes them fade together.
    /// </summary>
    Color mRegion_FadeColor = new Color(1, 1, 1, 0);
    /// <summary>
    /// The region last written to the label, compared by reference with
    /// DBPOI.mCurrentlyInsideRegion; setting it to null forces the next sync to rewrite the label.
    /// </summary>
    public cPOIData mRegion_CurrentlySynced;
    public TextMeshProUGUI mText_Debug;

    /// <summary>
    /// Size of the visible crop in normalized texture coordinates, set by setFromMapIndex; the
    /// halves centre the crop on the camera.
    /// </summary>
    float mUV_W, mUV_H, mUV_WHalf, mUV_HHalf;
    /// <summary>
    /// Texture size in pixels, read once in fullyInit from the texture the raw image holds at that
    /// time; sync divides the camera's map position by these.
    /// </summary>
    float mPixelsInMapImageX, mPixelsInMapImageY;

    public Image mImage_KeySprite;
    /// <summary>
    /// Static cache of the world map sprite, shared by every instance and kept across instances;
    /// loaded by getWorldMapSprite or filled by setFromMapIndex.
    /// </summary>
    [System.NonSerialized] static Sprite mWorldMapSprite;
    /// <summary>
    /// Last roguelike floor written to the label; -1 differs from every floor, including floor 0,
    /// so the first sync always writes the text.
    /// </summary>
    public int mPreviousSyncedRogueInt = -1;

    //! FULLY_INIT FIELDS ----------
    public GameObject mGameObject_MobileButtons;
    public cGUIButton mMobileButton_CharacterToggle;
    public Transform mT_MobileButton_CharacterToggle;
    public cGUIButton mMobileButton_Jump;
    public Transform mT_MobileButton_Jump;
    public cGUIButton mMobileButton_Settings;
    public Transform mT_MobileButton_Settings;
    public cGUIButton mMobileButton_Inventory;
    public Transform mT_MobileButton_Inventory;
    public cGUIModule_MobileInteraction mMobileInteraction;

    //! PUBLIC VIRTUAL -------
    public override void fullyInit()
    {
        // sync calls this every time, so the flag is set first and later calls return at once.
        if (mHasFullyInit) { return; }
        mHasFullyInit = true;

        if (mText_Debug)
        {
            mText_Debug.gameObject.SetActive(false);
        }

        // The anchors must be set before windowPosition_Set, which places the window from them.
        mPositionAnchorX = 1;
        mPositionAnchorY = 0;
        windowPosition_Set();

        //Variables.
        mButton_Expand = button_CreateFromUIImageTransform(transform.Find("imageMiniButton"), null);

        // The red dot and the map are looked up without null checks, unlike the optional Region
        // and Time children below.
        Transform _t = transform.Find("imageRedDot");
        mImage_RedDot = _t.GetComponent<Image>();

        _t = transform.Find("rawImageMap");
        mRawImage_Map = _t.GetComponent<RawImage>();
        // Requires a texture to be assigned to the raw image already, since its size becomes the
        // divisor for the UV maths.
        mPixelsInMapImageX = mRawImage_Map.texture.width;
        mPixelsInMapImageY = mRawImage_Map.texture.height;

        //Region.
        _t = transform.Find("Region");

        if (_t)
        {
            mRegion_Backdrop = _t.GetChild(0).GetComponent<Image>();
            mRegion_TMP = _t.transform.GetChild(1).GetComponent<TextMeshProUGUI>();

            // The label starts fully transparent; sync and the fade reveal it later.
            mRegion_FadeColor.a = 0;
            mRegion_TMP.color = mRegion_FadeColor;
            mRegion_Backdrop.color = mRegion_FadeColor;
        }

        //Time.
        _t = transform.Find("Time");

        if (_t)
        {
            // Child 1 holds the hour and minute text; child 2, the day text, exists only if there
            // are more than two children.
            mTime_HM_TMP = _t.transform.GetChild(1).GetComponent<TextMeshProUGUI>();

            if (_t.transform.childCount > 2)
            {
                mTime_Day_TMP = _t.transform.GetChild(2).GetComponent<TextMeshProUGUI>();
            }
        }

        //Mobile.
        if (cUtil.isMobile())
        {
            // The mobile buttons are shown and wrapped only on mobile; each is null-checked, so a
            // prefab can leave any of them out.
            if (mGameObject_MobileButtons != null) { mGameObject_MobileButtons.SetActive(true); }

            if (mT_MobileButton_CharacterToggle != null)
            {
                mMobileButton_CharacterToggle = button_CreateFromUIImageTransform(mT_MobileButton_CharacterToggle, null);
            }
            if (mT_MobileButton_Jump != null)
            {
                mMobileButton_Jump = button_CreateFromUIImageTransform(mT_MobileButton_Jump, null);
            }
            if (mT_MobileButton_Settings != null)
            {
                mMobileButton_Settings = button_CreateFromUIImageTransform(mT_MobileButton_Settings, null);
            }
            if (mT_MobileButton_Inventory != null)
            {
                mMobileButton_Inventory = button_CreateFromUIImageTransform(mT_MobileButton_Inventory, null);
            }
            if (mMobileInteraction != null)
            {
                mMobileInteraction.fullyInit(this);
            }
        }
        else
        {
            if (mGameObject_MobileButtons != null) { mGameObject_MobileButtons.SetActive(false); }
        }

        //Misc.
        buttons_RecalcAllPixelSizes();
        // This can switch the mobile buttons off again, depending on the default input type.
        syncKeySprites(cInputManager.getDefaultInputType(this));

        //Optional Layout.
        initLayout();
    }
    /// <summary>
    /// Console builds swap the button icon for the platform's minimap sprite, PC and mobile destroy
    /// it, and any other platform leaves it as it is.
    /// </summary>
    public void initLayout()
    {
        if (cUtil.isPS4() || cUtil.isXboxOne() || cUtil.isNintendoSwitch())
        {
            Transform _t = gameObject.transform.Find("buttonIcon");
            if (_t)
            {
                Image _imgToReplace = _t.GetComponent<Image>();
                _imgToReplace.sprite = cPlatform.mSprite_ButtonDefined_Minimap;
            }
        }
        else if (cUtil.isPC())
        {
            Transform _t = gameObject.transform.Find("buttonIcon");
            if (_t)
            {
                Destroy(_t.gameObject);
            }
        }
        else if (cUtil.isMobile())
        {
            Transform _t = gameObject.transform.Find("buttonIcon");
            if (_t)
            {
                Destroy(_t.gameObject);
            }
        }
    }
    void OnDestroy()
    {
        // Clears the static pointer only if it still points at this instance, so a newer instance
        // is not unregistered.
        if (mSpecificClassInstance == this) { mSpecificClassInstance = null; }
    }

    /// <summary>
    /// In roguelike mode away from the hub, the cache is replaced by the rogue map sprite on every
    /// call, whatever loadIfNull is. Otherwise it loads from Resources only when the cache is empty
    /// and loadIfNull is true.
    /// </summary>
    public Sprite getWorldMapSprite(bool loadIfNull)
    {
        if (cGameSettings.MODE_ROGUELIKE && cRogueManager.isOnHubWorld() == false)
        {
            mWorldMapSprite = cRogueManager.mMapTexture_Sprite;
        }
        else if ((mWorldMapSprite == null) & loadIfNull)
        {
            // The index is zero-padded to two digits: index 7 gives "Map_Graphics/07_terrain", and
            // index 12 gives "Map_Graphics/12_terrain".
            mWorldMapSprite = cUtil.sprite_LoadFromResources("Map_Graphics/" + (DBMap.mWorldMapIndex < 10 ? "0" + DBMap.mWorldMapIndex : ("" + DBMap.mWorldMapIndex)) + "_terrain");
        }

        return mWorldMapSprite;
    }
    /// <summary>
    /// Initializes the fullmap window first, because its image holds the chosen sprite and the
    /// minimap's raw image takes that sprite's texture.
    /// </summary>
    public void setFromMapIndex(cMapData mapDataIn)
    {
        cWindow_Fullmap.mSpecificClassInstance.fullyInit();

        if (cGameSettings.MODE_ROGUELIKE && cRogueManager.isOnHubWorld() == false)
        {
            cWindow_Fullmap.mSpecificClassInstance.mImage_Map.sprite = cRogueManager.mMapTexture_Sprite;
        }
        else
        {
            if (!cGameSettings.MODE_ROGUELIKE && mWorldMapSprite != null && mapDataIn.mBaseType == DBMap.BASETYPE_OVERWORLD)
            {
                cWindow_Fullmap.mSpecificClassInstance.mImage_Map.sprite = mWorldMapSprite;
            }

            cWindow_Fullmap.mSpecificClassInstance.mImage_Map.sprite = cUtil.sprite_LoadFromResources("Map_Graphics/" + (mapDataIn.mIndexInDatabase < 10 ? "0" + mapDataIn.mIndexInDatabase : ("" + mapDataIn.mIndexInDatabase)) + "_terrain");

            // The first overworld map loaded outside roguelike mode is cached, so
            // getWorldMapSprite can return it without loading it again.
            if (!cGameSettings.MODE_ROGUELIKE && mWorldMapSprite == null && mapDataIn.mBaseType == DBMap.BASETYPE_OVERWORLD)
            {
                mWorldMapSprite = cWindow_Fullmap.mSpecificClassInstance.mImage_Map.sprite;
            }
        }

        // A missing sprite leaves the raw image with a null texture.
        mRawImage_Map.texture = (cWindow_Fullmap.mSpecificClassInstance.mImage_Map.sprite) ? cWindow_Fullmap.mSpecificClassInstance.mImage_Map.sprite.texture : null;

        if (mapDataIn.mBaseType == DBMap.BASETYPE_OVERWORLD)
        {
            mRawImage_Map.color = new Color(1, 1, 1, 0.8f);
            mUV_W = 0.1f;
            // Scaling the height by the rect's aspect ratio keeps map pixels square. Example: a
            // rect 200 wide and 150 high gives mUV_H = 0.75 × 0.1 = 0.075, with halves of 0.05 and
            // 0.0375.
            mUV_H = mRawImage_Map.rectTransform.rect.height / mRawImage_Map.rectTransform.rect.width * mUV_W; //Need to base our UV off of the width to determine height in uv-land.
            mUV_WHalf = mUV_W * 0.5f;
            mUV_HHalf = mUV_H * 0.5f;

            mImage_RedDot.rectTransform.localScale = new Vector2(1, 1);
        }
        else
        {
            mRawImage_Map.color = new Color(1, 1, 1, 0.8f);
            // Other map types show 7.5% of the texture width instead of 10%, so they appear more
            // zoomed in.
            mUV_W = 0.075f;
            mUV_H = mRawImage_Map.rectTransform.rect.height / mRawImage_Map.rectTransform.rect.width * mUV_W;
            mUV_WHalf = mUV_W * 0.5f;
            mUV_HHalf = mUV_H * 0.5f;

            // Scaling the dot by 1/0.75 ≈ 1.33 matches the zoom ratio 0.1/0.075.
            mImage_RedDot.rectTransform.localScale = new Vector2(1, 1) / 0.75f;
        }

        // Passing true treats the change like an area change, so the region label is reset and
        // fades in again.
        sync(true);
    }

    public override void onActivated()
    {
    }
    public override void onDeactivated()
    {
    }

    //! PUBLIC MINIMAP COMMANDS -------
    public void notify_MoveTo2PlayerPosition()
    {
        // Recomputes the base position from the current resolution first, so the shifted target
        // starts from an up-to-date position.
        windowPosition_Set_AutoFromScreenResolutionChange();
        if (mTransform_2PlayerPosition)
        {
            Vector2 v = mOnScreenPosition_FromWindowPositionSet;
            v.y -= Mathf.Abs(mTransform_2PlayerPosition.transform.localPosition.y) * cGameSettings.GUI_SUBSCALE * cGameSettings.GUI_SCREENSIZESCALE_1OVER;
            windowPosition_SetAutoMove(v);
        }
    }
    public void notify_MoveToOriginalPosition()
    {
        // Moves back only when a two-player anchor exists, matching the condition under which
        // notify_MoveTo2PlayerPosition moved the window away.
        windowPosition_Set_AutoFromScreenResolutionChange();
        if (mTransform_2PlayerPosition)
        {
            Vector2 v = mOnScreenPosition_FromWindowPositionSet;
            windowPosition_SetAutoMove(v);
        }
    }

    /// <summary>
    /// Input type 2 hides the key hint and shows the mobile buttons only on mobile. Any other type
    /// hides the mobile buttons and shows the main player's map button sprite, and disables the
    /// hint if that sprite is null. Pixel sizes are recalculated afterwards because button
    /// visibility may have changed.
    /// </summary>
    public void syncKeySprites(int inputTypeIn)
    {
        if (inputTypeIn == 2)
        {
            if (mImage_KeySprite != null)
            {
                mImage_KeySprite.enabled = false;
            }

            if (mGameObject_MobileButtons != null)
            {
                mGameObject_MobileButtons.SetActive(cUtil.isMobile());
            }
        }
        else
        {
            if (mGameObject_MobileButtons != null)
            {
                mGameObject_MobileButtons.SetActive(false);
            }

            if (mImage_KeySprite != null)
            {
                mImage_KeySprite.sprite = cPlayer.getMainPlayer().mInputManager_Mem.buttonWrapper_GetSprite_Map();
                mImage_KeySprite.enabled = (mImage_KeySprite.sprite != null);
            }
        }

        buttons_RecalcAllPixelSizes();
    }

    public void sync_IfPOIIs(cPOIData poiIn)
    {
        // Refreshes the label text, for example a new prosperity percentage, without the
        // area-change reset that would hide it.
        if (poiIn == mRegion_CurrentlySynced)
        {
            sync(false, true);
        }
    }
    /// <summary>
    /// The crop is centred on cCamera.mMapPosition. Example: position (512, 256) on a 1024×1024
    /// texture with a 0.1 × 0.075 crop gives x = 0.5 − 0.05 = 0.45 and y = 1 − 0.25 − 0.0375 =
    /// 0.7125. The 1 − term converts a map Y measured from the top into a texture V measured from
    /// the bottom.
    /// </summary>
    public void sync(bool hasChangedAreaFromScreenFade, bool forceUpdateRegionInfo = false)
    {
        // An inactive window does nothing; the next sync after activation brings it up to date.
        if (!mIsActive) { return; }

        fullyInit();

        //Map.
        mRawImage_Map.uvRect = new Rect(cCamera.mMapPosition.mX / mPixelsInMapImageX - mUV_WHalf, 1 - (cCamera.mMapPosition.mY / mPixelsInMapImageY) - mUV_HHalf, mUV_W, mUV_H);

        //Region.
        if (mRegion_TMP)
        {
            if (cGameSettings.MODE_ROGUELIKE)
            {
                // In roguelike mode the label changes only when the floor changes: floor 0 reads
                // "Sanctuary" and floor N reads "Floor N".
                if (mPreviousSyncedRogueInt != cRogueManager.mCurrentFloor)
                {
                    mPreviousSyncedRogueInt = cRogueManager.mCurrentFloor;

                    mRegion_TMP.text = cTextCol.underline_Gold(cRogueManager.mCurrentFloor == 0 ? "Sanctuary" : ("Floor " + cRogueManager.mCurrentFloor));
                    mRegion_PercChanger_Fade.setTarget(1);
                }
            }
            else
            {
                // On a screen-fade area change, the alpha snaps to 0 and the synced region is
                // cleared, so the check below rewrites the label and fades it in.
                if (hasChangedAreaFromScreenFade)
                {
                    mRegion_PercChanger_Fade.setCurrentAndTarget_AsSame(0);
                    mRegion_FadeColor.a = 0;
                    mRegion_TMP.color = mRegion_FadeColor;
                    mRegion_Backdrop.color = mRegion_FadeColor;

                    mRegion_CurrentlySynced = null;
                }

                if (mRegion_CurrentlySynced != DBPOI.mCurrentlyInsideRegion || forceUpdateRegionInfo)
                {
                    mRegion_CurrentlySynced = DBPOI.mCurrentlyInsideRegion;

                    // A null region or one of type 8 fades the label out and leaves the old text
                    // in place.
                    if (mRegion_CurrentlySynced != null && mRegion_CurrentlySynced.mType != 8) //Valid region, display.
                    {
                        string _str = cTextCol.underline_Gold(cTextCol.size_Header1(cTextCol.gold(mRegion_CurrentlySynced.mLanguage.getName())));

                        if (mRegion_CurrentlySynced.mProsperityData != null)
                        {
                            // Type 6 shows a completion figure and other types show prosperity.
                            // The fraction is truncated to a whole percent: 0.456 gives 45%.
                            if (mRegion_CurrentlySynced.mType == 6)
                            {
                                _str += "\n" + cLanguage.GUI_MINIMAP_COMPLETE + ": " + ((int)(mRegion_CurrentlySynced.mProsperityData.mValue.mCurrent * 100)) + "%"; ;
                            }
                            else
                            {
                                _str += "\n" + cLanguage.GUI_MINIMAP_PROSPERITY + ": " + ((int)(mRegion_CurrentlySynced.mProsperityData.mValue.mCurrent * 100)) + "%"; ;
                            }
                        }

                        mRegion_TMP.text = _str;
                        mRegion_PercChanger_Fade.setTarget(1);
                    }
                    else //Invalid, don't display.
                    {
                        mRegion_PercChanger_Fade.setTarget(0);
                    }
                }
            }
        }
    }

    //! PUBLIC VIRTUAL -------
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // Clicks from the L1 or R1 shoulder buttons are not consumed.
        if (clickInfoIn.mJoypad_L1 || clickInfoIn.mJoypad_R1) { return false; }
        if (clickInfoIn.mSourcePlayer != null && !clickInfoIn.mSourcePlayer.mInputManager_Mem.canDoPassiveInteraceGameButtonClick()) { return false; }

        if (bIn == mButton_Expand)
        {
            cAudioSFX.play(cAudioSFXTQ.sGUI_PageTurn, 1);
            cWindow_Fullmap.mSpecificClassInstance.setActive_Context_Normal(clickInfoIn.mSourcePlayer, null);

            return true;
        }
        //Mobile.
        else if (bIn == mMobileButton_CharacterToggle)
        {
            // Returns true even when the condition fails, so the click is consumed either way.
            if (clickInfoIn.mSourcePlayer != null && clickInfoIn.mSourcePlayer.mInputManager_Mem.canDoPassiveInteraceGameButtonClick() && mLinkedPlayer != null)
            {
                cGameChanger.companion_ToggleControlling(clickInfoIn.mSourcePlayer);
            }
            return true;
        }
        else if (bIn == mMobileButton_Jump)
        {
            if (clickInfoIn.mSourcePlayer != null && clickInfoIn.mSourcePlayer.mInputManager_Mem.canDoPassiveInteraceGameButtonClick())
            {
                // Mounted entities dismount. Otherwise a roll is requested only while the movement
                // vector is non-zero, and a jump press with no movement does nothing.
                if (clickInfoIn.mSourcePlayer.mCurrentlyControllingEntity != null && clickInfoIn.mSourcePlayer.mCurrentlyControllingEntity.isInMount())
                {
                    cGameChanger.mount_RequestExit(clickInfoIn.mSourcePlayer.mCurrentlyControllingEntity);
                }
                else if (clickInfoIn.mSourcePlayer.mCurrentlyControllingEntity != null && clickInfoIn.mSourcePlayer.mInputManager_Mem.mMovementVector.magnitude > 0)
                {
                    clickInfoIn.mSourcePlayer.mCurrentlyControllingEntity.roll_Player_RequestRoll(clickInfoIn.mSourcePlayer.mCurrentlyControllingEntity.mControlledByPlayer.mInputManager_Mem.mMovementVector);
                }
            }
            return true;
        }
        else if (bIn == mMobileButton_Settings)
        {
            if (clickInfoIn.mSourcePlayer != null && clickInfoIn.mSourcePlayer.mInputManager_Mem.canDoPassiveInteraceGameButtonClick() && mLinkedPlayer != null)
            {
                cWindow_Options.mSpecificClassInstance.setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(true, clickInfoIn.mSourcePlayer);
            }
            return true;
        }
        else if (bIn == mMobileButton_Inventory)
        {
            if (clickInfoIn.mSourcePlayer != null && clickInfoIn.mSourcePlayer.mInputManager_Mem.canDoPassiveInteraceGameButtonClick() && mLinkedPlayer != null)
            {
                mLinkedPlayer.mPlayerWindow.requestWindow_PlayerMenu();
            }
            return true;
        }
        else if (mMobileInteraction != null)
        {
            // mButton and mButton_Type are parallel arrays: the index of the matched button
            // selects its interaction type.
            for (int i = 0; i < mMobileInteraction.mButton.Length; i++)
            {
                if (bIn == mMobileInteraction.mButton[i])
                {
                    if (mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null && mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mInteractionManager != null)
                    {
                        mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mInteractionManager.interaction_RequestProcess_FromMobileButton(mMobileInteraction.mButton_Type[i]);
                    }
                    return true;
                }
            }
        }

        // Unrecognized buttons return false, so the click is left for other handlers.
        return false;
    }
    public override void updateManual2()
    {
        // The colour is reassigned only when updateLinear returns true.
        if (mRegion_PercChanger_Fade.updateLinear(Time.deltaTime))
        {
            mRegion_FadeColor.a = mRegion_PercChanger_Fade.mCurrent;
            mRegion_TMP.color = mRegion_FadeColor;
            mRegion_Backdrop.color = mRegion_FadeColor;
        }

        // The time-of-day manager writes into these texts every frame; either text may be missing
        // from the prefab.
        if (mTime_HM_TMP)
        {
            cTimeOfDayManager.toString_HourMinute(mTime_HM_TMP);
        }
        if (mTime_Day_TMP)
        {
            cTimeOfDayManager.toString_Day(mTime_Day_TMP);
        }
    }
}
