/*
 * One map grid cell, holding its terrain, baked collision values, grid position and visibility
 * flags, plus scratch values that path searches write and pathFinding_Reset clears between
 * searches.
 */
using UnityEngine;

public class cTile
{
    public cTerrainData mTerrainData;
    public cRogueManager.rogueType mRogueType;

    public cMapObjectPlaceholder mRogueLinkedMapObjectPlaceholder;

    /// <summary>
    /// Both collision values start clear; the base one and the final one are kept as separate
    /// fields.
    /// </summary>
    public byte mBakedCollisionType_BaseFromMapLoad = cCollisionManager.COLLISIONTYPE_CLEAR;
    public byte mBakedCollisionType_Final = cCollisionManager.COLLISIONTYPE_CLEAR;

    /// <summary>
    /// Random value drawn once when the tile is constructed.
    /// </summary>
    public float mVariation = cUtil.randomFloat(0f, 1f);
    public bool mIsThereAGateHere_OpenOrClosed = false;
    public bool mIsVisibilityBlock = false;
    public bool mIsLOSBlack = false;
    public int mGridLoc_X = 0;
    public int mGridLoc_Y = 0;
    public bool mIsMinecartTrack = false;   //this is not LayerTerrain, its track nodes
    public bool mRogue_HasLightHereTemp = false;

    /// <summary>
    /// Zeroed together with the parent link by pathFinding_Reset.
    /// </summary>
    public int mPathFinding_F = 0;
    public int mPathFinding_H = 0;
    public int mPathFinding_G = 0;
    public cTile mPathFinding_ParentTile = null;

    public cTile() { }

    public cTile(int gridLocX, int gridLocY)
    {
        mGridLoc_X = gridLocX;
        mGridLoc_Y = gridLocY;
    }

    public void pathFinding_Reset()
    {
        mPathFinding_F = 0;
        mPathFinding_H = 0;
        mPathFinding_G = 0;
        mPathFinding_ParentTile = null;
    }
}
