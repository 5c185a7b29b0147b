/*
 * Carves one dungeon path into the tile map. It walks from a start point in straight corridors of
 * random length, marks each step as path, and often ends a corridor with a man-made room or a
 * cavern. Along the way it records branch points. After the final room, the ladders and the end
 * point are placed, it runs the same routine from each branch point on a new cRoguePath with no
 * further branches. mRecentTiles, mCurrX and mCurrY are shared walking state read by the
 * direction, validity and room methods. Rooms are first marked with temporary roomGen types, then
 * a second pass turns those marks into wall, floor or path and places lights.
 */
using UnityEngine;


public class cRoguePath
{
    public cRoguePathPoint mPoint_Beginning;
    public cRoguePathPoint mPoint_End;

    public int mTargetLength = 40;
    public int mTargetBranchPoints;

    public int mBranchPointsTotalSoFar;
    public cRoguePathPoint[] mBranchPointArray;

    /// <summary>
    /// Holds the tiles carved by the current corridor, up to 50 of them. CanTileBeFloor reads this
    /// list so that a room can grow over the corridor that led to it.
    /// </summary>
    cTile[] mRecentTiles = new cTile[50];
    int mRecentTiles_Total;
    cTile mGen_TilePrevious;
    int mCurrX;
    int mCurrY;

    cMapObjectData mMapObject_Light_ForRooms;
    cMapObjectData mMapObject_Light_ForCaves;

    public int mParam_CorridorLengthMin = 6;
    public int mParam_CorridorLengthMax = 12;
    public float mParam_ChanceOfRoomAtEndOfCorridor = 0.7f;
    public float mParam_ChanceOfRoomType_ManMade = 0.34f;
    public int mParam_CavernRadiusMin = 2;
    public int mParam_CavernRadiusMax = 6;
    public int mParam_RoomSizeMin = 4;
    public int mParam_RoomSizeMax = 8;
    public float mParam_CavernChance_Circle = 0.1f;
    public float mParam_CavernChance_MultiCircle = 0.35f;

