/*
 * Holds a reward as an array of actions and saves or loads it in binary form. The item
 * constructors wrap each item and quantity pair in an item-give action. A save writes the action
 * count followed by each action through cAction, and a load reads them back in the same order.
 */
using System.IO;
using UnityEngine;

public class cReward
{
	public cReward(cAction rewardAction1)
	{
		this.mRewardActionArray = new cAction[1];
		this.mRewardActionArray[0] = rewardAction1;
	}

	/// <summary>
	/// Leaves mRewardActionArray null until parseFromString fills it.
	/// </summary>
	public cReward(bool aboutToLoad)
	{
	}

	public cReward(cAction rewardAction1, cAction rewardAction2)
	{
		this.mRewardActionArray = new cAction[2];
		this.mRewardActionArray[0] = rewardAction1;
		this.mRewardActionArray[1] = rewardAction2;
	}

	public cReward(cAction rewardAction1, cAction rewardAction2, cAction rewardAction3)
	{
		this.mRewardActionArray = new cAction[3];
		this.mRewardActionArray[0] = rewardAction1;
		this.mRewardActionArray[1] = rewardAction2;
		this.mRewardActionArray[2] = rewardAction3;
	}

	public cReward(cItemData id1, int quan1)
	{
		this.mRewardActionArray = new cAction[1];
		this.mRewardActionArray[0] = cAction.crItemGive(id1, quan1, null);
	}

	public cReward(cItemData id1, int quan1, cItemData id2, int quan2)
	{
		this.mRewardActionArray = new cAction[2];
		this.mRewardActionArray[0] = cAction.crItemGive(id1, quan1, null);
		this.mRewardActionArray[1] = cAction.crItemGive(id2, quan2, null);
	}

	public cReward(cItemData id1, int quan1, cItemData id2, int quan2, cItemData id3, int quan3)
	{
		this.mRewardActionArray = new cAction[3];
		this.mRewardActionArray[0] = cAction.crItemGive(id1, quan1, null);
		this.mRewardActionArray[1] = cAction.crItemGive(id2, quan2, null);
		this.mRewardActionArray[2] = cAction.crItemGive(id3, quan3, null);
	}

	public string getName()
	{
		return cTextCol.reward(ref this.mName);
	}

	public void toSaveString(BinaryWriter writer)
	{
		writer.Write(this.mRewardActionArray.Length);
		for (int i = 0; i < this.mRewardActionArray.Length; i++)
		{
			cAction.toSaveString(this.mRewardActionArray[i], writer);
		}
	}

	/// <summary>
	/// Returns false on any exception while reading, and the array may then be only partly filled.
	/// </summary>
	public bool parseFromString(BinaryReader reader)
	{
		try
		{
			int count = reader.ReadInt32();
			this.mRewardActionArray = new cAction[count];
			for (int i = 0; i < count; i++)
			{
				this.mRewardActionArray[i] = cAction.parseFromString(reader);
			}
		}
		catch
		{
			return false;
		}
		return true;
	}

	public cAction[] mRewardActionArray;

	public bool mIsActive;

	public string mName = "";
}
