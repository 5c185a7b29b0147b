/*
 * Holds the game's balance formulas, mostly as static methods. They cover combat damage and
 * element multipliers, crafting points and success chance, creature party stats and capture odds,
 * stealth and backstab tests, stat maxima, experience curves, journal completion and item prices.
 * A few methods override cFormulaManager, and the constructor registers this object as
 * cFormulaManager.mInstance. Many results switch on cGameSettings.MODE_HARDMODE or CHEAT_IMMORTAL,
 * and several draw from cUtil random numbers, so equal inputs can give different results. The
 * damage calculation can call the backstab test, which runs the stealth test and can change game
 * state by granting stealth experience, logging messages and removing stealth.
 */
using UnityEngine;

public class cFormulaManagerTQ : cFormulaManager
{
	public cFormulaManagerTQ()
	{
		cFormulaManager.mInstance = this;
	}

	/// <summary>
	/// Strength grows with the square of level. Example: level 20 gives 1 + 400/40 = 11, and a
	/// random mini-boss multiplies that by 1.8 to reach 19.8.
	/// </summary>
	public static float combat_GetNPCProjectileStrengthMult(cEntity e)
	{
		return (1f + e.mEntityData.mLevel * e.mEntityData.mLevel / 40f) * (e.mLinkedPlaceholder != null && e.mLinkedPlaceholder.mIsRandomMiniBoss ? 1.8f : 1f);
	}
	public static float combat_GetNPCProjectileStrengthMult_Spell(cEntity e)
	{
		// The spell variant grows linearly with level. Example: level 50 gives 1 + (0.5 + 0.2) =
		// 1.7.
		return (1f + (e.mEntityData.mLevel / 100f + 0.2f)) * (e.mLinkedPlaceholder != null && e.mLinkedPlaceholder.mIsRandomMiniBoss ? 1.8f : 1f);
	}

	public static void combat_AdjustWeaponHitDataFromCreatureStats(cProjectileData p, cCombat_WeaponHitData_Sub h, cCreatureParty c)
	{
		// Hard mode halves the final bonus and weights combat power by 10 instead of 20.
		if (cGameSettings.MODE_HARDMODE)
		{
			// Physical or element-less projectiles scale from attribute 0 and add only to the
			// physical slot's multiplier.
			if (p.mCombat_Element == DBElementTQ.rPhysical || p.mCombat_Element == null)
			{
				h.mElementStats_Attack.mStat_MULT[DBElementTQ.rPhysical.mIndexInDatabase] +=
					((c.mAttribute_Total[0] / 500f * 30f) +
					(float)(c.mLevel / 100) * 10f +
					(c.mEntityData.mLevel / 250f * 5f) +
					(c.mCombatPower_CalculatedTotal / 500f * 10f) +
					(c.mLoyalty * 0.20f)) * 0.075f * 0.5f;
			}
			else
			{
				// Every other element scales from attribute 3, and the same amount is added to
				// each slot from rMagical's index up to slot 6.
				float morphAmount =
					((c.mAttribute_Total[3] / 500f * 30f) +
					(float)(c.mLevel / 100) * 10f +
					(c.mEntityData.mLevel / 250f * 5f) +
					(c.mCombatPower_CalculatedTotal / 500f * 10f) +
					(c.mLoyalty * 0.20f)) * 0.075f * 0.5f;
				for (int i = DBElementTQ.rMagical.mIndexInDatabase; i < 7; i++)
				{
					h.mElementStats_Attack.mStat_MULT[i] += morphAmount;
				}
			}
		}
		else
		{
			if (p.mCombat_Element == DBElementTQ.rPhysical || p.mCombat_Element == null)
			{
				// Example in normal mode: attribute 0 at 500, combat power 500, loyalty 0 and both
				// levels under their divisors give (30 + 20) * 0.075 = 3.75 added to the
				// multiplier.
				h.mElementStats_Attack.mStat_MULT[DBElementTQ.rPhysical.mIndexInDatabase] +=
					((c.mAttribute_Total[0] / 500f * 30f) +
					(float)(c.mLevel / 100) * 10f +
					(c.mEntityData.mLevel / 250f * 5f) +
					(c.mCombatPower_CalculatedTotal / 500f * 20f) +
					(c.mLoyalty * 0.20f)) * 0.075f;
			}
			else
			{
				float morphAmount =
					((c.mAttribute_Total[3] / 500f * 30f) +
					(float)(c.mLevel / 100) * 10f +
					(c.mEntityData.mLevel / 250f * 5f) +
					(c.mCombatPower_CalculatedTotal / 500f * 20f) +
					(c.mLoyalty * 0.20f)) * 0.075f;
				for (int i = DBElementTQ.rMagical.mIndexInDatabase; i < 7; i++)
				{
					h.mElementStats_Attack.mStat_MULT[i] += morphAmount;
				}
			}
		}
	}

