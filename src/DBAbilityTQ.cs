/*
 * Builds the game's ability catalogue at load time. loadDatabase creates seven categories, then
 * fills 118 static cAbilityData records tier by tier through five builder methods, each of which
 * ends in the base DBAbility.cr. Three instance fields act as a cursor that every builder call
 * reads: the current category, the primary skill and the extra skill. Each block therefore sets
 * them before creating its abilities. The builders also carry the last non-null description
 * forward to later tiers and add each coin cost into a static running total that is logged at the
 * end. Finished records are gathered into category pages and into three AI spell lists.
 */
using System;
using UnityEngine;

/// <summary>
/// The constructor registers the instance as DBAbility.mInstance, and loadDatabase is the override
/// that fills the records. The method reads DBSkillTQ, DBStatusTQ, DBProjectileTQ and cAudioSFXTQ
/// members and passes them straight into records. Those members must be set before it runs; for
/// example, indexing a projectile's mData throws if that projectile is still null.
/// </summary>
public class DBAbilityTQ : DBAbility
{
    /// <summary>
    /// Runs straight through with no branching. Each block sets the category and the skill cursor,
    /// creates one or more tier chains, then registers a page. Running it again calls every builder
    /// a second time, so the static coin counter keeps growing and every record field is passed to
    /// DBAbility.cr again.
    /// </summary>
    public override void loadDatabase()
    {
        // Runs before every crCategory and cr call below. When adding entries, note that this
        // method creates seven categories and 118 ability records.
        DBAbility.setArraySize(132, 7);
        // Each category field starts null and is passed by ref so crCategory can fill it. All
        // seven are created here, before any block reads them, because every builder copies
        // mCurrentCategory into the record it makes.
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Passive, "Passive");
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Physical, "Physical");
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Rogue, "Rogue");
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Spells_Generic, "Generic Spells");
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Spells_Restorative, "Restoration Spells");
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Spells_Destructive, "Destruction Spells");
        DBAbility.crCategory(ref DBAbilityTQ.mCategory_Spells_Creature, "Creature Spells");
        // Default targeting object. It is passed to the self-buffs, the physical attacks, the area
        // spells and most other abilities in this method. The same object is passed to every one
        // of them; none gets its own copy here.
        cAbilityTargetingData cAbilityTargetingData = new cAbilityTargetingData(true, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f);
        // Targeting used only by the whole-party creature spells (Heal Party, Regen Party, Vicious
        // Party, Tough Party). Compared with the default it flips the first four flags, uses a
        // zero float, and passes -1 as the sixth argument and 1 as the thirteenth.
        cAbilityTargetingData cAbilityTargetingData2 = new cAbilityTargetingData(false, false, true, true, false, -1, 1, 0f, true, false, null, false, 1, 2.8f);
        // Targeting used only by the single-target creature spells Heal Friend and Regen Friend.
        // It keeps the default's sixth argument of 1 and its float of 0.16, but sets the third,
        // fourth and fifth flags instead of the first two.
        cAbilityTargetingData cAbilityTargetingData3 = new cAbilityTargetingData(false, false, true, true, true, 1, 1, 0.16f, true, false, null, false, 0, 2.8f);
        cAbilityTargetingData cAbilityTargetingData4 = new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f);
        // Built like cAbilityTargetingData4, but with a zero float and the poison status attached.
        // Only the three Poison Shard tiers use it.
        cAbilityTargetingData cAbilityTargetingData5 = new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0f, true, false, DBStatusTQ.rDeplete_HP_Poison_ToEnemy, false, 0, 2.8f);
        // Clears both skill slots before the first block. As a result, Life Force and Warrior are
        // created with no primary or extra skill.
        this.mCurrentSkillData = null;
        this.mCurrentSkillData_Extra = null;
        // Every record from here on is stamped with the Passive category until the Physical block
        // reassigns the cursor.
        this.mCurrentCategory = DBAbilityTQ.mCategory_Passive;
        // Starts a new chain. mCurr is assigned straight from the builder rather than through
        // addChild, so this record is the root at tier 0. Each later tier calls addChild on
        // whatever the previous addChild returned and stores that back in mCurr. The tier
        // argument, 0 to 3, follows the position in the chain.
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mFortifyHealth1, 1, 1, null, 0.05f, "Life Force", "ab_FortifyHealth_0", "Permanently increase maximum health.", 0);
        // Passing null as the description reuses the last non-null one, so Life Force II to IV all
        // get the tier-0 text. The level lock is handed to the builder, which wraps it together
        // with the coin cost. This tier costs 3 coins and needs player level 5; later tiers need
        // level 10 and then 20.
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mFortifyHealth2, 1, 3, cLock.cr_PlayerLevel(5, null, null, null, null), 0.08f, "Life Force II", "ab_FortifyHealth_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mFortifyHealth3, 1, 5, cLock.cr_PlayerLevel(10, null, null, null, null), 0.13f, "Life Force III", "ab_FortifyHealth_2", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(3, ref DBAbilityTQ.mFortifyHealth4, 1, 6, cLock.cr_PlayerLevel(20, null, null, null, null), 0.2f, "Life Force IV", "ab_FortifyHealth_3", null, 0));
        // Assigning mCurr directly begins a separate chain and drops the Life Force tail. The new
        // description also replaces the text carried forward from Life Force.
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mFortifyStrength1, 2, 1, null, 0.07f, "Warrior", "ab_FortifyStrength_0", "Permanently increase physical attack power.", 0);
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mFortifyStrength2, 2, 2, cLock.cr_PlayerLevel(10, null, null, null, null), 0.12f, "Warrior II", "ab_FortifyStrength_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mFortifyStrength3, 2, 5, cLock.cr_PlayerLevel(20, null, null, null, null), 0.15f, "Warrior III", "ab_FortifyStrength_2", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(3, ref DBAbilityTQ.mFortifyStrength4, 2, 6, cLock.cr_PlayerLevel(30, null, null, null, null), 0.2f, "Warrior IV", "ab_FortifyStrength_3", null, 0));
        // Only the Fortitude chain is created with rDefensivePhysical as its primary skill.
        // Builders read the cursor at call time, so resetting it right after the chain keeps
        // Swiftness from picking it up.
        this.mCurrentSkillData = DBSkillTQ.rDefensivePhysical;
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mFortifyDefence1, 3, 1, null, 0.05f, "Fortitude", "ab_FortifyDefence_0", "Permanently increase physical defence.", 0);
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mFortifyDefence2, 3, 2, cLock.cr_PlayerLevel(10, null, null, null, null), 0.07f, "Fortitude II", "ab_FortifyDefence_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mFortifyDefence3, 3, 5, cLock.cr_PlayerLevel(20, null, null, null, null), 0.1f, "Fortitude III", "ab_FortifyDefence_2", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(3, ref DBAbilityTQ.mFortifyDefence4, 3, 6, cLock.cr_PlayerLevel(30, null, null, null, null), 0.14f, "Fortitude IV", "ab_FortifyDefence_3", null, 0));
        this.mCurrentSkillData = null;
        // Swiftness gates every tier on a DEX threshold (15, 25, 40, 70) instead of player level.
        // Even tier 0 has a lock besides its 3-coin cost.
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mMovementSpeed1, 4, 3, cLock.cr_Attribute_DEX(15, null), 0.03f, "Swiftness", "ab_MovementSpeed_0", "Permanently increase movement speed.", 0);
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mMovementSpeed2, 4, 4, cLock.cr_Attribute_DEX(25, null), 0.05f, "Swiftness II", "ab_MovementSpeed_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mMovementSpeed3, 4, 5, cLock.cr_Attribute_DEX(40, null), 0.07f, "Swiftness III", "ab_MovementSpeed_2", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(3, ref DBAbilityTQ.mMovementSpeed4, 4, 6, cLock.cr_Attribute_DEX(70, null), 0.1f, "Swiftness IV", "ab_MovementSpeed_3", null, 0));
        // Pages are built only after the records. Because cr receives each field by ref, the array
        // holds whatever each field contains once its cr call has run. Entries follow the chains,
        // lowest tier first.
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mFortifyHealth1,
            DBAbilityTQ.mFortifyHealth2,
            DBAbilityTQ.mFortifyHealth3,
            DBAbilityTQ.mFortifyHealth4,
            DBAbilityTQ.mFortifyStrength1,
            DBAbilityTQ.mFortifyStrength2,
            DBAbilityTQ.mFortifyStrength3,
            DBAbilityTQ.mFortifyStrength4,
            DBAbilityTQ.mFortifyDefence1,
            DBAbilityTQ.mFortifyDefence2,
            DBAbilityTQ.mFortifyDefence3,
            DBAbilityTQ.mFortifyDefence4,
            DBAbilityTQ.mMovementSpeed1,
            DBAbilityTQ.mMovementSpeed2,
            DBAbilityTQ.mMovementSpeed3,
            DBAbilityTQ.mMovementSpeed4
        });
        // Each creature passive chain sets its own primary skill. Creature Speak is recorded and
        // locked against rMonster_Capturing, and Creature Raising against rMonster_Rearing. Each
        // tier needs a higher level of that same skill: 7, 15 and 30.
        this.mCurrentSkillData = DBSkillTQ.rMonster_Capturing;
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mCreatureSpeak1, 5, 1, cLock.cr_SkillReq(DBSkillTQ.rMonster_Capturing, 7, null), 0.12f, "Creature Speak", "ab_CreatureSpeak_0", "Permanently increase the effectiveness of bait and overall chance of capturing creatures.", 0);
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mCreatureSpeak2, 5, 2, cLock.cr_SkillReq(DBSkillTQ.rMonster_Capturing, 15, null), 0.27f, "Creature Speak II", "ab_CreatureSpeak_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mCreatureSpeak3, 5, 3, cLock.cr_SkillReq(DBSkillTQ.rMonster_Capturing, 30, null), 0.35f, "Creature Speak III", "ab_CreatureSpeak_2", null, 0));
        this.mCurrentSkillData = DBSkillTQ.rMonster_Rearing;
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mCreatureRaising1, 6, 2, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 7, null), 0.2f, "Creature Raising", "ab_CreatureRaising_0", "Permanently increase amount of experience creatures gain, and improves morphing bonus.", 0);
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mCreatureRaising2, 6, 3, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 15, null), 0.4f, "Creature Raising II", "ab_CreatureRaising_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mCreatureRaising3, 6, 5, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 30, null), 0.7f, "Creature Raising III", "ab_CreatureRaising_2", null, 0));
        this.mCurrentSkillData = null;
        // Craftsmanship has no extra lock at any tier, so only its coin cost (3, 5, 8, 15) gates
        // it. The reset just above means it is created with a null skill.
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mCraftmanship1, 7, 3, null, 0.2f, "Craftsmanship", "ab_Craftmanship_0", "Permanently increase all crafting skills.", 0);
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(1, ref DBAbilityTQ.mCraftmanship2, 7, 5, null, 0.34f, "Craftsmanship II", "ab_Craftmanship_1", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(2, ref DBAbilityTQ.mCraftmanship3, 7, 8, null, 0.5f, "Craftsmanship III", "ab_Craftmanship_2", null, 0));
        this.mCurr = this.mCurr.addChild(this.crPassiveStat(3, ref DBAbilityTQ.mCraftmanship4, 7, 15, null, 0.75f, "Craftsmanship IV", "ab_Craftmanship_3", null, 0));
        // A single-tier entry with no chain: potency 1 and a cost of 6 coins. It is stored in
        // mCurr, but the next block assigns mCurr afresh before reading it.
        this.mCurr = this.crPassiveStat(0, ref DBAbilityTQ.mAutoIdentifyItem, 8, 6, null, 1f, "Auto Identify", "ab_AutoIdentifyItems", "Automatically identify unique items.", 0);
        // Second page of the Passive category. It goes to the same category object as the first
        // page because mCurrentCategory did not change in between.
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mCreatureSpeak1,
            DBAbilityTQ.mCreatureSpeak2,
            DBAbilityTQ.mCreatureSpeak3,
            DBAbilityTQ.mCreatureRaising1,
            DBAbilityTQ.mCreatureRaising2,
            DBAbilityTQ.mCreatureRaising3,
            DBAbilityTQ.mCraftmanship1,
            DBAbilityTQ.mCraftmanship2,
            DBAbilityTQ.mCraftmanship3,
            DBAbilityTQ.mCraftmanship4,
            DBAbilityTQ.mAutoIdentifyItem
        });
        // Switching category also clears the extra skill, so no Physical record inherits one.
        // Every Physical chain is then created with rMelee as its primary skill.
        this.mCurrentSkillData = DBSkillTQ.rMelee;
        this.mCurrentSkillData_Extra = null;
        this.mCurrentCategory = DBAbilityTQ.mCategory_Physical;
        // The non-spell builders take the cost as stamina, not mana. Mighty Strength's tiers have
        // cooldown 10 each, stamina 50, 100 and 150, and potency 0.2, 0.5 and 0.85.
        // onUse_RemoveStealth is false at every tier.
        this.mCurr = this.crNonSpellStatus(0, cAudioSFXTQ.sAbility_MightyStrength, ref DBAbilityTQ.mMightyStrength1, 3, cLock.cr_SkillReq(DBSkillTQ.rMelee, 10, null), cAbilityTargetingData, DBStatusTQ.rCombat_Physical_Attack_Bonus, 0.2f, "Mighty Strength", "ab_MightyStrength_0", "Increase physical attack power for a period of time.", 10f, 50f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crNonSpellStatus(1, cAudioSFXTQ.sAbility_MightyStrength, ref DBAbilityTQ.mMightyStrength2, 4, cLock.cr_SkillReq(DBSkillTQ.rMelee, 20, null), cAbilityTargetingData, DBStatusTQ.rCombat_Physical_Attack_Bonus, 0.5f, "Mighty Strength II", "ab_MightyStrength_1", null, 10f, 100f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crNonSpellStatus(2, cAudioSFXTQ.sAbility_MightyStrength, ref DBAbilityTQ.mMightyStrength3, 4, cLock.cr_SkillReq(DBSkillTQ.rMelee, 30, null), cAbilityTargetingData, DBStatusTQ.rCombat_Physical_Attack_Bonus, 0.85f, "Mighty Strength III", "ab_MightyStrength_2", null, 10f, 150f, 0, false, true));
        // The records are built with rMelee as primary skill, left over from the cursor, while
        // their locks test rDefensivePhysical at 10, 20 and 30. Tier costs run cooldown 10, 15, 20
        // with stamina 10, 20, 30.
        this.mCurr = this.crNonSpellStatus(0, cAudioSFXTQ.sAbility_BurlyDefence, ref DBAbilityTQ.mDesperateDefence1, 3, cLock.cr_SkillReq(DBSkillTQ.rDefensivePhysical, 10, null), cAbilityTargetingData, DBStatusTQ.rCombat_Physical_Defence_Bonus, 0.2f, "Burly Defence", "ab_BurlyDefence_0", "Increase physical defence for a period of time.", 10f, 10f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crNonSpellStatus(1, cAudioSFXTQ.sAbility_BurlyDefence, ref DBAbilityTQ.mDesperateDefence2, 3, cLock.cr_SkillReq(DBSkillTQ.rDefensivePhysical, 20, null), cAbilityTargetingData, DBStatusTQ.rCombat_Physical_Defence_Bonus, 0.5f, "Burly Defence II", "ab_BurlyDefence_1", null, 15f, 20f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crNonSpellStatus(2, cAudioSFXTQ.sAbility_BurlyDefence, ref DBAbilityTQ.mDesperateDefence3, 3, cLock.cr_SkillReq(DBSkillTQ.rDefensivePhysical, 30, null), cAbilityTargetingData, DBStatusTQ.rCombat_Physical_Defence_Bonus, 0.85f, "Burly Defence III", "ab_BurlyDefence_2", null, 20f, 30f, 0, false, true));
        // Weapon Burst passes no projectile; instead it passes a scripted-attack number that rises
        // with the tier (1, 2, 3). Its lock nests a melee skill requirement inside a player-level
        // requirement, so tier 0 needs level 10 and melee 10. onUse_RemoveStealth is true here,
        // unlike the buffs above.
        this.mCurr = this.crNonSpellAttack(0, ref DBAbilityTQ.mPowerThrow1, 4, cLock.cr_PlayerLevel(10, null, cLock.cr_SkillReq(DBSkillTQ.rMelee, 10, null), null, null), cAbilityTargetingData, null, 0.2f, "Weapon Burst", "ab_PowerThrow_0", "Cause devastating damage from a special burst of power. Varies depending on your weapon.", 8f, 150f, 1, true, true);
        this.mCurr = this.mCurr.addChild(this.crNonSpellAttack(1, ref DBAbilityTQ.mPowerThrow2, 6, cLock.cr_PlayerLevel(20, null, cLock.cr_SkillReq(DBSkillTQ.rMelee, 20, null), null, null), cAbilityTargetingData, null, 0.5f, "Weapon Burst II", "ab_PowerThrow_1", null, 13f, 240f, 2, true, true));
        this.mCurr = this.mCurr.addChild(this.crNonSpellAttack(2, ref DBAbilityTQ.mPowerThrow3, 9, cLock.cr_PlayerLevel(30, null, cLock.cr_SkillReq(DBSkillTQ.rMelee, 30, null), null, null), cAbilityTargetingData, null, 0.85f, "Weapon Burst III", "ab_PowerThrow_2", null, 20f, 500f, 3, true, true));
        // Stun Wave takes its tier's entry from the StunWave projectile's mData array, at index 0
        // to 2. That array therefore needs at least three entries when this runs, or the indexing
        // throws.
        this.mCurr = this.crNonSpellAttack(0, ref DBAbilityTQ.mAOEStun1, 2, cLock.cr_SkillReq(DBSkillTQ.rMelee, 6, null), cAbilityTargetingData, DBProjectileTQ.mAbility_StunWave.mData[0], 0.2f, "Stun Wave", "ab_Stun_0", "Send out a shockwave that can stun nearby enemies.", 5f, 100f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crNonSpellAttack(1, ref DBAbilityTQ.mAOEStun2, 3, cLock.cr_SkillReq(DBSkillTQ.rMelee, 10, null), cAbilityTargetingData, DBProjectileTQ.mAbility_StunWave.mData[1], 0.5f, "Stun Wave II", "ab_Stun_1", null, 10f, 150f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crNonSpellAttack(2, ref DBAbilityTQ.mAOEStun3, 4, cLock.cr_SkillReq(DBSkillTQ.rMelee, 18, null), cAbilityTargetingData, DBProjectileTQ.mAbility_StunWave.mData[2], 0.85f, "Stun Wave III", "ab_Stun_2", null, 15f, 200f, 0, true, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mMightyStrength1,
            DBAbilityTQ.mMightyStrength2,
            DBAbilityTQ.mMightyStrength3,
            DBAbilityTQ.mDesperateDefence1,
            DBAbilityTQ.mDesperateDefence2,
            DBAbilityTQ.mDesperateDefence3,
            DBAbilityTQ.mPowerThrow1,
            DBAbilityTQ.mPowerThrow2,
            DBAbilityTQ.mPowerThrow3,
            DBAbilityTQ.mAOEStun1,
            DBAbilityTQ.mAOEStun2,
            DBAbilityTQ.mAOEStun3
        });
        // Stealth tiers pass false for both onUse_RemoveStealth and mount_CanBeUsedOnMount, which
        // no other ability here does. They gate each tier on DEX 30, 50 and 80, with stamina 50,
        // 100 and 200.
        this.mCurrentSkillData = DBSkillTQ.rStealth;
        this.mCurrentSkillData_Extra = null;
        this.mCurrentCategory = DBAbilityTQ.mCategory_Rogue;
        this.mCurr = this.crNonSpellStatus(0, cAudioSFXTQ.mAbility_Stealth, ref DBAbilityTQ.mStealth1, 5, cLock.cr_Attribute_DEX(30, null), cAbilityTargetingData, DBStatusTQ.rStealth_CanBeNull, 0.2f, "Shadow Hide", "ab_Stealth_0", "Hide yourself in the shadows to sneak around enemies. You can also perform a sneak attack.", 10f, 50f, 0, false, false);
        this.mCurr = this.mCurr.addChild(this.crNonSpellStatus(1, cAudioSFXTQ.mAbility_Stealth, ref DBAbilityTQ.mStealth2, 7, cLock.cr_Attribute_DEX(50, null), cAbilityTargetingData, DBStatusTQ.rStealth_CanBeNull, 0.5f, "Shadow Hide II", "ab_Stealth_1", null, 15f, 100f, 0, false, false));
        this.mCurr = this.mCurr.addChild(this.crNonSpellStatus(2, cAudioSFXTQ.mAbility_Stealth, ref DBAbilityTQ.mStealth3, 10, cLock.cr_Attribute_DEX(80, null), cAbilityTargetingData, DBStatusTQ.rStealth_CanBeNull, 0.85f, "Shadow Hide III", "ab_Stealth_2", null, 20f, 200f, 0, false, false));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mStealth1,
            DBAbilityTQ.mStealth2,
            DBAbilityTQ.mStealth3
        });
        // Magic Power is recorded under rMagicDestruction. Magic Shield switches the primary skill
        // to rDefensiveMagical just before its chain, so each chain's record skill matches the
        // skill its lock tests.
        this.mCurrentSkillData = DBSkillTQ.rMagicDestruction;
        this.mCurrentSkillData_Extra = null;
        this.mCurrentCategory = DBAbilityTQ.mCategory_Spells_Generic;
        // crSpellStatus takes mana where the non-spell builders take stamina. This tier has
        // cooldown 10, mana 100 and potency 0.5, and potency reaches 1.3 at tier III.
        this.mCurr = this.crSpellStatus(0, cAudioSFXTQ.mAbility_MaicPower, ref DBAbilityTQ.mMagicAttackBuff1, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 10, null), cAbilityTargetingData, DBStatusTQ.rCombat_Magical_Attack_Bonus, 0.5f, "Magic Power", "ab_MagicAttackBuff_0", "Increase magical attack power for a period of time.", 10f, 100f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(1, cAudioSFXTQ.mAbility_MaicPower, ref DBAbilityTQ.mMagicAttackBuff2, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 20, null), cAbilityTargetingData, DBStatusTQ.rCombat_Magical_Attack_Bonus, 0.9f, "Magic Power II", "ab_MagicAttackBuff_1", null, 10f, 160f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(2, cAudioSFXTQ.mAbility_MaicPower, ref DBAbilityTQ.mMagicAttackBuff3, 6, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 40, null), cAbilityTargetingData, DBStatusTQ.rCombat_Magical_Attack_Bonus, 1.3f, "Magic Power III", "ab_MagicAttackBuff_2", null, 10f, 350f, 0, false, true));
        this.mCurrentSkillData = DBSkillTQ.rDefensiveMagical;
        this.mCurr = this.crSpellStatus(0, cAudioSFXTQ.mAbility_MagicDefence, ref DBAbilityTQ.mMagicDefenceBuff1, 2, cLock.cr_SkillReq(DBSkillTQ.rDefensiveMagical, 10, null), cAbilityTargetingData, DBStatusTQ.rCombat_Magical_Defence_Bonus, 0.4f, "Magic Shield", "ab_MagicDefenceBuff_0", "Increase magical defence for a period of time.", 30f, 150f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(1, cAudioSFXTQ.mAbility_MagicDefence, ref DBAbilityTQ.mMagicDefenceBuff2, 3, cLock.cr_SkillReq(DBSkillTQ.rDefensiveMagical, 20, null), cAbilityTargetingData, DBStatusTQ.rCombat_Magical_Defence_Bonus, 0.65f, "Magic Shield II", "ab_MagicDefenceBuff_1", null, 45f, 320f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(2, cAudioSFXTQ.mAbility_MagicDefence, ref DBAbilityTQ.mMagicDefenceBuff3, 3, cLock.cr_SkillReq(DBSkillTQ.rDefensiveMagical, 30, null), cAbilityTargetingData, DBStatusTQ.rCombat_Magical_Defence_Bonus, 1f, "Magic Shield III", "ab_MagicDefenceBuff_2", null, 60f, 600f, 0, false, true));
        // Both skill slots are cleared, so Slow Time and Call Mount are created with no skill at
        // all.
        this.mCurrentSkillData = null;
        this.mCurrentSkillData_Extra = null;
        // crAction carries a cAction instead of a status or projectile and always sends potency 1.
        // Both cost slots are given explicitly: cooldown 60, mana 400, stamina 0. The lock nests
        // WIS 25 inside player level 15, and the slow-motion arguments change at every tier.
        this.mCurr = this.crAction(0, ref DBAbilityTQ.mTimeSlow1, 4, cLock.cr_PlayerLevel(15, null, cLock.cr_Attribute_WIS(25, null), null, null), cAbilityTargetingData, cAction.crSlowMo(0.3f, 0.6f, 2.5f, null), "Slow Time", "ab_TimeSlow_0", "Slow down enemies whilst you manipulate the boundaries of time.", 60f, 400f, 0f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crAction(1, ref DBAbilityTQ.mTimeSlow2, 4, cLock.cr_PlayerLevel(30, null, cLock.cr_Attribute_WIS(50, null), null, null), cAbilityTargetingData, cAction.crSlowMo(0.2f, 0.75f, 3.3f, null), "Slow Time II", "ab_TimeSlow_1", null, 80f, 700f, 0f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crAction(2, ref DBAbilityTQ.mTimeSlow3, 8, cLock.cr_PlayerLevel(50, null, cLock.cr_Attribute_WIS(70, null), null, null), cAbilityTargetingData, cAction.crSlowMo(0.1f, 0.87f, 4.6f, null), "Slow Time III", "ab_TimeSlow_2", null, 110f, 1200f, 0f, 0, false, true));
        // Call Mount has no lock beyond its 3-coin cost, no projectile and zero mana, and uses
        // scripted-attack number 22. It stays in the Generic category.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCallMount, 3, null, cAbilityTargetingData, null, 1f, "Call Mount", "ab_CallMount", "Summon your mount to appear next to you.", 10f, 0f, 22, true, true);
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mMagicAttackBuff1,
            DBAbilityTQ.mMagicAttackBuff2,
            DBAbilityTQ.mMagicAttackBuff3,
            DBAbilityTQ.mMagicDefenceBuff1,
            DBAbilityTQ.mMagicDefenceBuff2,
            DBAbilityTQ.mMagicDefenceBuff3,
            DBAbilityTQ.mTimeSlow1,
            DBAbilityTQ.mTimeSlow2,
            DBAbilityTQ.mTimeSlow3,
            DBAbilityTQ.mCallMount
        });
        // The whole Restoration block is created with rMagicRestoration as its primary skill and
        // no extra skill. That is the value isAbilityRestorativeSpell compares against.
        this.mCurrentSkillData = DBSkillTQ.rMagicRestoration;
        this.mCurrentSkillData_Extra = null;
        this.mCurrentCategory = DBAbilityTQ.mCategory_Spells_Restorative;
        // Heal builds its effect with cAction.crModHP_AmountAndPercent; amount and percent grow
        // per tier (50 and 0.3, then 360 and 0.43, then 700 and 0.6). Tiers II and III nest a
        // Restoration skill lock inside the WIS lock. The description is joined with coloured text
        // before being carried forward.
        this.mCurr = this.crAction(0, ref DBAbilityTQ.mHealthBoost1, 3, cLock.cr_Attribute_WIS(25, null), cAbilityTargetingData, cAction.crModHP_AmountAndPercent(50f, 0.3f, true, null), "Heal", "ab_Heal_0", "Recover " + cTextCol.green("HP") + " for yourself immediately.", 2f, 100f, 0f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crAction(1, ref DBAbilityTQ.mHealthBoost2, 5, cLock.cr_Attribute_WIS(40, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 12, null)), cAbilityTargetingData, cAction.crModHP_AmountAndPercent(360f, 0.43f, true, null), "Heal II", "ab_Heal_1", null, 3f, 340f, 0f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crAction(2, ref DBAbilityTQ.mHealthBoost3, 9, cLock.cr_Attribute_WIS(60, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 40, null)), cAbilityTargetingData, cAction.crModHP_AmountAndPercent(700f, 0.6f, true, null), "Heal III", "ab_Heal_2", null, 4f, 700f, 0f, 0, false, true));
        // Regen goes back to a status builder with rRegen_HP_Magical at every tier. Only potency,
        // cooldown and mana change: 0.2/10/120, 0.5/15/220 and 0.85/20/520.
        this.mCurr = this.crSpellStatus(0, cAudioSFXTQ.sProj_Spell_Regen, ref DBAbilityTQ.mHealthRegen1, 2, cLock.cr_Attribute_WIS(15, null), cAbilityTargetingData, DBStatusTQ.rRegen_HP_Magical, 0.2f, "Regen", "ab_Regen_0", "Recover a small amount of " + cTextCol.green("HP") + " for yourself incrementally over time.", 10f, 120f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(1, cAudioSFXTQ.sProj_Spell_Regen, ref DBAbilityTQ.mHealthRegen2, 3, cLock.cr_Attribute_WIS(30, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, null)), cAbilityTargetingData, DBStatusTQ.rRegen_HP_Magical, 0.5f, "Regen II", "ab_Regen_1", null, 15f, 220f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(2, cAudioSFXTQ.sProj_Spell_Regen, ref DBAbilityTQ.mHealthRegen3, 5, cLock.cr_Attribute_WIS(40, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, null)), cAbilityTargetingData, DBStatusTQ.rRegen_HP_Magical, 0.85f, "Regen III", "ab_Regen_2", null, 20f, 520f, 0, false, true));
        // Revive builds a fresh targeting object per tier instead of using the shared default.
        // Every tier gives its own description, so nothing is inherited. Tier III reuses mData[1],
        // the same projectile entry as tier II. It differs in the targeting's sixth argument (-1
        // instead of 1), a cooldown of 60, mana 3000 and a 9-coin cost.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mRevive1, 4, cLock.cr_Attribute_ITL(15, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, null)), new cAbilityTargetingData(false, false, true, false, false, 1, 1, 0f, false, true, null, true, 0, 0f), DBProjectileTQ.mAbility_Revive.mData[0], 1f, "Revive", "ab_Revive_0", "Revive a nearby dead body to half HP.", 10f, 500f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mRevive2, 4, cLock.cr_Attribute_ITL(30, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 40, null)), new cAbilityTargetingData(false, false, true, false, false, 1, 1, 0f, false, true, null, true, 0, 0f), DBProjectileTQ.mAbility_Revive.mData[1], 1f, "Revive II", "ab_Revive_1", "Revive a nearby dead body to full HP.", 20f, 1200f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mRevive3, 9, cLock.cr_Attribute_ITL(100, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 70, null)), new cAbilityTargetingData(false, false, true, false, false, -1, 1, 0f, false, true, null, true, 0, 0f), DBProjectileTQ.mAbility_Revive.mData[1], 1f, "Revive III", "ab_Revive_2", "Revive all nearby dead bodies to full HP.", 60f, 3000f, 0, false, true));
        // Mana Regen uses rRegen_MP_Magical at every tier, with cooldowns 30, 45 and 60 and mana
        // 10, 20 and back to 10.
        this.mCurr = this.crSpellStatus(0, cAudioSFXTQ.mAbility_ManaRegen, ref DBAbilityTQ.mManaRegen1, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, null), cAbilityTargetingData, DBStatusTQ.rRegen_MP_Magical, 0.2f, "Mana Regen", "ab_ManaRegen_0", "Recover a small amount of " + cTextCol.blue("MP") + " for yourself incrementally over time.", 30f, 10f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(1, cAudioSFXTQ.mAbility_ManaRegen, ref DBAbilityTQ.mManaRegen2, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, null), cAbilityTargetingData, DBStatusTQ.rRegen_MP_Magical, 0.5f, "Mana Regen II", "ab_ManaRegen_1", null, 45f, 20f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellStatus(2, cAudioSFXTQ.mAbility_ManaRegen, ref DBAbilityTQ.mManaRegen3, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 30, null), cAbilityTargetingData, DBStatusTQ.rRegen_MP_Magical, 0.85f, "Mana Regen III", "ab_ManaRegen_2", null, 60f, 10f, 0, false, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mHealthBoost1,
            DBAbilityTQ.mHealthBoost2,
            DBAbilityTQ.mHealthBoost3,
            DBAbilityTQ.mHealthRegen1,
            DBAbilityTQ.mHealthRegen2,
            DBAbilityTQ.mHealthRegen3,
            DBAbilityTQ.mRevive1,
            DBAbilityTQ.mRevive2,
            DBAbilityTQ.mRevive3,
            DBAbilityTQ.mManaRegen1,
            DBAbilityTQ.mManaRegen2,
            DBAbilityTQ.mManaRegen3
        });
        // A local multiplier, applied only where a line writes it out; the Poison, Disease and
        // Creature spells further down use raw values. In most calls the product lands in the
        // cooldown slot. For example, Fire Circle passes 3 × 0.7 = 2.1 and Frozen Storm III passes
        // 10 × 0.7 = 7.
        float staminaCostMultiplier = 0.7f;
        this.mCurrentCategory = DBAbilityTQ.mCategory_Spells_Destructive;
        // Each Destruction block records its element as the primary skill and rMagicDestruction as
        // the extra skill. The pair is assigned again before every element block, even where the
        // extra skill is unchanged.
        this.mCurrentSkillData = DBSkillTQ.rMagicElement_Fire;
        this.mCurrentSkillData_Extra = DBSkillTQ.rMagicDestruction;
        // Tier 0 passes 0.5 × 0.7 = 0.35 as cooldown, with potency 1. Tiers II and III put the
        // product in the potency slot instead (1 × 0.7 = 0.7) and pass cooldowns 0.6 and 0.45
        // unscaled. Their targeting objects differ from tier 0's only in the seventh argument: 2
        // and 3.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mProjectile_Fire1, 2, cLock.cr_Attribute_WIS(8, null), new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_FireBall.mData[0], 1f, "Fire Ball", "ab_FireBall_0", "Cast a firey projectile at a nearby enemy.", 0.5f * staminaCostMultiplier, 50f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mProjectile_Fire2, 2, cLock.cr_Attribute_WIS(15, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Fire, 25, null)), new cAbilityTargetingData(false, true, false, false, false, 1, 2, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_FireBall.mData[1], 1f * staminaCostMultiplier, "Fire Ball II", "ab_FireBall_1", "Cast 2 firey projectiles at a nearby enemy.", 0.6f, 85f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mProjectile_Fire3, 2, cLock.cr_Attribute_WIS(40, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Fire, 40, null)), new cAbilityTargetingData(false, true, false, false, false, 1, 3, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_FireBall.mData[2], 1f * staminaCostMultiplier, "Fire Ball III", "ab_FireBall_2", "Cast 3 firey projectiles at a nearby enemy.", 0.45f, 200f, 0, true, true));
        // Fire Circle uses the shared default targeting and FireCircle entries 0 to 2. Potency is
        // 0.2, 0.5 and 0.85, and cooldowns after scaling are 2.1, 3.5 and 5.6.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mAOE_Fire1, 2, cLock.cr_Attribute_WIS(15, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Fire, 20, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_FireCircle.mData[0], 0.2f, "Fire Circle", "ab_FireCircle_0", "Cast a wave of fire around yourself for a period of time.", 3f * staminaCostMultiplier, 240f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mAOE_Fire2, 3, cLock.cr_Attribute_WIS(28, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Fire, 30, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_FireCircle.mData[1], 0.5f, "Fire Circle II", "ab_FireCircle_1", null, 5f * staminaCostMultiplier, 430f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mAOE_Fire3, 5, cLock.cr_Attribute_WIS(50, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Fire, 50, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_FireCircle.mData[2], 0.85f, "Fire Circle III", "ab_FireCircle_2", null, 8f * staminaCostMultiplier, 1000f, 0, true, true));
        this.mCurrentSkillData = DBSkillTQ.rMagicElement_Ice;
        this.mCurrentSkillData_Extra = DBSkillTQ.rMagicDestruction;
        // Homing Ice locks on ITL instead of WIS. Across tiers the targeting's sixth argument goes
        // 1, 2, 3, and tier III also raises the seventh to 2. Cooldowns after scaling are 0.28,
        // 0.21 and 0.28.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mProjectile_Ice1, 2, cLock.cr_Attribute_ITL(8, null), new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_IceBall.mData[0], 1f, "Homing Ice", "ab_HomingIce_0", "Cast a cold burst of ice that will follow a nearby enemy.", 0.4f * staminaCostMultiplier, 50f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mProjectile_Ice2, 2, cLock.cr_Attribute_ITL(20, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Ice, 15, null)), new cAbilityTargetingData(false, true, false, false, false, 2, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_IceBall.mData[1], 1f, "Homing Ice II", "ab_HomingIce_1", "Cast cold bursts of ice that will follow 2 nearby enemies.", 0.3f * staminaCostMultiplier, 90f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mProjectile_Ice3, 2, cLock.cr_Attribute_ITL(45, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Ice, 20, null)), new cAbilityTargetingData(false, true, false, false, false, 3, 2, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_IceBall.mData[2], 1f, "Homing Ice III", "ab_HomingIce_2", "Cast cold bursts of ice that will follow 3 nearby enemies.", 0.4f * staminaCostMultiplier, 240f, 0, true, true));
        // Frozen Storm cooldowns scale to 3.15, 4.9 and 7, with mana 450, 800 and 1500. Its tier-0
        // lock needs Ice skill 25, more than Homing Ice II's 15.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mAOE_Ice1, 2, cLock.cr_Attribute_ITL(15, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Ice, 25, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_IceStorm.mData[0], 1f, "Frozen Storm", "ab_FrozenBreath_0", "Cause a short, cold storm of ice to appear at your feet.", 4.5f * staminaCostMultiplier, 450f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mAOE_Ice2, 3, cLock.cr_Attribute_ITL(30, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Ice, 35, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_IceStorm.mData[1], 1f, "Frozen Storm II", "ab_FrozenBreath_1", null, 7f * staminaCostMultiplier, 800f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mAOE_Ice3, 4, cLock.cr_Attribute_ITL(60, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Ice, 47, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_IceStorm.mData[2], 1f, "Frozen Storm III", "ab_FrozenBreath_2", null, 10f * staminaCostMultiplier, 1500f, 0, true, true));
        // The Destructive category gets several pages. Each addPage call lists only the records
        // built since the previous one, so moving a chain means moving its entries between these
        // arrays as well.
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mProjectile_Fire1,
            DBAbilityTQ.mProjectile_Fire2,
            DBAbilityTQ.mProjectile_Fire3,
            DBAbilityTQ.mAOE_Fire1,
            DBAbilityTQ.mAOE_Fire2,
            DBAbilityTQ.mAOE_Fire3,
            DBAbilityTQ.mProjectile_Ice1,
            DBAbilityTQ.mProjectile_Ice2,
            DBAbilityTQ.mProjectile_Ice3,
            DBAbilityTQ.mAOE_Ice1,
            DBAbilityTQ.mAOE_Ice2,
            DBAbilityTQ.mAOE_Ice3
        });
        // Rock Throw tier 0 locks on Destruction skill 12 rather than Earth skill; tiers II and
        // III need Earth skill 20 and 40. Cooldowns scale to 0.7, 0.91 and 1.26, and potency goes
        // 1, 0.5, 0.85.
        this.mCurrentSkillData = DBSkillTQ.rMagicElement_Earth;
        this.mCurrentSkillData_Extra = DBSkillTQ.rMagicDestruction;
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mProjectile_Earth1, 2, cLock.cr_Attribute_WIS(15, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 12, null)), new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_EarthRock.mData[0], 1f, "Rock Throw", "ab_EarthSpike_0", "Throw a chunk of rock at a nearby enemy.", 1f * staminaCostMultiplier, 70f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mProjectile_Earth2, 2, cLock.cr_Attribute_WIS(35, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Earth, 20, null)), new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_EarthRock.mData[1], 0.5f, "Rock Throw II", "ab_EarthSpike_1", null, 1.3f * staminaCostMultiplier, 140f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mProjectile_Earth3, 2, cLock.cr_Attribute_WIS(50, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Earth, 40, null)), new cAbilityTargetingData(false, true, false, false, false, 2, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_EarthRock.mData[2], 0.85f, "Rock Throw III", "ab_EarthSpike_2", null, 1.8f * staminaCostMultiplier, 450f, 0, true, true));
        // Shattered Earth passes a null projectile and scripted-attack number 20 at every tier.
        // Cooldowns scale to 1.4, 3.5 and 5.6, and mana rises to 2000.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mAOE_Earth1, 2, cLock.cr_Attribute_WIS(30, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Earth, 30, null)), cAbilityTargetingData, null, 1f, "Shattered Earth", "ab_ShatteredEarth_0", "Cause big rocks to erupt all around you.", 2f * staminaCostMultiplier, 400f, 20, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mAOE_Earth2, 3, cLock.cr_Attribute_WIS(50, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Earth, 50, null)), cAbilityTargetingData, null, 1f, "Shattered Earth II", "ab_ShatteredEarth_1", null, 5f * staminaCostMultiplier, 1000f, 20, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mAOE_Earth3, 5, cLock.cr_Attribute_WIS(60, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Earth, 60, null)), cAbilityTargetingData, null, 1f, "Shattered Earth III", "ab_ShatteredEarth_2", null, 8f * staminaCostMultiplier, 2000f, 20, true, true));
        this.mCurrentSkillData = DBSkillTQ.rMagicElement_Dark;
        this.mCurrentSkillData_Extra = DBSkillTQ.rMagicDestruction;
        // Spite gives a description at every tier, so tier III repeats tier II's text explicitly
        // instead of inheriting it. Cooldowns scale to 0.56, 0.42 and 0.364, and the targeting's
        // sixth argument goes 1, 2, 3.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mProjectile_Dark1, 2, cLock.cr_Attribute_ITL(20, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 20, null)), new cAbilityTargetingData(false, true, false, false, false, 1, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_DarkSpite.mData[0], 1f, "Spite", "ab_Spite_0", "Cast a deathly shadow towards a nearby enemy.", 0.8f * staminaCostMultiplier, 150f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mProjectile_Dark2, 3, cLock.cr_Attribute_ITL(40, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Dark, 20, null)), new cAbilityTargetingData(false, true, false, false, false, 2, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_DarkSpite.mData[1], 1f, "Spite II", "ab_Spite_1", "Cast deathly shadows towards nearby enemies.", 0.6f * staminaCostMultiplier, 400f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mProjectile_Dark3, 4, cLock.cr_Attribute_ITL(50, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Dark, 50, null)), new cAbilityTargetingData(false, true, false, false, false, 3, 1, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_DarkSpite.mData[2], 1f, "Spite III", "ab_Spite_2", "Cast deathly shadows towards nearby enemies.", 0.52f * staminaCostMultiplier, 800f, 0, true, true));
        // Dark Void tier 0 uses the shared default targeting. Tiers II and III build their own,
        // with the first flag set and a seventh argument of 2 and 3. Cooldowns scale to 3.5, 4.2
        // and 3.92.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mAOE_Dark1, 3, cLock.cr_Attribute_ITL(40, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Dark, 30, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_DarkVoid.mData[0], 1f, "Dark Void", "ab_Void_0", "Cause a dark void to appear out of thin air that deals damage to nearby enemies.", 5f * staminaCostMultiplier, 300f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mAOE_Dark2, 4, cLock.cr_Attribute_ITL(60, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Dark, 50, null)), new cAbilityTargetingData(true, false, false, false, false, 1, 2, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_DarkVoid.mData[1], 1f, "Dark Void II", "ab_Void_1", null, 6f * staminaCostMultiplier, 1200f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mAOE_Dark3, 6, cLock.cr_Attribute_ITL(100, cLock.cr_SkillReq(DBSkillTQ.rMagicElement_Dark, 70, null)), new cAbilityTargetingData(true, false, false, false, false, 1, 3, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_DarkVoid.mData[2], 1f, "Dark Void III", "ab_Void_2", null, 5.6f * staminaCostMultiplier, 1980f, 0, true, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mProjectile_Earth1,
            DBAbilityTQ.mProjectile_Earth2,
            DBAbilityTQ.mProjectile_Earth3,
            DBAbilityTQ.mAOE_Earth1,
            DBAbilityTQ.mAOE_Earth2,
            DBAbilityTQ.mAOE_Earth3,
            DBAbilityTQ.mProjectile_Dark1,
            DBAbilityTQ.mProjectile_Dark2,
            DBAbilityTQ.mProjectile_Dark3,
            DBAbilityTQ.mAOE_Dark1,
            DBAbilityTQ.mAOE_Dark2,
            DBAbilityTQ.mAOE_Dark3
        });
        // Light spells are recorded with Light as primary and Destruction as extra skill. Their
        // locks, though, nest a Destruction requirement inside a Restoration requirement; Banish
        // tier 0 needs 20 of each.
        this.mCurrentSkillData = DBSkillTQ.rMagicElement_Light;
        this.mCurrentSkillData_Extra = DBSkillTQ.rMagicDestruction;
        // Banish passes a null projectile and scripted-attack number 21. Cooldowns scale to 2.1,
        // 2.8 and 1.96, and mana is 300, 900 and 1600.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mProjectile_Light1, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 20, null)), cAbilityTargetingData, null, 1f, "Banish", "ab_Banish_0", "Create a burst of bright magic swords. Effective against undead.", 3f * staminaCostMultiplier, 300f, 21, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mProjectile_Light2, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 35, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 35, null)), cAbilityTargetingData, null, 1f, "Banish II", "ab_Banish_1", null, 4f * staminaCostMultiplier, 900f, 21, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mProjectile_Light3, 4, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 50, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 50, null)), cAbilityTargetingData, null, 1f, "Banish III", "ab_Banish_2", null, 2.8f * staminaCostMultiplier, 1600f, 21, true, true));
        // Light Pillar has the longest scaled cooldowns here: 10.5, 21 and 31.5, with mana 700,
        // 1200 and 2500. Tiers II and III use the same targeting shape as Dark Void II and III.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mAOE_Light1, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 35, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 35, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_LightPillar.mData[0], 1f, "Light Pillar", "ab_Divination_0", "Create a pillar of light that will deal damage to a nearby enemy.", 15f * staminaCostMultiplier, 700f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mAOE_Light2, 4, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 45, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 50, null)), new cAbilityTargetingData(true, false, false, false, false, 1, 2, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_LightPillar.mData[1], 1f, "Light Pillar II", "ab_Divination_1", "Create pillars of light that will deal damage to nearby enemies.", 30f * staminaCostMultiplier, 1200f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mAOE_Light3, 6, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 60, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 70, null)), new cAbilityTargetingData(true, false, false, false, false, 1, 3, 0.16f, true, false, null, false, 0, 2.8f), DBProjectileTQ.mAbility_LightPillar.mData[2], 1f, "Light Pillar III", "ab_Divination_2", "Create pillars of light that will deal damage to nearby enemies.", 45f * staminaCostMultiplier, 2500f, 0, true, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mProjectile_Light1,
            DBAbilityTQ.mProjectile_Light2,
            DBAbilityTQ.mProjectile_Light3,
            DBAbilityTQ.mAOE_Light1,
            DBAbilityTQ.mAOE_Light2,
            DBAbilityTQ.mAOE_Light3
        });
        // mCurrentCategory is left unchanged, so Poison and Disease are still created under
        // Destruction Spells. They are recorded with rMagicDestruction as primary skill and no
        // extra skill, and their cooldowns are not multiplied.
        this.mCurrentSkillData = DBSkillTQ.rMagicDestruction;
        this.mCurrentSkillData_Extra = null;
        // Poison Shard uses the targeting that carries the poison status. Cooldowns are 0.5, 0.6
        // and 0.7, with mana 100, 240 and 500.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mProjectilePoison_1, 2, cLock.cr_Attribute_WIS(12, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 5, null)), cAbilityTargetingData5, DBProjectileTQ.mAbility_PoisonShard_To_Enemy.mData[0], 1f, "Poison Shard", "ab_PoisonShard_0", "Throw a poisoned projectile that can poison enemies.", 0.5f, 100f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mProjectilePoison_2, 2, cLock.cr_Attribute_WIS(20, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 10, null)), cAbilityTargetingData5, DBProjectileTQ.mAbility_PoisonShard_To_Enemy.mData[1], 1f, "Poison Shard II", "ab_PoisonShard_1", null, 0.6f, 240f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mProjectilePoison_3, 2, cLock.cr_Attribute_WIS(25, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 20, null)), cAbilityTargetingData5, DBProjectileTQ.mAbility_PoisonShard_To_Enemy.mData[2], 1f, "Poison Shard III", "ab_PoisonShard_2", null, 0.7f, 500f, 0, true, true));
        // Disease Burst uses the shared default targeting and a cooldown of 0.5 at every tier,
        // with mana 200, 400 and 700.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mAOEDisease_1, 2, cLock.cr_Attribute_ITL(12, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 10, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_Disease_To_Enemy.mData[0], 1f, "Disease Burst", "ab_DiseaseBurst_0", "Drop a plagued aura that can disease enemies.", 0.5f, 200f, 0, true, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mAOEDisease_2, 3, cLock.cr_Attribute_ITL(25, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 20, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_Disease_To_Enemy.mData[1], 1f, "Disease Burst II", "ab_DiseaseBurst_1", null, 0.5f, 400f, 0, true, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mAOEDisease_3, 3, cLock.cr_Attribute_ITL(40, cLock.cr_SkillReq(DBSkillTQ.rMagicDestruction, 30, null)), cAbilityTargetingData, DBProjectileTQ.mAbility_Disease_To_Enemy.mData[2], 1f, "Disease Burst III", "ab_DiseaseBurst_2", null, 0.5f, 700f, 0, true, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mProjectilePoison_1,
            DBAbilityTQ.mProjectilePoison_2,
            DBAbilityTQ.mProjectilePoison_3,
            DBAbilityTQ.mAOEDisease_1,
            DBAbilityTQ.mAOEDisease_2,
            DBAbilityTQ.mAOEDisease_3
        });
        // Creature spells take Restoration as primary and rMonster_Rearing as extra skill. This
        // pair holds for the four chains up to the next reset, so those four are created with the
        // value isAbilityRestorativeSpell tests.
        this.mCurrentSkillData = DBSkillTQ.rMagicRestoration;
        this.mCurrentSkillData_Extra = DBSkillTQ.rMonster_Rearing;
        this.mCurrentCategory = DBAbilityTQ.mCategory_Spells_Creature;
        // Heal Friend costs 3, then 2 and 2 coins, while tiers II and III nest a Rearing
        // requirement inside the Restoration lock. Cooldowns are 2, 2.4 and 1.8, and mana is 120,
        // 300 and 600.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCreatureHealthBoost1, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, null), cAbilityTargetingData3, DBProjectileTQ.mAbility_CreatureHealthBoost.mData[0], 1f, "Heal Friend", "ab_HealFriend_0", "Recover " + cTextCol.green("HP") + " for a nearby party member immediately.", 2f, 120f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mCreatureHealthBoost2, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 15, null)), cAbilityTargetingData3, DBProjectileTQ.mAbility_CreatureHealthBoost.mData[1], 1f, "Heal Friend II", "ab_HealFriend_1", null, 2.4f, 300f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mCreatureHealthBoost3, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 30, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 30, null)), cAbilityTargetingData3, DBProjectileTQ.mAbility_CreatureHealthBoost.mData[2], 1f, "Heal Friend III", "ab_HealFriend_2", null, 1.8f, 600f, 0, false, true));
        // Regen Friend costs 2, 1 and 1 coins, with a cooldown of 15 at every tier and mana 80,
        // 450 and 900.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCreatureHealthRegen1, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 5, null), cAbilityTargetingData3, DBProjectileTQ.mAbility_CreatureHealthRegen.mData[0], 1f, "Regen Friend", "ab_RegenFriend_0", "Recover a small amount of " + cTextCol.green("HP") + " for a nearby party member incrementally over time.", 15f, 80f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mCreatureHealthRegen2, 1, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 10, null)), cAbilityTargetingData3, DBProjectileTQ.mAbility_CreatureHealthRegen.mData[1], 1f, "Regen Friend II", "ab_RegenFriend_1", null, 15f, 450f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mCreatureHealthRegen3, 1, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 15, null)), cAbilityTargetingData3, DBProjectileTQ.mAbility_CreatureHealthRegen.mData[2], 1f, "Regen Friend III", "ab_RegenFriend_2", null, 15f, 900f, 0, false, true));
        // Heal Party uses the party targeting, with cooldowns 4, 3.5 and 2.9 and mana 500, 1000
        // and 1640.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCreatureHealthBoostAll1, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 20, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureHealthBoostAll.mData[0], 1f, "Heal Party", "ab_HealParty_0", "Recover " + cTextCol.green("HP") + " for all party members immediately.", 4f, 500f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mCreatureHealthBoostAll2, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 30, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 35, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureHealthBoostAll.mData[1], 1f, "Heal Party II", "ab_HealParty_1", null, 3.5f, 1000f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mCreatureHealthBoostAll3, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 50, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 50, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureHealthBoostAll.mData[2], 1f, "Heal Party III", "ab_HealParty_2", null, 2.9f, 1640f, 0, false, true));
        // Regen Party has cooldowns 50, 60 and 120 and mana 500, 1000 and 2500.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCreatureHealthRegenAll1, 3, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 10, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureHealthRegenAll.mData[0], 1f, "Regen Party", "ab_RegenParty_0", "Recover a small amount of " + cTextCol.green("HP") + " for all party members incrementally over time.", 50f, 500f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mCreatureHealthRegenAll2, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 20, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureHealthRegenAll.mData[1], 1f, "Regen Party II", "ab_RegenParty_1", null, 60f, 1000f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mCreatureHealthRegenAll3, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 30, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 30, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureHealthRegenAll.mData[2], 1f, "Regen Party III", "ab_RegenParty_2", null, 120f, 2500f, 0, false, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mCreatureHealthBoost1,
            DBAbilityTQ.mCreatureHealthBoost2,
            DBAbilityTQ.mCreatureHealthBoost3,
            DBAbilityTQ.mCreatureHealthRegen1,
            DBAbilityTQ.mCreatureHealthRegen2,
            DBAbilityTQ.mCreatureHealthRegen3,
            DBAbilityTQ.mCreatureHealthBoostAll1,
            DBAbilityTQ.mCreatureHealthBoostAll2,
            DBAbilityTQ.mCreatureHealthBoostAll3,
            DBAbilityTQ.mCreatureHealthRegenAll1,
            DBAbilityTQ.mCreatureHealthRegenAll2,
            DBAbilityTQ.mCreatureHealthRegenAll3
        });
        // Both skill slots are cleared, so Vicious Party and Tough Party are created with no
        // skill, even though their locks require Restoration and Rearing. They remain in the
        // Creature Spells category.
        this.mCurrentSkillData = null;
        this.mCurrentSkillData_Extra = null;
        // Vicious Party keeps a cooldown of 60 at every tier, with mana 200, 500 and 1000. Its
        // Rearing requirement runs 15, 25, 45.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCreatureAttackBoostAll1, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 15, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureAttackBoostAll.mData[0], 1f, "Vicious Party", "ab_ViciousParty_0", "Temporarily increase attack power for all party members.", 60f, 200f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mCreatureAttackBoostAll2, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 25, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureAttackBoostAll.mData[1], 1f, "Vicious Party II", "ab_ViciousParty_1", null, 60f, 500f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mCreatureAttackBoostAll3, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 30, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 45, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureAttackBoostAll.mData[2], 1f, "Vicious Party III", "ab_ViciousParty_2", null, 60f, 1000f, 0, false, true));
        // Tough Party keeps a cooldown of 70, with mana 300, 750 and 1300, and the same lock
        // levels as Vicious Party.
        this.mCurr = this.crSpellAttack(0, ref DBAbilityTQ.mCreatureDefenceBoostAll1, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 10, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 15, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureDefenceBoostAll.mData[0], 1f, "Tough Party", "ab_ToughParty_0", "Temporarily increase defence for all party members.", 70f, 300f, 0, false, true);
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(1, ref DBAbilityTQ.mCreatureDefenceBoostAll2, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 20, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 25, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureDefenceBoostAll.mData[1], 1f, "Tough Party II", "ab_ToughParty_1", null, 70f, 750f, 0, false, true));
        this.mCurr = this.mCurr.addChild(this.crSpellAttack(2, ref DBAbilityTQ.mCreatureDefenceBoostAll3, 2, cLock.cr_SkillReq(DBSkillTQ.rMagicRestoration, 30, cLock.cr_SkillReq(DBSkillTQ.rMonster_Rearing, 45, null)), cAbilityTargetingData2, DBProjectileTQ.mAbility_CreatureDefenceBoostAll.mData[2], 1f, "Tough Party III", "ab_ToughParty_2", null, 70f, 1300f, 0, false, true));
        this.mCurrentCategory.addPage(new cAbilityData[]
        {
            DBAbilityTQ.mCreatureAttackBoostAll1,
            DBAbilityTQ.mCreatureAttackBoostAll2,
            DBAbilityTQ.mCreatureAttackBoostAll3,
            DBAbilityTQ.mCreatureDefenceBoostAll1,
            DBAbilityTQ.mCreatureDefenceBoostAll2,
            DBAbilityTQ.mCreatureDefenceBoostAll3
        });
        // Logs DBAbility.mTotal followed by the coin total in gold. On a first run the coin sum is
        // 417: 114 from Passive, 48 Physical, 22 Rogue, 38 Generic, 53 Restoration, 105
        // Destruction and 37 Creature.
        string str = "Database ability TQ loaded! Total=";
        int mTotal = DBAbility.mTotal;
        cUtil.log(str + mTotal.ToString() + cTextCol.gold(", total ABILITY COINS=" + DBAbilityTQ.mAbilityCointsCounter.ToString()));
        // Built after every record exists, so it reads the fields' final values. It holds the Heal
        // and Regen tiers but not Revive or Mana Regen.
        DBAbility.mUseableSpellsForPlayerAI_Healing = new cAbilityData[]
        {
            DBAbilityTQ.mHealthBoost1,
            DBAbilityTQ.mHealthBoost2,
            DBAbilityTQ.mHealthBoost3,
            DBAbilityTQ.mHealthRegen1,
            DBAbilityTQ.mHealthRegen2,
            DBAbilityTQ.mHealthRegen3
        };
        // Holds 51 entries: the magic attack and defence buffs; Heal, Regen and Mana Regen; and
        // every Destruction spell including Poison and Disease. Slow Time, Call Mount and Revive
        // are left out.
        DBAbility.mUseableSpellsForPlayerAI_Generic = new cAbilityData[]
        {
            DBAbilityTQ.mMagicAttackBuff1,
            DBAbilityTQ.mMagicAttackBuff2,
            DBAbilityTQ.mMagicAttackBuff3,
            DBAbilityTQ.mMagicDefenceBuff1,
            DBAbilityTQ.mMagicDefenceBuff2,
            DBAbilityTQ.mMagicDefenceBuff3,
            DBAbilityTQ.mHealthBoost1,
            DBAbilityTQ.mHealthBoost2,
            DBAbilityTQ.mHealthBoost3,
            DBAbilityTQ.mHealthRegen1,
            DBAbilityTQ.mHealthRegen2,
            DBAbilityTQ.mHealthRegen3,
            DBAbilityTQ.mManaRegen1,
            DBAbilityTQ.mManaRegen2,
            DBAbilityTQ.mManaRegen3,
            DBAbilityTQ.mProjectile_Fire1,
            DBAbilityTQ.mProjectile_Fire2,
            DBAbilityTQ.mProjectile_Fire3,
            DBAbilityTQ.mAOE_Fire1,
            DBAbilityTQ.mAOE_Fire2,
            DBAbilityTQ.mAOE_Fire3,
            DBAbilityTQ.mProjectile_Ice1,
            DBAbilityTQ.mProjectile_Ice2,
            DBAbilityTQ.mProjectile_Ice3,
            DBAbilityTQ.mAOE_Ice1,
            DBAbilityTQ.mAOE_Ice2,
            DBAbilityTQ.mAOE_Ice3,
            DBAbilityTQ.mProjectile_Earth1,
            DBAbilityTQ.mProjectile_Earth2,
            DBAbilityTQ.mProjectile_Earth3,
            DBAbilityTQ.mAOE_Earth1,
            DBAbilityTQ.mAOE_Earth2,
            DBAbilityTQ.mAOE_Earth3,
            DBAbilityTQ.mProjectile_Dark1,
            DBAbilityTQ.mProjectile_Dark2,
            DBAbilityTQ.mProjectile_Dark3,
            DBAbilityTQ.mAOE_Dark1,
            DBAbilityTQ.mAOE_Dark2,
            DBAbilityTQ.mAOE_Dark3,
            DBAbilityTQ.mProjectile_Light1,
            DBAbilityTQ.mProjectile_Light2,
            DBAbilityTQ.mProjectile_Light3,
            DBAbilityTQ.mAOE_Light1,
            DBAbilityTQ.mAOE_Light2,
            DBAbilityTQ.mAOE_Light3,
            DBAbilityTQ.mProjectilePoison_1,
            DBAbilityTQ.mProjectilePoison_2,
            DBAbilityTQ.mProjectilePoison_3,
            DBAbilityTQ.mAOEDisease_1,
            DBAbilityTQ.mAOEDisease_2,
            DBAbilityTQ.mAOEDisease_3
        };
        // Holds all 18 Creature Spells records, in the same order as their two pages.
        DBAbility.mUseableSpellsForPlayerAI_Creature = new cAbilityData[]
        {
            DBAbilityTQ.mCreatureHealthBoost1,
            DBAbilityTQ.mCreatureHealthBoost2,
            DBAbilityTQ.mCreatureHealthBoost3,
            DBAbilityTQ.mCreatureHealthRegen1,
            DBAbilityTQ.mCreatureHealthRegen2,
            DBAbilityTQ.mCreatureHealthRegen3,
            DBAbilityTQ.mCreatureHealthBoostAll1,
            DBAbilityTQ.mCreatureHealthBoostAll2,
            DBAbilityTQ.mCreatureHealthBoostAll3,
            DBAbilityTQ.mCreatureHealthRegenAll1,
            DBAbilityTQ.mCreatureHealthRegenAll2,
            DBAbilityTQ.mCreatureHealthRegenAll3,
            DBAbilityTQ.mCreatureAttackBoostAll1,
            DBAbilityTQ.mCreatureAttackBoostAll2,
            DBAbilityTQ.mCreatureAttackBoostAll3,
            DBAbilityTQ.mCreatureDefenceBoostAll1,
            DBAbilityTQ.mCreatureDefenceBoostAll2,
            DBAbilityTQ.mCreatureDefenceBoostAll3
        };
    }

    /// <summary>
    /// Compares both skill slots against rMagicRestoration by reference, so a record counts when
    /// either slot holds it. Category plays no part. A null ab throws, since its fields are read
    /// directly.
    /// </summary>
    public static bool isAbilityRestorativeSpell(cAbilityData ab)
    {
        return ab.mSkillData == DBSkillTQ.rMagicRestoration || ab.mSkillData_Extra == DBSkillTQ.rMagicRestoration;
    }

    /// <summary>
    /// Builds a spell-type record that applies a status. It resolves the description, wraps the
    /// coin cost and extra lock into one cLock, and adds the cost to the running total. It then
    /// calls DBAbility.cr with 1 as the second argument, the cursor category and skills, the mana
    /// cost, zero stamina, the status and no projectile. Finally it sets the use sound on whatever
    /// refIn now refers to and returns it, so the caller can chain addChild on it.
    /// </summary>
    public cAbilityData crSpellStatus(int tierIn, cAudioClipGroup audioOnUseIn, ref cAbilityData refIn, int abilityCoinCostIn, cLock extraLockIn, cAbilityTargetingData targetDataIn, cStatusData statusIn, float potencyIn, string nameIn, string spriteNameIn, string descIn, float baseCooldownIn, float baseManaCostIn, int scriptedAttackIn = 0, bool onUse_RemoveStealth = true, bool mount_CanBeUsedOnMount = true)
    {
        // A null description inherits the last non-null one, and a non-null one becomes the new
        // inherited text. mPreviousDescription is shared by all five builders, so inheritance
        // crosses builder types and chains; the first tier of a chain should pass its own text.
        if (null == descIn)
        {
            descIn = this.mPreviousDescription;
        }
        else
        {
            this.mPreviousDescription = descIn;
        }
        // extraLockIn may be null; every tier without a stat or skill requirement passes null
        // here. The coin-cost lock is built either way.
        cLock abilityCoinCost = cLock.cr_AbilityCoinCost(abilityCoinCostIn, extraLockIn);
        // Counts coins at build time, before cr runs. Adding a tier adds its cost to the logged
        // total even if it is never placed on a page.
        DBAbilityTQ.mAbilityCointsCounter += abilityCoinCostIn;
        // After the skills come the name data built by cLanguage.lang with a gold-coloured copy of
        // the name, then the lock, potency, cooldown, mana, zero stamina, the status, no
        // projectile, the sprite name, the two flags and no action.
        DBAbility.cr(ref refIn, 1, 0, targetDataIn, scriptedAttackIn, tierIn, this.mCurrentCategory, this.mCurrentSkillData, this.mCurrentSkillData_Extra, cLanguage.lang(nameIn, descIn, cTextCol.gold(nameIn)), abilityCoinCost, potencyIn, baseCooldownIn, baseManaCostIn, 0f, statusIn, null, spriteNameIn, onUse_RemoveStealth, mount_CanBeUsedOnMount, null);
        // Set after cr returns, so it lands on the record refIn holds at that point, even if cr
        // assigned a different object through the ref.
        refIn.mAudioSFX_OnUse = audioOnUseIn;
        return refIn;
    }

    /// <summary>
    /// Same steps as crSpellStatus, but it passes 2 as the second argument to DBAbility.cr and puts
    /// the cost in the stamina slot with mana 0. Mighty Strength, Burly Defence and Shadow Hide use
    /// it.
    /// </summary>
    public cAbilityData crNonSpellStatus(int tierIn, cAudioClipGroup audioOnUseIn, ref cAbilityData refIn, int abilityCoinCostIn, cLock extraLockIn, cAbilityTargetingData targetDataIn, cStatusData statusIn, float potencyIn, string nameIn, string spriteNameIn, string descIn, float baseCooldownIn, float baseStaminaCostIn, int scriptedAttackIn = 0, bool onUse_RemoveStealth = true, bool mount_CanBeUsedOnMount = true)
    {
        if (null == descIn)
        {
            descIn = this.mPreviousDescription;
        }
        else
        {
            this.mPreviousDescription = descIn;
        }
        cLock abilityCoinCost = cLock.cr_AbilityCoinCost(abilityCoinCostIn, extraLockIn);
        // Counted in the same static total as the spell builders, so stamina abilities add to the
        // logged coin sum too.
        DBAbilityTQ.mAbilityCointsCounter += abilityCoinCostIn;
        DBAbility.cr(ref refIn, 2, 0, targetDataIn, scriptedAttackIn, tierIn, this.mCurrentCategory, this.mCurrentSkillData, this.mCurrentSkillData_Extra, cLanguage.lang(nameIn, descIn, cTextCol.gold(nameIn)), abilityCoinCost, potencyIn, baseCooldownIn, 0f, baseStaminaCostIn, statusIn, null, spriteNameIn, onUse_RemoveStealth, mount_CanBeUsedOnMount, null);
        refIn.mAudioSFX_OnUse = audioOnUseIn;
        return refIn;
    }

    /// <summary>
    /// A spell-type record that carries a projectile: the status is null and p is passed through. p
    /// may be null when a scripted-attack number drives the ability, as with Call Mount, Shattered
    /// Earth and Banish. Unlike the status builders, it sets no use sound.
    /// </summary>
    public cAbilityData crSpellAttack(int tierIn, ref cAbilityData refIn, int abilityCoinCostIn, cLock extraLockIn, cAbilityTargetingData targetDataIn, cProjectileData p, float potencyIn, string nameIn, string spriteNameIn, string descIn, float baseCooldownIn, float baseManaCostIn, int scriptedAttackIn = 0, bool onUse_RemoveStealth = true, bool mount_CanBeUsedOnMount = true)
    {
        if (null == descIn)
        {
            descIn = this.mPreviousDescription;
        }
        else
        {
            this.mPreviousDescription = descIn;
        }
        cLock abilityCoinCost = cLock.cr_AbilityCoinCost(abilityCoinCostIn, extraLockIn);
        DBAbilityTQ.mAbilityCointsCounter += abilityCoinCostIn;
        // Passes 1 as the second argument, the same as crSpellStatus and crAction, with the mana
        // cost and zero stamina.
        DBAbility.cr(ref refIn, 1, 0, targetDataIn, scriptedAttackIn, tierIn, this.mCurrentCategory, this.mCurrentSkillData, this.mCurrentSkillData_Extra, cLanguage.lang(nameIn, descIn, cTextCol.gold(nameIn)), abilityCoinCost, potencyIn, baseCooldownIn, baseManaCostIn, 0f, null, p, spriteNameIn, onUse_RemoveStealth, mount_CanBeUsedOnMount, null);
        return refIn;
    }

    /// <summary>
    /// Stamina variant of crSpellAttack. It passes 2 as the second argument, zero mana and the
    /// stamina cost. Weapon Burst and Stun Wave use it, and it sets no use sound.
    /// </summary>
    public cAbilityData crNonSpellAttack(int tierIn, ref cAbilityData refIn, int abilityCoinCostIn, cLock extraLockIn, cAbilityTargetingData targetDataIn, cProjectileData p, float potencyIn, string nameIn, string spriteNameIn, string descIn, float baseCooldownIn, float baseStaminaCostIn, int scriptedAttackIn = 0, bool onUse_RemoveStealth = true, bool mount_CanBeUsedOnMount = true)
    {
        if (null == descIn)
        {
            descIn = this.mPreviousDescription;
        }
        else
        {
            this.mPreviousDescription = descIn;
        }
        cLock abilityCoinCost = cLock.cr_AbilityCoinCost(abilityCoinCostIn, extraLockIn);
        DBAbilityTQ.mAbilityCointsCounter += abilityCoinCostIn;
        DBAbility.cr(ref refIn, 2, 0, targetDataIn, scriptedAttackIn, tierIn, this.mCurrentCategory, this.mCurrentSkillData, this.mCurrentSkillData_Extra, cLanguage.lang(nameIn, descIn, cTextCol.gold(nameIn)), abilityCoinCost, potencyIn, baseCooldownIn, 0f, baseStaminaCostIn, null, p, spriteNameIn, onUse_RemoveStealth, mount_CanBeUsedOnMount, null);
        return refIn;
    }

    /// <summary>
    /// Carries a cAction as the last argument to cr and fixes potency at 1 whatever the action
    /// does. It takes both mana and stamina, each defaulting to 0, and passes 1 as the second
    /// argument like the spell builders. Slow Time and Heal use it.
    /// </summary>
    public cAbilityData crAction(int tierIn, ref cAbilityData refIn, int abilityCoinCostIn, cLock extraLockIn, cAbilityTargetingData targetDataIn, cAction a, string nameIn, string spriteNameIn, string descIn, float baseCooldownIn, float baseManaCostIn = 0f, float baseStaminaCostIn = 0f, int scriptedAttackIn = 0, bool onUse_RemoveStealth = true, bool mount_CanBeUsedOnMount = true)
    {
        if (null == descIn)
        {
            descIn = this.mPreviousDescription;
        }
        else
        {
            this.mPreviousDescription = descIn;
        }
        cLock abilityCoinCost = cLock.cr_AbilityCoinCost(abilityCoinCostIn, extraLockIn);
        DBAbilityTQ.mAbilityCointsCounter += abilityCoinCostIn;
        // No status or projectile is passed; the cAction in the last slot is the only effect the
        // record receives here.
        DBAbility.cr(ref refIn, 1, 0, targetDataIn, scriptedAttackIn, tierIn, this.mCurrentCategory, this.mCurrentSkillData, this.mCurrentSkillData_Extra, cLanguage.lang(nameIn, descIn, cTextCol.gold(nameIn)), abilityCoinCost, 1f, baseCooldownIn, baseManaCostIn, baseStaminaCostIn, null, null, spriteNameIn, onUse_RemoveStealth, mount_CanBeUsedOnMount, a);
        return refIn;
    }

    /// <summary>
    /// Builds passive records. It passes 0 as the second argument and passiveTpyeIn as the third,
    /// with no targeting, a fixed cooldown of 1, zero costs and no status, projectile or action.
    /// passiveTpyeIn is the same for every tier of one chain here: 1 for Life Force up to 8 for
    /// Auto Identify.
    /// </summary>
    public cAbilityData crPassiveStat(int tierIn, ref cAbilityData refIn, int passiveTpyeIn, int abilityCoinCostIn, cLock extraLockIn, float potencyIn, string nameIn, string spriteNameIn, string descIn, int scriptedAttackIn = 0)
    {
        if (null == descIn)
        {
            descIn = this.mPreviousDescription;
        }
        else
        {
            this.mPreviousDescription = descIn;
        }
        cLock abilityCoinCost = cLock.cr_AbilityCoinCost(abilityCoinCostIn, extraLockIn);
        DBAbilityTQ.mAbilityCointsCounter += abilityCoinCostIn;
        // onUse_RemoveStealth is fixed at false and mount_CanBeUsedOnMount at true for every
        // passive record.
        DBAbility.cr(ref refIn, 0, passiveTpyeIn, null, scriptedAttackIn, tierIn, this.mCurrentCategory, this.mCurrentSkillData, this.mCurrentSkillData_Extra, cLanguage.lang(nameIn, descIn, cTextCol.gold(nameIn)), abilityCoinCost, potencyIn, 1f, 0f, 0f, null, null, spriteNameIn, false, true, null);
        return refIn;
    }

    /// <summary>
    /// Registers this instance as DBAbility.mInstance. Constructing another instance replaces the
    /// one stored there.
    /// </summary>
    public DBAbilityTQ()
    {
        DBAbility.mInstance = this;
    }

    /// <summary>
    /// The category fields start null and are filled through ref by crCategory in loadDatabase.
    /// Reading one before that yields null.
    /// </summary>
    public static cAbilityCategory mCategory_Physical = null;

    public static cAbilityCategory mCategory_Rogue = null;

    public static cAbilityCategory mCategory_Passive = null;

    public static cAbilityCategory mCategory_Spells_Generic = null;

    public static cAbilityCategory mCategory_Spells_Restorative = null;

    public static cAbilityCategory mCategory_Spells_Destructive = null;

    public static cAbilityCategory mCategory_Spells_Creature = null;

    /// <summary>
    /// Every record field starts as a new empty cAbilityData, so the ref handed to cr always points
    /// at an object. The pages and AI lists read these fields only after cr has run on each.
    /// </summary>
    public static cAbilityData mMightyStrength1 = new cAbilityData();

    public static cAbilityData mMightyStrength2 = new cAbilityData();

    public static cAbilityData mMightyStrength3 = new cAbilityData();

    public static cAbilityData mDesperateDefence1 = new cAbilityData();

    public static cAbilityData mDesperateDefence2 = new cAbilityData();

    public static cAbilityData mDesperateDefence3 = new cAbilityData();

    public static cAbilityData mPowerThrow1 = new cAbilityData();

    public static cAbilityData mPowerThrow2 = new cAbilityData();

    public static cAbilityData mPowerThrow3 = new cAbilityData();

    public static cAbilityData mAOEStun1 = new cAbilityData();

    public static cAbilityData mAOEStun2 = new cAbilityData();

    public static cAbilityData mAOEStun3 = new cAbilityData();

    public static cAbilityData mStealth1 = new cAbilityData();

    public static cAbilityData mStealth2 = new cAbilityData();

    public static cAbilityData mStealth3 = new cAbilityData();

    /// <summary>
    /// The passive records are declared here but are the first ones loadDatabase builds.
    /// </summary>
    public static cAbilityData mFortifyHealth1 = new cAbilityData();

    public static cAbilityData mFortifyHealth2 = new cAbilityData();

    public static cAbilityData mFortifyHealth3 = new cAbilityData();

    public static cAbilityData mFortifyHealth4 = new cAbilityData();

    public static cAbilityData mFortifyStrength1 = new cAbilityData();

    public static cAbilityData mFortifyStrength2 = new cAbilityData();

    public static cAbilityData mFortifyStrength3 = new cAbilityData();

    public static cAbilityData mFortifyStrength4 = new cAbilityData();

    public static cAbilityData mFortifyDefence1 = new cAbilityData();

    public static cAbilityData mFortifyDefence2 = new cAbilityData();

    public static cAbilityData mFortifyDefence3 = new cAbilityData();

    public static cAbilityData mFortifyDefence4 = new cAbilityData();

    public static cAbilityData mMovementSpeed1 = new cAbilityData();

    public static cAbilityData mMovementSpeed2 = new cAbilityData();

    public static cAbilityData mMovementSpeed3 = new cAbilityData();

    public static cAbilityData mMovementSpeed4 = new cAbilityData();

    public static cAbilityData mCreatureSpeak1 = new cAbilityData();

    public static cAbilityData mCreatureSpeak2 = new cAbilityData();

    public static cAbilityData mCreatureSpeak3 = new cAbilityData();

    public static cAbilityData mCreatureRaising1 = new cAbilityData();

    public static cAbilityData mCreatureRaising2 = new cAbilityData();

    public static cAbilityData mCreatureRaising3 = new cAbilityData();

    public static cAbilityData mCraftmanship1 = new cAbilityData();

    public static cAbilityData mCraftmanship2 = new cAbilityData();

    public static cAbilityData mCraftmanship3 = new cAbilityData();

    public static cAbilityData mCraftmanship4 = new cAbilityData();

    public static cAbilityData mAutoIdentifyItem = new cAbilityData();

    /// <summary>
    /// The Generic spell records are built with the cursor skill set by their own block:
    /// Destruction, Defensive Magical, or none for Slow Time and Call Mount.
    /// </summary>
    public static cAbilityData mMagicAttackBuff1 = new cAbilityData();

    public static cAbilityData mMagicAttackBuff2 = new cAbilityData();

    public static cAbilityData mMagicAttackBuff3 = new cAbilityData();

    public static cAbilityData mMagicDefenceBuff1 = new cAbilityData();

    public static cAbilityData mMagicDefenceBuff2 = new cAbilityData();

    public static cAbilityData mMagicDefenceBuff3 = new cAbilityData();

    public static cAbilityData mHealthBoost1 = new cAbilityData();

    public static cAbilityData mHealthBoost2 = new cAbilityData();

    public static cAbilityData mHealthBoost3 = new cAbilityData();

    public static cAbilityData mHealthRegen1 = new cAbilityData();

    public static cAbilityData mHealthRegen2 = new cAbilityData();

    public static cAbilityData mHealthRegen3 = new cAbilityData();

    public static cAbilityData mManaRegen1 = new cAbilityData();

    public static cAbilityData mManaRegen2 = new cAbilityData();

    public static cAbilityData mManaRegen3 = new cAbilityData();

    public static cAbilityData mTimeSlow1 = new cAbilityData();

    public static cAbilityData mTimeSlow2 = new cAbilityData();

    public static cAbilityData mTimeSlow3 = new cAbilityData();

    public static cAbilityData mCallMount = new cAbilityData();

    /// <summary>
    /// The Destruction records are built with an element as primary skill and rMagicDestruction as
    /// extra, apart from Poison and Disease, which have Destruction as primary and no extra.
    /// </summary>
    public static cAbilityData mProjectile_Fire1 = new cAbilityData();

    public static cAbilityData mProjectile_Fire2 = new cAbilityData();

    public static cAbilityData mProjectile_Fire3 = new cAbilityData();

    public static cAbilityData mAOE_Fire1 = new cAbilityData();

    public static cAbilityData mAOE_Fire2 = new cAbilityData();

    public static cAbilityData mAOE_Fire3 = new cAbilityData();

    public static cAbilityData mProjectile_Ice1 = new cAbilityData();

    public static cAbilityData mProjectile_Ice2 = new cAbilityData();

    public static cAbilityData mProjectile_Ice3 = new cAbilityData();

    public static cAbilityData mAOE_Ice1 = new cAbilityData();

    public static cAbilityData mAOE_Ice2 = new cAbilityData();

    public static cAbilityData mAOE_Ice3 = new cAbilityData();

    public static cAbilityData mProjectile_Earth1 = new cAbilityData();

    public static cAbilityData mProjectile_Earth2 = new cAbilityData();

    public static cAbilityData mProjectile_Earth3 = new cAbilityData();

    public static cAbilityData mAOE_Earth1 = new cAbilityData();

    public static cAbilityData mAOE_Earth2 = new cAbilityData();

    public static cAbilityData mAOE_Earth3 = new cAbilityData();

    public static cAbilityData mProjectile_Dark1 = new cAbilityData();

    public static cAbilityData mProjectile_Dark2 = new cAbilityData();

    public static cAbilityData mProjectile_Dark3 = new cAbilityData();

    public static cAbilityData mAOE_Dark1 = new cAbilityData();

    public static cAbilityData mAOE_Dark2 = new cAbilityData();

    public static cAbilityData mAOE_Dark3 = new cAbilityData();

    public static cAbilityData mProjectile_Light1 = new cAbilityData();

    public static cAbilityData mProjectile_Light2 = new cAbilityData();

    public static cAbilityData mProjectile_Light3 = new cAbilityData();

    public static cAbilityData mAOE_Light1 = new cAbilityData();

    public static cAbilityData mAOE_Light2 = new cAbilityData();

    public static cAbilityData mAOE_Light3 = new cAbilityData();

    public static cAbilityData mProjectilePoison_1 = new cAbilityData();

    public static cAbilityData mProjectilePoison_2 = new cAbilityData();

    public static cAbilityData mProjectilePoison_3 = new cAbilityData();

    public static cAbilityData mAOEDisease_1 = new cAbilityData();

    public static cAbilityData mAOEDisease_2 = new cAbilityData();

    public static cAbilityData mAOEDisease_3 = new cAbilityData();

    /// <summary>
    /// The Creature Spells records are built in one block; the first twelve carry Restoration and
    /// Rearing, and the last six carry no skill.
    /// </summary>
    public static cAbilityData mCreatureHealthBoost1 = new cAbilityData();

    public static cAbilityData mCreatureHealthBoost2 = new cAbilityData();

    public static cAbilityData mCreatureHealthBoost3 = new cAbilityData();

    public static cAbilityData mCreatureHealthRegen1 = new cAbilityData();

    public static cAbilityData mCreatureHealthRegen2 = new cAbilityData();

    public static cAbilityData mCreatureHealthRegen3 = new cAbilityData();

    public static cAbilityData mCreatureHealthBoostAll1 = new cAbilityData();

    public static cAbilityData mCreatureHealthBoostAll2 = new cAbilityData();

    public static cAbilityData mCreatureHealthBoostAll3 = new cAbilityData();

    public static cAbilityData mCreatureHealthRegenAll1 = new cAbilityData();

    public static cAbilityData mCreatureHealthRegenAll2 = new cAbilityData();

    public static cAbilityData mCreatureHealthRegenAll3 = new cAbilityData();

    public static cAbilityData mCreatureAttackBoostAll1 = new cAbilityData();

    public static cAbilityData mCreatureAttackBoostAll2 = new cAbilityData();

    public static cAbilityData mCreatureAttackBoostAll3 = new cAbilityData();

    public static cAbilityData mCreatureDefenceBoostAll1 = new cAbilityData();

    public static cAbilityData mCreatureDefenceBoostAll2 = new cAbilityData();

    public static cAbilityData mCreatureDefenceBoostAll3 = new cAbilityData();

    /// <summary>
    /// The Revive fields are declared last but are built inside the Restoration block and placed on
    /// its page.
    /// </summary>
    public static cAbilityData mRevive1 = new cAbilityData();

    public static cAbilityData mRevive2 = new cAbilityData();

    public static cAbilityData mRevive3 = new cAbilityData();

    /// <summary>
    /// Static running sum of every coin cost passed to any builder. Nothing in this class resets
    /// it, so a second loadDatabase call would log 834 instead of 417.
    /// </summary>
    private static int mAbilityCointsCounter = 0;

    /// <summary>
    /// Primary skill copied into each new record. A block sets it and it stays in place until
    /// another block changes it, which is why several blocks reset it to null.
    /// </summary>
    private cSkillData mCurrentSkillData = null;

    /// <summary>
    /// Extra skill copied into each new record. It is set only for the Destruction elements and the
    /// first Creature chains, and is null elsewhere.
    /// </summary>
    private cSkillData mCurrentSkillData_Extra = null;

    /// <summary>
    /// Category stamped on each new record and the target of every addPage call. Both the records
    /// and the pages of a block therefore land in the same category.
    /// </summary>
    private cAbilityCategory mCurrentCategory = null;

    /// <summary>
    /// Tail of the current tier chain: either the root just built or the last value addChild
    /// returned. Only the next addChild call in loadDatabase reads it.
    /// </summary>
    private cAbilityData mCurr;

    private const string PREVIOUS_DESCRIPTION = null;

    /// <summary>
    /// The description handed to later tiers that pass null. Being an instance field, it keeps its
    /// value between loadDatabase calls on the same object.
    /// </summary>
    private string mPreviousDescription = "";
}
