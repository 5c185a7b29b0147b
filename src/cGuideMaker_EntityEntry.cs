/// <summary>
/// Pairs entity data with a found counter that reset clears to zero.
/// </summary>
public class cGuideMaker_EntityEntry
{
	public cEntityData mEntityData;

	public int mTotalFound;

	public static int mTotalEntityInHuntingJournal = 0;


	public cGuideMaker_EntityEntry(cEntityData e)
	{
		mEntityData = e;
	}

	public void reset()
	{
		mTotalFound = 0;
	}

}
