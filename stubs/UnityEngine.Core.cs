// Stand-in for Unity (UnityEngine): Time, Application, Screen, Cursor, Debug, attributes, Resources and assets
// (TextAsset from the data folder; everything else a blank placeholder), PlayerPrefs, WWW, AssetBundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static float mDelta, mUnscaledDelta, mTime, mUnscaled, mSinceLoad; internal static int mFrame; internal static bool mInFixed;
		static float mFixed = 1f / 60f;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime => mInFixed ? mFixed : mDelta;
		public static float fixedDeltaTime { get { return mFixed; } set { mFixed = value; } }
		public static float realtimeSinceStartup => mUnscaled;
		internal static void ResetAll() { mDelta = mUnscaledDelta = mTime = mUnscaled = mSinceLoad = 0; mFrame = 0; timeScale = 1f; mFixed = EngineLoop.FrameStep; }
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, PS4 = 25, XboxOne = 27, Switch = 32 }

	public static class Application
	{
		static string mPersistent = Path.Combine(Path.GetTempPath(), "game_persistent");
		public static string persistentDataPath { get { Directory.CreateDirectory(mPersistent); return mPersistent; } set { mPersistent = value; } }
		public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
		public static bool isEditor => false;
		public static int targetFrameRate { get; set; } = -1;
		public static void Quit() => EngineLoop.QuitRequested = true;
		/// <summary>
		/// This only logs the address; Unity opens it in the system's default browser.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}


	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
		public static bool fullScreen { get; set; }
		/// <summary>
		/// The new size takes effect at once here, while Unity applies a resolution change only
		/// after the current frame ends.
		/// </summary>
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		public static void SetResolution(int w, int h, bool full, int refresh) => SetResolution(w, h, full);
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Debug
	{
		public static void Log(object m) => Console.WriteLine(m);
		public static void LogError(object m) { EngineLoop.ErrorLog.Add("" + m); Console.Error.WriteLine("Error: " + m); }
		public static void LogException(Exception e) { EngineLoop.ErrorLog.Add(e.ToString()); Console.Error.WriteLine(e); }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)] public abstract class PropertyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string h) { header = h; } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
	}

	// ---- assets ----
	public class TextAsset : Object
	{
		readonly byte[] mBytes;
		internal TextAsset(byte[] b, string name) { mBytes = b; this.name = name; }
		public byte[] bytes => mBytes;
		public string text
		{
			get
			{
				int off = mBytes.Length >= 3 && mBytes[0] == 0xEF && mBytes[1] == 0xBB && mBytes[2] == 0xBF ? 3 : 0;
				return System.Text.Encoding.UTF8.GetString(mBytes, off, mBytes.Length - off);
			}
		}
		public override string ToString() => text;
	}
	public enum FilterMode { Point, Bilinear }
	public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }
	public class Texture : Object
	{
		internal int mWidth = 4, mHeight = 4;
		public virtual int width { get { return mWidth; } set { mWidth = value; } }
		public virtual int height { get { return mHeight; } set { mHeight = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
	}
	// Pixel store with real arrays; nothing is drawn. Pixel (0,0) is bottom-left, rows go up.
	public class Texture2D : Texture
	{
		Color32[] mPixels;
		public TextureFormat format { get; private set; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) { mWidth = Math.Max(1, width); mHeight = Math.Max(1, height); this.format = format; mPixels = new Color32[mWidth * mHeight]; }
		bool In(int x, int y) => x >= 0 && y >= 0 && x < mWidth && y < mHeight;
		public void SetPixel(int x, int y, Color c) { if (In(x, y)) mPixels[y * mWidth + x] = c; }
		/// <summary>
		/// Coordinates out of range give transparent black here; Unity clamps or repeats them
		/// according to the texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) => In(x, y) ? (Color)mPixels[y * mWidth + x] : new Color(0, 0, 0, 0);
		public Color[] GetPixels(int x, int y, int w, int h) { var r = new Color[w * h]; for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j); return r; }
		public Color32[] GetPixels32() => (Color32[])mPixels.Clone();
		public void SetPixels(int x, int y, int w, int h, Color[] c) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) if (j * w + i < c.Length) SetPixel(x + i, y + j, c[j * w + i]); }
		public void SetPixels32(Color32[] c) => SetPixels32(0, 0, mWidth, mHeight, c);
		public void SetPixels32(int x, int y, int w, int h, Color32[] c) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) if (In(x + i, y + j) && j * w + i < c.Length) mPixels[(y + j) * mWidth + x + i] = c[j * w + i]; }
		/// <summary>
		/// Unity uploads the pixels to the GPU on Apply; this stub keeps them only in the array
		/// that every read already uses, so the call does nothing.
		/// </summary>
		public void Apply() { }
		public byte[] GetRawTextureData() { var b = new byte[mPixels.Length * 4]; for (int i = 0; i < mPixels.Length; i++) { b[i * 4] = mPixels[i].r; b[i * 4 + 1] = mPixels[i].g; b[i * 4 + 2] = mPixels[i].b; b[i * 4 + 3] = mPixels[i].a; } return b; }
		// No image encoder: a PNG signature followed by the raw RGBA bytes.
		public byte[] EncodeToPNG() => new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }.Concat(GetRawTextureData()).ToArray();
		internal override Object CloneAsset() { var t = (Texture2D)base.CloneAsset(); t.mPixels = (Color32[])mPixels.Clone(); return t; }
	}
	public enum SpriteMeshType { FullRect, Tight }
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Rect textureRect => rect;
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;
		public Vector4 border { get; private set; }
		public Bounds bounds => new Bounds(new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0), new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0.2f));
		internal Sprite() : this(new Texture2D(32, 32), new Rect(0, 0, 32, 32), new Vector2(16, 16), 100f) { }
		Sprite(Texture2D t, Rect r, Vector2 pivotPx, float ppu) { texture = t; rect = r; pivot = pivotPx; pixelsPerUnit = ppu; }
		internal static Sprite Blank(string name) => new Sprite { name = name ?? "" };
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) => Create(t, r, pivot, 100f);
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float ppu, uint extrude = 0, SpriteMeshType m = SpriteMeshType.Tight, Vector4 border = default(Vector4))
			=> new Sprite(t, r, new Vector2(pivot.x * r.width, pivot.y * r.height), ppu) { border = border };
	}
	public class AudioClip : Object
	{
		public float length { get; set; } = 1f;
	}


	public static class Resources
	{
		internal static readonly Dictionary<(string, Type), Object> mCache = new Dictionary<(string, Type), Object>();
		static string FindFile(string path)
		{
			string b = Path.Combine(EngineLoop.DataFolder, path.Replace('\\', '/'));
			if (File.Exists(b)) return b;
			string dir = Path.GetDirectoryName(b), n = Path.GetFileName(b);
			if (!Directory.Exists(dir)) return null;
			return Directory.GetFiles(dir, n + ".*").Where(f => Path.GetFileNameWithoutExtension(f) == n && !f.EndsWith(".meta")).OrderBy(f => f).FirstOrDefault();
		}
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		// A TextAsset comes from the data folder (null when the file is not there); anything else is a blank placeholder.
		public static Object Load(string path, Type t)
		{
			if (path == null) return null;
			if (mCache.TryGetValue((path, t), out var o) && Object.Alive(o)) return o;
			// For any type other than TextAsset, a missing file does not give null as it does in
			// Unity: the load falls through to a placeholder.
			string file = (t == typeof(Object) || typeof(TextAsset).IsAssignableFrom(t)) ? FindFile(path) : null;
			if (file != null) o = new TextAsset(File.ReadAllBytes(file), Path.GetFileNameWithoutExtension(file));
			else if (typeof(TextAsset).IsAssignableFrom(t)) return null;
			else o = Placeholder(t, Path.GetFileName(path));
			if (o != null) mCache[(path, t)] = o;
			return o;
		}
		internal static Object Placeholder(Type t, string name)
		{
			if (t == typeof(Object) || t == typeof(GameObject)) return EngineLoop.NewPlaceholder(name);
			if (typeof(Component).IsAssignableFrom(t)) return EngineLoop.NewPlaceholder(name).GetComponent(t);
			return EngineLoop.PlaceholderFor(t, name, null);
		}
	}

	// Asset bundles are not shipped: a bundle loads as an empty stand-in whose assets are blank placeholders.
	public class AssetBundle : Object
	{
		/// <summary>
		/// A bundle is returned even when no file exists at the path, where Unity returns null.
		/// </summary>
		public static AssetBundle LoadFromFile(string path) => new AssetBundle { name = Path.GetFileName(path) };
		public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
		public Object LoadAsset(string name, Type t) => Resources.Placeholder(t, name);
		public void Unload(bool unloadAllLoadedObjects) { mDestroyed = true; }
	}
	public class AssetBundleCreateRequest : AsyncOperation { }

	// Kept in memory for the run (the host may point persistence elsewhere); DeleteAll clears it.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> mData = new Dictionary<string, object>();
		public static void DeleteAll() => mData.Clear();
	}

	// Reads local files ("file://" URLs); network addresses are not fetched and give an error.
	public class WWW : IDisposable
	{
		public string url { get; }
		public byte[] bytes { get; } = new byte[0];
		public string error { get; }
		public WWW(string url)
		{
			this.url = url;
			string p = url.StartsWith("file://") ? url.Substring(7) : null;
			if (p != null && p.StartsWith("/") && p.Length > 2 && p[2] == ':') p = p.Substring(1);
			if (p != null && File.Exists(p)) bytes = File.ReadAllBytes(p); else error = p == null ? "network access not available" : "file not found: " + p;
		}
		public void Dispose() { }
	}

	public static class SystemInfo
	{
		public static string deviceModel => "PC";
	}

}
