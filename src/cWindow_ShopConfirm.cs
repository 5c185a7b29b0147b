/*
 * Holds one pending buy or sell and turns it into a shop request. setData_Buy or setData_Sell
 * fills the shared fields and calls sync. sync clamps mQuantity into 1..mQuantityMax and then
 * redraws the slot, the texts and the enabled state of the quantity buttons. Each quantity click
 * changes mQuantity and runs sync again, so the clamp there is what keeps the value in range.
 * confirm checks funds or stock again at click time, sends the request through cGameChanger,
 * refreshes the inventory GUIs and closes the window. When the window is deactivated, it tells the
 * linked player's window that it has closed.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Confirms a buy or sell: the item, a quantity chosen with the less / more / max buttons, the
/// price each and in total (cGameChanger.shop_GetBuyPrice / shop_GetSellPrice) and the player's
/// currency. OK runs shop_Request_Confirm_Buy / _Sell.
/// </summary>
public class cWindow_ShopConfirm : cWindow
{
	/// <summary>
	/// The upper bound on a single purchase. setData_Buy lowers it further to the number the player
	/// can afford.
	/// </summary>
	public const long BUY_MAXQUANTITY = 99;

	[System.NonSerialized] public cCharacterData mSourceShopCharacter;
	[System.NonSerialized] public bool mIsBuying;
	[System.NonSerialized] public cEntity mEntity;
	[System.NonSerialized] public cShopData mShopData;
	[System.NonSerialized] public cItem mItem;
	/// <summary>
	/// Used only by buying, where it is passed to the buy request. Selling leaves it at -1.
	/// </summary>
	[System.NonSerialized] public int mTargetSlot = -1;
	/// <summary>
	/// sync keeps this within 1..mQuantityMax.
	/// </summary>
	[System.NonSerialized] public long mQuantity = 1;
	[System.NonSerialized] public long mQuantityMax = 1;

	private cGUIButton mButton_OK;
	private cGUIButton mButton_Cancel;
	private cGUIButton mButton_Less;
	private cGUIButton mButton_More;
	private cGUIButton mButton_Max;
	private cGUIButton_InvSlot mSlot_Item;
	private TextMeshProUGUI mText_Title;
	private TextMeshProUGUI mText_Description;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mWindowType = cGUIWindowMode.MENU;
	}

	private void Start()
	{
		// If setActive ran before Start, the object stays shown. Otherwise it starts hidden.
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	public override void fullyInit()
	{
		// Runs only once. sync calls it too, so setData_* can fill the window before it has ever
		// been shown.
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		backdrop_Create(transform.Find("backdrop"));
		Transform t = transform.Find("imgNamebar/text");
		// A missing child leaves the text null, and sync skips null texts.
		if (t) { mText_Title = t.GetComponent<TextMeshProUGUI>(); }
		t = transform.Find("textDescription");
		if (t) { mText_Description = t.GetComponent<TextMeshProUGUI>(); }
		mSlot_Item = button_CreateFromUIImageTransform_AsInvSlot(transform.Find("slot"), null, 1);
		int textChild = cGameSettings.GUI_SHOP_CONFIRM_QUANTITYBUTTONS_TEXT_CHILDINDEX;
		mButton_Less = button_CreateFromUIImageTransform(transform.Find("buttonLess"), null, textChild, 2);
		mButton_More = button_CreateFromUIImageTransform(transform.Find("buttonMore"), null, textChild, 2);
		mButton_Max = button_CreateFromUIImageTransform(transform.Find("buttonMax"), null, textChild, 2);
		mButton_OK = button_CreateFromUIImageTransform(transform.Find("buttonOK"), null, 0, 3);
		mButton_Cancel = button_CreateFromUIImageTransform(transform.Find("buttonCancel"), null, 0, 4);
		mButton_Less.setText("-");
		mButton_More.setText("+");
		mButton_Max.setText("Max");
		// Joypad layout: Less, More and Max form the top row, with OK and Cancel below. Max moves
		// down to Cancel, and Less and More move down to OK.
		mButton_Less.joypad_CreateExtension().setR(mButton_More).setD(mButton_OK);
		mButton_More.joypad_CreateExtension().setL(mButton_Less).setR(mButton_Max).setD(mButton_OK);
		mButton_Max.joypad_CreateExtension().setL(mButton_More).setD(mButton_Cancel);
		mButton_OK.joypad_CreateExtension().setR(mButton_Cancel).setU(mButton_More);
		mButton_Cancel.joypad_CreateExtension().setL(mButton_OK).setU(mButton_Max);
		joypad_CreateExtension(0);
	}

	/// <summary>
	/// False when the player cannot afford even one.
	/// </summary>
	public bool setData_Buy(cEntity eIn, cShopData shopDataIn, cItem shopItemIn, int targetSlotIn, cCharacterData sourceShopCharacterIn)
	{
		if (eIn == null || eIn.mInventory == null || shopItemIn == null)
		{
			return false;
		}
		// The price of one unit decides whether the player can buy at all. A non-positive price or
		// too little money returns false and leaves the previous state untouched.
		long each = cGameChanger.shop_GetBuyPrice(eIn.mPlayerData, shopItemIn.mItemData, 1, sourceShopCharacterIn);
		long money = eIn.mInventory.getQuantity(DBItem.mCurrencyItemData);
		if (each <= 0 || money < each)
		{
			return false;
		}
		mIsBuying = true;
		mEntity = eIn;
		mShopData = shopDataIn;
		mItem = shopItemIn;
		mTargetSlot = targetSlotIn;
		mSourceShopCharacter = sourceShopCharacterIn;
		mQuantity = 1;
		// Integer division rounds down. For example, money 100 at 30 each gives min(99, 3) = 3,
		// while money 10000 at 30 each gives 333, which is capped at 99.
		mQuantityMax = System.Math.Min(BUY_MAXQUANTITY, money / each);
		sync();
		return true;
	}

	public void setData_Sell(cEntity eIn, cItem itemIn, cCharacterData sourceShopCharacterIn)
	{
		mIsBuying = false;
		mEntity = eIn;
		mShopData = null;
		mItem = itemIn;
		mTargetSlot = -1;
		mSourceShopCharacter = sourceShopCharacterIn;
		mQuantity = 1;
		// The stack size, but never less than 1. With an empty stack the range is still 1..1, and
		// confirm then refuses the sale because mItem.mQuantity < 1.
		mQuantityMax = System.Math.Max(1L, itemIn.mQuantity);
		sync();
	}

	public long getPrice()
	{
		if (mItem == null || mEntity == null)
		{
			return 0;
		}
		// The total for the whole quantity comes from cGameChanger and is not computed here as
		// unit price times quantity.
		return mIsBuying ? cGameChanger.shop_GetBuyPrice(mEntity.mPlayerData, mItem.mItemData, mQuantity, mSourceShopCharacter) : cGameChanger.shop_GetSellPrice(mEntity.mPlayerData, mItem.mItemData, mQuantity, mSourceShopCharacter);
	}

	public void sync()
	{
		// The slot and buttons must exist before they are written, even when sync is reached
		// through setData_* before activation.
		fullyInit();
		if (mItem == null || mEntity == null)
		{
			return;
		}
		// For example, with a max of 3, a quantity of 5 becomes 3 and a quantity of 0 becomes 1.
		mQuantity = System.Math.Max(1L, System.Math.Min(mQuantity, mQuantityMax));
		mSlot_Item.mLinkedItem = mItem;
		mSlot_Item.setFromItemData_Hotbar(mItem.mItemData, mEntity.mPlayerData, mQuantity);
		string action = mIsBuying ? cLanguage.GUI_SHOP_BUY : cLanguage.GUI_SHOP_SELL;
		if (mText_Title) { mText_Title.text = action; }
		long total = getPrice();
		if (mText_Description)
		{
			// The unit price shown is total / mQuantity in integer division, so a total of 100 for
			// 3 shows 33 each. After the clamp, mQuantity is at least 1, so the divisor is never
			// zero.
			mText_Description.text = action + " " + mItem.mItemData.getName(mQuantity) + "\n" + cLanguage.GUI_SHOP_CURRENCY_TOTAL + " " + cTextCol.gold("" + total) + " (" + (total / mQuantity) + " " + cLanguage.GUI_SHOP_EACH + ")\n" + cLanguage.GUI_SHOP_CURRENCY_YOURS + " " + mEntity.mInventory.getQuantity(DBItem.mCurrencyItemData);
		}
		mButton_OK.setText(action);
		mButton_Cancel.setText("Cancel");
		// Less greys out at 1, and More and Max grey out at the maximum. Clicks therefore rarely
		// step out of range, and the clamp in sync still covers any that do.
		mButton_Less.setClickEnabled(mQuantity > 1, mQuantity > 1 ? Color.white : cColor.mUnityColor_GUI_GreyedOut);
		mButton_More.setClickEnabled(mQuantity < mQuantityMax, mQuantity < mQuantityMax ? Color.white : cColor.mUnityColor_GUI_GreyedOut);
		mButton_Max.setClickEnabled(mQuantity < mQuantityMax, mQuantity < mQuantityMax ? Color.white : cColor.mUnityColor_GUI_GreyedOut);
	}

	public override void onActivated()
	{
		sync();
	}

	public override void onDeactivated()
	{
		if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
		{
			mLinkedPlayer.mPlayerWindow.closeNotify(this);
		}
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		if (bIn == mButton_Less || bIn == mButton_More || bIn == mButton_Max)
		{
			sfx_PlayClick(bIn);
			// Max jumps straight to mQuantityMax, while More and Less step by one. The next line's
			// sync clamps the result.
			mQuantity = bIn == mButton_Max ? mQuantityMax : mQuantity + (bIn == mButton_More ? 1 : -1);
			sync();
			return true;
		}
		if (bIn == mButton_OK)
		{
			confirm();
			return true;
		}
		if (bIn == mButton_Cancel)
		{
			// Cancel goes through the base cancel/back handling rather than closing the window
			// directly.
			button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		return false;
	}

	private void confirm()
	{
		cEntity e = mEntity;
		if (e == null || mItem == null)
		{
			// With nothing to confirm, the window just closes.
			setActive(false);
			return;
		}
		if (mIsBuying)
		{
			// Money may have changed since setData_Buy, so it is checked again against the current
			// total. On failure the window stays open so the quantity can be lowered.
			if (e.mInventory.getQuantity(DBItem.mCurrencyItemData) < getPrice())
			{
				sfx_PlayGenericError();
				cWindow_QuickMessage.request(cLanguage.GUI_SHOP_SELL_CANNOTAFFORD, true);
				return;
			}
			cGameChanger.shop_Request_Confirm_Buy(e, mShopData, mItem, mQuantity, mTargetSlot, mSourceShopCharacter);
		}
		else
		{
			// The item must still be active in its pool and hold at least mQuantity. Otherwise the
			// window closes without selling.
			if (!mItem.mPooled_IsActive || mItem.mQuantity < mQuantity)
			{
				sfx_PlayGenericError();
				setActive(false);
				return;
			}
			cGameChanger.shop_Request_Confirm_Sell(e, mItem, mQuantity, mSourceShopCharacter);
		}
		cAudioSFX.play(cAudioSFXTQ.sGUI_ButtonClick, 1f);
		// Inventory views are refreshed straight after the request so they show the new contents.
		e.mInventory.guiSyncWithAll();
		setActive(false);
	}
}
