/*
 * Holds one resolved top-down route as world positions built from grid tiles, plus a shared pool
 * of routes that grows and is reused. Nodes are appended with addPos_FromTile. Index 0 is the
 * final target, and bumpToNextNode walks the current index down toward it.
 * staticContainer_FindFree returns an inactive pool entry, or a new one, already reset.
 */
using UnityEngine;

public class cPathFinding_2DTopDown_ResolvedPath {
    public int mIndexInArray;
    public bool mIsActive;
    public cEntity mLinkedEntity;
    public int mMapIndex;
    public int mNodeCurrentIndex;
    public int mNumberOfAttemptsAtThisNode;
    public int mNodeTotal;
    public int mBehaviourType;

    public static int mStaticContainer_Total;
    public static cPathFinding_2DTopDown_ResolvedPath[] mStaticContainer_Array;

    /// <summary>
    /// Starts with room for 20 nodes, and addPos_FromTile grows it by 20 when full: adding the 21st
    /// node resizes it to 40.
    /// </summary>
    public Vector3[] mNodeArray = new Vector3[20];
    public float mMovementSpeedMult = 1f;

    public void reset() {
        mNodeTotal = 0;
        mNodeCurrentIndex = 0;
        mLinkedEntity = null;
        mNumberOfAttemptsAtThisNode = 0;
    }
    public void setActive(bool valIn) {
        mIsActive = valIn;
    }
    /// <summary>
    /// Steps the index toward 0 and clears the attempt count. It returns false once the index falls
    /// below 0, and then v is left as it was. Only x and y are copied, so v.z keeps its value.
    /// </summary>
    public bool bumpToNextNode(ref Vector3 v) {
        mNodeCurrentIndex--;
        mNumberOfAttemptsAtThisNode = 0;
        if (mNodeCurrentIndex < 0) {
            return false;
        }
        v.x = mNodeArray[mNodeCurrentIndex].x;
        v.y = mNodeArray[mNodeCurrentIndex].y;
        return true;
    }
    public void addPos_FromTile(cTile t) {
        if (mNodeTotal >= mNodeArray.Length) {
            System.Array.Resize(ref mNodeArray, mNodeTotal + 20);
        }
        // Uses the tile's centre: grid (3, 2) with a tile size of 1 gives (3.5, -2.5). Y is
        // negated so that higher grid rows sit lower in world space.
        mNodeArray[mNodeTotal].x = ((float)t.mGridLoc_X + 0.5f) * cGameSettings.UNITY_TILEW;
        mNodeArray[mNodeTotal].y = -((float)t.mGridLoc_Y + 0.5f) * cGameSettings.UNITY_TILEH;
        mNodeTotal++;
    }
    public UnityEngine.Vector3 getFinalTargetPos() {
        if (mNodeTotal <= 0) {
            return Vector3.zero;
        }
        return mNodeArray[0];
    }
    public bool getCurrentTargetPos(ref Vector3 v) {
        if (mNodeCurrentIndex < 0 || mNodeCurrentIndex >= mNodeTotal) {
            return false;
        }
        v.x = mNodeArray[mNodeCurrentIndex].x;
        v.y = mNodeArray[mNodeCurrentIndex].y;
        return true;
    }
    /// <summary>
    /// Nothing here marks the entry active, so the caller must call setActive(true); otherwise the
    /// next call hands back the same entry.
    /// </summary>
    public static cPathFinding_2DTopDown_ResolvedPath staticContainer_FindFree() {
        cPathFinding_2DTopDown_ResolvedPath path = null;
        for (int i = 0; i < mStaticContainer_Total; i++) {
            if (mStaticContainer_Array[i].mIsActive == false) {
                path = mStaticContainer_Array[i];
                break;
            }
        }
        if (path == null) {
            if (mStaticContainer_Total >= mStaticContainer_Array.Length) {
                System.Array.Resize(ref mStaticContainer_Array, mStaticContainer_Total + 15);
            }
            path = new cPathFinding_2DTopDown_ResolvedPath();
            path.mIndexInArray = mStaticContainer_Total;
            mStaticContainer_Array[mStaticContainer_Total] = path;
            mStaticContainer_Total++;
        }
        if (path == null) {
            return null;
        }
        path.reset();
        return path;
    }
}
