/*
 * Exposes a fixed set of on-screen interaction buttons through a static instance. fullyInit
 * registers the instance and wraps each transform as a button, starting it inactive. Callers
 * rebuild the list with sync_ClearAboutToAdd, which shows the panel and hides every button, and
 * then call sync_Add per entry. sync_Add fills buttons in order and records each one's type, and
 * requestHide hides the whole panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cGUIModule_MobileInteraction : MonoBehaviour
{
	public const int TYPE_MAIN_INTERACTION = 0;
	public const int TYPE_ALTERNATE = 1;
	public const int TYPE_TOGGLE = 2;

	public cGUIButton[] mButton;
	public Transform[] mT_Button;
	[NonSerialized]
	public int[] mButton_Type;

	public static cGUIModule_MobileInteraction mInstance;
	public static int mTotalButtonsVisible;

	public void fullyInit(cWindow parentWindowIn)
	{
		mInstance = this;

		mButton_Type = new int[mT_Button.Length];
		mButton = new cGUIButton[mT_Button.Length];

		for(int i = 0; i < mT_Button.Length; i++)
		{
			mButton[i] = parentWindowIn.button_CreateFromUIImageTransform(mT_Button[i], null, 0);
			mButton[i].setActive(false);
		}
	}

	public void OnDestroy()
	{
		// Clears the static reference only when it points to this object, so a newer instance
		// stays registered.
		if(mInstance == this)
		{
			mInstance = null;
		}
	}

	public static void sync_ClearAboutToAdd()
	{
		if(mInstance == null || mInstance.mButton == null)
		{
			return;
		}

		mInstance.gameObject.SetActive(true);

		//all inactive by default
		for(int i = 0; i < mInstance.mButton.Length; i++)
		{
			if(mInstance.mButton[i].mGameObject.activeSelf)
			{
				mInstance.mButton[i].mGameObject.SetActive(false);
			}
		}

		mTotalButtonsVisible = 0;
	}

	public static void sync_Add(string text, int type=TYPE_MAIN_INTERACTION)
	{
		// Adds beyond the button count are dropped; with three buttons, a fourth sync_Add returns
		// without effect.
		if(mInstance == null || mInstance.mButton == null || mTotalButtonsVisible >= mInstance.mButton.Length)
		{
			return;
		}

		mInstance.mButton[mTotalButtonsVisible].mGameObject.SetActive(true);
		mInstance.mButton[mTotalButtonsVisible].setText(text);

		mInstance.mButton_Type[mTotalButtonsVisible] = type;

		mTotalButtonsVisible++;
	}

	public static void requestHide()
	{
		if(mInstance != null)
		{
			mInstance.gameObject.SetActive(false);
		}
	}
}
