/// <summary>
/// Builds an armourer's lines from the character's schedule state, with the revive check first and
/// one branch per state. Only the work branch offers the shop and, while the quest is unfinished,
/// an armour-crafting option that hands control to diaConstruct_Quest. That method asks for 20
/// small iron ingots. It starts the quest on first contact, sets stage 1 once enough are held, and
/// otherwise repeats the request.
/// </summary>
public class cDia_Firlun_Milland : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("Did I just die?");
            add("No, it can't be... I'm ALIVE! ");
            add("Give me a chance to rest, would you..?");
        }
        else if (character_IsAtWork())
        {
            add("Armour is of interest to you, eh?");
            add("That comes as no surprise. Armour is interesting to EVERYONE. Especially myself.");

            cDiaNode choices;
            choice_Setup(out choices, "What armour help do you need?");
            addChoice_Shop(choices, mShopRelated);

            // The quest option is attached only while the quest is unfinished. Its sub-dialogue is
            // spliced in right after the option text.
            if (questNotComplete(mQuestRelated))
            {
                addChoice(choices, "Teach me " + DBSkillTQ.rCraft_ArmourSmith.getName());
                    addDiaConstructFunction(diaConstruct_Quest);
            }

            addChoice(choices, "Goodbye!");

            add("Make sure you buy enough armour next time, the mortal flesh isn't enough to protect your heart.");
            add("Armour however, will always protect you.");
        }
        else if (character_IsAtHome())
        {
            add("Feels good to be home, it gives me chance to reflect on my life choices.");
            add("When I was 12, I made the choice to enjoy armour~ Then, you know what I did?");

            addPlayer("What did you do?");

            add("I became an armourer.");

            addPlayer("What an incredible story...");

            add("It's true! I will go down in history as the legendary armourer hero.");
            add("Ah, it's good to reflect.");
        }
        else if (character_IsAtLeisure())
        {
            add("I know what you're thinking~ \"What's the legendary armourer hero doing outside on a day like this?\"");
            add("Well, even heroes need breaks too! My arms hurt almost every day and this is the only chance I get to relax!");
        }
        else if (character_IsWalking_ToHome())
        {
            add("I'm on my way to my armouric home. Come to my shop during opening hours for some armour help!");
        }
        else if (character_IsWalking_ToWork())
        {
            add("Armour is getting made today, and that's a PROMISE!");
            add("You ever hear anything that sends such a chill through your bones? Exhilarating.");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("Here's one~ what did the young armourer say when they were all alone?");
            add("Nothing, because an armourer is never alone. An armourer is always surrounded by fans and respect.");
            add("Such is the life of a craft-based hero.");
        }
    }
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        cItemData item_QuestRelated = DBItemTQ.rSmithing_Ingot_Iron_S;
        // One local drives the request text, the hand-in test and the confirmation line, so they
        // cannot disagree. Set it to 10, and item_HasGot checks for 10 while the lines also say
        // 10.
        int quantityItem_QuestRelated = 20;

        // The helper named here is the smith whose quest teaches smelting, and the text points
        // players to him for ingots.
        cCharacterData character_Helper = DBCharacterTQ.rFirlun_Hoppson;
        cSkillData skillLearnt = DBSkillTQ.rCraft_ArmourSmith;

        // firstNode is taken from the first add of each branch, so the caller always receives a
        // node.
        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Armour... It plays a big role in our lives... And what can I say? An armourer's job is THE most important.");
            add("It's no wonder you want to learn how to turn bits of metal into hunking big rugged lumps of gorgeous armour!");
            add("But! You can't make armour without ingots! So if you can prove to me you can make some ingots, I'll teach you some simple stuff!");
            addPlayer("What do you need?");
            add("Bring me " + item_QuestRelated.getName_WithQuantity(quantityItem_QuestRelated) + " and I'll teach you how to Armour Craft!");
            add("You should speak to " + character_Helper.getName() + " if you need to know more about ingots!").
                action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (item_HasGot(item_QuestRelated, quantityItem_QuestRelated))
        {
            firstNode = add("You have " + item_QuestRelated.getName_WithQuantity(quantityItem_QuestRelated) + "! Well done!");
            add("You have been busy, haven't you??");
            addPlayer("It wasn't a problem...");
            add("So... Armour!! The best bit...");
            add("Here, I'll teach you the " + skillLearnt.getName_AsRecipePrefixFormat() + ".");
            add("Make your way over to that craft bench and help yourself to your Armouring career!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        }
        else
        {
            // A started quest without enough ingots hears the request again, with no action
            // attached.
            firstNode = add("Bring me " + item_QuestRelated.getName_WithQuantity(quantityItem_QuestRelated) + " and I'll teach you how to Armour Craft!");
            add("You should speak to " + character_Helper.getName() + " if you need to know more about ingots!");
        }
    }
}