	/// <summary>
	/// Damage is the sum of seven per-element values, each reduced by the target's defence. The
	/// total is then multiplied by any backstab bonus, the projectile and caller multipliers, and a
	/// random 0.9 to 1.1 factor.
	/// </summary>
	public static float combat_CalcDamageFromProjectile(cProjectile p, cEntity target, cEntity sourceEntity, float multIn = 1)
	{
		float result = 0;
		float currentAttackElement = 0;
		bool attackWasMadeWithStuff = false;

		for (int i = 0; i < 7; i++)
		{
			// Each element's attack is its stat times (1 + MULT), floored at 0.
			currentAttackElement = Mathf.Max(p.mCombat_WeaponHitData.mElementStats_Attack.mStat[i] * (1 + p.mCombat_WeaponHitData.mElementStats_Attack.mStat_MULT[i]), 0.0f);

			if (currentAttackElement > 0) attackWasMadeWithStuff = true;

			if (target.mPlayerData != null)
			{
				float defenceElement = target.mPlayerData.mElementStats_Defence.mStat[i] * target.mPlayerData.mElementStats_Defence.mStat_MULT[i];
				// Player defence can remove at most 80% of an element's attack. Example: attack
				// 100 against defence 150 subtracts min(150, 80) = 80, leaving 20.
				currentAttackElement -= Mathf.Min(defenceElement, currentAttackElement * 0.8f); /*Minus: Player Defence*/
			}
			else if (target.mEntityData.mElementStats_DefenceMult_CanBeNull != null)
			{
				float targetElementR = target.mEntityData.mElementStats_DefenceMult_CanBeNull.mStat[i] * target.mEntityData.mElementStats_DefenceMult_CanBeNull.mStat_MULT[i];
				// Non-player defence is capped at 60%, and entities with no defence table take the
				// element's full attack.
				currentAttackElement -= Mathf.Min(targetElementR, currentAttackElement * 0.6f); /*Minus: Entity Defence*/
			}

			result += Mathf.Max(currentAttackElement, 0);
		}

		// The backstab is applied only if some element had positive attack. The flag is cleared so
		// the same projectile cannot apply it again.
		if (attackWasMadeWithStuff && p.mIsBackstab)
		{
			result *= cFormulaManagerTQ.entity_Stealth_GetBackstabMult_DoTest(target, sourceEntity, p);
			p.mIsBackstab = false;
		}

		result *= (p.mProjectileData.mCombat_DamageMult * multIn) * cUtil.randomFloat(0.9f, 1.1f);

		// A zero or negative total is replaced by a random 1 to 20, so a hit is never worth
		// nothing.
		if (result <= 0) return cUtil.randomFloat(1, 20);
		else return result;
	}

	/// <summary>
	/// Sums points over the slots below mCurrentTotalSlots that hold craft data.
	/// wasCraftTypeMatched is only ever set to true here, so the caller's starting value decides
	/// the result when nothing matches.
	/// </summary>
	public static float craft_CalculateCraftPointsBasedOnItem_Total(cWindow_Crafting_ItemDataSlots itemDataSlots, int requiredCraftTypeIn, cSkill playerSkillIn, ref bool wasCraftTypeMatched)
	{
		float result = 0;

		for (int i = 0; i < itemDataSlots.mCurrentTotalSlots; ++i)
		{
			if (itemDataSlots.mItemDataSlot[i] != null && itemDataSlots.mItemDataSlot[i].mCraftData_CanBeNull != null)
			{
				result +=
					craft_CalculateCraftPointsBasedOnItem(itemDataSlots.mItemDataSlot[i].mCraftData_CanBeNull,
					itemDataSlots.mCalculatedQuantitiesTemp_UseForCalculatingMaxQuantityOnly[i], requiredCraftTypeIn, playerSkillIn,
					ref wasCraftTypeMatched);
			}
		}

		return result;
	}

