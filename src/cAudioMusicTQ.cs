/// <summary>
/// Holds the game's static music groups and fills them once, each with named tracks. Most groups
/// are also linked to one of the two atmosphere groups through music_SetGapFillerMusic, with a
/// count of 1 or 2. Death and boss get no such link, and neither do the atmosphere groups
/// themselves. The atmosphere groups are passed in while still empty and are only filled by the
/// last two blocks of init. Every music_SetSize call in init is given the same number as the
/// music_Add calls that follow it.
/// </summary>
public class cAudioMusicTQ : cAudioMusic
{
	//
	// Music
	//
	public static cAudioClipGroup mMusic_Title = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Death = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Boss = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Card = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Snow = new cAudioClipGroup();
	
	public static cAudioClipGroup mMusic_AboveGroundDungeon = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Overworld = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Dungeon = new cAudioClipGroup();

	/// <summary>
	/// These two groups receive tracks at the end of init, after every other group has been linked
	/// to one of them.
	/// </summary>
	public static cAudioClipGroup mMusic_Overworld_Atmos = new cAudioClipGroup();
	public static cAudioClipGroup mMusic_Dungeon_Atmos = new cAudioClipGroup();

	//Settlement Themes
	public static cAudioClipGroup rSettlement_Ashwick = new cAudioClipGroup();
	/// <summary>
	/// Each settlement group below holds a single track and uses the overworld atmosphere group
	/// with a count of 2.
	/// </summary>
	public static cAudioClipGroup rSettlement_Firlun = new cAudioClipGroup();
	public static cAudioClipGroup rSettlement_Elmson = new cAudioClipGroup();
	public static cAudioClipGroup rSettlement_Rhunden = new cAudioClipGroup();
	public static cAudioClipGroup rSettlement_Holdune = new cAudioClipGroup();
	public static cAudioClipGroup rSettlement_LorwyckCastle = new cAudioClipGroup();
	/// <summary>
	/// Declared with the settlement themes, but init links it to the dungeon atmosphere group
	/// rather than the overworld one.
	/// </summary>
	public static cAudioClipGroup mMusic_Magus = new cAudioClipGroup();

	public static void init()
	{
		// The flag is shared through the base class, so whichever init runs first sets it, and any
		// later call returns here without adding the tracks twice.
		if (cAudioMusic.mHasBeenInit)
			return;

		cAudioMusic.mHasBeenInit = true;

		// The braces after each setup line only group the lines visually; they are plain blocks
		// and are not tied to the call before them.
		rSettlement_Ashwick.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 2); //Ashwick Town
		{
			rSettlement_Ashwick.music_Add("01_Town_Ashwick_Town04", 1.0f);
		}

