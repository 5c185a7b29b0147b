using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The item asset: one row per item key, read from tab-separated text (lines starting with # are comments).
/// Columns: key, kind, name, sprite, base type, price, level, equip slot, skill, sub type, flags, action on use (index, or index:int:float), trap attack.
/// Kind picks the creator: I item, F fish, M crafting material, W weapon, E equipment, P ammo, T trap, Q quest item.
/// It also remembers the item defined for each key, so a key defined twice yields the same item.
/// </summary>
public class cInv
{
	public class cRow
	{
		public string mKey;
		public string mKind = "I";
		public string mName;
		public string mSprite;
		public int mBaseType = 7;
		public int mPrice = 1;
		public int mLevel = 1;
		public cEquipSlotData mSlot;
		public cSkillData mSkill;
		public int mSubType;
		public string mFlags = "";
		public int mAction;
		public int mActionInt;
		public float mActionFloat;
		public int mTrapAttack;

		public static cRow createPlain(string keyIn, string nameIn, string kindIn, int baseTypeIn)
		{
			cRow r = new cRow();
			r.mKey = keyIn;
			r.mName = nameIn;
			r.mSprite = keyIn;
			r.mKind = kindIn;
			r.mBaseType = baseTypeIn;
			return r;
		}
	}

	private Dictionary<string, cRow> mRows = new Dictionary<string, cRow>();
	private Dictionary<string, cItemData> mDefined = new Dictionary<string, cItemData>();
	public int mTotalRows;

	public cInv(string textIn)
	{
		string[] lines = textIn.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i].TrimEnd('\r');
			if (line.Length == 0 || line[0] == '#') { continue; }
			string[] c = line.Split('\t');
			if (c.Length < 3) { continue; }
			cRow r = new cRow();
			r.mKey = c[0];
			r.mKind = col(c, 1, "I");
			r.mName = col(c, 2, nameFromKey(r.mKey));
			r.mSprite = col(c, 3, r.mKey);
			r.mBaseType = colInt(c, 4, 7);
			r.mPrice = colInt(c, 5, 1);
			r.mLevel = colInt(c, 6, 1);
			string slot = col(c, 7, "");
			if (slot.Length > 0) { r.mSlot = staticField(typeof(DBEquipSlotTQ), "EQUIP_SLOT_" + slot) as cEquipSlotData; }
			string skill = col(c, 8, "");
			if (skill.Length > 0) { r.mSkill = staticField(typeof(DBSkillTQ), skill) as cSkillData; }
			r.mSubType = colInt(c, 9, 0);
			r.mFlags = col(c, 10, "");
			string[] a = col(c, 11, "0").Split(':');
			r.mAction = colInt(a, 0, 0);
			r.mActionInt = colInt(a, 1, 0);
			r.mActionFloat = colFloat(a, 2, 0f);
			r.mTrapAttack = colInt(c, 12, 0);
			mRows[r.mKey] = r;
			mTotalRows++;
		}
	}

	private static string col(string[] c, int i, string defaultIn) { return (i < c.Length && c[i].Length > 0) ? c[i] : defaultIn; }
	private static int colInt(string[] c, int i, int defaultIn) { int v; return (i < c.Length && int.TryParse(c[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) ? v : defaultIn; }
	private static float colFloat(string[] c, int i, float defaultIn) { float v; return (i < c.Length && float.TryParse(c[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) ? v : defaultIn; }
	private static object staticField(System.Type typeIn, string nameIn)
	{
		System.Reflection.FieldInfo f = typeIn.GetField(nameIn, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
		return f != null ? f.GetValue(null) : null;
	}

	/// <summary>"red_berries" gives "Red Berries", "questitem_wolftoy" gives "Wolftoy".</summary>
	public static string nameFromKey(string keyIn)
	{
		string k = keyIn.StartsWith("questitem_") ? keyIn.Substring(10) : keyIn;
		string[] parts = k.Replace('-', '_').Split('_');
		List<string> words = new List<string>();
		for (int i = 0; i < parts.Length; i++)
		{
			if (parts[i].Length == 0) { continue; }
			words.Add(char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1));
		}
		return string.Join(" ", words);
	}

	public cRow getRow(string keyIn)
	{
		cRow r;
		return mRows.TryGetValue(keyIn, out r) ? r : null;
	}

	public cItemData getDefined(string keyIn)
	{
		cItemData d;
		return mDefined.TryGetValue(keyIn, out d) ? d : null;
	}

	public void setDefined(string keyIn, cItemData itemDataIn)
	{
		mDefined[keyIn] = itemDataIn;
	}
}
