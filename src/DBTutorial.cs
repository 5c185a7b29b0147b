/// <summary>
/// Tutorial flags, filled in creation order by cr. Each holds an int state saved with the game.
/// </summary>
public class DBTutorial
{
	public static cTutorialData[] mData;
	public static int mTotal;
	public static DBTutorial mInstance;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn) { if (mData == null) { mData = new cTutorialData[sizeIn]; } }

	public static void cr(ref cTutorialData refIn)
	{
		refIn = new cTutorialData();
		mData[mTotal] = refIn;
		mTotal++;
	}
}
