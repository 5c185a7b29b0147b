/*
 * Shows the controlling entity's pending rewards one page at a time and sends the option the
 * player picks to cGameChanger.reward_RequestProcessChoose when Submit is clicked.
 * setActive_OnlyIfHasRewards opens the window only if the pending total is positive. After that,
 * sync rebuilds the page count, the current reward and every option from the player data on
 * activation, on a page change and on a new selection. mRewardOptionCurrentlySelected is the state
 * that clicks and sync share, with -1 meaning no choice yet. While the window is open, the game
 * timer's reward-window pause condition stays set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class cWindow_Rewards : cWindow {

	/// <summary>
	/// Set in Awake and cleared in OnDestroy only while it still points at this object, so a newer
	/// instance is never wiped.
	/// </summary>
	public static cWindow_Rewards mSpecificClassInstance;

	//references
	private TextMeshProUGUI mText_Title;
	private TextMeshProUGUI mText_RewardDescription;

	private cGUIButton mButton_Submit;
	private cGUIButton mButton_Close;

	private GameObject mPageSystem_MainGameObject;
	public Image mKeySprite_PageL;
	public Image mKeySprite_PageR;
	/// <summary>
	/// Has one entry per child of "choiceContainer", built in fullyInit. sync pairs reward action i
	/// with entry i.
	/// </summary>
	private cWindow_Rewards_Option[] mRewardOptionArray;

	public cReward mCurrentlySyncedReward;
	public cGUIModule_CanvasGroupFader mCanvasFaderOnPageTurn;




	void Awake() {
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 2;
	}

	/// <summary>
	/// Hides the object at startup. Awake has already registered the instance, so other code can
	/// still reach the window and open it with setActive.
	/// </summary>
	void Start() {
		gameObject.SetActive(false);
	}


	/// <summary>
	/// The mHasFullyInit guard makes repeated calls from sync do nothing after the first one. The
	/// title and description lookups tolerate missing children, but "pageSystem", "choiceContainer"
	/// and each option's named children must exist in the hierarchy.
	/// </summary>
	public override void fullyInit() {
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;

		mPositionAnchorX = 0.5f;
		mPositionAnchorY = 0.40f;
		windowPosition_Set();

		backdrop_Create(transform.Find("backdrop"), null);
		mButton_Close = button_CreateFromUIImageTransform(transform.Find("buttonClose"), null, -1, 4);
		mButton_Submit = button_CreateFromUIImageTransform(transform.Find("buttonSubmit"), null, -1, 3);

		//references
		Transform t = transform.Find("imgNamebar/text");
		if (t) { mText_Title = t.GetComponent<TextMeshProUGUI>(); }

		t = transform.Find("textRewardDescription");
		if (t) { mText_RewardDescription = t.GetComponent<TextMeshProUGUI>(); }


		mPageSystem_MainGameObject = transform.Find("pageSystem").gameObject;
		// The page system must be set up here, because joypad_SetupMapping at the end reads its
		// prev and next buttons.
		mPageSystem.initFromWindowFullyInit(this, mCanvasFaderOnPageTurn, mPageSystem_MainGameObject.transform, null);
		mPageSystem.setKeySprites(mKeySprite_PageL, mKeySprite_PageR);

		Transform tChoiceContainer = transform.Find("choiceContainer");
		mRewardOptionArray = new cWindow_Rewards_Option[tChoiceContainer.childCount];
		for (int i = 0; i < mRewardOptionArray.Length; i++) {

			mRewardOptionArray[i] = new cWindow_Rewards_Option(i);

			Transform tOption = tChoiceContainer.GetChild(i);
			Transform tOption_TopLevel = tOption;
			mRewardOptionArray[i].mGameObjectMain = tOption_TopLevel.gameObject;

			mRewardOptionArray[i].mText_Normal = tOption.Find("text_Normal").GetComponent<TextMeshProUGUI>();
			mRewardOptionArray[i].mText_TalkingAboutItem = tOption.Find("text_TalkingAboutItem").GetComponent<TextMeshProUGUI>();
			mRewardOptionArray[i].mInvSlot = button_CreateFromUIImageTransform_AsInvSlot(tOption.Find("buttonItemSlot"), null, 1);

			mRewardOptionArray[i].mButtonSelect = button_CreateFromUIImageTransform(tOption.Find("buttonConfirm"), null, 0, 1);
			mRewardOptionArray[i].mButtonBackdrop = button_CreateFromUIImageTransform(tOption.Find("bkg"), null, -1, 1);

		}

		// This is only an initial title; sync replaces it with the localised title on first open.
		setTitle("Rewards");
		buttons_RecalcAllPixelSizes();
		// Runs last because it links the option, page, Submit and Close buttons created above.
		joypad_SetupMapping();
	}

	void OnDestroy() {
		if (mSpecificClassInstance == this) {
			mSpecificClassInstance = null;
		}
	}



	/// <summary>
	/// Returns null for any out-of-range index, including -1 for "nothing chosen". Submit then
	/// passes null to reward_RequestProcessChoose.
	/// </summary>
	private cWindow_Rewards_Option getOptionSafe(int indexIn) {
		if (indexIn < 0 || indexIn >= mRewardOptionArray.Length) {
			return null;
		}
		return mRewardOptionArray[indexIn];
	}






	/// <summary>
	/// Created by a field initializer, so it exists before fullyInit calls initFromWindowFullyInit
	/// on it.
	/// </summary>
	private cGUIPageSystem mPageSystem = new cGUIPageSystem();
	private int mRewardOptionCurrentlySelected = -1;


	/// <summary>
	/// Does nothing if the player, controlling entity or player data is null. With zero or fewer
	/// pending rewards, the window stays closed and an error message appears only when
	/// showMessageIsNot is true. Otherwise it activates and syncs as a first open with a fresh
	/// reward.
	/// </summary>
	public void setActive_OnlyIfHasRewards(cPlayer p, bool showMessageIsNot) {
		mLinkedPlayer = p;
		if ((mLinkedPlayer != null) && (mLinkedPlayer.mCurrentlyControllingEntity != null) && (mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData != null)) {
			if (mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData.mRewardsPending_Total <= 0) {
				if (showMessageIsNot == true) {
					cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, 
						cLanguage.REWARD_YOUDONTHAVEANYREWARDS
						, null);
				}
				return;
			}
			setActive(true, true);
			sync(true, true);
			return;
		}
	}

	public void setTitle(string s) {
		if (mText_Title) {
			mText_Title.text = s;
		}
	}




	/// <summary>
	/// Sets the pause condition on open; onDeactivated clears the same condition.
	/// </summary>
	public override void onActivated() {
		cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_REWARDS_WINDOW, true);
		windowPosition_SetAutoMove_FromOffscreenToOnScreen();
	}

	/// <summary>
	/// Also drops the synced reward and tells the linked player's window that this window has
	/// closed.
	/// </summary>
	public override void onDeactivated() {
		cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_REWARDS_WINDOW, false);
		mCurrentlySyncedReward = null;
		if (mLinkedPlayer != null) {
			if (mLinkedPlayer.mPlayerWindow != null) {
				mLinkedPlayer.mPlayerWindow.closeNotify(this);
			}
		}
	}

	/// <summary>
	/// Reads entry 0 directly, so the option array must be non-empty. Falls back to Close when the
	/// first option's select button is inactive, for example while a reward has no choices shown.
	/// </summary>
	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false) {
		if ((mRewardOptionArray != null) && (mRewardOptionArray[0] != null) && (mRewardOptionArray[0].mButtonSelect.isActive() == true)) {
			return mRewardOptionArray[0].mButtonSelect;
		}
		return mButton_Close;
	}


	/// <summary>
	/// Every option's up goes to Close. For the first half of the options, down goes to page-prev;
	/// for the rest, down goes to page-next; Submit and Close follow in each case. Left and right
	/// wrap around: option 0's left list holds every other option from last down to 1. With 3
	/// options, 3/2 = 1, so only option 0 points down at page-prev, and option 0's left list is [2,
	/// 1].
	/// </summary>
	private void joypad_SetupMapping() {
		joypad_CreateExtension(0);

		for (int a = 0; a < mRewardOptionArray.Length; a++) {
			mRewardOptionArray[a].mButtonSelect.joypad_CreateExtension(0.8f, 0.6f).setU(mButton_Close);
			if (a < (mRewardOptionArray.Length / 2)) {
				mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.setD(mPageSystem.mButton_PagePrev, mButton_Submit, mButton_Close);
			} else {
				mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.setD(mPageSystem.mButton_PageNext, mButton_Submit, mButton_Close);
			}
			if (a == 0) {
				mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.setL_ArraySize(mRewardOptionArray.Length - 1);
				int z = 0;
				for (int b = mRewardOptionArray.Length - 1; b > 0; b--) {
					mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.mButtonL[z] = mRewardOptionArray[b].mButtonSelect;
					z++;
				}
			} else {
				mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.setL(mRewardOptionArray[a - 1].mButtonSelect);
			}
			if ((a + 1) >= mRewardOptionArray.Length) {
				mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.setR(mRewardOptionArray[0].mButtonSelect);
			} else {
				mRewardOptionArray[a].mButtonSelect.mExtension_Joypad.setR(mRewardOptionArray[a + 1].mButtonSelect, mRewardOptionArray[0].mButtonSelect);
			}
		}

		// These mappings name options 0, 1 and 2 directly, so "choiceContainer" needs at least
		// three children.
		mPageSystem.mButton_PagePrev.joypad_CreateExtension(0.8f, 0.6f)
			.setU(mRewardOptionArray[0].mButtonSelect, mRewardOptionArray[1].mButtonSelect)
			.setD(mButton_Submit, mButton_Close)
			.setL(mPageSystem.mButton_PageNext)
			.setR(mPageSystem.mButton_PageNext);
			

		mPageSystem.mButton_PageNext.joypad_CreateExtension(0.8f, 0.6f)
			.setU(mRewardOptionArray[2].mButtonSelect, mRewardOptionArray[1].mButtonSelect, mRewardOptionArray[0].mButtonSelect)
			.setD(mButton_Submit, mButton_Close)
			.setL(mPageSystem.mButton_PagePrev)
			.setR(mPageSystem.mButton_PagePrev);

		mButton_Submit.joypad_CreateExtension(0.8f, 0.6f)
			.setU(mPageSystem.mButton_PageNext, mRewardOptionArray[1].mButtonSelect, mRewardOptionArray[0].mButtonSelect)
			.setD(mButton_Close);

		mButton_Close.joypad_CreateExtension(0.8f, 0.6f)
			.setU(mButton_Submit, mRewardOptionArray[1].mButtonSelect, mRewardOptionArray[0].mButtonSelect)
			.setD(mRewardOptionArray[1].mButtonSelect, mRewardOptionArray[0].mButtonSelect);
	}




	/// <summary>
	/// Returns early while inactive or without a linked player, and closes the window when nothing
	/// is pending or the reward lookup returns null. Pages map to rewards counted from the end of
	/// the pending list. With 3 pending, page 0 gives index 2 and page 2 gives index 0, so the
	/// first page shows the last pending reward.
	/// </summary>
	public void sync(bool isFirstTimeSinceOpening, bool isFreshlySelectedReward) {
		if (mIsActive == false) { return; }
		if (mLinkedPlayer == null) { return; }

		if ((mLinkedPlayer != null) && (mLinkedPlayer.mPlayerWindow != null) && (mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)) {
			mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}

		fullyInit();

		cPlayerData playerDataRef = mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData;
		if (playerDataRef.mRewardsPending_Total == 0) {
			setActive(false, true);
			return;
		}

		if (isFirstTimeSinceOpening == true) {
			setTitle(cLanguage.REWARD_WINDOW_TITLE);
		}

		//pagesystem
		mPageSystem.setMaxPages(playerDataRef.mRewardsPending_Total);
		mPageSystem.setText(cLanguage.REWARD + ":", true);
		if (isFirstTimeSinceOpening == true) {
			mPageSystem.setCurrentPage(0, false);
		}
		// Page controls are hidden when there is only one page.
		mPageSystem_MainGameObject.SetActive(mPageSystem.getMaxPage() > 1);

		//get current reward
		int index = playerDataRef.mRewardsPending_Total - 1 - mPageSystem.getCurrentPage();
		mCurrentlySyncedReward = playerDataRef.getRewardsPendingSafe(index);
		if (mCurrentlySyncedReward == null) {
			setActive(false, true);
			return;
		}

		// The selection resets only when a reward has just become current, on first open or a page
		// change. Option clicks pass false, so the index chosen there survives this sync. A reward
		// with at most one action gets option 0 preselected.
		if ((isFirstTimeSinceOpening == true) || (isFreshlySelectedReward == true)) {
			if (mCurrentlySyncedReward.mRewardActionArray.Length <= 1) {
				//only 1 reward choice so automatically select it
				mRewardOptionCurrentlySelected = 0;
			} else {
				mRewardOptionCurrentlySelected = -1;
			}
		}
		

		// Submit stays click-enabled either way; without a selection it only gets the greyed
		// colour and a true third argument.
		if (mRewardOptionCurrentlySelected >= 0) {
			mButton_Submit.setClickEnabled(true, Color.white, false);
		} else {
			mButton_Submit.setClickEnabled(true, cColor.mColor_ButtonGreyedOut_SolidAlpha, true);
		}

		//text
		if (mText_RewardDescription) {
			mText_RewardDescription.text = mCurrentlySyncedReward.getName();
		}

		//options
		sync_SetRewardChoicesTotal(mCurrentlySyncedReward.mRewardActionArray.Length);

		for (int i = 0; i < mCurrentlySyncedReward.mRewardActionArray.Length; i++) {
			sync_Option(mCurrentlySyncedReward.mRewardActionArray[i], mRewardOptionArray[i],
				(mRewardOptionCurrentlySelected == i) );
		}

	}

	/// <summary>
	/// Centres the first totalIn options on x = 0 and hides the rest, changing only x. Spacing is
	/// 1.05 × option 0's backdrop width × its x scale. With a spacing of 100 and 3 options, startX
	/// is -100, giving -100, 0 and 100; a single option sits at 0.
	/// </summary>
	public void sync_SetRewardChoicesTotal(int totalIn) {
		//dynamically set the x positions based on if there are 1-3
		float distancePerOption = (1.05f * mRewardOptionArray[0].mButtonBackdrop.mImage.rectTransform.sizeDelta.x * mRewardOptionArray[0].mButtonBackdrop.mImage.rectTransform.localScale.x);

		float startX = (0 - ((totalIn - 1) * distancePerOption * 0.5f));

		for (int i = 0; i < mRewardOptionArray.Length; i++) {
			if (i < totalIn) {
				mRewardOptionArray[i].setActive(true);
				mRewardOptionArray[i].mGameObjectMain.transform.localPosition = 
					new Vector2(startX + (i * distancePerOption),
						mRewardOptionArray[i].mGameObjectMain.transform.localPosition.y);
			} else {
				mRewardOptionArray[i].setActive(false);
			}
		}
	}

	/// <summary>
	/// The selected option has a white backdrop and a greyed select button; unselected options have
	/// the reverse. For actions whose mActionIndex is 558, mCustomInt1 goes to DBItem.getSafe and
	/// mCustomInt2 is the quantity given to the slot and the name. Every other action shows its
	/// text from cLanguage.action_GetDescription.
	/// </summary>
	public void sync_Option(cAction a, cWindow_Rewards_Option w, bool isCurrentlySelected) {
		w.mButtonBackdrop.mImage.color = (isCurrentlySelected == true) ? Color.white : cColor.mColor_ButtonGreyedOut;
		w.mButtonSelect.mImage.color = (isCurrentlySelected == true) ? cColor.mColor_ButtonGreyedOut_SolidAlpha : Color.white;

		if (a.mActionIndex == 558) {
			cItemData itemRef = DBItem.getSafe(a.mCustomInt1);
			if (itemRef != null) {
				w.mInvSlot.setActive(true);
				w.mInvSlot.setFromItemData_Crafting(itemRef, a.mCustomInt2, false, true);
				w.mText_Normal.enabled = false;
				w.mText_TalkingAboutItem.enabled = true;
				w.mText_TalkingAboutItem.text = itemRef.getName_WithQuantity(a.mCustomInt2);
			} else {
				w.mInvSlot.setActive(false);
				w.mText_Normal.enabled = false;
				w.mText_TalkingAboutItem.enabled = true;
				w.mText_TalkingAboutItem.text = cLanguage.ERROR;
			}
		} else {
			w.mInvSlot.setActive(false);
			w.mText_Normal.enabled = true;
			w.mText_TalkingAboutItem.enabled = false;
			w.mText_Normal.text = cLanguage.action_GetDescription(a, true);
		}

		
	}




	/// <summary>
	/// Joypad L1 and R1 turn the page before the clicked button is even checked, then resync as a
	/// fresh reward and move the cursor if its button was hidden. Clicks on an option count only
	/// while that option is active, and either its select button or its backdrop counts.
	/// </summary>
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn) {
		if (clickInfoIn.mJoypad != null) {
			if (clickInfoIn.mJoypad_L1 == true) {
				mPageSystem.page_Change(-1, true);
				sync(false, true);
				clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
				return true;
			}
			if (clickInfoIn.mJoypad_R1 == true) {
				mPageSystem.page_Change(1, true);
				sync(false, true);
				clickInfoIn.mJoypad.guiNav_LookForNewOnSameWindow_IfCurrentButtonIsNoLongerActive();
				return true;
			}
		}

		if (bIn == mButton_Close) {
			button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		} else if (bIn == mButton_Submit) {
			cGameChanger.reward_RequestProcessChoose(getOptionSafe(mRewardOptionCurrentlySelected), this, mLinkedPlayer.mCurrentlyControllingEntity.mPlayerData);
			return true;
		} else if (mPageSystem.button_HandleClick(bIn) == true) {
			sync(false, true);
			return true;
		} else {
			for (int i = 0; i < mRewardOptionArray.Length; i++) {
				if (mRewardOptionArray[i].mIsActive == true) {
					if (bIn == mRewardOptionArray[i].mButtonSelect || bIn == mRewardOptionArray[i].mButtonBackdrop) {
						button_HandleOptionSelection(i, clickInfoIn);
						return true;
					}
				}
			}
		}
		return false;
	}
	
	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn) {
		setActive(false, true);
		sfx_PlayGenericBack();
	}

	public override void button_HandleNewHoverFromJoypad(cGUIButton bIn, Vector2 positionIn) {
	}


	/// <summary>
	/// Syncs with isFreshlySelectedReward false so the new index is not reset, then moves the
	/// joypad cursor to Submit so the next press confirms.
	/// </summary>
	public void button_HandleOptionSelection(int indexIn, cClickInfo clickInfoIn) {
		mRewardOptionCurrentlySelected = indexIn;
		sync(false, false);
		if (clickInfoIn.mJoypad != null) {
			clickInfoIn.mJoypad.guiNav_SetCurrentButton(mButton_Submit);
		}
	}


}
