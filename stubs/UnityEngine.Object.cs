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
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class Object
	{
		static int sNextId;
		internal int mId = ++sNextId;
		internal bool mDestroyed;
		string mName = "";
		public virtual string name { get { return mName; } set { mName = value ?? ""; } }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() => mId;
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
		public static void DestroyImmediate(Object o, bool allowAssets) => DestroyImmediate(o);
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			if (Alive(g)) EngineLoop.SetDontDestroy(g.transform.root.gameObject, true);
		}

		public static Object Instantiate(Object original) => EngineLoop.Clone(original, null, false, null, null);
		public static T Instantiate<T>(T original) where T : Object => (T)EngineLoop.Clone(original, null, false, null, null);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)EngineLoop.Clone(original, parent, false, null, null);
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)EngineLoop.Clone(original, parent, worldPositionStays, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)EngineLoop.Clone(original, null, true, position, rotation);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)EngineLoop.Clone(original, parent, true, position, rotation);

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
		public static T FindObjectOfType<T>(bool includeInactive) where T : Object => FindObjectsOfType<T>(includeInactive).FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => FindObjectsOfType(typeof(T), includeInactive).Cast<T>().ToArray();
		public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
		public static Object[] FindObjectsOfType(Type t) => FindObjectsOfType(t, false);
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
		public string tag { get; set; } = "Untagged";
		public int layer { get { return mLayer; } set { mLayer = value; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false, false) { }
		public GameObject(string name, params Type[] components) : this(name, false, false)
		{
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool asset, bool placeholder)
		{
			this.name = name; mAsset = asset; mPlaceholder = placeholder;
			mTransform = new Transform(); mTransform.mGameObject = this; mComponents.Add(mTransform);
			if (!asset) EngineLoop.RegisterObject(this);
		}

		public GameObject gameObject => this;
		public Transform transform => mTransform;
		public Scene scene => SceneManagement.SceneManager.GetActiveScene();
		public bool activeSelf => mActiveSelf;
		public bool activeInHierarchy { get { for (var t = mTransform; t != null; t = t.mParent) if (!t.mGameObject.mActiveSelf) return false; return !mAsset; } }
		public bool isStatic { get; set; }
		public void SetActive(bool value)
		{
			if (mActiveSelf == value) return;
			bool was = activeInHierarchy; mActiveSelf = value;
			EngineLoop.ActiveChanged(this, was);
		}
		public bool CompareTag(string t) => tag == t;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t) => EngineLoop.AddComponent(this, t);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type t)
		{
			foreach (var c in mComponents) if (Alive(c) && t.IsInstanceOfType(c)) return c;
			return mPlaceholder ? EngineLoop.PlaceholderAdd(this, t) : null;
		}
		public Component GetComponent(string type) { foreach (var c in mComponents) if (Alive(c) && c.GetType().Name == type) return c; return null; }
		public bool TryGetComponent<T>(out T c) { c = GetComponent<T>(); return c != null; }
		public T[] GetComponents<T>() => mComponents.Where(c => Alive(c) && c is T).Cast<T>().ToArray();
		public void GetComponents<T>(List<T> r) { r.Clear(); r.AddRange(GetComponents<T>()); }
		public Component[] GetComponents(Type t) => mComponents.Where(c => Alive(c) && t.IsInstanceOfType(c)).ToArray();
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) { var a = Collect<T>(mTransform, includeInactive, true); return a.Count > 0 ? a[0] : (mPlaceholder ? GetComponent<T>() : default(T)); }
		public Component GetComponentInChildren(Type t) => GetComponentsInChildren(t).FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => Collect<T>(mTransform, false, false).ToArray();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => Collect<T>(mTransform, includeInactive, false).ToArray();
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> r) { r.Clear(); r.AddRange(Collect<T>(mTransform, includeInactive, false)); }
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) => Collect<Component>(mTransform, includeInactive, false).Where(t.IsInstanceOfType).ToArray();
		public T GetComponentInParent<T>() { for (var t = mTransform; t != null; t = t.mParent) { var c = t.mGameObject.GetComponents<T>(); if (c.Length > 0) return c[0]; } return default(T); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { var r = new List<T>(); for (var t = mTransform; t != null; t = t.mParent) r.AddRange(t.mGameObject.GetComponents<T>()); return r.ToArray(); }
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

		public void SendMessage(string m) => SendMessage(m, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string m, object v) => SendMessage(m, v, SendMessageOptions.RequireReceiver);
		public void SendMessage(string m, SendMessageOptions o) => SendMessage(m, null, o);
		public void SendMessage(string m, object v, SendMessageOptions o) { foreach (var c in mComponents.ToArray()) if (c is MonoBehaviour mb && Alive(mb)) EngineLoop.Send(mb, m, v); }
		public void BroadcastMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) { foreach (var mb in GetComponentsInChildren<MonoBehaviour>()) EngineLoop.Send(mb, m, v); }

		public static GameObject Find(string n)
		{
			foreach (var g in EngineLoop.LiveObjects())
				if (g.activeInHierarchy && (n.Contains('/') ? EngineLoop.PathOf(g.mTransform).EndsWith(n.TrimStart('/')) : g.name == n)) return g;
			return null;
		}
		public static GameObject FindWithTag(string t) => FindGameObjectWithTag(t);
		public static GameObject FindGameObjectWithTag(string t) => FindGameObjectsWithTag(t).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string t) => EngineLoop.LiveObjects().Where(g => g.activeInHierarchy && g.tag == t).ToArray();
		public static GameObject CreatePrimitive(PrimitiveType t) { var g = new GameObject(t.ToString()); g.AddComponent<MeshRenderer>(); return g; }
	}

	public class Component : Object
	{
		internal GameObject mGameObject;
		public GameObject gameObject => mGameObject;
		public Transform transform => mGameObject?.mTransform;
		public override string name { get { return mGameObject != null ? mGameObject.name : base.name; } set { if (mGameObject != null) mGameObject.name = value; else base.name = value; } }
		public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }
		public bool CompareTag(string t) => mGameObject.tag == t;
		public T GetComponent<T>() => mGameObject.GetComponent<T>();
		public Component GetComponent(Type t) => mGameObject.GetComponent(t);
		public Component GetComponent(string t) => mGameObject.GetComponent(t);
		public bool TryGetComponent<T>(out T c) => mGameObject.TryGetComponent(out c);
		public T[] GetComponents<T>() => mGameObject.GetComponents<T>();
		public void GetComponents<T>(List<T> r) => mGameObject.GetComponents(r);
		public Component[] GetComponents(Type t) => mGameObject.GetComponents(t);
		public T GetComponentInChildren<T>() => mGameObject.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => mGameObject.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type t) => mGameObject.GetComponentInChildren(t);
		public T[] GetComponentsInChildren<T>() => mGameObject.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => mGameObject.GetComponentsInChildren<T>(includeInactive);
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> r) => mGameObject.GetComponentsInChildren(includeInactive, r);
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) => mGameObject.GetComponentsInChildren(t, includeInactive);
		public T GetComponentInParent<T>() => mGameObject.GetComponentInParent<T>();
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => mGameObject.GetComponentsInParent<T>(includeInactive);
		public void SendMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => mGameObject.SendMessage(m, v, o);
		public void BroadcastMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => mGameObject.BroadcastMessage(m, v, o);
		// Copies the component's own state (not its object links) onto a clone; engine holders override where they keep more.
		internal virtual void CopyTo(Component c) { }
		// Values a component takes when it is part of a missing prefab (the asset's own settings are not shipped).
		internal virtual void PlaceholderDefaults() { }
	}

	public class Behaviour : Component
	{
		internal bool mEnabled = true;
		public bool enabled { get { return mEnabled; } set { if (mEnabled == value) return; mEnabled = value; EngineLoop.EnabledChanged(this); } }
		public bool isActiveAndEnabled => mEnabled && mGameObject != null && mGameObject.activeInHierarchy;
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
		public Vector3 localEulerAngles { get { return mLocalRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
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
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale => mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale);
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.LookRotation(Vector3.forward, Vector3.Cross(Vector3.forward, value)); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.LookRotation(Vector3.forward, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Matrix4x4 localToWorldMatrix => Matrix4x4.TRS(position, rotation, lossyScale);

		static Vector3 Div(Vector3 a, Vector3 s) => new Vector3(s.x != 0 ? a.x / s.x : 0, s.y != 0 ? a.y / s.y : 0, s.z != 0 ? a.z / s.z : 0);
		public Vector3 TransformPoint(Vector3 p) { var v = mLocalPosition + mLocalRotation * Vector3.Scale(mLocalScale, p); return mParent == null ? v : mParent.TransformPoint(v); }
		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 InverseTransformPoint(Vector3 p) { if (mParent != null) p = mParent.InverseTransformPoint(p); return Div(Quaternion.Inverse(mLocalRotation) * (p - mLocalPosition), mLocalScale); }
		public Vector3 InverseTransformPoint(float x, float y, float z) => InverseTransformPoint(new Vector3(x, y, z));
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
		public Vector3 TransformVector(Vector3 v) => rotation * Vector3.Scale(lossyScale, v);
		public Vector3 InverseTransformVector(Vector3 v) => Div(Quaternion.Inverse(rotation) * v, lossyScale);
		public void Translate(Vector3 d) => Translate(d, Space.Self);
		public void Translate(Vector3 d, Space s) { if (s == Space.World) position += d; else position += TransformDirection(d); }
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Translate(float x, float y, float z, Space s) => Translate(new Vector3(x, y, z), s);
		public void Rotate(Vector3 e) => Rotate(e, Space.Self);
		public void Rotate(Vector3 e, Space s) { var q = Quaternion.Euler(e); if (s == Space.Self) localRotation = mLocalRotation * q; else rotation = q * rotation; }
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void Rotate(Vector3 axis, float angle) => localRotation = mLocalRotation * Quaternion.AngleAxis(angle, axis);
		public void LookAt(Transform t) => LookAt(t.position);
		public void LookAt(Vector3 p) { rotation = Quaternion.LookRotation(p - position); }
		public void SetPositionAndRotation(Vector3 p, Quaternion q) { position = p; rotation = q; }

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
				if (f == null) { if (!t.mGameObject.mPlaceholder) return null; f = EngineLoop.PlaceholderChild(t, part, null); }
				t = f;
			}
			return t;
		}
		public Transform FindChild(string n) => Find(n);
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.mParent) if (t == p) return true; return false; }
		public int GetSiblingIndex() => mParent != null ? mParent.mChildren.IndexOf(this) : EngineLoop.RootIndex(this);
		public void SetSiblingIndex(int i) { if (mParent == null) return; var l = mParent.mChildren; l.Remove(this); l.Insert(Math.Max(0, Math.Min(i, l.Count)), this); }
		public void SetAsFirstSibling() => SetSiblingIndex(0);
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
		public void DetachChildren() { foreach (var c in mChildren.ToArray()) c.SetParent(null); }
		public IEnumerator GetEnumerator() => mChildren.ToList().GetEnumerator();
		internal override void CopyTo(Component c) { var t = (Transform)c; t.mLocalPosition = mLocalPosition; t.mLocalRotation = mLocalRotation; t.mLocalScale = mLocalScale; }
	}

	public enum Space { World, Self }

	public class RectTransform : Transform
	{
		public enum Edge { Left, Right, Top, Bottom }
		public enum Axis { Horizontal, Vertical }
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
		public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
		Vector2 ParentSize => mParent is RectTransform p ? p.rect.size : new Vector2(Screen.width, Screen.height);
		// Size = sizeDelta plus the parent's size spanned by the anchors.
		public Rect rect
		{
			get { var s = sizeDelta + Vector2.Scale(ParentSize, anchorMax - anchorMin); return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y); }
		}
		public Vector2 offsetMin { get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); } set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); } }
		public Vector2 offsetMax { get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); } set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); } }
		public void SetSizeWithCurrentAnchors(Axis a, float size) { var s = sizeDelta; var p = Vector2.Scale(ParentSize, anchorMax - anchorMin); if (a == Axis.Horizontal) s.x = size - p.x; else s.y = size - p.y; sizeDelta = s; }
		public void GetWorldCorners(Vector3[] c) { var r = rect; c[0] = TransformPoint(new Vector3(r.xMin, r.yMin)); c[1] = TransformPoint(new Vector3(r.xMin, r.yMax)); c[2] = TransformPoint(new Vector3(r.xMax, r.yMax)); c[3] = TransformPoint(new Vector3(r.xMax, r.yMin)); }
		public void GetLocalCorners(Vector3[] c) { var r = rect; c[0] = new Vector3(r.xMin, r.yMin); c[1] = new Vector3(r.xMin, r.yMax); c[2] = new Vector3(r.xMax, r.yMax); c[3] = new Vector3(r.xMax, r.yMin); }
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
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float mUntil;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float t) { waitTime = t; mUntil = Time.unscaledTime + t; }
		public override bool keepWaiting => Time.unscaledTime < mUntil;
	}
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}
	public sealed class WaitUntil : CustomYieldInstruction { readonly Func<bool> f; public WaitUntil(Func<bool> p) { f = p; } public override bool keepWaiting => !f(); }
	public sealed class WaitWhile : CustomYieldInstruction { readonly Func<bool> f; public WaitWhile(Func<bool> p) { f = p; } public override bool keepWaiting => f(); }

	public class AsyncOperation : YieldInstruction
	{
		internal bool mDone;
		internal Action mOnActivate;
		public bool isDone => mDone;
		public float progress => mDone ? 1f : 0.9f;
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		public event Action<AsyncOperation> completed;
		internal void Finish() { mDone = true; completed?.Invoke(this); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken, mStarted, mLiveEnabled;
		public bool useGUILayout { get; set; } = true;
		public static void print(object m) => Debug.Log(m);

		public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string method) => StartCoroutine(method, null);
		public Coroutine StartCoroutine(string method, object value)
		{
			var m = EngineLoop.FindMethod(GetType(), method);
			if (m == null) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}
		public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(this, c => c.mRoot == routine);
		public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutines(this, c => c == routine);
		public void StopCoroutine(string method) => EngineLoop.StopCoroutines(this, c => c.mRoot != null && c.mRoot.GetType().Name.Contains("<" + method + ">"));
		public void StopAllCoroutines() => EngineLoop.StopCoroutines(this, c => true);

		public void Invoke(string method, float time) => EngineLoop.AddInvoke(this, method, time, -1f);
		public void InvokeRepeating(string method, float time, float repeatRate) => EngineLoop.AddInvoke(this, method, time, repeatRate);
		public void CancelInvoke() => EngineLoop.CancelInvoke(this, null);
		public void CancelInvoke(string method) => EngineLoop.CancelInvoke(this, method);
		public bool IsInvoking() => EngineLoop.IsInvoking(this, null);
		public bool IsInvoking(string method) => EngineLoop.IsInvoking(this, method);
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

	public class UnityException : Exception { public UnityException() { } public UnityException(string m) : base(m) { } }
	public class MissingReferenceException : Exception { public MissingReferenceException(string m) : base(m) { } }
	public class MissingComponentException : Exception { public MissingComponentException(string m) : base(m) { } }
}
