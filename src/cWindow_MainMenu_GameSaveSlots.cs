/*
 * Runs the main menu as a small state machine: press start, choose a save slot, player creation,
 * then entering the game. state_Set is the one place that shows or hides, for each state, the slot
 * buttons, back, submit, the creation module, the press-start object, the background and the
 * light. It also refreshes the slot headers whenever the slots are shown. The chosen slot index is
 * handed to cGameSaveManager, and load, delete and create then work on its current game save.
 * Input comes from button clicks, from updateManual2 reading the main player's keys, and from
 * joypads joining.
 */
using UnityEngine;

/// <summary>
/// The main menu: "press start", then the four save slots. An empty slot opens player creation
/// and then creates and enters a new game; a used slot is loaded and entered; a used slot can be
/// deleted (action 21), a corrupt one deleted and replaced with a new game (action 22).
/// </summary>
public class cWindow_MainMenu_GameSaveSlots : cWindow
{
	public static cWindow_MainMenu_GameSaveSlots mSpecificClassInstance;
	/// <summary>
	/// On Android, counts down each time the save list is shown while any slot holds a game. At 0
	/// the message is no longer shown.
	/// </summary>
	public static int mReviewBeg_TimesLeftToShow = 3;
	
	public const int STATE_PRESSSTART = 0;
	public const int STATE_CHOOSEGAMESAVE = 10; //Action 23 passes its own number 10 here.
	public const int STATE_PLAYERCREATION = 20;
	public const int STATE_ENTERINGGAME = 30;
	public const int TOTAL_SLOTS = 4;
	
	/// <summary>
	/// -1 until the first state_Set. It matches none of the states, so clicks and keys do nothing
	/// until then.
	/// </summary>
	public int mCurrentState = -1;
	/// <summary>
	/// -1 means no slot is selected, which hides Enter Game and Delete.
	/// </summary>
	public int mSelectedIndex = -1;
	
	public cGUIModule_PlayerCreation mPlayerCreationModule;
	public Transform mT_SlotContainer;
	public GameObject mPressStart_GameObject;
	
	public cGUIButton_GameSaveSlot[] mButton_Slot;
	private cGUIButton mButton_EnterGame;
	private cGUIButton mButton_Delete;
	private cGUIButton mButton_Back;
	private cGUIButton mButton_Submit;
	
