/*
 * Represents up to two local players. Each player owns an input manager, a drag-and-drop manager
 * and a hit-direction indicator, and points to the entity it currently controls. The first player
 * created becomes the main player. The static helpers walk the first mStaticContainer_TotalPlayers
 * slots to update inputs, reset managers and pass scene changes on to each player's entity and
 * managers. Movement reads the input manager's movement vector and turns it into rigidbody
 * velocity, facing and map position for the controlled entity and any mount it rides. A separate
 * static routine gives a dead entity gravity until it lands.
 */
using UnityEngine;
using System; //for Math

public class cPlayer{
    public cEntity mCurrentlyControllingEntity;
    public int mControllingEntity_OriginalIndexInPlayerEntityArray;
    /// <summary>
    /// Fixed at two slots, so staticContainer_CreateNewPlayer can fill only indices 0 and 1.
    /// </summary>
    public static cPlayer[] mStaticContainer_Array = new cPlayer[2];
    private static cPlayer mMainPlayer;

    public bool mIsActive_;
    public int mPlayerIndexInContainer;
    public cInputManager mInputManager_Mem;
    public cDragAndDropManager mDragAndDropManager;
    public cPlayerHitDirection mPlayerHitDirectionObject;
    public cPlayerWindowCollection mPlayerWindow;

    public static int mStaticContainer_TotalPlayers = 0;
    public static bool m2PlayerModeActive = false;

    public bool mIsControllingCompanion_FromLoadedGameSaveFileUseOnly = false;

    /// <summary>
    /// The input manager is told whether it belongs to player index 0. A hit-direction indicator is
    /// spawned for each player at construction time.
    /// </summary>
    public cPlayer(int playerIndexIn) {
        mInputManager_Mem = new cInputManager(this, (playerIndexIn == 0));
        mPlayerIndexInContainer = playerIndexIn;
        mDragAndDropManager = new cDragAndDropManager(this);
        mPlayerHitDirectionObject = cSpawnManager.spawnPlayerHitDirection();
    }
    public void initFromEnterGame(){
        mPlayerWindow = cPlayerWindowCollection.staticContainer_GetForPlayer(this);
    }
    public static cPlayer getMainPlayer() {
        return mMainPlayer;
    }
    public static cPlayer getPlayer2() {
        return mStaticContainer_Array[1];
    }
    public static cPlayer getPlayer(int indexIn) {
        return mStaticContainer_Array[indexIn];
    }
    /// <summary>
    /// For the main player this returns slot 1, which is null until a second player has been
    /// created. Any other player gets the main player.
    /// </summary>
    public static cPlayer getOtherPlayer(cPlayer p) {
        if (p.isMainPlayer()) {
            if (mStaticContainer_Array.Length <= 1) {
                return null;
            }
            return mStaticContainer_Array[1];
        }
        return mMainPlayer;
    }
    /// <summary>
    /// Deactivating also releases the controlled entity through
    /// resetAll_FromCompleteUnloadOfPlayer, but mCurrentlyControllingEntity itself is left set.
    /// </summary>
    public void setPlayerActive(bool valIn) {
        this.mIsActive_ = valIn;
        if (valIn == false) {
            resetAll_FromCompleteUnloadOfPlayer();
        }
    }
    public bool isMainPlayer() {
        return this == mMainPlayer;
    }
    public void resetAll_FromCompleteUnloadOfPlayer() {
        if (mCurrentlyControllingEntity != null) {
            mCurrentlyControllingEntity.player_RemoveControllingPlayer(this);
        }
    }
    public cInteractionManager getInteractionManager() {
        if (mCurrentlyControllingEntity != null) {
            return mCurrentlyControllingEntity.mPlayerData.mInteractionManager;
        }
        return null;
    }
    public bool getInteractionManager(out cInteractionManager interactionMgr) {
        if (mCurrentlyControllingEntity != null && mCurrentlyControllingEntity != null && mCurrentlyControllingEntity.mPlayerData != null) {
            interactionMgr = mCurrentlyControllingEntity.mPlayerData.mInteractionManager;
            return interactionMgr != null;
        }
        interactionMgr = null;
        return false;
    }
    public bool isControllingCompanion() {
        // Player type 3 counts as a companion, and a missing entity or player data counts as not
        // controlling one.
        return mCurrentlyControllingEntity != null && mCurrentlyControllingEntity.mPlayerData != null && mCurrentlyControllingEntity.mPlayerData.mPlayerType == 3;
    }

