using UnityEngine;

/// <summary>
/// A player's joypad side: the bound cJoypadDevice, stick vectors, hotbar binds held on L2/R2,
/// vibration requests and joypad GUI navigation (a current window and button moved by the D-pad
/// or stick, submitted with Cross and backed out of with Circle).
/// </summary>
public class cJoypadWrapper
{
	public cInputManager mInputManager;
	public cJoypadDevice mJoypadDevice;
	public bool mIsUsingJoypad;
	
	public bool mHotbar_IsHoldingBindButton_L2;
	public bool mHotbar_IsHoldingBindButton_R2;
	
	public float mVibration_TimeLeft;
	public float mVibration_Strength;
	
	public bool mGUINav_IsActive = true;
	public bool mGUINav_IsHiddenWhilstTouchIsBeingUsed;
	public cWindow mGUINav_CurrentWindow;
	public cGUIButton mGUINav_CurrentButton;
	public GameObject mGUINav_GameObject;
	public Vector2 mGUINav_CurrentPosition;
	
	public const int HOTBAR_FIRSTSLOT_L2 = 10;
	public const int HOTBAR_FIRSTSLOT_R2 = 18;
	
	public cJoypadWrapper(cInputManager inputManagerIn)
	{
		mInputManager = inputManagerIn;
		mGUINav_GameObject = new GameObject("joypadGUINavCursor");
		Object.DontDestroyOnLoad(mGUINav_GameObject);
	}
	
	public void setIsUsingJoypad(bool _valIn)
	{
		mIsUsingJoypad = _valIn;
		if (_valIn) { mInputManager.setMostRecentlyUsedInputMethod_Joypad(); }
		else { guiNav_Clear(); }
	}
	
	public void updateButtons()
	{
		if (mVibration_TimeLeft > 0f) { mVibration_TimeLeft -= Time.deltaTime; if (mVibration_TimeLeft <= 0f) { mVibration_Strength = 0f; } }
		if (mJoypadDevice == null) { mHotbar_IsHoldingBindButton_L2 = false; mHotbar_IsHoldingBindButton_R2 = false; return; }
		mJoypadDevice.allButtons_Update();
		mHotbar_IsHoldingBindButton_L2 = mInputManager.mControl_Joypad_CanExpandHotbars && mJoypadDevice.mButton_L2_.mIsHeldDown;
		mHotbar_IsHoldingBindButton_R2 = mInputManager.mControl_Joypad_CanExpandHotbars && !mHotbar_IsHoldingBindButton_L2 && mJoypadDevice.mButton_R2_.mIsHeldDown;
	}
	
	public void getMovement_AddToVector(ref Vector2 vIn)
	{
		if (mJoypadDevice == null) { return; }
		vIn.x += Input.GetAxis(mJoypadDevice.mAxisName_MovementX) * mJoypadDevice.mAxisSignMult_MovementX;
		vIn.y += Input.GetAxis(mJoypadDevice.mAxisName_MovementY) * mJoypadDevice.mAxisSignMult_MovementY;
	}
	
	public void getCombat_AddToVector(ref Vector2 vIn)
	{
		if (mJoypadDevice == null) { return; }
		vIn.x += Input.GetAxis(mJoypadDevice.mAxisName_CombatX) * mJoypadDevice.mAxisSignMult_CombatX;
		vIn.y += Input.GetAxis(mJoypadDevice.mAxisName_CombatY) * mJoypadDevice.mAxisSignMult_CombatY;
	}
	
	/// <summary>
	/// slotIn 0-7 picks from the L2 set of hotbar slots, or from the R2 set when only R2 is held.
	/// </summary>
	public void hotbar_HandleClicked(int slotIn, bool l2In, bool r2In)
	{
		cEntity e = mInputManager.mLinkedPlayer.mCurrentlyControllingEntity;
		if (e == null) { return; }
		if (l2In) { cGameChanger.hotbar_RequestProcess(e, HOTBAR_FIRSTSLOT_L2 + slotIn); }
		else if (r2In) { cGameChanger.hotbar_RequestProcess(e, HOTBAR_FIRSTSLOT_R2 + slotIn); }
	}
	
	public void vibration_Request(float durationIn, float strengthIn)
	{
		if (!cGameSettings.VIBRATION_ENABLED || !mIsUsingJoypad || mJoypadDevice == null) { return; }
		mVibration_TimeLeft = Mathf.Max(mVibration_TimeLeft, durationIn);
		mVibration_Strength = Mathf.Max(mVibration_Strength, strengthIn);
	}
	
