/*
 * Models one gamepad slot. It builds a fixed set of button objects and axis names from the slot
 * index, optionally rewrites them for iOS or Nvidia Shield, and tracks whether the slot is
 * detected and which player owns it. set_BeingUsed links the device and a player's joypad wrapper
 * in both directions, and first releases any device that player already held. While unowned, the
 * device polls its buttons only to spot Start or Cross as a join request. Once owned,
 * allButtons_Update polls them and flags the player as using a joypad. The getButton_ methods map
 * game and menu actions onto physical buttons.
 */
using UnityEngine;

public class cJoypadDevice
{
	public static int MAPPING_IOS = 1;

	public static int MAPPING_ANDROID = 2;

	public int mJoypadIndexID;

	public string mDeviceName = "";

	public cPlayer mAssignedPlayer;

	/// <summary>
	/// Player index shown by the joypad-assign window, where -1 means none. It is set from the
	/// player on assignment and reset on any detection change. On release it is also reset, unless
	/// the caller asks to keep it.
	/// </summary>
	public int mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = -1;

	/// <summary>
	/// Detected and being-used are separate flags. A slot can be detected with no owner, which is
	/// the state in which it listens for join presses.
	/// </summary>
	public bool mIsActive_HasBeenDetected;

	public bool mIsActive_IsBeingUsed;

	public cInputManagerButton mButton_DPad_U;

	public cInputManagerButton mButton_DPad_D;

	public cInputManagerButton mButton_DPad_L;

	public cInputManagerButton mButton_DPad_R;

	public cInputManagerButton mButton_Start;

	public cInputManagerButton mButton_Select;

	public cInputManagerButton mButton_Cross;

	public cInputManagerButton mButton_Circle;

	public cInputManagerButton mButton_Square;

	public cInputManagerButton mButton_Triangle;

	public cInputManagerButton mButton_L1_;

	public cInputManagerButton mButton_L2_;

	public cInputManagerButton mButton_L3;

	public cInputManagerButton mButton_R1_;

	public cInputManagerButton mButton_R2_;

	public cInputManagerButton mButton_R3;

	public cInputManagerButton mButton_Analog_GUINAV_U;

	public cInputManagerButton mButton_Analog_GUINAV_D;

	public cInputManagerButton mButton_Analog_GUINAV_L;

	public cInputManagerButton mButton_Analog_GUINAV_R;

	/// <summary>
	/// Every button built by the constructor is handed this container, and the reset and update
	/// loops walk the container rather than the named fields. Twenty buttons are built, matching
	/// the 20 given here.
	/// </summary>
	private cDataContainer mButtonContainer = new cDataContainer(20);

	public string mAxisName_MovementX = "";

	public string mAxisName_MovementY = "";

	public string mAxisName_CombatX = "";

	public string mAxisName_CombatY = "";

	public float mAxisSignMult_MovementX = 1f;

	public float mAxisSignMult_MovementY = 1f;

	public float mAxisSignMult_CombatX = 1f;

	public float mAxisSignMult_CombatY = 1f;

