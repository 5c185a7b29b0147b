/*
 * Base for GUI windows: activation goes through cGUIManager, buttons are kept in one array sorted
 * by click priority, and clicks or hover tests walk that array and stop at the first button under
 * the point. A hit button runs its own cAction if it has one, otherwise the backdrop calls
 * onBackdropClicked and other buttons call button_HandleClick. windowPosition_Set places the
 * window from its anchors and the backdrop's half-size, and Update eases the window toward an
 * auto-move target and updates every registered button each frame. Subclasses override the virtual
 * lifecycle and button hooks.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Base of every GUI window. Windows register with cGUIManager while active; input asks each one
/// for button_CheckClicks / button_GetIsOver and the window answers through button_HandleClick.
/// mWindowType: 0 passive (HUD, movement allowed), 1 menu, 2 critical (blocks everything else).
/// </summary>
public class cWindow : MonoBehaviour
{
	public static class eGUIWindow { public const int Fullscreen = 2; }
	public static class eWindowType { public const int INTERACTION_DESCRIPTION = 0, inventory = 1; }
	public static class enWindowType { public const int cWindow_CardGame = 1; }
	public static class enWindowType_Extension { public const int cJoypadExtension_Window_Generic = 0; }
	public static class enClickPriority { public const int cWindow_Generic_CloseButton = 4, cWindow_CardGame_Button_TakeACard_CancelCard_Priority = 4, cWindow_CardGame_Button_TakeACard_ConfirmCard_Priority = 3; }

	[System.NonSerialized] public cPlayer mLinkedPlayer;
	[System.NonSerialized] public bool mIsActive;
	[System.NonSerialized] public bool mIsActive_HASBEENSETYET;
	[System.NonSerialized] public bool mIsActive_PositionHasBeenSet;
	[System.NonSerialized] public bool mHasFullyInit;
	[System.NonSerialized] public int mWindowType;
	[System.NonSerialized] public Vector3 mOriginalLocalScale = Vector3.one;
	[System.NonSerialized] public float mPositionAnchorX = 0.5f;
	[System.NonSerialized] public float mPositionAnchorY = 0.5f;
	/// <summary>
	/// Resting position last computed by windowPosition_Set; the offscreen slide uses it as its
	/// target.
	/// </summary>
	[System.NonSerialized] public Vector2 mOnScreenPosition_FromWindowPositionSet;
	public cGUIModule_CanvasGroupFader mCanvasGroupFader;
	[System.NonSerialized] public cGUIButton mButton_Backdrop;
	[System.NonSerialized] public bool mCanBeClickedWhenPlayerIsDead;
	[System.NonSerialized] public bool mForceAffect2PlayerwindowEvenIfPassive;
	[System.NonSerialized] public bool mPushWindowToTopIfClicked = true;
	[System.NonSerialized] public bool mResetPositionEverytimeSetActive = true;
	[System.NonSerialized] public bool mSmartBox_ShouldBeToTheLeft;
	[System.NonSerialized] public bool mDontAllowButtonClicksPastThis;
	[System.NonSerialized] public cPlayerWindowCollection mUsePlayerWindowCollectionScaling;
	[System.NonSerialized] public bool mJoypadExtension_Enabled;
	[System.NonSerialized] public float mJoypadExtension_Priority;

	/// <summary>
	/// Buttons in click order: highest click priority first, backdrop last.
	/// </summary>
	[System.NonSerialized] public cGUIButton[] mButtons = new cGUIButton[8];
	/// <summary>
	/// Count of registered buttons; entries at or past this index in mButtons are not read.
	/// </summary>
	[System.NonSerialized] public int mButtons_Total;

	/// <summary>
	/// While true, Update eases the transform toward mAutoMove_Target; windowPosition_Set clears it
	/// so a direct placement is not pulled away again.
	/// </summary>
	private bool mAutoMove_Active;
	private Vector2 mAutoMove_Target;
	public const float AUTOMOVE_SPEED = 12f;

	//! LIFECYCLE -------
	public virtual void fullyInit()
	{
		// Base version only sets the flag; the subclasses shown return early once it is set, so
		// calling fullyInit again does nothing.
		mHasFullyInit = true;
	}

	public virtual void setActive(bool valIn, bool notifyJoypad = true)
	{
		// Every other setActive variant funnels through here, so a subclass override of setActive
		// also changes them.
		cGUIManager.window_SetActive(this, valIn, false, notifyJoypad);
	}

	public void setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(bool valIn, cPlayer playerIn)
	{
		// A null player keeps the window's current linked player.
		if (playerIn != null)
		{
			mLinkedPlayer = playerIn;
		}
		setActive(valIn);
	}

	public void setActive_OverrideWindowType(bool valIn, bool notifyJoypad, int windowTypeIn)
	{
		// The type is set before activation so it is already in place when cGUIManager handles the
		// window.
		mWindowType = windowTypeIn;
		setActive(valIn, notifyJoypad);
	}

	public void setPlayer(cPlayer playerIn)
	{
		mLinkedPlayer = playerIn;
	}

	public virtual void onActivated() { }
	public virtual void onDeactivated() { }
	public virtual void updateManual2() { }
	public virtual void onBackdropClicked(cClickInfo clickInfoIn) { }
	public virtual void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn) { }

	public virtual bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// False means not handled; button_CheckClicks does not look at this return value.
		return false;
	}

	/// <summary>
	/// Cancel / back (Escape, Circle) closes the window unless a subclass does more.
	/// </summary>
	public virtual void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		sfx_PlayGenericBack();
		setActive(false);
	}

	/// <summary>
	/// The button the joypad cursor lands on when it enters this window: the first active
	/// joypad-enabled button in click order.
	/// </summary>
	public virtual cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		// Walks the array in priority order, so the highest-priority usable button wins; the
		// backdrop is skipped explicitly, and null comes back if nothing qualifies.
		for (int i = 0; i < mButtons_Total; i++)
		{
			cGUIButton b = mButtons[i];
			if (b != mButton_Backdrop && b.mExtension_Joypad != null && b.mExtension_Joypad.mGUINavEnabled && b.isActive()) { return b; }
		}
		return null;
	}

	public void Update()
	{
		if (mAutoMove_Active)
		{
			Vector2 p = transform.position;
			// Each frame covers a fraction of the remaining distance: at 60 fps that is 0.0167 *
			// 12 ≈ 0.2, so 20%; the fraction is capped at 1, so a frame of 1/12 s or longer lands
			// exactly on the target.
			p = Vector2.Lerp(p, mAutoMove_Target, Mathf.Min(1f, Time.deltaTime * AUTOMOVE_SPEED));
			// Within 0.5 units it snaps and stops, since easing alone would never quite reach the
			// target.
			if ((p - mAutoMove_Target).magnitude < 0.5f)
			{
				p = mAutoMove_Target;
				mAutoMove_Active = false;
			}
			transform.position = p;
		}
		for (int i = 0; i < mButtons_Total; i++)
		{
			mButtons[i].updateManual();
		}
	}

	//! BUTTONS -------
	protected T button_Register<T>(T b, int clickPriorityIn) where T : cGUIButton
	{
		b.mClickPriority = clickPriorityIn;
		if (mButtons_Total >= mButtons.Length)
		{
			// The array doubles when full, for example 8 to 16 slots.
			System.Array.Resize(ref mButtons, mButtons.Length * 2);
		}
		int at = mButtons_Total;
		// Insertion sort step: only strictly lower priorities move right, so equal priorities keep
		// registration order. With [4,1,1] and a new 3, the two 1s shift and the result is
		// [4,3,1,1].
		while (at > 0 && mButtons[at - 1].mClickPriority < clickPriorityIn)
		{
			mButtons[at] = mButtons[at - 1];
			at--;
		}
		mButtons[at] = b;
		mButtons_Total++;
		return b;
	}

	/// <summary>
	/// autoCreateText_ChildIndex: -1 no label, else the child whose TextMeshProUGUI setText writes.
	/// clickPriorityIn: overlapping buttons are tested highest first (close buttons 4).
	/// </summary>
	public cGUIButton button_CreateFromUIImageTransform(Transform t, cAction actionOnPressedIn = null, int autoCreateText_ChildIndex = -1, int clickPriorityIn = 1)
	{
		cGUIButton b = new cGUIButton(this, t.gameObject);
		b.mAction_OnPressed = actionOnPressedIn;
		button_AutoCreateText(b, autoCreateText_ChildIndex);
		return button_Register(b, clickPriorityIn);
	}

	public cGUIButton_Slider button_CreateFromUIImageTransform_AsSlider(Transform t, int linkedValueTypeIn, cAction actionOnPressedIn, TextMeshProUGUI percentageLabelIn, int clickPriorityIn = 1)
	{
		cGUIButton_Slider b = new cGUIButton_Slider(this, t.gameObject, percentageLabelIn);
		b.mLinkedValueType = linkedValueTypeIn;
		b.mAction_OnPressed = actionOnPressedIn;
		return button_Register(b, clickPriorityIn);
	}

	public cGUIButton_MapCursor button_CreateFromUIImageTransform_AsMapCursor(Transform t, cAction actionOnPressedIn = null, int autoCreateText_ChildIndex = -1, int clickPriorityIn = 1)
	{
		cGUIButton_MapCursor b = new cGUIButton_MapCursor(this, t.gameObject);
		b.mAction_OnPressed = actionOnPressedIn;
		button_AutoCreateText(b, autoCreateText_ChildIndex);
		return button_Register(b, clickPriorityIn);
	}

	public cGUIButton_InvSlot button_CreateFromUIImageTransform_AsInvSlot(Transform t, cAction actionOnPressedIn = null, int clickPriorityIn = 1)
	{
		cGUIButton_InvSlot b = new cGUIButton_InvSlot(this, t.gameObject);
		b.mAction_OnPressed = actionOnPressedIn;
		// Null when this window is not a cWindow_Inventory.
		b.mLinkedWindow = this as cWindow_Inventory;
		return button_Register(b, clickPriorityIn);
	}

	private void button_AutoCreateText(cGUIButton b, int childIndexIn)
	{
		// An out-of-range index leaves the button without a label instead of throwing.
		if (childIndexIn >= 0 && childIndexIn < b.mGameObject.transform.childCount)
		{
			b.mText = b.mGameObject.transform.GetChild(childIndexIn).GetComponent<TextMeshProUGUI>();
		}
	}

	/// <summary>
	/// The backdrop is the window's own area: it is tested last, so a click on it is taken by the
	/// window (onBackdropClicked) instead of passing through to the game.
	/// </summary>
	public void backdrop_Create(Transform t, cAction actionOnPressedIn = null)
	{
		// With no transform no backdrop is made; positioning then uses a zero half-size and clicks
		// that miss every button fall through.
		if (t == null)
		{
			return;
		}
		mButton_Backdrop = new cGUIButton(this, t.gameObject);
		mButton_Backdrop.mAction_OnPressed = actionOnPressedIn;
		// int.MinValue keeps the backdrop last: any button registered later has a higher priority
		// and is inserted ahead of it.
		button_Register(mButton_Backdrop, int.MinValue);
	}

	public void buttons_RecalcAllPixelSizes()
	{
		for (int i = 0; i < mButtons_Total; i++)
		{
			mButtons[i].recalcPixelSize();
		}
	}

	public void joypad_CreateExtension(float priorityIn = 0f)
	{
		mJoypadExtension_Enabled = true;
		mJoypadExtension_Priority = priorityIn;
	}

	/// <summary>
	/// The click goes to the first button under it (highest priority first). A hit button's action
	/// (mAction_OnPressed) is processed, otherwise button_HandleClick / onBackdropClicked answers.
	/// Returns true when the click landed on this window.
	/// </summary>
	public bool button_CheckClicks(cClickInfo clickInfoIn)
	{
		// False lets the caller offer the click to other windows.
		if (!mIsActive || !gameObject.activeInHierarchy)
		{
			return false;
		}
		// A click is refused only when both sides name a player and they differ; a null on either
		// side accepts it.
		if (mLinkedPlayer != null && clickInfoIn.mSourcePlayer != null && mLinkedPlayer != clickInfoIn.mSourcePlayer)
		{
			return false;
		}
		if (clickInfoIn.mIsPlayerDead && !mCanBeClickedWhenPlayerIsDead)
		{
			return false;
		}
		for (int i = 0; i < mButtons_Total; i++)
		{
			cGUIButton b = mButtons[i];
			if (!b.isOver(clickInfoIn.mScreenPixelPosition))
			{
				continue;
			}
			// A disabled button still swallows the click so nothing behind it reacts; the error
			// sound is skipped for the backdrop.
			if (!b.mClickEnabled)
			{
				if (b != mButton_Backdrop) { sfx_PlayGenericError(); }
				return true;
			}
			if (mPushWindowToTopIfClicked)
			{
				cGUIManager.window_PushToTop(this);
			}
			// A button with an action never reaches button_HandleClick or onBackdropClicked, even
			// when it is the backdrop.
			if (b.mAction_OnPressed != null)
			{
				// The clicking player is preferred over the linked one, and the action gets that
				// player's controlled entity, or null when there is no player.
				cPlayer p = clickInfoIn.mSourcePlayer != null ? clickInfoIn.mSourcePlayer : mLinkedPlayer;
				cActionManager.processAction(b.mAction_OnPressed, p != null ? p.mCurrentlyControllingEntity : null, p);
			}
			else if (b == mButton_Backdrop)
			{
				onBackdropClicked(clickInfoIn);
			}
			else
			{
				button_HandleClick(b, clickInfoIn);
			}
			return true;
		}
		// Reached when no button, backdrop included, is under the point.
		return false;
	}

	/// <summary>
	/// Unlike button_CheckClicks, this test has no player or dead-player filter and only reports
	/// the first button hit.
	/// </summary>
	public bool button_GetIsOver(Vector2 screenPositionIn, ref cWindow windowRef, ref cGUIButton buttonRef, float surplusMult = 1f)
	{
		if (!mIsActive || !gameObject.activeInHierarchy)
		{
			return false;
		}
		for (int i = 0; i < mButtons_Total; i++)
		{
			// surplusMult scales the test for ordinary buttons only; the backdrop always uses 1.
			if (mButtons[i].isOver(screenPositionIn, mButtons[i] == mButton_Backdrop ? 1f : surplusMult))
			{
				windowRef = this;
				buttonRef = mButtons[i];
				return true;
			}
		}
		return false;
	}

	public bool isInArray(cWindow[] windowsIn)
	{
		if (windowsIn == null)
		{
			return false;
		}
		for (int i = 0; i < windowsIn.Length; i++)
		{
			// Reference comparison; a null array gives false.
			if (windowsIn[i] == this) { return true; }
		}
		return false;
	}

	//! POSITION -------
	/// <summary>
	/// Places the window by its anchors: 0 = left/bottom screen edge, 1 = right/top, the window's
	/// backdrop kept inside the screen. In split screen a player-collection window uses its player's half.
	/// </summary>
	public void windowPosition_Set()
	{
		float w = cUtil.screen_GetW();
		float h = cUtil.screen_GetH();
		float left = 0f;
		if (mUsePlayerWindowCollectionScaling != null && !mUsePlayerWindowCollectionScaling.mMSplitScreenScaling_IsFullscreen)
		{
			w *= 0.5f;
			// In split screen the window uses half the width, and left is 0 or that half depending
			// on the player's offset multiplier.
			left = mUsePlayerWindowCollectionScaling.mMSplitScreenScaling_OffsetMultForPlayer > 0f ? 0f : w;
		}
		Vector2 half = Vector2.zero;
		if (mButton_Backdrop != null)
		{
			// The backdrop size is refreshed before its half-size is used, so the result matches
			// the current screen size.
			mButton_Backdrop.recalcPixelSize();
			half = mButton_Backdrop.mPixelSizeHalf;
		}
		// Anchor 0 puts the backdrop's edge on the screen edge, 1 on the opposite edge, and 0.5
		// centres it. With w=1920 and half.x=200: anchor 0 gives x=200, anchor 1 gives 1720, and
		// 0.5 gives 960. In split screen with left=960 and anchor 0.5, x=960+480=1440.
		Vector2 p = new Vector2(left + w * mPositionAnchorX + half.x * (1f - 2f * mPositionAnchorX), h * mPositionAnchorY + half.y * (1f - 2f * mPositionAnchorY));
		mOnScreenPosition_FromWindowPositionSet = p;
		mAutoMove_Active = false;
		transform.position = p;
	}

	public void windowPosition_Set_AutoFromScreenResolutionChange()
	{
		windowPosition_Set();
		// windowPosition_Set refreshes only the backdrop; this step refreshes every other button
		// as well.
		buttons_RecalcAllPixelSizes();
	}

	public void windowPosition_SetAutoMove(Vector2 targetIn)
	{
		// No jump happens here; Update moves the window over the next frames.
		mAutoMove_Target = targetIn;
		mAutoMove_Active = true;
	}

	/// <summary>
	/// Starts the window one screen height below its place and slides it up into place.
	/// </summary>
	public void windowPosition_SetAutoMove_FromOffscreenToOnScreen()
	{
		windowPosition_Set();
		Vector2 target = mOnScreenPosition_FromWindowPositionSet;
		// The window starts one screen height lower, for example 1080 pixels below its place, and
		// then slides up.
		transform.position = new Vector2(target.x, target.y - cUtil.screen_GetH());
		windowPosition_SetAutoMove(target);
	}

	//! SFX -------
	public void sfx_PlayClick(cGUIButton bIn, float volumeMultIn = 1f)
	{
		cAudioSFX.play(cAudioSFXTQ.sGUI_ButtonClick, volumeMultIn);
	}

	public void sfx_PlayGenericBack()
	{
		cAudioSFX.play(cAudioSFXTQ.sGUI_ButtonBack, 1f);
	}

	public void sfx_PlayGenericError()
	{
		// The same sound that button_CheckClicks plays when a disabled non-backdrop button is
		// clicked.
		cAudioSFX.play(cAudioSFXTQ.sGUI_ButtonClickedDisabledButton, 1f);
	}
}
