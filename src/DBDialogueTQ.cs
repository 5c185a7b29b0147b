/*
 * Builds this game's dialogue table. Each speaker or service gets one static cDia object.
 * loadDatabase registers every one of them through cr, pairing it with a character from
 * DBCharacterTQ and, where given, a quest from DBQuestTQ and a shop from DBShopTQ, and chains
 * crCard to attach entries from DBCardTQ. The constructor only puts this object in mInstance.
 * loadDatabase calls setArraySize before any cr call and logs mTotal after the last one. Because
 * the cDia objects are static, they exist once and are shared, however many DBDialogueTQ objects
 * are built.
 */
using UnityEngine;

/// <summary>
/// Supplies the concrete entries for the inherited dialogue table. cr, setArraySize, mInstance and
/// mTotal are used here but not declared in this class, so they come from DBDialogue or its bases.
/// </summary>
public class DBDialogueTQ : DBDialogue
{
    /// <summary>
    /// Static initializers create each cDia below once, before any static field of this class is
    /// first read, so loadDatabase finds every one already built. A second DBDialogueTQ reuses
    /// these same objects instead of making new ones.
    /// </summary>
    public static cDia rCompanion = new cDia__Companion();
    public static cDia rBankGeneric = new cDia__BankGeneric();
    /// <summary>
    /// The field name and the created type differ here: rCardGame holds a cDia__CardGeneric.
    /// loadDatabase refers only to the field name.
    /// </summary>
    public static cDia rCardGame = new cDia__CardGeneric();
    public static cDia rFastTravel = new cDia__FastTravel();
    public static cDia rDeathlyWhispers = new cDia__DeathlyWhispers();
    /// <summary>
    /// rMQ_Ghenril is declared with the main-quest group but is registered at the head of the
    /// Ashwick block in loadDatabase. That block is the only place that uses the crCard form taking
    /// a leading integer.
    /// </summary>
    public static cDia rMQ_Ghenril = new cDia__MQ_Ghenril();
    public static cDia rMQ_Erthil = new cDia__MQ_Erthil();
    public static cDia rMQ_ErthilCommander = new cDia__MQ_ErthilsCommander();
    public static cDia rMQ_SireOfDeath = new cDia__MQ_SireOfDeath();
    public static cDia rMQ_ErthilSpirit = new cDia__MQ_rErthil_Spirit();

    /// <summary>
    /// The town groups follow, each named by its field prefix. Each field here is matched by one cr
    /// call in loadDatabase. A new speaker needs both a field here and a cr line there; otherwise
    /// the object is created but never registered.
    /// </summary>
    public static cDia rAshwick_Jospeth = new cDia_Ashwick_Jospeth();
    public static cDia rAshwick_MediumJohn = new cDia_Ashwick_MediumJohn();
    public static cDia rAshwick_Henroth = new cDia_Ashwick_Henroth();
    public static cDia rAshwick_AMourey = new cDia_Ashwick_AMourey();
    public static cDia rAshwick_Foddy = new cDia_Ashwick_Foddy();
    public static cDia rAshwick_WizardessJimeah = new cDia_Ashwick_WizardessJimeah();
    public static cDia rAshwick_Flein = new cDia_Ashwick_Flein();
    public static cDia rAshwick_Tobbiun = new cDia_Ashwick_Tobbiun();
    public static cDia rAshwick_Blonir = new cDia_Ashwick_Blonir();
    public static cDia rAshwick_Charloenne = new cDia_Ashwick_Charloenne();
    public static cDia rAshwick_Kathein = new cDia_Ashwick_Kathein();
    public static cDia rAshwick_Wolten = new cDia_Ashwick_Wolten();

    public static cDia rMQ_Estelene = new cDia__MQ_Estelene();
    public static cDia rFirlun_Rilleno = new cDia_Firlun_Rilleno();
    public static cDia rFirlun_Hoppson = new cDia_Firlun_Hoppson();
    public static cDia rFirlun_Milland = new cDia_Firlun_Milland();
    public static cDia rFirlun_FishyTim = new cDia_Firlun_FishyTim();
    public static cDia rFirlun_Coswin = new cDia_Firlun_Coswin();
    public static cDia rFirlun_Fithswin = new cDia_Firlun_Fithswin();
    public static cDia rFirlun_Dornir = new cDia_Firlun_Dornir();

    public static cDia rElmson_GemmyLeGem = new cDia_Elmson_GemmyLeGem();
    public static cDia rElmson_Winholo = new cDia_Elmson_Winholo();
    public static cDia rElmson_Pleon = new cDia_Elmson_Pleon();
    public static cDia rElmson_Mitten = new cDia_Elmson_Mitten();
    public static cDia rElmson_Vlendo = new cDia_Elmson_Vlendo();
    /// <summary>
    /// rElmson_Rasirth holds a main-quest class, cDia__MQ_Rasirth, and loadDatabase ties it to
    /// DBQuestTQ.rMainQuest. rRhunden_Senrilh, rLorwyck_KingLorwyck and rCoulstell_Sholwisk follow
    /// the same pattern inside their town groups.
    /// </summary>
    public static cDia rElmson_Rasirth = new cDia__MQ_Rasirth();
    public static cDia rElmson_Esrell = new cDia_Elmson_Esrell();
    public static cDia rElmson_Tonahd = new cDia_Elmson_Tonahd();
    public static cDia rElmson_Deeslthin = new cDia_Elmson_Deeslthin();
    public static cDia rElmson_Grollt = new cDia_Elmson_Grollt();
    public static cDia rElmson_Capuire = new cDia_Elmson_Capuire();
    public static cDia rElmson_Sanniyyh = new cDia_Elmson_Sanniyyh();

    public static cDia rRhunden_SeasonySam = new cDia_Rhunden_SeasonySam();
    public static cDia rRhunden_Troutman = new cDia_Rhunden_Troutman();
    public static cDia rRhunden_Thenoth = new cDia_Rhunden_Thenoth();
    public static cDia rRhunden_Firsteph = new cDia_Rhunden_Firsteph();
    public static cDia rRhunden_Dlemnir = new cDia_Rhunden_Dlemnir();
    public static cDia rRhunden_Chemson = new cDia_Rhunden_Chemson();
    public static cDia rRhunden_Jheniver = new cDia_Rhunden_Jheniver();
    public static cDia rRhunden_Poudlah = new cDia_Rhunden_Poudlah();
    public static cDia rRhunden_Girello = new cDia_Rhunden_Girello();
    public static cDia rRhunden_SizeableJohn = new cDia_Rhunden_SizeableJohn();
    public static cDia rRhunden_Senrilh = new cDia__MQ_Senrilh();
    public static cDia rRhunden_Blinmo = new cDia_Rhunden_Blinmo();
    public static cDia rRhunden_Cadty = new cDia_Rhunden_Cadty();
    public static cDia rRhunden_Quiss = new cDia_Rhunden_Quiss();
    public static cDia rRhunden_Loppeni = new cDia_Rhunden_Loppeni();
    public static cDia rRhunden_Freeis = new cDia_Rhunden_Freeis();
    public static cDia rRhunden_Mlonten = new cDia_Rhunden_Mlonten();
    public static cDia rRhunden_Oril = new cDia_Rhunden_Oril();
    public static cDia rRhunden_Gubble = new cDia_Rhunden_Gubble();
    public static cDia rRhunden_Saussy = new cDia_Rhunden_Saussy();

