/*
 * Declares a large registry of public static cMapObjectData records on DBMapObjectTQ, plus one
 * private static bool. Each field gets its own object from a parameterless constructor call.
 * Nothing in this part reads, fills, links or groups the records, so pairings that the names
 * suggest, such as a field and its _Broken counterpart, exist only in the names. The runtime runs
 * the initializers once, in the order written, no later than the first access to a static field of
 * the class. Every field is static and writable, so each acts as program-wide shared state that
 * any code able to see the class may read or replace.
 */
using UnityEngine;

public partial class DBMapObjectTQ : DBMapObject
{
    /// <summary>
    /// Each initializer calls the constructor separately, so rBarrel_S, rBarrel_M and the rest
    /// never share one object. Setting a member through rBarrel_S leaves rBarrel_M as it was. Code
    /// that wants several of these records to carry the same settings has to assign them to each
    /// field in turn.
    /// </summary>
    public static cMapObjectData rBarrel_S = new cMapObjectData();
    public static cMapObjectData rBarrel_M = new cMapObjectData();
    public static cMapObjectData rBarrel_L = new cMapObjectData();
    public static cMapObjectData rBarrel_Laydown = new cMapObjectData();
    public static cMapObjectData rBarrel_Laydown_UpperMiddleJoin = new cMapObjectData();
    public static cMapObjectData rBarrelIron_1 = new cMapObjectData();
    public static cMapObjectData rBarrelGold_1 = new cMapObjectData();

    /// <summary>
    /// The _Broken suffix is only text in the field name. No member here maps rBarrel_S to
    /// rBarrel_S_Broken, so code that swaps one record for its counterpart must name both fields
    /// itself. Renaming either side breaks such code at compile time rather than at run time, since
    /// every reference is by identifier.
    /// </summary>
    public static cMapObjectData rBarrel_S_Broken = new cMapObjectData();
    public static cMapObjectData rBarrel_M_Broken = new cMapObjectData();
    public static cMapObjectData rBarrel_L_Broken = new cMapObjectData();
    public static cMapObjectData rBarrel_Laydown_Broken = new cMapObjectData();
    public static cMapObjectData rBarrelIron_1_Broken = new cMapObjectData();
    public static cMapObjectData rBarrelGold_1_Broken = new cMapObjectData();

    /// <summary>
    /// Here the plain and _Broken crates share one block, while the barrels use two blocks. The
    /// layout matters only for initialization order within this file, which follows declaration
    /// order, so rCrate_S is constructed before rCrate_S_Broken. Unless the constructor itself has
    /// side effects, that order changes nothing observable.
    /// </summary>
    public static cMapObjectData rCrate_S = new cMapObjectData();
    public static cMapObjectData rCrate_M = new cMapObjectData();
    public static cMapObjectData rCrate_L = new cMapObjectData();
    public static cMapObjectData rCrate_S_Broken = new cMapObjectData();
    public static cMapObjectData rCrate_M_Broken = new cMapObjectData();
    public static cMapObjectData rCrate_L_Broken = new cMapObjectData();

    /// <summary>
    /// The trailing _1 and _2 are part of each identifier, not an index. There is no array or list
    /// here, so picking a table record at run time from a number needs a switch or lookup that
    /// names rTable_S_1, rTable_S_2 and the others explicitly. This block declares nine table
    /// fields.
    /// </summary>
    public static cMapObjectData rTable_S_1 = new cMapObjectData();
    public static cMapObjectData rTable_S_2 = new cMapObjectData();
    public static cMapObjectData rTable_M_1 = new cMapObjectData();
    public static cMapObjectData rTable_M_2 = new cMapObjectData();
    public static cMapObjectData rTable_L_1 = new cMapObjectData();
    public static cMapObjectData rTable_L_2 = new cMapObjectData();
    public static cMapObjectData rTable_Round_S = new cMapObjectData();
    public static cMapObjectData rTable_Round_M = new cMapObjectData();
    public static cMapObjectData rTable_TreeStump = new cMapObjectData();

    /// <summary>
    /// Five _Broken table fields follow. _Broken comes before the number in rTable_S_Broken_1 but
    /// after the suffix in rTable_Round_Broken_S, and after the suffix again in rBarrel_S_Broken.
    /// Any search or string match on field names must allow for each of these positions.
    /// </summary>
    public static cMapObjectData rTable_S_Broken_1 = new cMapObjectData();
    public static cMapObjectData rTable_M_Broken_1 = new cMapObjectData();
    public static cMapObjectData rTable_L_Broken_1 = new cMapObjectData();
    public static cMapObjectData rTable_Round_Broken_S = new cMapObjectData();
    public static cMapObjectData rTable_Round_Broken_M = new cMapObjectData();

    /// <summary>
    /// Sixteen chair fields combine the suffixes _U, _D, _L and _R with four families: _1, _2,
    /// Stone and Gold. Each combination is its own object, so code choosing by suffix at run time
    /// must map that value to the matching field. Every field has the same type, so passing the
    /// wrong one compiles without complaint and shows up only in behaviour.
    /// </summary>
    public static cMapObjectData rChair_U_1 = new cMapObjectData();
    public static cMapObjectData rChair_D_1 = new cMapObjectData();
    public static cMapObjectData rChair_L_1 = new cMapObjectData();
    public static cMapObjectData rChair_R_1 = new cMapObjectData();
    public static cMapObjectData rChair_U_2 = new cMapObjectData();
    public static cMapObjectData rChair_D_2 = new cMapObjectData();
    public static cMapObjectData rChair_L_2 = new cMapObjectData();
    public static cMapObjectData rChair_R_2 = new cMapObjectData();
    public static cMapObjectData rChair_Stone_U_1 = new cMapObjectData();
    public static cMapObjectData rChair_Stone_D_1 = new cMapObjectData();
    public static cMapObjectData rChair_Stone_L_1 = new cMapObjectData();
    public static cMapObjectData rChair_Stone_R_1 = new cMapObjectData();
    public static cMapObjectData rChair_Gold_U_1 = new cMapObjectData();
    public static cMapObjectData rChair_Gold_D_1 = new cMapObjectData();
    public static cMapObjectData rChair_Gold_L_1 = new cMapObjectData();
    public static cMapObjectData rChair_Gold_R_1 = new cMapObjectData();
    /// <summary>
    /// rChair_Gothic_S and rChair_Gothic_L have no _U, _D, _L or _R forms, and neither do the
    /// stools and benches. Code that builds a chair choice from those four suffixes must handle
    /// these seven fields separately.
    /// </summary>
    public static cMapObjectData rChair_Gothic_S = new cMapObjectData();
    public static cMapObjectData rChair_Gothic_L = new cMapObjectData();
    public static cMapObjectData rStool = new cMapObjectData();
    public static cMapObjectData rStool_Tall = new cMapObjectData();
    public static cMapObjectData rStool_TreeStump = new cMapObjectData();
    public static cMapObjectData rBench_S = new cMapObjectData();
    public static cMapObjectData rBench_L = new cMapObjectData();

    /// <summary>
    /// Thirteen _Broken seating fields. The eight directional ones, rChair_U_Broken_1 through
    /// rChair_R_Broken_2, mirror only families _1 and _2 in this block. The other five cover the
    /// gothic chair, both stools and both benches.
    /// </summary>
    public static cMapObjectData rChair_U_Broken_1 = new cMapObjectData();
    public static cMapObjectData rChair_D_Broken_1 = new cMapObjectData();
    public static cMapObjectData rChair_L_Broken_1 = new cMapObjectData();
    public static cMapObjectData rChair_R_Broken_1 = new cMapObjectData();
    public static cMapObjectData rChair_U_Broken_2 = new cMapObjectData();
    public static cMapObjectData rChair_D_Broken_2 = new cMapObjectData();
    public static cMapObjectData rChair_L_Broken_2 = new cMapObjectData();
    public static cMapObjectData rChair_R_Broken_2 = new cMapObjectData();
    public static cMapObjectData rChair_Gothic_Broken_S = new cMapObjectData();
    public static cMapObjectData rStool_Broken = new cMapObjectData();
    public static cMapObjectData rStool_Tall_Broken = new cMapObjectData();
    public static cMapObjectData rBench_S_Broken = new cMapObjectData();
    public static cMapObjectData rBench_L_Broken = new cMapObjectData();

