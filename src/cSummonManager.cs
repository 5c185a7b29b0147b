/*
 * Tracks up to six summons in fixed slots and counts down their lifetimes. canCreateSummon finds
 * the first empty slot, setSummon fills it, and updateManual expires summons whose timer runs out
 * and frees their slots. mTotal_Current is the high-water mark of used slots that removal and
 * update walk.
 */
using UnityEngine;

public class cSummonManager
{
    private static int mTotal_Current = 0;
    private static cEntityPlaceholder[] mStaticArray = new cEntityPlaceholder[6];

    public static void reset_ClearAll_DoesntKillEntities_ONLYuseWhenClearningMap()
    {
        for (int a = 0; a < mStaticArray.Length; a++)
        {
            mStaticArray[a] = null;
        }

        mTotal_Current = 0;
    }

    public static bool canCreateSummon(out int freeIndex)
    {
        for (int a = 0; a < mStaticArray.Length; a++)
        {
            if (mStaticArray[a] == null)
            {
                freeIndex = a;
                return true;
            }
        }

        freeIndex = -1;
        return false;
    }

    public static void removeFromArray(cEntityPlaceholder ep)
    {
        for (int a = 0; a < mTotal_Current; a++)
        {
            if (mStaticArray[a] == ep)
            {
                mStaticArray[a] = null;
                cUtil.log("removing summon from index=" + a);
                return;
            }
        }
    }

    public static void setSummon(cEntityPlaceholder ep, int indexIn)
    {
        mStaticArray[indexIn] = ep;
        // mTotal_Current only grows here and is zeroed only by the reset, so freed slots below it
        // are still scanned.
        if (mTotal_Current <= indexIn)
        {
            mTotal_Current = indexIn + 1;
        }

        cUtil.log("setting summon at index=" + indexIn);
    }

    public static void updateManual()
    {
        for (int a = 0; a < mTotal_Current; a++)
        {
            if (mStaticArray[a] != null)
            {
                // Only placeholders in state 1 with time left count down, at frame time scaled by
                // the generic game timer multiplier; a summon set with no time never expires here.
                if (mStaticArray[a].mCurrentState == 1 && mStaticArray[a].mSummon_TimeLeft > 0f)
                {
                    mStaticArray[a].mSummon_TimeLeft -= Time.deltaTime * cGameTimer.mTimerMult_Generic;

                    if (mStaticArray[a].mSummon_TimeLeft <= 0f)
                    {
                        // An expired summon with a linked entity gets modifyHP_Percent with -1.2,
                        // while one without an entity has its placeholder set to state 0; either
                        // way its slot is then freed.
                        if (mStaticArray[a].mLinkedEntity != null)
                        {
                            cGameChanger.modifyHP_Percent(mStaticArray[a].mLinkedEntity, -1.2f);
                        }
                        else
                        {
                            mStaticArray[a].setState(0);
                        }

                        mStaticArray[a] = null;
                    }
                }
            }
        }
    }
}
