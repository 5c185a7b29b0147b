/// <summary>
/// Builds the status-effect table: loadDatabase sizes the inherited storage, then fills each public
/// static cStatusData field through crAction or crBuff. crAction makes a ticking effect that runs
/// one cAction per tick (cr kind 0). crBuff makes one that carries an array of cBuff modifiers
/// (kind 1). Both forward to the inherited cr with the status language table and the status
/// resource path. Player-side depletions use percentage actions, while their enemy counterparts use
/// flat amounts. Once every entry exists, loadDatabase publishes the creature level-up status as
/// the DBStatus default, so that step must stay after its creation.
/// </summary>
public class DBStatusTQ : DBStatus
{
    #region Status References

    // Regen Status.
    public static cStatusData
    rRegen_HP_Food,
    rRegen_HP_Medicine,
    rRegen_HP_Magical,
    rRegen_MP_Food,
    rRegen_MP_Magical,
    rRegen_SP_Drink,
    rRegen_SP_Magical;

    // Deplete Status.
    public static cStatusData
    rDeplete_HP_Bleeding_ToPlayer,
    rDeplete_HP_Poison_ToPlayer,
    rDeplete_HP_And_MP_Disease_ToPlayer,
    rDeplete_MP_ManaBurn_ToPlayer,
    rDeplete_SP_Drain_ToPlayer,
    rDeplete_HP_Element_Fire_ToPlayer,
    rDeplete_HP_Element_Ice_ToPlayer,
    rDeplete_HP_Element_Earth_ToPlayer,
    rDeplete_HP_Element_Dark_ToPlayer,
    rDeplete_HP_Element_Light_ToPlayer,
    rDeplete_HP_Bleeding_ToEnemy,
    rDeplete_HP_Poison_ToEnemy,
    rDeplete_HP_And_MP_Disease_ToEnemy,
    rDeplete_HP_Element_Fire_ToEnemy,
    rDeplete_HP_Element_Ice_ToEnemy,
    rDeplete_HP_Element_Earth_ToEnemy,
    rDeplete_HP_Element_Dark_ToEnemy,
    rDeplete_HP_Element_Light_ToEnemy;
    
    // Attack and Defense Status.
    public static cStatusData
    rCombat_Physical_Attack_Bonus,
    rCombat_Physical_Attack_Weakness,
    rCombat_Magical_Attack_Bonus,
    rCombat_Magical_Attack_Weakness,
    rCombat_Physical_Defence_Bonus,
    rCombat_Physical_Defence_Weakness,
    rCombat_Magical_Defence_Bonus,
    rCombat_Magical_Defence_Weakness;

    // Miscellaneous Buffs.
    public static cStatusData 
    rExperience_Bonus,
    rSkillExperience_Bonus,
    rMovementSpeed_Bonus,
    rMovementSpeed_Slowed,
    rMovementSpeed_Frozen,
    rConfusion,
    rLevelUp,
    rChampion,
    rStealth_CanBeNull,
    rCreature_Charm,
    rCreature_Pacified,
    rCreature_LeveledUp,
    rHitFriendlyNPCs,
    rMovementSpeed_Stun;

    #endregion
    /// <summary>
    /// Stores this object in the inherited mInstance field, so the most recently constructed
    /// instance is the one referenced there.
    /// </summary>
    public DBStatusTQ()
    {
        mInstance = this;
    }

