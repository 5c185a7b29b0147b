/// <summary>
/// Picks, spawns and buffs a random item when an entity dies. spawn_Request adds 60% of the killing
/// player's level, rounded down, to the dead entity's level. It resolves that player directly or
/// through a summon's party leader, picks item data from a drop group chosen by the dead entity's
/// container index, and places the item on the ground at the death position. It then replaces the
/// item's buffs and requests a map sync. spawn_Request_FakeRogue_ItemData runs the same level and
/// item resolution without spawning anything. giveItemBuffs_ReplacesAll can also be called on its
/// own, and it rolls every buff through spawn_Request_GenerateBuff.
/// </summary>
public class cRandomSpecialItemDrop
{
    private const int MINIMUM_ENTITY_ON_MAP_SIZE = 1;

    /* Static Variables */
    public static int mCountdownToSpawningMiniboss = 100;
    public static bool mGeneratedMiniBoss_Active = false;
    public static float mGeneratedMiniBoss_PlaceholderIndex = -1.0f;

    /* Referenced Methods */
    public static void spawn_Request(cEntity deadEntity, cEntity killerEntity)
    {
        /* 1) Get Random Item - Uses level of the player behind the killer */
        var sourcePlayerData = spawn_Request_ResolveSourcePlayerFromKiller(killerEntity);

        var baseLevel = deadEntity.mEntityData.mLevel;
        if (sourcePlayerData != null)
        {
            // Example: a level 20 entity killed by a level 17 player gives 20 + (int)(10.2) = 30.
            baseLevel += (int)(sourcePlayerData.mLevel * 0.6f); //Floor
        }

        // The level bonus is passed on here, but group filtering below checks only the dead
        // entity's own level.
        var itemData = spawn_Request_ResolveItemDataFromDeadEntity(deadEntity.mEntityData, baseLevel);
        if (itemData == null)
        {
            cUtil.log(cTextCol.red("MiniBoss Spawn item - Could not resolve item data!"));
            return;
        }

        /* 2) Spawn Random Item */
        var item = cGameChanger.itemMap_SpawnOntoGround(deadEntity.mMapPosition, itemData, 1, true, false, false, false);
        if (item == null)
        {
            cUtil.log(cTextCol.red("MiniBoss Spawn item - Spawning actual item failed!"));
            return;
        }

        /* 3) Modify Stats on Item by spawn level */
        item.mNeedsToBeIdentified = sourcePlayerData != null ? !sourcePlayerData.mAutoIdentifyItems : true;
        // The dead entity's main element becomes the preferred element for elemental buffs, and it
        // may be null.
        giveItemBuffs_ReplacesAll(item, item.mItemData, baseLevel, true, deadEntity.mEntityData.mElementMain_CanBeNull);

        /* 4) Resync */
        cMapPresenter.sync_Request();
    }

    /// <summary>
    /// This repeats spawn_Request's level formula so that callers get both the chosen item data and
    /// the level used, without any item being spawned.
    /// </summary>
    public static cItemData spawn_Request_FakeRogue_ItemData(cEntityData deadEntity, cEntity killerEntity, out int levelTemp)
    {
        var sourcePlayerData = spawn_Request_ResolveSourcePlayerFromKiller(killerEntity);

        levelTemp = deadEntity.mLevel;
        if (sourcePlayerData != null)
        {
            levelTemp += (int)(sourcePlayerData.mLevel * 0.6f); //Floor
        }

        return spawn_Request_ResolveItemDataFromDeadEntity(deadEntity, levelTemp);
    }

