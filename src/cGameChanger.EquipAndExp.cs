/*
 * Static game-rule actions of the partial cGameChanger class that handle reviving, starting
 * dialogue, the dragon wing return trip, elemental damage, enchanting, equipping and experience.
 * Several methods walk cGameSaveManager.mPlayerEntitiesInGameSave to sync or affect every player
 * entity, and exp_Give uses the shared mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS array as
 * scratch space. Enchanting runs in stages: enchant_RequestWindow opens the window with a gem,
 * enchant_RequestConfirm validates and may ask yes/no, enchant_RequestFinallyPerform moves gem
 * buffs onto the target and stores it in mItem_CurrentlyEnchanting, and
 * enchant_RequestFinallyPerform_ShowConfirmation reads that field later. Equipping keeps
 * item.mEquippedToSlot and the entity's mEquipSlot array pointing at each other, with -1 meaning
 * unequipped, and then refreshes Spine skins, stats and inventory GUI.
 */
using System;
using UnityEngine;

public partial class cGameChanger
{
	/// <summary>
	/// Revives a player entity. HP becomes recoverAmount times total HP, while MP and SP are always
	/// refilled to full; recoverAmount 0.5 with 200 total HP gives 100 HP. mImmortalAfterRespawn is
	/// set to 2.5, the dead animation is cleared and the GUI is resynced.
	/// </summary>
	static void death_RespawnPlayerEntity(cEntity e, bool showMessage, float recoverAmount = 1f, bool syncOtherPlayersGUI = true) 
	{
		e.resetFromRespawn(recoverAmount);
		// Stats are recalculated before HP is set, so mStatTHP reflects current equipment and
		// buffs when it is scaled.
		e.recalc_Entity();
		e.mStatHP_ = e.mStatTHP * recoverAmount;
		e.mPlayerData.mStatMP = e.mPlayerData.mStatTMP * 1f;
		e.mPlayerData.mStatSP = e.mPlayerData.mStatTSP * 1f;
		e.mPlayerData.mImmortalAfterRespawn = 2.5f;
		e.animation_SetDead(false);
		e.syncPlayer_EntityNameAndHPBarFromChange();
		
		if (e.mControlledByPlayer != null)
			e.mControlledByPlayer.mPlayerWindow.sync_SyncAllPlayerWindows_Everything(); 
			
		// Other active, player-controlled entities get their companion-state view refreshed. The
		// revived entity itself is skipped.
		if (syncOtherPlayersGUI)
			for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
			{
				if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null &&
				cGameSaveManager.mPlayerEntitiesInGameSave[i] != e &&
				cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == DBCharacterState.mEntityState_Active &&
				cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer != null &&
				cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer.mPlayerWindow != null)
					cGameSaveManager.mPlayerEntitiesInGameSave[i].mControlledByPlayer.mPlayerWindow.sync_FromCompanionStateChanged(false); 
			}
				
		
		e.syncPlayer_EntityNameAndHPBarFromChange(); 
	
