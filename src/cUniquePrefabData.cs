using UnityEngine;

/// <summary>
/// One prefab and the pool of presenters (entities, map objects or projectiles) spawned from it.
/// </summary>
public class cUniquePrefabData
{
	public int mIndexInContainer;
	public GameObject mPrefab;
	public bool mIsSpineBased;
	public int mMapPresenterTotal;
	public int mMapPresenterTotalInUse;
	public cEntity[] mMapPresenter_Entity;
	public cMapObject[] mMapPresenter_MapObject;
	public cProjectile[] mMapPresenter_Projectile;

	public cUniquePrefabData(int indexInContainerIn)
	{
		mIndexInContainer = indexInContainerIn;
	}

	// Pools start at 2 or more, so growing them by 1.8 always adds room.
	public void init_AsEntity(int arraySizeIn) { mMapPresenter_Entity = new cEntity[Mathf.Max(2, arraySizeIn)]; }
	public void init_AsMapObject(int arraySizeIn) { mMapPresenter_MapObject = new cMapObject[Mathf.Max(2, arraySizeIn)]; }
	public void init_AsProjectile(int arraySizeIn) { mMapPresenter_Projectile = new cProjectile[Mathf.Max(2, arraySizeIn)]; }
}
