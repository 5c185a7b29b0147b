using UnityEngine;
using UnityEngine.U2D;

public class cCamera : MonoBehaviour
{
	private bool mHasFullyInited;

	public static GameObject mGameObjectInstance = null;
	public static Camera mCameraComponent = null;
    public static Vector2 mCurrentTransformPosition_AsVector2;

	private static float mInitialZValue = 0f;

	//General follow:
	//entity follow target list:
	private static int mFollowTargetEntity_Total = 0;
	private static cEntity[] mFollowTargetEntity_Array = new cEntity[3]; //init minimum size to what's needed

	//single Object Target
	private static GameObject mFollowTarget_TemporaryOverride = null;

	//Gameobject following refactored into percChangers here.
	private static cPercChanger mPercChanger_FollowX = new cPercChanger(0f, 0f, 0.14f);
	private static cPercChanger mPercChanger_FollowY = new cPercChanger(0f, 0f, 0.14f);

	//Pixel Perfect Camera
	private static float mPixelPerfect_FramesSinceAwake = 0f;
	private static float mPixelPerfect_OriginalCamH = 0f;

	//MapPosition caching of transform:
	public static cMapPosition mMapPosition = null;

	//Shaking
	private static bool mShake_IsActive = false;
	private static cPercChanger mPercChanger_CameraShake = new cPercChanger(0f,10f,0f);
	private static Vector3 mShake_PositionBeforeShakeRequest;
	
	//utils for more camera control, applying values to pixelperfectcamera
	private static float mBaseOrthographicSize = 1f;
	private const float ZOOM_BASETHROBAMOUNT = 0.1f;
	private const float ZOOM_BASESLOWMOAMOUNT = 0.12f;
	private const float ZOOM_SLOWMO_PERCCHANGERSPEED_IN = 0.82f;
	private const float ZOOM_SLOWMO_PERCCHANGERSPEED_OUT = 0.35f;
	private static cPercChanger mPercChanger_CameraZoom_Throb = new cPercChanger(0f,0.35f,0f);
	private static cPercChanger mPercChanger_CameraZoom_SlowMo = new cPercChanger(0f,0.35f,0f);
	private static cPercChanger mPercChanger_CameraZoom_BaseSize = new cPercChanger(1f,1.45f,0f);
	private static cPercChanger mPercChanger_CameraZoom_RequestForTime = new cPercChanger(0f,1.45f,0f);
	private static float mCameraZoom_RequestForTime = 0f;

	//Camera "resolution" sizing utilised for UITransform classes in app
	private static float mCameraSize_Unity_W = 1f;
	private static float mCameraSize_Unity_H = 1f;
	private static float mCameraSize_Unity_WHalf = 0.5f;
	private static float mCameraSize_Unity_HHalf = 0.5f;
	private static PixelPerfectCamera mPixelPerfectCamera;

	// Use this for initialization
	void Awake ()
	{
		mGameObjectInstance = this.transform.gameObject; //camera behaviour reference

		//set camera component
		mCameraComponent = mGameObjectInstance.GetComponent<Camera>();

		//careful
		mInitialZValue = transform.position.z;

		// Without level data the base size keeps its default of 1 until the pixel-perfect settle
		// in Update.
		if (cLevelManager.mCurrentLevelData != null)
		{
			zoom_SetBaseSize(cLevelManager.mCurrentLevelData.mBaseCameraOrthoSize, true);
		}
		zoom_RecalcSize(true);

		pixelPerfect_SetFromAppStateGameInit();

		mMapPosition = new cMapPosition(0f,0f,0); //make sure position 0,0 is map0,0

		cUtil.log("Camera AWAKE using PPC UnityW="+cUtil.mUnityW+", UnityH="+cUtil.mUnityH);
	}

	public static void setBackgroundColor(ref Color colorIn)
	{
		if (mCameraComponent != null)
		{
			mCameraComponent.backgroundColor = colorIn;
		}
	}

	//
	// Is X, Y inside camera viewport
	//
	public static bool isInCameraScope(Vector3 vIn, float surplus = 1.1f)
	{

		// Half-extents are scaled by surplus, so the default 1.1 accepts points slightly
		// off-screen.
		if (cUtil.getPositiveFloat(vIn.x-mGameObjectInstance.transform.position.x) > mCameraSize_Unity_WHalf*surplus)
		{
			return false;
		}

		if (cUtil.getPositiveFloat(vIn.y-mGameObjectInstance.transform.position.y) > mCameraSize_Unity_HHalf*surplus)
		{
			return false;
		}

		return true;
	}

