using UnityEngine;

/// <summary>
/// Holder of a second set of smart boxes (tooltips), used by player 2's window collection.
/// </summary>
public class cSmartBoxContainer : MonoBehaviour
{
	public static cSmartBoxContainer mInstance_Player2;

	public bool mIsForPlayer2;
	public cWindow_SmartBoxModular_Main mWindow_SBMain;

	private void Awake()
	{
		if (mIsForPlayer2)
		{
			mInstance_Player2 = this;
		}
	}
}
