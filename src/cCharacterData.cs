/*
 * Holds one character's setup and per-game state. Each current value has a default partner
 * (NewGameDefault or Default), and resetToEmpty_ForNewGame_ copies those defaults back. The
 * constructor numbers instances from the shared DBCharacter.mTotal counter, so IDs follow
 * construction order. The crCard overloads attach a card inventory and return the same object for
 * chaining. updateManual_1000msUniversalTime ticks the revival counter and passes living
 * characters that have a placeholder but no spawned entity to the out-of-scope AI step.
 */
using UnityEngine;

public class cCharacterData
{
    public string mName;
    public string mName_LowerCase;
    /// <summary>
    /// Set once in the constructor; getID returns it unchanged.
    /// </summary>
    public int mIndexInDatabase;
    public int getID() { return this.mIndexInDatabase; }
    public int mSubType;
    public bool mDeath_CanBeRevived;
    public cMapPosition mMapPosition_Current_;
    public cMapPosition mMapPosition_NewGameDefault;
    public cMapPosition mMapPosition_WanderAroundThisAnchoredPosition;
    public cEntityData mEntityData;
    public cEntityPlaceholder mLinkedPlaceholder;
    public cPOIData mBelongsToRegion;
    /// <summary>
    /// Counts down by one on each updateManual_1000msUniversalTime call; any value above 0 makes
    /// hasJustBeenRevived true.
    /// </summary>
    public float mJustRevived_TimeLeftTillFullyComeToTerms;
    public cSchedule mSchedule;
    public bool mSchedule_Ignore;
    public bool mSchedule_Ignore_DefaultNewGame;
    public int mScheduleState_Current;
    public int mScheduleState_Default;
    public cWaypointCurrentlyFollowing mWaypointCurrentlyFollowing;
    public cFactionData mFactionOverride;
    public cCardInventory_CharacterUnique mCardInventory;
    public int mResolvedAIType;
    public int mResolvedAIType_DefaultNewGame;
    public bool mHasSpokenTo_Once;
    public cDia mDialogue;
    public cSpineHelper_HumanNPCSkinOverride mSpineHumanNPCSkinOverride_CanBeNull;
    public cSpineHelper_ManualSkin[] mSpineManualSkin_DialogueProfilePic;
    /// <summary>
    /// Stays -1 until assigned; isMount compares it against cCharacterType.MOUNT.
    /// </summary>
    public int mType = -1;
    public string mDialogueBox_PortraitSpriteName = "";
    /// <summary>
    /// Both current and default start at 0.5, and each resetToEmpty_ForNewGame_ call copies the
    /// default over the current value.
    /// </summary>
    public float mRelationship_WithPlayer_Current = 0.5f;
    public float mRelationship_WithPlayer_NewGameDefault = 0.5f;
    public int mEntityState_Current = 1;
    public int mEntityState_NewGameDefault = 1;
    public int mSkinColorIndex = -1;

    public cCharacterData()
    {
        // Takes the shared count as this index and then bumps it. If mTotal is 5, this character
        // gets 5 and mTotal becomes 6, so construction order fixes every ID.
        this.mIndexInDatabase = DBCharacter.mTotal;
        DBCharacter.mTotal++;
    }

    public void resetToEmpty_ForNewGame_()
    {
        // mMapPosition_Current_ must already exist, because it is updated through set rather than
        // replaced.
        this.mMapPosition_Current_.set(this.mMapPosition_NewGameDefault);
        this.mEntityState_Current = this.mEntityState_NewGameDefault;
        this.mJustRevived_TimeLeftTillFullyComeToTerms = 0;
        this.mScheduleState_Current = this.mScheduleState_Default;
        this.mRelationship_WithPlayer_Current = this.mRelationship_WithPlayer_NewGameDefault;
        this.mHasSpokenTo_Once = false;
        this.mSchedule_Ignore = this.mSchedule_Ignore_DefaultNewGame;
        this.mResolvedAIType = this.mResolvedAIType_DefaultNewGame;

        // Only characters given an inventory by a crCard overload have one to reset.
        if (this.mCardInventory != null)
        {
            this.mCardInventory.resetForNewGame();
        }
    }

    public override string ToString()
    {
        return this.getName();
    }

    public cSpineHelper_HumanNPCSkinOverride crSpineHumanNPCSkinOverride()
    {
        // Each call replaces any earlier override with a fresh one and returns it for further
        // setup.
        this.mSpineHumanNPCSkinOverride_CanBeNull = new cSpineHelper_HumanNPCSkinOverride();
        return this.mSpineHumanNPCSkinOverride_CanBeNull;
    }

