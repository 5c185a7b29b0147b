/// <summary>
/// Character entity states (mEntityState_Current): 2 is dead for good, 3 is dead but revivable.
/// </summary>
public class cEntityState
{
	public const int ACTIVE = 1;
	public const int OBLITERATED = 2;
	public const int DEAD = 3;
}
