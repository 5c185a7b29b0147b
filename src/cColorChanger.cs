using UnityEngine;

//A colour that moves towards a target colour, mSpeed (0..1 of the way) per second
public class cColorChanger
{
	public Color mColor = Color.white;
	public Color mTarget = Color.white;
	public float mSpeed;
	public bool mHasBeenSetYet = false;

	public cColorChanger(float speedIn) { mSpeed = speedIn; }

	public void setSpeed(float speedIn) { mSpeed = speedIn; }
	public void setTarget(cColor colIn) { mTarget = colIn.mColor; mHasBeenSetYet = true; }
	public void setImmediate(cColor colIn) { mColor = mTarget = colIn.mColor; mHasBeenSetYet = true; }

	//returns true when mColor changed
	public bool updateManual(float deltaTimeIn)
	{
		if (mColor == mTarget) return false;
		float step = mSpeed * deltaTimeIn;
		mColor = new Color(Mathf.MoveTowards(mColor.r, mTarget.r, step), Mathf.MoveTowards(mColor.g, mTarget.g, step),
			Mathf.MoveTowards(mColor.b, mTarget.b, step), Mathf.MoveTowards(mColor.a, mTarget.a, step));
		return true;
	}
}
