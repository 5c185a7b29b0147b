/*
 * Tracks what the owning entity can interact with right now, driven by Unity 2D trigger callbacks
 * on its collider. It shows a floating bubble over the target, plus either a description window or
 * mobile buttons. OnTriggerEnter2D filters contacts by layer and sends map objects, map items and
 * entities through the interaction_CanInteractWith checks into setCurrentInteraction, which stores
 * a pooled cInteractionManager_Entry in mCurrentEntry. OnTriggerExit2D and updateManual retire
 * entries that no longer apply. interaction_RequestProcess runs the selected entry's action, and
 * its boolean result picks between resetAndLookForNew, which cycles the collider to rediscover
 * nearby targets, and resetEverything. The entry pool is static, so canToggle and requestToggle
 * walk active entries held at type level, while updateManual counts down the short ignore window
 * and keeps the window and bubble in step.
 */
using UnityEngine;

public class cInteractionManager : MonoBehaviour
{
    /// <summary>
    /// Trigger collider whose enter and exit callbacks feed this manager; resetAndLookForNew
    /// switches it off and on to rescan what it overlaps.
    /// </summary>
    public Collider2D mCollider;
    /// <summary>
    /// Floating marker shown over the current target; it is spawned in Awake as a separate object
    /// and survives scene loads, so it has to be hidden explicitly.
    /// </summary>
    public GameObject mMapInteractionBubble;
    /// <summary>
    /// Owner whose state (fishing, mounted, automove, player control) gates every interaction
    /// check; most methods expect it to be set.
    /// </summary>
    public cEntity mBelongToEntity;
    /// <summary>
    /// Selected target; null means there is nothing to interact with, and isActive reports exactly
    /// this.
    /// </summary>
    public cInteractionManager_Entry mCurrentEntry;
    /// <summary>
    /// Remaining updateManual calls before mIgnoreTheseWhenNextChecking is cleared;
    /// setIgnoreThisWhenNextChecking sets it to 2, so an ignore lasts two calls.
    /// </summary>
    private int mIgnoreTheseWhenNextChecking_FramesSinceSet;
    /// <summary>
    /// Target that the interaction_CanInteractWith checks reject while the countdown runs; they
    /// compare it by reference against the candidate map object or entity, and its map item slot is
    /// not compared by either check.
    /// </summary>
    private cInteractionManager_Entry mIgnoreTheseWhenNextChecking = new cInteractionManager_Entry();

    void Awake()
    {
        // Looks up the collider on the same GameObject, replacing any value assigned in the
        // inspector.
        mCollider = GetComponent<Collider2D>();
        // The bubble is spawned and hidden at once; DontDestroyOnLoad keeps it alive through scene
        // loads, so resetEverything hides it again on scene change.
        mMapInteractionBubble = cSpawnManager.spawnGUIMapInteraction();
        mapInteractionBubble_Hide();
        DontDestroyOnLoad(mMapInteractionBubble);
    }

    public bool isActive()
    {
        return mCurrentEntry != null;
    }

    public void resetEverything(bool resetInteractionWindow = true)
    {
        // Clearing through setCurrentInteraction also resyncs the UI with no entry, which hides
        // the window or mobile buttons.
        setCurrentInteraction(null, null, null, false);
        mapInteractionBubble_Hide();
        cInteractionManager_Entry.resetAll();

        // Scene-change preparation passes false so the description window is left as it is.
        if (resetInteractionWindow)
        {
            cWindow_InteractionDescription window = getWindow();
            if (window != null)
            {
                window.setActive(false, true);
            }
        }
    }

    //Unity already handles calling OnTriggerExit when the trigger is disabled.
    public void resetAndLookForNew()
    {
        mapInteractionBubble_Hide();
        // Deactivates the entry before dropping the reference; canToggle and requestToggle only
        // consider entries whose mIsActive is set.
        if (mCurrentEntry != null)
        {
            mCurrentEntry.setActive(false);
            mCurrentEntry = null;
        }

        // Off-then-on cycle: re-enabling lets colliders that still overlap be reported again
        // through OnTriggerEnter2D, which is how the next nearby target is picked up.
        mCollider.enabled = false;
        mCollider.enabled = true;

        // With mCurrentEntry now null, this hides the window or mobile buttons until an enter
        // callback sets a new entry.
        syncInteractionWindow();
    }

    public void setIgnoreThisWhenNextChecking(cEntity e, cMapObject moIn = null, cMapItem i = null)
    {
        // Only one target can be ignored at a time; a new call replaces the previous one and
        // restarts the countdown.
        mIgnoreTheseWhenNextChecking.set(e, moIn, i);

        // Trace: the counter is 2 here, 1 after the next updateManual, and 0 after the second, at
        // which point the ignored target is cleared.
        mIgnoreTheseWhenNextChecking_FramesSinceSet = 2;
    }

    //============================================
    //==========Interaction_ Utility
    //============================================
    public cWindow_InteractionDescription getWindow()
    {
        // Only player-controlled owners have a window; for others this returns null, and
        // syncInteractionWindow returns without touching any UI.
        if (mBelongToEntity != null && mBelongToEntity.mControlledByPlayer != null)
        {
            return mBelongToEntity.mControlledByPlayer.mPlayerWindow.mWindow_Interaction;
        }

        return null;
    }

