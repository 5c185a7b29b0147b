/*
 * Keeps a static table of mount records. setArraySize allocates it, cr appends each new cMountData
 * at the next slot, and get/getSafe read by index. setArraySize must run before the first cr.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

public class DBMount {
	public static cMountData[] mData;
	public static int mTotal;

	public static DBMount mInstance;

	public virtual void loadDatabase () {
	}

	/// <summary>
	/// Only the first call allocates. Later calls keep the existing array, whatever size they pass.
	/// </summary>
	public static void setArraySize (int sizeIn) {
		if (mData == null) {
			mData = new cMountData[sizeIn];
		}
	}

	public static cMountData get (int indexIn) {
		return mData[indexIn];
	}

	public static cMountData getSafe (int indexIn) {
		// Checks only the upper bound, so an index at or past the array length returns null.
		if (indexIn < mData.Length) {
			return mData[indexIn];
		}
		return null;
	}

	public static void cr (ref cMountData refIn,
						   float speedMultIn,
						   bool  hasTurretAttached,
						   string nameIn = "",
						   bool  hasStartup = true,
						   bool  hasPowerdown = true) {
		// mTotal is both the next slot and the record count. After three calls, mTotal is 3 and
		// the third record has index 2.
		refIn                       = new cMountData();
		mData[mTotal]               = refIn;
		refIn.mIndexInDatabase      = mTotal;
		refIn.mSpeedMult            = speedMultIn;
		refIn.mName                 = nameIn;
		refIn.mHasTurretAttached    = hasTurretAttached;
		refIn.mHasStartup           = hasStartup;
		refIn.mPowerdown            = hasPowerdown;
		mTotal++;
	}
}