	public void resetAll_(bool isFromDeath)
	{
		mHotbar_IsHoldingBindButton_L2 = false;
		mHotbar_IsHoldingBindButton_R2 = false;
		if (!isFromDeath) { mVibration_TimeLeft = 0f; mVibration_Strength = 0f; }
		if (mJoypadDevice != null) { mJoypadDevice.allButtons_Reset(); }
	}
	
	public void sceneChange_PrepareForSceneChange()
	{
		resetAll_(false);
		guiNav_Clear();
	}
	
	public void sceneChange_ResyncFromSceneChange()
	{
		resetAll_(false);
		guiNav_Clear();
	}
	
	//GUI NAVIGATION
	public void guiNav_Clear()
	{
		mGUINav_CurrentWindow = null;
		mGUINav_CurrentButton = null;
	}
	
	public void guiNav_SetActive(bool valIn)
	{
		mGUINav_IsActive = valIn;
		if (!valIn) { guiNav_Clear(); }
	}
	
	public void guiNav_SetHiddenAndInactiveWhilstTouchIsBeingUsed(bool valIn)
	{
		mGUINav_IsHiddenWhilstTouchIsBeingUsed = valIn;
		if (mGUINav_GameObject != null) { mGUINav_GameObject.SetActive(!valIn); }
	}
	
	private bool guiNav_CanNavigate()
	{
		return mIsUsingJoypad && mJoypadDevice != null && mGUINav_IsActive && !mGUINav_IsHiddenWhilstTouchIsBeingUsed;
	}
	
	private static bool guiNav_IsButtonUsable(cGUIButton b)
	{
		return b != null && b.mIsActive && (b.mExtension_Joypad == null || b.mExtension_Joypad.mGUINavEnabled);
	}
	
	/// <summary>
	/// The window that takes joypad focus is the first active window of this player in the
	/// container (the same order clicks are tested in), critical windows first.
	/// </summary>
	private cWindow guiNav_FindTopWindow()
	{
		cWindow found = null;
		for (int i = 0; i < cGUIManager.mWindowContainer_Total; i++)
		{
			cWindow w = cGUIManager.mWindowContainer[i];
			if (w == null || !w.mIsActive || w.mWindowType == 0) { continue; }
			if (w.mLinkedPlayer != null && w.mLinkedPlayer != mInputManager.mLinkedPlayer) { continue; }
			if (w.mWindowType == 2) { return w; }
			if (found == null) { found = w; }
		}
		return found;
	}
	
	public void guiNav_SetCurrentButton(cGUIButton bIn)
	{
		mGUINav_CurrentButton = bIn;
		if (bIn == null) { return; }
		if (bIn.mParentWindow != null) { mGUINav_CurrentWindow = bIn.mParentWindow; }
		if (bIn.mGameObject != null)
		{
			mGUINav_CurrentPosition = bIn.mGameObject.transform.position;
			mGUINav_GameObject.transform.position = bIn.mGameObject.transform.position;
		}
		if (mGUINav_CurrentWindow != null) { mGUINav_CurrentWindow.button_HandleNewHoverFromJoypad(bIn, mGUINav_CurrentPosition); }
	}
	
	public void guiNav_NotifyNewWindowActivated(cWindow wIn)
	{
		if (!guiNav_CanNavigate() || wIn == null) { return; }
		mGUINav_CurrentWindow = wIn;
		guiNav_SetCurrentButton(wIn.joypad_GetDefaultButtonFromJoypadComeIntoScope(true));
	}
	
	public void guiNav_ProcessComeIntoScope_ForceLookForNew(bool forceFromJoypadReEnterGame)
	{
		guiNav_Clear();
		if (!guiNav_CanNavigate()) { return; }
		cWindow w = guiNav_FindTopWindow();
		if (w == null) { return; }
		mGUINav_CurrentWindow = w;
		guiNav_SetCurrentButton(w.joypad_GetDefaultButtonFromJoypadComeIntoScope(true, forceFromJoypadReEnterGame));
	}
	
	public void guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive()
	{
		if (mGUINav_CurrentWindow == null || guiNav_IsButtonUsable(mGUINav_CurrentButton)) { return; }
		guiNav_SetCurrentButton(mGUINav_CurrentWindow.joypad_GetDefaultButtonFromJoypadComeIntoScope(false));
	}
	
