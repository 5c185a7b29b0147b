using UnityEngine;

/// <summary>
/// A named group of clips under Resources/Audio, one of which is picked at random each time the group
/// plays: sound effects (name + variant number when there are several) or music tracks with their own
/// volumes and an optional gap-filler group played between them.
/// </summary>
public class cAudioClipGroup
{
	public const string PATH_SFX = "Audio/SFX/";
	public const string PATH_MUSIC = "Audio/Music/";

	public string mName = "";
	public float mVolume = 1f;
	public int mVariants = 0;
	public int mAssetBundleIndex = -1;
	public bool mIsContinuous = false;
	public float mPitch = 1f;
	public int mMaxPlayingAtOnce = -1;
	public AudioSource mAudioSource_SFXOnly;
	public int mLastVariant = -1;

	public string[] mMusic_Names;
	public float[] mMusic_Volumes;
	public int mMusic_Total = 0;
	public cAudioClipGroup mMusic_GapFiller;
	public int mMusic_GapFillerAmount = 0;

	public cAudioClipGroup sfx_Set(string nameIn, float volumeIn, int variantsIn, int assetBundleIndexIn = -1, bool isContinuousIn = false, float pitchIn = 1f, int maxPlayingAtOnceIn = -1)
	{
		mName = nameIn;
		mVolume = volumeIn;
		mVariants = variantsIn;
		mAssetBundleIndex = assetBundleIndexIn;
		mIsContinuous = isContinuousIn;
		mPitch = pitchIn;
		mMaxPlayingAtOnce = maxPlayingAtOnceIn;
		// Looping sounds own a source that stays playing; their volume is what is heard.
		if (mIsContinuous && mAudioSource_SFXOnly == null)
		{
			GameObject go = new GameObject("audio_" + nameIn);
			Object.DontDestroyOnLoad(go);
			mAudioSource_SFXOnly = go.AddComponent<AudioSource>();
			mAudioSource_SFXOnly.clip = getClip_Random();
			mAudioSource_SFXOnly.loop = true;
			mAudioSource_SFXOnly.pitch = mPitch;
			mAudioSource_SFXOnly.volume = 0f;
			mAudioSource_SFXOnly.Play();
		}
		return this;
	}

	public cAudioClipGroup setAssetBundle(int assetBundleIndexIn)
	{
		mAssetBundleIndex = assetBundleIndexIn;
		return this;
	}

	public cAudioClipGroup music_SetSize(int sizeIn)
	{
		mMusic_Names = new string[sizeIn];
		mMusic_Volumes = new float[sizeIn];
		mMusic_Total = 0;
		return this;
	}

	public cAudioClipGroup music_SetGapFillerMusic(cAudioClipGroup gapFillerIn, int amountIn)
	{
		mMusic_GapFiller = gapFillerIn;
		mMusic_GapFillerAmount = amountIn;
		return this;
	}

	public void music_Add(string nameIn, float volumeIn)
	{
		mMusic_Names[mMusic_Total] = nameIn;
		mMusic_Volumes[mMusic_Total] = volumeIn;
		mMusic_Total++;
	}

	public bool isEmpty()
	{
		return mVariants <= 0 && mMusic_Total <= 0;
	}

	/// <summary>
	/// A random variant, not the one played last when there are several.
	/// </summary>
	public int getVariant_Random()
	{
		int total = mMusic_Total > 0 ? mMusic_Total : mVariants;
		int v = cUtil.randomInt(total);
		if (total > 1 && v == mLastVariant)
		{
			v = (v + 1) % total;
		}
		mLastVariant = v;
		return v;
	}

	public string getFileName(int variantIn)
	{
		if (mMusic_Total > 0)
		{
			return mMusic_Names[variantIn];
		}
		return mVariants > 1 ? mName + (variantIn + 1) : mName;
	}

	public AudioClip getClip(int variantIn)
	{
		string path = mMusic_Total > 0 ? PATH_MUSIC : PATH_SFX;
		return cSpawnManager.loadAudioClip(getFileName(variantIn), null, ref path);
	}

	public AudioClip getClip_Random()
	{
		return isEmpty() ? null : getClip(getVariant_Random());
	}
}
