/*
 * A growable list of entity data, where add appends and grows the array by 20 slots when full and
 * getRandom picks one entry.
 */
using UnityEngine;

public class cSummonEntityDataCollection
{
    public int mTotal;
    public cEntityData[] mArray;

    public cSummonEntityDataCollection(int arraySizeIn)
    {
        mArray = new cEntityData[arraySizeIn];
    }

    public void add(cEntityData e)
    {
        if (mTotal >= mArray.Length)
        {
            System.Array.Resize(ref mArray, mTotal + 20);
        }

        mArray[mTotal] = e;
        mTotal++;
    }

    public cEntityData getRandom()
    {
        // With one entry or none, slot 0 is returned without drawing a random number.
        if (mTotal <= 1)
        {
            return mArray[0];
        }
        else
        {
            return mArray[cUtil.randomInt(mTotal)];
        }
    }

}
