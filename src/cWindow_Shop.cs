/*
 * Shows one shop's stock in pages of GUI_SHOP_SLOTSPERSHOP slots. setShopIndex picks the shop and
 * the trader, going back to the first page when the shop changes, then runs syncToShop. syncToShop
 * fills the title, the currency count and every slot for the linked player's controlled entity,
 * and the page system calls it again on each page turn. A slot click either asks to buy at once or
 * starts a drag from the shop.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// A trader's shop (cShopData), opened beside the player inventory. Dragging an item into the
/// inventory, or right click / submit, asks to buy it (cWindow_ShopConfirm); items dragged from
/// the inventory onto the shop are offered for sale. Prices follow the trader (mSourcedFromCharacter).
/// </summary>
public class cWindow_Shop : cWindow
{
	/// <summary>
	/// Null until setShopIndex succeeds, and a slot's item is only non-null when a shop is set.
	/// </summary>
	[System.NonSerialized] public cShopData mCurrentlySyncedShopData;
	[System.NonSerialized] public cCharacterData mSourcedFromCharacter;
	[System.NonSerialized] public cGUIButton_InvSlot[] mButton_Slot;
	[System.NonSerialized] public cGUIButton mButton_Close;
	[System.NonSerialized] public cGUIPageSystem mPageSystem;
	private TextMeshProUGUI mText_Title;
	private TextMeshProUGUI mText_Currency;

	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mWindowType = cGUIWindowMode.MENU;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}

	public override void fullyInit()
	{
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;
		mPositionAnchorX = 0f;
		backdrop_Create(transform.Find("backdrop"));
		Transform t = transform.Find("imgNamebar/text");
		if (t) { mText_Title = t.GetComponent<TextMeshProUGUI>(); }
		t = transform.Find("coinsAvailable/text");
		if (t) { mText_Currency = t.GetComponent<TextMeshProUGUI>(); }
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Close.joypad_CreateExtension();
		Transform slots = transform.Find("slots");
		mButton_Slot = new cGUIButton_InvSlot[cGameSettings.GUI_SHOP_SLOTSPERSHOP];
		for (int i = 0; i < mButton_Slot.Length; i++)
		{
			mButton_Slot[i] = button_CreateFromUIImageTransform_AsInvSlot(slots.Find("slot_" + i));
			mButton_Slot[i].mIndexInContainer = i;
			mButton_Slot[i].mIndexInGUISlot = i;
			mButton_Slot[i].joypad_CreateExtension();
		}
		mPageSystem = new cGUIPageSystem();
		mPageSystem.initFromWindowFullyInit(this, mCanvasGroupFader, null, syncToShop);
		mPageSystem.mButton_PageNext.joypad_CreateExtension();
		mPageSystem.mButton_PagePrev.joypad_CreateExtension();
		joypad_CreateExtension(0);
	}

	/// <summary>
	/// False when there is no shop at that index (the window is then not opened).
	/// </summary>
	public bool setShopIndex(int shopIndexIn, cCharacterData sourcedFromCharacterIn)
	{
		// Returns false before fullyInit or any change when DBShop is not loaded or has no shop at
		// that index.
		cShopData shop = DBShop.mData != null ? DBShop.getSafe(shopIndexIn) : null;
		if (shop == null)
		{
			return false;
		}
		fullyInit();
		// Reopening the same shop keeps the current page.
		if (shop != mCurrentlySyncedShopData)
		{
			mPageSystem.setCurrentPage(0);
		}
		mCurrentlySyncedShopData = shop;
		// The trader decides the title, and is passed on to the buy request.
		mSourcedFromCharacter = sourcedFromCharacterIn;
		syncToShop();
		return true;
	}

	public void syncToShop()
	{
		fullyInit();
		cShopData shop = mCurrentlySyncedShopData;
		int total = shop != null ? shop.mTotalItems : 0;
		// Max(1, total) keeps one page for an empty shop.
		mPageSystem.setMaxPages(Mathf.Max(1, total), mButton_Slot.Length);
		if (mPageSystem.mText_Page) { mPageSystem.setText(); }
		cEntity e = mLinkedPlayer != null ? mLinkedPlayer.mCurrentlyControllingEntity : null;
		cPlayerData pd = e != null ? e.mPlayerData : null;
		if (mText_Title) { mText_Title.text = mSourcedFromCharacter != null ? mSourcedFromCharacter.getName() : cLanguage.GUI_SHOP_BUY; }
		// The currency count updates only when an entity, an inventory and the currency item all
		// exist.
		if (mText_Currency && e != null && e.mInventory != null && DBItem.mCurrencyItemData != null)
		{
			mText_Currency.text = "" + e.mInventory.getQuantity(DBItem.mCurrencyItemData);
		}
		// The page index times the slot count gives the first item index. For example, with 20
		// slots, page 1 shows items 20 to 39.
		int first = mPageSystem.getCurrentPage() * mButton_Slot.Length;
		for (int i = 0; i < mButton_Slot.Length; i++)
		{
			cGUIButton_InvSlot b = mButton_Slot[i];
			// Slots past the end of the stock get a null item and show empty.
			cItem item = shop != null ? shop.getSafe(first + i) : null;
			b.mSlotPosition = first + i;
			b.mLinkedItem = item;
			b.setFromItem(item, pd);
			// Locked items stay clickable but greyed out.
			b.setClickEnabled(true, item != null && shop.isShopItemLocked(item) ? cColor.mUnityColor_GUI_GreyedOut : Color.white);
		}
		bool multiPage = mPageSystem.getMaxPage() > 1;
		mPageSystem.mButton_PageNext.setActive(multiPage);
		mPageSystem.mButton_PagePrev.setActive(multiPage);
	}

	public override void onActivated()
	{
		syncToShop();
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
		if (bIn == mButton_Close)
		{
			sfx_PlayGenericBack();
			setActive(false);
			return true;
		}
		// The page system turns the page and runs the window's sync itself.
		if (mPageSystem.button_HandleClick(bIn))
		{
			return true;
		}
		cGUIButton_InvSlot slot = bIn as cGUIButton_InvSlot;
		// Non-slot buttons, empty slots, or a player without a controlled entity are left
		// unhandled.
		if (slot == null || slot.mLinkedItem == null || mLinkedPlayer == null || mLinkedPlayer.mCurrentlyControllingEntity == null)
		{
			return false;
		}
		// Right click or joypad submit asks to buy directly, going through the pre-confirmation
		// with the trader.
		if (clickInfoIn.mMouse_RightClick || clickInfoIn.mJoypad_Submit)
		{
			cGameChanger.shop_Request_Preconfirm_Buy(mLinkedPlayer.mCurrentlyControllingEntity, mCurrentlySyncedShopData, slot.mLinkedItem, mSourcedFromCharacter);
			return true;
		}
		// Any other click starts a drag from the shop. Dropping the item in the inventory is what
		// asks to buy it.
		mLinkedPlayer.mDragAndDropManager.setDrag_FromShop(clickInfoIn, this, mCurrentlySyncedShopData, slot.mLinkedItem);
		return true;
	}
}
