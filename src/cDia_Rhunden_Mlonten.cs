/// <summary>
/// A revived character says one line and stops; otherwise two fixed warning lines.
/// </summary>
public class cDia_Rhunden_Mlonten : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("I must grow stronger...");
			return;
        }

		add("Brave of you to travel around these parts.");
		add("Keep your wits about you.");

	}
}
