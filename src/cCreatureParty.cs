using UnityEngine;
using UnityEngine.U2D;

public class cCreatureParty : cMoreIndepthData
{
    //The daddy/direct approach to the entity:
    public cEntity mCreatureParty_BelongToPartyLeader;

    public cEntityData mEntityData;
    public string mName = "";
    public cFactionData mFaction;

    //Combat power is the "66" you see in the Hunter status menu.  Once it surpasses a new number, you gain a new Hunter Rank.
    public int mCombatPower_FromGenetics;//The amount of combat power this creature has from their genetic build.  I.E. They aren't even in the party yet, but this number is in red because of what its worth of points would be if this creature was recruited via the genetic building.

    public int mCombatPower_CalculatedTotal;//Which is the actual amount of combat power this creature has at the moment, including what's output by from attributes, skills, etc.

    public float mLoyalty = 0.3f;//This is how much XP they'll receive.

    public int mEntityState_Current;

    public const int NATURE_ALLROUNDER = 0;
    public const int NATURE_STRBASED = 1;
    public const int NATURE_ENDBASED = 2;
    public const int NATURE_ITLBASED = 3;
    public const int NATURE_MAXTYPES = 4;
    public int mNature;

    public int mMorphGeneration;

    //Is NOT included in save states).
    public bool mTemporariliyNotInGame = false;

    //Disable the death message in combat UI.  This is primarily for when dungeon reference creatures control the map, then nothing happens afterwards for them.
    public bool mTemporariliyDisableDeathMessage = false;

    public float mStatHP_Stored;

    //Self reference:
    public cCreatureParty(cEntity eIn)
    {
        mLinkedEntity = eIn;
    }

    //If the player ever respec's, or the player is at their title screen on app launch, this should be the only attribute reset call.
    public void resetToEmpty_ForLoading()
    {
        attribute_ResetToEmpty_ForLoading();
        mSpecialPower_IsActive = false;

        mCreatureParty_BelongToPartyLeader = null;
        mName = "";
    }

    void attribute_ResetToEmpty_ForLoading()
    {
        for (int i = 0; i < mAttribute_ManuallyAdded.Length; i++)
        {
            mAttribute_ManuallyAdded[i] = cGameSettings.ATTRIBUTE_NEWGAMEVAL[i];
            mAttribute_FoundByMap[i] = 0;
            mAttribute_CurrentlyEditing_PendingConfirm[i] = 0;
            mAttribute_Total[i] = mAttribute_ManuallyAdded[i];
        }
        mAttribute_PointsToSpend = 0;
    }

    //Resets just what's being edited in the attributes menu, does not reset anything else.
    public void attribute_ResetCurrentlyEditingPoints()
    {
        for (int i = 0; i < mAttribute_ManuallyAdded.Length; i++)
        {
            mAttribute_CurrentlyEditing_PendingConfirm[i] = 0;
        }
        attribute_RecalcPointsLeft();
    }

    public void attribute_RecalcTotals()
    {
        for (int i = 0; i < mAttribute_ManuallyAdded.Length; i++)
        {
            mAttribute_Total[i] = mAttribute_ManuallyAdded[i] + mAttribute_FoundByMap[i];
        }
    }

    /// <summary>
    /// Points available are five per level plus the new-game total, minus spent and pending points;
    /// e.g. level 3 with a new-game total of 10 and 20 spent and pending gives 15 + 10 - 20 = 5.
    /// </summary>
    public void attribute_RecalcPointsLeft()
    {
        mAttribute_PointsToSpend = (mLevel * 5) + cGameSettings.ATTRIBUTE_NEWGAMEVAL_TOTAL;
        for (int i = 0; i < mAttribute_ManuallyAdded.Length; i++)
        {
            mAttribute_PointsToSpend -= (mAttribute_ManuallyAdded[i] + mAttribute_CurrentlyEditing_PendingConfirm[i]);
        }
    }

    /// <summary>
    /// Totals must be recalculated before points left, and health comes before experience to next
    /// level.
    /// </summary>
    public void recalcAsCreature()
    {
        attribute_RecalcTotals();
        attribute_RecalcPointsLeft();

        mElementStats_Attack.reset();
        mElementStats_Defence.reset();

        mBuff_StealthValue = 0;
        mBuff_EXPGainMult = 1;
        mBuff_SkillEXPGainMult = 1;

        // Without a linked entity, the stored health is capped against the new maximum instead.
        if (mLinkedEntity != null)
        {
            mLinkedEntity.mStatTHP = cFormulaManagerTQ.calcTHP_CreatureParty(this);
            // Current health is capped if maximum health fell, and never raised when it grows.
            if (mLinkedEntity.mStatHP_ > mLinkedEntity.mStatTHP)
            {
                mLinkedEntity.mStatHP_ = mLinkedEntity.mStatTHP;
            }
        }
        else
        {
            float newTHP = cFormulaManagerTQ.calcTHP_CreatureParty(this);
            if (mStatHP_Stored > newTHP)
            {
                mStatHP_Stored = newTHP;
            }
        }

        mEXPTNL = cFormulaManagerTQ.calcEXPTNL_CreatureParty(this);

        // Combat power is the genetic value plus the entity data's level plus this creature's
        // level.
        mCombatPower_CalculatedTotal = mCombatPower_FromGenetics + mEntityData.mLevel + mLevel;
    }

    public void update(float deltaIn)
    {
        //Immortal after enter the level:
        if (mImmortalAfterRespawn > 0)
        {
            mImmortalAfterRespawn -= deltaIn;
        }
    }
}
