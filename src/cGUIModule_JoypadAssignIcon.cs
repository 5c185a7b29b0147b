/*
 * Shows the icon for one joypad device, which slides horizontally and can play idle or cannot
 * animations. setActive links the device and shows or hides the icon through the fader, or by
 * switching the game object when no fader is assigned. setTargetPositionX sets a target that
 * Update approaches at a linear speed, or jumps to it at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cGUIModule_JoypadAssignIcon : MonoBehaviour
{
	private const string UNITYANIMNAME_IDLE = "joypadAssign_Idle";
	private const string UNITYANIMNAME_CANNOT = "joypadAssign_Cannot";

	public Image mImage_ColourGlow;

	public Animator mAnimator;
	public cGUIModule_CanvasGroupFader mCanvasFader;

	public float mMovementSpeed = 2000;
	
	[NonSerialized]
	public int mIndex;
	[NonSerialized]
	public cJoypadDevice mLinkedJoypadDevice;

	[NonSerialized]
	public bool mIsActive;

	private cPercChanger mPercChanger_MovementX = new cPercChanger(0, 2000.0f, 0.0f);

	private cUnityAnimationHelper mUnityAnimHelper;

	void Awake()
	{
		// The animation helper exists only when an Animator is assigned, so each animation call
		// checks it for null.
		if(mAnimator)
		{
			mUnityAnimHelper = new cUnityAnimationHelper(mAnimator);
		}

		// Copies the inspector speed over the changer's constructed 2000 before any Update runs.
		mPercChanger_MovementX.mSpeed = mMovementSpeed;
	}

	public void setActive(cJoypadDevice jp, bool immediately)
	{
		mLinkedJoypadDevice = jp;

		// The icon counts as active exactly when a device is linked, and passing null unlinks it.
		mIsActive = (jp != null);

		if(mCanvasFader)
		{
			if(jp != null)
			{
				mCanvasFader.requestVisible(immediately, 1.5f, 0.0f);
			}
			else
			{
				mCanvasFader.requestHidden(immediately, 1.5f);
			}
		}
		else
		{
			gameObject.SetActive(jp != null);
		}
	}

	public void setTargetPositionX(float xIn, bool immediately)
	{
		mPercChanger_MovementX.setTarget(xIn);

		if(immediately)
		{
			// Setting the current value as well as the target leaves Update nothing to animate.
			mPercChanger_MovementX.setCurrent(xIn);
			transform.position = new Vector2(xIn, transform.position.y);
		}
	}

	public void setTargetColor(Color col)
	{
		if(mImage_ColourGlow)
		{
			mImage_ColourGlow.color = col;
		}
	}

	private void animation_FinishedAnimation(int eventIndexIn=0)
	{
		mUnityAnimHelper.handleFinished();
	}

	public void setAnim_Idle()
	{
		if(mUnityAnimHelper != null)
		{
			mUnityAnimHelper.play(UNITYANIMNAME_IDLE, true, false, -1, false);
		}
	}

	public void setAnim_Cannot()
	{
		if(mUnityAnimHelper != null)
		{
			mUnityAnimHelper.play(UNITYANIMNAME_CANNOT, false, false, -1, false);
			// Queuing idle after the cannot animation makes the icon fall back to idle.
			mUnityAnimHelper.queue(UNITYANIMNAME_IDLE);
		}
	}

	public void Update()
	{
		// Only x is driven, and the y position is preserved.
		if(mPercChanger_MovementX.updateLinear(Time.deltaTime * 1.0f))
		{
			transform.position = new Vector2(mPercChanger_MovementX.mCurrent, transform.position.y);
		}
	}
}
