/// <summary>
/// Point-of-interest kinds that complete as a village or a dungeon; mIndexInDatabase is the DBPOI base type.
/// </summary>
public class DBPOIType_OtherQuest
{
	public static DBPOIType_OtherQuest rVillage	= new DBPOIType_OtherQuest(DBPOI.BASETYPE_SETTLEMENT);
	public static DBPOIType_OtherQuest rDungeon	= new DBPOIType_OtherQuest(DBPOI.BASETYPE_DUNGEON_COMPLETEABLE);

	public int mIndexInDatabase;

	public DBPOIType_OtherQuest(int indexIn)
	{
		mIndexInDatabase = indexIn;
	}
}
