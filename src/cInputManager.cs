/*
 * Collects one player's input each frame from mouse and keyboard, touch and a joypad wrapper,
 * tracks which of these was used last, and turns it into movement and combat vectors, GUI clicks
 * and game actions. inputFlow_Update is the per-frame entry point. It first recomputes the
 * mControl_ gate flags, then polls mouse, touch and buttons, and finally hands the frame to string
 * input, dialogue, or the splash, main-menu or in-game handler. Buttons report fresh presses that
 * callers consume through flagDownFreshPressOrRelease, so one press fires one action; the
 * buttonWrapper_ methods combine a keyboard button with its joypad counterpart. Reset methods
 * clear this per-frame state whenever input must be ignored.
 */
using UnityEngine;
using System;

public class cInputManager
{
	/// <summary>
	/// Values stored in mMostRecentlyUsedInputMethod. With 0 no branch of the sprite getters,
	/// updateMovement or updateCombat matches, so they yield null or zero vectors.
	/// </summary>
	public const int MOSTRECENTLYUSEDINPUTMETHOD_NONEYET = 0;
	public const int MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB = 1;
	public const int MOSTRECENTLYUSEDINPUTMETHOD_TOUCH = 2;
	public const int MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD = 3;
	
	/// <summary>
	/// Most methods dereference this player and its mCurrentlyControllingEntity directly, so the
	/// player must be set for the whole lifetime of the manager.
	/// </summary>
	public cPlayer mLinkedPlayer;//These were added later in case two players needed to be supported, so some things may not work yet.
	
	/// <summary>
	/// Rebuilt by updateMovement with each axis clamped to [-1, 1], and zeroed on every frame where
	/// movement is not allowed.
	/// </summary>
	public Vector2 mMovementVector = Vector2.zero;
	/// <summary>
	/// Filled only while the full map window is open; inputFlow_CheckButtons_Game_InGUI sets it to
	/// zero on every other frame.
	/// </summary>
	public Vector2 mMovementVector_GUI = Vector2.zero;
	public int mMouseX;
	public int mMouseY;
	/// <summary>
	/// Taken from Input.anyKeyDown each frame and cleared again when joypad GUI navigation consumes
	/// a click.
	/// </summary>
	public bool mAnyKeyPressed;
	/// <summary>
	/// Holds one of the constants above. Change it through setMostRecentlyUsedInputMethod so that
	/// the player window layout, the cursor and the GUI manager are updated with it.
	/// </summary>
	public int mMostRecentlyUsedInputMethod;
	
	/// <summary>
	/// Set when a click or touch hits a GUI button. updateCombat reads it so that clicking a window
	/// does not also trigger an attack or a right-click hotbar use.
	/// </summary>
	public bool mGUIClickedThisFrame;
	/// <summary>
	/// Latches true when a left mouse press starts outside the GUI and stays true while the button
	/// is held, so a press that began on a window never turns into an attack.
	/// </summary>
	public bool mCombatPressed_WasActivatedFromALegitimateClick;
	
	/// <summary>
	/// True when the combat vector is longer than 0.65 and the entity is not mounted; computed at
	/// the end of updateCombat.
	/// </summary>
	public bool mCombatPressed;
	public Vector2 mCombatVector = new Vector2(0f, 0f);
	/// <summary>
	/// Aim direction shown even when not attacking. For mouse and keyboard it is the mouse
	/// direction; for other methods it copies the combat vector before the threshold, the inversion
	/// and the normalisation.
	/// </summary>
	public Vector2 mCombatVector_Preview = new Vector2(0f, 0f);
	
	/// <summary>
	/// One shared object, refilled by setAsTouch or setAsMouse_* before each GUI click check.
	/// </summary>
	public cClickInfo mClickInfo;
	public cJoypadWrapper mJoypadWrapper;
	
	public Vector2 mMousePos_UnityScreenPixels; //mMousePos_UnityScreenPixels.y goes 0->600
	public Vector2 mMousePos_UnityCameraUnits; //(x,y) = (0.5f 0.5f)
	public Vector2 mMousePos_UnityCameraUnits_FromCentreOfScreen; //(x,y) = (0,0) if the mouse is in the centre of the screen.
	/// <summary>
	/// Unit direction from the controlled entity to the mouse in world space, or zero when there is
	/// no entity.
	/// </summary>
	public Vector2 mMousePos_UnityCameraUnits_FromCurrentControllingEntity;
	
	public cInputManagerButton mButton_MouseButtonLeft;
	public cInputManagerButton mButton_MouseButtonRight;
	public cInputManagerButton mButton_MouseButtonMiddle;
	
	public cInputManagerButton mButtonKB_Inventory;
	public cInputManagerButton mButtonKB_Interact;
	public cInputManagerButton mButtonKB_Interact_Alternative;
	public cInputManagerButton mButtonKB_InteractionToggle;
	public cInputManagerButton mButtonKB_Escape;
	public cInputManagerButton mButtonKB_ToggleCharacter;
	public cInputManagerButton mButtonKB_RollJump;
	public cInputManagerButton mButtonKB_Map;
	public cInputManagerButton mButtonKB_QuickSave;
	public cInputManagerButton mButtonKB_Up;
	public cInputManagerButton mButtonKB_Down;
	public cInputManagerButton mButtonKB_Left;
	public cInputManagerButton mButtonKB_Right;
	
	/// <summary>
	/// Holds every button created by initKeyboardButton, the movement, action and hotbar keys
	/// alike. reset_Everything and updateButtons iterate it instead of naming each field.
	/// </summary>
	private cDataContainer mButtonContainer = new cDataContainer(20);
	
	public cInputManagerButton mButton_Hotbar_0;
	public cInputManagerButton mButton_Hotbar_1;
	public cInputManagerButton mButton_Hotbar_2;
	public cInputManagerButton mButton_Hotbar_3;
	public cInputManagerButton mButton_Hotbar_4;
	public cInputManagerButton mButton_Hotbar_5;
	public cInputManagerButton mButton_Hotbar_6;
	public cInputManagerButton mButton_Hotbar_7;
	public cInputManagerButton mButton_Hotbar_8;
	public cInputManagerButton mButton_Hotbar_9;
	
	/// <summary>
	/// Only two touch slots exist, so at most two fingers are tracked; updateTouch drops any
	/// further finger.
	/// </summary>
	public cTouch[] mTouch = new cTouch[2];
	/// <summary>
	/// True only for the main player on PC, which gates all keyboard and mouse polling. A second
	/// player therefore relies on joypad or touch.
	/// </summary>
	public bool mHasKeyboardAndMouse;
	public bool mFishingTouchControl_Pressed;
	public bool mFishingTouchControl_Pressed_WasFreshClick;
	/// <summary>
	/// The mControl_ flags are recomputed at the start of inputFlow_Update and read throughout the
	/// rest of that frame.
	/// </summary>
	public bool mControl_IsChangingStage;
	public bool mControl_IsEnteringExitingMount;
	public bool mControl_IsEntityDead;
	public bool mControl_IsDoingStringInput;
	public bool mControl_IsDoingStringInput_IsMyPlayer;
	public bool mControl_CanDoMovementAndCombat;
	public bool mControl_IsPausedOverall;
	public bool mControl_CanOpenOptions;
	public bool mControl_CanQuickSave;
	public bool mControl_CanDoHotbarInput;
	public bool mControl_CanDoDialogueInput;
	public bool mControl_IsWaitingForXboxOne;
	public bool mControl_Joypad_CanExpandHotbars;
	
