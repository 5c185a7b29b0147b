/*
 * Subclass of cSpecialPowerManager that points the inherited mInstance at itself when constructed
 * and overrides its enable and hit hooks.
 */
using UnityEngine;



public class cSpecialPowerManagerTQ : cSpecialPowerManager
{

	public cSpecialPowerManagerTQ() : base()
	{
		mInstance = this;
	}

	public override void processJustBeenEnabled( cEntity e, cSpecialPowerSettings sp )
	{
		
	
	}

	public override void processSpecialPowerHit( cEntity e, cSpecialPowerSettings sp, Vector2 directionIn )
	{
		
		
	}

}