    public void generate_Map_V001(int x, int y, int targetLength, int branchPoints, bool overrideFirst = false, int dirXOverrideFirst = 0, int dirYOverrideFirst = 0, int extraCorridorLengthFirst = 0, bool isFirstBranch = true)
    {
        mTargetLength = targetLength;
        mPoint_Beginning = new cRoguePathPoint(x, y);
        mCurrX = mPoint_Beginning.x;
        mCurrY = mPoint_Beginning.y;
        mTargetBranchPoints = branchPoints;
        mBranchPointsTotalSoFar = 0;
        mBranchPointArray = new cRoguePathPoint[branchPoints];
        // The start tile is marked as path before any corridor is walked, so direction picking
        // treats it as already used.
        cMapManager.getTile(mCurrX, mCurrY).mRogueType = cRogueManager.rogueType.path;

        cRogueTerrainGroup terrainGroup = cRogueManager.util_RandomTG(cRogueManager.mTerrain_Floor_Dungeon_CURRENT);
        mMapObject_Light_ForRooms = cRogueManager.mMapObjects_Lights.resolve();
        mMapObject_Light_ForCaves = cRogueManager.mMapObjects_Lights.resolve();

        // On floors divisible by 5, or always with the immortal cheat, the first path places a
        // portal near its start.
        bool isShopTile = cRogueManager.mCurrentFloor % 5 == 0;
        if (cGameSettings.CHEAT_IMMORTAL) { isShopTile = true; }

        // New generation data
        mParam_CorridorLengthMin = cUtil.randomInt(4, 10);
        // These rolls replace the field defaults, so each path, branches included, gets its own
        // corridor, room and cavern size ranges.
        mParam_CorridorLengthMax = cUtil.randomInt(12, 20);
        mParam_ChanceOfRoomAtEndOfCorridor = cUtil.randomFloat(0.6f, 0.9f);
        mParam_ChanceOfRoomType_ManMade = cUtil.randomFloat(0f, 0.6f);
        mParam_CavernRadiusMin = cUtil.randomInt(2, 4);
        mParam_CavernRadiusMax = cUtil.randomInt(6, 10);
        mParam_RoomSizeMin = cUtil.randomInt(4, 6);
        mParam_RoomSizeMax = cUtil.randomInt(7, 11);

        // The counter i also advances inside the corridor loop for every step after the first, so
        // mTargetLength counts tiles walked rather than corridors. For example, a 10-step corridor
        // adds 9 to i, plus the loop's own 1.
        for (int i = 0; i < mTargetLength; i++)
        {
            // Because i jumps inside corridors, this check only fires when i happens to land on a
            // multiple of 4. When it fires, there is a 24% chance of a new terrain group and a 10%
            // chance of new lights.
            if (i % 4 == 0)
            {
                if (cUtil.randomChance(0.24f))
                {
                    terrainGroup = cRogueManager.util_RandomTG(cRogueManager.mTerrain_Floor_Dungeon_CURRENT);
                }

                if (cUtil.randomChance(0.1f))
                {
                    mMapObject_Light_ForRooms = cRogueManager.mMapObjects_Lights.resolve();
                    mMapObject_Light_ForCaves = cRogueManager.mMapObjects_Lights.resolve();
                }
            }

            // The list is cleared for each corridor, so only the corridor about to be carved
            // counts as recent for the room that may follow it.
            mRecentTiles_Total = 0;

            int dirX;
            int dirY;
            generate_Map_V001_GetNextDirection(out dirX, out dirY);

            int randCorLen = cUtil.randomInt(mParam_CorridorLengthMin, mParam_CorridorLengthMax);

            // Branches use the override once, so that they leave their branch point in the stored
            // perpendicular direction with extra length. The flag is then cleared.
            if (overrideFirst)
            {
                dirX = dirXOverrideFirst;
                dirY = dirYOverrideFirst;
                randCorLen += extraCorridorLengthFirst;

                overrideFirst = false;
            }


            if (isFirstBranch && isShopTile && i == 0)
            {
                // The portal sits 3 tiles ahead along the first direction. It is shifted sideways
                // by the perpendicular component times (int)randomFloat1orMinus1().
                int portalX = mCurrX + (3 * dirX) + (dirY * (int)cUtil.randomFloat1orMinus1());
                int portalY = mCurrY + (3 * dirY) + (dirX * (int)cUtil.randomFloat1orMinus1());
                cTile t = cMapManager.getTileSafe(portalX, portalY);

                if (t != null)
                {
                    t.mRogueType = cRogueManager.rogueType.path;
                    t.mTerrainData = terrainGroup.resolveTerrainData();

                    cRogueManager.mapObject_SpawnFinal(portalX, portalY, DBMapObjectTQ.rPortal, t, false, true);
                }
            }

            bool stopCorridor = false;
            for (int j = 0; j < randCorLen; j++)
            {
                cTile t = cMapManager.getTileSafe(mCurrX + dirX, mCurrY + dirY);

                // Only a null tile or mGen_TilePrevious stops a corridor, so corridors may cross
                // existing tiles. Terrain is replaced only on empty-map or wall tiles, so crossed
                // floors keep their own terrain.
                if (generate_Map_V001_IsValidTile(t))
                {
                    mRecentTiles[mRecentTiles_Total] = t;
                    mRecentTiles_Total++;

                    if (t.mTerrainData == DBTerrainTQ.rEmptyMap || t.mRogueType == cRogueManager.rogueType.wall)
                    {
                        t.mTerrainData = terrainGroup.resolveTerrainData();
                    }
                    t.mRogueType = cRogueManager.rogueType.path;

                    mCurrX += dirX;
                    mCurrY += dirY;

                    if(j != 0)
                    {
                        i++;
                    }
                }
                else
                {
                    // A corridor cut short this way gets no room at its end.
                    stopCorridor = true;
                    break;
                }
            }

            if (!stopCorridor && cUtil.checkChance(mParam_ChanceOfRoomAtEndOfCorridor))
            {
                if (cUtil.checkChance(mParam_ChanceOfRoomType_ManMade))
                {
                    generate_Map_V001_CreateRoom();
                }
                else
                {
                    generate_Map_V001_CreateCavern(terrainGroup);
                }


                cRogueManager.room_Add(mCurrX, mCurrY);
            }

            if (mBranchPointsTotalSoFar < mTargetBranchPoints)
            {

                // Branch k becomes eligible once i reaches k × (mTargetLength / (branches + 1)),
                // using integer division. For example, length 40 with 3 branches gives thresholds
                // 0, 10 and 20. Each eligible corridor then takes the branch with a 30% chance.
                int len = mBranchPointsTotalSoFar * (mTargetLength / (mTargetBranchPoints + 1));
                if (i >= len && cUtil.randomChance(0.3f))
                {
                    // The branch direction is perpendicular to the corridor just walked: a zero
                    // component becomes +1 or -1 at random, and a nonzero component becomes 0.
                    int newDirX = dirX == 0 ? cUtil.randomBool() == true ? 1 : -1 : 0;
                    int newDirY = dirY == 0 ? cUtil.randomBool() == true ? 1 : -1 : 0;
                    mBranchPointArray[mBranchPointsTotalSoFar] = new cRoguePathPoint(mCurrX, mCurrY, newDirX, newDirY);

                    mBranchPointsTotalSoFar++;
                }
            }


        }

        if (cUtil.checkChance(mParam_ChanceOfRoomType_ManMade))
        {
            generate_Map_V001_CreateCavern(terrainGroup);
        }
        else
        {
            generate_Map_V001_CreateRoom();
        }

        // Ladders up and down
        if (cRogueManager.mCurrentFloor > 1)
        {
            cMapObjectPlaceholder up = cRogueManager.mapObject_SpawnFinal((int)(cRogueManager.mMapPosition_EntryPoint.mX), (int)cRogueManager.mMapPosition_EntryPoint.mY, DBMapObjectTQ.rLadder_Iron_U, null, false, true);
            up.flag_Create(cRogueManager.mCurrentFloor - 1, 0);
        }
        cMapObjectPlaceholder down = cRogueManager.mapObject_SpawnFinal(mCurrX, mCurrY, DBMapObjectTQ.rLadder_Iron_D, null, false, true);
        down.flag_Create(cRogueManager.mCurrentFloor + 1, 0);

        // The +0.5 offsets place the end point at the centre of the last tile.
        cRogueManager.mMapPosition_EndPoint.set(mCurrX + 0.5f, mCurrY + 0.5f, cRogueManager.mCurrentFloor);

        // Branches
        for (int i = 0; i < mBranchPointsTotalSoFar; i++)
        {
            cRoguePath pBranch = new cRoguePath();
            // Each branch gets this path's length scaled by randomFloat(0.14f, 0.4f) and no
            // branches of its own. Its first corridor is longer by randomInt(8, 15) and follows
            // the stored direction. Passing isFirstBranch as false keeps it from placing a portal.
            pBranch.generate_Map_V001(mBranchPointArray[i].x, mBranchPointArray[i].y, (int)(mTargetLength * (cUtil.randomFloat(0.14f, 0.4f))), 0, true, mBranchPointArray[i].dirX, mBranchPointArray[i].dirY, cUtil.randomInt(8, 15), false);

        }


    }

