/*
 * Works out which tiles of the on-screen presenter grid are hidden by line of sight. The bake
 * methods write a blocking flag into cMapManager's world tiles, taken from terrain data or from a
 * map object's state. recalc copies that flag into each presenter tile around the last synced
 * camera tile. It then flood-fills visibility outward from the grid's midpoint until blocking
 * tiles stop it, reveals blocking tiles that touch a visible tile diagonally, and always clears
 * the 3x3 block around the midpoint.
 */
using UnityEngine;

public class cLOSManager {

    /// <summary>
    /// The tile the flood fill is working on. recalc must point it at the start tile before calling
    /// los_FloodFill_ScanlineStack, because the fill reads this static instead of looking up its
    /// own x, y.
    /// </summary>
    static cMapPresenterTile mWorkingMapPresenterTile_Current = null;
    /// <summary>
    /// Set back to true at the start of every recalc. It becomes false when line of sight is off in
    /// settings, or in two-player mode when a followed target lies in black.
    /// </summary>
    public static bool mLOSEnabledFinal = true;

    //So, this functio will generate the shadows onto the findal LOS mask automatically, so the player doesn't HAVE to mind it.
    public static void bake_VisibleBlockMap() {
        cTile tileTemp = null;
        // Walks a fixed 1000 by 1000 range, so mTileData must have at least that many entries in
        // each dimension, and each entry must be non-null.
        for (int x = 0; x < 1000; x++) {
            for (int y = 0; y < 1000; y++) {
                tileTemp = cMapManager.mTileData[x, y];
                if (tileTemp.mTerrainData != null) {
                    tileTemp.mIsVisibilityBlock = tileTemp.mTerrainData.mDoesVisiblyBlock;
                } else {
                    tileTemp.mIsVisibilityBlock = false;
                }
            }
        }
    }

    public static void bake_HandleMapObject_Changed_Or_ComeIntoScope(cMapObject mo) {
        // The position is cast to int, so fractional coordinates truncate toward zero. An off-map
        // position gives null and nothing changes.
        cTile tileTemp = cMapManager.getTileSafe((int)mo.mMapPosition.mX, (int)mo.mMapPosition.mY);
        if (tileTemp == null) {
            return; //We don't need to do anything else
        }
        // Type 1 blocks while the placeholder is alive, type 2 blocks only once it is no longer
        // alive, and type 3 never blocks. Any other value leaves whatever the terrain bake wrote.
        if (mo.mMapObjectData.mVisibleBlockType == 1) {
            tileTemp.mIsVisibilityBlock = mo.mLinkedPlaceholder.mCurrentState == cMapObjectPlaceholder.STATE_ALIVE;
        } else if (mo.mMapObjectData.mVisibleBlockType == 2) {
            tileTemp.mIsVisibilityBlock = mo.mLinkedPlaceholder.mCurrentState != cMapObjectPlaceholder.STATE_ALIVE;
        } else if (mo.mMapObjectData.mVisibleBlockType == 3) {
            tileTemp.mIsVisibilityBlock = false;
        }
    }

    public static void recalc() {
        mLOSEnabledFinal = true;
        // With line of sight off, every tile is marked done and shown, but its baked blocking
        // value is still filled in.
        if (cGameSettings.MAPPING_LOSENABLED == false) {
            mLOSEnabledFinal = false;
            for (int i = 0; i < cMapPresenter.mTilesOnShowX; i++) {
                for (int j = 0; j < cMapPresenter.mTilesOnShowY; j++) {
                    cMapPresenterTile mapPresenterTileTemp = cMapPresenter.mMapPresenterTile[i, j];
                    mapPresenterTileTemp.mLOS_HasBeenDone = true;
                    mapPresenterTileTemp.mLOS_IsBlack = false;
                    mapPresenterTileTemp.mLOS_IsBlack_Final = false;
                    mapPresenterTileTemp.mLOS_BakedValue = cMapManager.getTileSafe_GETDOESVISBLYBLOCK(
                        cMapPresenter.mSync_LastSyncedCameraTileX + i - cMapPresenter.mTilesOnShowMidpointX,
                        cMapPresenter.mSync_LastSyncedCameraTileY + j - cMapPresenter.mTilesOnShowMidpointY
                    );
                }
            }
            return;
        }
        
        // Every tile starts black and unvisited. Presenter tile (i, j) reads world tile camera +
        // (i, j) - midpoint; for example, camera (50, 40), midpoint (10, 8) and i = j = 0 read
        // world tile (40, 32).
        for (int i = 0; i < cMapPresenter.mTilesOnShowX; i++) {
            for (int j = 0; j < cMapPresenter.mTilesOnShowY; j++) {
                cMapPresenterTile mapPresenterTileTemp = cMapPresenter.mMapPresenterTile[i, j];
                mapPresenterTileTemp.mLOS_HasBeenDone = false;
                mapPresenterTileTemp.mLOS_IsBlack = true;
                mapPresenterTileTemp.mLOS_IsBlack_Final = true;
                mapPresenterTileTemp.mLOS_BakedValue = cMapManager.getTileSafe_GETDOESVISBLYBLOCK(
                    cMapPresenter.mSync_LastSyncedCameraTileX + i - cMapPresenter.mTilesOnShowMidpointX, 
                    cMapPresenter.mSync_LastSyncedCameraTileY + j - cMapPresenter.mTilesOnShowMidpointY
                );
            }
        }

        // The start tile counts as open even if the viewer stands on a blocking tile; otherwise
        // the fill would light only that tile and stop.
        cMapPresenter.mMapPresenterTile[cMapPresenter.mTilesOnShowMidpointX, cMapPresenter.mTilesOnShowMidpointY].mLOS_BakedValue = false;
        mWorkingMapPresenterTile_Current = cMapPresenter.mMapPresenterTile[cMapPresenter.mTilesOnShowMidpointX, cMapPresenter.mTilesOnShowMidpointY];
        los_FloodFill_ScanlineStack(cMapPresenter.mTilesOnShowMidpointX, cMapPresenter.mTilesOnShowMidpointY);
        // Runs after the fill because it reads the finished mLOS_IsBlack values.
        los_FloodFill_Final();

        //If any of the tiles nearby the player/target entity are blocks, then we DESPERATELY force them to show
        for (int i = -1; i < 2; i++) {
            for (int j = -1; j < 2; j++) {
                // Indexes the midpoint plus or minus one, so the midpoint must lie at least one
                // tile inside each edge of the grid.
                cMapPresenter.mMapPresenterTile[i + cMapPresenter.mTilesOnShowMidpointX, j + cMapPresenter.mTilesOnShowMidpointY].mLOS_IsBlack_Final = false;
            }
        }

        if (cPlayer.m2PlayerModeActive && cCamera.followTargetEntity_AreAnyInisdeLOSBlack_UseLocalMPT()) {
            mLOSEnabledFinal = false;
        }
    }