    public override void loadDatabase()
    {
        // 47 matches the number of statuses created below: 7 regeneration, 18 depletion, 8 combat
        // and 14 miscellaneous.
        setArraySize(47);
        #region Regeneration and Degeneration.

        // Arguments are ticks, seconds per tick, the per-tick action and whether the effect is
        // beneficial. HP food runs 10 ticks of 1 s at 0.022 each, so 0.22 in total over 10 s.
        // Medicine takes a smaller step for longer, 40 × 0.009 = 0.36 over 40 s. The spell version
        // gives 160 × 0.03 = 4.8 over 160 s.
        crAction(ref rRegen_HP_Food, "sRegenHPFood", 10, 1f, cAction.crModHP_Percent(0.022f, true), true);
        crAction(ref rRegen_HP_Medicine, "sRegenHPMedicine", 40, 1f, cAction.crModHP_Percent(0.009f, true), true);
        crAction(ref rRegen_HP_Magical, "sRegenHPSpell", 160, 1f, cAction.crModHP_Percent(0.03f, true), true);

        crAction(ref rRegen_MP_Food, "sRegenMPFood", 10, 1f, cAction.crModMP_Percent(0.05f), true);
        crAction(ref rRegen_MP_Magical, "sRegenMPSpell", 30, 1f, cAction.crModMP_Percent(0.02f), true);

        crAction(ref rRegen_SP_Drink, "sRegenSPDrink", 5, 1f, cAction.crModSP_Percent(0.05f), true);
        crAction(ref rRegen_SP_Magical, "sRegenSPSpell", 30, 1f, cAction.crModSP_Percent(0.02f), true);

        // Player-side depletions pass negative fractions and a final strengthMult_Max. Bleeding
        // runs 5 ticks of 2 s at -0.05, so -0.25 over 10 s, with strengthMult_Max 3.
        crAction(ref rDeplete_HP_Bleeding_ToPlayer, "sBleeding", 5, 2f, cAction.crModHP_Percent(-0.05f, false), false, 0, 0f, 3f);
        crAction(ref rDeplete_HP_Poison_ToPlayer, "sPoison", 10, 2f, cAction.crModHP_Percent(-0.02f, false), false, 0, 0f, 5f);
        // The MP step of -0.05 is chained as the third argument of the HP action, so each of
        // disease's 10 ticks of 3 s touches both stats.
        crAction(ref rDeplete_HP_And_MP_Disease_ToPlayer, "sDisease", 10, 3f, cAction.crModHP_Percent(-0.03f, false, cAction.crModMP_Percent(-0.05f)), false, 0, 0f, 4f);
        crAction(ref rDeplete_MP_ManaBurn_ToPlayer, "sManaBurn", 3, 0.5f, cAction.crModMP_Percent(-0.02f), false, 0, 0f, 5f);
        crAction(ref rDeplete_SP_Drain_ToPlayer, "sDrain", 6, 0.5f, cAction.crModSP_Percent(-0.1f), false, 0, 0f, 6f);

        // Elemental hits on the player use emission type 1 and 0.02 per tick through the element's
        // own action, 10 ticks of 3 s each.
        crAction(ref rDeplete_HP_Element_Fire_ToPlayer, "sElemHitFire", 10, 3f, cAction.cr_Elemental_Hit_THP_Percent(DBElementTQ.rFire, 0.02f, false), false, 1, 0f, 5f);
        crAction(ref rDeplete_HP_Element_Ice_ToPlayer, "sElemHitIce", 10, 3f, cAction.cr_Elemental_Hit_THP_Percent(DBElementTQ.rIce, 0.02f, false), false, 1, 0f, 5f);
        crAction(ref rDeplete_HP_Element_Earth_ToPlayer, "sElemHitEarth", 10, 3f, cAction.cr_Elemental_Hit_THP_Percent(DBElementTQ.rEarth, 0.02f, false), false, 1, 0f, 5f);
        crAction(ref rDeplete_HP_Element_Dark_ToPlayer, "sElemHitDark", 10, 3f, cAction.cr_Elemental_Hit_THP_Percent(DBElementTQ.rDark, 0.02f, false), false, 1, 0f, 5f);
        crAction(ref rDeplete_HP_Element_Light_ToPlayer, "sElemHitLight", 10, 3f, cAction.cr_Elemental_Hit_THP_Percent(DBElementTQ.rLight, 0.02f, false), false, 1, 0f, 5f);

        // Enemy versions keep the default alpha and a strengthMult_Max of -1, and they share
        // prefab names with the player versions. Bleeding deals 3 × -500 = -1500 over 3 s, and
        // poison deals 15 × -400 = -6000 over 15 s.
        crAction(ref rDeplete_HP_Bleeding_ToEnemy, "sBleeding", 3, 1f, cAction.crModHP(-500, false));
        crAction(ref rDeplete_HP_Poison_ToEnemy, "sPoison", 15, 1f, cAction.crModHP(-400, false));
        // Disease on an enemy changes HP only: 30 ticks of 3 s at -260, so -7800 over 90 s.
        crAction(ref rDeplete_HP_And_MP_Disease_ToEnemy, "sDisease", 30, 3f, cAction.crModHP(-260, false));

        crAction(ref rDeplete_HP_Element_Fire_ToEnemy, "sElemHitFire", 10, 1f, cAction.cr_Elemental_Hit(DBElementTQ.rFire, 50, false), false, 1);
        crAction(ref rDeplete_HP_Element_Ice_ToEnemy, "sElemHitIce", 10, 1f, cAction.cr_Elemental_Hit(DBElementTQ.rIce, 50, false), false, 1);
        crAction(ref rDeplete_HP_Element_Earth_ToEnemy, "sElemHitEarth", 10, 1f, cAction.cr_Elemental_Hit(DBElementTQ.rEarth, 50, false), false, 1);
        crAction(ref rDeplete_HP_Element_Dark_ToEnemy, "sElemHitDark", 10, 1f, cAction.cr_Elemental_Hit(DBElementTQ.rDark, 50, false), false, 1);
        crAction(ref rDeplete_HP_Element_Light_ToEnemy, "sElemHitLight", 10, 1f, cAction.cr_Elemental_Hit(DBElementTQ.rLight, 50, false), false, 1);

        #endregion
        #region S.P.E.C.I.A.L. (Tailoring to an RPG)

        #region Attack and Defence.

        // After the buff array, the arguments are ticks, seconds per tick, beneficial, emission
        // type, alpha mod, max misc value, max particles, permanent and strengthMult_Max. The
        // physical attack bonus lasts 120 × 1 s, and its weakness lasts 40 s with strengthMult_Max
        // 2.
        crBuff(ref rCombat_Physical_Attack_Bonus, "sPhysicalAttackUp", new cBuff[] { cBuff.crElementMultAttack(DBElementTQ.rPhysical, 1f) }, 120, 1f, true, 0, 0f, 10f, 1, false);
        crBuff(ref rCombat_Physical_Attack_Weakness, "sPhysicalAttackDown", new cBuff[] { cBuff.crElementMultAttack(DBElementTQ.rPhysical, -1f) }, 40, 1f, false, 0, 0f, 5f, 1, false, 2f);

        crBuff(ref rCombat_Magical_Attack_Bonus, "sMagicalAttackUp", new cBuff[] { cBuff.crSpellAttackUp(0.7f) }, 120, 1f, true, 0, 0f, 10f, 1, false, 5f);
        // Set after crBuff because the object only exists once cr has filled the ref; it turns off
        // the build's spell multiplier for this buff alone.
        rCombat_Magical_Attack_Bonus.mUseSpellMultFromBuild = false;
        crBuff(ref rCombat_Magical_Attack_Weakness, "sMagicalAttackDown", new cBuff[] { cBuff.crSpellAttackUp(-0.5f) }, 40, 1f, false, 0, 0f, 5f, 1, false, 2f);

        // The defence buffs and weaknesses use emission type 1, unlike the attack ones.
        crBuff(ref rCombat_Physical_Defence_Bonus, "sPhysicalDefenceUp", new cBuff[] { cBuff.crElementMultDefence(DBElementTQ.rPhysical, 1f) }, 120, 1f, true, 1, 0f, 10f, 1, false, 20f);
        crBuff(ref rCombat_Physical_Defence_Weakness, "sPhysicalDefenceDown", new cBuff[] { cBuff.crElementMultDefence(DBElementTQ.rPhysical, -1f) }, 120, 1f, false, 1, 0f, 10f, 1, false, 5f);

        crBuff(ref rCombat_Magical_Defence_Bonus, "sMagicalDefenceUp", new cBuff[] { cBuff.crElementMultDefence(DBElementTQ.rMagical, 1f) }, 120, 1f, true, 1, 0f, 10f, 1, false, 20f);
        crBuff(ref rCombat_Magical_Defence_Weakness, "sMagicalDefenceDown", new cBuff[] { cBuff.crElementMultDefence(DBElementTQ.rMagical, -1f) }, 120, 1f, false, 1, 0f, 10f, 1, false, 5f);

        #region Special

        crBuff(ref rExperience_Bonus, "sExperience", new cBuff[] { cBuff.crEXPBoost(0.1f) }, 300, 1f, true, 1, 0f, 10f, 1, false);
        crBuff(ref rSkillExperience_Bonus, "sExperienceSkill", new cBuff[] { cBuff.crSkillEXPBoost(0.1f) }, 300, 1f, true, 1, 0f, 10f, 1, false);

        crBuff(ref rMovementSpeed_Bonus, "sMovementSpeedBonus", new cBuff[] { cBuff.crMovementSpeed(0.2f) }, 30, 1f, true, 0);
        // Slow and frozen are single ticks of 0.3 s and 0.5 s. Frozen removes 0.93 of movement
        // speed against 0.45 for slow.
        crBuff(ref rMovementSpeed_Slowed, "sMovementSpeedSlow", new cBuff[]{ cBuff.crMovementSpeed(-0.45f) }, 1, 0.3f, false, 0, 0f, 10f, 1, false, 5f);
        crBuff(ref rMovementSpeed_Frozen, "sMovementSpeedFrozen", new cBuff[]{ cBuff.crMovementSpeed(-0.93f) }, 1, 0.5f, false, 0, 0f, 10f, 1, false, 5f);
        crBuff(ref rConfusion, "sConfusion", new cBuff[] { cBuff.crConfusion() }, 5, 1f, false, 0, 0f, 10f, 1, false, 5f);

        // Level-up and champion carry the same four buffs and differ only in length, 30 s against
        // 60 s.
        crBuff(ref rLevelUp, "sLevelUp", new cBuff[] { cBuff.crElementMultAttack(DBElementTQ.rPhysical, 0.2f), cBuff.crElementMultDefence(DBElementTQ.rMagical, 0.2f), cBuff.crElementModDefence(DBElementTQ.rPhysical, 0.25f), cBuff.crElementModDefence(DBElementTQ.rMagical, 0.25f) }, 30, 1f, true, 0);
        crBuff(ref rChampion, "sChampion", new cBuff[] { cBuff.crElementMultAttack(DBElementTQ.rPhysical, 0.2f), cBuff.crElementMultDefence(DBElementTQ.rMagical, 0.2f), cBuff.crElementModDefence(DBElementTQ.rPhysical, 0.25f), cBuff.crElementModDefence(DBElementTQ.rMagical, 0.25f) }, 60, 1f, true, 0);

        // Stealth passes -0.7 as the alpha mod and is marked permanent.
        crBuff(ref rStealth_CanBeNull, "sStealth", new cBuff[]{ cBuff.crStealth(0.9f) }, 120, 1f, true, 0, -0.7f, 10f, 1, true);

        #region Monster Rearing.

        // Charm has no buff array; it uses emission type 2, a max misc value of 20 and up to 5
        // particles. Pacified also passes null buffs.
        crBuff(ref rCreature_Charm, "sCreatureCharm", null, 45, 1f, true, 2, 0f, 20f, 5, false);
        crBuff(ref rCreature_Pacified, "sCreaturePacified", null, 60, 1f, true, 0);
        // A single 4 s tick with an HP percent action of 1. It is assigned below as the default
        // creature level-up status.
        crAction(ref rCreature_LeveledUp, "sCreatureLeveledUp", 1, 4f, cAction.crModHP_Percent(1f, true), true);

        #endregion
        #region Necromancy.

        // Built with the cBuff constructor rather than a named factory, and marked permanent like
        // stealth.
        crBuff(ref rHitFriendlyNPCs, "sHitFriendlyNPCs", new cBuff[] { new cBuff(17, 1f, 0) }, 60, 1f, false, 0, 0f, 10f, 1, true);

        #endregion

        // Stun reuses the slow prefab name, with a movement change of -20.95 over 5 ticks of 1 s
        // and a max misc value of 15.
        crBuff(ref rMovementSpeed_Stun, "sMovementSpeedSlow", new cBuff[]{ cBuff.crMovementSpeed(-20.95f) }, 5, 1f, false, 0, 0f, 15f, 1, false, 5f);

        #endregion

        #endregion

        #endregion

        // Must run after rCreature_LeveledUp is created above, or the default would be null.
        DBStatus.mStatusDataDefault_CreatureLeveledUp = rCreature_LeveledUp;

        cUtil.log("Database status TQ loaded! Total=" + mTotal);
    }

