/*
 * Builds projectile data records and runs scripted player attacks that spawn patterns of
 * projectiles around an entity. cr9D3n unpacks a prefab container and forwards it to cr9D3. cr9D3
 * picks a collision scale, a default lifespan and a map-link flag per base type, then hands
 * everything to cr. scriptedAttack_Process does one of three things: it sends the mount to a spot
 * near the entity (attack 22), maps the equipped weapon's skill to a pattern index for weapon
 * bursts 1 to 3, or uses the attack number itself as the index. It then spawns that weapon or
 * spell pattern. Calls share the static scratch objects mWorkingWeaponHitData and
 * mWorkingMapPositionTemp, and failures come back as false plus errorString.
 */
using UnityEngine;

public partial class DBProjectileTQ : DBProjectile
{

  //--
	public cProjectileData cr9D3n(cProjectile_GamePrefab prefabIn, int baseTypeIn, bool isRangedAttack, float probabilityIn,
        bool destroyOnEnemyHit = true, bool destroyOnMapObjectHit = true, bool destroyOnTerrainHit = true, float lifespanIn = 1f,
        float speedIn_0IfStatic = 1f, float scaleIn = 1f,
        float scalingOverTimeIn_0IfNone = 0.0f, float rotationOverTimeIn_0IfNone = 0.0f,
        bool parentToSourceEntity = false, float reenableCollisionEveryMS = 0f, bool homingEnabled = false, bool homingFollowDirection = false,
        bool homingAllowHitOtherEntites = false, bool setRotationToDirection = false, string linkedEntityAnimationName = null, cSpineHelper_TrackAnimContainer spine_ExtraAnimation = null,
        cAction actionOnHitEntity = null, bool processImportantMapObjects = false)
    {
        // Forwards the prefab's GameObject and creation audio. cr9D3 has no parameter for idle
        // audio, so that is copied onto the finished record after it returns.
        cProjectileData data = cr9D3(prefabIn.mGameObject, prefabIn.mAudioSFX, baseTypeIn, isRangedAttack, probabilityIn, 
            destroyOnEnemyHit, destroyOnMapObjectHit, destroyOnTerrainHit, lifespanIn, speedIn_0IfStatic, scaleIn, 
            scalingOverTimeIn_0IfNone, rotationOverTimeIn_0IfNone,
            parentToSourceEntity, reenableCollisionEveryMS, homingEnabled, homingFollowDirection,
            homingAllowHitOtherEntites, setRotationToDirection, linkedEntityAnimationName, spine_ExtraAnimation,
            actionOnHitEntity, processImportantMapObjects);
        data.mAudioSFX_Idle = prefabIn.mAudioSFX_Idle;
        return data;
    }
    //---
    public cProjectileData cr9D3(GameObject prefabIn, cAudioClipGroup audioCreate, int baseTypeIn, bool isRangedAttack, float probabilityIn,
        bool destroyOnEnemyHit = true, bool destroyOnMapObjectHit = true, bool destroyOnTerrainHit = true, float lifespanIn = 1f,
	    float speedIn_0IfStatic = 1f, float scaleIn = 1f,
	    float scalingOverTimeIn_0IfNone = 0.0f, float rotationOverTimeIn_0IfNone = 0.0f,
	    bool parentToSourceEntity = false, float reenableCollisionEveryMS = 0f, bool homingEnabled = false, bool homingFollowDirection = false,
        bool homingAllowHitOtherEntites = false, bool setRotationToDirection = false, string linkedEntityAnimationName = null, cSpineHelper_TrackAnimContainer spine_ExtraAnimation = null, 
        cAction actionOnHitEntity = null, bool processImportantMapObjects = false)
    {
        // Defaults for base types with no branch below: full collision scale, the caller's
        // lifespan as given, and the map position linked to the source.
        float collisionScale = 1f;
        bool setLinkMapPositionToSource = true;


        // For types 3, 4, 6 and 7, a negative lifespan means the type default (0.15 for 3 and 7, 4
        // for 4 and 6); zero or more is kept. Example: type 4 with lifespanIn -1 ends with
        // lifespan 4 and collision scale 0.02.
        if (baseTypeIn == 3)
        {
            collisionScale = 0.15f;
            lifespanIn = lifespanIn < 0f ? 0.15f : lifespanIn;
            setLinkMapPositionToSource = false;
        }
        else if (baseTypeIn == 4)
        {
            collisionScale = 0.02f;
            lifespanIn = lifespanIn < 0f ? 4f : lifespanIn;
            setLinkMapPositionToSource = true;
        }
        else if (baseTypeIn == 5)
        {
            collisionScale = 0.05f;
            // Type 5 ignores the caller's lifespan entirely and always uses 1.
            lifespanIn = 1f;
            setLinkMapPositionToSource = false;
        }
        else if (baseTypeIn == 6)
        {
            collisionScale = 0.02f;
            lifespanIn = lifespanIn < 0f ? 4f : lifespanIn;
            setLinkMapPositionToSource = true;
        }
        else if (baseTypeIn == 7)
        {
            collisionScale = 0.15f;
            lifespanIn = lifespanIn < 0f ? 0.15f : lifespanIn;
            setLinkMapPositionToSource = false;
        }
        else if (baseTypeIn == 1)
        {
            // Type 1 only shrinks collision; its lifespan passes through unchanged, negative or
            // not.
            collisionScale = 0.08f;
            setLinkMapPositionToSource = true;
        }

        //---
        cProjectileData data = new cProjectileData();
        // cr fills the fresh record from the arguments plus the collisionScale and
        // setLinkMapPositionToSource chosen above. The creation audio is attached only after it
        // returns.
        cr(ref data, prefabIn, baseTypeIn, isRangedAttack, probabilityIn,
        destroyOnEnemyHit, destroyOnMapObjectHit, destroyOnTerrainHit, lifespanIn, speedIn_0IfStatic, scaleIn,
        scalingOverTimeIn_0IfNone, rotationOverTimeIn_0IfNone, collisionScale,
        parentToSourceEntity, reenableCollisionEveryMS, homingEnabled, homingFollowDirection,
        homingAllowHitOtherEntites, setLinkMapPositionToSource, setRotationToDirection, linkedEntityAnimationName, spine_ExtraAnimation,
        actionOnHitEntity, processImportantMapObjects);
        data.mAudioSFX_Create = audioCreate;
        return data;
    }
    //--
    public static bool scriptedAttack_Process(cEntity e, cPlayerData p, cAbilityData sourceAbiltyIn, int scriptedAttackIn, ref string errorString, float strengthMult_SpellOnly)
    {
        cItemData weapon = null;
        cCombat_WeaponHitData_Sub weaponSub = null;
        cProjectileData projData = null;
        int attackIndexToUse = 0;
        int bulletCount = 1;
        // iterations is the number of waves. scale_effect and scale_collision are multipliers that
        // weapon bursts 2 and 3 raise; spell patterns keep them at 1.
        int iterations = 1;
        float scale_effect = 1f;
        float scale_collision = 1f;

        if(p != null)
        {
            // Loads the entity's current weapon hit data and attack element stats into the shared
            // static scratch record. Its main-weapon part becomes the weaponSub passed to weapon
            // projectiles. This reads e.mPlayerData, so e must carry player data whenever p is
            // non-null.
            mWorkingWeaponHitData.copy(e.mPlayerData.mCurrentWeaponHitData, e.mPlayerData.mElementStats_Attack);
            weaponSub = mWorkingWeaponHitData.mWeapon_Main;
        }
        
        if (scriptedAttackIn == 22)
        {
            // Calling the mount requires its quest to be complete, unless the immortal cheat
            // setting is on.
            if (DBQuestTQ.r_CamelMount.isComplete_CallOnMainNodeOnly() == false && cGameSettings.CHEAT_IMMORTAL == false)
            {
                errorString = cLanguage.MOUNT_CALL_FAILED_NOTUNLOCKEDYET;
                return false;
            }

            cCharacterData d = DBCharacterTQ.rCamel;
            // The call also fails unless the entity is on map index 0 and the mount character has
            // a linked placeholder.
            if (e.mMapPosition.mMapIndex != 0 || d.mLinkedPlaceholder == null)
            {
                errorString = cLanguage.MOUNT_CALL_FAILED_NOTONCORRECTMAP;
                return false;
            }

            //--location
            mWorkingMapPositionTemp.mMapIndex = e.mMapPosition.mMapIndex;
            bool foundNonWall = false;
            // Makes up to six tries at a random point within 1.5 units of the entity on each axis.
            // Each try rejects tiles that are LOS-black, wall or water; the integer cast picks the
            // tile under the point.
            for (int ii = 0; ii < 6; ii++)
            {
                mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 1.5f) * cUtil.randomFloat1orMinus1());
                mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, 1.5f) * cUtil.randomFloat1orMinus1());
                if (cMapManager.getTileSafe_IsLOSBlack_OR_Wall_OR_Water((int)mWorkingMapPositionTemp.mX, (int)mWorkingMapPositionTemp.mY) == false)
                {
                    foundNonWall = true;
                    break;
                }
            }
            if (foundNonWall == false)
            {
                // If all six tries hit blocked tiles, the mount is sent to the entity's own
                // position instead.
                mWorkingMapPositionTemp.set(e.mMapPosition);
            }

            //--trigger sfx
            cAudioSFX.play(cAudioSFXTQ.mAbility_CallMount);
            //--create
            cGameChanger.mount_SendMountTo(d, mWorkingMapPositionTemp);
            // Returns before any projectile work, so attack 22 never spawns projectiles.
            return true;
        }//--end of scripted attack CAMEL.

        if (scriptedAttackIn == 1
            || scriptedAttackIn == 2
            || scriptedAttackIn == 3)
        {
            // Weapon bursts need player data to look up the equipped weapon and the ammo slots.
            if (p == null)
            {
                return false;
            }

            //--get weapon first.
            if (scriptedAttack_Helper_ResolveWeaponItemData(p, ref weapon, ref weaponSub, true, true, false, ref errorString) == false)
            {
                return false;
            }

            //--error check
            if (weapon == null)
            {
                return false;
            }

            //--mirror
            //--resolve which ability to use now.
            cProjectileData_Container ammoToUse = mScriptedAttack_WeaponBurst;
            // Each weapon skill maps to one pattern index from 5 to 14, handled below; any other
            // skill falls back to the long sword pattern 5.
            if (weapon.mSkillData == DBSkillTQ.rLongSwords)
            {
                attackIndexToUse = 5;
            }
            else if (weapon.mSkillData == DBSkillTQ.rGreatSwords)
            {
                attackIndexToUse = 6;
            }
            else if (weapon.mSkillData == DBSkillTQ.rAxes)
            {
                attackIndexToUse = 7;
            }
            else if (weapon.mSkillData == DBSkillTQ.rGreatAxes)
            {
                attackIndexToUse = 8;
            }
            else if (weapon.mSkillData == DBSkillTQ.rPolearms)
            {
                attackIndexToUse = 9;
            }
            else if (weapon.mSkillData == DBSkillTQ.rBlunts)
            {
                attackIndexToUse = 10;
            }
            else if (weapon.mSkillData == DBSkillTQ.rGreatBlunts)
            {
                attackIndexToUse = 11;
            }
            else if (weapon.mSkillData == DBSkillTQ.rDaggers)
            {
                attackIndexToUse = 12;
            }
            else if (weapon.mSkillData == DBSkillTQ.rBows)
            {
                attackIndexToUse = 13;
                // Bows use up one arrow from the ammo slot per burst; an empty slot or a failed
                // removal aborts with an ammo error. The arrow's item data then replaces the
                // weapon for the projectiles, and the arrow projectile container is used.
                cItem equippedArrow = p.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_AMMO_ARROW.mIndexInDatabase].mItem;
                if (equippedArrow == null || e.mInventory.removeQuantity(equippedArrow, 1, true) == false)
                {
                    errorString = cLanguage.PROJECTILE_NO_AMMO_ARROWS;
                    return false;
                }
                weapon = equippedArrow.mItemData;
                ammoToUse = mScriptedAttack_WeaponBurst_Arrow;
            }
            //--new
            else if (weapon.mSkillData == DBSkillTQ.rCrossbows)
            {
                attackIndexToUse = 14;
                // Crossbows follow the same rule with the bolt slot and share the arrow projectile
                // container.
                cItem equippedBolt = p.mEquipSlot[DBEquipSlotTQ.EQUIP_SLOT_AMMO_BOLT.mIndexInDatabase].mItem;
                if (equippedBolt == null || e.mInventory.removeQuantity(equippedBolt, 1, true) == false)
                {
                    errorString = cLanguage.PROJECTILE_NO_AMMO_BOLTS;
                    return false;
                }
                weapon = equippedBolt.mItemData;
                ammoToUse = mScriptedAttack_WeaponBurst_Arrow;
            }
            else
            {
                attackIndexToUse = 5;
            }


            // Burst level picks the container entry and the scales. Level 1 is one wave at 1x;
            // level 2 is two waves with effect 1.4 and collision 1.3; level 3 is three waves with
            // effect 2.1 and collision 1.8. Below, scale_collision is reused as a multiplier on
            // projectile counts.
            switch (scriptedAttackIn)
            {
                case 1: { projData = ammoToUse.resolve(0); iterations = 1; scale_effect = 1f; scale_collision = 1f; break; }
                case 2: { projData = ammoToUse.resolve(1); iterations = 2; scale_effect = 1.4f; scale_collision = 1.3f; break; }
                case 3: { projData = ammoToUse.resolve(2); iterations = 3; scale_effect = 2.1f; scale_collision = 1.8f; break; }
            }
        }//--end of scripted attacks
        else
        {
            // Any other attack number is used directly as the pattern index, so callers can reach
            // 20 and 21 without a weapon lookup. On this path projData, iterations and the scales
            // keep their defaults.
            attackIndexToUse = scriptedAttackIn;
        }

        // Logs the resolved pattern index for every attack that gets this far, spell patterns
        // included.
        cUtil.log("Scripted Ability: Resolved attack = " + attackIndexToUse);

        //--bring weapon type only stuff back here.
        //--
        if (attackIndexToUse == 5) //-- SLIGHTLY ROUND to circle?
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)((float)(8f * scale_collision));
            // Long swords fire a ring of (int)(8 * scale_collision) projectiles: 8, 10 or 14 for
            // bursts 1, 2 and 3, since 10.4 and 14.4 truncate. The helper supplies the start angle
            // and the per-projectile step for that count.
            Vector3 collisionNormal = Vector3.up;
            float currentAngle;
            float deltAngle;
            scriptedAttack_Helper_CalcAngleSpread(bulletCount, ref collisionNormal, out currentAngle, out deltAngle);
            // currentAngle is not reset between waves, so each wave carries on from the angle
            // where the previous one stopped.
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    // Direction is the unit vector at currentAngle in the X/Y plane.
                    collisionNormal.x = Mathf.Cos(currentAngle);
                    collisionNormal.y = Mathf.Sin(currentAngle);
                    // In the spawn call, odd-numbered projectiles get 0.16 more than even ones in
                    // the float after weaponSub, and each wave adds 0.4. Burst 3's last wave
                    // therefore uses 0.8 or 0.96.
                    currentAngle += deltAngle;

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, e.mMapPosition, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, weaponSub, (h%2==0 ? 0f : 0.16f) + (float)ii * 0.4f, null, true, 1f);
                }
            }

            // Each pattern branch returns true once it has spawned its projectiles; spawn results
            // are not checked.
            return true;
        }//--end of long swords.
        //--
        else if (attackIndexToUse == 6)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)((float)(4f * scale_collision));
            // Great swords fire a sparser ring of 4, 5 or 7 projectiles (from 4, 5.2 and 7.2) at
            // double effect scale, with waves 0.3 apart in the timing argument.
            scale_effect *= 2f;
            Vector3 collisionNormal = Vector3.up;
            float currentAngle;
            float deltAngle;
            scriptedAttack_Helper_CalcAngleSpread(bulletCount, ref collisionNormal, out currentAngle, out deltAngle);
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    collisionNormal.x = Mathf.Cos(currentAngle);
                    collisionNormal.y = Mathf.Sin(currentAngle);
                    currentAngle += deltAngle;

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, e.mMapPosition, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, weaponSub, 0f + (float)ii * 0.3f, null, true, 1f);
                }
            }

            return true;
        }//--end of great swords.
        //--
        else if (attackIndexToUse == 7)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(7, 10) * scale_collision);
            // The axe count is random and then scaled, e.g. a draw of 8 at burst 2 gives (int)10.4
            // = 10.
            mWorkingMapPositionTemp.set(e.mMapPosition);

            Vector3 collisionNormal = Vector3.down;
            // One direction serves the whole attack: straight down with an X tilt between -0.3 and
            // 0.3, chosen once before the loops.
            collisionNormal.x = cUtil.randomFloat(0f, 0.6f) - 0.3f;
            float midpointx = cMapPresenter.mTilesOnShowMidpointX;
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    // X spreads over a band midpointx wide, centred on the entity. Y is within one
                    // unit of entity Y minus (mTilesOnShowMidpointY - 1); with a midpoint of 6
                    // that is 4 to 6 units below the entity.
                    mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, midpointx) - midpointx * 0.5f);
                    mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, 2f) - 1 - (cMapPresenter.mTilesOnShowMidpointY - 1));

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, mWorkingMapPositionTemp, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, weaponSub, 0f + (float)ii * 0.2f, null, true, 1f);
                }
            }
            return true;
        }//--end of axes.
        //--
        else if (attackIndexToUse == 8)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(3, 6) * scale_collision);
            // Great axes mirror the axe pattern. They spawn fewer projectiles at double effect
            // scale, placed at +(mTilesOnShowMidpointY - 1) in Y, pointed up, with waves 0.3
            // apart.
            scale_effect *= 2f;
            mWorkingMapPositionTemp.set(e.mMapPosition);

            Vector3 collisionNormal = Vector3.up;
            collisionNormal.x = cUtil.randomFloat(0f, 0.6f) - 0.3f;
            float midpointx = cMapPresenter.mTilesOnShowMidpointX;
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, midpointx) - midpointx * 0.5f);
                    mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, 2f) - 1 + (cMapPresenter.mTilesOnShowMidpointY - 1));

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, mWorkingMapPositionTemp, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, weaponSub, 0f + (float)ii * 0.3f, null, true, 1f);
                }
            }
            return true;
        }//--end of great axes.
        //--
        else if (attackIndexToUse == 9) //--CRAZIEST?!
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(6, 10) * scale_collision);
            // Polearms use the long sword ring with a random count and 1.5x effect. The timing
            // argument grows by 0.08 per projectile and 0.25 per wave, so every projectile in a
            // wave gets a different value.
            scale_effect *= 1.5f;
            
            Vector3 collisionNormal = Vector3.up;
            float currentAngle;
            float deltAngle;
            scriptedAttack_Helper_CalcAngleSpread(bulletCount, ref collisionNormal, out currentAngle, out deltAngle);
          
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    collisionNormal.x = Mathf.Cos(currentAngle);
                    collisionNormal.y = Mathf.Sin(currentAngle);
                    currentAngle += deltAngle;

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, e.mMapPosition, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, weaponSub, (float)h * 0.08f + (float)ii * (0.25f), null, true, 1f);
                }
            }
            return true;
        }//--end of polearms.
        //--
        else if (attackIndexToUse == 10)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(7, 10) * scale_collision);
            // midpoint and the 1.2 after it fill the two arguments after scale_effect, which the
            // ring and axe patterns leave at 1.
            float midpoint = 1.8f;

            mWorkingMapPositionTemp.set(e.mMapPosition);
            Vector3 collisionNormal = Vector3.left;
            float midpointy = cMapPresenter.mTilesOnShowMidpointY * 0.6f;
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    // Sides alternate. Even h start about mTilesOnShowMidpointX - 1 to the +X side
                    // and point left; odd h start on the -X side and point right. Y spreads over
                    // 60% of mTilesOnShowMidpointY, centred on the entity.
                    if (h % 2 == 0)
                    {
                        collisionNormal = Vector3.left;
                        mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 2f) - 1 + (cMapPresenter.mTilesOnShowMidpointX - 1));
                        mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, midpointy) - midpointy * 0.5f);
                    }
                    else
                    {
                        collisionNormal = Vector3.right;
                        mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 2f) - 1 - (cMapPresenter.mTilesOnShowMidpointX - 1));
                        mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, midpointy) - midpointy * 0.5f);
                    }

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, mWorkingMapPositionTemp, collisionNormal, e, null, scale_effect, midpoint, 1.2f, 1f, null, weaponSub, 0f + (float)ii * 0.276f, null, true, 1f);
                }
            }
            return true;
        }//--end of blunts.
        //--
        else if (attackIndexToUse == 11)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(3, 5) * scale_collision);
            scale_effect *= 2.4f;
            float midpoint = 1.8f;

            mWorkingMapPositionTemp.set(e.mMapPosition);
            Vector3 collisionNormal = Vector3.left;
            // Great blunts choose one side per call rather than alternating, so every projectile
            // of every wave enters from that side.
            bool isLeft = cUtil.randomBool();
            if(isLeft == false)
            {
                collisionNormal = Vector3.right;
            }
            collisionNormal.y = cUtil.randomFloat(0f, 0.6f) - 0.3f;
            float midpointy = cMapPresenter.mTilesOnShowMidpointY * 0.6f;

            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    // isLeft true spawns on the +X side with the leftward direction set above;
                    // otherwise projectiles spawn on the -X side pointing right. The timing
                    // argument adds 0.2 per projectile and 0.32 per wave.
                    if (isLeft == true)
                    {
                        mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 2f) - 1 + (cMapPresenter.mTilesOnShowMidpointX - 1));
                        mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, midpointy) - midpointy * 0.5f);
                    }
                    else
                    {
                        collisionNormal = Vector3.right;
                        mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 2f) - 1 - (cMapPresenter.mTilesOnShowMidpointX - 1));
                        mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, midpointy) - midpointy * 0.5f);
                    }

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, mWorkingMapPositionTemp, collisionNormal, e, null, scale_effect, midpoint, 1.4f, 1f, null, weaponSub, (float)h * 0.2f + (float)ii * 0.32f, null, true, 1f);
                }
            }
            return true;
        }//--end of great blunts.
        //--
        else if (attackIndexToUse == 12)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(12, 20) * scale_collision);
            // Daggers fire a dense ring at 0.7x effect. The timing argument is (bulletCount - h) *
            // 0.06, so it falls as h rises: with 15 projectiles the first gets 0.9 and the last
            // 0.06, plus 0.2 per wave.
            scale_effect *= 0.7f;
            float midpoint = 1.7f;

            Vector3 collisionNormal = Vector3.up;
            float currentAngle;
            float deltAngle;
            scriptedAttack_Helper_CalcAngleSpread(bulletCount, ref collisionNormal, out currentAngle, out deltAngle);
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    collisionNormal.x = Mathf.Cos(currentAngle);
                    collisionNormal.y = Mathf.Sin(currentAngle);
                    currentAngle += deltAngle;

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, e.mMapPosition, collisionNormal, e, null, scale_effect, midpoint, 1f, 1f, null, weaponSub, (float)(bulletCount - h) * 0.06f + (float)ii * (0.10f * 2), null, true, 1f);
                }
            }
            return true;
        }//--end of daggers.
        //--
        else if (attackIndexToUse == 13)
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(10, SPELLS_PLAGUE) * scale_collision);
            // Bows add one extra wave, so burst 1 fires two rings and burst 3 fires four. Within a
            // wave the timing argument steps by only 0.02 per projectile.
            float midpoint = 2f;
            scale_effect *= 0.8f;
            iterations++;

            Vector3 collisionNormal = Vector3.up;
            float currentAngle;
            float deltAngle;
            scriptedAttack_Helper_CalcAngleSpread(bulletCount, ref collisionNormal, out currentAngle, out deltAngle);
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    collisionNormal.x = Mathf.Cos(currentAngle);
                    collisionNormal.y = Mathf.Sin(currentAngle);
                    currentAngle += deltAngle;

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, e.mMapPosition, collisionNormal, e, null, scale_effect, midpoint, 1f, 1f, null, weaponSub, (float)h * 0.02f + (float)ii * (0.10f * 2), null, true, 1f);
                }
            }
            return true;
        }//--end of bows.
        //--
        else if (attackIndexToUse == 14) //--CRAZIEST?!
        {
            //--(8/n) = degs per prj.--- n = bullet count /degs.
            bulletCount = (int)(cUtil.randomInt(10, SPELLS_PLAGUE) * scale_collision);
            // Crossbows also get the extra wave but spawn from alternating sides like blunts. Each
            // projectile gets its own random Y tilt, and waves are 0.1 apart.
            float midpoint = 2f;
            scale_effect *= 0.8f;
            iterations++;

            mWorkingMapPositionTemp.set(e.mMapPosition);
            Vector3 collisionNormal = Vector3.left;
            float midpointy = cMapPresenter.mTilesOnShowMidpointY * 0.6f;
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    if (h % 2 == 0)
                    {
                        collisionNormal = Vector3.left;
                        collisionNormal.y = cUtil.randomFloat(0f, 0.6f) - 0.3f;
                        mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 2f) - 1 + (cMapPresenter.mTilesOnShowMidpointX - 1));
                        mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, midpointy) - midpointy * 0.5f);
                    }
                    else
                    {
                        collisionNormal = Vector3.right;
                        collisionNormal.y = cUtil.randomFloat(0f, 0.6f) - 0.3f;
                        mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(0f, 2f) - 1 - (cMapPresenter.mTilesOnShowMidpointX - 1));
                        mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(0f, midpointy) - midpointy * 0.5f);
                    }

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, mWorkingMapPositionTemp, collisionNormal, e, null, scale_effect, midpoint, 1.7f, 1f, null, weaponSub, 0f + (float)ii * 0.1f, null, true, 1f);
                }
            }
            return true;
        }//--end of crossbows.

       else if (attackIndexToUse == 20)
        {
            // In the earthquake spell, tier selects both the projectile data and the size, and it
            // must index mAbility_EarthQuake.mData. Example: tier 1 with multiplier 1.0 gives
            // (int)(3 * 1.1) = 3 rocks per wave over 2 waves.
            int tier = sourceAbiltyIn.mTier;
            float bulletCountMult = cUtil.randomFloat(0.8F , 1.2F);
            projData = mAbility_EarthQuake.mData[tier];

            bulletCount = (int)((tier + 2) * 1.1f * bulletCountMult);
            iterations = (tier + 1);

            //--drop some rocks
            mWorkingMapPositionTemp.set(e.mMapPosition);

            Vector3 collisionNormal = Vector3.zero;

            // The scatter range is 87% of the shown half-extent, capped by the rock count (1 unit
            // per rock in X, 0.6 in Y). So 3 rocks cap the range at 3 in X and 1.8 in Y.
            float maxAbs_x = (cMapPresenter.mTilesOnShowMidpointX) * 0.87f;
            float maxAbs_y = (cMapPresenter.mTilesOnShowMidpointY) * 0.87f;
            maxAbs_x = Mathf.Min(maxAbs_x, (bulletCount * 1f));
            maxAbs_y = Mathf.Min(maxAbs_y, (bulletCount * 0.6f));

            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    // Each offset's size is between 20% and 100% of the range, with a random sign,
                    // so rocks land in a frame around the entity rather than on it.
                    mWorkingMapPositionTemp.mX = e.mMapPosition.mX + (cUtil.randomFloat(maxAbs_x * 0.2f, maxAbs_x) * cUtil.randomFloat1orMinus1());
                    mWorkingMapPositionTemp.mY = e.mMapPosition.mY + (cUtil.randomFloat(maxAbs_y * 0.2f, maxAbs_y) * cUtil.randomFloat1orMinus1());

                    // Rocks over LOS-black or wall tiles are skipped without a replacement, so a
                    // wave can drop fewer than bulletCount; water is not checked here.
                    if (cMapManager.getTileSafe_IsLOSBlack_OR_Wall((int)mWorkingMapPositionTemp.mX, (int)mWorkingMapPositionTemp.mY) == false)
                    {
                        cProjectile data = cProjectile.container_SpawnNew(projData);
                        // When the projectile has a Spine helper, a random stone attachment from
                        // the name table is swapped in before init.
                        if (data.mAnimation_SpineHelper != null)
                        {
                            cUtil.spine_ChangeAttachment(data.mAnimation_SpineHelper.mSkeleton, mAbility_EarthQuake_SpineSkinEfficientSlot_Stone,
                                ref mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names[cUtil.randomInt(mAbility_EarthQuake_SpineSkinEfficientSlot_Stone_Names.Length)]);
                        }
                        // Spell rocks pass no weapon or weapon sub-data and carry
                        // strengthMult_SpellOnly, where the weapon patterns pass 1.
                        data.initFromNewData_(null, mWorkingMapPositionTemp, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, null, (float)ii * 0.3f, null, true, strengthMult_SpellOnly);
                    }
                }
            }
            return true;
        }
        else if (attackIndexToUse == 21)
        {
            int tier = sourceAbiltyIn.mTier;
            float bulletCountMult = cUtil.randomFloat(0.8F, 1.2F);
            projData = mAbility_LightBanish.mData[tier];

            // Tiers 0 to 2 set count and waves (4x1, 5x2, 6x3). Any other tier keeps the defaults
            // of one projectile and one wave, though it still indexes mData above.
            switch (tier)
            {
                case 0: { bulletCount = 4; iterations = 1; break; }
                case 1: { bulletCount = 5; iterations = 2; break; }
                case 2: { bulletCount = 6; iterations = 3; break; }
            }

            mWorkingMapPositionTemp.set(e.mMapPosition);
            Vector3 collisionNormal = Vector3.up;
            float currentAngle;
            float deltAngle;
            scriptedAttack_Helper_CalcAngleSpread(bulletCount, ref collisionNormal, out currentAngle, out deltAngle);
            // Spawns the same ring as the weapon patterns, with waves 0.3 apart, no weapon
            // sub-data and the spell strength multiplier.
            for (int ii = 0; ii < iterations; ii++)
            {
                for (int h = 0; h < bulletCount; h++)
                {
                    collisionNormal.x = Mathf.Cos(currentAngle);
                    collisionNormal.y = Mathf.Sin(currentAngle);
                    currentAngle += deltAngle;

                    //--new.
                    cProjectile.container_SpawnNew(projData).initFromNewData_(weapon, e.mMapPosition, collisionNormal, e, null, scale_effect, 1f, 1f, 1f, null, null, (float)ii * 0.3f, null, true, strengthMult_SpellOnly);
                }
            }
            return true;
        }

        // Reached only for an attack index that no branch handles; it clears errorString and
        // reports failure.
        errorString = "";
        return false;
    }

   
}
