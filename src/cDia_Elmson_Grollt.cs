/// <summary>
/// Guard whose lines depend only on revival and main quest completion.
/// </summary>
public class cDia_Elmson_Grollt : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (this.character_HasJustBeenRevived())
		{
			this.add("How am I still breathing...", null);
			return;
		}
		// Both branches open with the same line; only the second line changes.
		if (this.questComplete(DBQuestTQ.rMainQuest))
		{
			this.add("Excuse me, adventurer. I need to keep a sharp eye on my surroundings.", null);
			this.add("I know the ghosts are gone, but I still need to stand guard.", null);
			return;
		}
		this.add("Excuse me, adventurer. I need to keep a sharp eye on my surroundings.", null);
		this.add("If you're here to talk about ghosts, please speak to others, I need to stand guard.", null);
	}
}
