using UnityEngine;

public class cDia__DeathlyWhispers : cDia
{
    protected override void diaConstruct_Entry()
	{
		if( character_IsAtWork() )
		{
			cDiaNode lChoice_Goblins; choice_Setup( out lChoice_Goblins, "*...Deathly whispers...*" );
			addChoice_Shop( lChoice_Goblins, mShopRelated );
			addChoice( lChoice_Goblins, "..." );
		}
		else
		{
			add( "*...Deathly whispers...*" );
		}
	}
}
