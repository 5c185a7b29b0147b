/*
 * Shows a save indicator. setShouldBeVisible(true) activates it and fades it in, and
 * setShouldBeVisible(false) fades it out. updateManual2 calls the hide itself once a one-second
 * countdown runs out. At fullyInit, cCore.isInGame decides the x anchor: 0.5 in game and 0.93
 * otherwise, with y at 0 in both cases.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Spine.Unity;
using Spine;

public class cWindow_SaveAnimation : cWindow {

	public static cWindow_SaveAnimation mSpecificClassInstance;
	private bool mIsVisible;
	private float mTimeLeftDisplaying;
	private const float DISPLAYDELAY = 1f;

	void Awake() {
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 0;
	}

	void Start() {
		gameObject.SetActive(false);
	}


	public override void fullyInit() {
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		cUtil.log("SAVE WINDOW FULLY INIT - IS IN GAME = "+cCore.isInGame());

		if (cCore.isInGame()) {
			mPositionAnchorX = 0.5f;
			mPositionAnchorY = 0f;
		} else {
			mPositionAnchorX = 0.93f;
			mPositionAnchorY = 0f;
		}

		windowPosition_Set();

		Transform t = transform.GetChild(0);
		if (t) {
			SkeletonGraphic skeletonGraphic_IdleBlue = t.GetComponent<SkeletonGraphic>();
		}
		buttons_RecalcAllPixelSizes();
	}

	void OnDestroy() {
		if (mSpecificClassInstance == this) {
			mSpecificClassInstance = null;
		}
	}

	static void anim_HandleEvent(TrackEntry trackEntry, Spine.Event e) {
	}

	//Save icon
	public static void setShouldBeVisible(bool valIn) {
		if (mSpecificClassInstance == null) { return; }
		mSpecificClassInstance.fullyInit();

		if (mSpecificClassInstance.mIsVisible == valIn) { return; }

		mSpecificClassInstance.mIsVisible = valIn;

		if (valIn == true) {
			mSpecificClassInstance.setActive(true, true);
			
			mSpecificClassInstance.mTimeLeftDisplaying = DISPLAYDELAY;
			mSpecificClassInstance.mCanvasGroupFader.requestVisible(false, DISPLAYDELAY, 0f);
		} else {
			mSpecificClassInstance.mCanvasGroupFader.requestHidden(false, DISPLAYDELAY);
		}
	}




	public override void onActivated() {
	}

	public override void onDeactivated() {
	}




	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn) {
		return false;
	}

	/// <summary>
	/// Counts down only while time remains. Once the countdown reaches zero it stays at or below
	/// zero, so the hide call runs once per show.
	/// </summary>
	public override void updateManual2() {
		if (mTimeLeftDisplaying > 0f) {
			mTimeLeftDisplaying -= Time.deltaTime;
			if (mTimeLeftDisplaying <= 0f) {
				setShouldBeVisible(false);
			}
		}
	}

}
