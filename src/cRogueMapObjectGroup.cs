/*
 * Holds a set of map object definitions; resolve picks one of them by a random index over the
 * array length.
 */
using UnityEngine;


public class cRogueMapObjectGroup
{
    public cMapObjectData[] mMapObjectData; //MapObjects for editor access

    public cRogueMapObjectGroup(cMapObjectData[] arrayIn)
    {
        mMapObjectData = arrayIn;
    }

    public cMapObjectData resolve()
    {
        return mMapObjectData[cUtil.randomInt_CheckMax_Use0If1(0, mMapObjectData.Length)];
    }
}
