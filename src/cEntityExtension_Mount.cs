/*
 * Tracks what an entity is riding: either a cMount with its own speed data or a map object such as
 * a minecart, plus a state number for entering, starting up, active and exiting. setMount and
 * setMount_MapObject keep the two kinds mutually exclusive and keep the ridden object's back-link
 * pointing at this entity.
 */
using UnityEngine;

public class cEntityExtension_Mount
{
    public const int MOUNTSTATE_INACTIVE = 0;
    public const int MOUNTSTATE_ENTERING = 1;
    public const int MOUNTSTATE_STARTINGUP = 2;
    public const int MOUNTSTATE_ACTIVE = 3;
    public const int MOUNTSTATE_EXITING = 4;

    /// <summary>
    /// One of the MOUNTSTATE values; only ACTIVE lets isReadyToMove return true.
    /// </summary>
    public int mState;
    public cEntity mLinkedEntity;

    public cMount mCurrentMount;

    public cMapObject mCurrentMount_MapObject;//generic entity riddeable mount, at the moment just minecarts

    public Vector2 mMinecart_Direction;
    public int mMinecart_CurrentTileX;
    public int mMinecart_CurrentTileY;

    public cEntityExtension_Mount(cEntity entityIn)
    {
        mLinkedEntity = entityIn;
    }

    /// <summary>
    /// Gives 1 when there is no mount or no mount data, so callers can multiply speed by it
    /// unconditionally.
    /// </summary>
    public float getMountSpeedMult()
    {
        if(mCurrentMount != null && mCurrentMount.mMountData != null)
        {
            return mCurrentMount.mMountData.mSpeedMult;
        }

        return 1f;
    }

    public bool isReadyToMove()
    {
        return mState == MOUNTSTATE_ACTIVE;
    }

    public bool isEnteringOrExitingOrStartingUp()
    {
        return mState == MOUNTSTATE_ENTERING || mState == MOUNTSTATE_STARTINGUP || mState == MOUNTSTATE_EXITING;
    }

    public void setState(int stateIn)
    {
        mState = stateIn;
    }

    public bool isRidingMinecart()
    {
        return mCurrentMount_MapObject != null;
    }

    //CURRENT MOUNT OBJECT
    public void setMount(cMount mountIn, bool doResetCheck = true)
    {
        // The reset call passes doResetCheck false so setMount_MapObject does not call back into
        // setMount.
        if(mCurrentMount_MapObject != null && doResetCheck)
        {
            setMount_MapObject(null, false);
        }

        // The old mount's back-link is cleared only if it still points at this entity, so a mount
        // now held by another entity is left alone.
        if (mCurrentMount != mountIn && mCurrentMount != null && mCurrentMount.mEntity == mLinkedEntity)
        {
            mCurrentMount.mEntity = null;
        }
        mCurrentMount = mountIn;
        if (mountIn != null)
        {
            mCurrentMount.mEntity = mLinkedEntity;
        }
    }

    public void setMount_MapObject(cMapObject mountIn, bool doResetCheck = true)
    {
        if (mCurrentMount != null && doResetCheck)
        {
            setMount(null, false);
        }

        // The previous minecart is released only when this entity was its rider; its
        // mMount_BeingRiddenByEntity is not cleared here.
        if (mCurrentMount_MapObject != mountIn && mCurrentMount_MapObject != null && mCurrentMount_MapObject.mMount_BeingRiddenByEntity == mLinkedEntity)
        {
            cGameChanger.mount_MinecartHelper_SetMinecartAsAboutToMove(mCurrentMount_MapObject, false);
        }
        mCurrentMount_MapObject = mountIn;

        if (mountIn != null)
        {
            mCurrentMount_MapObject.mMount_BeingRiddenByEntity = mLinkedEntity;

            // Rail tile coordinates are truncated from the cart's map position.
            mMinecart_CurrentTileX = (int)mCurrentMount_MapObject.mMapPosition.mX;
            mMinecart_CurrentTileY = (int)mCurrentMount_MapObject.mMapPosition.mY;

            // The rider's collider is turned off while riding; clearing the map object mount does
            // not turn it back on here.
            mLinkedEntity.mCollider.enabled = false;

            cGameChanger.mount_MinecartHelper_SetMinecartAsAboutToMove(mCurrentMount_MapObject, true);
        }
    }

    public void updateManual()
    {
    }
}
