/*
 * Creates eight factions and fixes how they relate. Each of the four friendly factions is marked
 * not friendly toward each of the three hostile ones. The immortal faction is then marked friendly
 * toward every registered faction, itself included, and the player faction is also published
 * through mFactionData_Player.
 */
using UnityEngine;

public class DBFactionTQ : DBFaction
{
	public static cFactionData rPlayer;
	public static cFactionData rFriendlyCharacter;
	public static cFactionData rImmortalFaction;
	public static cFactionData rAnimalsPassive;
	public static cFactionData rAnimalsAggressive;
	public static cFactionData rBeastMundane;
	public static cFactionData rBeastMagical;
	public static cFactionData rCreatureSameTeam;

	public DBFactionTQ()
	{
		mInstance = this;
	}

	public override void loadDatabase() {
		DBFaction.setArraySize( 40 );

		DBFaction.cr( ref rPlayer, "Player", "" );
		mFactionData_Player = rPlayer;

		DBFaction.cr( ref rFriendlyCharacter, "Friendly Characters", "" );
		DBFaction.cr( ref rImmortalFaction, "Immortal", "" );
		rImmortalFaction.mIsImmortal = true;
		DBFaction.cr( ref rAnimalsPassive, "Animals", "" );
		DBFaction.cr( ref rAnimalsAggressive, "Aggressive Animals", "" );
		DBFaction.cr( ref rBeastMundane, "Beasts", "" );
		DBFaction.cr( ref rBeastMagical, "Magical Beasts", "" );
		DBFaction.cr( ref rCreatureSameTeam, "Friendly Creatures", "" );

		cFactionData[] factionFriendly = new cFactionData[] {
			rPlayer ,
			rFriendlyCharacter,
			rAnimalsPassive,
			rCreatureSameTeam
		};

		cFactionData[] factionHostile = new cFactionData[] {
			rAnimalsAggressive,
			rBeastMundane,
			rBeastMagical,
		};

		for( int i = 0; i < factionFriendly.Length; i++ ) {
			for( int x = 0; x < factionHostile.Length; x++ ) {
				factionFriendly[ i ].setIsFriendly_AsDatabaseInit( false, factionHostile[ x ] );
			}
		}

		// Runs after all factions exist, so every registered faction is covered.
		for( int i = 0; i < DBFaction.mTotal; i++ ) {
			rImmortalFaction.setIsFriendly_AsDatabaseInit( true, DBFaction.mData[ i ] );
		}

		cUtil.log( "Database Faction TQ loaded! Total=" + DBFaction.mTotal );

	}
}
