using UnityEngine;

/// <summary>
/// One ability tier, filled in place by DBAbility.cr. Tiers of a chain are linked through
/// mChildAbility / mParentAbility.
/// </summary>
public class cAbilityData
{
	public const int TYPE_PASSIVE = 0;
	public const int TYPE_ACTIVE_MAGIC = 1;

	// passive sub types (mSubType)
	public const int PASS_I_PLAYER_MAXHPMULT = 1;
	public const int PASS_I_PLAYER_PHYSICALATTACKMULT = 2;
	public const int PASS_I_PLAYER_PHYSICALDEFENCEMULT = 3;
	public const int PASS_I_PLAYER_MOVEMENTSPEEDMULT = 4;
	public const int PASS_I_PLAYER_CAPTURINGMULT = 5;
	public const int PASS_I_PLAYER_RAISINGMULT = 6;
	public const int PASS_I_PLAYER_CRAFTINGMULT = 7;
	public const int PASS_I_PLAYER_AUTOIDENTIFYITEM = 8;

	public int mIndexInDatabase;
	public int mBaseType = cAbilityBaseType.BASE_TYPE_NONE;
	public int mSubType;
	public int mTier;
	public int mScriptedAttack;
	public cSkillData mSkillData;
	public cSkillData mSkillData_Extra;
	public cLanguageContainer mLanguage;
	public cLock mLock_ActualValueStoredInPlayerData;
	public cAbilityTargetingData mTargetingData;
	public float mPotency;
	public float mCooldown_DelayMS;
	public float mCost_Mana;
	public float mCost_Stamina;
	public float mSkillExpEarn_PerCast_Mult = 1f;
	public cStatusData mLinkedStatusData;
	public cProjectileData mLinkedProjectileData;
	public cAction mActionOnProcess;
	public Sprite mSprite;
	public cAudioClipGroup mAudioSFX_OnUse;
	public bool mOnUse_RemoveStealthFromUser;
	public bool mMount_CanBeUsedOnMount;
	public cAbilityData mChildAbility;
	public cAbilityData mParentAbility;

	/// <summary>
	/// Links childIn as the next tier and returns it, so chains read a = a.addChild(...).
	/// </summary>
	public cAbilityData addChild(cAbilityData childIn)
	{
		mChildAbility = childIn;
		childIn.mParentAbility = this;
		return childIn;
	}

	public string getName() { return mLanguage.getName(); }
	public string getName_WithColor() { return mLanguage.getName_WithColor(); }

	public bool isLocked(cPlayerData pIn)
	{
		return pIn.mAbilityLocked[mIndexInDatabase];
	}

	/// <summary>
	/// The coin cost sits in the ability coin lock of the lock chain; 0 when there is none.
	/// </summary>
	public int getAbilityCoinsRequired()
	{
		for (cLock l = mLock_ActualValueStoredInPlayerData; l != null; l = l.mChildLock)
		{
			if (l.mLockType == cLock.LOCKTYPE_ABILITYCOINCOST) { return l.mRequirementInt1; }
		}
		return 0;
	}
}
