/*
 * Builds a dialogue as a chain of cDiaNode objects and offers condition checks that a dialogue can
 * branch on. dia_Request clears state and then calls the overridable diaConstruct_Entry. Its add,
 * choice and wait calls append nodes through three static pointers shared by every instance. Once
 * construction ends, dia_Request marks the first node as the one playing. The condition helpers
 * read the player, the character being talked to, quests, switches and card data, and the bool
 * checks that read cDialogueManager's sources return false when the source is null. Actions are
 * queued per instance and applied in one pass by actionsToProcess_ApplyAllQueuedActions.
 */
using System;
using UnityEngine;

public class cDia
{
	/// <summary>
	/// These pointers are static, so one dialogue is built or played at a time across all cDia
	/// instances. Entry is the chain's first node, and while it is null the next builder call
	/// creates it instead of appending.
	/// </summary>
	public static cDiaNode mDiaNode_Entry = null;
	/// <summary>
	/// Holds the node most recently created by a builder call. The next builder call links its new
	/// node to this node's mDiaNode_Next, so after addChoice further nodes continue the chosen
	/// branch.
	/// </summary>
	public static cDiaNode mDiaNode_CurrentConstruct = null;
	/// <summary>
	/// Set to the entry node by dia_Request once construction ends; nothing in this class advances
	/// it.
	/// </summary>
	public static cDiaNode mDiaNode_CurrentPlaying = null;

	/// <summary>
	/// Must be set before the parameterless quest helpers run, because they read it without a null
	/// check.
	/// </summary>
	public cQuestData mQuestRelated;
	public cShopData mShopRelated;

	public bool mHasFinishedWithCurrentNode;
	public int mActionsToProcess_Total;
	/// <summary>
	/// Only the first mActionsToProcess_Total slots are in use; the array can be longer.
	/// </summary>
	public cAction[] mActionsToProcess = null;

	protected void reset_AboutToStart()
	{
		// Clearing the queue and the three static pointers before construction keeps nodes and
		// actions from an earlier dialogue out of the new chain.
		mHasFinishedWithCurrentNode = false;
		this.actionsToProcess_ResetQueued();
		cDia.mDiaNode_Entry = null;
		cDia.mDiaNode_CurrentConstruct = null;
		cDia.mDiaNode_CurrentPlaying = null;
	}
	public void reset_FromNewGame()
	{
		// Only clears queued actions; the static node pointers stay as they are until the next
		// dia_Request.
		this.actionsToProcess_ResetQueued();
	}

	protected string currency()
	{
		return DBItem.mCurrencyItemData.getName();
	}
	protected string currency(long quantityIn)
	{
		return DBItem.mCurrencyItemData.getName_WithQuantity(quantityIn);
	}

	protected string playerName()
	{
		if (cDialogueManager.mSource_PlayerEntity != null)
		{
			return cDialogueManager.mSource_PlayerEntity.getName_CharacterNameIfPossible();
		}
		// Placeholder text returned when no player entity is set as the source.
		return "PLAYER NAME";
	}
	protected string continentName()
	{
		return cLanguage.CONTINENT_NAME.mNameWithColor;
	}
	protected string continentNameCaspartia()
	{
		return cLanguage.CONTINENT_NAME_CASPARTIA.mNameWithColor;
	}
	protected string characterName()
	{
		if (cDialogueManager.mSource_TalkingToCharacter != null)
		{
			return cDialogueManager.mSource_TalkingToCharacter.getName();
		}
		return "NULL NAME";
	}

	public virtual bool autoOpenDialogueAfterCardGameFinished()
	{
		return false;
	}

