/*
 * HUD panel that shows one player's HP, MP, SP, EXP, level, name, status icons, companion and a
 * text log. Awake registers it in one of two static slots, chosen by mIsForPlayer2, and OnDestroy
 * clears that slot. fullyInit runs once to place the window and prepare its child modules, and
 * syncAllToEntity calls it before each full refresh. The single-stat sync methods then update one
 * bar or label without re-laying-out the window.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class cWindow_PlayerStats : cWindow
{
	/// <summary>
	/// Static slot for the instance with mIsForPlayer2 false; mSpecificClassInstance_Player2 below
	/// holds the player 2 instance.
	/// </summary>
	public static cWindow_PlayerStats mSpecificClassInstance = null;
	public static cWindow_PlayerStats mSpecificClassInstance_Player2 = null;

	public cGUIProgressBar mHP;
	public cGUIProgressBar mMP;
	public cGUIProgressBar mSP;
	public cGUIProgressBar mEXP;

	public TextMeshProUGUI mTMP_Level;
	public TextMeshProUGUI mTMP_EntityName;
	public TextMeshProUGUI mTMP_VisualLog;

	public cGUIModule_StatusIconBar mStatusIconBar;

	public cGUIModule_CompanionStats mCompanionModule;

	public cGUIModule_CanvasGroupFader mCanvasFader_EntityName;
	/// <summary>
	/// Only the size of this transform's local Y is used, as the distance the window moves down
	/// when names are shown.
	/// </summary>
	public Transform mMoveOffset_WhenPlayerNamesVisible;

	public bool mIsForPlayer2 = false;
	public bool mHasCurrentEntityLeveledUp_HandleEXPBar = false;

	public Image mImage_KeySprite_Backpack;
	public GameObject mGameObject_BackpackMainGO;


	private void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		// A later Awake for the same player overwrites the slot, so the newest instance wins.
		if (mIsForPlayer2)
		{
			cWindow_PlayerStats.mSpecificClassInstance_Player2 = this;
		}
		else
		{
			cWindow_PlayerStats.mSpecificClassInstance = this;
		}
		this.mWindowType = cGUIWindowMode.HUD_PLAYERSTATS;
	}

	public override void fullyInit()
	{
		// Guard so repeated calls from syncAllToEntity only set up once.
		if (mHasFullyInit)
		{
			return;
		}
		mHasFullyInit = true;

		if (mIsForPlayer2)
		{
			// Player 2 uses anchor X 1 and everyone else uses 0; both use anchor Y 0.
			mPositionAnchorX = 1f;
		}
		else
		{
			mPositionAnchorX = 0f;
		}
		mPositionAnchorY = 0f;

		//IMPORTANT DONT TOUCH
		this.windowPosition_Set();

		if (mTMP_VisualLog)
		{
			mTMP_VisualLog.text = "";
		}

		if (mStatusIconBar)
		{
			mStatusIconBar.fullyInit(this);
		}

		if (mCompanionModule)
		{
			mCompanionModule.fullyInit(this);
		}

		buttons_RecalcAllPixelSizes();

		initLayout();
	}

	public void initLayout()
	{
		// Runs before the platform branch, so on mobile the backpack object ends up hidden even if
		// a sprite was found.
		syncKeySprites(cInputManager.getDefaultInputType(this));

		if (cUtil.isPS4() || cUtil.isXboxOne() || cUtil.isNintendoSwitch())
		{
			//IF PLATFORM CONSOLE, UPDATE CONSOLE ONLY GAMEOBJECTS
			Transform xConsoleOnly = gameObject.transform.Find("consoleOnly");
			if (xConsoleOnly)
			{
				Transform xButtonIcon = xConsoleOnly.Find("buttonIcon");
				if (xButtonIcon)
				{
					xButtonIcon.GetComponent<Image>().sprite = cPlatform.mSprite_ButtonDefined_Inventory;
				}
			}
		}
		else if(cUtil.isPC())
		{
			Transform xConsoleOnly = gameObject.transform.Find("consoleOnly");
			if (xConsoleOnly)
			{
				UnityEngine.Object.Destroy(xConsoleOnly.gameObject);
			}
		}
		else if (cUtil.isMobile())
		{
			Transform xConsoleOnly = gameObject.transform.Find("consoleOnly");
			if (xConsoleOnly)
			{
				UnityEngine.Object.Destroy(xConsoleOnly.gameObject);
			}

			if(mGameObject_BackpackMainGO != null)
			{
				mGameObject_BackpackMainGO.SetActive(false);
			}
			
		}
	}

	private void OnDestroy()
	{
		// Clears a slot only if it still points here, so a newer instance's registration survives
		// this one's destruction.
		if(mSpecificClassInstance == this)
		{
			mSpecificClassInstance = null;
		}

		if (mSpecificClassInstance_Player2 == this)
		{
			mSpecificClassInstance_Player2 = null;
		}
	}

	public override void setActive(bool valIn, bool notifyJoypad = true)
	{
		// Ignores a request that matches the current state once a state has been recorded.
		if (valIn == mIsActive && mIsActive_HASBEENSETYET)
		{
			return;
		}

		// Before any state is recorded, a request to hide is dropped, so the first call that goes
		// through always shows the window.
		if (!mIsActive_HASBEENSETYET)
		{
			if (!valIn)
			{
				return;
			}
		}

		cGUIManager.window_SetActive(this, valIn, true, notifyJoypad);
	}

	public override void onActivated()
	{
		cUtil.log("Playerstats showed");
	}

	public override void onDeactivated()
	{
		cUtil.log("Playerstats hid");
	}

	public void syncKeySprites(int inputTypeIn)
	{
		// Input type 2 hides the backpack hint and leaves the key image as it is.
		if (inputTypeIn == 2)
		{
			if (mGameObject_BackpackMainGO != null)
			{
				mGameObject_BackpackMainGO.SetActive(false);
			}
			return;
		}

		if (mImage_KeySprite_Backpack != null)
		{
			mImage_KeySprite_Backpack.sprite = cPlayer.getMainPlayer().mInputManager_Mem.buttonWrapper_GetSprite_Inventory();

			// The image and the backpack object are shown only when the main player's input
			// manager returns a sprite for the inventory button.
			mImage_KeySprite_Backpack.enabled = mImage_KeySprite_Backpack.sprite != null;

			if (mGameObject_BackpackMainGO != null)
			{
				mGameObject_BackpackMainGO.SetActive(mImage_KeySprite_Backpack.enabled);
			}
		}
	}

	public void syncAllToEntity(cEntity e, bool immediateOrFirstTime, bool forceSyncNames)
	{
		// Entities without player data are skipped, because the MP, SP, EXP and level reads below
		// all go through mPlayerData.
		if (e == null)
		{
			return;
		}
		if (e.mPlayerData == null)
		{
			return;
		}

		this.fullyInit();
		this.windowPosition_Set_AutoFromScreenResolutionChange();

		// setImmediate is used here and set otherwise; the EXP bar's max-then-zero override is
		// cancelled first.
		if (immediateOrFirstTime)
		{
			if (mHP)
			{
				mHP.setImmediate(e.mStatHP_, e.mStatTHP);
			}
			if (mMP)
			{
				mMP.setImmediate(e.mPlayerData.mStatMP, e.mPlayerData.mStatTMP);
			}
			if (mSP)
			{
				mSP.setImmediate(e.mPlayerData.mStatSP, e.mPlayerData.mStatTSP);
			}
			if (mEXP)
			{
				mEXP.cancel_Override_GoToMaxThenBackToZero(false);
				mEXP.setImmediate(e.mPlayerData.mEXP, e.mPlayerData.mEXPTNL);
			}
		}
		else
		{
			if (mHP)
			{
				mHP.set(e.mStatHP_, e.mStatTHP);
			}
			if (mMP)
			{
				mMP.set(e.mPlayerData.mStatMP, e.mPlayerData.mStatTMP);
			}
			if (mSP)
			{
				mSP.set(e.mPlayerData.mStatSP, e.mPlayerData.mStatTSP);
			}
			if (mEXP)
			{
				mEXP.set(e.mPlayerData.mEXP, e.mPlayerData.mEXPTNL);
			}
		}

		if (mTMP_EntityName & forceSyncNames)
		{
			mTMP_EntityName.text = e.getName_CharacterNameIfPossible();
		}

		syncLevel(e);

		if (mStatusIconBar)
		{
			mStatusIconBar.sync(e);
		}

		if (mCompanionModule)
		{
			mCompanionModule.sync(cGameChanger.companion_GetCurrentEntityThatIsntPlayerControlled_InParty(), immediateOrFirstTime, forceSyncNames);
		}

		// Dual view applies when a companion is linked or two-player mode is on. It fades the name
		// in and moves the window down.
		bool xIsDualView = mCompanionModule ? mCompanionModule.mCurrentLinkdEntity != null : false;
		if (cPlayer.m2PlayerModeActive)
		{
			xIsDualView = true;
		}

		if (xIsDualView)
		{
			if (mCanvasFader_EntityName)
			{
				mCanvasFader_EntityName.requestVisible(immediateOrFirstTime, 1f, 0f);
			}

			if (mMoveOffset_WhenPlayerNamesVisible)
			{
				Vector2 xGoalPos = this.mOnScreenPosition_FromWindowPositionSet;
				// For example, an offset local Y of -20, GUI_SUBSCALE 1 and
				// GUI_SCREENSIZESCALE_1OVER 0.5 move the goal 10 units lower.
				xGoalPos.y -= Mathf.Abs(mMoveOffset_WhenPlayerNamesVisible.transform.localPosition.y) * cGameSettings.GUI_SUBSCALE * cGameSettings.GUI_SCREENSIZESCALE_1OVER;
				windowPosition_SetAutoMove(xGoalPos);
			}
		}
		else
		{
			if (mCanvasFader_EntityName)
			{
				mCanvasFader_EntityName.requestHidden(immediateOrFirstTime, 1f);
			}

			if (mMoveOffset_WhenPlayerNamesVisible)
			{
				Vector2 xGoalPos = this.mOnScreenPosition_FromWindowPositionSet;
				// Returns to the base position recorded by the window-position setup.
				windowPosition_SetAutoMove(xGoalPos);
			}
		}
	}

	public void syncHP(cEntity e)
	{
		if (mHP)
		{
			mHP.set(e.mStatHP_, e.mStatTHP);
		}
	}

	public void syncMP(cEntity e)
	{
		if (mMP)
		{
			mMP.set(e.mPlayerData.mStatMP, e.mPlayerData.mStatTMP);
		}
	}

	public void syncSP(cEntity e)
	{
		if (mSP)
		{
			mSP.set(e.mPlayerData.mStatSP, e.mPlayerData.mStatTSP);
		}
	}

	public void syncEXP(cEntity e)
	{
		if (mEXP)
		{
			mEXP.set(e.mPlayerData.mEXP, e.mPlayerData.mEXPTNL);
		}
	}

	public void syncLevel(cEntity e)
	{
		if (mTMP_Level)
		{
			// Produces two lines: a smaller "Lv." and then the number, so level 7 shows "Lv."
			// above "7".
			mTMP_Level.text = "<size=\"3.5\">Lv.\n</size>" + e.mPlayerData.mLevel;
		}
	}

	public void syncVisualLog(cVisualLogEntry[] v)
	{
		if (mTMP_VisualLog == null)
		{
			return;
		}

		// Expects v to have at least nine entries.
		string xData = "";
		//Iterate through backwards
		for (int i = 8; i >= 0; i--)
		{
			xData += v[i].mIsActive == true ? (v[i].mText) : "";
			xData += "<br>";
		}

		mTMP_VisualLog.text = xData;
	}

	public void syncCompanion_StatusOnly(cEntity e)
	{
		// Only updates when e is the companion currently linked to the module.
		if (mCompanionModule && mCompanionModule.mCurrentLinkdEntity == e)
		{
			if (mCompanionModule.mStatusIconBar)
			{
				mCompanionModule.mStatusIconBar.sync(e);
			}
		}
	}

	public void syncCompanion_HPOnly(cEntity e, bool immediately)
	{
		if (mCompanionModule && mCompanionModule.mCurrentLinkdEntity == e)
		{
			// HP is only synced when the companion module also has a status icon bar.
			if (mCompanionModule.mStatusIconBar)
			{
				mCompanionModule.sync_HPOnly(e, immediately);
			}
		}
	}

	public override bool button_HandleClick(cGUIButton bIn, cClickInfo clickInfoIn)
	{
		// Reports every click as not handled.
		return false;
	}
}
