using System.Collections.Generic;

/// <summary>A snapshot of every special drop group configuration a character holds.</summary>
public class cItemDataGroupConfigData_CharacterGUID_List
{
	public List<cItemDataGroupConfigData_CharacterGUID> mUCD = new List<cItemDataGroupConfigData_CharacterGUID>();
}