    /// <summary>
    /// The fields are not readonly, so any code may assign a different object to rBasket_1. Later
    /// reads of DBMapObjectTQ.rBasket_1 then see the new value, while a local variable or
    /// collection that copied the field earlier keeps what it read. Caching one of these fields
    /// therefore fixes the value at the moment it was cached. This block holds eighteen fields,
    /// from rBasket_1 to rSacks_3.
    /// </summary>
    public static cMapObjectData rBasket_1 = new cMapObjectData();
    public static cMapObjectData rBasket_2 = new cMapObjectData();
    public static cMapObjectData rBasket_3 = new cMapObjectData();
    public static cMapObjectData rBasket_4 = new cMapObjectData();
    public static cMapObjectData rJug_1 = new cMapObjectData();
    public static cMapObjectData rJug_2 = new cMapObjectData();
    public static cMapObjectData rJug_3 = new cMapObjectData();
    public static cMapObjectData rJug_4 = new cMapObjectData();
    /// <summary>
    /// rPot, rPots and rJugsAndPots are three independent objects, as are rJug_1 and rJugs_Broken
    /// further down. Similar names imply no shared data, and a change through one reaches none of
    /// the others.
    /// </summary>
    public static cMapObjectData rPot = new cMapObjectData();
    public static cMapObjectData rJugsAndPots = new cMapObjectData();
    public static cMapObjectData rPots = new cMapObjectData();
    public static cMapObjectData rHayBail_1 = new cMapObjectData();
    public static cMapObjectData rHayBail_2 = new cMapObjectData();
    public static cMapObjectData rHayFloor_S = new cMapObjectData();
    public static cMapObjectData rHayFloor_L = new cMapObjectData();
    public static cMapObjectData rSacks_1 = new cMapObjectData();
    public static cMapObjectData rSacks_2 = new cMapObjectData();
    public static cMapObjectData rSacks_3 = new cMapObjectData();

    /// <summary>
    /// Only three of these five fields end in _Broken. Matching on that suffix selects
    /// rBasket_Broken, rJugs_Broken and rPots_Broken and leaves out rHay_Bloody and rSacks_Split.
    /// </summary>
    public static cMapObjectData rBasket_Broken = new cMapObjectData();
    public static cMapObjectData rJugs_Broken = new cMapObjectData();
    public static cMapObjectData rPots_Broken = new cMapObjectData();
    public static cMapObjectData rHay_Bloody = new cMapObjectData();
    public static cMapObjectData rSacks_Split = new cMapObjectData();

    public static cMapObjectData rWheelbarrow = new cMapObjectData();
    public static cMapObjectData rWheelbarrow_Broken = new cMapObjectData();
    public static cMapObjectData rWheel_Wood = new cMapObjectData();
    public static cMapObjectData rWheel_Wood_Broken = new cMapObjectData();

    public static cMapObjectData rPottedPlant_S = new cMapObjectData();
    public static cMapObjectData rPottedPlant_M = new cMapObjectData();
    public static cMapObjectData rPottedPlant_L = new cMapObjectData();

    public static cMapObjectData rRope_S = new cMapObjectData();
    public static cMapObjectData rRope_L = new cMapObjectData();
    public static cMapObjectData rRope_Scrags = new cMapObjectData();

    /// <summary>
    /// DBMapObjectTQ is partial, and C# leaves unspecified the order in which static field
    /// initializers run across different part files. An initializer in another part that reads
    /// rPillar_Stone_1, or any field here, may run before this file's initializers and see the
    /// field's default value. Within this file the order is fixed from top to bottom.
    /// </summary>
    public static cMapObjectData rPillar_Stone_1 = new cMapObjectData();
    public static cMapObjectData rPillar_Stone_2 = new cMapObjectData();
    public static cMapObjectData rPillar_Wood = new cMapObjectData();
    public static cMapObjectData rPillar_Gold = new cMapObjectData();

    public static cMapObjectData rPillar_Stone_Broken_1 = new cMapObjectData();
    public static cMapObjectData rPillar_Stone_Broken_2 = new cMapObjectData();
    public static cMapObjectData rPillar_Wood_Broken = new cMapObjectData();
    public static cMapObjectData rPillar_Gold_Broken = new cMapObjectData();

    public static cMapObjectData rShelves_Wood_S = new cMapObjectData();
    public static cMapObjectData rShelves_Wood_M = new cMapObjectData();
    public static cMapObjectData rShelves_Wood_L = new cMapObjectData();

    public static cMapObjectData rShelves_Wood_Broken_S = new cMapObjectData();
    public static cMapObjectData rShelves_Wood_Broken_M = new cMapObjectData();
    public static cMapObjectData rShelves_Wood_Broken_L = new cMapObjectData();

    public static cMapObjectData rWineRack_S = new cMapObjectData();
    public static cMapObjectData rWineRack_L = new cMapObjectData();

    public static cMapObjectData rWineRack_Broken = new cMapObjectData();

    /// <summary>
    /// rWell_Broken_S and rWell_Broken_L put Broken before the suffix, and rWell_Crude has no
    /// Broken field in the next block. Code that pairs wells with their broken forms by name has to
    /// spell out each pair.
    /// </summary>
    public static cMapObjectData rWell_S = new cMapObjectData();
    public static cMapObjectData rWell_L = new cMapObjectData();
    public static cMapObjectData rWell_Crude = new cMapObjectData();

    public static cMapObjectData rWell_Broken_S = new cMapObjectData();
    public static cMapObjectData rWell_Broken_L = new cMapObjectData();

    /// <summary>
    /// All of these constructor calls happen together during type initialization, whether a scene
    /// touches one record or all of them. The cost of every constructor, once per field, is paid on
    /// the first static access to the class.
    /// </summary>
    public static cMapObjectData rFoodStall_1 = new cMapObjectData();
    public static cMapObjectData rFoodStall_2 = new cMapObjectData();
    public static cMapObjectData rFoodRack_Meat = new cMapObjectData();
    public static cMapObjectData rFoodRack_Veg = new cMapObjectData();
    public static cMapObjectData rFoodRack_Fish = new cMapObjectData();

    public static cMapObjectData rCauldron_S = new cMapObjectData();
    public static cMapObjectData rCauldron_M = new cMapObjectData();

    public static cMapObjectData rCauldron_Broken_M = new cMapObjectData();

    public static cMapObjectData rStocks = new cMapObjectData();
    public static cMapObjectData rGuillotine = new cMapObjectData();

    public static cMapObjectData rStocks_Broken = new cMapObjectData();

    /// <summary>
    /// rSignpost_Wood_Broken_1 and _2 are declared between the wooden signposts and
    /// rSignpost_Stone. Where a field sits inside the class has no effect on how code names it,
    /// only on when it is constructed relative to its neighbours.
    /// </summary>
    public static cMapObjectData rSignpost_Wood_1 = new cMapObjectData();
    public static cMapObjectData rSignpost_Wood_2 = new cMapObjectData();
    public static cMapObjectData rSignpost_Wood_Broken_1 = new cMapObjectData();
    public static cMapObjectData rSignpost_Wood_Broken_2 = new cMapObjectData();
    public static cMapObjectData rSignpost_Stone = new cMapObjectData();

    /// <summary>
    /// Eighteen shop signpost fields, one per suffix from _Kitchen to _Butcher. Nothing here ties a
    /// suffix to a shop value, so adding a shop signpost means declaring another field here. No
    /// list picks up a new field automatically.
    /// </summary>
    public static cMapObjectData rSignpost_Shop_Kitchen = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Fishery = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_MetalWork = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Weapons = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Armour = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Jewelery = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_CreatureShop = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Alchemy = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Spellcrafting = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_MagicWeaving = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Carpenter = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Bakery = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Farm = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Bookmakers = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Banker = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Pub = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Inn = new cMapObjectData();
    public static cMapObjectData rSignpost_Shop_Butcher = new cMapObjectData();

    public static cMapObjectData rCampfire_S = new cMapObjectData();
    public static cMapObjectData rCampfire_M = new cMapObjectData();
    public static cMapObjectData rCampfire_L = new cMapObjectData();