		if (showMessage)
			cVisualLogManager.addGeneric(cLanguage.companion_Revived(e.mPlayerData));
	}
	
	
	/// <summary>
	/// Marks a character active and starts its just-revived countdown. A linked placeholder is set
	/// to full HP regardless of recoverAmountIn, which only reaches a live entity. With a live
	/// entity, that entity is reset and renamed. Without one, the character and placeholder are
	/// sent back to the new-game default position. A character with no placeholder only has its
	/// position reset. Points of interest in its region are notified at the end.
	/// </summary>
	public static void death_RespawnCharacter(cCharacterData c, float recoverAmountIn = 1f)
	{ 
		c.mEntityState_Current = DBCharacterState.mEntityState_Active;
		c.mJustRevived_TimeLeftTillFullyComeToTerms = cGameSettings.CHARACTER_JUSTRESPAWNED_TIMETOCOMETOTERMS;
				
		if (c.mLinkedPlaceholder != null)
		{
			c.mLinkedPlaceholder.mCurrentState = c.mEntityState_Current;
			c.mLinkedPlaceholder.mCurrentHP = c.mLinkedPlaceholder.mEntityData.mStatTHP;	
			
			if (c.mLinkedPlaceholder.mLinkedEntity != null)
			{
				c.mLinkedPlaceholder.mLinkedEntity.resetFromRespawn(recoverAmountIn);
				c.mLinkedPlaceholder.mLinkedEntity.recalc_Entity();
				c.mLinkedPlaceholder.mLinkedEntity.animation_SetDead(false);
				if (c.mLinkedPlaceholder.mLinkedEntity.mEntityName != null)
					c.mLinkedPlaceholder.mLinkedEntity.mEntityName.setText(ref c.mName, c.mLinkedPlaceholder.mLinkedEntity);
			}
			else 
			{
				// With no live entity to reset, both the character and its placeholder are
				// returned to the default map position so they stay in agreement.
				c.mMapPosition_Current_.set(c.mMapPosition_NewGameDefault);
				c.mLinkedPlaceholder.mMapPosition.set(c.mMapPosition_NewGameDefault);
			}
			
			
		}
		else
			c.mMapPosition_Current_.set(c.mMapPosition_NewGameDefault);
		
		poi_NotifyCharacterStateChanged(c, c.mBelongsToRegion);
	}
	
	/// <summary>
	/// Parties flagged as temporarily not in game are ignored. The state is set to active before
	/// the leader check, so a party with no leader ends up active, but its entity is not moved or
	/// reset. Otherwise the entity is optionally teleported to the leader's tile, reset, and given
	/// recoverAmount times total HP.
	/// </summary>
	public static void death_RespawnCreatureParty(cCreatureParty c, bool showMessage, float recoverAmount = 1f, bool sendToLeaderPos = true)
	{
		if (c.mTemporariliyNotInGame)
		return;
		
		c.mEntityState_Current = DBCharacterState.mEntityState_Active;
		
		
		
		cEntity leader = c.mCreatureParty_BelongToPartyLeader;
		if (leader == null) return;
		
		if (sendToLeaderPos)
			teleport_SendEntityTo(c.mLinkedEntity, leader.mMapPosition.mX, leader.mMapPosition.mY);
			
			
		
		
		c.mLinkedEntity.resetFromRespawn(recoverAmount);
		c.mLinkedEntity.recalc_Entity();
		// Same example as player respawn: 0.5 of a 300 total HP creature leaves it at 150 HP.
		c.mLinkedEntity.mStatHP_ = c.mLinkedEntity.mStatTHP * recoverAmount;
		
		c.mLinkedEntity.animation_SetDead(false);
		c.mLinkedEntity.entityName_SyncToCreatureName();
		// The map HP bar is refreshed with the new current and total HP so it does not keep
		// showing the dead value.
		c.mLinkedEntity.mapHPBar_Get(true).set(c.mLinkedEntity.mStatHP_, c.mLinkedEntity.mStatTHP);
	
		creatureParty_SyncGUI(c.mLinkedEntity);
		
		if (showMessage)
			cVisualLogManager.addGeneric(cLanguage.creature_Revived(c));
	}

	/// <summary>
	/// Only entities with a placeholder are reset. Any other entity is left unchanged.
	/// </summary>
	public static void death_RespawnGenericEntity(cEntity e)
	{
		if (e.mLinkedPlaceholder != null)
			e.mLinkedPlaceholder.resetFromRespawn();
	}

	/// <summary>
	/// Starts dialogue between player p and a character. In two-player mode, if the other player is
	/// active with windows open, p is redirected to the shop the other player already has open with
	/// this same character, or to the bank when the other player has a bank open and this is a
	/// banker. Any other case shows a busy message and no dialogue starts.
	/// </summary>
	public static void dialogue_ReqestFromInteraction(cPlayer p, cCharacterData talkingToCharacter, cDia dialogueOverrideIn = null)
	{
		if (cPlayer.m2PlayerModeActive)
		{
			cPlayer pOther = cPlayer.getOtherPlayer(p);
			
			if (pOther != null &&
			pOther.mIsActive_ &&
			pOther.mPlayerWindow.mAreAnyPlayerWindowsOpen)
			{
				if (pOther.mPlayerWindow != null && pOther.mPlayerWindow.mWindow_Shop != null && pOther.mPlayerWindow.mWindow_Shop.mIsActive && pOther.mPlayerWindow.mWindow_Shop.mSourcedFromCharacter == talkingToCharacter)
				{
					shop_Request(pOther.mPlayerWindow.mWindow_Shop.mCurrentlySyncedShopData, p, talkingToCharacter);
					return;
				}
				else if (pOther.mPlayerWindow != null && pOther.mPlayerWindow.mWindow_Inventory_Other != null && pOther.mPlayerWindow.mWindow_Inventory_Other.mIsActive && pOther.mPlayerWindow.mWindow_Inventory_Other.mCurrentSyncedInventory != null && pOther.mPlayerWindow.mWindow_Inventory_Other.mCurrentSyncedInventory.mIsBank && talkingToCharacter.mSubType == DBCharacterType.mTypeBanker)
				{
					// The bank is opened for p's own controlled entity, not for the other player's
					// entity.
					bank_Request(p.mCurrentlyControllingEntity); 
					return;
				}
				
				
				cWindow_QuickMessage.request(cLanguage.PLAYER_OTHERPLAYERBUSY);
				
				return;
			}
		}
		
		
		// An explicit override wins; otherwise the character's own dialogue is used, which may be
		// null.
		dialogueOverrideIn = dialogueOverrideIn != null ? dialogueOverrideIn : talkingToCharacter.mDialogue;
		
		if (cGameChangerTQ.mGameBool_CharactersShouldBeGhosts)
		{
			if (cGameChangerTQ.character_ShouldBeEndGameGhost(talkingToCharacter))
			{
				// When characters should be ghosts and this one qualifies, the shared
				// rDeathlyWhispers dialogue replaces its own. The character's mShopRelated is
				// copied onto it so any shop link survives. Because that dialogue object is
				// shared, every such call overwrites the field.
				dialogueOverrideIn = DBDialogueTQ.rDeathlyWhispers;
				dialogueOverrideIn.mShopRelated = talkingToCharacter.mDialogue != null ? talkingToCharacter.mDialogue.mShopRelated : null;
			}
			
		}
		
		
		// The game is saved and automove is cleared for every player entity before the dialogue
		// request goes out.
		cGameSaveManager.saveCurrentGame(true);
		
		entity_ResetAllPlayerAutomove();
		cDialogueManager.dia_Request(dialogueOverrideIn, p, talkingToCharacter);
	}
	
	/// <summary>
	/// Asks the controlling player a yes/no question, with crDragonWing_Fulfil as the yes action.
	/// The out string from the language helper and the source item are handed to the message along
	/// with it.
	/// </summary>
	public static void dragonWing_Request(cEntity eIn, cItem sourceItemIn)
	{
		if (eIn == null)
		return;
		
		string stringTemp;
		
		cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(eIn.mControlledByPlayer, cLanguage.item_DragonWing_GetRequestString(DBItem.mDefaultItemDragonWing, out stringTemp), cAction.crDragonWing_Fulfil(), 
		null, stringTemp, sourceItemIn);
		
	}
	
	/// <summary>
	/// Does nothing unless the entity is active, alive and a player. Consumes one wing, taking it
	/// from the specific item's own inventory when known and otherwise removing a default dragon
	/// wing from the entity's inventory. Then plays an effect on every active, living player entity
	/// and teleports all player entities to eIn's stored spawn position.
	/// </summary>
	public static void dragonWing_Fulfil(cEntity eIn, cItem sourceItemIn)
	{
		if (eIn == null || !eIn.mIsActive || eIn.mIsDead || eIn.mPlayerData == null)
		return;
		
		// Open windows are closed the same way as on a map change, because the teleport that
		// follows can move players to another map.
		cGUIManager.closeAllFromMapChange();
		
		if (sourceItemIn != null && sourceItemIn.mInventory_Linked != null)
		sourceItemIn.mInventory_Linked.removeQuantity(sourceItemIn, 1);
		else if (DBItem.mDefaultItemDragonWing != null && eIn.mInventory != null)
		eIn.mInventory.removeQuantity(DBItem.mDefaultItemDragonWing, 1);
		
		
		cEntity e;
		
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			e = cGameSaveManager.mPlayerEntitiesInGameSave[i]; 
			// The effect is sorted one above the entity's own sorting order so it draws in front
			// of the character.
			if (e != null && e.mIsActive && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.mPlayerState == DBCharacterState.mEntityState_Active)
			cQuickEffect_DragonWing.request(e.transform.position, e.transform, e.mSortingGroup.sortingOrder + 1);
		}
		
		cAudioSFX.play(cAudioSFXTQ.sItem_Use_DragonWing);
		
		teleport_SendAllPlayerEntitiesTo(eIn.mPlayerData.mSpawnPosition.mX, eIn.mPlayerData.mSpawnPosition.mY, eIn.mPlayerData.mSpawnPosition.mMapIndex, eIn.mMapPosition, true, false, true, 0.8f, true);
		
		
		
	}

	/// <summary>
	/// Turns a fraction of the target's total HP into raw damage. For example, 0.25 against 400
	/// total HP gives 100 before defence.
	/// </summary>
	public static void element_DoHit_THP_Percent(cEntity eIn, cElementData elementIn, float amountIn_POSITIVE, cEntity sourceEntityIn, bool hideGUIFromHit = true)
	{
		if (eIn == null)
		return;
		
		element_DoHit(eIn, elementIn, eIn.mStatTHP * amountIn_POSITIVE, sourceEntityIn, hideGUIFromHit);
	}
	
	/// <summary>
	/// Applies elemental damage after defence. For example, 50 raw damage against player defence 20
	/// deals 30, and against an entity multiplier of 0.4 it deals 50 * 0.6 = 30.
	/// </summary>
	public static void element_DoHit(cEntity eIn, cElementData elementIn, float amountIn_POSITIVE, cEntity sourceEntityIn, bool hideGUIFromHit = true)
	{
		if (elementIn == null || eIn == null)
		return;
		
		float finalAmount = amountIn_POSITIVE;
		
		if (eIn.mPlayerData != null && eIn.mPlayerData.mElementStats_Defence != null)
		{
			// The two defence models differ. Player defence is subtracted flat from the damage, while
			// entity defence is a fraction that scales it down, where 1 means full immunity.
			finalAmount -= eIn.mPlayerData.mElementStats_Defence.mStat[elementIn.mIndexInDatabase];
		}
		else if (eIn.mEntityData.mElementStats_DefenceMult_CanBeNull != null)
		{
			finalAmount *= (1 - eIn.mEntityData.mElementStats_DefenceMult_CanBeNull.mStat[elementIn.mIndexInDatabase]);
		}
		
		float dmgDealt = 0f;
		
		// If flat defence pushes the amount below zero, HP is not touched at all. An amount of
		// exactly zero still goes through modifyHP.
		if (finalAmount >= 0)
		{
			modifyHP(eIn, -finalAmount, ref dmgDealt, sourceEntityIn, true, hideGUIFromHit);
			

			
		}
		
		
		if (sourceEntityIn != null && sourceEntityIn.mPlayerData != null)
		{
			
			if (dmgDealt <= 0)
			{
				cUtil.log("TODO: Reward skill EXP");
			}
			
			
		}
		
		
		
	}

	/// <summary>
	/// Clears automove on every non-null player entity in the save.
	/// </summary>
	public static void entity_ResetAllPlayerAutomove()
	{
		for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
		{
			if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null)
			cGameSaveManager.mPlayerEntitiesInGameSave[i].automove_Delete();
		}
	}

	/// <summary>
	/// Opens the enchanting window for the source entity's player and puts itemIn into its gem
	/// slots. Returns silently when the item, entity, player or window is missing.
	/// </summary>
	public static void enchant_RequestWindow(cItem itemIn, cEntity sourceEntity)
	{
		if (itemIn == null || sourceEntity == null || sourceEntity.mControlledByPlayer == null || sourceEntity.mControlledByPlayer.mPlayerWindow.mWindow_Enchanting == null)
		return;
		
		cPlayer p = sourceEntity.mControlledByPlayer;
		
		cWindow_Enchanting w = p.mPlayerWindow.mWindow_Enchanting;
		
		p.mPlayerWindow.requestWindow_Enchantment();
		
		w.addGemToGemSlots(itemIn, true);
	
	
	}
	
	/// <summary>
	/// Validates in order: a target is chosen, there is at least one gem, the target has a free
	/// buff slot, and the gems that will be used are compatible. Each failure shows one error and
	/// stops. More gems than slots leads to a yes/no prompt. Otherwise the enchant is performed at
	/// once.
	/// </summary>
	public static void enchant_RequestConfirm(cWindow_Enchanting w)
	{
		if (w.mItemToEnchant == null)
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(w.mLinkedPlayer, "Cannot enchant - no target item selected! Please select a piece of equipment to enchant!");
			return;
		}
		
		
		int gemCount = w.getTotalPowerGems();
		
		if (gemCount <= 0)
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(w.mLinkedPlayer, "Cannot enchant - no Power Gems selected! Please add 1 or more Power Gems!");
			return;
		}
		
		int slotsFree = w.mItemToEnchant.calcFreeBuffSlotsLeft();
		if (slotsFree <= 0)
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(w.mLinkedPlayer, "Cannot enchant - no empty buff slots on target item! Please choose a different piece of equipment that has available buff slots to enchant.");
			return;
		}
		
		// Only the first fit gem slots are checked and used. For example, 5 gems and 3 free slots
		// give fit 3.
		int fit = Mathf.Min(slotsFree, gemCount);
		
		
		cWindow_Message_Entry msg_gemsIncompatible = null;
		
		for (int i = 0; i < fit; i++)
		{
			if (w.mGemSlots[i].mLinkedItem != null)
			{
				if (!DBRecipe.powerGem_IsCompatibleWithItem(w.mGemSlots[i].mLinkedItem.mItemData, w.mItemToEnchant))
				{
					// One error message is created on first need and each incompatible gem is
					// added to it, so all of them appear together.
					if (msg_gemsIncompatible == null)
					msg_gemsIncompatible = cWindow_Message.mSpecificClassInstance.reqNew_OK_Error_NotYet(w.mLinkedPlayer, "These Power Gems are incompatible with current target item!");

					msg_gemsIncompatible.addItem(w.mGemSlots[i].mLinkedItem, 0);
				}
				
			}
		}
		
		
		if (msg_gemsIncompatible != null)
		{
			msg_gemsIncompatible.requestShowNow();
			return;
		}
		
		
		if (gemCount > slotsFree)
		{
			
			string stringTemp;
			// The warning lists the first slotsFree gem slots, which are the ones that fit.
			cWindow_Message_Entry msg = cWindow_Message.mSpecificClassInstance.reqNew_YES_NO_NotYet(w.mLinkedPlayer, cLanguage.CRAFT_ENCHANTMENT_WARNING_TOOMANYGEMS(slotsFree, out stringTemp), new cAction(DBActionType.aWindow_Message_ActionOnYes, 0, 0), null, stringTemp);

			for (int j = 0; j < slotsFree; j++)
			{
				msg.addItem(w.mGemSlots[j].mLinkedItem, 0);
			}
			
			msg.requestShowNow();
			
			return;
			
		}
		
		
		enchant_RequestFinallyPerform(w.mLinkedPlayer);
		
		
		
	}
	
	/// <summary>
	/// Re-checks the window, target, free slots and gem count. Counts the gems among the first fit
	/// slots that carry buffs, grows the target's mUnique_Buffs by that count, and copies only the
	/// first buff of each such gem. Then removes the used gems and empties their slots.
	/// </summary>
	public static void enchant_RequestFinallyPerform(cPlayer p)
	{
		if (p == null || p.mPlayerWindow == null || p.mPlayerWindow.mWindow_Enchanting == null)
		return;
		
		cWindow_Enchanting w = p.mPlayerWindow.mWindow_Enchanting;
		
		cItem targetItem = w.mItemToEnchant;
		
		if (targetItem == null)
		return;
		
		int slotsFree = targetItem.calcFreeBuffSlotsLeft();
		if (slotsFree <= 0)
		return;
		
		int gemCount = w.getTotalPowerGems();
		
		int fit = Mathf.Min(slotsFree, gemCount);
		if (fit <= 0)
		return;
		
		
		int totalBuffsToAdd = 0;
		// The first fit gem slots are expected to hold items, since mLinkedItem is read without a
		// null check.
		for (int i = 0; i < fit; i++)
		{
			if (w.mGemSlots[i].mLinkedItem.mUnique_Buffs != null && w.mGemSlots[i].mLinkedItem.mUnique_Buffs.Length > 0)
			totalBuffsToAdd++;
		}
		
		if (totalBuffsToAdd <= 0)
		{
			cUtil.log("Error - no buffs were found on any powergems");
			return;
		}
		
		// Writing starts at the old array length, so new buffs are appended after existing ones.
		// For example, 2 existing buffs plus 3 new ones give length 5, filled at indices 2, 3 and
		// 4.
		int resizeIndexStart = 0;
		
		if (targetItem.mUnique_Buffs == null)
		targetItem.mUnique_Buffs = new cBuff[totalBuffsToAdd];
		else
		{
			resizeIndexStart = targetItem.mUnique_Buffs.Length;
			Array.Resize(ref targetItem.mUnique_Buffs, targetItem.mUnique_Buffs.Length + totalBuffsToAdd);
		}
		
		
		cItem[] gemsToConsume = new cItem[fit];
		for (int i = 0; i < fit; i++)
		{
			if (w.mGemSlots[i].mLinkedItem.mUnique_Buffs != null && w.mGemSlots[i].mLinkedItem.mUnique_Buffs.Length > 0)
			{
				targetItem.mUnique_Buffs[resizeIndexStart] = new cBuff(w.mGemSlots[i].mLinkedItem.mUnique_Buffs[0]);
				
				
				
				resizeIndexStart++;
			}
			
			// Every gem in the fit range is consumed, including any that had no buff to copy.
			gemsToConsume[i] = w.mGemSlots[i].mLinkedItem;

			
			
			
		}
		
		cInventory inv = p.mCurrentlyControllingEntity.mInventory;
		for (int i = 0; i < fit; i++)
		{
			
			// The gem's whole stack quantity is removed, not just one unit, and its slot is
			// cleared.
			inv.removeQuantity(gemsToConsume[i], gemsToConsume[i].mQuantity, false);
			
			w.mGemSlots[i].setFromItem_Enchanting(null);
			
		}
		
		
		
		p.mPlayerWindow.sync_SyncAllPlayerWindows_JustThoseRelatedToItems();
		
		// Stored so the later confirmation step can show which item was enchanted.
		mItem_CurrentlyEnchanting = targetItem;
		cWindow_Message.mSpecificClassInstance.reqNew_EnchantingItem(p, targetItem, "Enchanting", "Imbuing the item with the selected Power Gems...");
		
		cAudioSFX.play(cAudioSFXTQ.sItem_Enchant_Start);
	}

	/// <summary>
	/// Closes the current message, then reports success with mItem_CurrentlyEnchanting, grants the
	/// enchant achievement and plays the completion sound. If no item is stored, only the close
	/// happens. The field is not cleared here.
	/// </summary>
	public static void enchant_RequestFinallyPerform_ShowConfirmation(cPlayer p)
	{
		cWindow_Message.mSpecificClassInstance.closeCurrentAndGetNext();
		
		if (mItem_CurrentlyEnchanting == null)
		return;
		
		cWindow_Message_Entry msg = cWindow_Message.mSpecificClassInstance.reqNew_OK_NotYet(p, cLanguage.GUI_MESSAGE_TITLE_SUCCESS, "Enchanting complete!");
		msg.addItem(mItem_CurrentlyEnchanting, 0);
		msg.requestShowNow();
		
		
		DBAchievement.processAchievement(DBAchievementTQ.aCraft_EnchantSomething, true);
		
		
		cAudioSFX.play(cAudioSFXTQ.sItem_Enchant_Complete);
	}
	
	
	/// <summary>
	/// Equips an item and returns true on success. A negative slot for an item that is already
	/// equipped means no move: it may run the item's secondary function and return true, and
	/// otherwise returns false. For any other call, a slot is resolved and checked, the item leaves
	/// any slot it holds, the slot's previous item is marked -1, and the new link is written both
	/// ways.
	/// </summary>
	public static bool equip_RequestEquipItem(cItem itemIn, cEntity entityIn, int equipSlotIndexIn, bool attemptToFindFreeSlotIfNotSpecified = true, bool autoSyncAllPossibleGUINow = true, bool showErrorMessage = true, bool doSecondaryFunctionIfAlreadyEquipped = false)
	{
		if (entityIn.mPlayerData == null)
		return false;
		
		
		if (equipSlotIndexIn < 0 && itemIn.mEquippedToSlot >= 0)
		{
			if (doSecondaryFunctionIfAlreadyEquipped && itemIn != null && itemIn.mItemData != null && itemIn.mItemData.mEquipmentOnly_SecondaryFunction != null)  
			{
				if (cActionManager.processAction(itemIn.mItemData.mEquipmentOnly_SecondaryFunction, entityIn, entityIn.mControlledByPlayer, null, 1f, entityIn, null))
				{
					return true;
				}
			}
			
			
			return false;
		}
		
		
		
		
		
		// A negative index may be replaced with a free slot here. A result that is still negative
		// means no slot was found.
		cGameChangerTQ.equip_FindFreeEquipSlotForEquipment(ref equipSlotIndexIn, itemIn, entityIn);
		
		
		if (equipSlotIndexIn < 0)
		return false;
		
		string errorString = "";
		
		if (!equip_CanEquipItem(itemIn, entityIn, equipSlotIndexIn, ref errorString))
		{
			if (showErrorMessage)
			if (errorString != "" && entityIn.mControlledByPlayer != null)
			{
				// The error is shown only when showErrorMessage is set, the error string is
				// non-empty and a player controls the entity.
				cWindow_Message.mSpecificClassInstance.reqNew_OK(entityIn.mControlledByPlayer, cLanguage.EQUIP_CANTEQUIP_LOCKED_LONG(itemIn.mItemData) + "\n" + errorString);
			}
			
			return false;
		}
		
		
		
		// Clears the item's current slot and applies that slot's empty-equipment skin. Moving an
		// item from slot 2 to slot 5 therefore leaves slot 2 showing as bare.
		if (itemIn.mEquippedToSlot >= 0)
		{
			for (int i = 0; i < DBEquipSlot.mTotal; i++)
			{
				if (entityIn.mPlayerData.mEquipSlot[i].mItem == itemIn)
				{
					entityIn.mPlayerData.mEquipSlot[i].mItem = null;
					
					if (DBItem.mSpineManualSkin_EmptyEquip != null)
					if (DBItem.mSpineManualSkin_EmptyEquip[i] != null)
					DBItem.mSpineManualSkin_EmptyEquip[i].applyManualSkin(entityIn.mSpineHelper_Base);
				}
			}
		}
		
		
		// The displaced item is not removed from the inventory. Only its slot marker is reset to
		// -1.
		if (entityIn.mPlayerData.mEquipSlot[equipSlotIndexIn].mItem != null)
		entityIn.mPlayerData.mEquipSlot[equipSlotIndexIn].mItem.mEquippedToSlot = -1;
		
		
		entityIn.mPlayerData.mEquipSlot[equipSlotIndexIn].mItem = itemIn;
		
		itemIn.mEquippedToSlot = equipSlotIndexIn;
		
		cAudioSFX.play(itemIn.mItemData.mAudioCollection.mUse);
		
		
		cGameChangerTQ.equip_EnsureEquipmentIsFineAndSyncedToSpine_FromEquip(entityIn, equipSlotIndexIn, itemIn);
		
		
		
		// Stats are recalculated only after the slot array and skins are updated, so the new item
		// is counted.
		entityIn.recalc_Entity();
		
		if (entityIn.mControlledByPlayer != null)
		{
			entityIn.mControlledByPlayer.mPlayerWindow.request_ShowEquipWindow_IfPossible();
		}
		
		itemIn.mInventory_Linked.guiSyncWithAll();
			
		return true;
		
	}

	/// <summary>
	/// Exchanges the slots of two equipped items, or moves one item into an empty slot when
	/// otherItemIn is null. For example, with A in slot 1 and B in slot 3, A goes to 3, B to 1, and
	/// both array entries are rewritten. Spine skins are re-resolved for both, or the vacated slot
	/// gets its empty skin, but only when the empty-skin table exists.
	/// </summary>
	public static void equip_SwapItems(cEntity entityIn, cItem definitelyNonNullItemIn, cItem otherItemIn, int otherSlotIfTargetItemIsNull)
	{
		int indexDefinitelyNonNull = definitelyNonNullItemIn.mEquippedToSlot;
		
		definitelyNonNullItemIn.mEquippedToSlot = otherItemIn != null ? otherItemIn.mEquippedToSlot : otherSlotIfTargetItemIsNull;
		
		if (otherItemIn != null)
		otherItemIn.mEquippedToSlot = indexDefinitelyNonNull;
		
		entityIn.mPlayerData.mEquipSlot[definitelyNonNullItemIn.mEquippedToSlot].mItem = definitelyNonNullItemIn;
		entityIn.mPlayerData.mEquipSlot[indexDefinitelyNonNull].mItem = otherItemIn;
		
		definitelyNonNullItemIn.mInventory_Linked.guiSyncWithAll();
		
		if (DBItem.mSpineManualSkin_EmptyEquip != null)
		{
			cSpineHelper_ManualSkin skinDefinitelyNonNull = cGameChangerTQ.equip_ResolveSpineSkin(definitelyNonNullItemIn.mEquippedToSlot, definitelyNonNullItemIn);
			if (skinDefinitelyNonNull != null)
			skinDefinitelyNonNull.applyManualSkin(entityIn.mSpineHelper_Base);
			
			if (otherItemIn != null)
			{
				cSpineHelper_ManualSkin skinOtherItem =  cGameChangerTQ.equip_ResolveSpineSkin(otherItemIn.mEquippedToSlot, otherItemIn);
				if (skinOtherItem != null)
				skinOtherItem.applyManualSkin(entityIn.mSpineHelper_Base); 
			}
			else
			if (DBItem.mSpineManualSkin_EmptyEquip[indexDefinitelyNonNull] != null)
			DBItem.mSpineManualSkin_EmptyEquip[indexDefinitelyNonNull].applyManualSkin(entityIn.mSpineHelper_Base); 
			
			
			
		}
		
			
	}

	/// <summary>
	/// Checks in order that the item exists, has data, is equipment and fits the slot. Unless the
	/// immortal cheat is on, any active lock must also unlock, and that check may fill
	/// errorStringTemp.
	/// </summary>
	public static bool equip_CanEquipItem(cItem itemIn, cEntity entityIn, int equipSlotIn, ref string errorStringTemp)
	{
		if (itemIn == null)
		return false;
		
		if (itemIn.mItemData == null)
		return false;
		
		if (!itemIn.mItemData.isEquipment())
		return false;
		
		if (!cGameChangerTQ.equip_CanEquipItem_SlotOnly(itemIn, equipSlotIn))
		return false;
		
		
		if (!cGameSettings.CHEAT_IMMORTAL)
		if (itemIn.mItemData.mEquipment_Lock != null && itemIn.mItemData.mEquipment_Lock.mIsLocked)
		{
			if (!lock_RequestUnlock_ReturnTrueForUnlocked(itemIn.mItemData.mEquipment_Lock, entityIn, false, false, ref errorStringTemp))
			return false;
		}
		
		return true;
		
	}

	/// <summary>
	/// Clears the item's slot and marks it -1. The slot index is used without a range check, so the
	/// item must currently be equipped. When called from an equip request, the sound, stat
	/// recalculation and GUI sync are skipped.
	/// </summary>
	public static bool equip_RequestUnequipItem(cItem itemIn, cEntity entityIn, bool wasFromEquipRequest = false)
	{
		if (itemIn == null)
		return false;
		
		if (entityIn.mPlayerData == null)
		return false;
		
		int oldIndex = itemIn.mEquippedToSlot; 
		
		entityIn.mPlayerData.mEquipSlot[oldIndex].mItem = null;
		
		itemIn.mEquippedToSlot = -1;
		
		cGameChangerTQ.equip_EnsureEquipmentIsFineAndSyncedToSpine_FromUnEquip(entityIn, oldIndex, wasFromEquipRequest);
		
		if (!wasFromEquipRequest)
		{
			
			cAudioSFX.play(cAudioSFXTQ.sItem_Unequipped);
			
			entityIn.recalc_Entity();
		
			itemIn.mInventory_Linked.guiSyncWithAll();
			
		}
		
		
		return true;
	}
	
	/// <summary>
	/// Unequips an item that is leaving the inventory. Returns false unless the slot index is in
	/// range and that slot really holds this item. On success it always plays the sound,
	/// recalculates stats and syncs the GUI.
	/// </summary>
	public static bool equip_RequestUnequipItem_FromItemRemovedFromInv(cItem itemIn, cEntity entityIn)
	{
		if (itemIn == null)
		return false;
		
		if (entityIn == null || entityIn.mPlayerData == null)
		return false;
		
		int oldIndex = itemIn.mEquippedToSlot;
		
		if (oldIndex < 0 || oldIndex >= entityIn.mPlayerData.mEquipSlot.Length)
		return false;
		
		if (entityIn.mPlayerData.mEquipSlot[oldIndex].mItem != itemIn)
		return false;
		
		entityIn.mPlayerData.mEquipSlot[oldIndex].mItem = null;
		
		itemIn.mEquippedToSlot = -1;
		
		
		cAudioSFX.play(cAudioSFXTQ.sItem_Unequipped);
		
		
		
		cGameChangerTQ.equip_EnsureEquipmentIsFineAndSyncedToSpine_FromUnEquip(entityIn, oldIndex, false);
		
		entityIn.recalc_Entity();
		
		itemIn.mInventory_Linked.guiSyncWithAll();
		
		
		
		return true;
	}
	
	/// <summary>
	/// Counts party creatures that can receive EXP, including the level cap. No members returns 1,
	/// but members who are all ineligible return 0, which exp_Give checks before dividing.
	/// </summary>
	static int exp_Give_CalcHowManyPartyEntitiesAreEligible(cPlayerData leaderIn)
	{
		if (leaderIn.mCreatureParty_EntityList_Total <= 0)
		return 1;
	
		int count = 0;
		for (int i = 0; i < leaderIn.mCreatureParty_EntityList_Total; i++)
		{
			if (exp_Give_CanRecieveEXP(leaderIn.mCreatureParty_EntityList[i], true))
			count++;
		}
		
		return count;
	}
	
	/// <summary>
	/// Creatures must be active, alive and below level 100. Player entities must be active, alive,
	/// below 100 unless includeMaxLevelCheck is false, and in the active player state.
	/// </summary>
	static bool exp_Give_CanRecieveEXP(cEntity e, bool includeMaxLevelCheck = true)
	{
		if (e.mCreaturePartyData != null)
		{
			
			return e.mIsActive && !e.mIsDead && e.mCreaturePartyData.mLevel < 100;
		}
		else
		{
			if (e.mIsActive && !e.mIsDead)
				if (!includeMaxLevelCheck || e.mPlayerData.mLevel < 100)
				return e.mPlayerData.mPlayerState == DBCharacterState.mEntityState_Active;
		}
		
		return false;
	}
	

	/// <summary>
	/// Removes amountIn * multIn EXP with a floor of 0, syncs the stats window, and returns what
	/// was really taken. For example, with 30 EXP and 50 requested it returns 30.
	/// </summary>
	public static float exp_Take(cPlayerData pIn, float amountIn, float multIn = 1f)
	{
		float finalAmount = (amountIn * multIn);
		
		float we_Actually_Took = pIn.mEXP;
		
		pIn.mEXP -= finalAmount;
		
		if (pIn.mEXP < 0) pIn.mEXP = 0
		;
		
		
		if (pIn.mLinkedEntity.mControlledByPlayer != null)
			pIn.mLinkedEntity.mControlledByPlayer.mPlayerWindow.mWindow_PlayerStats.syncEXP(pIn.mLinkedEntity);
		
		return Mathf.Min(we_Actually_Took, finalAmount);
		
		
	}

	/// <summary>
	/// Gives EXP to the player behind eIn, which is eIn itself or a creature's party leader, and
	/// optionally to every other eligible player entity. Each recipient's eligible creatures then
	/// get a share. Returns the largest amount any single player entity actually received.
	/// </summary>
	public static float exp_Give(cEntity eIn, float amountIn, float multIn = 1f, bool giveToEveryOne = true, bool showMessage =false)
	{
		// Speedrun mode raises the base amount by half before the multiplier is applied.
		if (cGameSettings.MODE_SPEEDRUN)
		amountIn *= 1.5f;
		
		cEntity linkedToPlayer = eIn.mPlayerData != null ? eIn : null;
		if (eIn.mCreaturePartyData != null)
			linkedToPlayer = eIn.mCreaturePartyData.mCreatureParty_BelongToPartyLeader;
		
		if (linkedToPlayer == null)
		return 0;
		
		
		int givenToEntityCount = 1;
		// Slot 0 of the shared working array holds the leader and the other recipients follow it.
		// The array is overwritten on every call.
		cGameSaveManager.mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS[0] = linkedToPlayer;
		
		
		
		cEntity eTemp = null;
		
		cPlayer p_MaySupplyMessage = eIn.mControlledByPlayer;
		
		
		if (giveToEveryOne)
		{
			for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
			{
				 eTemp = cGameSaveManager.mPlayerEntitiesInGameSave[i]; 
				 // The level cap is not checked here, so players at level 100 still count toward
				 // the split.
				 if (eTemp != null && eTemp.mIsActive && eTemp != linkedToPlayer && exp_Give_CanRecieveEXP(eTemp, false))
				 {
					cGameSaveManager.mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS[givenToEntityCount] = eTemp;
					givenToEntityCount++;
				 }
			}
		}
		
		
		amountIn *= multIn;
		
		if (givenToEntityCount > 1)
		{
			// Splitting adds a 40% bonus: 100 EXP shared by 2 players gives 70 each.
			amountIn = (amountIn / givenToEntityCount) * 1.4f;
		}
		
		
		float we_Actually_Gave = 0;
		float we_Actually_Gave_Temp = 0;
		
		for (int i = 0; i < givenToEntityCount; i++)
		{
			eTemp = cGameSaveManager.mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS[i];
			
			we_Actually_Gave_Temp = exp_Give_Final(eTemp.mPlayerData, amountIn);
			
			if (we_Actually_Gave_Temp > we_Actually_Gave)
			we_Actually_Gave = we_Actually_Gave_Temp;
			
			
			
			
			if (eTemp.mPlayerData.mCreatureParty_EntityList_Total > 0)
			{
				int creaturesThatCanRecieveExpCount = exp_Give_CalcHowManyPartyEntitiesAreEligible(eTemp.mPlayerData);
				if (creaturesThatCanRecieveExpCount > 0)
				{
					// Each eligible creature gets its player's share divided by the eligible
					// count, times 1.2. For example, 70 EXP and 2 eligible creatures give 42 each,
					// passed on with that player's mBuff_Ability_Creature_RaisingMult.
					float partyEXPamount = ((amountIn / creaturesThatCanRecieveExpCount) * 1.2f);
					
					for (int c = 0; c < eTemp.mPlayerData.mCreatureParty_EntityList_Total; c++)
					{
						if (exp_Give_CanRecieveEXP(eTemp.mPlayerData.mCreatureParty_EntityList[c], true))
						{
							exp_GiveCreature_Final(eTemp.mPlayerData.mCreatureParty_EntityList[c].mCreaturePartyData, partyEXPamount, eTemp.mPlayerData.mBuff_Ability_Creature_RaisingMult);
						}
						
					}
				}
			}
			
			
		}
		
		
		// The message needs both showMessage and a player controlling eIn itself, and it reports
		// the largest single gain.
		if (showMessage)
		if (p_MaySupplyMessage != null)
		{
			string stringTemp;
			cWindow_Message.mSpecificClassInstance.reqNew_OK(p_MaySupplyMessage, cLanguage.EXPERIENCE_GAINED_MESSAGE(we_Actually_Gave, out stringTemp), null, stringTemp); 
		}

		return we_Actually_Gave;
		
	}
}
