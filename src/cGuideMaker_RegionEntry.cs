/// <summary>
/// Per-region entity statistics, with one entry for each entity in DBEntity and level summary
/// fields; reset restores the empty state.
/// </summary>
public class cGuideMaker_RegionEntry
{
	public cPOIData mRegion;
	public bool mHasWrittenToHTML = false;

	public cGuideMaker_EntityEntry[] mEntityDataArray;
	public int mEntity_LevelLowest = -1;
	public int mEntity_LevelHighest = -1;
	public int mEntity_Total;
	public float mEntity_LevelAverage;


	public cGuideMaker_RegionEntry(cPOIData regionIn)
	{
		mRegion = regionIn;
		// The entry array is sized from DBEntity when the object is built, so the entity database
		// must be loaded first, and entities added later get no entry.
		mEntityDataArray = new cGuideMaker_EntityEntry[DBEntity.mTotal];
		for (int i = 0; i < mEntityDataArray.Length; i++)
			mEntityDataArray[i] = new cGuideMaker_EntityEntry(DBEntity.mData[i]);
	}

	public void reset()
	{
		mHasWrittenToHTML = false;
		for (int i = 0; i < mEntityDataArray.Length; i++)
		{
			mEntityDataArray[i].reset();
		}
		// -1 marks that no level has been seen yet.
		mEntity_LevelLowest = -1;
		mEntity_LevelHighest = -1;
		mEntity_Total = 0;
		mEntity_LevelAverage = 0f;
	}
}
