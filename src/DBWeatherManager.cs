/*
 * Drives rain and snow as eased severities that feed particle emitters, lighting darkness and
 * occasional ambient audio. cWeatherManager keeps the weather state in statics, and
 * state_SetWeather records a state that state_Sync_Sub turns into severity targets for each
 * cWeatherItem. Every frame Update advances both items, which push emission to their linked
 * modules and, for rain, resync lighting. Once per second it counts down the time left and, unless
 * a region fixed the weather, flips between normal and rain when it runs out. Snow comes only from
 * state_SetWeather with STATE_SNOWING, since random changes choose only normal or rain.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// One weather kind whose severity eases toward a target and drives the emission of its particle
/// modules.
/// </summary>
public class cWeatherItem
{
    public string mDebugName;
    /// <summary>
    /// Set for rain only, whose severity feeds getCurrentWeatherDarkness_0IsNone, so lighting is
    /// resynced as it changes.
    /// </summary>
    public bool mSyncLightingIfUpdated;
    public cWeatherParticleSystemModule[] mLinkedWeatherParticleSystemModules;
    public cPercChanger mCurrentSeverity = new cPercChanger(0f, 0.1f, 0f);
    private cAudioClipGroup mAudio_AmbienceToPlayEveryNowAndthen;
    /// <summary>
    /// Severity at or above which the ambience may play; 0.5 unless
    /// setAudioAmbienceToPlayEveryNowAndThen passes another value.
    /// </summary>
    private float mAudio_AmbienceToPlayEveryNowAndthen_OnlyIfSeverityAbove = 0.5f;

    public cWeatherItem(bool syncLightingIfUpdated, string debugNameIn)
    {
        this.mSyncLightingIfUpdated = syncLightingIfUpdated;
        this.mDebugName = debugNameIn;
    }

    /// <summary>
    /// Immediate changes set current and target together and push emission now; otherwise only the
    /// target moves and updateManual eases current toward it, syncing as it goes.
    /// </summary>
    public void setSeverity(float valIn, bool transitionImmediately)
    {
        if (transitionImmediately)
        {
            this.mCurrentSeverity.setCurrentAndTarget_AsSame(valIn);
            this.syncToLinkedParticleSystemModules(transitionImmediately);
            return;
        }
        else
        {
            this.mCurrentSeverity.setTarget(valIn);
        }
    }

    /// <summary>
    /// Sends the current severity to each linked module, skipping null entries.
    /// </summary>
    public void syncToLinkedParticleSystemModules(bool transitionImmediately)
    {
        if (this.mLinkedWeatherParticleSystemModules != null)
        {
            for (int i = 0; i < this.mLinkedWeatherParticleSystemModules.Length; i++)
            {
                if (this.mLinkedWeatherParticleSystemModules[i] != null)
                {
                    this.mLinkedWeatherParticleSystemModules[i].particle_SetEmission(this.mCurrentSeverity.mCurrent, transitionImmediately);
                }
            }
        }
    }

    public void setAudioAmbienceToPlayEveryNowAndThen(cAudioClipGroup audioIn, float onlyIfSeverityAbove = 0.5f)
    {
        this.mAudio_AmbienceToPlayEveryNowAndthen = audioIn;
        this.mAudio_AmbienceToPlayEveryNowAndthen_OnlyIfSeverityAbove = onlyIfSeverityAbove;
    }

    /// <summary>
    /// Advances severity by scaled frame time; when updateLinear returns true and weather is both
    /// shown and enabled, emission is resynced and, if mSyncLightingIfUpdated is set, lighting too.
    /// </summary>
    public void updateManual(bool isCurrentlyVisibleOnMapOrLevel)
    {
        if (this.mCurrentSeverity.updateLinear(Time.deltaTime * cGameTimer.mTimerMult_Generic))
        {
            if (isCurrentlyVisibleOnMapOrLevel && cGameSettings.WEATHER_ENABLED)
            {
                this.syncToLinkedParticleSystemModules(false);

                if (cGameSettings.WEATHER_ENABLED && this.mSyncLightingIfUpdated)
                {
                    cLightManager.syncColor_IfInGame(false);
                }
            }
        }

        // The ambience needs all of these: weather shown and enabled, a clip set, severity at or
        // above the threshold, the five-second tick, a 10% roll, no overall pause and no active
        // card game. If that tick fires once per five seconds, a qualifying storm plays it about
        // once per fifty seconds on average.
        if (isCurrentlyVisibleOnMapOrLevel)
        {
            if (cGameSettings.WEATHER_ENABLED)
            {
                if (this.mAudio_AmbienceToPlayEveryNowAndthen != null)
                {
                    if (this.mCurrentSeverity.mCurrent >= this.mAudio_AmbienceToPlayEveryNowAndthen_OnlyIfSeverityAbove)
                    {
                        if (cUtil.isUniversalTimeActiveThisFrame_5000ms())
                        {
                            if (cUtil.randomChance(0.1f))
                            {
                                if (!cGameTimer.mIsPausedOverall)
                                {
                                    if (!cCardGameManager.isActive())
                                    {
                                        cAudioSFX.play(this.mAudio_AmbienceToPlayEveryNowAndthen, cUtil.randomFloat(0.3f, 1f));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// Scene component owning the two weather items and their particle modules; its statics hold the
/// weather state, so the state can be set while no instance exists.
/// </summary>
public class cWeatherManager : MonoBehaviour
{
    public const int STATE_NORMAL = 0;
    public const int STATE_RAINING = 1;
    public const int STATE_SNOWING = 2;
    private const int STATE_MAXSTATES = 3;

    public cWeatherItem mWeather_Rain = new cWeatherItem(true, "Rain");
    public cWeatherItem mWeather_Snow = new cWeatherItem(false, "Snow");
    public cWeatherParticleSystemModule mWeatherParticleModule_Rain;
    public cWeatherParticleSystemModule mWeatherParticleModule_RainSplats;
    public cWeatherParticleSystemModule mWeatherParticleModule_Snow;
    [System.NonSerialized] private cWeatherParticleSystemModule[] mWeatherParticleModule_AsArrayList;

    /// <summary>
    /// Current state, one of the STATE_ constants.
    /// </summary>
    public static int mCurrentState_Static = 0;
    /// <summary>
    /// Severity in 0 to 1 that state_Sync_Sub applies to the active state's item.
    /// </summary>
    public static float mCurrentState_TargetSeverity = 0f;
    /// <summary>
    /// Seconds until Update randomises the weather; not counted down while
    /// mCurrentState_WasSetByRegion is true.
    /// </summary>
    public static float mCurrentState_TimeLeft_Seconds = 1f;
    /// <summary>
    /// While true, the timed change is stopped and random changes need forceDoThis.
    /// </summary>
    public static bool mCurrentState_WasSetByRegion = false;
    public static bool mWeatherCurrentlyVisibleOnMapOrLevel = false;
    public static cWeatherManager mInstance;

    [System.NonSerialized] private float mLastSyncedSimulationSpeed = 1f;

    /// <summary>
    /// Registers the singleton and links modules: rain drives the rain and splat modules, snow only
    /// the snow module, and rain gets thunder ambience. The arrays capture the module fields as
    /// they are when Awake runs.
    /// </summary>
    public void Awake()
    {
        cWeatherManager.mInstance = this;

        this.mWeatherParticleModule_AsArrayList = new cWeatherParticleSystemModule[]
        {
            this.mWeatherParticleModule_Rain,
            this.mWeatherParticleModule_RainSplats,
            this.mWeatherParticleModule_Snow
        };

        this.mWeather_Rain.mLinkedWeatherParticleSystemModules = new cWeatherParticleSystemModule[]
        {
            this.mWeatherParticleModule_Rain,
            this.mWeatherParticleModule_RainSplats
        };

        this.mWeather_Snow.mLinkedWeatherParticleSystemModules = new cWeatherParticleSystemModule[]
        {
            this.mWeatherParticleModule_Snow
        };

        this.mWeather_Rain.setAudioAmbienceToPlayEveryNowAndThen(cAudioSFXTQ.sAmbience_RainThunder);
    }

    /// <summary>
    /// Clears the singleton only if it still points here, so a newer instance that already
    /// registered keeps its place.
    /// </summary>
    public void OnDestroy()
    {
        if (cWeatherManager.mInstance == this)
        {
            cWeatherManager.mInstance = null;
        }
    }

    /// <summary>
    /// A new game starts clear, applied immediately, not region-set, with the countdown left as it
    /// was.
    /// </summary>
    public static void resetToNewGame()
    {
        cWeatherManager.state_SetWeather(cWeatherManager.STATE_NORMAL, 0f, false, true, false, false);
    }

    /// <summary>
    /// Stores the setting, then shows modules only when weather is enabled and the current map or
    /// level shows it, and resyncs lighting since darkness is 0 while weather is disabled.
    /// </summary>
    public static void setWeatherEnabled_Gracefully_Confg(bool valIn)
    {
        cGameSettings.WEATHER_ENABLED = valIn;

        if (cWeatherManager.mInstance)
        {
            if (cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList != null)
            {
                for (int i = 0; i < cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList.Length; i++)
                {
                    if (cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList[i] != null)
                    {
                        cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList[i].setVisible(cGameSettings.WEATHER_ENABLED ? cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel : false);
                    }
                }
            }
        }

        cLightManager.syncColor_IfInGame(false);
    }

    /// <summary>
    /// Rain severity scaled by 0.48, so full rain gives 0.48 and severity 0.5 gives 0.24; snow adds
    /// nothing, and a missing instance or disabled weather gives 0.
    /// </summary>
    public static float getCurrentWeatherDarkness_0IsNone()
    {
        const float multiply = 0.48f;

        if (cWeatherManager.mInstance == null || !cGameSettings.WEATHER_ENABLED)
        {
            return 0f;
        }

        return cWeatherManager.mInstance.mWeather_Rain.mCurrentSeverity.mCurrent * multiply;
    }

    /// <summary>
    /// Forwards to each module, relying on the array Awake built.
    /// </summary>
    public static void sizeSync_Apply()
    {
        if (cWeatherManager.mInstance == null)
        {
            return;
        }

        for (int i = 0; i < cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList.Length; i++)
        {
            if (cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList[i] != null)
            {
                cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList[i].sizeSync_Apply();
            }
        }
    }

    /// <summary>
    /// Picks normal or rain at a random severity between 0.3 and 1, resets the countdown to 60 to
    /// 360 seconds and applies it now. A region-set state blocks this unless forceDoThis is true,
    /// while isFromRegionClosing lifts the block first. forceDifferentState turns normal into rain
    /// and any other state, snow included, into normal; otherwise a coin flip decides and may
    /// repeat the current state.
    /// </summary>
    public static void state_RandomiseNow_NormalOrRainOnly(bool immediately, bool forceDifferentState, bool isFromRegionClosing = false, bool forceDoThis = false)
    {
        if (isFromRegionClosing)
        {
            cWeatherManager.mCurrentState_WasSetByRegion = false;
        }

        if (cWeatherManager.mCurrentState_WasSetByRegion)
        {
            if (!forceDoThis)
            {
                return;
            }
        }

        int choice = cWeatherManager.mCurrentState_Static == cWeatherManager.STATE_NORMAL ? cWeatherManager.STATE_RAINING : cWeatherManager.STATE_NORMAL;

        if (!forceDifferentState)
        {
            choice = cUtil.randomBool() ? cWeatherManager.STATE_NORMAL : cWeatherManager.STATE_RAINING;
        }

        cWeatherManager.state_SetWeather(choice, cUtil.randomFloat(0.3f, 1f), true, immediately, false, true);
    }

    /// <summary>
    /// On loading a map or level it records visibility and, when weather is enabled, shows or hides
    /// the modules. A visible load stops snow emission at once and forces a fresh normal-or-rain
    /// pick even over a region-set state. The final sync applies severities immediately either way.
    /// </summary>
    public static void state_SyncFromMapOrLevelLoad(bool weatherVisibleOnThisMapOrLevel)
    {
        cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel = weatherVisibleOnThisMapOrLevel;

        if (cGameSettings.WEATHER_ENABLED)
        {
            if (cWeatherManager.mInstance != null)
            {
                for (int i = 0; i < cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList.Length; i++)
                {
                    if (cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList[i] != null)
                    {
                        cWeatherManager.mInstance.mWeatherParticleModule_AsArrayList[i].setVisible(cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel);
                    }
                }

                if (cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel)
                {
                    cUtil.log("STOP SNNOWING!");
                    cWeatherManager.mInstance.mWeatherParticleModule_Snow.particle_SetEmission(0f, true);
                    cWeatherManager.state_RandomiseNow_NormalOrRainOnly(
                        immediately: true, forceDifferentState: false, isFromRegionClosing: false, forceDoThis: true);
                }
            }
        }

        cWeatherManager.state_Sync_Sub(true);
    }

    /// <summary>
    /// Records the state, the clamped severity and the region flag. A region-set state gets 1
    /// second left, which Update does not count down; otherwise the countdown is randomised to 60
    /// to 360 seconds on request or left as is. Graphics follow only when changeGraphicsNow is
    /// true.
    /// </summary>
    public static void state_SetWeather(int stateIn, float severityIn_0to1, bool changeGraphicsNow, bool transitionImmediately, bool wasSetByRegion, bool randomiseTimeLeftNow)
    {
        cUtil.log("state_SetWeather, state=" + stateIn + ", from region=" + wasSetByRegion);
        cWeatherManager.mCurrentState_Static = stateIn;
        cWeatherManager.mCurrentState_TargetSeverity = Mathf.Clamp(severityIn_0to1, 0f, 1f);
        cWeatherManager.mCurrentState_WasSetByRegion = wasSetByRegion;

        if (cWeatherManager.mCurrentState_WasSetByRegion)
        {
            cWeatherManager.mCurrentState_TimeLeft_Seconds = 1f;
        }
        else if (randomiseTimeLeftNow)
        {
            cWeatherManager.mCurrentState_TimeLeft_Seconds = cUtil.randomFloat(60f, 360f) * 1f;
        }

        if (changeGraphicsNow)
        {
            cWeatherManager.state_Sync_Sub(transitionImmediately);
        }
    }

    /// <summary>
    /// Turns the state into severity targets: the active kind gets the target severity and the
    /// other 0, and normal sets both to 0. A state outside the three constants changes nothing.
    /// </summary>
    private static void state_Sync_Sub(bool transitionImmediately)
    {
        if (cWeatherManager.mInstance == null)
        {
            return;
        }

        if (cWeatherManager.mCurrentState_Static == cWeatherManager.STATE_NORMAL)
        {
            cWeatherManager.mInstance.mWeather_Rain.setSeverity(0f, transitionImmediately);
            cWeatherManager.mInstance.mWeather_Snow.setSeverity(0f, transitionImmediately);
        }
        else if (cWeatherManager.mCurrentState_Static == cWeatherManager.STATE_RAINING)
        {
            cWeatherManager.mInstance.mWeather_Rain.setSeverity(cWeatherManager.mCurrentState_TargetSeverity, transitionImmediately);
            cWeatherManager.mInstance.mWeather_Snow.setSeverity(0f, transitionImmediately);
        }
        else if (cWeatherManager.mCurrentState_Static == cWeatherManager.STATE_SNOWING)
        {
            cWeatherManager.mInstance.mWeather_Rain.setSeverity(0f, transitionImmediately);
            cWeatherManager.mInstance.mWeather_Snow.setSeverity(cWeatherManager.mCurrentState_TargetSeverity, transitionImmediately);
        }
    }

    /// <summary>
    /// Eases both items each frame. On each one-second tick, unless the region set the weather, the
    /// countdown drops by 1, and at 0 the weather flips between normal and rain, eased rather than
    /// immediate.
    /// </summary>
    public void Update()
    {
        this.mWeather_Rain.updateManual(cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel);
        this.mWeather_Snow.updateManual(cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel);

        if (!cWeatherManager.mCurrentState_WasSetByRegion)
        {
            if (cUtil.isUniversalTimeActiveThisFrame_1000ms())
            {
                cWeatherManager.mCurrentState_TimeLeft_Seconds -= 1f;

                if (cWeatherManager.mCurrentState_TimeLeft_Seconds <= 0f)
                {
                    cWeatherManager.state_RandomiseNow_NormalOrRainOnly(false, true);
                }
            }
        }
    }
}
