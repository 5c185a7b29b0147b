/// <summary>
/// Runs a dragon-horn quest for one character in every state except just revived, which adds one
/// line and returns before any quest logic. Before the quest starts, the pitch ends on a line that
/// starts it. At stage 0 a choice menu offers a hand-in only when the player holds 15 dragon horns,
/// and any later stage gives the dragon-slayer praise.
/// </summary>
public class cDia_Coulstell_Quunb : cDia
{
    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("What... Is this real...?");
            return;
        }
        //items
        cItemData item_dragonHorn = DBItemTQ.rDragonHorn;
        // Feeds both getName_WithQuantity in the text and the item_HasGot check, so one edit
        // changes the displayed count and the requirement together.
        int item_dragonHorn_total = 15;
        //pois
        cPOIData poi_mine = DBPOITQ.rDungeon_YorgunMine;
        //characters
        cCharacterData char_firlunHoppson = DBCharacterTQ.rFirlun_Hoppson;
        //skills
        cSkillData skill_armourSmith = DBSkillTQ.rCraft_ArmourSmith;
        //status
        //asking about dragons
        if (this.questNotStarted(this.mQuestRelated))
        {
            add("Have you heard about... dragons?");
            add("Apparently they're big huge winged lizards with awesome power!");
            add("They are said to not only be incredibly strong, but also true masters of magic!");
            add("If you get hit by one of their spells, you're cooked meat!");
            add("...Of course, that's only from what I've heard from stories...");
            // The box is hidden and a 0.2 wait follows before the offer, putting a pause between
            // the stories and the request.
            hideDialogueBox();
            wait(0.2f);
            add("Hey.,. You're a warrior, aren't you?");
            add("If you.... If you manage to find some evidence of realll dragons...");
            add("I'll pay you well for it!");
            add("I heard they have great big sharp horns... perhaps find " + item_dragonHorn.getName_WithQuantity(item_dragonHorn_total) + "?");
            add("Oh wow! My very own dragon parts! I can't wait!")
                .action_Set(cAction.crQuest_Start(this.mQuestRelated));
        }
        //still doing
        else if (this.questCheck(this.mQuestRelated, 0))
        {
            add("It's you! Ohhh, exciting!");
            cDiaNode node_choices;
            choice_Setup(out node_choices, "Did you find " + item_dragonHorn.getName_WithQuantity(item_dragonHorn_total) + "?");
            // The 'Here you go!' option exists only with at least 15 horns. 'Not yet...' is always
            // added, so a player who holds them can still decline.
            if (this.item_HasGot(item_dragonHorn, item_dragonHorn_total))
            {
                this.addChoice(node_choices, "Here you go!");
                add("WOW! OH MY DAYS! THESE ARE HUGE!");
                add("Are these really from a dragon???");
                add("Wow... a DRAGON!");
                add("How awesome... Rar! I bet it shouts Rar! As it kills you!");
                hideDialogueBox();
                wait(0.2f);
                add("...Sorry, if that was insensitive... I didn't mean kill <i>YOU</i>  " + this.playerName() + "...");
                // This last line of the hand-in branch sets the stage to 1, which sends later
                // talks to the else branch.
                add("Thank you so much... Here, I said I'd pay you, so here you go!")
                    .action_Set(cAction.crQuest_Set(this.mQuestRelated, 1));
            }
            this.addChoice(node_choices, "Not yet...");
            add("Oh... That won't do... That won't do at all!");
            add("...Sorry, if that was a bit rude.");
            add("I'm just excited.");
            add("If you do manage to find " + item_dragonHorn.getName_WithQuantity(item_dragonHorn_total) + ", please give them to me!");
            add("I'll reward you massively!");
        }
        else
        {
            // Reached for any stage other than not started or 0.
            add("Dragon slayer! How goes it?");
            add("I still can't believe you slayed a dragon! Well, multiple dragons!");
            add("It's incredible!");
            add("Nothing can stop you now! You are a true champion of our lands!");
            add("Wooo!");
        }
    }
}