    /// <summary>
    /// Discards any existing buffs and builds 1 to 3 new buffs that all have different buff types.
    /// </summary>
    public static void giveItemBuffs_ReplacesAll(cItem itemIn, cItemData itemData, int baseLevelIn_Max310, bool doMakeAwesomeCheck, 
    cElementData elementOverrideIn = null, float awesomeCheckMult = 1f)
    {
        // baseLevelIn_Max310 / 100 is integer division, so level 30 adds 0 and level 250 adds 2,
        // giving a base of 2.1 to 2.5.
        float buff_Level_MaxVal5 = cUtil.randomFloat(0.1f, 0.5f) + (baseLevelIn_Max310 / 100);
        if (doMakeAwesomeCheck && cUtil.randomChance(0.06f * awesomeCheckMult))
        {
            buff_Level_MaxVal5 *= cUtil.randomFloat(1.0f, 1.5f);
        }
        // The cap is applied after the awesome boost, so a boosted value never exceeds 5.
        buff_Level_MaxVal5 = UnityEngine.Mathf.Min(buff_Level_MaxVal5, 5.0f);

        if (itemData.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_RING_0.mIndexInDatabase)
        {
            buff_Level_MaxVal5 *= 0.16f;
        }

        int index = 1;

        // The second chance is only rolled when the first fails. That gives 2 buffs 10% of the
        // time and 3 buffs 0.9% of the time, and each extra buff scales the strength of all buffs
        // down.
        if (cUtil.randomChance(0.1f))
        {
            index++;
            buff_Level_MaxVal5 *= 0.66f;
        }
        else if (cUtil.randomChance(0.01f))
        {
            index = index + 2;
            buff_Level_MaxVal5 *= 0.55f;
        }

        itemIn.mUnique_Buffs = new cBuff[index];
        for (int i = 0; i < index; i++)
        {
            itemIn.mUnique_Buffs[i] = null;
        }

        cBuff buff = null;
        // Each slot keeps rerolling until the generated buff's type differs from every buff
        // already stored in earlier slots.
        for (int index2 = 0; index2 < index; index2++)
        {
            bool addedBuff = false;
            while (!addedBuff)
            {
                buff = spawn_Request_GenerateBuff(elementOverrideIn, itemData, baseLevelIn_Max310, buff_Level_MaxVal5);
                addedBuff = true;
                for (int index3 = 0; index3 < index2; index3++)
                {
                    if (itemIn.mUnique_Buffs[index3].mType == buff.mType)
                    {
                        addedBuff = false;
                        break;
                    }
                }
            }

            itemIn.mUnique_Buffs[index2] = buff;
        }
    }

    /* Helpers */
    private static cPlayerData spawn_Request_ResolveSourcePlayerFromKiller(cEntity killerEntity)
    {
        if (killerEntity == null)
        {
            return null;
        }

        if (killerEntity.mPlayerData != null)
        {
            return killerEntity.mPlayerData;
        }

        //Summon from what killed
        if (killerEntity.mCreaturePartyData != null &&
            killerEntity.mCreaturePartyData.mCreatureParty_BelongToPartyLeader != null)
        {
            return killerEntity.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mPlayerData;
        }

        return null;
    }

    private static cItemData spawn_Request_ResolveItemDataFromDeadEntity(cEntityData deadEntityData, int baseLevel)
    {
        int itemArrayIndex = -1;
        bool doVarietyOnly = false;
        // Each of the four container-index ranges maps to a fixed group from 35 to 38, and these
        // groups pick uniformly without any level filtering.
        if (deadEntityData.mIndexInContainer >= DBEntityTQ.de_Bane_Fire.mIndexInContainer && deadEntityData.mIndexInContainer <= DBEntityTQ.de_Bane_Mega.mIndexInContainer)
        {
            itemArrayIndex = 35;
            doVarietyOnly = true;
        }
        else if (deadEntityData.mIndexInContainer >= DBEntityTQ.de_Spirit_Fire.mIndexInContainer && deadEntityData.mIndexInContainer <= DBEntityTQ.de_Spirit_Lord.mIndexInContainer)
        {
            itemArrayIndex = 36;
            doVarietyOnly = true;
        }
        else if (deadEntityData.mIndexInContainer >= DBEntityTQ.de_Dragon_Fire.mIndexInContainer && deadEntityData.mIndexInContainer <= DBEntityTQ.de_Dragon_Golden.mIndexInContainer)
        {
            itemArrayIndex = 37;
            doVarietyOnly = true;
        }
        else if (deadEntityData.mIndexInContainer >= DBEntityTQ.de_Valchist.mIndexInContainer && deadEntityData.mIndexInContainer <= DBEntityTQ.de_Valchist_King.mIndexInContainer)
        {
            itemArrayIndex = 38;
            doVarietyOnly = true;
        }

        //Unique range if premade not made
        if (itemArrayIndex < 0)
        {
            // Other entities spread over groups 0 to 34 by index modulo 35. The clamp only affects
            // negative indices, since a C# remainder keeps the sign.
            itemArrayIndex = UnityEngine.Mathf.Clamp(deadEntityData.mIndexInContainer % 35, 0, 34);
        }

        //Random Item In Range
        var dataGroup = DBItemTQ.mRandomSpecialItemDrop_ItemDataGroups[itemArrayIndex];
        if (doVarietyOnly)
        {
            if (dataGroup.mItemDataArray_Total == 1)
            {
                return dataGroup.mItemDataArray[0];
            }
            else
            {
                return dataGroup.mItemDataArray[cUtil.randomInt(dataGroup.mItemDataArray_Total)];
            }
        }
        else
        {
            var allowedTotal = 0;
            //Get total amount of items with valid equipment level
            for (int i = 0; i < dataGroup.mItemDataArray_Total; i++)
            {
                // Only the leading run of entries whose equipment level is at most the dead
                // entity's level is eligible. Example: levels 5, 10, 20 with entity level 12 give
                // allowedTotal 2.
                if (dataGroup.mItemDataArray[i].mDatabase_EquipmentLevel_NOTUSEDFORGAME_JUSTDATABASECALC > deadEntityData.mLevel)
                {
                    break;
                }

                allowedTotal = i + 1;
            }
            // If even the first entry is too high, allowedTotal stays 0 and the first entry is
            // still returned.
            if (allowedTotal <= 1)
            {
                return dataGroup.mItemDataArray[0];
            }
            else
            {
                return dataGroup.mItemDataArray[cUtil.randomInt(allowedTotal)];
            }
        }
    }

