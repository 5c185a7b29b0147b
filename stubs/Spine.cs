// Stand-in for the Spine runtime (namespaces Spine, Spine.Unity): nothing is drawn, but skeletons keep their state
// (animation per track, loop, time scale, skin, slot attachments and colours, scale/flip) and animations advance
// with the frame loop, firing Start/Complete/End and their named events. Which animations exist, how long each
// runs and which events it carries is read from Resources/Spine/skeleton_events.txt (one table, whose lines may name
// the skeleton they are for); an unknown animation runs the table's default length with no events. A placeholder
// prefab's skeleton data asset is named after the prefab.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Spine
{
	public class EventData
	{
		public string Name { get; }
		public EventData(string name) { Name = name; }
	}

	public class Event
	{
		public EventData Data { get; }
		public float Time { get; }
		public Event(float time, EventData data) { Time = time; Data = data; }
	}

	public class Animation
	{
		public string Name { get; }
		public float Duration { get; }
		internal readonly List<Event> mEvents = new List<Event>();
		public Animation(string name, float duration) { Name = name; Duration = duration; }
	}

	// A skeleton's data: lines "animationName duration event@time ...", "#" comments, and "default duration"; a line
	// "skeletonName/animationName ..." is for that skeleton only and takes the place of the shared line.
	public class SkeletonData
	{
		public const string RESOURCE_PATH = "Spine/skeleton_events";
		static readonly Dictionary<string, SkeletonData> sByName = new Dictionary<string, SkeletonData>();
		public static SkeletonData Default => For("");
		public static SkeletonData For(string skeletonName)
		{
			skeletonName = skeletonName ?? "";
			if (!sByName.TryGetValue(skeletonName, out SkeletonData d)) sByName[skeletonName] = d = Parse(Resources.Load<TextAsset>(RESOURCE_PATH)?.text, skeletonName);
			return d;
		}

		public float DefaultDuration = 1f;
		readonly Dictionary<string, Animation> mAnimations = new Dictionary<string, Animation>();

		public static SkeletonData Parse(string text, string skeletonName)
		{
			var d = new SkeletonData();
			foreach (bool own in new[] { false, true })
			foreach (string raw in (text ?? "").Split('\n'))
			{
				string[] p = raw.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length < 2 || p[0].StartsWith("#")) continue;
				int slash = p[0].IndexOf('/');
				if ((slash >= 0) != own || own && p[0].Substring(0, slash) != skeletonName) continue;
				string name = p[0].Substring(slash + 1);
				float dur = float.Parse(p[1], CultureInfo.InvariantCulture);
				if (name == "default") { d.DefaultDuration = dur; continue; }
				var a = new Animation(name, dur);
				for (int i = 2; i < p.Length; i++)
				{
					int at = p[i].LastIndexOf('@');
					a.mEvents.Add(new Event(float.Parse(p[i].Substring(at + 1), CultureInfo.InvariantCulture), new EventData(p[i].Substring(0, at))));
				}
				a.mEvents.Sort((x, y) => x.Time.CompareTo(y.Time));
				d.mAnimations[a.Name] = a;
			}
			return d;
		}

		public Animation FindAnimation(string name)
		{
			if (name == null) return null;
			// Unlike the Spine runtime, whose FindAnimation returns null for an unknown name, this
			// stub creates and caches an animation of DefaultDuration, so every name plays.
			if (!mAnimations.TryGetValue(name, out Animation a)) mAnimations[name] = a = new Animation(name, DefaultDuration);
			return a;
		}
	}

	public class Attachment
	{
		public string Name { get; }
		public Attachment(string name) { Name = name; }
	}

	public class Skin
	{
		public string Name { get; }
		public Skin(string name) { Name = name; }
	}

	public class Slot
	{
		public string Name { get; }
		public Attachment Attachment;
		public float R = 1, G = 1, B = 1, A = 1;
		public Slot(string name) { Name = name; }
		public void SetColor(Color c) { R = c.r; G = c.g; B = c.b; A = c.a; }
	}

	public class Skeleton
	{
		public SkeletonData Data { get; }
		public Skin Skin { get; private set; }
		public float A = 1;
		readonly Dictionary<string, Slot> mSlots = new Dictionary<string, Slot>();
		public Skeleton(SkeletonData data) { Data = data; }

		// Slots are named by the art; with no art here every slot the game names exists.
		public Slot FindSlot(string name)
		{
			if (name == null) return null;
			if (!mSlots.TryGetValue(name, out Slot s)) mSlots[name] = s = new Slot(name);
			return s;
		}
		public void SetSkin(string skinName) { Skin = string.IsNullOrEmpty(skinName) ? null : new Skin(skinName); }
		public void SetAttachment(string slotName, string attachmentName)
		{
			FindSlot(slotName).Attachment = string.IsNullOrEmpty(attachmentName) ? null : new Attachment(attachmentName);
		}
		public Attachment GetAttachment(string slotName) => FindSlot(slotName)?.Attachment;
	}

	public class TrackEntry
	{
		public int TrackIndex { get; internal set; }
		public Animation Animation { get; internal set; }
		public bool Loop;
		public float TimeScale = 1f;
		public float TrackTime;
		public float MixDuration;
		public bool HoldPrevious;
		internal float mLast = -1f;
		public float AnimationEnd => Animation.Duration;
		public bool IsComplete => !Loop && TrackTime >= Animation.Duration;
		public event AnimationState.TrackEntryDelegate Start, End, Complete;
		public event AnimationState.TrackEntryEventDelegate Event;
		internal void OnStart() => Start?.Invoke(this);
		internal void OnEnd() => End?.Invoke(this);
		internal void OnComplete() => Complete?.Invoke(this);
		internal void OnEvent(Spine.Event e) => Event?.Invoke(this, e);
		public override string ToString() => Animation?.Name ?? "<none>";
	}

	public class AnimationState
	{
		public delegate void TrackEntryDelegate(TrackEntry trackEntry);
		public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
		public event TrackEntryDelegate Start, End, Complete;
		public event TrackEntryEventDelegate Event;

		public SkeletonData Data { get; }
		public float TimeScale = 1f;
		readonly List<TrackEntry> mTracks = new List<TrackEntry>();
		readonly List<Queue<TrackEntry>> mQueued = new List<Queue<TrackEntry>>();

		public AnimationState(SkeletonData data) { Data = data; }

		void ensure(int track) { while (mTracks.Count <= track) { mTracks.Add(null); mQueued.Add(new Queue<TrackEntry>()); } }
		public TrackEntry GetCurrent(int track) => track < mTracks.Count ? mTracks[track] : null;

		TrackEntry newEntry(int track, string name, bool loop) => new TrackEntry { TrackIndex = track, Animation = Data.FindAnimation(name), Loop = loop };

		void begin(int track, TrackEntry e)
		{
			TrackEntry old = mTracks[track];
			mTracks[track] = e;
			if (old != null) { old.OnEnd(); End?.Invoke(old); }
			if (e != null) { e.OnStart(); Start?.Invoke(e); }
		}

		public TrackEntry SetAnimation(int track, string animationName, bool loop)
		{
			ensure(track);
			mQueued[track].Clear();
			TrackEntry e = newEntry(track, animationName, loop);
			begin(track, e);
			return e;
		}

		/// <summary>
		/// The delay argument is ignored here. A queued entry starts only after a non-looping
		/// current entry reaches its end, so anything queued behind a looping animation never
		/// starts. The Spine runtime schedules queued entries by the delay instead.
		/// </summary>
		public TrackEntry AddAnimation(int track, string animationName, bool loop, float delay)
		{
			ensure(track);
			if (mTracks[track] == null) return SetAnimation(track, animationName, loop);
			TrackEntry e = newEntry(track, animationName, loop);
			mQueued[track].Enqueue(e);
			return e;
		}

		/// <summary>
		/// Unlike the Spine runtime, which mixes out to an empty animation over mixDuration and
		/// returns its track entry, this stub clears the track at once and returns null.
		/// </summary>
		public TrackEntry SetEmptyAnimation(int track, float mixDuration) { ClearTrack(track); return null; }
		public void ClearTrack(int track) { if (track < mTracks.Count) { mQueued[track].Clear(); begin(track, null); } }

		// Advances every track; events whose time is passed fire in order, then Complete at each end of the animation.
		public void Update(float delta)
		{
			for (int i = 0; i < mTracks.Count; i++)
			{
				TrackEntry e = mTracks[i];
				if (e == null) continue;
				float dur = e.Animation.Duration, from = e.mLast, to = e.TrackTime + delta * TimeScale * e.TimeScale;
				if (from >= to && from >= 0f) continue;
				e.TrackTime = to;
				e.mLast = to;
				var fire = new List<Spine.Event>();
				int completes = 0;
				if (!e.Loop || dur <= 0f)
				{
					foreach (Spine.Event ev in e.Animation.mEvents) if (ev.Time > from && ev.Time <= Math.Min(to, dur)) fire.Add(ev);
					if (from < dur && to >= dur) completes = 1;
				}
				else
				{
					int k0 = (int)Math.Floor(Math.Max(from, 0f) / dur), k1 = (int)Math.Floor(to / dur);
					for (int k = k0; k <= k1; k++)
						foreach (Spine.Event ev in e.Animation.mEvents) { float t = k * dur + ev.Time; if (t > from && t <= to) fire.Add(ev); }
					completes = k1 - k0;
				}
				foreach (Spine.Event ev in fire) { e.OnEvent(ev); Event?.Invoke(e, ev); }
				for (int c = 0; c < completes; c++) { e.OnComplete(); Complete?.Invoke(e); }
				if (i < mTracks.Count && mTracks[i] == e && e.IsComplete && mQueued[i].Count > 0)
				{
					TrackEntry next = mQueued[i].Dequeue();
					next.TrackTime = Math.Max(0f, to - dur);
					next.mLast = -1f;
					begin(i, next);
				}
			}
		}
	}
}

