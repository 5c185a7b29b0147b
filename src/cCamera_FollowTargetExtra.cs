using UnityEngine;

/// <summary>
/// An extra camera target (such as the NPC in a dialogue) that cCamera follows while active, at
/// mSpeedMult times its normal follow speed.
/// </summary>
public class cCamera_FollowTargetExtra
{
	public GameObject	mFollowGameObject	= null;
	public bool			mIsActive			= false;
	public float		mSpeedMult			= 1f;

	public cCamera_FollowTargetExtra(float speedMultIn)
	{
		mSpeedMult = speedMultIn;
	}

	public void set(GameObject followGameObjectIn, bool setActiveIn)
	{
		mFollowGameObject = followGameObjectIn;
		setActive(setActiveIn);
	}

	public void setActive(bool valIn)
	{
		mIsActive = valIn;
	}
}
