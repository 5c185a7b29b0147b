/*
 * Shows one equipment item to enchant and up to five power gems, keeping that state only in
 * mItemToEnchant and the gem slot buttons' mLinkedItem. Every add or remove path calls fullyInit
 * first, changes that state, then calls sync, which redraws the slots, builds the help text and
 * enables Confirm. Gem slots stay filled from the front: adding takes the first free slot and
 * removal packs the remaining gems down. Deactivation clears both the item and the gems.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// Enchanting: one equipment item to enchant and power gem slots filled from the front. Confirm
/// hands over to cGameChanger.enchant_RequestConfirm (the final step is action 710).
/// </summary>
public class cWindow_Enchanting : cWindow
{
	/// <summary>
	/// Sizes mGemSlots and bounds every gem loop; the prefab needs matching children gems/slot0 to
	/// gems/slot4.
	/// </summary>
	public const int GEMSLOTS_TOTAL = 5;

	[System.NonSerialized] public cItem mItemToEnchant;
	[System.NonSerialized] public cGUIButton_InvSlot mItemToEnchantSlot;
	/// <summary>
	/// There is no separate gem list: a slot whose mLinkedItem is non-null holds a gem, and
	/// getTotalPowerGems counts them that way.
	/// </summary>
	[System.NonSerialized] public cGUIButton_InvSlot[] mGemSlots = new cGUIButton_InvSlot[GEMSLOTS_TOTAL];

	private cGUIButton mButton_Close, mButton_Confirm;
	private TextMeshProUGUI mText_Help;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mWindowType = 1;
	}

	private void Start()
	{
		if (!mIsActive) { gameObject.SetActive(false); }
	}

	public override void fullyInit()
	{
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		mPositionAnchorX = 0f;
		backdrop_Create(transform.Find("backdrop"));
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Confirm = button_CreateFromUIImageTransform(transform.Find("buttonConfirm"), null, 0, 2);
		mButton_Confirm.setText(cLanguage.CRAFT_ENCHANTING);
		mItemToEnchantSlot = button_CreateFromUIImageTransform_AsInvSlot(transform.Find("slotItem"));
		mItemToEnchantSlot.joypad_CreateExtension();
		for (int i = 0; i < GEMSLOTS_TOTAL; i++)
		{
			mGemSlots[i] = button_CreateFromUIImageTransform_AsInvSlot(transform.Find("gems/slot" + i));
			mGemSlots[i].mSlotPosition = i;
			mGemSlots[i].joypad_CreateExtension();
		}
		Transform t = transform.Find("textHelp");
		if (t) { mText_Help = t.GetComponent<TextMeshProUGUI>(); }
		joypad_CreateExtension(0);
		windowPosition_Set();
		buttons_RecalcAllPixelSizes();
	}

	public override void onActivated()
	{
		// fullyInit runs first because sync returns early until the window has been initialised.
		fullyInit();
		sync();
	}

	public override void onDeactivated()
	{
		// The item is cleared even before init, but the gem slot buttons only exist after
		// fullyInit, hence the guard.
		mItemToEnchant = null;
		if (!mHasFullyInit) { return; }
		for (int i = 0; i < GEMSLOTS_TOTAL; i++) { mGemSlots[i].setFromItem_Enchanting(null); }
	}

	public int getTotalPowerGems()
	{
		int total = 0;
		for (int i = 0; i < GEMSLOTS_TOTAL; i++)
		{
			if (mGemSlots[i].mLinkedItem != null) { total++; }
		}
		return total;
	}

	/// <summary>
	/// A gem goes into the first free slot (slots stay filled from the front); anything else that is
	/// equipment becomes the item to enchant.
	/// </summary>
	public void addGeneralItemToWindow(cItem itemIn, cGUIButton_InvSlot slotIn = null)
	{
		// A null item or one without item data is ignored without any error sound or message.
		if (itemIn == null || itemIn.mItemData == null) { return; }
		if (itemIn.mItemData.mBaseType == cItem.TYPE_GEM) { addGemToGemSlots(itemIn, true); }
		else if (itemIn.mItemData.isEquipment()) { setItemToEnchant(itemIn); }
		else
		{
			sfx_PlayGenericError();
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.CRAFT_ENCHANTMENT_CANNOTADDEQUIPMENT_INVALIDITEM);
		}
	}

	public void setItemToEnchant(cItem itemIn)
	{
		fullyInit();
		// Passing null skips this check and clears the item to enchant; an item with no buff slots
		// is refused and the current item stays.
		if (itemIn != null && itemIn.mUnique_Buffs_MaxSlots <= 0)
		{
			sfx_PlayGenericError();
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.CRAFT_ENCHANTMENT_CANNOTADDEQUIPMENT_NOFREESLOTS);
			return;
		}
		mItemToEnchant = itemIn;
		sync();
	}

	public void addGemToGemSlots(cItem itemIn, bool syncNowIn)
	{
		fullyInit();
		if (itemIn == null) { return; }
		// A non-gem is routed back to addGeneralItemToWindow, which only calls here again for
		// gems, so the two methods cannot loop.
		if (itemIn.mItemData.mBaseType != cItem.TYPE_GEM)
		{
			addGeneralItemToWindow(itemIn);
			return;
		}
		// The same item instance is never put in two slots; a repeat add is ignored silently.
		for (int i = 0; i < GEMSLOTS_TOTAL; i++)
		{
			if (mGemSlots[i].mLinkedItem == itemIn) { return; }
		}
		// Example: gems in slots 0 and 1 mean the new gem lands in slot 2; with all five full the
		// loop falls through to the error sound with no message.
		for (int i = 0; i < GEMSLOTS_TOTAL; i++)
		{
			if (mGemSlots[i].mLinkedItem == null)
			{
				mGemSlots[i].setFromItem_Enchanting(itemIn);
				// Passing false lets a caller add several gems and sync once afterwards.
				if (syncNowIn) { sync(); }
				return;
			}
		}
		sfx_PlayGenericError();
	}

	/// <summary>
	/// The item leaves the window (dragged out, or gone from the inventory); later gems close up.
	/// </summary>
	public void notifyAboutToBeRemoved(cItem itemIn)
	{
		if (itemIn == null) { return; }
		if (mItemToEnchant == itemIn) { mItemToEnchant = null; }
		// 'to' is the next slot to write. Example: gems A, B, C in slots 0-2 and B removed: A is
		// rewritten to 0, C to 1, then slots 2-4 are emptied.
		int to = 0;
		for (int i = 0; i < GEMSLOTS_TOTAL; i++)
		{
			cItem g = mGemSlots[i].mLinkedItem;
			if (g != null && g != itemIn) { mGemSlots[to++].setFromItem_Enchanting(g); }
		}
		for (int i = to; i < GEMSLOTS_TOTAL; i++) { mGemSlots[i].setFromItem_Enchanting(null); }
		sync();
	}

	public void sync()
	{
		if (!mHasFullyInit) { return; }
		mItemToEnchantSlot.setFromItem_Enchanting(mItemToEnchant);
		for (int i = 0; i < GEMSLOTS_TOTAL; i++) { mGemSlots[i].setFromItem_Enchanting(mGemSlots[i].mLinkedItem); }
		if (mText_Help != null)
		{
			// No item gives the general help, an item with no gems gives the power gem hint,
			// otherwise the gem count is appended.
			string help = mItemToEnchant == null ? cLanguage.CRAFT_ENCHANTMENT_HELP : (getTotalPowerGems() == 0 ? cLanguage.CRAFT_ENCHANTMENT_HELP_POWERGEM : cLanguage.CRAFT_ENCHANTMENT_GEMSAVAILABLE + getTotalPowerGems());
			// The loop only runs when there is an item, and the break adds at most one
			// incompatibility line however many gems fail.
			for (int i = 0; mItemToEnchant != null && i < GEMSLOTS_TOTAL; i++)
			{
				if (mGemSlots[i].mLinkedItem != null && !DBRecipe.powerGem_IsCompatibleWithItem(mGemSlots[i].mLinkedItem.mItemData, mItemToEnchant))
				{
					help += "\n" + cLanguage.CRAFT_ENCHANTMENT_INCOMPATIBLE;
					break;
				}
			}
			mText_Help.text = help;
		}
		mButton_Confirm.setClickEnabled(mItemToEnchant != null && getTotalPowerGems() > 0);
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Close) { sfx_PlayGenericBack(); setActive(false); }
		else if (bIn == mButton_Confirm) { sfx_PlayClick(bIn); cGameChanger.enchant_RequestConfirm(this); }
		else if (bIn is cGUIButton_InvSlot && ((cGUIButton_InvSlot)bIn).mLinkedItem != null)
		{
			sfx_PlayClick(bIn);
			mLinkedPlayer.mDragAndDropManager.setDrag_FromEnchanting(clickInfoIn, (cGUIButton_InvSlot)bIn);
		}
		else { return false; }
		return true;
	}
}
