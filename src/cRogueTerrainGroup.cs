/*
 * Holds a set of terrain definitions; resolveTerrainData picks one of them by a random index over
 * the array length.
 */
using UnityEngine;

public class cRogueTerrainGroup
{
    public cTerrainData[] mTerrain; //Terrain for editor access

    public float[] mProbabilities;

    public cRogueTerrainGroup(cTerrainData[] terrainArrayIn)
    {
        mTerrain = terrainArrayIn;
    }

    public cTerrainData resolveTerrainData()
    {
        return mTerrain[cUtil.randomInt_CheckMax_Use0If1(0,mTerrain.Length)];
    }
}
