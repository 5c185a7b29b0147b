/*
 * Steam version of the platform layer for achievements and the user's Steam ID. create spawns the
 * object, makes it the shared cPlatform instance and keeps it across scenes. OnEnable registers
 * the stat and achievement callbacks. updateManual, called each frame, asks Steam for the current
 * stats until the request is accepted. It waits for the received callback to mark the stats valid
 * before setting mHasfullyInit. After that, achievement_Unlock sets an achievement and raises a
 * flag, and the next updateManual pushes it to Steam with StoreStats. Every callback ignores
 * results for other game IDs.
 */
using UnityEngine;
using Steamworks;

public class cSteamPlatform : cPlatform {
    public static cSteamPlatform mSpecificClassInstance = null;

    /// <summary>
    /// Once the ID has been read it is cached, and later calls return it without querying Steam.
    /// </summary>
    private static bool mSteamID_HasGot = false;
    public static string mSteamID = "";
    public static AppId_t STEAM_APP_ID = new AppId_t(0u); //placeholder: the Steam app id

    public bool mHasfullyInit = false;

    private CGameID mGameID;
    private bool mStoreStats = false;
    private bool mRequestedStats = false;
    private bool mStatsValid = false;

    protected Callback<UserStatsReceived_t> mUserStatsReceived;
    protected Callback<UserStatsStored_t> mUserStatsStored;
    protected Callback<UserAchievementStored_t> mUserAchievementStored;

    public static void create() {
        cSteamPlatform newPlatform = cSpawnManager.steam_SpawnGameObject().GetComponent<cSteamPlatform>();
        cPlatform.mInstance = newPlatform;
        GameObject.DontDestroyOnLoad(cPlatform.mInstance); //never destroyed
        mSpecificClassInstance = newPlatform;
        newPlatform.createSub();
    }
    private void createSub() {
    }
    /// <summary>
    /// Callbacks are only registered when Steam is already initialized when the component is
    /// enabled. Otherwise no stats callbacks arrive, and mHasfullyInit stays false.
    /// </summary>
    private void OnEnable() {
        if (SteamManager.Initialized == false) {
            return;
        }
        mGameID = new CGameID(SteamUtils.GetAppID());

        mUserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
        mUserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);
        mUserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);
    }
    public override void initResources() {
    }

    //#####################################
    //---------------------------------------
    public static bool getSteamIDAsString(out string steamID) {
        if (mSteamID_HasGot) {
            steamID = mSteamID;
            return true;
        }
        if (SteamManager.Initialized == false) {
            steamID = "SteamNullID";
            return false;
        }
        CSteamID id = SteamUser.GetSteamID();
        if (id.IsValid() == false) {
            steamID = "SteamNullID";
            return false;
        }

        mSteamID = id.m_SteamID + "";
        mSteamID_HasGot = true;
        steamID = mSteamID;
        return true;
    }
    /// <summary>
    /// When Steam reports that it must relaunch the game through its client, this instance quits.
    /// </summary>
    public static void restartIfNecessary() {
        if (SteamAPI.RestartAppIfNecessary(STEAM_APP_ID)){
            Application.Quit();
            return;
        }
    }

    //#####################################
    //---------------------------------------
    public static void achievement_Unlock(cAchievementData achievementIn) {
        if (mSpecificClassInstance != null) {
            mSpecificClassInstance.achievement_Unlock_Sub(achievementIn);
        }
    }
    /// <summary>
    /// Requests made before the stats are valid are dropped rather than queued. The achievement
    /// name is "ACH_" followed by the database index, so index 5 becomes "ACH_5".
    /// </summary>
    private void achievement_Unlock_Sub(cAchievementData achievementIn) {
        cUtil.log("STEAM request unlock achievement id=" + achievementIn);
        if (mHasfullyInit == false) {
            return;
        }
        cUtil.log("STEAM Setting achievement...");
        SteamUserStats.SetAchievement("ACH_"+ achievementIn.mIndexInDatabase);

        cUtil.log("STEAM Setting achievement... Waiting for callback...");
        // The store is deferred to the next updateManual, so several unlocks in one frame share
        // one StoreStats call.
        mStoreStats = true;
    }

    //#####################################
    //---------------------------------------
    void OnAchievementStored(UserAchievementStored_t pCallback) {
        cUtil.log("OnAchievementStored, pass=" + ((ulong)mGameID == pCallback.m_nGameID));
        if ((ulong)mGameID == pCallback.m_nGameID) {
            // A max progress of 0 marks a full unlock, while other values report progress as a
            // current/max pair.
            if (pCallback.m_nMaxProgress == 0) {
                Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
            } else {
                Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
            }
        }
    }
    void OnUserStatsReceived(UserStatsReceived_t pCallback) {
        if (SteamManager.Initialized == false) {
            return;
        }
        if ((ulong)mGameID == pCallback.m_nGameID) {
            if (EResult.k_EResultOK == pCallback.m_eResult) {
                cUtil.log("Received stats and achievements from Steam\n");
                // This flag is what lets updateManual set mHasfullyInit and start flushing stores.
                mStatsValid = true;
            } else {
                cUtil.log("RequestStats - failed, " + pCallback.m_eResult);
            }
        }
    }
    void OnUserStatsStored(UserStatsStored_t pCallback) {
        if ((ulong)mGameID == pCallback.m_nGameID) {
            if (EResult.k_EResultOK == pCallback.m_eResult) {
                cUtil.log("StoreStats - success");
            } else if (EResult.k_EResultInvalidParam == pCallback.m_eResult) {
                //One or more stats we set broke a constraint. They've been reverted,
                //and we should re-iterate the values now to keep in sync.

                cUtil.log("StoreStats - some failed to validate");
                        
                // Fake up a callback here so that we re-load the values.
                UserStatsReceived_t callback = new UserStatsReceived_t();
                callback.m_eResult = EResult.k_EResultOK;
                callback.m_nGameID = (ulong)mGameID;
                OnUserStatsReceived(callback);
            } else {
                cUtil.log("StoreStats - failed, " + pCallback.m_eResult);
            }
        }
    }
    public override void updateManual() {
        if (SteamManager.Initialized == false) {
            return;
        }
        if (mRequestedStats == false) {
            // If we're not signed on at this point, we can't get anything, so assume failure and bail
            if (SteamManager.Initialized == false) {
                mRequestedStats = true;
                return;
            }
            bool request = SteamUserStats.RequestCurrentStats();
            // The flag keeps the result of the request, so a rejected request is retried on the
            // next frame until Steam accepts it.
            mRequestedStats = request;
        }
        if (mStatsValid == false) { return; }
        mHasfullyInit = true;

        // store stats
        if (mStoreStats) {
            SteamUserStats.StoreStats();
            mStoreStats = false;
        }
    }
}
