/// <summary>
/// Holds one cutscene's table index, name, and flags for what happens when it loads and closes.
/// DBCutscene.cr sets the index, name and on-load flags, but not the on-close flags.
/// </summary>
public class cCutsceneData
{
	public int mIndexInDatabase;
	public string mIDName;

	//ON LOAD
	public bool mOnLoad_DoScreenFade;
	public bool mOnLoad_LoadPrefabOfNameSame;
	public bool mOnLoad_Dialogue_CloseDialogue;
	public bool mOnLoad_Dialogue_FlowPlayNext_WhenFinishedLoading;

	//ON CLOSE
	public bool mOnClose_DoScreenFade;
	public bool mOnClose_Dialogue_CloseDiaglogue;
	public bool mOnClose_Dialogue_FlowPlayNext_CloseDiaglogue_WhenFinishedClosing;
}
