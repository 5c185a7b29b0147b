/*
 * One shared passive notice. Each request replaces the text and restarts the timer, and Update
 * hides the notice when the timer runs out; with no instance the text is only logged.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Short passive notice ("another player is using this") that shows for DURATION seconds and hides.
/// </summary>
public class cWindow_QuickMessage : cWindow
{
	public static cWindow_QuickMessage mSpecificClassInstance;
	public const float DURATION = 2.5f;

	private TextMeshProUGUI mText;
	private float mTimeLeft;

	public void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 0;
		mPositionAnchorY = 0.75f;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		mText = transform.Find("text").GetComponent<TextMeshProUGUI>();
	}

	public static void request(string textIn, bool isErrorIn = false)
	{
		cWindow_QuickMessage w = mSpecificClassInstance;
		if (w == null)
		{
			cUtil.log(textIn);
			return;
		}
		w.fullyInit();
		w.mText.text = isErrorIn ? cTextCol.red(textIn) : textIn;
		// A new request within DURATION restarts the full 2.5 seconds.
		w.mTimeLeft = DURATION;
		if (isErrorIn)
		{
			w.sfx_PlayGenericError();
		}
		w.setActive(true, false);
	}

	public new void Update()
	{
		// Update hides the base Update, so the base version is called first, and the countdown
		// runs only while the notice is active.
		base.Update();
		if (mIsActive)
		{
			mTimeLeft -= Time.deltaTime;
			if (mTimeLeft <= 0f)
			{
				setActive(false, false);
			}
		}
	}
}
