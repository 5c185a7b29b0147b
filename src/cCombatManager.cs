/*
 * Static combat entry points that turn attack requests into projectiles and resolve projectile
 * hits. Player attacks take two steps. First a request method validates the entity, spends ammo,
 * resolves projectile data, snapshots the weapon hit data and starts the attack animation. Then
 * player_ProcessHitFromAnimation spawns the projectile from that stored data and snapshot. Enemy
 * and map-object requests spawn at once. processHitEntity filters a contact, then applies damage,
 * experience, retargeting and on-hit actions, and returns whether the projectile is destroyed.
 */
using UnityEngine;

	public class cCombatManager
	{
		public static cActionManager mInstance;
		/// <summary>
		/// Returns false when nothing happened: cooldown, unusable entity, zero direction, mounted,
		/// already attacking, or no ammo. Returns true once the request is accepted or taken over
		/// by a game-changer override, even if resolve then fails and no attack starts.
		/// </summary>
		public static bool combat_PlayerRequestShoot(cEntity e, Vector2 directionIn)
		{
			if (!e.combat_Cooldown_CanAttack())
			{
				return false;
			}
			if (!e.isOK(true))
			{
				return false;
			}
			if (directionIn.magnitude <= 0f)
			{
				return false;
			}
			if (e.isInMount())
			{
				return false;
			}
			if (e.mAI_IsAttacking)
			{
				return false;
			}
			cProjectileData cProjectileData = null;
			cProjectileData_Container cProjectileData_Container = (e.mPlayerData.mCurrentWeapon_ResolvedProjectileDataContainer == null) ? DBProjectileTQ.mCombatData_Player_DefaultNoWeaponFound : e.mPlayerData.mCurrentWeapon_ResolvedProjectileDataContainer;
			if (cGameChangerTQ.combat_CheckOverrideActionsFromAboutToHit_ReturnTrueToCancelHit(e, directionIn, cProjectileData_Container))
			{
				return true;
			}
			cItemData mItemDataBasedOn = e.mPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn;
			// One unit of ammo is spent per accepted request, before resolve runs. An empty ammo
			// slot instead shows a message and imposes a one-second cooldown.
			if (mItemDataBasedOn != null && mItemDataBasedOn.mRequiresAmmoInEquipSlotIndex >= 0)
			{
				if (e.mPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataAmmo != null)
				{
					e.mInventory.removeQuantity(e.mPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataAmmo, 1L, true, false);
				}
				else
				{
					cVisualLogManager.addGeneric(cLanguage.item_NoAmmo(mItemDataBasedOn.mRequiresAmmoInEquipSlotIndex));
					e.combat_Cooldown_Reset(1f);
					return false;
				}
			}
			if (cProjectileData_Container.resolve(ref cProjectileData, true, false, e.mAI_AttackCurrentData))
			{
				e.flip_Set((directionIn.x < 0f));
				e.mAI_AttackDirection = directionIn.normalized;
				e.mAI_AttackCurrentData = cProjectileData;
				// Freezes the weapon hit data plus the entity's attack element stats as they are
				// now. The projectile spawned later from the animation uses these values even if
				// equipment changes mid-swing.
				e.mPlayerData.mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST.copy(e.mPlayerData.mCurrentWeaponHitData, e.mPlayerData.mElementStats_Attack);
				// Stays set after this method returns; while it is true, the mAI_IsAttacking check
				// above rejects further requests.
				e.mAI_IsAttacking = true;
				e.mSpineHelper_Current_Ref.play(cProjectileData.mAppearance_LinkedEntityAnimationName, false, 0, false, false, true, cUtil.randomFloat(0.9f, 1.1f), true, 0.1f, false);
			}
			return true;
		}
		/// <summary>
		/// Same flow as combat_PlayerRequestShoot but aimed at a target entity. Ammo use happens on
		/// a 60% roll and the no-ammo message on a 20% roll, and a 0.2 cooldown starts after a
		/// successful attack start.
		/// </summary>
		public static bool combat_PlayerRequestShoot_FromAI(cEntity e, cEntity targetIn)
		{
			if (!e.combat_Cooldown_CanAttack())
			{
				return false;
			}
			if (!e.isOK(true))
			{
				return false;
			}
			// The 3D difference is normalised and then converted to Vector2, which drops z. If the
			// positions differ only in z the result is zero and the request is refused; any z
			// difference leaves the 2D vector shorter than 1, hence the second normalisation
			// below.
			Vector2 normalized = (targetIn.transform.position - e.transform.position).normalized;
			if (normalized.magnitude <= 0f)
			{
				return false;
			}
			if (e.isInMount())
			{
				return false;
			}
			if (e.mAI_IsAttacking)
			{
				return false;
			}
			cProjectileData cProjectileData = null;
			cProjectileData_Container cProjectileData_Container = (e.mPlayerData.mCurrentWeapon_ResolvedProjectileDataContainer == null) ? DBProjectileTQ.mCombatData_Player_DefaultNoWeaponFound : e.mPlayerData.mCurrentWeapon_ResolvedProjectileDataContainer;
			if (cGameChangerTQ.combat_CheckOverrideActionsFromAboutToHit_ReturnTrueToCancelHit(e, normalized, cProjectileData_Container))
			{
				return true;
			}
			cItemData mItemDataBasedOn = e.mPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataBasedOn;
			if (mItemDataBasedOn != null && mItemDataBasedOn.mRequiresAmmoInEquipSlotIndex >= 0)
			{
				if (e.mPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataAmmo != null)
				{
					if (cUtil.checkChance(0.6f))
					{
						e.mInventory.removeQuantity(e.mPlayerData.mCurrentWeaponHitData.mWeapon_Main.mItemDataAmmo, 1L, true, false);
					}
				}
				else
				{
					if (cUtil.checkChance(0.2f))
					{
						cVisualLogManager.addGeneric(cLanguage.item_NoAmmo(e, mItemDataBasedOn.mRequiresAmmoInEquipSlotIndex));
					}
					e.combat_Cooldown_Reset(1f);
					return false;
				}
			}
			if (cProjectileData_Container.resolve(ref cProjectileData, true, false, e.mAI_AttackCurrentData))
			{
				e.flip_Set((normalized.x < 0f));
				e.mAI_AttackDirection = normalized.normalized;
				e.mAI_AttackCurrentData = cProjectileData;
				e.mPlayerData.mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST.copy(e.mPlayerData.mCurrentWeaponHitData, e.mPlayerData.mElementStats_Attack);
				e.flip_Set((e.mAI_AttackDirection.x < 0f));
				e.mAI_IsAttacking = true;
				e.mSpineHelper_Current_Ref.play(cProjectileData.mAppearance_LinkedEntityAnimationName, false, 0, false, false, true, cUtil.randomFloat(0.9f, 1.1f), true, 0.1f, false);
				e.combat_Cooldown_Reset(0.2f);
			}
			return true;
		}
		/// <summary>
		/// Called when the attack animation reaches its hit. Relies on mAI_AttackCurrentData and
		/// the snapshot set by a request method, taking the main or secondary weapon's data from
		/// that snapshot.
		/// </summary>
		public static bool player_ProcessHitFromAnimation(cEntity e, bool isMainWeapon)
		{
			if (e == null || !e.mIsActive || !e.isOK(true) || e.mAI_AttackCurrentData == null || !e.isOK(true))
			{
				return false;
			}
			cProjectile.container_SpawnNew(e.mAI_AttackCurrentData).initFromNewData_(e.mPlayerData.mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST.mWeapon_Main.getItemData(), e.mMapPosition, e.mAI_AttackDirection, e, null, 1f, 1f, 1f, 1f, null, isMainWeapon ? e.mPlayerData.mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST.mWeapon_Main : e.mPlayerData.mCurrentWeaponHitData_SNAPSHOT_ATTIMEOFHITREQUEST.mWeapon_Secondary, 0f, null, true, 1f, null, false);
			return true;
		}
		public static bool enemy_RequestProjectile_(cEntity e, cProjectileData projectileDataIn, cItemData projectileItemDataIn, Vector2 directionIn, float extraSpeedMultIn = 1f, float extraLifespanMultIn = 1f, float extraProjectForwardsBy = 1f, bool resetCooldown = true)
		{
			if (!e.isOK(true))
			{
				return false;
			}
			cProjectile cProjectile = cProjectile.container_SpawnNew(projectileDataIn);
			float num = 1f;
			// Hard mode scales shots from entities that are neither players nor party creatures:
			// by 10 above level 120, otherwise by 4. A level 150 enemy therefore fires at ten
			// times its normal NPC strength multiplier.
			if (e.mPlayerData == null && e.mCreaturePartyData == null && cGameSettings.MODE_HARDMODE)
			{
				if (e.mEntityData.mLevel > 120)
				{
					num = 10f;
				}
				else
				{
					num = 4f;
				}
			}
			cProjectile.initFromNewData_(projectileItemDataIn, e.mMapPosition, directionIn, e, null, 1f, extraSpeedMultIn, extraLifespanMultIn, extraProjectForwardsBy, null, projectileDataIn.mCombat_HitData, 0f, projectileDataIn.mBehaviour_Homing_Enabled ? e.mAI_CombatTarget : null, true, cFormulaManagerTQ.combat_GetNPCProjectileStrengthMult(e) * num, null, false);
			if (projectileItemDataIn != null)
			{
				cAudioSFX.playFromDistance(projectileItemDataIn.mAudioCollection.mUse, e.mMapPosition, 1f);
			}
			// With resetCooldown false the entity's cooldown is left as it was.
			if (resetCooldown)
			{
				e.combat_Cooldown_Reset(1f);
			}
			return true;
		}
		/// <summary>
		/// No source entity is set, only the map object. Missing item data and projectile data fall
		/// back to the map-object defaults.
		/// </summary>
		public static bool mapObject_RequestProjectile_(cMapObject mo, cItemData projectileItemDataIn, cMapPosition atPositionIn, Vector2 directionIn, float extraSpeedMultIn = 1f, float extraLifespanMultIn = 1f, cProjectileData projectileDataOverrideIn = null)
		{
			if (projectileItemDataIn == null)
			{
				projectileItemDataIn = DBItem.mDefaultCombatProjectile_MapObject;
			}
			cProjectile cProjectile = cProjectile.container_SpawnNew((projectileDataOverrideIn != null) ? projectileDataOverrideIn : DBProjectile.mDefaultProjectileData_MapObject);
			cProjectile.initFromNewData_(projectileItemDataIn, atPositionIn, directionIn, null, mo, 1f, extraSpeedMultIn, extraLifespanMultIn, 1f, null, null, 0f, null, true, 1f, null, false);
			if (projectileItemDataIn != null)
			{
				cAudioSFX.playFromDistance(projectileItemDataIn.mAudioCollection.mUse, mo.mMapPosition, 1f);
			}
			return true;
		}
		/// <summary>
		/// Returns true when the projectile should be destroyed and false when it passes on without
		/// effect. Filters run first: dead or immortal targets, unseen NPCs, the shooter itself,
		/// then faction or homing rules.
		/// </summary>
		public static bool processHitEntity(cProjectile p, cEntity e)
		{
			if (e == null || !e.isOK(!p.mProjectileData.mBehaviour_CanHitDeadEntities) || e.isImmortal())
			{
				return false;
			}
			// A projectile that survives terrain hits ignores NPCs on a missing tile or on a tile
			// marked mIsLOSBlack; players and party creatures are exempt.
			if (!p.mProjectileData.mDestroy_OnTerrainHit && e.mPlayerData == null && e.mCreaturePartyData == null)
			{
				cTile tileSafe = cMapManager.getTileSafe((int)e.mMapPosition.mX, (int)e.mMapPosition.mY);
				if (tileSafe == null || tileSafe.mIsLOSBlack)
				{
					return false;
				}
			}
			cFactionData cFactionData;
			cEntity entity = p.resolveSourceEntity(out cFactionData);
			if (e == entity)
			{
				return false;
			}
			// Without a homing target, faction rules apply. Map-object shots hit only players and
			// party creatures, and entity shots skip the shooter's friends. Sourceless shots hit
			// only players when no player source exists; otherwise they hit non-friendly
			// non-players.
			if (p.mHomingOnly_TargetEntity == null)
			{
				if (p.mSourceFaction != null)
				{
					if (entity != null)
					{
						// Here a friendly target ends processing with no damage but returns true,
						// the same result as a destroying hit.
						if (entity.isFriendlyWith(e))
						{
							return true;
						}
					}
					else if (p.mSourceFaction.isFriendlyWith(e.getFaction()))
					{
						return false;
					}
				}
				if (p.mSourcedFromMapObject)
				{
					if (e.mPlayerData == null && e.mCreaturePartyData == null)
					{
						return false;
					}
				}
				else
				{
					if (entity != null)
					{
						if (entity.isFriendlyWith(e))
						{
							return false;
						}
					}
					else if (p.mSourceEntity_PlayerOnly == null)
					{
						if (e.mPlayerData == null)
						{
							return false;
						}
					}
					else
					{
						if (p.mSourceEntity_PlayerOnly.isFriendlyWith(e))
						{
							return false;
						}
						if (e.mPlayerData != null)
						{
							return false;
						}
					}
				}
			}
			else if (p.mHomingOnly_TargetEntity != e)
			{
				// An entity other than the homing target is hit only if the projectile data allows
				// it. It must also stand in the same friendly relation to the source entity and
				// source faction as the target does.
				if (!p.mProjectileData.mBehaviour_Homing_AllowHitOtherEntities)
				{
					return false;
				}
				if (entity != null && p.mHomingOnly_TargetEntity.isFriendlyWith(entity) != e.isFriendlyWith(entity))
				{
					return false;
				}
				if (p.mSourceFaction != null && p.mHomingOnly_TargetEntity.getFaction().isFriendlyWith(p.mSourceFaction) != e.getFaction().isFriendlyWith(p.mSourceFaction))
				{
					return false;
				}
			}
			// Receives the HP change from modifyHP. It stays 0 when no damage is applied, so the
			// experience awards below give nothing.
			float num = 0f;
			if (entity == null || !entity.isFriendlyWith(e))
			{
				float num2 = cFormulaManagerTQ.combat_CalcDamageFromProjectile(p, e, entity, p.mCombat_StrengthMult);
				if (num2 > 0f && e.mPlayerData == null && e.mCreaturePartyData == null && entity != null && entity.mPlayerData == null && entity.mCreaturePartyData == null)
				{
					e.setLegitimateKill_False();
				}
				cGameChanger.modifyHP(e, -num2, ref num, entity, true, true);
			}
			if (e.mPlayerData != null)
			{
				cGameChangerTQ.skill_GiveExp_FromPlayerBeenHit(e, num, p);
			}
			else if (e.mAI_CombatTarget == null || cUtil.randomChance(0.2f))
			{
				if (p.mSourceEntity_PlayerOnly != null && e.mAI_CombatTarget != p.mSourceEntity_PlayerOnly)
				{
					cAIManagerTQ.setCombatTarget(e, p.mSourceEntity_PlayerOnly);
				}
				else if (p.mSourceEntity_NPCOnly_Placeholder != null && p.mSourceEntity_NPCOnly_Placeholder.mLinkedEntity != null && e.mAI_CombatTarget != p.mSourceEntity_NPCOnly_Placeholder.mLinkedEntity)
				{
					cAIManagerTQ.setCombatTarget(e, p.mSourceEntity_NPCOnly_Placeholder.mLinkedEntity);
				}
				else if (p.mSourceEntity_NPCOnly_Placeholder2DSideScroller != null && p.mSourceEntity_NPCOnly_Placeholder2DSideScroller.mGeneratedEntity != null && e.mAI_CombatTarget != p.mSourceEntity_NPCOnly_Placeholder2DSideScroller.mGeneratedEntity)
				{
					cAIManagerTQ.setCombatTarget(e, p.mSourceEntity_NPCOnly_Placeholder2DSideScroller.mGeneratedEntity);
				}
			}
			// On-hit actions run at 40% of the projectile's strength multiplier. They are skipped
			// for targets now dead unless the projectile may hit dead entities.
			if ((!e.mIsDead || p.mProjectileData.mBehaviour_CanHitDeadEntities) && p.mCombat_WeaponHitData.mOnHitActions_Total > 0)
			{
				cAction cAction = null;
				for (int i = 0; i < p.mCombat_WeaponHitData.mOnHitActions_Total; i++)
				{
					cAction = p.mCombat_WeaponHitData.mOnHitActions[i];
					if (cAction != null)
					{
						cActionManager.processAction(cAction, e, null, null, p.mCombat_StrengthMult * 0.4f, entity, null, null);
					}
				}
			}
			if ((!e.mIsDead || p.mProjectileData.mBehaviour_CanHitDeadEntities) && p.mProjectileData.mProcess_Action_OnHitEntity != null)
			{
				cActionManager.processAction(p.mProjectileData.mProcess_Action_OnHitEntity, e, null, null, p.mCombat_StrengthMult * 0.4f, entity, null, null);
			}
			if (p.mSourceEntity_PlayerOnly != null && p.mSourceEntity_PlayerOnly.mPlayerData != null)
			{
				cItemData itemData = p.getItemData();
				if (itemData != null)
				{
					// Experience scales from -num. With num at -50, the item's skill gets 15 and
					// its collective combat skill 3.6.
					cGameChanger.skill_GiveExp(p.mSourceEntity_PlayerOnly, itemData.mSkillData, -num * 0.3f, 1f, false);
					cGameChanger.skill_GiveExp(p.mSourceEntity_PlayerOnly, itemData.mSkillData_CombatCollective, -num * 0.072f, 1f, false);
				}
				// A surviving target with no combat target always takes the player. Otherwise it
				// switches with the chance set in cGameSettings.
				if (!e.mIsDead)
				{
					if (e.mAI_CombatTarget == null)
					{
						cAIManagerTQ.setCombatTarget(e, p.mSourceEntity_PlayerOnly);
					}
					else if (cUtil.checkChance(cGameSettings.COMBAT_ENEMYCHANCETOCHANGECOMBATTARGETONHITIFALREADYHASTARGET))
					{
						cAIManagerTQ.setCombatTarget(e, p.mSourceEntity_PlayerOnly);
					}
				}
			}
			return p.mProjectileData.mDestroy_OnEnemyHit;
		}
	}
