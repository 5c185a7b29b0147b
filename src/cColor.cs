/*
 * Wraps a Unity Color in a reference type, so shared palette entries can be passed around and
 * changed in place. The static fields form a palette built once at class load, most of them from
 * 0..255 values that the bool constructor scales into Unity's 0..1 range. The hair and skin
 * palettes are arrays indexed 0..13 and 0..15. The two flicker colours have their alpha animated
 * by static_UpdateManual, and every holder of those instances sees the change.
 */
using UnityEngine;

public class cColor
{
	/// <summary>
	/// Public and mutable: changing it on a shared static entry changes it for everything that
	/// holds that entry.
	/// </summary>
	public Color mColor;

	//- STATIC COLOURS
	public static cColor mColor_White = new cColor(1f, 1f, 1f, 1f);
	public static cColor mColor_Black = new cColor(0f, 0f, 0f, 1f);
	public static cColor mColor_Invisible = new cColor(1f, 1f, 1f, 0f);
	public static cColor mColor_RedPure = new cColor(1f, 0f, 0f, 1f);
	public static cColor mColor_Green = new cColor(true, 62, 200, 62);
	public static cColor mColor_Gold = new cColor(true, 255, 215, 80);
	public static cColor mColor_Blue_Light = new cColor(true, 120, 200, 255);
	public static cColor mColor_Text_Red = new cColor(true, 255, 70, 70);
	public static cColor mColor_Text_Green = new cColor(true, 110, 235, 117);
	public static cColor mColor_CreatureName = new cColor(true, 255, 242, 170);
	public static cColor mColor_Stamina = new cColor(true, 255, 95, 238);
	public static cColor mColor_SoulBind_Progress = new cColor(true, 170, 110, 255);
	public static cColor mColor_CardGame_BelongToPlayer1 = new cColor(true, 80, 140, 255);
	public static cColor mColor_CardGame_BelongToPlayer2 = new cColor(true, 255, 80, 80);
	public static cColor mColor_ItemType_Consumable = new cColor(true, 110, 235, 117);
	public static cColor mColor_ItemType_Shield = new cColor(true, 150, 150, 170);
	public static cColor mColor_ItemType_ArmourHeavy = new cColor(true, 170, 170, 180);
	public static cColor mColor_ItemType_ArmourMagic = new cColor(true, 120, 140, 255);
	public static cColor mColor_ItemType_Currency = new cColor(true, 255, 215, 80);

	public static Color mColor_ButtonGreyedOut = new Color(0.45f, 0.45f, 0.45f, 0.6f);
	public static Color mColor_ButtonGreyedOut_SolidAlpha = new Color(0.45f, 0.45f, 0.45f, 1f);
	public static Color mUnityColor_GUI_White = Color.white;
	public static Color mUnityColor_GUI_GreyedOut = new Color(0.5f, 0.5f, 0.5f, 1f);
	public static Color mUnityColor_Text_Gold = new Color(1f, 0.843f, 0.314f, 1f);

