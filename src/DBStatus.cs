using UnityEngine;

/// <summary>
/// Static status table, filled in creation order by cr. mTotal counts the created entries.
/// </summary>
public class DBStatus
{
	public static cStatusData[] mData;
	public static int mTotal;
	public static DBStatus mInstance;
	public static cStatusData mStatusDataDefault_CreatureLeveledUp;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn) { if (mData == null) { mData = new cStatusData[sizeIn]; } }

	public static cStatusData getSafe(int indexIn)
	{
		if (indexIn >= 0 && indexIn < mTotal) { return mData[indexIn]; }
		return null;
	}

	/// <summary>
	/// baseTypeIn 0 runs actionPerTickIn each tick, 1 holds buffsIn for the duration. The language
	/// entry is taken at index mTotal; prefab and GUI icon share prefabNameIn.
	/// </summary>
	public static void cr(ref cStatusData refIn, cLanguageContainer[] languageArrayIn, int baseTypeIn, int numberOfTicksIn, float tickDurationIn, cAction actionPerTickIn, cBuff[] buffsIn, bool isBeneficialIn, string resourcePathIn, string prefabNameIn, byte emissionTypeIn, float entityAlphaModIn, float miscValueMaxIn, int maxParticlesIn, bool isPermanentIn, float strengthMult_MaxIn)
	{
		refIn = new cStatusData();
		mData[mTotal] = refIn;
		refIn.mIndexInDatabase = mTotal;
		refIn.mLanguage = languageArrayIn[mTotal];
		refIn.mBaseType = baseTypeIn;
		refIn.mTick_Total_Base = numberOfTicksIn;
		refIn.mTick_Duration_Base = tickDurationIn;
		refIn.mActionPerTick = actionPerTickIn;
		refIn.mBuffs = buffsIn;
		refIn.mIsBeneficial = isBeneficialIn;
		refIn.mEmissionType = emissionTypeIn;
		refIn.mEntityAlphaMod = entityAlphaModIn;
		refIn.mMiscValueMax = miscValueMaxIn;
		refIn.mMaxParticles = maxParticlesIn;
		refIn.mIsPermanent_RemovedOnly = isPermanentIn;
		refIn.mStrengthMult_Max = strengthMult_MaxIn;
		refIn.mPrefab = cSpawnManager.loadPrefab(prefabNameIn, cSpawnManager.mAssetBundleStatusEffects, ref resourcePathIn);
		if (cGameSettings.mSpriteAtlas_StatusIcons != null)
		{
			refIn.mGUISprite = cGameSettings.mSpriteAtlas_StatusIcons.GetSprite(prefabNameIn);
		}
		mTotal++;
	}
}
