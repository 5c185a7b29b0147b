/*
 * Builds crafting recipes for the alchemy, cooking, jewel-smithing, smelting and weapon-smithing
 * skills. Each builder fixes the skill and some arguments, then fills the caller's cRecipeData
 * through the shared cr method. crWeap picks ingredients from a tier number and from the
 * mTierCurrent/mTierCurrentCount pair. Because of that pair, consecutive calls with the same tier
 * get rising costs, so the call order decides each recipe's ingredients. Weapon and ammo
 * difficulty, required skill level and reward sizes are all derived from one level number divided
 * by 200. isPowerUpGem reads back what crJewelery stored.
 */
using UnityEngine;


public partial class DBRecipeTQ : DBRecipe
{
    #region RECIPES

    /// <summary>
    /// Static holders for smelting recipes of four ingot grades in three sizes each. As static
    /// fields they start null until something assigns them, for example by passing one by ref to a
    /// builder below.
    /// </summary>
    public static cRecipeData rSmithing_Ingot_Iron_S;
    public static cRecipeData rSmithing_Ingot_Iron_M;
    public static cRecipeData rSmithing_Ingot_Iron_L;
    public static cRecipeData rSmithing_Ingot_Steel_S;
    public static cRecipeData rSmithing_Ingot_Steel_M;
    public static cRecipeData rSmithing_Ingot_Steel_L;
    public static cRecipeData rSmithing_Ingot_Gold_S;
    public static cRecipeData rSmithing_Ingot_Gold_M;
    public static cRecipeData rSmithing_Ingot_Gold_L;
    public static cRecipeData rSmithing_Ingot_Legendary_S;
    public static cRecipeData rSmithing_Ingot_Legendary_M;
    public static cRecipeData rSmithing_Ingot_Legendary_L;

    #endregion

    #region PERSONAL

    /// <summary>
    /// Returns true only for recipes whose related skill is jewel smithing, handing back the
    /// application type that crJewelery stored. Every other recipe gives false with the out value
    /// set to 0. A null r throws on the first field read.
    /// </summary>
    public static bool isPowerUpGem(cRecipeData r, out int itemApplicaitonType)
    {
        if(r.mRelatedSkill == DBSkillTQ.rCraft_JewelSmith)
        {
            itemApplicaitonType = r.mPowerUpGem_ItemApplicationType;
            return true;
        }

        itemApplicaitonType = 0;
        return false;
    }

    #endregion

    /// <summary>
    /// Adds no ingredient-length check, unlike cooking and smelting, so mismatched arrays reach cr
    /// unchecked. It passes no flexible extras, an empty name string, 1 and 60 as the last fixed
    /// arguments.
    /// </summary>
    public void crAlc(ref cRecipeData refIn, int skillLevelIn, float difficultyIn, cItemData resultIn, int itemCraftTypePriorityIn, float pointsRequiredIn, cReward rewardIn = null, cItemData[] itemDataIngredients = null, int[] quantityRequirementsIn = null, bool lockedOnNewGame = true, cLock lockOverrideIn = null)
    {

        // The reward name becomes "<alchemy skill name> - <mastery text> <result name>". It is
        // rewritten only when a reward is given, and resultIn must then be non-null.
        if (rewardIn != null)
            rewardIn.mName = (DBSkillTQ.rCraft_Alchemy.getName() + " - " + cLanguage.REWARD_NAME_RECIPE_MASTERYOF + " " + resultIn.getName_NoQuotes());

        cr(ref refIn, DBSkillTQ.rCraft_Alchemy, skillLevelIn, lockOverrideIn, lockedOnNewGame, false, difficultyIn, resultIn, itemDataIngredients, quantityRequirementsIn,  null, itemCraftTypePriorityIn, pointsRequiredIn, "", 1, rewardIn, 60);
    }

