using UnityEngine;

/// <summary>
/// Joypad GUI navigation links of one button: the buttons reached by pressing up/down/left/right.
/// When a direction lists several, the first active one is taken; with none (or
/// mOverride_CalculateNearest) the navigator picks the nearest button in that direction.
/// </summary>
public class cJoypadExtension_Button
{
	public cGUIButton mLinkedButton;
	public bool mGUINavEnabled = true;
	public bool mOverride_CalculateNearest;
	public float mCursorOffsetMultX = 0.8f;
	public float mCursorOffsetMultY = 0.6f;
	public cGUIButton[] mButtonU;
	public cGUIButton[] mButtonD;
	public cGUIButton[] mButtonL;
	public cGUIButton[] mButtonR;
	public cWindow[] mTravelToWindowU;
	public cWindow[] mTravelToWindowD;
	public cWindow[] mTravelToWindowL;
	public cWindow[] mTravelToWindowR;
	public bool mPrioritiseButtonsOverWindows;

	public cJoypadExtension_Button(cGUIButton buttonIn)
	{
		mLinkedButton = buttonIn;
	}

	public cJoypadExtension_Button setU(params cGUIButton[] b) { mButtonU = b; return this; }
	public cJoypadExtension_Button setD(params cGUIButton[] b) { mButtonD = b; return this; }
	public cJoypadExtension_Button setL(params cGUIButton[] b) { mButtonL = b; return this; }
	public cJoypadExtension_Button setR(params cGUIButton[] b) { mButtonR = b; return this; }
	public cJoypadExtension_Button setU(cWindow[] w) { mTravelToWindowU = w; return this; }
	public cJoypadExtension_Button setD(cWindow[] w) { mTravelToWindowD = w; return this; }
	public cJoypadExtension_Button setL(cWindow[] w) { mTravelToWindowL = w; return this; }
	public cJoypadExtension_Button setR(cWindow[] w, params cGUIButton[] b) { mTravelToWindowR = w; mButtonR = b.Length > 0 ? b : mButtonR; return this; }
	public void setU_ArraySize(int sizeIn) { mButtonU = new cGUIButton[sizeIn]; }
	public void setD_ArraySize(int sizeIn) { mButtonD = new cGUIButton[sizeIn]; }
	public void setL_ArraySize(int sizeIn) { mButtonL = new cGUIButton[sizeIn]; }
	public void setR_ArraySize(int sizeIn) { mButtonR = new cGUIButton[sizeIn]; }

	/// <summary>
	/// Where the joypad cursor sits: the button's centre offset towards its top-right corner.
	/// </summary>
	public Vector2 getCursorPosition()
	{
		Vector2 p = mLinkedButton.getScreenCentre();
		p.x += mLinkedButton.mPixelSizeHalf.x * mCursorOffsetMultX;
		p.y += mLinkedButton.mPixelSizeHalf.y * mCursorOffsetMultY;
		return p;
	}

	/// <summary>
	/// dirX/dirY: -1, 0 or 1. Returns the first active linked button in that direction, or, if none is
	/// linked, the nearest active joypad-enabled button of the same window lying that way.
	/// </summary>
	public cGUIButton getButtonInDirection(int dirX, int dirY)
	{
		cGUIButton[] list = dirY > 0 ? mButtonU : dirY < 0 ? mButtonD : dirX < 0 ? mButtonL : mButtonR;
		cWindow[] windows = dirY > 0 ? mTravelToWindowU : dirY < 0 ? mTravelToWindowD : dirX < 0 ? mTravelToWindowL : mTravelToWindowR;
		cGUIButton b = mPrioritiseButtonsOverWindows ? null : getButtonFromWindows(windows);
		if (b != null) { return b; }
		if (list != null && !mOverride_CalculateNearest)
		{
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i] != null && list[i].isActive() && list[i].mExtension_Joypad != null && list[i].mExtension_Joypad.mGUINavEnabled) { return list[i]; }
			}
		}
		b = getButtonFromWindows(windows);
		if (b != null) { return b; }
		if (mLinkedButton.mParentWindow == null) { return null; }
		return mLinkedButton.mParentWindow.joypad_GetNearestButton(mLinkedButton, dirX, dirY);
	}

	/// <summary>
	/// Default button of the first other open window in windowsIn (joypad travel between windows).
	/// </summary>
	private cGUIButton getButtonFromWindows(cWindow[] windowsIn)
	{
		if (windowsIn == null) { return null; }
		for (int i = 0; i < windowsIn.Length; i++)
		{
			cWindow w = windowsIn[i];
			if (w == null || w == mLinkedButton.mParentWindow || !w.mIsActive) { continue; }
			cGUIButton b = w.joypad_GetDefaultButtonFromJoypadComeIntoScope(true);
			if (b != null) { return b; }
		}
		return null;
	}
}
