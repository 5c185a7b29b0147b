using UnityEngine;

public class cDia__HouseOfRy_Ghost1 : cDia
{
	protected override void diaConstruct_Entry()
	{
        // Switch 186 is both the solved flag and the gate opened on the correct answer.
        int lSwitchID = 186;
		// After the gate opens, the ghost only says this line.
		if( switchCheck( lSwitchID ) ) { add( "....." ); return; }
		
		add("....");
		add("Hot.... Floor....");
		add("....Numbers....");

		// A three-digit answer tree. Each choice_Setup opens a sub-menu that the next addChoice
		// calls attach to, so the order of calls sets the tree's shape.
		cDiaNode lChoice_Ghost1; choice_Setup( out lChoice_Ghost1, "...What?" );

		addChoice( lChoice_Ghost1, "7" ); 
		cDiaNode lChoice_Ghost1_7; choice_Setup( out lChoice_Ghost1_7, "...7...?" );

		addChoice( lChoice_Ghost1_7, "2" );
		cDiaNode lChoice_Ghost1_7_2; choice_Setup( out lChoice_Ghost1_7_2, "...7..2..?" );

		addChoice( lChoice_Ghost1_7_2, "6" );	
		add("...7...2....6... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_7_2, "5" ); 
		add("...7...2....5... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_7, "8" );
		cDiaNode lChoice_Ghost1_7_8; choice_Setup( out lChoice_Ghost1_7_8, "...7..8..?" );

		addChoice( lChoice_Ghost1_7_8, "2" );	
		add("...7...8....2... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_7_8, "5" ); 		
		add("...7...8....5... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1, "6" );
		cDiaNode lChoice_Ghost1_6; choice_Setup( out lChoice_Ghost1_6, "...6...?" );

		addChoice( lChoice_Ghost1_6, "7" );	
		cDiaNode lChoice_Ghost1_6_7; choice_Setup( out lChoice_Ghost1_6_7, "...6..7..?" );

		addChoice( lChoice_Ghost1_6_7, "2" ); 		
		add("...6...7....2... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_6_7, "8" ); 	
		add("...6...7....8... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_6, "2" );
		cDiaNode lChoice_Ghost1_6_2; choice_Setup( out lChoice_Ghost1_6_2, "...6..2..?" );

		addChoice( lChoice_Ghost1_6_2, "4" );	
		add("...6...2....4... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_6_2, "5" ); 	
		add("...6...2....5... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");



		addChoice( lChoice_Ghost1, "9" ); 
		cDiaNode lChoice_Ghost1_9; choice_Setup( out lChoice_Ghost1_9, "...9...?" );

		addChoice( lChoice_Ghost1_9, "1" );	
		cDiaNode lChoice_Ghost1_9_1; choice_Setup( out lChoice_Ghost1_9_1, "...9..1..?" );

		addChoice( lChoice_Ghost1_9_1, "7" ); 		
		add("...9...1....7... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_9_1, "3" ); 		
		add("...9...1....3... .... hmm....");
		add("...Yes... YesssS!!!!");
		add("...YESSSS FLOOR NUMBERS!");
		// 9-1-3 is the only path that processes the switch. Every other leaf is a wrong answer.
		add("...Gate... open....").action_Set(cAction.crSwitchProcess( lSwitchID ));
		// open gate
		
		addChoice( lChoice_Ghost1_9, "6" );
		cDiaNode lChoice_Ghost1_9_6; choice_Setup( out lChoice_Ghost1_9_6, "...9..6..?" );

		addChoice( lChoice_Ghost1_9_6, "4" );	
		add("...9...6....4... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");

		addChoice( lChoice_Ghost1_9_6, "5" ); 	
		add("...9...6....5... .... hmm....");
		add("...No.... Nooo.....");
		add("...NOT FLOOR! NUMBERS!");


	}
}
