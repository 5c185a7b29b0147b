/*
 * Defines one item type as a Unity ScriptableObject, holding its display, shop, equipment, weapon,
 * buff, crafting, fishing and soul-bound data. Buffs live in a growable array with a separate
 * count, and craft data is created only on demand. The query methods work out what kind of item
 * this is from the equipment slot, base type and sub type, and the naming methods build quoted,
 * colored names with optional quantities.
 */
using UnityEngine;

/// <summary>
/// One item type: its name, sprite, base type, price, equipment slot and the actions and buffs it carries.
/// </summary>
public class cItemData : ScriptableObject
{
	public const int mTYPE_AMMO = 3;
	/// <summary>
	/// Armour sub types are 1 to 3, while shields sit at 200 and above, so isWeapon can exclude
	/// shields with a single comparison.
	/// </summary>
	public const int mSUBTYPE_ARMOUR_AGILE = 1;
	public const int mSUBTYPE_ARMOUR_HEAVY = 2;
	public const int mSUBTYPE_ARMOUR_MAGIC = 3;
	public const int mSUBTYPE_SHIELD_AGILE = 200;
	public const int mSUBTYPE_SHIELD_HEAVY = 201;

	public int mIndexInDatabase = -1;
	public int mEditorID = -1;
	public string mItemName = "";
	public string mSpriteName = "";
	public Sprite mSprite;
	public int mBaseType;
	public int mSubType;
	public int mShopPrice;
	public bool mDoesStack;
	public bool mDepleteOnUse;
	public float mCooldown_DelayMS;
	public cAction mOnUseAction;
	public cAction mOnReceiveAction;
	public cAction mEquipmentOnly_SecondaryFunction;
	public cColor mColorGlow;
	public cAudioCollection_Item mAudioCollection;
	public string mLastResortDescription = "";
	public int mScriptedAttackForTrap;
	public bool mIncludeInItemCollectingJournal = true;
	public bool mCurrentGame_HasFoundOne;

	/// <summary>
	/// A value of -1 means the item can't be equipped; isEquipment and isWeapon both test for a
	/// value of at least 0.
	/// </summary>
	public int mEquipmentSlot = -1;
	public cSkillData mSkillData;
	public cSkillData mSkillData_CombatCollective;
	public cLock mEquipment_Lock;
	public bool mWeapon_Is2H;
	public bool mWeapon_IsRanged;
	public int mRequiresAmmoInEquipSlotIndex = -1;
	public int mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC;
	public cLanguageContainer mWeaponSpeed_Descriptor;
	public float[] mWeaponAttributeMult;
	public cProjectileData_Container mCombat_BaseProjectileDataContainer;
	public cProjectileData_Container mCombat_BaseProjectileDataContainer_WhenDualWielding;
	public cSpineHelper_ManualSkin mSpineManualSkin;
	public cSpineHelper_ManualSkin mSpineManualSkin_OFFHAND;
	public int mUnique_Buffs_MaxSlots_Default;

	public cBuff[] mBuff = new cBuff[0];
	public int mBuffTotal;

	public cItemData_CraftData mCraftData_CanBeNull;
	public cItemData_FishingData mFishingData;

	public cReward mSoulBound_Reward;
	public int mSoulBound_IndexInArray = -1;
	public float mSoulBound_ProgressSpeedMult = 1f;

	public cBuff itemBuff_CreateNew()
	{
		// The array grows by two when it is full, so it can be longer than mBuffTotal. For
		// example, length 0 becomes 2 on the first buff, and 2 becomes 4 on the third. Only
		// entries below mBuffTotal are set.
		if (mBuffTotal >= mBuff.Length) { System.Array.Resize(ref mBuff, mBuffTotal + 2); }
		mBuff[mBuffTotal] = new cBuff();
		mBuffTotal++;
		return mBuff[mBuffTotal - 1];
	}

	public cItemData_CraftData createCraftData()
	{
		// The craft data is created on the first call and reused afterwards. Items never given
		// craft data keep null, which isCraftingItem_IsBuff and skill_Crafting_Contains both check
		// for.
		if (mCraftData_CanBeNull == null) { mCraftData_CanBeNull = new cItemData_CraftData(); }
		return mCraftData_CanBeNull;
	}

	public int getID() { return mIndexInDatabase; }
	public string getName_NoQuotes_NoColor() { return mItemName; }
	public string getName_NoQuotes() { return cTextCol.itemName(mItemName); }
	public string getName() { return "'" + getName_NoQuotes() + "'"; }
	/// <summary>
	/// A quantity of 1 gives the quoted name alone, such as 'Sword'. Any other value, including 0,
	/// gives "3 x 'Sword'".
	/// </summary>
	public string getName(long quantityIn) { return quantityIn == 1 ? getName() : quantityIn + " x " + getName(); }
	public string getName_WithQuantity(long quantityIn) { return quantityIn + " x " + getName(); }

	public bool isEquipment() { return mEquipmentSlot >= 0; }
	/// <summary>
	/// A shield placed in a main or secondary weapon slot has sub type 200 or 201, so the test
	/// against mSUBTYPE_SHIELD_AGILE keeps it from counting as a weapon.
	/// </summary>
	public bool isWeapon() { return mEquipmentSlot >= 0 && (mEquipmentSlot == DBEquipSlot.mEquipSlotIndex_Weapon_Main || mEquipmentSlot == DBEquipSlot.mEquipSlotIndex_Weapon_Secondary) && mSubType < mSUBTYPE_SHIELD_AGILE; }
	public bool isQuestItem() { return mBaseType == cItem.TYPE_QUEST_ITEM; }
	public bool isShield_Agile() { return mSubType == mSUBTYPE_SHIELD_AGILE; }
	public bool isShield_Heavy() { return mSubType == mSUBTYPE_SHIELD_HEAVY; }
	/// <summary>Items that don't stack (gear) are bound to the hotbar as the exact item, not as a type.</summary>
	public bool shouldBeStoredInHotbarAsUniqueItem() { return !mDoesStack; }

	public bool isCraftingItem_IsBuff() { return mCraftData_CanBeNull != null && mCraftData_CanBeNull.isBuff(); }

	public bool skill_Crafting_Contains(cSkillData skillIn)
	{
		// The result is false when there is no craft data or no skill list; otherwise it is true
		// on the first entry that is the same object as skillIn.
		if (mCraftData_CanBeNull == null || mCraftData_CanBeNull.mRelevantCraftSkill == null) { return false; }
		for (int i = 0; i < mCraftData_CanBeNull.mRelevantCraftSkill.Length; i++)
		{
			if (mCraftData_CanBeNull.mRelevantCraftSkill[i] == skillIn) { return true; }
		}
		return false;
	}
}
