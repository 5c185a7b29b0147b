/*
 * Runs a full-screen map window that shows the map image with the player's cursor and, depending
 * on the requested context, point-of-interest icons, fishing-area markers, quest markers or
 * dungeon ladders, and lets the player zoom and pan. Callers open it through one of the
 * setActive_Context_* methods, which store the linked player and context, activate the window and
 * then call sync. sync runs fullyInit lazily, hides and refills the cursor sets, and on a first
 * sync sets the zoom limits and centres the image. Each frame Update calls zoom_Update, which
 * animates zoom and pans from a touch captured in onBackdropClicked or from the player's GUI
 * movement vector. Activation sets a game-timer pause condition, and deactivation clears it,
 * resets the context and restores any swapped map sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_Fullmap : cWindow
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy only while it still points at this object.
    /// </summary>
    public static cWindow_Fullmap mSpecificClassInstance = null;
    public Image mImage_Map = null;
    public Transform mTransform_ButtonClose = null;
    public Transform mTransform_ButtonContext_Places = null;
    public Transform mTransform_ButtonContext_Fishing = null;

    public Transform mTransform_Cursor_Player = null;
    public Transform mTransform_Cursor_QuestTarget = null;
    public Transform mTransform_Cursor_QuestOrigin = null;

    public Transform mTransform_CursorSet_POI = null;
    public Transform mTransform_CursorSet_FishingArea = null;
    [NonSerialized]
    public float mMapWindowSizeX;
    [NonSerialized]
    public float mMapWindowSizeY;
    [NonSerialized]
    public float mMapWindowSizeXHalf;
    [NonSerialized]
    public float mMapWindowSizeYHalf;
    [NonSerialized]
    public float mPixelsInMapImageX;
    [NonSerialized]
    public float mPixelsInMapImageY;

    public cGUIButton mButton_Close = null;
    public cGUIButton mButton_Context_Places = null;
    public cGUIButton mButton_Context_Fishing = null;

    public cGUIButton mButton_ZoomPlus;
    public Transform mT_Button_ZoomPlus = null;
    public cGUIButton mButton_ZoomMinus;
    public Transform mT_Button_ZoomMinus = null;

    public cGUIButton mButton_IconsShow;
    public Transform mT_Button_IconsShow = null;

    /// <summary>
    /// Created in fullyInit; the quest cursors stay null when their transforms are not assigned,
    /// and every use checks for that.
    /// </summary>
    cGUIButton_MapCursor mCursor_Me = null;
    cGUIButton_MapCursor mCursor_QuestTarget = null;
    cGUIButton_MapCursor mCursor_QuestOrigin = null;
    /// <summary>
    /// Captured before any zoom; on a first sync the player cursor is rescaled from it by 1 /
    /// mFullMap_ZoomMult.
    /// </summary>
    Vector2 mCursor_Me_OriginalScale;

    cGUIModule_FullMapCursorSet mCursorSet_POI = null;
    cGUIModule_FullMapCursorSet mCursorSet_FishingArea = null;

    /// <summary>
    /// Compared by reference in sync_CanDisplayPOI; null means nothing is excluded.
    /// </summary>
    private cPOIData[] mExcludePOIData = null;
    private cPOIData mPOI_QuestTarget;
    private cPOIData mPOI_QuestOrigin;

    /// <summary>
    /// mContext_Requested picks which cursors sync fills, which buttons are visible and what a
    /// cursor click does.
    /// </summary>
    public const int CONTEXT_NORMAL = 0;
    public const int CONTEXT_FASTTRAVEL = 1;
    public const int CONTEXT_FISHINGMAP = 2;
    public const int CONTEXT_QUESTMARKER = 3;
    public int mContext_Requested = CONTEXT_NORMAL;

    /// <summary>
    /// Holds the sprite that the quest-marker context replaced with the world map; onDeactivated
    /// puts it back and clears it.
    /// </summary>
    Sprite mSprite_Backup_RevertBackToOnDeactivate = null;

    private bool mShowIcons = true;

    /// <summary>
    /// Zoom bounds and per-step multiplier; a first sync replaces them through zoom_SetMinMax with
    /// values from the current map data.
    /// </summary>
    private float mZoomManual_Min = 0.5f;
    private float mZoomManual_Max = 1f;
    private float mZoomManual_ModMult = 1f;
    /// <summary>
    /// Holds current and target zoom; zoom_Modify sets the target and zoom_Update moves the current
    /// value toward it with updateLinear.
    /// </summary>
    private cPercChanger mZoomManual_PercChanger = new cPercChanger(1f, 2f, 0f);
    /// <summary>
    /// Image position recorded after the first-sync centring; zoom_Modify snaps back to it when the
    /// target reaches the minimum.
    /// </summary>
    private Vector3 mZoom_Movement_Orig;
    /// <summary>
    /// Raw step before mZoomManual_ModMult: with a zoom multiplier of 2 the step is 0.7 * 0.5 =
    /// 0.35 per click.
    /// </summary>
    private const float ZOOM_MOD_PER_CLICK = 0.7f;
    private const float ZOOM_MOVEMENT_SPEED = 70f;
    /// <summary>
    /// Touch deltas are already per-frame screen distances, so this speed is not multiplied by
    /// deltaTime, unlike the stick speed above.
    /// </summary>
    private const float ZOOM_MOVEMENT_SPEED_TOUCH = 0.07f;
    /// <summary>
    /// Set by onBackdropClicked and cleared when the touch ends or the window deactivates; while
    /// set it overrides stick panning.
    /// </summary>
    private cTouch mCurrentTouch_Pan;
    private Vector2 mCurrenttouch_PreviousPos;

    /// <summary>
    /// Awake runs before any Start, so the static instance and original scale are in place before
    /// other objects look the window up.
    /// </summary>
    void Awake()
    {
        mOriginalLocalScale = transform.localScale;
        mSpecificClassInstance = this;
        mWindowType = eGUIWindow.Fullscreen;
        mSmartBox_ShouldBeToTheLeft = true;
    }

    /// <summary>
    /// Hides the window right after setup, so it stays closed until a setActive_Context_* call
    /// opens it.
    /// </summary>
    void Start()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Guarded by mHasFullyInit, so the call at the top of every sync does the work once.
    /// Measurements are read before the cursor sets are built, and every button exists before pixel
    /// sizes are computed and joypad_SetupMapping uses them.
    /// </summary>
    public override void fullyInit()
    {
        if (mHasFullyInit)
        {
            return;
        }
        mHasFullyInit = true;

        mPositionAnchorX = 0.5f;
        mPositionAnchorY = 0.5f;
        windowPosition_Set();

        backdrop_Create(transform.Find("backdrop"));

        // Reads the texture of whichever sprite is assigned at first init.
        mPixelsInMapImageX = mImage_Map.sprite.texture.width;
        mPixelsInMapImageY = mImage_Map.sprite.texture.height;

        mMapWindowSizeX = mImage_Map.rectTransform.rect.width;
        mMapWindowSizeY = mImage_Map.rectTransform.rect.height;
        mMapWindowSizeXHalf = mMapWindowSizeX * 0.5f;
        mMapWindowSizeYHalf = mMapWindowSizeY * 0.5f;

        mCursorSet_POI = new cGUIModule_FullMapCursorSet(this, mTransform_CursorSet_POI, -1);
        mCursorSet_FishingArea = new cGUIModule_FullMapCursorSet(this, mTransform_CursorSet_FishingArea, 0);

        mCursor_Me = button_CreateFromUIImageTransform_AsMapCursor(mTransform_Cursor_Player, null, -1, 1);
        // The player cursor is display-only; only its position, scale and animation are set later.
        mCursor_Me.setClickEnabled(false);
        mCursor_Me_OriginalScale = mCursor_Me.mRectTransform.localScale;

        // Unity's object truth test is false when the transform is unassigned, so the cursor is
        // then left null.
        if (mTransform_Cursor_QuestTarget)
        {
            mCursor_QuestTarget = button_CreateFromUIImageTransform_AsMapCursor(mTransform_Cursor_QuestTarget, null, -1, 1);
        }
        if (mTransform_Cursor_QuestOrigin)
        {
            mCursor_QuestOrigin = button_CreateFromUIImageTransform_AsMapCursor(mTransform_Cursor_QuestOrigin, null, -1, 1);
        }

        mButton_ZoomPlus = button_CreateFromUIImageTransform_AsMapCursor(mT_Button_ZoomPlus, null, -1, 1);
        mButton_ZoomMinus = button_CreateFromUIImageTransform_AsMapCursor(mT_Button_ZoomMinus, null, -1, 1);
        mButton_IconsShow = button_CreateFromUIImageTransform_AsMapCursor(mT_Button_IconsShow, null, 0, 1);

        mButton_Close = button_CreateFromUIImageTransform(mTransform_ButtonClose, null, -1, 4);
        mButton_Context_Places = button_CreateFromUIImageTransform(mTransform_ButtonContext_Places, null, -1, 1);
        mButton_Context_Fishing = button_CreateFromUIImageTransform(mTransform_ButtonContext_Fishing, null, -1, 1);

        buttons_RecalcAllPixelSizes();

        joypad_SetupMapping();
    }

    /// <summary>
    /// The reference check stops a later instance's registration from being wiped when an older one
    /// is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        if (mSpecificClassInstance == this)
        {
            mSpecificClassInstance = null;
        }
    }

    public bool isContext_FastTravel()
    {
        return mContext_Requested == CONTEXT_FASTTRAVEL;
    }

    /// <summary>
    /// Maps a generic button back to its map cursor by reference, searching only the set that is
    /// filled in the current context: POI cursors for normal and fast travel, fishing cursors for
    /// the fishing map. In the quest-marker context, or when nothing matches, it returns null.
    /// </summary>
    public cGUIButton_MapCursor getMapCursorOver_FromGUIButton(cGUIButton b)
    {
        if (mCursorSet_POI != null)
        {
            if (mContext_Requested == CONTEXT_NORMAL || mContext_Requested == CONTEXT_FASTTRAVEL)
            {
                for (int i = 0; i < mCursorSet_POI.mCursor_Total; i++)
                {
                    if (b == mCursorSet_POI.mCursor_Array[i])
                    {
                        return mCursorSet_POI.mCursor_Array[i];
                    }
                }
            }
        }
        if (mCursorSet_FishingArea != null)
        {
            if (mContext_Requested == CONTEXT_FISHINGMAP)
            {
                for (int i = 0; i < mCursorSet_FishingArea.mCursor_Total; i++)
                {
                    if (b == mCursorSet_FishingArea.mCursor_Array[i])
                    {
                        return mCursorSet_FishingArea.mCursor_Array[i];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Each setActive_Context_* stores the player, exclusions and context before setActive(true),
    /// because sync returns at once while inactive and reads the context. The context buttons pass
    /// isFirstTime false, which keeps the current zoom and position.
    /// </summary>
    public void setActive_Context_Normal(cPlayer p, cPOIData[] exludePOIData = null, bool isFirstTime = true)
    {
        mLinkedPlayer = p;
        mExcludePOIData = exludePOIData;
        mContext_Requested = CONTEXT_NORMAL;
        setActive(true);
        sync(isFirstTime);
    }

    /// <summary>
    /// Fast travel always passes true to sync, so zoom and centring are reset every time it opens.
    /// </summary>
    public void setActive_Context_FastTravel(cPlayer p, cPOIData[] exludePOIData = null)
    {
        mLinkedPlayer = p;
        mExcludePOIData = exludePOIData;
        mContext_Requested = CONTEXT_FASTTRAVEL;
        setActive(true);
        sync(true);
    }

    /// <summary>
    /// Clears any exclusion list left over from an earlier normal or fast-travel opening.
    /// </summary>
    public void setActive_Context_FishingMap(cPlayer p, bool isFirstTime = true)
    {
        mLinkedPlayer = p;
        mExcludePOIData = null;
        mContext_Requested = CONTEXT_FISHINGMAP;
        setActive(true);
        sync(isFirstTime);
    }

    /// <summary>
    /// A null origin or target leaves the matching cursor hidden in sync.
    /// </summary>
    public void setActive_Context_QuestMarker(cPlayer p, cPOIData origin, cPOIData target)
    {
        mLinkedPlayer = p;
        mExcludePOIData = null;
        mContext_Requested = CONTEXT_QUESTMARKER;
        mPOI_QuestTarget = target;
        mPOI_QuestOrigin = origin;
        setActive(true);
        sync(true);
    }

    /// <summary>
    /// Clears the linked player's input state when the window opens and sets the full-map pause
    /// condition on the game timer.
    /// </summary>
    public override void onActivated()
    {
        if (mLinkedPlayer != null)
        {
            mLinkedPlayer.mInputManager_Mem.reset_Everything(true);
        }
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_FULLMAPOPEN, true);
    }

    /// <summary>
    /// Resetting the context to normal means the next opening starts from whatever
    /// setActive_Context_* call opens it. The sprite is restored only when the quest context really
    /// swapped it.
    /// </summary>
    public override void onDeactivated()
    {
        cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_FULLMAPOPEN, false);
        mContext_Requested = CONTEXT_NORMAL;
        if (mSprite_Backup_RevertBackToOnDeactivate != null)
        {
            mImage_Map.sprite = mSprite_Backup_RevertBackToOnDeactivate;
            mSprite_Backup_RevertBackToOnDeactivate = null;
        }
        mCurrentTouch_Pan = null;
    }

    /// <summary>
    /// In fast travel, the default joypad focus is the active POI cursor nearest the player cursor,
    /// compared by squared distance between their world positions. The null check lets the first
    /// active cursor win even beyond the 50000 start bound. With no active cursor, and in every
    /// other context, focus goes to the close button.
    /// </summary>
    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        if (mContext_Requested == CONTEXT_FASTTRAVEL)
        {
            //Find closest from player, and return that one
            float closestDist = 50000f;
            cGUIButton_MapCursor closestC = null;
            for (int i = 0; i < mCursorSet_POI.mCursor_Total; i++)
            {
                if (mCursorSet_POI.mCursor_Array[i].mGameObject.activeSelf == true)
                {
                    float dist = cUtil.distanceBetweenTwoPoints_NOSQUAREROOT(mCursor_Me.mRectTransform.position, mCursorSet_POI.mCursor_Array[i].mRectTransform.position);
                    if (dist < closestDist || closestC == null)
                    {
                        closestC = mCursorSet_POI.mCursor_Array[i];
                        closestDist = dist;
                    }
                }
            }
            if (closestC == null)
            {
                return mButton_Close;
            }
            return closestC;
        }
        return mButton_Close;
    }

    /// <summary>
    /// Indexes the first POI cursor directly, so the POI set must hold at least one cursor by the
    /// time fullyInit reaches this point.
    /// </summary>
    void joypad_SetupMapping()
    {
        joypad_CreateExtension(1);

        mButton_Close.joypad_CreateExtension(0.8f, 0.6f);
        mCursorSet_POI.mCursor_Array[0].joypad_CreateExtension(0.8f, 0.6f);
        if (mCursorSet_FishingArea != null)
        {
            mCursorSet_FishingArea.mCursor_Array[0].joypad_CreateExtension(0.8f, 0.6f);
        }
        if (mButton_Context_Fishing != null)
        {
            mButton_Context_Fishing.joypad_CreateExtension(0.8f, 0.6f);
        }
        if (mButton_Context_Places != null)
        {
            mButton_Context_Places.joypad_CreateExtension(0.8f, 0.6f);
        }
        if (mButton_ZoomMinus != null)
        {
            mButton_ZoomMinus.joypad_CreateExtension(0.8f, 0.6f);
        }
        if (mButton_ZoomPlus != null)
        {
            mButton_ZoomPlus.joypad_CreateExtension(0.8f, 0.6f);
        }
        if (mButton_IconsShow != null)
        {
            mButton_IconsShow.joypad_CreateExtension(0.8f, 0.6f);
        }
    }

    /// <summary>
    /// Adds the scaled step to the current target and clamps it. With min 2, max 8 and ModMult 0.5,
    /// a target of 2 plus 0.7 becomes 2.35, and minus 0.7 clamps back to 2. Reaching the minimum
    /// snaps the position back to mZoom_Movement_Orig at once, while the scale animates over the
    /// next frames.
    /// </summary>
    public void zoom_Modify(float amountIn)
    {
        float newAmnt = Mathf.Clamp(mZoomManual_PercChanger.mTarget + (amountIn * mZoomManual_ModMult), mZoomManual_Min, mZoomManual_Max);
        cUtil.log("Zoom mod amount= " + amountIn + ", new target = " + newAmnt);
        if (newAmnt == mZoomManual_Min)
        {
            mImage_Map.rectTransform.localPosition = mZoom_Movement_Orig;
        }
        mZoomManual_PercChanger.setTarget(newAmnt);
    }

    /// <summary>
    /// When instant is false, the current zoom is left as it is, even outside the new range, until
    /// the next zoom_Modify clamps the target.
    /// </summary>
    public void zoom_SetMinMax(float min, float max, float modMult, bool instant)
    {
        mZoomManual_Min = min;
        mZoomManual_Max = max;
        mZoomManual_ModMult = modMult;
        if (instant)
        {
            mZoomManual_PercChanger.setCurrentAndTarget_AsSame(mZoomManual_Min);
        }
    }

    /// <summary>
    /// On a frame where the zoom changer reports an update, scale and button pixel sizes are
    /// refreshed. If the target is the minimum, panning is skipped for that frame, so it does not
    /// fight the snap-back position. Otherwise an active touch pans first; with no touch, the
    /// linked player's GUI movement vector pans, which needs mLinkedPlayer to be set.
    /// </summary>
    public void zoom_Update()
    {
        bool needsUpdate = true;

        //Zooming
        if (mZoomManual_PercChanger.updateLinear(Time.deltaTime))
        {
            mImage_Map.rectTransform.localScale = new Vector2(mZoomManual_PercChanger.mCurrent, mZoomManual_PercChanger.mCurrent);
            buttons_RecalcAllPixelSizes();
            if (mZoomManual_Min == mZoomManual_PercChanger.mTarget)
            {
                needsUpdate = false;
            }
        }

        //Touch or joypad panning
        if (needsUpdate)
        {
            if (mCurrentTouch_Pan != null)
            {
                if (mCurrentTouch_Pan.mIsActive)
                {
                    // The delta is previous minus current, and zoom_MoveBy subtracts it, so the
                    // image follows the finger. A finger moving 10 px right gives -10, then -0.7
                    // after scaling, so localPosition.x grows by 0.7.
                    Vector3 dif = mCurrenttouch_PreviousPos - mCurrentTouch_Pan.mPosition_UnityScreenPixels;
                    mCurrenttouch_PreviousPos = mCurrentTouch_Pan.mPosition_UnityScreenPixels;
                    zoom_MoveBy(dif);
                }
                else
                {
                    // The touch has ended, so the next frame falls back to stick panning.
                    mCurrentTouch_Pan = null;
                }
            }
            else
            {
                Vector2 mod = mLinkedPlayer.mInputManager_Mem.mMovementVector_GUI;
                zoom_Move(mod);
            }
        }
    }

    /// <summary>
    /// Scaled by frame time: at 60 fps a full-length vector moves 70 / 60 ≈ 1.17 units a frame.
    /// Subtracting moves the image opposite to the stick, so the view scrolls toward the pushed
    /// direction.
    /// </summary>
    public void zoom_Move(Vector3 mod)
    {
        mod *= (ZOOM_MOVEMENT_SPEED * Time.deltaTime);
        mImage_Map.rectTransform.localPosition -= mod;
    }

    public void zoom_MoveBy(Vector3 diff)
    {
        diff *= ZOOM_MOVEMENT_SPEED_TOUCH;
        mImage_Map.rectTransform.localPosition -= diff;
    }

    /// <summary>
    /// Rebuilds the display from the current context. It hides every cursor, refills the ones that
    /// apply, and on a first sync resets icon visibility, zoom limits and image placement. It does
    /// nothing while the window is inactive.
    /// </summary>
    public void sync(bool firstTime)
    {
        if (!mIsActive)
        {
            return;
        }

        fullyInit();

        if (firstTime)
        {
            mShowIcons = true;
        }

        // Both sets are cleared first so cursors from an earlier context do not linger; findFree
        // then hands them out again.
        mCursorSet_POI.hideAll();
        mCursorSet_FishingArea.hideAll();

        if (mCursor_QuestTarget != null)
        {
            // Quest cursors are shown only in the quest-marker context and only when their POI was
            // supplied.
            mCursor_QuestTarget.setActive(mContext_Requested == CONTEXT_QUESTMARKER && mPOI_QuestTarget != null);
        }
        if (mCursor_QuestOrigin != null)
        {
            mCursor_QuestOrigin.setActive(mContext_Requested == CONTEXT_QUESTMARKER && mPOI_QuestOrigin != null);
        }

        if (mButton_IconsShow != null)
        {
            mButton_IconsShow.setActive(mContext_Requested == CONTEXT_NORMAL || mContext_Requested == CONTEXT_FISHINGMAP);
        }

        if (mButton_Context_Places != null)
        {
            // The context-switch buttons appear only on an overworld map while in the normal or
            // fishing context.
            mButton_Context_Places.setActive(cMapManager.mCurrentMapData.mBaseType == DBMap.BASETYPE_OVERWORLD && (mContext_Requested == CONTEXT_NORMAL || mContext_Requested == CONTEXT_FISHINGMAP));
        }
        if (mButton_Context_Fishing != null)
        {
            mButton_Context_Fishing.setActive(cMapManager.mCurrentMapData.mBaseType == DBMap.BASETYPE_OVERWORLD && (mContext_Requested == CONTEXT_NORMAL || mContext_Requested == CONTEXT_FISHINGMAP));
        }
       
        // This local may be replaced by the world map's data in the quest context, and the
        // first-sync zoom math below then uses that map instead.
        cMapData mapData = cMapManager.mCurrentMapData;
        if (mButton_IconsShow != null)
        {
            mButton_IconsShow.setText(mShowIcons ? "Icons: On" : "Icons: Off");
        }
        // With icons off, the player cursor and all markers are skipped, but the zoom and centring
        // below still run.
        mCursor_Me.setActive(mShowIcons);
        if (mShowIcons)
        {
            // Places the player at the camera's map position; the quest context may move it again
            // below.
            cGUIModule_FullMapCursorSet.setPosition(this, mCursor_Me, cCamera.mMapPosition, 0, 0);

            mCursor_Me.setAnimation(ref DBPOI.mInstance.mBaseTypeAnimationName[0]);

            // In roguelike mode only the player cursor is placed.
            if (!cGameSettings.MODE_ROGUELIKE)
            {
                if (mContext_Requested == CONTEXT_FISHINGMAP)
                {
                    cFishingAreaData fd = null;
                    for (int i = 0; i < DBFishingArea.mTotal; i++)
                    {
                        fd = DBFishingArea.get(i);
                        // Skips the default fishing entry and areas not on map index 0. The label
                        // shows caught species over total, such as "3/5", or "???" when nothing
                        // has been caught there.
                        if (fd != DBFishingArea.mDefault_Data && fd.mMapPosition.mMapIndex == 0)
                        {
                            cGUIButton_MapCursor f = mCursorSet_FishingArea.findFree();
                            f.mLinkedFishingArea = fd;
                            cGUIModule_FullMapCursorSet.setPosition_WH_Too(this, f, fd.mMapPosition, fd.mTileRangeHalfX, fd.mTileRangeHalfY, 0, 0);
                            if (fd.mHasCaughtFishHere)
                            {
                                f.setText(fd.getNumberOfTypeOfFishCaughtHere() + "/" + fd.mFishItemDataArray.Length);
                            }
                            else
                            {
                                f.setText("???");
                            }
                        }
                    }
                }
                else if (mContext_Requested == CONTEXT_QUESTMARKER)
                {
                    //Is the player on the WORLD or CAVE map
                    if (cMapManager.mCurrentMapData.mBaseType != DBMap.BASETYPE_OVERWORLD)
                    {
                        //Player on CAVE, so must display on World:
                        Sprite currSprite = mImage_Map.sprite;
                        // On a non-overworld map the window shows the world map sprite. The old
                        // sprite is kept only when it actually changed, so onDeactivated restores
                        // only a real swap.
                        mImage_Map.sprite = cWindow_Minimap.mSpecificClassInstance.getWorldMapSprite(true);
                        if (currSprite != mImage_Map.sprite)
                        {
                            mSprite_Backup_RevertBackToOnDeactivate = currSprite;
                        }
                        // If the minimap has a current region, the player cursor moves to that
                        // region's world-map position; otherwise it stays at the camera position
                        // set above.
                        mapData = DBMap.get(DBMap.mWorldMapIndex);
                        cPOIData currRegion = cWindow_Minimap.mSpecificClassInstance.mRegion_CurrentlySynced;
                        if (currRegion != null)
                        {
                            cGUIModule_FullMapCursorSet.setPosition(this, mCursor_Me, currRegion.getMapPositionForWorldMap() , 0, 0);
                        }
                    }
                    if (mCursor_QuestTarget != null && mPOI_QuestTarget != null)
                    {
                        cGUIModule_FullMapCursorSet.setPosition(this, mCursor_QuestTarget, mPOI_QuestTarget.getMapPositionForWorldMap(), 0, 0);
                    }
                    if (mCursor_QuestOrigin != null && mPOI_QuestOrigin != null)
                    {
                        cGUIModule_FullMapCursorSet.setPosition(this, mCursor_QuestOrigin, mPOI_QuestOrigin.getMapPositionForWorldMap(), 0, -7);
                    }
                }
                else if (cMapManager.mCurrentMapData.mBaseType == DBMap.BASETYPE_OVERWORLD)
                {
                    cPOIData poi;
                    cGUIButton_MapCursor c;
                    // Walks POIs in the Y-sorted order and takes free cursors in that same order.
                    // It skips null entries, database index 0 and any POI that sync_CanDisplayPOI
                    // rejects.
                    for (int i = 0; i < DBPOI.mTotal_YSorted; i++)
                    {
                        poi = DBPOI.mData_SORTED_BY_Y_VALUE[i];
                        if (poi != null && poi.mIndexInDatabase != 0 && sync_CanDisplayPOI(poi))
                        {
                            c = mCursorSet_POI.findFree();
                            if (poi.mProsperityData != null)
                            {
                                // Prosperity is recalculated before it is read for the sprite
                                // choice below.
                                poi.mProsperityData.recalcProsperity();
                            }
                            if (poi.mSprite_ForWorldMapIcon_Complete_CanBeNull != null)
                            {
                                // When a complete-state sprite exists, a prosperity value of 1 or
                                // more selects it; otherwise the normal world-map icon is used.
                                if (poi.mProsperityData.getProsperityValue() >= 1f)
                                {
                                    c.setSprite(poi.mSprite_ForWorldMapIcon_Complete_CanBeNull);
                                }
                                else
                                {
                                    c.setSprite(poi.mSprite_ForWorldMapIcon);
                                }
                            }
                            else if (poi.mSprite_ForWorldMapIcon)
                            {
                                c.setSprite(poi.mSprite_ForWorldMapIcon);
                            }
                            else
                            {
                                c.setSprite(null);
                            }
                            // Icons are scaled by the inverse of the map's zoom multiplier: a
                            // multiplier of 2 gives 0.5.
                            c.setScale(1f / mapData.mFullMap_ZoomMult);
                            c.setAnimation(ref poi.mAnimationName);
                            c.mLinkedPOIData = poi;
                            cGUIModule_FullMapCursorSet.setPosition(this, c, poi.getMapPositionForWorldMap(),
                                poi.mFullMapIcon_TileOffsetX, poi.mFullMapIcon_TileOffsetY);
                        }
                    }
                }
                else
                {
                    // Other non-overworld maps show every ladder with the shared ladder sprite and
                    // no linked POI.
                    cMapObjectPlaceholder ladder;
                    cGUIButton_MapCursor c;
                    //IS DUNGEON, SHOW ALL LADDERS
                    for (int i = 0; i < cMapManager.mLaddersOnMap_Total; i++)
                    {
                        ladder = cMapManager.mLaddersOnMap[i];
                        if (ladder != null)
                        {
                            c = mCursorSet_POI.findFree();
                            c.setSprite(DBPOI.mInstance.mSprite_DungeonLadder);
                            c.setScale(1f / mapData.mFullMap_ZoomMult);
                            c.mLinkedPOIData = null;
                            cGUIModule_FullMapCursorSet.setPosition(this, c, ladder.mMapPosition, 0, 0);
                        }
                    }
                }
            }
        }

        //Position and scale rect
        if (firstTime)
        {
            // Minimum zoom is the map's multiplier, maximum is four times it, and the step
            // multiplier is its inverse. A multiplier of 2 gives a range of 2 to 8 with 0.35 per
            // click, and the instant flag starts the zoom at 2.
            zoom_SetMinMax(mapData.mFullMap_ZoomMult, mapData.mFullMap_ZoomMult * 4f, 1f / mapData.mFullMap_ZoomMult, true);
            mCursor_Me.mRectTransform.localScale = new Vector2(mCursor_Me_OriginalScale.x * (1f / (mapData.mFullMap_ZoomMult)), mCursor_Me_OriginalScale.y * (1f / (mapData.mFullMap_ZoomMult)));
            // A multiplier of 1 shows the whole image unscaled and centred.
            if (mapData.mFullMap_ZoomMult == 1f)
            {
                mImage_Map.rectTransform.localPosition = new Vector2(0f, 0f);
                mImage_Map.rectTransform.localScale = new Vector2(1f, 1f);
            }
            else
            {
                // Converts the map centre from image pixels to an offset from the window middle,
                // then scales it by the zoom. For a 512-px texture, a 400-unit window, centre 384
                // and multiplier 2: 0.75 * 400 = 300, minus 200 is 100, times -2 is -200. X is
                // negated and Y is not.
                float x = mapData.mFullMap_CentreX / mPixelsInMapImageX;
                x *= mMapWindowSizeX;
                x -= mMapWindowSizeXHalf;
                x *= -mapData.mFullMap_ZoomMult;
                float y = mapData.mFullMap_CentreY / mPixelsInMapImageY;
                y *= mMapWindowSizeY;
                y -= mMapWindowSizeYHalf;
                y *= mapData.mFullMap_ZoomMult;
                mImage_Map.rectTransform.localPosition = new Vector2(x, y);
                mImage_Map.rectTransform.localScale = new Vector2(mapData.mFullMap_ZoomMult, mapData.mFullMap_ZoomMult);
            }
            // Stored so that zoom_Modify can return here when the zoom reaches its minimum.
            mZoom_Movement_Orig = mImage_Map.rectTransform.localPosition;
        }

        // Recomputed after every repositioning and rescaling above.
        buttons_RecalcAllPixelSizes();
    }

    /// <summary>
    /// Checks run in order. A POI in the exclusion list, or of type 7 or 8, is always hidden. The
    /// immortal cheat then shows everything else. Otherwise undiscovered POIs are hidden, and fast
    /// travel further keeps only type 4.
    /// </summary>
    bool sync_CanDisplayPOI(cPOIData p)
    {
        if (mExcludePOIData != null)
        {
            for (int i = 0; i < mExcludePOIData.Length; i++)
            {
                if (mExcludePOIData[i] == p)
                {
                    return false;
                }
            }
        }
        if (p.mType == 7 || p.mType == 8)
        {
            return false;
        }

        if (cGameSettings.CHEAT_IMMORTAL == true)
        {
            return true;
        }

        if (p.mDiscovery_HasDiscovered == false)
        {
            return false;
        }
        if (mContext_Requested == CONTEXT_FASTTRAVEL)
        {
            if (p.mType != 4)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Shoulder buttons are checked before the clicked button, so L1 and R1 zoom whatever has
    /// focus. The context buttons reopen with isFirstTime false to keep the zoom. A POI click
    /// starts fast travel only in the fast-travel context; any cursor click counts as handled.
    /// Unknown buttons return false.
    /// </summary>
    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
		if (clickInfoIn.mJoypad_L1)
		{
            zoom_Modify(-ZOOM_MOD_PER_CLICK);
            return true;
		}
		else if (clickInfoIn.mJoypad_R1)
		{
            zoom_Modify(ZOOM_MOD_PER_CLICK);
            return true;
        }
        else if (bIn == mButton_Close)
        {
            button_HandleCancelOrBackRequest(clickInfoIn);
            return true;
        }
        else if (bIn == mButton_Context_Places)
        {
            mShowIcons = true;
            setActive_Context_Normal(mLinkedPlayer, null, false);
            return true;
        }
        else if (bIn == mButton_IconsShow)
        {
            mShowIcons = !mShowIcons;
            sync(false);
            return true;
        }
        else if (bIn == mButton_Context_Fishing)
        {
            mShowIcons = true;
            setActive_Context_FishingMap(mLinkedPlayer, false);
            return true;
        }
        else if (bIn == mButton_ZoomPlus)
        {
            zoom_Modify(ZOOM_MOD_PER_CLICK);
            return true;
        }
        else if (bIn == mButton_ZoomMinus)
        {
            zoom_Modify(-ZOOM_MOD_PER_CLICK);
            return true;
        }
        else
        {
            for (int i = 0; i < mCursorSet_POI.mCursor_Total; i++)
            {
                if (bIn == mCursorSet_POI.mCursor_Array[i])
                {
                    if (mContext_Requested == CONTEXT_FASTTRAVEL)
                    {
                        cGameChanger.fastTravel_DoubleCheckIfWantToGoToPOI(mLinkedPlayer, (bIn as cGUIButton_MapCursor).mLinkedPOIData);
                    }
                    return true;
                }
            }
            for (int i = 0; i < mCursorSet_FishingArea.mCursor_Total; i++)
            {
                if (bIn == mCursorSet_FishingArea.mCursor_Array[i])
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Only a touch starts panning, with its current position as the baseline; clicks without a
    /// touch are ignored here.
    /// </summary>
    public override void onBackdropClicked(cClickInfo clickInfoIn)
    {
        if (clickInfoIn.mTouch != null)
        {
            mCurrentTouch_Pan = clickInfoIn.mTouch;
            mCurrenttouch_PreviousPos = clickInfoIn.mTouch.mPosition_UnityScreenPixels;
            return;
        }
    }

    /// <summary>
    /// Closing goes through setActive(false), which in turn triggers onDeactivated.
    /// </summary>
    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        setActive(false);
        sfx_PlayGenericBack();
    }

    /// <summary>
    /// Hides the base Update with new, calls it first, and runs zoom and pan only while the window
    /// is active.
    /// </summary>
    public new void Update()
    {
        base.Update();
        if (!mIsActive)
        {
            return;
        }
        zoom_Update();
    }

}
