/*
 * Keeps every save slot, the current save, up to three player entities and a companion entity, and
 * drives autosaving. init builds the slot array through the game-specific factory, so it must run
 * before any call that indexes mGameSaveData. Saving goes through saveCurrentGame, which checks
 * whether saving is allowed, then saveCurrentGame_Immediately, which lets the platform veto it
 * before calling the current save's save(). autoSave_Update counts unpaused time down and calls
 * saveCurrentGame when the countdown reaches zero.
 */
using UnityEngine;

public class cGameSaveManager
{
	private const float AUTOSAVE_SAFEGUARD_AUTOSAVECOOLDOWN = 3f;

	/// <summary>
	/// Starts at 10, so the first autosave comes after 10 unpaused seconds unless
	/// autoSave_ResetCount or a request changes it first.
	/// </summary>
	private static float autoSave_SecondsTillAutoSave = 10f;
	/// <summary>
	/// Counted down in autoSave_Update; while it is positive, low-priority autosave requests are
	/// dropped.
	/// </summary>
	private static float autoSave_LowPrioritySaveSafeguard_TimeSinceLastRequest_Cooldown = 0f;

	public static cGameSaveData[] mGameSaveData = null;
	public static cGameSaveData mCurrentGameSave = null;

	/// <summary>
	/// One slot per player, filled lazily by playerEntity_Get and playerEntity_GetSafe.
	/// </summary>
	public static cEntity[] mPlayerEntitiesInGameSave = new cEntity[3];
	public static cEntity[] mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS = new cEntity[3];

	public static cEntity mPlayerEntitiesInGameSave_Companion = null;

	public static bool mSavingAsNewGame = false;

	public static void init()
	{
		mGameSaveData = cGameSpecificFunctions.mInstance.gameSave_CreateHeaderData();
	}

	public static void setCurrentGameSaveIndex(int indexIn)
	{
		mCurrentGameSave = mGameSaveData[indexIn];
	}

	/// <summary>
	/// Falls back to ifNull_SetAsThis when gameSaveIn is null; if both are null the current save
	/// stays null, and saveCurrentGame_Immediately then returns false.
	/// </summary>
	public static void setCurrentGameSaveIndex_GS(cGameSaveDataTQ gameSaveIn, cGameSaveDataTQ ifNull_SetAsThis = null)
	{
		mCurrentGameSave = gameSaveIn;
		if (mCurrentGameSave == null)
		{
			mCurrentGameSave = ifNull_SetAsThis;
		}
	}

	/// <summary>
	/// Null slots are skipped, and every other header will be read again on its next header load.
	/// </summary>
	public static void setAllHeadersHaveBeenLoaded_False()
	{
		if (mGameSaveData == null)
			return;

		for (int i = 0; i < mGameSaveData.Length; i++)
		{
			if (mGameSaveData[i] != null)
			{
				mGameSaveData[i].mHasHeaderBeenLoaded = false;
			}
		}
	}

	/// <summary>
	/// Clears the cloud filename mapping of every slot; a null entry in the array would throw here.
	/// </summary>
	public static void resetFromLoad()
	{
		for (int i = 0; i < mGameSaveData.Length; i++)
		{
			mGameSaveData[i].mAndroidGooglePlay_Filename = "";
			mGameSaveData[i].mAndroidGooglePlay_HasFilenameBeenResolved = false;
		}
	}

	/// <summary>
	/// The first pass returns the slot whose resolved cloud filename matches; failing that, the
	/// second pass returns the first slot that is not valid. Example: slots [valid and resolved to
	/// "a", valid and unresolved, invalid] with filename "b" give slot 2. The as cast yields null
	/// for a slot that is not cGameSaveDataTQ.
	/// </summary>
	public static cGameSaveDataTQ findFromGooglePlayFileName(string filenameIn, bool findEmptyIfNone)
	{
		for (int i = 0; i < mGameSaveData.Length; i++)
		{
			if (mGameSaveData[i].mAndroidGooglePlay_HasFilenameBeenResolved)
			{
				if (mGameSaveData[i].mAndroidGooglePlay_Filename == filenameIn)
					return mGameSaveData[i] as cGameSaveDataTQ;
			}
		}

		//else, just give first empty avaliable
		for (int i = 0; i < mGameSaveData.Length; i++)
		{
			if (mGameSaveData[i].mValidState != cGameSaveData.VALIDSTATE_VALID)
				return mGameSaveData[i] as cGameSaveDataTQ;
		}

		//else, error
		return null;
	}







	//autosave
	public static void autoSave_ResetCount()
	{
		autoSave_SecondsTillAutoSave = cGameSettings.AUTOSAVE_DELAY_SECONDS;
	}

