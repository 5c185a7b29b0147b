/*
 * Holds a static table of map definitions, each with a base type, lighting, cloud behaviour,
 * weather, music and difficulty. setArraySize must come before cr, which appends entries in call
 * order.
 */
using UnityEngine;

public class DBMap
{
    public static cMapData[] mData;
    public static int mTotal = 0;
    public static DBMap mInstance;



    public static int mWorldMapIndex = 0;



    public const int BASETYPE_OVERWORLD = 0;
    public const int BASETYPE_DUNGEON = 1;

    //Instantiate.
    public virtual void loadDatabase()
    {

    }




    public static void setArraySize( int sizeIn )
    {
        // Allocates only once; later sizes are ignored.
        if ( mData == null )
        {
            mData = new cMapData[ sizeIn ];
        }
    }




    public static cMapData get( int indexIn )
    {
        return mData[ indexIn ];
    }



    public static cMapData getSafe( int indexIn )
    {
        // An out-of-range index gives null, unlike get, which throws.
        if ( indexIn < 0 || indexIn >= mData.Length )
        {
            return null;
        }
        else
        {
            return mData[ indexIn ];
        }
    }



    public static void cr( int indexIn, int baseTypeIn, cColor lightingColor, int cloudBehaviourType, bool weatherVisible = false,
                            cAudioClipGroup mapMusicIn = null, cDifficultySettings difficultySettings = null )
    {
        // indexIn is unused: the map's index is mTotal. The lighting colour is passed to copy on
        // the map's own cColor instead of storing the caller's reference.
        cMapData newData = new cMapData();
        mData[ mTotal ] = newData;
        newData.mIndexInDatabase = mTotal;
        newData.mBaseType = baseTypeIn;
        newData.mLightingColor.copy( lightingColor );
        newData.mCloud_2DRPG_BehaviourType = cloudBehaviourType;
        newData.mDifficultySettings = difficultySettings;
        newData.mWeatherVisible = weatherVisible;
        newData.mMapMusic = mapMusicIn;

        ++mTotal;
    }

}
