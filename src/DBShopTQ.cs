/*
 * Builds the shop catalogue. The constructor stores the object in DBShop's static mInstance.
 * loadDatabase first calls DBShop.setArraySize, then runs 58 blocks. Each block calls cr, keeps
 * the result in one of this class's public static fields, and then stocks that shop with addItem
 * calls that take static item fields of DBItemTQ. A single local, s, is passed by reference into
 * every cr call, and the rule assignments and addItem lines after each call act on it. The method
 * reads DBItemTQ and DBQuestTQ statics, so those must hold their values before it runs, and it
 * ends by logging mTotal.
 */
using UnityEngine;

/// <summary>
/// Derives from DBShop and overrides loadDatabase. Every field is static, so one loadDatabase call
/// sets values that all instances and callers share.
/// </summary>
public class DBShopTQ : DBShop 
{

    /// <summary>
    /// Every field below is a public static reference and stays null until loadDatabase assigns it.
    /// Each one is assigned once per loadDatabase call, from the value cr returns. Within this
    /// Ashwick group the declaration order differs from the build order: Foddy, Jospeth, Henroth,
    /// AMourey and then Jimeah are built in that order.
    /// </summary>
    public static cShopData rShop_Ashwick_AMourey_ArmourShop;
    public static cShopData rShop_Ashwick_Foddy_Kitchen;
    public static cShopData rShop_Ashwick_Henroth_WeaponShop;
    public static cShopData rShop_Ashwick_Jospeth_CreatureShop;
    public static cShopData rShop_Ashwick_WizardessJimeah_Alchemy;

    /// <summary>
    /// The Firlun fields are built in the reverse of this declaration order: FishyTim first and
    /// Rilleno last.
    /// </summary>
    public static cShopData rShop_Firlun_Rilleno_MagicWeaving;
    public static cShopData rShop_Firlun_Hoppson_Blacksmith;
    public static cShopData rShop_Firlun_Milland_ArmourShop;
    public static cShopData rShop_Firlun_FishyTim_FishMerchant;
    public static cShopData rShop_Firlun_Coswin_Carpenter;

    /// <summary>
    /// The Elmson group of five. rElmson_Vlendo is the one shop in loadDatabase that gets a quest
    /// lock.
    /// </summary>
    public static cShopData rElmson_GemmyLeGem;
    public static cShopData rElmson_Winholo;
    public static cShopData rElmson_Pleon;
    public static cShopData rElmson_Mitten;
    public static cShopData rElmson_Vlendo;

    /// <summary>
    /// The nine Rhunden shops, built in the same order as they are declared here.
    /// </summary>
    public static cShopData rRhunden_SeasonySam;
    public static cShopData rRhunden_Troutman;
    public static cShopData rRhunden_Thenoth;
    public static cShopData rRhunden_Firsteph;
    public static cShopData rRhunden_Dlemnir;
    public static cShopData rRhunden_Chemson;
    public static cShopData rRhunden_Jheniver;
    public static cShopData rRhunden_Poudlah;
    public static cShopData rRhunden_Girello;

    /// <summary>
    /// Eight Holdune shops. The ninth Holdune field, rHoldune_Mundurl, is declared and built apart
    /// from these.
    /// </summary>
    public static cShopData rHoldune_HotJohn;
    public static cShopData rHoldune_Pepyun;
    public static cShopData rHoldune_Dlenfin;
    public static cShopData rHoldune_Slahsh;
    public static cShopData rHoldune_Domyu;
    public static cShopData rHoldune_Yarrrn;
    public static cShopData rHoldune_Blossun;
    public static cShopData rHoldune_Cradley;

    /// <summary>
    /// The Lorwyck group of ten fields, plus the library field below it, which is built last among
    /// the Lorwyck shops.
    /// </summary>
    public static cShopData rLorwyck_FeastMaker;
    public static cShopData rLorwyck_SheechanFisher;
    public static cShopData rLorwyck_Flelsin;
    public static cShopData rLorwyck_Werline;
    public static cShopData rLorwyck_Onnagr;
    public static cShopData rLorwyck_Juntilf;
    public static cShopData rLorwyck_Drengal;
    public static cShopData rLorwyck_Quen;
    public static cShopData rLorwyck_Lendry;
    public static cShopData rLorwyck_Ilsul;
    public static cShopData rShop_LorwyckLibrary;

    /// <summary>
    /// The six Coulstell shops, built after the library and before rHoldune_Mundurl.
    /// </summary>
    public static cShopData rCoulstell_Ressem;
    public static cShopData rCoulstell_Wetfish;
    public static cShopData rCoulstell_Dhortu;
    public static cShopData rCoulstell_Tranglin;
    public static cShopData rCoulstell_Nmolm;
    public static cShopData rCoulstell_Feelidne;

    /// <summary>
    /// Declared away from the other Holdune fields and built only after every Coulstell shop, just
    /// ahead of the Rogue set.
    /// </summary>
    public static cShopData rHoldune_Mundurl;

    /// <summary>
    /// Several Rogue stocks repeat town lists. rRogue_MagicWeave matches rRhunden_Girello item for
    /// item, and rRogue_Armour matches rLorwyck_Onnagr. rRogue_Jewel is rRhunden_Jheniver's seven
    /// items plus Crystal_M and Crystal_L.
    /// </summary>
    public static cShopData rRogue_Alchemy;
    public static cShopData rRogue_Cooking;
    public static cShopData rRogue_Weapon;
    public static cShopData rRogue_Armour;
    public static cShopData rRogue_Jewel;
    public static cShopData rRogue_MagicWeave;
    public static cShopData rRogue_BlackSmith;
    public static cShopData rRogue_CreatureShop;

    /// <summary>
    /// A later construction overwrites the stored reference, so mInstance holds the most recently
    /// built DBShopTQ. The constructor does not call loadDatabase, so the shop fields stay null
    /// until that is called separately.
    /// </summary>
    public DBShopTQ()
    {
        DBShop.mInstance = this;
    }

