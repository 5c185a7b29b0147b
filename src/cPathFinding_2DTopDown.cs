using UnityEngine;

/// <summary>
/// Grid A* between tiles, using static open and closed lists shared by all callers and at most 3
/// successful searches each frame.
/// </summary>
public class cPathFinding_2DTopDown {
    private static cPathFinding_2DTopDown_List mList_Open;
    private static cPathFinding_2DTopDown_List mList_Closed;

    private static bool mHasBeenInit = false;

    public const int BEHAVIOUR_NPC_CHASINGCOMBATTARGET = 0; //Important that these are 0 and so on, since the chase target stuff in npc works that way and I didn't want to overhaul it.
    public const int BEHAVIOUR_NPC_RETURNINGTOSPAWN = 1;
    public const int BEHAVIOUR_NPC_FOLLOWINGLEADER = 2;

    /// <summary>
    /// Must run before any request; the shared lists are null until it does. Later calls do
    /// nothing.
    /// </summary>
    public static void init() {
        if (mHasBeenInit) {
            return;
        }
        mHasBeenInit = true;

        mList_Open = new cPathFinding_2DTopDown_List();
        mList_Closed = new cPathFinding_2DTopDown_List();

        // Creates a pool of 30 reusable resolved paths.
        cPathFinding_2DTopDown_ResolvedPath.mStaticContainer_Array = new cPathFinding_2DTopDown_ResolvedPath[30];
    }

    private static int mNumberOfPathsCalculatedThisFrame = 0;
    public static bool request(

        cEntity eIn, 
        cMapPosition targetPos,
        float speedMultIn = 1,
        int behaviourTypeIn = BEHAVIOUR_NPC_CHASINGCOMBATTARGET

        ) {
        // Only successful searches count toward the limit of 3, so failed searches can still run
        // many times in one frame.
        if (mNumberOfPathsCalculatedThisFrame >= 3) {
            return false;
        }

        cTile pResultTile = null;
        // Runs with the 80-iteration limit; long or blocked routes fail and can be tried again
        // later.
        if (!mainAlgorithm_Process((int)(eIn.mMapPosition.mX), (int)(eIn.mMapPosition.mY), (int)(targetPos.mX), (int)(targetPos.mY), ref pResultTile, false)) {
            return false;
        }

       

        //Done, Found path!
        cPathFinding_2DTopDown_ResolvedPath p = null;       
        // An entity's existing path is reused before a pooled one is taken.
        if(eIn.mPathFinding_ResolvedPath != null) {
            p = eIn.mPathFinding_ResolvedPath;
            p.reset();
            p.setActive(false); //Since we are heavily reusing it, we have to do this, then reassign it.
        }

        if(p == null) {
            p = cPathFinding_2DTopDown_ResolvedPath.staticContainer_FindFree();
        }

        mainAlgorithm_Process_ConstructPath(p, pResultTile);

        p.mLinkedEntity = eIn;
        p.mLinkedEntity.pathFinding_Set(p);

        // Nodes are added from the target back to the start, so walking begins at the last index
        // and counts down.
        p.mNodeCurrentIndex = p.mNodeTotal - 1; //start at the END of the path, SWITCH AT START. important it's always the case.
        p.mMovementSpeedMult = speedMultIn;
        p.mBehaviourType = behaviourTypeIn;
        p.setActive(true);

        mNumberOfPathsCalculatedThisFrame++;
        return true;
    }

