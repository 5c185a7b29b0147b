using UnityEngine;

//this component is manually placed upon objects in the editor next to where they have the camera affectors 
//attached to the objects (sequenced actions in an sfx object clip, etc)
//using within the UnityAnimation event of that clip, you can execute the functions of this class as described below
public class cCameraAffector : MonoBehaviour
{
	/// <summary>
	/// Called from an animation event; blurs 70% of the time at a random strength of 0.4 to 0.86.
	/// </summary>
	public void eventUnityAnimation_ChanceOfBlur()
	{
		if (cUtil.randomChance(0.7f))
		{
			cCamera.blur_Request(cUtil.randomFloat(0.4f,0.86f));
		}
	}

	/// <summary>
	/// Called from an animation event; glitches 60% of the time for a random amount of 0.2 to 0.5.
	/// </summary>
	public void eventUnityAnimation_ChanceOfGlitch()
	{
		if (cUtil.randomChance(0.6f))
		{
			cGlitchManager.requestGlitch(cUtil.randomFloat(0.2f,0.5f), false);
		}
	}

}
