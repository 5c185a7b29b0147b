/// <summary>
/// Keeps a static table of dialogue records, sized once by setArraySize and filled by cr in call
/// order. cr also links each dialogue to its quest, shop and source character, and
/// resetToEmpty_ForNewGame resets every registered entry.
/// </summary>
public class DBDialogue
{
	public static cDia[] mData;
	public static int mTotal;
	public static DBDialogue mInstance;

	public virtual void loadDatabase()
	{
	}

	public static void setArraySize(int sizeIn)
	{
		if (mData == null)
		{
			mData = new cDia[sizeIn];
		}
	}

	public static cDia get(int indexIn)
	{
		return mData[indexIn];
	}

	public static cDia getSafe(int indexIn)
	{
		if (indexIn >= 0 && indexIn < mData.Length)
		{
			return mData[indexIn];
		}
		return null;
	}

	public static cCharacterData cr(cDia d, cCharacterData sourceCharacter = null, cQuestData relatedQuestIn = null, cShopData shopDataIn = null)
	{
		mData[mTotal] = d;
		d.mQuestRelated = relatedQuestIn;
		d.mShopRelated = shopDataIn;
		if (sourceCharacter != null)
		{
			sourceCharacter.mDialogue = d;
		}
		mTotal++;
		// Returns the character passed in, possibly null, so registration can sit inline where the
		// character is built. A character registered twice keeps the last dialogue.
		return sourceCharacter;
	}

	public static void resetToEmpty_ForNewGame()
	{
		for (int i = 0; i < mTotal; i++)
		{
			mData[i].reset_FromNewGame();
		}
	}
}
