/*
 * Static helpers shared across the game: camera extent in Unity units, direction vectors, platform
 * checks, random and maths wrappers, culture-invariant formatting, separator-based save-string
 * fields, resource loading, and two sets of seven periodic timers. init fills the timer
 * countdowns. Each frame updateUniversalTimeLeft sets the per-frame flags, and
 * universalAnimation_Update reads the 250 ms flag, so calling it before that update uses the
 * previous frame's flag. The fixed-step set is updated separately and also flips a toggle on each
 * firing.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.U2D;

public class cUtil
{
	/// <summary>
	/// The defaults describe a 16 by 9 view; only setUnityCameraWH changes them, and it keeps the
	/// halves and the height-to-width ratio in step.
	/// </summary>
	public static float mUnityW = 16f, mUnityH = 9f, mUnityWHalf = 8f, mUnityHHalf = 4.5f, mUnityHOverW = 9f / 16f;

	public static Vector2 VECTOR2_N = new Vector2(0f, 1f), VECTOR2_S = new Vector2(0f, -1f), VECTOR2_E = new Vector2(1f, 0f), VECTOR2_W = new Vector2(-1f, 0f);
	/// <summary>
	/// Diagonals are normalized, so each component is about 0.7071 and a move along them is as fast
	/// as one along an axis.
	/// </summary>
	public static Vector2 VECTOR2_NE = new Vector2(1f, 1f).normalized, VECTOR2_NW = new Vector2(-1f, 1f).normalized;
	public static Vector2 VECTOR2_SE = new Vector2(1f, -1f).normalized, VECTOR2_SW = new Vector2(-1f, -1f).normalized;
	//map space: y grows downwards, so north is -y
	public static Vector2 VECTOR2_N_NONUNITY = new Vector2(0f, -1f), VECTOR2_S_NONUNITY = new Vector2(0f, 1f);

	//universal timers: index into the arrays below
	private const int T_100 = 0, T_250 = 1, T_500 = 2, T_750 = 3, T_1000 = 4, T_1500 = 5, T_5000 = 6;
	/// <summary>
	/// Periods in seconds, in the order of the T_ constants; the timer arrays below hold seven
	/// entries to match.
	/// </summary>
	private static readonly float[] mUniversalTime_Period = { 0.1f, 0.25f, 0.5f, 0.75f, 1f, 1.5f, 5f };
	private static float[] mUniversalTimeLeft = new float[7];
	private static bool[] mUniversalTimeActive = new bool[7];
	private static float[] mUniversalTimeLeft_FIXED = new float[7];
	private static bool[] mUniversalTimeActive_FIXED = new bool[7];
	private static bool[] mUniversalTimeToggle_FIXED = new bool[7];
	//0..1 through a one second cycle, stepped every 250ms (terrain animation frames)
	public static float mUniversalTimeLeft_Counter_250ms = 0f;

	public static void init()
	{
		for (int i = 0; i < mUniversalTime_Period.Length; i++)
		{
			mUniversalTimeLeft[i] = mUniversalTimeLeft_FIXED[i] = mUniversalTime_Period[i];
			mUniversalTimeActive[i] = mUniversalTimeActive_FIXED[i] = mUniversalTimeToggle_FIXED[i] = false;
		}
		mUniversalTimeLeft_Counter_250ms = 0f;
		// Height keeps its current value (9 by default) and width follows the screen aspect:
		// 1920x1080 gives 16, 2560x1080 gives about 21.33. A zero screen size leaves the values as
		// they are.
		if (Screen.width > 0 && Screen.height > 0) { setUnityCameraWH(mUnityH * Screen.width / Screen.height, mUnityH); }
	}

	//- LOG
	public static void log(string s, bool newLinePlease = false)
	{
		Debug.Log(newLinePlease ? "\n" + s : s);
	}

	//- PLATFORM (desktop player)
	public static bool isPC() { return !isMobile() && !isConsole(); }
	public static bool isMobile() { return isAndroid() || isIOS(); }
	public static bool isConsole() { return isNintendoSwitch() || isPS4() || isXboxOne(); }
	public static bool isAndroid() { return Application.platform == RuntimePlatform.Android; }
	public static bool isIOS() { return Application.platform == RuntimePlatform.IPhonePlayer; }
	/// <summary>
	/// Upper-casing makes the model check case-insensitive, so a model containing Shield matches.
	/// </summary>
	public static bool isNvidiaShield() { return isAndroid() && SystemInfo.deviceModel.ToUpperInvariant().Contains("SHIELD"); }
	public static bool isNintendoSwitch() { return Application.platform == RuntimePlatform.Switch; }
	public static bool isPS4() { return Application.platform == RuntimePlatform.PS4; }
	public static bool isXboxOne() { return Application.platform == RuntimePlatform.XboxOne; }
	public static bool isEditor() { return Application.isEditor; }
	public static bool useTouchInsteadOfMouse_SLOW() { return isMobile(); }
	public static void goToWebsite(string urlIn) { Application.OpenURL(urlIn); }

	//- RANDOM (max is exclusive for ints, as Random.Range)
	public static int randomInt(int maxExclusiveIn) { return UnityEngine.Random.Range(0, maxExclusiveIn); }
	public static int randomInt(int minIn, int maxExclusiveIn) { return UnityEngine.Random.Range(minIn, maxExclusiveIn); }
	public static int randomInt_CheckMax_Use0If1(int minIn, int maxExclusiveIn)
	{
		// A max of 1 or less returns 0 without a roll, whatever min is: (5, 1) gives 0.
		if (maxExclusiveIn <= 1) return 0;
		return UnityEngine.Random.Range(minIn, maxExclusiveIn);
	}
	public static float randomFloat(float minIn, float maxIn) { return UnityEngine.Random.Range(minIn, maxIn); }
	public static float randomFloat1orMinus1() { return randomBool() ? 1f : -1f; }
	public static bool randomBool() { return UnityEngine.Random.value < 0.5f; }
	/// <summary>
	/// Random.value can reach 1, so randomChance(1) is not certain, while checkChance returns true
	/// for 1 or more without rolling; a chance of 0 is never true in either.
	/// </summary>
	public static bool randomChance(float chance0to1In) { return UnityEngine.Random.value < chance0to1In; }
	public static bool checkChance(float chance0to1In) { return chance0to1In >= 1f || UnityEngine.Random.value < chance0to1In; }

	//- MATHS
	public static float getPositiveFloat(float valIn) { return valIn < 0f ? -valIn : valIn; }
	public static int getPositiveInt(int valIn) { return valIn < 0 ? -valIn : valIn; }
	/// <summary>
	/// Squared distance, for comparing against a squared radius: (0,0) to (3,4) gives 25, which is
	/// within a radius of 5 because 25 &lt;= 5*5.
	/// </summary>
	public static float distanceBetweenTwoPoints_NOSQUAREROOT(Vector2 aIn, Vector2 bIn)
	{
		float x = aIn.x - bIn.x, y = aIn.y - bIn.y;
		return x * x + y * y;
	}
	//lower on the map (higher mY) draws in front
	public static int calcSortingOrderFromMapPosition(float mapYIn) { return (int)(mapYIn * 10f); }
	/// <summary>
	/// Unity y grows up while map y grows down, so the Unity y is negated and divided by the tile
	/// height first; map y 3.47 gives order 34, and the cast truncates toward zero.
	/// </summary>
	public static int calcSortingOrderFromUnityPosition(float unityYIn) { return calcSortingOrderFromMapPosition(-unityYIn / cGameSettings.UNITY_TILEH); }

	//- SCREEN / CAMERA
	public static int screen_GetW() { return Screen.width; }
	public static int screen_GetH() { return Screen.height; }
	public static float screen_GetHalfW() { return Screen.width * 0.5f; }
	public static float screen_GetHalfH() { return Screen.height * 0.5f; }
	public static void setUnityCameraWH(float wIn, float hIn)
	{
		mUnityW = wIn; mUnityH = hIn;
		mUnityWHalf = wIn * 0.5f; mUnityHHalf = hIn * 0.5f;
		mUnityHOverW = wIn != 0f ? hIn / wIn : 0f;
	}

	//- STRINGS
	public static string intToFormattedString(int valIn) { return valIn.ToString("N0", CultureInfo.InvariantCulture); }
	/// <summary>
	/// Invariant culture always groups with commas, e.g. 1234567 becomes 1,234,567 on any device.
	/// </summary>
	public static string longToFormattedString(long valIn) { return valIn.ToString("N0", CultureInfo.InvariantCulture); }
	/// <summary>
	/// Pads with zeros but never cuts: 7 with 3 digits gives 007, and 1234 stays 1234.
	/// </summary>
	public static string intToFormattedString_AddZerosInfront(int valIn, int digitsIn) { return valIn.ToString().PadLeft(digitsIn, '0'); }
	public static string floatToString1DP(float valIn) { return valIn.ToString("0.0", CultureInfo.InvariantCulture); }
	/// <summary>
	/// Gives up to two decimals and drops trailing zeros: 2.5 gives 2.5, 3 gives 3, 1.234 gives
	/// 1.23.
	/// </summary>
	public static string floatToString2DP(float valIn) { return valIn.ToString("0.##", CultureInfo.InvariantCulture); }
	public static int floatToPercentInt(float perc0to1In) { return Mathf.RoundToInt(perc0to1In * 100f); }
	public static string floatTo2DecPlace_ThenPercent(float perc0to1In) { return (perc0to1In * 100f).ToString("0.##", CultureInfo.InvariantCulture); }
	private static readonly string[] ROMAN = { "0", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };
	/// <summary>
	/// Index 0 holds a plain 0; values outside 0 to 10 fall back to digits, e.g. 11 gives 11.
	/// </summary>
	public static string intToRomanNumberalString_UpTo10(int valIn) { return (valIn >= 0 && valIn <= 10) ? ROMAN[valIn] : valIn.ToString(); }
	public static string getTimeStamp_ForFileName() { return DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture); }

	//- SAVE STRINGS: fields end with a separator; parseSub* reads up to it and cuts it off the front
	public static void subData(ref string stringIn, int valIn, char sepIn) { stringIn += valIn.ToString(CultureInfo.InvariantCulture) + sepIn; }
	/// <summary>
	/// R keeps enough digits for parseSubFloat to get the same float back.
	/// </summary>
	public static void subDataFloat(ref string stringIn, float valIn, char sepIn) { stringIn += valIn.ToString("R", CultureInfo.InvariantCulture) + sepIn; }
	/// <summary>
	/// Returns the text before the first separator and leaves what follows it: 12;3.5; gives 12 and
	/// leaves 3.5;. With no separator it returns the whole rest and empties the string, so reading
	/// past the last field yields an empty string, which the numeric parsers reject with an
	/// exception.
	/// </summary>
	public static string parseSub(ref string stringIn, string sepIn)
	{
		int i = stringIn.IndexOf(sepIn, StringComparison.Ordinal);
		if (i < 0) { string all = stringIn; stringIn = ""; return all; }
		string s = stringIn.Substring(0, i);
		stringIn = stringIn.Substring(i + sepIn.Length);
		return s;
	}
	/// <summary>
	/// Invariant culture matches subData and subDataFloat, so a device that uses a decimal comma
	/// still reads 3.5.
	/// </summary>
	public static int parseSubInt(ref string stringIn, string sepIn) { return int.Parse(parseSub(ref stringIn, sepIn), CultureInfo.InvariantCulture); }
	public static long parseSubLong(ref string stringIn, string sepIn) { return long.Parse(parseSub(ref stringIn, sepIn), CultureInfo.InvariantCulture); }
	public static float parseSubFloat(ref string stringIn, string sepIn) { return float.Parse(parseSub(ref stringIn, sepIn), CultureInfo.InvariantCulture); }

	//- SCENES / RESOURCES
	public static void scene_Load(string sceneNameIn) { UnityEngine.SceneManagement.SceneManager.LoadScene(sceneNameIn); }
	public static GameObject gameObject_InstantiateFromPrefab(GameObject prefabIn) { return UnityEngine.Object.Instantiate(prefabIn); }
	public static GameObject gameObject_InstantiateFromPrefab(string pathIn) { return gameObject_InstantiateFromPrefab(gameObject_LoadPrefabFromPrefabFolder(pathIn)); }
	public static GameObject gameObject_LoadPrefabFromPrefabFolder(string pathIn)
	{
		GameObject go = Resources.Load<GameObject>(pathIn);
		// The message is wrapped in red rich text, and the null is still returned to the caller.
		if (go == null) log(cTextCol.red("Prefab not found in Resources: " + pathIn));
		return go;
	}
	public static Sprite sprite_LoadFromResources(string pathIn) { return Resources.Load<Sprite>(pathIn); }
	public static SpriteAtlas spriteAtlas_LoadPrefabFromPrefabFolder(string pathIn) { return Resources.Load<SpriteAtlas>(pathIn); }
	public static AudioClip audioClip_LoadFromResources(string pathIn) { return Resources.Load<AudioClip>(pathIn); }

	//- SPINE
	public static void spine_ChangeAttachment(Spine.Skeleton skeletonIn, cSpineHelper_ManualSkin_EfficientSlot slotIn, ref string attachmentNameIn)
	{
		if (skeletonIn == null || slotIn == null) return;
		skeletonIn.SetAttachment(slotIn.mSlotName, attachmentNameIn);
	}

	//- GAME STATE
	public static bool isChangingMapOrStage()
	{
		// A change is pending while a target map position is set or the target level index is
		// other than -1.
		return cMapManager.mChangingMapWithFade_TargetMapPosition != null || cLevelManager.mChangingMapWithFade_TargetLevelIndex != -1;
	}
	public static void updateTimePlayedGame(ref int hIn, ref int mIn, ref int sIn)
	{
		// Adds one second with carry: 0:59:59 becomes 1:00:00; hours have no upper limit.
		sIn++;
		if (sIn >= 60) { sIn = 0; mIn++; }
		if (mIn >= 60) { mIn = 0; hIn++; }
	}

	//- UNIVERSAL TIME (called once per frame / fixed step by cCore)
	public static void universalAnimation_Update()
	{
		// Steps only in frames where the per-frame 250 ms timer fired, cycling 0, 0.25, 0.5, 0.75,
		// then back to 0 when it reaches 1.
		if (mUniversalTimeActive[T_250])
		{
			mUniversalTimeLeft_Counter_250ms += 0.25f;
			if (mUniversalTimeLeft_Counter_250ms >= 1f) mUniversalTimeLeft_Counter_250ms = 0f;
		}
	}
	public static void updateUniversalTimeLeft()
	{
		updateTimers(mUniversalTimeLeft, mUniversalTimeActive, null, Time.deltaTime);
	}
	public static void updateUniversalTimeLeft_FIXED_UPDATE()
	{
		updateTimers(mUniversalTimeLeft_FIXED, mUniversalTimeActive_FIXED, mUniversalTimeToggle_FIXED, Time.fixedDeltaTime);
	}
	/// <summary>
	/// The period is added rather than reset, so overshoot carries over: with period 0.25, 0.01
	/// left and 0.03 elapsed, the countdown goes to -0.02 and then 0.23. If a step spans more than
	/// a whole period, the countdown restarts at a full period, so the timer fires once and the
	/// missed firings are dropped.
	/// </summary>
	private static void updateTimers(float[] leftIn, bool[] activeIn, bool[] toggleIn, float dtIn)
	{
		for (int i = 0; i < leftIn.Length; i++)
		{
			leftIn[i] -= dtIn;
			activeIn[i] = leftIn[i] <= 0f;
			if (activeIn[i])
			{
				leftIn[i] += mUniversalTime_Period[i];
				if (leftIn[i] <= 0f) leftIn[i] = mUniversalTime_Period[i];
				// The toggle flips once per firing, so its value holds for one period and then
				// switches.
				if (toggleIn != null) toggleIn[i] = !toggleIn[i];
			}
		}
	}
	public static bool isUniversalTimeActiveThisFrame_100ms() { return mUniversalTimeActive[T_100]; }
	public static bool isUniversalTimeActiveThisFrame_250ms() { return mUniversalTimeActive[T_250]; }
	public static bool isUniversalTimeActiveThisFrame_500ms() { return mUniversalTimeActive[T_500]; }
	public static bool isUniversalTimeActiveThisFrame_750ms() { return mUniversalTimeActive[T_750]; }
	public static bool isUniversalTimeActiveThisFrame_1000ms() { return mUniversalTimeActive[T_1000]; }
	public static bool isUniversalTimeActiveThisFrame_1500ms() { return mUniversalTimeActive[T_1500]; }
	public static bool isUniversalTimeActiveThisFrame_5000ms() { return mUniversalTimeActive[T_5000]; }
	public static bool isUniversalTimeActiveThisFrame_FIXED_UPDATE_100ms() { return mUniversalTimeActive_FIXED[T_100]; }
	public static bool isUniversalTimeActiveThisFrame_FIXED_UPDATE_250ms() { return mUniversalTimeActive_FIXED[T_250]; }
	public static bool isUniversalTimeActiveThisFrame_FIXED_UPDATE_500ms() { return mUniversalTimeActive_FIXED[T_500]; }
	public static bool isUniversalTimeActiveThisFrame_FIXED_UPDATE_1000ms() { return mUniversalTimeActive_FIXED[T_1000]; }
	public static bool isUniversalTimeActiveThisFrame_FIXED_UPDATE_1500ms() { return mUniversalTimeActive_FIXED[T_1500]; }
	public static bool isUniversalTimeActiveThisFrame_FIXED_UPDATE_5000ms() { return mUniversalTimeActive_FIXED[T_5000]; }
	/// <summary>
	/// Toggles are exposed only for the 100, 1000 and 1500 ms fixed timers.
	/// </summary>
	public static bool getUniversalTimeTOGGLE_FIXED_UPDATE_100ms() { return mUniversalTimeToggle_FIXED[T_100]; }
	public static bool getUniversalTimeTOGGLE_FIXED_UPDATE_1000ms() { return mUniversalTimeToggle_FIXED[T_1000]; }
	public static bool getUniversalTimeTOGGLE_FIXED_UPDATE_1500ms() { return mUniversalTimeToggle_FIXED[T_1500]; }
}
