/*
 * Stores the joypad links of one GUI button, with candidate buttons for each direction and windows
 * to travel to on the left and right. The setters return this so links can be chained.
 * cJoypadWrapper moves focus to the first usable button in the pressed direction's array.
 */
using UnityEngine;

/// <summary>
/// Joypad GUI navigation links of one button: the buttons reached by pressing up/down/left/right.
/// </summary>
public class cJoypadExtension_Button
{
	public cGUIButton mLinkedButton;
	public bool mGUINavEnabled = true;
	public bool mOverride_CalculateNearest;
	public cGUIButton[] mButtonU;
	public cGUIButton[] mButtonD;
	public cGUIButton[] mButtonL;
	public cGUIButton[] mButtonR;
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
	public cJoypadExtension_Button setL(cWindow[] w) { mTravelToWindowL = w; return this; }
	/// <summary>
	/// When no buttons are passed, params gives an empty array and the existing right-hand links
	/// are kept, so travel windows can be added without wiping them.
	/// </summary>
	public cJoypadExtension_Button setR(cWindow[] w, params cGUIButton[] b) { mTravelToWindowR = w; mButtonR = b.Length > 0 ? b : mButtonR; return this; }
	/// <summary>
	/// The new arrays start with every entry null, to be filled by index. Navigation skips null
	/// entries because they aren't usable.
	/// </summary>
	public void setU_ArraySize(int sizeIn) { mButtonU = new cGUIButton[sizeIn]; }
	public void setD_ArraySize(int sizeIn) { mButtonD = new cGUIButton[sizeIn]; }
	public void setL_ArraySize(int sizeIn) { mButtonL = new cGUIButton[sizeIn]; }
	public void setR_ArraySize(int sizeIn) { mButtonR = new cGUIButton[sizeIn]; }
}
