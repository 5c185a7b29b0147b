/*
 * Builds one character's schedule-driven dialogue and a quest asking the player to show a living
 * ice demon from their creature party. The entry method picks lines from the first matching state,
 * checking revival first. At work the menu offers the shop, the quest while it is unfinished, and
 * goodbye, with the quest branch built by diaConstruct_Quest through a delegate.
 * diaConstruct_Quest starts the quest on the last line of its offer and, at stage 0, uses
 * specialCheck_HasIceDemon to decide whether to move the stage to 1.
 */
using UnityEngine;

public class cDia_Coulstell_Nmolm : cDia
{
    /// <summary>
    /// Scans the first mCreatureParty_EntityList_Total entries of the talking player's creature
    /// party. It returns true at the first entry that is non-null, active, not dead and whose
    /// entity data equals de_IceDemon, and false when there is no player entity or no match. For
    /// example, a party holding a dead ice demon and a live wolf gives false.
    /// </summary>
    public bool specialCheck_HasIceDemon()
    {
        // The source player entity may be absent; this then yields null and the method returns
        // false rather than reading player data.
        cPlayerData activePlayerData = (cDialogueManager.mSource_PlayerEntity != null ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null);
        if (activePlayerData == null)
        {
            return false;
        }
        for (int i = 0; i < activePlayerData.mCreatureParty_EntityList_Total; i++)
        {
            if (activePlayerData.mCreatureParty_EntityList[i] != null && 
                activePlayerData.mCreatureParty_EntityList[i].mIsActive &&
                !activePlayerData.mCreatureParty_EntityList[i].mIsDead &&
                activePlayerData.mCreatureParty_EntityList[i].mEntityData == DBEntityTQ.de_IceDemon)
            {
                return true;
            }
        }
        return false;
    }

    protected override void diaConstruct_Entry()
    {
        //early game help
        if (character_HasJustBeenRevived())
        {
            add("Ouch... My head hurts...");
        }
        else if (character_IsAtWork())
        {
            add("How does it go?");
            add("Are you and your creatures ok?");
            cDiaNode node_choices;
            choice_Setup(out node_choices, "What do you need?");
            addChoice_Shop(node_choices, this.mShopRelated, null);
            // Once the quest is complete, the menu drops the quest option and shows only the shop
            // and goodbye.
            if (this.questNotComplete(this.mQuestRelated))
            {
                this.addChoice(node_choices, this.mQuestRelated.getNameForDialogueChoice());
                this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            }
            this.addChoice(node_choices, "Goodbye!");
            add("Are you leaving already?");
        }
        else if (character_IsAtHome())
        {
            add("How are you?");
            add("Do you have a home like this?");
            add("Want to have a look around mine?");
        }
        else if (character_IsAtLeisure())
        {
            add("Why is everyone here on the same day as me?");
            add("Surely we can't all be here playing " + cLanguage.CARDGAME_NAME.getName_WithColor() + "?");
            add("Should we play?");
        }
        //walking behaviour
        else if (character_IsWalking_ToWork())
        {
            add("Can you tell where I'm going?");
        }
        else if (character_IsWalking_ToHome())
        {
            add("Why are you following me?");
        }
        else if (character_IsWalking_ToLeisure())
        {
            add("What kind of cards will I win today?");
        }
    }

    /// <summary>
    /// Any stage after 0 returns a null first node. The ice demon's name is read once here and
    /// reused in every line.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        //resources
        //items
        cItemData item_friedRatTailSalad = DBItemTQ.rCooking_FriedRatTailSalad;
        //pois
        cPOIData poi_mine = DBPOITQ.rDungeon_YorgunMine;
        //characters
        cCharacterData char_firlunHoppson = DBCharacterTQ.rFirlun_Hoppson;
        //skills
        cSkillData skill_armourSmith = DBSkillTQ.rCraft_ArmourSmith;
        //misc
        string entityIceDemon_name = DBEntityTQ.de_IceDemon.mName;

        //status
        if (this.questNotStarted(this.mQuestRelated))
        {
            firstNode = this.add("You want to show me your creatures?");
            add("Do you think I'll reward you if you show me an " + entityIceDemon_name + "?");
            add("How would you even find one of those?");
            add("Will you remember to show me if you tame one?");
            add("Do you even know how to tame?");
            add("Do you think this is enough information?")
                .action_Set(cAction.crQuest_Start(mQuestRelated));
        }
        else if (this.questCheck(this.mQuestRelated, 0))
        {
            firstNode = this.add("Are you here about the " + entityIceDemon_name + "?");
            add("Can I have a look?");
            if (this.specialCheck_HasIceDemon())
            {
                add("Wow, you really did it didn't you?");
                add("Why are it's claws so big?");
                add("How did you catch it?");
                add("What bait did you use?");
                add("Did you know this has really impressed me?");
                add("Do you think my friends will believe me I saw this?");
                hideDialogueBox();
                wait(0.3f);
                // Only the quest stage is set to 1; none of the shown steps takes the creature out
                // of the party.
                add("I suppose you want a reward now?")
                    .action_Set(cAction.crQuest_Set(mQuestRelated, 1));
            }
            else
            {
                add("Why haven't you got one yet?");
                add("Do you even know where to find an " + entityIceDemon_name + "?");
                add("Have you tried searching nearby caves?");
            }
        }
        else
        {
            firstNode = null;
        }
    }
}
