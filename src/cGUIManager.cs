using UnityEngine;

/// <summary>
/// Scene object holding the GUI. Keeps the container of active windows (index 0 = top, clicked
/// first), the critical/non-critical flags, the GUI scale and the smart boxes (tooltips).
/// </summary>
public class cGUIManager : MonoBehaviour
{
	public static cGUIManager mInstance;

	public Transform mGameObjectContainer_DragAndDrop;
	public Transform mTransform_SubScaleObject;

	public static Transform mTransform_CurrentSubScaleObject;

	public static cWindow[] mWindowContainer = new cWindow[32];
	public static int mWindowContainer_Total = 0;
	public static bool mWindowContainer_AreAnyCriticalWindowsOpen = false;
	public static bool mWindowContainer_AreAnyNonCriticalWindowsOpen = false;

	private static cWindow_SmartBoxModular[] mSmartBox_Windows = new cWindow_SmartBoxModular[0];

	private void Awake()
	{
		mInstance = this;
		// Windows left open in the scene before this one went with it.
		int open = 0;
		for (int i = 0; i < mWindowContainer_Total; i++) { if (mWindowContainer[i] != null) { mWindowContainer[open++] = mWindowContainer[i]; } }
		System.Array.Clear(mWindowContainer, open, mWindowContainer_Total - open);
		mWindowContainer_Total = open;
		recalcFlags();
		mTransform_CurrentSubScaleObject = mTransform_SubScaleObject != null ? mTransform_SubScaleObject : transform;
		recalcGUIScale();
	}

	private void OnDestroy()
	{
		if (mInstance == this)
		{
			mInstance = null;
		}
	}

	//! WINDOWS -------
	/// <summary>
	/// Shows or hides a window: fullyInit on first show, registers it on top of the container,
	/// calls onActivated/onDeactivated and tells the player's window collection.
	/// forceEvenIfSameIn re-runs the change when the window is already in that state.
	/// </summary>
	public static void window_SetActive(cWindow w, bool valIn, bool forceEvenIfSameIn = false, bool notifyJoypad = true)
	{
		if (w == null)
		{
			return;
		}
		if (valIn == w.mIsActive && w.mIsActive_HASBEENSETYET && !forceEvenIfSameIn)
		{
			return;
		}
		w.mIsActive_HASBEENSETYET = true;
		w.mIsActive = valIn;
		cPlayerWindowCollection collection = w.mLinkedPlayer != null ? w.mLinkedPlayer.mPlayerWindow : null;
		if (valIn)
		{
			w.gameObject.SetActive(true);
			w.fullyInit();
			if (w.mResetPositionEverytimeSetActive || !w.mIsActive_PositionHasBeenSet)
			{
				w.mIsActive_PositionHasBeenSet = true;
				w.transform.localScale = w.mOriginalLocalScale;
				w.windowPosition_Set();
			}
			container_Remove(w);
			container_Insert(w, 0);
			recalcFlags();
			if (collection != null && (w.mWindowType != 0 || w.mForceAffect2PlayerwindowEvenIfPassive))
			{
				collection.setWindowsAreOpenFromWindowJustSetActive(w);
				collection.mAreAnyPlayerWindowsOpen_NeedToRecalcNextFrame = true;
			}
			w.onActivated();
			if (notifyJoypad && w.mLinkedPlayer != null && w.mWindowType != 0 && w.mLinkedPlayer.mInputManager_Mem != null)
			{
				w.mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_NotifyNewWindowActivated(w);
			}
		}
		else
		{
			container_Remove(w);
			recalcFlags();
			if (collection != null)
			{
				collection.mAreAnyPlayerWindowsOpen_NeedToRecalcNextFrame = true;
			}
			w.onDeactivated();
			w.gameObject.SetActive(false);
			if (notifyJoypad && w.mLinkedPlayer != null && w.mLinkedPlayer.mInputManager_Mem != null)
			{
				w.mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
			}
		}
	}

	public static void window_PushToTop(cWindow w)
	{
		if (w == null || !w.mIsActive)
		{
			return;
		}
		container_Remove(w);
		container_Insert(w, 0);
	}

	private static void container_Insert(cWindow w, int indexIn)
	{
		if (mWindowContainer_Total >= mWindowContainer.Length)
		{
			System.Array.Resize(ref mWindowContainer, mWindowContainer.Length * 2);
		}
		for (int i = mWindowContainer_Total; i > indexIn; i--)
		{
			mWindowContainer[i] = mWindowContainer[i - 1];
		}
		mWindowContainer[indexIn] = w;
		mWindowContainer_Total++;
	}

	private static void container_Remove(cWindow w)
	{
		for (int i = 0; i < mWindowContainer_Total; i++)
		{
			if (mWindowContainer[i] == w)
			{
				for (int j = i; j < mWindowContainer_Total - 1; j++)
				{
					mWindowContainer[j] = mWindowContainer[j + 1];
				}
				mWindowContainer_Total--;
				mWindowContainer[mWindowContainer_Total] = null;
				return;
			}
		}
	}

