using UnityEngine;

/// <summary>
/// A map object placed by hand in a side-scroller level scene: the DBMapObject index and flag it
/// carries, the cMapObject generated on it, and its saved state.
/// </summary>
public class cMapObject_SideScrollerLevelObject : MonoBehaviour
{
	public int			mMapObjectIndex		= 0;
	public int			mFlagInt1			= -1;
	public int			mCurrentState		= cMapObjectPlaceholder.STATE_ALIVE;
	public cMapObject	mGeneratedMapObject	= null;
}
