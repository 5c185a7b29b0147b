/*
 * Static helpers that wrap a string in TextMeshPro rich-text tags: mostly a colour tag with a
 * fixed hex value for each game meaning, plus underline and size tags. Nesting calls nests the
 * tags, e.g. gold(size_Header1(s)) puts the size tag inside the colour tag.
 */
using UnityEngine;

//rich-text wrappers (TextMeshPro tags)
public class cTextCol
{
	/// <summary>
	/// Same colour as green()'s 6eeb75, as a Unity Color (110, 235, 117 out of 255); change both
	/// together.
	/// </summary>
	public static Color mUnityColor_Text_Green = new Color(110f / 255f, 235f / 255f, 117f / 255f, 1f);

	/// <summary>
	/// Builds &lt;color=#hex&gt;s&lt;/color&gt; by plain concatenation, so any tags already inside
	/// s still take effect.
	/// </summary>
	private static string col(string hexIn, string s) { return "<color=#" + hexIn + ">" + s + "</color>"; }

	public static string red(string s) { return col("ff4646", s); }
	public static string redDark(string s) { return col("a01c1c", s); }
	public static string gold(string s) { return col("ffd750", s); }
	public static string goldOrange(string s) { return col("ffb43c", s); }
	public static string orange(string s) { return col("ff8651", s); }
	public static string green(string s) { return col("6eeb75", s); }
	public static string blue(string s) { return col("5a9bff", s); }
	public static string blueIce(string s) { return col("51f1ff", s); }
	public static string white(string s) { return col("ffffff", s); }
	public static string grey(string s) { return col("9a9a9a", s); }
	public static string pinkStamina(string s) { return col("ff5fee", s); }
	public static string pinkStaminaDarker(string s) { return col("c23fb4", s); }
	public static string disease(string s) { return col("8fbf3a", s); }
	public static string skillName(string s) { return col("46ebff", s); }
	public static string itemName(string s) { return col("fff2aa", s); }
	public static string characterName(string s) { return col("fff266", s); }
	/// <summary>
	/// Several meanings share a hex with another: quest and attribute_End with goldOrange, reward
	/// with gold, attribute_Dex with green, and the weapon speeds with red, orange, white and
	/// green; editing one method does not change the other.
	/// </summary>
	public static string quest(string s) { return col("ffb43c", s); }
	public static string reward(ref string s) { return col("ffd750", s); }
	public static string attribute_Str(string s) { return col("ff6a4a", s); }
	public static string attribute_Dex(string s) { return col("6eeb75", s); }
	public static string attribute_End(string s) { return col("ffb43c", s); }
	public static string attribute_Itl(string s) { return col("5a9bff", s); }
	public static string attribute_Wis(string s) { return col("c48cff", s); }
	public static string weapon1H(string s) { return col("b4b4b4", s); }
	public static string weapon2H(string s) { return col("d2a06e", s); }
	public static string weaponSpeed_VerySlow(string s) { return col("ff4646", s); }
	public static string weaponSpeed_Slow(string s) { return col("ff8651", s); }
	public static string weaponSpeed_Normal(string s) { return col("ffffff", s); }
	public static string weaponSpeed_Fast(string s) { return col("6eeb75", s); }

	public static string underline_Gold(string s) { return "<u color=#ffd750>" + s + "</u>"; }
	/// <summary>
	/// The header size is 120%; size_Custom(s, 3) gives &lt;size=130%&gt;, and a negative step
	/// shrinks, e.g. -2 gives 80%.
	/// </summary>
	public static string size_Header1(string s) { return "<size=120%>" + s + "</size>"; }
	//sizeIn: extra steps of 10% above normal
	public static string size_Custom(string s, int sizeIn) { return "<size=" + (100 + sizeIn * 10) + "%>" + s + "</size>"; }
}