// Named only by a using line; a type keeps the namespace in the assembly.
namespace Spine.Unity.AttachmentTools { public static class AttachmentCloneExtensions { } }

namespace Spine.Unity
{
	public interface ISkeletonAnimation { }
	public interface IAnimationStateComponent { }

	public class SkeletonDataAsset : ScriptableObject
	{
	}

	public class SkeletonRenderer : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		public SpriteMaskInteraction maskInteraction = SpriteMaskInteraction.None;
		Skeleton mSkeleton;
		public Skeleton skeleton => mSkeleton ?? (mSkeleton = new Skeleton(SkeletonData.For(skeletonDataAsset != null ? skeletonDataAsset.name : null)));
		public Skeleton Skeleton => skeleton;
		internal override void PlaceholderDefaults()
		{
			skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
			skeletonDataAsset.name = gameObject.name;
		}
	}

	public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation, IAnimationStateComponent
	{
		public float timeScale = 1f;
		AnimationState mState;
		public AnimationState AnimationState => mState ?? (mState = new AnimationState(skeleton.Data));
		public void Update() { mState?.Update(Time.deltaTime * timeScale); }
	}

	public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic, ISkeletonAnimation, IAnimationStateComponent
	{
		public float timeScale = 1f;
		Skeleton mSkeleton;
		AnimationState mState;
		/// <summary>
		/// Always uses the shared default table lines, ignoring any per-skeleton lines, whereas the
		/// Spine runtime's SkeletonGraphic builds from its own skeleton data asset.
		/// </summary>
		public Skeleton Skeleton => mSkeleton ?? (mSkeleton = new Skeleton(SkeletonData.Default));
		public AnimationState AnimationState => mState ?? (mState = new AnimationState(SkeletonData.Default));
		public void Update() { mState?.Update(Time.deltaTime * timeScale); }
	}
}
