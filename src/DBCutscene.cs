/*
 * Keeps a static table of cutscene records. setArraySize allocates the backing array once, cr
 * appends each record at mTotal and stamps its index, name and on-load flags, and get, getSafe and
 * getFromName look records up by index or by name ignoring case.
 */
using UnityEngine;

public class DBCutscene
{
	public static cCutsceneData[] mData;
	public static int mTotal;
	public static DBCutscene mInstance;
	public static cCutsceneData 		mCutsceneData_Current;
	public static cCutsceneData 		mCutsceneData_QueuedLoadRequest;
	public static GameObject 			mCurrentPrefebInstancedGameObject;

	public virtual void loadDatabase() { }

	/// <summary>
	/// Only the first call allocates. Later calls keep the existing array whatever size they pass,
	/// so the first size must cover every cr call.
	/// </summary>
	public static void setArraySize (int sizeIn)
	{
		if (mData == null) {
			mData = new cCutsceneData[sizeIn];
		}
	}

	public static cCutsceneData get (int indexIn)
	{
		return mData [indexIn];
	}

	public static cCutsceneData getSafe (int indexIn)
	{
		if (indexIn >= 0 && indexIn < mData.Length) {
			return mData [indexIn];
		}
		return null;
	}

	public static cCutsceneData getFromName (string nameIn)
	{
		nameIn = nameIn.ToLower ();
		// Scans only the mTotal registered slots and lowercases both sides, so "Intro" finds
		// "intro". A null nameIn throws at ToLower.
		for (int n = 0; n < mTotal; n++) {
			if (mData [n].mIDName.ToLower () == nameIn) {
				return mData [n];
			}
		}
		return null;
	}

	public static void cr (ref cCutsceneData refIn, ref string IDNameIn, bool doScreenFadeOnLoad, bool loadPrefabOfNameSame, bool dialogue_CloseDialogueOnLoad, bool dialogue_FlowPlayNextOnLoad)
	{
		// Writes into the next free slot with no bound check, so registering more records than
		// setArraySize allowed throws IndexOutOfRangeException.
		mData [mTotal] = refIn;

		refIn.mIndexInDatabase = mTotal;
		refIn.mIDName = IDNameIn;

		refIn.mOnLoad_LoadPrefabOfNameSame = loadPrefabOfNameSame;
		refIn.mOnLoad_DoScreenFade = doScreenFadeOnLoad;
		refIn.mOnLoad_Dialogue_CloseDialogue = dialogue_CloseDialogueOnLoad;
		refIn.mOnLoad_Dialogue_FlowPlayNext_WhenFinishedLoading = dialogue_FlowPlayNextOnLoad;

		mTotal++;
	}
}
