// Stand-in for Unity (UnityEngine): engine components as plain holders of the values set and read (nothing is drawn,
// no sound plays), Camera screen/world conversion, ParticleSystem, and a small 2D physics (bodies move by velocity each
// fixed step and are pushed out of solid colliders; overlapping colliders send OnTrigger*/OnCollision* messages;
// Raycast/BoxCast test collider shapes).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		/// <summary>
		/// Unity derives a renderer's bounds from what it draws; this stub gives a zero-size box at
		/// the transform's position, and a subclass without an override, such as SpriteMask, keeps
		/// that.
		/// </summary>
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}
	public enum SpriteMaskInteraction { None, VisibleInsideMask }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public override Bounds bounds
		{
			get
			{
				if (sprite == null) return new Bounds(transform.position, Vector3.zero);
				var b = sprite.bounds; var s = transform.lossyScale;
				// The box comes only from the sprite's bounds and the lossy scale, so a rotated
				// sprite keeps the axis-aligned box of its unrotated size, whereas Unity's bounds
				// enclose the rotated sprite.
				return new Bounds(transform.position + Vector3.Scale(b.center, s), new Vector3(Math.Abs(b.size.x * s.x), Math.Abs(b.size.y * s.y), b.size.z));
			}
		}
	}
	public class SpriteMask : Renderer { }
	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public class Camera : Behaviour
	{
		public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
		public int pixelWidth => (int)pixelRect.width;
		public int pixelHeight => (int)pixelRect.height;
		float mAspect = -1f;
		public float aspect { get { return mAspect > 0 ? mAspect : (float)pixelWidth / Math.Max(1, pixelHeight); } set { mAspect = value; } }
		// Orthographic mapping: the view is 2*orthographicSize units high and aspect times that wide, centred on the camera.
		public Vector3 ScreenToViewportPoint(Vector3 p) { var r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { var r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = orthographicSize * 2f, w = h * aspect;
			// The orthographic flag is never read, so a perspective camera is mapped here as if it
			// were orthographic, while Unity projects through the perspective frustum.
			return transform.TransformPoint(new Vector3((v.x - 0.5f) * w / transform.lossyScale.x, (v.y - 0.5f) * h / transform.lossyScale.y, v.z));
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			float h = orthographicSize * 2f, w = h * aspect; var l = Vector3.Scale(transform.InverseTransformPoint(p), transform.lossyScale);
			return new Vector3(l.x / w + 0.5f, l.y / h + 0.5f, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
	}

	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public string mLastState;
		/// <summary>
		/// Only the state name is stored; unlike Unity, no state is entered, so no animation plays
		/// and no animation events fire.
		/// </summary>
		public void Play(string state, int layer = -1, float t = 0f) => mLastState = state;
	}
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public float time { get; set; }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying turns true only when a clip is assigned, and nothing here clears it when the
		/// clip would have ended, whereas Unity reports false once a non-looping clip finishes.
		/// </summary>
		public void Play() { isPlaying = clip != null; time = 0; }
	}

	// ---- particles: no drawing; a system plays for its duration, emits at its rate, ages its particles, and when it has
	// stopped and its last particle is gone it runs its stop action (Callback sends OnParticleSystemStopped) ----
	public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
	public enum ParticleSystemStopAction { None, Disable, Destroy, Callback }
	public class ParticleSystem : Component
	{
		internal readonly Dictionary<string, object> mProps = new Dictionary<string, object>();
		internal T Get<T>(string k, T d) => mProps.TryGetValue(k, out var v) ? (T)v : d;
		internal void Set(string k, object v) => mProps[k] = v;
		internal readonly List<Particle> mParticles = new List<Particle>();
		internal bool mPlaying, mEmitting, mStopSent = true, mPlayedOnce;
		float mEmitAccum;
		public bool isPaused { get; private set; }
		public float time { get; set; }
		public MainModule main => new MainModule(this);
		public EmissionModule emission => new EmissionModule(this);
		public ShapeModule shape => new ShapeModule(this);
		public void Play() => Play(true);
		public void Play(bool withChildren) { if (!mPlaying) time = 0; mPlaying = true; mEmitting = true; isPaused = false; mStopSent = false; mPlayedOnce = true; if (withChildren) foreach (var c in Kids()) c.Play(false); }
		public void Stop() => Stop(true, ParticleSystemStopBehavior.StopEmitting);
		public void Stop(bool withChildren, ParticleSystemStopBehavior b)
		{
			mEmitting = false; mPlaying = false;
			if (b == ParticleSystemStopBehavior.StopEmittingAndClear) mParticles.Clear();
			if (withChildren) foreach (var c in Kids()) c.Stop(false, b);
		}
		public void Clear(bool withChildren = true) { mParticles.Clear(); if (withChildren) foreach (var c in Kids()) c.Clear(false); }
		IEnumerable<ParticleSystem> Kids() => GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this);
		Particle New(Vector3 pos) { float l = main.startLifetime.constant; return new Particle { position = pos, remainingLifetime = l, startLifetime = l, startColor = main.startColor.color, startSize = main.startSize.constant }; }
		/// <summary>
		/// Particles start at the transform's position with the main module's constant start
		/// values; unlike Unity, the shape module is not applied and no start value is drawn from a
		/// random range.
		/// </summary>
		public void Emit(int count) { for (int i = 0; i < count && mParticles.Count < main.maxParticles; i++) mParticles.Add(New(transform.position)); }
		public void Emit(EmitParams p, int count)
		{
			for (int i = 0; i < count && mParticles.Count < main.maxParticles; i++)
			{
				var n = New(p.mPositionSet ? p.position : transform.position); n.velocity = p.velocity;
				if (p.startLifetime > 0) n.remainingLifetime = n.startLifetime = p.startLifetime;
				if (p.mColorSet) n.startColor = p.startColor;
				if (p.startSize > 0) n.startSize = p.startSize;
				mParticles.Add(n);
			}
		}
		public int GetParticles(Particle[] a) { int n = Math.Min(a.Length, mParticles.Count); for (int i = 0; i < n; i++) a[i] = mParticles[i]; return n; }
		public void SetParticles(Particle[] a, int n) { mParticles.Clear(); for (int i = 0; i < n && i < a.Length; i++) mParticles.Add(a[i]); }
		internal override void PlaceholderDefaults() { var m = main; m.loop = false; m.duration = 1f; m.startLifetime = 1f; m.stopAction = ParticleSystemStopAction.Callback; }
		internal override void CopyTo(Component c) { foreach (var kv in mProps) ((ParticleSystem)c).mProps[kv.Key] = kv.Value; }
		internal void Activated() { if (main.playOnAwake) { mPlaying = false; Play(false); } }
		internal void StepSystem(float dt)
		{
			if (isPaused || gameObject == null || !gameObject.activeInHierarchy) return;
			dt *= main.simulationSpeed;
			// Each particle only ages and moves by its own velocity; Unity's gravity and its size,
			// colour and other over-lifetime modules have no counterpart here.
			for (int i = mParticles.Count - 1; i >= 0; i--) { var q = mParticles[i]; q.remainingLifetime -= dt; q.position += q.velocity * dt; if (q.remainingLifetime <= 0) mParticles.RemoveAt(i); else mParticles[i] = q; }
			if (mPlaying)
			{
				time += dt;
				if (mEmitting && emission.enabled) { mEmitAccum += emission.rateOverTime.constant * dt; int n = (int)mEmitAccum; mEmitAccum -= n; Emit(n); }
				if (!main.loop && time >= main.duration) { mPlaying = false; mEmitting = false; }
			}
			if (!mPlaying && mParticles.Count == 0 && !mStopSent && mPlayedOnce)
			{
				mStopSent = true;
				var a = main.stopAction;
				if (a == ParticleSystemStopAction.Callback) foreach (var c in gameObject.mComponents.ToArray()) { if (c is MonoBehaviour mb && Alive(mb)) EngineLoop.Send(mb, "OnParticleSystemStopped", null); }
				else if (a == ParticleSystemStopAction.Disable) gameObject.SetActive(false);
				else if (a == ParticleSystemStopAction.Destroy) Destroy(gameObject);
			}
		}

		public struct MinMaxCurve
		{
			public float constant, constantMin, constantMax; public ParticleSystemCurveMode mode;
			public MinMaxCurve(float c) { constant = constantMin = constantMax = c; mode = ParticleSystemCurveMode.Constant; }
			public static implicit operator MinMaxCurve(float c) => new MinMaxCurve(c);
		}
		public struct MinMaxGradient
		{
			public Color color;
			public MinMaxGradient(Color c) { color = c; }
		}
		public struct MainModule
		{
			readonly ParticleSystem p; internal MainModule(ParticleSystem s) { p = s; }
			public int maxParticles { get { return p.Get("max", 1000); } set { p.Set("max", value); } }
			public float simulationSpeed { get { return p.Get("speed", 1f); } set { p.Set("speed", value); } }
			public MinMaxCurve startLifetime { get { return p.Get("life", new MinMaxCurve(5f)); } set { p.Set("life", value); } }
			public MinMaxCurve startSize { get { return p.Get("size", new MinMaxCurve(1f)); } set { p.Set("size", value); } }
			public MinMaxGradient startColor { get { return p.Get("color", new MinMaxGradient(Color.white)); } set { p.Set("color", value); } }
			public float duration { get { return p.Get("dur", 5f); } set { p.Set("dur", value); } }
			public bool loop { get { return p.Get("loop", true); } set { p.Set("loop", value); } }
			public bool playOnAwake { get { return p.Get("poa", true); } set { p.Set("poa", value); } }
			public ParticleSystemStopAction stopAction { get { return p.Get("stop", ParticleSystemStopAction.None); } set { p.Set("stop", value); } }
		}
		public struct EmissionModule
		{
			readonly ParticleSystem p; internal EmissionModule(ParticleSystem s) { p = s; }
			public bool enabled { get { return p.Get("emit", true); } set { p.Set("emit", value); } }
			public MinMaxCurve rateOverTime { get { return p.Get("rate", new MinMaxCurve(10f)); } set { p.Set("rate", value); } }
		}
		public struct ShapeModule
		{
			readonly ParticleSystem p; internal ShapeModule(ParticleSystem s) { p = s; }
			public Vector3 scale { get { return p.Get("sscale", Vector3.one); } set { p.Set("sscale", value); } }
		}
		public struct EmitParams
		{
			internal bool mPositionSet, mColorSet; Vector3 mPos; Color32 mColor;
			public Vector3 position { get { return mPos; } set { mPos = value; mPositionSet = true; } }
			public Color32 startColor { get { return mColor; } set { mColor = value; mColorSet = true; } }
			public Vector3 velocity { get; set; }
			public float startLifetime { get; set; }
			public float startSize { get; set; }
			public bool applyShapeToPosition { get; set; }
		}
		public struct Particle
		{
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public float remainingLifetime { get; set; }
			public float startLifetime { get; set; }
			public float startSize { get; set; }
			public Color32 startColor { get; set; }
		}
	}
	public enum ParticleSystemCurveMode { Constant }

	// ---- 2D physics ----
	public enum RigidbodyType2D { Dynamic, Kinematic, Static }
	public enum ForceMode2D { Force, Impulse }
	public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2 }
	public class Rigidbody2D : Component
	{
		internal Vector2? mMoveTo;
		internal Vector2 mForce;
		public Vector2 velocity { get; set; }
		public RigidbodyType2D bodyType { get; set; }
		public bool simulated { get; set; } = true;
		public float gravityScale { get; set; } = 1f;
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public RigidbodyConstraints2D constraints { get; set; }
		internal override void PlaceholderDefaults() => gravityScale = 0f;
		public Vector2 position { get { return transform.position; } set { var p = transform.position; transform.position = new Vector3(value.x, value.y, p.z); } }
		public void MovePosition(Vector2 p) => mMoveTo = p;
		public void AddForce(Vector2 f) => AddForce(f, ForceMode2D.Force);
		public void AddForce(Vector2 f, ForceMode2D m) { if (bodyType != RigidbodyType2D.Dynamic) return; if (m == ForceMode2D.Impulse) velocity += f / Math.Max(mass, 1e-4f); else mForce += f; }
		internal void StepBody(float dt)
		{
			if (!simulated || !gameObject.activeInHierarchy) return;
			if (mMoveTo.HasValue) { position = mMoveTo.Value; mMoveTo = null; mForce = Vector2.zero; return; }
			if (bodyType == RigidbodyType2D.Static) return;
			if (bodyType == RigidbodyType2D.Dynamic)
			{
				velocity += (Physics2D.gravity * gravityScale + mForce / Math.Max(mass, 1e-4f)) * dt;
				if (drag > 0) velocity *= 1f / (1f + dt * drag);
			}
			mForce = Vector2.zero;
			var v = velocity;
			if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
			if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
			if (v != Vector2.zero) position += v * dt;
		}
	}

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }
		public Rigidbody2D attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) foreach (var c in t.gameObject.mComponents) if (c is Rigidbody2D r && Alive(r)) return r; return null; } }
		internal bool Live => Alive(this) && enabled && gameObject.activeInHierarchy;
		internal Vector2 Center => (Vector2)transform.TransformPoint(offset);
		// Local half-size of the shape before scale; circles override the overlap test.
		internal virtual Vector2 LocalHalf => new Vector2(0.5f, 0.5f);
		public Bounds bounds
		{
			get
			{
				if (!Live) return new Bounds(Vector3.zero, Vector3.zero);
				var s = transform.lossyScale; var h = LocalHalf;
				// Rotation is ignored here, so the box keeps the unrotated shape's size, whereas
				// Unity's bounds enclose the rotated collider.
				return new Bounds(new Vector3(Center.x, Center.y, transform.position.z), new Vector3(Math.Abs(h.x * s.x) * 2f, Math.Abs(h.y * s.y) * 2f, 0f));
			}
		}
		public bool IsTouchingLayers(int mask = -1) => Physics2D.mContacts.Values.Any(p => (p.a == this && ((1 << p.b.gameObject.layer) & mask) != 0) || (p.b == this && ((1 << p.a.gameObject.layer) & mask) != 0));
	}
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		internal override Vector2 LocalHalf => size * 0.5f;
	}
	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		internal override Vector2 LocalHalf => new Vector2(radius, radius);
		internal float WorldRadius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
	}
	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public Collider2D otherCollider { get; internal set; }
		public GameObject gameObject => collider?.gameObject;
		public Vector2 relativeVelocity { get; internal set; }
	}
	public struct RaycastHit2D
	{
		public Vector2 point { get; set; }
		public Vector2 normal { get; set; }
		public Vector2 centroid { get; set; }
		public float distance { get; set; }
		public float fraction { get; set; }
		public Collider2D collider { get; set; }
	}

	public static class Physics2D
	{
		public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);
		public static bool queriesHitTriggers { get; set; } = true;
		public const int DefaultRaycastLayers = -5;
		static readonly HashSet<(int, int)> mIgnoreLayers = new HashSet<(int, int)>();
		internal class Contact { public Collider2D a, b; public bool trigger; }
		internal static readonly Dictionary<(int, int), Contact> mContacts = new Dictionary<(int, int), Contact>();
		internal static (int, int) Key(Collider2D a, Collider2D b) => a.mId < b.mId ? (a.mId, b.mId) : (b.mId, a.mId);

		public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { var k = a < b ? (a, b) : (b, a); if (ignore) mIgnoreLayers.Add(k); else mIgnoreLayers.Remove(k); }
		public static bool GetIgnoreLayerCollision(int a, int b) => mIgnoreLayers.Contains(a < b ? (a, b) : (b, a));

		static List<Collider2D> Live() => EngineLoop.mEngineComps.OfType<Collider2D>().Where(c => c.Live).ToList();

		// Shape test of collider c against a box (half extents h, centre p); h = 0 is a point, r > 0 a circle of radius r.
		internal static bool Overlaps(Collider2D c, Vector2 p, Vector2 h, float r)
		{
			if (c is CircleCollider2D cc)
			{
				var d = c.Center - p;
				if (r > 0) return d.magnitude <= cc.WorldRadius + r;
				var q = new Vector2(Mathf.Clamp(c.Center.x, p.x - h.x, p.x + h.x), Mathf.Clamp(c.Center.y, p.y - h.y, p.y + h.y));
				return (c.Center - q).magnitude <= cc.WorldRadius;
			}
			var b = c.bounds; Vector2 mn = b.min, mx = b.max;
			if (r > 0) { var q = new Vector2(Mathf.Clamp(p.x, mn.x, mx.x), Mathf.Clamp(p.y, mn.y, mx.y)); return (p - q).magnitude <= r; }
			return p.x + h.x >= mn.x && p.x - h.x <= mx.x && p.y + h.y >= mn.y && p.y - h.y <= mx.y;
		}
		static bool Touch(Collider2D a, Collider2D b)
		{
			if (a is CircleCollider2D ca) return Overlaps(b, a.Center, Vector2.zero, ca.WorldRadius);
			var bb = a.bounds; return Overlaps(b, bb.center, bb.extents, 0f);
		}

		internal static void Removed(Collider2D c)
		{
			foreach (var k in mContacts.Where(x => x.Value.a == c || x.Value.b == c).Select(x => x.Key).ToList())
			{
				if (!mContacts.TryGetValue(k, out var ct)) continue; // an Exit handler may already have ended it
				mContacts.Remove(k);
				Notify(ct, "Exit");
			}
		}
		static void Notify(Contact ct, string phase)
		{
			Send(ct.a, ct.b, ct.trigger, phase); Send(ct.b, ct.a, ct.trigger, phase);
		}
		static void Send(Collider2D self, Collider2D other, bool trigger, string phase)
		{
			// As with Unity's messages, the scripts of an inactive object get none (its collider's Exit goes to the other side).
			if (!Object.Alive(self) || !Object.Alive(other) || self.gameObject == null || !self.gameObject.activeInHierarchy) return;
			object arg = trigger ? (object)other : new Collision2D { collider = other, otherCollider = self, relativeVelocity = (other.attachedRigidbody?.velocity ?? Vector2.zero) - (self.attachedRigidbody?.velocity ?? Vector2.zero) };
			string m = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
			var targets = new List<GameObject> { self.gameObject }; var rb = self.attachedRigidbody; if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
			EngineLoop.mContactA = self.gameObject; EngineLoop.mContactB = other.gameObject;
			try { foreach (var g in targets) foreach (var c in g.mComponents.ToArray()) if (c is MonoBehaviour mb && Object.Alive(mb) && mb.mAwoken) EngineLoop.Send(mb, m, arg); }
			finally { EngineLoop.mContactA = EngineLoop.mContactB = null; }
		}

		// One fixed step: move bodies, then find overlapping pairs (at least one with a Rigidbody2D) and send Enter/Stay/Exit;
		// a moving body's solid collider is pushed back out of the solid colliders without a moving body that it overlaps.
		internal static void Simulate(float dt)
		{
			var bodies = EngineLoop.mEngineComps.OfType<Rigidbody2D>().ToList();
			foreach (var rb in bodies) if (Object.Alive(rb)) rb.StepBody(dt);
			// The colliders of the moving bodies: only they and colliders on a layer that meets one of theirs can touch anything.
			var owner = new Dictionary<Collider2D, Rigidbody2D>();
			foreach (var rb in bodies) if (Object.Alive(rb) && Moves(rb)) foreach (var c in rb.GetComponentsInChildren<Collider2D>(false)) owner[c] = c.attachedRigidbody;
			int moving = 0;
			foreach (var c in owner.Keys) moving |= 1 << c.gameObject.layer;
			int meets = moving;
			for (int l = 0; l < 32; l++) for (int m = 0; m < 32; m++) if ((moving >> m & 1) != 0 && !GetIgnoreLayerCollision(l, m)) meets |= 1 << l;
			var list = new List<(Collider2D c, Bounds b, Rigidbody2D rb)>(); var starts = new List<float>(); float widest = 0f;
			foreach (var c in EngineLoop.mEngineComps)
				if (c is Collider2D col && (meets >> col.gameObject.layer & 1) != 0 && Box(col, out var box))
				{
					owner.TryGetValue(col, out var body); list.Add((col, box, body));
					starts.Add(box.center.x - box.extents.x); widest = Math.Max(widest, box.extents.x * 2f);
				}
			var cols = list.ToArray(); var x0 = starts.ToArray();
			Array.Sort(x0, cols);
			var now = new Dictionary<(int, int), Contact>();
			var solid = new List<(Collider2D mover, Collider2D wall, float area)>();
			// Each collider of a body that moves is paired with the colliders whose x range meets its own, found from the
			// first one that starts no further left than its own start less the widest collider.
			for (int i = 0; i < cols.Length; i++)
			{
				if (!Moves(cols[i].rb)) continue;
				int lo = 0, hi = i;
				while (lo < hi) { int mid = (lo + hi) / 2; if (x0[mid] < x0[i] - widest) lo = mid + 1; else hi = mid; }
				for (int j = lo; j < cols.Length && x0[j] <= cols[i].b.max.x; j++)
				{
					var (a, ba, ra) = cols[i]; var (b, bb, rbb) = cols[j];
					if (j == i || j < i && Moves(rbb) || bb.max.x < ba.min.x || ra == rbb) continue;
					if (GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)) continue;
					if (bb.min.y > ba.max.y || ba.min.y > bb.max.y || !Touch(a, b)) continue;
					now[Key(a, b)] = new Contact { a = a, b = b, trigger = a.isTrigger || b.isTrigger };
					if (!a.isTrigger && !b.isTrigger && Pushed(ra) != Pushed(rbb)) { var o = Overlap(ba, bb); solid.Add(Pushed(ra) ? (a, b, o.x * o.y) : (b, a, o.x * o.y)); }
				}
			}
			// The deepest overlap first, so a body sliding along a row of tiles is not caught on the seam to the next one.
			foreach (var (m, w, _) in solid.OrderByDescending(x => x.area))
			{
				Bounds bm = m.bounds, bw = w.bounds; var o = Overlap(bm, bw);
				if (o.x <= 1e-5f || o.y <= 1e-5f) continue;
				var rb = m.attachedRigidbody;
				// Only the position is shifted, along the axis of shallower overlap; the body's
				// velocity is left as it was, whereas Unity's contact solver also removes the
				// velocity into the surface.
				if (o.x < o.y) rb.position += new Vector2(bm.center.x < bw.center.x ? -o.x : o.x, 0f);
				else rb.position += new Vector2(0f, bm.center.y < bw.center.y ? -o.y : o.y);
			}
			var old = mContacts.ToList();
			foreach (var kv in old) if (!now.ContainsKey(kv.Key)) { mContacts.Remove(kv.Key); Notify(kv.Value, "Exit"); }
			foreach (var kv in now)
			{
				if (mContacts.ContainsKey(kv.Key)) { Notify(mContacts[kv.Key], "Stay"); continue; }
				mContacts[kv.Key] = kv.Value; Notify(kv.Value, "Enter");
			}
		}

		// A live collider's world box, in plain float steps (hundreds of colliders each step).
		static bool Box(Collider2D c, out Bounds box)
		{
			box = default(Bounds);
			if (c.mDestroyed || !c.mEnabled || c.mGameObject.mAsset) return false;
			Vector2 o = c.offset, h = c.LocalHalf;
			float px = o.x, py = o.y, sx = h.x * 2f, sy = h.y * 2f;
			for (var t = c.mGameObject.mTransform; t != null; t = t.mParent)
			{
				if (!t.mGameObject.mActiveSelf) return false;
				Vector3 ls = t.mLocalScale; Quaternion q = t.mLocalRotation;
				px *= ls.x; py *= ls.y; sx *= ls.x; sy *= ls.y;
				if (q.x != 0f || q.y != 0f || q.z != 0f) { var v = q * new Vector3(px, py, 0f); px = v.x; py = v.y; }
				px += t.mLocalPosition.x; py += t.mLocalPosition.y;
			}
			box = new Bounds(new Vector3(px, py, 0f), new Vector3(Math.Abs(sx), Math.Abs(sy), 0f));
			return true;
		}
		// A body that is not static moves; a dynamic one is also pushed out of solid colliders.
		static bool Moves(Rigidbody2D rb) => rb != null && rb.bodyType != RigidbodyType2D.Static;
		static bool Pushed(Rigidbody2D rb) => rb != null && rb.bodyType == RigidbodyType2D.Dynamic && rb.simulated;
		static Vector2 Overlap(Bounds a, Bounds b) => new Vector2(Math.Min(a.max.x, b.max.x) - Math.Max(a.min.x, b.min.x), Math.Min(a.max.y, b.max.y) - Math.Max(a.min.y, b.min.y));

		static bool Pass(Collider2D c, int mask) => ((1 << c.gameObject.layer) & mask) != 0 && (queriesHitTriggers || !c.isTrigger);
		// Casts step along the direction and report the first collider the shape touches (not ones it starts inside, for rays).
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 dir, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
			=> Cast(origin, Vector2.zero, 0f, dir, distance, layerMask);
		/// <summary>
		/// The angle is ignored, so the box always travels axis-aligned, unlike Unity, which
		/// rotates it by that angle.
		/// </summary>
		public static RaycastHit2D BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 dir, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
			=> Cast(origin, size * 0.5f, 0f, dir, distance, layerMask);
		static RaycastHit2D Cast(Vector2 o, Vector2 h, float r, Vector2 dir, float dist, int mask)
		{
			// An infinite distance is cut to 1000 units here; Unity casts with no length limit.
			dir = dir.normalized; if (float.IsInfinity(dist)) dist = 1000f;
			var cols = Live().Where(c => Pass(c, mask)).ToList();
			if (cols.Count == 0) return default(RaycastHit2D);
			const float step = 0.01f;
			var start = cols.Where(c => Overlaps(c, o, h, r)).ToList();
			if (start.Count > 0 && (h != Vector2.zero || r > 0)) return new RaycastHit2D { collider = start[0], point = o, centroid = o, distance = 0, normal = -dir };
			// The shape advances in steps of 0.01, so point and distance can overshoot the true
			// contact by up to one step, and normal is always the reverse of the direction,
			// whereas Unity gives the exact contact point and the surface normal.
			for (float d = step; d <= dist + step * 0.5f; d += step)
			{
				var p = o + dir * Math.Min(d, dist);
				foreach (var c in cols) if (!start.Contains(c) && Overlaps(c, p, h, r))
						return new RaycastHit2D { collider = c, point = p + (h == Vector2.zero && r == 0 ? Vector2.zero : Vector2.Scale(dir, h) + dir * r), centroid = p, distance = Math.Min(d, dist), fraction = Math.Min(d, dist) / dist, normal = -dir };
			}
			return default(RaycastHit2D);
		}
	}

	public class Canvas : Behaviour
	{
	}
	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
	}
}