	public static float craft_CalculateCraftPointsBasedOnItem(cItemData_CraftData c, long itemQuantityIn, int requiredCraftTypeIn, cSkill playerSkillIn, ref bool wasCraftTypeMatched)
	{
		// Buff-type craft data contributes no points.
		if (c.isBuff()) return 0;

		float prodBase = 1.0f;
		if (playerSkillIn != null) prodBase += playerSkillIn.mLevel / 100 * 2;

		if (c.mCraftTypeIndex == requiredCraftTypeIn)
		{
			wasCraftTypeMatched = true;
			// Example: quantity 3, potency 2 and prodBase 1 give 60 points on a type match. A
			// mismatch keeps 32% of that, which is 19.2.
			return (float)itemQuantityIn * c.mPotency * 10.0f * prodBase;
		}
		else
		{
			return (float)itemQuantityIn * c.mPotency * 10.0f * 0.32f * prodBase;
		}
	}

	public static float craft_GetChanceOfSuccess(cRecipeData r, cPlayerData pIn, float extraMultIn)
	{
		// The immortal cheat makes every craft succeed.
		if (cGameSettings.CHEAT_IMMORTAL) return 1f;

		float levelCalc = 0f;

		// A locked recipe returns 0 unless it is flagged craftable anyway, and then it starts from
		// the lowest base of 0.05.
		if (r.isLocked())
		{
			if (r.mCanBeMadeEvenIfIsLocked == false) return 0;
			levelCalc = 0.05f;
		}
		else
		{
			if (r.mNumberSuccessfullyCreated == 0) levelCalc = 0.09f;
			else levelCalc = 0.13f;
		}

		levelCalc -= r.mDifficulty * 0.4f;
		// Only skill above 70% of the required level helps, and this term is never negative.
		// Example: skill 50 against required 50 adds (50 - 35) / 47 ≈ 0.32.
		levelCalc += Mathf.Max(0, (pIn.mSkill[r.mRelatedSkill.mIndexInDatabase].mLevel - r.mRelatedSkillLevel * 0.7f) / 47.0f);
		// Attribute 3 is clamped to 10..180, so this term adds between 0 and about 0.283.
		levelCalc += 0.30f * ((Mathf.Clamp(pIn.mAttribute_Total[3], 10, 180) - 10) / 180f);

		// The product of the calculated chance and the multipliers is clamped to a probability
		// between 0 and 1.
		return Mathf.Clamp(levelCalc * pIn.mBuff_Ability_CraftmanshipMult * extraMultIn * 1f, 0.0f, 1.0f);
	}

	public static float creature_Morph_GetBonusMultFromLeader(cCreatureParty c)
	{
		if (c.mCreatureParty_BelongToPartyLeader != null && c.mCreatureParty_BelongToPartyLeader.mPlayerData != null)
		{
			// Example: a leader raising multiplier of 2 and loyalty 10 give (1 + 0.4) * (1 + 0.2)
			// = 1.68. Without a leader that has player data, the result is 1.
			return (1 + (c.mCreatureParty_BelongToPartyLeader.mPlayerData.mBuff_Ability_Creature_RaisingMult - 1) * 0.4f) * (1 + c.mLoyalty * 0.02f);
		}

		return 1;
	}

	public static float creature_MovementSpeedMult(cCreatureParty c)
	{
		// Adds 0.25 per loyalty point to 1.14, with no cap applied here.
		return 1.14f + 0.25f * c.mLoyalty;
	}

	public static float calcTHP_CreatureParty(cCreatureParty c)
	{
		// Hard mode uses base 200 and scale 1.2, while normal mode uses base 150 and scale 1.6.
		// Both give 240 at all-zero stats, but normal mode grows faster per stat.
		if (cGameSettings.MODE_HARDMODE)
		{
			return (200 + c.mLevel * 14 +
				c.mEntityData.mLevel * 10 + c.mCombatPower_CalculatedTotal * 1.4f +
				c.mAttribute_Total[0] * 3 + c.mAttribute_Total[2] * 18) * 1.2f;
		}
		else
		{
			return (150 + c.mLevel * 14 +
				c.mEntityData.mLevel * 10 + c.mCombatPower_CalculatedTotal * 1.4f +
				c.mAttribute_Total[0] * 3 + c.mAttribute_Total[2] * 18) * 1.6f;
		}
	}

	public static float calcEXPTNL_CreatureParty(cCreatureParty c)
	{
		// Example: level 5 needs 30 + 25 * 20 = 530 experience.
		return 30 + c.mLevel * c.mLevel * 20.0f * 1.0f;
	}

	public static int creature_CalcAttributePointsPerLevel(cCreatureParty c)
	{
		// Expects the party to belong to a leader that has player data, because the leader's
		// Monster_Rearing skill adds a quarter of its level.
		return 5 + (int)(c.mCombatPower_FromGenetics * 0.15f) + (int)(c.mCreatureParty_BelongToPartyLeader.mPlayerData.mSkill[DBSkillTQ.rMonster_Rearing.mIndexInDatabase].mLevel * 0.25f);
	}