    /// <summary>
    /// Starts at a random one of the four directions and rotates through them, returning the first
    /// whose neighbour tile passes IsValidTile_ForDirection. It makes mTargetLength tries. If none
    /// passes, the last direction tried stays in dirX and dirY; with zero tries, both stay 0.
    /// </summary>
    public void generate_Map_V001_GetNextDirection(out int dirX, out int dirY)
    {
        // 0 = left
        // 1 = right
        // 2 = up
        // 3 = down
        int dirWhichLoop = cUtil.randomInt(4);

        dirX = 0;
        dirY = 0;

        cTile t = null;

        for (int i = 0; i < mTargetLength; i++)
        {
            dirWhichLoop++;
            if (dirWhichLoop >= 4)
            {
                dirWhichLoop = 0;
            }

            switch (dirWhichLoop)
            {
                case 0: dirX = -1; dirY = 0; break;
                case 1: dirX = 1; dirY = 0; break;
                case 2: dirX = 0; dirY = -1; break;
                case 3: dirX = 0; dirY = 1; break;

            }

            t = cMapManager.getTileSafe(mCurrX + dirX, mCurrY + dirY);

            if (generate_Map_V001_IsValidTile_ForDirection(t))
            {
                return;
            }

        }
    }

    /// <summary>
    /// Unlike IsValidTile, this also rejects path and wall tiles. So a new corridor heads into
    /// untouched ground when it can, while a corridor already under way may run through them.
    /// </summary>
    public bool generate_Map_V001_IsValidTile_ForDirection(cTile t)
    {
        // No tile
        if (t == null)
        {
            return false;
        }

        // Same tile as previous
        if (t == mGen_TilePrevious)
        {
            return false;
        }

        if (t.mRogueType == cRogueManager.rogueType.path)
        {
            return false;
        }

        if (t.mRogueType == cRogueManager.rogueType.wall)
        {
            return false;
        }

        return true;
    }