    public bool isDead()
    {
        return this.mEntityState_Current == cEntityState.DEAD || this.mEntityState_Current == cEntityState.OBLITERATED;
    }
    public bool hasJustBeenRevived()
    {
        return this.mJustRevived_TimeLeftTillFullyComeToTerms > 0;
    }
    public cWaypointCurrentlyFollowing GetWaypointCurrentlyFollowing(bool createIfNull)
    {
        // Created lazily only on request; with createIfNull false this returns null until
        // something has created one.
        if (this.mWaypointCurrentlyFollowing == null && createIfNull)
        {
            this.mWaypointCurrentlyFollowing = new cWaypointCurrentlyFollowing(this, null);
        }

        return this.mWaypointCurrentlyFollowing;
    }
    public string getName()
    {
        // Passes the raw name through cTextCol.characterName, whereas getName_NoColor returns
        // mName untouched.
        return cTextCol.characterName(this.mName);
    }
    public string getName_NoColor()
    {
        return this.mName;
    }
    public bool isMount()
    {
        return this.mType == cCharacterType.MOUNT;
    }
    public cSpineHelper_ManualSkin getSpineManualSkin_DialogueProfilePic(int variaitonIn)
    {
        if (this.mSpineManualSkin_DialogueProfilePic != null)
        {
            // Null is returned both when no profile-pic skins exist and when the variation lies
            // outside 0..Length-1.
            if (variaitonIn >= 0 && variaitonIn < this.mSpineManualSkin_DialogueProfilePic.Length)
            {
                return this.mSpineManualSkin_DialogueProfilePic[variaitonIn];
            }
        }

        return null;
    }

    /// <summary>
    /// Index read from every card array passed to crCard, so each such array needs at least three
    /// entries.
    /// </summary>
    static int CARD_SHINY = 2;

    /// <summary>
    /// Every crCard overload takes the card at index CARD_SHINY from each array it is given and
    /// builds a new inventory from those cards. That inventory replaces any existing one, and the
    /// overload returns this. Overloads without levelOverrideIn take the level from the last
    /// array's card; with three arrays that is shinyCardIn3[2].mBaseLevel.
    /// </summary>
    public cCharacterData crCard(int levelOverrideIn, cCardData[] shinyCardIn1)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, levelOverrideIn, new cCardData[] {
            shinyCardIn1[CARD_SHINY] });
        return this;
    }
    public cCharacterData crCard(int levelOverrideIn, cCardData[] shinyCardIn1, cCardData[] shinyCardIn2)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, levelOverrideIn, new cCardData[] {
            shinyCardIn1[CARD_SHINY], shinyCardIn2[CARD_SHINY] });
        return this;
    }
    public cCharacterData crCard(cCardData[] shinyCardIn1)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, shinyCardIn1[CARD_SHINY].mBaseLevel, new cCardData[] {
            shinyCardIn1[CARD_SHINY] });
        return this;
    }
    public cCharacterData crCard(cCardData[] shinyCardIn1, cCardData[] shinyCardIn2)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, shinyCardIn2[CARD_SHINY].mBaseLevel, new cCardData[] {
            shinyCardIn1[CARD_SHINY], shinyCardIn2[CARD_SHINY] });
        return this;
    }
    public cCharacterData crCard(cCardData[] shinyCardIn1, cCardData[] shinyCardIn2, cCardData[] shinyCardIn3)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, shinyCardIn3[CARD_SHINY].mBaseLevel, new cCardData[] {
            shinyCardIn1[CARD_SHINY], shinyCardIn2[CARD_SHINY], shinyCardIn3[CARD_SHINY] });
        return this;
    }
    public cCharacterData crCard(cCardData[] shinyCardIn1, cCardData[] shinyCardIn2, cCardData[] shinyCardIn3, cCardData[] shinyCardIn4)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, shinyCardIn4[CARD_SHINY].mBaseLevel, new cCardData[] {
            shinyCardIn1[CARD_SHINY], shinyCardIn2[CARD_SHINY], shinyCardIn3[CARD_SHINY], shinyCardIn4[CARD_SHINY] });
        return this;
    }
    public cCharacterData crCard(cCardData[] shinyCardIn1, cCardData[] shinyCardIn2, cCardData[] shinyCardIn3, cCardData[] shinyCardIn4, cCardData[] shinyCardIn5)
    {
        this.mCardInventory = new cCardInventory_CharacterUnique(this, shinyCardIn5[CARD_SHINY].mBaseLevel, new cCardData[] {
            shinyCardIn1[CARD_SHINY], shinyCardIn2[CARD_SHINY], shinyCardIn3[CARD_SHINY], shinyCardIn4[CARD_SHINY], shinyCardIn5[CARD_SHINY] });
        return this;
    }

    public bool schedule_CheckState(int stateIn)
    {
        return this.mScheduleState_Current == stateIn;
    }
    public void schedule_SetState(int stateIn)
    {
        this.mScheduleState_Current = stateIn;
    }

    public void updateManual_1000msUniversalTime()
    {
        // Subtracting a whole unit can go below zero, for example 0.5 becomes -0.5, so the clamp
        // below brings it back to 0.
        if (this.mJustRevived_TimeLeftTillFullyComeToTerms > 0)
        {
            this.mJustRevived_TimeLeftTillFullyComeToTerms--;

            if (this.mJustRevived_TimeLeftTillFullyComeToTerms < 0)
            {
                this.mJustRevived_TimeLeftTillFullyComeToTerms = 0;
            }
        }

        // Characters without a placeholder are skipped. A living character whose placeholder has
        // no linked entity gets the out-of-scope AI step here.
        if (this.mLinkedPlaceholder != null)
        {
            if (this.mLinkedPlaceholder.mLinkedEntity == null && !this.isDead())
            {
                cAIManagerTQ.processAI_CharacterNotInScope_Every1000ms(this);
            }
        }
    }
}