	public static float creature_CalcBaitAdditionAmount(float originalBaitAmountIn, cSkill playerSkill, cEntityData creatureIn, float multIn)
	{
		// Higher creature levels shrink the amount through (1 - (level/250 + 0.01)). Example:
		// level 0 keeps 0.99 of the original bait amount.
		return (originalBaitAmountIn * (1.0f - ((creatureIn.mLevel / 250f) + 0.01f)) * (0.1f + playerSkill.mLevel / 100) * creatureIn.mCreature_CaptureDefence * 4.0f * multIn);
	}

	public static float creature_CalcSkillEXP_FromBaitPotency(float finalBaitPotentcyAmountIn, cSkill playerSkill, cEntityData creatureIn)
	{
		float tempResult = creatureIn.mLevel * (1.0f - creatureIn.mCreature_CaptureDefence) * playerSkill.mLevel;
		tempResult += finalBaitPotentcyAmountIn * (playerSkill.mLevel + 10);

		// The base of 20 is the minimum experience when the other terms are zero.
		return 20.0f + tempResult * 1.2f;
	}

	public static float creature_CalcCanBeCaught(float originalSuccessRateIn, cSkill playerSkill, cEntityData creatureIn, cStatus charmedStatusIn, float multIn)
	{
		// The charmed status's extra value divided by 20 acts as charm strength. The final chance
		// is clamped between 0 and 1.
		return Mathf.Clamp
			(
			((charmedStatusIn.mExtraValue_ForMiscPurposes / 20f) *
			(0.1f + playerSkill.mLevel / 100) *
			(1 - ((creatureIn.mLevel / 250f) + 0.01f)) + creatureIn.mCreature_CaptureDefence * 0.4f)
			* 0.7f * originalSuccessRateIn * multIn, 0.0f, 1.0f
			);
	}

	public static float creature_CalcSkillEXP_FromCaught(cEntityData creatureIn)
	{
		return (creatureIn.mLevel * creatureIn.mLevel) * 1.0f;
	}

	#region Entity: Stealth

	/// <summary>
	/// The test passes outright when the source is at least 90% of the target's effective level,
	/// and otherwise rolls with chance 0.8 × ratio. Example: source 8 against target 10 fails 8 ≥
	/// 9, so it rolls with chance 0.64.
	/// </summary>
	public static bool entity_LevelTest_SourceVsTarget(cEntity sourceEntity, cEntity targetEntity)
	{
		if (sourceEntity.mEntityData == null || targetEntity.mEntityData == null) return false;

		int sourceEntityLevel = entity_LevelTest_SourceVsTarget_CalcLevel(sourceEntity);
		int targetEntityLevel = entity_LevelTest_SourceVsTarget_CalcLevel(targetEntity);

		if (sourceEntityLevel >= targetEntityLevel * 0.9f) return true;
		return cUtil.checkChance((sourceEntityLevel * 0.8f) / targetEntityLevel);
	}

	private static int entity_LevelTest_SourceVsTarget_CalcLevel(cEntity e)
	{
		if (e.mPlayerData != null) return e.mPlayerData.mLevel;
		if (e.mCreaturePartyData != null) return e.mCreaturePartyData.mLevel;
		// Entities that are neither players nor party creatures count at 60% of their data level.
		return (int)(e.mEntityData.mLevel * 0.6f);
	}

