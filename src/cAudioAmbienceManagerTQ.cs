/*
 * Drives looping ambient sound and occasional one-shot dungeon sounds. init fills the shared
 * five-slot array of continuous groups. Update then raises the rain slot's volume each in-game
 * frame and, on the five-second tick, may play a dungeon sound.
 */
using UnityEngine;

public class cAudioAmbienceManagerTQ : cAudioAmbienceManager
{
	public override void init()
	{
		// 0:fire 1:water 2:wind 3:battle 4:rain

		cAudioAmbienceManager.mContinuousSFX = new cAudioClipGroup[5];
		// Only slots 0 and 4 get groups; the null slots are skipped by the volume loop below.
		cAudioAmbienceManager.mContinuousSFX[0] = cAudioSFXTQ.sAmbience_FireLoop;
		cAudioAmbienceManager.mContinuousSFX[1] = null;
		cAudioAmbienceManager.mContinuousSFX[2] = null;
		cAudioAmbienceManager.mContinuousSFX[3] = null;
		cAudioAmbienceManager.mContinuousSFX[4] = cAudioSFXTQ.sAmbience_RainLoop;

		for (int i = 0; i < cAudioAmbienceManager.mContinuousSFX.Length; i++)
		{
			// Each group starts silent, so no loop is heard until volume points raise it.
			if (cAudioAmbienceManager.mContinuousSFX[i] != null)
				cAudioAmbienceManager.mContinuousSFX[i].mAudioSource_SFXOnly.volume = 0;
		}

	}
	public void Update()
	{
		if (!cCore.mAppState_QuickBool_IsInGame)
			return;

		if (cWeatherManager.mWeatherCurrentlyVisibleOnMapOrLevel && cGameSettings.WEATHER_ENABLED && cWeatherManager.mInstance != null)
		{
			// Rain volume follows the current rain severity, scaled by one minus the fade
			// progress: a fade at 0.25 gives a 0.75 factor.
			cAudioAmbienceManager.volumePoints_Add(4, cWeatherManager.mInstance.mWeather_Rain.mCurrentSeverity.mCurrent, (1 - cFadeManager.mPercChanger.mCurrent));
		}

		// Past this point the code runs only on the one-second tick, or on any frame while the
		// game timer is paused overall.
		if (!cUtil.isUniversalTimeActiveThisFrame_1000ms() && !cGameTimer.mIsPausedOverall)
			return;

		if (cUtil.isUniversalTimeActiveThisFrame_5000ms())
		{
			// A 3.6% roll on each five-second tick; the sound plays only on maps whose base type
			// is dungeon, with a random 0.1 to 1.0 argument.
			if (cUtil.randomChance(0.036f))
			{
				if (cMapManager.mCurrentMapData != null && cMapManager.mCurrentMapData.mBaseType == DBMap.BASETYPE_DUNGEON)
				{
					cAudioSFX.play(cAudioSFXTQ.sAmbience_DungeonSounds, cUtil.randomFloat(0.1f, 1.0f));
				}
			}
		}

	}
}
