/*
 * Presents one pooled map object (door, chest, trap, switch, gate, debris, coin and similar) in
 * the Unity scene, bound either to a map placeholder or to a side-scroller level object.
 * container_FindFree hands out an inactive pooled instance or instantiates one and calls
 * initFromJustSpawned to cache its components; initFromNewData then copies data, position and HP
 * from the linked source, activates the object and calls state_SyncFromJustComeIntoScope so
 * animations jump to match the saved switch or treasure state. The logical state is not kept here:
 * setState and getState read and write the linked placeholder or level object. Physics callbacks,
 * processHit and Spine animation events then drive doors, traps and destruction. setActive(false)
 * returns the instance to the pool, and container_ClearAll does that for every in-use instance.
 */
using System.Collections;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// One instance is reused for many map objects over its lifetime, so every init path must reset
/// each field that a previous occupant may have changed (colliders, HP, sprite alpha, killer, HP
/// bar).
/// </summary>
public class cMapObject : MonoBehaviour {

	/// <summary>
	/// Spine track used for the lock animations, so they play on top of the open and close
	/// animations on track 0.
	/// </summary>
	public const int dSPINEANIMTRACK_DOOR_LOCK = 1;

	/// <summary>
	/// ANIM_CHEST_OPEN and ANIM_TRAP_INACTIVE share the name "open", and the chest names are also
	/// used by doors, switches and gates; "idle" is the looping rest animation for many base types.
	/// </summary>
	public const string ANIM_DELETE = "delete";
	public const string ANIM_CHEST_OPEN = "open";
	public const string ANIM_CHEST_CLOSE = "close";
	public const string ANIM_TRAP_ACTIVE = "idle";
	public const string ANIM_TRAP_INACTIVE = "open";

	/// <summary>
	/// Set by the placeholder overload of initFromNewData; getState, getFlag_Int1 and getFlag_Int2
	/// check it before the side-scroller link, and the door and lock methods read it directly.
	/// </summary>
	public cMapObjectPlaceholder	mLinkedPlaceholder							= null;
	/// <summary>
	/// Set by the side-scroller overload of initFromNewData; read by getState, setState and
	/// getFlag_Int1 when no placeholder link is present.
	/// </summary>
	public cMapObject_SideScrollerLevelObject	mLinkedSideScrollerLevelObject	= null;
	/// <summary>
	/// Pool occupancy flag: false makes Update, the collision and trigger callbacks and processHit
	/// return early, and lets container_FindFree hand this instance out again.
	/// </summary>
	public bool										mIsActive					= false;

	public cSpineHelper				mSpineHelper								= null;
	public SpriteRenderer			mSpriteRenderer								= null;
	private Collider2D				mCollider;
	public CircleCollider2D			mCollider_Circle_VaryingRadius;
	/// <summary>
	/// Kept separately so each reuse scales from the prefab radius and not from the last occupant's
	/// scaled value; e.g. an original 0.5 with a multiplier of 2 gives 1.0 on every reuse, never
	/// 2.0.
	/// </summary>
	private float					mCollider_Circle_VaryingRadius_OriginalRadius = 1;
	public SortingGroup				mSortingGroup;
	/// <summary>
	/// When still null during the arrow-shooter sync,
	/// cGameSpecificFunctions.mapObject_RotatingShoot_SetArrowShooterGameObject is called to fill
	/// it.
	/// </summary>
	public Transform				mTransform_MiscSignificantTransform = null;
	/// <summary>
	/// Reset from mStatTHP on each init, lowered through cGameChanger.mapObject_ModifyHP when
	/// debris is hit, and set to 0 by collision_DoMapObjectDeath.
	/// </summary>
	public float					mStatHP										= 1f;

	public cMapObjectData			mMapObjectData;
	public cMapPosition				mMapPosition;
	public cMapHPBar				mMapHPBar;
	/// <summary>
	/// One enumerator is kept and handed to StartCoroutine by door_Open and OnTriggerExit2D, and to
	/// StopCoroutine by door_Close, so the close check can be stopped from a different method than
	/// the one that started it.
	/// </summary>
	public IEnumerator				mCoroutine_Autodoor							= null;
	/// <summary>
	/// Only a minecart with a rider damages entities and breaks debris or cave walls on collision.
	/// </summary>
	public cEntity					mMount_BeingRiddenByEntity					= null;
	public cEntity					mDestroyedByEntity							= null;

	/// <summary>
	/// One-time caching after instantiation: the sprite renderer, a SkeletonAnimation and
	/// SortingGroup on this object or else on its first child, and the main collider. A
	/// SortingGroup must exist on one of those two, as it is used without a null check; the method
	/// returns true on every path.
	/// </summary>
	public bool initFromJustSpawned() {
		if (mSpriteRenderer == null) {
			mSpriteRenderer								= gameObject.GetComponent<SpriteRenderer>();
		}
		SkeletonAnimation	tSkeletonAnimation			= gameObject.GetComponent<SkeletonAnimation>();
		if (tSkeletonAnimation == null && transform.childCount>0) {
			tSkeletonAnimation							= transform.GetChild(0).GetComponent<SkeletonAnimation>();
		}
		if (tSkeletonAnimation != null) {
			// anim_HandleEvent is passed as the event callback so Spine events raised by this
			// object's animations come back to this instance.
			mSpineHelper								= new cSpineHelper(tSkeletonAnimation, anim_HandleEvent);
		}
		mCollider										= GetComponent<Collider2D>();
		mSortingGroup									= GetComponent<SortingGroup>();
		if (mSortingGroup == null && transform.childCount > 0) {
			mSortingGroup								= transform.GetChild(0).GetComponent<SortingGroup>();
		}

		// Unity's object-to-bool test is false when no circle collider was assigned in the prefab.
		if (mCollider_Circle_VaryingRadius) {
			mCollider_Circle_VaryingRadius_OriginalRadius	= mCollider_Circle_VaryingRadius.radius;
		}

		mSortingGroup.sortingLayerID					= cGameSettings.SORTINGORDER_ID_ENTITY;

		return true;
	}

