/// <summary>
/// Builds the skill table: loadDatabase sizes the inherited storage, then creates each skill
/// through crS. crS fills one of the public static fields and tags it with one of the six
/// SKILL_TYPE constants. crS forwards to the inherited cr, substituting a red reticule colour when
/// none is given, then attaches three optional crafting sound groups to the object cr produced. The
/// static fields stay null until loadDatabase runs, so code reading them depends on that call
/// having happened first. Only crafting skills pass a minigame amount, a colour or sounds; every
/// other skill takes the defaults.
/// </summary>
public class DBSkillTQ : DBSkill
{
    #region Skill References

    public static cSkillData rMelee;
    public static cSkillData rLongSwords;
    public static cSkillData rGreatSwords;
    public static cSkillData rAxes;
    public static cSkillData rGreatAxes;
    public static cSkillData rPolearms;
    public static cSkillData rBlunts;
    public static cSkillData rGreatBlunts;
    public static cSkillData rDaggers;

    public static cSkillData rMarksmanship;
    public static cSkillData rBows;
    public static cSkillData rCrossbows;

    public static cSkillData rMagicalStaves;
    public static cSkillData rMagicRestoration;
    public static cSkillData rMagicDestruction;
    public static cSkillData rMagicElement_Fire;
    public static cSkillData rMagicElement_Ice;
    public static cSkillData rMagicElement_Earth;
    public static cSkillData rMagicElement_Dark;
    public static cSkillData rMagicElement_Light;

    public static cSkillData rArmourAgile;
    public static cSkillData rArmourHeavy;
    public static cSkillData rArmourMagic;

    public static cSkillData rDefensivePhysical;
    public static cSkillData rDefensiveMagical;

    public static cSkillData rCraft_Cooking;
    public static cSkillData rCraft_Fishing;
    public static cSkillData rCraft_Mining;
    public static cSkillData rCraft_JewelSmith;
    public static cSkillData rCraft_Smelting;
    public static cSkillData rCraft_WeaponSmith;
    public static cSkillData rCraft_ArmourSmith;
    public static cSkillData rCraft_MagicWeaving;
    public static cSkillData rCraft_Alchemy;

    public static cSkillData rMonster_Capturing;
    public static cSkillData rMonster_Rearing;

    public static cSkillData rStealth;
    public static cSkillData rBartering;

    #endregion
    #region Skill Types

    /// <summary>
    /// Equals the number of type constants below, whose values run from 0 to 5.
    /// </summary>
    public const int SKILL_MAXTYPES = 6;
    public const int SKILL_TYPE_COMBAT_MELEE = 0;
    public const int SKILL_TYPE_COMBAT_RANGED = 1;
    public const int SKILL_TYPE_COMBAT_MAGIC = 2;
    public const int SKILL_TYPE_DEFENSIVE = 3;
    public const int SKILL_TYPE_CRAFTING = 4;
    public const int SKILL_TYPE_MISC = 5;

    #endregion
    /// <summary>
    /// Stores this object in the inherited mInstance field, so the most recently constructed
    /// instance is the one referenced there.
    /// </summary>
    public DBSkillTQ()
    {
        mInstance = this;
    }