    public void crCooking(ref cRecipeData refIn, int skillLevelIn, float difficultyIn, cItemData resultIn, cItemData[] itemDataIngredients, int[] quantityRequirementsIn, cItemData[] itemDataIngredients_ExtraThatsFlexible = null, cReward rewardIn = null, bool lockedOnNewGame = true, cLock lockOverrideIn = null)
    {
        // Both arrays are read here, so neither may be null; each ingredient pairs with the
        // quantity at the same index.
        if (itemDataIngredients.Length != quantityRequirementsIn.Length)
        {
            cUtil.log(cTextCol.orange("ERRRORRR! recipe ingredient quantities length dont match ingredients length!"));
            cRecipeActivity lActivity = null;
            lActivity.activityCancel();
        }

        // Passes true where crAlc passes false, and 0 for priority and required points, with 0
        // instead of 1 before the reward.
        cr(ref refIn, DBSkillTQ.rCraft_Cooking, skillLevelIn, lockOverrideIn, lockedOnNewGame, true, difficultyIn, resultIn, itemDataIngredients, quantityRequirementsIn, itemDataIngredients_ExtraThatsFlexible, 0, 0f, "", 0, rewardIn, 60);
    }


    /// <summary>
    /// The buff's display name comes from the buff type, the element's database index (0 when no
    /// element is given) and the on-hit action. It is used both as the reward name and as the
    /// recipe name passed to cr.
    /// </summary>
    public void crJewelery(ref cRecipeData refIn, int skillLevelIn, float difficultyIn, int itemApplicationType, cItemData resultIn, float bufffFinalMult, int buffType, cElementData buffType_Element, cAction buffType_OnHitAction, int itemCraftTypePriorityIn, float pointsRequiredIn, cReward rewardIn = null, cItemData[] itemDataIngredients_ExtraThatsFlexible = null, int[] quantityRequirementsIn = null, bool lockedOnNewGame = true, cLock lockOverrideIn = null)
    {
        string lBuffName = cLanguage.buff_GetName_AsRecipe(buffType, buffType_Element == null ? 0 : buffType_Element.mIndexInDatabase, buffType_OnHitAction);

        if (rewardIn != null)
            rewardIn.mName = (DBSkillTQ.rCraft_JewelSmith.getName() + " - " + cLanguage.REWARD_NAME_RECIPE_MASTERYOF + " " + lBuffName);

               
        // Passes null as the fixed ingredient list, so the recipe's inputs come only from the
        // flexible extras with their quantities. MASTERY_TOTALNEEDED_JEWELERY takes the last
        // argument where other builders pass 60 or 10.
        cr(ref refIn, DBSkillTQ.rCraft_JewelSmith, skillLevelIn, lockOverrideIn, lockedOnNewGame,  false, difficultyIn, resultIn, null, quantityRequirementsIn, itemDataIngredients_ExtraThatsFlexible, itemCraftTypePriorityIn, pointsRequiredIn, lBuffName, 1, rewardIn, MASTERY_TOTALNEEDED_JEWELERY);

        
        // These fields are set after cr so that refIn holds the built recipe. Whatever cr wrote to
        // the same fields is overwritten here.
        refIn.mPowerUpGem_ItemApplicationType = itemApplicationType;
        // Because the flexible list is the only ingredient source here, this flag asks that at
        // least one of those extras be supplied.
        refIn.mExtraIngredientsThatsFlexible_AtLeastOneIsRequired = true;        
        refIn.mShowRecipeNameInResultItemSmartBox = true;

        refIn.mUniqueItemBuffToGiveItems = buffType;
        refIn.mUniqueItemBuffToGiveItems_FinalAmountMult = bufffFinalMult;
        refIn.mUniqueItemBuffToGiveItems_ElementData = buffType_Element;
        refIn.mUniqueItemBuffToGiveItems_Action = buffType_OnHitAction;

        // The result item's craft data gets the same application type as the recipe, so gem and
        // recipe agree on which equipment the buff applies to.
        resultIn.createCraftData().mPowerGem_EquipmentApplicationType = itemApplicationType;
    }

