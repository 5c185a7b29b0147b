/// <summary>
/// Gives a revived character one line, otherwise a fixed five-line monologue with no choices or
/// quest changes.
/// </summary>
public class cDia___Template_VeryShort : cDia {



    protected override void diaConstruct_Entry() {
        if ( character_HasJustBeenRevived() ) {
            add("XXXX");
            return;
        }
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
        add("XXXXXXXXXX");
    }


}
