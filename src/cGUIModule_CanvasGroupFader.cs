/*
 * Keeps a CanvasGroup's alpha easing toward a stored target. The request calls and setTarget
 * change the target, the speed and an optional start delay, and Update moves the alpha one step
 * per frame until it equals the target. Awake finds or adds the CanvasGroup, and the public calls
 * run Awake_IfNeeded first, so they also work before Unity has woken the object.
 */
using UnityEngine;

/// <summary>
/// Fades the CanvasGroup on its object toward a target alpha at GUI_CANVASFADER_DEFAULT_SPEED per
/// second (times a speed multiplier); requestFade flashes it (from 0 back up to the target).
/// </summary>
public class cGUIModule_CanvasGroupFader : MonoBehaviour
{
	public CanvasGroup mCanvasGroup;
	private float mTarget = 1f;
	private float mSpeedMult = 1f;
	private float mDelay;

	private void Awake()
	{
		if (mCanvasGroup == null)
		{
			mCanvasGroup = GetComponent<CanvasGroup>();
			if (mCanvasGroup == null)
			{
				mCanvasGroup = gameObject.AddComponent<CanvasGroup>();
			}
		}
		// The starting target is the current alpha, so nothing animates until a request changes
		// it.
		mTarget = mCanvasGroup.alpha;
	}

	public void setTarget(float targetIn, float speedMultIn = 1f)
	{
		Awake_IfNeeded();
		mTarget = targetIn;
		mSpeedMult = speedMultIn;
		mDelay = 0f;
	}

	public void requestVisible(bool immediately, float speedMultIn = 1f, float delayIn = 0f)
	{
		request(1f, immediately, speedMultIn, delayIn);
	}

	public void requestHidden(bool immediately, float speedMultIn = 1f)
	{
		request(0f, immediately, speedMultIn, 0f);
	}

	public void requestFade()
	{
		Awake_IfNeeded();
		if (mTarget <= 0f)
		{
			mTarget = 1f;
		}
		// A target of 0 is raised to 1 first; otherwise the alpha would be dropped to 0 and stay
		// hidden.
		mCanvasGroup.alpha = 0f;
	}

	private void request(float targetIn, bool immediately, float speedMultIn, float delayIn)
	{
		setTarget(targetIn, speedMultIn);
		mDelay = delayIn;
		if (immediately)
		{
			mCanvasGroup.alpha = targetIn;
		}
	}

	private void Awake_IfNeeded()
	{
		if (mCanvasGroup == null)
		{
			Awake();
		}
	}

	private void Update()
	{
		if (mCanvasGroup == null || mCanvasGroup.alpha == mTarget)
		{
			return;
		}
		// The delay counts down in seconds, and only while the alpha differs from the target.
		// setTarget zeroes it, so only requestVisible can start one.
		if (mDelay > 0f)
		{
			mDelay -= Time.deltaTime;
			return;
		}
		mCanvasGroup.alpha = Mathf.MoveTowards(mCanvasGroup.alpha, mTarget, Time.deltaTime * cGameSettings.GUI_CANVASFADER_DEFAULT_SPEED * mSpeedMult);
	}
}
