/*
 * Growable list of entity data that adds ten slots when full. resolve picks from the first mTotal
 * entries; reset only zeroes the count.
 */
using System;

public class cRogueEntityGroup
{
	public void add(cEntityData eIn)
	{
		if (this.mTotal >= this.mEntityData.Length)
		{
			Array.Resize<cEntityData>(ref this.mEntityData, this.mTotal + 10);
		}
		this.mEntityData[this.mTotal] = eIn;
		this.mTotal++;
	}

	public void reset()
	{
		this.mTotal = 0;
	}

	public cEntityData resolve()
	{
		return this.mEntityData[cUtil.randomInt_CheckMax_Use0If1(0, this.mTotal)];
	}

	public int mTotal;

	public cEntityData[] mEntityData = new cEntityData[10];
}
