/*
 * Drives the per-frame behaviour of AI-controlled entities and party members, plus a slower pass
 * for characters whose entities are out of scope. processAI_GameSpecific_FIXED_UPDATE picks a
 * branch by party membership or AI type. Most branches repeat one cycle: find a target with
 * aiMacro_FindCombatTarget, recheck it with isCombatTargetValid, then fight through
 * aiMacro_UpdateCombatTarget; with no target they wander, follow a leader or walk a waypoint
 * schedule instead. Movement ends in aiMacro_MoveTowards_ReturnFalseIfEndReached, in automove
 * requests, or in grid paths stepped by aiMacro_PathFinding_Update. The static scratch fields at
 * the bottom are shared by every entity and call, so their values only mean something inside the
 * call that wrote them.
 */
using System;
using UnityEngine;

public class cAIManagerTQ : cAIManager
{
    /// <summary>
    /// Registers this instance as the shared base-class instance, so constructing a second one
    /// replaces the first in cAIManager.mInstance.
    /// </summary>
    public cAIManagerTQ()
    {
        cAIManager.mInstance = this;
    }

    /// <summary>
    /// Switches or clears an entity's target and cancels whatever motion it was pursuing: the
    /// wander point is dropped and both the automove and the grid path are deleted, so the entity
    /// does not keep walking toward a destination chosen for the old target. Clearing to null also
    /// stops the walk animation. Setting a target on a player entity restarts its
    /// time-since-last-hit counter, which aiMacro_UpdateCombatTarget_Player uses to give up after
    /// 4.5 seconds.
    /// </summary>
    public static void setCombatTarget(cEntity e, cEntity combatTarget)
    {
        e.mAI_CombatTarget = combatTarget;
        e.mAI_WanderPosition = null;
        if (combatTarget == null)
        {
            e.animation_SetMoving(0f);
        }
        else if (e.mPlayerData != null)
        {
            e.mPlayerData.mAI_TimeSinceLastHitCombatTarget = 0f;
        }
        e.automove_Delete();
        e.pathFinding_Remove();
    }

    /// <summary>
    /// Decides whether source may fight target. Unusable, self, charmed, pacified and friendly
    /// targets are always rejected. When checkingToFindNewTarget is true, two more filters apply: a
    /// player target with positive stealth is rejected when entity_StealthTest_SourceVsTarget
    /// returns true, and a target standing on a tile that getTileSafe_IsLOSBlack reports is
    /// rejected. A target that is already held is not dropped by either of these two filters.
    /// </summary>
    public static bool isCombatTargetValid(cEntity source, cEntity target, bool checkingToFindNewTarget)
    {
        if (!target.isOK(true))
        {
            return false;
        }
        if (source == target)
        {
            return false;
        }
        // Status flags are indexed by each status's database index, so these checks only apply to
        // targets that carry a status extension.
        if (target.mExtension_Status != null)
        {
            if (target.mExtension_Status.mHasStatus[DBStatusTQ.rCreature_Charm.mIndexInDatabase])
            {
                return false;
            }
            if (target.mExtension_Status.mHasStatus[DBStatusTQ.rCreature_Pacified.mIndexInDatabase])
            {
                return false;
            }
        }
        if (source.isFriendlyWith(target))
        {
            return false;
        }
        if (checkingToFindNewTarget && target.mPlayerData != null && target.mPlayerData.mBuff_StealthValue > 0f && cFormulaManagerTQ.entity_StealthTest_SourceVsTarget(source, target, false))
        {
            return false;
        }
        // The target's map position is cast to whole tiles for the tile lookup; for example,
        // (12.7, 4.2) tests tile (12, 4).
        return !checkingToFindNewTarget || !cMapManager.getTileSafe_IsLOSBlack((int)target.mMapPosition.mX, (int)target.mMapPosition.mY);
    }