    public static cMapObjectData rKitchen_FryFire = new cMapObjectData();
    public static cMapObjectData rKitchen_Stove = new cMapObjectData();
    /// <summary>
    /// rKitchen_Cauldren is a separate field from rCauldron_S, rCauldron_M and rCauldron_Broken_M.
    /// C# matches identifiers character for character and by case, so every reference must use each
    /// name exactly as declared.
    /// </summary>
    public static cMapObjectData rKitchen_Cauldren = new cMapObjectData();
    public static cMapObjectData rKitchen_Sink = new cMapObjectData();

    public static cMapObjectData rFishery_Net = new cMapObjectData();
    public static cMapObjectData rFishery_RodDisplay = new cMapObjectData();
    public static cMapObjectData rFishery_FishDisplay = new cMapObjectData();
    public static cMapObjectData rFishery_FishTank = new cMapObjectData();
    public static cMapObjectData rFishery_Workbench = new cMapObjectData();
    public static cMapObjectData rFishery_Scales = new cMapObjectData();

    /// <summary>
    /// Static fields belong to the class, not to any instance, so every DBMapObjectTQ object and
    /// every reader anywhere sees the same rMetalwork_Anvil. Code reaches it as
    /// DBMapObjectTQ.rMetalwork_Anvil. C# also accepts the name through a class derived from
    /// DBMapObjectTQ, which still means this one field.
    /// </summary>
    public static cMapObjectData rMetalwork_PickaxeDisplay = new cMapObjectData();
    public static cMapObjectData rMetalwork_OreBarrels = new cMapObjectData();
    public static cMapObjectData rMetalwork_Bellows = new cMapObjectData();
    public static cMapObjectData rMetalwork_Furnace = new cMapObjectData();
    public static cMapObjectData rMetalwork_GrindingWheel = new cMapObjectData();
    public static cMapObjectData rMetalwork_Anvil = new cMapObjectData();
    public static cMapObjectData rMetalwork_CraftingStation = new cMapObjectData();

    public static cMapObjectData rWeaponRack_1 = new cMapObjectData();
    public static cMapObjectData rWeaponRack_2 = new cMapObjectData();
    public static cMapObjectData rBowRack = new cMapObjectData();
    public static cMapObjectData rArrowPile = new cMapObjectData();
    public static cMapObjectData rBarrelOfArrows = new cMapObjectData();
    public static cMapObjectData rArmourRack_1 = new cMapObjectData();
    public static cMapObjectData rArmourRack_2 = new cMapObjectData();
    public static cMapObjectData rShield_S = new cMapObjectData();
    public static cMapObjectData rShield_L = new cMapObjectData();

    /// <summary>
    /// The runtime lets one thread run these initializers while other threads wait, so no thread
    /// sees a half-built set of fields during type initialization. After that, nothing in this
    /// class synchronizes writes to the fields. A reassignment on one thread therefore has no
    /// ordering guarantee relative to reads on another.
    /// </summary>
    public static cMapObjectData rJeweler_CraftTable = new cMapObjectData();
    public static cMapObjectData rJeweleryDisplay_S = new cMapObjectData();
    public static cMapObjectData rJeweleryDisplay_L = new cMapObjectData();
    public static cMapObjectData rJeweleryDisplay_V = new cMapObjectData();

    public static cMapObjectData rCreatureShop_MainCage = new cMapObjectData();
    public static cMapObjectData rCreatureShop_CageDisplay = new cMapObjectData();
    public static cMapObjectData rCreatureShop_CharmDisplay = new cMapObjectData();
    public static cMapObjectData rBirdcage = new cMapObjectData();

    /// <summary>
    /// If any cMapObjectData constructor call in this file throws, the whole type initializer
    /// fails, not just that field. That access and every later access to DBMapObjectTQ's static
    /// members in the same application domain then throw TypeInitializationException.
    /// </summary>
    public static cMapObjectData rAlchemy_CrateOfVials_M = new cMapObjectData();
    public static cMapObjectData rAlchemy_CrateOfVials_L = new cMapObjectData();
    public static cMapObjectData rAlchemy_EquipmentCosmetic = new cMapObjectData();
    public static cMapObjectData rAlchemy_Workbench = new cMapObjectData();
    public static cMapObjectData rAlchemy_MagicBarrels = new cMapObjectData();
    public static cMapObjectData rAlchemy_GlassBarrels = new cMapObjectData();

    public static cMapObjectData rEnchanting_ScholarBench = new cMapObjectData();
    public static cMapObjectData rEnchanting_AncientScrolls = new cMapObjectData();
    public static cMapObjectData rEnchanting_InkDisplay = new cMapObjectData();
    public static cMapObjectData rEnchanting_MagicSmoke = new cMapObjectData();

    public static cMapObjectData rMagicWeaving_Linens_S = new cMapObjectData();
    public static cMapObjectData rMagicWeaving_Linens_L = new cMapObjectData();
    public static cMapObjectData rMagicWeaving_Mirror = new cMapObjectData();
    public static cMapObjectData rMagicWeaving_MagicLoom = new cMapObjectData();
    public static cMapObjectData rMagicWeaving_Potions = new cMapObjectData();

    public static cMapObjectData rLogPile_S = new cMapObjectData();
    public static cMapObjectData rLogPile_L = new cMapObjectData();
    public static cMapObjectData rLogPile_Chopped = new cMapObjectData();
    public static cMapObjectData rLog_S = new cMapObjectData();
    public static cMapObjectData rLog_M = new cMapObjectData();
    public static cMapObjectData rLog_L = new cMapObjectData();
    public static cMapObjectData rLogSaw = new cMapObjectData();

    public static cMapObjectData rCarpentry_Planks_S = new cMapObjectData();
    public static cMapObjectData rCarpentry_Planks_L = new cMapObjectData();
    public static cMapObjectData rCarpentry_Workbench = new cMapObjectData();
    public static cMapObjectData rCarpentry_Saw = new cMapObjectData();
    public static cMapObjectData rCarpentry_InProgressProject = new cMapObjectData();
    public static cMapObjectData rCarpentry_Paints = new cMapObjectData();
    public static cMapObjectData rCarpentry_Tools = new cMapObjectData();

    /// <summary>
    /// Nine bakery fields. rBakery_Jugs, rBakery_Logs and rBakery_Tools share words with rJug_1,
    /// rLog_S and rCarpentry_Tools but are unrelated to them, each holding its own object.
    /// </summary>
    public static cMapObjectData rBakery_WheatBags_S = new cMapObjectData();
    public static cMapObjectData rBakery_WheatBags_L = new cMapObjectData();
    public static cMapObjectData rBakery_Oven = new cMapObjectData();
    public static cMapObjectData rBakery_Display_BreadBunsCakes = new cMapObjectData();
    public static cMapObjectData rBakery_Workbench = new cMapObjectData();
    public static cMapObjectData rBakery_Jugs = new cMapObjectData();
    public static cMapObjectData rBakery_Logs = new cMapObjectData();
    public static cMapObjectData rBakery_WaterBarrel = new cMapObjectData();
    public static cMapObjectData rBakery_Tools = new cMapObjectData();

    /// <summary>
    /// Ten farming fields. The five rFarming_Crop_ entries differ only by suffix, and nothing here
    /// orders them or relates one to another.
    /// </summary>
    public static cMapObjectData rFarming_Plough = new cMapObjectData();
    public static cMapObjectData rFarming_Bucket = new cMapObjectData();
    public static cMapObjectData rFarming_Crop_Leaves_1 = new cMapObjectData();
    public static cMapObjectData rFarming_Crop_Carrots = new cMapObjectData();
    public static cMapObjectData rFarming_Crop_Potatos = new cMapObjectData();
    public static cMapObjectData rFarming_Crop_Cabbage = new cMapObjectData();
    public static cMapObjectData rFarming_Crop_Onions = new cMapObjectData();
    public static cMapObjectData rFarming_WaterTrough = new cMapObjectData();
    public static cMapObjectData rFarming_StableFence = new cMapObjectData();
    public static cMapObjectData rFarming_StableTools = new cMapObjectData();

    public static cMapObjectData rPub_AleBarrel = new cMapObjectData();
    public static cMapObjectData rPub_KnockedOverStool = new cMapObjectData();
    public static cMapObjectData rPub_Bottles = new cMapObjectData();
    public static cMapObjectData rPub_Spillage = new cMapObjectData();
    public static cMapObjectData rPub_Plates = new cMapObjectData();
    public static cMapObjectData rPub_ThrowsGame = new cMapObjectData();

