/*
 * Builds the Shadow Heron conversation from two quests: the Elmson Deeslthin quest gates the
 * encounter, and the guild quest in mQuestRelated drives the rest. diaConstruct_Entry turns the
 * player away until the Deeslthin quest is past step 0. It then lets the stuffed-toy method handle
 * Deeslthin steps 1 to 4, and that method returns false so the guild chain can run. The toy
 * branches attach the JoinGuild, BuyToy and BuyToy_Confirm builders to choice options, and those
 * builders set the Deeslthin step to 3 or 6. The guild chain alternates briefings that advance the
 * stage with checks that the named targets are dead, ending at stage 9 with a cutscene event.
 */
using UnityEngine;

/// <summary>
/// Every method here only appends dialogue lines, choices and builders; quest steps change only
/// through actions attached with action_Set, plus one cutscene event at the end of the guild chain.
/// </summary>
public class cDia__ShadowHeron : cDia
{
	/// <summary>
	/// Branches are tested in order and the first match builds the whole conversation; the early
	/// returns keep later branches from appending lines to one already built.
	/// </summary>
	protected override void diaConstruct_Entry()
	{
		// num is the late joining fee, 30000, twice the 15000 the toy costs in the toy methods
		// below.
		cQuestData rElmson_Deeslthin = DBQuestTQ.rElmson_Deeslthin;
		int num = 30000;
		// Not started, or still at step 0, means the player has no toy business here yet, so only
		// the dismissal is built and nothing else in the method runs.
		if (!this.questStarted(rElmson_Deeslthin) || this.questCheck(rElmson_Deeslthin, 0))
		{
			this.@add("Huh? What do you want?", null);
			this.@add("Are you here from " + DBPOITQ.rSettlement_Elmson.getNameForDialogue() + "?", null);
			this.@add("Agh... Get out of here, we don't need you nosying about around in places that don't concern you!", null);
			return;
		}
		// While the Deeslthin quest is open, steps 1 to 4 are handled entirely by the toy method;
		// at any other step it returns false and this method carries on. For example, after buying
		// the toy the quest sits at 6, the call returns false, and the fee offer below appears.
		if (this.questNotComplete(rElmson_Deeslthin) && this.diaConstruct_Quest_StuffedToy_RETURN_FALSE_TOCARRYONWITHNORMALDIALOGUE())
		{
			return;
		}
		// Reached when the guild quest has not been started, for example after the toy was bought
		// (Deeslthin step 6); joining through the toy route starts the guild quest instead, so
		// that player skips this fee.
		if (this.questNotStarted())
		{
			this.@add("Changed your mind about joining the Shadow Guild, have you?", null);
			this.@add("Well it won't come cheap, now that you turned down my original offer...", null);
			this.@add("Still, we could use someone like you... Your strength will be vital to our cause...", null);
			this.@add("But you need to make a large donation to prove your loyalty.", null);
			this.@add("Remember... Should you join us, you will be expected to wrought death upon others...", null);
			this.@add("...But the rewards are endless... Should you advance in the guild enough, I will grant you access into the treasury...", null);
			this.@add("And let me tell you, the price I will ask of you today will be nothing compared to what you will earn with us...", null);
			cDiaNode diaNode;
			// The lines that follow each addChoice form that option's reply, so which options
			// exist depends on the funds check below.
			this.choice_Setup(out diaNode, "Pay " + this.currency((long)num) + " to join us?", false, null);
			// With at least 30000, both pay and decline are offered; without it only the "don't
			// have that much" option exists, so the guild quest cannot start from this branch.
			if (this.item_HasGot(DBItem.mCurrencyItemData, (long)num))
			{
				this.addChoice(diaNode, "I will pay.");
				this.@add("A wise choice. Very well, I will accept this contribution as a demonstration of your loyalty to us.", null);
				this.@add("As of now, you are a member of the Shadow Guild!", null);
				this.@add("Congratulations!", null);
				this.@add("Still, you must start your way at the bottom...", null);
				this.@add("I will assign tasks to you from time to time, and you will have to build up your rank within our guild to be allowed access to our treasury...", null);
				// The guild quest starts only through the action attached to this final line of
				// the pay option.
				this.@add("Come speak with me when you are ready for your first assignment!", null).action_Set(cAction.crQuest_Start(this.mQuestRelated, null));
				// Lines from here to the end of the block belong to the decline option, not the
				// pay option.
				this.addChoice(diaNode, "No thanks.");
				this.@add("Ah, what a shame. It's a small price to pay, for unlimited wealth, you know?", null);
				this.@add("Think of it as an investment...", null);
				this.@add("Well, come back if you change your mind. The Shadow could always do with someone like you...", null);
			}
			else
			{
				this.addChoice(diaNode, "I don't have that much.");
				this.@add("Ah, shame. Maybe I was wrong about you...", null);
				this.@add("A member of the Shadow needs to know how to accumulate wealth...", null);
				this.@add("Should you gather enough in the future, please come back, and discuss your journey into the Shadow Guild.", null);
			}
		}
		else if (this.questCheck(0))
		{
			cCharacterData rRhunden_Girello = DBCharacterTQ.rRhunden_Girello;
			cPOIData rSettlement_Rhunden = DBPOITQ.rSettlement_Rhunden;
			this.@add("Ah, there you are, Shadow Apprentice.", null);
			this.@add("So you are ready for your first mission, right?", null);
			this.@add("Very well.", null);
			this.@add("Before we get onto the REAL stuff, first you must learn the ways of the Shadow Kill...", null);
			this.addPlayer("The Shadow Kill?");
			this.@add("Indeed... You may have noticed on your way here, there is a locked off room just before the bridge into this fortress.", null);
			this.@add("Within that room lies a very special, " + cLanguage.BLOODSPAWNNAME_DARK + "...", null);
			this.@add("Committing your blood to this " + cLanguage.BLOODSPAWNNAME_DARK + " will taint your soul with the power of Shadow Kill...", null);
			this.@add("Once you bear the mark on your soul, you will become a Shadow blessed with anonymity...", null);
			this.@add("You will feel death within your bones...", null);
			this.@add("I've unlocked the gate to the " + cLanguage.BLOODSPAWNNAME_DARK + ", your first task is to go and dedicate yourself to the Shadow Kill...", null);
			this.@add("Come back when you have done the deed...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 1, null));
		}
		else if (this.questCheck(1))
		{
			cCharacterData rRhunden_Girello2 = DBCharacterTQ.rRhunden_Girello;
			cPOIData rSettlement_Rhunden2 = DBPOITQ.rSettlement_Rhunden;
			cEntity mSource_PlayerEntity = cDialogueManager.mSource_PlayerEntity;
			// Stage 1 is passed only when the player carries the rHitFriendlyNPCs status, read
			// from mHasStatus at that status's database index. A missing player entity or status
			// extension counts as unmarked, so the reminder below is shown instead of indexing
			// into null.
			if (mSource_PlayerEntity != null && mSource_PlayerEntity.mExtension_Status != null && mSource_PlayerEntity.mExtension_Status.mHasStatus[DBStatusTQ.rHitFriendlyNPCs.mIndexInDatabase])
			{
				this.@add("You found the Shadow Kill!", null);
				this.@add("The Shadow runs through your veins!", null);
				this.@add("This is excellent ....", null);
				this.@add("How do you feel?", null);
				this.addPlayer("I feel... Numb...");
				this.@add("As expected... The Shadow does take it's toll on the body... But you will adjust soon...", null);
				this.@add("Now, quickly... Whilst you have the Shadow Kill, you must sink your heart to the lowest of places... and do the unspeakable...", null);
				this.@add("You must carry out your first kill!", null);
				this.addPlayer("Kill...?");
				this.@add("Well... What you must know about the Shadow Kill, is that it doesn't actually fully kill it's targets... rather, it brings them to the edge of death, where they linger for eternity!", null);
				this.@add("What happens to them after that, is up to the will of others...", null);
				this.hideDialogueBox();
				this.@add("Now, there is a person who resides within " + rSettlement_Rhunden2.getNameForDialogue() + ", and they have been causing trouble for the Shadow recently...", null);
				this.@add("Go and seek out " + rRhunden_Girello2.getName() + " within " + rSettlement_Rhunden2.getNameForDialogue() + ", and do what needs to be done!", null);
				this.@add("A word of warning... The Shadow Kill masks you with anonymity... But it will also make you appear as a demon to others...", null);
				this.@add("Whilst wearing the mark of the Shadow Kill, you will be attacked by others...", null);
				this.@add("Remember, your target is " + rRhunden_Girello2.getName() + " within " + rSettlement_Rhunden2.getNameForDialogue() + "!", null);
				this.@add("Be careful out there, keep your wits about you, and carry out the will of the Shadow!", null);
				// The stage moves to 2 on the player's reply, the last line of the briefing, so
				// the target is only set once the whole briefing is built.
				this.addPlayer("I feel... strange....").action_Set(cAction.crQuest_Set(this.mQuestRelated, 2, null));
			}
			else
			{
				this.@add("You haven't been marked with the Shadow Kill yet?", null);
				this.@add("You should go outside and find the nearby " + cLanguage.BLOODSPAWNNAME_DARK + ", it's just past the bridge into this fortress!", null);
			}
		}
		else if (this.questCheck(2))
		{
			cCharacterData rRhunden_Girello3 = DBCharacterTQ.rRhunden_Girello;
			cPOIData rSettlement_Rhunden3 = DBPOITQ.rSettlement_Rhunden;
			if (rRhunden_Girello3.isDead())
			{
				this.@add("Ah, you're back...", null);
				this.@add("The Shadow has seen. The Shadow has heard. And the Shadow is pleased.", null);
				this.@add("You have done well, Shadow Apprentice, in your first dance with death.", null);
				this.@add("How do you feel?", null);
				this.addPlayer("I am... scared... unnerved...");
				this.@add("Yes, that's it! The Shadow is taking over!", null);
				this.@add("Take some time to relax... And come back to me when you're ready for your next mission!", null);
				this.@add("Here, the Shadow rewards you for your efforts... Although, the true rewards are unlocked when you are much higher in rank!", null);
				// Advancing to 3 closes this branch; the return skips the still-alive lines below.
				this.@add("Well done, Shadow Novice...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 3, null));
				return;
			}
			this.@add("The Shadow has eyes in many places.", null);
			this.@add("The Shadow tells me that the person marked with death is still alive...", null);
			this.@add("Remember, your target is " + rRhunden_Girello3.getName() + " within " + rSettlement_Rhunden3.getNameForDialogue() + "!", null);
			this.@add("You should go and bring death to them at once!", null);
			this.@add("Be careful out there, keep your wits about you, and carry out the will of the Shadow!", null);
		}
		else if (this.questCheck(this.mQuestRelated, 3))
		{
			cCharacterData rFirlun_FishyTim = DBCharacterTQ.rFirlun_FishyTim;
			cCharacterData rFirlun_Milland = DBCharacterTQ.rFirlun_Milland;
			cPOIData rSettlement_Firlun = DBPOITQ.rSettlement_Firlun;
			this.@add("Shadow Novice! Ready for your next mission? So soon?", null);
			this.@add("Excellent... The Shadow runs deep within your veins...!", null);
			this.@add("For your next mission, you must bring death to two people within " + rSettlement_Firlun.getNameForDialogue() + "...", null);
			this.@add("The Shadow utters these names... " + rFirlun_FishyTim.getName() + " and " + rFirlun_Milland.getName() + "...!", null);
			this.@add("Remember, make sure you collect the Shadow Kill mark from the " + cLanguage.BLOODSPAWNNAME_DARK + ", to enable to you take care of these beings!", null);
			this.@add("The Shadow sees, the Shadow hears... make sure you come back once the deed is done...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 4, null));
		}
		else if (this.questCheck(4))
		{
			cCharacterData rFirlun_FishyTim2 = DBCharacterTQ.rFirlun_FishyTim;
			cCharacterData rFirlun_Milland2 = DBCharacterTQ.rFirlun_Milland;
			cPOIData rSettlement_Firlun2 = DBPOITQ.rSettlement_Firlun;
			// Both must be dead; with one dead and one alive, the reminder is built and the stage
			// stays at 4.
			if (rFirlun_FishyTim2.isDead() && rFirlun_Milland2.isDead())
			{
				this.@add("The Shadow has seen. The Shadow has heard. And the Shadow is pleased.", null);
				this.@add("You have done well, Shadow Novice, in your second dance with death.", null);
				this.@add("I trust you are settling well with the weight of death on your heart...", null);
				this.@add("I grant you the next rank, of Shadow Graduate...", null);
				this.@add("The shadow rewards you with these gifts... but remember, the true treasure comes to one who becomes a champion...", null);
				this.@add("Come speak to me when you are ready for your next mission!", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 5, null));
				return;
			}
			this.@add("The Shadow has eyes in many places.", null);
			this.@add("The Shadow tells me that the people marked with death are still alive...", null);
			this.@add("Remember, your targets are " + rFirlun_FishyTim2.getName() + " and " + rFirlun_Milland2.getName() + " within " + rSettlement_Firlun2.getNameForDialogue() + "!", null);
			this.@add("You should go and bring death to them at once!", null);
			this.@add("Be careful out there, keep your wits about you, and carry out the will of the Shadow!", null);
		}
		else if (this.questCheck(this.mQuestRelated, 5))
		{
			cCharacterData rHoldune_Cradley = DBCharacterTQ.rHoldune_Cradley;
			cCharacterData rHoldune_Wunfeid = DBCharacterTQ.rHoldune_Wunfeid;
			cCharacterData rHoldune_Prylo = DBCharacterTQ.rHoldune_Prylo;
			cCharacterData rHoldune_Slahsh = DBCharacterTQ.rHoldune_Slahsh;
			cPOIData rSettlement_Holdune = DBPOITQ.rSettlement_Holdune;
			this.@add("Shadow Graduate... You're back...", null);
			this.@add("I must say, I'm pleased with your progress... I feel as the timing is well...", null);
			this.@add("I feel my own soul growing weak from age...", null);
			this.@add("We must proceed with haste...", null);
			this.hideDialogueBox();
			this.@add("Your next mission... I... uh, the Shadow, commands...", null);
			this.@add("You must bring death to " + rSettlement_Holdune.getNameForDialogue() + "...", null);
			this.@add("There are 3... no, 4... people, who seek to cause the Shadow ruin...", null);
			// Joins the four names in a fixed order into one line, "You must bring death to... A,
			// B, C, and D...".
			this.@add(string.Concat(new string[]
			{
				"You must bring death to... ",
				rHoldune_Cradley.getName(),
				", ",
				rHoldune_Wunfeid.getName(),
				", ",
				rHoldune_Prylo.getName(),
				", and ",
				rHoldune_Slahsh.getName(),
				"..."
			}), null);
			this.@add("Remember... The Shadow sees all... The Shadow does not forgive...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 6, null));
		}
		else if (this.questCheck(this.mQuestRelated, 6))
		{
			cCharacterData rHoldune_Cradley2 = DBCharacterTQ.rHoldune_Cradley;
			cCharacterData rHoldune_Wunfeid2 = DBCharacterTQ.rHoldune_Wunfeid;
			cCharacterData rHoldune_Prylo2 = DBCharacterTQ.rHoldune_Prylo;
			cCharacterData rHoldune_Slahsh2 = DBCharacterTQ.rHoldune_Slahsh;
			cPOIData rSettlement_Holdune2 = DBPOITQ.rSettlement_Holdune;
			// All four must be dead to reach stage 7; any one alive falls through to the reminder,
			// and the stage stays at 6.
			if (rHoldune_Cradley2.isDead() && rHoldune_Wunfeid2.isDead() && rHoldune_Prylo2.isDead() && rHoldune_Slahsh2.isDead())
			{
				this.@add("The Shadow has... seen. The Shadow has... heard. I... The Shadow... is... Uh....", null);
				this.@add("...Well done, Shadow Graduate..., in your second.. uh, third... dance with death.", null);
				this.@add("I wonder... How you must feel... Hahaha... Ha...", null);
				this.@add("Your next mission, won't be so easy...", null);
				this.@add("The Shadow... Has a very specific task... for you...", null);
				this.@add("Keep the treasure in sight, Shadow Master... you are almost there...", null);
				this.hideDialogueBox();
				this.@add("Come speak to me... when you are ready...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 7, null));
				return;
			}
			this.@add("The Shadow has eyes... in many places.", null);
			this.@add("The Shadow tells me that the people... marked with death are still alive...", null);
			this.@add(string.Concat(new string[]
			{
				"Remember, your targets are ",
				rHoldune_Cradley2.getName(),
				", ",
				rHoldune_Wunfeid2.getName(),
				", ",
				rHoldune_Prylo2.getName(),
				", and ",
				rHoldune_Slahsh2.getName(),
				"... within ",
				rSettlement_Holdune2.getNameForDialogue(),
				"!"
			}), null);
			this.@add("Bring death to them at once!", null);
		}
		else if (this.questCheck(this.mQuestRelated, 7))
		{
			cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
			this.@add("Heh... Shadow Master... You grow strong... the darkness is taking it's hold of your heart...", null);
			this.@add("Haha... Now, I... The Shadow... The SHADOW! Demands... Death...", null);
			this.@add("... The whole village of " + rSettlement_Ashwick.getNameForDialogue() + " is a danger to the Shadow!", null);
			this.@add(rSettlement_Ashwick.getNameForDialogue() + " MUST FALL! ...", null);
			this.@add("Ha... Ha ha! Think of the treasure! If you do this... You will be granted... access... Underground... Haha!", null);
			this.@add("The strongest armour! The strongest weapons! They'll all be yours!", null);
			this.@add("The Shadow will reward you... greatly...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 8, null));
		}
		else if (this.questCheck(this.mQuestRelated, 8))
		{
			cPOIData rSettlement_Ashwick2 = DBPOITQ.rSettlement_Ashwick;
			// Stage 8 passes only when all thirteen listed Ashwick characters are dead. With
			// twelve dead and one alive, the && chain fails and the demand lines below are built,
			// leaving the stage at 8.
			if (DBCharacterTQ.rAshwick_Jospeth.isDead() && DBCharacterTQ.rAshwick_MediumJohn.isDead() && DBCharacterTQ.rAshwick_Henroth.isDead() && DBCharacterTQ.rAshwick_AMourey.isDead() && DBCharacterTQ.rAshwick_Foddy.isDead() && DBCharacterTQ.rAshwick_WizardessJimeah.isDead() && DBCharacterTQ.rAshwick_Ghenril.isDead() && DBCharacterTQ.rAshwick_Flein.isDead() && DBCharacterTQ.rAshwick_Tobbiun.isDead() && DBCharacterTQ.rAshwick_Blonir.isDead() && DBCharacterTQ.rAshwick_Charloenne.isDead() && DBCharacterTQ.rAshwick_Kathein.isDead() && DBCharacterTQ.rAshwick_Wolten.isDead())
			{
				this.@add("Ah.. Yes... YES! *cough*", null);
				this.@add("I am pleased... The Shadow... heh heh.. is pleased...", null);
				this.@add("You have done well... *cough* Shadow... Champion...", null);
				this.@add("You heart reeks of death... Hahha!", null);
				this.addPlayer("I don't feel so good...");
				this.@add("Ha! Haha... Shadow Champion...", null);
				this.@add("You deserve... The final treasure...", null);
				this.@add("Ha...", null);
				this.@add("It all worked out... Just in time... *cough*", null);
				this.@add("I am losing my grasp on this world... Haha... *cough*", null);
				this.@add("Go... I will open up the room to the treasury...", null);
				this.@add("You have brought death to many... You deserve it...", null);
				this.@add("The best weapons... the ultimate armour... They shall all be yours!", null);
				this.@add("Just... head down into that room there... Haha...", null);
				this.@add("You deserve it...*cough*", null);
				this.@add("Fare...well... ", null);
				// Stage 9 is set on this last line; no branch in the chain tests 9, so once it is
				// set this method adds no guild lines.
				this.@add("The Shadow... sees... The Shadow... does not... forgive...", null).action_Set(cAction.crQuest_Set(this.mQuestRelated, 9, null));
				// The cutscene event is queued after the stage-changing line and before the
				// return, so only this completed branch triggers it.
				this.addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___SHAODWGUILD_COMPLETE);
				return;
			}
			this.@add("What? What are you doing...?", null);
			this.@add("The Shadow... sees... There are still some that breathe life within " + rSettlement_Ashwick2.getNameForDialogue() + "...", null);
			this.@add("GET BACK OUT THERE AND DESTROY THEM!", null);
			this.@add("THE SHADOW... DEMANDS!!", null);
		}
	}

	/// <summary>
	/// Handles the toy side of the Deeslthin quest. It returns true when it has built the
	/// conversation for steps 1 to 4, and false for any other step so the caller goes on to the
	/// guild chain.
	/// </summary>
	private bool diaConstruct_Quest_StuffedToy_RETURN_FALSE_TOCARRYONWITHNORMALDIALOGUE()
	{
		cQuestData rElmson_Deeslthin = DBQuestTQ.rElmson_Deeslthin;
		cItemData rQuestItem_StuffedToy = DBItemTQ.rQuestItem_StuffedToy;
		cPOIData rDungeon_BanditHideout = DBPOITQ.rDungeon_BanditHideout;
		cCharacterData rElmson_Deeslthin2 = DBCharacterTQ.rElmson_Deeslthin;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		// The toy price, 15000, is half the 30000 fee that diaConstruct_Entry asks later.
		int num = 15000;
		// Steps 1 and 2 get the same full pitch, ending in a three-way choice.
		if (this.questCheck(rElmson_Deeslthin, 1) || this.questCheck(rElmson_Deeslthin, 2))
		{
			this.@add("Oh, you're here about the " + rQuestItem_StuffedToy.getName() + ", right?", null);
			this.@add("Yeah, I heard about you...", null);
			this.@add("I've been trying to sell this " + rQuestItem_StuffedToy.getName() + " for ages, no-one seems to want to buy it!", null);
			this.@add("...But you... I sense something in you...", null);
			this.hideDialogueBox();
			this.@add("How about we make a \"deal\"?", null);
			this.addPlayer("What do you mean by \"deal\"?");
			this.@add("Well, I'm sure you know that this toy is stolen goods... And you find yourself in the Shadow Fortress...", null);
			this.@add("All kinds of \"less than moral\" activities take place within these walls...", null);
			this.@add("So how about we talk about the opportunity at hand, eh?", null);
			this.addPlayer("What are you talking about?");
			this.@add("I'm talking about the Shadow Guild, and how we could use someone like you within our ranks...", null);
			this.@add("A lot of our members were slain at " + rDungeon_BanditHideout.getNameForDialogue() + ", which is why these halls are currently empty.", null);
			this.@add("We don't know who entered " + rDungeon_BanditHideout.getNameForDialogue() + " and caused so much damage... but we sent more members to try stabilise the hideout.", null);
			this.@add("So we need fresh blood. Specifically, yours ~ since you managed to venture out here with such dangerous monsters roaming the lands.", null);
			this.@add("You can join us... We really need someone strong...", null);
			this.@add("We need someone that knows... how to kill...", null);
			this.addPlayer("What kind of activities go on here?");
			this.@add("Well, we used to be all about thievery...", null);
			this.@add("But times are changing... We need to make a statement.", null);
			this.@add("We seek for chaos within the land, to strike fear into the hearts of everyone...", null);
			this.@add("I won't lie to you, you will be expected to carry out some very cruel acts if you join us...", null);
			this.@add("But the rewards are bountiful... If you carry out all the tasks I ask of you, I'll grant you access into the treasury below.", null);
			this.@add("Let me tell you, our treasury has been growing for centuries. We have gold stacked to the ceilings, and the most powerful collection of armour...", null);
			this.@add("Of course, the price for this is your soul, and the bloodshed of others...", null);
			this.@add("Or, if you're really just here about this silly " + rQuestItem_StuffedToy.getName() + ", I can just sell it to you.", null);
			this.@add("If you're not willing to join us, the price for the " + rQuestItem_StuffedToy.getName() + " is " + this.currency((long)num) + ".", null);
			cDiaNode diaNode;
			this.choice_Setup(out diaNode, "So, what will it be?", false, null);
			this.addChoice(diaNode, "Join the Shadow Guild");
			// The join option gets its lines from diaConstruct_Quest_StuffedToy_JoinGuild,
			// attached as a builder instead of being appended here.
			this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest_StuffedToy_JoinGuild));
			this.addChoice(diaNode, "Buy the " + rQuestItem_StuffedToy.getName() + ".");
			// The buy option goes to diaConstruct_Quest_StuffedToy_BuyToy, which checks the 15000
			// itself, so this menu shows the option whether or not the player can pay.
			this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest_StuffedToy_BuyToy));
			// Only the think-it-over option has its lines appended inline; it changes no quest
			// step, so the same pitch returns on the next visit.
			this.addChoice(diaNode, "I need to think...");
			this.@add("Ah, very well then.", null);
			this.@add("The Shadow Guild is not to be taken lightly, I understand you need more time to think.", null);
			this.@add("Come back if you're ready to pledge your soul...", null);
			return true;
		}
		// Step 3 is set by JoinGuild; this reminder repeats on every visit until the Deeslthin
		// quest moves past 3.
		if (this.questCheck(rElmson_Deeslthin, 3))
		{
			this.@add("Well, what are you waiting for?", null);
			this.@add("The shadow commands you deceive " + rElmson_Deeslthin2.getName() + " about the " + rQuestItem_StuffedToy.getName() + "!", null);
			this.@add(string.Concat(new object[]
			{
				"Head to ",
				DBPOITQ.rSettlement_Elmson,
				" to prove your worthiness for our cause!"
			}), null);
			return true;
		}
		// Step 4 confirms membership. The nested action sets Deeslthin to 5 and starts the guild
		// quest, so on the next visit this method returns false and the guild chain in
		// diaConstruct_Entry takes over.
		if (this.questCheck(rElmson_Deeslthin, 4))
		{
			this.@add("The shadow has heard of your deeds. Congratulations...", null);
			this.@add("You have show your skills of deception and the shadow applauds you...", null);
			this.@add("However, this was just a test... The real show of devotion begins soon.", null);
			this.@add("You are now a member of the Shadow Guild.", null);
			this.@add("You are to embrace the way of the shadow... Death awaits... Come back when you are ready for your first mission!", null).action_Set(cAction.crQuest_Set(rElmson_Deeslthin, 5, cAction.crQuest_Start(this.mQuestRelated, null)));
			return true;
		}
		return false;
	}

