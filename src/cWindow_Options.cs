/*
 * Runs the options window: it wraps transforms assigned in the scene into buttons and sliders,
 * shows or hides them by platform and game state, and turns clicks into changes of global
 * cGameSettings values, saves, confirmation prompts or hand-offs to other windows. Setup is lazy.
 * sync, called from onActivated, calls fullyInit, which builds every button, wires joypad
 * navigation and applies initLayout_, and does this only the first time. After each setting
 * change, sync rereads the settings and redraws the toggle images, slider values and labels. While
 * open, the window holds a game-timer pause condition that onDeactivated releases.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_Options : cWindow
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so other code can reach the single options window
	/// through this field.
	/// </summary>
	public static cWindow_Options mSpecificClassInstance;

	/// <summary>
	/// Each private cGUIButton below is built in fullyInit from the public Transform declared after
	/// it; the Transform is public so it can be assigned in the scene.
	/// </summary>
	private cGUIButton mButton_ExitGame;

	public Transform mT_Button_ExitGame;

	private cGUIButton mButton_Submit;

	public Transform mT_Button_Submit;

	private cGUIButton mButton_Save;

	public Transform mT_Button_Save;

	private cGUIButton mButton_DeathSpawn;

	public Transform mT_Button_DeathSpawn;

	private cGUIButton mButton_Command;

	public Transform mT_Button_Command;

	private cGUIButton mButton_Credits;

	public Transform mT_Button_Credits;

	private cGUIButton mButton_CameraShake;

	public Transform mT_Button_CameraShake;

	private cGUIButton mButton_Input_Vibration;

	public Transform mT_Button_Input_Vibration;

	private cGUIButton mButton_Input_InverseCombat;

	public Transform mT_Button_Input_InverseCombat;

	private cGUIButton mButton_Input_ControllerRemap;

	public Transform mT_Button_Input_ControllerRemap;

	private cGUIButton mButton_Input_ControllerRemap_P2;

	public Transform mT_Button_Input_ControllerRemap_P2;

	private cGUIButton mButton_Input_KeyboardRemap;

	public Transform mT_Button_Input_KeyboardRemap;

	private cGUIButton mButton_GUI_SCale;

	public Transform mT_Button_GUI_SCale;

	private cGUIButton mButton_Mobile_FloatingSticks;

	public Transform mT_Button_Mobile_FloatingSticks;

	private cGUIButton mButton_Mobile_BatterySaver;

	public Transform mT_Button_Mobile_BatterySaver;

	private cGUIButton_Slider mButton_Slider_Music;

	public Transform mT_Button_Slider_Music;

	private cGUIButton_Slider mButton_Slider_SFX;

	public Transform mT_Button_Slider_SFX;

	/// <summary>
	/// The checkbox buttons change the same setting as their matching row button, since
	/// button_HandleClick tests both in one condition.
	/// </summary>
	private cGUIButton mCheckboxButton_CameraShake;

	public Transform mT_CheckboxButton_CameraShake;

	private cGUIButton mCheckboxButton_BatterySaver;

	public Transform mT_CheckboxButton_BatterySaver;

	private cGUIButton mCheckboxButton_InverseAim;

	public Transform mT_CheckboxButton_InverseAim;

	private cGUIButton mCheckboxButton_Vibration;

	public Transform mT_CheckboxButton_Vibration;

	/// <summary>
	/// Shown only on consoles by initLayout_.
	/// </summary>
	public GameObject mGameObject_InputVibrationContainer;

	/// <summary>
	/// Each toggle image's enabled flag mirrors a setting; sync assigns it, so showing the image is
	/// how a checked box is drawn.
	/// </summary>
	public Image mToggleImage_CameraShake;

	public Image mToggleImage_BatterySaver;

	public Image mToggleImage_BatterySaver_Bkg;

	public Image mToggleImage_Input_Vibration;

	public Image mToggleImage_Input_InverseCombat;

	public TextMeshProUGUI mText_Audio_Music;

	public TextMeshProUGUI mText_Audio_SFX;

	/// <summary>
	/// Always hidden by initLayout_ when assigned.
	/// </summary>
	public GameObject mGameObject_GooglePlayServies;

	private cGUIButton mButton_GooglePlay_SignIn;

	public Transform mT_Button_GooglePlay_SignIn;

	private cGUIButton mButton_GooglePlay_Achievements;

	public Transform mT_Button_GooglePlay_Achievements;

	private void Awake()
	{
		// The scale is recorded before anything else can change it, so it keeps the scale the
		// window was authored with.
		this.mOriginalLocalScale = base.transform.localScale;
		cWindow_Options.mSpecificClassInstance = this;
		this.mWindowType = 2;
	}

	private void Start()
	{
		// Awake has already run by now, so the singleton is registered while the window starts
		// hidden. It is shown later through setActive.
		base.gameObject.SetActive(false);
	}

	public override void fullyInit()
	{
		// Guards the whole build, so calls from every sync after the first return at once.
		if (this.mHasFullyInit)
		{
			return;
		}
		this.mHasFullyInit = true;
		this.mPositionAnchorX = 0.5f;
		this.mPositionAnchorY = 0.5f;
		// The anchors must be set before windowPosition_Set, which places the window at the centre
		// of the screen.
		base.windowPosition_Set();
		base.backdrop_Create(base.transform.Find("backdrop"), null);
		this.mButton_ExitGame = base.button_CreateFromUIImageTransform(this.mT_Button_ExitGame, null, 0, 4);
		this.mButton_Submit = base.button_CreateFromUIImageTransform(this.mT_Button_Submit, null, -1, 3);
		this.mButton_Save = base.button_CreateFromUIImageTransform(this.mT_Button_Save, null, -1, 5);
		this.mButton_DeathSpawn = base.button_CreateFromUIImageTransform(this.mT_Button_DeathSpawn, null, -1, 4);
		this.mButton_Command = base.button_CreateFromUIImageTransform(this.mT_Button_Command, null, -1, 1);
		this.mButton_Credits = base.button_CreateFromUIImageTransform(this.mT_Button_Credits, null, -1, 1);
		this.mButton_CameraShake = base.button_CreateFromUIImageTransform(this.mT_Button_CameraShake, null, -1, 1);
		this.mButton_Input_Vibration = base.button_CreateFromUIImageTransform(this.mT_Button_Input_Vibration, null, -1, 1);
		this.mButton_Input_InverseCombat = base.button_CreateFromUIImageTransform(this.mT_Button_Input_InverseCombat, null, -1, 1);
		this.mButton_Input_ControllerRemap = base.button_CreateFromUIImageTransform(this.mT_Button_Input_ControllerRemap, null, -1, 1);
		this.mButton_Input_ControllerRemap_P2 = base.button_CreateFromUIImageTransform(this.mT_Button_Input_ControllerRemap_P2, null, -1, 1);
		this.mButton_Input_KeyboardRemap = base.button_CreateFromUIImageTransform(this.mT_Button_Input_KeyboardRemap, null, -1, 1);
		this.mButton_Mobile_FloatingSticks = base.button_CreateFromUIImageTransform(this.mT_Button_Mobile_FloatingSticks, null, -1, 1);
		this.mButton_Mobile_BatterySaver = base.button_CreateFromUIImageTransform(this.mT_Button_Mobile_BatterySaver, null, -1, 1);
		this.mButton_GooglePlay_SignIn = base.button_CreateFromUIImageTransform(this.mT_Button_GooglePlay_SignIn, null, 0, 1);
		this.mButton_GooglePlay_Achievements = base.button_CreateFromUIImageTransform(this.mT_Button_GooglePlay_Achievements, null, 0, 1);
		this.mButton_GUI_SCale = base.button_CreateFromUIImageTransform(this.mT_Button_GUI_SCale, null, 0, 1);
		this.mCheckboxButton_CameraShake = base.button_CreateFromUIImageTransform(this.mT_CheckboxButton_CameraShake, null, -1, 1);
		this.mCheckboxButton_BatterySaver = base.button_CreateFromUIImageTransform(this.mT_CheckboxButton_BatterySaver, null, -1, 1);
		this.mCheckboxButton_InverseAim = base.button_CreateFromUIImageTransform(this.mT_CheckboxButton_InverseAim, null, -1, 1);
		this.mCheckboxButton_Vibration = base.button_CreateFromUIImageTransform(this.mT_CheckboxButton_Vibration, null, -1, 1);
		// The sliders are only created when their transforms are assigned. joypad_SetupMapping and
		// sync dereference both slider fields without checks, so in practice both must be
		// assigned.
		if (this.mT_Button_Slider_Music != null)
		{
			this.mButton_Slider_Music = base.button_CreateFromUIImageTransform_AsSlider(this.mT_Button_Slider_Music, 1, null, this.mText_Audio_Music, 1);
		}
		if (this.mT_Button_Slider_SFX != null)
		{
			this.mButton_Slider_SFX = base.button_CreateFromUIImageTransform_AsSlider(this.mT_Button_Slider_SFX, 2, null, this.mText_Audio_SFX, 1);
		}
		// Runs after every button exists, so all of them are sized together.
		base.buttons_RecalcAllPixelSizes();
		// Navigation is wired only after the buttons are created because the mapping calls methods
		// on them. The Save, Command, Credits, DeathSpawn, ExitGame, CameraShake and other
		// unchecked buttons must therefore have transforms, while the remap buttons and the two
		// service buttons may be missing.
		this.joypad_SetupMapping();
		this.initLayout_();
	}

	public void initLayout_()
	{
		// Runs from fullyInit on first init. Because it is public it can be called again, and each
		// call re-reads the current platform and game state.
		bool flag = cUtil.isMobile();
		cUtil.isPC();
		bool flag2 = cCore.isInGame();
		// Save and force-respawn only make sense during a game; exit also quits from the main menu on PC.
		this.mButton_DeathSpawn.setActive(flag2);
		this.mButton_Save.setActive(flag2);
		// Example: on PC at the main menu flag2 is false but the second clause is true, so exit
		// stays visible. On mobile at the main menu it is hidden.
		this.mButton_ExitGame.setActive(flag2 || (cCore.isInMainMenu() && cUtil.isPC()));
		this.mGameObject_InputVibrationContainer.SetActive(cUtil.isConsole());
		this.mButton_Input_InverseCombat.setActive(true);
		if (this.mButton_Input_ControllerRemap != null)
		{
			// Controller remap is offered on PC and Android, but player 2 remap and keyboard remap
			// only on PC.
			this.mButton_Input_ControllerRemap.setActive(cUtil.isPC() || cUtil.isAndroid());
		}
		if (this.mButton_Input_ControllerRemap_P2 != null)
		{
			this.mButton_Input_ControllerRemap_P2.setActive(cUtil.isPC());
		}
		if (this.mButton_Input_KeyboardRemap != null)
		{
			this.mButton_Input_KeyboardRemap.setActive(cUtil.isPC());
		}
		if (this.mButton_GUI_SCale != null)
		{
			this.mButton_GUI_SCale.setActive(cUtil.isPC());
		}
		if (this.mButton_Mobile_FloatingSticks != null)
		{
			this.mButton_Mobile_FloatingSticks.setActive(flag);
		}
		if (this.mButton_Mobile_BatterySaver != null)
		{
			this.mButton_Mobile_BatterySaver.setActive(flag);
		}
		if (this.mGameObject_GooglePlayServies != null)
		{
			this.mGameObject_GooglePlayServies.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		if (cWindow_Options.mSpecificClassInstance == this)
		{
			cWindow_Options.mSpecificClassInstance = null;
		}
	}

	public override void onActivated()
	{
		this.sync();
		cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_OPTIONSOPEN, true);
	}

	public override void onDeactivated()
	{
		cGameTimer.setPauseCondition(cGameTimer.PAUSECONDITION_GUI_OPTIONSOPEN, false);
	}

	public override cGUIButton joypad_GetDefaultButtonFromJoypadComeIntoScope(bool isFromADifferentWindow = false, bool forceFromJoypadReEnterGame = false)
	{
		// Picks the button that joypad focus lands on when the window gains joypad control. In
		// game that is Save, or CameraShake if Save is null. Elsewhere it is CameraShake, or
		// Submit if CameraShake is null.
		if (cCore.isInGame())
		{
			if (this.mButton_Save != null)
			{
				return this.mButton_Save;
			}
			return this.mButton_CameraShake;
		}
		else
		{
			if (this.mButton_CameraShake != null)
			{
				return this.mButton_CameraShake;
			}
			return this.mButton_Submit;
		}
	}

	private void joypad_SetupMapping()
	{
		// Each button below gets up, down, left and right targets. Several entries name more than
		// one target in order. Buttons that initLayout_ can hide, such as DeathSpawn, ExitGame,
		// the remap buttons and the mobile buttons, are listed next to ones that stay visible,
		// such as Submit and Command.
		base.joypad_CreateExtension(0f);
		this.mButton_Save.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Submit)
			.setD(this.mButton_Command)
			.setL(this.mButton_CameraShake)
			.setR(this.mButton_CameraShake);
		this.mButton_Command.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Save)
			.setD(this.mButton_Credits, this.mButton_DeathSpawn, this.mButton_ExitGame, this.mButton_Submit)
			.setL(this.mButton_CameraShake)
			.setR(this.mButton_CameraShake);
		this.mButton_Credits.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Command)
			.setD(this.mButton_GooglePlay_SignIn, this.mButton_DeathSpawn, this.mButton_ExitGame, this.mButton_Submit)
			.setL(this.mButton_CameraShake)
			.setR(this.mButton_CameraShake);
		if (this.mButton_GooglePlay_SignIn != null)
		{
			this.mButton_GooglePlay_SignIn.joypad_CreateExtension(0.8f, 0.6f)
				.setU(this.mButton_Credits, this.mButton_Command, this.mButton_Save, this.mButton_Submit)
				.setD(this.mButton_GooglePlay_Achievements, this.mButton_DeathSpawn, this.mButton_ExitGame, this.mButton_Submit)
				.setL(this.mButton_Input_InverseCombat, this.mButton_Input_Vibration)
				.setR(this.mButton_Input_InverseCombat, this.mButton_Input_Vibration);
		}
		if (this.mButton_GooglePlay_Achievements != null)
		{
			this.mButton_GooglePlay_Achievements.joypad_CreateExtension(0.8f, 0.6f)
				.setU(this.mButton_GooglePlay_SignIn, this.mButton_Credits, this.mButton_Command, this.mButton_Save)
				.setD(this.mButton_DeathSpawn, this.mButton_ExitGame, this.mButton_Submit)
				.setL(this.mButton_Input_InverseCombat, this.mButton_Input_Vibration)
				.setR(this.mButton_Input_InverseCombat, this.mButton_Input_Vibration);
		}
		this.mButton_DeathSpawn.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_GooglePlay_SignIn, this.mButton_GooglePlay_Achievements, this.mButton_Credits, this.mButton_Command)
			.setD(this.mButton_ExitGame, this.mButton_Submit)
			.setL(this.mButton_Slider_SFX)
			.setR(this.mButton_Slider_Music);
		this.mButton_ExitGame.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_DeathSpawn, this.mButton_Command)
			.setD(this.mButton_Submit)
			.setL(this.mButton_Slider_SFX)
			.setR(this.mButton_Slider_Music);
		this.mButton_CameraShake.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Submit)
			.setD(this.mButton_Mobile_BatterySaver, this.mButton_Input_Vibration, this.mButton_Input_InverseCombat)
			.setL(this.mButton_Save, this.mButton_Command)
			.setR(this.mButton_Save, this.mButton_Command);
		this.mButton_Mobile_BatterySaver.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_CameraShake)
			.setD(this.mButton_Input_Vibration, this.mButton_Input_InverseCombat)
			.setL(this.mButton_Command)
			.setR(this.mButton_Command);
		this.mButton_Input_Vibration.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Mobile_BatterySaver, this.mButton_CameraShake)
			.setD(this.mButton_Input_InverseCombat)
			.setL(this.mButton_GooglePlay_SignIn, this.mButton_Command)
			.setR(this.mButton_GooglePlay_SignIn, this.mButton_Command);
		this.mButton_Input_InverseCombat.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Input_Vibration, this.mButton_Mobile_BatterySaver, this.mButton_CameraShake)
			.setD(this.mButton_Input_ControllerRemap, this.mButton_Slider_Music)
			.setL(this.mButton_GooglePlay_SignIn, this.mButton_DeathSpawn, this.mButton_Command)
			.setR(this.mButton_GooglePlay_SignIn, this.mButton_DeathSpawn, this.mButton_Command);
		if (this.mButton_Input_ControllerRemap != null)
		{
			this.mButton_Input_ControllerRemap.joypad_CreateExtension(0.8f, 0.6f)
				.setU(this.mButton_Input_InverseCombat)
				.setD(this.mButton_Slider_Music)
				.setL(this.mButton_DeathSpawn, this.mButton_Command)
				.setR(this.mButton_Input_ControllerRemap_P2, this.mButton_DeathSpawn, this.mButton_Command);
		}
		if (this.mButton_Input_ControllerRemap_P2 != null)
		{
			this.mButton_Input_ControllerRemap_P2.joypad_CreateExtension(0.8f, 0.6f)
				.setU(this.mButton_Input_InverseCombat)
				.setD(this.mButton_Slider_Music)
				.setL(this.mButton_Input_ControllerRemap, this.mButton_DeathSpawn, this.mButton_Command)
				.setR(this.mButton_DeathSpawn, this.mButton_Command);
		}
		this.mButton_Slider_Music.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Input_ControllerRemap, this.mButton_Input_InverseCombat)
			.setD(this.mButton_Submit)
			.setL(this.mButton_DeathSpawn, this.mButton_Slider_SFX)
			.setR(this.mButton_Slider_SFX);
		this.mButton_Slider_SFX.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Input_ControllerRemap, this.mButton_Input_InverseCombat)
			.setD(this.mButton_Submit)
			.setL(this.mButton_Slider_Music)
			.setR(this.mButton_DeathSpawn, this.mButton_Slider_Music);
		// Submit's down target wraps focus back to the top, to CameraShake.
		this.mButton_Submit.joypad_CreateExtension(0.8f, 0.6f)
			.setU(this.mButton_Slider_Music)
			.setD(this.mButton_CameraShake)
			.setL(this.mButton_ExitGame, this.mButton_DeathSpawn, this.mButton_Command, this.mButton_Submit)
			.setR(this.mButton_ExitGame, this.mButton_DeathSpawn, this.mButton_Command, this.mButton_Submit);
	}

	public void sync()
	{
		// An inactive window is not refreshed. This is also what delays fullyInit until the window
		// is first shown.
		if (!this.mIsActive)
		{
			return;
		}
		if (this.mLinkedPlayer != null && this.mLinkedPlayer.mPlayerWindow != null && this.mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain != null)
		{
			// Asks the linked player's main smart box window to resync, but only when that whole
			// chain of objects exists.
			this.mLinkedPlayer.mPlayerWindow.mWindow_SmartBoxMain.setSomethingChanged_ForceSyncSmartBoxes_();
		}
		this.fullyInit();
		bool flag = cUtil.isMobile();
		this.mToggleImage_CameraShake.enabled = cGameSettings.CAMERA_SHAKE_ENABLED;
		// The battery-saver check is drawn only on mobile, and then only when the setting is on.
		// Its background is shown on mobile regardless of the setting.
		this.mToggleImage_BatterySaver.enabled = (cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY && flag);
		this.mToggleImage_BatterySaver_Bkg.enabled = flag;
		this.mToggleImage_Input_Vibration.enabled = cGameSettings.VIBRATION_ENABLED;
		this.mToggleImage_Input_InverseCombat.enabled = cGameSettings.COMBAT_INVERTAIM;
		if (this.mButton_GUI_SCale != null)
		{
			// The +0.02 keeps float error from truncating a whole percentage down by one. For
			// example, a scale of 1.1 that multiplies to 109.99999 becomes 110.01999, which casts
			// to 110 and shows "GUI Scale: 110%".
			this.mButton_GUI_SCale.setText("GUI Scale: " + (int)(cGUI_UserScale.mTargetScale * 100f + 0.02f) + "%");
		}
		this.mButton_Slider_Music.setValue(cGameSettings.AUDIO_VOLUMEMULT_MUSIC);
		this.mButton_Slider_SFX.setValue(cGameSettings.AUDIO_VOLUMEMULT_SFX);
		// The label depends on whether this window belongs to the main player or to player 2. Here
		// mLinkedPlayer is used without a null check.
		this.mButton_ExitGame.setText((this.mLinkedPlayer.isMainPlayer() ? cLanguage.GUI_MESSAGE_EXIT_GAME_PLAYER_MAIN : cLanguage.GUI_MESSAGE_EXIT_GAME_PLAYER_2));
	}

	public override void button_HandleCancelOrBackRequest(cClickInfo clickInfoIn)
	{
		// A joypad cancel press only plays an error sound and leaves the window open. Closing goes
		// through Submit, another button that routes here, or the pause-menu press in Update,
		// which passes null.
		if (clickInfoIn != null && clickInfoIn.mJoypad_Cancel)
		{
			this.sfx_PlayGenericError();
			return;
		}
		base.setActive(false, true);
		// Settings changed through the toggles live in cGameSettings, and this saves them whenever
		// the window closes through this path.
		cConfigManager.saveConfig();
		// Tells the thumbpad window to recompute its outer ring positions when that window exists.
		if (cWindow_Thumbpads.mSpecificClassInstance != null)
		{
			cWindow_Thumbpads.mSpecificClassInstance.setOuterRingPositions();
		}
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// Shoulder-button presses return false, so the click is reported as not handled by this
		// window.
		if (clickInfoIn.mJoypad_L1 || clickInfoIn.mJoypad_R1)
		{
			return false;
		}
		if (bIn == this.mButton_ExitGame)
		{
			// The window closes and the config is saved before any prompt opens. If none of the
			// cases below match, for example player 2 outside a game, the click just closes the
			// window.
			this.sfx_PlayGenericBack();
			cConfigManager.saveConfig();
			base.setActive(false, true);
			if (!this.mLinkedPlayer.isMainPlayer())
			{
				if (cCore.isInGame())
				{
					cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(this.mLinkedPlayer, cLanguage.GUI_MESSAGE_PLAYER_2_LEAVE_GAME_PROMPT, new cAction(42, 0, 0f, null, 0, 1f, null), null, cLanguage.GUI_MESSAGE_PLAYER_2_LEAVE_GAME_PROMPT_TITLE, null);
				}
			}
			else if (cCore.isInGame())
			{
				cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(this.mLinkedPlayer, cLanguage.GUI_MESSAGE_EXIT_TO_MAINMENU_PROMPT, new cAction(40, 0, 0f, null, 0, 1f, null), null, cLanguage.GUI_MESSAGE_EXIT_TO_MAINMENU_TITLE, null);
			}
			else if (cCore.isInMainMenu())
			{
				cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(this.mLinkedPlayer, cLanguage.GUI_MESSAGE_EXIT_APPLICATION, new cAction(cActionManager.ACTION_SYSTEMBUTTON_EXITGAME, 0, 0f, null, 0, 1f, null), null, cLanguage.GUI_MESSAGE_EXIT_APPLICATION_TITLE, null);
			}
			return true;
		}
		if (bIn == this.mButton_Submit)
		{
			this.button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		if (bIn == this.mButton_GooglePlay_SignIn)
		{
			this.button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		if (bIn == this.mButton_GooglePlay_Achievements)
		{
			this.button_HandleCancelOrBackRequest(clickInfoIn);
			return true;
		}
		if (bIn == this.mButton_Command)
		{
			this.button_HandleCancelOrBackRequest(clickInfoIn);
			// The window is closed first, then the command prompt opens for the same player.
			cCommandManager.requestPrompt(this.mLinkedPlayer);
			return true;
		}
		if (bIn == this.mButton_Credits)
		{
			this.button_HandleCancelOrBackRequest(clickInfoIn);
			cGameChanger.credits_Show(this.mLinkedPlayer);
			return true;
		}
		if (bIn == this.mButton_Save)
		{
			// Save closes the window and saves the config directly, so the cancel path and its
			// thumbpad refresh are not used here.
			base.setActive(false, true);
			cConfigManager.saveConfig();
			cGameSaveManager.saveCurrentGame(true, false);
			return true;
		}
		if (bIn == this.mButton_DeathSpawn)
		{
			this.sfx_PlayGenericBack();
			base.setActive(false, true);
			cConfigManager.saveConfig();
			string message;
			// GUI_MESSAGE_FORCEKILL returns the prompt text and gives the title through its out
			// parameter, which is then passed as the title argument.
			cWindow_Message.mSpecificClassInstance.reqNew_YES_NO(this.mLinkedPlayer, cLanguage.GUI_MESSAGE_FORCEKILL(out message), new cAction(103, 0, 0f, null, 0, 1f, null), null, message, null);
			return true;
		}
		if (bIn == this.mButton_Input_ControllerRemap)
		{
			this.sfx_PlayClick(bIn, 1f);
			cPlayer mLinkedPlayer = this.mLinkedPlayer;
			base.setActive(false, true);
			// This window is closed even when no remap window exists to open. The player 1 remap
			// passes the main player for both arguments.
			if (cWindow_GamepadRemap.mSpecificClassInstance != null)
			{
				cWindow_GamepadRemap.mSpecificClassInstance.request(cPlayer.getMainPlayer(), cPlayer.getMainPlayer());
			}
			return true;
		}
		if (bIn == this.mButton_Input_ControllerRemap_P2)
		{
			this.sfx_PlayClick(bIn, 1f);
			cPlayer mLinkedPlayer2 = this.mLinkedPlayer;
			base.setActive(false, true);
			if (cWindow_GamepadRemap.mSpecificClassInstance != null)
			{
				// The player 2 remap passes the main player first and player 2 second.
				cWindow_GamepadRemap.mSpecificClassInstance.request(cPlayer.getMainPlayer(), cPlayer.getPlayer2());
			}
			return true;
		}
		if (bIn == this.mButton_Input_KeyboardRemap)
		{
			this.sfx_PlayClick(bIn, 1f);
			cPlayer mLinkedPlayer3 = this.mLinkedPlayer;
			base.setActive(false, true);
			// The keyboard remap window is opened only on PC, and it is used without a null check.
			if (cUtil.isPC())
			{
				cWindow_KeyboardRemap.mSpecificClassInstance.request(cPlayer.getMainPlayer());
			}
			return true;
		}
		if (bIn == this.mButton_CameraShake || bIn == this.mCheckboxButton_CameraShake)
		{
			// Each toggle flips a global setting and then calls sync, so the matching check image
			// is redrawn right away.
			cGameSettings.CAMERA_SHAKE_ENABLED = !cGameSettings.CAMERA_SHAKE_ENABLED;
			this.sync();
			return true;
		}
		if (bIn == this.mButton_Input_Vibration || bIn == this.mCheckboxButton_Vibration)
		{
			cGameSettings.VIBRATION_ENABLED = !cGameSettings.VIBRATION_ENABLED;
			this.sync();
			return true;
		}
		if (bIn == this.mButton_Input_InverseCombat || bIn == this.mCheckboxButton_InverseAim)
		{
			cGameSettings.COMBAT_INVERTAIM = !cGameSettings.COMBAT_INVERTAIM;
			this.sync();
			return true;
		}
		if (bIn == this.mButton_Mobile_FloatingSticks)
		{
			cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS = !cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS;
			this.sync();
			return true;
		}
		if (bIn == this.mButton_Mobile_BatterySaver || bIn == this.mCheckboxButton_BatterySaver)
		{
			// Battery saver goes through cGameChanger.batterSaver_Set with the negated current
			// flag instead of writing the setting directly. sync then reads
			// RULE_BATTERYSAVER_ENABLED_MOBILEONLY back.
			cGameChanger.batterSaver_Set(!cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY);
			this.sync();
			return true;
		}
		if (bIn == this.mButton_GUI_SCale)
		{
			// Outside a game the scale is left unchanged and a quick message is shown instead.
			if (cCore.isInGame())
			{
				cGUI_UserScale.changeToNextTargetScale();
				this.sync();
			}
			else
			{
				cWindow_QuickMessage.request("This only works in game!", true);
			}
			return true;
		}
		if (bIn == this.mButton_Slider_Music)
		{
			// A joypad press steps the volume up by 0.2 and wraps once it goes past 1. For
			// example, at 1 a press gives 1.2, which is reset to 0. A pointer press starts a drag
			// through the linked player's drag-and-drop manager instead.
			if (clickInfoIn.mJoypad != null)
			{
				cGameSettings.AUDIO_VOLUMEMULT_MUSIC += 0.2f;
				if (cGameSettings.AUDIO_VOLUMEMULT_MUSIC > 1f)
				{
					cGameSettings.AUDIO_VOLUMEMULT_MUSIC = 0f;
				}
				this.mButton_Slider_Music.setValue(cGameSettings.AUDIO_VOLUMEMULT_MUSIC);
				return true;
			}
			if (this.mLinkedPlayer != null)
			{
				this.mLinkedPlayer.mDragAndDropManager.setDrag_FromSlider(clickInfoIn, bIn as cGUIButton_Slider);
			}
			return true;
		}
		else
		{
			// Any button not matched above falls through to here and is reported as not handled.
			if (bIn != this.mButton_Slider_SFX)
			{
				return false;
			}
			if (clickInfoIn.mJoypad != null)
			{
				cGameSettings.AUDIO_VOLUMEMULT_SFX += 0.2f;
				if (cGameSettings.AUDIO_VOLUMEMULT_SFX > 1f)
				{
					cGameSettings.AUDIO_VOLUMEMULT_SFX = 0f;
				}
				this.mButton_Slider_SFX.setValue(cGameSettings.AUDIO_VOLUMEMULT_SFX);
				// Unlike the music slider, a joypad step on the SFX slider plays a sound, so the
				// new level can be heard.
				cAudioSFX.play(cAudioSFXTQ.sGUI_DragAndDrop_Activate, 1f);
				return true;
			}
			if (this.mLinkedPlayer != null)
			{
				this.mLinkedPlayer.mDragAndDropManager.setDrag_FromSlider(clickInfoIn, bIn as cGUIButton_Slider);
			}
			return true;
		}
	}

	public void Update()
	{
		// base.Update runs first so the window's shared per-frame logic still runs. The close
		// check below only applies while the window is active and the linked player has a joypad
		// device.
		base.Update();
		if (this.mIsActive && this.mLinkedPlayer != null && this.mLinkedPlayer.mInputManager_Mem.mJoypadWrapper.mJoypadDevice != null && this.mLinkedPlayer.mInputManager_Mem.buttonWrapper_IsFreshPress_PauseMenu(true))
		{
			// Passing null skips the joypad-cancel refusal in button_HandleCancelOrBackRequest, so
			// a fresh pause-menu press always closes the window and saves the config.
			this.button_HandleCancelOrBackRequest(null);
		}
	}
}
