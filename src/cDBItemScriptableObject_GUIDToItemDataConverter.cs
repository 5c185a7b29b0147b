using UnityEngine;

/// <summary>
/// An item handed out by a special drop group: it records which assignment (data GUID to item editor ID)
/// it converts, and an encoded copy of the snapshot it was chosen from.
/// </summary>
public class cDBItemScriptableObject_GUIDToItemDataConverter : cItemData
{
	public cItemData mFromItemData;
	public cItemData mToItemData;
	public cItemData[] mConversionEndPoints;
	public string mFromItemDataEditorID;
	public int mToItemDataEditorID;
	public string mConversionSnapShotRef;
	public Sprite mConversionIconSnapShot;
}
