// Stand-in for Unity (UnityEngine.SceneManagement, .Events, .U2D, .Rendering, .Tilemaps, .Assertions, .Networking, .TextCore):
// scene loading goes to the builders host/ registers with EngineLoop; the rest are plain holders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }
	public struct Scene
	{
		internal string mName;
		public string name => mName ?? "";
		public string path => "Assets/Scenes/" + name + ".unity";
		public int buildIndex => EngineLoop.mSceneOrder.IndexOf(mName);
		public bool isLoaded => mName != null && mName == EngineLoop.mActiveScene;
		public int handle => buildIndex + 1;
		public int rootCount => GetRootGameObjects().Length;
		public bool IsValid() => mName != null;
		public GameObject[] GetRootGameObjects() => isLoaded ? EngineLoop.LiveObjects().Where(g => g.transform.parent == null && !g.mDontDestroy).ToArray() : new GameObject[0];
		public static bool operator ==(Scene a, Scene b) => a.mName == b.mName;
		public static bool operator !=(Scene a, Scene b) => a.mName != b.mName;
		public override bool Equals(object o) => o is Scene s && s == this;
		public override int GetHashCode() => (mName ?? "").GetHashCode();
	}
	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;
		public static event Action<Scene, Scene> activeSceneChanged;
		public static int sceneCount => 1;
		public static int sceneCountInBuildSettings => EngineLoop.mSceneOrder.Count;
		public static Scene GetActiveScene() => new Scene { mName = EngineLoop.mActiveScene };
		public static Scene GetSceneAt(int i) => GetActiveScene();
		public static Scene GetSceneByName(string n) => new Scene { mName = EngineLoop.mScenes.ContainsKey(n) ? n : null };
		public static Scene GetSceneByBuildIndex(int i) => new Scene { mName = i >= 0 && i < EngineLoop.mSceneOrder.Count ? EngineLoop.mSceneOrder[i] : null };
		public static bool SetActiveScene(Scene s) => s.isLoaded;
		static string NameOf(int i) => i >= 0 && i < EngineLoop.mSceneOrder.Count ? EngineLoop.mSceneOrder[i] : "#" + i;
		// Loads at the end of the current frame (at once when called outside a frame), like Unity.
		public static void LoadScene(string name) => LoadScene(name, LoadSceneMode.Single);
		public static void LoadScene(string name, LoadSceneMode mode) => EngineLoop.RequestScene(name, null);
		public static void LoadScene(int index, LoadSceneMode mode = LoadSceneMode.Single) => LoadScene(NameOf(index), mode);
		public static AsyncOperation LoadSceneAsync(string name) => LoadSceneAsync(name, LoadSceneMode.Single);
		public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode) { var op = new AsyncOperation(); EngineLoop.RequestScene(name, op); return op; }
		public static AsyncOperation LoadSceneAsync(int index, LoadSceneMode mode = LoadSceneMode.Single) => LoadSceneAsync(NameOf(index), mode);
		public static AsyncOperation UnloadSceneAsync(string name) { var op = new AsyncOperation(); op.Finish(); return op; }
		public static AsyncOperation UnloadSceneAsync(Scene s) => UnloadSceneAsync(s.name);
		internal static void RaiseLoaded(Scene old, Scene now)
		{
			if (old.IsValid() && old.mName != "") sceneUnloaded?.Invoke(old);
			activeSceneChanged?.Invoke(old, now);
			sceneLoaded?.Invoke(now, LoadSceneMode.Single);
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 a);
	public delegate void UnityAction<T0, T1>(T0 a, T1 b);
	public abstract class UnityEventBase { }
	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> mL = new List<UnityAction>();
		public void AddListener(UnityAction a) => mL.Add(a);
		public void RemoveListener(UnityAction a) => mL.Remove(a);
		public void RemoveAllListeners() => mL.Clear();
		public int GetPersistentEventCount() => 0;
		public void Invoke() { foreach (var a in mL.ToArray()) a(); }
	}
	public class UnityEvent<T0> : UnityEventBase
	{
		readonly List<UnityAction<T0>> mL = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> a) => mL.Add(a);
		public void RemoveListener(UnityAction<T0> a) => mL.Remove(a);
		public void RemoveAllListeners() => mL.Clear();
		public void Invoke(T0 v) { foreach (var a in mL.ToArray()) a(v); }
	}
}

namespace UnityEngine.U2D
{
	// Sprite atlases are not shipped: GetSprite gives a blank sprite of the asked name (the same one on each ask), frame 0 of a numbered set only.
	public class SpriteAtlas : Object
	{
		readonly Dictionary<string, Sprite> mSprites = new Dictionary<string, Sprite>();
		public bool isVariant => false;
		public string tag => name;
		public int spriteCount => mSprites.Count;
		// Numbered frames (name_0, name_00, name_001...) probed until one is missing: the blank art has frame 0 only.
		public Sprite GetSprite(string n) { if (n == null) return null; int u = n.LastIndexOf('_'); if (u >= 0 && u < n.Length - 1 && n.Substring(u + 1).All(char.IsDigit) && n.Substring(u + 1).Any(c => c != '0')) return null; if (!mSprites.TryGetValue(n, out var s) || !Alive(s)) mSprites[n] = s = Sprite.Blank(n); return s; }
		public int GetSprites(Sprite[] a) { var v = mSprites.Values.ToArray(); Array.Copy(v, a, Math.Min(a.Length, v.Length)); return Math.Min(a.Length, v.Length); }
		public bool CanBindTo(Sprite s) => s != null && mSprites.ContainsValue(s);
	}
	public static class SpriteAtlasManager { public static event Action<string, Action<SpriteAtlas>> atlasRequested; public static event Action<SpriteAtlas> atlasRegistered; }
	public class PixelPerfectCamera : MonoBehaviour
	{
		public int assetsPPU { get; set; } = 100;
		public int refResolutionX { get; set; } = 320;
		public int refResolutionY { get; set; } = 180;
		public bool upscaleRT { get; set; }
		public bool pixelSnapping { get; set; }
		public bool cropFrameX { get; set; }
		public bool cropFrameY { get; set; }
		public bool stretchFill { get; set; }
		public float extraOrthoZoom { get; set; }
		public int pixelRatio => 1;
		public Vector3 RoundToPixel(Vector3 p) { float u = 1f / assetsPPU; return new Vector3(Mathf.Round(p.x / u) * u, Mathf.Round(p.y / u) * u, p.z); }
	}
}

