/*
 * Builds a set of linked static HTML pages from the game's databases: statistics and features,
 * locations, enemies, items, characters and cards. request_All runs in two phases. First it resets
 * the tally objects and fills them by loading every map and walking the treasure, entity, shop,
 * recipe, fishing-area and item data. Then each makePage_ method opens one output file and writes
 * it. All writing goes through one shared StreamWriter and one shared folder-depth value, so a
 * page's links and image paths depend on the nest level passed to file_Open for that page, and
 * pages can only be written one at a time.
 */
using UnityEngine;

public class cGuideMaker
{
	/// <summary>
	/// Box size for entity sprites in the enemy tables; html_Image_Entity_AS_STRING fits the sprite
	/// inside this box while keeping its aspect ratio.
	/// </summary>
	private const int IMAGE_PIXELSIZE_ENTITY_DURINGMAP_W = 40;//pixels
	private const int IMAGE_PIXELSIZE_ENTITY_DURINGMAP_H = 36;//pixels

	/// <summary>
	/// Box size for item sprites in the item list, fitted the same way by
	/// html_Image_Item_AS_STRING.
	/// </summary>
	private const int IMAGE_PIXELSIZE_ITEM_DURINGMAP_W = 32;//pixels
	private const int IMAGE_PIXELSIZE_ITEM_DURINGMAP_H = 26;//pixels

	/// <summary>
	/// Card art size; html_Image_Card_AS_STRING writes these values as given, with no aspect
	/// fitting.
	/// </summary>
	private const int IMAGE_PIXELSIZE_CARD_W = 52;//pixels
	private const int IMAGE_PIXELSIZE_CARD_H = 60;//pixels

	/// <summary>
	/// Folder under the export root that holds every page except the features page and the master
	/// location list. Pages in it are opened with nest level 1, so their relative paths climb one
	/// folder.
	/// </summary>
	private const string PATHNAME_SUBPAGES = "subPages";

	/// <summary>
	/// Page file names without extension; getPath_HtmlPage and file_Open add ".html".
	/// </summary>
	private const string PAGENAME_LOCATIONLIST = "_locationList";
	private const string PAGENAME_FEATURESLIST = "_9thDawnIII_Guide";
	private const string PAGENAME_CHARACTERLIST = "_characterList";
	private const string PAGENAME_ITEMLIST = "_itemList";
	private const string PAGENAME_ENEMYLIST = "_enemyList";
	private const string PAGENAME_CARDLIST = "_cardList";

	/// <summary>
	/// Titles used as section headings and as return-button labels.
	/// </summary>
	private const string PAGETITLE_FEATURES = "Features";
	private const string PAGETITLE_LOCATIONS = "Locations";
	private const string PAGETITLE_CHARACTERS = "Characters";
	private const string PAGETITLE_ITEMS = "Items";
	private const string PAGETITLE_ENEMIES = "Enemies";
	private const string PAGETITLE_CARDS = "Cards";


	/// <summary>
	/// Set by the first fullyInit_AndReset call; later calls only reset the existing entries.
	/// </summary>
	private static bool mHasFullyInit = false;
	/// <summary>
	/// The single writer shared by every file_ and html_ helper. It is null between pages, and
	/// writes made while it is null are silently dropped.
	/// </summary>
	private static System.IO.StreamWriter mStreamWriter;

	/// <summary>
	/// One tally entry per POI, stored at the POI's database index, so lookups can index it
	/// directly with mIndexInDatabase.
	/// </summary>
	public static cGuideMaker_RegionEntry[] mPOIDataArray = null;

	/// <summary>
	/// One tally entry per item, stored at the item's database index, so it shares indices with
	/// DBItem.mData.
	/// </summary>
	public static cGuideMaker_ItemEntry[] mItemEntryArray = null;



	/// <summary>
	/// On the first call this builds the POI entries, attaches a fresh extension to every entity
	/// and builds the item entries, each sized from the database totals at that moment. On later
	/// calls it returns without rebuilding, and resets the existing entries only when
	/// resetNowIfAlreadyInit is true. Records added to the databases after the first call therefore
	/// get no entries.
	/// </summary>
	public static void fullyInit_AndReset(bool resetNowIfAlreadyInit)
	{
		if(mHasFullyInit)
		{
			if(resetNowIfAlreadyInit)
			{
				// Every load step adds onto these counters, so the reset stops a second
				// request_All run from doubling them.
				for(int i = 0; i < mPOIDataArray.Length; i++)
				{
					mPOIDataArray[i].reset();
				}
				for(int i = 0; i < DBEntity.mTotal; i++)
				{
					DBEntity.mData[i].mExtension_GuideMaker.reset();
				}
				for(int i = 0; i < mItemEntryArray.Length; i++)
				{
					mItemEntryArray[i].reset();
				}
			}
			return;
		}
		mHasFullyInit = true;
		mPOIDataArray= new cGuideMaker_RegionEntry[DBPOI.mTotal];
		for(int i = 0; i < mPOIDataArray.Length; i++)
		{
			mPOIDataArray[i] = new cGuideMaker_RegionEntry(DBPOI.get(i));
		}
		for(int i = 0; i < DBEntity.mTotal; i++)
		{
			// The extension is created before reset() is called, so that the reset has an object
			// to act on.
			DBEntity.mData[i].mExtension_GuideMaker = new cEntityExtension_GuideMaker();
			DBEntity.mData[i].mExtension_GuideMaker.reset();
		}
		mItemEntryArray = new cGuideMaker_ItemEntry[DBItem.mTotal];
		for(int i = 0; i < mItemEntryArray.Length; i++)
		{
			mItemEntryArray[i] = new cGuideMaker_ItemEntry(DBItem.get(i));
		}
	}


	/// <summary>
	/// Root folder that every page and subfolder is written under; file_Open makes sure it exists
	/// before each write.
	/// </summary>
	private static string getExportPath()
	{
		return "C:\\Dropbox\\_9thDawnIII\\DevFiles\\_HTMLGuideMaker\\";
	}

	/// <summary>
	/// Image paths are relative to the page being written. They must be built after file_Open has
	/// set the nest level, or they will point from the wrong folder.
	/// </summary>
	private static string getPath_ImageEntity()
	{
		return (getPath_NestPrefix() + "images\\entity\\");
	}
	private static string getPath_ImageItem()
	{
		return (getPath_NestPrefix() + "images\\item\\");
	}
	private static string getPath_ImageCard()
	{
		return (getPath_NestPrefix() + "images\\card\\");
	}
	private static string getPath_ImageLogo_9d3Small()
	{
		return (getPath_NestPrefix() + "images\\logos\\9d3_small.png");
	}
	private static string getPath_ImageTownLayout()
	{
		return (getPath_NestPrefix() + "images\\townLayouts\\");
	}
	private static string getPath_ImageTransparent()
	{
		return (getPath_NestPrefix() + "images\\transparent.png");
	}
	/// <summary>
	/// Link targets are relative to the current page's folder. For example, from a subPages page,
	/// "subPages\\_itemList" becomes "..\\subPages\\_itemList.html".
	/// </summary>
	private static string getPath_HtmlPage(string fileNameIn)
	{
		return (getPath_NestPrefix() + fileNameIn + ".html");
	}

