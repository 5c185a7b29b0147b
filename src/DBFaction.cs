/// <summary>
/// Static faction table. Every faction starts friendly with every other; the game's table marks the
/// hostile pairs.
/// </summary>
public class DBFaction
{
	public static cFactionData[] mData;
	public static int mTotal;
	public static DBFaction mInstance;
	public static cFactionData mFactionData_Player;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn) { if (mData == null) { mData = new cFactionData[sizeIn]; } }

	public static cFactionData get(int indexIn)
	{
		return mData[indexIn];
	}

	public static cFactionData cr(ref cFactionData refIn, string nameIn, string descriptionIn)
	{
		refIn = new cFactionData(mTotal, nameIn, descriptionIn, mData.Length);
		mData[mTotal] = refIn;
		mTotal++;
		return refIn;
	}

	/// <summary>
	/// Relations are fixed by the table and hold no per-save state, so a new game keeps them.
	/// </summary>
	public static void resetToEmpty_ForNewGame()
	{
	}
}
