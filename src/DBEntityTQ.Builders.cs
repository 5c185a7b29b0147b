/*
 * Holds the shared state and helpers used while entity definitions are built one after another.
 * crEntity and crEntityHuman load or reuse a prefab and pass every setting to the base cr call.
 * They then derive spell chance, spell tier, summon bucket and collision type. The setters elem,
 * itemDrop, fs, rogue and actionOnDeath change whatever mCurrentEntity points at, and faction,
 * audio and boss mode are read from static fields, so all of these must be set before the entries
 * that depend on them. The skin-colour methods build colour-only Spine skins per slot list and
 * tint an entity's base Spine helper.
 */
using UnityEngine;

public partial class DBEntityTQ : DBEntity
{
	/// <summary>
	/// All static state below is shared by every definition call, so entity entries are
	/// order-dependent: each call reads whatever the previous calls left here.
	/// These fields carry state from one crEntity call to the next. A following entry with the
	/// prefab name "same" then reuses this prefab and its unique prefab data, and gets the next
	/// skin number.
	/// </summary>
	private static GameObject mPreviouslyUsed_Prefab = null;
	private static cUniquePrefabData mPreviouslyUsed_UniquePrefabData = null;
	private static int mPreviouslyUsed_SkinIndex = 0;//used for determing max variation amont gameObject, and also for an automatic way to assign skin name.
	/// <summary>
	/// Assigned after each crEntity call, so a later "same" entry can give this entity the skin
	/// name "0" after the fact.
	/// </summary>
	private static cEntityData mPreviouslyUsed_EntityData = null;

