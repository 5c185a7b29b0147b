using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Wraps a Unity Animator: plays a state by name (not restarting one already playing unless asked),
/// keeps a queue that handleFinished (an animation event at a clip's end) moves on, and pauses.
/// </summary>
public class cUnityAnimationHelper
{
	public Animator mAnimator;
	public string mCurrentAnimName = "";
	public int mCurrentLayer = -1;
	private Queue<string> mQueue = new Queue<string>();

	public cUnityAnimationHelper(Animator animatorIn)
	{
		mAnimator = animatorIn;
	}

	public void play(string animNameIn, bool clearQueueFirst = true, bool onlyIfQueueEmpty = false, int layer = -1, bool forceRestart = false)
	{
		if (onlyIfQueueEmpty && mQueue.Count > 0)
		{
			return;
		}
		if (clearQueueFirst)
		{
			mQueue.Clear();
		}
		if (!forceRestart && animNameIn == mCurrentAnimName && layer == mCurrentLayer)
		{
			return;
		}
		mCurrentAnimName = animNameIn;
		mCurrentLayer = layer;
		if (mAnimator != null)
		{
			mAnimator.Play(animNameIn, layer, 0f);
		}
	}

	public void queue(string animNameIn)
	{
		mQueue.Enqueue(animNameIn);
	}

	public void clearQueue()
	{
		mQueue.Clear();
	}

	public void handleFinished()
	{
		if (mQueue.Count > 0)
		{
			play(mQueue.Dequeue(), false, false, mCurrentLayer, true);
		}
	}

	public void setPaused(bool valIn)
	{
		if (mAnimator != null)
		{
			mAnimator.speed = valIn ? 0f : 1f;
		}
	}
}
