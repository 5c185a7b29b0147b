/*
 * Holds the PC key bindings as static cWindow_KeyboardRemap_Sub entries with their defaults,
 * together with the window that rebinds them. Clicking a binding makes it the current one.
 * detectButtonPressAndAssign then takes the next keyboard key, stores it, writes every binding to
 * the file and refreshes the button texts. The file is binary: a count, then the key and second
 * key as ints for each binding, in mAll order. load reads it at most once per run.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// PC keyboard bindings (static, shared by the main player's input manager) and the window that
/// remaps them. The user's bindings are kept in keyboardRemap.txt beside the config.
/// </summary>
public class cWindow_KeyboardRemap : cWindow
{
	public static cWindow_KeyboardRemap mSpecificClassInstance;
	/// <summary>
	/// True once the bindings came from the file or were written to it.
	/// </summary>
	public static bool mHasLoadedAUserSetting;
	
	public static cWindow_KeyboardRemap_Sub mButtonKB_Inventory = new cWindow_KeyboardRemap_Sub("Inventory", KeyCode.C);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Interact = new cWindow_KeyboardRemap_Sub("Interact", KeyCode.E);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Interact_Alternative = new cWindow_KeyboardRemap_Sub("Interact_Alternative", KeyCode.F);
	public static cWindow_KeyboardRemap_Sub mButtonKB_InteractionToggle = new cWindow_KeyboardRemap_Sub("InteractionToggle", KeyCode.Q);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Escape = new cWindow_KeyboardRemap_Sub("Escape", KeyCode.Escape);
	public static cWindow_KeyboardRemap_Sub mButtonKB_ToggleCharacter = new cWindow_KeyboardRemap_Sub("ToggleCharacter", KeyCode.Tab);
	public static cWindow_KeyboardRemap_Sub mButtonKB_RollJump = new cWindow_KeyboardRemap_Sub("RollJump", KeyCode.Space);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Map = new cWindow_KeyboardRemap_Sub("Map", KeyCode.M);
	public static cWindow_KeyboardRemap_Sub mButtonKB_QuickSave = new cWindow_KeyboardRemap_Sub("QuickSave", KeyCode.F5);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Up = new cWindow_KeyboardRemap_Sub("Up", KeyCode.W, KeyCode.UpArrow);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Down = new cWindow_KeyboardRemap_Sub("Down", KeyCode.S, KeyCode.DownArrow);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Left = new cWindow_KeyboardRemap_Sub("Left", KeyCode.A, KeyCode.LeftArrow);
	public static cWindow_KeyboardRemap_Sub mButtonKB_Right = new cWindow_KeyboardRemap_Sub("Right", KeyCode.D, KeyCode.RightArrow);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_0 = new cWindow_KeyboardRemap_Sub("Hotbar_0", KeyCode.Alpha1);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_1 = new cWindow_KeyboardRemap_Sub("Hotbar_1", KeyCode.Alpha2);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_2 = new cWindow_KeyboardRemap_Sub("Hotbar_2", KeyCode.Alpha3);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_3 = new cWindow_KeyboardRemap_Sub("Hotbar_3", KeyCode.Alpha4);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_4 = new cWindow_KeyboardRemap_Sub("Hotbar_4", KeyCode.Alpha5);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_5 = new cWindow_KeyboardRemap_Sub("Hotbar_5", KeyCode.Alpha6);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_6 = new cWindow_KeyboardRemap_Sub("Hotbar_6", KeyCode.Alpha7);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_7 = new cWindow_KeyboardRemap_Sub("Hotbar_7", KeyCode.Alpha8);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_8 = new cWindow_KeyboardRemap_Sub("Hotbar_8", KeyCode.Alpha9);
	public static cWindow_KeyboardRemap_Sub mButton_Hotbar_9 = new cWindow_KeyboardRemap_Sub("Hotbar_9", KeyCode.Alpha0);
	
	/// <summary>
	/// The order of this array is the file order. Reordering or inserting bindings changes which
	/// stored keys go to which binding.
	/// </summary>
	public static cWindow_KeyboardRemap_Sub[] mAll = { mButtonKB_Inventory, mButtonKB_Interact, mButtonKB_Interact_Alternative, mButtonKB_InteractionToggle, mButtonKB_Escape, mButtonKB_ToggleCharacter, mButtonKB_RollJump, mButtonKB_Map, mButtonKB_QuickSave, mButtonKB_Up, mButtonKB_Down, mButtonKB_Left, mButtonKB_Right,
		mButton_Hotbar_0, mButton_Hotbar_1, mButton_Hotbar_2, mButton_Hotbar_3, mButton_Hotbar_4, mButton_Hotbar_5, mButton_Hotbar_6, mButton_Hotbar_7, mButton_Hotbar_8, mButton_Hotbar_9 };
	
	public const string FILENAME = "keyboardRemap.txt";
	
	/// <summary>
	/// The binding waiting for a key, or null when none is chosen.
	/// </summary>
	private cWindow_KeyboardRemap_Sub mRemapping_Current;
	private cGUIButton mButton_Close;
	private cGUIButton mButton_Default;
	/// <summary>
	/// Makes load a one-time read, even when it fails or finds no file.
	/// </summary>
	private static bool mHasTriedLoading;
	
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
		// Each binding's button is the child named after it.
		for (int i = 0; i < mAll.Length; i++)
		{
			// A binding without a matching child keeps a null button. The click lookup and the
			// binding's own sync both skip it.
			Transform t = transform.Find(mAll[i].mName);
			if (t) { mAll[i].mButton = button_CreateFromUIImageTransform(t, null, 0, 1); }
		}
		Transform tc = transform.Find("buttonClose");
		if (tc) { mButton_Close = button_CreateFromUIImageTransform(tc, null, -1, 4); }
		Transform td = transform.Find("buttonDefault");
		if (td) { mButton_Default = button_CreateFromUIImageTransform(td, null, 0, 1); }
	}
	
	public static bool isRemapping()
	{
		// False when no instance exists or while the window is closed.
		return mSpecificClassInstance != null && mSpecificClassInstance.mIsActive;
	}
	
	public void request(cPlayer p)
	{
		mLinkedPlayer = p;
		// Opening always starts with no binding chosen.
		mRemapping_Current = null;
		setActive(true, true);
		sync();
	}
	
	public void sync()
	{
		for (int i = 0; i < mAll.Length; i++) { mAll[i].sync(); }
		// Runs after every binding's own text is set, so the chosen binding shows its name with
		// "..." in place of its keys.
		if (mRemapping_Current != null && mRemapping_Current.mButton != null) { mRemapping_Current.mButton.setText(mRemapping_Current.mName + ": ..."); }
	}
	
	/// <summary>
	/// While a binding is chosen, the next key pressed becomes its key; Escape cancels the choice.
	/// With no binding chosen, Escape closes the window.
	/// </summary>
	public void detectButtonPressAndAssign()
	{
		// Nothing happens except on the frame a key goes down.
		if (!Input.anyKeyDown) { return; }
		// Escape is tested before the key scan, so it can never be bound.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (mRemapping_Current != null) { mRemapping_Current = null; sync(); } else { setActive(false, true); }
			return;
		}
		if (mRemapping_Current == null) { return; }
		// Keys are tried in enum order and the first one pressed wins. None, mouse buttons and
		// joystick buttons are skipped, so only keyboard keys can be bound.
		foreach (KeyCode k in Enum.GetValues(typeof(KeyCode)))
		{
			if (k == KeyCode.None || (k >= KeyCode.Mouse0 && k <= KeyCode.Mouse6) || k >= KeyCode.JoystickButton0) { continue; }
			if (Input.GetKeyDown(k))
			{
				// setKey also clears the second key.
				mRemapping_Current.setKey(k);
				mRemapping_Current = null;
				// Each new key is written at once. A failed write is only logged, and the binding
				// stays in memory.
				save();
				sync();
				return;
			}
		}
	}
	
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// Close shares the back path, which also drops any chosen binding.
		if (bIn == mButton_Close) { button_HandleCancelOrBackRequest(clickInfoIn); return true; }
		if (bIn == mButton_Default)
		{
			// Restores every binding, including both default keys, and saves them.
			for (int i = 0; i < mAll.Length; i++) { mAll[i].setToDefault(); }
			mRemapping_Current = null;
			save();
			sync();
			return true;
		}
		for (int i = 0; i < mAll.Length; i++)
		{
			// Clicking a binding chooses it; clicking another before pressing a key just switches
			// the choice.
			if (mAll[i].mButton != null && bIn == mAll[i].mButton) { mRemapping_Current = mAll[i]; sync(); return true; }
		}
		return false;
	}
	
	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		mRemapping_Current = null;
		setActive(false, true);
	}
	
	public static bool save()
	{
		try
		{
			// Creates the config folder if needed before the file is opened. FileMode.Create
			// replaces any older file.
			cFile.path_EnsureExists(cConfigManager.getPath());
			using (BinaryWriter writer = new BinaryWriter(File.Open(cConfigManager.getPath() + FILENAME, FileMode.Create)))
			{
				// Writes the count first, so load can read files that hold fewer bindings.
				writer.Write(mAll.Length);
				for (int i = 0; i < mAll.Length; i++) { writer.Write((int)mAll[i].mKeyCode); writer.Write((int)mAll[i].mKeyCode_Alt); }
			}
			mHasLoadedAUserSetting = true;
			return true;
		}
		catch (Exception ex)
		{
			cUtil.log("Save keyboard remap failed! Exception: " + ex.Message);
			return false;
		}
	}
	
	/// <summary>
	/// Reads the user's bindings once; called from the config load. Without a file the defaults stay.
	/// </summary>
	public static bool load()
	{
		// Later calls return the first result without reading again.
		if (mHasTriedLoading) { return mHasLoadedAUserSetting; }
		mHasTriedLoading = true;
		string path = cConfigManager.getPath() + FILENAME;
		try
		{
			// With no file the defaults stay and the result is false.
			if (!File.Exists(path)) { return false; }
			using (BinaryReader reader = new BinaryReader(File.Open(path, FileMode.Open)))
			{
				int total = reader.ReadInt32();
				// Reads no more than the stored count and no more than mAll.Length. With 20 stored
				// and 23 bindings, the last 3 keep their defaults.
				for (int i = 0; i < total && i < mAll.Length; i++) { mAll[i].mKeyCode = (KeyCode)reader.ReadInt32(); mAll[i].mKeyCode_Alt = (KeyCode)reader.ReadInt32(); }
			}
			mHasLoadedAUserSetting = true;
			return true;
		}
		catch (Exception ex)
		{
			// A short or unreadable file keeps the bindings read so far, and the rest keep their
			// defaults.
			cUtil.log("Load keyboard remap failed! Exception: " + ex.Message);
			return false;
		}
	}
}
