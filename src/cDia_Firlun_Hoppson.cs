/// <summary>
/// Builds a smelting smith's lines from the character's schedule state, with one branch per state
/// and the revive check first. Only the work branch offers the shop and, while the quest is
/// unfinished, a smelting option that hands control to diaConstruct_Quest. That method picks its
/// conversation from the quest state and the slate item. It starts the quest, finishes it at stage
/// 1 when the slate is held, or repeats the request.
/// </summary>
public class cDia_Firlun_Hoppson : cDia
{
    protected override void diaConstruct_Entry()
    {
        // Branches are tested in a fixed order, and if no schedule test matches, no lines are
        // added.
        if (character_HasJustBeenRevived())
        {
            add("What an unfortunate time... with an unfortunate pain...");
        }
        else if (character_IsAtWork())
        {
            add("Silently, but loudly, the flames roar and bend the nature of metal.");
            add("Ingots are born from within the fires that burn from our soil. We, as crafters, control the elements of this dance.");

            cDiaNode choices;
            // Options attach to this node in call order: shop, the optional quest option, then
            // Goodbye. The closing line is added after Goodbye.
            choice_Setup(out choices, "What helping can I provide?");

            addChoice_Shop(choices, mShopRelated);

            // Because this checks mQuestRelated, the smelting option disappears once the quest is
            // complete, leaving only shop and Goodbye.
            if (questNotComplete(mQuestRelated))
            {
                addChoice(choices, "Teach me " + DBSkillTQ.rCraft_Smelting.getName());
                    addDiaConstructFunction(diaConstruct_Quest);
            }

            addChoice(choices, "Goodbye!");

            add("Tales of your presence are stored within my walls, our transaction will remain with the world forever~");

        }
        else if (character_IsAtHome())
        {
            add("Well, the hours speak to me like a small apple growing on the largest apple tree.");
            add("What's that, young apple? You want me to rest at home today?");

            addPlayer("I didn't say anything...");

            add("Well that's just fine, my little apple~ Even trees need their rest.");
        }
        else if (character_IsAtLeisure())
        {
            add("Roll up your sleeves, and do not grumble. We are having a leisure day today!");
            add("A stroll around the elegant grass-blades of " + DBPOITQ.rSettlement_Firlun + " ~ What a pleasant experience for a Blacksmith to have!");
            add("If you want to poetically talk about metalwork, please see me during my workshop opening hours!");
        }
        else if (character_IsWalking_ToHome())
        {
            add("I'm floating home on my feet-like feet, like a gull soaring elegantly across the surface of the sea.");
        }
        else if (character_IsWalking_ToWork())
        {
            add("The speckles of heat are whispering my name~ Fires dusting into the air~");
            add("The forged metal of " + DBPOITQ.rSettlement_Firlun + " will hold as strong as the blood runs through my veins.");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("The fresh air sings us healing songs to lift our souls.");
            add("You should try just going for a walk in the great outdoors sometimes...");
        }
    }

    /// <summary>
    /// The first add of each branch sets firstNode, so every path hands the caller a node. The
    /// three locals keep the slate, dungeon and skill names identical across all branches.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        cItemData item_QuestRelated = DBItemTQ.rQuestItem_SlateOfPoetry;
        cPOIData poi = DBPOITQ.rDungeon_FortHinuol;
        cSkillData skillLearnt = DBSkillTQ.rCraft_Smelting;

        if (questNotStarted(mQuestRelated))
        {
            firstNode = add("Well, you wish to learn some basic " + skillLearnt.getName() + " techniques?");

            add("How lavish and outgoing of you~ I hope you're prepared to work for the privilege.");
            add("As one sun rises, another sun settles~ such is the balance.");
            add("If I am to teach, I must receive~ and there just happens to be an item I desire...");

            addPlayer("What do you want?");

            add("In a nearby location, there is rumoured to be a lost artefact that is of great interest to me...");
            add("A " + item_QuestRelated.getName() + " lies within the depths of " + poi.getNameForDialogue() + ". If you can find it, bring it to me, and I shall bestow upon you~ the basics of " + skillLearnt.getName() + ".");
            add("Feathered be your travels.").
                action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (item_HasGot(item_QuestRelated, 1))
        {
            firstNode = add("... You found the " + item_QuestRelated.getName() + "! A magnificent feat.");
            add("I can enjoy a fine evening reading this, and exercise my poetic views.");
            add("I suppose I should thank you with some knowledge?");
            addPlayer("That would be nice... How can I begin " + skillLearnt.getName() + "?");

            add("With every great piece of weapon or armour, starts a smaller ingot of power.");
            // The recipe prefix and the 8 small iron ores appear only in the text. The stage
            // change on the next line is the only action this branch attaches.
            add("I will give you a " + skillLearnt.getName_AsRecipePrefixFormat() + " and " + DBItemTQ.rSmithing_Ore_Iron_S.getName_WithQuantity(8) + " so you can begin crafting your very first ingot.");
            add("Trot your way to the furnace over there, and use this knowledge to become a crafter~ " + skillLearnt.getName() + ".").
                action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        }
        else
        {
            // This branch covers a started quest without the slate. The request is repeated with
            // no action, so the quest state is left as it is.
            firstNode = add("A " + item_QuestRelated.getName() + " lies within the depths of " 
                + poi.getNameForDialogue() + ", have you found it yet?");
            add("If you can find this artefact, bring it to me, and I shall bestow upon you~ the basics of " + skillLearnt.getName() + ".");
            add("Feathered be your travels.");
        }
    }
}
