/*
 * Holds one player's fishing session state, which the fishing manager reads and writes as it moves
 * mCurrentState through its states. resetForNewGame returns the fields to their start values and
 * hides the lure without destroying it. getLureGameObject creates the lure from a prefab on first
 * request, keeps it across scene loads, links it back to this data and leaves it inactive until
 * the caller shows it. hasActiveLureGameObject reports the lure only while it is active.
 */
using UnityEngine;

/// <summary>
/// One player's fishing session: the cast, the wait for a bite and the catch minigame. cFishingGameManager
/// drives it through mCurrentState; the lure object is spawned once and reused.
/// </summary>
public class cFishingGameData
{
	public cPlayerData mLinkedPlayerData;
	public int mCurrentState;
	public Vector2 mCurrentDirection;
	public bool mInput_HasRecievedFreshClickThisState;
	public float mCompleted_TimeLeftTillEnd;
	public bool mCompleted_TimeLeftTillEnd_DoneSFX;

	public float mMinigame_FishingSkill_Mult_0to1;
	public bool mMinigame_IsReeling;
	/// <summary>
	/// Casting power runs 0..1. The lure turns it into 2 + 8·power tiles of cast distance, so 0.5
	/// aims 6 tiles out.
	/// </summary>
	public cPercChanger mMinigame_PercChanger_CastingPower = new cPercChanger(0f, 1f);
	public float mMinigame_DoingCast_TimeLeft;
	public float mMinigame_DoingCast_TimeLeft_OutOf;
	public float mMinigame_WaitingForBite_TimeSinceLastReel;
	public float mMinigame_LureBit_TimeLeftSinceBit;

	public cFishingAreaData mMinigame_Catching_CurrentFishingArea;
	public cItemData mMinigame_Catching_FishItemData;
	public float mMinigame_Catching_FishRarity_EXPRewardMult;
	public float mMinigame_Catching_FishSizeMult_0To1;
	public float mMinigame_Catching_FishSize_FinalSizeInCM;
	public float mMinigame_Catching_CurrentDifficulty_0To1;
	public float mMinigame_Catching_MaxDistanceFromPlayer;
	public float mMinigame_Catching_DistanceFromPlayer;
	public float mMinigame_Catching_ReelSpeed = 1f;
	public float mMinigame_Catching_FishSpeed = 1f;
	public int mMinigame_Catching_FishState;
	public float mMinigame_Catching_FishStamina;
	public float mMinigame_Catching_LineHP;
	public cPercChanger mMinigame_Catching_PercChanger_FishVelocityRandom = new cPercChanger(0f, 1f);
	public cPercChanger mMinigame_Catching_PercChanger_FishHeight_Random = new cPercChanger(0f, 1f);
	public cPercChanger mMinigame_Catching_PercChanger_FishRotation_Random = new cPercChanger(0f, 1f);
	public cPercChanger mMinigame_Catching_PercChanger_FishHorizontal_Random = new cPercChanger(0f, 1f);
	public cPercChanger mMinigame_Catching_PercChanger_FishDirectionScaleX = new cPercChanger(1f, 1f);

	private cFishingGameLure mLure;

	public cFishingGameData(cPlayerData playerDataIn)
	{
		mLinkedPlayerData = playerDataIn;
	}

	public bool isActive()
	{
		return mCurrentState != cFishingGameManager.STATE_INACTIVE;
	}

	/// <summary>
	/// Back to no session; the lure object is kept for the next cast.
	/// </summary>
	public void resetForNewGame()
	{
		// Fields not set here keep their last session's values until set again, among them the
		// skill mult, the total cast time, fish size, difficulty and the random perc changers.
		mCurrentState = cFishingGameManager.STATE_INACTIVE;
		mCurrentDirection = Vector2.zero;
		mInput_HasRecievedFreshClickThisState = false;
		mCompleted_TimeLeftTillEnd = 0f;
		mCompleted_TimeLeftTillEnd_DoneSFX = false;
		mMinigame_IsReeling = false;
		mMinigame_PercChanger_CastingPower.setCurrentAndTarget_AsSame(0f);
		mMinigame_DoingCast_TimeLeft = 0f;
		mMinigame_WaitingForBite_TimeSinceLastReel = 0f;
		mMinigame_LureBit_TimeLeftSinceBit = 0f;
		mMinigame_Catching_CurrentFishingArea = null;
		mMinigame_Catching_FishItemData = null;
		mMinigame_Catching_DistanceFromPlayer = 0f;
		mMinigame_Catching_ReelSpeed = 1f;
		mMinigame_Catching_FishSpeed = 1f;
		mMinigame_Catching_FishState = cFishingGameManager.FISHSTATE_SWIMMING_AWAY;
		mMinigame_Catching_FishStamina = 1f;
		mMinigame_Catching_LineHP = 1f;
		mMinigame_Catching_PercChanger_FishDirectionScaleX.setCurrentAndTarget_AsSame(1f);
		if (mLure != null) { mLure.setActive(false); }
	}

	public cFishingGameLure getLureGameObject()
	{
		if (mLure == null)
		{
			// Created once per data object. DontDestroyOnLoad keeps it alive across scene changes
			// rather than for one scene.
			GameObject g = (GameObject)Object.Instantiate(cSpawnManager.mPrefab_FishingLureObject);
			Object.DontDestroyOnLoad(g);
			mLure = g.GetComponent<cFishingGameLure>();
			// Adds the component when the prefab lacks one, so a lure is returned whenever the
			// instantiate succeeds.
			if (mLure == null) { mLure = g.AddComponent<cFishingGameLure>(); }
			mLure.mLinkedFishingGameData = this;
			mLure.setActive(false);
		}
		return mLure;
	}

	public bool hasActiveLureGameObject(out GameObject lureOut)
	{
		// lureOut is null unless the lure exists and its own active flag is on.
		lureOut = (mLure != null && mLure.gameObject.activeSelf) ? mLure.gameObject : null;
		return lureOut != null;
	}
}
