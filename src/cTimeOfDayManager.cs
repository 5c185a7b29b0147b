/*
 * Keeps one static game clock (hour, minute, weekday) that updateManual advances from frame time.
 * A night-blend lighting colour is recomputed each game minute and on every jump or load. All
 * state is static and shared by every caller, and updateManual must run once per frame for time to
 * pass. The save writes hour, minute and weekday as three Int32s, and parseFromSaveString reads
 * them back in that order.
 */
using System.IO;
using TMPro;
using UnityEngine;

//The game clock: one game minute per real second of unpaused game time
public class cTimeOfDayManager
{
	public enum eDayOfWeek { Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday }

	public const float REALSECONDS_PER_GAMEMINUTE = 1f;
	public const int HOUR_DAY_START = 6, HOUR_NIGHT_START = 20;

	public static int mHour = 10;
	public static int mMinute = 30;
	public static int mDayOfWeek = (int)eDayOfWeek.Monday;
	public static cColor mCurrentLightingColor = new cColor(1f, 1f, 1f, 1f);
	private static float mSecondsIntoMinute = 0f;

	private static cColor mColor_Day = new cColor(1f, 1f, 1f, 1f);
	private static cColor mColor_Night = new cColor(0.25f, 0.28f, 0.5f, 1f);

	public static void updateManual()
	{
		mSecondsIntoMinute += Time.deltaTime * cGameTimer.mTimerMult_Generic;
		// Only one minute advances per call and the leftover stays, so a 2.5 s frame gives one
		// minute now and the 1.5 s backlog is worked off on later frames.
		if (mSecondsIntoMinute < REALSECONDS_PER_GAMEMINUTE) return;
		mSecondsIntoMinute -= REALSECONDS_PER_GAMEMINUTE;
		int hourBefore = mHour;
		mMinute++;
		if (mMinute >= 60) { mMinute = 0; mHour++; }
		if (mHour >= 24) { mHour = 0; mDayOfWeek = (mDayOfWeek + 1) % 7; }
		syncLightingColor();
		if (mHour != hourBefore) cLightManager.syncColor_IfInGame(false);
	}

	public static bool isDaytime() { return mHour >= HOUR_DAY_START && mHour < HOUR_NIGHT_START; }
	//sleeping through the night wakes on the next morning
	public static void setAsDaytime()
	{
		// From 20:00 onwards, waking moves to the next day; 03:00 or midday stay on the same day,
		// and midday goes back to 8:00.
		if (mHour >= HOUR_NIGHT_START) mDayOfWeek = (mDayOfWeek + 1) % 7;
		mHour = 8; mMinute = 0; mSecondsIntoMinute = 0f;
		syncLightingColor();
	}
	public static void setAsNighttime()
	{
		mHour = 21; mMinute = 0; mSecondsIntoMinute = 0f;
		syncLightingColor();
	}

	//full daylight 8:00-18:00, full night 21:00-5:00, blended in between
	public static void syncLightingColor()
	{
		// For example 19:30 gives t = 19.5 and night 0.5.
		float t = mHour + mMinute / 60f;
		float night;
		if (t >= 8f && t < 18f) night = 0f;
		else if (t >= 18f && t < 21f) night = (t - 18f) / 3f;
		else if (t >= 5f && t < 8f) night = 1f - (t - 5f) / 3f;
		else night = 1f;
		mCurrentLightingColor.set(Color.Lerp(mColor_Day.mColor, mColor_Night.mColor, night));
	}

	public static void toString_HourMinute(TextMeshProUGUI tmpIn)
	{
		tmpIn.text = mHour.ToString("00") + ":" + mMinute.ToString("00");
	}
	public static void toString_Day(TextMeshProUGUI tmpIn)
	{
		tmpIn.text = ((eDayOfWeek)mDayOfWeek).ToString();
	}

	public static void toSaveString(BinaryWriter writer)
	{
		writer.Write(mHour);
		writer.Write(mMinute);
		writer.Write(mDayOfWeek);
	}
	public static void parseFromSaveString(BinaryReader reader)
	{
		mHour = reader.ReadInt32();
		mMinute = reader.ReadInt32();
		mDayOfWeek = reader.ReadInt32();
		mSecondsIntoMinute = 0f;
		syncLightingColor();
	}
}
