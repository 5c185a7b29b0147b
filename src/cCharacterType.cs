/// <summary>
/// Exposes the character database's mount base type as MOUNT.
/// </summary>
public class cCharacterType
{
	public const int MOUNT = DBCharacter.BASETYPE_MOUNT;
}
