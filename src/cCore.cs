using UnityEngine.SceneManagement;
using UnityEngine.Assertions;
using UnityEngine.Assertions.Must;

using UnityEngine;
using UnityEngine.TextCore;


public class cCore : MonoBehaviour
{
	public static cCore mInstance = null; // Singleton instance.

	public static bool mHasLoadedAppResources = false;
	public static bool mWindowHasFocus = true;

	public static cAppState mAppState_Current = null;
	public static bool mAppState_QuickBool_IsInSplash = false;
	public static bool mAppState_QuickBool_IsInMainMenu = false;
	public static bool mAppState_QuickBool_IsInGame = false;

	private static bool mCloseApplicationRequest = false;

	public static int mLoadingResourcesStages_Current = 0;
	public const int mLoadingResourcesStages_Max = 10;

	public static int mScreenHeightPrevious = -1;


	void Awake()
	{
		//	Check if instance already exists

		if (mInstance != null)
		{
			Destroy(this.gameObject);
			return;
		}

		mInstance = this;
		DontDestroyOnLoad(this.gameObject);

		cUtil.init();

		cGameSettings.init();

		cSteamPlatform.create();
		cPlatform.setKeySprites_PCXbox(false);

		Cursor.visible = cUtil.isPC();
	}

	

	public static bool isInSplash() { return mAppState_QuickBool_IsInSplash; }
	public static bool isInMainMenu() { return mAppState_QuickBool_IsInMainMenu; }
	public static bool isInGame() { return mAppState_QuickBool_IsInGame; }
	public static void setIsInSplash()
	{
		mAppState_QuickBool_IsInSplash = true;
		mAppState_QuickBool_IsInMainMenu = false;
		mAppState_QuickBool_IsInGame = false;
	}
	public static void setIsInMainMenu()
	{
		mAppState_QuickBool_IsInSplash = false;
		mAppState_QuickBool_IsInMainMenu = true;
		mAppState_QuickBool_IsInGame = false;
	}
	public static void setIsInGame()
	{
		mAppState_QuickBool_IsInSplash = false;
		mAppState_QuickBool_IsInMainMenu = false;
		mAppState_QuickBool_IsInGame = true;
	}
	public static void closeApplication_Request()
	{
		mCloseApplicationRequest = true;
	}
	private void closeApplication_Final()
	{
		if (cUtil.isConsole())
			return; // Might be handled by psystems lifecycle, so just do nothing and let the func run every frame 

		#if UNITY_STANDALONE
			Application.Quit();
		#endif
	}
	private void OnDestroy()
	{
		if (mInstance == this)
		{
			cSpawnManager.unloadAssetBundles();
		}
	}
	public static void appState_SetCurrent(cAppState appStateIn)
	{
		mAppState_Current = appStateIn;
	}
	void OnApplicationFocus(bool hasFocus)
	{
		cCore.mWindowHasFocus = hasFocus;
	}
	

	public static void loadAllAppResources_Next(out bool hasCompleted)
	{
		if (cCore.mHasLoadedAppResources || cCore.mLoadingResourcesStages_Current >= cCore.mLoadingResourcesStages_Max)
		{
			hasCompleted = true;
			return;
		}
		

		if (cCore.mLoadingResourcesStages_Current == 0)
		{
			loadAllAppResources_Stage0(false);
		}
		else if (cCore.mLoadingResourcesStages_Current == 1)
		{
			loadAllAppResources_Stage1();
		}
		else if (cCore.mLoadingResourcesStages_Current == 2)
		{
			loadAllAppResources_Stage2();
		}
		else if (cCore.mLoadingResourcesStages_Current == 3)
		{
			loadAllAppResources_Stage3();
		}
		else if (cCore.mLoadingResourcesStages_Current == 4)
		{
			loadAllAppResources_Stage4();
		}
		else if (cCore.mLoadingResourcesStages_Current == 5)
		{
			loadAllAppResources_Stage5();
		}
		else if (cCore.mLoadingResourcesStages_Current == 6)
		{
			loadAllAppResources_Stage6();
		}
		else if (cCore.mLoadingResourcesStages_Current == 7)
		{
			loadAllAppResources_Stage7();
		}
		else if (cCore.mLoadingResourcesStages_Current == 8)
		{
			loadAllAppResources_Stage8();
		}
		else if (cCore.mLoadingResourcesStages_Current == 9)
		{
			loadAllAppResources_Stage9();
		}

		hasCompleted = false;
	}

	public static void loadAllAppResources_Stage0(bool loadAllTheOTherStagesNowToo)
	{
		if (cCore.mHasLoadedAppResources)
			return;


		if (cGameSettings.AUDIO_ENABLED_DURING_EDITOR == false)
			cGameSettings.AUDIO_ENABLED_DURING_EDITOR = true; // Grab all sfx attachments before disabling!

		cConfigManager.loadConfig();

		if (cGameSettings.AUDIO_ENABLED_DURING_EDITOR == false)
		{
			cGameSettings.AUDIO_VOLUMEMULT_MUSIC = 0;
			cGameSettings.AUDIO_VOLUMEMULT_SFX = 0;
		}

		
		cSpawnManager.init();

		cAudioMusicTQ.init();
		cAudioSFXTQ.init();
		
		cGameSaveManager.init(); //  Saves Config
		cLightManager.init();
		cBuff.init();

		if (DBElement.mInstance != null)
			DBElement.mInstance.loadDatabase();

		int amtToInit = 2;
		for (int i = 0; i < amtToInit; i++)
		{
			cPlayer player = cPlayer.staticContainer_CreateNewPlayer();

			if (i == 0)
				player.setPlayerActive(true);
		}

		cVisualLogManager.init();

		if (cUtil.isMobile())
			cGameChanger.batterSaver_Set(cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY);
		else if (cUtil.isNintendoSwitch())
			Application.targetFrameRate = 60;

		cCore.mLoadingResourcesStages_Current += 1;

		if (loadAllTheOTherStagesNowToo)
		{
			loadAllAppResources_Stage1();
			loadAllAppResources_Stage2();
			loadAllAppResources_Stage3();
			loadAllAppResources_Stage4();
			loadAllAppResources_Stage5();
			loadAllAppResources_Stage6();
			loadAllAppResources_Stage7();
			loadAllAppResources_Stage8();
			loadAllAppResources_Stage9();
		}
	}

