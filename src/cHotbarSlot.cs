/*
 * Each set first calls reset, so a new binding replaces the whole previous one. A binding is saved
 * as a type char followed by an int index. parseFromString_ reads it back, looking up abilities
 * and item data in their databases and an exact item by its slot in the given inventory.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// A hotbar slot bound to an ability, an item type (any stack of it) or one exact item (gear).
/// </summary>
public class cHotbarSlot
{
	public cItem mLinkedItem;
	public cItemData mLinkedItemData;
	public cAbilityData mAbilityData;

	public void reset()
	{
		mLinkedItem = null;
		mLinkedItemData = null;
		mAbilityData = null;
	}

	public void set(cItem itemIn, cAbilityData abilityIn)
	{
		reset();
		mLinkedItem = itemIn;
		mAbilityData = abilityIn;
	}

	public void set(cItemData itemDataIn)
	{
		reset();
		mLinkedItemData = itemDataIn;
	}

	public bool hasValidLinkedData()
	{
		// An exact item only counts while its pooled object is active, so a slot pointing at a
		// returned item reads as empty.
		return (mLinkedItem != null && mLinkedItem.mPooled_IsActive) || mLinkedItemData != null || mAbilityData != null;
	}

	public Sprite resolveSprite()
	{
		if (mLinkedItem != null && mLinkedItem.mItemData != null) { return mLinkedItem.mItemData.mSprite; }
		if (mLinkedItemData != null) { return mLinkedItemData.mSprite; }
		if (mAbilityData != null) { return mAbilityData.mSprite; }
		return null;
	}

	public void swapWith(cHotbarSlot otherIn)
	{
		cItem i = mLinkedItem; cItemData d = mLinkedItemData; cAbilityData a = mAbilityData;
		mLinkedItem = otherIn.mLinkedItem; mLinkedItemData = otherIn.mLinkedItemData; mAbilityData = otherIn.mAbilityData;
		otherIn.mLinkedItem = i; otherIn.mLinkedItemData = d; otherIn.mAbilityData = a;
	}

	/// <summary>A type char: 'n' empty, 'a' ability index, 'd' item data index, 'i' item reference in the owner's inventory.</summary>
	public void toSaveString(BinaryWriter writer)
	{
		// The order favours the ability over item data and items, since set(item, ability) can
		// fill both fields.
		if (mAbilityData != null) { writer.Write('a'); writer.Write(mAbilityData.mIndexInDatabase); }
		else if (mLinkedItemData != null) { writer.Write('d'); writer.Write(mLinkedItemData.mIndexInDatabase); }
		else if (mLinkedItem != null && mLinkedItem.mPooled_IsActive) { writer.Write('i'); writer.Write(mLinkedItem.mIndexInArray); }
		else { writer.Write('n'); }
	}

	public bool parseFromString_(BinaryReader reader, cInventory invIn)
	{
		try
		{
			reset();
			char c = reader.ReadChar();
			if (c == 'n') { return true; }
			int index = reader.ReadInt32();
			if (c == 'a') { mAbilityData = DBAbility.getSafe(index); }
			else if (c == 'd') { mLinkedItemData = DBItem.getSafe(index); }
			else if (c == 'i') { mLinkedItem = (invIn != null && index >= 0 && index < invIn.mTotalInArray) ? invIn.mItem[index] : null; }
			else { return false; }
			return true;
		}
		catch
		{
			return false;
		}
	}
}
