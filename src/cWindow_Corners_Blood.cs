using UnityEngine;

/// <summary>
/// Red screen corners shown when the player is hurt: a request sets the strength (0-1, the
/// larger of the current and new value) and it fades out by itself, then the window hides.
/// </summary>
public class cWindow_Corners_Blood : cWindow
{
	public static cWindow_Corners_Blood mSpecificClassInstance;

	public const float FADE_SPEED = 0.8f;

	private CanvasGroup mCanvasGroup;
	private float mAlpha;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 0;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		if (mSpecificClassInstance == this)
		{
			mSpecificClassInstance = null;
		}
	}

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		mCanvasGroup = GetComponent<CanvasGroup>();
		if (mCanvasGroup == null)
		{
			mCanvasGroup = gameObject.AddComponent<CanvasGroup>();
		}
		mCanvasGroup.alpha = 0f;
	}

	public static void STATICrequest(float strengthIn)
	{
		if (mSpecificClassInstance != null)
		{
			mSpecificClassInstance.request(strengthIn);
		}
	}

	public void request(float strengthIn)
	{
		fullyInit();
		mAlpha = Mathf.Max(mAlpha, Mathf.Clamp01(strengthIn));
		mCanvasGroup.alpha = mAlpha;
		if (!mIsActive)
		{
			setActive(true, false);
		}
	}

	public override void onDeactivated()
	{
		mAlpha = 0f;
		if (mCanvasGroup) { mCanvasGroup.alpha = 0f; }
	}

	public void Update()
	{
		base.Update();
		if (!mIsActive)
		{
			return;
		}
		mAlpha -= Time.deltaTime * FADE_SPEED;
		if (mAlpha <= 0f)
		{
			setActive(false, false);
			return;
		}
		mCanvasGroup.alpha = mAlpha;
	}
}
