/// <summary>A named set of equipment pieces.</summary>
public class cEquipSet
{
	public string mName;
	public cItemData[] mItems;

	public cEquipSet(string nameIn, params cItemData[] itemsIn)
	{
		mName = nameIn;
		mItems = itemsIn;
	}
}
