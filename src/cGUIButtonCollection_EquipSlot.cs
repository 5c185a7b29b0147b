using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One equipment slot of cWindow_Equipment: its item slot button ("buttonItemSlot", or the object
/// itself) and the empty-slot silhouette ("imageEmpty") shown while nothing is equipped.
/// </summary>
public class cGUIButtonCollection_EquipSlot
{
	public cGUIButton_InvSlot mInvSlotButton;
	private Image mImage_Empty;

	public cGUIButtonCollection_EquipSlot(GameObject gameObjectIn, cWindow_Equipment windowIn, int equipSlotIndexIn)
	{
		Transform t = gameObjectIn.transform.Find("buttonItemSlot");
		mInvSlotButton = windowIn.button_CreateFromUIImageTransform_AsInvSlot(t ? t : gameObjectIn.transform);
		mInvSlotButton.mIndexInContainer = equipSlotIndexIn;
		mInvSlotButton.joypad_CreateExtension();
		t = gameObjectIn.transform.Find("imageEmpty");
		if (t)
		{
			mImage_Empty = t.GetComponent<Image>();
		}
	}

	public void syncToItem(cItem itemIn)
	{
		if (mImage_Empty)
		{
			mImage_Empty.enabled = itemIn == null;
		}
	}
}
