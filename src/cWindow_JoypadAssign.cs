using TMPro;
using UnityEngine;

/// <summary>
/// Lets detected joypads choose a player: each press of Start/Cross on a pad moves it to the next
/// player (or none); Confirm applies the choices through cGameChanger.
/// </summary>
public class cWindow_JoypadAssign : cWindow
{
	public static cWindow_JoypadAssign mSpecificClassInstance;
	
	private TextMeshProUGUI[] mText_Row;
	private cGUIButton mButton_Confirm;
	
	void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
	}
	
	void Start()
	{
		gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		if (mSpecificClassInstance == this) { mSpecificClassInstance = null; }
	}
	
	public override void fullyInit()
	{
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		mText_Row = new TextMeshProUGUI[cJoypadDeviceAssigner.mJoypadDeviceArray.Length];
		for (int i = 0; i < mText_Row.Length; i++)
		{
			Transform t = transform.Find("joypad" + i);
			if (t) { mText_Row[i] = t.GetComponentInChildren<TextMeshProUGUI>(true); }
		}
		mButton_Confirm = button_CreateFromUIImageTransform(transform.Find("buttonConfirm"), null, 0, 1);
		mButton_Confirm.setText(cLanguage.GUI_MESSAGE_OK_YESBUTTONTITLE);
	}
	
	public override void onActivated()
	{
		mLinkedPlayer = cPlayer.getMainPlayer();
		sync(true);
	}
	
	/// <summary>
	/// fromCurrentDevices takes each pad's choice from the player it is bound to now; otherwise the
	/// window's choices are kept and only pads that are gone lose theirs.
	/// </summary>
	public void sync(bool fromCurrentDevices)
	{
		fullyInit();
		cJoypadDevice[] a = cJoypadDeviceAssigner.mJoypadDeviceArray;
		for (int i = 0; i < a.Length; i++)
		{
			cJoypadDevice jp = a[i];
			if (jp == null) { continue; }
			if (!jp.mIsActive_HasBeenDetected) { jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = -1; }
			else if (fromCurrentDevices) { jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = (jp.mAssignedPlayer != null ? jp.mAssignedPlayer.mPlayerIndexInContainer : -1); }
			if (mText_Row[i] == null) { continue; }
			mText_Row[i].gameObject.SetActive(jp.mIsActive_HasBeenDetected);
			mText_Row[i].text = "Joypad " + (i + 1) + ": " + (jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer >= 0 ? "Player " + (jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer + 1) : "-");
		}
	}
	
	public void notifyJoypadEnteredOrConfirmed(cJoypadDevice jp)
	{
		int next = jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer + 1;
		if (next >= 2) { next = -1; }
		jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = next;
		sync(false);
	}
	
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Confirm) { cGameChanger.player_AssignWindow_HandleComplete(); return true; }
		return false;
	}
	
	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		cGameChanger.player_AssignWindow_HandleComplete();
	}
	
	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		return mButton_Confirm;
	}
	
	public override void updateManual2()
	{
		if (mIsActive) { sync(false); }
	}
}
