/*
 * Holds the edited text and cursor itself and mirrors them into the textInput label, drawing the
 * cursor as a '|' inserted at its position. The constructor builds one button for each character
 * of KEYS, plus the special keys, from named children of the given transform, then hides the
 * panel. setActive shows it and loads a starting string. Clicks arrive through button_HandleClick
 * and typed text through modify_AddString, and getCurrentString_Final returns the trimmed result.
 * The case toggle only relabels the key buttons and decides which case a clicked key inserts.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Text entry of the message window: a string with a cursor, edited by typed keys (cInputManager)
/// or by clicking the key buttons ("key_a" ... "key_9", keySpace, keyBackspace, keyCase, keyArrowL/R).
/// </summary>
public class cGUIModule_OnScreenKeyboard
{
	/// <summary>
	/// Index i in this string is also the index of the matching button in mButton_Keys, so the
	/// lookup and click code translate between the two by position.
	/// </summary>
	public const string KEYS = "abcdefghijklmnopqrstuvwxyz0123456789";

	private cWindow mParentWindow;
	private GameObject mGameObject;
	private TextMeshProUGUI mText_Input;
	private cGUIButton[] mButton_Keys;
	public cGUIButton mButton_Space;
	public cGUIButton mButton_Backspace;
	public cGUIButton mButton_Case;
	public cGUIButton mButton_ArrowL;
	public cGUIButton mButton_ArrowR;

	private bool mIsActive;
	private bool mIsUpperCase;
	private string mString = "";
	private int mCursorPosition;
	private int mMaxLength = 24;

	public cGUIModule_OnScreenKeyboard(cWindow parentWindowIn, Transform t)
	{
		mParentWindow = parentWindowIn;
		// Without a transform mGameObject stays null, so setActive never marks the keyboard
		// active, and modify_AddString and button_HandleClick return early.
		if (t == null)
		{
			return;
		}
		mGameObject = t.gameObject;
		Transform tText = t.Find("textInput");
		if (tText)
		{
			mText_Input = tText.GetComponent<TextMeshProUGUI>();
		}
		mButton_Keys = new cGUIButton[KEYS.Length];
		for (int i = 0; i < KEYS.Length; i++)
		{
			mButton_Keys[i] = createKey(t, "key_" + KEYS[i]);
		}
		mButton_Space = createKey(t, "keySpace");
		mButton_Backspace = createKey(t, "keyBackspace");
		mButton_Case = createKey(t, "keyCase");
		mButton_ArrowL = createKey(t, "keyArrowL");
		mButton_ArrowR = createKey(t, "keyArrowR");
		mGameObject.SetActive(false);
	}

	private cGUIButton createKey(Transform parentIn, string nameIn)
	{
		Transform t = parentIn.Find(nameIn);
		// A missing child gives a null entry, which the lookup and click code treat as no such
		// key.
		if (t == null)
		{
			return null;
		}
		cGUIButton b = mParentWindow.button_CreateFromUIImageTransform(t, null, 0, 2);
		b.joypad_CreateExtension();
		return b;
	}

	public void setActive(bool valIn, string defaultStringIn, int maxLengthIn)
	{
		mIsActive = valIn && mGameObject != null;
		if (mGameObject != null)
		{
			mGameObject.SetActive(mIsActive);
		}
		// The limit is set before setString, so the starting string is cut to the new limit. For
		// example, maxLengthIn 0 gives 24.
		mMaxLength = maxLengthIn > 0 ? maxLengthIn : 24;
		mIsUpperCase = false;
		setString(defaultStringIn);
	}

	public bool isActive()
	{
		return mIsActive;
	}

	public void setString(string s)
	{
		mString = s ?? "";
		if (mString.Length > mMaxLength)
		{
			mString = mString.Substring(0, mMaxLength);
		}
		mCursorPosition = mString.Length;
		syncText();
	}

	public string getCurrentString_Final()
	{
		string s = mString;
		// A minimum length of 0 makes the result always true, so only the trimmed and cut string
		// matters here.
		verify_String_Final(ref s, 0, mMaxLength, true);
		return s;
	}

	/// <summary>
	/// Trims the string and cuts it to maxLengthIn; true if it then has at least minLengthIn characters.
	/// </summary>
	public static bool verify_String_Final(ref string s, int minLengthIn, int maxLengthIn, bool trimIn)
	{
		if (s == null)
		{
			s = "";
		}
		if (trimIn)
		{
			s = s.Trim();
		}
		// The second trim removes spaces that the cut exposes. With a maximum of 5, "ab   cd" is
		// cut to "ab   " and then trimmed to "ab".
		if (maxLengthIn > 0 && s.Length > maxLengthIn)
		{
			s = s.Substring(0, maxLengthIn);
			if (trimIn)
			{
				s = s.Trim();
			}
		}
		return s.Length >= minLengthIn;
	}

	private void syncText()
	{
		if (mText_Input)
		{
			// Insert needs the cursor within 0..length, and every edit keeps it there.
			mText_Input.text = mString.Insert(mCursorPosition, "|");
		}
	}

	//! EDITING -------
	public bool modify_AddString(string s)
	{
		// Input that would pass the limit is rejected whole, not cut. With 22 of 24 characters,
		// adding "abc" returns false and changes nothing.
		if (!mIsActive || string.IsNullOrEmpty(s) || mString.Length + s.Length > mMaxLength)
		{
			return false;
		}
		for (int i = 0; i < s.Length; i++)
		{
			// A single control character, such as a newline, rejects the whole input.
			if (char.IsControl(s[i])) { return false; }
		}
		mString = mString.Insert(mCursorPosition, s);
		mCursorPosition += s.Length;
		syncText();
		return true;
	}

	public void modify_Backspace()
	{
		if (mCursorPosition > 0)
		{
			// Removes the character left of the cursor, as a backspace does.
			mString = mString.Remove(mCursorPosition - 1, 1);
			mCursorPosition--;
			syncText();
		}
	}

	public void modify_Delete()
	{
		if (mCursorPosition < mString.Length)
		{
			// Removes the character right of the cursor, so the cursor keeps its index.
			mString = mString.Remove(mCursorPosition, 1);
			syncText();
		}
	}

	public void modify_CursorPosition(int deltaIn)
	{
		mCursorPosition = Mathf.Clamp(mCursorPosition + deltaIn, 0, mString.Length);
		syncText();
	}

	public void toggleCase()
	{
		mIsUpperCase = !mIsUpperCase;
		for (int i = 0; i < KEYS.Length; i++)
		{
			if (mButton_Keys[i] != null)
			{
				mButton_Keys[i].setText(mIsUpperCase ? KEYS[i].ToString().ToUpper() : KEYS[i].ToString());
			}
		}
	}

	public cGUIButton getKeyButtonFromChar(char c)
	{
		if (c == ' ')
		{
			return mButton_Space;
		}
		// Lowercasing first means 'A' and 'a' both return the key_a button.
		int i = KEYS.IndexOf(char.ToLower(c));
		return i >= 0 && mButton_Keys != null ? mButton_Keys[i] : null;
	}

	/// <summary>
	/// Flashes the key that was pressed.
	/// </summary>
	public void setButtonAlphaFromKeypress(cGUIButton bIn)
	{
		if (bIn == null)
		{
			return;
		}
		bIn.alphaChanger_Set(0.5f, 0);
		bIn.alphaChanger_Set(1f, 1);
	}

	public bool button_HandleClick(cGUIButton bIn)
	{
		if (!mIsActive || bIn == null)
		{
			return false;
		}
		if (bIn == mButton_Space) { modify_AddString(" "); }
		else if (bIn == mButton_Backspace) { modify_Backspace(); }
		else if (bIn == mButton_Case) { toggleCase(); }
		else if (bIn == mButton_ArrowL) { modify_CursorPosition(-1); }
		else if (bIn == mButton_ArrowR) { modify_CursorPosition(1); }
		else
		{
			// Any other button is looked up among the character keys. A button from outside this
			// keyboard returns false, leaving it for the caller.
			int i = System.Array.IndexOf(mButton_Keys, bIn);
			if (i < 0) { return false; }
			modify_AddString(mIsUpperCase ? KEYS[i].ToString().ToUpper() : KEYS[i].ToString());
		}
		// Every recognised key flashes, even when its edit did nothing, as with a full string or
		// the cursor at an edge.
		setButtonAlphaFromKeypress(bIn);
		return true;
	}
}
