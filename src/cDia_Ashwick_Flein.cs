/// <summary>
/// Builds a guide's dialogue that, before the quest has started, asks whether the player was in the
/// sewers. Each answer shifts the relationship with the speaker by a different amount, and both
/// answers end in the same walk-to-elder cutscene event. After the quest has started, the greeting
/// depends only on that relationship, with a threshold of 0.35.
/// </summary>
public class cDia_Ashwick_Flein : cDia{

	protected override void diaConstruct_Entry(){

		cCharacterData npc_Elsworth = DBCharacterTQ.rAshwick_Ghenril;

		if(character_HasJustBeenRevived()){
			add("I don't feel so good, please leave me alone... ");
			return;
		}

		if(questNotStarted(mQuestRelated)){
			add(playerName() + "! There you are!");
			add("I've been looking everywhere for you!");
			cDiaNode choice_SpeakToElderFlein;
			// The lines added after each addChoice form that option's branch, up to the next
			// addChoice.
			choice_Setup(out choice_SpeakToElderFlein, "Have you been messing about in the sewers again?", false);

			addChoice(choice_SpeakToElderFlein, "Yes, I was just training!");

			add("Well, it's good to hear you were being productive.");
			// Answering honestly adds 0.3 to the relationship, which feeds the 0.35 threshold in
			// the later greeting.
			add("But come on, " + npc_Elsworth.getName() + " is looking for you, follow me!").action_Set(cAction.crCharacterRelationshipMod(cDialogueManager.mSource_TalkingToCharacter, 0.3f));
			addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___ASHWICK_FLEIN_WALKTOELDER);

			addChoice(choice_SpeakToElderFlein, "No...");
			add("What? Don't lie to me! ");
			add("I <i>just</i> saw you come out that door, and I had already checked that room, you must have come from the sewers!");

			// Denying subtracts 0.2. Any relationship left below 0.35 gets the curt greeting once
			// the quest is running.
			add("Whatever, " + npc_Elsworth.getName() + " is looking for you- follow me.").action_Set(cAction.crCharacterRelationshipMod(cDialogueManager.mSource_TalkingToCharacter, -0.2f));
			addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___ASHWICK_FLEIN_WALKTOELDER);

		
		}else{
			// Strictly below 0.35 is cold, and exactly 0.35 or above is warm.
			if(character_Relationship_LessThan(0.35f)){
				add("Hi... What do you want?");
				add("If it's not important, please leave me alone.");
			}else{
				add("Hi " + playerName() + "! I hope your adventure is coming along nicely!");
				add("May you be blessed with the best of fortunes!");
			}
		}

	}
}
