/// <summary>
/// Holds a growable list of item data that random special drops pick from, where
/// mItemDataArray_Total counts the filled slots.
/// </summary>
public class cRandomSpecialItemDrop_ItemDataGroup
{
    /* Instance Variables */
    public int mItemDataArray_Total;
    public cItemData[] mItemDataArray;
    public string mDataGroupName;
    public bool mOnlyCommonLevelsToDrop;
    public cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] mItemAssign_Set;

    public void SetItemAssign_Set(cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] itemAssignIn) { mItemAssign_Set = itemAssignIn; }

    public cRandomSpecialItemDrop_ItemDataGroup(int arraySizeIn = 10)
    {
        mItemDataArray = new cItemData[arraySizeIn];
    }

    public void addItem(cItemData itemDataIn)
    {
        // When full, the array grows by 10 slots, so slots past the total may hold null.
        if (mItemDataArray_Total >= mItemDataArray.Length)
        {
            System.Array.Resize<cItemData>(ref mItemDataArray, mItemDataArray_Total + 10);
        }

        mItemDataArray[mItemDataArray_Total] = itemDataIn;
        mItemDataArray_Total++;
    }
}