    /// <summary>
    /// The old entity is detached only if it still names this player as its controller, so an
    /// entity that has already been taken by the other player is left alone. Passing null clears
    /// control without setting any back-reference.
    /// </summary>
    public void setCurrentlyControllingEntity(cEntity eIn, bool syncPlayerWindow = true) {
        if (mCurrentlyControllingEntity != null && mCurrentlyControllingEntity != eIn) {
            if (mCurrentlyControllingEntity.mControlledByPlayer == this) {
                mCurrentlyControllingEntity.player_RemoveControllingPlayer(this);
                mCurrentlyControllingEntity = null;
            }
        }
        mCurrentlyControllingEntity = eIn;
        if (eIn!=null) {
            // Sets the entity's back-reference to this player, which the detach check above relies
            // on when control next changes.
            eIn.mControlledByPlayer = this;

            if (cCore.isInGame()) { //Only respond to this if we're actually in the game....
                if (mPlayerWindow != null && syncPlayerWindow) {
                    mPlayerWindow.sync_FromSetControllingEntity();
                }
                // Foot position is refreshed only while in game. Outside the game, only the entity
                // and its back-reference are set.
                eIn.footPosition_Set();
            }
        }
    }
    /// <summary>
    /// Calls the entity, the drag-and-drop manager and the input manager in that order.
    /// sceneChange_ResyncFromSceneChange_ follows the same order afterwards.
    /// </summary>
    public void sceneChange_PrepareForSceneChange() {
        if (mCurrentlyControllingEntity != null) {
            mCurrentlyControllingEntity.sceneChange_PrepareForSceneChange();
        }
        if (mDragAndDropManager != null) {
            mDragAndDropManager.sceneChange_PrepareForSceneChange();
        }
        if (mInputManager_Mem != null) {
            mInputManager_Mem.sceneChange_PrepareForSceneChange();
        }
    }
    public void sceneChange_ResyncFromSceneChange_() {
        if (mCurrentlyControllingEntity != null) {
            mCurrentlyControllingEntity.sceneChange_ResyncFromSceneChange();
        }
        if (mDragAndDropManager != null) {
            mDragAndDropManager.sceneChange_ResyncFromSceneChange();
        }
        if (mInputManager_Mem != null) {
            mInputManager_Mem.sceneChange_ResyncFromSceneChange();
        }
    }

    //#####################################
    //---------------------------------------
    public static bool getPlayerEntityIfValid(int playerIndexIn, out cEntity e) {
        // The index must be 0 or 1, or the array access throws. An inactive player, or an active
        // one with no entity, yields false.
        if (mStaticContainer_Array[playerIndexIn] != null && mStaticContainer_Array[playerIndexIn].mIsActive_) {
            e = mStaticContainer_Array[playerIndexIn].mCurrentlyControllingEntity;
            return (e!=null);
        }
        e = null;
        return false;
    }
    public static bool getPlayerEntityIfValid(int playerIndexIn, out cPlayer p) {
        if (mStaticContainer_Array[playerIndexIn] != null && mStaticContainer_Array[playerIndexIn].mIsActive_) {
            p = mStaticContainer_Array[playerIndexIn];
            return true;
        }
        p = null;
        return false;
    }
    /// <summary>
    /// The first player created becomes the main player. Because the array has two slots, a third
    /// call would throw IndexOutOfRangeException.
    /// </summary>
    public static cPlayer staticContainer_CreateNewPlayer() {
        cPlayer p = new cPlayer(mStaticContainer_TotalPlayers);
        if (mStaticContainer_TotalPlayers == 0) {
            mMainPlayer = p;
        }
        mStaticContainer_Array[mStaticContainer_TotalPlayers] = p;
        mStaticContainer_TotalPlayers++;
        return p;
    }
    public static void staticContainer_SceneChange_PrepareAllPlayers() {
        for (int i = 0; i < mStaticContainer_TotalPlayers; i++) {
            if (mStaticContainer_Array[i] != null) {
                mStaticContainer_Array[i].sceneChange_PrepareForSceneChange();
            }
        }
    }
    public static void staticContainer_SceneChange_ResyncAllPlayers() {
        for (int i = 0; i < mStaticContainer_TotalPlayers; i++) {
            mStaticContainer_Array[i].sceneChange_ResyncFromSceneChange_();
        }
    }
    /// <summary>
    /// Only active players get an input update, while the reset helpers below reset every created
    /// player whether active or not.
    /// </summary>
    public static void staticContainer_UpdateInputManagers() {
        for (int i = 0; i < mStaticContainer_TotalPlayers; i++) {
            if (mStaticContainer_Array[i].mIsActive_) {
                mStaticContainer_Array[i].mInputManager_Mem.inputFlow_Update();
            }
        }
    }
    public static void staticContainer_ResetInputManagers() {
        for (int i = 0; i < mStaticContainer_TotalPlayers; i++) {
            mStaticContainer_Array[i].mInputManager_Mem.reset_Everything(true, false);
        }
    }