    public void crSmelting(ref cRecipeData refIn, int skillLevelIn, float difficultyIn, cItemData resultIn, cItemData[] itemDataIngredients, int[] quantityRequirementsIn, cItemData[] itemDataIngredients_ExtraThatsFlexible = null, cReward rewardIn = null, bool lockedOnNewGame = true, cLock lockOverrideIn = null)
    {
        // Same pairing rule as crCooking: the arrays must be non-null and of equal length.
        if (itemDataIngredients.Length != quantityRequirementsIn.Length)
        {
            cUtil.log(cTextCol.orange("ERRRORRR! recipe ingredient quantities length dont match ingredients length!"));
            cRecipeActivity lActivity = null;
            lActivity.activityCancel();
        }

        // Identical to crCooking except for the smelting skill.
        cr(ref refIn, DBSkillTQ.rCraft_Smelting, skillLevelIn, lockOverrideIn, lockedOnNewGame, true, difficultyIn, resultIn, itemDataIngredients, quantityRequirementsIn, itemDataIngredients_ExtraThatsFlexible, 0, 0f, "", 0, rewardIn, 60);
    }



    #region WEAPONSMITH

    // for special ancient spirit weaps!
    private const int WEAPTIER_AFTER_ANCIENTSPIRIT = 12;


    /// <summary>
    /// Each overload replaces both arrays with fresh ones of one to four entries, so earlier
    /// contents are discarded. Quantities are raised to at least 1 and then truncated: 0.4 gives 1
    /// and 7.5 gives 7.
    /// </summary>
    void crIngredientsSub(ref cItemData[] itemRequirements, ref int[] quantityRequirements, cItemData i1, float quan1)
    {
        itemRequirements = new cItemData[] { i1 };
        quantityRequirements = new int[] { (int)Mathf.Max(quan1, 1) };
    }
    void crIngredientsSub(ref cItemData[] itemRequirements, ref int[] quantityRequirements, cItemData i1, float quan1, cItemData i2, float quan2)
    {
        itemRequirements = new cItemData[] { i1, i2 };
        quantityRequirements = new int[] { (int)Mathf.Max(quan1, 1), (int)Mathf.Max(quan2, 1) };
    }
    void crIngredientsSub(ref cItemData[] itemRequirements, ref int[] quantityRequirements, cItemData i1, float quan1, cItemData i2, float quan2, cItemData i3, float quan3)
    {
        itemRequirements = new cItemData[] { i1, i2, i3 };
        quantityRequirements = new int[] { (int)Mathf.Max(quan1, 1), (int)Mathf.Max(quan2, 1), (int)Mathf.Max(quan3, 1) };
    }
    void crIngredientsSub(ref cItemData[] itemRequirements, ref int[] quantityRequirements, cItemData i1, float quan1, cItemData i2, float quan2, cItemData i3, float quan3, cItemData i4, float quan4)
    {
        itemRequirements = new cItemData[] { i1, i2, i3, i4 };
        quantityRequirements = new int[] { (int)Mathf.Max(quan1, 1), (int)Mathf.Max(quan2, 1), (int)Mathf.Max(quan3, 1), (int)Mathf.Max(quan4, 1) };
    }

    /// <summary>
    /// Public so other code can read the jewel-smithing value that crJewelery passes as cr's last
    /// argument.
    /// </summary>
    public const int MASTERY_TOTALNEEDED_JEWELERY = 15;