    public bool generate_Map_V001_IsValidTile(cTile t)
    {
        // No tile
        if (t == null)
        {
            return false;
        }

        // Same tile as previous
        if (t == mGen_TilePrevious)
        {
            return false;
        }

        return true;
    }

    public void generate_Map_V001_CreateRoom()
    {
        generate_Map_V001_CreateRoom(mCurrX, mCurrY, cUtil.randomInt(mParam_RoomSizeMin, mParam_RoomSizeMax), cUtil.randomInt(mParam_RoomSizeMin, mParam_RoomSizeMax), cRogueManager.util_RandomTG(cRogueManager.mTerrain_Floor_Room_CURRENT), cRogueManager.util_RandomTG(cRogueManager.mTerrain_Walls_Room_CURRENT));
    }

    public void generate_Map_V001_CreateRoom(int xIn, int yIn, int w, int h, cRogueTerrainGroup tgFloor, cRogueTerrainGroup tgWall)
    {
        // Half sizes are rounded down and then grown by one. For example, w = 6 gives halfW = 4,
        // so the room spans 9 columns from -4 to 4, with the outer ring flagged as edge.
        int halfW = w / 2;
        int halfH = h / 2;

        halfW++;
        halfH++;

        cTile t = null;

        for (int y = -halfH; y <= halfH; y++)
        {
            // Each row is scanned outward from the centre column in both directions. The scan
            // stops at the first tile that cannot be floor, so a room clips against null tiles and
            // against path outside the current corridor.
            for (int x = 0; x >= -halfW; x--)
            {
                //Left
                if (!generate_Map_V001_CreateRoom_Sub(xIn + x, yIn + y, -1, y == 0 ? 0 : y < 0 ? -1 : 1, x == -halfW || y == -halfH || y == halfH, Mathf.Abs(x) == halfW-1 || Mathf.Abs(y) == halfH-1))
                    break;
            }

            for (int x = 0; x <= halfW; x++)
            {
                //Right
                if (!generate_Map_V001_CreateRoom_Sub(xIn + x, yIn + y, 1, y == 0 ? 0 : y < 0 ? -1 : 1, x == halfW || y == -halfH || y == halfH, Mathf.Abs(x) == halfW - 1 || Mathf.Abs(y) == halfH - 1))
                    break;
            }
        }

        //Lights
        int lightsTotal = 0;
        int lightMax = 4;


        // The scan offsets below are multiplied by these values, which affects the order in which
        // the second pass visits tiles and so where the capped lights land.
        int pillarType = (int)(cUtil.randomFloat1orMinus1());
        int pillarTypeHeight = (int)(cUtil.randomFloat1orMinus1());
        for (int x = -halfW; x <= halfW; x ++)
        {
            for(int y =- halfH; y <= halfH; y++)
            {
                int xx = xIn + x * pillarType;
                int yy = yIn + y * pillarTypeHeight;

                t = cMapManager.getTile(xx, yy);

                // Turns the temporary marks into final types. Walls get wall terrain, both floor
                // kinds get floor terrain, and corridor tiles inside the room become path again
                // with floor terrain.
                if(t!=null)
                {
                    if (t.mRogueType == cRogueManager.rogueType.roomGen_Wall)
                    {
                        t.mRogueType = cRogueManager.rogueType.wall;

                        t.mTerrainData = tgWall.resolveTerrainData();
                    }
                    else if (t.mRogueType == cRogueManager.rogueType.roomGen_Floor)
                    {
                        t.mRogueType = cRogueManager.rogueType.floor;

                        t.mTerrainData = tgFloor.resolveTerrainData();
                    }
                    else if (t.mRogueType == cRogueManager.rogueType.roomGen_Floor_Edge)
                    {
                        t.mRogueType = cRogueManager.rogueType.floor;

                        t.mTerrainData = tgFloor.resolveTerrainData();

                        // Lights

                        if (lightsTotal < lightMax)
                        {
                            if (cUtil.randomChance(0.3f))
                            {
                                if (generate_Map_V001_CreateRoom_IsNextToWall__ANDNOT_NextToLight(xx,yy ))
                                {
                                    cRogueManager.mapObject_AddToPlace(xx, yy, mMapObject_Light_ForRooms, false);
                                    t.mRogue_HasLightHereTemp = true;

                                    lightsTotal++;
                                }
                            }
                        }
                    }
                    else if (t.mRogueType == cRogueManager.rogueType.roomGen_PathTemp)
                    {
                        t.mRogueType = cRogueManager.rogueType.path;
                        t.mTerrainData = tgFloor.resolveTerrainData();
                    }
                }
            }
        }
    }