    public static cMapObjectData rInn_ReceptionDesk = new cMapObjectData();

    public static cMapObjectData rButcher_Workbench = new cMapObjectData();
    public static cMapObjectData rButcher_MeatPile_S = new cMapObjectData();
    public static cMapObjectData rButcher_MeatPile_L = new cMapObjectData();
    public static cMapObjectData rButcher_MeatHungLarge = new cMapObjectData();
    public static cMapObjectData rButcher_Grate = new cMapObjectData();
    public static cMapObjectData rButcher_Tools = new cMapObjectData();

    public static cMapObjectData rRug_S = new cMapObjectData();
    public static cMapObjectData rRug_M = new cMapObjectData();

    /// <summary>
    /// Each fence material gets three fields: rFence_Wood_H, rFence_Wood_H_ENDL and
    /// rFence_Wood_H_ENDR, and the same three for Iron. Code picks among them by name alone,
    /// because nothing here records a relationship between the three.
    /// </summary>
    public static cMapObjectData rFence_Wood_H = new cMapObjectData();
    public static cMapObjectData rFence_Wood_H_ENDL = new cMapObjectData();
    public static cMapObjectData rFence_Wood_H_ENDR = new cMapObjectData();

    public static cMapObjectData rFence_Iron_H = new cMapObjectData();
    public static cMapObjectData rFence_Iron_H_ENDL = new cMapObjectData();
    public static cMapObjectData rFence_Iron_H_ENDR = new cMapObjectData();

    /// <summary>
    /// rBarbedFenceS and rBarbedFenceL attach the letter with no underscore. A pattern that looks
    /// for _S or _L does not match them.
    /// </summary>
    public static cMapObjectData rBarbedFenceS = new cMapObjectData();
    public static cMapObjectData rBarbedFenceL = new cMapObjectData();

    /// <summary>
    /// Ten lighting fields: five floor torches, two wall torches and three candlesticks. The three
    /// candlestick _Broken fields follow in the next block.
    /// </summary>
    public static cMapObjectData rFloorTorch_1 = new cMapObjectData();
    public static cMapObjectData rFloorTorch_2 = new cMapObjectData();
    public static cMapObjectData rFloorTorch_3 = new cMapObjectData();
    public static cMapObjectData rFloorTorch_4 = new cMapObjectData();
    public static cMapObjectData rFloorTorch_Mossy = new cMapObjectData();
    public static cMapObjectData rWallTorch_1 = new cMapObjectData();
    public static cMapObjectData rWallTorch_2 = new cMapObjectData();
    public static cMapObjectData rCandleStick_S = new cMapObjectData();
    public static cMapObjectData rCandleStick_Tall_1 = new cMapObjectData();
    public static cMapObjectData rCandleStick_Tall_2 = new cMapObjectData();

    public static cMapObjectData rCandleStick_S_Broken = new cMapObjectData();
    public static cMapObjectData rCandleStick_Tall_1_Broken = new cMapObjectData();
    public static cMapObjectData rCandleStick_Tall_2_Broken = new cMapObjectData();

    /// <summary>
    /// This block mixes unrelated names, from rCandle_Single to rSpiritSpawn_Dark. Blank-line
    /// grouping means nothing to the compiler, so finding every boat field, for example, means
    /// searching by name rather than by block.
    /// </summary>
    public static cMapObjectData rCandle_Single = new cMapObjectData();
    public static cMapObjectData rCandle_Pile = new cMapObjectData();
    public static cMapObjectData rFireplace_1 = new cMapObjectData();
    public static cMapObjectData rBoat_S = new cMapObjectData();
    public static cMapObjectData rBoat_L = new cMapObjectData();
    public static cMapObjectData rBoat_Broken_S = new cMapObjectData();
    public static cMapObjectData rBoat_Broken_L = new cMapObjectData();
    public static cMapObjectData rSpiritSpawn = new cMapObjectData();
    public static cMapObjectData rSpiritSpawn_Gold = new cMapObjectData();
    public static cMapObjectData rSpiritSpawn_Dark = new cMapObjectData();

    public static cMapObjectData rBookStand = new cMapObjectData();
    public static cMapObjectData rHuntBoard = new cMapObjectData();
    public static cMapObjectData rWallCrack_S = new cMapObjectData();

    /// <summary>
    /// rBed_Bloody_1 and rBed_Bloody_2 reuse the numbers of rBed_1 and rBed_2 but are separate
    /// objects. The matching number is a naming convention only and links no data.
    /// </summary>
    public static cMapObjectData rBed_1 = new cMapObjectData();
    public static cMapObjectData rBed_2 = new cMapObjectData();
    public static cMapObjectData rBed_Bloody_1 = new cMapObjectData();
    public static cMapObjectData rBed_Bloody_2 = new cMapObjectData();
    public static cMapObjectData rSleepingBag = new cMapObjectData();
    public static cMapObjectData rSleepingSlab = new cMapObjectData();
    public static cMapObjectData rSleepingBag_Bloody = new cMapObjectData();
    public static cMapObjectData rSleepingSlab_Bloody = new cMapObjectData();
    public static cMapObjectData rTent = new cMapObjectData();
    public static cMapObjectData rTent_Broken = new cMapObjectData();

    /// <summary>
    /// Ladders come in _D and _U pairs for Wood, Iron and Gold, six fields, and stairs come in _D
    /// and _U pairs for Wood and Iron, four fields. rLadder_Iron_U_ASPORTAL, near the end of the
    /// class, is a further object distinct from rLadder_Iron_U.
    /// </summary>
    public static cMapObjectData rLadder_Wood_D = new cMapObjectData();
    public static cMapObjectData rLadder_Wood_U = new cMapObjectData();
    public static cMapObjectData rLadder_Iron_D = new cMapObjectData();
    public static cMapObjectData rLadder_Iron_U = new cMapObjectData();
    public static cMapObjectData rLadder_Gold_D = new cMapObjectData();
    public static cMapObjectData rLadder_Gold_U = new cMapObjectData();

    public static cMapObjectData rStairs_Wood_D = new cMapObjectData();
    public static cMapObjectData rStairs_Wood_U = new cMapObjectData();
    public static cMapObjectData rStairs_Iron_D = new cMapObjectData();
    public static cMapObjectData rStairs_Iron_U = new cMapObjectData();

    /// <summary>
    /// rCaveEntrance_D, rCaveEntrance_U and rFastTravel_Banner are independent of
    /// rFastTravel_Caravan, which is declared further down. A shared prefix joins no data.
    /// </summary>
    public static cMapObjectData rCaveEntrance_D = new cMapObjectData();
    public static cMapObjectData rCaveEntrance_U = new cMapObjectData();
    public static cMapObjectData rFastTravel_Banner = new cMapObjectData();

    /// <summary>
    /// Eight mining vein fields, one per suffix from _NormalMountain to _Lava. The set of suffixes
    /// is fixed at compile time, and each starts as a separately constructed object.
    /// </summary>
    public static cMapObjectData rMiningVein_NormalMountain = new cMapObjectData();
    public static cMapObjectData rMiningVein_Lucky = new cMapObjectData();
    public static cMapObjectData rMiningVein_Ice = new cMapObjectData();
    public static cMapObjectData rMiningVein_Desert = new cMapObjectData();
    public static cMapObjectData rMiningVein_Dark = new cMapObjectData();
    public static cMapObjectData rMiningVein_Crystal = new cMapObjectData();
    public static cMapObjectData rMiningVein_Blood = new cMapObjectData();
    public static cMapObjectData rMiningVein_Lava = new cMapObjectData();