	public static float entity_Stealth_GetBackstabMult_DoTest(cEntity enemyEntity, cEntity playerEntity, cProjectile sourceProjectile)
	{
		// Without stealth, the multiplier stays at 1.
		if (playerEntity == null || playerEntity.mPlayerData == null) return 1f;
		if (playerEntity.mPlayerData.mBuff_StealthValue <= 0) return 1f;

		bool isRangedAttack = sourceProjectile.mProjectileData.mBase_IsRangedAttack;

		// If the test fails, a message is logged only for player-controlled entities, stealth is
		// removed and the multiplier is 1.
		if (entity_StealthTest_SourceVsTarget(enemyEntity, playerEntity, true) == false)
		{
			if (playerEntity.mControlledByPlayer != null)
				cVisualLogManager.addGeneric(cLanguage.ABILITY_STEALTH_BACKSTAB_FAILED(sourceProjectile.mProjectileData.mBase_IsRangedAttack));

			cGameChanger.ability_RemoveStealthIfHaveIt(playerEntity);
			return 1f;
		}
		else
		{
			float backstabMult = (playerEntity.mPlayerData.mSkill[DBSkillTQ.rStealth.mIndexInDatabase].mLevel / 100f) * 8;
			float backstabMult_AddOn = playerEntity.mPlayerData.mAttribute_Total[1] / 200f;
			float backstabMult_AddOn2 = playerEntity.mPlayerData.mEquipment_PercentageOfArmour_Heavy;

			if (isRangedAttack) backstabMult *= 0.57f;

			// Example: stealth skill 50 gives 4, attribute 1 at 100 gives 0.5, so a melee hit
			// reaches 3 + 4 + 0.5 = 7.5. A heavy-armour share of 0.5 lowers it to 7.0, floored at
			// 1.05, before the ±10% roll. A ranged hit would use 4 × 0.57 = 2.28 for the skill
			// part.
			backstabMult = 3.0f + backstabMult + backstabMult_AddOn;
			backstabMult = Mathf.Max(backstabMult - backstabMult_AddOn2, 1.05f);
			backstabMult *= (cUtil.randomFloat(0.9f, 1.1f));

			if (playerEntity.mControlledByPlayer != null)
				cVisualLogManager.addGeneric(cLanguage.ABILITY_STEALTH_BACKSTAB_SUCCESS(sourceProjectile.mProjectileData.mBase_IsRangedAttack, backstabMult));

			#region Special Stuff

			DBAchievement.processAchievement(DBAchievementTQ.aMisc_PerformBackstab, false);

			#endregion

			// Stealth is removed on success as well as on failure, so each stealth allows at most
			// one backstab.
			cGameChanger.ability_RemoveStealthIfHaveIt(playerEntity);
			return backstabMult;
		}
	}

	public static bool entity_StealthTest_SourceVsTarget(cEntity enemyEntity, cEntity playerEntity, bool isForBackstab)
	{
		if (playerEntity.mPlayerData == null) return false;
		// An enemy already targeting the player always detects them.
		if (enemyEntity.mAI_CombatTarget == playerEntity) return false; //Already in combat mode

		int sourceEntityLevel = entity_LevelTest_SourceVsTarget_CalcLevel(enemyEntity);
		int targetEntityLevel = entity_LevelTest_SourceVsTarget_CalcLevel(playerEntity);
		float targetEntitySkillMult = (playerEntity.mPlayerData.mSkill[DBSkillTQ.rStealth.mIndexInDatabase].mLevel / 100.0f);
		float targetEntityIntMult = (playerEntity.mPlayerData.mAttribute_Total[1] / 200f);
		float initialMult = isForBackstab ? 12f : 1f;
		float perceptionMult = 1f;
		float targetEntityHeavyEquipMult = playerEntity.mPlayerData.mEquipment_PercentageOfArmour_Heavy;

		// Within a range of 2 by 2, enemy perception rises to 1.7.
		if (enemyEntity.mMapPosition.isInRange(playerEntity.mMapPosition, 2f, 2f))
		{
			perceptionMult = 1.7f;
		}

		// The player's effective level is 70% of their level plus half their stealth skill plus 1.
		// Example: level 20 with skill 40 gives 14 + 20 + 1 = 35.
		targetEntityLevel = (int)(targetEntityLevel * 0.7f) + (int)(playerEntity.mPlayerData.mSkill[DBSkillTQ.rStealth.mIndexInDatabase].mLevel * 0.5f) + 1;

		// Passing is guaranteed when the armour-reduced level reaches 90% of the perception-scaled
		// enemy level. Full heavy armour makes the left side 0.
		if (targetEntityLevel * (1f - targetEntityHeavyEquipMult) >= sourceEntityLevel * perceptionMult * 0.9f)
		{
			if (isForBackstab)
			{
				// Outlevelled enemies give more experience. Example: enemy 30 against effective 35
				// gives 25, which a backstab multiplies by 12. A non-positive result falls back to
				// a random 100 to 500.
				float expEarn = ((sourceEntityLevel + 10 - targetEntityLevel) * 5f);
				if (expEarn > 0)
					cGameChanger.skill_GiveExp(playerEntity, DBSkillTQ.rStealth, expEarn * initialMult * (cUtil.randomFloat(0.9f, 1.1f) * (targetEntitySkillMult + 1)));
				else
					cGameChanger.skill_GiveExp(playerEntity, DBSkillTQ.rStealth, cUtil.randomFloat(100f, 500f) * (targetEntitySkillMult + 1.3f));
			}
			return true;
		}
		else
		{
			// Otherwise a roll decides. The chance is the level ratio, plus 11% of the skill and
			// attribute multipliers, minus 60% of the heavy-armour share.
			float calc = ((float)targetEntityLevel * 0.8f) / ((float)sourceEntityLevel * perceptionMult);
			calc += targetEntitySkillMult * 0.11f;
			calc += targetEntityIntMult * 0.11f;
			calc -= targetEntityHeavyEquipMult * 0.60f;

			if (calc > 0 && cUtil.checkChance(calc))
			{
				// Experience here is granted only for backstabs or close-range passes. The less
				// likely the pass was, the more experience it gives.
				if (isForBackstab || perceptionMult > 1f)
				{
					cGameChanger.skill_GiveExp(playerEntity, DBSkillTQ.rStealth, (1 - Mathf.Min(calc, 1)) * (targetEntitySkillMult + 1.3f) * 190 * initialMult * (cUtil.randomFloat(0.9f, 1.1f)));
				}
				return true;
			}
		}

		return false;
	}

