/// <summary>
/// One achievement: its text, the count it needs (mRequirementInt) and whether it is earned.
/// </summary>
public class cAchievementData
{
	public int mIndexInDatabase;
	public string mName = "";
	public string mDescription = "";
	public int mRequirementInt;
	public cReward mReward;
	public bool mHasBeenAchieved_ThisSession;
	public bool mHasBeenAchieved_OnceAndSaved;
}
