/*
 * Runs one pooled map character on a Unity GameObject, which can be a player, a party creature, a
 * placeholder-backed NPC or a side-scroller enemy. Static pools hand out inactive instances.
 * initFromJustSpawned caches components once per instance, then initFromNewData or
 * initFromNewData_SideScroller binds the instance to a placeholder that holds the lasting state
 * (HP, faction, state, status extension) and clears per-spawn AI and animation state. Each physics
 * step, FixedUpdate picks between automove, waypoints, player input or AI, then counts down
 * cooldowns, eases the flip and checks terrain. Spine events come back through anim_HandleEvent
 * into combat, mount and death handling, and setActive(false) hands the instance back to its pool.
 */
using System.Collections;
using UnityEngine;
using Spine;
using Spine.Unity;
using UnityEngine.Rendering;
using System;

public class cEntity : MonoBehaviour
{
    /// <summary>
    /// initFromJustSpawned looks for the SkeletonAnimation on child 0 when
    /// mTransform_SpineAnimation is not assigned in the inspector.
    /// </summary>
    private const int CHILDINDEX_ENTITY = 0;
    private const int CHILDINDEX_SPRITE_SHADOW = 1;
    private const int CHILDINDEX_SPINE_WORLDMAP = 2;
    private const int CHILDINDEX_TURRET_SIDESCROLLER = 3;
    /// <summary>
    /// This shares index 1 with the shadow constant. initFromJustSpawned takes child 1 as the HP
    /// bar anchor only when the setting asks for it, no anchor was assigned and the object has more
    /// than one child.
    /// </summary>
    private const int CHILDINDEX_HPBAR = 1;


    public const int ANIMATION_UNITYEVENTID_DEATHCOMPLETE = 1;
    public const int ANIMATION_UNITYEVENTID_FALLCOMPLETE = 2;
    public const int ANIMATION_UNITYEVENTID_PLAYFOOTSTEPSFX = 3;

    /// <summary>
    /// The movement, death, attack and hitFinished code in this class passes the literal track 0,
    /// which matches this value, while blink_Update plays face clips on track 1 so they layer over
    /// the body animation.
    /// </summary>
    public const int SPINE_ANIMATIONTRACK_COMBAT = 0;
    public const string SPINE_ANIMATIONNAME_IDLE = "idle";
    public const string SPINE_ANIMATIONNAME_WALK = "walk";
    public const string SPINE_ANIMATIONNAME_RUN = "run";
    public const string SPINE_ANIMATIONNAME_DIE = "die";
    public const string SPINE_ANIMATIONNAME_DIE_NOFADE = "dieNoFade";
    public const string SPINE_ANIMATIONNAME_BLINK = "faceBlink";
    public const string SPINE_ANIMATIONNAME_FACEDEAD = "faceDead";
    public const string SPINE_ANIMATIONNAME_PLAYER_ROLL = "leap";
    public const int SPINE_ANIMATIONNAME_VISUALNOVEL_SCOPE_TRACK_INDEX = 2;
    public const string SPINE_ANIMATIONNAME_VISUALNOVEL_SCOPE_TALKING = "scope_Talking";
    public const string SPINE_ANIMATIONNAME_VISUALNOVEL_SCOPE_BACKGROUND = "scope_Background";

    /// <summary>
    /// anim_HandleEvent compares incoming Spine event names against these strings. The
    /// deathFinished event also zeroes mDeathBackupCounter so the fixed-update fallback does not
    /// report the death a second time.
    /// </summary>
    public const string SPINE_EVENT_DEATHFINISHED = "deathFinished";
    public const string SPINE_EVENT_FOOTSTEP = "fs";
    public const string SPINE_EVENT_FOOTSTEP_ALTERNATIVE = "fsFly";

    /// <summary>
    /// This is an optional child that marks the feet. Its local Y offset feeds sorting, and water
    /// ripples and splashes spawn at its world position, falling back to the root transform when it
    /// is missing.
    /// </summary>
    public Transform mTransform_FootPosition;
    /// <summary>
    /// footPosition_Set sets this flag once. It is private and nothing in this class clears it, so
    /// the converted offset below is computed one time per component.
    /// </summary>
    private bool mTransform_FootPosition_HasBeenSet = false;
    /// <summary>
    /// This is the foot offset in map tiles, added to mMapPosition.mY when sorting. For example, a
    /// foot at local Y -0.5 with UNITY_TILEH 0.25 gives 2, so the entity sorts as if it stood two
    /// tiles lower.
    /// </summary>
    private float mTransform_FootPosition_ConvertedTo2DMapPosition;
    public Transform mTransform_SpineAnimation;
    /// <summary>
    /// initFromJustSpawned records this and resetFromRespawn restores it. initFromNewData forces
    /// the scale to Vector3.one instead.
    /// </summary>
    private Vector3 mOriginalScale;

    /// <summary>
    /// This starts true, so the first setActive(false) in initFromJustSpawned is not skipped,
    /// because mIsActive_HasBeenSetYet is still false at that point.
    /// </summary>
    [NonSerialized] public bool mIsActive = true;

    /// <summary>
    /// This is the shared pool of plain entities. Slots [0, mStaticArrayTotal) hold created
    /// instances, and it grows by 10 slots whenever a new instance would not fit.
    /// </summary>
    public static cEntity[] mStaticArray = new cEntity[50];
    public static int mStaticArrayTotal = 0;
    /// <summary>
    /// This is the high-water mark that loops over live pool entries use. container_FindFree raises
    /// it, and container_ClearAll_ExceptPlayers lowers it to one past the last player slot.
    /// </summary>
    public static int mStaticArrayTotalInUse = 0;
    private static float mShadowOriginalOffsetX = 0f;
    private static float mShadowOriginalOffsetY = 0f;
    private static bool mShadowOriginalOffset_HasInitted = false;

    /// <summary>
    /// The placeholder owns the state that outlives this pooled object. The link runs both ways
    /// through mLinkedEntity, and setActive(false) breaks it only if the placeholder still points
    /// back here.
    /// </summary>
    [NonSerialized] public cEntityPlaceholder mLinkedPlaceholder;
    [NonSerialized] public cEntityPlaceholder_SideScroller mLinkedPlaceholder_SideScroller;
    [NonSerialized] public bool mIsActive_HasBeenSetYet = false;
    /// <summary>
    /// Every animation call goes through this helper. initFromJustSpawned points it at
    /// mSpineHelper_Base, and many methods null-check it because an entity spawned without a Spine
    /// child has none.
    /// </summary>
    [NonSerialized] public cSpineHelper mSpineHelper_Current_Ref = null;
    [NonSerialized] public cSpineHelper mSpineHelper_Base = null;
    [NonSerialized] public cSpineHelper mSpineHelper_WorldMap = null;
    /// <summary>
    /// When this is set, the animation_ methods use it and skip Spine entirely.
    /// </summary>
    cUnityAnimationHelper mUnityAnimationHelper = null;
    SpriteRenderer mSpriteRenderer;
    SpriteRenderer mSpriteRenderer_Shadow;
    public Transform mTransform_SubMergeMaskLocation;
    [NonSerialized] public float mFollowing_MapPosition_OffsetTileX;
    [NonSerialized] public float mFollowing_MapPosition_OffsetTileY;
    [NonSerialized] public cPlayer mControlledByPlayer;
    [NonSerialized] public cPlayerData mPlayerData;
    [NonSerialized] public cCreatureParty mCreaturePartyData;
    /// <summary>
    /// The bar can come from the shared pool or be owned by a side-scroller placeholder.
    /// mapHPBar_Remove uses mCreatedFromPool to decide whether to drop the reference or only hide
    /// the bar.
    /// </summary>
    [NonSerialized] public cMapHPBar mMapHPBar;
    public Transform mHPBarLocation;
    [NonSerialized] public cMapText_EntityName mEntityName;
    [NonSerialized] public cEntityExtension_Automove mExtension_Automove;
    [NonSerialized] public cEntityExtension_VisualNovel mExtension_VisualNovel;
    [NonSerialized] public cEntityExtension_Mount mExtension_Mount;
    [NonSerialized] public cEntityExtension_PortalPersonal mExtension_PortalPersonal;
    [NonSerialized] public cEntityExtension_Status mExtension_Status;
    [NonSerialized] public cEntityExtension_SubmergeMask mExtension_Submerge;
    /// <summary>
    /// flip_Set targets 1 for left and -1 for right. flip_Update writes mCurrent into the Spine
    /// child's x scale, so a turn squashes the sprite through zero rather than snapping.
    /// </summary>
    [NonSerialized] public cPercChanger mPercChanger_Flip = new cPercChanger(1, 10, 0);
    /// <summary>
    /// The target is clamped to [-1, 1] and turned into a small z tilt of the Spine child in
    /// flip_Update.
    /// </summary>
    [NonSerialized] public cPercChanger mPercChanger_RotateY = new cPercChanger(0, 5, 0);
    [NonSerialized] public Rigidbody2D mRigidbody2D;
    [NonSerialized] public SortingGroup mSortingGroup;
    [NonSerialized] public Collider2D mCollider;
    /// <summary>
    /// This is saved at spawn, or set to zero when the object has no Collider2D.
    /// </summary>
    [NonSerialized] public Vector2 mCollider_OriginalOffset;
    [NonSerialized] public cEntityData mEntityData;
    [NonSerialized] public cMapPosition mMapPosition;
    /// <summary>
    /// jump_RequestJump writes the y component.
    /// </summary>
    [NonSerialized] public Vector2 mPhysics_2DSideScroller;
    [NonSerialized] public bool mIsDead = false;
    [NonSerialized] public bool mIsFalling = false;
    [NonSerialized] public bool mDeleteLinkedPlaceholderOnSetActiveFalse = false;
    /// <summary>
    /// Attacks are allowed once this reaches 0 or below. The fixed loops subtract Time.deltaTime
    /// scaled by the player or generic timer multiplier each step.
    /// </summary>
    [NonSerialized] public float mCombat_CooldownMS = 0;
    /// <summary>
    /// mStatHP_ is current HP and mStatTHP is total HP. initFromNewData takes HP from the
    /// placeholder and THP from the formula manager, and a player keeps a map HP bar only while HP
    /// is below THP.
    /// </summary>
    [NonSerialized] public float mStatHP_ = 100;
    [NonSerialized] public float mStatTHP = 100;
    [NonSerialized] public bool mIsOnGround;
    /// <summary>
    /// This is copied from the placeholder on init. setLegitimateKill_False writes false to both,
    /// so the value survives a respawn of the same placeholder.
    /// </summary>
    [NonSerialized] public bool mLegitimateKill = true;
    /// <summary>
    /// Each init sets this to true. The first AI pass that returns true clears it, so AI code can
    /// detect the step an entity appears.
    /// </summary>
    [NonSerialized] public bool mAI_HasJUSTComeIntoScope = false;
    [NonSerialized] public int mAI_SubRoutine;
    public const int AIACTION_INTERACT_PERCEIVED = 500; // sub-routine set by cutscenes on a confronting NPC: immortal and always talkable
    [NonSerialized] public cEntity mAI_CombatTarget;
    [NonSerialized] public cEntity mAI_FollowTarget;
    [NonSerialized] public cMapPosition mAI_WanderPosition;
    [NonSerialized] public float mAI_WanderPosition_TimeLeftToArriveThere = 1;
    [NonSerialized] public bool mAI_IsAttacking = false;
    [NonSerialized] public bool mAI_IsLeaping = false;
    [NonSerialized] public Vector3 mAI_AttackDirection;
    [NonSerialized] public cProjectileData mAI_AttackCurrentData;
    [NonSerialized] public cInventory mInventory;
    /// <summary>
    /// Placeholder spawns draw this from 0.9 to 1, while creature-party spawns use exactly 1.
    /// getMovementSpeed_NonPlayer multiplies it in.
    /// </summary>
    [NonSerialized] public float mRandomSpeedVariationMult = 1;
    [NonSerialized] public float mScale_Overall = 1; //someone could have a baby version of themselves.
    [NonSerialized] public float mScale_MovementSpeedMult = 1;  //this is modified onSpawn
    [NonSerialized] public float mBuff_MovementSpeed = 1;
    private IEnumerator mCoroutine_SpriteAnim;
    [NonSerialized] public float mSkeletonAlphaVal = 1; //what the skeleton's alpha will get reset to
    [NonSerialized] public bool mBuff_IsConfused;
    public cWaypointCurrentlyFollowing mWaypoint_Following;
    [NonSerialized] public float mPathFinding_LastCheckedTilePosX = 0;
    [NonSerialized] public float mPathFinding_LastCheckedTilePosY = 0;
    public cPathFinding_2DTopDown_ResolvedPath mPathFinding_ResolvedPath;
    /// <summary>
    /// The array starts at 2 slots and grows by 3 when full, and the count returns to 0 on
    /// parentedProjectile_RemoveAll.
    /// </summary>
    [NonSerialized] public int mParentedProjectiles_Total = 0;
    [NonSerialized] public cProjectile[] mParentedProjectiles_Array;
    /// <summary>
    /// While this is positive, each fixed step counts it down. On reaching zero it calls
    /// death_HandleDeath_AnimationFinished, unless the Spine deathFinished event zeroed it first.
    /// setActive resets it in both directions.
    /// </summary>
    [NonSerialized] public float mDeathBackupCounter = 0;

    //reduce CPU
    [NonSerialized] public bool mMoveToPostion_PreviousFramePosition_CheckEvery2Frames;
    [NonSerialized] public Vector3 mMoveToPostion_PreviousFramePosition;

    //mounts
    [NonSerialized] public bool mIsMountAndBeingRiddenOn = false;


