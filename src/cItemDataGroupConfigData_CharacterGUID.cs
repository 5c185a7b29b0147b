using System.Collections.Generic;

/// <summary>
/// One character's configuration of a special drop group: which group it chose, the quantities and the
/// items assigned to it, plus the default it falls back to.
/// </summary>
public class cItemDataGroupConfigData_CharacterGUID
{
	public class cData
	{
		public string mDefaultValueNameString;
		public int mGroupChosen;
		public bool mDefaultProvided;
		public int mQuantityMin;
		public int mQuantityMax;
		public string mGroupNameString_1;
		public string mGroupNameString_2;
		public string mGroupNameString_3;
		public string mGroupNameString_4;
		public cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] mItemAssignments = new cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[0];

		public cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] GetAssignedItems { get { return mItemAssignments; } }

		/// <summary>Takes over the owner's stored default, if it has one.</summary>
		public void Update(cItemDataGroupConfigData_CharacterGUID ownerIn)
		{
			cData d = ownerIn.mDefaultValue;
			if (d == null || d == this) { return; }
			mDefaultValueNameString = d.mDefaultValueNameString;
			mGroupChosen = d.mGroupChosen;
			mDefaultProvided = d.mDefaultProvided;
			mQuantityMin = d.mQuantityMin;
			mQuantityMax = d.mQuantityMax;
			mGroupNameString_1 = d.mGroupNameString_1;
			mGroupNameString_2 = d.mGroupNameString_2;
			mGroupNameString_3 = d.mGroupNameString_3;
			mGroupNameString_4 = d.mGroupNameString_4;
			mItemAssignments = d.mItemAssignments;
		}
	}

	public cData mUCD = new cData();
	public bool mDefaultProvided;
	public cData mDefaultValue;

	public cData Value { get { return mUCD; } }
}
