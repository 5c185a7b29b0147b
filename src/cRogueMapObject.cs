using UnityEngine;

/// <summary>
/// Places mMapObjectData at tile mX, mY. Offset randomising stays off unless set.
/// </summary>
public class cRogueMapObject
{
    public int mX;
    public int mY;
    public cMapObjectData mMapObjectData; //MapObjects for editor access

    public bool mRanomiseOffset = false;
}
