/*
 * Pooled projectile that is spawned from per-prefab pools, flies, hits entities, map objects and
 * tiles, and then plays a die sequence before returning to its pool. container_SpawnNew gets a
 * free instance from the prefab's cUniquePrefabData pool. If none is free it instantiates one, and
 * initFromJustSpawned caches its components once. The caller must then call initFromNewData_,
 * which reads the mProjectileData that container_SpawnNew set. FixedUpdate drives the start delay,
 * homing, lifespan, movement, sorting and fade-out. OnTriggerEnter2D sends hits to the combat and
 * map code. Ending always goes through setActive_False_WaitForParticleToStopIfHasParticleSystem,
 * whose particle stop callback or Spine event finally calls setActive(false) and frees the slot.
 */
using System;

using UnityEngine;
using UnityEngine.Rendering;
using Spine.Unity;
using Spine;

public class cProjectile : MonoBehaviour
{
    /// <summary>
    /// Looping animation played while a start delay is pending. The prefab's scale is also zero
    /// during the delay, so nothing shows.
    /// </summary>
    public const string	ANIM_WAITBEFORESTART_INVISIBLE = "waitBeforeStart_Invisible";
    /// <summary>
    /// The start clip plays once, and ANIM_IDLE is queued behind it as a loop. This happens both on
    /// an undelayed spawn and when a delay runs out.
    /// </summary>
    public const string	ANIM_START = "start";
    public const string	ANIM_IDLE = "idle";
    public const string	ANIM_DIE = "die";
    /// <summary>
    /// Spine event names compared in anim_HandleEvent. The force-finished event is the only way a
    /// Spine projectile with no particle system finishes deactivating after its die clip.
    /// </summary>
    public const string	ANIM_EVENT_FORCESETINACTIVE = "die_ForceFinished";
    public const string	ANIM_EVENT_COLLIDER_ENABLE = "collider_Enable";
    public const string	ANIM_EVENT_COLLIDER_DISABLE = "collider_Disable";
    public const string ANIM_EVENT_SFX_IDLE = "sfxIdle";

    /// <summary>
    /// Shared scratch colour used by every instance in the fade-out step. Its value is assigned to
    /// the renderer, so later reuse does not affect earlier assignments.
    /// </summary>
    public static Color mWorkingColor;

    // static container
	public static cProjectile[]	mStaticArray = new cProjectile[180];
	public static int			mStaticArrayTotal = 0;
	public static int			mStaticArrayTotalInUse = 0;
    //
    [NonSerialized]	public bool					mIsActive;
    /// <summary>
    /// Countdown that holds a delayed spawn hidden and without collision. FixedUpdate subtracts the
    /// scaled frame time and calls init_FromDelayedWait once it reaches zero or below.
    /// </summary>
    [NonSerialized] public float				mDelayTillStartMS;
    /// <summary>
    /// Set only when dying with a particle system. FixedUpdate then halves rotation, fades the
    /// sprite and skips all later logic, and collider-enable events are ignored.
    /// </summary>
    [NonSerialized] public bool					mIsWaitingForParticleToEnd;

    /// <summary>
    /// Recomputed from the transform every active FixedUpdate step. It is used for tile checks,
    /// sort order, camera-scope culling and distance-based sound.
    /// </summary>
    [NonSerialized] public cMapPosition			mMapPosition = new cMapPosition(0, 0, 0);
	[NonSerialized] public float				mSpeedMult				= 1;
	/// <summary>
	/// Counts down in the same units as the scaled frame time. At zero or below the die sequence
	/// starts.
	/// </summary>
	[NonSerialized] public float				mLifespan				= 5.0f;
    public			Vector3						mDirection				= new Vector3(0, 0, 0);
    /// <summary>
    /// Strength multiplier passed in per spawn. It is kept with the hit data for the combat code to
    /// read.
    /// </summary>
    public			float						mCombat_StrengthMult	= 1.0f;
    // source
	[NonSerialized]	public bool					mSourcedFromMapObject;
	[NonSerialized]	public cProjectileData		mProjectileData;
	[NonSerialized]	public cItemData			mSourceItemData;
	[NonSerialized]	public cFactionData			mSourceFaction;
	/// <summary>
	/// Exactly one of these four source fields is set by initFromNewData_, or none when there is no
	/// source entity. resolveSourceEntity checks them in a fixed order.
	/// </summary>
	[NonSerialized]	public cEntity				mSourceEntity_PlayerOnly;
	[NonSerialized]	public cEntity				mSourceEntity_CreatureParty;
	/// <summary>
	/// NPC sources are stored through their placeholders. The live entity is looked up again on
	/// each resolve, so it reflects whatever the placeholder currently links to.
	/// </summary>
	[NonSerialized]	public cEntityPlaceholder	mSourceEntity_NPCOnly_Placeholder;
	[NonSerialized]	public cEntityPlaceholder_SideScroller mSourceEntity_NPCOnly_Placeholder2DSideScroller;
	[NonSerialized]	public cMapObjectPlaceholder	mSourceMapObjectPlaceholder;
	/// <summary>
	/// Heading angle from Atan2 of the direction. Rotation-over-time keeps adding to it, and homing
	/// recomputes it, so it drives the visual rotation.
	/// </summary>
	[NonSerialized]	public float				mAngle_Radians;
    [NonSerialized] public bool					mIsBackstab;
    /// <summary>
    /// One hit-data object per instance, overwritten through copy or reset on every spawn, so
    /// nothing carries over between pooled uses.
    /// </summary>
    public			cCombat_WeaponHitData_Sub	mCombat_WeaponHitData = new cCombat_WeaponHitData_Sub();

