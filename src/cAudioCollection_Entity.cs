/// <summary>
/// The sounds of an entity type: when it is hurt and when it dies.
/// </summary>
public class cAudioCollection_Entity
{
	public cAudioClipGroup mHurt;
	public cAudioClipGroup mDeath;

	public cAudioCollection_Entity(cAudioClipGroup hurtIn, cAudioClipGroup deathIn)
	{
		mHurt = hurtIn;
		mDeath = deathIn;
	}
}