	/// <summary>
	/// Folder depth of the page being written, set by file_Open: 0 for the export root, 1 for
	/// subPages.
	/// </summary>
	private static int mFile_CurrentFolderNextLevel = 0;
	/// <summary>
	/// Any level other than 1 gives an empty prefix, so only one level of nesting is supported.
	/// </summary>
	private static string getPath_NestPrefix()
	{
		switch(mFile_CurrentFolderNextLevel)
		{
			case 0: return "";
			case 1: return "..\\";
		}
		return "";
	}



	/// <summary>
	/// Turns a fraction into a whole-percent string by truncating it. For example, 0.34f gives
	/// "34%" and 0.125f gives "12%".
	/// </summary>
	private static string percFromFloat(float f)
	{
		return "" + (int)(f*100.0f) + "%";
	}




	/// <summary>
	/// Finds a map's region through DBPOI, then picks that region's tally entry by its database
	/// index. It returns null when the map has no region. The map loader then skips the map, unless
	/// it is map 0, which it handles as the world map.
	/// </summary>
	private static cGuideMaker_RegionEntry resolveRegionRentryFromMapIndex(int mapIndexIn)
	{
		cPOIData r = DBPOI.getRegionFromMapIndex_ForGuideMaker(mapIndexIn);
		if(r == null) {return null;}

		return mPOIDataArray[r.mIndexInDatabase];
	}


	/// <summary>
	/// The reset must come first, and every load step must finish before any page is written,
	/// because the pages only read the counters gathered here.
	/// </summary>
	public static void request_All()
	{
		fullyInit_AndReset(true);
		cGuideMaker_RegionEntry re;
		// The loop index serves as the map index, and when it is zero it also acts as the
		// world-map flag.
		for(int i = 0; i < DBMap.mTotal; i++)
		{
			re = resolveRegionRentryFromMapIndex(i);
			request_Sub_Enemies_Load(i, re, i == 0);
		}

		// Chest contents must be tallied before makePage_ItemList builds its source strings.
		for(int i = 0; i < DBTreasure.mTotal; i++)
		{
			request_Sub_Treasure_Load(DBTreasure.get(i));
		}

		// This step sets the hunting-journal entity count that the features page prints, and
		// records enemy drops as item sources.
		request_Sub_Entity_Load();
		request_Sub_Shop_Load();
		request_Sub_Recipe_Load();
		request_Sub_FishingArea_Load();
		request_Sub_ItemData_Load();


		makePage_FeaturesList();

		// The master list and the individual pages both call makePage_POI_EntityList on the same
		// entries. That method reads the entries without changing them, so the two page calls can
		// run in either order.
		makePage_POI_MasterList();
		makePage_POI_LocationList();
		makePage_POI_IndividualPages();

		makePage_EntityList();
		makePage_ItemList();
		makePage_CharacterList();
		makePage_CardList();
	}


	/// <summary>
	/// Loads one map, then tallies its placed entities from cEntityPlaceholder's static array,
	/// which the load fills. Each placed entity raises its game-wide count and, for its region, the
	/// per-entity count, level range and level sum. A normal map credits everything to the single
	/// region r. The world map instead looks up a region for each placeholder from its map
	/// position, so one map can feed many regions.
	/// </summary>
	private static void request_Sub_Enemies_Load(int mapIndexIn, cGuideMaker_RegionEntry r, bool isWorldMap)
	{
		// Only the world map may arrive without a region. Any other map without one is logged and
		// skipped before loading, so its entities are counted nowhere, not even in mTotalInGame.
		if (r == null && !isWorldMap)
		{
			cUtil.log("No associated region with map#"+mapIndexIn+"! Skipping this map...");
			return;
		}

		if( r != null) {cUtil.log ("Writing map, resolved Region="+r.mRegion.mLanguage.getName());}

		// The placeholder array read below reflects this load, so the load must happen before the
		// loops.
		cMapManager.loadMap(mapIndexIn, false, -1000f, -1000f, false);

		// For a normal map, the region total grows by the whole placeholder count here, before the
		// loop. The world-map branch adds one for each placeholder it counts.
		if(!isWorldMap)
			r.mEntity_Total += cEntityPlaceholder.mStaticArrayTotal;

		cEntityPlaceholder e = null;


		if(isWorldMap)
		{
			for(int i = 0; i < cEntityPlaceholder.mStaticArrayTotal; i++)
			{
				e = cEntityPlaceholder.mStaticArray[i];
				// Placeholders without entity data are skipped in both branches.
				if(e.mEntityData == null) {continue;}
				e.mEntityData.mExtension_GuideMaker.mTotalInGame ++;


				// A placeholder that lies outside every region still counts toward mTotalInGame,
				// but toward no region.
				cPOIData r2 = DBPOI.getRegionFrom_ForGuideMaker_WorldMapSpecific_MapPosition(e.mMapPosition, false);
				if(r2 != null)
				{
					r = mPOIDataArray[r2.mIndexInDatabase];
					if(r != null)
					{
						// Per-region entity counts are stored at the entity's mIndexInContainer.
						r.mEntityDataArray[e.mEntityData.mIndexInContainer].mTotalFound++;
						// A negative lowest or highest level means the value is not set yet, so
						// the first level seen fills both. For example, levels 5, 3 and 9 give
						// lowest 3, highest 9 and a sum of 17.
						if(r.mEntity_LevelLowest < 0 || e.mEntityData.mLevel < r.mEntity_LevelLowest){r.mEntity_LevelLowest = e.mEntityData.mLevel;}
				 		if(r.mEntity_LevelHighest < 0 || e.mEntityData.mLevel > r.mEntity_LevelHighest){r.mEntity_LevelHighest = e.mEntityData.mLevel;}
				 		// This is a running sum; makePage_POI_EntityList divides it by
				 		// mEntity_Total when the page is written.
				 		r.mEntity_LevelAverage += e.mEntityData.mLevel;
				 		r.mEntity_Total++;
					}
				}
			}
			return;
		}

		for(int i = 0; i < cEntityPlaceholder.mStaticArrayTotal; i++)
		{
			e = cEntityPlaceholder.mStaticArray[i];
			if(e.mEntityData == null) {continue;}
			e.mEntityData.mExtension_GuideMaker.mTotalInGame ++;
			r.mEntityDataArray[e.mEntityData.mIndexInContainer].mTotalFound++;

			// Same min, max and sum update as in the world-map branch, applied to the map's single
			// region.
			if(r.mEntity_LevelLowest < 0 || e.mEntityData.mLevel < r.mEntity_LevelLowest){r.mEntity_LevelLowest = e.mEntityData.mLevel;}
		 	if(r.mEntity_LevelHighest < 0 || e.mEntityData.mLevel > r.mEntity_LevelHighest){r.mEntity_LevelHighest = e.mEntityData.mLevel;}
		 	r.mEntity_LevelAverage += e.mEntityData.mLevel;
		}


	}


