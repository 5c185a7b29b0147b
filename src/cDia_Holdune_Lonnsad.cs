/// <summary>
/// Gives a villager who says the same three lines every time, except just after being revived, when
/// only a short pained line is said.
/// </summary>
public class cDia_Holdune_Lonnsad : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
		{
			@add("Argh, my bones...");
			return;
		}
		@add("We may be very close to " + DBPOITQ.rSettlement_LorwyckCastle.getNameForDialogue() + ", but we barely receive any funds or weapons from them.");
		@add("I feel like we don't get any support, but we're expected to prevent any attacks from the South.");
		@add("I'm not really happy about the current situation... But what can I do?");
	}
}