    public static cDia rHoldune_Pepyun = new cDia_Holdune_Pepyun();
    public static cDia rHoldune_Dlenfin = new cDia_Holdune_Dlenfin();
    public static cDia rHoldune_Slahsh = new cDia_Holdune_Slahsh();
    public static cDia rHoldune_Domyu = new cDia_Holdune_Domyu();
    public static cDia rHoldune_Yarrrn = new cDia_Holdune_Yarrrn();
    public static cDia rHoldune_Blossun = new cDia_Holdune_Blossun();
    public static cDia rHoldune_Cradley = new cDia_Holdune_Cradley();
    public static cDia rHoldune_HotJohn = new cDia_Holdune_HotJohn();
    public static cDia rHoldune_Gorimene = new cDia_Holdune_Gorimene();
    public static cDia rHoldune_Satdy = new cDia_Holdune_Satdy();
    public static cDia rHoldune_Prylo = new cDia_Holdune_Prylo();
    public static cDia rHoldune_Crossi = new cDia_Holdune_Crossi();
    public static cDia rHoldune_Wunfeid = new cDia_Holdune_Wunfeid();
    public static cDia rHoldune_Lonnsad = new cDia_Holdune_Lonnsad();
    public static cDia rHoldune_Mundurl = new cDia_Holdune_Mundurl();

    /// <summary>
    /// Lorwyck is the largest group, with 33 fields. loadDatabase registers all of them in one
    /// unbroken run of cr calls.
    /// </summary>
    public static cDia rLorwyck_FeastMaker = new cDia_Lorwyck_FeastMaker();
    public static cDia rLorwyck_SheechanFisher = new cDia_Lorwyck_SheechanFisher();
    public static cDia rLorwyck_Flelsin = new cDia_Lorwyck_Flelsin();
    public static cDia rLorwyck_Werline = new cDia_Lorwyck_Werline();
    public static cDia rLorwyck_Onnagr = new cDia_Lorwyck_Onnagr();
    public static cDia rLorwyck_Juntilf = new cDia_Lorwyck_Juntilf();
    public static cDia rLorwyck_Drengal = new cDia_Lorwyck_Drengal();
    public static cDia rLorwyck_Quen = new cDia_Lorwyck_Quen();
    public static cDia rLorwyck_Lendry = new cDia_Lorwyck_Lendry();
    public static cDia rLorwyck_Ilsul = new cDia_Lorwyck_Ilsul();
    public static cDia rLorwyck_RoyalJohn = new cDia_Lorwyck_RoyalJohn();
    public static cDia rLorwyck_KingLorwyck = new cDia__MQ_KingLorwyck();
    public static cDia rLorwyck_AhdVisse = new cDia_Lorwyck_AhdVisse();
    public static cDia rLorwyck_Yunrul = new cDia_Lorwyck_Yunrul();
    public static cDia rLorwyck_Yenderh = new cDia_Lorwyck_Yenderh();
    public static cDia rLorwyck_Relhin = new cDia_Lorwyck_Relhin();
    public static cDia rLorwyck_Ingirn = new cDia_Lorwyck_Ingirn();
    public static cDia rLorwyck_Betrie = new cDia_Lorwyck_Betrie();
    public static cDia rLorwyck_Leatle = new cDia_Lorwyck_Leatle();
    public static cDia rLorwyck_Plonbun = new cDia_Lorwyck_Plonbun();
    public static cDia rLorwyck_Steeph = new cDia_Lorwyck_Steeph();
    public static cDia rLorwyck_Khennle = new cDia_Lorwyck_Khennle();
    public static cDia rLorwyck_Wruen = new cDia_Lorwyck_Wruen();
    public static cDia rLorwyck_Rehtu = new cDia_Lorwyck_Rehtu();
    public static cDia rLorwyck_Illnoit = new cDia_Lorwyck_Illnoit();
    public static cDia rLorwyck_Dheson = new cDia_Lorwyck_Dheson();
    public static cDia rLorwyck_Uunndal = new cDia_Lorwyck_Uunndal();
    public static cDia rLorwyck_Erelisn = new cDia_Lorwyck_Erelisn();
    public static cDia rLorwyck_Ylondor = new cDia_Lorwyck_Ylondor();
    public static cDia rLorwyck_Huoling = new cDia_Lorwyck_Huoling();
    public static cDia rLorwyck_Grelson = new cDia_Lorwyck_Grelson();
    public static cDia rLorwyck_Briijor = new cDia_Lorwyck_Briijor();
    public static cDia rLorwyck_Crundle = new cDia_Lorwyck_Crundle();

    /// <summary>
    /// The fields use the prefix rLorwyckLib_ while their classes use cDia_LorwyckLibrary_, so a
    /// search for one spelling finds only half of the references.
    /// </summary>
    public static cDia rLorwyckLib_Buhuk = new cDia_LorwyckLibrary_Buhuk();
    public static cDia rLorwyckLib_Paarchmehnt = new cDia_LorwyckLibrary_Paarchmehnt();
    public static cDia rLorwyckLib_Kwihl = new cDia_LorwyckLibrary_Kwihl();
    public static cDia rLorwyckLib_Gloorndi = new cDia_LorwyckLibrary_Gloorndi();
    public static cDia rLorwyckLib_Firenth = new cDia_LorwyckLibrary_Firenth();

    public static cDia rCoulstell_Ressem = new cDia_Coulstell_Ressem();
    public static cDia rCoulstell_Wetfish = new cDia_Coulstell_Wetfish();
    public static cDia rCoulstell_Dhortu = new cDia_Coulstell_Dhortu();
    public static cDia rCoulstell_Tranglin = new cDia_Coulstell_Tranglin();
    public static cDia rCoulstell_Nmolm = new cDia_Coulstell_Nmolm();
    public static cDia rCoulstell_Feelidne = new cDia_Coulstell_Feelidne();
    public static cDia rCoulstell_SmallJohn = new cDia_Coulstell_SmallJohn();
    public static cDia rCoulstell_Sholwisk = new cDia__MQ_Sholwisk();
    public static cDia rCoulstell_Vennbel = new cDia_Coulstell_Vennbel();
    public static cDia rCoulstell_Flundy = new cDia_Coulstell_Flundy();
    public static cDia rCoulstell_Berrshin = new cDia_Coulstell_Berrshin();
    public static cDia rCoulstell_Quunb = new cDia_Coulstell_Quunb();

