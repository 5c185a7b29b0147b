/// <summary>
/// Turns the pause state and slow motion into time multipliers for player, generic and spine
/// animation timing. Pause reasons are flags in mPauseConditions; setPauseCondition works out from
/// them whether the game is paused overall, and syncTimers writes the multipliers from that and the
/// slow-motion values. updateManual counts slow motion down and restores normal speed when it ends.
/// init must run first to set which conditions also pause spine animation.
/// </summary>
public class cGameTimer
{
	public static float mTimerMult_Player = 1.0f;
	public static float mTimerMult_Generic = 1.0f;

	public static float mTimerMult_Player_SpineAnim = 1.0f;
	public static float mTimerMult_Generic_SpineAnim = 1.0f;

	public static bool mIsPausedOverall = false;
	public static bool mIsPausedOverall_SpineAnimPausedToo = false;

	private static float mSlowMo_MultPlayer = 1.0f;
	private static float mSlowMo_MultGeneric = 1.0f;
	private static float mSlowMo_TimeLeft = 0f;

	public static int PAUSECONDITION_GUI_OPTIONSOPEN = 0;
	public static int PAUSECONDITION_GUI_FULLMAPOPEN = 1;
	public static int PAUSECONDITION_GUI_DIALOGUEOPEN = 2;
	public static int PAUSECONDITION_GUI_MESSAGEOPEN = 3;
	public static int PAUSECONDITION_GUI_LITERATUREOPEN = 4;
	public static int PAUSECONDITION_SUPER_MESAGE = 5;
	public static int PAUSECONDITION_APPSTATE_GOBACKTOMAINMENU = 6;
	public static int PAUSECONDITION_MAPLOADING = 7;
	public static int PAUSECONDITION_PLATFORM_APPFOCUS = 8;
	public static int PAUSECONDITION_GUI_APPEARANCEDITOPEN = 9;
	public static int PAUSECONDITION_GUI_JOYPADASSIGN_OPEN = 10;
	public static int PAUSECONDITION_PLAYINGCARDGAME = 11;
	public static int PAUSECONDITION_REWARDS_WINDOW = 12;
	public static int PAUSECONDITION_GUI_CONTROLLER_REMAPPING = 13;

	/// <summary>
	/// Gives room for 30 conditions, of which 0 to 13 have named constants.
	/// </summary>
	private static int MAX_PAUSE_CONDITIONS = 30;
	public static bool[] mPauseConditions = new bool[MAX_PAUSE_CONDITIONS];
	public static bool[] mPauseConditions_PauseSpineToo = new bool[MAX_PAUSE_CONDITIONS];

	public static void init()
	{
		for (int i = 0; i < mPauseConditions.Length; i++)
		{
			mPauseConditions[i] = false;
			// Every condition pauses spine animation except an open dialogue, which is set back
			// below.
			mPauseConditions_PauseSpineToo[i] = true;
		}

		mPauseConditions_PauseSpineToo[PAUSECONDITION_GUI_DIALOGUEOPEN] = false;
	}

	public static void resetForNewGame()
	{
	}

	public static void setPausedOverall(bool valIn, bool pauseSpineToo)
	{
		mIsPausedOverall = valIn;
		mIsPausedOverall_SpineAnimPausedToo = pauseSpineToo;

		syncTimers();
	}

	/// <summary>
	/// True only when paused overall and some condition other than the one given is set; -1 matches
	/// no index, so any set condition counts.
	/// </summary>
	public static bool isPaused_Except(int pauseConditionIn)
	{
		if (!mIsPausedOverall)
			return false;

		for (int i = 0; i < mPauseConditions.Length; i++)
		{
			if (i == pauseConditionIn)
				continue;

			if (mPauseConditions[i] == true)
				return true;
		}

		return false;
	}

	/// <summary>
	/// A request made during running slow motion is refused rather than extending or replacing it.
	/// </summary>
	public static bool setSlowMo(float slowMo_Generic, float slowMo_Player, float durationIn, bool playSFX = true)
	{
		if (mSlowMo_TimeLeft > 0f)
			return false;

		mSlowMo_MultPlayer = slowMo_Player;
		mSlowMo_MultGeneric = slowMo_Generic;
		mSlowMo_TimeLeft = durationIn;
		cCamera.zoom_RequestSlowMo(1f);

		if (playSFX)
			cAudioSFX.play(cAudioSFXTQ.sSlowMo_Start);
		syncTimers();
		return true;
	}

	/// <summary>
	/// Checks only the generic multiplier, so slow motion that slows only the player reports false.
	/// </summary>
	public static bool isSlowMoActive()
	{
		return mSlowMo_MultGeneric < 1f;
	}



	private static void syncTimers()
	{
		// While paused, gameplay multipliers drop to zero, while spine multipliers drop only if
		// the pause asked for spine too.
		if (mIsPausedOverall)
		{
			mTimerMult_Generic = 0f;
			mTimerMult_Player = 0f;

			if (mIsPausedOverall_SpineAnimPausedToo)
			{
				mTimerMult_Player_SpineAnim = 0f;
				mTimerMult_Generic_SpineAnim = 0f;
			}
			else
			{
				// Each spine multiplier keeps its own slow-mo value.
				mTimerMult_Player_SpineAnim = mSlowMo_MultPlayer;
				mTimerMult_Generic_SpineAnim = mSlowMo_MultGeneric;
			}
		}
		else
		{
			mTimerMult_Generic = mSlowMo_MultGeneric;
			mTimerMult_Player = mSlowMo_MultPlayer;

			mTimerMult_Player_SpineAnim = mSlowMo_MultPlayer;
			mTimerMult_Generic_SpineAnim = mSlowMo_MultGeneric;
		}
	}

	public static void setPauseCondition(int pauseConditionIn, bool valIn)
	{
		mPauseConditions[pauseConditionIn] = valIn;

		bool keepTracking_changed = false;
		bool keepTracking_pausedToo = false;
		// The loop stops at the lowest-index set condition, and that condition alone decides the
		// spine pause. Example: dialogue (2, no spine pause) and super message (5) both set gives
		// pausedToo false, so spine keeps running.
		for (int i = 0; i < mPauseConditions.Length; i++)
		{
			if (mPauseConditions[i] == true)
			{
				keepTracking_changed = true;
				if (mPauseConditions_PauseSpineToo[i] == false)
					break;
				else
				{
					keepTracking_pausedToo = true;
					break;
				}
			}
		}

		// Multipliers are re-synced only when the overall pause flips. Example: already paused by
		// dialogue, then setting condition 5 leaves the spine animation running.
		if (keepTracking_changed != mIsPausedOverall)
		{
			setPausedOverall(keepTracking_changed, keepTracking_pausedToo);
		}
	}

	public static void updateManual()
	{
		// The slow-motion countdown freezes while paused.
		if (mIsPausedOverall)
		{
			return;
		}

		if (mSlowMo_TimeLeft > 0f)
		{
			mSlowMo_TimeLeft -= UnityEngine.Time.deltaTime;
			// At expiry both multipliers return to 1 and the end sound plays; syncTimers runs on
			// every unpaused frame while slow motion lasts.
			if (mSlowMo_TimeLeft <= 0f)
			{
				mSlowMo_MultPlayer = 1f;
				mSlowMo_MultGeneric = 1f;
				mSlowMo_TimeLeft = 0f;
				cAudioSFX.play(cAudioSFXTQ.sSlowMo_End);
			}
			syncTimers();
		}

	}
}
