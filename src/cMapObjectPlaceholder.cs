using UnityEngine;

/// <summary>
/// A pooled record of a map object placed on the current map (from the map file, a rogue floor or
/// code): its data, position, flip, lock, flag and state. cMapPresenter links a live cMapObject to
/// it while it is near the camera.
/// </summary>
public class cMapObjectPlaceholder
{
	public const int STATE_INACTIVE				= 0;
	public const int STATE_ALIVE				= 1;
	public const int STATE_DELETED				= 2;
	public const int STATE_DELETINGANIMATION	= 3;
	public const int STATE_CHEST_OPEN			= 4;
	public const int STATE_AUTODOOR_OPEN		= 5;

	public cMapObjectData	mMapObjectData;
	public cMapObject		mLinkedMapObject;
	public cMapPosition		mMapPosition		= new cMapPosition(0, 0, 0);
	public Vector3			mFlipScale			= new Vector3(1f, 1f, 1f);
	public cLock			mLock;
	public cFlag			mFlag;
	public int				mCurrentState		= STATE_ALIVE;

	/// <summary>
	/// Static pool; only the first mStaticArrayTotal entries are live, and the rest are kept for
	/// reuse.
	/// </summary>
	public static cMapObjectPlaceholder[] mStaticArray = new cMapObjectPlaceholder[200];
	public static int mStaticArrayTotal = 0;

	public void reset()
	{
		mMapObjectData = null;
		mLinkedMapObject = null;
		mFlipScale = new Vector3(1f, 1f, 1f);
		mLock = null;
		mFlag = null;
		mCurrentState = STATE_ALIVE;
	}

	public cMapObjectPlaceholder flag_Create(int int1In, int int2In)
	{
		mFlag = new cFlag();
		mFlag.mInt1 = int1In;
		mFlag.mInt2 = int2In;
		return this;
	}

	/// <summary>
	/// The inventory of the treasure this chest's flag names, or null for anything else.
	/// </summary>
	public cInventory getIsChest_AndInventoryFromTreasure_Slow()
	{
		if (mMapObjectData == null || mMapObjectData.mBaseType != DBMapObject.BASETYPE_CHEST || mFlag == null)
		{
			return null;
		}
		cTreasureData t = DBTreasure.getSafe(mFlag.mInt1);
		return t != null ? t.mReward_Inventory_CurrentGame : null;
	}

	public static cMapObjectPlaceholder container_SpawnNew()
	{
		if (mStaticArrayTotal >= mStaticArray.Length)
		{
			System.Array.Resize(ref mStaticArray, mStaticArray.Length + 50);
		}
		if (mStaticArray[mStaticArrayTotal] == null)
		{
			mStaticArray[mStaticArrayTotal] = new cMapObjectPlaceholder();
		}
		cMapObjectPlaceholder p = mStaticArray[mStaticArrayTotal];
		mStaticArrayTotal++;
		p.reset();
		return p;
	}

	public static void container_EnsureSize(int sizeIn)
	{
		if (sizeIn >= mStaticArray.Length)
		{
			System.Array.Resize(ref mStaticArray, sizeIn + 50);
		}
	}

	/// <summary>
	/// Keeps the objects so container_SpawnNew can reset and reuse them.
	/// </summary>
	public static void container_ClearAll()
	{
		mStaticArrayTotal = 0;
	}

	public static cMapObjectPlaceholder container_FindFromPositionAndType_EXACTLY(cMapPosition posIn, cMapObjectData dataIn)
	{
		for (int i = 0; i < mStaticArrayTotal; i++)
		{
			if (mStaticArray[i].mMapObjectData == dataIn && mStaticArray[i].mCurrentState != STATE_DELETED && mStaticArray[i].mMapPosition.isSameAs(posIn))
			{
				return mStaticArray[i];
			}
		}
		return null;
	}

	/// <summary>
	/// The closest live placeholder of this type within rangeIn tiles (same map), or null.
	/// </summary>
	public static cMapObjectPlaceholder container_FindFromPositionAndType_Nearby(cMapPosition posIn, cMapObjectData dataIn, float rangeIn)
	{
		cMapObjectPlaceholder result = null;
		float best = rangeIn * rangeIn;
		for (int i = 0; i < mStaticArrayTotal; i++)
		{
			cMapObjectPlaceholder p = mStaticArray[i];
			if (p.mMapObjectData == dataIn && p.mCurrentState != STATE_DELETED && p.mMapPosition.mMapIndex == posIn.mMapIndex)
			{
				float d = p.mMapPosition.calcDistance_NOSQUAREROOT(posIn);
				if (d <= best)
				{
					best = d;
					result = p;
				}
			}
		}
		return result;
	}
}