	private static void recalcFlags()
	{
		mWindowContainer_AreAnyCriticalWindowsOpen = false;
		mWindowContainer_AreAnyNonCriticalWindowsOpen = false;
		for (int i = 0; i < mWindowContainer_Total; i++)
		{
			if (mWindowContainer[i].mWindowType == 2) { mWindowContainer_AreAnyCriticalWindowsOpen = true; }
			else if (mWindowContainer[i].mWindowType == 1) { mWindowContainer_AreAnyNonCriticalWindowsOpen = true; }
		}
	}

	/// <summary>
	/// A map change closes every player's menu windows and the full map.
	/// </summary>
	public static void closeAllFromMapChange()
	{
		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
		{
			cPlayer p = cPlayer.mStaticContainer_Array[i];
			if (p != null && p.mPlayerWindow != null)
			{
				p.mPlayerWindow.closeAllFromMapChange();
			}
		}
		if (cWindow_Fullmap.mSpecificClassInstance != null && cWindow_Fullmap.mSpecificClassInstance.mIsActive)
		{
			cWindow_Fullmap.mSpecificClassInstance.setActive(false, true);
		}
	}

	/// <summary>
	/// Leaving the game (or entering the main menu) hides every window and empties the container.
	/// </summary>
	public static void resetAllFromGameExit()
	{
		while (mWindowContainer_Total > 0)
		{
			cWindow w = mWindowContainer[0];
			if (w == null) { container_Remove(w); continue; }
			window_SetActive(w, false, true, false);
			container_Remove(w);
		}
		recalcFlags();
	}

	public static void notifyInputTypeChanged(cPlayer playerIn)
	{
		for (int i = 0; i < mSmartBox_Windows.Length; i++)
		{
			if (mSmartBox_Windows[i] != null && mSmartBox_Windows[i].mLinkedPlayer == playerIn && mSmartBox_Windows[i].mIsActive)
			{
				mSmartBox_Windows[i].setActive(false);
			}
		}
	}

	/// <summary>
	/// Hides every window that belonged to the player who left.
	/// </summary>
	public static void notifyPlayer2LeftGame(cPlayer playerIn)
	{
		for (int i = mWindowContainer_Total - 1; i >= 0; i--)
		{
			if (i < mWindowContainer_Total && mWindowContainer[i].mLinkedPlayer == playerIn)
			{
				mWindowContainer[i].setActive(false, false);
			}
		}
	}

	public static void notifyScreenResolutionChanged()
	{
		recalcGUIScale();
		for (int i = 0; i < mWindowContainer_Total; i++)
		{
			mWindowContainer[i].windowPosition_Set_AutoFromScreenResolutionChange();
		}
	}

	/// <summary>
	/// GUI_SCREENSIZESCALE = screen height / designed GUI height; GUI_SUBSCALE shrinks it for screens
	/// narrower than the supported aspect ratio and applies the user's GUI scale.
	/// </summary>
	public static void recalcGUIScale()
	{
		float w = Mathf.Max(1, Screen.width);
		float h = Mathf.Max(1, Screen.height);
		cGameSettings.GUI_SCREENSIZESCALE = h / cGameSettings.GUI_TARGETGUI_H;
		cGameSettings.GUI_SCREENSIZESCALE_1OVER = 1f / cGameSettings.GUI_SCREENSIZESCALE;
		float aspect = w / h;
		float sub = 1f;
		if (aspect < cGameSettings.GUI_SUBSCALE_MINSUPORTED_ASPECTRATIO)
		{
			sub = 1f - (1f - aspect / cGameSettings.GUI_SUBSCALE_MINSUPORTED_ASPECTRATIO) * cGameSettings.GUI_SUBSCALE_MINSUPORTED_ASPECTRATIO_DIFFMULT;
		}
		cGameSettings.GUI_SUBSCALE_ORIGINAL = sub;
		cGameSettings.GUI_SUBSCALE = sub * cGUI_UserScale.mTargetScale;
		cGameSettings.GUI_MANAGER_SCALE = cGameSettings.GUI_SCREENSIZESCALE * cGameSettings.GUI_SUBSCALE;
		if (mTransform_CurrentSubScaleObject)
		{
			mTransform_CurrentSubScaleObject.localScale = new Vector3(cGameSettings.GUI_MANAGER_SCALE, cGameSettings.GUI_MANAGER_SCALE, 1f);
		}
		for (int i = 0; i < mWindowContainer_Total; i++)
		{
			mWindowContainer[i].buttons_RecalcAllPixelSizes();
		}
	}

	//! SMART BOXES -------
	public static void smartBox_AddWindow(cWindow_SmartBoxModular w, bool isMainIn)
	{
		System.Array.Resize(ref mSmartBox_Windows, mSmartBox_Windows.Length + 1);
		mSmartBox_Windows[mSmartBox_Windows.Length - 1] = w;
	}

	/// <summary>
	/// The smart boxes, to exclude them from hover tests (the tooltip must not hover itself).
	/// </summary>
	public static cWindow[] smartBox_GetWindows()
	{
		return mSmartBox_Windows;
	}

	public static void smartBox_UpdateWindows()
	{
		for (int i = 0; i < mSmartBox_Windows.Length; i++)
		{
			cWindow_SmartBoxModular_Main m = mSmartBox_Windows[i] as cWindow_SmartBoxModular_Main;
			if (m != null && m.mLinkedPlayer != null)
			{
				m.updateFromHover();
			}
		}
	}
}
