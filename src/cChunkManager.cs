/*
 * Splits the map into a square grid of MAPPING_CHUNKSINMAP by MAPPING_CHUNKSINMAP chunks, each
 * holding a growable list of map object placeholders. init builds the grid once and must run
 * before the other methods, which index mChunkData directly. resetAll_PrepareForMapLoading empties
 * every chunk but keeps its array for reuse, and mapObjectPlaceholder_Add files each placeholder
 * under the chunk that covers its tile position.
 */
using System;
using UnityEngine;


/*
 * Default map size = 1000x1000
 * 1000/13 = 76.9230769230769 (roundup 77)
*/

public class cChunk
{
    public cMapObjectPlaceholder[] mMapObjectPlaceholderData;
    public int mMapObjectPlaceholderTotal;

    //Reset
    public void reset()
    {
        // Only the count is zeroed; old references stay in the array until they are overwritten.
        mMapObjectPlaceholderTotal = 0;
    }


    public void mapObjectPlaceholder_Add( cMapObjectPlaceholder placeholderIn )
    {
        // Example: the array starts with 50 slots, and the 51st placeholder grows it to 70.
        if (mMapObjectPlaceholderData == null)
        {
            mMapObjectPlaceholderData = new cMapObjectPlaceholder[50];
        }

        if (mMapObjectPlaceholderTotal >= mMapObjectPlaceholderData.Length)
        {
            Array.Resize( ref mMapObjectPlaceholderData, mMapObjectPlaceholderData.Length + 20 );
        }

        mMapObjectPlaceholderData[mMapObjectPlaceholderTotal] = placeholderIn;
        ++mMapObjectPlaceholderTotal;
    }
}

public class cChunkManager
{
    public static bool mHasBeenInit = false;
    public static cChunk[,] mChunkData;



    public static void init()
    {
        // Repeat calls return early, so the grid and its chunks are built only once.
        if (mHasBeenInit)
        {
            return;
        }

        mHasBeenInit = true;
        mChunkData = new cChunk[cGameSettings.MAPPING_CHUNKSINMAP, cGameSettings.MAPPING_CHUNKSINMAP];

        for ( int iCountX = 0; iCountX < cGameSettings.MAPPING_CHUNKSINMAP; ++iCountX )
        {
            for (int iCountY = 0; iCountY < cGameSettings.MAPPING_CHUNKSINMAP; ++iCountY)
            {
                mChunkData[ iCountX, iCountY ] = new cChunk();
            }
        }
    }


    public static void resetAll_PrepareForMapLoading()
    {
        for (int iCountX = 0; iCountX < cGameSettings.MAPPING_CHUNKSINMAP; ++iCountX)
        {
            for (int iCountY = 0; iCountY < cGameSettings.MAPPING_CHUNKSINMAP; ++iCountY)
            {
                mChunkData[iCountX, iCountY].reset();
            }
        }
    }


    public static cChunk get( int x, int y )
    {
        return mChunkData[x, y];
    }

    public static cChunk getSafe( int x, int y )
    {
        // Returns null outside the grid, whereas get throws.
        if ( x < 0 || y < 0 || x >= cGameSettings.MAPPING_CHUNKSINMAP || y >= cGameSettings.MAPPING_CHUNKSINMAP )
        {
            return null;
        }
        else
        {
            return mChunkData[x, y];
        }
    }




    public static void mapObjectPlaceholder_Add( cMapObjectPlaceholder placeholderIn )
    {
        // Casts the position to int before dividing, so tile coordinates map to chunk coordinates
        // by integer division. For example, x 130.7 with 13 tiles per chunk gives chunk 10.
        // Positions outside the grid are dropped below.
        int posX = (int)placeholderIn.mMapPosition.mX / cGameSettings.MAPPING_TILESINCHUNK;
        int posY = (int)placeholderIn.mMapPosition.mY / cGameSettings.MAPPING_TILESINCHUNK;


        //Ignore invalid positions.
        if (posX < 0 || posY < 0 || posX >= cGameSettings.MAPPING_CHUNKSINMAP || posY >= cGameSettings.MAPPING_CHUNKSINMAP)
        {
            return;
        }


        mChunkData[ posX, posY ].mapObjectPlaceholder_Add( placeholderIn );
    }


}
