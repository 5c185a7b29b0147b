using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays one-shot sound effects. Each sound playing is kept (group, clip, volume, end time) until its
/// clip has run; a group with a limit plays no more copies at once than that.
/// </summary>
public class cAudioSFX
{
	public static bool mHasBeenInit = false;
	public static List<cAudioSFX> mPlaying = new List<cAudioSFX>();

	public cAudioClipGroup mGroup;
	public AudioClip mClip;
	public float mVolume;
	public float mEndTime;

	public static cAudioSFX play(cAudioClipGroup groupIn, float volumeMultIn = 1f)
	{
		if (groupIn == null || groupIn.isEmpty() || volumeMultIn <= 0f)
		{
			return null;
		}
		float now = Time.realtimeSinceStartup;
		int sameGroup = 0;
		for (int i = mPlaying.Count - 1; i >= 0; i--)
		{
			if (mPlaying[i].mEndTime <= now) mPlaying.RemoveAt(i);
			else if (mPlaying[i].mGroup == groupIn) sameGroup++;
		}
		if (groupIn.mMaxPlayingAtOnce > 0 && sameGroup >= groupIn.mMaxPlayingAtOnce)
		{
			return null;
		}
		cAudioSFX s = new cAudioSFX();
		s.mGroup = groupIn;
		s.mClip = groupIn.getClip_Random();
		s.mVolume = groupIn.mVolume * volumeMultIn * cGameSettings.AUDIO_VOLUMEMULT_SFX;
		s.mEndTime = now + (s.mClip != null ? s.mClip.length / Mathf.Max(0.01f, groupIn.mPitch) : 0f);
		mPlaying.Add(s);
		return s;
	}

	public static cAudioSFX playFromDistance(cAudioClipGroup groupIn, cMapPosition positionIn, float volumeMultIn = 1f)
	{
		return play(groupIn, volumeMultIn * getDistanceVolume(positionIn, cGameSettings.AUDIO_MAXHEARINGDISTANCE_UNITYUNITS));
	}

	public static cAudioSFX playFromDistance_OnlyIfVeryNear(cAudioClipGroup groupIn, cMapPosition positionIn, float volumeMultIn = 1f)
	{
		return play(groupIn, volumeMultIn * getDistanceVolume(positionIn, cGameSettings.AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_VERYNEAR));
	}

	/// <summary>
	/// 1 at the listener (the camera), falling to 0 at the hearing distance; squared distances are
	/// compared, so no square root is taken.
	/// </summary>
	public static float getDistanceVolume(cMapPosition positionIn, float maxDistanceIn, float calcMultIn = cGameSettings.AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_CALCMULT)
	{
		if (positionIn == null || cCamera.mMapPosition == null)
		{
			return 1f;
		}
		float max = maxDistanceIn * maxDistanceIn * calcMultIn;
		return Mathf.Clamp(1f - positionIn.calcDistance_NOSQUAREROOT(cCamera.mMapPosition) / max, 0f, 1f);
	}
}
