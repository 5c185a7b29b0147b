//A growable list of objects (the owner adds with mData[mTotal++])
public class cDataContainer
{
	public object[] mData;
	public int mTotal = 0;

	public cDataContainer(int sizeIn)
	{
		mData = new object[sizeIn];
	}
}