	public static cColor mColor_HairColor_00 = new cColor(true, 40, 30, 25);
	public static cColor mColor_HairColor_01 = new cColor(true, 90, 60, 40);
	public static cColor mColor_HairColor_02 = new cColor(true, 141, 90, 69);
	public static cColor mColor_HairColor_03 = new cColor(true, 200, 160, 90);
	public static cColor mColor_HairColor_04 = new cColor(true, 240, 220, 150);
	public static cColor mColor_HairColor_05 = new cColor(true, 170, 60, 30);
	public static cColor mColor_HairColor_06 = new cColor(true, 220, 110, 50);
	public static cColor mColor_HairColor_07 = new cColor(true, 200, 200, 200);
	public static cColor mColor_HairColor_08 = new cColor(true, 110, 110, 115);
	public static cColor mColor_HairColor_09 = new cColor(true, 60, 80, 160);
	public static cColor mColor_HairColor_10 = new cColor(true, 60, 140, 70);
	public static cColor mColor_HairColor_11 = new cColor(true, 150, 60, 160);
	public static cColor mColor_HairColor_12 = new cColor(true, 230, 120, 170);
	public static cColor mColor_HairColor_13 = new cColor(true, 250, 250, 250);
	/// <summary>
	/// Fourteen entries, indices 0 to 13. Static initializers run in textual order, so the fields
	/// above are already set when this array is built.
	/// </summary>
	public static cColor[] mColor_HairColor_Array = {
		mColor_HairColor_00, mColor_HairColor_01, mColor_HairColor_02, mColor_HairColor_03, mColor_HairColor_04,
		mColor_HairColor_05, mColor_HairColor_06, mColor_HairColor_07, mColor_HairColor_08, mColor_HairColor_09,
		mColor_HairColor_10, mColor_HairColor_11, mColor_HairColor_12, mColor_HairColor_13 };
	/// <summary>
	/// Sixteen skin tones, indices 0 to 15, created inline rather than as named fields.
	/// </summary>
	public static cColor[] mColor_SkinColor_Array = {
		new cColor(true, 255, 224, 196), new cColor(true, 240, 200, 165), new cColor(true, 217, 175, 135),
		new cColor(true, 180, 130, 95), new cColor(true, 130, 90, 60), new cColor(true, 90, 60, 40),
		new cColor(true, 250, 210, 190), new cColor(true, 230, 185, 140), new cColor(true, 200, 150, 110),
		new cColor(true, 160, 110, 80), new cColor(true, 110, 75, 50), new cColor(true, 70, 45, 30),
		new cColor(true, 210, 210, 200), new cColor(true, 160, 190, 140), new cColor(true, 140, 160, 200),
		new cColor(true, 60, 40, 70) };

	//alpha flickers between 0 and 1, driven by static_UpdateManual
	public static cColor mFlickerColor_Fast = new cColor(1f, 1f, 1f, 1f);
	public static cColor mFlickerColor_SuperFast = new cColor(1f, 1f, 1f, 1f);
	/// <summary>
	/// Seconds accumulated by static_UpdateManual; it only ever grows and drives the sine of both
	/// flicker alphas.
	/// </summary>
	private static float mFlickerTime = 0f;

	//- CONSTRUCTORS
	public cColor(bool is0to255In, int rIn, int gIn, int bIn, int aIn = 255)
	{
		// With is0to255In each channel is multiplied by 1/255, so (true, 255, 215, 80) gives about
		// (1, 0.843, 0.314, 1). Otherwise the ints are used unscaled.
		float d = is0to255In ? 1f / 255f : 1f;
		mColor = new Color(rIn * d, gIn * d, bIn * d, aIn * d);
	}
	public cColor(float rIn, float gIn, float bIn, float aIn = 1f)
	{
		mColor = new Color(rIn, gIn, bIn, aIn);
	}

	public void set(Color colIn) { mColor = colIn; }
	public void copy(cColor colIn) { mColor = colIn.mColor; }

	//darkness 0 keeps the colour, 1 gives black (alpha kept)
	public void special_SetFromColor_AverageBetweenDarknessValueIn_ForLighting(cColor colIn, float darknessIn)
	{
		// Lightness is 1 minus the clamped darkness, so darkness 0.25 keeps 75% of each RGB
		// channel (r 0.8 becomes 0.6). Values outside 0..1 are clamped first.
		float l = 1f - Mathf.Clamp01(darknessIn);
		mColor = new Color(colIn.mColor.r * l, colIn.mColor.g * l, colIn.mColor.b * l, colIn.mColor.a);
	}

	public static void static_UpdateManual()
	{
		// Advances by Time.deltaTime, so it must be called once per frame; calling it twice in a
		// frame doubles the flicker speed.
		mFlickerTime += Time.deltaTime;
		// 0.5 + 0.5·sin keeps alpha within 0..1. At rate 10 one cycle lasts 2π/10 ≈ 0.63 s; the
		// super-fast rate of 25 gives about 0.25 s.
		mFlickerColor_Fast.mColor.a = 0.5f + 0.5f * Mathf.Sin(mFlickerTime * 10f);
		mFlickerColor_SuperFast.mColor.a = 0.5f + 0.5f * Mathf.Sin(mFlickerTime * 25f);
	}
}