    /// <summary>
    /// Each player's input manager is reset, and then the interaction manager is reset when the
    /// entity, its player data and the manager all exist.
    /// </summary>
    public static void staticContainer_ResetInputManagersAndInteractions() {
        for (int i = 0; i < mStaticContainer_TotalPlayers; i++) {
            mStaticContainer_Array[i].mInputManager_Mem.reset_Everything(true, false);
            if (mStaticContainer_Array[i].mCurrentlyControllingEntity != null) {
                if (mStaticContainer_Array[i].mCurrentlyControllingEntity.mPlayerData != null) {
                    if (mStaticContainer_Array[i].mCurrentlyControllingEntity.mPlayerData.mInteractionManager != null) {
                        mStaticContainer_Array[i].mCurrentlyControllingEntity.mPlayerData.mInteractionManager.resetEverything(true);
                    }
                }
            }
        }
    }
    public static void allPlayers_ResetClassManagersFromMapChange() {
        for (int i = 0; i < mStaticContainer_TotalPlayers; i++) {
            if (mStaticContainer_Array[i].mInputManager_Mem != null) {
                mStaticContainer_Array[i].mInputManager_Mem.reset_Everything(true, false);
            }
            if (mStaticContainer_Array[i].mDragAndDropManager != null) {
                mStaticContainer_Array[i].mDragAndDropManager.reset();
            }
        }
    }
    
    //static Stuff
    public static Vector2 mPhysics_RaycastDirection_D = new Vector2(0f, -1f);


    //#####################################
    //## Movement
    //---------------------------------------
    public void movement_ResetMovementPhysics() {
        if (mCurrentlyControllingEntity != null) {
            mCurrentlyControllingEntity.mRigidbody2D.velocity = Vector3.zero;
        }
    }
    /// <summary>
    /// Needs a controlled entity, since it is read without a null check. While riding a minecart
    /// the player's input does not move the entity, and 0 is returned.
    /// </summary>
    public float movement_Update(Vector3 currentPositionIn) {
        if (mCurrentlyControllingEntity.mExtension_Mount != null && mCurrentlyControllingEntity.mExtension_Mount.isRidingMinecart()) {
            return 0f;
        }
        return movement_Update_As2DRPG(currentPositionIn);
    }
    private float movement_Update_As2DRPG(Vector3 currentPositionIn) {
        Vector3 vMovement = mInputManager_Mem.mMovementVector;
        float magOut = vMovement.magnitude;
        // Input above 0.05 in magnitude counts as moving and resets the idle timer, so small stick
        // drift does not.
        if (magOut > 0.05f) {
            mCurrentlyControllingEntity.mPlayerData.mTimeSinceLastMoved = 0;
        }
        if (mCurrentlyControllingEntity.mBuff_IsConfused) {
            // Confusion reverses direction but keeps the speed, so the magnitude stays the same.
            vMovement *= -1;
        }
        mCurrentlyControllingEntity.setRigidbyVelocity(ref vMovement, 1f);
        // The 0.002 dead zone keeps the current facing when horizontal movement is about zero, for
        // example when moving straight up or down.
        if (vMovement.x < -0.002f) {
            mCurrentlyControllingEntity.flip_Set(true);
        } else if (vMovement.x > 0.002f) {
            mCurrentlyControllingEntity.flip_Set(false);
        }
        mCurrentlyControllingEntity.flip_RotateY(vMovement.y);
        mCurrentlyControllingEntity.mMapPosition.setFromUnityPosition(mCurrentlyControllingEntity.transform.position);
        mCurrentlyControllingEntity.setSortingOrder(0);
        
        // A mount copies the rider's flip target, vertical rotation and movement amount, so it
        // faces and animates together with the rider.
        if (mCurrentlyControllingEntity.mExtension_Mount != null && mCurrentlyControllingEntity.mExtension_Mount.mCurrentMount != null && mCurrentlyControllingEntity.mExtension_Mount.mCurrentMount.mRidingOnEntity_2DRPGOnly != null) {
            cEntity mount = mCurrentlyControllingEntity.mExtension_Mount.mCurrentMount.mRidingOnEntity_2DRPGOnly;
            mount.flip_CopyFrom(mCurrentlyControllingEntity.mPercChanger_Flip.mTarget);
            mount.flip_RotateY(vMovement.y);
            mount.animation_SetMoving(vMovement.magnitude);
        }

        // Returns the magnitude after setRigidbyVelocity, which takes the vector by ref.
        return vMovement.magnitude;
    }
    

