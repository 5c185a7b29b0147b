/// <summary>
/// Gives a schedule-driven character a shop and a fish fetch quest. At work, while the quest is
/// incomplete, a choice option built by diaConstruct_Quest starts the quest, which asks for 10 of
/// the fish. At stage 0 it offers a handover only when the player holds 10, and the handover sets
/// stage 1; any other stage returns a null firstNode. The card-game hook plays its own refusal and
/// returns true until questComplete() holds, and returns false after that. Revive is checked first,
/// and if no state matches no lines are added.
/// </summary>
public class cDia_Lorwyck_SheechanFisher : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Haha... Death? How laughable!", null);
            return;
        }
        if (this.character_IsAtWork())
        {
            this.add("Sweet traveller, gaze into my eyes if you dare... Know the feeling of fear and despair...!", null);
            this.add("Ha! Just a joke... Perhaps...", null);
            cDiaNode node;
            this.choice_Setup(out node, "What can I help you with?", false, null);
            this.addChoice_Shop(node, this.mShopRelated, null);
            if (this.questNotComplete(this.mQuestRelated))
            {
                this.addChoice(node, this.mQuestRelated.getNameForDialogueChoice());
                this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            }
            this.addChoice(node, "Goodbye!");
            this.add("Keep to yourself, you never know when the reign to death will catch up with you...", null);
            this.add("Haha! Just a joke... Perhaps...", null);
            return;
        }
        if (this.character_IsAtHome())
        {
            this.add("Hmmm, what is a god of death to do at home?", null);
            this.add("Hahaha... Just a joke... Perhaps...", null);
            this.add("I just paint myself blue everyday...", null);
            return;
        }
        if (this.character_IsAtLeisure())
        {
            this.add("I find myself stuck in a very strange timeline...", null);
            this.add("It feels like I don't belong.", null);
            this.add("Perhaps... I will just feed on mortal flesh until my time comes...", null);
            this.add("Hahaha.. Just a joke... Perhaps...", null);
            this.addPlayer("You are quite terrifying...");
            return;
        }
        if (this.character_IsWalking_ToWork())
        {
            this.add("Hmmmm, surely I should just out my demon wings instead of walking...", null);
            this.add("No... Too many people around... Hahaha!", null);
            return;
        }
        if (this.character_IsWalking_ToHome())
        {
            this.add("Oh, you know magic too? I use it everyday.", null);
            this.add("An illusion spell to conceal the demonic horns on my head...! Hahahaha...", null);
            this.add("...Just a joke, perhaps...", null);
            return;
        }
        if (this.character_IsWalking_ToLeisure())
        {
            this.add("Did I tell you that I AM death?", null);
            this.add("Hahaha... Just a joke... Perhaps...", null);
        }
    }

    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        cItemData rFish_BennyFish = DBItemTQ.rFish_BennyFish;
        int num = 10;
        _ = DBPOITQ.rDungeon_YorgunMine;
        _ = DBCharacterTQ.rFirlun_Hoppson;
        _ = DBSkillTQ.rCraft_ArmourSmith;
        if (this.questNotStarted(this.mQuestRelated))
        {
            firstNode = this.add("Hmmm I suppose I should try to come with a \"Quest\" or something, like a normal mortal... Hahaha...", null);
            this.add("Just a joke...", null);
            this.add("...Perhaps...", null);
            this.add("So... Let's see...", null);
            this.add("A devil disguised as a fisher...? So, I guess I should be asking you for some fish...", null);
            this.addPlayer("Are you okay?");
            this.add("Hahaha...! Perhaps...", null);
            this.add("Bring me..." + rFish_BennyFish.getName_WithQuantity(num) + " and... we shall see...", null);
            this.add("Indulge me in this request!", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
            return;
        }
        if (this.questCheck(this.mQuestRelated, 0))
        {
            firstNode = this.add("Back so soon? Brave of you to confront a demon...", null);
            this.add("Hahahaha!", null);
            cDiaNode node;
            this.choice_Setup(out node, "Did you bring " + rFish_BennyFish.getName_WithQuantity(num) + "?", false, null);
            if (this.item_HasGot(rFish_BennyFish, num))
            {
                this.addChoice(node, "Here they are!");
                this.add("Oh... oh my... How unexpected...!", null);
                this.add("Awwwwhh! Look at them! Wubwubwub!", null);
                this.add("Wub wub wub wub!", null);
                this.add("How cute!!!", null);
                this.add("Adorable...!!", null);
                this.add("Hi there little " + rFish_BennyFish.getName() + "!", null);
                this.add("Wub wub wub wub!!", null);
                this.add("Wuuub wub wub!", null);
                this.add("...Ahem... Erm, thank you...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
            }
            this.addChoice(node, "Not yet...");
            this.add("Haha, just as I thought...", null);
            this.add("Weak mortals, can't do anything right...", null);
            this.add("Hahaha...", null);
            this.add("Bring me " + rFish_BennyFish.getName_WithQuantity(num) + " or I will feast on your soul!", null);
            this.add("Haha... Just a joke... Perhaps...", null);
            return;
        }
        firstNode = null;
    }

    public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
    {
        string mNameWithColor = cLanguage.CARDGAME_NAME.mNameWithColor;
        _ = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
        _ = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
        if (!this.questComplete())
        {
            this.add("Mmmm I'm not playing " + mNameWithColor + " with you yet...", null);
            this.add("You need to show your worth to a demon like me!", null);
            this.add("Haha!", null);
            return true;
        }
        return false;
    }
}