	/// <summary>
	/// A normal request zeroes the countdown so the next autoSave_Update saves; a low-priority
	/// request is dropped while the cooldown is still running.
	/// </summary>
	public static void autoSave_Request(bool lowPrioritySave_checkIfNotCalledTooSoonAfterLast_IgnoreIfHas = false) //ignoring if, if called too soon after last (autosave) save... Used for immediate autosaving during actions which need autosave (eg. book records)
	{
		if (lowPrioritySave_checkIfNotCalledTooSoonAfterLast_IgnoreIfHas)
		{
			if (autoSave_LowPrioritySaveSafeguard_TimeSinceLastRequest_Cooldown > 0)
			{
				cUtil.log("Cannot autosave, called too soon since last time!");
				return;
			}
		}

		autoSave_SecondsTillAutoSave = 0f;

	}

	public static void autoSave_Update()
	{
		// With -1 excluding no condition, this returns while paused with any pause condition set,
		// so both timers freeze during menus and loading.
		if (cGameTimer.isPaused_Except(-1))
			return;

		if (autoSave_LowPrioritySaveSafeguard_TimeSinceLastRequest_Cooldown > 0)
			autoSave_LowPrioritySaveSafeguard_TimeSinceLastRequest_Cooldown -= Time.deltaTime;

		autoSave_SecondsTillAutoSave -= Time.deltaTime;
		// Once the countdown hits zero, it either saves (and saveCurrentGame resets the count) or
		// resets the count; either way the countdown restarts from AUTOSAVE_DELAY_SECONDS instead
		// of retrying every frame.
		if (autoSave_SecondsTillAutoSave <= 0f)
		{
			if (cGameSettings.AUTOSAVE_ENABLED)
			{
				if (cGameSpecificFunctionsTQ.gameSave_CanSaveGame())
				{
					saveCurrentGame(true);
				}
				else
				{
					autoSave_ResetCount();
				}
			}
			else
			{
				autoSave_ResetCount();
			}
		}
	}






	/// <summary>
	/// Clears the slot's header flag, validity and name before renaming the file, so the slot at
	/// once counts as free; mCurrentGameSave must not be null.
	/// </summary>
	public static void deleteCurrentGame()
	{
		mCurrentGameSave.mHasHeaderBeenLoaded = false;
		mCurrentGameSave.setValidState_Invalid();
		mCurrentGameSave.mLoadedEntityName = "";

		mCurrentGameSave.delete_RenameFileForDeletion();
	}