    /// <summary>
    /// Twelve window fields. rWindow_BrokenManMade_3 is declared, and so constructed, before
    /// rWindow_BrokenManMade_2, so the numeral in a name implies no order of creation.
    /// </summary>
    public static cMapObjectData rWindow_1 = new cMapObjectData();
    public static cMapObjectData rWindow_2 = new cMapObjectData();
    public static cMapObjectData rWindow_3 = new cMapObjectData();
    public static cMapObjectData rWindow_4 = new cMapObjectData();
    public static cMapObjectData rWindow_Wood = new cMapObjectData();
    public static cMapObjectData rWindow_Ornate = new cMapObjectData();
    public static cMapObjectData rWindow_Gothic = new cMapObjectData();
    public static cMapObjectData rWindow_Gold = new cMapObjectData();
    public static cMapObjectData rWindow_MonsterMade = new cMapObjectData();
    public static cMapObjectData rWindow_Slit = new cMapObjectData();
    public static cMapObjectData rWindow_BrokenManMade_3 = new cMapObjectData();
    public static cMapObjectData rWindow_BrokenManMade_2 = new cMapObjectData();

    /// <summary>
    /// rChest_Bankers stands apart from the rChest_Wooden_, rChest_Iron and rChest_Gold block near
    /// the end of the class. Code that handles all chests must name it in addition to that block.
    /// </summary>
    public static cMapObjectData rChest_Bankers = new cMapObjectData();

    /// <summary>
    /// rBlood_S, rBlood_M, rBlood_L and rBlood_Wall are not the same objects as rDecor_Blood or
    /// rRock_Bloody_S. Each name that mentions blood is its own record.
    /// </summary>
    public static cMapObjectData rBlood_S = new cMapObjectData();
    public static cMapObjectData rBlood_M = new cMapObjectData();
    public static cMapObjectData rBlood_L = new cMapObjectData();
    public static cMapObjectData rBlood_Wall = new cMapObjectData();

    /// <summary>
    /// Ten remains fields from rSkeletalRemains_S to rSkullPile_L come first, then three rGorePile_
    /// fields and four shell fields. All seventeen are constructed in declaration order.
    /// </summary>
    public static cMapObjectData rSkeletalRemains_S = new cMapObjectData();
    public static cMapObjectData rSkeletalRemains_Human_S = new cMapObjectData();
    public static cMapObjectData rSkeletalRemains_Human_L = new cMapObjectData();
    public static cMapObjectData rSkeletalRemains_Monster_S = new cMapObjectData();
    public static cMapObjectData rSkeletalRemains_Monster_L = new cMapObjectData();
    public static cMapObjectData rSkeletalRemains_Colossal = new cMapObjectData();
    public static cMapObjectData rSkull_S = new cMapObjectData();
    public static cMapObjectData rSkull_L = new cMapObjectData();
    public static cMapObjectData rSkullPile_S = new cMapObjectData();
    public static cMapObjectData rSkullPile_L = new cMapObjectData();

    public static cMapObjectData rGorePile_S = new cMapObjectData();
    public static cMapObjectData rGorePile_M = new cMapObjectData();
    public static cMapObjectData rGorePile_L = new cMapObjectData();

    public static cMapObjectData rShellFragments = new cMapObjectData();
    public static cMapObjectData rShellNest_S = new cMapObjectData();
    public static cMapObjectData rShellNest_M = new cMapObjectData();
    public static cMapObjectData rShellNest_L = new cMapObjectData();

    public static cMapObjectData rChains = new cMapObjectData();
    public static cMapObjectData rChainsWall = new cMapObjectData();

    /// <summary>
    /// rFloorSpike_S and rFloorSpike_L here are separate from rFloorSpike, which is declared with
    /// rWallSpike further down. The three share a prefix but not an object, so a change to one
    /// reaches neither of the others.
    /// </summary>
    public static cMapObjectData rFloorSpike_S = new cMapObjectData();
    public static cMapObjectData rFloorSpike_L = new cMapObjectData();
    public static cMapObjectData rBrokenWoodBeams = new cMapObjectData();
    public static cMapObjectData rTomb_H = new cMapObjectData();
    public static cMapObjectData rTomb_V = new cMapObjectData();
    public static cMapObjectData rAltar = new cMapObjectData();
    public static cMapObjectData rUrn_S = new cMapObjectData();
    public static cMapObjectData rUrn_L = new cMapObjectData();
    /// <summary>
    /// The _H and _V pairs for tombs, coffins and, further down, mine carts and mine tracks are
    /// separate fields. No value here relates an _H field to its _V partner.
    /// </summary>
    public static cMapObjectData rCoffin_H = new cMapObjectData();
    public static cMapObjectData rCoffin_V = new cMapObjectData();
    public static cMapObjectData rGravestone_S = new cMapObjectData();
    public static cMapObjectData rGravestone_M = new cMapObjectData();
    public static cMapObjectData rGravestone_L = new cMapObjectData();
    public static cMapObjectData rGrave = new cMapObjectData();
    public static cMapObjectData rGraveFenced = new cMapObjectData();

    /// <summary>
    /// rMinecart_V, rMinecart_H and rMinecart_D sit beside rMinecart_Toppled.
    /// rMinecartSwitchBasedPermanentStoredObstruction, near the end of the class, is yet another
    /// separate object despite the shared prefix.
    /// </summary>
    public static cMapObjectData rMinecart_V = new cMapObjectData();
    public static cMapObjectData rMinecart_H = new cMapObjectData();
    public static cMapObjectData rMinecart_D = new cMapObjectData();
    public static cMapObjectData rMinecart_Toppled = new cMapObjectData();

    public static cMapObjectData rMinetools_Scattered = new cMapObjectData();
    public static cMapObjectData rMinetOresAbandoned = new cMapObjectData();

    public static cMapObjectData rMineTracks_H = new cMapObjectData();
    public static cMapObjectData rMineTracks_V = new cMapObjectData();
    public static cMapObjectData rMineTracks_CornerT = new cMapObjectData();
    public static cMapObjectData rMineTracks_CornerB = new cMapObjectData();

    public static cMapObjectData rSnakeSkins = new cMapObjectData();
    public static cMapObjectData rSnakeSkeleton_S = new cMapObjectData();
    public static cMapObjectData rSnakeSkeleton_L = new cMapObjectData();
    public static cMapObjectData rSnakeOrnateStatue = new cMapObjectData();

    /// <summary>
    /// Eight egg fields, three rEggs_, two rEggGoo_ and three rEggDebris_, are followed by
    /// rBeetleCarcass. rHatchingEgg_1 and rHatchingEgg_2 further down are distinct from all of
    /// them.
    /// </summary>
    public static cMapObjectData rEggs_S = new cMapObjectData();
    public static cMapObjectData rEggs_M = new cMapObjectData();
    public static cMapObjectData rEggs_L = new cMapObjectData();
    public static cMapObjectData rEggGoo_S = new cMapObjectData();
    public static cMapObjectData rEggGoo_L = new cMapObjectData();
    public static cMapObjectData rEggDebris_S = new cMapObjectData();
    public static cMapObjectData rEggDebris_M = new cMapObjectData();
    public static cMapObjectData rEggDebris_L = new cMapObjectData();
    public static cMapObjectData rBeetleCarcass = new cMapObjectData();

    /// <summary>
    /// Seven crystal fields. rCrystalDew, rDecor_ShinyCrystals, rCrystalBurst and the two
    /// CursedLair floor crystal fields elsewhere are separate records, so a change meant for every
    /// crystal entry has to be made on each one.
    /// </summary>
    public static cMapObjectData rCrystals_S = new cMapObjectData();
    public static cMapObjectData rCrystals_M = new cMapObjectData();
    public static cMapObjectData rCrystals_L = new cMapObjectData();
    public static cMapObjectData rCrystals_Wall_H = new cMapObjectData();
    public static cMapObjectData rCrystals_Corner = new cMapObjectData();
    public static cMapObjectData rCrystalPlants_S = new cMapObjectData();
    public static cMapObjectData rCrystalPlants_M = new cMapObjectData();

    public static cMapObjectData rFrozenBody = new cMapObjectData();
    public static cMapObjectData rIcecles_S = new cMapObjectData();
    public static cMapObjectData rIcecles_L = new cMapObjectData();

    /// <summary>
    /// rSinrock_KingStatue_Broken is the only _Broken field in this six-field block.
    /// </summary>
    public static cMapObjectData rSinrock_KingStatue = new cMapObjectData();
    public static cMapObjectData rSinrock_KingStatue_Broken = new cMapObjectData();
    public static cMapObjectData rSinrock_Banner = new cMapObjectData();
    public static cMapObjectData rSinrock_BannerTorn = new cMapObjectData();
    public static cMapObjectData rSinrock_ShieldBroken = new cMapObjectData();
    public static cMapObjectData rSinrock_WeaponDebris = new cMapObjectData();

