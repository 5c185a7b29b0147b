/*
 * Declares the 22 equipment slots as static fields and registers them in a fixed order when
 * loadDatabase runs. Every registration goes through crE, which adds the shared language key. Two
 * ammo slots are tied to a weapon slot and a required weapon skill.
 * getItemMaxUniqueBuffsDefaultFromEquipSlot maps a slot's database index to a default cap on
 * unique item buffs, so it gives useful results only once loadDatabase has registered the slots.
 */
using UnityEngine;

public class DBEquipSlotTQ : DBEquipSlot
{
	public DBEquipSlotTQ()
	{
		// Makes this object the instance held in the base-class field.
		mInstance = this;
	}

	public const int EQUIP_TOTAL_SLOTS_THAT_HAVE_ARMOUR_TYPE = 6;

	//NOTE LOOK BELOW FOR DEFINITIONS...
	public static cEquipSlotData EQUIP_SLOT_HAND_B = new cEquipSlotData();//MAIN
	public static cEquipSlotData EQUIP_SLOT_HAND_F = new cEquipSlotData();//SECONDARY
	public static cEquipSlotData EQUIP_SLOT_HEAD = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_TORSO = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_ARMS = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_GLOVES = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_LEGS = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_BOOTS = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_RELIC = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_CAPE = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_BELT = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_NECKLACE = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_BOOK = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_AMMO_ARROW = new cEquipSlotData();//RELIES ON WEAPON 0
	public static cEquipSlotData EQUIP_SLOT_AMMO_BOLT = new cEquipSlotData();//RELIES ON WEAPON 1
	public static cEquipSlotData EQUIP_SLOT_RING_0 = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_RING_1 = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_RING_2 = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_RING_3 = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_RING_4 = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_RING_5 = new cEquipSlotData();
	public static cEquipSlotData EQUIP_SLOT_FISHING_BAIT = new cEquipSlotData();

	public override void loadDatabase() {
		// The size matches the 22 crE calls below, so adding a slot means raising this number as
		// well.
		DBEquipSlot.setArraySize( 22 );

		crE( ref EQUIP_SLOT_HAND_B,
			isWeapon_Main: true,
			isWeapon_Secondary: false );
		crE( ref EQUIP_SLOT_HAND_F,
			isWeapon_Main: false,
			isWeapon_Secondary: true );
		crE( ref EQUIP_SLOT_HEAD );
		crE( ref EQUIP_SLOT_TORSO );
		crE( ref EQUIP_SLOT_ARMS );
		crE( ref EQUIP_SLOT_GLOVES );
		crE( ref EQUIP_SLOT_LEGS );
		crE( ref EQUIP_SLOT_BOOTS );
		crE( ref EQUIP_SLOT_RELIC );
		crE( ref EQUIP_SLOT_CAPE );
		crE( ref EQUIP_SLOT_BELT );
		crE( ref EQUIP_SLOT_NECKLACE );
		crE( ref EQUIP_SLOT_BOOK );
		// Arrow ammo depends on the main-hand slot holding a bow-skill item. Bolt ammo depends on
		// the secondary-hand slot and the crossbow skill.
		crE( ref EQUIP_SLOT_AMMO_ARROW,
			relyOnOtherSlot: EQUIP_SLOT_HAND_B, relyOnOtherSlot_MustHaveItemSkillEquipped: DBSkillTQ.rBows );
		crE( ref EQUIP_SLOT_AMMO_BOLT,
			relyOnOtherSlot: EQUIP_SLOT_HAND_F, relyOnOtherSlot_MustHaveItemSkillEquipped: DBSkillTQ.rCrossbows );
		crE( ref EQUIP_SLOT_RING_0 );
		crE( ref EQUIP_SLOT_RING_1 );
		crE( ref EQUIP_SLOT_RING_2 );
		crE( ref EQUIP_SLOT_RING_3 );
		crE( ref EQUIP_SLOT_RING_4 );
		crE( ref EQUIP_SLOT_RING_5 );
		crE( ref EQUIP_SLOT_FISHING_BAIT );


		cUtil.log( "Database equipSlot TQ loaded! Total=" + DBEquipSlot.mTotal );
	}

	/// <summary>
	/// Compares the index against each slot in turn and the first match wins. Weapons, torso and
	/// legs allow 3; belt and necklace allow 1; book, both ammo slots and fishing bait allow 0; the
	/// rest allow 2. An index that matches no slot also returns 0.
	/// </summary>
	public static int getItemMaxUniqueBuffsDefaultFromEquipSlot( int equipSlotIn ) {
		if( equipSlotIn == EQUIP_SLOT_HAND_B.mIndexInDatabase ) { return 3; }
		if( equipSlotIn == EQUIP_SLOT_HAND_F.mIndexInDatabase ) { return 3; }
		if( equipSlotIn == EQUIP_SLOT_HEAD.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_TORSO.mIndexInDatabase ) { return 3; }
		if( equipSlotIn == EQUIP_SLOT_ARMS.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_GLOVES.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_LEGS.mIndexInDatabase ) { return 3; }
		if( equipSlotIn == EQUIP_SLOT_BOOTS.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_RELIC.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_CAPE.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_BELT.mIndexInDatabase ) { return 1; }
		if( equipSlotIn == EQUIP_SLOT_NECKLACE.mIndexInDatabase ) { return 1; }
		if( equipSlotIn == EQUIP_SLOT_BOOK.mIndexInDatabase ) { return 0; }
		if( equipSlotIn == EQUIP_SLOT_AMMO_ARROW.mIndexInDatabase ) { return 0; }
		if( equipSlotIn == EQUIP_SLOT_AMMO_BOLT.mIndexInDatabase ) { return 0; }
		if( equipSlotIn == EQUIP_SLOT_RING_0.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_RING_1.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_RING_2.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_RING_3.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_RING_4.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_RING_5.mIndexInDatabase ) { return 2; }
		if( equipSlotIn == EQUIP_SLOT_FISHING_BAIT.mIndexInDatabase ) { return 0; }
		return 0;
	}

	/// <summary>
	/// Flags default to false and the dependency arguments to null, so plain calls register
	/// ordinary slots.
	/// </summary>
	public void crE( ref cEquipSlotData e, bool isWeapon_Main = false, bool isWeapon_Secondary = false, cEquipSlotData relyOnOtherSlot = null, cSkillData relyOnOtherSlot_MustHaveItemSkillEquipped = null ) {
		DBEquipSlot.cr( ref e, cLanguage.EQUIPSLOT_LANGUAGE, isWeapon_Main, isWeapon_Secondary, relyOnOtherSlot, relyOnOtherSlot_MustHaveItemSkillEquipped );
	}
}