	/// <summary>
	/// Builds the mouse and remappable keyboard buttons, loads the PC key icons, then creates the
	/// touch slots and the joypad wrapper, which both receive this manager.
	/// </summary>
	public cInputManager(cPlayer pIn, bool isMainPlayer)
	{
		mLinkedPlayer = pIn;
		mClickInfo = new cClickInfo(pIn);
		
		mButton_MouseButtonLeft = new cInputManagerButton(0, this, "MouseButtonLeft");
		mButton_MouseButtonRight = new cInputManagerButton(0, this, "MouseButtonLeft");
		mButton_MouseButtonMiddle = new cInputManagerButton(0, this, "MouseButtonLeft");
		
		// Each keyboard button is tied to its entry in cWindow_KeyboardRemap, which holds the
		// binding it responds to.
		mButtonKB_Inventory = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Inventory);
		mButtonKB_Interact = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Interact);
		mButtonKB_Interact_Alternative = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Interact_Alternative);
		mButtonKB_InteractionToggle = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_InteractionToggle);
		mButtonKB_Escape = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Escape);
		mButtonKB_ToggleCharacter = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_ToggleCharacter);
		mButtonKB_RollJump = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_RollJump);
		mButtonKB_Map = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Map);
		mButtonKB_QuickSave = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_QuickSave);
		mButtonKB_Up = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Up);
		mButtonKB_Down = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Down);
		mButtonKB_Left = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Left);
		mButtonKB_Right = initKeyboardButton(ref cWindow_KeyboardRemap.mButtonKB_Right);
		
		mButton_Hotbar_0 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_0);
		mButton_Hotbar_1 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_1);
		mButton_Hotbar_2 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_2);
		mButton_Hotbar_3 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_3);
		mButton_Hotbar_4 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_4);
		mButton_Hotbar_5 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_5);
		mButton_Hotbar_6 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_6);
		mButton_Hotbar_7 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_7);
		mButton_Hotbar_8 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_8);
		mButton_Hotbar_9 = initKeyboardButton(ref cWindow_KeyboardRemap.mButton_Hotbar_9);
		
		// Key icons are loaded only on PC. Buttons not listed here keep whatever mKeySprite their
		// constructor gave them, which is what the sprite getters return for them.
		if (cUtil.isPC())
		{
			mButtonKB_Interact.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_E");
			mButtonKB_Inventory.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_C");
			mButtonKB_Map.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_M");
			mButtonKB_ToggleCharacter.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_Tab");
			
			mButtonKB_Interact_Alternative.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_F");
			mButtonKB_InteractionToggle.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_Q");
			
		
			mButton_MouseButtonLeft.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_MouseL");
			mButton_MouseButtonRight.mKeySprite = cUtil.sprite_LoadFromResources("PC_KeyIcons/PC_MouseR");
		}
		
		for (int i = 0; i < mTouch.Length; i++)
		{
			mTouch[i] = new cTouch(this);
		}
		
		mJoypadWrapper = new cJoypadWrapper(this);
		
		// Computed last; it also decides later whether the cursor is hidden when this player
		// switches to touch or joypad.
		mHasKeyboardAndMouse = isMainPlayer && cUtil.isPC();
	}
	
	/// <summary>
	/// Passes mButtonContainer to the button constructor; that container is what reset_Everything
	/// and updateButtons walk. The name is left empty.
	/// </summary>
	private cInputManagerButton initKeyboardButton(ref cWindow_KeyboardRemap_Sub r)
	{
		cInputManagerButton b = new cInputManagerButton(0, this, "",mButtonContainer);
		b.mLinkedKeyBoardRemapButton = r;
		return b;
	}
	
	/// <summary>
	/// Looks up the window's player, falls back to the main player, and when there is neither picks
	/// by platform. For example, on the main menu of a desktop build with no player it returns 3,
	/// the joypad value.
	/// </summary>
	public static int getDefaultInputType(cWindow w)
	{
		cPlayer pToCheck = (w != null ? w.mLinkedPlayer : null);
		if (pToCheck == null) { pToCheck = cPlayer.getMainPlayer(); }
		if (pToCheck != null) { return pToCheck.mInputManager_Mem.mMostRecentlyUsedInputMethod; }
		else if (!cUtil.isMobile()) { return MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD; }//Should realistically only happen on the main menu.
		else { return MOSTRECENTLYUSEDINPUTMETHOD_TOUCH; }
	}
	
	/// <summary>
	/// False when there is no controlled entity, the entity fails isOK(true), it is fishing, or a
	/// card game is active.
	/// </summary>
	public bool canDoPassiveInteraceGameButtonClick()//This is for clicking on the GUI 'Interact' Button.
	{
		if (mLinkedPlayer.mCurrentlyControllingEntity == null || !mLinkedPlayer.mCurrentlyControllingEntity.isOK(true) || mLinkedPlayer.mCurrentlyControllingEntity.isFishing() || cCardGameManager.isActive()) { return false; }
		return true;
	}
	
	/// <summary>
	/// Blocked by string input, the Xbox One wait, an overall pause, death or open dialogue. For
	/// the entity, any automove, an active waypoint, attacking, leaping or any mount state other
	/// than 0 or 3 also blocks. With no controlled entity the result is true.
	/// </summary>
	public bool interaction_CanProcessInteraction()
	{
		if (mControl_IsDoingStringInput || mControl_IsWaitingForXboxOne || mControl_IsPausedOverall || mControl_IsEntityDead || mControl_CanDoDialogueInput) { return false; }
		if (mLinkedPlayer.mCurrentlyControllingEntity != null)
		{
			if (mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Automove != null) { return false; }
			if (mLinkedPlayer.mCurrentlyControllingEntity.mWaypoint_Following != null && mLinkedPlayer.mCurrentlyControllingEntity.mWaypoint_Following.mIsActive) { return false; }
			if (mLinkedPlayer.mCurrentlyControllingEntity.mAI_IsAttacking) { return false; }
			if (mLinkedPlayer.mCurrentlyControllingEntity.mAI_IsLeaping) { return false; }
			if (mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount != null && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount.mState != 3 && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount.mState != 0) { return false; }
		
		}
		return true;
	}
	
	/// <summary>
	/// Differs from interaction_CanProcessInteraction: automove of type 1 is allowed, any waypoint
	/// blocks even when inactive, attacking and leaping are not checked, and a blocking mount state
	/// is logged.
	/// </summary>
	public bool interaction_CanCastAbility()
	{
		if (mControl_IsDoingStringInput || mControl_IsWaitingForXboxOne || mControl_IsPausedOverall || mControl_IsEntityDead || mControl_CanDoDialogueInput) { return false; }
		if (mLinkedPlayer.mCurrentlyControllingEntity != null)
		{
			if (mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Automove != null && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Automove.mType != 1) { return false; }
			if (mLinkedPlayer.mCurrentlyControllingEntity.mWaypoint_Following != null) { return false; }
			if (mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount != null && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount.mState != 3 && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount.mState != 0) { cUtil.log("Cant cast ability! Mount state= " + mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount.mState); return false; }
		
		}
		return true;
	}
	
	/// <summary>
	/// Counts as any key this frame except when the joypad's cancel button is a fresh press, so
	/// backing out is not treated as a "press any key".
	/// </summary>
	public bool anyKeyPressed_ExceptBack()
	{
		if (mAnyKeyPressed)
		{
			if (mJoypadWrapper.mJoypadDevice != null && mJoypadWrapper.mJoypadDevice.getButton_Cancel().mIsFreshPress) { return false; } else { return true; }
		} else { return false; }
	
	}
	
	/// <summary>
	/// Clears press flags, vectors, all mouse and keyboard buttons and the touch slots, and the
	/// joypad unless includeJoypad is false. It does not touch mMovementVector_GUI,
	/// mCombatVector_Preview, the mouse positions or the mControl_ flags.
	/// </summary>
	public void reset_Everything(bool includeJoypad = true, bool isFromDeath = false)
	{
		mAnyKeyPressed = false;
		mGUIClickedThisFrame = false;
		
		mFishingTouchControl_Pressed = false;
		mFishingTouchControl_Pressed_WasFreshClick = false;
		
		mMovementVector.x = 0f; mMovementVector.y = 0f;
		
		mCombatPressed = false;
		mCombatVector.x = 0f; mCombatVector.y = 0f;
		
		mButton_MouseButtonLeft.resetButton();
		mButton_MouseButtonRight.resetButton();
		mButton_MouseButtonMiddle.resetButton();
		
		mCombatPressed_WasActivatedFromALegitimateClick = false;
		
		for (int i = 0; i < mButtonContainer.mTotal; i++)
		{
			((cInputManagerButton)mButtonContainer.mData[i]).resetButton();
		}
		if (mTouch != null)
		{
			for (int i = 0; i < mTouch.Length; i++)
			{
				mTouch[i].reset();
			}
		}
		if (includeJoypad) { mJoypadWrapper.resetAll_(isFromDeath); }
	}
	
	/// <summary>
	/// A lighter reset for frames where buttons should still work but the character must neither
	/// move nor attack.
	/// </summary>
	public void reset_MovementAndCombatOnly()
	{
		mCombatPressed = false;
		mCombatPressed_WasActivatedFromALegitimateClick = false;
		mMovementVector.x = 0f; mMovementVector.y = 0f;
		mCombatVector.x = 0f; mCombatVector.y = 0f;
	}
	
	public void setMostRecentlyUsedInputMethod_Touch()
	{
		if (cUtil.isPS4() || cUtil.isXboxOne()) { return; } // This prevents switching input methods if PS4 clicks on the track pad OPTIONS menu.
		setMostRecentlyUsedInputMethod(MOSTRECENTLYUSEDINPUTMETHOD_TOUCH);
	}
	
	public void setMostRecentlyUsedInputMethod_Joypad()
	{
		setMostRecentlyUsedInputMethod(MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD);
	}
	
	/// <summary>
	/// Ignored off PC and for any player without keyboard and mouse.
	/// </summary>
	public void setMostRecentlyUsedInputMethod_MouseKB()
	{
		if (!cUtil.isPC()) { return; }
		if (!mHasKeyboardAndMouse) { return; } //This is now checked multiple times, but hey.
		setMostRecentlyUsedInputMethod(MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB);
	}
	
	/// <summary>
	/// Returns early when the method is unchanged unless forceNow is set, which lets a caller
	/// reapply the layout. The player window is only reconfigured in game and when it exists. The
	/// GUI manager is notified on every change, including a change to 0, which matches no branch.
	/// </summary>
	public void setMostRecentlyUsedInputMethod(int methodIn, bool forceNow = false)
	{
		if (mMostRecentlyUsedInputMethod == methodIn && !forceNow) { return; }
		
		cUtil.log("Set input method=" + methodIn);
		
		mMostRecentlyUsedInputMethod = methodIn;
		
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)
		{
			if (cCore.isInGame() && mLinkedPlayer.mPlayerWindow) { mLinkedPlayer.mPlayerWindow.setup_AsKeybMouse();}
			
			// Touch and joypad hide the cursor only for the player that owns keyboard and mouse,
			// so a second player switching method leaves the main player's cursor alone.
			Cursor.visible = true;
		}
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_TOUCH)
		{
			if (mHasKeyboardAndMouse) { Cursor.visible = false; }
			if (cCore.isInGame() && mLinkedPlayer.mPlayerWindow) { mLinkedPlayer.mPlayerWindow.setup_AsTouch();}

			// On Switch, touching hides joypad GUI navigation, and switching back to the joypad
			// shows it again below.
			if (cUtil.isNintendoSwitch()) { mJoypadWrapper.guiNav_SetHiddenAndInactiveWhilstTouchIsBeingUsed(true); }
		}
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD)
		{
			if (mHasKeyboardAndMouse) { Cursor.visible = false; }
			if (cCore.isInGame() && mLinkedPlayer.mPlayerWindow) { mLinkedPlayer.mPlayerWindow.setup_AsJoypad();}
			
			if (cUtil.isNintendoSwitch()) { mJoypadWrapper.guiNav_SetHiddenAndInactiveWhilstTouchIsBeingUsed(false); }
		}
		cGUIManager.notifyInputTypeChanged(mLinkedPlayer);
	}
	
	/// <summary>
	/// This and sceneChange_ResyncFromSceneChange bracket a scene load: each clears all input and
	/// then forwards to the matching joypad wrapper call.
	/// </summary>
	public void sceneChange_PrepareForSceneChange()
	{
		reset_Everything(includeJoypad:true);
		mJoypadWrapper.sceneChange_PrepareForSceneChange();
	}
	
	public void sceneChange_ResyncFromSceneChange()
	{
		reset_Everything(includeJoypad:true);
		mJoypadWrapper.sceneChange_ResyncFromSceneChange();
	}
	
	/// <summary>
	/// Returns the first inactive slot, or null when both slots are busy.
	/// </summary>
	public cTouch findFreeTouch()
	{
		for (int i = 0; i < mTouch.Length; i++) { if (!mTouch[i].mIsActive) { return mTouch[i]; } }
		return null;
	}
	
	/// <summary>
	/// Only active slots are compared, so a finger id left over in an inactive slot never matches.
	/// </summary>
	public cTouch findTouchFromFingerID(int fingerIDIn)
	{
		for (int i = 0; i < mTouch.Length; i++) { if (mTouch[i].mIsActive && mTouch[i].mFingerID == fingerIDIn) { return mTouch[i]; } }
		return null;
	}
	
	/// <summary>
	/// Runs only when the touch-instead-of-mouse setting is on. Any touch switches the input method
	/// to touch, except on PS4 and Xbox One, where that setter returns. A known finger updates its
	/// slot; a new finger claims a free slot with setTouch before its first update; a finger with
	/// no free slot is ignored.
	/// </summary>
	public void updateTouch()
	{
		if (!cGameSettings.INPUT_TOUCH_USETOUCHINSTEADOFMOUSE) { return; }
		int touchCount = Input.touchCount;
		if (touchCount > 0) { setMostRecentlyUsedInputMethod_Touch(); }
		
		for (int i = 0; i < touchCount; i++)
		{
			Touch touchData = Input.GetTouch(i);
			cTouch myTouch = findTouchFromFingerID(touchData.fingerId);
			if (myTouch != null) { myTouch.updateManual(ref touchData); }
			else
			{
				myTouch = findFreeTouch();
				if (myTouch != null)
				{
					myTouch.setTouch(ref touchData);
					myTouch.updateManual(ref touchData);
				}
			}
		}
	}
	
	/// <summary>
	/// Skipped for players without keyboard and mouse and in touch mode. Both derived positions are
	/// normalised, so they are directions, not distances.
	/// </summary>
	public void updateMouse()
	{
		if (!mHasKeyboardAndMouse || cGameSettings.INPUT_TOUCH_USETOUCHINSTEADOFMOUSE) { return; }
		
		mMousePos_UnityScreenPixels = Input.mousePosition;
		
		// ScreenToViewportPoint maps the screen to 0..1 on each axis, so (0.5, 0.5) is the centre.
		mMousePos_UnityCameraUnits = cCamera.mCameraComponent.ScreenToViewportPoint(mMousePos_UnityScreenPixels);
		mMousePos_UnityCameraUnits_FromCentreOfScreen.x = mMousePos_UnityCameraUnits.x-0.5f;
		// The y offset is scaled by cUtil.mUnityHOverW before normalising. For example, with that
		// value at 0.5625 and the mouse in the top-right corner, the offset is (0.5, 0.28125),
		// which normalises to about (0.87, 0.49).
		mMousePos_UnityCameraUnits_FromCentreOfScreen.y = (mMousePos_UnityCameraUnits.y-0.5f) * cUtil.mUnityHOverW;
		mMousePos_UnityCameraUnits_FromCentreOfScreen.Normalize();
		
		if (mLinkedPlayer.mCurrentlyControllingEntity != null)
		{
			// Assigning ScreenToWorldPoint to a Vector2 drops z. Subtracting the entity position
			// gives the aim direction, and a mouse exactly over the entity normalises to zero.
			mMousePos_UnityCameraUnits_FromCurrentControllingEntity = cCamera.mCameraComponent.ScreenToWorldPoint(mMousePos_UnityScreenPixels);
			mMousePos_UnityCameraUnits_FromCurrentControllingEntity.x = mMousePos_UnityCameraUnits_FromCurrentControllingEntity.x - mLinkedPlayer.mCurrentlyControllingEntity.transform.position.x;
			mMousePos_UnityCameraUnits_FromCurrentControllingEntity.y = mMousePos_UnityCameraUnits_FromCurrentControllingEntity.y - mLinkedPlayer.mCurrentlyControllingEntity.transform.position.y;
			mMousePos_UnityCameraUnits_FromCurrentControllingEntity.Normalize();
		}
		else
		{
			mMousePos_UnityCameraUnits_FromCurrentControllingEntity = Vector2.zero;
		}
		
		// 0, 1 and 2 are Unity's left, right and middle mouse button indices.
		mButton_MouseButtonLeft.updateAsMouse(0);
		mButton_MouseButtonRight.updateAsMouse(1);
		mButton_MouseButtonMiddle.updateAsMouse(2);
	}
	
	/// <summary>
	/// Keyboard buttons are polled only for the keyboard-and-mouse player; the joypad wrapper is
	/// always updated.
	/// </summary>
	public void updateButtons()
	{
		if (mHasKeyboardAndMouse)
		{
			for (int i = 0; i < mButtonContainer.mTotal; i++) { ((cInputManagerButton)mButtonContainer.mData[i]).update(true); }
		}
		mJoypadWrapper.updateButtons();
	}
	
	/// <summary>
	/// Cancel and PauseMenu share Escape on the keyboard but use different joypad buttons, so on
	/// keyboard consuming one also consumes the other.
	/// </summary>
	public bool buttonWrapper_IsFreshPress_Cancel(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_Escape, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_System_Back() : null), flagDownIfTrue); }
	public bool buttonWrapper_IsFreshPress_PauseMenu(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_Escape, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_PauseMenu() : null), flagDownIfTrue); }
	
	public bool buttonWrapper_IsFreshPress_QuickSave(bool flagDownIfTrue) {return buttonWrapper_IsFreshPress_Sub(mButtonKB_QuickSave, null, flagDownIfTrue); }
	public bool buttonWrapper_IsFreshPress_Map(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub (mButtonKB_Map, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_Map() : null), flagDownIfTrue); }
	
	public bool buttonWrapper_IsFreshPress_ToggleCharacter(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub (mButtonKB_ToggleCharacter, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_ToggleCharacter() : null), flagDownIfTrue); }
	
	public bool buttonWrapper_IsFreshPress_Interact(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_Interact, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_Interact() : null), flagDownIfTrue); }
	public bool buttonWrapper_IsFreshPress_Interact_Alternative(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_Interact_Alternative, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_Interact_Alternative() : null), flagDownIfTrue); }
	public bool buttonWrapper_IsFreshPress_InteractionToggle(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_InteractionToggle, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_InteractionToggle() : null), flagDownIfTrue); }
	
	public bool buttonWrapper_IsFreshPress_Inventory(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_Inventory, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_Inventory() : null), flagDownIfTrue); }
	
	/// <summary>
	/// Both arguments are keyboard buttons here, so either Inventory or Escape closes the
	/// inventory.
	/// </summary>
	public bool buttonWrapper_IsFreshPress_InventoryClose_KeybOnly(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(mButtonKB_Inventory, mButtonKB_Escape, flagDownIfTrue); }
	
	/// <summary>
	/// Reports a release only when the button was let go less than 0.32 s after it was pressed. For
	/// example, a tap released after 0.2 s rolls or jumps, while a hold released after 0.5 s does
	/// nothing. Keyboard is checked before the joypad.
	/// </summary>
	public bool buttonWrapper_IsFreshRelease_RollJump_SpecialTiming(bool flagDownIfTrue) //RollJump is different because we need to use the old "rolling because was not still pressing space" timings for things to feel good. This is evil crazy because buttons and stateUpdateOrder.
	{
		if (mButtonKB_RollJump.mIsFreshRelease && mButtonKB_RollJump.mTimeSincePress < 0.32f) { return true; }
		
		cInputManagerButton r = (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Game_RollJump() : null);
		if (r != null && r.mIsFreshRelease && r.mTimeSincePress < 0.32f) { return true; }
		return false;
	}

	/// <summary>
	/// The on-screen keyboard shortcuts are joypad only, so the keyboard slot is null.
	/// </summary>
	public bool buttonWrapper_OnScreenKeyboard_Confirm(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(null, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.mButton_Start : null), flagDownIfTrue); }
	public bool buttonWrapper_OnScreenKeyboard_Space(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(null, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.mButton_Triangle : null), flagDownIfTrue); }
	public bool buttonWrapper_OnScreenKeyboard_Case(bool flagDownIfTrue) { return buttonWrapper_IsFreshPress_Sub(null, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_OnScreenKeyboard_Case() : null), flagDownIfTrue); }
	
	/// <summary>
	/// Never consumes the press, so other code reading the left mouse button or the reel button in
	/// the same frame still sees it.
	/// </summary>
	public bool buttonWrapper_IsFreshPress_FishingReel() { return buttonWrapper_IsFreshPress_Sub(mButton_MouseButtonLeft, (mJoypadWrapper.mJoypadDevice != null ? mJoypadWrapper.mJoypadDevice.getButton_Fishing_Reel() : null), flagDownIfTrue:false); }
	public bool buttonWrapper_IsHeld_FishingReel() { return (mButton_MouseButtonLeft.mIsHeldDown || (mJoypadWrapper.mJoypadDevice != null && mJoypadWrapper.mJoypadDevice.getButton_Fishing_Reel().mIsHeldDown)); }

	/// <summary>
	/// The left mouse fresh press is cleared directly and only for the keyboard-and-mouse player;
	/// the joypad reel button is cleared through flagDownFreshPressOrRelease.
	/// </summary>
	public void buttonWrapper_ForceFlagDown_FishingReel()
	{
		if (mHasKeyboardAndMouse) { mButton_MouseButtonLeft.mIsFreshPress = false; }
		if (mJoypadWrapper.mJoypadDevice != null) { mJoypadWrapper.mJoypadDevice.getButton_Fishing_Reel().flagDownFreshPressOrRelease(); }
	}
	
	
	/// <summary>
	/// True if either button is a fresh press. With flagDownIfTrue both are consumed, not only the
	/// one pressed. For example, Escape makes buttonWrapper_IsFreshPress_Cancel(true) return true
	/// and clears it, so a later PauseMenu check in the same frame returns false.
	/// </summary>
	public bool buttonWrapper_IsFreshPress_Sub(cInputManagerButton keyb, cInputManagerButton joyb, bool flagDownIfTrue)
	{
		if (((keyb != null && keyb.mIsFreshPress) || (joyb != null && joyb.mIsFreshPress)))
		{
			if (flagDownIfTrue)
			{
				if (keyb != null) { keyb.flagDownFreshPressOrRelease(); }
				if (joyb != null) { joyb.flagDownFreshPressOrRelease(); }
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Each sprite getter gives the keyboard or mouse icon for mouse and keyboard, the joypad icon
	/// when the joypad was used last and a device exists, and null for touch, for method 0 or
	/// without a device.
	/// </summary>
	public Sprite buttonWrapper_GetSprite_FishingReel()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButton_MouseButtonLeft.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Fishing_Reel().mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_Map()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButtonKB_Map.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Game_Map().mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_ToggleCharacter()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButtonKB_ToggleCharacter.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Game_ToggleCharacter().mKeySprite; }
		return null;
	}
	
	/// <summary>
	/// Submit is shown with the right mouse button's icon for mouse and keyboard.
	/// </summary>
	public Sprite buttonWrapper_GetSprite_GUI_Submit()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButton_MouseButtonRight.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_GUINav_Submit().mKeySprite; }
		return null;
	}
	
	/// <summary>
	/// Mouse and keyboard have no cancel icon, so only joypad users see one.
	/// </summary>
	public Sprite buttonWrapper_GetSprite_GUI_Cancel()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return null; }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_GUINav_Cancel().mKeySprite; }
		return null;
	}
	
	/// <summary>
	/// Moving GUI items uses the left mouse icon, or the joypad's drag button.
	/// </summary>
	public Sprite buttonWrapper_GetSprite_GUI_Move()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButton_MouseButtonLeft.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_GUINav_Drag().mKeySprite; }
		return null;
	}

	public Sprite buttonWrapper_GetSprite_Interact()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButtonKB_Interact.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Game_Interact().mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_Inventory()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButtonKB_Inventory.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Game_Inventory().mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_InteractionToggle()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButtonKB_InteractionToggle.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Game_InteractionToggle().mKeySprite; }
		return null;
	}
		
	/// <summary>
	/// Take-all has only a joypad icon, the triangle button.
	/// </summary>
	public Sprite buttonWrapper_GetSprite_TakeAll()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.mButton_Triangle.mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_Interact_Alternative()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return (mButtonKB_Interact_Alternative.mKeySprite); }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_Game_Interact_Alternative().mKeySprite; }
		return null;
	}
	
	/// <summary>
	/// The on-screen keyboard icons are joypad only; backspace shares the GUI cancel button.
	/// </summary>
	public Sprite buttonWrapper_GetSprite_OnScreenKeyboard_BackSpace()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return null; }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_GUINav_Cancel().mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_OnScreenKeyboard_Confirm()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return null; }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.mButton_Start.mKeySprite; }
		return null;
	}

	public Sprite buttonWrapper_GetSprite_OnScreenKeyboard_Space()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return null; }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.mButton_Triangle.mKeySprite; }
		return null;
	}
	
	public Sprite buttonWrapper_GetSprite_OnScreenKeyboard_Case()
	{
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)	{ return null; }
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD && mJoypadWrapper.mJoypadDevice != null)	{ return mJoypadWrapper.mJoypadDevice.getButton_OnScreenKeyboard_Case().mKeySprite; }
		return null;
	}
	
	/// <summary>
	/// Per-frame entry point. The early exits come first, then the gate flags are computed, then
	/// mouse, touch and buttons are polled, and finally the frame goes to exactly one of string
	/// input, dialogue or the current app state's handler.
	/// </summary>
	public void inputFlow_Update()
	{
		// Returning to the main menu clears all input and skips the frame.
		if (cAppState_Game.mReturnToMainMenuRequested || cGameTimer.mPauseConditions[cGameTimer.PAUSECONDITION_APPSTATE_GOBACKTOMAINMENU]) { reset_Everything(); return; }
		// While another player's message window is active, this player's input is cleared so it
		// cannot act behind that window.
		if (cWindow_Message.mSpecificClassInstance != null && cWindow_Message.mSpecificClassInstance.mIsActive && cWindow_Message.mSpecificClassInstance.mLinkedPlayer != mLinkedPlayer) { reset_Everything(); return; }
		
		//PC remap doesnt support multiplayer.
		if (cUtil.isPC() && cWindow_KeyboardRemap.isRemapping()) //Do this before isChangingMap etc.
		{
			// Only the main player feeds keyboard remapping; other players get nothing at all this
			// frame.
			if (mLinkedPlayer.isMainPlayer())
			{
				cWindow_KeyboardRemap.mSpecificClassInstance.detectButtonPressAndAssign();
				updateMouse();
				inputFlow_Update_GUIClicks();
			}
			return;
		}
		
		//Multiplayer supported! (With keyboard not assigned to the 2nd player- gamepad keys not remappable.)
		if (cWindow_GamepadRemap.isRemapping())
		{
			// During gamepad remapping every player keeps mouse, touch and GUI clicks, but
			// updateButtons is not called here.
			updateMouse();
			updateTouch();
			inputFlow_Update_GUIClicks();
			
			return;
		}
		
		
		//If we're respawning, don't process anything, just to be sure nothing is triggered that shouldn't be!
		if (cFadeManager.isCurrentlyFadingToBlack())
		{
			// A fade to black clears input unless the respawn window is active, which keeps its
			// buttons usable.
			if (!(cWindow_Respawn_CrystalBean.mSpecificClassInstance != null && cWindow_Respawn_CrystalBean.mSpecificClassInstance.mIsActive)) { reset_Everything(); return; }
		}
		
		mControl_IsEnteringExitingMount = (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount != null && mLinkedPlayer.mCurrentlyControllingEntity.mExtension_Mount.isEnteringOrExitingOrStartingUp());
		
		// A waypoint override on the entity clears all input for the frame.
		if (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.waypoint_HasOverride()) { reset_Everything(); return; }
		
		// Cleared before the GUI clicks later in this frame can set it again.
		mGUIClickedThisFrame = false;
		mAnyKeyPressed = Input.anyKeyDown;
		
		mControl_IsChangingStage = cUtil.isChangingMapOrStage();
		// The entity's death drives both interaction blocking and the respawn-only path in
		// inputFlow_Update_Game.
		mControl_IsEntityDead = (mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.mIsDead);
		
		mControl_IsWaitingForXboxOne = (cWindow_Message.isWaiting_OrWaitingForXBOXOneSpecial() || cWindow_SuperMessage.isShowingXboxOneSpecial());
		
		// Requires the message window's on-screen keyboard module to be active and linked to this
		// player.
		mControl_IsDoingStringInput = (cWindow_Message.mSpecificClassInstance != null && cWindow_Message.mSpecificClassInstance.mLinkedPlayer == (mLinkedPlayer) && cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule != null && cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule.isActive());
		
		mControl_IsDoingStringInput_IsMyPlayer = mControl_IsDoingStringInput && cWindow_Message.mSpecificClassInstance.mLinkedPlayer == mLinkedPlayer;
		
		mControl_IsPausedOverall = (cGameTimer.mIsPausedOverall);
		
		// Movement and combat also need an in-game state, no critical window, a player window that
		// allows it and no card game.
		mControl_CanDoMovementAndCombat = (!mControl_IsPausedOverall && !mControl_IsEnteringExitingMount && !mGUIClickedThisFrame && cCore.mAppState_QuickBool_IsInGame && !cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.getCanDoMovementAndCombatFromOpenWindows() && !cCardGameManager.isActive());
		mControl_CanOpenOptions = (!cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen && !mControl_IsEnteringExitingMount && !cCardGameManager.isActive());

		mControl_CanQuickSave = (!cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen && mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null && !cCardGameManager.isActive());
		// Hotbar shortcuts are additionally blocked while drag and drop or any dialogue is active.
		mControl_CanDoHotbarInput = (!cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen && mLinkedPlayer.mCurrentlyControllingEntity != null && !mControl_IsEnteringExitingMount && mLinkedPlayer.mDragAndDropManager.mIsActive == false && !cWindow_Dialogue.isActive() && !cCardGameManager.isActive());
		
		// Dialogue input belongs only to the player the dialogue window is linked to, and it also
		// requires a living entity and no Xbox One wait.
		mControl_CanDoDialogueInput = (mLinkedPlayer.mCurrentlyControllingEntity != null && !mControl_IsWaitingForXboxOne && !mControl_IsEntityDead && cWindow_Dialogue.isActive() && cWindow_Dialogue.mSpecificClassInstance.mLinkedPlayer == mLinkedPlayer);
		mControl_Joypad_CanExpandHotbars = (!mControl_CanDoDialogueInput && !mControl_IsEnteringExitingMount && !mControl_IsChangingStage && !mControl_IsEntityDead && !mControl_IsPausedOverall && !mControl_IsWaitingForXboxOne && !cCardGameManager.isActive());
		
		// Polling happens after the flags, so the routing below works on this frame's fresh button
		// states.
		updateMouse();
		updateTouch();
		updateButtons();
		
		// While waiting on the Xbox One, movement and combat are cleared but the rest of the frame
		// still runs.
		if (mControl_IsWaitingForXboxOne)
		{
			reset_MovementAndCombatOnly();
		}
		// During string input nothing else is processed. Only the owning player types and clicks;
		// other players just return.
		if (mControl_IsDoingStringInput)
		{
			reset_MovementAndCombatOnly();
			if (mControl_IsDoingStringInput_IsMyPlayer)
			{
				inputFlow_General_StringInput();
				inputFlow_Update_GUIClicks();
			}
			return;
		}
		// Open dialogue takes over the frame, so the game handler and the editor keys do not run.
		if (mControl_CanDoDialogueInput)
		{
			inputFlow_Dialogue();
			inputFlow_Update_GUIClicks();
			return;
		}
		
		// Editor debug keys are checked before the state handlers on every frame that reaches this
		// point.
		inputFlow_Process_EditorOnly();
		if (cCore.isInSplash()) { inputFlow_Update_StateSplash(); }
		else if (cCore.isInMainMenu()) { inputFlow_Update_MainMenu(); }
		else if (cCore.isInGame()) { inputFlow_Update_Game(); }
	}
	
	/// <summary>
	/// Debug keys for the main player, only in the editor and never on consoles. With the immortal
	/// cheat on, Q restores full HP and returns, so no other debug key is read in that frame.
	/// </summary>
	public void inputFlow_Process_EditorOnly()
	{
		if (!mLinkedPlayer.isMainPlayer()) { return; }
		if (cUtil.isConsole()) { return; }//We dont interact with this on consoles as the architecture sucks, which is annoying as it was quite useful.
		if (!cUtil.isEditor()) { return; }
		if (cGameSettings.CHEAT_IMMORTAL && Input.GetKeyDown (KeyCode.Q))
		{
			if (mLinkedPlayer.mCurrentlyControllingEntity != null) { cGameChanger.modifyHP_Percent (mLinkedPlayer.mCurrentlyControllingEntity, 1.0f);}
			return;
		}
		
		//F1 - Toggle Immortal Cheats
		if (Input.GetKeyDown (KeyCode.F1))
		{
			cGameSettings.CHEAT_IMMORTAL = !cGameSettings.CHEAT_IMMORTAL;
		}
		
		//F2
		if (Input.GetKeyDown (KeyCode.F2))
		{
			// F2 opens the nearest gate only while the immortal cheat is on, then gives 50 random
			// cards to the main player and, when present, to player 2.
			if (cGameSettings.CHEAT_IMMORTAL) { cGameChanger.cheat_ForceOpenNearestGate(mLinkedPlayer.mCurrentlyControllingEntity);}
			for (int i = 0; i < 50; i++)
			{
				cGameChanger.cardGame_GiveCard(cPlayer.getMainPlayer().mCurrentlyControllingEntity.mPlayerData.mCardInventory, DBCard.get (cUtil.randomInt (DBCard.mTotal)));
				if (cPlayer.getPlayer2() != null && cPlayer.getPlayer2().mCurrentlyControllingEntity != null) { cGameChanger.cardGame_GiveCard(cPlayer.getPlayer2().mCurrentlyControllingEntity.mPlayerData.mCardInventory, DBCard.get (cUtil.randomInt (DBCard.mTotal))); }
			}
		}
		
		//F3
		if (Input.GetKeyDown (KeyCode.F3))
		{
			// F3 grants a large block of Alchemy experience to the main player's entity.
			cGameChanger.skill_GiveExp(cPlayer.getMainPlayer().mCurrentlyControllingEntity, DBSkillTQ.rCraft_Alchemy, 900000f);
		}
		

		
		//F4
		if (Input.GetKeyDown (KeyCode.F4))
		{
			// F4 enables the immortal cheat and picks a random target level (7 minus
			// cUtil.randomInt(0, 7)) and one of three build types.
			cGameSettings.CHEAT_IMMORTAL = true;
			//DebugPresetTypes: 0 = WarriorTest, 1 = RogueTest, 2 = MageTest
			int mDebugPresetLevel = 7-cUtil.randomInt(0, 7);
			int WARRIORTEST = 0;int ROGUETEST = 1;int MAGETEST = 2;
			int mDebugPresetType = cUtil.randomInt(0, MAGETEST+1);

			cEntity e = cPlayer.getMainPlayer().mCurrentlyControllingEntity;
			
			// Levels only the main entity by repeatedly giving one more than the EXP to next level
			// until the target is reached.
			while (e.mPlayerData.mLevel < mDebugPresetLevel)
			{
				cGameChanger.exp_Give(e, e.mPlayerData.mEXPTNL+1);
			}
		
			
			// Skills, attributes, abilities, equipment and hotbar are set for both the main player
			// and player 2.
			for (int i = 0; i < 2; i++)
			{
				if (i == 0) { e = cPlayer.getMainPlayer().mCurrentlyControllingEntity; } else { e = cPlayer.getPlayer2().mCurrentlyControllingEntity;}
				//Skills will now be up to date.
				for (int j = 0; j < DBSkill.mTotal; j++)
				{
					while (e.mPlayerData.mSkill[j].mLevel < mDebugPresetLevel) { cGameChanger.skill_GiveExp(e, e.mPlayerData.mSkill[j], e.mPlayerData.mSkill[j].mEXPTNL+1); }
				}
				
				e.mPlayerData.attribute_RecalcPointsLeft();
				int diff = e.mPlayerData.mAttribute_PointsToSpend;
				// Spare attribute points are split by fixed fractions and truncated. For example,
				// with 20 points the warrior gets 12, 2, 5, 0 and 0, so 19 are spent.
				if (mDebugPresetType == WARRIORTEST) { e.mPlayerData.mAttribute_ManuallyAdded[0] += (int)(diff*0.6f); e.mPlayerData.mAttribute_ManuallyAdded[1] += (int)(diff*0.11f); e.mPlayerData.mAttribute_ManuallyAdded[2] += (int)(diff*0.25f); e.mPlayerData.mAttribute_ManuallyAdded[3] += (int)(diff*0.02f); e.mPlayerData.mAttribute_ManuallyAdded[4] += (int)(diff*0.02f);}
				else if (mDebugPresetType == ROGUETEST) { e.mPlayerData.mAttribute_ManuallyAdded[0] += (int)(diff*0.2f); e.mPlayerData.mAttribute_ManuallyAdded[1] += (int)(diff*0.5f); e.mPlayerData.mAttribute_ManuallyAdded[2] += (int)(diff*0.25f); e.mPlayerData.mAttribute_ManuallyAdded[3] += (int)(diff*0.04f); e.mPlayerData.mAttribute_ManuallyAdded[4] += (int)(diff*0.05f);}
				else if (mDebugPresetType == MAGETEST) { e.mPlayerData.mAttribute_ManuallyAdded[0] += (int)(diff*0.04f); e.mPlayerData.mAttribute_ManuallyAdded[1] += (int)(diff*0.02f); e.mPlayerData.mAttribute_ManuallyAdded[2] += (int)(diff*0.2f); e.mPlayerData.mAttribute_ManuallyAdded[3] += (int)(diff*0.37f); e.mPlayerData.mAttribute_ManuallyAdded[4] += (int)(diff*0.37f);}
				
				// Every ability in the database is unlocked with the final flag set.
				for (int j = 0; j < DBAbility.mTotal; j++) { cGameChanger.ability_RequestUnlock_Fulfil(j, e, true);; }
				
				//---Equip Stats ---//
				if (mDebugPresetType == WARRIORTEST)
				{
					// For each equipment slot, an inventory item of the target level and the
					// build's skill types is equipped if one is found.
					for (int j = 0; j < DBEquipSlot.mTotal; j++) { cItem it = cCommandManager.util_FindItemsOfTypeAndLevel(e.mInventory, j, mDebugPresetLevel, DBSkillTQ.rMelee, DBSkillTQ.rArmourHeavy); if (it != null){ cGameChanger.equip_RequestEquipItem(it, e, j, true, true, true);}}
				}
				else if (mDebugPresetType == ROGUETEST)
				{
					for (int j = 0; j < DBEquipSlot.mTotal; j++) { cItem it = cCommandManager.util_FindItemsOfTypeAndLevel(e.mInventory, j, mDebugPresetLevel, DBSkillTQ.rBows, DBSkillTQ.rCrossbows, DBSkillTQ.rDaggers, DBSkillTQ.rArmourAgile); if (it != null){ cGameChanger.equip_RequestEquipItem(it, e, j, true, true, true);}}
				}
				else if (mDebugPresetType == MAGETEST)
				{
					for (int j = 0; j < DBEquipSlot.mTotal; j++) { cItem it = cCommandManager.util_FindItemsOfTypeAndLevel(e.mInventory, j, mDebugPresetLevel, DBSkillTQ.rMagicalStaves, DBSkillTQ.rArmourMagic); if (it != null){ cGameChanger.equip_RequestEquipItem(it, e, j, true, true, true);}}
				}
				
				//Hotbar
				for (int j = 0; j < e.mPlayerData.mHotbarMain.mHotbarSlot.Length; j++)
				{
					// Mage hotbar slots get a random ability between the Fire1 and Light3 indices,
					// inclusive, 70% of the time, and otherwise a random inventory item; other
					// builds always get items.
					if (mDebugPresetType == MAGETEST)
					{
						if (cUtil.randomChance(0.7f))
						{
							int fireAttackIndex = DBAbilityTQ.mAOE_Fire1.mIndexInDatabase;
							int lightAttackIndex = DBAbilityTQ.mAOE_Light3.mIndexInDatabase;
							
							e.mPlayerData.mHotbarMain.mHotbarSlot[j].set(null, DBAbility.mData[cUtil.randomInt(fireAttackIndex, lightAttackIndex+1)]);
						}
						else
						{
							e.mPlayerData.mHotbarMain.mHotbarSlot[j].set(e.mInventory.mItem[cUtil.randomInt(e.mInventory.mTotalInArray)], null);
						}
					}
					else
					{
						e.mPlayerData.mHotbarMain.mHotbarSlot[j].set(e.mInventory.mItem[cUtil.randomInt(e.mInventory.mTotalInArray)], null);
					}
				}
				// The hotbar window is resynced and the entity recalculated after the changes.
				e.mControlledByPlayer.mPlayerWindow.mWindow_Hotbar.sync();
				e.recalc_Entity();
			}
		}
		
		//F6 = Backwards Half-Quest Point
		if (Input.GetKeyDown (KeyCode.F6))
		{
			// F6 steps back through the debug quest positions, wrapping from 0 to the last entry,
			// and teleports all player entities there.
			cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position--;
			if (cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position < 0) { cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position = cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS.Length-1; }
			
			cMapPosition c = cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS[cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position];
			cGameChanger.teleport_SendAllPlayerEntitiesTo(c.mX, c.mY, c.mMapIndex, cPlayer.getMainPlayer().mCurrentlyControllingEntity.mMapPosition);
		}
		
		//F7 = Forwards Half-Quest Point
		if (Input.GetKeyDown (KeyCode.F7))
		{
			// F7 steps forward, wrapping past the end back to 0.
			cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position++;
			if (cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position >= cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS.Length) { cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position = 0; }
			
			cMapPosition c = cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS[cNewGameManagerTQ.DEBUG_MAINQUESTPOSITIONS_Position];
			cGameChanger.teleport_SendAllPlayerEntitiesTo(c.mX, c.mY, c.mMapIndex, cPlayer.getMainPlayer().mCurrentlyControllingEntity.mMapPosition);
		}
		
		//F8 = Guide
		if (Input.GetKeyDown (KeyCode.F8))
		{
			cGuideMaker.request_All();
		}
		
		//F9 = SpawnAllEnemies
		if (Input.GetKeyDown (KeyCode.F9))
		{
			// F9 places one entity of every type from the rat to the final boss index, inclusive
			// and skipping the immortal faction, at the player's position with full current HP,
			// then resyncs the map.
			for (int i = DBEntityTQ.de_Rat_S.mIndexInContainer; i <= DBEntityTQ.de_SireOfDeath.mIndexInContainer; i++)
			{
				if (DBEntity.mData[i].mFaction != DBFactionTQ.rImmortalFaction)
				{
					cEntityPlaceholder ep = cEntityPlaceholder.container_FindFree();
					ep.mMapPosition.set(cPlayer.getMainPlayer().mCurrentlyControllingEntity.mMapPosition);
					ep.setEntityData(DBEntity.mData[i]);
					ep.mMapPosition.set(cPlayer.getMainPlayer().mCurrentlyControllingEntity.mMapPosition);
					ep.mCurrentHP = cFormulaManagerTQ.calcTHP_Enemy_Current(DBEntity.mData[i]);
				}
			}
			cMapPresenter.sync_Main();
		}
		if (Input.GetKeyDown (KeyCode.F10))
		{
			// F10 places a single Grintel entity at the player's position and spawns nearby
			// entities.
			cEntityPlaceholder ep = cEntityPlaceholder.container_FindFree();
			ep.setEntityData(DBEntityTQ.de_Grintel);
			ep.mMapPosition.set(cPlayer.getMainPlayer().mCurrentlyControllingEntity.mMapPosition);
			cMapPresenter.entity_SpawnAllNearby();
		}
	}
	
	/// <summary>
	/// The splash state takes no input.
	/// </summary>
	public void inputFlow_Update_StateSplash()
	{
	}
	
	/// <summary>
	/// Updates drag and drop only while it is active, then handles GUI clicks.
	/// </summary>
	public void inputFlow_Update_MainMenu()
	{
		if (mLinkedPlayer.mDragAndDropManager.mIsActive) { mLinkedPlayer.mDragAndDropManager.update();}
		inputFlow_Update_GUIClicks();
	}
	
	/// <summary>
	/// A dead player whose respawn window is open gets only GUI clicks, flagged as dead, and skips
	/// the smart-box update. Otherwise fishing and normal play take separate paths, and both end
	/// with the smart-box update.
	/// </summary>
	public void inputFlow_Update_Game()
	{
		if (mControl_IsEntityDead)
		{
			cWindow_Respawn_CrystalBean w = cWindow_Respawn_CrystalBean.mSpecificClassInstance;
			if (w != null && w.mIsActive && w.mLinkedPlayer == mLinkedPlayer)
			{
				inputFlow_Update_GUIClicks(mControl_IsEntityDead);
				return;
			}
		}
		
		if (mLinkedPlayer.mDragAndDropManager.mIsActive) { mLinkedPlayer.mDragAndDropManager.update();}
		
		// While fishing, movement is always zero, combat runs only when allowed and the fishing
		// game asks for it, and the fishing manager then reads this manager's state.
		if (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.isFishing())
		{
			inputFlow_CheckButtons_Game_InGUI();
			inputFlow_Update_GUIClicks();
			
			if (mControl_CanDoMovementAndCombat && cFishingGameManager.input_ShouldUpdateCombat(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mFishingGameData)) { updateCombat(); } else { mCombatPressed = false; mCombatPressed_WasActivatedFromALegitimateClick = false; mCombatVector.x = 0f; mCombatVector.y = 0f; }
			mMovementVector.x = 0f; mMovementVector.y = 0f;
			
			cFishingGameManager.input_Update(mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mFishingGameData, this);
		}
		else
		{
			if (mControl_CanDoHotbarInput) { inputFlow_HotbarShortcuts(); }
			// Windows are closed before the movement check so that closing one this frame does not
			// leave movement blocked.
			inputFlow_CheckButtons_Game_InGUI();// This is done before movement check, because it needs to remove the windows before can move.
			inputFlow_Update_GUIClicks();
			if (mControl_CanDoMovementAndCombat)
			{
				// Button actions run before updateMovement, so a roll triggered here uses the
				// previous frame's movement vector.
				inputFlow_CheckButtons_Game_NoGUIOpen();
				updateMovement();
				updateCombat();
			}
			else { mCombatPressed_WasActivatedFromALegitimateClick = false; mCombatPressed = false; mMovementVector.x = 0f; mMovementVector.y = 0f; mCombatVector.x = 0f; mCombatVector.y = 0f;}
		}
		
		cGUIManager.smartBox_UpdateWindows();
	}

	/// <summary>
	/// Joypad GUI navigation goes first; if it clicks something, touch and mouse are not checked
	/// and mAnyKeyPressed is cleared so that click is not also a key press.
	/// </summary>
	public void inputFlow_Update_GUIClicks(bool playerIsDead = false)
	{
		mClickInfo.mIsPlayerDead = playerIsDead;
		mJoypadWrapper.guiNav_Update();
		if (mJoypadWrapper.guiNav_CheckForClicks(mClickInfo)) { mAnyKeyPressed = false; return; }
		
		if (cGameSettings.INPUT_TOUCH_USETOUCHINSTEADOFMOUSE)
		{
			// The fishing touch flags are rebuilt from scratch every frame.
			mFishingTouchControl_Pressed = false;
			mFishingTouchControl_Pressed_WasFreshClick = false;
			
			
			for (int i = 0; i < mTouch.Length; i++)
			{
				if (mTouch[i].mIsActive && mTouch[i].isFreshPress) { inputFlow_Update_GUIClicks_Sub(mClickInfo.setAsTouch(mTouch[i])); }
				
				// A touch only counts as a fishing press while no GUI click has happened in this
				// frame, so once a slot hits a window, later slots stop counting.
				if (!mGUIClickedThisFrame)
				{
					if (mTouch[i].mIsActive && mLinkedPlayer != null && mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.isFishing())
					{
						mFishingTouchControl_Pressed = true;
						if (mTouch[i].isFreshPress) { mFishingTouchControl_Pressed_WasFreshClick = true; }
					}
				}
			}
		}
		else
		{
			// Mouse presses are passed to the GUI but not consumed, so updateCombat still sees
			// them, gated by mGUIClickedThisFrame.
			if (mButton_MouseButtonLeft.mIsFreshPress) { inputFlow_Update_GUIClicks_Sub(mClickInfo.setAsMouse_LeftClick(mMousePos_UnityScreenPixels)); }
			if (mButton_MouseButtonRight.mIsFreshPress) { inputFlow_Update_GUIClicks_Sub(mClickInfo.setAsMouse_RightClick(mMousePos_UnityScreenPixels)); }
		}
	}
	
	/// <summary>
	/// With critical windows open, an active message window, then the full map, get exclusive
	/// clicks; otherwise only windows of type 2 are checked. Without critical windows, windows are
	/// checked in container order until one blocks clicks for this player. Returns true only on a
	/// GUI hit, and only a hit sets mGUIClickedThisFrame.
	/// </summary>
	private bool inputFlow_Update_GUIClicks_Sub(cClickInfo clickInfoIn)
	{
		if (cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen)
		{
			if (cWindow_Message.mSpecificClassInstance != null && cWindow_Message.mSpecificClassInstance.mIsActive)
			{
				if (cWindow_Message.mSpecificClassInstance.button_CheckClicks(clickInfoIn)) { mGUIClickedThisFrame = true; return true; }
				return false;
			}
			if (cWindow_Fullmap.mSpecificClassInstance != null && cWindow_Fullmap.mSpecificClassInstance.mIsActive)
			{
				if (cWindow_Fullmap.mSpecificClassInstance.button_CheckClicks(clickInfoIn)) { mGUIClickedThisFrame = true; return true; }
				return false;
			}
			
			for (int i = 0; i < cGUIManager.mWindowContainer_Total; i++)
			{
				if (cGUIManager.mWindowContainer[i].mWindowType == 2)
				{
					if (cGUIManager.mWindowContainer[i].button_CheckClicks(clickInfoIn)) { mGUIClickedThisFrame = true; return true; }
				}
			}
		}
		else
		{
			for (int i = 0; i < cGUIManager.mWindowContainer_Total; i++)
			{
				if (cGUIManager.mWindowContainer[i].button_CheckClicks(clickInfoIn)) { mGUIClickedThisFrame = true; return true; }
				if (cGUIManager.mWindowContainer[i].mDontAllowButtonClicksPastThis && cGUIManager.mWindowContainer[i].mLinkedPlayer == mLinkedPlayer) { break; }
			}
			
			// With floating thumbsticks, a touch that hit no window claims the movement pad on the
			// left half of the screen or the combat pad on the right half, but only if that pad
			// has no touch yet.
			if (!cUtil.isNintendoSwitch() && clickInfoIn.mTouch != null && cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS && cGameSettings.INPUT_TOUCH_USETOUCHINSTEADOFMOUSE && cWindow_Thumbpads.mSpecificClassInstance != null)
			{
				if (clickInfoIn.mTouch.mPosition_UnityScreenPixels.x < cUtil.screen_GetHalfW())
				{
					if (cWindow_Thumbpads.mSpecificClassInstance.mThumbpad_Movement.mCurrentTouch == null)
					{
						cWindow_Thumbpads.mSpecificClassInstance.mThumbpad_Movement.setCurrentTouch(clickInfoIn.mTouch);
						cWindow_Thumbpads.mSpecificClassInstance.setOuterRingPositions();
					}
				}
				else
				{
					if (cWindow_Thumbpads.mSpecificClassInstance.mThumbpad_Combat.mCurrentTouch == null)
					{
						cWindow_Thumbpads.mSpecificClassInstance.mThumbpad_Combat.setCurrentTouch(clickInfoIn.mTouch);
						cWindow_Thumbpads.mSpecificClassInstance.setOuterRingPositions();
					}
				}
			}
			
		}
		return false;
	}
	
	
	/// <summary>
	/// On PC, typed characters are applied in order: backspace deletes, Enter or Return presses OK,
	/// and any other character is added, its key highlighted only if the module accepted it. The
	/// arrow keys and Delete are else-if, so only one of them acts per frame.
	/// </summary>
	public void inputFlow_General_StringInput()
	{
		cGUIModule_OnScreenKeyboard k = cWindow_Message.mSpecificClassInstance.mOnScreenKeyboardModule;
		if (k == null) { return; }
		
		if (cUtil.isPC())
		{
			string inputString = Input.inputString;
			for (int i = 0; i < inputString.Length; i++)
			{
				char c = inputString[i];
				if (c == '\b') { k.modify_Backspace(); k.setButtonAlphaFromKeypress(k.mButton_Backspace);}
				else
				{
					if (c == '\n' || c == '\r') { cWindow_Message.mSpecificClassInstance.button_OKClicked();}
					else { if (k.modify_AddString(c.ToString())) { k.setButtonAlphaFromKeypress(k.getKeyButtonFromChar(c)); } }
				}
			}
			if (Input.GetKeyDown (KeyCode.LeftArrow)) { k.modify_CursorPosition(-1); k.setButtonAlphaFromKeypress(k.mButton_ArrowL); }
			else if (Input.GetKeyDown (KeyCode.RightArrow)) { k.modify_CursorPosition(1); k.setButtonAlphaFromKeypress(k.mButton_ArrowR); }
			else if (Input.GetKeyDown (KeyCode.Delete)) { k.modify_Delete(); }
			
		}
		
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD || cUtil.isNintendoSwitch())
		{
			// Confirm presses OK unless the joypad selection is on the No button.
			if (buttonWrapper_OnScreenKeyboard_Confirm(true) && cWindow_Message.mSpecificClassInstance.mButton_No != mJoypadWrapper.mGUINav_CurrentButton) { cWindow_Message.mSpecificClassInstance.button_OKClicked(); }
			if (buttonWrapper_OnScreenKeyboard_Space(true)) { k.modify_AddString(" "); k.setButtonAlphaFromKeypress(k.mButton_Space);}
			if (buttonWrapper_OnScreenKeyboard_Case(true)) { k.toggleCase(); k.setButtonAlphaFromKeypress(k.mButton_Case);}
		}
	}
	
	/// <summary>
	/// While the full map is open and no message is showing, only the map's pan vector and the
	/// close-map button are handled, and the method returns. Otherwise the pan vector is zeroed and
	/// the inventory can be closed with Inventory or Escape.
	/// </summary>
	public void inputFlow_CheckButtons_Game_InGUI()
	{
		if (cWindow_Fullmap.mSpecificClassInstance != null && cWindow_Fullmap.mSpecificClassInstance.mIsActive && !cWindow_Message.mSpecificClassInstance.mIsActive)
		{
			mMovementVector_GUI.x = 0f; mMovementVector_GUI.y = 0f;
			if (mHasKeyboardAndMouse && mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)
			{
				if (cUtil.isPC() && cWindow_KeyboardRemap.mHasLoadedAUserSetting)
				{
					// Left wins over Right and Down over Up, so holding both Left and Right gives
					// -1.
					mMovementVector_GUI.x = (mButtonKB_Left.mIsHeldDown ? -1.0f : (mButtonKB_Right.mIsHeldDown ? 1.0f : 0.0f));
					mMovementVector_GUI.y = (mButtonKB_Down.mIsHeldDown ? -1.0f : (mButtonKB_Up.mIsHeldDown ? 1.0f : 0.0f));
				}
				else
				{
					mMovementVector_GUI.x = Input.GetAxis("Horizontal");
					mMovementVector_GUI.y = Input.GetAxis("Vertical");
				}
			}
			else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD)
			{
				mJoypadWrapper.getCombat_AddToVector(ref mMovementVector_GUI);
			}
			else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_TOUCH && !cUtil.isNintendoSwitch())
			{
				cWindow_Thumbpads.getMovement_AddToVector(ref mMovementVector_GUI);
			}
			// Touch and joypad inputs are added on top of each other, so the result is clamped to
			// [-1, 1] per axis.
			mMovementVector_GUI.x = Mathf.Clamp(mMovementVector_GUI.x, -1f, 1f);
			mMovementVector_GUI.y = Mathf.Clamp(mMovementVector_GUI.y, -1f, 1f);
			
			// The map key closes the map only when the map was opened with context 0 or 2.
			if (cWindow_Fullmap.mSpecificClassInstance.mContext_Requested == 0 || cWindow_Fullmap.mSpecificClassInstance.mContext_Requested == 2)
			{
				if (buttonWrapper_IsFreshPress_Map(true)) { cWindow_Fullmap.mSpecificClassInstance.setActive(false, true); }
			}
			return;
		}
		
		//Not in FullMap.
		mMovementVector_GUI = Vector2.zero;
		if (mHasKeyboardAndMouse && mLinkedPlayer.mPlayerWindow != null && mLinkedPlayer.mPlayerWindow.mWindow_Inventory_Player != null && mLinkedPlayer.mPlayerWindow.mWindow_Inventory_Player.mIsActive && buttonWrapper_IsFreshPress_InventoryClose_KeybOnly(true))
		{
			mButtonKB_Escape.flagDownFreshPressOrRelease();//Prevent escape from also closing the Options window.
			mButtonKB_Inventory.flagDownFreshPressOrRelease();
			mLinkedPlayer.mPlayerWindow.closeAll_PlayerMenuType_Windows();
			return;
		}
	}
	
	/// <summary>
	/// Checks run in priority order and each action returns, so at most one action fires per frame.
	/// For example, when QuickSave and Map are pressed together, only the save happens.
	/// </summary>
	public void inputFlow_CheckButtons_Game_NoGUIOpen()
	{
		if (mControl_CanQuickSave && buttonWrapper_IsFreshPress_QuickSave(true)) { cGameSaveManager.autoSave_Request(); return; }
		if (mControl_CanOpenOptions && buttonWrapper_IsFreshPress_PauseMenu(true))
		{
			cWindow_Options.mSpecificClassInstance.setActive_OverrideLinkedPlayer_ONLY_FOR_SHARED_WINDOWS(true, mLinkedPlayer);
			
			return; }
			
		if (buttonWrapper_IsFreshPress_Map(true)) { cWindow_Fullmap.mSpecificClassInstance.setActive_Context_Normal(mLinkedPlayer, null, true); return; }
		
		if (buttonWrapper_IsFreshRelease_RollJump_SpecialTiming(true))
		{
			// Jump is preferred when the rules allow it; otherwise a roll is requested in the
			// current movement direction.
			if (mLinkedPlayer.mCurrentlyControllingEntity) { if (cGameSettings.RULE_ENTITY_CANJUMP) { mLinkedPlayer.mCurrentlyControllingEntity.jump_RequestJump(); } else if (cGameSettings.RULE_ENTITY_CANROLL) { mLinkedPlayer.mCurrentlyControllingEntity.roll_Player_RequestRoll(mMovementVector); }}
			return;
		}
		
		cInteractionManager iManager = mLinkedPlayer.getInteractionManager();
	
		if (buttonWrapper_IsFreshPress_Interact(true))
		{
			// While mounted, Interact means leaving the mount, which only happens if
			// interaction_CanProcessInteraction allows it.
			if(mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.isInMount()) { if (interaction_CanProcessInteraction()) {cGameChanger.mount_RequestExit(mLinkedPlayer.mCurrentlyControllingEntity);} }
			else if (iManager != null) { iManager.interaction_RequestProcess(false); }
			return;
		}
		// The alternative and toggle buttons only work while the interaction manager is active.
		if (iManager != null && iManager.isActive())
		{
			if (buttonWrapper_IsFreshPress_Interact_Alternative(true))
			{
				if (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.isInMount()) { if (interaction_CanProcessInteraction()) { cGameChanger.mount_RequestExit(mLinkedPlayer.mCurrentlyControllingEntity); }}
				else { iManager.interaction_RequestProcess(true); }
				return;
			}
			else if (buttonWrapper_IsFreshPress_InteractionToggle(true))
			{
				if (!(mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.isInMount())) { if (iManager != null) { iManager.requestToggle(); } }
				return;
			}
		}
		if (buttonWrapper_IsFreshPress_ToggleCharacter(true))
		{
			cGameChanger.companion_ToggleControlling(mLinkedPlayer, false, true);
			return;
		}
		
		if (buttonWrapper_IsFreshPress_Inventory(true))
		{
			// Opens the player menu when the player has one, otherwise the equipment window.
			if (mLinkedPlayer.mPlayerWindow.mWindow_PlayerMenu != null) { mLinkedPlayer.mPlayerWindow.requestWindow_PlayerMenu(); } else { mLinkedPlayer.mPlayerWindow.requestWindow_Equipment(); }
			return;
		}
	}
	
	
	/// <summary>
	/// Does nothing while anything other than the dialogue itself pauses the game. Input advances
	/// the dialogue only when no choice is open or the window is in state 3.
	/// </summary>
	public void inputFlow_Dialogue()
	{
		if (cGameTimer.isPaused_Except(cGameTimer.PAUSECONDITION_GUI_DIALOGUEOPEN)) { return; }
		
		bool isEditor = cUtil.isEditor();
		
		if (!cDialogueManager.mChoice_IsActive || cWindow_Dialogue.mSpecificClassInstance.mCurrentState == 3)
		{
			// The first fresh touch advances the dialogue, clears that touch's fresh flag and
			// returns, so a single tap advances only once.
			if (mTouch != null) { for (int i = 0; i < mTouch.Length; i++) { if (mTouch[i] != null && mTouch[i].isFreshPress) { cWindow_Dialogue.mSpecificClassInstance.input_ProcessClick(); mTouch[i].isFreshPress = false; return; }}}
			
			// The || short-circuits, so only the first matching button is consumed; other buttons
			// pressed in the same frame stay fresh.
			if (mButton_MouseButtonLeft.isFreshPress(true) || mButton_MouseButtonRight.isFreshPress(true) || buttonWrapper_IsFreshPress_Cancel(true) || buttonWrapper_IsFreshPress_Interact(true) || buttonWrapper_IsFreshPress_InteractionToggle(true) || buttonWrapper_IsFreshPress_Interact_Alternative(true) || buttonWrapper_IsFreshPress_Inventory(true) || buttonWrapper_IsFreshPress_PauseMenu(true) || buttonWrapper_IsFreshRelease_RollJump_SpecialTiming(true)){ cWindow_Dialogue.mSpecificClassInstance.input_ProcessClick(); }
		}
	}
	
	public void inputFlow_HotbarShortcuts()
	{
		cEntity e = mLinkedPlayer.mCurrentlyControllingEntity;
		if (e == null) { return; }//Extra case.
		
		// Number keys 0 to 9 trigger hotbar slots 0 to 9, and each one is consumed.
		if (mHasKeyboardAndMouse)
		{
			if (mButton_Hotbar_0.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 0);}
			if (mButton_Hotbar_1.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 1);}
			if (mButton_Hotbar_2.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 2);}
			if (mButton_Hotbar_3.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 3);}
			if (mButton_Hotbar_4.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 4);}
			if (mButton_Hotbar_5.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 5);}
			if (mButton_Hotbar_6.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 6);}
			if (mButton_Hotbar_7.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 7);}
			if (mButton_Hotbar_8.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 8);}
			if (mButton_Hotbar_9.isFreshPress(true)) { cGameChanger.hotbar_RequestProcess(e, 9);}
		}
		
		if (mJoypadWrapper.mIsUsingJoypad)
		{
			// While L2 or R2 is held, the D-pad up, right, down and left map to slots 0 to 3 and
			// triangle, circle, cross and square to slots 4 to 7. Each press is consumed before
			// hotbar_HandleClicked is called.
			if (mJoypadWrapper.mHotbar_IsHoldingBindButton_L2 || mJoypadWrapper.mHotbar_IsHoldingBindButton_R2)
			{
				if (mJoypadWrapper.mJoypadDevice.mButton_DPad_U.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_DPad_U.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(0, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_DPad_R.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_DPad_R.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(1, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_DPad_D.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_DPad_D.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(2, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_DPad_L.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_DPad_L.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(3, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_Triangle.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_Triangle.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(4, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_Circle.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_Circle.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(5, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_Cross.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_Cross.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(6, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
				if (mJoypadWrapper.mJoypadDevice.mButton_Square.mIsFreshPress) { mJoypadWrapper.mJoypadDevice.mButton_Square.flagDownFreshPressOrRelease(); mJoypadWrapper.hotbar_HandleClicked(7, mJoypadWrapper.mHotbar_IsHoldingBindButton_L2, mJoypadWrapper.mHotbar_IsHoldingBindButton_R2);}
			}
		}
	}
	
	/// <summary>
	/// The current joypad navigation selection wins. Given a click info, it wins only when that
	/// click came from the joypad; without one, whenever the joypad is in use. Otherwise this
	/// player's windows are hit-tested, skipping exludeWindowsIn, with the same critical-window and
	/// blocking rules as GUI clicks; surplusMult is passed to each button test.
	/// </summary>
	public bool hovering_GUI_GetIsOverWindow(cClickInfo sourceClickInfo, Vector2 screenPositionIn, ref cWindow windowRef, ref cGUIButton buttonRef, cWindow[] exludeWindowsIn = null, float surplusMult = 1.09f)
	{
		if (sourceClickInfo != null)
		{
			if (sourceClickInfo.mJoypad != null && mJoypadWrapper.mIsUsingJoypad && mJoypadWrapper.mGUINav_CurrentButton != null)
			{
				windowRef = mJoypadWrapper.mGUINav_CurrentWindow; buttonRef = mJoypadWrapper.mGUINav_CurrentButton; return true;
			}
		}
		else
		{
			if (mJoypadWrapper.mIsUsingJoypad && mJoypadWrapper.mGUINav_CurrentButton != null)
			{
				windowRef = mJoypadWrapper.mGUINav_CurrentWindow; buttonRef = mJoypadWrapper.mGUINav_CurrentButton; return true;
			}
		}
		
		if (cGUIManager.mWindowContainer_AreAnyCriticalWindowsOpen)
		{
			for (int i = 0; i < cGUIManager.mWindowContainer_Total; i++)
			{
				if (cGUIManager.mWindowContainer[i].mLinkedPlayer == mLinkedPlayer && cGUIManager.mWindowContainer[i].mWindowType == 2 && !cGUIManager.mWindowContainer[i].isInArray(exludeWindowsIn))
				{
					if (cGUIManager.mWindowContainer[i].button_GetIsOver(screenPositionIn, ref windowRef, ref buttonRef, surplusMult)) { return true; }
				}
			}
		}
		else
		{
			for (int i = 0; i < cGUIManager.mWindowContainer_Total; i++)
			{
				if (cGUIManager.mWindowContainer[i].mLinkedPlayer == mLinkedPlayer && !cGUIManager.mWindowContainer[i].isInArray(exludeWindowsIn))
				{
					if (cGUIManager.mWindowContainer[i].button_GetIsOver(screenPositionIn, ref windowRef, ref buttonRef, surplusMult)) { return true; }
					if (cGUIManager.mWindowContainer[i].mDontAllowButtonClicksPastThis && cGUIManager.mWindowContainer[i].mLinkedPlayer == mLinkedPlayer) { break; }
				}
			}
		}
		
		return false;
	}
	
	public void updateMovement()
	{
		// Rebuilt from zero every call, so whichever method was used last fully decides the
		// result.
		mMovementVector.x = 0f; mMovementVector.y = 0f;
		if (mHasKeyboardAndMouse && mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)
		{
			if (cUtil.isPC() && cWindow_KeyboardRemap.mHasLoadedAUserSetting)
			{
				// Remapped keys give a digital -1, 0 or 1; without a loaded user setting, Unity's
				// Horizontal and Vertical axes are used instead.
				mMovementVector.x = (mButtonKB_Left.mIsHeldDown ? -1.0f : (mButtonKB_Right.mIsHeldDown ? 1.0f : 0.0f));
				mMovementVector.y = (mButtonKB_Down.mIsHeldDown ? -1.0f : (mButtonKB_Up.mIsHeldDown ? 1.0f : 0.0f));
			}
			else
			{
				mMovementVector.x = Input.GetAxis("Horizontal");
				mMovementVector.y = Input.GetAxis("Vertical");
			}
		}
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD)
		{
			mJoypadWrapper.getMovement_AddToVector(ref mMovementVector);
		}
		else if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_TOUCH && !cUtil.isNintendoSwitch())
		{
			cWindow_Thumbpads.getMovement_AddToVector(ref mMovementVector);
		}
		mMovementVector.x = Mathf.Clamp(mMovementVector.x, -1f, 1f);
		mMovementVector.y = Mathf.Clamp(mMovementVector.y, -1f, 1f);
	}
	
	public void updateCombat()
	{
		// A right click that did not hit the GUI uses hotbar slot 9 and is consumed.
		if (!mGUIClickedThisFrame && mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB && mButton_MouseButtonRight.isFreshPress(true))
		{
			cGameChanger.hotbar_RequestProcess(mLinkedPlayer.mCurrentlyControllingEntity, 9);
		}
		
		mCombatVector.x = 0f; mCombatVector.y = 0f;
		mCombatVector_Preview.x = 0f;mCombatVector_Preview.y = 0f;
		
		// The mouse aim preview follows the cursor all the time, but an attack latches only on a
		// left press outside the GUI and unlatches when the button is released.
		if (mHasKeyboardAndMouse && mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB)
		{
			mCombatVector_Preview = mMousePos_UnityCameraUnits_FromCurrentControllingEntity;
			if (!mCombatPressed_WasActivatedFromALegitimateClick)
			{
				if (!mGUIClickedThisFrame && mButton_MouseButtonLeft.mIsFreshPress) { mCombatPressed_WasActivatedFromALegitimateClick = true; }
			}
			else
			{
				if (!mButton_MouseButtonLeft.mIsHeldDown) { mCombatPressed_WasActivatedFromALegitimateClick = false; }
			}
		}
		else { mCombatPressed_WasActivatedFromALegitimateClick = false; }

		// Joypad and touch add their own vectors after this, each only when it is the last-used
		// method.
		if (mCombatPressed_WasActivatedFromALegitimateClick && mButton_MouseButtonLeft.mIsHeldDown) { mCombatVector += mMousePos_UnityCameraUnits_FromCurrentControllingEntity; }
		
		if (mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_JOYPAD) { mJoypadWrapper.getCombat_AddToVector(ref mCombatVector);}
		
		if (!cUtil.isNintendoSwitch() && mMostRecentlyUsedInputMethod == MOSTRECENTLYUSEDINPUTMETHOD_TOUCH) { cWindow_Thumbpads.getCombat_AddToVector(ref mCombatVector);}
		
		if (mMostRecentlyUsedInputMethod != MOSTRECENTLYUSEDINPUTMETHOD_MOUSEKB) { mCombatVector_Preview = mCombatVector; }

		// The threshold applies to the raw vector. A mouse direction always has length 1, so it
		// passes; a stick at (0.5, 0.4) has length 0.64 and does not, while (0.6, 0.4) has length
		// about 0.72, passes, and normalises to about (0.83, 0.55).
		mCombatPressed = (mCombatVector.magnitude > 0.65f);
		if (mLinkedPlayer.mCurrentlyControllingEntity != null && mLinkedPlayer.mCurrentlyControllingEntity.isInMount()) { mCombatPressed = false; }
		
		if (!mCombatPressed) { return; }
		
		// The inversion is applied before normalising, and only on frames where combat is pressed.
		if (cGameSettings.COMBAT_INVERTAIM) { mCombatVector *= -1.0f; }
		mCombatVector.Normalize();
	}
}