    public bool generate_Map_V001_CreateRoom_IsNextToWall__ANDNOT_NextToLight(int x, int y)
    {
        // Checks the eight neighbours for a roomGen_Wall mark and for mRogue_HasLightHereTemp,
        // which is set on tiles given a light earlier in the same pass.
        bool nextToWall = false;
        bool nextToLight = false;
        for (int i = -1; i < 2; i++)
        {
            for (int j = -1; j < 2; j++)
            {
                if (i == 0 && j == 0) { }//Same position, skip
                else
                {
                    cTile t = cMapManager.getTile(x + i, y + j);

                    if (!nextToWall && t.mRogueType == cRogueManager.rogueType.roomGen_Wall)
                    {
                        nextToWall = true;
                    }

                    if (!nextToLight && t.mRogue_HasLightHereTemp)
                    {
                        nextToLight = true;
                    }
                }
            }
        }

        return nextToWall && !nextToLight;
    }

    public bool generate_Map_V001_CreateRoom_Sub(int xIn, int yIn, int xDir, int yDir, bool isOnEdge, bool isOneInFromEdge)
    {
        // The room-breakable chance is a random value from 0.02 to 0.4 scaled by 0.7, so about
        // 1.4% to 28%.
        float baseChance = cUtil.randomFloat(0.02f, 0.4f);
        baseChance *= 0.7f;

        cTile t = cMapManager.getTileSafe(xIn, yIn);

        if (generate_Map_V001_CreateRoom_CanTileBeFloor(t))
        {
            //Check if all around us it's a wall or choam.
            bool oneSideNotWall = false;

            // A tile becomes a wall when it lies on the room edge, or when the next tile outward
            // along xDir cannot be floor. On off-centre rows the tile diagonally outward along
            // yDir is checked too; on the centre row both diagonal neighbours are checked.
            if (isOnEdge)
            {
                oneSideNotWall = true;
            }
            else
            {
                if (!generate_Map_V001_CreateRoom_CanTileBeFloor(cMapManager.getTileSafe(xIn + xDir, yIn)))
                {
                    oneSideNotWall = true;

                }
                else
                {
                    if (yDir == 0)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            if (!generate_Map_V001_CreateRoom_CanTileBeFloor(cMapManager.getTileSafe(xIn + xDir, yIn - 1)))
                            {
                                oneSideNotWall = true;
                                break;
                            }
                            if (!generate_Map_V001_CreateRoom_CanTileBeFloor(cMapManager.getTileSafe(xIn + xDir, yIn + 1)))
                            {
                                oneSideNotWall = true;
                                break;
                            }
                        }
                    }
                    else
                    {

                        for (int i = 0; i < 2; i++)
                        {
                            if (!generate_Map_V001_CreateRoom_CanTileBeFloor(cMapManager.getTileSafe(xIn + xDir, yIn + yDir)))
                            {
                                oneSideNotWall = true;
                                break;
                            }
                        }
                    }

                }
            }