	/// <summary>
	/// Counts hunting-journal entities into a static total on cGuideMaker_EntityEntry. It also
	/// registers each drop of those entities on the dropped item's entry. Entities outside the
	/// journal add no drop sources.
	/// </summary>
	private static void request_Sub_Entity_Load()
	{
		cEntityData e = null;
		for(int i = 0; i < DBEntity.mTotal; i++)
		{
			e = DBEntity.mData[i];
			if(e != null && e.mHuntingJournal_IncludedInHuntingJournal)
			{
				cGuideMaker_EntityEntry.mTotalEntityInHuntingJournal ++;

				if(e.mDropData != null)
				{
					for(int j = 0; j < e.mDropData.Length; j++)
					{
						mItemEntryArray[e.mDropData[j].mItemData.mIndexInDatabase].addFoundFromEntityDrop(e); 
					}
				}

			}
		}
	}

	/// <summary>
	/// Registers the shop as a source for each of the first mTotalItems entries of its item array.
	/// </summary>
	private static void request_Sub_Shop_Load()
	{
		cShopData s = null;
		for(int i = 0; i < DBShop.mTotal; i++)
		{
			s = DBShop.mData[i];
			if(s != null)
			{
				for(int j = 0; j < s.mTotalItems; j++)
				{
					mItemEntryArray[s.mItemArray[j].mItemData.mIndexInDatabase].addFoundFromShop(s); 
				}
			}
		}
	}

	/// <summary>
	/// Only a recipe's result item is given the recipe as a source; its ingredients are not
	/// recorded.
	/// </summary>
	private static void request_Sub_Recipe_Load()
	{
		cRecipeData r = null;
		for(int i = 0; i < DBRecipe.mTotal; i++)
		{
			r = DBRecipe.mData[i];
			if(r != null)
			{
				mItemEntryArray[r.mResult.mIndexInDatabase].addFoundFromRecipe(r); 
			}
		}
	}


	/// <summary>
	/// Every fish item in every fishing area gets that area as a source.
	/// </summary>
	private static void request_Sub_FishingArea_Load()
	{
		cFishingAreaData f = null;
		for(int i = 0; i < DBFishingArea.mTotal; i++)
		{
			f = DBFishingArea.mData[i];
			for(int j = 0; j < f.mFishItemDataArray.Length; j++)
			{
				mItemEntryArray[f.mFishItemDataArray[j].mIndexInDatabase].addFoundFromFishingArea(f); 
			}
		}
	}


	/// <summary>
	/// Counts the items in the collecting journal. Journal items whose crafting skills include
	/// smelting also get "Mining" as a hand-written source. The total is assigned rather than added
	/// to, so a repeat run gives the same count.
	/// </summary>
	private static void request_Sub_ItemData_Load()
	{
		cItemData iTemp = null;
		int journalTotal = 0;
		for(int i = 0; i < DBItem.mTotal; i++)
		{
			iTemp = DBItem.mData[i];
			if(iTemp.mIncludeInItemCollectingJournal == false) {continue;}
			journalTotal ++;

			if(iTemp.skill_Crafting_Contains(DBSkillTQ.rCraft_Smelting))
			{
				mItemEntryArray[iTemp.mIndexInDatabase].addFoundFrom_ManualString("Mining"); 
			}
		}

		cGuideMaker_ItemEntry.mTotalItemsInJournal = journalTotal;
	}


	/// <summary>
	/// For each filled slot of the chest's default new-game inventory, adds the slot's quantity to
	/// the item's found total and records the chest as a source. Slots past mTotalInArray, and
	/// slots that are null or have no item data, are ignored.
	/// </summary>
	private static void request_Sub_Treasure_Load(cTreasureData t)
	{
		cItem iTemp = null;
		if(t.mReward_Inventory_DefaultNewGame != null)
		{
			for(int i = 0; i < t.mReward_Inventory_DefaultNewGame.mTotalInArray; i++)
			{
				iTemp = t.mReward_Inventory_DefaultNewGame.mItem[i];
				if(iTemp != null && iTemp.mItemData != null)
				{
					cGuideMaker_ItemEntry ie = mItemEntryArray[iTemp.mItemData.mIndexInDatabase]; 
					ie.mTotalFound += iTemp.mQuantity;
					ie.addFoundInTreasureChest(t);
				}
			}
		}
	}



	/// <summary>
	/// Writes the features page at the export root with nest level 0. Its figures come from live
	/// totals gathered by the load steps, and its links to subPages pages go through
	/// getPath_HtmlPage, so they resolve from the root.
	/// </summary>
	public static void makePage_FeaturesList()
	{
		if(file_Open(PAGENAME_FEATURESLIST, 0, true) == false) {return;}
		html_AddPageHeader();

		html_AddHeading_Main("Statistics");
		// Cards are stored as consecutive groups of three entries, the same way makePage_CardList
		// reads them, so 300 entries give 100 unique cards.
		html_Text(" - <b>"+(DBCard.mTotal / 3)+"</b> unique "+html_AddLink_GetText(getPath_HtmlPage("subPages\\_cardList"), "playing cards")+" to collect.", true);
		// The statistics lines subtract fixed offsets from the live totals before showing them, so
		// each "over N" figure sits below the counted total.
		html_Text(" - over <b>"+(cGuideMaker_ItemEntry.mTotalItemsInJournal - 44)+"</b> uniquely drawn "+html_AddLink_GetText(getPath_HtmlPage("subPages\\_itemList"), "items")+" to collect, including over 300 weapons, and over 550 armour & accessories!", true);
		html_Text(" - over <b> "+(cGuideMaker_EntityEntry.mTotalEntityInHuntingJournal - 1)+"</b> different "+html_AddLink_GetText(getPath_HtmlPage("subPages\\_enemyList"), "enemies")+" to capture, train and hunt.", true);
		html_Text(" - over <b>50</b> hand-crafted "+html_AddLink_GetText(getPath_HtmlPage("subPages\\_locationList"), "dungeons")+" to explore and complete, including some very large mega dungeons.", true);
		html_Text(" - over <b>"+(DBQuest.mTotal-7)+"</b> different side-quests to enjoy.", true);
		html_Text(" - over <b>"+(DBRecipe.mTotal-7)+"</b> crafting recipes to master.", true);
		html_Text(" - over <b>"+(DBAbility.mTotal-8)+"</b> spells and abilities to unlock.", true);
		html_Text(" - over <b>"+(DBTreasure.mTotal - 18)+"</b> treasure chests scattered around the world!", true);


		html_AddHeading_Main(PAGETITLE_FEATURES);
		html_Text(" - Multi-class system, develop your character using a combination of melee, ranged and magic attacks.", true);
		html_Text(" - 2 Player drop-in co-op for the entire main campaign (PC and Console versions only).", true);
		html_Text(" - Robust, playable companion (companion has all the same systems as a playable character, and can switch control to/from on the fly.", true);
		html_Text(" - Unique card game \"Fyued\" that can be played against almost every Non-playable character, with card quests.", true);
		html_Text(" - Capturing and raising creatures, having up to 10 creatures with you at the same time for each playable character.", true);
		html_Text(" - Crafting mini-games.", true);
		html_Text(" - Fishing mini game and journal to complete, by fishing in different and secret areas.", true);
		html_Text(" - Plenty of side-quests.", true);
		html_Text(" - Hunting Journal", true);
		html_Text(" - Item collecting Journal", true);
		html_Text(" - Stealth skill and sneak attack", true);
		html_Text(" - Random Mini-bosses that drop rare equipment with enchantments", true);
		html_Text(" - Identifying items", true);
		html_Text(" - Full orchestral original soundtrack.", true);
		html_Text(" - Ride-able camel mount", true);
		html_Text(" - Ride-able mine carts", true);
		html_Text(" - Book reading - Affected by Intelligence attribute - Fully readable by players", true);


		// All three totals come from util_CalcAbilityCoins; the combined line is simply the sum of
		// the first two.
		int coinsFromMap = 0, coinsFromHunting = 0, coinsRequired = 0;
		util_CalcAbilityCoins(out coinsFromMap, out coinsFromHunting, out coinsRequired);
		html_AddHeading_Main("Ability Coins");
		html_Text(" - Ability Coins are needed to unlock player Abilities and Spells. These can be found by exploring the world map, dungeons, and completing some Hunting Journal entries", true);
		html_Text(" - "+coinsFromMap+" Ability Coins available from exploring", true);
		html_Text(" - "+coinsFromHunting+" Ability Coins available from the Hunting Journal", true);
		html_Text(" - "+(coinsFromMap+coinsFromHunting)+" Ability Coins total", true);
		html_Text(" - "+coinsRequired+" Ability Coins needed to unlock all Abilities and Spells", true);
		





		html_AddPageFooter();
		file_Close();

	}


