/*
 * Shows a grid of floor buttons, one per child across the mButtonContainers transforms, each
 * labelled with floor (index + 1) × 5. A click hands that floor to
 * cRogueManager.portal_ProcessChoose and closes the window. fullyInit builds the buttons container
 * by container, and each activation's sync enables the reachable floors. The joypad mapping treats
 * each container as a row.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class cWindow_RogueFloorChooser : cWindow {

	public static cWindow_RogueFloorChooser mSpecificClassInstance;
	/// <summary>
	/// Ends up as the last container's child count, so the grid indexing assumes every container
	/// has the same number of children.
	/// </summary>
	private int mTotalButtonsInW = 1;
	public Transform[] mButtonContainers;
	public cGUIButton[] mButton;
	public cGUIButton mButtonClose;
	public Transform mT_ButtonClose;
	public int mHighestButtonIndexFound;

	void Awake() {
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
		// Lets the window take clicks even while the player is dead.
		mCanBeClickedWhenPlayerIsDead = true;
	}

	void Start() {
		gameObject.SetActive(false);
	}


	public override void fullyInit() {
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;

		mPositionAnchorX = 0.5f;
		mPositionAnchorY = 0.50f;
		windowPosition_Set();

		backdrop_Create(transform.Find("backdrop"), null);
		mButtonClose = button_CreateFromUIImageTransform(mT_ButtonClose, null, -1, 
			4);

		int totalButtons = 0;
		for (int i = 0; i < mButtonContainers.Length; i++) {
			totalButtons += mButtonContainers[i].childCount;
			mTotalButtonsInW = mButtonContainers[i].childCount;
		}
		mButton = new cGUIButton[totalButtons];
		int index = 0;
		for (int k = 0; k < mButtonContainers.Length; k++) {
			for (int i = 0; i < mButtonContainers[k].childCount; i++) {
				mButton[index] = button_CreateFromUIImageTransform(mButtonContainers[k].GetChild(i), null, 0, 1);
				index++;
			}
		}


		buttons_RecalcAllPixelSizes();
		joypad_SetupMapping();
	}

	void OnDestroy() {
		if (mSpecificClassInstance == this) {
			mSpecificClassInstance = null;
		}
	}


	/// <summary>
	/// Button 0 gives floor 5 and button 3 gives floor 20.
	/// </summary>
	public int getFloorIndexFromButtonIndex(int indexIn) {
		return (indexIn + 1) * 5;
	}

	/// <summary>
	/// Every floor counts as available while CHEAT_IMMORTAL is on.
	/// </summary>
	public bool getFloorButtonAvailable(int buttonIn) {
		if (cGameSettings.CHEAT_IMMORTAL == true) { return true; }

		return (getFloorIndexFromButtonIndex(buttonIn) <= cRogueManager.mHighestFloorFound);
	}

	/// <summary>
	/// Row-major lookup: with 4 buttons per row, (1, 2) gives index 9.
	/// </summary>
	public cGUIButton getButton(int x, int y) {
		return mButton[(y * mTotalButtonsInW) + x];
	}


	public override void onActivated() {
		sync(true);
		windowPosition_SetAutoMove_FromOffscreenToOnScreen();
		mCanvasGroupFader.requestFade();
	}

	public override void onDeactivated() {
	}

	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(
		bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false) {
		return mButton[mHighestButtonIndexFound];
	}



	/// <summary>
	/// Left and right wrap within a row; up from the top row and down from the bottom row go to
	/// Close. Close's mapping reads column 1 of the last row, so that row needs at least two
	/// buttons.
	/// </summary>
	void joypad_SetupMapping() {
		joypad_CreateExtension(0);

		int numYButtons = mButtonContainers.Length;
		for (int i = 0; i < mButton.Length; i++) {
			int x = i % mTotalButtonsInW;
			int y = i / mTotalButtonsInW;
			cGUIButton thisButton = mButton[i];
			thisButton.joypad_CreateExtension(0.8f, 0.6f);

			thisButton.mExtension_Joypad.setL( x == 0 ? getButton(mTotalButtonsInW-1, y) : getButton(x-1, y) );
			thisButton.mExtension_Joypad.setR( x == (mTotalButtonsInW-1) ? getButton(0, y) : getButton(x+1, y) );

			thisButton.mExtension_Joypad.setU( y == 0 ? mButtonClose : getButton(x, y-1) );
			thisButton.mExtension_Joypad.setD( y == (numYButtons-1) ? mButtonClose : getButton(x, y+1) );
		}

		mButtonClose.joypad_CreateExtension(0.8f, 0.6f).setR( getButton(1, numYButtons-1) ).setU( getButton(0, numYButtons-1) ).setD( getButton(0, 0) );
		
	}





	/// <summary>
	/// Button 0 is always enabled. The loop ascends, so mHighestButtonIndexFound ends at the
	/// highest enabled button, which becomes the joypad's default.
	/// </summary>
	public void sync(bool fromActivated) {
		if (mIsActive == false) { return; }

		if ((mLinkedPlayer != null) && (mLinkedPlayer.mPlayerWindow != null) && (mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)) {
			mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}


		fullyInit();

		mHighestButtonIndexFound = 0;
		for (int i = 0; i < mButton.Length; i++) {
			mButton[i].setText(""+getFloorIndexFromButtonIndex(i));
			bool isAvail = getFloorButtonAvailable(i) || (i == 0);
			mButton[i].setClickEnabled(
				isAvail, 
				(isAvail == true) ? cColor.mUnityColor_GUI_White : cColor.mColor_ButtonGreyedOut, false);

			if (isAvail == true) {
				mHighestButtonIndexFound = i;
			}
		}
	}


	/// <summary>
	/// L1 and R1 presses are returned as unhandled rather than consumed.
	/// </summary>
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn) {
		if (clickInfoIn.mJoypad_L1 == true) { return false; }
		if (clickInfoIn.mJoypad_R1 == true) { return false; }

		if (bIn == mButtonClose) {
			setActive(false, true);
			sfx_PlayGenericBack();
			return true;
		} else {
			for (int i = 0; i < mButton.Length; i++) {
				if (bIn == mButton[i]) {
					cRogueManager.portal_ProcessChoose(getFloorIndexFromButtonIndex(i));
					setActive(false, true);
					return true;
				}
			}

		}

		return false;
	}

	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn) {
	}

	public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn) {
	}



}