	public bool character_HasJustBeenRevived()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.hasJustBeenRevived();
	}
	public bool character_SpokenToAlready()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mHasSpokenTo_Once;
	}
	public bool character_Relationship_LessThan(float valIn)
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mRelationship_WithPlayer_Current < valIn;
	}
	public bool character_IsAtWork()
	{
		// Compares the raw schedule state code: 3 is what this check accepts, and the next two
		// accept 1 and 4.
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 3;
	}
	public bool character_IsAtHome()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 1;
	}
	public bool character_IsAtLeisure()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 4;
	}
	public bool character_IsWalking_InGeneral()
	{
		// Any code from 5 to 8 counts. Codes 6, 7 and 8 are also tested singly by the three checks
		// that follow, while 5 appears only here.
		return (cDialogueManager.mSource_TalkingToCharacter != null && (cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 5 || cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 6 || cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 7 || cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 8));
	}
	public bool character_IsWalking_ToHome()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 6;
	}
	public bool character_IsWalking_ToWork()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 7;
	}
	public bool character_IsWalking_ToLeisure()
	{
		return cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mScheduleState_Current == 8;
	}

	public bool creature_HasOneInPartyAndAlive()
	{
		// A missing player entity or player data gives false, and so does an empty party.
		cPlayerData playerData = (cDialogueManager.mSource_PlayerEntity != null) ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null;
		if (playerData == null || playerData.mCreatureParty_EntityList_Total <= 0)
		{
			return false;
		}
		cEntity creature = null;
		// Scans only the first Total slots, skips null slots, and stops at the first creature that
		// is active and not dead.
		for (int i = 0; i < playerData.mCreatureParty_EntityList_Total; i++)
		{
			creature = playerData.mCreatureParty_EntityList[i];
			if (creature != null && creature.mIsActive && !creature.mIsDead)
			{
				return true;
			}
		}
		return false;
	}

	public bool fastTravel_HasMoreThanOneLocaitonBeenDiscovered()
	{
		return DBPOI.fastTravel_HasMoreThanOneLocaitonBeenDiscovered();
	}

	protected bool item_HasGot(cItemData itemDataIn, long quantityIn = 1L)
	{
		return cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mInventory != null && cDialogueManager.mSource_PlayerEntity.mInventory.hasItem(itemDataIn, quantityIn);
	}

	protected bool skillCheck(cSkillData skillIn, int levelCheckIn)
	{
		// skillIn must be non-null and its mIndexInDatabase must fall inside mSkill. The
		// comparison is inclusive, so level 5 passes a check of 5.
		return cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mPlayerData != null && cDialogueManager.mSource_PlayerEntity.mPlayerData.mSkill[skillIn.mIndexInDatabase].mLevel >= levelCheckIn;
	}

	/// <summary>
	/// These overloads work on any quest passed in, treating state 0 as not started, 1 as started
	/// but not complete and 2 as complete. Only questStarted defers to hasStarted instead of
	/// reading mState.
	/// </summary>
	protected bool questNotStarted(cQuestData q)
	{
		return q.mState == 0;
	}
	protected bool questStarted(cQuestData q)
	{
		return q.hasStarted();
	}
	protected bool questStartedButNotComplete(cQuestData q)
	{
		return q.mState == 1;
	}
	protected bool questNotComplete(cQuestData q)
	{
		return q.mState != 2;
	}
	protected bool questComplete(cQuestData q)
	{
		return q.mState == 2;
	}
	protected bool questCheck(cQuestData q, int childID)
	{
		return q.isCurrentlyAtChildNode_FromSubIDIn(childID);
	}
	protected bool questReached(cQuestData q, int childID)
	{
		return q.isCurrentlyReachedChildNode_FromSubIDIn(childID);
	}

	/// <summary>
	/// Same checks applied to mQuestRelated. Here questStarted tests mState != 0 directly.
	/// </summary>
	protected bool questNotStarted()
	{
		return mQuestRelated.mState == 0;
	}
	protected bool questStarted()
	{
		return mQuestRelated.mState != 0;
	}
	protected bool questStartedButNotComplete()
	{
		return mQuestRelated.mState == 1;
	}
	protected bool questNotComplete()
	{
		return mQuestRelated.mState != 2;
	}
	protected bool questComplete()
	{
		return mQuestRelated.mState == 2;
	}
	protected bool questCheck(int childID)
	{
		return mQuestRelated.isCurrentlyAtChildNode_FromSubIDIn(childID);
	}
	protected bool questReached(int childID)
	{
		return mQuestRelated.isCurrentlyReachedChildNode_FromSubIDIn(childID);
	}

	protected bool switchCheck(int switchIndexIn)
	{
		// The switch returned for the index has its mIsActive read without a null check.
		return DBSwitch.get(switchIndexIn).mIsActive;
	}

	protected bool stageCurrentlyOn(int stageIndex)
	{
		return cLevelManager.mCurrentLevelIndex == stageIndex;
	}

	protected bool card_HasBeaten(cCharacterData characterIn)
	{
		// A character without a card inventory is logged in red as an error and counted as not
		// beaten.
		if (characterIn.mCardInventory == null)
		{
			cUtil.log(cTextCol.red("ERROR! Checking if beaten character " + characterIn.getName() + " but they don't have a card inventory!"));
			return false;
		}
		return characterIn.mCardInventory.mHasBeenBeaten;
	}
	/// <summary>
	/// Returns true when every character in DBCharacter that belongs to placeIn and has a card
	/// inventory has been beaten, skipping exceptCharacterIn. A region with no such characters also
	/// gives true.
	/// </summary>
	protected bool card_HasBeaten(cPOIData placeIn, cCharacterData exceptCharacterIn = null)
	{
		for (int i = 0; i < DBCharacter.mTotal; i++)
		{
			cCharacterData c = DBCharacter.mData[i];
			// The object casts force reference comparison, so any user-defined == on these types
			// is not used.
			if ((object)c != (object)exceptCharacterIn && c.mCardInventory != null && (object)c.mBelongsToRegion == (object)placeIn && !c.mCardInventory.mHasBeenBeaten)
			{
				return false;
			}
		}
		return true;
	}
	protected bool card_HasPlayerGotShinyCards(int totalShiniesIn)
	{
		cCardInventory_Player cardInventory = null;
		if (cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mPlayerData != null)
		{
			cardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		}
		if (cardInventory == null)
		{
			return false;
		}
		int numFound = 0;
		// Counts owned cards at every third index starting at 2. With DBCard.mTotal of 9 it checks
		// indices 2, 5 and 8, and owning two of those passes a check of 2.
		for (int i = 2; i < DBCard.mTotal; i += 3)
		{
			if (cardInventory.mCardQuantities[i] > 0)
			{
				numFound++;
			}
		}
		return numFound >= totalShiniesIn;
	}

	protected bool card_HasPlayerGotShinyCards(int totalShiniesIn, out int totalFound)
	{
		cCardInventory_Player cardInventory = null;
		if (cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mPlayerData != null)
		{
			cardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		}
		// totalFound is assigned before the early return so the out value is set on every path; it
		// stays 0 without a card inventory.
		totalFound = 0;
		if (cardInventory == null)
		{
			return false;
		}
		int numFound = 0;
		for (int i = 2; i < DBCard.mTotal; i += 3)
		{
			if (cardInventory.mCardQuantities[i] > 0)
			{
				numFound++;
			}
		}
		totalFound = numFound;
		return numFound >= totalShiniesIn;
	}
	protected bool card_HasWonOverXGames(int totalWinIn, out int numberHasWon)
	{
		cCardInventory_Player cardInventory = null;
		if (cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mPlayerData != null)
		{
			cardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		}
		// Assigned first for the same reason: the out value must be set even when there is no card
		// inventory.
		numberHasWon = 0;
		if (cardInventory == null)
		{
			return false;
		}
		numberHasWon = cardInventory.mStat_TotalGamesWon;
		return cardInventory.mStat_TotalGamesWon >= totalWinIn;
	}

	/// <summary>
	/// Creates the entry node on first use; otherwise it appends to mDiaNode_CurrentConstruct,
	/// which must then be non-null. It does not move mDiaNode_CurrentConstruct itself, so each
	/// caller assigns the returned node to it.
	/// </summary>
	private cDiaNode getNextNode()
	{
		if (cDia.mDiaNode_Entry == null)
		{
			cDia.mDiaNode_Entry = new cDiaNode();
			return cDia.mDiaNode_Entry;
		}
		cDia.mDiaNode_CurrentConstruct.mDiaNode_Next = new cDiaNode();
		return cDia.mDiaNode_CurrentConstruct.mDiaNode_Next;
	}

	protected cDiaNode add(string textIn, cCharacterData speaker_OverrideCharacter = null)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		// Passing -1 as the type override makes setData fall back to TYPE_NORMAL.
		cDia.mDiaNode_CurrentConstruct.setData(ref textIn, false, speaker_OverrideCharacter, -1);
		return cDia.mDiaNode_CurrentConstruct;
	}

	protected cDiaNode addPlayer(string textIn)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.setData(ref textIn, true, null, -1);
		return cDia.mDiaNode_CurrentConstruct;
	}

	protected cDiaNode addCompanion(string textIn)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.setData(ref textIn, false, null, -1);
		// setData leaves mSpeaker_IsCompanion untouched, so the flag is set afterwards.
		cDia.mDiaNode_CurrentConstruct.mSpeaker_IsCompanion = true;
		return cDia.mDiaNode_CurrentConstruct;
	}

	protected cDiaNode addDiaConstructFunction(cDiaNode.Delegate_DiaConstructionFunction functionIn)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		// The delegate is stored, not called; the node only records its type and the function.
		cDia.mDiaNode_CurrentConstruct.setData_DiaConstructionFunction(functionIn);
		return cDia.mDiaNode_CurrentConstruct;
	}

	protected cDiaNode addBank()
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.mType = cDiaNode.TYPE_BANK;
		return cDia.mDiaNode_CurrentConstruct;
	}
	protected cDiaNode addShop(cShopData shop)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.mType = cDiaNode.TYPE_SHOP;
		// setData_Shop takes its text by ref, so a local empty string is passed. It also sets
		// mType again.
		string text = "";
		cDia.mDiaNode_CurrentConstruct.setData_Shop(ref text, shop);
		return cDia.mDiaNode_CurrentConstruct;
	}
	protected cDiaNode hideDialogueBox()
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.mType = cDiaNode.TYPE_HIDEDIALOGUEBOX;
		return cDia.mDiaNode_CurrentConstruct;
	}
	protected cDiaNode wait(float durationSecondsIn)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.mType = cDiaNode.TYPE_WAIT;
		cDia.mDiaNode_CurrentConstruct.mWaitTime = durationSecondsIn;
		return cDia.mDiaNode_CurrentConstruct;
	}
	protected cDiaNode addCutsceneEvent(ref string cutsceneNameIn)
	{
		cDia.mDiaNode_CurrentConstruct = this.getNextNode();
		cDia.mDiaNode_CurrentConstruct.mType = cDiaNode.TYPE_CUTSCENE_EVENT;
		// The cutscene name goes into mText, the same field that holds spoken text in other node
		// types.
		cDia.mDiaNode_CurrentConstruct.mText = cutsceneNameIn;
		return cDia.mDiaNode_CurrentConstruct;
	}
	/// <summary>
	/// Appends the way getNextNode does but inline, and marks the node TYPE_CHOICE through
	/// setData's type override. It hands the node back both through outDiaNode and the return
	/// value, so callers can keep it and pass it to addChoice for each option.
	/// </summary>
	protected cDiaNode choice_Setup(out cDiaNode outDiaNode, string textIn, bool speaker_IsPlayer = false, cCharacterData speaker_OverrideCharacter = null)
	{
		if (cDia.mDiaNode_Entry == null)
		{
			cDia.mDiaNode_Entry = new cDiaNode();
			cDia.mDiaNode_CurrentConstruct = cDia.mDiaNode_Entry;
		}
		else
		{
			cDia.mDiaNode_CurrentConstruct.mDiaNode_Next = new cDiaNode();
			cDia.mDiaNode_CurrentConstruct = cDia.mDiaNode_CurrentConstruct.mDiaNode_Next;
		}
		cDia.mDiaNode_CurrentConstruct.setData(ref textIn, speaker_IsPlayer, speaker_OverrideCharacter, cDiaNode.TYPE_CHOICE);
		outDiaNode = cDia.mDiaNode_CurrentConstruct;
		return cDia.mDiaNode_CurrentConstruct;
	}
	protected cDiaNode addChoice(cDiaNode choiceDiaNodeIn, string textIn)
	{
		// The option node is stored in the choice node's array rather than chained by
		// mDiaNode_Next. It becomes the current construct, so the builder calls that follow form
		// this option's body until the next addChoice moves to a sibling.
		cDia.mDiaNode_CurrentConstruct = choiceDiaNodeIn.createChoiceChild();
		cDia.mDiaNode_CurrentConstruct.setData(ref textIn, false, null, -1);
		return cDia.mDiaNode_CurrentConstruct;
	}
	protected cDiaNode addChoice_Shop(cDiaNode choiceDiaNodeIn, cShopData shopDataIn, string textOverride = null)
	{
		// A null or empty override falls back to the default shop label.
		if (string.IsNullOrEmpty(textOverride))
		{
			textOverride = "[Shop] - Buy/Sell";
		}
		cDia.mDiaNode_CurrentConstruct = choiceDiaNodeIn.createChoiceChild();
		cDia.mDiaNode_CurrentConstruct.setData_Shop(ref textOverride, shopDataIn);
		return cDia.mDiaNode_CurrentConstruct;
	}

	protected void actionsToProcess_ResetQueued()
	{
		// Nulls the used slots so queued actions are no longer held; the array keeps its size for
		// reuse.
		for (int i = 0; i < this.mActionsToProcess_Total; i++)
		{
			this.mActionsToProcess[i] = null;
		}
		this.mActionsToProcess_Total = 0;
	}
	public void actionsToProcess_AddQueued_DONTUSETHISFROMDIALOGUECONSTRUCT(cAction a)
	{
		// Null actions are ignored without being counted.
		if (a == null)
		{
			return;
		}
		if (this.mActionsToProcess == null)
		{
			// Capacity starts at 3 and, when full, grows to the current total plus 5, so adding a
			// fourth action resizes the array from 3 to 8 slots.
			this.mActionsToProcess = new cAction[3];
		}
		if (this.mActionsToProcess_Total >= this.mActionsToProcess.Length)
		{
			Array.Resize<cAction>(ref this.mActionsToProcess, this.mActionsToProcess_Total + 5);
		}
		this.mActionsToProcess[this.mActionsToProcess_Total] = a;
		this.mActionsToProcess_Total++;
		cUtil.log("Dialogue - action added, new total=" + this.mActionsToProcess_Total);
	}

	public void actionsToProcess_ApplyAllQueuedActions()
	{
		cUtil.log("Dialogue - processing all actions, total=" + this.mActionsToProcess_Total);
		// Runs each queued action in queue order against the dialogue's player sources, passing
		// 1f. The queue is not cleared here; it stays filled until a reset.
		for (int i = 0; i < this.mActionsToProcess_Total; i++)
		{
			cActionManager.processAction(this.mActionsToProcess[i], cDialogueManager.mSource_PlayerEntity, cDialogueManager.mSource_Player, null, 1f, cDialogueManager.mSource_PlayerEntity, null, null);
		}
	}

	public virtual void dia_Request()
	{
		// Order matters here. The reset clears the static pointers so diaConstruct_Entry starts a
		// fresh chain, and mDiaNode_CurrentPlaying is taken from Entry only after construction; if
		// the override adds nothing, it stays null.
		this.reset_AboutToStart();
		this.diaConstruct_Entry();
		cDia.mDiaNode_CurrentPlaying = cDia.mDiaNode_Entry;
	}
	/// <summary>
	/// The base version builds nothing; subclasses override it with the builder calls that make
	/// their dialogue.
	/// </summary>
	protected virtual void diaConstruct_Entry() { }

	//CARD GAME SPECIFIC
	public virtual bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
	{
		return false;
	}
}
