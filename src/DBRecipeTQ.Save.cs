/*
 * Saves crafting state to a binary stream and loads it back. For each database recipe it stores
 * the lock flag and the success count. For each active recipe activity it stores the activity
 * fields, the result item, the ingredients and the unique item buffs. The reader must take every
 * field in the same order and type as the writer emits it, because any shift scrambles every value
 * after it. Loading takes slots through cRecipeActivity.findFree and marks them active before
 * filling them, and the save version vNum decides whether items carry a presence flag.
 */
using System.IO;
using UnityEngine;

public partial class DBRecipeTQ : DBRecipe
{
    static int mTierCurrent = -1;
    static int mTierCurrentCount = 0;

    /// <summary>
    /// Writes the recipe count, then a lock flag and success count per recipe, then the number of
    /// active activities followed by one record per activity.
    /// </summary>
    public static void toSaveString(BinaryWriter writer)
    {
        // Global recipe data
        writer.Write(mTotal);
        for (int i = 0; i < mTotal; i++)
        {
            writer.Write(mData[i].mLock.mIsLocked);
            writer.Write(mData[i].mNumberSuccessfullyCreated);
        }

        // Active recipes
        int activeRecipes = 0;
        // A separate counting pass is needed because the count has to be written before the
        // records. The second loop must skip exactly the same inactive entries so the loader reads
        // the number of records it was told.
        for (int i = 0; i < cRecipeActivity.mRecipeActivityContainerTotal; i++)
            if (cRecipeActivity.mRecipeActivityContainer[i].mIsActive == true)
                activeRecipes++;

        writer.Write(activeRecipes);
        cRecipeActivity r = null;
        for (int i = 0; i < cRecipeActivity.mRecipeActivityContainerTotal; i++)
        {
            r = cRecipeActivity.mRecipeActivityContainer[i];
            if (r.mIsActive == false) continue;

            // Recipe data
            writer.Write(r.mState);
            writer.Write(r.mIsCompleteAndNotBeenGUISyncedYet);
            r.mMapPosition_Mem.toSaveString(writer);
            writer.Write(r.mQuantitySoFar_Int);
            writer.Write(r.mQuantityMax);
            writer.Write(r.mSourePlayerType_WhoStartedTheCraft);
            writer.Write(r.mCurrentOne_Progress);
            writer.Write(r.mRecipe.mIndexInDatabase);
            writer.Write(r.mBar_Threshold_TooLow);
            writer.Write(r.mBar_Threshold_TooHigh);
            writer.Write(r.mMinigamePercChanger.mCurrent);
            writer.Write(r.mMinigamePercChanger.mTarget);
            writer.Write(r.mMinigame_BaseChanceOfSuccess);
            writer.Write(r.mMinigame_CurrentOneChanceOfSuccessMult);
            writer.Write(r.mMinigame_CraftSpeedMult);
            writer.Write(r.mMinigame_Cursor_MinAmount);
            writer.Write(r.mMinigame_CurrentPointsLeft);
            writer.Write(r.mMinigame_Cursor_SpeedFluctuationAmount);
            writer.Write(r.mSkillExpReward_Base);
            writer.Write(r.mSkillExpReward_FromAttempts);
            writer.Write(r.mSkillExpReward_FromAttempts_GivenThroughout);
            writer.Write(r.mSkillExpReward_ExpPerAttemptCalc);
            writer.Write(r.mBuff_YieldDoubleChance);
            writer.Write(r.mBuff_SuccessRateMult);
            // This field is written a second time here. The loader reads it again at the matching
            // position, so both sides must change together.
            writer.Write(r.mSourePlayerType_WhoStartedTheCraft);

            // Both the result and each ingredient use the presence-flag layout from
            // toSaveString_Item, so a missing item still takes up one byte.
            toSaveString_Item(r.mRecipeItem_Result, writer);
            writer.Write(r.mTotalIngredientCount);
            for (int j = 0; j < r.mTotalIngredientCount; j++)
                toSaveString_Item(r.mRecipeItem_Ingredients[j], writer);

            // The buff count comes first so the loader can size its array before reading each
            // buff.
            writer.Write(r.mBuff_UniqueItemBuffsToGiveItem_Total);
            for (int k = 0; k < r.mBuff_UniqueItemBuffsToGiveItem_Total; k++)
                r.mBuff_UniqueItemBuffsToGiveItem[k].toSaveString(writer);
        }
    }