            // Corridor tiles inside the room get roomGen_PathTemp, so that the second pass turns
            // them back into path instead of floor or wall.
            if (t.mRogueType == cRogueManager.rogueType.path || t.mRogueType == cRogueManager.rogueType.roomGen_PathTemp)
            {
                t.mRogueType = cRogueManager.rogueType.roomGen_PathTemp;
            }
            else
            {
                // A tile with an open side or on the edge becomes roomGen_Wall. A tile one in from
                // the edge becomes Floor_Edge, and any other tile becomes Floor.
                t.mRogueType = oneSideNotWall ? cRogueManager.rogueType.roomGen_Wall : isOneInFromEdge ? cRogueManager.rogueType.roomGen_Floor_Edge : cRogueManager.rogueType.roomGen_Floor;

                if (cRogueManager.mMapObjects_Breakables_Room != null)
                {
                    if (cUtil.checkChance(baseChance))
                    {
                        cRogueManager.mapObject_AddToPlace(xIn, yIn, cRogueManager.mMapObjects_Breakables_Room.resolve(), true);
                    }

                }
            }
        }
        else
        {
            // Returning false stops the caller's row scan in this direction.
            return false;
        }

        return true;
    }

    public bool generate_Map_V001_CreateRoom_CanTileBeFloor(cTile t)
    {
        // Tiles of the current corridor count as floor even though they are path, so a room can
        // grow over the corridor that led to it. Null tiles and any other path tile block the
        // room. Every other tile, walls included, may become floor.
        if (t == null)
        {
            return false;
        }

        if (t.mRogueType != cRogueManager.rogueType.wall)
        {

            for (int i = 0; i < mRecentTiles_Total; i++)
            {
                if (mRecentTiles[i] == t)
                {
                    return true;
                }
            }
        }


        return !(t.mRogueType == cRogueManager.rogueType.path);
    }

    public bool generate_Map_V001_CreateRoom_ShouldThisTileBeWall(cTile t, int xIn, int yIn)
    {

        for (int x = -1; x < 2; x++)
        {
            for (int y = -1; y < 2; y++)
            {
                if (x == 0 && y == 0) { }
                else
                {

                    cTile tSmall = cMapManager.getTileSafe(xIn + x, yIn + y);

                    if (tSmall == null)
                    {
                        return true;
                    }

                    if (tSmall.mRogueType == cRogueManager.rogueType.empty)
                    {
                        return true;
                    }

                    if (tSmall.mRogueType == cRogueManager.rogueType.path)
                    {
                        return true;
                    }
                }
            }
        }


        return false;
    }

    public void generate_Map_V001_CreateCavern(cRogueTerrainGroup tg)
    {
        // The cavern shape comes from chained rolls: a circle, else several circles, else a
        // rectangle from two random radii. With the defaults 0.1 and 0.35, the chances are about
        // 10%, 31.5% and 58.5%.
        if (cUtil.checkChance(mParam_CavernChance_Circle))
        {
            cRogueManager.terrainPaint_Circle(mCurrX, mCurrY, cUtil.randomInt(mParam_CavernRadiusMin, mParam_CavernRadiusMax), tg, cRogueManager.mMapObjects_Breakables_Cave, true, mMapObject_Light_ForCaves, cUtil.randomInt(1,3));

        }
        else
        {
            if (cUtil.checkChance(mParam_CavernChance_MultiCircle))
            {
                cRogueManager.terrainPaint_CircleMultiple(mCurrX, mCurrY, cUtil.randomInt(mParam_CavernRadiusMin, mParam_CavernRadiusMax), tg, cRogueManager.mMapObjects_Breakables_Cave, true, mMapObject_Light_ForCaves, cUtil.randomInt(1, 3));

            }
            else
            {

                cRogueManager.terrainPaint_ScanFillRect(mCurrX, mCurrY, cUtil.randomInt(mParam_CavernRadiusMin, mParam_CavernRadiusMax), cUtil.randomInt(mParam_CavernRadiusMin, mParam_CavernRadiusMax), tg, cRogueManager.mMapObjects_Breakables_Cave, true, mMapObject_Light_ForCaves, cUtil.randomInt(1, 3));
            }

        }
    }
}
