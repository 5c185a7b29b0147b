/*
 * Pools the wall shadow tile objects in a static array reused from one map refresh to the next.
 * Before a refresh, container_ClearAll_PreMapSync marks the handed-out shadows free but leaves
 * them shown; container_SpawnNew then takes free shadows first and spawns more only when none are
 * left; container_ClearAll_AfterMapSync hides whatever was not taken back. Shadows that stay in
 * use across the refresh keep their GameObject active throughout.
 */
using UnityEngine;

public class cMapPresenterWallShadow : MonoBehaviour
{
    public bool mIsActive = true;
    public bool mIsActive_ForStreamlinedPooling = true;

    public static cMapPresenterWallShadow[] mStaticArray = new cMapPresenterWallShadow[100];
    public static int mStaticArrayTotal = 0;
    /// <summary>
    /// High-water mark of slots handed out since the last PreMapSync, which limits how far that
    /// clear has to walk.
    /// </summary>
    public static int mStaticArrayTotalInUse = 0;

    /// <summary>
    /// Skips SetActive when the visible state already matches, so reclaiming a shown shadow only
    /// sets the pooling flag.
    /// </summary>
    public void setAtctive(bool valIn)
    {
        mIsActive_ForStreamlinedPooling = valIn;

        if (mIsActive == valIn)
        {
            return;
        }

        mIsActive = valIn;
        gameObject.SetActive(valIn);
    }

    public static cMapPresenterWallShadow container_SpawnNew()
    {
        cMapPresenterWallShadow a = container_FindFree();
        a.setAtctive(true);
        return a;
    }

    /// <summary>
    /// The pooling flag is left unset here and is set by container_SpawnNew, so calling this twice
    /// without taking the result returns the same shadow. When no slot is free, the array grows by
    /// 50 slots if full and a new shadow is spawned under the wall shadow parent node.
    /// </summary>
    public static cMapPresenterWallShadow container_FindFree()
    {
        for (int a = 0; a < mStaticArrayTotal; a++)
        {
            if (mStaticArray[a].mIsActive_ForStreamlinedPooling == false)
            {
                if (a >= mStaticArrayTotalInUse)
                {
                    mStaticArrayTotalInUse = a + 1;
                }
                return mStaticArray[a];
            }
        }

        if (mStaticArrayTotal >= mStaticArray.Length)
        {
            System.Array.Resize(ref mStaticArray, mStaticArray.Length + 50);
        }

        cMapPresenterWallShadow a2 = cSpawnManager.spawnMapWallTile().GetComponent<cMapPresenterWallShadow>();
        a2.transform.parent = cMapPresenter.mParentNode_WallShadows;

        // The sorting order is set only when a shadow is first spawned, not when it is reused.
        if (cGameSettings.MAPPING_TERRAINRENDERORDER_USEPREDEFINEDGROUPS)
        {
            a2.GetComponent<SpriteRenderer>().sortingOrder = cGameSettings.MAPPING_TERRAINRENDERORDER_USEPREDEFINEDGROUPS_RESOLVEDWALLSHADOWINDEX_SETINTERRAINDATABASE;
        }
        mStaticArray[mStaticArrayTotal] = a2;

        mStaticArrayTotal++;
        mStaticArrayTotalInUse = mStaticArrayTotal;
        return a2;
    }

    public static void container_ClearAll_PreMapSync()
    {
        for (int a = 0; a < mStaticArrayTotalInUse; a++)
        {
            mStaticArray[a].mIsActive_ForStreamlinedPooling = false;
        }

        mStaticArrayTotalInUse = 0;
    }

    /// <summary>
    /// Hides only shadows that are still shown and were not reclaimed since PreMapSync.
    /// </summary>
    public static void container_ClearAll_AfterMapSync()
    {
        for (int a = 0; a < mStaticArrayTotal; a++)
        {
            if (mStaticArray[a].mIsActive_ForStreamlinedPooling == false && mStaticArray[a].mIsActive == true)
            {
                mStaticArray[a].setAtctive(false);
            }
        }
    }
}
