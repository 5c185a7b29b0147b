/*
 * Drives an entity through one scripted move at a time: set() stores the kind of move (walk to a
 * point, leap or fly off in a fixed direction, or follow minecart rail targets), a speed
 * multiplier, a timeout and optional actions. movement_Update() is then called with the current
 * position to steer the rigidbody, keep the map position and sorting order in step, and count the
 * timeout down by the game-timer multiplier. On arrival or timeout, processFinished() zeroes
 * velocity, syncs the map position, can ask the entity to drop this extension, and runs the
 * completion or timeout action. Minecart moves do not stop at each target; they ask cGameChanger
 * for the next one.
 */
using UnityEngine;

public class cEntityExtension_Automove
{
    /// <summary>
    /// Values for mType; movement_Update returns false without moving for any other value.
    /// </summary>
    public const int TYPE_WALKTO = 0;
    public const int TYPE_LEAP = 1;
    public const int TYPE_MINECART = 2; //auto target
    public const int TYPE_BIRD_FLY_AWAY = 3; //auto target

    /// <summary>
    /// Default timeout in seconds when set() is given none.
    /// </summary>
    public const float TIMEOUT_WALK_5s = 5f;

    /// <summary>
    /// Entity whose transform, rigidbody, map position and animation this extension drives; fixed
    /// by the constructor.
    /// </summary>
    private cEntity mLinkedEntity;

    public int mType;
    /// <summary>
    /// Seconds left before the move ends, decremented each update by deltaTime times the player or
    /// generic timer multiplier, so time with a zero multiplier never counts.
    /// </summary>
    public float mTimeLeft;

    /// <summary>
    /// When true, a completion action also runs on timeout, and processFinished then returns before
    /// the timeout action, so only one of the two actions runs.
    /// </summary>
    public bool mProcessCompleteActionEvenIfTimeOut = true;
    public cAction mActionOnComplete;
    public cAction mActionOnTimeOut;

    public float mSpeedMult = 1f;

    /// <summary>
    /// World position to reach for WALKTO and MINECART; unit direction for LEAP and BIRD_FLY_AWAY,
    /// normalized by set().
    /// </summary>
    public Vector3 mTargetPositionOrDirection;
    /// <summary>
    /// Transform position at the end of the last update, or at set(); if it equals the current
    /// position the entity has not moved, and the overshoot check is skipped.
    /// </summary>
    public Vector3 mPositionPrevious; //has the position actually been updated yet?

    /// <summary>
    /// Speed multiplier gained per second while flying away, e.g. starting at 1 the multiplier is
    /// about 3 after 2 seconds.
    /// </summary>
    public const float BIRD_FLY_AWAY_ACCELERATIONSPEEDMULT = 1f;
    
    public cEntityExtension_Automove(cEntity entityIn)
    {
        mLinkedEntity = entityIn;
    }

    /// <summary>
    /// Direction moves are normalized so speed comes only from speedMultIn, e.g. (3,4,0) becomes
    /// (0.6,0.8,0). Recording the position here gives the first update a baseline equal to the
    /// current position, so the overshoot check does not run until the entity has moved.
    /// </summary>
    public void set(int typeIn, Vector3 targetOrDirectionIn, float speedMultIn, float timeLeft = TIMEOUT_WALK_5s, cAction actionOnCompleteIn = null, bool processCompleteActionEvenIfTimeOut = true, cAction actionOnTimeOut = null)
    {
        if (typeIn == TYPE_LEAP || typeIn == TYPE_BIRD_FLY_AWAY)
        {
            targetOrDirectionIn = targetOrDirectionIn.normalized;
        }
        mTargetPositionOrDirection = targetOrDirectionIn;
        mType = typeIn;
        mTimeLeft = timeLeft;
        mSpeedMult = speedMultIn;
        mActionOnComplete = actionOnCompleteIn;
        mProcessCompleteActionEvenIfTimeOut = processCompleteActionEvenIfTimeOut;
        mActionOnTimeOut = actionOnTimeOut;

        mPositionPrevious = mLinkedEntity.transform.position;
    }

