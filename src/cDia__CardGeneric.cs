using System.Linq;
using UnityEngine;

/// <summary>
/// Generic card-game talk. It hands off to the character's own pre-game dialogue if that exists,
/// offers starter cards when the player's deck is short, and otherwise gives random banter and
/// starts a match.
/// </summary>
public class cDia__CardGeneric : cDia
{
    protected override void diaConstruct_Entry()
    {
		string lrCard = cLanguage.CARDGAME_NAME.mNameWithColor;
        int lPrice = 200;
		// Both inventories are read before the null check below, so the talking character and the
		// player entity must be set whenever this runs.
		cCardInventory_Player lcardInventory = cDialogueManager.mSource_PlayerEntity.mPlayerData.mCardInventory;
		cCardInventory_CharacterUnique lcardChar = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;

		if ( character_HasJustBeenRevived() )
		{
			add( "What... What happened?" );
			add( "I... I can't really play "+lrCard+" at the moment..." );
			return;
		}

		// If the character's own dialogue returns true, it replaces all of the generic text below.
		if ( cDialogueManager.mSource_TalkingToCharacter != null && cDialogueManager.mSource_TalkingToCharacter.mDialogue != null )
		if ( cDialogueManager.mSource_TalkingToCharacter.mDialogue.cardGame_DoDialogueBeforeGeneric_ReturnTrueToPreventGenericDialogue() )
		{
			return;
		}

		if( lcardInventory.hasEnoughCardsForMatch() == false )
		{
			add( "It looks like you don't have enough cards to play "+lrCard+"...");
			// The text says 9 cards. hasEnoughCardsForMatch decides the real limit, so keep the
			// two in step.
			add( "You need at least 9 cards to play!" );
			// Starter cards are offered only by opponents whose AI level is below 15. Stronger
			// opponents send the player to Ashwick instead.
			if( lcardChar.mAILevel < 15 )
			{
				cDiaNode lChoice_CardGeneric; choice_Setup( out lChoice_CardGeneric, "I can sell you some cards for "+currency((long)lPrice)+"?" );
				addChoice( lChoice_CardGeneric, "Sure!" );
				if( item_HasGot( DBItem.mCurrencyItemData, lPrice ) )
				{
					add( "Okay here, I'll give you a few starter cards!" );
					add( "This should be enough to get you going!" );
					addPlayer( "Thank you...!" );
					hideDialogueBox();
					wait( 0.2f );
					// The price is taken first and the starter cards are given through the chained
					// action.
					add( "...Now let's play!" ).action_Set( cAction.crItemTake( DBItem.mCurrencyItemData, lPrice, cAction.crCardGame_GiveStarterCards() ));
					addCutsceneEvent( ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME );
				}
				else
				{
					add( "Ooops, it looks like you don't have enough "+currency()+"...");
					add( "....");
					add( "I'll let you off, here, just take these cards!" );
					addPlayer( "Thank you...!" );
					hideDialogueBox();
					wait( 0.2f );
					// A player who can't pay still gets the starter cards for free, so this path
					// can't leave them without a deck.
					add( "...Now let's play!" ).action_Set( cAction.crCardGame_GiveStarterCards());
					addCutsceneEvent( ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME );
				}
				addChoice( lChoice_CardGeneric, "No thanks." );
				add( "Alright, but you won't be able to play "+lrCard+" without cards!" );
				add( "Let me know if you change your mind!" );
			}
			else
			{
				add( "I can't really help you with any beginner cards because even if I do, the cards I use are much better.");
				add( "There's no way you'd be able to win...");
				add( "You should speak to someone in "+DBPOITQ.rSettlement_Ashwick.getNameForDialogue() +" about some starter cards!");
				add( "Play "+lrCard+" with some people from "+DBPOITQ.rSettlement_Ashwick.getNameForDialogue() +" and collect some better cards!");
				add( "Maybe someday we can play together!" );
			}
			return;
		}

		// The greeting is always added. The shiny line follows only if the character holds cards,
		// then the taunt only if it holds cards won from the player.
		diaConstruct_RandomCardString();
		diaConstruct_RandomCardString_HasShinyCards();
		diaConstruct_RandomCardString_HasPlayerCards();

		addCutsceneEvent( ref DBCutsceneTQ.CUTSCENE_EVENT___CARD_GAME );
	}