    public static cMapObjectData rSewer_Grate_S = new cMapObjectData();
    public static cMapObjectData rSewer_Grate_L = new cMapObjectData();
    public static cMapObjectData rSewer_Stain_S = new cMapObjectData();
    public static cMapObjectData rSewer_Stain_L = new cMapObjectData();
    public static cMapObjectData rSewer_Debris = new cMapObjectData();
    public static cMapObjectData rSewer_Pipes = new cMapObjectData();
    public static cMapObjectData rSewer_PipeBrokenOnFloor = new cMapObjectData();

    public static cMapObjectData rLavaSpeckles_S = new cMapObjectData();
    public static cMapObjectData rLavaSpeckles_L = new cMapObjectData();
    public static cMapObjectData rLava_ScorchedBody = new cMapObjectData();
    public static cMapObjectData rLava_ScorchedBones_L = new cMapObjectData();

    /// <summary>
    /// Six fields share the rMadBookkeeper_ prefix. As with every prefix here, the grouping exists
    /// only in the identifiers, and nothing enumerates fields by prefix.
    /// </summary>
    public static cMapObjectData rMadBookkeeper_BurntBook = new cMapObjectData();
    public static cMapObjectData rMadBookkeeper_BurntBooks = new cMapObjectData();
    public static cMapObjectData rMadBookkeeper_PaparPile = new cMapObjectData();
    public static cMapObjectData rMadBookkeeper_BloodyBooks = new cMapObjectData();
    public static cMapObjectData rMadBookkeeper_BrokenBookshelf_S = new cMapObjectData();
    public static cMapObjectData rMadBookkeeper_BrokenBookshelf_L = new cMapObjectData();

    public static cMapObjectData rDungeon_CursedLair_BlackFloorCrystals_S = new cMapObjectData();
    public static cMapObjectData rDungeon_CursedLair_BlackFloorCrystals_L = new cMapObjectData();

    public static cMapObjectData rTown_Elmson_FishPile_S = new cMapObjectData();
    public static cMapObjectData rTown_Elmson_FishPile_L = new cMapObjectData();
    public static cMapObjectData rTown_Elmson_Rods = new cMapObjectData();

    /// <summary>
    /// The five rRena_ fields come straight after the four rTown_Rhunden_ fields with no blank line
    /// between, yet they carry no rTown_ prefix. A search on rTown_Rhunden_ finds only the first
    /// four.
    /// </summary>
    public static cMapObjectData rTown_Rhunden_Banner = new cMapObjectData();
    public static cMapObjectData rTown_Rhunden_LanternPost = new cMapObjectData();
    public static cMapObjectData rTown_Rhunden_FloorLanterns = new cMapObjectData();
    public static cMapObjectData rTown_Rhunden_ElderStatue = new cMapObjectData();
    public static cMapObjectData rRena_OrnateTable = new cMapObjectData();
    public static cMapObjectData rRena_BrewingStation = new cMapObjectData();
    public static cMapObjectData rRena_Barrel = new cMapObjectData();
    public static cMapObjectData rRena_Crate = new cMapObjectData();
    public static cMapObjectData rRena_Rug = new cMapObjectData();

    public static cMapObjectData rTown_Holdune_CamelPost = new cMapObjectData();
    public static cMapObjectData rTown_Holdune_SandHeap_S = new cMapObjectData();
    public static cMapObjectData rTown_Holdune_SandHeap_L = new cMapObjectData();
    public static cMapObjectData rTown_Holdune_Fountain = new cMapObjectData();
    public static cMapObjectData rTown_Holdune_Banner = new cMapObjectData();

    public static cMapObjectData rTown_Lorwick_Banner_Wall = new cMapObjectData();
    public static cMapObjectData rTown_Lorwick_Banner_Floor = new cMapObjectData();
    public static cMapObjectData rTown_Lorwick_CoatOfArms = new cMapObjectData();
    public static cMapObjectData rTown_Lorwick_RoyalFlowers = new cMapObjectData();
    public static cMapObjectData rTown_Lorwick_Throne = new cMapObjectData();
    public static cMapObjectData rTown_Lorwick_KnightStatue = new cMapObjectData();

    public static cMapObjectData rTown_Coulstell_Banner = new cMapObjectData();
    public static cMapObjectData rTown_Coulstell_Snowman = new cMapObjectData();
    public static cMapObjectData rTown_Coulstell_HeatPit = new cMapObjectData();

    /// <summary>
    /// Twelve fields in one unbroken block cover three prefixes, rClanMage_, rHuntersGuild_ and
    /// rClanHagus_, with four fields each. rClanMage_BookStand is a separate object from rBookStand
    /// declared earlier.
    /// </summary>
    public static cMapObjectData rClanMage_BlueSkullOrnament = new cMapObjectData();
    public static cMapObjectData rClanMage_WandDisplay = new cMapObjectData();
    public static cMapObjectData rClanMage_BookStand = new cMapObjectData();
    public static cMapObjectData rClanMage_Banner = new cMapObjectData();
    public static cMapObjectData rHuntersGuild_SkullDisplay = new cMapObjectData();
    public static cMapObjectData rHuntersGuild_ArcheryTarget = new cMapObjectData();
    public static cMapObjectData rHuntersGuild_KnifeDisplay = new cMapObjectData();
    public static cMapObjectData rHuntersGuild_Banner = new cMapObjectData();
    public static cMapObjectData rClanHagus_Banner = new cMapObjectData();
    public static cMapObjectData rClanHagus_WorshipTable = new cMapObjectData();
    public static cMapObjectData rClanHagus_DemonAltar = new cMapObjectData();
    public static cMapObjectData rClanHagus_DemonSpawnPoint = new cMapObjectData();

    /// <summary>
    /// Eight spiderweb fields: four plain and four _BlueBlood, and each set covers CornerT,
    /// CornerB, S and L.
    /// </summary>
    public static cMapObjectData rSpiderweb_CornerT = new cMapObjectData();
    public static cMapObjectData rSpiderweb_CornerB = new cMapObjectData();
    public static cMapObjectData rSpiderweb_S = new cMapObjectData();
    public static cMapObjectData rSpiderweb_L = new cMapObjectData();
    public static cMapObjectData rSpiderweb_BlueBlood_CornerT = new cMapObjectData();
    public static cMapObjectData rSpiderweb_BlueBlood_CornerB = new cMapObjectData();
    public static cMapObjectData rSpiderweb_BlueBlood_S = new cMapObjectData();
    public static cMapObjectData rSpiderweb_BlueBlood_L = new cMapObjectData();

    /// <summary>
    /// Twenty-six foliage fields, from rFoliage_S to rRoots. The names mix underscore styles, as in
    /// rFlowers_5 next to rFlowersHell, so references must use the exact identifiers.
    /// </summary>
    public static cMapObjectData rFoliage_S = new cMapObjectData();
    public static cMapObjectData rFoliage_M = new cMapObjectData();
    public static cMapObjectData rFoliage_L = new cMapObjectData();
    public static cMapObjectData rTwig_S = new cMapObjectData();
    public static cMapObjectData rTwig_M = new cMapObjectData();
    public static cMapObjectData rBush_S = new cMapObjectData();
    public static cMapObjectData rBush_L = new cMapObjectData();
    public static cMapObjectData rBush_Dead = new cMapObjectData();
    public static cMapObjectData rFern_S = new cMapObjectData();
    public static cMapObjectData rFern_L = new cMapObjectData();
    public static cMapObjectData rExoticPlant_1 = new cMapObjectData();
    public static cMapObjectData rExoticPlant_2 = new cMapObjectData();
    public static cMapObjectData rLeaves_S = new cMapObjectData();
    public static cMapObjectData rLeaves_L = new cMapObjectData();
    public static cMapObjectData rLeaves_Autumn = new cMapObjectData();
    public static cMapObjectData rFlowers_1 = new cMapObjectData();
    public static cMapObjectData rFlowers_2 = new cMapObjectData();
    public static cMapObjectData rFlowers_3 = new cMapObjectData();
    public static cMapObjectData rFlowers_4 = new cMapObjectData();
    public static cMapObjectData rFlowers_5 = new cMapObjectData();
    public static cMapObjectData rFlowers_Ice = new cMapObjectData();
    public static cMapObjectData rFlowers_Desert = new cMapObjectData();
    public static cMapObjectData rFlowers_PoisonMarsh = new cMapObjectData();
    public static cMapObjectData rFlowers_Spring = new cMapObjectData();
    public static cMapObjectData rFlowersHell = new cMapObjectData();
    public static cMapObjectData rRoots = new cMapObjectData();

