/// <summary>
/// Builds a magic weaver's lines from the character's schedule state, and gates the weaving quest
/// on the player knowing any spell. specialCheck_KnowAnySpells scans a span of the ability table
/// for one the player has unlocked. diaConstruct_Quest checks that result before looking at the
/// quest state: knowing a spell finishes the quest at stage 1, while otherwise the quest is started
/// or the requirement repeated.
/// </summary>
public class cDia_Firlun_Rilleno : cDia
{
    /// <summary>
    /// Walks DBAbility.mData by index from mMagicAttackBuff1 to mCreatureDefenceBoostAll3
    /// inclusive, so every ability stored between those two indexes counts as a spell. If the first
    /// index were above the last, the loop would not run and the result would be false.
    /// </summary>
    private bool specialCheck_KnowAnySpells()
    {
        for (int i = DBAbilityTQ.mMagicAttackBuff1.mIndexInDatabase; i <= DBAbilityTQ.mCreatureDefenceBoostAll3.mIndexInDatabase; i++)
        {
            // Returns on the first ability that the player's data has unlocked, so one known spell
            // is enough and the rest of the span is skipped.
            if (!DBAbility.mData[i].isLocked(cDialogueManager.mSource_PlayerEntity.mPlayerData))
            {
                return true;
            }
        }

        return false;
    }

    protected override void diaConstruct_Entry()
    {
        if (character_HasJustBeenRevived())
        {
            add("Time will strengthen me... Please visit when I am mended...");
        }
        else if (character_IsAtWork())
        {
            add("The loom is a cunning machine! But wild embroidery it does create...");
            add("Infusing magic linens can produce some truly magical garments!");

            cDiaNode choices;
            choice_Setup(out choices, "What do you desire?");

            addChoice_Shop(choices, mShopRelated);

            // The weaving option is offered only while the quest is unfinished; its sub-dialogue
            // follows the option text.
            if (questNotComplete(mQuestRelated))
            {
                addChoice(choices, "Teach me " + DBSkillTQ.rCraft_MagicWeaving.getName());
                    addDiaConstructFunction(diaConstruct_Quest);
            }

            addChoice(choices, "Goodbye!");

            add("Farewell magical spirit, may the mana provide.");
        }
        else if (character_IsAtHome())
        {
            add("If only there were an orchard nearby I could wassail on a regular basis...");
            add(DBPOITQ.rSettlement_Firlun + " has its beauty, but it is not without her lack~");
            add("I'll just focus on my weaving. If you need help with Magic Weaving, come visit my shop during opening hours.");
        }
        else if (character_IsAtLeisure())
        {
            add("I like being outdoors, I set up this small gathering area but I'm the only one brave enough to step outside lately...");
            add("I might offer up a box of shiny gold coin to entice some friends back here...");
            add("But I suppose the recent rise of monsters is a bit too much for some people.");
        }
        else if (character_IsWalking_ToHome())
        {
            add("Another hard day of weaving... It is monotonous, but I do enjoy it.");
        }
        else if (character_IsWalking_ToWork())
        {
            add("If you would like some magic weaving help, follow me to my shop!");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("The sunlight shining my face feels so revitalizing.");
            add("I may dip my feet into the lake to freshen my whole soul.");
        }
    }
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        // firstNode comes from the shared opening line, before any branch, so all three paths hand
        // the caller the same first node.
        firstNode = add("Magic Weaving is indeed a precious skill, and can only be performed by those imbued with magic.");
        add("I can only teach this to those who have sought and proven their knowledge of magic.");

        // The spell test runs before the quest-state test, so a player who already knows a spell
        // gets stage 1 even if the quest was never started.
        if (specialCheck_KnowAnySpells())
        {
            add("Oh! It seems you do know the ways of magic! Of course I will teach you some basics.");
            
            add("Here, I will teach you a " + DBSkillTQ.rCraft_MagicWeaving.getName_AsRecipePrefixFormat() + " and give you some materials to make it.");
            
            add("Make you way over to the magic loom over there, and try it out!").
                action_Set(cAction.crQuest_Set(mQuestRelated, 1));
        }
        else if(questNotStarted(mQuestRelated))
        {
            addPlayer("How can I prove that I know the ways of magic?");

            add("I will accept your qualification in magic if you can prove that you know at least one magic spell.");
            add("Come and speak to me once you have learned a magic spell, and I will gladly teach you the basics of Magic Weaving.").
                action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else
        {
            // Later visits without a spell repeat the same lines with no action, leaving the quest
            // started.
            addPlayer("How can I prove that I know the ways of magic?");

            add("I will accept your qualification in magic if you can prove that you know at least one magic spell.");
            add("Come and speak to me once you have learned a magic spell, and I will gladly teach you the basics of Magic Weaving.");
        }
    }
}
