using UnityEngine;

/// <summary>
/// One kind of map object, registered by DBMapObject.cr (DBMapObjectTQ.crU): its base type and
/// subtype, prefab pool, sprites, collision, combat, audio and placement offsets.
/// </summary>
public class cMapObjectData
{
	public int							mIndexInContainer;
	public string						mName								= "";
	public int							mBaseType;
	public int							mSubType;
	public bool							mIsInteractive;
	public bool							mContainsFlagInfo;
	public bool							mIsFloorItem;
	public int							mVisibleBlockType;
	public byte							mFlipType;

	public cUniquePrefabData			mUniquePrefabData;
	public string						mSpineSkinName						= "";
	public cSpineHelper_TrackAnimContainer	mSpineAnim_OnInit;
	public string						mSpriteFileName						= "";
	public Sprite[]						mSpriteData;
	public int							mSpriteVarations;

	public float						m2DRPG_OffsetZ;
	public float						m2DRPG_PlacementWhenLoadOffsetX;
	public float						m2DRPG_PlacementWhenLoadOffsetY;
	public float						mCustomInteractionOffsetX;
	public float						mCustomInteractionOffsetY;
	public float						mCollider_SpecialUseSizeMultiplier	= 1f;
	public int							mCollision_NumberOfTilesToSetAsPathFindingCollision_X = 0;
	public bool							mCollision_DoesChangeVaryingOnState;

	public float						mStatTHP;
	public float						mMiscDirection;
	public cItemDrop[]					mDropData;
	public float						mCombat_AttackMult					= 1f;
	public cItemData					mCombat_ProjectileItemData;
	public cProjectileData				mCombat_ProjectileData;
	public int							mCombat_ScriptedAttack				= 0;
	public cAction						mAction_OnInteractionExtra;
	public cColor						mColor_SpecialUse;

	public cAudioCollection_MapObject	mAudioCollection;
	public int							mAudioAmbienceType					= -1;
	public float						mAudioAmbienceType_VolMult			= 1f;

	public cMapObjectData setAudio(cAudioCollection_MapObject audioCollectionIn)
	{
		mAudioCollection = audioCollectionIn;
		return this;
	}

	/// <summary>
	/// Own use and break sounds; the hit sound stays the one already set.
	/// </summary>
	public cMapObjectData setAudio(cAudioClipGroup useIn, cAudioClipGroup breakIn)
	{
		mAudioCollection = new cAudioCollection_MapObject(useIn, breakIn, mAudioCollection != null ? mAudioCollection.mHit : null);
		return this;
	}

	public cMapObjectData setAudioAmbient(int ambienceTypeIn, float volMultIn)
	{
		mAudioAmbienceType = ambienceTypeIn;
		mAudioAmbienceType_VolMult = volMultIn;
		return this;
	}

	public cMapObjectData setCollider_SpecialUseSizeMultiplier(float multIn)
	{
		mCollider_SpecialUseSizeMultiplier = multIn;
		return this;
	}

	public cMapObjectData setScriptedAttack(int scriptedAttackIn, cProjectileData projectileDataIn)
	{
		mCombat_ScriptedAttack = scriptedAttackIn;
		mCombat_ProjectileData = projectileDataIn;
		return this;
	}

	/// <summary>
	/// A value from 0 to 1 picks one of the sprite variations (clamped to the last).
	/// </summary>
	public Sprite resolveSprite(float variationIn)
	{
		if (mSpriteData == null || mSpriteData.Length == 0)
		{
			return null;
		}
		return mSpriteData[Mathf.Clamp((int)(variationIn * mSpriteVarations), 0, mSpriteData.Length - 1)];
	}

	public string getName()
	{
		return "'" + cTextCol.gold(mName) + "'";
	}

	public string getName_WithoutQuotes_NoColour()
	{
		return mName;
	}

	/// <summary>
	/// Portals carry the index of the point of interest they lead to in their flag.
	/// </summary>
	public bool potentiallyHasPOIDiscoveryInfo()
	{
		return mBaseType == DBMapObject.BASETYPE_PORTAL;
	}
}
