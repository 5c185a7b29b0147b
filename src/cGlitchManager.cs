/// <summary>
/// Keeps a timed glitch state: requestGlitch sets the duration and turns it on, shaking the camera
/// when it turns on, and updateManual counts down and turns it off.
/// </summary>
public class cGlitchManager
{
	public static float mTimeLeft;
	public static bool mIsActive;

	public static void resetAllFromGameExit()
	{
		mTimeLeft = 0f;
		setActive(false, doCamShake: true);
	}

	private static void setActive(bool valIn, bool doCamShake = true)
	{
		// Repeating a request during an active glitch only resets the timer, with no second shake.
		if (mIsActive == valIn)
			return;

		mIsActive = valIn;

		if (mIsActive)
		{
			if (doCamShake)
			{
				cCamera.shake_Request(2f);
			}
		}
	}

	public static void requestGlitch(float durationIn, bool doCamShake = true)
	{
		mTimeLeft = durationIn;

		setActive(true, doCamShake);
	}


	public static void updateManual()
	{
		if (mTimeLeft > 0f)
		{
			mTimeLeft -= UnityEngine.Time.deltaTime;
			if (mTimeLeft <= 0f)
			{
				setActive(false, true);
			}
		}
	}


}
