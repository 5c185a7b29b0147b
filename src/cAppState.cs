/*
 * Empty virtual hooks that derived app states override for two setup phases and a manually driven
 * update.
 */
using UnityEngine;

public class cAppState : MonoBehaviour
{
	//
	public virtual void init_BeforeCameraReady()
	{
	}

	//
	public virtual void init_StartAndLoadNowEverythingIsReady()
	{
	}

	//
	public virtual void updateManual()
	{
	}
}