    /// <summary>
    /// Reassigns all 58 static shop fields on every call, so a second call replaces the objects
    /// those fields held before. Blocks run strictly top to bottom, and each block ends where the
    /// next cr call begins.
    /// </summary>
    public override void loadDatabase()
    {
        // Called before the first cr call. The 101 passed here is larger than the 58 cr calls that
        // follow in this method.
        DBShop.setArraySize(101);
        // s starts as null and is passed by reference to every cr call. Each addItem and rule line
        // acts on whatever s holds after the nearest cr call above it. Moving a line across a cr
        // call therefore moves that item or rule to a different shop, and an addItem placed above
        // the first cr call would be called on null.
        cShopData s = null;

        // In every block, the second argument to cr equals the number of addItem calls that follow
        // it. Here it is 6, for Water through BreadRoll_S. Keeping that match when editing a block
        // keeps this method's pattern.
        rShop_Ashwick_Foddy_Kitchen = cr(ref s, 6);
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rApple);
        s.addItem(DBItemTQ.rPotato);
        s.addItem(DBItemTQ.rCarrot);
        s.addItem(DBItemTQ.rCabbage);
        s.addItem(DBItemTQ.rBreadRoll_S);

        // Two addItem lines, so 2. The same Bait_S and SnareTrap_S appear again in the larger
        // rRogue_CreatureShop list.
        rShop_Ashwick_Jospeth_CreatureShop = cr(ref s, 2);
        s.addItem(DBItemTQ.rCreature_Bait_S);
        s.addItem(DBItemTQ.rCreature_SnareTrap_S);

        // Fifteen addItem lines follow, WoodenArrow through Iron_ShortSword, matching the 15
        // passed here.
        rShop_Ashwick_Henroth_WeaponShop = cr(ref s, 15);
        s.addItem(DBItemTQ.rWoodenArrow);
        s.addItem(DBItemTQ.rIron_LongHammer);
        s.addItem(DBItemTQ.rIron_Hatchet);
        s.addItem(DBItemTQ.rIron_Mace);
        s.addItem(DBItemTQ.rIron_Sword);
        s.addItem(DBItemTQ.rIron_Estoc);
        s.addItem(DBItemTQ.rIron_SpikedMace);
        s.addItem(DBItemTQ.rIron_LongCleaver);
        s.addItem(DBItemTQ.rIron_BroadAxe);
        s.addItem(DBItemTQ.rIron_BastardSword);
        s.addItem(DBItemTQ.rIron_Pole);
        s.addItem(DBItemTQ.rIron_Spear);
        s.addItem(DBItemTQ.rIron_Sword);
        s.addItem(DBItemTQ.rIron_Dagger);
        s.addItem(DBItemTQ.rIron_ShortSword);

        // At 22, this is the largest count in the method. It covers six WoodPlated or Wood pieces
        // paired with six Iron pieces (12), six Snakeskin pieces and four Cotton pieces: 12 + 6 +
        // 4 = 22.
        rShop_Ashwick_AMourey_ArmourShop = cr(ref s, 22);
        s.addItem(DBItemTQ.rWood_helm);
        s.addItem(DBItemTQ.rIron_HalfHelm);
        s.addItem(DBItemTQ.rWoodPlated_Brigandine);
        s.addItem(DBItemTQ.rIron_Mail);
        s.addItem(DBItemTQ.rWoodPlated_Bracers);
        s.addItem(DBItemTQ.rIron_Bracers);
        s.addItem(DBItemTQ.rWoodPlated_Gloves);
        s.addItem(DBItemTQ.rIron_Gloves);
        s.addItem(DBItemTQ.rWoodPlated_Schynbald);
        s.addItem(DBItemTQ.rIron_Schynbalds);
        s.addItem(DBItemTQ.rWoodPlated_Shoes);
        s.addItem(DBItemTQ.rIron_TippedShoes);
        s.addItem(DBItemTQ.rSnakeskin_Cap);
        s.addItem(DBItemTQ.rSnakeskin_Jacket);
        s.addItem(DBItemTQ.rSnakeskin_Bracers);
        s.addItem(DBItemTQ.rSnakeskin_Gloves);
        s.addItem(DBItemTQ.rSnakeskin_Leggings);
        s.addItem(DBItemTQ.rSnakeskin_Shoes);
        s.addItem(DBItemTQ.rCotton_Wraps);
        s.addItem(DBItemTQ.rCotton_Gloves);
        s.addItem(DBItemTQ.rCotton_Shorts);
        s.addItem(DBItemTQ.rCotton_Boots);

