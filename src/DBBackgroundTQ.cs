/*
 * Registers itself as the shared background database and loads two numbered background names when
 * asked.
 */
using UnityEngine;

public class DBBackgroundTQ : DBBackground
{
	public DBBackgroundTQ()
	{
		// Each construction overwrites the shared instance.
		DBBackground.mInstance = this;
	}

	public override void loadDatabase()
	{
		DBBackground.setArraySize(50);
		DBBackground.cr(0, "outside_000");
		DBBackground.cr(1, "stairway_000");
		cUtil.log("Databse Background TQ loaded! Total=" + DBBackground.mTotal);
	}
}