    /// <summary>
    /// Forty-four fields run from rTree_Oak_S to rStalegsDark_L, all constructed in this one run of
    /// initializers. The suffixes _S, _M and _L appear on many of them but not on rRock_Tall,
    /// rRock_Wide or the three rPebbles fields.
    /// </summary>
    public static cMapObjectData rTree_Oak_S = new cMapObjectData();
    public static cMapObjectData rTree_Oak_L = new cMapObjectData();
    public static cMapObjectData rTree_Elm_S = new cMapObjectData();
    public static cMapObjectData rTree_Elm_L = new cMapObjectData();
    public static cMapObjectData rTree_Generic_S = new cMapObjectData();
    public static cMapObjectData rTree_Generic_L = new cMapObjectData();
    public static cMapObjectData rTree_Dead_S = new cMapObjectData();
    public static cMapObjectData rTree_Dead_M = new cMapObjectData();
    public static cMapObjectData rTree_Frost_L = new cMapObjectData();
    public static cMapObjectData rTree_Desert_S = new cMapObjectData();
    public static cMapObjectData rCactus_S = new cMapObjectData();
    public static cMapObjectData rCactus_L = new cMapObjectData();
    public static cMapObjectData rRock_S = new cMapObjectData();
    public static cMapObjectData rRock_M = new cMapObjectData();
    public static cMapObjectData rRock_L = new cMapObjectData();
    public static cMapObjectData rRock_Tall = new cMapObjectData();
    public static cMapObjectData rRock_Wide = new cMapObjectData();
    public static cMapObjectData rRock_Mossy_S = new cMapObjectData();
    public static cMapObjectData rRock_Mossy_M = new cMapObjectData();
    public static cMapObjectData rRock_Mossy_L = new cMapObjectData();
    public static cMapObjectData rRock_Water_S = new cMapObjectData();
    public static cMapObjectData rRock_Water_M = new cMapObjectData();
    public static cMapObjectData rPebbles = new cMapObjectData();
    public static cMapObjectData rPebblesPink = new cMapObjectData();
    public static cMapObjectData rPebblesBlue = new cMapObjectData();
    public static cMapObjectData rRockPink_S = new cMapObjectData();
    public static cMapObjectData rRockPink_M = new cMapObjectData();
    public static cMapObjectData rRockBlue_S = new cMapObjectData();
    public static cMapObjectData rRockBlue_M = new cMapObjectData();
    public static cMapObjectData rRock_Dark_S = new cMapObjectData();
    public static cMapObjectData rRock_Dark_M = new cMapObjectData();
    public static cMapObjectData rRock_Dark_L = new cMapObjectData();
    public static cMapObjectData rRock_Bloody_S = new cMapObjectData();
    public static cMapObjectData rRock_Bloody_M = new cMapObjectData();
    public static cMapObjectData rRock_Bloody_L = new cMapObjectData();
    public static cMapObjectData rStalegs_S = new cMapObjectData();
    public static cMapObjectData rStalegs_M = new cMapObjectData();
    public static cMapObjectData rStalegs_L = new cMapObjectData();
    public static cMapObjectData rStalegsPink_S = new cMapObjectData();
    public static cMapObjectData rStalegsPink_M = new cMapObjectData();
    public static cMapObjectData rStalegsPink_L = new cMapObjectData();
    public static cMapObjectData rStalegsDark_S = new cMapObjectData();
    public static cMapObjectData rStalegsDark_M = new cMapObjectData();
    public static cMapObjectData rStalegsDark_L = new cMapObjectData();

    /// <summary>
    /// Seven mushroom fields, four herb fields, two rMagicVeg_ fields, then rGroundNut and
    /// rCrystalDew: fifteen separate objects in all.
    /// </summary>
    public static cMapObjectData rMushroom_1 = new cMapObjectData();
    public static cMapObjectData rMushroom_2 = new cMapObjectData();
    public static cMapObjectData rMushroom_3 = new cMapObjectData();
    public static cMapObjectData rMushroom_4 = new cMapObjectData();
    public static cMapObjectData rMushroom_5 = new cMapObjectData();
    public static cMapObjectData rMushroom_BigJohnSpecial = new cMapObjectData();
    public static cMapObjectData rMushroom_Poison = new cMapObjectData();

    public static cMapObjectData rHerb_1 = new cMapObjectData();
    public static cMapObjectData rHerb_2 = new cMapObjectData();
    public static cMapObjectData rHerb_3 = new cMapObjectData();
    public static cMapObjectData rHerb_4 = new cMapObjectData();

    public static cMapObjectData rMagicVeg_1 = new cMapObjectData();
    public static cMapObjectData rMagicVeg_2 = new cMapObjectData();

    public static cMapObjectData rGroundNut = new cMapObjectData();
    public static cMapObjectData rCrystalDew = new cMapObjectData();

    public static cMapObjectData rVlak_GiantTreeRoots = new cMapObjectData();
    public static cMapObjectData rVlak_GiantMushrooms = new cMapObjectData();
    public static cMapObjectData rVlak_GiantTreeStump = new cMapObjectData();
    public static cMapObjectData rVlak_GiantExoticFlower_1 = new cMapObjectData();
    public static cMapObjectData rVlak_GiantExoticFlower_2 = new cMapObjectData();
    public static cMapObjectData rVlak_GiantExoticFlower_3 = new cMapObjectData();

    public static cMapObjectData rLucentSpring_WaterFlowers_S = new cMapObjectData();
    public static cMapObjectData rLucentSpring_WaterFlowers_L = new cMapObjectData();
    public static cMapObjectData rLucentSpring_FloatingLeaves = new cMapObjectData();
    public static cMapObjectData rLucentSpring_SpringCrystal = new cMapObjectData();

    public static cMapObjectData rPoisonMarsh_Gloop = new cMapObjectData();
    public static cMapObjectData rPoisonMarsh_DeadThing = new cMapObjectData();
    public static cMapObjectData rPoisonMarsh_Flora = new cMapObjectData();

    /// <summary>
    /// Nine rDecor_ fields, each its own object even where a word recurs elsewhere, as Moss does in
    /// rRock_Mossy_S and rFloorTorch_Mossy.
    /// </summary>
    public static cMapObjectData rDecor_Debris = new cMapObjectData();
    public static cMapObjectData rDecor_GrassWeeds = new cMapObjectData();
    public static cMapObjectData rDecor_GenericTexture = new cMapObjectData();
    public static cMapObjectData rDecor_Stones = new cMapObjectData();
    public static cMapObjectData rDecor_FloorCracks = new cMapObjectData();
    public static cMapObjectData rDecor_ClayPieces = new cMapObjectData();
    public static cMapObjectData rDecor_Moss = new cMapObjectData();
    public static cMapObjectData rDecor_Blood = new cMapObjectData();
    public static cMapObjectData rDecor_ShinyCrystals = new cMapObjectData();

    /// <summary>
    /// rSwitch_Floor has no material suffix and is declared after the four material fields. It is
    /// its own object and is not shared with any of them.
    /// </summary>
    public static cMapObjectData rSwitch_Floor_Wood = new cMapObjectData();
    public static cMapObjectData rSwitch_Floor_Iron = new cMapObjectData();
    public static cMapObjectData rSwitch_Floor_Gold = new cMapObjectData();
    public static cMapObjectData rSwitch_Floor_Ornate = new cMapObjectData();
    public static cMapObjectData rSwitch_Floor = new cMapObjectData();

    public static cMapObjectData rPortal = new cMapObjectData();
    public static cMapObjectData rPortal_Personal = new cMapObjectData();
    public static cMapObjectData rFastTravel_Caravan = new cMapObjectData();

    public static cMapObjectData rOrb_Attribute = new cMapObjectData();
    public static cMapObjectData rOrb_Exp = new cMapObjectData();
    public static cMapObjectData rOrb_Skill = new cMapObjectData();
    public static cMapObjectData rOrb_Buff = new cMapObjectData();