namespace UnityEngine.Rendering
{
	public class SortingGroup : Behaviour
	{
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
	}
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.Tilemaps
{
	public class TileBase : ScriptableObject { }
	public class Tile : TileBase { public Sprite sprite { get; set; } public Color color { get; set; } = Color.white; }
	public class Tilemap : Component
	{
		readonly Dictionary<Vector3Int, TileBase> mTiles = new Dictionary<Vector3Int, TileBase>();
		public Color color { get; set; } = Color.white;
		public Vector3 cellSize { get; set; } = Vector3.one;
		public void SetTile(Vector3Int p, TileBase t) { if (t == null) mTiles.Remove(p); else mTiles[p] = t; }
		public TileBase GetTile(Vector3Int p) => mTiles.TryGetValue(p, out var t) ? t : null;
		public T GetTile<T>(Vector3Int p) where T : TileBase => GetTile(p) as T;
		public bool HasTile(Vector3Int p) => mTiles.ContainsKey(p);
		public void ClearAllTiles() => mTiles.Clear();
		public Vector3Int WorldToCell(Vector3 w) { var l = transform.InverseTransformPoint(w); return new Vector3Int(Mathf.FloorToInt(l.x / cellSize.x), Mathf.FloorToInt(l.y / cellSize.y), 0); }
		public Vector3 CellToWorld(Vector3Int c) => transform.TransformPoint(new Vector3(c.x * cellSize.x, c.y * cellSize.y, 0));
		public Vector3 GetCellCenterWorld(Vector3Int c) => transform.TransformPoint(new Vector3((c.x + 0.5f) * cellSize.x, (c.y + 0.5f) * cellSize.y, 0));
		public void RefreshAllTiles() { }
	}
	public class TilemapRenderer : Renderer { }
}

namespace UnityEngine.Assertions
{
	public class AssertionException : Exception { public AssertionException(string m, string u) : base(m + " " + u) { } }
	public static class Assert
	{
		public static bool raiseExceptions = true;
		static void Fail(string m) { if (raiseExceptions) throw new AssertionException("Assertion failed.", m); Debug.LogError("Assertion failed. " + m); }
		public static void IsTrue(bool c, string m = null) { if (!c) Fail(m); }
		public static void IsFalse(bool c, string m = null) { if (c) Fail(m); }
		public static void IsNull(object o, string m = null) { if (!(o == null || o is Object u && !u)) Fail(m); }
		public static void IsNotNull(object o, string m = null) { if (o == null || o is Object u && !u) Fail(m); }
		public static void AreEqual<T>(T a, T b, string m = null) { if (!Equals(a, b)) Fail(m); }
		public static void AreNotEqual<T>(T a, T b, string m = null) { if (Equals(a, b)) Fail(m); }
	}
	namespace Must { public static class MustExtensions { public static void MustBeTrue(this bool v, string m = null) => Assert.IsTrue(v, m); public static void MustBeFalse(this bool v, string m = null) => Assert.IsFalse(v, m); } }
}

namespace UnityEngine.Networking
{
	// Local files only ("file://" or a plain path); network addresses answer with an error, nothing is fetched.
	public class UnityWebRequest : IDisposable
	{
		public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }
		public string url { get; set; }
		public DownloadHandler downloadHandler { get; set; } = new DownloadHandler();
		public string error { get; private set; }
		public Result result { get; private set; }
		public bool isDone { get; private set; }
		public bool isNetworkError => result == Result.ConnectionError;
		public bool isHttpError => result == Result.ProtocolError;
		public long responseCode { get; private set; }
		public static UnityWebRequest Get(string url) => new UnityWebRequest { url = url };
		public AsyncOperation SendWebRequest()
		{
			string p = url.StartsWith("file://") ? url.Substring(7) : (url.Contains("://") ? null : url);
			if (p != null && System.IO.File.Exists(p)) { downloadHandler.mData = System.IO.File.ReadAllBytes(p); result = Result.Success; responseCode = 200; }
			else { result = Result.ConnectionError; error = "Cannot connect to destination host"; }
			isDone = true; var op = new AsyncOperation(); op.Finish(); return op;
		}
		public void Dispose() { }
	}
	public class DownloadHandler { internal byte[] mData = new byte[0]; public byte[] data => mData; public string text => System.Text.Encoding.UTF8.GetString(mData); }
}

namespace UnityEngine.TextCore { public struct FaceInfo { public string familyName; public float pointSize, lineHeight; } }
namespace UnityEngine.TextCore.LowLevel { public enum GlyphRenderMode { SMOOTH_HINTED = 4121, SMOOTH = 4117, RASTER_HINTED = 4122, RASTER = 4118, SDF = 4134 } }