    /// <summary>
    /// Changes only the target and timer, keeping type, speed and actions; unlike set(), a
    /// direction passed here is not normalized.
    /// </summary>
    public void setTarget_AsAnUpdate(Vector3 targetOrDirectionIn, float timeLeft)
    {
        mTargetPositionOrDirection = targetOrDirectionIn;
        mTimeLeft = timeLeft;
    }

    /// <summary>
    /// Returns true when a completion action ran or the move did not complete; false only for a
    /// completed move whose completion action was null. Minecart passes deleteNow false so the
    /// extension survives to take the next rail target.
    /// </summary>
    public bool processFinished(bool didComplete, bool deleteNow = true)
    {
        mLinkedEntity.setRigidbyVelocityZero(); //velocity seems to be conserved oddly

        // The map position is taken from the final transform so grid-based code sees where the
        // entity actually stopped.
        mLinkedEntity.mMapPosition.setFromUnityPosition(mLinkedEntity.transform.position);

        mLinkedEntity.setSortingOrder();

        if (deleteNow)
        {
            mLinkedEntity.automove_Delete();
        }

        if (mProcessCompleteActionEvenIfTimeOut || didComplete)
        {
            if (mActionOnComplete != null)
            {
                cAction actionTemp = mActionOnComplete;
                mActionOnComplete = null; //MUST do this first in case the action is a wait
                cActionManager.processAction(actionTemp, mLinkedEntity);
                return true;
            }
        }

        // On timeout the entity is set back to a stopped animation and neutral vertical facing
        // before any timeout action runs.
        if (!didComplete)
        {
            mLinkedEntity.animation_SetMoving(0f);
            mLinkedEntity.flip_RotateY(0f);

            if (mActionOnTimeOut != null)
            {
                cAction actionTemp = mActionOnTimeOut;
                mActionOnTimeOut = null;
                cActionManager.processAction(actionTemp, mLinkedEntity);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns true while the move is still running; when it ends, returns what processFinished
    /// gives, except a minecart timeout, which returns false.
    /// </summary>
    public bool movement_Update(Vector3 currentPositionIn)
    {
        // Determine the new position
        if (cGameTimer.mTimerMult_Generic == 0f)
        {
            mLinkedEntity.animation_SetMoving(0f); //just reset the spine state, should initialise
            return true; //but don't actually progress
        }
        if (mType == TYPE_WALKTO)
        {
            // Player entities count down on the player multiplier, others on the generic one, e.g.
            // a 0.016 s frame at multiplier 0.5 takes 0.008 s off.
            mTimeLeft -= Time.deltaTime * (mLinkedEntity.mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);

            if (mTimeLeft <= 0f)
            {
                return processFinished(false);
            }

            // Compares with the position passed in, while the crossing checks below read the
            // transform directly.
            bool checkStuckInTarget = mPositionPrevious != currentPositionIn;

            Vector3 difference = mTargetPositionOrDirection - currentPositionIn;
            float dist = difference.magnitude;

            // Arrival is within a set distance, not exact equality, since physics steps rarely
            // land exactly on the target.
            if (dist <= cGameSettings.ENTITY_AUTOMOVE_DISTANCECHECK)
            {
                mLinkedEntity.animation_SetMoving(0f); //just reset the spine state, should initialise
                return processFinished(true);
            }

            // Unit vector toward the target; setRigidbyVelocity scales it by mSpeedMult.
            Vector3 newDirection = (difference / dist).normalized;

            if (checkStuckInTarget)
            {
                // An axis was crossed when the previous x is on one side of the target and the
                // current x on the other; that axis is then zeroed so the entity stops pushing
                // back and forth, and an overshoot beyond half a tile snaps x to the target, e.g.
                // target 10, previous 9.8, now 10.7 with a half tile of 0.5 gives x = 10.
                if (((mPositionPrevious.x < mTargetPositionOrDirection.x && mLinkedEntity.transform.position.x > mTargetPositionOrDirection.x) || (mPositionPrevious.x > mTargetPositionOrDirection.x && mLinkedEntity.transform.position.x < mTargetPositionOrDirection.x)))
                { //just got pushed past the target, nullify x or snap to target (this would happen eg when walking across the road to the backpacking hut)
                    newDirection.x = 0f;
                    if (Mathf.Abs(mLinkedEntity.transform.position.x - mTargetPositionOrDirection.x) > cGameSettings.UNITY_TILEWHALF)
                    {
                        mLinkedEntity.transform.position = new Vector3(mTargetPositionOrDirection.x, mLinkedEntity.transform.position.y, mLinkedEntity.transform.position.z);
                    }
                }
                // Same crossing rule on y, using half the tile height as the snap limit.
                if (((mPositionPrevious.y < mTargetPositionOrDirection.y && mLinkedEntity.transform.position.y > mTargetPositionOrDirection.y) || (mPositionPrevious.y > mTargetPositionOrDirection.y && mLinkedEntity.transform.position.y < mTargetPositionOrDirection.y)))
                {
                    newDirection.y = 0f;
                    if (Mathf.Abs(mLinkedEntity.transform.position.y - mTargetPositionOrDirection.y) > cGameSettings.UNITY_TILEHHALF)
                    {
                        mLinkedEntity.transform.position = new Vector3(mLinkedEntity.transform.position.x, mTargetPositionOrDirection.y, mLinkedEntity.transform.position.z);
                    }
                }
            }

            mLinkedEntity.setRigidbyVelocity(ref newDirection, mSpeedMult);

            mLinkedEntity.mMapPosition.setFromUnityPosition(mLinkedEntity.transform.position);
            // A placeholder's character data keeps its own current map position, which is copied
            // here each frame so it tracks the moving entity.
            if (mLinkedEntity.mLinkedPlaceholder != null && mLinkedEntity.mLinkedPlaceholder.mCharacterData != null)
            {
                mLinkedEntity.mLinkedPlaceholder.mCharacterData.mMapPosition_Current_.set(mLinkedEntity.mMapPosition);
            }
            // Stored after any snap so the next frame's crossing test starts from the corrected
            // position.
            mPositionPrevious = mLinkedEntity.transform.position;

            // Left/right facing only changes with horizontal motion, so a purely vertical walk
            // keeps the last flip, while the y component always drives flip_RotateY.
            if (newDirection.x != 0f)
            {
                mLinkedEntity.flip_Set(newDirection.x < 0);
            }
            mLinkedEntity.flip_RotateY(newDirection.y);

            mLinkedEntity.setSortingOrder();
            // Animation speed follows the move's speed multiplier.
            mLinkedEntity.animation_SetMoving(mSpeedMult);

            return true;
        }
        else if (mType == TYPE_LEAP) //keep going until out of time
        {
            // Leaps have no target to reach: running out of time counts as completion, so
            // processFinished gets true.
            mTimeLeft -= Time.deltaTime * (mLinkedEntity.mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);

            if (mTimeLeft <= 0f)
            {
                return processFinished(true);
            }

            // The stored direction is used for velocity every frame, so a leap keeps a constant
            // heading and speed.
            mLinkedEntity.setRigidbyVelocity(ref mTargetPositionOrDirection, mSpeedMult);

            mLinkedEntity.mMapPosition.setFromUnityPosition(mLinkedEntity.transform.position);
            if (mLinkedEntity.mLinkedPlaceholder != null && mLinkedEntity.mLinkedPlaceholder.mCharacterData != null)
            {
                mLinkedEntity.mLinkedPlaceholder.mCharacterData.mMapPosition_Current_.set(mLinkedEntity.mMapPosition);
            }

            mLinkedEntity.setSortingOrder();

            return true;
        }
        else if (mType == TYPE_BIRD_FLY_AWAY) //keep going until out of time
        {
            mTimeLeft -= Time.deltaTime * (mLinkedEntity.mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);

            if (mTimeLeft <= 0f)
            {
                return processFinished(true);
            }

            // Speed grows each frame using raw deltaTime, while the timeout above uses the
            // game-timer multiplier.
            mSpeedMult += BIRD_FLY_AWAY_ACCELERATIONSPEEDMULT * Time.deltaTime;

            mLinkedEntity.setRigidbyVelocity(ref mTargetPositionOrDirection, mSpeedMult);

            mLinkedEntity.mMapPosition.setFromUnityPosition(mLinkedEntity.transform.position);
            if (mLinkedEntity.mLinkedPlaceholder != null && mLinkedEntity.mLinkedPlaceholder.mCharacterData != null)
            {
                mLinkedEntity.mLinkedPlaceholder.mCharacterData.mMapPosition_Current_.set(mLinkedEntity.mMapPosition);
            }

            mLinkedEntity.setSortingOrder();

            return true;
        }
        else if (mType == TYPE_MINECART)
        {
            mTimeLeft -= Time.deltaTime * (mLinkedEntity.mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic);

            // On timeout the extension is deleted without completion, then the rider is taken off
            // the mount at once, and false is returned.
            if (mTimeLeft <= 0f)
            {
                processFinished(false);
                cGameChanger.mount_ExitIMMEDIATELY_NoAnimation(mLinkedEntity);
                return false;
            }

            // The cart sound plays only on frames where the 100 ms universal timer fires, with a
            // random value between 0.8 and 1.
            if (cUtil.isUniversalTimeActiveThisFrame_100ms())
            {
                cAudioSFX.play(cAudioSFXTQ.sMO_Minecart, cUtil.randomFloat(0.8f, 1f));
            }

            bool checkStuckInTarget = mPositionPrevious != currentPositionIn;

            Vector3 difference = mTargetPositionOrDirection - currentPositionIn;
            float dist = difference.magnitude;

            // At a rail target the move finishes without deleting this extension, which also runs
            // any completion action; if no next target resolves, true is returned and the cart
            // stops here. Otherwise difference is recomputed from mTargetPositionOrDirection so a
            // target changed by the helper is steered to this same frame, with a small camera
            // shake per segment.
            if (dist <= cGameSettings.ENTITY_AUTOMOVE_DISTANCECHECK)
            {
                mLinkedEntity.animation_SetMoving(0f); //just reset the spine state, should initialise
                processFinished(true, false);

                if (!cGameChanger.mount_MinecartHelper_ResolveNextTarget(mLinkedEntity))
                {
                    return true; //stop
                }

                difference = mTargetPositionOrDirection - currentPositionIn;
                dist = difference.magnitude;

                cCamera.shake_Request(0.03f);
            }

            Vector3 newDirection = (difference / dist).normalized;

            if (checkStuckInTarget)
            {
                if (((mPositionPrevious.x < mTargetPositionOrDirection.x && mLinkedEntity.transform.position.x > mTargetPositionOrDirection.x) || (mPositionPrevious.x > mTargetPositionOrDirection.x && mLinkedEntity.transform.position.x < mTargetPositionOrDirection.x)))
                { //just got pushed past the target, nullify x or snap to target (this would happen eg when walking across the road to the backpacking hut)
                    newDirection.x = 0f;
                    if (Mathf.Abs(mLinkedEntity.transform.position.x - mTargetPositionOrDirection.x) > cGameSettings.UNITY_TILEWHALF)
                    {
                        mLinkedEntity.transform.position = new Vector3(mTargetPositionOrDirection.x, mLinkedEntity.transform.position.y, mLinkedEntity.transform.position.z);
                    }
                }
                if (((mPositionPrevious.y < mTargetPositionOrDirection.y && mLinkedEntity.transform.position.y > mTargetPositionOrDirection.y) || (mPositionPrevious.y > mTargetPositionOrDirection.y && mLinkedEntity.transform.position.y < mTargetPositionOrDirection.y)))
                {
                    newDirection.y = 0f;
                    if (Mathf.Abs(mLinkedEntity.transform.position.y - mTargetPositionOrDirection.y) > cGameSettings.UNITY_TILEHHALF)
                    {
                        mLinkedEntity.transform.position = new Vector3(mLinkedEntity.transform.position.x, mTargetPositionOrDirection.y, mLinkedEntity.transform.position.z);
                    }
                }
            }

            mLinkedEntity.setRigidbyVelocity(ref newDirection, mSpeedMult);

            // Unlike walking, the minecart path does not copy the map position into placeholder
            // character data.
            mLinkedEntity.mMapPosition.setFromUnityPosition(mLinkedEntity.transform.position);
            mPositionPrevious = mLinkedEntity.transform.position;

            if (newDirection.x != 0f)
            {
                mLinkedEntity.flip_Set(newDirection.x < 0);
            }
            mLinkedEntity.flip_RotateY(newDirection.y);

            mLinkedEntity.setSortingOrder();
            return true;
        }

        return false;
    }
}
