/*
 * Holds a float that the caller moves toward mTarget each frame with one of three update methods,
 * each returning false once the value has arrived. The linear and lerp paths take the frame time
 * as an argument, while the dampening path reads Unity's frame time itself. The lerp path depends
 * on mLerpStart and mLerpTime, which the constructor and setTarget_AndResetDampeningTime set, so
 * call the latter before starting a lerp.
 */
using UnityEngine;

//A value that moves towards a target: linearly (mSpeed per second), with dampening (SmoothDamp over mDampeningTime) or as a lerp over mDampeningTime
public class cPercChanger
{
	public float mCurrent, mTarget, mSpeed, mDampeningTime;
	protected float mVelocity = 0f, mLerpStart = 0f, mLerpTime = 0f;

	public cPercChanger(float currentIn, float speedIn, float dampeningTimeIn = 0.1f)
	{
		mCurrent = mTarget = mLerpStart = currentIn;
		mSpeed = speedIn;
		mDampeningTime = dampeningTimeIn;
	}

	public void setTarget(float targetIn) { mTarget = targetIn; }
	/// <summary>
	/// Zeroing mVelocity stops SmoothDamp momentum from an earlier move carrying into the new
	/// value.
	/// </summary>
	public void setCurrent(float currentIn) { mCurrent = currentIn; mVelocity = 0f; }
	public void setCurrentAndTarget(float currentIn, float targetIn) { setCurrent(currentIn); mTarget = targetIn; }
	public void setCurrentAndTarget_AsSame(float valIn) { setCurrentAndTarget(valIn, valIn); }
	public void setTarget_AndResetDampeningTime(float currentIn, float targetIn)
	{
		setCurrentAndTarget(currentIn, targetIn);
		mLerpStart = currentIn;
		mLerpTime = 0f;
	}

	//- each returns true while mCurrent changed this call
	public virtual bool updateLinear(float deltaTimeIn)
	{
		if (mCurrent == mTarget) return false;
		mCurrent = Mathf.MoveTowards(mCurrent, mTarget, mSpeed * deltaTimeIn);
		return true;
	}
	/// <summary>
	/// timeMultIn scales Time.deltaTime, e.g. 0.5 moves at half speed.
	/// </summary>
	public bool updateDampening(float timeMultIn = 1f)
	{
		if (mCurrent == mTarget) { mVelocity = 0f; return false; }
		float dt = Time.deltaTime * timeMultIn;
		// A zero or negative dampening time snaps straight to the target instead of being passed
		// to SmoothDamp.
		if (mDampeningTime <= 0f) { mCurrent = mTarget; return true; }
		mCurrent = Mathf.SmoothDamp(mCurrent, mTarget, ref mVelocity, mDampeningTime, Mathf.Infinity, dt);
		// Snapping within 0.0001 lets the exact equality test at the top end the move, since
		// SmoothDamp may keep approaching without landing exactly.
		if (Mathf.Abs(mCurrent - mTarget) < 0.0001f) { mCurrent = mTarget; mVelocity = 0f; }
		return true;
	}
	public bool updateLerp(float deltaTimeIn)
	{
		if (mCurrent == mTarget) return false;
		mLerpTime += deltaTimeIn;
		// Example: with mDampeningTime 0.5 and 0.2 s elapsed, t is 0.4, so the value is 40% of the
		// way from mLerpStart; once t reaches 1 it lands on mTarget.
		float t = mDampeningTime > 0f ? mLerpTime / mDampeningTime : 1f;
		mCurrent = t >= 1f ? mTarget : Mathf.Lerp(mLerpStart, mTarget, t);
		return true;
	}
}
