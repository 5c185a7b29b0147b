/*
 * Holds one mode flag and shows it with a tick image. The row and its button are created only
 * while in the main menu. toggleValue and setFalse refresh the tick by default, and reset changes
 * only the flag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class cGUIModule_ModeButton
{
	public GameObject mGameObject;

	public Image mTickImage;
	
	public cGUIButton mButton;

	[NonSerialized]
	public bool mModeEnabled;

	public void fullyInit(cWindow parentWindowIn)
	{
		if(mGameObject != null)
		{
			mGameObject.SetActive(cCore.mAppState_QuickBool_IsInMainMenu);

			if(cCore.mAppState_QuickBool_IsInMainMenu)
			{
				// The button is built on the tick image itself, so clicking the tick is the
				// control.
				mButton = parentWindowIn.button_CreateFromUIImageTransform(mTickImage.transform);
			}
		}
	}

	public void reset()
	{
		mModeEnabled = false;
	}

	public void toggleValue(bool syncNow=true)
	{
		mModeEnabled = !mModeEnabled;

		if(syncNow)
		{
			sync();
		}
	}

	public void setFalse(bool syncNow=true)
	{
		mModeEnabled = false;

		if(syncNow)
		{
			sync();
		}
	}

	public void sync()
	{
		if(mTickImage != null)
		{
			mTickImage.enabled = mModeEnabled;
		}
	}
}