    /// <summary>
    /// A null item, or one without item data, is written as a single false. Otherwise it is written
    /// as true followed by six fields: index, two quantities, crafting window index, points and the
    /// weakest-found flag.
    /// </summary>
    static void toSaveString_Item(cRecipeActivityItem item, BinaryWriter writer)
    {
        if (item == null || item.mItemData == null)
        {
            writer.Write(false);
            return;
        }
        else
            writer.Write(true);

        writer.Write(item.mItemData.mIndexInDatabase);
        writer.Write(item.mQuantityCurrent);
        writer.Write(item.mQuantity_NeededPerEach1RecipeItem);
        writer.Write(item.mIndexInCraftingWindow);
        writer.Write(item.mPointsPerItem_AtTimeOfStartActivity);
        writer.Write(item.mPointsBased_WeakestFoundCheck);
    }

    /// <summary>
    /// Returns false if any read or lookup throws, for example when the stream ends mid-record.
    /// Values already applied are not rolled back, so state can be partly loaded. It also returns
    /// true early when the stream ends inside an ingredient list.
    /// </summary>
    public static bool parseFromSaveString_(BinaryReader reader, int vNum)
    {
        try
        {
            int total;
            total = reader.ReadInt32();
            cUtil.log("Recipe Total=" + total + ", expected=" + DBRecipe.mTotal);
            // The loop runs to the saved count, not to DBRecipe.mTotal. The log line only reports
            // the difference, so a saved count larger than the array ends up in the catch.
            for (int i = 0; i < total; i++)
            {
                DBRecipe.mData[i].mLock.mIsLocked = reader.ReadBoolean();
                DBRecipe.mData[i].mNumberSuccessfullyCreated = reader.ReadInt32();
            }
            total = reader.ReadInt32();
            cUtil.log("Total recipe activity =" + total);
            cRecipeActivity r = null;

            for (int i = 0; i < total; i++)
            {
                // Recipe data
                r = cRecipeActivity.findFree();
                // The slot is marked active before its fields are filled, so a failure partway
                // leaves an active slot with partial data.
                r.setActive(true);
                r.mState = reader.ReadInt32();
                r.mIsCompleteAndNotBeenGUISyncedYet = reader.ReadBoolean();
                r.mMapPosition_Mem.parseFromSaveString_(reader);
                r.mQuantitySoFar_Int = reader.ReadInt32();
                r.mQuantityMax = reader.ReadInt32();
                r.mSourePlayerType_WhoStartedTheCraft = reader.ReadInt32();
                r.mCurrentOne_Progress = reader.ReadSingle();
                r.mRecipe = DBRecipe.get(reader.ReadInt32());
                cUtil.log("RecipeActivity rdata=" + r.mRecipe.getName());
                r.mBar_Threshold_TooLow = reader.ReadSingle();
                r.mBar_Threshold_TooHigh = reader.ReadSingle();
                r.mMinigamePercChanger.mCurrent = reader.ReadSingle();
                r.mMinigamePercChanger.mTarget = reader.ReadSingle();
                r.mMinigame_BaseChanceOfSuccess = reader.ReadSingle();
                r.mMinigame_CurrentOneChanceOfSuccessMult = reader.ReadSingle();
                r.mMinigame_CraftSpeedMult = reader.ReadSingle();
                r.mMinigame_Cursor_MinAmount = reader.ReadSingle();
                r.mMinigame_CurrentPointsLeft = reader.ReadSingle();
                r.mMinigame_Cursor_SpeedFluctuationAmount = reader.ReadSingle();
                r.mSkillExpReward_Base = reader.ReadSingle();
                r.mSkillExpReward_FromAttempts = reader.ReadSingle();
                r.mSkillExpReward_FromAttempts_GivenThroughout = reader.ReadSingle();
                r.mSkillExpReward_ExpPerAttemptCalc = reader.ReadSingle();
                r.mBuff_YieldDoubleChance = reader.ReadSingle();
                r.mBuff_SuccessRateMult = reader.ReadSingle();
                r.mSourePlayerType_WhoStartedTheCraft = reader.ReadInt32();

                // Note here that r.mRecipeItem_Result is already pre-initialized to a cRecipeActivityItem, so no need to instantiate here:
                parseFromSaveString_Item(r.mRecipeItem_Result, reader, vNum);
                r.mTotalIngredientCount = reader.ReadInt32();
                cUtil.log("Total ingredients = " + r.mTotalIngredientCount + ", len=" + r.mRecipeItem_Ingredients.Length + " vNum= " + vNum);
                for (int j = 0; j < r.mTotalIngredientCount; j++)
                {
                    // The stream length is checked before and after each ingredient. On end of
                    // stream it stops all loading and sets the count to j - 1. For example, if the
                    // stream ends before ingredient 3 (j = 2), the count becomes 1. The buff list
                    // and any later activities are then not read.
                    if (reader.BaseStream.Position >= reader.BaseStream.Length)
                    {
                        cUtil.log("EOF");
                        r.mTotalIngredientCount = j - 1;
                        return true;
                    }
                    r.mRecipeItem_Ingredients[j] = new cRecipeActivityItem();
                    // An ingredient saved as missing leaves a null slot, which matches how the
                    // writer handles null items on the next save.
                    if (parseFromSaveString_Item(r.mRecipeItem_Ingredients[j], reader, vNum) == false)
                        r.mRecipeItem_Ingredients[j] = null;

                    if (reader.BaseStream.Position >= reader.BaseStream.Length)
                    {
                        cUtil.log("EOF");
                        r.mTotalIngredientCount = j - 1;
                        return true;
                    }
                }

                r.mBuff_UniqueItemBuffsToGiveItem_Total = reader.ReadInt32();
                cUtil.log("r.mBuff_UniqueItemBuffsToGiveItem_Total = " + r.mBuff_UniqueItemBuffsToGiveItem_Total + ", len=" + r.mBuff_UniqueItemBuffsToGiveItem.Length);
                // The array grows to the saved count plus one when it is too small. For example, 5
                // saved buffs with a length of 3 resizes it to 6.
                if (r.mBuff_UniqueItemBuffsToGiveItem_Total > r.mBuff_UniqueItemBuffsToGiveItem.Length)
                {
                    System.Array.Resize(ref r.mBuff_UniqueItemBuffsToGiveItem, r.mBuff_UniqueItemBuffsToGiveItem_Total + 1);
                }
                for (int j = 0; j < r.mBuff_UniqueItemBuffsToGiveItem_Total; j++)
                {
                    // Each slot gets a new cBuff before parsing, so buffs from a slot's earlier
                    // use are not kept.
                    r.mBuff_UniqueItemBuffsToGiveItem[j] = new cBuff();
                    r.mBuff_UniqueItemBuffsToGiveItem[j].parseFromString(reader);
                }
            }
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false only when a version 14 or later flag marks the item as missing. It returns
    /// true when the stream has ended, leaving the item unchanged, and also after a full read.
    /// </summary>
    static bool parseFromSaveString_Item(cRecipeActivityItem item, BinaryReader reader, int vNum)
    {
        int itemIndex;
        // Saves below version 14 have no flag. For example, with vNum = 13 the next int32 is read
        // directly as the item index.
        if (vNum >= 14)
        {
            bool itemIsValid = reader.ReadBoolean();
            cUtil.log("isItemValid = " + itemIsValid.ToString());
            if (itemIsValid == false)
                return false;
        }
        if (reader.BaseStream.Position >= reader.BaseStream.Length)
        {
            cUtil.log("EOF");
            return true;
        }
        itemIndex = reader.ReadInt32();
        // Index, quantities, window index, points and flag are read as int32, int64, int64, int32,
        // single and boolean, matching the writer's field order.
        item.mItemData = DBItem.get(itemIndex);
        item.mQuantityCurrent = reader.ReadInt64();
        item.mQuantity_NeededPerEach1RecipeItem = reader.ReadInt64();
        item.mIndexInCraftingWindow = reader.ReadInt32();
        item.mPointsPerItem_AtTimeOfStartActivity = reader.ReadSingle();
        item.mPointsBased_WeakestFoundCheck = reader.ReadBoolean();
        return true;
    }
}
