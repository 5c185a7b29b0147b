using UnityEngine;
using Spine;
using Spine.Unity;

/// <summary>
/// Wraps one Spine skeleton (world or UI): plays and queues animations by name on tracks, holds the
/// per-track "cannot interrupt" locks, time scale and pause, skins, and passes the skeleton's events
/// to the owner's anim_HandleEvent.
/// </summary>
public class cSpineHelper
{
	public const int TRACKS_MAX = 8;

	public GameObject mGameObject;
	public SkeletonAnimation mSkeleton_Animation;
	public SkeletonGraphic mSkeleton_Graphic;
	public Skeleton mSkeleton;
	public Spine.AnimationState mAnimationState;
	public Vector3 mOriginalLocalPosition;
	public Vector3 mOriginalScale;

	private bool[] mCannotInterupt = new bool[TRACKS_MAX];
	private float mTimeScaleMult = 1f;
	private bool mIsPaused = false;

	public cSpineHelper(SkeletonAnimation skeletonAnimationIn, Spine.AnimationState.TrackEntryEventDelegate eventHandlerIn)
	{
		mSkeleton_Animation = skeletonAnimationIn;
		if (skeletonAnimationIn != null)
		{
			init(skeletonAnimationIn.gameObject, skeletonAnimationIn.Skeleton, skeletonAnimationIn.AnimationState, eventHandlerIn);
		}
	}

	public cSpineHelper(SkeletonGraphic skeletonGraphicIn, Spine.AnimationState.TrackEntryEventDelegate eventHandlerIn)
	{
		mSkeleton_Graphic = skeletonGraphicIn;
		if (skeletonGraphicIn != null)
		{
			init(skeletonGraphicIn.gameObject, skeletonGraphicIn.Skeleton, skeletonGraphicIn.AnimationState, eventHandlerIn);
		}
	}

	private void init(GameObject gameObjectIn, Skeleton skeletonIn, Spine.AnimationState stateIn, Spine.AnimationState.TrackEntryEventDelegate eventHandlerIn)
	{
		mGameObject = gameObjectIn;
		mSkeleton = skeletonIn;
		mAnimationState = stateIn;
		mOriginalLocalPosition = gameObjectIn.transform.localPosition;
		mOriginalScale = gameObjectIn.transform.localScale;
		if (eventHandlerIn != null)
		{
			mAnimationState.Event += eventHandlerIn;
		}
	}

	/// <summary>
	/// Plays animNameIn on a track and returns its length in seconds at the given speed, or 0 when
	/// nothing was started. The request is dropped while the track is locked (cannotInterupt; a lock
	/// lasts until reset_InteruptTrack) and, with onlyIfNotAlreadyPlaying, while it already plays that animation.
	/// </summary>
	public float play(string animNameIn, bool loop, int track = 0, bool onlyIfNotAlreadyPlaying = false, bool skipToEnd = false, bool useMix = true, float timeScale = 1f, bool cannotInterupt = false, float mixDuration = 0.2f, bool holdPrevious = false)
	{
		if (mAnimationState == null || animNameIn == null)
		{
			return 0;
		}
		TrackEntry cur = mAnimationState.GetCurrent(track);
		if (mCannotInterupt[track] || (onlyIfNotAlreadyPlaying && cur != null && cur.Animation.Name == animNameIn))
		{
			return 0;
		}
		TrackEntry entry = mAnimationState.SetAnimation(track, animNameIn, loop);
		entry.TimeScale = timeScale;
		entry.MixDuration = useMix ? mixDuration : 0f;
		entry.HoldPrevious = holdPrevious;
		if (skipToEnd)
		{
			entry.TrackTime = entry.AnimationEnd;
		}
		mCannotInterupt[track] = cannotInterupt;
		return timeScale > 0 ? entry.Animation.Duration / timeScale : 0;
	}

	public void queue(string animNameIn, bool loop, int track = 0)
	{
		if (mAnimationState == null)
		{
			return;
		}
		mAnimationState.AddAnimation(track, animNameIn, loop, 0f);
	}

	public void reset_InteruptTrack(int track)
	{
		mCannotInterupt[track] = false;
	}

	public void reset_InteruptTrack_All()
	{
		for (int i = 0; i < TRACKS_MAX; i++)
		{
			mCannotInterupt[i] = false;
		}
	}

	/// <summary>
	/// Clears the track back to the setup pose and frees its lock.
	/// </summary>
	public void resetToInitialState(int track, float mixDuration)
	{
		reset_InteruptTrack(track);
		if (mAnimationState != null)
		{
			mAnimationState.SetEmptyAnimation(track, mixDuration);
		}
	}

	/// <summary>
	/// 0 at the start of the track's animation, 1 at its end (or when the track is empty).
	/// </summary>
	public float getPercThroughTrackAnim_Slow(int track)
	{
		TrackEntry cur = mAnimationState != null ? mAnimationState.GetCurrent(track) : null;
		if (cur == null || cur.Animation.Duration <= 0)
		{
			return 1f;
		}
		float t = cur.Loop ? cur.TrackTime % cur.Animation.Duration : cur.TrackTime;
		return Mathf.Clamp(t / cur.Animation.Duration, 0f, 1f);
	}

	public void syncTimeScale_All(float multIn)
	{
		mTimeScaleMult = multIn;
		if (mAnimationState != null)
		{
			mAnimationState.TimeScale = mIsPaused ? 0f : mTimeScaleMult;
		}
	}

	public void setPaused(bool valIn)
	{
		mIsPaused = valIn;
		syncTimeScale_All(mTimeScaleMult);
	}

	public void setSkin(string skinNameIn)
	{
		if (mSkeleton != null)
		{
			mSkeleton.SetSkin(skinNameIn);
		}
	}

	public void setSkin(ref string skinNameIn)
	{
		setSkin(skinNameIn);
	}

	public void setMaskInteraction_None()
	{
		if (mSkeleton_Animation != null)
		{
			mSkeleton_Animation.maskInteraction = SpriteMaskInteraction.None;
		}
	}

	public void setMaskInteraction_VisibleInsideMask()
	{
		if (mSkeleton_Animation != null)
		{
			mSkeleton_Animation.maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
		}
	}
}
