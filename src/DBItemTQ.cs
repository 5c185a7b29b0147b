/*
 * Builds item database entries: each cr* method fills a caller-supplied cItemData through
 * DBItem.cr with a fixed base type and a price, then adds stats, locks and skins derived from the
 * item level. crWeap, crEquip and crProj read the builder's current settings (equip slot, skill,
 * subtype, weapon flags, projectile containers), so those must be set before each call. The skin*
 * helpers build the Spine attachment sets passed in as spineManualSkinIn.
 * craft_AddEntityInfoToData later rescales a crafting ingredient's potency and price from the
 * monster that drops it, once per item.
 */
using UnityEngine;
public partial class DBItemTQ : DBItem {
	/// <summary>
	/// Copied unchanged into each weapon's mRequiresAmmoInEquipSlotIndex by crWeap; -1 is the
	/// default.
	/// </summary>
	private int mRequiresAmmoInEquipSlot = -1;
	/// <summary>
	/// The default of 1 selects the exact-1 branch of the speed switch in crWeap (descriptor index
	/// 2, damage x1.1).
	/// </summary>
	private float mWeaponSpeed = 1f;
	/// <summary>
	/// Decides stacking from the base type passed to DBItem.cr: 1, 3, 6, 7 and 8 stack; 2, 9 and
	/// any other value do not.
	/// </summary>
	public static bool calcDoesStackBasedOnItemBaseType (int itemTypeIn)
	{
		switch(itemTypeIn)
		{
		//Potions
		case 1: return true;
		//Currency
		case 3:	return true;
		//Boss Stuff
		case 6:	return true;
		//Crafting Ingriedients
		case 7:	return true;
		//Books
		case 8:	return true;

		//Equipment
		case 9: return false;
		//Weapon
		case 2:	return false;
		default: return false;
		}
	}
	/// <summary>
	/// Always fills three back-hand slots (blade, mace chain, mace ball); non-mace weapons pass
	/// empty names and null colours for the last two.
	/// </summary>
	public cSpineHelper_ManualSkin skinWeap(string spineSkinNameIn, cColor colIn, string maceChain="", cColor maceChainCol=null, string maceBall="", cColor maceBallCol=null){ return new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[]{new cSpineHelper_ManualSkin_Data(mPlayerSlotWeapB, spineSkinNameIn, colIn), new cSpineHelper_ManualSkin_Data(mPlayerSlotWeapMaceChainB, maceChain, maceChainCol), new cSpineHelper_ManualSkin_Data(mPlayerSlotWeapMaceBallB, maceBall , maceBallCol)}); }
	/// <summary>
	/// Uses the front-hand slots and always clears the mace chain and ball attachments.
	/// </summary>
	public cSpineHelper_ManualSkin skinShield(string spineSkinNameIn, cColor colIn=null){ return new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[]{new cSpineHelper_ManualSkin_Data(mPlayerSlotWeapF, spineSkinNameIn, colIn), new cSpineHelper_ManualSkin_Data(mPlayerSlotWeapMaceChainF, "", null), new cSpineHelper_ManualSkin_Data(mPlayerSlotWeapMaceBallF, "" , null)}); }
	/// <summary>
	/// Sets exactly one of the two hair flags, so every hat either shows or removes the player's
	/// hair.
	/// </summary>
	public cSpineHelper_ManualSkin skinHat(string spineSkinNameIn, cColor colIn=null, bool stillShowHair=false){ cSpineHelper_ManualSkin re = new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[]{new cSpineHelper_ManualSkin_Data(mPlayerSlotHat, spineSkinNameIn, colIn) }); if(stillShowHair){ re.mSPECIAL_SHOW_HAIR_FROM_PLAYER = true; }else{ re.mSPECIAL_REMOVE_HAIR_FROM_PLAYER = true; } return re;  }
	/// <summary>
	/// Body and wings always travel together; an empty wings name still writes the wings slot.
	/// </summary>
	public cSpineHelper_ManualSkin skinBody(string spineSkinNameIn, cColor colIn=null, string wings="", cColor wingsCol=null){ return new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[]{new cSpineHelper_ManualSkin_Data(mPlayerSlotBody, spineSkinNameIn, colIn), new cSpineHelper_ManualSkin_Data(mPlayerSlotWings, wings, wingsCol) }); }
	/// <summary>
	/// The hips slot always gets the fixed hip attachment tinted by hipColIn; both upper legs share
	/// colU and both lower legs share colL.
	/// </summary>
	public cSpineHelper_ManualSkin skinLegs(cColor hipColIn, string FU, string BU, cColor colU=null, string FL="", string BL="", cColor colL=null, string waistRobe="", cColor colWaistRobe=null){ return new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[]{new cSpineHelper_ManualSkin_Data(mPlayerSlotHips, "de_Human_clothes_hips", hipColIn ), new cSpineHelper_ManualSkin_Data(mPlayerSlotLegBU, BU, colU), new cSpineHelper_ManualSkin_Data(mPlayerSlotLegFU, FU, colU ), new cSpineHelper_ManualSkin_Data(mPlayerSlotLegBL, BL, colL ), new cSpineHelper_ManualSkin_Data(mPlayerSlotLegFL, FL, colL ), new cSpineHelper_ManualSkin_Data(mPlayerSlotWaistRobe, waistRobe, colWaistRobe ) }); }
	public cSpineHelper_ManualSkin skinCape(string spineSkinNameIn, cColor colIn = null){ return new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[]{ new cSpineHelper_ManualSkin_Data(mPlayerSlotCape, spineSkinNameIn, colIn ) }); }
	/// <summary>
	/// Mirrors a main-hand weapon skin onto the front-hand slots for dual wielding; returns null
	/// for null input.
	/// </summary>
	public cSpineHelper_ManualSkin skinWeap_Offhand(cSpineHelper_ManualSkin skinIn)
	{
		if(skinIn == null) { return null; }
		// Allocates an array of the same length, filled with new data entries in the loop below.
		cSpineHelper_ManualSkin re = new cSpineHelper_ManualSkin(new cSpineHelper_ManualSkin_Data[skinIn.mData.Length]);
		for(int i=0; i<skinIn.mData.Length; i++)
		{
			// Copies attachment name and colour with no slot; only the three back-hand weapon
			// slots are remapped below, so any other entry keeps a null slot.
			re.mData[i] = new cSpineHelper_ManualSkin_Data(null,skinIn.mData[i].mAttachmentName, skinIn.mData[i].mColor);
			if(skinIn.mData[i].mEfficientSlot == mPlayerSlotWeapB)
			{
				re.mData[i].mEfficientSlot = mPlayerSlotWeapF;
			}
			else if(skinIn.mData[i].mEfficientSlot == mPlayerSlotWeapMaceChainB)
			{
				re.mData[i].mEfficientSlot = mPlayerSlotWeapMaceChainF;
			}
			else if(skinIn.mData[i].mEfficientSlot == mPlayerSlotWeapMaceBallB)
			{
				re.mData[i].mEfficientSlot = mPlayerSlotWeapMaceBallF;
			}
		}
		return re;
	}
	public int calcPriceConsumable(int basePriceIn){ return basePriceIn; }
	/// <summary>
	/// Linear in level: level 20 gives 5500.
	/// </summary>
	public int calcPriceWeapon(int levelIn){ return levelIn*275; }
	public int calcPriceEquipment(int levelIn){ return levelIn*275; }
	/// <summary>
	/// Creates a crafting ingredient; a negative base type override falls back to 1, which stacks
	/// per calcDoesStackBasedOnItemBaseType.
	/// </summary>
	public cItemData crI(ref cItemData itemDataIn, string nameIn, string spriteNameIn, int priceIn, int testVal, cColor glowColIn=null, cElementData elementDataIn=null, cAction actionOnUse=null, cSkillData[] craftingSkillData=null, int baseTypeOverrideIn=-1)
	{
		if(baseTypeOverrideIn < 0) { baseTypeOverrideIn=1; }
		DBItem.cr(ref itemDataIn, spriteNameIn,baseTypeOverrideIn, actionOnUse, 0.5f, calcPriceConsumable(priceIn), null, nameIn, glowColIn, elementDataIn, null, null); 
		itemDataIn.createCraftData().setAsSimpleIngredient(craftingSkillData);
		return itemDataIn;
	}
	/// <summary>
	/// Creates a crafting material with base type 7 and a fixed price of 10; craftTypeIn picks
	/// which crafting skills may use it.
	/// </summary>
	public cItemData crMD(ref cItemData itemDataIn, string nameIn, string spriteNameIn, float craftPotencyBase, int craftTypeIn, int testVal)
	{
		DBItem.cr(ref itemDataIn, spriteNameIn, 7, null, 0.5f, calcPriceConsumable(10), null, nameIn, null); 
		itemDataIn.createCraftData();
		cSkillData[] skillData = null;
		switch(craftTypeIn)
		{
			case 25: skillData=new cSkillData[]{ DBSkillTQ.rCraft_ArmourSmith, DBSkillTQ.rCraft_WeaponSmith, DBSkillTQ.rCraft_MagicWeaving }; break; //Vanish Cloak, Bag of Holding, Lockpick, Chrismons
			case 30: skillData=new cSkillData[]{ DBSkillTQ.rCraft_JewelSmith }; break; //RUBIES BE CAREFUL
			case 31: skillData=new cSkillData[]{ DBSkillTQ.rCraft_JewelSmith }; break; //EMERALD BE CAREFUL
			case 32: skillData=new cSkillData[]{ DBSkillTQ.rCraft_JewelSmith }; break; //SAPPHIRE BE CAREFUL
			case 100: skillData=new cSkillData[]{ DBSkillTQ.rCraft_Cooking }; break; //For food
			// Any craft type not listed above is treated as an alchemy ingredient.
			default: skillData=new cSkillData[]{ DBSkillTQ.rCraft_Alchemy }; break;
		}
		// createCraftData must run first, since this writes into mCraftData_CanBeNull.
		itemDataIn.mCraftData_CanBeNull.set(skillData, craftTypeIn, craftPotencyBase);
		return itemDataIn;
	}
	/// <summary>
	/// Base type 6; the description is stored as the trap's fallback text.
	/// </summary>
	public void crTrap(ref cItemData itemDataIn, string nameIn, string spriteNameIn, string descriptionIn, int priceIn, int testVal, cColor glowColIn=null, cElementData elementDataIn=null, cAction actionOnUse=null, byte scriptedAttackForTrap=0){ DBItem.cr(ref itemDataIn, spriteNameIn,6, actionOnUse, 0.5f, calcPriceConsumable(priceIn), null, nameIn, glowColIn, elementDataIn, null, null); itemDataIn.mLastResortDescription = descriptionIn; itemDataIn.mScriptedAttackForTrap = scriptedAttackForTrap; }
	/// <summary>
	/// Base type 4 with a fixed price of 1.
	/// </summary>
	public void crQuest(ref cItemData itemDataIn, string nameIn, string spriteNameIn, int testVal, cAction actionOnReceiveIn=null, cColor glowColIn=null){ DBItem.cr(ref itemDataIn, spriteNameIn,4, null, 0.5f, 1, null, nameIn, glowColIn, null, null, actionOnReceiveIn); }
	/// <summary>
	/// Builds a weapon from level and the current weapon settings: price, skill lock, base damage
	/// buff, attribute multipliers and projectiles.
	/// </summary>
	public cItemData crWeap(ref cItemData itemDataIn, string nameIn, string spriteNameIn, int levelIn, cSpineHelper_ManualSkin spineManualSkinIn, int specialItemGroupIn, int testVal, cEquipSet equipSetIn=null, cColor glowColIn=null, cElementData elementDataIn=null)
	{
		DBItem.cr(ref itemDataIn, spriteNameIn,2, null, 0.5f, calcPriceWeapon(levelIn), null, nameIn, glowColIn, elementDataIn, equipSetIn, null, 0, mWeaponIs2H);
		itemDataIn.mSpineManualSkin = spineManualSkinIn;
		itemDataIn.mSpineManualSkin_OFFHAND = skinWeap_Offhand(spineManualSkinIn); //This can be null if skinIn is null
		// Slot, skill, subtype, ranged flag and ammo index are all taken from the builder's
		// current state, not from parameters.
		itemDataIn.mEquipmentSlot = mEquipSlotCurrent;
		itemDataIn.mSkillData = mEquipmentSkill;
		itemDataIn.mSkillData_CombatCollective = mEquipmentSkill_Collective;
		itemDataIn.mSubType = mSubType;
		itemDataIn.mWeapon_IsRanged = mWeaponIsRanged;
		itemDataIn.mRequiresAmmoInEquipSlotIndex = mRequiresAmmoInEquipSlot;
		itemDataIn.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC = levelIn;
		// Only weapons above level 7 with a skill get a lock. For level 20, reqLvlMin is
		// (int)(20*0.6) = 12, and the attribute requirement is (int)(12*1.3) = 15. Attribute
		// values other than 0, 1, 3 or 4 get no lock.
		if(levelIn > 7 && mEquipmentSkill != null)
		{
			int reqLvlMin = Mathf.Clamp((int)(levelIn*0.6f), 1, 99);
			if(mWeapon_Attribute_1 == 0)
			{
				itemDataIn.mEquipment_Lock = cLock.cr_SkillReq(mEquipmentSkill, reqLvlMin, cLock.cr_Attribute_STR((int)(reqLvlMin*1.3f)));
			}
			else if(mWeapon_Attribute_1 == 1)
			{
				itemDataIn.mEquipment_Lock = cLock.cr_SkillReq(mEquipmentSkill, reqLvlMin, cLock.cr_Attribute_DEX((int)(reqLvlMin*1.3f)));
			}
			else if(mWeapon_Attribute_1 == 3 || mWeapon_Attribute_1 == 4 )
			{
				itemDataIn.mEquipment_Lock = cLock.cr_SkillReq(mEquipmentSkill, reqLvlMin, cLock.cr_Attribute_ITL((int)(reqLvlMin*1.3f)));
			}
		}
		//MY AIM: by endgame you should REALLY want stuff already... upgrades should be most minor within mostly their particular 20-30 level range.
		float damageMin = levelIn*11.342f*mWeaponSpeed;
		if(!mWeaponIsRanged)
		{
			damageMin *= 1.2f; //Melee are more impactful.
		}
		// Speed picks both the descriptor and a multiplier: exactly 1 gives x1.1, below 1 gives
		// x0.94, 1.5 or more gives x2, and anything between 1 and 1.5 gives x1.6.
		if(mWeaponSpeed == 1f)
		{
			itemDataIn.mWeaponSpeed_Descriptor = cLanguage.WEAPONSPEED_LANGUAGE[2];
			damageMin *= 1.1f;
		}
		else if(mWeaponSpeed < 1f)
		{
			itemDataIn.mWeaponSpeed_Descriptor = cLanguage.WEAPONSPEED_LANGUAGE[3];
			damageMin *= 0.94f;
		}
		else if(mWeaponSpeed >= 1.5f)
		{
			itemDataIn.mWeaponSpeed_Descriptor = cLanguage.WEAPONSPEED_LANGUAGE[0];
			damageMin *= 2f;
		}
		else
		{
			itemDataIn.mWeaponSpeed_Descriptor = cLanguage.WEAPONSPEED_LANGUAGE[1];
			damageMin *= 1.6f;
		}
		// Every weapon gets one buff of type 6 with the computed damage. Only the third argument
		// changes: first by skill, then by one- or two-handed for the remaining skills. Staves
		// alone use the magical element.
		if(mEquipmentSkill == DBSkillTQ.rMagicalStaves)
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.36f, DBElementTQ.rMagical.mIndexInDatabase );
		}
		else if(mEquipmentSkill == DBSkillTQ.rCraft_Mining)
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.04f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		else if(mEquipmentSkill == DBSkillTQ.rCraft_Fishing)
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.08f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		else if(mEquipmentSkill == DBSkillTQ.rDaggers)
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 1.5f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		else if(mEquipmentSkill == DBSkillTQ.rBows)
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.43f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		else if(mEquipmentSkill == DBSkillTQ.rCrossbows)
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.53f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		else if(mWeaponIs2H == false)
		{
		itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.71f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		else
		{
			itemDataIn.itemBuff_CreateNew().set(6, damageMin, 0.51f, DBElementTQ.rPhysical.mIndexInDatabase);
		}
		// All five attribute multipliers start at 0.25. The primary and secondary attributes each
		// gain their multiplier minus 0.05; if both indices are the same, the two bonuses add
		// together.
		itemDataIn.mWeaponAttributeMult = new float[5]; for(int i=0; i<5; i++) { itemDataIn.mWeaponAttributeMult[i] = 0.25f; }
		itemDataIn.mWeaponAttributeMult[mWeapon_Attribute_1] += mWeapon_AttributeMult_1-0.05f;
		itemDataIn.mWeaponAttributeMult[mWeapon_Attribute_2] += mWeapon_AttributeMult_2-0.05f;
		itemDataIn.mCombat_BaseProjectileDataContainer = mWeaponProjectileDataContainer;
		itemDataIn.mCombat_BaseProjectileDataContainer_WhenDualWielding = mWeaponProjectileDataContainer_AsDualWield;
		// A negative group index means the weapon joins no random special drop group.
		if(specialItemGroupIn >= 0)
		{
			mRandomSpecialItemDrop_ItemDataGroups[specialItemGroupIn].addItem(itemDataIn);
		}
		itemDataIn.mUnique_Buffs_MaxSlots_Default = DBEquipSlotTQ.getItemMaxUniqueBuffsDefaultFromEquipSlot(mEquipSlotCurrent);
		return itemDataIn;
	}
	/// <summary>
	/// Creates ammunition with base type 3, so it stacks. Damage is level squared times 2.5 (level
	/// 4 gives 40), physical unless an element is given.
	/// </summary>
	public void crProj(ref cItemData itemDataIn, string nameIn, string spriteNameIn, int priceIn, int levelIn, cColor glowColIn=null, cElementData elementDataIn=null)
	{
		DBItem.cr(ref itemDataIn, spriteNameIn,3, null, 0.5f, priceIn, null, nameIn, glowColIn, elementDataIn, null, null);   
		itemDataIn.mEquipmentSlot = mEquipSlotCurrent;
		float damageMin = levelIn*levelIn*2.5f;
		if(elementDataIn == null) { elementDataIn = DBElementTQ.rPhysical; }
		itemDataIn.itemBuff_CreateNew().set(6, damageMin, 1f, elementDataIn.mIndexInDatabase);
	}
	/// <summary>
	/// Builds armour and accessories. The price comes from calcPriceEquipment(levelIn), and the
	/// defence comes from level, slot and armour skill.
	/// </summary>
	public cItemData crEquip(ref cItemData itemDataIn, string nameIn, string spriteNameIn, int specialItemGroupIn, int priceIn, int levelIn, cEquipSet equipSetIn=null, cColor glowColIn=null, cElementData elementDataIn=null, cSpineHelper_ManualSkin spineManualSkinIn=null)
	{
		DBItem.cr(ref itemDataIn, spriteNameIn,2, null, 0.5f, calcPriceEquipment(levelIn), null, nameIn, glowColIn, elementDataIn, equipSetIn);
		itemDataIn.mSpineManualSkin = spineManualSkinIn;
		//Offhand used if it's for dual wield weapons
		itemDataIn.mSpineManualSkin_OFFHAND = spineManualSkinIn;
		itemDataIn.mEquipmentSlot = mEquipSlotCurrent;
		itemDataIn.mSubType = mSubType;
		itemDataIn.mSkillData = mEquipmentSkill;
		if(levelIn > 7 && mEquipmentSkill != null)
		{
			// The required skill level is 40% of the item level, clamped to 1..99 (level 20 gives
			// 8), with no attribute requirement.
			itemDataIn.mEquipment_Lock = cLock.cr_SkillReq(mEquipmentSkill, Mathf.Clamp((int)(levelIn*0.4f), 1, 99), null);
		}
		itemDataIn.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC = levelIn;
		// Base defence grows with level squared: level 20 gives 3 + 400*0.03 = 15. The slot
		// multiplier below then scales it (torso x3 gives 45). Relic, book, ammo and bait slots
		// zero it, so they get no defence buff. Slots not listed keep the base value.
		float diff = 3f+(levelIn*levelIn*0.03f);
		if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_HEAD.mIndexInDatabase)
		{
			diff *= 1.5f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_TORSO.mIndexInDatabase)
		{
			diff *= 3f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_ARMS.mIndexInDatabase)
		{
			diff *= 1.1f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_GLOVES.mIndexInDatabase)
		{
			diff *= 1.1f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_LEGS.mIndexInDatabase)
		{
			diff *= 2f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_BOOTS.mIndexInDatabase)
		{
			diff *= 1.1f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_RELIC.mIndexInDatabase)
		{
			diff *= 0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_CAPE.mIndexInDatabase)
		{
			diff *= 1.0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_BELT.mIndexInDatabase)
		{
			diff *= 0.7f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_NECKLACE.mIndexInDatabase)
		{
			diff *= 1.0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_BOOK.mIndexInDatabase)
		{
			diff *= 0.0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_AMMO_ARROW.mIndexInDatabase)
		{
			diff *= 0.0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_AMMO_BOLT.mIndexInDatabase)
		{
			diff *= 0.0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase)
		{
			diff *= 1.0f;
		}
		else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_FISHING_BAIT.mIndexInDatabase)
		{
			diff *= 0.0f;
		}
		// Armour skills are checked before slots, so a cape with an armour skill uses the skill
		// formula. Heavy armour triples the value (45 becomes 135).
		if(diff > 0f)
		{
			cElementData elementDataCurrent = elementDataIn == null ?  DBElementTQ.rPhysical : elementDataIn;
			if(mEquipmentSkill == DBSkillTQ.rArmourHeavy)
			{
				itemDataIn.itemBuff_CreateNew().set(7, diff*3, 1f, elementDataCurrent.mIndexInDatabase);
			}
			else if(mEquipmentSkill == DBSkillTQ.rArmourAgile)
			{
				itemDataIn.itemBuff_CreateNew().set(7, diff*0.9f, 1f, elementDataCurrent.mIndexInDatabase);
			}
			else if(mEquipmentSkill == DBSkillTQ.rArmourMagic)
			{
				itemDataIn.itemBuff_CreateNew().set(7, diff*1.3f, 1f, elementDataCurrent.mIndexInDatabase);
			}
			else if(mEquipmentSkill == DBSkillTQ.rDefensivePhysical)
			{
				// Subtype 200 gets the lower multiplier (1.2 instead of 2.3).
				if(mSubType == 200)
				{
					itemDataIn.itemBuff_CreateNew().set(7, diff*1.2f, 1f, elementDataCurrent.mIndexInDatabase);
				}
				else
				{
					itemDataIn.itemBuff_CreateNew().set(7, diff*2.3f, 1f, elementDataCurrent.mIndexInDatabase);
				}
			}
			else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_CAPE.mIndexInDatabase){mExtraDefenceCounter++; itemDataIn.itemBuff_CreateNew().set(7, Mathf.Max(1f, diff*0.6f+mExtraDefenceCounter), 1f, 0);}
			else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_BELT.mIndexInDatabase){mExtraDefenceCounter++; itemDataIn.itemBuff_CreateNew().set(7, Mathf.Max(1f, diff*0.4f+mExtraDefenceCounter), 1f, 0);}
			else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_NECKLACE.mIndexInDatabase){mExtraDefenceCounter++; itemDataIn.itemBuff_CreateNew().set(7,  Mathf.Max(1f, diff*0.2f+mExtraDefenceCounter), 1f, 0);}
			else if(mEquipSlotCurrent == DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase){mExtraDefenceCounter++; itemDataIn.itemBuff_CreateNew().set(7,  Mathf.Max(1f, diff*0.06f+mExtraDefenceCounter), 1f, 0);}
		}
		if(specialItemGroupIn >= 0)
		{
			mRandomSpecialItemDrop_ItemDataGroups[specialItemGroupIn].addItem(itemDataIn);
		}
		// The default number of unique buff slots depends only on the equip slot.
		itemDataIn.mUnique_Buffs_MaxSlots_Default = DBEquipSlotTQ.getItemMaxUniqueBuffsDefaultFromEquipSlot(mEquipSlotCurrent);
		return itemDataIn;
	}
	/// <summary>
	/// Rescales a crafting item from the monster that drops it. The INIT_SPECIAL flag makes only
	/// the first call per item take effect, and items without craft data are skipped.
	/// </summary>
	public static void craft_AddEntityInfoToData(cItemData itemDataIn, cEntityData eDataIn, float dropChanceIn)
	{
		if(itemDataIn.mCraftData_CanBeNull == null || itemDataIn.mCraftData_CanBeNull.INIT_SPECIAL_HasDataBeenManipulatedByMonster == true) { return; }
		itemDataIn.mCraftData_CanBeNull.INIT_SPECIAL_HasDataBeenManipulatedByMonster = true;
		// This is level squared times 0.0003: level 50 gives 50*0.01*1.5 = 0.75.
		float potencyBase = eDataIn.mLevel*0.01f*((eDataIn.mLevel*0.03f));
		// Rarer drops yield more potency. Level 50, old potency 1 and drop chance 0.1 give
		// 0.75*1.0*(0.7+0.27) = 0.7275.
		itemDataIn.mCraftData_CanBeNull.mPotency = potencyBase*(0.5f+(itemDataIn.mCraftData_CanBeNull.mPotency*0.5f))*(0.7f+((1f-dropChanceIn)*0.3f));
		itemDataIn.mCraftData_CanBeNull.mElement_CanBeNull = eDataIn.mElementMain_CanBeNull;
		// The same example gives (int)(2 + 750*0.45) = 339. A drop chance of 1 leaves the price at
		// 2.
		itemDataIn.mShopPrice = (int)(2f+(eDataIn.mLevel*15f)*((1f-dropChanceIn)*0.5f));
	}
}
