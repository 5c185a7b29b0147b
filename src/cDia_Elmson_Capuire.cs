/// <summary>
/// Townsperson whose lines depend only on revival and main quest completion.
/// </summary>
public class cDia_Elmson_Capuire : cDia
{
	 protected override void diaConstruct_Entry()
      {
          // Revival takes priority; otherwise the text tracks whether the main quest is complete.
          if (character_HasJustBeenRevived())
          {
              add("My heart... Still beats...?");
          }
          else if (questComplete(DBQuestTQ.rMainQuest))
          {
              add("I can't believe the ghosts are gone!");
              add("It seems like now we can finally start to rebuild our lives!");
          }
          else
          {
              add("The ghosts are very unnerving...");
              add("Surely an omen of worse things to come.");
              add("Prepare yourself, adventurer... You will need to grow strong.");
          }
      }
}
