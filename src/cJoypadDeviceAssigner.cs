/// <summary>
/// Owns the eight device slots and is polled through updateManual, which does nothing until init
/// has filled them. Each poll keeps slot detection in step with Unity's joystick name list, with a
/// running count capping detection at four slots. A Start or Cross press on a detected but unowned
/// slot becomes a join request. That request goes to the main menu, straight to the main player on
/// mobile, or to the player-assign window.
/// </summary>
public class cJoypadDeviceAssigner
{
	private const int MAX_DEVICES_OVERALL = 8;

	private const int MAX_DEVICES_ACTIVE = 4;

	private static bool DEBUG_LOG_JOYPADS = false;

	/// <summary>
	/// Incremented on each detection and decremented, never below 0, on each loss. Once it reaches
	/// 4, further detections are refused.
	/// </summary>
	private static int mTotalDevicesFoundThisSession = 0;

	/// <summary>
	/// get does not range-check; getSafe returns null outside 0..7.
	/// </summary>
	public static cJoypadDevice[] mJoypadDeviceArray = new cJoypadDevice[8];

	private static bool mHasBeenInit = false;

	private static string[] mCurrentJoypadNames = null;

	public static void init()
	{
		mHasBeenInit = true;
		for (int i = 0; i < mJoypadDeviceArray.Length; i++)
		{
			mJoypadDeviceArray[i] = new cJoypadDevice(i);
		}
	}

	public static cJoypadDevice get(int indexIn)
	{
		return mJoypadDeviceArray[indexIn];
	}

	public static cJoypadDevice getSafe(int indexIn)
	{
		if (indexIn < 0 || indexIn >= mJoypadDeviceArray.Length)
		{
			return null;
		}
		return mJoypadDeviceArray[indexIn];
	}

	/// <summary>
	/// Cursor-style iterator over detected slots, owned or not; start currentIndexIn at 0. With
	/// slots 1 and 3 detected, successive calls give slot 1 with cursor 2, slot 3 with cursor 4,
	/// then null with cursor 9. The range check rejects 9 on later calls.
	/// </summary>
	public static cJoypadDevice getNextUsingOrDetectedJoypad(ref int currentIndexIn)
	{
		if (currentIndexIn < 0 || currentIndexIn >= mJoypadDeviceArray.Length)
		{
			return null;
		}
		for (int i = currentIndexIn; i < mJoypadDeviceArray.Length; i++)
		{
			if (mJoypadDeviceArray[i] != null && mJoypadDeviceArray[i].mIsActive_HasBeenDetected)
			{
				currentIndexIn = i + 1;
				return mJoypadDeviceArray[i];
			}
		}
		currentIndexIn = mJoypadDeviceArray.Length + 1;
		return null;
	}

	/// <summary>
	/// Same cursor contract, but it skips slots that already have an owner.
	/// </summary>
	public static cJoypadDevice getNextDetected_ONLY_Joypad(ref int currentIndexIn)
	{
		if (currentIndexIn < 0 || currentIndexIn >= mJoypadDeviceArray.Length)
		{
			return null;
		}
		for (int i = currentIndexIn; i < mJoypadDeviceArray.Length; i++)
		{
			if (mJoypadDeviceArray[i] != null && mJoypadDeviceArray[i].mIsActive_HasBeenDetected && !mJoypadDeviceArray[i].mIsActive_IsBeingUsed)
			{
				currentIndexIn = i + 1;
				return mJoypadDeviceArray[i];
			}
		}
		currentIndexIn = mJoypadDeviceArray.Length + 1;
		return null;
	}

	public static void allJoypads_Unassign()
	{
		for (int i = 0; i < mJoypadDeviceArray.Length; i++)
		{
			if (mJoypadDeviceArray[i] != null)
			{
				mJoypadDeviceArray[i].set_BeingUsed(null);
				mJoypadDeviceArray[i].mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = -1;
				// On consoles the slot is also marked undetected after release.
				if (cUtil.isConsole())
				{
					setJoypad_Detected(mJoypadDeviceArray[i], valIn: false);
				}
			}
		}
		cJoypadDeviceAssigner_Console.allJoypads_Unassign_ExtraConsoleStuff();
	}

	/// <summary>
	/// Does nothing when the state is unchanged. On detection the name is read from the last
	/// joystick list at this slot's index, so that list must reach the index. On loss the game is
	/// told the joypad disconnected.
	/// </summary>
	public static void setJoypad_Detected(cJoypadDevice jp, bool valIn)
	{
		if (jp.mIsActive_HasBeenDetected == valIn)
		{
			return;
		}
		if (valIn && mTotalDevicesFoundThisSession >= 4)
		{
			return;
		}
		jp.set_Detected(valIn);
		if (valIn)
		{
			mTotalDevicesFoundThisSession++;
			jp.mDeviceName = ((mCurrentJoypadNames != null) ? mCurrentJoypadNames[jp.mJoypadIndexID] : ("Joypad#" + jp.mJoypadIndexID));
			cUtil.log(cTextCol.green("Joypad #" + jp.mJoypadIndexID + " has been set Active! Name=" + jp.mDeviceName));
			return;
		}
		mTotalDevicesFoundThisSession = UnityEngine.Mathf.Max(0, mTotalDevicesFoundThisSession - 1);
		cUtil.log(cTextCol.red("Joypad #" + jp.mJoypadIndexID + " has been set inactive! Name=" + jp.mDeviceName));
		cGameChanger.player_JoypadDisconnected(jp);
	}