    public void setCurrentInteraction(cEntity e, cMapObject m = null, cMapItem i = null, bool hasAlternativeInteraction = false)
    {
        // Any non-null target creates an entry. Which argument is set decides how
        // syncInteractionWindow_Sub labels it: entity first, then map object, then map item.
        if (e != null || m != null || i != null)
        {
            mCurrentEntry = cInteractionManager_Entry.findFree(e, m, i);
            // Stored on the entry so the alternative button and interaction_RequestProcess(true)
            // can be gated later.
            mCurrentEntry.mHasAlternativeInteraction = hasAlternativeInteraction;
        }
        else
        {
            mCurrentEntry = null;
        }

        // Every change of selection ends in a sync, so the UI always matches mCurrentEntry.
        syncInteractionWindow();
    }

    public bool arePlayerWindowsOpen()
    {
        // True only for a player-controlled owner that has a player window, and then only while a
        // player window is open or the owner is fishing; both interaction_CanInteractWith
        // overloads refuse on it.
        return mBelongToEntity != null && mBelongToEntity.mControlledByPlayer != null && //do not show the interaction windows if you are using the inventory.
            mBelongToEntity.mControlledByPlayer.mPlayerWindow != null &&
               (mBelongToEntity.mControlledByPlayer.mPlayerWindow.mAreAnyPlayerWindowsOpen || mBelongToEntity.isFishing());
    }

    public void syncInteractionWindow()
    {
        // canToggle counts active pooled entries; when more than one is active, a toggle option is
        // added to whichever UI is in use.
        bool canToggleTemp = canToggle();

        cWindow_InteractionDescription window = getWindow();
        if (window == null)
        {
            return;
        }

        // Touch path: taken only on mobile, with the mobile module present, for a
        // player-controlled owner whose last input was touch. The description window is hidden and
        // the choices become buttons instead.
        if (cUtil.isMobile() && cGUIModule_MobileInteraction.mInstance != null &&
                mBelongToEntity.mControlledByPlayer != null &&
                mBelongToEntity.mControlledByPlayer.mInputManager_Mem.mMostRecentlyUsedInputMethod == cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_TOUCH)
        {
            window.setActive(false, true);

            if (mCurrentEntry == null)
            {
                cGUIModule_MobileInteraction.requestHide();
                return;
            }

            // Buttons are rebuilt on every sync. The list is cleared, the sub-method adds the
            // primary (id 0) and any alternative (id 1) because it gets a null window, then the
            // toggle (id 2) is added. These ids are what
            // interaction_RequestProcess_FromMobileButton receives.
            cGUIModule_MobileInteraction.sync_ClearAboutToAdd();
            syncInteractionWindow_Sub(mCurrentEntry, null, canToggleTemp);
            if (canToggleTemp)
            {
                cGUIModule_MobileInteraction.sync_Add(cLanguage.INTERACTION_TOGGLE, 2);
            }
            return;
        }

        // Non-touch path: any leftover mobile buttons are hidden, for instance after switching
        // from touch to another input method.
        if (cGUIModule_MobileInteraction.mInstance != null)
        {
            cGUIModule_MobileInteraction.requestHide();
        }

        if (mCurrentEntry == null)
        {
            window.setActive(false, true);
            return;
        }

        syncInteractionWindow_Sub(mCurrentEntry, window, canToggleTemp);
    }

    /// <summary>
    /// Writes the target's label into the window when w is non-null, or as mobile buttons when w is
    /// null. Entity checks come first, so an entry with several targets set is labeled by its
    /// entity.
    /// </summary>
    private void syncInteractionWindow_Sub(cInteractionManager_Entry entry, cWindow_InteractionDescription w, bool canToggleTemp)
    {
        if (entry.mEntity != null)
        {
            // Mount characters get a ride label only, never the card-game alternative, even when
            // the entry has one.
            if (entry.mEntity.mLinkedPlaceholder != null && entry.mEntity.mLinkedPlaceholder.mCharacterData != null && entry.mEntity.mLinkedPlaceholder.mCharacterData.isMount())
            {
                if (w != null)
                {
                    w.setCurrentText(cLanguage.GUI_INTERACTION_RIDE_MOUNT + entry.mEntity.getName_CharacterNameIfPossible(), canToggleTemp);
                }
                else
                {
                    cGUIModule_MobileInteraction.sync_Add(cLanguage.GUI_INTERACTION_RIDE_MOUNT + entry.mEntity.getName_CharacterNameIfPossible(), 0);
                }
            }
            else if (!cGameChangerTQ.interaction_SyncInteractionWindow_Entity_Extra(w, entry.mEntity, canToggleTemp))
            {
                // Reached only when the extra hook returned false; a true result means the hook
                // supplied the text. With an alternative, the window gets a second text and mobile
                // gets a second button with id 1.
                if (entry.mHasAlternativeInteraction)
                {
                    if (w != null)
                    {
                        w.setCurrentText(cLanguage.GUI_INTERACTION_TALKTO_ENTITY + entry.mEntity.getName_CharacterNameIfPossible(), cLanguage.CARDGAME_PLAY_INTERACTION, canToggleTemp);
                    }
                    else
                    {
                        cGUIModule_MobileInteraction.sync_Add(cLanguage.GUI_INTERACTION_TALKTO_ENTITY + entry.mEntity.getName_CharacterNameIfPossible(), 0);
                        cGUIModule_MobileInteraction.sync_Add(cLanguage.CARDGAME_PLAY_INTERACTION, 1);
                    }
                }
                else
                {
                    if (w != null)
                    {
                        w.setCurrentText(cLanguage.GUI_INTERACTION_TALKTO_ENTITY + entry.mEntity.getName_CharacterNameIfPossible(), canToggleTemp);
                    }
                    else
                    {
                        cGUIModule_MobileInteraction.sync_Add(cLanguage.GUI_INTERACTION_TALKTO_ENTITY + entry.mEntity.getName_CharacterNameIfPossible(), 0);
                    }
                }
            }
        }
        else if (entry.mMapObject != null)
        {
            if (w != null)
            {
                // Map objects use a description looked up by their base type.
                w.setCurrentText(cLanguage.interaction_GetDescription(entry.mMapObject.mMapObjectData.mBaseType), canToggleTemp);
            }
            else
            {
                cGUIModule_MobileInteraction.sync_Add(cLanguage.interaction_GetDescription(entry.mMapObject.mMapObjectData.mBaseType), 0);
            }
        }
        else if (entry.mMapItem != null && entry.mMapItem.mLinkedItem != null)
        {
            // Item labels require a linked item; a map item without one gets no text from this
            // sync.
            if (w != null)
            {
                w.setCurrentText("Pick up " + entry.mMapItem.mLinkedItem.mItemData.getName(), canToggleTemp);
            }
            else
            {
                cGUIModule_MobileInteraction.sync_Add("Pick up " + entry.mMapItem.mLinkedItem.mItemData.getName(), 0);
            }
        }
    }