    private static cBuff spawn_Request_GenerateBuff(cElementData elementOverrideIn, cItemData itemDataIn, int baseLevel, float buff_Level_MaxVal5)
    {
        // Rolls below 50 depend on the item kind, and rolls of 50 and above fall through to the
        // shared buffs at the end.
        int roll = cUtil.randomInt(0, 100);

        if (itemDataIn.isWeapon())
        {
            if (roll >= 0 && roll < 38)
            {
                // The override element is used 88% of the time. A null override or the remaining
                // 12% gets a random element, which for weapons is never physical.
                var chosenElement = cUtil.randomChance(0.88f) ? elementOverrideIn : null;
                if (chosenElement == null)
                {
                    chosenElement = DBElementTQ.getRandomElement_NotPhysical();
                }

                // Example: a buff level of 2.3 gives an attack modifier of 230, with a floor of 1.
                return cBuff.crElementModAttack(chosenElement, UnityEngine.Mathf.Max(1, buff_Level_MaxVal5 * 100));
            }
            else if (roll >= 38 && roll < 41)
            {
                // The four on-hit status buffs each take 3 roll values and share the same scaling,
                // 0.3 and 0.24 times the buff level.
                return cBuff.crWeaponOnHit_Action(cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Bleeding_ToEnemy, buff_Level_MaxVal5 * 0.3f, (buff_Level_MaxVal5 * 0.24f)));
            }
            else if (roll >= 41 && roll < 44)
            {
                return cBuff.crWeaponOnHit_Action(cAction.crStatusGive(DBStatusTQ.rDeplete_HP_Poison_ToEnemy, buff_Level_MaxVal5 * 0.3f, (buff_Level_MaxVal5 * 0.24f)));
            }
            else if (roll >= 44 && roll < 47)
            {
                return cBuff.crWeaponOnHit_Action(cAction.crStatusGive(DBStatusTQ.rDeplete_HP_And_MP_Disease_ToEnemy, buff_Level_MaxVal5 * 0.3f, (buff_Level_MaxVal5 * 0.24f)));
            }
            else if (roll >= 47 && roll < 50)
            {
                return cBuff.crWeaponOnHit_Action(cAction.crStatusGive(DBStatusTQ.rMovementSpeed_Slowed, buff_Level_MaxVal5 * 0.3f, (buff_Level_MaxVal5 * 0.24f)));
            }
        }
        else //If item is NOT a weapon
        {
            if (roll >= 0 && roll < 6)
            {
                return cBuff.crCraftingBuff(UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.03f));
            }
            else if (roll >= 6 && roll < 36)
            {
                var chosenElement = cUtil.randomChance(0.88f) ? elementOverrideIn : null;
                if (chosenElement == null)
                {
                    chosenElement = DBElementTQ.getRandomElement();
                }

                // Example: a buff level of 2.3 gives a defence modifier of 46.
                return cBuff.crElementModDefence(chosenElement, UnityEngine.Mathf.Max(1, buff_Level_MaxVal5 * 20.0f));
            }
            else if (roll >= 36 && roll < 46)
            {
                var chosenElement = cUtil.randomChance(0.88f) ? elementOverrideIn : null;
                if (chosenElement == null)
                {
                    chosenElement = DBElementTQ.getRandomElement();
                }

                return cBuff.crElementMultAttack(chosenElement, UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.025f));
            }
            else if (roll >= 46 && roll < 50)
            {
                return cBuff.crSpellAttackUp(UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.02f));
            }
        }

        // Weapon and non-weapon branches cover every roll below 50, so these shared buffs are
        // reached only for rolls of 50 and above.
        if (roll >= 50 && roll < 60)
        {
            return cBuff.crMovementSpeed(UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.022f));
        }
        else if (roll >= 60 && roll < 80)
        {
            return cBuff.crHPMult(UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.032f));
        }
        else if (roll >= 80 && roll < 85)
        {
            return cBuff.crEXPBoost(UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.032f));
        }
        else
        {
            // This catches every roll of 85 and above.
            return cBuff.crSkillEXPBoost(UnityEngine.Mathf.Max(0.01f, buff_Level_MaxVal5 * 0.022f));
        }
    }
}
