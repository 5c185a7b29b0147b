/// <summary>
/// Exposes the active entity state constant under this table's naming.
/// </summary>
public class DBCharacterState
{
	public const int mEntityState_Active = cEntityState.ACTIVE;
}
