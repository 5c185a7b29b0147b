/// <summary>
/// Builds the whole quest table. loadDatabase creates each quest root with DBQuest.cr, grows its
/// step and completion nodes with addChild and addComplete, and attaches reward chains of cAction
/// calls through mAction_OnChecked. Each root is stored in one of the static fields so other code
/// can reach it by name. Quest text is assembled from names read out of the character, place, item,
/// skill and recipe tables, so those tables must already hold their objects when loadDatabase runs.
/// toSaveString and parseFromSaveString_ write quest progress to a binary stream and read it back
/// in the same layout and order, walking mData by position, so the order of quests in mData and the
/// child IDs inside each tree tie saved games to this file.
/// </summary>
public class DBQuestTQ : DBQuest {
	/// <summary>
	/// Each static cQuestData field is the handle for one quest root. loadDatabase passes every
	/// field by ref to cr or crHidden exactly once, so the instance created by this initializer can
	/// be swapped for another one there. A reference copied out of a field before loadDatabase runs
	/// may therefore not be the quest that loadDatabase builds.
	/// </summary>
	public static cQuestData rMainQuest = new cQuestData();   
    public static cQuestData rAshwick_Foddy_Food = new cQuestData();
    public static cQuestData rAshwick_Foddy_Insult = new cQuestData();
    public static cQuestData rAshwick_MediumJohn_Food = new cQuestData();
    public static cQuestData rAshwick_Charloenne = new cQuestData();
    public static cQuestData rAshwick_WizardessJimeah_Alchemy = new cQuestData();
    public static cQuestData rAshwick_Blonir_SnakeSkin = new cQuestData();

    /// <summary>
    /// All Firlun roots are built in the Firlun sections of loadDatabase. rFirlun_Metalwork,
    /// rFirlun_MagicWeaving and rFirlun_ArmourSmithing are the quests whose completions grant the
    /// first 100 exp in Smelting, Magic Weaving and Armour Smithing.
    /// </summary>
    public static cQuestData rFirlun_Fithswin_OpenGate = new cQuestData();
    public static cQuestData rFirlun_FishyTim_TeachFishing = new cQuestData();
    public static cQuestData rFirlun_Metalwork = new cQuestData();
    public static cQuestData rFirlun_MagicWeaving = new cQuestData();
    public static cQuestData rFirlun_MagicSaw = new cQuestData();
    public static cQuestData rFirlun_ArmourSmithing = new cQuestData();
    public static cQuestData rFirlun_Dornir_Goblin = new cQuestData();

    /// <summary>
    /// Each Elmson field shares its name with a cCharacterData local declared in loadDatabase.
    /// Inside that method the local hides the field, which is why every Elmson cr call writes
    /// DBQuestTQ.rElmson_... in full.
    /// </summary>
    public static cQuestData rElmson_GemmyLeGem = new cQuestData();
    public static cQuestData rElmson_Winholo = new cQuestData();
    public static cQuestData rElmson_Pleon = new cQuestData();
    public static cQuestData rElmson_Mitten = new cQuestData();
    public static cQuestData rElmson_Vlendo = new cQuestData();
    public static cQuestData rElmson_Esrell = new cQuestData();
    public static cQuestData rElmson_Tonahd = new cQuestData();
    public static cQuestData rElmson_Deeslthin = new cQuestData();
    public static cQuestData rElmson_Sanniyyh = new cQuestData();

    /// <summary>
    /// The same hiding applies to every Rhunden field: each has a same-named character local in
    /// loadDatabase, so the cr calls qualify the field with DBQuestTQ.
    /// </summary>
    public static cQuestData rRhunden_SeasonySam = new cQuestData();
    public static cQuestData rRhunden_Troutman = new cQuestData();
    public static cQuestData rRhunden_Thenoth = new cQuestData();
    public static cQuestData rRhunden_Dlemnir = new cQuestData();
    public static cQuestData rRhunden_Chemson = new cQuestData();
    public static cQuestData rRhunden_SizeableJohn = new cQuestData();
    public static cQuestData rRhunden_Blinmo = new cQuestData();
    public static cQuestData rRhunden_Cadty = new cQuestData();
    public static cQuestData rRhunden_Quiss = new cQuestData();
    public static cQuestData rRhunden_Loppeni = new cQuestData();
    public static cQuestData rRhunden_Freeis = new cQuestData();
    public static cQuestData rRhunden_Saussy = new cQuestData();

    /// <summary>
    /// rHoldune_Blossun_And_Cradley is the only Holdune field with no same-named local, and its cr
    /// call names it without the class prefix. The other Holdune fields are qualified.
    /// </summary>
    public static cQuestData rHoldune_Domyu = new cQuestData();
    public static cQuestData rHoldune_Yarrrn = new cQuestData();
    public static cQuestData rHoldune_Blossun_And_Cradley = new cQuestData();
    public static cQuestData rHoldune_Mundurl = new cQuestData();
    public static cQuestData rHoldune_Gorimene = new cQuestData();
    public static cQuestData rHoldune_Satdy = new cQuestData();
    public static cQuestData rHoldune_Crossi = new cQuestData();
    public static cQuestData rHoldune_Wunfeid = new cQuestData();

    /// <summary>
    /// Of the fourteen Lorwyck roots, rLorwyck_Yunrul and rLorwyck_Steeph each have one
    /// intermediate node before their completion. The other twelve are a root with a single
    /// addComplete.
    /// </summary>
    public static cQuestData rLorwyck_FeastMaker = new cQuestData();
    public static cQuestData rLorwyck_SheechanFisher = new cQuestData();
    public static cQuestData rLorwyck_Flelsin = new cQuestData();
    public static cQuestData rLorwyck_Werline = new cQuestData();
    public static cQuestData rLorwyck_Juntilf = new cQuestData();
    public static cQuestData rLorwyck_Drengal = new cQuestData();
    public static cQuestData rLorwyck_Ilsul = new cQuestData();
    public static cQuestData rLorwyck_Yunrul = new cQuestData();
    public static cQuestData rLorwyck_Yenderh = new cQuestData();
    public static cQuestData rLorwyck_Ingirn = new cQuestData();
    public static cQuestData rLorwyck_Plonbun = new cQuestData();
    public static cQuestData rLorwyck_Steeph = new cQuestData();
    public static cQuestData rLorwyck_Khennle = new cQuestData();
    public static cQuestData rLorwyck_Uunndal = new cQuestData();

    /// <summary>
    /// Among the Coulstell roots, rCoulstell_Wetfish and rCoulstell_Flundy have one intermediate
    /// node, and rCoulstell_Berrshin has two completion nodes side by side. Ressem, Dhortu, Nmolm,
    /// Vennbel and Quunb each have a single completion.
    /// </summary>
    public static cQuestData rCoulstell_Ressem = new cQuestData();
    public static cQuestData rCoulstell_Wetfish = new cQuestData();
    public static cQuestData rCoulstell_Dhortu = new cQuestData();
    public static cQuestData rCoulstell_Nmolm = new cQuestData();
    public static cQuestData rCoulstell_Vennbel = new cQuestData();
    public static cQuestData rCoulstell_Flundy = new cQuestData();
    public static cQuestData rCoulstell_Berrshin = new cQuestData();
    public static cQuestData rCoulstell_Quunb = new cQuestData();

    /// <summary>
    /// These four roots are built in the special sections near the end of loadDatabase.
    /// r_CamelMount, rCompanionQuest and rRenaQuest pass null as cr's final place argument, while
    /// rLibraryQuest passes the Lorwyck library.
    /// </summary>
    public static cQuestData r_CamelMount = new cQuestData();
    public static cQuestData rCompanionQuest = new cQuestData();
    public static cQuestData rLibraryQuest = new cQuestData();
    public static cQuestData rRenaQuest = new cQuestData();

    /// <summary>
    /// Both card-player roots pass null as cr's final place argument. Flonyrin's quest has a single
    /// completion, and Big John's root gives a house key that its completion takes back.
    /// </summary>
    public static cQuestData rCardNPC_Flonyrin = new cQuestData();
    /// <summary>
    /// The trailing underscore keeps this field's name apart from the local rCardNPC_BigJohn
    /// declared in loadDatabase, so the cr call can pass it by ref without the DBQuestTQ prefix.
    /// </summary>
    public static cQuestData rCardNPC_BigJohn_ = new cQuestData();

    /// <summary>
    /// Root of the Shadow Guild chain: nodes 1 to 9 then completion 10, the same length as
    /// rMainQuest. The Deeslthin quest's texts lead into it.
    /// </summary>
    public static cQuestData rShadowGuild = new cQuestData();

    /// <summary>
    /// Stores this object in the inherited mInstance. Construction builds no quests; they exist
    /// only after loadDatabase has been called on the instance.
    /// </summary>
    public DBQuestTQ() {
        mInstance = this;
    }

    /// <summary>
    /// Builds every quest in one pass. Each section reads the characters, places, items and skills
    /// it mentions into locals, calls cr to create a root, chains addChild and addComplete to grow
    /// its nodes, and sets mAction_OnChecked on the nodes that give or take things. All locals
    /// share this single method scope, so a name can be declared only once. That is why later
    /// sections assign to earlier locals instead of redeclaring them, and why counts get suffixed
    /// names such as qty_10b, qty_10c and qty_10e.
    /// </summary>
    public override void loadDatabase() {
        // Allocate array size.
        DBQuest.setArraySize(100);

        // ===== FIRST TIER ======================================================================================
        /* c
        * MAIN QUEST
        * Giving its own section for organisation. Only one instance.
        */
        cCharacterData rAshwick_Ghenril = DBCharacterTQ.rAshwick_Ghenril; cCharacterData rFirlun_Estelene = DBCharacterTQ.rFirlun_Estelene;
        // Locals for the main quest's characters. The text below calls getName on each, so the
        // DBCharacterTQ fields must already hold their objects when loadDatabase runs.
        cCharacterData rElmson_Rasirth = DBCharacterTQ.rElmson_Rasirth;
        cCharacterData rRhunden_Senrilh = DBCharacterTQ.rRhunden_Senrilh; cCharacterData rHoldune_Prylo = DBCharacterTQ.rHoldune_Prylo;
        cCharacterData rLorwyck_KingLorwyck = DBCharacterTQ.rLorwyck_KingLorwyck;
        cCharacterData rErthil = DBCharacterTQ.rErthil;

        // Place locals. getNameForDialogue supplies the names inside quest text, and the same
        // objects are passed to cr and addChild as node places. rSettlement_Coulstell,
        // rDungeon_HalstormCastle and others declared here are read or reassigned by later
        // sections.
        cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick; cPOIData rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        cPOIData rSettlement_Elmson = DBPOITQ.rSettlement_Elmson; cPOIData rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        cPOIData rSettlement_Holdune = DBPOITQ.rSettlement_Holdune; cPOIData rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle;
        cPOIData rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell; cPOIData rDungeon_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle;
        cPOIData rDungeon_BohlgulMountain = DBPOITQ.rDungeon_BohlgulMountain; cPOIData rDungeon_ShadowOfErthil = DBPOITQ.rDungeon_ShadowOfErthil;
        cPOIData rDungeon_HollowMountain = DBPOITQ.rDungeon_HollowMountain;  cPOIData rDungeon_ScornOfHell = DBPOITQ.rDungeon_ScornOfHell;
        cPOIData rDungeon_Gauntlet = DBPOITQ.rDungeon_Gauntlet; 

        // The key, the endgame ghost, the final boss character and the amulet are used by the main
        // quest's later nodes: the key's names fill the texts of nodes 5 and 6, and the amulet is
        // handed out by the completion node's action.
        cItemData rQuestItem_IceMainKey = DBItemTQ.rQuestItem_IceMainKey;
        cCharacterData rErthil_Spirit_GhostAtEndgame = DBCharacterTQ.rErthil_Spirit_GhostAtEndgame;
        cCharacterData rSireOfDeath = DBCharacterTQ.rSireOfDeath;
        cItemData rAmuletOfForgottenDawn = DBItemTQ.rAmuletOfForgottenDawn;

        /* c
        * [Ashwick]
        * Foddy Food Quest
        */
        cCharacterData rAshwick_Foddy = DBCharacterTQ.rAshwick_Foddy; cCharacterData rAshwick_MediumJohn = DBCharacterTQ.rAshwick_MediumJohn;
        // Declared here for the Foddy quest that follows the main quest. That section assigns them
        // the same DBPOITQ and DBItemTQ fields again before building its quest.
        cPOIData rDungeon_AshwickSewer = DBPOITQ.rDungeon_AshwickSewer;
        cItemData rQuestItem_SpecialIngredients = DBItemTQ.rQuestItem_SpecialIngredients;

        // Main Quest
        cQuestData q = cr(DBPOITQ.rSettlement_Firlun, ref rMainQuest, "Reach Firlun",
            rAshwick_Ghenril.getName()+" has asked you to travel to "+rSettlement_Firlun.getNameForDialogue()+
            " and speak to "+rFirlun_Estelene.getName()+" about an investigation."+
            "\n\n"+rSettlement_Firlun.getNameForDialogue()+" can be found to the North-West of "+rSettlement_Ashwick.getNameForDialogue()+"."
            );

            // Two steps are appended in one expression: node 1 at Elmson, then node 2 at Rhunden
            // under it. q is left on the node returned by the second addChild, so the reward set
            // in the next statement belongs to node 2, not to the root returned by cr.
            q = q.addChild(rSettlement_Elmson, new cQuestData(1,
                "Ghosts of Elmson",
                rFirlun_Estelene.getName()+" has tasked you with venturing East to investigate the mysterious appearance of ghosts around "+rSettlement_Elmson.getNameForDialogue()+"."
                )
            ).addChild(rSettlement_Rhunden, new cQuestData(2,
                "Journey to Rhunden",
                rElmson_Rasirth.getName()+" told you to make your way to "+rSettlement_Rhunden.getNameForDialogue()+" and speak to the village elder "+rRhunden_Senrilh.getName()+" "+
                "on how to reach "+rSettlement_LorwyckCastle.getNameForDialogue()+"."
                )
            );
            // Reward for node 2. Each cAction factory takes the next action as its last argument,
            // so this one value carries 1 default crystal bean, 2 spawn portal stones, 30
            // rHealth_M and a +0.5 relationship change with Ghenril, nested in that order.
            q.mAction_OnChecked = cAction.crItemGive(DBItem.mDefaultItemCrystalBean,1, cAction.crItemGive(DBItemTQ.rSpawnPortalStone,2, cAction.crItemGive(DBItemTQ.rHealth_M,30,
                    cAction.crCharacterRelationshipMod(rAshwick_Ghenril,0.5f)
                )));

            // q moves down to node 3 at Lorwyck Castle. Up to node 5 each main-quest step is added
            // under the previous one, which makes a single line of nodes.
            q = q.addChild(rSettlement_LorwyckCastle, new cQuestData(3,
                "To Lorwyck Castle",
                rRhunden_Senrilh.getName()+" has expressed concerns over\n"+
                rLorwyck_KingLorwyck.getName()+"'s actions. You have been asked to confront "+rLorwyck_KingLorwyck.getName()+" and find out exactly "+
                "what is happening, on behalf of all the villages."
                )
            );
            // Node 3 nests five actions: a crystal bean, 10 rElixer_M, 15 rHealth_L, one
            // rBlackFeather and another +0.5 with Ghenril. Nodes 2, 3 and 5 each add 0.5, so
            // Ghenril's relationship rises by 1.5 in total along the main quest.
            q.mAction_OnChecked = cAction.crItemGive(DBItem.mDefaultItemCrystalBean,1, cAction.crItemGive(DBItemTQ.rElixer_M,10, cAction.crItemGive(DBItemTQ.rHealth_L,15, 
                    cAction.crItemGive(DBItemTQ.rBlackFeather,1, cAction.crCharacterRelationshipMod(rAshwick_Ghenril,0.5f))
                )));
            
            // Node 4 points at Coulstell. Its text uses
            // cLanguage.CONTINENT_NAME.getName_WithColor, the same continent name that appears
            // again in nodes 9 and 10.
            q = q.addChild(rSettlement_Coulstell, new cQuestData(4,
                "The Frozen Gate?",
                "You have learned the horrible truth surrounding "+rErthil.getName()+" and the imminent threat of the "+
                "continent being swept with death. You must make your way to "+rSettlement_Coulstell.getNameForDialogue()+" to learn more about the frozen "+
                "gate blocking off the fire regions of "+cLanguage.CONTINENT_NAME.getName_WithColor()+"."
                )
            );
            // Node 4 gives no items. Its action is a single crUnlockAchievement for reaching
            // Lorwyck, with no next action chained after it.
            q.mAction_OnChecked = cAction.crUnlockAchievement(DBAchievementTQ.aMainQuest_ReachedLorwyck);

            // Node 5 sends the player to Halstorm Castle for the rQuestItem_IceMainKey. q now
            // refers to node 5 and stays there for the rest of the main quest.
            q = q.addChild(rDungeon_HalstormCastle, new cQuestData(5,
                "Find the Key",
                "You have met with the village elder of "+rSettlement_Coulstell.getNameForDialogue()+" and they have told you that you "+ 
                "can find the "+rQuestItem_IceMainKey.getName()+" within the walls of "+rDungeon_HalstormCastle.getNameForDialogue()+"... "+
                "But be warned, it is very dangerous in there..."
                )
            );
            // Node 5's reward: 2 spawn portal stones, 3 rScroll_End, 25 rHealth_L, 10 rElixer_L
            // and the third +0.5 with Ghenril.
            q.mAction_OnChecked = cAction.crItemGive(DBItemTQ.rSpawnPortalStone,2, cAction.crItemGive(DBItemTQ.rScroll_End,3, 
                cAction.crItemGive(DBItemTQ.rHealth_L,25, cAction.crItemGive(DBItemTQ.rElixer_L,10, 
                    cAction.crCharacterRelationshipMod(rAshwick_Ghenril,0.5f)
                ))));

            // From here the chain continues in qChild, leaving q on node 5. The title uses
            // getName_NoQuotes_NoColor, so the key's name appears bare in the title, while the
            // description uses the decorated getName.
            cQuestData qChild = q.addChild(rDungeon_ShadowOfErthil, new cQuestData(6,
                rQuestItem_IceMainKey.getName_NoQuotes_NoColor()+" found!",
                "You have found the "+rQuestItem_IceMainKey.getName()+" within the depths "+
                "of "+rDungeon_HalstormCastle.getNameForDialogue()+"!\n\n"+
                "You should use it to enter "+rDungeon_BohlgulMountain.getNameForDialogue()+", and make you way to "+
                rDungeon_ShadowOfErthil.getNameForDialogue()+"."
                )
            );
            // Like node 4, node 6 hands out nothing. Its action only unlocks the Halstorm Castle
            // achievement.
            qChild.mAction_OnChecked = cAction.crUnlockAchievement(DBAchievementTQ.aMainQuest_HalstormCastle);

            // The last four nodes are built in one expression: node 7 at Scorn of Hell, node 8
            // back at Lorwyck Castle, node 9 at the Gauntlet, then completion node 10. Only the
            // object returned by addComplete receives an action, assigned at the end of the
            // expression: the amulet followed by the main quest completion achievement. Nodes 7 to
            // 9 carry no actions.
            qChild.addChild(rDungeon_ScornOfHell, new cQuestData(7,
                "Chase "+rErthil.getName(),
                rErthil.getName()+" has awakened from slumber and is going to kill "+rLorwyck_KingLorwyck.getName()+". You "+
                "must find "+rErthil.getName()+" within the "+rDungeon_ScornOfHell.getNameForDialogue()+"! The key to "+
                "enter may be found within "+rDungeon_HollowMountain.getNameForDialogue()+"."
                )).addChild(rSettlement_LorwyckCastle, new cQuestData(8,
                rErthil.getName()+" killed",
                "You have destroyed "+rErthil.getName()+"!\n\n"+
                "You should talk to "+rLorwyck_KingLorwyck.getName()+" about this feat."
                )).addChild(rDungeon_Gauntlet, new cQuestData(9, 
                "Sire of Death",
                "You have fallen prey to "+rLorwyck_KingLorwyck.getName()+"'s evil plan... All life on "+cLanguage.CONTINENT_NAME.getName_WithColor()+
                " has perished, and soon the lands will crumble into dust... "+
                "Maybe there is one last chance... Follow the "+rSireOfDeath.getName()+
                " into the "+rDungeon_Gauntlet.getNameForDialogue()+"!"
                )).addComplete(new cQuestData(10,
                "Dawn Champion",
                "You have defeated the "+rSireOfDeath.getName()+" and successfully saved "+cLanguage.CONTINENT_NAME.getName_WithColor()+"!\n\n"+
                "The "+rErthil_Spirit_GhostAtEndgame.getName()+" has restored life to the lands in their dying breath, and "+
                "congratulated you for saving the world!"
                )
            ).mAction_OnChecked = cAction.crItemGive(rAmuletOfForgottenDawn,1,
                    cAction.crUnlockAchievement(DBAchievementTQ.aMainQuest_Complete)
                );


        // Foddy's Quest
        rAshwick_Foddy = DBCharacterTQ.rAshwick_Foddy; rAshwick_MediumJohn = DBCharacterTQ.rAshwick_MediumJohn;
        // These locals are assigned the same fields they already received before the main quest.
        // The Foddy quest below reads them.
        rDungeon_AshwickSewer = DBPOITQ.rDungeon_AshwickSewer; rQuestItem_SpecialIngredients = DBItemTQ.rQuestItem_SpecialIngredients;
        // Foddy's quest runs root, node 1, node 2, node 3, then completion 4. cr gets Ashwick both
        // as the first place and as the final argument. Because addChild is chained onto the cr
        // call, q ends on node 1, not on the root.
        q = cr(rSettlement_Ashwick, ref rAshwick_Foddy_Food, "Making a meal", 
            rAshwick_Foddy.getName() + " needs the "+rQuestItem_SpecialIngredients.getName()+" from "+rDungeon_AshwickSewer.getNameForDialogue()+"."+
            "\n\nSpeak to "+rAshwick_MediumJohn.getName() + " to get into the sewer.", 
            rSettlement_Ashwick 
            ).addChild(rSettlement_Ashwick, new cQuestData(1,
                "Spoken to "+rAshwick_MediumJohn.getName(),
                rAshwick_MediumJohn.getName()+" has given you the key to "+rDungeon_AshwickSewer.getNameForDialogue()+"."+
                "\n\nUse the key on the door in the tavern to access the sewer."
                )
            );
            // Node 1 hands out rQuestItem_AshwickSewerKey through the crItemGive overload that
            // takes no count. Node 2's action takes the same item back, so the key is held only
            // between those two steps.
            q.mAction_OnChecked = cAction.crItemGive(DBItemTQ.rQuestItem_AshwickSewerKey);

            // qChild holds node 2, the sewer, while q stays on node 1.
            qChild = q.addChild(rDungeon_AshwickSewer, new cQuestData(2,
                "Find the "+rQuestItem_SpecialIngredients.getName(),
                "Now you have access to "+rDungeon_AshwickSewer.getNameForDialogue()+", search for the "+rQuestItem_SpecialIngredients.getName()
                )
            );
            // This take pairs with the give on node 1, so both actions must name the same key
            // item.
            qChild.mAction_OnChecked = cAction.crItemTake(DBItemTQ.rQuestItem_AshwickSewerKey);

            // Node 3 and completion 4 are added in one chain. The completion action gives 100
            // cooking exp, unlocks the Smelly Broth recipe, takes 1 special ingredient, and gives
            // 5 carrots, 5 water and +0.14 with Foddy. The ingredient is taken only by this
            // completion action.
            qChild.addChild(rSettlement_Ashwick, new cQuestData(3,
                "Return to "+rAshwick_Foddy.getName(),
                "Give the "+rQuestItem_SpecialIngredients.getName()+" to "+rAshwick_Foddy.getName()+" to see what he does with it!"
                )
            ).addComplete(new cQuestData(4,
                "Making a meal!",
                "You have given "+rAshwick_Foddy.getName()+" the "+rQuestItem_SpecialIngredients.getName()+", and he has taught you "+
                "the recipe "+DBRecipeTQ.rCooking_SmellyBroth.getName()+"!"
                )
            ).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_Cooking,100, false,
                cAction.crUnlockRecipe(DBRecipeTQ.rCooking_SmellyBroth, cAction.crItemTake(DBItemTQ.rQuestItem_SpecialIngredients,1, 
                cAction.crItemGive(DBItemTQ.rCarrot,5, cAction.crItemGive(DBItemTQ.rWater,5,
                    cAction.crCharacterRelationshipMod(rAshwick_Foddy,0.14f))
                )))
            );

