using UnityEngine;

/// <summary>
/// Stored profile of one creature or character type: stats, looks, sounds, loot and hunting journal
/// progress.
/// </summary>
public class cEntityData
{
    public GameObject mUniquePrefab;
    public cUniquePrefabData mUniquePrefabData; //only looked up if mUniquePrefab != null
    public int mIndexInContainer;
    public int mBaseType;

    public string mName = "";

    public byte mCollisionType_Byte; //CT_NONE, CT_LAND, CT_BOTH  0,1,2

    public string mSpriteNameGUIOnly = "";

    public float mSpeedMult = 1f;

    public int mStatTHP = 10;
    public float mAttackProjectile = 10;
    public float mAttackMelee = 10;
    public int mDefence = 10;
    public float mAttackCooldownMult = 1f;

    public float mLeapingChanceMult = 1f;
    public float mProjectileChanceMult = 1f;
    public float mJumpVelocityMult = 1f;
    public float mTurretSpeed = 1f; //replicating speed data from human for pets/mounts eg mount index 8 is the mooski

    public int mLevel;

    public int mRogueLevel = -1;

    public int mAIType;
    public int mAISubRoutineDefault;

    public cItemData mProjectileItemData;

    public string mSpineSkinName_Base; //colour variation handled through instance cPlayerDataCharacter or cPlayerDataPet

    public cElementData mElementMain_CanBeNull; //used to calculate damage bonus tag and weakness tag and strength tag
    public cElementStats mElementStats_DefenceMult_CanBeNull;

    public float mInteractionBubble_OffsetY;

    public Sprite[] mSpriteData; //copied pointer for GUI use, spritemanager is where they reside
    public int mSpriteVarations = 1; //0 is default, will use idle's sprite region when animating
    public int mShadowOffsetX;
    public int mShadowOffsetY;
    public Sprite mSprite_GUIOnly;
    public cColor mRenderColor = new cColor(1f, 1f, 1f, 1f);
    public string mDialogueSpriteName;

    public cSpecialPowerSettings mSpecialPowerSettings;

    public cItemDrop[] mDropData;

    public cAudioCollection_Entity mAudioCollection;

    public cAudioClipGroup mSFX_FootStepOverride; //normal is mAudioCollection->mSFX_Footstep
    public cAudioClipGroup mSFX_FootStepSecondary; 

    public cAction mAction_OnDeath;

    public cProjectileData_Container mCombatData;

    public cFactionData mFaction;

    public int mSpells_ScriptedAttackIndex = -1;
    public int mSpells_AbilityTierAvailableToEntity = -1;
    public float mSpells_ChanceToCast;

    public cSpineHelper_TrackAnimContainer mSpineAnim_OnInit;
    public cSpineHelper_ManualSkin mSpine_ManualSkin; //only gets spawned on NPCs
    public cSpineHelper_HumanNPCSkin mSpine_HumanNPCSkin; //only for humans. OK since human npcs won't get a custom skin

    public cMountData mMountData;

    //creature specific
    public float mCreature_CaptureDefence;
    public bool mHuntingJournal_IncludedInHuntingJournal;
    public int mHuntingJournal_NumberKilled;
    public bool mHuntingJournal_HasBeenCaptured;

    //guide maker stuff
    public cEntityExtension_GuideMaker mExtension_GuideMaker;

    /// <summary>
    /// Clears only per-save progress (journal counts and each drop entry); stats and looks stay as
    /// loaded.
    /// </summary>
    public void resetToEmpty_ForNewGame()
    {
        mHuntingJournal_NumberKilled = 0;
        mHuntingJournal_HasBeenCaptured = false;

        if (mDropData != null)
        {
            for (int i = 0; i < mDropData.Length; ++i)
            {
                mDropData[i].resetToEmpty_ForNewGame();
            }
        }
    }

    /// <summary>
    /// True once killed or captured at least once, or when the player's level is above mLevel - 10,
    /// e.g. mLevel 25 shows details from player level 16.
    /// </summary>
    public bool huntingJournal_CanShowDetails(cPlayerData playerDataIn)
    { //must have either killed or captured it at least once, or be within 10 levels of it
        return mHuntingJournal_NumberKilled > 0 || mHuntingJournal_HasBeenCaptured || playerDataIn.mLevel > (mLevel - 10); 
    }

    /// <summary>
    /// A capture defence of zero or less means the creature can never be captured.
    /// </summary>
    public bool captureDefence_CanBeCaptured()
    {
        return mCreature_CaptureDefence > 0f;
    }

    /// <summary>
    /// variationIn is expected in [0, 1); e.g. 0.5 with 4 variations picks index 2. A value of 1
    /// would index one past the last variation.
    /// </summary>
    public Sprite resolveSprite(float variationIn = 0f)
    {
        if(mSpriteData == null || mSpriteData.Length == 0)
        {
            return null;
        }
        
        // The cast truncates toward zero, so small negative inputs still map to index 0.
        return mSpriteData[(int) (variationIn * mSpriteVarations)];
    }
}
