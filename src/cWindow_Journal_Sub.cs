/// <summary>
/// One journal entry: what it links to (one of the m*Data fields), whether it is still hidden
/// (shown as unknown) and its completion progress 0-1 at the last sync.
/// </summary>
public class cWindow_Journal_Sub
{
	public cEntityData mLinkedEntityData;
	public cRecipeData mLinkedRecipeData;
	public cItemData mLinkedFishingData;
	public cItemData mLinkedItemCollectingData;
	public cAchievementData mLinkedAchievementData;
	public bool mIsEntryHidden;
	public float mLastSyncedProgress;

	public string getName()
	{
		if (mLinkedEntityData != null) { return mLinkedEntityData.mName; }
		if (mLinkedRecipeData != null) { return mLinkedRecipeData.mResult != null ? mLinkedRecipeData.mResult.getName_NoQuotes() : ""; }
		if (mLinkedFishingData != null) { return mLinkedFishingData.getName_NoQuotes(); }
		if (mLinkedItemCollectingData != null) { return mLinkedItemCollectingData.getName_NoQuotes(); }
		if (mLinkedAchievementData != null) { return mLinkedAchievementData.mName; }
		return "";
	}

	public UnityEngine.Sprite getSprite()
	{
		if (mIsEntryHidden) { return null; }
		if (mLinkedEntityData != null) { return mLinkedEntityData.mSprite_GUIOnly; }
		if (mLinkedRecipeData != null) { return mLinkedRecipeData.mResult != null ? mLinkedRecipeData.mResult.mSprite : null; }
		if (mLinkedFishingData != null) { return mLinkedFishingData.mSprite; }
		if (mLinkedItemCollectingData != null) { return mLinkedItemCollectingData.mSprite; }
		return null;
	}
}
