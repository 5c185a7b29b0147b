/*
 * Fills this map-object database in one long pass. It loads prefabs with pre, keeping some in
 * locals for this call and some in fields, and sizes storage with setArraySize before any entry is
 * made. It then registers each object with crU and tunes the returned entry with chained setters
 * or field writes: collider multiplier, drop table, audio, projectile data, scripted attack or
 * colour. Locals such as baseDropChance, the prefab_type bytes, the size fixes and the audio
 * collections are built once and fed to many rows, so editing one retunes every row that uses it.
 * Last, it points three static DBMapObject defaults at new entries, logs the total and builds
 * tilesets when mMakeTilesets is set.
 */
using UnityEngine;
using System;

using Spine.Unity;

public partial class DBMapObjectTQ : DBMapObject
{
	 /// <summary>
	 /// Runs as one straight sequence with no branch until the final mMakeTilesets check. Order
	 /// matters in three places. Every prefab must be fetched by pre before a row or setArraySize
	 /// receives it. Every shared local, such as an audio collection or size fix, must be declared
	 /// above the rows that pass it. Each entry field must be written by its crU call before the
	 /// default assignments near the end read it. The override never calls base.loadDatabase, so
	 /// only what is written here runs for it.
	 /// </summary>
	 public override void loadDatabase()
      {
		// Prefabs held in locals like this one live only for this call and reach rows as crU's
		// tenth argument. This wide-M prefab goes to FoodStall_1, Fishery_Workbench,
		// Metalwork_CraftingStation, Alchemy_Workbench and Bakery_Workbench. Each of those five
		// rows also passes second_layer_fix_foodstall in the twelfth slot, so a change to the
		// prefab and a change to that fix both hit the same group.
		GameObject prefab_MapObject_WideCollisionM = pre("prefab_MapObject_WideCollisionM");
		// No local is declared here, so this writes a field declared elsewhere in the class or its
		// base, and the prefab stays reachable after the method returns. It is passed to the three
		// Table_L rows, Jeweler_CraftTable, Spellcrafting_ScholarBench and Inn_ReceptionDesk. The
		// two Table_L rows, the broken Table_L row and the scholar bench pass a literal 0 as their
		// prefab type instead of a named byte.
		prefab_MapObject_WideCollisionL = pre("prefab_MapObject_WideCollisionL");
		// All eight pillar rows (stone, wood, gold and their broken forms) take this prefab and
		// pass the same other arguments, prefab_type_normal with 2 in the seventh slot. Intact and
		// broken pillars therefore differ only by name and art string, so they share one collision
		// setup.
		GameObject prefab_MapObject_Pillar = pre("prefab_MapObject_Pillar");
		// Used only by Well_L and Well_Broken_L, and both pass 1 in the seventh slot. Well_S,
		// Well_Crude and Well_Broken_S pass no prefab and 2 in that slot, so swapping a small well
		// for a large one changes both values together.
		GameObject prefab_MapObject_BigWell = pre("prefab_MapObject_BigWell");
   		// Passed to JeweleryDisplay_V, Tomb_V and Coffin_V, each of which also passes 1 in the
   		// seventh slot. Their horizontal partners (Tomb_H, Coffin_H) pass no prefab and 2 there.
   		GameObject prefab_MapObject_Vertical = pre("prefab_MapObject_Vertical");
		// Only Minecart_V and Minecart_H take this prefab, and both pass 46 as the fifth argument.
		// Minecart_D and Minecart_Toppled use no prefab, pass 9 instead and carry drop tables.
		GameObject prefab_MapObject_Moving = pre("prefab_MapObject_Moving");
		// The most widely shared fire prefab. Campfire_S, Campfire_M, Fry-Fire, Kitchen_Stove,
		// Kitchen_Cauldren, the five floor torches, both wall torches and Fireplace_1 all take it.
		// Campfire_L alone takes the CampfireL prefab loaded on the next line.
		GameObject prefab_MapObject_Campfire = pre("prefab_MapObject_Campfire");
		GameObject prefab_MapObject_CampfireL = pre("prefab_MapObject_CampfireL");
		// Passed to Metalwork_Furnace and Bakery_Oven. Both are wall-type rows with 6 in the
		// seventh slot and a negative fourteenth value (-0.25 and -0.3), but the furnace passes 38
		// as its fifth argument and the oven passes 0.
		GameObject prefab_MapObject_Furnace = pre("prefab_MapObject_Furnace");
		// Shared by the alchemy vial crates, magic and glass barrels, the spellcrafting scrolls
		// and ink display, MagicWeaving_Mirror, MagicWeaving_Potions and rMirrorSpecial. Every
		// holder passes it as the tenth argument of crU.
		GameObject prefab_MapObject_LightMagical = pre("prefab_MapObject_LightMagical");
		// This field is also the third argument of setArraySize below. It must be assigned before
		// that call, and the other field prefabs on these lines should stay above it as well.
		prefab_MapObject_NoCollision_OrInteraction = pre("prefab_MapObject_NoCollision_OrInteraction");
		prefab_MapObject_NoCollision_HasInteraction = pre("prefab_MapObject_NoCollision_ButHasInteraction");
		// Box and circle collider prefabs at four sizes each are stored in fields, not locals. The
		// stored reference therefore outlives this method for any code that reads those fields.
		prefab_MapObject_Box_100 = pre("prefab_MapObject_BoxCollision_100");
		prefab_MapObject_Box_90 = pre("prefab_MapObject_BoxCollision_90");
		prefab_MapObject_Box_70 = pre("prefab_MapObject_BoxCollision_70");
		prefab_MapObject_Box_50 = pre("prefab_MapObject_BoxCollision_50");
		prefab_MapObject_Circle_100 = pre("prefab_MapObject_CircleCollision_100");
		prefab_MapObject_Circle_90 = pre("prefab_MapObject_CircleCollision_90");
		prefab_MapObject_Circle_70 = pre("prefab_MapObject_CircleCollision_70");
		prefab_MapObject_Circle_50 = pre("prefab_MapObject_CircleCollision_50");
		// A field, not a local. Cauldron_S, Cauldron_M and Alchemy_EquipmentCosmetic take it as
		// their tenth argument.
		prefab_MapObject_GenericLightS = pre("prefab_MapObject_GenericLightS");
		prefab_MapObject_Breakable     = pre("prefab_MapObject_Breakable");
		// Assigned before setArraySize runs, so anything that call reads from this field already
		// sees 40.
		mUniquePrefabData_DefaultSize = 40; 
		// Runs after every field prefab above is loaded and before the first crU row. It receives
		// the no-collision prefab as its third argument, so that field must hold its value by this
		// point.
		setArraySize(700, 100, prefab_MapObject_NoCollision_OrInteraction);

		//1. Map Structure
		//1.1 Obstructions
		DBMapObject.mBaseTypesRequireUpdate[DBMapObject.BASETYPE_MINECARTMOUNT] = true;
		// Static, so every DBMapObject user shares this default. The first constructor slot is
		// null and the other two hold the generic break and hit sounds. Ladder collections later
		// fill only the first slot and door collections fill the first two, so the same
		// constructor carries different sound sets per row group.
		DBMapObject.mDefaultAudioCollection = new cAudioCollection_MapObject(null, cAudioSFXTQ.sMO_BreakGeneric, cAudioSFXTQ.sMO_Hit);
		// Built with the same three arguments as the static default but through its own new call.
		// These are two separate objects, and changing a member of one leaves the other alone.
		mAudioCollection_Breakable          = new cAudioCollection_MapObject(null, cAudioSFXTQ.sMO_BreakGeneric, cAudioSFXTQ.sMO_Hit);
		// This is the base drop percentage. Every scaled drop below multiplies it, so changing it
		// rescales all of them together.
		float baseDropChance = 6.5f;//%
		byte prefab_type_normal = 1;// Used for accurate collider sizing
		// prefab_type_wall is 0. Rows that pass a literal 0 in this slot (the Table_L rows and
		// Spellcrafting_ScholarBench) therefore get the same value as wall rows even though they
		// don't name the byte.
		byte prefab_type_wall   = 0;// Used for accurate collider sizing
		// prefab_type_bed is 2. The two mine-track corner rows pass a literal 2 in this slot,
		// which is the same value, while the beds, doors, gates and chests use the named byte.
		byte prefab_type_bed    = 2;// Used for accurate collider sizing
		// Only rMirrorSpecial, the last row, uses this byte.
		byte prefab_type_audio  = 3;// Used for accurate collider sizing
		// crU returns an entry that is set up in place. setCollider_SpecialUseSizeMultiplier(0.5f)
		// returns an object whose mDropData is then given a one-item table. The drop is an apple
		// at 6.5 × 0.1 = 0.65 in the unit of baseDropChance. Within the barrels the multiplier
		// follows size: 0.5 for S, 0.7 for M and 0.9 for L.
		crU(ref rBarrel_S,                      "Barrel_S",                        "dm_Barrel_S"                       ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rApple,(baseDropChance*0.1f),1,1)};
		// Two drops with different rates. Potato is 6.5 × 0.13 = 0.845 and raw meat is 6.5 × 0.1 =
		// 0.65. Each row gets its own new cItemDrop array, so tuning one barrel's table leaves the
		// others alone.
		crU(ref rBarrel_M,                      "Barrel_M",                        "dm_Barrel_M"                       ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.7f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rPotato,(baseDropChance*0.13f),1,1),new cItemDrop(DBItemTQ.rRawMeat_S,(baseDropChance*0.1f),1,1)};
		// Four drops. Potato 0.65, salt 0.195, raw meat 1.3 and water 6.5 × 0.12 = 0.78. The
		// raw-meat rate is the largest of all barrel drops.
		crU(ref rBarrel_L,                      "Barrel_L",                        "dm_Barrel_L"                       ,prefab_type_normal , 8    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.9f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rPotato,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rSalt,(baseDropChance*0.03f),1,1),new cItemDrop(DBItemTQ.rRawMeat_S,(baseDropChance*0.2f),1,1),new cItemDrop(DBItemTQ.rWater,(baseDropChance*0.12f),1,1)};
		// The lying barrels pass 0 as the fifth argument where the upright barrels pass 8, and
		// they have no setter chain. Their collider multiplier and drop table are whatever crU
		// alone leaves in place.
		crU(ref rBarrel_Laydown,                "Barrel_Laydown",                  "dm_Barrel_Laydown"                 ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBarrel_Laydown_UpperMiddleJoin, "Barrel_Laydown_UpperMiddleJoin", "dm_Barrel_Laydown_UpperMiddleJoin", prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Intact iron and gold barrels pass 0 in the fifth slot and get no drops. Their broken
		// forms further down pass 8 and do carry tables.
		crU(ref rBarrelIron_1,                  "BarrelIron_1",                    "dm_BarrelIron_1"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBarrelGold_1,                  "BarrelGold_1",                    "dm_BarrelGold_1"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Keeps the 0.5 multiplier of Barrel_S but gets no drop array, so the entry takes no item
		// drop from this row.
		crU(ref rBarrel_S_Broken,               "Barrel_S_Broken",                 "dm_Barrel_S_Broken"                ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f);
		// Same items as Barrel_M at lower rates. Potato is 6.5 × 0.03 = 0.195 against 0.845
		// intact, and raw meat is 6.5 × 0.06 = 0.39 against 0.65.
		crU(ref rBarrel_M_Broken,               "Barrel_M_Broken",                 "dm_Barrel_M_Broken"                ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.7f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rPotato,(baseDropChance*0.03f),1,1),new cItemDrop(DBItemTQ.rRawMeat_S,(baseDropChance*0.06f),1,1)};
		// Same four items as Barrel_L. Potato 0.39, salt 6.5 × 0.02 = 0.13, raw meat 6.5 × 0.05 =
		// 0.325 and water 0.39.
		crU(ref rBarrel_L_Broken,               "Barrel_L_Broken",                 "dm_Barrel_L_Broken"                ,prefab_type_normal , 8    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.9f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rPotato,(baseDropChance*0.06f),1,1),new cItemDrop(DBItemTQ.rSalt,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rRawMeat_S,(baseDropChance*0.05f),1,1),new cItemDrop(DBItemTQ.rWater,(baseDropChance*0.06f),1,1)};
		// The broken lying barrel passes 8 in the fifth slot where the intact one passes 0, but
		// like it gets no drops or multiplier.
		crU(ref rBarrel_Laydown_Broken,         "Barrel_Laydown_Broken",           "dm_Barrel_Laydown_Broken"          ,prefab_type_normal , 8    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Repeats Barrel_L_Broken's four multipliers exactly (0.39, 0.13, 0.325, 0.39) but skips
		// the collider multiplier call. The table is assigned straight onto crU's return value.
		crU(ref rBarrelIron_1_Broken,           "BarrelIron_1_Broken",             "dm_BarrelIron_1_Broken"            ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rPotato,(baseDropChance*0.06f),1,1),new cItemDrop(DBItemTQ.rSalt,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rRawMeat_S,(baseDropChance*0.05f),1,1),new cItemDrop(DBItemTQ.rWater,(baseDropChance*0.06f),1,1)};
		// A different item mix from the other broken barrels. Potato 0.65, seasoning 0.13, pear
		// 0.325 and potato brew 0.39.
		crU(ref rBarrelGold_1_Broken,           "BarrelGold_1_Broken",             "dm_BarrelGold_1_Broken"            ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rPotato,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rSeasoning_S,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rPear,(baseDropChance*0.05f),1,1),new cItemDrop(DBItemTQ.rPotatoBrew,(baseDropChance*0.06f),1,1)};
		// Crate_S drops a small bandage at 0.65, with the same 0.5 multiplier as the small barrel.
		crU(ref rCrate_S,                       "Crate_S",                         "dm_Crate_S"                        ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rBandage_S,(baseDropChance*0.1f),1,1)};
		// Cabbage at 6.5 × 0.16 = 1.04 is the highest crate rate. Bandage_M and charcoal both come
		// to 0.13 and carrot to 0.39.
		crU(ref rCrate_M,                       "Crate_M",                         "dm_Crate_M"                        ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.7f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rBandage_M,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rCabbage,(baseDropChance*0.16f),1,1),new cItemDrop(DBItemTQ.rCarrot,(baseDropChance*0.06f),1,1),new cItemDrop(DBItemTQ.rSmithing_Charcoal,(baseDropChance*0.02f),1,1)};
		// The large crate is a wall-type row with 0 in the fifth slot and no setter chain, unlike
		// the S and M crates. Its broken form below is normal type.
		crU(ref rCrate_L,                       "Crate_L",                         "dm_Crate_L"                        ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Copies Crate_S exactly: same multiplier and the same bandage at 0.65. Breaking a small
		// crate therefore does not lower its rate.
		crU(ref rCrate_S_Broken,                "Crate_S_Broken",                  "dm_Crate_S_Broken"                 ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rBandage_S,(baseDropChance*0.1f),1,1)};
		// Uses finer factors than other rows. Bandage_M is 6.5 × 0.015 = 0.0975 and charcoal is
		// 6.5 × 0.013 = 0.0845. Cabbage is 0.52 and carrot 0.195, each half of Crate_M's rate.
		crU(ref rCrate_M_Broken,                "Crate_M_Broken",                  "dm_Crate_M_Broken"                 ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.7f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rBandage_M,(baseDropChance*0.015f),1,1),new cItemDrop(DBItemTQ.rCabbage,(baseDropChance*0.08f),1,1),new cItemDrop(DBItemTQ.rCarrot,(baseDropChance*0.03f),1,1),new cItemDrop(DBItemTQ.rSmithing_Charcoal,(baseDropChance*0.013f),1,1)};
		crU(ref rCrate_L_Broken,                "Crate_L_Broken",                  "dm_Crate_L_Broken"                 ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// In the table rows the seventh argument follows size: 4 for the S tables and small round
		// table, 7 for the M tables and medium round table, and 2 for the large tables and tree
		// stump.
		crU(ref rTable_S_1,                     "Table_S_1",                       "dm_Table_S_1"                      ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_S_2,                     "Table_S_2",                       "dm_Table_S_2"                      ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The medium square tables are wall type while the small ones are normal. The broken M
		// table and broken medium round table are wall type as well.
		crU(ref rTable_M_1,                     "Table_M_1",                       "dm_Table_M_1"                      ,prefab_type_wall   , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_M_2,                     "Table_M_2",                       "dm_Table_M_2"                      ,prefab_type_wall   , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Passes literal 0 as its prefab type, the same value as prefab_type_wall, along with the
		// WideCollisionL field prefab. Table_L_2 and Table_L_Broken_1 repeat this.
		crU(ref rTable_L_1,                     "Table_L_1",                       "dm_Table_L_1"                      ,0                  , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionL,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_L_2,                     "Table_L_2",                       "dm_Table_L_2"                      ,0                  , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionL,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_Round_S,                 "Table_Round_S",                   "dm_Table_Round_S"                  ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_Round_M,                 "Table_Round_M",                   "dm_Table_Round_M"                  ,prefab_type_normal , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_TreeStump,               "Table_TreeStump",                 "dm_Table_TreeStump"                ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The broken S, M and L tables mirror their intact forms' type, seventh value and prefab.
		// The broken and intact rows share one collision setup.
		crU(ref rTable_S_Broken_1,              "Table_S_Broken_1",                "dm_Table_S_Broken_1"               ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_M_Broken_1,              "Table_M_Broken_1",                "dm_Table_M_Broken_1"               ,prefab_type_wall   , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_L_Broken_1,              "Table_L_Broken_1",                "dm_Table_L_Broken_1"               ,0                  , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionL,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_Round_Broken_S,          "Table_Round_Broken_S",            "dm_Table_Round_Broken_S"           ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTable_Round_Broken_M,          "Table_Round_Broken_M",            "dm_Table_Round_Broken_M"           ,prefab_type_wall   , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Goes into the twelfth slot of the twelve plain and stone chair rows. The gold and gothic
		// chairs pass 0f there and the broken chairs pass 0, so editing this moves exactly those
		// twelve chairs.
		float chair_size_fix = -0.01f;
		// Every chair in this run is wall type with 0 in the seventh slot. The four facing
		// variants U, D, L and R differ only in name and art string.
		crU(ref rChair_U_1,                     "Chair_U_1",                       "dm_Chair_U_1"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_D_1,                     "Chair_D_1",                       "dm_Chair_D_1"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_L_1,                     "Chair_L_1",                       "dm_Chair_L_1"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_R_1,                     "Chair_R_1",                       "dm_Chair_R_1"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_U_2,                     "Chair_U_2",                       "dm_Chair_U_2"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_D_2,                     "Chair_D_2",                       "dm_Chair_D_2"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_L_2,                     "Chair_L_2",                       "dm_Chair_L_2"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_R_2,                     "Chair_R_2",                       "dm_Chair_R_2"                      ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_Stone_U_1,               "Chair_Stone_U_1",                 "dm_Chair_Stone_U_1"                ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_Stone_D_1,               "Chair_Stone_D_1",                 "dm_Chair_Stone_D_1"                ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_Stone_L_1,               "Chair_Stone_L_1",                 "dm_Chair_Stone_L_1"                ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		crU(ref rChair_Stone_R_1,               "Chair_Stone_R_1",                 "dm_Chair_Stone_R_1"                ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,chair_size_fix,0f    ,0    ,0          );
		// Gold chairs keep the wall type and zero seventh slot of the other chairs but pass 0f in
		// the twelfth slot. chair_size_fix does not reach them.
		crU(ref rChair_Gold_U_1,                "Chair_Gold_U_1",                  "dm_Chair_Gold_U_1"                 ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rChair_Gold_D_1,                "Chair_Gold_D_1",                  "dm_Chair_Gold_D_1"                 ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rChair_Gold_L_1,                "Chair_Gold_L_1",                  "dm_Chair_Gold_L_1"                 ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rChair_Gold_R_1,                "Chair_Gold_R_1",                  "dm_Chair_Gold_R_1"                 ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The gothic chairs are the chair rows with a nonzero seventh value: 4 for S and 3 for L.
		// The broken gothic S row below also passes 4.
		crU(ref rChair_Gothic_S,                "Chair_Gothic_S",                  "dm_Chair_Gothic_S"                 ,prefab_type_wall   , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rChair_Gothic_L,                "Chair_Gothic_L",                  "dm_Chair_Gothic_L"                 ,prefab_type_wall   , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// stool_fix reaches five rows: Stool, Stool_Tall, Stool_TreeStump and the two broken
		// stools. bench_fix reaches four: both benches and both broken benches. All nine pass it
		// in the twelfth slot with 0 in the seventh.
		float stool_fix = -0.1f,bench_fix =-0.02f;
		crU(ref rStool,                         "Stool",                           "dm_Stool"                          ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,stool_fix   ,0f    ,0    ,0          );
		crU(ref rStool_Tall,                    "Stool_Tall",                      "dm_Stool_Tall"                     ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,stool_fix   ,0f    ,0    ,0          );
		crU(ref rStool_TreeStump,               "Stool_TreeStump",                 "dm_Stool_TreeStump"                ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,stool_fix   ,0f    ,0    ,0          );
		crU(ref rBench_S,                       "Bench_S",                         "dm_Bench_S"                        ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,bench_fix   ,0f    ,0    ,0          );
		crU(ref rBench_L,                       "Bench_L",                         "dm_Bench_L"                        ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,bench_fix   ,0f    ,0    ,0          );
		// These broken chairs pass integer 0 in the twelfth slot. It is the same zero the gold
		// chairs pass as 0f, so they take no size fix.
		crU(ref rChair_U_Broken_1,              "Chair_U_Broken_1",                "dm_Chair_U_Broken_1"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_D_Broken_1,              "Chair_D_Broken_1",                "dm_Chair_D_Broken_1"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_L_Broken_1,              "Chair_L_Broken_1",                "dm_Chair_L_Broken_1"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_R_Broken_1,              "Chair_R_Broken_1",                "dm_Chair_R_Broken_1"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_U_Broken_2,              "Chair_U_Broken_2",                "dm_Chair_U_Broken_2"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_D_Broken_2,              "Chair_D_Broken_2",                "dm_Chair_D_Broken_2"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_L_Broken_2,              "Chair_L_Broken_2",                "dm_Chair_L_Broken_2"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_R_Broken_2,              "Chair_R_Broken_2",                "dm_Chair_R_Broken_2"               ,prefab_type_wall   , 0    ,0,0  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		crU(ref rChair_Gothic_Broken_S,         "Chair_Gothic_Broken_S",           "dm_Chair_Gothic_Broken_S"          ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0           ,0f    ,0    ,0          );
		// Broken stools and benches pass 1 in the sixth slot where the intact ones pass 0. They
		// still receive the shared stool_fix or bench_fix, so that value changes intact and broken
		// forms together.
		crU(ref rStool_Broken,                  "Stool_Broken",                    "dm_Stool_Broken"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,stool_fix   ,0f    ,0    ,0          );
		crU(ref rStool_Tall_Broken,             "Stool_Tall_Broken",               "dm_Stool_Tall_Broken"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,stool_fix   ,0f    ,0    ,0          );
		crU(ref rBench_S_Broken,                "Bench_S_Broken",                  "dm_Bench_S_Broken"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,bench_fix   ,0f    ,0    ,0          );
		crU(ref rBench_L_Broken,                "Bench_L_Broken",                  "dm_Bench_L_Broken"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,bench_fix   ,0f    ,0    ,0          );

		// Each basket has three drops and a 0.5 multiplier, with its first item at 6.5 × 0.1 =
		// 0.65. Basket_1 adds pear at 0.13 and cabbage at 6.5 × 0.04 = 0.26.
		crU(ref rBasket_1,                      "Basket_1",                        "dm_Basket_1"                       ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rApple,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rPear,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rCabbage,(baseDropChance*0.04f),1,1)};
		// Like Basket_1 but with a bread roll at 0.13 in place of the pear. The apple (0.65) and
		// cabbage (0.26) rates match.
		crU(ref rBasket_2,                      "Basket_2",                        "dm_Basket_2"                       ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rApple,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rBreadRoll_S,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rCabbage,(baseDropChance*0.04f),1,1)};
		// Bread roll leads at 0.65. Pear is 0.13 and peach is 6.5 × 0.01 = 0.065, the lowest
		// basket rate.
		crU(ref rBasket_3,                      "Basket_3",                        "dm_Basket_3"                       ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rBreadRoll_S,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rPear,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rPeach,(baseDropChance*0.01f),1,1)};
		// Cabbage leads at 0.65. Red berries are 0.13 and pear is 0.26.
		crU(ref rBasket_4,                      "Basket_4",                        "dm_Basket_4"                       ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rCabbage,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rRedBerries,(baseDropChance*0.02f),1,1),new cItemDrop(DBItemTQ.rPear,(baseDropChance*0.04f),1,1)};
		// The jugs share the barrels' 8 in the fifth slot and 0.5 multiplier but assign no drop
		// table.
		crU(ref rJug_1,                         "Jug_1",                           "dm_Jug_1"                          ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f);
		crU(ref rJug_2,                         "Jug_2",                           "dm_Jug_2"                          ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f);
		crU(ref rJug_3,                         "Jug_3",                           "dm_Jug_3"                          ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f);
		crU(ref rJug_4,                         "Jug_4",                           "dm_Jug_4"                          ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f);
		// Uses a literal -0.35 in the twelfth slot where the named fixes go elsewhere, with 0 in
		// the seventh slot.
		crU(ref rPot,                           "Pot",                             "dm_Pot"                            ,prefab_type_normal , 8    ,0,0  ,0f ,0,null,null,-0.35f      ,0f    ,0    ,0          );
		// Its -0.33 sits in the fourteenth slot, the same slot torch_height fills, and the
		// collider multiplier is 0.7.
		crU(ref rJugsAndPots,                   "JugsAndPots",                     "dm_JugsAndPots"                    ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,-0.33f,0          ).setCollider_SpecialUseSizeMultiplier(0.7f);
		// Pots and Pots_Broken both pass -0.5 in the twelfth slot, so the broken version keeps the
		// intact one's setting.
		crU(ref rPots,                          "Pots",                            "dm_Pots"                           ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.5f       ,0f    ,0    ,0          );
		crU(ref rHayBail_1,                     "HayBail_1",                       "dm_HayBail_1"                      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rHayBail_2,                     "HayBail_2",                       "dm_HayBail_2"                      ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Both hay floors pass 1 in the sixth slot and 0 in the seventh, unlike the hay bales
		// above (0 and 3 or 4).
		crU(ref rHayFloor_S,                    "HayFloor_S",                      "dm_HayFloor_S"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rHayFloor_L,                    "HayFloor_L",                      "dm_HayFloor_L"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSacks_1,                       "Sacks_1",                         "dm_Sacks_1"                        ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSacks_2,                       "Sacks_2",                         "dm_Sacks_2"                        ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Sacks_3 alone among the sacks passes 0 in the seventh slot, paired with -0.4 in the
		// twelfth.
		crU(ref rSacks_3,                       "Sacks_3",                         "dm_Sacks_3"                        ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.4f       ,0f    ,0    ,0          );
		crU(ref rBasket_Broken,                 "Basket_Broken",                   "dm_Basket_Broken"                  ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setCollider_SpecialUseSizeMultiplier(0.5f);
		// Unlike intact JugsAndPots (-0.33), the broken jugs pass -0.13 in the fourteenth slot.
		// They keep the 0.7 multiplier and 8 in the fifth slot.
		crU(ref rJugs_Broken,                   "Jugs_Broken",                     "dm_Jugs_Broken"                    ,prefab_type_normal , 8    ,0,3  ,0f ,0,null,null,0f          ,0f    ,-0.13f,0          ).setCollider_SpecialUseSizeMultiplier(0.7f);
		crU(ref rPots_Broken,                   "Pots_Broken",                     "dm_Pots_Broken"                    ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.5f       ,0f    ,0    ,0          );
		crU(ref rHay_Bloody,                    "Hay_Bloody",                      "dm_Hay_Bloody"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSacks_Split,                   "Sacks_Split",                     "dm_Sacks_Split"                    ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Wheelbarrow and its broken form pass identical arguments apart from names. The wooden
		// wheel and broken wheel below do the same with 1 in the sixth slot.
		crU(ref rWheelbarrow,                   "Wheelbarrow",                     "dm_Wheelbarrow"                    ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWheelbarrow_Broken,            "Wheelbarrow_Broken",              "dm_Wheelbarrow_Broken"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWheel_Wood,                    "Wheel_Wood",                      "dm_Wheel_Wood"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWheel_Wood_Broken,             "Wheel_Wood_Broken",               "dm_Wheel_Wood_Broken"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The potted plants differ by size in two slots. S passes 0 in the seventh and -0.45 in
		// the twelfth, M passes 4 and L passes 3, both with no twelfth fix.
		crU(ref rPottedPlant_S,                 "PottedPlant_S",                   "dm_PottedPlant_S"                  ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.45f      ,0f    ,0    ,0          );
		crU(ref rPottedPlant_M,                 "PottedPlant_M",                   "dm_PottedPlant_M"                  ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rPottedPlant_L,                 "PottedPlant_L",                   "dm_PottedPlant_L"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Rope_S and Rope_L pass 4 and 3 in the seventh slot. Rope_Scrags passes 1 in the sixth
		// and 0 in the seventh.
		crU(ref rRope_S,                        "Rope_S",                          "dm_Rope_S"                         ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rRope_L,                        "Rope_L",                          "dm_Rope_L"                         ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rRope_Scrags,                   "Rope_Scrags",                     "dm_Rope_Scrags"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Stone_1,                "Pillar_Stone_1",                  "dm_Pillar_Stone_1"                 ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Stone_2,                "Pillar_Stone_2",                  "dm_Pillar_Stone_2"                 ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Wood,                   "Pillar_Wood",                     "dm_Pillar_Wood"                    ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Gold,                   "Pillar_Gold",                     "dm_Pillar_Gold"                    ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		// Broken pillars reuse the pillar prefab and the intact rows' type and seventh value.
		crU(ref rPillar_Stone_Broken_1,         "Pillar_Stone_Broken_1",           "dm_Pillar_Stone_Broken_1"          ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Stone_Broken_2,         "Pillar_Stone_Broken_2",           "dm_Pillar_Stone_Broken_2"          ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Wood_Broken,            "Pillar_Wood_Broken",              "dm_Pillar_Wood_Broken"             ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		crU(ref rPillar_Gold_Broken,            "Pillar_Gold_Broken",              "dm_Pillar_Gold_Broken"             ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_Pillar,null,0f          ,0f    ,0    ,0          );
		// Shelves pair their seventh and fourteenth values by size: S is 8 and -0.4, M is 7 and
		// -0.41, L is 6 and -0.47. The three broken rows repeat the same pairs.
		crU(ref rShelves_Wood_S,                "Shelves_Wood_S",                  "dm_Shelves_Wood_S"                 ,prefab_type_normal , 0    ,0,8  ,0f ,0,null,null,0f          ,0f    ,-0.4f ,0          );
		crU(ref rShelves_Wood_M,                "Shelves_Wood_M",                  "dm_Shelves_Wood_M"                 ,prefab_type_normal , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,-0.41f,0          );
		crU(ref rShelves_Wood_L,                "Shelves_Wood_L",                  "dm_Shelves_Wood_L"                 ,prefab_type_normal , 0    ,0,6  ,0f ,0,null,null,0f          ,0f    ,-0.47f,0          );
		crU(ref rShelves_Wood_Broken_S,         "Shelves_Wood_Broken_S",           "dm_Shelves_Wood_Broken_S"          ,prefab_type_normal , 0    ,0,8  ,0f ,0,null,null,0f          ,0f    ,-0.4f ,0          );
		crU(ref rShelves_Wood_Broken_M,         "Shelves_Wood_Broken_M",           "dm_Shelves_Wood_Broken_M"          ,prefab_type_normal , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,-0.41f,0          );
		crU(ref rShelves_Wood_Broken_L,         "Shelves_Wood_Broken_L",           "dm_Shelves_Wood_Broken_L"          ,prefab_type_normal , 0    ,0,6  ,0f ,0,null,null,0f          ,0f    ,-0.47f,0          );
		// All three wine-rack rows pass identical arguments except name and art string.
		crU(ref rWineRack_S,                    "WineRack_S",                      "dm_WineRack_S"                     ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWineRack_L,                    "WineRack_L",                      "dm_WineRack_L"                     ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWineRack_Broken,               "WineRack_Broken",                 "dm_WineRack_Broken"                ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Wall type is shared by all five well rows. Only the large ones add the BigWell prefab
		// and drop the seventh value to 1.
		crU(ref rWell_S,                        "Well_S",                          "dm_Well_S"                         ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWell_L,                        "Well_L",                          "dm_Well_L"                         ,prefab_type_wall   , 0    ,0,1  ,0f ,0,prefab_MapObject_BigWell,null,0f          ,0f    ,0    ,0          );
		crU(ref rWell_Crude,                    "Well_Crude",                      "dm_Well_Crude"                     ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWell_Broken_S,                 "Well_Broken_S",                   "dm_Well_Broken_S"                  ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWell_Broken_L,                 "Well_Broken_L",                   "dm_Well_Broken_L"                  ,prefab_type_wall   , 0    ,0,1  ,0f ,0,prefab_MapObject_BigWell,null,0f          ,0f    ,0    ,0          );
		// Fills the twelfth slot of nine rows: FoodStall_1, Fishery_Workbench,
		// Metalwork_CraftingStation, Jeweler_CraftTable, Alchemy_Workbench, Carpentry_Workbench,
		// Bakery_Workbench, Inn_ReceptionDesk and Butcher_Workbench. Changing -0.28 moves all nine
		// at once.
		float second_layer_fix_foodstall =  -0.28f;
		crU(ref rFoodStall_1,                   "FoodStall_1",                     "dm_FoodStall_1"                    ,prefab_type_wall   , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionM,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		// FoodStall_2 takes neither the wide prefab nor the shared fix and uses 7 in the seventh
		// slot. Only FoodStall_1 gets both.
		crU(ref rFoodStall_2,                   "FoodStall_2",                     "dm_FoodStall_2"                    ,prefab_type_wall   , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFoodRack_Meat,                 "FoodRack_Meat",                   "dm_FoodRack_Meat"                  ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFoodRack_Veg,                  "FoodRack_Veg",                    "dm_FoodRack_Veg"                   ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFoodRack_Fish,                 "FoodRack_Fish",                   "dm_FoodRack_Fish"                  ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Both cauldrons pass 28 in the fifth slot with the GenericLightS prefab.
		// Cauldron_Broken_M drops to 0 and no prefab, so the broken cauldron loses both.
		crU(ref rCauldron_S,                    "Cauldron_S",                      "dm_Cauldron_S"                     ,prefab_type_normal , 28   ,0,4  ,0f ,0,prefab_MapObject_GenericLightS,null,0f          ,0f    ,0    ,0          );
		crU(ref rCauldron_M,                    "Cauldron_M",                      "dm_Cauldron_M"                     ,prefab_type_normal , 28   ,0,4  ,0f ,0,prefab_MapObject_GenericLightS,null,0f          ,0f    ,0    ,0          );
		crU(ref rCauldron_Broken_M,             "Cauldron_Broken_M",               "dm_Cauldron_Broken_M"              ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The stocks and broken stocks match. The guillotine adds -0.13 in the fourteenth slot,
		// the same value Jugs_Broken uses.
		crU(ref rStocks,                        "Stocks",                          "dm_Stocks"                         ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGuillotine,                    "Guillotine",                      "dm_Guillotine"                     ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,-0.13f,0          );
		crU(ref rStocks_Broken,                 "Stocks_Broken",                   "dm_Stocks_Broken"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Every signpost passes 27 in the fifth slot and 4 in the seventh. The wooden ones, intact
		// or broken, are normal type, and the stone and shop signposts are wall type.
		crU(ref rSignpost_Wood_1,               "Signpost_Wood_1",                 "dm_Signpost_Wood_1"                ,prefab_type_normal , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Wood_2,               "Signpost_Wood_2",                 "dm_Signpost_Wood_2"                ,prefab_type_normal , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Wood_Broken_1,        "Signpost_Wood_Broken_1",          "dm_Signpost_Wood_Broken_1"         ,prefab_type_normal , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Wood_Broken_2,        "Signpost_Wood_Broken_2",          "dm_Signpost_Wood_Broken_2"         ,prefab_type_normal , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Stone,                "Signpost_Stone",                  "dm_Signpost_Stone"                 ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Kitchen,         "Signpost_Shop_Kitchen",           "dm_Signpost_Shop_Kitchen"          ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Fishery,         "Signpost_Shop_Fishery",           "dm_Signpost_Shop_Fishery"          ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_MetalWork,       "Signpost_Shop_MetalWork",         "dm_Signpost_Shop_MetalWork"        ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Weapons,         "Signpost_Shop_Weapons",           "dm_Signpost_Shop_Weapons"          ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Armour,          "Signpost_Shop_Armour",            "dm_Signpost_Shop_Armour"           ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Jewelery,        "Signpost_Shop_Jewelery",          "dm_Signpost_Shop_Jewelery"         ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_CreatureShop,    "Signpost_Shop_CreatureShop",      "dm_Signpost_Shop_CreatureShop"     ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Alchemy,         "Signpost_Shop_Alchemy",           "dm_Signpost_Shop_Alchemy"          ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Spellcrafting,   "Signpost_Shop_Spellcrafting",     "dm_Signpost_Shop_Spellcrafting"    ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_MagicWeaving,    "Signpost_Shop_MagicWeaving",      "dm_Signpost_Shop_MagicWeaving"     ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Carpenter,       "Signpost_Shop_Carpenter",         "dm_Signpost_Shop_Carpenter"        ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Bakery,          "Signpost_Shop_Bakery",            "dm_Signpost_Shop_Bakery"           ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Farm,            "Signpost_Shop_Farm",              "dm_Signpost_Shop_Farm"             ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Bookmakers,      "Signpost_Shop_Bookmakers",        "dm_Signpost_Shop_Bookmakers"       ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Banker,          "Signpost_Shop_Locksmith",         "dm_Signpost_Shop_Locksmith"        ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Pub,             "Signpost_Shop_Pub",               "dm_Signpost_Shop_Pub"              ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Inn,             "Signpost_Shop_Inn",               "dm_Signpost_Shop_Inn"              ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSignpost_Shop_Butcher,         "Signpost_Shop_Butcher",           "dm_Signpost_Shop_Butcher"          ,prefab_type_wall   , 27   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Campfires share 28 in the fifth slot with the cauldrons and kitchen fire rows. The L
		// size swaps in the CampfireL prefab.
		crU(ref rCampfire_S,                    "Campfire_S",                      "dm_Campfire_S"                     ,prefab_type_normal , 28   ,0,4  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          );
		crU(ref rCampfire_M,                    "Campfire_M",                      "dm_Campfire_M"                     ,prefab_type_normal , 28   ,0,4  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          );
		crU(ref rCampfire_L,                    "Campfire_L",                      "dm_Campfire_L"                     ,prefab_type_normal , 28   ,0,4  ,0f ,0,prefab_MapObject_CampfireL,null,0f          ,0f    ,0    ,0          );
		// Fry-Fire and Kitchen_Cauldren are wall type, while Kitchen_Stove is normal type with
		// -0.25 in the fourteenth slot. All three pass 28 and the Campfire prefab.
		crU(ref rKitchen_FryFire,               "Fry-Fire",                        "dm_Kitchen_FryFire"                ,prefab_type_wall   , 28   ,0,4  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          );
		crU(ref rKitchen_Stove,                 "Kitchen_Stove",                   "dm_Kitchen_Stove"                  ,prefab_type_normal , 28   ,0,2  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,-0.25f,0          );
		crU(ref rKitchen_Cauldren,              "Kitchen_Cauldren",                "dm_Kitchen_Cauldren"               ,prefab_type_wall   , 28   ,0,2  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          );
		// Kitchen_Sink has no prefab and passes 7 in the seventh slot and -0.3 in the fourteenth.
		crU(ref rKitchen_Sink,                  "Kitchen_Sink",                    "dm_Kitchen_Sink"                   ,prefab_type_normal , 0    ,0,7  ,0f ,0,null,null,0f          ,0f    ,-0.3f,0          );
		// The fishery rows mix types. Fishery_Net passes 1 in the sixth slot, and
		// Fishery_Workbench uses the wide-M prefab with the shared second-layer fix.
		crU(ref rFishery_Net,                   "Fishery_Net",                     "dm_Fishery_Net"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFishery_RodDisplay,            "Fishery_RodDisplay",              "dm_Fishery_RodDisplay"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFishery_FishDisplay,           "Fishery_FishDisplay",             "dm_Fishery_FishDisplay"            ,prefab_type_normal , 0    ,0,8  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFishery_FishTank,              "Fishery_FishTank",                "dm_Fishery_FishTank"               ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFishery_Workbench,             "Fishery_Workbench",               "dm_Fishery_Workbench"              ,prefab_type_wall   , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionM,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		crU(ref rFishery_Scales,                "Fishery_Scales",                  "dm_Fishery_Scales"                 ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The metalwork rows pass distinct fifth values: 38 for the furnace, 39 for the anvil, 40
		// for the crafting station and 0 for the rest.
		crU(ref rMetalwork_PickaxeDisplay,      "Metalwork_PickaxeDisplay",        "dm_Metalwork_PickaxeDisplay"       ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rMetalwork_OreBarrels,          "Metalwork_OreBarrels",            "dm_Metalwork_OreBarrels"           ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Bellows is the only row in the method with a nonzero thirteenth argument (-0.1). It also
		// passes -0.11 in the fourteenth.
		crU(ref rMetalwork_Bellows,             "Metalwork_Bellows",               "dm_Metalwork_Bellows"              ,prefab_type_wall   , 0    ,0,6  ,0f ,0,null,null,0f          ,-0.1f ,-0.11f,0          );
		crU(ref rMetalwork_Furnace,             "Metalwork_Furnace",               "dm_Metalwork_Furnace"              ,prefab_type_wall   , 38   ,0,6  ,0f ,0,prefab_MapObject_Furnace,null,0f          ,0f    ,-0.25f,0          );
		crU(ref rMetalwork_GrindingWheel,       "Metalwork_GrindingWheel",         "dm_Metalwork_GrindingWheel"        ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rMetalwork_Anvil,               "Metalwork_Anvil",                 "dm_Metalwork_Anvil"                ,prefab_type_normal , 39   ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rMetalwork_CraftingStation,     "Metalwork_CraftingStation",       "dm_Metalwork_CraftingStation"      ,prefab_type_normal , 40   ,0,4  ,0f ,0,prefab_MapObject_WideCollisionM,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		// Weapon, bow and armour racks and both shields pass the same arguments apart from names:
		// normal type, 0 in the fifth slot and 4 in the seventh.
		crU(ref rWeaponRack_1,                  "WeaponRack_1",                    "dm_WeaponRack_1"                   ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rWeaponRack_2,                  "WeaponRack_2",                    "dm_WeaponRack_2"                   ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBowRack,                       "BowRack",                         "dm_BowRack"                        ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// ArrowPile passes 1 in the sixth slot and 0 in the seventh. BarrelOfArrows is a standing
		// row with 4.
		crU(ref rArrowPile,                     "ArrowPile",                       "dm_ArrowPile"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBarrelOfArrows,                "BarrelOfArrows",                  "dm_BarrelOfArrows"                 ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rArmourRack_1,                  "ArmourRack_1",                    "dm_ArmourRack_1"                   ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rArmourRack_2,                  "ArmourRack_2",                    "dm_ArmourRack_2"                   ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rShield_S,                      "Shield_S",                        "dm_Shield_S"                       ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rShield_L,                      "Shield_L",                        "dm_Shield_L"                       ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Passes 41 in the fifth slot with the WideCollisionL field prefab and the shared
		// second-layer fix.
		crU(ref rJeweler_CraftTable,            "Jeweler_CraftTable",              "dm_Jeweler_CraftTable"             ,prefab_type_wall   , 41   ,0,2  ,0f ,0,prefab_MapObject_WideCollisionL,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		// Jewellery displays are wall type with seventh values 4, 5 and 1. The vertical display
		// alone takes the Vertical prefab.
		crU(ref rJeweleryDisplay_S,             "JeweleryDisplay_S",               "dm_JeweleryDisplay_S"              ,prefab_type_wall   , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rJeweleryDisplay_L,             "JeweleryDisplay_L",               "dm_JeweleryDisplay_L"              ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rJeweleryDisplay_V,             "JeweleryDisplay_V",               "dm_JeweleryDisplay_V"              ,prefab_type_wall   , 0    ,0,1  ,0f ,0,prefab_MapObject_Vertical,null,0f          ,0f    ,0    ,0          );
		// The main cage is wall type with 2 in the seventh slot. The cage and charm displays are
		// normal type.
		crU(ref rCreatureShop_MainCage,         "CreatureShop_MainCage",           "dm_CreatureShop_MainCage"          ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCreatureShop_CageDisplay,      "CreatureShop_CageDisplay",        "dm_CreatureShop_CageDisplay"       ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCreatureShop_CharmDisplay,     "CreatureShop_CharmDisplay",       "dm_CreatureShop_CharmDisplay"      ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBirdcage,                      "Birdcage",                        "dm_Birdcage"                       ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Both vial crates take the LightMagical prefab. Only the L size adds -0.3 in the twelfth
		// slot.
		crU(ref rAlchemy_CrateOfVials_M,        "Alchemy_CrateOfVials_M",          "dm_Alchemy_CrateOfVials_M"         ,prefab_type_normal , 0    ,0,4  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		crU(ref rAlchemy_CrateOfVials_L,        "Alchemy_CrateOfVials_L",          "dm_Alchemy_CrateOfVials_L"         ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_LightMagical,null,-0.3f       ,0f    ,0    ,0          );
		crU(ref rAlchemy_EquipmentCosmetic,     "Alchemy_EquipmentCosmetic",       "dm_Alchemy_EquipmentCosmetic"      ,prefab_type_normal , 0    ,0,4  ,0f ,0,prefab_MapObject_GenericLightS,null,0f          ,0f    ,0    ,0          );
		// Passes 37 in the fifth slot. It is normal type with the wide-M prefab, whereas
		// FoodStall_1, Fishery_Workbench and Bakery_Workbench pair that prefab with wall type.
		crU(ref rAlchemy_Workbench,             "Alchemy_Workbench",               "dm_Alchemy_Workbench"              ,prefab_type_normal , 37   ,0,2  ,0f ,0,prefab_MapObject_WideCollisionM,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		crU(ref rAlchemy_MagicBarrels,          "Alchemy_MagicBarrels",            "dm_Alchemy_MagicBarrels"           ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		crU(ref rAlchemy_GlassBarrels,          "Alchemy_GlassBarrels",            "dm_Alchemy_GlassBarrels"           ,prefab_type_normal , 0    ,0,2  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		// Passes literal 0 as the prefab type, which equals prefab_type_wall, along with the
		// WideCollisionL field.
		crU(ref rEnchanting_ScholarBench,       "Spellcrafting_ScholarBench",      "dm_Spellcrafting_ScholarBench"     ,0                  , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionL,null,0f          ,0f    ,0    ,0          );
		crU(ref rEnchanting_AncientScrolls,     "Spellcrafting_AncientScrolls",    "dm_Spellcrafting_AncientScrolls"   ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		crU(ref rEnchanting_InkDisplay,         "Spellcrafting_InkDisplay",        "dm_Spellcrafting_InkDisplay"       ,prefab_type_normal , 0    ,0,4  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		// The prefab is fetched inline by pre at the call, not kept in a local, so it is not
		// available to later rows. MagicLoom, CandleStick_S, the candles, POI and event rows do
		// the same.
		crU(ref rEnchanting_MagicSmoke,         "Spellcrafting_MagicSmoke",        "dm_Spellcrafting_MagicSmoke"       ,prefab_type_normal , 0    ,0,4  ,0f ,0,pre("prefab_MapObject_MagicSmoke"),null,0f          ,0f    ,0    ,0          );
		// Linens_S passes 1 in the sixth slot and 4 in the seventh, with -0.05 in the twelfth.
		// Linens_L passes 0, 7 and -0.12.
		crU(ref rMagicWeaving_Linens_S,         "MagicWeaving_Linens_S",           "dm_MagicWeaving_Linens_S"          ,prefab_type_normal , 0    ,1,4  ,0f ,0,null,null,-0.05f      ,0f    ,0    ,0          );
		crU(ref rMagicWeaving_Linens_L,         "MagicWeaving_Linens_L",           "dm_MagicWeaving_Linens_L"          ,prefab_type_normal , 0    ,0,7  ,0f ,0,null,null,-0.12f      ,0f    ,0    ,0          );
		crU(ref rMagicWeaving_Mirror,           "MagicWeaving_Mirror",             "dm_MagicWeaving_Mirror"            ,prefab_type_normal , 0    ,0,4  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		// Passes 42 in the fifth slot and +0.23 in the twelfth. That is one of three positive
		// values in that slot; the other two are the mine-track corners' 0.5.
		crU(ref rMagicWeaving_MagicLoom,        "MagicWeaving_MagicLoom",          "dm_MagicWeaving_MagicLoom"         ,prefab_type_normal , 42   ,0,2  ,0f ,0,pre("prefab_MapObject_MagicLoom"),null,0.23f      ,0f    ,0    ,0          );
		crU(ref rMagicWeaving_Potions,          "MagicWeaving_Potions",            "dm_MagicWeaving_Potions"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );
		// LogPile rows pass 4, 2 and 3 in the seventh slot with no fix. Log_S and Log_M pass 0
		// with -0.5, and Log_L passes 4 with -0.45.
		crU(ref rLogPile_S,                     "LogPile_S",                       "dm_LogPile_S"                      ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rLogPile_L,                     "LogPile_L",                       "dm_LogPile_L"                      ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rLogPile_Chopped,               "LogPile_Chopped",                 "dm_LogPile_Chopped"                ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rLog_S,                         "Log_S",                           "dm_Log_S"                          ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.5f       ,0f    ,0    ,0          );
		crU(ref rLog_M,                         "Log_M",                           "dm_Log_M"                          ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.5f       ,0f    ,0    ,0          );
		crU(ref rLog_L,                         "Log_L",                           "dm_Log_L"                          ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,-0.45f      ,0f    ,0    ,0          );
		crU(ref rLogSaw,                        "LogSaw",                          "dm_LogSaw"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Carpentry_Planks_L's -0.64 is the third most negative twelfth value here, after
		// MineTracks_V's -1 and the FloorSpike trap's -0.8.
		crU(ref rCarpentry_Planks_S,            "Carpentry_Planks_S",              "dm_Carpentry_Planks_S"             ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCarpentry_Planks_L,            "Carpentry_Planks_L",              "dm_Carpentry_Planks_L"             ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.64f      ,0f    ,0    ,0          );
		// Receives second_layer_fix_foodstall without the wide prefab the other workbench rows
		// carry.
		crU(ref rCarpentry_Workbench,           "Carpentry_Workbench",             "dm_Carpentry_Workbench"            ,prefab_type_normal , 0    ,0,5  ,0f ,0,null,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		crU(ref rCarpentry_Saw,                 "Carpentry_Saw",                   "dm_Carpentry_Saw"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCarpentry_InProgressProject,   "Carpentry_InProgressProject",     "dm_Carpentry_InProgressProject"    ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Carpentry_Paints passes -0.55 in the twelfth slot with 4 in the seventh.
		crU(ref rCarpentry_Paints,              "Carpentry_Paints",                "dm_Carpentry_Paints"               ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,-0.55f      ,0f    ,0    ,0          );
		crU(ref rCarpentry_Tools,               "Carpentry_Tools",                 "dm_Carpentry_Tools"                ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Bakery_WheatBags_S pairs 0 in the seventh slot with -0.5 in the twelfth, while the L
		// size passes 4 and no fix.
		crU(ref rBakery_WheatBags_S,            "Bakery_WheatBags_S",              "dm_Bakery_WheatBags_S"             ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.5f       ,0f    ,0    ,0          );
		crU(ref rBakery_WheatBags_L,            "Bakery_WheatBags_L",              "dm_Bakery_WheatBags_L"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Takes the Furnace prefab like Metalwork_Furnace but passes 0 in the fifth slot instead
		// of 38, with -0.3 in the fourteenth.
		crU(ref rBakery_Oven,                   "Bakery_Oven",                     "dm_Bakery_Oven"                    ,prefab_type_wall   , 0    ,0,6  ,0f ,0,prefab_MapObject_Furnace,null,0f          ,0f    ,-0.3f ,0          );
		crU(ref rBakery_Display_BreadBunsCakes, "Bakery_Display_BreadBunsCakes",   "dm_Bakery_Display_BreadBunsCakes"  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBakery_Workbench,              "Bakery_Workbench",                "dm_Bakery_Workbench"               ,prefab_type_wall   , 0    ,0,4  ,0f ,0,prefab_MapObject_WideCollisionM,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		crU(ref rBakery_Jugs,                   "Bakery_Jugs",                     "dm_Bakery_Jugs"                    ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Bakery_Logs passes 1 in the sixth slot together with 4 in the seventh.
		crU(ref rBakery_Logs,                   "Bakery_Logs",                     "dm_Bakery_Logs"                    ,prefab_type_normal , 0    ,1,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBakery_WaterBarrel,            "Bakery_WaterBarrel",              "dm_Bakery_WaterBarrel"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBakery_Tools,                  "Bakery_Tools",                    "dm_Bakery_Tools"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The crop rows, plough and stable tools all pass 1 in the sixth slot and 0 in the
		// seventh. The bucket passes 1 with 4.
		crU(ref rFarming_Plough,                "Farming_Plough",                  "dm_Farming_Plough"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_Bucket,                "Farming_Bucket",                  "dm_Farming_Bucket"                 ,prefab_type_normal , 0    ,1,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_Crop_Leaves_1,         "Farming_Crop_Leaves_1",           "dm_Farming_Crop_Leaves_1"          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_Crop_Carrots,          "Farming_Crop_Carrots",            "dm_Farming_Crop_Carrots"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_Crop_Potatos,          "Farming_Crop_Potatos",            "dm_Farming_Crop_Potatos"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_Crop_Cabbage,          "Farming_Crop_Cabbage",            "dm_Farming_Crop_Cabbage"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_Crop_Onions,           "Farming_Crop_Onions",             "dm_Farming_Crop_Onions"            ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The water trough and stable fence both pass 3 in the seventh slot.
		crU(ref rFarming_WaterTrough,           "Farming_WaterTrough",             "dm_Farming_WaterTrough"            ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_StableFence,           "Farming_StableFence",             "dm_Farming_StableFence"            ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFarming_StableTools,           "Farming_StableTools",             "dm_Farming_StableTools"            ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Among the pub rows, the ale barrel passes 3 in the seventh slot and the knocked-over
		// stool passes -0.4 in the twelfth. Bottles, spillage, plates and the throws game pass 1
		// in the sixth.
		crU(ref rPub_AleBarrel,                 "Pub_AleBarrel",                   "dm_Pub_AleBarrel"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rPub_KnockedOverStool,          "Pub_KnockedOverStool",            "dm_Pub_KnockedOverStool"           ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,-0.4f       ,0f    ,0    ,0          );
		crU(ref rPub_Bottles,                   "Pub_Bottles",                     "dm_Pub_Bottles"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rPub_Spillage,                  "Pub_Spillage",                    "dm_Pub_Spillage"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rPub_Plates,                    "Pub_Plates",                      "dm_Pub_Plates"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rPub_ThrowsGame,                "Pub_ThrowsGame",                  "dm_Pub_ThrowsGame"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Wall type with the WideCollisionL field and the shared second-layer fix.
		crU(ref rInn_ReceptionDesk,             "Inn_ReceptionDesk",               "dm_Inn_ReceptionDesk"              ,prefab_type_wall   , 0    ,0,2  ,0f ,0,prefab_MapObject_WideCollisionL,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		// Receives the shared fix and passes 6 in the seventh slot but no prefab. The other
		// butcher rows are normal type.
		crU(ref rButcher_Workbench,             "Butcher_Workbench",               "dm_Butcher_Workbench"              ,prefab_type_wall   , 0    ,0,6  ,0f ,0,null,null,second_layer_fix_foodstall,0f    ,0    ,0          );
		crU(ref rButcher_MeatPile_S,            "Butcher_MeatPile_S",              "dm_Butcher_MeatPile_S"             ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rButcher_MeatPile_L,            "Butcher_MeatPile_L",              "dm_Butcher_MeatPile_L"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rButcher_MeatHungLarge,         "Butcher_MeatHungLarge",           "dm_Butcher_MeatHungLarge"          ,prefab_type_normal , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rButcher_Grate,                 "Butcher_Grate",                   "dm_Butcher_Grate"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rButcher_Tools,                 "Butcher_Tools",                   "dm_Butcher_Tools"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Both rugs pass 1 in the sixth slot and 0 in the seventh.
		crU(ref rRug_S,                         "Rug_S",                           "dm_Rug_S"                          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rRug_M,                         "Rug_M",                           "dm_Rug_M"                          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// All six wood and iron fence rows are wall type with 5 in the seventh slot. The ENDL and
		// ENDR ends differ from the middle pieces only by name and art string.
		crU(ref rFence_Wood_H,                  "Fence_Wood_H",                    "dm_Fence_Wood_H"                   ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFence_Wood_H_ENDL,             "Fence_Wood_H_ENDL",               "dm_Fence_Wood_H_ENDL"              ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFence_Wood_H_ENDR,             "Fence_Wood_H_ENDR",               "dm_Fence_Wood_H_ENDR"              ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFence_Iron_H,                  "Fence_Iron_H",                    "dm_Fence_Iron_H"                   ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFence_Iron_H_ENDL,             "Fence_Iron_H_ENDL",               "dm_Fence_Iron_H_ENDL"              ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFence_Iron_H_ENDR,             "Fence_Iron_H_ENDR",               "dm_Fence_Iron_H_ENDR"              ,prefab_type_wall   , 0    ,0,5  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The barbed fences are wall type and differ in their seventh value: 4 for S, 6 for L.
		crU(ref rBarbedFenceS,                  "BarbedFenceS",                    "dm_BarbedFenceS"                   ,prefab_type_wall   , 0    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBarbedFenceL,                  "BarbedFenceL",                    "dm_BarbedFenceL"                   ,prefab_type_wall   , 0    ,0,6  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Fills the fourteenth slot of FloorTorch_2, FloorTorch_4 and FloorTorch_Mossy.
		// FloorTorch_1, FloorTorch_3 and both wall torches pass 0 there, so editing this moves
		// only those three.
		float torch_height = -0.16f;
		// Passed as the second argument of setAudioAmbient on all seven torch rows, with 0 as the
		// first argument in each.
		float fire_light_size = 1.2f;
		// setAudioAmbient is chained onto crU's return value, the same way setAudio and the
		// collider multiplier are chained elsewhere.
		crU(ref rFloorTorch_1,                  "FloorTorch_1",                    "dm_FloorTorch_1"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          ).setAudioAmbient(0,fire_light_size);
		crU(ref rFloorTorch_2,                  "FloorTorch_2",                    "dm_FloorTorch_2"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,torch_height,0).setAudioAmbient(0,fire_light_size);
		crU(ref rFloorTorch_3,                  "FloorTorch_3",                    "dm_FloorTorch_3"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          ).setAudioAmbient(0,fire_light_size);
		crU(ref rFloorTorch_4,                  "FloorTorch_4",                    "dm_FloorTorch_4"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,torch_height,0).setAudioAmbient(0,fire_light_size);
		crU(ref rFloorTorch_Mossy,              "FloorTorch_Mossy",                "dm_FloorTorch_Mossy"               ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,torch_height,0).setAudioAmbient(0,fire_light_size);
		// Wall torches pass 0 in the seventh slot where the floor torches pass 3. They keep the
		// Campfire prefab and ambient call.
		crU(ref rWallTorch_1,                   "WallTorch_1",                     "dm_WallTorch_1"                    ,prefab_type_normal , 0    ,0,0  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          ).setAudioAmbient(0,fire_light_size);
		crU(ref rWallTorch_2,                   "WallTorch_2",                     "dm_WallTorch_2"                    ,prefab_type_normal , 0    ,0,0  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,0    ,0          ).setAudioAmbient(0,fire_light_size);
		// CandleStick_S fetches its prefab inline. The tall candle sticks share the CandleStickL
		// local declared on the next line.
		crU(ref rCandleStick_S,                 "CandleStick_S",                   "dm_CandleStick_S"                  ,prefab_type_normal , 0    ,0,4  ,0f ,0,pre("prefab_MapObject_CandleStickS"),null,0f          ,0f    ,0    ,0          );
		// Declared mid-sequence because only the two following rows need it. It must stay above
		// them.
		GameObject prefab_MapObject_CandleStickL = pre("prefab_MapObject_CandleStickL");
		crU(ref rCandleStick_Tall_1,            "CandleStick_Tall_1",              "dm_CandleStick_Tall_1"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,prefab_MapObject_CandleStickL,null,0f          ,0f    ,0    ,0          );
		crU(ref rCandleStick_Tall_2,            "CandleStick_Tall_2",              "dm_CandleStick_Tall_2"             ,prefab_type_normal , 0    ,0,4  ,0f ,0,prefab_MapObject_CandleStickL,null,0f          ,0f    ,0    ,0          );
		// Broken candle sticks drop the light prefabs and pass 1 in the sixth slot with 0 in the
		// seventh.
		crU(ref rCandleStick_S_Broken,          "CandleStick_S_Broken",            "dm_CandleStick_S_Broken"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCandleStick_Tall_1_Broken,     "CandleStick_Tall_1_Broken",       "dm_CandleStick_Tall_1_Broken"      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCandleStick_Tall_2_Broken,     "CandleStick_Tall_2_Broken",       "dm_CandleStick_Tall_2_Broken"      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Both candle rows fetch their prefab inline, CandleS for the single candle and CandleL
		// for the pile.
		crU(ref rCandle_Single,                 "Candle_Single",                   "dm_Candle_Single"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,pre("prefab_MapObject_CandleS"),null,0f          ,0f    ,0    ,0          );
		crU(ref rCandle_Pile,                   "Candle_Pile",                     "dm_Candle_Pile"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,pre("prefab_MapObject_CandleL"),null,0f          ,0f    ,0    ,0          );
		// Fireplace_1 takes the Campfire prefab with -0.36 in the fourteenth slot.
		crU(ref rFireplace_1,                   "Fireplace_1",                     "dm_Fireplace_1"                    ,prefab_type_normal , 0    ,0,3  ,0f ,0,prefab_MapObject_Campfire,null,0f          ,0f    ,-0.36f,0          );
		// All four boat rows pass identical arguments apart from names.
		crU(ref rBoat_S,                        "Boat_S",                          "dm_Boat_S"                         ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBoat_L,                        "Boat_L",                          "dm_Boat_L"                         ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBoat_Broken_S,                 "Boat_Broken_S",                   "dm_Boat_Broken_S"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBoat_Broken_L,                 "Boat_Broken_L",                   "dm_Boat_Broken_L"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		GameObject prefab_MapObject_Spawn = pre("prefab_MapObject_Spawn");		
		// Built once and passed as the sixteenth argument to the three spirit-spawn rows below.
		// Portal_Personal and FastTravel_Caravan each build their own container with "idle", true,
		// 0.
		cSpineHelper_TrackAnimContainer identicalSpinData = new cSpineHelper_TrackAnimContainer("track_1_spin", true, 1);
		// The three spirit spawns share type, fifth value 7, sixth 1 and eighth 0.9. They differ
		// in the eleventh string ("0", "1", "2") and the fifteenth integer (1, 2, 3).
		crU(ref rSpiritSpawn,                   "SpiritSpawn",                     "dm_SpiritSpawn"                    ,prefab_type_wall   , 7    ,1,0  ,0.9f,0,prefab_MapObject_Spawn,"0"              ,0f          ,0f    ,0    ,1          ,identicalSpinData);
		// The extra interaction action is assigned straight onto crU's return value. It comes from
		// crStatusGiveAllPlayers with the experience-bonus status and the arguments 1, 1.
		crU(ref rSpiritSpawn_Gold,               "SpiritSpawn_Gold",                "dm_SpiritSpawn_Gold"               ,prefab_type_wall   , 7    ,1,0  ,0.9f,0,prefab_MapObject_Spawn,"1"              ,0f          ,0f    ,0    ,2          ,identicalSpinData).mAction_OnInteractionExtra = cAction.crStatusGiveAllPlayers(DBStatusTQ.rExperience_Bonus, 1,1);
		// Same shape as the gold spawn, but the status handed to crStatusGiveAllPlayers is
		// rHitFriendlyNPCs.
		crU(ref rSpiritSpawn_Dark,               "SpiritSpawn_Dark",                "dm_SpiritSpawn_Dark"               ,prefab_type_wall   , 7    ,1,0  ,0.9f,0,prefab_MapObject_Spawn,"2"              ,0f          ,0f    ,0    ,3          ,identicalSpinData).mAction_OnInteractionExtra = cAction.crStatusGiveAllPlayers(DBStatusTQ.rHitFriendlyNPCs, 1,1);
		// BookStand shares 27 in the fifth slot with the signposts and ClanMage_BookStand.
		crU(ref rBookStand,                     "BookStand",                       "dm_BookStand"                      ,prefab_type_normal , 27   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rHuntBoard,                     "HuntBoard",                       "dm_HuntBoard"                      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// WallCrack_S passes 20 in the fifth slot, a value no other row here uses.
		crU(ref rWallCrack_S,                   "WallCrack_S",                     "dm_WallCrack_S"                    ,prefab_type_normal , 20   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The bed prefab goes only to the four bed rows. Those rows pass prefab_type_bed, 19 in
		// the fifth slot and 3 in the seventh.
		GameObject prefab_MapObject_Bed = pre("prefab_MapObject_Bed");
		crU(ref rBed_1,                         "Bed_1",                           "dm_Bed_1"                          ,prefab_type_bed    , 19   ,0,3  ,0f ,0,prefab_MapObject_Bed,null,0f          ,0f    ,0    ,0          );
		crU(ref rBed_2,                         "Bed_2",                           "dm_Bed_2"                          ,prefab_type_bed    , 19   ,0,3  ,0f ,0,prefab_MapObject_Bed,null,0f          ,0f    ,0    ,0          );
		crU(ref rBed_Bloody_1,                  "Bed_Bloody_1",                    "dm_Bed_Bloody_1"                   ,prefab_type_bed    , 19   ,0,3  ,0f ,0,prefab_MapObject_Bed,null,0f          ,0f    ,0    ,0          );
		crU(ref rBed_Bloody_2,                  "Bed_Bloody_2",                    "dm_Bed_Bloody_2"                   ,prefab_type_bed    , 19   ,0,3  ,0f ,0,prefab_MapObject_Bed,null,0f          ,0f    ,0    ,0          );
		// Sleeping bags and slabs share 19 with the beds but are wall type, with 1 in the sixth
		// slot and no prefab.
		crU(ref rSleepingBag,                   "SleepingBag",                     "dm_SleepingBag"                    ,prefab_type_wall   , 19   ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSleepingSlab,                  "SleepingSlab",                    "dm_SleepingSlab"                   ,prefab_type_wall   , 19   ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSleepingBag_Bloody,            "SleepingBag_Bloody",              "dm_SleepingBag_Bloody"             ,prefab_type_wall   , 19   ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSleepingSlab_Bloody,           "SleepingSlab_Bloody",             "dm_SleepingSlab_Bloody"            ,prefab_type_wall   , 19   ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// Tent and Tent_Broken share 19 too and pass 3 in the seventh slot.
		crU(ref rTent,                          "Tent",                            "dm_Tent"                           ,prefab_type_wall   , 19   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rTent_Broken,                   "Tent_Broken",                     "dm_Tent_Broken"                    ,prefab_type_wall   , 19   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// These three collections fill only the first constructor slot. Each is built once and
		// passed to several ladder, stair and cave-entrance rows through setAudio.
		cAudioCollection_MapObject ladder_wood_audio  = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_Ladder_Wood , null,null);
		cAudioCollection_MapObject ladder_stone_audio = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_Ladder_stone, null,null);
		cAudioCollection_MapObject ladder_metal_audio = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_Ladder_Metal, null,null);
		// Every ladder, stair and cave-entrance row is wall type with 35 in the fifth slot. The
		// wood ladders use the wood collection, and the iron and gold ladders use the metal one.
		crU(ref rLadder_Wood_D,                 "Ladder_Wood_D",                   "dm_Ladder_Wood_D"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_wood_audio);
		crU(ref rLadder_Wood_U,                 "Ladder_Wood_U",                   "dm_Ladder_Wood_U"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_wood_audio);
		crU(ref rLadder_Iron_D,                 "Ladder_Iron_D",                   "dm_Ladder_Iron_D"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_metal_audio);
		crU(ref rLadder_Iron_U,                 "Ladder_Iron_U",                   "dm_Ladder_Iron_U"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_metal_audio);
		crU(ref rLadder_Gold_D,                 "Ladder_Gold_D",                   "dm_Ladder_Gold_D"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_metal_audio);
		crU(ref rLadder_Gold_U,                 "Ladder_Gold_U",                   "dm_Ladder_Gold_U"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_metal_audio);
		// Downward stairs pass 1 in the sixth slot and upward stairs pass 0. Stairs_Wood_U alone
		// adds -0.34 in the twelfth slot.
		crU(ref rStairs_Wood_D,                 "Stairs_Wood_D",                   "dm_Stairs_Wood_D"                  ,prefab_type_wall   , 35   ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_wood_audio);
		crU(ref rStairs_Wood_U,                 "Stairs_Wood_U",                   "dm_Stairs_Wood_U"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,-0.34f     ,0f    ,0    ,0          ).setAudio(ladder_wood_audio);
		crU(ref rStairs_Iron_D,                 "Stairs_Iron_D",                   "dm_Stairs_Iron_D"                  ,prefab_type_wall   , 35   ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_stone_audio);
		crU(ref rStairs_Iron_U,                 "Stairs_Iron_U",                   "dm_Stairs_Iron_U"                  ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_stone_audio);
		// The cave entrances reuse the stone ladder collection, as the iron stairs above do.
		crU(ref rCaveEntrance_D,                "CaveEntrance_D",                  "dm_CaveEntrance_D"                 ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_stone_audio);
		crU(ref rCaveEntrance_U,                "CaveEntrance_U",                  "dm_CaveEntrance_U"                 ,prefab_type_wall   , 35   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).setAudio(ladder_stone_audio);
		crU(ref rFastTravel_Banner,             "FastTravel_Banner",               "dm_FastTravel_Banner"              ,prefab_type_wall   , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//2. Vein Mining
		crU(ref rMiningVein_NormalMountain,     "MiningVein_NormalMountain",       "dm_MiningVein_NormalMountain"      ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );       
		crU(ref rMiningVein_Lucky,              "MiningVein_Lucky",                "dm_MiningVein_Lucky"               ,prefab_type_normal , 0    ,0,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rMiningVein_Ice,                "MiningVein_Ice",                  "dm_MiningVein_Ice"                 ,prefab_type_normal , 0    ,0,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );       
		crU(ref rMiningVein_Desert,             "MiningVein_Desert",               "dm_MiningVein_Desert"              ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );       
		crU(ref rMiningVein_Dark,               "MiningVein_Dark",                 "dm_MiningVein_Dark"                ,prefab_type_normal , 0    ,0,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );       
		crU(ref rMiningVein_Crystal,            "MiningVein_Crystal",              "dm_MiningVein_Crystal"             ,prefab_type_normal , 0    ,0,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );       
		crU(ref rMiningVein_Blood,              "MiningVein_Blood",                "dm_MiningVein_Blood"               ,prefab_type_normal , 0    ,0,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rMiningVein_Lava,               "MiningVein_Lava",                 "dm_MiningVein_Lava"                ,prefab_type_normal , 0    ,0,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );
		//3.3 Windows
		crU(ref rWindow_1,                      "Window_1",                        "dm_Window_1"                       ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_2,                      "Window_2",                        "dm_Window_2"                       ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_3,                      "Window_3",                        "dm_Window_3"                       ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_4,                      "Window_4",                        "dm_Window_4"                       ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_Wood,                   "Window_Wood",                     "dm_Window_Wood"                    ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_Ornate,                 "Window_Ornate",                   "dm_Window_Ornate"                  ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_Gothic,                 "Window_Gothic",                   "dm_Window_Gothic"                  ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_Gold,                   "Window_Gold",                     "dm_Window_Gold"                    ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_MonsterMade,            "Window_MonsterMade",              "dm_Window_MonsterMade"             ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_Slit,                   "Window_Slit",                     "dm_Window_Slit"                    ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );                    
		crU(ref rWindow_BrokenManMade_3,        "Window_BrokenManMade_3",          "dm_Window_BrokenManMade_3"         ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );  
		crU(ref rWindow_BrokenManMade_2,        "Window_BrokenManMade_2",          "dm_Window_BrokenManMade_2"         ,prefab_type_wall   , 2    ,0,0  ,0f ,3,null,null,0f          ,0f    ,0    ,0          );  
		// Chest_Bankers is normal type with no prefab, unlike the seven chest rows near the end,
		// which use the Chest prefab and bed type.
		crU(ref rChest_Bankers,                 "Chest_Bankers",                   "dm_Chest_Bankers"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//17. Gore
		crU(ref rBlood_S,                       "Blood_S",                         "dm_Blood_S"                        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBlood_M,                       "Blood_M",                         "dm_Blood_M"                        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBlood_L,                       "Blood_L",                         "dm_Blood_L"                        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBlood_Wall,                    "Blood_Wall",                      "dm_Blood_Wall"                     ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkeletalRemains_S,             "SkeletalRemains_S",               "dm_SkeletalRemains_S"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkeletalRemains_Human_S,       "SkeletalRemains_Human_S",         "dm_SkeletalRemains_Human_S"        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkeletalRemains_Human_L,       "SkeletalRemains_Human_L",         "dm_SkeletalRemains_Human_L"        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkeletalRemains_Monster_S,     "SkeletalRemains_Monster_S",       "dm_SkeletalRemains_Monster_S"      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkeletalRemains_Monster_L,     "SkeletalRemains_Monster_L",       "dm_SkeletalRemains_Monster_L"      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkeletalRemains_Colossal,      "SkeletalRemains_Colossal",        "dm_SkeletalRemains_Colossal"       ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkull_S,                       "Skull_S",                         "dm_Skull_S"                        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkull_L,                       "Skull_L",                         "dm_Skull_L"                        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkullPile_S,                   "SkullPile_S",                     "dm_SkullPile_S"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSkullPile_L,                   "SkullPile_L",                     "dm_SkullPile_L"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGorePile_S,                    "GorePile_S",                      "dm_GorePile_S"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGorePile_M,                    "GorePile_M",                      "dm_GorePile_M"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGorePile_L,                    "GorePile_L",                      "dm_GorePile_L"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//18. Beast
		crU(ref rShellFragments,                "ShellFragments",                  "dm_ShellFragments"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rShellNest_S,                   "ShellNest_S",                     "dm_ShellNest_S"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rShellNest_M,                   "ShellNest_M",                     "dm_ShellNest_M"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rShellNest_L,                   "ShellNest_L",                     "dm_ShellNest_L"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rChains,                        "Chains",                          "dm_Chains"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rChainsWall,                    "ChainsWall",                      "dm_ChainsWall"                     ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// These decorative spikes pass 8 in the fifth slot like the breakable barrels but get no
		// drop table. They are separate entries from the rFloorSpike trap further down.
		crU(ref rFloorSpike_S,                  "FloorSpike_S",                    "dm_FloorSpike_S"                   ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rFloorSpike_L,                  "FloorSpike_L",                    "dm_FloorSpike_L"                   ,prefab_type_normal , 8    ,0,4  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBrokenWoodBeams,               "BrokenWoodBeams",                 "dm_BrokenWoodBeams"                ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//19. Grave  
		crU(ref rTomb_H,                        "Tomb_H",                          "dm_Tomb_H"                         ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTomb_V,                        "Tomb_V",                          "dm_Tomb_V"                         ,prefab_type_normal , 0    ,0,1  ,0f ,0,prefab_MapObject_Vertical,null,0f          ,0f    ,0    ,0          );  
		// Altar passes 0.2 in the eighth slot, the only grave row with a nonzero value there.
		crU(ref rAltar,                         "Altar",                           "dm_Altar"                          ,prefab_type_normal , 0    ,0,2  ,0.2f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rUrn_S,                         "Urn_S",                           "dm_Urn_S"                          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rUrn_L,                         "Urn_L",                           "dm_Urn_L"                          ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCoffin_H,                      "Coffin_H",                        "dm_Coffin_H"                       ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rCoffin_V,                      "Coffin_V",                        "dm_Coffin_V"                       ,prefab_type_normal , 0    ,0,1  ,0f ,0,prefab_MapObject_Vertical,null,0f          ,0f    ,0    ,0          );
		crU(ref rGravestone_S,                  "Gravestone_S",                    "dm_Gravestone_S"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGravestone_M,                  "Gravestone_M",                    "dm_Gravestone_M"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGravestone_L,                  "Gravestone_L",                    "dm_Gravestone_L"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGrave,                         "Grave",                           "dm_Grave"                          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rGraveFenced,                   "GraveFenced",                     "dm_GraveFenced"                    ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//20. Road
		 crU(ref rMinecart_V,                   "Minecart_V",                      "dm_Minecart_V"                     ,prefab_type_normal , 46   ,0,2  ,0f ,0,prefab_MapObject_Moving,null,0f          ,0f    ,0    ,0          );
		 crU(ref rMinecart_H,                   "Minecart_H",                      "dm_Minecart_H"                     ,prefab_type_normal , 46   ,0,2  ,0f ,0,prefab_MapObject_Moving,null,0f          ,0f    ,0    ,0          );
		 // Charcoal uses a literal 0.4, not a multiple of baseDropChance. Changing baseDropChance
		 // moves the ingot (6.5 × 0.1 = 0.65) and ore (6.5 × 0.2 = 1.3) rates but leaves charcoal
		 // at 0.4.
		 crU(ref rMinecart_D,                   "Minecart_D",                      "dm_Minecart_D"                     ,prefab_type_normal , 9    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rSmithing_Charcoal,0.4f,1,1),new cItemDrop(DBItemTQ.rSmithing_Ingot_Iron_S,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rSmithing_Ore_Iron_S,(baseDropChance*0.2f),1,1)};
		 // Builds its own array with the same three drops and rates as Minecart_D. Editing one
		 // table does not change the other.
		 crU(ref rMinecart_Toppled,             "Minecart_Toppled",                "dm_Minecart_Toppled"               ,prefab_type_normal , 9    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).mDropData = new cItemDrop[]{new cItemDrop(DBItemTQ.rSmithing_Charcoal,0.4f,1,1),new cItemDrop(DBItemTQ.rSmithing_Ingot_Iron_S,(baseDropChance*0.1f),1,1),new cItemDrop(DBItemTQ.rSmithing_Ore_Iron_S,(baseDropChance*0.2f),1,1)};
		 crU(ref rMinetools_Scattered,          "Minetools_Scattered",             "dm_Minetools_Scattered"            ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		 crU(ref rMinetOresAbandoned,           "MinetOresAbandoned",              "dm_MinetOresAbandoned"             ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		 // MineTracks_V passes -1 in the twelfth slot, the most negative value there, while
		 // MineTracks_H passes 0.
		 crU(ref rMineTracks_H,                 "MineTracks_H",                    "dm_MineTracks_H"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		 crU(ref rMineTracks_V,                 "MineTracks_V",                    "dm_MineTracks_V"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,-1f         ,0f    ,0    ,0          );
		 // Both corners pass literal 2 as prefab type, equal to prefab_type_bed, and +0.5 in the
		 // twelfth slot.
		 crU(ref rMineTracks_CornerT,           "MineTracks_CornerT",              "dm_MineTracks_CornerT"             ,2                  ,0    ,1,0  ,0f ,0,null,null,0.5f          ,0f    ,0    ,0          );
		 crU(ref rMineTracks_CornerB,           "MineTracks_CornerB",              "dm_MineTracks_CornerB"             ,2                  ,0    ,1,0  ,0f ,0,null,null,0.5f          ,0f    ,0    ,0          );
		//21. Reptile
		crU(ref rSnakeSkins,                    "SnakeSkins",                      "dm_SnakeSkins"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSnakeSkeleton_S,               "SnakeSkeleton_S",                 "dm_SnakeSkeleton_S"                ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSnakeSkeleton_L,               "SnakeSkeleton_L",                 "dm_SnakeSkeleton_L"                ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSnakeOrnateStatue,             "SnakeOrnateStatue",               "dm_SnakeOrnateStatue"              ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggs_S,                        "Eggs_S",                          "dm_Eggs_S"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggs_M,                        "Eggs_M",                          "dm_Eggs_M"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggs_L,                        "Eggs_L",                          "dm_Eggs_L"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggGoo_S,                      "EggGoo_S",                        "dm_EggGoo_S"                       ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggGoo_L,                      "EggGoo_L",                        "dm_EggGoo_L"                       ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggDebris_S,                   "EggDebris_S",                     "dm_EggDebris_S"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggDebris_M,                   "EggDebris_M",                     "dm_EggDebris_M"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rEggDebris_L,                   "EggDebris_L",                     "dm_EggDebris_L"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rBeetleCarcass,                 "BeetleCarcass",                   "dm_BeetleCarcass"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//24. Mineral
		crU(ref rCrystals_S,                    "Crystals_S",                      "dm_Crystals_S"                     ,prefab_type_normal , 0    ,1,0  ,0.2f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rCrystals_M,                    "Crystals_M",                      "dm_Crystals_M"                     ,prefab_type_normal , 0    ,0,0  ,0.4f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rCrystals_L,                    "Crystals_L",                      "dm_Crystals_L"                     ,prefab_type_normal , 0    ,0,3  ,0.6f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rCrystals_Wall_H,               "Crystals_Wall_H",                 "dm_Crystals_Wall_H"                ,prefab_type_normal , 0    ,0,3  ,0.6f,0,null,null,0f          ,0f    ,0    ,0          );  
		crU(ref rCrystals_Corner,               "Crystals_Corner",                 "dm_Crystals_Corner"                ,prefab_type_normal , 0    ,0,3  ,0.6f,0,null,null,0f          ,0f    ,0    ,0          );  
		crU(ref rCrystalPlants_S,               "CrystalPlants_S",                 "dm_CrystalPlants_S"                ,prefab_type_normal , 0    ,1,0  ,0.1f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rCrystalPlants_M,               "CrystalPlants_M",                 "dm_CrystalPlants_M"                ,prefab_type_normal , 0    ,1,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );      
		// FrozenBody and Icecles_S pass 1 in the sixth slot. Icecles_L passes 0 with 3 in the
		// seventh.
		crU(ref rFrozenBody,                    "FrozenBody",                      "dm_FrozenBody"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rIcecles_S,                     "Icecles_S",                       "dm_Icecles_S"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rIcecles_L,                     "Icecles_L",                       "dm_Icecles_L"                      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		//25. Sinrock
		crU(ref rSinrock_KingStatue,            "Sinrock_KingStatue",              "dm_Sinrock_KingStatue"             ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSinrock_KingStatue_Broken,     "Sinrock_KingStatue_Broken",       "dm_Sinrock_KingStatue_Broken"      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSinrock_Banner,                "Sinrock_Banner",                  "dm_Sinrock_Banner"                 ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSinrock_BannerTorn,            "Sinrock_BannerTorn",              "dm_Sinrock_BannerTorn"             ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSinrock_ShieldBroken,          "Sinrock_ShieldBroken",            "dm_Sinrock_ShieldBroken"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSinrock_WeaponDebris,          "Sinrock_WeaponDebris",            "dm_Sinrock_WeaponDebris"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		//26. Sewer
		crU(ref rSewer_Grate_S,                 "Sewer_Grate_S",                   "dm_Sewer_Grate_S"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSewer_Grate_L,                 "Sewer_Grate_L",                   "dm_Sewer_Grate_L"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSewer_Stain_S,                 "Sewer_Stain_S",                   "dm_Sewer_Stain_S"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSewer_Stain_L,                 "Sewer_Stain_L",                   "dm_Sewer_Stain_L"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSewer_Debris,                  "Sewer_Debris",                    "dm_Sewer_Debris"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSewer_Pipes,                   "Sewer_Pipes",                     "dm_Sewer_Pipes"                    ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rSewer_PipeBrokenOnFloor,       "Sewer_PipeBrokenOnFloor",         "dm_Sewer_PipeBrokenOnFloor"        ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );    
		//27. Lava
		crU(ref rLavaSpeckles_S,                "LavaSpeckles_S",                  "dm_LavaSpeckles_S"                 ,prefab_type_normal , 0    ,1,0  ,0.1f,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rLavaSpeckles_L,                "LavaSpeckles_L",                  "dm_LavaSpeckles_L"                 ,prefab_type_normal , 0    ,1,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rLava_ScorchedBody,             "Lava_ScorchedBody",               "dm_Lava_ScorchedBody"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rLava_ScorchedBones_L,          "Lava_ScorchedBones_L",            "dm_Lava_ScorchedBones_L"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ); 
		//28. Mad Bookkeeper
		crU(ref rMadBookkeeper_BurntBook,       "MadBookkeeper_BurntBook",         "dm_MadBookkeeper_BurntBook"        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );     
		crU(ref rMadBookkeeper_BurntBooks,      "MadBookkeeper_BurntBooks",        "dm_MadBookkeeper_BurntBooks"       ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );     
		crU(ref rMadBookkeeper_PaparPile,       "MadBookkeeper_PaparPile",         "dm_MadBookkeeper_PaparPile"        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );     
		crU(ref rMadBookkeeper_BloodyBooks,     "MadBookkeeper_BloodyBooks",       "dm_MadBookkeeper_BloodyBooks"      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );     
		crU(ref rMadBookkeeper_BrokenBookshelf_S, "MadBookkeeper_BrokenBookshelf_S",       "dm_MadBookkeeper_BrokenBookshelf_S",prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );     
		crU(ref rMadBookkeeper_BrokenBookshelf_L, "MadBookkeeper_BrokenBookshelf_L",       "dm_MadBookkeeper_BrokenBookshelf_L",prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );     
		// Both cursed-lair crystal rows pass 0.4 in the eighth slot. S passes 1 in the sixth slot,
		// and L passes 0 with 3 in the seventh.
		crU(ref rDungeon_CursedLair_BlackFloorCrystals_S, "Dungeon_CursedLair_BlackFloorCrystals_S",		"dm_Dungeon_CursedLair_BlackFloorCrystals_S",prefab_type_normal , 0    ,1,0  ,0.4f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rDungeon_CursedLair_BlackFloorCrystals_L, "Dungeon_CursedLair_BlackFloorCrystals_L",		"dm_Dungeon_CursedLair_BlackFloorCrystals_L",prefab_type_normal , 0    ,0,3  ,0.4f,0,null,null,0f          ,0f    ,0    ,0          );

		//29. Allson - Town
			//Elmson
		crU(ref rTown_Elmson_FishPile_S,        "Town_Elmson_FishPile_S",          "dm_Town_Elmson_FishPile_S"         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Elmson_FishPile_L,        "Town_Elmson_FishPile_L",          "dm_Town_Elmson_FishPile_L"         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Elmson_Rods,              "Town_Elmson_Rods",                "dm_Town_Elmson_Rods"               ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
			//Rhunden
		crU(ref rTown_Rhunden_Banner,           "Town_Rhunden_Banner",             "dm_Town_Rhunden_Banner"            ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Rhunden_LanternPost,      "Town_Rhunden_LanternPost",        "dm_Town_Rhunden_LanternPost"       ,prefab_type_normal , 0    ,0,3  ,0.8f,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Rhunden_FloorLanterns,    "Town_Rhunden_FloorLanterns",      "dm_Town_Rhunden_FloorLanterns"     ,prefab_type_normal , 0    ,1,0  ,0.5f,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Rhunden_ElderStatue,      "Town_Rhunden_ElderStatue",        "dm_Town_Rhunden_ElderStatue"       ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
			//Rena
		crU(ref rRena_OrnateTable,              "Rena_OrnateTable",                "dm_Rena_OrnateTable"               ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rRena_BrewingStation,           "Rena_BrewingStation",             "dm_Rena_BrewingStation"            ,prefab_type_normal , 0    ,0,2  ,0.9f,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rRena_Barrel,                   "Rena_Barrel",                     "dm_Rena_Barrel"                    ,prefab_type_normal , 0    ,0,3  ,0.5f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rRena_Crate,                    "Rena_Crate",                      "dm_Rena_Crate"                     ,prefab_type_normal , 0    ,0,3  ,0.5f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rRena_Rug,                      "Rena_Rug",                        "dm_Rena_Rug"                       ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
			//Holdune
		crU(ref rTown_Holdune_CamelPost,        "Town_Holdune_CamelPost",          "dm_Town_Holdune_CamelPost"         ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Holdune_SandHeap_S,       "Town_Holdune_SandHeap_S",         "dm_Town_Holdune_SandHeap_S"        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Holdune_SandHeap_L,       "Town_Holdune_SandHeap_L",         "dm_Town_Holdune_SandHeap_L"        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Holdune_Fountain,         "Town_Holdune_Fountain",           "dm_Town_Holdune_Fountain"          ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Holdune_Banner,           "Town_Holdune_Banner",             "dm_Town_Holdune_Banner"            ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
			//Lorwick
		crU(ref rTown_Lorwick_Banner_Wall,      "Town_Lorwick_Banner_Wall",        "dm_Town_Lorwick_Banner_Wall"       ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Lorwick_Banner_Floor,     "Town_Lorwick_Banner_Floor",       "dm_Town_Lorwick_Banner_Floor"      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Lorwick_CoatOfArms,       "Town_Lorwick_CoatOfArms",         "dm_Town_Lorwick_CoatOfArms"        ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Lorwick_RoyalFlowers,      "Town_Lorwick_RoyalFlowers",       "dm_Town_Lorwick_RoyalFlowers"      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Lorwick_Throne,           "Town_Lorwick_Throne",             "dm_Town_Lorwick_Throne"            ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Lorwick_KnightStatue,     "Town_Lorwick_KnightStatue",       "dm_Town_Lorwick_KnightStatue"      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
			//Coulstell
		crU(ref rTown_Coulstell_Banner,         "Town_Coulstell_Banner",           "dm_Town_Coulstell_Banner"          ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Coulstell_Snowman,        "Town_Coulstell_Snowman",          "dm_Town_Coulstell_Snowman"         ,prefab_type_normal , 0    ,0,4  ,0.9f,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rTown_Coulstell_HeatPit,        "Town_Coulstell_HeatPit",          "dm_Town_Coulstell_HeatPit"         ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		//30. Guild - Town
		crU(ref rClanMage_BlueSkullOrnament,    "ClanMage_BlueSkullOrnament",      "dm_ClanMage_BlueSkullOrnament"     ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rClanMage_WandDisplay,          "ClanMage_WandDisplay",            "dm_ClanMage_WandDisplay"           ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rClanMage_BookStand,            "ClanMage_BookStand",              "dm_ClanMage_BookStand"             ,prefab_type_normal , 27   ,0,3  ,0.5f,0,null,null,0f          ,0f    ,0    ,0          );
		crU(ref rClanMage_Banner,               "ClanMage_Banner",                 "dm_ClanMage_Banner"                ,prefab_type_normal , 0    ,0,0  ,0.56f,0,null,null,0f          ,0f    ,0    ,0          ); 
			//HuntersGuild
		crU(ref rHuntersGuild_SkullDisplay,     "HuntersGuild_SkullDisplay",     "dm_HuntersGuild_SkullDisplay"    ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rHuntersGuild_ArcheryTarget,    "HuntersGuild_ArcheryTarget",    "dm_HuntersGuild_ArcheryTarget"   ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rHuntersGuild_KnifeDisplay,     "HuntersGuild_KnifeDisplay",     "dm_HuntersGuild_KnifeDisplay"    ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rHuntersGuild_Banner,           "HuntersGuild_Banner",           "dm_HuntersGuild_Banner"          ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
			//ClanHagus
		crU(ref rClanHagus_Banner,              "ClanHagus_Banner",                "dm_ClanHagus_Banner"               ,prefab_type_normal , 0    ,0,0  ,0.4f,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rClanHagus_WorshipTable,        "ClanHagus_WorshipTable",          "dm_ClanHagus_WorshipTable"         ,prefab_type_normal , 0    ,0,2  ,0.45f,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rClanHagus_DemonAltar,          "ClanHagus_DemonAltar",            "dm_ClanHagus_DemonAltar"           ,prefab_type_normal , 0    ,0,2  ,0.5f,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rClanHagus_DemonSpawnPoint,     "ClanHagus_DemonSpawnPoint",       "dm_ClanHagus_DemonSpawnPoint"      ,prefab_type_normal , 0    ,1,0  ,1f   ,0,null,null,0f          ,0f    ,0    ,0          ); 
		//31. Spiderwebs
		crU(ref rSpiderweb_CornerT,             "Spiderweb_CornerT",               "dm_Spiderweb_CornerT"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_CornerB,             "Spiderweb_CornerB",               "dm_Spiderweb_CornerB"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_S,                   "Spiderweb_S",                     "dm_Spiderweb_S"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_L,                   "Spiderweb_L",                     "dm_Spiderweb_L"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_BlueBlood_CornerT,   "Spiderweb_BlueBlood_CornerT",     "dm_Spiderweb_BlueBlood_CornerT"    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_BlueBlood_CornerB,   "Spiderweb_BlueBlood_CornerB",     "dm_Spiderweb_BlueBlood_CornerB"    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_BlueBlood_S,         "Spiderweb_BlueBlood_S",           "dm_Spiderweb_BlueBlood_S"          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		crU(ref rSpiderweb_BlueBlood_L,         "Spiderweb_BlueBlood_L",           "dm_Spiderweb_BlueBlood_L"          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );   
		//32. Flora
		crU(ref rFoliage_S,                     "Foliage_S",                       "dm_Foliage_S"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFoliage_M,                     "Foliage_M",                       "dm_Foliage_M"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFoliage_L,                     "Foliage_L",                       "dm_Foliage_L"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTwig_S,                        "Twig_S",                          "dm_Twig_S"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTwig_M,                        "Twig_M",                          "dm_Twig_M"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rBush_S,                        "Bush_S",                          "dm_Bush_S"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rBush_L,                        "Bush_L",                          "dm_Bush_L"                         ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rBush_Dead,                     "Bush_Dead",                       "dm_Bush_Dead"                      ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFern_S,                        "Fern_S",                          "dm_Fern_S"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFern_L,                        "Fern_L",                          "dm_Fern_L"                         ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rExoticPlant_1,                 "ExoticPlant_1",                   "dm_ExoticPlant_1"                  ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rExoticPlant_2,                 "ExoticPlant_2",                   "dm_ExoticPlant_2"                  ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rLeaves_S,                      "Leaves_S",                        "dm_Leaves_S"                       ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rLeaves_L,                      "Leaves_L",                        "dm_Leaves_L"                       ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rLeaves_Autumn,                 "Leaves_Autumn",                   "dm_Leaves_Autumn"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_1,                     "Flowers_1",                       "dm_Flowers_1"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_2,                     "Flowers_2",                       "dm_Flowers_2"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_3,                     "Flowers_3",                       "dm_Flowers_3"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_4,                     "Flowers_4",                       "dm_Flowers_4"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_5,                     "Flowers_5",                       "dm_Flowers_5"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_Ice,                   "Flowers_Ice",                     "dm_Flowers_Ice"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_Desert,                "Flowers_Desert",                  "dm_Flowers_Desert"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_PoisonMarsh,           "Flowers_PoisonMarsh",             "dm_Flowers_PoisonMarsh"            ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowers_Spring,                "Flowers_Spring",                  "dm_Flowers_Spring"                 ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rFlowersHell,                   "FlowersHell",                     "dm_FlowersHell"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRoots,                         "Roots",                           "dm_Roots"                          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		// Both tree prefabs are local and go only to the oak, elm and generic trees, S rows
		// getting TreeS and L rows TreeL. Those six rows also pass 17 in the fifth slot.
		GameObject prefab_MapObject_TreeS = pre("prefab_MapObject_TreeS");
		GameObject prefab_MapObject_TreeL = pre("prefab_MapObject_TreeL");
		crU(ref rTree_Oak_S,                    "Tree_Oak_S",                      "dm_Tree_Oak_S"                     ,prefab_type_normal , 17   ,0,3  ,0f ,0,prefab_MapObject_TreeS,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Oak_L,                    "Tree_Oak_L",                      "dm_Tree_Oak_L"                     ,prefab_type_normal , 17   ,0,3  ,0f ,0,prefab_MapObject_TreeL,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Elm_S,                    "Tree_Elm_S",                      "dm_Tree_Elm_S"                     ,prefab_type_normal , 17   ,0,3  ,0f ,0,prefab_MapObject_TreeS,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Elm_L,                    "Tree_Elm_L",                      "dm_Tree_Elm_L"                     ,prefab_type_normal , 17   ,0,3  ,0f ,0,prefab_MapObject_TreeL,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Generic_S,                "Tree_Generic_S",                  "dm_Tree_Generic_S"                 ,prefab_type_normal , 17   ,0,3  ,0f ,0,prefab_MapObject_TreeS,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Generic_L,                "Tree_Generic_L",                  "dm_Tree_Generic_L"                 ,prefab_type_normal , 17   ,0,3  ,0f ,0,prefab_MapObject_TreeL,null,0f          ,0f    ,0    ,0          );      
		// The dead, frost and desert trees pass no prefab and 0 in the fifth slot, but keep the 3
		// in the seventh slot that the living trees use.
		crU(ref rTree_Dead_S,                   "Tree_Dead_S",                     "dm_Tree_Dead_S"                    ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Dead_M,                   "Tree_Dead_M",                     "dm_Tree_Dead_M"                    ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Frost_L,                  "Tree_Frost_L",                    "dm_Tree_Frost_L"                   ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rTree_Desert_S,                 "Tree_Desert_S",                   "dm_Tree_Desert_S"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rCactus_S,                      "Cactus_S",                        "dm_Cactus_S"                       ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rCactus_L,                      "Cactus_L",                        "dm_Cactus_L"                       ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		// Small and medium rocks pass 1 in the sixth slot. The L, tall and wide rocks pass 0 with
		// 2 in the seventh, and Rock_Wide is the only wall-type rock.
		crU(ref rRock_S,                        "Rock_S",                          "dm_Rock_S"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_M,                        "Rock_M",                          "dm_Rock_M"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_L,                        "Rock_L",                          "dm_Rock_L"                         ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Tall,                     "Rock_Tall",                       "dm_Rock_Tall"                      ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Wide,                     "Rock_Wide",                       "dm_Rock_Wide"                      ,prefab_type_wall   , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Mossy_S,                  "Rock_Mossy_S",                    "dm_Rock_Mossy_S"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Mossy_M,                  "Rock_Mossy_M",                    "dm_Rock_Mossy_M"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Mossy_L,                  "Rock_Mossy_L",                    "dm_Rock_Mossy_L"                   ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Water_S,                  "Rock_Water_S",                    "dm_Rock_Water_S"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Water_M,                  "Rock_Water_M",                    "dm_Rock_Water_M"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rPebbles,                       "Pebbles",                         "dm_Pebbles"                        ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rPebblesPink,                   "PebblesPink",                     "dm_PebblesPink"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rPebblesBlue,                   "PebblesBlue",                     "dm_PebblesBlue"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRockPink_S,                    "RockPink_S",                      "dm_RockPink_S"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRockPink_M,                    "RockPink_M",                      "dm_RockPink_M"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRockBlue_S,                    "RockBlue_S",                      "dm_RockBlue_S"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRockBlue_M,                    "RockBlue_M",                      "dm_RockBlue_M"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Dark_S,                   "Rock_Dark_S",                     "dm_Rock_Dark_S"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Dark_M,                   "Rock_Dark_M",                     "dm_Rock_Dark_M"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Dark_L,                   "Rock_Dark_L",                     "dm_Rock_Dark_L"                    ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Bloody_S,                 "Rock_Bloody_S",                   "dm_Rock_Bloody_S"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Bloody_M,                 "Rock_Bloody_M",                   "dm_Rock_Bloody_M"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rRock_Bloody_L,                 "Rock_Bloody_L",                   "dm_Rock_Bloody_L"                  ,prefab_type_normal , 0    ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		// Pink stalegs alone get eighth values, rising 0.1, 0.3, 0.7 by size. Plain and dark
		// stalegs pass 0.
		crU(ref rStalegs_S,                     "Stalegs_S",                       "dm_Stalegs_S"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegs_M,                     "Stalegs_M",                       "dm_Stalegs_M"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegs_L,                     "Stalegs_L",                       "dm_Stalegs_L"                      ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegsPink_S,                 "StalegsPink_S",                   "dm_StalegsPink_S"                  ,prefab_type_normal , 0    ,1,0  ,0.1f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegsPink_M,                 "StalegsPink_M",                   "dm_StalegsPink_M"                  ,prefab_type_normal , 0    ,1,0  ,0.3f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegsPink_L,                 "StalegsPink_L",                   "dm_StalegsPink_L"                  ,prefab_type_normal , 0    ,0,3  ,0.7f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegsDark_S,                 "StalegsDark_S",                   "dm_StalegsDark_S"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegsDark_M,                 "StalegsDark_M",                   "dm_StalegsDark_M"                  ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rStalegsDark_L,                 "StalegsDark_L",                   "dm_StalegsDark_L"                  ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		// Mushroom_BigJohnSpecial passes 0.8 in the eighth slot. The other mushrooms pass 0.
		crU(ref rMushroom_1,                    "Mushroom_1",                      "dm_Mushroom_1"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMushroom_2,                    "Mushroom_2",                      "dm_Mushroom_2"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMushroom_3,                    "Mushroom_3",                      "dm_Mushroom_3"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMushroom_4,                    "Mushroom_4",                      "dm_Mushroom_4"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMushroom_5,                    "Mushroom_5",                      "dm_Mushroom_5"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMushroom_BigJohnSpecial,       "Mushroom_BigJohnSpecial",         "dm_Mushroom_BigJohnSpecial"        ,prefab_type_normal , 0    ,1,0  ,0.8f,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMushroom_Poison,               "Mushroom_Poison",                 "dm_Mushroom_Poison"                ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rHerb_1,                        "Herb_1",                          "dm_Herb_1"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rHerb_2,                        "Herb_2",                          "dm_Herb_2"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rHerb_3,                        "Herb_3",                          "dm_Herb_3"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rHerb_4,                        "Herb_4",                          "dm_Herb_4"                         ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMagicVeg_1,                    "MagicVeg_1",                      "dm_MagicVeg_1"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rMagicVeg_2,                    "MagicVeg_2",                      "dm_MagicVeg_2"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rGroundNut,                     "GroundNut",                       "dm_GroundNut"                      ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		// CrystalDew passes 0.13 in the eighth slot among otherwise zero foraging rows.
		crU(ref rCrystalDew,                    "CrystalDew",                      "dm_CrystalDew"                     ,prefab_type_normal , 0    ,1,0  ,0.13f,0,null,null,0f          ,0f    ,0    ,0          );     
		// The Vlak giant mushrooms and exotic flowers pass 0 in the sixth and seventh slots. The
		// tree stump passes 3 in the seventh, and the roots pass 1 in the sixth.
		crU(ref rVlak_GiantTreeRoots,           "Vlak_GiantTreeRoots",             "dm_Vlak_GiantTreeRoots"            ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rVlak_GiantMushrooms,           "Vlak_GiantMushrooms",             "dm_Vlak_GiantMushrooms"            ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rVlak_GiantTreeStump,           "Vlak_GiantTreeStump",             "dm_Vlak_GiantTreeStump"            ,prefab_type_normal , 0    ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rVlak_GiantExoticFlower_1,      "Vlak_GiantExoticFlower_1",        "dm_Vlak_GiantExoticFlower_1"       ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rVlak_GiantExoticFlower_2,      "Vlak_GiantExoticFlower_2",        "dm_Vlak_GiantExoticFlower_2"       ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ); 
		crU(ref rVlak_GiantExoticFlower_3,      "Vlak_GiantExoticFlower_3",        "dm_Vlak_GiantExoticFlower_3"       ,prefab_type_normal , 0    ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ); 
		// LucentSpring_SpringCrystal passes 0.23 in the eighth slot. The water flowers and
		// floating leaves pass 0.
		crU(ref rLucentSpring_WaterFlowers_S,   "LucentSpring_WaterFlowers_S",     "dm_LucentSpring_WaterFlowers_S"    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rLucentSpring_WaterFlowers_L,   "LucentSpring_WaterFlowers_L",     "dm_LucentSpring_WaterFlowers_L"    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rLucentSpring_FloatingLeaves,   "LucentSpring_FloatingLeaves",     "dm_LucentSpring_FloatingLeaves"    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rLucentSpring_SpringCrystal,    "LucentSpring_SpringCrystal",      "dm_LucentSpring_SpringCrystal"     ,prefab_type_normal , 0    ,1,0  ,0.23f,0,null,null,0f          ,0f    ,0    ,0          );     
		// The three poison-marsh rows pass the flat-object arguments.
		crU(ref rPoisonMarsh_Gloop,             "PoisonMarsh_Gloop",               "dm_PoisonMarsh_Gloop"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rPoisonMarsh_DeadThing,         "PoisonMarsh_DeadThing",           "dm_PoisonMarsh_DeadThing"          ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rPoisonMarsh_Flora,             "PoisonMarsh_Flora",               "dm_PoisonMarsh_Flora"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		//33. Decorative - Significant
		crU(ref rDecor_Debris,                  "Decor_Debris",                    "dm_Decor_Debris"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_GrassWeeds,              "Decor_GrassWeeds",                "dm_Decor_GrassWeeds"               ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_GenericTexture,          "Decor_GenericTexture",            "dm_Decor_GenericTexture"           ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_Stones,                  "Decor_Stones",                    "dm_Decor_Stones"                   ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_FloorCracks,             "Decor_FloorCracks",               "dm_Decor_FloorCracks"              ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_ClayPieces,              "Decor_ClayPieces",                "dm_Decor_ClayPieces"               ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_Moss,                    "Decor_Moss",                      "dm_Decor_Moss"                     ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_Blood,                   "Decor_Blood",                     "dm_Decor_Blood"                    ,prefab_type_normal , 0    ,1,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );      
		crU(ref rDecor_ShinyCrystals,           "Decor_ShinyCrystals",             "dm_Decor_ShinyCrystals"            ,prefab_type_normal , 0    ,1,0  ,0.12f,0,null,null,0f          ,0f    ,0    ,0          );      
		//34. Switches
		GameObject prefab_MapObject_Switch_Floor_Wood = pre("prefab_MapObject_Switch_Floor_Wood");
		GameObject prefab_MapObject_Switch_Floor_Iron = pre("prefab_MapObject_Switch_Floor_Iron");
		GameObject prefab_MapObject_Switch_Floor_Gold = pre("prefab_MapObject_Switch_Floor_Gold");
		GameObject prefab_MapObject_Switch_Floor_Ornate = pre("prefab_MapObject_Switch_Floor_Ornate");
		GameObject prefab_MapObject_Switch_Floor = pre("prefab_MapObject_Switch_Floor");
		GameObject prefab_MapObject_Portal = pre("prefab_MapObject_Portal");
		GameObject prefab_MapObject_Portal_Personal = pre("prefab_MapObject_Portal_Personal");
		GameObject prefab_MapObject_FastTravel_Caravan = pre("prefab_MapObject_FastTravel_Caravan");
		GameObject prefab_MapObject_Orb = pre("prefab_MapObject_Orb");
		GameObject prefab_MapObject_Door = pre("prefab_MapObject_Door");
		GameObject prefab_MapObject_Gate = pre("prefab_MapObject_Gate");
		GameObject prefab_MapObject_Chest = pre("prefab_MapObject_Chest");
		GameObject prefab_MapObject_AbilityCoin = pre("prefab_MapObject_AbilityCoin");
		// Fills only the first constructor slot and is shared by all five switch rows through
		// setAudio.
		cAudioCollection_MapObject switch_audio = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_Switch,null,null);
		// The four material floor switches pass 3 in the fifth slot and 3 in the seventh, each
		// with its own prefab.
		crU(ref rSwitch_Floor_Wood,             "Switch_Floor_Wood",               ""                                 ,prefab_type_wall   , 3    ,0,3  ,0f ,0,prefab_MapObject_Switch_Floor_Wood,null,0f          ,0f    ,0    ,0          ).setAudio(switch_audio);    
		crU(ref rSwitch_Floor_Iron,             "Switch_Floor_Iron",               ""                                 ,prefab_type_wall   , 3    ,0,3  ,0f ,0,prefab_MapObject_Switch_Floor_Iron,null,0f          ,0f    ,0    ,0          ).setAudio(switch_audio);    
		crU(ref rSwitch_Floor_Gold,             "Switch_Floor_Gold",               ""                                 ,prefab_type_wall   , 3    ,0,3  ,0f ,0,prefab_MapObject_Switch_Floor_Gold,null,0f          ,0f    ,0    ,0          ).setAudio(switch_audio);    
		crU(ref rSwitch_Floor_Ornate,           "Switch_Floor_Ornate",             ""                                 ,prefab_type_wall   , 3    ,0,3  ,0f ,0,prefab_MapObject_Switch_Floor_Ornate,null,0f          ,0f    ,0    ,0          ).setAudio(switch_audio);    
		// Switch_Floor passes 21 in the fifth slot and 1 in the sixth, unlike the material
		// switches above.
		crU(ref rSwitch_Floor,                  "Switch_Floor",                    ""                                 ,prefab_type_wall   , 21   ,1,0  ,0f ,0,prefab_MapObject_Switch_Floor,null,0f          ,0f    ,0    ,0          ).setAudio(switch_audio);    
		// Portal passes 22 in the fifth slot and 1 in the eighth. rLadder_Iron_U_ASPORTAL later
		// reuses the 22.
		crU(ref rPortal,                        "Portal",                          "dm_Portal_Frame"                   ,prefab_type_wall   , 22   ,0,3  ,1f  ,0,prefab_MapObject_Portal,null,0f          ,0f    ,0    ,0          );     
		// Portal_Personal passes 34 and its own "idle" spine container.
		// DBMapObject.mDefaultPortalPersonal is later set to this entry.
		crU(ref rPortal_Personal,               "Portal_Personal",                 "dm_Portal_Personal_Frame"          ,prefab_type_wall   , 34   ,0,0  ,1f  ,0,prefab_MapObject_Portal_Personal,null,0f          ,0f    ,0    ,0          ,new cSpineHelper_TrackAnimContainer ("idle", true, 0));     
		// FastTravel_Caravan passes 24 and its own "idle" container. It becomes
		// DBMapObject.mDefaultFastTravel near the end.
		crU(ref rFastTravel_Caravan,            "FastTravel_Caravan",              "dm_FastTravel_Caravan_Base"        ,prefab_type_wall   , 24   ,0,2  ,0f  ,0,prefab_MapObject_FastTravel_Caravan,null,0f          ,0f    ,0    ,0          ,new cSpineHelper_TrackAnimContainer ("idle", true, 0)); 
		// The four orbs share the "dm_Orb_Base" art and differ by their eleventh string. The
		// two-argument setAudio gives each the same sMO_Orb_Attribute sound and null in the second
		// slot.
		crU(ref rOrb_Attribute,                  "Orb_Attribute",                    "dm_Orb_Base"                                     ,prefab_type_wall   , 23 ,0 ,3 ,0.75f  ,0,prefab_MapObject_Orb,"Attribute" ,0f  ,0f ,0f ,0).setAudio(cAudioSFXTQ.sMO_Orb_Attribute, null);
		crU(ref rOrb_Exp,                        "Orb_Exp",                          "dm_Orb_Base"                                     ,prefab_type_wall   , 23 ,0 ,3 ,0.75f  ,0,prefab_MapObject_Orb,"Exp"       ,0f  ,0f ,0f ,0).setAudio(cAudioSFXTQ.sMO_Orb_Attribute, null);
		crU(ref rOrb_Skill,                      "Orb_Skill",                        "dm_Orb_Base"                                     ,prefab_type_wall   , 23 ,0 ,3 ,0.75f  ,0,prefab_MapObject_Orb,"Skill"     ,0f  ,0f ,0f ,0).setAudio(cAudioSFXTQ.sMO_Orb_Attribute, null);
		crU(ref rOrb_Buff,                       "Orb_Buff",                         "dm_Orb_Base"                                     ,prefab_type_wall   , 23 ,0 ,3 ,0.75f  ,0,prefab_MapObject_Orb,"Buff"      ,0f  ,0f ,0f ,0).setAudio(cAudioSFXTQ.sMO_Orb_Attribute, null);
		// Each door collection fills the first two slots. The stone one passes sMO_DoorStone in
		// both, so opening and closing use one sound.
		cAudioCollection_MapObject audio_door_wood   = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_DoorWood_Open , cAudioSFXTQ.sMO_DoorWood_Close,null);
		cAudioCollection_MapObject audio_door_metal  = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_DoorMetal_Open, cAudioSFXTQ.sMO_DoorMetal_Close,null);
		cAudioCollection_MapObject audio_door_cell   = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_DoorCell_Open , cAudioSFXTQ.sMO_DoorCell_Close,null);
		cAudioCollection_MapObject audio_door_stone  = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_DoorStone     , cAudioSFXTQ.sMO_DoorStone,null);
		cAudioCollection_MapObject audio_door_gate   = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_Gate_Open      , cAudioSFXTQ.sMO_Gate_Close,null);
		// The doors use prefab_type_bed, 1 in the fifth slot, the Door prefab and an eleventh
		// string naming the door's art. The solid doors pass 1 in the ninth slot.
		crU(ref rDoorWooden_1,               "DoorWooden_1",                "dm_DoorWooden_1",				        prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_1"           ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_2,               "DoorWooden_2",                "dm_DoorWooden_2",				        prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_2"           ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_3,               "DoorWooden_3",                "dm_DoorWooden_3",				        prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_3"           ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_4,               "DoorWooden_4",                "dm_DoorWooden_4",				        prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_4"           ,0f,0f,0f,0).setAudio(audio_door_wood);
		// Windowed doors pass 0 in the ninth slot where the solid doors pass 1. Their other
		// arguments match the solid doors.
		crU(ref rDoorWoodenWindowed_1,       "DoorWoodenWindowed_1",        "dm_DoorWoodenWindowed_1",               prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_1"   ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_2,       "DoorWoodenWindowed_2",        "dm_DoorWoodenWindowed_2",               prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_2"   ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_3,       "DoorWoodenWindowed_3",        "dm_DoorWoodenWindowed_3",               prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_3"   ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_4,       "DoorWoodenWindowed_4",        "dm_DoorWoodenWindowed_4",               prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_4"   ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_1_Broken,        "DoorWooden_1_Broken",         "dm_DoorWooden_1_Broken",				 prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_1_Broken"    ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_2_Broken,        "DoorWooden_2_Broken",         "dm_DoorWooden_2_Broken",				 prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_2_Broken"    ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_3_Broken,        "DoorWooden_3_Broken",         "dm_DoorWooden_3_Broken",				 prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_3_Broken"    ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWooden_4_Broken,        "DoorWooden_4_Broken",         "dm_DoorWooden_4_Broken",				 prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorWooden_4_Broken"    ,0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_1_Broken,"DoorWoodenWindowed_1_Broken", "dm_DoorWoodenWindowed_broken_1",				 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_1_Broken",0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_2_Broken,"DoorWoodenWindowed_2_Broken", "dm_DoorWoodenWindowed_broken_2",				 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_2_Broken",0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_3_Broken,"DoorWoodenWindowed_3_Broken", "dm_DoorWoodenWindowed_broken_3",				 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_3_Broken",0f,0f,0f,0).setAudio(audio_door_wood);
		crU(ref rDoorWoodenWindowed_4_Broken,"DoorWoodenWindowed_4_Broken", "dm_DoorWoodenWindowed_broken_4",				 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorWoodenWindowed_4_Broken",0f,0f,0f,0).setAudio(audio_door_wood);
		// The iron doors and their windowed and broken forms use the metal audio collection.
		crU(ref rDoorIron_1,                 "DoorIron_1",                  "dm_DoorIron_1",					    prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorIron_1"            ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIron_3,                 "DoorIron_3",                  "dm_DoorIron_3",					    prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorIron_3"            ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIronWindowed_1,         "DoorIronWindowed_1",          "dm_DoorIronWindowed_1",                 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorIronWindowed_1"    ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIronWindowed_3,         "DoorIronWindowed_3",          "dm_DoorIronWindowed_3",                 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorIronWindowed_3"    ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIron_1_Broken,          "DoorIron_1_Broken",           "dm_DoorIron_1_Broken",					prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorIron_1_Broken"     ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIron_3_Broken,          "DoorIron_3_Broken",           "dm_DoorIron_3_Broken",					prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorIron_3_Broken"     ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIronWindowed_1_Broken,  "DoorIronWindowed_1_Broken",   "dm_DoorIronWindowed_1_Broken",					prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorIronWindowed_1_Broken",0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorIronWindowed_3_Broken,  "DoorIronWindowed_3_Broken",   "dm_DoorIronWindowed_3_Broken",					prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorIronWindowed_3_Broken",0f,0f,0f,0).setAudio(audio_door_metal);
		// The jail-cell doors use the cell collection and pass 0 in the ninth slot.
		crU(ref rDoorJailCell,               "DoorJailCell",                "dm_DoorJailCell",				        prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorJailCell"          ,0f,0f,0f,0).setAudio(audio_door_cell);
		crU(ref rDoorJailCellBroken,         "DoorJailCellBroken",          "dm_DoorJailCellBroken",				    prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorJailCellBroken"    ,0f,0f,0f,0).setAudio(audio_door_cell);
		// DoorCult and DoorVampire pass 1 in the ninth slot, while DoorVampire_Windowed passes 0.
		// All three use metal audio.
		crU(ref rDoorCult,                   "DoorCult",                    "dm_DoorCult",					        prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorCult"              ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorVampire,                "DoorVampire",                 "dm_DoorVampire",					     prefab_type_bed    , 1   ,0,1,0f,1,prefab_MapObject_Door, "dm_DoorVampire"           ,0f,0f,0f,0).setAudio(audio_door_metal);
		crU(ref rDoorVampire_Windowed,       "DoorVampire_Windowed",        "dm_DoorVampire_Windowed",					 prefab_type_bed    , 1   ,0,1,0f,0,prefab_MapObject_Door, "dm_DoorVampire_Windowed"  ,0f,0f,0f,0).setAudio(audio_door_metal);
		// The gates pass 10 in the fifth slot with the Gate prefab. Gate_SecretForest alone passes
		// 1 in the ninth slot and uses stone audio.
		crU(ref rGate_Wood,                  "Gate_Wood",                   "dm_Gate_Wood",					        prefab_type_bed    , 10  ,0,1,0f,0,prefab_MapObject_Gate, "dm_Gate_Wood"            ,0f,0f,0f,0).setAudio(audio_door_gate);
		crU(ref rGate_Iron,                  "Gate_Iron",                   "dm_Gate_Iron",					        prefab_type_bed    , 10  ,0,1,0f,0,prefab_MapObject_Gate, "dm_Gate_Iron"            ,0f,0f,0f,0).setAudio(audio_door_gate);
		crU(ref rGate_IronMossy,             "Gate_IronMossy",              "dm_Gate_IronMossy",					    prefab_type_bed    , 10  ,0,1,0f,0,prefab_MapObject_Gate, "dm_Gate_IronMossy"        ,0f,0f,0f,0).setAudio(audio_door_gate);
		crU(ref rGate_Gold,                  "Gate_Gold",                   "dm_Gate_Gold",					        prefab_type_bed    , 10  ,0,1,0f,0,prefab_MapObject_Gate, "dm_Gate_Gold"            ,0f,0f,0f,0).setAudio(audio_door_gate);
		crU(ref rGate_SecretForest,          "Gate_SecretForest",           "dm_Gate_SecretForest",					prefab_type_bed    , 10  ,0,1,0f,1,prefab_MapObject_Gate, "dm_Gate_SecretForest"    ,0f,0f,0f,0).setAudio(audio_door_stone);
		// Shared by all seven chest rows below, whatever their material.
		cAudioCollection_MapObject audio_chest_wood = new cAudioCollection_MapObject(cAudioSFXTQ.sMO_Chest, cAudioSFXTQ.sMO_Chest_Close,null);
		// The chest rows pass 6 in the fifth slot and the Chest prefab. Their third string names a
		// base art and the eleventh names the chest art.
		crU(ref rChest_Wooden_1,             "Wooden Chest",                "dm_Chest_Base_Wooden_1",				 prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Wooden_1"       ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		crU(ref rChest_Wooden_2,             "Wooden Chest",                "dm_Chest_Base_Wooden_2",				 prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Wooden_2"       ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		crU(ref rChest_Wooden_3,             "Wooden Chest",                "dm_Chest_Base_Wooden_3",				 prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Wooden_3"       ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		crU(ref rChest_Iron,                 "Iron Chest",                  "dm_Chest_Base_Iron",				     prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Iron"         ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		crU(ref rChest_Gold,                 "Gold Chest",                  "dm_Chest_Base_Gold",					 prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Gold"         ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		crU(ref rChest_Broken_1,             "Broken Chest",                "dm_Chest_Base_Broken_1",				 prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Broken_1"    ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		crU(ref rChest_Broken_2,             "Broken Chest",                "dm_Chest_Base_Broken_2",				 prefab_type_bed    , 6  ,0,3  ,0f ,0,prefab_MapObject_Chest, "dm_Chest_Broken_2"    ,0f,0f,0f,0          ).setAudio(audio_chest_wood);
		//35. Interactive Traps             
		GameObject prefab_MapObject_WallSlammer = pre("prefab_MapObject_WallSlammer");
		GameObject prefab_MapObject_CielingAxe = pre("prefab_MapObject_CielingAxe");
		GameObject prefab_MapObject_FloorSpike = pre("prefab_MapObject_FloorSpike");
		GameObject prefab_MapObject_WallSpike = pre("prefab_MapObject_WallSpike");
		GameObject prefab_MapObject_PoisonFlourish = pre("prefab_MapObject_PoisonFlourish");
		GameObject prefab_MapObject_HealingFlower = pre("prefab_MapObject_HealingFlower");
		GameObject prefab_MapObject_VineTrap = pre("prefab_MapObject_VineTrap");
		GameObject prefab_MapObject_CrystalBrust = pre("prefab_MapObject_CrystalBrust");
		GameObject prefab_MapObject_GraveTrap = pre("prefab_MapObject_GraveTrap");
		GameObject prefab_MapObject_HatchingEgg = pre("prefab_MapObject_HatchingEgg");
		GameObject prefab_MapObject_SpiritVoid = pre("prefab_MapObject_SpiritVoid");
		GameObject prefab_MapObject_CursedBody = pre("prefab_MapObject_CursedBody");
		// The two-argument setAudio gives WallSlammer a move sound and a slam sound. It passes 4
		// in the fifteenth slot.
		crU(ref rWallSlammer,                   "WallSlammer",                     "dm_WallSlammer_Block"             ,prefab_type_wall    , 25   ,0,0  ,0f ,0,prefab_MapObject_WallSlammer,null,0f          ,0f    ,0    ,4).setAudio(cAudioSFXTQ.sMapObjectTrap_WallSlammer_Move, cAudioSFXTQ.sMapObjectTrap_WallSlammer);
		// CielingAxe passes -0.4 in the twelfth slot and 5 in the fifteenth, with a single sound.
		crU(ref rCielingAxe,                    "CielingAxe",                      "dm_CielingAxe_Axe"                ,prefab_type_wall    , 25   ,0,0  ,0f ,0,prefab_MapObject_CielingAxe,null,-0.4f       ,0f    ,0    ,5).setAudio(cAudioSFXTQ.sMapObjectTrap_CeilingAxe, null);
		// The arrow traps take no prefab and pass 3 in the seventh slot. Their fifteenth values
		// are D 17, U 16, L 18 and R 19.
		crU(ref rArrowTrap_ShootD,              "ArrowTrap_ShootD",                "dm_ArrowTrap_ShootD"               ,prefab_type_wall    , 25   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,17         );
		crU(ref rArrowTrap_ShootU,              "ArrowTrap_ShootU",                "dm_ArrowTrap_ShootU"               ,prefab_type_wall    , 25   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,16         );
		crU(ref rArrowTrap_ShootL,              "ArrowTrap_ShootL",                "dm_ArrowTrap_ShootL"               ,prefab_type_wall    , 25   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,18         );
		crU(ref rArrowTrap_ShootR,              "ArrowTrap_ShootR",                "dm_ArrowTrap_ShootR"               ,prefab_type_wall    , 25   ,0,3  ,0f ,0,null,null,0f          ,0f    ,0    ,19         );
		// The FloorSpike trap passes -0.8 in the twelfth slot. It shares 14 in the fifteenth slot
		// and the spikes sound with WallSpike.
		crU(ref rFloorSpike,                    "FloorSpike",                      "dm_FloorSpike_Base"                    ,prefab_type_wall    , 25   ,0,0  ,0f ,0,prefab_MapObject_FloorSpike,null,-0.8f       ,0f    ,0    ,14         ).setAudio(cAudioSFXTQ.sMapObjectTrap_Spikes, null);
		crU(ref rWallSpike,                     "WallSpike",                       "dm_WallSpike_L"                    ,prefab_type_wall    , 25   ,0,0  ,0f ,0,prefab_MapObject_WallSpike,null,0f          ,0f    ,0    ,14         ).setAudio(cAudioSFXTQ.sMapObjectTrap_Spikes, null);
		// FireBurst passes 0 in the fifth slot where the other trap rows pass 25, and 0.56 in the
		// eighth.
		crU(ref rFireBurst,                     "FireBurst",                       "dm_FireBurst"                      ,prefab_type_wall   , 0    ,0,3  ,0.56f,0,null,null,0f          ,0f    ,0    ,0          );
		// After setAudio, mCombat_ProjectileData is set to matching DBProjectileTQ data. This row
		// and the next four pass an explicit null as the sixteenth argument.
		crU(ref rPoisonFlourish,                "PoisonFlourish",                  "dm_PoisonFlourish_Core"            ,prefab_type_wall, 25   ,1,0  ,0f  ,0,prefab_MapObject_PoisonFlourish,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_PoisonFlourish, null).mCombat_ProjectileData = DBProjectileTQ.mProjectileData_MapObjectTrap_PoisonFlourish;
		crU(ref rHealingFlower,                 "HealingFlower",                   "dm_HealingFlower_Core"             ,prefab_type_wall, 25   ,1,0  ,0f  ,0,prefab_MapObject_HealingFlower,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_HealingFlower, null).mCombat_ProjectileData = DBProjectileTQ.mProjectileData_MapObjectTrap_HealingFlower;
		crU(ref rVineTrap,                      "VineTrap",                        "dm_VineTrap_Core"                   ,prefab_type_wall, 25   ,1,0  ,0f  ,0,prefab_MapObject_VineTrap,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_VineTrap, null).mCombat_ProjectileData = DBProjectileTQ.mProjectileData_MapObjectTrap_VineTrap;
		crU(ref rCrystalBurst,                  "CrystalBurst",                    "dm_CrystalBurst_Core"              ,prefab_type_wall, 25   ,1,0  ,0.1f,0,prefab_MapObject_CrystalBrust,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_CrystalBurst, null).mCombat_ProjectileData = DBProjectileTQ.mProjectileData_MapObjectTrap_CrystalBurst;
		crU(ref rGraveTrap,                     "GraveTrap",                       "dm_GraveTrap_Base"                  ,prefab_type_wall, 25   ,1,0  ,0f  ,0,prefab_MapObject_GraveTrap,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_GraveTrap, null).mCombat_ProjectileData = DBProjectileTQ.mProjectileData_MapObjectTrap_GraveTrap;
		// The egg traps call setScriptedAttack instead of setting mCombat_ProjectileData. The two
		// eggs share projectile data but pass 1 and 2 as the first argument.
		crU(ref rHatchingEgg_1,                 "HatchingEgg_1",                   "dm_HatchingEgg_1_Core"              ,prefab_type_wall, 25   ,1,0  ,0f  ,0,prefab_MapObject_HatchingEgg,"dm_HatchingEgg_1"   ,0f,0f,0f,25					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_HatchingEgg, null).setScriptedAttack(1, DBProjectileTQ.mProjectileData_MapObjectTrap_HatchingEgg);
		crU(ref rHatchingEgg_2,                 "HatchingEgg_2",                   "dm_HatchingEgg_2_Core"              ,prefab_type_wall, 25   ,1,0  ,0f  ,0,prefab_MapObject_HatchingEgg,"dm_HatchingEgg_2"   ,0f,0f,0f,25					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_HatchingEgg, null).setScriptedAttack(2, DBProjectileTQ.mProjectileData_MapObjectTrap_HatchingEgg);
		// SpiritVoid passes 3 to setScriptedAttack, 3 in the seventh slot and 0.8 in the eighth.
		crU(ref rDungeon_CursedLair_SpiritVoid, "Dungeon_CursedLair_SpiritVoid",   "dm_Dungeon_CursedLair_SpiritVoid_Base"  ,prefab_type_wall, 25   ,1,3  ,0.8f,0,prefab_MapObject_SpiritVoid,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_SpiritVoid, null).setScriptedAttack(3, DBProjectileTQ.mProjectileData_MapObjectTrap_SpiritVoid);
		// CursedBody passes 4 to setScriptedAttack and 1 in the eighth slot.
		crU(ref rDungeon_CursedLair_CursedBody, "Dungeon_CursedLair_CursedBody",   "dm_Dungeon_CursedLair_CursedBody_Base"  ,prefab_type_wall, 25   ,1,0  ,1f,0,prefab_MapObject_CursedBody,null,0f          ,0f    ,0    ,25 					,null).setAudio(cAudioSFXTQ.sMapObjectTrap_CursedBody, null).setScriptedAttack(4, DBProjectileTQ.mProjectileData_MapObjectTrap_CursedBody);
		crU(ref rMoveableStatue,                "MoveableStatue",                  "dm_MoveableStatue"                  ,prefab_type_wall   , 0    ,0,0  ,0f  ,0,null,null,0f           ,0f    ,0    ,0 					,null);					  
		// AbilityCoin passes 43 in the fifth slot and 0.75 in the eighth, the same eighth value as
		// the orbs.
		crU(ref rAbilityCoin,                   "Ability Coin",                    "dm_AbilityCoin_Base"               ,prefab_type_wall   , 43    ,0,3  ,0.75f,0,prefab_MapObject_AbilityCoin,null,0f          ,0f    ,0    ,0 					,null).setAudio(cAudioSFXTQ.sMO_Orb_Ability, null);						   
		// POI passes null as its art string and 36 in the fifth slot, and fetches its prefab
		// inline. DBMapObject.mDefaultPOIInvisibleDiscovery is later set to this entry.
		crU(ref rPOIDiscoveryInvisible,         "poi",                             null                                ,prefab_type_wall     , 36   ,0,0  ,0f  ,0,pre("prefab_MapObject_POIDiscover"),null,0f           ,0f    ,0    ,0 					,null);					  
		// One local prefab is shared by all eight colour-light rows that follow.
		GameObject prefab_MapObject_LightCol = pre("prefab_MapObject_LightCol");
		// The eight light rows pass 44 in the fifth slot and null art, and differ only in the
		// cColor given to mColor_SpecialUse. In each cColor, only the three middle numbers change;
		// the last is 255 throughout.
		crU(ref rColorLight_0,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,213,66,66,255);
		crU(ref rColorLight_1,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,207,146,59,255);
		crU(ref rColorLight_2,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,205,185,18,255);
		crU(ref rColorLight_3,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,62,176,47,255);
		crU(ref rColorLight_4,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,51,178,144,255);
		crU(ref rColorLight_5,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,50,132,184,255);
		crU(ref rColorLight_6,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,157,63,201,255);
		crU(ref rColorLight_7,                  "light",                           null                                 ,prefab_type_wall   , 44   ,0,0  ,0f  ,0,prefab_MapObject_LightCol,null,0f           ,0f    ,0    ,0 					,null).mColor_SpecialUse= new cColor(true,205,49,174,255);
		// The event row passes null art, 45 in the fifth slot and an inline EventTrigger prefab.
		crU(ref rEventInvisible,                "event",                           null                                 ,prefab_type_wall   , 45   ,0,0  ,0f  ,0,pre("prefab_MapObject_EventTrigger"),null,0f           ,0f    ,0    ,0 					,null);
		// Passes 9 in the fifth slot like Minecart_D and Minecart_Toppled, and sets
		// mContainsFlagInfo to true on the returned entry.
		crU(ref rMinecartSwitchBasedPermanentStoredObstruction, "Obstruction","dm_MinecartSwitchBasedObstruction",				    prefab_type_normal, 9  ,0,2  ,0f ,0,null,null,0f          ,0f    ,0    ,0          ).mContainsFlagInfo = true;
		// This ladder row passes 22 in the fifth slot, the value Portal uses, not the 35 of the
		// other ladders.
		crU(ref rLadder_Iron_U_ASPORTAL,        "Ladder_Iron_D",                   "dm_Ladder_Iron_D"                  ,prefab_type_wall   , 22   ,0,0  ,0f ,0,null,null,0f          ,0f    ,0    ,0          );
		// The only row using prefab_type_audio. It passes 47 in the fifth slot and reuses the
		// dm_MagicWeaving_Mirror art.
		crU(ref rMirrorSpecial,                 "Magic Mirror",                    "dm_MagicWeaving_Mirror"            ,prefab_type_audio  , 47   ,0,4  ,0f ,0,prefab_MapObject_LightMagical,null,0f          ,0f    ,0    ,0          );

		// These three static defaults read fields written by crU above, so they must stay after
		// every row.
		DBMapObject.mDefaultFastTravel = rFastTravel_Caravan;
		DBMapObject.mDefaultPortalPersonal = rPortal_Personal;
		DBMapObject.mDefaultPOIInvisibleDiscovery = rPOIDiscoveryInvisible;
		// Logs DBMapObject.mTotal as it stands after all rows above have been registered.
		cUtil.log("Database mapObject TQ loaded! Total=" + DBMapObject.mTotal);
		// Tilesets are built last, only when mMakeTilesets is true, after every entry and default
		// exists.
		if(mMakeTilesets)
		{
			makeTilesets();
		}
      }
	
}