    //============================================
    //==========General Interaction
    //============================================
    public void mapInteractionBubble_Show(Vector3 posIn, float unityOffsetXIn = 0, float unityOffsetYIn = 0)
    {
        mMapInteractionBubble.SetActive(true);
        // Raises the bubble 0.6 tile heights above posIn, then adds the custom offsets. For
        // example, with a tile height of 1, posIn (3, 5) and offsets (0.5, 0), it lands at (3.5,
        // 5.6). Assigning a Vector2 sets z to 0.
        posIn.y += cGameSettings.UNITY_TILEH * 0.6f;
        mMapInteractionBubble.transform.position = new Vector2(posIn.x + unityOffsetXIn, posIn.y + unityOffsetYIn);
    }
    public void mapInteractionBubble_Show(cEntity e)
    {
        mMapInteractionBubble.SetActive(true);
        Vector3 pos = e.transform.position;
        // Entities get a full tile height of lift and keep their z; updateManual calls this on
        // every pass, so the bubble follows a moving entity.
        pos.y += (cGameSettings.UNITY_TILEH * 1.0f);
        mMapInteractionBubble.transform.position = pos;
    }
    public void mapInteractionBubble_Hide()
    {
        // Unity's bool conversion also treats a destroyed bubble as absent.
        if (mMapInteractionBubble)
        {
            mMapInteractionBubble.SetActive(false);
        }
    }

    public bool canToggle()
    {
        // Counts active entries across the whole static pool; two or more make toggling possible.
        // For example, two active entries give a count of 2 and return true.
        int activeCount = 0;
        for (int i = 0; i < cInteractionManager_Entry.mStaticContainer_Total; i++)
        {
            if (cInteractionManager_Entry.mStaticContainer[i].mIsActive)
            {
                activeCount++;
            }
        }
        return activeCount > 1;
    }

    public void requestToggle()
    {
        if (mCurrentEntry == null) { return; }

        // Round-robin search starting at the current entry's slot. The current entry is skipped,
        // inactive slots advance the index with wraparound, and the first other active entry wins.
        // For example, with 4 slots, the current entry at 1 and only slot 0 also active, the index
        // goes 1, 2, 3, then wraps to 0 and selects it. If no other entry is active, the loop ends
        // after Total passes and mCurrentEntry is unchanged.
        int startingCurrentIndex = mCurrentEntry.indexInArray;

        for (int i = 0; i < cInteractionManager_Entry.mStaticContainer_Total; i++)
        {
            if (cInteractionManager_Entry.mStaticContainer[startingCurrentIndex] != mCurrentEntry &&
                cInteractionManager_Entry.mStaticContainer[startingCurrentIndex].mIsActive)
            {
                mCurrentEntry = cInteractionManager_Entry.mStaticContainer[startingCurrentIndex];
                break;
            }
            else
            {
                startingCurrentIndex++;
                if (startingCurrentIndex >= cInteractionManager_Entry.mStaticContainer_Total)
                {
                    startingCurrentIndex = 0;
                }
            }
        }

        // Resync so the window shows the newly selected entry.
        syncInteractionWindow();
    }

