/// <summary>
/// Gives a revived character a single line, and otherwise gives two fixed lines of advice.
/// </summary>
public class cDia_Ashwick_Kathein : cDia{

	protected override void diaConstruct_Entry(){
		if(character_HasJustBeenRevived()){
			add("Ugh... I barely feel alive...");
			return;
		}
		add("Make sure you always take enough supplies with you on your adventure.");
		add("You can recover your wounds with food and potions, remember to take plenty!");
	}
}
