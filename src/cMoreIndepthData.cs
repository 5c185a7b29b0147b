/*
 * Plain data holder for an entity's extended stats: resource pools, positions, level and
 * experience, attribute points, element stats, AI settings and buff multipliers. Each pool
 * defaults to 100 and the experience multipliers default to 1.0.
 */
using UnityEngine;

public class cMoreIndepthData
{
    public cEntity mLinkedEntity;

    public float mStatMP = 100;
    public float mStatTMP = 100;
    public float mStatSP = 100;
    public float mStatTSP = 100;

    public cMapPosition mSpawnPosition = new cMapPosition(0, 0, 0);
    public cMapPosition mLastKnownSafePosition = new cMapPosition(0, 0, 0);

    public cMapPosition mAutoMovePosition_StoredForBackup;

    public bool mSpecialPower_IsActive;

    public int mLevel;
    public float mEXP;
    public float mEXPTNL = 1;

    public int mAttribute_PointsToSpend;
    /// <summary>
    /// Each attribute array holds five entries, so any attribute index used with them must lie
    /// between 0 and 4.
    /// </summary>
    public int[] mAttribute_ManuallyAdded = new int[5];
    public int[] mAttribute_FoundByMap = new int[5];
    public int[] mAttribute_CurrentlyEditing_PendingConfirm = new int[5];
    public int[] mAttribute_Total = new int[5];

    public cElementStats mElementStats_Attack = new cElementStats(null, null);
    public cElementStats mElementStats_Defence = new cElementStats(null, null);

    public int mAI_CompanionAIType = 800;
    public float mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget = 2.0f;

    public float mImmortalAfterRespawn;
    public float mBuff_StealthValue;
    public float mBuff_EXPGainMult = 1.0f;
    public float mBuff_SkillEXPGainMult = 1.0f;
}
