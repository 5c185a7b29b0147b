/// <summary>
/// An animation kept running on its own track (wings, glow...), with an optional further container
/// chained for another track.
/// </summary>
public class cSpineHelper_TrackAnimContainer
{
	public string mAnimName;
	public bool mLoop;
	public int mTrack;
	public cSpineHelper_TrackAnimContainer mLinkedSpineHelper;

	public cSpineHelper_TrackAnimContainer(string animNameIn, bool loopIn, int trackIn)
	{
		mAnimName = animNameIn;
		mLoop = loopIn;
		mTrack = trackIn;
	}

	public void play(cSpineHelper spineHelperIn)
	{
		if (spineHelperIn == null)
		{
			return;
		}
		spineHelperIn.play(mAnimName, mLoop, mTrack);
		if (mLinkedSpineHelper != null)
		{
			mLinkedSpineHelper.play(spineHelperIn);
		}
	}

	public void stopTracks(cSpineHelper spineHelperIn)
	{
		if (spineHelperIn == null)
		{
			return;
		}
		spineHelperIn.resetToInitialState(mTrack, 0f);
		if (mLinkedSpineHelper != null)
		{
			mLinkedSpineHelper.stopTracks(spineHelperIn);
		}
	}
}