    /// <summary>
    /// Wooden doors take sixteen fields: four rDoorWooden_, four rDoorWoodenWindowed_, and a
    /// _Broken field for each of those eight numbers.
    /// </summary>
    public static cMapObjectData rDoorWooden_1 = new cMapObjectData();
    public static cMapObjectData rDoorWooden_2 = new cMapObjectData();
    public static cMapObjectData rDoorWooden_3 = new cMapObjectData();
    public static cMapObjectData rDoorWooden_4 = new cMapObjectData();

    public static cMapObjectData rDoorWoodenWindowed_1 = new cMapObjectData();
    public static cMapObjectData rDoorWoodenWindowed_2 = new cMapObjectData();
    public static cMapObjectData rDoorWoodenWindowed_3 = new cMapObjectData();
    public static cMapObjectData rDoorWoodenWindowed_4 = new cMapObjectData();

    public static cMapObjectData rDoorWooden_1_Broken = new cMapObjectData();
    public static cMapObjectData rDoorWooden_2_Broken = new cMapObjectData();
    public static cMapObjectData rDoorWooden_3_Broken = new cMapObjectData();
    public static cMapObjectData rDoorWooden_4_Broken = new cMapObjectData();

    public static cMapObjectData rDoorWoodenWindowed_1_Broken = new cMapObjectData();
    public static cMapObjectData rDoorWoodenWindowed_2_Broken = new cMapObjectData();
    public static cMapObjectData rDoorWoodenWindowed_3_Broken = new cMapObjectData();
    public static cMapObjectData rDoorWoodenWindowed_4_Broken = new cMapObjectData();

    /// <summary>
    /// Iron doors use the numbers _1 and _3, each in plain, Windowed, _Broken and Windowed _Broken
    /// forms: eight fields with the same two numbers across all four forms.
    /// </summary>
    public static cMapObjectData rDoorIron_1 = new cMapObjectData();
    public static cMapObjectData rDoorIron_3 = new cMapObjectData();

    public static cMapObjectData rDoorIronWindowed_1 = new cMapObjectData();
    public static cMapObjectData rDoorIronWindowed_3 = new cMapObjectData();

    public static cMapObjectData rDoorIron_1_Broken = new cMapObjectData();
    public static cMapObjectData rDoorIron_3_Broken = new cMapObjectData();

    public static cMapObjectData rDoorIronWindowed_1_Broken = new cMapObjectData();
    public static cMapObjectData rDoorIronWindowed_3_Broken = new cMapObjectData();

    /// <summary>
    /// rDoorJailCellBroken joins Broken with no underscore, unlike rDoorWooden_1_Broken, so
    /// identifiers must be matched exactly.
    /// </summary>
    public static cMapObjectData rDoorJailCell = new cMapObjectData();
    public static cMapObjectData rDoorJailCellBroken = new cMapObjectData();

    public static cMapObjectData rDoorCult = new cMapObjectData();
    public static cMapObjectData rDoorVampire = new cMapObjectData();
    public static cMapObjectData rDoorVampire_Windowed = new cMapObjectData();

    /// <summary>
    /// Five gate fields, each a separate object. rGate_IronMossy shares no data with rGate_Iron.
    /// </summary>
    public static cMapObjectData rGate_Wood = new cMapObjectData();
    public static cMapObjectData rGate_Iron = new cMapObjectData();
    public static cMapObjectData rGate_IronMossy = new cMapObjectData();
    public static cMapObjectData rGate_Gold = new cMapObjectData();
    public static cMapObjectData rGate_SecretForest = new cMapObjectData();

    /// <summary>
    /// Five chest fields come first. The two numbered rChest_Broken_ fields below are tied to no
    /// particular wooden or metal chest by anything in this class.
    /// </summary>
    public static cMapObjectData rChest_Wooden_1 = new cMapObjectData();
    public static cMapObjectData rChest_Wooden_2 = new cMapObjectData();
    public static cMapObjectData rChest_Wooden_3 = new cMapObjectData();
    public static cMapObjectData rChest_Iron = new cMapObjectData();
    public static cMapObjectData rChest_Gold = new cMapObjectData();

    public static cMapObjectData rChest_Broken_1 = new cMapObjectData();
    public static cMapObjectData rChest_Broken_2 = new cMapObjectData();

    public static cMapObjectData rWallSlammer = new cMapObjectData();

    public static cMapObjectData rCielingAxe = new cMapObjectData();

    /// <summary>
    /// Four arrow trap fields, one each for ShootD, ShootU, ShootL and ShootR. As with the chair
    /// suffixes, choosing one from a run-time value needs explicit code that maps the value to a
    /// field.
    /// </summary>
    public static cMapObjectData rArrowTrap_ShootD = new cMapObjectData();
    public static cMapObjectData rArrowTrap_ShootU = new cMapObjectData();
    public static cMapObjectData rArrowTrap_ShootL = new cMapObjectData();
    public static cMapObjectData rArrowTrap_ShootR = new cMapObjectData();

    public static cMapObjectData rFloorSpike = new cMapObjectData();
    public static cMapObjectData rWallSpike = new cMapObjectData();

    /// <summary>
    /// Five fields from rFireBurst to rCrystalBurst are followed by small blocks for rGraveTrap,
    /// the two hatching eggs and the CursedLair pair. Each block is only a visual grouping.
    /// </summary>
    public static cMapObjectData rFireBurst = new cMapObjectData();
    public static cMapObjectData rPoisonFlourish = new cMapObjectData();
    public static cMapObjectData rHealingFlower = new cMapObjectData();
    public static cMapObjectData rVineTrap = new cMapObjectData();
    public static cMapObjectData rCrystalBurst = new cMapObjectData();

    public static cMapObjectData rGraveTrap = new cMapObjectData();

    public static cMapObjectData rHatchingEgg_1 = new cMapObjectData();
    public static cMapObjectData rHatchingEgg_2 = new cMapObjectData();

    public static cMapObjectData rDungeon_CursedLair_SpiritVoid = new cMapObjectData();
    public static cMapObjectData rDungeon_CursedLair_CursedBody = new cMapObjectData();

    public static cMapObjectData rMoveableStatue = new cMapObjectData();

    public static cMapObjectData rAbilityCoin = new cMapObjectData();

    /// <summary>
    /// rPOIDiscoveryInvisible and rEventInvisible are ordinary cMapObjectData fields like the rest.
    /// The word Invisible in their names sets no property in these initializers.
    /// </summary>
    public static cMapObjectData rPOIDiscoveryInvisible = new cMapObjectData();

    /// <summary>
    /// Eight fields numbered 0 through 7. They are separate fields, not an array, so turning a
    /// number into a light record needs code that maps 0 to rColorLight_0 and so on, and a value
    /// outside 0 to 7 has no field to map to.
    /// </summary>
    public static cMapObjectData rColorLight_0 = new cMapObjectData();
    public static cMapObjectData rColorLight_1 = new cMapObjectData();
    public static cMapObjectData rColorLight_2 = new cMapObjectData();
    public static cMapObjectData rColorLight_3 = new cMapObjectData();
    public static cMapObjectData rColorLight_4 = new cMapObjectData();
    public static cMapObjectData rColorLight_5 = new cMapObjectData();
    public static cMapObjectData rColorLight_6 = new cMapObjectData();
    public static cMapObjectData rColorLight_7 = new cMapObjectData();

    public static cMapObjectData rEventInvisible = new cMapObjectData();

    public static cMapObjectData rMinecartSwitchBasedPermanentStoredObstruction = new cMapObjectData();

    /// <summary>
    /// rLadder_Iron_U_ASPORTAL and rMirrorSpecial are the last records declared in this file, so
    /// they are constructed last among its initializers.
    /// </summary>
    public static cMapObjectData rLadder_Iron_U_ASPORTAL = new cMapObjectData();
    public static cMapObjectData rMirrorSpecial = new cMapObjectData();

    /// <summary>
    /// Private, so only code in the parts of DBMapObjectTQ can read or change it. Being static, it
    /// holds one value for the whole program. The explicit false equals the default a bool field
    /// has anyway, so this initializer changes no behaviour.
    /// </summary>
    static bool mMakeTilesets = false;
}