	#endregion

	public static void calcTHP_Player(cEntity e)
	{
		// Example: level 10, Str 20 and End 10 give 200 + 640 + 68 + 190 = 1098 before the
		// equipment and ability multipliers.
		e.mStatTHP = 200 + (float)e.mPlayerData.mLevel * (float)e.mPlayerData.mLevel * 6.4f +
			e.mPlayerData.mAttribute_Total[0] * 3.4f + /*Str*/
			e.mPlayerData.mAttribute_Total[2] * 19.0f; /*End*/
		e.mStatTHP *= e.mPlayerData.mEquipBuffTotal_HPMult * e.mPlayerData.mBuff_Ability_HPMult;
		// Current HP is clamped so it never exceeds the new maximum. The MP and SP methods below
		// do the same.
		if (e.mStatHP_ > e.mStatTHP) e.mStatHP_ = e.mStatTHP;
	}
	public static void calcTMP_Player(cPlayerData p)
	{
		p.mStatTMP = 100 + (float)p.mLevel * (float)p.mLevel * 2f +
			p.mAttribute_Total[4] * 17.0f;
		if (p.mStatMP > p.mStatTMP) p.mStatMP = p.mStatTMP;
	}
	public static void calcTSP_Player(cPlayerData p)
	{
		p.mStatTSP = 100 + (float)p.mLevel * (float)p.mLevel * 0.5f +
			p.mAttribute_Total[2] * 6.0f;
		if (p.mStatSP > p.mStatTSP) p.mStatSP = p.mStatTSP;
	}

	public override float calcEXPTNL(cPlayerData pIn)
	{
		// Level 0 needs only 5 experience.
		if (pIn.mLevel == 0) return 5.0f;

		// Example: level 2 needs 40 + 4 * 125 = 540 experience.
		return 40 + pIn.mLevel * pIn.mLevel * 50.0f * 2.5f;
	}

	public override float calcSkillEXPTNL(cPlayerData pIn, cSkill skillIn)
	{
		// Example: skill level 10 needs 0.4 + 100 * 20 = 2000.4 experience.
		return 0.4f + skillIn.mLevel * skillIn.mLevel * 50.0f * 0.4f;
	}