		rSettlement_Firlun.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 2);//Firlun
		{
			rSettlement_Firlun.music_Add("14_Town-02-003", 1.0f);
		}

		rSettlement_Elmson.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 2);//Elmson
		{
			rSettlement_Elmson.music_Add("40_TownDead", 1.0f);
		}

		rSettlement_Rhunden.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 2);//Rhunden
		{
			rSettlement_Rhunden.music_Add("13_Town_01", 1.0f);
		}
		rSettlement_Holdune.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 2); //New Holdune
		{
			rSettlement_Holdune.music_Add("12_Town_00_007harp", 1.0f);
		}

		rSettlement_LorwyckCastle.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 2);//Lorwyck Castle
		{
			rSettlement_LorwyckCastle.music_Add("15_Town03_Lorwyck", 1.0f);
		}

		// The title track gets 0.8 as its second argument where most tracks get 1.0, and its gap
		// filler count is 1.
		mMusic_Title.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 1); //Title
		{
			mMusic_Title.music_Add("00_MainTheme", 0.8f);
		}

		// Death and boss make no music_SetGapFillerMusic call, so they are not linked to an
		// atmosphere group.
		mMusic_Death.music_SetSize(1); // Death
		{
			mMusic_Death.music_Add("Death", 1.0f);
		}
		
		mMusic_Boss.music_SetSize(1); // Boss
		{
			mMusic_Boss.music_Add("21_Boss", 1.0f);
		}
		// The only group besides the dungeon group that is linked to the dungeon atmosphere group.
		mMusic_Magus.music_SetSize(1).music_SetGapFillerMusic(mMusic_Dungeon_Atmos, 1); // Magus
		{
			mMusic_Magus.music_Add("22_Magus", 1.0f);
		}

		// Size 2 matches the two tracks added, which get different second arguments: 0.8 and 0.7.
		mMusic_Card.music_SetSize(2).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 1); // Card
		{
			mMusic_Card.music_Add("16_Card_00", 0.8f);
			mMusic_Card.music_Add("17_Card_01", 0.7f);
		}

		mMusic_Snow.music_SetSize(3).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 1); // Snow
		{
			mMusic_Snow.music_Add("18_Snow_00_track011", 1.0f);
			mMusic_Snow.music_Add("19_Snow_01_track012", 1.0f);
			mMusic_Snow.music_Add("20_Snow_02_track013", 1.0f);
		}

		mMusic_AboveGroundDungeon.music_SetSize(1).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 1); // AboveGroundDungeon
		{
			mMusic_AboveGroundDungeon.music_Add("23_AboveGroundDungeon", 1.0f);
		}
		// Size 10 matches the ten overworld tracks added below; if tracks are added or removed
		// here, change this number to match.
		mMusic_Overworld.music_SetSize(10).music_SetGapFillerMusic(mMusic_Overworld_Atmos, 1); // Overworld
		{
			mMusic_Overworld.music_Add("02_Travel_00_001b", 1.0f);
			mMusic_Overworld.music_Add("03_Travel_01_9d3_002", 1.0f);
			mMusic_Overworld.music_Add("04_Travel_02_003", 1.0f);
			mMusic_Overworld.music_Add("05_Travel_03_9d3_004", 1.0f);
			mMusic_Overworld.music_Add("06_Travel_04_track008", 1.0f);
			mMusic_Overworld.music_Add("07_Travel_05_track009", 1.0f);
			mMusic_Overworld.music_Add("08_Travel_06_9d3_track010", 1.0f);
			mMusic_Overworld.music_Add("09_Travel_07_9d3_track016", 1.0f);
			mMusic_Overworld.music_Add("10_Travel_08_track017", 1.0f);
			mMusic_Overworld.music_Add("11_Travel_10", 1.0f);
		}

		// Size 9 for nine tracks, linked to the dungeon atmosphere group with a count of 2, the
		// same count the settlements use.
		mMusic_Dungeon.music_SetSize(9).music_SetGapFillerMusic(mMusic_Dungeon_Atmos, 2); // Dungeon
		{
			mMusic_Dungeon.music_Add("24_Dung_00_9d3_005", 1.0f);
			mMusic_Dungeon.music_Add("25_Dung_01_9d3_track014", 1.0f);
			mMusic_Dungeon.music_Add("26_Dung_02_9d3_track015", 1.0f);
			mMusic_Dungeon.music_Add("27_Dung_03_9d3_track018", 1.0f);
			mMusic_Dungeon.music_Add("28_Dung_04_9d3_000", 1.0f);
			mMusic_Dungeon.music_Add("29_Dung_05_9d3_006", 1.0f);
			mMusic_Dungeon.music_Add("30_Dung_06_9d3", 1.0f);
			mMusic_Dungeon.music_Add("31_Dung_07", 1.0f);
			mMusic_Dungeon.music_Add("32_Dung_08-002", 1.0f);
		}


		// Filled after its earlier use as a gap filler, and given no gap filler of its own; size 7
		// matches its seven tracks.
		mMusic_Overworld_Atmos.music_SetSize(7);
		{
			mMusic_Overworld_Atmos.music_Add("33_Atmos_00-001", 1.0f);
			mMusic_Overworld_Atmos.music_Add("34_Atmos_01-002", 1.0f);
			mMusic_Overworld_Atmos.music_Add("35_Atmos_02-001", 1.0f);
			mMusic_Overworld_Atmos.music_Add("36_Atmos_03", 1.0f);
			mMusic_Overworld_Atmos.music_Add("37_Atmos_04", 1.0f);
			mMusic_Overworld_Atmos.music_Add("38_Atmos_05-003", 1.0f);
			mMusic_Overworld_Atmos.music_Add("39_Atmos_06-001", 1.0f);
		}

		// Size 15 matches the fifteen tracks DungAtmos_00 through DungAtmos_14.
		mMusic_Dungeon_Atmos.music_SetSize(15);
		{
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_00", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_01", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_02", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_03", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_04", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_05", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_06", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_07", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_08", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_09", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_10", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_11", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_12", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_13", 1.0f);
			mMusic_Dungeon_Atmos.music_Add("DungAtmos_14", 1.0f);
		}
	}
}
