/// <summary>
/// Keeps which DBBackground slot the current side-scroller level shows (-1 for none).
/// </summary>
public class cBackgroundManager
{
	public static int mCurrentBackgroundIndex = -1;

	public static void resetAllFromLevelChange()
	{
		mCurrentBackgroundIndex = -1;
	}

	public static void resetAllFromGameExit()
	{
		mCurrentBackgroundIndex = -1;
	}
}