    //============================================
    //==========Interaction_MapObject
    //============================================
    void OnTriggerEnter2D(Collider2D c)
    {
        // Contacts on map object layers are handled and returned here, whether or not the object
        // has a cMapObject.
        if (c.gameObject.layer == cGameSettings.LAYER_MAPOBJECT ||
            c.gameObject.layer == cGameSettings.LAYER_MAPOBJECT_HITTABLE)
        {
            cMapObject mapObject = c.gameObject.GetComponent<cMapObject>();
            if (mapObject)
            {
                // A leaping owner that enters a flat ground object destroys it instead of being
                // offered an interaction.
                if (mapObject.mMapObjectData.mBaseType == cMapObjectEnum.pGroundFlat && mBelongToEntity.mAI_IsLeaping)
                {
                    mapObject.collision_DoMapObjectDeath(mBelongToEntity);
                }
                else if (mapObject.mMapObjectData.mIsInteractive)
                {
                    // Further gating, the bubble and POI discovery happen in
                    // interaction_RequestSync.
                    interaction_RequestSync(mapObject);
                }
            }
            return;
        }

        if (c.gameObject.layer == cGameSettings.LAYER_MAPITEM)
        {
            cMapItem mapItem = c.gameObject.GetComponent<cMapItem>();
            // Items that can be taken on contact are picked up at once. The others become the
            // current entry directly, without the interaction_CanInteractWith checks used for
            // objects and entities.
            if (mapItem.canBePickedUp_Immediately(mBelongToEntity))
            {
                cGameChanger.itemMap_RequestPickUp(mapItem, mBelongToEntity, true);
            }
            else if (mapItem.canBePickedUp_WithInteraction())
            {
                setCurrentInteraction(null, null, mapItem);
                mapInteractionBubble_Show(mapItem.transform.position);
            }
            return;
        }

        if (c.gameObject.layer == cGameSettings.LAYER_ENTITY_GROUND ||
            c.gameObject.layer == cGameSettings.LAYER_ENTITY_ENEMY ||
            c.gameObject.layer == cGameSettings.LAYER_ENTITY_WATER)
        {
            bool hasAlternativeInteraction;
            // The alternative flag from this check is discarded; interaction_RequestSync repeats
            // the check and keeps the flag.
            if (interaction_CanInteractWith(c.gameObject.GetComponent<cEntity>(), out hasAlternativeInteraction))
            {
                interaction_RequestSync(c.gameObject.GetComponent<cEntity>());
            }
            return;
        }
    }
    void OnTriggerExit2D(Collider2D c)
    {
        // Exit handling mirrors enter by layer. Each overload either resets and rescans when the
        // leaving object is the current target, or just deactivates its pooled entry.
        if (c.gameObject.layer == cGameSettings.LAYER_MAPOBJECT ||
            c.gameObject.layer == cGameSettings.LAYER_MAPOBJECT_HITTABLE)
        {
            interaction_ResyncFromObjectLeft(c.gameObject.GetComponent<cMapObject>());
            return;
        }

        if (c.gameObject.layer == cGameSettings.LAYER_ENTITY_GROUND ||
            c.gameObject.layer == cGameSettings.LAYER_ENTITY_ENEMY ||
            c.gameObject.layer == cGameSettings.LAYER_ENTITY_WATER)
        {
            interaction_ResyncFromObjectLeft(c.gameObject.GetComponent<cEntity>());
            return;
        }

        if (c.gameObject.layer == cGameSettings.LAYER_MAPITEM)
        {
            interaction_ResyncFromObjectLeft(c.gameObject.GetComponent<cMapItem>());
            return;
        }
    }

    public void interaction_RequestProcess_FromMobileButton(int interactionTypeIn)
    {
        // Ids match those added in syncInteractionWindow: 0 is the primary action, 1 the
        // alternative and 2 the toggle; any other value is ignored.
        if (interactionTypeIn == 0)
        {
            interaction_RequestProcess(false);
        }
        else if (interactionTypeIn == 1)
        {
            interaction_RequestProcess(true);
        }
        else if (interactionTypeIn == 2)
        {
            requestToggle();
        }
    }
    public void interaction_RequestProcess(bool isAlternativeInteraction)
    {
        if (mCurrentEntry == null)
        {
            return;
        }

        // An alternative request is dropped when the entry was stored without one, for example a
        // character with no card inventory.
        if (isAlternativeInteraction && !mCurrentEntry.mHasAlternativeInteraction)
        {
            return;
        }

        // Expects a player-controlled owner here, since that player's input manager decides
        // whether an interaction can be processed now.
        if (!mBelongToEntity.mControlledByPlayer.mInputManager_Mem.interaction_CanProcessInteraction())
        {
            return;
        }

        // Exactly one branch runs: map object first, then entity, then map item. A true result
        // from the handler keeps nearby targets in play through resetAndLookForNew; false clears
        // everything, which the ladder, shop, dialogue and similar handlers use.
        if (mCurrentEntry.mMapObject != null)
        {
            if (interaction_Process_ReturnTrueToSearchForNewInteraction(mCurrentEntry.mMapObject, isAlternativeInteraction))
            {
                resetAndLookForNew();
            }
            else
            {
                resetEverything();
            }
        }
        else if (mCurrentEntry.mEntity != null)
        {
            if (interaction_Process_ReturnTrueToSearchForNewInteraction(mCurrentEntry.mEntity, isAlternativeInteraction))
            {
                resetAndLookForNew();
            }
            else
            {
                resetEverything();
            }
        }
        else if (mCurrentEntry.mMapItem != null)
        {
            if (interaction_Process_ReturnTrueToSearchForNewInteraction(mCurrentEntry.mMapItem, isAlternativeInteraction))
            {
                resetAndLookForNew();
            }
            else
            {
                resetEverything();
            }
        }
    }

