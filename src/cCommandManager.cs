/*
 * Parses typed console commands and applies them to the running game. requestPrompt opens a text
 * input window, and requestProcess lowercases the text and matches it against the command
 * constants in branch order. Each branch checks through isInGame that a game is running, then
 * changes inventory, party, mount, spawn point or mode. The util helpers find item data by name
 * and pick a random matching equipment item through a shared scratch buffer.
 */
using UnityEngine;

public class cCommandManager
{
	public const string GAME_OPENGATE = "opengate";
	public const string GAME_RESPARNALLCHARACTERS = "revivechars";
	public const string GAME_GIVEITEM = "itemg";
	public const string GAME_FORCEKILLANDTELEPORTTOASHWICK = "ashwyckspawn";
	public const string GAME_CAMEL = "camelmount";
	public const string GAME_ABILITYCOIN = "abilitycoin";
	public const string GAME_RATTY = "ratty";
	public const string GAME_SWIFTWING = "swiftwing";
	public const string GAME_HARDMODE = "hardmode";
	public const string GAME_NORMALMODE = "normalmode";
	public const string GAME_DONATOR = "donatorty";
	private static cItem[] mWorkingItemArray;

	/// <summary>
	/// Returns true with no side effect when a game is running. Otherwise it shows the wrong-state
	/// error to playerIn before returning false, so callers only need to return.
	/// </summary>
	public static bool isInGame(cPlayer playerIn)
	{
		if (cCore.mAppState_QuickBool_IsInGame)
		{
			return true;
		}
		cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, cLanguage.COMMAND_WRONG_STATE_NEEDTOBEINGAME);
		return false;
	}

	public static void requestPrompt(cPlayer playerIn)
	{
		string _mInput;
		// COMMAND_PROMPT_DESCRIPTION fills _mInput through its out parameter, and that value goes
		// to the input window as its last argument.
		cWindow_Message.mSpecificClassInstance.reqNew_STRING_INPUT(playerIn, cLanguage.COMMAND_PROMPT_DESCRIPTION(out _mInput), new cAction(90000), null, _mInput);
	}

	public static void requestProcess(cPlayer playerIn, string stringIn)
	{
		// This lowercasing is why every command constant is lowercase and why
		// util_GetItemDataFromName compares against lowercased item names.
		stringIn = stringIn.ToLower();
		cUtil.log("Processing command: " + stringIn);
		// In game, every command is dropped if the controlled entity fails isOK(true). With no
		// controlled entity the command still reaches its branch.
		if (cCore.isInGame() && playerIn.mCurrentlyControllingEntity != null && !playerIn.mCurrentlyControllingEntity.isOK(true))
		{
			return;
		}
		// The first two checks and the ashwyckspawn check need the exact word, while the rest only
		// test the prefix, so "hardmode2" still enables hard mode.
		if (stringIn == GAME_OPENGATE)
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			cGameChanger.cheat_ForceOpenNearestGate(playerIn.mCurrentlyControllingEntity);
		}
		else if (stringIn == GAME_RESPARNALLCHARACTERS)
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			for (int i = 0; i < DBCharacter.mTotal; i++)
			{
				// Respawns only characters whose current entity state equals 3. Null slots are
				// skipped.
				if (DBCharacter.mData[i] != null && DBCharacter.mData[i].mEntityState_Current == 3)
				{
					cGameChanger.death_RespawnCharacter(DBCharacter.mData[i]);
				}
			}
		}
		else if (stringIn.StartsWith(GAME_GIVEITEM))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			// "itemg" is 5 characters, so the text must be at least 7 long: a separator plus at
			// least one name character.
			if (stringIn.Length < GAME_GIVEITEM.Length + 2)
			{
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, "Invalid item name!");
				return;
			}
			// Skips index 5, whatever character it holds, and keeps the rest, so "itemg iron
			// sword" yields "iron sword".
			string itemName = stringIn.Substring(GAME_GIVEITEM.Length + 1, stringIn.Length - (GAME_GIVEITEM.Length + 1));
			cItemData itemData;
			if (!util_GetItemDataFromName(itemName, out itemData))
			{
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, "Invalid item name! itemName = " + itemName);
				return;
			}
			playerIn.mCurrentlyControllingEntity.mInventory.addItem(itemData, 1L);
			cWindow_Message.mSpecificClassInstance.reqNew_OK(playerIn, "Item " + itemData.getName() + " added!");
		}
		else if (stringIn == GAME_FORCEKILLANDTELEPORTTOASHWICK)
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			cEntity savedEntity = null;
			// Moves the stored spawn point of every saved player entity to the new-game starting
			// position before action 103 runs on the controlled entity.
			for (int j = 0; j < cGameSaveManager.mPlayerEntitiesInGameSave.Length; j++)
			{
				savedEntity = cGameSaveManager.mPlayerEntitiesInGameSave[j];
				if (savedEntity != null)
				{
					savedEntity.mPlayerData.mSpawnPosition.set(cNewGameManagerTQ.NEWGAME_STARTINGPOSITION);
				}
			}
			cActionManager.processAction(new cAction(103), playerIn.mCurrentlyControllingEntity);
		}
		else if (stringIn.StartsWith(GAME_DONATOR))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			cItemData rScroll_Luck = DBItemTQ.rScroll_Luck;
			cWindow_Message.mSpecificClassInstance.reqNew_OK(playerIn, "Thank you so much for donating and supporting the game!\n\nYou helped make this possible!\n\nThank you for motivating me...! \nTake this " + rScroll_Luck.getName(3L) + "!");
			playerIn.mCurrentlyControllingEntity.mInventory.addItem(DBItemTQ.rScroll_Luck, 3L);
		}
		else if (stringIn.StartsWith(GAME_CAMEL))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			cCharacterData rCamel = DBCharacterTQ.rCamel;
			cEntity playerEntity = playerIn.mCurrentlyControllingEntity;
			cMapPosition mapPosition = new cMapPosition(0f, 0f, 0);
			// The mount can be called only on map index 0 and only when the camel has a linked
			// placeholder.
			if (playerEntity.mMapPosition.mMapIndex != 0 || rCamel.mLinkedPlaceholder == null)
			{
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, cLanguage.MOUNT_CALL_FAILED_NOTONCORRECTMAP);
				return;
			}
			mapPosition.mMapIndex = playerEntity.mMapPosition.mMapIndex;
			bool foundFreeTile = false;
			// Tries up to six spots. Each axis is offset by randomFloat(0, 1.5) times
			// randomFloat1orMinus1, and the coordinates are truncated to ints for the tile test.
			for (int attempt = 0; attempt < 6; attempt++)
			{
				mapPosition.mX = playerEntity.mMapPosition.mX + cUtil.randomFloat(0f, 1.5f) * cUtil.randomFloat1orMinus1();
				mapPosition.mY = playerEntity.mMapPosition.mY + cUtil.randomFloat(0f, 1.5f) * cUtil.randomFloat1orMinus1();
				if (!cMapManager.getTileSafe_IsLOSBlack_OR_Wall_OR_Water((int)mapPosition.mX, (int)mapPosition.mY))
				{
					foundFreeTile = true;
					break;
				}
			}
			// If all six spots are blocked, the camel is sent to the player's own position.
			if (!foundFreeTile)
			{
				mapPosition.set(playerEntity.mMapPosition);
			}
			cAudioSFX.play(cAudioSFXTQ.mAbility_CallMount);
			cGameChanger.mount_SendMountTo(rCamel, mapPosition);
		}
		else if (stringIn.StartsWith(GAME_ABILITYCOIN))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			cActionManager.processAction(cAction.crAbilityCoin_GiveSpecificEntity(3), playerIn.mCurrentlyControllingEntity, playerIn, null, 1f, playerIn.mCurrentlyControllingEntity);
		}
		else if (stringIn.StartsWith(GAME_RATTY))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			// Refuses once the party holds 10 or more creatures. The two summon commands below use
			// the same limit.
			if (playerIn.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList_Total >= 10)
			{
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, "Your party is too full!");
				return;
			}
			// Builds a level 5 same-team companion led by the controlled entity, with 10000 stored
			// HP and fixed values in manually added attribute slots 0, 2 and 3.
			cCreatureParty ratParty = new cCreatureParty(null)
			{
				mFaction = DBFactionTQ.rCreatureSameTeam,
				mCreatureParty_BelongToPartyLeader = playerIn.mCurrentlyControllingEntity,
				mStatHP_Stored = 10000f,
				mLevel = 5
			};
			ratParty.mAttribute_ManuallyAdded[0] = 100;
			ratParty.mAttribute_ManuallyAdded[2] = 40;
			ratParty.mAttribute_ManuallyAdded[3] = 40;
			ratParty.mEntityData = DBEntityTQ.de_Rat_Golden;
			ratParty.mName = "RATTY";
			cGameChanger.creatureParty_RequestAddToParty(ratParty);
		}
		else if (stringIn.StartsWith("curfian"))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			if (playerIn.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList_Total >= 10)
			{
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, "Your party is too full!");
				return;
			}
			cCreatureParty archerParty = new cCreatureParty(null)
			{
				mFaction = DBFactionTQ.rCreatureSameTeam,
				mCreatureParty_BelongToPartyLeader = playerIn.mCurrentlyControllingEntity,
				mStatHP_Stored = 10000f,
				mLevel = 5
			};
			archerParty.mAttribute_ManuallyAdded[0] = 100;
			archerParty.mAttribute_ManuallyAdded[2] = 40;
			archerParty.mAttribute_ManuallyAdded[3] = 40;
			archerParty.mEntityData = DBEntityTQ.de_Curfian_Archer;
			archerParty.mName = "RATTY";
			cGameChanger.creatureParty_RequestAddToParty(archerParty);
		}
		else if (stringIn.StartsWith("felworm"))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			if (playerIn.mCurrentlyControllingEntity.mPlayerData.mCreatureParty_EntityList_Total >= 10)
			{
				cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(playerIn, "Your party is too full!");
				return;
			}
			cCreatureParty wormParty = new cCreatureParty(null)
			{
				mFaction = DBFactionTQ.rCreatureSameTeam,
				mCreatureParty_BelongToPartyLeader = playerIn.mCurrentlyControllingEntity,
				mStatHP_Stored = 10000f,
				mLevel = 5
			};
			wormParty.mAttribute_ManuallyAdded[0] = 100;
			wormParty.mAttribute_ManuallyAdded[2] = 40;
			wormParty.mAttribute_ManuallyAdded[3] = 40;
			wormParty.mEntityData = DBEntityTQ.de_Felworm;
			wormParty.mName = "RATTY";
			cGameChanger.creatureParty_RequestAddToParty(wormParty);
		}
		else if (stringIn.StartsWith(GAME_SWIFTWING))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			// Acts on the main player's entity rather than on playerIn.
			cGameChanger.dragonWing_Fulfil(cPlayer.getMainPlayer().mCurrentlyControllingEntity, null);
		}
		else if (stringIn.StartsWith(GAME_HARDMODE))
		{
			if (!isInGame(playerIn))
			{
				return;
			}
			cGameSettings.MODE_HARDMODE = true;
			cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), "Hard mode enabled.\n\nYou may need to change maps or reload the game for all changes to take effect");
		}
		else if (stringIn.StartsWith(GAME_NORMALMODE))
		{
			if (isInGame(playerIn))
			{
				cGameSettings.MODE_HARDMODE = false;
				cWindow_Message.mSpecificClassInstance.reqNew_OK(cPlayer.getMainPlayer(), "Normal mode enabled.\n\nYou may need to change maps or reload the game for all changes to take effect");
			}
		}
	}

	public static bool util_GetItemDataFromName(string nameIn, out cItemData itemData)
	{
		// Returns the first item in table order whose lowercased name equals nameIn, skipping null
		// slots. nameIn must already be lowercase.
		for (int i = 0; i < DBItem.mTotal; i++)
		{
			if (DBItem.mData[i] != null && nameIn == DBItem.mData[i].mItemName.ToLower())
			{
				itemData = DBItem.mData[i];
				return true;
			}
		}
		itemData = null;
		return false;
	}

	public static cItem util_FindItemsOfTypeAndLevel(cInventory inv, int equipSlotIndex, int level, params cSkillData[] skillData)
	{
		// The 1000-slot buffer is allocated on first use and shared by every call. Only the first
		// count entries are read, so items left from earlier calls are never returned.
		if (mWorkingItemArray == null)
		{
			mWorkingItemArray = new cItem[1000];
		}
		int count = 0;
		for (int i = 0; i < inv.mTotalInArray; i++)
		{
			cItem item = inv.mItem[i];
			// An item qualifies if it is an active pooled equipment item for the slot with
			// matching skills, and its database level lies within 3 + level / 5 of the requested
			// level, using integer division. For level 12 the window is 5, so levels 7 to 17 pass.
			if (item != null && item.mPooled_IsActive && item.mItemData != null && item.mItemData.isEquipment() && item.mItemData.mEquipmentSlot == equipSlotIndex && util_DoItemSkillsMatch(item.mItemData, skillData) && Mathf.Abs(item.mItemData.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC - level) <= 3 + level / 5)
			{
				mWorkingItemArray[count] = item;
				count++;
			}
		}
		// With several matches one is picked at random by cUtil.randomInt(count). With none the
		// result is null.
		if (count > 1)
		{
			return mWorkingItemArray[cUtil.randomInt(count)];
		}
		if (count == 1)
		{
			return mWorkingItemArray[0];
		}
		return null;
	}

	public static bool util_DoItemSkillsMatch(cItemData itemData, cSkillData[] skillData)
	{
		// A null skill list matches every item. An empty one, which the params argument receives
		// when no skills are passed, matches none.
		if (skillData == null)
		{
			return true;
		}
		for (int i = 0; i < skillData.Length; i++)
		{
			if (itemData.mSkillData == skillData[i] || itemData.mSkillData_CombatCollective == skillData[i])
			{
				return true;
			}
		}
		return false;
	}
}
