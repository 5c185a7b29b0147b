/// <summary>
/// The tier-0 and tier-1 cards of one level band, compiled by DBCardTQ; used for starter cards and
/// to fill an NPC's deck at its level.
/// </summary>
public class cCardInventory_GenericLevelGroup
{
	public cCardData[] mContainer_Card;

	public cCardInventory_GenericLevelGroup(int totalIn)
	{
		mContainer_Card = new cCardData[totalIn];
	}
}
