/// <summary>A fish's journal entry: how many were caught, the largest size found and what completing it gives.</summary>
public class cItemData_FishingData
{
	public cItemData mLinkedItemData;
	public float mFishing_SizeInCMMax;
	public float mFishing_RarirtyMult;
	public int mTotalNeededForJournalCompletion = 10;
	public int mNumberCaught;
	public float mLargestFoundCM;
	public bool mHasCaughtHugeOne;
	public cReward mRewardForCompletion;

	public cItemData_FishingData(cItemData linkedItemDataIn, float sizeInCMMaxIn, float rarityMultIn)
	{
		mLinkedItemData = linkedItemDataIn;
		mFishing_SizeInCMMax = sizeInCMMaxIn;
		mFishing_RarirtyMult = rarityMultIn;
	}

	public bool hasCaughtOne() { return mNumberCaught > 0; }

	public void resetForNewGame_()
	{
		mNumberCaught = 0;
		mLargestFoundCM = 0f;
		mHasCaughtHugeOne = false;
	}
}