	/// <summary>
	/// Binds this pooled instance to a placeholder. Data and position must be copied before
	/// setSortingOrder and the sprite and collider steps, which read them;
	/// state_SyncFromJustComeIntoScope then overrides the initial animation to match saved switch
	/// or treasure state, and the LOS and collision bakes run last so they see the final state.
	/// Returns true on every path.
	/// </summary>
	public bool initFromNewData(cMapObjectPlaceholder placeholderIn) {
		mMount_BeingRiddenByEntity						= null;
		mLinkedPlaceholder								= placeholderIn;

		//Special case handling - use data for the placeholdwers.
		if (mMapObjectData != placeholderIn.mMapObjectData && placeholderIn.mMapObjectData.mBaseType == cMapObjectType.BASETYPE_TREE) {
			mMapObjectData								= mLinkedPlaceholder.mMapObjectData;
			tree_Randomise();
		}

		// Back-link so the placeholder can reach its live presenter; setActive(false) clears it
		// again.
		mLinkedPlaceholder.mLinkedMapObject				= this;
		mMapObjectData									= mLinkedPlaceholder.mMapObjectData;
		mMapPosition									= mLinkedPlaceholder.mMapPosition;
		transform.position								= mMapPosition.getUnityPosition();
		setSortingOrder();

		if (mMapObjectData.mUniquePrefabData.mIsSpineBased && mMapObjectData.mSpineSkinName != "") {
			mSpineHelper.setSkin(ref mMapObjectData.mSpineSkinName);
		}

		//Collider size varieties.
		if (mCollider_Circle_VaryingRadius) {
			// The radius multiplier comes from the data, e.g. original radius 0.5 ×
			// mCollider_SpecialUseSizeMultiplier 1.4 gives 0.7.
			mCollider_Circle_VaryingRadius.radius		= mCollider_Circle_VaryingRadius_OriginalRadius * mMapObjectData.mCollider_SpecialUseSizeMultiplier;
		}
		// Colliders are turned back on because collision_DoMapObjectDeath, the "collisionDisable"
		// event and the switch syncs can leave them off on a previous occupant.
		if (mCollider != null) {
			mCollider.enabled							= true;
		}
		// The second check skips the circle collider when it is the same component GetComponent
		// returned as mCollider, which was already enabled above.
		if (mCollider_Circle_VaryingRadius != null && mCollider != mCollider_Circle_VaryingRadius) {
			mCollider_Circle_VaryingRadius.enabled		= true;
		}
		mDestroyedByEntity								= null;

		if (mSpriteRenderer != null && mMapObjectData.mSpriteData != null) {
			// resolveSprite gets a random value in 0..1 so each reuse can pick a different sprite
			// variant.
			mSpriteRenderer.sprite						= mMapObjectData.resolveSprite(cUtil.randomFloat(0f, 1f));
			if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DEBRIS) {
				// Debris alpha is restored to 1 because Update fades it to 0 during the delete
				// animation.
				mSpriteRenderer.color					= new Color(mSpriteRenderer.color.r, mSpriteRenderer.color.g, mSpriteRenderer.color.b, 1f);
			}
		}
		transform.localScale							= mLinkedPlaceholder.mFlipScale;


		mStatHP											= mMapObjectData.mStatTHP;
		setActive(true);

		// Update is left enabled only for base types flagged in mBaseTypesRequireUpdate or for
		// objects with an ambience type of 0 or above; otherwise Unity stops calling Update for
		// this component.
		enabled											= DBMapObject.mBaseTypesRequireUpdate[mMapObjectData.mBaseType] || mMapObjectData.mAudioAmbienceType >= 0;

		// Initial animation from data; the state sync that follows may replace it.
		if (mMapObjectData.mSpineAnim_OnInit != null) {
			mMapObjectData.mSpineAnim_OnInit.play(mSpineHelper);
		}

		//Safety cleanup
		mapHPBar_Remove();

		//HACK COVERAGE
		state_SyncFromJustComeIntoScope(true);

		//SPECIFIC CLEANUP
		if (mMapObjectData.mVisibleBlockType != cMapObjectVisibleBlockerType.NONE) {
			// Objects that block sight must be rebaked into the line-of-sight data whenever they
			// come into scope.
			cLOSManager.bake_HandleMapObject_Changed_Or_ComeIntoScope(this);
		}
		// Collision is rebaked only for objects whose pathfinding collision varies with state and
		// covers at least one tile in X.
		if (mMapObjectData.mCollision_DoesChangeVaryingOnState && mMapObjectData.mCollision_NumberOfTilesToSetAsPathFindingCollision_X > 0) {
			cMapManager.bake_HandleMapObject_Changed_Or_ComeIntoScope_Collision_AlreadyChecked(this);
		}

