/*
 * Shows a panel with two buttons that fullyInit builds from the assigned transforms. setActive
 * stores the requested state, toggles the first button's input, and shows the panel either at once
 * or through the fader.
 */
using System;
using UnityEngine;

public class cGUIModule_GooglePlayGames : MonoBehaviour
{
	public cGUIModule_CanvasGroupFader mCanvasFader;
	public TMPro.TextMeshProUGUI mText;

	public cGUIButton mButton;
	public Transform mT_Button;

	public cGUIButton mButton_CloudSave;
	public Transform mT_Button_CloudSave;

	[NonSerialized]
	public bool mIsActive;

	public void fullyInit(cWindow parentWindowIn)
	{
		mButton = parentWindowIn.button_CreateFromUIImageTransform(mT_Button);
		mButton_CloudSave = parentWindowIn.button_CreateFromUIImageTransform(mT_Button_CloudSave);
	}

	public void setActive(bool valIn, bool immediately)
	{
		mIsActive = valIn;

		// Only the first button's click and joypad navigation follow valIn; the cloud save button
		// is left unchanged.
		if(mButton != null)
		{
			mButton.setClickEnabled(valIn);
			if(mButton.mExtension_Joypad != null)
			{
				mButton.mExtension_Joypad.mGUINavEnabled = valIn;
			}
		}

		if(immediately)
		{
			gameObject.SetActive(valIn);
		}
		else
		{
			if(valIn)
			{
				gameObject.SetActive(valIn);

				mCanvasFader.setTarget(1.0f);
			}
			else
			{
				// A gradual hide only fades the panel out, and its game object stays active.
				mCanvasFader.setTarget(0.0f);
			}
		}
	}

	public void sync()
	{
	}
}
