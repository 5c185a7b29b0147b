using Spine.Unity;
using UnityEngine;

/// <summary>
/// The lure object (on the fishing lure prefab). While aiming, mTransform_LureTarget marks where
/// the cast will land; during the cast the lure flies there in an arc with its shadow below.
/// </summary>
public class cFishingGameLure : MonoBehaviour
{
	public const float CAST_DISTANCE_MIN_TILES = 2f;
	public const float CAST_DISTANCE_RANGE_TILES = 8f;
	public const float CAST_ARC_HEIGHT_TILES = 3f;

	public Transform mTransform_LureTarget;
	public SpriteRenderer mSpriteRenderer_LureShadow;
	[System.NonSerialized] public cSpineHelper mSpineHelper_LureActual;
	[System.NonSerialized] public cFishingGameData mLinkedFishingGameData;
	[System.NonSerialized] public Vector3 mPosition_CastingTargetFinal;
	[System.NonSerialized] public float mMaxHeightMult = 1f;
	private Vector3 mPosition_CastingStart;

	void Awake()
	{
		if (mTransform_LureTarget == null)
		{
			mTransform_LureTarget = new GameObject("lureTarget").transform;
			mTransform_LureTarget.SetParent(transform, false);
		}
		if (mSpriteRenderer_LureShadow == null)
		{
			GameObject shadow = new GameObject("lureShadow");
			shadow.transform.SetParent(transform, false);
			mSpriteRenderer_LureShadow = shadow.AddComponent<SpriteRenderer>();
		}
		if (GetComponent<Rigidbody2D>() == null)
		{
			gameObject.AddComponent<Rigidbody2D>();
		}
		mSpineHelper_LureActual = new cSpineHelper(GetComponentInChildren<SkeletonAnimation>(), null);
	}

	public void setActive(bool valIn)
	{
		gameObject.SetActive(valIn);
	}

	/// <summary>
	/// Aiming: the lure waits at the fisher, the target sits along the aim (or the way the fisher
	/// faces) at a distance set by the casting power.
	/// </summary>
	public void syncToCasting_AboutTo(bool firstFrameIn)
	{
		if (mLinkedFishingGameData == null) { return; }
		cEntity e = mLinkedFishingGameData.mLinkedPlayerData.mLinkedEntity;
		Vector2 dir = mLinkedFishingGameData.mCurrentDirection;
		if (dir.sqrMagnitude < 0.01f)
		{
			dir = new Vector2(e.mPercChanger_Flip.mTarget > 0f ? -1f : 1f, 0f);
		}
		dir.Normalize();
		float tiles = CAST_DISTANCE_MIN_TILES + mLinkedFishingGameData.mMinigame_PercChanger_CastingPower.mCurrent * CAST_DISTANCE_RANGE_TILES;
		transform.position = e.transform.position;
		mTransform_LureTarget.position = e.transform.position + new Vector3(dir.x * tiles * cGameSettings.UNITY_TILEW, dir.y * tiles * cGameSettings.UNITY_TILEH, 0f);
		mSpriteRenderer_LureShadow.enabled = false;
	}

	/// <summary>
	/// Flight: from the start to mPosition_CastingTargetFinal as the cast time runs out, lifted in
	/// an arc scaled by mMaxHeightMult; the shadow stays on the ground line.
	/// </summary>
	public void syncToCasting_DoingCast(bool firstFrameIn)
	{
		if (mLinkedFishingGameData == null) { return; }
		if (firstFrameIn)
		{
			mPosition_CastingStart = transform.position;
			mSpriteRenderer_LureShadow.enabled = true;
		}
		float outOf = mLinkedFishingGameData.mMinigame_DoingCast_TimeLeft_OutOf;
		float t = outOf > 0f ? 1f - mLinkedFishingGameData.mMinigame_DoingCast_TimeLeft / outOf : 1f;
		Vector3 ground = Vector3.Lerp(mPosition_CastingStart, mPosition_CastingTargetFinal, t);
		transform.position = ground + new Vector3(0f, Mathf.Sin(t * Mathf.PI) * CAST_ARC_HEIGHT_TILES * cGameSettings.UNITY_TILEH * mMaxHeightMult, 0f);
		mSpriteRenderer_LureShadow.transform.position = ground;
	}
}