	public static void calc_SpellMults(cPlayerData p)
	{
		// These use += rather than plain assignment, so they add onto existing values. The ×4.2
		// then scales whatever was already stored as well.
		p.mBuff_Spell_AttackMult_FromBuild += 1.0f + p.mAttribute_Total[3] * 0.045f + (p.mSkill[DBSkillTQ.rMagicDestruction.mIndexInDatabase].mLevel * 0.010f);
		p.mBuff_Spell_AttackMult_FromBuild *= 4.2f;
		p.mBuff_Spell_RestorativeMult_FromBuild += 1.0f + p.mAttribute_Total[3] * 0.035f + (p.mSkill[DBSkillTQ.rMagicRestoration.mIndexInDatabase].mLevel * 0.010f);
	}
	public static int calcTHP_Enemy_InitialStoredIntoEntityData(cEntityData entityData)
	{
		return (int)(50 + entityData.mLevel * entityData.mLevel * 1.7f);
	}
	public static int calcTHP_Enemy_InitialStoredIntoEntityData_Boss(cEntityData entityData)
	{
		// Example: level 100 gives (50 + 17000) * 13.5 = 230175. Levels 120 and up multiply by a
		// further 3, and levels 200 and up by 18 instead.
		float tempHP = 50f + entityData.mLevel * entityData.mLevel * 1.7f;
		tempHP *= 13.5f;
		if (entityData.mLevel >= 200) tempHP *= 18.0f;
		else if (entityData.mLevel >= 120) tempHP *= 3.0f;
		return (int)(tempHP);
	}
	public static int calcTHP_Enemy_Current(cEntityData entityData)
	{
		// A null entity data gets a fixed 100.
		if (entityData == null) return 100;

		if (cGameSettings.MODE_HARDMODE)
		{
			// In hard mode, AI types 200 to 298 get ×25, levels above 120 get ×10, and everything
			// else gets ×3, all on top of the difficulty multiplier.
			if (entityData.mAIType >= 200 && entityData.mAIType < 299) return (int)(entityData.mStatTHP * cDifficultySettings.mCurrent.mEnemyHPMult * 25.0f);
			if (entityData.mLevel > 120) return (int)(entityData.mStatTHP * cDifficultySettings.mCurrent.mEnemyHPMult * 10);
			return (int)(entityData.mStatTHP * cDifficultySettings.mCurrent.mEnemyHPMult * 3.0f);
		}
		else
		{
			return (int)(entityData.mStatTHP * cDifficultySettings.mCurrent.mEnemyHPMult);
		}
	}
	public static float calcTHP_Enemy_RandomMiniBoss(cEntityPlaceholder p)
	{
		// Mini-bosses get 4.5 times the stored THP, and ten times more than that in hard mode.
		if (cGameSettings.MODE_HARDMODE) return p.mEntityData.mStatTHP * 4.5f * 10;
		return p.mEntityData.mStatTHP * 4.5f;
	}
	public override float calcEntityDataAttack_Enemy_Projectile_InitialStoredIntoEntityData(cEntityData entityDataIn)
	{
		return 15 + entityDataIn.mLevel * entityDataIn.mLevel * 0.05f;
	}
	public override float calcEntityDataAttack_Enemy_Melee_InitialStoredIntoEntityData_ENSURECALCPROJECTILEFIRST(cEntityData entityDataIn)
	{
		// Melee attack is 48.9% of mAttackProjectile, so the projectile value must already be set
		// when this runs.
		return entityDataIn.mAttackProjectile * 0.489f;
	}

	public static float calcSkillMult_Generic(cSkill skillIn, float minValue = 0.05f)
	{
		// Returns the skill level as a fraction of 100, floored at minValue.
		return Mathf.Max(minValue, (skillIn.mLevel / 100.0f));
	}

	public static float towardsAttack_Attributes_MeleeAndRanged_ItemBasedAttack_CalcAttributesContribution(cPlayerData p, cItemData itemDataIn, cElementData e)
	{
		float result = 0;

		for (int i = 0; i < 5; ++i)
		{
			// Each of the five attributes is divided by 19 and weighted by both the element's and
			// the weapon's multiplier.
			result += (p.mAttribute_Total[i] / 19.0f) * e.mAttributeBonusMults[i] * itemDataIn.mWeaponAttributeMult[i];
		}

		return result;
	}

	public static float towardsAttack_Attributes_MeleeAndRanged_ItemBasedAttack_CalcSkillContribution(cPlayerData p, cItemData itemDataIn)
	{
		float result = 0.0f;
		// The weapon's own skill counts fully, and its collective combat skill counts at 40%.
		if (itemDataIn.mSkillData != null) result += 1.0f * (p.mSkill[itemDataIn.mSkillData.mIndexInDatabase].mLevel / 100f);
		if (itemDataIn.mSkillData_CombatCollective != null) result += 0.4f * (p.mSkill[itemDataIn.mSkillData_CombatCollective.mIndexInDatabase].mLevel / 100f);
		return result;
	}
	public static void towardsAttack_Ability(ref float strengthMultIn, cAbilityData ab, cPlayerData p)
	{
		if (p == null) return;

		// Destruction is checked before restoration, so an ability tied to both gets only the
		// destruction bonus.
		if (ab.mSkillData == DBSkillTQ.rMagicDestruction || ab.mSkillData_Extra == DBSkillTQ.rMagicDestruction)
			strengthMultIn += p.mBuff_Spell_AttackMult_FromBuild * p.mBuff_Spell_AttackMult_FromStatusOrEquip;
		else if (ab.mSkillData == DBSkillTQ.rMagicRestoration || ab.mSkillData_Extra == DBSkillTQ.rMagicRestoration)
			strengthMultIn += p.mBuff_Spell_RestorativeMult_FromBuild;

		// Element skills add 0.1 per skill level on top of any destruction or restoration bonus.
		if (ab.mSkillData == DBSkillTQ.rMagicElement_Fire ||
			ab.mSkillData == DBSkillTQ.rMagicElement_Ice ||
			ab.mSkillData == DBSkillTQ.rMagicElement_Earth ||
			ab.mSkillData == DBSkillTQ.rMagicElement_Dark ||
			ab.mSkillData == DBSkillTQ.rMagicElement_Light)
		{
			strengthMultIn += p.mSkill[ab.mSkillData.mIndexInDatabase].mLevel * 0.1f;
		}
	}

