/*
 * Tracks a countdown of enemy kills that, on reaching zero, turns a randomly chosen enemy
 * placeholder into a mini-boss with boosted HP. Killing that mini-boss requests a special item
 * drop and restarts the countdown, with shorter ranges in roguelike mode. The countdown, the
 * active flag and the chosen position are static, and are written to and read from the game save
 * in that order. The position is stored as a fraction of the placeholder array rather than as a
 * reference.
 */
using System.IO;
using UnityEngine;

public class cRandomMiniBoss
{
	public static void resetToEmpty_ForNewGame()
	{
		if (cGameSettings.MODE_ROGUELIKE)
		{
			// Roguelike games start with a countdown from cUtil.randomInt(0, 20), so a mini-boss
			// can appear almost at once; later resets in roguelike use 20 to 50.
			cRandomMiniBoss.mCountdownToSpawningMiniboss = cUtil.randomInt(0, 20 );
		}
		else
		{
			cRandomMiniBoss.mCountdownToSpawningMiniboss = cUtil.randomInt(70, 150);
		}
        cRandomMiniBoss.mGeneratedMiniBoss_Active = false;
		cRandomMiniBoss.mGeneratedMiniBoss_PlaceholderIndex = -1f;
	}

	public static void resetCounter()
	{
		if (cGameSettings.MODE_ROGUELIKE)
		{
			cRandomMiniBoss.mCountdownToSpawningMiniboss = cUtil.randomInt(20, 50);
		}
		else
		{
			cRandomMiniBoss.mCountdownToSpawningMiniboss = cUtil.randomInt(70, 150);
		}
	}

	/// <summary>
	/// Kills of the current mini-boss end it and restart the countdown. While a mini-boss is
	/// active, other kills do not count down. With CHEAT_IMMORTAL each counted kill triggers a
	/// spawn.
	/// </summary>
	public static void notify_EnemyKilled(cEntity deadEntity, cEntity killerEntity)
	{
		if (deadEntity != null && deadEntity.mLinkedPlaceholder != null && deadEntity.mLinkedPlaceholder.mIsRandomMiniBoss)
		{
			cRandomSpecialItemDrop.spawn_Request(deadEntity, killerEntity);
			cRandomMiniBoss.resetCounter();
			cRandomMiniBoss.mGeneratedMiniBoss_Active = false;
			return;
		}
		if (cRandomMiniBoss.mGeneratedMiniBoss_Active)
		{
			return;
		}
		cRandomMiniBoss.mCountdownToSpawningMiniboss--;
		if (cGameSettings.CHEAT_IMMORTAL)
		{
			cRandomMiniBoss.mCountdownToSpawningMiniboss = 0;
		}
		if (cRandomMiniBoss.mCountdownToSpawningMiniboss <= 0)
		{
			cRandomMiniBoss.mGeneratedMiniBoss_Active = true;
			// The random fraction is kept instead of an index so it can be scaled to whatever the
			// placeholder count is when a spawn is requested.
			cRandomMiniBoss.mGeneratedMiniBoss_PlaceholderIndex = cUtil.randomFloat(0f, 1f);
			cRandomMiniBoss.spawn_MiniBoss_Request();
		}
	}

	private static bool isPlaceholderValidCandidateForMiniBoss(cEntityPlaceholder p)
	{
		return p != null && !p.mSummon_IsASummon && p.mLegitimateKill && p.mCharacterData == null && p.mLinkedEntity == null && p.mCurrentState == 1 && (p.mEntityData.mAIType == 100 || p.mEntityData.mAIType == 101) && (p.mEntityData.mHuntingJournal_IncludedInHuntingJournal && p.mEntityData.mCreature_CaptureDefence != 0f);
	}

	public static void spawn_MiniBoss_Request()
	{
		if (cEntityPlaceholder.mStaticArrayTotal < 1 || !cRandomMiniBoss.mGeneratedMiniBoss_Active)
		{
			return;
		}
		// The fraction is scaled to an array position and clamped. For example, 0.5 with 30
		// placeholders gives index 15, and -1 would clamp to 0.
		cEntityPlaceholder candidate = cEntityPlaceholder.mStaticArray[Mathf.Clamp((int)(cRandomMiniBoss.mGeneratedMiniBoss_PlaceholderIndex * (float)cEntityPlaceholder.mStaticArrayTotal), 0, cEntityPlaceholder.mStaticArrayTotal - 1)];
		if (!cRandomMiniBoss.isPlaceholderValidCandidateForMiniBoss(candidate))
		{
			candidate = null;
			// If the chosen placeholder does not qualify, up to 10 random placeholders are tried.
			// When none qualifies, nothing is promoted but the active flag stays set.
			for (int i = 0; i < 10; i++)
			{
				candidate = cEntityPlaceholder.mStaticArray[cUtil.randomInt(0, cEntityPlaceholder.mStaticArrayTotal)];
				if (cRandomMiniBoss.isPlaceholderValidCandidateForMiniBoss(candidate))
				{
					break;
				}
				candidate = null;
			}
		}
		if (candidate != null)
		{
			cRandomMiniBoss.spawn_MiniBoss_PromoteEntityPlaceholder(candidate);
		}
	}

	private static void spawn_MiniBoss_PromoteEntityPlaceholder(cEntityPlaceholder p)
	{
		if (p == null)
		{
			return;
		}
		cUtil.log(cTextCol.gold("MiniBoss spawned! Location= " + p.mMapPosition.toString()));
		p.mIsRandomMiniBoss = true;
		p.mCurrentHP = cFormulaManagerTQ.calcTHP_Enemy_RandomMiniBoss(p);
	}

	public static void toSaveString(BinaryWriter writer)
	{
		writer.Write(cRandomMiniBoss.mCountdownToSpawningMiniboss);
		writer.Write(cRandomMiniBoss.mGeneratedMiniBoss_Active);
		writer.Write(cRandomMiniBoss.mGeneratedMiniBoss_PlaceholderIndex);
	}

	/// <summary>
	/// Reads the three fields in the order toSaveString writes them, and returns false instead of
	/// throwing if the stream cannot supply them.
	/// </summary>
	public static bool parseFromSaveString_(BinaryReader reader)
	{
		try
		{
			cRandomMiniBoss.mCountdownToSpawningMiniboss = reader.ReadInt32();
			cRandomMiniBoss.mGeneratedMiniBoss_Active = reader.ReadBoolean();
			cRandomMiniBoss.mGeneratedMiniBoss_PlaceholderIndex = reader.ReadSingle();
		}
		catch
		{
			return false;
		}
		return true;
	}

	public static int mCountdownToSpawningMiniboss = 40;

	public static bool mGeneratedMiniBoss_Active = false;

	public static float mGeneratedMiniBoss_PlaceholderIndex = -1f;

	private const int MINIMUM_ENTITY_ON_MAP_SIZE = 1;
}
