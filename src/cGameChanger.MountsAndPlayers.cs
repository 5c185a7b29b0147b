/*
 * Runs the mount life cycle for entities riding either a creature mount (cMount) or a minecart map
 * object, keeping progress in the mount extension's state number: 1 when entry starts, 2 while a
 * start-up animation plays, 3 once riding, 4 when exit starts. Entry runs mount_RequestEnter, then
 * mount_RequestEnter_ReachedTopOfJump, mount_RequestEnter_EntityFinishedEntering and
 * mount_RequestEnter_StartupComple; exit runs mount_RequestExit,
 * mount_RequestExit_FinishedAutoMove and mount_RequestExit_EntityFinishedExitng, with
 * mount_ExitIMMEDIATELY_NoAnimation doing the same teardown in one call. Minecarts are steered one
 * tile at a time by automove targets at tile centres. The rest handles orb rewards, returning to a
 * spawn point and binding joypads to the second player.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using System;

public partial class cGameChanger
{
	/// <summary>
	/// Binds the mount and sets an automove toward it before raising state 1. A minecart map object
	/// is bound directly, while any other base type looks up a cMount through mount_Get. In
	/// two-player mode, a manual minecart request also pulls the other party members into the same
	/// cart.
	/// </summary>
	public static void mount_RequestEnter(cEntity e, cMapObject sourceMapObject, bool isFromManualPlayerRequest)
	{
		if (sourceMapObject.mMapObjectData.mBaseType == DBMapObject.BASETYPE_MINECARTMOUNT)
		{
			e.mountExtension_Get().setMount_MapObject(sourceMapObject);

			e.automove_Get(true).set(cAutoMove.Type.TowardsPosition, sourceMapObject.transform.position, 1, 2);
		}
		else
		{
			// If no mount is found the method returns before setState(1), so the entity's mount
			// state is left as it was.
			cMount m = mount_Get(e);
			if (m == null)
			{
				cUtil.log("Could not find mount!");
				return;
			}
			e.automove_Get(true).set(cAutoMove.Type.TowardsPosition, m.transform.position, 1, 2);
			e.mountExtension_Get().setMount(m);
		}
		e.mountExtension_Get().setState(1);


		if (e.mControlledByPlayer != null)
		{
			e.mControlledByPlayer.movement_ResetMovementPhysics();
		}


		e.animation_PlayMount_Entering();

		// The nested calls pass isFromManualPlayerRequest as false, so pulling the others in
		// cannot start another round of pulling.
		if (isFromManualPlayerRequest && cPlayer.m2PlayerModeActive)
		{
			if (sourceMapObject.mMapObjectData.mBaseType == DBMapObject.BASETYPE_MINECARTMOUNT)
			{
				mount_PutAllOtherPlayerEntitiesInMounts_Minecart(e, sourceMapObject);
			}
		}
	}

	public static void mount_RequestEnter_ReachedTopOfJump(cEntity e)
	{
		// The mount is raised to the player sorting layer when the rider reaches the top of the
		// jump, so the rider is drawn into it from that point. A minecart (map-object mount) has none to raise.
		if (e.mExtension_Mount.mCurrentMount == null) { return; }
		e.mExtension_Mount.mCurrentMount.setSortingLayer(cGameSettings.SORTINGORDER_ID_PLAYER);
		// The mount itself now plays its entering animation while the rider drops into it.
		e.mountExtension_Get().mCurrentMount.anim_Set_EntityEntering();
	}
	/// <summary>
	/// Finishes the walk-in. It clears Spine interrupt tracks, resets the Y rotation to 0 and
	/// removes the walk-in automove. A minecart gets its riding idle and a first track target. A
	/// creature mount with a start-up animation moves to state 2 and leaves completion to a later
	/// call of mount_RequestEnter_StartupComple. Otherwise completion runs here at once, which is
	/// also the minecart path, since a minecart has no creature mount.
	/// </summary>
	public static void mount_RequestEnter_EntityFinishedEntering(cEntity e)
	{
		e.mSpineHelper_Current_Ref.reset_InteruptTrack_All();

		e.flip_RotateY(0);
		e.automove_Delete();

		if (e.mExtension_Mount.mCurrentMount_MapObject != null)
		{
			e.animation_PlayMount_Idle_RidingMapObject();

			// This creates the MinecartTierTarget automove, so it must run after automove_Delete
			// above. With no track tile beside the cart, the rider is thrown out at once and no
			// later state is set.
			if (!mount_MinecartHelper_ResolveFirstTarget(e))
			{
				mount_ExitIMMEDIATELY_NoAnimation(e);
				return;
			}
		}
		else
		{
			e.animation_PlayMount_Idle();
		}

		cEntityExtension_Mount ext = e.mountExtension_Get();

		bool hasStartUp = false;
		if (ext.mCurrentMount != null)
		{
			// The mount reports through the ref flag whether it has a start-up animation, and that
			// flag decides between state 2 and finishing right away.
			ext.mCurrentMount.anim_Set_StartUp(ref hasStartUp);
			if (hasStartUp)
			{
				ext.setState(2);
			}

		}


		if (e.mControlledByPlayer != null)
		{
			e.mControlledByPlayer.movement_ResetMovementPhysics();
		}

		if (cGameSettings.CAMERA_MOUNT_CHANGEZOOMWHENINMOUNT)
		{
			cCamera.zoom_SetBaseSize(cGameSettings.CAMERA_MOUNT_BASEORTHOSIZE_INSIDEMOUNT);
		}

		if (!hasStartUp)
		{
			mount_RequestEnter_StartupComple(e);
		}
	}

	/// <summary>
	/// Sets state 3 and the mount's idle animation. Every member is null-checked, so an entity that
	/// has already lost its extension is ignored.
	/// </summary>
	public static void mount_RequestEnter_StartupComple(cEntity e)
	{
		if (e != null && e.mExtension_Mount != null)
		{
			e.mExtension_Mount.setState(3);
			if (e.mExtension_Mount.mCurrentMount != null)
			{
				e.mExtension_Mount.mCurrentMount.anim_Set_Idle();
			}
			if (e.mControlledByPlayer != null)
			{
				e.mControlledByPlayer.movement_ResetMovementPhysics();
			}
		}
	}

	/// <summary>
	/// Puts the other player's entity on a second mount when that entity is active and alive. The
	/// OR chain skips it only when the extension exists, both mount references are set and it is
	/// entering, exiting or starting up.
	/// </summary>
	public static void mount_PutAllOtherPlayersInMounts(cPlayer sourcePlayer, cEntity sourcePlayerEntity, cEntity sourceRidingOnEntity)
	{
		cPlayer otherPlayer = cPlayer.getOtherPlayer(sourcePlayer);
		if (otherPlayer != null && otherPlayer.mIsActive_ && otherPlayer.mCurrentlyControllingEntity != null && otherPlayer.mCurrentlyControllingEntity.mIsActive && !otherPlayer.mCurrentlyControllingEntity.mIsDead)
		{
			if (
				otherPlayer.mCurrentlyControllingEntity.mExtension_Mount == null ||
				otherPlayer.mCurrentlyControllingEntity.mExtension_Mount.mCurrentMount_MapObject == null ||
				otherPlayer.mCurrentlyControllingEntity.mExtension_Mount.mCurrentMount == null ||
				!otherPlayer.mCurrentlyControllingEntity.mExtension_Mount.isEnteringOrExitingOrStartingUp()
				)
			{
				// The other player gets rCamel unless the source already rides rCamel, in which
				// case rCamel2 is used, so the two riders never share a camel.
				cCharacterData c = DBCharacterTQ.rCamel;
				if(sourceRidingOnEntity.mLinkedPlaceholder.mCharacterData == DBCharacterTQ.rCamel)
				{
					c = DBCharacterTQ.rCamel2;
				}
				mount_SendMountTo(c, otherPlayer.mCurrentlyControllingEntity.mMapPosition);
				mount_RequestEnter(otherPlayer, c.mLinkedPlaceholder.mLinkedEntity, false);
			}
		}
	}

	/// <summary>
	/// Loops over the saved player entities. It skips the source and any entity that is inactive,
	/// dead, not STATE_ACTIVE_IN_PARTY, or busy entering, exiting or starting up a mount. Each
	/// remaining entity is teleported onto the source's tile and asked to enter the same minecart.
	/// </summary>
	public static void mount_PutAllOtherPlayerEntitiesInMounts_Minecart(cEntity sourcePlayerEntity, cMapObject sourceMapObject)
	{
		bool setCloud = false;
		cEntity e = null;

		cEntity[] entitiesInGameSave = cGameSaveManager.mPlayerEntitiesInGameSave;
		for (int a = 0; a < entitiesInGameSave.Length; a++)
		{
			e = entitiesInGameSave[a];
			if (e != null && e != sourcePlayerEntity && e.mIsActive && !e.mIsDead && e.mPlayerData != null && e.mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY)
			{
				if (
					e.mExtension_Mount == null ||
					e.mExtension_Mount.mCurrentMount_MapObject == null ||
					e.mExtension_Mount.mCurrentMount == null ||
					!e.mExtension_Mount.isEnteringOrExitingOrStartingUp()
					)
				{
					// Uses the source's X and Y but keeps the entity's own map index.
					teleport_SendEntityTo(e, sourcePlayerEntity.mMapPosition.mX, sourcePlayerEntity.mMapPosition.mY, e.mMapPosition.mMapIndex, false);


					mount_RequestEnter(e, sourceMapObject, false);

					setCloud = true;
				}
			}
		}

		// Plays one appear effect for the whole group, one sorting order above the source, and
		// only if at least one entity was moved.
		if (setCloud)
		{
			cQuickEffect_TeleportNPC_Appear.request(sourcePlayerEntity.gameObject.transform.position, sourcePlayerEntity.mSortingGroup.sortingOrder + 1);
		}
	}


	/// <summary>
	/// Does nothing when neither kind of mount is bound. With a docking station it only sets state
	/// 4 and leaves the rest of the exit to other code. Otherwise it sets state 4 and runs the
	/// post-automove step immediately, despite that step's name.
	/// </summary>
	public static void mount_RequestExit(cEntity e, cMapObject moDockingStation = null, bool autoDoAutoMove = true)
	{
		if (e.mExtension_Mount == null || (e.mExtension_Mount.mCurrentMount == null && e.mExtension_Mount.mCurrentMount_MapObject == null))
		{
			return;
		}

		if (moDockingStation != null)
		{
			e.mountExtension_Get().setState(4);

			return;
		}

		cUtil.log("Exiting mount");

		e.mountExtension_Get().setState(4);

		mount_RequestExit_FinishedAutoMove(e, autoDoAutoMove);
	}


	/// <summary>
	/// Powers down a creature mount, or clears a minecart rider's interrupt tracks. It optionally
	/// walks the rider off, then plays the exit animation or, for a dead entity, finishes the exit
	/// immediately.
	/// </summary>
	public static void mount_RequestExit_FinishedAutoMove(cEntity e, bool autoDoAutoMove = true)
	{
		if (e.mControlledByPlayer != null)
		{
			e.mControlledByPlayer.movement_ResetMovementPhysics();
		}

		cEntityExtension_Mount mount_extension = e.mountExtension_Get();

		if (mount_extension.mCurrentMount != null)
		{
			mount_extension.mCurrentMount.anim_Set_PowerDown();
		}
		else if (mount_extension.mCurrentMount_MapObject != null)
		{
			e.mSpineHelper_Current_Ref.reset_InteruptTrack_All();
		}
		if (autoDoAutoMove)
		{
			Vector2 walkToTarget = e.transform.position;
			// The walk-off target is 0.2 units below the current position: from y 5.0 the rider
			// walks to y 4.8, at speed 0.7.
			walkToTarget.y += -0.2f;
            e.automove_Get(true).set(cAutoMove.Type.TowardsPosition, walkToTarget, 0.7f, 2);
		}


		// For a dead entity the final step runs here, and its automove_Delete removes the walk-off
		// automove that was just set.
		if (e.mIsDead)
		{
			mount_RequestExit_EntityFinishedExitng(e);
		}
		else
		{
			e.animation_PlayMount_Exit();
		}

		if (cGameSettings.CAMERA_MOUNT_CHANGEZOOMWHENINMOUNT)
		{
			cCamera.zoom_SetBaseSize(cGameSettings.CAMERA_MOUNT_BASEORTHOSIZE_OUTSIDEMOUNT);
		}
	}

	/// <summary>
	/// Final teardown: parks a creature mount on the parked sorting layer and unbinds a minecart.
	/// It then removes the automove and the whole mount extension, lets the interaction manager
	/// search again and re-enables the collider. Without an extension, only the physics reset
	/// happens.
	/// </summary>
	public static void mount_RequestExit_EntityFinishedExitng(cEntity e)
	{
		if (e.mControlledByPlayer != null)
		{
			e.mControlledByPlayer.movement_ResetMovementPhysics();
		}

		cEntityExtension_Mount mount_extension = e.mExtension_Mount;
		if (mount_extension == null)
		{
			return;
		}

		if (mount_extension.mCurrentMount != null)
		{
			mount_extension.mCurrentMount.setSortingLayer(cGameSettings.SORTINGORDER_ID_MOUNTPARKED);
		}
		if (mount_extension.mCurrentMount_MapObject != null)
		{
			mount_extension.setMount_MapObject(null);
		}
		e.mSpineHelper_Current_Ref.reset_InteruptTrack_All();

		e.automove_Delete();
		e.mountExtension_Delete();

		if (e.mPlayerData != null)
		{
			if (e.mPlayerData.mInteractionManager != null)
			{
				e.mPlayerData.mInteractionManager.resetAndLookForNew();
			}
		}

		if (!e.mCollider.enabled)
		{
			e.mCollider.enabled = true;
		}
	}

	/// <summary>
	/// Teardown without any animation or state 4. It reparents the mount to mPreviousParent and
	/// deactivates the mount and its turret. It restores zoom unless leaving the game, releases a
	/// minecart's rider and collision, then removes the automove and extension as the normal exit
	/// does.
	/// </summary>
	public static void mount_ExitIMMEDIATELY_NoAnimation(cEntity e, bool isFromExitGame = false)
	{
		if (e == null || e.mExtension_Mount == null)
		{
			return;
		}
		cMount m = e.mExtension_Mount != null ? e.mExtension_Mount.mCurrentMount : null;

		if (e.mControlledByPlayer != null)
		{
			e.mControlledByPlayer.movement_ResetMovementPhysics();
		}

		if (m != null)
		{
			m.transform.parent = m.mPreviousParent;
		}


		if(!isFromExitGame && cGameSettings.CAMERA_MOUNT_CHANGEZOOMWHENINMOUNT)
		{
			cCamera.zoom_SetBaseSize(cGameSettings.CAMERA_MOUNT_BASEORTHOSIZE_OUTSIDEMOUNT);
		}


		if (m != null)
		{
			m.setActive(false);
			m.setTurretActive(false);
		}


		if (e.mControlledByPlayer != null)
		{
			e.mControlledByPlayer.movement_ResetMovementPhysics();
		}


		cEntityExtension_Mount mount_extension = e.mExtension_Mount;
		if (mount_extension == null)
		{
			return;
		}

		if (mount_extension.mCurrentMount != null)
		{
			mount_extension.mCurrentMount.setSortingLayer(cGameSettings.SORTINGORDER_ID_MOUNTPARKED);
		}
		if (mount_extension.mCurrentMount_MapObject != null)
		{
			mount_extension.mCurrentMount_MapObject.mMount_BeingRiddenByEntity = null;
			// Passing false re-bakes the cart's collision in its parked form and also clears the
			// rider reference.
			mount_MinecartHelper_SetMinecartAsAboutToMove(mount_extension.mCurrentMount_MapObject, false);
		}
		e.mSpineHelper_Current_Ref.reset_InteruptTrack_All();

		e.automove_Delete();
		e.mountExtension_Delete();

		if (e.mPlayerData != null)
		{
			if (e.mPlayerData.mInteractionManager != null)
			{
				e.mPlayerData.mInteractionManager.resetAndLookForNew();
			}
		}

		if (!e.mCollider.enabled)
		{
			e.mCollider.enabled = true;
		}
	}

	/// <summary>
	/// Picks the first heading from the truncated map tile. West wins over east, and if both are
	/// open the choice is random. The y-1 and y+1 neighbours are checked only when neither side is
	/// open, again at random if both are. Example: at (10.7, 4.2) the tile is (10,4); if only (9,4)
	/// is open track, it heads W and targets (9.5, 4.5). It returns false with a zero direction
	/// when no neighbour is track or an open gate.
	/// </summary>
	public static bool mount_MinecartHelper_ResolveFirstTarget(cEntity e)
	{
		if (e == null || e.mExtension_Mount == null || e.mExtension_Mount.mCurrentMount_MapObject == null)
		{
			return false;
		}

		e.mExtension_Mount.mMinecart_CurrentTileX = (int)e.mMapPosition.mX;
		e.mExtension_Mount.mMinecart_CurrentTileY = (int)e.mMapPosition.mY;
		e.mExtension_Mount.mMinecart_Direction = Vector2.zero;
		if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX - 1, e.mExtension_Mount.mMinecart_CurrentTileY))
		{
			if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX + 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
                e.mExtension_Mount.mMinecart_Direction = cUtil.randomBool() ? cUtil.VECTOR2_W : cUtil.VECTOR2_E;
			}
			else
			{
                e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_W;
			}
		}
		else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX + 1, e.mExtension_Mount.mMinecart_CurrentTileY))
		{
			e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_E;
		}
		else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY - 1))
		{
			if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY + 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.randomBool() ? cUtil.VECTOR2_N_NONUNITY : cUtil.VECTOR2_S_NONUNITY;
			}
			else
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_N_NONUNITY;
			}
		}
		else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY + 1))
		{
			e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_S_NONUNITY;
		}

		if (e.mExtension_Mount.mMinecart_Direction == Vector2.zero)
		{
			return false;
		}

		// The sprite is flipped only while moving toward negative x.
		e.flip_Set(e.mExtension_Mount.mMinecart_Direction.x < 0);


		// The target is the centre of the tile one step ahead, converted to Unity space with speed
		// 1.356.
		int xToFindTarget = e.mExtension_Mount.mMinecart_CurrentTileX;
		int yToFindTarget = e.mExtension_Mount.mMinecart_CurrentTileY;
		if (e.mExtension_Mount.mMinecart_Direction.x < 0)
		{
			xToFindTarget--;
		}
		else if (e.mExtension_Mount.mMinecart_Direction.x > 0)
		{
			xToFindTarget++;
		}
		else if (e.mExtension_Mount.mMinecart_Direction.y < 0)
		{
			yToFindTarget--;
		}
		else if (e.mExtension_Mount.mMinecart_Direction.y > 0)
		{
			yToFindTarget++;
		}
		e.automove_Get(true).set(cAutoMove.Type.MinecartTierTarget, cMapPosition.convertMapPositionToUnityPosition(xToFindTarget + 0.5f, yToFindTarget + 0.5f), 1.356f, 1);

		return true;
	}
	/// <summary>
	/// At each tile it keeps the heading if the next tile is track. A horizontal heading otherwise
	/// turns to y-1, then y+1; a vertical heading turns to west, then east. It never reverses.
	/// Example: heading E at (12,4), (13,4) is not track but (12,3) is, so it turns to
	/// VECTOR2_N_NONUNITY and targets (12.5, 3.5). A zero heading matches no branch and counts as a
	/// dead end.
	/// </summary>
	public static bool mount_MinecartHelper_ResolveNextTarget(cEntity e)
	{
		if (e == null || e.mExtension_Mount == null || e.mExtension_Mount.mCurrentMount_MapObject == null)
		{
			return false;
		}

		Vector2 dir = e.mExtension_Mount.mMinecart_Direction;

		e.mExtension_Mount.mMinecart_CurrentTileX = (int)e.mMapPosition.mX;
		e.mExtension_Mount.mMinecart_CurrentTileY = (int)e.mMapPosition.mY;


		bool isSuccess = false;
		if (dir.x < 0)
		{
			if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX - 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_W;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY - 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_N_NONUNITY;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY + 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_S_NONUNITY;
				isSuccess = true;
			}
		}
		else if (dir.x > 0)
		{
			if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX + 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_E;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY - 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_N_NONUNITY;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY + 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_S_NONUNITY;
				isSuccess = true;
			}
		}
		else if (dir.y < 0)
		{
			if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY - 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_N_NONUNITY;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX - 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_W;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX + 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_E;
				isSuccess = true;
			}
		}
		else if (dir.y > 0)
		{
			if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX, e.mExtension_Mount.mMinecart_CurrentTileY + 1))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_S_NONUNITY;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX - 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_W;
				isSuccess = true;
			}
			else if (cMapManager.getTileSafe_IsMinetrack_AndNotClosedGate(e.mExtension_Mount.mMinecart_CurrentTileX + 1, e.mExtension_Mount.mMinecart_CurrentTileY))
			{
				e.mExtension_Mount.mMinecart_Direction = cUtil.VECTOR2_E;
				isSuccess = true;
			}
		}

		if (isSuccess)
		{
			e.flip_Set(e.mExtension_Mount.mMinecart_Direction.x < 0);

			int xToFindTarget = e.mExtension_Mount.mMinecart_CurrentTileX;
			int yToFindTarget = e.mExtension_Mount.mMinecart_CurrentTileY;
			if (e.mExtension_Mount.mMinecart_Direction.x < 0)
			{
				xToFindTarget--;
			}
			else if (e.mExtension_Mount.mMinecart_Direction.x > 0)
			{
				xToFindTarget++;
			}
			else if (e.mExtension_Mount.mMinecart_Direction.y < 0)
			{
				yToFindTarget--;
			}
			else if (e.mExtension_Mount.mMinecart_Direction.y > 0)
			{
				yToFindTarget++;
			}


			// The second argument is true for a horizontal heading, so the cart graphic follows
			// the axis of travel.
			cGameChangerTQ.mount_SyncCorrectMinecartGraphic(e.mExtension_Mount.mCurrentMount_MapObject, e.mExtension_Mount.mMinecart_Direction.x != 0);


			// The running automove is retargeted in place at speed 1. A fresh one is created only
			// if it is missing or of another type.
			if (e.mExtension_Automove != null && e.mExtension_Automove.mType == cAutoMove.Type.MinecartTierTarget)
			{
				e.mExtension_Automove.setTarget_AsAnUpdate(cMapPosition.convertMapPositionToUnityPosition(xToFindTarget + 0.5f, yToFindTarget + 0.5f), 1f);
			}
			else
			{
				cUtil.log(cTextCol.red("ERROR! Minecart called findNextTarget, but its destroyed!!?"));
                e.automove_Get(true).set(cAutoMove.Type.MinecartTierTarget, cMapPosition.convertMapPositionToUnityPosition(xToFindTarget + 0.5f, yToFindTarget + 0.5f), 1.356f, 1);
			}
		    return true;
		}

		// At a dead end the rider gets out here, so callers only need the false result.
		mount_MinecartHelper_ReachedEnd_CleanlyGetOut(e);
		return false;
	}

	/// <summary>
	/// Ends a minecart ride and walks the rider onto a free tile next to the cart.
	/// </summary>
	public static void mount_MinecartHelper_ReachedEnd_CleanlyGetOut(cEntity e)
	{
        // The heading is read before mount_RequestExit because, for a dead entity, that call
        // reaches mountExtension_Delete.
        Vector2 dir = e.mExtension_Mount != null ? e.mExtension_Mount.mMinecart_Direction : Vector2.zero;

        mount_RequestExit(e, null);


		int xToFindTarget = (int)e.mMapPosition.mX;
		int yToFindTarget = (int)e.mMapPosition.mY;

		// Horizontal travel tries the tile ahead, then y+1, then y-1, then falls back to the
		// cart's own tile. Example: heading E at (12,4) with (13,4) blocked and (12,5) free gives
		// a target of (12.5, 5.5). A zero heading takes the vertical branch and tries y+1 first.
		if(dir.x != 0)
        {
			xToFindTarget += (dir.x < 0) ? -1 : 1;

			if (cMapManager.getTileSafe_IsCollision(xToFindTarget, yToFindTarget, 0))
			{
				xToFindTarget = (int)e.mMapPosition.mX;
				yToFindTarget += 1;
				if(cMapManager.getTileSafe_IsCollision(xToFindTarget, yToFindTarget, 0))
                {
					yToFindTarget = (int)e.mMapPosition.mY - 1;
					if (cMapManager.getTileSafe_IsCollision(xToFindTarget, yToFindTarget, 0))
					{
						yToFindTarget = (int)e.mMapPosition.mY;
					}
				}
			}
		}
		else
        {
			yToFindTarget += (dir.y < 0) ? -1 : 1;
			if (cMapManager.getTileSafe_IsCollision(xToFindTarget, yToFindTarget, 0))
			{
				yToFindTarget = (int)e.mMapPosition.mY;
				xToFindTarget += 1;
				if (cMapManager.getTileSafe_IsCollision(xToFindTarget, yToFindTarget, 0))
				{
					xToFindTarget = (int)e.mMapPosition.mX - 1;
					if (cMapManager.getTileSafe_IsCollision(xToFindTarget, yToFindTarget, 0))
					{
						xToFindTarget = (int)e.mMapPosition.mX;
					}
				}
			}
		}

        e.automove_Get(true).set(cAutoMove.Type.TowardsPosition, cMapPosition.convertMapPositionToUnityPosition(xToFindTarget + 0.5f, yToFindTarget + 0.5f), 0.7f, 2);
    }

	/// <summary>
	/// Re-bakes the cart's collision, passing 0 when the rider is moving in and 2 otherwise. The
	/// rider reference is cleared only in the second case.
	/// </summary>
	public static void mount_MinecartHelper_SetMinecartAsAboutToMove(cMapObject mo, bool isMovingIn)
	{
		cMapManager.bake_HandleMapObject_Changed_Or_ComeIntoScope_Collision_AlreadyChecked_SetAs(mo,
			isMovingIn ? (byte)0 : (byte)2);

        if (!isMovingIn)
        {
            mo.mMount_BeingRiddenByEntity = null;
        }
	}


	/// <summary>
	/// Applies an orb's reward from the switch named by the map object's first int flag. Unknown
	/// switches are ignored. Rewards are granted even when the entity has no controlling player;
	/// only the messages need one.
	/// </summary>
	public static void orb_Process(cEntity eIn, cMapObject moIn)
    {
        // Global data
        cSwitchData fSwitch = DBSwitch.getSafe(moIn.getFlag_Int1());
        if (fSwitch == null)
        {
            return;
        }
        cFlag flagData = fSwitch.mFlagData;

        cPlayer playerIn = eIn.mControlledByPlayer;
		
		/*Orb Functions
		 function 0=Attribute Mod
		 function 1=Exp
		 function 2=Skill Exp*/
        if (flagData.mInt1 == 0)
        {
            // +Attribute 
            attributes_GiveAllPlayerEntities(flagData.mInt2, flagData.mInt3, true, true);
        }
        else if (flagData.mInt1 == 1)
        {
            // Get experience from orb
            string textExperience = cLanguage.experience_GetTextFromOrb(exp_Give(eIn, flagData.mFloat1));

			// Empty text or no controlling player shows nothing. Speedrun mode keeps the visual
			// log line but skips the OK window.
			if (textExperience != "" && playerIn != null)
			{
				cVisualLogManager.addGeneric(textExperience);

				if (!cGameSettings.MODE_SPEEDRUN)
				{
					cWindow_Message.mSpecificClassInstance.reqNew_OK(playerIn, textExperience, null, cLanguage.EXPERIENCE_GAINED);
				}
			}

		}
		else if (flagData.mInt1 == 2)
        {
            // Find skill via index
            cSkillData skillUpgradeData = DBSkill.getSafe(flagData.mInt2);
            if (skillUpgradeData != null)
            {
                // Give full skill experience
                float granEXPWithBonus = skill_GiveExp_All(eIn, skillUpgradeData, flagData.mFloat1);

                // Advice for obtaining the experience
                string textUpgradeAdvice = cLanguage.skill_Experience_GetTextFromOrb(skillUpgradeData, granEXPWithBonus);

				if (textUpgradeAdvice != "" && playerIn != null)
				{
					cVisualLogManager.addGeneric(textUpgradeAdvice);

					if (!cGameSettings.MODE_SPEEDRUN)
					{
						cWindow_Message.mSpecificClassInstance.reqNew_OK(playerIn, textUpgradeAdvice, null, cLanguage.SKILL_EXPERIENCE_GAINED);
					}
				}
			}
        }

        // The switch is activated, the map synced and prosperity recalculated only the first time.
        // Later pickups still give the reward above.
        if (!fSwitch.mIsActive)
        {
			fSwitch.mIsActive = true;
            cMapPresenter.sync_UpdateMapFromSwitchChange(fSwitch);

			if (fSwitch.mBelongsToPOIData != null)
			{
				if(fSwitch.mBelongsToPOIData.mProsperityData != null)
				{
					fSwitch.mBelongsToPOIData.mProsperityData.recalcProsperity();
				}
				
			}

		}
    }


	/// <summary>
	/// Asks pathfinding to walk the entity to its placeholder's map-load position. If no path is
	/// found and the flag allows it, the entity is teleported there with map index -1.
	/// </summary>
	public static void pathFinding_ReturnToSpawnPoint(cEntity e, float speedMultIn, bool teleportThereIfCantResolvePath)
	{
        if (e == null)
        {
            return;
        }
		if (!cPathFinding_2DTopDown.request(e, e.mLinkedPlaceholder.mMapPosition_FromMapLoad, speedMultIn, 1))
		{
			if (teleportThereIfCantResolvePath)
			{
				teleport_SendEntityTo(e, e.mLinkedPlaceholder.mMapPosition_FromMapLoad.mX, e.mLinkedPlaceholder.mMapPosition_FromMapLoad.mY, -1);
			}
		}
	}

    /// <summary>
    /// Forwards the joypad to an already open assignment window. Otherwise it opens the window only
    /// when no critical window is open, no fade is in progress or still dark, no map or stage
    /// change is under way, and the platform is not a console.
    /// </summary>
    public static void player_AssignWindow_ShowFromNewJoypadRequest(cJoypadDevice jp)
    {
        if (cWindow_JoypadAssign.mSpecificClassInstance == null)
        {
            return;
        }

		if (cWindow_JoypadAssign.mSpecificClassInstance.mIsActive)
		{
			cWindow_JoypadAssign.mSpecificClassInstance.notifyJoypadEnteredOrConfirmed(jp);
		}
		else
		{
            if (cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen)
            {
                return;
            }

			if(cFadeManager.isCurrentlyFadingToBlack() || cFadeManager.isCurrentlyFadingFromBlack_AndKindaVeryDarkStill())
            {
				return;
            }

            if (cUtil.isChangingMapOrStage())
            {
                return;
            }

            if (!cUtil.isConsole())
            {
                cWindow_JoypadAssign.mSpecificClassInstance.setActive(true);
            }
		}
	}

	/// <summary>
	/// Closes the assignment window and applies its choices to every player.
	/// </summary>
	public static void player_AssignWindow_HandleComplete()
	{
		if (cWindow_JoypadAssign.mSpecificClassInstance != null)
		{
			cWindow_JoypadAssign.mSpecificClassInstance.setActive(false);
		}

		player_FinalForceSyncAllJoypadAssignments(true);
	}

	/// <summary>
	/// With checks on, it first releases every player's joypad, then rebinds each detected joypad
	/// the window assigned (index 0 or more) and frees the rest. Next it reconciles players: a
	/// non-main player with a joypad is activated and joins if it has no entity, and a non-main
	/// player without one leaves if active. A main player without a joypad falls back from joypad
	/// input to touch on mobile, or to mouse and keyboard on PC when present.
	/// </summary>
	public static void player_FinalForceSyncAllJoypadAssignments(bool doChecksFromJoypadAssignWindow)
	{
		cJoypadDevice jp = null;
		cPlayer p = null;


		if (doChecksFromJoypadAssignWindow)
        {
			// Remove all currently set joypads
			for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
			{
				p = cPlayer.mStaticContainer_Array[i];
				if (p != null && p.mInputManager_Mem != null && p.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null)
				{
					p.mInputManager_Mem.mJoypadWrapper.mJoypadDevice.set_BeingUsed(null, true);
				}
			}

			for (int i = 0; i< cJoypadDeviceAssigner.mJoypadDeviceArray.Length; i++)
			{
				jp = cJoypadDeviceAssigner.mJoypadDeviceArray[i];
				if (jp.mIsActive_HasBeenDetected && jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer >= 0)
				{
					p = cPlayer.getPlayer(jp.mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer);
					cJoypadDeviceAssigner.setJoypad_BeingUsed(jp, p);
					// Input state is reset before joypad is marked as the most recently used
					// method, so the reset does not overwrite that choice.
					p.mInputManager_Mem.reset_Everything(true, false);
					p.mInputManager_Mem.setMostRecentlyUsedInputMethod_Joypad();
					p.mInputManager_Mem.mJoypadWrapper.guiNav_ProcessComeIntoScope_ForceLookForNew(false);
				}
				else
				{
					cJoypadDeviceAssigner.setJoypad_BeingUsed(jp, null);
				}
			}
		}


		for (int i = 0; i < cPlayer.mStaticContainer_TotalPlayers; i++)
		{
			p = cPlayer.mStaticContainer_Array[i];
			if (p != null && p.mInputManager_Mem != null)
			{
				if (p.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null)
				{
					if (!p.isMainPlayer())
					{
						p.setPlayerActive(true);
						if (p.mCurrentlyControllingEntity == null)
						{
							player2_JoinGame(p);
						}
					}
				}
				else
				{
					if(p.isMainPlayer())
                    {
                        if (cUtil.isConsole())
                        {
							cUtil.log("TODO: No controller for player 1!");
                        }
                        else
                        {
							if(p.mInputManager_Mem.mMostRecentlyUsedInputMethod == cInputManager.MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD)
                            {
								if (cUtil.isMobile())
								{
									p.mInputManager_Mem.setMostRecentlyUsedInputMethod_Touch();
								}
								else if (cUtil.isPC() && p.mInputManager_Mem.mHasKeyboardAndMouse)
								{
									p.mInputManager_Mem.setMostRecentlyUsedInputMethod_MouseKB();
								}
							}
						}
					}
					else
					{
						if(p.mIsActive_)
                        {
							player2_LeaveGame(p);
                        }
					}


				}
			}
		}


		// An active main player still without a joypad after all this triggers super message 1.
		cPlayer mainPlayer = cPlayer.getMainPlayer();
		if (mainPlayer != null && mainPlayer.mIsActive_ && mainPlayer.mInputManager_Mem.mJoypadWrapper.mJoypadDevice == null)
		{
			cWindow_SuperMessage.request(1, "");
		}
	}
	/// <summary>
	/// Works only in game, and only when player 2 is active and holds a joypad. It marks that
	/// player 2 left manually, then releases the joypad. On consoles it also records the joypad
	/// index so its next join request is ignored; elsewhere it marks the joypad as not detected.
	/// </summary>
	public static void player_ForcePlayer2LeaveGame_FromDropOut()
	{
		if (cCore.mAppState_QuickBool_IsInGame)
		{
			cPlayer p2 = cPlayer.getPlayer2();

			if (p2 == null || !p2.mIsActive_ || p2.mInputManager_Mem.mJoypadWrapper.mJoypadDevice == null)
			{
				return;
			}
			cJoypadDevice j = p2.mInputManager_Mem.mJoypadWrapper.mJoypadDevice;

			cPlatform.mInput_Player2HasJustLeftManuallyFromDropOut = true;
            cUtil.log("P2 leave game - player_ForcePlayer2LeaveGame_FromDropOut");


            if (cUtil.isConsole())
			{
				cPlatform.mInput_IgnoreJoinRequest_PlayerJustLeft_JPIndex = j.mJoypadIndexID;
				j.set_BeingUsed(null, true, true);
			}
			else
			{
				cJoypadDeviceAssigner.setJoypad_Detected(j, false);
			}
		}
	}
}