    //INITS
    public bool initFromJustSpawned()
    {
        mSortingGroup = gameObject.GetComponent<SortingGroup>(); //the renderer is a child and can be disabled

        // This is captured before any data init changes the scale, because initFromNewData
        // overwrites it with Vector3.one.
        mOriginalScale = transform.localScale;

        // Unity's implicit bool on a Transform treats an unassigned reference as false.
        // GetChild(0) throws if the object has no children, so a prefab without an assigned Spine
        // transform needs at least one child.
        Transform spineChild = (mTransform_SpineAnimation ? mTransform_SpineAnimation : transform.GetChild(CHILDINDEX_ENTITY));
        if (spineChild != null)
        {
            // The helper is given anim_HandleEvent, whose signature matches Spine's event
            // callback, so events from this skeleton reach the dispatcher below.
            mSpineHelper_Base = new cSpineHelper(spineChild.GetComponent<SkeletonAnimation>(), anim_HandleEvent);
            mSpineHelper_Current_Ref = mSpineHelper_Base;
        }
        // An inspector-assigned anchor always wins. Child 1 is taken only when the setting is on
        // and that child exists.
        if (
            cGameSettings.GUI_MAPHPBAR_SPAWN_AT_GAMEOBJECT
            && mHPBarLocation == null
            && transform.childCount > CHILDINDEX_HPBAR
            )
        {
            mHPBarLocation = transform.GetChild(CHILDINDEX_HPBAR);
        }

        cAIManager.mInstance.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(this);

        mRigidbody2D = gameObject.GetComponent<Rigidbody2D>();


        mCollider = gameObject.GetComponent<Collider2D>();
        // Unity's implicit bool on the component picks between the real offset and zero when no
        // collider is attached.
        mCollider_OriginalOffset = mCollider ? mCollider.offset : Vector2.zero;

        // Every spawned entity starts on the entity sorting layer. initFromNewData moves wildlife
        // birds back onto it, since other code may change the layer.
        mSortingGroup.sortingLayerID = cGameSettings.SORTINGORDER_ID_ENTITY;

        // Starting inactive makes the new instance free for pool finders. Because this is the
        // first setActive call, it runs fully: it disables the GameObject and parks it at the
        // origin.
        setActive(false);

        return true;
    }

    /// <summary>
    /// There are three paths. With a placeholder, state comes from it. With no placeholder and
    /// isCreatureParty, mEntityData and mMapPosition must already be set. With neither, which is
    /// the player path through setAsPlayer, only visibility, status and foot offset are touched.
    /// </summary>
    public bool initFromNewData(cEntityPlaceholder placeholderIn, bool setActiveNow, bool isCreatureParty = false)
    {
        mLinkedPlaceholder = placeholderIn;

        // setActive(true) also zeroes the rigidbody velocity, so a reused instance does not carry
        // over motion from its last life.
        if (setActiveNow == true)
        {
            setActive(true);
        }

        // This must run before the branches below, because it zeroes mAI_SubRoutine and clears
        // targets and flags that the placeholder branch then refills.
        resetGenericValuesFromInit();

        transform.localScale = Vector3.one;

        if (mLinkedPlaceholder != null)
        {
            mLegitimateKill = placeholderIn.mLegitimateKill;

            // Clearing the creature link makes getFaction, getLevel_NPC and the speed code fall
            // through to the placeholder and entity data.
            mCreaturePartyData = null;

            // setActive(false) later nulls this only while it still points here, so a placeholder
            // that has been rebound to another entity is left alone.
            mLinkedPlaceholder.mLinkedEntity = this;
            mEntityData = mLinkedPlaceholder.mEntityData;



            mAI_SubRoutine = mEntityData.mAISubRoutineDefault;

            // cMapPosition is a class, so the entity and the placeholder share one position object
            // and moves made through either are seen by both.
            mMapPosition = mLinkedPlaceholder.mMapPosition;
            // A faction already stored on the placeholder is kept across respawns. Only a missing
            // one falls back to the entity data's faction.
            if (mLinkedPlaceholder.mCurrentFaction == null)
                mLinkedPlaceholder.mCurrentFaction = mEntityData.mFaction;
            transform.position = (Vector2)mMapPosition.getUnityPosition();
            // The foot offset is needed before setSortingOrder, because sorting adds it to
            // mMapPosition.mY.
            footPosition_Set();

            setSortingOrder();

            mStatHP_ = mLinkedPlaceholder.mCurrentHP;
            // A random mini boss gets its THP from the placeholder-based formula, and everyone
            // else gets it from the entity data. HP is not refilled, so a wounded placeholder
            // respawns wounded.
            mStatTHP = mLinkedPlaceholder.mIsRandomMiniBoss ? cFormulaManagerTQ.calcTHP_Enemy_RandomMiniBoss(mLinkedPlaceholder) : cFormulaManagerTQ.calcTHP_Enemy_Current(mEntityData);
            mIsDead = false;

            mRandomSpeedVariationMult = cUtil.randomFloat(0.9f, 1f); //prevents all entitys from traveling in sync, just a touch of variance makes this more random

            // Statuses live on the placeholder, so they persist while it is out of scope. Here
            // they are relinked to this entity and their GameObjects are spawned again.
            mExtension_Status = placeholderIn.mExtension_Status;
            if (mExtension_Status != null)
            {
                mExtension_Status.setLinkedEntity(this);
                mExtension_Status.respawnAndParentAllGameObjects_FromEntityInScope();
            }
        }
        else
        {
            // A party creature spawned without a placeholder gets a fixed THP of 10 with HP filled
            // to match, so the HP bar check further down removes its bar.
            if (isCreatureParty == true)
            {
                mAI_SubRoutine = mEntityData.mAISubRoutineDefault;
                transform.position = (Vector2)mMapPosition.getUnityPosition();
                footPosition_Set();
                setSortingOrder();

                mStatTHP = 10;
                mStatHP_ = mStatTHP;
                mIsDead = false;


                mRandomSpeedVariationMult = 1;

                mExtension_Status = null;
            }
            else
            {
                mCreaturePartyData = null;
                // On this path the Spine child is visible only while in the main menu.
                spine_SetVisible(cCore.isInMainMenu());
                status_Reset_DontRecalcEntity(false);
                footPosition_Set();
            }
        }

        if (mEntityData != null)
        {
            if (mEntityData.mSpineAnim_OnInit != null)
            {
                mEntityData.mSpineAnim_OnInit.play(mSpineHelper_Current_Ref);
            }

            if (mEntityData.mSpineSkinName_Base != null)
            {
                // mSpineHelper_Base is used directly here, so an entity with skin data but no
                // Spine child would fail on this line.
                mSpineHelper_Base.setSkin(ref mEntityData.mSpineSkinName_Base);
            }

            if (placeholderIn != null && placeholderIn.mCharacterData != null)
            {
                // Placeholder state 3 restores the death pose, skipping to the end of the clip,
                // and marks the entity dead. Characters flagged as revivable use the dieNoFade
                // clip.
                if (placeholderIn.mCurrentState == 3)
                {
                    if (placeholderIn.mCharacterData.mDeath_CanBeRevived)
                        animation_SetDead_CanBeRevived(true, true);
                    else
                        animation_SetDead(true, true);

                    mIsDead = true;
                }

                // Skin colour and manual skins apply only when the character's entity data is the
                // same object as this entity's data. The priority order is the character's
                // override, then the entity's human skin, then its manual skin.
                if (mEntityData == placeholderIn.mCharacterData.mEntityData)
                {
                    DBEntity.mInstance.applySkinColor_NPC(this, placeholderIn.mCharacterData.mSkinColorIndex);

                    if (placeholderIn.mCharacterData.mSpineHumanNPCSkinOverride_CanBeNull != null)
                    {
                        placeholderIn.mCharacterData.mSpineHumanNPCSkinOverride_CanBeNull.applyManualSkin(mEntityData.mSpine_HumanNPCSkin, mSpineHelper_Current_Ref);
                    }
                    else if (mEntityData.mSpine_HumanNPCSkin != null)
                    {
                        mEntityData.mSpine_HumanNPCSkin.applyManualSkin_DontCallFromOverride(mSpineHelper_Current_Ref);
                    }
                    else if (mEntityData.mSpine_ManualSkin != null)
                    {
                        mEntityData.mSpine_ManualSkin.applyManualSkin(mSpineHelper_Current_Ref);
                    }
                }

                // The name label is spawned only for characters with a non-empty name.
                if (placeholderIn.mCharacterData.mName != "")
                {
                    entityName_Get(true).setText(ref placeholderIn.mCharacterData.mName, this, null, 1f);
                }
            }
            else
            {
                if (mEntityData.mSpine_HumanNPCSkin != null)
                {
                    mEntityData.mSpine_HumanNPCSkin.applyManualSkin_DontCallFromOverride(mSpineHelper_Current_Ref);
                }
                else if (mEntityData.mSpine_ManualSkin != null)
                {
                    mEntityData.mSpine_ManualSkin.applyManualSkin(mSpineHelper_Current_Ref);
                }
            }

            // Only the creature-party path leaves mCreaturePartyData set, because the other two
            // branches null it above.
            if (mCreaturePartyData != null)
            {
                if (mCreaturePartyData.mName != "")
                {
                    entityName_SyncToCreatureName();
                }
            }

            if (mPlayerData != null)
            {
                cUtil.log(cTextCol.gold("SEtting dead animation for player = " + mIsDead));
                // A player loaded as dead gets the revivable death pose at once, with skipToEnd
                // set.
                if (mIsDead == true)
                {
                    animation_SetDead_CanBeRevived(true, true);
                }
            }
        }

        mAI_HasJUSTComeIntoScope = true;

        // Only players keep a map HP bar after init, and only when HP is below THP, for example 60
        // of 100. NPCs and full-health entities always have their bar released here.
        if (mStatHP_ < mStatTHP)
        {
            if (mPlayerData != null)
            {
                mapHPBar_Get(true).setActive(true).set_Immediate(mStatHP_, mStatTHP);
            }
            else
            {
                mapHPBar_Remove();
            }
        }
        else
        {
            mapHPBar_Remove();
        }


        // Both labels write to the same entity name object, so a summon that is also a random mini
        // boss ends up with the red mini-boss label, because that call runs second.
        if (mLinkedPlaceholder != null)
        {
            if (mLinkedPlaceholder.mSummon_IsASummon == true)
            {
                entityName_SyncAsSummon();
            }
            if (mLinkedPlaceholder.mIsRandomMiniBoss == true)
            {
                entityName_SyncAsRandomMiniBoss();
            }

            // Stats are recalculated after the placeholder's status extension is attached, so
            // buffs from statuses kept while out of scope apply again.
            recalc_Entity(false);

            // Wildlife birds are moved back onto the entity sorting layer on spawn.
            // isImmortal also treats this type as immortal.
            if (mEntityData.mAIType == cAIManager.AITYPE_WILDLIFE_BIRD)
            {
                setSortingLayer(cGameSettings.SORTINGORDER_ID_ENTITY);
            }
        }

        return true;
    }

    /// <summary>
    /// On the first spawn the placeholder records the entity's scene position as its spawn point.
    /// Later inits teleport the entity back there, so side-scroller enemies always restart where
    /// they first appeared.
    /// </summary>
    public bool initFromNewData_SideScroller(cEntityPlaceholder_SideScroller placeholderIn, bool setActiveNow, bool isFirstTimeSpawning)
    {
        mLinkedPlaceholder_SideScroller = placeholderIn;

        if (isFirstTimeSpawning == true)
        {
            mLinkedPlaceholder_SideScroller.mInitialSpawnPoint = transform.position;
        }
        else
        {
            transform.position = mLinkedPlaceholder_SideScroller.mInitialSpawnPoint;
        }

        if (setActiveNow == true)
        {
            setActive(true);
        }

        resetGenericValuesFromInit();

        // A side-scroller placeholder owns its HP bar. mapHPBar_Remove in
        // resetGenericValuesFromInit has already run, and this bar is re-inited and left hidden
        // until damage shows it.
        if (placeholderIn != null && placeholderIn.mMapHPBar != null)
        {
            mMapHPBar = placeholderIn.mMapHPBar;
            mMapHPBar.initFromJustSpawned(false);
            mMapHPBar.setActive(false);
        }

        if (mLinkedPlaceholder_SideScroller != null)
        {
            mLinkedPlaceholder_SideScroller.mGeneratedEntity = this;

            mEntityData = DBEntity.getSafe(mLinkedPlaceholder_SideScroller.mEntityIndex);
            mAI_SubRoutine = mEntityData.mAISubRoutineDefault;

            // Unlike the top-down path, the faction is always overwritten from the entity data on
            // every init.
            mLinkedPlaceholder_SideScroller.mCurrentFaction = mEntityData.mFaction;

            mLinkedPlaceholder_SideScroller.mCharacterData = DBCharacter.getSafe(mLinkedPlaceholder_SideScroller.mCharacterIndex);

            footPosition_Set();
            setSortingOrder();

            // Side-scroller enemies always respawn at full health.
            mStatTHP = cFormulaManagerTQ.calcTHP_Enemy_Current(mEntityData);
            mStatHP_ = mStatTHP;
            mIsDead = false;

            mRandomSpeedVariationMult = cUtil.randomFloat(0.9f, 1f); //prevents all entitys from traveling in sync, just a touch of variance makes this more random

            if (mLinkedPlaceholder_SideScroller.mTurret != null)
            {
                mLinkedPlaceholder_SideScroller.mTurret.setActive(true, true);
                // The turret's rotation speed scales from a base of 200. For example, mTurretSpeed
                // 1.5 gives 300.
                mLinkedPlaceholder_SideScroller.mTurret.mPercChanger_Rotation.mSpeed = 200f * mEntityData.mTurretSpeed;
            }
        }

        mAI_HasJUSTComeIntoScope = true;

        if (mEntityData != null)
        {
            if (mEntityData.mSpineAnim_OnInit != null)
            {
                mEntityData.mSpineAnim_OnInit.play(mSpineHelper_Current_Ref);
            }
        }

        return true;
    }

