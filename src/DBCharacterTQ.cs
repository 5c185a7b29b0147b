/*
 * Builds the fixed table of named characters and carries their changing state in and out of save
 * files. loadDatabase sizes the table, then creates each townsperson, banker, guard, pet, boss and
 * hub-world vendor through the crC, crBanker and crBoss wrappers. All three forward to the
 * inherited cr, passing a named static field by ref; looks, schedules and dialogue are then set on
 * the returned object, and completeLoadDatabase runs last. toSaveString and parseFromSaveString_
 * walk the static mData array by index, so a saved record is tied to a character only by its
 * position.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// Each character is reachable through a public static field declared at the bottom of the class,
/// such as DBCharacterTQ.rBoss_RilesunCrypt_, so other code and the save loader can name an entry
/// directly instead of searching mData for it.
/// </summary>
public class DBCharacterTQ : DBCharacter {
	/// <summary>
	/// Stores the new object in mInstance as part of construction; nothing is created or loaded
	/// until loadDatabase runs.
	/// </summary>
	public DBCharacterTQ() {
		mInstance = this;
	}

	/// <summary>
	/// Creates every entry in one straight pass. Each call reads its arguments in the wrapper's
	/// parameter order: ref field, skin colour index, display name, entity data, base type, map
	/// index, x, y, AI override, region, and then the optional revive flag, schedule state and
	/// faction. The save code matches records to mData slots by index alone, so any change that
	/// alters the order or count of entries in mData will pair old saved records with different
	/// characters.
	/// </summary>
	public override void loadDatabase() {
		// Reserves 260 slots before the first cr call; the number actually used is logged as
		// mTotal once completeLoadDatabase has run at the end.
		setArraySize(260);

		// Holds the entry that was created last, so its skin override and schedule can be set
		// right after creation. Every later call overwrites it, so all per-character settings must
		// be applied before the next crC or crBanker call.
		cCharacterData lCharacter = null;

		// Worked reading of the arguments: skin colour index 2, name "Jospeth", entity
		// DBEntityTQ.de_Human_CreatureManager, base type 1, map index 0, position (383, 602), AI
		// override -1, which is also crC's default, and the Ashwick settlement as region.
		lCharacter = crC(ref rAshwick_Jospeth, 2, "Jospeth", DBEntityTQ.de_Human_CreatureManager, 1, 0, 383, 602, -1, DBPOITQ.rSettlement_Ashwick);
		// crSpineHumanNPCSkinOverride returns a helper whose setters return the helper again,
		// which is why hair and clothing calls can be chained. A null colour, as on this apron, is
		// passed through to setBody unchanged.
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_2", cColor.mColor_HairColor_00).
			setBody("de_Human_CreatureManager_apron", null)
			;
		// With these numbers the work waypoint covers hours 6 to 17 on ordinary days. Day index 5
		// is replaced by the leisure waypoint from 10 to 19. See util_AutoSched for how both parts
		// are assembled.
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rAshwick_Jospeth, 6, 17, DBWaypointTQ.rAshwick_Jospeth_DayOffLeisure, 10, 19);


		// The AI override here is 302 instead of -1, so this entry hands cr an explicit AI type.
		// Entries further down use 300, 303, 306 and 401 in the same slot.
		lCharacter = crC(ref rAshwick_MediumJohn, 3, "Medium John", DBEntityTQ.de_Human_PubStaff, 1, 0, 398, 609, 302, DBPOITQ.rSettlement_Ashwick);
		// The shirt colour uses the cColor constructor that takes a bool and four integer
		// components. Henroth below uses the constructor that takes four floats.
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_06).
			setBody("de_Human_shirt6", new cColor(true, 115, 140, 115, 255));

		lCharacter = crC(ref rAshwick_Henroth, 7, "Henroth", DBEntityTQ.de_Human_Village, 1, 0, 397, 617, -1, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_3", cColor.mColor_HairColor_05).
			setBody("de_Human_InnKeeper_apron", new cColor(0.9f, 0.8f, 0.9f, 1.0f))
			;
		// Day index 0 is this entry's leisure day. Its leisure window passes 12 as both start and
		// finish, so util_AutoSched builds a cScheduleHour whose two bounds are equal.
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rAshwick_Henroth, 7, 17, DBWaypointTQ.rAshwick_Henroth_DayOffLeisure, 12, 12);


		lCharacter = crC(ref rAshwick_AMourey, 4, "A'Mourey", DBEntityTQ.de_Human_Village, 1, 0, 392, 624, 302, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_14", cColor.mColor_HairColor_10).
			setBody("de_Human_InnKeeper_apron", null)
			;
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rAshwick_AMourey, 9, 18, DBWaypointTQ.rAshwick_AMourey_DayOffLeisure, 13, 18);



		// crSpineHumanNPCSkinOverride is not called for this entry, so no hair or clothing
		// override is set on it; only the schedule is added.
		lCharacter = crC(ref rAshwick_Foddy, 5, "Foddy", DBEntityTQ.de_Human_Cook, 1, 0, 391, 628, -1, DBPOITQ.rSettlement_Ashwick);
		util_AutoSched(lCharacter, 6, DBWaypointTQ.rAshwick_Foddy, 8, 19, DBWaypointTQ.rAshwick_Foddy_DayOffLeisure, 10, 20);

		// This entry gets a hair override with no body setter, then a schedule with work hours 10
		// to 20 and leisure hours 7 to 23 on day index 3.
		lCharacter = crC(ref rAshwick_WizardessJimeah, 6, "Wizardess Jimeah", DBEntityTQ.de_Human_MagicWeaver, 1, 0, 382, 629, -1, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_6", cColor.mColor_HairColor_06);
		util_AutoSched(lCharacter, 3, DBWaypointTQ.rAshwick_WizardessJimeah, 10, 20, DBWaypointTQ.rAshwick_WizardessJimeah_DayOffLeisure, 7, 23);

		// No schedule call follows this entry, so mSchedule keeps whatever cr left on it.
		lCharacter = crC(ref rAshwick_Ghenril, 3, "Ghenril", DBEntityTQ.de_Human_Village, 1, 0, 389, 607, 302, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_14", cColor.mColor_HairColor_11).
			setBody("de_Human_Cook_apron", DBEntityTQ.mCol_LegsBrown2)
			;

		// crBanker builds a normal entry and then gives it the generic bank dialogue and subtype
		// 1. It passes skin index -1 where townsfolk pass a value from 0 to 12.
		lCharacter = crBanker(ref rAshwick_Bluhndihr, -1, "Bluhndihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 376, 589, 302, DBPOITQ.rSettlement_Ashwick);

		lCharacter = crC(ref rAshwick_Flein, 2, "Flien", DBEntityTQ.de_Human_Village, 1, 0, 379, 616, -1, DBPOITQ.rSettlement_Ashwick);
		// The dress outfit sets only the body and the FU and BU leg slots; the trouser outfits
		// further down set hips and all four leg slots.
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_10", cColor.mColor_HairColor_11).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Blue).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Blue)
			;
		// A hand-written schedule: one cScheduleHour from 7 to 20 at the character's own waypoint
		// flagged true, then a second one on the same waypoint flagged false. It is the
		// ordinary-day half of util_AutoSched, with no setDay call, so no day is treated
		// differently.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(7, 20, DBWaypointTQ.rAshwick_Flien, true), new cScheduleHour(DBWaypointTQ.rAshwick_Flien, false));
		// The schedule is built first and then flagged to be ignored. toSaveString writes this
		// flag and a version 3 load restores it, so a value from a save replaces the one set here.
		lCharacter.mSchedule_Ignore = true;
		// The new-game default of the ignore flag is set as well; this is the only entry in the
		// method that sets either flag.
		lCharacter.mSchedule_Ignore_DefaultNewGame = true;


		lCharacter = crC(ref rAshwick_Tobbiun, 4, "Tobbiun", DBEntityTQ.de_Human_Village, 1, 0, 399, 613, -1, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_1", cColor.mColor_HairColor_05).
			setBody("de_Human_shirt1", DBEntityTQ.mCol_LegsGreen).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Yellow).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Yellow).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Yellow).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Yellow).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Yellow)
			;


		// Guards get neither a skin override nor a schedule in this method; only crC's arguments
		// describe them.
		lCharacter = crC(ref rAshwick_Blonir, 6, "Blonir", DBEntityTQ.de_Human_Village_Guard, 1, 0, 382, 594, -1, DBPOITQ.rSettlement_Ashwick);

		lCharacter = crC(ref rAshwick_Charloenne, 0, "Charloenne", DBEntityTQ.de_Human_Village, 1, 0, 390, 617, -1, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_2", cColor.mColor_HairColor_03).
			setBody("de_Human_shirt2", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Blue).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Blue).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;
		// Same hand-written pattern as Flien, with work hours 8 to 19 and no ignore flag, so this
		// schedule stays active.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(8, 19, DBWaypointTQ.rAshwick_Charloenne, true), new cScheduleHour(DBWaypointTQ.rAshwick_Charloenne, false));

		lCharacter = crC(ref rAshwick_Kathein, 8, "Kathein", DBEntityTQ.de_Human_Village, 1, 0, 383, 621, -1, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_2", cColor.mColor_HairColor_03).
			setBody("de_Human_dress_body2", DBEntityTQ.mCol_Yellow).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Yellow).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Yellow)
			;
		// Work hours 7 to 21 at Kathein's own waypoint, again with no day off.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(7, 21, DBWaypointTQ.rAshwick_Kathein, true), new cScheduleHour(DBWaypointTQ.rAshwick_Kathein, false));


		// Only the lower leg slots, BL and FL, are overridden here, along with hair and body; the
		// remaining clothing slots get no override from this chain.
		lCharacter = crC(ref rAshwick_Wolten, 3, "Wolten", DBEntityTQ.de_Human_Village, 1, 0, 381, 612, -1, DBPOITQ.rSettlement_Ashwick);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_8", cColor.mColor_HairColor_04).
			setBody("de_Human_shirt1", DBEntityTQ.mCol_Yellow).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;


		// Firlun starts here. Its entries pass DBPOITQ.rSettlement_Firlun directly, whereas the
		// later settlements store the region in lRegion once and pass that.
		lCharacter = crC(ref rFirlun_Estelene, 3, "Estelene", DBEntityTQ.de_Human_Village, 1, 0, 312, 538, 302, DBPOITQ.rSettlement_Firlun);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_11", cColor.mColor_HairColor_11).
			setBody("de_Human_dress_body2", DBEntityTQ.mCol_LegsBrown2).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_LegsBrown2).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_LegsBrown2)
			;
		lCharacter = crBanker(ref rFirlun_Sluhmbihr, -1, "Sluhmbihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 335, 550, 302, DBPOITQ.rSettlement_Firlun);
		// A craftsperson pattern used through the rest of the file: AI override 300, a hair-only
		// override, and util_AutoSched with GoToWork and DayOffLeisure waypoints. Here work runs 9
		// to 16 and leisure 9 to 18 on day index 4.
		lCharacter = crC(ref rFirlun_Rilleno, 5, "Rilleno", DBEntityTQ.de_Human_MagicWeaver, 1, 0, 306, 537, 300, DBPOITQ.rSettlement_Firlun);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_04);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rFirlun_Rilleno_GoToWork, 9, 16, DBWaypointTQ.rFirlun_Rilleno_DayOffLeisure, 9, 18);

		lCharacter = crC(ref rFirlun_Hoppson, 5, "Hoppson", DBEntityTQ.de_Human_Smith, 1, 0, 309, 553, 300, DBPOITQ.rSettlement_Firlun);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_10", cColor.mColor_HairColor_12);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rFirlun_Hoppson_GoToWork, 8, 20, DBWaypointTQ.rFirlun_Hoppson_DayOffLeisure, 10, 20);

		lCharacter = crC(ref rFirlun_Milland, 5, "Milland", DBEntityTQ.de_Human_Armourer, 1, 0, 306, 537, 300, DBPOITQ.rSettlement_Firlun);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_01);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rFirlun_Milland_GoToWork, 8, 20, DBWaypointTQ.rFirlun_Milland_DayOffLeisure, 9, 19);

		lCharacter = crC(ref rFirlun_FishyTim, 5, "Fishy Tim", DBEntityTQ.de_Human_Fisher, 1, 0, 330, 537, 300, DBPOITQ.rSettlement_Firlun);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_7", cColor.mColor_HairColor_03);
		// The work waypoint here is a _Night waypoint and the leisure window starts at hour 0,
		// running 0 to 20 on day index 4. util_AutoSched passes these values through without
		// checking them.
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rFirlun_FishyTim_Night, 8, 19, DBWaypointTQ.rFirlun_FishyTim_DayOffLeisure, 0, 20);

		lCharacter = crC(ref rFirlun_Coswin, 5, "Coswin", DBEntityTQ.de_Human_Carpenter, 1, 0, 309, 553, 300, DBPOITQ.rSettlement_Firlun);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_3", cColor.mColor_HairColor_09);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rFirlun_Coswin_GoToWork, 9, 19, DBWaypointTQ.rFirlun_Coswin_DayOffLeisure, 12, 18);

		// Two Firlun guards with AI override -1 and no further settings.
		lCharacter = crC(ref rFirlun_Fithswin, 5, "Fithswin", DBEntityTQ.de_Human_Village_Guard, 1, 0, 321, 561, -1, DBPOITQ.rSettlement_Firlun);
		lCharacter = crC(ref rFirlun_Dornir, 5, "Dornir", DBEntityTQ.de_Human_Village_Guard, 1, 0, 327, 543, -1, DBPOITQ.rSettlement_Firlun);


		// lRegion acts as a cursor for the current settlement so every crC in the block shares one
		// value. It has to be reassigned at the start of each block, or the entries that follow
		// keep the previous settlement.
		cPOIData lRegion = DBPOITQ.rSettlement_Elmson;
		lCharacter = crC(ref rElmson_GemmyLeGem, 0, "Gemmy Le-Gem", DBEntityTQ.de_Human_Jeweler, 1, 0, 532, 503, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_4", cColor.mColor_HairColor_07);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rElmson_GemmyLeGem_GoToWork, 7, 15, DBWaypointTQ.rElmson_GemmyLeGem_DayOffLeisure, 10, 19);

		lCharacter = crC(ref rElmson_Winholo, 1, "Winholo", DBEntityTQ.de_Human_Armourer, 1, 0, 549, 504, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_02);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rElmson_Winholo_GoToWork, 9, 16, DBWaypointTQ.rElmson_Winholo_DayOffLeisure, 11, 20);

		lCharacter = crC(ref rElmson_Pleon, 6, "Pleon", DBEntityTQ.de_Human_Fisher, 1, 0, 557, 490, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_1", cColor.mColor_HairColor_08);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rElmson_Pleon_GoToWork, 9, 17, DBWaypointTQ.rElmson_Pleon_DayOffLeisure, 12, 20);

		// Skin index 10 and a day-off index of 5; work runs 10 to 18 and leisure 7 to 19.
		lCharacter = crC(ref rElmson_Mitten, 10, "Mitten", DBEntityTQ.de_Human_Smith, 1, 0, 553, 482, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_4", cColor.mColor_HairColor_05);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rElmson_Mitten_GoToWork, 10, 18, DBWaypointTQ.rElmson_Mitten_DayOffLeisure, 7, 19);

		lCharacter = crC(ref rElmson_Vlendo, 2, "Vlendo", DBEntityTQ.de_Human_Carpenter, 1, 0, 542, 485, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_13", cColor.mColor_HairColor_00);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rElmson_Vlendo_GoToWork, 8, 20, DBWaypointTQ.rElmson_Vlendo_DayOffLeisure, 8, 19);

		// This village entry uses AI override 302, like Medium John; the other non-craft villagers
		// in Elmson use -1.
		lCharacter = crC(ref rElmson_Rasirth, 6, "Rasirth", DBEntityTQ.de_Human_Village, 1, 0, 555, 500, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_2", cColor.mColor_HairColor_05).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_LegsGreen).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_LegsBrown)
			;
		// This banker passes DBPOITQ.rSettlement_Elmson directly instead of lRegion; at this point
		// both refer to the same value.
		lCharacter = crBanker(ref rElmson_Plumpihr, -1, "Plumpihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 529, 476, 302, DBPOITQ.rSettlement_Elmson);

		lCharacter = crC(ref rElmson_Esrell, 9, "Esrell", DBEntityTQ.de_Human_Village, 1, 0, 535, 485, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_06).
			setBody("de_Human_shirt3", DBEntityTQ.mCol_LegsBrown).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Blue).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsGreen).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Blue).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsGreen)
			;
		lCharacter = crC(ref rElmson_Tonahd, 4, "Tonahd", DBEntityTQ.de_Human_Village, 1, 0, 538, 494, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_12", cColor.mColor_HairColor_01).
			setBody("de_Human_shirt2", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Blue).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Blue).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey);
		// Hand-written schedule, 8 to 19 at Tonahd's own waypoint, with no day off.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(8, 19, DBWaypointTQ.rElmson_Tonahd, true), new cScheduleHour(DBWaypointTQ.rElmson_Tonahd, false));

		lCharacter = crC(ref rElmson_Deeslthin, 0, "Deeslthin", DBEntityTQ.de_Human_Village, 1, 0, 550, 489, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_14", cColor.mColor_HairColor_10).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Blue).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Blue)
			;

		// Three Elmson guards, each at its own position with no skin override or schedule.
		lCharacter = crC(ref rElmson_Grollt, 8, "Grollt", DBEntityTQ.de_Human_Village_Guard, 1, 0, 525, 494, -1, lRegion);
		lCharacter = crC(ref rElmson_Capuire, 2, "Capuire", DBEntityTQ.de_Human_Village_Guard, 1, 0, 542, 513, -1, lRegion);
		lCharacter = crC(ref rElmson_Sanniyyh, 6, "Sanniyyh", DBEntityTQ.de_Human_Village_Guard, 1, 0, 538, 468, -1, lRegion);


		// Rhunden starts; lRegion is switched so every call in this block uses it.
		lRegion = DBPOITQ.rSettlement_Rhunden;
		lCharacter = crC(ref rRhunden_SeasonySam, 0, "Seasony Sam", DBEntityTQ.de_Human_Cook, 1, 0, 744, 564, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_3", cColor.mColor_HairColor_04);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rRhunden_SeasonySam_GoToWork, 9, 17, DBWaypointTQ.rRhunden_SeasonySam_DayOffLeisure, 10, 18);

		lCharacter = crC(ref rRhunden_Troutman, 3, "Troutman", DBEntityTQ.de_Human_Fisher, 1, 0, 745, 563, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_6", cColor.mColor_HairColor_08);
		// Troutman's leisure window spans 4 to 22 on day index 2, a longer span than his working
		// hours of 6 to 18.
		util_AutoSched(lCharacter, 2, DBWaypointTQ.rRhunden_Troutman_GoToWork, 6, 18, DBWaypointTQ.rRhunden_Troutman_DayOffLeisure, 4, 22);

		lCharacter = crC(ref rRhunden_Thenoth, 5, "Thenoth", DBEntityTQ.de_Human_Smith, 1, 0, 719, 555, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_00);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rRhunden_Thenoth_GoToWork, 10, 17, DBWaypointTQ.rRhunden_Thenoth_DayOffLeisure, 12, 20);

		lCharacter = crC(ref rRhunden_Firsteph, 2, "Firsteph", DBEntityTQ.de_Human_Smith, 1, 0, 725, 555, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_4", cColor.mColor_HairColor_10);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rRhunden_Firsteph_GoToWork, 11, 18, DBWaypointTQ.rRhunden_Firsteph_DayOffLeisure, 11, 17);

		lCharacter = crC(ref rRhunden_Dlemnir, 7, "Dlemnir", DBEntityTQ.de_Human_CreatureManager, 1, 0, 739, 564, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_01);
		util_AutoSched(lCharacter, 3, DBWaypointTQ.rRhunden_Dlemnir_GoToWork, 10, 20, DBWaypointTQ.rRhunden_Dlemnir_DayOffLeisure, 12, 19);

		lCharacter = crC(ref rRhunden_Chemson, 6, "Chemson", DBEntityTQ.de_Human_Alchemist, 1, 0, 732, 564, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_12", cColor.mColor_HairColor_07);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rRhunden_Chemson_GoToWork, 10, 20, DBWaypointTQ.rRhunden_Chemson_DayOffLeisure, 12, 19);

		lCharacter = crC(ref rRhunden_Jheniver, 2, "Jheniver", DBEntityTQ.de_Human_Jeweler, 1, 0, 734, 564, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_13", cColor.mColor_HairColor_03);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rRhunden_Jheniver_GoToWork, 11, 16, DBWaypointTQ.rRhunden_Jheniver_DayOffLeisure, 13, 21);

		lCharacter = crC(ref rRhunden_Poudlah, 2, "Poudlah", DBEntityTQ.de_Human_Armourer, 1, 0, 740, 563, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_06);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rRhunden_Poudlah_GoToWork, 13, 20, DBWaypointTQ.rRhunden_Poudlah_DayOffLeisure, 10, 19);

		// This entry gets a hair override but no util_AutoSched call, unlike the other Rhunden
		// craftspeople, so it has no schedule from this method.
		lCharacter = crC(ref rRhunden_Girello, 2, "Girello", DBEntityTQ.de_Human_MagicWeaver, 1, 0, 745, 556, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_5", cColor.mColor_HairColor_02);
		// Pub staff share the same shirt and the same (true, 115, 140, 115, 255) colour across
		// settlements; only hair colour, skin index and position change.
		lCharacter = crC(ref rRhunden_SizeableJohn, 8, "Sizeable John", DBEntityTQ.de_Human_PubStaff, 1, 0, 706, 564, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_02).
			setBody("de_Human_shirt6", new cColor(true, 115, 140, 115, 255));
		lCharacter = crC(ref rRhunden_Senrilh, 9, "Senrilh", DBEntityTQ.de_Human_Village, 1, 0, 736, 556, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_8", cColor.mColor_HairColor_02).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Yellow).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Yellow).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Yellow)
			;

		// Two bankers in one settlement, both passing DBPOITQ.rSettlement_Rhunden directly. Each
		// gets the bank dialogue and subtype 1 from crBanker.
		lCharacter = crBanker(ref rRhunden_Dumpihr, -1, "Dumpihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 730, 570, 302, DBPOITQ.rSettlement_Rhunden);
		lCharacter = crBanker(ref rRhunden_Blumpihr, -1, "Blumpihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 731, 580, 302, DBPOITQ.rSettlement_Rhunden);

		lCharacter = crC(ref rRhunden_Blinmo, 2, "Blinmo", DBEntityTQ.de_Human_Village, 1, 0, 714, 546, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_8", cColor.mColor_HairColor_00).
			setBody("de_Human_shirt1", DBEntityTQ.mCol_Yellow).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsBrown)
			;
		// Hand-written schedule: work 8 to 19 at Blinmo's own waypoint.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(8, 19, DBWaypointTQ.rRhunden_Blinmo, true), new cScheduleHour(DBWaypointTQ.rRhunden_Blinmo, false));

		lCharacter = crC(ref rRhunden_Cadty, 5, "Cadty", DBEntityTQ.de_Human_Village, 1, 0, 710, 545, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_3", cColor.mColor_HairColor_08).
			setBody("de_Human_shirt3", DBEntityTQ.mCol_LegsBrown).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsGreen).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsGreen).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsGreen).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsGreen).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsGreen)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(9, 20, DBWaypointTQ.rRhunden_Cadty, true), new cScheduleHour(DBWaypointTQ.rRhunden_Cadty, false));

		lCharacter = crC(ref rRhunden_Quiss, 3, "Quiss", DBEntityTQ.de_Human_Village, 1, 0, 751, 564, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_11", cColor.mColor_HairColor_05).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Salmon).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Salmon).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Salmon)
			;
		// Quiss works the shortest hand-written window in Rhunden, 11 to 17.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(11, 17, DBWaypointTQ.rRhunden_Quiss, true), new cScheduleHour(DBWaypointTQ.rRhunden_Quiss, false));

		lCharacter = crC(ref rRhunden_Loppeni, 7, "Loppeni", DBEntityTQ.de_Human_Village, 1, 0, 724, 569, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_3", cColor.mColor_HairColor_00).
			setBody("de_Human_shirt3", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsBrown2).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown2).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsBrown2).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown2).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsBrown2)
			;

		lCharacter = crC(ref rRhunden_Freeis, 2, "Freeis", DBEntityTQ.de_Human_Village, 1, 0, 730, 555, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_12", cColor.mColor_HairColor_03).
			setBody("de_Human_dress_body2", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_LegsBrown)
			;

		// Town guards alternate melee and _Ranged entities in pairs at neighbouring coordinates,
		// for example (740, 540) and (743, 540).
		lCharacter = crC(ref rRhunden_Mlonten, 8, "Mlonten", DBEntityTQ.de_Human_Town_Guard, 1, 0, 740, 540, -1, lRegion);
		lCharacter = crC(ref rRhunden_Oril, 9, "Oril", DBEntityTQ.de_Human_Town_Guard_Ranged, 1, 0, 743, 540, -1, lRegion);
		lCharacter = crC(ref rRhunden_Gubble, 0, "Gubble", DBEntityTQ.de_Human_Town_Guard, 1, 0, 724, 589, -1, lRegion);
		lCharacter = crC(ref rRhunden_Saussy, 4, "Saussy", DBEntityTQ.de_Human_Town_Guard_Ranged, 1, 0, 728, 589, -1, lRegion);


		// Holdune starts. Its craftspeople follow the same AI 300 and util_AutoSched pattern as
		// Rhunden.
		lRegion = DBPOITQ.rSettlement_Holdune;
		lCharacter = crC(ref rHoldune_Pepyun, 0, "Pepyun", DBEntityTQ.de_Human_Cook, 1, 0, 76, 736, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_1", cColor.mColor_HairColor_08);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rHoldune_Pepyun_GoToWork, 9, 18, DBWaypointTQ.rHoldune_Pepyun_DayOffLeisure, 9, 19);

		lCharacter = crC(ref rHoldune_Dlenfin, 2, "Dlenfin", DBEntityTQ.de_Human_Smith, 1, 0, 101, 742, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_7", cColor.mColor_HairColor_10);
		// Dlenfin takes day index 6 off, with leisure 6 to 16 and work 10 to 20.
		util_AutoSched(lCharacter, 6, DBWaypointTQ.rHoldune_Dlenfin_GoToWork, 10, 20, DBWaypointTQ.rHoldune_Dlenfin_DayOffLeisure, 6, 16);

		lCharacter = crC(ref rHoldune_Slahsh, 9, "Slahsh", DBEntityTQ.de_Human_Armourer, 1, 0, 104, 752, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_3", cColor.mColor_HairColor_01);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rHoldune_Slahsh_GoToWork, 12, 17, DBWaypointTQ.rHoldune_Slahsh_DayOffLeisure, 10, 20);

		lCharacter = crC(ref rHoldune_Domyu, 3, "Domyu", DBEntityTQ.de_Human_Armourer, 1, 0, 82, 734, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_6", cColor.mColor_HairColor_05);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Domyu_GoToWork, 11, 20, DBWaypointTQ.rHoldune_Domyu_DayOffLeisure, 11, 19);

		lCharacter = crC(ref rHoldune_Yarrrn, 5, "Yarrrn", DBEntityTQ.de_Human_MagicWeaver, 1, 0, 80, 736, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_12);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rHoldune_Yarrrn_GoToWork, 8, 17, DBWaypointTQ.rHoldune_Yarrrn_DayOffLeisure, 6, 22);

		lCharacter = crC(ref rHoldune_Blossun, 8, "Blossun", DBEntityTQ.de_Human_Jeweler, 1, 0, 61, 754, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_12", cColor.mColor_HairColor_03);
		util_AutoSched(lCharacter, 2, DBWaypointTQ.rHoldune_Blossun_GoToWork, 9, 18, DBWaypointTQ.rHoldune_Blossun_DayOffLeisure, 10, 19);

		lCharacter = crC(ref rHoldune_Cradley, 1, "Cradley", DBEntityTQ.de_Human_Alchemist, 1, 0, 64, 747, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_10);
		util_AutoSched(lCharacter, 6, DBWaypointTQ.rHoldune_Cradley_GoToWork, 12, 19, DBWaypointTQ.rHoldune_Cradley_DayOffLeisure, 11, 20);

		lCharacter = crC(ref rHoldune_Mundurl, 4, "Mundurl", DBEntityTQ.de_Human_CreatureManager, 1, 0, 72, 738, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_3", cColor.mColor_HairColor_11);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rHoldune_Mundurl_GoToWork, 10, 20, DBWaypointTQ.rHoldune_Mundurl_DayOffLeisure, 10, 19);

		lCharacter = crC(ref rHoldune_HotJohn, 2, "Hot John", DBEntityTQ.de_Human_PubStaff, 1, 0, 79, 759, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_10).
			setBody("de_Human_shirt6", new cColor(true, 115, 140, 115, 255));

		lCharacter = crC(ref rHoldune_Gorimene, 2, "Gorimene", DBEntityTQ.de_Human_Village, 1, 0, 107, 732, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_3", cColor.mColor_HairColor_07).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Salmon).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Salmon).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Salmon)
			;

		// Satdy's hand-written schedule runs 10 to 20; the two dress-wearing villagers before it
		// have no schedule.
		lCharacter = crC(ref rHoldune_Satdy, 2, "Satdy", DBEntityTQ.de_Human_Village, 1, 0, 80, 750, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_12", cColor.mColor_HairColor_04).
			setBody("de_Human_shirt6", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Yellow).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Yellow).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Yellow).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(10, 20, DBWaypointTQ.rHoldune_Satdy, true), new cScheduleHour(DBWaypointTQ.rHoldune_Satdy, false));

		lCharacter = crC(ref rHoldune_Prylo, 8, "Prylo", DBEntityTQ.de_Human_Village, 1, 0, 102, 770, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_10", cColor.mColor_HairColor_03).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Blue).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Blue)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(11, 17, DBWaypointTQ.rHoldune_Prylo, true), new cScheduleHour(DBWaypointTQ.rHoldune_Prylo, false));

		lCharacter = crC(ref rHoldune_Crossi, 4, "Crossi", DBEntityTQ.de_Human_Village, 1, 0, 80, 773, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_13", cColor.mColor_HairColor_05).
			setBody("de_Human_dress_body2", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Salmon).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Salmon)
			;
		// Crossi works only 13 to 17, the shortest hand-written window in the file.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(13, 17, DBWaypointTQ.rHoldune_Crossi, true), new cScheduleHour(DBWaypointTQ.rHoldune_Crossi, false));

		// Two Holdune guards that use the desert guard entity, followed by the Holdune banker.
		lCharacter = crC(ref rHoldune_Wunfeid, 7, "Wunfeid", DBEntityTQ.de_Human_Town_Desert_Guard, 1, 0, 109, 756, -1, lRegion);
		lCharacter = crC(ref rHoldune_Lonnsad, 1, "Lonnsad", DBEntityTQ.de_Human_Town_Desert_Guard, 1, 0, 113, 760, -1, lRegion);
		lCharacter = crBanker(ref rHoldune_Luhmbihr, -1, "Luhmbihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 91, 748, 302, DBPOITQ.rSettlement_Holdune);


		// Lorwyck Castle starts. Every craftsperson here takes day index 0 off.
		lRegion = DBPOITQ.rSettlement_LorwyckCastle;
		lCharacter = crC(ref rLorwyck_FeastMaker, 8, "Feast Maker", DBEntityTQ.de_Human_Cook, 1, 0, 187, 610, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_4", cColor.mColor_HairColor_03);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_FeastMaker_GoToWork, 10, 19, DBWaypointTQ.rLorwyck_FeastMaker_DayOffLeisure, 9, 18);

		// The field is rLorwyck_SheechanFisher and the name is "Sheechan"; the schedule takes its
		// waypoints from the rLorwyck_RoyalFish pair. Skin index 12 is the highest value any crC
		// call here passes.
		lCharacter = crC(ref rLorwyck_SheechanFisher, 12, "Sheechan", DBEntityTQ.de_Human_Fisher, 1, 0, 177, 613, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_10", cColor.mColor_HairColor_07);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_RoyalFish_GoToWork, 10, 19, DBWaypointTQ.rLorwyck_RoyalFish_DayOffLeisure, 9, 18);

		lCharacter = crC(ref rLorwyck_Flelsin, 0, "Flelsin", DBEntityTQ.de_Human_Smith, 1, 0, 182, 614, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_09);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Flelsin_GoToWork, 11, 20, DBWaypointTQ.rLorwyck_Flelsin_DayOffLeisure, 9, 18);

		lCharacter = crC(ref rLorwyck_Werline, 2, "Werline", DBEntityTQ.de_Human_Smith, 1, 0, 190, 611, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_5", cColor.mColor_HairColor_01);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Werline_GoToWork, 9, 19, DBWaypointTQ.rLorwyck_Werline_DayOffLeisure, 7, 20);

		lCharacter = crC(ref rLorwyck_Onnagr, 4, "Onnagr", DBEntityTQ.de_Human_Armourer, 1, 0, 195, 616, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_07);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Onnagr_GoToWork, 8, 20, DBWaypointTQ.rLorwyck_Onnagr_DayOffLeisure, 12, 20);

		lCharacter = crC(ref rLorwyck_Juntilf, 9, "Juntilf", DBEntityTQ.de_Human_Jeweler, 1, 0, 182, 616, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_1", cColor.mColor_HairColor_10);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Juntilf_GoToWork, 9, 21, DBWaypointTQ.rLorwyck_Juntilf_DayOffLeisure, 10, 20);

		lCharacter = crC(ref rLorwyck_Drengal, 7, "Drengal", DBEntityTQ.de_Human_CreatureManager, 1, 0, 192, 620, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_07);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Drengal_GoToWork, 7, 21, DBWaypointTQ.rLorwyck_Drengal_DayOffLeisure, 12, 20);

		lCharacter = crC(ref rLorwyck_Quen, 3, "Quen", DBEntityTQ.de_Human_Alchemist, 1, 0, 177, 613, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_7", cColor.mColor_HairColor_06);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Quen_GoToWork, 8, 21, DBWaypointTQ.rLorwyck_Quen_DayOffLeisure, 10, 20);

		lCharacter = crC(ref rLorwyck_Lendry, 6, "Lendry", DBEntityTQ.de_Human_MagicWeaver, 1, 0, 170, 609, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_10", cColor.mColor_HairColor_02);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Lendry_GoToWork, 6, 20, DBWaypointTQ.rLorwyck_Lendry_DayOffLeisure, 11, 21);

		lCharacter = crC(ref rLorwyck_Ilsul, 2, "Ilsul", DBEntityTQ.de_Human_Butcher, 1, 0, 166, 613, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_6", cColor.mColor_HairColor_01);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rLorwyck_Ilsul_GoToWork, 8, 20, DBWaypointTQ.rLorwyck_Ilsul_DayOffLeisure, 14, 23);

		lCharacter = crC(ref rLorwyck_RoyalJohn, 2, "Royal John", DBEntityTQ.de_Human_PubStaff, 1, 0, 179, 619, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_12).
			setBody("de_Human_shirt6", new cColor(true, 115, 140, 115, 255));

		// The king uses AI override 303 and gets neither a skin override nor a schedule. Ahd Visse
		// below gets only a hair override.
		lCharacter = crC(ref rLorwyck_KingLorwyck, 5, "King Lorwyck", DBEntityTQ.de_Human_Lorwyck_King, 1, 0, 210, 557, 303, lRegion);
		lCharacter = crC(ref rLorwyck_AhdVisse, 1, "Ahd Visse", DBEntityTQ.de_Human_Lorwyck_Noble, 1, 0, 209, 559, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_4", cColor.mColor_HairColor_09);

		lCharacter = crC(ref rLorwyck_Yunrul, 7, "Yunrul", DBEntityTQ.de_Human_Village, 1, 0, 172, 609, -1, lRegion);
		// Lorwyck villagers wear numbered de_Human_Town_shirt_ bodies, from 1 to 7 in this block,
		// with full trouser slots.
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_6", cColor.mColor_HairColor_05).
			setBody("de_Human_Town_shirt_1", DBEntityTQ.mCol_Yellow).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsBrown)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(9, 19, DBWaypointTQ.rLorwyck_Yunrul, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Yunrul, false));

		lCharacter = crC(ref rLorwyck_Yenderh, 4, "Yenderh", DBEntityTQ.de_Human_Village, 1, 0, 159, 556, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_2", cColor.mColor_HairColor_08).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Grey)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(10, 17, DBWaypointTQ.rLorwyck_Yenderh, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Yenderh, false));

		lCharacter = crC(ref rLorwyck_Relhin, 8, "Relhin", DBEntityTQ.de_Human_Village, 1, 0, 143, 554, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_11", cColor.mColor_HairColor_04).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Grey)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(8, 20, DBWaypointTQ.rLorwyck_Relhin, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Relhin, false));

		lCharacter = crC(ref rLorwyck_Ingirn, 7, "Ingirn", DBEntityTQ.de_Human_Village, 1, 0, 149, 536, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_2", cColor.mColor_HairColor_07).
			setBody("de_Human_Town_shirt_2", DBEntityTQ.mCol_Blue).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsBrown)
			;
		// This entry's schedule takes its waypoint from rLorwyck_Fielsin, 10 to 22.
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(10, 22, DBWaypointTQ.rLorwyck_Fielsin, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Fielsin, false));

		lCharacter = crC(ref rLorwyck_Betrie, 9, "Betrie", DBEntityTQ.de_Human_Village, 1, 0, 147, 537, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_02).
			setBody("de_Human_Town_shirt_3", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Grey).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Grey).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsBrown)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(8, 22, DBWaypointTQ.rLorwyck_Betrie, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Betrie, false));

		lCharacter = crC(ref rLorwyck_Leatle, 2, "Leatle", DBEntityTQ.de_Human_Village, 1, 0, 173, 603, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_02).
			setBody("de_Human_Town_shirt_4", DBEntityTQ.mCol_Grey).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Grey).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Blue).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Grey).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Blue)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(11, 21, DBWaypointTQ.rLorwyck_Leatle, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Leatle, false));

		lCharacter = crC(ref rLorwyck_Plonbun, 6, "Plonbun", DBEntityTQ.de_Human_Village, 1, 0, 178, 604, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_10", cColor.mColor_HairColor_00).
			setBody("de_Human_Town_shirt_5", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_LegsBrown).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_LegsBrown)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(10, 22, DBWaypointTQ.rLorwyck_Plonbun, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Plonbun, false));

		// Steeph gets an outfit but no schedule; the villagers on either side of it have one.
		lCharacter = crC(ref rLorwyck_Steeph, 2, "Steeph", DBEntityTQ.de_Human_Village, 1, 0, 180, 602, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_10", cColor.mColor_HairColor_13).
			setBody("de_Human_Town_shirt_6", DBEntityTQ.mCol_Yellow).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Yellow).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Yellow)
			;

		lCharacter = crC(ref rLorwyck_Khennle, 8, "Khennle", DBEntityTQ.de_Human_Village, 1, 0, 188, 620, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_8", cColor.mColor_HairColor_02).
			setBody("de_Human_Town_shirt_7", DBEntityTQ.mCol_LegsBrown).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Blue).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Blue).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Yellow).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Blue).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Yellow)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(9, 18, DBWaypointTQ.rLorwyck_Khennle, true), new cScheduleHour(DBWaypointTQ.rLorwyck_Khennle, false));

		// Eleven castle guards alternate melee and _Ranged entities. None gets a skin override or
		// a schedule, and all use AI override -1.
		lCharacter = crC(ref rLorwyck_Wruen, 3, "Wruen", DBEntityTQ.de_Human_Lorwyck_Guard, 1, 0, 195, 532, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Rehtu, 7, "Rehtu", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 198, 532, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Illnoit, 6, "Illnoit", DBEntityTQ.de_Human_Lorwyck_Guard, 1, 0, 200, 643, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Dheson, 3, "Dheson", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 203, 643, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Uunndal, 1, "Uunndal", DBEntityTQ.de_Human_Lorwyck_Guard, 1, 0, 197, 552, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Erelisn, 9, "Erelisn", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 202, 621, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Ylondor, 4, "Ylondor", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 174, 555, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Huoling, 7, "Huoling", DBEntityTQ.de_Human_Lorwyck_Guard, 1, 0, 208, 565, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Grelson, 2, "Grelson", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 212, 565, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Briijor, 7, "Briijor", DBEntityTQ.de_Human_Lorwyck_Guard, 1, 0, 208, 593, -1, lRegion);
		lCharacter = crC(ref rLorwyck_Crundle, 2, "Crundle", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 212, 593, -1, lRegion);
		// The castle banker passes DBPOITQ.rSettlement_Holdune as its region.
		lCharacter = crBanker(ref rLorwyck_Cucumbihr, -1, "Cucumbihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 173, 571, 302, DBPOITQ.rSettlement_Holdune);


		// The region here is a place rather than a settlement. The three bookmakers get hair
		// overrides only, and two guards follow.
		lRegion = DBPOITQ.rPlace_LorwyckLibrary;
		lCharacter = crC(ref rLorwyckLib_Buhuk, 10, "Buhuk", DBEntityTQ.de_Human_Bookmaker, 1, 0, 191, 461, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_5", cColor.mColor_HairColor_02);
		lCharacter = crC(ref rLorwyckLib_Paarchmehnt, 5, "Paarchmehnt", DBEntityTQ.de_Human_Bookmaker, 1, 0, 185, 461, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_00);
		lCharacter = crC(ref rLorwyckLib_Kwihl, 2, "Kwihl", DBEntityTQ.de_Human_Bookmaker, 1, 0, 198, 462, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_6", cColor.mColor_HairColor_06);

		lCharacter = crC(ref rLorwyckLib_Gloorndi, 3, "Gloorndi", DBEntityTQ.de_Human_Lorwyck_Guard, 1, 0, 189, 473, -1, lRegion);
		lCharacter = crC(ref rLorwyckLib_Firenth, 7, "Firenth", DBEntityTQ.de_Human_Lorwyck_Guard_Ranged, 1, 0, 193, 473, -1, lRegion);


		// Coulstell residents pass de_Human_Town_Cold_hat to setHair together with a DBEntityTQ
		// colour instead of a cColor hair colour.
		lRegion = DBPOITQ.rSettlement_Coulstell;
		lCharacter = crC(ref rCoulstell_Ressem, 6, "Ressem", DBEntityTQ.de_Human_Cook, 1, 0, 458, 125, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_Blue);
		// The Coulstell craftspeople schedule against waypoints whose names carry the rHoldune_
		// prefix; all of them take day index 1 off.
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Ressem_GoToWork, 7, 20, DBWaypointTQ.rHoldune_Ressem_DayOffLeisure, 10, 16);

		lCharacter = crC(ref rCoulstell_Wetfish, 4, "Wetfish", DBEntityTQ.de_Human_Fisher, 1, 0, 460, 122, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_Yellow);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Wetfish_GoToWork, 10, 18, DBWaypointTQ.rHoldune_Wetfish_DayOffLeisure, 11, 20);

		lCharacter = crC(ref rCoulstell_Dhortu, 8, "Dhortu", DBEntityTQ.de_Human_Smith, 1, 0, 459, 121, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_Salmon);
		// Dhortu starts work at hour 15 and stops at 20, with leisure 8 to 18 on the day off.
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Dhortu_GoToWork, 15, 20, DBWaypointTQ.rHoldune_Dhortu_DayOffLeisure, 8, 18);

		lCharacter = crC(ref rCoulstell_Tranglin, 1, "Tranglin", DBEntityTQ.de_Human_Armourer, 1, 0, 467, 120, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_LegsBrown);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Tranglin_GoToWork, 11, 19, DBWaypointTQ.rHoldune_Tranglin_DayOffLeisure, 7, 20);

		lCharacter = crC(ref rCoulstell_Nmolm, 9, "Nmolm", DBEntityTQ.de_Human_CreatureManager, 1, 0, 466, 122, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_LegsBrown);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Nmolm_GoToWork, 10, 20, DBWaypointTQ.rHoldune_Nmolm_DayOffLeisure, 9, 21);

		lCharacter = crC(ref rCoulstell_Feelidne, 9, "Feelidne", DBEntityTQ.de_Human_Alchemist, 1, 0, 465, 125, 300, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_Yellow);
		util_AutoSched(lCharacter, 1, DBWaypointTQ.rHoldune_Feelidne_GoToWork, 10, 20, DBWaypointTQ.rHoldune_Feelidne_DayOffLeisure, 9, 21);

		lCharacter = crC(ref rCoulstell_SmallJohn, 8, "Small John", DBEntityTQ.de_Human_PubStaff, 1, 0, 415, 79, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_13).
			setBody("de_Human_shirt6", new cColor(true, 115, 140, 115, 255));
		// This banker passes DBPOITQ.rSettlement_Holdune as its region while the surrounding
		// entries use lRegion.
		lCharacter = crBanker(ref rCoulstell_Coldihr, -1, "Coldihr", DBEntityTQ.de_Grintel_Banker, 1, 0, 448, 105, 302, DBPOITQ.rSettlement_Holdune);
		lCharacter = crC(ref rCoulstell_Sholwisk, 7, "Sholwisk", DBEntityTQ.de_Human_Village, 1, 0, 455, 118, 302, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_Blue).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Yellow).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Blue).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Blue)
			;

		lCharacter = crC(ref rCoulstell_Vennbel, 1, "Vennbel", DBEntityTQ.de_Human_Village, 1, 0, 470, 116, -1, lRegion);
		// The hat slot takes a cColor hair colour here, unlike the other Coulstell entries, which
		// pass DBEntityTQ colours.
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_Town_Cold_hat", cColor.mColor_HairColor_08).
			setBody("de_Human_Town_Cold_body", DBEntityTQ.mCol_Salmon).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Salmon).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Salmon).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Salmon).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(11, 20, DBWaypointTQ.rCoulstell_Vennbel, true), new cScheduleHour(DBWaypointTQ.rCoulstell_Vennbel, false));

		lCharacter = crC(ref rCoulstell_Flundy, 1, "Flundy", DBEntityTQ.de_Human_Village, 1, 0, 466, 112, -1, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_Town_Cold_hat", DBEntityTQ.mCol_Yellow).
			setBody("de_Human_Town_Cold_body", DBEntityTQ.mCol_Blue).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Yellow).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Yellow).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;
		lCharacter.mSchedule = new cSchedule(new cScheduleHour(12, 19, DBWaypointTQ.rCoulstell_Flundy, true), new cScheduleHour(DBWaypointTQ.rCoulstell_Flundy, false));

		// Two Coulstell guards using the cold-town guard entity.
		lCharacter = crC(ref rCoulstell_Berrshin, 3, "Berrshin", DBEntityTQ.de_Human_Town_Cold_Guard, 1, 0, 435, 119, -1, lRegion);
		lCharacter = crC(ref rCoulstell_Quunb, 6, "Quunb", DBEntityTQ.de_Human_Town_Cold_Guard, 1, 0, 437, 123, -1, lRegion);


		// Card NPCs stop after the AI override, so the region takes crC's null default, along with
		// revive true, schedule state 0 and no faction override.
		lCharacter = crC(ref rCardNPC_Grylin, 2, "Grylin", DBEntityTQ.de_Human_Village, 1, 0, 435, 437, 300);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_11", cColor.mColor_HairColor_04).
			setBody("de_Human_Town_shirt_4", DBEntityTQ.mCol_Blue).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;
		lCharacter = crC(ref rCardNPC_Yonndil, 8, "Yonndil", DBEntityTQ.de_Human_Village, 1, 0, 576, 519, 300);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_3", cColor.mColor_HairColor_06).
			setBody("de_Human_Town_shirt_1", DBEntityTQ.mCol_LegsGreen).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Grey).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Salmon).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Grey).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Salmon)
			;

		lCharacter = crC(ref rCardNPC_Lackshier, 6, "Lackshier", DBEntityTQ.de_Human_Village, 1, 0, 755, 454, 300);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_13", cColor.mColor_HairColor_12).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Salmon).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Salmon).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Salmon)
			;

		lCharacter = crC(ref rCardNPC_Flonyrin, 10, "Flonyrin", DBEntityTQ.de_Human_Village, 1, 0, 104, 655, 300);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_3", cColor.mColor_HairColor_05).
			setBody("de_Human_shirt3", DBEntityTQ.mCol_Blue).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Salmon).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Blue).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Salmon).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Blue).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Salmon)
			;

		// These three pass region null explicitly so they can reach the later parameters: revive
		// true, schedule state 0 and DBFactionTQ.rImmortalFaction as the faction override. Skin
		// index is -1 for each.
		lCharacter = crC(ref rCardNPC_Gerrrny, -1, "Gerrrny", DBEntityTQ.de_WaterGernFriendly, 1, 0, 462, 381, 302, null, true, 0, DBFactionTQ.rImmortalFaction);
		lCharacter = crC(ref rCardNPC_Trelnin, -1, "Trelnin", DBEntityTQ.de_Ghost_Rena, 1, 0, 341, 82, 300, null, true, 0, DBFactionTQ.rImmortalFaction);
		lCharacter = crC(ref rCardNPC_Loviebun, -1, "Loviebun", DBEntityTQ.de_Loviebun, 1, 0, 356, 431, 300, null, true, 0, DBFactionTQ.rImmortalFaction);

		// Two more pub staff with their own shirt colours; they have no region and no schedule.
		lCharacter = crC(ref rCardNPC_BigJohn, 3, "Biiig John", DBEntityTQ.de_Human_PubStaff, 1, 0, 594, 309, 302);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_04).
			setBody("de_Human_shirt6", new cColor(true, 95, 124, 159, 255));
		lCharacter = crC(ref rCardNPC_GrandPappyJohn, 11, "Grand Pappy John", DBEntityTQ.de_Human_PubStaff, 1, 0, 613, 290, 302);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_9", cColor.mColor_HairColor_04).
			setBody("de_Human_shirt6", new cColor(true, 159, 221, 191, 255));

		// Same shape as the immortal card NPCs above: explicit null region, revive true, schedule
		// 0 and the immortal faction.
		lCharacter = crC(ref rTeaMasterRena, -1, "Ghostly Rena", DBEntityTQ.de_Ghost_Rena, 1, 0, 260, 657, 302, null, true, 0, DBFactionTQ.rImmortalFaction);

		// Cal and the Skin Morpher use skin index -1 and AI override 300. The stable master that
		// follows gets a full trouser outfit.
		lCharacter = crC(ref rCal, -1, "Cal", DBEntityTQ.de_SkeleCrawler_Cal, 1, 0, 660, 530, 300);
		lCharacter = crC(ref rMirrorKeeper, -1, "Skin Morpher", DBEntityTQ.de_Faceless, 1, 0, 615, 495, 300);
		lCharacter = crC(ref rCamelStableMaster, 6, "Stable Master", DBEntityTQ.de_Human_Village, 1, 0, 146, 755, 302);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_10", cColor.mColor_HairColor_06).
			setBody("de_Human_Town_shirt_5", DBEntityTQ.mCol_Yellow).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_LegsBrown).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_LegsBrown).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Grey).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_LegsBrown).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Grey)
			;

		// Shadow Heron is the only crC entry that passes death_CanBeRevived false; crBoss always
		// passes false.
		lCharacter = crC(ref rShadowHeron, -1, "Shadow Heron", DBEntityTQ.de_Bandit_ShadowHeron, 1, 0, 694, 710, 303, null, false);
		// These ghosts sit on map indices other than 0 (49, 8, 45, 48 and 13) and use AI override
		// 303 or 302, with no region.
		lCharacter = crC(ref rShadowGhost, -1, "Shadow Ghost", DBEntityTQ.de_Ghost_Rena, 1, 49, 594, 684, 303);
		lCharacter = crC(ref rLostBrother, -1, "Lost Brother", DBEntityTQ.de_Ghost_Rena, 1, 8, 441, 699, 303);
		// 088 is plain decimal 88: C# integer literals with a leading zero are not octal.
		lCharacter = crC(ref rErthilsCommander, -1, "Old Commander", DBEntityTQ.de_Ghost_Rena, 1, 45, 142, 088, 303);
		lCharacter = crC(ref rErthil_Spirit_GhostAtEndgame, -1, "Spirit of Erthil", DBEntityTQ.de_Ghost_Rena, 1, 48, 459, 245, 303);
		lCharacter = crC(ref rHouseOfRy_Ghost1, -1, "Broken Soul", DBEntityTQ.de_Ghost_Rena, 1, 13, 600, 657, 302);
		lCharacter = crC(ref rHouseOfRy_Ghost2, -1, "Empty Soul", DBEntityTQ.de_Ghost_Rena, 1, 13, 566, 685, 302);

		// Max and Harry get the immortal faction override. The three cats at Lorwyck use AI
		// override 401 and take the defaults for everything after it.
		lCharacter = crC(ref rPet_Cat_Max, -1, "Max", DBEntityTQ.de_Cat_2, 1, 0, 261, 374, 303, null, true, 0, DBFactionTQ.rImmortalFaction);
		lCharacter = crC(ref rPet_Cat_Paddy, -1, "Paddy", DBEntityTQ.de_Cat_4, 1, 0, 179, 603, 401);
		lCharacter = crC(ref rPet_Cat_Flewfie, -1, "Flewfie", DBEntityTQ.de_Cat_1, 1, 0, 180, 604, 401);
		lCharacter = crC(ref rPet_Cat_Dango, -1, "Dango", DBEntityTQ.de_Cat_3, 1, 0, 179, 606, 401);
		lCharacter = crC(ref rPet_Wolf_Harry, -1, "Harry", DBEntityTQ.de_Wolf, 1, 0, 334, 69, 303, null, true, 0, DBFactionTQ.rImmortalFaction);

		// One skin override object is built here and assigned below to each of the ten travel
		// masters through mSpineHumanNPCSkinOverride_CanBeNull, instead of calling
		// crSpineHumanNPCSkinOverride per entry. No setHair call is made on it.
		cSpineHelper_HumanNPCSkinOverride lHSNO = new cSpineHelper_HumanNPCSkinOverride();
		lHSNO.setBody("de_Human_shirt2", DBEntityTQ.mCol_Yellow).
			setHips("de_Human_clothes_hips", DBEntityTQ.mCol_Grey).
			setLegBU("de_Human_trou_legbu", DBEntityTQ.mCol_Grey).
			setLegBL("de_Human_trou_legbl", DBEntityTQ.mCol_Blue).
			setLegFU("de_Human_trou_legfu", DBEntityTQ.mCol_Grey).
			setLegFL("de_Human_trou_legfl", DBEntityTQ.mCol_Blue)
			;
		// Every travel master has the name "Travel Master", base type 1, map 0 and AI override
		// 302. Only the field, skin index and position differ between them.
		lCharacter = crC(ref rTravelMaster_Ashwick, 1, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 390, 546, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		// mDialogue is set after crC returns, so it replaces whatever cr left in that field;
		// crBanker uses the same step for the bank dialogue.
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Elmson, 2, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 530, 489, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Rines, 4, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 670, 388, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Rhunden, 5, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 689, 617, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Yeernull, 2, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 539, 581, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Feinhall, 2, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 359, 761, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Lorwyck, 4, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 202, 657, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Torgul, 3, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 563, 361, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Coulstell, 1, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 472, 215, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		lCharacter = crC(ref rTravelMaster_Bohlgul, 5, "Travel Master", DBEntityTQ.de_Human_Village, 1, 0, 270, 275, 302);
		lCharacter.mSpineHumanNPCSkinOverride_CanBeNull = lHSNO;
		lCharacter.mDialogue = DBDialogueTQ.rFastTravel;

		// Boss results are not kept in lCharacter because nothing else is set on them. For this
		// one the arguments are: boss entity DBEntityTQ.rBoss_AshwickSewer_FirstRat, map index 1,
		// position (369, 668), AI override -1 and the sewer dungeon as region.
		crBoss(ref rBoss_AshwickSewer_FirstRat, "Scary Rat", DBEntityTQ.rBoss_AshwickSewer_FirstRat, 1, 369, 668, -1, DBPOITQ.rDungeon_AshwickSewer);
		crBoss(ref rBoss_AshwickSewer_SewerLurker, "Sewer Lurker", DBEntityTQ.rBoss_AshwickSewer_SewerLurker, 1, 403, 660, -1, DBPOITQ.rDungeon_AshwickSewer);
		crBoss(ref rBoss_LuppiRuins_Goblin, "Luppi Gobbi", DBEntityTQ.rBoss_LuppiRuins_Goblin, 2, 281, 559, -1, DBPOITQ.rDungeon_LuppiRuins);
		crBoss(ref rBoss_SerpentPit_Serpent_NhorDhag, "Nhor'Dhag", DBEntityTQ.rBoss_SerpentPit_SerpentBoss, 3, 351, 666, -1, DBPOITQ.rDungeon_SerpentPit);
		crBoss(ref rBoss_FortHinuol_TrappedWarrior, "Trapped Warrior", DBEntityTQ.rBoss_FortHinuol_TrappedWarrior, 5, 318, 519, -1, DBPOITQ.rDungeon_FortHinuol);
		crBoss(ref rBoss_GiirhunsDen_Giirhun, "Giirhun", DBEntityTQ.rBoss_GiirhunsDen_Giirhun, 6, 308, 512, -1, DBPOITQ.rDungeon_GiirhunsDen);
		crBoss(ref rBoss_GrikkosCave_, "Ikko Ikko", DBEntityTQ.rBoss_GrikkosCave_, 7, 404, 539, -1, DBPOITQ.rDungeon_GrikkoCave);
		crBoss(ref rBoss_YorgunMine_, "Kobolly", DBEntityTQ.rBoss_YorgunMine_, 8, 438, 685, -1, DBPOITQ.rDungeon_YorgunMine);
		crBoss(ref rBoss_Sinrock_, "Wounded Spirit", DBEntityTQ.rBoss_Sinrock_, 11, 490, 475, -1, DBPOITQ.rDungeon_Sinrock);
		crBoss(ref rBoss_RilesunCrypt_, "Skelly", DBEntityTQ.rBoss_RilesunCrypt_, 12, 738, 491, -1, DBPOITQ.rDungeon_RilesunCrypt);
		crBoss(ref rBoss_HouseOfRy_, "Ry", DBEntityTQ.rBoss_HouseOfRy_, 13, 565, 601, -1, DBPOITQ.rDungeon_HouseOfRy);
		crBoss(ref rBoss_BlacksteelFortress_, "Rhaggy", DBEntityTQ.rBoss_BlacksteelFortress_, 14, 488, 717, -1, DBPOITQ.rDungeon_BlacksteelFortress);
		crBoss(ref rBoss_FeinhallRuin_1_, "Skinner", DBEntityTQ.rBoss_FeinhallRuin_1_, 0, 439, 803, -1, DBPOITQ.rDungeon_FeinhallRuin);
		crBoss(ref rBoss_FeinhallRuin_2_, "Old Bane", DBEntityTQ.rBoss_FeinhallRuin_2_, 20, 405, 657, -1, DBPOITQ.rDungeon_FeinhallRuin);
		// The four Hole of Kol bosses share map index 21. In the same way the Leinhart Hoard
		// bosses share 23 and the Feldnir bosses share 34.
		crBoss(ref rBoss_HoleOfKol_1_, "Big Cammy", DBEntityTQ.rBoss_HoleOfKol_1_, 21, 448, 766, -1, DBPOITQ.rDungeon_HoleOfKol);
		crBoss(ref rBoss_HoleOfKol_2_, "Snowwy", DBEntityTQ.rBoss_HoleOfKol_2_, 21, 486, 679, -1, DBPOITQ.rDungeon_HoleOfKol);
		crBoss(ref rBoss_HoleOfKol_3_, "Hollow Cammy", DBEntityTQ.rBoss_HoleOfKol_3_, 21, 339, 601, -1, DBPOITQ.rDungeon_HoleOfKol);
		crBoss(ref rBoss_HoleOfKol_4_, "Kol", DBEntityTQ.rBoss_HoleOfKol_4_, 21, 643, 601, -1, DBPOITQ.rDungeon_HoleOfKol);
		crBoss(ref rBoss_LeinhartHoard_1_, "Haunted Fel", DBEntityTQ.rBoss_LeinhartHoard_1_, 23, 161, 782, -1, DBPOITQ.rDungeon_LeinhartHoard);
		crBoss(ref rBoss_LeinhartHoard_2_, "Fel of Horns", DBEntityTQ.rBoss_LeinhartHoard_2_, 23, 238, 722, -1, DBPOITQ.rDungeon_LeinhartHoard);
		crBoss(ref rBoss_LeinhartHoard_3_, "Leinhart", DBEntityTQ.rBoss_LeinhartHoard_3_, 23, 57, 790, -1, DBPOITQ.rDungeon_LeinhartHoard);
		crBoss(ref rBoss_TenkirHide_, "Forged Bane", DBEntityTQ.rBoss_TenkirHide_, 24, 217, 516, -1, DBPOITQ.rDungeon_TenkirHide);
		crBoss(ref rBoss_KrinsorDam_, "Scremmer", DBEntityTQ.rBoss_KrinsorDam_, 28, 496, 311, -1, DBPOITQ.rDungeon_KrinsorDam);
		crBoss(ref rBoss_ShatterdMine_, "Daemon", DBEntityTQ.rBoss_ShatterdMine_, 31, 715, 286, -1, DBPOITQ.rDungeon_ShatterdMine);
		crBoss(ref rBoss_Minhern_, "Goldy", DBEntityTQ.rBoss_Minhern_, 33, 614, 185, -1, DBPOITQ.rDungeon_Minhern);
		crBoss(ref rBoss_FeldnirsLastStand_1_, "Muti", DBEntityTQ.rBoss_FeldnirsLastStand_1_, 34, 551, 168, -1, DBPOITQ.rDungeon_FeldnirsLastStand);
		crBoss(ref rBoss_FeldnirsLastStand_2_, "Feldnir", DBEntityTQ.rBoss_FeldnirsLastStand_2_, 34, 574, 208, -1, DBPOITQ.rDungeon_FeldnirsLastStand);
		crBoss(ref rBoss_ClanMagus_, "Ancient Magus", DBEntityTQ.rBoss_ClanMagus_, 35, 393, 269, -1, DBPOITQ.rDungeon_ClanMagus);
		crBoss(ref rBoss_CursedLair_, "Cursed Soul", DBEntityTQ.rBoss_CursedLair_, 41, 271, 251, -1, DBPOITQ.rDungeon_CursedLair);
		crBoss(ref rBoss_HalstormCastle_IceGuardian, "Ice Guardian", DBEntityTQ.rBoss_HalstormCastle_IceGuardian, 39, 306, 78, -1, DBPOITQ.rDungeon_HalstormCastle);


		// crBoss always passes -1 as the skin colour index, so the three Dark Rolls entries get
		// mSkinColorIndex set to 15 afterwards. These calls also omit region and AI override and
		// take crBoss's defaults.
		lCharacter = crBoss(ref rDarkRolls1, "Dark Rolls", DBEntityTQ.de_Boss_DarkRolls1, 0, 225, 628);
		lCharacter.mSkinColorIndex = 15;
		lCharacter = crBoss(ref rDarkRolls2, "Dark Rolls II", DBEntityTQ.de_Boss_DarkRolls2, 0, 372, 71);
		lCharacter.mSkinColorIndex = 15;
		lCharacter = crBoss(ref rDarkRolls3, "Dark Rolls III", DBEntityTQ.de_Boss_DarkRolls3, 0, 166, 408);
		lCharacter.mSkinColorIndex = 15;

		// Two more bosses with no region. Sire of Death below sits at position (1, 1) on map 0.
		lCharacter = crBoss(ref rBoss_ErthilValchist, "Mega Valchist", DBEntityTQ.de_Valchist_Shadow, 45, 101, 139);
		lCharacter = crBoss(ref rErthil, "Erthil", DBEntityTQ.de_Erthil, 46, 238, 544);
		lCharacter = crBoss(ref rSireOfDeath, "Sire of Death", DBEntityTQ.de_SireOfDeath, 0, 1, 1);

		// The camels use base type 3, while people use 1 and crBoss forces 4. rCamel passes null
		// for the faction, which equals the default. Hollow Camel stops after its coordinates, so
		// it also sits at (1, 1) on map 0.
		crC(ref rCamel, -1, "Camel", DBEntityTQ.de_Camel_Mount, 3, 0, 147, 751, -1, null, true, 0, null);
		crC(ref rCamel2, -1, "Hollow Camel", DBEntityTQ.de_Camel_Mount_Black, 3, 0, 1, 1);


		// lRegion is cleared so the hub-world vendors have no settlement. Their map index comes
		// from cRogueManager.HUBWORLD_MAPINDEX rather than a literal, and all of them use AI
		// override 306.
		lRegion = null;
		int hubMapIndex = cRogueManager.HUBWORLD_MAPINDEX;
		lCharacter = crC(ref rRogue_Cooking, 0, "Cooky", DBEntityTQ.de_Human_Cook, 1, hubMapIndex, 474, 145, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_5", cColor.mColor_HairColor_02);
		lCharacter = crC(ref rRogue_BlackSmith, 5, "Smithy", DBEntityTQ.de_Human_Smith, 1, hubMapIndex, 456, 155, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_00);
		// The hub smith repeats Rhunden Thenoth's util_AutoSched call exactly: the same waypoints,
		// day index 5 and hours. The next hub vendors mirror Firsteph, Dlemnir, Chemson, Jheniver
		// and Poudlah the same way.
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rRhunden_Thenoth_GoToWork, 10, 17, DBWaypointTQ.rRhunden_Thenoth_DayOffLeisure, 12, 20);

		lCharacter = crC(ref rRogue_Weapon, 2, "Weapon Woman", DBEntityTQ.de_Human_Smith, 1, hubMapIndex, 459, 147, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_10", cColor.mColor_HairColor_10);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rRhunden_Firsteph_GoToWork, 11, 18, DBWaypointTQ.rRhunden_Firsteph_DayOffLeisure, 11, 17);

		lCharacter = crC(ref rRogue_CreatureShop, 7, "Creatury", DBEntityTQ.de_Human_CreatureManager, 1, hubMapIndex, 469, 162, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_9", cColor.mColor_HairColor_01);
		util_AutoSched(lCharacter, 3, DBWaypointTQ.rRhunden_Dlemnir_GoToWork, 10, 20, DBWaypointTQ.rRhunden_Dlemnir_DayOffLeisure, 12, 19);

		lCharacter = crC(ref rRogue_Alchemy, 6, "Alchemo", DBEntityTQ.de_Human_Alchemist, 1, hubMapIndex, 463, 159, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_12", cColor.mColor_HairColor_07);
		util_AutoSched(lCharacter, 4, DBWaypointTQ.rRhunden_Chemson_GoToWork, 10, 20, DBWaypointTQ.rRhunden_Chemson_DayOffLeisure, 12, 19);

		lCharacter = crC(ref rRogue_Jewel, 2, "Julie", DBEntityTQ.de_Human_Jeweler, 1, hubMapIndex, 470, 175, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_13", cColor.mColor_HairColor_03);
		util_AutoSched(lCharacter, 0, DBWaypointTQ.rRhunden_Jheniver_GoToWork, 11, 16, DBWaypointTQ.rRhunden_Jheniver_DayOffLeisure, 13, 21);

		lCharacter = crC(ref rRogue_Armour, 2, "Armour Man", DBEntityTQ.de_Human_Armourer, 1, hubMapIndex, 480, 168, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_2", cColor.mColor_HairColor_06);
		util_AutoSched(lCharacter, 5, DBWaypointTQ.rRhunden_Poudlah_GoToWork, 13, 20, DBWaypointTQ.rRhunden_Poudlah_DayOffLeisure, 10, 19);

		// Weavy gets only a hair override and no schedule, as Girello does in Rhunden.
		lCharacter = crC(ref rRogue_MagicWeave, 2, "Weavy", DBEntityTQ.de_Human_MagicWeaver, 1, hubMapIndex, 447, 163, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().setHair("de_Human_hair_5", cColor.mColor_HairColor_02);
		lCharacter = crC(ref rRogue_OldMan, 9, "Oldy", DBEntityTQ.de_Human_Village, 1, hubMapIndex, 435, 128, 306, lRegion);
		lCharacter.crSpineHumanNPCSkinOverride().
			setHair("de_Human_hair_4", cColor.mColor_HairColor_02).
			setBody("de_Human_dress_body", DBEntityTQ.mCol_Yellow).
			setLegBU("de_Human_dress_legbu", DBEntityTQ.mCol_Yellow).
			setLegFU("de_Human_dress_legfu", DBEntityTQ.mCol_Yellow)
		;
		// The hub banker passes DBPOITQ.rSettlement_Rhunden directly, although lRegion is null for
		// the other hub entries.
		lCharacter = crBanker(ref rRogue_Rogihr, -1, "Rogihr", DBEntityTQ.de_Grintel_Banker, 1, hubMapIndex, 473, 149, 306, DBPOITQ.rSettlement_Rhunden);

		// Runs once every entry exists, as the last step before the total is logged.
		completeLoadDatabase();
		cUtil.log("Database Character TQ loaded! Total=" + mTotal);
	}

	/// <summary>
	/// Wrapper over cr that fixes the argument order used throughout loadDatabase. The skin colour
	/// index comes second here but is forwarded near the end of cr's list, and the dialogue chapter
	/// name and final argument are always null. Thanks to the defaults a call can stop after any
	/// argument, but setting a later one, such as the faction, needs every argument before it,
	/// which is why several calls spell out null, true, 0.
	/// </summary>
	public static cCharacterData crC(ref cCharacterData refIn, int skinColorIndexIn,
		string nameIn
		, cEntityData entityDataIn = null, int baseTypeIn = 0, int mapIndex = 0, int xIn = 0, int yIn = 0
		, int aiTypeOverrideIn = -1
		, cPOIData belongToRegion = null
		, bool death_CanBeRevived = true
		, int scheduleStateIn = 0
		, cFactionData factionOverrideIn = null)
	{
		// Returns cr's result directly. refIn is passed by ref, so cr works on the static field
		// the caller named.
		return cr(ref refIn, nameIn, entityDataIn, baseTypeIn, mapIndex, xIn, yIn, aiTypeOverrideIn, belongToRegion, null, death_CanBeRevived, scheduleStateIn, factionOverrideIn, skinColorIndexIn, null);
	}
	/// <summary>
	/// Same parameters as crC, plus banker-specific fields written after cr returns.
	/// </summary>
	public static cCharacterData crBanker(ref cCharacterData refIn, int skinColorIndexIn,
		string nameIn
		, cEntityData entityDataIn = null, int baseTypeIn = 0, int mapIndex = 0, int xIn = 0, int yIn = 0
		, int aiTypeOverrideIn = -1
		, cPOIData belongToRegion = null
		, bool death_CanBeRevived = true
		, int scheduleStateIn = 0
		, cFactionData factionOverrideIn = null) {
		// cr's return value is discarded here; the banker settings go onto refIn, so they land on
		// whatever object cr left in the caller's field.
		cr(ref refIn, nameIn, entityDataIn, baseTypeIn, mapIndex, xIn, yIn, aiTypeOverrideIn, belongToRegion, null, death_CanBeRevived, scheduleStateIn, factionOverrideIn, skinColorIndexIn, null);
		refIn.mDialogue = DBDialogueTQ.rBankGeneric;
		// mSubType 1 is the only subtype value set in this file, and only bankers get it.
		refIn.mSubType = 1;
		return refIn;
	}

	/// <summary>
	/// Boss wrapper. Base type is fixed at 4, the revive flag at false, schedule state at 0,
	/// faction at null and skin colour at -1. Bosses can therefore differ only in entity, map,
	/// position, AI override, region and dialogue chapter name. It is the only wrapper that
	/// forwards a dialogue chapter name, and no call in loadDatabase passes one.
	/// </summary>
	public static cCharacterData crBoss(ref cCharacterData refIn, string nameIn
		, cEntityData entityDataIn = null, int mapIndex = 0, int xIn = 0, int yIn = 0
		, int aiTypeOverrideIn = -1
		, cPOIData belongToRegion = null
		, string dialogueChapterNameIn = null
	)
	{
		return cr(ref refIn, nameIn, entityDataIn, 4, mapIndex, xIn, yIn, aiTypeOverrideIn, belongToRegion, dialogueChapterNameIn, false, 0, null, -1, null);
	}

	/// <summary>
	/// Builds a schedule with one pattern for ordinary days and a different one for a single day.
	/// Worked example with Troutman (day 2, work 6 to 18, leisure 4 to 22): mSchedule becomes hour
	/// 6 to 18 at the work waypoint flagged true plus the work waypoint flagged false. Then
	/// setDay(2, ...) installs hour 4 to 22 at the leisure waypoint flagged true plus the leisure
	/// waypoint flagged false.
	/// </summary>
	private void util_AutoSched(cCharacterData curr, int dayOff, cWaypointData waypointWork, int openTime, int closeTime, cWaypointData waypointLeisure, int startLeisuretime, int finishLeisuretime) {
		// mSchedule is replaced outright, so any earlier schedule on curr is dropped. This line
		// must run before setDay, which writes into the new object.
		curr.mSchedule = new cSchedule(new cScheduleHour(openTime, closeTime, waypointWork, true), new cScheduleHour(waypointWork, false));
		// dayOff is handed to setDay without any range check here; whether an index is valid is
		// decided by cSchedule.
		curr.mSchedule.setDay(dayOff, new cScheduleDay(new cScheduleHour(startLeisuretime, finishLeisuretime, waypointLeisure, true), new cScheduleHour(waypointLeisure, false)));
	}

	/// <summary>
	/// Writes the character section: a version int, the entry count, then one record per mData
	/// entry. The record layout must match the version 3 branch of parseFromSaveString_ field for
	/// field, because the reader has no markers to find its place again.
	/// </summary>
	public static void toSaveString(BinaryWriter writer) {
		// The literal is written as a 32-bit int, matching the loader's ReadInt32. A new number
		// needs a matching branch in parseFromSaveString_, which handles only 2 and 3.
		writer.Write(3); // save-over ver
		// The count tells the loader exactly how many records follow.
		writer.Write(mTotal);
		cCharacterData curr = null;

		for (int i = 0; i < mTotal; ++i)
		{
			curr = mData[i];
			// The loader reads these six fields with ReadInt32, ReadBoolean, ReadInt32, ReadInt32,
			// ReadSingle and ReadBoolean, so their types here must stay int, bool, int, int, float
			// and bool, in this order.
			writer.Write(curr.mResolvedAIType);
			writer.Write(curr.mHasSpokenTo_Once);
			writer.Write(curr.mEntityState_Current);
			writer.Write(curr.mScheduleState_Current);
			writer.Write(curr.mRelationship_WithPlayer_Current);
			writer.Write(curr.mSchedule_Ignore);
			// The saved position is taken from the live entity when there is one, otherwise from
			// the placeholder, otherwise from the stored current position. Whichever source is
			// used, the loader reads it back into mMapPosition_Current_.
			if (curr.mLinkedPlaceholder != null)
			{
				if (curr.mLinkedPlaceholder.mLinkedEntity != null) {
					curr.mLinkedPlaceholder.mLinkedEntity.mMapPosition.toSaveString(writer);
				}
				else {
					curr.mLinkedPlaceholder.mMapPosition.toSaveString(writer);
				}
			}
			else
			{
				curr.mMapPosition_Current_.toSaveString(writer);
			}
			// A presence flag comes before the inventory so the reader knows whether inventory
			// bytes follow.
			writer.Write(curr.mCardInventory != null);
			if (curr.mCardInventory != null)
			{
				curr.mCardInventory.toSaveString(writer);
			}
		}
	}

	/// <summary>
	/// Reads the character section written by toSaveString. lVersion is this section's own version;
	/// vNum is only forwarded to card inventory parsing. Any exception, such as reading past the
	/// end of the stream, is caught and returns false, and fields assigned before that point keep
	/// their new values. An unknown version reads nothing more and still returns true.
	/// </summary>
	public static bool parseFromSaveString_(BinaryReader reader, int vNum) {
		try {
			int lVersion = reader.ReadInt32();
			cUtil.log("vnum=" + lVersion);
			// Version 2 records lack the mSchedule_Ignore flag, so this branch leaves that field
			// as loadDatabase set it.
			if (lVersion == 2) {
				int lTotal = reader.ReadInt32();
				cUtil.log("Loading Character total=" + lTotal + ", should be =" + DBCharacterTQ.mTotal);
				cCharacterData curr = null;
				// The loop runs over the saved count, not mTotal, and writes record i into
				// mData[i]; the log line above shows both numbers side by side.
				for (int i = 0; i < lTotal; ++i) {
					curr = DBCharacterTQ.mData[i];
					curr.mResolvedAIType = reader.ReadInt32();
					curr.mHasSpokenTo_Once = reader.ReadBoolean();
					curr.mEntityState_Current = reader.ReadInt32();
					curr.mScheduleState_Current = reader.ReadInt32();
					curr.mRelationship_WithPlayer_Current = reader.ReadSingle();
					curr.mMapPosition_Current_.parseFromSaveString_(reader);
					// When the save holds an inventory but this entry has none, a throwaway
					// cCardInventory_CharacterUnique parses the bytes only to move the reader past
					// them, which keeps the following records aligned.
					if (reader.ReadBoolean()) {

						if (curr.mCardInventory != null) { curr.mCardInventory.parseFromSaveString_(reader, vNum); }
						else { new cCardInventory_CharacterUnique(null, 0, DBCardTQ.de_Aligator[0]).parseFromSaveString_(reader, vNum); }
					}
				}
			}
			else if (lVersion == 3) {
				int lTotal = reader.ReadInt32();
				cUtil.log("Loading Character total=" + lTotal + ", should be =" + DBCharacterTQ.mTotal);
				cCharacterData curr = null;
				for (int i = 0; i < lTotal; ++i) {
					curr = DBCharacterTQ.mData[i];
					curr.mResolvedAIType = reader.ReadInt32();
					curr.mHasSpokenTo_Once = reader.ReadBoolean();
					curr.mEntityState_Current = reader.ReadInt32();
					curr.mScheduleState_Current = reader.ReadInt32();
					curr.mRelationship_WithPlayer_Current = reader.ReadSingle();
					// Only version 3 restores mSchedule_Ignore, at the same point in the record
					// where toSaveString writes it.
					curr.mSchedule_Ignore = reader.ReadBoolean();
					curr.mMapPosition_Current_.parseFromSaveString_(reader);
					// In roguelike mode the saved position is still read, so its bytes are
					// consumed, and then it is replaced with the new-game default, so each load
					// puts these characters back at their starting spots.
					if (cGameSettings.MODE_ROGUELIKE) { curr.mMapPosition_Current_.set(curr.mMapPosition_NewGameDefault); }
					if (reader.ReadBoolean()) {

						// Same skip as in version 2: with no inventory on this entry, a temporary
						// inventory consumes the saved bytes.
						if (curr.mCardInventory != null) { curr.mCardInventory.parseFromSaveString_(reader, vNum); }
						else { new cCardInventory_CharacterUnique(null, 0, DBCardTQ.de_Aligator[0]).parseFromSaveString_(reader, vNum); }
					}
					// Once the record has been fully read, rBoss_RilesunCrypt_ alone is moved back
					// to its new-game default position in every mode; only the version 3 branch
					// does this.
					if (curr == DBCharacterTQ.rBoss_RilesunCrypt_) {
						curr.mMapPosition_Current_.set(curr.mMapPosition_NewGameDefault);
					}
				}
			}
		} 
		catch {
			// Every failure is reduced to false with no detail; the caller cannot tell which
			// record or field stopped the read.
			return false;
		}
		return true;
	}

	/// <summary>
	/// Every character is a static field created at once with new cCharacterData, so the object
	/// exists before loadDatabase runs and other static data can refer to it. loadDatabase passes
	/// each field by ref to cr through the wrappers.
	/// </summary>
	public static cCharacterData rAshwick_Jospeth = new cCharacterData();
	public static cCharacterData rAshwick_MediumJohn = new cCharacterData();
	public static cCharacterData rAshwick_Henroth = new cCharacterData();
	public static cCharacterData rAshwick_AMourey = new cCharacterData();
	public static cCharacterData rAshwick_Foddy = new cCharacterData();
	public static cCharacterData rAshwick_WizardessJimeah = new cCharacterData();
	/// <summary>
	/// Banker fields such as this one are filled by crBanker, which also sets their bank dialogue
	/// and subtype.
	/// </summary>
	public static cCharacterData rAshwick_Bluhndihr = new cCharacterData();
	public static cCharacterData rAshwick_Ghenril = new cCharacterData();
	public static cCharacterData rAshwick_Flein = new cCharacterData();
	public static cCharacterData rAshwick_Tobbiun = new cCharacterData();
	public static cCharacterData rAshwick_Blonir = new cCharacterData();
	public static cCharacterData rAshwick_Charloenne = new cCharacterData();
	public static cCharacterData rAshwick_Kathein = new cCharacterData();
	public static cCharacterData rAshwick_Wolten = new cCharacterData();
	public static cCharacterData rFirlun_Rilleno = new cCharacterData();
	public static cCharacterData rFirlun_Hoppson = new cCharacterData();
	public static cCharacterData rFirlun_Milland = new cCharacterData();
	public static cCharacterData rFirlun_FishyTim = new cCharacterData();
	public static cCharacterData rFirlun_Coswin = new cCharacterData();
	public static cCharacterData rFirlun_Sluhmbihr = new cCharacterData();
	public static cCharacterData rFirlun_Fithswin = new cCharacterData();
	public static cCharacterData rFirlun_Estelene = new cCharacterData();
	public static cCharacterData rFirlun_Dornir = new cCharacterData();
	public static cCharacterData rElmson_GemmyLeGem = new cCharacterData();
	public static cCharacterData rElmson_Winholo = new cCharacterData();
	public static cCharacterData rElmson_Pleon = new cCharacterData();
	public static cCharacterData rElmson_Mitten = new cCharacterData();
	public static cCharacterData rElmson_Vlendo = new cCharacterData();
	public static cCharacterData rElmson_Plumpihr = new cCharacterData();
	public static cCharacterData rElmson_Rasirth = new cCharacterData();
	public static cCharacterData rElmson_Esrell = new cCharacterData();
	public static cCharacterData rElmson_Tonahd = new cCharacterData();
	public static cCharacterData rElmson_Deeslthin = new cCharacterData();
	public static cCharacterData rElmson_Grollt = new cCharacterData();
	public static cCharacterData rElmson_Capuire = new cCharacterData();
	public static cCharacterData rElmson_Sanniyyh = new cCharacterData();
	public static cCharacterData rRhunden_SeasonySam = new cCharacterData();
	public static cCharacterData rRhunden_Troutman = new cCharacterData();
	public static cCharacterData rRhunden_Thenoth = new cCharacterData();
	public static cCharacterData rRhunden_Firsteph = new cCharacterData();
	public static cCharacterData rRhunden_Dlemnir = new cCharacterData();
	public static cCharacterData rRhunden_Chemson = new cCharacterData();
	public static cCharacterData rRhunden_Jheniver = new cCharacterData();
	public static cCharacterData rRhunden_Poudlah = new cCharacterData();
	public static cCharacterData rRhunden_Girello = new cCharacterData();
	public static cCharacterData rRhunden_SizeableJohn = new cCharacterData();
	public static cCharacterData rRhunden_Dumpihr = new cCharacterData();
	public static cCharacterData rRhunden_Blumpihr = new cCharacterData();
	public static cCharacterData rRhunden_Senrilh = new cCharacterData();
	public static cCharacterData rRhunden_Blinmo = new cCharacterData();
	public static cCharacterData rRhunden_Cadty = new cCharacterData();
	public static cCharacterData rRhunden_Quiss = new cCharacterData();
	public static cCharacterData rRhunden_Loppeni = new cCharacterData();
	public static cCharacterData rRhunden_Freeis = new cCharacterData();
	public static cCharacterData rRhunden_Mlonten = new cCharacterData();
	public static cCharacterData rRhunden_Oril = new cCharacterData();
	public static cCharacterData rRhunden_Gubble = new cCharacterData();
	public static cCharacterData rRhunden_Saussy = new cCharacterData();
	public static cCharacterData rHoldune_Pepyun = new cCharacterData();
	public static cCharacterData rHoldune_Dlenfin = new cCharacterData();
	public static cCharacterData rHoldune_Slahsh = new cCharacterData();
	public static cCharacterData rHoldune_Domyu = new cCharacterData();
	public static cCharacterData rHoldune_Yarrrn = new cCharacterData();
	public static cCharacterData rHoldune_Blossun = new cCharacterData();
	public static cCharacterData rHoldune_Cradley = new cCharacterData();
	public static cCharacterData rHoldune_HotJohn = new cCharacterData();
	public static cCharacterData rHoldune_Luhmbihr = new cCharacterData();
	public static cCharacterData rHoldune_Gorimene = new cCharacterData();
	public static cCharacterData rHoldune_Satdy = new cCharacterData();
	public static cCharacterData rHoldune_Prylo = new cCharacterData();
	public static cCharacterData rHoldune_Crossi = new cCharacterData();
	public static cCharacterData rHoldune_Wunfeid = new cCharacterData();
	public static cCharacterData rHoldune_Lonnsad = new cCharacterData();
	public static cCharacterData rHoldune_Mundurl = new cCharacterData();
	public static cCharacterData rLorwyck_FeastMaker = new cCharacterData();
	public static cCharacterData rLorwyck_SheechanFisher = new cCharacterData();
	public static cCharacterData rLorwyck_Flelsin = new cCharacterData();
	public static cCharacterData rLorwyck_Werline = new cCharacterData();
	public static cCharacterData rLorwyck_Onnagr = new cCharacterData();
	public static cCharacterData rLorwyck_Juntilf = new cCharacterData();
	public static cCharacterData rLorwyck_Drengal = new cCharacterData();
	public static cCharacterData rLorwyck_Quen = new cCharacterData();
	public static cCharacterData rLorwyck_Lendry = new cCharacterData();
	public static cCharacterData rLorwyck_Ilsul = new cCharacterData();
	public static cCharacterData rLorwyck_RoyalJohn = new cCharacterData();
	public static cCharacterData rLorwyck_Cucumbihr = new cCharacterData();
	public static cCharacterData rLorwyck_KingLorwyck = new cCharacterData();
	public static cCharacterData rLorwyck_AhdVisse = new cCharacterData();
	public static cCharacterData rLorwyck_Yunrul = new cCharacterData();
	public static cCharacterData rLorwyck_Yenderh = new cCharacterData();
	public static cCharacterData rLorwyck_Relhin = new cCharacterData();
	public static cCharacterData rLorwyck_Ingirn = new cCharacterData();
	public static cCharacterData rLorwyck_Betrie = new cCharacterData();
	public static cCharacterData rLorwyck_Leatle = new cCharacterData();
	public static cCharacterData rLorwyck_Plonbun = new cCharacterData();
	public static cCharacterData rLorwyck_Steeph = new cCharacterData();
	public static cCharacterData rLorwyck_Khennle = new cCharacterData();
	public static cCharacterData rLorwyck_Wruen = new cCharacterData();
	public static cCharacterData rLorwyck_Rehtu = new cCharacterData();
	public static cCharacterData rLorwyck_Illnoit = new cCharacterData();
	public static cCharacterData rLorwyck_Dheson = new cCharacterData();
	public static cCharacterData rLorwyck_Uunndal = new cCharacterData();
	public static cCharacterData rLorwyck_Erelisn = new cCharacterData();
	public static cCharacterData rLorwyck_Ylondor = new cCharacterData();
	public static cCharacterData rLorwyck_Huoling = new cCharacterData();
	public static cCharacterData rLorwyck_Grelson = new cCharacterData();
	public static cCharacterData rLorwyck_Briijor = new cCharacterData();
	public static cCharacterData rLorwyck_Crundle = new cCharacterData();
	public static cCharacterData rLorwyckLib_Buhuk = new cCharacterData();
	public static cCharacterData rLorwyckLib_Paarchmehnt = new cCharacterData();
	public static cCharacterData rLorwyckLib_Kwihl = new cCharacterData();
	public static cCharacterData rLorwyckLib_Gloorndi = new cCharacterData();
	public static cCharacterData rLorwyckLib_Firenth = new cCharacterData();
	public static cCharacterData rCoulstell_Ressem = new cCharacterData();
	public static cCharacterData rCoulstell_Wetfish = new cCharacterData();
	public static cCharacterData rCoulstell_Dhortu = new cCharacterData();
	public static cCharacterData rCoulstell_Tranglin = new cCharacterData();
	public static cCharacterData rCoulstell_Nmolm = new cCharacterData();
	public static cCharacterData rCoulstell_Feelidne = new cCharacterData();
	public static cCharacterData rCoulstell_SmallJohn = new cCharacterData();
	public static cCharacterData rCoulstell_Coldihr = new cCharacterData();
	public static cCharacterData rCoulstell_Sholwisk = new cCharacterData();
	public static cCharacterData rCoulstell_Vennbel = new cCharacterData();
	public static cCharacterData rCoulstell_Flundy = new cCharacterData();
	public static cCharacterData rCoulstell_Berrshin = new cCharacterData();
	public static cCharacterData rCoulstell_Quunb = new cCharacterData();
	/// <summary>
	/// Card NPC fields: entries created without a region, some of them with the immortal faction
	/// override.
	/// </summary>
	public static cCharacterData rCardNPC_Grylin = new cCharacterData();
	public static cCharacterData rCardNPC_Yonndil = new cCharacterData();
	public static cCharacterData rCardNPC_Lackshier = new cCharacterData();
	public static cCharacterData rCardNPC_Flonyrin = new cCharacterData();
	public static cCharacterData rCardNPC_Gerrrny = new cCharacterData();
	public static cCharacterData rCardNPC_Trelnin = new cCharacterData();
	public static cCharacterData rCardNPC_Loviebun = new cCharacterData();
	public static cCharacterData rCardNPC_BigJohn = new cCharacterData();
	public static cCharacterData rCardNPC_GrandPappyJohn = new cCharacterData();
	/// <summary>
	/// Travel master fields, each given the shared lHSNO skin override and the fast-travel dialogue
	/// in loadDatabase.
	/// </summary>
	public static cCharacterData rTravelMaster_Ashwick = new cCharacterData();
	public static cCharacterData rTravelMaster_Elmson = new cCharacterData();
	public static cCharacterData rTravelMaster_Rines = new cCharacterData();
	public static cCharacterData rTravelMaster_Rhunden = new cCharacterData();
	public static cCharacterData rTravelMaster_Yeernull = new cCharacterData();
	public static cCharacterData rTravelMaster_Feinhall = new cCharacterData();
	public static cCharacterData rTravelMaster_Lorwyck = new cCharacterData();
	public static cCharacterData rTravelMaster_Torgul = new cCharacterData();
	public static cCharacterData rTravelMaster_Coulstell = new cCharacterData();
	public static cCharacterData rTravelMaster_Bohlgul = new cCharacterData();
	public static cCharacterData rTeaMasterRena = new cCharacterData();
	public static cCharacterData rCamelStableMaster = new cCharacterData();
	public static cCharacterData rMirrorKeeper = new cCharacterData();
	public static cCharacterData rCal = new cCharacterData();
	public static cCharacterData rShadowHeron = new cCharacterData();
	public static cCharacterData rShadowGhost = new cCharacterData();
	public static cCharacterData rLostBrother = new cCharacterData();
	public static cCharacterData rErthilsCommander = new cCharacterData();
	public static cCharacterData rHouseOfRy_Ghost1 = new cCharacterData();
	public static cCharacterData rHouseOfRy_Ghost2 = new cCharacterData();
	/// <summary>
	/// Pet fields; Max and Harry carry the immortal faction, and the three Lorwyck cats use AI
	/// override 401.
	/// </summary>
	public static cCharacterData rPet_Cat_Max = new cCharacterData();
	public static cCharacterData rPet_Cat_Paddy = new cCharacterData();
	public static cCharacterData rPet_Cat_Flewfie = new cCharacterData();
	public static cCharacterData rPet_Cat_Dango = new cCharacterData();
	public static cCharacterData rPet_Wolf_Harry = new cCharacterData();
	/// <summary>
	/// Boss fields filled by crBoss. rBoss_RilesunCrypt_ is also checked by parseFromSaveString_ to
	/// reset its position after loading.
	/// </summary>
	public static cCharacterData rBoss_AshwickSewer_FirstRat = new cCharacterData();
	public static cCharacterData rBoss_AshwickSewer_SewerLurker = new cCharacterData();
	public static cCharacterData rBoss_LuppiRuins_Goblin = new cCharacterData();
	public static cCharacterData rBoss_SerpentPit_Serpent_NhorDhag = new cCharacterData();
	public static cCharacterData rBoss_FortHinuol_TrappedWarrior = new cCharacterData();
	public static cCharacterData rBoss_GiirhunsDen_Giirhun = new cCharacterData();
	public static cCharacterData rBoss_GrikkosCave_ = new cCharacterData();
	public static cCharacterData rBoss_YorgunMine_ = new cCharacterData();
	public static cCharacterData rBoss_Sinrock_ = new cCharacterData();
	public static cCharacterData rBoss_RilesunCrypt_ = new cCharacterData();
	public static cCharacterData rBoss_HouseOfRy_ = new cCharacterData();
	public static cCharacterData rBoss_BlacksteelFortress_ = new cCharacterData();
	public static cCharacterData rBoss_FeinhallRuin_1_ = new cCharacterData();
	public static cCharacterData rBoss_FeinhallRuin_2_ = new cCharacterData();
	public static cCharacterData rBoss_HoleOfKol_1_ = new cCharacterData();
	public static cCharacterData rBoss_HoleOfKol_2_ = new cCharacterData();
	public static cCharacterData rBoss_HoleOfKol_3_ = new cCharacterData();
	public static cCharacterData rBoss_HoleOfKol_4_ = new cCharacterData();
	public static cCharacterData rBoss_LeinhartHoard_1_ = new cCharacterData();
	public static cCharacterData rBoss_LeinhartHoard_2_ = new cCharacterData();
	public static cCharacterData rBoss_LeinhartHoard_3_ = new cCharacterData();
	public static cCharacterData rBoss_TenkirHide_ = new cCharacterData();
	public static cCharacterData rBoss_KrinsorDam_ = new cCharacterData();
	public static cCharacterData rBoss_ShatterdMine_ = new cCharacterData();
	public static cCharacterData rBoss_Minhern_ = new cCharacterData();
	public static cCharacterData rBoss_FeldnirsLastStand_1_ = new cCharacterData();
	public static cCharacterData rBoss_FeldnirsLastStand_2_ = new cCharacterData();
	public static cCharacterData rBoss_ClanMagus_ = new cCharacterData();
	public static cCharacterData rBoss_CursedLair_ = new cCharacterData();
	public static cCharacterData rBoss_HalstormCastle_IceGuardian = new cCharacterData();
	public static cCharacterData rBoss_ErthilValchist = new cCharacterData();
	/// <summary>
	/// Dark Rolls fields; loadDatabase sets their skin colour index to 15 after crBoss creates
	/// them.
	/// </summary>
	public static cCharacterData rDarkRolls1 = new cCharacterData();
	public static cCharacterData rDarkRolls2 = new cCharacterData();
	public static cCharacterData rDarkRolls3 = new cCharacterData();
	public static cCharacterData rErthil = new cCharacterData();
	public static cCharacterData rSireOfDeath = new cCharacterData();
	public static cCharacterData rErthil_Spirit_GhostAtEndgame = new cCharacterData();
	/// <summary>
	/// Camel fields created with base type 3 rather than through crBoss.
	/// </summary>
	public static cCharacterData rCamel = new cCharacterData();
	public static cCharacterData rCamel2 = new cCharacterData();
	/// <summary>
	/// Hub-world vendor fields, created on cRogueManager.HUBWORLD_MAPINDEX with AI override 306 and
	/// no settlement region, except the banker.
	/// </summary>
	public static cCharacterData rRogue_Alchemy = new cCharacterData();
	public static cCharacterData rRogue_Cooking = new cCharacterData();
	public static cCharacterData rRogue_Weapon = new cCharacterData();
	public static cCharacterData rRogue_Armour = new cCharacterData();
	public static cCharacterData rRogue_Jewel = new cCharacterData();
	public static cCharacterData rRogue_MagicWeave = new cCharacterData();
	public static cCharacterData rRogue_BlackSmith = new cCharacterData();
	public static cCharacterData rRogue_CreatureShop = new cCharacterData();
	public static cCharacterData rRogue_OldMan = new cCharacterData();
	public static cCharacterData rRogue_Rogihr = new cCharacterData();

}
