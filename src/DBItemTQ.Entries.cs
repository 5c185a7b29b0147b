/*
 * Fills a static item catalogue: SetupAssets runs the base setup, then SetupGeneral swaps the
 * placeholder cItemData fields for what DefineItem returns for a string key, or what
 * DefineSpecialItemDrop returns for an id and name, and builds 56 named creature-drop groups.
 * GetItemCustomData turns one AW_Items row into a cItemDataExtension with typed columns plus
 * trailing name/value ratings. GetRandomSpecialItemDrop scans a caller's snapshot, picks an
 * assigned item (with inUnique, the first one IsOnSnapShot does not report), and returns a
 * converter holding its ids and an encoded copy of the snapshot. GetDefaultSpecialItemDropItem
 * maps sets 0–15 to fixed drops. All fields are static, shared by every instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class DBItemTQ : DBItem
{
	public static DBItemTQ mSpecificClassInstance = null;

	//Gold
	public static cItemData rGold = new cItemData();
	//Food
	public static cItemData rApple = new cItemData();
	/// <summary>
	/// Each cItemData field in these lists starts as its own new cItemData when the class's statics
	/// are initialized. SetupGeneral later overwrites it with the object DefineItem or
	/// DefineSpecialItemDrop returns. Reading one of these fields before SetupAssets has run
	/// therefore gives a blank placeholder, not catalogue data. Because the fields are static, one
	/// SetupAssets call sets them for every instance, and a second call replaces them all again.
	/// </summary>
	public static cItemData rPeach = new cItemData();
	public static cItemData rPear = new cItemData();
	public static cItemData rRedBerries = new cItemData();
	public static cItemData rBlackBerries = new cItemData();
	public static cItemData rFlooFruit = new cItemData();
	public static cItemData rPotato = new cItemData();
	public static cItemData rCarrot = new cItemData();
	public static cItemData rCabbage = new cItemData();
	public static cItemData rBreadRoll_S = new cItemData();
	public static cItemData rBreadRoll_M = new cItemData();
	public static cItemData rBreadRoll_L = new cItemData();
	/// <summary>
	/// Raw meat has a fourth field, rRawMeat_Legendary, beyond the S/M/L trio, while cooked meat
	/// stops at L. The size suffixes therefore do not line up one-to-one between the raw and cooked
	/// families, and a loop over S, M and L alone would miss the legendary raw meat.
	/// </summary>
	public static cItemData rRawMeat_S = new cItemData();
	public static cItemData rRawMeat_M = new cItemData();
	public static cItemData rRawMeat_L = new cItemData();
	public static cItemData rRawMeat_Legendary = new cItemData();
	public static cItemData rCookedMeat_S = new cItemData();
	public static cItemData rCookedMeat_M = new cItemData();
	public static cItemData rCookedMeat_L = new cItemData();
	public static cItemData rSeasoning_S = new cItemData();
	public static cItemData rSeasoning_M = new cItemData();
	public static cItemData rSeasoning_L = new cItemData();
	public static cItemData rSalt = new cItemData();
	public static cItemData rSpecialSauce = new cItemData();
	public static cItemData rLemon = new cItemData();
	public static cItemData rHoney = new cItemData();
	public static cItemData rRichBaste = new cItemData();
	public static cItemData rLegendaryMushroom = new cItemData();
	public static cItemData rColdOnion = new cItemData();
	public static cItemData rFireBeans = new cItemData();
	public static cItemData rCrystalSalts = new cItemData();
	//Ingredients
	public static cItemData rWater = new cItemData();
	/// <summary>
	/// The four ingredient fields have no size tier. Only the DefineItem call in SetupGeneral ties
	/// a field to an entry, so renaming a field is safe as long as every reference follows it, but
	/// changing its key string there points the field at a different entry.
	/// </summary>
	public static cItemData rAppleJuice = new cItemData();
	public static cItemData rBerryBrew = new cItemData();
	public static cItemData rPotatoBrew = new cItemData();
	//Consumables
	public static cItemData rHealth_S = new cItemData();
	/// <summary>
	/// From here the _S, _M and _L suffixes mark three sizes of one consumable. SetupGeneral binds
	/// them in S, M, L order to keys ending in 1, 2 and 3; for example rMana_M is bound to mana_2.
	/// A fourth size would need a new field here and a matching DefineItem call there, since
	/// nothing derives one from the other.
	/// </summary>
	public static cItemData rHealth_M = new cItemData();
	public static cItemData rHealth_L = new cItemData();
	public static cItemData rMana_S = new cItemData();
	public static cItemData rMana_M = new cItemData();
	public static cItemData rMana_L = new cItemData();
	public static cItemData rPower_S = new cItemData();
	public static cItemData rPower_M = new cItemData();
	public static cItemData rPower_L = new cItemData();
	public static cItemData rHaste_S = new cItemData();
	public static cItemData rHaste_M = new cItemData();
	public static cItemData rHaste_L = new cItemData();
	public static cItemData rWisdom_S = new cItemData();
	public static cItemData rWisdom_M = new cItemData();
	public static cItemData rWisdom_L = new cItemData();
	public static cItemData rElixer_S = new cItemData();
	public static cItemData rElixer_M = new cItemData();
	public static cItemData rElixer_L = new cItemData();
	/// <summary>
	/// Teas come in four flavours, Red, Berry, Radiant and Legendary, each in the same three sizes.
	/// That gives twelve fields, declared flavour by flavour and, within each flavour, from small
	/// to large.
	/// </summary>
	public static cItemData rTea_Red_S = new cItemData();
	public static cItemData rTea_Red_M = new cItemData();
	public static cItemData rTea_Red_L = new cItemData();
	public static cItemData rTea_Berry_S = new cItemData();
	public static cItemData rTea_Berry_M = new cItemData();
	public static cItemData rTea_Berry_L = new cItemData();
	public static cItemData rTea_Radiant_S = new cItemData();
	public static cItemData rTea_Radiant_M = new cItemData();
	public static cItemData rTea_Radiant_L = new cItemData();
	public static cItemData rTea_Legendary_S = new cItemData();
	public static cItemData rTea_Legendary_M = new cItemData();
	public static cItemData rTea_Legendary_L = new cItemData();
	/// <summary>
	/// Bandages keep the three-size pattern. The five items after them (eyedrops, scented salts,
	/// healing salve, bottled leech, sticky paste) are single fields with no tier.
	/// </summary>
	public static cItemData rBandage_S = new cItemData();
	public static cItemData rBandage_M = new cItemData();
	public static cItemData rBandage_L = new cItemData();
	public static cItemData rEyedrops = new cItemData();
	public static cItemData rScentedSalts = new cItemData();
	public static cItemData rHealingSalve = new cItemData();
	public static cItemData rBottledLeech = new cItemData();
	public static cItemData rStickyPaste = new cItemData();
	//Scrolls
	public static cItemData rScroll_Exp = new cItemData();
	/// <summary>
	/// Scroll fields abbreviate the stat (Str, Dex, End, Itl, Wis), while SetupGeneral spells the
	/// stat out in the key, so rScroll_Itl is bound to intelligence_scroll and rScroll_BeastTale to
	/// beastmaster_scroll. The key for rScroll_Exp, growth_scroll, shares no word with its field at
	/// all.
	/// </summary>
	public static cItemData rScroll_Str = new cItemData();
	public static cItemData rScroll_Dex = new cItemData();
	public static cItemData rScroll_End = new cItemData();
	public static cItemData rScroll_Itl = new cItemData();
	public static cItemData rScroll_Wis = new cItemData();
	public static cItemData rScroll_BeastTale = new cItemData();
	public static cItemData rScroll_Luck = new cItemData();
	public static cItemData rScroll_Stealth = new cItemData();
	//Wonder Items
	public static cItemData rDragonWing = new cItemData();
	/// <summary>
	/// The wonder items are three single fields. SetupGeneral binds them to dragon_wing,
	/// crystalbean and spawnportalstone, and only the first of those keys uses an underscore.
	/// </summary>
	public static cItemData rCrystalBean = new cItemData();
	public static cItemData rSpawnPortalStone = new cItemData();
	//Alchemy
	public static cItemData rAlchemy_InfusionCrystals_S = new cItemData();
	/// <summary>
	/// Two alchemy families, infusion crystals and catalysts, each come in S, M and L. SetupGeneral
	/// binds them in this order directly after the wonder items.
	/// </summary>
	public static cItemData rAlchemy_InfusionCrystals_M = new cItemData();
	public static cItemData rAlchemy_InfusionCrystals_L = new cItemData();
	public static cItemData rAlchemy_Catalyst_S = new cItemData();
	public static cItemData rAlchemy_Catalyst_M = new cItemData();
	public static cItemData rAlchemy_Catalyst_L = new cItemData();
	//Cooking, Food
	public static cItemData rCooking_SmellyBroth = new cItemData();
	/// <summary>
	/// The cooking fields are finished meals with readable names. The block ends with
	/// rPlateOfTheDawnGods, which carries no rCooking_ prefix but is bound in the same SetupGeneral
	/// section as the other meals.
	/// </summary>
	public static cItemData rCooking_PotatoSoup = new cItemData();
	public static cItemData rCooking_VegSoup = new cItemData();
	public static cItemData rCooking_FriedRatTail = new cItemData();
	public static cItemData rCooking_FriedRatTailSalad = new cItemData();
	public static cItemData rCooking_BasicSalad = new cItemData();
	public static cItemData rCooking_MeatSalad = new cItemData();
	public static cItemData rCooking_FishSalad = new cItemData();
	public static cItemData rCooking_BoringMeat = new cItemData();
	public static cItemData rCooking_BoringVeg = new cItemData();
	public static cItemData rCooking_BoringFish = new cItemData();
	public static cItemData rCooking_SaltedMeat = new cItemData();
	public static cItemData rCooking_SpecialVeg = new cItemData();
	public static cItemData rCooking_FishZesty = new cItemData();
	public static cItemData rCooking_PoachedFish = new cItemData();
	public static cItemData rCooking_SweetVegPotato = new cItemData();
	public static cItemData rCooking_RoastedMeatSpecial = new cItemData();
	public static cItemData rCooking_FriedShellfish = new cItemData();
	public static cItemData rCooking_FeastOfMeat = new cItemData();
	public static cItemData rCooking_FeastOfVeg = new cItemData();
	public static cItemData rCooking_FeastOfFish = new cItemData();
	public static cItemData rCooking_Meat_MasterBake = new cItemData();
	public static cItemData rCooking_Veg_MasterBake = new cItemData();
	public static cItemData rCooking_Fish_MasterBake = new cItemData();
	public static cItemData rPlateOfTheDawnGods = new cItemData();
	//Fishing
	public static cItemData rFishingRod_Basic = new cItemData();
	/// <summary>
	/// Rod and bait fields do not all share a word with their keys. rFishingRod_OfGiantPower is
	/// bound to fishingrod_fortified, and the Worm, JuicyWorm and StickyMagic baits are bound to
	/// fishingbait_snake, fishingbait_grub and fishingbait_mushroom, so trace a bait by its key
	/// string, not by its field name.
	/// </summary>
	public static cItemData rFishingRod_Elm = new cItemData();
	public static cItemData rFishingRod_Lucky = new cItemData();
	public static cItemData rFishingRod_OfGiantPower = new cItemData();
	public static cItemData rFishingRod_Legendary = new cItemData();
	public static cItemData rFishingBait_Bread = new cItemData();
	public static cItemData rFishingBait_Worm = new cItemData();
	public static cItemData rFishingBait_JuicyWorm = new cItemData();
	public static cItemData rFishingBait_StickyMagic = new cItemData();
	//Fish & Catches
	public static cItemData rFish_Dirty = new cItemData();
	/// <summary>
	/// Several fish fields use a name that their key does not repeat. rFish_Plump is fish_healthy,
	/// rFish_FlatFish is fish_flat, rFish_BennyFish is fish_colourful, rFish_BlackEel is fish_eel,
	/// rFish_Fairy is fish_magic and rFish_MegaBass is fish_massive.
	/// </summary>
	public static cItemData rFish_Plump = new cItemData();
	public static cItemData rFish_Striped = new cItemData();
	public static cItemData rFish_Great = new cItemData();
	public static cItemData rFish_Pike = new cItemData();
	public static cItemData rFish_FlatFish = new cItemData();
	public static cItemData rFish_BoopsBoops = new cItemData();
	public static cItemData rFish_SalmonRed = new cItemData();
	public static cItemData rFish_SalmonBlue = new cItemData();
	public static cItemData rFish_Flounder = new cItemData();
	public static cItemData rFish_BigJaw = new cItemData();
	public static cItemData rFish_BennyFish = new cItemData();
	public static cItemData rFish_Grouper = new cItemData();
	public static cItemData rFish_Golden = new cItemData();
	public static cItemData rFish_BlackEel = new cItemData();
	public static cItemData rFish_Fairy = new cItemData();
	public static cItemData rFish_MegaBass = new cItemData();
	public static cItemData rFish_KingCarp = new cItemData();
	public static cItemData rFish_Rainbow = new cItemData();
	public static cItemData rFish_Legendary = new cItemData();
	public static cItemData rShellfish_Prawn = new cItemData();
	public static cItemData rShellfish_Crab = new cItemData();
	public static cItemData rShellfish_Lobster = new cItemData();
	public static cItemData rFrogGross = new cItemData();
	public static cItemData rFrogKing = new cItemData();
	//Jewel Crafting
	public static cItemData rJewelers_CrystalShard_S = new cItemData();
	/// <summary>
	/// Jewel crafting opens with three crystal families in S, M and L: shards, plain crystals and
	/// potent crystals. That is nine fields, which SetupGeneral binds family by family in the same
	/// order.
	/// </summary>
	public static cItemData rJewelers_CrystalShard_M = new cItemData();
	public static cItemData rJewelers_CrystalShard_L = new cItemData();
	public static cItemData rJewelers_Crystal_S = new cItemData();
	public static cItemData rJewelers_Crystal_M = new cItemData();
	public static cItemData rJewelers_Crystal_L = new cItemData();
	public static cItemData rJewelers_CrystalPotent_S = new cItemData();
	public static cItemData rJewelers_CrystalPotent_M = new cItemData();
	public static cItemData rJewelers_CrystalPotent_L = new cItemData();
	/// <summary>
	/// Power gems start here as single fields grouped by effect: seven flat elemental attack gems,
	/// four on-hit gems, seven percentage attack gems, seven elemental defence gems and six
	/// bonus-stat gems. Each elemental block covers Dark, Earth, Fire, Ice, Light, Magical and
	/// Physical, although the field suffixes for the last two vary between blocks.
	/// </summary>
	public static cItemData rJewelers_PowerGem_ElemAttack_Dark = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttack_Earth = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttack_Fire = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttack_Ice = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttack_Light = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttack_Mag = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttack_Phys = new cItemData();
	public static cItemData rJewelers_PowerGem_OnHit_Bleed = new cItemData();
	public static cItemData rJewelers_PowerGem_OnHit_Poison = new cItemData();
	public static cItemData rJewelers_PowerGem_OnHit_Disease = new cItemData();
	public static cItemData rJewelers_PowerGem_OnHit_Slow = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Dark = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Earth = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Fire = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Ice = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Light = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Magical = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemAttackPerc_Phys = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Dark = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Earth = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Fire = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Ice = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Light = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Magical = new cItemData();
	public static cItemData rJewelers_PowerGem_ElemDefence_Phys = new cItemData();
	public static cItemData rJewelers_PowerGem_Crafting = new cItemData();
	public static cItemData rJewelers_PowerGem_SpellAttack = new cItemData();
	public static cItemData rJewelers_PowerGem_MovementSpeed = new cItemData();
	public static cItemData rJewelers_PowerGem_Health = new cItemData();
	public static cItemData rJewelers_PowerGem_ExpGain = new cItemData();
	public static cItemData rJewelers_PowerGem_SkillExpGain = new cItemData();
	//Creatures
	public static cItemData rCreature_SnareTrap_S = new cItemData();
	/// <summary>
	/// Creature fields mix sized tools, namely snare traps and bait in S, M and L, with three feeds
	/// named by stat abbreviation (Str, End, Itl) and four morph stones, which are S, M and L plus
	/// a Legendary stone outside the trio.
	/// </summary>
	public static cItemData rCreature_SnareTrap_M = new cItemData();
	public static cItemData rCreature_SnareTrap_L = new cItemData();
	public static cItemData rCreature_Bait_S = new cItemData();
	public static cItemData rCreature_Bait_M = new cItemData();
	public static cItemData rCreature_Bait_L = new cItemData();
	public static cItemData rCreature_Food_Str = new cItemData();
	public static cItemData rCreature_Food_End = new cItemData();
	public static cItemData rCreature_Food_Itl = new cItemData();
	public static cItemData rCreature_MorphStone_S = new cItemData();
	public static cItemData rCreature_MorphStone_M = new cItemData();
	public static cItemData rCreature_MorphStone_L = new cItemData();
	public static cItemData rCreature_MorphStone_Legendary = new cItemData();
	//Magic Weaving
	public static cItemData rMagicWeaving_Linen_S = new cItemData();
	/// <summary>
	/// Linen comes in four grades, plain, Quality, Brilliant and Legendary, each in S, M and L.
	/// This grid of twelve fields is bound grade by grade in SetupGeneral.
	/// </summary>
	public static cItemData rMagicWeaving_Linen_M = new cItemData();
	public static cItemData rMagicWeaving_Linen_L = new cItemData();
	public static cItemData rMagicWeaving_LinenQuality_S = new cItemData();
	public static cItemData rMagicWeaving_LinenQuality_M = new cItemData();
	public static cItemData rMagicWeaving_LinenQuality_L = new cItemData();
	public static cItemData rMagicWeaving_LinenBrilliant_S = new cItemData();
	public static cItemData rMagicWeaving_LinenBrilliant_M = new cItemData();
	public static cItemData rMagicWeaving_LinenBrilliant_L = new cItemData();
	public static cItemData rMagicWeaving_LinenLegendary_S = new cItemData();
	public static cItemData rMagicWeaving_LinenLegendary_M = new cItemData();
	public static cItemData rMagicWeaving_LinenLegendary_L = new cItemData();
	//Mining
	public static cItemData rPickaxe = new cItemData();
	/// <summary>
	/// Mining holds three pickaxes, then ores for seven materials and ingots for eight, each in S,
	/// M and L, then three charcoal grades. Steel has ingots but no ore, so the ore list and the
	/// ingot list do not pair one-to-one by position.
	/// </summary>
	public static cItemData rPickaxe_Magic = new cItemData();
	public static cItemData rPickaxe_Legendary = new cItemData();
	public static cItemData rSmithing_Ore_Iron_S = new cItemData();
	public static cItemData rSmithing_Ore_Iron_M = new cItemData();
	public static cItemData rSmithing_Ore_Iron_L = new cItemData();
	public static cItemData rSmithing_Ore_Gold_S = new cItemData();
	public static cItemData rSmithing_Ore_Gold_M = new cItemData();
	public static cItemData rSmithing_Ore_Gold_L = new cItemData();
	public static cItemData rSmithing_Ore_Frost_S = new cItemData();
	public static cItemData rSmithing_Ore_Frost_M = new cItemData();
	public static cItemData rSmithing_Ore_Frost_L = new cItemData();
	public static cItemData rSmithing_Ore_Warm_S = new cItemData();
	public static cItemData rSmithing_Ore_Warm_M = new cItemData();
	public static cItemData rSmithing_Ore_Warm_L = new cItemData();
	public static cItemData rSmithing_Ore_Dark_S = new cItemData();
	public static cItemData rSmithing_Ore_Dark_M = new cItemData();
	public static cItemData rSmithing_Ore_Dark_L = new cItemData();
	public static cItemData rSmithing_Ore_Light_S = new cItemData();
	public static cItemData rSmithing_Ore_Light_M = new cItemData();
	public static cItemData rSmithing_Ore_Light_L = new cItemData();
	public static cItemData rSmithing_Ore_Legendary_S = new cItemData();
	public static cItemData rSmithing_Ore_Legendary_M = new cItemData();
	public static cItemData rSmithing_Ore_Legendary_L = new cItemData();
	public static cItemData rSmithing_Ingot_Iron_S = new cItemData();
	public static cItemData rSmithing_Ingot_Iron_M = new cItemData();
	public static cItemData rSmithing_Ingot_Iron_L = new cItemData();
	public static cItemData rSmithing_Ingot_Steel_S = new cItemData();
	public static cItemData rSmithing_Ingot_Steel_M = new cItemData();
	public static cItemData rSmithing_Ingot_Steel_L = new cItemData();
	public static cItemData rSmithing_Ingot_Gold_S = new cItemData();
	public static cItemData rSmithing_Ingot_Gold_M = new cItemData();
	public static cItemData rSmithing_Ingot_Gold_L = new cItemData();
	public static cItemData rSmithing_Ingot_Frost_S = new cItemData();
	public static cItemData rSmithing_Ingot_Frost_M = new cItemData();
	public static cItemData rSmithing_Ingot_Frost_L = new cItemData();
	public static cItemData rSmithing_Ingot_Warm_S = new cItemData();
	public static cItemData rSmithing_Ingot_Warm_M = new cItemData();
	public static cItemData rSmithing_Ingot_Warm_L = new cItemData();
	public static cItemData rSmithing_Ingot_Dark_S = new cItemData();
	public static cItemData rSmithing_Ingot_Dark_M = new cItemData();
	public static cItemData rSmithing_Ingot_Dark_L = new cItemData();
	public static cItemData rSmithing_Ingot_Light_S = new cItemData();
	public static cItemData rSmithing_Ingot_Light_M = new cItemData();
	public static cItemData rSmithing_Ingot_Light_L = new cItemData();
	public static cItemData rSmithing_Ingot_Legendary_S = new cItemData();
	public static cItemData rSmithing_Ingot_Legendary_M = new cItemData();
	public static cItemData rSmithing_Ingot_Legendary_L = new cItemData();
	/// <summary>
	/// Charcoal has three grades and no size suffix: plain, Quality and Legendary.
	/// </summary>
	public static cItemData rSmithing_Charcoal = new cItemData();
	public static cItemData rSmithing_Charcoal_Quality = new cItemData();
	public static cItemData rSmithing_Charcoal_Legendary = new cItemData();
	//Combat
	public static cItemData rLegTrap_S = new cItemData();
	/// <summary>
	/// The combat consumables are seven kinds, leg traps, arrow bursts, fire bombs, ice storms,
	/// earth bombs, gravity pulls and summon traps, each in S, M and L. These twenty-one fields are
	/// bound kind by kind in this order.
	/// </summary>
	public static cItemData rLegTrap_M = new cItemData();
	public static cItemData rLegTrap_L = new cItemData();
	public static cItemData rArrowBurst_S = new cItemData();
	public static cItemData rArrowBurst_M = new cItemData();
	public static cItemData rArrowBurst_L = new cItemData();
	public static cItemData rFireBomb_S = new cItemData();
	public static cItemData rFireBomb_M = new cItemData();
	public static cItemData rFireBomb_L = new cItemData();
	public static cItemData rIceStorm_S = new cItemData();
	public static cItemData rIceStorm_M = new cItemData();
	public static cItemData rIceStorm_L = new cItemData();
	public static cItemData rEarthBomb_S = new cItemData();
	public static cItemData rEarthBomb_M = new cItemData();
	public static cItemData rEarthBomb_L = new cItemData();
	public static cItemData rGravityPull_S = new cItemData();
	public static cItemData rGravityPull_M = new cItemData();
	public static cItemData rGravityPull_L = new cItemData();
	public static cItemData rSummonTrap_S = new cItemData();
	public static cItemData rSummonTrap_M = new cItemData();
	public static cItemData rSummonTrap_L = new cItemData();
	//Swords
	public static cItemData rWood_Sword = new cItemData();
	/// <summary>
	/// The weapon and shield groups from here share one layout: a wooden starter, then five shapes
	/// repeated across three materials, so rIron_Estoc, rSteel_Estoc and rGold_Estoc are one shape
	/// in three metals. Swords hold only this part, sixteen fields, and their uniquely named pieces
	/// sit in the Blades group. rSteel_Sword here is the field that SetupGeneral makes the start
	/// item.
	/// </summary>
	public static cItemData rIron_Sword = new cItemData();
	public static cItemData rIron_LongSword = new cItemData();
	public static cItemData rIron_Estoc = new cItemData();
	public static cItemData rIron_ArmingSword = new cItemData();
	public static cItemData rIron_Hanger = new cItemData();
	public static cItemData rSteel_Sword = new cItemData();
	public static cItemData rSteel_LongSword = new cItemData();
	public static cItemData rSteel_Estoc = new cItemData();
	public static cItemData rSteel_ArmingSword = new cItemData();
	public static cItemData rSteel_Hanger = new cItemData();
	public static cItemData rGold_Sword = new cItemData();
	public static cItemData rGold_LongSword = new cItemData();
	public static cItemData rGold_Estoc = new cItemData();
	public static cItemData rGold_ArmingSword = new cItemData();
	public static cItemData rGold_Hanger = new cItemData();
	//Blades
	public static cItemData rCavalryLongsword = new cItemData();
	/// <summary>
	/// Blades hold only uniquely named weapons: eight named ones, three Dragon_ pieces, then one
	/// Valchist piece and one Dawn piece. Most later weapon and shield groups end with the same
	/// tail of eight, three and two after their material tiers, which gives them twenty-nine fields
	/// each.
	/// </summary>
	public static cItemData rFallenBaselard = new cItemData();
	public static cItemData rSoulBaselard = new cItemData();
	public static cItemData rSinrockEdge = new cItemData();
	public static cItemData rHeroBlade = new cItemData();
	public static cItemData rBaneicsWedge = new cItemData();
	public static cItemData rAncientSpiritBlade = new cItemData();
	public static cItemData rViciousFalchion = new cItemData();
	public static cItemData rDragon_Scimitar = new cItemData();
	public static cItemData rDragon_Estoc = new cItemData();
	public static cItemData rDragon_Baselard = new cItemData();
	public static cItemData rSwordOfValchist = new cItemData();
	public static cItemData rDawnSoulCutter = new cItemData();
	//BastaredSwords
	public static cItemData rWood_HeavySword = new cItemData();
	/// <summary>
	/// Two-handed swords follow the full layout in twenty-nine fields: the wooden heavy sword, then
	/// BastardSword, GreatSword, Claymore, HeavyClaymore and Sabbotius in Iron, Steel and Gold,
	/// then the named tail. A new shape would mean one field per material plus three DefineItem
	/// calls.
	/// </summary>
	public static cItemData rIron_BastardSword = new cItemData();
	public static cItemData rIron_GreatSword = new cItemData();
	public static cItemData rIron_Claymore = new cItemData();
	public static cItemData rIron_HeavyClaymore = new cItemData();
	public static cItemData rIron_Sabbotius = new cItemData();
	public static cItemData rSteel_BastardSword = new cItemData();
	public static cItemData rSteel_GreatSword = new cItemData();
	public static cItemData rSteel_Claymore = new cItemData();
	public static cItemData rSteel_HeavyClaymore = new cItemData();
	public static cItemData rSteel_Sabbotius = new cItemData();
	public static cItemData rGold_BastardSword = new cItemData();
	public static cItemData rGold_GreatSword = new cItemData();
	public static cItemData rGold_Claymore = new cItemData();
	public static cItemData rGold_HeavyClaymore = new cItemData();
	public static cItemData rGold_Sabbotius = new cItemData();
	public static cItemData rCeremonialBastardSword = new cItemData();
	public static cItemData rHeavyCrust = new cItemData();
	public static cItemData rBoneClaymore = new cItemData();
	public static cItemData rSinrockSoul = new cItemData();
	public static cItemData rHerosHeartSword = new cItemData();
	public static cItemData rBaneicColossus = new cItemData();
	public static cItemData rAncientSpiritSabbotius = new cItemData();
	public static cItemData rFeatherClaymore = new cItemData();
	public static cItemData rDragon_GreatSword = new cItemData();
	public static cItemData rDragon_ToothEdge = new cItemData();
	public static cItemData rDragon_HeavyClaymore = new cItemData();
	public static cItemData rClaymoreOfValchist = new cItemData();
	public static cItemData rDawnSabbotius = new cItemData();
	//TwoHandedAxes
	public static cItemData rWood_Axe = new cItemData();
	/// <summary>
	/// Axes use Hatchet, LongHatchet, Axe, DoubleAxe and BattleAxe as the five shapes. SetupGeneral
	/// binds them in the same order inside each material block, which keeps each block lined up
	/// with its five keys.
	/// </summary>
	public static cItemData rIron_Hatchet = new cItemData();
	public static cItemData rIron_LongHatchet = new cItemData();
	public static cItemData rIron_Axe = new cItemData();
	public static cItemData rIron_DoubleAxe = new cItemData();
	public static cItemData rIron_BattleAxe = new cItemData();
	public static cItemData rSteel_Hatchet = new cItemData();
	public static cItemData rSteel_LongHatchet = new cItemData();
	public static cItemData rSteel_Axe = new cItemData();
	public static cItemData rSteel_DoubleAxe = new cItemData();
	public static cItemData rSteel_BattleAxe = new cItemData();
	public static cItemData rGold_Hatchet = new cItemData();
	public static cItemData rGold_LongHatchet = new cItemData();
	public static cItemData rGold_Axe = new cItemData();
	public static cItemData rGold_DoubleAxe = new cItemData();
	public static cItemData rGold_BattleAxe = new cItemData();
	public static cItemData rOrnamentalAxe = new cItemData();
	public static cItemData rBoneAxe = new cItemData();
	public static cItemData rHeavyHatchet = new cItemData();
	public static cItemData rSinrockBattleAxe = new cItemData();
	public static cItemData rHeroLongAxe = new cItemData();
	public static cItemData rBaneicSwing = new cItemData();
	public static cItemData rAncientSpiritDoublAxe = new cItemData();
	public static cItemData rSharpenedDoubleAxe = new cItemData();
	public static cItemData rDragon_LongHatchet = new cItemData();
	public static cItemData rDragon_ToothAxe = new cItemData();
	public static cItemData rDragon_BattleAxe = new cItemData();
	public static cItemData rValchistWhisper = new cItemData();
	public static cItemData rDawnsLordAxe = new cItemData();
	//TwoHandedBroadAxes
	public static cItemData rWood_LongCleaver = new cItemData();
	/// <summary>
	/// Broad axes take LongCleaver, BroadAxe, GreatAxe, DaneAxe and GiantAxe as shapes. Their
	/// wooden starter, rWood_LongCleaver, reuses the first shape's name rather than having a
	/// starter name of its own.
	/// </summary>
	public static cItemData rIron_LongCleaver = new cItemData();
	public static cItemData rIron_BroadAxe = new cItemData();
	public static cItemData rIron_GreatAxe = new cItemData();
	public static cItemData rIron_DaneAxe = new cItemData();
	public static cItemData rIron_GiantAxe = new cItemData();
	public static cItemData rSteel_LongCleaver = new cItemData();
	public static cItemData rSteel_BroadAxe = new cItemData();
	public static cItemData rSteel_GreatAxe = new cItemData();
	public static cItemData rSteel_DaneAxe = new cItemData();
	public static cItemData rSteel_GiantAxe = new cItemData();
	public static cItemData rGold_LongCleaver = new cItemData();
	public static cItemData rGold_BroadAxe = new cItemData();
	public static cItemData rGold_GreatAxe = new cItemData();
	public static cItemData rGold_DaneAxe = new cItemData();
	public static cItemData rGold_GiantAxe = new cItemData();
	public static cItemData rOfficersCleaver = new cItemData();
	public static cItemData rBoneGreatAxe = new cItemData();
	public static cItemData rHeavyChopper = new cItemData();
	public static cItemData rSinrockGreatSplitter = new cItemData();
	public static cItemData rHerosWreck = new cItemData();
	public static cItemData rBaneicGiantAxe = new cItemData();
	public static cItemData rAncientSpiritGreatAxe = new cItemData();
	public static cItemData rSpikedGiantAxe = new cItemData();
	public static cItemData rDragon_EtchedBroadAxe = new cItemData();
	public static cItemData rDragon_GreatAxe = new cItemData();
	public static cItemData rDragon_GiantToothAxe = new cItemData();
	public static cItemData rValchistStormAxe = new cItemData();
	public static cItemData rDawnFallenGiantAxe = new cItemData();
	//Pole Weapons
	public static cItemData rWood_Sharpstick = new cItemData();
	/// <summary>
	/// Pole weapons start with rWood_Sharpstick, then Pole, Spear, LongSpear, Lance and Halberd for
	/// each metal, then the named tail.
	/// </summary>
	public static cItemData rIron_Pole = new cItemData();
	public static cItemData rIron_Spear = new cItemData();
	public static cItemData rIron_LongSpear = new cItemData();
	public static cItemData rIron_Lance = new cItemData();
	public static cItemData rIron_Halberd = new cItemData();
	public static cItemData rSteel_Pole = new cItemData();
	public static cItemData rSteel_Spear = new cItemData();
	public static cItemData rSteel_LongSpear = new cItemData();
	public static cItemData rSteel_Lance = new cItemData();
	public static cItemData rSteel_Halberd = new cItemData();
	public static cItemData rGold_Pole = new cItemData();
	public static cItemData rGold_Spear = new cItemData();
	public static cItemData rGold_LongSpear = new cItemData();
	public static cItemData rGold_Lance = new cItemData();
	public static cItemData rGold_Halberd = new cItemData();
	public static cItemData rCeremonialLance = new cItemData();
	public static cItemData rBoneSpear = new cItemData();
	public static cItemData rEdgedPike = new cItemData();
	public static cItemData rSinrockImpaler = new cItemData();
	public static cItemData rSoulSpear = new cItemData();
	public static cItemData rBaneicGreatSpear = new cItemData();
	public static cItemData rAncientSpiritHalberd = new cItemData();
	public static cItemData rLanceOfJustice = new cItemData();
	public static cItemData rDragon_ShortSpear = new cItemData();
	public static cItemData rDragon_ToothedPike = new cItemData();
	public static cItemData rDragon_GreatLance = new cItemData();
	public static cItemData rValchistEnergyLance = new cItemData();
	public static cItemData rGreatDawnGlaive = new cItemData();
	//TwoHandedMauls
	public static cItemData rWood_Club = new cItemData();
	/// <summary>
	/// Mauls use Club, Mace, SpikedMace, Flail and Hammer per metal after rWood_Club. The group
	/// labels above each block are for readers only; nothing in the declarations ties a field to a
	/// category.
	/// </summary>
	public static cItemData rIron_Club = new cItemData();
	public static cItemData rIron_Mace = new cItemData();
	public static cItemData rIron_SpikedMace = new cItemData();
	public static cItemData rIron_Flail = new cItemData();
	public static cItemData rIron_Hammer = new cItemData();
	public static cItemData rSteel_Club = new cItemData();
	public static cItemData rSteel_Mace = new cItemData();
	public static cItemData rSteel_SpikedMace = new cItemData();
	public static cItemData rSteel_Flail = new cItemData();
	public static cItemData rSteel_Hammer = new cItemData();
	public static cItemData rGold_Club = new cItemData();
	public static cItemData rGold_Mace = new cItemData();
	public static cItemData rGold_SpikedMace = new cItemData();
	public static cItemData rGold_Flail = new cItemData();
	public static cItemData rGold_Hammer = new cItemData();
	public static cItemData rRelicMace = new cItemData();
	public static cItemData rBonedHammer = new cItemData();
	public static cItemData rUnwieldyClub = new cItemData();
	public static cItemData rSinrockSmasher = new cItemData();
	public static cItemData rForkedHammer = new cItemData();
	public static cItemData rBaneicBreaker = new cItemData();
	public static cItemData rAncientSpiritHammer = new cItemData();
	public static cItemData rKnightsMorningStar = new cItemData();
	public static cItemData rDragon_Mace = new cItemData();
	public static cItemData rDragon_BoneHammer = new cItemData();
	public static cItemData rDragon_ToothedFlail = new cItemData();
	public static cItemData rValchistCrusher = new cItemData();
	public static cItemData rDreadHammerOfDawn = new cItemData();
	//TwoHandedWarHammers
	public static cItemData rWood_HeavyClub = new cItemData();
	/// <summary>
	/// War hammers use LongHammer, Bludgeon, WarMace, HeavyClub and WarHammer. Names like HeavyClub
	/// recur across blocks (rWood_HeavyClub, rIron_HeavyClub, rDragon_HeavyClub), yet each is a
	/// separate field with its own key.
	/// </summary>
	public static cItemData rIron_LongHammer = new cItemData();
	public static cItemData rIron_Bludgeon = new cItemData();
	public static cItemData rIron_WarMace = new cItemData();
	public static cItemData rIron_HeavyClub = new cItemData();
	public static cItemData rIron_WarHammer = new cItemData();
	public static cItemData rSteel_LongHammer = new cItemData();
	public static cItemData rSteel_Bludgeon = new cItemData();
	public static cItemData rSteel_WarMace = new cItemData();
	public static cItemData rSteel_HeavyClub = new cItemData();
	public static cItemData rSteel_WarHammer = new cItemData();
	public static cItemData rGold_LongHammer = new cItemData();
	public static cItemData rGold_Bludgeon = new cItemData();
	public static cItemData rGold_WarMace = new cItemData();
	public static cItemData rGold_HeavyClub = new cItemData();
	public static cItemData rGold_WarHammer = new cItemData();
	public static cItemData rOrnamentalWarMace = new cItemData();
	public static cItemData rHollowBludgeon = new cItemData();
	public static cItemData rGreatHammer = new cItemData();
	public static cItemData rBreakOfSinrock = new cItemData();
	public static cItemData rSoulHammer = new cItemData();
	public static cItemData rBaneicSkullCrusher = new cItemData();
	public static cItemData rAncientSpiritReckoning = new cItemData();
	public static cItemData rCrusadersWarHammer = new cItemData();
	public static cItemData rDragon_HeavyClub = new cItemData();
	public static cItemData rDragon_ToothedWarHammer = new cItemData();
	public static cItemData rDragon_GreatMace = new cItemData();
	public static cItemData rQuakeOfValchist = new cItemData();
	public static cItemData rMightyDawnCrusher = new cItemData();
	//Spells
	public static cItemData rWood_GlowingStick = new cItemData();
	/// <summary>
	/// Casting weapons use woods instead of metals. After rWood_GlowingStick, Wood, Oak and Elm
	/// each have Wand, InfusedWand, MidStaff, Staff and Augmenter, followed by the named tail.
	/// </summary>
	public static cItemData rWood_Wand = new cItemData();
	public static cItemData rWood_InfusedWand = new cItemData();
	public static cItemData rWood_MidStaff = new cItemData();
	public static cItemData rWood_Staff = new cItemData();
	public static cItemData rWood_Augmenter = new cItemData();
	public static cItemData rOak_Wand = new cItemData();
	public static cItemData rOak_InfusedWand = new cItemData();
	public static cItemData rOak_MidStaff = new cItemData();
	public static cItemData rOak_Staff = new cItemData();
	public static cItemData rOak_Augmenter = new cItemData();
	public static cItemData rElm_Wand = new cItemData();
	public static cItemData rElm_InfusedWand = new cItemData();
	public static cItemData rElm_MidStaff = new cItemData();
	public static cItemData rElm_Staff = new cItemData();
	public static cItemData rElm_Augmenter = new cItemData();
	public static cItemData rWizardsPride = new cItemData();
	public static cItemData rSpellGlazedWand = new cItemData();
	public static cItemData rCurvedStaff = new cItemData();
	public static cItemData rSinrockSoulStaff = new cItemData();
	public static cItemData rBleakSpite = new cItemData();
	public static cItemData rBaneicCharm = new cItemData();
	public static cItemData rAncientSpiritGreatStaff = new cItemData();
	public static cItemData rHerosBlight = new cItemData();
	public static cItemData rDragon_QuickWand = new cItemData();
	public static cItemData rDragon_SoulStaff = new cItemData();
	public static cItemData rDragon_MystLight = new cItemData();
	public static cItemData rWitchOfValchist = new cItemData();
	public static cItemData rDawnSpirit = new cItemData();
	//Daggers
	public static cItemData rWood_Shiv = new cItemData();
	/// <summary>
	/// Daggers use Shard, Dagger, ShortSword, Rondel and QuickBlade per metal after rWood_Shiv.
	/// </summary>
	public static cItemData rIron_Shard = new cItemData();
	public static cItemData rIron_Dagger = new cItemData();
	public static cItemData rIron_ShortSword = new cItemData();
	public static cItemData rIron_Rondel = new cItemData();
	public static cItemData rIron_QuickBlade = new cItemData();
	public static cItemData rSteel_Shard = new cItemData();
	public static cItemData rSteel_Dagger = new cItemData();
	public static cItemData rSteel_ShortSword = new cItemData();
	public static cItemData rSteel_Rondel = new cItemData();
	public static cItemData rSteel_QuickBlade = new cItemData();
	public static cItemData rGold_Shard = new cItemData();
	public static cItemData rGold_Dagger = new cItemData();
	public static cItemData rGold_ShortSword = new cItemData();
	public static cItemData rGold_Rondel = new cItemData();
	public static cItemData rGold_QuickBlade = new cItemData();
	public static cItemData rOfficersDagger = new cItemData();
	public static cItemData rDoubleBlade = new cItemData();
	public static cItemData rAssassinBlade = new cItemData();
	public static cItemData rSinrockSilencer = new cItemData();
	public static cItemData rThroatSword = new cItemData();
	public static cItemData rBaneicSharpSword = new cItemData();
	public static cItemData rAncientSpiritSlicer = new cItemData();
	public static cItemData rRogueBlade = new cItemData();
	public static cItemData rDragon_Dagger = new cItemData();
	public static cItemData rDragon_SharpenedTooth = new cItemData();
	public static cItemData rDragon_Nyxblade = new cItemData();
	public static cItemData rValchistTearShard = new cItemData();
	public static cItemData rEdgeOfDawn = new cItemData();
	//Bows
	public static cItemData rCrudeWood_ShortBow = new cItemData();
	/// <summary>
	/// Bows swap the first material for Oak: a CrudeWood starter, then Oak, Steel and Gold, each
	/// with ShortBow, LongBow, LightBow, RecurveBow and FortifiedBow.
	/// </summary>
	public static cItemData rOak_ShortBow = new cItemData();
	public static cItemData rOak_LongBow = new cItemData();
	public static cItemData rOak_LightBow = new cItemData();
	public static cItemData rOak_RecurveBow = new cItemData();
	public static cItemData rOak_FortifiedBow = new cItemData();
	public static cItemData rSteel_ShortBow = new cItemData();
	public static cItemData rSteel_LongBow = new cItemData();
	public static cItemData rSteel_LightBow = new cItemData();
	public static cItemData rSteel_RecurveBow = new cItemData();
	public static cItemData rSteel_FortifiedBow = new cItemData();
	public static cItemData rGold_ShortBow = new cItemData();
	public static cItemData rGold_LongBow = new cItemData();
	public static cItemData rGold_LightBow = new cItemData();
	public static cItemData rGold_RecurveBow = new cItemData();
	public static cItemData rGold_FortifiedBow = new cItemData();
	public static cItemData rCeremonialBow = new cItemData();
	public static cItemData rQuickBow = new cItemData();
	public static cItemData rAssassinBow = new cItemData();
	public static cItemData rSinrockStriker = new cItemData();
	public static cItemData rDoubleBow = new cItemData();
	public static cItemData rBaneicLongBow = new cItemData();
	public static cItemData rAncientSpiritBow = new cItemData();
	public static cItemData rGhostBow = new cItemData();
	public static cItemData rDragon_QuickBow = new cItemData();
	public static cItemData rDragon_BoneLongBow = new cItemData();
	public static cItemData rDragon_GreatBow = new cItemData();
	public static cItemData rShadowOfValchist = new cItemData();
	public static cItemData rReignOfDawn = new cItemData();
	//Crossbows
	public static cItemData rWood_CrossBow = new cItemData();
	/// <summary>
	/// Crossbows also use Oak, Steel and Gold, with CrossBow, HeavyCrossBow, GreatCrossBow,
	/// TunedCrossBow and GiantCrossBow as the shapes.
	/// </summary>
	public static cItemData rOak_CrossBow = new cItemData();
	public static cItemData rOak_HeavyCrossBow = new cItemData();
	public static cItemData rOak_GreatCrossBow = new cItemData();
	public static cItemData rOak_TunedCrossBow = new cItemData();
	public static cItemData rOak_GiantCrossBow = new cItemData();
	public static cItemData rSteel_CrossBow = new cItemData();
	public static cItemData rSteel_HeavyCrossBow = new cItemData();
	public static cItemData rSteel_GreatCrossBow = new cItemData();
	public static cItemData rSteel_TunedCrossBow = new cItemData();
	public static cItemData rSteel_GiantCrossBow = new cItemData();
	public static cItemData rGold_CrossBow = new cItemData();
	public static cItemData rGold_HeavyCrossBow = new cItemData();
	public static cItemData rGold_GreatCrossBow = new cItemData();
	public static cItemData rGold_TunedCrossBow = new cItemData();
	public static cItemData rGold_GiantCrossBow = new cItemData();
	public static cItemData rTurtleCrossBow = new cItemData();
	public static cItemData rSpreadshotCrossBow = new cItemData();
	public static cItemData rProtectorsCrossBow = new cItemData();
	public static cItemData rSinrockCrossBow = new cItemData();
	public static cItemData rTaintedCrossBow = new cItemData();
	public static cItemData rBaneicGreatCrossBow = new cItemData();
	public static cItemData rAncientSpiritCrossBow = new cItemData();
	public static cItemData rDoubleCrossBow = new cItemData();
	public static cItemData rDragon_CrossBow = new cItemData();
	public static cItemData rDragon_GiantCrossBow = new cItemData();
	public static cItemData rDragon_Piercer = new cItemData();
	public static cItemData rGiantValchistCrossBow = new cItemData();
	public static cItemData rDawnWrecker = new cItemData();
	//Arrows
	public static cItemData rWoodenArrow = new cItemData();
	/// <summary>
	/// Arrows, and the bolts after them, are fifteen single ammunition fields each with no size
	/// tier.
	/// </summary>
	public static cItemData rElmArrow = new cItemData();
	public static cItemData rBarbedArrow = new cItemData();
	public static cItemData rBoneArrow = new cItemData();
	public static cItemData rIronArrow = new cItemData();
	public static cItemData rSteelArrow = new cItemData();
	public static cItemData rGoldArrow = new cItemData();
	public static cItemData rCurfianArrow = new cItemData();
	public static cItemData rFireArrow = new cItemData();
	public static cItemData rIceArrow = new cItemData();
	public static cItemData rEarthArrow = new cItemData();
	public static cItemData rDarkArrow = new cItemData();
	public static cItemData rLightArrow = new cItemData();
	public static cItemData rShadowForgeArrow = new cItemData();
	public static cItemData rDragonArrow = new cItemData();
	//Crossbow Bolts
	public static cItemData rCrossbowBolt_Wooden = new cItemData();
	/// <summary>
	/// Bolts run Wooden and three metals, then four named grades (Tempered, Solider, Knight,
	/// Champion), then five elements, then ShadowForge and Dragon.
	/// </summary>
	public static cItemData rCrossbowBolt_Iron = new cItemData();
	public static cItemData rCrossbowBolt_Steel = new cItemData();
	public static cItemData rCrossbowBolt_Gold = new cItemData();
	public static cItemData rCrossbowBolt_Tempered = new cItemData();
	public static cItemData rCrossbowBolt_Solider = new cItemData();
	public static cItemData rCrossbowBolt_Knight = new cItemData();
	public static cItemData rCrossbowBolt_Champion = new cItemData();
	public static cItemData rCrossbowBolt_Fire = new cItemData();
	public static cItemData rCrossbowBolt_Ice = new cItemData();
	public static cItemData rCrossbowBolt_Earth = new cItemData();
	public static cItemData rCrossbowBolt_Dark = new cItemData();
	public static cItemData rCrossbowBolt_Light = new cItemData();
	public static cItemData rCrossbowBolt_ShadowForge = new cItemData();
	public static cItemData rCrossbowBolt_Dragon = new cItemData();
	//Projectiles
	public static cItemData rProjectile_Gloop_Green = new cItemData();
	/// <summary>
	/// Projectiles are eleven single fields: five gloop colours, then bone, pulse, blood shard and
	/// water gern shots, then crystal burst and arrow trap ammunition.
	/// </summary>
	public static cItemData rProjectile_Gloop_Red = new cItemData();
	public static cItemData rProjectile_Gloop_Blue = new cItemData();
	public static cItemData rProjectile_Gloop_Acid = new cItemData();
	public static cItemData rProjectile_Gloop_Fungal = new cItemData();
	public static cItemData rProjectile_Bone = new cItemData();
	public static cItemData rProjectile_Pulse = new cItemData();
	public static cItemData rProjectile_BloodShard = new cItemData();
	public static cItemData rProjectile_WaterGern = new cItemData();
	public static cItemData rCrystalBurst = new cItemData();
	public static cItemData rArrowTrap = new cItemData();
	//Shields
	public static cItemData rWood_Plank = new cItemData();
	/// <summary>
	/// Shields replace the Iron tier with SnakeSkin: rWood_Plank starts, then Shield, LightShield,
	/// Buckler, StudShield and Protector in SnakeSkin, Steel and Gold.
	/// </summary>
	public static cItemData rSnakeSkin_Shield = new cItemData();
	public static cItemData rSnakeSkin_LightShield = new cItemData();
	public static cItemData rSnakeSkin_Buckler = new cItemData();
	public static cItemData rSnakeSkin_StudShield = new cItemData();
	public static cItemData rSnakeSkin_Protector = new cItemData();
	public static cItemData rSteel_Shield = new cItemData();
	public static cItemData rSteel_LightShield = new cItemData();
	public static cItemData rSteel_Buckler = new cItemData();
	public static cItemData rSteel_StudShield = new cItemData();
	public static cItemData rSteel_Protector = new cItemData();
	public static cItemData rGold_Shield = new cItemData();
	public static cItemData rGold_LightShield = new cItemData();
	public static cItemData rGold_Buckler = new cItemData();
	public static cItemData rGold_StudShield = new cItemData();
	public static cItemData rGold_Protector = new cItemData();
	public static cItemData rCeremonialLightShield = new cItemData();
	public static cItemData rBoneBuckler = new cItemData();
	public static cItemData rShadowBuckler = new cItemData();
	public static cItemData rSinrockShield = new cItemData();
	public static cItemData rStuddedLightShield = new cItemData();
	public static cItemData rBaneicPlate = new cItemData();
	public static cItemData rAncientSpiritBuckler = new cItemData();
	public static cItemData rGhostShield = new cItemData();
	public static cItemData rDragon_ToothBuckler = new cItemData();
	public static cItemData rDragon_LightShield = new cItemData();
	public static cItemData rDragon_Protector = new cItemData();
	public static cItemData rValchistBlocker = new cItemData();
	public static cItemData rProtectorOfDawn = new cItemData();
	//Trip Shields
	public static cItemData rWood_KiteShield = new cItemData();
	/// <summary>
	/// Kite-style shields return to Iron, Steel and Gold, with KiteShield, HeavyShield,
	/// HeaterShield, TowerShield and GreatShield as the shapes.
	/// </summary>
	public static cItemData rIron_KiteShield = new cItemData();
	public static cItemData rIron_HeavyShield = new cItemData();
	public static cItemData rIron_HeaterShield = new cItemData();
	public static cItemData rIron_TowerShield = new cItemData();
	public static cItemData rIron_GreatShield = new cItemData();
	public static cItemData rSteel_KiteShield = new cItemData();
	public static cItemData rSteel_HeavyShield = new cItemData();
	public static cItemData rSteel_HeaterShield = new cItemData();
	public static cItemData rSteel_TowerShield = new cItemData();
	public static cItemData rSteel_GreatShield = new cItemData();
	public static cItemData rGold_KiteShield = new cItemData();
	public static cItemData rGold_HeavyShield = new cItemData();
	public static cItemData rGold_HeaterShield = new cItemData();
	public static cItemData rGold_TowerShield = new cItemData();
	public static cItemData rGold_GreatShield = new cItemData();
	public static cItemData rCeremonialKiteShield = new cItemData();
	public static cItemData rHeavyBoneShield = new cItemData();
	public static cItemData rRockShield = new cItemData();
	public static cItemData rSinrockHeaterShield = new cItemData();
	public static cItemData rSoulKiteShield = new cItemData();
	public static cItemData rBaneicTowerShield = new cItemData();
	public static cItemData rAncientSpiritGreatShield = new cItemData();
	public static cItemData rKnightsRealmGreatShield = new cItemData();
	public static cItemData rDragon_KiteShield = new cItemData();
	public static cItemData rDragon_ToothHeaterShield = new cItemData();
	public static cItemData rDragon_HideGreatShield = new cItemData();
	public static cItemData rStanceOfValchist = new cItemData();
	public static cItemData rDawnsLastStand = new cItemData();
	//Caps
	public static cItemData rCloth_Bandana = new cItemData();
	/// <summary>
	/// Each armour group from here holds twenty-one fields for one slot. In every light slot the
	/// order is a cloth starter, three steps each for Snakeskin, SteelChain and GoldChain, then the
	/// named sets Black, Assassins, Felworm, SpiritWorn, Baneic, AncientSpirit, Deceit, two Dragon_
	/// pieces, CryptLich and DawnCrystal.
	/// </summary>
	public static cItemData rSnakeskin_Bandana = new cItemData();
	public static cItemData rSnakeskin_Cap = new cItemData();
	public static cItemData rSnakeskin_Hood = new cItemData();
	public static cItemData rSteelChain_Cap = new cItemData();
	public static cItemData rSteelChain_Hood = new cItemData();
	public static cItemData rSteelChain_Cowl = new cItemData();
	public static cItemData rGoldChain_Cap = new cItemData();
	public static cItemData rGoldChain_Hood = new cItemData();
	public static cItemData rGoldChain_Cowl = new cItemData();
	public static cItemData rBlackHood = new cItemData();
	public static cItemData rAssassinsCowl = new cItemData();
	public static cItemData rFelwormHood = new cItemData();
	public static cItemData rSpiritWornHood = new cItemData();
	public static cItemData rBaneicSoulViel = new cItemData();
	public static cItemData rAncientSpiritCoif = new cItemData();
	public static cItemData rCowlOfDeceit = new cItemData();
	public static cItemData rDragon_Hood = new cItemData();
	public static cItemData rDragon_ToothStuddedCoif = new cItemData();
	public static cItemData rCryptLichHood = new cItemData();
	public static cItemData rDawnCrystalCrown = new cItemData();
	//Light Armour
	public static cItemData rCloth_Vest = new cItemData();
	/// <summary>
	/// Light torsos list the sets in the same order as caps, so a set's cap and its torso sit at
	/// the same position in their groups.
	/// </summary>
	public static cItemData rSnakeskin_Vest = new cItemData();
	public static cItemData rSnakeskin_Jacket = new cItemData();
	public static cItemData rSnakeskin_StuddedJacket = new cItemData();
	public static cItemData rSteelChain_Vest = new cItemData();
	public static cItemData rSteelChain_Jacket = new cItemData();
	public static cItemData rSteelChain_Mail = new cItemData();
	public static cItemData rGoldChain_Vest = new cItemData();
	public static cItemData rGoldChain_Jacket = new cItemData();
	public static cItemData rGoldChain_Mail = new cItemData();
	public static cItemData rBlackMail = new cItemData();
	public static cItemData rAssassinsVest = new cItemData();
	public static cItemData rFelwormJacket = new cItemData();
	public static cItemData rSpiritWornJacket = new cItemData();
	public static cItemData rBaneicSoulMail = new cItemData();
	public static cItemData rAncientSpiritMail = new cItemData();
	public static cItemData rBrigandineOfDeceit = new cItemData();
	public static cItemData rDragon_Mail = new cItemData();
	public static cItemData rDragon_ToothBrigandine = new cItemData();
	public static cItemData rCryptLichJacket = new cItemData();
	public static cItemData rDawnCrystalBrigandine = new cItemData();
	//Light Bracers
	public static cItemData rCloth_Cuffs = new cItemData();
	/// <summary>
	/// For light bracers, Cuffs, Bracers and Vambraces are the three steps within each chain metal.
	/// </summary>
	public static cItemData rSnakeskin_Cuffs = new cItemData();
	public static cItemData rSnakeskin_Bracers = new cItemData();
	public static cItemData rSnakeskin_StuddedBracrers = new cItemData();
	public static cItemData rSteelChain_Cuffs = new cItemData();
	public static cItemData rSteelChain_Bracers = new cItemData();
	public static cItemData rSteelChain_Vambraces = new cItemData();
	public static cItemData rGoldChain_Cuffs = new cItemData();
	public static cItemData rGoldChain_Bracers = new cItemData();
	public static cItemData rGoldChain_Vambraces = new cItemData();
	public static cItemData rBlackCuffs = new cItemData();
	public static cItemData rAssassinsBracers = new cItemData();
	public static cItemData rFelwormCuffs = new cItemData();
	public static cItemData rSpiritWornBracers = new cItemData();
	public static cItemData rBaneicSoulVambraces = new cItemData();
	public static cItemData rAncientSpiritCuffs = new cItemData();
	public static cItemData rVambracesOfDeceit = new cItemData();
	public static cItemData rDragon_ScaledBracers = new cItemData();
	public static cItemData rDragon_ScaledVambraces = new cItemData();
	public static cItemData rCryptLichBracers = new cItemData();
	public static cItemData rDawnCrystalVambraces = new cItemData();
	//Light Gloves
	public static cItemData rCloth_Gloves = new cItemData();
	/// <summary>
	/// For light gloves, Mitts, Gloves and StuddedGloves are the three steps within each chain
	/// metal.
	/// </summary>
	public static cItemData rSnakeskin_Mitts = new cItemData();
	public static cItemData rSnakeskin_Gloves = new cItemData();
	public static cItemData rSnakeskin_StuddedGloves = new cItemData();
	public static cItemData rSteelChain_Mitts = new cItemData();
	public static cItemData rSteelChain_Gloves = new cItemData();
	public static cItemData rSteelChain_StuddedGloves = new cItemData();
	public static cItemData rGoldChain_Mitts = new cItemData();
	public static cItemData rGoldChain_Gloves = new cItemData();
	public static cItemData rGoldChain_StuddedGloves = new cItemData();
	public static cItemData rBlackGloves = new cItemData();
	public static cItemData rAssassinsGloves = new cItemData();
	public static cItemData rFelwormMitts = new cItemData();
	public static cItemData rSpiritWornMitts = new cItemData();
	public static cItemData rBaneicSoulGloves = new cItemData();
	public static cItemData rAncientSpiritGloves = new cItemData();
	public static cItemData rGlovesOfDeceit = new cItemData();
	public static cItemData rDragon_Mitts = new cItemData();
	public static cItemData rDragon_Gloves = new cItemData();
	public static cItemData rCryptLichGloves = new cItemData();
	public static cItemData rDawnCrystalGloves = new cItemData();
	//Light Leggings
	public static cItemData rCloth_Shorts = new cItemData();
	/// <summary>
	/// For light leggings, Shorts, Leggings and StuddedLeggings are the three steps within each
	/// chain metal.
	/// </summary>
	public static cItemData rSnakeskin_Shorts = new cItemData();
	public static cItemData rSnakeskin_Leggings = new cItemData();
	public static cItemData rSnakeskin_StuddedLeggings = new cItemData();
	public static cItemData rSteelChain_Shorts = new cItemData();
	public static cItemData rSteelChain_Leggings = new cItemData();
	public static cItemData rSteelChain_StuddedLeggings = new cItemData();
	public static cItemData rGoldChain_Shorts = new cItemData();
	public static cItemData rGoldChain_Leggings = new cItemData();
	public static cItemData rGoldChain_StuddedLeggings = new cItemData();
	public static cItemData rBlackLeggings = new cItemData();
	public static cItemData rAssassinsLeggings = new cItemData();
	public static cItemData rFelwormShorts = new cItemData();
	public static cItemData rSpiritWornLeggings = new cItemData();
	public static cItemData rBaneicSoulLeggings = new cItemData();
	public static cItemData rAncientSpiritLeggings = new cItemData();
	public static cItemData rLeggingsOfDeceit = new cItemData();
	public static cItemData rDragon_Leggings = new cItemData();
	public static cItemData rDragon_ScaledChausses = new cItemData();
	public static cItemData rCryptLichLeggings = new cItemData();
	public static cItemData rDawnCrystalChausses = new cItemData();
	//Light Footwear
	public static cItemData rCloth_Sandals = new cItemData();
	/// <summary>
	/// For light footwear, the Snakeskin steps are Sandals, Shoes and Boots, while the chain metals
	/// use Shoes, Boots and HighBoots.
	/// </summary>
	public static cItemData rSnakeskin_Sandals = new cItemData();
	public static cItemData rSnakeskin_Shoes = new cItemData();
	public static cItemData rSnakeskin_Boots = new cItemData();
	public static cItemData rSteelChain_Shoes = new cItemData();
	public static cItemData rSteelChain_Boots = new cItemData();
	public static cItemData rSteelChain_HighBoots = new cItemData();
	public static cItemData rGoldChain_Shoes = new cItemData();
	public static cItemData rGoldChain_Boots = new cItemData();
	public static cItemData rGoldChain_HighBoots = new cItemData();
	public static cItemData rBlackBoots = new cItemData();
	public static cItemData rAssassinsShoes = new cItemData();
	public static cItemData rFelwormBoots = new cItemData();
	public static cItemData rSpiritWornBoots = new cItemData();
	public static cItemData rBaneicSoulHighBoots = new cItemData();
	public static cItemData rAncientSpiritBoots = new cItemData();
	public static cItemData rBootsOfDeceit = new cItemData();
	public static cItemData rDragon_Boots = new cItemData();
	public static cItemData rDragon_HighBoots = new cItemData();
	public static cItemData rCryptLichBoots = new cItemData();
	public static cItemData rDawnCrystalHighBoots = new cItemData();
	//Plated Helmets
	public static cItemData rWood_helm = new cItemData();
	/// <summary>
	/// Plated groups also hold twenty-one fields each. In every plated slot the order is a wooden
	/// piece, three steps each for Iron, Steel and Gold, then Cavalier, Sturdy, NaricScaled,
	/// Champion, BaneicHeart, AncientSpirit, FallenKnight, two Dragon_ pieces, WraithKing and
	/// DawnRuler.
	/// </summary>
	public static cItemData rIron_HalfHelm = new cItemData();
	public static cItemData rIron_Helm = new cItemData();
	public static cItemData rIron_Barbute = new cItemData();
	public static cItemData rSteel_KettleHat = new cItemData();
	public static cItemData rSteel_Helm = new cItemData();
	public static cItemData rSteel_Barbute = new cItemData();
	public static cItemData rGold_KettleHat = new cItemData();
	public static cItemData rGold_Helm = new cItemData();
	public static cItemData rGold_Barbute = new cItemData();
	public static cItemData rCavalierHelm = new cItemData();
	public static cItemData rSturdyKettleHat = new cItemData();
	public static cItemData rNaricScaledHelm = new cItemData();
	public static cItemData rChampionBascinet = new cItemData();
	public static cItemData rBaneicHeartFullHelm = new cItemData();
	public static cItemData rAncientSpiritBarbute = new cItemData();
	public static cItemData rFallenKnightHelm = new cItemData();
	public static cItemData rDragon_Helm = new cItemData();
	public static cItemData rDragon_Barbute = new cItemData();
	public static cItemData rWraithKing_Helm = new cItemData();
	public static cItemData rDawnRuler_Barbute = new cItemData();
	//Plated Armour (Torsos)
	public static cItemData rWoodPlated_Brigandine = new cItemData();
	/// <summary>
	/// Plated torso step names shift between metals: Iron has Mail, PlateMail and Hauberk, while
	/// Steel and Gold have PlateMail, Hauberk and Cuirass.
	/// </summary>
	public static cItemData rIron_Mail = new cItemData();
	public static cItemData rIron_PlateMail = new cItemData();
	public static cItemData rIron_Hauberk = new cItemData();
	public static cItemData rSteel_PlateMail = new cItemData();
	public static cItemData rSteel_Hauberk = new cItemData();
	public static cItemData rSteel_Cuirass = new cItemData();
	public static cItemData rGold_PlateMail = new cItemData();
	public static cItemData rGold_Hauberk = new cItemData();
	public static cItemData rGold_Cuirass = new cItemData();
	public static cItemData rCavalierMail = new cItemData();
	public static cItemData rSturdyPlateMail = new cItemData();
	public static cItemData rNaricScaledHauberk = new cItemData();
	public static cItemData rChampionPlatemail = new cItemData();
	public static cItemData rBaneicHeartCuirass = new cItemData();
	public static cItemData rAncientSpiritHauberk = new cItemData();
	public static cItemData rFallenKnightCuirass = new cItemData();
	public static cItemData rDragon_PlateMail = new cItemData();
	public static cItemData rDragon_Cuirass = new cItemData();
	public static cItemData rWraithKing_Hauberk = new cItemData();
	public static cItemData rDawnRuler_Cuirass = new cItemData();
	//Plated Bracers
	public static cItemData rWoodPlated_Bracers = new cItemData();
	/// <summary>
	/// Plated bracers use Bracers, Rerebraces and Vambraces per metal.
	/// </summary>
	public static cItemData rIron_Bracers = new cItemData();
	public static cItemData rIron_Rerebraces = new cItemData();
	public static cItemData rIron_Vambraces = new cItemData();
	public static cItemData rSteel_Bracers = new cItemData();
	public static cItemData rSteel_Rerebraces = new cItemData();
	public static cItemData rSteel_Vambraces = new cItemData();
	public static cItemData rGold_Bracers = new cItemData();
	public static cItemData rGold_Rerebraces = new cItemData();
	public static cItemData rGold_Vambraces = new cItemData();
	public static cItemData rCavalierBracers = new cItemData();
	public static cItemData rSturdyRerebraces = new cItemData();
	public static cItemData rNaricScaledVambraces = new cItemData();
	public static cItemData rChampionRerebraces = new cItemData();
	public static cItemData rBaneicHeartVambraces = new cItemData();
	public static cItemData rAncientSpiritVambraces = new cItemData();
	public static cItemData rFallenKnightVambraces = new cItemData();
	public static cItemData rDragon_PlateBracers = new cItemData();
	public static cItemData rDragon_PlateVambraces = new cItemData();
	public static cItemData rWraithKing_Rerebraces = new cItemData();
	public static cItemData rDawnRuler_Vambraces = new cItemData();
	//Plated Gloves
	public static cItemData rWoodPlated_Gloves = new cItemData();
	/// <summary>
	/// Plated gloves use Gloves, Gauntlets and PlateGauntlets per metal.
	/// </summary>
	public static cItemData rIron_Gloves = new cItemData();
	public static cItemData rIron_Gauntlets = new cItemData();
	public static cItemData rIron_PlateGauntlets = new cItemData();
	public static cItemData rSteel_Gloves = new cItemData();
	public static cItemData rSteel_Gauntlets = new cItemData();
	public static cItemData rSteel_PlateGauntlets = new cItemData();
	public static cItemData rGold_Gloves = new cItemData();
	public static cItemData rGold_Gauntlets = new cItemData();
	public static cItemData rGold_PlateGauntlets = new cItemData();
	public static cItemData rCavalierGauntlets = new cItemData();
	public static cItemData rSturdyGauntlets = new cItemData();
	public static cItemData rNaricScaledGauntlets = new cItemData();
	public static cItemData rChampionGauntlets = new cItemData();
	public static cItemData rBaneicHeartGauntlets = new cItemData();
	public static cItemData rAncientSpiritGauntlets = new cItemData();
	public static cItemData rFallenKnightGauntlets = new cItemData();
	public static cItemData rDragon_ScaledGauntlets = new cItemData();
	public static cItemData rDragon_PlateGauntlets = new cItemData();
	public static cItemData rWraithKing_Gauntlets = new cItemData();
	public static cItemData rDawnRuler_PlateGauntlets = new cItemData();
	//Plated Schynbalds
	public static cItemData rWoodPlated_Schynbald = new cItemData();
	/// <summary>
	/// Plated leg pieces use Schynbalds, Chausses and Greaves per metal.
	/// </summary>
	public static cItemData rIron_Schynbalds = new cItemData();
	public static cItemData rIron_Chausses = new cItemData();
	public static cItemData rIron_Greaves = new cItemData();
	public static cItemData rSteel_Schynbalds = new cItemData();
	public static cItemData rSteel_Chausses = new cItemData();
	public static cItemData rSteel_Greaves = new cItemData();
	public static cItemData rGold_Schynbalds = new cItemData();
	public static cItemData rGold_Chausses = new cItemData();
	public static cItemData rGold_Greaves = new cItemData();
	public static cItemData rCavalierSchynbalds = new cItemData();
	public static cItemData rSturdyChausses = new cItemData();
	public static cItemData rNaricScaledChausses = new cItemData();
	public static cItemData rChampionGreaves = new cItemData();
	public static cItemData rBaneicHeartChausses = new cItemData();
	public static cItemData rAncientSpiritGreaves = new cItemData();
	public static cItemData rFallenKnightGreaves = new cItemData();
	public static cItemData rDragon_ScaledSchynbalds = new cItemData();
	public static cItemData rDragon_PlateGreaves = new cItemData();
	public static cItemData rWraithKing_Chausses = new cItemData();
	public static cItemData rDawnRuler_PlateGreaves = new cItemData();
	//Plated Shoes
	public static cItemData rWoodPlated_Shoes = new cItemData();
	/// <summary>
	/// Plated shoes use TippedShoes, PlatedShoes and Sabatons per metal.
	/// </summary>
	public static cItemData rIron_TippedShoes = new cItemData();
	public static cItemData rIron_PlatedShoes = new cItemData();
	public static cItemData rIron_Sabatons = new cItemData();
	public static cItemData rSteel_TippedShoes = new cItemData();
	public static cItemData rSteel_PlatedShoes = new cItemData();
	public static cItemData rSteel_Sabatons = new cItemData();
	public static cItemData rGold_TippedShoes = new cItemData();
	public static cItemData rGold_PlatedShoes = new cItemData();
	public static cItemData rGold_Sabatons = new cItemData();
	public static cItemData rCavalierSabatons = new cItemData();
	public static cItemData rSturdySabatons = new cItemData();
	public static cItemData rNaricScaledSabatons = new cItemData();
	public static cItemData rChampionSabatons = new cItemData();
	public static cItemData rBaneicHeartSabatons = new cItemData();
	public static cItemData rAncientSpiritSabatons = new cItemData();
	public static cItemData rFallenKnightSabatons = new cItemData();
	public static cItemData rDragon_PlatedShoes = new cItemData();
	public static cItemData rDragon_Sabatons = new cItemData();
	public static cItemData rWraithKing_Sabatons = new cItemData();
	public static cItemData rDawnRuler_Sabatons = new cItemData();
	//Hats
	public static cItemData rCotton_Hat = new cItemData();
	/// <summary>
	/// Each mage armour group also holds twenty-one fields. The order is a Cotton starter, two Silk
	/// pieces, one Dimlit, two Spellweave, two Naiad, then Shaman, MageLore, Casters, Unwavering,
	/// BoneSoul, Hollowcurse, BaneicMind, AncientSpirit, Deathmare, two Dragon_ pieces, DemonSoul
	/// and DawnWarlock, and it is the same for hats, tunics, bracers, gauntlets, leggings and
	/// footwear.
	/// </summary>
	public static cItemData rSilk_Hat = new cItemData();
	public static cItemData rSilk_Hood = new cItemData();
	public static cItemData rDimlit_Crown = new cItemData();
	public static cItemData rSpellweave_Hat = new cItemData();
	public static cItemData rSpellweave_Hood = new cItemData();
	public static cItemData rNaiad_WingLacedHood = new cItemData();
	public static cItemData rNaiad_SpellCrown = new cItemData();
	public static cItemData rShaman_Hood = new cItemData();
	public static cItemData rMageLore_Hood = new cItemData();
	public static cItemData rCasters_Diadam = new cItemData();
	public static cItemData rUnwavering_Crown = new cItemData();
	public static cItemData rBoneSoul_Crown = new cItemData();
	public static cItemData rHollowcurse_Crown = new cItemData();
	public static cItemData rBaneicMind_Diadam = new cItemData();
	public static cItemData rAncientSpirit_Hood = new cItemData();
	public static cItemData rDeathmare_Crown = new cItemData();
	public static cItemData rDragon_WeaveHat = new cItemData();
	public static cItemData rDragon_ToothCrown = new cItemData();
	public static cItemData rDemonSoul_Crown = new cItemData();
	public static cItemData rDawnWarlock_Crown = new cItemData();
	//Tunics
	public static cItemData rCotton_Tunic = new cItemData();
	/// <summary>
	/// In mage tunics, Silk has a Vest and a Tunic, Spellweave has a Tunic and a Robe, and each
	/// named set contributes one robe, vestment or tunic.
	/// </summary>
	public static cItemData rSilk_Vest = new cItemData();
	public static cItemData rSilk_Tunic = new cItemData();
	public static cItemData rDimlit_Robe = new cItemData();
	public static cItemData rSpellweave_Tunic = new cItemData();
	public static cItemData rSpellweave_Robe = new cItemData();
	public static cItemData rNaiad_WingLacedRobe = new cItemData();
	public static cItemData rNaiad_SpellVestment = new cItemData();
	public static cItemData rShaman_Robe = new cItemData();
	public static cItemData rMageLore_Tunic = new cItemData();
	public static cItemData rCasters_Vestment = new cItemData();
	public static cItemData rUnwavering_Robe = new cItemData();
	public static cItemData rBoneSoul_Vestment = new cItemData();
	public static cItemData rHollowcurse_Robe = new cItemData();
	public static cItemData rBaneicMind_Robe = new cItemData();
	public static cItemData rAncientSpirit_Robe = new cItemData();
	public static cItemData rDeathmare_Vestment = new cItemData();
	public static cItemData rDragon_WeaveTunic = new cItemData();
	public static cItemData rDragon_ToothRobe = new cItemData();
	public static cItemData rDemonSoul_Robe = new cItemData();
	public static cItemData rDawnWarlock_Vestment = new cItemData();
	//Mage Bracers
	public static cItemData rCotton_Wraps = new cItemData();
	/// <summary>
	/// Mage bracers put bracelets, wraps and cuffs under one slot.
	/// </summary>
	public static cItemData rSilk_Bracelets = new cItemData();
	public static cItemData rSilk_Wraps = new cItemData();
	public static cItemData rDimlit_Cuffs = new cItemData();
	public static cItemData rSpellweave_Bracelets = new cItemData();
	public static cItemData rSpellweave_Wraps = new cItemData();
	public static cItemData rNaiad_WingLacedCuffs = new cItemData();
	public static cItemData rNaiad_SpellWraps = new cItemData();
	public static cItemData rShaman_Wraps = new cItemData();
	public static cItemData rMageLore_Bracelets = new cItemData();
	public static cItemData rCasters_Wraps = new cItemData();
	public static cItemData rUnwavering_Wraps = new cItemData();
	public static cItemData rBoneSoul_Bracelets = new cItemData();
	public static cItemData rHollowcurse_Wraps = new cItemData();
	public static cItemData rBaneicMind_Wraps = new cItemData();
	public static cItemData rAncientSpirit_Bracelets = new cItemData();
	public static cItemData rDeathmare_Bracelets = new cItemData();
	public static cItemData rDragon_WeaveWraps = new cItemData();
	public static cItemData rDragon_ToothBracelets = new cItemData();
	public static cItemData rDemonSoul_Wraps = new cItemData();
	public static cItemData rDawnWarlock_Bracelets = new cItemData();
	//Mage Gauntlets
	public static cItemData rCotton_Gloves = new cItemData();
	/// <summary>
	/// Mage gauntlets mix Gloves and HandCharms fields within one slot.
	/// </summary>
	public static cItemData rSilk_Gloves = new cItemData();
	public static cItemData rSilk_HandCharms = new cItemData();
	public static cItemData rDimlit_HandCharms = new cItemData();
	public static cItemData rSpellweave_Gloves = new cItemData();
	public static cItemData rSpellweave_HandCharms = new cItemData();
	public static cItemData rNaiad_WingLacedGloves = new cItemData();
	public static cItemData rNaiad_SpellHandCharms = new cItemData();
	public static cItemData rShaman_Gloves = new cItemData();
	public static cItemData rMageLore_Gloves = new cItemData();
	public static cItemData rCasters_HandCharms = new cItemData();
	public static cItemData rUnwavering_Gloves = new cItemData();
	public static cItemData rBoneSoul_HandCharms = new cItemData();
	public static cItemData rHollowcurse_Gloves = new cItemData();
	public static cItemData rBaneicMind_HandCharms = new cItemData();
	public static cItemData rAncientSpirit_Gloves = new cItemData();
	public static cItemData rDeathmare_Gloves = new cItemData();
	public static cItemData rDragon_WeaveGloves = new cItemData();
	public static cItemData rDragon_ToothHandCharms = new cItemData();
	public static cItemData rDemonSoul_Gloves = new cItemData();
	public static cItemData rDawnWarlock_HandCharms = new cItemData();
	//Mage Leggings
	public static cItemData rCotton_Shorts = new cItemData();
	/// <summary>
	/// Mage leggings mix Shorts, LegWraps, Hose and WaistRobes fields within one slot.
	/// </summary>
	public static cItemData rSilk_Shorts = new cItemData();
	public static cItemData rSilk_LegWraps = new cItemData();
	public static cItemData rDimlit_LegWraps = new cItemData();
	public static cItemData rSpellweave_Shorts = new cItemData();
	public static cItemData rSpellweave_LegWraps = new cItemData();
	public static cItemData rNaiad_WingLacedLegWraps = new cItemData();
	public static cItemData rNaiad_SpellHose = new cItemData();
	public static cItemData rShaman_LegWraps = new cItemData();
	public static cItemData rMageLore_Hose = new cItemData();
	public static cItemData rCasters_LegWraps = new cItemData();
	public static cItemData rUnwavering_LegWraps = new cItemData();
	public static cItemData rBoneSoul_WaistRobes = new cItemData();
	public static cItemData rHollowcurse_LegWraps = new cItemData();
	public static cItemData rBaneicMind_WaistWobes = new cItemData();
	public static cItemData rAncientSpirit_LegWraps = new cItemData();
	public static cItemData rDeathmare_WaistRobes = new cItemData();
	public static cItemData rDragon_WeaveLegWraps = new cItemData();
	public static cItemData rDragon_ToothWaistRobes = new cItemData();
	public static cItemData rDemonSoul_LegWraps = new cItemData();
	public static cItemData rDawnWarlock_WaistRobes = new cItemData();
	//Mage Footwear
	public static cItemData rCotton_Boots = new cItemData();
	/// <summary>
	/// Mage footwear mixes Boots, Shoes and GemBoots fields within one slot.
	/// </summary>
	public static cItemData rSilk_Shoes = new cItemData();
	public static cItemData rSilk_Boots = new cItemData();
	public static cItemData rDimlit_GemBoots = new cItemData();
	public static cItemData rSpellweave_Shoes = new cItemData();
	public static cItemData rSpellweave_GemBoots = new cItemData();
	public static cItemData rNaiad_WingLaced_Boots = new cItemData();
	public static cItemData rNaiad_Spell_GemBoots = new cItemData();
	public static cItemData rShaman_Boots = new cItemData();
	public static cItemData rMageLore_GemBoots = new cItemData();
	public static cItemData rCasters_Boots = new cItemData();
	public static cItemData rUnwavering_GemBoots = new cItemData();
	public static cItemData rBoneSoul_GemBoots = new cItemData();
	public static cItemData rHollowcurse_Boots = new cItemData();
	public static cItemData rBaneicMind_GemBoots = new cItemData();
	public static cItemData rAncientSpirit_Boots = new cItemData();
	public static cItemData rDeathmare_GemBoots = new cItemData();
	public static cItemData rDragon_WeaveBoots = new cItemData();
	public static cItemData rDragon_ToothGemBoots = new cItemData();
	public static cItemData rDemonSoul_Boots = new cItemData();
	public static cItemData rDawnWarlock_GemBoots = new cItemData();
	//Trophys
	public static cItemData rWrigglingSpiderLeg = new cItemData();
	/// <summary>
	/// Trophies are twenty single fields. A few share a theme with special drops defined later:
	/// rWrigglingSpiderLeg pairs with the drop named Wriggling Spider Leg, rHeatedSnakeSkin with
	/// Heated Snake Skin, and rCurdlingSludge with Curdling Sludge. Each pair is still two separate
	/// fields with two separate definitions.
	/// </summary>
	public static cItemData rHeatedSnakeSkin = new cItemData();
	public static cItemData rCurdlingSludge = new cItemData();
	public static cItemData rCursedBone = new cItemData();
	public static cItemData rUnrottingFlesh = new cItemData();
	public static cItemData rWeightlessSkull = new cItemData();
	public static cItemData rBlackFeather = new cItemData();
	public static cItemData rCurfianSoul = new cItemData();
	public static cItemData rSilentStone = new cItemData();
	public static cItemData rMiniatureKnightsShield = new cItemData();
	public static cItemData rWarriorsHeart = new cItemData();
	public static cItemData rStrengthOfTheGiants = new cItemData();
	public static cItemData rKobold3rdEye = new cItemData();
	public static cItemData rDyingBlessing = new cItemData();
	public static cItemData rAncientTrinket = new cItemData();
	public static cItemData rFreezingDragonEye = new cItemData();
	public static cItemData rGlowingDragonTooth = new cItemData();
	public static cItemData rValchistMalevolence = new cItemData();
	public static cItemData rLightOfShadows = new cItemData();
	public static cItemData rEverburningDawn = new cItemData();
	//Cloaks
	public static cItemData rCloth_Wrap = new cItemData();
	/// <summary>
	/// Cloaks are twenty single fields with no material tier. Their keys come from numbered cloak,
	/// cape and dress families rather than from the field names.
	/// </summary>
	public static cItemData rSnakeLined_Cape = new cItemData();
	public static cItemData rFur_Cape = new cItemData();
	public static cItemData rDark_Cape = new cItemData();
	public static cItemData rMantleOfShadows = new cItemData();
	public static cItemData rFlaked_Cloak = new cItemData();
	public static cItemData rFeathered_Wrap = new cItemData();
	public static cItemData rStormPleated_Cloak = new cItemData();
	public static cItemData rShadowLined_Cape = new cItemData();
	public static cItemData rHeavy_Cloak = new cItemData();
	public static cItemData rKnights_Mantle = new cItemData();
	public static cItemData rPowerShield_Cape = new cItemData();
	public static cItemData rGlowing_NeckWrap = new cItemData();
	public static cItemData rHollowcore_Cape = new cItemData();
	public static cItemData rCloakOfCurses = new cItemData();
	public static cItemData rDragonScaled_Cape = new cItemData();
	public static cItemData rDragonHide_Mantle = new cItemData();
	public static cItemData rValchistBreathLaced_Mantle = new cItemData();
	public static cItemData rCloakOfTheDamned = new cItemData();
	public static cItemData rMantleOfTheFallenDawn = new cItemData();
	//Belts
	public static cItemData rCloth_Belt = new cItemData();
	/// <summary>
	/// Belts are twenty single fields, bound mostly to numbered belt keys.
	/// </summary>
	public static cItemData rSnakeLined_Belt = new cItemData();
	public static cItemData rFur_Belt = new cItemData();
	public static cItemData rDark_Belt = new cItemData();
	public static cItemData rShadow_Belt = new cItemData();
	public static cItemData rFlaked_Belt = new cItemData();
	public static cItemData rFeathered_Belt = new cItemData();
	public static cItemData rStormCaught_Belt = new cItemData();
	public static cItemData rShadowLined_Belt = new cItemData();
	public static cItemData rHeavy_Belt = new cItemData();
	public static cItemData rKnights_Belt = new cItemData();
	public static cItemData rPowerForge_Belt = new cItemData();
	public static cItemData rGlowing_Belt = new cItemData();
	public static cItemData rHollowcore_Belt = new cItemData();
	public static cItemData rCursedBelt = new cItemData();
	public static cItemData rDragonScaled_Belt = new cItemData();
	public static cItemData rDragonHide_Belt = new cItemData();
	public static cItemData rValchistTongueBelt = new cItemData();
	public static cItemData rBeltTheDamned = new cItemData();
	public static cItemData rDawnCaughtBelt = new cItemData();
	//Necklaces
	public static cItemData rLeather_Necklace = new cItemData();
	/// <summary>
	/// Necklaces are twenty-four single fields, bound mostly to numbered necklace keys.
	/// </summary>
	public static cItemData rSpiderFang_Necklace = new cItemData();
	public static cItemData rSnakeSkin_Necklace = new cItemData();
	public static cItemData rGoblinCraft_Necklace = new cItemData();
	public static cItemData rAmuletFromBeyond = new cItemData();
	public static cItemData rBoned_Necklace = new cItemData();
	public static cItemData rCursedWing_Necklace = new cItemData();
	public static cItemData rFeatherLight_Necklace = new cItemData();
	public static cItemData rShadowBorn_Amulet = new cItemData();
	public static cItemData rAmuletOfStrength = new cItemData();
	public static cItemData rCoreBurnt_Necklace = new cItemData();
	public static cItemData rTowerKnight_Amulet = new cItemData();
	public static cItemData rBlightWorn_Necklace = new cItemData();
	public static cItemData rFallen_Charm = new cItemData();
	public static cItemData rLich_Amulet = new cItemData();
	public static cItemData rImp_Crest = new cItemData();
	public static cItemData rSoulOfSinrock = new cItemData();
	public static cItemData rBloodTorn_Amulet = new cItemData();
	public static cItemData rDragonFang_Necklace = new cItemData();
	public static cItemData rDragonHeart_Amulet = new cItemData();
	public static cItemData rDragonFire_Charm = new cItemData();
	public static cItemData rScreamOfValchist = new cItemData();
	public static cItemData rDamned_Amulet = new cItemData();
	public static cItemData rAmuletOfForgottenDawn = new cItemData();
	//Rings
	public static cItemData rBrittle_Ring = new cItemData();
	/// <summary>
	/// Rings are fifty single fields: four basic rings (Brittle, Iron, Steel, Gold), then named
	/// rings bound mostly to numbered ring keys.
	/// </summary>
	public static cItemData rIron_Ring = new cItemData();
	public static cItemData rSteel_Ring = new cItemData();
	public static cItemData rGold_Ring = new cItemData();
	public static cItemData rRatTail_Ring = new cItemData();
	public static cItemData rSpiderFang_Ring = new cItemData();
	public static cItemData rBoneCrusted_Ring = new cItemData();
	public static cItemData rSunkenGem_Ring = new cItemData();
	public static cItemData rGoblinCraft_Ring = new cItemData();
	public static cItemData rNaiadGlow_Ring = new cItemData();
	public static cItemData rGemHeat_Ring = new cItemData();
	public static cItemData rPotionBlast_Ring = new cItemData();
	public static cItemData rRingOfCulinaryWellness = new cItemData();
	public static cItemData rFishbiten_Ring = new cItemData();
	public static cItemData rMountainWhisphered_Ring = new cItemData();
	public static cItemData rBeastLure_Ring = new cItemData();
	public static cItemData rCursedSummon_Ring = new cItemData();
	public static cItemData rBewitchedStone_Ring = new cItemData();
	public static cItemData rTaintedSoul_Ring = new cItemData();
	public static cItemData rForgottenPrayer_Ring = new cItemData();
	public static cItemData rRogueStone_Ring = new cItemData();
	public static cItemData rKnightBorne_Ring = new cItemData();
	public static cItemData rWarlock_Ring = new cItemData();
	public static cItemData rCreatureConquest_Ring = new cItemData();
	public static cItemData rSeaCalling_Ring = new cItemData();
	public static cItemData rJiltedStone_Ring = new cItemData();
	public static cItemData rRingOfTheFree = new cItemData();
	public static cItemData rSinrockCommanders_Ring = new cItemData();
	public static cItemData rLichScream_Ring = new cItemData();
	public static cItemData rVampireBloodInfused_Ring = new cItemData();
	public static cItemData rCamelHump_Ring = new cItemData();
	public static cItemData rArachnida_Ring = new cItemData();
	public static cItemData rUnigriff_Ring = new cItemData();
	public static cItemData rDeathMare_Ring = new cItemData();
	public static cItemData rSeratedEdge_Ring = new cItemData();
	public static cItemData rWeightless_Ring = new cItemData();
	public static cItemData rMerchantTongue_Ring = new cItemData();
	public static cItemData rSilverMade_Ring = new cItemData();
	public static cItemData rRingOfHaste = new cItemData();
	public static cItemData rSongOfTheStrong = new cItemData();
	public static cItemData rHollowCurse_Ring = new cItemData();
	public static cItemData rDemonEye_Ring = new cItemData();
	public static cItemData rDemonSpawn_Ring = new cItemData();
	public static cItemData rBlack_Ring = new cItemData();
	public static cItemData rDragonStone_Ring = new cItemData();
	public static cItemData rDragonTooth_Ring = new cItemData();
	public static cItemData rDragonScale_Ring = new cItemData();
	public static cItemData rLavaDragon_Ring = new cItemData();
	public static cItemData rValchistStone_Ring = new cItemData();
	public static cItemData rRingOfTheFirstDawn = new cItemData();
	//Tomes
	public static cItemData rLeisure_Book = new cItemData();
	/// <summary>
	/// Tomes are eighteen single fields bound to p_ keys like the trophies, but their keys are
	/// shortened forms rather than copies of the field names.
	/// </summary>
	public static cItemData rStory_Book = new cItemData();
	public static cItemData rTalesOfOld = new cItemData();
	public static cItemData rMamasRecipes = new cItemData();
	public static cItemData rFishWhisperer = new cItemData();
	public static cItemData rTheOldPickaxe = new cItemData();
	public static cItemData rAnvilConfessions = new cItemData();
	public static cItemData rIdentifyingGems = new cItemData();
	public static cItemData rWhatCreaturesSay = new cItemData();
	public static cItemData rCrashCrashBoom = new cItemData();
	public static cItemData rSpellTalk = new cItemData();
	public static cItemData rBookOfAgility = new cItemData();
	public static cItemData rBookOfProtection = new cItemData();
	public static cItemData rBookOfTheMind = new cItemData();
	public static cItemData rLevelMeUp = new cItemData();
	public static cItemData rSoundsOfTheBroke = new cItemData();
	public static cItemData rValchistUnwoke = new cItemData();
	public static cItemData rStoryOfOurDawn = new cItemData();
	//Special Item Drops
	public static cItemData rRatTooth = new cItemData();
	/// <summary>
	/// The 219 special drop fields are filled by DefineSpecialItemDrop with a numeric id string and
	/// a name, not by DefineItem with a key. Declaration order follows their ids, from rRatTooth at
	/// 101 to rValchistHeart at 319. Each one is added to one of the 56 groups in
	/// InitializeRandomSpecialItemDrops.
	/// </summary>
	public static cItemData rRatTail = new cItemData();
	public static cItemData rRatGoldenFur = new cItemData();
	public static cItemData rRatEye = new cItemData();
	public static cItemData rSpiderLeg = new cItemData();
	public static cItemData rSpiderWeb = new cItemData();
	public static cItemData rSpiderQueenSac = new cItemData();
	public static cItemData rSnakeSkin_Green = new cItemData();
	public static cItemData rSnakeSkin_Gold = new cItemData();
	public static cItemData rSnakeSkin_Red = new cItemData();
	public static cItemData rSnakeSkin_Dessert = new cItemData();
	public static cItemData rSnakeSkin_Rainbow = new cItemData();
	public static cItemData rSnakeFang = new cItemData();
	public static cItemData rSerpentTongue = new cItemData();
	public static cItemData rSerpentCrown = new cItemData();
	public static cItemData rBatWing = new cItemData();
	public static cItemData rBatFang = new cItemData();
	public static cItemData rBatEar = new cItemData();
	public static cItemData rSlipperySlime = new cItemData();
	public static cItemData rGooPlauged = new cItemData();
	public static cItemData rGooPoison = new cItemData();
	public static cItemData rSaltsFire = new cItemData();
	public static cItemData rSaltsCursed = new cItemData();
	public static cItemData rSaltsEarthed = new cItemData();
	public static cItemData rFlexibleSkin = new cItemData();
	public static cItemData rLivingMuscle = new cItemData();
	public static cItemData rFungus = new cItemData();
	public static cItemData rFungusDecaying = new cItemData();
	public static cItemData rCrabHorn = new cItemData();
	public static cItemData rCrabLeg = new cItemData();
	public static cItemData rCrabIceEye = new cItemData();
	public static cItemData rCrabFireShell = new cItemData();
	public static cItemData rWolfPelt = new cItemData();
	public static cItemData rWolfTail = new cItemData();
	public static cItemData rWolfFang = new cItemData();
	public static cItemData rBlackWolfHeart = new cItemData();
	public static cItemData rGrubFat = new cItemData();
	public static cItemData rGrubEgg = new cItemData();
	public static cItemData rMothWing = new cItemData();
	public static cItemData rMothEyeIce = new cItemData();
	public static cItemData rMothDustDark = new cItemData();
	public static cItemData rAligatorTooth = new cItemData();
	public static cItemData rAligatorSkin = new cItemData();
	public static cItemData rSilerAligatorSkin = new cItemData();
	public static cItemData rNaricScale = new cItemData();
	public static cItemData rNaricScaleFire = new cItemData();
	public static cItemData rNaricHorn = new cItemData();
	public static cItemData rLurtakBlubber = new cItemData();
	public static cItemData rLurtakTongue = new cItemData();
	public static cItemData rLurtakHorn = new cItemData();
	public static cItemData rFalhornFeather = new cItemData();
	public static cItemData rFalhornEgg = new cItemData();
	public static cItemData rRainbirdFeather = new cItemData();
	public static cItemData rRainbirdEgg = new cItemData();
	public static cItemData rKusmutiTongue = new cItemData();
	public static cItemData rKusmutiHeart = new cItemData();
	public static cItemData rLamohttelFace = new cItemData();
	public static cItemData rLamohttelWool = new cItemData();
	public static cItemData rGoblinEye = new cItemData();
	public static cItemData rGoblinEar = new cItemData();
	public static cItemData rGoblinBlood = new cItemData();
	public static cItemData rGoblinSkin = new cItemData();
	public static cItemData rKoboldNose = new cItemData();
	public static cItemData rKoboldTongue = new cItemData();
	public static cItemData rKoboldFoot = new cItemData();
	public static cItemData rKoboldSalts = new cItemData();
	public static cItemData rCurfianSkin = new cItemData();
	public static cItemData rCurfianSkull = new cItemData();
	public static cItemData rCurfianSoulFragment = new cItemData();
	public static cItemData rCurfianBone = new cItemData();
	public static cItemData rRhagdolosHair = new cItemData();
	public static cItemData rRhagdolosHorn = new cItemData();
	public static cItemData rRhagdolosBrain = new cItemData();
	public static cItemData rRhagdolosHide = new cItemData();
	public static cItemData rSkinritBone = new cItemData();
	public static cItemData rSkinritFin = new cItemData();
	public static cItemData rSkinritScale = new cItemData();
	public static cItemData rSkinritSkull = new cItemData();
	public static cItemData rMinotaurHorn = new cItemData();
	public static cItemData rMinotaurHoof = new cItemData();
	public static cItemData rMinotaurFur = new cItemData();
	public static cItemData rMinotaurSkull = new cItemData();
	public static cItemData rTrollkynSkull = new cItemData();
	public static cItemData rTrollkynHand = new cItemData();
	public static cItemData rTrollkynEye = new cItemData();
	public static cItemData rTrollkynTooth = new cItemData();
	public static cItemData rNaiadWing = new cItemData();
	public static cItemData rNaiadBlessing = new cItemData();
	public static cItemData rNaiadSpirit = new cItemData();
	public static cItemData rNaiadSkull = new cItemData();
	/// <summary>
	/// The Dead Stuff drops are three bones and three skulls, ids 191 to 196, and they are kept
	/// together as group 25.
	/// </summary>
	public static cItemData rBone = new cItemData();
	public static cItemData rBoneBewitched = new cItemData();
	public static cItemData rBoneCursed = new cItemData();
	public static cItemData rSkull = new cItemData();
	public static cItemData rSkullDying = new cItemData();
	public static cItemData rSkullFragile = new cItemData();
	public static cItemData rSpiritSaltsFire = new cItemData();
	public static cItemData rSpiritSaltsIce = new cItemData();
	public static cItemData rSpiritSaltsEarth = new cItemData();
	public static cItemData rSpiritSaltsDark = new cItemData();
	public static cItemData rSpiritSaltsLight = new cItemData();
	public static cItemData rSpiritSaltsGlowing = new cItemData();
	public static cItemData rDemonWing = new cItemData();
	public static cItemData rDemonHorn = new cItemData();
	public static cItemData rDemonWingBlack = new cItemData();
	public static cItemData rDemonHornBlack = new cItemData();
	public static cItemData rHellhoundBreath = new cItemData();
	public static cItemData rGhostSoul = new cItemData();
	public static cItemData rGhostBlood = new cItemData();
	public static cItemData rGhostBone = new cItemData();
	public static cItemData rWraithGem = new cItemData();
	public static cItemData rWraithSoul = new cItemData();
	public static cItemData rSpiritWalkerHeart = new cItemData();
	public static cItemData rSpiritWalkerHeartLight = new cItemData();
	public static cItemData rDeadknightShard = new cItemData();
	public static cItemData rDeadknightSkull = new cItemData();
	public static cItemData rDeadknightSoul = new cItemData();
	public static cItemData rDeadknightHeart = new cItemData();
	public static cItemData rFelwormHide = new cItemData();
	public static cItemData rFelwormHideGold = new cItemData();
	public static cItemData rFelwormHideDark = new cItemData();
	public static cItemData rFelwormScale = new cItemData();
	public static cItemData rFelwormScaleGold = new cItemData();
	public static cItemData rFelwormScaleDark = new cItemData();
	public static cItemData rFelwormHornGold = new cItemData();
	public static cItemData rFelwormHornDark = new cItemData();
	public static cItemData rHorScremmerBone = new cItemData();
	public static cItemData rHorScremmerDarkHeart = new cItemData();
	public static cItemData rHorScremmerTusk = new cItemData();
	public static cItemData rLichFang = new cItemData();
	public static cItemData rLichBlood = new cItemData();
	public static cItemData rLichSkull = new cItemData();
	public static cItemData rLichSpirit = new cItemData();
	public static cItemData rVampireBlood = new cItemData();
	public static cItemData rVampireBone = new cItemData();
	public static cItemData rBaneShard = new cItemData();
	public static cItemData rBaneCrystal = new cItemData();
	public static cItemData rBaneRock = new cItemData();
	public static cItemData rPincakeMushroom = new cItemData();
	public static cItemData rGrintelHeart = new cItemData();
	public static cItemData rGrintelMysticBone = new cItemData();
	public static cItemData rLyncSkull = new cItemData();
	public static cItemData rLyncWing = new cItemData();
	public static cItemData rEyeOfApion = new cItemData();
	public static cItemData rApionTentacle = new cItemData();
	public static cItemData rSerphiniScale = new cItemData();
	public static cItemData rSerphiniScaleFire = new cItemData();
	public static cItemData rSerphiniScaleIce = new cItemData();
	public static cItemData rSerphiniScaleDark = new cItemData();
	public static cItemData rSerphiniScaleLight = new cItemData();
	public static cItemData rThalopeHorn = new cItemData();
	public static cItemData rToisenShell = new cItemData();
	public static cItemData rToisenHorn = new cItemData();
	public static cItemData rHirnScale = new cItemData();
	public static cItemData rHirnScaleDull = new cItemData();
	public static cItemData rHirnScaleTropical = new cItemData();
	public static cItemData rHirnHorn = new cItemData();
	public static cItemData rOrijawTooth = new cItemData();
	public static cItemData rOrijawTongue = new cItemData();
	public static cItemData rBalhoundHorn = new cItemData();
	public static cItemData rBalhoundHeart = new cItemData();
	public static cItemData rUnigriffWing = new cItemData();
	public static cItemData rUnigriffHorn = new cItemData();
	public static cItemData rManticoreHorn = new cItemData();
	public static cItemData rHonoriutTooth = new cItemData();
	public static cItemData rHonoriutHorn = new cItemData();
	public static cItemData rKlhonBard_Pipe = new cItemData();
	public static cItemData rKlhonBard_Jaw = new cItemData();
	public static cItemData rSattaricusBlade = new cItemData();
	public static cItemData rSattaricusGel = new cItemData();
	public static cItemData rPulpytSap = new cItemData();
	public static cItemData rPulpytTalon = new cItemData();
	public static cItemData rFlorunPetalFire = new cItemData();
	public static cItemData rFlorunPetalIce = new cItemData();
	public static cItemData rFlorunPetalEarth = new cItemData();
	public static cItemData rFlorunFirePollen = new cItemData();
	public static cItemData rFlorunIcePollen = new cItemData();
	public static cItemData rFlorunEarthPollen = new cItemData();
	public static cItemData rTreefoxEar = new cItemData();
	public static cItemData rTreefoxSkull = new cItemData();
	public static cItemData rMutantBone = new cItemData();
	public static cItemData rMutantGoo = new cItemData();
	public static cItemData rWineWolf_Fang = new cItemData();
	public static cItemData rSandcrawler_Scale = new cItemData();
	public static cItemData rSandcrawler_Horn = new cItemData();
	public static cItemData rDesertWorm_Guts = new cItemData();
	public static cItemData rSandCreeper_Dust = new cItemData();
	public static cItemData rCamelHoof = new cItemData();
	public static cItemData rCamelHump = new cItemData();
	public static cItemData rCactusSap = new cItemData();
	public static cItemData rCactusSpike = new cItemData();
	public static cItemData rSandHopperTail = new cItemData();
	public static cItemData rSnowball = new cItemData();
	public static cItemData rYetiSkull = new cItemData();
	public static cItemData rYetiGem = new cItemData();
	public static cItemData rYetiClaw = new cItemData();
	public static cItemData rSnowTrawlerSkull = new cItemData();
	public static cItemData rSnowTrawlerHair = new cItemData();
	public static cItemData rIceShard = new cItemData();
	public static cItemData rFrostSpawn_Wing = new cItemData();
	public static cItemData rFrostSpawn_Heart = new cItemData();
	public static cItemData rIceDemonJaw = new cItemData();
	public static cItemData rIceDemonClaw = new cItemData();
	public static cItemData rWyvernWingGreen = new cItemData();
	public static cItemData rWyvernWingDark = new cItemData();
	public static cItemData rWyvernWingLight = new cItemData();
	public static cItemData rWyvernWingBlood = new cItemData();
	public static cItemData rHypocronBeak = new cItemData();
	public static cItemData rHypocronSting = new cItemData();
	public static cItemData rDragonHorn = new cItemData();
	public static cItemData rDragonScaleFire = new cItemData();
	public static cItemData rDragonScaleIce = new cItemData();
	public static cItemData rDragonScaleEarth = new cItemData();
	public static cItemData rDragonScaleDark = new cItemData();
	public static cItemData rDragonScaleLight = new cItemData();
	public static cItemData rDragonScaleGold = new cItemData();
	public static cItemData rDragonMoltenCore = new cItemData();
	public static cItemData rValchistHorn = new cItemData();
	public static cItemData rValchistHeart = new cItemData();
	//Quest Items
	public static cItemData rQuestItem_AshwickSewerKey = new cItemData();
	/// <summary>
	/// The quest items are twenty-five fields and the only ones bound with DefineItem's third
	/// argument set to true. The last of them, rQuestItem_ScornOfHellKey, is the field whose
	/// mEditorID becomes mLastItemDBIndexUsed, so its place at the end matters.
	/// </summary>
	public static cItemData rQuestItem_SpecialIngredients = new cItemData();
	public static cItemData rQuestItem_HouseOfRyKey_Red = new cItemData();
	public static cItemData rQuestItem_HouseOfRyKey_Green = new cItemData();
	public static cItemData rQuestItem_HouseOfRyKey_Blue = new cItemData();
	public static cItemData rQuestItem_CalsTunnelKey = new cItemData();
	public static cItemData rQuestItem_HalstormCastle_GateKey1 = new cItemData();
	public static cItemData rQuestItem_HalstormCastle_GateKey2 = new cItemData();
	public static cItemData rQuestItem_IceMainKey = new cItemData();
	public static cItemData rQuestItem_HouseOfRena_CellarKey = new cItemData();
	public static cItemData rQuestItem_HouseOfRena_RecipeList = new cItemData();
	public static cItemData rQuestItem_CamelLicense = new cItemData();
	public static cItemData rQuestItem_SlateOfPoetry = new cItemData();
	public static cItemData rQuestItem_MagicSaw = new cItemData();
	public static cItemData rQuestItem_StolenGoods = new cItemData();
	public static cItemData rQuestItem_StuffedToy = new cItemData();
	public static cItemData rQuestItem_SinrockArtifact = new cItemData();
	public static cItemData rQuestItem_LostArmourTrinket = new cItemData();
	public static cItemData rQuestItem_AlchemistsGiftBox = new cItemData();
	public static cItemData rQuestItem_BrokenBroach = new cItemData();
	public static cItemData rQuestItem_BrokenBroach_Repaired = new cItemData();
	public static cItemData rQuestItem_AncestralLadder = new cItemData();
	public static cItemData rQuestItem_WolfToy = new cItemData();
	public static cItemData rQuestItem_BigJohn_HouseKey = new cItemData();
	public static cItemData rQuestItem_ScornOfHellKey = new cItemData();

	//Random Spawn Special Event item groups
	public static cRandomSpecialItemDrop_ItemDataGroup[] mRandomSpecialItemDrop_ItemDataGroups = new cRandomSpecialItemDrop_ItemDataGroup[56];

	//Player skin slots
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotBody = new cSpineHelper_ManualSkin_EfficientSlot("equipTorso");
	/// <summary>
	/// The skin slot fields are each created once, from a fixed name string, when the class's
	/// statics initialize. SetupGeneral never touches them, so repeated setup calls leave them as
	/// they are.
	/// </summary>
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWings = new cSpineHelper_ManualSkin_EfficientSlot("wings");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotHat = new cSpineHelper_ManualSkin_EfficientSlot("hat");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotHair = new cSpineHelper_ManualSkin_EfficientSlot("hair");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWeapB = new cSpineHelper_ManualSkin_EfficientSlot("weapb");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWeapMaceChainB = new cSpineHelper_ManualSkin_EfficientSlot("maceChainB");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWeapMaceBallB = new cSpineHelper_ManualSkin_EfficientSlot("maceBallB");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWeapF = new cSpineHelper_ManualSkin_EfficientSlot("weapf");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWeapMaceChainF = new cSpineHelper_ManualSkin_EfficientSlot("maceChainF");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWeapMaceBallF = new cSpineHelper_ManualSkin_EfficientSlot("maceBallF");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotHips = new cSpineHelper_ManualSkin_EfficientSlot("de_Human_hips");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotLegBU = new cSpineHelper_ManualSkin_EfficientSlot("equip_LegBU");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotLegBL = new cSpineHelper_ManualSkin_EfficientSlot("equip_LegBL");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotLegFU = new cSpineHelper_ManualSkin_EfficientSlot("equip_LegFU");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotLegFL = new cSpineHelper_ManualSkin_EfficientSlot("equip_LegFL");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotWaistRobe = new cSpineHelper_ManualSkin_EfficientSlot("waistRobe");
	public static cSpineHelper_ManualSkin_EfficientSlot mPlayerSlotCape = new cSpineHelper_ManualSkin_EfficientSlot("cape");


	/// <summary>
	/// The constructor does no work. Every field is static and is set either by its initializer or
	/// by SetupAssets, so creating an instance loads nothing until SetupAssets is called.
	/// </summary>
	public DBItemTQ()
	{

	}



	//Load in our data from the DB that assets have been manually assigned
	public override void SetupAssets(cInv inInv)
	{
		// Base setup runs first on the same inventory, so whatever it does to inInv is already
		// done when SetupGeneral starts calling DefineItem.
		base.SetupAssets(inInv);
		// SetupGeneral binds the item fields, sets mStartItem and mLastItemDBIndexUsed, and
		// finishes by building the drop groups. After this call returns, all 56 group slots hold
		// fresh objects, which ReturnPersonalItemDefault depends on when it walks every slot.
		SetupGeneral(inInv);
	}




	//I don't expect you to make modifications to this function
	//
	//Gets some items by calling DefineItem(), and assigns them to the provided editable variables
	void SetupGeneral(cInv inInv)
	{
		//Gold
		rGold = DefineItem (inInv, "gold");
		//Food
		rApple = DefineItem (inInv, "apple");
		// Each call passes the inventory and one key to DefineItem and stores the result in the
		// field, replacing the placeholder from the declaration. Keys are passed exactly as
		// written, so a field can be renamed freely, but editing a key here points its field at a
		// different entry.
		rPeach = DefineItem (inInv, "peach");
		rPear = DefineItem (inInv, "pear");
		rRedBerries = DefineItem (inInv, "red_berries");
		rBlackBerries = DefineItem (inInv, "black_berries");
		rFlooFruit = DefineItem (inInv, "floo_fruit");
		rPotato = DefineItem (inInv, "potato");
		rCarrot = DefineItem (inInv, "carrot");
		rCabbage = DefineItem (inInv, "cabbage");
		// Bread sizes are spelled out in words rather than numbers: bread_roll, bread_roll_bigger
		// and bread_roll_biggest for S, M and L. Raw meat below maps S, M and L to slice, plain
		// and slab, plus a separate legendary key.
		rBreadRoll_S = DefineItem (inInv, "bread_roll");
		rBreadRoll_M = DefineItem (inInv, "bread_roll_bigger");
		rBreadRoll_L = DefineItem (inInv, "bread_roll_biggest");
		rRawMeat_S = DefineItem (inInv, "raw_meat_slice");
		rRawMeat_M = DefineItem (inInv, "raw_meat");
		rRawMeat_L = DefineItem (inInv, "raw_meat_slab");
		rRawMeat_Legendary = DefineItem (inInv, "raw_meat_legendary");
		// Cooked meat maps S, M and L to cube, slice and slab. The cooked slice is therefore the M
		// size, while the raw slice above is the S size, so matching tiers by the word slice would
		// pick the wrong one.
		rCookedMeat_S = DefineItem (inInv, "cooked_meat_cube");
		rCookedMeat_M = DefineItem (inInv, "cooked_meat_slice");
		rCookedMeat_L = DefineItem (inInv, "cooked_meat_slab");
		// Seasoning sizes use the cooking_spices_ keys numbered 1 to 3, a family whose name shares
		// nothing with the field name.
		rSeasoning_S = DefineItem (inInv, "cooking_spices_1");
		rSeasoning_M = DefineItem (inInv, "cooking_spices_2");
		rSeasoning_L = DefineItem (inInv, "cooking_spices_3");
		rSalt = DefineItem (inInv, "salt");
		rSpecialSauce = DefineItem (inInv, "special_sauce");
		rLemon = DefineItem (inInv, "lemon");
		rHoney = DefineItem (inInv, "honey");
		// The flavouring keys mix styles: special_sauce keeps an underscore, while richbaste,
		// coldonion, firebeans and crystalsalts run the words together. Each new key must be
		// copied exactly, not built from the field name.
		rRichBaste = DefineItem (inInv, "richbaste");
		rLegendaryMushroom = DefineItem (inInv, "legendarymashroom");
		rColdOnion = DefineItem (inInv, "coldonion");
		rFireBeans = DefineItem (inInv, "firebeans");
		rCrystalSalts = DefineItem (inInv, "crystalsalts");


		//Ingredients
		rWater = DefineItem (inInv, "water");
		rAppleJuice = DefineItem (inInv, "apple_juice");
		rBerryBrew = DefineItem (inInv, "berry_brew");
		rPotatoBrew = DefineItem (inInv, "potato_brew");

		//Consumables
		rHealth_S = DefineItem (inInv, "health_1");
		// Health and mana keys put an underscore before the size number, as in health_1. The brews
		// below write brew_haste1 and brew_wisdom1 without one but brew_power_1 with one. Each key
		// is passed literally, so the separator is part of the name.
		rHealth_M = DefineItem (inInv, "health_2");
		rHealth_L = DefineItem (inInv, "health_3");
		rMana_S = DefineItem (inInv, "mana_1");
		rMana_M = DefineItem (inInv, "mana_2");
		rMana_L = DefineItem (inInv, "mana_3");
		rPower_S = DefineItem (inInv, "brew_power_1");
		rPower_M = DefineItem (inInv, "brew_power_2");
		rPower_L = DefineItem (inInv, "brew_power_3");
		rHaste_S = DefineItem (inInv, "brew_haste1");
		rHaste_M = DefineItem (inInv, "brew_haste2");
		rHaste_L = DefineItem (inInv, "brew_haste3");
		rWisdom_S = DefineItem (inInv, "brew_wisdom1");
		rWisdom_M = DefineItem (inInv, "brew_wisdom2");
		rWisdom_L = DefineItem (inInv, "brew_wisdom3");
		rElixer_S = DefineItem (inInv, "brew_elixer1");
		rElixer_M = DefineItem (inInv, "brew_elixer2");
		rElixer_L = DefineItem (inInv, "brew_elixer3");
		// Red teas are bound to tea_redberry1 to tea_redberry3, so the key carries a word that the
		// field name leaves out.
		rTea_Red_S = DefineItem (inInv, "tea_redberry1");
		rTea_Red_M = DefineItem (inInv, "tea_redberry2");
		rTea_Red_L = DefineItem (inInv, "tea_redberry3");
		rTea_Berry_S = DefineItem (inInv, "tea_berry1");
		rTea_Berry_M = DefineItem (inInv, "tea_berry2");
		rTea_Berry_L = DefineItem (inInv, "tea_berry3");
		rTea_Radiant_S = DefineItem (inInv, "tea_radient1");
		rTea_Radiant_M = DefineItem (inInv, "tea_radient2");
		rTea_Radiant_L = DefineItem (inInv, "tea_radient3");
		rTea_Legendary_S = DefineItem (inInv, "tea_legendary1");
		rTea_Legendary_M = DefineItem (inInv, "tea_legendary2");
		rTea_Legendary_L = DefineItem (inInv, "tea_legendary3");
		// Bandages use bandage_1 to bandage_3. The single medical items after them take keys that
		// differ from their fields: rEyedrops is eye_droplets, rScentedSalts is salts and
		// rBottledLeech is leech.
		rBandage_S = DefineItem (inInv, "bandage_1");
		rBandage_M = DefineItem (inInv, "bandage_2");
		rBandage_L = DefineItem (inInv, "bandage_3");
		rEyedrops = DefineItem (inInv, "eye_droplets");
		rScentedSalts = DefineItem (inInv, "salts");
		rHealingSalve = DefineItem (inInv, "healing_salve");
		rBottledLeech = DefineItem (inInv, "leech");
		rStickyPaste = DefineItem (inInv, "sticky_paste");

		//Scrolls
		rScroll_Exp = DefineItem (inInv, "growth_scroll");
		rScroll_Str = DefineItem (inInv, "strength_scroll");
		rScroll_Dex = DefineItem (inInv, "dexterity_scroll");
		rScroll_End = DefineItem (inInv, "endurance_scroll");
		rScroll_Itl = DefineItem (inInv, "intelligence_scroll");
		rScroll_Wis = DefineItem (inInv, "wisdom_scroll");
		rScroll_BeastTale = DefineItem (inInv, "beastmaster_scroll");
		rScroll_Luck = DefineItem (inInv, "luck_scroll");
		rScroll_Stealth = DefineItem (inInv, "stealth_scoll");

		//Wonder Items
		rDragonWing = DefineItem (inInv, "dragon_wing");
		rCrystalBean = DefineItem (inInv, "crystalbean");
		rSpawnPortalStone = DefineItem (inInv, "spawnportalstone");

		//Bombs
		rAlchemy_InfusionCrystals_S = DefineItem (inInv, "alchemy_infusion_crystals_sm");
		// Infusion crystal sizes use _sm, _med and _big instead of numbers. The same three
		// suffixes come back later for creature snares and bait.
		rAlchemy_InfusionCrystals_M = DefineItem (inInv, "alchemy_infusion_crystals_med");
		rAlchemy_InfusionCrystals_L = DefineItem (inInv, "alchemy_infusion_crystals_big");

		// Catalysts switch to a numeric suffix with an underscore, catalyst_1 to catalyst_3, so
		// the two alchemy families do not share a size format.
		rAlchemy_Catalyst_S = DefineItem (inInv, "catalyst_1");
		rAlchemy_Catalyst_M = DefineItem (inInv, "catalyst_2");
		rAlchemy_Catalyst_L = DefineItem (inInv, "catalyst_3");



		//Cooking, Food
		rCooking_SmellyBroth = DefineItem (inInv, "cookedmeal_smellybroth");
		// The first eight meals take descriptive keys made of cookedmeal_ plus the field name in
		// lower case, for example cookedmeal_potatosoup for rCooking_PotatoSoup. From
		// rCooking_BoringMeat on, the keys become numbered slots instead.
		rCooking_PotatoSoup = DefineItem (inInv, "cookedmeal_potatosoup");
		rCooking_VegSoup = DefineItem (inInv, "cookedmeal_vegsoup");
		rCooking_FriedRatTail = DefineItem (inInv, "cookedmeal_friedrattail");
		rCooking_FriedRatTailSalad = DefineItem (inInv, "cookedmeal_friedrattailsalad");
		rCooking_BasicSalad = DefineItem (inInv, "cookedmeal_basicsalad");
		rCooking_MeatSalad = DefineItem (inInv, "cookedmeal_meatsalad");
		rCooking_FishSalad = DefineItem (inInv, "cookedmeal_fishsalad");
		// Each numbered trio runs meat, veg, fish: dinner1 is meat, dinner2 is veg and dinner3 is
		// fish. The bigbowl and bigfeast trios below keep that order, so index n names the same
		// food base in all three families.
		rCooking_BoringMeat = DefineItem (inInv, "cookedmeal_dinner1");
		rCooking_BoringVeg = DefineItem (inInv, "cookedmeal_dinner2");
		rCooking_BoringFish = DefineItem (inInv, "cookedmeal_dinner3");
		// The seven dish keys, dish1 to dish7, follow field order and carry no food-base pattern:
		// dish1 is salted meat, dish3 is zesty fish, dish5 is sweet veg and potato, and dish7 is
		// fried shellfish.
		rCooking_SaltedMeat = DefineItem (inInv, "cookedmeal_dish1");
		rCooking_SpecialVeg = DefineItem (inInv, "cookedmeal_dish2");
		rCooking_FishZesty = DefineItem (inInv, "cookedmeal_dish3");
		rCooking_PoachedFish = DefineItem (inInv, "cookedmeal_dish4");
		rCooking_SweetVegPotato = DefineItem (inInv, "cookedmeal_dish5");
		rCooking_RoastedMeatSpecial = DefineItem (inInv, "cookedmeal_dish6");
		rCooking_FriedShellfish = DefineItem (inInv, "cookedmeal_dish7");
		rCooking_FeastOfMeat = DefineItem (inInv, "cookedmeal_bigbowl1");
		rCooking_FeastOfVeg = DefineItem (inInv, "cookedmeal_bigbowl2");
		rCooking_FeastOfFish = DefineItem (inInv, "cookedmeal_bigbowl3");
		rCooking_Meat_MasterBake = DefineItem (inInv, "cookedmeal_bigfeast1");
		rCooking_Veg_MasterBake = DefineItem (inInv, "cookedmeal_bigfeast2");
		rCooking_Fish_MasterBake = DefineItem (inInv, "cookedmeal_bigfeast3");

		// The Dawn Gods plate keeps a descriptive key, cookedmeal_dawngods, outside the numbered
		// families.
		rPlateOfTheDawnGods = DefineItem (inInv, "cookedmeal_dawngods");

		//Fishing
		rFishingRod_Basic = DefineItem (inInv, "fishingrod_basic");
		// The rod keys repeat the field word for Elm, Lucky and Legendary, so among the rods only
		// the OfGiantPower key differs from its field.
		rFishingRod_Elm = DefineItem (inInv, "fishingrod_elm");
		rFishingRod_Lucky = DefineItem (inInv, "fishingrod_lucky");
		rFishingRod_OfGiantPower = DefineItem (inInv, "fishingrod_fortified");
		rFishingRod_Legendary = DefineItem (inInv, "fishingrod_legendary");

		rFishingBait_Bread = DefineItem (inInv, "fishingbait_bread");
		rFishingBait_Worm = DefineItem (inInv, "fishingbait_snake");
		rFishingBait_JuicyWorm = DefineItem (inInv, "fishingbait_grub");
		rFishingBait_StickyMagic = DefineItem (inInv, "fishingbait_mushroom");

		//Fish & Catches
		rFish_Dirty = DefineItem (inInv, "fish_dirty");
		// Every fish key begins with fish_. Where the field joins two words, as in
		// rFish_SalmonRed, the key splits them with an underscore: fish_salmon_red.
		rFish_Plump = DefineItem (inInv, "fish_healthy");
		rFish_Striped = DefineItem (inInv, "fish_striped");
		rFish_Great = DefineItem (inInv, "fish_great");
		rFish_Pike = DefineItem (inInv, "fish_pike");
		rFish_FlatFish = DefineItem (inInv, "fish_flat");
		rFish_BoopsBoops = DefineItem (inInv, "fish_boops");
		rFish_SalmonRed = DefineItem (inInv, "fish_salmon_red");
		rFish_SalmonBlue = DefineItem (inInv, "fish_salmon_blue");
		rFish_Flounder = DefineItem (inInv, "fish_flounder");
		rFish_BigJaw = DefineItem (inInv, "fish_bigjaw");
		rFish_BennyFish = DefineItem (inInv, "fish_colourful");
		rFish_Grouper = DefineItem (inInv, "fish_grouper");
		rFish_Golden = DefineItem (inInv, "fish_golden");
		rFish_BlackEel = DefineItem (inInv, "fish_eel");
		rFish_Fairy = DefineItem (inInv, "fish_magic");
		rFish_MegaBass = DefineItem (inInv, "fish_massive");
		rFish_KingCarp = DefineItem (inInv, "fish_legendary");
		rFish_Rainbow = DefineItem (inInv, "fish_rainbow");
		rFish_Legendary = DefineItem (inInv, "fish_legendary");

		// Shellfish and frog keys also start with fish_ (fish_prawn through fish_frogking), even
		// though their fields drop the Fish prefix.
		rShellfish_Prawn = DefineItem (inInv, "fish_prawn");
		rShellfish_Crab = DefineItem (inInv, "fish_crab");
		rShellfish_Lobster = DefineItem (inInv, "fish_lobster");

		rFrogGross = DefineItem (inInv, "fish_frog1");
		rFrogKing = DefineItem (inInv, "fish_frogking");

		//Jewel Crafting
		rJewelers_CrystalShard_S = DefineItem (inInv, "crystalshard");
		// Crystal shards are the one family here whose S key has no number: crystalshard,
		// crystalshard2 and crystalshard3. Plain and potent crystals number all three sizes from
		// 1.
		rJewelers_CrystalShard_M = DefineItem (inInv, "crystalshard2");
		rJewelers_CrystalShard_L = DefineItem (inInv, "crystalshard3");

		rJewelers_Crystal_S = DefineItem (inInv, "crystal1");
		rJewelers_Crystal_M = DefineItem (inInv, "crystal2");
		rJewelers_Crystal_L = DefineItem (inInv, "crystal3");

		rJewelers_CrystalPotent_S = DefineItem (inInv, "potentcrystal1");
		rJewelers_CrystalPotent_M = DefineItem (inInv, "potentcrystal2");
		rJewelers_CrystalPotent_L = DefineItem (inInv, "potentcrystal3");


		// Flat attack gem keys are powergem_elemattack_ plus the element. The field suffixes Mag
		// and Phys become magical and physical in the key. The percentage and defence fields later
		// spell Magical out but keep Phys, and their keys still say physical.
		rJewelers_PowerGem_ElemAttack_Dark = DefineItem (inInv, "powergem_elemattack_dark");
		rJewelers_PowerGem_ElemAttack_Earth = DefineItem (inInv, "powergem_elemattack_earth");
		rJewelers_PowerGem_ElemAttack_Fire = DefineItem (inInv, "powergem_elemattack_fire");
		rJewelers_PowerGem_ElemAttack_Ice = DefineItem (inInv, "powergem_elemattack_ice");
		rJewelers_PowerGem_ElemAttack_Light = DefineItem (inInv, "powergem_elemattack_light");
		rJewelers_PowerGem_ElemAttack_Mag = DefineItem (inInv, "powergem_elemattack_magical");
		rJewelers_PowerGem_ElemAttack_Phys = DefineItem (inInv, "powergem_elemattack_physical");

		//On Hit powergems
		rJewelers_PowerGem_OnHit_Bleed = DefineItem (inInv, "powergem_ehitbleed");
		// On-hit gem keys use an ehit prefix, and the Disease field is bound to the pestilence
		// key, powergem_ehitpestilence.
		rJewelers_PowerGem_OnHit_Poison = DefineItem (inInv, "powergem_ehitpoison");
		rJewelers_PowerGem_OnHit_Disease = DefineItem (inInv, "powergem_ehitpestilence");
		rJewelers_PowerGem_OnHit_Slow = DefineItem (inInv, "powergem_ehitslow");

		//Elemental damage % gems
		rJewelers_PowerGem_ElemAttackPerc_Dark = DefineItem (inInv, "powergem_percelemattack_dark");
		// Percentage gem keys differ from the flat attack keys above only by the perc before
		// elemattack. That keeps the two families as distinct strings, even for the same element.
		rJewelers_PowerGem_ElemAttackPerc_Earth = DefineItem (inInv, "powergem_percelemattack_earth");
		rJewelers_PowerGem_ElemAttackPerc_Fire = DefineItem (inInv, "powergem_percelemattack_fire");
		rJewelers_PowerGem_ElemAttackPerc_Ice = DefineItem (inInv, "powergem_percelemattack_ice");
		rJewelers_PowerGem_ElemAttackPerc_Light = DefineItem (inInv, "powergem_percelemattack_light");
		rJewelers_PowerGem_ElemAttackPerc_Magical = DefineItem (inInv, "powergem_percelemattack_magical");
		rJewelers_PowerGem_ElemAttackPerc_Phys = DefineItem (inInv, "powergem_percelemattack_physical");

		//Elemental Defence % gems
		rJewelers_PowerGem_ElemDefence_Dark = DefineItem (inInv, "powergem_elemdefence_dark");
		// Defence gem keys are powergem_elemdefence_ plus the full element word, with no perc.
		rJewelers_PowerGem_ElemDefence_Earth = DefineItem (inInv, "powergem_elemdefence_earth");
		rJewelers_PowerGem_ElemDefence_Fire = DefineItem (inInv, "powergem_elemdefence_fire");
		rJewelers_PowerGem_ElemDefence_Ice = DefineItem (inInv, "powergem_elemdefence_ice");
		rJewelers_PowerGem_ElemDefence_Light = DefineItem (inInv, "powergem_elemdefence_light");
		rJewelers_PowerGem_ElemDefence_Magical = DefineItem (inInv, "powergem_elemdefence_magical");
		rJewelers_PowerGem_ElemDefence_Phys = DefineItem (inInv, "powergem_elemdefence_physical");

		//Bonus stat %s
		rJewelers_PowerGem_Crafting = DefineItem (inInv, "powergem_crafting");
		// Bonus-stat gem keys are short forms: movement speed is powergem_speed, experience gain
		// is powergem_xp and skill experience gain is powergem_xpskill.
		rJewelers_PowerGem_SpellAttack = DefineItem (inInv, "powergem_spellattack");
		rJewelers_PowerGem_MovementSpeed = DefineItem (inInv, "powergem_speed");
		rJewelers_PowerGem_Health = DefineItem (inInv, "powergem_health");
		rJewelers_PowerGem_ExpGain = DefineItem (inInv, "powergem_xp");
		rJewelers_PowerGem_SkillExpGain = DefineItem (inInv, "powergem_xpskill");

		//Creatures
		rCreature_SnareTrap_S = DefineItem (inInv, "creaturecapturing_snare_sm");
		// Snares and bait reuse the _sm, _med and _big size suffixes under a creaturecapturing_
		// prefix, so S, M and L map the same way as for infusion crystals.
		rCreature_SnareTrap_M = DefineItem (inInv, "creaturecapturing_snare_med");
		rCreature_SnareTrap_L = DefineItem (inInv, "creaturecapturing_snare_big");

		rCreature_Bait_S = DefineItem (inInv, "creaturecapturing_bait_sm");
		rCreature_Bait_M = DefineItem (inInv, "creaturecapturing_bait_med");
		rCreature_Bait_L = DefineItem (inInv, "creaturecapturing_bait_big");

		// Creature feeds are keyed by what they are, not by stat: the Str food is
		// creature_food_meat, the End food is the bowl and the Itl food is the pellets.
		rCreature_Food_Str = DefineItem (inInv, "creature_food_meat");
		rCreature_Food_End = DefineItem (inInv, "creature_food_bowl");
		rCreature_Food_Itl = DefineItem (inInv, "creature_food_pellets");

		// Morph stones number their sizes with no separator, creaturemorphstone1 to
		// creaturemorphstone3, while the legendary stone adds _legendary instead of a fourth
		// number.
		rCreature_MorphStone_S = DefineItem (inInv, "creaturemorphstone1");
		rCreature_MorphStone_M = DefineItem (inInv, "creaturemorphstone2");
		rCreature_MorphStone_L = DefineItem (inInv, "creaturemorphstone3");
		rCreature_MorphStone_Legendary = DefineItem (inInv, "creaturemorphstone_legendary");

		//Magic Weaving
		rMagicWeaving_Linen_S = DefineItem (inInv, "linen_scrap");
		// Linen sizes are scrap, roll and spool for S, M and L. Each grade after the plain one
		// adds a final word: _fine for Quality, then _brilliant and _legendary.
		rMagicWeaving_Linen_M = DefineItem (inInv, "linen_roll");
		rMagicWeaving_Linen_L = DefineItem (inInv, "linen_spool");

		rMagicWeaving_LinenQuality_S = DefineItem (inInv, "linen_scrap_fine");
		rMagicWeaving_LinenQuality_M = DefineItem (inInv, "linen_roll_fine");
		rMagicWeaving_LinenQuality_L = DefineItem (inInv, "linen_spool_fine");

		rMagicWeaving_LinenBrilliant_S = DefineItem (inInv, "linen_scrap_brilliant");
		rMagicWeaving_LinenBrilliant_M = DefineItem (inInv, "linen_roll_brilliant");
		rMagicWeaving_LinenBrilliant_L = DefineItem (inInv, "linen_spool_brilliant");

		rMagicWeaving_LinenLegendary_S = DefineItem (inInv, "linen_scrap_legendary");
		rMagicWeaving_LinenLegendary_M = DefineItem (inInv, "linen_roll_legendary");
		rMagicWeaving_LinenLegendary_L = DefineItem (inInv, "linen_spool_legendary");


		//Mining
		rPickaxe = DefineItem (inInv, "pickaxe");
		// The pickaxe keys are pickaxe plus an optional grade: pickaxe_magic and
		// pickaxe_legendary.
		rPickaxe_Magic = DefineItem (inInv, "pickaxe_magic");
		rPickaxe_Legendary = DefineItem (inInv, "pickaxe_legendary");

		// Iron ore sizes map S, M and L to vein, lump and nugget, with no metal word in the key.
		// The gold ore keys insert gold before the size word, as in ore_goldvein.
		rSmithing_Ore_Iron_S = DefineItem (inInv, "ore_vein");
		rSmithing_Ore_Iron_M = DefineItem (inInv, "ore_lump");
		rSmithing_Ore_Iron_L = DefineItem (inInv, "ore_nugget");

		rSmithing_Ore_Gold_S = DefineItem (inInv, "ore_goldvein");
		rSmithing_Ore_Gold_M = DefineItem (inInv, "ore_goldlump");
		rSmithing_Ore_Gold_L = DefineItem (inInv, "ore_goldnugget");

		rSmithing_Ore_Frost_S = DefineItem (inInv, "ore_firevein");
		rSmithing_Ore_Frost_M = DefineItem (inInv, "ore_firelump");
		rSmithing_Ore_Frost_L = DefineItem (inInv, "ore_firenugget");

		rSmithing_Ore_Warm_S = DefineItem (inInv, "ore_icevein");
		rSmithing_Ore_Warm_M = DefineItem (inInv, "ore_icelump");
		rSmithing_Ore_Warm_L = DefineItem (inInv, "ore_icenugget");

		rSmithing_Ore_Dark_S = DefineItem (inInv, "ore_darkvein");
		rSmithing_Ore_Dark_M = DefineItem (inInv, "ore_darklump");
		rSmithing_Ore_Dark_L = DefineItem (inInv, "ore_darknugget");

		rSmithing_Ore_Light_S = DefineItem (inInv, "ore_lightvein");
		rSmithing_Ore_Light_M = DefineItem (inInv, "ore_lightlump");
		rSmithing_Ore_Light_L = DefineItem (inInv, "ore_lightnugget");

		rSmithing_Ore_Legendary_S = DefineItem (inInv, "ore_legendary_s");
		rSmithing_Ore_Legendary_M = DefineItem (inInv, "ore_legendary_m");
		rSmithing_Ore_Legendary_L = DefineItem (inInv, "ore_legendary_l");


		rSmithing_Ingot_Iron_S = DefineItem (inInv, "ingot_iron_s");
		rSmithing_Ingot_Iron_M = DefineItem (inInv, "ingot_iron_m");
		rSmithing_Ingot_Iron_L = DefineItem (inInv, "ingot_iron_l");

		rSmithing_Ingot_Steel_S = DefineItem (inInv, "ingot_steel_s");
		rSmithing_Ingot_Steel_M = DefineItem (inInv, "ingot_steel_m");
		rSmithing_Ingot_Steel_L = DefineItem (inInv, "ingot_steel_l");

		rSmithing_Ingot_Gold_S = DefineItem (inInv, "ingot_gold_s");
		rSmithing_Ingot_Gold_M = DefineItem (inInv, "ingot_gold_m");
		rSmithing_Ingot_Gold_L = DefineItem (inInv, "ingot_gold_l");

		rSmithing_Ingot_Frost_S = DefineItem (inInv, "ingot_fire_s");
		rSmithing_Ingot_Frost_M = DefineItem (inInv, "ingot_fire_m");
		rSmithing_Ingot_Frost_L = DefineItem (inInv, "ingot_fire_l");

		rSmithing_Ingot_Warm_S = DefineItem (inInv, "ingot_ice_s");
		rSmithing_Ingot_Warm_M = DefineItem (inInv, "ingot_ice_m");
		rSmithing_Ingot_Warm_L = DefineItem (inInv, "ingot_ice_l");

		rSmithing_Ingot_Dark_S = DefineItem (inInv, "ingot_dark_s");
		rSmithing_Ingot_Dark_M = DefineItem (inInv, "ingot_dark_m");
		rSmithing_Ingot_Dark_L = DefineItem (inInv, "ingot_dark_l");

		rSmithing_Ingot_Light_S = DefineItem (inInv, "ingot_light_s");
		rSmithing_Ingot_Light_M = DefineItem (inInv, "ingot_light_m");
		rSmithing_Ingot_Light_L = DefineItem (inInv, "ingot_light_l");

		rSmithing_Ingot_Legendary_S = DefineItem (inInv, "ingot_legendary_s");
		rSmithing_Ingot_Legendary_M = DefineItem (inInv, "ingot_legendary_m");
		rSmithing_Ingot_Legendary_L = DefineItem (inInv, "ingot_legendary_l");

		rSmithing_Charcoal = DefineItem (inInv, "fuel_charcoal");
		rSmithing_Charcoal_Quality = DefineItem (inInv, "fuel_charcoalquality");
		rSmithing_Charcoal_Legendary = DefineItem (inInv, "fuel_charcoallegendary");



		//Combat
		rLegTrap_S = DefineItem (inInv, "legtrap1");
		rLegTrap_M = DefineItem (inInv, "legtrap2");
		rLegTrap_L = DefineItem (inInv, "legtrap3");

		rArrowBurst_S = DefineItem (inInv, "consumed_arrowburst1");
		rArrowBurst_M = DefineItem (inInv, "consumed_arrowburst2");
		rArrowBurst_L = DefineItem (inInv, "consumed_arrowburst3");

		rFireBomb_S = DefineItem (inInv, "firebomb1");
		rFireBomb_M = DefineItem (inInv, "firebomb2");
		rFireBomb_L = DefineItem (inInv, "firebomb3");

		rIceStorm_S = DefineItem (inInv, "icestorm1");
		rIceStorm_M = DefineItem (inInv, "icestorm2");
		rIceStorm_L = DefineItem (inInv, "icestorm3");

		rEarthBomb_S = DefineItem (inInv, "earthbomb1");
		rEarthBomb_M = DefineItem (inInv, "earthbomb2");
		rEarthBomb_L = DefineItem (inInv, "earthbomb3");

		rGravityPull_S = DefineItem (inInv, "gravitypull1");
		rGravityPull_M = DefineItem (inInv, "gravitypull2");
		rGravityPull_L = DefineItem (inInv, "gravitypull3");

		rSummonTrap_S = DefineItem (inInv, "summoningtrap1");
		rSummonTrap_M = DefineItem (inInv, "summoningtrap2");
		rSummonTrap_L = DefineItem (inInv, "summoningtrap3");

		//Weapons Start Here.
		//---------------------------------------------
		//Swords
		rWood_Sword = DefineItem (inInv, "shortsword_wood");
		rIron_Sword = DefineItem (inInv, "shortsword_iron");
		rIron_LongSword = DefineItem (inInv, "sword_iron");
		rIron_Estoc = DefineItem (inInv, "estoc_iron");
		rIron_ArmingSword = DefineItem (inInv, "armingsword_iron");
		rIron_Hanger = DefineItem (inInv, "stablesword_iron");
		rSteel_Sword = DefineItem (inInv, "shortsword_steel");
		rSteel_LongSword = DefineItem (inInv, "sword_steel");
		rSteel_Estoc = DefineItem (inInv, "estoc_steel");
		rSteel_ArmingSword = DefineItem (inInv, "armingsword_steel");
		rSteel_Hanger = DefineItem (inInv, "stablesword_steel");
		rGold_Sword = DefineItem (inInv, "shortsword_gold");
		rGold_LongSword = DefineItem (inInv, "sword_gold");
		rGold_Estoc = DefineItem (inInv, "estoc_gold");
		rGold_ArmingSword = DefineItem (inInv, "armingsword_gold");
		rGold_Hanger = DefineItem (inInv, "stablesword_gold");

		//Blades
		rCavalryLongsword = DefineItem (inInv, "blade1");
		rFallenBaselard = DefineItem (inInv, "blade2");
		rSoulBaselard = DefineItem (inInv, "blade3");
		rSinrockEdge = DefineItem (inInv, "blade4");
		rHeroBlade = DefineItem (inInv, "blade5");
		rBaneicsWedge = DefineItem (inInv, "blade6");
		rAncientSpiritBlade = DefineItem (inInv, "blade7");
		rViciousFalchion = DefineItem (inInv, "blade8");
		rDragon_Scimitar = DefineItem (inInv, "scimitar_dragon");
		rDragon_Estoc = DefineItem (inInv, "esptoc_dragon");
		rDragon_Baselard = DefineItem (inInv, "baselard_dragon");
		rSwordOfValchist = DefineItem (inInv, "blade9");
		rDawnSoulCutter = DefineItem (inInv, "blade10");

		//BastaredSwords
		rWood_HeavySword = DefineItem (inInv, "heavysword_wood");
		rIron_BastardSword = DefineItem (inInv, "bastardsword_iron");
		rIron_GreatSword = DefineItem (inInv, "greatsword_iron");
		rIron_Claymore = DefineItem (inInv, "claymore_iron");
		rIron_HeavyClaymore = DefineItem (inInv, "heavyclaymore_iron");
		rIron_Sabbotius = DefineItem (inInv, "sabatonsword_iron");
		rSteel_BastardSword = DefineItem (inInv, "bastardsword_steel");
		rSteel_GreatSword = DefineItem (inInv, "greatsword_steel");
		rSteel_Claymore = DefineItem (inInv, "claymore_steel");
		rSteel_HeavyClaymore = DefineItem (inInv, "heavyclaymore_steel");
		rSteel_Sabbotius = DefineItem (inInv, "sabatonsword_steel");
		rGold_BastardSword = DefineItem (inInv, "bastardsword_gold");
		rGold_GreatSword = DefineItem (inInv, "greatsword_gold");
		rGold_Claymore = DefineItem (inInv, "claymore_gold");
		rGold_HeavyClaymore = DefineItem (inInv, "heavyclaymore_gold");
		rGold_Sabbotius = DefineItem (inInv, "sabatonsword_gold");
		rCeremonialBastardSword = DefineItem (inInv, "sword1");
		rHeavyCrust = DefineItem (inInv, "sword2");
		rBoneClaymore = DefineItem (inInv, "sword3");
		rSinrockSoul = DefineItem (inInv, "sword4");
		rHerosHeartSword = DefineItem (inInv, "sword5");
		rBaneicColossus = DefineItem (inInv, "sword6");
		rAncientSpiritSabbotius = DefineItem (inInv, "sword7");
		rFeatherClaymore = DefineItem (inInv, "sword8");
		rDragon_GreatSword = DefineItem (inInv, "greatsword_dragon");
		rDragon_ToothEdge = DefineItem (inInv, "edgetooth_dragon");
		rDragon_HeavyClaymore = DefineItem (inInv, "heavyclaymore_dragon");
		rClaymoreOfValchist = DefineItem (inInv, "sword9");
		rDawnSabbotius = DefineItem (inInv, "sword10");

		//TwoHandedAxes
		rWood_Axe = DefineItem (inInv, "axe_wood");
		rIron_Hatchet = DefineItem (inInv, "hatchet_iron");
		rIron_LongHatchet = DefineItem (inInv, "longhatchet_iron");
		rIron_Axe = DefineItem (inInv, "axe_iron");
		rIron_DoubleAxe = DefineItem (inInv, "dawhaxe_iron");
		rIron_BattleAxe = DefineItem (inInv, "battleaxe_iron");
		rSteel_Hatchet = DefineItem (inInv, "hatchet_steel");
		rSteel_LongHatchet = DefineItem (inInv, "longhatchet_steel");
		rSteel_Axe = DefineItem (inInv, "axe_steel");
		rSteel_DoubleAxe = DefineItem (inInv, "dawhaxe_steel");
		rSteel_BattleAxe = DefineItem (inInv, "battleaxe_steel");
		rGold_Hatchet = DefineItem (inInv, "hatchet_gold");
		rGold_LongHatchet = DefineItem (inInv, "longhatchet_gold");
		rGold_Axe = DefineItem (inInv, "axe_gold");
		rGold_DoubleAxe = DefineItem (inInv, "dawhaxe_gold");
		rGold_BattleAxe = DefineItem (inInv, "battleaxe_gold");
		rOrnamentalAxe = DefineItem (inInv, "axe1");
		rBoneAxe = DefineItem (inInv, "axe2");
		rHeavyHatchet = DefineItem (inInv, "axe3");
		rSinrockBattleAxe = DefineItem (inInv, "axe4");
		rHeroLongAxe = DefineItem (inInv, "axe5");
		rBaneicSwing = DefineItem (inInv, "axe6");
		rAncientSpiritDoublAxe = DefineItem (inInv, "axe7");
		rSharpenedDoubleAxe = DefineItem (inInv, "axe8");
		rDragon_LongHatchet = DefineItem (inInv, "longhatchet_dragon");
		rDragon_ToothAxe = DefineItem (inInv, "toothaxe_dragon");
		rDragon_BattleAxe = DefineItem (inInv, "battleaxe_dragon");
		rValchistWhisper = DefineItem (inInv, "axe9");
		rDawnsLordAxe = DefineItem (inInv, "axe10");

		//TwoHandedBroadAxes
		rWood_LongCleaver = DefineItem (inInv, "broadaxe_wood");
		rIron_LongCleaver = DefineItem (inInv, "broadaxe_iron");
		rIron_BroadAxe = DefineItem (inInv, "broadaxe_large_iron");
		rIron_GreatAxe = DefineItem (inInv, "dawhbroadaxe_iron");
		rIron_DaneAxe = DefineItem (inInv, "daneaxe_iron");
		rIron_GiantAxe = DefineItem (inInv, "giantaxe_iron");
		rSteel_LongCleaver = DefineItem (inInv, "broadaxe_steel");
		rSteel_BroadAxe = DefineItem (inInv, "broadaxe_large_steel");
		rSteel_GreatAxe = DefineItem (inInv, "dawhbroadaxe_steel");
		rSteel_DaneAxe = DefineItem (inInv, "daneaxe_steel");
		rSteel_GiantAxe = DefineItem (inInv, "giantaxe_steel");
		rGold_LongCleaver = DefineItem (inInv, "broadaxe_gold");
		rGold_BroadAxe = DefineItem (inInv, "broadaxe_large_gold");
		rGold_GreatAxe = DefineItem (inInv, "dawhbroadaxe_gold");
		rGold_DaneAxe = DefineItem (inInv, "daneaxe_gold");
		rGold_GiantAxe = DefineItem (inInv, "giantaxe_gold");
		rOfficersCleaver = DefineItem (inInv, "broadaxe1");
		rBoneGreatAxe = DefineItem (inInv, "broadaxe2");
		rHeavyChopper = DefineItem (inInv, "broadaxe3");
		rSinrockGreatSplitter = DefineItem (inInv, "broadaxe4");
		rHerosWreck = DefineItem (inInv, "broadaxe5");
		rBaneicGiantAxe = DefineItem (inInv, "broadaxe6");
		rAncientSpiritGreatAxe = DefineItem (inInv, "broadaxe7");
		rSpikedGiantAxe = DefineItem (inInv, "broadaxe8");
		rDragon_EtchedBroadAxe = DefineItem (inInv, "broadaxe_dragon");
		rDragon_GreatAxe = DefineItem (inInv, "greataxe_dragon");
		rDragon_GiantToothAxe = DefineItem (inInv, "giantyoothaxe_dragon");
		rValchistStormAxe = DefineItem (inInv, "broadaxe9");
		rDawnFallenGiantAxe = DefineItem (inInv, "broadaxe10");


		//Pole Weapons
		rWood_Sharpstick = DefineItem (inInv, "spear_wood");
		rIron_Pole = DefineItem (inInv, "pole_iron");
		rIron_Spear = DefineItem (inInv, "spear_iron");
		rIron_LongSpear = DefineItem (inInv, "longspear_iron");
		rIron_Lance = DefineItem (inInv, "lance_iron");
		rIron_Halberd = DefineItem (inInv, "halberd_iron");
		rSteel_Pole = DefineItem (inInv, "pole_steel");
		rSteel_Spear = DefineItem (inInv, "spear_steel");
		rSteel_LongSpear = DefineItem (inInv, "longspear_steel");
		rSteel_Lance = DefineItem (inInv, "lance_steel");
		rSteel_Halberd = DefineItem (inInv, "halberd_steel");
		rGold_Pole = DefineItem (inInv, "pole_gold");
		rGold_Spear = DefineItem (inInv, "spear_gold");
		rGold_LongSpear = DefineItem (inInv, "longspear_gold");
		rGold_Lance = DefineItem (inInv, "lance_gold");
		rGold_Halberd = DefineItem (inInv, "halberd_gold");
		rCeremonialLance = DefineItem (inInv, "pole1");
		rBoneSpear = DefineItem (inInv, "pole2");
		rEdgedPike = DefineItem (inInv, "pole3");
		rSinrockImpaler = DefineItem (inInv, "pole4");
		rSoulSpear = DefineItem (inInv, "pole5");
		rBaneicGreatSpear = DefineItem (inInv, "pole6");
		rAncientSpiritHalberd = DefineItem (inInv, "pole7");
		rLanceOfJustice = DefineItem (inInv, "pole8");
		rDragon_ShortSpear = DefineItem (inInv, "shortspear_dragon");
		rDragon_ToothedPike = DefineItem (inInv, "toothedpike_dragon");
		rDragon_GreatLance = DefineItem (inInv, "lance_dragon");
		rValchistEnergyLance = DefineItem (inInv, "pole9");
		rGreatDawnGlaive = DefineItem (inInv, "pole10");

		//TwoHandedMauls
		rWood_Club = DefineItem (inInv, "hammer_wood");
		rIron_Club = DefineItem (inInv, "club_iron");
		rIron_Mace = DefineItem (inInv, "mace_iron");
		rIron_SpikedMace = DefineItem (inInv, "spikedclub_iron");
		rIron_Flail = DefineItem (inInv, "mace2_iron");
		rIron_Hammer = DefineItem (inInv, "hammer_iron");
		rSteel_Club = DefineItem (inInv, "club_steel");
		rSteel_Mace = DefineItem (inInv, "mace_steel");
		rSteel_SpikedMace = DefineItem (inInv, "spikedclub_steel");
		rSteel_Flail = DefineItem (inInv, "mace2_steel");
		rSteel_Hammer = DefineItem (inInv, "hammer_steel");
		rGold_Club = DefineItem (inInv, "club_gold");
		rGold_Mace = DefineItem (inInv, "mace_gold");
		rGold_SpikedMace = DefineItem (inInv, "spikedclub_gold");
		rGold_Flail = DefineItem (inInv, "mace2_gold");
		rGold_Hammer = DefineItem (inInv, "hammer_gold");
		rRelicMace = DefineItem (inInv, "mace1");
		rBonedHammer = DefineItem (inInv, "boneclub1");
		rUnwieldyClub = DefineItem (inInv, "mace3");
		rSinrockSmasher = DefineItem (inInv, "mace4");
		rForkedHammer = DefineItem (inInv, "mace5");
		rBaneicBreaker = DefineItem (inInv, "mace6");
		rAncientSpiritHammer = DefineItem (inInv, "mace7");
		rKnightsMorningStar = DefineItem (inInv, "mace8");
		rDragon_Mace = DefineItem (inInv, "mace_dragon");
		rDragon_BoneHammer = DefineItem (inInv, "bone_hammer_dargon");
		rDragon_ToothedFlail = DefineItem (inInv, "mace_flail_dragon");
		rValchistCrusher = DefineItem (inInv, "mace9");
		rDreadHammerOfDawn = DefineItem (inInv, "dreadhammerofdawn");

		//TwoHandedWarHammers
		rWood_HeavyClub = DefineItem (inInv, "warhammer_wood");
		rIron_LongHammer = DefineItem (inInv, "longmace_iron");
		rIron_Bludgeon = DefineItem (inInv, "warclub_iron");
		rIron_WarMace = DefineItem (inInv, "warmace_iron");
		rIron_HeavyClub = DefineItem (inInv, "forkedclub_iron");
		rIron_WarHammer = DefineItem (inInv, "warhammer_iron");
		rSteel_LongHammer = DefineItem (inInv, "longmace_steel");
		rSteel_Bludgeon = DefineItem (inInv, "warclub_steel");
		rSteel_WarMace = DefineItem (inInv, "warmace_steel");
		rSteel_HeavyClub = DefineItem (inInv, "forkedclub_steel");
		rSteel_WarHammer = DefineItem (inInv, "warhammer_steel");
		rGold_LongHammer = DefineItem (inInv, "longmace_gold");
		rGold_Bludgeon = DefineItem (inInv, "warclub_gold");
		rGold_WarMace = DefineItem (inInv, "warmace_gold");
		rGold_HeavyClub = DefineItem (inInv, "forkedclub_gold");
		rGold_WarHammer = DefineItem (inInv, "warhammer_gold");
		rOrnamentalWarMace = DefineItem (inInv, "hammer1");
		rHollowBludgeon = DefineItem (inInv, "hammer2");
		rGreatHammer = DefineItem (inInv, "hammer3");
		rBreakOfSinrock = DefineItem (inInv, "hammer4");
		rSoulHammer = DefineItem (inInv, "hammer5");
		rBaneicSkullCrusher = DefineItem (inInv, "hammer6");
		rAncientSpiritReckoning = DefineItem (inInv, "hammer7");
		rCrusadersWarHammer = DefineItem (inInv, "hammer8");
		rDragon_HeavyClub = DefineItem (inInv, "heavyclub_dragon");
		rDragon_ToothedWarHammer = DefineItem (inInv, "warhammer_spike_dragon");
		rDragon_GreatMace = DefineItem (inInv, "warmace_dragon");
		rQuakeOfValchist = DefineItem (inInv, "hammer9");
		rMightyDawnCrusher = DefineItem (inInv, "hammer10_CHANGE");

		//Spells - Need to make the order the same as the SQL, or else the resourcesfolder loading will fail. We load BY id, but it is sequential thanks to how the CSVs can hold less columns.
		rWood_GlowingStick = DefineItem (inInv, "staff_wood");
		rWood_Wand = DefineItem (inInv, "wand_wood");
		rWood_InfusedWand = DefineItem (inInv, "hwand_wood");
		rWood_MidStaff = DefineItem (inInv, "mstaff_wood");
		rWood_Staff = DefineItem (inInv, "fstaff_wood");
		rWood_Augmenter = DefineItem (inInv, "augment_wood");
		rOak_Wand = DefineItem (inInv, "wand_oak");
		rOak_InfusedWand = DefineItem (inInv, "hwand_oak");
		rOak_MidStaff = DefineItem (inInv, "mstaff_oak");
		rOak_Staff = DefineItem (inInv, "fstaff_oak");
		rOak_Augmenter = DefineItem (inInv, "augment_oak");
		rElm_Wand = DefineItem (inInv, "wand_elm");
		rElm_InfusedWand = DefineItem (inInv, "hwand_elm");
		rElm_MidStaff = DefineItem (inInv, "mstaff_elm");
		rElm_Staff = DefineItem (inInv, "fstaff_elm");
		rElm_Augmenter = DefineItem (inInv, "augment_elm");
		rWizardsPride = DefineItem (inInv, "staff1");
		rSpellGlazedWand = DefineItem (inInv, "wand1");
		rCurvedStaff = DefineItem (inInv, "staff2");
		rSinrockSoulStaff = DefineItem (inInv, "staff3");
		rBleakSpite = DefineItem (inInv, "staff4");
		rBaneicCharm = DefineItem (inInv, "staff5");
		rAncientSpiritGreatStaff = DefineItem (inInv, "staff6");
		rHerosBlight = DefineItem (inInv, "staff7");
		rDragon_QuickWand = DefineItem (inInv, "wand_quick_dragon");
		rDragon_SoulStaff = DefineItem (inInv, "stave_soul_dragon");
		rDragon_MystLight = DefineItem (inInv, "stave_lightmyst_dragon");
		rWitchOfValchist = DefineItem (inInv, "staff8");
		rDawnSpirit = DefineItem (inInv, "staff9");

		//Daggers
		rWood_Shiv = DefineItem (inInv, "shiv_wood");
		rIron_Shard = DefineItem (inInv, "glassknife_iron");
		rIron_Dagger = DefineItem (inInv, "dagger_iron");
		rIron_ShortSword = DefineItem (inInv, "shortsword_iron");
		rIron_Rondel = DefineItem (inInv, "rondel_iron");
		rIron_QuickBlade = DefineItem (inInv, "lowblade_iron");
		rSteel_Shard = DefineItem (inInv, "glassknife_steel");
		rSteel_Dagger = DefineItem (inInv, "dagger_steel");
		rSteel_ShortSword = DefineItem (inInv, "shortsword_steel");
		rSteel_Rondel = DefineItem (inInv, "rondel_steel");
		rSteel_QuickBlade = DefineItem (inInv, "lowblade_steel");
		rGold_Shard = DefineItem (inInv, "glassknife_golden");
		rGold_Dagger = DefineItem (inInv, "dagger_golden");
		rGold_ShortSword = DefineItem (inInv, "shortsword_golden");
		rGold_Rondel = DefineItem (inInv, "rondel_golden");
		rGold_QuickBlade = DefineItem (inInv, "lowblade_golden");
		rOfficersDagger = DefineItem (inInv, "glassknife1");
		rDoubleBlade = DefineItem (inInv, "glassknife2");
		rAssassinBlade = DefineItem (inInv, "glassknife3");
		rSinrockSilencer = DefineItem (inInv, "knife4");
		rThroatSword = DefineItem (inInv, "knife5");
		rBaneicSharpSword = DefineItem (inInv, "knife6");
		rAncientSpiritSlicer = DefineItem (inInv, "knife7");
		rRogueBlade = DefineItem (inInv, "knife8");
		rDragon_Dagger = DefineItem (inInv, "dagger_dragon");
		rDragon_SharpenedTooth = DefineItem (inInv, "sharpenedtooth_dragon");
		rDragon_Nyxblade = DefineItem (inInv, "nyxblade_dragon");
		rValchistTearShard = DefineItem (inInv, "knife9");
		rEdgeOfDawn = DefineItem (inInv, "knife10");

		//Bows
		rCrudeWood_ShortBow = DefineItem (inInv, "shortbow_wood");
		rOak_ShortBow = DefineItem (inInv, "shortbow_oak");
		rOak_LongBow = DefineItem (inInv, "longbow_oak");
		rOak_LightBow = DefineItem (inInv, "lightbow_oak");
		rOak_RecurveBow = DefineItem (inInv, "recurvebow_oak");
		rOak_FortifiedBow = DefineItem (inInv, "fortifiedbow_wood");
		rSteel_ShortBow = DefineItem (inInv, "shortbow_steel");
		rSteel_LongBow = DefineItem (inInv, "longbow_steel");
		rSteel_LightBow = DefineItem (inInv, "lightbow_steel");
		rSteel_RecurveBow = DefineItem (inInv, "recurvebow_steel");
		rSteel_FortifiedBow = DefineItem (inInv, "fortifiedbow_steel");
		rGold_ShortBow = DefineItem (inInv, "shortbow_gold");
		rGold_LongBow = DefineItem (inInv, "longbow_gold");
		rGold_LightBow = DefineItem (inInv, "lightbow_gold");
		rGold_RecurveBow = DefineItem (inInv, "recurvebow_gold");
		rGold_FortifiedBow = DefineItem (inInv, "fortifiedbow_gold");
		rCeremonialBow = DefineItem (inInv, "bow1");
		rQuickBow = DefineItem (inInv, "bow2");
		rAssassinBow = DefineItem (inInv, "bow3");
		rSinrockStriker = DefineItem (inInv, "bow4");
		rDoubleBow = DefineItem (inInv, "bow5");
		rBaneicLongBow = DefineItem (inInv, "bow6");
		rAncientSpiritBow = DefineItem (inInv, "bow7");
		rGhostBow = DefineItem (inInv, "bow8");
		rDragon_QuickBow = DefineItem (inInv, "quickbow_dragon");
		rDragon_BoneLongBow = DefineItem (inInv, "bonelongbow_dragon");
		rDragon_GreatBow = DefineItem (inInv, "greatbow_dragon");
		rShadowOfValchist = DefineItem (inInv, "bow9");
		rReignOfDawn = DefineItem (inInv, "bow10");

		//Crossbows
		rWood_CrossBow = DefineItem (inInv, "crossbow_wood");
		rOak_CrossBow = DefineItem (inInv, "crossbow_oak");
		rOak_HeavyCrossBow = DefineItem (inInv, "heavycrossbow_oak");
		rOak_GreatCrossBow = DefineItem (inInv, "greatcrossbow_oak");
		rOak_TunedCrossBow = DefineItem (inInv, "tunedcrossbow_oak");
		rOak_GiantCrossBow = DefineItem (inInv, "giantcrossbow_oak");
		rSteel_CrossBow = DefineItem (inInv, "crossbow_steel");
		rSteel_HeavyCrossBow = DefineItem (inInv, "heavycrossbow_steel");
		rSteel_GreatCrossBow = DefineItem (inInv, "greatcrossbow_steel");
		rSteel_TunedCrossBow = DefineItem (inInv, "tunedcrossbow_steel");
		rSteel_GiantCrossBow = DefineItem (inInv, "giantcrossbow_steel");
		rGold_CrossBow = DefineItem (inInv, "crossbow_gold");
		rGold_HeavyCrossBow = DefineItem (inInv, "heavycrossbow_gold");
		rGold_GreatCrossBow = DefineItem (inInv, "greatcrossbow_gold");
		rGold_TunedCrossBow = DefineItem (inInv, "tunedcrossbow_gold");
		rGold_GiantCrossBow = DefineItem (inInv, "giantcrossbow_gold");
		rTurtleCrossBow = DefineItem (inInv, "crossbow1");
		rSpreadshotCrossBow = DefineItem (inInv, "crossbow2");
		rProtectorsCrossBow = DefineItem (inInv, "crossbow3");
		rSinrockCrossBow = DefineItem (inInv, "crossbow4");
		rTaintedCrossBow = DefineItem (inInv, "crossbow5");
		rBaneicGreatCrossBow = DefineItem (inInv, "crossbow6");
		rAncientSpiritCrossBow = DefineItem (inInv, "crossbow7");
		rDoubleCrossBow = DefineItem (inInv, "crossbow8");
		rDragon_CrossBow = DefineItem (inInv, "crossbow_dragon");
		rDragon_GiantCrossBow = DefineItem (inInv, "giantcrossbow_dragon");
		rDragon_Piercer = DefineItem (inInv, "piercer_dragon");
		rGiantValchistCrossBow = DefineItem (inInv, "crossbow9");
		rDawnWrecker = DefineItem (inInv, "crossbow10");

		//Arrows
		rWoodenArrow = DefineItem (inInv, "arrow_wood");
		rElmArrow = DefineItem (inInv, "arrow_elm");
		rBarbedArrow = DefineItem (inInv, "arrow_barbed");
		rBoneArrow = DefineItem (inInv, "arrow_bone");
		rIronArrow = DefineItem (inInv, "arrow_iron");
		rSteelArrow = DefineItem (inInv, "arrow_steel");
		rGoldArrow = DefineItem (inInv, "arrow_gold");
		rCurfianArrow = DefineItem (inInv, "arrow_curfian");
		rFireArrow = DefineItem (inInv, "arrow_fire");
		rIceArrow = DefineItem (inInv, "arrow_ice");
		rEarthArrow = DefineItem (inInv, "arrow_earth");
		rDarkArrow = DefineItem (inInv, "arrow_dark");
		rLightArrow = DefineItem (inInv, "arrow_light");
		rShadowForgeArrow = DefineItem (inInv, "arrow_shadowforge");
		rDragonArrow = DefineItem (inInv, "arrow_dragon");

		//Crossbow Bolts
		rCrossbowBolt_Wooden = DefineItem (inInv, "bolt_wood");
		rCrossbowBolt_Iron = DefineItem (inInv, "bolt_iron");
		rCrossbowBolt_Steel = DefineItem (inInv, "bolt_steel");
		rCrossbowBolt_Gold = DefineItem (inInv, "bolt_gold");
		rCrossbowBolt_Tempered = DefineItem (inInv, "bolt_temper");
		rCrossbowBolt_Solider = DefineItem (inInv, "bolt_soldier");
		rCrossbowBolt_Knight = DefineItem (inInv, "bolt_knight");
		rCrossbowBolt_Champion = DefineItem (inInv, "bolt_champion");
		rCrossbowBolt_Fire = DefineItem (inInv, "bolt_fire");
		rCrossbowBolt_Ice = DefineItem (inInv, "bolt_ice");
		rCrossbowBolt_Earth = DefineItem (inInv, "bolt_earth");
		rCrossbowBolt_Dark = DefineItem (inInv, "bolt_dark");
		rCrossbowBolt_Light = DefineItem (inInv, "bolt_light");
		rCrossbowBolt_ShadowForge = DefineItem (inInv, "bolt_shadow");
		rCrossbowBolt_Dragon = DefineItem (inInv, "bolt_dragon");

		//Projectiles - Ammo for Gloops & Projectile Traps
		rProjectile_Gloop_Green = DefineItem (inInv, "projectile_gloop_green");
		rProjectile_Gloop_Red = DefineItem (inInv, "projectile_gloop_red");
		rProjectile_Gloop_Blue = DefineItem (inInv, "projectile_gloop_blue");
		rProjectile_Gloop_Acid = DefineItem (inInv, "projectile_gloop_acid");
		rProjectile_Gloop_Fungal = DefineItem (inInv, "projectile_gloop_fungal");
		rProjectile_Bone = DefineItem (inInv, "projectile_bone");
		rProjectile_Pulse = DefineItem (inInv, "projectile_pulse");
		rProjectile_BloodShard = DefineItem (inInv, "projectile_bloodshard");
		rProjectile_WaterGern = DefineItem (inInv, "projectile_gern_water");
		rCrystalBurst = DefineItem (inInv, "ammo_crystalburst");
		rArrowTrap = DefineItem (inInv, "ammo_arrowtrap");

		//Shields
		rWood_Plank = DefineItem (inInv, "plank_wood");
		rSnakeSkin_Shield = DefineItem (inInv, "shield_snakeskin");
		rSnakeSkin_LightShield = DefineItem (inInv, "lightshield_snakeskin");
		rSnakeSkin_Buckler = DefineItem (inInv, "buckler_snakeskin");
		rSnakeSkin_StudShield = DefineItem (inInv, "studshield_snakeskin");
		rSnakeSkin_Protector = DefineItem (inInv, "protectorshield_snakeskin");
		rSteel_Shield = DefineItem (inInv, "shield_steel");
		rSteel_LightShield = DefineItem (inInv, "lightshield_steel");
		rSteel_Buckler = DefineItem (inInv, "buckler_steel");
		rSteel_StudShield = DefineItem (inInv, "studshield_steel");
		rSteel_Protector = DefineItem (inInv, "protectorshield_steel");
		rGold_Shield = DefineItem (inInv, "shield_gold");
		rGold_LightShield = DefineItem (inInv, "lightshield_gold");
		rGold_Buckler = DefineItem (inInv, "buckler_gold");
		rGold_StudShield = DefineItem (inInv, "studshield_gold");
		rGold_Protector = DefineItem (inInv, "protectorshield_gold");
		rCeremonialLightShield = DefineItem (inInv, "shield1");
		rBoneBuckler = DefineItem (inInv, "shield2");
		rShadowBuckler = DefineItem (inInv, "shield3");
		rSinrockShield = DefineItem (inInv, "shield4");
		rStuddedLightShield = DefineItem (inInv, "shield5");
		rBaneicPlate = DefineItem (inInv, "shield6");
		rAncientSpiritBuckler = DefineItem (inInv, "shield7");
		rGhostShield = DefineItem (inInv, "shield8");
		rDragon_ToothBuckler = DefineItem (inInv, "tooth_buckler_dragon");
		rDragon_LightShield = DefineItem (inInv, "lightshield_dragon");
		rDragon_Protector = DefineItem (inInv, "protector_dragon");
		rValchistBlocker = DefineItem (inInv, "shield9");
		rProtectorOfDawn = DefineItem (inInv, "shield10");

		//Trip Shields
		rWood_KiteShield = DefineItem (inInv, "kiteshield_wood");
		rIron_KiteShield = DefineItem (inInv, "kiteshield_iron");
		rIron_HeavyShield = DefineItem (inInv, "kiteshield2_iron");
		rIron_HeaterShield = DefineItem (inInv, "heatershield_iron");
		rIron_TowerShield = DefineItem (inInv, "towershield_iron");
		rIron_GreatShield = DefineItem (inInv, "greatshield_iron");
		rSteel_KiteShield = DefineItem (inInv, "kiteshield_steel");
		rSteel_HeavyShield = DefineItem (inInv, "kiteshield2_steel");
		rSteel_HeaterShield = DefineItem (inInv, "heatershield_steel");
		rSteel_TowerShield = DefineItem (inInv, "towershield_steel");
		rSteel_GreatShield = DefineItem (inInv, "greatshield_steel");
		rGold_KiteShield = DefineItem (inInv, "kiteshield_gold");
		rGold_HeavyShield = DefineItem (inInv, "kiteshield2_gold");
		rGold_HeaterShield = DefineItem (inInv, "heatershield_gold");
		rGold_TowerShield = DefineItem (inInv, "towershield_gold");
		rGold_GreatShield = DefineItem (inInv, "greatshield_gold");
		rCeremonialKiteShield = DefineItem (inInv, "kiteshield1");
		rHeavyBoneShield = DefineItem (inInv, "kiteshield2");
		rRockShield = DefineItem (inInv, "kiteshield3");
		rSinrockHeaterShield = DefineItem (inInv, "kiteshield4");
		rSoulKiteShield = DefineItem (inInv, "kiteshield5");
		rBaneicTowerShield = DefineItem (inInv, "kiteshield6");
		rAncientSpiritGreatShield = DefineItem (inInv, "kiteshield7");
		rKnightsRealmGreatShield = DefineItem (inInv, "kiteshield8");
		rDragon_KiteShield = DefineItem (inInv, "kiteshield_dragon");
		rDragon_ToothHeaterShield = DefineItem (inInv, "tooth_heater_shield");
		rDragon_HideGreatShield = DefineItem (inInv, "hide_greatshield_dragon");
		rStanceOfValchist = DefineItem (inInv, "kiteshield9");
		rDawnsLastStand = DefineItem (inInv, "kiteshield10");

		//Caps The Cap, Coif and Hood are all considered the same item type in your game. The Girls name them differently.
		rCloth_Bandana = DefineItem (inInv, "bandana_cloth");
		rSnakeskin_Bandana = DefineItem (inInv, "bandana_snakeskin");
		rSnakeskin_Cap = DefineItem (inInv, "cap_snakeskin");
		rSnakeskin_Hood = DefineItem (inInv, "coif_snakeskin");
		rSteelChain_Cap = DefineItem (inInv, "cap_steelchain");
		rSteelChain_Hood = DefineItem (inInv, "coif_steelchain");
		rSteelChain_Cowl = DefineItem (inInv, "hood_steelchain");
		rGoldChain_Cap = DefineItem (inInv, "cap_goldchain");
		rGoldChain_Hood = DefineItem (inInv, "coif_goldchain");
		rGoldChain_Cowl = DefineItem (inInv, "hood_goldchain");
		rBlackHood = DefineItem (inInv, "hood_light1");
		rAssassinsCowl = DefineItem (inInv, "hood_med1");
		rFelwormHood = DefineItem (inInv, "hood_heavy1");
		rSpiritWornHood = DefineItem (inInv, "hood_light2");
		rBaneicSoulViel = DefineItem (inInv, "hood_med2");
		rAncientSpiritCoif = DefineItem (inInv, "hood_heavy2");
		rCowlOfDeceit = DefineItem (inInv, "hood3");
		rDragon_Hood = DefineItem (inInv, "dragon_hood");
		rDragon_ToothStuddedCoif = DefineItem (inInv, "tooth_coif_dragon");
		rCryptLichHood = DefineItem (inInv, "hooddragon2");
		rDawnCrystalCrown = DefineItem (inInv, "hood7");

		//Light Armour
		rCloth_Vest = DefineItem (inInv, "vest_cloth");
		rSnakeskin_Vest = DefineItem (inInv, "vest_snakeskin");
		rSnakeskin_Jacket = DefineItem (inInv, "jacket_snakeskin");
		rSnakeskin_StuddedJacket = DefineItem (inInv, "studjacket_snakeskin");
		rSteelChain_Vest = DefineItem (inInv, "underarmor_steelchain");
		rSteelChain_Jacket = DefineItem (inInv, "vest_steelchain");
		rSteelChain_Mail = DefineItem (inInv, "mail_steelchain");
		rGoldChain_Vest = DefineItem (inInv, "underarmor_goldchain");
		rGoldChain_Jacket = DefineItem (inInv, "vest_goldchain");
		rGoldChain_Mail = DefineItem (inInv, "mail_goldchain");
		rBlackMail = DefineItem (inInv, "shirt_light1");
		rAssassinsVest = DefineItem (inInv, "shirt_med1");
		rFelwormJacket = DefineItem (inInv, "shirt_heavy1");
		rSpiritWornJacket = DefineItem (inInv, "shirt_light2");
		rBaneicSoulMail = DefineItem (inInv, "shirt_med2");
		rAncientSpiritMail = DefineItem (inInv, "shirt_heavy2");
		rBrigandineOfDeceit = DefineItem (inInv, "shirt3");
		rDragon_Mail = DefineItem (inInv, "dragon_mail");
		rDragon_ToothBrigandine = DefineItem (inInv, "tooth_brigandine_dragon");
		rCryptLichJacket = DefineItem (inInv, "dress3");
		rDawnCrystalBrigandine = DefineItem (inInv, "shirt7");


		//Light Bracers
		rCloth_Cuffs = DefineItem (inInv, "armbracers_cloth");
		rSnakeskin_Cuffs = DefineItem (inInv, "armbracers_snakeskin");
		rSnakeskin_Bracers = DefineItem (inInv, "bracers_snakeskin");
		rSnakeskin_StuddedBracrers = DefineItem (inInv, "studbracers_snakeskin");
		rSteelChain_Cuffs = DefineItem (inInv, "armbracers_steelchain");
		rSteelChain_Bracers = DefineItem (inInv, "bracers_steelchain");
		rSteelChain_Vambraces = DefineItem (inInv, "vambraces_steelchain");
		rGoldChain_Cuffs = DefineItem (inInv, "armbracers_goldchain");
		rGoldChain_Bracers = DefineItem (inInv, "bracers_goldchain");
		rGoldChain_Vambraces = DefineItem (inInv, "vambraces_goldchain");
		rBlackCuffs = DefineItem (inInv, "bracers_light1");
		rAssassinsBracers = DefineItem (inInv, "bracers_med1");
		rFelwormCuffs = DefineItem (inInv, "bracers_heavy1");
		rSpiritWornBracers = DefineItem (inInv, "bracers_light2");
		rBaneicSoulVambraces = DefineItem (inInv, "bracers_med2");
		rAncientSpiritCuffs = DefineItem (inInv, "bracers_heavy2");
		rVambracesOfDeceit = DefineItem (inInv, "bracers3");
		rDragon_ScaledBracers = DefineItem (inInv, "bracer_dragon");
		rDragon_ScaledVambraces = DefineItem (inInv, "vambraces_dragon");
		rCryptLichBracers = DefineItem (inInv, "bracers3");
		rDawnCrystalVambraces = DefineItem (inInv, "bracers7");

		//Light Gloves
		rCloth_Gloves = DefineItem (inInv, "gloves_cloth");
		rSnakeskin_Mitts = DefineItem (inInv, "mitts_snakeskin");
		rSnakeskin_Gloves = DefineItem (inInv, "gloves_snakeskin");
		rSnakeskin_StuddedGloves = DefineItem (inInv, "studgloves_snakeskin");
		rSteelChain_Mitts = DefineItem (inInv, "cmitts_steelchain");
		rSteelChain_Gloves = DefineItem (inInv, "gloves_steelchain");
		rSteelChain_StuddedGloves = DefineItem (inInv, "csgloves_steelchain");
		rGoldChain_Mitts = DefineItem (inInv, "cmitts_goldchain");
		rGoldChain_Gloves = DefineItem (inInv, "gloves_goldchain");
		rGoldChain_StuddedGloves = DefineItem (inInv, "csgloves_goldchain");
		rBlackGloves = DefineItem (inInv, "gloves_light1");
		rAssassinsGloves = DefineItem (inInv, "gloves_med1");
		rFelwormMitts = DefineItem (inInv, "gloves_heavy1");
		rSpiritWornMitts = DefineItem (inInv, "gloves_light2");
		rBaneicSoulGloves = DefineItem (inInv, "gloves_med2");
		rAncientSpiritGloves = DefineItem (inInv, "gloves_heavy2");
		rGlovesOfDeceit = DefineItem (inInv, "gloves3");
		rDragon_Mitts = DefineItem (inInv, "mitts_dragon");
		rDragon_Gloves = DefineItem (inInv, "gloves_dragon");
		rCryptLichGloves = DefineItem (inInv, "gloves3");
		rDawnCrystalGloves = DefineItem (inInv, "gloves7");

		//Light Leggings
		rCloth_Shorts = DefineItem (inInv, "shorts_cloth");
		rSnakeskin_Shorts = DefineItem (inInv, "shorts_snakeskin");
		rSnakeskin_Leggings = DefineItem (inInv, "leggings_snakeskin");
		rSnakeskin_StuddedLeggings = DefineItem (inInv, "studleggings_snakeskin");
		rSteelChain_Shorts = DefineItem (inInv, "shorts_steelchain");
		rSteelChain_Leggings = DefineItem (inInv, "leggings_steelchain");
		rSteelChain_StuddedLeggings = DefineItem (inInv, "csleggings_steelchain");
		rGoldChain_Shorts = DefineItem (inInv, "shorts_goldchain");
		rGoldChain_Leggings = DefineItem (inInv, "leggings_goldchain");
		rGoldChain_StuddedLeggings = DefineItem (inInv, "csleggings_goldchain");
		rBlackLeggings = DefineItem (inInv, "leggings_light1");
		rAssassinsLeggings = DefineItem (inInv, "leggings_med1");
		rFelwormShorts = DefineItem (inInv, "leggings_heavy1");
		rSpiritWornLeggings = DefineItem (inInv, "leggings_light2");
		rBaneicSoulLeggings = DefineItem (inInv, "leggings_med2");
		rAncientSpiritLeggings = DefineItem (inInv, "leggings_heavy2");
		rLeggingsOfDeceit = DefineItem (inInv, "leggings3");
		rDragon_Leggings = DefineItem (inInv, "leggings_dragon");
		rDragon_ScaledChausses = DefineItem (inInv, "chausses_dragon");
		rCryptLichLeggings = DefineItem (inInv, "leggings3");
		rDawnCrystalChausses = DefineItem (inInv, "leggings7");

		//Light Footwear The Footwear item class is unique since it also covers the Sandals, Shoes, Boots and Tall Boots items are all left label "Foot" when equiped.
		rCloth_Sandals = DefineItem (inInv, "sandals_cloth");
		rSnakeskin_Sandals = DefineItem (inInv, "sandals_snakeskin");
		rSnakeskin_Shoes = DefineItem (inInv, "shoes_snakeskin");
		rSnakeskin_Boots = DefineItem (inInv, "boots_snakeskin");
		rSteelChain_Shoes = DefineItem (inInv, "feet_steelchain");
		rSteelChain_Boots = DefineItem (inInv, "boots_steelchain");
		rSteelChain_HighBoots = DefineItem (inInv, "highboots_steelchain");
		rGoldChain_Shoes = DefineItem (inInv, "feet_goldchain");
		rGoldChain_Boots = DefineItem (inInv, "boots_goldchain");
		rGoldChain_HighBoots = DefineItem (inInv, "highboots_goldchain");
		rBlackBoots = DefineItem (inInv, "boots_light1");
		rAssassinsShoes = DefineItem (inInv, "boots_med1");
		rFelwormBoots = DefineItem (inInv, "boots_heavy1");
		rSpiritWornBoots = DefineItem (inInv, "boots_light2");
		rBaneicSoulHighBoots = DefineItem (inInv, "boots_med2");
		rAncientSpiritBoots = DefineItem (inInv, "boots_heavy2");
		rBootsOfDeceit = DefineItem (inInv, "boots3");
		rDragon_Boots = DefineItem (inInv, "boots_dragon");
		rDragon_HighBoots = DefineItem (inInv, "highboots_dragon");
		rCryptLichBoots = DefineItem (inInv, "boots3");
		rDawnCrystalHighBoots = DefineItem (inInv, "boots7");



		//Plated Helmets
		rWood_helm = DefineItem (inInv, "helmet_wood");
		rIron_HalfHelm = DefineItem (inInv, "helmet_plate");
		rIron_Helm = DefineItem (inInv, "helmet1_iron");
		rIron_Barbute = DefineItem (inInv, "helmet2_iron");
		rSteel_KettleHat = DefineItem (inInv, "helmet_steel");
		rSteel_Helm = DefineItem (inInv, "helmet1_steel");
		rSteel_Barbute = DefineItem (inInv, "helmet2_steel");
		rGold_KettleHat = DefineItem (inInv, "helmet_gold");
		rGold_Helm = DefineItem (inInv, "helmet1_gold");
		rGold_Barbute = DefineItem (inInv, "helmet2_gold");
		rCavalierHelm = DefineItem (inInv, "helmet2_iron");
		rSturdyKettleHat = DefineItem (inInv, "helmet4_iron");
		rNaricScaledHelm = DefineItem (inInv, "helmet3");
		rChampionBascinet = DefineItem (inInv, "helmet4");
		rBaneicHeartFullHelm = DefineItem (inInv, "helmet5");
		rAncientSpiritBarbute = DefineItem (inInv, "helmet6");
		rFallenKnightHelm = DefineItem (inInv, "helmet7");
		rDragon_Helm = DefineItem (inInv, "helm_dragon");
		rDragon_Barbute = DefineItem (inInv, "barbute_dragon");
		rWraithKing_Helm = DefineItem (inInv, "helmet7");
		rDawnRuler_Barbute = DefineItem (inInv, "helmet8");

		//Plated Armour (Torsos)
		rWoodPlated_Brigandine = DefineItem (inInv, "cuirass_wood");
		rIron_Mail = DefineItem (inInv, "plate_plate");
		rIron_PlateMail = DefineItem (inInv, "chestplate1_iron");
		rIron_Hauberk = DefineItem (inInv, "chestplate2_iron");
		rSteel_PlateMail = DefineItem (inInv, "cuirass_steel");
		rSteel_Hauberk = DefineItem (inInv, "chestplate1_steel");
		rSteel_Cuirass = DefineItem (inInv, "chestplate2_steel");
		rGold_PlateMail = DefineItem (inInv, "cuirass_gold");
		rGold_Hauberk = DefineItem (inInv, "chestplate1_gold");
		rGold_Cuirass = DefineItem (inInv, "chestplate2_gold");
		rCavalierMail = DefineItem (inInv, "chestplate1_iron");
		rSturdyPlateMail = DefineItem (inInv, "chestplate3_iron");
		rNaricScaledHauberk = DefineItem (inInv, "chestplate3");
		rChampionPlatemail = DefineItem (inInv, "chestplate4");
		rBaneicHeartCuirass = DefineItem (inInv, "chestplate5");
		rAncientSpiritHauberk = DefineItem (inInv, "chestplate6");
		rFallenKnightCuirass = DefineItem (inInv, "chestplate7");
		rDragon_PlateMail = DefineItem (inInv, "cuirass_dragon");
		rDragon_Cuirass = DefineItem (inInv, "cuirass2_dragon");
		rWraithKing_Hauberk = DefineItem (inInv, "chestplate7");
		rDawnRuler_Cuirass = DefineItem (inInv, "chestplate8");

		//Plated Bracers
		rWoodPlated_Bracers = DefineItem (inInv, "vambraces_wood");
		rIron_Bracers = DefineItem (inInv, "bracers_plate");
		rIron_Rerebraces = DefineItem (inInv, "vambraces1_iron");
		rIron_Vambraces = DefineItem (inInv, "gauntlets_iron");
		rSteel_Bracers = DefineItem (inInv, "vambraces_steel");
		rSteel_Rerebraces = DefineItem (inInv, "vambraces1_steel");
		rSteel_Vambraces = DefineItem (inInv, "gauntlets_steel");
		rGold_Bracers = DefineItem (inInv, "vambraces_gold");
		rGold_Rerebraces = DefineItem (inInv, "vambraces1_gold");
		rGold_Vambraces = DefineItem (inInv, "gauntlets_gold");
		rCavalierBracers = DefineItem (inInv, "vambraces1_iron");
		rSturdyRerebraces = DefineItem (inInv, "gauntlets1_iron");
		rNaricScaledVambraces = DefineItem (inInv, "gauntlets3");
		rChampionRerebraces = DefineItem (inInv, "gauntlets4");
		rBaneicHeartVambraces = DefineItem (inInv, "gauntlets5");
		rAncientSpiritVambraces = DefineItem (inInv, "gauntlets6");
		rFallenKnightVambraces = DefineItem (inInv, "gauntlets7");
		rDragon_PlateBracers = DefineItem (inInv, "bracer_dragon");
		rDragon_PlateVambraces = DefineItem (inInv, "vambraces_dragon");
		rWraithKing_Rerebraces = DefineItem (inInv, "gauntlets7");
		rDawnRuler_Vambraces = DefineItem (inInv, "gauntlets8");

		//Plated Gloves
		rWoodPlated_Gloves = DefineItem (inInv, "gloves_wood");
		rIron_Gloves = DefineItem (inInv, "gloves_plate");
		rIron_Gauntlets = DefineItem (inInv, "gauntlets1_iron");
		rIron_PlateGauntlets = DefineItem (inInv, "gauntlets2_iron");
		rSteel_Gloves = DefineItem (inInv, "gloves_steel");
		rSteel_Gauntlets = DefineItem (inInv, "gauntlets1_steel");
		rSteel_PlateGauntlets = DefineItem (inInv, "gauntlets2_steel");
		rGold_Gloves = DefineItem (inInv, "gloves_gold");
		rGold_Gauntlets = DefineItem (inInv, "gauntlets1_gold");
		rGold_PlateGauntlets = DefineItem (inInv, "gauntlets2_gold");
		rCavalierGauntlets = DefineItem (inInv, "gauntlets2_iron");
		rSturdyGauntlets = DefineItem (inInv, "gauntlets4_iron");
		rNaricScaledGauntlets = DefineItem (inInv, "gauntlets3");
		rChampionGauntlets = DefineItem (inInv, "gauntlets4");
		rBaneicHeartGauntlets = DefineItem (inInv, "gauntlets5");
		rAncientSpiritGauntlets = DefineItem (inInv, "gauntlets6");
		rFallenKnightGauntlets = DefineItem (inInv, "gauntlets7");
		rDragon_ScaledGauntlets = DefineItem (inInv, "gloves_dragon");
		rDragon_PlateGauntlets = DefineItem (inInv, "gauntlets_dragon");
		rWraithKing_Gauntlets = DefineItem (inInv, "gauntlets7");
		rDawnRuler_PlateGauntlets = DefineItem (inInv, "gauntlets8");

		//Plated Schynbalds
		rWoodPlated_Schynbald = DefineItem (inInv, "shynbald_wood");
		rIron_Schynbalds = DefineItem (inInv, "schynbald_iron");
		rIron_Chausses = DefineItem (inInv, "greabes1_iron");
		rIron_Greaves = DefineItem (inInv, "greabes2_iron");
		rSteel_Schynbalds = DefineItem (inInv, "shynbald_steel");
		rSteel_Chausses = DefineItem (inInv, "greabes1_steel");
		rSteel_Greaves = DefineItem (inInv, "greabes2_steel");
		rGold_Schynbalds = DefineItem (inInv, "shynbald_gold");
		rGold_Chausses = DefineItem (inInv, "greabes1_gold");
		rGold_Greaves = DefineItem (inInv, "greabes2_gold");
		rCavalierSchynbalds = DefineItem (inInv, "greabes1_iron");
		rSturdyChausses = DefineItem (inInv, "greabes3_iron");
		rNaricScaledChausses = DefineItem (inInv, "greabes3");
		rChampionGreaves = DefineItem (inInv, "greabes4");
		rBaneicHeartChausses = DefineItem (inInv, "greabes5");
		rAncientSpiritGreaves = DefineItem (inInv, "greabes6");
		rFallenKnightGreaves = DefineItem (inInv, "greabes7");
		rDragon_ScaledSchynbalds = DefineItem (inInv, "shynbald_dragon");
		rDragon_PlateGreaves = DefineItem (inInv, "greaves_dragon");
		rWraithKing_Chausses = DefineItem (inInv, "greabes7");
		rDawnRuler_PlateGreaves = DefineItem (inInv, "greabes8");


		//Plated Shoes
		rWoodPlated_Shoes = DefineItem (inInv, "greaves_wood");
		rIron_TippedShoes = DefineItem (inInv, "steptoes_plate");
		rIron_PlatedShoes = DefineItem (inInv, "steptoes1_iron");
		rIron_Sabatons = DefineItem (inInv, "steptoes2_iron");
		rSteel_TippedShoes = DefineItem (inInv, "greaves_steel");
		rSteel_PlatedShoes = DefineItem (inInv, "steptoes1_steel");
		rSteel_Sabatons = DefineItem (inInv, "steptoes2_steel");
		rGold_TippedShoes = DefineItem (inInv, "greaves_gold");
		rGold_PlatedShoes = DefineItem (inInv, "steptoes1_gold");
		rGold_Sabatons = DefineItem (inInv, "steptoes2_gold");
		rCavalierSabatons = DefineItem (inInv, "steptoes1_iron");
		rSturdySabatons = DefineItem (inInv, "steptoes2_iron");
		rNaricScaledSabatons = DefineItem (inInv, "steptoes3");
		rChampionSabatons = DefineItem (inInv, "steptoes4");
		rBaneicHeartSabatons = DefineItem (inInv, "steptoes5");
		rAncientSpiritSabatons = DefineItem (inInv, "steptoes6");
		rFallenKnightSabatons = DefineItem (inInv, "steptoes7");
		rDragon_PlatedShoes = DefineItem (inInv, "shoes_dragon");
		rDragon_Sabatons = DefineItem (inInv, "sabatons_dragon");
		rWraithKing_Sabatons = DefineItem (inInv, "steptoes7");
		rDawnRuler_Sabatons = DefineItem (inInv, "steptoes8");

		//Hats (Diadam, Tiara, and Hat are all considered the same item type in your game. The Girls name them differently.
		rCotton_Hat = DefineItem (inInv, "hat_cotton");
		rSilk_Hat = DefineItem (inInv, "hat_silk");
		rSilk_Hood = DefineItem (inInv, "hood_silk");
		rDimlit_Crown = DefineItem (inInv, "diadam_light1");
		rSpellweave_Hat = DefineItem (inInv, "hat_spellweave");
		rSpellweave_Hood = DefineItem (inInv, "hood_spellweave");
		rNaiad_WingLacedHood = DefineItem (inInv, "hood_magelight1");
		rNaiad_SpellCrown = DefineItem (inInv, "diadam_magelight1");
		rShaman_Hood = DefineItem (inInv, "hood_magemedium1");
		rMageLore_Hood = DefineItem (inInv, "hood_magemedium2");
		rCasters_Diadam = DefineItem (inInv, "diadam_magemedium1");
		rUnwavering_Crown = DefineItem (inInv, "tiara_magemedium2");
		rBoneSoul_Crown = DefineItem (inInv, "diadam_magemedium2");
		rHollowcurse_Crown = DefineItem (inInv, "tiara_magemedium3");
		rBaneicMind_Diadam = DefineItem (inInv, "diadam_magemedium3");
		rAncientSpirit_Hood = DefineItem (inInv, "hood_magemedium3");
		rDeathmare_Crown = DefineItem (inInv, "diadam_magemedium4");
		rDragon_WeaveHat = DefineItem (inInv, "hat_dragon");
		rDragon_ToothCrown = DefineItem (inInv, "coif_dragon");
		rDemonSoul_Crown = DefineItem (inInv, "diadam_magemedium5");
		rDawnWarlock_Crown = DefineItem (inInv, "diadam_magemedium6");

		//Tunics
		rCotton_Tunic = DefineItem (inInv, "underdress_cotton");
		rSilk_Vest = DefineItem (inInv, "vest_silk");
		rSilk_Tunic = DefineItem (inInv, "tunic_silk");
		rDimlit_Robe = DefineItem (inInv, "robe_light1");
		rSpellweave_Tunic = DefineItem (inInv, "vest_spellweave");
		rSpellweave_Robe = DefineItem (inInv, "tunic_spellweave");
		rNaiad_WingLacedRobe = DefineItem (inInv, "robe_magelight1");
		rNaiad_SpellVestment = DefineItem (inInv, "tunic_magelight1");
		rShaman_Robe = DefineItem (inInv, "tunic_magemedium1");
		rMageLore_Tunic = DefineItem (inInv, "tunic_magemedium2");
		rCasters_Vestment = DefineItem (inInv, "robe_magemedium1");
		rUnwavering_Robe = DefineItem (inInv, "robe_magemedium2");
		rBoneSoul_Vestment = DefineItem (inInv, "tunic_magemedium3");
		rHollowcurse_Robe = DefineItem (inInv, "robe_magemedium3");
		rBaneicMind_Robe = DefineItem (inInv, "tunic_magemedium4");
		rAncientSpirit_Robe = DefineItem (inInv, "robe_magemedium4");
		rDeathmare_Vestment = DefineItem (inInv, "tunic_magemedium5");
		rDragon_WeaveTunic = DefineItem (inInv, "robe_dragon");
		rDragon_ToothRobe = DefineItem (inInv, "dress_dragon");
		rDemonSoul_Robe = DefineItem (inInv, "cloak3");
		rDawnWarlock_Vestment = DefineItem (inInv, "tunic_magemedium6");

		//Mage Bracers (inCluding Bracelets and Wraps)
		rCotton_Wraps = DefineItem (inInv, "undersleeve_cotton");
		rSilk_Bracelets = DefineItem (inInv, "bracer_silk");
		rSilk_Wraps = DefineItem (inInv, "wrap_silk");
		rDimlit_Cuffs = DefineItem (inInv, "bracers_light1");
		rSpellweave_Bracelets = DefineItem (inInv, "bracer_spellweave");
		rSpellweave_Wraps = DefineItem (inInv, "wrap_spellweave");
		rNaiad_WingLacedCuffs = DefineItem (inInv, "bracers_magelight1");
		rNaiad_SpellWraps = DefineItem (inInv, "wrap_magelight1");
		rShaman_Wraps = DefineItem (inInv, "wrap_magemedium1");
		rMageLore_Bracelets = DefineItem (inInv, "barcer_magemedium2");
		rCasters_Wraps = DefineItem (inInv, "wrap_magemedium2");
		rUnwavering_Wraps = DefineItem (inInv, "wrap_magemedium3");
		rBoneSoul_Bracelets = DefineItem (inInv, "bracer_magemedium3");
		rHollowcurse_Wraps = DefineItem (inInv, "wrap_magemedium4");
		rBaneicMind_Wraps = DefineItem (inInv, "wrap_magemedium5");
		rAncientSpirit_Bracelets = DefineItem (inInv, "wrap_magemedium6");
		rDeathmare_Bracelets = DefineItem (inInv, "wrap_magemedium7");
		rDragon_WeaveWraps = DefineItem (inInv, "bracer_dragon");
		rDragon_ToothBracelets = DefineItem (inInv, "tooth_bracelet_dragon");
		rDemonSoul_Wraps = DefineItem (inInv, "wrap_magemedium8");
		rDawnWarlock_Bracelets = DefineItem (inInv, "wrap_magemedium9");


		//Mage Gauntlets
		rCotton_Gloves = DefineItem (inInv, "gloves_cotton");
		rSilk_Gloves = DefineItem (inInv, "gloves_silk");
		rSilk_HandCharms = DefineItem (inInv, "handcharms_silk");
		rDimlit_HandCharms = DefineItem (inInv, "gauntlet_light1");
		rSpellweave_Gloves = DefineItem (inInv, "gloves_spellweave");
		rSpellweave_HandCharms = DefineItem (inInv, "handcharms_spellweave");
		rNaiad_WingLacedGloves = DefineItem (inInv, "gauntlet_magelight1");
		rNaiad_SpellHandCharms = DefineItem (inInv, "handcharms_magelight1");
		rShaman_Gloves = DefineItem (inInv, "gauntlet_magemedium1");
		rMageLore_Gloves = DefineItem (inInv, "gauntlet_magemedium2");
		rCasters_HandCharms = DefineItem (inInv, "handcharms_magemedium1");
		rUnwavering_Gloves = DefineItem (inInv, "handcharms_magemedium2");
		rBoneSoul_HandCharms = DefineItem (inInv, "gauntlet_magemedium3");
		rHollowcurse_Gloves = DefineItem (inInv, "gauntlet_magemedium4");
		rBaneicMind_HandCharms = DefineItem (inInv, "handcharms_magemedium3");
		rAncientSpirit_Gloves = DefineItem (inInv, "gauntlet_magemedium5");
		rDeathmare_Gloves = DefineItem (inInv, "gauntlet_magemedium6");
		rDragon_WeaveGloves = DefineItem (inInv, "gloves_dragon");
		rDragon_ToothHandCharms = DefineItem (inInv, "tooth_handcharms_dragon");
		// These two fields get the shared empty item (rEmptyItem) instead of a database row. Any code
		// that tells items apart by identity will see both as that one empty item.
		rDemonSoul_Gloves = rEmptyItem;
		rDawnWarlock_HandCharms = rEmptyItem;


		//Mage Leggings
		rCotton_Shorts = DefineItem (inInv, "shorts_cotton");
		rSilk_Shorts = DefineItem (inInv, "shorts_silk");
		rSilk_LegWraps = DefineItem (inInv, "legwraps_silk");
		rDimlit_LegWraps = DefineItem (inInv, "leggings_light1");
		rSpellweave_Shorts = DefineItem (inInv, "shorts_spellweave");
		rSpellweave_LegWraps = DefineItem (inInv, "legwraps_spellweave");
		rNaiad_WingLacedLegWraps = DefineItem (inInv, "leggings_magelight1");
		rNaiad_SpellHose = DefineItem (inInv, "hoes_magelight1");
		rShaman_LegWraps = DefineItem (inInv, "legwraps_magemedium1");
		rMageLore_Hose = DefineItem (inInv, "hoes_magemedium2");
		rCasters_LegWraps = DefineItem (inInv, "legwraps_magemedium2");
		rUnwavering_LegWraps = DefineItem (inInv, "legwraps_magemedium3");
		rBoneSoul_WaistRobes = DefineItem (inInv, "skirt_magemedium3");
		rHollowcurse_LegWraps = DefineItem (inInv, "legwraps_magemedium4");
		rBaneicMind_WaistWobes = DefineItem (inInv, "skirt_magemedium4");
		rAncientSpirit_LegWraps = DefineItem (inInv, "legwraps_magemedium6");
		rDeathmare_WaistRobes = DefineItem (inInv, "skirt_magemedium5");
		rDragon_WeaveLegWraps = DefineItem (inInv, "leggings_dragon");
		rDragon_ToothWaistRobes = DefineItem (inInv, "kilt_dragon");
		rDemonSoul_LegWraps = DefineItem (inInv, "cloak3");
		rDawnWarlock_WaistRobes = DefineItem (inInv, "skirt_magemedium6");


		//Mage Footwear
		rCotton_Boots = DefineItem (inInv, "boots_cotton");
		rSilk_Shoes = DefineItem (inInv, "shoes_silk");
		rSilk_Boots = DefineItem (inInv, "boots_silk");
		rDimlit_GemBoots = DefineItem (inInv, "boots_light1");
		rSpellweave_Shoes = DefineItem (inInv, "shoes_spellweave");
		rSpellweave_GemBoots = DefineItem (inInv, "boots_spellweave");
		rNaiad_WingLaced_Boots = DefineItem (inInv, "boots_magelight1");
		rNaiad_Spell_GemBoots = DefineItem (inInv, "gems_magelight1");
		rShaman_Boots = DefineItem (inInv, "boots_magemedium1");
		rMageLore_GemBoots = DefineItem (inInv, "boots_magemedium2");
		rCasters_Boots = DefineItem (inInv, "boots_magemedium2");
		rUnwavering_GemBoots = DefineItem (inInv, "boots_magemedium3");
		rBoneSoul_GemBoots = DefineItem (inInv, "gems_magemedium3");
		rHollowcurse_Boots = DefineItem (inInv, "boots_magemedium4");
		rBaneicMind_GemBoots = DefineItem (inInv, "gems_magemedium4");
		rAncientSpirit_Boots = DefineItem (inInv, "boots_magemedium6");
		rDeathmare_GemBoots = DefineItem (inInv, "gems_magemedium5");
		rDragon_WeaveBoots = DefineItem (inInv, "shoes_dragon");
		rDragon_ToothGemBoots = DefineItem (inInv, "tooth_gembooots_dragon");
		rDemonSoul_Boots = DefineItem (inInv, "gems_magemedium6");
		rDawnWarlock_GemBoots = DefineItem (inInv, "shoes_magemedium6");



		//Trophys
		rWrigglingSpiderLeg = DefineItem (inInv, "p_WrigglingSpiderLeg");
		rHeatedSnakeSkin = DefineItem (inInv, "p_HeatedSnakeSkin");
		rCurdlingSludge = DefineItem (inInv, "p_CurdlingSludge");
		rCursedBone = DefineItem (inInv, "p_CursedBone");
		rUnrottingFlesh = DefineItem (inInv, "p_UnrottingFlesh");
		rWeightlessSkull = DefineItem (inInv, "p_WeightlessSkull");
		rBlackFeather = DefineItem (inInv, "p_BlackFeather");
		rCurfianSoul = DefineItem (inInv, "p_CurfianSoul");
		rSilentStone = DefineItem (inInv, "p_SilentStone");
		rMiniatureKnightsShield = DefineItem (inInv, "p_MiniatureKnightsShield");
		rWarriorsHeart = DefineItem (inInv, "p_WarriorsHeart");
		rStrengthOfTheGiants = DefineItem (inInv, "p_StrengthOfTheGiants");
		rKobold3rdEye = DefineItem (inInv, "p_Kobold3rdEye");
		rDyingBlessing = DefineItem (inInv, "p_DyingBlessing");
		rAncientTrinket = DefineItem (inInv, "p_AncientTrinket");
		rFreezingDragonEye = DefineItem (inInv, "p_FreezingDragonEye");
		rGlowingDragonTooth = DefineItem (inInv, "p_GlowingDragonTooth");
		rValchistMalevolence = DefineItem (inInv, "p_ValchistMalevolence");
		rLightOfShadows = DefineItem (inInv, "p_LightOfShadows");
		rEverburningDawn = DefineItem (inInv, "p_EverburningDawn");

		//Cloaks - Cloaks are always in the Chest slot, with the cape slot showing when equiped. - 10/14/2017 No longer using this organization tactic.
		rCloth_Wrap = DefineItem (inInv, "cloth_wrap");
		rSnakeLined_Cape = DefineItem (inInv, "cape_snakeskin");
		rFur_Cape = DefineItem (inInv, "cloak1");
		rDark_Cape = DefineItem (inInv, "cloak2");
		rMantleOfShadows = DefineItem (inInv, "dress1");
		rFlaked_Cloak = DefineItem (inInv, "cloak3");
		rFeathered_Wrap = DefineItem (inInv, "dress2");
		rStormPleated_Cloak = DefineItem (inInv, "cloak4");
		rShadowLined_Cape = DefineItem (inInv, "cloth_wrap");
		rHeavy_Cloak = DefineItem (inInv, "cape2");
		rKnights_Mantle = DefineItem (inInv, "cape3");
		rPowerShield_Cape = DefineItem (inInv, "cape4");
		rGlowing_NeckWrap = DefineItem (inInv, "cape5");
		rHollowcore_Cape = DefineItem (inInv, "cape6");
		rCloakOfCurses = DefineItem (inInv, "cloak5");
		rDragonScaled_Cape = DefineItem (inInv, "cape7");
		rDragonHide_Mantle = DefineItem (inInv, "cape8");
		rValchistBreathLaced_Mantle = DefineItem (inInv, "dress4");
		rCloakOfTheDamned = DefineItem (inInv, "cloak6");
		rMantleOfTheFallenDawn = DefineItem (inInv, "cape9");

		//Belts
		rCloth_Belt = DefineItem (inInv, "belt_cloth");
		rSnakeLined_Belt = DefineItem (inInv, "belt_snakeskin");
		rFur_Belt = DefineItem (inInv, "belt2");
		rDark_Belt = DefineItem (inInv, "belt3");
		rShadow_Belt = DefineItem (inInv, "belt4");
		rFlaked_Belt = DefineItem (inInv, "belt5");
		rFeathered_Belt = DefineItem (inInv, "belt6");
		rStormCaught_Belt = DefineItem (inInv, "belt7");
		rShadowLined_Belt = DefineItem (inInv, "belt8");
		rHeavy_Belt = DefineItem (inInv, "belt9");
		rKnights_Belt = DefineItem (inInv, "belt10");
		rPowerForge_Belt = DefineItem (inInv, "belt11");
		rGlowing_Belt = DefineItem (inInv, "belt12");
		rHollowcore_Belt = DefineItem (inInv, "belt13");
		rCursedBelt = DefineItem (inInv, "belt14");
		rDragonScaled_Belt = DefineItem (inInv, "belt_chain_dragon");
		rDragonHide_Belt = DefineItem (inInv, "belt_hide_dragon");
		rValchistTongueBelt = DefineItem (inInv, "belt18");
		rBeltTheDamned = DefineItem (inInv, "belt19");
		rDawnCaughtBelt = DefineItem (inInv, "belt20");

		//Necklaces
		rLeather_Necklace = DefineItem (inInv, "necklace_leather");
		rSpiderFang_Necklace = DefineItem (inInv, "fangneckless_spider");
		rSnakeSkin_Necklace = DefineItem (inInv, "necklace_snakeskin");
		rGoblinCraft_Necklace = DefineItem (inInv, "necklace_goblin");
		rAmuletFromBeyond = DefineItem (inInv, "necklace2");
		rBoned_Necklace = DefineItem (inInv, "necklace3");
		rCursedWing_Necklace = DefineItem (inInv, "necklace4");
		rFeatherLight_Necklace = DefineItem (inInv, "necklace5");
		rShadowBorn_Amulet = DefineItem (inInv, "necklace6");
		rAmuletOfStrength = DefineItem (inInv, "necklace7");
		rCoreBurnt_Necklace = DefineItem (inInv, "necklace8");
		rTowerKnight_Amulet = DefineItem (inInv, "necklace9");
		rBlightWorn_Necklace = DefineItem (inInv, "necklace10");
		rFallen_Charm = DefineItem (inInv, "necklace11");
		rLich_Amulet = DefineItem (inInv, "necklace12");
		rImp_Crest = DefineItem (inInv, "necklace13");
		rSoulOfSinrock = DefineItem (inInv, "necklace14");
		rBloodTorn_Amulet = DefineItem (inInv, "necklace15");
		rDragonFang_Necklace = DefineItem (inInv, "necklace_dragontooth");
		rDragonHeart_Amulet = DefineItem (inInv, "necklace16");
		rDragonFire_Charm = DefineItem (inInv, "necklace17");
		rScreamOfValchist = DefineItem (inInv, "necklace18");
		rDamned_Amulet = DefineItem (inInv, "necklace19");
		rAmuletOfForgottenDawn = DefineItem (inInv, "necklace20");

		//Rings
		rBrittle_Ring = DefineItem (inInv, "ring_brittle");
		rIron_Ring = DefineItem (inInv, "ring_iron");
		rSteel_Ring = DefineItem (inInv, "ring_steel");
		rGold_Ring = DefineItem (inInv, "ring_golden");
		rRatTail_Ring = DefineItem (inInv, "ring_rat");
		rSpiderFang_Ring = DefineItem (inInv, "ring_spider");
		rBoneCrusted_Ring = DefineItem (inInv, "ring1_bone");
		rSunkenGem_Ring = DefineItem (inInv, "ring2");
		rGoblinCraft_Ring = DefineItem (inInv, "ring_goblin");
		rNaiadGlow_Ring = DefineItem (inInv, "ring3");
		rGemHeat_Ring = DefineItem (inInv, "ring4");
		rPotionBlast_Ring = DefineItem (inInv, "ring5");
		rRingOfCulinaryWellness = DefineItem (inInv, "ring6");
		rFishbiten_Ring = DefineItem (inInv, "ring7");
		rMountainWhisphered_Ring = DefineItem (inInv, "ring8");
		rBeastLure_Ring = DefineItem (inInv, "ring9");
		rCursedSummon_Ring = DefineItem (inInv, "ring10");
		rBewitchedStone_Ring = DefineItem (inInv, "ring11");
		rTaintedSoul_Ring = DefineItem (inInv, "ring12");
		rForgottenPrayer_Ring = DefineItem (inInv, "ring13");
		rRogueStone_Ring = DefineItem (inInv, "ring14");
		rKnightBorne_Ring = DefineItem (inInv, "ring15");
		rWarlock_Ring = DefineItem (inInv, "ring16");
		rCreatureConquest_Ring = DefineItem (inInv, "ring17");
		rSeaCalling_Ring = DefineItem (inInv, "ring18");
		rJiltedStone_Ring = DefineItem (inInv, "ring19");
		rRingOfTheFree = DefineItem (inInv, "ring20");
		rSinrockCommanders_Ring = DefineItem (inInv, "ring21");
		rLichScream_Ring = DefineItem (inInv, "ring22");
		rVampireBloodInfused_Ring = DefineItem (inInv, "ring23");
		rCamelHump_Ring = DefineItem (inInv, "ring24");
		rArachnida_Ring = DefineItem (inInv, "ring25");
		rUnigriff_Ring = DefineItem (inInv, "ring26");
		rDeathMare_Ring = DefineItem (inInv, "ring27");
		rSeratedEdge_Ring = DefineItem (inInv, "ring28");
		rWeightless_Ring = DefineItem (inInv, "ring29");
		rMerchantTongue_Ring = DefineItem (inInv, "ring30");
		rSilverMade_Ring = DefineItem (inInv, "ring31");
		rRingOfHaste = DefineItem (inInv, "ring32");
		rSongOfTheStrong = DefineItem (inInv, "ring33");
		rHollowCurse_Ring = DefineItem (inInv, "ring34");
		rDemonEye_Ring = DefineItem (inInv, "ring35");
		rDemonSpawn_Ring = DefineItem (inInv, "ring36");
		rBlack_Ring = DefineItem (inInv, "ring37");
		rDragonStone_Ring = DefineItem (inInv, "ring_stone_dragon");
		rDragonTooth_Ring = DefineItem (inInv, "ring_tooth_dragon");
		rDragonScale_Ring = DefineItem (inInv, "ring_scale_dragon");
		rLavaDragon_Ring = DefineItem (inInv, "ring_lavascale_dragon");
		rValchistStone_Ring = DefineItem (inInv, "ring38");
		rRingOfTheFirstDawn = DefineItem (inInv, "ring39");

		//Tomes
		rLeisure_Book = DefineItem (inInv, "p_LeisureBook");
		rStory_Book = DefineItem (inInv, "p_StoryBook");
		rTalesOfOld = DefineItem (inInv, "p_TalesOfOld");
		rMamasRecipes = DefineItem (inInv, "p_MamaRecipes");
		rFishWhisperer = DefineItem (inInv, "p_FishWhisper");
		rTheOldPickaxe = DefineItem (inInv, "p_PickaxeStory");
		rAnvilConfessions = DefineItem (inInv, "p_AnvilBook");
		rIdentifyingGems = DefineItem (inInv, "p_Identifying");
		rWhatCreaturesSay = DefineItem (inInv, "p_WhatCreaturesSay");
		rCrashCrashBoom = DefineItem (inInv, "p_CrashCrashBoom");
		rSpellTalk = DefineItem (inInv, "p_SpellTalk");
		rBookOfAgility = DefineItem (inInv, "p_BookOfAgility");
		rBookOfProtection = DefineItem (inInv, "p_BookOfProtection");
		rBookOfTheMind = DefineItem (inInv, "p_BookOfTheMind");
		rLevelMeUp = DefineItem (inInv, "p_LevelMeUp");
		rSoundsOfTheBroke = DefineItem (inInv, "p_SoundsOfBroke");
		rValchistUnwoke = DefineItem (inInv, "p_ValchistUnwoke");
		rStoryOfOurDawn = DefineItem (inInv, "p_ValchistDawn");


		//Trophies & Items are giving numbers so that I can easily fill a sequential array capable of holding all item types.
		//Rats
		rRatTooth = DefineSpecialItemDrop(inInv, "101", "Rat Tooth");
		rRatTail = DefineSpecialItemDrop(inInv, "102", "Rat Tail");
		rRatGoldenFur = DefineSpecialItemDrop(inInv, "103", "Rat Golden Fur");
		rRatEye = DefineSpecialItemDrop(inInv, "104", "Rat Eye");

		//Spiders
		rSpiderLeg = DefineSpecialItemDrop(inInv, "105", "Wriggling Spider Leg");
		rSpiderWeb = DefineSpecialItemDrop(inInv, "106", "Spider's Web");
		rSpiderQueenSac = DefineSpecialItemDrop(inInv, "107", "Spider Queen's Sac");

		//Snakes
		rSnakeSkin_Green = DefineSpecialItemDrop(inInv, "108", "Heated Snake Skin");
		rSnakeSkin_Gold = DefineSpecialItemDrop(inInv, "109", "Serpent's Gold Skin");
		rSnakeSkin_Red = DefineSpecialItemDrop(inInv, "110", "Red Skin");
		rSnakeSkin_Dessert = DefineSpecialItemDrop(inInv, "111", "Rattled Desert Skin");
		rSnakeSkin_Rainbow = DefineSpecialItemDrop(inInv, "112", "Dancing Serpent's Skin");
		rSnakeFang = DefineSpecialItemDrop(inInv, "113", "Viper's Fang");
		rSerpentTongue = DefineSpecialItemDrop(inInv, "114", "Forked Tongue");
		rSerpentCrown = DefineSpecialItemDrop(inInv, "115", "Naga Crown");

		//Bats
		rBatWing = DefineSpecialItemDrop(inInv, "116", "Characteristic Wing");
		rBatFang = DefineSpecialItemDrop(inInv, "117", "Vampire's Fang");
		rBatEar = DefineSpecialItemDrop(inInv, "118", "Devil's Ear");

		//Slimes
		rSlipperySlime = DefineSpecialItemDrop(inInv, "119", "Curdling Sludge");
		rGooPlauged = DefineSpecialItemDrop(inInv, "120", "Plagued Goo");
		rGooPoison = DefineSpecialItemDrop(inInv, "121", "Poisonous Goo");
		rSaltsFire = DefineSpecialItemDrop(inInv, "122", "Fire Salts");
		rSaltsCursed = DefineSpecialItemDrop(inInv, "123", "Cursed Salts");
		rSaltsEarthed = DefineSpecialItemDrop(inInv, "124", "Earthed Salts");
		rFlexibleSkin = DefineSpecialItemDrop(inInv, "125", "Flexible Skin");
		rLivingMuscle = DefineSpecialItemDrop(inInv, "126", "Living Slab");

		//Mushrooms
		rFungus = DefineSpecialItemDrop(inInv, "127", "Fungus Sap");
		rFungusDecaying = DefineSpecialItemDrop(inInv, "128", "Decaying Fungus Sap");

		//Crabs
		rCrabHorn = DefineSpecialItemDrop(inInv, "129", "Crab Horn");
		rCrabLeg = DefineSpecialItemDrop(inInv, "130", "Crab Leg");
		rCrabIceEye = DefineSpecialItemDrop(inInv, "131", "Crab Ice Eye");
		rCrabFireShell = DefineSpecialItemDrop(inInv, "132", "Crab Fire Shell");

		//Wolves.
		rWolfPelt = DefineSpecialItemDrop(inInv, "133", "Wolf Pelt");
		rWolfTail = DefineSpecialItemDrop(inInv, "134", "Wolf Tail");
		rWolfFang = DefineSpecialItemDrop(inInv, "135", "Wolf Fang");
		rBlackWolfHeart = DefineSpecialItemDrop(inInv, "136", "Dark Wolf Heart");

		//Goblin Grubs
		rGrubFat = DefineSpecialItemDrop(inInv, "137", "Curious Grub Fat");
		rGrubEgg = DefineSpecialItemDrop(inInv, "138", "Curious Grub Egg");

		//Goblin Illusion Moths
		rMothWing = DefineSpecialItemDrop(inInv, "139", "Wispy Goblin Moth Wing");
		rMothEyeIce = DefineSpecialItemDrop(inInv, "140", "Ice Goblin Moth Eye");
		rMothDustDark = DefineSpecialItemDrop(inInv, "141", "Dark Goblin Moth Dust");

		//Gators
		rAligatorTooth = DefineSpecialItemDrop(inInv, "142", "Aligator Tooth");
		rAligatorSkin = DefineSpecialItemDrop(inInv, "143", "Aligator Skin");
		rSilerAligatorSkin = DefineSpecialItemDrop(inInv, "144", "Silver Aligator Skin");

		//Naric
		rNaricScale = DefineSpecialItemDrop(inInv, "145", "Naric Scale");
		rNaricScaleFire = DefineSpecialItemDrop(inInv, "146", "Molten Naric Scale");
		rNaricHorn = DefineSpecialItemDrop(inInv, "147", "Charred Naric Horn");

		//Lurtaks
		rLurtakBlubber = DefineSpecialItemDrop(inInv, "148", "Lurtak Blubber");
		rLurtakTongue = DefineSpecialItemDrop(inInv, "149", "Lurtak Tongue");
		rLurtakHorn = DefineSpecialItemDrop(inInv, "150", "Lurtak Horn");

		//Falhorn
		rFalhornFeather = DefineSpecialItemDrop(inInv, "151", "Falhorn Feather");
		rFalhornEgg = DefineSpecialItemDrop(inInv, "152", "Fabled Falhorn Egg");

		//Rainbird
		rRainbirdFeather = DefineSpecialItemDrop(inInv, "153", "Rainbird Feather");
		rRainbirdEgg = DefineSpecialItemDrop(inInv, "154", "Rainbird Egg");

		//Kusmuti
		rKusmutiTongue = DefineSpecialItemDrop(inInv, "155", "Kusmuti Tongue");
		rKusmutiHeart = DefineSpecialItemDrop(inInv, "156", "Kusmuti Heart");

		//Lamohttels
		rLamohttelFace = DefineSpecialItemDrop(inInv, "157", "Lamohttel Face");
		rLamohttelWool = DefineSpecialItemDrop(inInv, "158", "Lamohttel Wool");

		//Goblins
		rGoblinEye = DefineSpecialItemDrop(inInv, "159", "Goblin Eye");
		rGoblinEar = DefineSpecialItemDrop(inInv, "160", "Goblin Ear");
		rGoblinBlood = DefineSpecialItemDrop(inInv, "161", "Goblin Blood");
		rGoblinSkin = DefineSpecialItemDrop(inInv, "162", "Goblin Skin");

		//Kobolds
		rKoboldNose = DefineSpecialItemDrop(inInv, "163", "Kobold Nose");
		rKoboldTongue = DefineSpecialItemDrop(inInv, "164", "Kobold Tongue");
		rKoboldFoot = DefineSpecialItemDrop(inInv, "165", "Kobold Foot");
		rKoboldSalts = DefineSpecialItemDrop(inInv, "166", "Kobold Salts");

		//Curf
		rCurfianSkin = DefineSpecialItemDrop(inInv, "167", "Curfian Skin");
		rCurfianSkull = DefineSpecialItemDrop(inInv, "168", "Curfian Skin");
		rCurfianSoulFragment = DefineSpecialItemDrop(inInv, "169", "Curfian Soul Fragment");
		rCurfianBone = DefineSpecialItemDrop(inInv, "170", "Curfian Skeletal Bone");

		//Rhagdolos
		rRhagdolosHair = DefineSpecialItemDrop(inInv, "171", "Rhagdolos Hair");
		rRhagdolosHorn = DefineSpecialItemDrop(inInv, "172", "Rhagdolos Horn");
		rRhagdolosBrain = DefineSpecialItemDrop(inInv, "173", "Rhagdolos Brain");
		rRhagdolosHide = DefineSpecialItemDrop(inInv, "174", "Rhagdolos Hide");

		//Skinrit
		rSkinritBone = DefineSpecialItemDrop(inInv, "175", "Skinrit Bone");
		rSkinritFin = DefineSpecialItemDrop(inInv, "176", "Skinrit Fin");
		rSkinritScale = DefineSpecialItemDrop(inInv, "177", "Skinrit Scale");
		rSkinritSkull = DefineSpecialItemDrop(inInv, "178", "Skinrit Skull");

		//Minotaurs
		rMinotaurHorn = DefineSpecialItemDrop(inInv, "179", "Minotaur Horn");
		rMinotaurHoof = DefineSpecialItemDrop(inInv, "180", "Minotaur Clay Hoof");
		rMinotaurFur = DefineSpecialItemDrop(inInv, "181", "Minotaur Fur");
		rMinotaurSkull = DefineSpecialItemDrop(inInv, "182", "Minotaur Skull");

		//Trolls
		rTrollkynSkull = DefineSpecialItemDrop(inInv, "183", "Trollkyn Skull");
		rTrollkynHand = DefineSpecialItemDrop(inInv, "184", "Trollkyn Hand");
		rTrollkynEye = DefineSpecialItemDrop(inInv, "185", "Trollkyn Eye");
		rTrollkynTooth = DefineSpecialItemDrop(inInv, "186", "Trollkyn Tooth");

		//Naiads
		rNaiadWing = DefineSpecialItemDrop(inInv, "187", "Naiad Wing");
		rNaiadBlessing = DefineSpecialItemDrop(inInv, "188", "Naiad Blessing");
		rNaiadSpirit = DefineSpecialItemDrop(inInv, "189", "Naiad Spirit");
		rNaiadSkull = DefineSpecialItemDrop(inInv, "190", "Naiad Skull");

		//Dead Stuff
		rBone = DefineSpecialItemDrop(inInv, "191", "Bone");
		rBoneBewitched = DefineSpecialItemDrop(inInv, "192", "Bewitched Bone");
		rBoneCursed = DefineSpecialItemDrop(inInv, "193", "Cursed Bone");
		rSkull = DefineSpecialItemDrop(inInv, "194", "Skull");
		rSkullDying = DefineSpecialItemDrop(inInv, "195", "Dying Skull");
		rSkullFragile = DefineSpecialItemDrop(inInv, "196", "Fragile Skull");

		//Elemental Salts
		rSpiritSaltsFire = DefineSpecialItemDrop(inInv, "197", "Fire Spirit Salts");
		rSpiritSaltsIce = DefineSpecialItemDrop(inInv, "198", "Ice Spirit Salts");
		rSpiritSaltsEarth = DefineSpecialItemDrop(inInv, "199", "Earth Spirit Salts");
		rSpiritSaltsDark = DefineSpecialItemDrop(inInv, "200", "Dark Spirit Salts");
		rSpiritSaltsLight = DefineSpecialItemDrop(inInv, "201", "Light Spirit Salts");
		rSpiritSaltsGlowing = DefineSpecialItemDrop(inInv, "202", "Glowing Spirit Salts");


		//Demons
		rDemonWing = DefineSpecialItemDrop(inInv, "203", "Demon Wing");
		rDemonHorn = DefineSpecialItemDrop(inInv, "204", "Demon Horn");
		rDemonWingBlack = DefineSpecialItemDrop(inInv, "205", "Demon Wing Black");
		rDemonHornBlack = DefineSpecialItemDrop(inInv, "206", "Demon Horn Black");

		//Hellhounds
		rHellhoundBreath = DefineSpecialItemDrop(inInv, "207", "Hellhound Breath");

		//Macabre
		rGhostSoul = DefineSpecialItemDrop(inInv, "208", "Ghost Soul");
		rGhostBlood = DefineSpecialItemDrop(inInv, "209", "Ghost Blood");
		rGhostBone = DefineSpecialItemDrop(inInv, "210", "Ghost Bone");
		rWraithGem = DefineSpecialItemDrop(inInv, "211", "Wraith Gem");
		rWraithSoul = DefineSpecialItemDrop(inInv, "212", "Wraith Soul");
		rSpiritWalkerHeart = DefineSpecialItemDrop(inInv, "213", "Spirit Walker Heart");
		rSpiritWalkerHeartLight = DefineSpecialItemDrop(inInv, "214", "Spirit Walker Heart Light");
		rDeadknightShard = DefineSpecialItemDrop(inInv, "215", "Deadknight Shard");
		rDeadknightSkull = DefineSpecialItemDrop(inInv, "216", "Deadknight Skull");
		rDeadknightSoul = DefineSpecialItemDrop(inInv, "217", "Deadknight Soul");
		rDeadknightHeart = DefineSpecialItemDrop(inInv, "218", "Deadknight Heart");

		//Felworms
		rFelwormHide = DefineSpecialItemDrop(inInv, "219", "Felworm Hide");
		rFelwormHideGold = DefineSpecialItemDrop(inInv, "220", "Felworm Gold Hide");
		rFelwormHideDark = DefineSpecialItemDrop(inInv, "221", "Felworm Dark Hide");
		rFelwormScale = DefineSpecialItemDrop(inInv, "222", "Felworm Scale");
		rFelwormScaleGold = DefineSpecialItemDrop(inInv, "223", "Felworm Gold Scale");
		rFelwormScaleDark = DefineSpecialItemDrop(inInv, "224", "Felworm Dark Scale");
		rFelwormHornGold = DefineSpecialItemDrop(inInv, "225", "Felworm Gold Horn");
		rFelwormHornDark = DefineSpecialItemDrop(inInv, "226", "Felworm Dark Horn");

		//Hor'Scremmer
		rHorScremmerBone = DefineSpecialItemDrop(inInv, "227", "Hor-Scremmer Bone");
		rHorScremmerDarkHeart = DefineSpecialItemDrop(inInv, "228", "Hor-Scremmer Heart");
		rHorScremmerTusk = DefineSpecialItemDrop(inInv, "229", "Hor-Scremmer Tusk");

		//Lichs
		rLichFang = DefineSpecialItemDrop(inInv, "230", "Lich Fang");
		rLichBlood = DefineSpecialItemDrop(inInv, "231", "Lich Blood");
		rLichSkull = DefineSpecialItemDrop(inInv, "232", "Lich Skull");
		rLichSpirit = DefineSpecialItemDrop(inInv, "233", "Lich Spirit");
		rVampireBlood = DefineSpecialItemDrop(inInv, "234", "Vampire Blood");
		rVampireBone = DefineSpecialItemDrop(inInv, "235", "Vampire Bone");

		//Sinrock
		rBaneShard = DefineSpecialItemDrop(inInv, "236", "Bane Shard");
		rBaneCrystal = DefineSpecialItemDrop(inInv, "237", "Bane Crystal");
		rBaneRock = DefineSpecialItemDrop(inInv, "238", "Bane Rock");

		//Fugus Bog
		rPincakeMushroom = DefineSpecialItemDrop(inInv, "239", "Pincake Mushroom");

		//Grintels
		rGrintelHeart = DefineSpecialItemDrop(inInv, "240", "Mystic Grintel Heart");
		rGrintelMysticBone = DefineSpecialItemDrop(inInv, "241", "Mystic Grintel Bone");

		//Lynxes
		rLyncSkull = DefineSpecialItemDrop(inInv, "242", "Lynx Skull");
		rLyncWing = DefineSpecialItemDrop(inInv, "243", "Lync Wing");
		rEyeOfApion = DefineSpecialItemDrop(inInv, "244", "Eye Of Apion");
		rApionTentacle = DefineSpecialItemDrop(inInv, "245", "Apion Tentacle");

		//Serphini
		rSerphiniScale = DefineSpecialItemDrop(inInv, "246", "Serphini Scale");
		rSerphiniScaleFire = DefineSpecialItemDrop(inInv, "247", "Serphini Fire Scale");
		rSerphiniScaleIce = DefineSpecialItemDrop(inInv, "248", "Serphini Ice Scale");
		rSerphiniScaleDark = DefineSpecialItemDrop(inInv, "249", "Serphini Dark Scale");
		rSerphiniScaleLight = DefineSpecialItemDrop(inInv, "250", "Serphini Light Scale");

		//Thalope
		rThalopeHorn = DefineSpecialItemDrop(inInv, "251", "Thalope Horn");

		//Toisen
		rToisenShell = DefineSpecialItemDrop(inInv, "252", "Toisen Shell");
		rToisenHorn = DefineSpecialItemDrop(inInv, "253", "Toisen Horn");

		//Hirn
		rHirnScale = DefineSpecialItemDrop(inInv, "254", "Hirn Scale");
		rHirnScaleDull = DefineSpecialItemDrop(inInv, "255", "Hirn Dull Scale");
		rHirnScaleTropical = DefineSpecialItemDrop(inInv, "256", "Hirn Tropical Scale");
		rHirnHorn = DefineSpecialItemDrop(inInv, "257", "Hirn Horn");

		//Orijaw
		rOrijawTooth = DefineSpecialItemDrop(inInv, "258", "Orijaw Tooth");
		rOrijawTongue = DefineSpecialItemDrop(inInv, "259", "Orijaw Tongue");

		//Balhounds
		rBalhoundHorn = DefineSpecialItemDrop(inInv, "260", "Balhound Horn");
		rBalhoundHeart = DefineSpecialItemDrop(inInv, "261", "Balhound Heart");

		//Unigriff
		rUnigriffWing = DefineSpecialItemDrop(inInv, "262", "Unigriff Wing");
		rUnigriffHorn = DefineSpecialItemDrop(inInv, "263", "Unigriff Horn");

		//Manticore
		rManticoreHorn = DefineSpecialItemDrop(inInv, "264", "Manticore Horn");

		//Honoriut
		rHonoriutTooth = DefineSpecialItemDrop(inInv, "265", "Honoriut Tooth");
		rHonoriutHorn = DefineSpecialItemDrop(inInv, "266", "Honoriut Horn");

		//Klhon
		rKlhonBard_Pipe = DefineSpecialItemDrop(inInv, "267", "Klhon Bard Pipe");
		rKlhonBard_Jaw = DefineSpecialItemDrop(inInv, "268", "Klhon Bard Jaw");

		//Sattaricus
		rSattaricusBlade = DefineSpecialItemDrop(inInv, "269", "Sattaricus Blade");
		rSattaricusGel = DefineSpecialItemDrop(inInv, "270", "Sattaricus Gel");

		//Pulpyt
		rPulpytSap = DefineSpecialItemDrop(inInv, "271", "Pulpyt Sap");
		rPulpytTalon = DefineSpecialItemDrop(inInv, "272", "Pulpyt Talon");

		//Florun
		rFlorunPetalFire = DefineSpecialItemDrop(inInv, "273", "Fire Florun Petal");
		rFlorunPetalIce = DefineSpecialItemDrop(inInv, "274", "Ice Florun Petal");
		rFlorunPetalEarth = DefineSpecialItemDrop(inInv, "275", "Earth Florun Petal");
		rFlorunFirePollen = DefineSpecialItemDrop(inInv, "276", "Fire Florun Pollen");
		rFlorunIcePollen = DefineSpecialItemDrop(inInv, "277", "Ice Florun Pollen");
		rFlorunEarthPollen = DefineSpecialItemDrop(inInv, "278", "Earth Florun Pollen");

		//Mangrove
		rTreefoxEar = DefineSpecialItemDrop(inInv, "279", "Treefox Ear");
		rTreefoxSkull = DefineSpecialItemDrop(inInv, "280", "Treefox Skull");
		rMutantBone = DefineSpecialItemDrop(inInv, "281", "Mutant Bone");
		rMutantGoo = DefineSpecialItemDrop(inInv, "282", "Mutant Goo");

		//Wine Wolf
		rWineWolf_Fang = DefineSpecialItemDrop(inInv, "283", "Wine Fang");

		//Desert
		rSandcrawler_Scale = DefineSpecialItemDrop(inInv, "284", "Sandcrawler Scale");
		rSandcrawler_Horn = DefineSpecialItemDrop(inInv, "285", "Sandcrawler Horn");
		rDesertWorm_Guts = DefineSpecialItemDrop(inInv, "286", "Desert Worm Guts");
		rSandCreeper_Dust = DefineSpecialItemDrop(inInv, "287", "Sand Creeper Dust");
		rCamelHoof = DefineSpecialItemDrop(inInv, "288", "Camel Hoof");
		rCamelHump = DefineSpecialItemDrop(inInv, "289", "Camel Hump");
		rCactusSap = DefineSpecialItemDrop(inInv, "290", "Cactus Sap");
		rCactusSpike = DefineSpecialItemDrop(inInv, "291", "Cactus Spike");
		rSandHopperTail = DefineSpecialItemDrop(inInv, "292", "Sand Hopper Tail");

		//Snow
		rSnowball = DefineSpecialItemDrop(inInv, "293", "Snowball");
		rYetiSkull = DefineSpecialItemDrop(inInv, "294", "Yeti Skull");
		rYetiGem = DefineSpecialItemDrop(inInv, "295", "Yeti Gem");
		rYetiClaw = DefineSpecialItemDrop(inInv, "296", "Yeti Claw");
		rSnowTrawlerSkull = DefineSpecialItemDrop(inInv, "297", "Snow Trawler Skull");
		rSnowTrawlerHair = DefineSpecialItemDrop(inInv, "298", "Snow Trawler Hair");
		rIceShard = DefineSpecialItemDrop(inInv, "299", "Ice Shard");
		rFrostSpawn_Wing = DefineSpecialItemDrop(inInv, "300", "Frost Spawn Wing");
		rFrostSpawn_Heart = DefineSpecialItemDrop(inInv, "301", "Frost Spawn Heart");
		rIceDemonJaw = DefineSpecialItemDrop(inInv, "302", "Ice Demon Jaw");
		rIceDemonClaw = DefineSpecialItemDrop(inInv, "303", "Ice Demon Claw");

		//Wyverns
		rWyvernWingGreen = DefineSpecialItemDrop(inInv, "304", "Green Wyvern Wing");
		rWyvernWingDark = DefineSpecialItemDrop(inInv, "305", "Dark Wyvern Wing");
		rWyvernWingLight = DefineSpecialItemDrop(inInv, "306", "Light Wyvern Wing");
		rWyvernWingBlood = DefineSpecialItemDrop(inInv, "307", "Blood Wyvern Wing");
		rHypocronBeak = DefineSpecialItemDrop(inInv, "308", "Hypocron Beak");
		rHypocronSting = DefineSpecialItemDrop(inInv, "309", "Hypocron Sting");

		//Dragons
		rDragonHorn = DefineSpecialItemDrop(inInv, "310", "Dragon Horn");
		rDragonScaleFire = DefineSpecialItemDrop(inInv, "311", "Fire Dragon Scale");
		rDragonScaleIce = DefineSpecialItemDrop(inInv, "312", "Ice Dragon Scale");
		rDragonScaleEarth = DefineSpecialItemDrop(inInv, "313", "Earth Dragon Scale");
		rDragonScaleDark = DefineSpecialItemDrop(inInv, "314", "Dark Dragon Scale");
		rDragonScaleLight = DefineSpecialItemDrop(inInv, "315", "Light Dragon Scale");
		rDragonScaleGold = DefineSpecialItemDrop(inInv, "316", "Gold Dragon Scale");
		rDragonMoltenCore = DefineSpecialItemDrop(inInv, "317", "Dragon Core");
		rValchistHorn = DefineSpecialItemDrop(inInv, "318", "Thylar's Horn");
		rValchistHeart = DefineSpecialItemDrop(inInv, "319", "Calamity Heart");



		//Quest Items
		rQuestItem_AshwickSewerKey = DefineItem (inInv, "questitem_ashwicksewerkey", true);
		rQuestItem_SpecialIngredients = DefineItem (inInv, "questitem_specialingredients", true);
		rQuestItem_HouseOfRyKey_Red = DefineItem (inInv, "questitem_ryhouse_redkey", true);
		rQuestItem_HouseOfRyKey_Green = DefineItem (inInv, "questitem_ryhouse_greenkey", true);
		rQuestItem_HouseOfRyKey_Blue = DefineItem (inInv, "questitem_ryhouse_bluekey", true);
		rQuestItem_CalsTunnelKey = DefineItem (inInv, "questitem_calstunnelkey", true);
		rQuestItem_HalstormCastle_GateKey1 = DefineItem (inInv, "questitem_halstormcastlekey1", true);
		rQuestItem_HalstormCastle_GateKey2 = DefineItem (inInv, "questitem_halstormcastlekey2", true);
		rQuestItem_IceMainKey = DefineItem (inInv, "questitem_icemainkey", true);
		rQuestItem_HouseOfRena_CellarKey = DefineItem (inInv, "questitem_housofrenacellarkey", true);
		rQuestItem_HouseOfRena_RecipeList = DefineItem (inInv, "questitem_renasbook", true);
		rQuestItem_CamelLicense = DefineItem (inInv, "questitem_camellicense", true);
		rQuestItem_SlateOfPoetry = DefineItem (inInv, "questitem_slateofpoetry", true);
		rQuestItem_MagicSaw = DefineItem (inInv, "questitem_magicsaw", true);
		rQuestItem_StolenGoods = DefineItem (inInv, "questitem_stolengoods", true);
		rQuestItem_StuffedToy = DefineItem (inInv, "questitem_stuffedtoy", true);
		rQuestItem_SinrockArtifact = DefineItem (inInv, "questitem_sinrockartifact", true);
		rQuestItem_LostArmourTrinket = DefineItem (inInv, "questitem_losttrinket", true);
		rQuestItem_AlchemistsGiftBox = DefineItem (inInv, "questitem_alchemistsbox", true);
		rQuestItem_BrokenBroach = DefineItem (inInv, "questitem_broachbroken", true);
		rQuestItem_BrokenBroach_Repaired = DefineItem (inInv, "questitem_broach", true);
		rQuestItem_AncestralLadder = DefineItem (inInv, "questitem_ancestralladder", true);
		rQuestItem_WolfToy = DefineItem (inInv, "questitem_wolftoy", true);
		rQuestItem_BigJohn_HouseKey = DefineItem (inInv, "questitem_johnshousekey", true);
		rQuestItem_ScornOfHellKey = DefineItem (inInv, "questitem_scornofhellkey", true);

		//Required Start Item
		mStartItem = rSteel_Sword;



		//The index of the last item in the DB, essentially the count of our items.
		mLastItemDBIndexUsed = rQuestItem_ScornOfHellKey.mEditorID;


		//Need to Initialize some groups of items dropped during Special Targeted Random Events. - 01/31/2017
		InitializeRandomSpecialItemDrops(inInv);
	}



	//I don't expect you to make modifications to this function
	//
	//Setup the ItemData groups ~ These are for Random Spawn Special Events
	void InitializeRandomSpecialItemDrops(cInv inInv)
	{
		//Rats
		mRandomSpecialItemDrop_ItemDataGroups [0] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[0].mDataGroupName = "Rats";
		mRandomSpecialItemDrop_ItemDataGroups[0].addItem(rRatEye);
		mRandomSpecialItemDrop_ItemDataGroups[0].addItem(rRatGoldenFur);
		mRandomSpecialItemDrop_ItemDataGroups[0].addItem(rRatTail);
		mRandomSpecialItemDrop_ItemDataGroups[0].addItem(rRatTooth);
		mRandomSpecialItemDrop_ItemDataGroups[0].mOnlyCommonLevelsToDrop = true;

		//Spiders
		mRandomSpecialItemDrop_ItemDataGroups[1] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[1].mDataGroupName = "Spiders";
		mRandomSpecialItemDrop_ItemDataGroups[1].addItem(rSpiderLeg);
		mRandomSpecialItemDrop_ItemDataGroups[1].addItem(rSpiderWeb);
		mRandomSpecialItemDrop_ItemDataGroups[1].addItem(rSpiderQueenSac);
		mRandomSpecialItemDrop_ItemDataGroups[1].mOnlyCommonLevelsToDrop = true;

		//Snakes
		mRandomSpecialItemDrop_ItemDataGroups[2] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[2].mDataGroupName = "Snakes";
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSnakeSkin_Green);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSnakeSkin_Gold);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSnakeSkin_Red);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSnakeSkin_Dessert);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSnakeSkin_Rainbow);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSnakeFang);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSerpentTongue);
		mRandomSpecialItemDrop_ItemDataGroups[2].addItem(rSerpentCrown);

		//Bats
		mRandomSpecialItemDrop_ItemDataGroups[3] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[3].mDataGroupName = "Bats";
		mRandomSpecialItemDrop_ItemDataGroups[3].addItem(rBatWing);
		mRandomSpecialItemDrop_ItemDataGroups[3].addItem(rBatFang);
		mRandomSpecialItemDrop_ItemDataGroups[3].addItem(rBatEar);

		//Slimes
		mRandomSpecialItemDrop_ItemDataGroups[4] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[4].mDataGroupName = "Slimes";
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rSlipperySlime);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rGooPlauged);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rGooPoison);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rSaltsCursed);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rSaltsFire);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rSaltsEarthed);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rFlexibleSkin);
		mRandomSpecialItemDrop_ItemDataGroups[4].addItem(rLivingMuscle);

		//Mosh
		mRandomSpecialItemDrop_ItemDataGroups[5] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[5].mDataGroupName = "Mushrooms";
		mRandomSpecialItemDrop_ItemDataGroups[5].addItem(rFungus);
		mRandomSpecialItemDrop_ItemDataGroups[5].addItem(rFungusDecaying);

		//Crabs
		mRandomSpecialItemDrop_ItemDataGroups[6] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[6].mDataGroupName = "Crabs";
		mRandomSpecialItemDrop_ItemDataGroups[6].addItem(rCrabHorn);
		mRandomSpecialItemDrop_ItemDataGroups[6].addItem(rCrabLeg);
		mRandomSpecialItemDrop_ItemDataGroups[6].addItem(rCrabIceEye);
		mRandomSpecialItemDrop_ItemDataGroups[6].addItem(rCrabFireShell);

		//Wolves
		mRandomSpecialItemDrop_ItemDataGroups[7] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[7].mDataGroupName = "Wolves";
		mRandomSpecialItemDrop_ItemDataGroups[7].addItem(rWolfPelt);
		mRandomSpecialItemDrop_ItemDataGroups[7].addItem(rWolfTail);
		mRandomSpecialItemDrop_ItemDataGroups[7].addItem(rWolfFang);
		mRandomSpecialItemDrop_ItemDataGroups[7].addItem(rBlackWolfHeart);

		//Curious Grubs
		mRandomSpecialItemDrop_ItemDataGroups[8] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[8].mDataGroupName = "Curious Grubs";
		mRandomSpecialItemDrop_ItemDataGroups[8].addItem(rGrubFat);
		mRandomSpecialItemDrop_ItemDataGroups[8].addItem(rGrubEgg);

		//Goblin Moths
		mRandomSpecialItemDrop_ItemDataGroups[9] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[9].mDataGroupName = "Goblin Moths";
		mRandomSpecialItemDrop_ItemDataGroups[9].addItem(rMothWing);
		mRandomSpecialItemDrop_ItemDataGroups[9].addItem(rMothEyeIce);
		mRandomSpecialItemDrop_ItemDataGroups[9].addItem(rMothDustDark);

		//Aligators
		mRandomSpecialItemDrop_ItemDataGroups[10] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[10].mDataGroupName = "Aligators";
		mRandomSpecialItemDrop_ItemDataGroups[10].addItem(rAligatorTooth);
		mRandomSpecialItemDrop_ItemDataGroups[10].addItem(rAligatorSkin);
		mRandomSpecialItemDrop_ItemDataGroups[10].addItem(rSilerAligatorSkin);

		//Naric
		mRandomSpecialItemDrop_ItemDataGroups[11] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[11].mDataGroupName = "Naric";
		mRandomSpecialItemDrop_ItemDataGroups[11].addItem(rNaricScale);
		mRandomSpecialItemDrop_ItemDataGroups[11].addItem(rNaricScaleFire);
		mRandomSpecialItemDrop_ItemDataGroups[11].addItem(rNaricHorn);

		//Lurtaks
		mRandomSpecialItemDrop_ItemDataGroups[12] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[12].mDataGroupName = "Lurtaks";
		mRandomSpecialItemDrop_ItemDataGroups[12].addItem(rLurtakBlubber);
		mRandomSpecialItemDrop_ItemDataGroups[12].addItem(rLurtakTongue);
		mRandomSpecialItemDrop_ItemDataGroups[12].addItem(rLurtakHorn);

		//Falhorn
		mRandomSpecialItemDrop_ItemDataGroups[13] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[13].mDataGroupName = "Falhorns";
		mRandomSpecialItemDrop_ItemDataGroups[13].addItem(rFalhornFeather);
		mRandomSpecialItemDrop_ItemDataGroups[13].addItem(rFalhornEgg);

		//Rainbird
		mRandomSpecialItemDrop_ItemDataGroups[14] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[14].mDataGroupName = "Rainbirds";
		mRandomSpecialItemDrop_ItemDataGroups[14].addItem(rRainbirdFeather);
		mRandomSpecialItemDrop_ItemDataGroups[14].addItem(rRainbirdEgg);

		//Kusmuti
		mRandomSpecialItemDrop_ItemDataGroups[15] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[15].mDataGroupName = "Kusmutis";
		mRandomSpecialItemDrop_ItemDataGroups[15].addItem(rKusmutiTongue);
		mRandomSpecialItemDrop_ItemDataGroups[15].addItem(rKusmutiHeart);

		//Lamohttel
		mRandomSpecialItemDrop_ItemDataGroups[16] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[16].mDataGroupName = "Lamotthels";
		mRandomSpecialItemDrop_ItemDataGroups[16].addItem(rLamohttelFace);
		mRandomSpecialItemDrop_ItemDataGroups[16].addItem(rLamohttelWool);

		//Goblins
		mRandomSpecialItemDrop_ItemDataGroups[17] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[17].mDataGroupName = "Goblins";
		mRandomSpecialItemDrop_ItemDataGroups[17].addItem(rGoblinEye);
		mRandomSpecialItemDrop_ItemDataGroups[17].addItem(rGoblinEar);
		mRandomSpecialItemDrop_ItemDataGroups[17].addItem(rGoblinBlood);
		mRandomSpecialItemDrop_ItemDataGroups[17].addItem(rGoblinSkin);

		//Kobold
		mRandomSpecialItemDrop_ItemDataGroups[18] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[18].mDataGroupName = "Kobolds";
		mRandomSpecialItemDrop_ItemDataGroups[18].addItem(rKoboldNose);
		mRandomSpecialItemDrop_ItemDataGroups[18].addItem(rKoboldTongue);
		mRandomSpecialItemDrop_ItemDataGroups[18].addItem(rKoboldFoot);
		mRandomSpecialItemDrop_ItemDataGroups[18].addItem(rKoboldSalts);

		//Curfien's
		mRandomSpecialItemDrop_ItemDataGroups[19] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[19].mDataGroupName = "Curfian's";
		mRandomSpecialItemDrop_ItemDataGroups[19].addItem(rCurfianSkin);
		mRandomSpecialItemDrop_ItemDataGroups[19].addItem(rCurfianSkull);
		mRandomSpecialItemDrop_ItemDataGroups[19].addItem(rCurfianSoulFragment);
		mRandomSpecialItemDrop_ItemDataGroups[19].addItem(rCurfianBone);

		//Rhagdolos
		mRandomSpecialItemDrop_ItemDataGroups[20] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[20].mDataGroupName = "Rhagdolos";
		mRandomSpecialItemDrop_ItemDataGroups[20].addItem(rRhagdolosHair);
		mRandomSpecialItemDrop_ItemDataGroups[20].addItem(rRhagdolosHorn);
		mRandomSpecialItemDrop_ItemDataGroups[20].addItem(rRhagdolosBrain);
		mRandomSpecialItemDrop_ItemDataGroups[20].addItem(rRhagdolosHide);

		//Skinrit
		mRandomSpecialItemDrop_ItemDataGroups[21] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[21].mDataGroupName = "Skinrit";
		mRandomSpecialItemDrop_ItemDataGroups[21].addItem(rSkinritBone);
		mRandomSpecialItemDrop_ItemDataGroups[21].addItem(rSkinritFin);
		mRandomSpecialItemDrop_ItemDataGroups[21].addItem(rSkinritScale);
		mRandomSpecialItemDrop_ItemDataGroups[21].addItem(rSkinritSkull);

		//Minotaurs
		mRandomSpecialItemDrop_ItemDataGroups[22] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[22].mDataGroupName = "Minotaurs";
		mRandomSpecialItemDrop_ItemDataGroups[22].addItem(rMinotaurHorn);
		mRandomSpecialItemDrop_ItemDataGroups[22].addItem(rMinotaurHoof);
		mRandomSpecialItemDrop_ItemDataGroups[22].addItem(rMinotaurFur);
		mRandomSpecialItemDrop_ItemDataGroups[22].addItem(rMinotaurSkull);

		//Trolls
		mRandomSpecialItemDrop_ItemDataGroups[23] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[23].mDataGroupName = "Trolls";
		mRandomSpecialItemDrop_ItemDataGroups[23].addItem(rTrollkynSkull);
		mRandomSpecialItemDrop_ItemDataGroups[23].addItem(rTrollkynHand);
		mRandomSpecialItemDrop_ItemDataGroups[23].addItem(rTrollkynEye);
		mRandomSpecialItemDrop_ItemDataGroups[23].addItem(rTrollkynTooth);

		//Naiads
		mRandomSpecialItemDrop_ItemDataGroups[24] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[24].mDataGroupName = "Naiads";
		mRandomSpecialItemDrop_ItemDataGroups[24].addItem(rNaiadWing);
		mRandomSpecialItemDrop_ItemDataGroups[24].addItem(rNaiadBlessing);
		mRandomSpecialItemDrop_ItemDataGroups[24].addItem(rNaiadSpirit);
		mRandomSpecialItemDrop_ItemDataGroups[24].addItem(rNaiadSkull);

		//Dead Stuff
		mRandomSpecialItemDrop_ItemDataGroups[25] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[25].mDataGroupName = "Dead Stuff";
		mRandomSpecialItemDrop_ItemDataGroups[25].addItem(rBone);
		mRandomSpecialItemDrop_ItemDataGroups[25].addItem(rBoneBewitched);
		mRandomSpecialItemDrop_ItemDataGroups[25].addItem(rBoneCursed);
		mRandomSpecialItemDrop_ItemDataGroups[25].addItem(rSkull);
		mRandomSpecialItemDrop_ItemDataGroups[25].addItem(rSkullDying);
		mRandomSpecialItemDrop_ItemDataGroups[25].addItem(rSkullFragile);

		//Elemental Salts
		mRandomSpecialItemDrop_ItemDataGroups[26] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[26].mDataGroupName = "Elemental Salts";
		mRandomSpecialItemDrop_ItemDataGroups[26].addItem(rSpiritSaltsFire);
		mRandomSpecialItemDrop_ItemDataGroups[26].addItem(rSpiritSaltsIce);
		mRandomSpecialItemDrop_ItemDataGroups[26].addItem(rSpiritSaltsEarth);
		mRandomSpecialItemDrop_ItemDataGroups[26].addItem(rSpiritSaltsDark);
		mRandomSpecialItemDrop_ItemDataGroups[26].addItem(rSpiritSaltsLight);
		mRandomSpecialItemDrop_ItemDataGroups[26].addItem(rSpiritSaltsGlowing);


		//Demons
		mRandomSpecialItemDrop_ItemDataGroups[27] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[27].mDataGroupName = "Demons";
		mRandomSpecialItemDrop_ItemDataGroups[27].addItem(rDemonWing);
		mRandomSpecialItemDrop_ItemDataGroups[27].addItem(rDemonHorn);
		mRandomSpecialItemDrop_ItemDataGroups[27].addItem(rDemonWingBlack);
		mRandomSpecialItemDrop_ItemDataGroups[27].addItem(rDemonHornBlack);

		//Hellhounds
		mRandomSpecialItemDrop_ItemDataGroups[28] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[28].mDataGroupName = "Hellhounds";
		mRandomSpecialItemDrop_ItemDataGroups[28].addItem(rHellhoundBreath);

		//Macabre
		mRandomSpecialItemDrop_ItemDataGroups[29] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[29].mDataGroupName = "Arctic Spectres";
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rGhostSoul);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rGhostBlood);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rGhostBone);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rWraithGem);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rWraithSoul);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rSpiritWalkerHeart);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rSpiritWalkerHeartLight);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rDeadknightShard);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rDeadknightSkull);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rDeadknightSoul);
		mRandomSpecialItemDrop_ItemDataGroups[29].addItem(rDeadknightHeart);

		//Felworms
		mRandomSpecialItemDrop_ItemDataGroups[30] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[30].mDataGroupName = "Felworms";
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormHide);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormHideGold);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormHideDark);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormScale);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormScaleGold);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormScaleDark);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormHornGold);
		mRandomSpecialItemDrop_ItemDataGroups[30].addItem(rFelwormHornDark);

		//HorScremmers
		mRandomSpecialItemDrop_ItemDataGroups[31] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[31].mDataGroupName = "HorScremmers";
		mRandomSpecialItemDrop_ItemDataGroups[31].addItem(rHorScremmerBone);
		mRandomSpecialItemDrop_ItemDataGroups[31].addItem(rHorScremmerDarkHeart);
		mRandomSpecialItemDrop_ItemDataGroups[31].addItem(rHorScremmerTusk);


		//Macabre
		mRandomSpecialItemDrop_ItemDataGroups[32] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[32].mDataGroupName = "Lichs";
		mRandomSpecialItemDrop_ItemDataGroups[32].addItem(rLichFang);
		mRandomSpecialItemDrop_ItemDataGroups[32].addItem(rLichBlood);
		mRandomSpecialItemDrop_ItemDataGroups[32].addItem(rLichSkull);
		mRandomSpecialItemDrop_ItemDataGroups[32].addItem(rLichSpirit);
		mRandomSpecialItemDrop_ItemDataGroups[32].addItem(rVampireBlood);
		mRandomSpecialItemDrop_ItemDataGroups[32].addItem(rVampireBone);

		//Sinrock Territory
		mRandomSpecialItemDrop_ItemDataGroups[33] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[33].mDataGroupName = "Sinrock Monsters";
		mRandomSpecialItemDrop_ItemDataGroups[33].addItem(rBaneShard);
		mRandomSpecialItemDrop_ItemDataGroups[33].addItem(rBaneCrystal);
		mRandomSpecialItemDrop_ItemDataGroups[33].addItem(rBaneRock);

		//Fungus Bog
		mRandomSpecialItemDrop_ItemDataGroups[34] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[34].mDataGroupName = "Pincake";
		mRandomSpecialItemDrop_ItemDataGroups[34].addItem(rPincakeMushroom);

		//Grintel
		mRandomSpecialItemDrop_ItemDataGroups[35] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[35].mDataGroupName = "Grintels";
		mRandomSpecialItemDrop_ItemDataGroups[35].addItem(rGrintelHeart);
		mRandomSpecialItemDrop_ItemDataGroups[35].addItem(rGrintelMysticBone);


		//Lyncs
		mRandomSpecialItemDrop_ItemDataGroups[36] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[36].mDataGroupName = "Lyncs";
		mRandomSpecialItemDrop_ItemDataGroups[36].addItem(rLyncSkull);
		mRandomSpecialItemDrop_ItemDataGroups[36].addItem(rLyncWing);
		mRandomSpecialItemDrop_ItemDataGroups[36].addItem(rEyeOfApion);
		mRandomSpecialItemDrop_ItemDataGroups[36].addItem(rApionTentacle);

		//Serphini
		mRandomSpecialItemDrop_ItemDataGroups[37] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[37].mDataGroupName = "Serphini";
		mRandomSpecialItemDrop_ItemDataGroups[37].addItem(rSerphiniScale);
		mRandomSpecialItemDrop_ItemDataGroups[37].addItem(rSerphiniScaleFire);
		mRandomSpecialItemDrop_ItemDataGroups[37].addItem(rSerphiniScaleIce);
		mRandomSpecialItemDrop_ItemDataGroups[37].addItem(rSerphiniScaleDark);
		mRandomSpecialItemDrop_ItemDataGroups[37].addItem(rSerphiniScaleLight);

		//Thalope
		mRandomSpecialItemDrop_ItemDataGroups[38] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[38].mDataGroupName = "Thalope";
		mRandomSpecialItemDrop_ItemDataGroups[38].addItem(rThalopeHorn);

		//Toisen
		mRandomSpecialItemDrop_ItemDataGroups[39] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[39].mDataGroupName = "Toisen";
		mRandomSpecialItemDrop_ItemDataGroups[39].addItem(rToisenShell);
		mRandomSpecialItemDrop_ItemDataGroups[39].addItem(rToisenHorn);

		//Hirn
		mRandomSpecialItemDrop_ItemDataGroups[40] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[40].mDataGroupName = "Hirns";
		mRandomSpecialItemDrop_ItemDataGroups[40].addItem(rHirnScale);
		mRandomSpecialItemDrop_ItemDataGroups[40].addItem(rHirnScaleDull);
		mRandomSpecialItemDrop_ItemDataGroups[40].addItem(rHirnScaleTropical);
		mRandomSpecialItemDrop_ItemDataGroups[40].addItem(rHirnHorn);

		//Orijaw
		mRandomSpecialItemDrop_ItemDataGroups[41] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[41].mDataGroupName = "Orijaw";
		mRandomSpecialItemDrop_ItemDataGroups[41].addItem(rOrijawTooth);
		mRandomSpecialItemDrop_ItemDataGroups[41].addItem(rOrijawTongue);

		//Balhounds
		mRandomSpecialItemDrop_ItemDataGroups[42] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[42].mDataGroupName = "Balhounds";
		mRandomSpecialItemDrop_ItemDataGroups[42].addItem(rBalhoundHorn);
		mRandomSpecialItemDrop_ItemDataGroups[42].addItem(rBalhoundHeart);

		//Unigriff
		mRandomSpecialItemDrop_ItemDataGroups[43] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[43].mDataGroupName = "Unigriff";
		mRandomSpecialItemDrop_ItemDataGroups[43].addItem(rUnigriffWing);
		mRandomSpecialItemDrop_ItemDataGroups[43].addItem(rUnigriffHorn);

		//Manticore
		mRandomSpecialItemDrop_ItemDataGroups[44] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[44].mDataGroupName = "Manticore";
		mRandomSpecialItemDrop_ItemDataGroups[44].addItem(rManticoreHorn);

		//Honoriut
		mRandomSpecialItemDrop_ItemDataGroups[45] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[45].mDataGroupName = "Honoriut";
		mRandomSpecialItemDrop_ItemDataGroups[45].addItem(rHonoriutTooth);
		mRandomSpecialItemDrop_ItemDataGroups[45].addItem(rHonoriutHorn);

		//Klhon Bards
		mRandomSpecialItemDrop_ItemDataGroups[46] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[46].mDataGroupName = "Klhon Bards";
		mRandomSpecialItemDrop_ItemDataGroups[46].addItem(rKlhonBard_Pipe);
		mRandomSpecialItemDrop_ItemDataGroups[46].addItem(rKlhonBard_Jaw);

		//Sattaricus
		mRandomSpecialItemDrop_ItemDataGroups[47] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[47].mDataGroupName = "Sattaricus";
		mRandomSpecialItemDrop_ItemDataGroups[47].addItem(rSattaricusBlade);
		mRandomSpecialItemDrop_ItemDataGroups[47].addItem(rSattaricusGel);

		//Pulpyt
		mRandomSpecialItemDrop_ItemDataGroups[48] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[48].mDataGroupName = "Pulpyt";
		mRandomSpecialItemDrop_ItemDataGroups[48].addItem(rPulpytSap);
		mRandomSpecialItemDrop_ItemDataGroups[48].addItem(rPulpytTalon);

		//Florun
		mRandomSpecialItemDrop_ItemDataGroups[49] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[49].mDataGroupName = "Florun";
		mRandomSpecialItemDrop_ItemDataGroups[49].addItem(rFlorunPetalFire);
		mRandomSpecialItemDrop_ItemDataGroups[49].addItem(rFlorunPetalIce);
		mRandomSpecialItemDrop_ItemDataGroups[49].addItem(rFlorunPetalEarth);
		mRandomSpecialItemDrop_ItemDataGroups[49].addItem(rFlorunFirePollen);
		mRandomSpecialItemDrop_ItemDataGroups[49].addItem(rFlorunIcePollen);
		mRandomSpecialItemDrop_ItemDataGroups[49].addItem(rFlorunEarthPollen);

		//Mangrove
		mRandomSpecialItemDrop_ItemDataGroups[50] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[50].mDataGroupName = "Mangrove";
		mRandomSpecialItemDrop_ItemDataGroups[50].addItem(rTreefoxEar);
		mRandomSpecialItemDrop_ItemDataGroups[50].addItem(rTreefoxSkull);
		mRandomSpecialItemDrop_ItemDataGroups[50].addItem(rMutantBone);
		mRandomSpecialItemDrop_ItemDataGroups[50].addItem(rMutantGoo);

		//Wine Wolf
		mRandomSpecialItemDrop_ItemDataGroups[51] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[51].mDataGroupName = "Wine Wolf";
		mRandomSpecialItemDrop_ItemDataGroups[51].addItem(rWineWolf_Fang);

		//Desert
		mRandomSpecialItemDrop_ItemDataGroups[52] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[52].mDataGroupName = "Desert Drops";
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rSandcrawler_Scale);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rSandcrawler_Horn);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rDesertWorm_Guts);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rSandCreeper_Dust);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rCamelHoof);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rCamelHump);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rCactusSap);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rCactusSpike);
		mRandomSpecialItemDrop_ItemDataGroups[52].addItem(rSandHopperTail);

		//Snow
		mRandomSpecialItemDrop_ItemDataGroups[53] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[53].mDataGroupName = "Snow Drops";
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rSnowball);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rYetiSkull);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rYetiGem);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rYetiClaw);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rSnowTrawlerSkull);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rSnowTrawlerHair);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rIceShard);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rFrostSpawn_Wing);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rFrostSpawn_Heart);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rIceDemonJaw);
		mRandomSpecialItemDrop_ItemDataGroups[53].addItem(rIceDemonClaw);

		//Wyvern
		mRandomSpecialItemDrop_ItemDataGroups[54] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[54].mDataGroupName = "Wyvern's";
		mRandomSpecialItemDrop_ItemDataGroups[54].addItem(rWyvernWingGreen);
		mRandomSpecialItemDrop_ItemDataGroups[54].addItem(rWyvernWingDark);
		mRandomSpecialItemDrop_ItemDataGroups[54].addItem(rWyvernWingLight);
		mRandomSpecialItemDrop_ItemDataGroups[54].addItem(rWyvernWingBlood);
		mRandomSpecialItemDrop_ItemDataGroups[54].addItem(rHypocronBeak);
		mRandomSpecialItemDrop_ItemDataGroups[54].addItem(rHypocronSting);

		//Dragons
		mRandomSpecialItemDrop_ItemDataGroups[55] = new cRandomSpecialItemDrop_ItemDataGroup();
		mRandomSpecialItemDrop_ItemDataGroups[55].mDataGroupName = "Dragons";
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonHorn);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonScaleFire);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonScaleIce);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonScaleEarth);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonScaleDark);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonScaleLight);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonScaleGold);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rDragonMoltenCore);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rValchistHorn);
		mRandomSpecialItemDrop_ItemDataGroups[55].addItem(rValchistHeart);
	}




	//I don't expect you to make modifications to this function
	//
	//A function to fetch extended ItemData - Such as Diplsay Name and Item Type.
	public override cItemDataExtension GetItemCustomData (cItemData inItemData)
	{
		return GetItemCustomData (inItemData.mEditorID);
	}





	//I don't expect you to make modifications to this function
	//
	//A function to fetch extended ItemData - Such as Diplsay Name and Item Type.
	public override cItemDataExtension GetItemCustomData (int inID)
	{
		//Create an Extension
		cItemDataExtension lItemExtension = new cItemDataExtension ();

		//Populate it with the Custom Data
		string[] lResults = (string[])DataTables.GetUnitData ("AW_Items", inID);

		//Assign the values we extracted to the ItemExtension
		lItemExtension.mItemType = lResults [mIndexer_AW_Items_Type];
		lItemExtension.mDisplayName = lResults [mIndexer_AW_Items_DipslayName];
		lItemExtension.mCraftable = int.Parse(lResults [mIndexer_AW_Items_Craftable]);
		// float.Parse uses the invariant culture here, so a value like 1.5 reads the same on a
		// machine that uses a comma as the decimal separator.
		lItemExtension.mSellMod = float.Parse(lResults [mIndexer_AW_Items_SellMod], System.Globalization.CultureInfo.InvariantCulture);
		lItemExtension.mSpawnMin = int.Parse(lResults [mIndexer_AW_Items_Spawn_Min]);
		lItemExtension.mSpawnMax = int.Parse(lResults [mIndexer_AW_Items_Spawn_Max]);


		//Check if we got some Custom Data
		if (lItemExtension.mRatings == null)
		{
			lItemExtension.mRatings = new Dictionary<string, string> ();
		}

		//Check if this Item has stuff to add to the Dictionary
		if (lResults.Length > mSQLIndexIgnore)
		{
			for (int i = mSQLIndexIgnore; i < lResults.Length; i += 2)
			{
				//Simply add this data to a Dictionary
				lItemExtension.mRatings [lResults [i]] = lResults [i + 1];
			}
		}

		//Return the item extension we generated
		return lItemExtension;
	}





	//I don't expect you to make modifications to this function
	//
	//This method must be overridden to retrieve the correct item we're looking for. Only with the Special Item Drops Group.
	public override cItemData GetRandomSpecialItemDrop(ref cItemDataGroupConfigData_CharacterGUID_List inSnapshot, bool inUnique)
	{
		//All the assignables configured for this Named Groups Guid
		cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] lSpecOnes = null;

		//This is the index we need to use later to toggle if this item's default values if we've been asked to do so. We only care if they want a unique online spawn.
		int lFoundIndex = -1;
		
		//Get all the entries for the uid from the group, then set the output. // if were incharge of unique-ness, then don't give it back.
		for (int luid = 0; luid < inSnapshot.mUCD.Count; luid++)
		{
			if (inSnapshot.mUCD[luid].Value.mGroupChosen <= mRandomSpecialItemDrop_ItemDataGroups.Length)
			{
				//Get all the configured items for this Item Drop Group
				lSpecOnes = inSnapshot.mUCD[luid].Value.GetAssignedItems;

				//If Unique items are required
				if (inUnique)
				{
					//Only return unique names
					for (int test = 0; test < lSpecOnes.Length; test++)
					{
						if (!IsOnSnapShot(inSnapshot, lSpecOnes[test].mItemEditorID, lSpecOnes[test].mEditorDataGUID))
						{
							lFoundIndex = test;
							break;
						}
					}
				}
				else
				{
					//Wait for eny entry
					lFoundIndex = 0;
				}

				//Return the Item EditorID of any?
				if (lFoundIndex != -1)
				{
					//Save a copy of what we currently have.
					cItemDataGroupConfigData_CharacterGUID_List lSnapShotCopy = new cItemDataGroupConfigData_CharacterGUID_List();
					cItemDataGroupConfigData_CharacterGUID lUIDCopy = new cItemDataGroupConfigData_CharacterGUID();

					for (int lcopy = 0; lcopy < inSnapshot.mUCD.Count; lcopy++)
					{
						lUIDCopy = new cItemDataGroupConfigData_CharacterGUID();
						//Dafault these values
						lUIDCopy.mUCD.mDefaultValueNameString = inSnapshot.mUCD[lcopy].Value.mDefaultValueNameString;
						lUIDCopy.mUCD.mGroupChosen = inSnapshot.mUCD[lcopy].Value.mGroupChosen;
						lUIDCopy.mDefaultProvided = inSnapshot.mUCD[lcopy].Value.mDefaultProvided;
						lUIDCopy.mDefaultValue = inSnapshot.mUCD[lcopy].Value;

						//Populate the lUIDItemAssignments with our Saved values.
						lUIDCopy.mUCD.mQuantityMin = inSnapshot.mUCD[lcopy].Value.mQuantityMin;
						lUIDCopy.mUCD.mQuantityMax = inSnapshot.mUCD[lcopy].Value.mQuantityMax;
						lUIDCopy.mUCD.mGroupNameString_1 = inSnapshot.mUCD[lcopy].Value.mGroupNameString_1;
						lUIDCopy.mUCD.mGroupNameString_2 = inSnapshot.mUCD[lcopy].Value.mGroupNameString_2;
						lUIDCopy.mUCD.mGroupNameString_3 = inSnapshot.mUCD[lcopy].Value.mGroupNameString_3;
						lUIDCopy.mUCD.mGroupNameString_4 = inSnapshot.mUCD[lcopy].Value.mGroupNameString_4;

						//Copy our fake drops.
						lUIDCopy.mUCD.mItemAssignments = new cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[lSpecOnes.Length];
						lUIDCopy.mUCD.mItemAssignments[0] = new cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID(lSpecOnes);

						//And then add that to our Copy Snapshot.
						lSnapShotCopy.mUCD.Add(lUIDCopy);
					}

					//Create a ScriptableObject out of this Entity? Serialize the entity so we don't override it later.
					cDBItemScriptableObject_GUIDToItemDataConverter lCastedEntry = ScriptableObject.CreateInstance("cDBItemScriptableObject_GUIDToItemDataConverter") as cDBItemScriptableObject_GUIDToItemDataConverter;
					
					//Format Our Scriptable Object for Conversion use.
					lCastedEntry.mFromItemData = null;
					lCastedEntry.mToItemData = null;
					lCastedEntry.mConversionEndPoints = null;
					lCastedEntry.mFromItemDataEditorID = lSpecOnes[lFoundIndex].mEditorDataGUID;
					lCastedEntry.mToItemDataEditorID = lSpecOnes[lFoundIndex].mItemEditorID;
					lCastedEntry.mConversionSnapShotRef = EncodeSnapShot(lSnapShotCopy);
					lCastedEntry.mConversionIconSnapShot = lSpecOnes[lFoundIndex].mIconOverride;

					return lCastedEntry;
				}
			}
		}
		

		
		//Update the provided one with the Default values we selected. ~ This makes it so that every time you get an item of this type from this container, it will return the same item instead of a new one, if you've provided that flag.
		if (lFoundIndex != -1)
			ReturnPersonalItemDefault(ref inSnapshot, lFoundIndex);


		//We return this, if no item is found from the provided ItemGroupsList assignements.... you're fucked.
		return rEmptyItem;
	}



	//I don't expect you to make modifications to this function
	//
	// Private Function to allow the Default Values
	void ReturnPersonalItemDefault(ref cItemDataGroupConfigData_CharacterGUID_List inSnap, int inFoundIndex)
	{
		cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] lSpecOnes = new cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[1];

		for (int luid = 0; luid < inSnap.mUCD.Count; luid++)
		{
			if (inSnap.mUCD[luid].Value.mDefaultValueNameString == null)
				return;

			//Only update default entries if we have overQuantity Provided
			if (inSnap.mUCD[luid].Value.mDefaultProvided)
			{
				//Snapshot all of the default values
				lSpecOnes[0] = new cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID(
					inSnap.mUCD[luid].Value.mGroupNameString_1,
					inSnap.mUCD[luid].Value.mGroupNameString_2,
					inSnap.mUCD[luid].Value.mGroupNameString_3,
					inSnap.mUCD[luid].Value.mGroupNameString_4,
					inSnap.mUCD[luid].Value.mQuantityMin,
					inSnap.mUCD[luid].Value.mQuantityMax,
					inSnap.mUCD[luid].Value.mItemAssignments[inFoundIndex].mItemEditorID,
					inSnap.mUCD[luid].Value.mItemAssignments[inFoundIndex].mEditorDataGUID,
					inSnap.mUCD[luid].Value.mItemAssignments[inFoundIndex].mEditorID,
					ref inSnap.mUCD[luid].Value.mItemAssignments[inFoundIndex].mIconOverride
				);
				

				//Replace the default value with this default value
				inSnap.mUCD[luid].Value.Update(inSnap.mUCD[luid]);

				for (int i = 0; i < mRandomSpecialItemDrop_ItemDataGroups.Length; i++)
				{
					mRandomSpecialItemDrop_ItemDataGroups[i].SetItemAssign_Set(lSpecOnes);
				}
			}
		}
	}




	//I don't expect you to make modifications to this function
	//
	//Fetch a default item from the special item drop pool.
	public override cItemData GetDefaultSpecialItemDropItem(int inSetID)
	{
		switch (inSetID)
		{
			//TQ Default item drops
			case 0: 
				return rAshwickWharf_DefaultEventItemDrop;
			case 1: 
				return rTq_Iceburg_DefaultEventItemDrop;
			case 2: 
				return rTq_DarksewersDefaultEventItemDrop;
			case 3: 
				return rTq_BandruffHillsDefaultEventItemDrop;
			case 4: 
				return rTq_ForestryDefaultEventItemDrop;
			case 5: 
				return rTq_FungusBogDefaultEventItemDrop;
			case 6: 
				return rTq_ElmForestDefaultEventItemDrop;
			case 7: 
				return rTq_HalstormDefaultEventItemDrop;
			case 8: 
				return rTq_FallenDefaultEventItemDrop;
			case 9: 
				return rTq_ShadowForgeDefaultEventItemDrop;
			case 10: 
				return rTq_DamnedDefaultEventItemDrop;
			case 11: 
				return rTq_OopDefaultEventItemDrop;
			case 12: 
				return rTq_MangroveDefaultEventItemDrop;
			case 13: 
				return rTq_HighlandsDefaultEventItemDrop;
			case 14: 
				return rTq_AridPlainsDefaultEventItemDrop;
			case 15: 
				return rTq_VarasantDefaultEventItemDrop;
		}

		//We return this, if no item is found from the provided ItemGroupsList assignements.... you're fucked.
		return rEmptyItem;
	}

}
