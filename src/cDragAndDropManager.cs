/*
 * Runs one player's drag-and-drop of items, equipment, shop goods, hotbar slots, crafting and
 * enchanting slots, abilities and slider handles, using a mouse, a touch or a joypad. Each
 * setDrag_From* call first resets state, checks canDragAndDrop (slider drags skip this check),
 * records its source objects and the starting click, places the shared floating image, and
 * activates. While the drag is active, update must run every frame. It moves the drag point with
 * the input, drives a slider or the hover paging, and calls processDrop when the input is
 * released. processDrop dispatches on mCurrentState to a handler that hit-tests the drop point and
 * sends requests to cGameChanger or to the target window, then deactivates. Two scene-change
 * methods keep the floating image alive across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class cDragAndDropManager
{
    /// <summary>
    /// Values stored in mCurrentState. processDrop picks its handler from them, and update uses
    /// STATE_DRAGGINGFROM_SLIDER to drive the slider instead of hover paging. They are plain ints,
    /// so a value outside this set matches no branch and a drop in that state only deactivates.
    /// </summary>
    public const int STATE_INACTIVE = 0;
    public const int STATE_DRAGGINGFROM_INVENTORY = 1;
    public const int STATE_DRAGGINGFROM_HOTBAR = 2;
    public const int STATE_DRAGGINGFROM_EQUIPMENT = 3;
    public const int STATE_DRAGGINGFROM_SHOP = 4;
    public const int STATE_DRAGGINGFROM_SLIDER = 5;
    public const int STATE_DRAGGINGFROM_CRAFTING = 6;
    public const int STATE_DRAGGINGFROM_ABILITY = 7;
    public const int STATE_DRAGGINGFROM_ENCHANTING = 8;

    /// <summary>
    /// Owning player. Its input manager supplies the mouse position and the hover hit tests. Its
    /// player window supplies the drop overlay and the equipment window.
    /// </summary>
    public cPlayer mLinkedPlayer;
    /// <summary>
    /// Floating image that follows the pointer. The constructor creates it once, and every kind of
    /// drag reuses it, changing only its sprite and position.
    /// </summary>
    public Image mGUIImageDragging;
    /// <summary>
    /// Screen-pixel point used for the final hit test. update writes it every frame, and
    /// processDrop(cTouch, Vector2) overwrites it before dropping.
    /// </summary>
    public Vector2 mCurrentDragPosition;
    /// <summary>
    /// The starting click is copied into this instance by copyClickInfo. Whichever of its mIsMouse,
    /// mTouch or mJoypad is set decides how update tracks the pointer and what release ends the
    /// drag.
    /// </summary>
    public cClickInfo mSourceClickInfo = new cClickInfo(null);

    /// <summary>
    /// True from a successful setDrag_From* until processDrop runs. update returns at once while it
    /// is false.
    /// </summary>
    public bool mIsActive;
    public int mCurrentState;
    /// <summary>
    /// Seconds since the drag began, added up in update and cleared by reset. Hotbar drops made by
    /// touch compare it with 0.43 s to tell a held press from a real drag.
    /// </summary>
    public float mTimeSinceActivated = 0.0f;
    //from inventory
    private cInventory mSource_Inventory = null;
    /// <summary>
    /// reset nulls these before each new drag, and each setDrag_From* then fills only the ones its
    /// handler reads. mSource_GUIButtonSlider is not cleared there; update reads it only in the
    /// slider state.
    /// </summary>
    private cItem mSource_Item = null;
    private cGUIButton_InvSlot mSource_ItemButton = null;
    private cShopData mSource_ShopData = null;
    private cGUIButton_Slider mSource_GUIButtonSlider = null;
    private cWindow mSource_Window = null;
    private cWindow_Hotbar mSource_HotbarWindow = null;
    private cGUIButton_InvSlot mSource_HotbarButton = null;
    private cAbilityData mSourceAbilityData = null;

    //from hovering
    private Vector2 mHovering_LastKnownPosition = Vector2.zero;
    /// <summary>
    /// Button under the pointer on the last hover check, and how long it has stayed there.
    /// hover_Update uses both to fire a dwell action every 0.40 s.
    /// </summary>
    private cGUIButton mHovering_OverButton = null;
    private float mHovering_TimeHoveringOverCurrent = 0.0f;

    /// <summary>
    /// Spawns the drag image and parents it under the GUI manager's drag-and-drop container, so
    /// cGUIManager.mInstance must already exist. It then marks the image to survive scene loads and
    /// starts hidden.
    /// </summary>
    public cDragAndDropManager(cPlayer playerIn)
    {
        mLinkedPlayer = playerIn;

        //add to manager object
        mGUIImageDragging = cSpawnManager.spawnGUIDragAndDrop().GetComponent<Image>();
        // worldPositionStays is true, so Unity adjusts the local scale to keep the world size.
        // When a parent is actually set, the next line restores unit scale.
        mGUIImageDragging.transform.SetParent(cGUIManager.mInstance.mGameObjectContainer_DragAndDrop, true);
        if (mGUIImageDragging.transform.parent != null)
        {
            mGUIImageDragging.transform.localScale = new Vector3(1, 1, 1);
        }
        
        // Unity only keeps root objects alive across loads. sceneChange_PrepareForSceneChange
        // therefore detaches the image and calls this again before a load.
        Object.DontDestroyOnLoad(mGUIImageDragging);

        // Hides the image and any drop overlay. mIsActive becomes false, so update does nothing
        // until a drag starts.
        this.setActive(false);
        return;
    }

    /// <summary>
    /// Returns to the inactive state and clears the source references and hover timing, so a new
    /// drag never acts on the previous drag's objects. It leaves mIsActive and the image alone.
    /// Each setDrag_From* calls this first and activates afterwards.
    /// </summary>
    public void reset()
    {
        mCurrentState = STATE_INACTIVE;

        //from inventory
        mSource_Inventory = null;
        mSource_Item = null;
        mSource_ItemButton = null;
        mSource_ShopData = null;
        mSource_Window = null;
        mSource_HotbarWindow = null;
        mSource_HotbarButton = null;

        //from hovering
        mHovering_OverButton = null;
        mHovering_TimeHoveringOverCurrent = 0.0f;

        mTimeSinceActivated = 0.0f;
        mSourceAbilityData = null;

        //disable overlay
        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.mWindow_Drop != null)
        {
            mLinkedPlayer.mPlayerWindow.mWindow_Drop.setActive(false);
        }

        return;
    }

    //state info
    public void setActive(bool valIn)
    {
        // Turning on plays the activation sound but shows the image only when it has a sprite.
        // Turning off hides both the image and the joypad drop overlay. mCurrentState is left
        // unchanged either way.
        mIsActive = valIn;

        mGUIImageDragging.enabled = valIn;
        if (valIn)
        {
            cAudioSFX.play(cAudioSFXTQ.sGUI_DragAndDrop_Activate, 1.0f);
            // Slider drags set the sprite to null, and a sprite-less Image would draw as a plain
            // rectangle, so it stays hidden.
            if (mGUIImageDragging.sprite == null)
            {
                mGUIImageDragging.enabled = false;
            }
        }
        else
        {
            //disable overlay
            if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.mWindow_Drop != null)
            {
                mLinkedPlayer.mPlayerWindow.mWindow_Drop.setActive(false);
            }
        }

        return;
    }

    public bool isDraggingFromInventory()
    {
        return mIsActive && mCurrentState == STATE_DRAGGINGFROM_INVENTORY;
    }

    //true false
    public bool canDragAndDrop()
    {
        // Gate for starting every drag except slider drags. The player must be active, the
        // controlled entity must exist and pass isOK(true), no dialogue may be open, and no fade
        // to black may be running.
        if (mLinkedPlayer.mIsActive_ == false) return false;
        if ((mLinkedPlayer.mCurrentlyControllingEntity == null || mLinkedPlayer.mCurrentlyControllingEntity.isOK(true) == false))
        {
            return false;
        }
        if (cDialogueManager.isActive()) return false;
        if (cFadeManager.isCurrentlyFadingToBlack()) return false;
        return true;
    }

    /// <summary>
    /// Records the inventory, the item, the slot button and that button's parent window, then shows
    /// the item's sprite at the click point. reset runs before the permission check, so a refused
    /// request still leaves mCurrentState inactive and the source fields empty.
    /// </summary>
    public void setDrag_FromInventory(cClickInfo clickInfoIn, cInventory sourceInventoryIn, cItem itemIn, cGUIButton_InvSlot sourceButtonIn)
    {
        if (itemIn == null) return;

        this.reset();
        if (canDragAndDrop() == false) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_INVENTORY;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;
        mSource_Inventory = sourceInventoryIn;
        mSource_Item = itemIn;
        mSource_ItemButton = sourceButtonIn;
        mSource_Window = (sourceButtonIn != null) ? sourceButtonIn.mParentWindow : null;
        mGUIImageDragging.sprite = itemIn.mItemData.mSprite;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;

        // A joypad has no free pointer to drop into empty space, so a drop overlay is offered
        // instead; processDrop_FromInventory turns a drop on it into a floor drop. It is shown
        // only while none of the other-inventory, shop, crafting or enchanting windows is active.
        if (clickInfoIn.mJoypad != null && mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
        {
            //show overlay
            if ((mLinkedPlayer.mPlayerWindow.mWindow_Inventory_Other == null || mLinkedPlayer.mPlayerWindow.mWindow_Inventory_Other.mIsActive == false)
                && (mLinkedPlayer.mPlayerWindow.mWindow_Shop == null || mLinkedPlayer.mPlayerWindow.mWindow_Shop.mIsActive == false)
                && (mLinkedPlayer.mPlayerWindow.mWindow_Crafting == null || mLinkedPlayer.mPlayerWindow.mWindow_Crafting.mIsActive == false)
                && (mLinkedPlayer.mPlayerWindow.mWindow_Enchanting == null || mLinkedPlayer.mPlayerWindow.mWindow_Enchanting.mIsActive == false))
            {
                if (mLinkedPlayer.mPlayerWindow.mWindow_Drop != null)
                {
                    mLinkedPlayer.mPlayerWindow.mWindow_Drop.setActive(true, false);
                }
            }
        }

        this.setActive(true);

        // For equipment, asks the player window to show the equipment window. That window is a
        // drop target handled in processDrop_FromInventory.
        if(mSource_Item != null && mSource_Item.mItemData.isEquipment())
        {
            mLinkedPlayer.mPlayerWindow.request_ShowEquipWindow_IfPossible();
        }
    }

    /// <summary>
    /// Records the equipped item and its slot button. No inventory is stored, because drops from
    /// equipment can only unequip the item or swap it between slots.
    /// </summary>
    public void setDrag_FromEquipment(cClickInfo clickInfoIn, cItem itemIn, cGUIButton_InvSlot sourceButtonIn)
    {
        if (itemIn == null) return;

        this.reset();
        if(canDragAndDrop() == false) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_EQUIPMENT;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;

        mSource_Item = itemIn;
        mSource_ItemButton = sourceButtonIn;
        mSource_Window = (sourceButtonIn != null) ? sourceButtonIn.mParentWindow : null;

        mGUIImageDragging.sprite = itemIn.mItemData.mSprite;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;

        this.setActive(true);

    }

    /// <summary>
    /// Records the shop window, the shop data and the offered item. processDrop_FromShop casts
    /// mSource_Window to cWindow_Shop, so sourceWindowIn has to be a shop window.
    /// </summary>
    public void setDrag_FromShop(cClickInfo clickInfoIn, cWindow sourceWindowIn, cShopData shopDataIn, cItem itemIn)
    {
        if (itemIn == null) return;

        this.reset();
        if (canDragAndDrop() == false) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_SHOP;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;
        mSource_Window = sourceWindowIn;
        mSource_Item = itemIn;
        mSource_ShopData = shopDataIn;

        mGUIImageDragging.sprite = itemIn.mItemData.mSprite;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;

        this.setActive(true);

    }

    /// <summary>
    /// A crafting slot holds item data rather than a cItem. The sprite comes from mLinkedItemData,
    /// and only the button is recorded, because the crafting drop handlers work on the slot button
    /// itself.
    /// </summary>
    public void setDrag_FromCrafting(cClickInfo clickInfoIn, cGUIButton_InvSlot sourceButtonIn)
    {
        if (sourceButtonIn == null) return;
        if (sourceButtonIn.mLinkedItemData == null) return;

        this.reset();
        if (canDragAndDrop() == false) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_CRAFTING;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;

        mSource_ItemButton = sourceButtonIn;
        mSource_Window = sourceButtonIn != null ? sourceButtonIn.mParentWindow : null;

        mGUIImageDragging.sprite = sourceButtonIn.mLinkedItemData.mSprite;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;

        this.setActive(true);

    }

    /// <summary>
    /// Needs the button, its linked item and that item's data. The item is used when adding to
    /// another enchanting slot. The button's parent window is told about a removal.
    /// </summary>
    public void setDrag_FromEnchanting(cClickInfo clickInfoIn, cGUIButton_InvSlot sourceButtonIn)
    {
        if (sourceButtonIn == null) return;
        if (sourceButtonIn.mLinkedItem == null) return;
        if (sourceButtonIn.mLinkedItem.mItemData == null) return;

        this.reset();
        if (canDragAndDrop() == false) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_ENCHANTING;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;

        mSource_ItemButton = sourceButtonIn;
        mSource_Item = sourceButtonIn.mLinkedItem;
        mSource_Window = sourceButtonIn != null ? sourceButtonIn.mParentWindow : null;

        mGUIImageDragging.sprite = sourceButtonIn.mLinkedItem.mItemData.mSprite;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;

        this.setActive(true);
    }

    /// <summary>
    /// Unlike the other starts, this skips canDragAndDrop, so a slider can be dragged during
    /// dialogue, during a fade or without a controlled entity. The sprite is null, so nothing is
    /// drawn. processDrop has no branch for this state, so a release only deactivates.
    /// </summary>
    public void setDrag_FromSlider(cClickInfo clickInfoIn, cGUIButton_Slider sliderButtonIn)
    {
        if (sliderButtonIn == null) return;

        this.reset();

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_SLIDER;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;
        mSource_GUIButtonSlider = sliderButtonIn;
        mSource_Window = (sliderButtonIn != null) ? sliderButtonIn.mParentWindow : null;

        mGUIImageDragging.sprite = null;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;

        this.setActive(true);
    }

    public void setDrag_FromHotbar(cClickInfo clickInfoIn, cWindow_Hotbar hotbarWindowIn, cGUIButton_InvSlot hotbarButtonIn)
    {
        if (hotbarButtonIn == null) return;

        // Looks up the slot by the button's container index in the window's synced hotbar.
        // hotbarWindowIn and its hotbar are used before any null check. Empty or invalid slots
        // cannot be dragged.
        cHotbarSlot hotbarSlot = hotbarWindowIn.mCurrentlySyncedHotbar.getHotbarSlotSafe(hotbarButtonIn.mIndexInContainer);
        if (hotbarSlot == null) return;
        if (hotbarSlot.hasValidLinkedData() == false) return;

        this.reset();
        if (canDragAndDrop() == false) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_HOTBAR;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;
        this.mSource_HotbarWindow = hotbarWindowIn;
        this.mSource_HotbarButton = hotbarButtonIn;

        mGUIImageDragging.sprite = hotbarSlot.resolveSprite();
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;
        this.setActive(true);

    }

    public void setDrag_FromAbility(cClickInfo clickInfoIn, cAbilityData abilityIn)
    {
        // Refusals for a null ability come before reset. For BASE_TYPE_NONE, and when
        // canDragAndDrop fails, the refusal comes after reset, which leaves the previous sources
        // cleared.
        if (abilityIn == null) return;
        this.reset();
        if (canDragAndDrop() == false) return;
        if(abilityIn.mBaseType == cAbilityBaseType.BASE_TYPE_NONE) return;

        mSourceClickInfo.copyClickInfo(clickInfoIn);
        this.mCurrentState = STATE_DRAGGINGFROM_ABILITY;
        mCurrentDragPosition = clickInfoIn.mScreenPixelPosition;
        mSourceAbilityData = abilityIn;

        mGUIImageDragging.sprite = abilityIn.mSprite;
        mGUIImageDragging.transform.position = clickInfoIn.mScreenPixelPosition;
        this.setActive(true);
    }

    /// <summary>
    /// Call before a scene load. It detaches the image to the root so that DontDestroyOnLoad
    /// applies to it. sceneChange_ResyncFromSceneChange reattaches it afterwards.
    /// </summary>
    public void sceneChange_PrepareForSceneChange()
    {
        if (mGUIImageDragging != null)
        {
            mGUIImageDragging.transform.SetParent(null);
            Object.DontDestroyOnLoad(mGUIImageDragging);
        }
    }

    /// <summary>
    /// Call after the new scene's GUI manager exists. It puts the image back under the container at
    /// unit scale. If the image, the manager or the container is missing, the image stays at the
    /// root.
    /// </summary>
    public void sceneChange_ResyncFromSceneChange()
    {
        if (mGUIImageDragging != null && cGUIManager.mInstance != null && cGUIManager.mInstance.mGameObjectContainer_DragAndDrop != null)
        {
            mGUIImageDragging.transform.SetParent(cGUIManager.mInstance.mGameObjectContainer_DragAndDrop, true);
            mGUIImageDragging.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Entry point for touch releases reported from outside. The position is stored even when the
    /// touch does not match. The drop runs only for an active drag started by this same touch, so
    /// lifting a second finger does not end the drag.
    /// </summary>
    public void processDrop(cTouch touchIn, Vector2 posIn)
    {
        mCurrentDragPosition = posIn;
        if (mIsActive && mSourceClickInfo.mTouch == touchIn)
        {
            this.processDrop();
        }
    }

    /// <summary>
    /// Dispatches on mCurrentState. Slider and inactive states fall through, and every call ends by
    /// deactivating. The source fields are not cleared here; they stay until the next setDrag_From*
    /// resets them.
    /// </summary>
    public void processDrop()
    {
        if (mCurrentState == STATE_DRAGGINGFROM_INVENTORY)
        {
            this.processDrop_FromInventory();
        }
        else if (mCurrentState == STATE_DRAGGINGFROM_EQUIPMENT)
        {
            this.processDrop_FromEquipment();
        }
        else if (mCurrentState == STATE_DRAGGINGFROM_SHOP)
        {
            this.processDrop_FromShop();
        }
        else if (mCurrentState == STATE_DRAGGINGFROM_HOTBAR)
        {
            this.processDrop_FromHotbar();
        }
        else if (mCurrentState == STATE_DRAGGINGFROM_CRAFTING)
        {
            this.processDrop_FromCrafting();
        }
        else if (mCurrentState == STATE_DRAGGINGFROM_ABILITY)
        {
            this.processDrop_FromAbility();
        }
        else if (mCurrentState == STATE_DRAGGINGFROM_ENCHANTING)
        {
            this.processDrop_FromEnchanting();
        }

        this.setActive(false);

    }

    //from drop
    private void processDrop_FromInventory()
    {

        // Hit-tests the drop point against the windows, including the smart box windows, and
        // branches on the target window. An inventory slot gets a move, merge, swap or transfer.
        // Equipment gets an equip request, a shop a sell pre-confirm, and the hotbar an
        // assignment. Crafting and enchanting receive the item, and the drop overlay or empty
        // space gets a floor drop.
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        //return early if it's an item that has been destroyed (might have happened if you double clicked something)
        cWindow_Inventory sourceWindowInventory = (this.mSource_ItemButton != null) ? this.mSource_ItemButton.mParentWindow as cWindow_Inventory : null;
        // A quantity of zero or less, or a pooled item that is no longer active, means the item
        // was used up while it was being dragged. mSource_Item is never null here, because
        // setDrag_FromInventory refuses null items.
        if (mSource_Item.mQuantity <= 0 || mSource_Item.mPooled_IsActive == false) {
            return;
        }

        //grab hovering
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering, cGUIManager.smartBox_GetWindows()) == true) {

            //set equipment?
            if (windowHovering is cWindow_Inventory) {
                cWindow_Inventory windowInventory = (cWindow_Inventory)windowHovering;

                //into button slot?
                if (buttonHovering is cGUIButton_InvSlot) {
                    cGUIButton_InvSlot buttonSlot = (cGUIButton_InvSlot)buttonHovering;

                    //we dropped on to inventory with current button slot matching.  Just change slot positions
                    if (windowInventory.mCurrentSyncedInventory == mSource_Inventory) { //dropping within same inventory
                        //not the same position...
                        if (buttonSlot != mSource_ItemButton || mSource_Item.mInventory_SlotPosition != buttonSlot.mSlotPosition) {
                            //dropped on to a slot with an item.  Swap positions
                            if (buttonSlot.mLinkedItem != null) {
                                if (buttonSlot.mLinkedItem != mSource_Item) {
                                    if (buttonSlot.mLinkedItem.canMerge(mSource_Item)) {
                                        buttonSlot.mLinkedItem.mQuantity += mSource_Item.mQuantity;
                                        mSource_Item.mPooled_IsActive = false;
                                    }
                                    else {
                                        int slotTempHoldPos = buttonSlot.mLinkedItem.mInventory_SlotPosition;
                                        buttonSlot.mLinkedItem.mInventory_SlotPosition = mSource_Item.mInventory_SlotPosition;
                                        mSource_Item.mInventory_SlotPosition = slotTempHoldPos;
                                    }
                                }

                            }//empty slot
                            else {
                                mSource_Item.mInventory_SlotPosition = buttonSlot.mSlotPosition;
                            }

                            //update
                            windowInventory.syncToInventory();
                            return;
                        }
                    }//it's not from same inventory.  Remove it from our inventory and add it to the other inventory 
                    else {
                        //it's not the same inventory, so it's transfer between inventories.
                        cItem itemTypeTransferred_FromSource = null;
                        // Captured before removeQuantity lowers it, so the received notice reports
                        // the full stack. Dragging 12 arrows from a chest reports 12.
                        long itemQuantity_Transferred = mSource_Item.mQuantity;
                        // Quest items dragged out of a player inventory window are refused with an
                        // error message. The check looks only at the source window, so quest items
                        // can still be dragged into a player window.
                        if (sourceWindowInventory != null && sourceWindowInventory.isPlayerWindow() && mSource_Item.mItemData.isQuestItem()) //can't transfer quest items for some reason...
                        {
                            if (cWindow_Message.mSpecificClassInstance != null)
                            {
                                cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.GUI_CANNOTTRANSFERQUESTITEMS);
                            }
                            return;
                        }

                        if (buttonSlot.mLinkedItem != null) {
                            if (buttonSlot.mLinkedItem.canMerge(mSource_Item)) {
                                buttonSlot.mLinkedItem.mQuantity += mSource_Item.mQuantity;
                                mSource_Item.mPooled_IsActive = false;
                            }
                            else {
                                // The occupant that cannot merge gets slot position -1, and the
                                // source item is added at the occupant's old slot. The returned
                                // item is kept for the notification. The full quantity is then
                                // removed from the source inventory.
                                int slotTempHoldPos = buttonSlot.mLinkedItem.mInventory_SlotPosition;
                                buttonSlot.mLinkedItem.mInventory_SlotPosition = -1;
                                itemTypeTransferred_FromSource = windowInventory.mCurrentSyncedInventory.addItem_AtSpecificSlot(mSource_Item, slotTempHoldPos, windowInventory.isPlayerWindow());
        
                                //remove from previous (not derivative cItem for transfer notification above) 
                                this.mSource_Inventory.removeQuantity(mSource_Item, mSource_Item.mQuantity);
                            }
                        }//it's blank, tell the previous inventory to refer it.
                        else {
                            itemTypeTransferred_FromSource = windowInventory.mCurrentSyncedInventory.addItem_AtSpecificSlot(mSource_Item, buttonSlot.mSlotPosition, windowInventory.isPlayerWindow());

                            //remove from previous (not derivative cItem for transfer notification above) 
                            this.mSource_Inventory.removeQuantity(mSource_Item, mSource_Item.mQuantity);
                        }

                        //update
                        if (sourceWindowInventory != null) {
                            sourceWindowInventory.syncToInventory();
                            sourceWindowInventory.mCurrentSyncedInventory.guiSyncWithAll();
                        }
                        windowInventory.syncToInventory();
                        if (windowInventory.isPlayerWindow()) {
                            windowInventory.mCurrentSyncedInventory.guiSyncWithAll();

                            //needed to show the top center message to player about what he received
                            if (itemTypeTransferred_FromSource != null) {
                                cGameChanger.item_NotifyJustReceived(windowInventory.mCurrentSyncedInventory, itemTypeTransferred_FromSource, itemQuantity_Transferred);
                            }
                        }
                    }

                }

            }
            else if (windowHovering is cWindow_Equipment) {
                // Equipping is allowed only from the controlled entity's own inventory. A slot
                // button passes its GUI slot index; a drop elsewhere in the window passes -1.
                if (mSource_Inventory == this.mLinkedPlayer.mCurrentlyControllingEntity.mInventory) {
                    if (buttonHovering is cGUIButton_InvSlot) {
                        cGameChanger.equip_RequestEquipItem(this.mSource_Item, this.mLinkedPlayer.mCurrentlyControllingEntity, ((cGUIButton_InvSlot)buttonHovering).mIndexInGUISlot);
                    }
                    else {
                        cGameChanger.equip_RequestEquipItem(this.mSource_Item, this.mLinkedPlayer.mCurrentlyControllingEntity, -1);
                    }
                }
            }
            else if (windowHovering is cWindow_Shop || (buttonHovering != null && buttonHovering.mParentWindow is cWindow_Shop)) {
                // The shop is either the hovered window itself or the parent of the hovered
                // button. The sale goes through a pre-confirm request tied to the shop's
                // character.
                cWindow_Shop windowShop = (windowHovering as cWindow_Shop) ?? (buttonHovering.mParentWindow as cWindow_Shop);
                cGameChanger.shop_Request_Preconfirm_Sell(this.mLinkedPlayer.mCurrentlyControllingEntity, this.mSource_Item, windowShop.mSourcedFromCharacter);
            }
            else if (windowHovering is cWindow_Hotbar) {
                // Passes the item and a null ability. Ability drops make the same call with these
                // reversed.
                cGameChanger.hotbar_RequestSet(windowHovering as cWindow_Hotbar, buttonHovering, mSource_Item, null);
            }
            else if (windowHovering is cWindow_Crafting) {
                // A specific crafting slot receives the item directly. A drop elsewhere on the
                // window fills the first available slot.
                if (buttonHovering != null && buttonHovering is cGUIButton_InvSlot) {
                    (windowHovering as cWindow_Crafting).setItemSlot(buttonHovering as cGUIButton_InvSlot, mSource_Item);
                }
                else {
                    (windowHovering as cWindow_Crafting).addToAvailableItemSlot(mSource_Item);
                }
            }
            else if (windowHovering is cWindow_Enchanting) {
                if (buttonHovering != null && buttonHovering is cGUIButton_InvSlot) {
                    (windowHovering as cWindow_Enchanting).addGeneralItemToWindow(mSource_Item, buttonHovering as cGUIButton_InvSlot);
                }
                else {
                    (windowHovering as cWindow_Enchanting).addGeneralItemToWindow(mSource_Item);
                }
            }
            else if (windowHovering is cWindow_Drop) {
                // A drop on the overlay, or outside every window in the else below, requests a
                // floor drop. Any other window hit with no branch here does nothing.
                cGameChanger.itemMap_RequestDropOnFloorFromEntity(mSource_Item, mLinkedPlayer.mCurrentlyControllingEntity);
            }

        }
        else {
            cGameChanger.itemMap_RequestDropOnFloorFromEntity(mSource_Item, mLinkedPlayer.mCurrentlyControllingEntity);
        }

        return;
    }

    //from drop
    private void processDrop_FromEquipment()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        // This hit test, like the shop and hotbar ones, leaves out the smart box windows. Dropping
        // on an inventory window or outside every window unequips the item. Only the player's own
        // equipment window can take a slot swap.
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering) == true) {
            if (windowHovering is cWindow_Inventory) {
                cGameChanger.equip_RequestUnequipItem(mSource_Item, mLinkedPlayer.mCurrentlyControllingEntity, false);
            }
            else if (windowHovering is cWindow_Equipment) {
                cWindow_Equipment windowEquipment = (cWindow_Equipment)windowHovering;

                //desired window is my window and we've them selected.  Attempt a swap
                if (buttonHovering is cGUIButton_InvSlot && mLinkedPlayer == windowEquipment.mLinkedPlayer) {
                    cGUIButton_InvSlot buttonEquip = (cGUIButton_InvSlot)buttonHovering;

                    //if we're not the same slot, and both of the items.
                    if (buttonEquip != this.mSource_ItemButton) {
                        // A swap needs a compatible fit both ways: the dragged item must fit the
                        // target slot, and any occupant must fit the source's mEquippedToSlot. For
                        // example, a ring moved onto another ring slot passes both checks, while a
                        // helmet dropped on a ring slot fails the first and nothing happens.
                        bool canDragAndDrop = true;

                        //can this equipment move to button position?
                        if (cGameChangerTQ.equip_CanEquipItem_SlotOnly(this.mSource_Item, buttonEquip.mIndexInGUISlot) == false) {
                            canDragAndDrop = false;
                        }
                        //if hovering is not empty slot, then we need to make sure it can fit in our slot
                        if (buttonEquip.mLinkedItem != null && cGameChangerTQ.equip_CanEquipItem_SlotOnly(buttonEquip.mLinkedItem, this.mSource_Item.mEquippedToSlot) == false) {
                            canDragAndDrop = false;
                        }

                        if (canDragAndDrop) {
                            cGameChanger.equip_SwapItems(mLinkedPlayer.mCurrentlyControllingEntity, mSource_Item, buttonEquip.mLinkedItem, buttonEquip.mIndexInGUISlot);
                        }
                    }
                }

            }
        }
        else {
            cGameChanger.equip_RequestUnequipItem(this.mSource_Item, this.mLinkedPlayer.mCurrentlyControllingEntity, false);
        }
    }

    //from drop
    private void processDrop_FromShop()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        // Only an inventory window target acts. It sends a buy pre-confirm with the shop data, the
        // item, the shop character, and the hovered slot position, or -1 when no slot is hovered.
        // Any other target ends the drag with no effect.
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering) == true) {
            if (windowHovering is cWindow_Inventory) {
                cGUIButton_InvSlot buttonSlot = buttonHovering as cGUIButton_InvSlot;
                cGameChanger.shop_Request_Preconfirm_Buy(this.mLinkedPlayer.mCurrentlyControllingEntity, this.mSource_ShopData, this.mSource_Item, ((cWindow_Shop)mSource_Window).mSourcedFromCharacter, buttonSlot != null ? buttonSlot.mSlotPosition : -1);
            }
        }
    }

    //from drop
    private void processDrop_FromHotbar()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering) == true) {
            if (windowHovering is cWindow_Hotbar) {
                cWindow_Hotbar windowHotbar = (cWindow_Hotbar)windowHovering;

                //desired window is my window and we've them selected.  Attempt a swap
                if (buttonHovering is cGUIButton_InvSlot && mLinkedPlayer == windowHotbar.mLinkedPlayer && windowHotbar == this.mSource_HotbarWindow) {
                    cGUIButton_InvSlot buttonHot = (cGUIButton_InvSlot)buttonHovering;

                    //just a held down cast
                    if (mSourceClickInfo.mTouch != null && mTimeSinceActivated < 0.43f)
                    {
                        cGameChanger.hotbar_RequestProcess(this.mLinkedPlayer.mCurrentlyControllingEntity, mSource_HotbarButton.mIndexInContainer);
                    }
                    //if we're not the same slot, and both of the items.
                    else if (this.mSource_HotbarButton != buttonHot) {
                        cGameChanger.hotbar_SwapSlots(mSource_HotbarWindow, mSource_HotbarButton, windowHotbar, buttonHot as cGUIButton_InvSlot);
                    }
                }

            }
        }
        else {
            //just a held down cast
            if (mSourceClickInfo.mTouch != null && mTimeSinceActivated < 0.43f) {
                cGameChanger.hotbar_RequestProcess(this.mLinkedPlayer.mCurrentlyControllingEntity, mSource_HotbarButton.mIndexInContainer);
            }
            else
            {
                cGameChanger.hotbar_ResetSlot(this.mSource_HotbarWindow, mSource_HotbarButton);
            }
        }
    }

    //from drop
    private void processDrop_FromCrafting()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        // The two checks are independent. An inventory target, or empty space in the else branch,
        // clears the source crafting slot. A crafting slot target swaps contents with the source
        // slot. The source button's parent window is assumed to be a crafting window.
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering, cGUIManager.smartBox_GetWindows()) == true) {
            if (windowHovering is cWindow_Inventory) {
                (mSource_ItemButton.mParentWindow as cWindow_Crafting).setItemSlot(mSource_ItemButton, null);
            }

            if (windowHovering is cWindow_Crafting && buttonHovering != null && buttonHovering is cGUIButton_InvSlot) {
                (windowHovering as cWindow_Crafting).setItemSlot_Swap(buttonHovering as cGUIButton_InvSlot, mSource_ItemButton);
            }
        }
        else {
            (mSource_ItemButton.mParentWindow as cWindow_Crafting).setItemSlot(mSource_ItemButton, null);
        }
    }

    //from drop
    private void processDrop_FromAbility()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        // An ability can only be dropped onto the hotbar. Anywhere else, the drag simply ends.
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering, cGUIManager.smartBox_GetWindows()) == true)
        {
            if (windowHovering is cWindow_Hotbar)
            {
                cGameChanger.hotbar_RequestSet(windowHovering as cWindow_Hotbar, buttonHovering, null, mSourceAbilityData);
            }
        }
    }

    private void processDrop_FromEnchanting()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        // An inventory target, or empty space, tells the source enchanting window that its slot
        // item is about to be removed. An enchanting slot target receives the dragged item.
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering, cGUIManager.smartBox_GetWindows()) == true)
        {
            if (windowHovering is cWindow_Inventory)
            {
                (mSource_ItemButton.mParentWindow as cWindow_Enchanting).notifyAboutToBeRemoved(mSource_ItemButton.mLinkedItem);
            }

            if (windowHovering is cWindow_Enchanting && buttonHovering != null && buttonHovering is cGUIButton_InvSlot)
            {
                (windowHovering as cWindow_Enchanting).addGeneralItemToWindow(mSource_Item, buttonHovering as cGUIButton_InvSlot);
            }
        }
        else
        {
            (mSource_ItemButton.mParentWindow as cWindow_Enchanting).notifyAboutToBeRemoved(mSource_ItemButton.mLinkedItem);
        }
    }

    //process
    private void hover_Update()
    {
        cWindow windowHovering = null;
        cGUIButton buttonHovering = null;

        // Dwell paging. While the pointer stays on the same non-null button, time adds up; at 0.40
        // s the action fires and the timer restarts, so holding over a page button turns roughly
        // one page every 0.40 s. Reaching a different button records it and starts again from
        // zero.
        if (mLinkedPlayer.mInputManager_Mem.hovering_GUI_GetIsOverWindow(mSourceClickInfo, mCurrentDragPosition, ref windowHovering, ref buttonHovering) == true) {

            //we're still hovering over the same object...
            if (buttonHovering == mHovering_OverButton && buttonHovering != null) {
                mHovering_TimeHoveringOverCurrent += Time.deltaTime;

                //enough time has passed..
                if (mHovering_TimeHoveringOverCurrent >= 0.40f) {
                    this.hover_ProcessSuccess(windowHovering, buttonHovering);
                    mHovering_TimeHoveringOverCurrent = 0;
                }

            }
            else {
                mHovering_OverButton = buttonHovering;
                mHovering_TimeHoveringOverCurrent = 0;
            }

        }
        else {
            // Leaving every window restarts the dwell timer but keeps mHovering_OverButton.
            buttonHovering = null;
            mHovering_TimeHoveringOverCurrent = 0;
        }
    }

    private void hover_ProcessSuccess(cWindow w, cGUIButton b)
    {
        // Only the page buttons of inventory windows respond: next turns +1 page and previous
        // turns -1. Other buttons and windows ignore the dwell.
        if (w == null) return;
        if (b == null) return;

        if (w is cWindow_Inventory) {
            cWindow_Inventory wInv = (cWindow_Inventory)w;

            //page next
            if (b == wInv.mPageSystem.mButton_PageNext) {
                wInv.mPageSystem.page_Change(1);
            }//page prev
            else if (b == wInv.mPageSystem.mButton_PagePrev) {
                wInv.mPageSystem.page_Change(-1);
            }
        }
    }

    public void update()
    {
        // Called every frame. It follows the input that started the drag and drops once that input
        // is released. For touch and joypad, the image is drawn above the tracked point while the
        // hit test uses the point itself: on a 1080 px tall screen, the offset is 54 px for touch
        // and 21.6 px for joypad.
        if (mIsActive == false) return;

        mTimeSinceActivated += Time.deltaTime;

        //is mouse?
        if (mSourceClickInfo.mIsMouse) {
            this.mCurrentDragPosition.x = mLinkedPlayer.mInputManager_Mem.mMousePos_UnityScreenPixels.x;
            this.mCurrentDragPosition.y = mLinkedPlayer.mInputManager_Mem.mMousePos_UnityScreenPixels.y;
            this.mGUIImageDragging.transform.position = mLinkedPlayer.mInputManager_Mem.mMousePos_UnityScreenPixels;

            //process drop
            if (mLinkedPlayer.mInputManager_Mem.mButton_MouseButtonLeft.mIsHeldDown == false) {
                this.processDrop();
                return;
            }
        }//from a touch
        else if (mSourceClickInfo.mTouch != null) {
            this.mCurrentDragPosition.x = mSourceClickInfo.mTouch.mPosition_UnityScreenPixels.x;
            this.mCurrentDragPosition.y = mSourceClickInfo.mTouch.mPosition_UnityScreenPixels.y;
            this.mGUIImageDragging.transform.position = new Vector2(this.mCurrentDragPosition.x, this.mCurrentDragPosition.y + cUtil.screen_GetH() * 0.05f);

            //process drop
            if (mSourceClickInfo.mTouch.mIsActive == false) {
                this.processDrop();
                return;
            }

        }//from joypad
        else if (mSourceClickInfo.mJoypad != null) {
            this.mCurrentDragPosition.x = mSourceClickInfo.mJoypad.mGUINav_GameObject.transform.position.x;
            this.mCurrentDragPosition.y = mSourceClickInfo.mJoypad.mGUINav_GameObject.transform.position.y;
            this.mGUIImageDragging.transform.position = new Vector2(this.mCurrentDragPosition.x, this.mCurrentDragPosition.y + cUtil.screen_GetH() * 0.02f);

            //process sticky drop
            if (mSourceClickInfo.mJoypad.mJoypadDevice != null && mSourceClickInfo.mJoypad.mJoypadDevice.mButton_Square.mIsHeldDown == false) {
                this.mCurrentDragPosition.x = mSourceClickInfo.mJoypad.mGUINav_CurrentPosition.x;
                this.mCurrentDragPosition.y = mSourceClickInfo.mJoypad.mGUINav_CurrentPosition.y;
                this.mGUIImageDragging.transform.position = new Vector2(this.mCurrentDragPosition.x, this.mCurrentDragPosition.y + cUtil.screen_GetH() * 0.02f);
                this.processDrop();
                return;
            }

        }

        // Reached only while the drag is still held. A slider drag passes the new point to the
        // slider; every other kind runs the hover paging.
        if (mCurrentState == STATE_DRAGGINGFROM_SLIDER && mSource_GUIButtonSlider != null) {
            mSource_GUIButtonSlider.setValueFromNewScreenPosition(mCurrentDragPosition);
        }
        else {
            this.hover_Update();
        }
    }
}
