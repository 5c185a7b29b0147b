using UnityEngine;

/// <summary>
/// A place on the card table where up to cCardGameManager.MAX_CARDS_ONSLOT cards stack; each card
/// sits mCardStackingDistance's local y above the one beneath it.
/// </summary>
public class cCardSlot_GameObject : MonoBehaviour
{
	public Transform mCardStackingDistance;
	[System.NonSerialized]
	public int mIndexInArray;
	[System.NonSerialized]
	public cGUIButton mButton;
	[System.NonSerialized]
	public cCard_GameObject[] mCardsOnSlot = new cCard_GameObject[cCardGameManager.MAX_CARDS_ONSLOT];
	[System.NonSerialized]
	public int mCardsOnSlot_Total;

	public void fullyInit(int indexInArrayIn)
	{
		mIndexInArray = indexInArrayIn;
		mButton = cWindow_CardGame.mSpecificClassInstance.button_CreateFromUIImageTransform(transform, null, -1);
	}

	public void reset_ForAboutToPlayAGame()
	{
		for (int i = 0; i < mCardsOnSlot.Length; i++)
		{
			mCardsOnSlot[i] = null;
		}
		mCardsOnSlot_Total = 0;
	}

	public bool hasSpaceForMoreCards()
	{
		return mCardsOnSlot_Total < cCardGameManager.MAX_CARDS_ONSLOT;
	}
	public bool isFull()
	{
		return !hasSpaceForMoreCards();
	}
	public bool is1AwayFromBeingFull()
	{
		return mCardsOnSlot_Total == cCardGameManager.MAX_CARDS_ONSLOT - 1;
	}

	public cCard_GameObject getCardSafe(int indexIn)
	{
		if (indexIn < 0 || indexIn >= mCardsOnSlot_Total) return null;
		return mCardsOnSlot[indexIn];
	}

	public float getCardStackingDistance()
	{
		return (mCardStackingDistance != null ? mCardStackingDistance.localPosition.y : 0f);
	}

	public Vector3 getCardWorldPosition(int indexInStackIn)
	{
		return transform.TransformPoint(new Vector3(0f, getCardStackingDistance() * indexInStackIn, 0f));
	}

	public void card_AddCard(cCard_GameObject cardIn)
	{
		cardIn.mCardSlot_CurrentlyOn_IndexInStack_0IsBottom = mCardsOnSlot_Total;
		mCardsOnSlot[mCardsOnSlot_Total] = cardIn;
		mCardsOnSlot_Total++;
	}

	/// <summary>
	/// Every card on the slot not yet owned by playerIn flips to playerIn; true when any flipped.
	/// </summary>
	public bool card_FlipAllCardsAndSetBelongToPlayer(cCardGamePlayer playerIn)
	{
		bool r = false;
		for (int i = 0; i < mCardsOnSlot_Total; i++)
		{
			if (mCardsOnSlot[i].mBelongsToPlayer != playerIn)
			{
				mCardsOnSlot[i].animation_FlipColor____CallFromCardSlotOnly(playerIn);
				r = true;
			}
		}
		return r;
	}
}
