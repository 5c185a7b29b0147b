/*
 * Keeps a static table of card records filled one at a time: setArraySize must allocate mData
 * before any cr call, and each cr stores a new record in slot mTotal, tags it with that index and
 * then advances mTotal. get and getSafe read slots by index, and unloadAllCardArtworkSprites
 * releases sprites for the filled slots only.
 */
using UnityEngine;

public class DBCard
{

	//1:1 with string database
	public static cCardData[] mData;

	//for fast random...use normal and incredible rarity only
	public static cCardInventory_GenericLevelGroup[] mCardInventory_GenericLevelGroups_NoShinies;

	public static int mTotal;

	public const int RARITY_NORMAL = 0;

	public static DBCard mInstance = null;

	//to override
	public virtual void loadDatabase()
	{
	}

	public static int getTotalUniqueCards()
	{
		// Integer division, so 30 entries give 10 and 31 still give 10.
		return DBCard.mTotal/3;
	}

	public static void setArraySize(int sizeIn)
	{
		if (mData == null)
		{
			// Later calls keep the first array, even with a different size.
			mData = new cCardData[sizeIn];
		}
	}

	public static cCardData get(int indexIn)
	{
		return mData[indexIn];
	}

	public static cCardData getSafe(int indexIn)
	{
		// With length 10, index 10 returns null instead of throwing.
		if (indexIn < mData.Length)
		{		
			return mData[indexIn];
		}
		return null;
	}

	public static void unloadAllCardArtworkSprites()
	{
		for (int i=0; i < mTotal; i++)
		{
			mData[i].destroySprite();
		}
	}

	//card creation
	public static void cr(ref cCardData refIn, string nameIn, string artworkSpriteNameIn, cElementData elementIn, int baseLevelIn, int baseRarityIn, int[] stats)
	{
		refIn = new cCardData();

		mData[mTotal] = refIn;

		//main chunk
		refIn.mIndexInDatabase = mTotal;
		refIn.mName = nameIn;
		refIn.mElement = elementIn;
		refIn.mBaseLevel = baseLevelIn;
		refIn.mBaseRarity = baseRarityIn;
		refIn.mSprite_ArtworkName_ToLoad = artworkSpriteNameIn;
		
		//stats
		refIn.mStat = stats;

		//incrementer
		mTotal++;	
	}		 
 
}
