/// <summary>
/// An ability base type (cAbilityData.mBaseType holds its index).
/// </summary>
public class cAbilityBaseType
{
	public const int BASE_TYPE_NONE = -1;

	public int mIndexInDatabase;

	public cAbilityBaseType(int indexIn, string nameIn)
	{
		mIndexInDatabase = indexIn;
	}
}
