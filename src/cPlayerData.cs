/*
 * Keeps the per-player state that sits on top of an entity's shared data: equipment slots, skills,
 * unlockable abilities, item and ability cooldowns, sprint, the creature party lists, and progress
 * on soul-bound items. The constructor sizes most arrays from the DBEquipSlot, DBSkill, DBAbility
 * and DBItem tables, and it needs an "Interaction" child on the entity. recalcAsPlayer rebuilds
 * every derived buff, armour share and weapon hit value from scratch, so it must run again after
 * any change to equipment, abilities, attributes or skills. update_Fixed is the per-tick driver
 * for cooldowns, sprint, the interaction manager and soul-bind ticks. cSoulBindData holds one
 * soul-bound item's progress, flagged as equipped by recalcAsPlayer and advanced every five
 * seconds.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;    
using UnityEngine.EventSystems;
using Spine.Unity;
using UnityEngine.Tilemaps;
using TMPro;
using Spine;
using Spine.Unity.AttachmentTools;
using UnityEngine.Rendering;

/// <summary>
/// Links to one entity through mLinkedEntity. The buff, armour-share and weapon fields below are
/// outputs of recalcAsPlayer and are overwritten on its next run, so set their sources rather than
/// the fields themselves.
/// </summary>
public class cPlayerData : cMoreIndepthData
{
	/// <summary>
	/// The slot count comes from cGameSettings, and the hotbar is created once with the object.
	/// </summary>
	public cHotbar mHotbarMain = new cHotbar(cGameSettings.GUI_HOTBAR_TOTALSLOTS_TOTAL);

	/// <summary>
	/// Multipliers start at 1. recalcAsPlayer resets each to 1 and then adds the potency of each
	/// unlocked passive, so two unlocked HP passives of 0.1 give 1.2.
	/// </summary>
	public float mBuff_Ability_HPMult = 1f;
	public float mBuff_Ability_Creature_CapturingMult = 1f;
	public float mBuff_Ability_Creature_RaisingMult = 1f;
	public float mBuff_Ability_CraftmanshipMult = 1f;
	public float mBuff_Spell_AttackMult_FromBuild = 1f;
	public float mBuff_Spell_AttackMult_FromStatusOrEquip = 1f;
	public float mBuff_Spell_RestorativeMult_FromBuild = 1f;
	public bool mAutoIdentifyItems;
	public bool mAllowHitFriendlyNPCs;

	public cEquipSlot[] mEquipSlot;
	/// <summary>
	/// Each armour share counts equipped pieces of one subtype divided by 6, so three heavy pieces
	/// give 0.5.
	/// </summary>
	public float mEquipBuffTotal_HPMult;
	public float mEquipment_PercentageOfArmour_Agile;
	public float mEquipment_PercentageOfArmour_Heavy;
	public float mEquipment_PercentageOfArmour_Magic;

	public cSkill[] mSkill;

	/// <summary>
	/// The item cooldown loop runs only while this is true, and cooldown_Update clears it once no
	/// timer is above zero.
	/// </summary>
	public bool mCooldown_IsActive;
	/// <summary>
	/// One past the highest item index ever passed to cooldown_Set. It bounds the update loop and
	/// is never lowered in this class.
	/// </summary>
	public int mCooldown_HighestActiveCooldownFound;
	/// <summary>
	/// Indexed by item data index, with one entry per DBItem entry.
	/// </summary>
	public float[] mCooldown_TimeLeft;

	public cInteractionManager mInteractionManager;

	public bool mSprint_Active;
	/// <summary>
	/// This request flag lasts for one sprint_Update only, because that method clears it at its
	/// end.
	/// </summary>
	public bool mSprint_Active_StillRequesting;
	/// <summary>
	/// Either 1 or PLAYER_MOVEMENT_SPEEDMULT_SPRINT, set only through
	/// sprint_SetActive_DontUseThisForRequests.
	/// </summary>
	public float mSprint_CurrentMult = 1f;

	public cInventory mInventoryBank;

	public int mSkinColorIndex;
	public int mHairType;
	public int mHairColorIndex;
	public int mVoiceIndex;

	/// <summary>
	/// A fixed array of two slots. Only the first mRewardsPending_Total entries are valid.
	/// </summary>
	public cReward[] mRewardsPending = new cReward[2];
	public int mRewardsPending_Total;

	public int mAbilityCoins_;
	/// <summary>
	/// Both arrays are indexed by DBAbility index, and every ability starts locked.
	/// </summary>
	public bool[] mAbilityLocked;
	public float[] mAbilityCooldown_TimeLeft;

	public int mCreatureParty_EntityList_Total;
	public int mCreatureParty_EntityList_MaxCalculated = 10;
	/// <summary>
	/// A packed list: entries 0 to Total-1 are live, and the array grows by 5 when full.
	/// </summary>
	public cEntity[] mCreatureParty_EntityList = new cEntity[5];
	public int mCreatureParty_Storage_Total;
	public cCreatureParty[] mCreatureParty_Storage = new cCreatureParty[5];

	public string mPlayerName = "";

	public cProjectileData_Container mCurrentWeapon_ResolvedProjectileDataContainer;
	public cCombat_WeaponHitData mCurrentWeaponHitData = new cCombat_WeaponHitData();
	/// <summary>
	/// Reset together with mCurrentWeaponHitData in recalcAsPlayer.
	/// </summary>
	public cCombat_WeaponHitData mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST = new cCombat_WeaponHitData();

	/// <summary>
	/// Values for mPlayerState. The should... queries below map these states to spawn and
	/// carry-over decisions.
	/// </summary>
	public const int STATE_INACTIVE_NOTPARTOFGAME = 0;
	public const int STATE_ACTIVE_IN_PARTY = 1;
	public const int STATE_BENCHED_AND_HIDDEN = 2;
	public const int STATE_WAITING_ON_MAP = 3;
	public const int STATE_WAITING_ON_MAP_NOTUNLOCKEDYET = 4;
	public int mPlayerState;

	/// <summary>
	/// Values for mPlayerType, stored through setPlayerType.
	/// </summary>
	public const int TYPE_NULL = 0;
	public const int TYPE_MAIN_PLAYER = 1;
	public const int TYPE_PLAYER_2 = 2;
	public const int TYPE_AI_COMPANION = 3;
	public int mPlayerType;

	public bool mAI_HasRangedAttack_FullyRanged;

	public float mAI_TimeSinceLastHitCombatTarget = 5f;
	public cEntity mAI_LastHitEntity;

	/// <summary>
	/// Stays null when no item is soul-bound for players, so every use checks it for null first.
	/// </summary>
	public cSoulBindData[] mSoulBindData;

	/// <summary>
	/// update_Fixed stops adding to this once it reaches 10, which caps it just above 10.
	/// </summary>
	public float mTimeSinceLastMoved;

	public cFishingGameData mFishingGameData;

	public cCardInventory_Player mCardInventory;

	/// <summary>
	/// The order of steps matters: the arrays are sized from the DB tables first, then the
	/// interaction manager is looked up. Find returns null when the entity has no child named
	/// "Interaction", and GetComponent then fails, so such an entity cannot be constructed.
	/// </summary>
	public cPlayerData(cEntity eIn)
	{
		mLinkedEntity = eIn;
		
		// A bank inventory of 10 slots with no owner passed.
		mInventoryBank = new cInventory(null, true, 10);
		mCardInventory = new cCardInventory_Player(this);

		mEquipSlot = new cEquipSlot[DBEquipSlot.mTotal];
		for (int i_equip = 0; i_equip < mEquipSlot.Length; i_equip++)
		{
			mEquipSlot[i_equip] = new cEquipSlot(i_equip);
		}

		mSkill = new cSkill[DBSkill.mData.Length];
		for (int i_skill = 0; i_skill < mSkill.Length; i_skill++)
		{
			mSkill[i_skill] = new cSkill(DBSkill.mData[i_skill]);
		}

		mAbilityLocked = new bool[DBAbility.mTotal];
		mAbilityCooldown_TimeLeft = new float[DBAbility.mTotal];
		
		// Abilities start locked with no cooldown, which is the same state resetToEmpty_ForLoading
		// restores.
		for (int i_Initialize = 0; i_Initialize < mAbilityLocked.Length; i_Initialize++)
		{
			mAbilityLocked[i_Initialize] = true;
			mAbilityCooldown_TimeLeft[i_Initialize] = 0;
		}

		mCooldown_TimeLeft = new float[DBItem.mTotal];

		mInteractionManager = eIn.transform.Find("Interaction").GetComponent<cInteractionManager>();
		mInteractionManager.mBelongToEntity = eIn;

		// One cSoulBindData is created per soul-bound item, in the same order as
		// DBItem.mSoulBound_ArrayForPlayers, so mSoulBound_IndexInArray can index into it.
		if (DBItem.mSoulBound_ArrayForPlayers_TotalCount > 0)
		{
			mSoulBindData = new cSoulBindData[DBItem.mSoulBound_ArrayForPlayers_TotalCount];

			for (int i_SB = 0; i_SB < mSoulBindData.Length; i_SB++)
			{
				mSoulBindData[i_SB] = new cSoulBindData(this, DBItem.mSoulBound_ArrayForPlayers[i_SB]);
			}
		}
	}

	//Reset to New Game/Empty State.
	public void resetToEmpty_ForLoading()
	{
		//Reset Inner CPlayer Variables.
		mLinkedEntity.resetGenericValuesFromInit();
		// Returns attributes, skills, cooldowns, equipment and the hotbar to new-game values.
		// Derived stats are not recalculated here.
		attribute_ResetToEmpty_ForLoading();
		skill_ResetToEmpty_ForLoading();
		cooldown_ResetToEmpty_ForLoading();
		equip_ResetToEmpty_ForLoading();
		mHotbarMain.resetToEmpty_ForLoading();
		mSpecialPower_IsActive = false;
		// Turning sprint off this way also clears the pending request.
		sprint_SetActive_DontUseThisForRequests(false);

		if (mInventoryBank != null){ mInventoryBank.resetToEmpty_ForLoading(); }

		// Only the counts are zeroed, so old party entries stay in the arrays but are unreachable
		// through the GetSafe accessors.
		mCreatureParty_EntityList_Total = 0;
		mCreatureParty_Storage_Total = 0;
		mEXP = 0;

		mCardInventory.resetForNewGame();
		if (mFishingGameData != null) { mFishingGameData.resetForNewGame(); };

		mAI_LastHitEntity = null;

		mAbilityCoins_ = 0;

		for (int i_RS = 0; i_RS < mAbilityLocked.Length; i_RS++)
		{
			mAbilityLocked[i_RS] = true;
			mAbilityCooldown_TimeLeft[i_RS] = 0;
		}

		// Clears only the slots in use before zeroing the count.
		for (int i_RP = 0; i_RP < mRewardsPending_Total; i_RP++)
		{
			mRewardsPending[i_RP] = null;
		}
		mRewardsPending_Total = 0;

		if (mSoulBindData != null)
		{
			for (int i_SB = 0; i_SB < mSoulBindData.Length; i_SB++)
			{
				mSoulBindData[i_SB].resetForNewGame();
			}
		}
	}
	/// <summary>
	/// Returns null for any index outside 0 to mRewardsPending_Total-1, including when no rewards
	/// are pending.
	/// </summary>
	public cReward getRewardsPendingSafe(int indexIn)
	{
		if (indexIn < 0 || indexIn >= mRewardsPending_Total) { return null; }
		return mRewardsPending[indexIn];
	}

	//-----
	//Functions - Delegator
	//-----
	/// <summary>
	/// Set type of player (main, player 2, AI companion, etc).
	/// </summary>
	public void setPlayerType(int typeIn)
	{
		mPlayerType = typeIn;
	}

	/// <summary>
	/// Set state of entity (in group, in benched, etc).
	/// Because Player does not have mLevelPlacementResultantState.
	/// </summary>
	public void setPlayerState(int stateIn)
	{
		mPlayerState = stateIn;
	}
	/// <summary>
	/// Query.
	/// </summary>
	public bool shouldBeOnMap()
	{
		// True for the active, waiting and not-yet-unlocked waiting states. Benched and inactive
		// players are not placed on the map.
		if ((mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY)
		|| (mPlayerState == cPlayerData.STATE_WAITING_ON_MAP)
		|| (mPlayerState == cPlayerData.STATE_WAITING_ON_MAP_NOTUNLOCKEDYET)) { return true; }

		return false;
	}
	/// <summary>
	/// Query.
	/// Result is a little more specific than the above(in GroupOnly).
	/// </summary>
	public bool shouldBeRespawned_InRespawnAllEntities(out bool shouldBeTeleported)
	{
		// Active and waiting players respawn with a teleport, and benched players respawn without
		// one. Not-yet-unlocked and inactive players do not respawn, which differs from
		// shouldBeOnMap for the not-yet-unlocked state.
		if ((mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY)
		|| (mPlayerState == cPlayerData.STATE_WAITING_ON_MAP))
		{
			shouldBeTeleported = true;
			return true;
		}

		if (mPlayerState == cPlayerData.STATE_BENCHED_AND_HIDDEN)
		{
			shouldBeTeleported = false;
			return true;
		}
		
		shouldBeTeleported = false;
		return false;
	}
	/// <summary>
	/// Query.
	/// </summary>
	public bool shouldBeCarriedOver_InLevelLoad()
	{
		// This and the queries that follow all test only STATE_ACTIVE_IN_PARTY. They are kept
		// separate so that each call site asks its own question.
		if (mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) { return true; }

		return false;
	}
	/// <summary>
	/// Query.
	/// Will assume used in CarriedOver.
	/// </summary>
	public bool shouldBeSetAtLevelStart_InLevelLoad()
	{
		if (mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) { return true; }

		return false;
	}
	/// <summary>
	/// Query.
	/// Will assume that Level is different.
	/// </summary>
	public bool shouldBeSetAtMapEntryPoint_InMapLoad()
	{
		if (mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) { return true; }

		return false;
	}
	/// <summary>
	/// Query.
	/// </summary>
	public bool shouldBeCarriedOver_InMapTeleport()
	{
		if (mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) { return true; }

		return false;
	}
	/// <summary>
	/// Query.
	/// </summary>
	public bool isInCurrentParty()
	{
		if (mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY) { return true; }

		return false;
	}
	//-----
	//Functions - Attributes
	//-----
	private void attribute_ResetToEmpty_ForLoading()
	{
		// Manual points go back to the new-game values, points found on the map and pending edits
		// go to zero, and totals equal the manual values.
		for (int i_a = 0; i_a < mAttribute_ManuallyAdded.Length; i_a++)
		{
			mAttribute_ManuallyAdded[i_a] = cGameSettings.ATTRIBUTE_NEWGAMEVAL[i_a];
			mAttribute_FoundByMap[i_a] = 0;
			mAttribute_CurrentlyEditing_PendingConfirm[i_a] = 0;
			mAttribute_Total[i_a] = mAttribute_ManuallyAdded[i_a];
		}
		mAttribute_PointsToSpend = 0; //Player Level Actually Represents Total + Points Spent
	}
	public void attribute_ResetCurrentlyEditingPoints()
	{
		// Drops unconfirmed edits, then recomputes spendable points so the refund shows at once.
		for (int i_a = 0; i_a < mAttribute_ManuallyAdded.Length; i_a++)
		{
			mAttribute_CurrentlyEditing_PendingConfirm[i_a] = 0;
		}
		attribute_RecalcPointsLeft();
	}
	public void attribute_RecalcTotals()
	{
		for (int i_a = 0; i_a < mAttribute_ManuallyAdded.Length; i_a++)
		{
			// Totals exclude pending edits, so the values being edited do not affect stats until
			// they are moved into the manual values.
			mAttribute_Total[i_a] = mAttribute_ManuallyAdded[i_a] + mAttribute_FoundByMap[i_a];
		}
	}
	public void attribute_RecalcPointsLeft()
	{
		// Gives 5 points per level plus the new-game total, minus manual and pending points. With
		// manual values still summing to ATTRIBUTE_NEWGAMEVAL_TOTAL, level 3 with one pending
		// point gives 15 - 1 = 14.
		mAttribute_PointsToSpend = (5 * mLevel) + cGameSettings.ATTRIBUTE_NEWGAMEVAL_TOTAL;

		for (int i_a = 0; i_a < mAttribute_ManuallyAdded.Length; i_a++)
		{
			mAttribute_PointsToSpend -= mAttribute_ManuallyAdded[i_a] + mAttribute_CurrentlyEditing_PendingConfirm[i_a]; 
		}
	}

	//-----
	//Functions - CreatureParty
	//-----
	public cEntity creatureParty_GetSafe(int indexIn)
	{
		// Returns null for any index outside the live range, not only for indexes beyond the
		// array.
		if ((indexIn < 0) || (indexIn >= mCreatureParty_EntityList_Total)) { return null; }

		return mCreatureParty_EntityList[indexIn];
	}
	public void creatureParty_Add(cEntity e)
	{
		// Grows the array by 5 when it is full, for example from 5 to 10. Existing entries keep
		// their indexes.
		if (mCreatureParty_EntityList_Total >= mCreatureParty_EntityList.Length)
		{
			Array.Resize(ref mCreatureParty_EntityList, mCreatureParty_EntityList.Length + 5);
		}

		mCreatureParty_EntityList[mCreatureParty_EntityList_Total] = e;
		// Points the creature back at this player's entity as its party leader.
		e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader = mLinkedEntity;
		mCreatureParty_EntityList_Total++;
	}
	/// <summary>
	/// Removes only the first match and shifts later entries left to keep the list packed. The
	/// freed tail slot is set to null. Nothing changes if the entity is not found, and the
	/// creature's leader reference is left as it is.
	/// </summary>
	public void creatureParty_RemoveAndBump_FromGameChangerOnly(cEntity e)
	{
		for (int i_rem = 0; i_rem < mCreatureParty_EntityList_Total; i_rem++)
		{
			if (mCreatureParty_EntityList[i_rem] == e)
			{
				for (int i_shift = i_rem; i_shift < mCreatureParty_EntityList_Total - 1; i_shift++)
				{
					mCreatureParty_EntityList[i_shift] = mCreatureParty_EntityList[i_shift + 1];
				}
				mCreatureParty_EntityList_Total--;
				mCreatureParty_EntityList[mCreatureParty_EntityList_Total] = null;

				return;
			}
		}
	}
	public cCreatureParty creatureParty_Storage_GetSafe(int indexIn)
	{
		if ((indexIn < 0) || (indexIn >= mCreatureParty_Storage_Total)) { return null; }

		return mCreatureParty_Storage[indexIn];
	}
	/// <summary>
	/// Works like creatureParty_Add, but the leader is set on the cCreatureParty itself.
	/// </summary>
	public void creatureParty_Storage_Add(cCreatureParty c)
	{
		if (mCreatureParty_Storage_Total >= mCreatureParty_Storage.Length)
		{
			Array.Resize(ref mCreatureParty_Storage, mCreatureParty_Storage.Length + 5);
		}

		mCreatureParty_Storage[mCreatureParty_Storage_Total] = c;
		c.mCreatureParty_BelongToPartyLeader = mLinkedEntity;
		mCreatureParty_Storage_Total++;
	}
	/// <summary>
	/// Works like the entity list removal: first match only, shift left, null the tail slot, and no
	/// change if the party is not found.
	/// </summary>
	public void creatureParty_Storage_RemoveAndBump_FromGameChangerOnly(cCreatureParty c)
	{
		for (int i_rem = 0; i_rem < mCreatureParty_Storage_Total; i_rem++)
		{
			if (mCreatureParty_Storage[i_rem] == c)
			{
				for (int i_shift = i_rem; i_shift < mCreatureParty_Storage_Total - 1; i_shift++)
				{
					mCreatureParty_Storage[i_shift] = mCreatureParty_Storage[i_shift + 1];
				}
				mCreatureParty_Storage_Total--;
				mCreatureParty_Storage[mCreatureParty_Storage_Total] = null;

				return;
			}
		}
	}
	//-----
	//Functions - Equipment
	//-----
	public bool equip_HasWeapon_Slow()
	{
		// Checks the main weapon slot first. A negative secondary index means the table has no
		// secondary slot, so that slot is skipped.
		if ((mEquipSlot[DBEquipSlot.mEquipSlotIndex_Weapon_Main].mItem != null)
		&& (mEquipSlot[DBEquipSlot.mEquipSlotIndex_Weapon_Main].mItem.mItemData.isWeapon())) { return true; }

		if (DBEquipSlot.mEquipSlotIndex_Weapon_Secondary >= 0)
		{
			if ((mEquipSlot[DBEquipSlot.mEquipSlotIndex_Weapon_Secondary].mItem != null)
			&& (mEquipSlot[DBEquipSlot.mEquipSlotIndex_Weapon_Secondary].mItem.mItemData.isWeapon())) { return true; }
		}

		return false;
	}

	/// <summary>
	/// Compares item data by reference across every slot, so any item built from the same data
	/// counts as equipped.
	/// </summary>
	public bool equip_GetIsEquipped(cItemData itemDataIn)
	{
		for (int i_eq = 0; i_eq < mEquipSlot.Length; i_eq++)
		{
			if ((mEquipSlot[i_eq].mItem != null) && (mEquipSlot[i_eq].mItem.mItemData == itemDataIn))
			{
				return true;
			}
		}
		return false;
	}
	private void equip_ResetToEmpty_ForLoading()
	{
		for (int i = 0; i < mEquipSlot.Length; i++)
		{
			mEquipSlot[i].reset();
		}
	}
	public void recalcAsPlayer()
	{
		// Tells the main smart-box window to resync before the stats change. Each link in the
		// chain is checked, so entities without a player window skip this.
		if ((mLinkedEntity.mControlledByPlayer != null) && (mLinkedEntity.mControlledByPlayer.mPlayerWindow != null) && (mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_SmartBoxMain != null))
		{
			mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}

		// Totals must be rebuilt before points are counted and before attribute index 1 is used
		// for movement speed below.
		attribute_RecalcTotals();
		attribute_RecalcPointsLeft();

		mAI_HasRangedAttack_FullyRanged = false;
		bool mHasMelee = false;

		// Every derived value is reset before the ability, attribute, equipment and skill passes
		// add to it again.
		mElementStats_Attack.reset();
		mElementStats_Defence.reset();
		
		mBuff_Ability_HPMult = 1.0f;
		mBuff_Ability_Creature_CapturingMult = 1.0f;
		mBuff_Ability_Creature_RaisingMult = 1.0f;
		mBuff_Ability_CraftmanshipMult = 1.0f;

		mBuff_Spell_AttackMult_FromBuild = 1.0f;
		mBuff_Spell_AttackMult_FromStatusOrEquip = 1.0f;
		mBuff_Spell_RestorativeMult_FromBuild = 1.0f;

		mBuff_StealthValue = 0f;
		mBuff_EXPGainMult = 1.0f;
		mBuff_SkillEXPGainMult = 1.0f;
		mAutoIdentifyItems = false;
		mAllowHitFriendlyNPCs = false;

		mEquipBuffTotal_HPMult = 1.0f;
		mEquipment_PercentageOfArmour_Agile = 0;
		mEquipment_PercentageOfArmour_Heavy = 0;
		mEquipment_PercentageOfArmour_Magic = 0;

		cItemData itemDataToByPass = null;
		cItem itemToByPass = null;

		mCurrentWeapon_ResolvedProjectileDataContainer = null;
		mCurrentWeaponHitData.reset_FromPlayerRecalc();
		mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST.reset_FromPlayerRecalc();

		bool hasMainWeapon = false;
		bool hasSecondaryWeapon = false;
		bool hasSecondaryWeapon_AllowDualOrShieldSkillReq = true;

		//Soulbind - Reset to false
		if (mSoulBindData != null)
		{
			// Every soul-bind flag is cleared first, so only items still equipped are flagged
			// again in the equipment loop.
			for (int i_cur = 0; i_cur < mSoulBindData.Length; i_cur++)
			{
				mSoulBindData[i_cur].mCurrentlyHasThisEquipped = false;
			}
		}

		//Ability Hooks
		for (int i = 0; i < DBAbility.mTotal; i++)
		{
			// Only unlocked passive abilities count, and each adds its potency to its multiplier.
			// An unlocked movement-speed passive of 0.05 adds 0.05 to the entity's movement speed.
			if ((DBAbility.mData[i].mBaseType == cAbilityData.TYPE_PASSIVE) && (!mAbilityLocked[i]))
			{
				switch (DBAbility.mData[i].mSubType)
				{
					case cAbilityData.PASS_I_PLAYER_MAXHPMULT:
					{
						mBuff_Ability_HPMult += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_PHYSICALATTACKMULT:
					{
						mElementStats_Attack.mStat_MULT[DBElementTQ.rPhysical.mIndexInDatabase] += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_PHYSICALDEFENCEMULT:
					{
						mElementStats_Defence.mStat_MULT[DBElementTQ.rPhysical.mIndexInDatabase] += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_MOVEMENTSPEEDMULT:
					{
						mLinkedEntity.mBuff_MovementSpeed += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_CAPTURINGMULT:
					{
						mBuff_Ability_Creature_CapturingMult += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_RAISINGMULT:
					{
						mBuff_Ability_Creature_RaisingMult += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_CRAFTINGMULT:
					{
						mBuff_Ability_CraftmanshipMult += DBAbility.mData[i].mPotency;
					} break;
					case cAbilityData.PASS_I_PLAYER_AUTOIDENTIFYITEM:
					{
						mAutoIdentifyItems = true;
					} break;
				}
			}
		}

		//Attribute Translations
		mLinkedEntity.mBuff_MovementSpeed += mAttribute_Total[1] * cGameSettings.PLAYER_MOVEMENT_MULTFROMDEX;

		// With no weapon in either weapon slot, physical attack is set to a flat 10.
		if (!equip_HasWeapon_Slow()) { mElementStats_Attack.mStat[DBElementTQ.rPhysical.mIndexInDatabase] = 10f; }
		//--
		//Equipment Hooks
		for (int i_e = 0; i_e < DBEquipSlot.mTotal; i_e++)
		{
			// Slots are visited in DBEquipSlot index order, and empty slots and items without data
			// are skipped.
			if ((mEquipSlot[i_e].mItem != null) && (mEquipSlot[i_e].mItem.mItemData != null))
			{
				//PreSet
				hasMainWeapon = false;
				hasSecondaryWeapon = false;
				hasSecondaryWeapon_AllowDualOrShieldSkillReq = true;

				//Find Item
				itemDataToByPass = mEquipSlot[i_e].mItem.mItemData;

				//Find Item Upgrade
				itemToByPass = mEquipSlot[i_e].mItem;

				//Soulbind Broadcast
				if ((mSoulBindData != null) && (mEquipSlot[i_e].mItem.mItemData.mSoulBound_Reward != null))
				{
					// Marks this item's soul-bind entry as equipped, using the item's index into
					// mSoulBindData.
					mSoulBindData[mEquipSlot[i_e].mItem.mItemData.mSoulBound_IndexInArray].mCurrentlyHasThisEquipped = true;
				}

				//Weapon Stuff.
				if (DBEquipSlot.mData[i_e].mWeapon_IsMain && itemDataToByPass.isWeapon())
				{
					hasMainWeapon = true;
					mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn = itemDataToByPass;
					mCurrentWeapon_ResolvedProjectileDataContainer = itemDataToByPass.mCombat_BaseProjectileDataContainer;

					//Set Reticule Color.
					if ((mLinkedEntity.mControlledByPlayer != null) && (mLinkedEntity.mControlledByPlayer.mPlayerHitDirectionObject != null) && (itemDataToByPass.mSkillData != null))
					{
						mLinkedEntity.mControlledByPlayer.mPlayerHitDirectionObject.setColor(itemDataToByPass.mSkillData.mColor_Weapon_Equipped_TargetReticuleColor);
					}

					//Legacy Code.
					if (itemDataToByPass.mWeapon_IsRanged) { mAI_HasRangedAttack_FullyRanged = true; }
					else { mHasMelee = true; }
				}
				else if (DBEquipSlot.mData[i_e].mWeapon_IsSecondary && itemDataToByPass.isWeapon())
				{
					// A two-handed weapon in the secondary slot takes the main weapon's place in
					// the hit data and the projectile container.
					if (itemDataToByPass.mWeapon_Is2H)
					{
						hasMainWeapon = true;
						mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn = itemDataToByPass;
						mCurrentWeapon_ResolvedProjectileDataContainer = itemDataToByPass.mCombat_BaseProjectileDataContainer;
					}
					else
					{
						hasSecondaryWeapon = true;
						mCurrentWeaponHitData.mWeapon_Secondary.mItemDataBasedOn = itemDataToByPass;

						// A one-handed secondary weapon keeps its own container if none is set
						// yet. Otherwise it switches to a dual-wielding container: the ranged main
						// weapon's if the main weapon is ranged, else its own. The result depends
						// on which slot has the lower index.
						if (mCurrentWeapon_ResolvedProjectileDataContainer == null) { mCurrentWeapon_ResolvedProjectileDataContainer = itemDataToByPass.mCombat_BaseProjectileDataContainer; }
						else
						{
							if ((mCurrentWeaponHitData.mWeapon_Main != null) && (mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn != null) && (mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn.mWeapon_IsRanged))
							{
								mCurrentWeapon_ResolvedProjectileDataContainer = mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn.mCombat_BaseProjectileDataContainer_WhenDualWielding;
							}
							else
							{
								mCurrentWeapon_ResolvedProjectileDataContainer = itemDataToByPass.mCombat_BaseProjectileDataContainer_WhenDualWielding;
							}
						}
					}

					//Set Reticule Color.
					if ((mLinkedEntity.mControlledByPlayer != null) && (mLinkedEntity.mControlledByPlayer.mPlayerHitDirectionObject != null) && (itemDataToByPass.mSkillData != null))
					{
						mLinkedEntity.mControlledByPlayer.mPlayerHitDirectionObject.setColor(itemDataToByPass.mSkillData.mColor_Weapon_Equipped_TargetReticuleColor);
					}

					//Legacy Code.
					if (itemDataToByPass.mWeapon_IsRanged) { mAI_HasRangedAttack_FullyRanged = true; }
					else { mHasMelee = true; }
				}
				//Secondary Weapon Skill Check.
				if (DBEquipSlot.mData[i_e].mRelyOnOtherEquipSlotData != null)
				{
					//Ammo Check.
					if ((mEquipSlot[DBEquipSlot.mData[i_e].mRelyOnOtherEquipSlotData.mIndexInDatabase].mItem != null) && 
					(mEquipSlot[DBEquipSlot.mData[i_e].mRelyOnOtherEquipSlotData.mIndexInDatabase].mItem.mItemData.mSkillData == DBEquipSlot.mData[i_e].mRelyOnOtherEquipSlotData_MustHaveThisItemSkillEquipped))
					{
						hasSecondaryWeapon_AllowDualOrShieldSkillReq = true;

						if (itemDataToByPass.mBaseType == cItemData.mTYPE_AMMO) { mCurrentWeaponHitData.mWeapon_Main.mItemDataAmmo = itemDataToByPass; }

					}
					else
					{
						hasSecondaryWeapon_AllowDualOrShieldSkillReq = false;
					}
				}
				//-

				if (hasSecondaryWeapon_AllowDualOrShieldSkillReq)
				{
					for (int i_sub = 0; i_sub < itemDataToByPass.mBuffTotal; i_sub++)
					{
						// Every buff goes to the entity. Weapon-attack buffs also go to the hit
						// data for weapons, with isBaseAttack true only for the item data's own
						// buffs.
						mLinkedEntity.recalc_CalcFromBuff(itemDataToByPass.mBuff[i_sub], itemDataToByPass.isWeapon());

						if ((hasMainWeapon || hasSecondaryWeapon))
						{
							recalcAsPlayer_AddWeaponAttackBuff(itemDataToByPass.mBuff[i_sub], itemDataToByPass, hasMainWeapon, true);
						}

						if (itemDataToByPass.mBuff[i_sub].mActionOnHit != null)
						{
							if ((hasMainWeapon || hasSecondaryWeapon))
							{
								mCurrentWeaponHitData.addOnHitAction(itemDataToByPass.mBuff[i_sub].mActionOnHit, hasMainWeapon);
							}
						}
					}

					//Unique
					if (itemToByPass.mUnique_Buffs != null)
					{
						for (int i_sub = 0; i_sub < itemToByPass.mUnique_Buffs.Length; i_sub++)
						{
							mLinkedEntity.recalc_CalcFromBuff(itemToByPass.mUnique_Buffs[i_sub], itemDataToByPass.isWeapon());

							if ((hasMainWeapon || hasSecondaryWeapon))
							{
								recalcAsPlayer_AddWeaponAttackBuff(itemToByPass.mUnique_Buffs[i_sub], itemDataToByPass, hasMainWeapon, false);
							}

							if (itemToByPass.mUnique_Buffs[i_sub].mActionOnHit != null)
							{
								if ((hasMainWeapon || hasSecondaryWeapon))
								{
									mCurrentWeaponHitData.addOnHitAction(itemToByPass.mUnique_Buffs[i_sub].mActionOnHit, hasMainWeapon);
								}
							}
						}
					}

					// Each armour piece counts 1 toward its subtype, and the total is turned into
					// a share after the loop.
					switch (itemDataToByPass.mSubType)
					{
						case cItemData.mSUBTYPE_ARMOUR_AGILE: { mEquipment_PercentageOfArmour_Agile += 1f; } break;
						case cItemData.mSUBTYPE_ARMOUR_HEAVY: { mEquipment_PercentageOfArmour_Heavy += 1f; } break;
						case cItemData.mSUBTYPE_ARMOUR_MAGIC: { mEquipment_PercentageOfArmour_Magic += 1f; } break;
					}
				}
			}
		}

		//Reset for Junior Ranger
		if (mAI_HasRangedAttack_FullyRanged && mHasMelee) { mAI_HasRangedAttack_FullyRanged = false; }

		//Reset Hit Radicle
		if ((mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn == null) && (mCurrentWeaponHitData.mWeapon_Secondary.mItemDataBasedOn == null))
		{
			if ((mLinkedEntity.mControlledByPlayer != null) && (mLinkedEntity.mControlledByPlayer.mPlayerHitDirectionObject != null))
			{
				mLinkedEntity.mControlledByPlayer.mPlayerHitDirectionObject.setColor(cColor.mColor_White);
			}
		}

		//PercentageOfArmour Broadcasting
		mEquipment_PercentageOfArmour_Agile /= 6f;
		mEquipment_PercentageOfArmour_Heavy /= 6f;
		mEquipment_PercentageOfArmour_Magic /= 6f;

		//Heavy Speed Penalty
		mLinkedEntity.mBuff_MovementSpeed -= mEquipment_PercentageOfArmour_Heavy * 0.16f;

		//Recalc Spell Mults
		//Note - Not clean design but...
		cFormulaManagerTQ.calc_SpellMults(this);
		
		//Skill Translations
		mElementStats_Defence.mStat[DBElementTQ.rPhysical.mIndexInDatabase] += mSkill[DBSkillTQ.rDefensivePhysical.mIndexInDatabase].mLevel * 0.1f;
		mElementStats_Defence.mStat[DBElementTQ.rMagical.mIndexInDatabase] += mSkill[DBSkillTQ.rDefensiveMagical.mIndexInDatabase].mLevel * 0.1f;
		mBuff_Ability_Creature_RaisingMult += mSkill[DBSkillTQ.rMonster_Rearing.mIndexInDatabase].mLevel * 0.02f;

		//Calc Birdseye Stats
		cFormulaManagerTQ.calcTHP_Player(mLinkedEntity);
		cFormulaManagerTQ.calcTMP_Player(this);
		cFormulaManagerTQ.calcTSP_Player(this);

		//Calc Score Statistics
		mEXPTNL = cFormulaManager.mInstance.calcEXPTNL(this);

		// Each skill's EXP-to-next-level is recomputed, since it can depend on this player's
		// current values.
		for (int i_s = 0; i_s < mSkill.Length; i_s++)
		{
			mSkill[i_s].mEXPTNL = cFormulaManager.mInstance.calcSkillEXPTNL(this, mSkill[i_s]);
		}

		//Mount Sync
		if (mLinkedEntity.isInMount())
		{
			// A mounted entity's Spine graphic is resynced to the recalculated entity.
			cGameChangerTQ.mount_SyncSpineGraphicToEntity(mLinkedEntity.mExtension_Mount.mCurrentMount, mLinkedEntity);
		}
	}

	/// <summary>
	/// A base weapon attack adds amount * (1 + attribute share + skill share) to the element stat.
	/// With amount 20, an attribute share of 0.25 and a skill share of 0.1, that gives 27. An
	/// additional weapon attack adds its amount to the element's multiplier instead. Any other buff
	/// type is ignored here.
	/// </summary>
	private void recalcAsPlayer_AddWeaponAttackBuff(cBuff b, cItemData itemDataIn, bool isMainWeapon, bool isBaseAttack)
	{
		if (b.mType == cBuff.mTYPE_WEAPONATTACK_BASE)
		{
			float contribution_Attributes = cFormulaManagerTQ.towardsAttack_Attributes_MeleeAndRanged_ItemBasedAttack_CalcAttributesContribution(this, itemDataIn, DBElement.getSafe(b.mCustomInt1));
			float contribution_Skill = isBaseAttack ? cFormulaManagerTQ.towardsAttack_Attributes_MeleeAndRanged_ItemBasedAttack_CalcSkillContribution(this, itemDataIn) : 0f;

			mCurrentWeaponHitData.addElementStat(b.mCustomInt1, b.mAmount * (1.0f + contribution_Attributes + contribution_Skill), isMainWeapon);
		}
		else if (b.mType == cBuff.mTYPE_WEAPONATTACK_ADDITIONAL)
		{
			mCurrentWeaponHitData.addElementStat_MULT(b.mCustomInt1, b.mAmount, isMainWeapon);
		}
	}

	//-----
	//Functions - Skill
	//-----
	private void skill_ResetToEmpty_ForLoading()
	{	
		for (int i = 0; i < mSkill.Length; i++)
		{
			mSkill[i].reset();
		}
	}

	//-----
	//Functions - Sprint
	//-----
	public void sprintRequest()
	{
		// Dead entities cannot request a sprint. Because the flag is cleared on every
		// sprint_Update, callers must request again each tick to keep sprinting.
		if (mLinkedEntity.mIsDead) { return; }

		mSprint_Active_StillRequesting = true;
	}
	public void sprint_SetActive_DontUseThisForRequests(bool valIn)
	{
		mSprint_Active = valIn;
		// Turning sprint on does not touch the request flag, while turning it off always clears
		// it.
		mSprint_CurrentMult = valIn ? cGameSettings.PLAYER_MOVEMENT_SPEEDMULT_SPRINT : 1f;

		//Only set to false when the Buff is finished with it, when you run out.
		//Don't set to false when u are just cancelling. How do you know if you have requested? Do this in the client instead.
		if (!valIn)
		{
			mSprint_Active_StillRequesting = false;
		}
	}
	public void sprint_Update()
	{
		// If sprint is on, it stays on only while it is requested and still allowed, and it drains
		// SP while on. If sprint is off, a request starts it only when sprint_CanSprint allows it.
		if (mSprint_Active) //Is Previously on
		{
			if (!sprint_CanSprint()) { mSprint_Active_StillRequesting = false; }

			if (!mSprint_Active_StillRequesting) //Request turn off.
			{
				sprint_SetActive_DontUseThisForRequests(false);
			}
			else
			{
				// Drains 20 SP per second. It scales by Time.deltaTime, not by the delta passed to
				// update_Fixed.
				cGameChanger.modifySP(mLinkedEntity, Time.deltaTime * -20f);
			}
		}
		else if (mSprint_Active_StillRequesting) //Is Not Previously On, BUT requesting to be on
		{
			if (sprint_CanSprint())
			{
				//Turn on
				sprint_SetActive_DontUseThisForRequests(true);
			}
		}

		mSprint_Active_StillRequesting = false;
	}
	public bool sprint_CanSprint()
	{
		// Starting a sprint needs more than 10 SP, while continuing needs only more than 0. At 5
		// SP a running sprint goes on, but a new one cannot start.
		if (cGameSettings.RULE_ENTITY_CANSPRINT && (mStatSP > 0f))
		{
			if (mSprint_Active || (mStatSP > 10f))
			{
				// The entity must also be alive, player-controlled, moving with nonzero input, not
				// mounted, and not submerged deeply enough to cancel sprinting.
				if (!mLinkedEntity.mIsDead && (mLinkedEntity.mControlledByPlayer != null) && (mLinkedEntity.mControlledByPlayer.mInputManager_Mem.mMovementVector.magnitude > 0f) && (!mLinkedEntity.isInMount())
				&& !mLinkedEntity.submerge_IsSubmerged_EnoughToCancelSprint())
				{
					return true;
				}
			}
		}

		return false;
	}

	//-----
	//Functions - Cooldown
	//-----
	private void cooldown_ResetToEmpty_ForLoading()
	{	
		for (int i = 0; i < mCooldown_TimeLeft.Length; i++)
		{
			mCooldown_TimeLeft[i] = 0f;
		}
		mCooldown_IsActive = false;
	}
	public bool cooldown_IsReady(int itemDataIndexIn)
	{
		// A timer at or below zero counts as ready. Timers can go negative, because
		// cooldown_Update does not clamp them.
		return (mCooldown_TimeLeft[itemDataIndexIn] <= 0f);
	}
	public void cooldown_Set(int itemDataIndexIn, float cooldownMSIn)
	{
		mCooldown_TimeLeft[itemDataIndexIn] = cooldownMSIn;
		mCooldown_IsActive = true;

		// Setting index 7 raises the bound to 8 if it was lower, so the update loop covers indexes
		// 0 to 7.
		if (itemDataIndexIn >= mCooldown_HighestActiveCooldownFound) { mCooldown_HighestActiveCooldownFound = itemDataIndexIn + 1; }
	}
	public void cooldown_Update(float deltaIn)
	{
		//Ability Cooldown Update.
		for (int i = 0; i < mAbilityCooldown_TimeLeft.Length; i++)
		{
			// Ability cooldowns tick by Time.deltaTime even while no item cooldown is active, and
			// they are clamped at 0.
			if (mAbilityCooldown_TimeLeft[i] > 0)
			{
				mAbilityCooldown_TimeLeft[i] -= Time.deltaTime;
				if (mAbilityCooldown_TimeLeft[i] < 0) { mAbilityCooldown_TimeLeft[i] = 0; }
			}
		}

		//Item/Potion Cooloffs
		if (!mCooldown_IsActive) { return; }

		bool cooldownStillActive = false;
		// A timer that drops below zero this tick still marks the set as active. The flag only
		// turns false on the next tick, when no timer is above zero.
		for (int i = 0; i < mCooldown_HighestActiveCooldownFound; i++)
		{
			if (mCooldown_TimeLeft[i] > 0)
			{
				mCooldown_TimeLeft[i] -= deltaIn;
				cooldownStillActive = true;
			}
		}
		mCooldown_IsActive = cooldownStillActive;
	}

	//-----
	//Functions - UPDATE
	//-----
	public void update_Fixed(float deltaIn)
	{
		// Cooldowns, the movement timer, sprint, interaction and respawn immortality advance in
		// this order on each fixed update.
		cooldown_Update(deltaIn);

		//Misc
		if (mTimeSinceLastMoved < 10f)
		{
			mTimeSinceLastMoved += deltaIn;
		}

		sprint_Update();

		if (mInteractionManager != null)
		{
			mInteractionManager.updateManual();
		}
	
		// Counts down until the value is no longer above zero, so it can end slightly negative.
		if (mImmortalAfterRespawn > 0) { mImmortalAfterRespawn -= deltaIn; }

		//Soulbind ProgressBoom
		if ((cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_5000ms()) && (mSoulBindData != null))
		{
			for (int i = 0; i < mSoulBindData.Length; i++)
			{
				mSoulBindData[i].update_Every5S();
			}
		}
	}
}

/// <summary>
/// Holds progress toward completing one soul-bound item for one player. It advances only while the
/// item is equipped and its reward has not yet been given.
/// </summary>
public class cSoulBindData
{
	public float mProgress;
	public bool mHasGivenReward;
	public cItemData mLinkedItemData;
	public cPlayerData mLinkedPlayerData;
	public bool mCurrentlyHasThisEquipped;

	public cSoulBindData(cPlayerData p, cItemData i)
	{
		mLinkedPlayerData = p;
		mLinkedItemData = i;
	}
	public void resetForNewGame()
	{
		mProgress = 0;
		mHasGivenReward = false;
		mCurrentlyHasThisEquipped = false;
	}
	public void update_Every5S()
	{
		// Does nothing while the item is unequipped, once the reward is given, or when there is no
		// linked item data.
		if (!mCurrentlyHasThisEquipped || mHasGivenReward || (mLinkedItemData == null)) { return; }
		//Increment
		mProgress += Time.deltaTime * cGameTimer.mTimerMult_Player * 0.24f * mLinkedItemData.mSoulBound_ProgressSpeedMult * cFormulaManagerTQ.soulBind_CalcIntBonus(mLinkedPlayerData);

		// Completion is handed to cGameChanger, and this method does not set mHasGivenReward
		// itself.
		if (mProgress >= 1f) { cGameChanger.soulBind_ProcessComplete(mLinkedPlayerData, this, mLinkedItemData, true); }

		//Sync Window
		if ((mLinkedPlayerData.mLinkedEntity.mControlledByPlayer != null) && (mLinkedPlayerData.mLinkedEntity.mControlledByPlayer.mPlayerWindow != null) && (mLinkedPlayerData.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_SmartBoxMain != null))
		{
			mLinkedPlayerData.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}
	}

	/// <summary>
	/// Writes progress as a float and then the reward flag. parseFromString must read them back in
	/// the same order.
	/// </summary>
	public void toSaveString(BinaryWriter writer)
	{
		writer.Write(mProgress);
		writer.Write(mHasGivenReward);
	}

	/// <summary>
	/// Returns false if either read throws. A progress value read before the failure is kept.
	/// </summary>
	public bool parseFromString(BinaryReader reader)
	{
		try
		{
			mProgress = reader.ReadSingle();
			mHasGivenReward = reader.ReadBoolean();
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}
}
