/*
 * Holds one counter, mTotalInGame, which reset() sets to zero.
 */
using UnityEngine;

public class cEntityExtension_GuideMaker
{
    public int mTotalInGame;

    public void reset()
    {
        mTotalInGame = 0;
    }
}
