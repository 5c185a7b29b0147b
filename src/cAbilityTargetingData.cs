/*
 * getTargetEntities gathers candidates from the global entity array and from each unique prefab's
 * map presenters, passing each through consider. consider filters the candidate and gives it a
 * score. The lowest scores are then picked into the output array. The two working lists are
 * static, so every instance shares them, and each call clears them first.
 */
using System.Collections.Generic;

/// <summary>
/// Who an ability reaches: the caster alone, or up to mMaxTargets (-1 = all) enemies and/or
/// friendly players and party creatures within mRange tiles, nearest first.
/// </summary>
public class cAbilityTargetingData
{
	public bool mTarget_Self;
	public bool mTarget_Enemies;
	public bool mTarget_Friendly_Players;
	public bool mTarget_Friendly_Creatures;
	public bool mPrioritise_LowestHP;
	public int mMaxTargets;
	public int mNumberToShootAtFoundTarget;
	public float mDelayBetweenEachShotAtSameTarget;
	public bool mMustBeAlive;
	public bool mMustBeDead;
	public cStatusData mPrioritise_WithoutStatus;
	public bool mIgnoreRange;
	public int mIncludeSelfInFriendlies;
	public float mRange;

	/// <summary>
	/// Parallel lists: the score at index i belongs to the entity at index i, so both are always
	/// added to and removed from together.
	/// </summary>
	private static List<cEntity> mWorkingList = new List<cEntity>();
	private static List<float> mWorkingScore = new List<float>();

	public cAbilityTargetingData(bool targetSelfIn, bool targetEnemiesIn, bool targetFriendlyPlayersIn, bool targetFriendlyCreaturesIn, bool prioritiseLowestHPIn, int maxTargetsIn, int numberToShootAtFoundTargetIn, float delayBetweenEachShotAtSameTargetIn, bool mustBeAliveIn, bool mustBeDeadIn, cStatusData prioritiseWithoutStatusIn, bool ignoreRangeIn, int includeSelfInFriendliesIn, float rangeIn)
	{
		mTarget_Self = targetSelfIn;
		mTarget_Enemies = targetEnemiesIn;
		mTarget_Friendly_Players = targetFriendlyPlayersIn;
		mTarget_Friendly_Creatures = targetFriendlyCreaturesIn;
		mPrioritise_LowestHP = prioritiseLowestHPIn;
		mMaxTargets = maxTargetsIn;
		mNumberToShootAtFoundTarget = numberToShootAtFoundTargetIn;
		mDelayBetweenEachShotAtSameTarget = delayBetweenEachShotAtSameTargetIn;
		mMustBeAlive = mustBeAliveIn;
		mMustBeDead = mustBeDeadIn;
		mPrioritise_WithoutStatus = prioritiseWithoutStatusIn;
		mIgnoreRange = ignoreRangeIn;
		mIncludeSelfInFriendlies = includeSelfInFriendliesIn;
		mRange = rangeIn;
	}

	/// <summary>
	/// Fills entityArrayOut with the chosen targets, best first; null when none is found.
	/// </summary>
	public void getTargetEntities(ref cEntity[] entityArrayOut, cEntity sourceIn)
	{
		// Self targeting returns the caster alone and ignores every other flag and the range.
		if (mTarget_Self)
		{
			entityArrayOut = new cEntity[] { sourceIn };
			return;
		}
		mWorkingList.Clear();
		mWorkingScore.Clear();
		for (int i = 0; i < cEntity.mStaticArrayTotal; i++)
		{
			consider(cEntity.mStaticArray[i], sourceIn);
		}
		// An entity can be reached from both sources; consider's Contains check keeps it from
		// being listed twice.
		for (int j = 0; j < DBEntity.mUniquePrefabData_Total; j++)
		{
			cUniquePrefabData prefabData = DBEntity.mUniquePrefabData[j];
			if (prefabData == null || prefabData.mMapPresenter_Entity == null) { continue; }
			for (int k = 0; k < prefabData.mMapPresenterTotal; k++)
			{
				consider(prefabData.mMapPresenter_Entity[k], sourceIn);
			}
		}
		// A negative mMaxTargets takes every candidate. For example, with 5 candidates, a limit of
		// 3 gives 3 and -1 gives 5. A limit of 0, or no candidates, gives null.
		int total = (mMaxTargets < 0) ? mWorkingList.Count : System.Math.Min(mMaxTargets, mWorkingList.Count);
		if (total == 0)
		{
			entityArrayOut = null;
			return;
		}
		entityArrayOut = new cEntity[total];
		// Repeated lowest-score picking: each pass finds the minimum and removes it, so the next
		// pass finds the next best. For example, scores [4, 1, 9] with total 2 yield the entities
		// scored 1, then 4.
		for (int n = 0; n < total; n++)
		{
			int best = 0;
			for (int i = 1; i < mWorkingList.Count; i++)
			{
				// Strict less-than keeps the earlier entry on ties, so gathering order breaks
				// ties.
				if (mWorkingScore[i] < mWorkingScore[best]) { best = i; }
			}
			entityArrayOut[n] = mWorkingList[best];
			mWorkingList.RemoveAt(best);
			mWorkingScore.RemoveAt(best);
		}
	}

	private void consider(cEntity c, cEntity sourceIn)
	{
		if (c == null || !c.mIsActive || mWorkingList.Contains(c)) { return; }
		// Dead targeting needs both the dead flag and isOK(false); alive targeting needs
		// isOK(true).
		if (mMustBeDead && (!c.mIsDead || !c.isOK(false))) { return; }
		if (mMustBeAlive && !c.isOK(true)) { return; }
		// A range of 0 or less, like mIgnoreRange, skips the distance test entirely.
		if (!mIgnoreRange && mRange > 0f && !sourceIn.mMapPosition.isInRangeRadius(c.mMapPosition, mRange)) { return; }
		bool friendly = sourceIn.isFriendlyWith(c);
		if (c == sourceIn)
		{
			// The caster passes only when mIncludeSelfInFriendlies is nonzero and a friendly group
			// is targeted; the enemy flag never selects the caster.
			if (mIncludeSelfInFriendlies == 0 || !(mTarget_Friendly_Players || mTarget_Friendly_Creatures)) { return; }
		}
		else if (!((mTarget_Enemies && !friendly) || (mTarget_Friendly_Players && friendly && c.mPlayerData != null) || (mTarget_Friendly_Creatures && friendly && c.mCreaturePartyData != null)))
		{
			// Any other entity must be a targeted enemy, a friendly with player data, or a
			// friendly with creature party data.
			return;
		}
		// Lower scores win. In HP mode the score is current HP divided by total HP. Otherwise it
		// is the squared world distance; for example, an offset of (3, 4, 0) scores 25.
		float score = mPrioritise_LowestHP ? c.mStatHP_ / c.mStatTHP : (c.transform.position - sourceIn.transform.position).sqrMagnitude;
		// Entities already carrying the status move behind those without it but can still fill
		// leftover slots; for example, a score of 25 becomes 100025.
		if (mPrioritise_WithoutStatus != null && c.hasStatus(mPrioritise_WithoutStatus)) { score += 100000f; }
		mWorkingList.Add(c);
		mWorkingScore.Add(score);
	}
}