		return true;
	}

	/// <summary>
	/// Binds the component on a side-scroller level object. Unlike the placeholder path, data is
	/// looked up by index, state is forced to ALIVE, position, scale and circle radius are left as
	/// they are, and no pathfinding collision bake runs. Returns true on every path.
	/// </summary>
	public bool initFromNewData(cMapObject_SideScrollerLevelObject levelObjectIn) {
		mLinkedSideScrollerLevelObject					= levelObjectIn;
		mMapObjectData									= DBMapObject.get(levelObjectIn.mMapObjectIndex);
		levelObjectIn.mGeneratedMapObject				= this;

		setState(cMapObjectPlaceholder.STATE_ALIVE);
		setSortingOrder();

		// Here the sprite is set only for non-Spine prefabs; Spine prefabs only get their skin.
		if (mMapObjectData.mUniquePrefabData.mIsSpineBased) {
			if (mMapObjectData.mSpineSkinName != "") {
				mSpineHelper.setSkin(ref mMapObjectData.mSpineSkinName);
			}
		}
		else {
			if (mMapObjectData.mSpriteData != null) {
				mSpriteRenderer.sprite					= mMapObjectData.resolveSprite(cUtil.randomFloat(0f, 1f));
				if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DEBRIS) {
					mSpriteRenderer.color				= new Color(mSpriteRenderer.color.r, mSpriteRenderer.color.g, mSpriteRenderer.color.b, 1f);
				}
			}
		}
		if (mCollider != null) {
			mCollider.enabled							= true;
		}
		if (mCollider_Circle_VaryingRadius != null && mCollider != mCollider_Circle_VaryingRadius) {
			mCollider_Circle_VaryingRadius.enabled		= true;
		}
		mDestroyedByEntity								= null;

		mStatHP											= mMapObjectData.mStatTHP;
		setActive(true);

		enabled											= DBMapObject.mBaseTypesRequireUpdate[mMapObjectData.mBaseType] || mMapObjectData.mAudioAmbienceType >= 0;

		if (mMapObjectData.mVisibleBlockType != cMapObjectVisibleBlockerType.NONE) {
			cLOSManager.bake_HandleMapObject_Changed_Or_ComeIntoScope(this);
		}		

		//HACK COVERAGE
		if (mMapObjectData.mSpineAnim_OnInit != null) {
			mMapObjectData.mSpineAnim_OnInit.play(mSpineHelper);
		}

		//Safety cleanup
		mapHPBar_Remove();

		//HACK COVERAGE
		state_SyncFromJustComeIntoScope(true);

		return true;
	}

	/// <summary>
	/// Activating sets the pool flag and shows the GameObject. Deactivating clears the flag,
	/// releases the HP bar, hides the object and moves it to the origin, leaving it free for
	/// container_FindFree.
	/// </summary>
	public void setActive(bool valIn) {
		if (valIn) {
			mIsActive										= true;
			gameObject.SetActive(true);
		}
		else {
			mIsActive										= false;

			//Safety.
			if (mLinkedPlaceholder != null && mLinkedPlaceholder.mLinkedMapObject == this) {
				mLinkedPlaceholder.mLinkedMapObject			= null;
			}
			mapHPBar_Remove();
			gameObject.SetActive(false);
			transform.position								= new Vector2(0, 0);
		}
	}

	public void setSortingOrder() {
		if (mSortingGroup == null) {
			return;
		}
		// Sorting follows map row plus the data's Z offset, with floor items computed one row
		// lower so they sort separately from standing objects on the same row; e.g. mY 10, offset
		// 0.5, floor item passes 9.5.
		mSortingGroup.sortingOrder						= cUtil.calcSortingOrderFromMapPosition(mMapPosition.mY + mMapObjectData.m2DRPG_OffsetZ + (mMapObjectData.mIsFloorItem ? -1 : 0));
	}

	/// <summary>
	/// Flag value 1, used as a switch, treasure or ability-coin index: the placeholder's flag
	/// first, then the side-scroller flag, else -1.
	/// </summary>
	public int getFlag_Int1() {
		if (mLinkedPlaceholder != null && mLinkedPlaceholder.mFlag != null) {
			return mLinkedPlaceholder.mFlag.mInt1;
		}
		if (mLinkedSideScrollerLevelObject != null) {
			return mLinkedSideScrollerLevelObject.mFlagInt1;
		}
		return -1;
	}

	/// <summary>
	/// Only placeholders carry a second flag value; -1 otherwise.
	/// </summary>
	public int getFlag_Int2() {
		if (mLinkedPlaceholder != null && mLinkedPlaceholder.mFlag != null) {
			return mLinkedPlaceholder.mFlag.mInt2;
		}
		return -1;
	}

	/// <summary>
	/// Writes to each link that is set, so both receive the state when both are present.
	/// </summary>
	public void setState(int stateIn) {
		if (mLinkedPlaceholder != null) {
			mLinkedPlaceholder.mCurrentState					= stateIn;
		}
		if (mLinkedSideScrollerLevelObject != null) {
			mLinkedSideScrollerLevelObject.mCurrentState		= stateIn;
		}
	}

	/// <summary>
	/// Placeholder state wins over the side-scroller state; 0 when neither link is set.
	/// </summary>
	public int getState() {
		if (mLinkedPlaceholder != null) {
			return mLinkedPlaceholder.mCurrentState;
		}
		if (mLinkedSideScrollerLevelObject != null) {
			return mLinkedSideScrollerLevelObject.mCurrentState;
		}
		return 0;
	}

	/// <summary>
	/// Chest open and close play once on track 0; doors, switches and gates use the same animation
	/// names through their own calls.
	/// </summary>
	public void animPlay_ChestOpen() {
		if (mSpineHelper != null) {
			mSpineHelper.play(ANIM_CHEST_OPEN, false, 0, true, false, true, 1f, false, 1f, false);
		}
	}

	public void animPlay_ChestClose() {
		if (mSpineHelper != null) {
			mSpineHelper.play(ANIM_CHEST_CLOSE, false, 0, true, false, true, 1f, false, 1f, false);
		}
	}

	/// <summary>
	/// The STATE_DELETINGANIMATION state makes Update fade the sprite alpha; the "requestDelete"
	/// Spine event then marks the object deleted and returns it to the pool. Without a Spine helper
	/// neither the animation nor the state change happens.
	/// </summary>
	public void animPlay_Delete() {
		if (mSpineHelper != null) {
			mSpineHelper.play(ANIM_DELETE, false, 0, false, false, true, 1f, false, 1f, false);
			setState(cMapObjectPlaceholder.STATE_DELETINGANIMATION);
		}
	}

	/// <summary>
	/// Picks one of two wobble animations at random and queues the looping-free idle behind it;
	/// mSpineHelper is used unchecked, so callers check it first.
	/// </summary>
	public void animPlay_Wobble() {
		if (cUtil.randomBool()) {
			mSpineHelper.play("wobble", false, 0, false, false, true, 1f, false, 0.05f, false);
		}
		else {
			mSpineHelper.play("wobble2", false, 0, false, false, true, 1f, false, 0.05f, false);
		}
		mSpineHelper.queue(ANIM_TRAP_ACTIVE, false, 0);
	}

	/// <summary>
	/// An active trap loops "idle"; an inactive one plays "open" once. immediately is passed
	/// straight through to the Spine helper.
	/// </summary>
	public void animPlay_Trap(bool isActive, bool immediately) {
		if (mSpineHelper != null) {
			if (isActive) {
				mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, false, immediately, true, 1f, false, 1f, false);
			}
			else {
				mSpineHelper.play(ANIM_TRAP_INACTIVE, false, 0, false, immediately, true, 1f, false, 1f, false);
			}
		}
	}

	/// <summary>
	/// Routes named Spine events to game actions: collider toggles, deletion, distance-limited
	/// sounds and trap shots in one of eight directions. Unknown names are ignored. "requestDelete"
	/// is the last step of the delete sequence started by animPlay_Delete.
	/// </summary>
	void anim_HandleEvent(Spine.TrackEntry trackEntry, Spine.Event e){
		if (e.Data.Name == "collisionDisable") {
			if (mCollider != null) {
				mCollider.enabled							= false;
			}
		}
		else if (e.Data.Name == "collisionEnable") {
			if (mCollider != null) {
				mCollider.enabled							= true;
			}
		}
		else if (e.Data.Name == "requestDelete") {
			setState(cMapObjectPlaceholder.STATE_DELETED);
			setActive(false);
		}
		else if (e.Data.Name == "sfxUse") {
			cAudioSFX.playFromDistance_OnlyIfVeryNear(mMapObjectData.mAudioCollection.mUse, mMapPosition);
		}
		else if (e.Data.Name == "sfxBreak") {
			cAudioSFX.playFromDistance_OnlyIfVeryNear(mMapObjectData.mAudioCollection.mBreak, mMapPosition);
		}
		else if (e.Data.Name == "shootN") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_N);
		}
		else if (e.Data.Name == "shootE") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_E);
		}
		else if (e.Data.Name == "shootS") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_S);
		}
		else if (e.Data.Name == "shootW") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_W);
		}
		else if (e.Data.Name == "shootNE") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_NE);
		}
		else if (e.Data.Name == "shootNW") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_NW);
		}
		else if (e.Data.Name == "shootSE") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_SE);
		}
		else if (e.Data.Name == "shootSW") {
			cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_SW);
		}
	}

	/// <summary>
	/// Creates the HP bar lazily only when createIfNull is true; while a bar exists, each call
	/// copies this object's horizontal scale onto the bar's X scale. Returns null when none exists
	/// and none was requested.
	/// </summary>
	public cMapHPBar mapHPBar_Get(bool createIfNull) {
		if (mMapHPBar == null) {
			if (createIfNull) {
				mMapHPBar									= cMapHPBar.container_SpawnNew(null, this);
			}
		}
		if (mMapHPBar != null) {
			//Fix direction??
			if (mMapHPBar.transform.localScale.x != transform.transform.localScale.x) {
				mMapHPBar.transform.localScale			= new Vector2(transform.transform.localScale.x, mMapHPBar.transform.localScale.y);
			}
		}
		return mMapHPBar;
	}

	/// <summary>
	/// The pooled bar is deactivated only while it still names this object as its owner, so a bar
	/// already reassigned to another object stays visible; the reference is dropped in both cases.
	/// </summary>
	public void mapHPBar_Remove() {
		if (mMapHPBar != null) {
			if (mMapHPBar.mLinked_MapObject == this) {
				mMapHPBar.setActive(false);
			}
			mMapHPBar									= null;
		}
	}

	void OnCollisionEnter2D(Collision2D c) {
		// Pooled-but-free instances and objects with no base type ignore collisions.
		if (!mIsActive || mMapObjectData.mBaseType == cMapObjectType.BASETYPE_NONE) {
			return;
		}

		// A ridden minecart hurts entities that are alive and not friendly to its rider, and
		// breaks debris and breakable cave walls in its path, crediting the rider.
		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_MINECART && mMount_BeingRiddenByEntity != null) {
			cEntity tEntity									= c.gameObject.GetComponent<cEntity>();
			if (tEntity != null && mMount_BeingRiddenByEntity != tEntity && tEntity.isOK(true) && !tEntity.isFriendlyWith(mMount_BeingRiddenByEntity)) {
				// Shake strength is 0.6 scaled by 0.9..1.1, so between 0.54 and 0.66.
				cCamera.shake_Request(0.6f * cUtil.randomFloat(0.9f, 1.1f));
				cAIManagerTQ.setCombatTarget(tEntity, mMount_BeingRiddenByEntity);
				// Damage is -500 scaled by 0.9..1.1, so between -450 and -550 HP.
				cGameChanger.modifyHP(tEntity, -500 * cUtil.randomFloat(0.9f, 1.1f), null);
			}

			//Also, debris too.
			cMapObject tMapObject							= c.gameObject.GetComponent<cMapObject>();
			if (tMapObject != null && tMapObject.mMapObjectData != null && tMapObject.mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DEBRIS) {
				cCamera.shake_Request(0.4f * cUtil.randomFloat(0.9f, 1.1f));
				tMapObject.collision_DoMapObjectDeath(mMount_BeingRiddenByEntity);
			}
			else if (tMapObject != null && tMapObject.mMapObjectData != null && tMapObject.mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CAVEWALLBREAKABLE) {
				cCamera.shake_Request(1f * cUtil.randomFloat(0.9f, 1.1f));
				tMapObject.collision_DoMapObjectDeath(mMount_BeingRiddenByEntity);
				// A breakable wall's flag value 1 names a switch, which is toggled on break so the
				// broken state can be restored by the scope sync later.
				cSwitchData tSwitch							= DBSwitch.getSafe_MustNotBe0(tMapObject.getFlag_Int1());
				if (tSwitch != null) {
					cGameChanger.switch_Process_AsToggle(tSwitch.mIndexInDatabase, mMount_BeingRiddenByEntity);
				}
				cAudioSFX.play(cAudioSFXTQ.sMO_MinecartObstacleBreak);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_TRAP) {
			// Traps with solid colliders handle entities here; trigger traps handle them in
			// OnTriggerEnter2D.
			if (c.gameObject.GetComponent<cEntity>() != null) {
				cGameChanger.trap_ProcessTrap_MapObject(c.gameObject.GetComponent<cEntity>(), this);
			}
		}

	}

	void OnTriggerEnter2D(Collider2D c) {
		if (!mIsActive || mMapObjectData.mBaseType == cMapObjectType.BASETYPE_NONE) {
			return;
		}

		// Only colliders carrying a cEntity react; an unlocked door opens for any entity entering
		// it.
		if (c.gameObject.GetComponent<cEntity>()) {
			if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DOOR) {
				if (!lock_IsLocked())
				{
					door_Open(false);
				}
			}
			else if(mMapObjectData.mBaseType == cMapObjectType.BASETYPE_TRAP) {
				cGameChanger.trap_ProcessTrap_MapObject(c.gameObject.GetComponent<cEntity>(), this);
			}
		}
	}

	/// <summary>
	/// When an entity leaves an open door, the auto-close poll is started; door_Close stops it once
	/// no entity is touching.
	/// </summary>
	void OnTriggerExit2D(Collider2D c) {
		if (!mIsActive) {
			return;
		}
		if (c.gameObject.GetComponent<cEntity>()) {
			if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DOOR) {
				// activeSelf is checked because Unity cannot start a coroutine on an inactive
				// GameObject.
				if (door_IsOpen() && gameObject.activeSelf) {
					if (mCoroutine_Autodoor == null) {
						mCoroutine_Autodoor		= coroutine_AutodoorClose();
					}
					StartCoroutine(mCoroutine_Autodoor);
				}
			}

		}
	}

	/// <summary>
	/// Returns whether the projectile should be destroyed, chosen per base type; inactive instances
	/// let it pass (false). Open doors and characters let it pass, debris takes damage, switches
	/// toggle, guided shooters toggle their switch, chests wobble; most branches return the
	/// projectile data's mDestroy_OnMapObjectHit.
	/// </summary>
	public bool processHit(cProjectile pIn) {
		if (!mIsActive) {
			return false;
		}

		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DOOR) {
			// Doors read the placeholder state directly, so a door must be bound to a placeholder.
			if (mLinkedPlaceholder.mCurrentState != cMapObjectPlaceholder.STATE_AUTODOOR_OPEN) {
				cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mHit, mMapPosition);
				return pIn.mProjectileData.mDestroy_OnMapObjectHit;
			}
			return false;
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DEBRIS) {
			// mStatHP above 0 stops repeat hits from dying again while the delete animation plays.
			if (mSpineHelper != null && mStatHP > 0) {
				animPlay_Wobble();
				// Damage is a random 1..8 times the projectile's damage multiplier; e.g. roll 4
				// with multiplier 1.5 takes 6 HP, so debris at 5 HP drops to -1 and dies.
				cGameChanger.mapObject_ModifyHP(-cUtil.randomFloat(1f, 8f) * pIn.mProjectileData.mCombat_DamageMult, this);
				if (mStatHP <= 0) {
					collision_DoMapObjectDeath(pIn.mSourceEntity_PlayerOnly);
				}
				else {
					cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mHit, mMapPosition);
				}
			}
			return pIn.mProjectileData.mDestroy_OnMapObjectHit;
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_NPC || mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CHARACTER_HARMLESS || mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CHARACTER_KILLABLE) {
			return false;
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCH && pIn.mProjectileData.mProcess_CanProcessImportantMapObjects) {
			// Only projectiles allowed to affect important objects and fired by the player toggle
			// the switch, and the use sound plays only when the toggle reports success.
			if (pIn.mProjectileData.mProcess_CanProcessImportantMapObjects && pIn.mSourceEntity_PlayerOnly != null && cGameChanger.switch_Process_AsToggle(getFlag_Int1(), pIn.mSourceEntity_PlayerOnly)) {
				cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mUse, mMapPosition);
				return pIn.mProjectileData.mDestroy_OnMapObjectHit;
			}
			return pIn.mProjectileData.mDestroy_OnMapObjectHit;
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCHTEMPORARYLEVEL && pIn.mProjectileData.mProcess_CanProcessImportantMapObjects) {
			// Same as the switch branch, but toggles the level-temporary switch from flag value 1.
			if (pIn.mProjectileData.mProcess_CanProcessImportantMapObjects && pIn.mSourceEntity_PlayerOnly != null && cGameChanger.switch_LEVELTEMPORARY_Process_AsToggle(getFlag_Int1(), true)) {
				cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mUse, mMapPosition);
				return pIn.mProjectileData.mDestroy_OnMapObjectHit;
			}
			return pIn.mProjectileData.mDestroy_OnMapObjectHit;
		}
		else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_GUIDEDSHOOTER && pIn.mProjectileData.mProcess_CanProcessImportantMapObjects) {
			cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mHit, mMapPosition);
			if (pIn.mProjectileData.mProcess_CanProcessImportantMapObjects && pIn.mSourceEntity_PlayerOnly != null) {
				cGameChanger.switch_Process_AsToggle(mLinkedPlaceholder.mFlag != null ? mLinkedPlaceholder.mFlag.mInt1 : -1, pIn.mSourceEntity_PlayerOnly);
				return pIn.mProjectileData.mDestroy_OnMapObjectHit;
			}
			return pIn.mProjectileData.mDestroy_OnMapObjectHit;
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CHEST) {
			cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mHit, mMapPosition);
			if (mSpineHelper != null && getState() != cMapObjectPlaceholder.STATE_CHEST_OPEN) {
				animPlay_Wobble();
			}
			return pIn.mProjectileData.mDestroy_OnMapObjectHit;
		}

		return pIn.mProjectileData.mDestroy_OnMapObjectHit;
	}

	/// <summary>
	/// Kills the object once: records the killer, zeroes HP, plays the break sound and delete
	/// animation, notifies achievements when a killer is given, spawns drops and the debris burst,
	/// and rebakes pathfinding collision. Update is re-enabled so the delete fade runs even for
	/// types that normally skip Update; mCollider must exist.
	/// </summary>
	public void collision_DoMapObjectDeath(cEntity sourceEntity) {
		mDestroyedByEntity								= sourceEntity;

		mStatHP											= 0;
		cAudioSFX.playFromDistance(mMapObjectData.mAudioCollection.mBreak, mMapPosition);

		animPlay_Delete();
		if (DBAchievement.mInstance != null && sourceEntity != null) {
			DBAchievement.mInstance.notify_ObjectDestroyed(this, sourceEntity);
		}
		cGameChanger.itemDrops_HandleDropsFromDeadMapObject(this);
		enabled											= true;
		mCollider.enabled								= false;

		cQuickEffect_DebrisBurst.request(mMapPosition.getUnityPosition_Vector3(), cMapPresenter.mParentNode_Ambience, cUtil.calcSortingOrderFromMapPosition(mMapPosition.mY));
		cMapManager.bake_HandleMapObject_Changed_Or_ComeIntoScope_Collision_AlreadyChecked(this);
	}

	/// <summary>
	/// Polls every 0.15 s for as long as it runs and closes the door the first time no entity layer
	/// touches the collider; door_Close stops this same enumerator.
	/// </summary>
	IEnumerator coroutine_AutodoorClose() {
		while (true) {
			yield return new WaitForSeconds(0.15f);
			if (!mCollider.IsTouchingLayers(cGameSettings.LAYERMASK_ANYENTITIES)) {
				door_Close(false);
			}
		}
	}

	/// <summary>
	/// A placeholder without a lock counts as unlocked; the placeholder link must be set.
	/// </summary>
	public bool lock_IsLocked() {
		if (mLinkedPlaceholder.mLock == null) {
			return false;
		}
		return mLinkedPlaceholder.mLock.mIsLocked;
	}

	/// <summary>
	/// Only a placeholder in STATE_AUTODOOR_OPEN counts as open; side-scroller objects are never
	/// open.
	/// </summary>
	public bool door_IsOpen() {
		if (mLinkedPlaceholder == null) {
			return false;
		}
		return mLinkedPlaceholder.mCurrentState == cMapObjectPlaceholder.STATE_AUTODOOR_OPEN;
	}

	/// <summary>
	/// Opens the door: sets the open state, plays "open", starts the auto-close poll, rebakes sight
	/// lines and asks the presenter to resync. With forceToEndOfAnimation the flag fills the fifth
	/// play argument (the slot animPlay_Trap fills from immediately) and its negation the fourth,
	/// and no sound plays.
	/// </summary>
	public void door_Open(bool forceToEndOfAnimation) {
		if (mLinkedPlaceholder == null) {
			return;
		}
		mLinkedPlaceholder.mCurrentState				= cMapObjectPlaceholder.STATE_AUTODOOR_OPEN;
		mSpineHelper.play(ANIM_CHEST_OPEN, false, 0, !forceToEndOfAnimation, forceToEndOfAnimation, true, 1f, false, 1f, false);
		if (mCoroutine_Autodoor == null) {
			mCoroutine_Autodoor							= coroutine_AutodoorClose();
		}
		StartCoroutine(mCoroutine_Autodoor);

		cLOSManager.bake_HandleMapObject_Changed_Or_ComeIntoScope(this);
		cMapPresenter.sync_Request();
		if (!forceToEndOfAnimation && mMapObjectData.mAudioCollection != null) {
			cAudioSFX.playFromDistance_OnlyIfVeryNear(mMapObjectData.mAudioCollection.mUse, mMapPosition);
		}
	}

	/// <summary>
	/// Mirror of door_Open: returns the state to ALIVE, plays "close", stops the auto-close poll,
	/// rebakes sight lines and resyncs; the break sound plays only when not forced.
	/// </summary>
	public void door_Close(bool forceToEndOfAnimation) {
		if (mLinkedPlaceholder == null) {
			return;
		}
		mLinkedPlaceholder.mCurrentState				= cMapObjectPlaceholder.STATE_ALIVE;
		mSpineHelper.play(ANIM_CHEST_CLOSE, false, 0, !forceToEndOfAnimation, forceToEndOfAnimation, true, 1f, false, 1f, false);
		if (mCoroutine_Autodoor != null) {
			StopCoroutine(mCoroutine_Autodoor);
		}

		cLOSManager.bake_HandleMapObject_Changed_Or_ComeIntoScope(this);
		cMapPresenter.sync_Request();
		if (!forceToEndOfAnimation && mMapObjectData.mAudioCollection != null) {
			cAudioSFX.playFromDistance_OnlyIfVeryNear(mMapObjectData.mAudioCollection.mBreak, mMapPosition);
		}
	}

	/// <summary>
	/// A locked door becomes a solid collider, so entities are blocked and OnTriggerEnter2D no
	/// longer fires for it; the lock animation plays on track 1.
	/// </summary>
	public void door_PlayLocked(bool forceToEndOfAnimation) {
		mCollider.isTrigger								= false;
		mSpineHelper.play("lock_Close", false, dSPINEANIMTRACK_DOOR_LOCK, !forceToEndOfAnimation, forceToEndOfAnimation, true, 1f, false, 1f, false);
	}

	/// <summary>
	/// Unlocking turns the collider back into a trigger so an entity walking in opens the door.
	/// </summary>
	public void door_PlayUnlocked(bool forceToEndOfAnimation) {
		mCollider.isTrigger								= true;
		mSpineHelper.play("lock_Open", false, dSPINEANIMTRACK_DOOR_LOCK, !forceToEndOfAnimation, forceToEndOfAnimation, true, 1f, false, 1f, false);
	}

	public void door_PlayLockWaggle() {
		// Plays on the lock track so the waggle overlays the door's open or close pose.
		mSpineHelper.play("lock_Waggle", false, dSPINEANIMTRACK_DOOR_LOCK, true, false, true, 1f, false, 1f, false);
	}

	/// <summary>
	/// For each direct child: 50% chance to mirror X (Y scale becomes 1), and each position axis
	/// scaled by 0.9..1.1; e.g. a child at (2, 4) lands between (1.8, 3.6) and (2.2, 4.4).
	/// </summary>
	public void tree_Randomise() {
		foreach(Transform t in transform) {
			if (cUtil.randomBool()) {
				t.transform.localScale					= new Vector2(t.transform.localScale.x * -1, 1);
			}
			t.transform.localPosition					= new Vector2(t.transform.localPosition.x * cUtil.randomFloat(0.9f, 1.1f), t.transform.localPosition.y * cUtil.randomFloat(0.9f, 1.1f));
		}
	}

	public void state_SyncFromJustComeIntoScope(bool skipToEndOfAnimationIn) {
		//This is a lot like 'SyncToSwitchChanged' but we want to be cheeky and make the animations progress to the end without showing in on screen. We can then play the proper anim.
		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DOOR) {
			if (lock_IsLocked()) {
				door_Close(true);
				door_PlayLocked(true);
			}
			else {
				door_Close(true);
				door_PlayUnlocked(true);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SPOTLIGHT) {
			// Spotlights need a LightingSpriteRenderer2D on the same object; its colour comes from
			// the data.
			GetComponent<LightingSpriteRenderer2D>().color = mMapObjectData.mColor_SpecialUse.mColor;
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CAVEWALLBREAKABLE) {
			cSwitchData tData						= DBSwitch.getSafe_MustNotBe0(getFlag_Int1());
			if (tData == null) {
				return;
			}
			if (!tData.mIsActive) {
				setState(cMapObjectPlaceholder.STATE_ALIVE);
				if (mSpineHelper != null) {
					mSpineHelper.resetToInitialState(0, 0f);
				}
				if (mSpineHelper != null) {
					mSpineHelper.play(ANIM_TRAP_ACTIVE, false, 0, false, true, true, 1f, false, 1f, false);
				}
			}
			else {
				setState(cMapObjectPlaceholder.STATE_INACTIVE);
				setActive(false);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCH) {
			// Switch pose follows the switch: active shows "open", inactive "close".
			cSwitchData tData						= DBSwitch.getSafe(getFlag_Int1());
			if (tData == null) {
				return;
			}
			mSpineHelper.play(tData.mIsActive ? ANIM_CHEST_OPEN : ANIM_CHEST_CLOSE, false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);

		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCHTEMPORARYLEVEL) {
			// Level-temporary switches use a separate lookup; the inactive case loops "idle"
			// without skipping.
			cSwitchData tData						= DBSwitch.getSafe_LevelTemporary(getFlag_Int1());
			if (tData == null) {
				return;
			}
			if (tData.mIsActive) {
				mSpineHelper.play(ANIM_CHEST_OPEN, false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
			}
			else {
				mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCHGATE) {
			// The tile is marked as holding a gate whether it is open or closed; the map position
			// is truncated to whole tile coordinates.
			cMapManager.getTileSafe((int)mMapPosition.mX, (int)mMapPosition.mY).mIsThereAGateHere_OpenOrClosed = true; 
			cSwitchData tData						= DBSwitch.getSafe(getFlag_Int1());
			if (tData == null) {
				return;
			}
			// An active switch means the gate is open, stored as STATE_INACTIVE; closed gates are
			// STATE_ALIVE.
			if (tData.mIsActive) {
				setState(cMapObjectPlaceholder.STATE_INACTIVE);
				mSpineHelper.play(ANIM_CHEST_OPEN, false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
			}
			else {
				setState(cMapObjectPlaceholder.STATE_ALIVE);
				mSpineHelper.play(ANIM_CHEST_CLOSE, false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
			}			
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCHTEMPORARYLEVELGATE) {
			cSwitchData tData						= DBSwitch.getSafe_LevelTemporary(getFlag_Int1());
			if (tData == null) {
				return;
			}
			if (tData.mIsActive) {
				setState(cMapObjectPlaceholder.STATE_INACTIVE);
				mSpineHelper.play(ANIM_CHEST_OPEN, false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
			}
			else {
				setState(cMapObjectPlaceholder.STATE_ALIVE);
				// When not skipping, "open" and then a looping "idle" are queued behind the
				// current animation instead of replacing it.
				if (skipToEndOfAnimationIn) {
					mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
				}
				else {
					mSpineHelper.queue(ANIM_CHEST_OPEN, false, 0);
					mSpineHelper.queue(ANIM_TRAP_ACTIVE, true, 0);
				}
			}			
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CHEST) {
			// Chest pose and state follow whether its treasure has been claimed; the state goes to
			// the placeholder if linked, else to the level object.
			cTreasureData tData						= DBTreasure.getSafe(getFlag_Int1());
			if (tData == null) {
				return;
			}
			mSpineHelper.play(tData.mHasBeenClaimed ? ANIM_CHEST_OPEN : ANIM_CHEST_CLOSE, false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
			if (mLinkedPlaceholder != null) {
				mLinkedPlaceholder.mCurrentState			= tData.mHasBeenClaimed ? cMapObjectPlaceholder.STATE_CHEST_OPEN : cMapObjectPlaceholder.STATE_ALIVE;
			}
			else if (mLinkedSideScrollerLevelObject != null) {
				mLinkedSideScrollerLevelObject.mCurrentState	= tData.mHasBeenClaimed ? cMapObjectPlaceholder.STATE_CHEST_OPEN : cMapObjectPlaceholder.STATE_ALIVE;
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_DEBRIS) {
			//Cleanup, because of how the pooling system works - just cleanup the frame.
			if (mSpineHelper != null) {
				mSpineHelper.resetToInitialState(0, 0f);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_TRAP) {
			// Rotation direction comes from the sign of mMiscDirection and speed from its size;
			// e.g. -2 plays "rotateCCW" at speed 2.
			if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ARROWSHOOTER) {
				if (mSpineHelper != null) {
					mSpineHelper.play(mMapObjectData.mMiscDirection < 0 ? "rotateCCW" : "rotateCW", true, 0, true, false, true, cUtil.getPositiveFloat(mMapObjectData.mMiscDirection), false, 1f, false);
				}
				if (mTransform_MiscSignificantTransform == null) {
					cGameSpecificFunctions.mapObject_RotatingShoot_SetArrowShooterGameObject(this);
				}
				return;
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_FIREJET) {
				if (mSpineHelper != null) {
					mSpineHelper.play(mMapObjectData.mMiscDirection < 0 ? "rotateCCW" : "rotateCW", true, 0, true, false, true, cUtil.getPositiveFloat(mMapObjectData.mMiscDirection), false, 1f, false);
				}
				return;
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_GUIDEDSHOOTER) {
				if (mSpineHelper != null) {
					mSpineHelper.play(mMapObjectData.mMiscDirection < 0 ? "rotateCCW" : "rotateCW", true, 0, true, false, true, cUtil.getPositiveFloat(mMapObjectData.mMiscDirection), false, 1f, false);
					cSwitchData tSwitch						= DBSwitch.getSafe(getFlag_Int1());
					if (tSwitch != null) {
						// The switch light plays on track 1 so it overlays the rotation on track
						// 0.
						mSpineHelper.play(tSwitch.mIsActive ? "switchOn" : "switchOff", false, 1, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
					}
				}
				return;
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_SLOTTEDDOOR) {
				// An active switch opens the slotted door, which loses its collider; with no
				// switch found it idles as active.
				cSwitchData tData					= DBSwitch.getSafe(getFlag_Int1());
				if (tData != null) {
					if (mSpineHelper != null) {
						mSpineHelper.play(tData.mIsActive ? "idleInactive" : "idleActive", true, 0, false, true, true, 1f, false, 1f, false);
					}
					if (tData.mIsActive) {
						mCollider.enabled			= false;
					}
				}
				else {
					mSpineHelper.play("idleActive", true, 0, true, false, true, 1f, false, 1f, false);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ONEDOORREADER_OF_SLOT) {
				cSwitchData tData					= DBSwitch.getSafe(getFlag_Int1());
				if (tData != null) {
					if (mSpineHelper != null) {
						mSpineHelper.play(tData.mIsActive ? "idleInactive" : "idleActive", true, 0, false, true, true, 1f, false, 1f, false);
					}
					if (tData.mIsActive) {
						mCollider.enabled			= false;
					}
				}
				else {
					mSpineHelper.play("idleActive", true, 0, true, false, true, 1f, false, 1f, false);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_SPAWNER) {
				// The spawner's collider is on only while its switch is active.
				cSwitchData tData					= DBSwitch.getSafe(getFlag_Int1());
				if (tData == null) {
					return;
				}
				//Note - we don't want to trigger everything in the same frame on first 'spawn', as the switch isn't set up yet. Next frame all is good though.
				mSpineHelper.play(tData.mIsActive ? "goAway" : "comeOut", false, 0, true, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
				mCollider.enabled					= tData.mIsActive;
				return;
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ANIMATED_SUMMONING_TILE) {
				//Always off on init.
				mCollider.enabled					= false;
				return;
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_ABILITYCOIN) {
			// An ability coin whose switch is active shows as "used"; otherwise it loops "idle".
			cSwitchData tData						= DBSwitch.getSafe(getFlag_Int1());
			if (tData == null) {
				return;
			}
			if (tData.mIsActive) {
				mSpineHelper.play("used", false, 0, false, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
			}
			else {
				mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_ABILITYCOIN_ROGUE_ITEM_DROP) {
			// In roguelike mode the claimed state comes from cRogueManager instead of a switch.
			if (cGameSettings.MODE_ROGUELIKE) {
				if (cRogueManager.abilityCoin_HasClaimed(getFlag_Int1())) {
					mSpineHelper.play("used", false, 0, false, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
				}
				else {
					mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
				}
			}
			else {
				cSwitchData tData					= DBSwitch.getSafe(getFlag_Int1());
				if (tData == null) {
					return;
				}
				if (tData.mIsActive) {
					mSpineHelper.play("used", false, 0, false, skipToEndOfAnimationIn, true, 1f, false, 1f, false);
				}
				else {
					mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
				}
			}			
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CHECKPOINT) {
			// Checkpoints loop "idle" with the immediate flag set.
			mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, false, true, true, 1f, false, 1f, false);
		}
	}

	/// <summary>
	/// Reacts to a live switch change; the caller has already matched the switch to this object.
	/// Animations play through here (fifth argument false) instead of jumping to the end as in the
	/// scope sync.
	/// </summary>
	public void state_SyncToSwitchChanged_AlreadyCheckedSwitchMatches(cSwitchData s) {
		cUtil.log("Syncing mapobject for switch index =" + s.mIndexInDatabase);	
		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCH) {
			if (mSpineHelper != null) {
				mSpineHelper.play(s.mIsActive ? ANIM_CHEST_OPEN : ANIM_CHEST_CLOSE, false, 0, true, false, true, 1f, false, 1f, false);
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_SWITCHGATE) {
			if (mSpineHelper != null) {
				mSpineHelper.play(s.mIsActive ? ANIM_CHEST_OPEN : ANIM_CHEST_CLOSE, false, 0, true, false, true, 1f, false, 1f, false);
			}
			// Gates also update their state, rebake sight lines and pathfinding collision, and
			// play the use or break sound when opened or closed.
			setState(s.mIsActive ? cMapObjectPlaceholder.STATE_INACTIVE : cMapObjectPlaceholder.STATE_ALIVE);
			cLOSManager.bake_HandleMapObject_Changed_Or_ComeIntoScope(this);
			cMapManager.bake_HandleMapObject_Changed_Or_ComeIntoScope_Collision_AlreadyChecked(this);
			if (mMapObjectData.mAudioCollection != null) {
				cAudioSFX.playFromDistance(s.mIsActive ? mMapObjectData.mAudioCollection.mUse : mMapObjectData.mAudioCollection.mBreak, mMapPosition);
			}			
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_TRAP) {
			if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_SPAWNER) {
				//Note - we don't want to trigger everything in the same frame on first 'spawn', as the switch isn't set up yet. Next frame all is good though.
				if (mSpineHelper != null) {
					mSpineHelper.play(s.mIsActive ? "goAway" : "comeOut", false, 0, true, false, true, 1f, false, 1f, false);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_GUIDEDSHOOTER) {
				if (mSpineHelper != null) {
					mSpineHelper.play(s.mIsActive ? "switchOn" : "switchOff", false, 1, true, false, true, 1f, false, 1f, false);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_SLOTTEDDOOR) {
				if (mSpineHelper != null) {
					mSpineHelper.play(s.mIsActive ? "idleInactive" : "idleActive", false, 0, true, false, true, 1f, false, 1f, false);
				}
				// The collider is only turned off here; an inactive switch does not turn it back
				// on.
				if (s.mIsActive) {
					mCollider.enabled					= false;
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ONEDOORREADER_OF_SLOT) {
				if (mSpineHelper != null) {
					mSpineHelper.play(s.mIsActive ? "idleInactive" : "idleActive", false, 0, true, false, true, 1f, false, 1f, false);
				}
				if (s.mIsActive) {
					mCollider.enabled					= false;
				}
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_ABILITYCOIN) {
			if (mSpineHelper != null) {
				if (s.mIsActive) {
					mSpineHelper.play("used", false, 0, true, false, true, 1f, false, 1f, false);
				}
				else {
					mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
				}
			}
		}
		else if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_ABILITYCOIN_ROGUE_ITEM_DROP) {
			if (mSpineHelper != null) {
				if (s.mIsActive) {
					mSpineHelper.play("used", false, 0, true, false, true, 1f, false, 1f, false);
				}
				else {
					mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
				}
			}			
		}
	}

	/// <summary>
	/// Live treasure change: updates the chest pose and placeholder state; the placeholder link
	/// must be set.
	/// </summary>
	public void state_SyncToTreasureChanged_AlreadyCheckedTreasureMatches(cTreasureData t) {
		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_CHEST) {
			mSpineHelper.play(t.mHasBeenClaimed ? ANIM_CHEST_OPEN : ANIM_CHEST_CLOSE, false, 0, true, false, true, 1f, false, 1f, false);
			mLinkedPlaceholder.mCurrentState			= t.mHasBeenClaimed ? cMapObjectPlaceholder.STATE_CHEST_OPEN : cMapObjectPlaceholder.STATE_ALIVE;
		}
	}

	public void state_SyncToRogueChanged() {
		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_ABILITYCOIN_ROGUE_ITEM_DROP) {
			//Design choice - do not animate the change from going from claimed to unclaimed in the middle of a room or something.
			if (cRogueManager.abilityCoin_HasClaimed(getFlag_Int1())) {
				// The fourth argument is false here, unlike the "used" calls in the switch syncs.
				mSpineHelper.play("used", false, 0, false, false, true, 1f, false, 1f, false);
			}
			else {
				mSpineHelper.play(ANIM_TRAP_ACTIVE, true, 0, true, false, true, 1f, false, 1f, false);
			}
		}
	}

	/// <summary>
	/// Only finds or creates an instance; the caller must then call initFromNewData to bind and
	/// activate it.
	/// </summary>
	public static cMapObject container_SpawnNew(cUniquePrefabData prefabDataIn) {
		return container_FindFree(prefabDataIn);		
	}

	/// <summary>
	/// Scans the first mMapPresenterTotal instances for one with mIsActive false; the one found
	/// stays flagged inactive until initFromNewData calls setActive(true), so it must be
	/// initialised before the next request. With none free, a new instance is created, cached by
	/// initFromJustSpawned and appended.
	/// </summary>
	public static cMapObject container_FindFree(cUniquePrefabData prefabDataIn) {
		cMapObject t;
		for (int i = 0; i < prefabDataIn.mMapPresenterTotal; i++) {
			if (!prefabDataIn.mMapPresenter_MapObject[i].mIsActive) {
				// Raises the in-use high-water mark to cover the reused slot, since
				// container_ClearAll only visits slots below it.
				if (i >= prefabDataIn.mMapPresenterTotalInUse) {
					prefabDataIn.mMapPresenterTotalInUse	= i + 1;
				}
				return prefabDataIn.mMapPresenter_MapObject[i];
			}

		}
		if (prefabDataIn.mMapPresenterTotal >= prefabDataIn.mMapPresenter_MapObject.Length) {
			// A full array grows by 1.8×; e.g. length 10 becomes 18.
			System.Array.Resize(ref prefabDataIn.mMapPresenter_MapObject, (int)(prefabDataIn.mMapPresenter_MapObject.Length * 1.8f));
		}
		t											= cUtil.gameObject_InstantiateFromPrefab(prefabDataIn.mPrefab).GetComponent<cMapObject>();
		t.transform.parent							= cMapPresenter.mParentNode_MapObject;
		t.initFromJustSpawned();

		prefabDataIn.mMapPresenter_MapObject[prefabDataIn.mMapPresenterTotal]		= t;
		prefabDataIn.mMapPresenterTotal++;
		prefabDataIn.mMapPresenterTotalInUse		= prefabDataIn.mMapPresenterTotal;

		return t;
	}

	/// <summary>
	/// Deactivates every instance below each prefab's in-use mark and resets the mark to 0; the
	/// instances remain in their arrays for reuse.
	/// </summary>
	public static void container_ClearAll() {
		cUniquePrefabData tUnique			= null;
		for (int i = 0; i < DBMapObject.mUniquePrefabData_Total; i++) {
			tUnique								= DBMapObject.mUniquePrefabData[i];
			for (int j = 0; j < tUnique.mMapPresenterTotalInUse; j++) {
				tUnique.mMapPresenter_MapObject[j].setActive(false);
			}
			tUnique.mMapPresenterTotalInUse		= 0;
		}
	}

	/// <summary>
	/// Side-scroller objects are not pooled: the component already on the level object's GameObject
	/// is cached and bound directly.
	/// </summary>
	public static cMapObject container_SpawnNew(cMapObject_SideScrollerLevelObject levelObjectIn) {
		cMapObject t								= levelObjectIn.gameObject.GetComponent<cMapObject>();
		t.initFromJustSpawned();
		t.initFromNewData(levelObjectIn);
		return t;
	}

	/// <summary>
	/// Fades the sprite during deletion, drives timed trap behaviour and feeds ambience volume;
	/// runs only while the component is enabled by init or death.
	/// </summary>
	public void Update() {
		if (!mIsActive || mMapObjectData == null) {
			return;
		}

		if (mSpriteRenderer != null && mSpineHelper != null && getState() == cMapObjectPlaceholder.STATE_DELETINGANIMATION) {
			// Alpha is 1 minus track 0 progress; e.g. 40% through the delete animation gives alpha
			// 0.6.
			mSpriteRenderer.color					= new Color(mSpriteRenderer.color.r, mSpriteRenderer.color.g, mSpriteRenderer.color.b, 1f - mSpineHelper.getPercThroughTrackAnim_Slow(0));
		}

		// Timed behaviour covers fire jets and fixed-direction arrow shooters, each acting on
		// frames where cUtil.isUniversalTimeActiveThisFrame_500ms reports true.
		if (mMapObjectData.mBaseType == cMapObjectType.BASETYPE_TRAP && mMapObjectData.mSubType != cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ONEDOORREADER_OF_SLOT) {
			if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_FIREJET) {
				if (cUtil.isUniversalTimeActiveThisFrame_500ms()) {
					cAudioAmbienceManager.volumePoints_Add(3, mMapPosition);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ARROWSHOOTER_N) {
				if (cUtil.isUniversalTimeActiveThisFrame_500ms()) {
					cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_N);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ARROWSHOOTER_S) {
				if (cUtil.isUniversalTimeActiveThisFrame_500ms()) {
					cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_S);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ARROWSHOOTER_W) {
				if (cUtil.isUniversalTimeActiveThisFrame_500ms()) {
					cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_W);
				}
			}
			else if (mMapObjectData.mSubType == cMapObjectTrapSubType.MAPOBJECT_TYPE_TRAP_ARROWSHOOTER_E) {
				if (cUtil.isUniversalTimeActiveThisFrame_500ms()) {
					cGameChanger.trap_RequestShoot(this, cUtil.VECTOR2_E);
				}
			}
		}
		//DEBRIS AMBIENCE
		if (mMapObjectData.mAudioAmbienceType >= 0) {
			// Any object with an ambience type of 0 or above adds its volume points at its map
			// position every frame.
			cAudioAmbienceManager.volumePoints_Add(mMapObjectData.mAudioAmbienceType, mMapPosition, mMapObjectData.mAudioAmbienceType_VolMult);
		}
	}
}
