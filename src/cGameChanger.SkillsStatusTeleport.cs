public partial class cGameChanger
{
    /// <summary>
    /// Computes the unit price as the item's mShopPrice times a multiplier that starts at 1 and is
    /// scaled by the seller's relationship value, the region's prosperity target and the player's
    /// bartering skill. The unit price is written back through itemPriceEach, and the total for
    /// quantityIn units is returned. Example: shop price 100 with a final multiplier of 0.8 gives
    /// 80 each, so 3 units cost 240; in hard mode it is 144 each.
    /// </summary>
    public static long shop_GetBuyPrice(cPlayerData playerDataIn, cItemData itemDataIn, long quantityIn, ref int itemPriceEach, cCharacterData sourceCharacterIn)
    {
		float priceMult = 1f;
		
		if(sourceCharacterIn != null)
		{
			// Each factor is applied only when its source exists, so with no character the
			// multiplier stays 1 and the plain shop price is used.
			priceMult *= getPriceMultFrom01RelationshipValue(sourceCharacterIn.mRelationship_WithPlayer_Current);
			if(sourceCharacterIn.mBelongsToRegion != null &&
				sourceCharacterIn.mBelongsToRegion.mProsperityData != null)
			{
				// The prosperity factor is shifted up by 0.5; a helper result of 0.5 gives a
				// neutral factor of 1.0, and a result of 0.7 makes prices 20% higher.
				priceMult *= (getPriceMultFrom01RelationshipValue(sourceCharacterIn.mBelongsToRegion.mProsperityData.mValue.mTarget)+0.5f);
			}
			
			if(playerDataIn != null)
			{
				// Bartering lowers the buy price by a quarter of the skill multiplier: a
				// multiplier of 1 cuts the price by 25%, and 0.4 cuts it by 10%.
				priceMult *= (1f - cFormulaManagerTQ.calcSkillMult_Generic(playerDataIn.mSkill[DBSkillTQ.rBartering.mIndexInDatabase], 0f)*0.25f);
			}
		}
		
		// The float-to-int cast truncates before the floor of 1 is applied, so any item whose
		// scaled price falls below 1 still costs 1 per unit.
		if(cGameSettings.MODE_HARDMODE)
			itemPriceEach = UnityEngine.Mathf.Max(1, (int)((float)itemDataIn.mShopPrice * priceMult * 1.8f));
		else
			itemPriceEach = UnityEngine.Mathf.Max(1, (int)((float)itemDataIn.mShopPrice * priceMult));
		
		// The int unit price is promoted to long before multiplying, so large quantities don't
		// wrap at the int range.
		return (itemPriceEach*quantityIn);
    }
	
	
	
    /// <summary>
    /// Prices a sale with the same relationship and prosperity factors as buying, but bartering
    /// divides the multiplier and the whole multiplier is then inverted. A factor that raises buy
    /// prices therefore lowers sell prices. The base is 35% of mShopPrice, halved in hard mode, and
    /// the total is capped at the buy total for the same quantity and character.
    /// </summary>
    public static long shop_GetSellPrice(cPlayerData playerDataIn, cItemData itemDataIn, long quantityIn, ref int itemPriceEach, cCharacterData sourceCharacterIn)
    {
		float priceMult = 1f;
		
		if(sourceCharacterIn != null)
		{
			priceMult *= getPriceMultFrom01RelationshipValue(sourceCharacterIn.mRelationship_WithPlayer_Current);
			if(sourceCharacterIn.mBelongsToRegion != null &&
				sourceCharacterIn.mBelongsToRegion.mProsperityData != null)
			{
				priceMult *= (getPriceMultFrom01RelationshipValue(sourceCharacterIn.mBelongsToRegion.mProsperityData.mValue.mTarget)+0.5f);
			}
			
			if(playerDataIn != null)
			{
				// On the sell side bartering divides the multiplier by 1 plus 0.27 per unit of skill
				// multiplier, and the inversion below then turns that into a higher sell price.
				priceMult /= (1f + cFormulaManagerTQ.calcSkillMult_Generic(playerDataIn.mSkill[DBSkillTQ.rBartering.mIndexInDatabase], 0f)*0.27f);
			}
		}
		
		// Inversion example: a multiplier of 0.8 becomes 1.25, so a character who would sell to
		// the player 20% cheaper pays 25% more.
		priceMult = 1f / priceMult;
		
		// There is no floor of 1 per unit here. A shop price of 2 gives 2 * 0.35 = 0.7, which
		// truncates to 0 each, and the total is then handled by the check further down.
		if(cGameSettings.MODE_HARDMODE)
			itemPriceEach = (int)(itemDataIn.mShopPrice * 0.35 * priceMult * 0.5);
		else
			itemPriceEach = (int)(itemDataIn.mShopPrice * 0.35 * priceMult);
		
		long sellPriceTotal = (itemPriceEach*quantityIn);
		
		// workingInt only receives the buy call's unit price, so that call can't overwrite this
		// method's itemPriceEach.
		int workingInt = 0;
		long buyPriceTotal = shop_GetBuyPrice(playerDataIn, itemDataIn, quantityIn, ref workingInt, sourceCharacterIn);
		
		// Selling never yields more than buying the same quantity would cost. The unit price is
		// recomputed from the capped total, and a quantity below 1 is treated as 1 so the division
		// never divides by zero.
		if(sellPriceTotal > buyPriceTotal)
		{
			sellPriceTotal = buyPriceTotal;
			itemPriceEach = (int)(sellPriceTotal / (quantityIn >= 1 ? quantityIn : 1));
		}

		// A zero or negative total is reported as 1, while itemPriceEach keeps whatever value was
		// computed above, which may be 0.
		if(sellPriceTotal <= 0)
			return 1;
		
		return (sellPriceTotal);
    }
	
	
	
    /// <summary>
    /// Returns a fixed 40% of mShopPrice, truncated to int. It doesn't depend on the player, the
    /// character or the game mode.
    /// </summary>
    public static int shop_GetGenericDisplayedValuePrice_ForSmartbox(cItemData itemDataIn)
    {
		return (int)(itemDataIn.mShopPrice * 0.4);
    }
	
	
	
    #region Direct Shop Getters - Called By Text Handler To Prevent Numbers Changing/Creating A Race Condition
    /// <summary>
    /// This overload and the sell overload below route the unit price into the shared static
    /// mWorkingInt_ForItemPrice, for callers that only need the total.
    /// </summary>
    public static long shop_GetBuyPrice(cPlayerData playerDataIn, cItemData itemDataIn, long quantityIn, cCharacterData sourceCharacterIn)
    {
		return (shop_GetBuyPrice(playerDataIn, itemDataIn, quantityIn, ref mWorkingInt_ForItemPrice, sourceCharacterIn));
    }
	
	
	
    public static long shop_GetSellPrice(cPlayerData playerDataIn, cItemData itemDataIn, long quantityIn, cCharacterData sourceCharacterIn)
    {
		return (shop_GetSellPrice(playerDataIn, itemDataIn, quantityIn, ref mWorkingInt_ForItemPrice, sourceCharacterIn));
    }
    #endregion
	
	
	
    /// <summary>
    /// The item is used only after both lookups succeed, and the pickup is deleted only when the
    /// use request reports success; a failed use leaves it in the world.
    /// </summary>
    public static void sideScroller_Pickup_HandleCollideWithPlayer(c2DSideScroller_Pickup p, UnityEngine.Collision2D c)
    {
		cItemData itemData = DBItem.getSafe(p.mItemInDatabase);
		
		if(itemData == null)
			return;
		
		cEntity e = c.gameObject.GetComponent<cEntity>();
		
		if(e == null)
			return;
		
		if(item_RequestUseItem(itemData, e, false))
			p.requestDelete();
    }
	
	
	
    /// <summary>
    /// Gives skill exp to a whole group. The recipient is the player entity itself or, for a
    /// creature party member, its party leader. That recipient fills slot 0 of the shared working
    /// array, and each other active, living player entity in state 1 is added after it. Every
    /// listed entity then gets the same share. The return value is the largest amount any of them
    /// actually gained.
    /// </summary>
    public static float skill_GiveExp_All(cEntity eIn, cSkillData skillDataIn, float amountIn, float multIn = 1f)
    {
		if(skillDataIn == null)
			return 0f;
		
		// Entities that are neither players nor party creatures get nothing.
		if(eIn.mPlayerData == null && eIn.mCreaturePartyData == null)
			return 0f;

		// When both data objects are set, the creature-party branch wins and the party leader
		// receives the exp.
		cEntity e = (eIn.mPlayerData != null ? eIn : null);
		if(eIn.mCreaturePartyData != null)
			e = eIn.mCreaturePartyData.mCreatureParty_BelongToPartyLeader;
		
		if(e == null)
			return 0f;
		
		int validGet = 1;
		cEntity eWorking = null;
		// The working array is shared and rewritten on each call, and only slots 0 to validGet-1
		// are read afterwards.
		cGameSaveManager.mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS[0] = e;
		
		for(int i=0;i<cGameSaveManager.mPlayerEntitiesInGameSave.Length;i++)
		{
			eWorking = cGameSaveManager.mPlayerEntitiesInGameSave[i];
			if(eWorking == null)
				continue;
			
			if(eWorking.mIsActive == false)
				continue;
			
			// The recipient is already in slot 0, so skipping it here keeps it from being counted
			// twice.
			if(eWorking == e)
				continue;

			if(eWorking.mPlayerData == null)
				continue;

			if(eWorking.mIsDead)
				continue;
			
			if(eWorking.mPlayerData.mPlayerState != 1)
				continue;
			
			cGameSaveManager.mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS[validGet] = eWorking;
			validGet++;
		}
		
		// multIn is applied here once, so skill_GiveExp is given 1. With several players the pool
		// is split and boosted by 1.4: 100 exp across 2 players gives each 70.
		amountIn *= multIn;
		if(validGet > 1)
		{
			amountIn = (amountIn/validGet) * 1.4f;
		}

		// If every member is at level 100, each call returns 0, so max stays 0.
		float max = 0f;
		float workingFloat = 0f;
		for(int i=0;i<validGet;i++)
		{
			eWorking = cGameSaveManager.mPlayerEntitiesInGameSave_WORKING_USEWITHLOOPS[i];
			// Passing false suppresses the per-member message pop-ups.
			workingFloat = skill_GiveExp(eWorking, eWorking.mPlayerData.mSkill[skillDataIn.mIndexInDatabase], amountIn, 1f, false);
			if(workingFloat > max)
				max = workingFloat;
		}
		
		return max;
    }
	
	
	
    /// <summary>
    /// Resolves the skill data to this entity's own cSkill by its database index, then defers to
    /// the overload below.
    /// </summary>
    public static float skill_GiveExp(cEntity eIn, cSkillData skillDataIn, float amountIn, float multIn = 1f, bool showMessage = false)
    {
		if(skillDataIn == null)
			return 0f;
		
		if(eIn.mPlayerData == null)
			return 0f;
		
		return skill_GiveExp(eIn, eIn.mPlayerData.mSkill[skillDataIn.mIndexInDatabase], amountIn, multIn, showMessage);
    }
	
	
	
    /// <summary>
    /// Adds exp to one skill. Speedrun mode doubles the amount, which is then multiplied by multIn
    /// and the player's skill-exp buff. While the accumulated exp exceeds the amount needed, it
    /// levels up and carries the overflow into the next level. Returns the exp actually added, or 0
    /// when rejected.
    /// </summary>
    public static float skill_GiveExp(cEntity eIn, cSkill skillIn, float amountIn, float multIn = 1f, bool showMessage = false)
    {
		if(eIn.mPlayerData == null)
			return 0f;
		
		if(skillIn == null)
			return 0f;
		
		// Zero or negative amounts and multipliers grant nothing; the exp <= 0 check below also
		// catches a zero or negative buff.
		if(amountIn <= 0f || multIn <= 0f)
			return 0f;
		
		// Skills at level 100 are capped and receive no more exp.
		if(skillIn.mLevel >= 100)
			return 0f;
		
		if(cGameSettings.MODE_SPEEDRUN)
			amountIn *= 2f;
		
		float exp = amountIn * multIn * eIn.mPlayerData.mBuff_SkillEXPGainMult;
		
		if(exp <= 0f)
			return 0f;

		skillIn.mEXP += exp;
		if(skillIn.mEXP < 0f)
			skillIn.mEXP = 0f;
		
		bool didLevelUp = false;
		
		// The comparison is strict, so exp exactly equal to mEXPTNL doesn't level up. Example: exp
		// 90, needed 100, gain 130 gives 220. One level-up leaves 120, and if the recalculated
		// requirement is 150 the loop stops there.
		while(skillIn.mEXP > skillIn.mEXPTNL)
		{
			// The requirement is read before the level-up so the amount subtracted is the old
			// level's cost, not the recalculated one.
			float removeAmount = skillIn.mEXPTNL;
			
			didLevelUp = true;
			skill_HandleLevelUp(eIn.mPlayerData, skillIn);
			
			// On reaching level 100, exp is zeroed and the requirement set to 100 before leaving
			// the loop; the level check at the top then blocks any further gains.
			if(skillIn.mLevel >= 100)
			{
				skillIn.mEXP = 0f;
				skillIn.mEXPTNL = 100;
				break;
			}
			
			skillIn.mEXP -= removeAmount;
			skillIn.mEXPTNL = cFormulaManager.mInstance.calcSkillEXPTNL(eIn.mPlayerData, skillIn);
		}
		
		// The entity is recalculated once after all level-ups, and the achievement system sees
		// only the final level.
		if(didLevelUp)
		{
			eIn.recalc_Entity();
			
			if(DBAchievement.mInstance != null)
				DBAchievement.mInstance.notify_SkillLevelUp(skillIn.mSkillData, skillIn.mLevel);
		}
		
		// An open skills window is refreshed so it shows the new exp and level.
		if(eIn.mControlledByPlayer != null &&
			eIn.mControlledByPlayer.mPlayerWindow.mWindow_Skills != null &&
			eIn.mControlledByPlayer.mPlayerWindow.mWindow_Skills.mIsActive)
				eIn.mControlledByPlayer.mPlayerWindow.mWindow_Skills.sync();
		
		if(showMessage && eIn.mControlledByPlayer != null)
		{
			// The message reports exp after all multipliers, speedrun doubling included.
			cWindow_Message.mSpecificClassInstance.reqNew_OK(eIn.mControlledByPlayer, cLanguage.skill_Experience_GainGeneric(skillIn.mSkillData, exp), null, cLanguage.SKILL_EXPERIENCE_GAINED);
		}
		
		return exp;
    }
	
	
	
    /// <summary>
    /// Only increments the level; skill_GiveExp recalculates the exp requirement after this call.
    /// </summary>
    public static void skill_HandleLevelUp(cPlayerData pIn, cSkill skillIn)
    {
		skillIn.mLevel++;
    }
	
	
	
    /// <summary>
    /// Starts sleeping. Music fades out, the entity's current position is backed up, the entity
    /// auto-moves to the map object at speed 0.25, and a fade to black is requested carrying a
    /// cAction built from 552 and 0.
    /// </summary>
    public static void sleep_RequestSleep(cEntity e, cMapObject m, bool playSound = true)
    {
		if(e.mPlayerData == null)
			return;
		
		cAudioMusic.fade_RequestFadeToSilent();
		if(playSound)
			cAudioSFX.play(cAudioSFXTQ.sEntity_Sleep);
		
		// An existing backup position object is reused rather than reallocated.
		if(e.mPlayerData.mAutoMovePosition_StoredForBackup == null)
			e.mPlayerData.mAutoMovePosition_StoredForBackup = new cMapPosition(e.mMapPosition);
		else
			e.mPlayerData.mAutoMovePosition_StoredForBackup.set(e.mMapPosition);
		
		e.automove_Get().set(0, m.mMapPosition.getUnityPosition(), 0.25f);
		cFadeManager.request_FadeToBlack(1f, new cAction(552, 0));
    }
	
    /// <summary>
    /// Completes sleep. Each active controlled entity walks back to its backed-up position, has HP,
    /// MP and SP restored and loses its harmful statuses. Time of day is flipped rather than set to
    /// a fixed time, weather is rerolled as normal or rain, lighting is synced, characters are
    /// placed per their schedule and the map is resynced.
    /// </summary>
    public static void sleep_Fulfil()
    {
		cAudioMusic.fade_RequestFadeToMax();
		
		cEntity eWorking = null;
		for(int i=0;i<cPlayer.mStaticContainer_TotalPlayers;i++)
		{
			eWorking = cPlayer.mStaticContainer_Array[i].mCurrentlyControllingEntity;
			
			if(eWorking != null && eWorking.mIsActive)
			{
				if(eWorking.mPlayerData.mAutoMovePosition_StoredForBackup != null)
					eWorking.automove_Get().set(0, eWorking.mPlayerData.mAutoMovePosition_StoredForBackup.getUnityPosition(), 0.4f);
				
				// Passes the entity's full mStatTHP as the HP amount to modifyHP.
				modifyHP(eWorking, eWorking.mStatTHP);
				modifyMP_Percent(eWorking, 1f);
				modifySP_Percent(eWorking, 1f);
				status_RemoveAllHarmful(eWorking);
			}
		}
		
		// Sleeping by day makes it night, and sleeping by night makes it day.
		if(cTimeOfDayManager.isDaytime())
			cTimeOfDayManager.setAsNighttime();
		else
			cTimeOfDayManager.setAsDaytime();

		cWeatherManager.state_RandomiseNow_NormalOrRainOnly(true, false);
		cLightManager.syncColor_IfInGame(true);

		DBCharacter.setCharactersWhereTheyAreSupposedToBeInSchedule();
		cMapPresenter.sync_Main();
    }
	
	
	
    /// <summary>
    /// The reward flag is set before the reward is given. Book items also notify the book-read
    /// achievement.
    /// </summary>
    public static void soulBind_ProcessComplete(cPlayerData p, cSoulBindData s, cItemData itemData, bool showMessage = true)
    {
		s.mHasGivenReward = true;
		reward_Give__DontCallOutisdeAllPlayers(p, itemData.mSoulBound_Reward);
		
		if(showMessage)
		{
			cVisualLogManager.addGeneric(cLanguage.SOUL_BIND_COMPLETE(itemData));
		}
		
		if(itemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_BOOK.mIndexInDatabase)
			DBAchievementTQ.notify_BookRead(p);
    }
	
	
	
    /// <summary>
    /// Sets every saved player entity's spawn point to this map object. Active entities and their
    /// OK creature-party members are cleansed of harmful statuses. The object then animates, the
    /// game is saved, all player entities are respawned at the object, and achievements and any
    /// extra interaction action are processed.
    /// </summary>
    public static void spawn_RequestSetAtMapObject(cEntity e, cMapObject m, bool playSound = true)
    {
		if(e.mPlayerData == null)
			return;
		
		if(playSound)
			cAudioSFX.play(cAudioSFXTQ.sEntity_SetSpawn);
		
		cEntity eWorking = null;
		for(int i=0;i<cGameSaveManager.mPlayerEntitiesInGameSave.Length;i++)
		{
			eWorking = cGameSaveManager.mPlayerEntitiesInGameSave[i];
			
			if(eWorking != null && eWorking != null)
			{
				// Spawn position is updated even for inactive player entities; only the cleansing
				// below needs the entity to be active.
				eWorking.mPlayerData.mSpawnPosition.set(m.mMapPosition);
				if(eWorking.mIsActive)
				{
					// Dead entities keep their statuses here, since the cleanse is skipped for
					// them.
					if(eWorking.mIsDead == false)
						status_RemoveAllHarmful(eWorking);
					
					for(int j=0;j<eWorking.mPlayerData.mCreatureParty_EntityList_Total;j++)
					{
						if(eWorking.mPlayerData.mCreatureParty_EntityList[j].isOK())
							status_RemoveAllHarmful(eWorking.mPlayerData.mCreatureParty_EntityList[j]);
					}
				}
			}
		}
		
		// The activate animation plays once and idle is queued to loop after it, so the order of
		// these two calls matters.
		m.mSpineHelper.play("activate", false, 0);
		m.mSpineHelper.queue("idle", true, 0);
		// The save happens after spawn points are updated and before the respawn, so the saved
		// game already holds this object as the spawn point.
		cGameSaveManager.saveCurrentGame();
		
		death_RespawnAllPlayerEntities(false, true, m.mMapPosition);
		
		if(DBAchievement.mInstance != null)
			DBAchievement.mInstance.notify_InteractedWithMapObject(m, e);
		
		if(m != null && m.mMapObjectData != null && m.mMapObjectData.mAction_OnInteractionExtra != null)
			cActionManager.processAction(m.mMapObjectData.mAction_OnInteractionExtra, e, e.mControlledByPlayer, null, 1f, e);
		
		cMapPresenter.sync_Request();
    }
	
	
	
    /// <summary>
    /// Stores 2 for full completion and 1 otherwise; it overwrites any earlier value, so a later
    /// call with false turns 2 back into 1.
    /// </summary>
    public static void stage_SetAsComplete(cLevelData l, bool is100Percent)
    {
		if(l == null)
			return;
		
		l.mCompleteState = is100Percent ? 2 : 1;
    }
	
	
	
    /// <summary>
    /// Applies the status to each active player entity that has player data. No source entity is
    /// passed, so status_Add never runs its level test from here.
    /// </summary>
    public static void status_Add_AllPlayers(cStatusData statusDataIn, float timeAndStrengthMultIn = 1f, bool syncGUINow = true, bool doGenericLevelTest_TargetVsSource = false, bool dontDoANYTHINGifAlreadyGot = false)
    {
		bool wasNew = true;
		for(int i=0;i<cGameSaveManager.mPlayerEntitiesInGameSave.Length;i++)
		{
			if(cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsActive)
				status_Add(cGameSaveManager.mPlayerEntitiesInGameSave[i], statusDataIn, ref wasNew, timeAndStrengthMultIn, syncGUINow, doGenericLevelTest_TargetVsSource:doGenericLevelTest_TargetVsSource, dontDoANYTHINGifAlreadyGot:dontDoANYTHINGifAlreadyGot);
		}
    }
	
	
    public static cStatus status_Add(cEntity eIn, cStatusData statusDataIn, ref bool wasBrandNew, float timeAndStrengthMultIn = 1f, bool syncGUINow = true, cEntity sourceEntity = null, bool doGenericLevelTest_TargetVsSource = false, bool dontDoANYTHINGifAlreadyGot = false)
    {
		// Early exits return null and leave wasBrandNew as the caller passed it.
		if(eIn == null || eIn.mIsDead || statusDataIn == null || timeAndStrengthMultIn <= 0f)
			return null;
		
		// dontDoANYTHINGifAlreadyGot makes an existing status block the call entirely, so no
		// refresh or stacking happens.
		if(dontDoANYTHINGifAlreadyGot && eIn.mExtension_Status != null && eIn.mExtension_Status.mHasStatus[statusDataIn.mIndexInDatabase])
			return null;
		
		if(doGenericLevelTest_TargetVsSource && sourceEntity != null && cFormulaManagerTQ.entity_LevelTest_SourceVsTarget(sourceEntity, eIn) == false)
			return null;
		
		// The status extension is created on first use.
		cEntityExtension_Status extStatus = eIn.status_GetCreateIfNull();
		
		cStatus statusOut = null;
		// addStatus reports whether the status is new and hands back the status through statusOut.
		wasBrandNew = extStatus.addStatus(statusDataIn, timeAndStrengthMultIn, true, syncGUINow, ref statusOut);
		
		if(wasBrandNew)
		{
			if(eIn.mControlledByPlayer != null)
			{
				// Only newly gained statuses on player-controlled entities are logged; refreshes
				// stay silent.
				cVisualLogManager.addGeneric(cLanguage.status_Got(statusDataIn));
			}
		}
		
		// The entity is recalculated even when an existing status was only refreshed.
		eIn.recalc_Entity();
		
		return statusOut;
    }
	
	
	
    public static bool status_Remove(cEntity eIn, cStatusData statusDataIn, bool syncGUINow = true)
    {
		if(eIn == null || statusDataIn == null || eIn.mExtension_Status == null)
			return false;

		// Returns true and recalculates only when a status was actually removed.
		if(eIn.mExtension_Status.removeStatus(statusDataIn, syncGUINow))
		{
			eIn.recalc_Entity();
			return true;
		}
		
		return false;
    }
	
	
	
    public static bool status_RemoveAllHarmful(cEntity eIn, bool syncGUINow = true)
    {
		// Inactive entities are skipped, so they keep their harmful statuses.
		if(eIn == null || eIn.mIsActive == false || eIn.mExtension_Status == null)
			return false;

		if(eIn.mExtension_Status.removeAllHarmful(syncGUINow))
		{
			eIn.recalc_Entity();
			return true;
		}
		
		return false;
    }
	
	
	
    /// <summary>
    /// Creates a summon in a free placeholder from the summon manager. It starts at the override
    /// position, or at the source entity's position when no override is given. It gets full enemy
    /// HP for its data and lasts 15 seconds times durationMultIn. Returns false only when no
    /// position can be found or no summon slot is free.
    /// </summary>
    public static bool summon_RequestSummon(cEntityData entityData, cEntity fromSourceEntity, cMapPosition sourceMapPositionOverride, cEntity combatTarget = null, float durationMultIn = 1f)
    {
		if(sourceMapPositionOverride == null)
		{
			if(fromSourceEntity == null)
				return false;
			
			sourceMapPositionOverride = fromSourceEntity.mMapPosition;
		}

		int getSummon;
		if(cSummonManager.canCreateSummon(out getSummon) == false)
			return false;
		
		cEntityPlaceholder p = cEntityPlaceholder.container_FindFree();
		cSummonManager.setSummon(p, getSummon);
		
		p.setEntityData(entityData);
		p.mMapPosition.set(sourceMapPositionOverride);
		p.mCurrentHP = cFormulaManagerTQ.calcTHP_Enemy_Current(entityData);
		p.mLegitimateKill = false;
		
		p.mSummon_IsASummon = true;
		// Example: a durationMultIn of 2 gives 30 seconds.
		p.mSummon_TimeLeft = 15f * durationMultIn;
		
		// A source's placeholder faction is copied first; players and party creatures without one
		// get the same-team faction. Any other source leaves the faction as this code found it.
		if(fromSourceEntity != null)
		{
			if(fromSourceEntity.mLinkedPlaceholder != null)
			{
				p.mCurrentFaction = fromSourceEntity.mLinkedPlaceholder.mCurrentFaction;
			}
			else if(fromSourceEntity.mPlayerData != null ||
				fromSourceEntity.mCreaturePartyData != null)
			{
				p.mCurrentFaction = DBFactionTQ.rCreatureSameTeam;
			}
		}
		else
		{
			p.mCurrentFaction = entityData.mFaction;
		}
		
		// The sound, combat target and appear effect run only if spawning produced a linked entity
		// and a target was given; the call still returns true otherwise.
		cMapPresenter.entity_SpawnIfNearby(p);
		if(p.mLinkedEntity != null && combatTarget != null)
		{
			cAudioSFX.playFromDistance(cAudioSFXTQ.sProj_Spell_Summon, p.mLinkedEntity.mMapPosition);
			cAIManagerTQ.setCombatTarget(p.mLinkedEntity, combatTarget);
			
			// The effect's sorting order comes from the spawn row offset by 0.3.
			cQuickEffect_TeleportNPC_Appear.request(p.mLinkedEntity.transform.position, cUtil.calcSortingOrderFromMapPosition(sourceMapPositionOverride.mY + 0.3f));
		}
		
		return true;
    }
	
	
	
    /// <summary>
    /// Toggles a switch. Index 0 is rejected. An inactive switch turns on, and an active
    /// non-permanent switch turns off; each direction runs its action if one is set. An active
    /// permanent switch returns false with no change.
    /// </summary>
    public static bool switch_Process_AsToggle(int indexIn, cEntity sourceEntityIn, bool wasFromEventSteppedOn = false)
    {
		if(indexIn == 0)
		{
			cUtil.log("Cannot process switch #0! index=" + indexIn + ". Switch 0 is reserved as an empty switch and should not be used!");
			return false;
		}
		
		cSwitchData switchData = DBSwitch.getSafe(indexIn);
		cUtil.log("Processing switch #" + indexIn + " as toggle! Exists = " + (switchData != null).ToString());
		
		if(switchData == null)
			return false;
		
		// The achievement is notified before the state is checked, so even a permanent switch that
		// can't toggle counts as hit.
		if(DBAchievement.mInstance != null)
			DBAchievement.mInstance.notify_HitSwitch(switchData);
		
		if(switchData.mIsActive == false)
		{
			// This reduces to: not from a step-on event, or the switch auto-completes on step-on.
			// Otherwise the state stays the same but the action below still runs.
			if(!wasFromEventSteppedOn || (wasFromEventSteppedOn && switchData.mEvent_AutoSetAsDoneOnSteppedOn))
			{
				switchData.mIsActive = true;
				cMapPresenter.sync_UpdateMapFromSwitchChange(switchData);
			}
			
			if(switchData.mAction_OnActivate != null)
				cActionManager.processAction(switchData.mAction_OnActivate, sourceEntityIn, null, null, 1f, sourceEntityIn);
			
			return true;
		}
		else
		{
			if(switchData.mIsPermanent == false)
			{
				if(!wasFromEventSteppedOn || (wasFromEventSteppedOn && switchData.mEvent_AutoSetAsDoneOnSteppedOn))
				{
					switchData.mIsActive = false;
					cMapPresenter.sync_UpdateMapFromSwitchChange(switchData);
				}

				if(switchData.mAction_OnDeactivate != null)
					cActionManager.processAction(switchData.mAction_OnDeactivate, sourceEntityIn, null, null, 1f, sourceEntityIn);
				
				return true;
			}
		}
		
		return false;
    }
	
	
	
    /// <summary>
    /// Sets the state directly and, unlike the toggle, doesn't reject index 0. The matching action
    /// runs even when the state was already the requested one.
    /// </summary>
    public static bool switch_Process_SetState_(int indexIn, bool isActiveIn, cEntity sourceEntityIn)
    {
		cUtil.log("Processing switch setState=" + isActiveIn);
		
		cSwitchData switchData = DBSwitch.getSafe(indexIn);
		if(switchData == null)
			return false;

		if(DBAchievement.mInstance != null)
			DBAchievement.mInstance.notify_HitSwitch(switchData);
		
		switchData.mIsActive = isActiveIn;
		cMapPresenter.sync_UpdateMapFromSwitchChange(switchData);
		
		if(isActiveIn == false && switchData.mAction_OnDeactivate != null)
			cActionManager.processAction(switchData.mAction_OnDeactivate, sourceEntityIn, null);
		else if(isActiveIn && switchData.mAction_OnActivate != null)
			cActionManager.processAction(switchData.mAction_OnActivate, sourceEntityIn, null);

		return true;
    }
	
	
	
    /// <summary>
    /// Looks up level-temporary switches and sets them to isActiveIn rather than flipping them; no
    /// achievement or action is processed.
    /// </summary>
    public static bool switch_LEVELTEMPORARY_Process_AsToggle(int indexIn, bool isActiveIn = true)
    {
		cSwitchData switchData = DBSwitch.getSafe_LevelTemporary(indexIn);
		if(switchData == null)
			return false;
		
		switchData.mIsActive = isActiveIn;
		cMapPresenter.sync_UpdateMapFromSwitchChange(switchData);

		return true;
    }
	
	
	
    /// <summary>
    /// Moves active player entities whose player state is neither 0 nor 2 onto mapPos in the
    /// current scene. Both the logical map position and the transform are set, without any map
    /// load.
    /// </summary>
    public static void teleport_SendAllPlayerEntitiesTo(cMapPosition mapPos, bool syncCameraImmediately)
    {
		cEntity e;
		for(int i=0;i<cGameSaveManager.mPlayerEntitiesInGameSave.Length;i++)
		{
			e = cGameSaveManager.mPlayerEntitiesInGameSave[i];
			
			if(e != null && e.mIsActive && e.mPlayerData.mPlayerState != 0 && e.mPlayerData.mPlayerState != 2)
			{
				e.mMapPosition.set(mapPos);
				e.transform.position = e.mMapPosition.getUnityPosition();
			}
		}
		
		cPlayer.staticContainer_ResetInputManagersAndInteractions();
		
		if(syncCameraImmediately)
			cCamera.followTarget_TeleportToInstantly();
    }
	
	
	
    /// <summary>
    /// Acts when the entity is active, or is a player whose state isn't 0. The map index changes
    /// only for players given a non-negative index. The linked placeholder and its character data
    /// are kept in step, and the camera snaps only for the main player.
    /// </summary>
    public static void teleport_SendEntityTo(cEntity e, float tileXIn, float tileYIn, int mapIndex_ONLYWORKSWITHPLAYERS = -1, bool teleportCameraInstantlyIfMainPlayer = true)
    {
		if(e.mIsActive || (e.mPlayerData != null && e.mPlayerData.mPlayerState != 0))
		{
			e.mMapPosition.mX = tileXIn;
			e.mMapPosition.mY = tileYIn;
			e.transform.position = e.mMapPosition.getUnityPosition();
			if(e.mPlayerData != null && mapIndex_ONLYWORKSWITHPLAYERS >= 0)
				e.mMapPosition.mMapIndex = mapIndex_ONLYWORKSWITHPLAYERS;
			
			if(e.mLinkedPlaceholder != null)
			{
				e.mLinkedPlaceholder.mMapPosition.set(e.mMapPosition);
				
				if(e.mLinkedPlaceholder.mCharacterData != null)
					e.mLinkedPlaceholder.mCharacterData.mMapPosition_Current_.set(e.mMapPosition);
			}
			
			e.resetFromJustTeleported();
			if(teleportCameraInstantlyIfMainPlayer && e.mControlledByPlayer != null && e.mControlledByPlayer.isMainPlayer())
				cCamera.followTarget_TeleportToInstantly();
		}
    }
	
	
	
    /// <summary>
    /// Any negative mapIndexOverride, including the default -100, keeps the character's current map
    /// index. A linked placeholder is moved and spawned if it is now nearby.
    /// </summary>
    public static void teleport_SendOutOfScopeCharacterTo(cCharacterData c, float xIn, float yIn, int mapIndexOverride = -100)
    {
		c.mMapPosition_Current_.set(xIn, yIn);
		if(mapIndexOverride >= 0)
		{
			c.mMapPosition_Current_.mMapIndex = mapIndexOverride;
		}
		
		if(c.mLinkedPlaceholder != null)
		{
			c.mLinkedPlaceholder.mMapPosition.set(c.mMapPosition_Current_);
			cMapPresenter.entity_SpawnIfNearby(c.mLinkedPlaceholder);
		}
	}
	
	
	
	/// <summary>
	/// Queues the player entities as carry-over, then runs the map manager's same-map post-load
	/// step at the given tile.
	/// </summary>
	public static void teleport_SendAllPlayerEntitiesTo(float tileXIn, float tileYIn, bool includeDeadEntities, bool syncCameraImmediately)
	{
		cMapManager.carryOverEntityList_Add_CopyFromArray(cGameSaveManager.mPlayerEntitiesInGameSave, includeDeadEntities);
		cMapManager.postLoadProcess_SAMEMAP(tileXIn, tileYIn, syncCameraImmediately);
	}
	
    /// <summary>
    /// Main teleport. It optionally saves first. A same-map teleport either fades and defers the
    /// move, or moves at once. A different map loads with a fade, with carry-over entities and
    /// optional auto-move and portal animation, or loads instantly. Input managers and interactions
    /// are reset on every path.
    /// </summary>
    public static void teleport_SendAllPlayerEntitiesTo(float tileXIn, float tileYIn, int mapIndexIn, cMapPosition sourcePositionIn, bool doMapFade = true, bool autoMoveToThisPosition = true, bool autoSaveNow = true, float fadeSpeedMultIn = 1f, bool doPortalAnim = false, float autoMoveSpeedIn = 0.25f, float autoMoveTileOffsetXIn = 0f, float autoMoveTileOffsetYIn = 0f, bool includeDeadEntities = false, bool syncCameraImmediately = false)
    {
		if(autoSaveNow)
		{
			cGameSaveManager.saveCurrentGame();
		}
		
		if(mapIndexIn == cMapManager.mCurrentMapIndex)
		{
			if(doMapFade)
			{
				cMapManager.carryOverEntityList_Add_CopyFromArray(cGameSaveManager.mPlayerEntitiesInGameSave, includeDeadEntities);
				
				// The same-map destination is kept in a shared static and read by
				// teleport_SendAllPlayerEntitiesTo_SAMEMAP_FULFIL, so it must be set before that
				// method runs.
				if(mMapPosition_TeleportSameMapRequest == null)
					mMapPosition_TeleportSameMapRequest = new cMapPosition(0f, 0f, 0);
				mMapPosition_TeleportSameMapRequest.set(tileXIn, tileYIn, mapIndexIn);
				
				cFadeManager.request_FadeToBlack(fadeSpeedMultIn * 1.3f, cAction.crSendAllEntitiesToSameMap(includeDeadEntities));
				
				// During the fade, carry-over entities can auto-move toward the source position
				// with the given offset and play the portal animation.
				for(int i = 0;i<cMapManager.mCarryOverEntityList_Total;i++)
				{
					if(autoMoveToThisPosition && sourcePositionIn != null)
					{
						cMapManager.mCarryOverEntityList[i].automove_Get().set(0, sourcePositionIn.getUnityPosition(autoMoveTileOffsetXIn, autoMoveTileOffsetYIn), autoMoveSpeedIn);
					}
					if(doPortalAnim)
						cMapManager.mCarryOverEntityList[i].animation_PlayPortal();
				}
			}
			else
			{
				teleport_SendAllPlayerEntitiesTo(tileXIn, tileYIn, includeDeadEntities, syncCameraImmediately);
			}
			
			cPlayer.staticContainer_ResetInputManagersAndInteractions();
			return;
		}
		
		if(doMapFade) // load map normally
		{
			cMapManager.carryOverEntityList_Add_CopyFromArray(cGameSaveManager.mPlayerEntitiesInGameSave, includeDeadEntities);
			cMapManager.loadMap_RequestWithFade(tileXIn, tileYIn, mapIndexIn, fadeSpeedMultIn);
			
			for(int i = 0;i<cMapManager.mCarryOverEntityList_Total;i++)
			{
				if(autoMoveToThisPosition && sourcePositionIn != null)
				{
					cMapManager.mCarryOverEntityList[i].automove_Get().set(0, sourcePositionIn.getUnityPosition(autoMoveTileOffsetXIn, autoMoveTileOffsetYIn), autoMoveSpeedIn);
				}
				if(doPortalAnim)
					cMapManager.mCarryOverEntityList[i].animation_PlayPortal();
			}
		}
		else // load map instantly
		{	
			// The instant load ignores includeDeadEntities, auto-move and the portal animation.
			cMapManager.loadMap(mapIndexIn, true, tileXIn, tileYIn, false);
		}
		
		cPlayer.staticContainer_ResetInputManagersAndInteractions();
    }
	
    /// <summary>
    /// Needs mMapPosition_TeleportSameMapRequest set by an earlier faded same-map teleport. Sends
    /// entities there with the camera synced immediately.
    /// </summary>
    public static void teleport_SendAllPlayerEntitiesTo_SAMEMAP_FULFIL(bool incldudeDeadEntities)
    {
		teleport_SendAllPlayerEntitiesTo(mMapPosition_TeleportSameMapRequest.mX, mMapPosition_TeleportSameMapRequest.mY, incldudeDeadEntities, true);
		cPlayer.staticContainer_ResetInputManagersAndInteractions();
    }
	
	
	
    /// <summary>
    /// Bosses are unaffected. Subtype 25 fires a shot when the object is alive and, if the shot
    /// succeeds, becomes inactive and plays its trap animation and sound. Subtypes 14, 15, 4 and 5
    /// take 28% of HP and subtype 11 takes 18%; non-players take 0.3 of that, so 8.4% and 5.4%. Any
    /// other subtype does nothing.
    /// </summary>
    public static void trap_ProcessTrap_MapObject(cEntity e, cMapObject mo)
    {
		if(e.isBoss())
			return;
		
		if(mo.mMapObjectData.mSubType == 25)
		{
			if(mo.getState() == cMapObjectPlaceholder.STATE_ALIVE)
			{
				if(trap_RequestShoot(mo, UnityEngine.Vector2.zero, e))
				{
					mo.setState(cMapObjectPlaceholder.STATE_INACTIVE);
					mo.animPlay_Trap(false, false);
					if(mo.mMapObjectData.mAudioCollection != null && mo.mMapObjectData.mAudioCollection.mUse != null)
					{
						// The use sound is played with a random value between 0.8 and 1 as its
						// second argument.
						cAudioSFX.play(mo.mMapObjectData.mAudioCollection.mUse, cUtil.randomFloat(0.8f, 1f));
					}
				}
			}
		}
		else if(mo.mMapObjectData.mSubType == 14)
		{
			modifyHP_Percent(e, -0.28f * (e.mPlayerData != null ? 1f : 0.3f), null, true, true);
		}
		else if(mo.mMapObjectData.mSubType == 15)
		{
			modifyHP_Percent(e, -0.28f * (e.mPlayerData != null ? 1f : 0.3f), null, true, true);
		}
		else if(mo.mMapObjectData.mSubType == 4)
		{
			modifyHP_Percent(e, -0.28f * (e.mPlayerData != null ? 1f : 0.3f), null, true, true);
		}
		else if(mo.mMapObjectData.mSubType == 5)
		{
			modifyHP_Percent(e, -0.28f * (e.mPlayerData != null ? 1f : 0.3f), null, true, true);
		}
		else if(mo.mMapObjectData.mSubType == 11)
		{
			modifyHP_Percent(e, -0.18f * (e.mPlayerData != null ? 1f : 0.3f), null, true, true);
		}
    }
}
