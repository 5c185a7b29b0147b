/*
 * Drives a rideable mount through a Spine skeleton. Awake wraps the skeleton on child 0 in a
 * cSpineHelper whose event callback is anim_HandleEvent, unless splash setup has not run yet.
 * anim_Set_StartUp starts the startup animation and turns the turret on. The "startup_Complete"
 * event then marks the mount active and tells cGameChanger about the linked entity.
 * anim_Set_PowerDown reverses this. Update drives the turret only while active, and the UFO beam
 * every frame.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

public class cMount : MonoBehaviour {
	public const int CHILDINDEX_SPINE                        = 0;
	public const int CHILDINDEX_IFHASTURRET_SPINE            = 1;
	public const int CHILDINDEX_IFHASTURRET_TURRET           = 0;
	public const int SPINETRACK_FLEWFIESADVENURE_LIGHTS_ROTATING = 1;

	public int                          mMountIndexInDatabase;
	public cMountData                   mMountData;
	public cEntity				        mEntity;                  // this needs to be linked explicitly from cEntity, so the Animation can call events to it 
	public cEntity						mRidingOnEntity_2DRPGOnly;
	public cSpineHelper			        mSpineHelper;
	public Transform                    mPreviousParent;
	public UnityEngine.Rendering.SortingGroup  mSortingGroup;
	public cUFOBeam                     mUFOBeam;
	public bool							mIsActive;
	public c2DSideScroller_Turret       mTurret;
	public Vector3						mInitialSpawnPosition;


	public const string SPINE_ANIM_ENTITY_MOUNT_ENTER        = "mount_enter";
	public const string SPINE_ANIM_ENTITY_MOUNT_IDLE         = "mount_idle";
	public const string SPINE_ANIM_ENTITY_MOUNT_MOVING       = "mount_run";
	public const string SPINE_ANIM_ENTITY_MOUNT_EXIT         = "mount_exit";
	public const string SPINE_ANIM_ENTITY_MOUNT_RIDINGMAPOBJECT = "mount_ridingMapObject";

	// **************************************************************************** init
	private void Awake () {
		// Before splash init, Awake returns early and leaves the sorting group and spine helper
		// null.
		if (!cAppState_Splash.mHasSplashBeenInit) {
			return;
		}

		mSortingGroup    = GetComponent<UnityEngine.Rendering.SortingGroup>();
		mInitialSpawnPosition = transform.position;

		mSpineHelper = new cSpineHelper(
			transform.GetChild(CHILDINDEX_SPINE).GetComponent<SkeletonAnimation>(),
			anim_HandleEvent
			);
		// Reads mMountData as it stands when Awake runs.
		DBMountTQ.animExtra_PlayInit(mMountData, mSpineHelper);
	}

	public void setSortingLayer (int sortingLayerIDIn) {
		mSortingGroup.sortingLayerID = sortingLayerIDIn;
	}

	// **************************************************************************** set/get
	public void setActive (bool valIn) {
		mIsActive = valIn;
		// Every call, including activation, drops the link to the entity being ridden.
		mRidingOnEntity_2DRPGOnly = null;
	}

	public void setTurretActive (bool valIn) {
		if (mTurret != null) {
			mTurret.setActive(valIn, false);
		}
	}

	public void anim_Set_EntityEntering () {
		mSpineHelper.play("entity_Entering", true, 0);
	}

	/// <summary>
	/// The ref output tells the caller whether a startup animation was queued.
	/// </summary>
	public void anim_Set_StartUp (ref bool hasStartupAnim) {
		if (mMountData.mHasStartup) {
            mSpineHelper.play("startup", false, 0);
		}
		DBMountTQ.animExtra_PlayStartup(mMountData, mSpineHelper);

		// The turret is switched on now, but Update drives it only once mIsActive becomes true.
		setTurretActive(true);
		hasStartupAnim = mMountData.mHasStartup;
	}

	public void anim_Set_PowerDown () {
		// The branch is chosen by mHasStartup. With it, powerdown plays and then idle_Inactive
		// loops on track 0.
		if (mMountData.mHasStartup) {
			mSpineHelper.play("powerdown", false, 0);
			mSpineHelper.queue("idle_Inactive", true, 0);
		} else if (mRidingOnEntity_2DRPGOnly != null) {
			cGameChanger.mount_SetupMountee_Deactivated(mRidingOnEntity_2DRPGOnly);
		}
		// This clears mRidingOnEntity_2DRPGOnly, so the branch above must read it first.
		setActive(false);
		setTurretActive(false);
	}

	public void anim_Set_Idle () {
		mSpineHelper.play("idle", true, 0);
	}
	
	public void anim_HandleEvent (TrackEntry trackEntry, Spine.Event e) {
		cUtil.log("Mount got event=" + e.Data.Name + " from track=" + trackEntry.TrackIndex);
		if (e.Data.Name == "startup_Complete") {
			setActive(true);
			cGameChanger.mount_RequestEnter_StartupComple(mEntity);
		} else if (e.Data.Name == "clearCannotInterrupt_Track2") {
			cUtil.log("REsetting thith");
			// Clears the cannot-interrupt state that cSpineHelper keeps for track 2.
			mSpineHelper.reset_InteruptTrack(2);
		}
	}
	

	public void ufoBeam_SetShouldBeOn (bool valIn) {
		if (mUFOBeam != null) {
			mUFOBeam.setShouldBeOn(valIn);
		}
	}

	// **************************************************************************** update
	public void Update () {
		if (mTurret != null && mIsActive) {
			mTurret.updateManual(mEntity);
		}
		// The beam updates even while inactive so it can switch itself off.
		if (mUFOBeam != null) {
			mUFOBeam.updateManual(mIsActive);
		}
	}
}
