/*
 * Holds one item stack's state: its data, quantity, visual slot, equip slot, unique buffs and, for
 * items on a map, position, age and trap fields. set and reset are the pair an inventory uses to
 * take an object from its pool and give it back, and set always runs reset first.
 * toSaveString_AsCoreItem and parseFromString_AsCoreItem_ must stay in step: a validity flag, the
 * database index, quantity, slot, equip slot, identify flag, max buff slots, a buff count, then
 * that many buffs.
 */
using System.IO;

/// <summary>
/// One stack of an item inside an inventory (a player's bag, a chest, a shop or the ground of a map).
/// Items are pooled: an inventory keeps its cItem objects and marks them active or not.
/// </summary>
public class cItem
{
	public const int TYPE_CONSUMABLE = 1;
	public const int TYPE_GEAR = 2;
	public const int TYPE_QUEST_ITEM = 4;
	public const int TYPE_INGREDIENT = 7;
	public const int TYPE_GEM = 9;
	public const int TYPE_FISHING_ROD = 10;
	public const int SUBTYPE_GEAR_WEAPON_OTHER_UNARMED = 300;

	public cInventory mInventory_Linked;
	public int mIndexInArray;
	public bool mPooled_IsActive;
	public cItemData mItemData;
	public long mQuantity;
	public int mInventory_SlotPosition = -1;
	public int mEquippedToSlot = -1;
	public bool mNeedsToBeIdentified;
	public cBuff[] mUnique_Buffs;
	public int mUnique_Buffs_MaxSlots;

	public cMapPosition mMapPosition;
	public cMapItem mLinkedMapItem;
	public float mMapTimeAlive;
	public bool mPlacedAsTrap;
	public cEntity mPlacedAsTrap_SourceEntity;
	public cEntity[] mDroppedByPlayer_IgnorePlayerEntities;

	public cItem(cInventory inventoryIn, int indexInArrayIn)
	{
		mInventory_Linked = inventoryIn;
		mIndexInArray = indexInArrayIn;
	}

	public void set(cItemData itemDataIn, long quantityIn, int slotPositionIn)
	{
		// Clearing first stops a reused pooled object from keeping the map position, trap flags or
		// buffs of its last use.
		reset();
		mPooled_IsActive = true;
		mItemData = itemDataIn;
		mQuantity = quantityIn;
		mInventory_SlotPosition = slotPositionIn;
		mUnique_Buffs_MaxSlots = itemDataIn.mUnique_Buffs_MaxSlots_Default;
	}

	public void reset()
	{
		// Going inactive hands the object back to its inventory's pool, while mInventory_Linked
		// and mIndexInArray stay as they are.
		mPooled_IsActive = false;
		mItemData = null;
		mQuantity = 0;
		mInventory_SlotPosition = -1;
		mEquippedToSlot = -1;
		mNeedsToBeIdentified = false;
		mUnique_Buffs = null;
		mUnique_Buffs_MaxSlots = 0;
		mMapPosition = null;
		mLinkedMapItem = null;
		mMapTimeAlive = 0f;
		mPlacedAsTrap = false;
		mPlacedAsTrap_SourceEntity = null;
		mDroppedByPlayer_IgnorePlayerEntities = null;
	}

	/// <summary>Copies what makes this item itself (unique buffs, identification) from another item.</summary>
	public void copyUniqueData(cItem fromIn)
	{
		mNeedsToBeIdentified = fromIn.mNeedsToBeIdentified;
		mUnique_Buffs_MaxSlots = fromIn.mUnique_Buffs_MaxSlots;
		// Clone copies the array only, so both items point at the same cBuff objects.
		mUnique_Buffs = fromIn.mUnique_Buffs == null ? null : (cBuff[])fromIn.mUnique_Buffs.Clone();
	}

	/// <summary>Stackable items never carry their own buffs, so any stackable item is not unique.</summary>
	public bool isUnique()
	{
		return mItemData != null && !mItemData.mDoesStack;
	}

	public bool canMerge(cItem otherIn)
	{
		// Both items must be distinct, active, of the same data and stackable.
		return otherIn != null && otherIn != this && mPooled_IsActive && otherIn.mPooled_IsActive && mItemData == otherIn.mItemData && !isUnique() && !otherIn.isUnique();
	}

	public int calcFreeBuffSlotsLeft()
	{
		int used = 0;
		if (mUnique_Buffs != null)
		{
			for (int i = 0; i < mUnique_Buffs.Length; i++) { if (mUnique_Buffs[i] != null) { used++; } }
		}
		// With 3 max slots and an array of 4 holding 2 buffs, 1 slot is left; more buffs than
		// slots gives 0, not a negative.
		return UnityEngine.Mathf.Max(0, mUnique_Buffs_MaxSlots - used);
	}

	public void toSaveString_AsCoreItem(BinaryWriter writer)
	{
		bool valid = mPooled_IsActive && mItemData != null;
		writer.Write(valid);
		if (!valid) { return; }
		writer.Write(mItemData.mIndexInDatabase);
		writer.Write(mQuantity);
		writer.Write(mInventory_SlotPosition);
		writer.Write(mEquippedToSlot);
		writer.Write(mNeedsToBeIdentified);
		writer.Write(mUnique_Buffs_MaxSlots);
		int total = 0;
		// Only non-null buffs are counted and written, so a sparse array is read back packed into
		// an array exactly that long.
		if (mUnique_Buffs != null) { for (int i = 0; i < mUnique_Buffs.Length; i++) { if (mUnique_Buffs[i] != null) { total++; } } }
		writer.Write(total);
		if (mUnique_Buffs != null) { for (int i = 0; i < mUnique_Buffs.Length; i++) { if (mUnique_Buffs[i] != null) { mUnique_Buffs[i].toSaveString(writer); } } }
	}

	/// <summary>Reads what toSaveString_AsCoreItem wrote; returns false when the stream is broken or names an unknown item.</summary>
	public bool parseFromString_AsCoreItem_(BinaryReader reader)
	{
		try
		{
			reset();
			// A false flag stands for an empty item: it stays reset and the read still succeeds.
			if (!reader.ReadBoolean()) { return true; }
			cItemData itemData = DBItem.getSafe(reader.ReadInt32());
			if (itemData == null) { return false; }
			set(itemData, reader.ReadInt64(), reader.ReadInt32());
			mEquippedToSlot = reader.ReadInt32();
			mNeedsToBeIdentified = reader.ReadBoolean();
			mUnique_Buffs_MaxSlots = reader.ReadInt32();
			// The array is sized to the saved count, not to mUnique_Buffs_MaxSlots.
			int total = reader.ReadInt32();
			if (total > 0)
			{
				mUnique_Buffs = new cBuff[total];
				for (int i = 0; i < total; i++)
				{
					mUnique_Buffs[i] = new cBuff();
					mUnique_Buffs[i].parseFromString(reader);
				}
			}
			return true;
		}
		catch
		{
			return false;
		}
	}
}
