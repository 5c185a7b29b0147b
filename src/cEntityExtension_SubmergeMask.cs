/*
 * Sinks an entity's Spine visual and collider downward while it is submerged. A 0-to-1 fraction
 * eases toward 1 on activation and toward 0 on deactivation, and the Spine mask mode is switched
 * to show only what lies inside this mask. setActive chooses an instant or gradual change. Update
 * advances the fraction each frame, reapplies the offset, and on arrival calls setActive
 * immediately to settle the final state.
 */
using UnityEngine;

public class cEntityExtension_SubmergeMask : MonoBehaviour
{
    public const float PERCCHANGERSPEED_GOING_ACTIVE = 5;
    public const float PERCCHANGERSPEED_GOING_INACTIVE = 10;

    public Transform mTransform_HeightLowest;
    public SpriteMask mMask;

    [System.NonSerialized]
    public cEntity mLinkedEntity;

    [System.NonSerialized]
    public bool mIsActive = false;

    public cPercChanger mCurrentValue = new cPercChanger(0, PERCCHANGERSPEED_GOING_ACTIVE, 0);

    public void init(cEntity entityIn, Transform parentIn) 
    {
        mLinkedEntity = entityIn;

        transform.SetParent(parentIn);
        transform.localPosition = Vector3.zero;
    }

    public void setActive(bool valIn, bool immediately) 
    {
        // Work is skipped only when both the flag and the target already match, so a deactivation
        // still in progress can be reversed.
        if (mIsActive == valIn && mCurrentValue.mTarget == (valIn ? 1.0f : 0.0f)) { return; }

        if (immediately)
        {
            mIsActive = valIn;
            mCurrentValue.setCurrentAndTarget_AsSame(valIn ? 1 : 0);

            if (gameObject.activeSelf != valIn)
            {
                gameObject.SetActive(valIn);
            }

            syncSpinePosition(true);
        }
        else
        {
            if (valIn)
            {
                mIsActive = true;
                mCurrentValue.mSpeed = PERCCHANGERSPEED_GOING_ACTIVE;
                mCurrentValue.setTarget(1.0f);
            }
            else
            {
                // Deactivating keeps mIsActive true and the GameObject enabled while the fraction
                // falls. Update later calls setActive(false, true) at zero to switch both off.
                mCurrentValue.mSpeed = PERCCHANGERSPEED_GOING_INACTIVE;
                mCurrentValue.setTarget(0.0f);
            }

            syncSpinePosition(true);

            if (valIn && !gameObject.activeSelf) 
            {
                gameObject.SetActive(true);
            }
        }
    }

    private void syncSpinePosition(bool setMaskingModeNow) 
    {
        cSpineHelper spineHelper = mLinkedEntity.mSpineHelper_Current_Ref;
        if (spineHelper == null) { return; }

        if (setMaskingModeNow) 
        {
            if (mIsActive)
            {
                spineHelper.setMaskInteraction_VisibleInsideMask();
            }
            else 
            {
                spineHelper.setMaskInteraction_None();
            }
        }

        // A distance in world units: current fraction times tile height times the submerge depth
        // in tiles.
        float submergeDepth = mCurrentValue.mCurrent * cGameSettings.UNITY_TILEH * cGameSettings.ENTITY_SUBMERGE_HEIGNTDIFF_ASTILE;

        // Only y and z come from the stored original position, so x keeps whatever the Spine
        // object currently has.
        spineHelper.mGameObject.transform.localPosition = new Vector3(
            spineHelper.mGameObject.transform.localPosition.x,
            spineHelper.mOriginalLocalPosition.y - submergeDepth,
            spineHelper.mOriginalLocalPosition.z);

        if (mLinkedEntity.mCollider != null) 
        {
            mLinkedEntity.mCollider.offset = new Vector2(
            mLinkedEntity.mCollider_OriginalOffset.x,
            mLinkedEntity.mCollider_OriginalOffset.y - submergeDepth);
        }
    }

    // Update is called once per frame
    public void Update()
    {
        // Player entities use the player timer multiplier and all others use the generic one.
        if (mCurrentValue.updateLinear(Time.deltaTime * (mLinkedEntity.mPlayerData != null ? cGameTimer.mTimerMult_Player : cGameTimer.mTimerMult_Generic)))
        {
            syncSpinePosition(false);

            if (mCurrentValue.mCurrent == mCurrentValue.mTarget)
            {
                setActive(mCurrentValue.mTarget == 1.0f, true);
            }
        }
    }
}
