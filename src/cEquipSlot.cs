/// <summary>One of a player's equipment slots and the item equipped there.</summary>
public class cEquipSlot
{
	public int mIndexInDatabase;
	public cItem mItem;

	public cEquipSlot(int indexIn)
	{
		mIndexInDatabase = indexIn;
	}

	public void reset()
	{
		mItem = null;
	}
}
