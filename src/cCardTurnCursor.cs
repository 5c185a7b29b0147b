/*
 * Moves a turn marker between local positions and plays a per-side animation on it. A
 * non-immediate move retargets two cPercChangers, one for x and one for y, and Update steps both
 * each frame, writing the results back until neither moves. Showing and hiding go through the
 * canvas fader when one is assigned.
 */
using UnityEngine;

/// <summary>
/// The marker that moves to the side whose turn it is.
/// </summary>
public class cCardTurnCursor : MonoBehaviour
{
	public const string ANIM_P1 = "cardTurnCursor_P1";
	public const string ANIM_P2 = "cardTurnCursor_P2";
	public cGUIModule_CanvasGroupFader mCanvasFader;
	public Animator mAnimator;
	cUnityAnimationHelper mAnimationHelper;
	cPercChanger mPercChanger_X = new cPercChanger(0, 2, 0.25f);
	cPercChanger mPercChanger_Y = new cPercChanger(0, 2, 0.25f);
	bool mIsMoving;

	public void movement_GoTo_LocalPosition(Vector3 localPositionIn, bool immediately)
	{
		// An immediate move also cancels any move in progress, because Update returns at once
		// while mIsMoving is false.
		if (immediately)
		{
			transform.localPosition = localPositionIn;
			mIsMoving = false;
			return;
		}
		// Both axes are retargeted from the cursor's present position, so a request made mid-move
		// starts from where the cursor is now.
		mPercChanger_X.setTarget_AndResetDampeningTime(transform.localPosition.x, localPositionIn.x);
		mPercChanger_Y.setTarget_AndResetDampeningTime(transform.localPosition.y, localPositionIn.y);
		mIsMoving = true;
	}

	public void animation_Show(bool immediately)
	{
		if (mCanvasFader) mCanvasFader.requestVisible(immediately);
	}

	public void animation_Hide(bool immediately)
	{
		if (mCanvasFader) mCanvasFader.requestHidden(immediately);
	}

	void animation_Play(string nameIn, bool forceRestart)
	{
		if (mAnimator == null) return;
		// Built on the first play and reused on later calls.
		if (mAnimationHelper == null) mAnimationHelper = new cUnityAnimationHelper(mAnimator);
		mAnimationHelper.play(nameIn, true, false, -1, forceRestart);
	}
	public void animation_Play_P1(bool forceRestart) { animation_Play(ANIM_P1, forceRestart); }
	public void animation_Play_P2(bool forceRestart) { animation_Play(ANIM_P2, forceRestart); }

	void Update()
	{
		if (!mIsMoving) return;
		Vector3 v = transform.localPosition;
		bool changed = false;
		if (mPercChanger_X.updateLerp(Time.deltaTime)) { v.x = mPercChanger_X.mCurrent; changed = true; }
		if (mPercChanger_Y.updateLerp(Time.deltaTime)) { v.y = mPercChanger_Y.mCurrent; changed = true; }
		transform.localPosition = v;
		// Movement ends only when neither axis changed this frame; z is never touched.
		mIsMoving = changed;
	}
}
