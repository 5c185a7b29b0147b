/// <summary>
/// Gates a paid service in three tiers: a just-revived character gets one line, a set switch 650
/// gets the after-payment lines, and otherwise a 10000-currency offer is built. In that offer, the
/// pay option exists only when the player can afford it and queues the access cutscene event.
/// </summary>
public class cDia__SkinMorpher : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (this.character_HasJustBeenRevived())
		{
			this.@add("Mee... Die... Alive...?", null);
			return;
		}
		if (this.switchCheck(650))
		{
			this.@add("Mmmm... Gooed... Shieny... Coien...", null);
			this.@add("Youe... Caen... Uese... Maegic... Mierror...", null);
			return;
		}
		this.@add("Youe... Waent... Moerph... Skien... ?", null);
		this.@add("Youe... Gieve... Shieny... Coien... ?", null);
		cDiaNode diaNode;
		this.choice_Setup(out diaNode, this.currency(10000L) + "... Coien... Foer... Mierror...?", false, null);
		if (this.item_HasGot(DBItem.mCurrencyItemData, 10000L))
		{
			this.addChoice(diaNode, "Give " + this.currency(10000L));
			this.@add("Mmmm... Gooed... Shieny... Coien...", null);
			this.@add("Youe... Caen... Uese... Maegic... Mierror...", null);
			this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___SKINMORPHER_ACCESS);
		}
		// The refusal option is added in both cases, so a player holding less than 10000 sees it
		// as the only choice.
		this.addChoice(diaNode, "No...");
		this.@add("Ohh... Youer... Pooer?", null);
		this.@add("Youe... Coeme... Baeck... Wieth.... Shieny... Coien...", null);
	}
}