    public void interaction_RequestSync(cMapObject moIn)
    {
        if (interaction_CanInteractWith(moIn))
        {
            // POI doors are discovered on contact and never become the current entry.
            if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pPointOfInterestDoor)
            {
                cGameChanger.poi_RequestDiscover(moIn.getFlag_Int1());
                return;
            }

            // For a player owner, challenges stop all player automove and toggle their switch on
            // contact; for a non-player owner nothing happens and no entry is set.
            if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pChallenge)
            {
                if (mBelongToEntity.mControlledByPlayer != null)
                {
                    cGameChanger.entity_ResetAllPlayerAutomove();
                    cGameChanger.switch_Process_AsToggle(moIn.getFlag_Int1(),
                                           mBelongToEntity,
                                           true);
                    return;
                }
            }
            else
            {
                // All other interactive objects become the current entry, with the bubble placed
                // using the object's custom offsets.
                setCurrentInteraction(null, moIn);
                mapInteractionBubble_Show(moIn.transform.position, moIn.mMapObjectData.mCustomInteractionOffsetX, moIn.mMapObjectData.mCustomInteractionOffsetY);

                // Objects that may carry discovery info also request POI discovery when they are
                // entered.
                if (moIn.mMapObjectData.potentiallyHasPOIDiscoveryInfo())
                {
                    cGameChanger.poi_RequestDiscover(moIn.getFlag_Int1());
                }
            }
        }
    }
    public void interaction_ResyncFromObjectLeft(cMapObject moIn)
    {
        // When the current target leaves, it is dropped and the collider is cycled so another
        // overlapping target can take over.
        if (mCurrentEntry != null &&
            mCurrentEntry.hasSameProperties(null, moIn, null))
        {
            resetAndLookForNew();
            return;
        }

        // When a non-selected target leaves, its pooled entry is deactivated so it stops counting
        // in canToggle. The resync lets the toggle option disappear if it no longer applies.
        cInteractionManager_Entry result = cInteractionManager_Entry.findWithSameProperties(null, moIn, null);
        if (result != null)
        {
            result.setActive(false);
            syncInteractionWindow();
        }
    }
    public void interaction_ResyncFromObjectLeft(cMapItem item)
    {
        // Same rule as the map object overload, matched on the item slot.
        if (mCurrentEntry != null &&
            mCurrentEntry.hasSameProperties(null, null, item))
        {
            resetAndLookForNew();
            return;
        }

        cInteractionManager_Entry result = cInteractionManager_Entry.findWithSameProperties(null, null, item);
        if (result != null)
        {
            result.setActive(false);
            syncInteractionWindow();
        }
    }

    public bool interaction_CanInteractWith(cMapObject moIn)
    {
        // The checks run in order and the first failing one decides. The type-specific rules at
        // the end apply only once the owner is free to interact and the object is live.
        if (arePlayerWindowsOpen()) { return false; }

        if (mBelongToEntity.isFishing()) { return false; }

        if (!moIn.mMapObjectData.mIsInteractive || !moIn.mIsActive) { return false; }

        if (mBelongToEntity.isInMount()) { return false; }

        // Rejects the target set by setIgnoreThisWhenNextChecking during its two-call window.
        if(mIgnoreTheseWhenNextChecking.mMapObject == moIn){ return false; }

        if (moIn.mLinkedPlaceholder != null)
        {
            // Objects that are deleted or in their delete animation are no longer offered.
            if (moIn.mLinkedPlaceholder.mCurrentState == cMapObjectPlaceholder.STATE_DELETED ||
                moIn.mLinkedPlaceholder.mCurrentState == cMapObjectPlaceholder.STATE_DELETINGANIMATION)
            {
                return false;
            }
        }

        // A waypoint override or any automove blocks interaction, except an automove of minecart
        // type.
        if (mBelongToEntity.waypoint_HasOverride() || (mBelongToEntity.mExtension_Automove != null && mBelongToEntity.mExtension_Automove.mType != cEntityExtension_Automove.TYPE_MINECART))
        {
            return false;
        }

        // Per-type rules: locks until permanently activated, orbs and coins until their switch is
        // activated, treasure until claimed, doors only while locked, and keyholes only while
        // their lock needs attention. Important interactables always pass.
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pLock)
        {
            return !DBSwitch.hasBeenActivated_ANDISPERMANENT(moIn.getFlag_Int1());
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pOrb)
        {
            return !DBSwitch.hasBeenActivatedSafe(moIn.getFlag_Int1());
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCoin)
        {
            return !DBSwitch.hasBeenActivatedSafe(moIn.getFlag_Int1());
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pTreasure)
        {
            return !DBTreasure.hasBeenClaimedSafe(moIn.getFlag_Int1());
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pDoor)
        {
            return moIn.lock_IsLocked();
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pKeyhole)
        {
            return DBSwitch.hasLockThatNeedsAttention_Safe(moIn.getFlag_Int1());
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pImportantInteractable)
        {
            return true;
        }
        // Sleep objects are offered only on dungeon maps; every other type passes.
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pSleep && cMapManager.mCurrentMapData.mBaseType != cMapDataEnum.pDungeon)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Runs the object's action and tells the caller whether to rescan nearby targets (true) or
    /// clear everything (false). Each type picks its own result, and types not listed fall through
    /// to true with no action.
    /// </summary>
    private bool interaction_Process_ReturnTrueToSearchForNewInteraction(cMapObject moIn, bool isAlternativeInteraction)
    {
        // Doors always return true. A successful unlock opens the door and plays the unlock sound;
        // a failed unlock plays the locked sound and waggles the lock; a door that is not locked
        // does nothing.
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pDoor)
        {
            if (moIn.lock_IsLocked())
            {
                if (cGameChanger.lock_RequestUnlock_ReturnTrueForUnlocked(moIn.mLinkedPlaceholder.mLock, mBelongToEntity))
                {
                    moIn.door_PlayUnlocked(false);
                    moIn.door_Open(false);
                    cAudioSFX.play(cAudioSFXTQ.sMO_Door_Unlock, 1.0f);
                    if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
                    return true;
                }
                else
                {
                    cAudioSFX.play(cAudioSFXTQ.sMO_Door_Locked, 1.0f);
                    moIn.door_PlayLockWaggle();
                }
            }
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pKeyhole)
        {
            // Keyholes act only when their switch exists, is inactive and has a lock. A successful
            // unlock toggles the switch; otherwise the lock's description, if it has one, is shown
            // in an OK message.
            cSwitchData switchD = DBSwitch.getSafe(moIn.getFlag_Int1());
            if (switchD != null && !switchD.mIsActive && switchD.mLock != null)
            {
                if (cGameChanger.lock_RequestUnlock_ReturnTrueForUnlocked(switchD.mLock, mBelongToEntity))
                {
                    cGameChanger.switch_Process_AsToggle(switchD.mIndexInDatabase, mBelongToEntity);
                }
                else if (!string.IsNullOrEmpty(switchD.mLock.mDescription_))
                {
                    cWindow_Message.mSpecificClassInstance.reqNew_OK(mBelongToEntity.mControlledByPlayer, switchD.mLock.mDescription_, null, cLanguage.LOCK_LOCKED);
                }
            }
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pLadderUp)
        {
            // Ladders, POI gates, app portals, POIs and mirrors play the use sound, hand off the
            // transition and return false for a full reset.
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.ladder_GoUp(moIn.mMapPosition, moIn.mMapPosition);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pLadderDown)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.ladder_GoDown(moIn.mMapPosition, moIn.mMapPosition);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pPointOfInterestGate)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.ladder_GoToMap(moIn.mMapPosition, moIn.getFlag_Int1());
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pPortalApp)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.appearance_RequestChange(mBelongToEntity);
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pPointOfInterest)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            // Roguelike mode sends POIs through the rogue manager and skips the achievement
            // notification.
            if (cGameSettings.MODE_ROGUELIKE)
            {
                cRogueManager.portal_Process(moIn.getFlag_Int1(), mBelongToEntity.mControlledByPlayer, true, moIn.mMapPosition, true);
            }
            else
            {
                cPOIData poiData = DBPOI.getSafe(moIn.getFlag_Int1());
                cGameChanger.ladder_Portal(mBelongToEntity, poiData, moIn.mMapPosition);
                if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pOpeningMirror)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.ladder_Portal_ProcessPersonal(mBelongToEntity, moIn.mMapPosition);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pOrb)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.orb_Process(mBelongToEntity, moIn);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCoin)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.ability_ProcessCoinMapObject(mBelongToEntity, moIn, true);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pAccessPoint)
        {
            // Access points act only while alive: they pass 0.40 to modifyHP_Percent for the
            // owner, then start their delete animation.
            if(moIn.getState() == cMapObjectPlaceholder.STATE_ALIVE)
            {
                cGameChanger.modifyHP_Percent(mBelongToEntity, 0.40f, mBelongToEntity, true, true);
                moIn.animPlay_Delete();
            }
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pVendor)
        {
            // Vendors open a shop only when the placeholder has a flag; the achievement is
            // notified either way.
            if(moIn.mLinkedPlaceholder.mFlag != null)
            {
                cGameChanger.shop_Request(mBelongToEntity, moIn.mLinkedPlaceholder.mFlag.mInt1);
            }
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pLock)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.switch_Process_AsToggle(moIn.mLinkedPlaceholder.mFlag.mInt1, mBelongToEntity);
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pSpawner)
        {
            // The spawner is set as the ignore target before returning true, so the rescan from
            // resetAndLookForNew does not offer the same spawner again at once; the ignore clears
            // after two updateManual calls.
            cGameChanger.spawn_RequestSetAtMapObject(mBelongToEntity, moIn, true);
            setIgnoreThisWhenNextChecking(null, moIn);
            return true;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pTreasure)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.treasure_RequestClaimFromMapObject(mBelongToEntity, moIn);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pSleep)
        {
            cGameChanger.sleep_RequestSleep(mBelongToEntity, moIn, true);
            if (DBAchievement.mInstance != null) { DBAchievement.mInstance.notify_InteractedWithMapObject(moIn, mBelongToEntity); }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pMount)
        {
            // Mount objects toggle: the owner enters when it has no mount extension and exits
            // otherwise.
            if (mBelongToEntity.mExtension_Mount == null)
            {
                cGameChanger.mount_RequestEnter(mBelongToEntity, moIn, true);
            }
            else
            {
                cGameChanger.mount_RequestExit(mBelongToEntity, moIn, true);
            }
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pImportantInteractable)
        {
            cUtil.log("TODO: handle map object dialogue");
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pLiterature)
        {
            cAudioSFX.play(moIn.mMapObjectData.mAudioCollection.mUse);
            cGameChanger.literature_Request(mBelongToEntity.mControlledByPlayer, moIn.getFlag_Int1(), false);
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pMinecart)
        {
            // Minecarts go through mount_RequestEnter and award the ride achievement directly
            // instead of notifying the achievement instance.
            cAudioSFX.play(cAudioSFXTQ.sMO_Minecart, 1.0f);
            cGameChanger.mount_RequestEnter(mBelongToEntity, moIn, true);
            DBAchievement.processAchievement(DBAchievementTQ.aMisc_RideMinecart, false);
            return false;
        }
        if (moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftRaw ||
            moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftHat ||
            moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftShield ||
            moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftShirt ||
            moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftShoes ||
            moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftPants ||
            moIn.mMapObjectData.mBaseType == cMapObjectEnum.pCraftAccessory)
        {
            // All craft station types share one window request.
            cGameChanger.craft_ShowWindow(mBelongToEntity, moIn);
            return false;
        }

        return true;
    }

    //============================================
    //==========Interaction_Entity
    //============================================
    public void interaction_RequestSync(cEntity e)
    {
        bool hasAlternativeInteraction;
        // Entities go through the full check, and the entry keeps its alternative flag.
        if (interaction_CanInteractWith(e, out hasAlternativeInteraction))
        {
            setCurrentInteraction(e, null, null, hasAlternativeInteraction);
            mapInteractionBubble_Show(e);
        }
    }
    public void interaction_ResyncFromObjectLeft(cEntity e)
    {
        // Same rule as the map object overload, matched on the entity slot; updateManual also
        // calls this when the current entity stops qualifying.
        if (mCurrentEntry != null &&
            mCurrentEntry.hasSameProperties(e, null, null))
        {
            resetAndLookForNew();
            return;
        }

        cInteractionManager_Entry result = cInteractionManager_Entry.findWithSameProperties(e, null, null);
        if (result != null)
        {
            result.setActive(false);
            syncInteractionWindow();
        }
    }
    public bool interaction_CanInteractWith(cEntity e, out bool hasAlternativeInteraction)
    {
        // The checks are ordered and the first decisive one wins. hasAlternativeInteraction
        // becomes true only on the placeholder path when the character has a card inventory, and
        // callers use it only when the result is true.
        hasAlternativeInteraction = false;

        if (arePlayerWindowsOpen()) { return false; }

        if (mBelongToEntity.isFishing()) { return false; }

        if (e == null) { return false; }

        if (mBelongToEntity.isInMount()) { return false; }

        if (mIgnoreTheseWhenNextChecking.mEntity == e) { return false; }

        // An entity whose AI subroutine is the perceived-interaction action passes before any
        // placeholder or friendliness check.
        if (e.mAI_SubRoutine == cEntity.AIACTION_INTERACT_PERCEIVED)
        {
            return true;
        }

        // Placeholder path: requires no waypoint override, then lets the extra hook accept, then
        // requires an entity that is OK, out of combat, and backed by living character data.
        if (e.mLinkedPlaceholder != null)
        {
            if (mBelongToEntity.waypoint_HasOverride()) { return false; }
            if (cGameChangerTQ.interaction_CanInteractWithEntity_Extra(e)) { return true; }

            if (!e.isOK(true)) { return false; }

            if (e.isInCombat()) { return false; }

            if (e.mLinkedPlaceholder.mCharacterData == null || e.mLinkedPlaceholder.mCharacterData.isDead())
            {
                return false;
            }

            // Non-friendly characters are refused, except those with the fast-travel dialogue when
            // the owner has a status extension and its player data allows hitting friendly NPCs.
            if (!e.isFriendlyWith(mBelongToEntity))
            {
                //Override for non-friendlies
                if (e.mLinkedPlaceholder.mCharacterData.mDialogue == DBDialogueTQ.rFastTravel &&
                    mBelongToEntity.mExtension_Status != null &&
                    mBelongToEntity.mPlayerData.mAllowHitFriendlyNPCs)
                {
                    return true;
                }

                return false;
            }

            // Set before the mount and dialogue checks, so a mount with cards still reports an
            // alternative, while a non-mount without dialogue returns false despite the flag.
            if (e.mLinkedPlaceholder.mCharacterData.mCardInventory != null)
            {
                hasAlternativeInteraction = true;
            }

            if (e.mLinkedPlaceholder.mCharacterData.isMount())
            {
                return true;
            }
            else if (e.mLinkedPlaceholder.mCharacterData.mDialogue == null)
            {
                return false;
            }
        }
        else if (e.mLinkedPlaceholder_SideScroller != null)
        {
            // Side-scroller entities need no waypoint override and a faction friendly with the
            // owner's; an entity with neither placeholder kind is refused.
            if (mBelongToEntity.waypoint_HasOverride()) { return false; }

            if (!mBelongToEntity.mEntityData.mFaction.isFriendlyWith(e.mEntityData.mFaction))
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        return true;
    }

    private bool interaction_Process_ReturnTrueToSearchForNewInteraction(cEntity e, bool isAlternativeInteraction)
    {
        bool hasAlternativeInteraction;
        // Eligibility is checked again at press time because state may have changed since the
        // entry was stored; a failure returns true so the rescan can find something else.
        if (!interaction_CanInteractWith(e, out hasAlternativeInteraction))
        {
            return true;
        }
        if (isAlternativeInteraction && !hasAlternativeInteraction)
        {
            return true;
        }

        // The extra hook can take over the interaction, in which case the caller rescans.
        if (cGameChangerTQ.interaction_ProcessEntity_Extra(e, mBelongToEntity)) { return true; }

        // Entities without character data, such as side-scroller ones, do nothing here and lead to
        // a full reset.
        if (e.mLinkedPlaceholder == null || e.mLinkedPlaceholder.mCharacterData == null)
        {
            return false;
        }

        cCharacterData c = e.mLinkedPlaceholder.mCharacterData;

        // The alternative is the card game: it is requested only when the character has a card
        // inventory, and a full reset follows either way.
        if (isAlternativeInteraction)
        {
            if (c.mCardInventory != null)
            {
                cGameChanger.dialogue_ReqestFromInteraction(mBelongToEntity.mControlledByPlayer, c, DBDialogueTQ.rCardGame);
            }
            return false;
        }
        else if (c.mDialogue != null)
        {
            // The character is turned toward the owner before dialogue. The flag passed is true
            // when the owner stands to its left; for example, owner x 2 and entity x 5 gives true.
            e.flip_Set(mBelongToEntity.transform.position.x < e.transform.position.x);
            cGameChanger.dialogue_ReqestFromInteraction(mBelongToEntity.mControlledByPlayer, c);
            return false;
        }
        else if (c.mType == cCharacterDataEnum.pFriendlyMount)
        {
            // Friendly mounts without dialogue are entered, followed by a full reset.
            cGameChanger.mount_RequestEnter(mBelongToEntity.mControlledByPlayer, e, true);
            return false;
        }

        // Any other character leads to a rescan.
        return true;
    }

    private bool interaction_Process_ReturnTrueToSearchForNewInteraction(cMapItem mapItemIn, bool isAlternativeInteraction)
    {
        // Pickup is requested only for items placed as traps that have item data. Any other item
        // returns true with no action, and a trap returns false (full reset) only when its pickup
        // request returns false.
        return mapItemIn.mLinkedItem == null || mapItemIn.mLinkedItem.mItemData == null || !mapItemIn.mLinkedItem.mPlacedAsTrap || cGameChanger.itemMap_RequestPickUp(mapItemIn, mBelongToEntity, true);
    }

    public void sceneChange_PrepareForSceneChange()
    {
        // Keeps the description window's state and clears only the selection, the bubble and the
        // pool.
        resetEverything(false);
    }

    public void sceneChange_ResyncFromSceneChange()
    {

    }

    public void updateManual()
    {
        // While the inventory window is open, the description window is hidden. When the inventory
        // closes with a selection still present, the window is shown again and resynced. Nothing
        // happens here without a selection.
        if(mCurrentEntry != null && mBelongToEntity.mControlledByPlayer != null && mBelongToEntity.mControlledByPlayer.mPlayerWindow != null && mBelongToEntity.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Player != null)
        {
            if (mBelongToEntity.mControlledByPlayer.mPlayerWindow.mWindow_Inventory_Player.mIsActive)
            {
                cWindow_InteractionDescription w = getWindow();
                if (w != null && w.mIsActive)
                {
                    w.setActive(false, true);
                }
            }
            else
            {
                cWindow_InteractionDescription w = getWindow();
                if (w != null && !w.mIsActive)
                {
                    w.setActive(true, true);
                    syncInteractionWindow();
                }
            }
        }

        // Counts down the ignore window set by setIgnoreThisWhenNextChecking and clears the
        // ignored target when it reaches zero.
        if (mIgnoreTheseWhenNextChecking_FramesSinceSet > 0)
        {
            mIgnoreTheseWhenNextChecking_FramesSinceSet--;
            if (mIgnoreTheseWhenNextChecking_FramesSinceSet <= 0)
            {
                mIgnoreTheseWhenNextChecking.set(null, null, null);
            }
        }

        // Only entity targets are re-validated on each call. One that stops qualifying is released
        // through the exit path; otherwise the bubble is moved to follow it. Map objects and items
        // rely on trigger exits.
        if (mCurrentEntry != null)
        {
            if (mCurrentEntry.mEntity != null)
            {
                bool hasAlternativeInteraction;
                if (!interaction_CanInteractWith(mCurrentEntry.mEntity, out hasAlternativeInteraction))
                {
                    interaction_ResyncFromObjectLeft(mCurrentEntry.mEntity);
                }
                else
                {
                    mapInteractionBubble_Show(mCurrentEntry.mEntity);
                }
            }
        }
    }
}
