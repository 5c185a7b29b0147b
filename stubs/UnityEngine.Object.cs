// Stand-in for Unity (UnityEngine): the object model — Object, GameObject, Component, Transform, RectTransform,
// Behaviour, MonoBehaviour (reflection-found messages, coroutines, Invoke), ScriptableObject. Driven by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{

	public class Object
	{
		static int sNextId;
		internal int mId = ++sNextId;
		internal bool mDestroyed;
		string mName = "";
		public virtual string name { get { return mName; } set { mName = value ?? ""; } }
		internal static bool Alive(Object o) => (object)o != null && !o.mDestroyed;

		public static implicit operator bool(Object o) => Alive(o);
		public static bool operator ==(Object a, Object b)
		{
			bool an = !Alive(a), bn = !Alive(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object ob ? this == ob : (o == null && mDestroyed);
		public override int GetHashCode() => mId;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object o) => Destroy(o, 0f);
		public static void Destroy(Object o, float t) { if (Alive(o)) EngineLoop.QueueDestroy(o, t); }
		public static void DestroyImmediate(Object o) { if (Alive(o)) EngineLoop.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			// Unity applies DontDestroyOnLoad only to root objects and warns for any other. This
			// stub instead marks the root of whatever object it is given, so the whole tree
			// survives.
			if (Alive(g)) EngineLoop.SetDontDestroy(g.transform.root.gameObject, true);
		}

		public static T Instantiate<T>(T original) where T : Object => (T)EngineLoop.Clone(original, null, false, null, null);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)EngineLoop.Clone(original, parent, false, null, null);

		public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => FindObjectsOfType(typeof(T), includeInactive).Cast<T>().ToArray();
		public static Object[] FindObjectsOfType(Type t, bool includeInactive)
		{
			var r = new List<Object>();
			foreach (var g in EngineLoop.LiveObjects())
			{
				if (!includeInactive && !g.activeInHierarchy) continue;
				if (t.IsInstanceOfType(g)) r.Add(g);
				foreach (var c in g.mComponents) if (Alive(c) && t.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}
		// A memberwise copy for assets (sprites, textures, scriptable objects) handed to Instantiate.
		internal virtual Object CloneAsset() { var o = (Object)MemberwiseClone(); o.mId = ++sNextId; o.mDestroyed = false; o.name = name + "(Clone)"; return o; }
	}

	public sealed class GameObject : Object
	{
		internal Transform mTransform;
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mActiveSelf = true, mPlaceholder, mAsset, mDontDestroy;
		int mLayer;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws for a tag that is not defined
		/// in the project's tag list.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		/// <summary>
		/// The layer is stored as given. Unity reports an error for values outside 0 to 31.
		/// </summary>
		public int layer { get { return mLayer; } set { mLayer = value; } }

		public GameObject(string name) : this(name, false, false) { }
		internal GameObject(string name, bool asset, bool placeholder)
		{
			this.name = name; mAsset = asset; mPlaceholder = placeholder;
			mTransform = new Transform(); mTransform.mGameObject = this; mComponents.Add(mTransform);
			if (!asset) EngineLoop.RegisterObject(this);
		}

		public GameObject gameObject => this;
		public Transform transform => mTransform;
		public bool activeSelf => mActiveSelf;
		public bool activeInHierarchy { get { for (var t = mTransform; t != null; t = t.mParent) if (!t.mGameObject.mActiveSelf) return false; return !mAsset; } }
		public void SetActive(bool value)
		{
			if (mActiveSelf == value) return;
			bool was = activeInHierarchy; mActiveSelf = value;
			EngineLoop.ActiveChanged(this, was);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t) => EngineLoop.AddComponent(this, t);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type t)
		{
			foreach (var c in mComponents) if (Alive(c) && t.IsInstanceOfType(c)) return c;
			// A placeholder object gets whatever EngineLoop.PlaceholderAdd returns, where Unity
			// would return null. Other objects return null as Unity does.
			return mPlaceholder ? EngineLoop.PlaceholderAdd(this, t) : null;
		}
		public T[] GetComponents<T>() => mComponents.Where(c => Alive(c) && c is T).Cast<T>().ToArray();
		public Component[] GetComponents(Type t) => mComponents.Where(c => Alive(c) && t.IsInstanceOfType(c)).ToArray();
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) { var a = Collect<T>(mTransform, includeInactive, true); return a.Count > 0 ? a[0] : (mPlaceholder ? GetComponent<T>() : default(T)); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) => Collect<T>(mTransform, includeInactive, false).ToArray();
		/// <summary>
		/// Objects in the parent chain are searched whether active or not. Unity's overload without
		/// includeInactive skips components on inactive objects.
		/// </summary>
		public T GetComponentInParent<T>() { for (var t = mTransform; t != null; t = t.mParent) { var c = t.mGameObject.GetComponents<T>(); if (c.Length > 0) return c[0]; } return default(T); }
		static List<T> Collect<T>(Transform t, bool inactive, bool first)
		{
			var r = new List<T>(); var st = new Stack<Transform>(); st.Push(t);
			while (st.Count > 0)
			{
				var x = st.Pop(); var g = x.mGameObject;
				if (!inactive && !g.activeInHierarchy && !g.mAsset) continue;
				foreach (var c in g.mComponents) if (Alive(c) && c is T tc) { r.Add(tc); if (first) return r; }
				for (int i = x.mChildren.Count - 1; i >= 0; i--) st.Push(x.mChildren[i]);
			}
			return r;
		}


		/// <summary>
		/// A tag never used gives an empty array here, unlike Unity, which throws for an undefined
		/// tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string t) => EngineLoop.LiveObjects().Where(g => g.activeInHierarchy && g.tag == t).ToArray();
	}

	public class Component : Object
	{
		internal GameObject mGameObject;
		public GameObject gameObject => mGameObject;
		public Transform transform => mGameObject?.mTransform;
		public override string name { get { return mGameObject != null ? mGameObject.name : base.name; } set { if (mGameObject != null) mGameObject.name = value; else base.name = value; } }
		public bool CompareTag(string t) => mGameObject.tag == t;
		public T GetComponent<T>() => mGameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => mGameObject.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => mGameObject.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => mGameObject.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => mGameObject.GetComponentInParent<T>();
		// Copies the component's own state (not its object links) onto a clone; engine holders override where they keep more.
		internal virtual void CopyTo(Component c) { }
		// Values a component takes when it is part of a missing prefab (the asset's own settings are not shipped).
		internal virtual void PlaceholderDefaults() { }
	}

	public class Behaviour : Component
	{
		internal bool mEnabled = true;
		public bool enabled { get { return mEnabled; } set { if (mEnabled == value) return; mEnabled = value; EngineLoop.EnabledChanged(this); } }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform mParent;
		internal List<Transform> mChildren = new List<Transform>();
		internal Vector3 mLocalPosition;
		internal Quaternion mLocalRotation = Quaternion.identity;
		internal Vector3 mLocalScale = Vector3.one;
		internal Transform() { }
		public bool hasChanged { get; set; }

		public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; hasChanged = true; } }
		public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; hasChanged = true; } }
		public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; hasChanged = true; } }
		public Vector3 position
		{
			get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}
		/// <summary>
		/// The scale is a plain componentwise product up the chain that ignores rotation. Unity's
		/// lossyScale takes rotated parents with non-uniform scale into account, so the two differ
		/// there.
		/// </summary>
		public Vector3 lossyScale => mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale);

		static Vector3 Div(Vector3 a, Vector3 s) => new Vector3(s.x != 0 ? a.x / s.x : 0, s.y != 0 ? a.y / s.y : 0, s.z != 0 ? a.z / s.z : 0);
		public Vector3 TransformPoint(Vector3 p) { var v = mLocalPosition + mLocalRotation * Vector3.Scale(mLocalScale, p); return mParent == null ? v : mParent.TransformPoint(v); }
		public Vector3 InverseTransformPoint(Vector3 p) { if (mParent != null) p = mParent.InverseTransformPoint(p); return Div(Quaternion.Inverse(mLocalRotation) * (p - mLocalPosition), mLocalScale); }

		public Transform parent { get { return mParent; } set { SetParent(value, true); } }
		public Transform root { get { var t = this; while (t.mParent != null) t = t.mParent; return t; } }
		public int childCount => mChildren.Count;
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == this || (p != null && p.IsChildOf(this))) return;
			Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
			bool was = mGameObject.activeInHierarchy;
			mParent?.mChildren.Remove(this);
			mParent = p;
			if (p != null) { p.mChildren.Add(this); EngineLoop.SetDontDestroy(mGameObject, p.mGameObject.mDontDestroy); }
			if (worldPositionStays)
			{
				position = wp; rotation = wr;
				mLocalScale = p == null ? ws : Div(ws, p.lossyScale);
			}
			EngineLoop.ActiveChanged(mGameObject, was);
		}
		/// <summary>
		/// On a placeholder object, an index past the end makes EngineLoop.PlaceholderChild add
		/// children named Child0, Child1 and so on until the index exists. Unity throws for any
		/// index out of range.
		/// </summary>
		public Transform GetChild(int i)
		{
			if (i < 0) throw new UnityException("Transform child out of bounds");
			while (i >= mChildren.Count && mGameObject.mPlaceholder) EngineLoop.PlaceholderChild(this, "Child" + mChildren.Count, null);
			if (i >= mChildren.Count) throw new UnityException("Transform child out of bounds");
			return mChildren[i];
		}
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (var part in n.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform f = null;
				foreach (var c in t.mChildren) if (c.mGameObject.name == part) { f = c; break; }
				// On a placeholder object, a path part with no matching child is added through
				// EngineLoop.PlaceholderChild instead of giving null as Unity does.
				if (f == null) { if (!t.mGameObject.mPlaceholder) return null; f = EngineLoop.PlaceholderChild(t, part, null); }
				t = f;
			}
			return t;
		}
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.mParent) if (t == p) return true; return false; }
		public void SetSiblingIndex(int i) { if (mParent == null) return; var l = mParent.mChildren; l.Remove(this); l.Insert(Math.Max(0, Math.Min(i, l.Count)), this); }
		/// <summary>
		/// The enumerator walks a copy of the child list, so reparenting inside a foreach does not
		/// disturb it. Unity's enumerator reads the live list by index.
		/// </summary>
		public IEnumerator GetEnumerator() => mChildren.ToList().GetEnumerator();
		internal override void CopyTo(Component c) { var t = (Transform)c; t.mLocalPosition = mLocalPosition; t.mLocalRotation = mLocalRotation; t.mLocalScale = mLocalScale; }
	}


	public class RectTransform : Transform
	{
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		Vector2 ParentSize => mParent is RectTransform p ? p.rect.size : new Vector2(Screen.width, Screen.height);
		// Size = sizeDelta plus the parent's size spanned by the anchors.
		public Rect rect
		{
			get { var s = sizeDelta + Vector2.Scale(ParentSize, anchorMax - anchorMin); return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y); }
		}
		internal override void CopyTo(Component c)
		{
			base.CopyTo(c);
			if (c is RectTransform r) { r.anchorMin = anchorMin; r.anchorMax = anchorMax; r.pivot = pivot; r.sizeDelta = sizeDelta; }
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour mOwner;
		internal readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
		internal IEnumerator mRoot;
		internal object mWait;
		internal int mWaitFrame;
		internal float mResumeAt;
		internal bool mDone;
	}
	public sealed class WaitForSeconds : YieldInstruction { internal float mSeconds; public WaitForSeconds(float seconds) { mSeconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool mDone;
		public bool isDone => mDone;
		public bool allowSceneActivation { get; set; } = true;
		public event Action<AsyncOperation> completed;
		internal void Finish() { mDone = true; completed?.Invoke(this); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken, mStarted, mLiveEnabled;
		public static void print(object m) => Debug.Log(m);

		public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
		public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(this, c => c.mRoot == routine);

	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type t)
		{
			var o = (ScriptableObject)Activator.CreateInstance(t, true);
			o.name = "";
			EngineLoop.Send(o, "Awake", null); EngineLoop.Send(o, "OnEnable", null);
			return o;
		}
		public static ScriptableObject CreateInstance(string typeName)
		{
			var t = EngineLoop.FindType(typeName);
			if (t == null || !typeof(ScriptableObject).IsAssignableFrom(t)) { Debug.LogError("Instance of " + typeName + " couldn't be created because there is no script with that name."); return null; }
			return CreateInstance(t);
		}
	}

	public class UnityException : Exception { public UnityException(string m) : base(m) { } }
}
