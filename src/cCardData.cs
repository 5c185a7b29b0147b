using UnityEngine;

/// <summary>
/// One card of the card game; built by DBCard.cr. Each creature has DBRarity.TOTAL cards in a row
/// in DBCard.mData, tier 0 first, so mIndexInDatabase - mBaseRarity is the creature's base card.
/// </summary>
public class cCardData
{
	public int mIndexInDatabase;
	public string mName;
	public cElementData mElement;
	public int mBaseLevel;
	public int mBaseRarity;
	public string mSprite_ArtworkName_ToLoad;
	public int[] mStat;
	Sprite mSprite_Artwork;

	public string getName()
	{
		return mName;
	}

	public string getName_RarityOnly()
	{
		if (mBaseRarity == DBRarity.TIER_LEGENDARY) return cTextCol.gold("Legendary");
		if (mBaseRarity == DBRarity.TIER_UNUSUAL) return cTextCol.blueIce("Unusual");
		return cTextCol.white("Common");
	}

	public string getName_WithRarity_ColorAndQuotes()
	{
		string s = "\"" + mName + "\"";
		if (mBaseRarity == DBRarity.TIER_LEGENDARY) return cTextCol.gold(s) + " (" + getName_RarityOnly() + ")";
		if (mBaseRarity == DBRarity.TIER_UNUSUAL) return cTextCol.blueIce(s) + " (" + getName_RarityOnly() + ")";
		return cTextCol.itemName(s);
	}

	public cCardData getBaseCard_Rarity0()
	{
		return DBCard.get(mIndexInDatabase - mBaseRarity);
	}

	public Sprite getSprite_Artwork()
	{
		if (mSprite_Artwork == null)
		{
			mSprite_Artwork = cSpawnManager.getSprite_CardArtwork(ref mSprite_ArtworkName_ToLoad);
		}
		return mSprite_Artwork;
	}

	public void destroySprite()
	{
		mSprite_Artwork = null;
	}
}
