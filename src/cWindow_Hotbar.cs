/*
 * Shows a hotbar by tying each slot button in mButton_Slot to the hotbar slot with the same index.
 * fullyInit has the three sub-containers create their buttons in order, sharing a running index,
 * and sync fills every button from the hotbar and the controlled entity's inventory and player
 * data. Each frame updateManual2 reads the joypad's L2/R2 hold state to activate one group and
 * updates all the scales. There are two static instances, one for each player.
 */
using UnityEngine;

/// <summary>
/// The hotbar HUD (passive). Slots 0-9 are the keyboard/mouse row, 10-17 the joypad L2 group and
/// 18-25 the R2 group (cJoypadWrapper.HOTBAR_FIRSTSLOT_*); only the row for the current input
/// method is shown. A slot shows its cHotbarSlot: an exact item, any stack of an item type, or an
/// ability. Drag rearranges or clears slots; right click / submit uses the slot.
/// </summary>
public class cWindow_Hotbar : cWindow
{
	public static cWindow_Hotbar mSpecificClassInstance;
	public static cWindow_Hotbar mSpecificClassInstance_Player2;

	/// <summary>
	/// Picks which static instance Awake fills.
	/// </summary>
	public bool mIsForPlayer2;
	public cGUIModule_HotbarSubContainer mSubContainer_Normal;
	public cGUIModule_HotbarSubContainer mSubContainer_L2;
	public cGUIModule_HotbarSubContainer mSubContainer_R2;

