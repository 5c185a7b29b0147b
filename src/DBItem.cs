/*
 * Builds the static item table from a text asset at startup. loadDatabase reads the asset into a
 * cInv, sizes mData with 2000 spare slots and calls SetupAssets, which binds each keyed item
 * through DefineItem. defineFromRow fills the instance's current-item fields and then calls the
 * matching creator on the DBItemTQ subclass, so this object must be a DBItemTQ. After the binding,
 * loadDatabase fetches named default items and builds the recovery and soul-bound lists by
 * scanning the finished table. The static helpers then look items up by index or name, reset
 * per-game flags and serve the special-drop snapshot queries.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static table of every item type. loadDatabase reads the item asset (Resources/Data/items) into a cInv
/// and hands it to SetupAssets, where each item field is bound by its key through DefineItem.
/// </summary>
public class DBItem
{
	/// <summary>
	/// Set by the constructor, so the most recently built DBItem is the one reached here.
	/// </summary>
	public static DBItem mInstance;
	public static cItemData[] mData;
	public static int mTotal = 0;

	/// <summary>
	/// Filled in loadDatabase after SetupAssets, from the keys defined during binding.
	/// </summary>
	public static cItemData mCurrencyItemData;
	public static cItemData mDefaultItemCrystalBean;
	public static cItemData mDefaultItemDragonWing;
	public static cItemData mDefaultCombatProjectile_MapObject;
	/// <summary>
	/// Bare look per equipment slot, indexed by slot index and sized in SetupAssets.
	/// </summary>
	public static cSpineHelper_ManualSkin[] mSpineManualSkin_EmptyEquip;
	public static cItemData[] mItemArray_RecoveryItems_Potions;
	public static cItemData[] mItemArray_RecoveryItems_Food;
	public static cItemData[] mItemArray_RecoveryItems_Food_Extra;
	/// <summary>
	/// Starts as an empty array, so code that reads it before loadDatabase sees zero entries
	/// instead of null.
	/// </summary>
	public static cItemData[] mSoulBound_ArrayForPlayers = new cItemData[0];
	public static int mSoulBound_ArrayForPlayers_TotalCount = 0;

	/// <summary>
	/// Placeholders; SetupAssets replaces each with the item defined under its key, and until then
	/// each is a blank cItemData.
	/// </summary>
	public static cItemData rEmptyItem = new cItemData();
	public static cItemData rAshwickWharf_DefaultEventItemDrop = new cItemData();
	public static cItemData rTq_Iceburg_DefaultEventItemDrop = new cItemData();
	public static cItemData rTq_DarksewersDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_BandruffHillsDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_ForestryDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_FungusBogDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_ElmForestDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_HalstormDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_FallenDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_ShadowForgeDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_DamnedDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_OopDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_MangroveDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_HighlandsDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_AridPlainsDefaultEventItemDrop = new cItemData();
	public static cItemData rTq_VarasantDefaultEventItemDrop = new cItemData();

	/// <summary>
	/// Path relative to a Resources folder, without file extension, as Resources.Load expects.
	/// </summary>
	public const string RESOURCEPATH_ITEMS = "Data/items";

	// The creators in the derived class read these as the "current" settings of the item being defined.
	public int mEquipSlotCurrent = -1;
	public cSkillData mEquipmentSkill;
	public cSkillData mEquipmentSkill_Collective;
	public int mSubType;
	public bool mWeaponIs2H;
	public bool mWeaponIsRanged;
	public int mWeapon_Attribute_1;
	public int mWeapon_Attribute_2;
	/// <summary>
	/// defineFromRow never sets the multipliers, so they keep this default unless the subclass
	/// changes them.
	/// </summary>
	public float mWeapon_AttributeMult_1 = 0.05f;
	public float mWeapon_AttributeMult_2 = 0.05f;
	public cProjectileData_Container mWeaponProjectileDataContainer;
	public cProjectileData_Container mWeaponProjectileDataContainer_AsDualWield;
	public int mExtraDefenceCounter;
	public cItemData mStartItem;
	public int mLastItemDBIndexUsed;

	// Column layout of the "AW_Items" rows read by GetItemCustomData; columns from mSQLIndexIgnore on are key/value pairs.
	public int mIndexer_AW_Items_Type = 0;
	public int mIndexer_AW_Items_DipslayName = 1;
	public int mIndexer_AW_Items_Craftable = 2;
	public int mIndexer_AW_Items_SellMod = 3;
	public int mIndexer_AW_Items_Spawn_Min = 4;
	public int mIndexer_AW_Items_Spawn_Max = 5;
	public int mSQLIndexIgnore = 6;

	public DBItem()
	{
		// Each new DBItem replaces the static instance.
		mInstance = this;
	}

	public virtual void loadDatabase()
	{
		// A missing asset falls back to empty text instead of dereferencing null.
		TextAsset asset = Resources.Load<TextAsset>(RESOURCEPATH_ITEMS);
		cInv inv = new cInv(asset != null ? asset.text : "");
		// The spare slots cover items defined outside the asset, such as plain items for missing
		// keys and trophies; cr also grows the array when it fills.
		setArraySize(inv.mTotalRows + 2000);
		// Must run before the lookups below, because getDefined only returns items that setDefined
		// stored during binding.
		SetupAssets(inv);
		mCurrencyItemData = inv.getDefined("gold");
		mDefaultItemCrystalBean = inv.getDefined("crystalbean");
		mDefaultItemDragonWing = inv.getDefined("dragon_wing");
		mDefaultCombatProjectile_MapObject = inv.getDefined("wooden_arrow");
		// Each list holds every loaded item whose use action is one of the three, in table order.
		mItemArray_RecoveryItems_Potions = collectByAction(cActionManagerTQ.ACTION_ITEM_POTION_HP_S, cActionManagerTQ.ACTION_ITEM_POTION_HP_M, cActionManagerTQ.ACTION_ITEM_POTION_HP_L);
		mItemArray_RecoveryItems_Food = collectByAction(cActionManagerTQ.ACTION_ITEM_FOOD_APPLE, cActionManagerTQ.ACTION_ITEM_FOOD_ORANGE, cActionManagerTQ.ACTION_ITEM_FOOD_CARROT);
		mItemArray_RecoveryItems_Food_Extra = collectByAction(cActionManagerTQ.ACTION_ITEM_FOOD_MEAT_S, cActionManagerTQ.ACTION_ITEM_FOOD_MEAT_L, cActionManagerTQ.ACTION_ITEM_FOOD_CHEESE);
		// Each soul-bound item records its position in the player array, e.g. the third such item
		// found gets index 2.
		List<cItemData> soulBound = new List<cItemData>();
		for (int i = 0; i < mTotal; i++)
		{
			if (mData[i].mSoulBound_Reward != null) { mData[i].mSoulBound_IndexInArray = soulBound.Count; soulBound.Add(mData[i]); }
		}
		mSoulBound_ArrayForPlayers = soulBound.ToArray();
		mSoulBound_ArrayForPlayers_TotalCount = soulBound.Count;
		cUtil.log("Database item loaded! Total=" + mTotal);
	}

	/// <summary>
	/// One pass over the whole table; items without a use action are skipped, and the result may be
	/// empty.
	/// </summary>
	private static cItemData[] collectByAction(params int[] actionIndexIn)
	{
		List<cItemData> re = new List<cItemData>();
		for (int i = 0; i < mTotal; i++)
		{
			if (mData[i].mOnUseAction != null && System.Array.IndexOf(actionIndexIn, mData[i].mOnUseAction.mActionIndex) >= 0) { re.Add(mData[i]); }
		}
		return re.ToArray();
	}

	/// <summary>Binds the items this base class owns: the empty item, the area event drops and the bare look of every equipment slot.</summary>
	public virtual void SetupAssets(cInv inInv)
	{
		// Items bound here get table indexes in this order, following any items already
		// registered.
		rEmptyItem = DefineItem(inInv, "empty_item");
		rAshwickWharf_DefaultEventItemDrop = DefineItem(inInv, "event_drop_ashwickwharf");
		rTq_Iceburg_DefaultEventItemDrop = DefineItem(inInv, "event_drop_iceburg");
		rTq_DarksewersDefaultEventItemDrop = DefineItem(inInv, "event_drop_darksewers");
		rTq_BandruffHillsDefaultEventItemDrop = DefineItem(inInv, "event_drop_bandruffhills");
		rTq_ForestryDefaultEventItemDrop = DefineItem(inInv, "event_drop_forestry");
		rTq_FungusBogDefaultEventItemDrop = DefineItem(inInv, "event_drop_fungusbog");
		rTq_ElmForestDefaultEventItemDrop = DefineItem(inInv, "event_drop_elmforest");
		rTq_HalstormDefaultEventItemDrop = DefineItem(inInv, "event_drop_halstorm");
		rTq_FallenDefaultEventItemDrop = DefineItem(inInv, "event_drop_fallen");
		rTq_ShadowForgeDefaultEventItemDrop = DefineItem(inInv, "event_drop_shadowforge");
		rTq_DamnedDefaultEventItemDrop = DefineItem(inInv, "event_drop_damned");
		rTq_OopDefaultEventItemDrop = DefineItem(inInv, "event_drop_oop");
		rTq_MangroveDefaultEventItemDrop = DefineItem(inInv, "event_drop_mangrove");
		rTq_HighlandsDefaultEventItemDrop = DefineItem(inInv, "event_drop_highlands");
		rTq_AridPlainsDefaultEventItemDrop = DefineItem(inInv, "event_drop_aridplains");
		rTq_VarasantDefaultEventItemDrop = DefineItem(inInv, "event_drop_varasant");

		// The cast throws InvalidCastException unless this object is a DBItemTQ.
		DBItemTQ tq = (DBItemTQ)this;
		// One entry per registered slot, with at least one entry, so DBEquipSlot should be loaded
		// first or its slots are ignored.
		mSpineManualSkin_EmptyEquip = new cSpineHelper_ManualSkin[Mathf.Max(DBEquipSlot.mTotal, 1)];
		setEmptySkin(DBEquipSlotTQ.EQUIP_SLOT_HAND_B, tq.skinWeap("", null));
		setEmptySkin(DBEquipSlotTQ.EQUIP_SLOT_HAND_F, tq.skinShield(""));
		setEmptySkin(DBEquipSlotTQ.EQUIP_SLOT_HEAD, tq.skinHat("", null, true));
		setEmptySkin(DBEquipSlotTQ.EQUIP_SLOT_TORSO, tq.skinBody(""));
		setEmptySkin(DBEquipSlotTQ.EQUIP_SLOT_LEGS, tq.skinLegs(null, "", ""));
		setEmptySkin(DBEquipSlotTQ.EQUIP_SLOT_CAPE, tq.skinCape(""));
	}

	/// <summary>
	/// A slot whose index falls outside the array is skipped without error.
	/// </summary>
	private static void setEmptySkin(cEquipSlotData slotIn, cSpineHelper_ManualSkin skinIn)
	{
		if (slotIn.mIndexInDatabase >= 0 && slotIn.mIndexInDatabase < mSpineManualSkin_EmptyEquip.Length) { mSpineManualSkin_EmptyEquip[slotIn.mIndexInDatabase] = skinIn; }
	}

	/// <summary>
	/// Defines the item stored under keyIn in the asset with the creator its row names. A key with no row
	/// still gets a plain item named after the key (a quest item if isQuestItemIn, else an ingredient).
	/// </summary>
	public cItemData DefineItem(cInv inInv, string keyIn, bool isQuestItemIn = false)
	{
		// A key missing from the asset still yields an item, so callers never get null back.
		cInv.cRow row = inInv.getRow(keyIn);
		if (row == null) { row = cInv.cRow.createPlain(keyIn, cInv.nameFromKey(keyIn), isQuestItemIn ? "Q" : "I", isQuestItemIn ? 4 : 7); }
		return defineFromRow(inInv, row);
	}

	/// <summary>A monster trophy, keyed by its number; its name is given by the caller and overrides the row's.</summary>
	public cItemData DefineSpecialItemDrop(cInv inInv, string idIn, string nameIn)
	{
		cInv.cRow row = inInv.getRow(idIn);
		if (row == null) { row = cInv.cRow.createPlain(idIn, nameIn, "M", 7); }
		// Set even when the asset has a row, so the caller's name replaces the row's name.
		row.mName = nameIn;
		return defineFromRow(inInv, row);
	}

	private cItemData defineFromRow(cInv inInv, cInv.cRow r)
	{
		// Defining the same key again returns the first item, so repeated calls add no duplicate.
		cItemData existing = inInv.getDefined(r.mKey);
		if (existing != null) { return existing; }
		DBItemTQ tq = (DBItemTQ)this;
		cItemData d = new cItemData();
		cAction action = r.mAction > 0 ? new cAction(r.mAction, r.mActionInt, r.mActionFloat) : null;
		// These fields are overwritten for each row before the switch, so a creator only sees the
		// current row's values.
		mEquipSlotCurrent = r.mSlot != null ? r.mSlot.mIndexInDatabase : -1;
		mEquipmentSkill = r.mSkill;
		mEquipmentSkill_Collective = r.mSkill;
		mSubType = r.mSubType;
		// Flags are single letters: 2 marks two-handed and R ranged, and M picks attribute 3
		// instead of 0 for a non-ranged weapon; e.g. "2M" gives a two-handed weapon with
		// attributes 3 and 2, and "R" gives attributes 1 and 0.
		mWeaponIs2H = r.mFlags.Contains("2");
		mWeaponIsRanged = r.mFlags.Contains("R");
		mWeapon_Attribute_1 = mWeaponIsRanged ? 1 : (r.mFlags.Contains("M") ? 3 : 0);
		mWeapon_Attribute_2 = mWeaponIsRanged ? 0 : 2;
		// A weapon attacks with the player combat container of its skill; only one-handed kinds have their own dual-wield one.
		cSkillData s = r.mSkill;
		// The fishing and mining tools are tested first; any other skill, or none, falls back to
		// melee chosen by the two-handed flag.
		mWeaponProjectileDataContainer = s == DBSkillTQ.rCraft_Fishing ? DBProjectileTQ.mCombatData_Player_Fishing : s == DBSkillTQ.rCraft_Mining ? DBProjectileTQ.mCombatData_Player_Mining
			: s == DBSkillTQ.rDaggers ? DBProjectileTQ.mCombatData_Player_Dagger : s == DBSkillTQ.rBows ? DBProjectileTQ.mCombatData_Player_Bow : s == DBSkillTQ.rCrossbows ? DBProjectileTQ.mCombatData_Player_Crossbow
			: s == DBSkillTQ.rMagicalStaves ? DBProjectileTQ.mCombatData_Player_MagicStaff : s == DBSkillTQ.rPolearms ? DBProjectileTQ.mCombatData_Player_Polearm
			: mWeaponIs2H ? DBProjectileTQ.mCombatData_Player_Melee2H : DBProjectileTQ.mCombatData_Player_Melee1H;
		// Any other container is reused unchanged, e.g. a bow's dual-wield container is the bow
		// container itself.
		mWeaponProjectileDataContainer_AsDualWield = mWeaponProjectileDataContainer == DBProjectileTQ.mCombatData_Player_Dagger ? DBProjectileTQ.mCombatData_Player_Dagger_DualWield
			: mWeaponProjectileDataContainer == DBProjectileTQ.mCombatData_Player_MagicStaff ? DBProjectileTQ.mCombatData_Player_MagicStaff_DualWield
			: mWeaponProjectileDataContainer == DBProjectileTQ.mCombatData_Player_Melee1H ? DBProjectileTQ.mCombatData_Player_Melee1H_DualWield : mWeaponProjectileDataContainer;
		switch (r.mKind)
		{
			case "W": tq.crWeap(ref d, r.mName, r.mSprite, r.mLevel, tq.skinWeap(r.mSprite, null), -1, 0); break;
			case "E": tq.crEquip(ref d, r.mName, r.mSprite, -1, r.mPrice, r.mLevel, null, null, null, skinForSlot(tq, r)); break;
			case "P": tq.crProj(ref d, r.mName, r.mSprite, r.mPrice, r.mLevel); break;
			case "T": tq.crTrap(ref d, r.mName, r.mSprite, r.mName, r.mPrice, 0, null, null, action, (byte)r.mTrapAttack); break;
			case "Q": tq.crQuest(ref d, r.mName, r.mSprite, 0, action); break;
			// The level is scaled by 0.1 with a floor of 0.1, e.g. level 0 gives 0.1 and level 25
			// gives 2.5.
			case "M": tq.crMD(ref d, r.mName, r.mSprite, Mathf.Max(0.1f, r.mLevel * 0.1f), r.mSubType, 0); break;
			default:
				tq.crI(ref d, r.mName, r.mSprite, r.mPrice, 0, null, null, action, r.mSkill != null ? new cSkillData[] { r.mSkill } : null, r.mBaseType);
				d.mSubType = r.mSubType;
				if (r.mKind == "F")
				{
					// Fish take the level and the price scaled by 0.01, e.g. price 250 gives 2.5,
					// and are added to the fishing journal.
					d.mFishingData = new cItemData_FishingData(d, r.mLevel, r.mPrice * 0.01f);
					cFishingGameManager.fishingJournal_AddFishItemDataFromItemDataInit(d);
				}
				break;
		}
		// A points recipe's flexible extra ingredient (a jeweller's crystal) is told by craft buff 4 (cRecipeHelper.calcMaxQuantityCraftable).
		if (r.mFlags.Contains("X")) { d.mCraftData_CanBeNull.mCraftBuff = 4; }
		// The editor ID equals the table index set during creation, which GetItemCustomData(int)
		// relies on when it calls getSafe.
		d.mEditorID = d.mIndexInDatabase;
		// Stored after creation so a later definition of the same key returns this item.
		inInv.setDefined(r.mKey, d);
		// Writes six values that match the column indexers: base type, name, 1 or 0 for craftable,
		// then 1 for sell mod and for both spawn counts.
		DataTables.setUnitData("AW_Items", d.mEditorID, new string[] { d.mBaseType.ToString(), d.mItemName, d.mCraftData_CanBeNull != null ? "1" : "0", "1", "1", "1" });
		return d;
	}

	private static cSpineHelper_ManualSkin skinForSlot(DBItemTQ tq, cInv.cRow r)
	{
		// Legs use two sprites with _FU and _BU suffixes; any other slot, the back hand included,
		// gets no skin.
		if (r.mSlot == DBEquipSlotTQ.EQUIP_SLOT_HEAD) { return tq.skinHat(r.mSprite); }
		if (r.mSlot == DBEquipSlotTQ.EQUIP_SLOT_TORSO) { return tq.skinBody(r.mSprite); }
		if (r.mSlot == DBEquipSlotTQ.EQUIP_SLOT_LEGS) { return tq.skinLegs(null, r.mSprite + "_FU", r.mSprite + "_BU"); }
		if (r.mSlot == DBEquipSlotTQ.EQUIP_SLOT_CAPE) { return tq.skinCape(r.mSprite); }
		if (r.mSlot == DBEquipSlotTQ.EQUIP_SLOT_HAND_F) { return tq.skinShield(r.mSprite); }
		return null;
	}

	/// <summary>
	/// Registers an item in the table and fills its core values. Items stack by base type; consumables
	/// and traps are used up. cooldownIn is in seconds, as the cooldowns count down.
	/// </summary>
	public static cItemData cr(ref cItemData itemDataIn, string spriteNameIn, int baseTypeIn, cAction onUseActionIn, float cooldownIn, int priceIn, cAudioCollection_Item audioIn, string nameIn, cColor glowColIn = null, cElementData elementDataIn = null, cEquipSet equipSetIn = null, cAction onReceiveActionIn = null, int subTypeIn = 0, bool is2HIn = false)
	{
		// Reuses the caller's object when one is given, so a static field that already holds it
		// keeps the same reference.
		if (itemDataIn == null) { itemDataIn = new cItemData(); }
		// Grows to 100 past the current count when full, e.g. 3000 slots in use become 3100.
		if (mTotal >= mData.Length) { System.Array.Resize(ref mData, mTotal + 100); }
		mData[mTotal] = itemDataIn;
		itemDataIn.mIndexInDatabase = mTotal;
		// The index is final at this point, before the remaining fields are filled.
		mTotal++;
		itemDataIn.mItemName = nameIn;
		itemDataIn.mSpriteName = spriteNameIn;
		itemDataIn.mSprite = cGameSettings.mSpriteAtlas_GameItem != null ? cGameSettings.mSpriteAtlas_GameItem.GetSprite(spriteNameIn) : null;
		itemDataIn.mBaseType = baseTypeIn;
		itemDataIn.mOnUseAction = onUseActionIn;
		itemDataIn.mOnReceiveAction = onReceiveActionIn;
		itemDataIn.mCooldown_DelayMS = cooldownIn;
		itemDataIn.mShopPrice = priceIn;
		itemDataIn.mColorGlow = glowColIn;
		itemDataIn.mSubType = subTypeIn;
		itemDataIn.mWeapon_Is2H = is2HIn;
		itemDataIn.mDoesStack = DBItemTQ.calcDoesStackBasedOnItemBaseType(baseTypeIn);
		itemDataIn.mDepleteOnUse = baseTypeIn == 1 || baseTypeIn == 6;
		// Without given audio, base type 1 gets the generic use sound and every other type the
		// trap sound, always with the same drop sound.
		itemDataIn.mAudioCollection = audioIn != null ? audioIn : new cAudioCollection_Item(baseTypeIn == 1 ? cAudioSFXTQ.sItem_Use_Generic : cAudioSFXTQ.sItem_Use_Trap, cAudioSFXTQ.sItem_Drop);
		return itemDataIn;
	}

	public static void setArraySize(int sizeIn)
	{
		// Allocates only once; later calls keep the existing array.
		if (mData == null) { mData = new cItemData[sizeIn]; }
	}

	public static cItemData get(int indexIn)
	{
		// No bounds check, unlike getSafe: an out-of-range index throws.
		return mData[indexIn];
	}

	public static cItemData getSafe(int indexIn)
	{
		// Bounds are checked against mTotal, so an unfilled spare slot returns null.
		if (mData != null && indexIn >= 0 && indexIn < mTotal) { return mData[indexIn]; }
		return null;
	}

	public static string getNameSafe(int indexIn)
	{
		cItemData d = getSafe(indexIn);
		return d != null ? d.getName() : "";
	}

	/// <summary>Finds an item by its name, ignoring case and surrounding spaces; null if none has it.</summary>
	public static cItemData getFromName(string nameIn)
	{
		if (nameIn == null) { return null; }
		// The input is trimmed and lower-cased, but stored names are only lower-cased; the first
		// match in table order wins.
		string n = nameIn.Trim().ToLower();
		for (int i = 0; i < mTotal; i++)
		{
			if (mData[i].mItemName.ToLower() == n) { return mData[i]; }
		}
		return null;
	}

	/// <summary>Up to 10 random picks from the list; the first the inventory holds is returned, else null.</summary>
	public static cItemData getRandomItem_CheckInv_Max10Attempts(cInventory invIn, cItemData[] itemsIn)
	{
		if (invIn == null || itemsIn == null || itemsIn.Length == 0) { return null; }
		for (int n = 0; n < 10; n++)
		{
			// Picks may repeat, so a list where only one item is held can still return null after
			// ten misses.
			cItemData d = itemsIn[cUtil.randomInt(itemsIn.Length)];
			if (invIn.getQuantity(d) > 0) { return d; }
		}
		return null;
	}

	public static void resetToEmpty_ForNewGame()
	{
		for (int i = 0; i < mTotal; i++)
		{
			// Clears only per-game flags and fishing records; the table entries themselves stay.
			mData[i].mCurrentGame_HasFoundOne = false;
			if (mData[i].mFishingData != null) { mData[i].mFishingData.resetForNewGame_(); }
		}
	}

	/// <summary>
	/// Looks the item up by editor ID, which defineFromRow sets equal to the table index.
	/// </summary>
	public virtual cItemDataExtension GetItemCustomData(cItemData inItemData) { return GetItemCustomData(inItemData.mEditorID); }

	public virtual cItemDataExtension GetItemCustomData(int inID)
	{
		cItemDataExtension re = new cItemDataExtension();
		cItemData d = getSafe(inID);
		// An unknown ID still gets an empty extension rather than null.
		if (d != null) { re.mDisplayName = d.mItemName; re.mItemType = d.mBaseType.ToString(); }
		return re;
	}

	/// <summary>
	/// The base version always returns the empty item.
	/// </summary>
	public virtual cItemData GetRandomSpecialItemDrop(ref cItemDataGroupConfigData_CharacterGUID_List inSnapshot, bool inUnique) { return rEmptyItem; }

	public virtual cItemData GetDefaultSpecialItemDropItem(int inSetID) { return rEmptyItem; }

	/// <summary>True if any entry of the snapshot already assigns this item (by editor ID and data GUID).</summary>
	public bool IsOnSnapShot(cItemDataGroupConfigData_CharacterGUID_List inSnapshot, int inItemEditorID, string inEditorDataGUID)
	{
		// Checks every entry and each of its assignments, skipping null assignment arrays and null
		// slots.
		for (int i = 0; i < inSnapshot.mUCD.Count; i++)
		{
			cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] a = inSnapshot.mUCD[i].Value.mItemAssignments;
			if (a == null) { continue; }
			for (int j = 0; j < a.Length; j++)
			{
				if (a[j] != null && a[j].mItemEditorID == inItemEditorID && a[j].mEditorDataGUID == inEditorDataGUID) { return true; }
			}
		}
		return false;
	}

	/// <summary>Flattens a snapshot to text: one line per entry with its group, quantities and assigned item IDs.</summary>
	public string EncodeSnapShot(cItemDataGroupConfigData_CharacterGUID_List inSnapshot)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < inSnapshot.mUCD.Count; i++)
		{
			// For example, group 2 with quantities 1 to 3 and items 15 and 40 gives the line
			// "2,1,3,15,40".
			cItemDataGroupConfigData_CharacterGUID.cData v = inSnapshot.mUCD[i].Value;
			sb.Append(v.mGroupChosen).Append(',').Append(v.mQuantityMin).Append(',').Append(v.mQuantityMax);
			if (v.mItemAssignments != null)
			{
				for (int j = 0; j < v.mItemAssignments.Length; j++)
				{
					// Null assignments are left out, so an ID's place in the line may differ from
					// its slot index.
					if (v.mItemAssignments[j] != null) { sb.Append(',').Append(v.mItemAssignments[j].mItemEditorID); }
				}
			}
			sb.Append('\n');
		}
		return sb.ToString();
	}
}
