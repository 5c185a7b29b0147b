/*
 * Registers the fishing areas, each a rectangle given by its top-left tile and its size in tiles,
 * with a nearby point of interest and the catchable items. crF turns each rectangle into the
 * centre point and half extents that DBFishingArea.cr takes. The fallback entry, with no point of
 * interest and only dirty fish, is kept in DBFishingArea.mDefault_Data rather than tied to any
 * place.
 */
using UnityEngine;

public class DBFishingAreaTQ : DBFishingArea
{
	public DBFishingAreaTQ()
	{
		mInstance = this;
	}

	public override void loadDatabase() {
		DBFishingArea.setArraySize( 40 );

		// A 1x1 rectangle at tile 0,0 becomes centre (0, 0) with half extents of 0.5 after
		// truncation.
		DBFishingArea.mDefault_Data = crF( 0, 0, 0, 0, 1f, 1f, null,
				new cItemData[]
				{
					DBItemTQ.rFish_Dirty,
				}
				);

		// Left 259 plus half of width 122 gives centre x 320 with half-width 61; top 521 plus half
		// of height 58 gives centre y 550 with half-height 29.
		crF( 1, 0, 259, 521, 122f, 58f, DBPOITQ.rSettlement_Firlun,
				new cItemData[]
				{
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 2, 0, 292, 402, 182f, 117f, DBPOITQ.rDungeon_GiirhunsDen,
				new cItemData[]
				{
					DBItemTQ.rFish_Striped,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 3, 0, 503, 435, 97f, 107f, DBPOITQ.rSettlement_Elmson,
				new cItemData[]
				{
					DBItemTQ.rFish_Great,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 4, 0, 692, 348, 228f, 194f, DBPOITQ.rDungeon_Sinrock,
				new cItemData[]
				{
					DBItemTQ.rFish_Pike,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		// Height 59 gives centre y 507 + 29.5 = 536.5, truncated to 536, while the half-height
		// stays 29.5 as a float.
		crF( 5, 0, 608, 507, 80f, 59f, DBPOITQ.rDungeon_CalsParadise,
				new cItemData[]
				{
					DBItemTQ.rFrogKing,
					DBItemTQ.rFrogGross,
					DBItemTQ.rFish_Plump,
				}
				);

		crF( 6, 0, 681, 534, 161f, 158f, DBPOITQ.rSettlement_Rhunden,
				new cItemData[]
				{
					DBItemTQ.rFish_SalmonRed,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 7, 0, 444, 599, 144f, 227f, DBPOITQ.rDungeon_BlacksteelFortress,
				new cItemData[]
				{
					DBItemTQ.rFish_FlatFish,
					DBItemTQ.rFish_BoopsBoops,
					DBItemTQ.rFish_Plump,
				}
				);

		crF( 8, 0, 286, 759, 189f, 121f, DBPOITQ.rDungeon_FeinhallRuin,
				new cItemData[]
				{
					DBItemTQ.rFish_Flounder,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 9, 0, 21, 693, 264f, 178f, DBPOITQ.rSettlement_Holdune,
				new cItemData[]
				{
					DBItemTQ.rFish_BigJaw,
					DBItemTQ.rFish_Great,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 10, 0, 124, 515, 130f, 133f, DBPOITQ.rSettlement_LorwyckCastle,
				new cItemData[]
				{
					DBItemTQ.rFish_Golden,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 11, 0, 4, 462, 117f, 121f, DBPOITQ.rDungeon_LucentSpring,
				new cItemData[]
				{
					DBItemTQ.rFish_BlackEel,
					DBItemTQ.rFish_BennyFish,
					DBItemTQ.rFrogGross,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 12, 0, 81, 360, 189f, 121f, DBPOITQ.rDungeon_VlaksForrest,
				new cItemData[]
				{
					DBItemTQ.rFish_Grouper,
					DBItemTQ.rFish_Great,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 13, 0, 365, 302, 130f, 95f, DBPOITQ.rDungeon_KrinsorDam,
				new cItemData[]
				{
					DBItemTQ.rShellfish_Lobster,
					DBItemTQ.rShellfish_Crab,
					DBItemTQ.rShellfish_Prawn,
					DBItemTQ.rFish_Plump,
				}
				);

		crF( 14, 0, 593, 305, 94f, 53f, DBPOITQ.rDungeon_FoldOfRines,
				new cItemData[]
				{
					DBItemTQ.rFish_Fairy,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty

				}
				);

		crF( 15, 0, 498, 135, 158f, 167f, DBPOITQ.rDungeon_Minhern,
				new cItemData[]
				{
					DBItemTQ.rFish_MegaBass,
					DBItemTQ.rFish_Pike,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty,
				}
				);

		crF( 16, 0, 242, 31, 247f, 125f, DBPOITQ.rSettlement_Coulstell,
				new cItemData[]
				{
					DBItemTQ.rFish_SalmonBlue,
					DBItemTQ.rFish_Great,
					DBItemTQ.rFish_Plump
				}
				);

		crF( 17, 0, 186, 197, 143f, 144f, DBPOITQ.rDungeon_TinkersCave,
				new cItemData[]
				{
					DBItemTQ.rFish_Rainbow,
					DBItemTQ.rFish_Great,
					DBItemTQ.rFish_Dirty
				}
				);

		crF( 18, 0, 5, 132, 180f, 216f, DBPOITQ.rDungeon_ShadowOfErthil,
				new cItemData[]
				{
					DBItemTQ.rFish_Legendary,
					DBItemTQ.rFish_Rainbow,
					DBItemTQ.rFish_Striped,
					DBItemTQ.rFish_Plump,
					DBItemTQ.rFish_Dirty
				}
				);

		// The only area here whose map index is not 0.
		crF( 19, 36, 391, 76, 187f, 197f, DBPOITQ.rDungeon_OlsynCove,
				new cItemData[]
				{
					DBItemTQ.rFish_KingCarp,
					DBItemTQ.rFish_Golden,
					DBItemTQ.rFish_Great,
					DBItemTQ.rFish_Dirty
				}
				);

		cUtil.log( "Database Fishing Area TQ loaded! Total=" + DBFishingArea.mTotal );
	}

	/// <summary>
	/// The centre is cast to int, so an odd size truncates it toward the top-left, while the half
	/// extents keep their fraction. indexIn does not reach DBFishingArea.cr.
	/// </summary>
	public static cFishingAreaData crF( int indexIn, int mapIndexIn, int tileX_LEFT, int tileY_TOP, float widthTotal, float heightTotal, cPOIData nearbyPOIData, cItemData[] fishItemDataArray ) {
		return DBFishingArea.cr( mapIndexIn, (int)( tileX_LEFT + widthTotal * 0.5f ), (int)( tileY_TOP + heightTotal * 0.5f ), (float)( widthTotal * 0.5f ), (float)( heightTotal * 0.5f ), nearbyPOIData, fishItemDataArray );
	}
}