	/// <summary>
	/// Builder for the join option. It assigns firstNode to its opening line, as the out parameter
	/// requires, and its last line moves Deeslthin to 3, the reminder step in the toy method.
	/// </summary>
	private void diaConstruct_Quest_StuffedToy_JoinGuild(out cDiaNode firstNode)
	{
		cItemData rQuestItem_StuffedToy = DBItemTQ.rQuestItem_StuffedToy;
		cPOIData rSettlement_Elmson = DBPOITQ.rSettlement_Elmson;
		cCharacterData rElmson_Deeslthin = DBCharacterTQ.rElmson_Deeslthin;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		cQuestData rElmson_Deeslthin2 = DBQuestTQ.rElmson_Deeslthin;
		firstNode = this.@add("Ah, so you wish to join us? What a great decision...", null);
		this.@add("Now, how shall we get started? How about we settle with something easy...", null);
		this.@add("You said you'd give this " + rQuestItem_StuffedToy.getName() + " to someone who wanted it, right?", null);
		this.@add("Well, prove to me that you can deceive them, and we'll take things further...", null);
		this.@add(rElmson_Deeslthin.getName() + ", was it? Of " + rSettlement_Elmson.getNameForDialogue() + "?", null);
		this.@add("Go to them and tell them that the " + rQuestItem_StuffedToy.getName() + " is lost and not to pursue it any further.", null);
		this.@add("The Shadow Guild has many eyes, I will be watching your actions.", null);
		this.@add("Return to me, and then we can discuss your REAL first mission...", null);
		this.@add("It will be deathly!", null).action_Set(cAction.crQuest_Set(rElmson_Deeslthin2, 3, null));
	}

