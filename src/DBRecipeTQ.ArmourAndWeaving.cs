/*
 * Builds recipe definitions for crafted armour and for magic-woven gear, and each call fills one
 * cRecipeData through cr. Both methods first advance the tier counter held in mTierCurrent and
 * mTierCurrentCount. They then derive a quantity multiplier and a slot index from the result
 * item's skill and equipment slot, and pick a tiered ingredient template through crIngredientsSub.
 * Last, they compute a reward from the item's level and hand everything to cr. The position within
 * a tier comes only from consecutive calls with the same tierIn, so recipes must be registered in
 * a fixed order, and both methods advance the same counter.
 */
using UnityEngine;

public partial class DBRecipeTQ : DBRecipe
{
    /// <summary>
    /// Defines one armour recipe. When the caller passes itemReq, the tier templates are skipped
    /// and the given ingredients go straight to cr. Otherwise tierIn and the call's position within
    /// that tier choose the ingredients, scaled by quanMult, and several tiers vary one ingredient
    /// by slot index. A tierIn that matches no branch, or a position past a tier's last case,
    /// leaves itemReq as it was passed, which is null by default.
    /// </summary>
    public void crArmour(ref cRecipeData refIn, cItemData resultIn, int tierIn, cItemData[] itemReq = null , int[] quanReq = null, 
        cItemData[] itemDataIngredients_ExtraThatsFlexible = null, cLock lockOverrideIn = null, bool lockedOnNewGame = true)
    {
        // Consecutive calls with the same tierIn count up from 0, and the first call with a
        // different tierIn resets the count. Example: tiers 0, 0, 0, 1 give counts 0, 1, 2, 0.
        // crMagicWeaving uses the same fields, so a weaving call with the same tier number in
        // between continues this count.
        if (mTierCurrent != tierIn)
        {
            mTierCurrent = tierIn;
            mTierCurrentCount = 0;
        }
        else
        {
            mTierCurrentCount++;
        }


        //additional index used after cost negotiation
        float quanMult = 1f;

        // Slot index used by the ingredient switches below. It stays 0 when the slot matches none
        // of the six checks, so such items get the head choice.
        int icon = 0;

        // Heavy-armour results need a quarter more of every scaled ingredient, and the slot factor
        // below multiplies on top of this.
        if (resultIn.mSkillData == DBSkillTQ.rArmourHeavy)
        quanMult = 1.25f;


        //decrease head and increase torso for all tiersv.v
        if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_HEAD.mIndexInDatabase)
        {
            // Worked example: a heavy helm gets 1.25 * 0.9 = 1.125, so the first tier 1 recipe
            // asks for 3 * 1.125 = 3.375 small iron ingots, passed as a float to crIngredientsSub.
            quanMult *= 0.9f;
            icon = 0;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_TORSO.mIndexInDatabase)
        {
            // Torso has the largest slot factor, and a heavy torso piece reaches 1.25 * 1.7 =
            // 2.125.
            quanMult *= 1.7f;
            icon = 1;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_ARMS.mIndexInDatabase)
        {
            quanMult *= 1.2f;
            icon = 2;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_GLOVES.mIndexInDatabase)
        {
            quanMult *= 0.85f;
            icon = 3;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_LEGS.mIndexInDatabase)
        {
            quanMult *= 1.4f;
            icon = 4;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_BOOTS.mIndexInDatabase)
        {
            quanMult *= 1.14f;
            // Index 5 has no case of its own in the switches below, so boots always take the
            // default branch.
            icon = 5;
        }