	[System.NonSerialized] public cGUIButton_InvSlot[] mButton_Slot;
	[System.NonSerialized] public cHotbar mCurrentlySyncedHotbar;
	/// <summary>
	/// Remembered so fullyInit and syncFor2PlayerModeChange can reapply the input method even when
	/// it arrived before init.
	/// </summary>
	private bool mIsJoypad;
	private bool mHolding_L2;
	private bool mHolding_R2;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		if (mIsForPlayer2)
		{
			mSpecificClassInstance_Player2 = this;
		}
		else
		{
			mSpecificClassInstance = this;
		}
		mWindowType = cGUIWindowMode.HUD_PLAYERSTATS;
		mResetPositionEverytimeSetActive = false;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		if (mSpecificClassInstance == this) { mSpecificClassInstance = null; }
		if (mSpecificClassInstance_Player2 == this) { mSpecificClassInstance_Player2 = null; }
	}

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		mPositionAnchorX = 0.5f;
		mPositionAnchorY = 0f;
		// The three init calls share the running index, each taking the next block of slots in
		// order: normal, L2, then R2. The loop below expects every entry to be filled by them.
		mButton_Slot = new cGUIButton_InvSlot[cGameSettings.GUI_HOTBAR_TOTALSLOTS_TOTAL];
		int index = 0;
		mSubContainer_Normal.init(this, false, ref index, cGameSettings.GUI_HOTBAR_TOTALSLOTS_NORMAL);
		// The L2 and R2 containers are given each other as partners.
		mSubContainer_L2.init(this, true, ref index, cGameSettings.GUI_HOTBAR_TOTALSLOTS_L1, mSubContainer_R2);
		mSubContainer_R2.init(this, true, ref index, cGameSettings.GUI_HOTBAR_TOTALSLOTS_R1, mSubContainer_L2);
		for (int i = 0; i < mButton_Slot.Length; i++)
		{
			mButton_Slot[i].mIndexInContainer = i;
			mButton_Slot[i].mIndexInGUISlot = i;
		}
		backdrop_Create(transform.Find("backdrop"));
		buttons_RecalcAllPixelSizes();
		// Applies the input method recorded before init.
		joypad_NotifyHasStartedUsing(mIsJoypad);
	}

	public void setHotbar(cHotbar hotbarIn)
	{
		mCurrentlySyncedHotbar = hotbarIn;
		sync();
	}

	/// <summary>
	/// Shows the row for the input method: the keyboard row, or the two joypad groups.
	/// </summary>
	public void joypad_NotifyHasStartedUsing(bool isJoypadIn)
	{
		mIsJoypad = isJoypadIn;
		// Before init the mode is only remembered; fullyInit applies it.
		if (!mHasFullyInit)
		{
			return;
		}
		mSubContainer_Normal.setAllVisible(!isJoypadIn, true);
		mSubContainer_L2.setAllVisible(isJoypadIn, true);
		mSubContainer_R2.setAllVisible(isJoypadIn, true);
		// The hold flags and groups are reset, so the next updateManual2 starts from neither
		// trigger held.
		mHolding_L2 = false;
		mHolding_R2 = false;
		mSubContainer_L2.setActive(false);
		mSubContainer_R2.setActive(false);
		buttons_RecalcAllPixelSizes();
	}

	/// <summary>
	/// In two-player mode each player's hotbar sits under their half of the screen.
	/// </summary>
	public void syncFor2PlayerModeChange(bool isMainPlayer)
	{
		fullyInit();
		// Two-player mode puts the main player's hotbar at a quarter of the width and the other at
		// three quarters; one player is centred.
		mPositionAnchorX = cPlayer.m2PlayerModeActive ? (isMainPlayer ? 0.25f : 0.75f) : 0.5f;
		windowPosition_Set();
		joypad_NotifyHasStartedUsing(mIsJoypad);
	}

	public void sync()
	{
		fullyInit();
		// The player's main hotbar is bound only when none is set, so one set through setHotbar
		// stays.
		if (mCurrentlySyncedHotbar == null && mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)
		{
			mCurrentlySyncedHotbar = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mHotbarMain;
		}
		cEntity e = mLinkedPlayer != null ? mLinkedPlayer.mCurrentlyControllingEntity : null;
		cPlayerData pd = e != null ? e.mPlayerData : null;
		for (int i = 0; i < mButton_Slot.Length; i++)
		{
			cGUIButton_InvSlot b = mButton_Slot[i];
			cHotbarSlot s = mCurrentlySyncedHotbar != null ? mCurrentlySyncedHotbar.getHotbarSlotSafe(i) : null;
			// Cleared on every pass so no earlier item reference stays on a slot that takes
			// another branch.
			b.mLinkedItem = null;
			// Branches are tried in order: a live exact item (still pooled-active with quantity
			// above 0), the item type with the inventory's total, an ability (needs player data),
			// else empty. A used-up exact item falls back to its item type when the slot also has
			// one.
			if (s != null && s.mLinkedItem != null && s.mLinkedItem.mPooled_IsActive && s.mLinkedItem.mQuantity > 0)
			{
				b.mLinkedItem = s.mLinkedItem;
				b.setFromItem(s.mLinkedItem, pd, true);
			}
			else if (s != null && s.mLinkedItemData != null)
			{
				// The quantity is 0 when there is no entity or inventory.
				b.setFromItemData_Hotbar(s.mLinkedItemData, pd, e != null && e.mInventory != null ? e.mInventory.getQuantity(s.mLinkedItemData) : 0L);
			}
			else if (s != null && s.mAbilityData != null && pd != null)
			{
				b.mLinkedItemData = null;
				b.setFromAbilityData_Hotbar(s.mAbilityData, pd);
			}
			else
			{
				b.setFromItem(null, pd);
			}
		}
	}

	public override void updateManual2()
	{
		if (!mIsActive || !mHasFullyInit)
		{
			return;
		}
		if (mIsJoypad && mLinkedPlayer != null && mLinkedPlayer.mInputManager_Mem != null)
		{
			cJoypadWrapper j = mLinkedPlayer.mInputManager_Mem.mJoypadWrapper;
			// Groups only switch when a hold state changes; with both triggers held L2 wins.
			if (j.mHotbar_IsHoldingBindButton_L2 != mHolding_L2 || j.mHotbar_IsHoldingBindButton_R2 != mHolding_R2)
			{
				mHolding_L2 = j.mHotbar_IsHoldingBindButton_L2;
				mHolding_R2 = j.mHotbar_IsHoldingBindButton_R2;
				if (mHolding_L2) { mSubContainer_R2.setActive(false); mSubContainer_L2.setActive(true); }
				else if (mHolding_R2) { mSubContainer_L2.setActive(false); mSubContainer_R2.setActive(true); }
				else { mSubContainer_L2.setActive(false); mSubContainer_R2.setActive(false); }
			}
		}
		// Scales update every frame, whatever the input method.
		float dt = Time.deltaTime;
		mSubContainer_Normal.updateScale(dt);
		mSubContainer_L2.updateScale(dt);
		mSubContainer_R2.updateScale(dt);
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		cGUIButton_InvSlot slot = bIn as cGUIButton_InvSlot;
		// Buttons that are not slots, or clicks without a controlled entity, are left to other
		// handlers.
		if (slot == null || mLinkedPlayer == null || mLinkedPlayer.mCurrentlyControllingEntity == null)
		{
			return false;
		}
		// Right click or submit uses the slot; any other click starts a drag.
		if (clickInfoIn.mMouse_RightClick || clickInfoIn.mJoypad_Submit)
		{
			cGameChanger.hotbar_RequestProcess(mLinkedPlayer.mCurrentlyControllingEntity, mCurrentlySyncedHotbar, slot.mIndexInContainer);
			return true;
		}
		mLinkedPlayer.mDragAndDropManager.setDrag_FromHotbar(clickInfoIn, this, slot);
		return true;
	}
}
