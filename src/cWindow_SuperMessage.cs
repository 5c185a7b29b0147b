using UnityEngine;
using TMPro;

/// <summary>
/// A blocking notice above everything else (type 1: the main player's joypad was disconnected).
/// Any click or back request dismisses it.
/// </summary>
public class cWindow_SuperMessage : cWindow
{
	public static cWindow_SuperMessage mSpecificClassInstance;
	public const int TYPE_JOYPAD_DISCONNECTED = 1;

	private TextMeshProUGUI mText;

	public void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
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
		backdrop_Create(transform.Find("backdrop"));
		mText = transform.Find("text").GetComponent<TextMeshProUGUI>();
	}

	public static void request(int typeIn, string textIn)
	{
		cWindow_SuperMessage w = mSpecificClassInstance;
		if (w == null)
		{
			return;
		}
		w.fullyInit();
		w.mText.text = string.IsNullOrEmpty(textIn) && typeIn == TYPE_JOYPAD_DISCONNECTED ? "Controller disconnected.\nReconnect it, or click to continue." : textIn;
		w.setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(true, cPlayer.getMainPlayer());
	}

	public override void onBackdropClicked(cClickInfo clickInfoIn)
	{
		setActive(false);
	}

	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		setActive(false);
	}

	/// <summary>
	/// True while a console account prompt is up; this build has none.
	/// </summary>
	public static bool isShowingXboxOneSpecial()
	{
		return cUtil.isXboxOne() && mSpecificClassInstance != null && mSpecificClassInstance.mIsActive;
	}
}