    /// <summary>
    /// Ingredients depend on tierIn and, for tiers 1–3 and 18, on how many recipes of that tier
    /// came just before. Difficulty, skill level and reward come from the result item's equipment
    /// level.
    /// </summary>
    public void crWeap(ref cRecipeData refIn, cItemData resultIn, int tierIn, cItemData[] itemDataIngredients_ExtraThatsFlexible, cLock lockOverrideIn = null, bool lockedOnNewGame = true, int finalSkillLvlOverride = -1)
    {
        // ingredients
        cItemData[] itemRequirements = null;
        int[] quantityRequirements = null;

        // Consecutive calls with the same tier count up, and a new tier restarts at 0. For
        // example, tiers 1,1,1,2,1 give counts 0,1,2,0,0.
        if (mTierCurrent != tierIn)
        {
            mTierCurrent = tierIn;
            mTierCurrentCount = 0;
        }
        else
            ++mTierCurrentCount;

        // Tiers 1–3 define costs only for counts 0–4. A sixth or later recipe in a row of the same
        // tier matches no case, leaving both arrays null when cr is called.
        if (tierIn == 1)
        {
            switch (mTierCurrentCount)
            {
                case 0: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_S, 2); break;
                case 1: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_S, 4); break;
                case 2: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_S, 8); break;
                case 3: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_S, 11); break;
                case 4: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_S, 5, DBItemTQ.rSmithing_Ingot_Iron_M, 1); break;
                default: break;
            }
        }
        if (tierIn == 2)
        {
            switch (mTierCurrentCount)
            {
                case 0: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_S, 2); break;
                case 1: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_S, 4); break;
                case 2: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_S, 8); break;
                case 3: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_S, 11); break;
                case 4: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_S, 5, DBItemTQ.rSmithing_Ingot_Steel_M, 1); break;
                default: break;
            }
        }
        if (tierIn == 3)
        {
            switch (mTierCurrentCount)
            {
                // Gold costs more than iron and steel at every step, e.g. 3 against 2 small ingots
                // for the first recipe.
                case 0: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Gold_S, 3); break;
                case 1: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Gold_S, 6); break;
                case 2: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Gold_S, 10); break;
                case 3: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Gold_S, 14); break;
                case 4: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Gold_S, 7, DBItemTQ.rSmithing_Ingot_Gold_M, 2); break;
                default: break;
            }
        }

        // Tiers 4–7, 9 and 12 ignore the counter, so every recipe of such a tier costs the same.
        // Tier 8 and tiers 13–17 get no ingredients from any branch here.
        switch (tierIn)
        {
            case 4: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_M, 7, DBItemTQ.rSmithing_Ingot_Gold_S, 5); break;
            case 5: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_M, 12, DBItemTQ.rSmithing_Ingot_Gold_M, 5); break;
            case 6: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Gold_S, 10, DBItemTQ.rSmithing_Ingot_Gold_M, 9); break;
            case 7: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_L, 5, DBItemTQ.rSmithing_Ingot_Gold_M, 10); break;
            case 9: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_L, 15, DBItemTQ.rSmithing_Ingot_Gold_M, 15); break;
            case WEAPTIER_AFTER_ANCIENTSPIRIT: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Iron_L, 50, DBItemTQ.rSmithing_Ingot_Steel_L, 50, DBItemTQ.rSmithing_Ingot_Gold_L, 50); break;
        }

        if (tierIn == 10)
        {
            // bane weaps
            cItemData itemDataBane = null;
            int quanBane = 5;
            // The first matching branch wins, so a skill listed in both lists uses the earlier
            // quantity.
            if (resultIn.mSkillData == DBSkillTQ.rLongSwords || resultIn.mSkillData == DBSkillTQ.rAxes || resultIn.mSkillData == DBSkillTQ.rBows)
            {
                itemDataBane = DBItemTQ.rBaneCrystal;
                // The tier constant doubles as a count here, so these weapons need 12 bane
                // crystals. Changing WEAPTIER_AFTER_ANCIENTSPIRIT also changes this quantity and
                // the tier-12 match above.
                quanBane = WEAPTIER_AFTER_ANCIENTSPIRIT;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rBlunts || resultIn.mSkillData == DBSkillTQ.rDaggers || resultIn.mSkillData == DBSkillTQ.rBows)
            {
                itemDataBane = DBItemTQ.rBaneCrystal;
                quanBane = 9;
            }
            else
            {
                // Any weapon skill not listed above falls back to 7 bane rocks.
                itemDataBane = DBItemTQ.rBaneRock;
                quanBane = 7;
            }
            crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_L, 10, DBItemTQ.rSmithing_Ingot_Gold_M, 10, itemDataBane, quanBane);
        }

        // Every branch needs 10 salts; only the element chosen by weapon skill varies. All
        // branches add 5 glowing salts and the same ingot costs.
        if (tierIn == 11)
        {
            // spiritsalts
            cItemData itemDataSpirit = null;
            int quanSpirit = 5;
            if (resultIn.mSkillData == DBSkillTQ.rLongSwords || resultIn.mSkillData == DBSkillTQ.rBows)
            {
                itemDataSpirit = DBItemTQ.rSpiritSaltsFire;
                quanSpirit = 10;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rBlunts || resultIn.mSkillData == DBSkillTQ.rPolearms)
            {
                itemDataSpirit = DBItemTQ.rSpiritSaltsIce;
                quanSpirit = 10;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rAxes || resultIn.mSkillData == DBSkillTQ.rDaggers)
            {
                itemDataSpirit = DBItemTQ.rSpiritSaltsEarth;
                quanSpirit = 10;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rGreatSwords || resultIn.mSkillData == DBSkillTQ.rGreatAxes || resultIn.mSkillData == DBSkillTQ.rGreatBlunts)
            {
                itemDataSpirit = DBItemTQ.rSpiritSaltsDark;
                quanSpirit = 10;
            }
            else
            {
                itemDataSpirit = DBItemTQ.rSpiritSaltsLight;
                quanSpirit = 10;
            }
            crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Steel_L, 15, DBItemTQ.rSmithing_Ingot_Gold_L, 10, DBItemTQ.rSpiritSaltsGlowing, 5, itemDataSpirit, quanSpirit);
        }

        // The scale element is chosen by weapon skill as in tier 11, while the counter scales the
        // amounts.
        if (tierIn == 18)
        {
            cItemData itemDataDragonScale = null;
            int dragonScaleQuan = 5;
            if (resultIn.mSkillData == DBSkillTQ.rLongSwords || resultIn.mSkillData == DBSkillTQ.rBows)
            {
                itemDataDragonScale = DBItemTQ.rDragonScaleFire;
                dragonScaleQuan = 15;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rBlunts || resultIn.mSkillData == DBSkillTQ.rPolearms)
            {
                itemDataDragonScale = DBItemTQ.rDragonScaleIce;
                dragonScaleQuan = 15;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rAxes || resultIn.mSkillData == DBSkillTQ.rDaggers)
            {
                itemDataDragonScale = DBItemTQ.rDragonScaleEarth;
                dragonScaleQuan = 15;
            }
            else if (resultIn.mSkillData == DBSkillTQ.rGreatSwords || resultIn.mSkillData == DBSkillTQ.rGreatAxes || resultIn.mSkillData == DBSkillTQ.rGreatBlunts)
            {
                itemDataDragonScale = DBItemTQ.rDragonScaleDark;
                dragonScaleQuan = 15;
            }
            else
            {
                itemDataDragonScale = DBItemTQ.rDragonScaleLight;
                dragonScaleQuan = 15;
            }

            // With the base of 15, count 0 needs (int)(7.5)=7 scales and count 2 needs
            // (int)(22.5)=22. Counts of 3 or more match no case and leave the arrays null.
            switch (mTierCurrentCount)
            {
                case 0: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Legendary_S, 10, DBItemTQ.rDragonHorn, 5, itemDataDragonScale, (int)(dragonScaleQuan*.5f)); break;
                case 1: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Legendary_S, 20, DBItemTQ.rDragonHorn, 15, itemDataDragonScale, dragonScaleQuan, DBItemTQ.rDragonScaleGold, 3); break;
                case 2: crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Legendary_M, 15, DBItemTQ.rDragonHorn, 30, itemDataDragonScale, (int)(dragonScaleQuan * 1.5f), DBItemTQ.rDragonMoltenCore, 5); break;
                default: break;
            }
        }

        if (tierIn == 19)
        {
            crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Legendary_M, 50, DBItemTQ.rValchistHorn, 15, DBItemTQ.rValchistHeart, 3);
        }

        if (tierIn == 20)
        {
            crIngredientsSub(ref itemRequirements, ref quantityRequirements, DBItemTQ.rSmithing_Ingot_Legendary_L, 30, DBItemTQ.rDragonMoltenCore, 20, DBItemTQ.rValchistHeart, 20);
        }

        // Equipment level over 200 gives the difficulty, e.g. 91 → 0.455. Times 100 that is 45.5,
        // which the int cast truncates to skill level 45.
        float lDiff = resultIn.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC / 200f;

        // skill level is rounded
        int lSkillLvl = (int)(lDiff * 100);

        cSkillData lSkill = DBSkillTQ.rCraft_WeaponSmith;
        // Rewards grow with the square of the derived level. At level 45 this is 1500+20250=21750
        // gold, 1000+20250=21250 player experience, and 500+10125=10625 skill experience. The
        // derived level is used even when finalSkillLvlOverride replaces the required level.
        cReward lReward = new cReward(cAction.crItemGive(DBItemTQ.rGold, 1500 + (lSkillLvl * lSkillLvl * 10)), cAction.crPlayerExp(1000 + (lSkillLvl * lSkillLvl * 10)),  cAction.crSkillExp(lSkill, 500 + (lSkillLvl * lSkillLvl * 5)));

        // Only an override of 0 or more replaces the derived level. The default −1 keeps
        // lSkillLvl, and the difficulty argument stays lDiff either way.
        cr(ref refIn, lSkill, finalSkillLvlOverride>=0? finalSkillLvlOverride : lSkillLvl, lockOverrideIn, lockedOnNewGame, true, lDiff, resultIn, itemRequirements, quantityRequirements, itemDataIngredients_ExtraThatsFlexible, 0, 0, "", 0, lReward, 10);

        // mastery
        refIn.mCanIncreaseMaxUniqueBuffSlots = true;
    }

    /// <summary>
    /// Ammo takes one or two ingredients at quantity 1 each, with difficulty given directly instead
    /// of read from the item.
    /// </summary>
    public void crAmmo(ref cRecipeData refIn, int difficultyLevelIn, cItemData resultIn, cItemData itemDataIngredient, cItemData itemDataIngredientOther, int quantityProduced, cLock lockOverrideIn = null, bool lockedOnNewGame = true)
    {
        // ingredients
        cItemData[] itemRequirements = null;
        int[] quantityRequirements = null;
        // Only the count is reset, not mTierCurrent. A following crWeap call with the tier last
        // used by crWeap therefore counts 1 instead of continuing the earlier sequence.
        mTierCurrentCount = 0;

        if (itemDataIngredientOther != null)
        {
            crIngredientsSub(ref itemRequirements, ref quantityRequirements, itemDataIngredient, 1, itemDataIngredientOther, 1);
        }
        else
        {
            crIngredientsSub(ref itemRequirements, ref quantityRequirements, itemDataIngredient, 1);
        }

        // Same scale as crWeap: difficultyLevelIn 40 gives 0.2, skill level 20, and 1500+4000=5500
        // gold.
        float lDiff = (float)(difficultyLevelIn) / 200;

        // skill level is rounded
        int lSkillLvl = (int)(lDiff * 100);

        cSkillData lSkill = DBSkillTQ.rCraft_WeaponSmith;
        cReward lReward = new cReward(cAction.crItemGive(DBItemTQ.rGold, 1500 + (lSkillLvl * lSkillLvl * 10)), cAction.crPlayerExp(1000 + (lSkillLvl * lSkillLvl * 10)), cAction.crSkillExp(lSkill, 500 + (lSkillLvl * lSkillLvl * 5)));

        // Passes null for flexible extras, so only the one or two fixed ingredients apply.
        cr(ref refIn, lSkill, lSkillLvl, lockOverrideIn, lockedOnNewGame, true, lDiff, resultIn, itemRequirements, quantityRequirements, null, 0, 0, "", 0, lReward, 10);

        // this is after cr because cr makes it 1!
        refIn.mQuantityProducedMult = quantityProduced;

        // mastery
        refIn.mCanIncreaseMaxUniqueBuffSlots = false;
    }
    #endregion
}
