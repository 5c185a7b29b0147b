/// <summary>
/// One fishing area: where it is, which fish live there, and whether the player has fished it.
/// </summary>
public class cFishingAreaData
{
	public int mIndexInArray;
	public cMapPosition mMapPosition;
	public float mTileRangeHalfX;
	public float mTileRangeHalfY;
	public cPOIData mNearbyPOIData;
	public cItemData[] mFishItemDataArray;
	public bool mHasCaughtFishHere;

	public int getNumberOfTypeOfFishCaughtHere()
	{
		int total = 0;
		for (int i = 0; mFishItemDataArray != null && i < mFishItemDataArray.Length; i++)
		{
			if (mFishItemDataArray[i].mFishingData != null && mFishItemDataArray[i].mFishingData.hasCaughtOne()) { total++; }
		}
		return total;
	}

	/// <summary>
	/// Picks one of this area's fish. Rarer fish (higher rarity mult) weigh less, and a better roll
	/// (skill, bait and cast, 0..1) evens the odds.
	/// </summary>
	public void resolveRandomFish(float rollMult0to1In, ref cItemData fishItemDataRef)
	{
		if (mFishItemDataArray == null || mFishItemDataArray.Length == 0) { return; }
		float total = 0f;
		for (int i = 0; i < mFishItemDataArray.Length; i++) { total += weight(mFishItemDataArray[i], rollMult0to1In); }
		float r = cUtil.randomFloat(0f, total);
		for (int i = 0; i < mFishItemDataArray.Length; i++)
		{
			r -= weight(mFishItemDataArray[i], rollMult0to1In);
			if (r <= 0f) { fishItemDataRef = mFishItemDataArray[i]; return; }
		}
		fishItemDataRef = mFishItemDataArray[mFishItemDataArray.Length - 1];
	}

	static float weight(cItemData fishIn, float rollMult0to1In)
	{
		float rarity = fishIn.mFishingData != null ? fishIn.mFishingData.mFishing_RarirtyMult : 0f;
		return UnityEngine.Mathf.Max(0.05f, 1f - rarity * (1f - rollMult0to1In));
	}
}