        // Four items, so 4. rHealth_S and rBandage_S here come back later in every alchemy-style
        // list, such as Chemson, Cradley and the Rogue set.
        rShop_Ashwick_WizardessJimeah_Alchemy = cr(ref s, 4);
        s.addItem(DBItemTQ.rHealth_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_S);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_S);
        s.addItem(DBItemTQ.rBandage_S);

        // The first shop to enable the found-item rule. Counted as 4: two fishing rods and two
        // baits.
        rShop_Firlun_FishyTim_FishMerchant = cr(ref s, 4);
        // The flag is written through the field just assigned rather than through s, while the
        // four addItem lines below still go through s. In every later block the flag is set
        // through s, right after cr and before any item is added.
        rShop_Firlun_FishyTim_FishMerchant.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rFishingRod_Basic);
        s.addItem(DBItemTQ.rFishingRod_Elm);
        s.addItem(DBItemTQ.rFishingBait_Bread);
        s.addItem(DBItemTQ.rFishingBait_Worm);

        // Twelve items. rHealth_S comes first, followed by bows, arrows, bolts and wooden gear.
        rShop_Firlun_Coswin_Carpenter = cr(ref s, 12);
        s.addItem(DBItemTQ.rHealth_S);
        s.addItem(DBItemTQ.rCrudeWood_ShortBow);
        s.addItem(DBItemTQ.rOak_ShortBow);
        s.addItem(DBItemTQ.rOak_CrossBow);
        s.addItem(DBItemTQ.rWood_CrossBow);
        s.addItem(DBItemTQ.rWoodenArrow);
        s.addItem(DBItemTQ.rCrossbowBolt_Wooden);
        s.addItem(DBItemTQ.rWood_Plank);
        s.addItem(DBItemTQ.rWood_KiteShield);
        s.addItem(DBItemTQ.rWood_LongCleaver);
        s.addItem(DBItemTQ.rWood_HeavyClub);
        s.addItem(DBItemTQ.rWood_InfusedWand);

        // An Iron plate set followed by a Snakeskin set, six pieces each, giving the 12 passed
        // here.
        rShop_Firlun_Milland_ArmourShop = cr(ref s, 12);
        s.addItem(DBItemTQ.rIron_Barbute);
        s.addItem(DBItemTQ.rIron_Hauberk);
        s.addItem(DBItemTQ.rIron_Vambraces);
        s.addItem(DBItemTQ.rIron_PlateGauntlets);
        s.addItem(DBItemTQ.rIron_Greaves);
        s.addItem(DBItemTQ.rIron_Sabatons);
        s.addItem(DBItemTQ.rSnakeskin_Hood);
        s.addItem(DBItemTQ.rSnakeskin_StuddedJacket);
        s.addItem(DBItemTQ.rSnakeskin_StuddedBracrers);
        s.addItem(DBItemTQ.rSnakeskin_StuddedGloves);
        s.addItem(DBItemTQ.rSnakeskin_StuddedLeggings);
        s.addItem(DBItemTQ.rSnakeskin_Boots);

        // Two pickaxes with the found-item rule. The same pair, with the same rule, is repeated
        // for rRhunden_Thenoth and rHoldune_Dlenfin.
        rShop_Firlun_Hoppson_Blacksmith = cr(ref s, 2);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rPickaxe);
        s.addItem(DBItemTQ.rPickaxe_Magic);

        // Ten items: two MagicWeaving linens, two wooden casting items and six Silk pieces, so 2 +
        // 2 + 6 = 10.
        rShop_Firlun_Rilleno_MagicWeaving = cr(ref s, 10);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_S);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_M);
        s.addItem(DBItemTQ.rWood_Wand);
        s.addItem(DBItemTQ.rWood_MidStaff);
        s.addItem(DBItemTQ.rSilk_Hat);
        s.addItem(DBItemTQ.rSilk_Vest);
        s.addItem(DBItemTQ.rSilk_Bracelets);
        s.addItem(DBItemTQ.rSilk_Gloves);
        s.addItem(DBItemTQ.rSilk_Shorts);
        s.addItem(DBItemTQ.rSilk_Shoes);

        // Four items: two crystal shards, a necklace and a ring.
        rElmson_GemmyLeGem = cr(ref s, 4);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_S);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_M);
        s.addItem(DBItemTQ.rSnakeSkin_Necklace);
        s.addItem(DBItemTQ.rIron_Ring);

        // Seventeen items: two consumables, three shields or protectors, six SteelChain pieces and
        // six Steel pieces, so 2 + 3 + 6 + 6 = 17.
        rElmson_Winholo = cr(ref s, 17);
        s.addItem(DBItemTQ.rLegTrap_S);
        s.addItem(DBItemTQ.rArrowBurst_S);
        s.addItem(DBItemTQ.rSnakeSkin_Protector);
        s.addItem(DBItemTQ.rIron_HeaterShield);
        s.addItem(DBItemTQ.rIron_GreatShield);
        s.addItem(DBItemTQ.rSteelChain_Hood);
        s.addItem(DBItemTQ.rSteelChain_Jacket);
        s.addItem(DBItemTQ.rSteelChain_Bracers);
        s.addItem(DBItemTQ.rSteelChain_Gloves);
        s.addItem(DBItemTQ.rSteelChain_Leggings);
        s.addItem(DBItemTQ.rSteelChain_Boots);
        s.addItem(DBItemTQ.rSteel_Helm);
        s.addItem(DBItemTQ.rSteel_Hauberk);
        s.addItem(DBItemTQ.rSteel_Rerebraces);
        s.addItem(DBItemTQ.rSteel_Gauntlets);
        s.addItem(DBItemTQ.rSteel_Chausses);
        s.addItem(DBItemTQ.rSteel_PlatedShoes);

        // Five items with the found-item rule. These are FishyTim's four items, baits listed
        // first, plus rFishingRod_Lucky.
        rElmson_Pleon = cr(ref s, 5);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rFishingBait_Bread);
        s.addItem(DBItemTQ.rFishingBait_Worm);
        s.addItem(DBItemTQ.rFishingRod_Basic);
        s.addItem(DBItemTQ.rFishingRod_Elm);
        s.addItem(DBItemTQ.rFishingRod_Lucky);

        // Fifteen weapons: melee iron pieces first, then a staff, a wand, a rondel and five oak
        // bows and crossbows.
        rElmson_Mitten = cr(ref s, 15);
        s.addItem(DBItemTQ.rIron_ArmingSword);
        s.addItem(DBItemTQ.rIron_HeavyClaymore);
        s.addItem(DBItemTQ.rIron_DoubleAxe);
        s.addItem(DBItemTQ.rIron_DaneAxe);
        s.addItem(DBItemTQ.rIron_Lance);
        s.addItem(DBItemTQ.rIron_Flail);
        s.addItem(DBItemTQ.rIron_HeavyClub);
        s.addItem(DBItemTQ.rOak_Staff);
        s.addItem(DBItemTQ.rElm_Wand);
        s.addItem(DBItemTQ.rIron_Rondel);
        s.addItem(DBItemTQ.rOak_LightBow);
        s.addItem(DBItemTQ.rOak_RecurveBow);
        s.addItem(DBItemTQ.rOak_FortifiedBow);
        s.addItem(DBItemTQ.rOak_HeavyCrossBow);
        s.addItem(DBItemTQ.rOak_GreatCrossBow);

        // The only block that gets a quest lock. The quest is read from DBQuestTQ.rElmson_Vlendo
        // at this moment. If that static is not yet assigned, the null it holds is what gets
        // stored here.
        rElmson_Vlendo = cr(ref s, 13);
        s.mShopRule_LockedBehindQuestAt = DBQuestTQ.rElmson_Vlendo;
        // The quest reference and this value are set together on the same shop, before its
        // thirteen items are added.
        s.mShopRule_LockedBehindQuestAt_Value = 1;
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rHealth_S);
        s.addItem(DBItemTQ.rHealth_M);
        s.addItem(DBItemTQ.rMana_S);
        s.addItem(DBItemTQ.rWoodenArrow);
        s.addItem(DBItemTQ.rElmArrow);
        s.addItem(DBItemTQ.rCrossbowBolt_Wooden);
        s.addItem(DBItemTQ.rCrossbowBolt_Iron);
        s.addItem(DBItemTQ.rLegTrap_S);
        s.addItem(DBItemTQ.rArrowBurst_S);
        s.addItem(DBItemTQ.rBandage_S);
        s.addItem(DBItemTQ.rBandage_M);
        s.addItem(DBItemTQ.rEyedrops);

        // Nine items. rRogue_Cooking later repeats this list and adds rBreadRoll_L after
        // rBreadRoll_M, which makes its ten.
        rRhunden_SeasonySam = cr(ref s, 9);
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rSeasoning_S);
        s.addItem(DBItemTQ.rCabbage);
        s.addItem(DBItemTQ.rLemon);
        s.addItem(DBItemTQ.rBlackBerries);
        s.addItem(DBItemTQ.rBreadRoll_S);
        s.addItem(DBItemTQ.rBreadRoll_M);
        s.addItem(DBItemTQ.rRawMeat_S);
        s.addItem(DBItemTQ.rFlooFruit);

        // Six fishing items with the found-item rule: three baits, then three rods.
        rRhunden_Troutman = cr(ref s, 6);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rFishingBait_Bread);
        s.addItem(DBItemTQ.rFishingBait_Worm);
        s.addItem(DBItemTQ.rFishingBait_JuicyWorm);
        s.addItem(DBItemTQ.rFishingRod_Basic);
        s.addItem(DBItemTQ.rFishingRod_Elm);
        s.addItem(DBItemTQ.rFishingRod_Lucky);

        // Again the two-pickaxe stock with the found-item rule, so the count is 2.
        rRhunden_Thenoth = cr(ref s, 2);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rPickaxe);
        s.addItem(DBItemTQ.rPickaxe_Magic);

        // Eighteen items. The first ten, rElmArrow through rGold_Shard, open rRogue_Weapon in the
        // same order.
        rRhunden_Firsteph = cr(ref s, 18);
        s.addItem(DBItemTQ.rElmArrow);
        s.addItem(DBItemTQ.rBarbedArrow);
        s.addItem(DBItemTQ.rIronArrow);
        s.addItem(DBItemTQ.rCrossbowBolt_Wooden);
        s.addItem(DBItemTQ.rCrossbowBolt_Steel);
        s.addItem(DBItemTQ.rCrossbowBolt_Gold);
        s.addItem(DBItemTQ.rCrossbowBolt_Tempered);
        s.addItem(DBItemTQ.rGold_CrossBow);
        s.addItem(DBItemTQ.rGold_ShortBow);
        s.addItem(DBItemTQ.rGold_Shard);
        s.addItem(DBItemTQ.rElm_Wand);
        s.addItem(DBItemTQ.rGold_LongHammer);
        s.addItem(DBItemTQ.rGold_Club);
        s.addItem(DBItemTQ.rGold_Pole);
        s.addItem(DBItemTQ.rGold_LongCleaver);
        s.addItem(DBItemTQ.rGold_Hatchet);
        s.addItem(DBItemTQ.rGold_BastardSword);
        s.addItem(DBItemTQ.rGold_Sword);

        // Five creature items: two baits, two snare traps and one morph stone.
        rRhunden_Dlemnir = cr(ref s, 5);
        s.addItem(DBItemTQ.rCreature_Bait_S);
        s.addItem(DBItemTQ.rCreature_Bait_M);
        s.addItem(DBItemTQ.rCreature_SnareTrap_S);
        s.addItem(DBItemTQ.rCreature_SnareTrap_M);
        s.addItem(DBItemTQ.rCreature_MorphStone_S);

        // Eleven items. The Health, Mana, InfusionCrystals, Catalyst and Bandage families each
        // appear twice (10), and rEyedrops makes 11.
        rRhunden_Chemson = cr(ref s, 11);
        s.addItem(DBItemTQ.rHealth_S);
        s.addItem(DBItemTQ.rHealth_M);
        s.addItem(DBItemTQ.rMana_S);
        s.addItem(DBItemTQ.rMana_M);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_M);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_S);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_M);
        s.addItem(DBItemTQ.rBandage_S);
        s.addItem(DBItemTQ.rBandage_M);
        s.addItem(DBItemTQ.rEyedrops);

        // Seven items: four crystal pieces, one necklace and two rings.
        rRhunden_Jheniver = cr(ref s, 7);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_S);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_M);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_L);
        s.addItem(DBItemTQ.rJewelers_Crystal_S);
        s.addItem(DBItemTQ.rGoblinCraft_Necklace);
        s.addItem(DBItemTQ.rGold_Ring);
        s.addItem(DBItemTQ.rIron_Ring);

        // Twenty items: five consumables, three shields, six GoldChain pieces and six Gold pieces,
        // so 5 + 3 + 6 + 6 = 20.
        rRhunden_Poudlah = cr(ref s, 20);
        s.addItem(DBItemTQ.rLegTrap_S);
        s.addItem(DBItemTQ.rLegTrap_M);
        s.addItem(DBItemTQ.rArrowBurst_S);
        s.addItem(DBItemTQ.rFireBomb_S);
        s.addItem(DBItemTQ.rIceStorm_S);
        s.addItem(DBItemTQ.rSteel_Shield);
        s.addItem(DBItemTQ.rGold_Shield);
        s.addItem(DBItemTQ.rGold_KiteShield);
        s.addItem(DBItemTQ.rGoldChain_Cap);
        s.addItem(DBItemTQ.rGoldChain_Vest);
        s.addItem(DBItemTQ.rGoldChain_Cuffs);
        s.addItem(DBItemTQ.rGoldChain_Mitts);
        s.addItem(DBItemTQ.rGoldChain_Shorts);
        s.addItem(DBItemTQ.rGoldChain_Shoes);
        s.addItem(DBItemTQ.rGold_KettleHat);
        s.addItem(DBItemTQ.rGold_PlateMail);
        s.addItem(DBItemTQ.rGold_Bracers);
        s.addItem(DBItemTQ.rGold_Gloves);
        s.addItem(DBItemTQ.rGold_Schynbalds);
        s.addItem(DBItemTQ.rGold_TippedShoes);

        // Twelve items: six MagicWeaving linens and six Spellweave pieces. rRogue_MagicWeave
        // repeats this list in the same order.
        rRhunden_Girello = cr(ref s, 12);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_S);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_M);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_L);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_S);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_L);
        s.addItem(DBItemTQ.rSpellweave_Hood);
        s.addItem(DBItemTQ.rSpellweave_Robe);
        s.addItem(DBItemTQ.rSpellweave_Wraps);
        s.addItem(DBItemTQ.rSpellweave_HandCharms);
        s.addItem(DBItemTQ.rSpellweave_LegWraps);
        s.addItem(DBItemTQ.rSpellweave_GemBoots);

        // Five ingredients with the found-item rule.
        rHoldune_HotJohn = cr(ref s, 5);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rLegendaryMushroom);
        s.addItem(DBItemTQ.rBerryBrew);
        s.addItem(DBItemTQ.rBlackBerries);
        s.addItem(DBItemTQ.rRedBerries);
        s.addItem(DBItemTQ.rSalt);

        // Ten food items. This block does not set the found-item rule.
        rHoldune_Pepyun = cr(ref s, 10);
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rSeasoning_S);
        s.addItem(DBItemTQ.rSeasoning_M);
        s.addItem(DBItemTQ.rSalt);
        s.addItem(DBItemTQ.rLemon);
        s.addItem(DBItemTQ.rPotato);
        s.addItem(DBItemTQ.rCarrot);
        s.addItem(DBItemTQ.rBreadRoll_M);
        s.addItem(DBItemTQ.rBreadRoll_L);
        s.addItem(DBItemTQ.rRawMeat_M);

        // The third two-pickaxe block with the found-item rule.
        rHoldune_Dlenfin = cr(ref s, 2);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rPickaxe);
        s.addItem(DBItemTQ.rPickaxe_Magic);

        // Fourteen items: five throwables, one blade, three arrows, four bolts and one crossbow,
        // so 5 + 1 + 3 + 4 + 1 = 14.
        rHoldune_Slahsh = cr(ref s, 14);
        s.addItem(DBItemTQ.rArrowBurst_S);
        s.addItem(DBItemTQ.rFireBomb_M);
        s.addItem(DBItemTQ.rEarthBomb_M);
        s.addItem(DBItemTQ.rGravityPull_S);
        s.addItem(DBItemTQ.rSummonTrap_M);
        s.addItem(DBItemTQ.rGold_QuickBlade);
        s.addItem(DBItemTQ.rElmArrow);
        s.addItem(DBItemTQ.rIronArrow);
        s.addItem(DBItemTQ.rSteelArrow);
        s.addItem(DBItemTQ.rCrossbowBolt_Wooden);
        s.addItem(DBItemTQ.rCrossbowBolt_Steel);
        s.addItem(DBItemTQ.rCrossbowBolt_Gold);
        s.addItem(DBItemTQ.rCrossbowBolt_Solider);
        s.addItem(DBItemTQ.rTurtleCrossBow);

        // Fifteen items: six Gold plate pieces, six GoldChain pieces and three shields.
        rHoldune_Domyu = cr(ref s, 15);
        s.addItem(DBItemTQ.rGold_Barbute);
        s.addItem(DBItemTQ.rGold_Cuirass);
        s.addItem(DBItemTQ.rGold_Vambraces);
        s.addItem(DBItemTQ.rGold_PlateGauntlets);
        s.addItem(DBItemTQ.rGold_Greaves);
        s.addItem(DBItemTQ.rGold_Sabatons);
        s.addItem(DBItemTQ.rGoldChain_Cowl);
        s.addItem(DBItemTQ.rGoldChain_Mail);
        s.addItem(DBItemTQ.rGoldChain_Vambraces);
        s.addItem(DBItemTQ.rGoldChain_StuddedGloves);
        s.addItem(DBItemTQ.rGoldChain_StuddedLeggings);
        s.addItem(DBItemTQ.rGoldChain_HighBoots);
        s.addItem(DBItemTQ.rGold_HeaterShield);
        s.addItem(DBItemTQ.rSteel_HeaterShield);
        s.addItem(DBItemTQ.rGold_StudShield);

        // Twelve items: six MagicWeaving linens of three kinds, then six Shaman pieces.
        rHoldune_Yarrrn = cr(ref s, 12);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_S);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_L);
        s.addItem(DBItemTQ.rMagicWeaving_LinenBrilliant_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenBrilliant_L);
        s.addItem(DBItemTQ.rMagicWeaving_LinenLegendary_S);
        s.addItem(DBItemTQ.rShaman_Hood);
        s.addItem(DBItemTQ.rShaman_Robe);
        s.addItem(DBItemTQ.rShaman_Wraps);
        s.addItem(DBItemTQ.rShaman_Gloves);
        s.addItem(DBItemTQ.rShaman_LegWraps);
        s.addItem(DBItemTQ.rShaman_Boots);

        // Nine items: five crystal pieces, then two necklaces and two rings.
        rHoldune_Blossun = cr(ref s, 9);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_M);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_L);
        s.addItem(DBItemTQ.rJewelers_Crystal_S);
        s.addItem(DBItemTQ.rJewelers_Crystal_M);
        s.addItem(DBItemTQ.rJewelers_Crystal_L);
        s.addItem(DBItemTQ.rAmuletFromBeyond);
        s.addItem(DBItemTQ.rCoreBurnt_Necklace);
        s.addItem(DBItemTQ.rSpiderFang_Ring);
        s.addItem(DBItemTQ.rSunkenGem_Ring);

        // Fourteen items. It extends Chemson's mix with rHealth_L, rElixer_S and rScentedSalts.
        rHoldune_Cradley = cr(ref s, 14);
        s.addItem(DBItemTQ.rHealth_S);
        s.addItem(DBItemTQ.rHealth_M);
        s.addItem(DBItemTQ.rHealth_L);
        s.addItem(DBItemTQ.rMana_S);
        s.addItem(DBItemTQ.rMana_M);
        s.addItem(DBItemTQ.rElixer_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_M);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_S);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_M);
        s.addItem(DBItemTQ.rBandage_S);
        s.addItem(DBItemTQ.rBandage_M);
        s.addItem(DBItemTQ.rEyedrops);
        s.addItem(DBItemTQ.rScentedSalts);

        // Eight food and seasoning items, with no found-item rule.
        rLorwyck_FeastMaker = cr(ref s, 8);
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rSeasoning_S);
        s.addItem(DBItemTQ.rSeasoning_M);
        s.addItem(DBItemTQ.rSalt);
        s.addItem(DBItemTQ.rLemon);
        s.addItem(DBItemTQ.rCabbage);
        s.addItem(DBItemTQ.rPear);
        s.addItem(DBItemTQ.rPeach);

        // Five fishing items with the found-item rule. rFishingRod_Basic is left out of this list.
        rLorwyck_SheechanFisher = cr(ref s, 5);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rFishingBait_Bread);
        s.addItem(DBItemTQ.rFishingBait_Worm);
        s.addItem(DBItemTQ.rFishingBait_JuicyWorm);
        s.addItem(DBItemTQ.rFishingRod_Elm);
        s.addItem(DBItemTQ.rFishingRod_Lucky);

        // The first pickaxe stock to include rPickaxe_Legendary, so its count is 3 instead of 2.
        rLorwyck_Flelsin = cr(ref s, 3);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rPickaxe);
        s.addItem(DBItemTQ.rPickaxe_Magic);
        s.addItem(DBItemTQ.rPickaxe_Legendary);

        // Ten items: four arrows, then LegTrap and ArrowBurst with three suffixes each, so 4 + 3 +
        // 3 = 10.
        rLorwyck_Werline = cr(ref s, 10);
        s.addItem(DBItemTQ.rWoodenArrow);
        s.addItem(DBItemTQ.rBoneArrow);
        s.addItem(DBItemTQ.rSteelArrow);
        s.addItem(DBItemTQ.rCurfianArrow);
        s.addItem(DBItemTQ.rLegTrap_S);
        s.addItem(DBItemTQ.rLegTrap_M);
        s.addItem(DBItemTQ.rLegTrap_L);
        s.addItem(DBItemTQ.rArrowBurst_S);
        s.addItem(DBItemTQ.rArrowBurst_M);
        s.addItem(DBItemTQ.rArrowBurst_L);

        // Five item families with three suffixes each, 5 × 3 = 15. rRogue_Armour repeats this
        // exact list.
        rLorwyck_Onnagr = cr(ref s, 15);
        s.addItem(DBItemTQ.rFireBomb_S);
        s.addItem(DBItemTQ.rFireBomb_M);
        s.addItem(DBItemTQ.rFireBomb_L);
        s.addItem(DBItemTQ.rIceStorm_S);
        s.addItem(DBItemTQ.rIceStorm_M);
        s.addItem(DBItemTQ.rIceStorm_L);
        s.addItem(DBItemTQ.rEarthBomb_S);
        s.addItem(DBItemTQ.rEarthBomb_M);
        s.addItem(DBItemTQ.rEarthBomb_L);
        s.addItem(DBItemTQ.rGravityPull_S);
        s.addItem(DBItemTQ.rGravityPull_M);
        s.addItem(DBItemTQ.rGravityPull_L);
        s.addItem(DBItemTQ.rSummonTrap_S);
        s.addItem(DBItemTQ.rSummonTrap_M);
        s.addItem(DBItemTQ.rSummonTrap_L);

        // Five jeweler crystals: two Crystal and three CrystalPotent.
        rLorwyck_Juntilf = cr(ref s, 5);
        s.addItem(DBItemTQ.rJewelers_Crystal_M);
        s.addItem(DBItemTQ.rJewelers_Crystal_L);
        s.addItem(DBItemTQ.rJewelers_CrystalPotent_S);
        s.addItem(DBItemTQ.rJewelers_CrystalPotent_M);
        s.addItem(DBItemTQ.rJewelers_CrystalPotent_L);

        // Five creature items: two baits, one snare trap and two morph stones.
        rLorwyck_Drengal = cr(ref s, 5);
        s.addItem(DBItemTQ.rCreature_Bait_M);
        s.addItem(DBItemTQ.rCreature_Bait_L);
        s.addItem(DBItemTQ.rCreature_SnareTrap_M);
        s.addItem(DBItemTQ.rCreature_MorphStone_S);
        s.addItem(DBItemTQ.rCreature_MorphStone_M);

        // Sixteen items, the widest alchemy mix so far, ending with rScentedSalts and
        // rHealingSalve.
        rLorwyck_Quen = cr(ref s, 16);
        s.addItem(DBItemTQ.rHealth_M);
        s.addItem(DBItemTQ.rHealth_L);
        s.addItem(DBItemTQ.rMana_M);
        s.addItem(DBItemTQ.rMana_L);
        s.addItem(DBItemTQ.rElixer_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_M);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_L);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_S);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_M);
        s.addItem(DBItemTQ.rBandage_S);
        s.addItem(DBItemTQ.rBandage_M);
        s.addItem(DBItemTQ.rBandage_L);
        s.addItem(DBItemTQ.rEyedrops);
        s.addItem(DBItemTQ.rScentedSalts);
        s.addItem(DBItemTQ.rHealingSalve);

        // Seventeen items: nine MagicWeaving linens (three kinds with three suffixes each), six
        // Casters pieces, then rSpellweave_GemBoots and rMageLore_Bracelets, so 9 + 6 + 2 = 17.
        rLorwyck_Lendry = cr(ref s, 17);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_S);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_L);
        s.addItem(DBItemTQ.rMagicWeaving_LinenBrilliant_S);
        s.addItem(DBItemTQ.rMagicWeaving_LinenBrilliant_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenBrilliant_L);
        s.addItem(DBItemTQ.rMagicWeaving_LinenLegendary_S);
        s.addItem(DBItemTQ.rMagicWeaving_LinenLegendary_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenLegendary_L);
        s.addItem(DBItemTQ.rCasters_Diadam);
        s.addItem(DBItemTQ.rCasters_Vestment);
        s.addItem(DBItemTQ.rCasters_Wraps);
        s.addItem(DBItemTQ.rCasters_HandCharms);
        s.addItem(DBItemTQ.rCasters_LegWraps);
        s.addItem(DBItemTQ.rCasters_Boots);
        s.addItem(DBItemTQ.rSpellweave_GemBoots);
        s.addItem(DBItemTQ.rMageLore_Bracelets);

        // Four items with the found-item rule: rRatTail and three rRawMeat entries.
        rLorwyck_Ilsul = cr(ref s, 4);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rRatTail);
        s.addItem(DBItemTQ.rRawMeat_S);
        s.addItem(DBItemTQ.rRawMeat_M);
        s.addItem(DBItemTQ.rRawMeat_L);

        // Eighteen book items, all under the found-item rule.
        rShop_LorwyckLibrary = cr(ref s, 18);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rLeisure_Book);
        s.addItem(DBItemTQ.rStory_Book);
        s.addItem(DBItemTQ.rTalesOfOld);
        s.addItem(DBItemTQ.rMamasRecipes);
        s.addItem(DBItemTQ.rFishWhisperer);
        s.addItem(DBItemTQ.rTheOldPickaxe);
        s.addItem(DBItemTQ.rAnvilConfessions);
        s.addItem(DBItemTQ.rIdentifyingGems);
        s.addItem(DBItemTQ.rWhatCreaturesSay);
        s.addItem(DBItemTQ.rCrashCrashBoom);
        s.addItem(DBItemTQ.rSpellTalk);
        s.addItem(DBItemTQ.rBookOfAgility);
        s.addItem(DBItemTQ.rBookOfProtection);
        s.addItem(DBItemTQ.rBookOfTheMind);
        s.addItem(DBItemTQ.rLevelMeUp);
        s.addItem(DBItemTQ.rSoundsOfTheBroke);
        s.addItem(DBItemTQ.rValchistUnwoke);
        s.addItem(DBItemTQ.rStoryOfOurDawn);

        // Eight cooking items, from rWater through rRichBaste.
        rCoulstell_Ressem = cr(ref s, 8);
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rSeasoning_S);
        s.addItem(DBItemTQ.rSeasoning_M);
        s.addItem(DBItemTQ.rSeasoning_L);
        s.addItem(DBItemTQ.rSalt);
        s.addItem(DBItemTQ.rSpecialSauce);
        s.addItem(DBItemTQ.rHoney);
        s.addItem(DBItemTQ.rRichBaste);

        // Five items with the found-item rule: three rods, then two baits.
        rCoulstell_Wetfish = cr(ref s, 5);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rFishingRod_Basic);
        s.addItem(DBItemTQ.rFishingRod_OfGiantPower);
        s.addItem(DBItemTQ.rFishingRod_Legendary);
        s.addItem(DBItemTQ.rFishingBait_JuicyWorm);
        s.addItem(DBItemTQ.rFishingBait_StickyMagic);

        // Twelve addItem lines under the found-item rule: three pickaxes first, then arrows and
        // crossbow bolts.
        rCoulstell_Dhortu = cr(ref s, 12);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rPickaxe);
        s.addItem(DBItemTQ.rPickaxe_Magic);
        s.addItem(DBItemTQ.rPickaxe_Legendary);
        s.addItem(DBItemTQ.rSteelArrow);
        s.addItem(DBItemTQ.rIronArrow);
        s.addItem(DBItemTQ.rSteelArrow);
        s.addItem(DBItemTQ.rCurfianArrow);
        s.addItem(DBItemTQ.rIceArrow);
        s.addItem(DBItemTQ.rCrossbowBolt_Gold);
        s.addItem(DBItemTQ.rCrossbowBolt_Tempered);
        s.addItem(DBItemTQ.rCrossbowBolt_Champion);
        s.addItem(DBItemTQ.rCrossbowBolt_Ice);

        // Fifteen items: shields, a cape and belts, then Champion, Cavalier and Sturdy pieces, and
        // five Assassins pieces last.
        rCoulstell_Tranglin = cr(ref s, 15);
        s.addItem(DBItemTQ.rRockShield);
        s.addItem(DBItemTQ.rSinrockHeaterShield);
        s.addItem(DBItemTQ.rHollowcore_Cape);
        s.addItem(DBItemTQ.rHeavy_Belt);
        s.addItem(DBItemTQ.rKnights_Belt);
        s.addItem(DBItemTQ.rChampionBascinet);
        s.addItem(DBItemTQ.rCavalierMail);
        s.addItem(DBItemTQ.rCavalierBracers);
        s.addItem(DBItemTQ.rChampionGauntlets);
        s.addItem(DBItemTQ.rSturdyChausses);
        s.addItem(DBItemTQ.rAssassinsCowl);
        s.addItem(DBItemTQ.rAssassinsVest);
        s.addItem(DBItemTQ.rAssassinsBracers);
        s.addItem(DBItemTQ.rAssassinsGloves);
        s.addItem(DBItemTQ.rAssassinsLeggings);

        // Seven creature items, ending with the only rCreature_MorphStone_Legendary in the method.
        rCoulstell_Nmolm = cr(ref s, 7);
        s.addItem(DBItemTQ.rCreature_Bait_M);
        s.addItem(DBItemTQ.rCreature_Bait_L);
        s.addItem(DBItemTQ.rCreature_SnareTrap_S);
        s.addItem(DBItemTQ.rCreature_SnareTrap_M);
        s.addItem(DBItemTQ.rCreature_SnareTrap_L);
        s.addItem(DBItemTQ.rCreature_MorphStone_L);
        s.addItem(DBItemTQ.rCreature_MorphStone_Legendary);

        // Eighteen items, the largest alchemy list. It adds rElixer_M, rBottledLeech and
        // rStickyPaste to the Quen-style mix.
        rCoulstell_Feelidne = cr(ref s, 18);
        s.addItem(DBItemTQ.rHealth_M);
        s.addItem(DBItemTQ.rHealth_L);
        s.addItem(DBItemTQ.rMana_M);
        s.addItem(DBItemTQ.rMana_L);
        s.addItem(DBItemTQ.rElixer_M);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_M);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_L);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_S);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_M);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_L);
        s.addItem(DBItemTQ.rBandage_S);
        s.addItem(DBItemTQ.rBandage_M);
        s.addItem(DBItemTQ.rBandage_L);
        s.addItem(DBItemTQ.rEyedrops);
        s.addItem(DBItemTQ.rScentedSalts);
        s.addItem(DBItemTQ.rHealingSalve);
        s.addItem(DBItemTQ.rBottledLeech);
        s.addItem(DBItemTQ.rStickyPaste);

        // Three creature items, one each of Bait, SnareTrap and MorphStone.
        rHoldune_Mundurl = cr(ref s, 3);
        s.addItem(DBItemTQ.rCreature_Bait_M);
        s.addItem(DBItemTQ.rCreature_SnareTrap_M);
        s.addItem(DBItemTQ.rCreature_MorphStone_S);

        // Health, Mana, InfusionCrystals, Catalyst and Bandage, each with three suffixes (15),
        // plus rEyedrops makes 16.
        rRogue_Alchemy = cr(ref s, 16);
        s.addItem(DBItemTQ.rHealth_S);
        s.addItem(DBItemTQ.rHealth_M);
        s.addItem(DBItemTQ.rHealth_L);
        s.addItem(DBItemTQ.rMana_S);
        s.addItem(DBItemTQ.rMana_M);
        s.addItem(DBItemTQ.rMana_L);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_S);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_M);
        s.addItem(DBItemTQ.rAlchemy_InfusionCrystals_L);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_S);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_M);
        s.addItem(DBItemTQ.rAlchemy_Catalyst_L);
        s.addItem(DBItemTQ.rBandage_S);
        s.addItem(DBItemTQ.rBandage_M);
        s.addItem(DBItemTQ.rBandage_L);
        s.addItem(DBItemTQ.rEyedrops);

        // Ten items with the found-item rule: rRhunden_SeasonySam's nine plus rBreadRoll_L.
        rRogue_Cooking = cr(ref s, 10);
        s.mShopRule_HasToHaveFoundItemBeforeSelling = true;
        s.addItem(DBItemTQ.rWater);
        s.addItem(DBItemTQ.rSeasoning_S);
        s.addItem(DBItemTQ.rCabbage);
        s.addItem(DBItemTQ.rLemon);
        s.addItem(DBItemTQ.rBlackBerries);
        s.addItem(DBItemTQ.rBreadRoll_S);
        s.addItem(DBItemTQ.rBreadRoll_M);
        s.addItem(DBItemTQ.rBreadRoll_L);
        s.addItem(DBItemTQ.rRawMeat_S);
        s.addItem(DBItemTQ.rFlooFruit);

        // Twenty-one items: ten copied from the start of rRhunden_Firsteph, then eleven wooden
        // weapons and bows, so 10 + 11 = 21.
        rRogue_Weapon = cr(ref s, 21);
        s.addItem(DBItemTQ.rElmArrow);
        s.addItem(DBItemTQ.rBarbedArrow);
        s.addItem(DBItemTQ.rIronArrow);
        s.addItem(DBItemTQ.rCrossbowBolt_Wooden);
        s.addItem(DBItemTQ.rCrossbowBolt_Steel);
        s.addItem(DBItemTQ.rCrossbowBolt_Gold);
        s.addItem(DBItemTQ.rCrossbowBolt_Tempered);
        s.addItem(DBItemTQ.rGold_CrossBow);
        s.addItem(DBItemTQ.rGold_ShortBow);
        s.addItem(DBItemTQ.rGold_Shard);
        s.addItem(DBItemTQ.rWood_GlowingStick);
        s.addItem(DBItemTQ.rWood_Sword);
        s.addItem(DBItemTQ.rWood_HeavySword);
        s.addItem(DBItemTQ.rWood_Axe);
        s.addItem(DBItemTQ.rWood_LongCleaver);
        s.addItem(DBItemTQ.rWood_Sharpstick);
        s.addItem(DBItemTQ.rWood_Club);
        s.addItem(DBItemTQ.rWood_HeavyClub);
        s.addItem(DBItemTQ.rWood_Shiv);
        s.addItem(DBItemTQ.rCrudeWood_ShortBow);
        s.addItem(DBItemTQ.rWood_CrossBow);

        // Same fifteen throwables, in the same order, as rLorwyck_Onnagr.
        rRogue_Armour = cr(ref s, 15);
        s.addItem(DBItemTQ.rFireBomb_S);
        s.addItem(DBItemTQ.rFireBomb_M);
        s.addItem(DBItemTQ.rFireBomb_L);
        s.addItem(DBItemTQ.rIceStorm_S);
        s.addItem(DBItemTQ.rIceStorm_M);
        s.addItem(DBItemTQ.rIceStorm_L);
        s.addItem(DBItemTQ.rEarthBomb_S);
        s.addItem(DBItemTQ.rEarthBomb_M);
        s.addItem(DBItemTQ.rEarthBomb_L);
        s.addItem(DBItemTQ.rGravityPull_S);
        s.addItem(DBItemTQ.rGravityPull_M);
        s.addItem(DBItemTQ.rGravityPull_L);
        s.addItem(DBItemTQ.rSummonTrap_S);
        s.addItem(DBItemTQ.rSummonTrap_M);
        s.addItem(DBItemTQ.rSummonTrap_L);

        // Nine items. These are rRhunden_Jheniver's seven with rJewelers_Crystal_M and
        // rJewelers_Crystal_L inserted after rJewelers_Crystal_S.
        rRogue_Jewel = cr(ref s, 9);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_S);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_M);
        s.addItem(DBItemTQ.rJewelers_CrystalShard_L);
        s.addItem(DBItemTQ.rJewelers_Crystal_S);
        s.addItem(DBItemTQ.rJewelers_Crystal_M);
        s.addItem(DBItemTQ.rJewelers_Crystal_L);
        s.addItem(DBItemTQ.rGoblinCraft_Necklace);
        s.addItem(DBItemTQ.rGold_Ring);
        s.addItem(DBItemTQ.rIron_Ring);

        // The same twelve items, in the same order, as rRhunden_Girello.
        rRogue_MagicWeave = cr(ref s, 12);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_S);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_M);
        s.addItem(DBItemTQ.rMagicWeaving_Linen_L);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_S);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_M);
        s.addItem(DBItemTQ.rMagicWeaving_LinenQuality_L);
        s.addItem(DBItemTQ.rSpellweave_Hood);
        s.addItem(DBItemTQ.rSpellweave_Robe);
        s.addItem(DBItemTQ.rSpellweave_Wraps);
        s.addItem(DBItemTQ.rSpellweave_HandCharms);
        s.addItem(DBItemTQ.rSpellweave_LegWraps);
        s.addItem(DBItemTQ.rSpellweave_GemBoots);

        // Three pickaxes, including rPickaxe_Legendary.
        rRogue_BlackSmith = cr(ref s, 3);
        s.addItem(DBItemTQ.rPickaxe);
        s.addItem(DBItemTQ.rPickaxe_Magic);
        s.addItem(DBItemTQ.rPickaxe_Legendary);

        // Bait, SnareTrap and MorphStone, each with three suffixes, 3 × 3 = 9. This is the last cr
        // call, so nothing after it is added to any shop.
        rRogue_CreatureShop = cr(ref s, 9);
        s.addItem(DBItemTQ.rCreature_Bait_S);
        s.addItem(DBItemTQ.rCreature_Bait_M);
        s.addItem(DBItemTQ.rCreature_Bait_L);
        s.addItem(DBItemTQ.rCreature_SnareTrap_S);
        s.addItem(DBItemTQ.rCreature_SnareTrap_M);
        s.addItem(DBItemTQ.rCreature_SnareTrap_L);
        s.addItem(DBItemTQ.rCreature_MorphStone_S);
        s.addItem(DBItemTQ.rCreature_MorphStone_M);
        s.addItem(DBItemTQ.rCreature_MorphStone_L);

        // Runs only after all 58 blocks have finished. The message shows mTotal as it stands at
        // this point; this method never sets that value itself.
        cUtil.log("Database shop TQ loaded! Total=" + mTotal);
    }
}