    // data unity
    public			Sprite[]					mSpriteRandomChooseFrom;
    private			SpriteRenderer				mSpriteRenderer;
    private			SortingGroup				mSortingGroup;
    public			SpriteRenderer				mSpriteRenderer_ItemGlow;
    private			bool						mItemGlowActive;
    /// <summary>
    /// The prefab's own sprite, captured once on first instantiation. It is the fallback when
    /// mSpriteRandomChooseFrom is empty.
    /// </summary>
    private			Sprite						mDefaultSprite;
    private			Collider2D					mCollider;
    /// <summary>
    /// Target scale computed at spawn. It is applied at once, or when the delay ends, because the
    /// transform is held at zero scale until then.
    /// </summary>
    private			Vector3						mResolvedScale;
    /// <summary>
    /// Scratch references reused by OnTriggerEnter2D for the component found on the collider that
    /// was hit.
    /// </summary>
    private			cEntity						mWorkingEntity;
    private			cMapObject					mWorkingMapObject;
    private			cMount						mWorkingMount;
    [NonSerialized]	public ParticleSystem		mParticleSystem;
    /// <summary>
    /// Homing target. It is cleared when the target becomes invalid or after a real hit, depending
    /// on the homing flags, which turns the projectile into a plain one.
    /// </summary>
    public			cEntity						mHomingOnly_TargetEntity;
    /// <summary>
    /// Per-instance rotation speed after random sign and multiplier. Zero disables rotation, which
    /// lets the scale-over-time branch run instead.
    /// </summary>
    private			float						mBehaviour_ResolvedRotationSpeedMult;
    /// <summary>
    /// Countdown to the next collider toggle. It is refilled in whole periods so that a long frame
    /// does not pile up toggles.
    /// </summary>
    private			float						mBehaviour_ReenableCollision_TimeLeft;
    public			cSpineHelper				mAnimation_SpineHelper;

    // defaults
    public static	Transform					DEFAULT_PARENT_OBJECT_TRANSFORM_SHOULDBE_DONTDESTROYONLOAD;

