/// <summary>
/// Builds one character's lines for a goblin-eye collection quest. A just-revived character gets a
/// single line and returns early. Otherwise a healing tip is added, then the quest state picks one
/// branch: offer the task and start the quest, reward a player holding 20 eyes by setting stage 1,
/// or repeat the request. The eye item and the dungeon are looked up once, so every branch names
/// the same ones.
/// </summary>
public class cDia_Firlun_Dornir : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("My sword... did it fail?");

            return;
        }

        add("If you're heading outside, make sure you have enough healing items with you!");

        // Where to get goblin eyes!
        cItemData eyeItem = DBItemTQ.rGoblinEye;
        cEntityData goblinEntity = DBEntityTQ.de_Goblin_Fawn;
        cPOIData goblinCave = DBPOITQ.rDungeon_GiirhunsDen;

        if (questNotStarted())
        {
            add("Hey... If you happen to go near " + goblinCave.getNameForDialogue() + ", could you try slay some goblins? We're trying to reduce the threat they pose.");
            add("If you bring me " + eyeItem.getName_WithQuantity(20) + ", I will reward you for your efforts!");
            add("You can find " + goblinCave.getNameForDialogue() + ", to the North-East of here!").
                action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (questNotComplete() && item_HasGot(eyeItem, 20))
        {
            add("Hey! You did it! You found " + eyeItem.getName_WithQuantity(20) + "!");
            add("You are a true warrior, and " + DBPOITQ.rSettlement_Firlun + " thanks you for your efforts.");
            add("Here's your reward, thank you again!").
                action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        }
        else if (questNotComplete())
        {
            add("If you can slay some goblins at " + goblinCave.getNameForDialogue() + ", that would really help us.");
            add("If you bring me " + eyeItem.getName_WithQuantity(20) + ", I will reward you for your efforts!");
            add("You can find " + goblinCave.getNameForDialogue() + ", to the North-East of here!");
        }

    }
}
