/*
 * Displays the player's equipment window: one slot button per equip slot, plus max HP/MP and
 * per-element attack and defence totals. fullyInit builds everything once. It finds the backdrop,
 * the close button, the title and one slot collection per child of "equipSlotParent", then wires
 * joypad navigation between all slot buttons and the close button. syncToPlayer runs on activation
 * and only while the window is active. It copies items from the controlled entity's player data
 * into the slots and recomputes the stat texts. Clicks on a slot either start a drag through the
 * player's drag-and-drop manager or request use of the item.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_Equipment : cWindow
{
    TextMeshProUGUI mText_Title;

    cGUIButton mButton_Close;

    /// <summary>
    /// Index i is the equip slot's database index, and syncToPlayer pairs it with
    /// lPlayerData.mEquipSlot[i].
    /// </summary>
    public cGUIButtonCollection_EquipSlot[] mButton_EquipSlot;

    /// <summary>
    /// Text i shows element i of the player's element attack stats, so the array must not be longer
    /// than those stat arrays; a null array skips the whole block.
    /// </summary>
    public TextMeshProUGUI[] mStat_Attack;
    public TextMeshProUGUI[] mStat_Defence;

    /// <summary>
    /// Both texts are optional, and syncToPlayer skips whichever is null.
    /// </summary>
    public TextMeshProUGUI mStat_MaxHP;
    public TextMeshProUGUI mStat_MaxMP;

    void Awake()
    {
        mOriginalLocalScale = transform.localScale;

        mWindowType = 1;
    }

    void Start()
    {
        // The window starts hidden and is only shown once something activates it.
        gameObject.SetActive(false);
    }

    public override void fullyInit()
    {
        // The guard makes fullyInit idempotent, so syncToPlayer can call it on every sync without
        // rebuilding buttons.
        if (mHasFullyInit)
        {
            return;
        }
        mHasFullyInit = true;

        mPositionAnchorX = 0f;
        mPositionAnchorY = 0.5f;
        windowPosition_Set();


        backdrop_Create(transform.Find("backdrop"), null);


        mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);

        // A missing title text leaves mText_Title null, which setTitle tolerates.
        Transform lTransform = transform.Find("imgNamebar/text");
        if (lTransform)
        {
            mText_Title = lTransform.GetComponent<TextMeshProUGUI>();
        }

        Transform lTransform_equipSlotParent = transform.Find("equipSlotParent");
        if (lTransform_equipSlotParent != null)
        {
            // Child i of equipSlotParent becomes slot i, so the children must be ordered like the
            // equip slot database and number at least DBEquipSlot.mTotal, or GetChild throws.
            mButton_EquipSlot = new cGUIButtonCollection_EquipSlot[DBEquipSlot.mTotal];
            for (int i = 0; i < DBEquipSlot.mTotal; i++)
            {
                lTransform = lTransform_equipSlotParent.GetChild(i);
                if (lTransform)
                {
                    mButton_EquipSlot[i] = new cGUIButtonCollection_EquipSlot(lTransform.gameObject, this, i);
                }
            }
        }

        setTitle("Equipment");

        // Pixel sizes are recalculated only after every button exists. Joypad mapping comes last
        // because it links those finished buttons.
        buttons_RecalcAllPixelSizes();

        // The mapping reads mLinkedPlayer.mPlayerWindow, so a player must be linked before the
        // first fullyInit.
        joypad_SetupMapping();
    }

    public void setTitle(string s)
    {
        if (mText_Title)
        {
            mText_Title.text = s;
        }
    }

    public override void onActivated()
    {
        // The contents are refreshed before the window slides in from offscreen, so it never
        // appears with stale items.
        syncToPlayer();

        windowPosition_SetAutoMove_FromOffscreenToOnScreen();
    }

    public override void onDeactivated()
    {
        // Tells the owning player window that this window closed, when one is linked.
        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null)
        {
            mLinkedPlayer.mPlayerWindow.closeNotify(this);
        }
    }

    public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
    {
        // When focus arrives from another window it lands on the RING_3 slot. That is one of the
        // slots whose right link leads to neighbouring windows. Otherwise focus starts on the head
        // slot. If a slot was never built, the result is null.
        if (isFromADifferentWindow)
        {
            return mButton_EquipSlot != null && mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_3.mIndexInDatabase] != null ? mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_3.mIndexInDatabase].mInvSlotButton : null;
        }
        else
        {
            return mButton_EquipSlot != null && mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HEAD.mIndexInDatabase] != null ? mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HEAD.mIndexInDatabase].mInvSlotButton : null;
        }
    }

    void joypad_SetupMapping()
    {
        cGUIButton l_B, l_F;
        cGUIButton l_Head, l_Torso, l_Arms, l_Gloves, l_Legs, l_Boots;
        cGUIButton l_Relic, l_Cape, l_Belt, l_Necklace, l_Book;
        cGUIButton l_AmmoArrow, l_AmmoBolt;
        cGUIButton l_Ring_0, l_Ring_1, l_Ring_2, l_Ring_3, l_Ring_4, l_Ring_5;
        cGUIButton l_Fishing_Bait;


        //Set extension.
        joypad_CreateExtension(0f);
        // Every slot is dereferenced without a null check, so all slot buttons named here must
        // have been built by fullyInit.
        l_B = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_B.mIndexInDatabase].mInvSlotButton;
        l_F = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HAND_F.mIndexInDatabase].mInvSlotButton;
        l_Head = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_HEAD.mIndexInDatabase].mInvSlotButton;
        l_Torso = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_TORSO.mIndexInDatabase].mInvSlotButton;
        l_Arms = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_ARMS.mIndexInDatabase].mInvSlotButton;
        l_Gloves = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_GLOVES.mIndexInDatabase].mInvSlotButton;
        l_Legs = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_LEGS.mIndexInDatabase].mInvSlotButton;
        l_Boots = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_BOOTS.mIndexInDatabase].mInvSlotButton;
        l_Relic = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RELIC.mIndexInDatabase].mInvSlotButton;
        l_Cape = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_CAPE.mIndexInDatabase].mInvSlotButton;
        l_Belt = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_BELT.mIndexInDatabase].mInvSlotButton;
        l_Necklace = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_NECKLACE.mIndexInDatabase].mInvSlotButton;
        l_Book = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_BOOK.mIndexInDatabase].mInvSlotButton;
        l_AmmoArrow = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_AMMO_ARROW.mIndexInDatabase].mInvSlotButton;
        l_AmmoBolt = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_AMMO_BOLT.mIndexInDatabase].mInvSlotButton;
        l_Ring_0 = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase].mInvSlotButton;
        l_Ring_1 = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_1.mIndexInDatabase].mInvSlotButton;
        l_Ring_2 = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_2.mIndexInDatabase].mInvSlotButton;
        l_Ring_3 = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_3.mIndexInDatabase].mInvSlotButton;
        l_Ring_4 = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_4.mIndexInDatabase].mInvSlotButton;
        l_Ring_5 = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_RING_5.mIndexInDatabase].mInvSlotButton;
        l_Fishing_Bait = mButton_EquipSlot[DBEquipSlotTQ.EQUIP_SLOT_FISHING_BAIT.mIndexInDatabase].mInvSlotButton;

        // Slots on the right edge link their right direction to this array, letting the joypad
        // move into the neighbouring windows.
        cWindow[] lWindows_RightFromHere = mLinkedPlayer.mPlayerWindow.mWindowArray_PossibleGUINavToRight;


        // Each line sets the up, down, left and right neighbours of one slot. For example,
        // pressing right on the back hand goes to the torso, and right again goes to the front
        // hand.
        l_B.joypad_CreateExtension(0.8f, 0.6f).setU(l_Arms).setD(l_Belt).setL(l_Ring_1).setR(l_Torso);
        l_F.joypad_CreateExtension(0.8f, 0.6f).setU(l_Gloves).setD(l_AmmoArrow).setL(l_Torso).setR(l_Ring_4);
        l_Head.joypad_CreateExtension(0.8f, 0.6f).
            setU(mButton_Close).setD(l_Torso).setL(l_Arms).setR(l_Gloves);
        l_Torso.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Head).setD(l_Legs).setL(l_B).setR(l_F);
        l_Arms.joypad_CreateExtension(0.8f, 0.6f).
            setU(mButton_Close).setD(l_B).setL(l_Cape).setR(l_Head);
        l_Gloves.joypad_CreateExtension(0.8f, 0.6f).
            setU(mButton_Close).setD(l_Torso).setL(l_Arms).setR(l_Necklace);
        l_Legs.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Torso).setD(l_Boots).setL(l_B).setR(l_F);
        l_Boots.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Legs).setD(mButton_Close).setL(l_Belt).setR(l_AmmoArrow);
        // Relic, necklace and rings 3 to 5 form the right edge, so pressing right there leaves
        // this window.
        l_Relic.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Ring_5).setD(mButton_Close).setL(l_AmmoArrow).setR(lWindows_RightFromHere);
        l_Cape.joypad_CreateExtension(0.8f, 0.6f).
            setU(mButton_Close).setD(l_Ring_0).setL(l_Necklace).setR(l_Arms);
        l_Belt.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_B).setD(l_Fishing_Bait).setL(l_Book).setR(l_Boots);
        l_Necklace.joypad_CreateExtension(0.8f, 0.6f).
            setU(mButton_Close).setD(l_Ring_3).setL(l_Gloves).setR(lWindows_RightFromHere);
        l_Book.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Ring_2).setD(mButton_Close).setL(l_Relic).setR(l_Belt);
        l_AmmoArrow.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_F).setD(l_AmmoBolt).setL(l_Boots).setR(l_Relic);
        l_AmmoBolt.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_AmmoArrow).setD(mButton_Close).setL(l_Boots).setR(l_Relic);
        l_Ring_0.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Cape).setD(l_Ring_1).setL(l_Ring_3).setR(l_B);
        l_Ring_1.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Ring_0).setD(l_Ring_2).setL(l_Ring_4).setR(l_B);
        l_Ring_2.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Ring_1).setD(l_Book).setL(l_Ring_5).setR(l_B);
        l_Ring_3.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Necklace).setD(l_Ring_4).setL(l_F).setR(lWindows_RightFromHere);
        l_Ring_4.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Ring_3).setD(l_Ring_5).setL(l_F).setR(lWindows_RightFromHere);
        l_Ring_5.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Ring_4).setD(l_Relic).setL(l_F).setR(lWindows_RightFromHere);
        l_Fishing_Bait.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Belt).setD(mButton_Close).setL(l_Book).setR(l_Boots);
        // Close sits below the bottom row, so down from boots, relic, book, ammo bolt and bait
        // reaches it, and its own down wraps to the cape.
        mButton_Close.joypad_CreateExtension(0.8f, 0.6f).
            setU(l_Fishing_Bait).setD(l_Cape).setL(l_Book).setR(l_Boots);
    }


    public void syncToPlayer()
    {
        // An inactive window is not refreshed. onActivated resyncs it when it opens.
        if (!mIsActive)
        {
            return;
        }

        if (mLinkedPlayer == null)
        {
            return;
        }

        //pretty dirty
        if (mLinkedPlayer != null && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
        {
            // Forces the smart boxes to resync whenever equipment is shown.
            mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
        }

        // fullyInit must run before mButton_EquipSlot is used, since that array is created there.
        fullyInit();
        // Data comes from whichever entity the player currently controls, not from a fixed
        // character.
        cPlayerData lPlayerData = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;

        //item slots.
        for (int i = 0; i < mButton_EquipSlot.Length; i++)
        {
            if (mButton_EquipSlot[i] != null)
            {
                // The item is stored on the button first, so the button and its collection both
                // read the same linked item.
                mButton_EquipSlot[i].mInvSlotButton.mLinkedItem = lPlayerData.mEquipSlot[i].mItem;
                mButton_EquipSlot[i].mInvSlotButton.setFromItem(mButton_EquipSlot[i].mInvSlotButton.mLinkedItem, lPlayerData);
                mButton_EquipSlot[i].syncToItem(mButton_EquipSlot[i].mInvSlotButton.mLinkedItem);
            }
        }

        //Stat: Max HP/MP.
        if (mStat_MaxHP != null)
        {
            // Max HP is read from the linked entity and max MP from the player data; both are
            // truncated to int before formatting.
            mStat_MaxHP.text = cTextCol.green(cUtil.intToFormattedString((int)lPlayerData.mLinkedEntity.mStatTHP));
        }
        if (mStat_MaxMP != null)
        {
            mStat_MaxMP.text = cTextCol.blue(cUtil.intToFormattedString((int)lPlayerData.mStatTMP));
        }

        //Attack stats: All Elements.
        if (mStat_Attack != null)
        {
            float lStat, lStat_Mult;
            // Each element's total is base stat plus the weapon contribution, scaled by (1 +
            // multiplier).
            for (int i = 0; i < mStat_Attack.Length; i++)
            {
                lStat = lPlayerData.mElementStats_Attack.mStat[i];
                lStat_Mult = lPlayerData.mElementStats_Attack.mStat_MULT[i];

                // With two weapons, each value is their average. Example: main 20 / 0.4 and
                // secondary 10 / 0.2 add to 30 / 0.6, and halving gives 15 / 0.3. With base 10 /
                // 0.2, that makes stat 25 and multiplier 0.5.
                if (lPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn != null && lPlayerData.mCurrentWeaponHitData.mWeapon_Secondary.mItemDataBasedOn != null)
                {
                    float lStat_Weapon_Main = lPlayerData.mCurrentWeaponHitData.mWeapon_Main.mElementStats_Attack.mStat[i];
                    float lStat_Mult_Weapon_Main = lPlayerData.mCurrentWeaponHitData.mWeapon_Main.mElementStats_Attack.mStat_MULT[i];

                    float lStat_Weapon_Secondary = lPlayerData.mCurrentWeaponHitData.mWeapon_Secondary.mElementStats_Attack.mStat[i];
                    float lStat_Mult_Weapon_Secondary = lPlayerData.mCurrentWeaponHitData.mWeapon_Secondary.mElementStats_Attack.mStat_MULT[i];

                    //Add together. Divide by two s.t. it still feels like two handed weapon.
                    lStat_Weapon_Main += lStat_Weapon_Secondary;
                    lStat_Mult_Weapon_Main += lStat_Mult_Weapon_Secondary;

                    //Half multiply, so that two handed is still in theory but not making it too strong that you only use it for the weapon factors and not for the main factor (Fire sword should still be the strongest for firedmg over time).
                    lStat_Weapon_Main *= 0.5f;
                    lStat_Mult_Weapon_Main *= 0.5f;

                    lStat += lStat_Weapon_Main;
                    lStat_Mult += lStat_Mult_Weapon_Main;
                }
                else if (lPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn != null)
                {
                    lStat += lPlayerData.mCurrentWeaponHitData.mWeapon_Main.mElementStats_Attack.mStat[i];
                    lStat_Mult += lPlayerData.mCurrentWeaponHitData.mWeapon_Main.mElementStats_Attack.mStat_MULT[i];

                }
                else if (lPlayerData.mCurrentWeaponHitData.mWeapon_Secondary.mItemDataBasedOn != null)
                {
                    lStat += lPlayerData.mCurrentWeaponHitData.mWeapon_Secondary.mElementStats_Attack.mStat[i];
                    lStat_Mult += lPlayerData.mCurrentWeaponHitData.mWeapon_Secondary.mElementStats_Attack.mStat_MULT[i];
                }

                // Continuing the example, 25 × (0.5 + 1) = 37.5, which the int cast below shows as
                // 37.
                lStat *= (lStat_Mult + 1);

                // A total of exactly zero shows "-". Other values are truncated toward zero before
                // formatting.
                mStat_Attack[i].text = lStat == 0 ? "-" : cUtil.intToFormattedString((int)lStat);


            }
        }

        //Defence stats.
        if (mStat_Defence != null)
        {
            float lStat;
            for (int i = 0; i < mStat_Defence.Length; i++)
            {
                // Defence uses only the player's own stats. Example: stat 40 with multiplier 0.25
                // gives 40 × 1.25 = 50.
                lStat = lPlayerData.mElementStats_Defence.mStat[i] * (1 + lPlayerData.mElementStats_Defence.mStat_MULT[i]);

                mStat_Defence[i].text = lStat == 0 ? "-" : cUtil.intToFormattedString((int)lStat);
            }
        }
    }

    public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
    {
        // L1/R1 presses are reported as unhandled, so they are left to other handlers.
        if (clickInfoIn.mJoypad_L1 || clickInfoIn.mJoypad_R1)
        {
            return false;
        }

        if (bIn == mButton_Close)
        {
            setActive(false);

            sfx_PlayGenericBack();
            return true;
        }

        // Finds the slot whose button was clicked and stops at the first match.
        for (int i = 0; i < mButton_EquipSlot.Length; i++)
        {
            if (mButton_EquipSlot[i].mInvSlotButton == bIn)
            {
                // Left click or touch picks the item up for dragging from its equipment slot.
                if (clickInfoIn.mMouse_LeftClick || clickInfoIn.mTouch != null)
                {
                    mLinkedPlayer.mDragAndDropManager.setDrag_FromEquipment(clickInfoIn, mButton_EquipSlot[i].mInvSlotButton.mLinkedItem, mButton_EquipSlot[i].mInvSlotButton);
                    return true;
                }
                else if (clickInfoIn.mMouse_RightClick || clickInfoIn.mJoypad_Submit)
                {
                    cGameChanger.item_RequestUseItem(mButton_EquipSlot[i].mInvSlotButton.mLinkedItem, mLinkedPlayer.mCurrentlyControllingEntity);
                    return true;
                }
                else if (clickInfoIn.mJoypad != null)
                {
                    mLinkedPlayer.mDragAndDropManager.setDrag_FromEquipment(clickInfoIn, mButton_EquipSlot[i].mInvSlotButton.mLinkedItem, mButton_EquipSlot[i].mInvSlotButton);
                }
                break;
            }
        }

        return false;
    }

    public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
    {
        // Cancel or back closes the window with the same sound as the close button.
        setActive(false);

        sfx_PlayGenericBack();
    }

    public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn)
    {

    }

}
