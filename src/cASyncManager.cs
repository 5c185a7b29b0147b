//Requests carried out on the next frame (cCore calls update once per frame, before the app state updates)
public class cASyncManager
{
	public const int STATE_OFF = 0, STATE_GOBACKTOMAINMENU = 1;
	public const int SUBSTATE_OFF = 0;

	public static int mState = STATE_OFF;

	public static void setState(int stateIn, int subStateIn = SUBSTATE_OFF)
	{
		mState = stateIn;
	}

	public static void update()
	{
		if (mState == STATE_GOBACKTOMAINMENU)
		{
			cAppState_Game.mReturnToMainMenuRequested = true;
			setState(STATE_OFF, SUBSTATE_OFF);
		}
	}
}
