/*
 * Draws one inventory-style slot: item sprite, equipped marker, quantity label, cooldown overlay,
 * glow and console button icon, each found by child name and each optional. The setFrom* methods
 * are the entry points for crafting, enchanting, hotbar items, hotbar abilities and plain items.
 * Several of them record their source in mLinkedItem or mLinkedItemData, then drive the small
 * setters. Every setFrom* method clears all visuals when given null. Quantity goes to a
 * TextMeshPro label when one exists, otherwise to a legacy Text label, and the two labels have
 * different display caps.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cGUIButton_InvSlot : cGUIButton
{
    private Image mImage_Equipped;
    private cGUIItemCooldown mCooldown;

    private Image mImage_Item;
    public cGUI_ItemGlow mItemGlow;

    public Image mImage_ConsoleIcon;
    public Text mText_Quantity;
    public TextMeshProUGUI mTMP_Quantity;
    public cItem mLinkedItem;
    public cItemData mLinkedItemData;
    public int mIndexInGUISlot = -1;
    public int mSlotPosition;
    public cWindow_Inventory mLinkedWindow;

    public cGUIButton_InvSlot(cWindow parentWindowIn, GameObject gameObjectIn) : base(parentWindowIn, gameObjectIn)
    {
        Transform tTransform = mGameObject.transform.Find("imageEquipped");
        if (tTransform)
        {
            mImage_Equipped = tTransform.GetComponent<Image>();
        }

        tTransform = mGameObject.transform.Find("imageItem");
        if (tTransform)
        {
            mImage_Item = tTransform.GetComponent<Image>();
        }

        tTransform = mGameObject.transform.Find("textQuantity");
        if (tTransform)
        {
            mText_Quantity = tTransform.GetComponent<Text>();
            // Both label types are fetched; the quantity setters prefer the TextMeshPro one and
            // fall back to Text only when it is absent.
            mTMP_Quantity = tTransform.GetComponent<TextMeshProUGUI>();
        }

        tTransform = mGameObject.transform.Find("imageCooldown");
        if (tTransform)
        {
            mCooldown = tTransform.GetComponent<cGUIItemCooldown>();
        }

        tTransform = mGameObject.transform.Find("buttonIcon");
        if (tTransform)
        {
            mImage_ConsoleIcon = tTransform.GetComponent<Image>();
        }

        tTransform = mGameObject.transform.Find("imageGlow");
        if (tTransform)
        {
            mItemGlow = tTransform.GetComponent<cGUI_ItemGlow>();
        }

        // Offset from the pivot in pixels: pivot (0, 1) with mPixelSizeHalf (32, 32) gives
        // (0.5-0)*64 = 32 and (0.5-1)*64 = -32.
        mScaledPivotOffset.x = (0.5f - mRectTransform.pivot.x) * mPixelSizeHalf.x * 2f;
        mScaledPivotOffset.y = (0.5f - mRectTransform.pivot.y) * mPixelSizeHalf.y * 2f;

        // Slots start with the equipped marker hidden.
        setEquipped(false);
    }

    public void setItemSprite(Sprite spriteIn)
    {
        if (mImage_Item)
        {
            if (spriteIn)
            {
                mImage_Item.sprite = spriteIn;
                mImage_Item.enabled = true;
                // SetNativeSize resizes the image rect to the new sprite's pixel size, so the slot
                // image can change size with each sprite.
                mImage_Item.SetNativeSize();
            }
            else
            {
                mImage_Item.enabled = false;
            }
        }
    }

    public void setEquipped(bool valIn)
    {
        if (mImage_Equipped)
        {
            mImage_Equipped.enabled = valIn;
        }
    }

    public void setQuantity(long quantityIn)
    {
        if (mTMP_Quantity)
        {
            // The TextMeshPro label caps at 9,999: 10000 shows ">9,999" and 9999 shows "9999". The
            // legacy label below caps at 999999 instead.
            mTMP_Quantity.text = quantityIn >= 10000L ? ">9,999" : "" + quantityIn;
            mTMP_Quantity.color = cGameSettings.COLOR_ITEM_QUANTITY;
        }
        else if (mText_Quantity)
        {
            mText_Quantity.text = quantityIn >= 1000000L ? ">999999" : "" + quantityIn;
            mText_Quantity.color = cGameSettings.COLOR_ITEM_QUANTITY;
        }
    }

    public void setQuantity(long quantityIn, bool hasEnoughQuantity)
    {
        if (mTMP_Quantity)
        {
            mTMP_Quantity.text = quantityIn >= 10000L ? ">9,999" : "" + quantityIn;
            // When hasEnoughQuantity is false, the number is drawn in the red text colour instead
            // of the normal quantity colour.
            mTMP_Quantity.color = hasEnoughQuantity ? cGameSettings.COLOR_ITEM_QUANTITY : cColor.mColor_Text_Red.mColor;
        }
        else if (mText_Quantity)
        {
            mText_Quantity.text = quantityIn >= 1000000L ? ">999999" : "" + quantityIn;
            mText_Quantity.color = hasEnoughQuantity ? cGameSettings.COLOR_ITEM_QUANTITY : cColor.mColor_Text_Red.mColor;
        }
    }

    public void setQuantity_AsRank(int rankIn)
    {
        if (mTMP_Quantity)
        {
            // Rank is zero-based here: rank 0 shows "+1" in gold.
            mTMP_Quantity.text = "+" + (rankIn + 1);
            mTMP_Quantity.color = cColor.mUnityColor_Text_Gold;
        }
        else if (mText_Quantity)
        {
            mText_Quantity.text = "+" + (rankIn + 1);
            mText_Quantity.color = cColor.mUnityColor_Text_Gold;
        }
    }

    public void setQuantityBlank()
    {
        if (mTMP_Quantity)
        {
            mTMP_Quantity.text = "";
        }
        else if (mText_Quantity)
        {
            mText_Quantity.text = "";
        }
    }

    public void setCooldown(float valIn, float maxIn,bool doLog = false)
    {
        if (mCooldown)
        {
            mCooldown.set(valIn, maxIn);
        }
    }

    public void setCooldown_AsFull_DontUpdate()
    {
        if (mCooldown)
        {
            // Shows a full cooldown and sets the overlay's mIgnoreUpdate flag; nothing in this
            // class clears that flag.
            mCooldown.set(1f, 1f);
            mCooldown.mIgnoreUpdate = true;
        }
    }

    public void setItemGlow(cColor colIn)
    {
        if (mItemGlow)
        {
            mItemGlow.setActive(colIn);
        }
    }

    public void setFromItemData_Crafting(cItemData itemDataIn, long quantityIn = 0L, bool quantityAsBlank = false, bool hasEnoughQuantity = true)
    {
        // Crafting slots link only the data; any previously linked item is dropped.
        mLinkedItem = null;
        mLinkedItemData = itemDataIn;

        if (itemDataIn == null)
        {
            setItemSprite(null);
            setQuantityBlank();
            setEquipped(false);
            // A cooldown of 0 out of 1 is the idle state that every clearing path uses.
            setCooldown(0f, 1f);
            setItemGlow(null);
            return;
        }

        setItemSprite(itemDataIn.mSprite);
        setEquipped(false);
        setCooldown(0f, 1f);

        if (quantityAsBlank)
        {
            setQuantityBlank();
        }
        else
        {
            setQuantity(quantityIn, hasEnoughQuantity);
        }

        setItemGlow(itemDataIn.mColorGlow);
    }

    public void setFromItem_Enchanting(cItem itemIn)
    {
        mLinkedItem = itemIn;
        mLinkedItemData = null;

        if (itemIn == null)
        {
            setItemSprite(null);
            setQuantityBlank();
            setEquipped(false);
            setCooldown(0f, 1f);
            setItemGlow(null);
            return;
        }

        setItemSprite(itemIn.mItemData.mSprite);
        setEquipped(false);
        setCooldown(0f, 1f);
        setQuantityBlank();
        setItemGlow(itemIn.mItemData.mColorGlow);
    }

    public void setFromItemData_Hotbar(cItemData itemDataIn, cPlayerData playerDataIn, long quantityIn = 0L, bool isEquippedIn = false, bool showQuantity = true)
    {
        // Unlike the other item setters, this leaves mLinkedItem as it was.
        mLinkedItemData = itemDataIn;

        if (itemDataIn == null)
        {
            setItemSprite(null);
            setQuantityBlank();
            setEquipped(false);
            setCooldown(0f, 1f);
            setItemGlow(null);
            return;
        }

        setItemSprite(itemDataIn.mSprite);
        setEquipped(isEquippedIn);

        if (playerDataIn != null)
        {
            // Time left is read from the player's cooldown array at the item's database index,
            // with the item's delay in ms as the maximum.
            setCooldown(playerDataIn.mCooldown_TimeLeft[itemDataIn.mIndexInDatabase], itemDataIn.mCooldown_DelayMS);
        }
        else
        {
            setCooldown(0f, 1f);
        }

        if (showQuantity)
        {
            setQuantity(quantityIn);
        }
        else
        {
            setQuantityBlank();
        }

        setItemGlow(itemDataIn.mColorGlow);
    }

    public void setFromAbilityData_Hotbar(cAbilityData abilityDataIn, cPlayerData playerDataIn)
    {
        if (abilityDataIn == null)
        {
            setItemSprite(null);
            setQuantityBlank();
            setEquipped(false);
            setCooldown(0f, 1f);
            setItemGlow(null);
            return;
        }

        setItemSprite(abilityDataIn.mSprite);
        setEquipped(false);
        // playerDataIn is dereferenced here with no null check, unlike the item setters, so
        // callers must supply it. No linked item or data fields are updated.
        setCooldown(playerDataIn.mAbilityCooldown_TimeLeft[abilityDataIn.mIndexInDatabase], abilityDataIn.mCooldown_DelayMS);
        setQuantityBlank();
        setItemGlow(null);
    }

    public void setFromItem(cItem i,cPlayerData playerDataIn, bool forceSetQuantityInItem = false)
    {
        mLinkedItemData = null;

        if (i == null)
        {
            setItemSprite(null);
            setQuantityBlank();
            setEquipped(false);
            setCooldown(0f, 1f);
            setItemGlow(null);
            return;
        }

        setItemSprite(i.mItemData.mSprite);
        // Any mEquippedToSlot of 0 or more counts as equipped.
        setEquipped(i.mEquippedToSlot >= 0);

        if (playerDataIn != null)
        {
            setCooldown(playerDataIn.mCooldown_TimeLeft[i.mItemData.mIndexInDatabase], i.mItemData.mCooldown_DelayMS);
        }
        else
        {
            setCooldown(0f, 1f);
        }

        // Quantity source order: an item inside an inventory shows its own stack, and
        // forceSetQuantityInItem does the same for a loose item. Otherwise the slot shows the
        // linked entity's inventory total for that item data, or a blank when there is no linked
        // entity.
        if (i.mInventory_Linked != null)
        {
            setQuantity(i.mQuantity);
        }
        else if (forceSetQuantityInItem)
        {
            setQuantity(i.mQuantity);
        }
        else
        {
            if (playerDataIn != null && playerDataIn.mLinkedEntity != null)
            {
                setQuantity(playerDataIn.mLinkedEntity.mInventory.getQuantity(i.mItemData));
            }
            else
            {
                setQuantityBlank();
            }
        }

        setItemGlow(i.mItemData.mColorGlow);
    }


}
