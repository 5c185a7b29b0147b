/*
 * Keeps every shop definition in one static array, filled in call order. setArraySize allocates
 * the array once, cr appends a cShopData at mTotal and returns it through the ref parameter, and
 * get or getSafe read a shop by index. Each cShopData holds a growable list of cItem entries built
 * from item data. It also holds rules that keep an item locked until it has been found, or until a
 * quest is at a given sub node.
 */
using UnityEngine;

public class DBShop
{
        public static cShopData[] mData;
        public static int mTotal;
        public static DBShop mInstance; //MUST create and set instance in extended load method, otherwise can't resolve all data (such as enums)

        public virtual void loadDatabase()
        {
        }



        /// <summary>
        /// Only the first call allocates. Later calls ignore sizeIn, so the first size must cover
        /// every shop that cr will add.
        /// </summary>
        public static void setArraySize(int sizeIn)
        {
            if (mData == null) { mData = new cShopData[sizeIn]; }
        }

        public static cShopData get(int indexIn)
        {
            return mData[indexIn];
        }

        public static cShopData getSafe(int indexIn)
        {
            // The index is checked against the array length rather than mTotal, so an in-range
            // slot that cr has not filled yet still comes back null.
            if (indexIn >= 0 && indexIn < mData.Length) { return mData[indexIn]; }
            return null;
        }

        public cShopData cr(ref cShopData currShop, int arraySizeIn = 5)
        {
            mData[mTotal] = new cShopData(arraySizeIn);
            mData[mTotal].mIndexInDatabase = mTotal;

            currShop = mData[mTotal];

            mTotal++;

            return currShop;
        }
}

public class cShopData
{
    public cItem[] mItemArray;

    public int mIndexInDatabase;

    public int mTotalItems;

    public bool mShopRule_HasToHaveFoundItemBeforeSelling = false;
    public cQuestData mShopRule_LockedBehindQuestAt = null;
    public int mShopRule_LockedBehindQuestAt_Value=0;

    public cShopData(int arraySizeIn)
    {
        mItemArray = new cItem[arraySizeIn];
    }

    /// <summary>
    /// When the list is full, the array grows to mTotalItems + 5. For example, a shop made with
    /// size 5 grows to 10 on its sixth item.
    /// </summary>
    public void addItem(cItemData itemDataIn)
    {
        if (mTotalItems >= mItemArray.Length)
        {
       cUtil.log("Warning: Shop needed a resize! shop index="+mIndexInDatabase);

            System.Array.Resize(ref mItemArray, mTotalItems + 5);
        }

        mItemArray[mTotalItems] = new cItem(null, mTotalItems); //We don't need the inventory item (source is null) as we only need the data to construct them in game
        mItemArray[mTotalItems].mItemData = itemDataIn;

        mTotalItems++;
    }

    public cItem getSafe(int indexIn)
    {
        if (indexIn < 0 || indexIn >= mTotalItems) { return null; }

        return mItemArray[indexIn];
    }

    public bool isShopItemLocked(cItem itemIn)
    {
        // The checks run in order: the immortal cheat unlocks everything, then the found-item rule
        // is tested, then the quest rule; an item that passes both rules is unlocked.
        if (cGameSettings.CHEAT_IMMORTAL) { return false; }

        if(mShopRule_HasToHaveFoundItemBeforeSelling && itemIn.mItemData.mCurrentGame_HasFoundOne == false) { return true; }

        if (mShopRule_LockedBehindQuestAt != null && !mShopRule_LockedBehindQuestAt.isCurrentlyAtChildNode_FromSubIDIn(mShopRule_LockedBehindQuestAt_Value))
            return true;

        return false;
    }
}
