/*
 * Describes one GUI press from a mouse, a touch or a joypad, tied to the player who made it. Each
 * setAs method first clears the input fields with reset, then fills in only its own kind and
 * returns the same object, so one instance can be reused and its calls chained. mSourcePlayer and
 * mIsPlayerDead are not part of reset and survive reuse, while copyClickInfo copies every field,
 * those two included.
 */
using UnityEngine;

/// <summary>
/// One GUI press (mouse, touch or joypad) handed to cWindow.button_CheckClicks and on to button_HandleClick.
/// </summary>
public class cClickInfo
{
	public cPlayer mSourcePlayer;
	public Vector2 mScreenPixelPosition;
	public bool mIsMouse;
	public bool mMouse_LeftClick;
	public bool mMouse_RightClick;
	public cTouch mTouch;
	public cJoypadWrapper mJoypad;
	public bool mJoypad_Submit;
	public bool mJoypad_Cancel;
	public bool mJoypad_L1;
	public bool mJoypad_R1;
	public bool mJoypad_Drag;
	public bool mIsPlayerDead;

	public cClickInfo(cPlayer sourcePlayerIn)
	{
		mSourcePlayer = sourcePlayerIn;
	}

	/// <summary>
	/// The screen position is not cleared here; each setter except setAsKeyboard overwrites it.
	/// </summary>
	private void reset()
	{
		mIsMouse = false;
		mMouse_LeftClick = false;
		mMouse_RightClick = false;
		mTouch = null;
		mJoypad = null;
		mJoypad_Submit = false;
		mJoypad_Cancel = false;
		mJoypad_L1 = false;
		mJoypad_R1 = false;
		mJoypad_Drag = false;
	}

	public cClickInfo setAsMouse_LeftClick(Vector2 positionIn)
	{
		reset();
		mIsMouse = true;
		mMouse_LeftClick = true;
		mScreenPixelPosition = positionIn;
		return this;
	}

	public cClickInfo setAsMouse_RightClick(Vector2 positionIn)
	{
		reset();
		mIsMouse = true;
		mMouse_RightClick = true;
		mScreenPixelPosition = positionIn;
		return this;
	}

	public cClickInfo setAsTouch(cTouch touchIn)
	{
		reset();
		mTouch = touchIn;
		// Reads the position from the touch, so touchIn must not be null.
		mScreenPixelPosition = touchIn.mPosition_UnityScreenPixels;
		return this;
	}

	/// <summary>
	/// A joypad press on the GUI-nav button at positionIn (the button's screen position).
	/// </summary>
	public cClickInfo setAsJoypad(cJoypadWrapper joypadIn, Vector2 positionIn, bool submitIn, bool cancelIn = false, bool l1In = false, bool r1In = false, bool dragIn = false)
	{
		reset();
		mJoypad = joypadIn;
		mScreenPixelPosition = positionIn;
		mJoypad_Submit = submitIn;
		mJoypad_Cancel = cancelIn;
		mJoypad_L1 = l1In;
		mJoypad_R1 = r1In;
		mJoypad_Drag = dragIn;
		return this;
	}

	/// <summary>
	/// A keyboard press with no position (Escape's back request).
	/// </summary>
	public cClickInfo setAsKeyboard()
	{
		reset();
		return this;
	}

	public void copyClickInfo(cClickInfo c)
	{
		// References such as the touch and the joypad are shared with the source, not cloned.
		mSourcePlayer = c.mSourcePlayer;
		mScreenPixelPosition = c.mScreenPixelPosition;
		mIsMouse = c.mIsMouse;
		mMouse_LeftClick = c.mMouse_LeftClick;
		mMouse_RightClick = c.mMouse_RightClick;
		mTouch = c.mTouch;
		mJoypad = c.mJoypad;
		mJoypad_Submit = c.mJoypad_Submit;
		mJoypad_Cancel = c.mJoypad_Cancel;
		mJoypad_L1 = c.mJoypad_L1;
		mJoypad_R1 = c.mJoypad_R1;
		mJoypad_Drag = c.mJoypad_Drag;
		mIsPlayerDead = c.mIsPlayerDead;
	}
}