    /// <summary>
    /// In loadDatabase these card players get a character and cards. Only Flonyrin also gets a
    /// quest, and none of them gets a shop.
    /// </summary>
    public static cDia rCardNPC_Grylin = new cDia_CardNPC_Grylin();
    public static cDia rCardNPC_Yonndil = new cDia_CardNPC_Yonndil();
    public static cDia rCardNPC_Lackshier = new cDia_CardNPC_Lackshier();
    public static cDia rCardNPC_Flonyrin = new cDia_CardNPC_Flonyrin();
    public static cDia rCardNPC_Gerrrny = new cDia_CardNPC_Gerrrny();
    public static cDia rCardNPC_Trelnin = new cDia_CardNPC_Trelnin();
    public static cDia rCardNPC_Loviebun = new cDia_CardNPC_Loviebun();
    public static cDia rCardNPC_BigJohn = new cDia_CardNPC_BigJohn();
    public static cDia rCardNPC_GrandPappyJohn = new cDia_CardNPC_GrandPappyJohn();

    /// <summary>
    /// Registered with DBQuestTQ.rElmson_Esrell, so this dialogue and rElmson_Esrell point at the
    /// same quest entry.
    /// </summary>
    public static cDia rLostBrother = new cDia_Misc_LostBrother();

    /// <summary>
    /// Both shadow dialogues are registered with the one quest entry DBQuestTQ.rShadowGuild.
    /// </summary>
    public static cDia rShadowHeron = new cDia__ShadowHeron();
    public static cDia rShadowGhost = new cDia__ShadowGhost();

    public static cDia rCalsParadise_Cal = new cDia__CalsParadise_Cal();
    public static cDia rHouseOfRy_Ghost1 = new cDia__HouseOfRy_Ghost1();
    public static cDia rHouseOfRy_Ghost2 = new cDia__HouseOfRy_Ghost2();

    /// <summary>
    /// In loadDatabase these are bound to character fields whose names differ from the dialogue
    /// names: rTeaMasterRena, rCamelStableMaster and rMirrorKeeper.
    /// </summary>
    public static cDia rRena = new cDia__Rena();
    public static cDia rStableMaster = new cDia__StableMaster();
    public static cDia rSkinMorpher = new cDia__SkinMorpher();

    /// <summary>
    /// Max is later tied to the rLorwyck_Steeph quest and Harry to rCoulstell_Flundy. The other
    /// pets get a character only.
    /// </summary>
    public static cDia rPet_Cat_Max = new cDia_Pet_Cat_Max();
    public static cDia rPet_Cat_Paddy = new cDia_Pet_Cat_Paddy();
    public static cDia rPet_Cat_Flewfie = new cDia_Pet_Cat_Flewfie();
    public static cDia rPet_Cat_Dango = new cDia_Pet_Cat_Dango();
    public static cDia rPet_Wolf_Harry = new cDia_Pet_Wolf_Harry();

    /// <summary>
    /// rRogue_Cooking holds a cDia_Rogue_Cook, so the field name and the class name differ. Every
    /// rogue entry is registered with a character only: no quest, shop or cards.
    /// </summary>
    public static cDia rRogue_Alchemy = new cDia_Rogue_Alchemy();
    public static cDia rRogue_Cooking = new cDia_Rogue_Cook();
    public static cDia rRogue_Weapon = new cDia_Rogue_Weapon();
    public static cDia rRogue_Armour = new cDia_Rogue_Armour();
    public static cDia rRogue_Jewel = new cDia_Rogue_Jewel();
    public static cDia rRogue_MagicWeave = new cDia_Rogue_MagicWeave();
    public static cDia rRogue_BlackSmith = new cDia_Rogue_BlackSmith();
    public static cDia rRogue_CreatureShop = new cDia_Rogue_CreatureShop();
    public static cDia rRogue_OldMan = new cDia_Rogue_OldMan();

    /// <summary>
    /// Creating the object does not fill the table; that happens only in loadDatabase.
    /// </summary>
    public DBDialogueTQ()
    {
        // Assigns this object to mInstance. If the class is constructed more than once, the field
        // holds the most recently built instance.
        mInstance = this;
    }