	//
	// Follow Targets
	//
	public static bool followTargetEntity_AreAnyInisdeLOSBlack_UseLocalMPT()
	{
		cMapPresenterTile mMPT = null;
		for (int i=0; i < mFollowTargetEntity_Total; i++)
		{
			// Converts the entity's map tile into presenter-local coordinates relative to the last
			// synced camera tile.
			int x = (int)mFollowTargetEntity_Array[i].mMapPosition.mX-cMapPresenter.mSync_LastSyncedCameraTileX+cMapPresenter.mTilesOnShowMidpointX;
			int y = (int)mFollowTargetEntity_Array[i].mMapPosition.mY-cMapPresenter.mSync_LastSyncedCameraTileY+cMapPresenter.mTilesOnShowMidpointY;
			mMPT = cMapPresenter.getMapPresenterTileSafe(x,y);
			if (mMPT != null)
			{
				if (mMPT.mLOS_IsBlack_Final)
				{
					return true;
				}
			}	
		}
		return false;
	}

	public static void followTargetEntity_ResyncAllActiveEntities(bool fromAboutToRespawn = false)
	{
		mFollowTargetEntity_Total = 0; //reset array reference but don't destroy


		cPlayer p = null;

		// A respawn pass includes dead or inactive controlled entities; the normal pass takes only
		// active, living ones.
		if (fromAboutToRespawn)
		{
			p = null;
			for (int i=0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
			{
				p = cPlayer.mStaticContainer_Array[i];
				if (p != null && p.mIsActive_)
				{
					if (p.mCurrentlyControllingEntity != null)
					{
						followTarget_Add(p.mCurrentlyControllingEntity);
					}
				}
			}
		}
		else
		{
			cPlayer player = null;
			for (int pp = 0; pp < cPlayer.mStaticContainer_TotalPlayers; pp++)
			{
				player = cPlayer.mStaticContainer_Array[pp];
				if (player != null && player.mIsActive_)
				{
					if (player.mCurrentlyControllingEntity != null && player.mCurrentlyControllingEntity.mIsActive && player.mCurrentlyControllingEntity.mIsDead == false)
					{
						followTarget_Add(player.mCurrentlyControllingEntity);
					}
				}
			}
		}
	}

	public static void followTargetEntity_ClearAll()
	{
		for (int i=0; i < mFollowTargetEntity_Total; i++)
		{
			mFollowTargetEntity_Array[i] = null;
		}
		mFollowTargetEntity_Total = 0; //reset array reference but don't destroy
	}

	public static void followTarget_Add(cEntity e)
	{
		//make sure not already there
		for (int i=0; i < mFollowTargetEntity_Total; i++)
		{
			if (mFollowTargetEntity_Array[i] == e)
			{
				return;
			}
		}

		if (mFollowTargetEntity_Total >= mFollowTargetEntity_Array.Length)
		{
			// Grows by three slots at a time; existing entries are kept.
			System.Array.Resize(ref mFollowTargetEntity_Array,mFollowTargetEntity_Total+3);
		}
		mFollowTargetEntity_Array[mFollowTargetEntity_Total] = e;
		mFollowTargetEntity_Total++;
	}

	public static void followTarget_TeleportToInstantly(bool setAtPosition0IfNull = false)
	{
		if (mFollowTargetEntity_Total <= 0)
		{
			if (setAtPosition0IfNull)
			{
				mGameObjectInstance.transform.position = new Vector3(0f,0f,mInitialZValue);
			}
			return;
		}

		//set transform position immediately to all targets so interpercs don't transition
		float averageX = 0f;
		float averageY = 0f;
		for (int i=0; i < mFollowTargetEntity_Total; i++)
		{
			averageX += mFollowTargetEntity_Array[i].transform.position.x;
			averageY += mFollowTargetEntity_Array[i].transform.position.y;
		}
		averageX /= (float)mFollowTargetEntity_Total;
		averageY /= (float)mFollowTargetEntity_Total;

		// Setting current and target the same, with speed zero, keeps dampening from animating a
		// jump.
		mPercChanger_FollowX.setCurrentAndTarget_AsSame(averageX);
		mPercChanger_FollowY.setCurrentAndTarget_AsSame(averageY);
		mPercChanger_FollowX.mSpeed = 0f;
		mPercChanger_FollowY.mSpeed = 0f;

		//NOT SAFE for updating before the next frame
		mMapPosition.mMapIndex = mFollowTargetEntity_Array[0].mMapPosition.mMapIndex;

		Vector3 vTemp = new Vector3(mPercChanger_FollowX.mCurrent,mPercChanger_FollowY.mCurrent,mInitialZValue);
		mGameObjectInstance.transform.position = vTemp;
		mCurrentTransformPosition_AsVector2 = vTemp;
		mMapPosition.setFromUnityPosition(mGameObjectInstance.transform.position);

		//force update map too
		cMapPresenter.sync_Request();
		cWindow_Minimap.mSpecificClassInstance.sync(true,false);
	}

	//
	// Blur
	//
	public static void blur_Request(float multIn)
	{
	}

	public static void blur_Update()
	{
	}

	public static void blur_ResetImmediately()
	{
	}


	//
	// Shake
	//
	public static void shake_Request(float multIn)
	{
		
		if (!cGameSettings.CAMERA_SHAKE_ENABLED)
		{
			return;
		}
		
		// Record the resting position only on the first request of a burst, so stacked requests
		// keep the same base.
		if (!mShake_IsActive)
		{
			mShake_PositionBeforeShakeRequest = mGameObjectInstance.transform.position;
		}
		
		float fmulttemp = Mathf.Min( (multIn < cGameSettings.CAMERA_SHAKE_REQUESTMULTMIN ? cGameSettings.CAMERA_SHAKE_REQUESTMULTMIN : multIn), cGameSettings.CAMERA_SHAKE_REQUESTMULTMAX) * cGameSettings.CAMERA_SHAKE_MULT;
		// A weaker request never overrides a stronger shake still running; e.g. target -0.3
		// ignores any request that scales below 0.3.
		if (fmulttemp < cUtil.getPositiveFloat(mPercChanger_CameraShake.mTarget))
		{
			return;
		}
		
		// The random sign picks whether the shake starts upward or downward.
		mPercChanger_CameraShake.setTarget(fmulttemp * cUtil.randomFloat1orMinus1() );
		mShake_IsActive = true;
	}

	public static void shake_Update(ref Vector3 positionIn)
	{
		//Only shake when rapidly applying shakeForce!
		if (mPercChanger_CameraShake.updateLinear(Time.deltaTime))
		{
			positionIn.y += mPercChanger_CameraShake.mCurrent;
		}
		else
		{
			if (mPercChanger_CameraShake.mTarget != 0f)
			{
				if (Mathf.Approximately(mPercChanger_CameraShake.mTarget, 0f))
				{
					mPercChanger_CameraShake.mTarget = 0f;
				}
				else
				{
					// Each time the changer reaches its target, the target decays to 70% and the
					// sign is kept, e.g. 0.5 -> 0.35 -> 0.245, until it is close enough to snap to
					// zero.
					mPercChanger_CameraShake.mTarget = mPercChanger_CameraShake.mTarget*0.70f;
				}
			}
			else
			{
				// The shake only ends once the target has been snapped to exactly zero and
				// reached.
				mShake_IsActive = false;
			}
		}
	}

	public static void shake_ResetImmediately()
	{
		mPercChanger_CameraShake.setCurrentAndTarget_AsSame(0f);
	}

	//instance at app startup
	public static void pixelPerfect_SetFromAppStateGameInit()
	{
		mPixelPerfectCamera = mCameraComponent.GetComponent<PixelPerfectCamera>();

		mPixelPerfect_OriginalCamH = cUtil.mUnityH;
		// The countdown is reduced by deltaTime, so this is three seconds at most, not three
		// frames.
		mPixelPerfect_FramesSinceAwake = 3f;
	}

	//
	// Zoom Control (for animation functions to tweak things to spec);
	//

	//Zoom
	//a quick movement to ZOOM then zoom back out after one step="throb"
	public static void zoom_RequestThrob(float multIn = 1f)
	{
		mPercChanger_CameraZoom_Throb.setTarget(ZOOM_BASETHROBAMOUNT * multIn);
	}

	//to track jumping/teleporting back into the zone, you may want a slowmo zoomout for effect and tracking
	public static void zoom_RequestSlowMo(float multIn = 1f)
	{
		mPercChanger_CameraZoom_SlowMo.setTarget(ZOOM_BASESLOWMOAMOUNT * multIn);
		mPercChanger_CameraZoom_SlowMo.mSpeed = ZOOM_SLOWMO_PERCCHANGERSPEED_IN;
	}

	public static void zoom_RequestForSeconds(float timeIn = 1f, float amountIn = 0.5f)
	{
		mPercChanger_CameraZoom_RequestForTime.setTarget(amountIn);
		mCameraZoom_RequestForTime = timeIn;
	}


	//for disaster events that  you want a immediate result
	public static void zoom_ResetImmediately()
	{
		mPercChanger_CameraZoom_Throb.setCurrentAndTarget_AsSame(0f);
		mPercChanger_CameraZoom_SlowMo.setCurrentAndTarget_AsSame(0f);
	}

	//override for different states, BaseZoom spec was provided originally when the camera was created, then you may 
	//want this after
	public static void zoom_SetBaseSize(float sizeIn, bool immediatelyIn = false)
	{
		if (immediatelyIn)
		{
			mBaseOrthographicSize = sizeIn;
			mPercChanger_CameraZoom_BaseSize.setCurrentAndTarget_AsSame(sizeIn);
			zoom_SyncSize();
			return;
		}
		mPercChanger_CameraZoom_BaseSize.setTarget(sizeIn);
	}

	public static void zoom_SyncSize()
	{
		if (mCameraComponent == null)
		{
			return;
		}

		mCameraComponent.orthographicSize = mBaseOrthographicSize;

		if (mPixelPerfectCamera != null)
		{
			// The three zoom offsets add together and are negated, so a positive throb, slow-mo or
			// timed amount gives a larger view through extraOrthoZoom.
			mPixelPerfectCamera.extraOrthoZoom = -(mPercChanger_CameraZoom_Throb.mCurrent + mPercChanger_CameraZoom_SlowMo.mCurrent + mPercChanger_CameraZoom_RequestForTime.mCurrent);
		}
		zoom_RecalcSize(false);
	}

	public static void zoom_RecalcSize(bool setUtilSizeNow)
	{
		//Resync size of everything
		mCameraSize_Unity_HHalf = mCameraComponent.orthographicSize;
		mCameraSize_Unity_H = (mCameraSize_Unity_HHalf*2f);
		mCameraSize_Unity_W = mCameraSize_Unity_H*mCameraComponent.aspect;
		mCameraSize_Unity_WHalf = mCameraSize_Unity_W*0.5f;
		if (setUtilSizeNow)
		{
			cUtil.setUnityCameraWH(mCameraSize_Unity_W, mCameraSize_Unity_H);
		}
	}


	void Update ()
	{
		if (mHasFullyInited)
		{
			return;
		}
	
		//wait for the camera after load to change in size
		if (mPixelPerfect_FramesSinceAwake > 0f)
		{
			mPixelPerfect_FramesSinceAwake -= Time.deltaTime;
			// Startup finishes when the countdown runs out or as soon as the rendered ortho height
			// no longer matches the height captured at init, whichever comes first.
			if (mPixelPerfect_FramesSinceAwake <= 0f || mPixelPerfect_OriginalCamH != (2f*mCameraComponent.orthographicSize))
			{
				mHasFullyInited = true;

				mPixelPerfect_FramesSinceAwake = 0f;

				//Resync a few things from the larger ortho size, and pass that stuff out
				zoom_SetBaseSize(mCameraComponent.orthographicSize, true);

				float xadjusted = 2f*mCameraComponent.orthographicSize;
				float yadjusted = xadjusted*mCameraComponent.aspect;

				// The scale becomes the settled ortho height divided by the prior scale value, so
				// this must run exactly once; mHasFullyInited above keeps it from repeating.
				cGameSettings.CAMERA_PIXELPERFECTSCALE = xadjusted / (cGameSettings.CAMERA_PIXELPERFECTSCALE);
				cGameSettings.CAMERA_PIXELPERFECTSCALE_1OVER = 1f/cGameSettings.CAMERA_PIXELPERFECTSCALE;

				//set util, uses cam ortho size
				cUtil.setUnityCameraWH (yadjusted, xadjusted); //flip positions because this is definitely a portrait game!

				if (cGUIManager.mTransform_CurrentSubScaleObject)
				{
					cGUIManager.mTransform_CurrentSubScaleObject.gameObject.SetActive(true);
				}

				// The app state starts loading only after camera sizing is final, since sizes
				// derive from it.
				cCore.mAppState_Current.init_StartAndLoadNowEverythingIsReady();
			}
		}
	}


	void LateUpdate ()
	{
		if (!mHasFullyInited)
		{
			return;
		}

		if (!cCore.isInGame())
		{
			return;
		}

		//
		// Following
		//
		if (mFollowTargetEntity_Total > 0)
		{
			// Track multiple targets
			mPercChanger_FollowX.mDampeningTime = 0.14f;
			mPercChanger_FollowY.mDampeningTime = 0.14f;
			if (cDialogueManager.mDialogue_CameraFollowTarget.mIsActive && cDialogueManager.mDialogue_CameraFollowTarget.mFollowGameObject != null)
			{
				mPercChanger_FollowX.setTarget(cDialogueManager.mDialogue_CameraFollowTarget.mFollowGameObject.transform.position.x);
				mPercChanger_FollowY.setTarget(cDialogueManager.mDialogue_CameraFollowTarget.mFollowGameObject.transform.position.y);

				// A higher speed multiplier shortens dampening, e.g. mult 2 gives 0.07.
				mPercChanger_FollowX.mDampeningTime = 0.14f * (1f/cDialogueManager.mDialogue_CameraFollowTarget.mSpeedMult);
				mPercChanger_FollowY.mDampeningTime = 0.14f * (1f/cDialogueManager.mDialogue_CameraFollowTarget.mSpeedMult);
			}
			else
			{
				float averageX = 0f;
				float averageY = 0f;
				int mulDiv = mFollowTargetEntity_Total;

				cEntity e = null;
				for (int i=0; i < mFollowTargetEntity_Total; i++)
				{
					e = mFollowTargetEntity_Array[i];
					
					averageX += e.transform.position.x;
					averageY += e.transform.position.y;

					//
					//ADD THE BAIT AS A MIDPOINT
					//
					GameObject oTemp = null;
					if (e.isFishing() && e.mPlayerData.mFishingGameData.hasActiveLureGameObject(out oTemp))
					{
						averageX += oTemp.transform.position.x;
						averageY += oTemp.transform.position.y;
						mulDiv++;						
					}

					//
					//ADD MOUNT AS A MIDPOINT, BUT SPECIFIC PROCESSING IF ITS 2DRPG OR WALKER MOUNT, TOP DOWN MINECRAFT
					//
					if (e.mExtension_Mount != null)
					{
						// For walker mounts the map object is snapped onto the rider; for 2D RPG
						// mounts the ridden entity is snapped and sorted in front.
						if (e.mExtension_Mount.mCurrentMount_MapObject != null && e.mExtension_Automove != null && e.mExtension_Automove.mType == cEntityExtension_Automove.TYPE_MINECART)
						{
							//since he gets no follow script in this, take the position as his own which will walk next to
							//it works this way because it's being worked out relative to where he is now. setting targets to 0 makes him walk there,
							e.mExtension_Mount.mCurrentMount_MapObject.mMapPosition.set(e.mMapPosition);
							e.mExtension_Mount.mCurrentMount_MapObject.transform.position = e.transform.position;
							e.mExtension_Mount.mCurrentMount_MapObject.setSortingOrder();
						}
						else if (e.mExtension_Mount.mCurrentMount != null && e.mExtension_Mount.mCurrentMount.mRidingOnEntity_2DRPGOnly != null)
						{
							cEntity ee = e.mExtension_Mount.mCurrentMount.mRidingOnEntity_2DRPGOnly;
							ee.transform.position = e.transform.position; //transform follow
							ee.mMapPosition.set(e.mMapPosition);
							ee.setSortingOrder(-0.1f); //move it in front of the player
						}
					}
				}

				// The divisor counts each entity plus each active lure, so one fishing player is
				// centred halfway between itself and the lure.
				if (mulDiv > 1)
				{
					averageX /= (float)mulDiv;
					averageY /= (float)mulDiv;
				}

				mPercChanger_FollowX.setTarget(averageX);
				mPercChanger_FollowY.setTarget(averageY);
			}
		}

		//
		// CAMERA MOVEMENT CONTROL IS 2 STEP
		// 1. INTERPERC SYSTEM UPDATE FIRST (UPDATEDAMPENING) FOLLOW MID TARGET
		// 2. SHAKE SYSTEM UPDATE SECOND
		
		//interpercs first
        bool needsCameraChange = false;
        if (mPercChanger_FollowX.updateDampening())
        {
			needsCameraChange = true;
        }
        if (mPercChanger_FollowY.updateDampening())
        {
			needsCameraChange = true;
        }
		
		//shake next
        if (needsCameraChange || mShake_IsActive || cMapPresenter.mSync_Requested)
        {
			// The value read from the pre-shake position is overwritten on the next line; the
			// camera always rebuilds from the follow changers.
			Vector3 vPosTemp = mShake_PositionBeforeShakeRequest;

			vPosTemp = new Vector3(mPercChanger_FollowX.mCurrent,mPercChanger_FollowY.mCurrent,mInitialZValue);

			// Keep an unshaken copy before shake_Update adds its vertical offset into vPosTemp.
			Vector3 vPosTempUnshaken = vPosTemp;

			shake_Update(ref vPosTemp);
				this.transform.position = vPosTemp;
				mCurrentTransformPosition_AsVector2 = vPosTemp;
				// The map position uses the unshaken position so a shake never shifts which tiles
				// are synced.
				mMapPosition.setFromUnityPosition(vPosTempUnshaken);
				cMapPresenter.sync_FromCameraMovement((int)mMapPosition.mX,(int)mMapPosition.mY);

        }



		//
		// ZOOM
		//

		//update percent changers and resimulate as needed when anything changes...
		bool boolZoomResyncNeeded = false;
		if (mPercChanger_CameraZoom_BaseSize.updateLinear(Time.deltaTime))
		{
			mBaseOrthographicSize = mPercChanger_CameraZoom_BaseSize.mCurrent;
			boolZoomResyncNeeded = true;
		}

		if (mPercChanger_CameraZoom_Throb.updateLinear(Time.deltaTime))
		{
			boolZoomResyncNeeded = true;
		}
		else
		{
			if (mPercChanger_CameraZoom_Throb.mCurrent != 0f)
			{
				// Once the throb reaches its peak, it is sent back to zero, which gives the
				// zoom-in then zoom-out.
				mPercChanger_CameraZoom_Throb.setTarget(0f);
			}
		}

		if (mPercChanger_CameraZoom_SlowMo.updateLinear(Time.deltaTime))
		{
			boolZoomResyncNeeded = true;
		}
		else
		{
			if (mPercChanger_CameraZoom_SlowMo.mCurrent != 0f)
			{
				// The slow-mo zoom holds while slow motion is running and only eases out, more
				// slowly, afterward.
				if (cGameTimer.isSlowMoActive() == false)
				{
					mPercChanger_CameraZoom_SlowMo.setTarget(0f);
					mPercChanger_CameraZoom_SlowMo.mSpeed = ZOOM_SLOWMO_PERCCHANGERSPEED_OUT;
				}
			}
		}

		if (mPercChanger_CameraZoom_RequestForTime.updateLinear(Time.deltaTime))
		{
			boolZoomResyncNeeded = true;
		}
		else
		{
			//countdown to zoom old
			if (mPercChanger_CameraZoom_RequestForTime.mTarget != 0f)
			{
				mCameraZoom_RequestForTime -= Time.deltaTime;
				if (mCameraZoom_RequestForTime <= 0f)
				{
					mPercChanger_CameraZoom_RequestForTime.setTarget(0f);
				}
			}
		}
		//set up the proper unity size now one final time
		if (boolZoomResyncNeeded)
		{
			zoom_SyncSize();
		}

		//blur control
		blur_Update();

		//clouds layer update at very end, after reflecting any transform changes to the camera (not snow/other effects, these are fine, not parented)
		cCloud_2DRPG.container_UpdateAll();
	}

}
