/// <summary>
/// Builds the Sire of Death's challenge before the fight. A character the player has already spoken
/// to gets three lines, while a first meeting gets the full taunt with a pause. Both paths end on a
/// line whose action requests cutscene 22 with null, so the encounter begins the same way either
/// way.
/// </summary>
public class cDia__MQ_SireOfDeath : cDia
{

	protected override void diaConstruct_Entry()
	{
		DBCharacterTQ.rLorwyck_KingLorwyck.getName();
		string name = DBCharacterTQ.rErthil.getName();
		cLanguage.CONTINENT_NAME.getName_WithColor();
		// The repeat path returns early, so the first-meeting speech is never added after it.
		if (this.character_SpokenToAlready())
		{
			add("You are facing your destroyer.... My axe, my sword, forged from centuries of hate and death...");
			add("I can already taste the blood that runs through your veins...");
			add("Feel the WRATH! The RECKONING! Of the " + this.characterName() + "!").action_Set(cAction.crCutsceneRequestSimpleID(22, null));
			return;
		}
		add("Ha Ha Ha... You really came... All this way, for what?");
		add("To be struck down whilst your entire world is eradicated?");
		add("Foolish... Foolish mortal...");
		add("You are facing the " + this.characterName() + "! No living body can harm me!");
		add("And since you so kindly took care of " + name + " for me, I have absorbed their power too...");
		add("You are facing your destroyer.... My axe, my sword, forged from centuries of hate and death...");
		add("What possible chance do you think you have?");
		this.hideDialogueBox();
		// hideDialogueBox and wait(0.1f) sit between the taunt and the final lines.
		this.wait(0.1f);
		add("Very well... Since this world is about to cease existing, I may as well indulge in one final battle...");
		add("I can already taste the blood that runs through your veins...");
		add("Feel the WRATH! The RECKONING! Of the " + this.characterName() + "!").action_Set(cAction.crCutsceneRequestSimpleID(22, null));
	}
}
