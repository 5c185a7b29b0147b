using UnityEngine;

/// <summary>
/// One input: a keyboard key (through its remap entry), a mouse button, a joypad button index, or a
/// named joypad axis/button. Axis modes: 0 named button, 1 and -1 trigger past half, 2 axis
/// positive, 3 axis negative, 4 stick positive, 5 stick negative.
/// </summary>
public class cInputManagerButton
{
	public int mJoypadIndex;
	public cInputManager mLinkedInputManager;
	public cWindow_KeyboardRemap_Sub mLinkedKeyBoardRemapButton;
	public string mMappingName = "";
	public int mAxisMode;
	public int mKeyIndex = -1;
	public Sprite mKeySprite;
	
	public bool mIsHeldDown;
	public bool mIsFreshPress;
	public bool mIsFreshRelease;
	public float mTimeSincePress;
	private bool mWaitForRelease;
	
	public cInputManagerButton(int joypadIndexIn, cInputManager inputManagerIn, string mappingNameIn, cDataContainer containerIn = null, int axisModeIn = 0)
	{
		mJoypadIndex = joypadIndexIn;
		mLinkedInputManager = inputManagerIn;
		mMappingName = mappingNameIn;
		mAxisMode = axisModeIn;
		addToContainer(containerIn);
	}
	
	public cInputManagerButton(int joypadIndexIn, cDataContainer containerIn, int keyIndexIn)
	{
		mJoypadIndex = joypadIndexIn;
		mKeyIndex = keyIndexIn;
		addToContainer(containerIn);
	}
	
	private void addToContainer(cDataContainer c)
	{
		if (c == null) { return; }
		if (c.mTotal >= c.mData.Length) { System.Array.Resize(ref c.mData, c.mData.Length * 2 + 1); }
		c.mData[c.mTotal] = this;
		c.mTotal++;
	}
	
	public void setMapping_AsKeyIndex(int keyIndexIn) { mKeyIndex = keyIndexIn; mMappingName = ""; mAxisMode = 0; }
	public void setMapping_AsAxis(string axisNameIn, int axisModeIn) { mKeyIndex = -1; mMappingName = axisNameIn; mAxisMode = axisModeIn; }
	public void setMappingName(string nameIn, int axisModeIn) { setMapping_AsAxis(nameIn, axisModeIn); }
	
	public static KeyCode getJoypadKeyCode(int joypadIndexIn, int keyIndexIn) { return (KeyCode)((int)KeyCode.Joystick1Button0 + joypadIndexIn * 20 + keyIndexIn); }
	
	private bool readIsDown()
	{
		if (mLinkedKeyBoardRemapButton != null) { return mLinkedKeyBoardRemapButton.isHeldDown(); }
		if (mKeyIndex >= 0) { return Input.GetKey(getJoypadKeyCode(mJoypadIndex, mKeyIndex)); }
		if (string.IsNullOrEmpty(mMappingName)) { return false; }
		if (mAxisMode == 0) { return Input.GetButton(mMappingName); }
		float v = Input.GetAxisRaw(mMappingName);
		if (mAxisMode == 1 || mAxisMode == -1 || mAxisMode == 2) { return v > 0.5f; }
		if (mAxisMode == 3) { return v < -0.5f; }
		if (mAxisMode == 4) { return v > 0.6f; }
		if (mAxisMode == 5) { return v < -0.6f; }
		return false;
	}
	
	/// <summary>Returns true on a fresh press.</summary>
	public bool update(bool enabledIn)
	{
		return setHeldState(enabledIn && readIsDown());
	}
	
	public void updateAsMouse(int mouseButtonIn)
	{
		setHeldState(Input.GetMouseButton(mouseButtonIn));
	}
	
	private bool setHeldState(bool downIn)
	{
		// After a reset, a key still held from before counts as up until it is let go.
		if (mWaitForRelease) { if (downIn) { downIn = false; } else { mWaitForRelease = false; } }
		mIsFreshPress = false;
		mIsFreshRelease = false;
		if (downIn)
		{
			if (!mIsHeldDown) { mIsFreshPress = true; mTimeSincePress = 0f; } else { mTimeSincePress += Time.deltaTime; }
		}
		else if (mIsHeldDown) { mIsFreshRelease = true; mTimeSincePress += Time.deltaTime; }
		mIsHeldDown = downIn;
		// Keyboard and mouse buttons carry their input manager; joypad buttons report through the wrapper.
		if (mIsFreshPress && mLinkedInputManager != null) { mLinkedInputManager.setMostRecentlyUsedInputMethod_MouseKB(); }
		return mIsFreshPress;
	}
	
	public bool isFreshPress(bool flagDownIfTrue)
	{
		if (!mIsFreshPress) { return false; }
		if (flagDownIfTrue) { flagDownFreshPressOrRelease(); }
		return true;
	}
	
	public void flagDownFreshPressOrRelease()
	{
		mIsFreshPress = false;
		mIsFreshRelease = false;
	}
	
	public void resetButton()
	{
		if (mIsHeldDown) { mWaitForRelease = true; }
		mIsHeldDown = false;
		mIsFreshPress = false;
		mIsFreshRelease = false;
		mTimeSincePress = 0f;
	}
}