    // ----------------------------------------------
    // -----------------------INIT-JUSTSPAWNED-------
    // ----------------------------------------------
    public bool initFromJustSpawned(cProjectileData dataIn)
    {
        // init basic references
        mSpriteRenderer = transform.GetComponent<SpriteRenderer>();
        // Components are looked up once per instance here, not on every reuse, because only newly
        // instantiated objects run this method.
        mSortingGroup = transform.GetComponent<SortingGroup>();
        SkeletonAnimation skelAnim = transform.GetComponent<SkeletonAnimation>();
        if (skelAnim != null)
        {
            // The Spine helper exists only when a SkeletonAnimation is present. anim_HandleEvent
            // is registered so clip events can toggle the collider, play sound or finish
            // deactivation.
            mAnimation_SpineHelper = new cSpineHelper(skelAnim, anim_HandleEvent);
        }
        mDefaultSprite			= (mSpriteRenderer ? mSpriteRenderer.sprite : null);
        mCollider				= GetComponent<Collider2D>();
        // init misc
        transform.SetParent(DEFAULT_PARENT_OBJECT_TRANSFORM_SHOULDBE_DONTDESTROYONLOAD);
        // The particle system, when present, decides the ending path. The projectile waits for it
        // to stop before deactivating.
        mParticleSystem = GetComponent<ParticleSystem>();
        // The glow starts hidden. initFromNewData_ enables it only for items with a glow colour.
        if (mSpriteRenderer_ItemGlow)                       { mSpriteRenderer_ItemGlow.enabled = false; }
        return				true;
    }
    // ----------------------------------------------
    // -----------------------INIT-NEW-DATA----------
    // ----------------------------------------------
    public bool initFromNewData_(cItemData itemDataIn,				cMapPosition mapPositionIn,					Vector2 directionIn,
								 cEntity sourceEntity = null,		cMapObject sourceMapObject = null,			float scaleIn = 1,					float extraSpeedMultIn = 1,
								 float extraLifespanMultIn = 1,		float extraProjectForwardsByMultIn = 1,		Sprite spriteOverideIn = null,
								 cCombat_WeaponHitData_Sub combat_WeaponHitDataIn = null,
								 float delayActivationForMS = 0,	cEntity homingOnly_TargetEntity = null,		bool genericSpawn = true,
								 float strengthMultIn = 1,			cElementStats special_ElementStats_FromPlayerEntity_MagicElementsToCombine = null,	bool isFromItemTrap = false)
    {
        // Backstab is decided before any other state is set. It needs a player source with a
        // stealth buff above zero, and NPC or missing sources are never backstabs.
        bool isBackStab = (sourceEntity != null) && (sourceEntity.mPlayerData != null) && (sourceEntity.mPlayerData.mBuff_StealthValue > 0);
        // reset
        mHomingOnly_TargetEntity = homingOnly_TargetEntity;
        // For generic homing spawns with a known source, the supplied direction is replaced by the
        // unit vector from source to target. For example, an offset of (3,4) has magnitude 5 and
        // gives (0.6,0.8). An offset of zero gives a zero direction, and the projectile will not
        // move.
        if (mHomingOnly_TargetEntity != null && genericSpawn && sourceEntity != null)
        {
            Vector3 directionToTarget = mHomingOnly_TargetEntity.transform.position - sourceEntity.transform.position;
            if (directionToTarget.magnitude != 0)                   { directionIn = directionToTarget / directionToTarget.magnitude; }
            else                                                    { directionIn = Vector3.zero; }
        }
        mDirection				= directionIn;
        // Z is cleared so the direction stays in the 2D plane. Movement and Atan2 then only use x
        // and y.
        mDirection.z			= 0;
        mIsBackstab				= isBackStab;
        mSourceItemData			= itemDataIn;
        mSourcedFromMapObject   = sourceMapObject != null;
        // Stored as the placeholder, not the map object itself, so the self-hit check in
        // OnTriggerEnter2D compares against the map object's linked placeholder.
        mSourceMapObjectPlaceholder = sourceMapObject != null ? sourceMapObject.mLinkedPlaceholder : null;
        // The source is classified as player first, then creature party, otherwise NPC. An NPC
        // source may leave both placeholder fields null, in which case resolveSourceEntity returns
        // null.
        if (sourceEntity != null)
        {
            mSourceFaction = sourceEntity.getFaction();
            if      (sourceEntity.mPlayerData != null)	{ mSourceEntity_NPCOnly_Placeholder =  null;	mSourceEntity_NPCOnly_Placeholder2DSideScroller = null;		                        mSourceEntity_PlayerOnly	= sourceEntity;	mSourceEntity_CreatureParty	= null;	}
            else if (sourceEntity.mCreaturePartyData != null)   { mSourceEntity_NPCOnly_Placeholder =  null;   mSourceEntity_NPCOnly_Placeholder2DSideScroller = null;                                                    mSourceEntity_PlayerOnly    = null;           mSourceEntity_CreatureParty = sourceEntity; }
            else								            { mSourceEntity_NPCOnly_Placeholder = sourceEntity.mLinkedPlaceholder;	mSourceEntity_NPCOnly_Placeholder2DSideScroller = sourceEntity.mLinkedPlaceholder_SideScroller;   mSourceEntity_PlayerOnly	= null;         mSourceEntity_CreatureParty	= null; }
        }
        else								{ mSourceFaction = null;	mSourceEntity_NPCOnly_Placeholder = null;	mSourceEntity_NPCOnly_Placeholder2DSideScroller = null;				mSourceEntity_PlayerOnly		= null;	mSourceEntity_CreatureParty	= null; }
        // weaponHit    (this must be executed BEFORE any entity based adjustments occur)
        if (combat_WeaponHitDataIn == null)
        {
            // mProjectileData must already be assigned by container_SpawnNew. The hit data comes
            // from the caller, else from the projectile data, else it is reset.
            if (mProjectileData.mCombat_HitData != null)        { mCombat_WeaponHitData.copy(mProjectileData.mCombat_HitData, null); }
            else                                                { mCombat_WeaponHitData.reset(); }
        }
        else                                                    { mCombat_WeaponHitData.copy(combat_WeaponHitDataIn, null); }
        //
        if (special_ElementStats_FromPlayerEntity_MagicElementsToCombine != null)
                                                                { DBElementTQ.combine_MagicOnly(mCombat_WeaponHitData, special_ElementStats_FromPlayerEntity_MagicElementsToCombine); }// combine!
        // The strength multiplier is kept separate from the hit data. Creature-party stat
        // adjustments below only change mCombat_WeaponHitData.
        mCombat_StrengthMult = strengthMultIn;
        //
        if (sourceEntity != null && sourceEntity.mCreaturePartyData != null)
                                                                { cFormulaManagerTQ.combat_AdjustWeaponHitDataFromCreatureStats(mProjectileData, mCombat_WeaponHitData, sourceEntity.mCreaturePartyData); }// apply attribute multipliers, etc.
        // generic
        mAngle_Radians			= Mathf.Atan2 (mDirection.y, mDirection.x);
        //
        mMapPosition.set(mapPositionIn);
        // Both the map position and the transform start at the spawn point. The random offset, the
        // forward projection and the delayed-start logic then move the transform from here.
        transform.position		= mapPositionIn.getUnityPosition();
        // The random offset is skipped for item traps at spawn. When delayed, init_FromDelayedWait
        // applies an offset again without that check.
        if (mProjectileData.mSpawning_RandomOffset_Enabled && !isFromItemTrap)
        {
            if (mProjectileData.mSpawning_RandomOffset_2DRPG_DontDoIfOnMapBlackOrWall)
            {
                // Up to six random candidates are tried. Each axis gets a magnitude in its
                // [min,max] range with a random sign: with min 0.2 and max 0.5, x lands in ±0.2 to
                // ±0.5. The first candidate on a tile that is neither LOS-black nor wall is taken.
                // If all six fail, the transform stays where it was.
                for (int i = 0; i < 6; i++)
                {
                    Vector3 newPosition = transform.position + new Vector3(cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinX, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxX) * cUtil.randomFloat1orMinus1(),
                                                                    cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinY, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxY) * cUtil.randomFloat1orMinus1(),
                                                                    0.0f);
                    mMapPosition.setFromUnityPosition(newPosition);
                    if (!cMapManager.getTileSafe_IsLOSBlack_OR_Wall((int)mMapPosition.mX, (int)mMapPosition.mY))   { transform.position = newPosition; break; }
                }
            }
            else
            {
                // Unchecked variant: the offset is applied once without any tile test, so the
                // projectile may start inside a wall.
                transform.position += new Vector3(cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinX, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxX) * cUtil.randomFloat1orMinus1(),
                                                                        cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinY, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxY) * cUtil.randomFloat1orMinus1(),
                                                                        0.0f);
            }
        }
        // Lifespan and speed are data values scaled per spawn. A speed of zero means the
        // projectile never moves itself in FixedUpdate.
        mLifespan				= mProjectileData.mBehaviour_Lifespan * extraLifespanMultIn;
        mSpeedMult				= mProjectileData.mBehaviour_Velocity_0IfStatic * extraSpeedMultIn;
        //
        mBehaviour_ResolvedRotationSpeedMult = mProjectileData.mBehaviour_Rotation_OverTime_0IfNone;
        // Rotation speed is resolved once. For example, base 2 with a random sign of -1 and a
        // multiplier of 1.2 drawn from [min,max] gives -2.4. Each FixedUpdate step then adds -2.4
        // × 0.35 × timer multiplier to the angle. The multiplier is only drawn when its min is
        // non-zero.
        if (mProjectileData.mBehaviour_Rotation_OverTime_0IfNone != 0.0f)
        {
            if (mProjectileData.mBehaviour_Rotation_OverTime_RandomiseDir)                              { mBehaviour_ResolvedRotationSpeedMult *= cUtil.randomFloat1orMinus1(); }
            if (mProjectileData.mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Min != 0.0f)           { mBehaviour_ResolvedRotationSpeedMult *= cUtil.randomFloat(mProjectileData.mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Min, 
                                                                                                                                                                            mProjectileData.mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Max); }
        }
        //
        mDelayTillStartMS       = delayActivationForMS;
        // Final scale is the prefab scale times scaleIn times the data's behaviour scale. A
        // delayed projectile sits at zero scale until init_FromDelayedWait restores it.
        mResolvedScale			= mProjectileData.mUniquePrefabData.mPrefab.transform.localScale * scaleIn * mProjectileData.mBehaviour_Scale;
        transform.localScale    = delayActivationForMS <= 0 ? mResolvedScale : Vector3.zero;
        //
        if (mProjectileData.mBehaviour_ProjectForwardsOnCreation_ByAmount != 0.0f)					{ transform.position = transform.position + (mDirection * mProjectileData.mBehaviour_ProjectForwardsOnCreation_ByAmount * extraProjectForwardsByMultIn); }
        //
        mBehaviour_ReenableCollision_TimeLeft = mProjectileData.mBehaviour_ReEnableCollisionEveryMS;
        //
        if (sourceEntity != null && mProjectileData.mBehaviour_ParentToSourceEntity && !isFromItemTrap)             { sourceEntity.parentedProjectile_Add(this); }
        // Visual rotation uses the heading angle minus a fixed 45-degree offset. FixedUpdate
        // applies the same formula for rotation and homing turns.
        if (mProjectileData.mAppearance_SetRotationToDirection) { transform.rotation			= Quaternion.AngleAxis(-45f + mAngle_Radians * Mathf.Rad2Deg, Vector3.forward); }
        if (mSpriteRenderer)
        {
            // Sprite precedence is explicit override, then the item's sprite, then, only when the
            // data allows it, a random pick from mSpriteRandomChooseFrom or the prefab default.
            mSpriteRenderer.sprite          = spriteOverideIn != null ? spriteOverideIn : (itemDataIn != null ? itemDataIn.mSprite : null);
            if (mSpriteRenderer.sprite == null && mProjectileData.mAppearance_UseDefaultSpriteIfNoneSpecified)
            {
                if (mSpriteRandomChooseFrom != null && mSpriteRandomChooseFrom.Length > 0)         { mSpriteRenderer.sprite = mSpriteRandomChooseFrom[cUtil.randomInt(mSpriteRandomChooseFrom.Length)]; }
                else                                                                               { mSpriteRenderer.sprite = mDefaultSprite; }
            }
            // The colour is always set, to white when there is no override. This clears any alpha
            // left over from a previous fade-out in the pool.
            mSpriteRenderer.color           = mProjectileData.mAppearance_SpriteColorOverride != null ? mProjectileData.mAppearance_SpriteColorOverride.mColor : Color.white;
        }
        if (mSpriteRenderer_ItemGlow)
        {
            if (itemDataIn != null && itemDataIn.mColorGlow != null)
            {
                // The glow takes the item's RGB and the alpha of the shared fast flicker colour.
                // FixedUpdate refreshes only the alpha each step.
                mSpriteRenderer_ItemGlow.color = new Color(itemDataIn.mColorGlow.mColor.r, itemDataIn.mColorGlow.mColor.g, itemDataIn.mColorGlow.mColor.b, cColor.mFlickerColor_SuperFast.mColor.a);
                mSpriteRenderer_ItemGlow.enabled = true;
            }
            else                                                { mSpriteRenderer_ItemGlow.enabled = false; }
        }
        if (mAnimation_SpineHelper != null)
        {
            // The skin is applied before any clip so the start or wait animation shows in that
            // skin.
            if (mProjectileData.mAppearance_Spine_SkinName_CanBeNull != null)    { mAnimation_SpineHelper.setSkin(ref mProjectileData.mAppearance_Spine_SkinName_CanBeNull); }
            // A delayed spawn loops the invisible wait clip and stops any extra animation tracks.
            // An undelayed one plays start, queues a looping idle and starts the extra animation.
            if (mDelayTillStartMS > 0)
            {
                mAnimation_SpineHelper.play(ANIM_WAITBEFORESTART_INVISIBLE, true, 0, true, true, true, 1f, false, 1f, false);
                if (mProjectileData.mAppearance_Spine_ExtraAnimation != null)           { mProjectileData.mAppearance_Spine_ExtraAnimation.stopTracks(mAnimation_SpineHelper); }
            }
            else
            {
                mAnimation_SpineHelper.play(ANIM_START, false, 0, false, false, true, 1f, false, 0f, false);
                mAnimation_SpineHelper.queue(ANIM_IDLE, true, 0);
                if (mProjectileData.mAppearance_Spine_ExtraAnimation != null)           { mProjectileData.mAppearance_Spine_ExtraAnimation.play(mAnimation_SpineHelper); }
            }
        }
        // Delayed spawns stay silent here. init_FromDelayedWait plays the create sound when the
        // delay ends.
        if (mDelayTillStartMS <= 0)                             { playSound_Create(); }
        // done
        setActive(true);
        // Particles are started after activation because the GameObject must be active for them to
        // play.
        if (mParticleSystem)                                    { mParticleSystem.Play(); }
        //
        return          true;
    }
    /// <summary>
    /// Runs once, from FixedUpdate, on the step the start delay reaches zero. It finishes the setup
    /// that a delayed spawn held back.
    /// </summary>
    private void init_FromDelayedWait()
    {
        cEntity sourceEntity = resolveSourceEntity();
        if (sourceEntity != null)
        {
            // If the source entity is no longer OK, the projectile is removed at once with no die
            // animation or particle wait.
            if (sourceEntity.isOK(true) == false)                       { setActive(false);     return; }// parent died! destroy
            // Only player-sourced projectiles with this flag jump back to the source's current
            // position, so they follow a player who moved during the delay.
            if (sourceEntity.mPlayerData != null && mProjectileData.mBehaviour_Homing_TeleportToSourceEntity_IfDelayedAndWhenReady)
                                                                        { transform.position = sourceEntity.transform.position; }
            // The offset is drawn again from the current position with the same six-try wall
            // check. It only runs when a source entity still resolves.
            if (mProjectileData.mSpawning_RandomOffset_Enabled)
            {
                if (mProjectileData.mSpawning_RandomOffset_2DRPG_DontDoIfOnMapBlackOrWall)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        Vector3 newPosition = transform.position + new Vector3(cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinX, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxX) * cUtil.randomFloat1orMinus1(),
                                                                        cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinY, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxY) * cUtil.randomFloat1orMinus1(),
                                                                        0.0f);
                        mMapPosition.setFromUnityPosition(newPosition);
                        if (!cMapManager.getTileSafe_IsLOSBlack_OR_Wall((int)mMapPosition.mX, (int)mMapPosition.mY))            { transform.position = newPosition; break; }
                    }
                }
                else
                {
                    transform.position += new Vector3(cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinX, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxX) * cUtil.randomFloat1orMinus1(),
                                                                        cUtil.randomFloat(mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MinY, mProjectileData.mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxY) * cUtil.randomFloat1orMinus1(),
                                                                        0.0f);
                }
            }
        }
        // Restores the scale held at zero during the delay. The collider is enabled here because
        // setActive(true) left it off while the delay was pending.
        transform.localScale = mResolvedScale;
        if (mProjectileData.mBehaviour_AutoSetColliderEnabledOnActive)      { mCollider.enabled = true; }
        if (mAnimation_SpineHelper != null)
        {
            // Replaces the looping invisible clip with the normal start-then-idle sequence.
            mAnimation_SpineHelper.play(ANIM_START, false, 0, false, false, true, 1f, false, 0f, false);
            mAnimation_SpineHelper.queue(ANIM_IDLE, true, 0);
        }
        // The extra animation is played without checking the helper. It relies on that animation's
        // play method for prefabs without Spine.
        if (mProjectileData.mAppearance_Spine_ExtraAnimation != null)               { mProjectileData.mAppearance_Spine_ExtraAnimation.play(mAnimation_SpineHelper); }
        playSound_Create();
    }
    // ----------------------------------------------
    // -----------------------ANIMATION--------------
    // ----------------------------------------------
    public void anim_HandleEvent(TrackEntry trackEntry, Spine.Event e)
    {
        // Force-finished is the normal ending for Spine projectiles that have no particle system.
        // The die clip must fire this event, or the slot is never freed.
        if (e.Data.Name == ANIM_EVENT_FORCESETINACTIVE)
        {
            setActive(false);
            return;
        }
        else if (e.Data.Name == ANIM_EVENT_COLLIDER_ENABLE &&
                mCollider)
        {
            // Collider-enable events are ignored once the projectile is inactive or dying, so a
            // late clip event cannot bring back hits.
            if (mIsActive && !mIsWaitingForParticleToEnd) { mCollider.enabled = true; }
            return;
        }
        else if (e.Data.Name == ANIM_EVENT_COLLIDER_DISABLE &&
                mCollider)                                  { mCollider.enabled = false; return; }
        else if (e.Data.Name == ANIM_EVENT_SFX_IDLE)        { playSound_Idle(); }
    }
    public void playSound_Create()
    {
        if (mProjectileData.mAudioSFX_Create != null)
        {
            // Player-fired sounds play at full stated volume without distance. All other sources
            // are distance-attenuated at 70% of the data volume.
            if (mSourceEntity_PlayerOnly != null)                        { cAudioSFX.play(mProjectileData.mAudioSFX_Create,  mProjectileData.mAudioSFX_VolMult); }
            else                                                { cAudioSFX.playFromDistance(mProjectileData.mAudioSFX_Create,	mMapPosition,	mProjectileData.mAudioSFX_VolMult * 0.7f); }
        }
    }
    public void playSound_Idle()
    {
        // The idle sound is triggered by the sfxIdle Spine event, not by a timer. It always plays
        // by distance from the current map position.
        if (mProjectileData.mAudioSFX_Idle != null)         { cAudioSFX.playFromDistance(mProjectileData.mAudioSFX_Idle,	mMapPosition,	mProjectileData.mAudioSFX_VolMult); }
    }
    // ----------------------------------------------
    // -----------------------FINALISE---------------
    // ----------------------------------------------
    public cEntity resolveSourceEntity()
    {
        // The order is player, NPC placeholder, side-scroller placeholder, creature party.
        // Placeholders return their current linked entity, which may be null.
        if (mSourceEntity_PlayerOnly != null)                       { return mSourceEntity_PlayerOnly; }
        if (mSourceEntity_NPCOnly_Placeholder != null)              { return mSourceEntity_NPCOnly_Placeholder.mLinkedEntity; }
        if (mSourceEntity_NPCOnly_Placeholder2DSideScroller != null){ return mSourceEntity_NPCOnly_Placeholder2DSideScroller.mGeneratedEntity; }
        if (mSourceEntity_CreatureParty != null)                    { return mSourceEntity_CreatureParty; }
        return null;
    }
    /// <summary>
    /// Same order as resolveSourceEntity(). The faction is taken from the entity data, the
    /// placeholder's current faction or the creature party data. Both outputs are null when there
    /// is no source.
    /// </summary>
    public cEntity resolveSourceEntity(out cFactionData resolvedFactionData)
    {
        if (mSourceEntity_PlayerOnly != null)                       { resolvedFactionData = mSourceEntity_PlayerOnly.mEntityData.mFaction; return mSourceEntity_PlayerOnly; }
        if (mSourceEntity_NPCOnly_Placeholder != null)              { resolvedFactionData = mSourceEntity_NPCOnly_Placeholder.mCurrentFaction; return mSourceEntity_NPCOnly_Placeholder.mLinkedEntity; }
        if (mSourceEntity_NPCOnly_Placeholder2DSideScroller != null){ resolvedFactionData = mSourceEntity_NPCOnly_Placeholder2DSideScroller.mCurrentFaction; return mSourceEntity_NPCOnly_Placeholder2DSideScroller.mGeneratedEntity; }
        if (mSourceEntity_CreatureParty != null)                    { resolvedFactionData = mSourceEntity_CreatureParty.mCreaturePartyData.mFaction; return mSourceEntity_CreatureParty; }
        resolvedFactionData = null;
        return null;
    }
    public void setActive(bool valIn)
    {
        // Activation clears the dying flag. The collider is enabled only when the data asks for it
        // and no start delay is pending.
        if (valIn)                          { mIsActive = true; mIsWaitingForParticleToEnd = false; mCollider.enabled = mProjectileData.mBehaviour_AutoSetColliderEnabledOnActive && mDelayTillStartMS <= 0; gameObject.SetActive(true); }
        else
        {
            // Deactivation reparents to the shared parent, turns off collider and GameObject, and
            // moves to the origin. After this the slot counts as free.
            if (transform.parent != DEFAULT_PARENT_OBJECT_TRANSFORM_SHOULDBE_DONTDESTROYONLOAD)     { transform.SetParent(DEFAULT_PARENT_OBJECT_TRANSFORM_SHOULDBE_DONTDESTROYONLOAD); }
            mIsActive = false; mCollider.enabled = false; gameObject.SetActive(false);        transform.position    = new Vector2(0, 0);
        }
    }
    /// <summary>
    /// Starts the ending. The die clip plays if Spine is present. With particles, emission stops,
    /// collision stops, and OnParticleSystemStopped finishes later. With Spine only, the die clip's
    /// force-finished event finishes. With neither, it deactivates immediately.
    /// </summary>
    public void setActive_False_WaitForParticleToStopIfHasParticleSystem()
    {
        // anim
        if (mAnimation_SpineHelper != null)
        {
            // The die clip replaces the current one without a queue. It must raise
            // die_ForceFinished when there is no particle system.
            mAnimation_SpineHelper.play(ANIM_DIE, false, 0, true, false, true, 1f, false, 1f, false);
        }

        // particles
        if (mParticleSystem)        { mIsWaitingForParticleToEnd = true;    mParticleSystem.Stop(false, ParticleSystemStopBehavior.StopEmitting); mCollider.enabled = false; }
        else 
        {
            if (mAnimation_SpineHelper == null)
            {
                setActive(false);
            }
        }
    }
    /// <summary>
    /// Sorting is derived from the map Y plus a small 0.04 offset, so the projectile sorts slightly
    /// ahead of entities on the same row. A SortingGroup also moves to the entity layer.
    /// </summary>
    public void setSortingOrder()
    {
        if (mSortingGroup)                  { mSortingGroup.sortingLayerID = cGameSettings.SORTINGORDER_ID_ENTITY;   mSortingGroup.sortingOrder = cUtil.calcSortingOrderFromMapPosition(mMapPosition.mY + 0.04f); }
        else if (mSpriteRenderer)           { mSpriteRenderer.sortingOrder = cUtil.calcSortingOrderFromMapPosition(mMapPosition.mY + 0.04f); }
    }
    public cItemData getItemData()
    {
        // Prefers the item the hit data was based on, else the item passed at spawn. The result is
        // null when neither exists.
        return mCombat_WeaponHitData.mItemDataBasedOn == null ? mSourceItemData : mCombat_WeaponHitData.mItemDataBasedOn;
    }
    // ----------------------------------------------
    // -----------------------CONTAINER--------------
    // ----------------------------------------------
    public void OnParticleSystemStopped()
    {
        // Unity calls this when the particle system stops with its stop action set to callback. It
        // completes the die sequence that setActive_False_WaitForParticleToStopIfHasParticleSystem
        // began.
        setActive(false);
    }
    public static cProjectile container_SpawnNew(cProjectileData dataIn)
    {
        // The data is assigned after the slot is found, so a reused instance gets new data.
        // initFromNewData_ must still be called to set it up.
        cProjectile newBieProjectile = container_FindFree(dataIn);
        newBieProjectile.mProjectileData = dataIn;
        return newBieProjectile;
    }
    public static cProjectile container_FindFree(cProjectileData dataIn)
    {
        // Pools are per prefab. Projectile data that shares a prefab also shares instances.
        cUniquePrefabData uniquePrefabData = dataIn.mUniquePrefabData;
        // try find an inactive one thats already been created
        for (int i = 0; i < uniquePrefabData.mMapPresenterTotal; i++)
        {
            // Linear scan for the first inactive instance. If it lies past the in-use mark, the
            // mark is raised: with total 5, in-use 2 and slot 3 free, in-use becomes 4.
            if (!uniquePrefabData.mMapPresenter_Projectile[i].mIsActive)
            {
                if (i >= uniquePrefabData.mMapPresenterTotalInUse)                      { uniquePrefabData.mMapPresenterTotalInUse = i + 1; }
                return uniquePrefabData.mMapPresenter_Projectile[i];
            }
        }
        // instantiate a new one - resize array if needed
        if (uniquePrefabData.mMapPresenterTotal >= uniquePrefabData.mMapPresenter_Projectile.Length)    { Array.Resize(ref uniquePrefabData.mMapPresenter_Projectile, (int)(uniquePrefabData.mMapPresenter_Projectile.Length * 1.8f)); }
        // New instances run initFromJustSpawned once to cache components. They are then appended,
        // and in-use is set to the full total.
        cProjectile newBieProjectile = cUtil.gameObject_InstantiateFromPrefab(uniquePrefabData.mPrefab).GetComponent<cProjectile>();
        newBieProjectile.initFromJustSpawned(dataIn);
        uniquePrefabData.mMapPresenter_Projectile[uniquePrefabData.mMapPresenterTotal] = newBieProjectile;
        uniquePrefabData.mMapPresenterTotal++;
        uniquePrefabData.mMapPresenterTotalInUse = uniquePrefabData.mMapPresenterTotal;
        return newBieProjectile;
    }
    public static void container_ClearAll()
    {
        // Only slots below each pool's in-use mark are deactivated. The mark is then reset to
        // zero, while instantiated objects stay in the array for reuse.
        cUniquePrefabData uniquePrefabData = null;
        for (int j = 0; j < DBProjectile.mUniquePrefabData_Total; j++)
        {
            uniquePrefabData = DBProjectile.mUniquePrefabData[j];
            for (int i = 0; i < uniquePrefabData.mMapPresenterTotalInUse; i++)      { uniquePrefabData.mMapPresenter_Projectile[i].setActive(false); }
            uniquePrefabData.mMapPresenterTotalInUse = 0;
        }
    }
    // ----------------------------------------------
    // -----------------------UPDATE-----------------
    // ----------------------------------------------
    private void OnTriggerEnter2D(Collider2D c)
    {
        // Inactive projectiles ignore triggers. Dying projectiles still count as active, but the
        // particle path has already turned their collider off.
        if (!mIsActive)                                                 { return; }
        // get game object and try killing the enemy based on collision
        mWorkingEntity = c.gameObject.GetComponent<cEntity>();
        // Entity hits end here whether or not damage is applied. Entity colliders never reach the
        // map-object, switch or terrain checks below.
        if (mWorkingEntity != null)
        {
            // Only a player source is excluded from self-hits. Other kinds of source are not
            // compared here.
            if (mWorkingEntity != mSourceEntity_PlayerOnly)
            {
                // A homing projectile only hits its own target unless the data allows it to hit
                // other entities. Non-homing projectiles hit any entity.
                if (mHomingOnly_TargetEntity == null
                    || mWorkingEntity == mHomingOnly_TargetEntity
                    || mProjectileData.mBehaviour_Homing_AllowHitOtherEntities)
                {
                    // After a real target hit, the projectile either dies or drops the target and
                    // keeps flying as a plain projectile, depending on the data.
                    if (mWorkingEntity == mHomingOnly_TargetEntity)
                    {
                        cCombatManager.processHitEntity(this, mWorkingEntity);
                        if (mProjectileData.mBehaviour_Homing_DestroyOnRealTargetHit)           { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
                        else                                                                    { mHomingOnly_TargetEntity = null; }
                    }
                    else
                    {
                        cCombatManager.processHitEntity(this, mWorkingEntity);
                        // A non-target hit is processed, and only mDestroy_OnEnemyHit decides
                        // whether the projectile dies.
                        if (mProjectileData.mDestroy_OnEnemyHit)                                { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
                    }
                }
            }
            return;
        }
        mWorkingMapObject = c.gameObject.GetComponent<cMapObject>();
        if (mWorkingMapObject != null)
        {
            // A projectile fired by a map object passes through that same object. When the map
            // object does not process the hit, the method returns before the switch and terrain
            // checks.
            bool wasValid = (mSourceMapObjectPlaceholder == null || mSourceMapObjectPlaceholder != mWorkingMapObject.mLinkedPlaceholder);
            if (wasValid && mWorkingMapObject.processHit(this))                                 { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
            else                                                                                { return; }
        }
        else
        {
            // Side-scroller level objects are only processed when the data allows important map
            // objects. Otherwise the method returns.
            cMapObject_SideScrollerLevelObject sideScrollerLevelObject = c.gameObject.GetComponent<cMapObject_SideScrollerLevelObject>();
            if (sideScrollerLevelObject != null)
            {
                if (sideScrollerLevelObject.mGeneratedMapObject != null)
                {
                    if (mProjectileData.mProcess_CanProcessImportantMapObjects 
                        && sideScrollerLevelObject.mGeneratedMapObject.processHit(this))    { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
                    else                                                                    { return; }
                }
            }
        }
        // try access it's switch
        if (c.gameObject.GetComponent<cMapObject_Sub_HitSwitch>())
        {
            // Hitting a switch toggles the linked map object's integer flag, passing the player
            // source (null for other sources).
            cMapObject linkedMapObject = c.gameObject.GetComponent<cMapObject_Sub_HitSwitch>().mLinkedMapObject;
            if (linkedMapObject != null)
            {
                cGameChanger.switch_Process_AsToggle(linkedMapObject.getFlag_Int1(), mSourceEntity_PlayerOnly, false);
            }
        }
        if (c.gameObject.GetComponent<cMapPresenterTile>())
        {
            // The mining check only runs when the data's base type equals 7. It can end the
            // projectile on its own, in addition to the terrain-hit flag below.
            if ((mProjectileData.mBase_Type == 7) && cGameChangerTQ.mining_ProcessProjectileHitTerrain_ReturnTrueToDestroy(this, c.gameObject.GetComponent<cMapPresenterTile>()))    { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
        }
        //
        if (mProjectileData.mDestroy_OnTerrainHit)                      { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
    }
    /// <summary>
    /// Fixed-step driver. Each step it handles pause, rotation or scaling, fade while dying, the
    /// start delay, homing, lifespan, the collider toggle, movement, sorting and camera culling, in
    /// that order. Most of these return early.
    /// </summary>
    public void FixedUpdate()
    {
        // While paused, only the Spine time scale is kept in sync. Timers, movement and fades all
        // freeze.
        if (!mIsActive)                                                 { return; }
        else if (cGameTimer.mIsPausedOverall)                           { if (mAnimation_SpineHelper != null)    { mAnimation_SpineHelper.syncTimeScale_All(cGameTimer.mTimerMult_Generic); } return; }
        // timers
        float timeDeductAfterTimeScale          = Time.deltaTime * cGameTimer.mTimerMult_Generic;
        //
        if (mAnimation_SpineHelper != null)		{ mAnimation_SpineHelper.syncTimeScale_All(cGameTimer.mTimerMult_Generic); }
        // logic
        if (mBehaviour_ResolvedRotationSpeedMult != 0.0f)
        {
            // Rotation is per step, not per second: angle += speed × 0.35 × timer multiplier,
            // halved while dying. Rotation and scale-over-time never both run, because scaling is
            // only checked when rotation speed is zero.
            mAngle_Radians                      += mBehaviour_ResolvedRotationSpeedMult * 0.35f * (mIsWaitingForParticleToEnd ? (0.5f) : (1.0f)) * cGameTimer.mTimerMult_Generic;
            transform.rotation			        = Quaternion.AngleAxis(-45f + mAngle_Radians * Mathf.Rad2Deg, Vector3.forward);
        }
        else if (mProjectileData.mBehaviour_Scaling_OverTime_0IfNone != 0.0f && !mIsWaitingForParticleToEnd)    { transform.localScale = transform.localScale * (1.0f + (timeDeductAfterTimeScale * mProjectileData.mBehaviour_Scaling_OverTime_0IfNone)); }
        // fade out
        if (mIsWaitingForParticleToEnd)
        {
            // Fade-out forces RGB to white and lowers alpha by 0.09 per step. From 1 it reaches 0
            // on the 12th step. The return skips lifespan, movement and culling, so the object
            // stays still until the particle callback deactivates it.
            if (mSpriteRenderer && mSpriteRenderer.sprite)
            {
                mWorkingColor.r                 = 1.0f;
                mWorkingColor.g                 = 1.0f;
                mWorkingColor.b                 = 1.0f;
                mWorkingColor.a                 = Mathf.Max(0.0f, mSpriteRenderer.color.a -0.09f);
                mSpriteRenderer.color           = mWorkingColor;
            }
            return;
        }
        // is waiting
        if (mDelayTillStartMS > 0.0f)
        {
            // A delayed projectile does nothing else until the countdown ends. The step that
            // crosses zero only runs init_FromDelayedWait and returns.
            mDelayTillStartMS                   -= timeDeductAfterTimeScale;
            if (mDelayTillStartMS <= 0.0f)                              { init_FromDelayedWait(); }
            return;
        }
        //
        if (mHomingOnly_TargetEntity != null)
        {
            // The target is invalid when inactive, or when its dead state does not match what the
            // data may hit. For example, a projectile that may hit dead entities rejects a living
            // target.
            if (!mHomingOnly_TargetEntity.mIsActive || (mProjectileData.mBehaviour_CanHitDeadEntities && !mHomingOnly_TargetEntity.mIsDead) || (!mProjectileData.mBehaviour_CanHitDeadEntities && mHomingOnly_TargetEntity.mIsDead))
            {
                // An invalid target is dropped if the projectile may hit others. Otherwise the
                // projectile dies.
                if (mProjectileData.mBehaviour_Homing_AllowHitOtherEntities)    { mHomingOnly_TargetEntity = null; }
                else                                                            { setActive_False_WaitForParticleToStopIfHasParticleSystem(); return; }
            }
            if (mProjectileData.mBehaviour_Homing_FollowDirection && mHomingOnly_TargetEntity != null)
            {
                // Following steers by snapping to the unit vector toward the target each step,
                // with no turn-rate limit. The visual rotation follows only when the data sets
                // rotation to direction.
                Vector3 directionToTarget = mHomingOnly_TargetEntity.transform.position - transform.position;
                if (directionToTarget.magnitude != 0)                       { mDirection = directionToTarget / directionToTarget.magnitude; }
                else                                                        { mDirection = Vector3.zero; }
                if (mProjectileData.mAppearance_SetRotationToDirection)
                {
                    mAngle_Radians		= Mathf.Atan2 (mDirection.y, mDirection.x);
                    transform.rotation	= Quaternion.AngleAxis(-45f + mAngle_Radians * Mathf.Rad2Deg, Vector3.forward);
                }
            }
        }
        // update lifespan
        mLifespan                               -= timeDeductAfterTimeScale;
        // The die sequence starts once lifespan reaches zero. The collider toggle, glow flicker
        // and movement are skipped on that step.
        if (mLifespan <= 0.0f)                                          { setActive_False_WaitForParticleToStopIfHasParticleSystem(); return; }
        else
        {
            if (mProjectileData.mBehaviour_ReEnableCollisionEveryMS > 0f&& mCollider)
            {
                mBehaviour_ReenableCollision_TimeLeft   -= timeDeductAfterTimeScale;
                if (mBehaviour_ReenableCollision_TimeLeft < 0f)
                {
                    // Disabling and re-enabling the collider in the same step lets colliders that
                    // are still overlapping raise OnTriggerEnter2D again, which gives repeated
                    // hits.
                    mCollider.enabled                   = false;
                    mCollider.enabled                   = true;
                    // Whole periods are added until the countdown is non-negative. With a period
                    // of 0.2 and -0.5 left, it goes to -0.3, then -0.1, then 0.1, so there is one
                    // toggle however long the frame was.
                    while (mBehaviour_ReenableCollision_TimeLeft < 0f)
                    {
                        mBehaviour_ReenableCollision_TimeLeft += mProjectileData.mBehaviour_ReEnableCollisionEveryMS;
                    }
                }
            }
        }
        // flicker color
        if (mSpriteRenderer_ItemGlow && mSpriteRenderer_ItemGlow.enabled)       { mSpriteRenderer_ItemGlow.color = new Color(mSpriteRenderer_ItemGlow.color.r, mSpriteRenderer_ItemGlow.color.g, mSpriteRenderer_ItemGlow.color.b, cColor.mFlickerColor_SuperFast.mColor.a); }
        // update direction
        if (mSpeedMult != 0.0f && !mProjectileData.mBehaviour_ParentToSourceEntity)         { transform.position = transform.position + mDirection * 2.3f * timeDeductAfterTimeScale * mSpeedMult; }
        // Movement is the direction × 2.3 × scaled frame time × speed: with speed 1, frame 0.02
        // and multiplier 1, that is 0.046 units. Parented projectiles skip it and move with their
        // parent.
        mMapPosition.setFromUnityPosition(transform.position);
        // The map position is refreshed before sorting and the camera test. A projectile that
        // leaves the camera scope starts its die sequence.
        setSortingOrder();
        //
        if (!mMapPosition.isInCameraScope())                                                { setActive_False_WaitForParticleToStopIfHasParticleSystem(); }
    }
}
