using UnityEngine;

/// <summary>
/// Drop zone shown during a joypad drag from the inventory: an item released over its backdrop
/// is dropped on the floor (cDragAndDropManager).
/// </summary>
public class cWindow_Drop : cWindow
{
	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mWindowType = 0;
		mPushWindowToTopIfClicked = false;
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
		mPositionAnchorX = 0f;
		backdrop_Create(transform.Find("backdrop"));
		mButton_Backdrop.joypad_CreateExtension();
		joypad_CreateExtension(0);
	}

	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		return mButton_Backdrop;
	}
}