    /// <summary>
    /// Returns false when there is no start tile, the open list runs out, or the iteration limit is
    /// hit (80 normally, 500 when forced).
    /// </summary>
    private static bool mainAlgorithm_Process(int sourceX, int sourceY, int targetX, int targetY, ref cTile resultingTile, bool forceFindPathButTakeLonger) {
        mList_Open.reset();
        mList_Closed.reset();

        cTile pCurrent = null;
        cTile pAdjacent = null;

        // Only tiles whose final collision type equals this value can be walked on, except the
        // target itself.
        byte pCollidableType = 0;

        pCurrent = cMapManager.getTileSafe(sourceX, sourceY);
        if (pCurrent == null) {
            return false;
        }
        // Clears the start tile's parent so building the path stops there; other tiles keep old
        // values until they are opened again.
        pCurrent.pathFinding_Reset();
        mList_Open.addTile(pCurrent);

        int pLoopBreakDanger = 0;
        while (mList_Open.getTotal() > 0) {

            //force method works because it will only attempt to load a path once per PathDanger each frame, and this is done over multiple frames - very important for balancing (it can happen rarely though so monitor it)
            //it makes a big difference; bad hoarde wander everywhere attempt to path, going round UNTIL the avatar was found, as a hoarde this became a big slowdown. Probably worse still in a dungeon
            if (!forceFindPathButTakeLonger) {
                if (pLoopBreakDanger > 80) { //note we need 70+, for a path on the borders of the cave - this is a worst case really.
                                                            //old values - 35 didn't work for gloria/bewitching temptress at times because the path is mid level halfway with the start and fin inside nodes
                                                            //30 didn't work for stunted chimp npc who partolls outside, since it's on the edge of the cave.
                    return false;
                }
                pLoopBreakDanger++;
            } else {

                if (pLoopBreakDanger > 500) {
                    return false;
                }
                pLoopBreakDanger++;

            }

            // Moved to closed before the target check, so the target is always taken off the open
            // list.
            pCurrent = mList_Open.getLowestFScoreAndRemove();
            mList_Closed.addTile(pCurrent);

            //Done:
            if (pCurrent.mGridLoc_X == targetX && pCurrent.mGridLoc_Y == targetY) {
                resultingTile = pCurrent;
                return true;
            }

            //Add Adjacents:
            for (int x = -1; x < 2; x++) {
                for (int y = -1; y < 2; y++) {
                    if (x == 0 && y == 0) { } else {
                        pAdjacent = cMapManager.getTileSafe(pCurrent.mGridLoc_X + x, pCurrent.mGridLoc_Y + y);
                        //PERFORMANCE! Inside screen check put first because super fast..
                        if (pAdjacent != null && cMapPresenter.isInMapPresenterTileScope_InsideATile(pCurrent.mGridLoc_X + x, pCurrent.mGridLoc_Y + y) && !cMapManager.getTileSafe_IsCollision(pCurrent.mGridLoc_X + x, pCurrent.mGridLoc_Y, pCollidableType) && !cMapManager.getTileSafe_IsCollision(pCurrent.mGridLoc_X, pCurrent.mGridLoc_Y + y, pCollidableType)) { //NOTE - caution, decided only diagonals without collision in the way can move, because it is just coded that way in Movement (if y with no X move is possible, this bit of the algorithm can be removed)
                            // The target is accepted even if it is blocked, so a route can end at
                            // an occupied tile.
                            if (pAdjacent.mBakedCollisionType_Final == pCollidableType || (pAdjacent.mGridLoc_X == targetX && pAdjacent.mGridLoc_Y == targetY)) { //make sure tile not already added
                                if (!mList_Closed.isInList(pAdjacent)) {
                                    if (!mList_Open.isInList(pAdjacent)) {
                                        mList_Open.addTile(pAdjacent);
                                        pAdjacent.mPathFinding_ParentTile = pCurrent;
                                        mainAlgorithm_Process_CalcValues(pAdjacent, targetX, targetY, (x != 0 && y != 0)); //not adding if it is diagonal
                                    } else {
                                        //NOTE! IntCodeHere! if/else in code and update values (calcValues is run on new tiles to ad) it's 2 lines of code and lots if now..
                                        mainAlgorithm_Process_CheckIfBetterPath(pCurrent, pAdjacent, x != 0 && y != 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }


        }

        return false; //Didn't find path, but technically, didn't throw an error.
    }

    /// <summary>
    /// Straight steps cost 10 and diagonals 14 (about 10 times the square root of 2). H is the
    /// Manhattan distance times 10, e.g. 3 across and 2 down gives 50.
    /// </summary>
    private static void mainAlgorithm_Process_CalcValues(cTile t, int targetX, int targetY, bool isDiagonalIn) {
        t.mPathFinding_G = (isDiagonalIn ? (14 + t.mPathFinding_ParentTile.mPathFinding_G) : (10 + t.mPathFinding_ParentTile.mPathFinding_G));
        t.mPathFinding_H = ((cUtil.getPositiveInt(t.mGridLoc_X - targetX)) * 10) + ((cUtil.getPositiveInt(t.mGridLoc_Y - targetY)) * 10);
        t.mPathFinding_F = (t.mPathFinding_G + t.mPathFinding_H);
    }

    /// <summary>
    /// Re-parents a tile already in the open list when the route through the current tile costs
    /// less.
    /// </summary>
    public static void mainAlgorithm_Process_CheckIfBetterPath(cTile currentTile, cTile testTile, bool isDiagonalIn) { 
        int newGIfPathWasBetter = (isDiagonalIn ? (14 + currentTile.mPathFinding_G) : (10 + currentTile.mPathFinding_G));
        if (newGIfPathWasBetter < testTile.mPathFinding_G) {
            testTile.mPathFinding_G = newGIfPathWasBetter;
            testTile.mPathFinding_F = newGIfPathWasBetter + testTile.mPathFinding_H;
            testTile.mPathFinding_ParentTile = currentTile;
        }
    }

    /// <summary>
    /// Walks from the target back to the start; the start, which has no parent, is not added.
    /// </summary>
    private static void mainAlgorithm_Process_ConstructPath(cPathFinding_2DTopDown_ResolvedPath p, cTile resultTileIn) {
        cTile pConstructCurrent = resultTileIn;
        while (pConstructCurrent.mPathFinding_ParentTile != null) {
            p.addPos_FromTile(pConstructCurrent);
            pConstructCurrent = pConstructCurrent.mPathFinding_ParentTile;
        }
    }
    
    /// <summary>
    /// Call once per frame to reset the per-frame search count.
    /// </summary>
    public static void updateManual() {
        mNumberOfPathsCalculatedThisFrame = 0;
    }
}

public class cPathFinding_2DTopDown_List {
    /// <summary>
    /// Grows by 30 slots when full; reset only sets the count back, so the storage is kept.
    /// </summary>
    public cTile[] mTileArray = new cTile[100];
    public int mTotal;

    public void reset() {
        mTotal = 0;
    }

    public void addTile(cTile n) {
        if (mTotal >= mTileArray.Length) {
            System.Array.Resize(ref mTileArray, mTotal + 30);
        }

        mTileArray[mTotal] = n;
        mTotal++;
    }

    public bool isInList(cTile n) {
        for (int i = 0; i < mTotal; i++) {
            if (n == mTileArray[i]) { //must be exact reference of the same tile check.
                return true;
            }
        }

        return false;
    }

    public int getTotal() {
        return mTotal;
    }

    /// <summary>
    /// Linear scan for the lowest F; ties go to the earlier entry. Assumes the list is not empty.
    /// </summary>
    public cTile getLowestFScoreAndRemove() {
        cTile pLowestObject = mTileArray[0];
        int pLowestIndex = 0;

        for (int i = 1; i < mTotal; i++) {
            if (mTileArray[i].mPathFinding_F < pLowestObject.mPathFinding_F) {
                pLowestObject = mTileArray[i];
                pLowestIndex = i;
            }
        }

        //collapse array but remove lowest index object
        for (int i = pLowestIndex; i < mTotal - 1; i++) {
            mTileArray[i] = mTileArray[i + 1];
        }

        mTotal--;
        return pLowestObject;
    }
}
