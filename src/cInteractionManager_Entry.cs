/// <summary>
/// One interaction candidate (an entity, a map object or a map item) in a pool shared by every
/// cInteractionManager. An active entry is a candidate under some trigger.
/// </summary>
public class cInteractionManager_Entry
{
	public static cInteractionManager_Entry[] mStaticContainer = new cInteractionManager_Entry[10];
	public static int mStaticContainer_Total = 0;

	public cEntity		mEntity;
	public cMapObject	mMapObject;
	public cMapItem		mMapItem;
	public bool			mHasAlternativeInteraction;
	public bool			mIsActive;
	public int			indexInArray = -1;

	public void set(cEntity e, cMapObject m, cMapItem i)
	{
		mEntity = e;
		mMapObject = m;
		mMapItem = i;
	}

	public bool hasSameProperties(cEntity e, cMapObject m, cMapItem i)
	{
		return mEntity == e && mMapObject == m && mMapItem == i;
	}

	public void setActive(bool valIn)
	{
		mIsActive = valIn;
		if (!valIn)
		{
			set(null, null, null);
			mHasAlternativeInteraction = false;
		}
	}

	/// <summary>
	/// Reuses the active entry for the same target, else the first inactive one; the pool grows by
	/// 10 when all are taken.
	/// </summary>
	public static cInteractionManager_Entry findFree(cEntity e, cMapObject m, cMapItem i)
	{
		cInteractionManager_Entry result = findWithSameProperties(e, m, i);
		if (result != null)
		{
			return result;
		}
		for (int a = 0; a < mStaticContainer_Total; a++)
		{
			if (!mStaticContainer[a].mIsActive)
			{
				result = mStaticContainer[a];
				break;
			}
		}
		if (result == null)
		{
			if (mStaticContainer_Total >= mStaticContainer.Length)
			{
				System.Array.Resize(ref mStaticContainer, mStaticContainer.Length + 10);
			}
			result = new cInteractionManager_Entry();
			result.indexInArray = mStaticContainer_Total;
			mStaticContainer[mStaticContainer_Total] = result;
			mStaticContainer_Total++;
		}
		result.set(e, m, i);
		result.mIsActive = true;
		return result;
	}

	public static cInteractionManager_Entry findWithSameProperties(cEntity e, cMapObject m, cMapItem i)
	{
		for (int a = 0; a < mStaticContainer_Total; a++)
		{
			if (mStaticContainer[a].mIsActive && mStaticContainer[a].hasSameProperties(e, m, i))
			{
				return mStaticContainer[a];
			}
		}
		return null;
	}

	public static void resetAll()
	{
		for (int a = 0; a < mStaticContainer_Total; a++)
		{
			mStaticContainer[a].setActive(false);
		}
	}
}
