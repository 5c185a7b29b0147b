/*
 * Remaps gamepad inputs one step at a time for a target player and stores the results in one of
 * two per-player collections, picked by the player's index clamped to 0 or 1. request resets the
 * step to 0 and shows its highlight; detectButtonPressAndAssign records into the current step's
 * entry and calls nextStep, which moves the highlight until the last entry is filled. Then every
 * collection is written to the file, the target's collection is applied to their pad through
 * detection_Apply_FromJoined, and the window closes. Awake builds both collections and loads the
 * file, so saved mappings are in place before any remap.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gamepad remap: walks through each pad input in turn, takes the next button or axis the pad
/// sends, and applies the result to the target player's pad. Results are kept per player in
/// gamepadRemap.txt beside the config.
/// </summary>
public class cWindow_GamepadRemap : cWindow
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy; isRemapping and other callers reach the window
	/// through it.
	/// </summary>
	public static cWindow_GamepadRemap mSpecificClassInstance;
	/// <summary>
	/// Set by a successful load or a finished remap and never cleared here.
	/// </summary>
	public static bool mHasLoadedAUserSetting;
	
	public const string FILENAME = "gamepadRemap.txt";
	public const int TOTAL_PLAYERS = 2;
	/// <summary>
	/// Appended to "Joypad_" plus the pad index to form the names read with Input.GetAxisRaw, so
	/// each has to be an axis configured in the Unity input settings.
	/// </summary>
	public static readonly string[] AXIS_SUFFIXES = { "_MoveX", "_MoveY", "_CombatX", "_CombatY", "_DPadX", "_DPadY", "_L2", "_R2" };
	
	public cWindow_GamepadRemap_PlayerCollection[] mCollection;
	public cPlayer mTargetPlayer;
	public int mStep;
	private cGUIButton mButton_Close;
	/// <summary>
	/// While true nothing is recorded; it is cleared only on a call where the pad holds no button
	/// and no axis pushed past the threshold.
	/// </summary>
	private bool mWaitForAllReleased;
	
	void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
		mCollection = new cWindow_GamepadRemap_PlayerCollection[TOTAL_PLAYERS];
		for (int i = 0; i < TOTAL_PLAYERS; i++) { mCollection[i] = createCollection(); }
		load();
	}
	
	void Start()
	{
		gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		if (mSpecificClassInstance == this) { mSpecificClassInstance = null; }
	}
	
	private Image findHighlight(string nameIn)
	{
		Transform t = transform.Find(nameIn);
		return t ? t.GetComponent<Image>() : null;
	}
	
	private cWindow_GamepadRemap_PlayerCollection createCollection()
	{
		cWindow_GamepadRemap_PlayerCollection c = new cWindow_GamepadRemap_PlayerCollection();
		// The collection's fields are only assigned through these ref arguments, and the array
		// below reads them back.
		new cWindow_GamepadRemap_Sub(findHighlight("A"), "A", ref c.mHighlight_A_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("B"), "B", ref c.mHighlight_B_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("X"), "X", ref c.mHighlight_X_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("Y"), "Y", ref c.mHighlight_Y_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("L1"), "L1", ref c.mHighlight_L1_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("L2"), "L2", ref c.mHighlight_L2_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("R1"), "R1", ref c.mHighlight_R1_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("R2"), "R2", ref c.mHighlight_R2_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("Start"), "Start", ref c.mHighlight_Start_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("Select"), "Select", ref c.mHighlight_Select_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("DPadU"), "DPadU", ref c.mHighlight_DPadU_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("DPadD"), "DPadD", ref c.mHighlight_DPadD_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("DPadL"), "DPadL", ref c.mHighlight_DPadL_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("DPadR"), "DPadR", ref c.mHighlight_DPadR_GRS);
		new cWindow_GamepadRemap_Sub(findHighlight("StickL_H"), "StickL_H", ref c.mHighlight_StickL_H_GRS, true);
		new cWindow_GamepadRemap_Sub(findHighlight("StickL_V"), "StickL_V", ref c.mHighlight_StickL_V_GRS, true);
		new cWindow_GamepadRemap_Sub(findHighlight("StickR_H"), "StickR_H", ref c.mHighlight_StickR_H_GRS, true);
		new cWindow_GamepadRemap_Sub(findHighlight("StickR_V"), "StickR_V", ref c.mHighlight_StickR_V_GRS, true);
		// This order is both the step order and the record order in the file: step 0 is A, step 14
		// the left stick horizontal. Reordering changes which input each saved record maps to.
		c.mGamepadButtonData = new cWindow_GamepadRemap_Sub[] { c.mHighlight_A_GRS, c.mHighlight_B_GRS, c.mHighlight_X_GRS, c.mHighlight_Y_GRS, c.mHighlight_L1_GRS, c.mHighlight_L2_GRS, c.mHighlight_R1_GRS, c.mHighlight_R2_GRS, c.mHighlight_Start_GRS, c.mHighlight_Select_GRS,
			c.mHighlight_DPadU_GRS, c.mHighlight_DPadD_GRS, c.mHighlight_DPadL_GRS, c.mHighlight_DPadR_GRS, c.mHighlight_StickL_H_GRS, c.mHighlight_StickL_V_GRS, c.mHighlight_StickR_H_GRS, c.mHighlight_StickR_V_GRS };
		// Every entry starts empty and unhighlighted; load then overwrites whatever the file
		// holds.
		for (int i = 0; i < c.mGamepadButtonData.Length; i++) { c.mGamepadButtonData[i].setAsEmpty(); c.mGamepadButtonData[i].setActive(false); }
		return c;
	}
	
	public override void fullyInit()
	{
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		Transform t = transform.Find("buttonClose");
		if (t) { mButton_Close = button_CreateFromUIImageTransform(t, null, -1, 4); }
	}
	
	public static bool isRemapping()
	{
		return mSpecificClassInstance != null && mSpecificClassInstance.mIsActive;
	}
	
	private cWindow_GamepadRemap_PlayerCollection getCollection(cPlayer p)
	{
		// Clamping sends any player index above 1 to the second collection and any negative index
		// to the first.
		return mCollection[Mathf.Clamp(p.mPlayerIndexInContainer, 0, TOTAL_PLAYERS - 1)];
	}
	
	public void request(cPlayer pWindowIn, cPlayer pTargetIn)
	{
		// A null target leaves the window closed and the current state untouched.
		if (pTargetIn == null) { return; }
		mLinkedPlayer = pWindowIn;
		mTargetPlayer = pTargetIn;
		mStep = 0;
		// Waiting from the start stops the press that opened the window from being taken as the
		// first mapping.
		mWaitForAllReleased = true;
		setActive(true, true);
		sync();
	}
	
	public void sync()
	{
		cWindow_GamepadRemap_Sub[] a = getCollection(mTargetPlayer).mGamepadButtonData;
		// Only the current step's highlight is shown; once mStep passes the last entry none would
		// be.
		for (int i = 0; i < a.Length; i++) { a[i].setActive(i == mStep); }
	}
	
	/// <summary>
	/// Called for every connected pad while remapping. The first new press or pushed axis on any of
	/// them fills the current step; buttons are refused for stick steps.
	/// </summary>
	public void detectButtonPressAndAssign(int joypadIndexIn)
	{
		cWindow_GamepadRemap_Sub s = getCollection(mTargetPlayer).mGamepadButtonData[mStep];
		string prefix = "Joypad_" + joypadIndexIn;
		bool anyHeld = false;
		// Every held key counts towards anyHeld, even while recording is blocked, so the wait only
		// ends once everything is let go.
		for (int k = 0; k < 20; k++)
		{
			KeyCode kc = cInputManagerButton.getJoypadKeyCode(joypadIndexIn, k);
			if (Input.GetKey(kc)) { anyHeld = true; }
			// GetKeyDown is true only on the frame of the press, so a key held from an earlier
			// step cannot be taken again.
			if (!mWaitForAllReleased && !s.mOnlyAllowAxis && Input.GetKeyDown(kc)) { s.setAsKeyCodeIndex(k); nextStep(); return; }
		}
		for (int i = 0; i < AXIS_SUFFIXES.Length; i++)
		{
			float v = Input.GetAxisRaw(prefix + AXIS_SUFFIXES[i]);
			// Values between -0.7 and 0.7 are ignored. Example: -0.9 on a DPadY axis is recorded
			// with the negative direction.
			if (Mathf.Abs(v) < 0.7f) { continue; }
			anyHeld = true;
			if (!mWaitForAllReleased) { s.setAsAxis(prefix + AXIS_SUFFIXES[i], v > 0f); mWaitForAllReleased = true; nextStep(); return; }
		}
		// Only a call that finds nothing held on this pad ends the wait, so the next step needs a
		// fresh press.
		if (!anyHeld) { mWaitForAllReleased = false; }
	}
	
	private void nextStep()
	{
		// Waiting again after every capture keeps one held input from filling several steps.
		mWaitForAllReleased = true;
		mStep++;
		// After the eighteenth entry mStep equals the array length and the remap finishes.
		if (mStep < getCollection(mTargetPlayer).mGamepadButtonData.Length) { sync(); return; }
		mHasLoadedAUserSetting = true;
		// Both players' collections are written, not only the target's; a failed save is logged
		// but the mapping is still applied.
		save();
		detection_Apply_FromJoined(mTargetPlayer);
		setActive(false, true);
	}
	
	private static void applySub(cWindow_GamepadRemap_Sub s, cInputManagerButton b)
	{
		if (s.mResolvedIsEmpty) { return; }
		// Key entries set a key index; axis entries set the axis name, passing 2 for the positive
		// direction and 3 for the negative.
		if (s.mResolvedIsKeyButton) { b.setMapping_AsKeyIndex(s.mResolvedButtonIndex); }
		else { b.setMapping_AsAxis(s.mResolvedAxisName, s.mResolvedAxis_IsPositive ? 2 : 3); }
	}
	
	private static void applyStick(cWindow_GamepadRemap_Sub s, ref string axisName, ref float signMult)
	{
		// A stick entry only changes the pad when it holds an axis; otherwise the pad keeps its
		// current axis name and sign.
		if (s.mResolvedIsEmpty || s.mResolvedIsKeyButton) { return; }
		axisName = s.mResolvedAxisName;
		// A negative capture stores -1, so pushing the chosen way still reads as the positive
		// direction.
		signMult = s.mResolvedAxis_IsPositive ? 1f : -1f;
	}
	
	/// <summary>Applies the player's saved mapping to the pad they now hold.</summary>
	public void detection_Apply_FromJoined(cPlayer p)
	{
		// With no pad device attached nothing is applied; the saved mapping waits for a later
		// call.
		if (p == null || p.mInputManager_Mem.mJoypadWrapper.mJoypadDevice == null) { return; }
		cJoypadDevice d = p.mInputManager_Mem.mJoypadWrapper.mJoypadDevice;
		cWindow_GamepadRemap_PlayerCollection c = getCollection(p);
		applySub(c.mHighlight_A_GRS, d.mButton_Cross);
		applySub(c.mHighlight_B_GRS, d.mButton_Circle);
		applySub(c.mHighlight_X_GRS, d.mButton_Square);
		applySub(c.mHighlight_Y_GRS, d.mButton_Triangle);
		applySub(c.mHighlight_L1_GRS, d.mButton_L1_);
		applySub(c.mHighlight_L2_GRS, d.mButton_L2_);
		applySub(c.mHighlight_R1_GRS, d.mButton_R1_);
		applySub(c.mHighlight_R2_GRS, d.mButton_R2_);
		applySub(c.mHighlight_Start_GRS, d.mButton_Start);
		applySub(c.mHighlight_Select_GRS, d.mButton_Select);
		applySub(c.mHighlight_DPadU_GRS, d.mButton_DPad_U);
		applySub(c.mHighlight_DPadD_GRS, d.mButton_DPad_D);
		applySub(c.mHighlight_DPadL_GRS, d.mButton_DPad_L);
		applySub(c.mHighlight_DPadR_GRS, d.mButton_DPad_R);
		applyStick(c.mHighlight_StickL_H_GRS, ref d.mAxisName_MovementX, ref d.mAxisSignMult_MovementX);
		applyStick(c.mHighlight_StickL_V_GRS, ref d.mAxisName_MovementY, ref d.mAxisSignMult_MovementY);
		applyStick(c.mHighlight_StickR_H_GRS, ref d.mAxisName_CombatX, ref d.mAxisSignMult_CombatX);
		applyStick(c.mHighlight_StickR_V_GRS, ref d.mAxisName_CombatY, ref d.mAxisSignMult_CombatY);
		// Button state is reset after every mapping has been replaced.
		d.allButtons_Reset();
	}
	
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn != null && bIn == mButton_Close) { button_HandleCancelOrBackRequest(clickInfoIn); return true; }
		return false;
	}
	
	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		setActive(false, true);
	}
	
	/// <summary>
	/// File layout: player count, then per player an entry count, then per entry empty flag, key
	/// flag, key index, axis name and positive flag. FileMode.Create overwrites, and any exception
	/// is logged and returns false.
	/// </summary>
	public bool save()
	{
		try
		{
			cFile.path_EnsureExists(cConfigManager.getPath());
			using (BinaryWriter w = new BinaryWriter(File.Open(cConfigManager.getPath() + FILENAME, FileMode.Create)))
			{
				w.Write(mCollection.Length);
				for (int p = 0; p < mCollection.Length; p++)
				{
					cWindow_GamepadRemap_Sub[] a = mCollection[p].mGamepadButtonData;
					w.Write(a.Length);
					for (int i = 0; i < a.Length; i++) { w.Write(a[i].mResolvedIsEmpty); w.Write(a[i].mResolvedIsKeyButton); w.Write(a[i].mResolvedButtonIndex); w.Write(a[i].mResolvedAxisName); w.Write(a[i].mResolvedAxis_IsPositive); }
				}
			}
			return true;
		}
		catch (Exception ex)
		{
			cUtil.log("Save gamepad remap failed! Exception: " + ex.Message);
			return false;
		}
	}
	
	public bool load()
	{
		string path = cConfigManager.getPath() + FILENAME;
		try
		{
			// A missing file returns false without logging and leaves mHasLoadedAUserSetting
			// unchanged.
			if (!File.Exists(path)) { return false; }
			using (BinaryReader r = new BinaryReader(File.Open(path, FileMode.Open)))
			{
				int totalP = r.ReadInt32();
				for (int p = 0; p < totalP; p++)
				{
					int total = r.ReadInt32();
					for (int i = 0; i < total; i++)
					{
						// Each record is read in full before the bounds check, so extra players or
						// entries in the file are skipped without losing the stream position.
						bool empty = r.ReadBoolean(); bool isKey = r.ReadBoolean(); int index = r.ReadInt32(); string axis = r.ReadString(); bool pos = r.ReadBoolean();
						if (p >= mCollection.Length || i >= mCollection[p].mGamepadButtonData.Length) { continue; }
						cWindow_GamepadRemap_Sub s = mCollection[p].mGamepadButtonData[i];
						if (empty) { s.setAsEmpty(); } else if (isKey) { s.setAsKeyCodeIndex(index); } else { s.setAsAxis(axis, pos); }
					}
				}
			}
			// Set even if the file held fewer entries than the collections; the missing ones stay
			// empty.
			mHasLoadedAUserSetting = true;
			return true;
		}
		catch (Exception ex)
		{
			// A cut-off file throws here, but the entries already read stay applied.
			cUtil.log("Load gamepad remap failed! Exception: " + ex.Message);
			return false;
		}
	}
}
