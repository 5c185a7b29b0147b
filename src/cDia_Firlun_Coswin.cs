/*
 * Builds a carpenter's dialogue in which holding the magic saw takes priority over the schedule.
 * Right after the revival check, having the saw opens a choice between giving it, which sets the
 * quest to stage 1, and selling it for currency(1500), which sets stage 2. Without the saw, the
 * usual schedule branches play, with a shop choice at work.
 */
using UnityEngine;

public class cDia_Firlun_Coswin : cDia
{
    protected override void diaConstruct_Entry()
    {
        // Fetched before the revival check because the first branch after it uses the saw.
        cItemData sawItem = DBItemTQ.rQuestItem_MagicSaw;
        if (character_HasJustBeenRevived()) { add("The pain runs through my body... It hurts..."); return; }
        // Tested before the schedule and with no quest-state test, so the saw scene plays wherever
        // the character is, as long as item_HasGot finds the saw.
        if (item_HasGot(sawItem, 1))
        {
            add("H...hey! Yo.. You found a " + sawItem.getName() + "...?");
            add("Where did you find that???");
            add("Please... I must have it! ");

            cDiaNode node; choice_Setup(out node, "Can I have the " + sawItem.getName() + "?");
            addChoice(node, "Take it!");
            add("Wow, I can't believe your generosity!");
            add("Thank you... And as a special reward, I will be SAW-ing my prices, just for you!");
            add("Come to me if you need some cheap things, like arrows!").action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            // The selling option's lines run through the payment line below.
            addChoice(node, "It'll cost you " + currency(1500));
            add("Oh, well, " + currency(1500) + " is a bit much for me... but I can't do without the " + sawItem.getName() + ".");
            // Hides the box and waits half a second between the reluctant line and the payment.
            hideDialogueBox(); wait(0.5f);
            // Stage 2 separates the sale from the gift's stage 1.
            add("... Here, take the " + currency() + ", and thank you for bringing such a wonderful item to me!").action_Set(cAction.crQuest_Set(mQuestRelated, 2));
        }
        else if (character_IsAtWork())
        {
            add("I AM the carpenter! I seriously deal with all you wood-related issues!");
            add("Those saws on the floor? Yeah - They're mine.");
            add("Unless you're into furniture, I don't have a whole lot to offer you, but feel free to browse my wares.");

            cDiaNode node; choice_Setup(out node, "What will it be?");
            // The work menu holds only the shop and Goodbye, and this character has no quest
            // option.
            addChoice_Shop(node, mShopRelated);
            addChoice(node, "Goodbye!");

            add("Mind your feet on the tools scattered around the floor on your way out!");
            add("Carpentry is dangerous, you know? I'm very brave to be able to work around such danger!");
        }
        else if (character_IsAtHome())
        {
            add("Even at home, I just want to saw some wood. Ah, I can't wait to get back to work...");
            add("I might make a nice set of drawers!");
            add("Ah... Wouldn't that be a sight for saw eyes...");
        }
        else if (character_IsAtLeisure())
        {
            add("The whole village takes a day off on Fridays, it's really quite nice.");
            add("But even so, I can't take my mind of sawing some more wood. All these logs outside aren't helping.");
            addPlayer("why don't you just go to work then?");
            add("If it were up to me, I'd be sawing away at work everyday!");
            add("But " + DBCharacterTQ.rFirlun_Estelene.getName() + " demands we take a day off each week...");
        }
        else if (character_IsWalking_ToHome())
        {
            add("A leisurely stroll back to my leisurely home!");
            add("Do de do! Saw de saw!");
        }
        else if (character_IsWalking_ToWork())
        {
            add("My workshop calls me!");
            add("The amount of WOOD I am going to SAW today is unbelievable!");
            add("The bards shall sing tales of the heroic wood sawing today!");

        }
        else if (character_IsWalking_ToLeisure())
        {
            add("My legs are walking, but they yearn for sawdust.");
        }
    }
}
