/// <summary>
/// Builds the creature shop owner's dialogue from the schedule state, after a revived check. At
/// work it offers the shop, a capture tutorial built by diaConstruct_CreatureHelp through a
/// delegate, and a goodbye. In every other state it gives a single line and returns.
/// </summary>
public class cDia_Ashwick_Jospeth : cDia{

	protected override void diaConstruct_Entry(){
		if(character_HasJustBeenRevived()){
			add("Ugh.. I'm still a bit weary, please come back later...");
			return;
		}
		if(character_IsAtWork()){
			add("Welcome to the creature shop!");

			cDiaNode firstNodeChoices;
			choice_Setup(out firstNodeChoices, "How can I help you?", false);

			addChoice_Shop(firstNodeChoices, mShopRelated);
			addChoice(firstNodeChoices, "Help me catch creatures");
			// The tutorial choice is always offered at work, with no quest or state condition.
			addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(diaConstruct_CreatureHelp));

			addChoice(firstNodeChoices, "Goodbye!");
			add("Thank you, come back soon!");
			add("Don't get bitten!");
			return;
		}
		if(character_IsAtHome()){
			add("I'm at home right now, if you want to talk about creatures, please visit my shop during opening hours!");
			return;
		}
		if(character_IsAtLeisure()){
			add("I'm enjoying myself today, if you want to talk about creatures, please visit my shop during opening hours!");
			return;
		}
		if(character_IsWalking_ToHome()){
			add("I'm just on my way home at the moment.");
			return;
		}
		if(character_IsWalking_ToWork()){
			add("I'm on my way to the shop. I hope I get some customers today!");
			return;
		}
		if(character_IsWalking_ToLeisure()){
			add("It's my day off! I'm on my way to the tavern!");
			return;
		}
	}

	/// <summary>
	/// Assigns firstNode to the tutorial's first line and then appends a fixed sequence. It checks
	/// no state, so it replays in full every time it is chosen.
	/// </summary>
	private void diaConstruct_CreatureHelp(out cDiaNode firstNode){
		cItemData item_CookedRatTail = DBItemTQ.rCooking_FriedRatTailSalad;
		cPOIData poi_Ashwick = DBPOITQ.rSettlement_Ashwick;
		cCharacterData charBaseData_FarmerHoppson = DBCharacterTQ.rFirlun_Hoppson;

		// The skill is used only to name the capture skill that the success-rate line refers to.
		cSkillData skill = DBSkillTQ.rMonster_Capturing;

		firstNode = add("So, you want to learn how to capture creatures? You've come to the right place!");
		add("It's actually quite easy once you get the hang of it.");
		// The color tags are rich-text markup that highlights each step label in the dialogue box.
		add("<color=#f7de3cff>Step 1:</color> Acquire 'Bait' items. You can purchase some from myself! Or find them around the world. You also need to get some 'Snare Trap' items, which I also sell.");
		add("<color=#f7de3cff>Step 2:</color> Use 'Bait' items from your inventory, which will place the bait on the ground. Lure enemies into the bait by making them follow you. The more bait they consume, and the higher tier bait you use, the sooner you can capture them.");
		add("Once you see a lot of red hearts coming from the creature, they may be able to be captured. Some creatures require bigger bait than others, and success rates depend on your " + skill.getName() + " skill.");
		add("<color=#f7de3cff>Step 3:</color> Place a 'Snare Trap' item when you see plenty of red hearts coming from the creature. Lure creatures into this snare trap by making them follow you. ");
		add("If your trap was successful, the creature will become pacified, and will stop attacking you. It will begin wandering around aimlessly. ");
		add("<color=#f7de3cff>Step 4:</color> Approach the pacified creature and interact with it- Congratulations! You should have captured your very own creature!");
		add("<color=#f7de3cff>Notes:</color> Your creature skills affect the capturing and raising of your creatures. Capturing and using creatures in your party gradually increase your skills, always try to earn skill experience wherever possible!");
		add("You can store a large number of creatures in your storage menu. You can manage which creatures to have out fighting alongside you. ");
		add("You can also rename and view creature stats in the creature menu.");
		add("To view the creature menu, open the regular player menu and navigate to the relevant page!");
		// The last few lines are flavour, followed by a closing player line.
		add("...");
		add("Sorry, what was I saying about 'menus'? I'm not sure what I was talking about there.");
		add("This is the basics of creature capturing! Best of luck!");
		addPlayer("Thank you!");

	}
}
