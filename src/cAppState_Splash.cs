using UnityEngine;

/// <summary>
/// The first state. It loads the app's resources one cCore stage per frame (action 10 starts it,
/// action 11 reports it done), then loads the main menu. The other states send the user here
/// until this has run once.
/// </summary>
public class cAppState_Splash : cAppState
{
	public static bool mHasSplashBeenInit = false;
	public static cAppState_Splash mInstance = null;
	
	public bool mHasRequestedLoad = false;
	public bool mIsLoadingResources = false;
	public bool mHasCompleted = false;
	public int mStagesLoaded = 0;
	
	private void Awake()
	{
		cCore.setIsInSplash();
	}
	
	private void Start()
	{
		mInstance = this;
		cCore.appState_SetCurrent(this);
		init_BeforeCameraReady();
	}
	
	private void OnDestroy()
	{
		if (mInstance == this) { mInstance = null; }
	}
	
	public void notify_RequestLoadResources()
	{
		if (mHasRequestedLoad) { return; }
		mHasRequestedLoad = true;
		mIsLoadingResources = true;
		cUtil.log("cAppState_Splash - load resources");
	}
	
	public void notify_Completed()
	{
		if (mHasCompleted) { return; }
		mHasCompleted = true;
		mHasSplashBeenInit = true;
		cUtil.log("cAppState_Splash - completed, stages loaded=" + mStagesLoaded);
		cCore.appState_SetCurrent(null);
		this.enabled = false;
		cUtil.scene_Load("sceneAppState_MainMenu");
	}
	
	public override void updateManual()
	{
		if (mHasCompleted) { return; }
		if (!mHasRequestedLoad)
		{
			cActionManager.processAction(new cAction(cActionManager.ACTION_GAMESTATE_SPLASH_LOADRESOURCES), null);
			return;
		}
		if (!mIsLoadingResources) { return; }
		
		// One stage per frame, so the splash keeps drawing between stages.
		bool done;
		cCore.loadAllAppResources_Next(out done);
		if (!done) { mStagesLoaded++; return; }
		mIsLoadingResources = false;
		cActionManager.processAction(new cAction(cActionManager.ACTION_GAMESTATE_SPLASH_COMPLETE), null);
	}
}
