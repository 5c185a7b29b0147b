/*
 * Pools the LOS shadow tile objects in one static array that is reused across map refreshes. A
 * refresh calls container_ClearAll_PreMapSync to mark every handed-out tile free without hiding
 * it, then container_SpawnNew for each tile it needs, and finally container_ClearAll_AfterMapSync
 * to hide the tiles that were not reclaimed. A tile that stays in use across a refresh therefore
 * never has its GameObject switched off and on.
 */
using UnityEngine;

public class cMapPresenterLOSShadow : MonoBehaviour
{
    /// <summary>
    /// mIsActive mirrors the GameObject's active state, while mIsActive_ForStreamlinedPooling says
    /// whether the pool has handed the tile out.
    /// </summary>
    public bool mIsActive = true;
    public bool mIsActive_ForStreamlinedPooling = true;
    public SpriteRenderer mSpriteRenderer;

    public static cMapPresenterLOSShadow[] mStaticArray = new cMapPresenterLOSShadow[100];
    public static int mStaticArrayTotal = 0;
    /// <summary>
    /// One past the highest slot handed out since the last PreMapSync, so that clear walks only the
    /// used prefix.
    /// </summary>
    public static int mStaticArrayTotalInUse = 0;

    public void Awake()
    {
        mSpriteRenderer = GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// Returns early when the state does not change, so taking a tile that is still visible costs
    /// no SetActive call.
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

    public static cMapPresenterLOSShadow container_SpawnNew()
    {
        cMapPresenterLOSShadow a = container_FindFree();
        a.setAtctive(true);
        return a;
    }

    /// <summary>
    /// The returned tile is not marked as taken here; container_SpawnNew does that, and until then
    /// repeated calls return the same tile. With no free slot, the array grows by 50 when full and
    /// a new tile is spawned under the LOS shadow parent node.
    /// </summary>
    public static cMapPresenterLOSShadow container_FindFree()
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

        cMapPresenterLOSShadow a2 = cSpawnManager.spawnMapLOSTile().GetComponent<cMapPresenterLOSShadow>();
        a2.transform.parent = cMapPresenter.mParentNode_LOSShadows;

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
