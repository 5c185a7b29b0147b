/// <summary>
/// Character sub types (mSubType); crBanker sets 1.
/// </summary>
public class DBCharacterType
{
	public const int mTypeBanker = 1;
}
