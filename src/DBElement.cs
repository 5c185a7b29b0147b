/*
 * Holds a static table of element definitions together with two small data types for them. A
 * loader fills the table: it calls setArraySize once, then cr once per element, which appends the
 * new entry at the running count mTotal and gives it the language entry at that same index.
 * cElementData carries one element's language, glow colour and five attribute bonus multipliers.
 * cElementStats keeps seven stat values and seven multipliers side by side, and set, add and reset
 * change them in place, slot by slot.
 */
using UnityEngine;

public class DBElement
{
    /// <summary>
    /// Slots from 0 to mTotal minus one are filled in the order cr was called, and each entry's
    /// mIndexInDatabase equals its slot.
    /// </summary>
    public static cElementData[] mData;
    protected static int mTotal;

    //Singleton:
    public static DBElement mInstance;

    public virtual void loadDatabase()
    { }

    public static void setArraySize(int sizeIn)
    {
        // Only the first call allocates, so a later call with a different size keeps the existing
        // table and its entries.
        if (mData == null)
        {
            mData = new cElementData[sizeIn];
        }
    }

    public static cElementData get(int indexIn)
    {
        return mData[indexIn];
    }

    public static cElementData getSafe(int indexIn)
    {
        // Only the upper bound is checked, so with a table of length 8, index 8 returns null while
        // index 7 returns the entry.
        if (indexIn < mData.Length)
        {
            return mData[indexIn];
        }
        return null;
    }

    /// <summary>
    /// setArraySize must run first, and languageArrayIn must list languages in the same order the
    /// elements are created, since entry n takes languageArrayIn[n]. attributeMultsIn can hold at
    /// most five values; slots it leaves out stay 0.
    /// </summary>
    public static void cr(ref cElementData refIn,
                               cLanguageContainer[] languageArrayIn,
                                cColor glowColorIn = null,
                                float[] attributeMultsIn = null)
    {
        // Because the parameter is passed by ref, the caller's variable and the table slot end up
        // pointing at the same new object.
        refIn = new cElementData();
        mData[mTotal] = refIn;
        refIn.mLanguage = languageArrayIn[mTotal];
        refIn.mIndexInDatabase = mTotal;
        refIn.mGlowColor = glowColorIn;
        if (attributeMultsIn != null)
        {
            for (int i = 0; i < attributeMultsIn.Length; i++)
            {
                refIn.mAttributeBonusMults[i] = attributeMultsIn[i];
            }
        }
        mTotal++;
    }
}

public class cElementData
{
    public cLanguageContainer mLanguage;
    public cColor mGlowColor = null;
    public float[] mAttributeBonusMults = new float[5];
    public int mIndexInDatabase;

    public cElementData()
    {
        for (int i = 0; i < mAttributeBonusMults.Length; i++)
        {
            mAttributeBonusMults[i] = 0;
        }
    }

}

public class cElementStats
{
    public float[] mStat;
    public float[] mStat_MULT;

    public cElementStats(float[] statsIn = null, float[] statsMultIn = null)
    {
        // A supplied array is kept by reference, so later set, add or reset calls also change the
        // caller's array.
        if (statsIn != null)
        {
            mStat = statsIn;
        }
        else
        {
            mStat = new float[7];
            for (int i = 0; i < mStat.Length; i++)
            {
                mStat[i] = 0f;
            }
        }

        if (statsMultIn != null)
        {
            mStat_MULT = statsMultIn;
        }
        else
        {
            mStat_MULT = new float[7];
            for (int i = 0; i < mStat_MULT.Length; i++)
            {
                mStat_MULT[i] = 0f;
            }
        }
    }

    public void set(cElementStats copyIn)
    {
        // The loop length comes from this object's mStat, so copyIn's arrays must be at least that
        // long. Values are copied one by one, so the two objects never share arrays.
        for (int i = 0; i < mStat.Length; i++)
        {
            mStat[i] = copyIn.mStat[i];
            mStat_MULT[i] = copyIn.mStat_MULT[i];
        }
    }

    public void add(cElementStats addIn)
    {
        // Sums slot by slot. For example, stat 3 plus 2 gives 5, and multiplier 0.1 plus 0.2 gives
        // 0.3.
        for (int i = 0; i < mStat.Length; i++)
        {
            mStat[i] += addIn.mStat[i];
            mStat_MULT[i] += addIn.mStat_MULT[i];
        }
    }

    public void reset()
    {
        for (int i = 0; i < mStat.Length; i++)
        {
            mStat[i] = 0f;
            mStat_MULT[i] = 0f;
        }
    }
}
