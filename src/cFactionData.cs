/// <summary>
/// Stores one faction's friendliness toward every faction by database index. Every relation starts
/// friendly, and each one set at database init applies both ways.
/// </summary>
public class cFactionData
{
	public int mIndexInDatabase;
	public bool mIsImmortal = false;
	private bool[] mIsFriendly;

	public cFactionData(int indexIn, string nameIn, string descriptionIn, int factionArraySizeIn)
	{
		mIndexInDatabase = indexIn;
		mIsFriendly = new bool[factionArraySizeIn];
		for (int i = 0; i < mIsFriendly.Length; i++) { mIsFriendly[i] = true; }
	}

	public bool isFriendlyWith(cFactionData otherIn)
	{
		// A null or identical faction always counts as friendly. Otherwise otherIn's index must be
		// below the array size given at construction.
		if (otherIn == null || otherIn == this) { return true; }
		return mIsFriendly[otherIn.mIndexInDatabase];
	}

	/// <summary>
	/// Sets the relation both ways.
	/// </summary>
	public void setIsFriendly_AsDatabaseInit(bool isFriendlyIn, cFactionData otherIn)
	{
		mIsFriendly[otherIn.mIndexInDatabase] = isFriendlyIn;
		otherIn.mIsFriendly[mIndexInDatabase] = isFriendlyIn;
	}
}