	//SKIN COLOR ARRAYS FOR test col changes...
	private static cSpineHelper_ManualSkin_EfficientSlot[] mPlayerSkin_Slots = new cSpineHelper_ManualSkin_EfficientSlot[] {
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_head"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_body"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_armb"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_Player_armbl"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_armf"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_Player_armfl"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legbu"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legbl"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legfu"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legfl"),
	};

	/// <summary>
	/// Holds the player's body slots except the two Player_ lower-arm slots, so 8 entries against
	/// 10; skinNPCSkinCol sizes its skin from this length.
	/// </summary>
	private static cSpineHelper_ManualSkin_EfficientSlot[] mNPCSkin_Slots = new cSpineHelper_ManualSkin_EfficientSlot[] {
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_head"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_body"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_armb"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_armf"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legbu"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legbl"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legfu"),
		new cSpineHelper_ManualSkin_EfficientSlot("de_Human_legfl"),
	};

	public static cColor mCol_LegsBrown = new cColor(true, 141, 116, 83, 255);
	public static cColor mCol_LegsBrown2 = new cColor(true, 185, 155, 115, 255);
	public static cColor mCol_LegsGreen = new cColor(true, 129, 171, 122, 255);
	public static cColor mCol_Grey = new cColor(true, 200, 200, 200, 255);
	public static cColor mCol_Blue = new cColor(true, 130, 177, 232, 255);
	public static cColor mCol_Yellow = new cColor(true, 253, 231, 171, 255);
	public static cColor mCol_Salmon = new cColor(true, 235, 169, 188, 255);
	public static cColor mCol_DarkRolls = new cColor(true, 100, 50, 50, 255);


	/// <summary>
	/// Target of elem, itemDrop, fs, rogue and actionOnDeath. crEntity does not assign it, so it
	/// must reference the entity being defined before those setters run.
	/// </summary>
	private static cEntityData mCurrentEntity = null;

	/// <summary>
	/// Passed to cr as the faction of every entity created while it holds this value;
	/// mCurrentAudioCollection below is copied the same way.
	/// </summary>
	private static cFactionData mCurrentFaction = null;
	private static cAudioCollection_Entity mCurrentAudioCollection = null;

	/// <summary>
	/// When true, crEntity passes boss mode to cr and skips summon registration.
	/// </summary>
	private static bool mDoingBosses = false;

	/// <summary>
	/// A negative index leaves the colours unchanged. Larger indices are capped at the last index
	/// of cColor.mColor_SkinColor_Array, so mNPCSkinColors needs an entry for each index of that
	/// array; with 6 colours, index 9 uses entry 5.
	/// </summary>
	public override void applySkinColor_NPC( cEntity entityIn, int skinColIndexIn ) {
		if( skinColIndexIn < 0 ) {
			return;
		}

		cSpineHelper_ManualSkin skinCol = mNPCSkinColors[ Mathf.Min( skinColIndexIn, cColor.mColor_SkinColor_Array.Length - 1 ) ] as cSpineHelper_ManualSkin;

		skinCol.applyManualSkin_ColorOnly( entityIn.mSpineHelper_Base );
	}

	/// <summary>
	/// Entities without player data or with a negative stored index are left untouched; any other
	/// index is clamped into the skin-colour array range.
	/// </summary>
	public override void applySkinColor_Player( cEntity entityIn ) {
		if( entityIn.mPlayerData == null || entityIn.mPlayerData.mSkinColorIndex < 0 ) {
			return;
		}

		int index = Mathf.Clamp( entityIn.mPlayerData.mSkinColorIndex, 0, cColor.mColor_SkinColor_Array.Length - 1 );
		cSpineHelper_ManualSkin skinCol = mPlayerSkinColors[ index ] as cSpineHelper_ManualSkin;

		skinCol.applyManualSkin_ColorOnly( entityIn.mSpineHelper_Base );

	}

	/// <summary>
	/// Gives every NPC slot the same colour, so applying the skin tints all 8 slots alike.
	/// </summary>
	public cSpineHelper_ManualSkin skinNPCSkinCol( cColor colIn ) {
		cSpineHelper_ManualSkin skin = new cSpineHelper_ManualSkin( mNPCSkin_Slots.Length );

		for( int i = 0; i < mNPCSkin_Slots.Length; i++ ) {
			skin.mData[ i ] = new cSpineHelper_ManualSkin_Data( mNPCSkin_Slots[ i ], "", colIn );
		}

		return skin;

	}


	/// <summary>
	/// Player version covering all 10 slots, including the Player_ lower-arm slots.
	/// </summary>
	public cSpineHelper_ManualSkin skinPlayerSkinCol( cColor colIn ) {
		cSpineHelper_ManualSkin skin = new cSpineHelper_ManualSkin( mPlayerSkin_Slots.Length );

		for( int i = 0; i < mPlayerSkin_Slots.Length; i++ ) {

			skin.mData[ i ] = new cSpineHelper_ManualSkin_Data( mPlayerSkin_Slots[ i ], "", colIn );
		}

		return skin;

	}


	/// <summary>
	/// levelIn sits in a different argument position than in crEntity. Capture defence is forced to
	/// 0, which keeps the entity out of the summon collection, and automatic skin naming is off, so
	/// a "same" prefab yields no numbered skin. The human skin is attached only after crEntity has
	/// filled eIn.
	/// </summary>
	public static cEntityData crEntityHuman( ref cEntityData eIn,
		string prefabNameIn, string nameIn,
		float movementSpeedMultIn, bool includeInHuntingJournal,
		int levelIn, int test, int spellTypeIn, float spellRateIn,
		string entityGUISpriteNameIn,
		cProjectileData_Container combatDataIn = null, float projectileChanceMultIn = 1f, int aiTypeIn = 100, cSpineHelper_TrackAnimContainer spineAnim_OnInit = null, float leapChanceIn = 1f,
		cSpineHelper_HumanNPCSkin humanSkinIn = null
		) {

		crEntity( ref eIn, prefabNameIn, nameIn, movementSpeedMultIn, includeInHuntingJournal,
			test, spellTypeIn, spellRateIn, entityGUISpriteNameIn, levelIn,
			0f,
			combatDataIn, projectileChanceMultIn, aiTypeIn, spineAnim_OnInit, leapChanceIn,
			null, false, -1, false );

		eIn.mSpine_HumanNPCSkin = humanSkinIn;
		return eIn;
	}


	public static cEntityData crEntity( ref cEntityData eIn,
		string prefabNameIn, string nameIn,
		float movementSpeedMultIn, bool includeInHuntingJournal,
		int test, int spellTypeIn, float spellRateIn, string entityGUISpriteNameIn,
		int levelIn, float captureDefenceIn = 0.5f,
		cProjectileData_Container combatDataIn = null, float projectileChanceMultIn = 1f, int aiTypeIn = 100, cSpineHelper_TrackAnimContainer spineAnim_OnInit = null, float leapChanceIn = 1f, cSpineHelper_ManualSkin_Data[] manualSkinDataIn = null,
		bool autoSetSkinInfo = true, int skinIndexOverrideIn = -1, bool dontDoSkin = false ) {

		GameObject preFab = null;
		string skinName = null;

		if( combatDataIn == null ) {
			combatDataIn = DBProjectileTQ.mCombatData_Default;
		}

		// With automatic naming: A loads prefab X and gets no skin name; B passes "same", so A's
		// base skin becomes "0" and B gets "1"; C passes "same" and gets "2". This branch needs an
		// earlier call to have loaded a prefab and stored an entity.
		if( prefabNameIn == "same" ) {
			preFab = mPreviouslyUsed_Prefab;
			if( mPreviouslyUsed_SkinIndex == 0 & autoSetSkinInfo ) {
				mPreviouslyUsed_EntityData.mSpineSkinName_Base = "" + mPreviouslyUsed_SkinIndex;
			}
			mPreviouslyUsed_SkinIndex++;

			if( autoSetSkinInfo ) {
				skinName = "" + mPreviouslyUsed_SkinIndex;
			}

		} else {
			// A new prefab resets the count, so its first entity has no automatic skin name until
			// a following "same" entry renames it "0".
			preFab = cSpawnManager.loadPrefab( prefabNameIn, cSpawnManager.mAssetBundleEntities, ref cSpawnManager.RESOURCEPATH_ENTITIES );
			mPreviouslyUsed_Prefab = preFab;
			mPreviouslyUsed_UniquePrefabData = uniquePrefab_ResolveFromPrefab( preFab, 20 );
			mPreviouslyUsed_SkinIndex = 0;

		}

		// The override replaces the automatic name and applies even when autoSetSkinInfo is false.
		if( skinIndexOverrideIn >= 0 ) {
			skinName = "" + skinIndexOverrideIn;
		}

		// dontDoSkin sends a null skin name but leaves the skin-index bookkeeping above intact.
		cr( ref eIn, mDoingBosses, null, "", 0, 0, movementSpeedMultIn, levelIn, 0, aiTypeIn, null,
			projectileChanceMultIn, leapChanceIn, false, null, null,
			1f, null, nameIn, 1f, null,
			1f, preFab, mPreviouslyUsed_UniquePrefabData,
			( dontDoSkin == true ) ? null : skinName,
			combatDataIn, spineAnim_OnInit, manualSkinDataIn, mCurrentFaction, entityGUISpriteNameIn, includeInHuntingJournal );

		eIn.mCreature_CaptureDefence = captureDefenceIn;

		// Stored only after cr has filled eIn, so the next "same" entry renames the right entity.
		mPreviouslyUsed_EntityData = eIn;

		if( spellTypeIn == 0 ) {
			spellRateIn = 0f;
		}
		else //add tiers for entities with spells
		{
			// Rate 2 at level 100: 2 * (100 / 250 * 0.3) + 1 = 1.24, then held within 0.05 to 10.
			// For non-negative rate and level the result is at least 1.
			spellRateIn = Mathf.Clamp( (spellRateIn * ( ( (float)levelIn / 250f ) * 0.3f ) ) + 1f, 0.05f, 10f );
			if( levelIn <= 30 ) {
				eIn.mSpells_AbilityTierAvailableToEntity = 1;
			}
			else if( levelIn <= 80 ) {
				eIn.mSpells_AbilityTierAvailableToEntity = 2;
			}
			else {
				eIn.mSpells_AbilityTierAvailableToEntity = 3;
			}
		}

		eIn.mSpells_ScriptedAttackIndex = spellTypeIn;
		eIn.mSpells_ChanceToCast = spellRateIn;


		// Bucket is level/150 of the collection length, truncated and clamped: with 10 buckets,
		// level 75 lands in 5 and level 200 (13) in 9.
		if( captureDefenceIn > 0 && ( mDoingBosses == false ) ) {
			DBEntity.mSummonEntityDataCollection[ Mathf.Clamp( (int)( ( (float)levelIn / 150f ) * DBEntity.mSummonEntityDataCollection.Length ), 0, DBEntity.mSummonEntityDataCollection.Length - 1 ) ].add( eIn );
		}

		// Only AI type 102 gets collision type 1; every other type gets 0.
		eIn.mCollisionType_Byte = ( aiTypeIn == 102 ) ? (byte)1 : (byte)0;
		eIn.mAudioCollection = mCurrentAudioCollection;

		return eIn;
	}


	#region Element Type.. For defining things easily...
	/// <summary>
	/// Each preset value is scaled by multIn; rFire with multIn 2 gives earth 1.0, dark -1.2,
	/// burning -0.2, frozen -0.4. Fire and ice stay 0 in every branch. An element outside the five
	/// checked ones leaves all entries at 0 but is still stored as the main element.
	/// </summary>
	public static void elem( cElementData mainElementIn, float multIn = 1f )
	{
		float defenceMultEffWithIn_FIRE = 0f;
		float defenceMultEffWithIn_ICE = 0f;
		float defenceMultEffWithIn_EARTH = 0.0f;
		float defenceMultEffWithIn_DARK = 0f;
		float defenceMultEffWithIn_LIGHT = 0f;
		float defenceMultEffWithIn_BURNING = 0f;
		float defenceMultEffWithIn_FROZEN = 0f;

		if( mainElementIn == DBElementTQ.rFire ) {
			defenceMultEffWithIn_EARTH = 0.5f * multIn;
			defenceMultEffWithIn_DARK = -0.6f * multIn;
			defenceMultEffWithIn_LIGHT = -0.0f * multIn;

			defenceMultEffWithIn_BURNING = -0.1f * multIn;
			defenceMultEffWithIn_FROZEN = -0.2f * multIn;

		} else if( mainElementIn == DBElementTQ.rIce ) {
			defenceMultEffWithIn_EARTH = 0.0f * multIn;
			defenceMultEffWithIn_DARK = 0.5f * multIn;
			defenceMultEffWithIn_LIGHT = -0.6f * multIn;

			defenceMultEffWithIn_BURNING = -0.2f * multIn;
			defenceMultEffWithIn_FROZEN = -0.1f * multIn;

		} else if( mainElementIn == DBElementTQ.rEarth ) {
			defenceMultEffWithIn_EARTH = -0.6f * multIn;
			defenceMultEffWithIn_DARK = 0.0f * multIn;
			defenceMultEffWithIn_LIGHT = 0.5f * multIn;

			defenceMultEffWithIn_BURNING = -0.15f * multIn;
			defenceMultEffWithIn_FROZEN = -0.15f * multIn;

		} else if( mainElementIn == DBElementTQ.rDark ) {
			defenceMultEffWithIn_EARTH = 0.2f * multIn;
			defenceMultEffWithIn_DARK = 0.1f * multIn;

			defenceMultEffWithIn_LIGHT = 0.0f * multIn;
			defenceMultEffWithIn_BURNING = 0.6f * multIn;

			defenceMultEffWithIn_FROZEN = -0.6f * multIn;

		} else if( mainElementIn == DBElementTQ.rLight ) {
			defenceMultEffWithIn_EARTH = 0.3f * multIn;
			defenceMultEffWithIn_DARK = 0.3f * multIn;
			defenceMultEffWithIn_LIGHT = 0.3f * multIn;

			defenceMultEffWithIn_BURNING = 0f * multIn;

			defenceMultEffWithIn_FROZEN = 0.5f * multIn;
		}

		mCurrentEntity.mElementMain_CanBeNull = mainElementIn;
		// Array order is fire, ice, earth, dark, light, burning, frozen.
		mCurrentEntity.mElementStats_DefenceMult_CanBeNull = new cElementStats(
			null,
			new float[] {
				defenceMultEffWithIn_FIRE,
				defenceMultEffWithIn_ICE,
				defenceMultEffWithIn_EARTH,
				defenceMultEffWithIn_DARK,
				defenceMultEffWithIn_LIGHT,
				defenceMultEffWithIn_BURNING,
				defenceMultEffWithIn_FROZEN,
			}
		);
	}
	#endregion //Element Type.. For defining things easily...

	public static void actionOnDeath( cAction a ) { mCurrentEntity.mAction_OnDeath = a; }

	/// <summary>
	/// Each itemDrop overload replaces the whole drop list instead of appending, so only the last
	/// call per entity counts. Every item is also passed with its chance multiplier to
	/// DBItemTQ.craft_AddEntityInfoToData.
	/// </summary>
	public static void itemDrop( cItemData item1, float chanceMult1 ) {
		mCurrentEntity.mDropData = new cItemDrop[] {
			new cItemDrop( item1, chanceMult1, 1, 1 ),
		};

		DBItemTQ.craft_AddEntityInfoToData( item1, mCurrentEntity, chanceMult1 );
	}

	/// <summary>
	/// Leaving out the second argument sets the secondary footstep group to null.
	/// </summary>
	public static void fs( cAudioClipGroup footstepSFXIn, cAudioClipGroup footstepSFXSecondary = null ) { mCurrentEntity.mSFX_FootStepOverride = footstepSFXIn; mCurrentEntity.mSFX_FootStepSecondary = footstepSFXSecondary; }

	public static void rogue( int rogueLevelIn ) {
		mCurrentEntity.mRogueLevel = rogueLevelIn;
	}

	public static void itemDrop( cItemData item1, float chanceMult1, cItemData item2, float chanceMult2 ) {
		mCurrentEntity.mDropData = new cItemDrop[] {
			new cItemDrop( item1, chanceMult1, 1, 1 ),
			new cItemDrop( item2, chanceMult2, 1, 1 ),
		};

		DBItemTQ.craft_AddEntityInfoToData( item1, mCurrentEntity, chanceMult1 );
		DBItemTQ.craft_AddEntityInfoToData( item2, mCurrentEntity, chanceMult2 );
	}

	public static void itemDrop( cItemData item1, float chanceMult1, cItemData item2, float chanceMult2, cItemData item3, float chanceMult3 ) {
		mCurrentEntity.mDropData = new cItemDrop[] {
			new cItemDrop( item1, chanceMult1, 1, 1 ),
			new cItemDrop( item2, chanceMult2, 1, 1 ),
			new cItemDrop( item3, chanceMult3, 1, 1 ),
		};

		DBItemTQ.craft_AddEntityInfoToData( item1, mCurrentEntity, chanceMult1 );
		DBItemTQ.craft_AddEntityInfoToData( item2, mCurrentEntity, chanceMult2 );
		DBItemTQ.craft_AddEntityInfoToData( item3, mCurrentEntity, chanceMult3 );
	}

	public static void itemDrop( cItemData item1, float chanceMult1,
		cItemData item2, float chanceMult2,
		cItemData item3, float chanceMult3,
		cItemData item4, float chanceMult4 ) {
		mCurrentEntity.mDropData = new cItemDrop[] {
			new cItemDrop( item1, chanceMult1, 1, 1 ),
			new cItemDrop( item2, chanceMult2, 1, 1 ),
			new cItemDrop( item3, chanceMult3, 1, 1 ),
			new cItemDrop( item4, chanceMult4, 1, 1 )
		};

		DBItemTQ.craft_AddEntityInfoToData( item1, mCurrentEntity, chanceMult1 );
		DBItemTQ.craft_AddEntityInfoToData( item2, mCurrentEntity, chanceMult2 );
		DBItemTQ.craft_AddEntityInfoToData( item3, mCurrentEntity, chanceMult3 );
		DBItemTQ.craft_AddEntityInfoToData( item4, mCurrentEntity, chanceMult4 );
	}
}
