/// <summary>
/// Registry of side-scroller level backgrounds: each slot holds the background's sprite name.
/// </summary>
public class DBBackground
{
	public static string[] mData;
	public static int mTotal = 0;
	public static DBBackground mInstance;

	public virtual void loadDatabase()
	{

	}

	public static void setArraySize(int sizeIn)
	{
		if (mData == null)
		{
			mData = new string[sizeIn];
		}
	}

	public static void cr(int indexIn, string nameIn)
	{
		mData[indexIn] = nameIn;
		mTotal++;
	}
}
