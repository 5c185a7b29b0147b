// Stand-in for the Unity player loop: NOT a Unity API — the control surface host/ and tests drive the engine stand-in with.
//   EngineLoop.RegisterScene(name, builder)  scene builders (SceneManager.LoadScene(name) destroys non-DontDestroyOnLoad roots, then calls builder)
//   EngineLoop.LoadSceneNow(name)            load a scene immediately (before the first frame)
//   EngineLoop.Step() / Step(n)              run exactly one (n) frame(s): input edges, Start, FixedUpdate+physics, Update, Invoke,
//                                            coroutines, LateUpdate, end-of-frame coroutines, deferred destroys, requested scene load
//   EngineLoop.FrameStep                     unscaled seconds per frame (default 1/60; Time.fixedDeltaTime defaults to the same)
//   EngineLoop.Reset()                       destroy every object, clear time/input/cache/active scene (registered builders stay), Random seed 0
//   EngineLoop.QuitRequested                 set by Application.Quit()
//   EngineLoop.DataFolder                    folder Resources.Load reads (default <AppContext.BaseDirectory>/Resources)
//   EngineLoop.Errors / ErrorLog / ThrowOnError  exceptions caught in engine callbacks (Unity logs and goes on), logged errors
//   Input feeding (held keys and inputString take effect at the next Step, Down/Up derived from held-state changes
//   between frames; mouse position, axes and joystick names are read as set):
//   SetKey(KeyCode, bool held) (mouse buttons are KeyCode.Mouse0..), SetMousePosition(Vector3), SetAxis(string, float),
//   AddInputString(string), SetJoystickNames(params string[])
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Runs a simulated Unity frame over the engine's shared registries: GameObjects,
	/// MonoBehaviours and the engine components (particle systems, 2D bodies and colliders) are
	/// held in static lists. Step is the only path that sets mInFrame, and that flag decides
	/// whether a requested scene loads at once or at the end of the frame. Destroyed entries are
	/// only flagged during the frame, and Compact at the frame's end or on a scene load removes
	/// them from the lists, so every loop first checks Object.Alive. Components reach the lifecycle
	/// through AddComponent, Clone and ActiveChanged, which call Awake and OnEnable through
	/// reflection.
	/// </summary>
	public static class EngineLoop
	{
		public static float FrameStep = 1f / 60f;
		public static bool QuitRequested;
		public static string DataFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static readonly List<Exception> Errors = new List<Exception>();
		public static readonly List<string> ErrorLog = new List<string>();
		public static bool ThrowOnError;

		internal static List<GameObject> mObjects = new List<GameObject>();
		internal static List<MonoBehaviour> mBehaviours = new List<MonoBehaviour>();
		internal static List<Component> mEngineComps = new List<Component>();
		internal static List<Coroutine> mCoroutines = new List<Coroutine>();
		static List<(Object o, float at)> mDestroyQueue = new List<(Object, float)>();
		class InvokeEntry { public MonoBehaviour mb; public string m; public float at, rate; }
		static List<InvokeEntry> mInvokes = new List<InvokeEntry>();
		internal static Dictionary<string, Action> mScenes = new Dictionary<string, Action>();
		internal static List<string> mSceneOrder = new List<string>();
		internal static string mActiveScene = "";
		internal static (string name, AsyncOperation op) mPendingScene;
		static float mFixedAccum;
		static bool mInFrame;

		// ---- host control ----
		public static void RegisterScene(string name, Action builder) { if (!mScenes.ContainsKey(name)) mSceneOrder.Add(name); mScenes[name] = builder; }
		public static void LoadSceneNow(string name) => DoLoadScene(name);
		public static void Step()
		{
			mInFrame = true;
			try { Frame(); } finally { mInFrame = false; }
		}
		static void Frame()
		{
			Input.BeginFrame();
			Time.mUnscaledDelta = FrameStep;
			Time.mDelta = FrameStep * Time.timeScale;
			Time.mTime += Time.mDelta; Time.mUnscaled += FrameStep; Time.mFrame++; Time.mSinceLoad += Time.mDelta;
			RunStarts();
			mFixedAccum += Time.mDelta;
			float fdt = Time.fixedDeltaTime;
			// Unlike Unity, which caps catch-up with Time.maximumDeltaTime, this loop has no cap:
			// with FrameStep set to 1 and fixedDeltaTime at 1/60, one Step runs 60 FixedUpdate and
			// physics passes.
			while (fdt > 0 && mFixedAccum >= fdt - 1e-6f)
			{
				mFixedAccum -= fdt;
				Time.mInFixed = true;
				foreach (var mb in Snapshot()) if (mb.mStarted && mb.mLiveEnabled && Object.Alive(mb)) Call(mb, "FixedUpdate");
				Physics2D.Simulate(fdt);
				Time.mInFixed = false;
				ResumeCoroutines(c => c.mWait is WaitForFixedUpdate);
			}
			RunStarts();
			foreach (var mb in Snapshot()) if (mb.mStarted && mb.mLiveEnabled && Object.Alive(mb)) Call(mb, "Update");
			RunInvokes();
			ResumeCoroutines(c => c.mWait == null ? c.mWaitFrame < Time.mFrame : c.mWait is WaitForSeconds ? Time.mTime >= c.mResumeAt - 1e-5f : Ready(c.mWait));
			foreach (var mb in Snapshot()) if (mb.mStarted && mb.mLiveEnabled && Object.Alive(mb)) Call(mb, "LateUpdate");
			foreach (var ps in mEngineComps.OfType<ParticleSystem>().ToList()) if (Object.Alive(ps)) ps.StepSystem(Time.mDelta);
			ResumeCoroutines(c => c.mWait is WaitForEndOfFrame);
			FlushDestroys();
			if (mPendingScene.name != null && (mPendingScene.op == null || mPendingScene.op.allowSceneActivation))
			{
				var p = mPendingScene; mPendingScene = default;
				DoLoadScene(p.name); p.op?.Finish();
			}
			Compact();
		}
		public static void Reset()
		{
			foreach (var g in mObjects.ToArray()) if (Object.Alive(g) && g.transform.mParent == null) DestroyNow(g);
			mObjects.Clear(); mBehaviours.Clear(); mEngineComps.Clear(); Random.InitState(0); mCoroutines.Clear(); mDestroyQueue.Clear(); mInvokes.Clear();
			mActiveScene = ""; mPendingScene = default; mFixedAccum = 0; QuitRequested = false;
			Errors.Clear(); ErrorLog.Clear();
			Time.ResetAll(); Input.ResetAll(); Resources.mCache.Clear(); Physics2D.mContacts.Clear(); PlayerPrefs.DeleteAll();
		}

		// ---- input feeding ----
		public static void SetKey(KeyCode k, bool held) { if (held) Input.mHeldNext.Add(k); else Input.mHeldNext.Remove(k); }
		public static void SetMousePosition(Vector3 p) => Input.mousePosition = p;
		public static void SetAxis(string name, float v) => Input.mAxes[name] = v;
		public static void AddInputString(string s) => Input.mStringNext += s;
		public static void SetJoystickNames(params string[] names) => Input.mJoysticks = names ?? new string[0];

		// ---- errors / reflection ----
		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Errors.Add(e); Debug.LogException(e);
			// Unlike Unity, which only logs a callback exception and goes on, ThrowOnError makes
			// this rethrow it wrapped after recording it, so the rest of the current Step is
			// skipped.
			if (ThrowOnError) throw new Exception("Exception in engine callback", e);
		}
		static readonly Dictionary<(Type, string), MethodInfo> mMethods = new Dictionary<(Type, string), MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (mMethods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != null && t != typeof(object); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
			return mMethods[(type, name)] = m;
		}
		internal static object Send(Object target, string name, object arg)
		{
			var m = FindMethod(target.GetType(), name);
			if (m == null) return null;
			try
			{
				var ps = m.GetParameters();
				object r = m.Invoke(target, ps.Length == 0 ? null : new[] { arg });
				if (r is IEnumerator ie && target is MonoBehaviour mb) mb.StartCoroutine(ie);
				return r;
			}
			catch (Exception e) { if (ThrowOnError && !(e is TargetInvocationException)) throw; Report(e); return null; }
		}
		static void Call(MonoBehaviour mb, string name) => Send(mb, name, null);
		internal static Type FindType(string name)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = a.GetType(name, false);
				if (t != null) return t;
			}
			return null;
		}

		// ---- registry ----
		internal static void RegisterObject(GameObject g) => mObjects.Add(g);
		internal static IEnumerable<GameObject> LiveObjects() => mObjects.Where(Object.Alive).ToList();
		static List<MonoBehaviour> Snapshot() => mBehaviours.ToList();
		static void Compact()
		{
			mObjects.RemoveAll(g => g.mDestroyed); mBehaviours.RemoveAll(b => b.mDestroyed); mEngineComps.RemoveAll(b => b.mDestroyed); mCoroutines.RemoveAll(c => c.mDone);
		}
		internal static void SetDontDestroy(GameObject g, bool v) { g.mDontDestroy = v; foreach (var c in g.transform.mChildren) SetDontDestroy(c.mGameObject, v); }
		static void Walk(GameObject g, Action<GameObject> f) { f(g); foreach (var c in g.transform.mChildren.ToArray()) Walk(c.mGameObject, f); }

		// ---- components and lifecycle ----
		internal static Component AddComponent(GameObject g, Type t)
		{
			if (t == typeof(Transform)) return g.transform;
			if (t == typeof(RectTransform)) return MakeRect(g);
			if (t.IsAbstract || !typeof(Component).IsAssignableFrom(t)) throw new ArgumentException("Cannot add component of type " + t.Name);
			foreach (RequireComponent rc in t.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var rt in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 }) if (rt != null && g.GetComponents(rt).Length == 0 && !rt.IsAbstract) AddComponent(g, rt);
			if (typeof(UI.Graphic).IsAssignableFrom(t) || typeof(Canvas).IsAssignableFrom(t)) MakeRect(g);
			var c = (Component)Activator.CreateInstance(t, true);
			c.mGameObject = g; g.mComponents.Add(c);
			// Unlike Unity, where an unassigned reference field stays null, a component on a
			// placeholder object gets fresh placeholder objects for its empty engine-typed
			// serialized fields (see FillPlaceholderFields).
			if (g.mPlaceholder) { c.PlaceholderDefaults(); FillPlaceholderFields(c, g); }
			if (!g.mAsset) Register(c);
			if (c is MonoBehaviour mb && !g.mAsset && g.activeInHierarchy) Activate(mb);
			if (c is ParticleSystem ps && g.activeInHierarchy) ps.Activated();
			return c;
		}
		static void Register(Component c)
		{
			if (c is MonoBehaviour mb) mBehaviours.Add(mb);
			else if (c is ParticleSystem || c is Rigidbody2D || c is Collider2D) mEngineComps.Add(c);
		}
		internal static RectTransform MakeRect(GameObject g)
		{
			if (g.mTransform is RectTransform r) return r;
			var old = g.mTransform; r = new RectTransform();
			r.mGameObject = g; old.CopyTo(r); r.mParent = old.mParent; r.mChildren = old.mChildren;
			foreach (var ch in r.mChildren) ch.mParent = r;
			if (old.mParent != null) old.mParent.mChildren[old.mParent.mChildren.IndexOf(old)] = r;
			g.mComponents[g.mComponents.IndexOf(old)] = r; g.mTransform = r; old.mDestroyed = true;
			return r;
		}
		static void Activate(MonoBehaviour mb)
		{
			if (!mb.mAwoken) { mb.mAwoken = true; Call(mb, "Awake"); }
			if (mb.mEnabled && !mb.mLiveEnabled && Object.Alive(mb) && mb.gameObject.activeInHierarchy) { mb.mLiveEnabled = true; Call(mb, "OnEnable"); }
		}
		static void Deactivate(MonoBehaviour mb, bool stopCoroutines)
		{
			if (mb.mLiveEnabled) { mb.mLiveEnabled = false; Call(mb, "OnDisable"); }
			if (stopCoroutines) StopCoroutines(mb, c => true);
		}
		internal static void ActiveChanged(GameObject g, bool was)
		{
			if (g.mAsset || was == g.activeInHierarchy) return;
			bool now = !was;
			Walk(g, x =>
			{
				if (x != g && !x.mActiveSelf) return;
				foreach (var c in x.mComponents.ToArray())
				{
					if (c is MonoBehaviour mb && Object.Alive(mb)) { if (now) { if (x.activeInHierarchy) Activate(mb); } else Deactivate(mb, true); }
					if (c is ParticleSystem ps && now && x.activeInHierarchy) ps.Activated();
					if (c is Collider2D col && !now) Physics2D.Removed(col);
				}
			});
		}
		internal static void EnabledChanged(Behaviour b)
		{
			if (b is Collider2D col && !b.mEnabled) Physics2D.Removed(col);
			if (!(b is MonoBehaviour mb) || mb.mGameObject == null || mb.mGameObject.mAsset || !mb.mGameObject.activeInHierarchy) return;
			if (mb.mEnabled) Activate(mb); else Deactivate(mb, false);
		}
		static void RunStarts()
		{
			for (int pass = 0; pass < 8; pass++)
			{
				var todo = mBehaviours.Where(b => !b.mStarted && b.mLiveEnabled && !b.mDestroyed).ToList();
				if (todo.Count == 0) return;
				foreach (var mb in todo) if (!mb.mStarted && mb.mLiveEnabled && Object.Alive(mb)) { mb.mStarted = true; Call(mb, "Start"); }
			}
		}

		// ---- destroy ----
		internal static void QueueDestroy(Object o, float t) => mDestroyQueue.Add((o, Time.mTime + t));
		static void FlushDestroys()
		{
			for (int guard = 0; guard < 8 && mDestroyQueue.Count > 0; guard++)
			{
				var due = mDestroyQueue.Where(d => d.at <= Time.mTime + 1e-6f).ToList();
				if (due.Count == 0) break;
				mDestroyQueue.RemoveAll(d => d.at <= Time.mTime + 1e-6f);
				foreach (var d in due) if (Object.Alive(d.o)) DestroyNow(d.o);
			}
		}
		internal static void DestroyNow(Object o)
		{
			if (!Object.Alive(o)) return;
			if (o is GameObject g)
			{
				var all = new List<GameObject>(); Walk(g, all.Add);
				foreach (var x in all) foreach (var c in x.mComponents.ToArray()) if (c is MonoBehaviour mb) Deactivate(mb, true);
				foreach (var x in all) foreach (var c in x.mComponents.ToArray()) { if (c is MonoBehaviour mb && mb.mAwoken && !mb.mDestroyed) Call(mb, "OnDestroy"); }
				foreach (var x in all) { foreach (var c in x.mComponents) { if (c is Collider2D col) Physics2D.Removed(col); c.mDestroyed = true; } x.mDestroyed = true; CancelInvoke(x, null); }
				g.transform.mParent?.mChildren.Remove(g.transform);
				g.transform.mParent = null;
			}
			else if (o is Component c)
			{
				if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
				if (c is MonoBehaviour mb) { Deactivate(mb, true); if (mb.mAwoken) Call(mb, "OnDestroy"); CancelInvoke(mb, null); }
				if (c is Collider2D col) Physics2D.Removed(col);
				c.mDestroyed = true; c.mGameObject?.mComponents.Remove(c);
			}
			else o.mDestroyed = true;
		}

		// ---- clone ----
		internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) return original.CloneAsset();
			var map = new Dictionary<object, object>();
			var pending = new List<(Component from, Component to)>();
			var root = CloneTree(src, map, pending);
			foreach (var (from, to) in pending) { from.CopyTo(to); CopyFields(from, to, map); }
			var t = root.transform;
			if (parent != null) t.SetParent(parent, worldStays && pos == null ? true : false);
			if (pos != null) { t.position = pos.Value; t.rotation = rot ?? Quaternion.identity; }
			else if (parent == null || worldStays) { t.position = src.transform.position; t.rotation = src.transform.rotation; }
			// lifecycle for the new hierarchy
			if (root.activeInHierarchy) Walk(root, x => { if (x.activeInHierarchy) foreach (var c in x.mComponents.ToArray()) { if (c is MonoBehaviour mb && Object.Alive(mb)) Activate(mb); if (c is ParticleSystem ps) ps.Activated(); } });
			return original is GameObject ? root : (Object)map[original];
		}
		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<(Component, Component)> pending)
		{
			var g = new GameObject(src.name + (map.Count == 0 ? "(Clone)" : ""), false, src.mPlaceholder);
			g.mActiveSelf = src.mActiveSelf; g.layer = src.layer; g.tag = src.tag;
			map[src] = g;
			if (src.transform is RectTransform) MakeRect(g);
			map[src.transform] = g.transform; pending.Add((src.transform, g.transform));
			foreach (var c in src.mComponents)
			{
				if (c is Transform || !Object.Alive(c)) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.mGameObject = g; g.mComponents.Add(n); map[c] = n; pending.Add((c, n));
				if (n is Behaviour nb) nb.mEnabled = ((Behaviour)c).mEnabled;
				Register(n);
			}
			foreach (var ch in src.transform.mChildren)
			{
				var cg = CloneTree(ch.mGameObject, map, pending);
				cg.transform.mParent = g.transform; g.transform.mChildren.Add(cg.transform);
			}
			return g;
		}
		static readonly Assembly mEngineAsm = typeof(Object).Assembly;
		static IEnumerable<FieldInfo> SerializedFields(Type t, bool all)
		{
			for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				if (!all && t.Assembly == mEngineAsm) continue;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (all || f.IsPublic || f.IsDefined(typeof(SerializeField), true)) yield return f;
				}
			}
		}
		// Unity copies serialized state; links to objects inside the cloned hierarchy are pointed at their clones.
		// Engine holders (in this assembly) copy all their fields.
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			if (from is Transform) return;
			foreach (var f in SerializedFields(from.GetType(), true))
			{
				if (f.DeclaringType.Assembly != mEngineAsm && (!(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || !Serializable(f.FieldType))) continue;
				f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
			}
		}
		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Assembly == mEngineAsm)
				|| (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t) && (t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null));
		}
		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a)
			{
				var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			var t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var l = (IList)Activator.CreateInstance(t); foreach (var x in (IList)v) l.Add(CopyValue(x, map, depth + 1)); return l;
			}
			if (t.IsValueType || depth > 6 || !t.IsDefined(typeof(SerializableAttribute), false) || t.GetConstructor(Type.EmptyTypes) == null || typeof(Delegate).IsAssignableFrom(t)) return v;
			var c = Activator.CreateInstance(t);
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) if (!f.IsInitOnly) f.SetValue(c, CopyValue(f.GetValue(v), map, depth + 1));
			return c;
		}

		// ---- placeholders (art/prefabs that are not shipped) ----
		internal static GameObject NewPlaceholder(string name) => new GameObject(name, true, true);
		internal static Transform PlaceholderChild(Transform parent, string name, Type comp)
		{
			var pg = parent.mGameObject;
			var g = new GameObject(name, pg.mAsset, true);
			if (parent is RectTransform || comp != null && (typeof(UI.Graphic).IsAssignableFrom(comp) || comp == typeof(RectTransform))) MakeRect(g);
			g.transform.mParent = parent; parent.mChildren.Add(g.transform); g.mDontDestroy = pg.mDontDestroy; g.layer = pg.layer;
			return g.transform;
		}
		static readonly Dictionary<Type, Type> mConcrete = new Dictionary<Type, Type> {
			{ typeof(Renderer), typeof(SpriteRenderer) }, { typeof(Collider2D), typeof(BoxCollider2D) }, { typeof(UI.Graphic), typeof(UI.Image) },
			{ typeof(UI.MaskableGraphic), typeof(UI.Image) }, { typeof(TMPro.TMP_Text), typeof(TMPro.TextMeshProUGUI) } };
		internal static GameObject mContactA, mContactB;
		internal static Component PlaceholderAdd(GameObject g, Type t)
		{
			if (t == typeof(RectTransform)) return MakeRect(g);
			if (mConcrete.TryGetValue(t, out var ct)) t = ct;
			// In a contact message, GetComponent on the touching objects tests what they are: no script is made up there.
			if ((g == mContactA || g == mContactB) && t.Assembly != mEngineAsm) return null;
			if (t.IsAbstract || t.IsInterface || !typeof(Component).IsAssignableFrom(t) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
			return AddComponent(g, t);
		}
		static void FillPlaceholderFields(Component c, GameObject g)
		{
			foreach (var f in SerializedFields(c.GetType(), false))
			{
				var ft = f.FieldType; object v = f.GetValue(c);
				if (ft == typeof(string)) { if (v == null) f.SetValue(c, ""); continue; }
				if (ft.IsArray) { if (v == null) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0)); continue; }
				if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) { if (v == null) f.SetValue(c, Activator.CreateInstance(ft)); continue; }
				if (v != null || !typeof(Object).IsAssignableFrom(ft) || ft.Assembly != mEngineAsm) continue;
				f.SetValue(c, PlaceholderFor(ft, f.Name, g));
			}
		}
		internal static Object PlaceholderFor(Type ft, string name, GameObject owner)
		{
			if (ft == typeof(GameObject)) return PlaceholderChild(owner.transform, name, null).gameObject;
			if (typeof(Transform).IsAssignableFrom(ft)) return PlaceholderChild(owner.transform, name, ft).gameObject.GetComponent(ft);
			if (typeof(Component).IsAssignableFrom(ft)) { var ch = PlaceholderChild(owner.transform, name, ft).gameObject; return ch.GetComponent(ft); }
			if (ft == typeof(Sprite)) return Sprite.Blank(name);
			if (ft.IsAbstract) return ft.IsAssignableFrom(typeof(Texture2D)) ? new Texture2D(4, 4) { name = name } : null;
			if (typeof(ScriptableObject).IsAssignableFrom(ft)) { var so = ScriptableObject.CreateInstance(ft); so.name = name; return so; }
			try { var o = (Object)Activator.CreateInstance(ft, true); o.name = name; return o; } catch (MissingMethodException) { return null; }
		}

		// ---- coroutines / invoke ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (mb.mGameObject == null || !mb.mGameObject.activeInHierarchy || mb.mDestroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { mOwner = mb, mRoot = routine };
			c.mStack.Push(routine); mCoroutines.Add(c);
			Advance(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> pred) { foreach (var c in mCoroutines) if (c.mOwner == mb && !c.mDone && pred(c)) c.mDone = true; }
		static bool Ready(object w)
		{
			if (w is Coroutine co) return co.mDone;
			if (w is AsyncOperation op) return op.isDone;
			if (w is IEnumerator ie) return !ie.MoveNext();
			return !(w is WaitForEndOfFrame || w is WaitForFixedUpdate);
		}
		static void ResumeCoroutines(Func<Coroutine, bool> ready)
		{
			foreach (var c in mCoroutines.ToList())
			{
				if (c.mDone) continue;
				if (!Object.Alive(c.mOwner) || !c.mOwner.gameObject.activeInHierarchy) { c.mDone = true; continue; }
				bool go;
				try { go = ready(c); } catch (Exception e) { Report(e); c.mDone = true; continue; }
				if (go) Advance(c);
			}
		}
		static void Advance(Coroutine c)
		{
			try
			{
				while (c.mStack.Count > 0 && !c.mDone)
				{
					var top = c.mStack.Peek();
					if (!top.MoveNext()) { c.mStack.Pop(); continue; }
					var y = top.Current;
					if (y is IEnumerator ie && !(y is CustomYieldInstruction)) { c.mStack.Push(ie); continue; }
					if (y is Coroutine sub && sub.mDone) continue;
					c.mWait = y; c.mWaitFrame = Time.mFrame;
					if (y is WaitForSeconds w) c.mResumeAt = Time.mTime + w.mSeconds;
					return;
				}
			}
			catch (Exception e) { Report(e); }
			c.mDone = true;
		}
		internal static void CancelInvoke(Object mb, string m) => mInvokes.RemoveAll(i => (i.mb == (object)mb || (mb is GameObject g && i.mb.mGameObject == g)) && (m == null || i.m == m));
		static void RunInvokes()
		{
			foreach (var i in mInvokes.Where(i => Time.mTime >= i.at - 1e-5f).ToList())
			{
				if (!mInvokes.Contains(i)) continue;
				if (!Object.Alive(i.mb)) { mInvokes.Remove(i); continue; }
				if (i.rate > 0) i.at += i.rate; else mInvokes.Remove(i);
				if (i.mb.gameObject.activeInHierarchy || i.rate <= 0) Send(i.mb, i.m, null);
			}
		}

		// ---- scenes ----
		internal static void RequestScene(string name, AsyncOperation op)
		{
			if (!mScenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			mPendingScene = (name, op);
			// Unity's SceneManager.LoadScene loads in the next frame. Here a request outside Step
			// with no AsyncOperation loads at once, and a request made during a frame loads at
			// that frame's end, after the deferred destroys.
			if (!mInFrame && op == null) { mPendingScene = default; DoLoadScene(name); }
		}
		static void DoLoadScene(string name)
		{
			if (!mScenes.TryGetValue(name, out var builder)) { Debug.LogError("Scene '" + name + "' is not registered"); return; }
			var old = SceneManager.GetActiveScene();
			foreach (var g in mObjects.ToArray()) if (Object.Alive(g) && g.transform.mParent == null && !g.mDontDestroy) DestroyNow(g);
			mDestroyQueue.RemoveAll(d => !Object.Alive(d.o));
			Compact();
			mActiveScene = name; Time.mSinceLoad = 0;
			try { builder?.Invoke(); } catch (Exception e) { Report(e); }
			SceneManager.RaiseLoaded(old, SceneManager.GetActiveScene());
		}
	}
}
