using UnityEngine;

/// <summary>
/// Static ability table and its categories. Whether an ability is unlocked is kept per player in
/// cPlayerData.mAbilityLocked; the ability's lock only states the requirements.
/// </summary>
public class DBAbility
{
	public static cAbilityData[] mData;
	public static int mTotal;
	public static DBAbility mInstance;
	public static cAbilityCategory[] mCategoryData;
	public static int mCategoryTotal;
	public static cAbilityData[] mUseableSpellsForPlayerAI_Healing;
	public static cAbilityData[] mUseableSpellsForPlayerAI_Generic;
	public static cAbilityData[] mUseableSpellsForPlayerAI_Creature;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn, int categorySizeIn)
	{
		if (mData == null) { mData = new cAbilityData[sizeIn]; }
		if (mCategoryData == null) { mCategoryData = new cAbilityCategory[categorySizeIn]; }
	}

	public static cAbilityData getSafe(int indexIn)
	{
		if (indexIn >= 0 && indexIn < mTotal) { return mData[indexIn]; }
		return null;
	}

	public static void crCategory(ref cAbilityCategory refIn, string nameIn)
	{
		refIn = new cAbilityCategory(nameIn, mCategoryTotal);
		mCategoryData[mCategoryTotal] = refIn;
		mCategoryTotal++;
	}

	/// <summary>
	/// Fills refIn in place (it is created only when null) and stores it at index mTotal.
	/// </summary>
	public static cAbilityData cr(ref cAbilityData refIn, int baseTypeIn, int subTypeIn, cAbilityTargetingData targetingDataIn, int scriptedAttackIn, int tierIn, cAbilityCategory categoryIn, cSkillData skillDataIn, cSkillData skillDataExtraIn, cLanguageContainer languageIn, cLock lockIn, float potencyIn, float cooldownIn, float costManaIn, float costStaminaIn, cStatusData statusIn, cProjectileData projectileIn, string spriteNameIn, bool onUse_RemoveStealthIn, bool mount_CanBeUsedOnMountIn, cAction actionOnProcessIn)
	{
		if (refIn == null) { refIn = new cAbilityData(); }
		mData[mTotal] = refIn;
		refIn.mIndexInDatabase = mTotal;
		refIn.mBaseType = baseTypeIn;
		refIn.mSubType = subTypeIn;
		refIn.mTargetingData = targetingDataIn;
		refIn.mScriptedAttack = scriptedAttackIn;
		refIn.mTier = tierIn;
		refIn.mSkillData = skillDataIn;
		refIn.mSkillData_Extra = skillDataExtraIn;
		refIn.mLanguage = languageIn;
		refIn.mLock_ActualValueStoredInPlayerData = lockIn;
		for (cLock l = lockIn; l != null; l = l.mChildLock) { l.mAlwaysCheckLock_IsUnlockedStoredElsewhereInGame = true; }
		refIn.mPotency = potencyIn;
		refIn.mCooldown_DelayMS = cooldownIn;
		refIn.mCost_Mana = costManaIn;
		refIn.mCost_Stamina = costStaminaIn;
		refIn.mLinkedStatusData = statusIn;
		refIn.mLinkedProjectileData = projectileIn;
		if (cGameSettings.mSpriteAtlas_AbilityIcons != null)
		{
			refIn.mSprite = cGameSettings.mSpriteAtlas_AbilityIcons.GetSprite(spriteNameIn);
		}
		refIn.mOnUse_RemoveStealthFromUser = onUse_RemoveStealthIn;
		refIn.mMount_CanBeUsedOnMount = mount_CanBeUsedOnMountIn;
		refIn.mActionOnProcess = actionOnProcessIn;
		mTotal++;
		return refIn;
	}

	public static void resetToEmpty_ForNewGame()
	{
		for (int i = 0; i < mTotal; i++)
		{
			if (mData[i].mLock_ActualValueStoredInPlayerData != null) { mData[i].mLock_ActualValueStoredInPlayerData.setAllLocked(); }
		}
	}

	public static bool canUnlockAbility(cPlayerData pIn, cAbilityData abilityIn)
	{
		string errorOut = "";
		return canUnlockAbility(pIn, abilityIn, ref errorOut);
	}
	/// <summary>
	/// True when the ability is still locked for this player, its previous tier is unlocked and its
	/// lock requirements are met; nothing is spent. errorOut gets the reasons otherwise.
	/// </summary>
	public static bool canUnlockAbility(cPlayerData pIn, cAbilityData abilityIn, ref string errorOut)
	{
		if (pIn == null || abilityIn == null || !abilityIn.isLocked(pIn)) { return false; }
		if (abilityIn.mParentAbility != null && abilityIn.mParentAbility.isLocked(pIn))
		{
			errorOut = cLanguage.ABILITY_LOCK_CHECKING_ERROR__UNLOCK_PARENT_FIRST(abilityIn.mParentAbility);
			return false;
		}
		return cGameChanger.lock_RequestUnlock_ReturnTrueForUnlocked(abilityIn.mLock_ActualValueStoredInPlayerData, pIn.mLinkedEntity, true, false, ref errorOut);
	}

	/// <summary>
	/// A random ability from listIn that the player has unlocked and that is off cooldown; null if none.
	/// </summary>
	public static cAbilityData getRandomAbility(cPlayerData pIn, cAbilityData[] listIn)
	{
		int count = 0;
		for (int i = 0; i < listIn.Length; i++)
		{
			if (isReadyForUse(pIn, listIn[i])) { count++; }
		}
		if (count == 0) { return null; }
		int pick = cUtil.randomInt(count);
		for (int i = 0; i < listIn.Length; i++)
		{
			if (isReadyForUse(pIn, listIn[i]))
			{
				if (pick == 0) { return listIn[i]; }
				pick--;
			}
		}
		return null;
	}
	private static bool isReadyForUse(cPlayerData pIn, cAbilityData abilityIn)
	{
		return abilityIn != null && !abilityIn.isLocked(pIn) && pIn.mAbilityCooldown_TimeLeft[abilityIn.mIndexInDatabase] <= 0f;
	}

	/// <summary>
	/// Pages are numbered across all categories in order; returns the category and page for
	/// pageIndexIn and the total page count.
	/// </summary>
	public static void resolveAbilityCategoryFromPageIndex_AndGetMaxPagesToo(int pageIndexIn, ref cAbilityCategory categoryOut, ref cAbilityCategoryPage pageOut, ref int maxPagesOut)
	{
		maxPagesOut = 0;
		for (int i = 0; i < mCategoryTotal; i++)
		{
			cAbilityCategory c = mCategoryData[i];
			if (pageIndexIn >= maxPagesOut && pageIndexIn < maxPagesOut + c.mTotalPages)
			{
				categoryOut = c;
				pageOut = c.mPages[pageIndexIn - maxPagesOut];
			}
			maxPagesOut += c.mTotalPages;
		}
	}
}