    //MISC
    public void resetGenericValuesFromInit()
    {
        //mounter
        mIsMountAndBeingRiddenOn = false;


        mPathFinding_LastCheckedTilePosX = 0;
        mPathFinding_LastCheckedTilePosY = 0;

        // This plays idle on the Unity helper or the Spine helper, whichever is present.
        animation_Reset();
        mIsFalling = false;
        mLegitimateKill = true;
        mDeleteLinkedPlaceholderOnSetActiveFalse = false;

        // Interrupt tracks on both Spine helpers are cleared so a death or attack clip from the
        // previous life does not keep playing.
        if (mSpineHelper_Base != null)
        {
            mSpineHelper_Base.reset_InteruptTrack_All();
        }
        if (mSpineHelper_WorldMap != null)
        {
            mSpineHelper_WorldMap.reset_InteruptTrack_All();
        }

        animation_SetMoving(0);

        //remove traits
        waypoint_Discard();
        parentedProjectile_RemoveAll();
        // The attack flag has to be false before flip_Set below, because flip_Set ignores requests
        // while mAI_IsAttacking is true.
        mAI_IsAttacking = false;
        mAI_IsLeaping = false;
        flip_Set(true);
        // When the Y-rotation rule is on, this reads mSpineHelper_Current_Ref without a null
        // check.
        flip_RotateY_Reset();
        mAI_SubRoutine = 0;
        mAI_CombatTarget = null;
        mAI_FollowTarget = null;
        mAI_WanderPosition = null;
        mAI_AttackCurrentData = null;
        // The resolved path object is deactivated only if it is still linked to this entity, and
        // the reference is always dropped.
        pathFinding_Remove();
        automove_Delete();

        animation_Reset();
        mIsFalling = false;
        mLegitimateKill = true;

        waypoint_Discard();
        parentedProjectile_RemoveAll();
        mAI_IsAttacking = false;
        mAI_IsLeaping = false;


        mIsFalling = false;

        mAI_CombatTarget = null;
        mAI_FollowTarget = null;
        mAI_WanderPosition = null;
        mAI_IsAttacking = false;
        mAI_IsLeaping = false;
        mAI_AttackCurrentData = null;
        mapHPBar_Remove();

        // This clears whatever status extension is still attached, without a GUI sync. For
        // entities that went through setActive(false) the field is already null here.
        status_Reset_DontRecalcEntity(false);
    }

    /// <summary>
    /// The flag is written to the placeholder as well, because initFromNewData copies it back from
    /// there on the next spawn.
    /// </summary>
    public void setLegitimateKill_False()
    {
        mLegitimateKill = false;
        if (mLinkedPlaceholder != null)
        {
            mLinkedPlaceholder.mLegitimateKill = false;
        }
    }

    /// <summary>
    /// A party creature reports its own level, and every other entity reports its entity data
    /// level.
    /// </summary>
    public int getLevel_NPC()
    {
        if (mCreaturePartyData == null)
        {
            return mEntityData.mLevel;
        }
        else
        {
            return mCreaturePartyData.mLevel;
        }
    }

    /// <summary>
    /// The state goes to whichever placeholder is linked, top-down first. With neither linked, the
    /// call does nothing.
    /// </summary>
    public void setPlaceholderState(int stateIn)
    {
        if (mLinkedPlaceholder != null)
        {
            mLinkedPlaceholder.setState(stateIn);
        }
        else if (mLinkedPlaceholder_SideScroller != null)
        {
            mLinkedPlaceholder_SideScroller.setState(stateIn);
        }
    }

    /// <summary>
    /// Only the top-down placeholder is read. Side-scroller entities and unlinked entities report
    /// 0.
    /// </summary>
    public int getPlaceholderState()
    {
        if (mLinkedPlaceholder != null)
        {
            return mLinkedPlaceholder.mCurrentState;
        }
        return 0;
    }

    public bool shouldBePermanentlyOnMap_2DRPG()
    {
        // Players and party creatures are the entities that
        // setActive_FalseIfNotPlayerOrCreatureParty and container_ClearAll_ExceptPlayers keep
        // alive.
        return mCreaturePartyData != null || mPlayerData != null;
    }

    public bool hasStatus(cStatusData s)
    {
        if (mExtension_Status == null) return false;
        // The status flags are an array indexed by the status's database index.
        return mExtension_Status.mHasStatus[s.mIndexInDatabase];
    }

    public int getAIType()
    {
        // A character's resolved AI type takes priority over the entity data's type.
        if (mLinkedPlaceholder != null && mLinkedPlaceholder.mCharacterData != null)
        {
            return mLinkedPlaceholder.mCharacterData.mResolvedAIType;
        }
        return mEntityData.mAIType;
    }

    //faction
    public cFactionData getFaction()
    {
        if (mCreaturePartyData != null)
        {
            return mCreaturePartyData.mFaction;
        }
        else
        {
            if (mLinkedPlaceholder != null)
            {
                if (mLinkedPlaceholder.mCharacterData != null && mLinkedPlaceholder.mCharacterData.mFactionOverride != null)
                {
                    return mLinkedPlaceholder.mCharacterData.mFactionOverride;
                }
                return mLinkedPlaceholder.mCurrentFaction;
            }
            else if (mLinkedPlaceholder_SideScroller != null)
            {
                if (mLinkedPlaceholder_SideScroller.mCharacterData != null && mLinkedPlaceholder_SideScroller.mCharacterData.mFactionOverride != null)
                {
                    return mLinkedPlaceholder_SideScroller.mCharacterData.mFactionOverride;
                }

                return mLinkedPlaceholder_SideScroller.mCurrentFaction;
            }
        }

        return mEntityData.mFaction;
    }

    /// <summary>
    /// This follows the same order as getFaction, but any null faction counts as not immortal. A
    /// creature party whose faction is null falls through to the placeholder checks rather than
    /// returning.
    /// </summary>
    public bool getFaction_IsImmortal()
    {
        if (mCreaturePartyData != null && mCreaturePartyData.mFaction != null)
        {
            return mCreaturePartyData.mFaction.mIsImmortal;
        }
        else
        {
            if (mLinkedPlaceholder != null)
            {
                if (mLinkedPlaceholder.mCharacterData != null && mLinkedPlaceholder.mCharacterData.mFactionOverride != null)
                {
                    return mLinkedPlaceholder.mCharacterData.mFactionOverride.mIsImmortal;
                }
                if (mLinkedPlaceholder.mCurrentFaction == null)
                {
                    return false;
                }
                return mLinkedPlaceholder.mCurrentFaction.mIsImmortal;
            }
            else if (mLinkedPlaceholder_SideScroller != null)
            {
                if (mLinkedPlaceholder_SideScroller.mCharacterData != null && mLinkedPlaceholder_SideScroller.mCharacterData.mFactionOverride != null)
                {
                    return mLinkedPlaceholder_SideScroller.mCharacterData.mFactionOverride.mIsImmortal;
                }
                if (mLinkedPlaceholder_SideScroller.mCurrentFaction == null)
                {
                    return false;
                }
                return mLinkedPlaceholder_SideScroller.mCurrentFaction.mIsImmortal;
            }
        }

        if (mEntityData.mFaction == null)
        {
            return false;
        }
        return mEntityData.mFaction.mIsImmortal;
    }

    /// <summary>
    /// This clears movement and AI state after a teleport. The combat target goes through
    /// cAIManagerTQ.setCombatTarget rather than being written directly, unlike resetFromRespawn.
    /// </summary>
    public void resetFromJustTeleported(bool resetInteruptTrack = false)
    {
        //delete from current step
        automove_Delete();
        if (mSpineHelper_Current_Ref != null)
        {
            if (resetInteruptTrack == true)
            {
                mSpineHelper_Current_Ref.reset_InteruptTrack_All();
            }
            // Dead entities keep their death pose, and only living ones are set back to idle.
            if (mIsDead == false)
            {
                animation_SetMoving(0f);
            }
        }

        cAIManagerTQ.setCombatTarget(this, null);
        mAI_FollowTarget = null;
        mAI_WanderPosition = null;
        mAI_IsAttacking = false;
        mAI_IsLeaping = false;
        mAI_AttackCurrentData = null;
        pathFinding_Remove();
        waypoint_Discard();
        // Unlike flip_RotateY_Reset, this eases the tilt back to zero over following steps, and
        // only when the Y-rotation rule is on.
        flip_RotateY(0);
        setRigidbyVelocityZero();
        // The sorting is refreshed so the new map Y takes effect before the next render.
        setSortingOrder();
    }

    /// <summary>
    /// HP comes back as a fraction of THP. For example, THP 200 with recoverAmountIn 0.5 gives 100
    /// HP. Statuses are cleared with a GUI sync, and the scale saved at spawn is restored.
    /// </summary>
    public void resetFromRespawn(float recoverAmountIn = 1f)
    {
        transform.localScale = mOriginalScale;

        automove_Delete();
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.reset_InteruptTrack_All();
            animation_SetMoving(0f);
        }