        // Assigned again for the hidden quest below.
        rAshwick_Foddy = DBCharacterTQ.rAshwick_Foddy;
        // crHidden builds a root with empty text, and the completion numbered 1 also has empty
        // strings. Its action lowers Foddy's relationship by 0.45, about three times the +0.14 the
        // food quest grants (0.45 / 0.14 ≈ 3.2).
        crHidden(ref rAshwick_Foddy_Insult).addComplete(new cQuestData(1,"","")).mAction_OnChecked = cAction.crCharacterRelationshipMod(rAshwick_Foddy, -0.45f);

        /* c
        * [Ashwick]
        * Medium John Food Quest
        */
        rAshwick_MediumJohn = DBCharacterTQ.rAshwick_MediumJohn;
        // Three cooking items declared together. rCooking_SmellyBroth here is the DBItemTQ item,
        // separate from the DBRecipeTQ entry that Foddy's quest unlocks.
        cItemData rCooking_SmellyBroth = DBItemTQ.rCooking_SmellyBroth, rCooking_FriedRatTail = DBItemTQ.rCooking_FriedRatTail, rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        // Tree: root (10 broth in the text), then node 1 (15 fried rat tails), then completion 2.
        // A second completion, numbered 3, is hung under node 1 further down. qChild ends on
        // completion 2.
        qChild = cr(rSettlement_Ashwick, ref rAshwick_MediumJohn_Food, "Stock the Tavern", 
            rAshwick_MediumJohn.getName() + " needs some food to stock the Tavern. "+
            "Cook "+rCooking_SmellyBroth.getName_WithQuantity(10) + " and give them to him.", 
            rSettlement_Ashwick 
        ).addChild(rSettlement_Ashwick, new cQuestData(1, 
                "Stocked, but not enough",
                rAshwick_MediumJohn.getName()+" has asked you to provide more stock. He has "+
                "requested "+rCooking_FriedRatTail.getName_WithQuantity(15)+", which requires a bit of rat hunting!\n\n"+
                "Cook the recipes and return the items to him."
                )
            ).addComplete(new cQuestData(2,
                "Stock the Tavern!",
                "You have given "+rAshwick_MediumJohn.getName()+" "+rCooking_FriedRatTail.getName_WithQuantity(15)+", and he now has more "+
                "than enough stock to run the Tavern!"
                )
            );
        // Completion 2 action: 250 cooking exp, take 15 rCooking_FriedRatTail, give 120 gold and
        // +0.25 with Medium John.
        qChild.mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_Cooking,250, false,
                cAction.crItemTake(rCooking_FriedRatTail, 15, cAction.crItemGive(DBItemTQ.rGold, 120, 
                cAction.crCharacterRelationshipMod(rAshwick_MediumJohn,0.25f)
                )));
            
        // qChild.mParentQuestData is the node completion 2 hangs under, so completion 3 sits
        // beside it as the salad ending. It pays more than the rat-tail ending: 500 exp against
        // 250, 650 gold against 120, +0.40 against +0.25, plus a heavy club. Here
        // crCharacterRelationshipMod itself takes a next action as its third argument.
        qChild.mParentQuestData.addComplete(new cQuestData(3,
            "Stock the Tavern!",
            "You have given "+rAshwick_MediumJohn.getName()+" "+rCooking_FriedRatTailSalad.getName_WithQuantity(15)+", and he now has more "+
            "than enough stock to run the Tavern!"
            )
        ).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_Cooking,500, false,
            cAction.crItemTake(rCooking_FriedRatTailSalad, 15, 
            cAction.crCharacterRelationshipMod(rAshwick_MediumJohn,0.40f,
            cAction.crItemGive(DBItemTQ.rGold, 650, cAction.crItemGive(DBItemTQ.rWood_HeavyClub))))
        );
        
        /* c
        * [Ashwick]
        * Charloenne Beast Quest
        */
        cCharacterData rAshwick_Charloenne = DBCharacterTQ.rAshwick_Charloenne, rAshwick_Jospeth = DBCharacterTQ.rAshwick_Jospeth; cPOIData rLocation = DBPOITQ.rSettlement_Ashwick;
        // The local rAshwick_Charloenne (a character) hides the static quest field of the same
        // name, so the ref argument names DBQuestTQ.rAshwick_Charloenne in full. rLocation is only
        // used to name Ashwick in the text. Completion: 2 Str creature food and 10 small snare
        // traps.
        DBQuest.cr(DBPOITQ.rSettlement_Ashwick, ref DBQuestTQ.rAshwick_Charloenne, "Beast Show",
            rAshwick_Charloenne.getName() + " has asked you to show her a wild creature that has been tamed. Capture a "+
            "wild creature and present it to "+rAshwick_Charloenne.getName()+"!\n\n"+
            "If you need help, she suggested speaking to "+rAshwick_Jospeth.getName()+" in "+rLocation.getNameForDialogue()+" about creatures.",
            rSettlement_Ashwick
        ).addComplete(new cQuestData(1,
            "Beast Show!",
            "You have shown a tame creature to "+rAshwick_Charloenne.getName()+" and she gave you "+
            "a helpful reward!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 2, cAction.crItemGive(
                DBItemTQ.rCreature_SnareTrap_S, 10));

        /* c
        * [Ashwick]
        * Jimeah Alchemy
        */
        cCharacterData rAshwick_WizardessJimeah = DBCharacterTQ.rAshwick_WizardessJimeah; 
        // Locals for Jimeah's quest. rSettlement_Ashwick is assigned the field it already holds.
        cPOIData rDungeon_SerpentPit = DBPOITQ.rDungeon_SerpentPit; rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        cItemData rSnakeFang = DBItemTQ.rSnakeFang;
         // Count shared by the description and the completion text. It is a long because
         // getName_WithQuantity is called with it, and changing it updates both strings together.
         long rSnakeFang_qty = 8;
        // The root is kept in qSnakeFang rather than chained, so an action can be set on the root
        // itself before the completion is added. Serpent Pit is the first place and Ashwick the
        // last argument.
        cQuestData qSnakeFang = DBQuest.cr(DBPOITQ.rDungeon_SerpentPit, ref rAshwick_WizardessJimeah_Alchemy, "Learn Alchemy",
            rAshwick_WizardessJimeah.getName() + " has asked you to provide her with "+
            rSnakeFang.getName_WithQuantity(rSnakeFang_qty)+
            ". She has advised they can be found inside "+rDungeon_SerpentPit.getNameForDialogue()+", which is to the West of "+rSettlement_Ashwick.getNameForDialogue()+".",
            DBPOITQ.rSettlement_Ashwick
        );
        // This is one of five roots in this file that carry their own action, alongside Yunrul,
        // Flundy, Rena and Big John. It takes 500 of DBItem.mCurrencyItemData.
        qSnakeFang.mAction_OnChecked = cAction.crItemTake(DBItem.mCurrencyItemData,500);
        // Completion: 100 alchemy exp with false as the third argument, unlock
        // rAlchemy_Potion_Health_S, then +0.14 with Jimeah.
        qSnakeFang.addComplete(new cQuestData(1,
            "Learn Alchemy!",
            "You have given "+rAshwick_WizardessJimeah.getName()+" "+rSnakeFang.getName_WithQuantity(rSnakeFang_qty)+", and she "+
            "has taught you the recipe for "+DBRecipeTQ.rAlchemy_Potion_Health_S.getName() + "!"
        )).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_Alchemy,100, false,
                cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Potion_Health_S,
                cAction.crCharacterRelationshipMod(rAshwick_WizardessJimeah,0.14f))
        );

        /* c
        * [Ashwick]
        * Blonir Snake skins
        */
        cCharacterData rAshwick_Blonir = DBCharacterTQ.rAshwick_Blonir; 
        // Same values as in the Jimeah section, assigned again.
        rDungeon_SerpentPit = DBPOITQ.rDungeon_SerpentPit; rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        // The literal 10 appears both in the description and in crItemTake. Unlike the sections
        // that keep a qty local, the two must be edited together by hand to stay equal.
        cItemData rSnakeSkin_Green = DBItemTQ.rSnakeSkin_Green;
        // The completion action takes the 10 green snake skins named in the text and gives a
        // light shield.
        DBQuest.cr(DBPOITQ.rDungeon_SerpentPit, ref rAshwick_Blonir_SnakeSkin, "Snakey Help",
            rAshwick_Blonir.getName() + " has asked you to find "+
            rSnakeSkin_Green.getName_WithQuantity(10)+ " from "+rDungeon_SerpentPit.getNameForDialogue()+" to help keep the nearby thread under control.",
            rSettlement_Ashwick
        ).addComplete(new cQuestData(1,
            "Snakey Champion",
            rAshwick_Blonir.getName()+" has thanked you for your efforts and given you a reward!"
        )).mAction_OnChecked = cAction.crItemTake(
            rSnakeSkin_Green,10, cAction.crItemGive(
                DBItemTQ.rSnakeSkin_LightShield));


        /* c
        * [FIRLUN]
        * Fisherman Gate Quest
        */
        cCharacterData rFirlun_FishyTim = DBCharacterTQ.rFirlun_FishyTim, rFirlun_Fithswin = DBCharacterTQ.rFirlun_Fithswin; 
        // rFirlun_FishyTim is declared here alongside Fithswin but is first used by the fishing
        // quest below. The Shadow Guild chain reuses it as a target name in node 4.
        cPOIData rDungeon_LuppiRuins = DBPOITQ.rDungeon_LuppiRuins; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        // The title takes the settlement's plain name through mLanguage.getName, while the
        // description uses getNameForDialogue. Luppi Ruins, the route named in the text, is the
        // first place. Reward: 42 gold and one wooden helm.
        DBQuest.cr(DBPOITQ.rDungeon_LuppiRuins, ref rFirlun_Fithswin_OpenGate, "Gate to "+rSettlement_Firlun.mLanguage.getName(),
            rFirlun_Fithswin.getName() + " has asked you to open the gate to "+rSettlement_Firlun.getNameForDialogue()+" "+
            "from the other side, which you can get to by going through "+rDungeon_LuppiRuins.getNameForDialogue()+".",
            rSettlement_Firlun
        ).addComplete(new cQuestData(1,
            "Opened the Gate!",
            "You have opened the gate to "+rSettlement_Firlun.getNameForDialogue()+"!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rGold, 42, cAction.crItemGive(
                DBItemTQ.rWood_helm, 1));

        /*
        * [FIRLUN]
        * Fisherman Fishing
        */
        rCooking_FriedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad; cItemData rFish_Dirty = DBItemTQ.rFish_Dirty; cItemData rFishingRod_Elm = DBItemTQ.rFishingRod_Elm;
        // Counts are kept as longs for getName_WithQuantity, and the item actions receive them
        // cast with (int), which is exact at these sizes. qty_15 is set to 15 again for Troutman
        // and then reused by Crossi and Flonyrin, so changing it here alone does not change those
        // quests.
        long qty_1 = 1, qty_15 = 15;
        // Ashwick is named in the text as where Foddy can be found.
        rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
        // The root's first place is Ashwick, where the text sends the player to Foddy for cooking;
        // Firlun is the final argument and node 1's place. rAshwick_Foddy still holds the Foddy
        // character from the earlier section. qChild ends on node 1.
        qChild = DBQuest.cr(DBPOITQ.rSettlement_Ashwick, ref rFirlun_FishyTim_TeachFishing, "Learn Fishing",
            rFirlun_FishyTim.getName() + " has asked you to prove that you are brave enough to fish, "+
            "by providing them with "+rCooking_FriedRatTailSalad.getName_WithQuantity(qty_1)+"...\n\n"+
            "He mentioned that "+rAshwick_Foddy.getName()+" can help you with cooking, "+
            "who can be found in "+rSettlement_Ashwick.getNameForDialogue()+"."
        , DBPOITQ.rSettlement_Firlun).addChild(rSettlement_Firlun, new cQuestData(1,
            "Learned fishing!",
            "You have given "+rFirlun_FishyTim.getName()+" "+rCooking_FriedRatTailSalad.getName_WithQuantity(qty_1)+" to prove your "+
            "bravery. He has given you a fishing rod and some bait!\n\n"+
            rFirlun_FishyTim.getName()+" has also challenged to you bring him "+rFish_Dirty.getName_WithQuantity(qty_15)+", maybe something good "+
            "will happen?"
        )
        );
        // Node 1's reward: 100 fishing exp, a basic rod, 20 bread bait and +0.14 with Fishy Tim.
        qChild.mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_Fishing,100, false,
            cAction.crItemGive(DBItemTQ.rFishingRod_Basic, 1, cAction.crItemGive(DBItemTQ.rFishingBait_Bread, 20,
                cAction.crCharacterRelationshipMod(rFirlun_FishyTim,0.14f))
            )
        );
        // Completion 2 takes 15 dirty fish (qty_15 cast to int) and gives an elm rod and another
        // +0.14, bringing Fishy Tim's gain from this quest to 0.28.
        qChild.addComplete(new cQuestData(2,
            "Learn Fishing!",
            "You have given "+rFirlun_FishyTim.getName()+" "+rFish_Dirty.getName_WithQuantity(qty_15)+
            " and he has rewarded you with an "+rFishingRod_Elm.getName()
        )).mAction_OnChecked = cAction.crItemTake(rFish_Dirty, (int)qty_15, cAction.crItemGive(rFishingRod_Elm, 1,
            cAction.crCharacterRelationshipMod(rFirlun_FishyTim,0.14f)
        ));


        /*
        * [FIRLUN]
        * Hinuol Fort Teach Smelting
        */
        cItemData rQuestItem_SlateOfPoetry = DBItemTQ.rQuestItem_SlateOfPoetry;
        cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson; 
        cPOIData rDungeon_FortHinuol = DBPOITQ.rDungeon_FortHinuol; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        cSkillData rCraft_Smelting = DBSkillTQ.rCraft_Smelting;
        // The title is 'Teach me ' plus the skill name from getName_NoQuotesOrColor. Completion:
        // 100 smelting exp, take the slate, unlock the small iron ingot recipe, give 8 small iron
        // ore and a pickaxe, then +0.34 with Hoppson.
        DBQuest.cr(DBPOITQ.rDungeon_FortHinuol, ref rFirlun_Metalwork, "Teach me "+rCraft_Smelting.getName_NoQuotesOrColor(),
            rFirlun_Hoppson.getName() + " has agreed to teach you the basics of "+rCraft_Smelting.getName()+" if you retrieve a "+
            rQuestItem_SlateOfPoetry.getName()+" from the depths of "+rDungeon_FortHinuol.getNameForDialogue()+".",
            rSettlement_Firlun
        ).addComplete(new cQuestData(1,
            "Poetic metalwork",
            "You gave "+rFirlun_Hoppson.getName()+" the "+rQuestItem_SlateOfPoetry.getName()+" and they have taught you the basics of "+rCraft_Smelting.getName()+""
        )).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_Smelting,100, false,
            cAction.crItemTake(rQuestItem_SlateOfPoetry, 1, 
            cAction.crUnlockRecipe(DBRecipeTQ.rSmithing_Ingot_Iron_S, cAction.crItemGive(DBItemTQ.rSmithing_Ore_Iron_S, 8,
            cAction.crItemGive(DBItemTQ.rPickaxe, 1, cAction.crCharacterRelationshipMod(rFirlun_Hoppson,0.34f)))))
        );

        /*
        * [FIRLUN] MAGIC WEAVING
        */
        cCharacterData rFirlun_Rilleno = DBCharacterTQ.rFirlun_Rilleno; 
        rDungeon_FortHinuol = DBPOITQ.rDungeon_FortHinuol; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        cSkillData rCraft_MagicWeaving = DBSkillTQ.rCraft_MagicWeaving;
        // null as the first place; the task in the text is casting a spell rather than reaching a
        // location. Completion: 100 magic weaving exp, unlock rSilk_Hat, 10 small linen and +0.34
        // with Rilleno.
        DBQuest.cr(null, ref rFirlun_MagicWeaving, "Learn "+rCraft_MagicWeaving.getName_NoQuotesOrColor(),
            rFirlun_Rilleno.getName() + " has agreed to teach you the basics of "+rCraft_MagicWeaving.getName()+
            " if you can prove that you know how to cast a magic spell. Unlock spells from the \"Abilities\" menu.",
            rSettlement_Firlun
        ).addComplete(new cQuestData(1,
            "The way of the weaver",
            "You have proven yourself a worthy candidate, and "+rFirlun_Rilleno.getName()+" has taught you the basics of "+rCraft_MagicWeaving.getName()+""
        )).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_MagicWeaving,100, false,
            cAction.crUnlockRecipe(DBRecipeTQ.rSilk_Hat, cAction.crItemGive(DBItemTQ.rMagicWeaving_Linen_S, 10,
                cAction.crCharacterRelationshipMod(rFirlun_Rilleno,0.34f)))
        );

        /*
        * [FIRLUN]
        * Entertainer Coswin & Magical Saw
        */
        cItemData rQuestItem_MagicSaw = DBItemTQ.rQuestItem_MagicSaw;
        // The description says the saw was already found in Giirhun's Den, and the root points at
        // Firlun, where the carpenter is, rather than at the den.
        cCharacterData rFirlun_Coswin = DBCharacterTQ.rFirlun_Coswin; 
        cPOIData rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        // Tree with two endings. Completion 1 (the gift) is returned into qChild, and completion 2
        // (the sale) is added to qChild.mParentQuestData, the node the gift hangs under.
        qChild = DBQuest.cr(DBPOITQ.rSettlement_Firlun, ref rFirlun_MagicSaw, "Magic Saw",
            "You have found a mysterious "+rQuestItem_MagicSaw.getName()+" within "+rDungeon_GiirhunsDen.getNameForDialogue()+".\n\n"+
            "You should try to find a someone who wants it, perhaps a carpenter?",
            rSettlement_Firlun
        ).addComplete(new cQuestData(1,
            "Found a home",
            "You have found a home for the "+rQuestItem_MagicSaw.getName()+", a carpenter called "+rFirlun_Coswin.getName()+". "+
            "You gave it to him for free, and in return he has lowered his shop prices."
        ));
        // Gift ending: takes the saw and raises Coswin's relationship by a full 1, the largest
        // change in the Firlun quests.
        qChild.mAction_OnChecked = cAction.crItemTake(DBItemTQ.rQuestItem_MagicSaw,1, cAction.crCharacterRelationshipMod(DBCharacterTQ.rFirlun_Coswin,1));
        // Sale ending: takes the saw, gives 1500 rGold and lowers Coswin by 0.5. The text prints
        // the amount through DBItem.mCurrencyItemData.getName_WithQuantity(1500), so the number is
        // written twice. Against the gift, the player gains 1500 gold but loses 1.5 in
        // relationship.
        qChild.mParentQuestData.addComplete(new cQuestData(2,
            "Found a home",
            "You have found a home for the "+rQuestItem_MagicSaw.getName()+", a carpenter called "+rFirlun_Coswin.getName()+". "+
            "You sold it to him for "+DBItem.mCurrencyItemData.getName_WithQuantity(1500)+"."
        )).mAction_OnChecked = cAction.crItemTake(DBItemTQ.rQuestItem_MagicSaw,1, cAction.crItemGive(DBItemTQ.rGold,1500,
            cAction.crCharacterRelationshipMod(DBCharacterTQ.rFirlun_Coswin,-0.5f))
        );

        /*
        * [FIRLUN]
        * Blacksmith ArmourSmithing
        */
        cCharacterData rFirlun_Milland = DBCharacterTQ.rFirlun_Milland;
        cItemData rSmithing_Ingot_Iron_S = DBItemTQ.rSmithing_Ingot_Iron_S; cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
        // The text asks for 20 small iron ingots. The completion action nests three actions: 100
        // armour smithing exp, unlock rIron_HalfHelm, and +0.34 with Milland.
        DBQuest.cr(null, ref rFirlun_ArmourSmithing, "Learn "+rCraft_ArmourSmith.getName_NoQuotesOrColor(),
            rFirlun_Milland.getName() + " has agreed to teach you the basics of "+rCraft_ArmourSmith.getName()+
            " if you bring "+rSmithing_Ingot_Iron_S.getName_WithQuantity(20)+" to them.",
            rSettlement_Firlun
        ).addComplete(new cQuestData(1,
            "Ingot provider",
            "You have proved that you can make ingots, and "+rFirlun_Milland.getName()+" has taught you the basics of "+rCraft_ArmourSmith.getName()+"."
        )).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rCraft_ArmourSmith,100, false,
            cAction.crUnlockRecipe(DBRecipeTQ.rIron_HalfHelm,
            cAction.crCharacterRelationshipMod(rFirlun_Milland,0.34f))
        );
        

        /*
        * FIRLUN Dornir Goblin Craft
        */
        cCharacterData rFirlun_Dornir = DBCharacterTQ.rFirlun_Dornir;  cItemData rGoblinEye = DBItemTQ.rGoblinEye; 
        rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        // Dornir's reward is a single crItemGive with no count and no relationship change. The 20
        // goblin eyes appear only in the text.
        DBQuest.cr(DBPOITQ.rDungeon_GiirhunsDen, ref rFirlun_Dornir_Goblin, "Goblin Help",
            rFirlun_Dornir.getName() + " has asked you to get "+
            rGoblinEye.getName_WithQuantity(20)+" from "+rDungeon_GiirhunsDen.getNameForDialogue()+" to help keep the nearby threat under control.",
            rSettlement_Firlun
        ).addComplete(new cQuestData(1,
            "Goblin Champion",
            rFirlun_Dornir.getName()+" has thanked you for your efforts and given you a reward!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rGoblinCraft_Necklace);

        /*
        * ELMSON
        * Gemcrafting Goblin Quest
        */
        cCharacterData rElmson_GemmyLeGem = DBCharacterTQ.rElmson_GemmyLeGem;
        cItemData rGoblinBlood = DBItemTQ.rGoblinBlood; 
        rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen; rSettlement_Elmson = DBPOITQ.rSettlement_Elmson;
        rCraft_Smelting = DBSkillTQ.rCraft_Smelting; cSkillData rCraft_JewelSmith = DBSkillTQ.rCraft_JewelSmith;
        // Long count used by both texts.
        long rGoblinBlood_qty = 25;
        // The local rElmson_GemmyLeGem hides the static field of the same name, so the ref
        // argument is qualified with DBQuestTQ. The completion gives 500 jewel smithing exp, five
        // times the 100 of the Firlun teaching quests, then a recipe, 8 small crystal shards and
        // +0.34.
        DBQuest.cr(DBPOITQ.rDungeon_GiirhunsDen, ref DBQuestTQ.rElmson_GemmyLeGem, "Teach me "+rCraft_JewelSmith.getName_NoQuotesOrColor() , rElmson_GemmyLeGem.getName() + " has " +
            "agreed to teach you the basics of "+rCraft_JewelSmith.getName()+" if you bring them "+rGoblinBlood.getName_WithQuantity(rGoblinBlood_qty)+". "+
            "You can acquire "+rGoblinBlood.getName()+" from Goblins, which can be found in "+rDungeon_GiirhunsDen.getNameForDialogue()+".",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "Power Gem",
            "You have found "+rGoblinBlood.getName_WithQuantity(rGoblinBlood_qty)+" and "+rElmson_GemmyLeGem.getName()+" has taught you the "+
            "basics of "+rCraft_JewelSmith.getName()
        )).mAction_OnChecked = cAction.crSkillExp(rCraft_JewelSmith,500, false,
            cAction.crUnlockRecipe(DBRecipeTQ.rJewelery_Weapon_ElementAttack_Magical,
                cAction.crItemGive(DBItemTQ.rJewelers_CrystalShard_S,8,
                cAction.crCharacterRelationshipMod(rElmson_GemmyLeGem,0.34f))
            )
        );

        /*
        * ELMSON
        * ARMOUR SMITH QUEST
        */
        cCharacterData rElmson_Winholo = DBCharacterTQ.rElmson_Winholo; cItemData rIron_helm = DBItemTQ.rIron_Helm;
        rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun; rSettlement_Elmson = DBPOITQ.rSettlement_Elmson;
        rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith; 
        // int count, used only to build the two texts.
        int rIron_helm_qty = 15;
        // null first place; the text points to Firlun for crafting help, and Elmson is the final
        // argument. The reward nests five actions ending with +0.6 with Winholo; 0.6 is the
        // relationship step used by most Elmson, Rhunden and Holdune rewards.
        DBQuest.cr(null, ref DBQuestTQ.rElmson_Winholo, "Armour Stock", rElmson_Winholo.getName() + " has asked you to "+
            "help them stock their armour shop, by donating "+rIron_helm.getName_WithQuantity(rIron_helm_qty)+". "+ 
            "You can craft "+rIron_helm.getName()+" using "+rCraft_ArmourSmith.getName()+".\n\nCrafting help "+
            "can be found at "+rSettlement_Firlun.getNameForDialogue()+".",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "Armour Stocked!",
            "You have helped "+rElmson_Winholo.getName()+" stock their armour shop! They have given you a reward and lowered their shop prices for you."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rJewelers_CrystalShard_S, 5, cAction.crItemGive(
                DBItemTQ.rGold, 1000, cAction.crItemGive(
                    DBItemTQ.rHeatedSnakeSkin, 1, cAction.crItemGive(
                        DBItemTQ.rSnakeLined_Cape, 1,
            cAction.crCharacterRelationshipMod(rElmson_Winholo,0.6f)))));

        /*
        * ELMSON
        * FISHERMAN'S QUEST
        */
        cCharacterData rElmson_Pleon = DBCharacterTQ.rElmson_Pleon;
        cItemData rFish_Pike = DBItemTQ.rFish_Pike; 
        rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun; rSettlement_Elmson = DBPOITQ.rSettlement_Elmson;
        rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith; 
        // int count, passed straight into crItemTake below with no cast, unlike the long counts
        // other sections cast.
        int rFish_Pike_qty = 7;
        // Completion takes the 7 pike, then gives 1000 gold, a lucky fishing rod and +0.6 with
        // Pleon.
        DBQuest.cr(null, ref DBQuestTQ.rElmson_Pleon, "Fishing Quest", rElmson_Pleon.getName() + " has " +
            "sent you on a FISHING QUEST!\n\nYou are to find "+rFish_Pike.getName_WithQuantity(rFish_Pike_qty)+". "+
            "You should explore different fishing zones looking for "+rFish_Pike.getName()+".",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "Pikes found!",
            "You have helped "+rElmson_Pleon.getName()+" find "+rFish_Pike.getName_WithQuantity(rFish_Pike_qty)+" and they have given you a fishing rod as a reward!"
        )).mAction_OnChecked = cAction.crItemTake(rFish_Pike, rFish_Pike_qty, cAction.crItemGive(
                DBItemTQ.rGold, 1000, cAction.crItemGive(
                    DBItemTQ.rFishingRod_Lucky, 1,
            cAction.crCharacterRelationshipMod(rElmson_Pleon,0.6f))));

        /*
        * ELMSON
        * Pet Grooming
        */
        cCharacterData rElmson_Mitten = DBCharacterTQ.rElmson_Mitten;
        cItemData rHirnScale = DBItemTQ.rHirnScale;
        rDungeon_GiirhunsDen = DBPOITQ.rDungeon_GiirhunsDen; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun; rSettlement_Elmson = DBPOITQ.rSettlement_Elmson;
        cPOIData rDungeon_PoisonMarsh = DBPOITQ.rDungeon_PoisonMarsh;
        cSkillData rCraft_WeaponSmith = DBSkillTQ.rCraft_WeaponSmith; 
        // Shared by the description, the completion text and the take.
        int rHirnScale_qty = 25;
        // The title is the weapon smith skill's plain name. The completion nests six actions: take
        // 25 hirn scales, unlock rIron_Shard, 5000 weapon smith exp, 1000 gold, 15 small iron
        // ingots, and +0.6 with Mitten.
        DBQuest.cr(DBPOITQ.rDungeon_PoisonMarsh, ref DBQuestTQ.rElmson_Mitten, rCraft_WeaponSmith.getName_NoQuotesOrColor(), rElmson_Mitten.getName() + " has asked you " +
            "to prove you know about the blade, by collecting "+rHirnScale.getName_WithQuantity(rHirnScale_qty)+" from the "+rDungeon_PoisonMarsh.getNameForDialogue()+".",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "A new skill!",
            "You have proven yourself as a worthy candidate to learn the "+rCraft_WeaponSmith.getName()+" skill!"
        )).mAction_OnChecked = cAction.crItemTake(rHirnScale, rHirnScale_qty, 
            cAction.crUnlockRecipe(DBRecipeTQ.rIron_Shard, 
                cAction.crSkillExp(DBSkillTQ.rCraft_WeaponSmith, 5000, false, cAction.crItemGive(
                    DBItemTQ.rGold, 1000, cAction.crItemGive(
                        DBItemTQ.rSmithing_Ingot_Iron_S, 15,
                cAction.crCharacterRelationshipMod(rElmson_Mitten,0.6f))))));

        /*
        * [Elmson]
        * Therlun - Vlendo's Lost Goods
        */
        cCharacterData rElmson_Vlendo = DBCharacterTQ.rElmson_Vlendo; cItemData rQuestItem_StolenGoods = DBItemTQ.rQuestItem_StolenGoods;
        cPOIData rDungeon_BanditHideout = DBPOITQ.rDungeon_BanditHideout;
        // Completion: take 1 stolen-goods item, then 50 gold, a Wis scroll, a Str scroll and +0.6.
        // The Deeslthin quest's text later refers back to these recovered goods.
        DBQuest.cr(DBPOITQ.rDungeon_BanditHideout, ref DBQuestTQ.rElmson_Vlendo, "Stolen goods", rElmson_Vlendo.getName() + " has told "+
            "you that they were robbed by bandits.\n\nThey have asked you to return the "+rQuestItem_StolenGoods.getName()+" if "+
            "you find them within "+rDungeon_BanditHideout.getNameForDialogue()+".",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "Goods returned!",
            "You have returned the "+rQuestItem_StolenGoods.getName()+" to "+rElmson_Vlendo.getName()+" and they can now run their shop again!"
        )).mAction_OnChecked = cAction.crItemTake(
            rQuestItem_StolenGoods, 1, 
            cAction.crItemGive(
                DBItemTQ.rGold, 50, 
                cAction.crItemGive(
                    DBItemTQ.rScroll_Wis, 1,
                    cAction.crItemGive(
                        DBItemTQ.rScroll_Str, 1, 
                        cAction.crCharacterRelationshipMod(
                            rElmson_Vlendo,
                            0.6f)))));
        
        cCharacterData rElmson_Esrell = DBCharacterTQ.rElmson_Esrell;
        cPOIData rDungeon_YorgunMine = DBPOITQ.rDungeon_YorgunMine;
        // Esrell tree: root at Yorgun Mine, node 1 back at Elmson, and completion 2 (the softened
        // account) returned into qChild. A second completion, numbered 3, is hung beside it below.
        qChild = DBQuest.cr(DBPOITQ.rDungeon_YorgunMine, ref DBQuestTQ.rElmson_Esrell, "Lost Brother",
            rElmson_Esrell.getName()+" has asked you to investigate "+rDungeon_YorgunMine.getNameForDialogue()+
            " to find any clues about their missing brother.",
            rSettlement_Elmson
        ).addChild(DBPOITQ.rSettlement_Elmson, new cQuestData(1,
            "Bad news",
            "You have found the missing brother and he has told you the unfortunate events about the accident.\n\n"+
            "You should return to "+rElmson_Esrell.getName()+" and tell them what happened."
        )).addComplete(new cQuestData(2,
            "Showing Compassion",
            "You told "+rElmson_Esrell.getName()+" a more heroic version of events, to soften the blow of what really happened."
        ));

         // Heroic-version ending: a feathered wrap, a spawn portal stone, an oak wand and +0.6.
         qChild.mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rFeathered_Wrap, 1,
            cAction.crItemGive(
                DBItemTQ.rSpawnPortalStone, 1,
                cAction.crItemGive(
                    DBItemTQ.rOak_Wand,
                    1, cAction.crCharacterRelationshipMod(
                        rElmson_Esrell,0.6f))));

        // Truthful ending, added under the same parent as completion 2. It gives a fur belt, 2
        // dragon wings and 10 medium catalysts but lowers Esrell's relationship by 0.1, a 0.7
        // swing against the heroic ending.
        qChild.mParentQuestData.addComplete(new cQuestData(3,
            "The Hard Truth",
            "You have told "+rElmson_Esrell.getName()+" exactly what happened and the full extent of their "+
            "brother's actions."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rFur_Belt, 1,
            cAction.crItemGive(
                DBItemTQ.rDragonWing, 2,
                cAction.crItemGive(
                    DBItemTQ.rAlchemy_Catalyst_M,
                    10, cAction.crCharacterRelationshipMod(
                        rElmson_Esrell,-0.1f))));

        cCharacterData rElmson_Tonahd = DBCharacterTQ.rElmson_Tonahd;
        cItemData rQuestItem_SinrockArtifact = DBItemTQ.rQuestItem_SinrockArtifact;
        cPOIData rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock;
        // Completion takes the artefact and gives 5000 gold, one rUnrottingFlesh, a default
        // crystal bean and +0.6.
        DBQuest.cr(DBPOITQ.rDungeon_Sinrock, ref DBQuestTQ.rElmson_Tonahd, "Lost artefact",
            "There is a "+rQuestItem_SinrockArtifact.getName()+" that "+rElmson_Tonahd.getName()+
            " has asked you to find. It is somewhere \"underground\" within "+rDungeon_Sinrock.getNameForDialogue()+".",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "Artefact found!",
            "You have found the "+rQuestItem_SinrockArtifact.getName()+" and claimed your reward from "+rElmson_Tonahd.getName()+", who assures you "+
            "the artefact is in safe hands...\n\n...And will be sold for profit."
        )).mAction_OnChecked = cAction.crItemTake(
            rQuestItem_SinrockArtifact, 1, 
            cAction.crItemGive(
                DBItemTQ.rGold, 5000, cAction.crItemGive(
                    DBItemTQ.rUnrottingFlesh, 1, cAction.crItemGive(
                        DBItem.mDefaultItemCrystalBean, 1, 
                        cAction.crCharacterRelationshipMod(
                            rElmson_Tonahd,
                            0.6f)))));

        // ===== ELMSON TIER 2 QUESTS ====================================================================================
        /* c
        * [Elmson]
        * Deeslthing - Shady missing toy
        */
        cItemData rQuestItem_StuffedToy = DBItemTQ.rQuestItem_StuffedToy;
        // rShadowHeron names the bandit in this quest's texts. The Shadow Guild section reads the
        // same DBCharacterTQ field again into rShadowHeron_f.
        cCharacterData rElmson_Deeslthin = DBCharacterTQ.rElmson_Deeslthin, rShadowHeron = DBCharacterTQ.rShadowHeron;
        rDungeon_BanditHideout = DBPOITQ.rDungeon_BanditHideout; rSettlement_Firlun = DBPOITQ.rSettlement_Firlun; rSettlement_Holdune = DBPOITQ.rSettlement_Holdune;
        rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // Declared here, but first used in the Shadow Guild chain, where node 2 names this
        // character as the first target.
        cCharacterData rRhunden_Girello = DBCharacterTQ.rRhunden_Girello;
        // Tree: root at Elmson, then node 1 (Rhunden), node 2 (Shadow Guild), node 3 (Elmson),
        // node 4 (Shadow Guild) and completion 5, the deceit ending. qChild holds what addComplete
        // returned. DBPOITQ.rShadowGuild is passed as a node place just like a settlement.
        qChild = DBQuest.cr(DBPOITQ.rSettlement_Elmson, ref DBQuestTQ.rElmson_Deeslthin, "The "+rQuestItem_StuffedToy.getName_NoQuotes_NoColor(),
            rElmson_Deeslthin.getName()+" has asked you to bring them a "+rQuestItem_StuffedToy.getName()+" to calm their nerves. "+
            "It was apparently seen in "+rElmson_Vlendo.getName()+"'s shop, although it was stolen amongst other stock.\n\n"+
            "You should ask "+rElmson_Vlendo.getName()+" about it.",
            rSettlement_Elmson
        ).addChild(DBPOITQ.rSettlement_Rhunden, new cQuestData(1,
            "Missing item",
            "You have recovered "+rElmson_Vlendo.getName()+"'s stolen shop supplies, but the "+rQuestItem_StuffedToy.getName()+" was missing. There was an note left behind, stating that a bandit named "+
            rShadowHeron.getName()+" had taken the "+rQuestItem_StuffedToy.getName()+" has taken it "+
            rSettlement_Rhunden.getNameForDialogue()+" to try and sell it."
        )).addChild(DBPOITQ.rShadowGuild, new cQuestData(2,
            "Shadow Faction",
            "You were unable to locate the "+rQuestItem_StuffedToy.getName()+", but you were told that "+rShadowHeron.getName()+
            " was seen trying to sell it in "+rSettlement_Rhunden.getNameForDialogue()+" tavern. You were told that "+
            rShadowHeron.getName()+" may be found in a mysterious fortress, somewhere to the South of "+rSettlement_Rhunden.getNameForDialogue()+"."
        )).addChild(DBPOITQ.rSettlement_Elmson, new cQuestData(3,
            "A difficult choice",
            "You have met with "+rShadowHeron.getName()+" and you have decided to secretly join the "+
            "Shadow Faction. To prove your loyalty, you must tell "+rElmson_Deeslthin.getName()+" that "+
            rQuestItem_StuffedToy.getName()+" is lost, and not to pursue any "+rQuestItem_StuffedToy.getName()+
            " related investigations."
        )).addChild(DBPOITQ.rShadowGuild, new cQuestData(4,
            "A masterful deceit",
            "You have convinced "+rElmson_Deeslthin.getName()+" that the "+rQuestItem_StuffedToy.getName()+" is well "+
            "and truly lost, and to stop any attempt to investigate it further.\n\n"+
            "You should return to "+rShadowHeron.getName()+" to inform them of your success."
        )).addComplete(new cQuestData(5,
            "Shadow test",
            "You have pleased "+rShadowHeron.getName()+" with your "+
            "deception skills, but the true test is yet to come... speak to "+rShadowHeron.getName()+
            " when you are ready to embrace the way of the Shadow."
        ));

        // Deceit ending: crPlayerExp grants 10000 with two true flags, then Deeslthin's
        // relationship drops by 0.5.
        qChild.mAction_OnChecked = cAction.crPlayerExp(10000,true,true, 
            cAction.crCharacterRelationshipMod(
                    rElmson_Deeslthin, -0.5f));

        // qChild moves to node 6, added by addChild on the object the chain's addComplete
        // returned. It starts the path in which the toy is recovered.
        qChild = qChild.addChild(DBPOITQ.rSettlement_Firlun, new cQuestData(6,
            "A moral win",
            "You have confronted "+rShadowHeron.getName()+" and recovered the "+rQuestItem_StuffedToy.getName()+". "+
            "You should return to "+rElmson_Deeslthin.getName()+" and tell them the good news."
        ));

        // Node 6 gives the stuffed toy and takes 15000 gold in one nested action. The completion
        // below takes the toy again.
        qChild.mAction_OnChecked = cAction.crItemGive(DBItemTQ.rQuestItem_StuffedToy, 1, cAction.crItemTake(DBItemTQ.rGold, 15000));

        // Completion 7 grants 100000 player exp, ten times the 10000 of the deceit ending, then
        // takes the toy and gives 5000 gold, 2 crystal beans, 2 dragon wings and +0.6. Against the
        // 15000 paid at node 6, the gold balance of this path is -10000.
        qChild.addComplete(new cQuestData(7,
            "A calm storm",
            "You have provided "+rElmson_Deeslthin.getName()+" with the "+rQuestItem_StuffedToy.getName()+" to calm their nerves and "+
            "received a reward for your efforts."
        )).mAction_OnChecked = cAction.crPlayerExp(100000,true,true,cAction.crItemTake(rQuestItem_StuffedToy, 1,
                cAction.crItemGive(
                    DBItemTQ.rGold, 5000, cAction.crItemGive(
                        DBItemTQ.rCrystalBean, 2, cAction.crItemGive(
                            DBItemTQ.rDragonWing, 2, cAction.crCharacterRelationshipMod(
                            rElmson_Deeslthin,0.6f))))));

        cCharacterData rElmson_Sanniyyh = DBCharacterTQ.rElmson_Sanniyyh;
        cItemData rBoneBewitched = DBItemTQ.rBoneBewitched;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock;
        // qty_10 feeds only the description's bone count.
        long qty_10 = 10;
        // Completion: a bone axe, 1300 gold, 3 spawn portal stones and +0.6 with Sanniyyh.
        DBQuest.cr(DBPOITQ.rDungeon_Sinrock, ref DBQuestTQ.rElmson_Sanniyyh, "The dead return?",
        rElmson_Sanniyyh.getName()+" wants proof of the undead threat coming from "+rDungeon_Sinrock.getNameForDialogue()+".\n\nIf you can bring back "
            +rBoneBewitched.getName_WithQuantity(qty_10)+", "+rElmson_Sanniyyh.getName()+" will reward you for your efforts.",
            rSettlement_Elmson
        ).addComplete(new cQuestData(1,
            "Unliving proof!",
            "You have proved that the undead threat is real.\n\n"+rElmson_Sanniyyh.getName()+" thanks you for your service."
        )).mAction_OnChecked = cAction.crItemGive(DBItemTQ.rBoneAxe, 1, cAction.crItemGive(
                DBItemTQ.rGold, 1300, cAction.crItemGive(
                    DBItemTQ.rSpawnPortalStone, 3,
            cAction.crCharacterRelationshipMod(rElmson_Sanniyyh,0.6f))));


        /* c
        * [Rhunden]
        * Sammeh's Food Quest for Prylo up in Holdune
        */
        long qty_3 = 3;
        // qty_3, declared just before, sets the dish count here and is reused later for the
        // Sizeable John mushrooms.
        cItemData rCooking_RoastedMeatSpecial = DBItemTQ.rCooking_RoastedMeatSpecial;
        // rHoldune_Prylo is assigned the field it received before the main quest.
        cCharacterData rRhunden_SeasonySam = DBCharacterTQ.rRhunden_SeasonySam; rHoldune_Prylo = DBCharacterTQ.rHoldune_Prylo;
        rSettlement_Holdune = DBPOITQ.rSettlement_Holdune;
        // Declared here and reused by the Lorwyck and Coulstell cooking quests.
        cSkillData rCraft_Cooking = DBSkillTQ.rCraft_Cooking; 
        // Root at Holdune, the delivery point, with Rhunden as the final argument. Node 1 points
        // back at Rhunden for the payout. qChild ends on node 1.
        qChild = DBQuest.cr(DBPOITQ.rSettlement_Holdune, ref DBQuestTQ.rRhunden_SeasonySam, "A tall order",
            rRhunden_SeasonySam.getName() +" has an order that they need help to fulfil.\n\nYou are to create "+rCooking_RoastedMeatSpecial.getName_WithQuantity(qty_3)+
            " and deliver the order to "+rHoldune_Prylo.getName()+" in "+rSettlement_Holdune.getNameForDialogue()+"."
        , rSettlement_Rhunden).addChild(DBPOITQ.rSettlement_Rhunden, new cQuestData(1,
            "Delivered!",
            "You have delivered "+rCooking_RoastedMeatSpecial.getName_WithQuantity(qty_3)+" to "+rHoldune_Prylo.getName()+" who has already paid in advance.\n\n"+
            "You should return to "+rRhunden_SeasonySam.getName()+" to collect your reward."
        ));
        // The dishes leave the inventory at node 1, the delivery step, while the payment comes
        // from the completion below.
        qChild.mAction_OnChecked = cAction.crItemTake(rCooking_RoastedMeatSpecial, (int)qty_3);

        // Completion: 5000 gold, 2 Dex scrolls, 20 each of rich baste, honey and lemon, then 10000
        // cooking exp with true as the third argument, and +0.6.
        qChild.addComplete(new cQuestData(2,
            "A great transaction",
            "You have claimed your reward from "+rRhunden_SeasonySam.getName()+" and saved their reputation!"
        )).mAction_OnChecked = cAction.crItemGive(
                DBItemTQ.rGold, 5000, cAction.crItemGive(
                    DBItemTQ.rScroll_Dex, 2, cAction.crItemGive(
                        DBItemTQ.rRichBaste, 20, cAction.crItemGive(
                            DBItemTQ.rHoney, 20, cAction.crItemGive(
                                DBItemTQ.rLemon, 20, cAction.crSkillExp(rCraft_Cooking, 10000, true,
            cAction.crCharacterRelationshipMod(rRhunden_SeasonySam,0.6f)))))));

        /* c
        * [Rhunden]
        * Troutman frog fish quest
        */
        cItemData rFrogGross = DBItemTQ.rFrogGross;
        cCharacterData rRhunden_Troutman = DBCharacterTQ.rRhunden_Troutman;
        rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden; cSkillData rCraft_Fishing = DBSkillTQ.rCraft_Fishing;
        // qty_15 is set to 15 again. Troutman, Crossi and Flonyrin read this value from here on.
        qty_15 = 15;
        // First place null; the text hints at a secret location without naming one. Completion:
        // take 15 rFrogGross, then a crystal bean, 5 magic bait, 1500 gold, 10000 fishing exp and
        // +0.6.
        DBQuest.cr(null, ref DBQuestTQ.rRhunden_Troutman, "Frog Fishes?",
            rRhunden_Troutman.getName() +" has asked you to bring "+rFrogGross.getName_WithQuantity(qty_15)+" to them, although apparently "+
            "those are \"fishes\". You may find them in a secret, magical place...?",
            rSettlement_Rhunden
        ).addComplete(new cQuestData(1,
            "Frogs are fishes",
            "You gave "+rRhunden_Troutman.getName()+" "+rFrogGross.getName_WithQuantity(qty_15)+" and they have given you a reward in exchange!"
        )).mAction_OnChecked = cAction.crItemTake(rFrogGross, (int)qty_15, cAction.crItemGive(DBItem.mDefaultItemCrystalBean,1,
                cAction.crItemGive(DBItemTQ.rFishingBait_StickyMagic,5, 
                    cAction.crItemGive(DBItemTQ.rGold, 1500, 
                        cAction.crSkillExp(rCraft_Fishing,10000, true,
                            cAction.crCharacterRelationshipMod(rRhunden_Troutman,0.6f))))));

        /* c
        * [Rhunden]
        * Thenoth Mining
        */
        cItemData rSmithing_Ore_Gold_S = DBItemTQ.rSmithing_Ore_Gold_S;
        cCharacterData rRhunden_Thenoth = DBCharacterTQ.rRhunden_Thenoth;
        rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden; cSkillData rCraft_Mining = DBSkillTQ.rCraft_Mining;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock;
        // qty_20 feeds both texts and the (int) take.
        long qty_20 = 20;
        // The title is the gold ore's bare name. Completion: take 20 ore, then a magic pickaxe, 3
        // small frost ingots, 10 small warm ore, 10000 mining exp and +0.6.
        DBQuest.cr(DBPOITQ.rDungeon_Sinrock, ref DBQuestTQ.rRhunden_Thenoth, rSmithing_Ore_Gold_S.getName_NoQuotes_NoColor(),
            rRhunden_Thenoth.getName() +" has asked you to find "+rSmithing_Ore_Gold_S.getName_WithQuantity(qty_20)+
            ", which can be found by "+rCraft_Mining.getName()+" around "+rDungeon_Sinrock.getNameForDialogue()+".",
            rSettlement_Rhunden
        ).addComplete(new cQuestData(1,
            "A successful mine!",
            "You brought "+rSmithing_Ore_Gold_S.getName_WithQuantity(qty_20)+" to "+rRhunden_Thenoth.getName()+", and they have given you "+
            "a reward for your efforts!"
        )).mAction_OnChecked = cAction.crItemTake(rSmithing_Ore_Gold_S, (int)qty_20, cAction.crItemGive(DBItemTQ.rPickaxe_Magic, 1,
                cAction.crItemGive(DBItemTQ.rSmithing_Ingot_Frost_S, 3, 
                    cAction.crItemGive(DBItemTQ.rSmithing_Ore_Warm_S, 10, 
                        cAction.crSkillExp(rCraft_Mining,10000, true,
                            cAction.crCharacterRelationshipMod(rRhunden_Thenoth,0.6f))))));

        /*
        * [Rhunden]
        * Dlemnir Capturing creatures
        */
        cCharacterData rRhunden_Dlemnir = DBCharacterTQ.rRhunden_Dlemnir;
        cSkillData rMonster_Rearing = DBSkillTQ.rMonster_Rearing;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // q is reused to hold this root so the completion can be added in its own statement. The
        // five-creature count is written literally in the text.
        q = DBQuest.cr(null, ref DBQuestTQ.rRhunden_Dlemnir, "Creature Competition!",
            rRhunden_Dlemnir.getName() +" is holding a fun competition, and all you have to do to win is to show "+
            "them you have 5 creatures in your party!",
            rSettlement_Rhunden
        );

        // The completion only gives: 10 each of Str, Itl and End creature food, 10000 rearing exp
        // and +0.6 with Dlemnir.
        q.addComplete(new cQuestData(1,
            "You are a winner!",
            "You won the competition!\n\n\nWell, you were the only one that entered..."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 10, cAction.crItemGive(
                DBItemTQ.rCreature_Food_Itl, 10, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_End, 10, cAction.crSkillExp(rMonster_Rearing,10000, true,
            cAction.crCharacterRelationshipMod(rRhunden_Dlemnir,0.6f)))));

        /*
        * [Rhunden]
        * Chemson Alchemy Test
        */
        cCharacterData rRhunden_Chemson = DBCharacterTQ.rRhunden_Chemson;
        cSkillData rCraft_Alchemy = DBSkillTQ.rCraft_Alchemy;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // Title is 'Prove your ' plus the alchemy skill's bare name; first place null.
        q = DBQuest.cr(null, ref DBQuestTQ.rRhunden_Chemson, "Prove your "+rCraft_Alchemy.getName_NoQuotesOrColor(),
            rRhunden_Chemson.getName() +" has said that they will give you some helpful "+rCraft_Alchemy.getName()+" items if you prove that you "+
            "are proficient enough in the skill.",
            rSettlement_Rhunden
        );

        // Completion: 20 medium infusion crystals, 20 medium catalysts, 5 large infusion crystals,
        // 10000 alchemy exp and +0.6.
        q.addComplete(new cQuestData(1,
            "You are worthy",
            "You have proved your worth to "+rRhunden_Chemson.getName()+" and they have acknowledged your skill!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rAlchemy_InfusionCrystals_M, 20, cAction.crItemGive(
                DBItemTQ.rAlchemy_Catalyst_M, 20, cAction.crItemGive(
                    DBItemTQ.rAlchemy_InfusionCrystals_L, 5, cAction.crSkillExp(rCraft_Alchemy,10000, true,
            cAction.crCharacterRelationshipMod(rRhunden_Chemson,0.6f)))));
        
        /*
        * [Rhunden]
        * Ginormous Mushy Chez
        */
        cCharacterData rRhunden_SizeableJohn = DBCharacterTQ.rRhunden_SizeableJohn;
        cItemData rLegendaryMushroom = DBItemTQ.rLegendaryMushroom;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // The text reads DBEntityTQ.de_Naiad_Fire.mName directly rather than through a getName
        // call, and qty_3 still holds 3 from the Seasony Sam quest.
        q = DBQuest.cr(null, ref DBQuestTQ.rRhunden_SizeableJohn, "Sizeable mushroom",
            rRhunden_SizeableJohn.getName() +" has asked you to seek "+rLegendaryMushroom.getName_WithQuantity(qty_3)+", which you may be able to find "+
            "from creatures like "+DBEntityTQ.de_Naiad_Fire.mName+" - although they may be rare!",
            rSettlement_Rhunden
        );

        // Completion: take 3 legendary mushrooms, then 5 legendary charcoal, a culinary ring, a
        // feathered belt, a default crystal bean and +0.6.
        q.addComplete(new cQuestData(1,
            "Mushroom legend!",
            "You have found "+rLegendaryMushroom.getName_WithQuantity(qty_3)+" and given them to "+rRhunden_SizeableJohn.getName()+", who laughed at you, "+
            "but gave you a good reward!"
        )).mAction_OnChecked = cAction.crItemTake(rLegendaryMushroom, (int)qty_3, cAction.crItemGive(
                DBItemTQ.rSmithing_Charcoal_Legendary, 5, cAction.crItemGive(
                    DBItemTQ.rRingOfCulinaryWellness, 1, cAction.crItemGive(
                        DBItemTQ.rFeathered_Belt, 1, cAction.crItemGive(
                            DBItem.mDefaultItemCrystalBean, 1, 
        cAction.crCharacterRelationshipMod(rRhunden_SizeableJohn,0.6f))))));

        /* c
        * [Rhunden]
        * Blinmo Capturing creatures
        */
        cCharacterData rRhunden_Blinmo = DBCharacterTQ.rRhunden_Blinmo;
        cSkillData rMonster_Capturing = DBSkillTQ.rMonster_Capturing; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        cPOIData rDungeon_KihnHide = DBPOITQ.rDungeon_KihnHide;
        // Blinmo tree: root at Kihn Hide, node 1 with a null place (the text gives no location for
        // the second creature), then completion 2. cTextCol.gold colours the creature names inside
        // the strings.
        qChild = DBQuest.cr(DBPOITQ.rDungeon_KihnHide, ref DBQuestTQ.rRhunden_Blinmo, "Curfian show!",
            "You need to tame and capture a "+cTextCol.gold("'Curfian'")+" and show it to "+rRhunden_Blinmo.getName()+" for a reward!\n\n"+
            cTextCol.gold("'Curfians'")+" can apparently be found within "+rDungeon_KihnHide.getNameForDialogue()+".",
            rSettlement_Rhunden
        ).addChild(null, new cQuestData(1,
            "Felworm show!",
            "Pleased by your efforts to find a "+cTextCol.gold("'Curfian'")+", "+rRhunden_Blinmo.getName()+" has asked you to "+
            "tame and capture a "+cTextCol.gold("'Felworm'")+".\n\nIt is uncertain where "+cTextCol.gold("'Felworms'")+" live, so it's "+
            "best to explore..."
        ));
        // Node 1's reward: 5 of each creature food, 20 medium and 15 large bait, 10000 capturing
        // exp, +0.6.
        qChild.mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 5, cAction.crItemGive(
                DBItemTQ.rCreature_Food_Itl, 5, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_End, 5, cAction.crItemGive(
                        DBItemTQ.rCreature_Bait_M, 20, cAction.crItemGive(
                            DBItemTQ.rCreature_Bait_L, 15, cAction.crSkillExp(rMonster_Capturing,10000, true,
            cAction.crCharacterRelationshipMod(rRhunden_Blinmo,0.6f)))))));

        // Completion 2 doubles the food to 10 each and the exp to 20000, so the whole quest gives
        // 30000 capturing exp and +1.2 with Blinmo.
        qChild.addComplete(new cQuestData(2,
            "Creature show off!",
            "You have satisfied the needs of "+rRhunden_Blinmo.getName()+" to see various creatures, and you have "+
            "been rewarded for your efforts."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 10, cAction.crItemGive(
                DBItemTQ.rCreature_Food_Itl, 10, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_End, 10, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_L, 3, cAction.crItemGive(
                            DBItemTQ.rCreature_SnareTrap_L, 10, cAction.crSkillExp(rMonster_Capturing,20000, true,
            cAction.crCharacterRelationshipMod(rRhunden_Blinmo,0.6f)))))));

        /*
        * [Rhunden]
        * Cadty Combat test
        */
        cCharacterData rRhunden_Cadty = DBCharacterTQ.rRhunden_Cadty;
        // Declared here and reused by Domyu's quest for its exp reward.
        cSkillData rMelee = DBSkillTQ.rMelee;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // Title is the melee skill's bare name plus ' Combat'.
        q = DBQuest.cr(null, ref DBQuestTQ.rRhunden_Cadty, rMelee.getName_NoQuotesOrColor()+" Combat",
            rRhunden_Cadty.getName() +" has mentioned a reward scheme for worthy adventurers, all you have to do is prove you are proficient in "+
            rMelee.getName()+" combat and you will receive a reward!",
            rSettlement_Rhunden
        );

        // Completion gives five items (gold flail, gold halberd, gold stud shield, officer's
        // dagger, 2 dragon wings) and +0.6, with no skill exp.
        q.addComplete(new cQuestData(1,
            "Combat ready!",
            "You have proved that you are a warrior to rely on, and "+rRhunden_Cadty.getName()+" has given you some helpful "+
            "items for your quest!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rGold_Flail, 1, cAction.crItemGive(
                DBItemTQ.rGold_Halberd, 1, cAction.crItemGive(
                    DBItemTQ.rGold_StudShield, 1, cAction.crItemGive(
                        DBItemTQ.rOfficersDagger, 1, cAction.crItemGive(
                            DBItemTQ.rDragonWing, 2, 
        cAction.crCharacterRelationshipMod(rRhunden_Cadty,0.6f))))));
            
        /*
        * [Rhunden]
        * Quiss School of Magic Test
        */
        cCharacterData rRhunden_Quiss = DBCharacterTQ.rRhunden_Quiss;
        cSkillData rMagicDestruction = DBSkillTQ.rMagicDestruction;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // The title is the destruction magic skill's bare name.
        q = DBQuest.cr(null, ref DBQuestTQ.rRhunden_Quiss, rMagicDestruction.getName_NoQuotesOrColor(),
            rRhunden_Quiss.getName() +" has mentioned a reward scheme for worthy adventurers, all you have to do is prove you are proficient in "+
            rMagicDestruction.getName()+" combat and you will receive a reward!",
            rSettlement_Rhunden
        );

        // Completion: oak staff, dim-lit crown, silk hand charms, a crystal bean, dim-lit gem
        // boots and +0.6.
        q.addComplete(new cQuestData(1,
            "Mighty warlock!",
            "You have proved that you are a warlock to rely on, and "+rRhunden_Quiss.getName()+" has given you some helpful "+
            "items for your quest!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rOak_Staff, 1, cAction.crItemGive(
                DBItemTQ.rDimlit_Crown, 1, cAction.crItemGive(
                    DBItemTQ.rSilk_HandCharms, 1, cAction.crItemGive(
                        DBItemTQ.rCrystalBean, 1, cAction.crItemGive(
                            DBItemTQ.rDimlit_GemBoots, 1,
        cAction.crCharacterRelationshipMod(rRhunden_Quiss,0.6f))))));

        /*
        * [Rhunden]
        * Loppeni Melee Sale
        */
        cCharacterData rRhunden_Loppeni = DBCharacterTQ.rRhunden_Loppeni;
        rDungeon_Sinrock = DBPOITQ.rDungeon_Sinrock; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // The title is the default crystal bean's bare name, and the text prints the decorated
        // name.
        q = DBQuest.cr(null, ref DBQuestTQ.rRhunden_Loppeni, DBItem.mDefaultItemCrystalBean.getName_NoQuotes_NoColor(),
            rRhunden_Loppeni.getName() +" has a "+DBItem.mDefaultItemCrystalBean.getName()+" for sale! Speak to them for a price.",
            rSettlement_Rhunden
        );

        // Gives DBItemTQ.rCrystalBean, while the texts name DBItem.mDefaultItemCrystalBean.
        q.addComplete(new cQuestData(1,
            "Bean warrior!",
            "You have purchased the "+DBItem.mDefaultItemCrystalBean.getName()+" from "+rRhunden_Loppeni.getName()+"!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCrystalBean, 1);

        /* c
        * [Rhunden]
        * Freeis Winning Cards
        */
        cCharacterData rRhunden_Freeis = DBCharacterTQ.rRhunden_Freeis;
        // The 15 shiny cards are written literally in the text.
        qChild = DBQuest.cr(null, ref DBQuestTQ.rRhunden_Freeis, "Shiny cards!",
            rRhunden_Freeis.getName() +" has asked you to collect 15 shiny cards by winning them off other people "+
            "when playing "+cLanguage.CARDGAME_NAME.getName_WithColor()+".",
            rSettlement_Rhunden
        );
        // Completion: a crystal bean, an Itl scroll and a Wis scroll, with no relationship change.
        qChild.addComplete(new cQuestData(1,
            "Shiny collector!",
            "You have shown "+rRhunden_Freeis.getName()+" your card collection and they are very impressed, and will now play "+
            cLanguage.CARDGAME_NAME.getName_WithColor()+" with you!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCrystalBean, 1, cAction.crItemGive(
                DBItemTQ.rScroll_Itl, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Wis, 1)));

        /*
        * [Rhunden]
        * Saussy Hunt for Horns
        */
        cCharacterData rRhunden_Saussy = DBCharacterTQ.rRhunden_Saussy;
        cItemData rRhagdolosHorn = DBItemTQ.rRhagdolosHorn;
        cPOIData rDungeon_Torjunn = DBPOITQ.rDungeon_Torjunn; rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // int count shared by the title-free texts and the take, so crItemTake receives it without
        // a cast.
        int rRhagdolosHorn_qty = 15;
        // The title is the horn item's bare name. Completion: take 15 horns, then an Exp, a Str
        // and an End scroll.
        DBQuest.cr(DBPOITQ.rDungeon_Torjunn, ref DBQuestTQ.rRhunden_Saussy, rRhagdolosHorn.getName_NoQuotes_NoColor(),
            rRhunden_Saussy.getName() +" has challenged you to retrieve "+rRhagdolosHorn.getName_WithQuantity(rRhagdolosHorn_qty)+", "+
            "which can be found from beasts within "+rDungeon_Torjunn.getNameForDialogue()+".",
            rSettlement_Rhunden
        ).addComplete(new cQuestData(1,
            "Slayer",
            "You have found "+rRhagdolosHorn.getName_WithQuantity(rRhagdolosHorn_qty)+" and shown them to "+rRhunden_Saussy.getName()+", "+
            "who congratulated you for your feat."
        )).mAction_OnChecked = cAction.crItemTake(rRhagdolosHorn, rRhagdolosHorn_qty, cAction.crItemGive(
                DBItemTQ.rScroll_Exp, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Str, 1, cAction.crItemGive(
                        DBItemTQ.rScroll_End, 1))));

        /*
        * [Holdune]
        * Domyu's Lost Trinket
        */
        cItemData rQuestItem_LostArmourTrinket = DBItemTQ.rQuestItem_LostArmourTrinket;
        cCharacterData rHoldune_Domyu = DBCharacterTQ.rHoldune_Domyu;
        cPOIData rDungeon_SmugglersDen = DBPOITQ.rDungeon_SmugglersDen; rSettlement_Holdune = DBPOITQ.rSettlement_Holdune;
        // Completion: take the trinket, then an amulet of strength, a Str scroll, 10000 exp in
        // rMelee from the Cadty section, and +0.6.
        DBQuest.cr(DBPOITQ.rDungeon_SmugglersDen, ref DBQuestTQ.rHoldune_Domyu, "Lost Trinket",
            rHoldune_Domyu.getName()+" has asked you to look for a "+
            rQuestItem_LostArmourTrinket.getName()+" that may be within "+rDungeon_SmugglersDen.getNameForDialogue()+".",
            rSettlement_Holdune
        ).addComplete(new cQuestData(1,
            "Found an heirloom",
            "You have recovered the "+rQuestItem_LostArmourTrinket.getName()+" and "+rHoldune_Domyu.getName()+" "+
            "has explained that it was a family heirloom. They have rewarded you for your deeds."
        )).mAction_OnChecked = cAction.crItemTake(
            rQuestItem_LostArmourTrinket, 1, cAction.crItemGive(
                DBItemTQ.rAmuletOfStrength, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Str, 1, cAction.crSkillExp(rMelee,10000, true,
            cAction.crCharacterRelationshipMod(rHoldune_Domyu,0.6f)))));

        /*
        * [Holdune]
        * Yarn MagicWeaving skill tests
        */
        cCharacterData rHoldune_Yarrrn = DBCharacterTQ.rHoldune_Yarrrn;
        rCraft_MagicWeaving = DBSkillTQ.rCraft_MagicWeaving;
        rSettlement_Holdune = DBPOITQ.rSettlement_Holdune;
        // Title is 'Judge my ' plus the weaving skill's bare name. Completion: a ring, 20
        // brilliant large, 15 quality large and 5 legendary small linen, 10000 weaving exp and
        // +0.6.
        DBQuest.cr(null, ref DBQuestTQ.rHoldune_Yarrrn, "Judge my "+rCraft_MagicWeaving.getName_NoQuotesOrColor(),
            rHoldune_Yarrrn.getName()+" will help you with "+rCraft_MagicWeaving.getName()+" if you can prove yourself "+
            "worthy in the craft.\n\nCheck back with them once you improve your skill enough to impress them.",
            rSettlement_Holdune
        ).addComplete(new cQuestData(1,
            "Keep the loom spun.",
            "You have impressed "+rHoldune_Yarrrn.getName()+" with your "+rCraft_MagicWeaving.getName()+" skill and "+
            "they have awarded you with items to help your crafting career."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rFishbiten_Ring, 1, cAction.crItemGive(
                DBItemTQ.rMagicWeaving_LinenBrilliant_L, 20, cAction.crItemGive(
                    DBItemTQ.rMagicWeaving_LinenQuality_L, 15, cAction.crItemGive(
                        DBItemTQ.rMagicWeaving_LinenLegendary_S, 5, cAction.crSkillExp(rCraft_MagicWeaving,10000,true,
            cAction.crCharacterRelationshipMod(rHoldune_Yarrrn,0.6f))))));

        /*
        * [Holdune]
        * Blossun's Granny Gift
        */
        cItemData rQuestItem_AlchemistsGiftBox = DBItemTQ.rQuestItem_AlchemistsGiftBox;
        cCharacterData rHoldune_Blossun = DBCharacterTQ.rHoldune_Blossun, rHoldune_Cradley = DBCharacterTQ.rHoldune_Cradley;
        rSettlement_Holdune = DBPOITQ.rSettlement_Holdune; rCraft_Alchemy = DBSkillTQ.rCraft_Alchemy;
        // Tree: root, node 1 (the purchase) returned into qChild, then completion 2.
        qChild = DBQuest.cr(DBPOITQ.rSettlement_Holdune, ref rHoldune_Blossun_And_Cradley, "Help a friend", 
            rHoldune_Blossun.getName()+" has expressed concern over "+rHoldune_Cradley.getName()+"'s "+
            "financial well-being. They have suggested you visit "+rHoldune_Cradley.getName()+" and offer "+
            "to purchase a special "+rQuestItem_AlchemistsGiftBox.getName()+" to give them a financial boost.",
            rSettlement_Holdune
        ).addChild(DBPOITQ.rSettlement_Holdune, new cQuestData(1,
            "An expensive box",
            "You have purchased the "+rQuestItem_AlchemistsGiftBox.getName()+" from "+rHoldune_Cradley.getName()+
            " at quite a price! You should report back to "+rHoldune_Blossun.getName()+"."
        ));
        // Node 1 takes 25000 of DBItem.mCurrencyItemData, gives the gift box and adds +0.6 with
        // Blossun.
        qChild.mAction_OnChecked = cAction.crItemTake(DBItem.mCurrencyItemData, 25000,
            cAction.crItemGive(rQuestItem_AlchemistsGiftBox, 1,
            cAction.crCharacterRelationshipMod(rHoldune_Blossun,0.6f)));

        // Completion 2 takes the box back and gives catalysts, crystals, 10 large elixirs, 5000
        // gold and another +0.6. Worked gold balance: -25000 at node 1, +5000 here, so -20000
        // overall, with +1.2 relationship.
        qChild.addComplete(new cQuestData(2,
            "Reward for a kind deed",
            "You successfully carried out "+rHoldune_Blossun.getName()+"'s request, and as a reward for your kindness "+
            "they have given you the contents of the "+rQuestItem_AlchemistsGiftBox.getName()+", and a few extra items!"
        )).mAction_OnChecked = cAction.crItemTake(rQuestItem_AlchemistsGiftBox, 1, cAction.crItemGive(
                DBItemTQ.rAlchemy_Catalyst_M, 30, cAction.crItemGive(
                    DBItemTQ.rAlchemy_Catalyst_L, 20, cAction.crItemGive(
                        DBItemTQ.rAlchemy_InfusionCrystals_L, 20, cAction.crItemGive(
                            DBItemTQ.rElixer_L, 10, cAction.crItemGive(
                                DBItemTQ.rGold, 5000,
            cAction.crCharacterRelationshipMod(rHoldune_Blossun,0.6f)))))));

        /* c
        * [Holdune] Capturing
        */
        cCharacterData rHoldune_Mundurl = DBCharacterTQ.rHoldune_Mundurl;
        rMonster_Capturing = DBSkillTQ.rMonster_Capturing;
        // The level 50 requirement is written literally in the text.
        q = DBQuest.cr(null, ref DBQuestTQ.rHoldune_Mundurl, "Rate my Creature",
            rHoldune_Mundurl.getName()+" has asked you to show them a very strong level 50 creature, for a reward!",
            rSettlement_Holdune
        );

        // Completion: 20 of each creature food, 3 large and 1 legendary morph stone, 10000
        // capturing exp, +0.6.
        q.addComplete(new cQuestData(1,
            "Impressive",
            "You have demonstrated your skills for raising Creatures and "+rHoldune_Mundurl.getName()+" has given you "+
            "a reward for your efforts.\n\nIt's good for business, apparently."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 20, cAction.crItemGive(
                DBItemTQ.rCreature_Food_End, 20, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_Itl, 20, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_L, 3, cAction.crItemGive(
                            DBItemTQ.rCreature_MorphStone_Legendary, 1,
            cAction.crSkillExp(rMonster_Capturing,10000, true,
            cAction.crCharacterRelationshipMod(rHoldune_Mundurl,0.6f)))))));

        /*
        * [Holdune]
        * Gorimene Cards - beat Rhunden
        */
        cCharacterData rHoldune_Gorimene = DBCharacterTQ.rHoldune_Gorimene;
        rMonster_Capturing = DBSkillTQ.rMonster_Capturing;
        rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
        // Title is 'Beat ' plus Rhunden's plain name through mLanguage.getName. The reward
        // includes DBItem.mDefaultItemDragonWing, the base-table dragon wing rather than a
        // DBItemTQ one.
        DBQuest.cr(DBPOITQ.rSettlement_Holdune, ref DBQuestTQ.rHoldune_Gorimene, "Beat "+rSettlement_Rhunden.mLanguage.getName(),
            rHoldune_Gorimene.getName()+" is strangely obsessed with "+cLanguage.CARDGAME_NAME.getName_WithColor()+
            ", and has asked you to beat everyone in "+rSettlement_Rhunden.getNameForDialogue()+" at the card game!",
            rSettlement_Holdune
        ).addComplete(new cQuestData(1,
            "Card warrior!",
            rHoldune_Gorimene.getName()+" acknowledged your feat of beating everyone in "+rSettlement_Rhunden.getNameForDialogue()+
            " at "+cLanguage.CARDGAME_NAME.getName_WithColor()+", and will now play with you!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rScroll_Exp, 1, cAction.crItemGive(
                DBItemTQ.rScroll_Stealth, 1, cAction.crItemGive(
                    DBItem.mDefaultItemDragonWing, 1,
        cAction.crCharacterRelationshipMod(rHoldune_Gorimene,0.6f))));

        /*
        * [Holdune]
        * Satdy's Camel
        */
        cCharacterData rHoldune_Satdy = DBCharacterTQ.rHoldune_Satdy;
        rMonster_Capturing = DBSkillTQ.rMonster_Capturing;
        // First place null. Completion: Itl, Stealth and Luck scrolls and +0.6 with Satdy.
        DBQuest.cr(null, ref DBQuestTQ.rHoldune_Satdy, "Show me a Camel",
            rHoldune_Satdy.getName()+" has asked you to show them a ridable Camel! There is apparently a "+
            "Camel stable nearby...?",
            rSettlement_Holdune
        ).addComplete(new cQuestData(1,
            "Great slappy-lump",
            rHoldune_Satdy.getName()+" has seen your great big ol' ridable Camel and gave you a reward for some reason."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rScroll_Itl, 1, cAction.crItemGive(
                DBItemTQ.rScroll_Stealth, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Luck, 1,
        cAction.crCharacterRelationshipMod(rHoldune_Satdy,0.6f))));

        /*
        * [Holdune]
        * Crossi Cactus Sap
        */
        cItemData rCactusSap = DBItemTQ.rCactusSap;
        cCharacterData rHoldune_Crossi = DBCharacterTQ.rHoldune_Crossi;
        // qty_15 still holds 15 from the Troutman section. Completion: take 15 cactus sap, then
        // two rings, 3 spawn portal stones and a Wis scroll, with no relationship change.
        DBQuest.cr(DBPOITQ.rSettlement_Holdune, ref DBQuestTQ.rHoldune_Crossi, "Moving Cacti?",
            "Apparently there are moving cacti in desert! "+rHoldune_Crossi.getName()+" has asked you to "+
            "find "+rCactusSap.getName_WithQuantity(qty_15)+" for them to use in their \"studies\".",
            rSettlement_Holdune
        ).addComplete(new cQuestData(1,
            "Sappy goodness",
            "You have found "+rCactusSap.getName_WithQuantity(qty_15)+" and given them to "+rHoldune_Crossi.getName()+", "+
            "who is now fully believing of the moving cacti that exist in the desert!"
        )).mAction_OnChecked = cAction.crItemTake(
            rCactusSap, (int)qty_15, cAction.crItemGive(
                DBItemTQ.rBeastLure_Ring, 1, cAction.crItemGive(
                    DBItemTQ.rGemHeat_Ring, 1, cAction.crItemGive(
                        DBItemTQ.rSpawnPortalStone, 3, cAction.crItemGive(
                            DBItemTQ.rScroll_Wis, 1)))));

        /*
        * [Holdune]
        * Wunfeid's think you're tough quest
        */
        cItemData rLichSkull = DBItemTQ.rLichSkull;
        cCharacterData rHoldune_Wunfeid = DBCharacterTQ.rHoldune_Wunfeid;
        // qty_25 sets the lich skull count in both texts and the take.
        long qty_25 = 25;
        // Reward chain after the take: rStrengthOfTheGiants, then Str, Stealth and Exp scrolls,
        // with no skill exp or relationship change.
        DBQuest.cr(null, ref DBQuestTQ.rHoldune_Wunfeid, "Think you're tough?",
            rHoldune_Wunfeid.getName()+" thinks that you think that you are tough.\n\nThey have challenged "+
            "you to collect "+rLichSkull.getName_WithQuantity(qty_25)+", which are found from dreadful "+
            "creatures known as liches.",
            rSettlement_Holdune
        ).addComplete(new cQuestData(1,
            "Yes, you are tough.",
            "You have found "+rLichSkull.getName_WithQuantity(qty_25)+" and given them to "+rHoldune_Wunfeid.getName()+
            ", who is in awe at your incredible display of strength."
        )).mAction_OnChecked = cAction.crItemTake(
            rLichSkull, (int)qty_25, cAction.crItemGive(
                DBItemTQ.rStrengthOfTheGiants, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Str, 1, cAction.crItemGive(
                        DBItemTQ.rScroll_Stealth, 1, cAction.crItemGive(
                            DBItemTQ.rScroll_Exp, 1)))));


        /* c
        * [Lorwyck]
        * Feast Maker Yunlimb
        */
        cItemData rCooking_FishSalad = DBItemTQ.rCooking_FishSalad, rCooking_BoringFish = DBItemTQ.rCooking_BoringFish,
            rCooking_FishZesty = DBItemTQ.rCooking_FishZesty, rCooking_PoachedFish = DBItemTQ.rCooking_PoachedFish, rCooking_FriedShellfish = DBItemTQ.rCooking_FriedShellfish;
        cCharacterData rLorwyck_FeastMaker = DBCharacterTQ.rLorwyck_FeastMaker;
        // Both are assigned the fields they already hold. The completion nests eleven actions:
        // five takes, four gives, 20000 cooking exp and a full +1 with the Feast Maker; +1 is the
        // relationship step that nearly all Lorwyck and Coulstell rewards use.
        rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle; rCraft_Cooking = DBSkillTQ.rCraft_Cooking;
        // The requested dishes are listed in the text. The completion action takes one of each
        // requested dish.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_FeastMaker, "Judge my "+rCraft_Cooking.getName_NoQuotesOrColor(),
            rLorwyck_FeastMaker.getName()+" has asked you to bring them a variety of dishes to prove your skill in " +
            rCraft_Cooking.getName()+". Bring them the following: "+
            rCooking_FishSalad.getName()+", "+rCooking_BoringFish.getName()+", "+rCooking_FishZesty.getName()+", "+rCooking_PoachedFish.getName()+", and "+
            rCooking_FriedShellfish.getName()+"!",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Professional",
            "You have proved your skill in "+rCraft_Cooking.getName()+", and "+rLorwyck_FeastMaker.getName()+
            " has helped you improve your skill further."
        )).mAction_OnChecked = cAction.crItemTake(
            rCooking_FishSalad, 1, cAction.crItemTake(rCooking_BoringFish, 1, cAction.crItemTake(rCooking_FishZesty, 1,
            cAction.crItemTake(rCooking_PoachedFish, 1, cAction.crItemTake(rCooking_FriedShellfish, 1, cAction.crItemGive(
                DBItemTQ.rMountainWhisphered_Ring, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Luck, 1, cAction.crItemGive(
                        DBItemTQ.rRichBaste, 20, cAction.crItemGive(
                            DBItemTQ.rSpecialSauce, 20, cAction.crSkillExp(rCraft_Cooking,20000,true,
        cAction.crCharacterRelationshipMod(rLorwyck_FeastMaker,1f)))))))))));

        /*
        * Lorwyck
        * Sheechan Fishmaster Quest on Benny
        */
        cCharacterData rLorwyck_SheechanFisher = DBCharacterTQ.rLorwyck_SheechanFisher;
        cItemData rFish_BennyFish = DBItemTQ.rFish_BennyFish;
        rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle; rCraft_Fishing = DBSkillTQ.rCraft_Fishing;
        // The b suffix exists because qty_10 is already declared earlier in this method.
        long qty_10b = 10;
        // The text uses the getName overload that takes a count, not getName_WithQuantity.
        // Completion: take 10 Benny fish, then a crystal bean, Luck and BeastTale scrolls, a rod,
        // 15000 fishing exp and +1.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_SheechanFisher, "Benny the Immortal",
            "A strange \"demon\" fisher named "+rLorwyck_SheechanFisher.getName()+" has curiously asked you to "+
            "bring them "+rFish_BennyFish.getName(qty_10b)+"... It's very strange.",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Rest in Piece, fish.",
            rLorwyck_SheechanFisher.getName()+" seemed to let their guard down when you gave them "+rFish_BennyFish.getName(qty_10b)+"... A "+
            "strange event indeed."
        )).mAction_OnChecked = cAction.crItemTake(
            rFish_BennyFish, (int)qty_10b, cAction.crItemGive(
                DBItem.mDefaultItemCrystalBean, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Luck, 1, cAction.crItemGive(
                        DBItemTQ.rScroll_BeastTale, 1, cAction.crItemGive(
                            DBItemTQ.rFishingRod_OfGiantPower, 1, cAction.crSkillExp(rCraft_Fishing,15000,true,
        cAction.crCharacterRelationshipMod(rLorwyck_SheechanFisher,1f)))))));

        /* TQ
        * [Lorwyck]
        * Flelsin Smelting Skill
        */
        cItemData rAnvilConfessions = DBItemTQ.rAnvilConfessions;
        cCharacterData rLorwyck_Flelsin = DBCharacterTQ.rLorwyck_Flelsin;
        cPOIData rDungeon_KrinsorDam = DBPOITQ.rDungeon_KrinsorDam; rCraft_Smelting = DBSkillTQ.rCraft_Smelting;
        cPOIData rPlace_LorwyckLibrary = DBPOITQ.rPlace_LorwyckLibrary;
        // Single-book count, cast to int for the take.
        long qty_1b = 1;
        // The first place is the local rDungeon_KrinsorDam rather than a DBPOITQ field.
        // Completion: take the book, then a legendary pickaxe, a Luck scroll, 20 large dark and 20
        // large light ingots, 10 medium legendary ingots, 15000 smelting exp and +1.
        DBQuest.cr(rDungeon_KrinsorDam, ref DBQuestTQ.rLorwyck_Flelsin, "Oh come on!",
            rLorwyck_Flelsin.getName()+", a rather aggressive blacksmith, is looking for the book "+rAnvilConfessions.getName()+". Apparently "+
            "it's somewhere wet, perhaps a Dam? Or, if you've already found it, "+rPlace_LorwyckLibrary.getNameForDialogue()+" may be able "+
            "to sell you a copy!",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Anvil secrets",
            "You gave "+rLorwyck_Flelsin.getName()+" the book "+rAnvilConfessions.getName()+", and they have rewarded you for your efforts."
        )).mAction_OnChecked = cAction.crItemTake(
            rAnvilConfessions, (int)qty_1b, cAction.crItemGive(
                DBItemTQ.rPickaxe_Legendary, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Luck, 1, cAction.crItemGive(
                        DBItemTQ.rSmithing_Ingot_Dark_L, 20, cAction.crItemGive(
                            DBItemTQ.rSmithing_Ingot_Light_L, 20, cAction.crItemGive(
                                DBItemTQ.rSmithing_Ingot_Legendary_M, 10, cAction.crSkillExp(rCraft_Smelting,15000,true,
        cAction.crCharacterRelationshipMod(rLorwyck_Flelsin,1f))))))));

        /*
        * Lorwyck
        * Werigle Shop Investor
        */
        cItemData rGold = DBItemTQ.rGold;
        // Declared here and reused for Yunrul's 8000 gold take and the Camel quest's 100000.
        cCharacterData rLorwyck_Werline = DBCharacterTQ.rLorwyck_Werline;
        rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle; cSkillData rBartering = DBSkillTQ.rBartering;
        
        // Shared by both texts and the take.
        long qty_10000 = 10000;
        // Worked balance: the player pays 10000 gold and gets back a Luck scroll, an Itl scroll,
        // 20000 bartering exp and +1 with Werline.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_Werline, "A great deal!",
            rLorwyck_Werline.getName()+" has asked you to invest a measly "+rGold.getName(qty_10000)+" into their shop."+
            "\n\n\nThey have assured you it's a great deal.",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "A bad deal...",
            "You invested "+rGold.getName(qty_10000)+" into "+rLorwyck_Werline.getName()+"'s business, and they basically just laughed "+
            "at you.\n\n\nWho knows if it was a worthwhile deal?"
        )).mAction_OnChecked = cAction.crItemTake(
            rGold, (int)qty_10000, cAction.crItemGive(
                DBItemTQ.rScroll_Luck, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Itl, 1, cAction.crSkillExp(rBartering,20000,true,
        cAction.crCharacterRelationshipMod(rLorwyck_Werline,1f)))));

        /*
        * [Lorwyck]
        * Juntilf Gemlady wants Power gems
        */
        cCharacterData rLorwyck_Juntilf = DBCharacterTQ.rLorwyck_Juntilf;
        rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle; rCraft_JewelSmith = DBSkillTQ.rCraft_JewelSmith;
        
        // The 10 Power Gems are written literally in both texts. Completion: 20 large, 10 potent
        // medium and 7 potent large crystals, 1000 gold, a Luck scroll, 20000 jewel smithing exp
        // and +1.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_Juntilf, "Power Gem",
            rLorwyck_Juntilf.getName()+" has asked you to demonstrate your "+rCraft_JewelSmith.getName()+" skill "+
            "by presenting them with "+
            "10 Power Gems.",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Brilliance!",
            "You have shown that you have created 10 Power Gems and "+rLorwyck_Juntilf.getName()+" has acknowledged your skill."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rJewelers_Crystal_L, 20, cAction.crItemGive(
                DBItemTQ.rJewelers_CrystalPotent_M, 10, cAction.crItemGive(
                    DBItemTQ.rJewelers_CrystalPotent_L, 7, cAction.crItemGive(
                        DBItemTQ.rGold, 1000, cAction.crItemGive(
                            DBItemTQ.rScroll_Luck, 1, cAction.crSkillExp(rCraft_JewelSmith,20000,true,
        cAction.crCharacterRelationshipMod(rLorwyck_Juntilf,1f)))))));

        /*
        * [Lorwyck]
        * Drengal Creatures Capturing
        */
        cCharacterData rLorwyck_Drengal = DBCharacterTQ.rLorwyck_Drengal;
        rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle; rMonster_Capturing = DBSkillTQ.rMonster_Capturing;
        
        // The c suffix is needed because qty_10 and qty_10b are already declared.
        long qty_10c = 10;
        // qty_10c is concatenated into the text as a plain number. The completion gives food, 5
        // large and 2 legendary morph stones, 20000 exp to rMonster_Rearing and +1.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_Drengal, "Creature Challenge",
            rLorwyck_Drengal.getName()+" is quite elegant, and has asked you to show them a full Creature party, "+
            "made up of "+qty_10c+" Creatures.",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Challenge Acquainted!",
            "Elegant "+rLorwyck_Drengal.getName()+" has witnessed your full Creature party and congratulated your achievement."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 20, cAction.crItemGive(
                DBItemTQ.rCreature_Food_End, 20, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_Itl, 20, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_L, 5, cAction.crItemGive(
                            DBItemTQ.rCreature_MorphStone_Legendary, 2, cAction.crSkillExp(rMonster_Rearing,20000,true,
        cAction.crCharacterRelationshipMod(rLorwyck_Drengal,1f)))))));

        /*
        * [Lorwyck]
        * Ilsul Exotic Meat
        */
        cItemData rLurtakBlubber = DBItemTQ.rLurtakBlubber;
        cCharacterData rLorwyck_Ilsul = DBCharacterTQ.rLorwyck_Ilsul;
        rSettlement_LorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle; rMonster_Rearing = DBSkillTQ.rMonster_Rearing;
        long qty_15b = 15;
        // The 15 blubber appear only in the text. Completion: 1000 gold, 30 legendary raw meat, a
        // Str scroll and +1.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_Ilsul, "Exotic Meat",
            "What does "+DBEntityTQ.de_Lutrak.mName+" taste like? "+rLorwyck_Ilsul.getName()+" asks the great question. "+
            "Source "+rLurtakBlubber.getName(qty_15b)+" and bring them to "+rLorwyck_Ilsul.getName()+".",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Disgusting..!",
            "Unfortunately, "+rLorwyck_Ilsul.getName()+" was repulsed by the "+rLurtakBlubber.getName()+" and told you to just keep it, "+
            "along with a small reward."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rGold, 1000, cAction.crItemGive(
                DBItemTQ.rRawMeat_Legendary, 30, cAction.crItemGive(
                    DBItemTQ.rScroll_Str, 1,
            cAction.crCharacterRelationshipMod(rLorwyck_Ilsul,1f))));
        
        /* c
        * [Lorwyck]
        * Yunrul's broken broach, fix it by paying Juntilf 8000 gold
        */
        cItemData rQuestItem_BrokenBroach = DBItemTQ.rQuestItem_BrokenBroach, rQuestItem_BrokenBroach_Repaired = DBItemTQ.rQuestItem_BrokenBroach_Repaired;
        cCharacterData rLorwyck_Yunrul = DBCharacterTQ.rLorwyck_Yunrul; rLorwyck_Juntilf = DBCharacterTQ.rLorwyck_Juntilf;
        // Another local for the Lorwyck Castle field, used as node 1's place.
        cPOIData pLorwyckCastle = DBPOITQ.rSettlement_LorwyckCastle;
        // Tree: root (receive the broach), then node 1 (the repair), then completion 2. The root
        // carries its own action.
        qChild = DBQuest.cr(DBPOITQ.rSettlement_LorwyckCastle, ref DBQuestTQ.rLorwyck_Yunrul, "Mother's Broach",
            "You were given a "+rQuestItem_BrokenBroach.getName()+" from "+rLorwyck_Yunrul.getName()+", who sadly cannot afford to get it fixed."+
            "\n\n\nThey asked you to get it fixed by "+rLorwyck_Juntilf.getName()+".",
            rSettlement_LorwyckCastle
        );
        // The root gives the broken broach that node 1's action takes back.
        qChild.mAction_OnChecked = cAction.crItemGive(rQuestItem_BrokenBroach, 1);

        // qChild moves to node 1 so its action and the completion can be attached.
        qChild = qChild.addChild(pLorwyckCastle, new cQuestData(1,
            "Fixed!",
            "You have paid a pricey sum to get the "+rQuestItem_BrokenBroach_Repaired.getName()+", you should return it to "+rLorwyck_Yunrul.getName()+"."
        ));
        // Node 1 takes 8000 gold and the broken broach and gives the repaired one, so the swap
        // happens in one nested action.
        qChild.mAction_OnChecked = cAction.crItemTake(rGold, 8000, cAction.crItemTake(rQuestItem_BrokenBroach, 1, 
            cAction.crItemGive(rQuestItem_BrokenBroach_Repaired, 1)));

        // Completion takes the repaired broach and gives 4 gold, a Stealth scroll, 2 spawn portal
        // stones, a crystal bean and +1. Worked gold balance for the quest: 8000 out, 4 back,
        // -7996.
        qChild.addComplete(new cQuestData(2,
            "A good deed",
            rLorwyck_Yunrul.getName()+" has thanked you for your kindness and has rewarded you with a few various items they had to spare."
        )).mAction_OnChecked = cAction.crItemTake(rQuestItem_BrokenBroach_Repaired, 1, 
            cAction.crItemGive(
                DBItemTQ.rGold, 4, cAction.crItemGive(
                    DBItemTQ.rScroll_Stealth, 1, cAction.crItemGive(
                        DBItemTQ.rSpawnPortalStone, 2, cAction.crItemGive(
                            DBItem.mDefaultItemCrystalBean, 1, 
        cAction.crCharacterRelationshipMod(rLorwyck_Yunrul,1f))))));
        
        /*
        * [Lorwyck]
        * Yenderh 70 shiny cards
        */
        cCharacterData rLorwyck_Yenderh = DBCharacterTQ.rLorwyck_Yenderh;
        // Printed into the text as a plain number.
        long qty_70 = 70;
        // Completion: a necklace, a ring, a Str scroll and +1 with Yenderh.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_Yenderh, "Loads of shinies",
            rLorwyck_Yenderh.getName()+" has asked you to show them a vast collection of "+qty_70+" shiny cards!"+
            "\n\nPlay "+cLanguage.CARDGAME_NAME.getName_WithColor()+" with everyone you can to collect more shiny cards.",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Big collection",
            "You have shown your impressive shiny card collection to "+rLorwyck_Yenderh.getName()+"! They "+
            "will happily play "+cLanguage.CARDGAME_NAME.getName_WithColor()+" with you knowing that they may "+
            "win some of your cards!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rBlightWorn_Necklace, 1, cAction.crItemGive(
                DBItemTQ.rBewitchedStone_Ring, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Str, 
        1, cAction.crCharacterRelationshipMod(rLorwyck_Yenderh,1f))));
        
        /*
        * [Lorwyck]
        * Ingirn Pro card player
        */
        cCharacterData rLorwyck_Ingirn = DBCharacterTQ.rLorwyck_Ingirn;
        // The 100 wins are written literally in the text. Completion: a cape, rSilentStone, a
        // crystal bean and +1.
        DBQuest.cr(null, ref DBQuestTQ.rLorwyck_Ingirn, "Become a \"Pro\"",
            "You need to become \"Pro\" at "+cLanguage.CARDGAME_NAME.getName_WithColor()+", until then, "+rLorwyck_Ingirn.getName()+
            " won't play with you.\n\nWin 100 games of "+cLanguage.CARDGAME_NAME.getName_WithColor()+" to prove yourself!",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "\"Pro\"",
            "You have proven that you are \"Pro\", and "+rLorwyck_Ingirn.getName()+" "+
            "will now play "+cLanguage.CARDGAME_NAME.getName_WithColor()+" with you!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rShadowLined_Cape, 1, cAction.crItemGive(
                DBItemTQ.rSilentStone, 1, cAction.crItemGive(
                    DBItem.mDefaultItemCrystalBean,
        1, cAction.crCharacterRelationshipMod(rLorwyck_Ingirn,1f))));
        
        /*
        * [Lorwyck]
        * ~Coulstell~ Plonbun Snow Quest
        */
        cCharacterData rLorwyck_Plonbun = DBCharacterTQ.rLorwyck_Plonbun;
        cItemData rSnowball = DBItemTQ.rSnowball;
        // e suffix, since qty_10, qty_10b and qty_10c are taken.
        long qty_10e = 10;
        // The first place is the local rSettlement_Coulstell, set before the main quest, where the
        // snow is; Lorwyck Castle is the final argument. Completion gives Dex and BeastTale
        // scrolls, a crystal bean and +1.
        DBQuest.cr(rSettlement_Coulstell, ref DBQuestTQ.rLorwyck_Plonbun, "What is Snow?",
            "According to "+rLorwyck_Plonbun.getName()+", the snow in the Northern region of the continent never melts.\n\n"+
            "\nIf that's truly the case, bring back "+rSnowball.getName(qty_10e)+" to "+rLorwyck_Plonbun.getName()+"!",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Why doesn't it melt?",
            "You have shared the mysterious "+rSnowball.getName()+"s with "+rLorwyck_Plonbun.getName()+" and they were more than happy with the results!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rScroll_Dex, 1, cAction.crItemGive(
                DBItemTQ.rScroll_BeastTale, 1, cAction.crItemGive(
                    DBItem.mDefaultItemCrystalBean,
        1, cAction.crCharacterRelationshipMod(rLorwyck_Plonbun,1f))));
        
        /*
        * [Lorwyck]
        * Missing Cat Quest for Steeph
        */
        cCharacterData rLorwyck_Steeph = DBCharacterTQ.rLorwyck_Steeph;
        cCharacterData rPet_Cat_Max = DBCharacterTQ.rPet_Cat_Max;
        cPOIData rDungeon_VlaksForrest = DBPOITQ.rDungeon_VlaksForrest;
        // Root at Vlak's Forest, node 1 back at Lorwyck Castle, completion 2. Only the completion
        // has an action: a crystal bean, an End scroll, 2 Str, 3 Exp and 2 BeastTale scrolls, and
        // +1.
        DBQuest.cr(DBPOITQ.rDungeon_VlaksForrest, ref DBQuestTQ.rLorwyck_Steeph, "Missing Cat",
            "You talking to a very distraught "+rLorwyck_Steeph.getName()+", who has told you of a missing cat named "+rPet_Cat_Max.getName()+"."+
            "\n\nThe cat may have wandered far into "+rDungeon_VlaksForrest.getNameForDialogue()+" and gotten lost...",
            rSettlement_LorwyckCastle
        ).addChild(DBPOITQ.rSettlement_LorwyckCastle, new cQuestData(1,
            "Found "+rPet_Cat_Max.getName()+"!",
            "You have found "+rPet_Cat_Max.getName()+"!"+
            "\n\nYou should return the cat to "+rLorwyck_Steeph.getName()+" in "+rSettlement_LorwyckCastle.getNameForDialogue()+"."
        )).addComplete(new cQuestData(2,
            "Reunited",
            "You have reunited "+rLorwyck_Steeph.getName()+" with her missing cat, "+rPet_Cat_Max.getName()+" and she has thanked you "+
            "for all you have done!\n\nWell done for not keeping the cat for yourself!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItem.mDefaultItemCrystalBean, 1, cAction.crItemGive(
                DBItemTQ.rScroll_End, 1, cAction.crItemGive(
                    DBItemTQ.rScroll_Str, 2, cAction.crItemGive(
                        DBItemTQ.rScroll_Exp, 3, cAction.crItemGive(
                            DBItemTQ.rScroll_BeastTale, 2,
        cAction.crCharacterRelationshipMod(rLorwyck_Steeph,1f))))));
        
        /*
        * [Lorwyck]
        * Khen Ancestors ladder
        */
        cCharacterData rLorwyck_Khennle = DBCharacterTQ.rLorwyck_Khennle;
        cItemData rQuestItem_AncestralLadder = DBItemTQ.rQuestItem_AncestralLadder;
        cPOIData rDungeon_DonlinPass = DBPOITQ.rDungeon_DonlinPass;
        // Completion: take the ladder, then 3 large elixirs, a dragon wing, 20 large bandages, 3
        // rFrogGross and +1.
        DBQuest.cr(DBPOITQ.rDungeon_DonlinPass, ref DBQuestTQ.rLorwyck_Khennle, "Lineage...",
            rLorwyck_Khennle.getName()+" has mentioned their long lost ancestors residing within "+rDungeon_DonlinPass.getNameForDialogue()+", "+
            "and wonders if they left anything behind from their time spent there...",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "What...",
            "You gave the strange "+rQuestItem_AncestralLadder.getName()+" to "+rLorwyck_Khennle.getName()+" hoping it was the item they were "+
            "looking for. It was.\n\nApparently it has a special family meaning but, it just sounds like a normal ladder."
        )).mAction_OnChecked = cAction.crItemTake(
            rQuestItem_AncestralLadder, 1, cAction.crItemGive(
                DBItemTQ.rElixer_L, 3, cAction.crItemGive(
                    DBItemTQ.rDragonWing, 1, cAction.crItemGive(
                        DBItemTQ.rBandage_L, 20, cAction.crItemGive(
                            DBItemTQ.rFrogGross, 3, 
        cAction.crCharacterRelationshipMod(rLorwyck_Khennle,1f))))));
        
        /*
        * [Lorwyck]
        * Uund Eye of Apion
        */
        cItemData rEyeOfApion = DBItemTQ.rEyeOfApion;
        cCharacterData rLorwyck_Uunndal = DBCharacterTQ.rLorwyck_Uunndal;
        cPOIData rDungeon_OrynsFortress = DBPOITQ.rDungeon_OrynsFortress;
        // Used only in the two texts.
        long qty_50b = 50;
        // The first place is the local rDungeon_OrynsFortress. Completion: 20 legendary tea, 2
        // spawn portal stones, an imp crest, a ring and +1.
        DBQuest.cr(rDungeon_OrynsFortress, ref DBQuestTQ.rLorwyck_Uunndal, "A funny laugh",
            rLorwyck_Uunndal.getName()+" has joked about you finding "+rEyeOfApion.getName(qty_50b)+", "+
            "laughing at your confidence. Can you prove them wrong?",
            rSettlement_LorwyckCastle
        ).addComplete(new cQuestData(1,
            "Impossible",
            "You have proved the impossible to "+rLorwyck_Uunndal.getName()+" by handing over "+rEyeOfApion.getName(qty_50b)+". They "+
            "are stunned at your power, and deeply regrets laughing at you."
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rTea_Legendary_L, 20, cAction.crItemGive(
                DBItemTQ.rSpawnPortalStone, 2, cAction.crItemGive(
                    DBItemTQ.rImp_Crest, 1, cAction.crItemGive(
                        DBItemTQ.rKnightBorne_Ring, 1, 
        cAction.crCharacterRelationshipMod(rLorwyck_Uunndal,1f)))));

        // ===== CoulStell Quests ============================================================================================

        /*
        * [CoulStell]
        * CoulStell Ressem cook for 3x boats
        */
        cItemData rCooking_FeastOfFish = DBItemTQ.rCooking_FeastOfFish, rCooking_FeastOfMeat = DBItemTQ.rCooking_FeastOfMeat,
            rCooking_FeastOfVeg = DBItemTQ.rCooking_FeastOfVeg, rColdOnion = DBItemTQ.rColdOnion, rFireBeans = DBItemTQ.rFireBeans, rCrystalSalts = DBItemTQ.rCrystalSalts,
            rRawMeat_Legendary = DBItemTQ.rRawMeat_Legendary;
        // The recipe unlocked by the Ressem completion.
        cRecipeData rPlateOfTheDawnGods = DBRecipeTQ.rPlateOfTheDawnGods;
        cCharacterData rCoulstell_Ressem = DBCharacterTQ.rCoulstell_Ressem;
        rDungeon_OrynsFortress = DBPOITQ.rDungeon_OrynsFortress; rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell; rCraft_Cooking = DBSkillTQ.rCraft_Cooking;
        // Counts for the reward: 50 of each ingredient, 30 meat, and 3 of each feast taken.
        long qty_50c = 50;
        long qty_30b = 30;
        long qty_3b = 3;
        // Worked totals: the completion takes 3 + 3 + 3 = 9 feasts and gives 50 × 3 = 150
        // ingredients plus 30 legendary meat, then unlocks the recipe, grants 50000 cooking exp
        // and +1. The dish list in the text is joined with newlines after the first name.
        DBQuest.cr(null, ref DBQuestTQ.rCoulstell_Ressem, "A Great Challenge",
            rCoulstell_Ressem.getName()+" has given you an ultimate "+rCraft_Cooking.getName()+" challenge. You are "+
            "to cook the following dishes: "+rCooking_FeastOfFish.getName(qty_3b)+"\n"+rCooking_FeastOfMeat.getName(qty_3b)+"\n"+
            rCooking_FeastOfVeg.getName(qty_3b)+"!",
            rSettlement_Coulstell
        ).addComplete(new cQuestData(1,
            "Champion Chef",
            "You have completed the ultimate "+rCraft_Cooking.getName()+" challenge! "+rCoulstell_Ressem.getName()+" was impressed "+
            "and has rewarded your talent."
        )).mAction_OnChecked = cAction.crItemTake(rCooking_FeastOfFish, (int)qty_3b, cAction.crItemTake(rCooking_FeastOfMeat, (int)qty_3b, cAction.crItemTake(rCooking_FeastOfVeg, (int)qty_3b, 
            cAction.crItemGive(rColdOnion, (int)qty_50c, cAction.crItemGive(rFireBeans, (int)qty_50c, cAction.crItemGive(rCrystalSalts, (int)qty_50c, cAction.crItemGive(
                rRawMeat_Legendary, (int)qty_30b, cAction.crUnlockRecipe(rPlateOfTheDawnGods, cAction.crSkillExp(rCraft_Cooking, 50000, true,
            cAction.crCharacterRelationshipMod(rCoulstell_Ressem,1f))))))))));

        /* c
        * [CoulStell]
        * CoulStell Fisherman Quest of proving salmon
        */
        cItemData rFish_SalmonBlue = DBItemTQ.rFish_SalmonBlue, rFish_SalmonRed = DBItemTQ.rFish_SalmonRed, 
        rFish_KingCarp = DBItemTQ.rFish_KingCarp;
        cCharacterData rCoulstell_Wetfish = DBCharacterTQ.rCoulstell_Wetfish;
        rDungeon_OrynsFortress = DBPOITQ.rDungeon_OrynsFortress; rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell; rCraft_Fishing = DBSkillTQ.rCraft_Fishing;
        // Count used for node 1's text and the completion's take.
        long rFish_KingCarp_qty = 5;

        // q holds the root so node 1 can be added in a separate statement.
        q = DBQuest.cr(null, ref DBQuestTQ.rCoulstell_Wetfish, "Fishing Proof", 
        rCoulstell_Wetfish.getName()+" has told you of a rumour that there two types of salmon. You "+
            "must find and catch:\n"+rFish_SalmonBlue.getName(1)+"\n"+rFish_SalmonRed.getName(1)+"\nto prove this rumour once and for all!",
            rSettlement_Coulstell
        );

        // Node 1 has a null place. qChild keeps it for its action and the completion.
        qChild = q.addChild(null, new cQuestData(1,
            "A little more...",
            "You proved that the two types of salmon exist, but "+rCoulstell_Wetfish.getName()+" has insisted on testing your "+
            rCraft_Fishing.getName()+" skill further!"+
            "\nCatch "+rFish_KingCarp.getName(rFish_KingCarp_qty)+", an illusive fish that lives underground!"
        ));
        // Takes one blue and one red salmon, the two fish the root text asks for.
        qChild.mAction_OnChecked = cAction.crItemTake(rFish_SalmonBlue, 1, cAction.crItemTake(rFish_SalmonRed, 1));

        // Completion 2 takes 5 king carp, then gives a legendary rod, 40 magic bait, 70 worms, a
        // ring, 50000 fishing exp and +1.
        qChild.addComplete(new cQuestData(2,
            "Champion Fisher",
            "You have completed the ultimate "+rCraft_Fishing.getName()+" challenge!"+
            "\n\n"+rCoulstell_Wetfish.getName()+" was impressed and has rewarded your talent."
        )).mAction_OnChecked = cAction.crItemTake(rFish_KingCarp, (int)rFish_KingCarp_qty, 
            cAction.crItemGive(DBItemTQ.rFishingRod_Legendary, 1, cAction.crItemGive(DBItemTQ.rFishingBait_StickyMagic, 40, cAction.crItemGive(DBItemTQ.rFishingBait_JuicyWorm, 70, cAction.crItemGive(DBItemTQ.rFishbiten_Ring, 1, cAction.crSkillExp(rCraft_Fishing, 50000, true,
        cAction.crCharacterRelationshipMod(rCoulstell_Wetfish,1f)))))));

        /* c
        * [CoulStell]
        * CoulStell Miner Dhortu frost quest
        */
        cItemData rSmithing_Ore_Frost_M = DBItemTQ.rSmithing_Ore_Frost_M, rSmithing_Ore_Dark_L = DBItemTQ.rSmithing_Ore_Dark_L, rSmithing_Ore_Legendary_M = DBItemTQ.rSmithing_Ore_Legendary_M,
            rSmithing_Ingot_Frost_M = DBItemTQ.rSmithing_Ingot_Frost_M;
        cCharacterData rCoulstell_Dhortu = DBCharacterTQ.rCoulstell_Dhortu;
        rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell; rCraft_Mining = DBSkillTQ.rCraft_Mining;
        // Separate locals, since qty_25, qty_10 and the other plain names are already declared.
        long qty_25a = 25; long qty_50d = 50; long qty_12 = 12; long qty_10f = 10;
        // The completion gives but takes nothing: a legendary pickaxe, 50 large dark ore, 12
        // medium legendary ore, 10 medium frost ingots, 50000 mining exp and +1.
        DBQuest.cr(rSettlement_Coulstell, ref DBQuestTQ.rCoulstell_Dhortu, "Cold Mining", 
            rCoulstell_Dhortu.getName()+" is testing your "+rCraft_Mining.getName()+" skill by asking you to "+
            "find "+rSmithing_Ore_Frost_M.getName(qty_25a)+" from the surrounding mountains.",
            rSettlement_Coulstell
        ).addComplete(new cQuestData(1,
            "Frosty Metal",
            "You have mined all the required materials and "+rCoulstell_Dhortu.getName()+" has rewarded you!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rPickaxe_Legendary, 1, cAction.crItemGive(rSmithing_Ore_Dark_L, (int)qty_50d, cAction.crItemGive(
            rSmithing_Ore_Legendary_M, (int)qty_12, cAction.crItemGive(rSmithing_Ingot_Frost_M, (int)qty_10f, cAction.crSkillExp(rCraft_Mining, 50000, true,
        cAction.crCharacterRelationshipMod(rCoulstell_Dhortu,1f))))));

        /* c
        * [CoulStell]
        * CoulStell Nmolm Monster Rearing quest for demon
        */
        cCharacterData rCoulstell_Nmolm = DBCharacterTQ.rCoulstell_Nmolm;
        cPOIData rDungeon_GlacialPeak = DBPOITQ.rDungeon_GlacialPeak; rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell; rMonster_Rearing = DBSkillTQ.rMonster_Rearing;
        // The creature name comes from DBEntityTQ.de_IceDemon.mName. Completion: 15 of each food,
        // 5 legendary morph stones, 50000 rearing exp and +1.
        DBQuest.cr(DBPOITQ.rDungeon_GlacialPeak, ref DBQuestTQ.rCoulstell_Nmolm, "Why all the Questions?", 
            rCoulstell_Nmolm.getName()+" has cryptically asked you a series of questions, and you think "+
            "they may be asking you to tame an "+DBEntityTQ.de_IceDemon.mName+". Bring the creature back to "+
            "them if you manage to tame one.",
            rSettlement_Coulstell
        ).addComplete(new cQuestData(1,
            "Did you do it?",
            "You have successfully made "+rCoulstell_Nmolm.getName()+" happy by showing them the "+DBEntityTQ.de_IceDemon.mName+"!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rCreature_Food_Str, 15, cAction.crItemGive(
                DBItemTQ.rCreature_Food_End, 15, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_Itl, 15, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_Legendary, 5, cAction.crSkillExp(rMonster_Rearing, 50000, true,
        cAction.crCharacterRelationshipMod(rCoulstell_Nmolm,1f))))));

        /* c
        * [CoulStell]
        * CoulStell Vennbel Monster Rearing quest shiny cards
        */
        cCharacterData rCoulstell_Vennbel = DBCharacterTQ.rCoulstell_Vennbel;
        rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell; rMonster_Rearing = DBSkillTQ.rMonster_Rearing;
        // Printed into both texts as a plain number.
        long qty_110 = 110;
        // Completion: 2 Str, 2 Dex and 1 End scroll, 3 legendary morph stones, 50000 rearing exp
        // and +1.
        DBQuest.cr(null, ref DBQuestTQ.rCoulstell_Vennbel, "Loads of shinies!", 
            rCoulstell_Vennbel.getName()+" has asked you to collect "+qty_110+" shiny cards from playing "+
            cLanguage.CARDGAME_NAME.getName_WithColor()+"!",
            rSettlement_Coulstell
        ).addComplete(new cQuestData(1,
            "Shiny master!",
            "You have proven yourself worthy by collecting "+qty_110+" shiny cards, and "+rCoulstell_Vennbel.getName()+
            " is impressed with your achievement!\n\nThey will now play "+cLanguage.CARDGAME_NAME.getName_WithColor()+" with you!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rScroll_Str, 2, cAction.crItemGive(
                DBItemTQ.rScroll_Dex, 2, cAction.crItemGive(
                    DBItemTQ.rScroll_End, 1, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_Legendary, 3, cAction.crSkillExp(rMonster_Rearing, 50000, true,
        cAction.crCharacterRelationshipMod(rCoulstell_Vennbel,1f))))));

        /* c
        * [CoulStell]
        * CoulStell Flundy missing wolf
        */
        cItemData rWolfToy = DBItemTQ.rQuestItem_WolfToy;
        cCharacterData rCoulstell_Flundy = DBCharacterTQ.rCoulstell_Flundy, rPet_Wolf_Harry = DBCharacterTQ.rPet_Wolf_Harry;
        rDungeon_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle; rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell;
        // Root at Halstorm Castle, then node 1 (bring the wolf home), then completion 2. The root
        // carries its own action.
        qChild = DBQuest.cr(DBPOITQ.rDungeon_HalstormCastle, ref DBQuestTQ.rCoulstell_Flundy, "Where is my Wolf?", 
            rCoulstell_Flundy.getName()+" is missing their pet wolf named "+rPet_Wolf_Harry.getName()+", "+
            "who was last seen around "+rDungeon_HalstormCastle.getNameForDialogue()+".\n\n"+
            "They have given you "+rWolfToy.getName()+" which should help get the wolf to follow you!",
            rSettlement_Coulstell
        );
        // The root gives the wolf toy, and node 1's action takes it back.
        qChild.mAction_OnChecked = cAction.crItemGive(rWolfToy, 1);

        // qChild moves to node 1, at Coulstell.
        qChild = qChild.addChild(rSettlement_Coulstell, new cQuestData(1,
            "Bring "+rPet_Wolf_Harry.getName()+" Home",
            "You have found "+rPet_Wolf_Harry.getName()+"!\n\nBring him home to "+rCoulstell_Flundy.getName()+"!"
        ));
        // Removes the toy once the wolf is found, pairing with the root's give.
        qChild.mAction_OnChecked = cAction.crItemTake(rWolfToy, 1);

        // The first nested action is a crItemTake of 2 Dex scrolls, followed by gives of 2 Wis
        // scrolls, 10 Str food, 2 legendary morph stones, a Stealth scroll, and +1 with Flundy.
        qChild.addComplete(new cQuestData(2,
            "Wolfy Goodness",
            "You have beaten temptation to keep the wolf for yourself, and reunited "+rCoulstell_Flundy.getName()+" with "+
            rPet_Wolf_Harry.getName()+"!"
        )).mAction_OnChecked = cAction.crItemTake(
            DBItemTQ.rScroll_Dex, 2, cAction.crItemGive(
                DBItemTQ.rScroll_Wis, 2, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_Str, 10, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_Legendary, 2, cAction.crItemGive(
                            DBItemTQ.rScroll_Stealth, 1, 
        cAction.crCharacterRelationshipMod(rCoulstell_Flundy,1f))))));
        
        /* c
        * [CoulStell]
        * CoulStell Berrshin - Invisible Quest
        */
        rDungeon_HalstormCastle = DBPOITQ.rDungeon_HalstormCastle; rSettlement_Coulstell = DBPOITQ.rSettlement_Coulstell;
        cCharacterData rCoulstell_Berrshin = DBCharacterTQ.rCoulstell_Berrshin;
        // Same arguments as crHidden except for the placeholder text. Completion 1 is returned
        // into qChild, and a second completion is added beside it below.
        qChild = DBQuest.cr(null, ref DBQuestTQ.rCoulstell_Berrshin, "invisible quest",
            "invisible quest", null, true).addComplete(new cQuestData(1,
            "invisible quest",
            "invisible quest"
        ));
        
        // Completion 1 takes an Itl scroll and gives a Wis scroll, a crystal bean and a legendary
        // morph stone.
        qChild.mAction_OnChecked = cAction.crItemTake(
            DBItemTQ.rScroll_Itl, 1, cAction.crItemGive(
                DBItemTQ.rScroll_Wis, 1, cAction.crItemGive(
                    DBItem.mDefaultItemCrystalBean, 1, cAction.crItemGive(
                        DBItemTQ.rCreature_MorphStone_Legendary,
        1))));

        // Completion 2 sits under the same parent as completion 1. It takes a Str scroll and gives
        // a Dex scroll, 10 Str food, a dragon wing and rDyingBlessing.
        qChild.mParentQuestData.addComplete(new cQuestData(2,
            "invisible quest",
            "invisible quest"
        )).mAction_OnChecked = cAction.crItemTake(
            DBItemTQ.rScroll_Str, 1, cAction.crItemGive(
                DBItemTQ.rScroll_Dex, 1, cAction.crItemGive(
                    DBItemTQ.rCreature_Food_Str, 10, cAction.crItemGive(
                        DBItemTQ.rDragonWing, 1, cAction.crItemGive(
                            DBItemTQ.rDyingBlessing,
        1)))));

        /* c
        * [CoulStell]
        * CoulStell Quunb Hunt for Dragon
        */
        cItemData rDragonHorn = DBItemTQ.rDragonHorn;
        cCharacterData rCoulstell_Quunb = DBCharacterTQ.rCoulstell_Quunb;
        rDungeon_ShadowOfErthil = DBPOITQ.rDungeon_ShadowOfErthil;
        long qty_15e = 15;
        // Completion: an amulet, a ring, rAncientSpiritReckoning and a crystal bean, with no take
        // and no relationship change.
        DBQuest.cr(DBPOITQ.rDungeon_ShadowOfErthil, ref DBQuestTQ.rCoulstell_Quunb, "Dragons? Really?",
            rCoulstell_Quunb.getName()+" has asked you to bring proof that dragons exist, more specifically, "+rDragonHorn.getName(qty_15e)+". If you "+
            "find them, bring them back to "+rCoulstell_Quunb.getName()+" for a reward!",
            rSettlement_Coulstell
        ).addComplete(new cQuestData(1,
            "Dragon slayer",
            "You have found the proof that "+rCoulstell_Quunb.getName()+" has asked for, trading "+rDragonHorn.getName(qty_15e)+" for a reward!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rBloodTorn_Amulet, 1, cAction.crItemGive(
                DBItemTQ.rBlack_Ring, 1, cAction.crItemGive(
                    DBItemTQ.rAncientSpiritReckoning, 1, cAction.crItemGive(
                        DBItem.mDefaultItemCrystalBean,
        1))));

        /*
        * [CamelStableMaster]
        * Camel ride quest
        */
        cItemData rQuestItem_CamelLicense = DBItemTQ.rQuestItem_CamelLicense;
        cCharacterData rCamelStableMaster = DBCharacterTQ.rCamelStableMaster; rGold = DBItemTQ.rGold;
        cPOIData rDungeon_HoleOfKol = DBPOITQ.rDungeon_HoleOfKol;
        // Tree: root at Hole of Kol with a null final argument, then node 1 (prove wealth) with a
        // null place, then completion 2.
        qChild = DBQuest.cr(DBPOITQ.rDungeon_HoleOfKol, ref r_CamelMount, "Oh, Camel quest, huh?",
            rCamelStableMaster.getName()+" has told me I need to prove I am worthy enough to ride a Camel, by retrieving a "+rQuestItem_CamelLicense.getName()+
            " from the bottom of "+rDungeon_HoleOfKol.getNameForDialogue()+".",
            null
        ).addChild(null, new cQuestData(1,
            "Prove your wealth", 
            "You have given "+rCamelStableMaster.getName()+" the "+rQuestItem_CamelLicense.getName()+" to prove you are worthy.\n\n...But now you "+
            "need to prove you are wealthy, by purchasing a Camel for "+rGold.getName_WithQuantity(100000)+"."
        ));
        // Takes the license the root text asks for, using the crItemTake overload without a count.
        qChild.mAction_OnChecked = cAction.crItemTake(rQuestItem_CamelLicense);

        // Unlocks the mount achievement, takes 100000 gold, then calls crSwitchProcess with 647 as
        // given. The 100000 must match the getName_WithQuantity(100000) in node 1's text.
        qChild.addComplete(new cQuestData(2,
            "Oh, Camel quest, huh?",
            "You have proven yourself to "+rCamelStableMaster.getName()+" and you have received a Camel!"
        )).mAction_OnChecked = cAction.crUnlockAchievement(DBAchievementTQ.aMisc_MountUnlock, cAction.crItemTake(rGold, 100000, cAction.crSwitchProcess(647)));
         
        /* c
        * [Special]
        * Nameless / Companion Quest
        */
        rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
        rDungeon_FortHinuol = DBPOITQ.rDungeon_FortHinuol;
        // Root at Fort Hinuol with a null final argument. The completion's action is built
        // directly with the cAction constructor and the arguments 720, 0, 0, null rather than
        // through a factory.
        DBQuest.cr(DBPOITQ.rDungeon_FortHinuol, ref rCompanionQuest, "Nameless?",
            "A mysterious nameless person has explained that they are trapped with a small room near "+rSettlement_Firlun.getNameForDialogue()+".\n\n"+
            "There may be a back entrance within "+rDungeon_FortHinuol.getNameForDialogue()+" to get to the gate switch.",
            null
        ).addComplete(new cQuestData(1,
            "Nameless companion",
            "You have freed the mysterious person, and they have decided to help you on your journey."
        )).mAction_OnChecked = new cAction(720, 0, 0, null);

        /* c
        * [Lorwyck]
        * Story of the Dawn
        */
        cItemData rStoryOfOurDawn = DBItemTQ.rStoryOfOurDawn;
        cCharacterData rLorwyckLib_Buhuk = DBCharacterTQ.rLorwyckLib_Buhuk;
        rPlace_LorwyckLibrary = DBPOITQ.rPlace_LorwyckLibrary;
        // The place is passed as the final argument only; the first is null. The completion's
        // single action is crSwitchProcess(651).
        DBQuest.cr(null, ref rLibraryQuest, "The secret book",
            rLorwyckLib_Buhuk.getName()+" has told you of a secret book they keep in the locked room of "+
            rPlace_LorwyckLibrary.getNameForDialogue()+".\n\n"+
            "They will only grant you access if you find every other book throughout the lands.",
            DBPOITQ.rPlace_LorwyckLibrary
        ).addComplete(new cQuestData(1,
            "Story of our Dawn",
            "You found every book and gained access to the back room in "+
            DBPOITQ.rPlace_LorwyckLibrary.getNameForDialogue()+", where the secret book is stored."
        )).mAction_OnChecked = cAction.crSwitchProcess(651);
        
        /* c
        * [Special]
        * Rena's Tea Quest
        */
        cCharacterData rTeaMasterRena = DBCharacterTQ.rTeaMasterRena;
        cItemData rQuestItem_HouseOfRena_CellarKey = DBItemTQ.rQuestItem_HouseOfRena_CellarKey;
        cItemData rTea_Red_S = DBItemTQ.rTea_Red_S;
        rDungeon_HoleOfKol = DBPOITQ.rDungeon_HoleOfKol;
        rCraft_Alchemy = DBSkillTQ.rCraft_Alchemy;

        // Rena tree: root, then nodes 1, 2 and 3 in a line, then completion 4. q keeps the root
        // for its own action.
        q = DBQuest.cr(null, ref rRenaQuest, "A lost friend", 
            rTeaMasterRena.getName()+" has been waiting for you, although she has lost her memory...\n\n"+
            "She has given you a "+rQuestItem_HouseOfRena_CellarKey.getName()+" and asked you to find something to remind her of the past...",
            null
        );
        // The root gives the cellar key with no count.
        q.mAction_OnChecked = cAction.crItemGive(rQuestItem_HouseOfRena_CellarKey);

        // Node 1 has a null place. qChild follows the chain down.
        qChild = q.addChild(null, new cQuestData(1,
            "Make some Tea",
            "You have reminded "+rTeaMasterRena.getName()+" of the ways of Tea, and she has taught you a recipe for "+rTea_Red_S.getName()+".\n\n"+
            "If you manage to craft one, you should show it to her..."
        ));
        // Takes the recipe list item, unlocks small red tea, gives 15 ghost blood and 10 fragile
        // skulls, and grants 5000 alchemy exp through the two-argument crSkillExp overload.
        qChild.mAction_OnChecked = cAction.crItemTake(
            DBItemTQ.rQuestItem_HouseOfRena_RecipeList, 1, cAction.crUnlockRecipe(
                DBRecipeTQ.rAlchemy_Tea_Red_S, cAction.crItemGive(
                    DBItemTQ.rGhostBlood, 15, cAction.crItemGive(
                        DBItemTQ.rSkullFragile, 10, cAction.crSkillExp(
                            rCraft_Alchemy,5000))
                )));

        // Node 2's text names small berry and radiant tea from DBItemTQ directly.
        qChild = qChild.addChild(null, new cQuestData(2,
            "Make more Tea",
            rTeaMasterRena.getName()+" has given you more Tea recipes! There is still more to be learned...\n\n"+
            "Show her "+DBItemTQ.rTea_Berry_S.getName()+" and "+DBItemTQ.rTea_Radiant_S.getName()+" to learn more about Tea!"
        ));
        // Unlocks the small berry and radiant recipes and gives 15 minotaur skulls, 10 grintel
        // hearts and 5000 alchemy exp.
        qChild.mAction_OnChecked = cAction.crUnlockRecipe(
            DBRecipeTQ.rAlchemy_Tea_Berry_S, cAction.crUnlockRecipe(
                DBRecipeTQ.rAlchemy_Tea_Radiant_S, cAction.crItemGive(
                    DBItemTQ.rMinotaurSkull, 15, cAction.crItemGive(
                        DBItemTQ.rGrintelHeart, 10, cAction.crSkillExp(
                            rCraft_Alchemy,5000))
                )));

        // Node 3 asks for the medium versions of all three teas.
        qChild = qChild.addChild(null, new cQuestData(3,
            "Make MORE more Tea",
            rTeaMasterRena.getName()+" has given you even more Tea recipes! There is a final type of "+
            "Tea recipe to unlock...\n\nYou should show her "+DBItemTQ.rTea_Red_M.getName()+", "+DBItemTQ.rTea_Berry_M.getName()+" and "+
            DBItemTQ.rTea_Radiant_M.getName()+" to learn about the BEST Tea!"
        ));
        // Unlocks six recipes, the medium and large sizes of red, berry and radiant tea, then
        // gives 15 alligator skins, 10 dead knight shards and 5000 exp.
        qChild.mAction_OnChecked = cAction.crUnlockRecipe(
            DBRecipeTQ.rAlchemy_Tea_Red_M, cAction.crUnlockRecipe(
                DBRecipeTQ.rAlchemy_Tea_Red_L, cAction.crUnlockRecipe(
                    DBRecipeTQ.rAlchemy_Tea_Berry_M, cAction.crUnlockRecipe(
                        DBRecipeTQ.rAlchemy_Tea_Berry_L, cAction.crUnlockRecipe(
                            DBRecipeTQ.rAlchemy_Tea_Radiant_M, cAction.crUnlockRecipe(
                                DBRecipeTQ.rAlchemy_Tea_Radiant_L, cAction.crItemGive(
                                    DBItemTQ.rSilerAligatorSkin, 15, cAction.crItemGive(
                                        DBItemTQ.rDeadknightShard, 10, cAction.crSkillExp(
                                            rCraft_Alchemy,5000)
                ))))))));

        // Completion 4: the Tea Master achievement, the three legendary tea recipes and 15000 exp.
        // Worked total: 5000 × 3 + 15000 = 30000 alchemy exp over the quest.
        qChild.addComplete(new cQuestData(4,
            "Tea Master!",
            "You entertained "+rTeaMasterRena.getName()+" and filled what remains of her life with Tea-based joy!"+
            "\n\nIn return, she has taught you how to make every type of Tea!"
        )).mAction_OnChecked = cAction.crUnlockAchievement(DBAchievementTQ.aMisc_TeaMaster, 
            cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Tea_Legendary_S, cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Tea_Legendary_M,
                cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Tea_Legendary_L, cAction.crSkillExp(rCraft_Alchemy, 15000))))
        );

        /*
        * Flonyrin Naric scales
        */
        cItemData rNaricScale = DBItemTQ.rNaricScale;
        cCharacterData rCardNPC_Flonyrin = DBCharacterTQ.rCardNPC_Flonyrin;
        cPOIData rDungeon_NaricNest = DBPOITQ.rDungeon_NaricNest;
        // qty_15 still holds 15. The completion gives 2 End scrolls and a Stealth scroll and takes
        // nothing.
        DBQuest.cr(DBPOITQ.rDungeon_NaricNest, ref DBQuestTQ.rCardNPC_Flonyrin, "Naric?",
            rCardNPC_Flonyrin.getName()+" has asked you to collect "+rNaricScale.getName(qty_15)+", which can be found from Naric monsters "+
            "to the South...",
            null
        ).addComplete(new cQuestData(1,
            "Found scales!",
            "You have found "+rNaricScale.getName(qty_15)+" and given them to "+rCardNPC_Flonyrin.getName()+" for a reward!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rScroll_End, 2, cAction.crItemGive(
                DBItemTQ.rScroll_Stealth, 1));

        /*
        * BIG JOHN USE KEY ON DOOR
        */
        cItemData rQuestItem_BigJohn_HouseKey = DBItemTQ.rQuestItem_BigJohn_HouseKey;
        // rAshStable_MediumJohn is another local for the same DBCharacterTQ.rAshwick_MediumJohn
        // field.
        cCharacterData rAshStable_MediumJohn = DBCharacterTQ.rAshwick_MediumJohn, rCardNPC_BigJohn = DBCharacterTQ.rCardNPC_BigJohn;
        cPOIData rPlace_Torghul_FastTravel = DBPOITQ.rPlace_Torghul_FastTravel;
        // Root at the Torghul fast-travel place with a null final argument. The root carries its
        // own action.
        qChild = DBQuest.cr(rPlace_Torghul_FastTravel, ref rCardNPC_BigJohn_, "Big John",
            "You have beaten "+rAshStable_MediumJohn.getName()+" at "+cLanguage.CARDGAME_NAME.getName_WithColor()+", and "+
            "they have given you a special "+rQuestItem_BigJohn_HouseKey.getName()+".\n\n"+
            "This key can be used to unlock a mysterious door near "+rPlace_Torghul_FastTravel.getNameForDialogue()+".",
            null
        );
        // Gives the house key with no count; the completion takes it back.
        qChild.mAction_OnChecked = cAction.crItemGive(rQuestItem_BigJohn_HouseKey);

        // Completion: 5 Exp scrolls, then takes the key.
        qChild.addComplete(new cQuestData(1,
            "BIIIG John",
            "You have located "+rCardNPC_BigJohn.getName()+", time for the ultimate "+cLanguage.CARDGAME_NAME.getName_WithColor()+" experience!"
        )).mAction_OnChecked = cAction.crItemGive(
            DBItemTQ.rScroll_Exp, 5, cAction.crItemTake(rQuestItem_BigJohn_HouseKey));

        /*
        * Shadow Guild Quest
        */
        cCharacterData rShadowHeron_f = DBCharacterTQ.rShadowHeron;
        // Shadow Guild chain: root, then nodes 1 to 9 alternating between target settlements and
        // the guild, then completion 10. qChild first lands on node 1.
        qChild = DBQuest.cr(DBPOITQ.rShadowGuild, ref rShadowGuild, "Shadow Apprentice",
            "You joined the Shadow Guild!\n\nYou should speak to "+rShadowHeron_f.getName()+" about your "+
            "first mission.",
            null
        ).addChild(DBPOITQ.rShadowGuild, new cQuestData(1,
            "Shadow kill",
            rShadowHeron_f.getName()+" has told you to learn the ways of the Shadow Kill, by interacting with the "+
            "nearby\n"+cLanguage.BLOODSPAWNNAME_DARK+"!"+
            "\n\nReturn to "+rShadowHeron_f.getName()+" once you have the mark of the Shadow Kill."
        ));
        // Node 1's action is crSwitchProcess with 698 as given.
        qChild.mAction_OnChecked = cAction.crSwitchProcess(698);

        // Adds node 2 (Rhunden, naming rRhunden_Girello from the Deeslthin section) and node 3
        // (guild). qChild ends on node 3.
        qChild = qChild.addChild(DBPOITQ.rSettlement_Rhunden, new cQuestData(2,
            "First target",
            rShadowHeron_f.getName()+" told you the will of the Shadow, in that you must bring death to "+rRhunden_Girello.getName()+" "+
            "within "+rSettlement_Rhunden.getNameForDialogue()+"...\n\nReturn to "+rShadowHeron_f.getName()+" once the deed is done..."
        )).addChild(DBPOITQ.rShadowGuild, new cQuestData(3,
            "Shadow Novice",
            "You have done the unspeakable deed, and increased your rank to Shadow Novice.\n\n"+
            "Return to "+rShadowHeron_f.getName()+" when you are ready for your next mission."
        ));
        // Node 3 gives 100 gold and takes a basic salad and 3 medium bandages.
        qChild.mAction_OnChecked = cAction.crItemGive(DBItemTQ.rGold, 100, 
            cAction.crItemTake(DBItemTQ.rCooking_BasicSalad, 1, cAction.crItemTake(DBItemTQ.rBandage_M, 3)));

        // Adds node 4 (Firlun, naming Fishy Tim and Milland as targets) and node 5 (guild). qChild
        // ends on node 5.
        qChild = qChild.addChild(DBPOITQ.rSettlement_Firlun, new cQuestData(4,
            "Bring two down",
            "The will of the Shadow commands you to bring death to "+rFirlun_FishyTim.getName()+" and "+rFirlun_Milland.getName()+" "+
            "within "+rSettlement_Firlun.getNameForDialogue()+"...\n\nReturn to "+rShadowHeron_f.getName()+" once the deed is done..."
        )).addChild(DBPOITQ.rShadowGuild, new cQuestData(5,
            "Shadow Graduate",
            "You have carried out despicable deeds, and increased your rank to Shadow Graduate.\n\n"+
            "Return to "+rShadowHeron_f.getName()+" when you are ready for your next mission."
        ));
        // Node 5 gives 52 gold and takes a small bread roll and 3 desert worm guts.
        qChild.mAction_OnChecked = cAction.crItemGive(DBItemTQ.rGold, 52, 
            cAction.crItemTake(DBItemTQ.rBreadRoll_S, 1, cAction.crItemTake(DBItemTQ.rDesertWorm_Guts, 3)));

        // Adds node 6 (Holdune, four targets) and node 7 (guild). qChild ends on node 7.
        qChild = qChild.addChild(DBPOITQ.rSettlement_Holdune, new cQuestData(6,
            "Time is running out",
            rShadowHeron_f.getName()+" has told you to hurry, and that the Shadow commands you to bring death to "+rHoldune_Cradley.getName()+", "+
            rHoldune_Wunfeid.getName()+", "+rHoldune_Prylo.getName()+", and "+DBCharacterTQ.rHoldune_Slahsh.getName()+" within "+rSettlement_Holdune.getNameForDialogue()+"...\n\nReturn to "+
            rShadowHeron_f.getName()+" once the deed is done..."
        )).addChild(DBPOITQ.rShadowGuild, new cQuestData(7,
            "Shadow Master",
            "You have carried out despicable deeds, and increased your rank to Shadow Master.\n\n"+
            "Return to "+rShadowHeron_f.getName()+" when you are ready for your next mission."
        ));
        // Node 7 gives 26 gold and takes 2 rat tails.
        qChild.mAction_OnChecked = cAction.crItemGive(DBItemTQ.rGold, 26, 
            cAction.crItemTake(DBItemTQ.rRatTail, 2));

        // Nodes 8 and 9 and completion 10 are chained without updating qChild. Only the completion
        // gets an action, 20000 restoration magic exp, so nodes 8 and 9 carry none. Worked gold
        // from this chain: 100 + 52 + 26 = 178.
        qChild.addChild(DBPOITQ.rSettlement_Ashwick, new cQuestData(8,
            "Fall of "+DBPOITQ.rSettlement_Ashwick.getNameForDialogue(),
            rShadowHeron_f.getName()+" has asked you to perform the ultimate evil deed...\n\nBring death to everyone within "+
            DBPOITQ.rSettlement_Ashwick.getNameForDialogue()+"...\n\nCan you do really do it?"
        )).addChild(DBPOITQ.rShadowGuild, new cQuestData(9,
            "Shadow Champion",
            "You have truly fallen to the Shadow, and it clings to your heart...\n\n"+
            rShadowHeron_f.getName()+" has succumbed to death, and told you to take your reward from the treasury below..."
        )).addComplete(new cQuestData(10,
            "A grave mistake",
            "You were being deceived by "+rShadowHeron_f.getName()+" this whole time, as an act of revenge for attacking "+
            DBPOITQ.rDungeon_BanditHideout.getNameForDialogue()+".\n\nPerhaps Magic will allow you to redeem yourself one day..."
        )).mAction_OnChecked = cAction.crSkillExp(DBSkillTQ.rMagicRestoration, 20000);

        // Runs last, once every quest root, node and action above is in place.
        completeLoadDatabase();

        // Logs the inherited mTotal, the same count toSaveString writes as its record count.
        cUtil.log("Database Quest TQ loaded! Total="+mTotal);
    }

    /// <summary>
    /// Instance method, used by loadDatabase for Foddy's insult quest. It creates a root with empty
    /// name and description, no place and true as the final argument, the same shape as the
    /// Berrshin quest but without text.
    /// </summary>
    public cQuestData crHidden(ref cQuestData q)
    {
        // The ref is passed straight through, so the caller's field receives whatever cr assigns.
        return DBQuest.cr(null, ref q, "", "", null,true);
    }

    /// <summary>
    /// Packages quests into a save file.
    /// Uses a binary writer.
    /// </summary>
    /// <param name="writer"></param>
    public static void toSaveString(System.IO.BinaryWriter writer)
    {
        //Version 1
        writer.Write(1);
        //size
        writer.Write(mTotal);
        //for each quest:
        cQuestData q = null;
        // Writes an int version (1) and mTotal, then one record per quest: mState, a flag for
        // whether mQuestCurrentlyAtNode is set, and, only when it is, that node's
        // mQuestID_ChildOnly and mState. As ints, which the loader's ReadInt32 calls expect, a
        // record is 5 bytes without a current node and 13 with one. Two such quests after the
        // 8-byte header take 8 + 5 + 13 = 26 bytes.
        for (int i = 0; i < mTotal; i++)
        {
            // Quests are written by position in mData with no root ID, so a load lines them up
            // only if mData holds the same quests in the same order.
            q = mData[i];        
            writer.Write(q.mState);
            // Tells the reader whether two more ints follow for this quest.
            writer.Write(q.mQuestCurrentlyAtNode != null);
            if (q.mQuestCurrentlyAtNode != null)
            {
                // The child ID is what findChild matches on load; the node numbers passed when
                // building each tree must stay stable for saves to resume at the right step.
                writer.Write(q.mQuestCurrentlyAtNode.mQuestID_ChildOnly);
                writer.Write(q.mQuestCurrentlyAtNode.mState);
            }
        }
    }


    /// <summary>
    /// Loads quests from a save file.
    /// Uses a binary reader instead to prevent illegal chars.
    /// </summary>
    /// <param name="reader"></param>
    public static bool parseFromSaveString_(System.IO.BinaryReader reader)
    {
        // Everything after the version read sits in one try block. Any exception from the reader,
        // such as EndOfStreamException when the data is shorter than its count says, makes the
        // method return false.
        try
        {
            //We discard 'version' for now.
            reader.ReadInt32();
            //Check how many quests we are reading.
            int size = reader.ReadInt32();
            cQuestData q = null;
            int child_id;
            // Reads as many records as the saved count says, writing each into mData at the
            // position it was written from. Each record mirrors toSaveString: state, flag, then
            // child ID and child state only when the flag is true.
            for (int i = 0; i < size; i++)
            {
                q = mData[i];
                // The root's state is read as a 4-byte int, matching the writer's order.
                q.mState = reader.ReadInt32();
                //Check if this was a child quest.
                if (reader.ReadBoolean()) {
                    // Read only when the flag was true, mirroring the writer's conditional block.
                    child_id = reader.ReadInt32();
                    // findChild looks the saved ID up inside this quest's own tree; a null result
                    // leaves mQuestCurrentlyAtNode null.
                    q.mQuestCurrentlyAtNode = q.findChild(child_id);
                    // Either way the child state int must be consumed; otherwise every later
                    // quest's fields would be read four bytes out of place.
                    if (q.mQuestCurrentlyAtNode != null)
                    {
                        //if we're a child, set the old saved state
                        q.mQuestCurrentlyAtNode.mState = reader.ReadInt32();
                    } else
                    {
                        //if we're a child, but the child is null
                        //this will not occur unless something was
                        //edited or removed between a save and load.
                        reader.ReadInt32(); //Read anyways (discard.)
                    }
                } else { q.mQuestCurrentlyAtNode = null; }
            }
        } catch
        {
            //What a terrible save.
            return false;
        }
        // Reached only when all records were read without an exception.
        return true;
    }
}
