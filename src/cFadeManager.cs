using UnityEngine;

//Screen fade to and from black. mPercChanger.mCurrent: 0 clear, 1 black.
//When a fade to black completes, the screen starts to fade back (unless told to stay black) and its cAction runs through
//cActionManager.processAction; the action may ask for something else instead (a new fade, forced black, a scene change).
public class cFadeManager
{
	public const int STATE_CLEAR = 0, STATE_FADINGTOBLACK = 1, STATE_BLACK = 2, STATE_FADINGFROMBLACK = 3;

	public static int mState = STATE_CLEAR;
	public static cPercChanger mPercChanger = new cPercChanger(0f, 1f);
	private static cAction mAction_OnComplete = null;
	private static cEntity mAction_Entity = null;
	private static bool mStayBlackAfter = false;
	private static float mFadeTime = 1f;

	//called as an app state starts: its scene begins black
	public static void init()
	{
		resetFromSceneChange();
	}
	public static void resetFromSceneChange()
	{
		mState = STATE_BLACK;
		mPercChanger.setCurrentAndTarget_AsSame(1f);
		mAction_OnComplete = null;
		mAction_Entity = null;
		mStayBlackAfter = true;
	}

	//fadeTimeIn: the fade's speed (1 = one second, 0.5 = two); the same speed is used to fade back afterwards
	public static void request_FadeToBlack(float fadeTimeIn, cAction actionOnCompleteIn, cEntity entityIn = null, bool stayBlackAfterIn = false)
	{
		mState = STATE_FADINGTOBLACK;
		mFadeTime = fadeTimeIn;
		mPercChanger.mSpeed = Mathf.Max(0.01f, fadeTimeIn);
		mPercChanger.setTarget(1f);
		mAction_OnComplete = actionOnCompleteIn;
		mAction_Entity = entityIn;
		mStayBlackAfter = stayBlackAfterIn;
	}
	public static void request_FadeFromBlack_AsssumedAlreadyBlack(float fadeTimeIn, cAction actionOnCompleteIn, bool setBlackFirstIn = true)
	{
		if (setBlackFirstIn) mPercChanger.setCurrent(1f);
		mState = STATE_FADINGFROMBLACK;
		mFadeTime = fadeTimeIn;
		mPercChanger.mSpeed = Mathf.Max(0.01f, fadeTimeIn);
		mPercChanger.setTarget(0f);
		mAction_OnComplete = actionOnCompleteIn;
		mAction_Entity = null;
	}
	//black now, and stays black until the next request (e.g. while a level scene loads)
	public static void request_ForcedBlack_WaitingForFurtherInstruction()
	{
		resetFromSceneChange();
	}

	public static bool isCurrentlyFadingToBlack() { return mState == STATE_FADINGTOBLACK || mState == STATE_BLACK; }
	public static bool isCurrentlyFadingFromBlack_AndKindaVeryDarkStill() { return mState == STATE_FADINGFROMBLACK && mPercChanger.mCurrent > 0.5f; }

	public static void updateManual()
	{
		if (mState == STATE_FADINGTOBLACK)
		{
			mPercChanger.updateLinear(Time.deltaTime);
			if (mPercChanger.mCurrent < 1f) return;
			mState = STATE_BLACK;
			cAction a = mAction_OnComplete;
			cEntity e = mAction_Entity;
			mAction_OnComplete = null;
			mAction_Entity = null;
			//the fade back starts first; the action may replace it with another fade or forced black
			if (!mStayBlackAfter) request_FadeFromBlack_AsssumedAlreadyBlack(mFadeTime, null);
			if (a != null) cActionManager.processAction(a, e);
		}
		else if (mState == STATE_FADINGFROMBLACK)
		{
			mPercChanger.updateLinear(Time.deltaTime);
			if (mPercChanger.mCurrent > 0f) return;
			mState = STATE_CLEAR;
			cAction a = mAction_OnComplete;
			mAction_OnComplete = null;
			if (a != null) cActionManager.processAction(a, null);
		}
	}
}