        mAI_CombatTarget = null;
        mAI_FollowTarget = null;
        mAI_WanderPosition = null;
        mAI_IsAttacking = false;
        mAI_IsLeaping = false;
        mAI_AttackCurrentData = null;
        status_Reset_DontRecalcEntity(true);
        pathFinding_Remove();
        waypoint_Discard();
        setRigidbyVelocityZero();
        setSortingOrder();
        mIsDead = false;
        mStatHP_ = mStatTHP * recoverAmountIn;
    }

    //misc BOOLS
    public bool isBoss()
    {
        // Only placeholder-backed entities can be bosses. The AI type must fall in [200, 299), so
        // 299 itself does not count.
        if (mLinkedPlaceholder == null) return false;

        return mEntityData.mAIType >= 200 && mEntityData.mAIType < 299;
    }

    /// <summary>
    /// Inactive or falling entities, and every entity during a map or stage change, are not OK.
    /// Passing includeDeath false lets a dead but otherwise valid entity pass.
    /// </summary>
    public bool isOK(bool includeDeath = true)
    {
        if (mIsActive == false) return false;
        if (mIsDead == true && includeDeath == true) return false;
        if (mIsFalling == true) return false;
        if (cUtil.isChangingMapOrStage() == true) return false;
        return true;
    }

    public bool isInMount()
    {
        return mExtension_Mount != null && mExtension_Mount.mCurrentMount != null;
    }

    public bool isImmortal()
    {
        // Players return from this branch, so mount transitions and faction immortality are
        // checked only for non-player entities. A player is immortal while mImmortalAfterRespawn
        // is above 0 or while player state is 4.
        if (mPlayerData != null)
        {
            if (mPlayerData.mImmortalAfterRespawn > 0)
            {
                return true;
            }
            if (mPlayerData.mPlayerState == 4)
            {
                return true;
            }
            return false;
        }
        else
        {
            // For NPCs, AI type 700, wildlife birds and AI subroutine 500 are always immortal.
            if (mEntityData.mAIType == 700 || mEntityData.mAIType == cAIManager.AITYPE_WILDLIFE_BIRD)
            {
                return true;
            }

            // 500 has the same value as AIACTION_INTERACT_PERCEIVED.
            if (mAI_SubRoutine == 500)
            {
                return true;
            }
        }

        // An entity is immune while its mount is entering, exiting or starting up.
        if (mExtension_Mount != null && mExtension_Mount.isEnteringOrExitingOrStartingUp() == true)
        {
            return true;
        }

        if (getFaction_IsImmortal() == true)
        {
            return true;
        }


        return false;
    }

    /// <summary>
    /// Players are always friendly to other players. A player whose flag allows hitting friendly
    /// NPCs treats the friendly-character faction as hostile, and the check also runs when this
    /// entity is the NPC and eIn is that player. Every other case uses the faction relation.
    /// </summary>
    public bool isFriendlyWith(cEntity eIn)
    {
        if (mPlayerData != null)
        {
            if (eIn.mPlayerData != null)
            {
                //never hit player
                return true;
            }

            if (mPlayerData.mAllowHitFriendlyNPCs == true)
            {
                if (eIn.getFaction() == DBFactionTQ.rFriendlyCharacter)
                {
                    return false;
                }
            }
        }
        else
        {
            //ask eIn if player is allowed to hit me
            if (eIn.mPlayerData != null)
            {
                if (eIn.mPlayerData.mAllowHitFriendlyNPCs == true)
                {
                    if (getFaction() == DBFactionTQ.rFriendlyCharacter)
                    {
                        return false;
                    }
                }
            }
        }

        return getFaction().isFriendlyWith(eIn.getFaction());
    }

    public bool isAttacking_Player()
    {
        if (mControlledByPlayer != null)
        {
            // For a controlled entity, holding the combat input counts as attacking, which slows
            // movement in getMovementSpeed_Player.
            return mAI_IsAttacking || mControlledByPlayer.mInputManager_Mem.mCombatPressed;
        }
        return mAI_IsAttacking;
    }
    
    public void setSortingOrder_Manual(int valIn)
    {
        mSortingGroup.sortingOrder = valIn;
    }

    public void setLastKnownSafePositionAsCurrent()
    {
        if (mPlayerData != null)
        {
            // Only players keep a last known safe position. terrain_UpdateCurrent calls this
            // whenever the entity stands on plain ground.
            mPlayerData.mLastKnownSafePosition.set(mMapPosition);
        }
    }

    public bool isInCombat()
    {
        // An inactive entity is never in combat, whatever its stale target fields hold.
        return mIsActive == true && (mAI_CombatTarget != null || mAI_IsAttacking);
    }

    //OBJECT CONTAINER SHARED
    public void setActive_FalseIfNotPlayerOrCreatureParty(bool resetOtherExtensionsIfPlayer)
    {
        // Players and party creatures stay active and keep their state, and only their automove is
        // cancelled, when asked.
        if (mPlayerData == null && mCreaturePartyData == null)
        {
            setActive(false);
            return;
        }

        if (resetOtherExtensionsIfPlayer == true)
        {
            automove_Delete();
        }
    }

    public void setActive(bool valIn)
    {
        //reduce how many times this is called
        if (valIn == mIsActive && mIsActive_HasBeenSetYet == true)
        {
            return;
        }

        mIsActive_HasBeenSetYet = true;
        // The death fallback timer is cleared both ways, so a pending timeout never fires on a
        // reused instance.
        mDeathBackupCounter = 0;

        if (valIn == true)
        {
            mIsActive = true;
            gameObject.SetActive(true);
            if (mCoroutine_SpriteAnim != null)
            {
                // Deactivating a GameObject stops its coroutines, so the stored sprite coroutine
                // is restarted on activation.
                StartCoroutine(mCoroutine_SpriteAnim);
            }
            // This line has no null check, unlike setRigidbyVelocityZero, so it needs a
            // Rigidbody2D found at spawn.
            mRigidbody2D.velocity = Vector3.zero;
        }
        else
        {
            mIsActive = false;

            //prevent issues when reseting placeholder, let this switch remove old list

            if (mLinkedPlaceholder != null && mLinkedPlaceholder.mLinkedEntity == this)
            {
                // When this flag is set, the placeholder's state is also reset to 0 before the
                // link is cut.
                if (mDeleteLinkedPlaceholderOnSetActiveFalse == true)
                {
                    mLinkedPlaceholder.mCurrentState = 0;
                }
                mLinkedPlaceholder.mLinkedEntity = null;
            }

            // Pooled UI, automove, projectiles and paths are released before the GameObject is
            // disabled, so their own cleanup still sees this entity as linked.
            mapHPBar_Remove();
            entityName_Remove();
            automove_Delete();
            parentedProjectile_RemoveAll();
            pathFinding_Remove();
            if (mExtension_Status != null)
            {
                // Status GameObjects are unparented and only this entity's reference is dropped.
                // The placeholder keeps the extension for the next entity spawned from it.
                mExtension_Status.removeAndUnparentAllGameObjects_FromEntityOutOfScope();
                mExtension_Status = null;
            }

            gameObject.SetActive(false);

            // Inactive pool entries are parked at the origin.
            transform.position = new Vector2(0, 0);
        }
    }

    public void setSortingOrder(float tileOffsetYIn = 0)
    {
        // The sorting order comes from map Y plus the foot offset plus the optional tile offset.
        // For example, mY 10, foot offset 0.5 and tileOffsetYIn 0 sort as row 10.5. mMapPosition
        // must already be set.
        mSortingGroup.sortingOrder = cUtil.calcSortingOrderFromMapPosition((mMapPosition.mY + mTransform_FootPosition_ConvertedTo2DMapPosition) + tileOffsetYIn);
    }

    public void setSortingLayer(int IDIn)
    {
        mSortingGroup.sortingLayerID = IDIn;
    }
    public c2DSideScroller_Turret getTurret()
    {
        // A side-scroller placeholder's own turret comes first, then the turret of the current
        // mount, and otherwise null.
        if (mLinkedPlaceholder_SideScroller != null && mLinkedPlaceholder_SideScroller.mTurret != null)
        {
            return mLinkedPlaceholder_SideScroller.mTurret;
        }
        else if (mExtension_Mount != null && mExtension_Mount.mCurrentMount != null)
        {
            return mExtension_Mount.mCurrentMount.mTurret;
        }

        return null;
    }

    /// <summary>
    /// Speed is the product of every factor below, and mPlayerData must be non-null. The buff is
    /// capped at 1.5, and rolling replaces the sprint multiplier. For example, a buff of 2.0 counts
    /// as 1.5, and half submersion multiplies by 0.8.
    /// </summary>
    public float getMovementSpeed_Player(float extraMultIn = 1)
    {
        if (cLevelManager.mCurrentLevelData != null)
        {
            extraMultIn *= cLevelManager.mCurrentLevelData.mEntitySpeedMult;
        }
        return cGameSettings.PLAYER_MOVEMENT_BASESPEED
            * (isAttacking_Player() ? cGameSettings.PLAYER_MOVEMENT_SLOWDOWNWHENATTACKINGMULT : 1f)
            * (mAI_IsLeaping ? cGameSettings.PLAYER_MOVEMENT_WHENROLLINGMULT : mPlayerData.mSprint_CurrentMult)
            * Mathf.Min(mBuff_MovementSpeed, 1.5f)
            * extraMultIn
            * cGameTimer.mTimerMult_Player
            * mScale_MovementSpeedMult
            * (mExtension_Mount != null ? mExtension_Mount.getMountSpeedMult() : 1f)
            * (cGameSettings.MODE_SPEEDRUN == true ? 1.1f : 1f)
            * submerge_GetMovementMult()
            ;
    }

    /// <summary>
    /// This speed has no base constant and starts from 1. For example, variation 0.95 times an
    /// entity speed of 1.2 while attacking (0.8) gives 0.912 before the level, timer, buff and
    /// submerge factors.
    /// </summary>
    public float getMovementSpeed_NonPlayer(float extraMultIn = 1)
    {
        if (mCreaturePartyData != null)
        {
            extraMultIn *= cFormulaManagerTQ.creature_MovementSpeedMult(mCreaturePartyData);
        }
        if (cLevelManager.mCurrentLevelData != null)
        {
            extraMultIn *= cLevelManager.mCurrentLevelData.mEntitySpeedMult;
        }

        return 
            1f
            * mRandomSpeedVariationMult
            * mScale_MovementSpeedMult
            * mEntityData.mSpeedMult
            * extraMultIn
            * (mCreaturePartyData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic)
            * (mAI_IsAttacking == true ? 0.8f : 1f)
            * Mathf.Min(mBuff_MovementSpeed, 1.5f)
            * submerge_GetMovementMult();
    }

    /// <summary>
    /// The name is resolved in this order: the placeholder's character name, then the player name,
    /// then the entity data name.
    /// </summary>
    public string getName_CharacterNameIfPossible()
    {
        if (mLinkedPlaceholder != null && mLinkedPlaceholder.mCharacterData != null)
        {
            return mLinkedPlaceholder.mCharacterData.getName();
        }
        else
        {
            if (mPlayerData != null)
            {
                return mPlayerData.mPlayerName;
            }
        }
        return mEntityData.mName;
    }

    public bool hasCharacterData()
    {
        // The top-down placeholder is checked before the side-scroller one, and an unlinked entity
        // has no character.
        if (mLinkedPlaceholder != null)
        {
            return mLinkedPlaceholder.mCharacterData != null;
        }
        else if (mLinkedPlaceholder_SideScroller != null)
        {
            return mLinkedPlaceholder_SideScroller.mCharacterData != null;
        }

        return false;
    }

    public cCharacterData getCharacter()
    {
        if (mLinkedPlaceholder != null)
        {
            return mLinkedPlaceholder.mCharacterData;
        }
        else if (mLinkedPlaceholder_SideScroller != null)
        {
            return mLinkedPlaceholder_SideScroller.mCharacterData;
        }
        return null;
    }

    public void syncPlayer_EntityNameAndHPBarFromChange()
    {
        // In single-player mode the controlled entity shows no name label or HP bar. Otherwise it
        // gets the player name label, and the map HP bar is removed.
        if (mControlledByPlayer != null && cPlayer.m2PlayerModeActive == false)
        {
            entityName_Remove();
            mapHPBar_Remove();
            return;
        }

        entityName_Get(true).setText(ref mPlayerData.mPlayerName, this, null, 1);
        if (mIsDead == true)
        {
            mapHPBar_Remove();
        }
        else
        {
            mapHPBar_Remove();
        }
    }


    /// <summary>
    /// Dead entities get the revivable death pose, optionally jumped to the end. Living ones have
    /// all interrupt tracks cleared and return to idle.
    /// </summary>
    public void syncPlayer_AnimationDeadOrIdleFromEnterGame(bool immediately)
    {
        if (mIsDead == true)
        {
            animation_SetDead_CanBeRevived(true, immediately);
        }
        else
        {
            if (mSpineHelper_Base != null)
            {
                mSpineHelper_Base.reset_InteruptTrack_All();
            }
            animation_Reset();
        }
    }

    public bool isFishing()
    {
        // The fishing state is read only when there is a controller, player data and fishing game
        // data.
        if (!(mControlledByPlayer != null && mPlayerData != null && mPlayerData.mFishingGameData != null))
        {
            return false;
        }
        
        return mPlayerData.mFishingGameData.isActive();
    }

    //misc VOIDS
    public void setRigidbyVelocity(ref Vector3 movementVectorIn, float extraMultIn = 1)
    {
        if (mRigidbody2D == null)
        {
            return;
        }

        if (mPlayerData != null)
        {
            mRigidbody2D.velocity = movementVectorIn * getMovementSpeed_Player(extraMultIn);
        }
        else
        {
            mRigidbody2D.velocity = movementVectorIn * getMovementSpeed_NonPlayer(extraMultIn);
        }
    }

    public void setRigidbyVelocityZero()
    {
        if (mRigidbody2D != null)
        {
            mRigidbody2D.velocity = Vector3.zero;
        }
    }

    //WORLDMAP
    public void animation_SetCurrentSpine_AsWorldMap(bool valIn)
    {
    }

    /// <summary>
    /// A Unity animation helper takes priority, and its queue is cleared so a queued clip does not
    /// replace idle. Otherwise the Spine idle loop plays.
    /// </summary>
    public void animation_Reset()
    {
        if (mUnityAnimationHelper != null)
        {
            mUnityAnimationHelper.clearQueue();
            mUnityAnimationHelper.play("entity_Idle");
        }
        else
        {
            if (mSpineHelper_Current_Ref != null)
            {
                mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_IDLE, true);
            }
        }
    }

    /// <summary>
    /// The speed thresholds pick the clip. Mounted players run above 0.3, everyone else runs above
    /// 0.5, walks above 0 and idles at 0. The player run rate is 1.3 times the sprint multiplier,
    /// so sprint 1.5 plays it at 1.95.
    /// </summary>
    public void animation_SetMoving(float movementSpeedIn)
    {
        if (mPlayerData != null && mSpineHelper_Current_Ref != null)
        {
            if (this.isInMount() == true)
            {
                if (movementSpeedIn > 0.3f)
                {
                    mSpineHelper_Current_Ref.play("mount_run", true);
                }
                else
                {
                    mSpineHelper_Current_Ref.play("mount_idle", true);
                }
            }
            else
            {
                if (movementSpeedIn > 0.5f)
                {
                    mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_RUN, true, 0, true, false, true, 1.3f * mPlayerData.mSprint_CurrentMult, false, 0.25f);
                }
                else if (movementSpeedIn > 0)
                {
                    mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_WALK, true, 0, true, false, true, 1.5f, false, 0.25f);
                }
                else
                {
                    mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_IDLE, true, 0, true, false, true, 1.5f, false, 0.25f);
                }
            }
        }
        else
        {
            // A falling entity with a Unity helper skips it here, so its falling clip is not
            // replaced by walk or idle.
            if (mUnityAnimationHelper != null && mIsFalling == false)
            {
                if (movementSpeedIn > 0)
                {
                    mUnityAnimationHelper.play("entity_Walk");
                }
                else
                {
                    mUnityAnimationHelper.play("entity_Idle");
                }
            }
            else
            {
                if (mSpineHelper_Current_Ref != null)
                {
                    if (movementSpeedIn > 0.5f)
                    {
                        mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_RUN, true, 0, true, false, true, 1.3f, false, 0.25f);
                    }
                    else if (movementSpeedIn > 0)
                    {
                        mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_WALK, true, 0, true, false, true, 1.5f, false, 0.25f);
                    }
                    else
                    {
                        mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_IDLE, true, 0, true, false, true, 1.5f, false, 0.25f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tracks started by the entity's OnInit animation are stopped and interrupt tracks are cleared
    /// first, so nothing layers over the dieNoFade clip. With skipToEnd set, the pose appears at
    /// once, which is how dead entities are restored on spawn.
    /// </summary>
    public void animation_SetDead_CanBeRevived(bool valIn, bool skipToEnd = false)
    {
        if (mUnityAnimationHelper != null)
        {
            if (valIn == true)
            {
                mUnityAnimationHelper.play("entity_Death");
            }
        }
        else
        {
            if (mSpineHelper_Current_Ref != null)
            {
                if (valIn == true)
                {
                    if (mEntityData != null && mEntityData.mSpineAnim_OnInit != null)
                    {
                        mEntityData.mSpineAnim_OnInit.stopTracks(mSpineHelper_Current_Ref);
                    }
                    mSpineHelper_Current_Ref.reset_InteruptTrack_All();
                    mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_DIE_NOFADE, false, 0, true, skipToEnd, true, 1, true);
                }
            }
        }
    }

    /// <summary>
    /// valIn false replays the OnInit tracks, which is how an entity with such tracks is brought
    /// back from its death pose.
    /// </summary>
    public void animation_SetDead(bool valIn, bool immediately = false)
    {
        if (mUnityAnimationHelper != null)
        {
            if (valIn == true)
            {
                mUnityAnimationHelper.play("entity_Death");
            }
        }
        else
        {
            if (mSpineHelper_Current_Ref != null)
            {
                if (valIn == true)
                {
                    if (mEntityData != null && mEntityData.mSpineAnim_OnInit != null)
                    {
                        mEntityData.mSpineAnim_OnInit.stopTracks(mSpineHelper_Current_Ref);
                    }
                    mSpineHelper_Current_Ref.reset_InteruptTrack_All();
                    mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_DIE, false, 0, true, immediately);
                }
                else
                {
                    //belt and braces for turrets
                    if (mEntityData != null && mEntityData.mSpineAnim_OnInit != null)
                    {
                        mEntityData.mSpineAnim_OnInit.play(mSpineHelper_Current_Ref);
                    }
                }
            }
        }
    }

    public void animation_SetMeleeAttack()
    {
        if (mUnityAnimationHelper != null)
        {
            // The flip sign picks the mirrored melee clip, and idle is queued so the entity
            // returns to it afterwards.
            if (mPercChanger_Flip.mCurrent > 0)
            {
                mUnityAnimationHelper.play("entity_Melee");
            }
            else
            {
                mUnityAnimationHelper.play("entity_MeleeR");
            }
            mUnityAnimationHelper.queue("entity_Idle");
        }
    }

    public void animation_SetLeap()
    {
        if (mUnityAnimationHelper != null)
        {
            mUnityAnimationHelper.play("entity_Leap");
            mUnityAnimationHelper.queue("entity_Idle");
        }
        else
        {
            if (mSpineHelper_Current_Ref != null)
            {
                // The same roll clip as roll_Player_RequestRoll, without the random speed.
                mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_PLAYER_ROLL, false, 0, false, false, true, 1f, true, 0.1f);
            }
        }
    }

    public void animation_PlayFalling()
    {
        if (mUnityAnimationHelper != null)
        {
            mUnityAnimationHelper.play("entity_Falling");
            mUnityAnimationHelper.queue("entity_Idle");
        }
    }

    public void animation_PlayMount_Entering()
    {
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.play("mount_enter", false, 0, false, false, true, 1f, true);
        }
    }

    public void animation_PlayMount_Idle()
    {
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.play("mount_idle", true);
        }
    }

    public void animation_PlayMount_Idle_RidingMapObject()
    {
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.play("mount_ridingMapObject", true, 0, false, false, true, 1f, true);
        }
    }

    public void animation_PlayMount_Exit()
    {
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.play("mount_exit", false, 0, false, false, true, 1f, true);
        }
    }

    public void animation_PlayPortal()
    {
        // Only players play the portal clip.
        if (mPlayerData != null && mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.play("portal", false, 0, false, false, true, 1f, true, 0.4f);
        }
    }

    /// <summary>
    /// This does nothing while attacking or leaping. Setting mAI_IsAttacking also locks flip_Set
    /// until a hitFinished event clears it, and one of two spell clips is picked at random.
    /// </summary>
    public void animation_PlayerOnly_PlayAbilityCast_DontDoIfAlreadyAttackingOrLeaping(bool setAsAttackingNow = true)
    {
        if (mAI_IsAttacking == true || mAI_IsLeaping == true)
        {
            return;
        }

        if (mPlayerData != null && mSpineHelper_Current_Ref != null)
        {
            if (this.isInMount() == true)
            {
                mSpineHelper_Current_Ref.play("mount_CastSpell", false, 0, false, false, true, 1f, true, 0.4f);
            }
            else
            {
                mSpineHelper_Current_Ref.play(cUtil.randomBool() == true ? "com_Spell1" : "com_Spell2", false, 0, false, false, true, 1f, true, 0.4f);
            }
            if (setAsAttackingNow == true)
            {
                mAI_IsAttacking = true;
            }
        }
    }

    public void animation_NPC_PlayAbilityCast_DontDoIfAlreadyAttackingOrLeaping(bool setAsAttackingNow = true)
    {
        if (mAI_IsAttacking == true || mAI_IsLeaping == true)
        {
            return;
        }

        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.play("com_Spell", false, 0, false, false, true, 1f, true, 0.4f);
            if (setAsAttackingNow == true)
            {
                mAI_IsAttacking = true;
            }
        }
    }

    /// <summary>
    /// Spine events are dispatched by name. Mount events are acted on only when a mount extension
    /// exists, and hit events are ignored while the game is paused. The players' dual-wield hit
    /// also goes to the player combat handler.
    /// </summary>
    public void anim_HandleEvent(TrackEntry trackEntry, Spine.Event e)
    {
        if (e.Data.Name == SPINE_EVENT_FOOTSTEP)
        {
            // The entity data's footstep override, or its secondary sound for the alternative
            // event, is passed to the footstep audio.
            cGameChanger.audio_PlayFootstep(this, cGameSettings.AUDIO_FOOTSTEP_VOLUMEMULT_BASE, mEntityData.mSFX_FootStepOverride);

            if (cGameSettings.EFFECTS_WATERSPLASHONFOOTSTEP_ENABLED)
            {
                submerge_DoFootstepSplashIfSubmerged();
            }
        }
        else if (e.Data.Name == SPINE_EVENT_FOOTSTEP_ALTERNATIVE)
        {
            cGameChanger.audio_PlayFootstep(this, cGameSettings.AUDIO_FOOTSTEP_VOLUMEMULT_BASE, mEntityData.mSFX_FootStepSecondary);

            if (cGameSettings.EFFECTS_WATERSPLASHONFOOTSTEP_ENABLED)
            {
                submerge_DoFootstepSplashIfSubmerged();
            }
        }
        else if (mExtension_Mount != null && e.Data.Name == "enter_mount_reachedtopofjump")
        {
            cGameChanger.mount_RequestEnter_ReachedTopOfJump(this);
        }
        else if (mExtension_Mount != null && e.Data.Name == "enter_mount_end")
        {
            cGameChanger.mount_RequestEnter_EntityFinishedEntering(this);
        }
        else if (mExtension_Mount != null && e.Data.Name == "exit_mount_end")
        {
            cGameChanger.mount_RequestExit_EntityFinishedExitng(this);
        }
        else if (e.Data.Name == SPINE_EVENT_DEATHFINISHED)
        {
            // Zeroing the fallback timer first stops update_ManualLoop_Fixed from reporting this
            // death a second time.
            mDeathBackupCounter = 0;
            cGameChanger.death_HandleDeath_AnimationFinished(this);
        }
        else if (e.Data.Name == "hit")
        {
            if (cGameTimer.mIsPausedOverall) return;
            if (mPlayerData != null)
            {
                cCombatManager.player_ProcessHitFromAnimation(this, true);
            }
            else
            {
                // NPC hits from animation go to the AI manager instead of the player combat
                // handler.
                cAIManagerTQ.processAI_HitFromAnimation(this, -1f);
            }
        }
        else if (e.Data.Name == "hitDualWield")
        {
            if (cGameTimer.mIsPausedOverall) return;
            cCombatManager.player_ProcessHitFromAnimation(this, false);
        }
        else if (e.Data.Name == "hitFinished")
        {
            // Ending an attack clears the interrupt track and both attack flags, then blends back
            // into idle with a mix of 0.3, so flip_Set and new casts work again.
            mSpineHelper_Current_Ref.reset_InteruptTrack(0);
            mAI_IsAttacking = false;
            mAI_IsLeaping = false;
            mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_IDLE, true, 0, true, false, true, 1, false, 0.3f);
        }
        else if (e.Data.Name == "visualNovel_FinishInScope")
        {
            cVisualNovelManager.entity_HandleFinishedScope(this);
        }
        else if (e.Data.Name == "gestureFinished")
        {
            mSpineHelper_Current_Ref.reset_InteruptTrack(0);
            mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_IDLE, true, 0, true, false, true, 1, false, 0.3f);
        }
    }

    public void animation_UnityAnimationHelper_FinishedAnimation(int eventIndexIn = 0)
    {
    }

    /// <summary>
    /// This visits only the shared pool up to mStaticArrayTotalInUse. Entities in unique-prefab
    /// pools or on side-scroller placeholders are not paused by it.
    /// </summary>
    public static void animation_SetAllAnimationsPaused(bool valIn)
    {
        cEntity e;

        for (int i = 0; i < mStaticArrayTotalInUse; i++)
        {
            e = mStaticArray[i];

            if (e.mUnityAnimationHelper != null)
            {
                e.mUnityAnimationHelper.setPaused(valIn);
            }
            else
            {
                if (e.mSpineHelper_Current_Ref != null)
                {
                    e.mSpineHelper_Current_Ref.setPaused(valIn);
                }
            }
        }
    }

    /// <summary>
    /// On each 500 ms tick a living entity blinks with a 25% chance, which is about one blink every
    /// 2 seconds. Dead entities loop the dead face on track 1. mSpineHelper_Current_Ref must be
    /// non-null.
    /// </summary>
    public void blink_Update(bool forceBlink = false)
    {
        if (mIsDead == false)
        {
            if (forceBlink == true || cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.25f))
            {
                mSpineHelper_Current_Ref.play(cEntity.SPINE_ANIMATIONNAME_BLINK, false, 1);
            }
        }
        else
        {
            mSpineHelper_Current_Ref.play(cEntity.SPINE_ANIMATIONNAME_FACEDEAD, true, 1);
        }
    }

    public bool combat_Cooldown_CanAttack()
    {
        // Stun blocks both attacks and spells, whatever the cooldown.
        if (mExtension_Status != null && mExtension_Status.mHasStatus[DBStatusTQ.rMovementSpeed_Stun.mIndexInDatabase] == true)
        {
            return false;
        }
        return mCombat_CooldownMS <= 0;
    }

    public bool combat_Cooldown_CanAttack_SpellOnly()
    {
        if (mExtension_Status != null && mExtension_Status.mHasStatus[DBStatusTQ.rMovementSpeed_Stun.mIndexInDatabase] == true)
        {
            return false;
        }

        return true;
    }

    public void combat_Cooldown_Reset(float extraMultIn = 1f)
    {
        // The cooldown is 0.25 times the entity's multiplier times the extra factor. For example,
        // a multiplier of 2 gives 0.5.
        mCombat_CooldownMS = 0.25f * mEntityData.mAttackCooldownMult * extraMultIn; //frame lag will be flat on first check
    }

    public void combat_Cooldown_Reset_FromItemData(cItemData itemDataIn, float extraMultIn = 1f)
    {
        mCombat_CooldownMS = itemDataIn.mCooldown_DelayMS * extraMultIn; //frame lag will be flat on first check
    }

    /// <summary>
    /// An existing bar is re-activated and rescaled even when createIfNull is false. The scale
    /// copies the anchor's local scale, or the bar's original scale when no anchor exists.
    /// </summary>
    public cMapHPBar mapHPBar_Get(bool createIfNull = true)
    {
        if (mMapHPBar == null && createIfNull == true)
        {
            mMapHPBar = cMapHPBar.container_SpawnNew(this, null);
        }

        if (mMapHPBar != null)
        {
            mMapHPBar.setActive(true);

            if (mHPBarLocation)
            {
                mMapHPBar.transform.localScale = mHPBarLocation.localScale;
            }
            else
            {
                mMapHPBar.transform.localScale = mMapHPBar.mOriginalScale;
            }
        }

        return mMapHPBar;
    }

    /// <summary>
    /// Pooled bars are hidden only if still linked to this entity, since the pool may have handed
    /// them to another, and the reference is dropped. Side-scroller bars that are not from the pool
    /// are only hidden, so the placeholder can show them again.
    /// </summary>
    public void mapHPBar_Remove()
    {
        if (mMapHPBar != null)
        {
            if (mMapHPBar.mCreatedFromPool == true)
            {
                if (mMapHPBar.mLinked_Entity == this)
                {
                    mMapHPBar.setActive(false);
                }
                mMapHPBar = null;
            }
            else
            {
                mMapHPBar.setActive(false);
            }
        }
    }

    public cMapText_EntityName entityName_Get(bool createIfNull)
    {
        if (mEntityName == null && createIfNull == true)
        {
            mEntityName = cMapText_EntityName.container_SpawnNew(this);
        }

        if (mEntityName != null)
        {
            mEntityName.setActive(true);
        }

        return mEntityName;
    }

    /// <summary>
    /// The label is hidden only while still linked to this entity. The reference is always dropped,
    /// so the next entityName_Get spawns a fresh one.
    /// </summary>
    public void entityName_Remove()
    {
        if (mEntityName != null)
        {
            if (mEntityName.mLinked_Entity == this)
            {
                mEntityName.setActive(false);
            }
            mEntityName = null;
        }
    }

    public void entityName_SyncToCreatureName()
    {
        if (mCreaturePartyData == null)
        {
            return;
        }
        entityName_Get(true).setText(ref mCreaturePartyData.mName, this, cColor.mColor_CreatureName, 0.8f);
    }

    public void entityName_SyncAsSummon()
    {
        // The summon label is green when the placeholder's faction is friendly with the player
        // faction. It is red otherwise, including when there is no placeholder or faction.
        entityName_Get(true).setText(ref cLanguage.SUMMON_ENTITYNAME, this, (mLinkedPlaceholder != null && mLinkedPlaceholder.mCurrentFaction != null && mLinkedPlaceholder.mCurrentFaction.isFriendlyWith(DBFaction.mFactionData_Player)) ? cColor.mColor_Text_Green : cColor.mColor_Text_Red, 0.8f);
    }

    public void entityName_SyncAsRandomMiniBoss()
    {
        entityName_Get(true).setText(ref mEntityData.mName, this, cColor.mColor_Text_Red, 0.8f);
    }

    public cEntityExtension_Automove automove_Get(bool createIfNull = true)
    {
        if (mExtension_Automove == null)
        {
            if (createIfNull == true)
            {
                mExtension_Automove = new cEntityExtension_Automove(this);
            }
        }

        // Any creating call also clears the wander target, even when the automove already existed.
        if (createIfNull == true)
        {
            mAI_WanderPosition = null; //prevent wander happening the next frame
        }

        return mExtension_Automove;
    }

    public void automove_Delete()
    {
        // Dropping the reference is the whole deletion. The fixed loops then fall back to
        // waypoints, input or AI.
        mExtension_Automove = null;
    }

    public cEntityExtension_Mount mountExtension_Get()
    {
        if (mExtension_Mount == null)
        {
            mExtension_Mount = new cEntityExtension_Mount(this);
        }
        return mExtension_Mount;
    }

    public void mountExtension_Delete()
    {
        mExtension_Mount = null;
    }

    public cEntityExtension_PortalPersonal portalPersonalExtension_Get()
    {
        if (mExtension_PortalPersonal == null)
        {
            // Personal portals come from a static container. portalPersonalExtension_Delete
            // returns this one through delete before dropping the reference.
            mExtension_PortalPersonal = cEntityExtension_PortalPersonal.staticContainer_FindFree(this);
        }

        return mExtension_PortalPersonal;
    }

    public void portalPersonalExtension_Delete()
    {
        if (mExtension_PortalPersonal != null)
        {
            mExtension_PortalPersonal.delete(true);
        }
        mExtension_PortalPersonal = null;
    }

    /// <summary>
    /// Players and party creatures own their extension. A top-down placeholder stores a shared one
    /// so statuses outlive the entity, and side-scroller entities get their own. With none of
    /// these, null is returned.
    /// </summary>
    public cEntityExtension_Status status_GetCreateIfNull()
    {
        if (mExtension_Status == null)
        {
            if (mPlayerData != null || mCreaturePartyData != null)
            {
                mExtension_Status = new cEntityExtension_Status(this);
            }
            else if (mLinkedPlaceholder != null)
            {
                if (mLinkedPlaceholder.mExtension_Status == null)
                {
                    mLinkedPlaceholder.mExtension_Status = new cEntityExtension_Status(this);
                }
                mExtension_Status = mLinkedPlaceholder.mExtension_Status;
            }
            else if (mLinkedPlaceholder_SideScroller != null)
            {
                mExtension_Status = new cEntityExtension_Status(this);
            }
        }

        return mExtension_Status;
    }

    public void status_Reset_DontRecalcEntity(bool syncGUINow)
    {
        if (mExtension_Status != null)
        {
            mExtension_Status.clearAll(syncGUINow);
        }
    }

    public void pathFinding_Set(cPathFinding_2DTopDown_ResolvedPath p)
    {
        // Assigning a path cancels any automove, so the fixed loop stops driving movement through
        // the automove extension.
        mPathFinding_ResolvedPath = p;
        automove_Delete();
    }

    public void pathFinding_Remove()
    {
        if (mPathFinding_ResolvedPath != null)
        {
            //the object may have already been reset
            if (mPathFinding_ResolvedPath.mLinkedEntity == this)
            {
                mPathFinding_ResolvedPath.setActive(false);
            }
            // The reference is dropped even when the path object was reassigned, so this entity
            // never drives another entity's path.
            mPathFinding_ResolvedPath = null;
        }
    }

    public void submerge_Request(bool activeIn, bool immediately, bool doWaterRipple)
    {
        // Entities without a mask anchor can never submerge, and every request returns early.
        if (mTransform_SubMergeMaskLocation == null)
        {
            return;
        }

        if (activeIn == true)
        {
            // The mask is spawned lazily on the first submersion and kept afterwards, and
            // deactivation only hides it.
            if (mExtension_Submerge == null)
            {
                mExtension_Submerge = cSpawnManager.spawnEntitySubmergeMask().GetComponent<cEntityExtension_SubmergeMask>();
                mExtension_Submerge.init(this, mTransform_SubMergeMaskLocation);
            }

            mExtension_Submerge.setActive(true, immediately);

            if (doWaterRipple == true)
            {
                // The ripple sorts half a tile below the entity's map row so it draws with the
                // ambience around the feet.
                cQuickEffect_WaterRipple.request((mTransform_FootPosition ? mTransform_FootPosition.position : transform.position), cMapPresenter.mParentNode_Ambience, cUtil.calcSortingOrderFromMapPosition(mMapPosition.mY + 0.5f));
            }
        }
        else
        {
            if (mExtension_Submerge == null)
            {
                return;
            }
            mExtension_Submerge.setActive(false, immediately);
        }
    }

    public void submerge_DoFootstepSplashIfSubmerged()
    {
        // Splashes appear only while the mask is active, which anim_HandleEvent checks on each
        // footstep.
        if (mExtension_Submerge == null || mExtension_Submerge.mIsActive == false)
        {
            return;
        }

        cQuickEffect_WaterSplash.request((mTransform_FootPosition ? mTransform_FootPosition.position : transform.position), cMapPresenter.mParentNode_Ambience, cUtil.calcSortingOrderFromMapPosition(mMapPosition.mY + 0.5f));
    }

    public float submerge_GetMovementMult()
    {
        if (mExtension_Submerge == null || mExtension_Submerge.mIsActive == false)
        {
            return 1;
        }
        // Submersion depth costs up to 40% of speed. For example, depth 0.5 gives 0.8 and full
        // depth 1 gives 0.6.
        return 1 - (mExtension_Submerge.mCurrentValue.mCurrent * 0.4f);
    }

    public bool submerge_IsSubmerged_EnoughToCancelSprint()
    {
        // Sprinting is cancelled only above 0.3 depth.
        return mExtension_Submerge != null && mExtension_Submerge.mIsActive == true && mExtension_Submerge.mCurrentValue.mCurrent > 0.3f;
    }

    public void flip_Set(bool isLeft)
    {
        if (mAI_IsAttacking == true)
        {
            //dont flip, do attack!
            return;
        }

        // Left maps to 1 and right to -1, and flip_Update eases the sprite scale toward that
        // value.
        if (isLeft == true)
        {
            mPercChanger_Flip.setTarget(1);
        }
        else
        {
            mPercChanger_Flip.setTarget(-1);
        }
    }

    public void flip_CopyFrom(float targetIn)
    {
        mPercChanger_Flip.setTarget(targetIn);
    }

    /// <summary>
    /// When the flip value moved this step, x scale becomes the helper's original x times the
    /// current value. For example, 0.8 at mid-turn -0.5 gives -0.4. The quaternion's z is then
    /// written directly for a small tilt, scaled by -0.1 in this branch and -0.2 when only the tilt
    /// moved.
    /// </summary>
    public void flip_Update()
    {
        if (mPercChanger_Flip.updateLinear(Time.deltaTime) == true)
        {
            mSpineHelper_Current_Ref.mGameObject.transform.localScale = new Vector2(1 * mSpineHelper_Current_Ref.mOriginalScale.x * mPercChanger_Flip.mCurrent, mSpineHelper_Current_Ref.mGameObject.transform.localScale.y);

            if (cGameSettings.RULE_ENTITY_ROTATE_BASED_ON_YDIR == true)
            {
                mPercChanger_RotateY.updateLinear(Time.deltaTime);

                if (mSpineHelper_Current_Ref != null)
                {
                    Quaternion rot = mSpineHelper_Current_Ref.mGameObject.transform.rotation;
                    rot.z = (-0.1f * mPercChanger_RotateY.mCurrent * mPercChanger_Flip.mCurrent);
                    mSpineHelper_Current_Ref.mGameObject.transform.rotation = rot;
                }
            }
        }
        else
        {
            if (mPercChanger_RotateY.updateLinear(Time.deltaTime) == true)
            {
                if (mSpineHelper_Current_Ref != null)
                {
                    Quaternion rot = mSpineHelper_Current_Ref.mGameObject.transform.rotation;
                    rot.z = (-0.2f * mPercChanger_RotateY.mCurrent * mPercChanger_Flip.mCurrent);
                    mSpineHelper_Current_Ref.mGameObject.transform.rotation = rot;
                }
            }
        }
    }

    public void flip_RotateY(float yDirIn)
    {
        if (cGameSettings.RULE_ENTITY_ROTATE_BASED_ON_YDIR == true)
        {
            // The target is clamped to [-1, 1], so an input Y of 2.5 tilts the same as 1.
            mPercChanger_RotateY.setTarget(Mathf.Clamp(yDirIn, -1, 1));
        }
    }

    public void flip_RotateY_Reset(bool evenIfRuleNotEnabled = false)
    {
        if (cGameSettings.RULE_ENTITY_ROTATE_BASED_ON_YDIR == true || evenIfRuleNotEnabled == true)
        {
            // Both values are snapped to 0, so the computed z below is 0 and the sprite stands
            // straight at once. mSpineHelper_Current_Ref must be non-null.
            mPercChanger_RotateY.setCurrentAndTarget_AsSame(0);

            //also reset the sprite back straight up
            Quaternion rot = mSpineHelper_Current_Ref.mGameObject.transform.rotation;
            rot.z = (-0.09f * mPercChanger_RotateY.mCurrent * mPercChanger_Flip.mCurrent);
            mSpineHelper_Current_Ref.mGameObject.transform.rotation = rot;
        }
    }

    public void footPosition_Set()
    {
        if (mTransform_FootPosition_HasBeenSet == true)
        {
            return;
        }

        // With a tile height of 0 the division is skipped and the flag stays unset, so a later
        // call retries once the setting is known.
        if (cGameSettings.UNITY_TILEH == 0)
        {
            return;
        }

        // Without a foot transform the offset stays at 0 but the flag is still set.
        if (mTransform_FootPosition)
        {
            mTransform_FootPosition_ConvertedTo2DMapPosition = -mTransform_FootPosition.localPosition.y / cGameSettings.UNITY_TILEH;
        }

        mTransform_FootPosition_HasBeenSet = true;
    }

    public bool jump_CanJump()
    {
        // Jumping needs the rule enabled, contact with the ground, no attack in progress and no
        // mount.
        return cGameSettings.RULE_ENTITY_CANJUMP == true
            && mIsOnGround == true
            && mAI_IsAttacking == false
            && isInMount() == false
            ;
    }

    public void jump_RequestJump()
    {
        if (jump_CanJump() == false)
        {
            return;
        }

        // Only the vertical component is set. For example, mJumpVelocityMult 1.5 gives 0.3.
        mPhysics_2DSideScroller.y = 0.2f * mEntityData.mJumpVelocityMult;
    }

    public bool roll_Player_CanRoll()
    {
        // A roll needs the rule, at least 50 SP, no mount, no active automove or waypoint, and no
        // dialogue open.
        if (cGameSettings.RULE_ENTITY_CANROLL == true 
            && mPlayerData != null 
            && mPlayerData.mStatSP >= 50f 
            && isInMount() == false
            && mExtension_Automove == null
            && (mWaypoint_Following == null || mWaypoint_Following.mIsActive == false)
            && cDialogueManager.isActive() == false
            )
        {
            return true;
        }
        return false;
    }

    public void roll_Player_RequestRoll(Vector2 directionIn)
    {
        if (roll_Player_CanRoll() == false || mPlayerData == null)
        {
            return;
        }
        // A zero direction cannot be normalized, so it cancels the request before any SP is spent.
        if (directionIn.magnitude <= 0)
        {
            return;
        }

        mAI_IsLeaping = true;

        // The clip plays at a random 0.95 to 1.05 rate, and its length is used to size the
        // automove.
        float rollTime = mSpineHelper_Current_Ref.play(SPINE_ANIMATIONNAME_PLAYER_ROLL, false, 0, false, false, true, cUtil.randomFloat(0.95f, 1.05f), true, 0.1f);

        // The automove lasts 95% of the roll clip's length. automove_Get also clears the wander
        // target.
        automove_Get(true).set(1, directionIn.normalized, 1.6f, rollTime * 0.95f, null, true);

        // This deducts the same 50 SP that roll_Player_CanRoll requires.
        cGameChanger.modifySP(this, -50f);
        cGameChanger.ability_RemoveStealthIfHaveIt(this);

        // A roll voice line plays 20% of the time, and only when the player's voice index fits the
        // voice array.
        if (cUtil.randomChance(0.2f) && cAudioSFXTQ.mVoiceArray_Roll != null)
        {
            if (mPlayerData != null && mPlayerData.mVoiceIndex < cAudioSFXTQ.mVoiceArray_Roll.Length)
            {
                cAudioSFX.play(cAudioSFXTQ.mVoiceArray_Roll[mPlayerData.mVoiceIndex], cUtil.randomFloat(0.66f, 1f));
            }
        }

        //disable and enable pickup box so player cant pickup map objects immediately after rolling
        mPlayerData.mInteractionManager.mCollider.gameObject.SetActive(false);
        // Both toggles happen in the same call, so the pickup collider is re-enabled at once.
        mPlayerData.mInteractionManager.mCollider.gameObject.SetActive(true);
    }

    //PARENTED PROJECTILES
    public void parentedProjectile_Add(cProjectile pIn)
    {
        if (pIn == null)
        {
            return;
        }

        if (mParentedProjectiles_Array == null)
        {
            mParentedProjectiles_Array = new cProjectile[2];
        }

        if (mParentedProjectiles_Total >= mParentedProjectiles_Array.Length)
        {
            Array.Resize(ref mParentedProjectiles_Array, mParentedProjectiles_Total + 3);
        }

        mParentedProjectiles_Array[mParentedProjectiles_Total] = pIn;
        mParentedProjectiles_Total++;

        pIn.transform.SetParent(transform);
    }

    public void parentedProjectile_RemoveAll()
    {
        for (int i = 0; i < mParentedProjectiles_Total; i++)
        {
            // Only projectiles still parented here are deactivated. Ones already reparented
            // elsewhere are left running, though the count still resets to 0.
            if (mParentedProjectiles_Array[i] != null && mParentedProjectiles_Array[i].transform.parent == transform)
            {
                mParentedProjectiles_Array[i].setActive(false);
                mParentedProjectiles_Array[i] = null;
            }
        }
        mParentedProjectiles_Total = 0;
    }
    //CONTROLLING PLAYER
    public void player_RemoveControllingPlayer(cPlayer playerIn)
    {
        if (playerIn != null)
        {
            playerIn.mCurrentlyControllingEntity = null;
        }

        mControlledByPlayer = null;
    }

    public void player_SetAsCurrentlyControlling(cPlayer playerIn)
    {
        // A second call for the same entity is a no-op. Otherwise the player's previous entity is
        // unlinked first, so a player never controls two entities.
        if (playerIn.mCurrentlyControllingEntity == this)
        {
            //already controlling
            return;
        }
        else
        {
            if (playerIn.mCurrentlyControllingEntity != null)
            {
                //redirect current away from player
                playerIn.mCurrentlyControllingEntity.player_RemoveControllingPlayer(playerIn);
            }
        }

        mControlledByPlayer = playerIn;
        playerIn.setCurrentlyControllingEntity(this, true);
    }

    /// <summary>
    /// Player data is created only once per entity, while the inventory and a map position at (0,
    /// 0, 0) are replaced on every call. initFromNewData then runs without activating the entity.
    /// </summary>
    public void setAsPlayer()
    {
        if (mPlayerData == null)
        {
            mPlayerData = new cPlayerData(this);
        }

        mInventory = new cInventory(this, false, 10);
        mMapPosition = new cMapPosition(0, 0, 0);
        recalc_Entity(false);
        initFromNewData(null, false);
    }

    /// <summary>
    /// This links a new or supplied creature record to this entity and sets its entity data and
    /// faction. An existing inventory is kept, and the map position is reset to (0, 0, 0).
    /// </summary>
    public void setAsCreatureParty(cEntityData entityDataIn, cFactionData f, cCreatureParty creatureDataOverrideIn = null)
    {
        if (creatureDataOverrideIn == null)
        {
            mCreaturePartyData = new cCreatureParty(this);
        }
        else
        {
            mCreaturePartyData = creatureDataOverrideIn;
        }

        mCreaturePartyData.mLinkedEntity = this;
        mCreaturePartyData.mEntityData = entityDataIn;

        if (mInventory == null)
        {
            mInventory = new cInventory(this, false, 10);
        }

        mMapPosition = new cMapPosition(0, 0, 0);
        mCreaturePartyData.mFaction = f;

        recalc_Entity(true);
    }

    /// <summary>
    /// This rebuilds derived stats from scratch. Movement buff, confusion and alpha go back to
    /// base, the player or creature recalculates its own stats, and then every active status adds
    /// its buffs scaled by its strength.
    /// </summary>
    public void recalc_Entity(bool resyncGUIIfOpen = true)
    {
        mBuff_IsConfused = false;

        mBuff_MovementSpeed = 1;
        mSkeletonAlphaVal = 1;
        if (mPlayerData != null)
        {
            mPlayerData.recalcAsPlayer();

            if (resyncGUIIfOpen == true && mControlledByPlayer != null)
            {
                mControlledByPlayer.mPlayerWindow.sync_FromEntityRecalc();
            }
        }
        else if (mCreaturePartyData != null)
        {
            mCreaturePartyData.recalcAsCreature();
        }

        //status
        if (mExtension_Status != null)
        {
            for (int i = 0; i < mExtension_Status.mTotal ; i++)
            {
                if (mExtension_Status.mStatusArray[i].mIsActive == true)
                {
                    if (mExtension_Status.mStatusArray[i].mBuff_Copy != null)
                    {
                        for (int j = 0; j < mExtension_Status.mStatusArray[i].mBuff_Copy.Length; j++)
                        {
                            recalc_CalcFromBuff(mExtension_Status.mStatusArray[i].mBuff_Copy[j], false, mExtension_Status.mStatusArray[i].mStrengthMult);
                        }

                        // Alpha mods are summed only for statuses that carry buff copies. For
                        // example, two mods of -0.3 leave 0.4, while a total below 0 is clamped to
                        // 0 on the skeleton.
                        mSkeletonAlphaVal += mExtension_Status.mStatusArray[i].mStatusData.mEntityAlphaMod;
                    }
                }
            }
        }

        if (mSpineHelper_Base != null)
        {
            mSpineHelper_Base.mSkeleton.A = Mathf.Clamp(mSkeletonAlphaVal, 0, 1);
        }
    }

    /// <summary>
    /// Buffs add to fields by type. Most types affect only players, and weapon buffs skip the
    /// attack element stats. The element arrays are indexed by mCustomInt1, so that value must be a
    /// valid element index.
    /// </summary>
    public void recalc_CalcFromBuff(cBuff buffIn, bool isWeaponIn, float multIn = 1)
    {
        if (buffIn == null) return;

        switch (buffIn.mType)
        {
            case 3:
                mBuff_MovementSpeed += buffIn.mAmount * multIn;
                // The speed is floored at 0.05. For example, 1 plus (-0.5 times strength 2) gives
                // 0 and becomes 0.05, so movement slows but never stops or reverses.
                mBuff_MovementSpeed = Mathf.Max(mBuff_MovementSpeed, 0.05f); //autostop
                break;
            case 4:
                if (mPlayerData != null)
                {
                    mPlayerData.mEquipBuffTotal_HPMult += buffIn.mAmount * multIn;
                }
                break;
            case 6:
                if (isWeaponIn == false && mPlayerData != null)
                {
                    mPlayerData.mElementStats_Attack.mStat[buffIn.mCustomInt1] += buffIn.mAmount * multIn;
                }
                break;
            case 7:
                if (mPlayerData != null)
                {
                    mPlayerData.mElementStats_Defence.mStat[buffIn.mCustomInt1] += buffIn.mAmount * multIn;
                }
                break;
            case 8:
                if (isWeaponIn == false && mPlayerData != null)
                {
                    mPlayerData.mElementStats_Attack.mStat_MULT[buffIn.mCustomInt1] += buffIn.mAmount * multIn;
                }
                break;
            case 9:
                if (mPlayerData != null)
                {
                    mPlayerData.mElementStats_Defence.mStat_MULT[buffIn.mCustomInt1] += buffIn.mAmount * multIn;
                }
                break;
            case 10:
                if (mPlayerData != null)
                {
                    mPlayerData.mBuff_EXPGainMult += buffIn.mAmount * multIn;
                }
                break;
            case 11:
                if (mPlayerData != null)
                {
                    mPlayerData.mBuff_SkillEXPGainMult += buffIn.mAmount * multIn;
                }
                break;
            case 12:
                mBuff_IsConfused = true;
                break;
            case 13:
                if (mPlayerData != null)
                {
                    mPlayerData.mBuff_StealthValue += buffIn.mAmount * multIn;
                }
                break;
            case 15:
                if (mPlayerData != null)
                {
                    mPlayerData.mBuff_Spell_AttackMult_FromStatusOrEquip += buffIn.mAmount * multIn;
                }
                break;
            case 16:
                if (mPlayerData != null)
                {
                    mPlayerData.mBuff_Ability_CraftmanshipMult += buffIn.mAmount * multIn;
                }
                break;
            case 17:
                if (mPlayerData != null)
                {
                    mPlayerData.mAllowHitFriendlyNPCs = true;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The object's x and y scale are set to the same value. Movement speed follows the scale only
    /// when asked, so a half-size entity can move at 0.5 speed.
    /// </summary>
    public void scale_SetOverall(float scaleIn, bool setAsMovementSpeedToo)
    {
        mScale_Overall = scaleIn;
        if (setAsMovementSpeedToo == true)
        {
            mScale_MovementSpeedMult = scaleIn;
        }
        gameObject.transform.localScale = new Vector2(mScale_Overall, mScale_Overall);
    }

    public void sceneChange_PrepareForSceneChange()
    {
        // Unity applies DontDestroyOnLoad only to root objects, so the call is made only for
        // entities without a parent.
        if (transform.parent == null)
        {
            DontDestroyOnLoad(this);
        }

        //reset interaction manager?
        if (mPlayerData != null)
        {
            mPlayerData.mInteractionManager.sceneChange_PrepareForSceneChange();
        }

        //MAKE INVISIBLE WITHOUT DISABLING
        gameObject.SetActive(false);
    }

    public void sceneChange_ResyncFromSceneChange()
    {
        // The entity is reparented under the new scene's entity node before it is enabled again.
        transform.parent = cMapPresenter.mParentNode_Entity;

        //reset interaction manager?
        if (mPlayerData != null)
        {
            mPlayerData.mInteractionManager.sceneChange_ResyncFromSceneChange();
        }

        //Make Visible Again
        gameObject.SetActive(true);
    }

    public void shadow_SetActive(bool valIn)
    {
        if (mSpriteRenderer_Shadow)
        {
            mSpriteRenderer_Shadow.enabled = valIn;
        }
    }

    public void spine_SetVisible(bool valIn)
    {
        if (mSpineHelper_Current_Ref == null)
        {
            return;
        }

        // This shows or hides the whole Spine GameObject, not only its renderer.
        mSpineHelper_Current_Ref.mGameObject.SetActive(valIn);
    }

    public void sprite_SetInitial()
    {
        if (mSpriteRenderer == null)
        {
            return;
        }

        if (mPlayerData != null)
        {
            mSpriteRenderer.sprite = mEntityData.resolveSprite(cUtil.randomFloat(0, 1));
        }
        else
        {
            mSpriteRenderer.sprite = mEntityData.resolveSprite(cUtil.randomFloat(0, 1));
        }
    }

    /// <summary>
    /// Every 0.18 to 0.198 seconds a living, active entity with a sprite renderer gets a random
    /// sprite from its entity data. The loop only ends when the coroutine is stopped.
    /// </summary>
    private IEnumerator sprite_RandomAnimation()
    {
        while (true)
        {
            //wait
            yield return new WaitForSeconds(0.18f * cUtil.randomFloat(1f, 1.1f));

            if (mIsDead == false)
            {
                if (mIsActive == true)
                {
                    if (mSpriteRenderer != null)
                    {
                        mSpriteRenderer.sprite = mEntityData.resolveSprite(cUtil.randomFloat(0, 1));
                    }
                }
            }
        }
    }

    //CONTAINER
    public static cEntity container_SpawnNew_AsPlayer(cPlayer playerIn = null)
    {
        if (mStaticArrayTotal >= mStaticArray.Length)
        {
            Array.Resize(ref mStaticArray, mStaticArray.Length + 10);
        }

        cEntity newEntity = cSpawnManager.spawnEntityPlayer().GetComponent<cEntity>();
        if (cMapPresenter.mParentNode_Entity)
        {
            newEntity.transform.parent = cMapPresenter.mParentNode_Entity;
        }

        DontDestroyOnLoad(newEntity);

        newEntity.initFromJustSpawned();

        mStaticArray[mStaticArrayTotal] = newEntity;
        mStaticArrayTotal++;
        mStaticArrayTotalInUse = mStaticArrayTotal;

        newEntity.setAsPlayer();

        if (playerIn != null)
        {
            newEntity.player_SetAsCurrentlyControlling(playerIn);
        }

        return newEntity;
    }


    public static cEntity container_SpawnNew(cUniquePrefabData uniquePrefabDataIn)
    {
        // Entities with unique prefab data come from that prefab's own pool, and all others come
        // from the shared one.
        if (uniquePrefabDataIn != null)
        {
            return container_FindFree_UNIQUEPREFAB(uniquePrefabDataIn);
        }
        else
        {
            return container_FindFree();
        }
    }

    public static cEntity container_SpawnNew(cEntityPlaceholder_SideScroller epIn)
    {
        //hierarchy already set
        cEntity newEntity = epIn.gameObject.GetComponent<cEntity>();
        newEntity.initFromJustSpawned();
        newEntity.initFromNewData_SideScroller(epIn, true, true);
        return newEntity;
    }

    /// <summary>
    /// This returns the first inactive non-player entry, raising the in-use mark to cover it. For
    /// example, taking slot 4 with the mark at 3 sets it to 5. The entity comes back still
    /// inactive, and initFromNewData with setActiveNow activates it.
    /// </summary>
    public static cEntity container_FindFree()
    {
        for (int i = 0; i < mStaticArrayTotal; i++)
        {
            if (mStaticArray[i].mIsActive == false && mStaticArray[i].mPlayerData == null)
            {
                if (i >= mStaticArrayTotalInUse)
                {
                    mStaticArrayTotalInUse = i + 1;
                }

                return mStaticArray[i];
            }
        }

        //auto resize, add 10
        if (mStaticArrayTotal >= mStaticArray.Length)
        {
            Array.Resize(ref mStaticArray, mStaticArray.Length + 10);
        }

        cEntity newEntity = cSpawnManager.spawnEntity().GetComponent<cEntity>();
        newEntity.transform.parent = cMapPresenter.mParentNode_Entity;

        newEntity.initFromJustSpawned();

        mStaticArray[mStaticArrayTotal] = newEntity;
        mStaticArrayTotal++;
        mStaticArrayTotalInUse = mStaticArrayTotal;
        return newEntity;
    }

    /// <summary>
    /// This mirrors container_FindFree for a unique prefab's own pool, without the player check.
    /// When the pool is full it grows by a factor of 1.8, for example from 10 slots to 18.
    /// </summary>
    public static cEntity container_FindFree_UNIQUEPREFAB(cUniquePrefabData prefabDataIn)
    {
        for (int i = 0; i < prefabDataIn.mMapPresenterTotal; i++)
        {
            if (prefabDataIn.mMapPresenter_Entity[i].mIsActive == false)
            {
                if (i >= prefabDataIn.mMapPresenterTotalInUse)
                {
                    prefabDataIn.mMapPresenterTotalInUse = i + 1;
                }

                return prefabDataIn.mMapPresenter_Entity[i];
            }
        }

        //auto resize
        if (prefabDataIn.mMapPresenterTotal >= prefabDataIn.mMapPresenter_Entity.Length)
        {
            Array.Resize(ref prefabDataIn.mMapPresenter_Entity, (int)(prefabDataIn.mMapPresenter_Entity.Length * 1.8f));
        }

        cEntity newEntity = cUtil.gameObject_InstantiateFromPrefab(prefabDataIn.mPrefab).GetComponent<cEntity>();
        newEntity.transform.parent = cMapPresenter.mParentNode_Entity;

        newEntity.initFromJustSpawned();

        prefabDataIn.mMapPresenter_Entity[prefabDataIn.mMapPresenterTotal] = newEntity;
        prefabDataIn.mMapPresenterTotal++;
        prefabDataIn.mMapPresenterTotalInUse = prefabDataIn.mMapPresenterTotal;
        return newEntity;
    }

    /// <summary>
    /// Non-players are deactivated and the mark shrinks to one past the last player slot. For
    /// example, players in slots 0 and 3 of 6 leave the mark at 4, and slots 1 and 2 are still
    /// found by container_FindFree.
    /// </summary>
    public static void container_ClearAll_ExceptPlayers()
    {
        int lastSeen = 0;

        for (int i = 0; i < mStaticArrayTotalInUse; i++)
        {
            if (mStaticArray[i].mPlayerData != null)
            {
                lastSeen = i + 1;
            }
            else
            {
                //enemys, minions, NPCs, Boss etc
                mStaticArray[i].setActive(false);
            }
        }
        mStaticArrayTotalInUse = lastSeen;

        cUniquePrefabData uniquePrefabDataIn = null;
        for (int q = 0; q < DBEntity.mUniquePrefabData_Total; q++)
        {
            uniquePrefabDataIn = DBEntity.mUniquePrefabData[q];
            lastSeen = 0;
            for (int i = 0; i < uniquePrefabDataIn.mMapPresenterTotalInUse; i++)
            {
                if (uniquePrefabDataIn.mMapPresenter_Entity[i].mPlayerData != null)
                {
                    lastSeen = i + 1;
                }
                else
                {
                    //enemys, minions, NPCs, Boss etc
                    uniquePrefabDataIn.mMapPresenter_Entity[i].setActive(false);
                }
            }
            uniquePrefabDataIn.mMapPresenterTotalInUse = lastSeen;
        }
    }

    public static void container_Spine_SetAllVisible(bool valIn)
    {
        for (int i = 0; i < mStaticArrayTotalInUse; i++)
        {
            mStaticArray[i].spine_SetVisible(valIn);
        }
    }

    public void terrain_UpdateCurrent(bool isEveryOther)
    {
        // Flying entities are skipped entirely, so no falls, hazard damage, water or
        // safe-position updates apply to them.
        if (mEntityData.mBaseType == DBEntity.BASETYPE_FLYING)
        {
            return;
        }

        // The tile comes from the map position cast to int, so 3.7 reads tile 3. Off-map tiles, or
        // tiles without terrain data, skip every effect including the submerge update.
        cTile t = cMapManager.getTileSafe((int)mMapPosition.mX, (int)mMapPosition.mY);
        if (t == null || t.mTerrainData == null)
        {
            return;
        }

        // Pit terrain makes the entity fall. The safe-position update in the else branch
        // does not run on this terrain.
        if (t.mTerrainData.mBaseType == DBTerrain.BASETYPE_PIT)
        {
            // Falling starts here, and the fixed loop then skips terrain checks while mIsFalling
            // is set.
            cGameChanger.fall_RequestFall(this);
        }
        else if (t.mTerrainData.mSubType == DBTerrain.SUBTYPE_LAVA)
        {
            //handled by status icon on player HUD
            if (isBoss() == false)
            {
                // Lava takes 5% of HP per tick from players and 2.6% from other
                // non-boss entities. At the 250 ms terrain tick, a player loses 20% per second.
                if (mPlayerData != null)
                    cGameChanger.modifyHP_Percent(this, -0.05f, null, true, true);
                else
                {
                    cGameChanger.modifyHP_Percent(this, -0.026f, null, true, true);
                }
            }
        }
        else if (t.mTerrainData.mSubType == DBTerrain.SUBTYPE_POISON)
        {
            //handled by status icon on player HUD
            if (mPlayerData != null)
            {
                // wasBrandNew is required by the ref parameter and is not read afterwards.
                bool wasBrandNew = false;
                cGameChanger.status_Add(this, DBStatusTQ.rDeplete_HP_Poison_ToPlayer, ref wasBrandNew, 2f, true, null, false, cUtil.randomChance(0.8f));
            }
        }
        else
        {
            //we are on solid ground so double-check current safe position
            setLastKnownSafePositionAsCurrent();
        }

        // Water transition terrain toggles submersion on every terrain tick. Ripples only occur on
        // calls where the caller's toggle is true.
        submerge_Request(t.mTerrainData.mBaseType == DBTerrain.BASETYPE_WATER_TRANSITION, false, isEveryOther); 
    }

    //waypoints
    public cWaypointCurrentlyFollowing waypoint_Get(bool createIfNull)
    {
        if (mWaypoint_Following == null && createIfNull == true)
        {
            mWaypoint_Following = new cWaypointCurrentlyFollowing(null, this);
        }
        return mWaypoint_Following;
    }

    public void waypoint_Discard()
    {
        mWaypoint_Following = null;
    }

    public bool waypoint_HasOverride()
    {
        // An override counts only when the follower, its current override and that override's
        // waypoint data are all present.
        return
            (
            mWaypoint_Following != null
            && mWaypoint_Following.mCurrent_Override != null
            && mWaypoint_Following.mCurrent_Override.mWaypointData != null
            );
    }



    //UPDATE
    public void FixedUpdate()
    {
        //physics pause hack, setting all physics to zero when in BATC but pressing movementkeys will cause issues when we continue to process BATC
        if (cGameTimer.mIsPausedOverall == true)
        {
            setRigidbyVelocityZero();
        }
        // The manual loop runs every physics step even while paused, and the paths inside check
        // the pause flag themselves.
        update_ManualLoop_Fixed();
    }

    //ADVANCED 2DRPG EQUIVELENT OF FIXED UPDATE
    private void update_ManualLoop_Fixed()
    {
        // The name label, status timers, death fallback and hit direction below run even when the
        // 2DRPG loop returns early.
        update_ManualLoop_Fixed_2DRPG();

        //many more feed into this, only the ones that require updates are hooked in
        if (mEntityName != null)
        {
            mEntityName.updateManual();
        }

        if (mExtension_Status != null)
        {
            mExtension_Status.updateManual(Time.deltaTime * cGameTimer.mTimerMult_Generic);
        }

        //death backup
        if (mDeathBackupCounter > 0)
        {
            // The fallback counts down on the same timer multiplier as the entity. For example,
            // 2.0 at a multiplier of 0.5 takes 4 seconds of real time.
            mDeathBackupCounter -= Time.deltaTime * (mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);
            if (mDeathBackupCounter <= 0)
            {
                cGameChanger.death_HandleDeath_AnimationFinished(this);
            }
        }

        //direction hit
        if (mControlledByPlayer != null && mControlledByPlayer.mPlayerHitDirectionObject != null)
        {
            mControlledByPlayer.mPlayerHitDirectionObject.updateManual(this);
        }
    }

    //ADVANCED 2DRPG
    private void update_ManualLoop_Fixed_2DRPG()
    {
        if (mIsActive == false)
        {
            return;
        }

        if (cCore.isInGame() == false)
        {
            return;
        }

        //update Spine tick speeds to match timer mults
        if (mSpineHelper_Current_Ref != null)
        {
            // Spine playback speed follows the same timer multiplier as movement, with players and
            // party creatures on the player timer.
            mSpineHelper_Current_Ref.syncTimeScale_All(mPlayerData != null || mCreaturePartyData != null ? cGameTimer.mTimerMult_Player_SpineAnim : cGameTimer.mTimerMult_Generic_SpineAnim);
        }

        //pc controlled or cpu controlled
        if (mPlayerData != null)
        {
            // Player data updates every step, even for a dead player, who then only eases the flip
            // and returns.
            mPlayerData.update_Fixed(Time.deltaTime * cGameTimer.mTimerMult_Player);

            if (mIsDead == true)
            {
                flip_Update();
                return;
            }

            if (isFishing() == true)
            {
                //stop player moving
                if (mControlledByPlayer != null)
                {
                    // While fishing the movement input is zeroed, so the player stands still.
                    mControlledByPlayer.mInputManager_Mem.mMovementVector = Vector2.zero;
                }
            }
            else
            {
                if (mControlledByPlayer != null && cCamera.isInCameraScope(transform.position, 1) == false)
                {
                    cGameChanger.player_HandlePlayerOutOfCameraBounds(mControlledByPlayer);
                }

                if (mExtension_Automove != null)
                {
                    // An active automove takes over movement until movement_Update returns false,
                    // which deletes it.
                    if (mExtension_Automove.movement_Update(transform.position) == false)
                    {
                        //has reached destination or is no longer needed
                        automove_Delete();
                    }
                }
                else
                {
                    if (waypoint_HasOverride() == true)
                    {
                        //tell Ai to follow waypoints available to entity data
                        cAIManagerTQ.aiMacro_Waypoint_Update(this, null, mWaypoint_Following, false);
                    }
                    else
                    {
                        if (mControlledByPlayer != null)
                        {
                            //movement
                            if (cGameTimer.mIsPausedOverall == false
                                && isOK(true) == true
                                )
                            {
                                // movement_Update returns a speed that animation_SetMoving maps to
                                // run, walk or idle.
                                animation_SetMoving(mControlledByPlayer.movement_Update(transform.position));
                            }
                            else
                            {
                                animation_SetMoving(0);
                            }

                            //ATK
                            if (mControlledByPlayer.mInputManager_Mem.mCombatPressed == true)
                            {
                                // The entity turns toward the combat vector before shooting,
                                // because once the attack sets mAI_IsAttacking, flip_Set stops
                                // turning it.
                                flip_Set(mControlledByPlayer.mInputManager_Mem.mCombatVector.x < 0);
                                flip_RotateY(mControlledByPlayer.mInputManager_Mem.mCombatVector.y);
                                cCombatManager.combat_PlayerRequestShoot(this, mControlledByPlayer.mInputManager_Mem.mCombatVector);
                            }
                        }
                        else
                        {
                            //run companion ai for player only
                            cAIManager.processAI_FIXED_UPDATE(this, mPlayerData.mAI_CompanionAIType);
                        }
                    }
                }
            }

            //regen
            if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_5000ms() && cGameTimer.mIsPausedOverall == false)
            {
                // HP regen runs on the 5000 ms tick and MP/SP regen on the 1500 ms tick, and
                // neither runs while paused.
                cGameChanger.regen_Process_Player_HP(this);
            }
            if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_1500ms() && cGameTimer.mIsPausedOverall == false)
            {
                cGameChanger.regen_Process_Player_MP_SP(this);
            }
        }
        else
        {
            //pause dissallows any movement
            if (cGameTimer.mIsPausedOverall == true)
            {
                // While paused, NPCs are forced to the idle pose, and the AI still runs
                // afterwards.
                animation_SetMoving(0);
            }

            //run AI
            if (cAIManager.processAI_FIXED_UPDATE(this, getAIType()) == false)
            {
                // When the AI returns false, the cooldown, flip and terrain steps are skipped for
                // this step and mAI_HasJUSTComeIntoScope stays set.
                return;
            }

            mAI_HasJUSTComeIntoScope = false; //just ran the first time this mob comes into play
        }

        //ATK COOLDOWN
        if (mCombat_CooldownMS > 0)
        {
            mCombat_CooldownMS -= Time.deltaTime * (mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);
        }

        //FLIP
        flip_Update();

        // Terrain is sampled on the 250 ms tick, never while paused, falling or dead. The 100 ms
        // toggle is passed on as the water-ripple flag.
        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_250ms() 
            && cGameTimer.mIsPausedOverall == false
            && mIsFalling == false
            && mIsDead == false)
        {
            terrain_UpdateCurrent(cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_100ms());
        }
    }


    //ADVANCED 2DSIDESCROLLER
    private void update_ManualLoop_Fixed_2DSIDESCROLLER()
    {
        if (mIsActive == false)
        {
            return;
        }

        if (cCore.isInGame() == false)
        {
            return;
        }

        if (mEntityData == null)
        {
            return;
        }

        //update Spine tick speeds to match timer mults
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.syncTimeScale_All(mPlayerData != null || mCreaturePartyData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);
        }

        //pc controlled or cpu controlled
        if (mPlayerData != null)
        {
            mPlayerData.update_Fixed(Time.deltaTime * cGameTimer.mTimerMult_Player);

            if (mIsDead == true)
            {
                flip_Update();
                cPlayer.movement_Update_As2DSideScroller_ASDEADENTITY(this, this.transform.position);
                return;
            }

            if (mExtension_Automove != null)
            {
                if (mExtension_Automove.movement_Update(transform.position) == false)
                {
                    //has reached destination or is no longer needed
                    automove_Delete();
                }
            }
            else
            {
                if (mControlledByPlayer != null)
                {
                    //movement
                    if (isOK(true) == true)
                    {
                        animation_SetMoving(mControlledByPlayer.movement_Update(transform.position));
                    }
                    else
                    {
                        animation_SetMoving(0);
                    }

                    //ATK
                    if (mControlledByPlayer.mInputManager_Mem.mCombatPressed == true)
                    {
                        flip_Set(mControlledByPlayer.mInputManager_Mem.mCombatVector.x < 0);
                        flip_RotateY(mControlledByPlayer.mInputManager_Mem.mCombatVector.y);
                        cCombatManager.combat_PlayerRequestShoot(this, mControlledByPlayer.mInputManager_Mem.mCombatVector);
                    }
                }
            }

            //regen
            if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_5000ms() && cGameTimer.mIsPausedOverall == false)
            {
                cGameChanger.regen_Process_Player_HP(this);
            }
        }
        else
        {
            //run AI
            if (cAIManager.processAI_FIXED_UPDATE(this, getAIType()) == false)
            {
                return;
            }

            mAI_HasJUSTComeIntoScope = false; //just run the first time this mob comes into play
        }
        
        //2DSIDESCROLLER extensions
        if (mIsDead == false && mExtension_Mount != null)
        {
            // The mount updates only while the entity is alive.
            mExtension_Mount.updateManual();
        }

        //ATK COOLDOWN
        if (mCombat_CooldownMS > 0)
        {
            mCombat_CooldownMS -= Time.deltaTime * (mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);
        }

        //FLIP
        flip_Update();

        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_100ms() 
            && cGameTimer.mIsPausedOverall == false
            && mIsFalling == false
            && mIsDead == false)
        {
            terrain_UpdateCurrent(cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_100ms());
        }
    }

    /// <summary>
    /// This matches the other loops but without combat input, dead-player flip easing or terrain
    /// checks. A dead player returns before the cooldown and flip steps.
    /// </summary>
    private void update_ManualLoop_Fixed_VisualNovel()
    {
        if (mIsActive == false)
        {
            return;
        }

        if (cCore.isInGame() == false)
        {
            return;
        }

        //update Spine tick speeds to match timer mults
        if (mSpineHelper_Current_Ref != null)
        {
            mSpineHelper_Current_Ref.syncTimeScale_All(mPlayerData != null || mCreaturePartyData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);
        }

        //pc controlled or cpu controlled
        if (mPlayerData != null)
        {
            mPlayerData.update_Fixed(Time.deltaTime * cGameTimer.mTimerMult_Player);

            if (mIsDead == true)
            {
                return;
            }

            if (mExtension_Automove != null)
            {
                if (mExtension_Automove.movement_Update(transform.position) == false)
                {
                    //has reached destination or is no longer needed
                    automove_Delete();
                }
            }
            else
            {
                if (mControlledByPlayer != null)
                {
                    //movement
                    if (isOK(true) == true)
                    {
                        animation_SetMoving(mControlledByPlayer.movement_Update(transform.position));
                    }
                    else
                    {
                        animation_SetMoving(0);
                    }
                }
            }

            //regen
            if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_5000ms() && cGameTimer.mIsPausedOverall == false)
            {
                cGameChanger.regen_Process_Player_HP(this);
            }
        }
        else
        {
            //run AI
            if (cAIManager.processAI_FIXED_UPDATE(this, getAIType()) == false)
            {
                return;
            }

            mAI_HasJUSTComeIntoScope = false; //just run the first time this mob comes into play
        }

        //ATK COOLDOWN
        if (mCombat_CooldownMS > 0)
        {
            mCombat_CooldownMS -= Time.deltaTime * (mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);
        }

        //FLIP
        flip_Update();
    }
}
