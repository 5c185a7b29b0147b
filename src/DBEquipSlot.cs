/// <summary>Static table of equipment slots.</summary>
public class DBEquipSlot
{
	public static cEquipSlotData[] mData;
	public static int mTotal = 0;
	public static DBEquipSlot mInstance;
	/// <summary>
	/// Index of the slot last registered as main weapon; it stays -1 until cr registers one.
	/// </summary>
	public static int mEquipSlotIndex_Weapon_Main = -1;
	public static int mEquipSlotIndex_Weapon_Secondary = -1;

	public virtual void loadDatabase()
	{

	}

	public static void setArraySize(int sizeIn)
	{
		// Allocates only on the first call; later calls keep the existing array whatever size they
		// pass.
		if (mData == null) { mData = new cEquipSlotData[sizeIn]; }
	}

	/// <summary>Adds the slot at the next index.</summary>
	public static void cr(ref cEquipSlotData e, cLanguageContainer[] languagesIn, bool isWeapon_MainIn, bool isWeapon_SecondaryIn, cEquipSlotData relyOnOtherSlotIn, cSkillData relyOnOtherSlot_MustHaveItemSkillEquippedIn)
	{
		if (e == null) { e = new cEquipSlotData(); }
		// mData is not grown here, so setArraySize must already have left room for this slot.
		mData[mTotal] = e;
		e.mIndexInDatabase = mTotal;
		e.mWeapon_IsMain = isWeapon_MainIn;
		e.mWeapon_IsSecondary = isWeapon_SecondaryIn;
		e.mRelyOnOtherEquipSlotData = relyOnOtherSlotIn;
		e.mRelyOnOtherEquipSlotData_MustHaveThisItemSkillEquipped = relyOnOtherSlot_MustHaveItemSkillEquippedIn;
		// If several slots are flagged as main or secondary weapon, the last one registered sets
		// the index.
		if (isWeapon_MainIn) { mEquipSlotIndex_Weapon_Main = mTotal; }
		if (isWeapon_SecondaryIn) { mEquipSlotIndex_Weapon_Secondary = mTotal; }
		mTotal++;
	}
}
