/*
 * Carves a winding river by stepping a point across the map and painting a water circle of random
 * radius at each step. The start is offset from x and y, and the first heading points back toward
 * them, scaled by 1/15. For example, a start 9 tiles right of x gives mDirX = -9/15 = -0.6.
 */
using UnityEngine;


public class cRogueRiver
{
    cTile mGen_TilePrevious;
    float mCurrX;
    float mCurrY;

    float mDirX;
    float mDirY;

    public int mTargetLength = 40;

    cMapObjectData mMapObject_Light_ForRooms;
    cMapObjectData mMapObject_Light_ForCaves;

    public float mParam_CavernChance_Circle = 0.1f;
    public float mParam_CavernChance_MultiCircle = 0.35f;

    public void generate_Map_V001(int x, int y, int targetLength) {
        mTargetLength = targetLength;
        mGen_TilePrevious = null;
        mCurrX = x + (cUtil.randomInt(3, 15) * (int)(cUtil.randomFloat1orMinus1()));
        mCurrY = y + (cUtil.randomInt(3, 15) * (int)(cUtil.randomFloat1orMinus1()));
        mDirX = ((float)(x - mCurrX)) / ((float)(15));
        mDirY = ((float)(y - mCurrY)) / ((float)(15));

        for (int i = 0; i < mTargetLength; i++)
        {
            // On every eighth step, with a 44% chance, the heading gets new random components.
            if (((i % 8) == 0) && cUtil.randomChance(0.44f))
            {
                mDirX = (cUtil.randomFloat(0f, 2f) - 1);
                mDirY = (cUtil.randomFloat(0f, 2f) - 1);
            }

            cRogueManager.terrainPaint_Circle(mCurrX, mCurrY, cUtil.randomInt(2, 5), DBTerrainTQ.rWater, cRogueManager.rogueType.river, true);
            // Each step moves the point by the heading times a random factor from randomFloat(2,
            // 4).
            mCurrX += mDirX * cUtil.randomFloat(2, 4);
            mCurrY += mDirY * cUtil.randomFloat(2, 4);
            // Generation stops early once the point leaves the rogue boundary box.
            if (((mCurrX < cRogueManager.BOUNDARY_X1) || (mCurrX > cRogueManager.BOUNDARY_X2)) || ((mCurrY < cRogueManager.BOUNDARY_Y1) || (mCurrY > cRogueManager.BOUNDARY_Y2)))
            {

                return;
            }
        }
    }
}