    static void los_FloodFill_ScanlineStack(int x, int y) {
        // Marking the tile done first stops its neighbours from re-entering it.
        mWorkingMapPresenterTile_Current.mLOS_HasBeenDone = true;
        // A blocking tile is made visible but the fill does not spread past it. For the row open,
        // open, wall, open, starting at the left: the first two tiles and the wall are cleared,
        // and the last tile stays black.
        if (mWorkingMapPresenterTile_Current.mLOS_BakedValue) {
            mWorkingMapPresenterTile_Current.mLOS_IsBlack = false;
            return;
        }
        if (mWorkingMapPresenterTile_Current.mLOS_IsBlack == false) { //If it ain't black
            return;
        }
        
        mWorkingMapPresenterTile_Current.mLOS_IsBlack = false;

        //Fill_Around
        mWorkingMapPresenterTile_Current = cMapPresenter.getMapPresenterTileSafe(x - 1, y);
        if (mWorkingMapPresenterTile_Current != null) {
            if (mWorkingMapPresenterTile_Current.mLOS_HasBeenDone == false) {
                los_FloodFill_ScanlineStack(x - 1, y);
            }
        }

        mWorkingMapPresenterTile_Current = cMapPresenter.getMapPresenterTileSafe(x + 1, y);
        if (mWorkingMapPresenterTile_Current != null) {
            if (mWorkingMapPresenterTile_Current.mLOS_HasBeenDone == false) {
                los_FloodFill_ScanlineStack(x + 1, y);
            }
        }

        mWorkingMapPresenterTile_Current = cMapPresenter.getMapPresenterTileSafe(x, y - 1);
        if (mWorkingMapPresenterTile_Current != null) {
            if (mWorkingMapPresenterTile_Current.mLOS_HasBeenDone == false) {
                los_FloodFill_ScanlineStack(x, y - 1);
            }
        }

        mWorkingMapPresenterTile_Current = cMapPresenter.getMapPresenterTileSafe(x, y + 1);
        if (mWorkingMapPresenterTile_Current != null) {
            if (mWorkingMapPresenterTile_Current.mLOS_HasBeenDone == false) {
                los_FloodFill_ScanlineStack(x, y + 1);
            }
        }
    }
    static void los_FloodFill_Final() {
        cMapPresenterTile tileTemp = null;
        for (int x = 0; x < cMapPresenter.mTilesOnShowX; x++) {
            for (int y = 0; y < cMapPresenter.mTilesOnShowY; y++) {
                tileTemp = cMapPresenter.mMapPresenterTile[x, y];
                tileTemp.mLOS_IsBlack_Final = tileTemp.mLOS_IsBlack;
                // Only blocking tiles the fill never reached are checked against their diagonal
                // neighbours inside the grid. This shows a wall whose corner touches visible open
                // floor even though no orthogonal path reaches it.
                if (tileTemp.mLOS_IsBlack && tileTemp.mLOS_BakedValue) {
                    if (x >= 1 && y >= 1) {
                        los_CheckCorner(tileTemp, cMapPresenter.mMapPresenterTile[x - 1, y - 1]);
                    }

                    if (x < cMapPresenter.mTilesOnShowX - 1 && y >= 1) {
                        los_CheckCorner(tileTemp, cMapPresenter.mMapPresenterTile[x + 1, y - 1]);
                    }

                    if (x < cMapPresenter.mTilesOnShowX -1  && y < cMapPresenter.mTilesOnShowY - 1 ) {
                        los_CheckCorner(tileTemp, cMapPresenter.mMapPresenterTile[x + 1, y + 1]);
                    }

                    if (x >= 1 && y < cMapPresenter.mTilesOnShowY - 1) {
                        los_CheckCorner(tileTemp, cMapPresenter.mMapPresenterTile[x - 1, y + 1]);
                    }
                }
            }
        }
    }
    static void los_CheckCorner(cMapPresenterTile mapPresenterTileIn, cMapPresenterTile cornerMapPresenterTileIn) {
        // Reads mLOS_IsBlack rather than the final value, so the order in which tiles are visited
        // does not change the result. A visible wall on the diagonal does not count, and this can
        // only reveal a tile, never hide one.
        if (!cornerMapPresenterTileIn.mLOS_IsBlack && !cornerMapPresenterTileIn.mLOS_BakedValue) {//We can't touch it
            mapPresenterTileIn.mLOS_IsBlack_Final = false;
        }
    }
}
