/*
 * Stores one numbered save slot as a binary file under the app's persistent data folder, split
 * into per-Steam-account subfolders when a Steam ID is available. save writes a version number,
 * summary fields and the main player's header first, so load can stop early with onlyGetHeader and
 * fill in a slot preview; the rest of the player, the world databases and the other player
 * entities follow. load_BinaryContent must read fields in exactly the order save_BinaryContent
 * writes them, gating later fields on the stored version so files from versions 7 to 18 still
 * parse. Read failures and exceptions during load are logged and reported as false.
 */
using System;
using System.IO;
using UnityEngine;

public class cGameSaveDataTQ : cGameSaveData
{
	/// <summary>
	/// The index becomes part of the file name, so two instances with the same index read and write
	/// the same file.
	/// </summary>
	public cGameSaveDataTQ(int indexIn, bool isGooglePlayGames_CLOUDONLY_Save = false)
	{
		mIndexInContainer_ = indexIn;
		mIsGooglePlayGames_CLOUDONLY_Save = isGooglePlayGames_CLOUDONLY_Save;
	}

	/// <summary>
	/// Clears every summary field and marks the slot invalid, so that a failed or partial load
	/// never leaves values from an earlier read behind.
	/// </summary>
	public override void reset()
	{
		mAndroidGooglePlay_HasFilenameBeenResolved = false;
		mLoadedEntityName = "";
		setValidState_Invalid();
		mHasHeaderBeenLoaded = false;
		mTimePlayed_H = 0;
		mTimePlayed_M = 0;
		mTimePlayed_S = 0;
		mCompletionState = 0;
		mTutorialState = 0;
		mMode_PreviewOnly_HardMode = false;
		mMode_PreviewOnly_PermaDeath = false;
		mMode_PreviewOnly_SpeedRun = false;
		mMode_PreviewOnly_RogueMode = false;
		mPermaDeath_Complete = false;
	}

	/// <summary>
	/// Saves for each Steam account go into their own "SteamID_&lt;id&gt;" subfolder. If no ID can
	/// be obtained, the failure is logged and the shared base SaveData folder is used, so those
	/// saves land outside every account folder.
	/// </summary>
	public override string getPath(string extraIn)
	{
		string text;
		if (cSteamPlatform.getSteamIDAsString(out text))
		{
			return Application.persistentDataPath + "/SaveData/SteamID_" + text + "/" + extraIn;
		}
		cUtil.log(cTextCol.red("ERROR - Steam failed to init!"));
		return Application.persistentDataPath + "/SaveData/" + extraIn;
	}

	/// <summary>
	/// Mirrors getPath, but under SaveData_Deleted, so that removed PC saves are kept under the
	/// same account split.
	/// </summary>
	public string getPath_ForDeletePC(string extraIn)
	{
		string text;
		if (cSteamPlatform.getSteamIDAsString(out text))
		{
			return Application.persistentDataPath + "/SaveData_Deleted/SteamID_" + text + "/" + extraIn;
		}
		cUtil.log(cTextCol.red("ERROR - Steam failed to init!"));
		return Application.persistentDataPath + "/SaveData_Deleted/" + extraIn;
	}

	/// <summary>
	/// On PC the slot file is renamed in place to a unique name and then moved into the
	/// deleted-saves folder. On other platforms it is removed outright, and only if it exists.
	/// </summary>
	public override void delete_RenameFileForDeletion()
	{
		string text = this.getPath("") + FILENAME + this.mIndexInContainer_ + ".txt";
		if (cUtil.isPC())
		{
			string path_ForDeletePC = this.getPath_ForDeletePC("");
			// The timestamp plus a number from cUtil.randomInt(0, 1000) keeps repeated deletions
			// of the same slot from colliding in the deleted folder, e.g.
			// "gameBin5_2_DEL_<stamp>_417.txt".
			string text2 = FILENAME + this.mIndexInContainer_ + "_DEL_" + cUtil.getTimeStamp_ForFileName() + "_" + cUtil.randomInt(0, 1000) + ".txt";
			cFile.path_Raname(this.getPath("") + FILENAME + this.mIndexInContainer_ + ".txt", this.getPath("") + text2);
			// The move target folder may not exist yet on a first deletion, so it is created
			// before File.Move.
			cFile.path_EnsureExists(path_ForDeletePC);
			File.Move(this.getPath("") + text2, path_ForDeletePC + text2);
			return;
		}
		if (File.Exists(text))
		{
			File.Delete(text);
		}
	}

