/*
 * Describes one attack or spell projectile as a set of public settings, with chainable setters
 * that each write a few fields and return the same object, so a whole definition can be built in
 * one expression. cProjectileData_Container holds several of these. When its array is set it picks
 * a highest-probability melee fallback and ranged fallback, and its resolve methods hand out an
 * entry by scanning from a random start and rolling each entry's mBase_Probability.
 * cProjectileWallChecker is a trigger component that halts the projectile it is linked to.
 */
using UnityEngine;

public class cProjectileData{
	/// <summary>
	/// Chance from 0 to 1 that resolve accepts this entry when the scan reaches it. It also decides
	/// which entry becomes the container's melee or ranged fallback.
	/// </summary>
	public float mBase_Probability		=1;//0-1
		public int mIndexInContainer;

	//If spawned with a projectilecontainer that has a prefab handler, uses custom prefab for spawning regardless of type..
	public cUniquePrefabData mUniquePrefabData;
		
	/// <summary>
	/// When the container picks its fallbacks, a value of 4 puts the entry in the ranged group and
	/// every other value counts as melee.
	/// </summary>
	public int mBase_Type;
	/// <summary>
	/// resolve filters on this flag, not on mBase_Type, when asked to choose between ranged and
	/// melee.
	/// </summary>
	public bool mBase_IsRangedAttack;
	public bool mDestroy_OnEnemyHit;
	public bool mDestroy_OnMapObjectHit					=true;
	public bool mDestroy_OnTerrainHit					=true;
	public float mBehaviour_Lifespan					=1;	
	public float mBehaviour_Velocity_0IfStatic;
	public float mBehaviour_Scale;
	public float mBehaviour_Scaling_OverTime_0IfNone;
	public float mBehaviour_Rotation_OverTime_0IfNone;
	public bool mBehaviour_Rotation_OverTime_RandomiseDir;
	public float mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Min;
	public float mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Max;
	public float mBehaviour_ProjectForwardsOnCreation_ByAmount;
	public bool mBehaviour_ParentToSourceEntity;

	public bool mBehaviour_CanHitDeadEntities; //to so with corpse explosions, etc

	public float mBehaviour_ReEnableCollisionEveryMS;
	public bool mBehaviour_AutoSetColliderEnabledOnActive				=true;
	public bool mBehaviour_Homing_Enabled;
	public bool mBehaviour_Homing_TeleportToSourceEntity_IfDelayedAndWhenReady	=true;
	public bool mBehaviour_Homing_DestroyOnRealTargetHit				=true;
	public bool mBehaviour_Homing_FollowDirection;
	public bool mBehaviour_Homing_AllowHitOtherEntities;
	
	public bool mSpawning_RandomOffset_Enabled;

	public bool mSpawning_RandomOffset_2DRPG_DontDoIfOnMapBlackOrWall;
	public float mSpawning_RandomOffset_PlusMinus_UnityUnits_MinX;
	public float mSpawning_RandomOffset_PlusMinus_UnityUnits_MinY;
	public float mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxX;
	public float mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxY;
	public cSpineHelper_TrackAnimContainer mAppearance_Spine_ExtraAnimation; //used to setup procedural track, assign AnimationName to track anim when created for attacks
	public string mAppearance_Spine_SkinName_CanBeNull;	//set custom skin, e.g. for a custom attachment in skin

	public bool mAppearance_UseDefaultSpriteIfNoneSpecified		=true;
	public bool mAppearance_SetRotationToDirection;
	public string mAppearance_LinkedEntityAnimationName;	//play this animation on the owner when used..
	public cColor mAppearance_SpriteColorOverride;
	
		
	
	public cAction mProcess_Action_OnHitEntity;//alt to cDialogueData, currently used for applymoddifier..	
	public bool mProcess_CanProcessImportantMapObjects;//belltower0 is accessed by player attacks when flag is set..
	
	public cElementData mCombat_Element;
	public float mCombat_DamageMult			=1;
	public cCombat_WeaponHitData_Sub mCombat_HitData;
		
	public int mNPCSpell_LevelRequirement	=-1;
	public int mNPCSpell_NumberOfProjectiles=1;//ice arrow has 3, some of the others do to..
	public int mNPCSpell_ScriptedAttack_Conclusion;
	public float mNPCSpell_Summon_DurationMult=1;
	public float mNPCSpell_DelayPerProjectileIteration;
	public cSpineHelper_ManualSkin_EfficientSlot mNPCSpell_SpineAttachmentNames_Special_EfficientSlot;
	public string[] mNPCSpell_SpineAttachmentNames_Special;
	