	public static void loadAllAppResources_Stage1()
	{
		DBSkill.mInstance.loadDatabase();
		DBEquipSlot.mInstance.loadDatabase();

		if (DBStatus.mInstance != null)
			DBStatus.mInstance.loadDatabase();

		cCore.mLoadingResourcesStages_Current += 1;
	}
	public static void loadAllAppResources_Stage2()
	{
		DBItem.mInstance.loadDatabase();
		DBPOI.mInstance.loadDatabase();

		if (DBCard.mInstance != null)
			DBCard.mInstance.loadDatabase();

		if (DBFaction.mInstance != null)
			DBFaction.mInstance.loadDatabase();

		if (DBProjectile.mInstance != null)
			DBProjectile.mInstance.loadDatabase();

		cCore.mLoadingResourcesStages_Current += 1;
	}
	public static void loadAllAppResources_Stage3()
	{
		DBMapObject.mInstance.loadDatabase();


		if (DBMount.mInstance != null)
			DBMount.mInstance.loadDatabase();

		cCore.mLoadingResourcesStages_Current += 1;
	}
	public static void loadAllAppResources_Stage4()
	{
		DBEntity.mInstance.loadDatabase();
		cCore.mLoadingResourcesStages_Current += 1;
	}
	public static void loadAllAppResources_Stage5()
	{
		DBShop.mInstance.loadDatabase();
		DBTreasure.mInstance.loadDatabase();
		cCore.mLoadingResourcesStages_Current += 1;
	}
	public static void loadAllAppResources_Stage6()
	{
		DBTerrain.mInstance.loadDatabase();
		cCore.mLoadingResourcesStages_Current += 1;
	}
	public static void loadAllAppResources_Stage7()
	{
		if (DBWaypoint.mInstance != null)
			DBWaypoint.mInstance.loadDatabase();

		if (DBCharacter.mInstance != null)
			DBCharacter.mInstance.loadDatabase();

		if (DBLiterature.mInstance != null)
			DBLiterature.mInstance.loadDatabase();

		if (DBRecipe.mInstance != null)
			DBRecipe.mInstance.loadDatabase();

		if (DBQuest.mInstance != null)
			DBQuest.mInstance.loadDatabase();

		if (DBLock.mInstance != null)
			DBLock.mInstance.loadDatabase();

		if (DBCutscene.mInstance != null)
			DBCutscene.mInstance.loadDatabase();

		
		DBSwitch.mInstance.loadDatabase();

		if (DBMap.mInstance != null)
			DBMap.mInstance.loadDatabase();

		if (DBLevel.mInstance != null)
			DBLevel.mInstance.loadDatabase();

		if (DBDialogue.mInstance != null)
			DBDialogue.mInstance.loadDatabase();

		if (DBBackground.mInstance != null)
			DBBackground.mInstance.loadDatabase();

		cCore.mLoadingResourcesStages_Current += 1;
	}

	public static void loadAllAppResources_Stage8()
	{
		if (DBAbility.mInstance != null)
			DBAbility.mInstance.loadDatabase();


		if (DBTutorial.mInstance != null)
			DBTutorial.mInstance.loadDatabase();

		if (DBFishingArea.mInstance != null)
			DBFishingArea.mInstance.loadDatabase();

		if (DBAchievement.mInstance != null)
			DBAchievement.mInstance.loadDatabase();

		//This must be last after all loaded data loaded
		if (cPlatform.mInstance != null)
			cPlatform.mInstance.initResources();

		cCore.mLoadingResourcesStages_Current += 1;
	}

	public static void loadAllAppResources_Stage9()
	{
		cJoypadDeviceAssigner.init();
		cGameSaveManager.playerEntity_Get(0, true); // Create entity so we can draw stats at start



		cSpawnManager.loadAssetBundles_Async_Cards();

		cCore.mLoadingResourcesStages_Current += 1;
		cCore.mHasLoadedAppResources = true;
	}



	void Update()
	{
		if (cCore.mCloseApplicationRequest)
		{
			this.closeApplication_Final();
			return;
		}

		if (Screen.height != cCore.mScreenHeightPrevious)
		{
			if (cUtil.isNintendoSwitch())
			{
				if (cCore.mScreenHeightPrevious > 0)
					cGUIManager.notifyScreenResolutionChanged();

				cCore.mScreenHeightPrevious = Screen.height;
			}
		}
			

		cUtil.universalAnimation_Update();

		cUtil.updateUniversalTimeLeft();

		cColor.static_UpdateManual();
		cASyncManager.update();

		if (cPlayer.mStaticContainer_TotalPlayers > 0)
			cPlayer.staticContainer_UpdateInputManagers();

		cJoypadDeviceAssigner.updateManual();

		if (cPlatform.mInstance != null)
			cPlatform.mInstance.updateManual();


		if (mAppState_Current != null)
			mAppState_Current.updateManual();


		cGameChanger.updateManual();
		
	}

	void FixedUpdate()
	{
		cUtil.updateUniversalTimeLeft_FIXED_UPDATE();
	}

}