	/// <summary>
	/// Builder for the buy option. Both paths assign firstNode on their first line, because the out
	/// parameter must be set before the method returns.
	/// </summary>
	private void diaConstruct_Quest_StuffedToy_BuyToy(out cDiaNode firstNode)
	{
		cItemData rQuestItem_StuffedToy = DBItemTQ.rQuestItem_StuffedToy;
		cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		int num = 15000;
		cQuestData rElmson_Deeslthin = DBQuestTQ.rElmson_Deeslthin;
		// Short of 15000, only a refusal is built and no quest step changes, so the full pitch and
		// choice return on the next visit.
		if (!this.item_HasGot(DBItem.mCurrencyItemData, (long)num))
		{
			firstNode = this.@add("Heh... You don't have enough " + this.currency() + " to buy the " + rQuestItem_StuffedToy.getName() + "!", null);
			this.@add("I am of the Shadow Guild, you can't short-change me...", null);
			this.@add("But maybe you should just join us instead, it seems like you could use the gold...", null);
			this.@add("Have a think about it and come back to me~ We could really use someone as strong as you...", null);
			return;
		}
		// With the funds, the player gets one more chance. Join reuses the JoinGuild builder,
		// while buy now leads to the confirming builder instead of back to this one, so the loop
		// ends after one repeat.
		firstNode = this.@add("You don't want to join us? You really just want to buy this " + rQuestItem_StuffedToy.getName() + "?", null);
		this.@add("What a shame...", null);
		this.@add("I'm telling you, if you join us, you'll be rewarded with gold and treasures beyond your dreams...", null);
		this.@add("If you decline this offer now, the price to join us at a later date will be considerably much higher...", null);
		this.@add("So... One I'll give you one last chance to join us...", null);
		cDiaNode diaNode;
		this.choice_Setup(out diaNode, "Do you want to join us?", false, null);
		this.addChoice(diaNode, "Join the Shadow Guild");
		this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest_StuffedToy_JoinGuild));
		this.addChoice(diaNode, "Buy the " + rQuestItem_StuffedToy.getName() + ".");
		this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest_StuffedToy_BuyToy_Confirm));
		this.addChoice(diaNode, "I need to think...");
		this.@add("Ah, very well then.", null);
		this.@add("The Shadow Guild is not to be taken lightly, I understand you need more time to think.", null);
		this.@add("Come back if you're ready to pledge your soul...", null);
	}

	/// <summary>
	/// Final step of the buy route. Its last line sets Deeslthin to 6; after that the toy method
	/// returns false, and Entry offers membership only for the 30000 fee.
	/// </summary>
	private void diaConstruct_Quest_StuffedToy_BuyToy_Confirm(out cDiaNode firstNode)
	{
		cQuestData rElmson_Deeslthin = DBQuestTQ.rElmson_Deeslthin;
		cItemData rQuestItem_StuffedToy = DBItemTQ.rQuestItem_StuffedToy;
		cPOIData rSettlement_Ashwick = DBPOITQ.rSettlement_Ashwick;
		cCharacterData rFirlun_Hoppson = DBCharacterTQ.rFirlun_Hoppson;
		cSkillData rCraft_ArmourSmith = DBSkillTQ.rCraft_ArmourSmith;
		firstNode = this.@add("Ah, what a complete shame.", null);
		this.@add("Here, take the " + rQuestItem_StuffedToy.getName() + "...", null);
		this.@add("You know, you could have been a real valuable asset to us...", null);
		this.@add("You are still welcome to join, but the price to join will be MUCH higher...", null);
		this.@add("You'll have to prove your dedication with gold.", null);
		this.@add("For now, leave here, and think about your decision.", null);
		this.@add("Remember... The shadow is merciless, but our rewards are bountiful...", null);
		this.@add("Heh heh heh...", null).action_Set(cAction.crQuest_Set(rElmson_Deeslthin, 6, null));
	}
}
