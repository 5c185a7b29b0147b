using System.Collections.Generic;

/// <summary>Named tables of rows of text, each row stored under an integer ID.</summary>
public static class DataTables
{
	private static Dictionary<string, Dictionary<int, string[]>> mTables = new Dictionary<string, Dictionary<int, string[]>>();

	public static void setUnitData(string tableIn, int idIn, string[] rowIn)
	{
		if (!mTables.TryGetValue(tableIn, out Dictionary<int, string[]> t)) { t = new Dictionary<int, string[]>(); mTables[tableIn] = t; }
		t[idIn] = rowIn;
	}

	/// <summary>The row (a string[]) stored under idIn, or null.</summary>
	public static object GetUnitData(string tableIn, int idIn)
	{
		if (mTables.TryGetValue(tableIn, out Dictionary<int, string[]> t) && t.TryGetValue(idIn, out string[] row)) { return row; }
		return null;
	}
}
