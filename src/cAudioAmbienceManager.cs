using UnityEngine;

/// <summary>
/// Looping ambience (fire, rain...): each frame the map's sources add volume points per ambience type,
/// near ones more; at the end of the frame each loop takes the summed volume and the points restart.
/// Registers itself in Awake like the other scene managers.
/// </summary>
public class cAudioAmbienceManager : MonoBehaviour
{
	public static cAudioAmbienceManager mInstance = null;
	public static cAudioClipGroup[] mContinuousSFX = new cAudioClipGroup[0];
	public static float[] mVolumePoints = new float[0];

	public void Awake()
	{
		if (mInstance != null)
		{
			Destroy(this);
			return;
		}
		mInstance = this;
		DontDestroyOnLoad(this);
	}

	public virtual void init()
	{
	}

	public static void volumePoints_Add(int typeIn, float volumeIn, float multIn = 1f)
	{
		if (typeIn < 0 || typeIn >= mContinuousSFX.Length)
		{
			return;
		}
		if (mVolumePoints.Length != mContinuousSFX.Length)
		{
			mVolumePoints = new float[mContinuousSFX.Length];
		}
		mVolumePoints[typeIn] += volumeIn * multIn;
	}

	public static void volumePoints_Add(int typeIn, cMapPosition positionIn, float multIn = 1f)
	{
		volumePoints_Add(typeIn, cAudioSFX.getDistanceVolume(positionIn, cGameSettings.AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_AMBIENCE, cGameSettings.AUDIO_MAXHEARINGDISTANCE_UNITYUNITS_AMBIENCE_CALCMULT), multIn);
	}

	public void LateUpdate()
	{
		for (int i = 0; i < mContinuousSFX.Length; i++)
		{
			if (mContinuousSFX[i] != null && mContinuousSFX[i].mAudioSource_SFXOnly != null)
			{
				float points = i < mVolumePoints.Length ? mVolumePoints[i] : 0f;
				mContinuousSFX[i].mAudioSource_SFXOnly.volume = Mathf.Clamp01(points) * mContinuousSFX[i].mVolume * cGameSettings.AUDIO_VOLUMEMULT_SFX;
			}
		}
		System.Array.Clear(mVolumePoints, 0, mVolumePoints.Length);
	}

	public static void resetAllFromGameExit()
	{
		System.Array.Clear(mVolumePoints, 0, mVolumePoints.Length);
		for (int i = 0; i < mContinuousSFX.Length; i++)
		{
			if (mContinuousSFX[i] != null && mContinuousSFX[i].mAudioSource_SFXOnly != null)
			{
				mContinuousSFX[i].mAudioSource_SFXOnly.volume = 0f;
			}
		}
	}
}
