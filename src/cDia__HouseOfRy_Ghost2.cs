using UnityEngine;

public class cDia__HouseOfRy_Ghost2 : cDia
{
	protected override void diaConstruct_Entry()
	{
        // Switch 188 is both the solved flag and the gate opened on the correct answer.
        int lSwitchID = 188;
		if( switchCheck( lSwitchID ) ) { add( "....." ); return; }
		
		add("....");
		add("Mirrrrors....... Mirrror... In Room.......");
		add("....Count....");

		// A two-digit answer tree built in the same call order as the first ghost.
		cDiaNode lChoice_Ghost2; choice_Setup( out lChoice_Ghost2, "...What?" );

		addChoice( lChoice_Ghost2, "4" ); 
		cDiaNode lChoice_Ghost2_4; choice_Setup( out lChoice_Ghost2_4, "...4...?" );

		addChoice( lChoice_Ghost2_4, "7" );	
		add("...4....7... .... hmm....");
		add("...No.... Nooo.....");
		add("...MIRRORS! IN ROOM! COUNT!");

		addChoice( lChoice_Ghost2_4, "3" ); 
		add("...4...3... .... hmm....");
		add("...No.... Nooo.....");
		add("...MIRRORS! IN ROOM! COUNT!");

		addChoice( lChoice_Ghost2, "1" );
		cDiaNode lChoice_Ghost2_1; choice_Setup( out lChoice_Ghost2_1, "...1...?" );

		addChoice( lChoice_Ghost2_1, "4" );	
		add("...1... 4... .... hmm....");
		add("...Yes.... YESSSS.....");
		add("...MIRRORS COUNT!");
		// 1-4 is the only path that processes the switch.
		add("... Open... Gate...").action_Set(cAction.crSwitchProcess( lSwitchID ));
		// open gate

		addChoice( lChoice_Ghost2_1, "5" ); 	
		add("...1...5... .... hmm....");
		add("...No.... Nooo.....");
		add("...MIRRORS! IN ROOM! COUNT!");

		addChoice( lChoice_Ghost2, "3" );
		cDiaNode lChoice_Ghost2_3; choice_Setup( out lChoice_Ghost2_3, "...3...?" );

		addChoice( lChoice_Ghost2_3, "2" );		
		add("...3...2.... .... hmm....");
		add("...No.... Nooo.....");
		add("...MIRRORS! IN ROOM! COUNT!");

		addChoice( lChoice_Ghost2_3, "8" ); 
		add("...3...8... .... hmm....");
		add("...No.... Nooo.....");
		add("...MIRRORS! IN ROOM! COUNT!");


	}
}