	public cJoypadDevice(int joypadIndexIDIn)
	{
		mJoypadIndexID = joypadIndexIDIn;
		// Default axis names embed the slot index, so slot 2 reads "Joypad_2_MoveX".
		mAxisName_MovementX = "Joypad_" + mJoypadIndexID + "_MoveX";
		mAxisName_MovementY = "Joypad_" + mJoypadIndexID + "_MoveY";
		mAxisName_CombatX = "Joypad_" + mJoypadIndexID + "_CombatX";
		mAxisName_CombatY = "Joypad_" + mJoypadIndexID + "_CombatY";
		// Each D-pad pair reads a single axis, and the trailing number is what tells the two
		// directions apart. The analog GUI-navigation buttons do the same on the movement stick
		// axes.
		mButton_DPad_U = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_DPadY", mButtonContainer, 3);
		mButton_DPad_D = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_DPadY", mButtonContainer, 2);
		mButton_DPad_L = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_DPadX", mButtonContainer, 3);
		mButton_DPad_R = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_DPadX", mButtonContainer, 2);
		mButton_Analog_GUINAV_U = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_MoveY", mButtonContainer, 4);
		mButton_Analog_GUINAV_D = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_MoveY", mButtonContainer, 5);
		mButton_Analog_GUINAV_L = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_MoveX", mButtonContainer, 5);
		mButton_Analog_GUINAV_R = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_MoveX", mButtonContainer, 4);
		mButton_L2_ = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_L2", mButtonContainer, 1);
		mButton_R2_ = new cInputManagerButton(mJoypadIndexID, null, "Joypad_" + mJoypadIndexID + "_R2", mButtonContainer, 1);
		mButton_Start = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 7);
		mButton_Select = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 6);
		mButton_Cross = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 0);
		mButton_Circle = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 1);
		mButton_Square = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 2);
		mButton_Triangle = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 3);
		mButton_L1_ = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 4);
		mButton_L3 = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 8);
		mButton_R1_ = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 5);
		mButton_R3 = new cInputManagerButton(mJoypadIndexID, mButtonContainer, 9);
		// Platform remaps run after the defaults. If both checks pass, the Shield mapping runs
		// second and its names win.
		if (cUtil.isIOS())
		{
			setMapping_iOS();
		}
		if (cUtil.isNvidiaShield())
		{
			setMapping_NvidiaShield();
		}
	}

	/// <summary>
	/// Gaining or losing detection both clear the assign-window index. Losing it also drops the
	/// being-used flag but leaves mAssignedPlayer and the player's wrapper untouched, so breaking
	/// ownership is left to set_BeingUsed.
	/// </summary>
	public void set_Detected(bool valIn)
	{
		mIsActive_HasBeenDetected = valIn;
		if (valIn)
		{
			mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = -1;
		}
		else
		{
			mIsActive_IsBeingUsed = false;
			mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = -1;
		}
	}

	/// <summary>
	/// Assigns this device to p, or releases it when p is null. With handleOldJPNow, it first
	/// releases the device p already holds, or on release the device held by this device's current
	/// player. That nested call passes false, so it cannot cascade further.
	/// </summary>
	public void set_BeingUsed(cPlayer p, bool handleOldJPNow = true, bool resetWindowJoypadAssignIndex = true)
	{
		if (handleOldJPNow)
		{
			if (p != null)
			{
				cJoypadWrapper mJoypadWrapper = p.mInputManager_Mem.mJoypadWrapper;
				if (handleOldJPNow && mJoypadWrapper.mJoypadDevice != null && mJoypadWrapper.mJoypadDevice != this)
				{
					mJoypadWrapper.mJoypadDevice.set_BeingUsed(null, handleOldJPNow: false, resetWindowJoypadAssignIndex);
				}
			}
			else if (handleOldJPNow && mAssignedPlayer != null)
			{
				cJoypadWrapper mJoypadWrapper2 = mAssignedPlayer.mInputManager_Mem.mJoypadWrapper;
				if (mJoypadWrapper2.mJoypadDevice != null)
				{
					mJoypadWrapper2.mJoypadDevice.set_BeingUsed(null, handleOldJPNow: false, resetWindowJoypadAssignIndex);
				}
			}
		}
		if (p != null)
		{
			cJoypadWrapper mJoypadWrapper3 = p.mInputManager_Mem.mJoypadWrapper;
			mAssignedPlayer = p;
			mIsActive_IsBeingUsed = true;
			// The link is kept in both directions: this device names the player and the player's
			// wrapper points back here.
			mJoypadWrapper3.mJoypadDevice = this;
			mJoypadWrapper3.setIsUsingJoypad(_valIn: true);
			mJoypadWrapper3.mJoypadDevice.setKeyIconSprites();
			mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = p.mPlayerIndexInContainer;
			// Button state is reset so the new owner starts clean instead of inheriting presses
			// polled while the slot was unowned.
			allButtons_Reset();
			// Saved remap settings are applied to the joining player only on PC or Android, never
			// on Shield. They also need the remap window to exist and to have loaded a user
			// setting.
			if (!cUtil.isNvidiaShield() && cWindow_GamepadRemap.mSpecificClassInstance != null && cWindow_GamepadRemap.mHasLoadedAUserSetting && (cUtil.isPC() || cUtil.isAndroid()))
			{
				cWindow_GamepadRemap.mSpecificClassInstance.detection_Apply_FromJoined(p);
			}
		}
		else
		{
			// The old player's wrapper is cleared first, while mAssignedPlayer still names that
			// player.
			if (mAssignedPlayer != null)
			{
				cJoypadWrapper mJoypadWrapper4 = mAssignedPlayer.mInputManager_Mem.mJoypadWrapper;
				mJoypadWrapper4.mJoypadDevice = null;
				mJoypadWrapper4.setIsUsingJoypad(_valIn: false);
			}
			mAssignedPlayer = null;
			mIsActive_IsBeingUsed = false;
			if (resetWindowJoypadAssignIndex)
			{
				mWindowJoypadAssignSpecific_CurrentlyAssignedPlayer = -1;
			}
			if (cPlatform.mInstance != null)
			{
				cPlatform.mInstance.inputUtil_CleanUpJoypadStoppedBeingUsed(this);
			}
		}
	}

	public void allButtons_Reset()
	{
		for (int i = 0; i < mButtonContainer.mTotal; i++)
		{
			((cInputManagerButton)mButtonContainer.mData[i]).resetButton();
		}
	}

	/// <summary>
	/// Polls every button, and any update returning true marks the owner as using a joypad.
	/// mAssignedPlayer is dereferenced in that case, so this must only run on an owned device.
	/// </summary>
	public void allButtons_Update()
	{
		for (int i = 0; i < mButtonContainer.mTotal; i++)
		{
			if (((cInputManagerButton)mButtonContainer.mData[i]).update(cGameSettings.INPUT_JOYPAD_ENABLED))
			{
				mAssignedPlayer.mInputManager_Mem.mJoypadWrapper.setIsUsingJoypad(_valIn: true);
			}
		}
	}

	/// <summary>
	/// Polls an unowned device and reports a join request on a fresh press of Start or Cross. Both
	/// are checked without short-circuiting, so each fresh press is flagged down and cannot fire
	/// again. Pressing both in one frame still returns a single true.
	/// </summary>
	public bool allButtons_Update_AsDetectedButNotBeingUsed_ReturnTrueForRequestToJoinGame()
	{
		for (int i = 0; i < mButtonContainer.mTotal; i++)
		{
			((cInputManagerButton)mButtonContainer.mData[i]).update(cGameSettings.INPUT_JOYPAD_ENABLED);
		}
		bool result = false;
		if (mButton_Start.mIsFreshPress)
		{
			mButton_Start.flagDownFreshPressOrRelease();
			result = true;
		}
		if (mButton_Cross.mIsFreshPress)
		{
			mButton_Cross.flagDownFreshPressOrRelease();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Several actions share one button. Circle serves cancel, back and inventory; Square serves
	/// drag, roll/jump, sprint and interaction toggle; Cross serves submit, interact and fishing
	/// reel.
	/// </summary>
	public cInputManagerButton getButton_GUINav_Cancel()
	{
		return mButton_Circle;
	}

	public cInputManagerButton getButton_GUINav_Submit()
	{
		return mButton_Cross;
	}

	public cInputManagerButton getButton_GUINav_Drag()
	{
		return mButton_Square;
	}

	public cInputManagerButton getButton_Cancel()
	{
		return mButton_Circle;
	}

	public cInputManagerButton getButton_System_Back()
	{
		return mButton_Circle;
	}

	public cInputManagerButton getButton_Game_PauseMenu()
	{
		return mButton_Start;
	}

	public cInputManagerButton getButton_Game_Inventory()
	{
		return mButton_Circle;
	}

	public cInputManagerButton getButton_Game_Map()
	{
		return mButton_Select;
	}

	public cInputManagerButton getButton_Game_ToggleCharacter()
	{
		return mButton_Triangle;
	}

	public cInputManagerButton getButton_Game_RollJump()
	{
		return mButton_Square;
	}

	public cInputManagerButton getButton_Game_Sprint()
	{
		return mButton_Square;
	}

	public cInputManagerButton getButton_Game_Interact()
	{
		return mButton_Cross;
	}

	public cInputManagerButton getButton_Game_Interact_Alternative()
	{
		return mButton_Triangle;
	}

	public cInputManagerButton getButton_Game_InteractionToggle()
	{
		return mButton_Square;
	}

	public cInputManagerButton getButton_Fishing_Reel()
	{
		return mButton_Cross;
	}

	public cInputManagerButton getButton_OnScreenKeyboard_Case()
	{
		return mButton_Select;
	}

	/// <summary>
	/// Only the sixteen physical buttons get sprites here. The four analog GUI-navigation buttons
	/// are not given one.
	/// </summary>
	public void setKeyIconSprites()
	{
		mButton_DPad_U.mKeySprite = cPlatform.mSprite_Button_DPad_U;
		mButton_DPad_D.mKeySprite = cPlatform.mSprite_Button_DPad_D;
		mButton_DPad_L.mKeySprite = cPlatform.mSprite_Button_DPad_L;
		mButton_DPad_R.mKeySprite = cPlatform.mSprite_Button_DPad_R;
		mButton_Start.mKeySprite = cPlatform.mSprite_Button_Start;
		mButton_Select.mKeySprite = cPlatform.mSprite_Button_Select;
		mButton_Cross.mKeySprite = cPlatform.mSprite_Button_Cross;
		mButton_Circle.mKeySprite = cPlatform.mSprite_Button_Circle;
		mButton_Square.mKeySprite = cPlatform.mSprite_Button_Square;
		mButton_Triangle.mKeySprite = cPlatform.mSprite_Button_Triangle;
		mButton_L1_.mKeySprite = cPlatform.mSprite_Button_L1;
		mButton_L2_.mKeySprite = cPlatform.mSprite_Button_L2;
		mButton_L3.mKeySprite = cPlatform.mSprite_Button_L3;
		mButton_R1_.mKeySprite = cPlatform.mSprite_Button_R1;
		mButton_R2_.mKeySprite = cPlatform.mSprite_Button_R2;
		mButton_R3.mKeySprite = cPlatform.mSprite_Button_R3;
	}

	/// <summary>
	/// Swaps in shared "Joypad_ios_" names that carry no slot index, so every slot on iOS reads the
	/// same inputs. The axis sign multipliers and the analog GUI-navigation buttons keep their
	/// earlier values.
	/// </summary>
	public void setMapping_iOS()
	{
		mAxisName_MovementX = "Joypad_ios_MoveX";
		mAxisName_MovementY = "Joypad_ios_MoveY";
		mAxisName_CombatX = "Joypad_ios_CombatX";
		mAxisName_CombatY = "Joypad_ios_CombatY";
		mButton_DPad_U.setMappingName("Joypad_ios_DPad_U", 0);
		mButton_DPad_D.setMappingName("Joypad_ios_DPad_D", 0);
		mButton_DPad_L.setMappingName("Joypad_ios_DPad_L", 0);
		mButton_DPad_R.setMappingName("Joypad_ios_DPad_R", 0);
		mButton_Start.setMappingName("Joypad_ios_Start", 0);
		mButton_Select.setMappingName("Joypad_ios_Select", 0);
		mButton_Cross.setMappingName("Joypad_ios_Cross", 0);
		mButton_Circle.setMappingName("Joypad_ios_Circle", 0);
		mButton_Square.setMappingName("Joypad_ios_Square", 0);
		mButton_Triangle.setMappingName("Joypad_ios_Triangle", 0);
		mButton_L1_.setMappingName("Joypad_ios_L1", 0);
		mButton_L2_.setMappingName("Joypad_ios_L2", 0);
		mButton_L3.setMappingName("Joypad_ios_L3", 0);
		mButton_R1_.setMappingName("Joypad_ios_R1", 0);
		mButton_R2_.setMappingName("Joypad_ios_R2", 0);
		mButton_R3.setMappingName("Joypad_ios_R3", 0);
	}

	public void setMapping_NvidiaShield()
	{
		// Shield input names number slots from one, so slot 0 reads "JoypadCore_1_Axis_1".
		int num = mJoypadIndexID + 1;
		mAxisName_MovementX = "JoypadCore_" + num + "_Axis_1";
		mAxisSignMult_MovementX = 1f;
		mAxisName_MovementY = "JoypadCore_" + num + "_Axis_2";
		// Both Y axes are inverted, and the X multipliers are set back to 1 explicitly.
		mAxisSignMult_MovementY = -1f;
		mAxisName_CombatX = "JoypadCore_" + num + "_Axis_3";
		mAxisSignMult_CombatX = 1f;
		mAxisName_CombatY = "JoypadCore_" + num + "_Axis_4";
		mAxisSignMult_CombatY = -1f;
		// The D-pad reads axes 5 and 6, and L2/R2 move from their constructor axes to axes 13 and
		// 12. The remaining buttons take plain key indices.
		mButton_DPad_U.setMapping_AsAxis("JoypadCore_" + num + "_Axis_6", 3);
		mButton_DPad_D.setMapping_AsAxis("JoypadCore_" + num + "_Axis_6", 2);
		mButton_DPad_L.setMapping_AsAxis("JoypadCore_" + num + "_Axis_5", 3);
		mButton_DPad_R.setMapping_AsAxis("JoypadCore_" + num + "_Axis_5", 2);
		mButton_Start.setMapping_AsKeyIndex(10);
		mButton_Select.setMapping_AsKeyIndex(9);
		mButton_Cross.setMapping_AsKeyIndex(0);
		mButton_Circle.setMapping_AsKeyIndex(1);
		mButton_Square.setMapping_AsKeyIndex(2);
		mButton_Triangle.setMapping_AsKeyIndex(3);
		mButton_L1_.setMapping_AsKeyIndex(4);
		mButton_L2_.setMapping_AsAxis("JoypadCore_" + num + "_Axis_13", -1);
		mButton_L3.setMapping_AsKeyIndex(8);
		mButton_R1_.setMapping_AsKeyIndex(5);
		mButton_R2_.setMapping_AsAxis("JoypadCore_" + num + "_Axis_12", -1);
		mButton_R3.setMapping_AsKeyIndex(11);
	}
}