    /// <summary>
    /// In top-down levels this does nothing. Otherwise the entity's stored side-scroller velocity
    /// acts as gravity, and the function always returns 0.
    /// </summary>
    public static float movement_Update_As2DSideScroller_ASDEADENTITY(cEntity e, Vector3 currentPositionIn) {
        if (cLevelManager.mCurrentLevelData.isTopdown()) {
            return 0f;
        }

        // Y drops by 1 per second times the player timer multiplier.
        e.mPhysics_2DSideScroller.y -= 1f * Time.deltaTime * cGameTimer.mTimerMult_Player;
        // grav is a copy, so grav.y is zeroed separately below to keep this frame's move from
        // still pulling downward after landing.
        Vector3 grav = e.mPhysics_2DSideScroller;
        if (grav.y < 0) {
            // Casts a thin box as wide as the collider's half-width, downward for half its height
            // plus 0.02, so only ground touching the feet is found. With a 0.5 extent, the reach
            // is 0.52.
            float verticalRayCastDist = (e.mCollider.bounds.extents.y + 0.02f);
            RaycastHit2D rayHit = Physics2D.BoxCast((Vector2)currentPositionIn, new Vector2(e.mCollider.bounds.extents.x, 0.01f), 0f, mPhysics_RaycastDirection_D, verticalRayCastDist, cGameSettings.LAYERMASK_ENTITYCOLLISION_GROUND);
            if (rayHit.collider && rayHit.collider.isTrigger==false) {
                // On landing the horizontal drift is cut to a tenth, for example 2 becomes 0.2,
                // and the fall stops.
                e.mPhysics_2DSideScroller.x *= 0.1f;
                e.mPhysics_2DSideScroller.y = 0;
                grav.y = 0;
                e.mIsOnGround = true;
            }
        }
        // The step is the velocity times deltaTime times the entity's player movement speed,
        // applied through MovePosition so that rigidbody collisions still hold.
        e.mRigidbody2D.MovePosition(currentPositionIn + grav * Time.deltaTime * e.getMovementSpeed_Player(1f));
        return 0f;
    }
    private float movement_Update_As2DSideScroller(Vector3 currentPositionIn) {
        cUtil.log("TODO: Update the movmemnt code using velocity!");
        return 0f;
    }
    private float movement_Update_As2DSideScroller_TopdownMode(Vector3 currentPositionIn) {
        cUtil.log("TODO: Update the movmemnt code using velocity!");
        return 0f;
    }
    private float movement_Update_As2DSideScroller_UFO(Vector3 currentPositionIn) {
        cUtil.log("TODO: Update the movmemnt code using velocity!");
        return 0f;
    }
    private float movement_Update_AsVisualNovel(Vector3 currentPositionIn) {
        if (cLevelManager.mCurrentLevelData.isTopdown()) {
            return movement_Update_AsVisualNovel_TopdownMode(currentPositionIn);
        }
        return 0f;
    }
    private float movement_Update_AsVisualNovel_TopdownMode(Vector3 currentPositionIn) {
        cUtil.log("TODO: Update the movmemnt code using velocity!");
        return 0f;
    }
}
