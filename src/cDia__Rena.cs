/// <summary>
/// Builds Rena's dialogue each time the entry conversation is constructed. It picks lines based on
/// whether the character was spoken to before and on the stage of mQuestRelated. On a first
/// meeting, a greeting is added in front of whatever the quest branch adds. The quest moves from
/// not started to stage 0 and then through stages 1, 2, 3 and 4. Each step is an action attached to
/// the last line of its branch, and it is reached only when the player holds the required items.
/// Any stage not matched, such as 4, falls to a closing branch that unlocks the legendary recipes
/// if they are still locked.
/// </summary>
public class cDia__Rena : cDia
{
    protected override void diaConstruct_Entry()
    {
        // Cache
        var curItemCookingBasic = DBItemTQ.rCooking_FriedRatTailSalad;
        var curPOIBasic = DBPOITQ.rDungeon_YorgunMine;
        var curCharacter = DBCharacterTQ.rFirlun_Hoppson;
        // The same skill gates the quest start and is named in the recipe lines, so changing it
        // here changes both.
        var curSkill = DBSkillTQ.rCraft_Alchemy;

        // The greeting is added as well as the quest branch below, not in place of it. A first
        // talk with the quest at stage 2 still shows these lines and then the stage 2 lines.
        if (!character_SpokenToAlready()) {
            add("... Adventurer, you have travelled far, have you not?", null);
            add("I can feel your presence... It is somewhat familiar... Yet I cannot place it...", null);
            add("A bond between us... Our souls... Has existed for years... Has it not?", null);
            add("I fear my time has come... My memory fades...", null);
            add("...But... I think we are destined...", null);
            add("...Very well... One last adventure... Together...", null);
        }

        // Branches are checked in order and exactly one runs. Each later stage is reached only
        // through the action on the last line of the stage before it.
        if (questNotStarted(mQuestRelated)) {
            // Going by the second argument, the player needs level 1 in the skill. Below that, the
            // refusal lines are shown and the quest is not started.
            if (!skillCheck(curSkill, 1)) {
                add("Our lineage... is with " + curSkill.getName() + "... Yet you do not seem experienced...", null);
                add("Sadly... I fear I cannot help you in this circumstance...", null);
                add("...If you want to proceed... You must learn the basics of " + curSkill.getName() + "...", null);
                add("You can find help... Within " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + "...", null);

                // Returning here skips the quest-start line, so the quest stays not started and
                // the same skill check runs on the next talk.
                return;
            }

            add("What was our favourite past time... " + playerName() + "?", null);
            add("My memory fades further...", null);
            add("It's been such a long time...", null);

            // Hiding the box and waiting 0.1 seconds splits the talk into beats. The same pair
            // recurs throughout both dialogues.
            hideDialogueBox();
            wait(0.1f);

            add("Here... I have been holding onto this key for what seems like... An eternity...", null);
            add("Perhaps... You were the one I've been waiting for...", null);
            add("Please, take this " + DBItemTQ.rQuestItem_HouseOfRena_CellarKey.getName() + "...", null);
            // The quest starts through the action on this final line, not when the branch is
            // entered. The next branch expects stage 0.
            add("Find... Something... To help me remember...", null)
            .action_Set(cAction.crQuest_Start(mQuestRelated, null));
        }
        else if (questCheck(mQuestRelated, 0)) {
            // The count of 1L means holding a single recipe list is enough to pass.
            if (item_HasGot(DBItemTQ.rQuestItem_HouseOfRena_RecipeList, 1L)) {
                add("What... What is this?", null);
                add(DBItemTQ.rQuestItem_HouseOfRena_RecipeList.getName() + "? ...But, what... Let me take a look...", null);

                hideDialogueBox();
                wait(0.1f);

                add("Ah... I see...", null);

                hideDialogueBox();
                wait(0.1f);

                add("Yes... This is exactly what I needed...", null);
                add("Tea... Tea...!", null);
                add("That's it...! I remember now!", null);
                add("I am Tea Master Rena!", null);
                addPlayer("Tea Master?");
                add("Yes... You of all people should know...!", null);
                add("That is... I believed you were someone I had already met...", null);

                hideDialogueBox();
                wait(0.1f);

                add("Well... We should get to business... I can feel your soul is destined for great things...", null);
                add("Although even heroes need a little help...", null);
                add("I will teach you how to make various types of Tea, through the means of " + curSkill.getName() + "...", null);
                add("Tea is not to be taken lightly. Specially brewed magical Tea can prove to be the most saving of all medicines...", null);
                add("Potency is deep-rooted within the blends of magic...", null);

                hideDialogueBox();
                wait(0.1f);

                add("Here is the recipe for " + DBItemTQ.rTea_Red_S.getName() + ", and some ingredients... Although depending on your " + curSkill.getName() + " experience, you may find it difficult to make...", null);
                // The action on this last line of the branch sets stage 1, so the next talk goes
                // to the Red Tea check.
                add("Should you make some, let me see... I may have more recipes for you...", null)
                .action_Set(cAction.crQuest_Set(mQuestRelated, 1, null));
            }
            else {
                // Without the recipe list, this branch repeats on every talk, changes no quest
                // state and points the player to the basement.
                add("My memory fades...", null);
                add("Have you... Not found anything... yet?", null);
                addPlayer("Nothing yet...");
                add("Shame has our minds... Please, you must find... Something... Anything... To help remind me of your soul...", null);
                add("There may be a basement... Down below...", null);
                add("Maybe something is there...?", null);
            }
        }
        else if (questCheck(mQuestRelated, 1)) {
            // One S-sized Red Tea is enough. Without it, the else branch runs and the stage stays
            // at 1.
            if (item_HasGot(DBItemTQ.rTea_Red_S, 1L)) {
                add("You've made " + DBItemTQ.rTea_Red_S.getName() + "!", null);
                add("How wonderful! ...Yes! This brings back so many memories!", null);
                add("I knew I could count on you to create these ancient recipes...", null);
                add("However, there is more to be created...", null);

                hideDialogueBox();
                wait(0.1f);

                add("I will teach you the recipe for two more types of Tea...", null);
                add(DBItemTQ.rTea_Berry_S.getName() + " and " + DBItemTQ.rTea_Radiant_S.getName() + "... And take some ingredients too...!", null);
                add("Once you have created those, come and show me! Perhaps there is more to be learned...!", null)
                .action_Set(cAction.crQuest_Set(mQuestRelated, 2, null));
            }
            else {
                add("How is that " + DBItemTQ.rTea_Red_S.getName() + " recipe...?", null);
                add("If you show me that you've made one... I will teach you more...", null);
                add("Remember... " + DBItemTQ.rTea_Red_S.getName() + " is only the start... There are many more powerful Teas that can be made...", null);
            }
        }
        else if (questCheck(mQuestRelated, 2)) {
            // Both small Teas must be held at the same time. With only one of them, the else
            // branch runs and the stage stays at 2.
            if (item_HasGot(DBItemTQ.rTea_Berry_S, 1L) && item_HasGot(DBItemTQ.rTea_Radiant_S, 1L)) {
                add("Oh! You've made " + DBItemTQ.rTea_Berry_S.getName() + " and " + DBItemTQ.rTea_Radiant_S.getName() + "!", null);
                add("How exciting! Yes, this is helping my memory!", null);
                add("I'm starting to feel like myself again...", null);

                hideDialogueBox();
                wait(0.1f);

                add("Here, I said there were more, and there is!", null);
                add("I'll teach you the recipes for " + DBItemTQ.rTea_Red_M.getName() + ", " + DBItemTQ.rTea_Red_L.getName() + ", " + DBItemTQ.rTea_Berry_M.getName() + ", " + DBItemTQ.rTea_Berry_L.getName() + ", " + DBItemTQ.rTea_Radiant_M.getName() + ", and " + DBItemTQ.rTea_Radiant_L.getName() + "!", null);
                add("Wow, what a lot of Tea! You best improve your " + curSkill.getName() + " skill!", null);
                add("There's another recipe I need to teach you... for the BEST Tea!", null);
                // The stage becomes 3, and the next branch checks for the three M-sized Teas named
                // in this line.
                add("Bring me " + DBItemTQ.rTea_Red_M.getName() + ", " + DBItemTQ.rTea_Berry_M.getName() + ", and " + DBItemTQ.rTea_Radiant_M.getName() + "... and I'll teach you the best Tea recipe!", null)
                .action_Set(cAction.crQuest_Set(mQuestRelated, 3, null));
            }
            else {
                add("Did you make " + DBItemTQ.rTea_Berry_S.getName() + " and " + DBItemTQ.rTea_Radiant_S.getName() + " yet?", null);
                add("Once you do, show me that you've made them... and I'll teach you more Tea recipes!", null);
            }
        }
        else if (questCheck(mQuestRelated, 3)) {
            // All three M-sized Teas are required together, each with a count of at least 1.
            if (item_HasGot(DBItemTQ.rTea_Red_M, 1L) && item_HasGot(DBItemTQ.rTea_Berry_M, 1L) && item_HasGot(DBItemTQ.rTea_Radiant_M, 1L)) {
                add("Oh! You've made all those Teas!", null);
                add("This is amazing!! I can't believe it!", null);
                add("I knew you were the one to count on!", null);

                hideDialogueBox();
                wait(0.1f);

                add("Now, here we go!", null);
                add("I'll teach you the recipes for " + DBItemTQ.rTea_Legendary_S.getName() + ", " + DBItemTQ.rTea_Legendary_M.getName() + ", and " + DBItemTQ.rTea_Legendary_L.getName() + "!", null);
                add("This is the ULTIMATE Tea which is an incredibly powerful concoction!", null);
                add("I have taught you everything I know now... I feel like it's time for you to move on with your journey...", null);
                add("May you have the safest travels and fulfil your destiny!", null);
                // Stage 4 matches none of the checks above, so every later talk ends in the final
                // else branch.
                add("Remember... Always drink Tea!", null)
                .action_Set(cAction.crQuest_Set(mQuestRelated, 4, null));
            }
            else {
                add("Did you make " + DBItemTQ.rTea_Red_M.getName() + ", " + DBItemTQ.rTea_Berry_M.getName() + " and " + DBItemTQ.rTea_Radiant_M.getName() + " yet?", null);
                add("Once you do, show me that you've made them... and I'll teach you the recipe for the BEST Tea!", null);
            }
        }
        else {
            // The node is kept so that the recipe unlock can be attached to this greeting, apart
            // from the closing lines that follow.
            var node = add("There you are, Tea master!", null);

            // Only the lock on the L recipe is tested, yet the action unlocks S, M and L. If L is
            // already unlocked, nothing is attached and the line is just a greeting.
            if (DBRecipeTQ.rAlchemy_Tea_Legendary_L.isLocked()) {
                // The unlock actions nest: each crUnlockRecipe takes the next one as its last
                // argument, ending with null. The single action set on the node therefore carries
                // all three unlocks.
                node
                .action_Set(cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Tea_Legendary_S,
                cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Tea_Legendary_M,
                cAction.crUnlockRecipe(DBRecipeTQ.rAlchemy_Tea_Legendary_L, null))));
            }

            add("Thank you for indulging me with Tea adventures, I really enjoyed myself and it reminded me of who I used to be!", null);
            add("I still think my time in this realm grows short...", null);
            add("But I'm really happy I got to spend my final moments with you...", null);
            add("Thank you so much, " + playerName() + "!", null);
        }
    }
}