	/// <summary>
	/// Writes one root-level page with every discoverable region, each with its heading, optional
	/// town layout and enemy tables. Regions with discovery disabled are skipped. A region with no
	/// language data still gets a placeholder heading that shows its index.
	/// </summary>
	public static void makePage_POI_MasterList()
	{
		if(file_Open("locactions_All", 0, true) == false) {return;}
		html_AddPageHeader();


		cGuideMaker_RegionEntry re = null;
		for(int i = 0; i < mPOIDataArray.Length; i++)
		{
			re = mPOIDataArray[i];
			if(re.mRegion.mDiscovery_Enabled == false) {continue;}
			if(re.mRegion.mLanguage != null)
			{
				// Regions of type 1 or 6 also show their dungeon level in the heading.
				if(re.mRegion.mType == 1 || re.mRegion.mType == 6)
				{
					html_AddHeading_Main(re.mRegion.mLanguage.getName()+" - Level: "+re.mRegion.mDungeonLevel);
				}else{
					html_AddHeading_Main(re.mRegion.mLanguage.getName());
				}
			}
			else{html_AddHeading_Main("region null name, index="+i);}

			// The layout image is looked up by the region's guide file name under the townLayouts
			// folder.
			if(re.mRegion.mType == 5)//Town
			{
				html_ImageSimple(getPath_ImageTownLayout() + re.mRegion.getFileName_ForGuideMaker() + ".png");
			}
			makePage_POI_EntityList(re);

		}


		html_AddPageFooter();
		file_Close();

	}

	public static void makePage_POI_LocationList()
	{
		// Writes a numbered list of links into subPages. It skips regions that are disabled, have
		// no name, or are spawn points. Numbering starts at 0 and counts only the listed regions.
		// The link file names use the same "location_" scheme as makePage_POI_IndividualPages, so
		// the two must stay in step.
		if(file_Open(PATHNAME_SUBPAGES+"\\"+PAGENAME_LOCATIONLIST, 1, true) == false) {return;}
		html_AddPageHeader();
		
		cGuideMaker_RegionEntry re = null;
		int total = 0;
		for(int i = 0; i < mPOIDataArray.Length; i++)
		{
			re = mPOIDataArray[i];
			if(re.mRegion.mDiscovery_Enabled == false) {continue;}
			if(re.mRegion.mLanguage == null) {continue;}
			if(re.mRegion.mIsSpawnPoint == true) {continue;}

			// The number and the link are written as separate lines; the link text ends with <br>
			// to break the line.
			file_WriteLine(total + ") " );
			html_AddLink(getPath_HtmlPage(PATHNAME_SUBPAGES+"\\location_"+re.mRegion.getFileName_ForGuideMaker()), re.mRegion.mLanguage.getName() + "<br>");
			total ++;
		}


		html_AddPageFooter();
		file_Close();
	}

	/// <summary>
	/// Writes one page per discoverable region that is not of type 4, with return links at the top
	/// and bottom. If any file fails to open, the method returns, and the regions after it get no
	/// page.
	/// </summary>
	public static void makePage_POI_IndividualPages()
	{
		cGuideMaker_RegionEntry re = null;
		for(int i = 0; i < mPOIDataArray.Length; i++)
		{
			re = mPOIDataArray[i];
			if(re.mRegion.mDiscovery_Enabled == false) {continue;}
			if(re.mRegion.mType == 4){continue;}

			// Each file_Open also closes the previous region's writer.
			if(file_Open(PATHNAME_SUBPAGES+"\\location_"+re.mRegion.getFileName_ForGuideMaker(), 1, true) == false) {return;}
			html_AddPageHeader();
			
			html_AddLink_ReturnButton(getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_LOCATIONLIST), PAGETITLE_LOCATIONS);

			//if name is null use this, otherwise use the other thing
			html_AddHeading_Main(re.mRegion.mLanguage != null ? re.mRegion.mLanguage.getName() : "region null name, index="+i);


			if(re.mRegion.mType == 5)//Town
			{
				html_ImageSimple(getPath_ImageTownLayout() + re.mRegion.getFileName_ForGuideMaker() + ".png");
			}


			makePage_POI_EntityList(re);

			
			html_AddLink_ReturnButton(getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_LOCATIONLIST), PAGETITLE_LOCATIONS);