	public static void playerEntity_Reset_PrepareForGameLoad()
	{
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				mPlayerEntitiesInGameSave[i].setActive(false);
			}
		}
		// Slot 0 is created if missing and left inactive, so it always exists after this call.
		playerEntity_Get(0, true).setActive(false); //to avoid null reference crashes from IClean etc
	}

	/// <summary>
	/// There is no bounds check here, so an index outside 0 to 2 throws; playerEntity_GetSafe
	/// returns null instead.
	/// </summary>
	public static cEntity playerEntity_Get(int indexIn, bool createIfNull)
	{
		if (createIfNull && mPlayerEntitiesInGameSave[indexIn] == null)
		{
			mPlayerEntitiesInGameSave[indexIn] = cEntity.container_SpawnNew_AsPlayer();
		}

		return mPlayerEntitiesInGameSave[indexIn];
	}

	public static cEntity playerEntity_GetSafe(int indexIn, bool createIfNull)
	{
		if (indexIn < 0 || indexIn >= mPlayerEntitiesInGameSave.Length)
			return null;

		if (createIfNull && mPlayerEntitiesInGameSave[indexIn] == null)
		{
			mPlayerEntitiesInGameSave[indexIn] = cEntity.container_SpawnNew_AsPlayer();
		}

		return mPlayerEntitiesInGameSave[indexIn];
	}

	/// <summary>
	/// Counts the matching entities first, then fills an array of exactly that size. Example: slot
	/// 0 ok, slot 1 null, slot 2 ok gives a two-element array; no matches give null rather than an
	/// empty array.
	/// </summary>
	public static cEntity[] playerEntity_GetAllActive_Slow(bool includeDeath = true) //returns null if none. beware slow speed (creationg memory)
	{  
		int total = 0;
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				if (mPlayerEntitiesInGameSave[i].isOK(includeDeath))
				{
					total++;
				}
			}
		}

		if (total <= 0)
			return null;

		cEntity[] pArray = new cEntity[total];
		total = 0;
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				if (mPlayerEntitiesInGameSave[i].isOK(includeDeath))
				{
					pArray[total] = mPlayerEntitiesInGameSave[i];
					total++;
				}
			}
		}

		return pArray;
	}

	public static cEntity playerEntity_GetFromPlayerType(int playerTypeIn) //returns null if it doesnt exist
	{
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				if (mPlayerEntitiesInGameSave[i].mPlayerData != null)
				{
					if (mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerType == playerTypeIn)
					{
						return mPlayerEntitiesInGameSave[i];
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Are any the players following a waypoint? Treasure chest keys too. 
	/// </summary>
	public static bool playerEntity_AreAnyFollowingAWaypoint()
	{
		// Returns true as soon as any player's linked entity has a waypoint override.
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				if (mPlayerEntitiesInGameSave[i].mPlayerData != null)
				{
					if (mPlayerEntitiesInGameSave[i].mPlayerData.mLinkedEntity.waypoint_HasOverride())
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Returns the first entity in slot order that is not dead, is not exceptThis, is active and
	/// has a controlling player.
	/// </summary>
	public static cEntity playerEntity_GetFirstAlivePlayer_MustBeControlledByPlayer(cEntity exceptThis)
	{
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				if (!mPlayerEntitiesInGameSave[i].mIsDead && mPlayerEntitiesInGameSave[i] != exceptThis)
				{
					if (mPlayerEntitiesInGameSave[i].mControlledByPlayer != null && mPlayerEntitiesInGameSave[i].mIsActive)
						return mPlayerEntitiesInGameSave[i];
				}
			}
		}

		return null;
	}


	/// <summary>
	/// The companion qualifies only with player type 3 and a player state other than 0. State 4 is
	/// refused only when mustBeUnlocked is set, and each false flag lifts its own check.
	/// </summary>
	public static cEntity playerEntity_GetFirstCompanionEntity(bool mustBeAlive, bool mustBeUnlocked = false, bool mustBeAcitve = false) //can return null
	{
		if (mPlayerEntitiesInGameSave_Companion != null)
		{
			if (!mPlayerEntitiesInGameSave_Companion.mIsDead || !mustBeAlive)
			{
				if (mPlayerEntitiesInGameSave_Companion.mIsActive || !mustBeAcitve)
				{
					if (mPlayerEntitiesInGameSave_Companion.mPlayerData != null)
					{
						if (mPlayerEntitiesInGameSave_Companion.mPlayerData.mPlayerType == 3)
						{
							if (mPlayerEntitiesInGameSave_Companion.mPlayerData.mPlayerState != 4 || !mustBeUnlocked)
							{
								if (mPlayerEntitiesInGameSave_Companion.mPlayerData.mPlayerState != 0)
								{
									return mPlayerEntitiesInGameSave_Companion;
								}
							}
						}
					}
				}
			}
		}

		return null;
	}
	/// <summary>
	/// Takes the first slot with player type 3; if none has it, the previous companion reference
	/// stays unchanged.
	/// </summary>
	public static void playerEntity_FindAndSetCompanionEntity_FromGameLoad() //do this since companion can be spawned while on other plasers. also swapping with pet allows changing (but autoswitch only if companion selected)
	{
		for (int i = 0; i < mPlayerEntitiesInGameSave.Length; i++)
		{
			if (mPlayerEntitiesInGameSave[i] != null)
			{
				if (mPlayerEntitiesInGameSave[i].mPlayerData != null)
				{
					if (mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerType == 3)
					{
						mPlayerEntitiesInGameSave_Companion = mPlayerEntitiesInGameSave[i];
						return;
					}
				}
			}
		}
	}

	public static bool saveCurrentGame(bool showSaveAnimation = true, bool savingAsNewGame = false)
	{
		// Records the new-game flag before the can-save check, so it is set even when the save is
		// refused.
		mSavingAsNewGame = savingAsNewGame;

		// The countdown is reset before the check, so a refused save still postpones the next
		// autosave.
		autoSave_ResetCount();

		if (!cGameSpecificFunctionsTQ.gameSave_CanSaveGame())
			return false;

		if (showSaveAnimation)
		{
			cWindow_SaveAnimation.setShouldBeVisible(true);
		}

		saveCurrentGame_Immediately();
		return true;
	}

	/// <summary>
	/// Skips the platform check when no platform instance exists, and returns the slot's own save()
	/// result.
	/// </summary>
	public static bool saveCurrentGame_Immediately()
	{
		if (cPlatform.mInstance != null)
		{
			if (cPlatform.mInstance.canSaveGame() == false)
				return false;
		}

		if (mCurrentGameSave != null)
		{
			return mCurrentGameSave.save();
		}

		return false;
	}

	/// <summary>
	/// Reads only the header of the given slot; forceLoad is passed to load as forceLoadHeader.
	/// </summary>
	public static void load_HeaderData(int indexIn, bool forceLoad = false)
	{
		mGameSaveData[indexIn].load(true, forceLoad);
	}

	public static bool load_CurrentGameFully()
	{
		return mCurrentGameSave.load(false);
	}
}
