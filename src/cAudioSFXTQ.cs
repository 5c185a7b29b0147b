/// <summary>
/// Builds the game's sound effect catalogue as public static cAudioClipGroup fields and fills them
/// in one pass through init. Each field starts as a fresh group from its static initializer, and C#
/// runs those initializers before init's body, so every sfx_Set call in init acts on an existing
/// object. Most calls pass a clip name, a float level and an integer count, and some add more
/// arguments or chain setAssetBundle. Some fields are pointed at another field's group so several
/// names share one object, and two are set to null. A flag on the base type is checked and set
/// first, so once it is true, later calls return without touching any field.
/// </summary>
public class cAudioSFXTQ : cAudioSFX
{

	public static void init()
	{
		// The guard reads a static on cAudioSFX, not on this class, so this method shares the flag
		// with any other code that reads or writes cAudioSFX.mHasBeenInit. If that flag is already
		// true on the first call here, none of the steps below run: every field keeps the
		// unconfigured group from its initializer, and both voice arrays keep their null elements.
		if (cAudioSFX.mHasBeenInit)
		{
			return;
		}
		// The flag is set before any group is configured, not after. If an sfx_Set call further
		// down throws, the flag is already true. A second call to init then returns at once and
		// leaves the remaining groups as they were when the exception escaped.
		cAudioSFX.mHasBeenInit = true ;

		//-----SFX======================================
		//GUI
		sGUI_ButtonClick               .sfx_Set("gui_ButtonClick3"     ,0.30f,1);
		// In this GUI block the integer argument is 1 for every name except "gui_PageTurn_", the
		// only name here ending in an underscore, which gets 5. Across the file, names ending in
		// an underscore generally pair with counts above 1 and plain names with 1. Keep that
		// pairing when adding entries so name and count stay consistent.
		sGUI_ButtonConfirm             .sfx_Set("gui_ButtonClick2"     ,0.30f,1);
		sGUI_ButtonBack                .sfx_Set("gui_ButtonBack"       ,0.20f,1);
		sGUI_ButtonClickedDisabledButton.sfx_Set("gui_ButtonClickDisabled"     ,0.40f,1);
		sGUI_DragAndDrop_Activate      .sfx_Set("gui_ButtonDrag"       ,0.30f,1);
		sGUI_GUINavMove                .sfx_Set("gui_GUINavMove"       ,0.30f,1);
		sGUI_PageTurn                  .sfx_Set("gui_PageTurn_"        ,0.27f,5);
		sGUI_SaveGame                  .sfx_Set("sSaveGame"            ,0.40f,1);
		sGUI_EnterGame                 .sfx_Set("sEnterGame"           ,0.45f,1);
		// This is a plain reference assignment. Afterwards sGUI_PressStart and sGUI_SaveGame point
		// to one object, and the group made by sGUI_PressStart's field initializer is dropped. Any
		// later change to the shared group shows through both names. If sGUI_SaveGame were
		// reassigned afterwards, though, sGUI_PressStart would keep the old object.
		sGUI_PressStart=sGUI_SaveGame;
		sGUI_Special_AutoSort          .sfx_Set("Inventory_AutoSort"          ,0.8f,1);
		sGUI_Special_TakeAll           .sfx_Set("sGUI_Special_TakeAll"          ,0.8f,1);


	    //FootSteps------------------------------------
	    float fs_vol=0.68f;
	    // fs_vol scales only the first five surfaces. Worked values: Grass 0.62×0.68 = 0.4216,
	    // Dirt 0.4964, Wood 0.5168, Tile 0.612, Water 0.476. All eight footstep calls use the
	    // seven-argument form with the same trailing -1, false, 1f, -1.
	    sFootsteps_Grass               .sfx_Set("nd_FS_Grass_"        ,0.62f*fs_vol,16,-1,false,1f,-1);
	    sFootsteps_Dirt                	 .sfx_Set("nd_FS_Dirt_"         ,0.73f*fs_vol,15,-1,false,1f,-1);
	    sFootsteps_Wood                	 .sfx_Set("nd_FS_Wood_"         ,0.76f*fs_vol,10,-1,false,1f,-1);
	    sFootsteps_Tile                	 .sfx_Set("nd_FS_Tile_"         ,0.90f*fs_vol,16,-1,false,1f,-1);
	    sFootsteps_Water               	 .sfx_Set("nd_FS_Water_"        ,0.70f*fs_vol,10,-1,false,1f,-1);
	    // Gravel, Snow and Sand pass literal levels that fs_vol does not reach, so they stay at
	    // 0.75, 0.70 and 0.70 whatever fs_vol is. That is already louder than the scaled Water at
	    // 0.476, and raising or lowering fs_vol widens or narrows the gap.
	    sFootsteps_Gravel             	 .sfx_Set("nd_FS_Gravel_"       ,0.75f       ,4,-1,false,1f,-1);
	    sFootsteps_Snow              	    .sfx_Set("nd_FS_Snow_"         ,0.70f       ,4,-1,false,1f,-1);
	    sFootsteps_Sand                	 .sfx_Set("nd_FS_Sand_"         ,0.70f       ,6,-1,false,1f,-1);
		//Claim Cards--------------------------------------
		sCard_SetupNewGame             .sfx_Set("card_SetupNewGame"   ,1.00f      ,1);
		// The card block mixes two call forms. ChangeTurn, Spin, Flip, Selected, Move and
		// ChooseSlot use the seven-argument form with the same -1, false, 1f, -1 tail as the
		// footsteps. The other card entries pass only name, level and count.
		sCard_ChangeTurn               .sfx_Set("card_ChangeTurn"     ,0.90f      ,1,-1,false,1f,-1);
		sCard_TurnDecider_Spin         .sfx_Set("card_TurnDecider_Spin_",1f       ,4,-1,false,1f,-1);
		sCard_TurnDecider_SpinFinal    .sfx_Set("card_TurnDecider_Final",1f       ,1);
		sCard_TurnDecider_Show         .sfx_Set("card_TurnDecider_Show",1f        ,1);
		// Finished uses the same clip name, level and count as SpinFinal above, but on its own
		// object. A later change to one group does not reach the other, unlike the alias taken for
		// PickCardWindowOpen below.
		sCard_TurnDecider_Finished     .sfx_Set("card_TurnDecider_Final",1f       ,1);
		sCard_StartGame                .sfx_Set("card_StartGame"      ,1f         ,1);
		sCard_LostBattleFromSideButDidntFlip   .sfx_Set("card_LostBattle_CarDoor2"    ,0.8f         ,1);
		sCard_Flip                     .sfx_Set("card_Flip"           ,1f         ,1,-1,false,1f,-1);
		sCard_Selected                 .sfx_Set("card_Select_"        ,0.5f       ,3,-1,false,1f,-1);
		sCard_Move                     .sfx_Set("card_Move_"          ,0.9f       ,5,-1,false,1f,-1);
		sCard_AboutToBattle            .sfx_Set("card_AboutToBattle"  ,0.7f       ,1);
		sCard_ChooseSlot              .sfx_Set("card_ChooseSlot"  ,0.86f       ,1,-1,false,1f,-1);
		sCard_ChooseSlot_Error        .sfx_Set("card_ChooseSlot_Error",0.67f       ,1);
		// PickCardWindowOpen becomes an alias of SpinFinal rather than a third group configured
		// with "card_TurnDecider_Final". The three fields SpinFinal, PickCardWindowOpen and
		// Finished therefore sit over two objects.
		sCard_PickCardWindowOpen       =sCard_TurnDecider_SpinFinal;
		sCard_TakeCard                 .sfx_Set("card_TakeCard"     ,0.75f      ,1);
		sCard_LoseCard                 .sfx_Set("card_LoseCard"     ,0.75f      ,1);
		sCard_PlaceMultiple            .sfx_Set("card_PlaceMultiple"     ,1f      ,1);
		sCard_WinGame                  .sfx_Set("sCardGameWin"     ,1f      ,1);
		sCard_LoseGame                 .sfx_Set("sCardGameLose"     ,1f      ,1);

		//ITEMS ----------------------------------------
		sItem_Use_Food                 .sfx_Set("sItem_Use_Food_"       ,0.8f   ,4);
		// The use entries whose names end in an underscore take counts above 1: Food 4, Drink 2,
		// Potion 4. The plain-named ones below take 1, and the whole block shares level 0.8f.
		sItem_Use_Drink                 .sfx_Set("sItem_Use_Drink_"       ,0.8f   ,2);
		sItem_Use_Potion                .sfx_Set("sItem_Use_Potion_"     ,0.8f   ,4);
		sItem_Use_Trap                 .sfx_Set("item_Use_Trap"        ,0.8f   ,1);
		sItem_Use_Scroll               .sfx_Set("item_Use_Scroll"      ,0.8f   ,1);
		sItem_Use_DragonWing           .sfx_Set("item_Use_DragonWing"      ,0.8f   ,1);
		sItem_Use_CrystalBean           .sfx_Set("sItem_Use_CrystalBean"      ,0.8f   ,1);
		sItem_Use_Generic          .sfx_Set("sItem_ConsumeGeneric"      ,0.8f   ,1);
		sItem_Use_CreatureItem          .sfx_Set("sItem_Use_CreatureItem"      ,0.8f   ,1);
		sItem_Use_CreatureBait          .sfx_Set("sItem_Use_CreatureBait"      ,0.8f   ,1);



		sItem_Equip_Clothes            .sfx_Set("sItem_Equip_Clothes_",0.60f   ,8);
		sItem_Equip_Ring                .sfx_Set("sItem_Equip_Ring",0.67f   ,1);
		sItem_Equip_Necklace                .sfx_Set("sItem_Equip_Necklace",0.80f   ,1);
		sItem_Equip_Weapon_Sword       .sfx_Set("sItem_Equip_Weapon_Sword_"      ,0.8f   ,3);
		sItem_Equip_Weapon_Dagger      .sfx_Set("sItem_Equip_Weapon_Dagger_"      ,0.8f   ,2);
		sItem_Equip_Weapon_NonBlade    .sfx_Set("sItem_Equip_Weapon_NonBlade_",0.8f   ,3);
		sItem_Equip_Weapon_Bow         .sfx_Set("sItem_Equip_Weapon_Bow_"      ,0.8f   ,2);
		// Equipping a book reuses the GUI page-turn group configured at the top of init:
		// "gui_PageTurn_", 0.27f, 5. Only the reference is copied, so this works as long as
		// sGUI_PageTurn is not reassigned later. It would also work with this line placed before
		// that configuration.
		sItem_Equip_Book=sGUI_PageTurn;
		sItem_Equip_Misc               .sfx_Set("sItem_Equip_Misc_",0.8f   ,2);
		sItem_Drop                     .sfx_Set("item_Drop_"            ,0.5f   ,3);
		// setAssetBundle(1) is chained onto whatever sfx_Set returns. Within init it is called
		// only for these five item entries and the two companion toggles further down. Every other
		// group is left without that call by this method.
		sItem_Identify_Start           .sfx_Set("sItem_Identify_Start"    ,0.8f   ,1).setAssetBundle(1);
		sItem_Identify_Complete        .sfx_Set("sItem_Identify_Complete" ,1f     ,1).setAssetBundle(1);
		sItem_Bind                     .sfx_Set("sItemBind",0.8f   ,1).setAssetBundle(1);
		sItem_Enchant_Start            .sfx_Set("sItem_Enchant_Start"    ,0.8f   ,1).setAssetBundle(1);
		sItem_Enchant_Complete         .sfx_Set("sItem_Enchant_Complete" ,1f     ,1).setAssetBundle(1);

		sItem_CannotUse                .sfx_Set("sItem_CannotUse"       ,0.8f   ,1);
		sItem_PickedUp                 .sfx_Set("sItem_PickedUp_"       ,0.9f   ,5);
		sItem_Unequipped               .sfx_Set("sItem_Unequipped_"     ,0.95f   ,3);
		sItem_Unequipped_Small               .sfx_Set("sItem_Unequipped_Small_"     ,0.95f   ,3);

		//PORTAL-------------------------------------------
		sPortal_Use                   .sfx_Set("nd_PortalUse"     ,0.4f   ,1);
		sPortal_Create                .sfx_Set("nd_PortalCreate"     ,1f   ,1);


		//AMBINCE-------------------------------------------
		sAmbience_DungeonSounds         .sfx_Set("Dungeon_"           ,0.9f   ,53);
		// The two loops and the thunder use a five-argument form whose fourth and fifth arguments
		// are -1 and true; footsteps and cards pass false in that fifth position. The dungeon
		// entry above uses the short form, and its count of 53 is the largest in the file.
		sAmbience_FireLoop         .sfx_Set("fireloop"           ,1f   ,1,-1,true);
		sAmbience_RainLoop         .sfx_Set("nd_Rainloop"           ,0.3f   ,1,-1,true);
		// "nd_WeatherThunder" has no trailing underscore yet takes a count of 6. It breaks the
		// underscore-to-count pairing that most other entries follow.
		sAmbience_RainThunder         .sfx_Set("nd_WeatherThunder"           ,0.3f   ,6,-1,true);


		//PROJECTILE
		sProj_Spell_FireBall           .sfx_Set("spell_FireBall_",1f,9);
		// Fire, Ice, Earth, Dark and Light each get a full Ball, Circle_Create and Circle_Idle
		// triple. Blood and Poison get Ball and Idle only, and Plague gets just a Ball.
		sProj_Spell_FireCircle_Create   .sfx_Set("spell_FireCircle_Create_",1f,6);
		sProj_Spell_FireCircle_Idle     .sfx_Set("spell_FireCircle_Idle_",1f,5);

		sProj_Spell_IceBall             .sfx_Set("spell_IceBall_",1f,6);
		sProj_Spell_IceCircle_Create    .sfx_Set("spell_IceCircle_Create_",1f,6);
		// IceCircle_Idle drops to 0.7f, below the 1f used by the Ice ball and create groups.
		// EarthCircle_Idle at 0.56f and PoisonCircle_Idle at 0.6f follow the same pattern of a
		// quieter idle entry.
		sProj_Spell_IceCircle_Idle      .sfx_Set("spell_IceCircle_Idle_",0.7f,3);


		sProj_Spell_EarthBall           .sfx_Set("spell_EarthBall_",1f,5);
		sProj_Spell_EarthCircle_Create   .sfx_Set("spell_EarthCircle_Create_" ,1f,4);
		sProj_Spell_EarthCircle_Idle     .sfx_Set("spell_EarthCircle_Idle_",0.56f,5);

		sProj_Spell_DarkBall           .sfx_Set("spell_DarkBall_",1f,7);
		// The level here is the int literal 1 instead of 1f. It converts implicitly to the float
		// the other calls pass in this position, so the result matches 1f.
		sProj_Spell_DarkCircle_Create   .sfx_Set("spell_DarkCircle_Create_",1,4);
		sProj_Spell_DarkCircle_Idle     .sfx_Set("spell_DarkCircle_Idle_",1f,5);

		sProj_Spell_LightBall           .sfx_Set("spell_LightBall_",1f,3);
		sProj_Spell_LightCircle_Create  .sfx_Set("spell_LightCircle_Create_",1f,4);
		sProj_Spell_LightCircle_Idle    .sfx_Set("spell_LightCircle_Idle_",1f,5);

		sProj_Spell_BloodBall   .sfx_Set("spell_BloodBall_",1f,3);
		// BloodCircle_Create is set to null instead of configured, which replaces the group from
		// its field initializer. Before init it refers to an unconfigured group; after init it is
		// null. Any code that uses it after init must handle null.
		sProj_Spell_BloodCircle_Create =null;
		sProj_Spell_BloodCircle_Idle    .sfx_Set("spell_BloodCircle_Idle_",1f,3);

		sProj_Spell_PoisonBall    .sfx_Set("spell_PoisonBall_",1f,4);
		// PoisonCircle_Create is also nulled here. After init, these two are the only fields in
		// the class assigned null.
		sProj_Spell_PoisonCircle_Create =null;
		sProj_Spell_PoisonCircle_Idle    .sfx_Set("spell_PoisonCircle_Idle_",0.6f,4);

		sProj_Spell_PlagueBall   .sfx_Set("spell_PlagueBall_",1f,2);

		sProj_Spell_Summon  .sfx_Set("sSummon",0.9f,1);
		sProj_Spell_ReviveCast  .sfx_Set("sProj_Spell_ReviveCast",0.9f,1);
		sProj_Spell_Heal  .sfx_Set("sProj_Spell_Heal_",0.9f,2);
		sProj_Spell_Regen  .sfx_Set("sProj_Spell_Regen",0.9f,1);
		// PartyAttackBoost and PartyDefenceBoost are configured with the same name, level and
		// count as Regen. Each sfx_Set call still runs on its own object, unlike the alias
		// assignments elsewhere, so the three groups are independent and can diverge if one is
		// later reconfigured.
		sProj_Spell_PartyAttackBoost  .sfx_Set("sProj_Spell_Regen",0.9f,1);
		sProj_Spell_PartyDefenceBoost  .sfx_Set("sProj_Spell_Regen",0.9f,1);


		sProj_Ability_StunWave_Cast .sfx_Set("sProj_Ability_StunWave_Cast",0.9f,1);
		sProj_Ability_WeapBurst  .sfx_Set("sProj_Ability_WeapBurst_",0.9f,5);
		sProj_Ability_ArrowBurst  .sfx_Set("sProj_Ability_ArrowBurst_",0.9f,4);

		sProj_MagicWand         .sfx_Set("sProj_MagicWand_",0.6f,9);
		// Bow and CrossBow share level 0.26f and count 3, the quietest projectile entries. The
		// weapon groups below run 0.45f, 0.45f and 0.5f with counts 12, 12 and 16.
		sProj_Bow            .sfx_Set("sProj_Bow_",0.26f,3);
		sProj_CrossBow      .sfx_Set("sProj_CrossBow_",0.26f,3);
		sProj_Weap_S         .sfx_Set("sProj_Weap_S_",0.45f,12);
		sProj_Weap_M         .sfx_Set("sProj_Weap_M_",0.45f,12);
		sProj_Weap_L         .sfx_Set("sProj_Weap_L_",0.5f,16);


		sAbility_MightyStrength.sfx_Set("sAbility_MightyStrength", 0.8f,1);
		sAbility_BurlyDefence .sfx_Set("sAbility_BurlyDefence", 0.8f,1);
		// All five ability entries pass a clip name equal to their field name, level 0.8f and
		// count 1. The s and m prefixes on the field names make no difference to how they are
		// configured.
		mAbility_Stealth .sfx_Set("mAbility_Stealth", 0.8f,1);
		mAbility_MaicPower .sfx_Set("mAbility_MaicPower", 0.8f,1);
		mAbility_MagicDefence .sfx_Set("mAbility_MagicDefence", 0.8f,1);
		mAbility_CallMount .sfx_Set("mAbility_CallMount", 0.8f,1);
		mAbility_ManaRegen .sfx_Set("mAbility_ManaRegen", 0.8f,1);



		sSlowMo_Start .sfx_Set("slowMo_Start", 0.9f,1);
		sSlowMo_End .sfx_Set("slowMo_End", 0.8f,1);


		//VOICE / PAIN
		mVoice_Roll_H .sfx_Set("sVoice_Roll_H_",.5f,4);
		// Each weight class gets a Roll group of 4 and a Pain group of 8, all at 0.5f. These six
		// fields feed the two arrays filled right after.
		mVoice_Pain_H .sfx_Set("sVoice_Pain_H_",.5f,8);
		mVoice_Roll_M .sfx_Set("sVoice_Roll_M_",.5f,4);
		mVoice_Pain_M .sfx_Set("sVoice_Pain_M_",.5f,8);
		mVoice_Roll_L .sfx_Set("sVoice_Roll_L_",.5f,4);
		mVoice_Pain_L .sfx_Set("sVoice_Pain_L_",.5f,8);
		// The arrays are filled in L, M, H order, so index 0 is L, 1 is M and 2 is H in both. For
		// example, mVoiceArray_Pain[2] is the same object as mVoice_Pain_H. The arrays store
		// references to the named groups, which are configured above and never reassigned. Before
		// init, all six slots are null.
		mVoiceArray_Pain[0] = mVoice_Pain_L;
		mVoiceArray_Pain[1] = mVoice_Pain_M;
		mVoiceArray_Pain[2] = mVoice_Pain_H;
		mVoiceArray_Roll[0] = mVoice_Roll_L;
		mVoiceArray_Roll[1] = mVoice_Roll_M;
		mVoiceArray_Roll[2] = mVoice_Roll_H;



		//Map Objects: Traps

		sMapObjectTrap_PoisonFlourish .sfx_Set("sMapObjectTrap_PoisonFlourish", 0.9f,1);
		// Most plant and curse traps use level 0.9f with a single clip. HatchingEgg is the
		// exception, with 0.7f and 2 clips, matching its underscore-suffixed name.
		sMapObjectTrap_HealingFlower  .sfx_Set("sMapObjectTrap_HealingFlower" , 0.9f,1);
		sMapObjectTrap_VineTrap   .sfx_Set("sMapObjectTrap_VineTrap" , 0.9f,1);
		sMapObjectTrap_CrystalBurst   .sfx_Set("sMapObjectTrap_CrystalBurst" , 0.9f,1);
		sMapObjectTrap_GraveTrap      .sfx_Set("sMapObjectTrap_GraveTrap" , 0.9f,1);
		sMapObjectTrap_HatchingEgg    .sfx_Set("sMapObjectTrap_HatchingEgg_", 0.7f,2);
		sMapObjectTrap_SpiritVoid .sfx_Set("sMapObjectTrap_SpiritVoid", 0.9f,1);
		sMapObjectTrap_CursedBody .sfx_Set("sMapObjectTrap_CursedBody", 0.9f,1);

		// The mechanical traps are quieter: CeilingAxe 0.6f, WallSlammer 0.45f, Spikes 0.3f.
		// WallSlammer_Move at 0.1f is the lowest level passed anywhere in init.
		sMapObjectTrap_CeilingAxe    .sfx_Set("moCeilingAxe_", 0.6f,3);
		sMapObjectTrap_WallSlammer  .sfx_Set("moWallSlammer_" , 0.45f,3);
		sMapObjectTrap_WallSlammer_Move  .sfx_Set("moWallSlammer_Move_" , 0.1f,4);
		sMapObjectTrap_Spikes        .sfx_Set("moSpikes_" , 0.3f,4);

		//Boss Projectiles
		sProjectileSpider          .sfx_Set("projectileSpider_" , 0.9f,4);
		// Every boss projectile entry uses the short form with a name built as "projectile" plus
		// the field's suffix plus an underscore, and counts run from 3 to 6. Most use 0.9f. Bane,
		// Pincake, Serphini, Thalope, Florun, SandHopper, Cactus, Snowman and FrostSpawn are set
		// lower, down to Cactus at 0.56f.
		sProjectileSlime            .sfx_Set("projectileSlime_" , 0.9f,6);
		sProjectileWaterGern        .sfx_Set("projectileWaterGern_" , 0.9f,4);
		sProjectileNaiad            .sfx_Set("projectileNaiad_" , 0.9f,4);
		sProjectileNaiadSpecial     .sfx_Set("projectileNaiadSpecial_" , 0.9f,4);
		sProjectileGrintel          .sfx_Set("projectileGrintel_" , 0.9f,4);
		sProjectileGrintel2         .sfx_Set("projectileGrintel2_" , 0.9f,4);
		sProjectileSkeletonBone     .sfx_Set("projectileSkeletonBone_" , 0.9f,6);
		sProjectileSkeletonBone_Enchanted.sfx_Set("projectileSkeletonBone_Enchanted_" , 0.9f,5);
		sProjectileSpirit           .sfx_Set("projectileSpirit_" , 0.9f,4);
		sProjectileSpirit_Special   .sfx_Set("projectileSpirit_Special_" , 0.9f,4);
		sProjectileDemonSpawn       .sfx_Set("projectileDemonSpawn_" , 0.9f,6);
		sProjectileWraith           .sfx_Set("projectileWraith_" , 0.9f,5);
		sProjectileWraith_Special   .sfx_Set("projectileWraith_Special_" , 0.9f,3);
		sProjectileSpiritWalker     .sfx_Set("projectileSpiritWalker_" , 0.9f,4);
		sProjectileDeadknight       .sfx_Set("projectileDeadknight_" , 0.9f,4);
		sProjectileFelworm          .sfx_Set("projectileFelworm_" , 0.9f,5);
		sProjectileHorscremmer      .sfx_Set("projectileHorscremmer_" , 0.9f,4);
		sProjectileLich             .sfx_Set("projectileLich_" , 0.9f,6);
		sProjectileVampire          .sfx_Set("projectileVampire_" , 0.9f,5);
		sProjectileBane             .sfx_Set("projectileBane_" , 0.8f,5);
		sProjectilePincake          .sfx_Set("projectilePincake_" , 0.7f,4);
		sProjectileLync             .sfx_Set("projectileLync_" , 0.9f,4);
		sProjectileEyeOfApion       .sfx_Set("projectileEyeOfApion_" , 0.9f,5);
		sProjectileSerphini         .sfx_Set("projectileSerphini_",0.7f ,5);
		sProjectileThalope          .sfx_Set("projectileThalope_",0.7f ,4);
		sProjectileToisen           .sfx_Set("projectileToisen_",0.9f ,4);
		sProjectileHirn             .sfx_Set("projectileHirn_",0.9f ,4);
		sProjectileHonoriut         .sfx_Set("projectileHonoriut_",0.9f ,4);
		sProjectileBalhound         .sfx_Set("projectileBalhound_",0.9f ,5);
		sProjectileUnigriff         .sfx_Set("projectileUnigriff_",0.9f ,4);
		sProjectileKlhonBard        .sfx_Set("projectileKlhonBard_",0.9f ,5);
		sProjectileSattaricus       .sfx_Set("projectileSattaricus_",0.9f ,4);
		sProjectilePulpyt           .sfx_Set("projectilePulpyt_",0.9f ,4);
		sProjectileFlorun           .sfx_Set("projectileFlorun_",0.6f ,4);
		// Florun and Florun2 are separate groups at different levels, 0.6f and 0.9f. Tuning one
		// leaves the other unchanged.
		sProjectileFlorun2          .sfx_Set("projectileFlorun2_",0.9f ,4);
		sProjectileTreefox          .sfx_Set("projectileTreefox_",0.9f ,4);
		sProjectileMutant           .sfx_Set("projectileMutant_",0.9f ,4);
		sProjectileWinewolf         .sfx_Set("projectileWinewolf_",0.9f ,5);
		sProjectileSandCrawler      .sfx_Set("projectileSandCrawler_",0.9f ,4);
		sProjectileDesertWorm       .sfx_Set("projectileDesertWorm_",0.9f ,4);
		sProjectileSandCreeper      .sfx_Set("projectileSandCreeper_",0.9f ,4);
		sProjectileSandHopper       .sfx_Set("projectileSandHopper_",0.6f ,4);
		sProjectileCamel            .sfx_Set("projectileCamel_",0.9f ,4);
		sProjectileCactus           .sfx_Set("projectileCactus_",0.56f ,3);
		sProjectileSnowman          .sfx_Set("projectileSnowman_",0.6f ,4);
		sProjectileIceShard         .sfx_Set("projectileIceShard_",0.9f ,4);
		sProjectileSnowTrawler      .sfx_Set("projectileSnowTrawler_",0.9f ,4);
		sProjectileFrostSpawn       .sfx_Set("projectileFrostSpawn_",0.86f ,4);
		sProjectileIceDemon         .sfx_Set("projectileIceDemon_",0.9f ,4);
		sProjectileWyvern           .sfx_Set("projectileWyvern_",0.9f ,5);
		sProjectileHypocron         .sfx_Set("projectileHypocron_",0.9f ,4);
		sProjectileDragon           .sfx_Set("projectileDragon_",0.9f ,6);
		sProjectileValchist         .sfx_Set("projectileValchist_",0.9f ,6);
		sProjectileSireOfDeath      .sfx_Set("projectileSireOfDeath_" , 0.9f,4);
		//Hits
		float hit_vol=0.9f;
		hit_S .sfx_Set("hit_S_",0.76f*hit_vol,17,-1,false,1f,4);
		hit_M .sfx_Set("hit_M_",0.60f*hit_vol,23,-1,false,1f,4);
		hit_L .sfx_Set("hit_L_",0.60f*hit_vol,18,-1,false,1f,3);
		hit_Player .sfx_Set("hit_P_",0.80f*hit_vol,23,-1,false,1f,1);
		hit_Skele .sfx_Set("hit_Skel_",0.58f*hit_vol,18,-1,false,1f,1);
		hit_Ghost .sfx_Set("hit_Ghost_",0.7f*hit_vol,9,-1,false,1f,1);
		
		//MAP OBJECTS ("mo")
		sMO_Switch                   .sfx_Set("moSwitch"            ,0.7f   ,1);
		// Wood, metal and cell doors each have an open group at 0.6f and a close group at 0.2f.
		// The stone door has a single group at 0.9f. Cell close is the only close entry with one
		// plain-named clip.
		sMO_FastTravel               .sfx_Set("moFastTravel"        ,0.9f   ,1);
		sMO_Orb_Ability              .sfx_Set("moOrb_Ability"        ,0.9f   ,1);
		sMO_Orb_Attribute            .sfx_Set("moOrb_Attribute"        ,0.9f   ,1);
		sMO_DoorWood_Open            .sfx_Set("moDoorWood_Open_"        ,0.6f   ,7);
		sMO_DoorWood_Close           .sfx_Set("moDoorWood_Close_"        ,0.2f   ,6);
		sMO_DoorMetal_Open           .sfx_Set("moDoorMetal_Open_"        ,0.6f   ,5);
		sMO_DoorMetal_Close          .sfx_Set("moDoorMetal_Close_"        ,0.2f   ,4);
		sMO_DoorStone                .sfx_Set("moDoorStone_"        ,0.9f   ,2);
		sMO_DoorCell_Open            .sfx_Set("moDoorCell_Open_"        ,0.6f   ,4);
		sMO_DoorCell_Close           .sfx_Set("moDoorCell_Close"        ,0.2f   ,1);
		sMO_Chest                    .sfx_Set("moChest_"           ,0.9f   ,3);
		sMO_Chest_Close            .sfx_Set("moChest_Close"           ,0.9f   ,1);
		sMO_Ladder_Metal             .sfx_Set("moLadder_Metal"      ,0.9f   ,1) ;
		sMO_Ladder_Wood              .sfx_Set("moLadder_Wood"       ,0.9f   ,1) ;
		sMO_Ladder_stone             .sfx_Set("moLadder_stone"      ,0.9f   ,1) ;
		// BreakGeneric and Hit both take 10 clips at 0.9f. They are the largest counts among the
		// map-object entries.
		sMO_BreakGeneric               .sfx_Set("mo_Break_"           ,0.9f   ,10);
		sMO_Hit                        .sfx_Set("mo_Hit_"      ,0.9f   ,10);
		sMO_Gate_Open                  .sfx_Set("mo_Gate_Close"        ,0.9f   ,1);
		sMO_Gate_Close                 .sfx_Set("mo_Gate_Open"         ,0.9f   ,1);
		sMO_Door_Unlock                .sfx_Set("moDoor_Locked"         ,0.9f   ,1);
		sMO_Door_Locked                .sfx_Set("moDoor_Unlocked"        ,0.9f   ,1);
		sMO_Minecart                   .sfx_Set("minecart_"         ,0.34f   ,3);
		sMO_MinecartObstacleBreak      .sfx_Set("moMinecartObstacleBreak"         ,0.9f   ,1);
		//ENTITIES ("mod_")
		sEntity_MonsterDie             .sfx_Set("sMonDie_"  ,0.8f   ,6);
		// MonsterDie and Leap take several clips, 6 and 5. The level-up pair share 0.94f but use
		// distinct names and objects.
		sEntity_Leap                   .sfx_Set("leap_" ,0.9f   ,5);
		sEntity_LevelUp                .sfx_Set("sLevelUp" ,0.94f   ,1);
		sEntity_LevelUp_CreatureParty  .sfx_Set("sCreatureLevelUp" ,0.94f   ,1);
		
		// The last four entity entries all use level 1f and a single clip, the loudest setting in
		// this section.
		sEntity_Sleep                  .sfx_Set("sSleep" ,1f   ,1);
		sEntity_SetSpawn               .sfx_Set("sSetSpawn" ,1f   ,1);
		sEntity_BossBeat               .sfx_Set("sBossBeat" ,1f   ,1);
		sEntity_RewardGet               .sfx_Set("sReward" ,1f   ,1);
		
		

		//POI - Hotbar Prompts
		sPOI_Discovered            .sfx_Set("sDiscovered" ,1f   ,1);

		//--SKILLS
		sAbility_Unlock           .sfx_Set("sAbilityUnlock"        ,0.7f   ,1);

		//Resources--------------------
		sMining                 .sfx_Set("sMining_"           ,0.8f   ,3);

		//Fishing------------------
		sFishing_CastAim                 .sfx_Set("sFishing_CastAim"         ,0.8f   ,1);
		// All thirteen fishing groups use level 0.8f. Counts above 1 go only to the
		// underscore-suffixed names: Cast 3, Reeling 4, LureHitWater 3, UnderwaterAmbience 10,
		// FishSwim 11, FishSnag 6 and FishExitWater 3.
		sFishing_CastAimSqueak           .sfx_Set("sFishing_CastAimSqueak"   ,0.8f   ,1);
		sFishing_Cast                    .sfx_Set("sFishing_Cast_"           ,0.8f   ,3);
		sFishing_Reeling                 .sfx_Set("sFishing_Reeling_"        ,0.8f   ,4);
		sFishing_LureHitWater            .sfx_Set("sFishing_LureHitWater_"   ,0.8f   ,3);
		sFishing_LureSunk                .sfx_Set("sFishing_LureSunk"        ,0.8f   ,1);
		sFishing_UnderwaterAmbience      .sfx_Set("sFishing_UnderwaterAmbience_"        ,0.8f   ,10);
		sFishing_StartMinigame           .sfx_Set("sFishing_StartMinigame"   ,0.8f   ,1);
		sFishing_FishSwim                .sfx_Set("sFishing_FishSwim_"       ,0.8f   ,11);
		sFishing_FishSnag                .sfx_Set("sFishing_FishSnag_"       ,0.8f   ,6);
		sFishing_LineBreak               .sfx_Set("sFishing_LineBreak"       ,0.8f   ,1);
		sFishing_FishExitWater           .sfx_Set("sFishing_FishExitWater_"  ,0.8f   ,3);
		sFishing_FishCaught              .sfx_Set("sFishing_FishCaught"      ,0.8f   ,1);


		//ProcGen ---------------------
		rCraft_Cooking_Start           .sfx_Set("rCraft_Cooking_Use"   ,0.8f   ,1);
		rCraft_Cooking_Tool            .sfx_Set("rCraft_Cooking_Tool_"    ,0.8f   ,4);
		// Cooking_Start is configured once with "rCraft_Cooking_Use". Smelting, JewelSmith,
		// WeaponSmith, ArmourSmith, MagicWeaving and Alchemy then point their Start fields at it,
		// so seven fields share one object, and reconfiguring any of them changes all seven.
		rCraft_Smelting_Start          =rCraft_Cooking_Start   ;
		rCraft_Smelting_Tool           .sfx_Set("rCraft_Smelting_Tool_"   ,0.8f   ,4);
		rCraft_JewelSmith_Start        =rCraft_Cooking_Start   ;
		rCraft_JewelSmith_Tool         .sfx_Set("rCraft_JewelSmith_Tool_"    ,0.8f   ,4);
		rCraft_WeaponSmith_Start       =rCraft_Cooking_Start   ;
		rCraft_WeaponSmith_Tool         .sfx_Set("rCraft_WeaponSmith_Tool_"    ,0.8f   ,4);
		rCraft_ArmourSmith_Start       =rCraft_Cooking_Start   ;
		// ArmourSmith_Tool is the only Tool field not given its own group. It shares the
		// WeaponSmith_Tool object configured on the line above.
		rCraft_ArmourSmith_Tool        =rCraft_WeaponSmith_Tool  ;
		rCraft_MagicWeaving_Start      =rCraft_Cooking_Start   ;
		rCraft_MagicWeaving_Tool       .sfx_Set("rCraft_MagicWeaving_Tool_"    ,0.8f   ,3);
		// rCraft_MagicWeaving is a separate group from MagicWeaving_Tool, with its own name and
		// count of 3. There is no MagicWeaving ambience field among the entries below.
		rCraft_MagicWeaving          .sfx_Set("rCraft_MagicWeaving_"    ,0.8f   ,3);
		rCraft_Alchemy_Start           =rCraft_Cooking_Start   ;
		rCraft_Alchemy_Tool            .sfx_Set("rCraft_Alchemy_Tool_"    ,0.8f   ,4);
		


		// Only Cooking, Smelting and Alchemy ambience get their own groups. JewelSmith,
		// WeaponSmith and ArmourSmith ambience alias Smelting_Amb, so four fields share that
		// five-clip object.
		rCraft_Cooking_Amb             .sfx_Set("rCraft_Cooking_Amb_"     ,0.8f   ,4);
		rCraft_Smelting_Amb            .sfx_Set("rCraft_Smelting_Amb_"    ,0.8f   ,5);
		rCraft_JewelSmith_Amb          =rCraft_Smelting_Amb ;
		rCraft_WeaponSmith_Amb          =rCraft_Smelting_Amb ;
		rCraft_ArmourSmith_Amb          =rCraft_Smelting_Amb ;
		rCraft_Alchemy_Amb             .sfx_Set("rCraft_Alchemy_Amb_"     ,0.8f   ,4);
		
		sCraft_Failed                  .sfx_Set("sCraft_Failed"     ,1f   ,1);
		sCraft_Success                 .sfx_Set("sCraft_Success"     ,1f   ,1);

		// The companion toggle pair are the two non-item entries that chain setAssetBundle(1). The
		// fail sound sits slightly louder at 0.60f.
		sCompanionToggle      .sfx_Set("sCompanionToggle"     ,0.56f   ,1).setAssetBundle(1);
		sCompanionToggle_Fail .sfx_Set("sCompanionToggle_Fail",0.60f   ,1).setAssetBundle(1);


		// These fs_ groups use the short form and are not scaled by fs_vol, unlike the sFootsteps_
		// groups above. Slime, Ghost, Snake and Bane use 0.4f, and the two fly groups use 1f and
		// 0.9f.
		fs_Slime                       .sfx_Set("fs_Slime_"   ,0.4f   ,9);
		fs_Ghost                       .sfx_Set("fs_Ghost_"   ,0.4f   ,6);
		fs_Snake                       .sfx_Set("fs_Snake_"   ,0.4f   ,5);
		fs_Bane                       .sfx_Set("fs_Bane_"   ,0.4f   ,5);
		fs_FlyS                        .sfx_Set("fs_FlyS_"   ,1f   ,4);
		fs_FlyL                        .sfx_Set("fs_FlyL_"   ,0.9f   ,6);
		

	}
	
	
#region REF

/// <summary>
/// Every field in this region is public, static and not readonly, and each gets its own new group
/// at type initialization. Other code can still replace any of them after init. A replaced field no
/// longer shares its object with aliases taken from it in init.
/// </summary>
public static cAudioClipGroup sFootsteps_Grass	        =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Dirt	        =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Wood	         =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Tile	         =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Water	         =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Gravel	        =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Snow	            =new cAudioClipGroup();
public static cAudioClipGroup sFootsteps_Sand	            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_DragAndDrop_Activate            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_ButtonClick            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_ButtonConfirm            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_ButtonBack            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_ButtonClickedDisabledButton            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_GUINavMove            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_PageTurn            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_SaveGame            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_EnterGame            =new cAudioClipGroup();
/// <summary>
/// The group created here is replaced in init by sGUI_SaveGame's object, so after init this field
/// refers to that shared instance.
/// </summary>
public static cAudioClipGroup sGUI_PressStart            =new cAudioClipGroup();
public static cAudioClipGroup sCard_SetupNewGame	       =new cAudioClipGroup();
public static cAudioClipGroup sCard_ChangeTurn	       =new cAudioClipGroup();
public static cAudioClipGroup sCard_TurnDecider_Spin            =new cAudioClipGroup();
public static cAudioClipGroup sCard_TurnDecider_SpinFinal            =new cAudioClipGroup();
public static cAudioClipGroup sCard_TurnDecider_Show            =new cAudioClipGroup();
public static cAudioClipGroup sCard_TurnDecider_Finished            =new cAudioClipGroup();
public static cAudioClipGroup sCard_StartGame	       =new cAudioClipGroup();
public static cAudioClipGroup sCard_LostBattleFromSideButDidntFlip	    =new cAudioClipGroup();
public static cAudioClipGroup sCard_Flip	       =new cAudioClipGroup();
public static cAudioClipGroup sCard_Selected	   =new cAudioClipGroup();
public static cAudioClipGroup sCard_Move	       =new cAudioClipGroup();
public static cAudioClipGroup sCard_AboutToBattle            =new cAudioClipGroup();
public static cAudioClipGroup sCard_ChooseSlot            =new cAudioClipGroup();
public static cAudioClipGroup sCard_ChooseSlot_Error            =new cAudioClipGroup();
public static cAudioClipGroup sCard_TakeCard	       =new cAudioClipGroup();
public static cAudioClipGroup sCard_LoseCard	       =new cAudioClipGroup();
/// <summary>
/// The group created here is replaced in init by the SpinFinal object.
/// </summary>
public static cAudioClipGroup sCard_PickCardWindowOpen            =new cAudioClipGroup();
public static cAudioClipGroup sCard_PlaceMultiple	    =new cAudioClipGroup();
public static cAudioClipGroup sCard_WinGame            =new cAudioClipGroup();
public static cAudioClipGroup sCard_LoseGame            =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_Food	     =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_Drink	     =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_Potion	    =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_Trap	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_Scroll	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_DragonWing	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_CrystalBean	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_CreatureItem	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_CreatureBait	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Use_Generic	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Clothes	       =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Ring	       =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Necklace	       =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Weapon_Sword	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Weapon_Dagger	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Weapon_NonBlade	    =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Weapon_Bow	        =new cAudioClipGroup();
/// <summary>
/// The group created here is replaced in init by the sGUI_PageTurn object.
/// </summary>
public static cAudioClipGroup sItem_Equip_Book	    =new cAudioClipGroup();
public static cAudioClipGroup sItem_Equip_Misc	    =new cAudioClipGroup();
public static cAudioClipGroup sItem_Drop	           =new cAudioClipGroup();
public static cAudioClipGroup sItem_Identify_Start	        =new cAudioClipGroup();
public static cAudioClipGroup sItem_Identify_Complete	      =new cAudioClipGroup();
public static cAudioClipGroup sItem_Enchant_Start	      =new cAudioClipGroup();
public static cAudioClipGroup sItem_Enchant_Complete	     =new cAudioClipGroup();
public static cAudioClipGroup sItem_Bind	               =new cAudioClipGroup();
public static cAudioClipGroup sItem_CannotUse            =new cAudioClipGroup();
public static cAudioClipGroup sItem_PickedUp	       =new cAudioClipGroup();
public static cAudioClipGroup sItem_Unequipped	       =new cAudioClipGroup();
public static cAudioClipGroup sItem_Unequipped_Small	      =new cAudioClipGroup();
public static cAudioClipGroup sPortal_Use	             =new cAudioClipGroup();
public static cAudioClipGroup sPortal_Create	       =new cAudioClipGroup();
public static cAudioClipGroup sAmbience_DungeonSounds            =new cAudioClipGroup();
public static cAudioClipGroup sAmbience_FireLoop            =new cAudioClipGroup();
public static cAudioClipGroup sAmbience_RainLoop            =new cAudioClipGroup();
public static cAudioClipGroup sAmbience_RainThunder            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_Special_AutoSort            =new cAudioClipGroup();
public static cAudioClipGroup sGUI_Special_TakeAll            =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_FireBall	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_FireCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_FireCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_IceBall	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_IceCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_IceCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_EarthBall	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_EarthCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_EarthCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_DarkBall	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_DarkCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_DarkCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_LightBall	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_LightCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_LightCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_BloodBall	    =new cAudioClipGroup();
/// <summary>
/// This field is non-null until init runs, then null.
/// </summary>
public static cAudioClipGroup sProj_Spell_BloodCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_BloodCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_PoisonBall	    =new cAudioClipGroup();
/// <summary>
/// This field is non-null until init runs, then null.
/// </summary>
public static cAudioClipGroup sProj_Spell_PoisonCircle_Create	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_PoisonCircle_Idle	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_PlagueBall	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_Summon	        =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_ReviveCast	        =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_Heal	        =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_Regen	        =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_PartyAttackBoost	        =new cAudioClipGroup();
public static cAudioClipGroup sProj_Spell_PartyDefenceBoost            =new cAudioClipGroup();
public static cAudioClipGroup sProj_Ability_StunWave_Cast	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Ability_WeapBurst	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_Ability_ArrowBurst	    =new cAudioClipGroup();
public static cAudioClipGroup sProj_MagicWand	        =new cAudioClipGroup();
public static cAudioClipGroup sProj_Bow	                 =new cAudioClipGroup();
public static cAudioClipGroup sProj_CrossBow	         =new cAudioClipGroup();
public static cAudioClipGroup sProj_Weap_S	            =new cAudioClipGroup();
public static cAudioClipGroup sProj_Weap_M	            =new cAudioClipGroup();
public static cAudioClipGroup sProj_Weap_L	            =new cAudioClipGroup();
public static cAudioClipGroup sAbility_MightyStrength	        =new cAudioClipGroup();
public static cAudioClipGroup sAbility_BurlyDefence	        =new cAudioClipGroup();
public static cAudioClipGroup mAbility_Stealth            =new cAudioClipGroup();
public static cAudioClipGroup mAbility_MaicPower	       =new cAudioClipGroup();
public static cAudioClipGroup mAbility_MagicDefence     =new cAudioClipGroup();
public static cAudioClipGroup mAbility_CallMount    =new cAudioClipGroup();
public static cAudioClipGroup mAbility_ManaRegen =new cAudioClipGroup();
public static cAudioClipGroup mVoice_Roll_H	            =new cAudioClipGroup();
public static cAudioClipGroup mVoice_Pain_H	            =new cAudioClipGroup();
public static cAudioClipGroup mVoice_Roll_M	            =new cAudioClipGroup();
public static cAudioClipGroup mVoice_Pain_M	            =new cAudioClipGroup();
public static cAudioClipGroup mVoice_Roll_L	            =new cAudioClipGroup();
public static cAudioClipGroup mVoice_Pain_L	            =new cAudioClipGroup();
/// <summary>
/// Both arrays have length 3 and start with null elements. Valid indices are 0 to 2, and init fills
/// them in L, M, H order. Index 3 throws IndexOutOfRangeException.
/// </summary>
public static cAudioClipGroup[]  mVoiceArray_Pain       =new cAudioClipGroup[3];
public static cAudioClipGroup[]  mVoiceArray_Roll       =new cAudioClipGroup[3];
public static cAudioClipGroup sMapObjectTrap_PoisonFlourish	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_HealingFlower	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_VineTrap	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_CrystalBurst	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_GraveTrap	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_HatchingEgg	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_SpiritVoid	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_CursedBody	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_CeilingAxe	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_WallSlammer	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_WallSlammer_Move	        =new cAudioClipGroup();
public static cAudioClipGroup sMapObjectTrap_Spikes	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSpider	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSlime	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileWaterGern	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileNaiad	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileNaiadSpecial	      =new cAudioClipGroup();
public static cAudioClipGroup sProjectileGrintel	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileGrintel2	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSkeletonBone	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSkeletonBone_Enchanted	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSpirit	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSpirit_Special	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileDemonSpawn	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileWraith	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileWraith_Special	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSpiritWalker        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileDeadknight	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileFelworm	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileHorscremmer	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileLich	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileVampire	        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileBane	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectilePincake	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileLync	    =new cAudioClipGroup();
public static cAudioClipGroup sProjectileEyeOfApion	      =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSerphini	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileThalope	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileToisen	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileHirn	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileHonoriut	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileBalhound	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileUnigriff	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileKlhonBard =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSattaricus	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectilePulpyt	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileFlorun	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileFlorun2	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileTreefox	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileMutant	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileWinewolf	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSandCrawler	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileDesertWorm	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSandCreeper	     =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSandHopper        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileCamel        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileCactus        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSnowman        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileIceShard        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSnowTrawler        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileFrostSpawn        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileIceDemon        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileWyvern        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileHypocron        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileDragon        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileValchist        =new cAudioClipGroup();
public static cAudioClipGroup sProjectileSireOfDeath        =new cAudioClipGroup();
/// <summary>
/// These six groups are configured in init with levels scaled by hit_vol.
/// </summary>
public static cAudioClipGroup hit_S      =new cAudioClipGroup();
public static cAudioClipGroup hit_M      =new cAudioClipGroup();
public static cAudioClipGroup hit_L      =new cAudioClipGroup();
public static cAudioClipGroup hit_Player      =new cAudioClipGroup();
public static cAudioClipGroup hit_Skele      =new cAudioClipGroup();
public static cAudioClipGroup hit_Ghost      =new cAudioClipGroup();
public static cAudioClipGroup sMO_Switch	                 =new cAudioClipGroup();
public static cAudioClipGroup sMO_FastTravel	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Orb_Ability	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Orb_Attribute	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorWood_Open	    =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorWood_Close	    =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorMetal_Open	    =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorMetal_Close	    =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorStone	    =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorCell_Open	    =new cAudioClipGroup();
public static cAudioClipGroup sMO_DoorCell_Close	   =new cAudioClipGroup();
public static cAudioClipGroup sMO_Chest	           =new cAudioClipGroup();
public static cAudioClipGroup sMO_Chest_Close	           =new cAudioClipGroup();
public static cAudioClipGroup sMO_Ladder_Metal             =new cAudioClipGroup();
public static cAudioClipGroup sMO_Ladder_Wood              =new cAudioClipGroup();
public static cAudioClipGroup sMO_Ladder_stone             =new cAudioClipGroup();
public static cAudioClipGroup sMO_BreakGeneric	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Hit	                 =new cAudioClipGroup();
public static cAudioClipGroup sMO_Gate_Open	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Gate_Close	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Door_Unlock	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Door_Locked	     =new cAudioClipGroup();
public static cAudioClipGroup sMO_Minecart	         =new cAudioClipGroup();
public static cAudioClipGroup sMO_MinecartObstacleBreak	     =new cAudioClipGroup();
//ENTITIES ("mod_")
public static cAudioClipGroup sEntity_MonsterDie	         =new cAudioClipGroup();
public static cAudioClipGroup sEntity_Leap	             =new cAudioClipGroup();
public static cAudioClipGroup sEntity_LevelUp	       =new cAudioClipGroup();
public static cAudioClipGroup sEntity_LevelUp_CreatureParty	       =new cAudioClipGroup();
public static cAudioClipGroup sEntity_Sleep	           =new cAudioClipGroup();
public static cAudioClipGroup sEntity_SetSpawn	           =new cAudioClipGroup();
public static cAudioClipGroup sEntity_BossBeat	           =new cAudioClipGroup();
public static cAudioClipGroup sEntity_RewardGet	           =new cAudioClipGroup();
public static cAudioClipGroup sSlowMo_Start	           =new cAudioClipGroup();
public static cAudioClipGroup sSlowMo_End	           =new cAudioClipGroup();
//POI - Hotbar Prompts 
public static cAudioClipGroup sPOI_Discovered	           =new cAudioClipGroup();
//SKILLS 
public static cAudioClipGroup sAbility_Unlock	     =new cAudioClipGroup();
//--RESOUCES
public static cAudioClipGroup sMining	      =new cAudioClipGroup();
//FISHING
public static cAudioClipGroup sFishing_CastAim	        =new cAudioClipGroup();
public static cAudioClipGroup sFishing_CastAimSqueak	   =new cAudioClipGroup();
public static cAudioClipGroup sFishing_Cast	        =new cAudioClipGroup();
public static cAudioClipGroup sFishing_Reeling	        =new cAudioClipGroup();
public static cAudioClipGroup sFishing_LureHitWater	   =new cAudioClipGroup();
public static cAudioClipGroup sFishing_LureSunk	   =new cAudioClipGroup();
public static cAudioClipGroup sFishing_UnderwaterAmbience	   =new cAudioClipGroup();
public static cAudioClipGroup sFishing_StartMinigame	   =new cAudioClipGroup();
public static cAudioClipGroup sFishing_FishSwim	        =new cAudioClipGroup();
public static cAudioClipGroup sFishing_FishSnag	        =new cAudioClipGroup();
public static cAudioClipGroup sFishing_LineBreak	       =new cAudioClipGroup();
public static cAudioClipGroup sFishing_FishExitWater	   =new cAudioClipGroup();
public static cAudioClipGroup sFishing_FishCaught      =new cAudioClipGroup();
//Procgen legacy
public static cAudioClipGroup rCraft_Cooking_Start	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Cooking_Tool	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Smelting_Start	   =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Smelting_Tool	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_JewelSmith_Start	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_JewelSmith_Tool	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_WeaponSmith_Start	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_WeaponSmith_Tool	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_ArmourSmith_Start	     =new cAudioClipGroup();
/// <summary>
/// The group created here is replaced in init by WeaponSmith_Tool's object.
/// </summary>
public static cAudioClipGroup rCraft_ArmourSmith_Tool	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_MagicWeaving_Start	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_MagicWeaving_Tool	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Alchemy_Start	      =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Alchemy_Tool	      =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Cooking_Amb	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Smelting_Amb	     =new cAudioClipGroup();
/// <summary>
/// JewelSmith, WeaponSmith and ArmourSmith ambience lose these initializer objects in init and
/// share Smelting_Amb's group instead.
/// </summary>
public static cAudioClipGroup rCraft_JewelSmith_Amb	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_WeaponSmith_Amb	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_ArmourSmith_Amb	     =new cAudioClipGroup();
public static cAudioClipGroup rCraft_MagicWeaving	    =new cAudioClipGroup();
public static cAudioClipGroup rCraft_Alchemy_Amb	     =new cAudioClipGroup();
public static cAudioClipGroup sCraft_Failed	             =new cAudioClipGroup();
public static cAudioClipGroup sCraft_Success	         =new cAudioClipGroup();
public static cAudioClipGroup sCompanionToggle	     =new cAudioClipGroup();
public static cAudioClipGroup sCompanionToggle_Fail  =new cAudioClipGroup();
/// <summary>
/// These groups are configured in init at flat levels, with no shared multiplier applied.
/// </summary>
public static cAudioClipGroup fs_Slime	             =new cAudioClipGroup();
public static cAudioClipGroup fs_Ghost	             =new cAudioClipGroup();
public static cAudioClipGroup fs_Snake	             =new cAudioClipGroup();
public static cAudioClipGroup fs_Bane	             =new cAudioClipGroup();
public static cAudioClipGroup fs_FlyS	             =new cAudioClipGroup();
public static cAudioClipGroup fs_FlyL	             =new cAudioClipGroup();
#endregion

}
