using System.IO;

/// <summary>
/// A bag of item stacks: an entity's inventory, a bank, a chest, a shop or the items lying on one map.
/// mItem holds pooled cItem objects; the first mTotalInArray entries exist and each is active or not.
/// Each active item keeps its own visual slot (mInventory_SlotPosition).
/// </summary>
public class cInventory
{
	public cItem[] mItem;
	public int mTotalInArray;
	public cEntity mBelongTo_Entity;
	public bool mIsBank;
	public bool mHasBeenModified_TreasureOnly;
	public long mCurrencyTotal;

	/// <summary>Seconds an item may lie on a map before it is cleared away.</summary>
	public const float MAPITEM_LIFETIME_SECONDS = 900f;

	public cInventory(cEntity belongToEntityIn, bool isBankIn, int arraySizeIn = 20)
	{
		mBelongTo_Entity = belongToEntityIn;
		mIsBank = isBankIn;
		mItem = new cItem[UnityEngine.Mathf.Max(1, arraySizeIn)];
	}

	public void array_EnsureHasSize(int sizeIn)
	{
		if (mItem.Length < sizeIn) { System.Array.Resize(ref mItem, sizeIn); }
	}

	public cItem getItemIndex_CreateIfNull(int indexIn)
	{
		array_EnsureHasSize(indexIn + 1);
		while (mTotalInArray <= indexIn)
		{
			if (mItem[mTotalInArray] == null) { mItem[mTotalInArray] = new cItem(this, mTotalInArray); }
			mTotalInArray++;
		}
		return mItem[indexIn];
	}

	public void resetToEmpty_ForLoading()
	{
		for (int i = 0; i < mItem.Length; i++)
		{
			if (mItem[i] != null) { mItem[i].reset(); }
		}
		mTotalInArray = 0;
		mCurrencyTotal = 0;
		mHasBeenModified_TreasureOnly = false;
	}

	/// <summary>Returns an inactive pooled item, growing the array by 10 when every entry is in use.</summary>
	private cItem getFreeItem()
	{
		for (int i = 0; i < mTotalInArray; i++)
		{
			if (!mItem[i].mPooled_IsActive) { return mItem[i]; }
		}
		if (mTotalInArray >= mItem.Length) { array_EnsureHasSize(mTotalInArray + 10); }
		return getItemIndex_CreateIfNull(mTotalInArray);
	}

	public int getFirstFreeSlot()
	{
		bool[] used = new bool[mTotalInArray + 1];
		for (int i = 0; i < mTotalInArray; i++)
		{
			int s = mItem[i].mInventory_SlotPosition;
			if (mItem[i].mPooled_IsActive && s >= 0 && s < used.Length) { used[s] = true; }
		}
		for (int s = 0; s < used.Length; s++) { if (!used[s]) { return s; } }
		return used.Length;
	}

	public cItem getItemAtSlot(int slotIn)
	{
		for (int i = 0; i < mTotalInArray; i++)
		{
			if (mItem[i].mPooled_IsActive && mItem[i].mInventory_SlotPosition == slotIn) { return mItem[i]; }
		}
		return null;
	}

	public cItem findFirstItemWithItemData(cItemData itemDataIn)
	{
		for (int i = 0; i < mTotalInArray; i++)
		{
			if (mItem[i].mPooled_IsActive && mItem[i].mItemData == itemDataIn) { return mItem[i]; }
		}
		return null;
	}

	public long getQuantity(cItemData itemDataIn)
	{
		long total = 0;
		for (int i = 0; i < mTotalInArray; i++)
		{
			if (mItem[i].mPooled_IsActive && mItem[i].mItemData == itemDataIn) { total += mItem[i].mQuantity; }
		}
		return total;
	}

	public bool hasItem(cItemData itemDataIn, long quantityIn)
	{
		return itemDataIn != null && getQuantity(itemDataIn) >= quantityIn;
	}

	public bool hasAnyItems_Slow()
	{
		for (int i = 0; i < mTotalInArray; i++)
		{
			if (mItem[i].mPooled_IsActive && mItem[i].mQuantity > 0) { return true; }
		}
		return false;
	}

	public void forceCountCurrency()
	{
		mCurrencyTotal = DBItem.mCurrencyItemData == null ? 0 : getQuantity(DBItem.mCurrencyItemData);
		if (mBelongTo_Entity != null && DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_ItemCurrencyCount(mBelongTo_Entity, mCurrencyTotal); }
	}

	private void notifyChanged(cItemData itemDataIn)
	{
		mHasBeenModified_TreasureOnly = true;
		if (mBelongTo_Entity != null && itemDataIn != null) { itemDataIn.mCurrentGame_HasFoundOne = true; }
		forceCountCurrency();
	}

