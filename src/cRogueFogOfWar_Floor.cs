/*
 * Stores the revealed state of one floor as a 90-by-90 grid of 11-tile blocks, which covers 990
 * tiles on each side, together with a queue of newly revealed blocks for the minimap. Tile
 * coordinates are divided by 11 to find their block.
 */
using System;

public class cRogueFogOfWar_Floor
{
	public cRogueFogOfWar_Floor()
	{
		this.sizeX = 90;
		this.sizeY = 90;
		this.mVisible = new bool[this.sizeX, this.sizeY];
	}

	public void resetForNewGame()
	{
		for (int i = 0; i < this.sizeX; i++)
		{
			for (int j = 0; j < this.sizeX; j++)
			{
				this.mVisible[i, j] = false;
			}
		}
		this.mFloorChanges_Total = 0;
	}

	public bool getIsVisible(int tileX, int tileY)
	{
		// Tiles 0 to 10 map to block 0 and tiles 11 to 21 to block 1.
		return this.mVisible[tileX / 11, tileY / 11];
	}

	public void setVisible_DontAddToChanges(int tileX, int tileY)
	{
		// Marks the block without queuing it, so no repaint follows.
		this.mVisible[tileX / 11, tileY / 11] = true;
	}

	public void setVisible(int tileX, int tileY)
	{
		int blockX = tileX / 11;
		int blockY = tileY / 11;
		if (this.mVisible[blockX, blockY])
		{
			return;
		}
		this.mVisible[blockX, blockY] = true;
		// The queue grows by five entries when full. Entries are reused rather than recreated
		// after the count returns to 0.
		if (this.mFloorChanges_Total >= this.mFloorChanges.Length)
		{
			Array.Resize<cRogueFogOfWar_FloorChange>(ref this.mFloorChanges, this.mFloorChanges_Total + 5);
		}
		if (this.mFloorChanges[this.mFloorChanges_Total] == null)
		{
			this.mFloorChanges[this.mFloorChanges_Total] = new cRogueFogOfWar_FloorChange();
		}
		this.mFloorChanges[this.mFloorChanges_Total].mBlockX = blockX;
		this.mFloorChanges[this.mFloorChanges_Total].mBlockY = blockY;
		this.mFloorChanges_Total++;
	}

	private int sizeX;

	private int sizeY;

	public bool[,] mVisible;

	public int mFloorChanges_Total;

	public cRogueFogOfWar_FloorChange[] mFloorChanges = new cRogueFogOfWar_FloorChange[3];
}
