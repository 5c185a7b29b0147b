/*
 * Shared description of a status effect, used by every cStatus of that kind, that also owns the
 * pool of particle objects spawned from its prefab.
 */
using UnityEngine;

public class cStatusData
{
    public cLanguageContainer mLanguage;
    public int mIndexInDatabase;
    public int mBaseType;
    public float mTick_Duration_Base;
    public float mTick_Total_Base;
    public cAction mActionPerTick;
    public cBuff[] mBuffs;
    public Sprite mGUISprite;
    public GameObject mPrefab;
    public Vector2 mPrefab_InitialOffset;

    public bool mIsBeneficial;
    public bool mIsPermanent_RemovedOnly;
    /// <summary>
    /// Read by cStatusGameObject: 0 plays from activation on, 1 plays once per tick, and 2 emits a
    /// burst per tick sized from the status's misc value.
    /// </summary>
    public byte mEmissionType;
    public bool mUseSpellMultFromBuild = true;
    public float mStrengthMult_Max = -1f;

    public float mEntityAlphaMod;      //this is a preset... user can also use his own value
    public float mMiscValueMax = 10f;
    public int mMaxParticles = 1;

    public int mGameObjectTotal;
    public cStatusGameObject[] mStatusGameObjectContainer = new cStatusGameObject[5];
    /// <summary>
    /// Returns null when there is no prefab. Otherwise it reuses the first inactive pooled object,
    /// or grows the pool by 10 slots when full and instantiates a new one; the object stays marked
    /// inactive until the caller activates it.
    /// </summary>
    public cStatusGameObject findFreeStatusGameObject()
    {
        if (mPrefab == null)
        {
            return null;
        }

        for (int a = 0; a < mGameObjectTotal; a++)
        {
            if (mStatusGameObjectContainer[a].mIsActive == false)
            {
                return mStatusGameObjectContainer[a];
            }
        }

        if (mGameObjectTotal >= mStatusGameObjectContainer.Length)
        {
            System.Array.Resize(ref mStatusGameObjectContainer, mGameObjectTotal + 10);
        }

        mStatusGameObjectContainer[mGameObjectTotal] = cUtil.gameObject_InstantiateFromPrefab(mPrefab).GetComponent<cStatusGameObject>();
        mGameObjectTotal++;
        return mStatusGameObjectContainer[mGameObjectTotal - 1];
    }
}