	public static float journal_EntityHunting_CalcCompletion(cEntityData e)
	{
		// Example: 50 kills give 0.5. One of two drops found gives 0.5 * 0.9 + 0.05 = 0.5. If the
		// creature is capturable but not yet captured, that becomes 0.45.
		float result = e.mHuntingJournal_NumberKilled >= 100 ? 1f : ((float)e.mHuntingJournal_NumberKilled / 100f);

		if (e.mDropData != null)
		{
			int num = 0;

			for (int i = 0; i < e.mDropData.Length; i++)
			{
				if (e.mDropData[i].mHuntingJournal_HasBeenFound) num++;
			}

			result *= 0.9f;
			result += ((float)num / (float)e.mDropData.Length) * 0.1f;
		}

		if (e.captureDefence_CanBeCaptured())
		{
			result *= 0.9f;
			result += (e.mHuntingJournal_HasBeenCaptured ? 0.1f : 0);
		}

		return result;
	}
	public static float journal_Crafting_CalcCompletion(cRecipeData r)
	{
		// Progress is the fraction of mastery crafts done, reaching 1 once mastery is met.
		if (r.mNumberSuccessfullyCreated < r.mTotalNeededForMastery)
		{
			return (float)r.mNumberSuccessfullyCreated / (float)r.mTotalNeededForMastery;
		}
		else
			return 1.0f;
	}
	public static float journal_Fishing_CalcCompletion(cItemData_FishingData f)
	{
		if (f.mHasCaughtHugeOne && f.mNumberCaught >= f.mTotalNeededForJournalCompletion) return 1.0f;
		// The huge catch is worth 10% and the catch count 90%.
		return (f.mHasCaughtHugeOne ? 0.1f : 0.0f) + (f.mNumberCaught / f.mTotalNeededForJournalCompletion) * 0.9f;
	}
	public override int calcEXPFromDeadEntity(cEntity deadEntityIn, cEntity killerEntityIn)
	{
		// Example: a level 10 kill gives 11 + (int)(250 * 0.3) = 86 experience.
		return 11 + (int)((deadEntityIn.mEntityData.mLevel * 25) * 0.3f);
	}
	public static float skillExp_CalcFromSuccessfulAbility(cAbilityData a, float affectedTargetsCount, bool isMainSkill)
	{
		// The cooldown term is capped at 100. Extra targets add 30% each, and secondary skills get
		// half.
		return Mathf.Min(a.mCooldown_DelayMS * 10f + 10f, 100f) * 2.0f * (affectedTargetsCount * 0.3f + 1) * (isMainSkill ? 1.0f : 0.5f) * (a.mTier + 1) * a.mSkillExpEarn_PerCast_Mult * cUtil.randomFloat(0.9f, 1.1f);
	}

	public static float soulBind_CalcIntBonus(cPlayerData p)
	{
		// Attribute 3 adds 1% per point, clamped to 1..5, and the immortal cheat multiplies the
		// result by 50.
		return Mathf.Clamp(1 + (p.mAttribute_Total[3] / 100.0f), 1, 5) * (cGameSettings.CHEAT_IMMORTAL ? 50.0f : 1.0f);
	}

	public override int calcItemPrice_Weapon(int attackIn_BeforeSpeedModCalc, int rankIn)
	{
		// Example: attack 10 at rank 5 gives (5 + 82.3) * 2.2 = 192.06, which truncates to 192.
		float result = 5 + (attackIn_BeforeSpeedModCalc * 8.23f);
		result = result * (1 + (1.2f * (rankIn / 5.0f)));
		return (int)result;
	}

	public override int calcItemPrice_EquipNonWeapon(int levelIn, int rankIn, int totalBuffsIn)
	{
		float result = 10.0f + levelIn * 1.1f;
		// Items with two or more buffs cost 25% more before the rank scaling.
		if (totalBuffsIn >= 2) result *= 1.25f;
		result = result * (1 + (1.2f * (rankIn / 5.0f)));
		return (int)result;
	}
}
