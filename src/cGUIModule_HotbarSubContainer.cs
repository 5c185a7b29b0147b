/*
 * Drives one group of hotbar inventory slots. init wraps each slot container child as a slot
 * button in the parent's shared mButton_Slot array. It advances the caller's index by reference,
 * so the next container continues where this one stopped. setActive shows this group's console
 * icons and hides its own button icons and the paired opposite container. In joypad mode setActive
 * also sets a target scale, and updateScale eases toward it, shifting the container sideways as it
 * scales.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cGUIModule_HotbarSubContainer : MonoBehaviour
{
	private cWindow_Hotbar mParent;

	private float mDirectionMult;

	private float mSlotContainer_OriginalOffset;
	private cGUIModule_HotbarSubContainer mContainerOpposite;

	[NonSerialized]
	public int mButtonSlotStartIndex;
	private int mButtonSlotTotal;

	public Transform mTransform_SlotContainer;

	public cGUIModule_CanvasGroupFader mCanvasFader;

	private bool mIsJoypad;

	public Image mButtonIcon;
	public Image mButtonIcon_Extra;

	public GameObject mMouseExtraBind;

	private cPercChanger mPercChanger_Scale = new cPercChanger(1.0f, 6.0f, 0.07f);
	
	/// <summary>
	/// Containers must be initialised in sequence with the same ref index, and the parent's slot
	/// array must hold every container's slots.
	/// </summary>
	public void init(cWindow_Hotbar parentIn, bool isJoypadIn, ref int buttonSlotStartIndex, int totalSlotsIn, cGUIModule_HotbarSubContainer oppositeContainerIn=null)
	{
		mParent = parentIn;

		mIsJoypad = isJoypadIn;

		mButtonSlotStartIndex = buttonSlotStartIndex;
		mButtonSlotTotal = totalSlotsIn;

		mContainerOpposite = oppositeContainerIn;

		RectTransform r = mTransform_SlotContainer.GetComponent<RectTransform>();
		// The starting x offset is captured once as the base for the scale-driven shift in
		// updateScale.
		mSlotContainer_OriginalOffset = r.localPosition.x;

		for(int i = 0; i < totalSlotsIn; i++)
		{
			mParent.mButton_Slot[buttonSlotStartIndex] = mParent.button_CreateFromUIImageTransform_AsInvSlot(mTransform_SlotContainer.GetChild(i), null, 1);

			buttonSlotStartIndex++;
		}

		if(mMouseExtraBind)
		{
			if(cUtil.isPC())
			{
				mMouseExtraBind.SetActive(true);
			}
			else
			{
				mMouseExtraBind.SetActive(false);
			}
		}
	}

	public void setAllVisible(bool valIn, bool forceDoGameObject=false)
	{
		// With a fader and no force, only the alpha target changes; the game object and icons are
		// left as they are.
		if(mCanvasFader && !forceDoGameObject)
		{
			mCanvasFader.setTarget((valIn ? 1.0f : 0.0f));
		}
		else
		{
			gameObject.SetActive(valIn);

			if(mButtonIcon) { mButtonIcon.enabled = valIn; }
			if(mButtonIcon_Extra) { mButtonIcon_Extra.enabled = valIn; }
			if(mCanvasFader)
			{
				mCanvasFader.setTarget((valIn ? 1.0f : 0.0f));
			}
		}
	}

	public void setActive(bool valIn)
	{
		// Inactive containers ignore the call, keeping their scale target, icons and opposite
		// container untouched.
		if(!gameObject.activeInHierarchy)
		{
			return;
		}

		if(mIsJoypad) //take from all
		{
			if(valIn)
			{
				// The active scale is enlarged to 1.2 when m2PlayerModeActive is set.
				mPercChanger_Scale.setTarget(1.0f * (cPlayer.m2PlayerModeActive ? 1.2f : 1.0f));
			}
			else
			{
				mPercChanger_Scale.setTarget(0.62f);
			}
		}

		if(mContainerOpposite != null)
		{
			mContainerOpposite.setAllVisible(!valIn);
		}

		if(mButtonIcon) { mButtonIcon.gameObject.SetActive(!valIn); }
		if(mButtonIcon_Extra) { mButtonIcon_Extra.gameObject.SetActive(!valIn); }

		for(int i = mButtonSlotStartIndex; i < mButtonSlotStartIndex + mButtonSlotTotal; i++)
		{
			if(mParent.mButton_Slot[i].mImage_ConsoleIcon) { mParent.mButton_Slot[i].mImage_ConsoleIcon.gameObject.SetActive(valIn); }
		}
	}

	public void updateScale(float deltaTime)
	{
		if(!gameObject.activeInHierarchy)
		{
			return;
		}

		if(mPercChanger_Scale.updateDampening())
		{
			mTransform_SlotContainer.localScale = new Vector2(mPercChanger_Scale.mCurrent, mPercChanger_Scale.mCurrent);
			// The offset factor is 1 - (scale - 0.5) * 2. At scale 1 the factor is 0, which
			// centres the container. At 0.62 it is 0.76 of the original offset, and at 1.2 it is
			// -0.4, which mirrors the container past centre.
			mTransform_SlotContainer.localPosition = new Vector2(mSlotContainer_OriginalOffset * (1.0f - ((mPercChanger_Scale.mCurrent - 0.5f) * 2.0f)), mTransform_SlotContainer.localPosition.y);
		}
	}
}
