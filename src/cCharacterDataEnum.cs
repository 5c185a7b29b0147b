/// <summary>
/// Exposes the character database's mount base type as the friendly-mount value.
/// </summary>
public class cCharacterDataEnum
{
	public const int pFriendlyMount = DBCharacter.BASETYPE_MOUNT;
}