        //simple strong
        if (itemReq == null)
        {
            //common 4 templates
            if (tierIn == 0)
            {
                // The position within tier 0 selects one of five templates of rising cost. A sixth
                // consecutive tier 0 call matches no case and gets no ingredients here.
                switch (mTierCurrentCount)
                {
                    case 0:
                        // The first tier 0 recipe uses green snake skin only. Later steps add
                        // small iron ingots.
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSnakeSkin_Green, 4 * quanMult);break;
                    case 1:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 1*quanMult, DBItemTQ.rSnakeSkin_Green, 6 * quanMult);break;
                    case 2:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 2 * quanMult, DBItemTQ.rSnakeSkin_Green, 7 * quanMult);break;
                    case 3:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 2 * quanMult, DBItemTQ.rSnakeSkin_Green, 9 * quanMult);break;
                    case 4:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 3 * quanMult, DBItemTQ.rSnakeSkin_Green, 12 * quanMult);break;
                }
                
            }

            // Tiers 1 to 3 follow the five-step pattern of tier 0 with iron, steel and gold
            // ingots. Their fifth step swaps part of the small ingots for one medium ingot of the
            // same metal.
            if (tierIn == 1)
            {
                switch (mTierCurrentCount)
                {
                    case 0:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 3 * quanMult); break;
                    case 1:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 4 * quanMult); break;
                    case 2:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 6 * quanMult); break;
                    case 3:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 8 * quanMult); break;
                    case 4:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_S, 3 * quanMult, DBItemTQ.rSmithing_Ingot_Iron_M, 1*quanMult); break;
                }
                
            }

            if (tierIn == 2)
            {
                switch (mTierCurrentCount)
                {
                    case 0:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_S, 2 * quanMult); break;
                    case 1:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_S, 3 * quanMult); break;
                    case 2:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_S, 6 * quanMult); break;
                    case 3:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_S, 8 * quanMult); break;
                    case 4:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_S, 3 * quanMult, DBItemTQ.rSmithing_Ingot_Steel_M, 1 * quanMult); break;
                }
                
            }

            if (tierIn == 3)
            {
                switch (mTierCurrentCount)
                {
                    case 0:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 3 * quanMult); break;
                    case 1:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 5 * quanMult); break;
                    case 2:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 9 * quanMult); break;
                    case 3:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 12 * quanMult); break;
                    case 4:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 4 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 1 * quanMult); break;
                }
                
            }


            //T1-2, 3-4
            if (tierIn == 30)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_M, 7 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 4 * quanMult, DBItemTQ.rSnakeSkin_Rainbow, 6 * quanMult);
            // Like tier 30 above, this tier ignores mTierCurrentCount, so every call gets the same
            // gold ingot mix.
            if (tierIn == 31)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 5 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 6 * quanMult);




            // Tier 32 adds two felworm materials, chosen by slot index, on top of a fixed base of
            // large iron and medium gold ingots. Every branch overwrites quan1 and quan2, so their
            // initial value of 5 never applies.
            if (tierIn == 32)
            {
                //felworm 4 colors
                cItemData ingre1 = null, ingre2 = null;
                int quan1 = 5, quan2 = 5;

                // Every branch asks for 4 of the first material and 3 of the second. Only the
                // kinds of material change with the slot.
                switch (icon)
                {case(0):
                        ingre1 = DBItemTQ.rFelwormHornGold;
                        quan1 = 4;
                        ingre2 = DBItemTQ.rFelwormHide;
                        quan2 = 3;
                        break;
                   case(1):
                        ingre1 = DBItemTQ.rFelwormHornDark;
                        quan1 = 4;
                        ingre2 = DBItemTQ.rFelwormHideDark;
                        quan2 = 3;
                        break;
                    case(2):
                        ingre1 = DBItemTQ.rFelwormScale;
                        quan1 = 4;
                        ingre2 = DBItemTQ.rFelwormHide;
                        quan2 = 3;
                        break;
                    case(3):
                        ingre1 = DBItemTQ.rFelwormScaleGold;
                        quan1 = 4;
                        ingre2 = DBItemTQ.rFelwormHideGold;
                        quan2 = 3;
                        break;
                    case(4):
                        ingre1 = DBItemTQ.rFelwormScaleDark;
                        quan1 = 4;
                        ingre2 = DBItemTQ.rFelwormHide;
                        quan2 = 3;
                        break;
                    default:
                        ingre1 = DBItemTQ.rFelwormScale;
                        quan1 = 4;
                        ingre2 = DBItemTQ.rFelwormHideGold;
                        quan2 = 3;
                        break;
                }

                // Example for a non-heavy torso at multiplier 1.7: 6.8 large iron ingots, 11.9
                // medium gold ingots, 6.8 dark felworm horns and 5.1 dark felworm hides.
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_L, 4 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 7 * quanMult,
                    ingre1, quan1*quanMult, ingre2, quan2*quanMult);

            }
            // Tiers 33 and 34 are flat ingot recipes. Tier 34 needs 20 of each large ingot before
            // scaling.
            if (tierIn == 33)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_L, 10 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 10 * quanMult);
            if (tierIn == 34)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_L, 20 * quanMult, DBItemTQ.rSmithing_Ingot_Steel_L, 20 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_L,20*quanMult);


            //alylsurve mods
            if (tierIn == 40)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_M, 7 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 4 * quanMult, DBItemTQ.rSnakeSkin_Rainbow, 6 * quanMult);
            // This recipe and the tier 40 one above repeat the tier 31 and tier 30 ingredients
            // exactly.
            if (tierIn == ARMTIER_HEAVY_STURDY)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Gold_S, 5 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 6 * quanMult);

            //naricheavy
            if (tierIn == ARMTIER_HEAVY_NARIC)
            {
                // The naric tier adds one naric material chosen by slot, 5 to 9 of it before
                // scaling, on the same ingot base as tier 32.
                cItemData ingre1 = null;
                int quan1 = 5;

                switch (icon)
                {
                    case (0):
                        ingre1 = DBItemTQ.rNaricScale;
                        quan1 = 6;
                        break;
                    case (1):
                        ingre1 = DBItemTQ.rNaricHorn;
                        quan1 = 9;
                        break;
                    case (2):
                        ingre1 = DBItemTQ.rNaricScaleFire;
                        quan1 = 6;
                        break;
                    case (3):
                        ingre1 = DBItemTQ.rNaricScale;
                        quan1 = 5;
                        break;
                    case (4):
                        ingre1 = DBItemTQ.rNaricHorn;
                        quan1 = 7;
                        break;
                    default:
                        ingre1 = DBItemTQ.rNaricScaleFire;
                        quan1 =5;
                        break;
                }

                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_L, 4 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 7 * quanMult,
                    ingre1, quan1 * quanMult);

            }

            // The champion and fallen knight tiers repeat the tier 33 and tier 34 ingredients.
            if (tierIn == ARMTIER_HEAVY_CHAMPION)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_L, 10 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 10 * quanMult);
            if (tierIn == ARMTIER_HEAVY_FALLENKNIGHT)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Iron_L, 20 * quanMult, DBItemTQ.rSmithing_Ingot_Steel_L, 20 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_L, 20 * quanMult);

            //bane
            if (tierIn == 10)
            {
                //bane 4 colors
                cItemData ingre1 = null;
                int quan1 = 5;


                // Every bane branch asks for 7. The slot changes only which bane material is
                // needed.
                switch (icon)
                {
                    case (0):
                        ingre1 = DBItemTQ.rBaneShard;
                        quan1 = 7;
                        break;
                    case (1):
                        ingre1 = DBItemTQ.rBaneRock;
                        quan1 = 7;
                        break;
                    case (2):
                        ingre1 = DBItemTQ.rBaneCrystal;
                        quan1 = 7;
                        break;
                    case (3):
                        ingre1 = DBItemTQ.rBaneShard;
                        quan1 = 7;
                        break;
                    case (4):
                        ingre1 = DBItemTQ.rBaneCrystal;
                        quan1 = 7;
                        break;
                    default:
                        ingre1 = DBItemTQ.rBaneCrystal;
                        quan1 = 7;
                        break;
                }

                // Bane uses large steel ingots as its base where the felworm and naric tiers use
                // large iron.
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_L, 8 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_M, 7 * quanMult,
                    ingre1, quan1 * quanMult);

            }

            //bane spirit
            if (tierIn == 11)
            {
                //spirit 4 colors
                cItemData ingre1 = null;
                int quan1 = 5;

                // Every slot needs 9 spirit salts of a slot-specific element, and all slots also
                // need 4 glowing salts in the call below.
                switch (icon)
                {
                    case (0):
                        ingre1 = DBItemTQ.rSpiritSaltsFire;
                        quan1 = 9;
                        break;
                    case (1):
                        ingre1 = DBItemTQ.rSpiritSaltsIce;
                        quan1 = 9;
                        break;
                    case (2):
                        ingre1 = DBItemTQ.rSpiritSaltsEarth;
                        quan1 = 9;
                        break;
                    case (3):
                        ingre1 = DBItemTQ.rSpiritSaltsDark;
                        quan1 = 9;
                        break;
                    case (4):
                        ingre1 = DBItemTQ.rSpiritSaltsLight;
                        quan1 = 9;
                        break;
                    default:
                        ingre1 = DBItemTQ.rSpiritSaltsIce;
                        quan1 = 9;
                        break;
                }

                // Example for heavy gloves at 1.25 * 0.85 = 1.0625: 13.8125 large steel, 7.4375
                // large gold, 4.25 glowing salts and 9.5625 dark salts.
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Steel_L, 13 * quanMult, DBItemTQ.rSmithing_Ingot_Gold_L, 7 * quanMult, 
                    DBItemTQ.rSpiritSaltsGlowing, 4* quanMult,
                    ingre1, quan1 * quanMult);

            }


            //dragonfire
            if (tierIn == 18)
            {
                //dragon 5 colors
                cItemData ingre1 = null;
                int quan1 = 5;

                // The slot picks the element of the dragon scale. Every branch takes its base
                // amount from the same constant.
                switch (icon)
                {
                    case (0):
                        ingre1 = DBItemTQ.rDragonScaleFire;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                    case (1):
                        ingre1 = DBItemTQ.rDragonScaleIce;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                    case (2):
                        ingre1 = DBItemTQ.rDragonScaleEarth;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                    case (3):
                        ingre1 = DBItemTQ.rDragonScaleDark;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                    case (4):
                        ingre1 = DBItemTQ.rDragonScaleLight;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                    default:
                        ingre1 = DBItemTQ.rDragonScaleIce;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                }

                // Tier 18 has three escalating recipes. The slot scale amount is multiplied by
                // 0.5, 1 and 1.5 for counts 0, 1 and 2. The first recipe uses gold scales where
                // the later ones use molten cores, and ingots move from small to medium legendary
                // at count 2.
                switch (mTierCurrentCount)
                {
                    case 0:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_S, 7 * quanMult, 
                        DBItemTQ.rDragonHorn, 4* quanMult,
                        ingre1, quan1*0.5f * quanMult,
                        DBItemTQ.rDragonScaleGold, 2 * quanMult); break;
                    case 1:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_S, 15 * quanMult,
                        DBItemTQ.rDragonHorn, 11* quanMult,
                        ingre1, quan1 * quanMult,
                        DBItemTQ.rDragonMoltenCore, 2 * quanMult); break;
                    case 2:
                        crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_M, 9 * quanMult,
                        DBItemTQ.rDragonHorn, 18* quanMult,
                        ingre1, quan1*1.5f * quanMult,
                        DBItemTQ.rDragonMoltenCore, 4 * quanMult); break;
                }
                    
            }

            //valchist 3
            if (tierIn == 19)
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_M, 30 * quanMult, DBItemTQ.rValchistHorn, 10 * quanMult, DBItemTQ.rValchistHeart, 2 * quanMult);


            //lich 6
            if (tierIn == 20)
            {
                // The lich tier adds one lich material, chosen by slot, to the tier 19 base of
                // medium legendary ingots, valchist horns and hearts.
                cItemData ingre1 = null;
                int quan1 = 5;

                switch (icon)
                {
                    case (0):
                        ingre1 = DBItemTQ.rLichFang;
                        quan1 = 8;
                        break;
                    case (1):
                        ingre1 = DBItemTQ.rLichSpirit;
                        quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                        break;
                    case (2):
                        ingre1 = DBItemTQ.rLichBlood;
                        quan1 = 6;
                        break;
                    case (3):
                        ingre1 = DBItemTQ.rLichFang;
                        quan1 = 5;
                        break;
                    case (4):
                        ingre1 = DBItemTQ.rLichSkull;
                        quan1 = WEAPTIER_AFTER_ANCIENTSPIRIT;
                        break;
                    default:
                        ingre1 = DBItemTQ.rLichSkull;
                        quan1 =10;
                        break;
                }

                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_M, 30 * quanMult, DBItemTQ.rValchistHorn, 10 * quanMult,
                    DBItemTQ.rValchistHeart,2*quanMult, ingre1, quan1 * quanMult);
            }


            

            //wraith
            if (tierIn == ARMTIER_WRAITH)
            {
                // The wraith tier uses the same base as the lich tier. Gem or soul amounts are 18
                // for arms and gloves and 20 for every other slot.
                cItemData ingre1 = null;
                int quan1 = 5;

                switch (icon)
                {
                    case (0):
                        ingre1 = DBItemTQ.rWraithGem;
                        quan1 = 20;
                        break;
                    case (1):
                        ingre1 = DBItemTQ.rWraithSoul;
                        quan1 = 20;
                        break;
                    case (2):
                        ingre1 = DBItemTQ.rWraithGem;
                        quan1 = 18;
                        break;
                    case (3):
                        ingre1 = DBItemTQ.rWraithSoul;
                        quan1 = 18;
                        break;
                    case (4):
                        ingre1 = DBItemTQ.rWraithGem;
                        quan1 = 20;
                        break;
                    default:
                        ingre1 = DBItemTQ.rWraithSoul;
                        quan1 = 20;
                        break;
                }

                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_M, 30 * quanMult, DBItemTQ.rValchistHorn, 10 * quanMult,
                    DBItemTQ.rValchistHeart,2*quanMult, ingre1, quan1 * quanMult);
            }

            //dawn
            if (tierIn == ARMTIER_DAWN)
            {
                // The dawn tier has no slot-specific material, so only quanMult changes the
                // amounts.
                crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rSmithing_Ingot_Legendary_L, 16 * quanMult, DBItemTQ.rDragonMoltenCore, 10 * quanMult,
                    DBItemTQ.rValchistHeart, 10 * quanMult);
            }



        }

        // diff is the database equipment level divided by 200 and goes to cr. skillLvl is half the
        // level, truncated to an int. Example: level 100 gives diff 0.5 and skillLvl 50.
        float diff = resultIn.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC / 200f;

        //coin rewards
        int skillLvl = (int)(diff * 100);


        // Writes the computed values to the log for this one helm only. It changes nothing in the
        // recipe.
        if (resultIn == DBItemTQ.rBaneicHeartFullHelm)
        {
            cUtil.log("BANIEC SKILLVL = " + skillLvl + ", diff = " + diff +", lvl="+resultIn.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC);
        }

        // The armoursmith skill goes to cr together with skillLvl, and it also receives the skill
        // experience in the reward.
        cSkillData skillDataToInc = DBSkillTQ.rCraft_ArmourSmith;

        // Rewards grow with the square of skillLvl. At skillLvl 50: 1500 + 2500 * 10 = 26500 gold,
        // 26000 player experience, and 500 + 2500 * 5 = 13000 skill experience.
        cReward reward = new cReward(
                                        cAction.crItemGive(DBItemTQ.rGold, 1500 + skillLvl * skillLvl * 10),
                                        cAction.crPlayerExp(1000 + skillLvl * skillLvl * 10),
                                        cAction.crSkillExp(skillDataToInc, 500 + skillLvl * skillLvl * 5)
                                    );

        // cr receives the ingredients chosen above, or the caller's itemReq and quanReq when these
        // were supplied. The flexible extras are passed through as given.
        cr(ref refIn, skillDataToInc, skillLvl, lockOverrideIn, lockedOnNewGame, true, diff, resultIn, itemReq, quanReq, itemDataIngredients_ExtraThatsFlexible,
                        0, 0, "", 0, reward);

        // Set after cr returns, so the flag lands on whatever object cr leaves in refIn through
        // the ref parameter.
        refIn.mCanIncreaseMaxUniqueBuffSlots = true;
    }




    /// <summary>
    /// Defines one magic-woven recipe with the same counter, multiplier, slot index and reward
    /// scheme as crArmour, but with linen-based templates and the weaving craft skill. Unlike
    /// crArmour, the tier blocks run whether or not the caller supplied itemReq, and there is no
    /// per-item log line.
    /// </summary>
    public void crMagicWeaving(ref cRecipeData refIn, cItemData resultIn, int tierIn, cItemData[] itemReq = null , int[] quanReq = null, 
        cItemData[] itemDataIngredients_ExtraThatsFlexible = null, cLock lockOverrideIn = null, bool lockedOnNewGame = true)
    {
        // Uses the tier counter shared with crArmour. A repeated tierIn advances
        // mTierCurrentCount, and a new tierIn resets it to 0.
        if (mTierCurrent != tierIn)
        {
            mTierCurrent = tierIn;
            mTierCurrentCount = 0;
        }
        else
        {
            mTierCurrentCount++;
        }

        //additional index used after cost negotiation
        float quanMult = 1f;
        
        // Heavy-armour results are scaled by 1.25 here as well, before the slot factor is applied.
        if (resultIn.mSkillData == DBSkillTQ.rArmourHeavy)
            quanMult = 1.25f;

        // Slot index for the ingredient switches. Unmatched slots keep 0, and boots at 5 fall to
        // each default branch.
        int icon = 0;

        //decrease head and increase torso for all tiersv.v
        if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_HEAD.mIndexInDatabase)
            {
            quanMult *= 0.9f;
            icon = 0;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_TORSO.mIndexInDatabase)
            {
            quanMult *= 1.7f;
            icon = 1;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_ARMS.mIndexInDatabase)
            {
            quanMult *= 1.2f;
            icon = 2;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_GLOVES.mIndexInDatabase)
            {
            quanMult *= 0.85f;
            icon = 3;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_LEGS.mIndexInDatabase)
            {
            quanMult *= 1.4f;
            icon = 4;
        }
        else if (resultIn.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_BOOTS.mIndexInDatabase)
            {
            quanMult *= 1.14f;
            icon = 5;
        }

        // Tiers 1, 2 and 3 offer two, one and two steps. A further call with the same tier matches
        // no case and adds nothing here.
        if (tierIn == 1)
        {
            switch (mTierCurrentCount)
            {
                case 0:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 3 * quanMult); break;
                case 1:
                    //4 linen
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 4 * quanMult); break;
            }
        }


        if (tierIn == 2)
        {
            switch (mTierCurrentCount)
            {
                case 0:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 6 * quanMult); break;
            }
        }

        if (tierIn == 3)
        {
            switch (mTierCurrentCount)
            {
                case 0:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 8 * quanMult); break;
                case 1:
                    // The second tier 3 step trades half the small linen for 2 medium linen.
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 4 * quanMult, DBItemTQ.rMagicWeaving_Linen_M, 2 * quanMult); break;
            }
        }

        //naiad heavy/ LOW
        if (tierIn == 10)
        {
            cItemData ingre1 = null;
            int quan1 = 5;

            // The naiad material depends on the slot, with 5 to 10 of it before scaling.
            switch (icon)
            {
                case (0):
                    ingre1 = DBItemTQ.rNaiadBlessing;
                    quan1 = 6;
                    break;
                case (1):
                    ingre1 = DBItemTQ.rNaiadSkull;
                    quan1 = 10;
                    break;
                case (2):
                    ingre1 = DBItemTQ.rNaiadSpirit;
                    quan1 = 6;
                    break;
                case (3):
                    ingre1 = DBItemTQ.rNaiadBlessing;
                    quan1 = 5;
                    break;
                case (4):
                    ingre1 = DBItemTQ.rNaiadSpirit;
                    quan1 = 7;
                    break;
                default:
                    ingre1 = DBItemTQ.rNaiadBlessing;
                    quan1 = 5;
                    break;
            }

            // There are two steps. The second raises linen from 8 to 12, quality linen from 2 to
            // 4, and the naiad material by half. Example for arms at 1.2: step 0 asks for 9.6
            // linen, 2.4 quality linen and 7.2 naiad spirit.
            switch (mTierCurrentCount)
            {

                case 0:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 8 *quanMult,
                                    DBItemTQ.rMagicWeaving_LinenQuality_S, 2 *quanMult,
                                    ingre1, quan1 *quanMult);
                    break;
                case 1:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_S, 12 *quanMult,
                                    DBItemTQ.rMagicWeaving_LinenQuality_S, 4 *quanMult,
                                    ingre1, quan1*1.5f *quanMult);
                    break;
            }
        }

        //naiad spirit/ MED
        if (tierIn == 11)
        {
            // A single template, whatever the position within the tier.
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_M, 6 * quanMult, DBItemTQ.rMagicWeaving_LinenQuality_S, 10 * quanMult, DBItemTQ.rSnakeSkin_Rainbow, 6 * quanMult);
        }

        //HIGH

        //mixes of all 4 alrea qual, L base, B for luckily
        if (tierIn == 30)
        {
            // Tiers 30 to 34 are fixed two-ingredient mixes. They move from medium quality linen
            // with small brilliant linen toward large linen with medium brilliant linen, and the
            // amounts rise.
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenQuality_M, 4*quanMult,
                DBItemTQ.rMagicWeaving_LinenBrilliant_S, 6*quanMult);
        }
        if (tierIn == 31)
        {
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenQuality_M, 9*quanMult,
                DBItemTQ.rMagicWeaving_LinenBrilliant_S, 11*quanMult);
        }
        if (tierIn == 32)
        {
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_L, 4*quanMult,
                DBItemTQ.rMagicWeaving_LinenBrilliant_S, 19*quanMult);
        }
        if (tierIn == 33)
        {
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_L, 8*quanMult,
                DBItemTQ.rMagicWeaving_LinenBrilliant_M, 2*quanMult);
        }
        if (tierIn == 34)
        {
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenQuality_L, 10*quanMult,
                DBItemTQ.rMagicWeaving_LinenBrilliant_M, 5*quanMult);
        }


        if (tierIn == ARMTIER_DEATHMARE)
        {
            // Deathmare takes 20 of each large linen grade before scaling.
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_Linen_L, 20 * quanMult, DBItemTQ.rMagicWeaving_LinenQuality_L, 20 * quanMult, 
                DBItemTQ.rMagicWeaving_LinenBrilliant_L, 20 * quanMult);
        }


        //dragonfire
        if (tierIn == 18)
        {
            //dragon 5 colors
            cItemData ingre1 = null;
            int quan1 = 5;

           
            // Chooses the slot scale the same way as the armour dragon tier.
            switch (icon)
            {
                case (0):
                    ingre1 = DBItemTQ.rDragonScaleFire;
                    quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                    break;
                case (1):
                    ingre1 = DBItemTQ.rDragonScaleIce;
                    quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                    break;
                case (2):
                    ingre1 = DBItemTQ.rDragonScaleEarth;
                    quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                    break;
                case (3):
                    ingre1 = DBItemTQ.rDragonScaleDark;
                    quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                    break;
                case (4):
                    ingre1 = DBItemTQ.rDragonScaleLight;
                    quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                    break;
                default:
                    ingre1 = DBItemTQ.rDragonScaleIce;
                    quan1 = MASTERY_TOTALNEEDED_JEWELERY;
                    break;
            }
            // Only two steps exist here, with legendary linen in place of ingots. A third
            // consecutive tier 18 call gets no ingredients from this block.
            switch (mTierCurrentCount)
            {
                 case 0:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenLegendary_S, 7 * quanMult,
                        DBItemTQ.rDragonHorn, 4 * quanMult,
                        ingre1, quan1*0.5f * quanMult,
                        DBItemTQ.rDragonScaleGold, 2 * quanMult); break;
                case 1:
                    crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenLegendary_S, 15 * quanMult,
                        DBItemTQ.rDragonHorn, 11 * quanMult,
                        ingre1, quan1 * quanMult,
                        DBItemTQ.rDragonMoltenCore, 2 * quanMult); break;
            }
        }

        //demon 8
        if (tierIn == 40)
        {
            cItemData ingre1 = null;
            int quan1 = 5;

            // The demon material depends on the slot and sits on the lich-style base, with
            // legendary linen in place of ingots. Arms and gloves need 18 and the other slots 20.
            switch (icon)
            {
                case (0):
                    ingre1 = DBItemTQ.rDemonWing;
                    quan1 = 20;
                    break;
                case (1):
                    ingre1 = DBItemTQ.rDemonHornBlack;
                    quan1 = 20;
                    break;
                case (2):
                    ingre1 = DBItemTQ.rDemonWingBlack;
                    quan1 = 18;
                    break;
                case (3):
                    ingre1 = DBItemTQ.rDemonHorn;
                    quan1 = 18;
                    break;
                case (4):
                    ingre1 = DBItemTQ.rDemonWing;
                    quan1 = 20;
                    break;
                default:
                    ingre1 = DBItemTQ.rDemonWingBlack;
                    quan1 = 20;
                    break;
            }

            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenLegendary_M, 30 * quanMult, DBItemTQ.rValchistHorn, 10 * quanMult, 
                DBItemTQ.rValchistHeart, 2 * quanMult,
                ingre1,quan1 * quanMult);
        }

        if (tierIn == ARMTIER_DAWN)
        {
            // Mirrors the armour dawn recipe, with 20 large legendary linen in place of 16 large
            // legendary ingots.
            crIngredientsSub(ref itemReq, ref quanReq, DBItemTQ.rMagicWeaving_LinenLegendary_L, 20 * quanMult, DBItemTQ.rDragonMoltenCore, 10 * quanMult, 
                DBItemTQ.rValchistHeart, 10 * quanMult);
        }
        
            // Uses the same level-derived diff and squared reward as crArmour. Example: level 80
            // gives diff 0.4, skillLvl 40, and 1500 + 1600 * 10 = 17500 gold.
            float diff = resultIn.mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC / 200f;

        //coin rewards
        int skillLvl = (int)(diff * 100);

        // Weaving recipes train and reward the magic weaving skill instead of armoursmithing.
        cSkillData skillDataToInc = DBSkillTQ.rCraft_MagicWeaving;

        cReward reward = new cReward(
                                        cAction.crItemGive(DBItemTQ.rGold, 1500 + skillLvl * skillLvl * 10),
                                        cAction.crPlayerExp(1000 + skillLvl * skillLvl * 10),
                                        cAction.crSkillExp(skillDataToInc, 500 + skillLvl * skillLvl * 5)
                                    );

        cr(ref refIn, skillDataToInc, skillLvl, lockOverrideIn, lockedOnNewGame, true, diff, resultIn, itemReq, quanReq, itemDataIngredients_ExtraThatsFlexible,
                        0, 0, "", 0, reward);

        // Set after cr returns, as in crArmour, so the flag ends up on the object cr leaves in
        // refIn.
        refIn.mCanIncreaseMaxUniqueBuffSlots = true;
    }
}