	public cAudioClipGroup mAudioSFX_Create;
	public cAudioClipGroup mAudioSFX_Idle;
	public float mAudioSFX_VolMult			=1;

	
	//util
	public cProjectileData crDamageMult(float damageMultIn){
		mCombat_DamageMult=damageMultIn;
		return this;
	}
	/// <summary>
	/// Creates the hit data on first use, then writes the attack stat and multiplier for element e
	/// at that element's database index. For any element other than physical or magical, the
	/// magical slot is also overwritten with 80% of both values: fire at amount 10 and mult 0.5
	/// gives fire 10/0.5 and magical 8/0.4. mCombat_Element is replaced each call, so the last
	/// element given wins.
	/// </summary>
	public cProjectileData crHitData(cElementData e,float amount,float mult=0){
		if(mCombat_HitData==null)mCombat_HitData=new cCombat_WeaponHitData_Sub();
		mCombat_HitData.mElementStats_Attack.mStat[e.mIndexInDatabase]=amount;
		mCombat_HitData.mElementStats_Attack.mStat_MULT[e.mIndexInDatabase]=mult;
		if(e==DBElementTQ.rPhysical || e==DBElementTQ.rMagical){
			//+physical more helpful
		}else{
			//other elements also get part of their damage as magical
			mCombat_HitData.mElementStats_Attack.mStat[DBElementTQ.rMagical.mIndexInDatabase]=amount*0.8f;
			mCombat_HitData.mElementStats_Attack.mStat_MULT[DBElementTQ.rMagical.mIndexInDatabase]=mult*0.8f;
		}
		mCombat_Element=e;
		return this;
	}
	public cProjectileData setCanHitDeadEntites(){
		mBehaviour_CanHitDeadEntities=true;
		return this;
	}
	public cProjectileData setHoming_TeleportToSourceEntity_IfDelayedAndWhenReady_FALSE(){
		mBehaviour_Homing_TeleportToSourceEntity_IfDelayedAndWhenReady=false;
		return this;
	}
	public cProjectileData setRotationRandomiseOnInit(bool randomiseDir,float minMult=0.7f,float maxMult=1.3f){
		mBehaviour_Rotation_OverTime_RandomiseDir=randomiseDir;
		mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Min=minMult;
		mBehaviour_Rotation_OverTime_RandomiseMultOnInit_Max=maxMult;
		return this;
	}
	public cProjectileData setHoming_DestroyOnRealTargetHit_FALSE(){
		mBehaviour_Homing_DestroyOnRealTargetHit=false;
		return this;
	}
	public cProjectileData setAutoSetColliderEnabledOnActive_FALSE(){
		mBehaviour_AutoSetColliderEnabledOnActive=false;
		return this;
	}
	/// <summary>
	/// Arguments come as minX, maxX, minY, maxY, which differs from the field order. Calling this
	/// also switches the random offset on.
	/// </summary>
	public cProjectileData setSpawningOffset(float minX,float maxX,float minY,float maxY,bool dontDoIfOnMapBlackOrWall=true){
		mSpawning_RandomOffset_Enabled=true;
		mSpawning_RandomOffset_2DRPG_DontDoIfOnMapBlackOrWall=dontDoIfOnMapBlackOrWall;
		mSpawning_RandomOffset_PlusMinus_UnityUnits_MinX=minX;
		mSpawning_RandomOffset_PlusMinus_UnityUnits_MinY=minY;
		mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxX=maxX;
		mSpawning_RandomOffset_PlusMinus_UnityUnits_MaxY=maxY;
		return this;
	}
	public cProjectileData setSpriteColor(cColor colIn){
		mAppearance_SpriteColorOverride=colIn;
		return this;
	}
	public cProjectileData setSpineSkinName(string spineSkinIn){
		mAppearance_Spine_SkinName_CanBeNull=spineSkinIn;
		return this;
	}
	/// <summary>
	/// Only levelRequirementIn is required. The other defaults equal the field defaults (conclusion
	/// 0, one projectile, no delay, no attachments, summon mult 1), so leaving them out resets
	/// those fields instead of keeping earlier values.
	/// </summary>
	public cProjectileData setNPCSpellData(int levelRequirementIn,int scriptedAttackConclusion=0,int numberOfProjectiles=1,float delayPerPRojectileIteration=0,
		cSpineHelper_ManualSkin_EfficientSlot specialEfficientSlot=null,string[] specialAttachmentNames=null,float summonDurationMult=1){
		mNPCSpell_LevelRequirement=levelRequirementIn;
		mNPCSpell_ScriptedAttack_Conclusion=scriptedAttackConclusion;
		mNPCSpell_NumberOfProjectiles=numberOfProjectiles;
		mNPCSpell_DelayPerProjectileIteration=delayPerPRojectileIteration;
		mNPCSpell_SpineAttachmentNames_Special_EfficientSlot=specialEfficientSlot;
		mNPCSpell_SpineAttachmentNames_Special=specialAttachmentNames;
		mNPCSpell_Summon_DurationMult=summonDurationMult;
		return this;
	}
}
public class cProjectileData_Container{
	/// <summary>
	/// Fallbacks that resolve uses when no entry passes its checks. Each one stays null if the
	/// array holds no entry of that kind.
	/// </summary>
	public cProjectileData mDefault_Melee;
	public cProjectileData mDefault_Ranged;
	public cProjectileData[] mData;
	public bool mContainsRanged;

