using UnityEngine;

/// <summary>
/// Background music: the map's default group or a region's override, title, card game, boss and death
/// music. Keeps which group and track is playing, the fade (requested target, moving at a speed) and the
/// volume heard, from the track's volume, cGameSettings.AUDIO_VOLUMEMULT_MUSIC and the fade.
/// </summary>
public class cAudioMusic
{
	public static bool mHasBeenInit = false;
	public static bool mDeath_HasJustPlayedDeathMusic_IgnoreAllRequestsUntilCleared_ = false;
	public static bool mBoss_HasJustPlayedBossMusic_IgnoreAllRequestsUntilCleared_ = false;

	public static cAudioClipGroup mDefaultMapOrLevelMusic = null;
	public static cAudioClipGroup mOverrideMusic = null;
	public static cAudioClipGroup mCurrentMusic = null;
	public static int mCurrentTrack = -1;
	public static float mVolume = 0f;

	private static float mFade = 1f;
	private static float mFadeTarget = 1f;
	private static float mFadeSpeed = cGameSettings.AUDIO_MUSIC_FADESPEEDBASE;
	private static float mFadeLastTime = 0f;

	public static void play(cAudioClipGroup groupIn)
	{
		fade_Sync();
		if (groupIn == null || groupIn.mMusic_Total <= 0)
		{
			mCurrentMusic = null;
			mCurrentTrack = -1;
		}
		else if (groupIn != mCurrentMusic)
		{
			mCurrentMusic = groupIn;
			mCurrentTrack = groupIn.getVariant_Random();
		}
		mFade = mFadeTarget = 1f;
		syncVolume();
	}

	public static void playTitleMusic()
	{
		play(cAudioMusicTQ.mMusic_Title);
	}

	public static void playCardGameMusic()
	{
		play(cAudioMusicTQ.mMusic_Card);
	}

	public static void playDeathMusic()
	{
		play(cAudioMusicTQ.mMusic_Death);
		mDeath_HasJustPlayedDeathMusic_IgnoreAllRequestsUntilCleared_ = true;
	}

	public static bool isIgnoringRequests()
	{
		return mDeath_HasJustPlayedDeathMusic_IgnoreAllRequestsUntilCleared_ || mBoss_HasJustPlayedBossMusic_IgnoreAllRequestsUntilCleared_;
	}

	public static void clearAndSetDefaultMapOrLevelMusic(cAudioClipGroup musicIn)
	{
		mDefaultMapOrLevelMusic = musicIn;
		mOverrideMusic = null;
	}

	public static void playDefaultOrRequestedMusicNowFromMapLoad()
	{
		if (isIgnoringRequests())
		{
			return;
		}
		play(mOverrideMusic != null ? mOverrideMusic : mDefaultMapOrLevelMusic);
	}

	/// <summary>
	/// A region's music; the same request again changes nothing.
	/// </summary>
	public static void overrideRequest(cAudioClipGroup musicIn, bool playNowIn)
	{
		if (isIgnoringRequests() || musicIn == mOverrideMusic)
		{
			return;
		}
		mOverrideMusic = musicIn;
		if (playNowIn || mCurrentMusic != musicIn)
		{
			play(musicIn);
		}
	}

	public static void overrideRequest_Default()
	{
		if (isIgnoringRequests() || mOverrideMusic == null)
		{
			return;
		}
		mOverrideMusic = null;
		play(mDefaultMapOrLevelMusic);
	}

	public static void fade_RequestFadeToSilent(bool immediately = false, float speedMultIn = 1f)
	{
		fade_Request(0f, immediately, speedMultIn);
	}

	public static void fade_RequestFadeToMax()
	{
		fade_Request(1f, false, 1f);
	}

	private static void fade_Request(float targetIn, bool immediately, float speedMultIn)
	{
		fade_Sync();
		mFadeTarget = targetIn;
		mFadeSpeed = cGameSettings.AUDIO_MUSIC_FADESPEEDBASE * speedMultIn;
		if (immediately)
		{
			mFade = targetIn;
		}
		syncVolume();
	}

	/// <summary>
	/// Moves the fade towards its target by the time passed since it was last looked at.
	/// </summary>
	public static float fade_Sync()
	{
		float now = Time.realtimeSinceStartup;
		mFade = Mathf.MoveTowards(mFade, mFadeTarget, (now - mFadeLastTime) * mFadeSpeed);
		mFadeLastTime = now;
		return mFade;
	}

	public static void syncVolume()
	{
		float trackVolume = (mCurrentMusic != null && mCurrentTrack >= 0) ? mCurrentMusic.mMusic_Volumes[mCurrentTrack] : 0f;
		mVolume = trackVolume * cGameSettings.AUDIO_VOLUMEMULT_MUSIC * fade_Sync();
	}
}
