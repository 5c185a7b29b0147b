/// <summary>
/// Runs a quest in which the player buys a single Crystal Bean from this character. A revived
/// character gives one line and stops. If the quest is not started, a long exchange ends by
/// starting the quest. At stage 0 a random price is quoted as a choice. Paying is offered only when
/// the player holds that much currency, and paying takes the money and sets stage 1. Any later
/// stage gets boastful closing lines.
/// </summary>
public class cDia_Rhunden_Loppeni : cDia
{
	protected override void diaConstruct_Entry()
	{
        if (character_HasJustBeenRevived())
        {
			add("Argh... I should have used a " + DBItem.mDefaultItemCrystalBean.getName() + "...");
			return;
        }



		cItemData crystalBean = DBItem.mDefaultItemCrystalBean;
		// A quantity of 1 goes to getName_WithQuantity in every mention, so the item name is
		// rendered for a single item.
		int cardAmount = 1;


		cPOIData dungeon = DBPOITQ.rDungeon_YorgunMine;
		cCharacterData craftsman = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData craftSkill = DBSkillTQ.rCraft_ArmourSmith;



		if (questNotStarted(mQuestRelated))
		{
			add("Yeah, I know what you're here for. Everyone keeps asking.");
			add("Everyone knows.");
			add("Everyone wants it.");
			addPlayer("What?");

			add("...You don't know? You don't know who I am?");
			add("Ha! Hard to believe... but just incase you live under a tile...");
			add("I OWN a " + crystalBean.getName_WithQuantity(cardAmount) + "!");
			add("A REAL one!");
			add("I know what you're thinking... You're thinking, \"Oh wow this person is so amazing they down a " + crystalBean.getName_WithQuantity(cardAmount) + "\"");
			add("And, I know. It's true. I do actually OWN a real " + crystalBean.getName_WithQuantity(cardAmount) + "!");
			add("What's that? You want to buy it from me?");

			addPlayer("I didn't say anything...");

			add("Well tough! It's not for sale!");
			add("Unless... Well, I kinda need the money.");
			// The quest starts only when this last line is reached, so a player who leaves earlier
			// sees the opening again.
			add("Let me have a think about the price and I'll consider selling it..").action_Set(cAction.crQuest_Start(mQuestRelated));

			return;
		}

		if (questCheck(mQuestRelated, 0))
        {
			add("Back about the " + crystalBean.getName_WithQuantity(cardAmount) + ", eh?");
			add("Can't say I blame you... The " + crystalBean.getName_WithQuantity(cardAmount) + " club appeals to a lot of people.");
			add("I've had a think, and I've come up with a price for the " + crystalBean.getName_WithQuantity(cardAmount) + "!");

			// The price is rolled each time this branch is built, so it can differ between visits.
			// For example, a roll of 12000 is shown through currency(12000), and the same 12000 is
			// checked and taken.
			int currencyCost = cUtil.randomInt(5000, 50000);
			cDiaNode choiceNode;

			choice_Setup(out choiceNode, "How does " + currency(currencyCost) + " sound?");

			// The pay option and its lines are added only when item_HasGot reports the player
			// holds currencyCost of the currency item. Otherwise just the refusal below is
			// offered.
			if (item_HasGot(DBItem.mCurrencyItemData, currencyCost))
            {
				addChoice(choiceNode, "Sure, I'll pay that.");

				add("Oh... Really? I should have priced higher...");
				// crItemTake carries crQuest_Set as its follow-up action, so taking the payment
				// and moving to stage 1 hang on the same line.
				add("Nevermind, here you go...").action_Set(cAction.crItemTake(DBItem.mCurrencyItemData, currencyCost, cAction.crQuest_Set(mQuestRelated, 1)));
            }

			// The refusal is always added, whether or not the player can pay.
			addChoice(choiceNode, "No chance!");

			add("Ah! I get you. You can't afford it. I know...");

			return;
        }

		// Reached only once the quest is past stage 0.
		add("How's that " + crystalBean.getName_WithQuantity(cardAmount) + " treating you, big spender?");
		add("It's probably really good isn't it?");
		add("You probably have 100's of people singing you praise about it, right?");
		add("Well make sure you tell them it was all made possible by the humble and wonderful, beautiful " + DBCharacterTQ.rRhunden_Loppeni.getName() + "!");

	}
}