    /// <summary>
    /// Creates a kind-0 status in which the single cAction runs per tick and the buff slot is null.
    /// It fixes the max misc value at 10, one particle and not permanent, so only crBuff can vary
    /// those. strengthMult_Max is -1 when not given.
    /// </summary>
    public void crAction(ref cStatusData skillIn, string prefabNameIn, int numberOfTicksIn = 5, float tickDurationIn = 1f, cAction actionPerTickIn = null, bool isBeneficialIn = false, byte emissionTypeIn = 0
    , float entityAlphaMod = 0f, float strengthMult_Max  = -1f)
    {
        cr(ref skillIn, cLanguage.STATUS_LANGUAGE, 0, numberOfTicksIn, tickDurationIn, actionPerTickIn, null, isBeneficialIn, cSpawnManager.RESOURCEPATH_STATUS, prefabNameIn, emissionTypeIn
        , entityAlphaMod, 10f, 1, false, strengthMult_Max);
    }
    /// <summary>
    /// Creates a kind-1 status holding buffsIn with no per-tick action. buffsIn may be null, as the
    /// charm and pacified entries pass. Every display option is forwarded to cr unchanged.
    /// </summary>
    public void crBuff(ref cStatusData skillIn, string prefabNameIn, cBuff[] buffsIn, int numberOfTicksIn = 5, float tickDurationIn = 1f, bool isBeneficialIn = false
    , byte emissionTypeIn = 0, float entityAlphaMod = 0f, float maxMiscValue = 10f, int maxParticles = 1, bool isPermanent = false, float strengthMult_Max  = -1f)
    {
        cr(ref skillIn, cLanguage.STATUS_LANGUAGE, 1, numberOfTicksIn, tickDurationIn, null, buffsIn, isBeneficialIn, cSpawnManager.RESOURCEPATH_STATUS, prefabNameIn, emissionTypeIn, entityAlphaMod
        , maxMiscValue, maxParticles, isPermanent, strengthMult_Max);
    }
}