	public static bool canJoinGameAppState()
	{
		if (!cCore.mAppState_QuickBool_IsInGame)
		{
			return false;
		}
		// Two-player mode lets a player join even during card games, fades, dialogue or waypoint
		// following, which otherwise block joining.
		if (cPlayer.m2PlayerModeActive)
		{
			return true;
		}
		if (cCardGameManager.isActive() || cFadeManager.isCurrentlyFadingToBlack() || cDialogueManager.isActive() || cGameSaveManager.playerEntity_AreAnyFollowingAWaypoint())
		{
			return false;
		}
		return true;
	}

	public static void setJoypad_JoinGame(cJoypadDevice jp)
	{
		cUtil.log("Joypad #" + jp.mJoypadIndexID + " Has requested to join the game");
		if (cCore.mAppState_QuickBool_IsInMainMenu)
		{
			if (cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance != null)
			{
				cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.joypad_RequestJoin(jp);
			}
		}
		else if (cCore.mAppState_QuickBool_IsInGame && canJoinGameAppState())
		{
			// On mobile the joypad goes straight to the main player without the assign window.
			if (cUtil.isMobile())
			{
				jp.set_BeingUsed(cPlayer.getMainPlayer());
			}
			else
			{
				cGameChanger.player_AssignWindow_ShowFromNewJoypadRequest(jp);
			}
		}
	}

	public static void setJoypad_BeingUsed(cJoypadDevice jp, cPlayer p)
	{
		if (jp != null)
		{
			jp.set_BeingUsed(p);
		}
	}

	public static void util_LogJoypadNames()
	{
		if (mCurrentJoypadNames != null)
		{
			cUtil.log("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%", newLinePlease: true);
			if (mCurrentJoypadNames.Length == 0)
			{
				cUtil.log("No Joysticks (0 length)");
				return;
			}
			for (int i = 0; i < mCurrentJoypadNames.Length; i++)
			{
				cUtil.log("Joystick name #" + i + " = " + mCurrentJoypadNames[i]);
			}
		}
		else
		{
			cUtil.log("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%", newLinePlease: true);
			cUtil.log("No Joysticks (null)");
		}
	}

	public static void updateManual()
	{
		if (!mHasBeenInit)
		{
			return;
		}
		// While remapping, each slot with a non-empty name is handed to the remap window. Join and
		// detection processing are skipped for that frame.
		if (cWindow_GamepadRemap.isRemapping())
		{
			mCurrentJoypadNames = UnityEngine.Input.GetJoystickNames();
			if (mCurrentJoypadNames != null)
			{
				for (int i = 0; i < mCurrentJoypadNames.Length; i++)
				{
					if (i < mJoypadDeviceArray.Length)
					{
						_ = mJoypadDeviceArray[i];
						if (!string.IsNullOrEmpty(mCurrentJoypadNames[i]))
						{
							cWindow_GamepadRemap.mSpecificClassInstance.detectButtonPressAndAssign(i);
						}
					}
				}
			}
			return;
		}
		if (!cCore.mAppState_QuickBool_IsInMainMenu && !cCore.mAppState_QuickBool_IsInGame)
		{
			return;
		}
		// Join requests are read before detection is refreshed, so a slot detected this frame is
		// first polled next frame.
		for (int j = 0; j < mJoypadDeviceArray.Length; j++)
		{
			if (mJoypadDeviceArray[j] != null && mJoypadDeviceArray[j].mIsActive_HasBeenDetected && !mJoypadDeviceArray[j].mIsActive_IsBeingUsed && mJoypadDeviceArray[j].allButtons_Update_AsDetectedButNotBeingUsed_ReturnTrueForRequestToJoinGame())
			{
				setJoypad_JoinGame(mJoypadDeviceArray[j]);
			}
		}
		updateManual_AsPCAndroid();
	}

	public static void updateManual_AsPCAndroid()
	{
		mCurrentJoypadNames = UnityEngine.Input.GetJoystickNames();
		if (DEBUG_LOG_JOYPADS && cUtil.isUniversalTimeActiveThisFrame_1500ms())
		{
			util_LogJoypadNames();
		}
		if (mCurrentJoypadNames != null)
		{
			for (int i = 0; i < mCurrentJoypadNames.Length; i++)
			{
				if (i < mJoypadDeviceArray.Length)
				{
					cJoypadDevice jp = mJoypadDeviceArray[i];
					// A slot counts as connected exactly when Unity reports a non-empty name at
					// its index. Slots past the list's end are left unchanged.
					bool valIn = !string.IsNullOrEmpty(mCurrentJoypadNames[i]);
					setJoypad_Detected(jp, valIn);
				}
			}
			return;
		}
		for (int j = 0; j < mTotalDevicesFoundThisSession; j++)
		{
			setJoypad_Detected(mJoypadDeviceArray[j], valIn: false);
		}
	}
}
