/// <summary>
/// One tutorial flag: 0 at a new game, moved forward through its DBTutorialTQ constants.
/// </summary>
public class cTutorialData
{
	public int mState;

	public void setState(int stateIn)
	{
		mState = stateIn;
	}
}
