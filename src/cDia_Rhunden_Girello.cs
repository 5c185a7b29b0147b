/// <summary>
/// A revived weaver gives one line and stops. Otherwise a greeting leads to a choice between the
/// linked shop and a goodbye, followed by a farewell line.
/// </summary>
public class cDia_Rhunden_Girello : cDia
{
	protected override void diaConstruct_Entry()
	{
		if (character_HasJustBeenRevived())
        {
			add("My magic woven clothes... They didn't protect me...");
			return;
        }

		add("Welcome to my magic weavies! Feel free to use my loom!");
		add("I'm here all the time, deal with that!");

		// CHOICE
		cDiaNode choiceNode;
		choice_Setup(out choiceNode, "How can I help?");
		addChoice_Shop(choiceNode, mShopRelated);
		addChoice(choiceNode, "Goodbye.");

		add("Happy weaving!");
	}
}
