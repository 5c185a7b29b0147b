/// <summary>
/// A revived character says one line; otherwise three fixed lines warning about monsters.
/// </summary>
public class cDia_Rhunden_Oril : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("My legs are so painful...");
			return;
        }

		add("Always keep a look out for monsters!");
		add("These parts are extremely dangerous recently...");
		add("You will do wise to keep yourself hidden from danger!");

	}
}