	void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 1;
	}
	
	void Start()
	{
		gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		if (mSpecificClassInstance == this) { mSpecificClassInstance = null; }
	}
	
	public override void fullyInit()
	{
		if (mHasFullyInit) { return; }
		mHasFullyInit = true;
		if (mT_SlotContainer == null) { mT_SlotContainer = transform.Find("slots"); }
		mButton_Slot = new cGUIButton_GameSaveSlot[TOTAL_SLOTS];
		for (int i = 0; i < TOTAL_SLOTS; i++)
		{
			// Slot i is the i-th child of the container. If there is no container or too few
			// children, it is the child named slot0 to slot3 instead; missing slots stay null.
			Transform t = (mT_SlotContainer != null && i < mT_SlotContainer.childCount) ? mT_SlotContainer.GetChild(i) : transform.Find("slot" + i);
			if (t) { mButton_Slot[i] = button_Register(new cGUIButton_GameSaveSlot(this, t.gameObject, i), 1); }
		}
		if (mPressStart_GameObject == null) { Transform t = transform.Find("pressStart"); if (t) { mPressStart_GameObject = t.gameObject; } }
		mButton_EnterGame = button_CreateFromUIImageTransform(transform.Find("buttonEnterGame"), null, 0, 1);
		mButton_Delete = button_CreateFromUIImageTransform(transform.Find("buttonDelete"), null, 0, 1);
		mButton_Back = button_CreateFromUIImageTransform(transform.Find("buttonBack"), null, 0, 1);
		mButton_Submit = button_CreateFromUIImageTransform(transform.Find("buttonSubmit"), null, 0, 1);
		mButton_EnterGame.setText(cLanguage.GUI_MAINMENU_ENTER_GAME);
		mButton_Delete.setText(cLanguage.GUI_MAINMENU_DELETE_GAME);
		
		if (mPlayerCreationModule == null) { mPlayerCreationModule = GetComponentInChildren<cGUIModule_PlayerCreation>(true); }
		if (mPlayerCreationModule != null)
		{
			mPlayerCreationModule.fullyInit(this);
			// The module starts reset and hidden; state_Set shows it only for player creation.
			mPlayerCreationModule.reset();
			mPlayerCreationModule.setActive(false, true);
		}
	}
	
	public override void onActivated()
	{
		mLinkedPlayer = cPlayer.getMainPlayer();
	}
	
	public void state_Set(int stateIn)
	{
		// Activates first, so the window is on before any state is drawn.
		if (!mIsActive) { setActive(true, true); }
		fullyInit();
		mCurrentState = stateIn;
		bool pressStart = (stateIn == STATE_PRESSSTART);
		bool creation = (stateIn == STATE_PLAYERCREATION);
		bool choose = (stateIn == STATE_CHOOSEGAMESAVE);
		
		if (mPressStart_GameObject != null) { mPressStart_GameObject.SetActive(pressStart); }
		cMainMenu_Background.setState_PressStart(pressStart);
		cLightManager.setColor(pressStart ? cGameSettings.MAINMENU_LIGHTING_COLOR_PRESSTART : cGameSettings.MAINMENU_LIGHTING_COLOR_AFTER);
		
		// Slots show only while choosing, and only the selected slot keeps focus.
		for (int i = 0; i < TOTAL_SLOTS; i++) { if (mButton_Slot[i] != null) { mButton_Slot[i].setActive(choose); mButton_Slot[i].focus_Set(choose && i == mSelectedIndex); } }
		mButton_Back.setActive(choose || creation);
		mButton_Submit.setActive(creation);
		if (mPlayerCreationModule != null) { mPlayerCreationModule.setActive(creation); }
		
		if (choose)
		{
			// Every slot header is read again each time the list is shown, so deleted or new games
			// appear.
			slots_LoadAndSync();
			reviewBeg_ShowIfDue();
		}
		else if (creation && mPlayerCreationModule != null)
		{
			mPlayerCreationModule.reset();
			mPlayerCreationModule.setAboutToUse(mButton_Submit);
			mPlayerCreationModule.sync();
		}
		sync_SelectedButtons();
		// Asks the joypad navigation to look for a new default button, since the visible buttons
		// have changed.
		if (mLinkedPlayer != null) { mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.guiNav_ProcessComeIntoScope_ForceLookForNew(false); }
	}
	
	/// <summary>
	/// Reads each slot's header (it fills player entity 0) and shows it at once, before the next
	/// header replaces the entity.
	/// </summary>
	public void slots_LoadAndSync()
	{
		for (int i = 0; i < TOTAL_SLOTS; i++)
		{
			// The slot's data is cast to cGameSaveDataTQ for the button, and a name is kept only
			// for valid slots.
			cGameSaveManager.load_HeaderData(i, true);
			cGameSaveDataTQ s = cGameSaveManager.mGameSaveData[i] as cGameSaveDataTQ;
			cEntity e = cGameSaveManager.playerEntity_Get(0, true);
			bool valid = cGameSaveManager.mGameSaveData[i].isValid();
			cGameSaveManager.mGameSaveData[i].mLoadedEntityName = (valid && e.mPlayerData != null) ? e.mPlayerData.mPlayerName : "";
			if (mButton_Slot[i] != null) { mButton_Slot[i].syncToGameSave(e, s, valid); }
		}
	}
	
	private void sync_SelectedButtons()
	{
		// Enter Game and Delete show only while choosing, with a valid slot selected.
		bool show = mCurrentState == STATE_CHOOSEGAMESAVE && mSelectedIndex >= 0 && cGameSaveManager.mGameSaveData[mSelectedIndex].isValid();
		mButton_EnterGame.setActive(show);
		mButton_Delete.setActive(show);
	}
	
	private void reviewBeg_ShowIfDue()
	{
		// Runs only on Android, and only while the counter is above 0.
		if (!cUtil.isAndroid() || mReviewBeg_TimesLeftToShow <= 0) { return; }
		bool anyValid = false;
		for (int i = 0; i < TOTAL_SLOTS; i++) { if (cGameSaveManager.mGameSaveData[i].isValid()) { anyValid = true; } }
		if (!anyValid) { return; }
		// The counter drops and the config is saved before the message appears, so declining still
		// uses up one showing.
		mReviewBeg_TimesLeftToShow--;
		cConfigManager.saveConfig();
		string title;
		// The text depends on how many showings are left, and the call also fills the title.
		string text = cLanguage.REVIEW_BEG(mReviewBeg_TimesLeftToShow, out title);
		cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(mLinkedPlayer, text, new cAction(cActionManager.action_ANDROID_REVIEW_LINK), null, title, null);
	}
	
	public void slot_Choose(int indexIn)
	{
		cGameSaveData s = cGameSaveManager.mGameSaveData[indexIn];
		bool wasSelected = (mSelectedIndex == indexIn);
		mSelectedIndex = indexIn;
		for (int i = 0; i < TOTAL_SLOTS; i++) { if (mButton_Slot[i] != null) { mButton_Slot[i].focus_Set(i == indexIn); } }
		// Points the save manager at this slot before any load, delete or create.
		cGameSaveManager.setCurrentGameSaveIndex(indexIn);
		
		if (s.isValid())
		{
			// First click selects the slot, a second one (or Enter Game) loads it.
			if (wasSelected) { currentGame_LoadAndEnter(); } else { sync_SelectedButtons(); }
		}
		else if (s.isCorrupt())
		{
			// A corrupt slot asks for deletion; yes runs action 22, which deletes it and opens
			// player creation.
			cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(mLinkedPlayer, cLanguage.GUI_CORRUPTDATA_REQUESTDELETE, new cAction(cActionManager.ACTION_GAMESTATE_MAINMENU_DELETECORRUPTEDGAMESAVE_ANDCREATENEW), null, cLanguage.GUI_MESSAGE_DELETEGAME_TITLE, null);
		}
		else { state_Set(STATE_PLAYERCREATION); }
	}
	
	public void currentGame_LoadAndEnter()
	{
		// A permadeath game whose party died is over: it no longer loads, it can only be deleted.
		cGameSaveData s = cGameSaveManager.mCurrentGameSave;
		if (s != null && s.mMode_PreviewOnly_PermaDeath && s.mPermaDeath_Complete)
		{
			cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(mLinkedPlayer, cLanguage.GUI_MESSAGE_DELETEGAME, new cAction(cActionManager.ACTION_GAMESTATE_MAINMENU_DELETECURRENTGAME), null, cLanguage.GUI_MESSAGE_DELETEGAME_TITLE, null);
			return;
		}
		// A failed full load reports the slot as corrupt and reads the headers again, so the list
		// shows its state.
		if (!cGameSaveManager.load_CurrentGameFully())
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.GUI_CORRUPTDATA_GAMESAVESLOTMESSAGE, null);
			slots_LoadAndSync();
			return;
		}
		enterGame();
	}
	
	public void currentGame_Delete(bool andCreateNewIn = false)
	{
		// With no current save there is nothing to delete, and the state does not change.
		if (cGameSaveManager.mCurrentGameSave == null) { return; }
		cGameSaveManager.deleteCurrentGame();
		// With andCreateNewIn set, the emptied slot goes straight to player creation.
		state_Set(andCreateNewIn ? STATE_PLAYERCREATION : STATE_CHOOSEGAMESAVE);
	}
	
	/// <summary>
	/// Checks the creation values, then builds and saves the new game in the chosen slot and enters it.
	/// </summary>
	public void playerCreation_Submit()
	{
		string errorString = "";
		// Without a creation module, the values are not checked.
		if (mPlayerCreationModule != null && !mPlayerCreationModule.verify_CurrentValues(ref errorString))
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, errorString, null);
			return;
		}
		cGameSaveDataTQ save = cGameSaveManager.mCurrentGameSave as cGameSaveDataTQ;
		// The new game is built in the save chosen by slot_Choose. A save that is not
		// cGameSaveDataTQ, or a failed build, shows an error and stays in creation.
		if (save == null || !cNewGameManagerTQ.newGame_Create(save, true))
		{
			cWindow_Message.mSpecificClassInstance.reqNew_OK_Error(mLinkedPlayer, cLanguage.GUI_PLAYERCREATE_ERROR_CANNOT_CREATE_CHARACTER, null);
			return;
		}
		enterGame();
	}
	
	private void enterGame()
	{
		// STATE_ENTERINGGAME matches no branch of click or key handling, so the menu ignores input
		// from here on.
		mCurrentState = STATE_ENTERINGGAME;
		cActionManager.processAction(new cAction(cActionManager.ACTION_GAMESTATE_MAINMENU_ENTERGAME), null, mLinkedPlayer);
	}
	
	public void joypad_RequestJoin(cJoypadDevice jp)
	{
		cPlayer p = cPlayer.getMainPlayer();
		if (p == null) { return; }
		// Binds the pad to the main player before telling the menu.
		jp.set_BeingUsed(p);
		joypad_NotifyMainPlayerJoined(p, jp);
	}
	
	public void joypad_NotifyMainPlayerJoined(cPlayer p, cJoypadDevice jp)
	{
		p.mInputManager_Mem.setMostRecentlyUsedInputMethod_Joypad();
		// A pad joining on the title skips to the slot list; otherwise the navigation looks for a
		// new default button.
		if (mCurrentState == STATE_PRESSSTART) { state_Set(STATE_CHOOSEGAMESAVE); }
		else { p.mInputManager_Mem.mJoypadWrapper.guiNav_ProcessComeIntoScope_ForceLookForNew(false); }
	}
	
	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		if (mCurrentState == STATE_PLAYERCREATION) { return mButton_Submit; }
		// Returns the selected slot, or slot 0 when none is selected; other states get null.
		if (mCurrentState == STATE_CHOOSEGAMESAVE && mButton_Slot[0] != null) { return mButton_Slot[mSelectedIndex >= 0 ? mSelectedIndex : 0]; }
		return null;
	}
	
	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// On the title, a click on any button moves on to the slot list.
		if (mCurrentState == STATE_PRESSSTART) { state_Set(STATE_CHOOSEGAMESAVE); return true; }
		if (mCurrentState == STATE_CHOOSEGAMESAVE)
		{
			for (int i = 0; i < TOTAL_SLOTS; i++) { if (bIn != null && bIn == mButton_Slot[i]) { slot_Choose(i); return true; } }
			if (bIn == mButton_EnterGame) { currentGame_LoadAndEnter(); return true; }
			if (bIn == mButton_Delete)
			{
				// Delete asks first; yes runs action 21 on the current save.
				cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(mLinkedPlayer, cLanguage.GUI_MESSAGE_DELETEGAME, new cAction(cActionManager.ACTION_GAMESTATE_MAINMENU_DELETECURRENTGAME), null, cLanguage.GUI_MESSAGE_DELETEGAME_TITLE, null);
				return true;
			}
			if (bIn == mButton_Back) { button_HandleCancelOrBackRequest(clickInfoIn); return true; }
		}
		else if (mCurrentState == STATE_PLAYERCREATION)
		{
			if (bIn == mButton_Submit) { playerCreation_Submit(); return true; }
			if (bIn == mButton_Back) { button_HandleCancelOrBackRequest(clickInfoIn); return true; }
			if (mPlayerCreationModule != null && mPlayerCreationModule.button_HandleClick(bIn, clickInfoIn)) { return true; }
		}
		return false;
	}
	
	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		// Back from creation returns to the list. Back from the list clears the selection and goes
		// to the title. Other states ignore it.
		if (mCurrentState == STATE_PLAYERCREATION) { state_Set(STATE_CHOOSEGAMESAVE); }
		else if (mCurrentState == STATE_CHOOSEGAMESAVE) { mSelectedIndex = -1; state_Set(STATE_PRESSSTART); }
	}
	
	public override void updateManual2()
	{
		if (!mIsActive) { return; }
		// The module and slot buttons are updated each frame while the window is active, even when
		// a message is open.
		if (mPlayerCreationModule != null) { mPlayerCreationModule.updateManual(); }
		for (int i = 0; i < TOTAL_SLOTS; i++) { if (mButton_Slot[i] != null) { mButton_Slot[i].updateManual(); } }
		
		cPlayer p = cPlayer.getMainPlayer();
		// Key handling stops here while a message window is open or there is no main player.
		if (p == null || (cWindow_Message.mSpecificClassInstance != null && cWindow_Message.mSpecificClassInstance.mIsActive)) { return; }
		cInputManager im = p.mInputManager_Mem;
		// Any key that is not part of a GUI click this frame moves on to the slot list.
		// mAnyKeyPressed is cleared so the same press is not used twice.
		if (mCurrentState == STATE_PRESSSTART)
		{
			// Escape on the title opens the options (their Exit quits the application).
			if (im.mButtonKB_Escape.isFreshPress(true)) { im.mAnyKeyPressed = false; cActionManager.processAction(new cAction(cActionManager.ACTION_SYSTEMBUTTON_SETTINGS), null, p); }
			else if (im.mAnyKeyPressed && !im.mGUIClickedThisFrame) { im.mAnyKeyPressed = false; state_Set(STATE_CHOOSEGAMESAVE); }
		}
		else if (mCurrentState == STATE_CHOOSEGAMESAVE || mCurrentState == STATE_PLAYERCREATION)
		{
			// Escape acts as back. Interact on a selected slot acts like clicking it again, so on
			// a valid slot it loads the game.
			if (im.mButtonKB_Escape.isFreshPress(true)) { button_HandleCancelOrBackRequest(im.mClickInfo); }
			else if (mCurrentState == STATE_CHOOSEGAMESAVE && mSelectedIndex >= 0 && im.mButtonKB_Interact.isFreshPress(true)) { slot_Choose(mSelectedIndex); }
		}
	}
}