    /// <summary>
    /// Fills the table in one pass. It sizes storage first, then makes 159 cr calls in block order:
    /// general services, main quest, each town, library, card players, miscellaneous, pets, rogues.
    /// It logs last. cr takes its arguments by position: dialogue, character, quest, shop. null is
    /// passed to skip a slot when a later slot is filled, as for a shop without a quest.
    /// </summary>
    public override void loadDatabase()
    {
        // Runs before any cr call so that storage is sized when entries arrive. The 159 cr calls
        // below fit under this 200; check this value when adding speakers.
        setArraySize(200);

        // null fills the character slot so the companion quest can sit in the third position. This
        // is the only general-service entry with a quest.
        cr(rCompanion, null, DBQuestTQ.rCompanionQuest);
        // Bank, card game, fast travel and whispers pass the dialogue alone. The character, quest
        // and shop slots are left to cr's defaults or overloads.
        cr(rBankGeneric);
        cr(rCardGame);
        cr(rFastTravel);
        cr(rDeathlyWhispers);

        // These main-quest speakers share DBQuestTQ.rMainQuest. One quest entry can back many
        // dialogues; Ashwick_Flein, Firlun_Estelene and several town speakers below use it too.
        cr(rMQ_Erthil, DBCharacterTQ.rErthil, DBQuestTQ.rMainQuest);
        cr(rMQ_ErthilCommander, DBCharacterTQ.rErthilsCommander, DBQuestTQ.rMainQuest);
        cr(rMQ_SireOfDeath, DBCharacterTQ.rSireOfDeath, DBQuestTQ.rMainQuest);
        cr(rMQ_ErthilSpirit, DBCharacterTQ.rErthil_Spirit_GhostAtEndgame, DBQuestTQ.rMainQuest);

        // crCard here takes an integer before the card, a form used only in this block. The values
        // run from 0 to 10, and 5 appears three times, so repeats are accepted as written. Keep
        // the integer first when editing these lines.
        cr(rMQ_Ghenril, DBCharacterTQ.rAshwick_Ghenril, DBQuestTQ.rMainQuest).crCard(10, DBCardTQ.de_Crab);
        // A null quest keeps the shop in the fourth slot. Jospeth, Henroth and AMourey have shops
        // but no quest.
        cr(rAshwick_Jospeth, DBCharacterTQ.rAshwick_Jospeth, null, DBShopTQ.rShop_Ashwick_Jospeth_CreatureShop).crCard(9, DBCardTQ.de_SandCreeper);
        // This is the only Ashwick entry without the leading integer, and it passes five cards.
        // Two of them, the light and dark dragons, are also attached to rCardNPC_BigJohn further
        // down.
        cr(rAshwick_MediumJohn, DBCharacterTQ.rAshwick_MediumJohn, DBQuestTQ.rAshwick_MediumJohn_Food).crCard(DBCardTQ.de_Dragon_Light, DBCardTQ.de_Dragon_Dark, DBCardTQ.de_Dragon_Earth, DBCardTQ.de_Dragon_Ice, DBCardTQ.de_Dragon_Fire);
        cr(rAshwick_Henroth, DBCharacterTQ.rAshwick_Henroth, null, DBShopTQ.rShop_Ashwick_Henroth_WeaponShop).crCard(6, DBCardTQ.de_Snake_Green);
        cr(rAshwick_AMourey, DBCharacterTQ.rAshwick_AMourey, null, DBShopTQ.rShop_Ashwick_AMourey_ArmourShop).crCard(5, DBCardTQ.de_SandHopper);
        // Foddy and WizardessJimeah fill every slot: character, quest and shop.
        cr(rAshwick_Foddy, DBCharacterTQ.rAshwick_Foddy, DBQuestTQ.rAshwick_Foddy_Food, DBShopTQ.rShop_Ashwick_Foddy_Kitchen).crCard(7, DBCardTQ.de_Spider_Dark);
        cr(rAshwick_WizardessJimeah, DBCharacterTQ.rAshwick_WizardessJimeah, DBQuestTQ.rAshwick_WizardessJimeah_Alchemy, DBShopTQ.rShop_Ashwick_WizardessJimeah_Alchemy).crCard(5, DBCardTQ.de_Spider);
        // Flein is tied to the main quest even though it sits in the Ashwick group.
        cr(rAshwick_Flein, DBCharacterTQ.rAshwick_Flein, DBQuestTQ.rMainQuest).crCard(5, DBCardTQ.de_Bat_S);
        cr(rAshwick_Tobbiun, DBCharacterTQ.rAshwick_Tobbiun).crCard(4, DBCardTQ.de_Slime);
        cr(rAshwick_Blonir, DBCharacterTQ.rAshwick_Blonir, DBQuestTQ.rAshwick_Blonir_SnakeSkin).crCard(2, DBCardTQ.de_Rat);
        cr(rAshwick_Charloenne, DBCharacterTQ.rAshwick_Charloenne, DBQuestTQ.rAshwick_Charloenne).crCard(3, DBCardTQ.de_Rat_S);
        cr(rAshwick_Kathein, DBCharacterTQ.rAshwick_Kathein).crCard(1, DBCardTQ.de_Dog);
        cr(rAshwick_Wolten, DBCharacterTQ.rAshwick_Wolten).crCard(0, DBCardTQ.de_Pibble);

        // From here on crCard receives cards only. Estelene is the main-quest speaker of the
        // Firlun group.
        cr(rMQ_Estelene, DBCharacterTQ.rFirlun_Estelene, DBQuestTQ.rMainQuest).crCard(DBCardTQ.de_Snake_Yellow);
        cr(rFirlun_Rilleno, DBCharacterTQ.rFirlun_Rilleno, DBQuestTQ.rFirlun_MagicWeaving, DBShopTQ.rShop_Firlun_Rilleno_MagicWeaving).crCard(DBCardTQ.de_Treefox);
        cr(rFirlun_Hoppson, DBCharacterTQ.rFirlun_Hoppson, DBQuestTQ.rFirlun_Metalwork, DBShopTQ.rShop_Firlun_Hoppson_Blacksmith).crCard(DBCardTQ.de_Rat_Decayed);
        cr(rFirlun_Milland, DBCharacterTQ.rFirlun_Milland, DBQuestTQ.rFirlun_ArmourSmithing, DBShopTQ.rShop_Firlun_Milland_ArmourShop).crCard(DBCardTQ.de_Slime_Fat);
        // FishyTim passes two cards. The length of crCard's list varies from one to five across
        // the file.
        cr(rFirlun_FishyTim, DBCharacterTQ.rFirlun_FishyTim, DBQuestTQ.rFirlun_FishyTim_TeachFishing, DBShopTQ.rShop_Firlun_FishyTim_FishMerchant).crCard(DBCardTQ.de_Bat_L, DBCardTQ.de_DesertWorm);
        cr(rFirlun_Coswin, DBCharacterTQ.rFirlun_Coswin, DBQuestTQ.rFirlun_MagicSaw, DBShopTQ.rShop_Firlun_Coswin_Carpenter).crCard(DBCardTQ.de_Slime_Bloodied);
        cr(rFirlun_Fithswin, DBCharacterTQ.rFirlun_Fithswin, DBQuestTQ.rFirlun_Fithswin_OpenGate).crCard(DBCardTQ.de_Snake_Blood);
        cr(rFirlun_Dornir, DBCharacterTQ.rFirlun_Dornir, DBQuestTQ.rFirlun_Dornir_Goblin).crCard(DBCardTQ.de_Grub_Blight);

        // The Elmson quest and shop entries reuse the dialogue's own suffix, for example
        // DBShopTQ.rElmson_GemmyLeGem. Ashwick and Firlun instead use the rShop_ prefix.
        cr(rElmson_GemmyLeGem, DBCharacterTQ.rElmson_GemmyLeGem, DBQuestTQ.rElmson_GemmyLeGem, DBShopTQ.rElmson_GemmyLeGem).crCard(DBCardTQ.de_LivingCactus_Flowered);
        cr(rElmson_Winholo, DBCharacterTQ.rElmson_Winholo, DBQuestTQ.rElmson_Winholo, DBShopTQ.rElmson_Winholo).crCard(DBCardTQ.de_Bat_Ice);
        // de_Slime_Bloodied was already given to rFirlun_Coswin, so the same card entry is
        // attached to two dialogues.
        cr(rElmson_Pleon, DBCharacterTQ.rElmson_Pleon, DBQuestTQ.rElmson_Pleon, DBShopTQ.rElmson_Pleon).crCard(DBCardTQ.de_Slime_Bloodied);
        cr(rElmson_Mitten, DBCharacterTQ.rElmson_Mitten, DBQuestTQ.rElmson_Mitten, DBShopTQ.rElmson_Mitten).crCard(DBCardTQ.de_Bat_Fire);
        cr(rElmson_Vlendo, DBCharacterTQ.rElmson_Vlendo, DBQuestTQ.rElmson_Vlendo, DBShopTQ.rElmson_Vlendo).crCard(DBCardTQ.de_Bat_Undead);
        cr(rElmson_Rasirth, DBCharacterTQ.rElmson_Rasirth, DBQuestTQ.rMainQuest).crCard(DBCardTQ.de_Rat_Golden);
        cr(rElmson_Esrell, DBCharacterTQ.rElmson_Esrell, DBQuestTQ.rElmson_Esrell).crCard(DBCardTQ.de_Fungus);
        cr(rElmson_Tonahd, DBCharacterTQ.rElmson_Tonahd, DBQuestTQ.rElmson_Tonahd).crCard(DBCardTQ.de_Goblin_Fawn);
        cr(rElmson_Deeslthin, DBCharacterTQ.rElmson_Deeslthin, DBQuestTQ.rElmson_Deeslthin).crCard(DBCardTQ.de_Pincake);
        // Grollt and Capuire register a character and cards, with no quest or shop.
        cr(rElmson_Grollt, DBCharacterTQ.rElmson_Grollt).crCard(DBCardTQ.de_Fungus_Tempered);
        cr(rElmson_Capuire, DBCharacterTQ.rElmson_Capuire).crCard(DBCardTQ.de_BodyMorph_Cursed);
        cr(rElmson_Sanniyyh, DBCharacterTQ.rElmson_Sanniyyh, DBQuestTQ.rElmson_Sanniyyh).crCard(DBCardTQ.de_UndeadCrawler);

        // The Rhunden block has 20 entries. Speakers with a shop but no quest (Firsteph, Jheniver,
        // Poudlah, Girello) pass null in the quest slot.
        cr(rRhunden_SeasonySam, DBCharacterTQ.rRhunden_SeasonySam, DBQuestTQ.rRhunden_SeasonySam, DBShopTQ.rRhunden_SeasonySam).crCard(DBCardTQ.de_Aligator);
        cr(rRhunden_Troutman, DBCharacterTQ.rRhunden_Troutman, DBQuestTQ.rRhunden_Troutman, DBShopTQ.rRhunden_Troutman).crCard(DBCardTQ.de_Pincake_Golden);
        cr(rRhunden_Thenoth, DBCharacterTQ.rRhunden_Thenoth, DBQuestTQ.rRhunden_Thenoth, DBShopTQ.rRhunden_Thenoth).crCard(DBCardTQ.de_Skeleton_Knight);
        cr(rRhunden_Firsteph, DBCharacterTQ.rRhunden_Firsteph, null, DBShopTQ.rRhunden_Firsteph).crCard(DBCardTQ.de_SilverThalope);
        cr(rRhunden_Dlemnir, DBCharacterTQ.rRhunden_Dlemnir, DBQuestTQ.rRhunden_Dlemnir, DBShopTQ.rRhunden_Dlemnir).crCard(DBCardTQ.de_Skeleton_Priest);
        cr(rRhunden_Chemson, DBCharacterTQ.rRhunden_Chemson, DBQuestTQ.rRhunden_Chemson, DBShopTQ.rRhunden_Chemson).crCard(DBCardTQ.de_Skeleton);
        cr(rRhunden_Jheniver, DBCharacterTQ.rRhunden_Jheniver, null, DBShopTQ.rRhunden_Jheniver).crCard(DBCardTQ.de_KlhonBard, DBCardTQ.de_KlhonBard_Sinister);
        cr(rRhunden_Poudlah, DBCharacterTQ.rRhunden_Poudlah, null, DBShopTQ.rRhunden_Poudlah).crCard(DBCardTQ.de_Crab_Fire, DBCardTQ.de_Crab_Ice);
        cr(rRhunden_Girello, DBCharacterTQ.rRhunden_Girello, null, DBShopTQ.rRhunden_Girello).crCard(DBCardTQ.de_SandCrawler);
        // SizeableJohn attaches three cards and has a quest but no shop.
        cr(rRhunden_SizeableJohn, DBCharacterTQ.rRhunden_SizeableJohn, DBQuestTQ.rRhunden_SizeableJohn).crCard(DBCardTQ.de_Rainbird, DBCardTQ.de_Lich, DBCardTQ.de_Lich_Warlock);
        cr(rRhunden_Senrilh, DBCharacterTQ.rRhunden_Senrilh, DBQuestTQ.rMainQuest).crCard(DBCardTQ.de_Florun_Fire, DBCardTQ.de_Florun_Ice, DBCardTQ.de_Florun_Earth);
        cr(rRhunden_Blinmo, DBCharacterTQ.rRhunden_Blinmo, DBQuestTQ.rRhunden_Blinmo).crCard(DBCardTQ.de_Wolf);
        cr(rRhunden_Cadty, DBCharacterTQ.rRhunden_Cadty, DBQuestTQ.rRhunden_Cadty).crCard(DBCardTQ.de_Metler_Fire);
        cr(rRhunden_Quiss, DBCharacterTQ.rRhunden_Quiss, DBQuestTQ.rRhunden_Quiss).crCard(DBCardTQ.de_Thalope);
        cr(rRhunden_Loppeni, DBCharacterTQ.rRhunden_Loppeni, DBQuestTQ.rRhunden_Loppeni).crCard(DBCardTQ.de_Serpent_Poison);
        cr(rRhunden_Freeis, DBCharacterTQ.rRhunden_Freeis, DBQuestTQ.rRhunden_Freeis).crCard(DBCardTQ.de_Toisen, DBCardTQ.de_Melter_Earthed);
        // Mlonten, Oril and Gubble register with a character only before their cards.
        cr(rRhunden_Mlonten, DBCharacterTQ.rRhunden_Mlonten).crCard(DBCardTQ.de_Goblin_Leader);
        cr(rRhunden_Oril, DBCharacterTQ.rRhunden_Oril).crCard(DBCardTQ.de_Goblin_Elite);
        cr(rRhunden_Gubble, DBCharacterTQ.rRhunden_Gubble).crCard(DBCardTQ.de_Lamohttel);
        cr(rRhunden_Saussy, DBCharacterTQ.rRhunden_Saussy, DBQuestTQ.rRhunden_Saussy).crCard(DBCardTQ.de_Toisen_Horned);

        // In the Holdune block, registration order differs slightly from the field declarations:
        // Satdy comes before Gorimene here, the reverse of the list above. Do not expect the two
        // lists to line up by position.
        cr(rHoldune_Pepyun, DBCharacterTQ.rHoldune_Pepyun, null, DBShopTQ.rHoldune_Pepyun).crCard(DBCardTQ.de_Hirn, DBCardTQ.de_Hirn_NatureBlessed);
        cr(rHoldune_Dlenfin, DBCharacterTQ.rHoldune_Dlenfin, null, DBShopTQ.rHoldune_Dlenfin).crCard(DBCardTQ.de_Camel);
        cr(rHoldune_Slahsh, DBCharacterTQ.rHoldune_Slahsh, null, DBShopTQ.rHoldune_Slahsh).crCard(DBCardTQ.de_Grintel);
        cr(rHoldune_Domyu, DBCharacterTQ.rHoldune_Domyu, DBQuestTQ.rHoldune_Domyu, DBShopTQ.rHoldune_Domyu).crCard(DBCardTQ.de_Sattaricus);
        cr(rHoldune_Yarrrn, DBCharacterTQ.rHoldune_Yarrrn, DBQuestTQ.rHoldune_Yarrrn, DBShopTQ.rHoldune_Yarrrn).crCard(DBCardTQ.de_Curfian_Rogue);
        // Blossun and Cradley share one quest entry, rHoldune_Blossun_And_Cradley, but each keeps
        // its own shop.
        cr(rHoldune_Blossun, DBCharacterTQ.rHoldune_Blossun, DBQuestTQ.rHoldune_Blossun_And_Cradley, DBShopTQ.rHoldune_Blossun).crCard(DBCardTQ.de_Kobold_Peasant);
        cr(rHoldune_Cradley, DBCharacterTQ.rHoldune_Cradley, DBQuestTQ.rHoldune_Blossun_And_Cradley, DBShopTQ.rHoldune_Cradley).crCard(DBCardTQ.de_Soul_Forgotten);
        cr(rHoldune_HotJohn, DBCharacterTQ.rHoldune_HotJohn, null, DBShopTQ.rHoldune_HotJohn).crCard(DBCardTQ.de_Bane_Light, DBCardTQ.de_Demonspawn, DBCardTQ.de_Demonspawn_Emperor);
        cr(rHoldune_Satdy, DBCharacterTQ.rHoldune_Satdy, DBQuestTQ.rHoldune_Satdy).crCard(DBCardTQ.de_Moth_Forge, DBCardTQ.de_Moth_Ice);
        cr(rHoldune_Gorimene, DBCharacterTQ.rHoldune_Gorimene, DBQuestTQ.rHoldune_Gorimene).crCard(DBCardTQ.de_SandCrawler_Horned, DBCardTQ.de_Hollow_Camel);
        // Prylo names DBQuestTQ.rRhunden_SeasonySam, so that quest entry is reached from this
        // dialogue and from rRhunden_SeasonySam.
        cr(rHoldune_Prylo, DBCharacterTQ.rHoldune_Prylo, DBQuestTQ.rRhunden_SeasonySam).crCard(DBCardTQ.de_Kobold_Fighter);
        cr(rHoldune_Crossi, DBCharacterTQ.rHoldune_Crossi, DBQuestTQ.rHoldune_Crossi).crCard(DBCardTQ.de_Kobold_Crusader);
        cr(rHoldune_Wunfeid, DBCharacterTQ.rHoldune_Wunfeid, DBQuestTQ.rHoldune_Wunfeid).crCard(DBCardTQ.de_Curfian_SharpShooter, DBCardTQ.de_Curfian_RangeLord);
        cr(rHoldune_Lonnsad, DBCharacterTQ.rHoldune_Lonnsad).crCard(DBCardTQ.de_WineWolf, DBCardTQ.de_WineWolf_Golden);
        cr(rHoldune_Mundurl, DBCharacterTQ.rHoldune_Mundurl, DBQuestTQ.rHoldune_Mundurl, DBShopTQ.rHoldune_Mundurl).crCard(DBCardTQ.de_Naric);

        // The Lorwyck block of 33 entries starts here. The first entries mostly carry a quest, a
        // shop or both; later ones often bind only a character and cards.
        cr(rLorwyck_FeastMaker, DBCharacterTQ.rLorwyck_FeastMaker, DBQuestTQ.rLorwyck_FeastMaker, DBShopTQ.rLorwyck_FeastMaker).crCard(DBCardTQ.de_Orijaw_Dark, DBCardTQ.de_Orijaw);
        cr(rLorwyck_SheechanFisher, DBCharacterTQ.rLorwyck_SheechanFisher, DBQuestTQ.rLorwyck_SheechanFisher, DBShopTQ.rLorwyck_SheechanFisher).crCard(DBCardTQ.de_BennyFish, DBCardTQ.de_SheeChan);
        cr(rLorwyck_Flelsin, DBCharacterTQ.rLorwyck_Flelsin, DBQuestTQ.rLorwyck_Flelsin, DBShopTQ.rLorwyck_Flelsin).crCard(DBCardTQ.de_Moth_Death);
        cr(rLorwyck_Werline, DBCharacterTQ.rLorwyck_Werline, DBQuestTQ.rLorwyck_Werline, DBShopTQ.rLorwyck_Werline).crCard(DBCardTQ.de_Aligator_Silver);
        cr(rLorwyck_Onnagr, DBCharacterTQ.rLorwyck_Onnagr, null, DBShopTQ.rLorwyck_Onnagr).crCard(DBCardTQ.de_Naiad_Fire, DBCardTQ.de_Naiad_Ice);
        cr(rLorwyck_Juntilf, DBCharacterTQ.rLorwyck_Juntilf, DBQuestTQ.rLorwyck_Juntilf, DBShopTQ.rLorwyck_Juntilf).crCard(DBCardTQ.de_Naiad_Light, DBCardTQ.de_Naiad_Earth);
        cr(rLorwyck_Drengal, DBCharacterTQ.rLorwyck_Drengal, DBQuestTQ.rLorwyck_Drengal, DBShopTQ.rLorwyck_Drengal).crCard(DBCardTQ.de_Honoriut_Horned);
        cr(rLorwyck_Quen, DBCharacterTQ.rLorwyck_Quen, null, DBShopTQ.rLorwyck_Quen).crCard(DBCardTQ.de_Rhagdolos_Knight, DBCardTQ.de_Rhagdolos_Champion);
        cr(rLorwyck_Lendry, DBCharacterTQ.rLorwyck_Lendry, null, DBShopTQ.rLorwyck_Lendry).crCard(DBCardTQ.de_Rhagdolos_Grunt);
        cr(rLorwyck_Ilsul, DBCharacterTQ.rLorwyck_Ilsul, DBQuestTQ.rLorwyck_Ilsul, DBShopTQ.rLorwyck_Ilsul).crCard(DBCardTQ.de_Soul_Ancient);
        // RoyalJohn attaches two cards but no quest or shop.
        cr(rLorwyck_RoyalJohn, DBCharacterTQ.rLorwyck_RoyalJohn).crCard(DBCardTQ.de_Hypocron, DBCardTQ.de_Hypocron_Darkened);
        // KingLorwyck and AhdVisse are the only entries between the Ashwick block and the end of
        // the card players that take no crCard. cr's return value is simply left unused on these
        // two lines.
        cr(rLorwyck_KingLorwyck, DBCharacterTQ.rLorwyck_KingLorwyck, DBQuestTQ.rMainQuest);
        cr(rLorwyck_AhdVisse, DBCharacterTQ.rLorwyck_AhdVisse);
        cr(rLorwyck_Yunrul, DBCharacterTQ.rLorwyck_Yunrul, DBQuestTQ.rLorwyck_Yunrul).crCard(DBCardTQ.de_Lutrak);
        cr(rLorwyck_Yenderh, DBCharacterTQ.rLorwyck_Yenderh, DBQuestTQ.rLorwyck_Yenderh).crCard(DBCardTQ.de_Trollkyn_Peasant, DBCardTQ.de_Trollkyn_Hammerlord);
        cr(rLorwyck_Relhin, DBCharacterTQ.rLorwyck_Relhin).crCard(DBCardTQ.de_Pulpyt, DBCardTQ.de_Pulpyt_Bleeding);
        cr(rLorwyck_Ingirn, DBCharacterTQ.rLorwyck_Ingirn, DBQuestTQ.rLorwyck_Ingirn).crCard(DBCardTQ.de_Trollkyn_Champion, DBCardTQ.de_Serphini);
        cr(rLorwyck_Betrie, DBCharacterTQ.rLorwyck_Betrie).crCard(DBCardTQ.de_Hellhound);
        cr(rLorwyck_Leatle, DBCharacterTQ.rLorwyck_Leatle).crCard(DBCardTQ.de_Mutant, DBCardTQ.de_Mutant_Dark);
        cr(rLorwyck_Plonbun, DBCharacterTQ.rLorwyck_Plonbun, DBQuestTQ.rLorwyck_Plonbun).crCard(DBCardTQ.de_Skinrit, DBCardTQ.de_Skinrit_Magi);
        // Steeph's quest, rLorwyck_Steeph, is also named by rPet_Cat_Max below.
        cr(rLorwyck_Steeph, DBCharacterTQ.rLorwyck_Steeph, DBQuestTQ.rLorwyck_Steeph).crCard(DBCardTQ.de_MaxCat, DBCardTQ.de_Flewfie);
        cr(rLorwyck_Khennle, DBCharacterTQ.rLorwyck_Khennle, DBQuestTQ.rLorwyck_Khennle).crCard(DBCardTQ.de_Skinrit_Tormentor);
        cr(rLorwyck_Wruen, DBCharacterTQ.rLorwyck_Wruen).crCard(DBCardTQ.de_Vampire_Scavenger);
        cr(rLorwyck_Rehtu, DBCharacterTQ.rLorwyck_Rehtu).crCard(DBCardTQ.de_Vampire_Priest, DBCardTQ.de_Vampire_Queen);
        cr(rLorwyck_Illnoit, DBCharacterTQ.rLorwyck_Illnoit).crCard(DBCardTQ.de_Serphini_Fire, DBCardTQ.de_Serphini_Frost);
        cr(rLorwyck_Dheson, DBCharacterTQ.rLorwyck_Dheson).crCard(DBCardTQ.de_Undead_TowerKnight);
        cr(rLorwyck_Uunndal, DBCharacterTQ.rLorwyck_Uunndal, DBQuestTQ.rLorwyck_Uunndal).crCard(DBCardTQ.de_Undead_Summoner, DBCardTQ.de_Undead_HammerKnight);
        cr(rLorwyck_Erelisn, DBCharacterTQ.rLorwyck_Erelisn).crCard(DBCardTQ.de_Minotaur);
        cr(rLorwyck_Ylondor, DBCharacterTQ.rLorwyck_Ylondor).crCard(DBCardTQ.de_Minotaur_Healer, DBCardTQ.de_Minotaur_King);
        cr(rLorwyck_Huoling, DBCharacterTQ.rLorwyck_Huoling).crCard(DBCardTQ.de_Balhound, DBCardTQ.de_Balhound_Death);
        cr(rLorwyck_Grelson, DBCharacterTQ.rLorwyck_Grelson).crCard(DBCardTQ.de_Wolf_Nightmare);
        cr(rLorwyck_Briijor, DBCharacterTQ.rLorwyck_Briijor).crCard(DBCardTQ.de_Serpent_King);
        cr(rLorwyck_Crundle, DBCharacterTQ.rLorwyck_Crundle).crCard(DBCardTQ.de_Aligator_Red);

        // The card list continues on the next line. The call is a single statement passing five
        // spirit cards, the longest list together with MediumJohn's.
        cr(rLorwyckLib_Buhuk, DBCharacterTQ.rLorwyckLib_Buhuk, DBQuestTQ.rLibraryQuest).crCard(DBCardTQ.de_Spirit_Fire, DBCardTQ.de_Spirit_Ice, DBCardTQ.de_Spirit_Earth,
            DBCardTQ.de_Spirit_Dark, DBCardTQ.de_Spirit_Light);
        // Paarchmehnt's shop is DBShopTQ.rShop_LorwyckLibrary, which is named after the library
        // rather than after the speaker.
        cr(rLorwyckLib_Paarchmehnt, DBCharacterTQ.rLorwyckLib_Paarchmehnt, null, DBShopTQ.rShop_LorwyckLibrary).crCard(DBCardTQ.de_Falhorn);
        cr(rLorwyckLib_Kwihl, DBCharacterTQ.rLorwyckLib_Kwihl).crCard(DBCardTQ.de_Manticore, DBCardTQ.de_Unigriff);
        cr(rLorwyckLib_Gloorndi, DBCharacterTQ.rLorwyckLib_Gloorndi).crCard(DBCardTQ.de_Lync);
        cr(rLorwyckLib_Firenth, DBCharacterTQ.rLorwyckLib_Firenth).crCard(DBCardTQ.de_Lync_Feral);

        // The Coulstell block. Tranglin and Feelidne pass a shop with a null quest; the other shop
        // holders fill all four slots.
        cr(rCoulstell_Ressem, DBCharacterTQ.rCoulstell_Ressem, DBQuestTQ.rCoulstell_Ressem, DBShopTQ.rCoulstell_Ressem).crCard(DBCardTQ.de_DeadKnight_Ruined, DBCardTQ.de_DeadKnight_Conqueror);
        cr(rCoulstell_Wetfish, DBCharacterTQ.rCoulstell_Wetfish, DBQuestTQ.rCoulstell_Wetfish, DBShopTQ.rCoulstell_Wetfish).crCard(DBCardTQ.de_SnowTrawler);
        cr(rCoulstell_Dhortu, DBCharacterTQ.rCoulstell_Dhortu, DBQuestTQ.rCoulstell_Dhortu, DBShopTQ.rCoulstell_Dhortu).crCard(DBCardTQ.de_Yeti, DBCardTQ.de_Yeti_Dark);
        cr(rCoulstell_Tranglin, DBCharacterTQ.rCoulstell_Tranglin, null, DBShopTQ.rCoulstell_Tranglin).crCard(DBCardTQ.de_Bane_Fire, DBCardTQ.de_Bane_Frost, DBCardTQ.de_Bane_Earth, DBCardTQ.de_Bane_Dark);
        cr(rCoulstell_Nmolm, DBCharacterTQ.rCoulstell_Nmolm, DBQuestTQ.rCoulstell_Nmolm, DBShopTQ.rCoulstell_Nmolm).crCard(DBCardTQ.de_KusmutiDemon);
        cr(rCoulstell_Feelidne, DBCharacterTQ.rCoulstell_Feelidne, null, DBShopTQ.rCoulstell_Feelidne).crCard(DBCardTQ.de_HorScremmer, DBCardTQ.de_HorScremmer_Foul);
        cr(rCoulstell_SmallJohn, DBCharacterTQ.rCoulstell_SmallJohn).crCard(DBCardTQ.de_IceDemon, DBCardTQ.de_Wyvern, DBCardTQ.de_Wyvern_Silver);
        // Sholwisk is the main-quest speaker for this group and passes three cards.
        cr(rCoulstell_Sholwisk, DBCharacterTQ.rCoulstell_Sholwisk, DBQuestTQ.rMainQuest).crCard(DBCardTQ.de_IceShard, DBCardTQ.de_Felworm, DBCardTQ.de_Crypt_Felworm);
        cr(rCoulstell_Flundy, DBCharacterTQ.rCoulstell_Flundy, DBQuestTQ.rCoulstell_Flundy).crCard(DBCardTQ.de_Wraith, DBCardTQ.de_Wraith_King);
        cr(rCoulstell_Berrshin, DBCharacterTQ.rCoulstell_Berrshin, DBQuestTQ.rCoulstell_Berrshin).crCard(DBCardTQ.de_SpiritWalker, DBCardTQ.de_SpiritWalker_Blooded);
        cr(rCoulstell_Quunb, DBCharacterTQ.rCoulstell_Quunb, DBQuestTQ.rCoulstell_Quunb).crCard(DBCardTQ.de_FrostSpawn, DBCardTQ.de_EyeOfApion);
        // Vennbel is declared before Flundy among the fields but registered last in this block.
        cr(rCoulstell_Vennbel, DBCharacterTQ.rCoulstell_Vennbel, DBQuestTQ.rCoulstell_Vennbel).crCard(DBCardTQ.de_Snowman, DBCardTQ.de_Serphini_Dark);

        // Card players bind a character and cards. Flonyrin is the only one that also names a
        // quest.
        cr(rCardNPC_Grylin, DBCharacterTQ.rCardNPC_Grylin).crCard(DBCardTQ.de_Treefox_Coaled);
        cr(rCardNPC_Yonndil, DBCharacterTQ.rCardNPC_Yonndil).crCard(DBCardTQ.de_LivingCactus);
        cr(rCardNPC_Lackshier, DBCharacterTQ.rCardNPC_Lackshier).crCard(DBCardTQ.de_BodyMorph);
        cr(rCardNPC_Flonyrin, DBCharacterTQ.rCardNPC_Flonyrin, DBQuestTQ.rCardNPC_Flonyrin).crCard(DBCardTQ.de_Naric_Cub);
        cr(rCardNPC_Gerrrny, DBCharacterTQ.rCardNPC_Gerrrny).crCard(DBCardTQ.de_WaterGern);
        cr(rCardNPC_Trelnin, DBCharacterTQ.rCardNPC_Trelnin).crCard(DBCardTQ.de_Serphini_Light);
        cr(rCardNPC_Loviebun, DBCharacterTQ.rCardNPC_Loviebun).crCard(DBCardTQ.de_Loviebun);
        // BigJohn repeats de_Dragon_Dark and de_Dragon_Light from MediumJohn and adds
        // de_Dragon_Golden.
        cr(rCardNPC_BigJohn, DBCharacterTQ.rCardNPC_BigJohn).crCard(DBCardTQ.de_Dragon_Dark, DBCardTQ.de_Dragon_Light, DBCardTQ.de_Dragon_Golden);
        cr(rCardNPC_GrandPappyJohn, DBCharacterTQ.rCardNPC_GrandPappyJohn).crCard(DBCardTQ.de_Valchist, DBCardTQ.de_Valchist_King);

        // From here to the end, no entry calls crCard.
        cr(rLostBrother, DBCharacterTQ.rLostBrother, DBQuestTQ.rElmson_Esrell);
        // The heron and the ghost both name rShadowGuild, so that quest is reached from two
        // dialogues.
        cr(rShadowHeron, DBCharacterTQ.rShadowHeron, DBQuestTQ.rShadowGuild);
        cr(rShadowGhost, DBCharacterTQ.rShadowGhost, DBQuestTQ.rShadowGuild);
        // Cal and the two House of Ry ghosts bind only a character.
        cr(rCalsParadise_Cal, DBCharacterTQ.rCal);
        cr(rHouseOfRy_Ghost1, DBCharacterTQ.rHouseOfRy_Ghost1);
        cr(rHouseOfRy_Ghost2, DBCharacterTQ.rHouseOfRy_Ghost2);
        // Here the character fields are named for roles (rTeaMasterRena, rCamelStableMaster,
        // rMirrorKeeper) rather than after the dialogue fields, so search by field name when
        // tracing a link.
        cr(rRena, DBCharacterTQ.rTeaMasterRena, DBQuestTQ.rRenaQuest);
        cr(rStableMaster, DBCharacterTQ.rCamelStableMaster, DBQuestTQ.r_CamelMount);
        cr(rSkinMorpher, DBCharacterTQ.rMirrorKeeper);

        // Max reuses the Steeph quest and Harry reuses the Flundy quest. The three other pets pass
        // a character only.
        cr(rPet_Cat_Max, DBCharacterTQ.rPet_Cat_Max, DBQuestTQ.rLorwyck_Steeph);
        cr(rPet_Cat_Paddy, DBCharacterTQ.rPet_Cat_Paddy);
        cr(rPet_Cat_Flewfie, DBCharacterTQ.rPet_Cat_Flewfie);
        cr(rPet_Cat_Dango, DBCharacterTQ.rPet_Cat_Dango);
        cr(rPet_Wolf_Harry, DBCharacterTQ.rPet_Wolf_Harry, DBQuestTQ.rCoulstell_Flundy);

        // Each rogue dialogue binds its matching DBCharacterTQ field and nothing else.
        cr(rRogue_Alchemy, DBCharacterTQ.rRogue_Alchemy);
        cr(rRogue_Cooking, DBCharacterTQ.rRogue_Cooking);
        cr(rRogue_Weapon, DBCharacterTQ.rRogue_Weapon);
        cr(rRogue_Armour, DBCharacterTQ.rRogue_Armour);
        cr(rRogue_Jewel, DBCharacterTQ.rRogue_Jewel);
        cr(rRogue_MagicWeave, DBCharacterTQ.rRogue_MagicWeave);
        cr(rRogue_BlackSmith, DBCharacterTQ.rRogue_BlackSmith);
        cr(rRogue_CreatureShop, DBCharacterTQ.rRogue_CreatureShop);
        cr(rRogue_OldMan, DBCharacterTQ.rRogue_OldMan);

        // mTotal is read after the last cr call, so the message reports whatever count it holds at
        // that point. String concatenation turns the number into text for cUtil.log.
        cUtil.log("Database dialogue Database TQ loaded! Total=" + mTotal);
    }
}