	private static cGUIButton guiNav_FirstUsable(cGUIButton[] arrayIn)
	{
		if (arrayIn == null) { return null; }
		for (int i = 0; i < arrayIn.Length; i++) { if (guiNav_IsButtonUsable(arrayIn[i])) { return arrayIn[i]; } }
		return null;
	}
	
	/// <summary>
	/// Keeps focus on the top window and moves it along the button's joypad links on a D-pad or
	/// stick press.
	/// </summary>
	public void guiNav_Update()
	{
		cWindow top = guiNav_FindTopWindow();
		// Navigation switched off while a shared window served the other player comes back once one is this player's.
		if (top != null && top.mLinkedPlayer == mInputManager.mLinkedPlayer) { mGUINav_IsActive = true; }
		if (!guiNav_CanNavigate()) { return; }
		if (top == null) { guiNav_Clear(); return; }
		if (top != mGUINav_CurrentWindow) { guiNav_NotifyNewWindowActivated(top); return; }
		guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
		if (mGUINav_CurrentButton == null || mGUINav_CurrentButton.mExtension_Joypad == null) { return; }
		
		cJoypadDevice d = mJoypadDevice;
		cJoypadExtension_Button ext = mGUINav_CurrentButton.mExtension_Joypad;
		cGUIButton next = null;
		if (d.mButton_DPad_U.isFreshPress(true) || d.mButton_Analog_GUINAV_U.isFreshPress(true)) { next = guiNav_FirstUsable(ext.mButtonU); }
		else if (d.mButton_DPad_D.isFreshPress(true) || d.mButton_Analog_GUINAV_D.isFreshPress(true)) { next = guiNav_FirstUsable(ext.mButtonD); }
		else if (d.mButton_DPad_L.isFreshPress(true) || d.mButton_Analog_GUINAV_L.isFreshPress(true)) { next = guiNav_FirstUsable(ext.mButtonL); }
		else if (d.mButton_DPad_R.isFreshPress(true) || d.mButton_Analog_GUINAV_R.isFreshPress(true)) { next = guiNav_FirstUsable(ext.mButtonR); }
		if (next != null) { guiNav_SetCurrentButton(next); }
	}
	
	/// <summary>
	/// Submit, drag, L1 and R1 go to the focused button as a click; Cancel goes to the window as a
	/// back request. Returns true when a press was used.
	/// </summary>
	public bool guiNav_CheckForClicks(cClickInfo clickInfoIn)
	{
		// Keyboard Escape backs out of this player's top window as the pad's cancel does. In the main
		// menu only a critical one: the save-slot window reads Escape itself.
		if (mInputManager.mHasKeyboardAndMouse && mInputManager.mButtonKB_Escape.mIsFreshPress && !cWindow_Dialogue.isActive() && !cWindow_KeyboardRemap.isRemapping())
		{
			cWindow top = guiNav_FindTopWindow();
			if (top != null && (cCore.isInGame() || top.mWindowType == 2))
			{
				mInputManager.mButtonKB_Escape.flagDownFreshPressOrRelease();
				top.button_HandleCancelOrBackRequest(clickInfoIn.setAsKeyboard());
				return true;
			}
		}
		if (!guiNav_CanNavigate() || mGUINav_CurrentWindow == null) { return false; }
		cJoypadDevice d = mJoypadDevice;
		bool submit = d.getButton_GUINav_Submit().mIsFreshPress;
		bool cancel = d.getButton_GUINav_Cancel().mIsFreshPress;
		bool drag = d.getButton_GUINav_Drag().mIsFreshPress;
		bool l1 = d.mButton_L1_.mIsFreshPress;
		bool r1 = d.mButton_R1_.mIsFreshPress;
		if (!submit && !cancel && !drag && !l1 && !r1) { return false; }
		
		clickInfoIn.setAsJoypad(this, mGUINav_CurrentPosition, submit, cancel, l1, r1, drag);
		
		if (cancel && !submit)
		{
			d.getButton_GUINav_Cancel().flagDownFreshPressOrRelease();
			mGUINav_CurrentWindow.button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		if (mGUINav_CurrentButton == null) { return false; }
		if (mGUINav_CurrentWindow.button_HandleClick(mGUINav_CurrentButton, clickInfoIn))
		{
			d.getButton_GUINav_Submit().flagDownFreshPressOrRelease();
			d.getButton_GUINav_Drag().flagDownFreshPressOrRelease();
			d.mButton_L1_.flagDownFreshPressOrRelease();
			d.mButton_R1_.flagDownFreshPressOrRelease();
			return true;
		}
		return false;
	}
}
