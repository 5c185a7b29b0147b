/*
 * Builds a character's dialogue by checking revive first and then each schedule state in turn,
 * with the first match adding its lines and returning. The work and home branches open a choice
 * whose shushing option takes its content from diaConstruct_Quest, a fixed exchange that reads and
 * sets no quest state. The work branch also offers the shop tied to mShopRelated. If no state
 * matches, nothing is added.
 */
using System.Linq;

public class cDia_Lorwyck_Lendry : cDia
{
    protected override void diaConstruct_Entry()
    {
        if (this.character_HasJustBeenRevived())
        {
            this.add("Linens! What? Argh.. sorry, I'm so confused...", null);
            return;
        }
        if (this.character_IsAtWork())
        {
            this.add("Want to buy some linens?", null);
            this.add("Shhhh.... keep your voice down.", null);
            // Lines added after each addChoice belong to that option, and the closing line of this
            // branch follows the Goodbye! option.
            cDiaNode node;
            this.choice_Setup(out node, "What linens you want?", false, null);
            this.addChoice_Shop(node, this.mShopRelated, null);
            this.addChoice(node, "Why are you shushing?");
            // The option's lines come from diaConstruct_Quest rather than inline add calls, so the
            // work and home branches share one script.
            this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            this.addChoice(node, "Goodbye!");
            this.add("Shhh... Don't tell anyone we talked.", null);
            return;
        }
        if (this.character_IsAtHome())
        {
            this.add("Shhh!", null);
            this.add("Keep your voice down!", null);
            this.add("Don't let anyone know I'm a weaver of magical things!", null);
            cDiaNode node;
            this.choice_Setup(out node, "We have to keep this on the quiet...", false, null);
            this.addChoice(node, "Why are you shushing?");
            this.addDiaConstructFunction(new cDiaNode.Delegate_DiaConstructionFunction(this.diaConstruct_Quest));
            this.addChoice(node, "Ok...");
            this.add("Good! Ssshh...!", null);
            return;
        }
        if (this.character_IsAtLeisure())
        {
            this.add("SHHHHHHHHHHHHH! Will you be quiet?", null);
            this.add("Someone might hear us discussing magical linens...", null);
            this.add("Shhhh!", null);
            return;
        }
        if (this.character_IsWalking_ToWork())
        {
            this.add("I'm on the run from the king's guards! ARghhhhh!!! Don't tell anyone you saw me!", null);
            this.add("Shhhh!", null);
            return;
        }
        if (this.character_IsWalking_ToHome())
        {
            this.add("Just try to blend in, " + this.characterName() + "... No one will suspect you're a high profile magical weavering outlaw...", null);
            this.add("Sshh, you heard nothing...!", null);
            return;
        }
        // This last check has no fallback, so a character in none of these states gets no lines
        // from this method.
        if (this.character_IsWalking_ToLeisure())
        {
            this.add("Oh shush, you.", null);
        }
    }

    /// <summary>
    /// Returns its opening line through firstNode, and every later add in this method continues the
    /// script from that node.
    /// </summary>
    private void diaConstruct_Quest(out cDiaNode firstNode)
    {
        firstNode = this.add("SSSSHHHH will you Sshhhsuhhh???", null);
        this.add(DBSkillTQ.rCraft_MagicWeaving.getName() + " is a very dangerous and illegal sport around here...", null);
        this.addPlayer("What? No it isn't!");
        this.add("Yes it is! Shhhh!", null);
        // The escaped sequence puts three double-quote characters on each side of the skill name.
        this.add("You'd be best keeping quiet with all that \"\"\"" + DBSkillTQ.rCraft_MagicWeaving.getName() + "\"\"\" speak, you'll get yourself in trouble!", null);
        this.add("In this town, us weavers are seen as the real outlaws! Everyone is scared of us!", null);
        this.addPlayer("I find that hard to believe...");
        this.add("....", null);
        this.add("... Look, er... Just...", null);
        this.add("Just shush... ok...? Shhh!", null);
    }
}
