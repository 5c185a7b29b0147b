/*
 * Stores a point as a map index plus fractional tile coordinates and converts it to and from Unity
 * world space. In that conversion x scales by the tile width, and y scales by the tile height with
 * its sign flipped, so tile y grows downward while world y grows upward. Range checks come either
 * as a box with a tolerance per axis or as a radius test on squared distances, which avoids a
 * square root. Saving writes x, y and then the map index, to a delimited string or a binary
 * stream, and each parse reads them back in the same order.
 */
using System;
using System.IO;
using UnityEngine;

public class cMapPosition
{
    public int mMapIndex;
    public float mX;
    public float mY;

    public cMapPosition(float xIn = 0, float yIn = 0, int mapIndexIn = 0)
    {
        mX = xIn;
        mY = yIn;
        mMapIndex = mapIndexIn;
    }

    public cMapPosition(cMapPosition copyFromIn)
    {
        set(copyFromIn);
    }

    /// <summary>
    /// The Vector2 converts implicitly to a Vector3 with z 0 for the conversion call.
    /// </summary>
    public cMapPosition(Vector2 unityPosIn, int mapIndexIn = 0)
    {
        setFromUnityPosition(unityPosIn);
        mMapIndex = mapIndexIn;
    }

    public void setMapIndex(int mapIndexIn)
    {
        mMapIndex = mapIndexIn;
    }

    public void set(float xIn, float yIn)
    {
        mX = xIn;
        mY = yIn;
    }

    /// <summary>
    /// Takes only the node's x and y; the map index stays as it was.
    /// </summary>
    public void set(cWaypointNode n)
    {
        mX = n.mX;
        mY = n.mY;
    }

    public void set(float xIn, float yIn, int mapIndexIn)
    {
        mX = xIn;
        mY = yIn;
        mMapIndex = mapIndexIn;
    }

    /// <summary>
    /// Example: if UNITY_TILEW and UNITY_TILEH were 2, world (5, -3) would give tile (2.5, 1.5).
    /// The map index is not changed.
    /// </summary>
    public void setFromUnityPosition(Vector3 v3In)
    {
        mX = v3In.x / cGameSettings.UNITY_TILEW;
        mY = -v3In.y / cGameSettings.UNITY_TILEH;
    }

    public void set(cMapPosition mapPositionIn)
    {
        mMapIndex = mapPositionIn.mMapIndex;
        mX = mapPositionIn.mX;
        mY = mapPositionIn.mY;
    }

    public void set(cMapPosition mapPositionIn, float offsetXIn, float offsetYIn)
    {
        mMapIndex = mapPositionIn.mMapIndex;
        mX = mapPositionIn.mX + offsetXIn;
        mY = mapPositionIn.mY + offsetYIn;
    }

    public bool isSameAs(cMapPosition posIn)
    {
        // Exact float equality, so positions that differ only by rounding are not the same.
        return posIn.mMapIndex == mMapIndex && posIn.mX == mX && posIn.mY == mY;
    }

    public Vector2 getUnityPosition()
    {
        // Inverse of setFromUnityPosition; the z is 0 for the Vector3 forms unless given.
        return new Vector2(mX * cGameSettings.UNITY_TILEW, -mY * cGameSettings.UNITY_TILEH);
    }

    public Vector2 getUnityPosition(float tileOffsetXIn, float tileOffsetYIn)
    {
        // The offsets are in tiles and are added before scaling, so a y offset also moves the
        // point down the map.
        return new Vector2((mX + tileOffsetXIn) * cGameSettings.UNITY_TILEW, -(mY + tileOffsetYIn) * cGameSettings.UNITY_TILEH);
    }

    public Vector3 getUnityPosition_Vector3()
    {
        return new Vector3(mX * cGameSettings.UNITY_TILEW, -mY * cGameSettings.UNITY_TILEH, 0);
    }

    public Vector3 getUnityPosition_Vector3(float tileOffsetXIn, float tileOffsetYIn)
    {
        return new Vector3((mX + tileOffsetXIn) * cGameSettings.UNITY_TILEW, -(mY + tileOffsetYIn) * cGameSettings.UNITY_TILEH, 0);
    }

    public Vector3 getUnityPosition_Vector3(float zValueIn)
    {
        return new Vector3(mX * cGameSettings.UNITY_TILEW, -mY * cGameSettings.UNITY_TILEH, zValueIn);
    }

    public bool isInCameraScope()
    {
        // Coordinates are truncated to whole tiles first; the cast rounds toward zero, so -0.5
        // becomes tile 0.
        return cMapPresenter.isInMapPresenterTileScope_InsideATile((int)mX, (int)mY);
    }

    public bool isInCameraScope_SurplusXY(int camTileXIn, int camTileYIn, int surplusIn)
    {
        // Each axis is tested on its own against the presenter's visible midpoint count plus
        // surplusIn, so the covered area is a rectangle.
        return cUtil.getPositiveInt(camTileXIn - (int)mX) <= cMapPresenter.mTilesOnShowMidpointX + surplusIn && cUtil.getPositiveInt(camTileYIn - (int)mY) <= cMapPresenter.mTilesOnShowMidpointY + surplusIn;
    }

    public bool isInRange(cMapPosition mapPositionIn, float tilesX, float tilesY)
    {
        // Box test: both axes must pass, each with its own tolerance. The map index is not
        // compared.
        return cUtil.getPositiveFloat(mapPositionIn.mX - mX) <= tilesX && cUtil.getPositiveFloat(mapPositionIn.mY - mY) <= tilesY;
    }

