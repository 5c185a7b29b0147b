/*
 * Builds the game's lock table in the shared DBLock storage and saves or restores each lock's
 * locked flag as binary. loadDatabase fills entries through cr, pairing a lock id with a condition
 * (a player level, or holding one key item) and an action run when it passes: taking the key or
 * setting a quest stage. toSaveString writes a count followed by one bool per entry.
 * parseFromSaveString_ reads them back in that same order, so the table must be loaded first.
 */
using System.IO;

public class DBLockTQ : DBLock
{
	public DBLockTQ()
	{
		// Publishes this instance through the shared static mInstance.
		mInstance = this;
	}

	public override void loadDatabase()
	{
		setArraySize(39);

		cr( DBLockEnum.PlayerLevel_1,              cLock.cr_PlayerLevel(1) );

        //ASHWICK VILLAGE
        cr(DBLockEnum.AshwickSewer_Door,
					cLock.cr_ItemReq(DBItemTQ.rQuestItem_AshwickSewerKey, 1, null,null,
					cAction.crQuest_Set(DBQuestTQ.rAshwick_Foddy_Food, 2)));


        //HOUSE OF RY

        cr( DBLockEnum.HouseOfRy_RedDoor,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_HouseOfRyKey_Red, 1, null, "Red...",
            cAction.crItemTake(DBItemTQ.rQuestItem_HouseOfRyKey_Red,1)));

        cr( DBLockEnum.HouseOfRy_GreenDoor,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_HouseOfRyKey_Green, 1, null, "Green...",
            cAction.crItemTake(DBItemTQ.rQuestItem_HouseOfRyKey_Green, 1)));

        cr( DBLockEnum.HouseOfRy_BlueDoor,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_HouseOfRyKey_Blue, 1, null, "Blue...",
            cAction.crItemTake(DBItemTQ.rQuestItem_HouseOfRyKey_Blue, 1)));
		
		
		//NORTH GORN TOWER  
		
        cr( DBLockEnum.CalsTunnelWest_Door,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_CalsTunnelKey, 1, null, null, 
            cAction.crItemTake(DBItemTQ.rQuestItem_CalsTunnelKey,1)));

		
		//HALSTORM CASTLE
		
		
        cr(DBLockEnum.HalstormCastle_GateWestB_Lock1,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_HalstormCastle_GateKey1, 1, null, null,
            cAction.crItemTake(DBItemTQ.rQuestItem_HalstormCastle_GateKey1, 1)));


        cr(DBLockEnum.HalstormCastle_GateWestB_Lock2,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_HalstormCastle_GateKey2, 1, null, null,
            cAction.crItemTake(DBItemTQ.rQuestItem_HalstormCastle_GateKey2, 1)));


        cr(DBLockEnum.HouseOfRena_CellarDoor,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_HouseOfRena_CellarKey, 1, null, null,
            cAction.crItemTake(DBItemTQ.rQuestItem_HouseOfRena_CellarKey,1)));

        //BIG JOHN

        cr(DBLockEnum.BigJohn_HouseDoor,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_BigJohn_HouseKey, 1, null, null, 
            cAction.crQuest_Set(DBQuestTQ.rCardNPC_BigJohn_, 1)));


        cr(DBLockEnum.SorceressT_Gate,
            cLock.cr_ItemReq(DBItemTQ.rQuestItem_ScornOfHellKey, 1, null, null,
            cAction.crItemTake(DBItemTQ.rQuestItem_ScornOfHellKey,1)));


        cUtil.log("Database Lock TQ loaded! Total=" + mTotal);
	}

  

    public static void toSaveString(BinaryWriter writer)
    {
        // The count comes first so the reader knows how many flags follow.
        writer.Write(mTotal);
        for (int a = 0; a < mTotal; a++)
        {
            writer.Write(mData[a].mIsLocked);
        }
    }

	public static bool parseFromSaveString_(BinaryReader reader)
	{
		try
		{
			// The loop runs on the saved count n, not mTotal; a mismatch is only logged, and an n
			// past the array's end throws into the catch.
			int n = reader.ReadInt32();

            cUtil.log("Loading Locks total=" + n +", should be =" +mTotal);

            for (int a = 0; a < n; a++)
			{
				mData[a].mIsLocked = reader.ReadBoolean();
			}
		}
		catch
		{
			// Any exception, such as a truncated stream, reports failure; flags already read keep
			// their new values.
			return false;
		}

		return true;
	}


}
