/*
 * Holds one special drop assignment: four group names, a quantity range, item and editor IDs, a
 * data GUID string and an optional icon. Both constructors fill the fields through set.
 */
using UnityEngine;

/// <summary>One item assigned to a special drop group, named by its item editor ID and its data GUID.</summary>
public class cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID
{
	public string mGroupNameString_1;
	public string mGroupNameString_2;
	public string mGroupNameString_3;
	public string mGroupNameString_4;
	public int mQuantityMin;
	public int mQuantityMax;
	public int mItemEditorID;
	public string mEditorDataGUID;
	public int mEditorID;
	public Sprite mIconOverride;

	/// <summary>Stands for a whole list of assignments; it takes its own values from the first of them.</summary>
	public cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID(cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID[] assignmentsIn)
	{
		// A null or empty array, or a null first entry, leaves every field at its default: null
		// strings, zero numbers and a null icon.
		if (assignmentsIn != null && assignmentsIn.Length > 0 && assignmentsIn[0] != null)
		{
			cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID a = assignmentsIn[0];
			set(a.mGroupNameString_1, a.mGroupNameString_2, a.mGroupNameString_3, a.mGroupNameString_4, a.mQuantityMin, a.mQuantityMax, a.mItemEditorID, a.mEditorDataGUID, a.mEditorID, a.mIconOverride);
		}
	}

	/// <summary>
	/// The sprite is taken by reference but only read. set stores its value, so the caller's
	/// variable is left unchanged.
	/// </summary>
	public cItemData_RandomSpecialItemDrop_ItemDataGroups_GUID(string group1In, string group2In, string group3In, string group4In, int quantityMinIn, int quantityMaxIn, int itemEditorIDIn, string editorDataGUIDIn, int editorIDIn, ref Sprite iconOverrideIn)
	{
		set(group1In, group2In, group3In, group4In, quantityMinIn, quantityMaxIn, itemEditorIDIn, editorDataGUIDIn, editorIDIn, iconOverrideIn);
	}

	private void set(string group1In, string group2In, string group3In, string group4In, int quantityMinIn, int quantityMaxIn, int itemEditorIDIn, string editorDataGUIDIn, int editorIDIn, Sprite iconOverrideIn)
	{
		mGroupNameString_1 = group1In;
		mGroupNameString_2 = group2In;
		mGroupNameString_3 = group3In;
		mGroupNameString_4 = group4In;
		mQuantityMin = quantityMinIn;
		mQuantityMax = quantityMaxIn;
		mItemEditorID = itemEditorIDIn;
		mEditorDataGUID = editorDataGUIDIn;
		mEditorID = editorIDIn;
		mIconOverride = iconOverrideIn;
	}
}
