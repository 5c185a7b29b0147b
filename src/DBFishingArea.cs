/// <summary>
/// Fishing areas: map rectangles (centre tile and half extents) with the fish found there.
/// mDefault_Data answers for water outside every area.
/// </summary>
public class DBFishingArea
{
	public static cFishingAreaData[] mData;
	public static int mTotal;
	public static DBFishingArea mInstance;
	public static cFishingAreaData mDefault_Data;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn) { if (mData == null) { mData = new cFishingAreaData[sizeIn]; } }

	public static cFishingAreaData get(int indexIn)
	{
		return mData[indexIn];
	}

	public static cFishingAreaData cr(int mapIndexIn, int tileXIn, int tileYIn, float tileRangeHalfXIn, float tileRangeHalfYIn, cPOIData nearbyPOIDataIn, cItemData[] fishItemDataArrayIn)
	{
		cFishingAreaData f = new cFishingAreaData();
		f.mIndexInArray = mTotal;
		f.mMapPosition = new cMapPosition(tileXIn, tileYIn, mapIndexIn);
		f.mTileRangeHalfX = tileRangeHalfXIn;
		f.mTileRangeHalfY = tileRangeHalfYIn;
		f.mNearbyPOIData = nearbyPOIDataIn;
		f.mFishItemDataArray = fishItemDataArrayIn;
		mData[mTotal] = f;
		mTotal++;
		return f;
	}

	/// <summary>
	/// The first area on the fisher's map whose rectangle holds the lure's tile, else the default.
	/// </summary>
	public static cFishingAreaData getFromPosition(cMapPosition entityPositionIn, cMapPosition lurePositionIn)
	{
		int mapIndex = entityPositionIn != null ? entityPositionIn.mMapIndex : lurePositionIn.mMapIndex;
		for (int i = 0; i < mTotal; i++)
		{
			cFishingAreaData f = mData[i];
			if (f != mDefault_Data && f.mMapPosition.mMapIndex == mapIndex && f.mMapPosition.isInRange(lurePositionIn, f.mTileRangeHalfX, f.mTileRangeHalfY))
			{
				return f;
			}
		}
		return mDefault_Data;
	}
}
