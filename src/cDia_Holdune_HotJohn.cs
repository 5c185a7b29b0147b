/// <summary>
/// Gives a shopkeeper who always offers the shop, with no schedule states or quest, and allows a
/// card game only after a win against another character.
/// </summary>
public class cDia_Holdune_HotJohn : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("Uhuhuhuh... Did I die? Huhhhhuhhuh!");
			return;
		}
		@add("Huh Huh Huh I'm " + characterName() + "!");
		@add("Huhhh!");
		cDiaNode ChoicesNode;
		choice_Setup(out ChoicesNode, "What you need Huhuh?");
		addChoice_Shop(ChoicesNode, mShopRelated);
		addChoice(ChoicesNode, "Goodbye!");

		@add("Huh huh huh!");
	}

	public override bool cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue()
	{
		string cardGameName = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_Player playerentity_CardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		cCardInventory_CharacterUnique npcentity_CardInventory = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

		// Every path through this method returns true, so the generic card-game dialogue never
		// runs. The game itself only starts through the cutscene event at the end.
		if (!card_HasBeaten(DBCharacterTQ.rLorwyck_RoyalJohn)) {
			@add("Huhuhuh! I can't play ya!");
			@add("Huhuhuhh! You gotta beat ma bother first! Huuhuhuh!");
			@add("Come back when ya beaten " + DBCharacterTQ.rLorwyck_RoyalJohn.getName() + " at " + cardGameName + "!");
			@add("Huuhuh HUHUH UH!");
			return true;
		}

		@add("Huhuhuh " + cardGameName + ", uh???");

        // The 9 in the spoken line is fixed text and is not read from hasEnoughCardsForMatch.
        if (!playerentity_CardInventory.hasEnoughCardsForMatch()) {
			@add("Huuhuh ya need " + 9 + " cards to play! Huhuhuhuh!");
            return true;
        }

		@add("HUH HUH HUH YA'LL LOSE!");

		// These two lines are extra flavour. The first is said when the character holds any cards,
		// the second when any of its cards were collected from the player.
		if (npcentity_CardInventory.mContainer_Card_Total > 0) {
			@add(cTextCol.blueIce("Ma shiny! Huh uh uh uhHUH HUH!"));
		}

		if (npcentity_CardInventory.mContainer_Card_CollectedFromPlayer_Total > 0) {
			@add(cTextCol.goldOrange("Huh uhuh got ya cards! Huh huhuh!"));
		}

		addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME);
		return true;
	}
}
