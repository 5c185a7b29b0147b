using UnityEngine;

/// <summary>
/// An item lying on the map. Walking over it picks it up, except a placed trap, which is picked up by
/// interacting with it, and an item its dropper may not take straight back.
/// </summary>
public class cMapItem : MonoBehaviour
{
	public cItem mLinkedItem;

	public void setActive(bool activeIn)
	{
		if (!activeIn && mLinkedItem != null && mLinkedItem.mLinkedMapItem == this) { mLinkedItem.mLinkedMapItem = null; }
		if (!activeIn) { mLinkedItem = null; }
		gameObject.SetActive(activeIn);
	}

	public bool canBePickedUp_Immediately(cEntity eIn)
	{
		if (mLinkedItem == null || !mLinkedItem.mPooled_IsActive || mLinkedItem.mPlacedAsTrap) { return false; }
		if (mLinkedItem.mDroppedByPlayer_IgnorePlayerEntities != null && System.Array.IndexOf(mLinkedItem.mDroppedByPlayer_IgnorePlayerEntities, eIn) >= 0) { return false; }
		return true;
	}

	// Once its dropper has walked off it (not when a trigger is merely switched off), the dropper may pick it up again.
	void OnTriggerExit2D(Collider2D c)
	{
		cEntity[] ignore = mLinkedItem != null && c.enabled ? mLinkedItem.mDroppedByPlayer_IgnorePlayerEntities : null;
		int i = ignore != null ? System.Array.IndexOf(ignore, c.GetComponentInParent<cEntity>()) : -1;
		if (i >= 0) { ignore[i] = null; }
	}

	// A placed trap goes off when a creature steps on it.
	void OnTriggerEnter2D(Collider2D c)
	{
		cEntity e = c.GetComponent<cEntity>();
		if (e != null && canBePickedUp_WithInteraction()) { cGameChangerTQ.trap_ProcessTrap_Item(e, this); }
	}

	public bool canBePickedUp_WithInteraction()
	{
		return mLinkedItem != null && mLinkedItem.mPooled_IsActive && mLinkedItem.mPlacedAsTrap;
	}
}
