/*
 * Supplies game-specific behaviour for the base cGameSpecificFunctions hooks: random loot for
 * defeated enemies and destroyed map objects, save-slot headers, the rule for when saving is
 * allowed, a rotating shooter's transform, and a skill-to-entity-data lookup. Every drop is
 * spawned through cGameChanger.itemMap_SpawnOntoGround at the source's map position. Constructing
 * an instance registers it as the shared cGameSpecificFunctions.mInstance.
 */
using UnityEngine;

public class cGameSpecificFunctionsTQ : cGameSpecificFunctions
{
    public cGameSpecificFunctionsTQ()
    {
        // Registers this object as the shared instance, so a later construction replaces it.
        cGameSpecificFunctions.mInstance = this;
    }

    // OVERRIDES -----

    public override void demo_HandlePostMapLoadProcess()
    {
    }

    /// <summary>
    /// Rolls separate chances for gold, a remnant seed and a cooking ingredient, and a seed drop
    /// returns early so no ingredient follows it.
    /// </summary>
    public override void itemDrops_ProcessGenericDrops_Enemy_Instance(cEntity e)
    {
        // The entity level sets every threshold and amount below.
        int wLevel = e.mEntityData.mLevel;

        // Gold
        if (cUtil.randomChance(0.1f))
        {
            // Gold has a 10% chance, and the amount is level × 0.8 × a random 0.6–1.3 factor
            // truncated to int, so level 50 gives 24 to 52.
            cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rGold, (long)((int) ((float)wLevel*0.8f * cUtil.randomFloat(0.6f, 1.3f))), true, false, false, false);
        }

        // Remnant Seed
        if (wLevel > 60 && e.mEntityData.mElementMain_CanBeNull != null && cUtil.randomChance(0.02f))
        {
            // Only fire, ice and light main elements drop a seed, and any other element falls
            // through to the ingredient roll.
            if (e.mEntityData.mElementMain_CanBeNull == DBElementTQ.rFire)
            {
                cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rFireBeans, (long)cUtil.randomInt(0, 2), true, false, false, false);
                return;
            }
            else if (e.mEntityData.mElementMain_CanBeNull == DBElementTQ.rIce)
            {
                cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rColdOnion, (long)cUtil.randomInt(0, 2), true, false, false, false);
                return;
            }
            else if (e.mEntityData.mElementMain_CanBeNull == DBElementTQ.rLight)
            {
                cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rCrystalSalts, (long)cUtil.randomInt(0, 2), true, false, false, false);
                return;
            }
        }

        // Cooking Ingredient
        if (cUtil.randomBool())
        {
            // Meat size follows level bands: below 20 small, 20–39 medium, 40–74 large, and 75 or
            // more large or legendary.
            if (wLevel < 20)
            {
                cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rRawMeat_S, (long)cUtil.randomInt(0, 2), true, false, false, false);
            }
            else if (wLevel < 40)
            {
                cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rRawMeat_M, (long)cUtil.randomInt(0, 2), true, false, false, false);
            }
            else if (wLevel < 75)
            {
                cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rRawMeat_L, (long)cUtil.randomInt(0, 2), true, false, false, false);
            }
            else
            {
                // At level 75 and above, a 5% roll gives legendary meat, and otherwise large meat
                // with a randomInt upper bound of 3 instead of 2.
                if (cUtil.randomChance(0.05f))
                {
                    cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rRawMeat_Legendary, (long)cUtil.randomInt(0, 2), true, false, false, false);
                }
                else
                {
                    cGameChanger.itemMap_SpawnOntoGround(e.mMapPosition, DBItemTQ.rRawMeat_L, (long)cUtil.randomInt(0, 3), true, false, false, false);
                }
            }
        }
    }

    public static void itemDrops_ProcessGenericDrops_MapObject(cMapObject mo)
    {
        // Gold
        if (cUtil.randomBool())
        {
            // A coin-flip gold drop of randomInt(1,6), passing the destroying entity as
            // homeToSourceEntity.
            cGameChanger.itemMap_SpawnOntoGround(mo.mMapPosition, DBItemTQ.rGold, (long)cUtil.randomInt(1,6), true, false, false, false, homeToSourceEntity: mo.mDestroyedByEntity);
        }
    }

    public override cGameSaveData[] gameSave_CreateHeaderData()
    {
        // Builds four slots indexed 0 to 3, each header made from its index and false.
        cGameSaveDataTQ[] saveData = new cGameSaveDataTQ[4];

        for (int i = 0; i < saveData.Length; i++)
        {
            saveData[i] = new cGameSaveDataTQ(i, false);
        }

        return saveData;
    }


    public static bool gameSave_CanSaveGame()
    {
        // We cannot save the game if any of the following conditions are true:
        // A dialogue window is open
        if (cCore.isInMainMenu())
        {
            return true;
        }
        if (cDialogueManager.isActive())
        {
            return false;
        }
        if (cPlatform.mInstance != null && !cPlatform.mInstance.canSaveGame())
        {
            return false;
        }

        // At least one player is alive
        bool wPlayerIsAlive = false;

        // Checks to see if the player is traveling in combat and wants to exit the map
        bool wPlayerTravelingInCombat = false;

        cEntity wPlayer = null;
        // Only current-party players passing isOK(true) count as alive, and any of them following
        // an active waypoint blocks saving.
        for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
        {
            wPlayer = cGameSaveManager.mPlayerEntitiesInGameSave[i];

            if (wPlayer != null && wPlayer.mPlayerData != null && wPlayer.mPlayerData.isInCurrentParty() && wPlayer.isOK(true))
            {
                wPlayerIsAlive = true;

                if (wPlayer.mWaypoint_Following != null && wPlayer.mWaypoint_Following.mIsActive)
                {
                    wPlayerTravelingInCombat = true;
                }
            }
        }

        // Permadeath mode allows saving with no living player, but an active waypoint still blocks
        // it.
        return (wPlayerIsAlive || cGameSettings.MODE_PERMADEATH) && !wPlayerTravelingInCombat;
    }

    public override void mapObject_RotatingShoot_SetArrowShooterGameObject_Instance(cMapObject mo)
    {
        // Expects the shooter transform four levels down through each first child, and GetChild
        // fails on a shallower hierarchy.
        mo.mTransform_MiscSignificantTransform = mo.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0);
    }

    public override cEntityData weaponChangesClass_ResolveEntityDataFromCurrentCombatSkill_Instance(cSkill skillIn)
    {
        // Logs the skill's database index and returns null for every skill.
        cUtil.log("ERROR! No entity data found for skill index=" + skillIn.mSkillData.mIndexInDatabase);
        return null;
    }
}
