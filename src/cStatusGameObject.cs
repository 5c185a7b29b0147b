/*
 * Shows a status on an entity as a pooled particle object. setActive either attaches it at the
 * entity's transform and records the owning cStatus, or parks it under the status parent node and
 * clears the owner's link to it. A delayed release stops emission and deactivates the object only
 * when the particle system reports it has stopped.
 */
using UnityEngine;

//Make sure the particle system doesnt play on awake and the "stop action" is disabled
public class cStatusGameObject : MonoBehaviour
{
    public ParticleSystem mParticleSystem;
    public cStatus mBelongToStatus;

    [System.NonSerialized]
    public bool mIsActive = false;
    private bool mSetInactiveWhenParticleStopped = false;

    public void Awake()
    {
        if (mParticleSystem == null)
        {
            mParticleSystem = GetComponent<ParticleSystem>();
        }
    }

    /// <summary>
    /// Particles are stopped and cleared on every call, so a reused object never carries particles
    /// over from its last owner.
    /// </summary>
    public void setActive(bool valIn, cStatus statusIn, Transform parentIn)
    {
        mIsActive = valIn;

        if (mParticleSystem)
        {
            mParticleSystem.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
        }

        if (valIn)
        {
            gameObject.transform.SetParent(parentIn);
            gameObject.transform.localPosition = Vector3.zero;

            gameObject.SetActive(valIn);

            mSetInactiveWhenParticleStopped = false;
            mBelongToStatus = statusIn;

            // Only emission type 0 starts playing here; types 1 and 2 wait for playParticle on
            // each tick.
            if (mParticleSystem != null && statusIn != null && statusIn.mStatusData.mEmissionType == 0)
            {
                mParticleSystem.Play();
            }
        }
        else
        {
            gameObject.transform.SetParent(cMapPresenter.mParentNode_Status);
            gameObject.SetActive(valIn);

            // The owner's link is cleared only if it still points here, so releasing this object
            // never detaches another object the status now uses.
            if (mBelongToStatus != null && mBelongToStatus.mStatusGameObject == this)
            {
                mBelongToStatus.mStatusGameObject = null;
            }

            mSetInactiveWhenParticleStopped = false;
        }
    }

    /// <summary>
    /// Stops new emission but lets live particles finish, and OnParticleSystemStopped then
    /// deactivates the object.
    /// </summary>
    public void requestSetInactiveWhenParticleStopped()
    {
        mSetInactiveWhenParticleStopped = true;
        mParticleSystem.Stop(false, ParticleSystemStopBehavior.StopEmitting);
    }

    public void playParticle()
    {
        if (mParticleSystem == null)
        {
            return;
        }

        if (mBelongToStatus.mStatusData.mEmissionType == 1)
        {
            mParticleSystem.Play();
        }
        else if (mBelongToStatus.mStatusData.mEmissionType == 2)
        {
            // Burst size scales the misc value against mMiscValueMax and is clamped between 1 and
            // mMaxParticles. Example: value 5, max value 10 and mMaxParticles 8 give 4 particles;
            // a value of 0 still emits 1.
            mParticleSystem.Emit((int)Mathf.Clamp((mBelongToStatus.mExtraValue_ForMiscPurposes / mBelongToStatus.mStatusData.mMiscValueMax) * mBelongToStatus.mStatusData.mMaxParticles, 1, mBelongToStatus.mStatusData.mMaxParticles));
        }
    }

    //This event will be sent by the particle system when it stops.
    public void OnParticleSystemStopped()
    {
        if (mSetInactiveWhenParticleStopped)
        {
            setActive(false, null, null);
        }
    }
}