	void diaConstruct_RandomCardString()
	{
		string lrCard = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_CharacterUnique lcardChar = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
		// A value in 0..9, assuming the upper bound is exclusive. A value of 9 falls to the final
		// else.
		int lRand = cUtil.randomInt( 0, 10 );

		if( lRand == 0 )
		{
			add( "Oh, you want to play "+lrCard+"?" );
			add( "Well, I hope you're good!" );
		}
		else
		if( lRand == 1 )
		{
			add( ""+lrCard+"?" );
			add( "What is that?" );
			add( "Just kidding, let's go!" );
		}
		else
		if( lRand == 2 )
		{
			add( "I wouldn't get your hopes up..." );
			add( "I'm pretty good at "+lrCard+", you know?" );
		}
		else
		if( lRand == 3 )
		{
			add( "Finally, someone who wants to play "+lrCard+"!" );
			add( "Well what are we waiting for!" );
		}
		else
		if( lRand == 4 )
		{
			add( "Brave of you to think you can beat me at "+lrCard+"!" );
		}
		else
		if( lRand == 5 )
		{
			add( "Oh let's play "+lrCard+"!" );
		}
		else
		if( lRand == 6 )
		{
			add( ""+lrCard+"? At a time like this?" );
			add( "I suppose there's nothing better to do!" );
		}
		else
		if( lRand == 7 )
		{
			add( "Fine, I suppose a have a few minutes for "+lrCard+"..." );
			add( "This better be entertaining!" );
		}
		else
		if( lRand == 8 )
		{
			add( lrCard+" is my favourite, let's play!" );
		}
		else
		{
			add( "Do you know why they call it "+lrCard+"?" );
			add( "I don't..." );
		}
	}

	void diaConstruct_RandomCardString_HasPlayerCards()
	{
		string lrCard = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_CharacterUnique lcardChar = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
		cUtil.log( "cardChar.mContainer_Card_CollectedFromPlayer_Total="+lcardChar.mContainer_Card_CollectedFromPlayer_Total );
		// If the character holds no cards won from the player, this method adds nothing.
		if( lcardChar.mContainer_Card_CollectedFromPlayer_Total <= 0 ) return;
		// A value in 0..5, one line for each value.
		int lRand = cUtil.randomInt( 0, 6 );

		if( lRand == 0 )
		{
			add( cTextCol.goldOrange( "I still have some of your cards!" ));
		}
		else
		if( lRand == 1 )
		{
			add( cTextCol.goldOrange( "Do you miss those cards I took from you?" ));
		}
		else
		if( lRand == 2 )
		{
			add( cTextCol.goldOrange( "I'm still keeping your cards!" ));
		}
		else
		if( lRand == 3 )
		{
			add( cTextCol.goldOrange( "Remember when you lost that card to me?" ));
		}
		else
		if( lRand == 4 )
		{
			add( cTextCol.goldOrange( "Ha, I've still got your cards!" ));
		}
		else
		if( lRand == 5 )
		{
			add( cTextCol.goldOrange( "You should try win your cards back!" ));
		}
	}

	
	
	
	
	void diaConstruct_RandomCardString_HasShinyCards()
	{
		string lrCard = cLanguage.CARDGAME_NAME.mNameWithColor;
		cCardInventory_CharacterUnique lcardChar = cDialogueManager.mSource_TalkingToCharacter.mCardInventory;
		// If the character's card total is 0 or less, this method adds no shiny line.
		if( lcardChar.mContainer_Card_Total <= 0 ) return;
		int lRand = cUtil.randomInt( 0, 6 );

		if( lRand == 0 )
		{
			add( cTextCol.blueIce( "I've got a shiny card!" ));
		}
		else
		if( lRand == 1 )
		{
			add( cTextCol.blueIce( "Don't take my shiny card!" ));
		}
		else
		if( lRand == 2 )
		{
			add( cTextCol.blueIce( "I'll beat you with my shiny card!" ));
		}
		else
		if( lRand == 3 )
		{
			add( cTextCol.blueIce( "Maybe I'll use my shiny card!" ));
		}
		else
		if( lRand == 4 )
		{
			add( cTextCol.blueIce( "Play me enough and I might use my shiny card!" ));
		}
		else
		if( lRand == 5 )
		{
			add( cTextCol.blueIce( "I'll use my shiny!" ));
		}
	}

}
