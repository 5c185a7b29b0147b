/// <summary>
/// Builds a weapon seller's dialogue chosen by where the character is in their daily routine. The
/// order is revived, at work, at home, at leisure, then walking to work, home or leisure. Each
/// branch returns, so only the first matching state speaks, and if none matches no lines are added.
/// Only the work branch builds a choice, offering the shop and a goodbye.
/// </summary>
public class cDia_Holdune_Slahsh : cDia
{
	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Dead... Again? What's wrong with me?", null);
			return;
		}
		if (character_IsAtWork ()) {
			add ("Weapons weapons weapons!", null);
			add ("Just buy them! All of them!", null);
			cDiaNode choice;
			// The choice node is created with its prompt, and addChoice_Shop then addChoice attach
			// the shop and the farewell to it in that order.
			choice_Setup (out choice, "What are you buying?", false, null);
			addChoice_Shop (choice, mShopRelated, null);
			addChoice (choice, "Goodbye!");
			add ("Take care!", null);
			return;
		}
		if (character_IsAtHome ()) {
			add ("I try and give some friendly advice from time to time.", null);
			add ("Impartial advice, designed to help the common warrior.", null);
			add ("With that being said, you should really come by my shop and buy every weapon in there.", null);
			add ("Think about it... Instead of walking around with one weapon, you could carry over 10 weapons!", null);
			add ("Who would start trouble with you then?", null);
			return;
		}
		if (character_IsAtLeisure ()) {
			add ("I still think you should just come by my shop and buy everything.", null);
			add ("I promise it will be for your own benefit.", null);
			return;
		}
		if (character_IsWalking_ToWork ()) {
			// currency() is joined into the text, so the line names the game's currency.
			add ("I'm on my way to work, why don't you follow me and bring some of that " + currency () + " along with you?", null);
			return;
		}
		if (character_IsWalking_ToHome ()) {
			add ("Oh come on, just buy something from my shop already.", null);
			add ("Come by next time I'm open!", null);
			return;
		}
		if (character_IsWalking_ToLeisure ()) {
			add ("I've got a weapon that would really suit you.", null);
			add ("Just come by my shop and buy it! Any time!", null);
		}
	}
}
