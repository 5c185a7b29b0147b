using UnityEngine;

/// <summary>
/// A hittable part of a map object: a projectile hitting it toggles the switch of mLinkedMapObject.
/// </summary>
public class cMapObject_Sub_HitSwitch : MonoBehaviour
{
	public cMapObject	mLinkedMapObject	= null;
}
