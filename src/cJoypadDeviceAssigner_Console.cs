/// <summary>
/// Handles platform join and leave events by slot index. Joining releases the player's current
/// device before assigning the new one; leaving releases the slot and notifies the game when a
/// non-main player lost it. In the main menu only the main player may join. In game, other players
/// need canJoinGameAppState, and their join triggers a full joypad reassignment sync.
/// </summary>
public class cJoypadDeviceAssigner_Console
{
	public static void allJoypads_Unassign_ExtraConsoleStuff()
	{
	}

	public static void joypad_HandleJoin(int joypadDeviceIndexIn, cPlayer playerIn)
	{
		// Out-of-range indices are ignored.
		cJoypadDevice safe = cJoypadDeviceAssigner.getSafe(joypadDeviceIndexIn);
		if (safe == null)
		{
			return;
		}
		if (cCore.mAppState_QuickBool_IsInMainMenu)
		{
			if (playerIn == null || !playerIn.isMainPlayer() || cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance == null)
			{
				return;
			}
			if (playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null)
			{
				playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice.set_BeingUsed(null);
			}
			safe.set_BeingUsed(playerIn);
			cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance.joypad_NotifyMainPlayerJoined(playerIn, safe);
		}
		else
		{
			if (!cCore.mAppState_QuickBool_IsInGame)
			{
				return;
			}
			// From here playerIn is dereferenced unchecked, so in game it must not be null.
			cUtil.log("joypad_HandleJoin, is main player=" + playerIn.isMainPlayer() + ", can join=" + cJoypadDeviceAssigner.canJoinGameAppState());
			if (playerIn.isMainPlayer())
			{
				if (playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null)
				{
					playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice.set_BeingUsed(null, handleOldJPNow: true);
				}
				safe.set_BeingUsed(playerIn);
			}
			else
			{
				if (!cJoypadDeviceAssigner.canJoinGameAppState())
				{
					return;
				}
				cUtil.log("JPDEV 111");
				if (playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null)
				{
					cUtil.log("JPDEV 222, index=" + playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice.mJoypadIndexID);
					playerIn.mInputManager_Mem.mJoypadWrapper.mJoypadDevice.set_BeingUsed(null);
				}
				safe.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = playerIn.mPlayerIndexInContainer;
				cUtil.log("JPDEV 333");
				safe.set_BeingUsed(playerIn);
				cGameChanger.player_FinalForceSyncAllJoypadAssignments(false);
			}
		}
	}

	public static void joypad_HandleLeave_ForcePlayer2()
	{
		cPlayer player = cPlayer.getPlayer2();
		if (player.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null)
		{
			player.mInputManager_Mem.mJoypadWrapper.mJoypadDevice.set_BeingUsed(null);
		}
		// Player 2's device is released in any app state, but the sync runs only in game.
		if (cCore.mAppState_QuickBool_IsInGame)
		{
			cGameChanger.player_FinalForceSyncAllJoypadAssignments(false);
		}
	}

	public static void joypad_HandleLeave(int joypadDeviceIndexIn)
	{
		cJoypadDevice safe = cJoypadDeviceAssigner.getSafe(joypadDeviceIndexIn);
		if (safe != null)
		{
			cPlatform.mInput_IgnoreJoinRequest_PlayerJustLeft_JPIndex = joypadDeviceIndexIn;
			// The owner is captured first because set_BeingUsed(null) clears mAssignedPlayer.
			cPlayer assignedPlayer = safe.mAssignedPlayer;
			safe.set_BeingUsed(null);
			if (cCore.mAppState_QuickBool_IsInGame && assignedPlayer != null && !assignedPlayer.isMainPlayer())
			{
				cGameChanger.player_JoypadDisconnected(safe);
			}
		}
	}
}
