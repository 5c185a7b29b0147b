using UnityEngine;

/// <summary>
/// One remappable keyboard binding: a key plus an optional second key (e.g. W and Up arrow).
/// </summary>
public class cWindow_KeyboardRemap_Sub
{
	public string mName = "";
	public KeyCode mKeyCode;
	public KeyCode mKeyCode_Alt;
	public KeyCode mKeyCode_Default;
	public KeyCode mKeyCode_Alt_Default;
	public cGUIButton mButton;
	
	public cWindow_KeyboardRemap_Sub(string nameIn, KeyCode keyIn, KeyCode keyAltIn = KeyCode.None)
	{
		mName = nameIn;
		mKeyCode = mKeyCode_Default = keyIn;
		mKeyCode_Alt = mKeyCode_Alt_Default = keyAltIn;
	}
	
	public bool isHeldDown()
	{
		return (mKeyCode != KeyCode.None && Input.GetKey(mKeyCode)) || (mKeyCode_Alt != KeyCode.None && Input.GetKey(mKeyCode_Alt));
	}
	
	public void setToDefault()
	{
		mKeyCode = mKeyCode_Default;
		mKeyCode_Alt = mKeyCode_Alt_Default;
	}
	
	/// <summary>A user's own key replaces both default keys.</summary>
	public void setKey(KeyCode keyIn)
	{
		mKeyCode = keyIn;
		mKeyCode_Alt = KeyCode.None;
	}
	
	public void sync()
	{
		if (mButton != null) { mButton.setText(mName + ": " + mKeyCode + (mKeyCode_Alt != KeyCode.None ? " / " + mKeyCode_Alt : "")); }
	}
}
