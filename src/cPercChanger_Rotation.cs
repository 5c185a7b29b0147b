using UnityEngine;

//cPercChanger for angles in degrees: linear moves take the short way round
public class cPercChanger_Rotation : cPercChanger
{
	public cPercChanger_Rotation(float currentIn, float speedIn, float dampeningTimeIn) : base(currentIn, speedIn, dampeningTimeIn)
	{
	}

	public override bool updateLinear(float deltaTimeIn)
	{
		if (mCurrent == mTarget) return false;
		mCurrent = Mathf.MoveTowardsAngle(mCurrent, mTarget, mSpeed * deltaTimeIn);
		if (Mathf.Abs(Mathf.DeltaAngle(mCurrent, mTarget)) < 0.001f) mCurrent = mTarget;
		return true;
	}
}
