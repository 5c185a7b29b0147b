/*
 * Holds one mount's settings, filled by DBMount.cr. The startup and powerdown flags default to
 * true.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

public class cMountData {
	public int mIndexInDatabase;
	public string mName;
	public float mSpeedMult;
	public bool mHasTurretAttached;
	public bool mHasStartup = true;
    public bool mPowerdown = true;
    
}
