/// <summary>
/// Builds one townsperson's greeting around a creature-taming quest held in mQuestRelated. A
/// character who has just been revived gives a single line and stops. Otherwise, a quest that has
/// not started gets an intro that ends by starting it. A quest at stage 1 gets a thank-you. Any
/// other started state checks for a living creature in the party: with one, the player is rewarded
/// and the quest moves to stage 1; without one, the player gets a reminder that points to the
/// creature shop owner.
/// </summary>
public class cDia_Ashwick_Charloenne : cDia{

	protected override void diaConstruct_Entry(){
		if(character_HasJustBeenRevived()){
			add("I don't feel too great...");
			return;
		}
		cItemData item_CookedRatTail = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData poi_Ashwick = DBPOITQ.rSettlement_Ashwick;
		cCharacterData charBaseData_FarmerHoppson = DBCharacterTQ.rFirlun_Hoppson;

		cSkillData skill = DBSkillTQ.rCraft_ArmourSmith;

		if(questNotStarted(mQuestRelated)){
			add("Wonderful to see you, " + playerName());
		
			add( "Did you know that if you're smart enough, you can capture and tame creatures to fight alongside you?" );
			add( "I only just found out! " + DBCharacterTQ.rAshwick_Jospeth.getName() + " who runs the creature shop here in " + poi_Ashwick.getNameForDialogue() +  " told me!" );
			// The start action is attached to the last intro line, so it is tied to the end of
			// this sequence.
			add( "Please show me if you tame a wild creature! I would love to see!").action_Set(cAction.crQuest_Start(mQuestRelated));
		}
		else if( questCheck(mQuestRelated, 1) ){

			add("Wonderful to see you again, " + playerName() + "!");
			add( "Thank you for showing me a creature!" );
			add( "Make sure you care for it always!");
		}else{
			// This is the only path that sets stage 1, so a player with no living creature in the
			// party keeps getting the reminder below.
			if(creature_HasOneInPartyAndAlive()){
				addPlayer("I brought a creature to show you."); 

				add( "Oh my!");
				add( playerName() + " you caught a creature!");
				add( "It's so wonderful!");
				add( "Look at it!");
				add( "<b>LOOK AT IT!</b>");
				addPlayer("I've seen it...");
				add( "Ohhh thank you so much for showing it to me!");
				add( "Here, I had these stashed away just in-case, please take them!");
				add( "Make sure you feed your creatures to make them stronger! I think...").action_Set(cAction.crQuest_Set(mQuestRelated, 1));

			}else{
				add("Wonderful to see you again, " + playerName());
				add( "Please show me if you tame a wild creature! I would love to see!");
				add( "Ask " + DBCharacterTQ.rAshwick_Jospeth.getName() + " who runs the creature shop if you need help on capturing creatures!");
			}
		}
	}
}