    public bool isInRange(float xIn, float yIn, float tilesRangeX, float tilesRangeY)
    {
        return cUtil.getPositiveFloat(xIn - mX) <= tilesRangeX && cUtil.getPositiveFloat(yIn - mY) <= tilesRangeY;
    }

    public bool isInRange(cWaypointNode n, float tilesX, float tilesY)
    {
        return cUtil.getPositiveFloat(n.mX - mX) <= tilesX && cUtil.getPositiveFloat(n.mY - mY) <= tilesY;
    }

    public bool isInRange(Vector3 unityPositionIn, float tilesX, float tilesY)
    {
        // The world position is turned into tiles inline, and y is added because world y has the
        // opposite sign of tile y.
        return cUtil.getPositiveFloat(mX - (unityPositionIn.x / cGameSettings.UNITY_TILEW)) <= tilesX && cUtil.getPositiveFloat(mY + (unityPositionIn.y / cGameSettings.UNITY_TILEH)) <= tilesY;
    }

    public bool isInRangeRadius(cMapPosition mapPositionIn, float radiusIn)
    {
        // Compares squared values: points 3 and 4 tiles apart on the two axes give 25, which is
        // inside radius 5 since 25 <= 25. The map index is ignored.
        return (mapPositionIn.mX - mX) * (mapPositionIn.mX - mX) + (mapPositionIn.mY - mY) * (mapPositionIn.mY - mY) <= radiusIn * radiusIn;
    }

    public bool isInRangeRadius(float xIn, float yIn, float radiusIn)
    {
        return (xIn - mX) * (xIn - mX) + (yIn - mY) * (yIn - mY) <= radiusIn * radiusIn;
    }

    public float calcDistance_NOSQUAREROOT(float xIn, float yIn)
    {
        // Squared distance, to be compared against a squared range or used to order points by
        // distance.
        return (xIn - mX) * (xIn - mX) + (yIn - mY) * (yIn - mY);
    }

    public float calcDistance_NOSQUAREROOT(cMapPosition p)
    {
        return (p.mX - mX) * (p.mX - mX) + (p.mY - mY) * (p.mY - mY);
    }

    public string toString()
    {
        return "(" + mX + "/" + mY + ")";
    }

    public string toString_IncMap()
    {
        return "Map#" + mMapIndex + " (" + mX + "/" + mY + ")";
    }

    public string toString_ForceInt()
    {
        return "(" + (int)mX + "/" + (int)mY + ")";
    }

    public int getChunkX()
    {
        // Divides by 13 and truncates: tile x 27.4 gives 2. Negative values truncate toward zero,
        // so everything from -12.9 to 12.9 gives 0.
        return (int)(mX / 13f);
    }

    public int getChunkY()
    {
        return (int)(mY / 13f);
    }

    public static float convertMapPositionToUnityPositionX(float valIn)
    {
        return valIn * cGameSettings.UNITY_TILEW;
    }

    public static float convertMapPositionToUnityPositionY(float valIn)
    {
        return -valIn * cGameSettings.UNITY_TILEH;
    }

    public static Vector2 convertMapPositionToUnityPosition(float tileXIn, float tileYIn)
    {
        return new Vector2(tileXIn * cGameSettings.UNITY_TILEW, -tileYIn * cGameSettings.UNITY_TILEH);
    }

    public static void convertUnityPositionToMapPosition(Vector3 v, cMapPosition p)
    {
        p.mX = v.x / cGameSettings.UNITY_TILEW;
        p.mY = -v.y / cGameSettings.UNITY_TILEH;
    }

    // Saving/Load
    public void toSaveString(ref string stringIn)
    {
        // The field order here must match parseFromSaveString_ for the string form.
        cUtil.subDataFloat(ref stringIn, mX, 'ï');
        cUtil.subDataFloat(ref stringIn, mY, 'ï');
        cUtil.subData(ref stringIn, mMapIndex, 'ï');
    }

    public bool parseFromSaveString_(ref string stringIn)
    {
        try
        {
            // Reads in the order toSaveString wrote. Any exception returns false, and fields read
            // before the failure keep their new values.
            mX = cUtil.parseSubFloat(ref stringIn, "ï");
            mY = cUtil.parseSubFloat(ref stringIn, "ï");
            mMapIndex = cUtil.parseSubInt(ref stringIn, "ï");
        }
        catch (Exception)
        {
            cUtil.log("cMapPosition parseFromSaveString failed! Exception");
            return false;
        }

        return true;
    }

    public void toSaveString(BinaryWriter writer)
    {
        // Writes two 4-byte floats and then a 4-byte int, 12 bytes in all, which the binary parse
        // reads back in the same order.
        writer.Write(mX);
        writer.Write(mY);
        writer.Write(mMapIndex);
    }

    public bool parseFromSaveString_(BinaryReader reader)
    {
        try
        {
            // A stream that ends early throws, which is caught below and gives false; fields read
            // before that point remain updated.
            mX = reader.ReadSingle();
            mY = reader.ReadSingle();
            mMapIndex = reader.ReadInt32();
        }
        catch (Exception)
        {
            cUtil.log("cMapPosition parseFromSaveString failed! Exception");
            return false;
        }

        return true;
    }
}
