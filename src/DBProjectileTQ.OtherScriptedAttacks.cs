/*
 * Turns a numeric scripted-attack id into projectile spawns, direct HP changes or summons for
 * three kinds of source: an NPC caster, a map object and an item used as a trap. Each entry point
 * first maps the id to a mode and its parameters, such as a spell container or projectile data, a
 * projectile count, damage and strength multipliers, or summon data. A chain of mode checks then
 * performs the effect and returns whether anything was started. Projectile modes fill the shared
 * static scratch position mWorkingMapPositionTemp with the origin before spawning. They place
 * projectiles as a single shot, an angular fan, a full ring or a stack at one point, and stagger
 * each one by a per-projectile delay. Two private helpers pick a player weapon that fits melee,
 * bow and wand rules, and compute a full-circle angle spread.
 */
using System;
using UnityEngine;

public partial class DBProjectileTQ : DBProjectile
{
	/// <summary>
	/// Picks a spell group for an NPC from the attack id, resolves one spell at the NPC's level,
	/// and runs it according to the spell data's conclusion code. Returns true only when a
	/// projectile, a self-heal action or a summon was started. An unknown id, a failed resolve or a
	/// conclusion with no branch gives false.
	/// </summary>
	public static bool scriptedAttack_Process_NPC(cEntity e, cEntityData entityData, int scriptedAttackIn, Vector2 directionIn)
	{
		float strengthMult = cFormulaManagerTQ.combat_GetNPCProjectileStrengthMult_Spell(e);
		// With more than one tier available, the tier comes from cUtil.randomInt over that count;
		// otherwise it is 0. It indexes the chosen container array below, so it must be a valid
		// index there.
		int tier = ((entityData.mSpells_AbilityTierAvailableToEntity > 1) ? cUtil.randomInt(entityData.mSpells_AbilityTierAvailableToEntity) : 0);
		cProjectileData data = null;
		cProjectileData_Container[] spells = null;
		int conclusion = 0;
		int projectileCount = 1;
		float damageMult = 1f;
		cEntity parent = null;
		cEntity[] healTargets = null;
		// A non-player NPC asked to heal (id 21) falls back to the generic mid-level group. This
		// happens with a 40% chance, or always when its HP ratio is at least 0.93. For example, 95
		// of 100 HP gives 0.95, so the NPC attacks instead of healing.
		if (e.mPlayerData == null && scriptedAttackIn == 21 && (cUtil.randomChance(0.4f) || e.mStatHP_ / e.mStatTHP >= 0.93f))
		{
			scriptedAttackIn = 3;
		}
		// Ids map to spell container groups, and the three generic groups also scale damage to
		// 0.6, 0.8 or 0.9. Any other id leaves spells null.
		switch (scriptedAttackIn)
		{
		case 10:
			spells = de_NPCSpells_Fire;
			break;
		case 11:
			spells = de_NPCSpells_Ice;
			break;
		case 12:
			spells = de_NPCSpells_Earth;
			break;
		case 13:
			spells = de_NPCSpells_Dark;
			break;
		case 14:
			spells = de_NPCSpells_Light;
			break;
		case 15:
			spells = de_NPCSpells_Blood;
			break;
		case 17:
			spells = de_NPCSpells_Poison;
			break;
		case 16:
			spells = de_NPCSpells_Plague;
			break;
		case 21:
			spells = de_NPCSpells_Healing;
			break;
		case 2:
			spells = de_NPCSpells_Generic_LowLevel;
			damageMult *= 0.6f;
			break;
		case 3:
			spells = de_NPCSpells_Generic_MidLevel;
			damageMult *= 0.8f;
			break;
		case 4:
			spells = de_NPCSpells_Generic_HighLevel;
			damageMult *= 0.9f;
			break;
		case 20:
			spells = de_NPCSpells_Summoner;
			break;
		case 22:
			spells = de_NPCSpells_Mega;
			break;
		case 30:
			spells = de_NPCSpells_Champion;
			break;
		}
		if (spells == null)
		{
			return false;
		}
		// On success, data supplies the conclusion code that picks the branch below and the
		// projectile count; for heals that count is the target limit.
		if (spells[tier].resolve_AsNPCSpell(ref data, e.getLevel_NPC()))
		{
			conclusion = data.mNPCSpell_ScriptedAttack_Conclusion;
			projectileCount = data.mNPCSpell_NumberOfProjectiles;
		}
		else
		{
			return false;
		}
		// Heal conclusion: gathers up to NumberOfProjectiles wounded allies before anything
		// spawns. The caster takes the first slot when below 86% of total HP. Others qualify below
		// 90%, must be friendly and pass isOK(true), and must lie within the 6 and 5 ranges given
		// to isInRange.
		if (data.mNPCSpell_ScriptedAttack_Conclusion == 5)
		{
			int maxTargets = data.mNPCSpell_NumberOfProjectiles;
			int targetCount = 0;
			int index = 0;
			float rangeX = 6f;
			float rangeY = 5f;
			healTargets = new cEntity[maxTargets];
			for (int i = 0; i < maxTargets; i++)
			{
				healTargets[i] = null;
			}
			if (e.mStatHP_ < e.mStatTHP * 0.86f)
			{
				healTargets[targetCount] = e;
				targetCount++;
			}
			// The scan starts at a random slot and wraps to 0, so every slot is still visited
			// once. When more allies qualify than the limit allows, which ones get picked varies
			// between casts.
			index = cUtil.randomInt(0, cEntity.mStaticArrayTotal);
			for (int j = 0; j < cEntity.mStaticArrayTotal; j++)
			{
				if (targetCount >= maxTargets)
				{
					break;
				}
				if (index >= cEntity.mStaticArrayTotal)
				{
					index = 0;
				}
				cEntity other = cEntity.mStaticArray[index];
				index++;
				if (!(other == e) && other.isOK(true) && !(other.mStatHP_ >= other.mStatTHP * 0.9f) && e.isFriendlyWith(other) && e.mMapPosition.isInRange(other.mMapPosition, rangeX, rangeY))
				{
					healTargets[targetCount] = other;
					targetCount++;
					if (targetCount >= maxTargets)
					{
						break;
					}
				}
			}
			// Presenters of each unique prefab are scanned the same way, each from its own random
			// start, and only while slots remain. Null prefab entries are skipped.
			cUniquePrefabData prefabData = null;
			for (int k = 0; k < DBEntity.mUniquePrefabData_Total; k++)
			{
				if (targetCount >= maxTargets)
				{
					break;
				}
				prefabData = DBEntity.mUniquePrefabData[k];
				if (prefabData == null)
				{
					continue;
				}
				index = cUtil.randomInt(0, prefabData.mMapPresenterTotal);
				for (int l = 0; l < prefabData.mMapPresenterTotal; l++)
				{
					if (targetCount >= maxTargets)
					{
						break;
					}
					if (index >= prefabData.mMapPresenterTotal)
					{
						index = 0;
					}
					cEntity presenter = prefabData.mMapPresenter_Entity[index];
					index++;
					if (!(presenter == e) && presenter.isOK(true) && !(presenter.mStatHP_ >= presenter.mStatTHP * 0.9f) && e.isFriendlyWith(presenter) && e.mMapPosition.isInRange(presenter.mMapPosition, rangeX, rangeY))
					{
						healTargets[targetCount] = presenter;
						targetCount++;
						if (targetCount >= maxTargets)
						{
							break;
						}
					}
				}
			}
			// With no one to heal there is no cast; otherwise one projectile is planned per found
			// target, the caster included.
			if (targetCount <= 0)
			{
				return false;
			}
			projectileCount = targetCount;
		}
		// Homing spells pass the caster's current combat target as the parent argument of each
		// spawn; the heal branch passes each target instead.
		if (data != null && data.mBehaviour_Homing_Enabled)
		{
			parent = e.mAI_CombatTarget;
		}
		// A single shot from the caster's position along directionIn, with no delay.
		if (conclusion == 0)
		{
			if (data != null)
			{
				mWorkingMapPositionTemp.set(e.mMapPosition);
				Vector2 vector = directionIn;
				cProjectile.container_SpawnNew(data).initFromNewData_(null, mWorkingMapPositionTemp, vector, e, null, damageMult, 1f, 1f, 1f, null, null, 0f, parent, genericSpawn: true, strengthMult);
				return true;
			}
			return false;
		}
		// Fires a fan of projectileCount shots over 0.58 radians in total around directionIn, with
		// the m-th shot delayed by m times the per-iteration delay. With 4 shots the step is 0.145
		// and the first angle is base minus 0.29. That gives angles of base -0.29, -0.145, 0 and
		// +0.145.
		if (conclusion == 1)
		{
			if (data != null)
			{
				mWorkingMapPositionTemp.set(e.mMapPosition);
				Vector2 vector2 = directionIn;
				float baseAngle = Mathf.Atan2(vector2.y, vector2.x);
				float angle = 0.58f;
				float angleStep = angle / (float)projectileCount;
				angle = baseAngle - (float)projectileCount * 0.5f * angleStep;
				float delay = data.mNPCSpell_DelayPerProjectileIteration;
				for (int m = 0; m < projectileCount; m++)
				{
					vector2.x = Mathf.Cos(angle);
					vector2.y = Mathf.Sin(angle);
					cProjectile.container_SpawnNew(data).initFromNewData_(null, mWorkingMapPositionTemp, vector2, e, null, damageMult, 1f, 1f, 1f, null, null, (float)m * delay, parent, genericSpawn: true, strengthMult);
					angle += angleStep;
				}
				return true;
			}
			return false;
		}
		// Stacks projectileCount projectiles at the caster's position with a zero direction,
		// staggered by delay. When the projectile has a Spine helper and the data names both a
		// slot and special attachments, each projectile gets a randomly chosen attachment.
		if (conclusion == 3)
		{
			if (data != null)
			{
				mWorkingMapPositionTemp.set(e.mMapPosition);
				Vector2 zero = Vector2.zero;
				float delay = data.mNPCSpell_DelayPerProjectileIteration;
				cProjectile projectile;
				for (int n = 0; n < projectileCount; n++)
				{
					projectile = cProjectile.container_SpawnNew(data);
					if (projectile.mAnimation_SpineHelper != null && data.mNPCSpell_SpineAttachmentNames_Special_EfficientSlot != null && data.mNPCSpell_SpineAttachmentNames_Special != null)
					{
						cUtil.spine_ChangeAttachment(projectile.mAnimation_SpineHelper.mSkeleton, data.mNPCSpell_SpineAttachmentNames_Special_EfficientSlot, ref data.mNPCSpell_SpineAttachmentNames_Special[cUtil.randomInt(data.mNPCSpell_SpineAttachmentNames_Special.Length)]);
					}
					projectile.initFromNewData_(null, mWorkingMapPositionTemp, zero, e, null, damageMult, 1f, 1f, 1f, null, null, (float)n * delay, parent, genericSpawn: true, strengthMult);
				}
				return true;
			}
			return false;
		}
		// Rains projectiles around the combat target and needs one to exist. Each projectile gets
		// up to five tries at a random offset of 0.25 to 5 in X and 0.14 to 3.5 in Y, each with a
		// random sign. A try is accepted when its tile is neither LOS-black nor a wall.
		if (conclusion == 4)
		{
			if (data != null && e.mAI_CombatTarget != null)
			{
				Vector2 zero2 = Vector2.zero;
				float delay = data.mNPCSpell_DelayPerProjectileIteration;
				float spreadX = 5f;
				float spreadY = 3.5f;
				bool foundSpot = false;
				bool anySpawned = false;
				for (int projectileIndex = 0; projectileIndex < projectileCount; projectileIndex++)
				{
					foundSpot = false;
					for (int attempt = 0; attempt < 5; attempt++)
					{
						mWorkingMapPositionTemp.mX = e.mAI_CombatTarget.mMapPosition.mX + cUtil.randomFloat(spreadX * 0.05f, spreadX) * cUtil.randomFloat1orMinus1();
						mWorkingMapPositionTemp.mY = e.mAI_CombatTarget.mMapPosition.mY + cUtil.randomFloat(spreadY * 0.04f, spreadY) * cUtil.randomFloat1orMinus1();
						if (!cMapManager.getTileSafe_IsLOSBlack_OR_Wall((int)mWorkingMapPositionTemp.mX, (int)mWorkingMapPositionTemp.mY))
						{
							foundSpot = true;
							break;
						}
					}
					// A projectile with no free spot is skipped, but delays still follow
					// projectileIndex, so later projectiles keep their timing. The result is true
					// if at least one projectile spawned.
					if (foundSpot)
					{
						anySpawned = true;
						cProjectile projectile = cProjectile.container_SpawnNew(data);
						if (projectile.mAnimation_SpineHelper != null && data.mNPCSpell_SpineAttachmentNames_Special_EfficientSlot != null && data.mNPCSpell_SpineAttachmentNames_Special != null)
						{
							cUtil.spine_ChangeAttachment(projectile.mAnimation_SpineHelper.mSkeleton, data.mNPCSpell_SpineAttachmentNames_Special_EfficientSlot, ref data.mNPCSpell_SpineAttachmentNames_Special[cUtil.randomInt(data.mNPCSpell_SpineAttachmentNames_Special.Length)]);
						}
						projectile.initFromNewData_(null, mWorkingMapPositionTemp, zero2, e, null, damageMult, 1f, 1f, 1f, null, null, (float)projectileIndex * delay, parent, genericSpawn: true, strengthMult);
					}
				}
				return anySpawned;
			}
			return false;
		}
		// Sends one heal projectile per gathered target on the same 0.58-radian fan as conclusion
		// 1, with each target as that projectile's parent. The caster's own entry runs the data's
		// on-hit action on itself directly instead, and does not advance the fan angle.
		if (conclusion == 5)
		{
			if (data != null && projectileCount > 0 && healTargets != null)
			{
				mWorkingMapPositionTemp.set(e.mMapPosition);
				Vector2 vector3 = directionIn;
				float baseAngle = Mathf.Atan2(vector3.y, vector3.x);
				float angle = 0.58f;
				float angleStep = angle / (float)projectileCount;
				angle = baseAngle - (float)projectileCount * 0.5f * angleStep;
				float delay = data.mNPCSpell_DelayPerProjectileIteration;
				for (int t = 0; t < projectileCount; t++)
				{
					if (!(healTargets[t] != null))
					{
						continue;
					}
					if (healTargets[t] == e)
					{
						if (data.mProcess_Action_OnHitEntity != null)
						{
							cActionManager.processAction(data.mProcess_Action_OnHitEntity, e, null, null, strengthMult, e);
						}
						continue;
					}
					vector3.x = Mathf.Cos(angle);
					vector3.y = Mathf.Sin(angle);
					cProjectile.container_SpawnNew(data).initFromNewData_(null, mWorkingMapPositionTemp, vector3, e, null, damageMult, 1f, 1f, 1f, null, null, (float)t * delay, healTargets[t], genericSpawn: true, strengthMult);
					angle += angleStep;
				}
				return true;
			}
			return false;
		}
		// Summon conclusion; an entity whose linked placeholder is marked as a summon cannot
		// summon again.
		if (conclusion == 6)
		{
			if (e.mLinkedPlaceholder != null && e.mLinkedPlaceholder.mSummon_IsASummon)
			{
				return false;
			}
			// Picks a summon collection by level: (level + 5) / 100 times the number of
			// collections, clamped to the array. With level 45 and 10 collections, 50 / 100 * 10
			// gives index 5. The creature party level is used when present; otherwise the entity
			// data level.
			int summonIndex = ((e.mCreaturePartyData != null) ? ((int)((e.mCreaturePartyData.mLevel + 5f) / 100f * (float)DBEntity.mSummonEntityDataCollection.Length)) : ((int)((entityData.mLevel + 5f) / 100f * (float)DBEntity.mSummonEntityDataCollection.Length)));
			cSummonEntityDataCollection collection = DBEntity.mSummonEntityDataCollection[Mathf.Clamp(summonIndex, 0, DBEntity.mSummonEntityDataCollection.Length - 1)];
			cEntityData summonData = ((collection != null) ? collection.getRandom() : null);
			// Requests the summon for the caster against its combat target, using the spell's
			// duration multiplier. A null collection or a null random pick gives false.
			if (summonData != null && cGameChanger.summon_RequestSummon(summonData, e, null, e.mAI_CombatTarget, data.mNPCSpell_Summon_DurationMult))
			{
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Runs a map object's scripted attack. Ids 1, 2 and 4 summon a fixed entity, id 3 fires five
	/// of the object's combat projectiles, and any other id fires one. The object, not an entity,
	/// is passed as the projectile source.
	/// </summary>
	public static bool scriptedAttack_Process_MapObject(cMapObject mo, cMapObjectData mapObjectDataData, int scriptedAttackIn, cEntity triggeredByEntity_CanBeNull)
	{
		float strengthMult = 1f;
		cProjectileData projectileData = mapObjectDataData.mCombat_ProjectileData;
		int mode = 1;
		int projectileCount = 1;
		float damageMult = 1f;
		cEntityData summonData = null;
		switch (scriptedAttackIn)
		{
		case 1:
			mode = 6;
			summonData = DBEntityTQ.de_Spider_L;
			break;
		case 2:
			mode = 6;
			summonData = DBEntityTQ.de_Spider_Dark;
			break;
		case 3:
			mode = 1;
			projectileCount = 5;
			break;
		case 4:
			mode = 6;
			summonData = DBEntityTQ.de_Spirit_Lord;
			break;
		}
		// Full ring: 2π is split into projectileCount steps, starting from Vector2.up. For 5 shots
		// the step is about 1.257, and the start is π/2 minus 2.5 steps, which is -π/2. The five
		// directions are therefore evenly spaced around the circle.
		if (mode == 1)
		{
			if (projectileData != null)
			{
				mWorkingMapPositionTemp.set(mo.mMapPosition);
				Vector2 vector = Vector2.up;
				float baseAngle = Mathf.Atan2(vector.y, vector.x);
				float angle = (float)Math.PI * 2f;
				float angleStep = angle / (float)projectileCount;
				angle = baseAngle - (float)projectileCount * 0.5f * angleStep;
				float delay = projectileData.mNPCSpell_DelayPerProjectileIteration;
				for (int i = 0; i < projectileCount; i++)
				{
					vector.x = Mathf.Cos(angle);
					vector.y = Mathf.Sin(angle);
					cProjectile.container_SpawnNew(projectileData).initFromNewData_(null, mWorkingMapPositionTemp, vector, null, mo, damageMult, 1f, 1f, 1f, null, null, (float)i * delay, null, genericSpawn: false, strengthMult);
					angle += angleStep;
				}
				return true;
			}
			return false;
		}
		// A triggering entity that is not friendly with the entity the main player controls blocks
		// the summon. With no triggering entity, the summon is still requested at the object's
		// position with no source entity.
		if (mode == 6)
		{
			if (triggeredByEntity_CanBeNull != null && !triggeredByEntity_CanBeNull.isFriendlyWith(cPlayer.getMainPlayer().mCurrentlyControllingEntity))
			{
				return false;
			}
			if (summonData != null && cGameChanger.summon_RequestSummon(summonData, null, mo.mMapPosition, triggeredByEntity_CanBeNull, 1f))
			{
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Runs an item-trap effect by id. Ids 1 to 3 change the triggering entity's HP, 4 to 6 fire a
	/// ring of default map-object projectiles, 7 to 18 drop an ability projectile at the trap, and
	/// 19 to 21 summon a random creature. Other ids keep mode 2 with null projectile data, so they
	/// return false.
	/// </summary>
	public static bool scriptedAttack_Process_ItemAsTrap(cItemData itemDataIn, cMapPosition mapPositionIn, int scriptedAttackIn, cEntity triggeredByEntity_CanBeNull, cEntity sourceEntityIn)
	{
		float strengthMult = 1f;
		cProjectileData projectileData = null;
		int mode = 2;
		int projectileCount = 1;
		float damageMult = 1f;
		float hpFlat = 0f;
		float hpPercent = 0f;
		cEntityData summonData = null;
		// Summon pools for ids 19, 20 and 21; these arrays are built on every call, and one of the
		// five entries is drawn per summon.
		cEntityData[] summonsLow = new cEntityData[5]
		{
			DBEntityTQ.de_Crab_Horned,
			DBEntityTQ.de_Fungus,
			DBEntityTQ.de_Bat_L,
			DBEntityTQ.de_Goblin_Scout,
			DBEntityTQ.de_Metler_Fire
		};
		cEntityData[] summonsMid = new cEntityData[5]
		{
			DBEntityTQ.de_Goblin_Warrior,
			DBEntityTQ.de_Kobold_Bandit,
			DBEntityTQ.de_Naiad_Ice,
			DBEntityTQ.de_Serphini_Dark,
			DBEntityTQ.de_Orijaw_Snapper
		};
		cEntityData[] summonsHigh = new cEntityData[5]
		{
			DBEntityTQ.de_Spirit_Fire,
			DBEntityTQ.de_Spirit_Ice,
			DBEntityTQ.de_Hellhound,
			DBEntityTQ.de_Undead_TowerKnight,
			DBEntityTQ.de_Wraith
		};
		switch (scriptedAttackIn)
		{
		// Each HP change is a flat part plus a fraction of the target's total HP; both parts are
		// negative for all three ids.
		case 1:
			mode = 1;
			hpFlat = -100f;
			hpPercent = -0.02f;
			break;
		case 2:
			mode = 1;
			hpFlat = -350f;
			hpPercent = -0.1f;
			break;
		case 3:
			mode = 1;
			hpFlat = -900f;
			hpPercent = -0.2f;
			break;
		case 4:
			mode = 2;
			projectileCount = 3;
			damageMult = 0.9f;
			strengthMult = 1f;
			projectileData = DBProjectile.mDefaultProjectileData_MapObject;
			break;
		case 5:
			mode = 2;
			projectileCount = 4;
			damageMult = 1.05f;
			strengthMult = 2f;
			projectileData = DBProjectile.mDefaultProjectileData_MapObject;
			break;
		case 6:
			mode = 2;
			projectileCount = 8;
			damageMult = 1.3f;
			strengthMult = 5f;
			projectileData = DBProjectile.mDefaultProjectileData_MapObject;
			break;
		// Ids 7 to 18 come in groups of three per ability (fire circle, ice storm, earthquake,
		// dark void). They use that ability's data entries 0, 1 and 2, with the damage multiplier
		// falling as the entry rises.
		case 7:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.8f;
			projectileData = mAbility_FireCircle.mData[0];
			break;
		case 8:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.75f;
			projectileData = mAbility_FireCircle.mData[1];
			break;
		case 9:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.7f;
			projectileData = mAbility_FireCircle.mData[2];
			break;
		case 10:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.8f;
			projectileData = mAbility_IceStorm.mData[0];
			break;
		case 11:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.7f;
			projectileData = mAbility_IceStorm.mData[1];
			break;
		case 12:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.6f;
			projectileData = mAbility_IceStorm.mData[2];
			break;
		case 13:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.8f;
			projectileData = mAbility_EarthQuake.mData[0];
			break;
		case 14:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.74f;
			projectileData = mAbility_EarthQuake.mData[1];
			break;
		case 15:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.62f;
			projectileData = mAbility_EarthQuake.mData[2];
			break;
		case 16:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.8f;
			projectileData = mAbility_DarkVoid.mData[0];
			break;
		case 17:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.7f;
			projectileData = mAbility_DarkVoid.mData[1];
			break;
		case 18:
			mode = 3;
			projectileCount = 1;
			damageMult = 0.6f;
			projectileData = mAbility_DarkVoid.mData[2];
			break;
		case 19:
			mode = 4;
			summonData = summonsLow[cUtil.randomInt(summonsLow.Length)];
			break;
		case 20:
			mode = 4;
			summonData = summonsMid[cUtil.randomInt(summonsMid.Length)];
			break;
		case 21:
			mode = 4;
			summonData = summonsHigh[cUtil.randomInt(summonsHigh.Length)];
			break;
		}
		if (mode == 1)
		{
			if (triggeredByEntity_CanBeNull != null)
			{
				// For example, with total HP 2000 on id 2: -350 + 2000 * -0.1 = -550. The change
				// is credited to the trap's source entity.
				float value = hpFlat + triggeredByEntity_CanBeNull.mStatTHP * hpPercent;
				cGameChanger.modifyHP(triggeredByEntity_CanBeNull, value, sourceEntityIn, true, true);
				return true;
			}
			return false;
		}
		// Fires a ring burst around the trap with the same math as the map-object ring, using
		// counts 3, 4 or 8 and strength multipliers 1, 2 or 5.
		if (mode == 2)
		{
			if (projectileData != null)
			{
				mWorkingMapPositionTemp.set(mapPositionIn);
				Vector2 vector = Vector2.up;
				float current = Mathf.Atan2(vector.y, vector.x);
				float angle = (float)Math.PI * 2f;
				float stride = angle / (float)projectileCount;
				angle = current - (float)projectileCount * 0.5f * stride;
				float delay = projectileData.mNPCSpell_DelayPerProjectileIteration;
				for (int i = 0; i < projectileCount; i++)
				{
					vector.x = Mathf.Cos(angle);
					vector.y = Mathf.Sin(angle);
					cProjectile.container_SpawnNew(projectileData).initFromNewData_(null, mWorkingMapPositionTemp, vector, sourceEntityIn, null, damageMult, 1f, 1f, 1f, null, null, (float)i * delay, null, genericSpawn: false, strengthMult);
					angle += stride;
				}
				return true;
			}
			return false;
		}
		// Places a single ability projectile on the trap with no direction and flags it as coming
		// from an item trap.
		if (mode == 3)
		{
			if (projectileData != null)
			{
				mWorkingMapPositionTemp.set(mapPositionIn);
				Vector2 zero = Vector2.zero;
				float delay = projectileData.mNPCSpell_DelayPerProjectileIteration;
				cProjectile projectile;
				for (int j = 0; j < projectileCount; j++)
				{
					projectile = cProjectile.container_SpawnNew(projectileData);
					if (projectile.mAnimation_SpineHelper != null && projectileData.mNPCSpell_SpineAttachmentNames_Special_EfficientSlot != null && projectileData.mNPCSpell_SpineAttachmentNames_Special != null)
					{
						cUtil.spine_ChangeAttachment(projectile.mAnimation_SpineHelper.mSkeleton, projectileData.mNPCSpell_SpineAttachmentNames_Special_EfficientSlot, ref projectileData.mNPCSpell_SpineAttachmentNames_Special[cUtil.randomInt(projectileData.mNPCSpell_SpineAttachmentNames_Special.Length)]);
					}
					// Spawned as an item trap: no random spawn offset and no parenting to the
					// source entity.
					projectile.initFromNewData_(null, mWorkingMapPositionTemp, zero, sourceEntityIn, null, damageMult, 1f, 1f, 1f, null, null, (float)j * delay, null, genericSpawn: false, strengthMult, null, isFromItemTrap: true);
				}
				return true;
			}
			return false;
		}
		// Summons at the trap position on behalf of sourceEntityIn, with the trigger as target and
		// a duration multiplier of 1.
		if (mode == 4)
		{
			if (summonData != null && cGameChanger.summon_RequestSummon(summonData, sourceEntityIn, mapPositionIn, triggeredByEntity_CanBeNull, 1f))
			{
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Chooses which of the player's two current weapons drives an attack. A weapon is dropped when
	/// it fails the rules, and when both pass a coin flip keeps one. On success, itemData and the
	/// matching weapon hit data are written and true is returned. Otherwise those refs keep their
	/// values and errorString gets a localized message built from the rules.
	/// </summary>
	private static bool scriptedAttack_Helper_ResolveWeaponItemData(cPlayerData p, ref cItemData itemData, ref cCombat_WeaponHitData_Sub resolved_WeaponHitData_Sub, bool rule_AllowMelee, bool rule_AllowBows, bool rule_AllowWands, ref string errorString)
	{
		cItemData mainWeapon = p.mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn;
		cItemData secondaryWeapon = p.mCurrentWeaponHitData.mWeapon_Secondary.mItemDataBasedOn;
		if (!scriptedAttack_Helper_ResolveWeaponItemData_CheckRules(mainWeapon, rule_AllowMelee, rule_AllowBows, rule_AllowWands))
		{
			mainWeapon = null;
		}
		if (!scriptedAttack_Helper_ResolveWeaponItemData_CheckRules(secondaryWeapon, rule_AllowMelee, rule_AllowBows, rule_AllowWands))
		{
			secondaryWeapon = null;
		}
		if (mainWeapon != null && secondaryWeapon != null)
		{
			if (cUtil.randomBool())
			{
				mainWeapon = null;
			}
			else
			{
				secondaryWeapon = null;
			}
		}
		if (mainWeapon != null)
		{
			itemData = mainWeapon;
			resolved_WeaponHitData_Sub = p.mCurrentWeaponHitData.mWeapon_Main;
			return true;
		}
		if (secondaryWeapon != null)
		{
			itemData = secondaryWeapon;
			resolved_WeaponHitData_Sub = p.mCurrentWeaponHitData.mWeapon_Secondary;
			return true;
		}
		errorString = cLanguage.PROJECTILE_RESOLVEITEM_CANNOT(rule_AllowMelee, rule_AllowBows, rule_AllowWands);
		return false;
	}

	/// <summary>
	/// Classifies a weapon by its skill: magical staves follow the wand rule, bows and crossbows
	/// follow the bow rule, and any other weapon follows the melee rule. Null or non-weapon items
	/// always fail.
	/// </summary>
	private static bool scriptedAttack_Helper_ResolveWeaponItemData_CheckRules(cItemData id, bool rule_AllowMelee, bool rule_AllowBows, bool rule_AllowWands)
	{
		if (id == null || !id.isWeapon())
		{
			return false;
		}
		if (id.mSkillData == DBSkillTQ.rMagicalStaves)
		{
			return rule_AllowWands;
		}
		if (id.mSkillData == DBSkillTQ.rBows || id.mSkillData == DBSkillTQ.rCrossbows)
		{
			return rule_AllowBows;
		}
		return rule_AllowMelee;
	}

	/// <summary>
	/// Uses the same full-circle spread as the ring modes: the step is 2π divided by the count, and
	/// the start sits half the count's steps before the begin direction's angle. The Z component is
	/// ignored. With 8 projectiles the step is π/4 and the start is the base angle minus π.
	/// </summary>
	private static void scriptedAttack_Helper_CalcAngleSpread(int numProjectilesIn, ref Vector3 beginDirection, out float currentRadians, out float radiansSpreadPerIteration)
	{
		float baseAngle = Mathf.Atan2(beginDirection.y, beginDirection.x);
		radiansSpreadPerIteration = (float)Math.PI * 2f / (float)numProjectilesIn;
		currentRadians = baseAngle - (float)numProjectilesIn * 0.5f * radiansSpreadPerIteration;
	}
}
