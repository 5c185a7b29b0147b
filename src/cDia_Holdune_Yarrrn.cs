/// <summary>
/// Builds a yarn shop keeper's dialogue from the character's routine, tried in the order revived,
/// work, home, leisure, then walking to work, home or leisure. At work it offers the shop and,
/// while the quest is incomplete, a quest option whose lines come from diaConstruct_Quest. That
/// quest judges the Magic Weaving level read by getYarnSkill, and at 40 or more moves the quest
/// from stage 0 to stage 1.
/// </summary>
public class cDia_Holdune_Yarrrn : cDia
{
	/// <summary>
	/// Reads the Magic Weaving level of the player who opened the dialogue, indexing the skill
	/// array by that skill's database index. With no source entity or player data it returns 0,
	/// which the quest treats as having no skill.
	/// </summary>
	public int getYarnSkill ()
	{
		if (cDialogueManager.mSource_PlayerEntity != null && cDialogueManager.mSource_PlayerEntity.mPlayerData != null)
			return cDialogueManager.mSource_PlayerEntity.mPlayerData.mSkill [DBSkillTQ.rCraft_MagicWeaving.mIndexInDatabase].mLevel;
		return 0;
	}

	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Yarrrrrrrrrrr it hurtttss!", null);
			return;
		}
		if (character_IsAtWork ()) {
			add ("Yarrrlo there!", null);
			add ("Welcome to the yarrrrrnny shop!", null);
			cDiaNode choice;
			choice_Setup (out choice, "Yarrrn can I help?", false, null);
			addChoice_Shop (choice, mShopRelated, null);
			if (questNotComplete (mQuestRelated)) {
				addChoice (choice, mQuestRelated.getNameForDialogueChoice ());
				// The quest lines are not added here. diaConstruct_Quest is handed over as a
				// delegate, and it builds them and reports its own first node.
				addDiaConstructFunction (new cDiaNode.Delegate_DiaConstructionFunction (diaConstruct_Quest));
			}
			addChoice (choice, "Goodbye!");
			add ("Yaaarrrr there goodbye to you toooo!", null);
			return;
		}
		if (character_IsAtHome ()) {
			add ("Yarrrr it's good to be home!", null);
			add ("It gives me time to think about what yarrrnn I'm going to use tomorrow!", null);
			add ("Hmmm, yaaaarrrlow yarrrrrnnn or should I use yaaaaa-blue yarrrrn?", null);
			add ("Hmmmmmm!", null);
			addPlayer ("Indeed.");
			return;
		}
		if (character_IsAtLeisure ()) {
			add ("You know, sometimes I feel like I have to put on this fake persona.", null);
			add ("Just because my parents named me " + DBCharacterTQ.rHoldune_Yarrrn.getName () + " I feel like I have to act in a certain way for people.", null);
			add ("Such as constantly saying \"Yarrr\".", null);
			add ("Sometimes it's easier than explaining the true reason why my parents named me that.", null);
			addPlayer ("Why did they name you " + DBCharacterTQ.rHoldune_Yarrrn.getName () + "?");
			add ("Because they had a yarn store.", null);
			return;
		}
		if (character_IsWalking_ToWork ()) {
			add ("Yarrrrlo I'm off to work!", null);
			add ("See yaaaar there!", null);
			return;
		}
		if (character_IsWalking_ToHome ()) {
			add ("I'm going home to my lovely yarrrrn bed!", null);
			return;
		}
		if (character_IsWalking_ToLeisure ()) {
			add ("Not really feeling it today.", null);
			add ("I'll tell you more later.", null);
		}
	}

	/// <summary>
	/// Sets firstNode to its first added line so the caller can link the quest choice to it, and to
	/// null once the quest is past stage 0. The two refusal branches keep firstNode on the opening
	/// judgement line.
	/// </summary>
	private void diaConstruct_Quest (out cDiaNode firstNode)
	{
		cSkillData skill = DBSkillTQ.rCraft_MagicWeaving;
		if (questNotStarted (mQuestRelated)) {
			firstNode = add ("Ohhh I see yaaarrr interested in " + skill.getName () + "?", null);
			add ("Hmm, well, I have some high yarrrny standards, but if you are skilled enough in the craft I'll give you some items to help you along.", null);
			add ("When you're ready for me to judge your " + skill.getName () + " skills, come back and ask me about it!", null).action_Set (cAction.crQuest_Start (mQuestRelated, null));
			return;
		}
		if (questCheck (mQuestRelated, 0)) {
			firstNode = add ("So, you want me to judge your " + skill.getName () + ", eh?", null);
			add ("Yaaaaarrr that's easy for me to determine!", null);
			add ("I just have to be near your SOUL. Any decent yarrrnnist will have a glowing aura of magic around them!", null);
			add ("Let's see...", null);
			// Worked through: level 0 gets the pointer to rSettlement_Firlun, level 25 is under 40
			// and hears "not skilled enough", and level 40 passes both tests and completes the
			// stage. getYarnSkill is read afresh for each test.
			if (getYarnSkill () <= 0) {
				add ("...What? Nothing?", null);
				add ("You don't even know anything about yarrrnnn what are yar doing here!", null);
				add ("Get yourself to " + DBPOITQ.rSettlement_Firlun.getNameForDialogue () + " and learn yourself about " + skill.getName () + "!", null);
				return;
			}
			if (getYarnSkill () < 40) {
				add ("Hmmm... I can tell that you are skilled...", null);
				add ("But not skilled enough", null);
				add ("You have to meet my yaaarrnyy standards, " + playerName () + "!", null);
				add ("I suggest you get more " + skill.getName () + " done if you want to impress someone like me!", null);
				add ("Come back when you're better at yaaaarrrninggg!", null);
				return;
			}
			add ("HMMMMM!", null);
			add ("I seee...", null);
			add ("You certainly do exceed my expectations.", null);
			add ("You are an excellent weaver!", null);
			add ("Very well, I will give you some items for free, to help you on your yarrrnn weavical adventure!", null);
			add ("Keep the loom spun, my friend...", null).action_Set (cAction.crQuest_Set (mQuestRelated, 1, null));
			return;
		}
		firstNode = null;
	}
}
