/// <summary>
/// Builds a shopkeeper's dialogue from the character's routine, and at work, while the quest is
/// incomplete, adds a quest option built by diaConstruct_Quest. The quest asks to see ten
/// creatures. A not-started quest begins it, and at stage 0 specialCheck_Has10CreatureParty counts
/// the player's living, active party members and moves the quest to stage 1 when it finds ten. Each
/// routine branch returns after its lines.
/// </summary>
public class cDia_Lorwyck_Drengal : cDia
{
	/// <summary>
	/// Counts entries among the first mCreatureParty_EntityList_Total slots that are non-null,
	/// active and not dead, and returns true as soon as the tenth is found. A missing source entity
	/// or player data gives false.
	/// </summary>
	public bool specialCheck_Has10CreatureParty ()
	{
		cPlayerData playerData = cDialogueManager.mSource_PlayerEntity != null ? cDialogueManager.mSource_PlayerEntity.mPlayerData : null;
		if (playerData == null)
			return false;
		int count = 0;
		// Example: twelve slots with three empty and one dead give eight counted and a false
		// result. Empty or dead slots are skipped and do not stop the loop.
		for (int i = 0; i < playerData.mCreatureParty_EntityList_Total; i++) {
			if (playerData.mCreatureParty_EntityList [i] != null && playerData.mCreatureParty_EntityList [i].mIsActive && !playerData.mCreatureParty_EntityList [i].mIsDead) {
				count++;
				if (count >= 10)
					return true;
			}
		}
		// Only reached when fewer than ten were found, so this returns false, including when the
		// total is zero.
		return count >= 10;
	}

	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Was I not breathing? No... Surely not...", null);
			return;
		}
		if (character_IsAtWork ()) {
			add ("Chance would be it, you arrive at my venture?", null);
			add ("Our minds connect...", null);
			cDiaNode choice;
			choice_Setup (out choice, "What is your request?", false, null);
			addChoice_Shop (choice, mShopRelated, null);
			if (questNotComplete (mQuestRelated)) {
				addChoice (choice, mQuestRelated.getNameForDialogueChoice ());
				addDiaConstructFunction (new cDiaNode.Delegate_DiaConstructionFunction (diaConstruct_Quest));
			}
			addChoice (choice, "Goodbye!");
			add ("Take a break every now and then, it is a valid combat strategy.", null);
			return;
		}
		if (character_IsAtHome ()) {
			add ("Ah, the restful place we call home...", null);
			add ("Plenty of bricks and a solid floor...", null);
			add ("Somehow these materials launder our feelings of ease.", null);
			return;
		}
		if (character_IsAtLeisure ()) {
			add ("A day in the air... The public air?", null);
			add ("Hmm... I could get used to this...", null);
			return;
		}
		if (character_IsWalking_ToWork ()) {
			add ("Step by step, I get closer to my destination...", null);
			add ("Yet the path seems so unfamiliar...", null);
			return;
		}
		if (character_IsWalking_ToHome ()) {
			add ("Winding down the roads...", null);
			add ("My journey is short, but an enjoyable one.", null);
			return;
		}
		if (character_IsWalking_ToLeisure ()) {
			add ("A pleasure to see you!", null);
			add ("Stop by the shop sometime!", null);
		}
	}

	/// <summary>
	/// firstNode is the first added line in the two active branches, and null once the quest is
	/// past stage 0.
	/// </summary>
	private void diaConstruct_Quest (out cDiaNode firstNode)
	{
		if (questNotStarted (mQuestRelated)) {
			firstNode = add ("A test of skill, perhaps?", null);
			add ("Let us entertain the thought....", null);
			add ("I'll wager you some, " + playerName () + "...", null);
			add ("If you can show me a part of 10 Creatures, you win.", null);
			add ("Ahaha. There is no lose condition for you, unless you just never do it...", null);
			add ("I'll be patient, come back when you have a full party, I'd eagerly love to see it with my own eyes!", null).action_Set (cAction.crQuest_Start (mQuestRelated, null));
			return;
		}
		if (questCheck (mQuestRelated, 0)) {
			firstNode = add ("Ah, so you're up for the challenge then?", null);
			add ("Let's see...", null);
			if (specialCheck_Has10CreatureParty ()) {
				add ("Well... If I hadn't witnessed it I'd have never believed it.", null);
				add ("It's an incredibly rare sight to see someone able to control that many Creatures at once... Simply remarkable...", null);
				hideDialogueBox ();
				add ("Very well, you have provoked my interest and gained my acceptance.", null);
				add ("I can crown you in my own eyes, as a Creature champion.", null);
				add ("Please, take my reward as a donation to your journey.", null).action_Set (cAction.crQuest_Set (mQuestRelated, 1, null));
				return;
			}
			add ("Ah, " + playerName () + ", I'm sorry to inform you, but you do not match my expectation.", null);
			add ("I asked you to show me a full party of 10 creatures...", null);
			add ("When you do achieve that, please~ come back!", null);
			return;
		}
		firstNode = null;
	}
}
