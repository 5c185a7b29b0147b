/*
 * Tracks which 11-by-11 tile blocks of each dungeon floor have been revealed and paints new ones
 * onto the minimap texture. notifyVisible marks blocks around a tile and queues them on the
 * current floor. notifyRedraw paints the queued blocks, empties the queue and applies the texture
 * once. fullyInit must run before either, since mFloor is null until then. resetForNewGame calls
 * fullyInit itself. Both notify methods do nothing on the hub world.
 */
using UnityEngine;

public class cRogueFogOfWar
{
	/// <summary>
	/// Runs only once; a second call keeps the existing floors.
	/// </summary>
	public static void fullyInit()
	{
		if (cRogueFogOfWar.mHasFullyInit)
		{
			return;
		}
		cRogueFogOfWar.mHasFullyInit = true;
		cRogueFogOfWar.mFloor = new cRogueFogOfWar_Floor[101];
		for (int i = 0; i < cRogueFogOfWar.mFloor.Length; i++)
		{
			cRogueFogOfWar.mFloor[i] = new cRogueFogOfWar_Floor();
		}
	}

	public static void notifyVisible(int tX, int tY)
	{
		if (cRogueManager.isOnHubWorld())
		{
			return;
		}
		// Marks the blocks that hold the four corners of a 5-by-5 square centred on the tile. Tile
		// (10, 10) reveals blocks (0,0), (0,1), (1,1) and (1,0). A block already visible is not
		// queued again.
		cRogueFogOfWar.mFloor[cRogueManager.mCurrentFloor].setVisible(tX - 2, tY - 2);
		cRogueFogOfWar.mFloor[cRogueManager.mCurrentFloor].setVisible(tX - 2, tY + 2);
		cRogueFogOfWar.mFloor[cRogueManager.mCurrentFloor].setVisible(tX + 2, tY + 2);
		cRogueFogOfWar.mFloor[cRogueManager.mCurrentFloor].setVisible(tX + 2, tY - 2);
	}

	public static void notifyRedraw()
	{
		if (cRogueManager.isOnHubWorld())
		{
			return;
		}
		// No queued changes means no pixels change and no texture upload happens.
		if (cRogueFogOfWar.mFloor[cRogueManager.mCurrentFloor].mFloorChanges_Total <= 0)
		{
			return;
		}
		Color32 colorEmpty = new Color(0f, 0f, 0f, 1f);
		Color32 colorDefault = new cColor(true, 141, 90, 69, byte.MaxValue).mColor;
		Color32 colorBaseType = new cColor(true, 179, 175, 170, byte.MaxValue).mColor;
		cRogueFogOfWar_Floor floor = cRogueFogOfWar.mFloor[cRogueManager.mCurrentFloor];
		for (int i = 0; i < floor.mFloorChanges_Total; i++)
		{
			int startX = floor.mFloorChanges[i].mBlockX * 11;
			int startY = floor.mFloorChanges[i].mBlockY * 11;
			for (int j = 0; j < 11; j++)
			{
				for (int k = 0; k < 11; k++)
				{
					cTile tile = cMapManager.getTile(startX + j, startY + k);
					// Rows are flipped so that map row 0 of the block lands on the top pixel row,
					// because the texture's y axis starts at the bottom.
					int pixelIndex = (11 - (k + 1)) * 11 + j;
					if (tile.mTerrainData == DBTerrainTQ.rEmptyMap)
					{
						cRogueFogOfWar.mColorBlock[pixelIndex] = colorEmpty;
					}
					else if (tile.mRogueType != 0)
					{
						cRogueFogOfWar.mColorBlock[pixelIndex] = cRogueManager.mMinimapColor[(int)tile.mRogueType].mColor;
					}
					else if (tile.mTerrainData.mBaseType == DBTerrain.BASETYPE_WALL)
					{
						cRogueFogOfWar.mColorBlock[pixelIndex] = colorBaseType;
					}
					else
					{
						cRogueFogOfWar.mColorBlock[pixelIndex] = colorDefault;
					}
				}
			}
			// The block's lower-left texture row is the texture height minus startY minus 11.
			cRogueManager.mMapTexture.SetPixels32(startX, cRogueManager.mMapTexture.height - startY - 11, 11, 11, cRogueFogOfWar.mColorBlock);
		}
		floor.mFloorChanges_Total = 0;
		cRogueManager.mMapTexture.Apply();
	}

	public static void resetForNewGame()
	{
		cRogueFogOfWar.fullyInit();
		for (int i = 0; i < cRogueFogOfWar.mFloor.Length; i++)
		{
			cRogueFogOfWar.mFloor[i].resetForNewGame();
		}
	}

	public const int BLOCKSIZE = 11;

	public static cRogueFogOfWar_Floor[] mFloor;

	public static bool mHasFullyInit = false;

	/// <summary>
	/// One 11-by-11 pixel block, reused for each painted block.
	/// </summary>
	public static Color32[] mColorBlock = new Color32[121];
}
