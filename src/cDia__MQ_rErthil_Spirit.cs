/*
 * Builds a closing monologue for a spirit character and then queues the game-complete cutscene
 * event. The lines use the player's name and continent names, and the speech is split into beats
 * by briefly hiding the dialogue box.
 */
using UnityEngine;


public class cDia__MQ_rErthil_Spirit : cDia
{

    // @ ━━━━ top ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━

    protected override void diaConstruct_Entry()
    {

        // When character_SpokenToAlready() is true, the method returns before adding anything, so
        // both the monologue and the cutscene event are built only when it is false.
        if (character_SpokenToAlready())
        {
            return;
        }


        // Read once and concatenated into four lines, so every line shows the same name.
        string sireOfDeath = DBCharacterTQ.rSireOfDeath.getName();

        add("We meet again, " + playerName() + "..."); // 0

        add("This time, I greet you from the realm of death."); // 1

        add("You have done well, I must congratulate you."); // 2

        // Each hideDialogueBox call paired with wait(0.1f) marks a pause between beats; the pair
        // appears three times.
        hideDialogueBox();
        wait(0.1f);

        add("I knew my physical form was no match for the " + sireOfDeath + ", which is why I led you to believe that I was the destructor of the lands."); // 3

        add("Our battle prepared you that much more for your fight with " + sireOfDeath + "... Although you really did exceed my expectations."); // 4

        add("It seems " + continentName() + " has been blessed with luck to receive you as our hero."); // 5

        add("With your strength, the " + sireOfDeath + " has been banished from this realm for good~ at least, for the time being."); // 6

        add("Thanks to you, we can all rest easy..."); // 7


        add("I still have some magic left in my spirit..."); // 8

        add("With my last breath in this realm, I will restore life to all those who have perished under the " + sireOfDeath + "'s evil reign..."); // 9

        add("This includes all the lost souls from " + continentNameCaspartia() + " too..."); // 10

        add("In-fact, they won't have even noticed their lives were lost... Their lives will resume as normal, as if nothing has happened..."); // 11

        hideDialogueBox();
        wait(0.1f);

        add("Thank you, " + playerName() + ", you have truly avenged us all and saved the lands..."); // 12

        add("It seems like your adventure ends here... You deserve a break from all that hard work!"); // 13

        hideDialogueBox();
        wait(0.1f);

        add("Farewell, " + playerName() + "... My time here is ending..."); // 14

        add("May you be blessed with health and good fortunes in your life..."); // 16

        add("Dawn champion... Our saviour..."); // 17




        // Added after the last line in call order. The field is passed by ref, so addCutsceneEvent
        // can replace that static field.
        addCutsceneEvent(ref DBCutsceneTQ.CUTSCENE_EVENT___GAME_COMPLETE);
        

        
    
    }



    // @ ━━━━ bottom ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━ v ━━━━

}