			html_AddPageFooter();
			file_Close();
		}
	}

	/// <summary>
	/// Writes a summary table and a per-entity table for one region; a null region writes nothing.
	/// </summary>
	private static void makePage_POI_EntityList(cGuideMaker_RegionEntry r)
	{
		if(r == null) {return;}

		float levelAverage = r.mEntity_LevelAverage;
		if(r.mEntity_Total > 0)
		{
			// Turns the sum of levels into a mean. Example: levels 4, 6 and 11 over 3 entities
			// give 7. The sum is left as it is, as this runs twice for one region (master list,
			// then its own page).
			levelAverage = r.mEntity_LevelAverage / r.mEntity_Total;
		}

		
		html_AddHeading_Sub(PAGETITLE_ENEMIES);
		
		html_Table_Setup(300);
			html_Table_AddItem("Total Enemies:", 0.7f); html_Table_AddItem(r.mEntity_Total);
		 	html_Table_NextRow();
		 	// A lowest or highest level that is zero or unset shows "-", so a region whose
		 	// entities are all level 0 shows "-" here.
		 	html_Table_AddItem("Min Level:", 0.5f); 	 html_Table_AddItem((r.mEntity_LevelLowest > 0 ? "" + r.mEntity_LevelLowest : "-") );
		 	html_Table_NextRow();
		 	html_Table_AddItem("Max Level:", 0.5f); 	 html_Table_AddItem((r.mEntity_LevelHighest > 0 ? "" + r.mEntity_LevelHighest : "-"));
		 	html_Table_NextRow();
		 	// The mean is truncated for display; for example, 7.8 is shown as 7.
		 	html_Table_AddItem("Average Level:", 0.5f);  html_Table_AddItem((((int)levelAverage) > 0 ? "" + ((int)levelAverage) : "-"));
		 	html_Table_NextRow();
		html_Table_Complete(true);

		html_Table_Setup(700);
			html_Table_AddHeader("Name:", 0.34f);
			html_Table_AddHeader("Img:", 0.12f);
			html_Table_AddHeader("Level:", 0.3f);
			html_Table_AddHeader("Total:");

		cGuideMaker_EntityEntry e = null;
		for(int i = 0; i < r.mEntityDataArray.Length; i++)
		{
			e = r.mEntityDataArray[i];
			// Only entities actually placed in this region get a row, one row per distinct entity.
			if(e.mTotalFound <= 0) {continue;}

			html_Table_NextRow();
			html_Table_AddItem(e.mEntityData.mName);
			html_Table_AddItem(html_Image_Entity_AS_STRING(e.mEntityData, IMAGE_PIXELSIZE_ENTITY_DURINGMAP_W, IMAGE_PIXELSIZE_ENTITY_DURINGMAP_H, true, true));
			html_Table_AddItem(e.mEntityData.mLevel);
			html_Table_AddItem(e.mTotalFound);
		}
		html_Table_Complete(true);

	}

	/// <summary>
	/// Lists every hunting-journal entity in database order, with its level, formatted HP and the
	/// mTotalInGame gathered during map loading. An entity that was never placed shows 0.
	/// </summary>
	public static void makePage_EntityList()
	{
		if(file_Open(PATHNAME_SUBPAGES+"\\"+PAGENAME_ENEMYLIST, 1, true) == false) {return;}
		html_AddPageHeader();
		
		file_WriteLine("<br><br>");
		html_Table_Setup(700);
			html_Table_AddHeader("Name:", 0.34f);
			html_Table_AddHeader("Img:", 0.12f);
			html_Table_AddHeader("Level:", 0.3f);
			html_Table_AddHeader("HP:", 0.3f);
			html_Table_AddHeader("Total in game:");

		cEntityData e = null;
		cEntityExtension_GuideMaker em = null;
		for(int i = 0; i < DBEntity.mTotal; i++)
		{
			e = DBEntity.mData[i];
			// The extension is read before the journal filter, so every entity must have one,
			// which fullyInit_AndReset provides.
			em = e.mExtension_GuideMaker;
			if(e.mHuntingJournal_IncludedInHuntingJournal == false) {continue;}

			html_Table_NextRow();
			html_Table_AddItem(e.mName);
			html_Table_AddItem(html_Image_Entity_AS_STRING(e, IMAGE_PIXELSIZE_ENTITY_DURINGMAP_W, IMAGE_PIXELSIZE_ENTITY_DURINGMAP_H, true, true));
			html_Table_AddItem(e.mLevel);
			html_Table_AddItem(cUtil.intToFormattedString(e.mStatTHP));
			html_Table_AddItem(em.mTotalInGame);
		}
		html_Table_Complete(true);

		html_AddPageFooter();
		file_Close();
	}

	/// <summary>
	/// Inserts e into the first total slots of the array, which are kept sorted by ascending
	/// mLevel, and grows total by one. An entity with an equal level goes after the existing ones.
	/// The array needs room for one more slot. For example, inserting level 5 into [2, 5, 9] with
	/// total 3 stops at index 2 (level 9), shifts 9 to index 3, and gives [2, 5, 5, 9] with total
	/// 4.
	/// </summary>
	public static void makePage_EntityList___(ref cEntityData[] array, ref int total, cEntityData e)
	{
		for(int i = 0; i < total; i++)
		{
			if(e.mLevel < array[i].mLevel)
			{
				// Shifting runs from the end downward, so each element moves before its slot is
				// overwritten.
				for(int j = total; j > i; j--)
				{
					array[j] = array[j-1];
				}
				total ++;
				array[i] = e;
				return;
			}
		}
		array[total] = e;
		total ++;
	}

	/// <summary>
	/// Writes one row per journal item: its database index as the ID, its name, its fitted sprite
	/// and its source text. The heading uses mTotalItemsInJournal, so request_Sub_ItemData_Load
	/// must have run first.
	/// </summary>
	public static void makePage_ItemList()
	{
		if(file_Open(PATHNAME_SUBPAGES+"\\"+PAGENAME_ITEMLIST, 1, true) == false) {return;}
		html_AddPageHeader();
		
		html_AddHeading_Main("<b>"+cGuideMaker_ItemEntry.mTotalItemsInJournal+"</b> Unique collectable items");

		makePage_ItemList_SetupTable("Items:", true);


		cItemData iTemp;
		cGuideMaker_ItemEntry ie;
		for(int i = 0; i < DBItem.mTotal; i++)
		{
			iTemp = DBItem.mData[i];
			ie = mItemEntryArray[i];
			if(iTemp.mIncludeInItemCollectingJournal == false) {continue;}


		 	html_Table_NextRow();
			html_Table_AddItem("#"+i);
			html_Table_AddItem(iTemp.getName_NoQuotes_NoColor());
			html_Table_AddItem(html_Image_Item_AS_STRING(iTemp, IMAGE_PIXELSIZE_ITEM_DURINGMAP_W, IMAGE_PIXELSIZE_ITEM_DURINGMAP_H, true, true));
			html_Table_AddItem(makePage_ItemList_GetLocationString(ie));
		}
		html_Table_Complete(true);

		file_WriteLine("<br><br>");
		html_AddPageFooter();
		file_Close();
	}


	/// <summary>
	/// Writes a sub-heading and opens a four-column table; the Location column has no width, so it
	/// takes the remaining space.
	/// </summary>
	private static void makePage_ItemList_SetupTable(string header, bool isArmour)
	{
		html_AddHeading_Sub(header);
		html_Table_Setup(700);
		html_Table_AddHeader("ID:", 0.12f);
	 	html_Table_AddHeader("Name:", 0.3f);
	 	html_Table_AddHeader("Img:", 0.12f);
	 	html_Table_AddHeader("Location:");
	}
	/// <summary>
	/// Builds multi-line source text for one item. Chests, enemies and shops are each listed in
	/// full, unless their count has reached the array's capacity; then a "many" summary is written
	/// instead. Recipe, fishing and the hand-written string follow. The groups are separated by
	/// &lt;br&gt;, and an item with no source gets a red "???" marker.
	/// </summary>
	private static string makePage_ItemList_GetLocationString(cGuideMaker_ItemEntry g)
	{
		string s = "";
		bool firstFound = false;



		// For example, with capacity 4 and a total of 4 this prints "Found in many chests", while
		// a total of 2 prints "Found in chest: #12, #30". Chests and shops are shown by database
		// index, enemies by name.
		if(g.mFoundInTreasureChests_Total >= g.mFoundInTreasureChests.Length)
		{
			s += "Found in many chests";
			firstFound = true;
		}else if(g.mFoundInTreasureChests_Total > 0)
		{
			s += "Found in chest: ";
			for(int i = 0; i < g.mFoundInTreasureChests_Total; i++)
			{
				// No comma is added after the last entry.
				s += "#"+g.mFoundInTreasureChests[i].mIndexInDatabase + (i >= g.mFoundInTreasureChests_Total-1 ? "" : ", ");
				firstFound = true;
			}
		}
		if(firstFound){s += "<br>";}
		firstFound = false;


		if(g.mFoundFromEntityDrop_Total >= g.mFoundFromEntityDrop.Length)
		{
			s += "Found from many enemies";
			firstFound = true;
		}else if(g.mFoundFromEntityDrop_Total > 0)
		{
			s += "Found from enemy: ";
			for(int i = 0; i < g.mFoundFromEntityDrop_Total; i++)
			{
				s += g.mFoundFromEntityDrop[i].mName + (i >= g.mFoundFromEntityDrop_Total-1 ? "" : ", ");
				firstFound = true;
			}
		}
		if(firstFound){s += "<br>";}
		firstFound = false;

		if(g.mFoundFromShop_Total >= g.mFoundFromShop.Length)
		{
			s += "Found in many shops";
			firstFound = true;
		}else if(g.mFoundFromShop_Total > 0)
		{
			s += "Found in shop: ";
			for(int i = 0; i < g.mFoundFromShop_Total; i++)
			{
				s += "#"+g.mFoundFromShop[i].mIndexInDatabase + (i >= g.mFoundFromShop_Total-1 ? "" : ", ");
				firstFound = true;
			}
		}
		if(firstFound){s += "<br>";}
		firstFound = false;


		if(g.mFoundFromRecipe != null)
		{
			s += "Crafted by recipe";
			firstFound = true;
		}
		if(firstFound){s += "<br>";}
		firstFound = false;


		if(g.mFoundFromFishingArea != null)
		{
			s += "Fishing";
			firstFound = true;
		}
		if(firstFound){s += "<br>";}
		firstFound = false;

		// The hand-written string closes the text with no trailing <br>.
		if(g.mFoundFromManualString != "")
		{
			s += g.mFoundFromManualString;
			firstFound = true;
		}
		if(s != "") {return s;}
		return "<font color=\"red\">???</font>";
	}


	/// <summary>
	/// Each unique card is a triple in DBCard. The first entry gives the art, name, element, level
	/// and base stats. The second and third give the Framed and Shiny stats. The shiny entry is
	/// also searched for among the characters' cards. Shiny cards with no source are collected and
	/// listed after the table.
	/// </summary>
	public static void makePage_CardList()
	{
		if(file_Open(PATHNAME_SUBPAGES+"\\"+PAGENAME_CARDLIST, 1, true) == false) {return;}
		html_AddPageHeader();
		
		html_Text("Total cards in game: "+DBCard.getTotalUniqueCards()+"<br><br>", true);


		cCardData c = null, c_b = null, c_c = null;
		string shinyCardsNotFound = "";
		html_Table_Setup(1000);
			html_Table_AddHeader("#:", 0.03f);
			html_Table_AddHeader("Art:", 0.1f);
			html_Table_AddHeader("Name:", 0.2f);
			html_Table_AddHeader("Element:", 0.08f);
			html_Table_AddHeader("Level:", 0.05f);
			html_Table_AddHeader("Stats:", 0.08f);
			html_Table_AddHeader("Framed:", 0.08f);
			html_Table_AddHeader("Shiny:", 0.08f);
			html_Table_AddHeader("Shiny Location:");


		// Steps by three and reads i+1 and i+2, so DBCard.mTotal is expected to be a multiple of
		// three. Row numbers are (i/3)+1; for example, entries 6, 7 and 8 form card #3.
		for(int i = 0; i < DBCard.mTotal; i+=2,i+=1) //+=3
		{
			c = DBCard.mData[i]; c_b = DBCard.mData[i+1]; c_c = DBCard.mData[i+2];

			html_Table_NextRow();
			html_Table_AddItem("#"+((i/3)+1));
			html_Table_AddItem(html_Image_Card_AS_STRING(c, IMAGE_PIXELSIZE_CARD_W, IMAGE_PIXELSIZE_CARD_H, true, true));
			html_Table_AddItem(c.getName());


			// A missing element shows "-", and an element whose name is null shows empty.
			string el = (c.mElement != null ? c.mElement.mLanguage.mName : "-"); if(el == null){el = "";}
			html_Table_AddItem(el);
			html_Table_AddItem(""+c.mBaseLevel);
			html_Table_AddItem(""+c.mStat[0]+"-"+c.mStat[1]+"-"+c.mStat[2]);
			html_Table_AddItem(""+c_b.mStat[0]+"-"+c_b.mStat[1]+"-"+c_b.mStat[2]);
			html_Table_AddItem(""+c_c.mStat[0]+"-"+c_c.mStat[1]+"-"+c_c.mStat[2]);
			html_Table_AddItem(""+makePage_CardList_GetCharacterCardCanBeObtainedFrom_AsHTMLString(c_c, ref shinyCardsNotFound));

		}



		html_Table_Complete(true);
		file_WriteLine("<br><br>");

		if(shinyCardsNotFound != "")
{
	html_Text("Shiny cards not found in game:<br><br>"+shinyCardsNotFound, true);
}



		html_AddPageFooter();
		file_Close();
	}




	/// <summary>
	/// Scans each character's default new-game card container for this exact card object and joins
	/// the matching names with commas, each followed by its region name. A character holding the
	/// card twice is listed twice. When nothing matches, it returns a warning and appends the card
	/// name to the error string, which the caller prints after the table.
	/// </summary>
	private static string makePage_CardList_GetCharacterCardCanBeObtainedFrom_AsHTMLString(cCardData card, ref string errorStringForShinyCardNotFound)
	{
		string names = "";

		cCharacterData ch = null;
		for(int i = 0; i < DBCharacter.mTotal; i++)
		{
			ch = DBCharacter.mData[i];
			if(ch == null) {continue;}
			if(ch.mCardInventory == null) {continue;}

			for(int j = 0; j < ch.mCardInventory.mContainer_Card_CharacterOnly_NewGameDefault.Length; j++)
			{
				if(ch.mCardInventory.mContainer_Card_CharacterOnly_NewGameDefault[j] == card)
				{
					names += (names == "" ? ch.getName_NoColor() : ", " +ch.getName_NoColor());
					if(ch.mBelongsToRegion != null){names += " - "+ch.mBelongsToRegion.mLanguage.mName;}
				}
			}
		}
		if(names == ""){names = "NO SOURCE FOR SHINY CARD!"; errorStringForShinyCardNotFound += card.getName()+"<br>";}
		return names;
	}





	/// <summary>
	/// Lists every non-null character except types 3 and 4, with its database index and region
	/// name. The heading counts all of DBCharacter.mTotal, including the skipped characters, so it
	/// can exceed the number of rows.
	/// </summary>
	public static void makePage_CharacterList()
	{
		if(file_Open(PATHNAME_SUBPAGES+"\\"+PAGENAME_CHARACTERLIST, 1, true) == false) {return;}
		html_AddPageHeader();
		
		html_AddHeading_Main("<b>"+DBCharacter.mTotal+"</b> total characters including bosses");


		html_Table_Setup(1000);
			html_Table_AddHeader("#:", 0.03f);
			html_Table_AddHeader("Name:", 0.2f);
			html_Table_AddHeader("Location:", 0.08f);


		cCharacterData ct = null;
		for(int i = 0; i < DBCharacter.mTotal; i++)
		{
			ct = DBCharacter.mData[i];
			if(ct == null) {continue;}
			if(ct.mType == 4 || ct.mType == 3) {continue;}

			html_Table_NextRow();
			html_Table_AddItem("#"+i);
			html_Table_AddItem(ct.getName());
			html_Table_AddItem((ct.mBelongsToRegion != null ? ct.mBelongsToRegion.getNameForDialogue() : " - "));

		}



		html_Table_Complete(true);
		file_WriteLine("<br><br>");
		html_AddPageFooter();
		file_Close();
	}








	/// <summary>
	/// Sums three coin totals. The first adds the positive coin values of all switches. The second
	/// adds the custom int of each hunting-journal entity's generated reward, when that reward's
	/// first action has index 580; only the first action is checked. The third adds up every
	/// ability's required coins.
	/// </summary>
	private static void util_CalcAbilityCoins(out int coins_FromMap, out int coins_FromHuntingJournal, out int coins_Needed_ToUnlockAllAbilities)
	{
		coins_FromMap = 0;
		for(int i = 0; i < DBSwitch.mTotal; i++)
		{
			if(DBSwitch.mData[i].mAbilityCoinsToGive > 0) {coins_FromMap += DBSwitch.mData[i].mAbilityCoinsToGive;}
		}

		coins_FromHuntingJournal = 0;
		for(int i = 0; i < DBEntity.mTotal; i++)
		{
			if(DBEntity.mData[i].mHuntingJournal_IncludedInHuntingJournal)
			{
				cReward re = cGameChangerTQ.reward_GenerateHuntingJournalRewardBasedOnEntityData(DBEntity.mData[i]);
				if(re.mRewardActionArray[0].mActionIndex == 580){coins_FromHuntingJournal += re.mRewardActionArray[0].mCustomInt1;}
			}
		}

		coins_Needed_ToUnlockAllAbilities = 0;
		for(int i = 0; i < DBAbility.mTotal; i++)
		{
				coins_Needed_ToUnlockAllAbilities += DBAbility.mData[i].getAbilityCoinsRequired();
		}
	}







	//##################################################
	//FILE-----
	private static bool file_Open(string filenameIn, int htmlFolder_NestLevel, bool asHTML = true)
	{
		// The level is set first because every path helper depends on it, including the header
		// that is written right after opening.
		mFile_CurrentFolderNextLevel = htmlFolder_NestLevel;
		// Closing first keeps only one writer open, and flushes the previous page if its caller
		// did not close it.
		file_Close();
		cFile.path_EnsureExists(getExportPath());
		string s = getExportPath() + filenameIn + (asHTML ? ".html" : "");
		// The false argument overwrites any existing file; the text is written as UTF-8.
		mStreamWriter = new System.IO.StreamWriter(s, false, System.Text.Encoding.UTF8);
		if(mStreamWriter == null){cUtil.log("ERROR: Could NOT open file! Path="+s); return false;}
		return (mStreamWriter != null);

	}
	private static void file_Close()
	{
		if(mStreamWriter != null)
		{
			mStreamWriter.Close();
			mStreamWriter = null;
		}
	}
	/// <summary>
	/// Writes are dropped while no file is open.
	/// </summary>
	private static void file_WriteLine(string s)
	{
		if(mStreamWriter != null)
		{
			mStreamWriter.WriteLine(s);
		}
	}
	/// <summary>
	/// Writes the page start, the logo and the navigation bar. The logo and links use the nest
	/// prefix, so the same header works at both folder levels.
	/// </summary>
	private static void html_AddPageHeader()
	{
		file_WriteLine ("<html><head><style>table, tbh, td { border: 1px solid black } </style></head>");
		file_WriteLine ("<body style=\"background-color: #CCCCCC;\">");
			file_WriteLine ("<br>");
			file_WriteLine ("<center>");
			
				html_ImageSimple(getPath_ImageLogo_9d3Small());
				file_WriteLine ("<br><h2>9th Dawn III - Guide</h2>");
			file_WriteLine ("<hr>");
			file_WriteLine ("<a href=\"" + getPath_HtmlPage(PAGENAME_FEATURESLIST) + "\">Features</a> - <a href=\"" + getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_LOCATIONLIST) + "\">Locations</a> - <a href=\"" + getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_CHARACTERLIST) + "\">Characters</a> - <a href=\"" + getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_ENEMYLIST) + "\">Enemies</a> - <a href=\"" + getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_ITEMLIST) + "\">Items</a> - <a href=\"" + getPath_HtmlPage(PATHNAME_SUBPAGES+"\\"+PAGENAME_CARDLIST) + "\">Cards</a>");
			file_WriteLine ("<hr>");
			file_WriteLine ("</center>");
		file_WriteLine ("<br>");
	}
	private static void html_AddPageFooter()
	{
		file_WriteLine ("</body></html>");
	}

	private static void html_AddHeading_Main(string s)
	{
		file_WriteLine ("<h3>"+s+"</h3>");
	}
	private static void html_AddHeading_Sub(string s)
	{
		file_WriteLine ("<h4>"+s+"</h4>");
	}
	private static void html_AddLink(string filePathIn, string descriptionIn)
	{
		file_WriteLine ("<a href=\""+filePathIn+"\">"+descriptionIn+"</a>");
	}
	private static string html_AddLink_GetText(string filePathIn, string descriptionIn)
	{
		return ("<a href=\""+filePathIn+"\">"+descriptionIn+"</a>");
	}
	private static void html_AddLink_ReturnButton(string filePathIn, string descriptionIn)
	{
		file_WriteLine ("<br><a href=\""+filePathIn+"\"><--- Return to: "+descriptionIn+"</a><br>");
	}
	/// <summary>
	/// Opens the table together with its first row. html_Table_NextRow closes the current row and
	/// opens the next, and html_Table_Complete closes the last one, so headers fill the first row
	/// and each NextRow starts a data row.
	/// </summary>
	private static void html_Table_Setup(int pixelWidthIn)
	{
		file_WriteLine ("<table style=\"width:"+pixelWidthIn+"px\"><tr>");
	}
	private static void html_Table_NextRow()
	{
		file_WriteLine ("</tr><tr>");
	}
	private static void html_Table_AddHeader(string s, float widthPercIn)
	{
		file_WriteLine("<th width="+percFromFloat(widthPercIn)+">"+s+"</th>");
	}
	private static void html_Table_AddHeader(string s)
	{
		file_WriteLine("<th>"+s+"</th>");
	}
	private static void html_Table_AddItem(string s)
	{
		file_WriteLine("<td align=\"center\" valign=\"middle\">"+s+"</td>");
	}
	private static void html_Table_AddItem(string s, float widthPercIn)
	{
		file_WriteLine("<td align=\"center\" valign=\"middle\" width="+percFromFloat(widthPercIn)+">"+s+"</td>");
	}
	private static void html_Table_AddItem(int s)
	{
		file_WriteLine("<td align=\"center\" valign=\"middle\">"+s+"</td>");
	}
	private static void html_Table_AddItem(long s)
	{
		file_WriteLine("<td align=\"center\" valign=\"middle\">"+s+"</td>");
	}
	private static void html_Table_Complete(bool addNewLineAfter)
	{
		file_WriteLine("</tr></table>" + (addNewLineAfter ? "<br>" : ""));
	}
	private static void html_ImageSimple(string pathIn)
	{
		file_WriteLine("<img src=\""+pathIn+"\" >");
	}
	private static string html_Image_Transparent_AS_STRING(int pixelsSizeW, int pixelsSizeH)
	{
		return ("<img src=\"" + getPath_ImageTransparent() + "\" width=\"" + pixelsSizeW + "\" height=\"" + pixelsSizeH + "\" >");
	}
	/// <summary>
	/// Builds an img tag that fits the entity's GUI sprite into a W×H box while keeping its aspect
	/// ratio. If the width scale is larger, height is the limit and the width becomes H*ratio.
	/// Otherwise the height becomes W/ratio, optionally after a 1-pixel-wide transparent spacer at
	/// full box height that keeps row heights even. For example, a 20×10 sprite in a 40×36 box
	/// gives scales 2 and 3.6, so the height becomes 20 and a 1×36 spacer is added.
	/// </summary>
	private static string html_Image_Entity_AS_STRING(cEntityData e, int pixelsSizeW=-1, int pixelsSizeH=-1, bool preserveAspect=true, bool addTransparentImageIfHAdjusted=true)
	{
		// With no sprite, only the spacer and " - " are returned.
		if(e.mSprite_GUIOnly == null){return html_Image_Transparent_AS_STRING(1, pixelsSizeH) + " - ";}
		string s = "";


		if(preserveAspect == true && e.mSprite_GUIOnly != null && pixelsSizeW > 0 && pixelsSizeH > 0)
		{
			float ratio = (float)(e.mSprite_GUIOnly.bounds.size.x / e.mSprite_GUIOnly.bounds.size.y);
			float needRatioW = (float)pixelsSizeW / e.mSprite_GUIOnly.bounds.size.x;
			float needRatioH = (float)pixelsSizeH / e.mSprite_GUIOnly.bounds.size.y;
			
			if(needRatioW > needRatioH)
			{
				pixelsSizeW = (int)(pixelsSizeH * ratio);
			}else{
				if(addTransparentImageIfHAdjusted) {s += html_Image_Transparent_AS_STRING(1, pixelsSizeH);}
				pixelsSizeH = (int)(pixelsSizeW / ratio);
			}
		}


		// The PNG is named by mSpriteNameGUIOnly under the entity image folder. Sizes that are
		// zero or less leave out their attribute.
		s += ("<img src=\"" + getPath_ImageEntity() + (e != null ? e.mSpriteNameGUIOnly : "_NULLENTITY") + ".png\"" + (pixelsSizeW > 0 ? " width=\"" + pixelsSizeW + "\"" : "") + (pixelsSizeH > 0 ? " height=\"" + pixelsSizeH + "\"" : "") + ">");
		return s;

	}

	/// <summary>
	/// Uses the same fitting steps as html_Image_Entity_AS_STRING, but with the item's mSprite
	/// bounds and its mSpriteName file.
	/// </summary>
	private static string html_Image_Item_AS_STRING(cItemData iTemp, int pixelsSizeW=-1, int pixelsSizeH=-1, bool preserveAspect=true, bool addTransparentImageIfHAdjusted=true)
	{
		if(iTemp.mSprite == null){return html_Image_Transparent_AS_STRING(1, pixelsSizeH) + " - ";}
		string s = "";


		if(preserveAspect == true && iTemp.mSprite != null && pixelsSizeW > 0 && pixelsSizeH > 0)
		{
			float ratio = (float)(iTemp.mSprite.bounds.size.x / iTemp.mSprite.bounds.size.y);
			float needRatioW = (float)pixelsSizeW / iTemp.mSprite.bounds.size.x;
			float needRatioH = (float)pixelsSizeH / iTemp.mSprite.bounds.size.y;
			
			if(needRatioW > needRatioH)
			{
				pixelsSizeW = (int)(pixelsSizeH * ratio);
			}else{
				if(addTransparentImageIfHAdjusted) {s += html_Image_Transparent_AS_STRING(1, pixelsSizeH);}
				pixelsSizeH = (int)(pixelsSizeW / ratio);
			}
		}


		s += ("<img src=\"" + getPath_ImageItem() + (iTemp != null ? iTemp.mSpriteName : "_NULLENTITY") + ".png\"" + (pixelsSizeW > 0 ? " width=\"" + pixelsSizeW + "\"" : "") + (pixelsSizeH > 0 ? " height=\"" + pixelsSizeH + "\"" : "") + ">");
		return s;

	}
	/// <summary>
	/// The card art is sized to the given box as is; the aspect and spacer parameters have no
	/// effect here.
	/// </summary>
	private static string html_Image_Card_AS_STRING(cCardData cTemp, int pixelsSizeW=-1, int pixelsSizeH=-1, bool preserveAspect=true, bool addTransparentImageIfHAdjusted=true)
	{
		string s = "";
		s += ("<img src=\"" + getPath_ImageCard() + cTemp.mSprite_ArtworkName_ToLoad + ".png\"" + (pixelsSizeW > 0 ? " width=\"" + pixelsSizeW + "\"" : "") + (pixelsSizeH > 0 ? " height=\"" + pixelsSizeH + "\"" : "") + ">");
		return s;

	}
	private static void html_Text(string textIn, bool newLineAfter=true)
	{
		file_WriteLine(textIn + (newLineAfter ? "<br>" : ""));
	}
	//------FILE
	//##################################################



}
