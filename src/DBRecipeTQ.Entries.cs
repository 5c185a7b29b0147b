public partial class DBRecipeTQ : DBRecipe
{
    /// <summary>
    /// Builds the whole recipe table in one pass. Each cr* helper call passes a recipe field by
    /// ref, so the helper can assign that field. Once all entries are made, the method sets a flag
    /// on three craft skills and logs mTotal. Every value is either a literal or comes from
    /// DBItemTQ, DBSkillTQ, DBQuestTQ, DBElementTQ, DBStatusTQ or the shared tier constants. So
    /// changing one constant shifts every entry that names it, across alchemy, cooking, smelting,
    /// weapons, ammo, armour, weaving and jewelery alike.
    /// </summary>
    public override void loadDatabase() {
        // This runs before any entry call. A little over 800 cr* calls follow, which is below the
        // 900 passed here. Adding a large block of entries means checking that total against this
        // number first.
        setArraySize (900);


        // In the health trio, the int after the field goes 0, 20, 40 and the float goes 0.10,
        // 0.26, 0.5 from S to L. The number after the group value goes 0.2, 1, 4. All three health
        // calls share the group value 0. This call ends at the reward, so the parameters that the
        // other alchemy calls fill with null, null, true take the method's defaults.
        crAlc(ref rAlchemy_Potion_Health_S, 0, 0.10f, DBItemTQ.rHealth_S, 0, 0.2f, new cReward (DBItemTQ.rAlchemy_Catalyst_S, 10) );
        // Each size step adds one catalyst size to the reward. S gives catalyst S 10, M gives
        // catalyst S 20 plus M 10, and L gives S 30, M 20 and L 10. The pair form of cReward
        // alternates an item and a number, so an odd argument count would break that pattern.
        crAlc(ref rAlchemy_Potion_Health_M, 20, 0.26f, DBItemTQ.rHealth_M, 0, 1, new cReward (DBItemTQ.rAlchemy_Catalyst_S, 20,  DBItemTQ.rAlchemy_Catalyst_M, 10), null, null, true );
        // Worked progression across the trio: at L the float is 0.5, five times the S value of
        // 0.10. The number after the group value is 4, twenty times the 0.2 used at S.
        crAlc(ref rAlchemy_Potion_Health_L, 40, 0.5f, DBItemTQ.rHealth_L, 0, 4, new cReward (DBItemTQ.rAlchemy_Catalyst_S, 30, DBItemTQ.rAlchemy_Catalyst_M, 20, DBItemTQ.rAlchemy_Catalyst_L, 10), null, null, true  );

        // Mana uses group value 1 and infusion crystals where health used catalysts. Unlike health
        // S, its first entry already passes the null, null, true tail.
        crAlc(ref rAlchemy_Potion_Mana_S, 6, 0.20f, DBItemTQ.rMana_S, 1, 0.3f, new cReward (DBItemTQ.rAlchemy_InfusionCrystals_S, 10), null, null, true );
        // Mana M sits at level 23 with float 0.34. Its number 1.2 is four times the 0.3 used by
        // mana S.
        crAlc(ref rAlchemy_Potion_Mana_M, 23, 0.34f, DBItemTQ.rMana_M, 1, 1.2f, new cReward (DBItemTQ.rAlchemy_InfusionCrystals_S, 20, DBItemTQ.rAlchemy_InfusionCrystals_M, 10), null, null, true );
        // The L mana level comes from ARMTIER_HEAVY_FALLENKNIGHT, not a literal. That constant
        // also sets Legendary tea S and the Fallen Knight plate entries, so editing it moves all
        // of them together.
        crAlc(ref rAlchemy_Potion_Mana_L, ARMTIER_HEAVY_FALLENKNIGHT, 0.65f, DBItemTQ.rMana_L, 1, 4.4f, new cReward(DBItemTQ.rAlchemy_InfusionCrystals_S, 30, DBItemTQ.rAlchemy_InfusionCrystals_M, 20, DBItemTQ.rAlchemy_InfusionCrystals_L, 10), null, null, true );

        // Power, haste, wisdom and elixir S all take MASTERY_TOTALNEEDED_JEWELERY as their level,
        // along with the other places that constant is passed, so one edit moves them all. From
        // here on, each potion reward ends with 40, 45 or 50 of the potion itself.
        crAlc(ref rAlchemy_Potion_Power_S, MASTERY_TOTALNEEDED_JEWELERY, 0.4f, DBItemTQ.rPower_S, 2, 3, new cReward(DBItemTQ.rAlchemy_Catalyst_S, 20, DBItemTQ.rAlchemy_Catalyst_M, 10, DBItemTQ.rPower_S, 40), null, null, true );
        // Power M has level 25 and float 0.67. Its reward is catalyst S 40, catalyst M 20 and 45
        // power M potions. The haste and wisdom M lines repeat the 25 and 0.67 with different
        // items.
        crAlc(ref rAlchemy_Potion_Power_M, 25, 0.67f, DBItemTQ.rPower_M, 2, 5, new cReward(DBItemTQ.rAlchemy_Catalyst_S, 40, DBItemTQ.rAlchemy_Catalyst_M, 20, DBItemTQ.rPower_M, 45), null, null, true );
        // Power L drops catalyst S from its reward and gives catalyst M 40, catalyst L 20 and 50
        // potions. Its level 40 and float 0.8 match haste L and wisdom L.
        crAlc(ref rAlchemy_Potion_Power_L, 40, 0.8f, DBItemTQ.rPower_L, 2, 8, new cReward(DBItemTQ.rAlchemy_Catalyst_M, 40, DBItemTQ.rAlchemy_Catalyst_L, 20, DBItemTQ.rPower_L, 50), null, null, true );

        // Haste mixes one catalyst and one infusion crystal of the same size, 20 of each, then
        // adds the potion itself. That size moves S, M, L with the potion.
        crAlc(ref rAlchemy_Potion_Haste_S, MASTERY_TOTALNEEDED_JEWELERY, 0.4f, DBItemTQ.rHaste_S, 3, 3, new cReward(DBItemTQ.rAlchemy_Catalyst_S, 20, DBItemTQ.rAlchemy_InfusionCrystals_S, 20, DBItemTQ.rHaste_S, 40), null, null, true );
        crAlc(ref rAlchemy_Potion_Haste_M, 25, 0.67f, DBItemTQ.rHaste_M, 3, 5, new cReward(DBItemTQ.rAlchemy_Catalyst_M, 20, DBItemTQ.rAlchemy_InfusionCrystals_M, 20, DBItemTQ.rHaste_M, 45), null, null, true );
        // Haste L's number after the group value is 8, the same as power L and wisdom L, against 3
        // at S and 5 at M.
        crAlc(ref rAlchemy_Potion_Haste_L, 40, 0.8f, DBItemTQ.rHaste_L, 3, 8, new cReward(DBItemTQ.rAlchemy_Catalyst_L, 20, DBItemTQ.rAlchemy_InfusionCrystals_L, 20, DBItemTQ.rHaste_L, 50), null, null, true );

        // Wisdom mirrors power but uses infusion crystals in place of catalysts: S 20 plus M 10,
        // then S 40 plus M 20, then M 40 plus L 20.
        crAlc(ref rAlchemy_Potion_Wisdom_S, MASTERY_TOTALNEEDED_JEWELERY, 0.4f, DBItemTQ.rWisdom_S, 4, 3, new cReward(DBItemTQ.rAlchemy_InfusionCrystals_S, 20, DBItemTQ.rAlchemy_InfusionCrystals_M, 10, DBItemTQ.rWisdom_S, 40), null, null, true );
        crAlc(ref rAlchemy_Potion_Wisdom_M, 25, 0.67f, DBItemTQ.rWisdom_M, 4, 5, new cReward(DBItemTQ.rAlchemy_InfusionCrystals_S, 40, DBItemTQ.rAlchemy_InfusionCrystals_M, 20, DBItemTQ.rWisdom_M, 45), null, null, true );
        crAlc(ref rAlchemy_Potion_Wisdom_L, 40, 0.8f, DBItemTQ.rWisdom_L, 4, 8, new cReward(DBItemTQ.rAlchemy_InfusionCrystals_M, 40, DBItemTQ.rAlchemy_InfusionCrystals_L, 20, DBItemTQ.rWisdom_L, 50), null, null, true);

        // Elixir S reuses the 0.4 float of the other S potions, but the number after its group
        // value 5 is 5, not 3. Its reward returns only 10 elixirs rather than 40.
        crAlc(ref rAlchemy_Potion_Elixer_S, MASTERY_TOTALNEEDED_JEWELERY, 0.4f, DBItemTQ.rElixer_S, 5, 5, new cReward(DBItemTQ.rAlchemy_Catalyst_M, 20, DBItemTQ.rAlchemy_InfusionCrystals_M, 20, DBItemTQ.rElixer_S, 10), null, null, true );
        // Elixir M's number is 10, double elixir S, where the other M potions use 5. Its reward
        // moves both material items up one size, to catalyst L and infusion L.
        crAlc(ref rAlchemy_Potion_Elixer_M, 25, 0.67f, DBItemTQ.rElixer_M, 5, 10, new cReward(DBItemTQ.rAlchemy_Catalyst_L, 20, DBItemTQ.rAlchemy_InfusionCrystals_L, 20, DBItemTQ.rElixer_M, 10), null, null, true);
        // This is the first alchemy reward built from cAction items instead of item and number
        // pairs. It gives 30000 alchemy skill experience, 10000 gold and 20 large elixirs. Both
        // cReward forms appear throughout this method, so a new entry can use either.
        crAlc(ref rAlchemy_Potion_Elixer_L, 40, 0.8f, DBItemTQ.rElixer_L, 5, 18, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 30000), cAction.crItemGive (DBItemTQ.rGold, 10000), cAction.crItemGive (DBItemTQ.rElixer_L, 20)), null, null, true );

        // Every tea passes group value 10 and the same final lock, cLock.cr_Quest_WaitForUnlock on
        // DBQuestTQ.rRenaQuest. That is the trailing argument the potion calls leave to its
        // default, so replacing the quest here changes the gate for all twelve teas. Red, berry
        // and radiant teas give equal skill experience and gold: 2500, 5000 or 10000 by size, plus
        // 30 of the tea.
        crAlc(ref rAlchemy_Tea_Red_S, 25, 0.45f, DBItemTQ.rTea_Red_S, 10, 2, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 2500), cAction.crItemGive(DBItemTQ.rGold, 2500), cAction.crItemGive(DBItemTQ.rTea_Red_S, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest) );
        // Red M takes its level from ARMTIER_DEATHMARE, the same constant used by Radiant S, the M
        // frost and warm ingots and the Deathmare weaving entries.
        crAlc(ref rAlchemy_Tea_Red_M, ARMTIER_DEATHMARE, 0.6f, DBItemTQ.rTea_Red_M, 10, 5, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 5000), cAction.crItemGive(DBItemTQ.rGold, 5000), cAction.crItemGive(DBItemTQ.rTea_Red_M, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Red L at level 50 and float 0.85 gives 10000 experience and gold. Its number 10 is five
        // times red S's 2.
        crAlc(ref rAlchemy_Tea_Red_L, 50, 0.85f, DBItemTQ.rTea_Red_L, 10, 10, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 10000), cAction.crItemGive(DBItemTQ.rGold, 10000), cAction.crItemGive(DBItemTQ.rTea_Red_L, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Berry S sits at level 30 with float 0.45, the same float as red S and radiant S. Its
        // number 4 is double red S's 2, and berry M and L continue with 7 and 14.
        crAlc(ref rAlchemy_Tea_Berry_S, 30, 0.45f, DBItemTQ.rTea_Berry_S, 10, 4, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 2500), cAction.crItemGive(DBItemTQ.rGold, 2500), cAction.crItemGive(DBItemTQ.rTea_Berry_S, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Berry M shares the 0.6 float of red M and radiant M but uses a literal level 40, where
        // red M uses a constant.
        crAlc(ref rAlchemy_Tea_Berry_M, 40, 0.6f, DBItemTQ.rTea_Berry_M, 10, 7, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 5000), cAction.crItemGive(DBItemTQ.rGold, 5000), cAction.crItemGive(DBItemTQ.rTea_Berry_M, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        crAlc(ref rAlchemy_Tea_Berry_L, 50, 0.85f, DBItemTQ.rTea_Berry_L, 10, 14, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 10000), cAction.crItemGive(DBItemTQ.rGold, 10000), cAction.crItemGive(DBItemTQ.rTea_Berry_L, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Radiant teas run their number after the group value at 5, 12 and 29 from S to L. The 29
        // at L is the largest such number among the teas.
        crAlc(ref rAlchemy_Tea_Radiant_S, ARMTIER_DEATHMARE, 0.45f, DBItemTQ.rTea_Radiant_S, 10, 5, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 2500), cAction.crItemGive(DBItemTQ.rGold, 2500), cAction.crItemGive(DBItemTQ.rTea_Radiant_S, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        crAlc(ref rAlchemy_Tea_Radiant_M, 50, 0.6f, DBItemTQ.rTea_Radiant_M, 10, 12, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 5000), cAction.crItemGive(DBItemTQ.rGold, 5000), cAction.crItemGive(DBItemTQ.rTea_Radiant_M, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Radiant L at level 75 is the highest literal tea level except Legendary L at 80. It
        // shares float 0.85 with red L and berry L.
        crAlc(ref rAlchemy_Tea_Radiant_L, 75, 0.85f, DBItemTQ.rTea_Radiant_L, 10, 29, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 10000), cAction.crItemGive(DBItemTQ.rGold, 10000), cAction.crItemGive(DBItemTQ.rTea_Radiant_L, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Legendary teas use their own reward scale of 4000, 6500 and 12000 for both experience
        // and gold, not the 2500, 5000, 10000 of the other teas. Legendary S also has float 0.5
        // where the other S teas have 0.45.
        crAlc(ref rAlchemy_Tea_Legendary_S, ARMTIER_HEAVY_FALLENKNIGHT, 0.5f, DBItemTQ.rTea_Legendary_S, 10, 2, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 4000), cAction.crItemGive(DBItemTQ.rGold, 4000), cAction.crItemGive(DBItemTQ.rTea_Legendary_S, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        crAlc(ref rAlchemy_Tea_Legendary_M, 65, 0.66f, DBItemTQ.rTea_Legendary_M, 10, 5, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 6500), cAction.crItemGive(DBItemTQ.rGold, 6500), cAction.crItemGive(DBItemTQ.rTea_Legendary_M, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // Legendary L has the highest float among the teas, 0.9. Its number 10 matches red L.
        crAlc(ref rAlchemy_Tea_Legendary_L, 80, 0.9f, DBItemTQ.rTea_Legendary_L, 10, 10, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 12000), cAction.crItemGive(DBItemTQ.rGold, 12000), cAction.crItemGive(DBItemTQ.rTea_Legendary_L, 30)), null, null, true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rRenaQuest)  );
        // The three creature foods differ only in their item. All have level 40, float 0.7, number
        // 12, and a reward of 15000 experience plus 3 medium morph stones.
        // MASTERY_TOTALNEEDED_JEWELERY fills both the group slot and the amount of food returned,
        // so that one value sets both.
        crAlc(ref rAlchemy_Creature_Food_Str, 40, 0.7f, DBItemTQ.rCreature_Food_Str, MASTERY_TOTALNEEDED_JEWELERY, 12, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 15000), cAction.crItemGive(DBItemTQ.rCreature_MorphStone_M, 3), cAction.crItemGive(DBItemTQ.rCreature_Food_Str, MASTERY_TOTALNEEDED_JEWELERY)), null, null, true  );
        // This matches the strength food apart from the endurance item. Copy any change to one of
        // the shared numbers into all three lines.
        crAlc(ref rAlchemy_Creature_Food_End, 40, 0.7f, DBItemTQ.rCreature_Food_End, MASTERY_TOTALNEEDED_JEWELERY, 12, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 15000), cAction.crItemGive(DBItemTQ.rCreature_MorphStone_M, 3), cAction.crItemGive(DBItemTQ.rCreature_Food_End, MASTERY_TOTALNEEDED_JEWELERY)), null, null, true  );
        // This is the third food. Its reward gives back the same food item it is created for,
        // counted by the same shared constant.
        crAlc(ref rAlchemy_Creature_Food_Itl, 40, 0.7f, DBItemTQ.rCreature_Food_Itl, MASTERY_TOTALNEEDED_JEWELERY, 12, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 15000), cAction.crItemGive(DBItemTQ.rCreature_MorphStone_M, 3), cAction.crItemGive(DBItemTQ.rCreature_Food_Itl, MASTERY_TOTALNEEDED_JEWELERY)), null, null, true  );
        // The portal stone entry puts ARMTIER_WRAITH in the group slot. Its reward is 25000
        // experience and 10 stones with no gold. ARMTIER_WRAITH also sets gold M ingot's level and
        // the Wraith King armour.
        crAlc(ref rAlchemy_PortalStone, 70, 0.8f, DBItemTQ.rSpawnPortalStone, ARMTIER_WRAITH, 35, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 25000), cAction.crItemGive(DBItemTQ.rSpawnPortalStone, 10)), null, null, true  );
        // Swift wing, the last alchemy entry, uses a literal 20 both in the group slot and in the
        // number after it. It has the same 25000 experience as the portal stone, but level 60 and
        // float 0.65.
        crAlc(ref rAlchemy_SwiftWing, 60, 0.65f, DBItemTQ.rDragonWing, 20, 20, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 25000), cAction.crItemGive(DBItemTQ.rDragonWing, 10)), null, null, true  );
        //-Alchemy

        crCooking(ref rCooking_SmellyBroth, 0, 0.05f, DBItemTQ.rCooking_SmellyBroth, new cItemData []{DBItemTQ.rWater, DBItemTQ.rCarrot}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 20), true, cLock.cr_Quest_WaitForUnlock(DBQuestTQ.rAshwick_Foddy_Food) );
        // Cooking entries pass the item made, an ingredient array with a number array of the same
        // length, and an optional third item array. The first cooking call just above also passes
        // true and a quest lock on rAshwick_Foddy_Food. This call and every later cooking call
        // stop at the reward, so those parameters take their defaults.
        crCooking(ref rCooking_PotatoSoup, 2, 0.10f, DBItemTQ.rCooking_PotatoSoup, new cItemData []{DBItemTQ.rWater, DBItemTQ.rPotato}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 20) );
        // The early soups and dishes all reward 1000 gold plus small seasoning. Only the level,
        // the float and the seasoning number change between them.
        crCooking(ref rCooking_VegSoup, 3, 0.15f, DBItemTQ.rCooking_VegSoup, new cItemData []{DBItemTQ.rWater, DBItemTQ.rCarrot}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 20) );
        // A one-element ingredient array is paired with a one-element number array, {RatTail} with
        // {1}, keeping the two lengths equal as every cooking call here does.
        crCooking(ref rFriedRatTail, 3, 0.2f, DBItemTQ.rCooking_FriedRatTail, new cItemData []{DBItemTQ.rRatTail}, new int []{1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 20) );
        // The rat tail salad extends the fried tail with cabbage, so both arrays grow to two
        // entries.
        crCooking(ref rFriedRatTailSalad, 4, 0.2f, DBItemTQ.rCooking_FriedRatTailSalad, new cItemData []{DBItemTQ.rRatTail, DBItemTQ.rCabbage}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 20) );
        // Apple juice lowers the seasoning number to 13, where the soups above use 20 and potato
        // brew below uses 17.
        crCooking(ref rAppleJuice, 4, 0.2f, DBItemTQ.rAppleJuice, new cItemData []{DBItemTQ.rWater, DBItemTQ.rApple}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 13) );
        // The third array is filled here with two berry items; it is null in most other entries.
        // The seasoning number is MASTERY_TOTALNEEDED_JEWELERY, which ties this reward to that
        // shared constant.
        crCooking(ref rBerryBrew, 5, 0.25f, DBItemTQ.rBerryBrew, new cItemData []{DBItemTQ.rWater}, new int []{1}, new cItemData[]{DBItemTQ.rRedBerries, DBItemTQ.rBlackBerries}, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, MASTERY_TOTALNEEDED_JEWELERY) );
        // Potato brew and potato soup share the same water and potato arrays and differ only in
        // level, float and reward.
        crCooking(ref rPotatoBrew, 6, 0.30f, DBItemTQ.rPotatoBrew, new cItemData []{DBItemTQ.rWater, DBItemTQ.rPotato}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 1000, DBItemTQ.rSeasoning_S, 17) );
        // Cooked meat S has the number array {2,1}, the first cooking entry with a value other
        // than 1. Cooked meat M and L go back to {1,1}. All three meats reward 2500 gold with
        // medium seasoning.
        crCooking(ref rCookedMeat_S, 3, 0.10f, DBItemTQ.rCookedMeat_S, new cItemData []{DBItemTQ.rRawMeat_S, DBItemTQ.rSalt}, new int []{2,1}, null, new cReward(DBItemTQ.rGold, 2500, DBItemTQ.rSeasoning_M, 20) );
        crCooking(ref rCookedMeat_M, 10, 0.16f, DBItemTQ.rCookedMeat_M, new cItemData []{DBItemTQ.rRawMeat_M, DBItemTQ.rSalt}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 2500, DBItemTQ.rSeasoning_M, 20) );
        // Cooked meat L reaches level 20 and float 0.30 while keeping the same reward as S and M.
        crCooking(ref rCookedMeat_L, 20, 0.30f, DBItemTQ.rCookedMeat_L, new cItemData []{DBItemTQ.rRawMeat_L, DBItemTQ.rSalt}, new int []{1,1}, null, new cReward(DBItemTQ.rGold, 2500, DBItemTQ.rSeasoning_M, 20) );
        // From the basic salad on, rewards add 30 of the dish itself and move to 6000 gold with
        // large seasoning. The salad's three ingredients each take 1.
        crCooking(ref rCooking_BasicSalad, 10, 0.30f, DBItemTQ.rCooking_BasicSalad, new cItemData []{DBItemTQ.rCarrot, DBItemTQ.rCabbage, DBItemTQ.rPotato}, new int []{1,1,1}, null, new cReward(DBItemTQ.rGold, 6000, DBItemTQ.rSeasoning_L, 20, DBItemTQ.rCooking_BasicSalad, 30) );
        // The meat and fish salads keep the same two fixed ingredients and move the protein into
        // the third array. Here that is two raw meat sizes; the fish salad on the next line lists
        // three fish grades.
        crCooking(ref rCooking_MeatSalad, 10, 0.32f, DBItemTQ.rCooking_MeatSalad, new cItemData []{DBItemTQ.rCarrot, DBItemTQ.rCabbage}, new int []{1,1}, new cItemData[]{DBItemTQ.rRawMeat_S, DBItemTQ.rRawMeat_M}, new cReward(DBItemTQ.rGold, 6000, DBItemTQ.rSeasoning_L, 20, DBItemTQ.rCooking_MeatSalad, 30) );
        // The fish salad's float of 0.34 is the highest of the three salads, which share level 10.
        crCooking(ref rCooking_FishSalad, 10, 0.34f, DBItemTQ.rCooking_FishSalad, new cItemData []{DBItemTQ.rCarrot, DBItemTQ.rCabbage}, new int []{1,1}, new cItemData[]{DBItemTQ.rFish_Dirty, DBItemTQ.rFish_Plump, DBItemTQ.rFish_Great}, new cReward(DBItemTQ.rGold, 6000, DBItemTQ.rSeasoning_L, 20, DBItemTQ.rCooking_FishSalad, 30) );
        // The boring trio drops gold entirely. Each reward gives two different condiments at 20
        // plus 30 of the dish. All three take their level from MASTERY_TOTALNEEDED_JEWELERY.
        crCooking(ref rCooking_BoringMeat, MASTERY_TOTALNEEDED_JEWELERY, 0.2f, DBItemTQ.rCooking_BoringMeat, new cItemData []{DBItemTQ.rWater}, new int []{1}, new cItemData[]{DBItemTQ.rRawMeat_S, DBItemTQ.rRawMeat_M, DBItemTQ.rRawMeat_L}, new cReward(DBItemTQ.rSalt, 20, DBItemTQ.rSpecialSauce, 20, DBItemTQ.rCooking_BoringMeat, 30) );
        // Boring veg has no third array. Its cabbage sits in the fixed ingredients instead.
        crCooking(ref rCooking_BoringVeg, MASTERY_TOTALNEEDED_JEWELERY, 0.2f, DBItemTQ.rCooking_BoringVeg, new cItemData []{DBItemTQ.rWater, DBItemTQ.rCabbage}, new int []{1,1}, null, new cReward(DBItemTQ.rSpecialSauce, 20, DBItemTQ.rHoney, 20, DBItemTQ.rCooking_BoringVeg, 30) );
        // Boring fish pairs the same three fish grades in its third array as the fish salad.
        crCooking(ref rCooking_BoringFish, MASTERY_TOTALNEEDED_JEWELERY, 0.2f, DBItemTQ.rCooking_BoringFish, new cItemData []{DBItemTQ.rWater}, new int []{1}, new cItemData[]{DBItemTQ.rFish_Dirty, DBItemTQ.rFish_Plump, DBItemTQ.rFish_Great}, new cReward(DBItemTQ.rHoney, 20, DBItemTQ.rSalt, 20, DBItemTQ.rCooking_BoringFish, 30) );
        // Cooking rewards switch to the cAction form here: 9001 cooking experience, 20 of the dish
        // and 40 floo fruit. Later entries list floo fruit as an ingredient.
        crCooking(ref rCooking_SaltedMeat, MASTERY_TOTALNEEDED_JEWELERY, 0.35f, DBItemTQ.rCooking_SaltedMeat, new cItemData []{DBItemTQ.rSalt, DBItemTQ.rHoney}, new int []{1,1}, new cItemData[]{DBItemTQ.rRawMeat_M, DBItemTQ.rRawMeat_L}, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 9001), cAction.crItemGive(DBItemTQ.rCooking_SaltedMeat, 20), cAction.crItemGive(DBItemTQ.rFlooFruit, 40)) );
        // Special veg lists rSpecialSauce as a fixed ingredient. That item appears in the rewards
        // of the boring meat and boring veg entries above.
        crCooking(ref rCooking_SpecialVeg, 26, 0.37f, DBItemTQ.rCooking_SpecialVeg, new cItemData []{DBItemTQ.rSpecialSauce, DBItemTQ.rCabbage}, new int []{1,1}, new cItemData[]{DBItemTQ.rRedBerries, DBItemTQ.rBlackBerries}, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 9001), cAction.crItemGive(DBItemTQ.rCooking_SpecialVeg, 20), cAction.crItemGive(DBItemTQ.rFlooFruit, 40)) );
        // Zesty fish shifts the fish grades up by one compared with the boring fish: plump, great
        // and golden.
        crCooking(ref rCooking_FishZesty, 26, 0.39f, DBItemTQ.rCooking_FishZesty, new cItemData []{DBItemTQ.rLemon}, new int []{1}, new cItemData[]{DBItemTQ.rFish_Plump, DBItemTQ.rFish_Great, DBItemTQ.rFish_Golden}, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 9001), cAction.crItemGive(DBItemTQ.rCooking_FishZesty, 20), cAction.crItemGive(DBItemTQ.rFlooFruit, 40)) );
        // The 13000-experience tier rewards 40 rich baste. The three feasts below list rich baste
        // first among their ingredients.
        crCooking(ref rCooking_PoachedFish, 37, 0.42f, DBItemTQ.rCooking_PoachedFish, new cItemData []{DBItemTQ.rSalt, DBItemTQ.rWater}, new int []{1,1}, new cItemData[]{DBItemTQ.rFish_Great, DBItemTQ.rFish_Golden, DBItemTQ.rFish_Rainbow}, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 13000), cAction.crItemGive(DBItemTQ.rRichBaste, 40), cAction.crItemGive(DBItemTQ.rCooking_PoachedFish, 20)) );
        // Sweet veg potato takes honey, floo fruit and potato at one each and has no third array.
        crCooking(ref rCooking_SweetVegPotato, 37, 0.43f, DBItemTQ.rCooking_SweetVegPotato, new cItemData []{DBItemTQ.rHoney, DBItemTQ.rFlooFruit, DBItemTQ.rPotato}, new int []{1,1,1}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 13000), cAction.crItemGive(DBItemTQ.rRichBaste, 40), cAction.crItemGive(DBItemTQ.rCooking_SweetVegPotato, 20)) );
        // Roasted meat special puts large and legendary raw meat in its third array, above the
        // medium and large pair used by salted meat.
        crCooking(ref rCooking_RoastedMeatSpecial, 37, 0.41f, DBItemTQ.rCooking_RoastedMeatSpecial, new cItemData []{DBItemTQ.rSpecialSauce, DBItemTQ.rHoney}, new int []{1,1}, new cItemData[]{DBItemTQ.rRawMeat_L, DBItemTQ.rRawMeat_Legendary}, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 13000), cAction.crItemGive(DBItemTQ.rRichBaste, 40), cAction.crItemGive(DBItemTQ.rCooking_RoastedMeatSpecial, 20)) );
        // Fried shellfish lists two shellfish as fixed ingredients, so its three-item number array
        // is {1,1,1}.
        crCooking(ref rCooking_FriedShellfish, 37, 0.44f, DBItemTQ.rCooking_FriedShellfish, new cItemData []{DBItemTQ.rHoney, DBItemTQ.rShellfish_Prawn, DBItemTQ.rShellfish_Crab}, new int []{1,1,1}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 13000), cAction.crItemGive(DBItemTQ.rRichBaste, 40), cAction.crItemGive(DBItemTQ.rCooking_FriedShellfish, 20)) );
        // The feasts use the number arrays {1,2,2} or {1,3,2}. They return
        // MASTERY_TOTALNEEDED_JEWELERY of the dish along with 16000 experience.
        crCooking(ref rCooking_FeastOfMeat, 45, 0.56f, DBItemTQ.rCooking_FeastOfMeat, new cItemData []{DBItemTQ.rRichBaste, DBItemTQ.rFlooFruit, DBItemTQ.rRawMeat_L}, new int []{1,2,2}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 16000), cAction.crItemGive(DBItemTQ.rCooking_FeastOfMeat, MASTERY_TOTALNEEDED_JEWELERY)) );
        // The veg feast's number array asks for 3 floo fruit, where the meat and fish feasts ask
        // for 2.
        crCooking(ref rCooking_FeastOfVeg, 45, 0.56f, DBItemTQ.rCooking_FeastOfVeg, new cItemData []{DBItemTQ.rRichBaste, DBItemTQ.rFlooFruit, DBItemTQ.rCabbage}, new int []{1,3,2}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 16000), cAction.crItemGive(DBItemTQ.rCooking_FeastOfVeg, MASTERY_TOTALNEEDED_JEWELERY)) );
        // The fish feast takes golden fish as its third ingredient at 2.
        crCooking(ref rCooking_FeastOfFish, 45, 0.56f, DBItemTQ.rCooking_FeastOfFish, new cItemData []{DBItemTQ.rRichBaste, DBItemTQ.rFlooFruit, DBItemTQ.rFish_Golden}, new int []{1,2,2}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 16000), cAction.crItemGive(DBItemTQ.rCooking_FeastOfFish, MASTERY_TOTALNEEDED_JEWELERY)) );
        // The master bakes, at level 57 and float 0.67, give 20000 experience and 20 of the dish.
        // The meat bake is the only one with two ingredients.
        crCooking(ref rCooking_Meat_MasterBake, 57, 0.67f, DBItemTQ.rCooking_Meat_MasterBake, new cItemData []{DBItemTQ.rRawMeat_Legendary, DBItemTQ.rCrystalSalts}, new int []{2,2}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 20000), cAction.crItemGive(DBItemTQ.rCooking_Meat_MasterBake, 20)) );
        // The veg bake takes three distinct vegetables at 2 each.
        crCooking(ref rCooking_Veg_MasterBake, 57, 0.67f, DBItemTQ.rCooking_Veg_MasterBake, new cItemData []{DBItemTQ.rLegendaryMushroom, DBItemTQ.rFireBeans, DBItemTQ.rColdOnion}, new int []{2,2,2}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 20000), cAction.crItemGive(DBItemTQ.rCooking_Veg_MasterBake, 20)) );
        // The fish bake's number array {2,2,1} asks for one lobster against two of each fish.
        crCooking(ref rCooking_Fish_MasterBake, 57, 0.67f, DBItemTQ.rCooking_Fish_MasterBake, new cItemData []{DBItemTQ.rFish_Legendary, DBItemTQ.rFish_Rainbow, DBItemTQ.rShellfish_Lobster}, new int []{2,2,1}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Cooking, 20000), cAction.crItemGive(DBItemTQ.rCooking_Fish_MasterBake, 20)) );
        // This is the last cooking entry: level 70, float 0.8, and three legendary ingredients at
        // 3 each. Its reward gives 30000 experience and 50 plates.
        crCooking(ref rPlateOfTheDawnGods, 70, 0.8f, DBItemTQ.rPlateOfTheDawnGods, new cItemData []{DBItemTQ.rRawMeat_Legendary, DBItemTQ.rFish_Legendary, DBItemTQ.rLegendaryMushroom}, new int []{3,3,3}, null, new cReward(cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy, 30000), cAction.crItemGive(DBItemTQ.rPlateOfTheDawnGods, 50)) );
        // ---Cooking

        crSmelting(ref rSmithing_Ingot_Iron_S, 0, 0.1f, DBItemTQ.rSmithing_Ingot_Iron_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Iron_S}, new int[]{1}, null, new cReward(DBItemTQ.rGold, ARMTIER_UNIQUE, DBItemTQ.rSmithing_Ingot_Iron_S, 100) );
        // Smelting calls use the cooking shape with the third array always null. Iron ingots each
        // take one ore of the same size. The iron S call above puts ARMTIER_UNIQUE in its gold
        // slot, so that reward follows the constant; M and L use 1500 and 3000.
        crSmelting(ref rSmithing_Ingot_Iron_M, 2, 0.15f, DBItemTQ.rSmithing_Ingot_Iron_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Iron_M}, new int[]{1}, null, new cReward(DBItemTQ.rGold, 1500, DBItemTQ.rSmithing_Ingot_Iron_M, 100) );
        // Every smelting reward returns 100 of the ingot it makes, whatever the tier.
        crSmelting(ref rSmithing_Ingot_Iron_L, 4, 0.2f, DBItemTQ.rSmithing_Ingot_Iron_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Iron_L}, new int[]{1}, null, new cReward(DBItemTQ.rGold, 3000, DBItemTQ.rSmithing_Ingot_Iron_L, 100) );

        // Steel reuses the iron ore of the same size plus one charcoal. Steel and iron ingots of
        // one size therefore both list the same ore item.
        crSmelting(ref rSmithing_Ingot_Steel_S, 7, 0.1f, DBItemTQ.rSmithing_Ingot_Steel_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Iron_S, DBItemTQ.rSmithing_Charcoal}, new int[]{1,1}, null, new cReward(DBItemTQ.rGold, 1500, DBItemTQ.rSmithing_Ingot_Steel_S, 100) );
        crSmelting(ref rSmithing_Ingot_Steel_M, 10, 0.2f, DBItemTQ.rSmithing_Ingot_Steel_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Iron_M, DBItemTQ.rSmithing_Charcoal}, new int[]{1,1}, null, new cReward(DBItemTQ.rGold, 3500, DBItemTQ.rSmithing_Ingot_Steel_M, 100) );
        // Steel levels step 7, 10, 13 with floats 0.1, 0.2, 0.3. Rewards rise 1500, 3500, 5000
        // gold.
        crSmelting(ref rSmithing_Ingot_Steel_L, 13, 0.3f, DBItemTQ.rSmithing_Ingot_Steel_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Iron_L, DBItemTQ.rSmithing_Charcoal}, new int[]{1,1}, null, new cReward(DBItemTQ.rGold, 5000, DBItemTQ.rSmithing_Ingot_Steel_L, 100) );

        // Gold ingots raise charcoal to 3 per ore, with the number array {1,3}.
        crSmelting(ref rSmithing_Ingot_Gold_S, 17, 0.15f, DBItemTQ.rSmithing_Ingot_Gold_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Gold_S, DBItemTQ.rSmithing_Charcoal}, new int[]{1,3}, null, new cReward(DBItemTQ.rGold, 2000, DBItemTQ.rSmithing_Ingot_Gold_S, 100) );
        // Gold M takes its level from ARMTIER_WRAITH, the constant also used in the portal stone
        // group slot and by the Wraith King armour.
        crSmelting(ref rSmithing_Ingot_Gold_M, ARMTIER_WRAITH, 0.25f, DBItemTQ.rSmithing_Ingot_Gold_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Gold_M, DBItemTQ.rSmithing_Charcoal}, new int[]{1,3}, null, new cReward(DBItemTQ.rGold, 3000, DBItemTQ.rSmithing_Ingot_Gold_M, 100) );
        // Gold L's reward adds a third pair, 2 magic pickaxes, on top of gold and ingots.
        crSmelting(ref rSmithing_Ingot_Gold_L, 25, 0.35f, DBItemTQ.rSmithing_Ingot_Gold_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Gold_L, DBItemTQ.rSmithing_Charcoal}, new int[]{1,3}, null, new cReward(DBItemTQ.rGold, 6000, DBItemTQ.rSmithing_Ingot_Gold_L, 100, DBItemTQ.rPickaxe_Magic, 2) );

        // Frost and warm ingots switch to quality charcoal at {1,2}. They share levels 30,
        // ARMTIER_DEATHMARE and 40, and floats 0.15, 0.3 and 0.5.
        crSmelting(ref rSmithing_Ingot_Frost_S, 30, 0.15f, DBItemTQ.rSmithing_Ingot_Frost_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Frost_S, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 5500, DBItemTQ.rSmithing_Ingot_Frost_S, 100) );
        crSmelting(ref rSmithing_Ingot_Frost_M, ARMTIER_DEATHMARE, 0.3f, DBItemTQ.rSmithing_Ingot_Frost_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Frost_M, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 10500, DBItemTQ.rSmithing_Ingot_Frost_M, 100) );
        // Frost L and warm L each add 5 magic pickaxes to the reward, more than gold L's 2. Both
        // give 17000 gold.
        crSmelting(ref rSmithing_Ingot_Frost_L, 40, 0.5f, DBItemTQ.rSmithing_Ingot_Frost_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Frost_L, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 17000, DBItemTQ.rSmithing_Ingot_Frost_L, 100, DBItemTQ.rPickaxe_Magic, 5) );
        // Warm mirrors frost line for line; only the ore and ingot items differ.
        crSmelting(ref rSmithing_Ingot_Warm_S, 30, 0.15f, DBItemTQ.rSmithing_Ingot_Warm_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Warm_S, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 5500, DBItemTQ.rSmithing_Ingot_Warm_S, 100) );
        crSmelting(ref rSmithing_Ingot_Warm_M, ARMTIER_DEATHMARE, 0.3f, DBItemTQ.rSmithing_Ingot_Warm_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Warm_M, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 10500, DBItemTQ.rSmithing_Ingot_Warm_M, 100) );
        // Warm L is the second entry with a 5-pickaxe reward. Changing one of these two should
        // usually be matched in the other.
        crSmelting(ref rSmithing_Ingot_Warm_L, 40, 0.5f, DBItemTQ.rSmithing_Ingot_Warm_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Warm_L, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 17000, DBItemTQ.rSmithing_Ingot_Warm_L, 100, DBItemTQ.rPickaxe_Magic, 5) );

        // Dark and light start at ARMTIER_DEATHMARE and step to 40 and 45. Their rewards are
        // 10000, 15000 and 23000 gold.
        crSmelting(ref rSmithing_Ingot_Dark_S, ARMTIER_DEATHMARE, 0.15f, DBItemTQ.rSmithing_Ingot_Dark_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Dark_S, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 10000, DBItemTQ.rSmithing_Ingot_Dark_S, 100) );
        crSmelting(ref rSmithing_Ingot_Dark_M, 40, 0.3f, DBItemTQ.rSmithing_Ingot_Dark_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Dark_M, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 15000, DBItemTQ.rSmithing_Ingot_Dark_M, 100) );
        // Dark L and light L add 1 legendary pickaxe instead of magic pickaxes.
        crSmelting(ref rSmithing_Ingot_Dark_L, 45, 0.5f, DBItemTQ.rSmithing_Ingot_Dark_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Dark_L, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 23000, DBItemTQ.rSmithing_Ingot_Dark_L, 100, DBItemTQ.rPickaxe_Legendary, 1) );

        // Light's floats run 0.2, 0.4, 0.6, each above the dark float at the same size.
        crSmelting(ref rSmithing_Ingot_Light_S, ARMTIER_DEATHMARE, 0.2f, DBItemTQ.rSmithing_Ingot_Light_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Light_S, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 10000, DBItemTQ.rSmithing_Ingot_Light_S, 100) );
        crSmelting(ref rSmithing_Ingot_Light_M, 40, 0.4f, DBItemTQ.rSmithing_Ingot_Light_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Light_M, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 15000, DBItemTQ.rSmithing_Ingot_Light_M, 100) );
        // Light L mirrors dark L's reward exactly.
        crSmelting(ref rSmithing_Ingot_Light_L, 45, 0.6f, DBItemTQ.rSmithing_Ingot_Light_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Light_L, DBItemTQ.rSmithing_Charcoal_Quality}, new int[]{1,2}, null, new cReward(DBItemTQ.rGold, 23000, DBItemTQ.rSmithing_Ingot_Light_L, 100, DBItemTQ.rPickaxe_Legendary, 1) );

        // Legendary ingots use legendary charcoal at {1,1} and the top smelting levels 60, 70 and
        // 80.
        crSmelting(ref rSmithing_Ingot_Legendary_S, 60, 0.2f, DBItemTQ.rSmithing_Ingot_Legendary_S, new cItemData[]{DBItemTQ.rSmithing_Ore_Legendary_S, DBItemTQ.rSmithing_Charcoal_Legendary}, new int[]{1,1}, null, new cReward(DBItemTQ.rGold, 25000, DBItemTQ.rSmithing_Ingot_Legendary_S, 100) );
        crSmelting(ref rSmithing_Ingot_Legendary_M, 70, 0.3f, DBItemTQ.rSmithing_Ingot_Legendary_M, new cItemData[]{DBItemTQ.rSmithing_Ore_Legendary_M, DBItemTQ.rSmithing_Charcoal_Legendary}, new int[]{1,1}, null, new cReward(DBItemTQ.rGold, 45000, DBItemTQ.rSmithing_Ingot_Legendary_M, 100) );
        // Legendary L has the largest gold reward in smelting, 100000, more than four times dark
        // L's 23000.
        crSmelting(ref rSmithing_Ingot_Legendary_L, 80, 0.4f, DBItemTQ.rSmithing_Ingot_Legendary_L, new cItemData[]{DBItemTQ.rSmithing_Ore_Legendary_L, DBItemTQ.rSmithing_Charcoal_Legendary}, new int[]{1,1}, null, new cReward(DBItemTQ.rGold, 100000, DBItemTQ.rSmithing_Ingot_Legendary_L, 100) );

        //Weapons
        //-Sword
        crWeap(ref rIron_Sword, DBItemTQ.rIron_Sword, 1, null, null, false, 0);
        // Weapon calls pass the field, the item and a tier-like int, then null, null and a bool.
        // The iron sword call above is the only crWeap with false and an explicit trailing 0.
        // Every weapon call from here passes true and leaves that last parameter to its default.
        crWeap(ref rIron_LongSword, DBItemTQ.rIron_LongSword, 1, null, null, true);
        crWeap(ref rIron_Estoc, DBItemTQ.rIron_Estoc, 1, null, null, true);
        crWeap(ref rIron_ArmingSword, DBItemTQ.rIron_ArmingSword, 1, null, null, true);
        crWeap(ref rIron_Hanger, DBItemTQ.rIron_Hanger, 1, null, null, true);
        // Steel weapons use 2 where iron used 1. Each melee category lists five iron, five steel
        // and five gold entries in that order.
        crWeap(ref rSteel_Sword, DBItemTQ.rSteel_Sword, 2, null, null, true);
        crWeap(ref rSteel_LongSword, DBItemTQ.rSteel_LongSword, 2, null, null, true);
        crWeap(ref rSteel_Estoc, DBItemTQ.rSteel_Estoc, 2, null, null, true);
        crWeap(ref rSteel_ArmingSword, DBItemTQ.rSteel_ArmingSword, 2, null, null, true);
        crWeap(ref rSteel_Hanger, DBItemTQ.rSteel_Hanger, 2, null, null, true);
        // Gold weapons take 3, closing the metal trio of the sword category.
        crWeap(ref rGold_Sword, DBItemTQ.rGold_Sword, 3, null, null, true);
        crWeap(ref rGold_LongSword, DBItemTQ.rGold_LongSword, 3, null, null, true);
        crWeap(ref rGold_Estoc, DBItemTQ.rGold_Estoc, 3, null, null, true);
        crWeap(ref rGold_ArmingSword, DBItemTQ.rGold_ArmingSword, 3, null, null, true);
        crWeap(ref rGold_Hanger, DBItemTQ.rGold_Hanger, 3, null, null, true);
        // After the metal trio, each category has one named weapon each at 4, 5, 6, 7, 9, 10 and
        // 11.
        crWeap(ref rCavalryLongsword, DBItemTQ.rCavalryLongsword, 4, null, null, true);
        crWeap(ref rFallenBaselard, DBItemTQ.rFallenBaselard, 5, null, null, true);
        crWeap(ref rSoulBaselard, DBItemTQ.rSoulBaselard, 6, null, null, true);
        crWeap(ref rSinrockEdge, DBItemTQ.rSinrockEdge, 7, null, null, true);
        crWeap(ref rHeroBlade, DBItemTQ.rHeroBlade, 9, null, null, true);
        crWeap(ref rBaneicsWedge, DBItemTQ.rBaneicsWedge, 10, null, null, true);
        crWeap(ref rAncientSpiritBlade, DBItemTQ.rAncientSpiritBlade, 11, null, null, true);
        // WEAPTIER_AFTER_ANCIENTSPIRIT follows the 11 entry in every weapon category. The same
        // constant also fills ammo levels and numbers, a shield's material amounts, a crown amount
        // and jewelery rewards, so editing it touches all of those.
        crWeap(ref rViciousFalchion, DBItemTQ.rViciousFalchion, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        // Three dragon weapons share 18 in each category, and one entry at 19 and one at 20 close
        // the list.
        crWeap(ref rDragon_Scimitar, DBItemTQ.rDragon_Scimitar, 18, null, null, true);
        crWeap(ref rDragon_Estoc, DBItemTQ.rDragon_Estoc, 18, null, null, true);
        crWeap(ref rDragon_Baselard, DBItemTQ.rDragon_Baselard, 18, null, null, true);
        crWeap(ref rSwordOfValchist, DBItemTQ.rSwordOfValchist, 19, null, null, true);
        // The sword category ends here after 28 calls. Greatsword, axe, greataxe, lance, mace,
        // greatmace and dagger repeat the same 28-call ladder.
        crWeap(ref rDawnSoulCutter, DBItemTQ.rDawnSoulCutter, 20, null, null, true);
        //-Greatsword
        crWeap(ref rIron_BastardSword, DBItemTQ.rIron_BastardSword, 1, null, null, true);
        crWeap(ref rIron_GreatSword, DBItemTQ.rIron_GreatSword, 1, null, null, true);
        crWeap(ref rIron_Claymore, DBItemTQ.rIron_Claymore, 1, null, null, true);
        crWeap(ref rIron_HeavyClaymore, DBItemTQ.rIron_HeavyClaymore, 1, null, null, true);
        crWeap(ref rIron_Sabbotius, DBItemTQ.rIron_Sabbotius, 1, null, null, true);
        crWeap(ref rSteel_BastardSword, DBItemTQ.rSteel_BastardSword, 2, null, null, true);
        crWeap(ref rSteel_GreatSword, DBItemTQ.rSteel_GreatSword, 2, null, null, true);
        crWeap(ref rSteel_Claymore, DBItemTQ.rSteel_Claymore, 2, null, null, true);
        crWeap(ref rSteel_HeavyClaymore, DBItemTQ.rSteel_HeavyClaymore, 2, null, null, true);
        crWeap(ref rSteel_Sabbotius, DBItemTQ.rSteel_Sabbotius, 2, null, null, true);
        crWeap(ref rGold_BastardSword, DBItemTQ.rGold_BastardSword, 3, null, null, true);
        crWeap(ref rGold_GreatSword, DBItemTQ.rGold_GreatSword, 3, null, null, true);
        crWeap(ref rGold_Claymore, DBItemTQ.rGold_Claymore, 3, null, null, true);
        crWeap(ref rGold_HeavyClaymore, DBItemTQ.rGold_HeavyClaymore, 3, null, null, true);
        crWeap(ref rGold_Sabbotius, DBItemTQ.rGold_Sabbotius, 3, null, null, true);
        // The ceremonial bastard sword takes the 4 slot, as the cavalry longsword does for swords.
        crWeap(ref rCeremonialBastardSword, DBItemTQ.rCeremonialBastardSword, 4, null, null, true);
        crWeap(ref rHeavyCrust, DBItemTQ.rHeavyCrust, 5, null, null, true);
        crWeap(ref rBoneClaymore, DBItemTQ.rBoneClaymore, 6, null, null, true);
        crWeap(ref rSinrockSoul, DBItemTQ.rSinrockSoul, 7, null, null, true);
        crWeap(ref rHerosHeartSword, DBItemTQ.rHerosHeartSword, 9, null, null, true);
        crWeap(ref rBaneicColossus, DBItemTQ.rBaneicColossus, 10, null, null, true);
        crWeap(ref rAncientSpiritSabbotius, DBItemTQ.rAncientSpiritSabbotius, 11, null, null, true);
        // The feather claymore fills the constant slot after the ancient spirit entry at 11.
        crWeap(ref rFeatherClaymore, DBItemTQ.rFeatherClaymore, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_GreatSword, DBItemTQ.rDragon_GreatSword, 18, null, null, true);
        crWeap(ref rDragon_ToothEdge, DBItemTQ.rDragon_ToothEdge, 18, null, null, true);
        crWeap(ref rDragon_HeavyClaymore, DBItemTQ.rDragon_HeavyClaymore, 18, null, null, true);
        crWeap(ref rClaymoreOfValchist, DBItemTQ.rClaymoreOfValchist, 19, null, null, true);
        // The greatsword list tops out at 20 with the dawn sabbotius.
        crWeap(ref rDawnSabbotius, DBItemTQ.rDawnSabbotius, 20, null, null, true);
        //-Axe
        crWeap(ref rIron_Hatchet, DBItemTQ.rIron_Hatchet, 1, null, null, true);
        crWeap(ref rIron_LongHatchet, DBItemTQ.rIron_LongHatchet, 1, null, null, true);
        crWeap(ref rIron_Axe, DBItemTQ.rIron_Axe, 1, null, null, true);
        crWeap(ref rIron_DoubleAxe, DBItemTQ.rIron_DoubleAxe, 1, null, null, true);
        crWeap(ref rIron_BattleAxe, DBItemTQ.rIron_BattleAxe, 1, null, null, true);
        crWeap(ref rSteel_Hatchet, DBItemTQ.rSteel_Hatchet, 2, null, null, true);
        crWeap(ref rSteel_LongHatchet, DBItemTQ.rSteel_LongHatchet, 2, null, null, true);
        crWeap(ref rSteel_Axe, DBItemTQ.rSteel_Axe, 2, null, null, true);
        crWeap(ref rSteel_DoubleAxe, DBItemTQ.rSteel_DoubleAxe, 2, null, null, true);
        crWeap(ref rSteel_BattleAxe, DBItemTQ.rSteel_BattleAxe, 2, null, null, true);
        crWeap(ref rGold_Hatchet, DBItemTQ.rGold_Hatchet, 3, null, null, true);
        crWeap(ref rGold_LongHatchet, DBItemTQ.rGold_LongHatchet, 3, null, null, true);
        crWeap(ref rGold_Axe, DBItemTQ.rGold_Axe, 3, null, null, true);
        crWeap(ref rGold_DoubleAxe, DBItemTQ.rGold_DoubleAxe, 3, null, null, true);
        crWeap(ref rGold_BattleAxe, DBItemTQ.rGold_BattleAxe, 3, null, null, true);
        // The ornamental axe opens the named axes at 4.
        crWeap(ref rOrnamentalAxe, DBItemTQ.rOrnamentalAxe, 4, null, null, true);
        crWeap(ref rBoneAxe, DBItemTQ.rBoneAxe, 5, null, null, true);
        crWeap(ref rHeavyHatchet, DBItemTQ.rHeavyHatchet, 6, null, null, true);
        crWeap(ref rSinrockBattleAxe, DBItemTQ.rSinrockBattleAxe, 7, null, null, true);
        crWeap(ref rHeroLongAxe, DBItemTQ.rHeroLongAxe, 9, null, null, true);
        crWeap(ref rBaneicSwing, DBItemTQ.rBaneicSwing, 10, null, null, true);
        crWeap(ref rAncientSpiritDoublAxe, DBItemTQ.rAncientSpiritDoublAxe, 11, null, null, true);
        // The sharpened double axe takes the constant slot in the axe ladder.
        crWeap(ref rSharpenedDoubleAxe, DBItemTQ.rSharpenedDoubleAxe, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_LongHatchet, DBItemTQ.rDragon_LongHatchet, 18, null, null, true);
        crWeap(ref rDragon_ToothAxe, DBItemTQ.rDragon_ToothAxe, 18, null, null, true);
        crWeap(ref rDragon_BattleAxe, DBItemTQ.rDragon_BattleAxe, 18, null, null, true);
        crWeap(ref rValchistWhisper, DBItemTQ.rValchistWhisper, 19, null, null, true);
        // The axe list ends at 20.
        crWeap(ref rDawnsLordAxe, DBItemTQ.rDawnsLordAxe, 20, null, null, true);
        //-GreatAxe
        crWeap(ref rIron_LongCleaver, DBItemTQ.rIron_LongCleaver, 1, null, null, true);
        crWeap(ref rIron_BroadAxe, DBItemTQ.rIron_BroadAxe, 1, null, null, true);
        crWeap(ref rIron_GreatAxe, DBItemTQ.rIron_GreatAxe, 1, null, null, true);
        crWeap(ref rIron_DaneAxe, DBItemTQ.rIron_DaneAxe, 1, null, null, true);
        crWeap(ref rIron_GiantAxe, DBItemTQ.rIron_GiantAxe, 1, null, null, true);
        crWeap(ref rSteel_LongCleaver, DBItemTQ.rSteel_LongCleaver, 2, null, null, true);
        crWeap(ref rSteel_BroadAxe, DBItemTQ.rSteel_BroadAxe, 2, null, null, true);
        crWeap(ref rSteel_GreatAxe, DBItemTQ.rSteel_GreatAxe, 2, null, null, true);
        crWeap(ref rSteel_DaneAxe, DBItemTQ.rSteel_DaneAxe, 2, null, null, true);
        crWeap(ref rSteel_GiantAxe, DBItemTQ.rSteel_GiantAxe, 2, null, null, true);
        crWeap(ref rGold_LongCleaver, DBItemTQ.rGold_LongCleaver, 3, null, null, true);
        crWeap(ref rGold_BroadAxe, DBItemTQ.rGold_BroadAxe, 3, null, null, true);
        crWeap(ref rGold_GreatAxe, DBItemTQ.rGold_GreatAxe, 3, null, null, true);
        crWeap(ref rGold_DaneAxe, DBItemTQ.rGold_DaneAxe, 3, null, null, true);
        crWeap(ref rGold_GiantAxe, DBItemTQ.rGold_GiantAxe, 3, null, null, true);
        // The officer's cleaver is the 4 entry for greataxes.
        crWeap(ref rOfficersCleaver, DBItemTQ.rOfficersCleaver, 4, null, null, true);
        crWeap(ref rBoneGreatAxe, DBItemTQ.rBoneGreatAxe, 5, null, null, true);
        crWeap(ref rHeavyChopper, DBItemTQ.rHeavyChopper, 6, null, null, true);
        crWeap(ref rSinrockGreatSplitter, DBItemTQ.rSinrockGreatSplitter, 7, null, null, true);
        crWeap(ref rHerosWreck, DBItemTQ.rHerosWreck, 9, null, null, true);
        crWeap(ref rBaneicGiantAxe, DBItemTQ.rBaneicGiantAxe, 10, null, null, true);
        crWeap(ref rAncientSpiritGreatAxe, DBItemTQ.rAncientSpiritGreatAxe, 11, null, null, true);
        // The spiked giant axe fills the constant slot.
        crWeap(ref rSpikedGiantAxe, DBItemTQ.rSpikedGiantAxe, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_EtchedBroadAxe, DBItemTQ.rDragon_EtchedBroadAxe, 18, null, null, true);
        crWeap(ref rDragon_GreatAxe, DBItemTQ.rDragon_GreatAxe, 18, null, null, true);
        crWeap(ref rDragon_GiantToothAxe, DBItemTQ.rDragon_GiantToothAxe, 18, null, null, true);
        crWeap(ref rValchistStormAxe, DBItemTQ.rValchistStormAxe, 19, null, null, true);
        // The greataxe list ends at 20.
        crWeap(ref rDawnFallenGiantAxe, DBItemTQ.rDawnFallenGiantAxe, 20, null, null, true);
        //-Lance
        crWeap(ref rIron_Pole, DBItemTQ.rIron_Pole, 1, null, null, true);
        crWeap(ref rIron_Spear, DBItemTQ.rIron_Spear, 1, null, null, true);
        crWeap(ref rIron_LongSpear, DBItemTQ.rIron_LongSpear, 1, null, null, true);
        crWeap(ref rIron_Lance, DBItemTQ.rIron_Lance, 1, null, null, true);
        crWeap(ref rIron_Halberd, DBItemTQ.rIron_Halberd, 1, null, null, true);
        crWeap(ref rSteel_Pole, DBItemTQ.rSteel_Pole, 2, null, null, true);
        crWeap(ref rSteel_Spear, DBItemTQ.rSteel_Spear, 2, null, null, true);
        crWeap(ref rSteel_LongSpear, DBItemTQ.rSteel_LongSpear, 2, null, null, true);
        crWeap(ref rSteel_Lance, DBItemTQ.rSteel_Lance, 2, null, null, true);
        crWeap(ref rSteel_Halberd, DBItemTQ.rSteel_Halberd, 2, null, null, true);
        crWeap(ref rGold_Pole, DBItemTQ.rGold_Pole, 3, null, null, true);
        crWeap(ref rGold_Spear, DBItemTQ.rGold_Spear, 3, null, null, true);
        crWeap(ref rGold_LongSpear, DBItemTQ.rGold_LongSpear, 3, null, null, true);
        crWeap(ref rGold_Lance, DBItemTQ.rGold_Lance, 3, null, null, true);
        crWeap(ref rGold_Halberd, DBItemTQ.rGold_Halberd, 3, null, null, true);
        // The ceremonial lance is at 4.
        crWeap(ref rCeremonialLance, DBItemTQ.rCeremonialLance, 4, null, null, true);
        crWeap(ref rBoneSpear, DBItemTQ.rBoneSpear, 5, null, null, true);
        crWeap(ref rEdgedPike, DBItemTQ.rEdgedPike, 6, null, null, true);
        crWeap(ref rSinrockImpaler, DBItemTQ.rSinrockImpaler, 7, null, null, true);
        crWeap(ref rSoulSpear, DBItemTQ.rSoulSpear, 9, null, null, true);
        crWeap(ref rBaneicGreatSpear, DBItemTQ.rBaneicGreatSpear, 10, null, null, true);
        crWeap(ref rAncientSpiritHalberd, DBItemTQ.rAncientSpiritHalberd, 11, null, null, true);
        // The lance of justice takes WEAPTIER_AFTER_ANCIENTSPIRIT.
        crWeap(ref rLanceOfJustice, DBItemTQ.rLanceOfJustice, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_ShortSpear, DBItemTQ.rDragon_ShortSpear, 18, null, null, true);
        crWeap(ref rDragon_ToothedPike, DBItemTQ.rDragon_ToothedPike, 18, null, null, true);
        crWeap(ref rDragon_GreatLance, DBItemTQ.rDragon_GreatLance, 18, null, null, true);
        crWeap(ref rValchistEnergyLance, DBItemTQ.rValchistEnergyLance, 19, null, null, true);
        // The great dawn glaive closes the lances at 20.
        crWeap(ref rGreatDawnGlaive, DBItemTQ.rGreatDawnGlaive, 20, null, null, true);
        //-Mace
        crWeap(ref rIron_Club, DBItemTQ.rIron_Club, 1, null, null, true);
        crWeap(ref rIron_Mace, DBItemTQ.rIron_Mace, 1, null, null, true);
        crWeap(ref rIron_SpikedMace, DBItemTQ.rIron_SpikedMace, 1, null, null, true);
        crWeap(ref rIron_Flail, DBItemTQ.rIron_Flail, 1, null, null, true);
        crWeap(ref rIron_Hammer, DBItemTQ.rIron_Hammer, 1, null, null, true);
        crWeap(ref rSteel_Club, DBItemTQ.rSteel_Club, 2, null, null, true);
        crWeap(ref rSteel_Mace, DBItemTQ.rSteel_Mace, 2, null, null, true);
        crWeap(ref rSteel_SpikedMace, DBItemTQ.rSteel_SpikedMace, 2, null, null, true);
        crWeap(ref rSteel_Flail, DBItemTQ.rSteel_Flail, 2, null, null, true);
        crWeap(ref rSteel_Hammer, DBItemTQ.rSteel_Hammer, 2, null, null, true);
        crWeap(ref rGold_Club, DBItemTQ.rGold_Club, 3, null, null, true);
        crWeap(ref rGold_Mace, DBItemTQ.rGold_Mace, 3, null, null, true);
        crWeap(ref rGold_SpikedMace, DBItemTQ.rGold_SpikedMace, 3, null, null, true);
        crWeap(ref rGold_Flail, DBItemTQ.rGold_Flail, 3, null, null, true);
        crWeap(ref rGold_Hammer, DBItemTQ.rGold_Hammer, 3, null, null, true);
        // The relic mace starts the named maces at 4.
        crWeap(ref rRelicMace, DBItemTQ.rRelicMace, 4, null, null, true);
        crWeap(ref rBonedHammer, DBItemTQ.rBonedHammer, 5, null, null, true);
        crWeap(ref rUnwieldyClub, DBItemTQ.rUnwieldyClub, 6, null, null, true);
        crWeap(ref rSinrockSmasher, DBItemTQ.rSinrockSmasher, 7, null, null, true);
        crWeap(ref rForkedHammer, DBItemTQ.rForkedHammer, 9, null, null, true);
        crWeap(ref rBaneicBreaker, DBItemTQ.rBaneicBreaker, 10, null, null, true);
        crWeap(ref rAncientSpiritHammer, DBItemTQ.rAncientSpiritHammer, 11, null, null, true);
        // The knight's morning star is in the constant slot.
        crWeap(ref rKnightsMorningStar, DBItemTQ.rKnightsMorningStar, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_Mace, DBItemTQ.rDragon_Mace, 18, null, null, true);
        crWeap(ref rDragon_BoneHammer, DBItemTQ.rDragon_BoneHammer, 18, null, null, true);
        crWeap(ref rDragon_ToothedFlail, DBItemTQ.rDragon_ToothedFlail, 18, null, null, true);
        crWeap(ref rValchistCrusher, DBItemTQ.rValchistCrusher, 19, null, null, true);
        // The mace list ends at 20.
        crWeap(ref rDreadHammerOfDawn, DBItemTQ.rDreadHammerOfDawn, 20, null, null, true);
        //-GreatMace
        crWeap(ref rIron_LongHammer, DBItemTQ.rIron_LongHammer, 1, null, null, true);
        crWeap(ref rIron_Bludgeon, DBItemTQ.rIron_Bludgeon, 1, null, null, true);
        crWeap(ref rIron_WarMace, DBItemTQ.rIron_WarMace, 1, null, null, true);
        crWeap(ref rIron_HeavyClub, DBItemTQ.rIron_HeavyClub, 1, null, null, true);
        crWeap(ref rIron_WarHammer, DBItemTQ.rIron_WarHammer, 1, null, null, true);
        crWeap(ref rSteel_LongHammer, DBItemTQ.rSteel_LongHammer, 2, null, null, true);
        crWeap(ref rSteel_Bludgeon, DBItemTQ.rSteel_Bludgeon, 2, null, null, true);
        crWeap(ref rSteel_WarMace, DBItemTQ.rSteel_WarMace, 2, null, null, true);
        crWeap(ref rSteel_HeavyClub, DBItemTQ.rSteel_HeavyClub, 2, null, null, true);
        crWeap(ref rSteel_WarHammer, DBItemTQ.rSteel_WarHammer, 2, null, null, true);
        crWeap(ref rGold_LongHammer, DBItemTQ.rGold_LongHammer, 3, null, null, true);
        crWeap(ref rGold_Bludgeon, DBItemTQ.rGold_Bludgeon, 3, null, null, true);
        crWeap(ref rGold_WarMace, DBItemTQ.rGold_WarMace, 3, null, null, true);
        crWeap(ref rGold_HeavyClub, DBItemTQ.rGold_HeavyClub, 3, null, null, true);
        crWeap(ref rGold_WarHammer, DBItemTQ.rGold_WarHammer, 3, null, null, true);
        // The ornamental war mace is the 4 entry.
        crWeap(ref rOrnamentalWarMace, DBItemTQ.rOrnamentalWarMace, 4, null, null, true);
        crWeap(ref rHollowBludgeon, DBItemTQ.rHollowBludgeon, 5, null, null, true);
        crWeap(ref rGreatHammer, DBItemTQ.rGreatHammer, 6, null, null, true);
        crWeap(ref rBreakOfSinrock, DBItemTQ.rBreakOfSinrock, 7, null, null, true);
        crWeap(ref rSoulHammer, DBItemTQ.rSoulHammer, 9, null, null, true);
        crWeap(ref rBaneicSkullCrusher, DBItemTQ.rBaneicSkullCrusher, 10, null, null, true);
        crWeap(ref rAncientSpiritReckoning, DBItemTQ.rAncientSpiritReckoning, 11, null, null, true);
        // The crusader's war hammer takes the constant slot.
        crWeap(ref rCrusadersWarHammer, DBItemTQ.rCrusadersWarHammer, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_HeavyClub, DBItemTQ.rDragon_HeavyClub, 18, null, null, true);
        crWeap(ref rDragon_ToothedWarHammer, DBItemTQ.rDragon_ToothedWarHammer, 18, null, null, true);
        crWeap(ref rDragon_GreatMace, DBItemTQ.rDragon_GreatMace, 18, null, null, true);
        crWeap(ref rQuakeOfValchist, DBItemTQ.rQuakeOfValchist, 19, null, null, true);
        // The great mace list ends at 20.
        crWeap(ref rMightyDawnCrusher, DBItemTQ.rMightyDawnCrusher, 20, null, null, true);
        //Staff
        crWeap(ref rWizardsPride, DBItemTQ.rWizardsPride, 4, null, null, true);
        crWeap(ref rSpellGlazedWand, DBItemTQ.rSpellGlazedWand, 5, null, null, true);
        crWeap(ref rCurvedStaff, DBItemTQ.rCurvedStaff, 6, null, null, true);
        crWeap(ref rSinrockSoulStaff, DBItemTQ.rSinrockSoulStaff, 7, null, null, true);
        crWeap(ref rBleakSpite, DBItemTQ.rBleakSpite, 9, null, null, true);
        crWeap(ref rBaneicCharm, DBItemTQ.rBaneicCharm, 10, null, null, true);
        crWeap(ref rAncientSpiritGreatStaff, DBItemTQ.rAncientSpiritGreatStaff, 11, null, null, true);
        // Hero's blight fills the constant slot, keeping staves aligned with the melee categories
        // from 4 upward.
        crWeap(ref rHerosBlight, DBItemTQ.rHerosBlight, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_QuickWand, DBItemTQ.rDragon_QuickWand, 18, null, null, true);
        crWeap(ref rDragon_SoulStaff, DBItemTQ.rDragon_SoulStaff, 18, null, null, true);
        crWeap(ref rDragon_MystLight, DBItemTQ.rDragon_MystLight, 18, null, null, true);
        crWeap(ref rWitchOfValchist, DBItemTQ.rWitchOfValchist, 19, null, null, true);
        // The staff list ends at 20.
        crWeap(ref rDawnSpirit, DBItemTQ.rDawnSpirit, 20, null, null, true);
        //Dagger
        crWeap(ref rIron_Shard, DBItemTQ.rIron_Shard, 1, null, null, true);
        crWeap(ref rIron_Dagger, DBItemTQ.rIron_Dagger, 1, null, null, true);
        crWeap(ref rIron_ShortSword, DBItemTQ.rIron_ShortSword, 1, null, null, true);
        crWeap(ref rIron_Rondel, DBItemTQ.rIron_Rondel, 1, null, null, true);
        crWeap(ref rIron_QuickBlade, DBItemTQ.rIron_QuickBlade, 1, null, null, true);
        crWeap(ref rSteel_Shard, DBItemTQ.rSteel_Shard, 2, null, null, true);
        crWeap(ref rSteel_Dagger, DBItemTQ.rSteel_Dagger, 2, null, null, true);
        crWeap(ref rSteel_ShortSword, DBItemTQ.rSteel_ShortSword, 2, null, null, true);
        crWeap(ref rSteel_Rondel, DBItemTQ.rSteel_Rondel, 2, null, null, true);
        crWeap(ref rSteel_QuickBlade, DBItemTQ.rSteel_QuickBlade, 2, null, null, true);
        crWeap(ref rGold_Shard, DBItemTQ.rGold_Shard, 3, null, null, true);
        crWeap(ref rGold_Dagger, DBItemTQ.rGold_Dagger, 3, null, null, true);
        crWeap(ref rGold_ShortSword, DBItemTQ.rGold_ShortSword, 3, null, null, true);
        crWeap(ref rGold_Rondel, DBItemTQ.rGold_Rondel, 3, null, null, true);
        crWeap(ref rGold_QuickBlade, DBItemTQ.rGold_QuickBlade, 3, null, null, true);
        // The officer's dagger is the 4 entry.
        crWeap(ref rOfficersDagger, DBItemTQ.rOfficersDagger, 4, null, null, true);
        crWeap(ref rDoubleBlade, DBItemTQ.rDoubleBlade, 5, null, null, true);
        crWeap(ref rAssassinBlade, DBItemTQ.rAssassinBlade, 6, null, null, true);
        crWeap(ref rSinrockSilencer, DBItemTQ.rSinrockSilencer, 7, null, null, true);
        crWeap(ref rThroatSword, DBItemTQ.rThroatSword, 9, null, null, true);
        crWeap(ref rBaneicSharpSword, DBItemTQ.rBaneicSharpSword, 10, null, null, true);
        crWeap(ref rAncientSpiritSlicer, DBItemTQ.rAncientSpiritSlicer, 11, null, null, true);
        // The rogue blade takes the constant slot.
        crWeap(ref rRogueBlade, DBItemTQ.rRogueBlade, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_Dagger, DBItemTQ.rDragon_Dagger, 18, null, null, true);
        crWeap(ref rDragon_SharpenedTooth, DBItemTQ.rDragon_SharpenedTooth, 18, null, null, true);
        crWeap(ref rDragon_Nyxblade, DBItemTQ.rDragon_Nyxblade, 18, null, null, true);
        crWeap(ref rValchistTearShard, DBItemTQ.rValchistTearShard, 19, null, null, true);
        // The last melee weapon, at 20.
        crWeap(ref rEdgeOfDawn, DBItemTQ.rEdgeOfDawn, 20, null, null, true);

        //AMMO
        crAmmo(ref rIronArrow, 8, DBItemTQ.rIronArrow, DBItemTQ.rSmithing_Ingot_Iron_S, null , 10 );
        // The steel arrow and steel bolt put WEAPTIER_AFTER_ANCIENTSPIRIT in the level slot, where
        // their neighbours use 8 and 16.
        crAmmo(ref rSteelArrow, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rSteelArrow, DBItemTQ.rSmithing_Ingot_Steel_S, null , 10 );
        // The gold arrow uses level 16 and the small gold ingot. Its second ingot is still null.
        crAmmo(ref rGoldArrow, 16, DBItemTQ.rGoldArrow, DBItemTQ.rSmithing_Ingot_Gold_S, null , 10 );
        // The Curfian arrow is the first ammo entry to pass a second ingot, small gold, alongside
        // large steel, at level 26.
        crAmmo(ref rCurfianArrow, 26, DBItemTQ.rCurfianArrow, DBItemTQ.rSmithing_Ingot_Steel_L, DBItemTQ.rSmithing_Ingot_Gold_S  , 10 );
        // The elemental arrows share level 50 and the large gold ingot. Fire pairs with warm M and
        // ice with frost M.
        crAmmo(ref rFireArrow, 50, DBItemTQ.rFireArrow, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Warm_M  , 10 );
        crAmmo(ref rIceArrow, 50, DBItemTQ.rIceArrow, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Frost_M  , 10 );
        // The earth arrow passes null for the second ingot, and its final number is 5 instead of
        // 10.
        crAmmo(ref rEarthArrow, 50, DBItemTQ.rEarthArrow, DBItemTQ.rSmithing_Ingot_Gold_L, null   , 5 );
        // The dark arrow names the light M ingot and the light arrow names the dark M ingot. The
        // crossbow bolts below use the same pairing.
        crAmmo(ref rDarkArrow, 50, DBItemTQ.rDarkArrow, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Light_M  , 10 );
        crAmmo(ref rLightArrow, 50, DBItemTQ.rLightArrow, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Dark_M  , 10 );
        // The shadowforge and dragon arrows use legendary ingots, a null second ingot and a final
        // 5.
        crAmmo(ref rShadowForgeArrow, 80, DBItemTQ.rShadowForgeArrow, DBItemTQ.rSmithing_Ingot_Legendary_S, null  , 5 );
        // The dragon arrow uses level 100 and the large legendary ingot.
        crAmmo(ref rDragonArrow, 100, DBItemTQ.rDragonArrow, DBItemTQ.rSmithing_Ingot_Legendary_L, null  , 5 );

        // Bolts parallel the arrows. The iron bolt's final number is 13, where the iron arrow's is
        // 10.
        crAmmo(ref rCrossbowBolt_Iron, 8, DBItemTQ.rCrossbowBolt_Iron, DBItemTQ.rSmithing_Ingot_Iron_S, null , 13); 
        // The steel bolt copies the steel arrow, constant level included.
        crAmmo(ref rCrossbowBolt_Steel, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rCrossbowBolt_Steel, DBItemTQ.rSmithing_Ingot_Steel_S, null , 10 );
        crAmmo(ref rCrossbowBolt_Gold, 16, DBItemTQ.rCrossbowBolt_Gold, DBItemTQ.rSmithing_Ingot_Gold_S, null , 10 );
        // The tempered and soldier bolts pass WEAPTIER_AFTER_ANCIENTSPIRIT as their final number
        // as well, so that constant sets an ammo number here.
        crAmmo(ref rCrossbowBolt_Tempered, 20, DBItemTQ.rCrossbowBolt_Tempered, DBItemTQ.rSmithing_Ingot_Iron_L, null, WEAPTIER_AFTER_ANCIENTSPIRIT );
        crAmmo(ref rCrossbowBolt_Solider, 30, DBItemTQ.rCrossbowBolt_Solider, DBItemTQ.rSmithing_Ingot_Steel_L, null , WEAPTIER_AFTER_ANCIENTSPIRIT );
        // The knight bolt takes its level from ARMTIER_DEATHMARE and combines medium gold with
        // medium iron.
        crAmmo(ref rCrossbowBolt_Knight, ARMTIER_DEATHMARE, DBItemTQ.rCrossbowBolt_Knight, DBItemTQ.rSmithing_Ingot_Gold_M, DBItemTQ.rSmithing_Ingot_Iron_M, 10 );
        // The champion bolt at 40 takes large gold plus small gold, with a final 10.
        crAmmo(ref rCrossbowBolt_Champion, 40, DBItemTQ.rCrossbowBolt_Champion, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Gold_S , 10 );
        // From fire through dragon, the bolts copy the matching arrow entries value for value.
        crAmmo(ref rCrossbowBolt_Fire, 50, DBItemTQ.rCrossbowBolt_Fire, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Warm_M  , 10 );
        crAmmo(ref rCrossbowBolt_Ice, 50, DBItemTQ.rCrossbowBolt_Ice, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Frost_M  , 10 );
        // The earth bolt, like the earth arrow, has a null second ingot and a final 5.
        crAmmo(ref rCrossbowBolt_Earth, 50, DBItemTQ.rCrossbowBolt_Earth, DBItemTQ.rSmithing_Ingot_Gold_L, null  , 5 );
        crAmmo(ref rCrossbowBolt_Dark, 50, DBItemTQ.rCrossbowBolt_Dark, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Light_M  , 10 );
        crAmmo(ref rCrossbowBolt_Light, 50, DBItemTQ.rCrossbowBolt_Light, DBItemTQ.rSmithing_Ingot_Gold_L, DBItemTQ.rSmithing_Ingot_Dark_M  , 10 );
        crAmmo(ref rCrossbowBolt_ShadowForge, 80, DBItemTQ.rCrossbowBolt_ShadowForge, DBItemTQ.rSmithing_Ingot_Legendary_S, null  , 5 );
        // The last ammo entry uses level 100, the highest literal level anywhere in this method.
        crAmmo(ref rCrossbowBolt_Dragon, 100, DBItemTQ.rCrossbowBolt_Dragon, DBItemTQ.rSmithing_Ingot_Legendary_L, null  , 5 );

        //Bow
        crWeap(ref rSteel_ShortBow, DBItemTQ.rSteel_ShortBow, 2, null, null, true);
        crWeap(ref rSteel_LongBow, DBItemTQ.rSteel_LongBow, 2, null, null, true);
        crWeap(ref rSteel_LightBow, DBItemTQ.rSteel_LightBow, 2, null, null, true);
        crWeap(ref rSteel_RecurveBow, DBItemTQ.rSteel_RecurveBow, 2, null, null, true);
        crWeap(ref rSteel_FortifiedBow, DBItemTQ.rSteel_FortifiedBow, 2, null, null, true);
        crWeap(ref rGold_ShortBow, DBItemTQ.rGold_ShortBow, 3, null, null, true);
        crWeap(ref rGold_LongBow, DBItemTQ.rGold_LongBow, 3, null, null, true);
        crWeap(ref rGold_LightBow, DBItemTQ.rGold_LightBow, 3, null, null, true);
        crWeap(ref rGold_RecurveBow, DBItemTQ.rGold_RecurveBow, 3, null, null, true);
        crWeap(ref rGold_FortifiedBow, DBItemTQ.rGold_FortifiedBow, 3, null, null, true);
        // The ceremonial bow opens the named bows at 4.
        crWeap(ref rCeremonialBow, DBItemTQ.rCeremonialBow, 4, null, null, true);
        crWeap(ref rQuickBow, DBItemTQ.rQuickBow, 5, null, null, true);
        crWeap(ref rAssassinBow, DBItemTQ.rAssassinBow, 6, null, null, true);
        crWeap(ref rSinrockStriker, DBItemTQ.rSinrockStriker, 7, null, null, true);
        crWeap(ref rDoubleBow, DBItemTQ.rDoubleBow, 9, null, null, true);
        crWeap(ref rBaneicLongBow, DBItemTQ.rBaneicLongBow, 10, null, null, true);
        crWeap(ref rAncientSpiritBow, DBItemTQ.rAncientSpiritBow, 11, null, null, true);
        // The ghost bow takes WEAPTIER_AFTER_ANCIENTSPIRIT.
        crWeap(ref rGhostBow, DBItemTQ.rGhostBow, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_QuickBow, DBItemTQ.rDragon_QuickBow, 18, null, null, true);
        crWeap(ref rDragon_BoneLongBow, DBItemTQ.rDragon_BoneLongBow, 18, null, null, true);
        crWeap(ref rDragon_GreatBow, DBItemTQ.rDragon_GreatBow, 18, null, null, true);
        crWeap(ref rShadowOfValchist, DBItemTQ.rShadowOfValchist, 19, null, null, true);
        // The bow list ends at 20.
        crWeap(ref rReignOfDawn, DBItemTQ.rReignOfDawn, 20, null, null, true);
        //Crossbow
        crWeap(ref rSteel_CrossBow, DBItemTQ.rSteel_CrossBow, 2, null, null, true);
        crWeap(ref rSteel_HeavyCrossBow, DBItemTQ.rSteel_HeavyCrossBow, 2, null, null, true);
        crWeap(ref rSteel_GreatCrossBow, DBItemTQ.rSteel_GreatCrossBow, 2, null, null, true);
        crWeap(ref rSteel_TunedCrossBow, DBItemTQ.rSteel_TunedCrossBow, 2, null, null, true);
        crWeap(ref rSteel_GiantCrossBow, DBItemTQ.rSteel_GiantCrossBow, 2, null, null, true);
        crWeap(ref rGold_CrossBow, DBItemTQ.rGold_CrossBow, 3, null, null, true);
        crWeap(ref rGold_HeavyCrossBow, DBItemTQ.rGold_HeavyCrossBow, 3, null, null, true);
        crWeap(ref rGold_GreatCrossBow, DBItemTQ.rGold_GreatCrossBow, 3, null, null, true);
        crWeap(ref rGold_TunedCrossBow, DBItemTQ.rGold_TunedCrossBow, 3, null, null, true);
        crWeap(ref rGold_GiantCrossBow, DBItemTQ.rGold_GiantCrossBow, 3, null, null, true);
        // The turtle crossbow is the 4 entry.
        crWeap(ref rTurtleCrossBow, DBItemTQ.rTurtleCrossBow, 4, null, null, true);
        crWeap(ref rSpreadshotCrossBow, DBItemTQ.rSpreadshotCrossBow, 5, null, null, true);
        crWeap(ref rProtectorsCrossBow, DBItemTQ.rProtectorsCrossBow, 6, null, null, true);
        crWeap(ref rSinrockCrossBow, DBItemTQ.rSinrockCrossBow, 7, null, null, true);
        crWeap(ref rTaintedCrossBow, DBItemTQ.rTaintedCrossBow, 9, null, null, true);
        crWeap(ref rBaneicGreatCrossBow, DBItemTQ.rBaneicGreatCrossBow, 10, null, null, true);
        crWeap(ref rAncientSpiritCrossBow, DBItemTQ.rAncientSpiritCrossBow, 11, null, null, true);
        // The double crossbow fills the constant slot.
        crWeap(ref rDoubleCrossBow, DBItemTQ.rDoubleCrossBow, WEAPTIER_AFTER_ANCIENTSPIRIT, null, null, true);
        crWeap(ref rDragon_CrossBow, DBItemTQ.rDragon_CrossBow, 18, null, null, true);
        crWeap(ref rDragon_GiantCrossBow, DBItemTQ.rDragon_GiantCrossBow, 18, null, null, true);
        crWeap(ref rDragon_Piercer, DBItemTQ.rDragon_Piercer, 18, null, null, true);
        crWeap(ref rGiantValchistCrossBow, DBItemTQ.rGiantValchistCrossBow, 19, null, null, true);
        // The last weapon entry, at 20.
        crWeap(ref rDawnWrecker, DBItemTQ.rDawnWrecker, 20, null, null, true);


        //Armour - 
        //-Shield
        crArmour(ref rSnakeSkin_Shield, DBItemTQ.rSnakeSkin_Shield, 0, null, null, null, null, true);
        crArmour(ref rSnakeSkin_LightShield, DBItemTQ.rSnakeSkin_LightShield, 0, null, null, null, null, true);
        crArmour(ref rSnakeSkin_Buckler, DBItemTQ.rSnakeSkin_Buckler, 0, null, null, null, null, true);
        crArmour(ref rSnakeSkin_StudShield, DBItemTQ.rSnakeSkin_StudShield, 0, null, null, null, null, true);
        crArmour(ref rSnakeSkin_Protector, DBItemTQ.rSnakeSkin_Protector, 0, null, null, null, null, true);
        // Steel shields use 2. This shield block has no iron entries, unlike the kite shields that
        // follow.
        crArmour(ref rSteel_Shield, DBItemTQ.rSteel_Shield, 2, null, null, null, null, true);
        crArmour(ref rSteel_LightShield, DBItemTQ.rSteel_LightShield, 2, null, null, null , null, true);
        crArmour(ref rSteel_Buckler, DBItemTQ.rSteel_Buckler, 2, null , null, null, null, true);
        crArmour(ref rSteel_StudShield, DBItemTQ.rSteel_StudShield, 2, null, null, null, null, true);
        crArmour(ref rSteel_Protector, DBItemTQ.rSteel_Protector, 2, null, null, null , null, true);
        // Gold shields use 3.
        crArmour(ref rGold_Shield, DBItemTQ.rGold_Shield, 3, null, null, null, null, true);
        crArmour(ref rGold_LightShield, DBItemTQ.rGold_LightShield, 3, null , null, null , null, true);
        crArmour(ref rGold_Buckler, DBItemTQ.rGold_Buckler, 3, null , null, null, null, true);
        crArmour(ref rGold_StudShield, DBItemTQ.rGold_StudShield, 3, null, null, null, null, true);
        crArmour(ref rGold_Protector, DBItemTQ.rGold_Protector, 3, null, null, null , null, true);
        // Unique shields use the other call shape: an ingot array with a matching number array and
        // nothing after it, so the remaining parameters take their defaults. The ceremonial light
        // shield asks for 5 medium steel and 4 small gold.
        crArmour(ref rCeremonialLightShield, DBItemTQ.rCeremonialLightShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_S}, new int[]{5,4});
        // A three-item material list comes with three numbers here: 8 steel M, 4 gold M and 4
        // bone.
        crArmour(ref rBoneBuckler, DBItemTQ.rBoneBuckler, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_M,DBItemTQ.rBone}, new int[]{8,4,4});
        // The shadow buckler uses two gold sizes, 6 small and 7 medium.
        crArmour(ref rShadowBuckler, DBItemTQ.rShadowBuckler, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Gold_S,DBItemTQ.rSmithing_Ingot_Gold_M}, new int[]{6,7});
        crArmour(ref rSinrockShield, DBItemTQ.rSinrockShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Gold_M}, new int[]{4,8});
        // Both numbers here are WEAPTIER_AFTER_ANCIENTSPIRIT, so the studded light shield's
        // material amounts follow that weapon constant.
        crArmour(ref rStuddedLightShield, DBItemTQ.rStuddedLightShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Gold_M}, new int[]{WEAPTIER_AFTER_ANCIENTSPIRIT,WEAPTIER_AFTER_ANCIENTSPIRIT});
        // The Baneic plate passes a literal 10 instead of ARMTIER_UNIQUE while still listing
        // materials: 7 steel L, 6 gold M and 5 bane shards.
        crArmour(ref rBaneicPlate, DBItemTQ.rBaneicPlate, 10, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_M,DBItemTQ.rBaneShard}, new int[]{7,6,5});
        // The ancient spirit buckler, at 11, takes 14 steel L, 8 gold L and 3 glowing spirit
        // salts.
        crArmour(ref rAncientSpiritBuckler, DBItemTQ.rAncientSpiritBuckler, 11, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_L,DBItemTQ.rSpiritSaltsGlowing}, new int[]{14,8,3});
        // The ghost shield takes 25 of each large ingot, 75 ingots in all.
        crArmour(ref rGhostShield, DBItemTQ.rGhostShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_L}, new int[]{25,25,25});
        // The dragon shields go back to the four-null form at 18.
        crArmour(ref rDragon_ToothBuckler, DBItemTQ.rDragon_ToothBuckler, 18, null, null, null, null, true);
        crArmour(ref rDragon_LightShield, DBItemTQ.rDragon_LightShield, 18, null, null, null, null, true);
        crArmour(ref rDragon_Protector, DBItemTQ.rDragon_Protector, 18, null, null, null, null, true);
        crArmour(ref rValchistBlocker, DBItemTQ.rValchistBlocker, 19, null, null, null, null, true);
        // The top shield uses ARMTIER_DAWN. Every Dawn armour and weaving entry below uses that
        // same constant.
        crArmour(ref rProtectorOfDawn, DBItemTQ.rProtectorOfDawn, ARMTIER_DAWN, null, null, null, null, true);
        //-Kiteshield 
        crArmour(ref rIron_KiteShield, DBItemTQ.rIron_KiteShield, 1, null, null, null, null, true);
        crArmour(ref rIron_HeavyShield, DBItemTQ.rIron_HeavyShield, 1, null, null, null , null, true);
        crArmour(ref rIron_HeaterShield, DBItemTQ.rIron_HeaterShield, 1, null, null, null, null, true);
        crArmour(ref rIron_TowerShield, DBItemTQ.rIron_TowerShield, 1, null, null, null , null, true);
        crArmour(ref rIron_GreatShield, DBItemTQ.rIron_GreatShield, 1, null, null, null , null, true);
        crArmour(ref rSteel_KiteShield, DBItemTQ.rSteel_KiteShield, 2, null, null, null, null, true);
        crArmour(ref rSteel_HeavyShield, DBItemTQ.rSteel_HeavyShield, 2, null, null, null, null, true);
        crArmour(ref rSteel_HeaterShield, DBItemTQ.rSteel_HeaterShield, 2, null, null , null, null, true);
        crArmour(ref rSteel_TowerShield, DBItemTQ.rSteel_TowerShield, 2, null, null, null, null, true);
        crArmour(ref rSteel_GreatShield, DBItemTQ.rSteel_GreatShield, 2, null, null, null , null, true);
        crArmour(ref rGold_KiteShield, DBItemTQ.rGold_KiteShield, 3, null, null, null, null, true);
        crArmour(ref rGold_HeavyShield, DBItemTQ.rGold_HeavyShield, 3, null, null, null, null, true);
        crArmour(ref rGold_HeaterShield, DBItemTQ.rGold_HeaterShield, 3, null , null, null, null, true);
        crArmour(ref rGold_TowerShield, DBItemTQ.rGold_TowerShield, 3, null, null, null, null, true);
        crArmour(ref rGold_GreatShield, DBItemTQ.rGold_GreatShield, 3, null, null, null , null, true);
        // The kite uniques ask for slightly more than the matching light shields: the ceremonial
        // takes 6 and 5 where the light shield takes 5 and 4.
        crArmour(ref rCeremonialKiteShield, DBItemTQ.rCeremonialKiteShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_S},new int[]{6,5});
        // The heavy bone shield takes 8 steel M, 6 gold M and 7 bone, above the bone buckler's 8,
        // 4 and 4.
        crArmour(ref rHeavyBoneShield, DBItemTQ.rHeavyBoneShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_M,DBItemTQ.rBone},new int[]{8,6,7});
        crArmour(ref rRockShield, DBItemTQ.rRockShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Gold_S,DBItemTQ.rSmithing_Ingot_Gold_M},new int[]{7,8});
        crArmour(ref rSinrockHeaterShield, DBItemTQ.rSinrockHeaterShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Gold_M},new int[]{5,10});
        // The soul kite shield takes 14 iron L and 13 gold M.
        crArmour(ref rSoulKiteShield, DBItemTQ.rSoulKiteShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Gold_M},new int[]{14,13});
        // The Baneic tower shield keeps the literal 10 and raises the plate's amounts by one each,
        // to 8, 7 and 6.
        crArmour(ref rBaneicTowerShield, DBItemTQ.rBaneicTowerShield, 10, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_M,DBItemTQ.rBaneShard}, new int[]{8,7,6});
        // The ancient spirit great shield takes 16, 10 and 4 against the buckler's 14, 8 and 3.
        crArmour(ref rAncientSpiritGreatShield, DBItemTQ.rAncientSpiritGreatShield, 11, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_L,DBItemTQ.rSpiritSaltsGlowing}, new int[]{16,10,4});
        // The knight's realm great shield takes 28 of each large ingot, 84 in total, three more
        // per ingot than the ghost shield.
        crArmour(ref rKnightsRealmGreatShield, DBItemTQ.rKnightsRealmGreatShield, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_L},new int[]{28,28,28});
        // The dragon kite shields use the four-null form at 18.
        crArmour(ref rDragon_KiteShield, DBItemTQ.rDragon_KiteShield, 18, null, null, null, null, true);
        crArmour(ref rDragon_ToothHeaterShield, DBItemTQ.rDragon_ToothHeaterShield, 18, null, null, null, null, true);
        crArmour(ref rDragon_HideGreatShield, DBItemTQ.rDragon_HideGreatShield, 18, null, null, null, null, true);
        crArmour(ref rStanceOfValchist, DBItemTQ.rStanceOfValchist, 19, null, null, null, null, true);
        // The last kite shield uses ARMTIER_DAWN.
        crArmour(ref rDawnsLastStand, DBItemTQ.rDawnsLastStand, ARMTIER_DAWN, null, null, null, null, true);
        //-Cap
        crArmour(ref rSteelChain_Cap, DBItemTQ.rSteelChain_Cap, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Hood, DBItemTQ.rSteelChain_Hood, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Cowl, DBItemTQ.rSteelChain_Cowl, 2, null, null, null, null, true);
        crArmour(ref rGoldChain_Cap, DBItemTQ.rGoldChain_Cap, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Hood, DBItemTQ.rGoldChain_Hood, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Cowl, DBItemTQ.rGoldChain_Cowl, 3, null, null, null, null, true);
        // The named sets use the literals 30, 31, 32, 33 and 34, with 10 and 11 listed between 33
        // and 34. Call order here does not follow the number.
        crArmour(ref rBlackHood, DBItemTQ.rBlackHood, 30, null, null, null, null, true);
        crArmour(ref rAssassinsCowl, DBItemTQ.rAssassinsCowl, 31, null, null, null, null, true);
        crArmour(ref rFelwormHood, DBItemTQ.rFelwormHood, 32, null, null, null, null, true);
        crArmour(ref rSpiritWornHood, DBItemTQ.rSpiritWornHood, 33, null, null, null, null, true);
        // The Baneic soul set drops back to 10 after the 30s.
        crArmour(ref rBaneicSoulViel, DBItemTQ.rBaneicSoulViel, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritCoif, DBItemTQ.rAncientSpiritCoif, 11, null, null, null, null, true);
        // The deceit set takes 34, the highest of the literal chain numbers.
        crArmour(ref rCowlOfDeceit, DBItemTQ.rCowlOfDeceit, 34, null, null, null, null, true);
        crArmour(ref rDragon_Hood, DBItemTQ.rDragon_Hood, 18, null, null, null, null, true);
        crArmour(ref rDragon_ToothStuddedCoif, DBItemTQ.rDragon_ToothStuddedCoif, 18, null, null, null, null, true);
        // The crypt lich set is at 20.
        crArmour(ref rCryptLichHood, DBItemTQ.rCryptLichHood, 20, null, null, null, null, true);
        // The dawn crystal cap closes the cap block.
        crArmour(ref rDawnCrystalCrown, DBItemTQ.rDawnCrystalCrown, ARMTIER_DAWN, null, null, null, null, true);
        //-Body
        crArmour(ref rSteelChain_Vest, DBItemTQ.rSteelChain_Vest, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Jacket, DBItemTQ.rSteelChain_Jacket, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Mail, DBItemTQ.rSteelChain_Mail, 2, null, null, null, null, true);
        crArmour(ref rGoldChain_Vest, DBItemTQ.rGoldChain_Vest, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Jacket, DBItemTQ.rGoldChain_Jacket, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Mail, DBItemTQ.rGoldChain_Mail, 3, null, null, null, null, true);
        // The black set at 30 starts the named body entries.
        crArmour(ref rBlackMail, DBItemTQ.rBlackMail, 30, null, null, null, null, true);
        crArmour(ref rAssassinsVest, DBItemTQ.rAssassinsVest, 31, null, null, null, null, true);
        crArmour(ref rFelwormJacket, DBItemTQ.rFelwormJacket, 32, null, null, null, null, true);
        crArmour(ref rSpiritWornJacket, DBItemTQ.rSpiritWornJacket, 33, null, null, null, null, true);
        crArmour(ref rBaneicSoulMail, DBItemTQ.rBaneicSoulMail, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritMail, DBItemTQ.rAncientSpiritMail, 11, null, null, null, null, true);
        crArmour(ref rBrigandineOfDeceit, DBItemTQ.rBrigandineOfDeceit, 34, null, null, null, null, true);
        crArmour(ref rDragon_Mail, DBItemTQ.rDragon_Mail, 18, null, null, null, null, true);
        crArmour(ref rDragon_ToothBrigandine, DBItemTQ.rDragon_ToothBrigandine, 18, null, null, null, null, true);
        crArmour(ref rCryptLichJacket, DBItemTQ.rCryptLichJacket, 20, null, null, null, null, true);
        // The body block ends at ARMTIER_DAWN.
        crArmour(ref rDawnCrystalBrigandine, DBItemTQ.rDawnCrystalBrigandine, ARMTIER_DAWN, null, null, null, null, true);
        //-Wrist
        crArmour(ref rSteelChain_Cuffs, DBItemTQ.rSteelChain_Cuffs, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Bracers, DBItemTQ.rSteelChain_Bracers, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Vambraces, DBItemTQ.rSteelChain_Vambraces, 2, null, null, null, null, true);
        crArmour(ref rGoldChain_Cuffs, DBItemTQ.rGoldChain_Cuffs, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Bracers, DBItemTQ.rGoldChain_Bracers, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Vambraces, DBItemTQ.rGoldChain_Vambraces, 3, null, null, null, null, true);
        crArmour(ref rBlackCuffs, DBItemTQ.rBlackCuffs, 30, null, null, null, null, true);
        crArmour(ref rAssassinsBracers, DBItemTQ.rAssassinsBracers, 31, null, null, null, null, true);
        crArmour(ref rFelwormCuffs, DBItemTQ.rFelwormCuffs, 32, null, null, null, null, true);
        crArmour(ref rSpiritWornBracers, DBItemTQ.rSpiritWornBracers, 33, null, null, null, null, true);
        crArmour(ref rBaneicSoulVambraces, DBItemTQ.rBaneicSoulVambraces, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritCuffs, DBItemTQ.rAncientSpiritCuffs, 11, null, null, null, null, true);
        crArmour(ref rVambracesOfDeceit, DBItemTQ.rVambracesOfDeceit, 34, null, null, null, null, true);
        crArmour(ref rDragon_ScaledBracers, DBItemTQ.rDragon_ScaledBracers, 18, null, null, null, null, true);
        crArmour(ref rDragon_ScaledVambraces, DBItemTQ.rDragon_ScaledVambraces, 18, null, null, null, null, true);
        crArmour(ref rCryptLichBracers, DBItemTQ.rCryptLichBracers, 20, null, null, null, null, true);
        // The wrist block ends at ARMTIER_DAWN.
        crArmour(ref rDawnCrystalVambraces, DBItemTQ.rDawnCrystalVambraces, ARMTIER_DAWN, null, null, null, null, true);
        //-Hand
        crArmour(ref rSteelChain_Mitts, DBItemTQ.rSteelChain_Mitts, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Gloves, DBItemTQ.rSteelChain_Gloves, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_StuddedGloves, DBItemTQ.rSteelChain_StuddedGloves, 2, null, null, null, null, true);
        crArmour(ref rGoldChain_Mitts, DBItemTQ.rGoldChain_Mitts, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Gloves, DBItemTQ.rGoldChain_Gloves, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_StuddedGloves, DBItemTQ.rGoldChain_StuddedGloves, 3, null, null, null, null, true);
        crArmour(ref rBlackGloves, DBItemTQ.rBlackGloves, 30, null, null, null, null, true);
        crArmour(ref rAssassinsGloves, DBItemTQ.rAssassinsGloves, 31, null, null, null, null, true);
        crArmour(ref rFelwormMitts, DBItemTQ.rFelwormMitts, 32, null, null, null, null, true);
        crArmour(ref rSpiritWornMitts, DBItemTQ.rSpiritWornMitts, 33, null, null, null, null, true);
        crArmour(ref rBaneicSoulGloves, DBItemTQ.rBaneicSoulGloves, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritGloves, DBItemTQ.rAncientSpiritGloves, 11, null, null, null, null, true);
        crArmour(ref rGlovesOfDeceit, DBItemTQ.rGlovesOfDeceit, 34, null, null, null, null, true);
        crArmour(ref rDragon_Mitts, DBItemTQ.rDragon_Mitts, 18, null, null, null, null, true);
        crArmour(ref rDragon_Gloves, DBItemTQ.rDragon_Gloves, 18, null, null, null, null, true);
        crArmour(ref rCryptLichGloves, DBItemTQ.rCryptLichGloves, 20, null, null, null, null, true);
        // The hand block ends at ARMTIER_DAWN.
        crArmour(ref rDawnCrystalGloves, DBItemTQ.rDawnCrystalGloves, ARMTIER_DAWN, null, null, null, null, true);
        //-Leggings
        crArmour(ref rSteelChain_Shorts, DBItemTQ.rSteelChain_Shorts, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Leggings, DBItemTQ.rSteelChain_Leggings, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_StuddedLeggings, DBItemTQ.rSteelChain_StuddedLeggings, 2, null, null, null, null, true);
        crArmour(ref rGoldChain_Shorts, DBItemTQ.rGoldChain_Shorts, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Leggings, DBItemTQ.rGoldChain_Leggings, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_StuddedLeggings, DBItemTQ.rGoldChain_StuddedLeggings, 3, null, null, null, null, true);
        crArmour(ref rBlackLeggings, DBItemTQ.rBlackLeggings, 30, null, null, null, null, true);
        crArmour(ref rAssassinsLeggings, DBItemTQ.rAssassinsLeggings, 31, null, null, null, null, true);
        crArmour(ref rFelwormShorts, DBItemTQ.rFelwormShorts, 32, null, null, null, null, true);
        crArmour(ref rSpiritWornLeggings, DBItemTQ.rSpiritWornLeggings, 33, null, null, null, null, true);
        crArmour(ref rBaneicSoulLeggings, DBItemTQ.rBaneicSoulLeggings, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritLeggings, DBItemTQ.rAncientSpiritLeggings, 11, null, null, null, null, true);
        crArmour(ref rLeggingsOfDeceit, DBItemTQ.rLeggingsOfDeceit, 34, null, null, null, null, true);
        crArmour(ref rDragon_Leggings, DBItemTQ.rDragon_Leggings, 18, null, null, null, null, true);
        crArmour(ref rDragon_ScaledChausses, DBItemTQ.rDragon_ScaledChausses, 18, null, null, null, null, true);
        crArmour(ref rCryptLichLeggings, DBItemTQ.rCryptLichLeggings, 20, null, null, null, null, true);
        // The leggings block ends at ARMTIER_DAWN.
        crArmour(ref rDawnCrystalChausses, DBItemTQ.rDawnCrystalChausses, ARMTIER_DAWN, null, null, null, null, true);
        //-Feet
        crArmour(ref rSteelChain_Shoes, DBItemTQ.rSteelChain_Shoes, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_Boots, DBItemTQ.rSteelChain_Boots, 2, null, null, null, null, true);
        crArmour(ref rSteelChain_HighBoots, DBItemTQ.rSteelChain_HighBoots, 2, null, null, null, null, true);
        crArmour(ref rGoldChain_Shoes, DBItemTQ.rGoldChain_Shoes, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_Boots, DBItemTQ.rGoldChain_Boots, 3, null, null, null, null, true);
        crArmour(ref rGoldChain_HighBoots, DBItemTQ.rGoldChain_HighBoots, 3, null, null, null, null, true);
        crArmour(ref rBlackBoots, DBItemTQ.rBlackBoots, 30, null, null, null, null, true);
        crArmour(ref rAssassinsShoes, DBItemTQ.rAssassinsShoes, 31, null, null, null, null, true);
        crArmour(ref rFelwormBoots, DBItemTQ.rFelwormBoots, 32, null, null, null, null, true);
        crArmour(ref rSpiritWornBoots, DBItemTQ.rSpiritWornBoots, 33, null, null, null, null, true);
        crArmour(ref rBaneicSoulHighBoots, DBItemTQ.rBaneicSoulHighBoots, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritBoots, DBItemTQ.rAncientSpiritBoots, 11, null, null, null, null, true);
        crArmour(ref rBootsOfDeceit, DBItemTQ.rBootsOfDeceit, 34, null, null, null, null, true);
        crArmour(ref rDragon_Boots, DBItemTQ.rDragon_Boots, 18, null, null, null, null, true);
        crArmour(ref rDragon_HighBoots, DBItemTQ.rDragon_HighBoots, 18, null, null, null, null, true);
        crArmour(ref rCryptLichBoots, DBItemTQ.rCryptLichBoots, 20, null, null, null, null, true);
        // This is the last chain armour entry.
        crArmour(ref rDawnCrystalHighBoots, DBItemTQ.rDawnCrystalHighBoots, ARMTIER_DAWN, null, null, null, null, true);

        //-Plate -
        //-Head 
        crArmour(ref rIron_HalfHelm, DBItemTQ.rIron_HalfHelm, 1, null, null, null , null, true);
        crArmour(ref rIron_Helm, DBItemTQ.rIron_Helm, 1, null, null, null, null, true);
        crArmour(ref rIron_Barbute, DBItemTQ.rIron_Barbute, 1, null, null, null , null, true);
        crArmour(ref rSteel_KettleHat, DBItemTQ.rSteel_KettleHat, 2, null, null, null, null, true);
        crArmour(ref rSteel_Helm, DBItemTQ.rSteel_Helm, 2, null, null, null , null, true);
        crArmour(ref rSteel_Barbute, DBItemTQ.rSteel_Barbute, 2, null, null, null, null, true);
        crArmour(ref rGold_KettleHat, DBItemTQ.rGold_KettleHat, 3, null, null, null , null, true);
        crArmour(ref rGold_Helm, DBItemTQ.rGold_Helm, 3, null, null, null , null, true);
        crArmour(ref rGold_Barbute, DBItemTQ.rGold_Barbute, 3, null, null, null, null, true);
        // The cavalier helm uses a literal 40, while the next three entries use ARMTIER_HEAVY_*
        // constants.
        crArmour(ref rCavalierHelm, DBItemTQ.rCavalierHelm, 40, null, null, null, null, true);
        // ARMTIER_HEAVY_STURDY, ARMTIER_HEAVY_NARIC and ARMTIER_HEAVY_CHAMPION each appear once
        // per plate slot and nowhere else in this method.
        crArmour(ref rSturdyKettleHat, DBItemTQ.rSturdyKettleHat, ARMTIER_HEAVY_STURDY, null, null, null, null, true);
        crArmour(ref rNaricScaledHelm, DBItemTQ.rNaricScaledHelm, ARMTIER_HEAVY_NARIC, null, null, null, null, true);
        crArmour(ref rChampionBascinet, DBItemTQ.rChampionBascinet, ARMTIER_HEAVY_CHAMPION, null, null, null, null, true);
        // Baneic heart at 10 and ancient spirit at 11 sit between the heavy constants.
        crArmour(ref rBaneicHeartFullHelm, DBItemTQ.rBaneicHeartFullHelm, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritBarbute, DBItemTQ.rAncientSpiritBarbute, 11, null, null, null, null, true);
        // ARMTIER_HEAVY_FALLENKNIGHT also sets the mana L and legendary tea S levels in alchemy.
        crArmour(ref rFallenKnightHelm, DBItemTQ.rFallenKnightHelm, ARMTIER_HEAVY_FALLENKNIGHT, null, null, null , null, true);
        crArmour(ref rDragon_Helm, DBItemTQ.rDragon_Helm, 18, null, null, null , null, true);
        crArmour(ref rDragon_Barbute, DBItemTQ.rDragon_Barbute, 18, null, null, null , null, true);
        // ARMTIER_WRAITH here is shared with the gold M ingot and the portal stone entry.
        crArmour(ref rWraithKing_Helm, DBItemTQ.rWraithKing_Helm, ARMTIER_WRAITH, null, null, null, null, true);
        // The Dawn ruler helm closes the head block.
        crArmour(ref rDawnRuler_Barbute, DBItemTQ.rDawnRuler_Barbute, ARMTIER_DAWN, null, null, null, null, true);
        //-Body
        crArmour(ref rIron_Mail, DBItemTQ.rIron_Mail, 1, null, null, null , null, true);
        crArmour(ref rIron_PlateMail, DBItemTQ.rIron_PlateMail, 1, null, null, null , null, true);
        crArmour(ref rIron_Hauberk, DBItemTQ.rIron_Hauberk, 1, null, null, null , null, true);
        crArmour(ref rSteel_PlateMail, DBItemTQ.rSteel_PlateMail, 2, null, null, null , null, true);
        crArmour(ref rSteel_Hauberk, DBItemTQ.rSteel_Hauberk, 2, null, null, null , null, true);
        crArmour(ref rSteel_Cuirass, DBItemTQ.rSteel_Cuirass, 2, null, null, null , null, true);
        crArmour(ref rGold_PlateMail, DBItemTQ.rGold_PlateMail, 3, null, null, null , null, true);
        crArmour(ref rGold_Hauberk, DBItemTQ.rGold_Hauberk, 3, null, null, null , null, true);
        crArmour(ref rGold_Cuirass, DBItemTQ.rGold_Cuirass, 3, null, null, null , null, true);
        // The cavalier mail is at 40.
        crArmour(ref rCavalierMail, DBItemTQ.rCavalierMail, 40, null, null, null , null, true);
        crArmour(ref rSturdyPlateMail, DBItemTQ.rSturdyPlateMail, ARMTIER_HEAVY_STURDY, null, null, null , null, true);
        crArmour(ref rNaricScaledHauberk, DBItemTQ.rNaricScaledHauberk, ARMTIER_HEAVY_NARIC, null, null, null , null, true);
        crArmour(ref rChampionPlatemail, DBItemTQ.rChampionPlatemail, ARMTIER_HEAVY_CHAMPION, null, null, null , null, true);
        crArmour(ref rBaneicHeartCuirass, DBItemTQ.rBaneicHeartCuirass, 10, null, null, null , null, true);
        crArmour(ref rAncientSpiritHauberk, DBItemTQ.rAncientSpiritHauberk, 11, null, null, null , null, true);
        crArmour(ref rFallenKnightCuirass, DBItemTQ.rFallenKnightCuirass, ARMTIER_HEAVY_FALLENKNIGHT, null, null, null , null, true);
        crArmour(ref rDragon_PlateMail, DBItemTQ.rDragon_PlateMail, 18, null, null, null , null, true);
        crArmour(ref rDragon_Cuirass, DBItemTQ.rDragon_Cuirass, 18, null, null, null , null, true);
        crArmour(ref rWraithKing_Hauberk, DBItemTQ.rWraithKing_Hauberk, ARMTIER_WRAITH, null, null, null , null, true);
        // The plate body ends with ARMTIER_DAWN.
        crArmour(ref rDawnRuler_Cuirass, DBItemTQ.rDawnRuler_Cuirass, ARMTIER_DAWN, null, null, null , null, true);
        //-Wrist
        crArmour(ref rIron_Bracers, DBItemTQ.rIron_Bracers, 1, null, null, null , null, true);
        crArmour(ref rIron_Rerebraces, DBItemTQ.rIron_Rerebraces, 1, null, null, null, null, true);
        crArmour(ref rIron_Vambraces, DBItemTQ.rIron_Vambraces, 1, null, null, null, null, true);
        crArmour(ref rSteel_Bracers, DBItemTQ.rSteel_Bracers, 2, null, null, null, null, true);
        crArmour(ref rSteel_Rerebraces, DBItemTQ.rSteel_Rerebraces, 2, null, null, null, null, true);
        crArmour(ref rSteel_Vambraces, DBItemTQ.rSteel_Vambraces, 2, null, null, null, null, true);
        crArmour(ref rGold_Bracers, DBItemTQ.rGold_Bracers, 3, null , null, null, null, true);
        crArmour(ref rGold_Rerebraces, DBItemTQ.rGold_Rerebraces, 3, null, null, null, null, true);
        crArmour(ref rGold_Vambraces, DBItemTQ.rGold_Vambraces, 3, null, null, null, null, true);
        crArmour(ref rCavalierBracers, DBItemTQ.rCavalierBracers, 40, null, null, null, null, true);
        crArmour(ref rSturdyRerebraces, DBItemTQ.rSturdyRerebraces, ARMTIER_HEAVY_STURDY, null, null, null, null, true);
        crArmour(ref rNaricScaledVambraces, DBItemTQ.rNaricScaledVambraces, ARMTIER_HEAVY_NARIC, null, null, null, null, true);
        crArmour(ref rChampionRerebraces, DBItemTQ.rChampionRerebraces, ARMTIER_HEAVY_CHAMPION, null, null, null, null, true);
        crArmour(ref rBaneicHeartVambraces, DBItemTQ.rBaneicHeartVambraces, 10, null, null, null, null, true);
        crArmour(ref rAncientSpiritVambraces, DBItemTQ.rAncientSpiritVambraces, 11, null, null, null , null, true);
        crArmour(ref rFallenKnightVambraces, DBItemTQ.rFallenKnightVambraces, ARMTIER_HEAVY_FALLENKNIGHT, null, null, null , null, true);
        crArmour(ref rDragon_PlateBracers, DBItemTQ.rDragon_PlateBracers, 18, null, null, null , null, true);
        crArmour(ref rDragon_PlateVambraces, DBItemTQ.rDragon_PlateVambraces, 18, null, null, null , null, true);
        crArmour(ref rWraithKing_Rerebraces, DBItemTQ.rWraithKing_Rerebraces, ARMTIER_WRAITH, null, null, null , null, true);
        // The plate wrist ends with ARMTIER_DAWN.
        crArmour(ref rDawnRuler_Vambraces, DBItemTQ.rDawnRuler_Vambraces, ARMTIER_DAWN, null, null, null, null, true);
        //Hands
        crArmour(ref rIron_Gloves, DBItemTQ.rIron_Gloves, 1, null, null, null , null, true);
        crArmour(ref rIron_Gauntlets, DBItemTQ.rIron_Gauntlets, 1, null, null, null , null, true);
        crArmour(ref rIron_PlateGauntlets, DBItemTQ.rIron_PlateGauntlets, 1, null, null, null , null, true);
        crArmour(ref rSteel_Gloves, DBItemTQ.rSteel_Gloves, 2, null, null, null, null, true);
        crArmour(ref rSteel_Gauntlets, DBItemTQ.rSteel_Gauntlets, 2, null, null, null, null, true);
        crArmour(ref rSteel_PlateGauntlets, DBItemTQ.rSteel_PlateGauntlets, 2, null, null, null, null, true);
        crArmour(ref rGold_Gloves, DBItemTQ.rGold_Gloves, 3, null, null, null , null, true);
        crArmour(ref rGold_Gauntlets, DBItemTQ.rGold_Gauntlets, 3, null, null, null , null, true);
        crArmour(ref rGold_PlateGauntlets, DBItemTQ.rGold_PlateGauntlets, 3, null, null, null , null, true);
        crArmour(ref rCavalierGauntlets, DBItemTQ.rCavalierGauntlets, 40, null, null, null , null, true);
        crArmour(ref rSturdyGauntlets, DBItemTQ.rSturdyGauntlets, ARMTIER_HEAVY_STURDY, null, null, null , null, true);
        crArmour(ref rNaricScaledGauntlets, DBItemTQ.rNaricScaledGauntlets, ARMTIER_HEAVY_NARIC, null, null, null , null, true);
        crArmour(ref rChampionGauntlets, DBItemTQ.rChampionGauntlets, ARMTIER_HEAVY_CHAMPION, null, null, null , null, true);
        crArmour(ref rBaneicHeartGauntlets, DBItemTQ.rBaneicHeartGauntlets, 10, null, null, null , null, true);
        crArmour(ref rAncientSpiritGauntlets, DBItemTQ.rAncientSpiritGauntlets, 11, null, null, null , null, true);
        crArmour(ref rFallenKnightGauntlets, DBItemTQ.rFallenKnightGauntlets, ARMTIER_HEAVY_FALLENKNIGHT, null, null, null, null, true);
        crArmour(ref rDragon_ScaledGauntlets, DBItemTQ.rDragon_ScaledGauntlets, 18, null, null, null , null, true);
        crArmour(ref rDragon_PlateGauntlets, DBItemTQ.rDragon_PlateGauntlets, 18, null, null, null, null, true);
        crArmour(ref rWraithKing_Gauntlets, DBItemTQ.rWraithKing_Gauntlets, ARMTIER_WRAITH, null, null, null, null, true);
        // The plate hands end with ARMTIER_DAWN.
        crArmour(ref rDawnRuler_PlateGauntlets, DBItemTQ.rDawnRuler_PlateGauntlets, ARMTIER_DAWN, null, null, null , null, true);
        //Legs
        crArmour(ref rIron_Schynbalds, DBItemTQ.rIron_Schynbalds, 1, null, null, null , null, true);
        crArmour(ref rIron_Chausses, DBItemTQ.rIron_Chausses, 1, null, null, null , null, true);
        crArmour(ref rIron_Greaves, DBItemTQ.rIron_Greaves, 1, null, null, null , null, true);
        crArmour(ref rSteel_Schynbalds, DBItemTQ.rSteel_Schynbalds, 2, null, null, null, null, true);
        crArmour(ref rSteel_Chausses, DBItemTQ.rSteel_Chausses, 2, null, null, null, null, true);
        crArmour(ref rSteel_Greaves, DBItemTQ.rSteel_Greaves, 2, null, null, null, null, true);
        crArmour(ref rGold_Schynbalds, DBItemTQ.rGold_Schynbalds, 3, null, null, null, null, true);
        crArmour(ref rGold_Chausses, DBItemTQ.rGold_Chausses, 3, null, null, null, null, true);
        crArmour(ref rGold_Greaves, DBItemTQ.rGold_Greaves, 3, null, null, null, null, true);
        crArmour(ref rCavalierSchynbalds, DBItemTQ.rCavalierSchynbalds, 40, null, null, null, null, true);
        crArmour(ref rSturdyChausses, DBItemTQ.rSturdyChausses, ARMTIER_HEAVY_STURDY, null , null, null , null, true);
        crArmour(ref rNaricScaledChausses, DBItemTQ.rNaricScaledChausses, ARMTIER_HEAVY_NARIC, null, null, null , null, true);
        crArmour(ref rChampionGreaves, DBItemTQ.rChampionGreaves, ARMTIER_HEAVY_CHAMPION, null, null, null , null, true);
        crArmour(ref rBaneicHeartChausses, DBItemTQ.rBaneicHeartChausses, 10, null, null, null , null, true);
        crArmour(ref rAncientSpiritGreaves, DBItemTQ.rAncientSpiritGreaves, 11, null, null, null , null, true);
        crArmour(ref rFallenKnightGreaves, DBItemTQ.rFallenKnightGreaves, ARMTIER_HEAVY_FALLENKNIGHT, null, null, null, null, true);
        crArmour(ref rDragon_ScaledSchynbalds, DBItemTQ.rDragon_ScaledSchynbalds, 18, null, null, null , null, true);
        crArmour(ref rDragon_PlateGreaves, DBItemTQ.rDragon_PlateGreaves, 18, null, null, null , null, true);
        crArmour(ref rWraithKing_Chausses, DBItemTQ.rWraithKing_Chausses, ARMTIER_WRAITH, null, null, null , null, true);
        // The plate legs end with ARMTIER_DAWN.
        crArmour(ref rDawnRuler_PlateGreaves, DBItemTQ.rDawnRuler_PlateGreaves, ARMTIER_DAWN, null, null, null , null, true);
        //Feet
        crArmour(ref rIron_TippedShoes, DBItemTQ.rIron_TippedShoes, 1, null, null, null, null, true);
        crArmour(ref rIron_PlatedShoes, DBItemTQ.rIron_PlatedShoes, 1, null, null, null, null, true);
        crArmour(ref rIron_Sabatons, DBItemTQ.rIron_Sabatons, 1, null, null, null, null, true);
        crArmour(ref rSteel_TippedShoes, DBItemTQ.rSteel_TippedShoes, 2, null, null, null, null, true);
        crArmour(ref rSteel_PlatedShoes, DBItemTQ.rSteel_PlatedShoes, 2, null, null, null, null, true);
        crArmour(ref rSteel_Sabatons, DBItemTQ.rSteel_Sabatons, 2, null, null, null, null, true);
        crArmour(ref rGold_TippedShoes, DBItemTQ.rGold_TippedShoes, 3, null, null, null , null, true);
        crArmour(ref rGold_PlatedShoes, DBItemTQ.rGold_PlatedShoes, 3, null, null, null , null, true);
        crArmour(ref rGold_Sabatons, DBItemTQ.rGold_Sabatons, 3, null, null, null , null, true);
        crArmour(ref rCavalierSabatons, DBItemTQ.rCavalierSabatons, 40, null, null, null , null, true);
        crArmour(ref rSturdySabatons, DBItemTQ.rSturdySabatons, ARMTIER_HEAVY_STURDY, null, null, null , null, true);
        crArmour(ref rNaricScaledSabatons, DBItemTQ.rNaricScaledSabatons, ARMTIER_HEAVY_NARIC, null, null, null , null, true);
        crArmour(ref rChampionSabatons, DBItemTQ.rChampionSabatons, ARMTIER_HEAVY_CHAMPION, null, null, null , null, true);
        crArmour(ref rBaneicHeartSabatons, DBItemTQ.rBaneicHeartSabatons, 10, null, null, null , null, true);
        crArmour(ref rAncientSpiritSabatons, DBItemTQ.rAncientSpiritSabatons, 11, null, null, null , null, true);
        crArmour(ref rFallenKnightSabatons, DBItemTQ.rFallenKnightSabatons, ARMTIER_HEAVY_FALLENKNIGHT, null, null, null , null, true);
        crArmour(ref rDragon_PlatedShoes, DBItemTQ.rDragon_PlatedShoes, 18, null, null, null , null, true);
        crArmour(ref rDragon_Sabatons, DBItemTQ.rDragon_Sabatons, 18, null, null, null , null, true);
        crArmour(ref rWraithKing_Sabatons, DBItemTQ.rWraithKing_Sabatons, ARMTIER_WRAITH, null, null, null , null, true);
        // This is the last plate armour entry.
        crArmour(ref rDawnRuler_Sabatons, DBItemTQ.rDawnRuler_Sabatons, ARMTIER_DAWN, null, null, null , null, true);

        //Magic Weave
        //- Hat
        crMagicWeaving(ref rSilk_Hat, DBItemTQ.rSilk_Hat, 1, null, null, null , null, true);
        crMagicWeaving(ref rSilk_Hood, DBItemTQ.rSilk_Hood, 1, null, null, null , null, true);
        // The crowns in this hat block are made with crArmour, not crMagicWeaving, and carry
        // explicit ingots. The dimlit crown takes 6 small iron.
        crArmour(ref rDimlit_Crown, DBItemTQ.rDimlit_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_S}, new int[]{6});
        // The spellweave hat and hood take 3.
        crMagicWeaving(ref rSpellweave_Hat, DBItemTQ.rSpellweave_Hat, 3, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Hood, DBItemTQ.rSpellweave_Hood, 3, null, null, null , null, true);
        // The naiad wing-laced hood is at 10.
        crMagicWeaving(ref rNaiad_WingLacedHood, DBItemTQ.rNaiad_WingLacedHood, 10, null, null, null , null, true);
        // The naiad crown's first number is WEAPTIER_AFTER_ANCIENTSPIRIT, for small gold, followed
        // by 6 naiad blessings.
        crArmour(ref rNaiad_SpellCrown, DBItemTQ.rNaiad_SpellCrown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Gold_S,DBItemTQ.rNaiadBlessing}, new int[]{WEAPTIER_AFTER_ANCIENTSPIRIT,6});
        crMagicWeaving(ref rShaman_Hood, DBItemTQ.rShaman_Hood, 11, null, null, null , null, true);
        // The mage lore hood at 30 and casters diadam at 31 use the same numbering as the weaving
        // bodies.
        crMagicWeaving(ref rMageLore_Hood, DBItemTQ.rMageLore_Hood, 30, null, null, null , null, true);
        crMagicWeaving(ref rCasters_Diadam, DBItemTQ.rCasters_Diadam, 31, null, null, null , null, true);
        // The unwavering crown takes 3 steel M and 9 gold S.
        crArmour(ref rUnwavering_Crown, DBItemTQ.rUnwavering_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_S}, new int[]{3,9});
        // The bone soul crown takes 5 and 5; the hollowcurse crown below doubles that to 10 and
        // 10.
        crArmour(ref rBoneSoul_Crown, DBItemTQ.rBoneSoul_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_M}, new int[]{5,5});
        crArmour(ref rHollowcurse_Crown, DBItemTQ.rHollowcurse_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Steel_M,DBItemTQ.rSmithing_Ingot_Gold_M}, new int[]{10,10});
        // The Baneic mind diadam and ancient spirit hood go back to crMagicWeaving at 10 and 11.
        crMagicWeaving(ref rBaneicMind_Diadam, DBItemTQ.rBaneicMind_Diadam, 10, null, null, null , null, true);
        crMagicWeaving(ref rAncientSpirit_Hood, DBItemTQ.rAncientSpirit_Hood, 11, null, null, null , null, true);
        // The Deathmare crown takes 20 of each large ingot.
        crArmour(ref rDeathmare_Crown, DBItemTQ.rDeathmare_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Iron_L,DBItemTQ.rSmithing_Ingot_Steel_L,DBItemTQ.rSmithing_Ingot_Gold_L}, new int[]{20,20,20});
        // The dragon weave hat is at 18.
        crMagicWeaving(ref rDragon_WeaveHat, DBItemTQ.rDragon_WeaveHat, 18, null, null, null , null, true);
        // The dragon tooth crown has four materials and four numbers. The first number is
        // MASTERY_TOTALNEEDED_JEWELERY, then 11, 13 and 2.
        crArmour(ref rDragon_ToothCrown, DBItemTQ.rDragon_ToothCrown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Legendary_S,DBItemTQ.rDragonHorn,DBItemTQ.rDragonScaleFire,DBItemTQ.rDragonMoltenCore}, new int[]{MASTERY_TOTALNEEDED_JEWELERY,11,13,2});
        // The demon soul crown takes 30 legendary M ingots, 10 horns and 20 wings.
        crArmour(ref rDemonSoul_Crown, DBItemTQ.rDemonSoul_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Legendary_M,DBItemTQ.rValchistHorn,DBItemTQ.rDemonWing}, new int[]{30,10,20});
        // The Dawn warlock crown takes 16 legendary L ingots, 10 cores and 10 hearts. The Dawn
        // weaving items in the other slots use ARMTIER_DAWN instead.
        crArmour(ref rDawnWarlock_Crown, DBItemTQ.rDawnWarlock_Crown, ARMTIER_UNIQUE, new cItemData[]{DBItemTQ.rSmithing_Ingot_Legendary_L,DBItemTQ.rDragonMoltenCore,DBItemTQ.rValchistHeart}, new int[]{16,10,10});

        //- Body
        crMagicWeaving(ref rSilk_Vest, DBItemTQ.rSilk_Vest, 1, null, null, null , null, true);
        crMagicWeaving(ref rSilk_Tunic, DBItemTQ.rSilk_Tunic, 1, null, null, null , null, true);
        // The dimlit body uses 2, while the dimlit crown above is a crArmour unique with its own
        // materials.
        crMagicWeaving(ref rDimlit_Robe, DBItemTQ.rDimlit_Robe, 2, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Tunic, DBItemTQ.rSpellweave_Tunic, 3, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Robe, DBItemTQ.rSpellweave_Robe, 3, null, null, null, null, true);
        // The two naiad pieces share 10.
        crMagicWeaving(ref rNaiad_WingLacedRobe, DBItemTQ.rNaiad_WingLacedRobe, 10, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_SpellVestment, DBItemTQ.rNaiad_SpellVestment, 10, null, null, null , null, true);
        crMagicWeaving(ref rShaman_Robe, DBItemTQ.rShaman_Robe, 11, null, null, null , null, true);
        // The mage lore and casters bodies take 30 and 31.
        crMagicWeaving(ref rMageLore_Tunic, DBItemTQ.rMageLore_Tunic, 30, null, null, null , null, true);
        crMagicWeaving(ref rCasters_Vestment, DBItemTQ.rCasters_Vestment, 31, null, null, null , null, true);
        // The unwavering, bone soul and hollowcurse bodies take 32, 33 and 34 here; their crowns
        // are uniques.
        crMagicWeaving(ref rUnwavering_Robe, DBItemTQ.rUnwavering_Robe, 32, null, null, null , null, true);
        crMagicWeaving(ref rBoneSoul_Vestment, DBItemTQ.rBoneSoul_Vestment, 33, null, null, null , null, true);
        crMagicWeaving(ref rHollowcurse_Robe, DBItemTQ.rHollowcurse_Robe, 34, null, null, null , null, true);
        // The Baneic mind and ancient spirit bodies go back to 10 and 11 after the 30s.
        crMagicWeaving(ref rBaneicMind_Robe, DBItemTQ.rBaneicMind_Robe, 10, null, null, null , null, true);
        crMagicWeaving(ref rAncientSpirit_Robe, DBItemTQ.rAncientSpirit_Robe, 11, null, null, null , null, true);
        // The Deathmare vestment uses ARMTIER_DEATHMARE, as do the Deathmare wrist, hand, leg and
        // feet weaving entries.
        crMagicWeaving(ref rDeathmare_Vestment, DBItemTQ.rDeathmare_Vestment, ARMTIER_DEATHMARE, null, null, null , null, true);
        crMagicWeaving(ref rDragon_WeaveTunic, DBItemTQ.rDragon_WeaveTunic, 18, null, null, null , null, true);
        crMagicWeaving(ref rDragon_ToothRobe, DBItemTQ.rDragon_ToothRobe, 18, null, null, null , null, true);
        // The demon soul robe uses a literal 40.
        crMagicWeaving(ref rDemonSoul_Robe, DBItemTQ.rDemonSoul_Robe, 40, null, null, null , null, true);
        // The Dawn warlock vestment closes the body block.
        crMagicWeaving(ref rDawnWarlock_Vestment, DBItemTQ.rDawnWarlock_Vestment, ARMTIER_DAWN, null, null, null , null, true);
        //- Wrist
        crMagicWeaving(ref rSilk_Bracelets, DBItemTQ.rSilk_Bracelets, 1, null, null, null , null, true);
        crMagicWeaving(ref rSilk_Wraps, DBItemTQ.rSilk_Wraps, 1, null, null, null , null, true);
        crMagicWeaving(ref rDimlit_Cuffs, DBItemTQ.rDimlit_Cuffs, 2, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Bracelets, DBItemTQ.rSpellweave_Bracelets, 3, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Wraps, DBItemTQ.rSpellweave_Wraps, 3, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_WingLacedCuffs, DBItemTQ.rNaiad_WingLacedCuffs, 10, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_SpellWraps, DBItemTQ.rNaiad_SpellWraps, 10, null, null, null , null, true);
        // The shaman wraps are at 11.
        crMagicWeaving(ref rShaman_Wraps, DBItemTQ.rShaman_Wraps, 11, null, null, null , null, true);
        crMagicWeaving(ref rMageLore_Bracelets, DBItemTQ.rMageLore_Bracelets, 30, null, null, null , null, true);
        crMagicWeaving(ref rCasters_Wraps, DBItemTQ.rCasters_Wraps, 31, null, null, null , null, true);
        crMagicWeaving(ref rUnwavering_Wraps, DBItemTQ.rUnwavering_Wraps, 32, null, null, null , null, true);
        crMagicWeaving(ref rBoneSoul_Bracelets, DBItemTQ.rBoneSoul_Bracelets, 33, null, null, null , null, true);
        crMagicWeaving(ref rHollowcurse_Wraps, DBItemTQ.rHollowcurse_Wraps, 34, null, null, null , null, true);
        crMagicWeaving(ref rBaneicMind_Wraps, DBItemTQ.rBaneicMind_Wraps, 10, null, null, null , null, true);
        crMagicWeaving(ref rAncientSpirit_Bracelets, DBItemTQ.rAncientSpirit_Bracelets, 11, null, null, null , null, true);
        // The Deathmare bracelets use the constant.
        crMagicWeaving(ref rDeathmare_Bracelets, DBItemTQ.rDeathmare_Bracelets, ARMTIER_DEATHMARE, null, null, null , null, true);
        crMagicWeaving(ref rDragon_WeaveWraps, DBItemTQ.rDragon_WeaveWraps, 18, null, null, null , null, true);
        crMagicWeaving(ref rDragon_ToothBracelets, DBItemTQ.rDragon_ToothBracelets, 18, null, null, null , null, true);
        crMagicWeaving(ref rDemonSoul_Wraps, DBItemTQ.rDemonSoul_Wraps, 40, null, null, null , null, true);
        // The wrist block ends with ARMTIER_DAWN.
        crMagicWeaving(ref rDawnWarlock_Bracelets, DBItemTQ.rDawnWarlock_Bracelets, ARMTIER_DAWN, null, null, null , null, true);
        //- Hands
        crMagicWeaving(ref rSilk_Gloves, DBItemTQ.rSilk_Gloves, 1, null, null, null , null, true);
        crMagicWeaving(ref rSilk_HandCharms, DBItemTQ.rSilk_HandCharms, 1, null, null, null , null, true);
        crMagicWeaving(ref rDimlit_HandCharms, DBItemTQ.rDimlit_HandCharms, 2, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Gloves, DBItemTQ.rSpellweave_Gloves, 3, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_HandCharms, DBItemTQ.rSpellweave_HandCharms, 3, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_WingLacedGloves, DBItemTQ.rNaiad_WingLacedGloves, 10, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_SpellHandCharms, DBItemTQ.rNaiad_SpellHandCharms, 10, null, null, null , null, true);
        crMagicWeaving(ref rShaman_Gloves, DBItemTQ.rShaman_Gloves, 11, null, null, null , null, true);
        // The mage lore gloves are at 30.
        crMagicWeaving(ref rMageLore_Gloves, DBItemTQ.rMageLore_Gloves, 30, null, null, null , null, true);
        crMagicWeaving(ref rCasters_HandCharms, DBItemTQ.rCasters_HandCharms, 31, null, null, null , null, true);
        crMagicWeaving(ref rUnwavering_Gloves, DBItemTQ.rUnwavering_Gloves, 32, null, null, null , null, true);
        crMagicWeaving(ref rBoneSoul_HandCharms, DBItemTQ.rBoneSoul_HandCharms, 33, null, null, null , null, true);
        crMagicWeaving(ref rHollowcurse_Gloves, DBItemTQ.rHollowcurse_Gloves, 34, null, null, null , null, true);
        crMagicWeaving(ref rBaneicMind_HandCharms, DBItemTQ.rBaneicMind_HandCharms, 10, null, null, null , null, true);
        crMagicWeaving(ref rAncientSpirit_Gloves, DBItemTQ.rAncientSpirit_Gloves, 11, null, null, null , null, true);
        crMagicWeaving(ref rDeathmare_Gloves, DBItemTQ.rDeathmare_Gloves, ARMTIER_DEATHMARE, null, null, null , null, true);
        crMagicWeaving(ref rDragon_WeaveGloves, DBItemTQ.rDragon_WeaveGloves, 18, null, null, null , null, true);
        crMagicWeaving(ref rDragon_ToothHandCharms, DBItemTQ.rDragon_ToothHandCharms, 18, null, null, null , null, true);
        crMagicWeaving(ref rDemonSoul_Gloves, DBItemTQ.rDemonSoul_Gloves, 40, null, null, null , null, true);
        // The hands block ends with ARMTIER_DAWN.
        crMagicWeaving(ref rDawnWarlock_HandCharms, DBItemTQ.rDawnWarlock_HandCharms, ARMTIER_DAWN, null, null, null , null, true);
        //- Legs
        crMagicWeaving(ref rSilk_Shorts, DBItemTQ.rSilk_Shorts, 1, null, null, null , null, true);
        crMagicWeaving(ref rSilk_LegWraps, DBItemTQ.rSilk_LegWraps, 1, null, null, null , null, true);
        crMagicWeaving(ref rDimlit_LegWraps, DBItemTQ.rDimlit_LegWraps, 2, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_Shorts, DBItemTQ.rSpellweave_Shorts, 3, null, null, null , null, true);
        crMagicWeaving(ref rSpellweave_LegWraps, DBItemTQ.rSpellweave_LegWraps, 3, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_WingLacedLegWraps, DBItemTQ.rNaiad_WingLacedLegWraps, 10, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_SpellHose, DBItemTQ.rNaiad_SpellHose, 10, null, null, null , null, true);
        crMagicWeaving(ref rShaman_LegWraps, DBItemTQ.rShaman_LegWraps, 11, null, null, null , null, true);
        crMagicWeaving(ref rMageLore_Hose, DBItemTQ.rMageLore_Hose, 30, null, null, null , null, true);
        crMagicWeaving(ref rCasters_LegWraps, DBItemTQ.rCasters_LegWraps, 31, null, null, null , null, true);
        crMagicWeaving(ref rUnwavering_LegWraps, DBItemTQ.rUnwavering_LegWraps, 32, null, null, null , null, true);
        crMagicWeaving(ref rBoneSoul_WaistRobes, DBItemTQ.rBoneSoul_WaistRobes, 33, null, null, null , null, true);
        crMagicWeaving(ref rHollowcurse_LegWraps, DBItemTQ.rHollowcurse_LegWraps, 34, null, null, null , null, true);
        // The Baneic mind waist robes take 10, like the other Baneic mind pieces.
        crMagicWeaving(ref rBaneicMind_WaistWobes, DBItemTQ.rBaneicMind_WaistWobes, 10, null, null, null , null, true);
        crMagicWeaving(ref rAncientSpirit_LegWraps, DBItemTQ.rAncientSpirit_LegWraps, 11, null, null, null , null, true);
        crMagicWeaving(ref rDeathmare_WaistRobes, DBItemTQ.rDeathmare_WaistRobes, ARMTIER_DEATHMARE, null, null, null , null, true);
        crMagicWeaving(ref rDragon_WeaveLegWraps, DBItemTQ.rDragon_WeaveLegWraps, 18, null, null, null , null, true);
        crMagicWeaving(ref rDragon_ToothWaistRobes, DBItemTQ.rDragon_ToothWaistRobes, 18, null, null, null , null, true);
        crMagicWeaving(ref rDemonSoul_LegWraps, DBItemTQ.rDemonSoul_LegWraps, 40, null, null, null , null, true);
        // The legs block ends with ARMTIER_DAWN.
        crMagicWeaving(ref rDawnWarlock_WaistRobes, DBItemTQ.rDawnWarlock_WaistRobes, ARMTIER_DAWN, null, null, null , null, true);
        //- Feet
        crMagicWeaving(ref rSilk_Shoes, DBItemTQ.rSilk_Shoes, 1, null, null, null, null, true);
        crMagicWeaving(ref rSilk_Boots, DBItemTQ.rSilk_Boots, 1, null, null, null, null, true);
        crMagicWeaving(ref rDimlit_GemBoots, DBItemTQ.rDimlit_GemBoots, 2, null, null, null, null, true);
        crMagicWeaving(ref rSpellweave_Shoes, DBItemTQ.rSpellweave_Shoes, 3, null, null, null, null, true);
        crMagicWeaving(ref rSpellweave_GemBoots, DBItemTQ.rSpellweave_GemBoots, 3, null, null, null, null, true);
        crMagicWeaving(ref rNaiad_WingLaced_Boots, DBItemTQ.rNaiad_WingLaced_Boots, 10, null, null, null , null, true);
        crMagicWeaving(ref rNaiad_Spell_GemBoots, DBItemTQ.rNaiad_Spell_GemBoots, 10, null, null, null , null, true);
        crMagicWeaving(ref rShaman_Boots, DBItemTQ.rShaman_Boots, 11, null, null, null , null, true);
        crMagicWeaving(ref rMageLore_GemBoots, DBItemTQ.rMageLore_GemBoots, 30, null, null, null , null, true);
        crMagicWeaving(ref rCasters_Boots, DBItemTQ.rCasters_Boots, 31, null, null, null , null, true);
        // The unwavering gem boots are at 32.
        crMagicWeaving(ref rUnwavering_GemBoots, DBItemTQ.rUnwavering_GemBoots, 32, null, null, null , null, true);
        crMagicWeaving(ref rBoneSoul_GemBoots, DBItemTQ.rBoneSoul_GemBoots, 33, null, null, null , null, true);
        crMagicWeaving(ref rHollowcurse_Boots, DBItemTQ.rHollowcurse_Boots, 34, null, null, null, null, true);
        crMagicWeaving(ref rBaneicMind_GemBoots, DBItemTQ.rBaneicMind_GemBoots, 10, null, null, null , null, true);
        crMagicWeaving(ref rAncientSpirit_Boots, DBItemTQ.rAncientSpirit_Boots, 11, null, null, null , null, true);
        crMagicWeaving(ref rDeathmare_GemBoots, DBItemTQ.rDeathmare_GemBoots, ARMTIER_DEATHMARE, null, null, null , null, true);
        crMagicWeaving(ref rDragon_WeaveBoots, DBItemTQ.rDragon_WeaveBoots, 18, null, null, null , null, true);
        crMagicWeaving(ref rDragon_ToothGemBoots, DBItemTQ.rDragon_ToothGemBoots, 18, null, null, null , null, true);
        crMagicWeaving(ref rDemonSoul_Boots, DBItemTQ.rDemonSoul_Boots, 40, null, null, null , null, true);
        // This is the last weaving entry.
        crMagicWeaving(ref rDawnWarlock_GemBoots, DBItemTQ.rDawnWarlock_GemBoots, ARMTIER_DAWN, null, null, null , null, true);


        //Crystal
        cItemData[] r=new cItemData[]{DBItemTQ.rJewelers_CrystalShard_S, DBItemTQ.rJewelers_CrystalShard_M, 
            DBItemTQ.rJewelers_CrystalShard_L, DBItemTQ.rJewelers_Crystal_S, DBItemTQ.rJewelers_Crystal_M, DBItemTQ.rJewelers_Crystal_L, DBItemTQ.rJewelers_CrystalPotent_S, DBItemTQ.rJewelers_CrystalPotent_M, DBItemTQ.rJewelers_CrystalPotent_L};

        // r, built just above, lists shards, crystals and potent crystals from S to L. That same
        // array instance is passed to all 31 jewelery calls. buffPower scales the eleventh
        // argument of each call: times 0.6, 0.8, 1.3, 1.5, 1.8, 2, 3 or 5 it gives about 6, 8, 13,
        // 15, 18, 20, 30 or 50.
        float buffPower=10.0f;
        // The seven weapon element-attack entries pass 500 in the value slot.
        float crystalBoost=500f;
        // The seven armour ElementAttackMult entries pass 0.1 through this variable.
        float buffPri=0.1f;
        // The seven armour ElementDefence entries pass 100 through this variable.
        float buffSkill=100f;
        // This variable also holds 0.1 but only the spell attack entry reads it. Changing buffPri
        // leaves that entry alone, and the reverse holds too.
        float buffPrimary=0.1f;
        // Five group-3 entries pass 0.15 here: crafting, movement speed, health, skill experience
        // and experience.
        float inlayCryMultPri=0.15f;
        // The four on-hit weapon entries pass 0.3 here: bleeding, poison, disease and slow.
        float inlayCryMultSkill=0.3f;

        // Jewelery calls pass: field, level, float, a group of 1, 2 or 3, gem item, one of the
        // values above, another int, an element or null, a cAction or null, 30 to 32, a buffPower
        // multiple, reward, r, null, and cUtil.randomBool(). That last call runs once per entry
        // each time this method runs. Its result is fixed into each entry for that load only and
        // can differ between entries and between loads.
        crJewelery(ref rJewelery_Weapon_ElementAttack_Physical, MASTERY_TOTALNEEDED_JEWELERY, 0.03f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Phys, crystalBoost, 6, DBElementTQ.rPhysical, null, 32, buffPower*0.6f, new cReward(DBItemTQ.rJewelers_CrystalShard_L, MASTERY_TOTALNEEDED_JEWELERY, DBItemTQ.rJewelers_Crystal_S, 8), r, null, cUtil.randomBool() );
        // The magical gem has level 1 and float 0.08 and gets 8 from buffPower*0.8. Its reward is
        // only 6 small shards.
        crJewelery(ref rJewelery_Weapon_ElementAttack_Magical, 1, 0.08f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Mag, crystalBoost, 6, DBElementTQ.rMagical, null, 32, buffPower*0.8f, new cReward(DBItemTQ.rJewelers_CrystalShard_S, 6), r, null, cUtil.randomBool()  );
        // Fire through light share every number: level 5, float 0.2 and 13 from buffPower*1.3.
        // Their reward pairs WEAPTIER_AFTER_ANCIENTSPIRIT small shards with 5 medium shards.
        crJewelery(ref rJewelery_Weapon_ElementAttack_Fire, 5, 0.2f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Fire, crystalBoost, 6, DBElementTQ.rFire, null, 32, buffPower*1.3f, new cReward(DBItemTQ.rJewelers_CrystalShard_S, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rJewelers_CrystalShard_M, 5), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Weapon_ElementAttack_Ice, 5, 0.2f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Ice, crystalBoost, 6, DBElementTQ.rIce, null, 32, buffPower*1.3f, new cReward(DBItemTQ.rJewelers_CrystalShard_S, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rJewelers_CrystalShard_M, 5), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Weapon_ElementAttack_Earth, 5, 0.2f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Earth, crystalBoost, 6, DBElementTQ.rEarth, null, 32, buffPower*1.3f, new cReward(DBItemTQ.rJewelers_CrystalShard_S, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rJewelers_CrystalShard_M, 5), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Weapon_ElementAttack_Dark, 5, 0.2f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Dark, crystalBoost, 6, DBElementTQ.rDark, null, 32, buffPower*1.3f, new cReward(DBItemTQ.rJewelers_CrystalShard_S, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rJewelers_CrystalShard_M, 5), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Weapon_ElementAttack_Light, 5, 0.2f, 1, DBItemTQ.rJewelers_PowerGem_ElemAttack_Light, crystalBoost, 6, DBElementTQ.rLight, null, 32, buffPower*1.3f, new cReward(DBItemTQ.rJewelers_CrystalShard_S, WEAPTIER_AFTER_ANCIENTSPIRIT, DBItemTQ.rJewelers_CrystalShard_M, 5), r, null, cUtil.randomBool()  );
        // The on-hit gems pass a null element and a status action instead. Bleeding uses 1 and 0.4
        // and gets 18 from buffPower*1.8.
        crJewelery(ref rJewelery_Weapon_Bleeding, WEAPTIER_AFTER_ANCIENTSPIRIT, 0.16f, 1, DBItemTQ.rJewelers_PowerGem_OnHit_Bleed, inlayCryMultSkill, 14, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToEnemy, 1, 0.4f), 32, buffPower*1.8f, new cReward(DBItemTQ.rJewelers_CrystalShard_L, 10), r, null, cUtil.randomBool()  );
        // Poison has 31 in the slot where bleeding has 32, and gets 13 from buffPower*1.3. Both
        // share the constant level.
        crJewelery(ref rJewelery_Weapon_Poison, WEAPTIER_AFTER_ANCIENTSPIRIT, 0.22f, 1, DBItemTQ.rJewelers_PowerGem_OnHit_Poison, inlayCryMultSkill, 14, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToEnemy, 1, 0.4f), 31, buffPower*1.3f, new cReward(DBItemTQ.rJewelers_CrystalShard_L,10), r, null, cUtil.randomBool()  );
        // Disease uses MASTERY_TOTALNEEDED_JEWELERY both as its level and as the large-shard
        // reward number. It gets 15 from buffPower*1.5.
        crJewelery(ref rJewelery_Weapon_Disease, MASTERY_TOTALNEEDED_JEWELERY, 0.22f, 1, DBItemTQ.rJewelers_PowerGem_OnHit_Disease, inlayCryMultSkill, 14, null, cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, 1, 0.4f), 31, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_L, MASTERY_TOTALNEEDED_JEWELERY, DBItemTQ.rJewelers_Crystal_S, 10), r, null, cUtil.randomBool()  );
        // Slow passes 0.9 where the other status actions pass 1, and gets 20 from buffPower*2.0.
        // Its level 20 is the highest among the weapon gems.
        crJewelery(ref rJewelery_Weapon_Slow, 20, 0.32f, 1, DBItemTQ.rJewelers_PowerGem_OnHit_Slow, inlayCryMultSkill, 14, null, cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, 0.9f, 0.4f), 31, buffPower*2.0f, new cReward(DBItemTQ.rJewelers_Crystal_S, 20, DBItemTQ.rJewelers_Crystal_M, 10), r, null, cUtil.randomBool()  );
        //-General
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Physical, 10, 0.2f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Phys, buffPri, 8, DBElementTQ.rPhysical, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 10, DBItemTQ.rJewelers_CrystalShard_L, 5), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Magical, 10, 0.2f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Magical, buffPri, 8, DBElementTQ.rMagical, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 10, DBItemTQ.rJewelers_CrystalShard_L, 5), r, null, cUtil.randomBool()  );
        // Fire through light use level 14 and float 0.26, with a reward of 20 medium shards, 10
        // large shards and 6 small crystals.
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Fire, 14, 0.26f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Fire, buffPri, 8, DBElementTQ.rFire, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 20, DBItemTQ.rJewelers_CrystalShard_L, 10, DBItemTQ.rJewelers_Crystal_S, 6), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Ice, 14, 0.26f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Ice, buffPri, 8, DBElementTQ.rIce, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 20, DBItemTQ.rJewelers_CrystalShard_L, 10, DBItemTQ.rJewelers_Crystal_S, 6), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Earth, 14, 0.26f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Earth, buffPri, 8, DBElementTQ.rEarth, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 20, DBItemTQ.rJewelers_CrystalShard_L, 10, DBItemTQ.rJewelers_Crystal_S, 6), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Dark, 14, 0.26f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Dark, buffPri, 8, DBElementTQ.rDark, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 20, DBItemTQ.rJewelers_CrystalShard_L, 10, DBItemTQ.rJewelers_Crystal_S, 6), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementAttackMult_Light, 14, 0.26f, 2, DBItemTQ.rJewelers_PowerGem_ElemDefence_Light, buffPri, 8, DBElementTQ.rLight, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalShard_M, 20, DBItemTQ.rJewelers_CrystalShard_L, 10, DBItemTQ.rJewelers_Crystal_S, 6), r, null, cUtil.randomBool()  );
        // The physical ElementDefence entry has level 40 and float 0.62, above the 34 and 0.42 the
        // other six share. All seven get 30 from buffPower*3 and pass ElemAttackPerc gem items.
        crJewelery(ref rJewelery_Armour_ElementDefence_Physical, 40, 0.62f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Phys, buffSkill, 7, DBElementTQ.rPhysical, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_L, 20, DBItemTQ.rJewelers_CrystalPotent_S, 10), r, null, cUtil.randomBool()  );
        // Magical through light reward 18 medium and 10 large crystals; physical gives large
        // crystals and small potent crystals.
        crJewelery(ref rJewelery_Armour_ElementDefence_Magical, 34, 0.42f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Magical, buffSkill, 7, DBElementTQ.rMagical, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_M, 18, DBItemTQ.rJewelers_Crystal_L, 10), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementDefence_Fire, 34, 0.42f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Fire, buffSkill, 7, DBElementTQ.rFire, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_M, 18, DBItemTQ.rJewelers_Crystal_L, 10), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementDefence_Ice, 34, 0.42f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Ice, buffSkill, 7, DBElementTQ.rIce, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_M, 18, DBItemTQ.rJewelers_Crystal_L, 10), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementDefence_Earth, 34, 0.42f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Earth, buffSkill, 7, DBElementTQ.rEarth, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_M, 18, DBItemTQ.rJewelers_Crystal_L, 10), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementDefence_Dark, 34, 0.42f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Dark, buffSkill, 7, DBElementTQ.rDark, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_M, 18, DBItemTQ.rJewelers_Crystal_L, 10), r, null, cUtil.randomBool()  );
        crJewelery(ref rJewelery_Armour_ElementDefence_Light, 34, 0.42f, 2, DBItemTQ.rJewelers_PowerGem_ElemAttackPerc_Light, buffSkill, 7, DBElementTQ.rLight, null, 32, buffPower*3f, new cReward(DBItemTQ.rJewelers_Crystal_M, 18, DBItemTQ.rJewelers_Crystal_L, 10), r, null, cUtil.randomBool()  );
        // Group 3 begins. The crafting gem is at level 40, passes inlayCryMultPri, and gets 20
        // from buffPower*2. It has no element or action.
        crJewelery(ref rJewelery_Armour_CraftingBuff, 40, 0.56f, 3, DBItemTQ.rJewelers_PowerGem_Crafting, inlayCryMultPri, 16, null, null, 31, buffPower*2f, new cReward(DBItemTQ.rJewelers_CrystalPotent_S, 20, DBItemTQ.rJewelers_CrystalPotent_M, 10), r, null, cUtil.randomBool()  );
        // Spell attack passes MASTERY_TOTALNEEDED_JEWELERY in the int slot after the value, where
        // the other group-3 entries use literals 16, 3, 4, 11 and 10.
        crJewelery(ref rJewelery_Armour_SpellAttackUp, 50, 0.66f, 3, DBItemTQ.rJewelers_PowerGem_SpellAttack, buffPrimary, MASTERY_TOTALNEEDED_JEWELERY, null, null, 31, buffPower*2f, new cReward(DBItemTQ.rJewelers_CrystalPotent_S, 30, DBItemTQ.rJewelers_CrystalPotent_M, 20, DBItemTQ.rJewelers_CrystalPotent_L, 10), r, null, cUtil.randomBool()  );
        // Movement speed uses level 56, float 0.8 and the int 3. Its reward matches spell attack's
        // 30, 20 and 10 potent crystals.
        crJewelery(ref rJewelery_Generic_MovementSpeed, 56, 0.8f, 3, DBItemTQ.rJewelers_PowerGem_MovementSpeed, inlayCryMultPri, 3, null, null, 31, buffPower*2f, new cReward(DBItemTQ.rJewelers_CrystalPotent_S, 30, DBItemTQ.rJewelers_CrystalPotent_M, 20, DBItemTQ.rJewelers_CrystalPotent_L, 10), r, null, cUtil.randomBool()  );
        // The health gem uses 30 in the slot and gets 15 from buffPower*1.5. Its reward is 50, 30
        // and 16 potent crystals.
        crJewelery(ref rJewelery_Generic_HPMult, 64, 0.78f, 3, DBItemTQ.rJewelers_PowerGem_Health, inlayCryMultPri, 4, null, null, 30, buffPower*1.5f, new cReward(DBItemTQ.rJewelers_CrystalPotent_S, 50, DBItemTQ.rJewelers_CrystalPotent_M, 30, DBItemTQ.rJewelers_CrystalPotent_L, 16), r, null, cUtil.randomBool()  );
        // The skill experience gem's large potent reward number is ARMTIER_DEATHMARE, so that
        // armour constant also sets a jewelery reward.
        crJewelery(ref rJewelery_Generic_SkillEXPBoost, 72, 0.8f, 3, DBItemTQ.rJewelers_PowerGem_SkillExpGain, inlayCryMultPri, 11, null, null, 31, buffPower*2f, new cReward(DBItemTQ.rJewelers_CrystalPotent_M, 60, DBItemTQ.rJewelers_CrystalPotent_L, ARMTIER_DEATHMARE), r, null, cUtil.randomBool()  );
        // The experience gem has the highest jewelery level, 80, float 0.9 and 50 from
        // buffPower*5. Its reward is 100 potent M and 50 potent L.
        crJewelery(ref rJewelery_Generic_EXPBoost, 80, 0.9f, 3, DBItemTQ.rJewelers_PowerGem_ExpGain, inlayCryMultPri, 10, null, null, 31, buffPower*5f, new cReward(DBItemTQ.rJewelers_CrystalPotent_M, 100, DBItemTQ.rJewelers_CrystalPotent_L, 50), r, null, cUtil.randomBool()  );


        //Craft mastery reset
        DBSkillTQ.rCraft_Cooking.mRecipeData_SortedBySkillLevel_MarkAsEnabled = true;
        DBSkillTQ.rCraft_ArmourSmith.mRecipeData_SortedBySkillLevel_MarkAsEnabled = true;
        DBSkillTQ.rCraft_MagicWeaving.mRecipeData_SortedBySkillLevel_MarkAsEnabled = true;

        // This is logged last, so mTotal is read after every entry call and after the three flag
        // assignments above.
        cUtil.log ("Database Recipe TQ loaded! Total="+mTotal);
    }
}