	private void notifyAdded(cItem itemIn)
	{
		notifyChanged(itemIn.mItemData);
		if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_ItemAdd(this, itemIn); }
	}

	/// <summary>
	/// Adds quantityIn of an item type. Stackable types join an existing stack unless forceNewStackIn;
	/// other types get one item each. Returns the stack that received the last of the quantity.
	/// </summary>
	public cItem addItem(cItemData itemDataIn, long quantityIn, bool forceNewStackIn = false, bool syncGUI = true)
	{
		if (itemDataIn == null || quantityIn <= 0) { return null; }
		cItem re = null;
		if (itemDataIn.mDoesStack)
		{
			if (!forceNewStackIn)
			{
				re = findFirstItemWithItemData(itemDataIn);
			}
			if (re != null)
			{
				re.mQuantity += quantityIn;
			}
			else
			{
				re = getFreeItem();
				re.set(itemDataIn, quantityIn, getFirstFreeSlot());
			}
		}
		else
		{
			for (long n = 0; n < quantityIn; n++)
			{
				re = getFreeItem();
				re.set(itemDataIn, 1, getFirstFreeSlot());
			}
		}
		notifyAdded(re);
		if (syncGUI) { guiSyncWithAll(); }
		return re;
	}

	/// <summary>
	/// Adds a copy of another inventory's item (its data, quantity and unique buffs). Stackable items
	/// join an existing stack unless keepSeparateIn. The caller removes the source.
	/// </summary>
	public cItem addItem(cItem itemIn, bool keepSeparateIn, bool syncGUI = true)
	{
		if (itemIn == null || !itemIn.mPooled_IsActive || itemIn.mItemData == null) { return null; }
		if (itemIn.isUnique() == false) { return addItem(itemIn.mItemData, itemIn.mQuantity, keepSeparateIn, syncGUI); }
		cItem re = getFreeItem();
		re.set(itemIn.mItemData, itemIn.mQuantity, getFirstFreeSlot());
		re.copyUniqueData(itemIn);
		notifyAdded(re);
		if (syncGUI) { guiSyncWithAll(); }
		return re;
	}

	/// <summary>Places an item type at a given visual slot; an item already there is moved to a free slot.</summary>
	public cItem addItem_AtSpecificSlot(cItemData itemDataIn, long quantityIn, int slotIn, bool syncGUI = true)
	{
		if (itemDataIn == null || quantityIn <= 0) { return null; }
		cItem occupying = getItemAtSlot(slotIn);
		if (occupying != null)
		{
			if (occupying.mItemData == itemDataIn && itemDataIn.mDoesStack)
			{
				occupying.mQuantity += quantityIn;
				notifyAdded(occupying);
				if (syncGUI) { guiSyncWithAll(); }
				return occupying;
			}
			occupying.mInventory_SlotPosition = -1;
		}
		cItem re = getFreeItem();
		re.set(itemDataIn, itemDataIn.mDoesStack ? quantityIn : 1, slotIn);
		if (occupying != null) { occupying.mInventory_SlotPosition = getFirstFreeSlot(); }
		notifyAdded(re);
		if (syncGUI) { guiSyncWithAll(); }
		return re;
	}

	/// <summary>Places a copy of another inventory's item at a given visual slot (drag and drop between windows).</summary>
	public cItem addItem_AtSpecificSlot(cItem itemIn, int slotIn, bool syncGUI = true)
	{
		if (itemIn == null || !itemIn.mPooled_IsActive || itemIn.mItemData == null) { return null; }
		if (!itemIn.isUnique()) { return addItem_AtSpecificSlot(itemIn.mItemData, itemIn.mQuantity, slotIn, syncGUI); }
		cItem occupying = getItemAtSlot(slotIn);
		if (occupying != null) { occupying.mInventory_SlotPosition = -1; }
		cItem re = getFreeItem();
		re.set(itemIn.mItemData, itemIn.mQuantity, slotIn);
		re.copyUniqueData(itemIn);
		if (occupying != null) { occupying.mInventory_SlotPosition = getFirstFreeSlot(); }
		notifyAdded(re);
		if (syncGUI) { guiSyncWithAll(); }
		return re;
	}

	/// <summary>Drops an item onto this map inventory as its own stack at a map position.</summary>
	public cItem addItem_AsMapItem(cItemData itemDataIn, long quantityIn, cMapPosition mapPositionIn, cMapPosition targetMapPositionIn = null, cEntity homeToSourceEntityIn = null)
	{
		if (itemDataIn == null || quantityIn <= 0 || mapPositionIn == null) { return null; }
		cItem re = getFreeItem();
		re.set(itemDataIn, quantityIn, -1);
		re.mMapPosition = new cMapPosition(targetMapPositionIn != null ? targetMapPositionIn : mapPositionIn);
		return re;
	}

	public cItem addItem_AsMapItem(cItem itemIn, cMapPosition mapPositionIn)
	{
		if (itemIn == null || !itemIn.mPooled_IsActive) { return null; }
		cItem re = addItem_AsMapItem(itemIn.mItemData, itemIn.mQuantity, mapPositionIn);
		if (re != null) { re.copyUniqueData(itemIn); }
		return re;
	}

	/// <summary>
	/// Called for one map inventory at a time, once a second, cycling through totalInventoriesIn of them,
	/// so each item ages by that many seconds; old items that aren't on screen are cleared.
	/// </summary>
	public void update_AsMapInventory(int totalInventoriesIn)
	{
		for (int i = 0; i < mTotalInArray; i++)
		{
			cItem item = mItem[i];
			if (!item.mPooled_IsActive || item.mPlacedAsTrap) { continue; }
			item.mMapTimeAlive += totalInventoriesIn;
			if (item.mMapTimeAlive > MAPITEM_LIFETIME_SECONDS && item.mLinkedMapItem == null)
			{
				item.reset();
			}
		}
	}

	public bool removeQuantity(cItem itemIn, long quantityIn, bool syncGUI = true, bool fromSaleIn = false)
	{
		if (itemIn == null || !itemIn.mPooled_IsActive || quantityIn <= 0) { return false; }
		cItemData itemData = itemIn.mItemData;
		if (quantityIn >= itemIn.mQuantity)
		{
			cGameChanger.item_NotifyAboutToBeRemoved(this, itemIn);
			itemIn.reset();
		}
		else
		{
			itemIn.mQuantity -= quantityIn;
		}
		notifyChanged(itemData);
		if (syncGUI) { guiSyncWithAll(); }
		return true;
	}

	/// <summary>Takes a quantity of an item type across as many stacks as needed; false if there wasn't enough.</summary>
	public bool removeQuantity(cItemData itemDataIn, long quantityIn, bool syncGUI = true, bool fromSaleIn = false)
	{
		if (itemDataIn == null) { return false; }
		for (int i = 0; i < mTotalInArray && quantityIn > 0; i++)
		{
			cItem item = mItem[i];
			if (!item.mPooled_IsActive || item.mItemData != itemDataIn) { continue; }
			long take = System.Math.Min(quantityIn, item.mQuantity);
			removeQuantity(item, take, false, fromSaleIn);
			quantityIn -= take;
		}
		if (syncGUI) { guiSyncWithAll(); }
		return quantityIn <= 0;
	}

	/// <summary>An item reference is its index in this inventory's array; 'n' stands for no item.</summary>
	public void saveToString_AsItemRef(BinaryWriter writer, cItem itemIn)
	{
		if (itemIn == null || itemIn.mInventory_Linked != this || !itemIn.mPooled_IsActive)
		{
			writer.Write('n');
			return;
		}
		writer.Write('i');
		writer.Write(itemIn.mIndexInArray);
	}

	public bool parseFromString_GetItemRef(BinaryReader reader, ref cItem itemOut)
	{
		try
		{
			char c = reader.ReadChar();
			if (c == 'n') { itemOut = null; return true; }
			if (c != 'i') { return false; }
			int index = reader.ReadInt32();
			itemOut = (index >= 0 && index < mTotalInArray && mItem[index].mPooled_IsActive) ? mItem[index] : null;
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>Refreshes every open inventory window, and the hotbar, of each player that shows this inventory.</summary>
	public void guiSyncWithAll()
	{
		for (int n = 0; n < cPlayer.mStaticContainer_TotalPlayers; n++)
		{
			cPlayer p = cPlayer.mStaticContainer_Array[n];
			if (p == null || p.mPlayerWindow == null) { continue; }
			cPlayerWindowCollection w = p.mPlayerWindow;
			if (w.mWindow_Inventory_Player != null && w.mWindow_Inventory_Player.mIsActive && w.mWindow_Inventory_Player.mCurrentSyncedInventory == this) { w.mWindow_Inventory_Player.syncToInventory(); }
			if (w.mWindow_Inventory_Other != null && w.mWindow_Inventory_Other.mIsActive && w.mWindow_Inventory_Other.mCurrentSyncedInventory == this) { w.mWindow_Inventory_Other.syncToInventory(); }
			if (mBelongTo_Entity != null && p.mCurrentlyControllingEntity == mBelongTo_Entity && w.mWindow_Hotbar != null) { w.mWindow_Hotbar.sync(); }
		}
	}
}