    /// <summary>
    /// Runs one fixed-update AI step for e and returns true on every path. Party creatures are
    /// handled first and return early; for everything else aiTypeIn selects a behaviour. The blocks
    /// for 100/101 and for AITYPE_BOSS are separate ifs, so after them control still reaches the
    /// chain that starts at 102 and ends in the final else, which holds the companion,
    /// follow-player and rogue branches.
    /// </summary>
    public override bool processAI_GameSpecific_FIXED_UPDATE(cEntity e, int aiTypeIn)
    {
        // Velocity is cleared at the start of each step unless a leap or an automove is driving
        // the entity. MoveTowards sets it again only when it is called and the target is not yet
        // reached, so an entity that takes no move action this step comes to rest.
        if (!e.mAI_IsLeaping && e.mExtension_Automove == null)
        {
            e.setRigidbyVelocityZero();
        }
        // Creatures that belong to a party ignore aiTypeIn entirely. They stay with their party
        // leader and fight near it, and this branch always ends with return true.
        if (e.mCreaturePartyData != null)
        {
            // The leader is cached in an instance field for this call only; the next entity
            // processed overwrites it.
            this.mWorking_PartyLeader = e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader;
            // A creature outside the camera scope is pulled to the leader's tile and loses its
            // target, so it does not fight off-screen.
            if (!e.mMapPosition.isInCameraScope())
            {
                cGameChanger.teleport_SendEntityTo(e, this.mWorking_PartyLeader.mMapPosition.mX, this.mWorking_PartyLeader.mMapPosition.mY, -1, true);
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else if (e.mAI_CombatTarget == null)
            {
                // The search is centred on the leader, not on the creature. Range 0.5 gives a 3.5
                // by 2.5 tile box around the leader (7 and 5, each times 0.5), and chanceMult 2
                // doubles the per-step search chance.
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 0.5f, 2f, this.mWorking_PartyLeader.mMapPosition))
                {
                    // Follow point = leader position plus this creature's random offset; for
                    // example, a leader at (10, 8) with offsets (-1.2, 0.9) gives (8.8, 8.9). This
                    // reuses the shared static scratch position, so the value is only valid until
                    // the next entity runs.
                    cAIManagerTQ.mWorking_MapPosition_Creature.set(this.mWorking_PartyLeader.mMapPosition.mX + e.mFollowing_MapPosition_OffsetTileX, this.mWorking_PartyLeader.mMapPosition.mY + e.mFollowing_MapPosition_OffsetTileY);
                    // Within 0.2 tiles of the follow point the creature settles. Its motion is
                    // cancelled and the pathfinding retry delay is set back to 2 seconds. On a 500
                    // ms tick it also has a 41% roll to pick a new offset, so idle followers
                    // shuffle around the leader.
                    if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 0.2f, 0.2f))
                    {
                        e.pathFinding_Remove();
                        e.automove_Delete();
                        e.mAI_WanderPosition = null;
                        e.mCreaturePartyData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget = 2f;
                        e.animation_SetMoving(0f);
                        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.41f))
                        {
                            this.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(e);
                        }
                    }
                    else
                    {
                        // An active grid path takes priority over direct movement. The step
                        // returns here, so the speed and stuck-check logic below does not run
                        // while a path is being followed.
                        if (e.mPathFinding_ResolvedPath != null)
                        {
                            cAIManagerTQ.aiMacro_PathFinding_Update(e, e.mPathFinding_ResolvedPath);
                            return true;
                        }
                        e.mAI_WanderPosition = null;
                        // Speed matching works in bands. Within 2.5 tiles of the follow point,
                        // speed is capped at 0.7. Further out, a creature at least as fast as the
                        // leader is slowed to match it. Example with own speed 1.0 and leader 0.9:
                        // at 3 tiles it moves at 0.72, and at 4 tiles at 0.9. A creature slower
                        // than the leader keeps its own speed beyond 2.5 tiles.
                        float moveSpeed = e.getMovementSpeed_NonPlayer(1f);
                        float leaderSpeed = this.mWorking_PartyLeader.getMovementSpeed_Player(1f);
                        if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 2.5f, 2.5f))
                        {
                            if (moveSpeed > 0.7f)
                            {
                                moveSpeed = 0.7f;
                            }
                        }
                        else if (moveSpeed >= leaderSpeed)
                        {
                            if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 3.2f, 3.2f))
                            {
                                moveSpeed = leaderSpeed * 0.8f;
                            }
                            else
                            {
                                moveSpeed = leaderSpeed;
                            }
                        }
                        // The retry delay counts down in scaled game time, so it slows or speeds
                        // up with cGameTimer.mTimerMult_Generic.
                        if (e.mCreaturePartyData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget > 0f)
                        {
                            e.mCreaturePartyData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget -= Time.deltaTime * cGameTimer.mTimerMult_Generic;
                        }
                        // Stuck detection: on a rare gated roll, the creature's position is
                        // compared with the one saved at the previous roll. If it has moved less
                        // than 0.9 tiles since then, a grid path to the leader is requested with
                        // behaviour type 2, which aiMacro_PathFinding_Update cancels once the
                        // creature is near the leader. Otherwise the current position is saved and
                        // the delay is set to 0.5 s, so the next roll compares against that
                        // position.
                        if (e.mCreaturePartyData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget <= 0f && cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_1500ms() && cUtil.randomChance(0.06f))
                        {
                            if (e.mMapPosition.isInRange(e.mPathFinding_LastCheckedTilePosX, e.mPathFinding_LastCheckedTilePosY, 0.9f, 0.9f))
                            {
                                if (cPathFinding_2DTopDown.request(e, this.mWorking_PartyLeader.mMapPosition, 1f, 2))
                                {
                                    return true;
                                }
                                // A failed request resets the saved position to (0, 0), so the
                                // next roll saves a fresh position instead of retrying at once,
                                // unless the creature happens to stand near the map origin.
                                e.mPathFinding_LastCheckedTilePosX = 0f;
                                e.mPathFinding_LastCheckedTilePosY = 0f;
                            }
                            else
                            {
                                e.mPathFinding_LastCheckedTilePosX = e.mMapPosition.mX;
                                e.mPathFinding_LastCheckedTilePosY = e.mMapPosition.mY;
                                e.mCreaturePartyData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget = 0.5f;
                            }
                        }
                        // Direct movement toward the follow point runs on every step that has no
                        // path, including right after a failed path request. Pit checks are
                        // skipped because allowMoveIntoPit is true.
                        cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, cAIManagerTQ.mWorking_MapPosition_Creature, moveSpeed, true, 0f, 0f);
                        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.275f))
                        {
                            this.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(e);
                        }
                    }
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, false);
            }
            return true;
        }
        // AI types 100 and 101 share one behaviour. Pacified entities only wander. Otherwise the
        // entity searches, wanders while no target is found, and fights once it has one. Only 101
        // passes isRanged true to aiMacro_UpdateCombatTarget.
        if (aiTypeIn == 100 || aiTypeIn == 101)
        {
            // This static variant changes the offsets only on a 100 ms tick with a 20% roll, so
            // offsets drift rather than change every step.
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.hasStatus(DBStatusTQ.rCreature_Pacified))
            {
                // A pacified entity neither searches nor fights, and any stored target is left in
                // place while the status lasts.
                cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
            }
            else if (e.mAI_CombatTarget == null)
            {
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 1f, 1f, null))
                {
                    cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, aiTypeIn == 101);
            }
        }
        // Boss behaviour follows the same search, wander and fight cycle as types 100/101.
        if (aiTypeIn == AITYPE_BOSS)
        {
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.hasStatus(DBStatusTQ.rCreature_Pacified))
            {
                cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
            }
            else if (e.mAI_CombatTarget == null)
            {
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 1f, 1f, null))
                {
                    cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                // The boss HP window is notified on every step the boss has a valid target, not
                // only when the target is first acquired.
                cWindow_BossHP.notify_BossActiveAndHasCombatTarget(e);
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, aiTypeIn == 101);
            }
        }
        if (aiTypeIn == 102)
        {
            // Type 102 follows the same cycle but always passes isRanged false, so it uses the
            // wider 4.1 by 3.2 tile in-range box.
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.hasStatus(DBStatusTQ.rCreature_Pacified))
            {
                cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
            }
            else if (e.mAI_CombatTarget == null)
            {
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 1f, 1f, null))
                {
                    cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, false);
            }
        }
        else if (aiTypeIn == AITYPE_NPC_GENERIC)
        {
            // Generic NPCs search in a small box (0.3 gives 2.1 by 1.5 tiles) at a lower chance.
            // They only fall back to routine behaviour when the search fails and no automove is
            // running. A scheduled character follows its schedule, an unscheduled one wanders
            // around its anchored position, and an entity without character data wanders around
            // its own position.
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.mAI_CombatTarget == null)
            {
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 0.3f, 0.5f, null) && e.mExtension_Automove == null)
                {
                    // Precondition: e.mLinkedPlaceholder must be non-null here; only its character
                    // data is optional.
                    if (e.mLinkedPlaceholder.mCharacterData != null)
                    {
                        if (e.mLinkedPlaceholder.mCharacterData.mSchedule != null)
                        {
                            // GetWaypointCurrentlyFollowing(true) supplies the tracker that the
                            // schedule writes into. wanderIfComplete is true, so the NPC wanders
                            // once its current route has finished.
                            cAIManagerTQ.aiMacro_Waypoint_Schedule_Update(e, e.mLinkedPlaceholder.mCharacterData, e.mLinkedPlaceholder.mCharacterData.mSchedule, e.mLinkedPlaceholder.mCharacterData.GetWaypointCurrentlyFollowing(true), true);
                        }
                        else
                        {
                            cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, e.mLinkedPlaceholder.mCharacterData.mMapPosition_WanderAroundThisAnchoredPosition);
                        }
                    }
                    else
                    {
                        cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
                    }
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, false);
            }
        }
        else if (aiTypeIn == AITYPE_NPC_GENERIC_GUARD)
        {
            // Guards search at full range. While idle, they first finish any grid path, then
            // follow a schedule if they have one.
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.mAI_CombatTarget == null)
            {
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 1f, 1f, null) && e.mExtension_Automove == null)
                {
                    if (e.mPathFinding_ResolvedPath != null)
                    {
                        // When the path step reports false, the path is removed here as well, so
                        // the next step falls through to the schedule or to the spawn return.
                        if (!cAIManagerTQ.aiMacro_PathFinding_Update(e, e.mPathFinding_ResolvedPath))
                        {
                            e.pathFinding_Remove();
                        }
                    }
                    else if (e.mLinkedPlaceholder.mCharacterData != null)
                    {
                        if (e.mLinkedPlaceholder.mCharacterData.mSchedule != null)
                        {
                            if (e.mLinkedPlaceholder.mCharacterData.mSchedule != null)
                            {
                                cAIManagerTQ.aiMacro_Waypoint_Schedule_Update(e, e.mLinkedPlaceholder.mCharacterData, e.mLinkedPlaceholder.mCharacterData.mSchedule, e.mLinkedPlaceholder.mCharacterData.GetWaypointCurrentlyFollowing(true), true);
                            }
                        }
                        else
                        {
                            // Without a schedule, or without character data, the guard walks back
                            // at speed 0.6 to the position its placeholder was loaded at from the
                            // map.
                            cAIManagerTQ.aiMacro_NPC_GoBackToSpawnPos(e, e.mLinkedPlaceholder.mMapPosition_FromMapLoad, 0.6f);
                        }
                    }
                    else
                    {
                        cAIManagerTQ.aiMacro_NPC_GoBackToSpawnPos(e, e.mLinkedPlaceholder.mMapPosition_FromMapLoad, 0.6f);
                    }
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, false);
            }
        }
        else if (aiTypeIn == AITYPE_NPC_STANDSTILL_TELEPORTBACK || aiTypeIn == AITYPE_NPC_STANDSTILL_DONTTELEPORTBACK)
        {
            // Standstill NPCs search rarely and in a small box (0.13 gives about 0.9 by 0.65
            // tiles). While idle, they take an override waypoint first, then a schedule, then
            // staying at their new-game default position.
            if (e.mAI_CombatTarget == null)
            {
                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 0.13f, 0.3f, null) && e.mExtension_Automove == null)
                {
                    if (e.mLinkedPlaceholder.mCharacterData != null)
                    {
                        // Each link of the override chain is null-checked. Only a fully populated
                        // override is followed, and following it bypasses the schedule.
                        if (e.mLinkedPlaceholder.mCharacterData.mWaypointCurrentlyFollowing != null && e.mLinkedPlaceholder.mCharacterData.mWaypointCurrentlyFollowing.mCurrent_Override != null && e.mLinkedPlaceholder.mCharacterData.mWaypointCurrentlyFollowing.mCurrent_Override.mWaypointData != null)
                        {
                            cAIManagerTQ.aiMacro_Waypoint_Update(e, e.mLinkedPlaceholder.mCharacterData, e.mLinkedPlaceholder.mCharacterData.mWaypointCurrentlyFollowing, true);
                        }
                        else if (e.mLinkedPlaceholder.mCharacterData.mSchedule != null)
                        {
                            // wanderIfComplete is false, so once its schedule route completes a
                            // standstill NPC stays put instead of wandering.
                            cAIManagerTQ.aiMacro_Waypoint_Schedule_Update(e, e.mLinkedPlaceholder.mCharacterData, e.mLinkedPlaceholder.mCharacterData.mSchedule, e.mLinkedPlaceholder.mCharacterData.GetWaypointCurrentlyFollowing(true), false);
                        }
                        else if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_5000ms() && !e.mMapPosition.isInRangeRadius(e.mLinkedPlaceholder.mCharacterData.mMapPosition_NewGameDefault, 0.5f))
                        {
                            cQuickEffect_TeleportNPC_Appear.request(e.transform.position, e.mSortingGroup.sortingOrder + 1);
                            cGameChanger.teleport_SendEntityTo(e, e.mLinkedPlaceholder.mCharacterData.mMapPosition_NewGameDefault.mX, e.mLinkedPlaceholder.mCharacterData.mMapPosition_NewGameDefault.mY, -1, true);
                            // The teleport may deactivate the entity, so it is checked before its
                            // transform is read for the second effect.
                            if (e == null || !e.mIsActive)
                            {
                                return true;
                            }
                            cQuickEffect_TeleportNPC_Appear.request(e.transform.position, e.mSortingGroup.sortingOrder + 1);
                        }
                        else if (cUtil.randomChance(0.01f))
                        {
                            e.flip_Set(cUtil.randomBool());
                        }
                    }
                    else if (cUtil.randomChance(0.01f))
                    {
                        e.flip_Set(cUtil.randomBool());
                    }
                }
            }
            else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
            {
                cAIManagerTQ.setCombatTarget(e, null);
            }
            else
            {
                cAIManagerTQ.aiMacro_UpdateCombatTarget(e, false);
            }
        }
        else if (aiTypeIn == AITYPE_WILDLIFE_BIRD)
        {
            // Birds in sub-routine 0 wander in a small radius: range 0.2 gives targets within 0.6
            // tiles on each axis. While idle they occasionally gesture or turn. On a 250 ms tick
            // they look for a party player within a 1 by 1 tile box. Sub-routine 1 has no handler
            // in this branch, so once startled the bird is moved only by its automove.
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.mAI_SubRoutine == 0)
            {
                cAIManagerTQ.aiMacro_Wander(e, 0.9f, 0.3f, 0.2f, false, null);
                e.setSortingOrder(0f);
                if (e.mAI_WanderPosition == null && cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_1000ms())
                {
                    // The gesture plays once and idle is queued after it, so the bird goes back to
                    // its idle loop.
                    if (cUtil.randomChance(0.3f))
                    {
                        e.mSpineHelper_Current_Ref.play("gest", false, 0, true, false, true, 1f, false, 1f, false);
                        e.mSpineHelper_Current_Ref.queue("idle", true, 0);
                    }
                    else if (cUtil.randomChance(0.6f))
                    {
                        e.flip_Set(cUtil.randomBool());
                    }
                }
                if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_250ms())
                {
                    cEntity player = cAIManagerTQ.aiMacro_IsNearPlayer(e, 1f, 1f);
                    if (player != null)
                    {
                        // On startle, the flyaway animation loops and the collider is disabled.
                        // The linked placeholder is flagged for deletion when the bird is
                        // deactivated. An automove then pushes the bird along the escape
                        // direction.
                        e.mAI_SubRoutine = 1;
                        e.mSpineHelper_Current_Ref.play("flyaway", true, 0, true, false, true, 1f, false, 1f, false);
                        e.mCollider.enabled = false;
                        e.mDeleteLinkedPlaceholderOnSetActiveFalse = true;
                        e.setSortingLayer(cGameSettings.SORTINGORDER_ID_ENTITY_BIRDFLYINGAWAY);
                        // The direction runs from the player to the bird and is normalised, so the
                        // flight always leads away from the player; a negative x flips the sprite
                        // to face the travel direction.
                        Vector3 direction = (e.transform.position - player.transform.position).normalized;
                        e.automove_Get(true).set(3, direction, 0.4f, 4f, null, true, null);
                        e.flip_Set(direction.x < 0f);
                    }
                }
            }
        }
        else if (aiTypeIn == 401)
        {
            // Type 401 wanders until a party player comes within 1.6 by 1.5 tiles, checked every
            // 250 ms. It then sets that player as its target directly, not through
            // setCombatTarget, so any automove and path are left in place. In sub-routine 1 it
            // trails the player and stops within 1 by 0.96 tiles.
            cAIManagerTQ.aiMacro_RandomiseFollowTargetOffsets(e);
            if (e.mAI_SubRoutine == 0)
            {
                if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_250ms())
                {
                    cEntity player = cAIManagerTQ.aiMacro_IsNearPlayer(e, 1.6f, 1.5f);
                    if (player != null)
                    {
                        e.mAI_SubRoutine = 1;
                        e.mAI_WanderPosition = null;
                        e.mAI_CombatTarget = player;
                    }
                }
                if (e.mAI_CombatTarget == null)
                {
                    cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 1f, false, null);
                }
            }
            else if (e.mAI_SubRoutine == 1)
            {
                // This check uses isOK(true) rather than isCombatTargetValid, so friendliness and
                // statuses do not end the pursuit. A 60% roll on each 1500 ms tick also ends it,
                // which forces a wider wander (range 1.4, about ±4.2 tiles) at speed 0.6.
                if (!e.mAI_CombatTarget.isOK(true) || (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_1500ms() && cUtil.randomChance(0.6f)))
                {
                    e.mAI_CombatTarget = null;
                    e.mAI_WanderPosition = null;
                    e.mAI_SubRoutine = 0;
                    cAIManagerTQ.aiMacro_Wander(e, 1f, 0.6f, 1.4f, true, null);
                    e.mSpineHelper_Current_Ref.play("idle", true, 0, true, false, true, 1f, false, 1f, false);
                }
                else if (e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, 1f, 0.96f))
                {
                    e.animation_SetMoving(0f);
                }
                else
                {
                    cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_CombatTarget.mMapPosition, 1f, true, 0f, 0f);
                }
            }
        }
        else
        {
            // Companion, follow-player and rogue types land here. The first two always return
            // inside their own branch.
            if (aiTypeIn == AITYPE_PLAYERCOMPANION_NORMAL)
            {
                // No companion logic runs while a map or stage change is in progress.
                if (cUtil.isChangingMapOrStage())
                {
                    return true;
                }
                // Only player states 1 and 3 are driven. In state 1 the leader is the first alive
                // player-controlled entity. In state 3 there is no leader, so the companion only
                // fights what is near itself and does nothing while off-screen.
                if (e.mPlayerData.mPlayerState == 1 || e.mPlayerData.mPlayerState == 3)
                {
                    this.mWorking_PartyLeader = ((e.mPlayerData.mPlayerState == 1) ? cGameSaveManager.playerEntity_GetFirstAlivePlayer_MustBeControlledByPlayer(e) : null);
                    if (!e.mMapPosition.isInCameraScope())
                    {
                        if (this.mWorking_PartyLeader != null)
                        {
                            // An off-screen companion that has a leader teleports to the leader's
                            // tile, shows the appear effect there and loses its target.
                            cGameChanger.teleport_SendEntityTo(e, this.mWorking_PartyLeader.mMapPosition.mX, this.mWorking_PartyLeader.mMapPosition.mY, -1, true);
                            cQuickEffect_TeleportNPC_Appear.request(e.transform.position, e.mSortingGroup.sortingOrder + 1);
                            cAIManagerTQ.setCombatTarget(e, null);
                        }
                        else
                        {
                            if (e.mAI_CombatTarget != null)
                            {
                                cAIManagerTQ.setCombatTarget(e, null);
                            }
                            return true;
                        }
                    }
                    else
                    {
                        // Each step, a companion that is neither attacking nor leaping tries a
                        // spell first. A recovery item is attempted only when that spell attempt
                        // returned false and HP is below 70%. For example, 55 of 100 HP (0.55)
                        // qualifies, while 80 of 100 does not.
                        if (!e.mAI_IsAttacking && !e.mAI_IsLeaping && !cAIManagerTQ.aiMacro_AttemptSpell_Player(e) && e.mStatHP_ / e.mStatTHP < 0.7f)
                        {
                            cAIManagerTQ.aiMacro_UseRecoveryItem_Player(e);
                        }
                        if (e.mAI_CombatTarget == null)
                        {
                            if (this.mWorking_PartyLeader != null)
                            {
                                // The search is centred on the leader (3.5 by 2.5 tiles) at
                                // doubled chance. When nothing is found, the companion follows its
                                // offset point.
                                if (!cAIManagerTQ.aiMacro_FindCombatTarget(e, 0.5f, 2f, this.mWorking_PartyLeader.mMapPosition) && this.mWorking_PartyLeader != null)
                                {
                                    // Sprint state is copied from the leader on every following
                                    // step, so the companion sprints exactly when the leader does.
                                    e.mPlayerData.sprint_SetActive_DontUseThisForRequests(this.mWorking_PartyLeader.mPlayerData.mSprint_Active);
                                    cAIManagerTQ.mWorking_MapPosition_Creature.set(this.mWorking_PartyLeader.mMapPosition.mX + e.mFollowing_MapPosition_OffsetTileX, this.mWorking_PartyLeader.mMapPosition.mY + e.mFollowing_MapPosition_OffsetTileY);
                                    if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 0.2f, 0.2f))
                                    {
                                        e.pathFinding_Remove();
                                        e.automove_Delete();
                                        e.mAI_WanderPosition = null;
                                        // The companion's pathfinding retry delay is stored on its
                                        // player data rather than on party-creature data.
                                        e.mPlayerData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget = 2f;
                                        e.animation_SetMoving(0f);
                                        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.41f))
                                        {
                                            this.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(e);
                                        }
                                    }
                                    else
                                    {
                                        if (e.mPathFinding_ResolvedPath != null)
                                        {
                                            cAIManagerTQ.aiMacro_PathFinding_Update(e, e.mPathFinding_ResolvedPath);
                                            return true;
                                        }
                                        e.mAI_WanderPosition = null;
                                        // This uses the same follow and speed matching as party
                                        // creatures, but with player movement speed and tighter
                                        // bands. Speed is capped at 0.7 within 1.8 tiles. Between
                                        // 1.8 and 3.5 tiles, a companion at least as fast as the
                                        // leader drops to 80% of the leader's speed (leader 1.0
                                        // gives 0.8). Beyond 3.5 tiles it matches the leader.
                                        float moveSpeed = e.getMovementSpeed_Player(1f);
                                        float leaderSpeed = this.mWorking_PartyLeader.getMovementSpeed_Player(1f);
                                        if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 1.8f, 1.8f))
                                        {
                                            if (moveSpeed > 0.7f)
                                            {
                                                moveSpeed = 0.7f;
                                            }
                                        }
                                        else if (moveSpeed >= leaderSpeed)
                                        {
                                            if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 3.5f, 3.5f))
                                            {
                                                moveSpeed = leaderSpeed * 0.8f;
                                            }
                                            else
                                            {
                                                moveSpeed = leaderSpeed;
                                            }
                                        }
                                        if (e.mPlayerData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget > 0f)
                                        {
                                            e.mPlayerData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget -= Time.deltaTime * cGameTimer.mTimerMult_Generic;
                                        }
                                        if (e.mPlayerData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget <= 0f && cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_1500ms() && cUtil.randomChance(0.06f))
                                        {
                                            if (e.mMapPosition.isInRange(e.mPathFinding_LastCheckedTilePosX, e.mPathFinding_LastCheckedTilePosY, 0.9f, 0.9f))
                                            {
                                                if (cPathFinding_2DTopDown.request(e, this.mWorking_PartyLeader.mMapPosition, 1f, 2))
                                                {
                                                    return true;
                                                }
                                                e.mPathFinding_LastCheckedTilePosX = 0f;
                                                e.mPathFinding_LastCheckedTilePosY = 0f;
                                            }
                                            else
                                            {
                                                e.mPathFinding_LastCheckedTilePosX = e.mMapPosition.mX;
                                                e.mPathFinding_LastCheckedTilePosY = e.mMapPosition.mY;
                                                e.mPlayerData.mAIExtra_IDLING_TimeBeforeTryingPathfindingToTarget = 0.5f;
                                            }
                                        }
                                        cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, cAIManagerTQ.mWorking_MapPosition_Creature, moveSpeed, true, 0f, 0f);
                                        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.275f))
                                        {
                                            this.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(e);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without a leader, the companion searches around itself in a 1.4
                                // by 1 tile box and takes no movement action this step.
                                cAIManagerTQ.aiMacro_FindCombatTarget(e, 0.2f, 1f, null);
                            }
                        }
                        else if (!cAIManagerTQ.isCombatTargetValid(e, e.mAI_CombatTarget, false))
                        {
                            cAIManagerTQ.setCombatTarget(e, null);
                        }
                        else
                        {
                            // Companions fight through the player-specific routine, which shoots
                            // through the combat manager instead of resolving NPC attack data.
                            cAIManagerTQ.aiMacro_UpdateCombatTarget_Player(e);
                        }
                    }
                }
                return true;
            }
            // Follow-player NPCs use the first alive player-controlled entity as leader and
            // teleport to it when off-screen. They never search for targets. Their follow logic
            // mirrors the companion's but never requests new paths; it only continues an existing
            // one.
            if (aiTypeIn == AITYPE_NPC_FOLLOWPLAYERALWAYS)
            {
                if (cUtil.isChangingMapOrStage())
                {
                    return true;
                }
                this.mWorking_PartyLeader = cGameSaveManager.playerEntity_GetFirstAlivePlayer_MustBeControlledByPlayer(e);
                if (!e.mMapPosition.isInCameraScope())
                {
                    if (this.mWorking_PartyLeader != null)
                    {
                        cGameChanger.teleport_SendEntityTo(e, this.mWorking_PartyLeader.mMapPosition.mX, this.mWorking_PartyLeader.mMapPosition.mY, -1, true);
                        cQuickEffect_TeleportNPC_Appear.request(e.transform.position, e.mSortingGroup.sortingOrder + 1);
                        cAIManagerTQ.setCombatTarget(e, null);
                    }
                    else
                    {
                        if (e.mAI_CombatTarget != null)
                        {
                            cAIManagerTQ.setCombatTarget(e, null);
                        }
                        return true;
                    }
                }
                else if (this.mWorking_PartyLeader != null)
                {
                    // The follow point is recomputed from the leader on every step this branch
                    // runs.
                    cAIManagerTQ.mWorking_MapPosition_Creature.set(this.mWorking_PartyLeader.mMapPosition.mX + e.mFollowing_MapPosition_OffsetTileX, this.mWorking_PartyLeader.mMapPosition.mY + e.mFollowing_MapPosition_OffsetTileY);
                    if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 0.2f, 0.2f))
                    {
                        e.pathFinding_Remove();
                        e.automove_Delete();
                        e.mAI_WanderPosition = null;
                        e.animation_SetMoving(0f);
                        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.41f))
                        {
                            this.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(e);
                        }
                    }
                    else
                    {
                        if (e.mPathFinding_ResolvedPath != null)
                        {
                            cAIManagerTQ.aiMacro_PathFinding_Update(e, e.mPathFinding_ResolvedPath);
                            return true;
                        }
                        e.mAI_WanderPosition = null;
                        float moveSpeed = e.getMovementSpeed_NonPlayer(1f);
                        float leaderSpeed = this.mWorking_PartyLeader.getMovementSpeed_Player(1f);
                        if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 1.8f, 1.8f))
                        {
                            if (moveSpeed > 0.7f)
                            {
                                moveSpeed = 0.7f;
                            }
                        }
                        else if (moveSpeed >= leaderSpeed)
                        {
                            if (cAIManagerTQ.mWorking_MapPosition_Creature.isInRange(e.mMapPosition, 3.5f, 3.5f))
                            {
                                moveSpeed = leaderSpeed * 0.8f;
                            }
                            else
                            {
                                moveSpeed = leaderSpeed;
                            }
                        }
                        cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, cAIManagerTQ.mWorking_MapPosition_Creature, moveSpeed, true, 0f, 0f);
                        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() && cUtil.randomChance(0.275f))
                        {
                            this.aiMacro_RandomiseFollowTargetOffsets_instance_NOW(e);
                        }
                    }
                }
                return true;
            }
            // Rogue NPCs only turn to a random side, on a 1% roll per step.
            if (aiTypeIn == AITYPE_NPC_ROGUE && cUtil.randomChance(0.01f))
            {
                e.flip_Set(cUtil.randomBool());
            }
        }
        return true;
    }

    /// <summary>
    /// Handles a character whose entity is out of scope, and only when it is on the current map. A
    /// standstill-teleport-back character has a 5% roll per call to snap home if it is more than
    /// 0.5 tiles away. In roguelike mode nothing else runs. Characters more than 100 tiles from the
    /// camera on either axis are skipped unless they always follow the player.
    /// </summary>
    public static void processAI_CharacterNotInScope_Every1000ms(cCharacterData c)
    {
        if (c.mMapPosition_Current_.mMapIndex != cMapManager.mCurrentMapIndex)
        {
            return;
        }
        // When the 5% roll fails, the character does not return here and continues to the checks
        // below.
        if (c.mResolvedAIType == AITYPE_NPC_STANDSTILL_TELEPORTBACK && cUtil.randomChance(0.05f))
        {
            if (!c.mMapPosition_Current_.isInRangeRadius(c.mMapPosition_NewGameDefault, 0.5f))
            {
                cGameChanger.teleport_SendOutOfScopeCharacterTo(c, c.mMapPosition_NewGameDefault.mX, c.mMapPosition_NewGameDefault.mY, -100);
            }
            return;
        }
        if (cGameSettings.MODE_ROGUELIKE)
        {
            return;
        }
        // The distance gate is measured in tiles per axis. For example, a character at x 250 with
        // the camera at x 120 (130 apart) is skipped.
        if (c.mResolvedAIType != AITYPE_NPC_FOLLOWPLAYERALWAYS && (Mathf.Abs(c.mMapPosition_Current_.mX - cCamera.mMapPosition.mX) > 100f || Mathf.Abs(c.mMapPosition_Current_.mY - cCamera.mMapPosition.mY) > 100f))
        {
            return;
        }
        if (c.mResolvedAIType == AITYPE_NPC_GENERIC_GUARD)
        {
            cAIManagerTQ.aiMacro_NPC_GoBackToSpawnPos_CharacterNotInScope(c, c.mLinkedPlaceholder);
            return;
        }
        // Follow-player characters are teleported to the first alive player-controlled entity,
        // with the appear effect drawn at that player. When no such player exists, nothing
        // happens.
        if (c.mResolvedAIType == AITYPE_NPC_FOLLOWPLAYERALWAYS)
        {
            cEntity player = cGameSaveManager.playerEntity_GetFirstAlivePlayer_MustBeControlledByPlayer(null);
            if (player != null)
            {
                cGameChanger.teleport_SendOutOfScopeCharacterTo(c, player.mMapPosition.mX, player.mMapPosition.mY, player.mMapPosition.mMapIndex);
                cQuickEffect_TeleportNPC_Appear.request(player.transform.position, player.mSortingGroup.sortingOrder + 1);
                return;
            }
        }
        else
        {
            // All remaining characters, including those without a schedule, go to the out-of-scope
            // schedule update, which returns at once when the schedule or tracker is null.
            cAIManagerTQ.aiMacro_Waypoint_Schedule_Update_CharacterNotInScope_Every1000ms(c, c.mSchedule, c.GetWaypointCurrentlyFollowing(true));
        }
    }

    /// <summary>
    /// Occasionally re-rolls the entity's follow offsets. The X magnitude is drawn from 0.9 to 1.7
    /// tiles and the Y magnitude from 0.6 to 1.6, each with a random sign, then shrunk by 0.7 while
    /// the entity has a target. Example: a draw of 1.2 with sign -1 gives X = -1.2, or -0.84 with a
    /// target. The same offsets also displace the approach point around a combat target.
    /// </summary>
    public static void aiMacro_RandomiseFollowTargetOffsets(cEntity e)
    {
        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_100ms() && cUtil.randomChance(0.2f))
        {
            if (e.mAI_CombatTarget != null)
            {
                e.mFollowing_MapPosition_OffsetTileX = cUtil.randomFloat(0.9f, 1.7f) * cUtil.randomFloat1orMinus1() * 0.7f;
                e.mFollowing_MapPosition_OffsetTileY = cUtil.randomFloat(0.6f, 1.6f) * cUtil.randomFloat1orMinus1() * 0.7f;
                return;
            }
            e.mFollowing_MapPosition_OffsetTileX = cUtil.randomFloat(0.9f, 1.7f) * cUtil.randomFloat1orMinus1();
            e.mFollowing_MapPosition_OffsetTileY = cUtil.randomFloat(0.6f, 1.6f) * cUtil.randomFloat1orMinus1();
        }
    }

    /// <summary>
    /// Uses the same ranges and target shrink as the static version but applies them immediately.
    /// The follower branches call it on their own timed rolls.
    /// </summary>
    public override void aiMacro_RandomiseFollowTargetOffsets_instance_NOW(cEntity e)
    {
        if (e.mAI_CombatTarget != null)
        {
            e.mFollowing_MapPosition_OffsetTileX = cUtil.randomFloat(0.9f, 1.7f) * cUtil.randomFloat1orMinus1() * 0.7f;
            e.mFollowing_MapPosition_OffsetTileY = cUtil.randomFloat(0.6f, 1.6f) * cUtil.randomFloat1orMinus1() * 0.7f;
            return;
        }
        e.mFollowing_MapPosition_OffsetTileX = cUtil.randomFloat(0.9f, 1.7f) * cUtil.randomFloat1orMinus1();
        e.mFollowing_MapPosition_OffsetTileY = cUtil.randomFloat(0.6f, 1.6f) * cUtil.randomFloat1orMinus1();
    }

    /// <summary>
    /// Starts a leap attack when the entity can leap, is free and off cooldown, and passes a
    /// per-step roll of deltaTime × chanceIn × leaping multiplier × 0.5. For example, deltaTime
    /// 0.02, chanceIn 6.4 and multiplier 1 give 0.064 per step. Returns true only when the leap
    /// begins, so callers skip their own attack logic for that step.
    /// </summary>
    public static bool aiMacro_AttemptLeap(cEntity e, bool asRandomDir = false, float chanceIn = 1.2f)
    {
        if (e.mEntityData.mLeapingChanceMult <= 0f || e.mAI_IsAttacking || e.mAI_IsLeaping || !e.combat_Cooldown_CanAttack())
        {
            return false;
        }
        if (!cUtil.randomChance(Time.deltaTime * chanceIn * e.mEntityData.mLeapingChanceMult * 0.5f))
        {
            return false;
        }
        Vector2 direction = Vector2.zero;
        // The random direction draws each axis uniformly from -1 to 1 and normalises it. Otherwise
        // the leap aims at the combat target, which must be set.
        if (asRandomDir)
        {
            direction.x = cUtil.randomFloat(0f, 2f) - 1f;
            direction.y = cUtil.randomFloat(0f, 2f) - 1f;
            direction.Normalize();
        }
        else
        {
            direction = (e.mAI_CombatTarget.transform.position - e.transform.position).normalized;
        }
        // The shared default leap projectile becomes the attack data. Both the attacking and
        // leaping flags are set, so every attempt and request method in this class refuses to
        // start another action until they are cleared.
        cAIManagerTQ.mWorkingProjectileData = DBProjectile.mDefaultProjectileData_EnemyLeap;
        e.mAI_AttackCurrentData = cAIManagerTQ.mWorkingProjectileData;
        e.mAI_AttackDirection = direction;
        e.mAI_IsAttacking = true;
        e.mAI_IsLeaping = true;
        // The animation's length drives the rest of the leap: the automove dash lasts 95% of it,
        // and processAI_HitFromAnimation is called right away with 70% of it as the projectile
        // duration override. For example, a 1.0 s animation gives a 0.95 s dash and an override of
        // 0.7.
        float animDuration = e.mSpineHelper_Current_Ref.play(cAIManagerTQ.mWorkingProjectileData.mAppearance_LinkedEntityAnimationName, false, 0, false, false, true, cUtil.randomFloat(0.9f, 1.1f), true, 0.1f, false);
        e.automove_Get(true).set(1, direction, cGameSettings.COMBAT_ENEMYLEAP_MOVEMENTSPEEDMULT, animDuration * 0.95f, null, true, null);
        cAIManagerTQ.processAI_HitFromAnimation(e, animDuration * 0.7f);
        cAudioSFX.playFromDistance(cAudioSFXTQ.sEntity_Leap, e.mMapPosition, 1f);
        return true;
    }

    /// <summary>
    /// Casts the entity's scripted spell toward its target after a per-step roll of deltaTime ×
    /// cast chance × chanceMultIn. In hard mode, entities that are neither players nor party
    /// creatures get 1.8 times that chance. Standing on an LOS-black or wall tile blocks casting.
    /// Returns true once the roll and tile checks pass, whether or not the scripted attack ran, so
    /// callers skip leaping and attacking for that step.
    /// </summary>
    public static bool aiMacro_AttemptSpell(cEntity e, float chanceMultIn = 1f)
    {
        if (e.mEntityData.mSpells_ChanceToCast <= 0f || e.mAI_IsAttacking || e.mAI_IsLeaping || !e.combat_Cooldown_CanAttack_SpellOnly())
        {
            return false;
        }
        if (e.mPlayerData == null && e.mCreaturePartyData == null && cGameSettings.MODE_HARDMODE)
        {
            chanceMultIn *= 1.8f;
        }
        if (!cUtil.randomChance(Time.deltaTime * e.mEntityData.mSpells_ChanceToCast * chanceMultIn))
        {
            return false;
        }
        if (cMapManager.getTileSafe_IsLOSBlack_OR_Wall((int)e.mMapPosition.mX, (int)e.mMapPosition.mY))
        {
            return false;
        }
        Vector2 direction = (e.mAI_CombatTarget.transform.position - e.transform.position).normalized;
        e.mAI_AttackCurrentData = cAIManagerTQ.mWorkingProjectileData;
        e.mAI_AttackDirection = direction;
        // Only a processed scripted attack plays the cast animation and resets the cooldown with
        // factor 1.
        if (DBProjectileTQ.scriptedAttack_Process_NPC(e, e.mEntityData, e.mEntityData.mSpells_ScriptedAttackIndex, direction))
        {
            e.animation_NPC_PlayAbilityCast_DontDoIfAlreadyAttackingOrLeaping(true);
            e.combat_Cooldown_Reset(1f);
        }
        return true;
    }

    /// <summary>
    /// Chooses and uses an ability for an AI-driven player entity after a roll of deltaTime × 1.6
    /// and a tile check. Later choices can replace earlier ones. First comes a healing spell when
    /// own HP is below 70%, picked with probability 1 minus the HP fraction (40% HP gives 60%).
    /// Then comes the creature list, then the generic list when there is a target. Returns true
    /// after the gates even when no ability is found.
    /// </summary>
    public static bool aiMacro_AttemptSpell_Player(cEntity e)
    {
        if (e.mAI_IsAttacking || e.mAI_IsLeaping)
        {
            return false;
        }
        if (!cUtil.randomChance(Time.deltaTime * 1.6f))
        {
            return false;
        }
        if (cMapManager.getTileSafe_IsLOSBlack_OR_Wall((int)e.mMapPosition.mX, (int)e.mMapPosition.mY))
        {
            return false;
        }
        e.mAI_AttackCurrentData = cAIManagerTQ.mWorkingProjectileData;
        cAbilityData ability = null;
        if (ability == null && DBAbility.mUseableSpellsForPlayerAI_Healing != null && e.mStatHP_ / e.mStatTHP < 0.7f && cUtil.randomChance(1f - Mathf.Abs(e.mStatHP_ / e.mStatTHP)))
        {
            ability = DBAbility.getRandomAbility(e.mPlayerData, DBAbility.mUseableSpellsForPlayerAI_Healing);
        }
        // Scans every saved player that is in state 1, alive and below 70% HP; any such player
        // makes the creature list the current pick.
        if (DBAbility.mUseableSpellsForPlayerAI_Creature != null)
        {
            for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
            {
                if (cGameSaveManager.mPlayerEntitiesInGameSave[i] != null && cGameSaveManager.mPlayerEntitiesInGameSave[i].mPlayerData.mPlayerState == 1 && !cGameSaveManager.mPlayerEntitiesInGameSave[i].mIsDead && cGameSaveManager.mPlayerEntitiesInGameSave[i].mStatHP_ / cGameSaveManager.mPlayerEntitiesInGameSave[i].mStatTHP < 0.7f)
                {
                    ability = DBAbility.getRandomAbility(e.mPlayerData, DBAbility.mUseableSpellsForPlayerAI_Creature);
                }
            }
        }
        // A 2% roll can replace an earlier pick with one from the creature list when the entity
        // owns party creatures. A 30% roll can then replace it from the generic list when there is
        // a target.
        if (ability == null || cUtil.randomChance(0.02f))
        {
            if (e.mPlayerData.mCreatureParty_EntityList_Total > 0 && DBAbility.mUseableSpellsForPlayerAI_Creature != null)
            {
                ability = DBAbility.getRandomAbility(e.mPlayerData, DBAbility.mUseableSpellsForPlayerAI_Creature);
            }
        }
        if (ability == null || cUtil.randomChance(0.3f))
        {
            if (e.mAI_CombatTarget != null && DBAbility.mUseableSpellsForPlayerAI_Generic != null)
            {
                ability = DBAbility.getRandomAbility(e.mPlayerData, DBAbility.mUseableSpellsForPlayerAI_Generic);
            }
        }
        if (ability != null)
        {
            cGameChanger.ability_ProcessUse(ability, e, cUtil.randomChance(0.5f));
        }
        return true;
    }

    /// <summary>
    /// After a per-step roll of deltaTime × 0.9, looks for a potion in the entity's inventory
    /// first, then for food. When both food lists exist, one of them is chosen at random. Returns
    /// true after the roll whether or not an item was used.
    /// </summary>
    public static bool aiMacro_UseRecoveryItem_Player(cEntity e)
    {
        if (e.mAI_IsAttacking || e.mAI_IsLeaping)
        {
            return false;
        }
        if (!cUtil.randomChance(Time.deltaTime * 0.9f))
        {
            return false;
        }
        cItemData item = null;
        if (DBItem.mItemArray_RecoveryItems_Potions != null)
        {
            item = DBItem.getRandomItem_CheckInv_Max10Attempts(e.mInventory, DBItem.mItemArray_RecoveryItems_Potions);
        }
        if (item == null)
        {
            if (DBItem.mItemArray_RecoveryItems_Food != null && DBItem.mItemArray_RecoveryItems_Food_Extra != null)
            {
                item = DBItem.getRandomItem_CheckInv_Max10Attempts(e.mInventory, cUtil.randomBool() ? DBItem.mItemArray_RecoveryItems_Food : DBItem.mItemArray_RecoveryItems_Food_Extra);
            }
            else if (DBItem.mItemArray_RecoveryItems_Food != null)
            {
                item = DBItem.getRandomItem_CheckInv_Max10Attempts(e.mInventory, DBItem.mItemArray_RecoveryItems_Food);
            }
            else if (DBItem.mItemArray_RecoveryItems_Food_Extra != null)
            {
                item = DBItem.getRandomItem_CheckInv_Max10Attempts(e.mInventory, DBItem.mItemArray_RecoveryItems_Food_Extra);
            }
        }
        if (item != null)
        {
            cGameChanger.item_RequestUseItem(item, e, cUtil.randomBool());
        }
        return true;
    }

    /// <summary>
    /// Aims at targetIn and, when the combat data resolves a projectile into the shared scratch,
    /// marks the entity as attacking and starts the attack animation at 0.9 to 1.1 speed. The
    /// cooldown resets to 5 × 0.9..1.1 (4.5 to 5.5) even when nothing resolved, so a failed resolve
    /// still waits a full cooldown.
    /// </summary>
    public static void aiMacro_RequestAttack_Melee(cEntity e, cEntity targetIn)
    {
        if (e.mAI_IsAttacking || e.mAI_IsLeaping || !e.combat_Cooldown_CanAttack())
        {
            return;
        }
        e.mAI_AttackDirection = (targetIn.transform.position - e.transform.position).normalized;
        // resolve writes through ref into the shared scratch. Its third argument is false for
        // melee and true for ranged.
        if (e.mEntityData.mCombatData.resolve(ref cAIManagerTQ.mWorkingProjectileData, true, false, null))
        {
            e.mAI_IsAttacking = true;
            e.mAI_AttackCurrentData = cAIManagerTQ.mWorkingProjectileData;
            e.mSpineHelper_Current_Ref.play(cAIManagerTQ.mWorkingProjectileData.mAppearance_LinkedEntityAnimationName, false, 0, false, false, true, cUtil.randomFloat(0.9f, 1.1f), true, 0.1f, false);
        }
        e.combat_Cooldown_Reset(5f * cUtil.randomFloat(0.9f, 1.1f));
    }

    /// <summary>
    /// The per-call chance is extraChanceMultIn × 0.015 × projectile multiplier. For example, 0.25
    /// × 0.015 × 1 = 0.00375 while standing in range, and 0.015 while approaching.
    /// </summary>
    public static void aiMacro_RequestAttack_Ranged(cEntity e, cEntity targetIn, float extraChanceMultIn = 1f)
    {
        if (e.mAI_IsAttacking || !e.combat_Cooldown_CanAttack() || !cUtil.randomChance(extraChanceMultIn * 0.015f * e.mEntityData.mProjectileChanceMult))
        {
            return;
        }
        e.mAI_AttackDirection = (targetIn.transform.position - e.transform.position).normalized;
        if (e.mEntityData.mCombatData.resolve(ref cAIManagerTQ.mWorkingProjectileData, true, true, null))
        {
            e.mAI_IsAttacking = true;
            e.mAI_AttackCurrentData = cAIManagerTQ.mWorkingProjectileData;
            e.mSpineHelper_Current_Ref.play(cAIManagerTQ.mWorkingProjectileData.mAppearance_LinkedEntityAnimationName, false, 0, false, false, true, cUtil.randomFloat(0.9f, 1.1f), true, 0.1f, false);
        }
        e.combat_Cooldown_Reset(5f * cUtil.randomFloat(0.9f, 1.1f));
    }

    /// <summary>
    /// Spawns the current attack's projectile in the stored attack direction. Inactive or unusable
    /// entities, and entities with no attack data, are skipped. A positive durationOverrideIn is
    /// passed as a ratio to the projectile lifespan, so 0.7 s over a 0.5 s lifespan gives 1.4;
    /// otherwise the ratio is 1.
    /// </summary>
    public static void processAI_HitFromAnimation(cEntity e, float durationOverrideIn = -1f)
    {
        if (e == null || !e.mIsActive || !e.isOK(true) || e.mAI_AttackCurrentData == null)
        {
            return;
        }
        cCombatManager.enemy_RequestProjectile_(e, e.mAI_AttackCurrentData, null, (Vector2)e.mAI_AttackDirection, 1f, (durationOverrideIn > 0f) ? (durationOverrideIn / e.mAI_AttackCurrentData.mBehaviour_Lifespan) : 1f, 1f, false);
    }

    /// <summary>
    /// Steps e along a resolved grid path and reports whether it is still on it. On a 100 ms tick,
    /// a type 0 path is dropped when there is no target, the target is within 1.5 tiles, or the
    /// target has moved more than 1.5 tiles from the path's end. A type 2 path is dropped when a
    /// party creature is near its leader or the leader has left the path's end. While an automove
    /// runs, it returns false without touching the path.
    /// </summary>
    public static bool aiMacro_PathFinding_Update(cEntity e, cPathFinding_2DTopDown_ResolvedPath p)
    {
        if (e == null || p == null)
        {
            return false;
        }
        if (p.mBehaviourType == 0)
        {
            if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_100ms() && (e.mAI_CombatTarget == null || e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, 1.5f, 1.5f) || !e.mAI_CombatTarget.mMapPosition.isInRange(p.getFinalTargetPos(), 1.5f, 1.5f)))
            {
                e.pathFinding_Remove();
                return false;
            }
        }
        else if (p.mBehaviourType == 2 && e.mCreaturePartyData != null && e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader != null && cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_100ms() && (e.mMapPosition.isInRange(e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mMapPosition, 1.5f, 1.5f) || !e.mCreaturePartyData.mCreatureParty_BelongToPartyLeader.mMapPosition.isInRange(p.getFinalTargetPos(), 1.5f, 1.5f)))
        {
            e.pathFinding_Remove();
            return false;
        }
        if (e.mExtension_Automove != null)
        {
            return false;
        }
        // No current node means the path is exhausted, so it is removed and true is returned.
        if (!p.getCurrentTargetPos(ref cAIManagerTQ.mWorking_ResolvedTargetPos))
        {
            e.pathFinding_Remove();
            return true;
        }
        e.mAI_WanderPosition = null;
        // Arrival is judged by world distance, within 1.13 × ENTITY_AUTOMOVE_DISTANCECHECK. On
        // arrival, the next node gets an automove; with no next node the path ends and the
        // entity's facing is reset.
        if ((cAIManagerTQ.mWorking_ResolvedTargetPos - e.transform.position).magnitude <= cGameSettings.ENTITY_AUTOMOVE_DISTANCECHECK * 1.13f)
        {
            if (p.bumpToNextNode(ref cAIManagerTQ.mWorking_ResolvedTargetPos))
            {
                e.automove_Get(true).set(0, cAIManagerTQ.mWorking_ResolvedTargetPos, p.mMovementSpeedMult, 1.5f, null, true, null);
            }
            else
            {
                e.pathFinding_Remove();
                e.flip_RotateY(0f);
            }
        }
        else
        {
            // Each call that finds the entity short of the node, with no automove running, counts
            // one attempt, and the sixth attempt gives up. A type 1 path also teleports the entity
            // to its placeholder's map-load position when it gives up.
            p.mNumberOfAttemptsAtThisNode++;
            if (p.mNumberOfAttemptsAtThisNode >= 6)
            {
                e.automove_Delete();
                if (p.mBehaviourType == 1)
                {
                    cGameChanger.teleport_SendEntityTo(e, e.mLinkedPlaceholder.mMapPosition_FromMapLoad.mX, e.mLinkedPlaceholder.mMapPosition_FromMapLoad.mY, -1, true);
                }
                e.pathFinding_Remove();
                return false;
            }
            // Otherwise the automove toward the same node is re-issued with the path's speed
            // multiplier.
            e.automove_Get(true).set(0, cAIManagerTQ.mWorking_ResolvedTargetPos, p.mMovementSpeedMult, 1.5f, null, true, null);
        }
        return true;
    }

    /// <summary>
    /// Refreshes the schedule-driven route when the game hour differs from the one the tracker last
    /// set, or on a 1500 ms tick while the tracker is inactive, unless the character ignores
    /// schedules. The route is only replaced when the resolved hour names a different waypoint or
    /// direction, and a null waypoint deactivates the tracker. The waypoint step then always runs.
    /// </summary>
    public static void aiMacro_Waypoint_Schedule_Update(cEntity e, cCharacterData c, cSchedule s, cWaypointCurrentlyFollowing w, bool wanderIfComplete = true)
    {
        if (e == null || c == null || s == null || w == null)
        {
            return;
        }
        if (cTimeOfDayManager.mHour != w.mHourLastSet || (!w.mIsActive && cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_1500ms()))
        {
            if (!c.mSchedule_Ignore)
            {
                cAIManagerTQ.mWorkingScheduleHour = s.resolveScheduleHour_CheckForIgnore();
                if (cAIManagerTQ.mWorkingScheduleHour != null && !w.isSameAs_Schedule(cAIManagerTQ.mWorkingScheduleHour.mWaypointData, cAIManagerTQ.mWorkingScheduleHour.mWaypoint_HeadTowardsEnd))
                {
                    w.setWaypoint(ref w.mCurrent_ResolvedFromSchedule, cAIManagerTQ.mWorkingScheduleHour.mWaypointData, cAIManagerTQ.mWorkingScheduleHour.mWaypoint_HeadTowardsEnd, cAIManagerTQ.mWorkingScheduleHour.mMovementSpeedMult, false, 0f, true);
                    w.setActive(cAIManagerTQ.mWorkingScheduleHour.mWaypointData != null);
                }
            }
        }
        cAIManagerTQ.aiMacro_Waypoint_Update(e, c, w, wanderIfComplete);
    }

    /// <summary>
    /// Walks e node by node along the tracker's current sub-route. A completed sub-route makes the
    /// character wander around its anchor when allowed. A pending delay is counted down first. The
    /// heading node starts as the nearest node, advances through getNext once within 0.3 tiles, and
    /// completion is reported when no next node is left.
    /// </summary>
    public static void aiMacro_Waypoint_Update(cEntity e, cCharacterData character_CanBeNull, cWaypointCurrentlyFollowing w, bool wanderIfComplete = true)
    {
        if (e == null || w == null)
        {
            return;
        }
        cWaypointCurrentlyFollowing_Sub sub = w.resolveSub();
        if (sub == null || sub.mWaypointData == null)
        {
            return;
        }
        if (sub.mHasCompleted)
        {
            if (wanderIfComplete && character_CanBeNull != null)
            {
                cAIManagerTQ.aiMacro_Wander(e, 0.7f, 0.4f, 0.4f, false, character_CanBeNull.mMapPosition_WanderAroundThisAnchoredPosition);
            }
            return;
        }
        if (w.mDelayBeforeContinue > 0f)
        {
            // The delay is reduced by scaled frame time and the step ends, so no movement happens
            // until it reaches zero.
            w.mDelayBeforeContinue -= Time.deltaTime * cGameTimer.mTimerMult_Generic;
            return;
        }
        e.mAI_WanderPosition = null;
        // The character's schedule state is set to walking toward the end or the start on every
        // step that walks the route.
        cGameChanger.schedule_SetState(null, character_CanBeNull, w.mHeadingTowardsEnd ? sub.mWaypointData.mScheduleState_WalkingTowards_End : sub.mWaypointData.mScheduleState_WalkingTowards_Start);
        if (sub.mNode_HeadingTowards == null)
        {
            // The route is joined at the node nearest the entity, not at its first node.
            w.setWaypointNode(sub, sub.mWaypointData.findNearestNode(e.mMapPosition));
        }
        if (sub.mNode_HeadingTowards == null)
        {
            return;
        }
        if (e.mMapPosition.isInRange(sub.mNode_HeadingTowards, 0.3f, 0.3f))
        {
            // getNext receives the tracker's shortcut flag; a null result means the end of the
            // sub-route was reached.
            w.setWaypointNode(sub, sub.mWaypointData.getNext(sub.mNode_HeadingTowards.mIndexInArray, w.mHeadingTowardsEnd, w.mFollowShortcut));
            if (sub.mNode_HeadingTowards != null)
            {
                e.automove_Get(true).set(0, sub.mNode_HeadingTowards.getUnityPosition(), w.mMovementSpeedMult, 1.5f, null, true, null);
                return;
            }
            w.setAsCompleted(sub, true, character_CanBeNull);
            return;
        }
        else
        {
            // Attempts are counted per AI step while the entity is not within 0.3 tiles. From the
            // sixth attempt on, the entity is teleported onto the node, so the next step finds it
            // in range and advances.
            w.mNumberOfAttemptsAtThisNode++;
            if (w.mNumberOfAttemptsAtThisNode >= 6)
            {
                cGameChanger.teleport_SendEntityTo(e, sub.mNode_HeadingTowards.mX, sub.mNode_HeadingTowards.mY, -1, true);
                return;
            }
            e.automove_Get(true).set(0, sub.mNode_HeadingTowards.getUnityPosition(), w.mMovementSpeedMult, 1.5f, null, true, null);
            return;
        }
    }

    /// <summary>
    /// The out-of-scope version re-resolves whenever the hour has changed or the tracker is
    /// inactive. It sets the waypoint whenever a resolved hour exists, without comparing it to the
    /// current route.
    /// </summary>
    public static void aiMacro_Waypoint_Schedule_Update_CharacterNotInScope_Every1000ms(cCharacterData c, cSchedule s, cWaypointCurrentlyFollowing w)
    {
        if (c == null || s == null || w == null)
        {
            return;
        }
        if (cTimeOfDayManager.mHour != w.mHourLastSet || !w.mIsActive)
        {
            if (!c.mSchedule_Ignore)
            {
                cAIManagerTQ.mWorkingScheduleHour = s.resolveScheduleHour_CheckForIgnore();
                if (cAIManagerTQ.mWorkingScheduleHour != null)
                {
                    w.setWaypoint(ref w.mCurrent_ResolvedFromSchedule, cAIManagerTQ.mWorkingScheduleHour.mWaypointData, cAIManagerTQ.mWorkingScheduleHour.mWaypoint_HeadTowardsEnd, cAIManagerTQ.mWorkingScheduleHour.mMovementSpeedMult, false, 0f, true);
                    w.setActive(cAIManagerTQ.mWorkingScheduleHour.mWaypointData != null);
                }
            }
        }
        cAIManagerTQ.aiMacro_Waypoint_Update_CharacterNotInScope_Every1000ms(c, w);
    }

    /// <summary>
    /// Moves an out-of-scope character one node per call by teleporting it onto its heading node
    /// and then advancing, with shortcuts off. When no next node exists, the sub-route is marked
    /// completed. Unlike the in-scope version, there is no delay countdown and no wandering once
    /// complete.
    /// </summary>
    public static void aiMacro_Waypoint_Update_CharacterNotInScope_Every1000ms(cCharacterData c, cWaypointCurrentlyFollowing w)
    {
        if (c == null || w == null)
        {
            return;
        }
        cWaypointCurrentlyFollowing_Sub sub = w.resolveSub();
        if (sub == null || sub.mWaypointData == null)
        {
            return;
        }
        if (sub.mHasCompleted)
        {
            return;
        }
        cGameChanger.schedule_SetState(null, c, w.mHeadingTowardsEnd ? sub.mWaypointData.mScheduleState_WalkingTowards_End : sub.mWaypointData.mScheduleState_WalkingTowards_Start);
        if (sub.mNode_HeadingTowards == null)
        {
            w.setWaypointNode(sub, sub.mWaypointData.findNearestNode(c.mMapPosition_Current_));
        }
        if (sub.mNode_HeadingTowards == null)
        {
            return;
        }
        cGameChanger.teleport_SendOutOfScopeCharacterTo(c, sub.mNode_HeadingTowards.mX, sub.mNode_HeadingTowards.mY, -100);
        w.setWaypointNode(sub, sub.mWaypointData.getNext(sub.mNode_HeadingTowards.mIndexInArray, w.mHeadingTowardsEnd, false));
        if (sub.mNode_HeadingTowards == null)
        {
            w.setAsCompleted(sub, true, c);
        }
    }

    /// <summary>
    /// Combat step for non-player entities. An active path takes over the step. During a non-leap
    /// attack, the entity only faces the target or closes in, and re-aims; during a leap nothing
    /// runs. Otherwise it faces the target and branches on a range box: isRanged true uses 1 by
    /// 0.96 tiles, false uses 4.1 by 3.2.
    /// </summary>
    public static void aiMacro_UpdateCombatTarget(cEntity e, bool isRanged = false)
    {
        if (e.mAI_CombatTarget == null)
        {
            return;
        }
        if (e.mPathFinding_ResolvedPath != null)
        {
            cAIManagerTQ.aiMacro_PathFinding_Update(e, e.mPathFinding_ResolvedPath);
            return;
        }
        // While a non-leap attack plays, the attack direction is re-aimed at the target on every
        // step.
        if (e.mAI_IsAttacking && !e.mAI_IsLeaping)
        {
            if (e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, 1f, 0.96f))
            {
                e.flip_Set(e.mAI_CombatTarget.mMapPosition.mX < e.mMapPosition.mX);
            }
            else
            {
                cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_CombatTarget.mMapPosition, 1f, true, 0f, 0f);
            }
            e.mAI_AttackDirection = (e.mAI_CombatTarget.transform.position - e.transform.position).normalized;
            return;
        }
        if (e.mAI_IsLeaping)
        {
            return;
        }
        e.flip_Set(e.mAI_CombatTarget.mMapPosition.mX < e.mMapPosition.mX);
        if (e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, isRanged ? 1f : 4.1f, isRanged ? 0.96f : 3.2f))
        {
            // In range, a spell (chance ×1.6) or a leap (chanceIn 6.4) ends the step. Otherwise
            // the entity stops, tries a ranged shot at quarter chance if it has ranged attacks,
            // and requests melee.
            if (cAIManagerTQ.aiMacro_AttemptSpell(e, 1.6f) || cAIManagerTQ.aiMacro_AttemptLeap(e, false, 6.4f))
            {
                return;
            }
            // flip_RotateY receives the vertical difference to the target, the same kind of value
            // MoveTowards passes from its direction's y.
            e.flip_RotateY(e.mAI_CombatTarget.mMapPosition.mY - e.mMapPosition.mY);
            e.animation_SetMoving(0f);
            if (e.mEntityData.mCombatData.mContainsRanged)
            {
                cAIManagerTQ.aiMacro_RequestAttack_Ranged(e, e.mAI_CombatTarget, 0.25f);
            }
            cAIManagerTQ.aiMacro_RequestAttack_Melee(e, e.mAI_CombatTarget);
            return;
        }
        else
        {
            // Out of range, spell and leap chances are lower (1.4 and 0.48), and the same
            // stuck-check pathfinding as in following applies. The entity then moves to the target
            // plus its own follow offset, so attackers with different offsets approach different
            // points around the target, and makes a full-chance ranged attempt.
            if (cAIManagerTQ.aiMacro_AttemptSpell(e, 1.4f) || cAIManagerTQ.aiMacro_AttemptLeap(e, false, 0.48000002f))
            {
                return;
            }
            if (cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_1000ms() && cUtil.randomChance(0.1f))
            {
                if (e.mMapPosition.isInRange(e.mPathFinding_LastCheckedTilePosX, e.mPathFinding_LastCheckedTilePosY, 0.9f, 0.9f))
                {
                    // Type 0 paths are cancelled by aiMacro_PathFinding_Update once the entity is
                    // within 1.5 tiles of the target.
                    if (cPathFinding_2DTopDown.request(e, e.mAI_CombatTarget.mMapPosition, 1f, 0))
                    {
                        return;
                    }
                    e.mPathFinding_LastCheckedTilePosX = 0f;
                    e.mPathFinding_LastCheckedTilePosY = 0f;
                }
                else
                {
                    e.mPathFinding_LastCheckedTilePosX = e.mMapPosition.mX;
                    e.mPathFinding_LastCheckedTilePosY = e.mMapPosition.mY;
                }
            }
            cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_CombatTarget.mMapPosition, 1f, true, e.mFollowing_MapPosition_OffsetTileX, e.mFollowing_MapPosition_OffsetTileY);
            if (e.mEntityData.mCombatData.mContainsRanged)
            {
                cAIManagerTQ.aiMacro_RequestAttack_Ranged(e, e.mAI_CombatTarget, 1f);
            }
            return;
        }
    }

    /// <summary>
    /// Combat step for AI-driven player entities. The target is dropped after 4.5 s of scaled game
    /// time since the counter was last reset, which setCombatTarget does when a target is assigned.
    /// Fully ranged entities fire from within 4.1 by 3.2 tiles and keep firing while approaching;
    /// others fire only within 1 by 0.96 tiles.
    /// </summary>
    public static void aiMacro_UpdateCombatTarget_Player(cEntity e)
    {
        if (e.mAI_CombatTarget == null)
        {
            return;
        }
        if (e.mPathFinding_ResolvedPath != null)
        {
            cAIManagerTQ.aiMacro_PathFinding_Update(e, e.mPathFinding_ResolvedPath);
            return;
        }
        // Time is accumulated before any range check, so the 4.5 s limit also runs while an attack
        // is playing.
        e.mPlayerData.mAI_TimeSinceLastHitCombatTarget += Time.deltaTime * cGameTimer.mTimerMult_Generic;
        if (e.mPlayerData.mAI_TimeSinceLastHitCombatTarget >= 4.5f)
        {
            cAIManagerTQ.setCombatTarget(e, null);
            return;
        }
        if (e.mAI_IsAttacking && !e.mAI_IsLeaping)
        {
            // While an attack plays, a fully ranged entity only turns to face the target; others
            // close in or face it, and re-aim.
            if (e.mPlayerData.mAI_HasRangedAttack_FullyRanged)
            {
                e.flip_Set(e.mAI_CombatTarget.mMapPosition.mX < e.mMapPosition.mX);
                return;
            }
            if (e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, 1f, 0.96f))
            {
                e.flip_Set(e.mAI_CombatTarget.mMapPosition.mX < e.mMapPosition.mX);
            }
            else
            {
                cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_CombatTarget.mMapPosition, 1f, true, 0f, 0f);
            }
            e.mAI_AttackDirection = (e.mAI_CombatTarget.transform.position - e.transform.position).normalized;
            return;
        }
        else
        {
            if (e.mAI_IsLeaping)
            {
                return;
            }
            e.flip_Set(e.mAI_CombatTarget.mMapPosition.mX < e.mMapPosition.mX);
            if (e.mPlayerData.mAI_HasRangedAttack_FullyRanged)
            {
                if (e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, 4.1f, 3.2f))
                {
                    if (cAIManagerTQ.aiMacro_AttemptSpell_Player(e) || cAIManagerTQ.aiMacro_AttemptLeap(e, false, 6.4f))
                    {
                        return;
                    }
                    e.flip_RotateY(e.mAI_CombatTarget.mMapPosition.mY - e.mMapPosition.mY);
                    e.animation_SetMoving(0f);
                    // Shooting goes through the combat manager's player path, not through
                    // aiMacro_RequestAttack_Ranged or aiMacro_RequestAttack_Melee.
                    cCombatManager.combat_PlayerRequestShoot_FromAI(e, e.mAI_CombatTarget);
                    return;
                }
                else
                {
                    if (cAIManagerTQ.aiMacro_AttemptSpell_Player(e) || cAIManagerTQ.aiMacro_AttemptLeap(e, false, 0.6f))
                    {
                        return;
                    }
                    if (cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_1000ms() && cUtil.randomChance(0.1f))
                    {
                        if (e.mMapPosition.isInRange(e.mPathFinding_LastCheckedTilePosX, e.mPathFinding_LastCheckedTilePosY, 0.9f, 0.9f))
                        {
                            if (cPathFinding_2DTopDown.request(e, e.mAI_CombatTarget.mMapPosition, 1f, 0))
                            {
                                return;
                            }
                            e.mPathFinding_LastCheckedTilePosX = 0f;
                            e.mPathFinding_LastCheckedTilePosY = 0f;
                        }
                        else
                        {
                            e.mPathFinding_LastCheckedTilePosX = e.mMapPosition.mX;
                            e.mPathFinding_LastCheckedTilePosY = e.mMapPosition.mY;
                        }
                    }
                    cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_CombatTarget.mMapPosition, 1f, true, e.mFollowing_MapPosition_OffsetTileX, e.mFollowing_MapPosition_OffsetTileY);
                    cCombatManager.combat_PlayerRequestShoot_FromAI(e, e.mAI_CombatTarget);
                    return;
                }
            }
            else if (e.mMapPosition.isInRange(e.mAI_CombatTarget.mMapPosition, 1f, 0.96f))
            {
                if (cAIManagerTQ.aiMacro_AttemptSpell_Player(e) || cAIManagerTQ.aiMacro_AttemptLeap(e, false, 6.4f))
                {
                    return;
                }
                e.flip_RotateY(e.mAI_CombatTarget.mMapPosition.mY - e.mMapPosition.mY);
                e.animation_SetMoving(0f);
                cCombatManager.combat_PlayerRequestShoot_FromAI(e, e.mAI_CombatTarget);
                return;
            }
            else
            {
                if (cAIManagerTQ.aiMacro_AttemptSpell_Player(e) || cAIManagerTQ.aiMacro_AttemptLeap(e, false, 0.6f))
                {
                    return;
                }
                if (cUtil.getUniversalTimeTOGGLE_FIXED_UPDATE_1000ms() && cUtil.randomChance(0.1f))
                {
                    if (e.mMapPosition.isInRange(e.mPathFinding_LastCheckedTilePosX, e.mPathFinding_LastCheckedTilePosY, 0.9f, 0.9f))
                    {
                        if (cPathFinding_2DTopDown.request(e, e.mAI_CombatTarget.mMapPosition, 1f, 0))
                        {
                            return;
                        }
                        e.mPathFinding_LastCheckedTilePosX = 0f;
                        e.mPathFinding_LastCheckedTilePosY = 0f;
                    }
                    else
                    {
                        e.mPathFinding_LastCheckedTilePosX = e.mMapPosition.mX;
                        e.mPathFinding_LastCheckedTilePosY = e.mMapPosition.mY;
                    }
                }
                cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_CombatTarget.mMapPosition, 1f, true, e.mFollowing_MapPosition_OffsetTileX, e.mFollowing_MapPosition_OffsetTileY);
                return;
            }
        }
    }

    /// <summary>
    /// The per-step roll is deltaTime × chanceMult, for example 0.02 × 2 = 0.04. Entities standing
    /// on an LOS-black tile never search. The static entity list is scanned first, then each unique
    /// prefab's map presenters. The first valid candidate inside 7 × rangeMultIn by 5 × rangeMultIn
    /// tiles of basedAroundPosition is assigned through setCombatTarget. Array order, not distance,
    /// decides between several candidates.
    /// </summary>
    public static bool aiMacro_FindCombatTarget(cEntity e, float rangeMultIn = 1f, float chanceMult = 1f, cMapPosition basedAroundPosition = null)
    {
        if (!cUtil.randomChance(Time.deltaTime * chanceMult))
        {
            return false;
        }
        if (cMapManager.getTileSafe_IsLOSBlack((int)e.mMapPosition.mX, (int)e.mMapPosition.mY))
        {
            return false;
        }
        if (basedAroundPosition == null)
        {
            // The entity's own map position object is used as the centre when none is given.
            basedAroundPosition = e.mMapPosition;
        }
        for (int i = 0; i < cEntity.mStaticArrayTotal; i++)
        {
            cEntity candidate = cEntity.mStaticArray[i];
            if (cAIManagerTQ.isCombatTargetValid(e, candidate, true) && basedAroundPosition.isInRange(candidate.mMapPosition, 7f * rangeMultIn, 5f * rangeMultIn))
            {
                cAIManagerTQ.setCombatTarget(e, candidate);
                return true;
            }
        }
        // This second pass over the prefab map presenters runs only when the static list yielded
        // nothing.
        cUniquePrefabData prefabData = null;
        for (int j = 0; j < DBEntity.mUniquePrefabData_Total; j++)
        {
            prefabData = DBEntity.mUniquePrefabData[j];
            if (prefabData != null)
            {
                for (int k = 0; k < prefabData.mMapPresenterTotal; k++)
                {
                    cEntity candidate = prefabData.mMapPresenter_Entity[k];
                    if (cAIManagerTQ.isCombatTargetValid(e, candidate, true) && basedAroundPosition.isInRange(candidate.mMapPosition, 7f * rangeMultIn, 5f * rangeMultIn))
                    {
                        cAIManagerTQ.setCombatTarget(e, candidate);
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first saved player entity that is in the current party, usable and inside the
    /// rangeX by rangeY box, or null. Array order decides when several qualify.
    /// </summary>
    public static cEntity aiMacro_IsNearPlayer(cEntity e, float rangeX, float rangeY)
    {
        for (int i = 0; i < cGameSaveManager.mPlayerEntitiesInGameSave.Length; i++)
        {
            cEntity player = cGameSaveManager.mPlayerEntitiesInGameSave[i];
            if (player != null && player.mPlayerData != null && player.mPlayerData.isInCurrentParty() && player.isOK(true) && e.mMapPosition.isInRange(player.mMapPosition, rangeX, rangeY))
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// Acts only on a 1500 ms tick. When e is more than 0.4 tiles from spawnPos, it starts an
    /// automove there with a spawn-point pathfinding action attached. At the spot, the entity's
    /// facing is reset and it has a 20% roll to turn to a random side.
    /// </summary>
    public static void aiMacro_NPC_GoBackToSpawnPos(cEntity e, cMapPosition spawnPos, float speedMultIn = 1f)
    {
        if (cUtil.isUniversalTimeActiveThisFrame_FIXED_UPDATE_1500ms())
        {
            if (!e.mMapPosition.isInRange(spawnPos, 0.4f, 0.4f))
            {
                e.mAI_WanderPosition = null;
                e.automove_Get(true).set(0, spawnPos.getUnityPosition(), speedMultIn, 8f, null, true, cAction.crPathFinding_ToSpawnPoint(false, 1f, null));
                return;
            }
            e.flip_RotateY(0f);
            if (cUtil.randomChance(0.2f))
            {
                e.flip_Set(cUtil.randomBool());
            }
        }
    }

    /// <summary>
    /// On a 5000 ms tick, teleports an out-of-scope guard character to its placeholder's map-load
    /// position. This happens only when the placeholder is more than 0.4 tiles from that position
    /// and the position lies outside the map presenter's tile scope.
    /// </summary>
    public static void aiMacro_NPC_GoBackToSpawnPos_CharacterNotInScope(cCharacterData c, cEntityPlaceholder e)
    {
        if (cUtil.isUniversalTimeActiveThisFrame_5000ms())
        {
            if (c == null || e == null)
            {
                return;
            }
            if (!e.mMapPosition.isInRange(e.mMapPosition_FromMapLoad, 0.4f, 0.4f) && !cMapPresenter.isInMapPresenterTileScope((int)e.mMapPosition_FromMapLoad.mX, (int)e.mMapPosition_FromMapLoad.mY))
            {
                cGameChanger.teleport_SendOutOfScopeCharacterTo(c, e.mMapPosition_FromMapLoad.mX, e.mMapPosition_FromMapLoad.mY, -100);
            }
        }
    }

    /// <summary>
    /// Picks random nearby points and walks to them. A new point needs no current one, plus either
    /// forceNewTarget or a roll: chanceToFindNewWanderTarget while the entity has just come into
    /// scope, otherwise 1% per step. The point is the anchor (or the entity's own position) plus up
    /// to ±3 × rangeMultIn tiles per axis; with rangeMultIn 1, a draw of 4.5 gives +1.5. Ground
    /// entities reject pit or invalid tiles, and flying ones reject only missing tiles.
    /// </summary>
    public static void aiMacro_Wander(cEntity e, float chanceToFindNewWanderTarget = 0.7f, float speedMultIn = 0.4f, float rangeMultIn = 1f, bool forceNewTarget = false, cMapPosition wanderAroundThisAnchoredPosition = null)
    {
        if (e.mAI_WanderPosition == null && (forceNewTarget || (e.mAI_HasJUSTComeIntoScope ? cUtil.randomChance(chanceToFindNewWanderTarget) : cUtil.randomChance(0.01f))))
        {
            // A fresh cMapPosition is allocated for every new wander point.
            e.mAI_WanderPosition = new cMapPosition(0f, 0f, 0);
            // The entity gets 1 to 4 s of scaled game time to arrive. When that time runs out, the
            // point is dropped even if it was not reached, the walk animation stops and the facing
            // is reset.
            e.mAI_WanderPosition_TimeLeftToArriveThere = cUtil.randomFloat(1f, 4f);
            e.mAI_WanderPosition.set((wanderAroundThisAnchoredPosition != null) ? wanderAroundThisAnchoredPosition : e.mMapPosition);
            cMapPosition mAI_WanderPosition = e.mAI_WanderPosition;
            mAI_WanderPosition.mX += cUtil.randomFloat(0f, 6f * rangeMultIn) - 3f * rangeMultIn;
            cMapPosition mAI_WanderPosition2 = e.mAI_WanderPosition;
            mAI_WanderPosition2.mY += cUtil.randomFloat(0f, 6f * rangeMultIn) - 3f * rangeMultIn;
            if (e.mEntityData.mBaseType != DBEntity.BASETYPE_FLYING)
            {
                if (cMapManager.isTile_PitOrInvalid_Safe((int)e.mAI_WanderPosition.mX, (int)e.mAI_WanderPosition.mY))
                {
                    e.mAI_WanderPosition = null;
                }
            }
            else if (cMapManager.getTileSafe((int)e.mAI_WanderPosition.mX, (int)e.mAI_WanderPosition.mY) == null)
            {
                e.mAI_WanderPosition = null;
            }
        }
        if (e.mAI_WanderPosition != null)
        {
            e.mAI_WanderPosition_TimeLeftToArriveThere -= Time.deltaTime * cGameTimer.mTimerMult_Generic;
            if (e.mAI_WanderPosition_TimeLeftToArriveThere <= 0f)
            {
                e.mAI_WanderPosition = null;
                e.animation_SetMoving(0f);
                e.flip_RotateY(0f);
                return;
            }
            // Reaching the point clears it, except just after the entity came into scope, when the
            // point is kept.
            if (!cAIManagerTQ.aiMacro_MoveTowards_ReturnFalseIfEndReached(e, e.mAI_WanderPosition, speedMultIn, false, 0f, 0f) && !e.mAI_HasJUSTComeIntoScope)
            {
                e.mAI_WanderPosition = null;
                return;
            }
        }
        else
        {
            e.animation_SetMoving(0f);
            e.flip_RotateY(0f);
        }
    }

    /// <summary>
    /// Sets velocity toward the target plus an optional tile offset, then syncs the entity's map
    /// position, and its character's current position, from where the transform is now. Returns
    /// false when the entity is already within one pixel width of the target. It also returns false
    /// when pit checking is on for a ground entity and its current tile is a pit or invalid; the
    /// transform then snaps back to the last stored map position.
    /// </summary>
    public static bool aiMacro_MoveTowards_ReturnFalseIfEndReached(cEntity e, cMapPosition targetMapPositionIn, float speedMultIn = 1f, bool allowMoveIntoPit = true, float tileOffsetXIn = 0f, float tileOffsetYIn = 0f)
    {
        Vector3 direction = targetMapPositionIn.getUnityPosition_Vector3(tileOffsetXIn, tileOffsetYIn) - e.transform.position;
        float distance = direction.magnitude;
        if (distance <= cGameSettings.UNITY_PIXELW)
        {
            e.animation_SetMoving(0f);
            return false;
        }
        direction = (direction / distance).normalized;
        e.flip_Set(direction.x < 0f);
        // Velocity comes from the unit direction and speedMultIn; the position read below is where
        // the transform is at this moment.
        e.setRigidbyVelocity(ref direction, speedMultIn);
        if (allowMoveIntoPit || e.mEntityData.mBaseType == DBEntity.BASETYPE_FLYING)
        {
            // cAIManager.mWorkingPosition is the base class's scratch position and carries the new
            // position to the assignments below.
            cAIManager.mWorkingPosition.setFromUnityPosition(e.transform.position);
        }
        else
        {
            cAIManagerTQ.mWorkingMapPosition.setFromUnityPosition(e.transform.position);
            if (cMapManager.isTile_PitOrInvalid_Safe((int)cAIManagerTQ.mWorkingMapPosition.mX, (int)cAIManagerTQ.mWorkingMapPosition.mY))
            {
                // mMapPosition still holds the last accepted position here, because it is only
                // updated after this check.
                e.transform.position = e.mMapPosition.getUnityPosition();
                e.setSortingOrder(0f);
                return false;
            }
            cAIManager.mWorkingPosition.set(cAIManagerTQ.mWorkingMapPosition);
        }
        e.setSortingOrder(0f);
        // The map position is updated even when the entity has not moved, so it keeps mirroring
        // the transform.
        e.mMapPosition.set(cAIManager.mWorkingPosition.mX, cAIManager.mWorkingPosition.mY);
        if (e.mLinkedPlaceholder != null && e.mLinkedPlaceholder.mCharacterData != null)
        {
            e.mLinkedPlaceholder.mCharacterData.mMapPosition_Current_.set(cAIManager.mWorkingPosition.mX, cAIManager.mWorkingPosition.mY);
        }
        e.flip_RotateY(direction.y);
        // The walk animation is decided every second call. The flag toggles on each call, and on
        // calls where it becomes true the position is compared with the one stored two calls
        // earlier. No change stops the animation; otherwise it plays at speedMultIn.
        e.mMoveToPostion_PreviousFramePosition_CheckEvery2Frames = !e.mMoveToPostion_PreviousFramePosition_CheckEvery2Frames;
        if (e.mMoveToPostion_PreviousFramePosition_CheckEvery2Frames)
        {
            if (e.mMoveToPostion_PreviousFramePosition.x == e.transform.position.x && e.mMoveToPostion_PreviousFramePosition.y == e.transform.position.y)
            {
                e.animation_SetMoving(0f);
            }
            else
            {
                e.animation_SetMoving(speedMultIn);
            }
            e.mMoveToPostion_PreviousFramePosition = e.transform.position;
        }
        return true;
    }

    /// <summary>
    /// Scratch position for the pit check in MoveTowards; it is overwritten on each call.
    /// </summary>
    private static cMapPosition mWorkingMapPosition = new cMapPosition(0f, 0f, 0);

    /// <summary>
    /// Projectile data filled by leaps and by combat-data resolves, then stored as an entity's
    /// attack data. A value left here by one entity is still present for the next call.
    /// </summary>
    private static cProjectileData mWorkingProjectileData = null;

    /// <summary>
    /// Schedule hour resolved by the two schedule updates and read only within the same call.
    /// </summary>
    private static cScheduleHour mWorkingScheduleHour = null;

    /// <summary>
    /// Leader of the entity currently being processed, set at the start of each follower branch.
    /// </summary>
    private cEntity mWorking_PartyLeader;

    /// <summary>
    /// Current path node position, written through ref by getCurrentTargetPos and bumpToNextNode.
    /// </summary>
    private static Vector3 mWorking_ResolvedTargetPos;

    /// <summary>
    /// Follow point (leader plus offset) computed by the follower branches and passed to
    /// MoveTowards in the same step.
    /// </summary>
    private static cMapPosition mWorking_MapPosition_Creature = new cMapPosition(0f, 0f, 0);
}
