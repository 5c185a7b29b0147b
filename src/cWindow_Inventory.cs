/*
 * Shows an inventory as pages of thirty slot buttons, whose type, set before fullyInit, decides
 * the anchor side and whether there is a take-all button. syncToInventory works out the current
 * page's first index and ties each slot button to that inventory index. The page system is handed
 * syncToInventory as its callback, so page turns redraw through the same path. Clicks close the
 * window, take all, turn pages, or use or drag the slot's item.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// An inventory shown as pages of item slots ("slots/slot_0".."slot_N"): the player's own
/// (cWindow_Inventory_Player) or another container, bank or treasure (cWindow_Inventory_Other).
/// Left click / joypad drag picks an item up for drag and drop; right click / submit uses it.
/// </summary>
public class cWindow_Inventory : cWindow
{
	/// <summary>
	/// Must be set before fullyInit, which reads it for the anchor side and the take-all button.
	/// </summary>
	public static class eInventoryWindowType { public const int player = 0, other = 1; }

	public const int SLOTS_PER_PAGE = 30;

	[System.NonSerialized] public int mInventoryWindowType;
	[System.NonSerialized] public cInventory mCurrentSyncedInventory;
	[System.NonSerialized] public cGUIPageSystem mPageSystem;
	[System.NonSerialized] public cGUIButton_InvSlot[] mButton_Slot;
	[System.NonSerialized] public cGUIButton mButton_Close;
	[System.NonSerialized] public cGUIButton mButton_TakeAll;
	private TextMeshProUGUI mText_Title;

	public bool isPlayerWindow()
	{
		return mInventoryWindowType == eInventoryWindowType.player;
	}

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		// Player windows anchor at the right edge, other inventories at the left.
		mPositionAnchorX = isPlayerWindow() ? 1f : 0f;
		backdrop_Create(transform.Find("backdrop"));
		Transform t = transform.Find("title/text");
		if (t)
		{
			mText_Title = t.GetComponent<TextMeshProUGUI>();
		}
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		if (!isPlayerWindow())
		{
			// Only non-player windows create a take-all button; in the player window it stays
			// null.
			mButton_TakeAll = button_CreateFromUIImageTransform(transform.Find("buttonTakeAll"), null, 0, 2);
			mButton_TakeAll.joypad_CreateExtension();
		}
		Transform slots = transform.Find("slots");
		mButton_Slot = new cGUIButton_InvSlot[SLOTS_PER_PAGE];
		for (int i = 0; i < SLOTS_PER_PAGE; i++)
		{
			mButton_Slot[i] = button_CreateFromUIImageTransform_AsInvSlot(slots.Find("slot_" + i));
			mButton_Slot[i].mIndexInContainer = i;
			mButton_Slot[i].mIndexInGUISlot = i;
			mButton_Slot[i].joypad_CreateExtension();
		}
		mPageSystem = new cGUIPageSystem();
		// syncToInventory is passed in as the callback the page system runs after a page change.
		mPageSystem.initFromWindowFullyInit(this, mCanvasGroupFader, null, syncToInventory);
		mPageSystem.mButton_PageNext.joypad_CreateExtension();
		mPageSystem.mButton_PagePrev.joypad_CreateExtension();
		joypad_CreateExtension(0);
	}

	/// <summary>
	/// Shows inventoryIn in this window (and opens it with the player inventory when openIn).
	/// </summary>
	public void syncToInventory(cInventory inventoryIn, bool openIn, string titleIn, cMapObject sourceMapObjectIn)
	{
		// A different inventory starts at page 0; resyncing the same one keeps the page.
		if (mCurrentSyncedInventory != inventoryIn && mPageSystem != null)
		{
			mPageSystem.setCurrentPage(0);
		}
		mCurrentSyncedInventory = inventoryIn;
		// The inventory is stored before fullyInit so the following sync draws it.
		fullyInit();
		if (mText_Title)
		{
			mText_Title.text = titleIn ?? "";
		}
		if (openIn && mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
		{
			mLinkedPlayer.mPlayerWindow.requestWindow_Inventory(isPlayerWindow() ? null : this);
		}
		syncToInventory();
	}

	public void syncToInventory()
	{
		fullyInit();
		cInventory inv = mCurrentSyncedInventory;
		int total = inv != null ? inv.mTotalInArray : 0;
		// Max(1, ...) keeps an empty or missing inventory on one page.
		mPageSystem.setMaxPages(Mathf.Max(1, total), SLOTS_PER_PAGE);
		if (mPageSystem.mText_Page) { mPageSystem.setText(); }
		// Example: page index 2 starts at inventory index 60, so the slots show 60 to 89.
		int first = mPageSystem.getCurrentPage() * SLOTS_PER_PAGE;
		cPlayerData pd = mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null ? mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData : null;
		for (int i = 0; i < SLOTS_PER_PAGE; i++)
		{
			int index = first + i;
			cGUIButton_InvSlot b = mButton_Slot[i];
			// mSlotPosition carries the absolute inventory index, while mIndexInContainer stays
			// the page-local 0-29.
			b.mSlotPosition = index;
			// Slots past the end are hidden. Example: 40 items on page 1 show indices 30-39 in
			// slots 0-9 and hide slots 10-29.
			b.setActive(index < total);
			cItem item = index < total ? inv.mItem[index] : null;
			// Used-up items and items returned to the pool show as empty slots.
			if (item != null && (item.mQuantity <= 0 || !item.mPooled_IsActive))
			{
				item = null;
			}
			b.mLinkedItem = item;
			b.setFromItem(item, pd, true);
		}
		// Page buttons appear only when there is more than one page.
		bool multiPage = mPageSystem.getMaxPage() > 1;
		mPageSystem.mButton_PageNext.setActive(multiPage);
		mPageSystem.mButton_PagePrev.setActive(multiPage);
	}

	public override void onActivated()
	{
		syncToInventory();
	}

	public override void onDeactivated()
	{
		if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
		{
			// The player window is told that this window has closed.
			mLinkedPlayer.mPlayerWindow.closeNotify(this);
		}
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Close)
		{
			sfx_PlayGenericBack();
			setActive(false);
			return true;
		}
		if (bIn == mButton_TakeAll)
		{
			if (mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null)
			{
				// Without a controlled entity the click is consumed with no effect.
				cGameChanger.item_RequestTakeFromOtherInventoryGUI_ALLITEMS(mCurrentSyncedInventory, mLinkedPlayer.mCurrentlyControllingEntity);
			}
			return true;
		}
		// The page system turns the page and runs the window's sync itself.
		if (mPageSystem.button_HandleClick(bIn))
		{
			return true;
		}
		cGUIButton_InvSlot slot = bIn as cGUIButton_InvSlot;
		// Clicks on empty slots are not consumed, leaving them to other handlers.
		if (slot == null || slot.mLinkedItem == null)
		{
			return false;
		}
		if (clickInfoIn.mMouse_RightClick || clickInfoIn.mJoypad_Submit)
		{
			cGameChanger.item_ClickContext_FromInventoryOnly_RequestProcess(this, slot.mLinkedItem, mLinkedPlayer, clickInfoIn.mJoypad_Submit);
			return true;
		}
		// A drag starts only when the manager allows it; the click is consumed either way.
		if (mLinkedPlayer.mDragAndDropManager.canDragAndDrop())
		{
			mLinkedPlayer.mDragAndDropManager.setDrag_FromInventory(clickInfoIn, mCurrentSyncedInventory, slot.mLinkedItem, slot);
		}
		return true;
	}

	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		sfx_PlayGenericBack();
		setActive(false);
	}
}
