/// <summary>
/// Builds the dialogue of a character who asks the player to bring a ridable camel. A just-revived
/// check runs first and ends the dialogue before any quest logic. After that, a not-started quest
/// plays the request and starts the quest, and stage 0 completes only when
/// specialCheck_IsCamelNearby finds one of two camels close to the camera. Any later stage gives a
/// fixed thank-you.
/// </summary>
public class cDia_Holdune_Satdy : cDia
{
	public bool specialCheck_IsCamelNearby ()
	{
		// Returns false until the camel-mount quest is complete. After that, either camel being
		// nearby is enough, and the || skips rCamel2 when rCamel already passes.
		if (!DBQuestTQ.r_CamelMount.isComplete_CallOnMainNodeOnly ())
			return false;
		return specialCheck_IsCamelNearbySub (DBCharacterTQ.rCamel) || specialCheck_IsCamelNearbySub (DBCharacterTQ.rCamel2);
	}

	private bool specialCheck_IsCamelNearbySub (cCharacterData camel)
	{
		// A camel counts only when it has a placeholder, the placeholder has a linked entity and
		// that entity is active. Each null is tested before the next member is read, so a camel
		// that has not been placed gives false instead of failing.
		if (camel.mLinkedPlaceholder == null || camel.mLinkedPlaceholder.mLinkedEntity == null || !camel.mLinkedPlaceholder.mLinkedEntity.mIsActive)
			return false;
		// The distance is measured from the camera's map position, not from the player entity,
		// with 4 and 3 passed to isInRange as they stand.
		return cCamera.mMapPosition.isInRange (camel.mLinkedPlaceholder.mLinkedEntity.mMapPosition, 4f, 3f);
	}

	protected override void diaConstruct_Entry ()
	{
		if (character_HasJustBeenRevived ()) {
			add ("Me life... Me life... Did it just flash by me?", null);
			return;
		}
		if (questNotStarted (mQuestRelated)) {
			add ("Greetings!", null);
			add ("Wait, are ye a traveller?", null);
			add ("'Aven't by any chance seen a ridable Camel, 'ave ya?", null);
			add ("I know there's a Camel stable out there to tha East, but the doddy that runs it is real mean ya see?", null);
			add ("Won't 'ardly let anyone 'av a proper look!", null);
			hideDialogueBox ();
			wait (0.4f);
			add ("Anyways, if you 'appen to get old of one of them big ol' ridable Camels pal, I'd love to 'ave a look!", null);
			// The start action hangs on the last line of the introduction.
			add ("Bring one of them big slappy-lump Camels down 'ere pal and I'll give ya me thoughts on it's mileage and make it worth ya while!", null).action_Set (cAction.crQuest_Start (mQuestRelated, null));
			return;
		}
		// Stage 0 is the quest in progress, and success moves it to stage 1 through crQuest_Set.
		// Any other stage falls through to the closing greeting.
		if (questCheck (mQuestRelated, 0)) {
			add ("Ey ey ey, you got one of them slappy-lump ridable Camels yet, pal?", null);
			if (specialCheck_IsCamelNearby ()) {
				add ("Oy ohyyy what's this then?? A big ol' big ridable Camel right before me eyes???", null);
				add ("Ohhhh wow, look at them legs!", null);
				add ("Then fine tuned hooves just ready to dig in them dirt!", null);
				addPlayer ("Huh?");
				add ("Oohh the elegant look on it's face! Ya know that look in it's eye? The look of speed!", null);
				add ("Oh pal I can tell ya, ya got a goodun' 'ere pal look at it!", null);
				add ("Me kids'll never believe the day I saw me a big slappy-lump Camel for real right infronta me!", null);
				add ("Look at it's slappy lump! Ohhh that's a big one!", null);
				add ("Hahahaha pal, anyway 'ere you go, a bit of goods from me ta you for bringing this beast up to me!", null).action_Set (cAction.crQuest_Set (mQuestRelated, 1, null));
				return;
			}
			add ("Hmm I don't see any ridable Camel round 'ere!", null);
			add ("Ya even got one yet?", null);
			add ("Get out there and get lookin' for a big ol' ridable Camel, pal!", null);
			return;
		}
		add ("Eyyy it's me Camel pal!!", null);
		add ("Eeyyyyy how's it goin'???", null);
		add ("Hope ya gettin' good use outta that big ol' Camel a yours, it's a beauty!!", null);
	}
}