    public override void loadDatabase()
    {
        // Sizes the inherited storage to 47 before any crS call adds to it.
        setArraySize(47);

        // sType is reassigned before each group, so each skill takes the type of the nearest
        // assignment above it; moving a call across a group boundary changes its type.
        int sType = SKILL_TYPE_COMBAT_MELEE;
        crS(ref rMelee, sType);
        crS(ref rLongSwords, sType);
        crS(ref rGreatSwords, sType);
        crS(ref rAxes, sType);
        crS(ref rGreatAxes, sType);
        crS(ref rPolearms, sType);
        crS(ref rBlunts, sType);
        crS(ref rGreatBlunts, sType);
        crS(ref rDaggers, sType);
        sType = SKILL_TYPE_COMBAT_RANGED;
        crS(ref rMarksmanship, sType);
        crS(ref rBows, sType);
        crS(ref rCrossbows, sType);
        sType = SKILL_TYPE_COMBAT_MAGIC;
        crS(ref rMagicalStaves, sType);
        crS(ref rMagicRestoration, sType);
        crS(ref rMagicDestruction, sType);
        crS(ref rMagicElement_Fire, sType);
        crS(ref rMagicElement_Ice, sType);
        crS(ref rMagicElement_Earth, sType);
        crS(ref rMagicElement_Dark, sType);
        crS(ref rMagicElement_Light, sType);
        sType = SKILL_TYPE_DEFENSIVE;
        crS(ref rArmourAgile, sType);
        crS(ref rArmourHeavy, sType);
        crS(ref rArmourMagic, sType);
        crS(ref rDefensivePhysical, sType);
        crS(ref rDefensiveMagical, sType);
        sType = SKILL_TYPE_CRAFTING;
        // Crafting calls pass a minigame behaviour amount between 0 and 0.6, plus start, tool and
        // ambience sound groups. Fishing and Mining instead pass a light-blue reticule colour and
        // no sounds.
        crS(ref rCraft_Cooking, sType, 0.2f, null, cAudioSFXTQ.rCraft_Cooking_Start, cAudioSFXTQ.rCraft_Cooking_Tool, cAudioSFXTQ.rCraft_Cooking_Amb);
        crS(ref rCraft_Fishing, sType, 0f, cColor.mColor_Blue_Light);
        crS(ref rCraft_Mining, sType, 0f, cColor.mColor_Blue_Light);
        crS(ref rCraft_Smelting, sType, 0.1f, null, cAudioSFXTQ.rCraft_Smelting_Start, cAudioSFXTQ.rCraft_Smelting_Tool, cAudioSFXTQ.rCraft_Smelting_Amb);
        crS(ref rCraft_JewelSmith, sType, 0f, null, cAudioSFXTQ.rCraft_JewelSmith_Start, cAudioSFXTQ.rCraft_JewelSmith_Tool, cAudioSFXTQ.rCraft_JewelSmith_Amb);
        crS(ref rCraft_WeaponSmith, sType, 0.2f, null, cAudioSFXTQ.rCraft_WeaponSmith_Start, cAudioSFXTQ.rCraft_WeaponSmith_Tool, cAudioSFXTQ.rCraft_WeaponSmith_Amb);
        crS(ref rCraft_ArmourSmith, sType, 0.2f, null, cAudioSFXTQ.rCraft_ArmourSmith_Start, cAudioSFXTQ.rCraft_ArmourSmith_Tool, cAudioSFXTQ.rCraft_ArmourSmith_Amb);
        crS(ref rCraft_MagicWeaving, sType, 0.2f, null, cAudioSFXTQ.rCraft_MagicWeaving_Start, cAudioSFXTQ.rCraft_MagicWeaving_Tool, cAudioSFXTQ.rCraft_MagicWeaving);
        crS(ref rCraft_Alchemy, sType, 0.6f, null, cAudioSFXTQ.rCraft_Alchemy_Start, cAudioSFXTQ.rCraft_Alchemy_Tool, cAudioSFXTQ.rCraft_Alchemy_Amb);
        sType = SKILL_TYPE_MISC;
        crS(ref rMonster_Capturing, sType);
        crS(ref rMonster_Rearing, sType);
        crS(ref rStealth, sType);
        crS(ref rBartering, sType);

        cUtil.log("Database skill TQ loaded! Total=" + mTotal);
    }

    /// <summary>
    /// Creates one skill through the inherited cr using the skill language table. A null colour
    /// becomes cColor.mColor_RedPure, so every skill ends up with a reticule colour. The sound
    /// fields are set after cr returns, which relies on cr having stored an object in skillIn
    /// through the ref. Null sound arguments are stored as null.
    /// </summary>
    public void crS(ref cSkillData skillIn, int skillTypeIn, float minigameSparadicBehaviourAmount = 0f, cColor color_Weapon_Equipped_TargetReticuleColor = null, 
    cAudioClipGroup audioStartCraft = null, cAudioClipGroup audioUseTool = null, cAudioClipGroup audioAmbience = null)
    {
        cr(ref skillIn, cLanguage.SKILL_LANGUAGE, skillTypeIn, minigameSparadicBehaviourAmount, color_Weapon_Equipped_TargetReticuleColor == null?cColor.mColor_RedPure : color_Weapon_Equipped_TargetReticuleColor);
        skillIn.mSFX_StartCraft = audioStartCraft;
        skillIn.mSFX_UseTool = audioUseTool;
        skillIn.mSFX_Ambience = audioAmbience;
    }
}