	public cProjectileData_Container(cProjectileData[] dataIn){
		setData(dataIn);
	}
	public cProjectileData_Container(){
	}
	/// <summary>
	/// A default is replaced only when a later entry has a strictly higher probability, so on a tie
	/// the earlier entry stays. Existing defaults and mContainsRanged are not cleared first, so a
	/// second call competes against the earlier picks. An empty array returns before the loop,
	/// which leaves the defaults as they were.
	/// </summary>
	public void setData(cProjectileData[] dataIn){
		mData=dataIn;
		//setup defaults if needed..
		if(mData.Length==0)return;
		for(int i=0;i<dataIn.Length;i++){
			if(mData[i].mBase_Type==4){//ranged
				mContainsRanged=true;
				if(mDefault_Ranged==null){
					 mDefault_Ranged=mData[i];
				}else if(mDefault_Ranged.mBase_Probability<dataIn[i].mBase_Probability){
					mDefault_Ranged=mData[i];
				}
			}else{
				if(mDefault_Melee==null){
					 mDefault_Melee=mData[i];
				}else if(mDefault_Melee.mBase_Probability<dataIn[i].mBase_Probability){
					mDefault_Melee=mData[i];
				}
			}
		}
	}
	public cProjectileData resolve(int indexIn){
		return mData[indexIn];
	}
	/// <summary>
	/// Visits each entry once, starting at a random index and wrapping. It returns the first entry
	/// that passes the ranged/melee filter, its probability roll and the not-the-previous test;
	/// with 3 entries and a start of 2, the order is 2, 0, 1. Because every entry must also win its
	/// roll, a full pass can fail even when entries match.
	/// </summary>
	public bool resolve(ref cProjectileData refIn,bool chooseBetweenRangedOrMelee,bool isRanged,cProjectileData previous_DontUseSame=null){
		int rng=cUtil.randomInt(mData.Length);
		for(int i=0;i<mData.Length;i++){
			if(!chooseBetweenRangedOrMelee || mData[rng].mBase_IsRangedAttack==isRanged){
				if(cUtil.randomChance(mData[rng].mBase_Probability)){
					// Entries are compared by reference, so only that exact object is skipped.
					if(previous_DontUseSame==null || mData.Length==0 || mData[rng]!=previous_DontUseSame){
						refIn=mData[rng];						
						
						return true;
					}
				}
			}
			rng++;
			if(rng>=mData.Length)rng=0;
		}
		// The fallback is chosen by isRanged even when chooseBetweenRangedOrMelee is false. It is
		// not checked against previous_DontUseSame, and the return value reports whether that
		// fallback exists.
		refIn=isRanged?mDefault_Ranged:mDefault_Melee;//if failed to find anything, use a backup
		return refIn!=null;
	}
	/// <summary>
	/// Returns the entry at the random start index as soon as the loop body runs, with no
	/// probability roll. With an empty array the loop is skipped, and the result depends only on
	/// what refIn already held.
	/// </summary>
	public bool resolve_AsNPCSpell(ref cProjectileData refIn,int npcLevelIn){
		int rng=cUtil.randomInt(mData.Length);
		for(int i=0;i<mData.Length;i++){
			refIn=mData[rng];
			return true;
		}
		return refIn!=null;
	}
}
public class cProjectileWallChecker:MonoBehaviour{
	public cProjectile mLinkedProjectile;

	/// <summary>
	/// Any 2D trigger contact stops the linked projectile by zeroing its direction and speed
	/// multiplier, so mLinkedProjectile must be assigned before any contact.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D c){
		mLinkedProjectile.mDirection=Vector3.zero;
		mLinkedProjectile.mSpeedMult=0;
	}
}
