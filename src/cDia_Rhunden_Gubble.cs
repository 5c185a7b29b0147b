/// <summary>
/// A revived character says one line and stops; otherwise three fixed lines mention the Sinrock
/// dungeon.
/// </summary>
public class cDia_Rhunden_Gubble : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("Swords... Shields... Bows... They're all useless if I can't stay alive...");
			return;
        }

		add("You made it through " + DBPOITQ.rDungeon_Sinrock + "?");
		add("An amazing feat... But perhaps you just got lucky.");
		add("Be careful, adventurer.");
	}
}
