/*
 * One status effect on an entity: it tracks the ticks left and the time to the next tick, runs the
 * status data's per-tick action, and drives an optional particle object taken from its cStatusData
 * pool. The owning status extension advances it through updateManual_ReturnFalseForResyncNeeded,
 * which removes the status from that extension once its ticks run out. The particle object can be
 * dropped and taken again while the status stays active, as the entity leaves and re-enters scope.
 */
using UnityEngine;

public class cStatus
{
    public cEntityExtension_Status mBelongToEntityStatusExtension;
    public bool mIsActive = false;

    public cStatusData mStatusData;
    public int mNumberOfTicksLeft;
    public float mTickDurationLeft = 1f;
    public float mStrengthMult = 1f;
    public cBuff[] mBuff_Copy = null;

    public cStatusGameObject mStatusGameObject = null;
    /// <summary>
    /// Only cleared here; while true, the next update fires a first tick at once instead of waiting
    /// a full tick duration, without using up a tick.
    /// </summary>
    public bool mJustBeenInit_PlayFirstTickNow = false;

    public float mExtraValue_ForMiscPurposes = 0f;    //this is just a random value that one can use, only reset when you reset it for such an instance

    public cStatus(cEntityExtension_Status entityStatusIn)
    {
        mBelongToEntityStatusExtension = entityStatusIn;
    }

    public void reset()
    {
        mJustBeenInit_PlayFirstTickNow = false;
        mExtraValue_ForMiscPurposes = 0f;
        setActive(false, true);
    }

    /// <summary>
    /// On deactivation, the particle object is released at once when asked or when its emission
    /// type is non-zero; a type 0 object instead stops emitting and releases itself once the
    /// particle system reports it has stopped.
    /// </summary>
    public void setActive(bool valIn, bool immediately)
    {
        mIsActive = valIn;

        if (valIn == false)
        {
            mBuff_Copy = null;

            if (mStatusGameObject != null)
            {
                if (immediately || mStatusData.mEmissionType != 0)
                {
                    mStatusGameObject.setActive(false, null, null);
                    mStatusGameObject = null;
                }
                else
                {
                    mStatusGameObject.requestSetInactiveWhenParticleStopped();
                }
            }
        }
    }

    public void respawnGameObjectOnly_FromEntityInScope()
    {
        if (mIsActive == false)
        {
            return;
        }

        mStatusGameObject = mStatusData.findFreeStatusGameObject();

        if (mStatusGameObject != null)
        {
            mStatusGameObject.setActive(true, this, mBelongToEntityStatusExtension.mLinkedEntity.transform);
        }
    }

    public void removeGameObjectOnly_Immediately_FromEntityOutOfScope()
    {
        if (mStatusGameObject == null)
        {
            return;
        }

        mStatusGameObject.setActive(false, null, null);
        mStatusGameObject = null;
    }

    /// <summary>
    /// Returns false only when the status ran out and was removed, telling the caller its status
    /// list changed. Permanent statuses never count down. The loop lets one long delta fire several
    /// ticks: with a 1 s tick duration, 0.3 s left and a delta of 2.5 s, three ticks fire and 0.8 s
    /// remains.
    /// </summary>
    public bool updateManual_ReturnFalseForResyncNeeded(float deltaIn)
    {
        if (mJustBeenInit_PlayFirstTickNow)
        {
            mJustBeenInit_PlayFirstTickNow = false;

            if (mStatusData.mBaseType == 0)
            {
                if (mStatusData.mEmissionType != 0 && mStatusGameObject != null)
                {
                    mStatusGameObject.playParticle();
                }

                cActionManager.processAction(mStatusData.mActionPerTick, mBelongToEntityStatusExtension.mLinkedEntity, (mBelongToEntityStatusExtension.mLinkedEntity.mControlledByPlayer), mBelongToEntityStatusExtension.mLinkedEntity.getCharacter(), mStrengthMult);
            }

            return true;
        }

        if (mStatusData.mIsPermanent_RemovedOnly)
        {
            return true;
        }

        mTickDurationLeft -= deltaIn;
        while (mTickDurationLeft <= 0f)
        {
            // The tick that brings the count to zero removes the status without playing a particle
            // or running the action.
            mNumberOfTicksLeft--;
            if (mNumberOfTicksLeft <= 0)
            {
                if (mBelongToEntityStatusExtension != null)
                {
                    mBelongToEntityStatusExtension.removeStatus(this, true);
                }

                return false;
            }

            if (mStatusData.mEmissionType != 0 && mStatusGameObject != null)
            {
                mStatusGameObject.playParticle();
            }

            mTickDurationLeft += mStatusData.mTick_Duration_Base;

            if (mStatusData.mBaseType == 0 && mBelongToEntityStatusExtension.mLinkedEntity != null)
            {
                cActionManager.processAction(mStatusData.mActionPerTick, mBelongToEntityStatusExtension.mLinkedEntity, (mBelongToEntityStatusExtension.mLinkedEntity.mControlledByPlayer), mBelongToEntityStatusExtension.mLinkedEntity.getCharacter(), mStrengthMult);
            }
        }

        return true;
    }
}