	/// <summary>
	/// FileMode.Create truncates any existing slot file, so a shorter save never leaves stale
	/// trailing bytes. Exceptions from opening or writing the file are not caught here, so true
	/// means the write finished.
	/// </summary>
	public override bool save()
	{
		cFile.path_EnsureExists(this.getPath(""));
		using (BinaryWriter binaryWriter = new BinaryWriter(File.Open(this.getPath(FILENAME + this.mIndexInContainer_ + ".txt"), FileMode.Create)))
		{
			this.save_BinaryContent(binaryWriter);
		}
		cUtil.log("Game saved!");
		return true;
	}

	public override void save_BinaryContent(BinaryWriter writer)
	{
		cEntity cEntity = cGameSaveManager.playerEntity_Get(0, true);
		// Format version written first. load_BinaryContent accepts 7 through 18 and uses this
		// number to decide which optional blocks are present.
		int num = 18;
		writer.Write(num);
		writer.Write(this.mTimePlayed_H);
		writer.Write(this.mTimePlayed_M);
		writer.Write(this.mTimePlayed_S);
		writer.Write(this.mCompletionState);
		writer.Write(this.mTutorialState);
		// This boolean carries no state, but the slot must stay filled: load skips one boolean
		// here for versions 12 and up.
		writer.Write(false);
		writer.Write(cGameSettings.MODE_HARDMODE);
		writer.Write(cGameSettings.MODE_PERMADEATH);
		writer.Write(cGameSettings.MODE_SPEEDRUN);
		writer.Write(cGameSettings.MODE_ROGUELIKE);
		writer.Write(cGameSettings.SPEEDRUN_TIME_H);
		writer.Write(cGameSettings.SPEEDRUN_TIME_M);
		writer.Write(cGameSettings.SPEEDRUN_TIME_S);
		writer.Write(this.mPermaDeath_Complete);
		// Only the main player's header goes here. The Android filename fields sit between the
		// header and the rest because a header-only load stops right after reading them.
		this.save_BinaryContent_PlayerEntity(writer, cEntity, true, false);
		writer.Write(this.mAndroidGooglePlay_HasFilenameBeenResolved);
		writer.Write(this.mAndroidGooglePlay_Filename);
		this.save_BinaryContent_PlayerEntity(writer, cEntity, false, true);
		// The order of the database blocks below must match the parse order in load_BinaryContent
		// exactly, since none of them carries a length or a tag.
		writer.Write(cPlayer.getMainPlayer().isControllingCompanion());
		cTimeOfDayManager.toSaveString(writer);
		cGameChangerTQ.toSaveString_GameBools(writer);
		DBTreasureTQ.toSaveString(writer);
		DBLockTQ.toSaveString(writer);
		DBSwitchTQ.toSaveString(writer);
		DBPOITQ.toSaveString(writer);
		DBTutorialTQ.toSaveString(writer);
		DBCharacterTQ.toSaveString(writer);
		DBQuestTQ.toSaveString(writer);
		DBAchievementTQ.toSaveString(writer);
		cGameChangerTQ.toSaveString_Journals(writer);
		cRandomMiniBoss.toSaveString(writer);
		cRogueManager.toSaveString(writer);
		DBRecipeTQ.toSaveString(writer);
		// The full array length is written, but index 0 (the main player, already saved above) is
		// skipped. Each other index gets a presence boolean, followed by its full entity record
		// only when that slot holds a non-main entity with player data and a nonzero player state.
		writer.Write(cGameSaveManager.mPlayerEntitiesInGameSave.Length);
		for (int i = 1; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i] != cEntity && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState != 0)
			{
				writer.Write(true);
				this.save_BinaryContent_PlayerEntity(writer, cGameSaveManager.mPlayerEntitiesInGameSave[i], true, true);
			}
			else
			{
				writer.Write(false);
			}
		}
	}

	/// <summary>
	/// Writes the header part, the rest, or both; the main player is split across two calls while
	/// the other entities use both flags at once.
	/// </summary>
	private void save_BinaryContent_PlayerEntity(BinaryWriter writer, cEntity e, bool storeHeader, bool storeTheRest)
	{
		if (storeHeader)
		{
			writer.Write(e.mEntityData.mIndexInContainer);
			writer.Write(e.mPlayerData.mPlayerName);
			writer.Write(e.mPlayerData.mSkinColorIndex);
			writer.Write(e.mPlayerData.mHairType);
			writer.Write(e.mPlayerData.mHairColorIndex);
			writer.Write(e.mPlayerData.mVoiceIndex);
			writer.Write(e.mPlayerData.mPlayerState);
			writer.Write(e.mPlayerData.mPlayerType);
			e.mMapPosition.toSaveString(writer);
			e.mPlayerData.mSpawnPosition.toSaveString(writer);
			// Stored HP is never below 1, so a slot saved at zero HP loads with at least 1.
			writer.Write(Mathf.Max(e.mStatHP_, 1f));
			writer.Write(e.mPlayerData.mLevel);
			writer.Write(e.mPlayerData.mEXP);
			writer.Write(e.mIsDead);
			writer.Write(e.mInventory.mTotalInArray);
			for (int i = 0; i < e.mInventory.mTotalInArray; i++)
			{
				e.mInventory.mItem[i].toSaveString_AsCoreItem(writer);
			}
			// The slot count is written so the reader can skip slots it has no room for. An empty
			// slot is the single character 'n'; filled slots are written through the inventory as
			// an item reference.
			writer.Write(e.mPlayerData.mEquipSlot.Length);
			for (int i = 0; i < e.mPlayerData.mEquipSlot.Length; i++)
			{
				if (e.mPlayerData.mEquipSlot[i].mItem == null)
				{
					writer.Write('n');
				}
				else
				{
					e.mInventory.saveToString_AsItemRef(writer, e.mPlayerData.mEquipSlot[i].mItem);
				}
			}
		}
		if (storeTheRest)
		{
			writer.Write(e.mPlayerData.mStatMP);
			writer.Write(e.mPlayerData.mStatSP);
			// The card block and the bank block below are written only when those objects exist,
			// with no marker, so the loading entity must have the same objects present for the
			// stream to stay aligned.
			if (e.mPlayerData.mCardInventory != null)
			{
				e.mPlayerData.mCardInventory.toSaveString(writer);
			}
			writer.Write(e.mPlayerData.mSkill.Length);
			for (int i = 0; i < e.mPlayerData.mSkill.Length; i++)
			{
				writer.Write(e.mPlayerData.mSkill[i].mLevel);
				writer.Write(e.mPlayerData.mSkill[i].mEXP);
			}
			writer.Write(e.mPlayerData.mAttribute_PointsToSpend);
			writer.Write(e.mPlayerData.mAttribute_ManuallyAdded.Length);
			for (int i = 0; i < e.mPlayerData.mAttribute_ManuallyAdded.Length; i++)
			{
				writer.Write(e.mPlayerData.mAttribute_ManuallyAdded[i]);
				writer.Write(e.mPlayerData.mAttribute_FoundByMap[i]);
			}
			writer.Write(e.mPlayerData.mAbilityCoins_);
			writer.Write(e.mPlayerData.mAbilityLocked.Length);
			for (int i = 0; i < e.mPlayerData.mAbilityLocked.Length; i++)
			{
				writer.Write(e.mPlayerData.mAbilityLocked[i]);
				writer.Write(e.mPlayerData.mAbilityCooldown_TimeLeft[i]);
			}
			writer.Write(e.mPlayerData.mRewardsPending_Total);
			for (int i = 0; i < e.mPlayerData.mRewardsPending_Total; i++)
			{
				e.mPlayerData.mRewardsPending[i].toSaveString(writer);
			}
			if (e.mPlayerData.mInventoryBank != null)
			{
				writer.Write(e.mPlayerData.mInventoryBank.mTotalInArray);
				for (int i = 0; i < e.mPlayerData.mInventoryBank.mTotalInArray; i++)
				{
					e.mPlayerData.mInventoryBank.mItem[i].toSaveString_AsCoreItem(writer);
				}
			}
			// A personal portal is saved only when it is active and the entity is controlled by
			// the main player; the boolean tells the reader whether three more fields follow.
			bool flag = e.mExtension_PortalPersonal != null && e.mExtension_PortalPersonal.mIsActive_ && e.mControlledByPlayer != null && e.mControlledByPlayer.isMainPlayer();
			writer.Write(flag);
			if (flag)
			{
				writer.Write(e.mExtension_PortalPersonal.mMarkedForDeletion);
				e.mExtension_PortalPersonal.mMapPosition_Source.toSaveString(writer);
				e.mExtension_PortalPersonal.mMapPosition_Target.toSaveString(writer);
			}
			writer.Write(e.mPlayerData.mHotbarMain.mHotbarSlot.Length);
			for (int i = 0; i < e.mPlayerData.mHotbarMain.mHotbarSlot.Length; i++)
			{
				e.mPlayerData.mHotbarMain.mHotbarSlot[i].toSaveString(writer);
			}
			// Soul-bind data is prefixed by a presence boolean, since the array may be null.
			writer.Write(e.mPlayerData.mSoulBindData != null);
			if (e.mPlayerData.mSoulBindData != null)
			{
				writer.Write(e.mPlayerData.mSoulBindData.Length);
				for (int i = 0; i < e.mPlayerData.mSoulBindData.Length; i++)
				{
					writer.Write(e.mPlayerData.mSoulBindData[i].mProgress);
					writer.Write(e.mPlayerData.mSoulBindData[i].mHasGivenReward);
				}
			}
			cGameChangerTQ.toSaveString_Creatures(e.mPlayerData, writer);
		}
	}

	/// <summary>
	/// If a header was already read and only the header is wanted, the cached values are kept
	/// unless forceLoadHeader asks for a reread. A missing file returns false, and any exception is
	/// logged and returns false.
	/// </summary>
	public override bool load(bool onlyGetHeader, bool forceLoadHeader = false)
	{
		if (this.mHasHeaderBeenLoaded && onlyGetHeader && !forceLoadHeader)
		{
			return true;
		}
		this.reset();
		// The player entities and the main player's data are cleared before reading so fields
		// absent from older versions start empty instead of keeping the previous slot's values.
		cGameSaveManager.playerEntity_Reset_PrepareForGameLoad();
		cEntity cEntity = cGameSaveManager.playerEntity_Get(0, true);
		if (cEntity.mPlayerData != null)
		{
			cEntity.mPlayerData.resetToEmpty_ForLoading();
		}
		string path = this.getPath("") + FILENAME + this.mIndexInContainer_ + ".txt";
		try
		{
			if (File.Exists(path))
			{
				using (BinaryReader binaryReader = new BinaryReader(File.Open(path, FileMode.Open)))
				{
					return this.load_BinaryContent(binaryReader, onlyGetHeader);
				}
			}
		}
		catch (Exception ex)
		{
			cUtil.log("Load game failed! Exception: " + ex.Message);
			return false;
		}
		return false;
	}

	public override bool load_BinaryContent(BinaryReader reader, bool onlyGetHeader)
	{
		int num = 0;
		return this.load_BinaryContent(reader, onlyGetHeader, ref num);
	}

	/// <summary>
	/// For a full load a new game is created first, so that systems the file does not cover start
	/// from new-game state and the parsed data then overwrites the rest.
	/// </summary>
	public override bool load_BinaryContent(BinaryReader reader, bool onlyGetHeader, ref int loadFailContext)
	{
		if (!onlyGetHeader)
		{
			cNewGameManagerTQ.newGame_Create(this, false);
		}
		loadFailContext = 0;
		try
		{
			this.reset();
			cGameSaveManager.playerEntity_Reset_PrepareForGameLoad();
			cEntity cEntity = cGameSaveManager.playerEntity_Get(0, true);
			if (cEntity.mPlayerData != null)
			{
				cEntity.mPlayerData.resetToEmpty_ForLoading();
			}
			// The header counts as loaded even if parsing fails below, and the slot stays invalid
			// until a supported version number is read.
			this.mHasHeaderBeenLoaded = true;
			this.setValidState_Invalid();
			int num = reader.ReadInt32();
			// Any other version number leaves the slot invalid and returns false without reading
			// further.
			if (num == 7 || num == 8 || num == 9 || num == 10 || num == 11 || num == 12 || num == 13 || num == 14 || num == 15 || num == 16 || num == 17 || num == 18)
			{
				this.setValidState_Valid();
				this.mTimePlayed_H = reader.ReadInt32();
				this.mTimePlayed_M = reader.ReadInt32();
				this.mTimePlayed_S = reader.ReadInt32();
				this.mCompletionState = reader.ReadInt32();
				this.mTutorialState = reader.ReadInt32();
				// A completion state of 1 sets only the completed flag, while 2 or more sets the
				// extra flag as well.
				if (this.mCompletionState > 0)
				{
					cGameSettings.PLAYER_HASCOMPLETEDGAME = true;
				}
				if (this.mCompletionState > 1)
				{
					cGameSettings.PLAYER_HASCOMPLETEDGAME_EXTRA = true;
				}
				// Versions 12 and up contain one boolean here that is read and dropped to keep the
				// reader aligned.
				if (num >= 12)
				{
					reader.ReadBoolean();
				}
				// Version 17 and up holds all four mode flags, the speedrun time and the
				// perma-death flag. Versions 11 to 16 hold only the speedrun flag and time, and
				// the preview flags are cleared. Older files have neither block. For example, a
				// version 14 file reads one boolean, two ints and a float here.
				if (num >= 17)
				{
					cGameSettings.MODE_HARDMODE = reader.ReadBoolean();
					cGameSettings.MODE_PERMADEATH = reader.ReadBoolean();
					cGameSettings.MODE_SPEEDRUN = reader.ReadBoolean();
					cGameSettings.MODE_ROGUELIKE = reader.ReadBoolean();
					cGameSettings.SPEEDRUN_TIME_H = reader.ReadInt32();
					cGameSettings.SPEEDRUN_TIME_M = reader.ReadInt32();
					// The seconds part is a float, unlike the hours and minutes.
					cGameSettings.SPEEDRUN_TIME_S = reader.ReadSingle();
					this.mMode_PreviewOnly_HardMode = cGameSettings.MODE_HARDMODE;
					this.mMode_PreviewOnly_PermaDeath = cGameSettings.MODE_PERMADEATH;
					this.mMode_PreviewOnly_SpeedRun = cGameSettings.MODE_SPEEDRUN;
					this.mMode_PreviewOnly_RogueMode = cGameSettings.MODE_ROGUELIKE;
					this.mPermaDeath_Complete = reader.ReadBoolean();
				}
				else if (num >= 11)
				{
					cGameSettings.MODE_SPEEDRUN = reader.ReadBoolean();
					cGameSettings.SPEEDRUN_TIME_H = reader.ReadInt32();
					cGameSettings.SPEEDRUN_TIME_M = reader.ReadInt32();
					cGameSettings.SPEEDRUN_TIME_S = reader.ReadSingle();
					this.mMode_PreviewOnly_HardMode = false;
					this.mMode_PreviewOnly_PermaDeath = false;
					this.mMode_PreviewOnly_SpeedRun = false;
					this.mMode_PreviewOnly_RogueMode = false;
				}
				this.load_BinaryContent_PlayerEntity(reader, cEntity, true, false, num);
				if (num >= 9)
				{
					this.mAndroidGooglePlay_HasFilenameBeenResolved = reader.ReadBoolean();
					this.mAndroidGooglePlay_Filename = reader.ReadString();
				}
				// A header-only load stops here, after the main player's header and the Android
				// filename, matching where save places them.
				if (onlyGetHeader)
				{
					cFile.closeFile();
					return true;
				}
				this.load_BinaryContent_PlayerEntity(reader, cEntity, false, true, num);
				cPlayer.getMainPlayer().mIsControllingCompanion_FromLoadedGameSaveFileUseOnly = reader.ReadBoolean();
				cTimeOfDayManager.parseFromSaveString(reader);
				// Each block throws on a failed parse, so the catch below reports the whole load
				// as failed instead of continuing with a misaligned stream.
				if (!cGameChangerTQ.parseFromSaveString_GameBools(reader))
				{
					throw new ArgumentException("Game Bools failed to parse", "");
				}
				if (!DBTreasureTQ.parseFromSaveString_(reader))
				{
					throw new ArgumentException("DBTreasure failed to parse 3", "");
				}
				if (!DBLockTQ.parseFromSaveString_(reader))
				{
					throw new ArgumentException("DBLockTQ failed to parse 3", "");
				}
				if (!DBSwitchTQ.parseFromSaveString_(reader))
				{
					throw new ArgumentException("DBSwitch failed to parse", "");
				}
				if (!DBPOITQ.parseFromSaveString_(reader))
				{
					throw new ArgumentException("DBPOI failed to parse", "");
				}
				if (!DBTutorialTQ.parseFromSaveString_(reader))
				{
					throw new ArgumentException("DBTutorialTQ failed to parse", "");
				}
				if (!DBCharacterTQ.parseFromSaveString_(reader, num))
				{
					throw new ArgumentException("DBCharacterTQ failed to parse", "");
				}
				if (!DBQuestTQ.parseFromSaveString_(reader))
				{
					throw new ArgumentException("DBQuestTQ failed to parse", "");
				}
				if (!DBAchievementTQ.parseFromSaveString(reader))
				{
					throw new ArgumentException("DBAchievement failed to parse", "");
				}
				if (!cGameChangerTQ.parseFromSaveString_Journals(reader, num))
				{
					throw new ArgumentException("cGameChangerTQ.parseFromSaveString_Journals failed to parse", "");
				}
				if (!cRandomMiniBoss.parseFromSaveString_(reader))
				{
					throw new ArgumentException("cRandomMiniBoss failed to parse", "");
				}
				// The rogue manager block exists only from version 18, which is also the version
				// save writes.
				if (num >= 18 && !cRogueManager.parseFromSaveString(reader))
				{
					throw new ArgumentException("roguemgr failed to parse", "");
				}
				// A file that ends after the rogue block has no recipe or other-player data. Those
				// reads are skipped, and the companion entity, if there is one, is given player
				// state 3.
				if (reader.BaseStream.Position >= reader.BaseStream.Length)
				{
					cUtil.log("End of file rogue treasure bug");
					cEntity cEntity2 = cGameSaveManager.mPlayerEntitiesInGameSave_Companion;
					if (cEntity2 != null)
					{
						cEntity2.mPlayerData.mPlayerState = 3;
					}
				}
				else
				{
					if (!DBRecipeTQ.parseFromSaveString_(reader, num))
					{
						throw new ArgumentException("DBRecipeTQ failed to parse", "");
					}
					// The same end-of-stream check follows the recipe block, with the same
					// handling of the companion.
					if (reader.BaseStream.Position >= reader.BaseStream.Length)
					{
						cUtil.log("End of file recipe bug");
						cEntity cEntity3 = cGameSaveManager.mPlayerEntitiesInGameSave_Companion;
						if (cEntity3 != null)
						{
							cEntity3.mPlayerData.mPlayerState = 3;
						}
					}
					else
					{
						int num2 = reader.ReadInt32();
						cUtil.log("GAME - OTHER PLAYERS TOTAL=" + num2);
						// Index 0 is the main player, already loaded, so reading starts at 1. A
						// slot flagged as present must have an entity here or the load throws. An
						// absent slot that does have an entity is deactivated and set to state 0.
						// A loaded entity of player type 2 is deactivated and set to state 2.
						for (int i = 1; i < num2; i++)
						{
							cEntity cEntity4 = cGameSaveManager.playerEntity_GetSafe(i, true);
							if (reader.ReadBoolean())
							{
								if (cEntity4 == null)
								{
									throw new ArgumentException("Trying to load a player index that doesnt exist in player array size. otherPlayersTotal = " + num2, "");
								}
								cEntity4.mPlayerData.resetToEmpty_ForLoading();
								this.load_BinaryContent_PlayerEntity(reader, cEntity4, true, true, num);
								if (cEntity4.mPlayerData.mPlayerType == 2)
								{
									cEntity4.setActive(false);
									cEntity4.mPlayerData.setPlayerState(2);
								}
							}
							else if (cEntity4 != null)
							{
								cEntity4.setActive(false);
								cEntity4.mPlayerData.setPlayerState(0);
							}
						}
					}
				}
				cFile.closeFile();
				// Runs over the entire entity array after a successful full load, including the
				// main player at index 0.
				for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
				{
					this.load_PostLoad_EnsurePlayerEntityIntegrity(cGameSaveManager.mPlayerEntitiesInGameSave[i]);
				}
				return true;
			}
		}
		catch (Exception ex)
		{
			cUtil.log("Load game failed! Exception: " + ex.Message);
			return false;
		}
		return false;
	}

	/// <summary>
	/// Reads fields in the same order as save_BinaryContent_PlayerEntity. vNumIn is the file's
	/// format version and gates fields added in later versions.
	/// </summary>
	private void load_BinaryContent_PlayerEntity(BinaryReader reader, cEntity e, bool getHeader, bool getTheRest, int vNumIn)
	{
		int num;
		if (getHeader)
		{
			// The entity definition is looked up by the stored index through DBEntity.getSafe.
			e.mEntityData = DBEntity.getSafe(reader.ReadInt32());
			e.mPlayerData.mPlayerName = reader.ReadString();
			e.mPlayerData.mSkinColorIndex = reader.ReadInt32();
			e.mPlayerData.mHairType = reader.ReadInt32();
			e.mPlayerData.mHairColorIndex = reader.ReadInt32();
			e.mPlayerData.mVoiceIndex = reader.ReadInt32();
			e.mPlayerData.mPlayerState = reader.ReadInt32();
			e.mPlayerData.mPlayerType = reader.ReadInt32();
			if (!e.mMapPosition.parseFromSaveString_(reader))
			{
				throw new ArgumentException("Could not player entity position", "");
			}
			if (!e.mPlayerData.mSpawnPosition.parseFromSaveString_(reader))
			{
				throw new ArgumentException("Could not player entity position", "");
			}
			e.mStatHP_ = reader.ReadSingle();
			e.mPlayerData.mLevel = reader.ReadInt32();
			e.mPlayerData.mEXP = reader.ReadSingle();
			e.mIsDead = reader.ReadBoolean();
			e.mInventory.resetToEmpty_ForLoading();
			num = reader.ReadInt32();
			// The inventory array is grown to the stored count plus 20, so items can be created by
			// index and some spare room remains.
			e.mInventory.array_EnsureHasSize(num + 20);
			for (int i = 0; i < num; i++)
			{
				if (!e.mInventory.getItemIndex_CreateIfNull(i).parseFromString_AsCoreItem_(reader))
				{
					throw new ArgumentException("Could not parse inventory item", "");
				}
			}
			num = reader.ReadInt32();
			for (int i = 0; i < num; i++)
			{
				// Equipment references beyond this entity's slot count are still parsed into a
				// throwaway variable, so the stream stays aligned when the file has more slots.
				if (i < e.mPlayerData.mEquipSlot.Length)
				{
					if (!e.mInventory.parseFromString_GetItemRef(reader, ref e.mPlayerData.mEquipSlot[i].mItem))
					{
						throw new ArgumentException("equipment slot failed to parse", "");
					}
				}
				else
				{
					cItem cItem = null;
					if (!e.mInventory.parseFromString_GetItemRef(reader, ref cItem))
					{
						throw new ArgumentException("equipment slot failed to parse", "");
					}
				}
			}
		}
		if (!getTheRest)
		{
			return;
		}
		// MP and SP exist only from version 10. Older files leave the values set by the earlier
		// reset.
		if (vNumIn >= 10)
		{
			e.mPlayerData.mStatMP = reader.ReadSingle();
			e.mPlayerData.mStatSP = reader.ReadSingle();
		}
		if (e.mPlayerData.mCardInventory != null)
		{
			e.mPlayerData.mCardInventory.parseFromSaveString_(reader, vNumIn);
		}
		num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			// Surplus skill entries are read and discarded, so the file may list more skills than
			// the entity has.
			if (i < e.mPlayerData.mSkill.Length)
			{
				e.mPlayerData.mSkill[i].mLevel = reader.ReadInt32();
				e.mPlayerData.mSkill[i].mEXP = reader.ReadSingle();
			}
			else
			{
				reader.ReadInt32();
				reader.ReadSingle();
			}
		}
		e.mPlayerData.mAttribute_PointsToSpend = reader.ReadInt32();
		num = reader.ReadInt32();
		// These two loops index the arrays with the file's count directly, so the stored count
		// must not exceed the entity's attribute and ability array lengths.
		for (int i = 0; i < num; i++)
		{
			e.mPlayerData.mAttribute_ManuallyAdded[i] = reader.ReadInt32();
			e.mPlayerData.mAttribute_FoundByMap[i] = reader.ReadInt32();
		}
		e.mPlayerData.mAbilityCoins_ = reader.ReadInt32();
		num = reader.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			e.mPlayerData.mAbilityLocked[i] = reader.ReadBoolean();
			e.mPlayerData.mAbilityCooldown_TimeLeft[i] = reader.ReadSingle();
		}
		cUtil.log(string.Concat(new object[]
		{
			"LOADING ENTITY 115 - ability total = ",
			num,
			", expected=",
			DBAbility.mTotal
		}));
		e.mPlayerData.mRewardsPending_Total = reader.ReadInt32();
		// The array only ever grows, with two spare entries. For example, 5 pending rewards
		// against a length of 3 resize it to 7.
		if (e.mPlayerData.mRewardsPending.Length < e.mPlayerData.mRewardsPending_Total)
		{
			Array.Resize<cReward>(ref e.mPlayerData.mRewardsPending, e.mPlayerData.mRewardsPending_Total + 2);
		}
		for (int i = 0; i < e.mPlayerData.mRewardsPending_Total; i++)
		{
			e.mPlayerData.mRewardsPending[i] = new cReward(true);
			e.mPlayerData.mRewardsPending[i].parseFromString(reader);
		}
		if (e.mPlayerData.mInventoryBank != null)
		{
			e.mPlayerData.mInventoryBank.resetToEmpty_ForLoading();
			num = reader.ReadInt32();
			e.mPlayerData.mInventoryBank.array_EnsureHasSize(num + 20);
			for (int i = 0; i < num; i++)
			{
				if (!e.mPlayerData.mInventoryBank.getItemIndex_CreateIfNull(i).parseFromString_AsCoreItem_(reader))
				{
					throw new ArgumentException("Could not parse BANK inventory item", "");
				}
			}
		}
		bool flag = reader.ReadBoolean();
		if (flag)
		{
			// The extension is fetched or created on the entity and then marked active, matching
			// the condition save used to write it.
			cEntityExtension_PortalPersonal cEntityExtension_PortalPersonal = e.portalPersonalExtension_Get();
			cEntityExtension_PortalPersonal.mMarkedForDeletion = reader.ReadBoolean();
			cEntityExtension_PortalPersonal.mMapPosition_Source.parseFromSaveString_(reader);
			cEntityExtension_PortalPersonal.mMapPosition_Target.parseFromSaveString_(reader);
			cEntityExtension_PortalPersonal.mIsActive_ = true;
		}
		cUtil.log("LOADING ENTITY 118 - hasPortalTemp = " + flag.ToString());
		num = reader.ReadInt32();
		cUtil.log("hotbar totalTemp = " + num);
		for (int i = 0; i < num; i++)
		{
			// Surplus hotbar slots are parsed into a new slot that is then discarded, for the same
			// alignment reason as equipment.
			if (i < e.mPlayerData.mHotbarMain.mHotbarSlot.Length)
			{
				if (!e.mPlayerData.mHotbarMain.mHotbarSlot[i].parseFromString_(reader, e.mInventory))
				{
					throw new ArgumentException("hotbar slot failed to parse", "");
				}
			}
			else if (!new cHotbarSlot().parseFromString_(reader, e.mInventory))
			{
				throw new ArgumentException("hotbar slot (Discarded) failed to parse", "");
			}
		}
		// Soul-bind data exists only from version 16 and only when its presence boolean is true.
		// Entries are always read, but they are stored only where the entity has a matching array
		// element.
		if (vNumIn >= 16 && reader.ReadBoolean())
		{
			int num2 = reader.ReadInt32();
			for (int i = 0; i < num2; i++)
			{
				float progress = reader.ReadSingle();
				bool hasGivenReward = reader.ReadBoolean();
				if (e.mPlayerData.mSoulBindData != null && i < e.mPlayerData.mSoulBindData.Length)
				{
					e.mPlayerData.mSoulBindData[i].mProgress = progress;
					e.mPlayerData.mSoulBindData[i].mHasGivenReward = hasGivenReward;
				}
			}
		}
		cGameChangerTQ.parseFromSaveString_Creatures(e.mPlayerData, reader, vNumIn);
	}

	/// <summary>
	/// For every entity that has player data and a nonzero state, the last known safe position's
	/// map index is set to -1 after loading.
	/// </summary>
	public void load_PostLoad_EnsurePlayerEntityIntegrity(cEntity e)
	{
		if (e == null || e.mPlayerData == null || e.mPlayerData.mPlayerState == 0)
		{
			return;
		}
		e.mPlayerData.mLastKnownSafePosition.mMapIndex = -1;
	}

	/// <summary>
	/// Slot file names are this prefix, the slot index and ".txt", e.g. index 2 gives
	/// "gameBin5_2.txt".
	/// </summary>
	private const string FILENAME = "gameBin5_";

	public const int LOADFAILCONTEXT_DEMOCANNOTLOADFULLGAMEVERSION = 1;

	public int mTimePlayed_H;

	public int mTimePlayed_M;

	public int mTimePlayed_S;

	/// <summary>
	/// Values above 0 and above 1 set the game-completed and extra-completed settings when a slot
	/// loads.
	/// </summary>
	public int mCompletionState;

	public int mTutorialState;
}
