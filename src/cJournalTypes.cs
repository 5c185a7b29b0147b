/// <summary>
/// Journal contexts (cWindow_Journal.mContext).
/// </summary>
public static class cJournalTypes
{
	/// <summary>
	/// The contexts are numbered from 1 to 5, so 0 matches none of them.
	/// </summary>
	public const int sHunting = 1;
	public const int sCrafting = 2;
	public const int sFishing = 3;
	public const int sItem = 4;
	public const int sAchievement = 5;
}
