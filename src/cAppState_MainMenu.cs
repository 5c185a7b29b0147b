/*
 * Main-menu app state. Start reloads the splash scene if it was never initialised; otherwise it
 * registers with cCore and stays hidden until the ready hook. That hook clears the game's return
 * request, starts title audio and lighting, publishes mInstance, resets save headers, fades in and
 * puts the save-slot window into its press-start state. sceneChange_EnterGame and
 * sceneChange_ReturnToSplash clear the current state and disable this component before loading the
 * next scene.
 */
using UnityEngine;

public class cAppState_MainMenu : cAppState
{
	//
	public static cAppState_MainMenu mInstance = null;

	//
	private cWindow_MainMenu_GameSaveSlots mWindowGameSaveSlots;

	//
	public bool mHasCreatedInitialPlayer = false;

	//Note = user can chooseTo return to MainMenu from various different States in ChooseGame
	public const int SETCHOSENGAMEINDEX_RETVAL_GENERICSUCCESS	= 1;
	/// <summary>
	/// Codes 1 to 5 name the outcome of choosing a save slot, with generic success at 1.
	/// </summary>
	public const int SETCHOSENGAMEINDEX_RETVAL_GENERICFAIL		= 2;
	public const int SETCHOSENGAMEINDEX_RETVAL_CREATENEWGAME	= 3; //Note catch when not in container
	public const int SETCHOSENGAMEINDEX_RETVAL_WAITFORLOAD_ASYNC= 4; //Note catch when not in container
	public const int SETCHOSENGAMEINDEX_RETVAL_DONOTHING		= 5; //Note catch when selecting same game

    //-
	private void Awake()
	{
		cCore.setIsInMainMenu();
	}

	//-
	private void Start()
	{
		//Security, if user presses play on scene "sceneAppState_MainMenu" instead
		if (cAppState_Splash.mHasSplashBeenInit == false)
		{
			//
			cUtil.scene_Load("sceneAppState_Splash");
			//
			Destroy(this);
		}
		else
		{
			//
			cCore.appState_SetCurrent(this);
			// Kept inactive until the ready hook turns it on, so updateManual exits early until
			// then.
			this.gameObject.SetActive(false);

			//
			init_BeforeCameraReady();
		}
	}

	// override - Called upon main menu load
	public override void init_StartAndLoadNowEverythingIsReady()
	{
		//
		cAppState_Game.mReturnToMainMenuRequested = false; //re-initialize after!
		// The async manager is switched off and the game's return flag cleared, so no state from a
		// previous session carries into the menu.
		cASyncManager.setState(cASyncManager.STATE_OFF, cASyncManager.SUBSTATE_OFF);

        //
        cAudioAmbienceManager.mInstance.init();
        cAudioMusic.playTitleMusic();

		//
		cLightManager.setColor(cGameSettings.MAINMENU_LIGHTING_COLOR_PRESSTART);
		cLightManager.setSpeed(0.50f);

		//
		cUtil.log("cAppState_MainMenu - init_StartAndLoadNowEverythingIsReady()");

		//
		this.gameObject.SetActive(true);

		//
		cFadeManager.init();
		//
		cSceneChanger.load_ProcessJustLoaded();

		//
		mInstance = this;

		//
		cGameSaveManager.setAllHeadersHaveBeenLoaded_False();
		
		//
		cMainMenu_Background.fullyInit();

		//
		cFadeManager.request_FadeFromBlack_AsssumedAlreadyBlack(1.0f, null);

		//
		mWindowGameSaveSlots = cWindow_MainMenu_GameSaveSlots.mSpecificClassInstance;
		// The save-slot window is cached only in this hook, which is why updateManual checks it
		// for null.
		mWindowGameSaveSlots.state_Set(cWindow_MainMenu_GameSaveSlots.STATE_PRESSSTART);
		//
		cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_APPSTATE_GOBACKTOMAINMENU, false);
	}

	// Note called when entering the game
	public void notify_EnterGame()
	{
		sceneChange_EnterGame();
	}

	//-
	public void sceneChange_EnterGame()
	{
		//
        mWindowGameSaveSlots.setActive(false);

		//
		cSceneChanger.unload_PrepareForUnloading();
		// The scene changer is prepared for unloading first; then the state is cleared, the
		// component disabled, and GUI and fade are reset before the game scene loads.
		cCore.appState_SetCurrent(null);
		this.enabled = false;
		
        //
		cGUIManager.resetAllFromGameExit(); //FADED_DRAWING incase escaping door
		cFadeManager.resetFromSceneChange();
		cUtil.scene_Load("sceneAppState_Game");
	}

	//-
	public void sceneChange_ReturnToSplash()
	{
		//
		cCore.appState_SetCurrent(null);
		this.enabled = false;
		cUtil.scene_Load("sceneAppState_Splash");
	}

	//-
	public override void updateManual()
	{
		//back-up catch
		if (this.gameObject.activeInHierarchy == false)
			return;

		// Per-frame ticks for the menu: lighting, glitch effect, windows that exist, then fade.
		cLightManager.updateManual();
		cGlitchManager.updateManual();

		//
		if (mWindowGameSaveSlots != null)
			mWindowGameSaveSlots.updateManual2();
		if (cWindow_Message.mSpecificClassInstance)
			cWindow_Message.mSpecificClassInstance.updateManual2();
		if (cWindow_SaveAnimation.mSpecificClassInstance)
			cWindow_SaveAnimation.mSpecificClassInstance.updateManual2();
		
		//
		cFadeManager.updateManual();
	}
}
