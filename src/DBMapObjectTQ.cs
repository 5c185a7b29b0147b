/*
 * Keeps a single instance of this component alive across scene loads, holds the render and
 * collision type codes and shared prefab slots, and loads map object prefabs by path through
 * cSpawnManager, logging the full resource path whenever a load returns null.
 */
using UnityEngine;

//-----------------------------------------------------------------------------
//
// Class DBMapObjectTQ
//
//-----------------------------------------------------------------------------
public partial class DBMapObjectTQ : DBMapObject
{
    #region Render Type
    private const int          rend_Normal          = 0;
    private const int          rend_Floor    = 1;
    #endregion

    #region Collision Type
    /// <summary>
    /// Codes 1–4 and 5–8 carry the same percentage steps; the second group adds the BOX suffix.
    /// </summary>
    private const int          coll_NONE            = 0;
    private const int          mColl_100Perc        = 1;
    private const int          mColl_90Perc         = 2;
    private const int          mColl_70Perc         = 3;
    private const int          mColl_50Perc         = 4;
    private const int          mColl_100Perc_BOX    = 5;
    private const int          mColl_90Perc_BOX     = 6;
    private const int          mColl_70Perc_BOX     = 7;
    private const int          mColl_50Perc_BOX     = 8;
    #endregion

    #region Prefabs
    /// <summary>
    /// Static slots shared by every instance; nothing in this code assigns them.
    /// </summary>
    private static GameObject  prefab_MapObject_Box_100;
    private static GameObject  prefab_MapObject_Box_90;
    private static GameObject  prefab_MapObject_Box_70;
    private static GameObject  prefab_MapObject_Box_50;
    private static GameObject  prefab_MapObject_Breakable;
    private static GameObject  prefab_MapObject_Circle_100;
    private static GameObject  prefab_MapObject_Circle_90;
    private static GameObject  prefab_MapObject_Circle_70;
    private static GameObject  prefab_MapObject_Circle_50;
    private static GameObject  prefab_MapObject_GenericLightS;
    private static GameObject  prefab_MapObject_NoCollision_OrInteraction;
    private static GameObject  prefab_MapObject_NoCollision_HasInteraction;
    private static GameObject  prefab_MapObject_WideCollisionL;

    public static cAudioCollection_MapObject mAudioCollection_Breakable;
    #endregion
    //---------------------------- AWAKE -----------------------------------
    public void Awake()
    {
        // The first component to wake becomes mInstance; any later one destroys only itself, and
        // the early return keeps it from replacing the existing instance.
        if ( mInstance != null )
        {
            Destroy( this );
            return;
        }
        mInstance = this;
        DontDestroyOnLoad( this );
    }

    //---------------------------- PRE -----------------------------------
    public GameObject pre( string pathIn )
    {
        // The resource path is passed by ref, so loadPrefab may change it; the log below reads its
        // value after the call.
        GameObject	RetVal = cSpawnManager.loadPrefab( pathIn, cSpawnManager.mAssetBundleMapObjects, ref cSpawnManager.RESOURCEPATH_MAPOBJECTS );
        if ( RetVal == null )
        {
            // On failure the null result is still returned, so callers must check it.
            cUtil.log( cSpawnManager.RESOURCEPATH_MAPOBJECTS + pathIn );
        }
        return RetVal;
    }
}
