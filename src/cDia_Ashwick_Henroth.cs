/// <summary>
/// Builds a weapon seller's dialogue from the schedule state: a shop menu at work and a fixed line
/// or two in each other state, with the revived check first.
/// </summary>
public class cDia_Ashwick_Henroth : cDia{

	protected override void diaConstruct_Entry(){
		if(character_HasJustBeenRevived()){
			add("I feel dreadful... Please come back later...");
			return;
		}
		// The checks run in order and each returns. If no state matches, the dialogue is left
		// empty.
		if(character_IsAtWork()){
			add("Hi there! Feel free to look at some weapons!");

			cDiaNode firstNodeChoices;
			choice_Setup(out firstNodeChoices, "How can I help?", false);

			addChoice_Shop(firstNodeChoices, mShopRelated);
			addChoice(firstNodeChoices, "Goodbye!");
			add("Another time, perhaps?");
			return;
		}
		if(character_IsAtHome()){
			add("Need weapons? Come to my shop during opening hours.");
			add("I'm relaxing at home right now.");
			return;
		}
		if(character_IsAtLeisure()){
			add("Today is a well deserved break.");
			add("If you need weapons, come see me on another day.");
			return;
		}
		if(character_IsWalking_ToHome()){
			add("My feet hurt from being stood at the shop all day.");
			return;
		}
		if(character_IsWalking_ToWork()){
			add("Another day at the shop... ");
			add("Nearly there.");
			return;
		}
		if(character_IsWalking_ToLeisure()){
			add("Today is a well deserved break.");
			add("If you need weapons, come see me on another day.");
			return;
		}
	}
}
