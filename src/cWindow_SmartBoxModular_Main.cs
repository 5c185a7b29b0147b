using UnityEngine;

/// <summary>
/// A player's main smart box: each frame (cGUIManager.smartBox_UpdateWindows) it shows the details
/// of whatever GUI button the player's cursor is over: an item slot, a map marker or an ability,
/// placed beside that button (to its left when the window asks for it).
/// </summary>
public class cWindow_SmartBoxModular_Main : cWindow_SmartBoxModular
{
	public cWindow_SmartBoxModular mLinkedComparisonWindow;
	[System.NonSerialized] public cWindow mCurrentHoverOnWindow;
	private cGUIButton mCurrentHoverButton;
	private bool mSomethingChanged;

	public cWindow_SmartBoxModular_Main()
	{
		mIsMainSmartBox = true;
	}

	/// <summary>
	/// The hovered thing's details changed (item used, level up...): rebuild on the next update.
	/// </summary>
	public void setSomethingChanged_ForceSyncSmartBoxes_()
	{
		mSomethingChanged = true;
		mPreviouslySynced_IGNORE_SOMETHINGHASCHANGED = true;
	}

	public void updateFromHover()
	{
		cInputManager im = mLinkedPlayer.mInputManager_Mem;
		if (im == null || mLinkedPlayer.mDragAndDropManager.mIsActive)
		{
			hide();
			return;
		}
		cWindow w = null;
		cGUIButton b = null;
		if (!im.hovering_GUI_GetIsOverWindow(null, im.mMousePos_UnityScreenPixels, ref w, ref b, cGUIManager.smartBox_GetWindows()) || b == null || b == w.mButton_Backdrop)
		{
			hide();
			return;
		}
		if (b == mCurrentHoverButton && !mSomethingChanged && mIsActive)
		{
			return;
		}
		mSomethingChanged = false;
		mCurrentHoverOnWindow = w;
		mCurrentHoverButton = b;
		if (!showFor(w, b))
		{
			hide();
			return;
		}
		Vector2 p = b.getScreenCentre();
		float side = w.mSmartBox_ShouldBeToTheLeft ? -1f : 1f;
		p.x += side * (b.mPixelSizeHalf.x + (mButton_Backdrop != null ? mButton_Backdrop.mPixelSizeHalf.x : 0f));
		transform.position = p;
	}

	private bool showFor(cWindow w, cGUIButton b)
	{
		cGUIButton_InvSlot slot = b as cGUIButton_InvSlot;
		if (slot != null)
		{
			if (slot.mLinkedItem == null && slot.mLinkedItemData == null)
			{
				return false;
			}
			setFromItem(w, slot.mLinkedItem, slot.mLinkedItem == null ? slot.mLinkedItemData : null, w is cWindow_Inventory, w is cWindow_Equipment, w is cWindow_Shop);
			return true;
		}
		cGUIButton_MapCursor cursor = b as cGUIButton_MapCursor;
		if (cursor != null)
		{
			if (cursor.mLinkedPOIData != null) { setFromPOI(cursor.mLinkedPOIData); return true; }
			if (cursor.mLinkedFishingArea != null) { setFromFishingArea(cursor.mLinkedFishingArea); return true; }
			return false;
		}
		cWindow_Journal journal = w as cWindow_Journal;
		if (journal != null)
		{
			cWindow_Journal_Sub sub = journal.getSub_FromGUIButton(b);
			if (sub == null) { return false; }
			setFromJournal(sub, sub);
			return true;
		}
		cWindow_Ability ability = w as cWindow_Ability;
		if (ability != null)
		{
			cWindow_Ability_Sub_Item item = ability.getAbilitySubItem_FromGUIButton(b);
			if (item != null && item.mLinkedAbility != null)
			{
				setFromAbility(item);
				return true;
			}
		}
		return false;
	}

	private void hide()
	{
		mCurrentHoverOnWindow = null;
		mCurrentHoverButton = null;
		if (mIsActive)
		{
			setActive(false);
		}
	}
}
